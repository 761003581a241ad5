namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Represents the card usage type
    /// </summary>
    public enum CardUsageType
    {
        /// <summary>
        /// Includes unknown card uage
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Access control
        /// </summary>
        Access = 1,

        /// <summary>
        /// Asset control
        /// </summary>
        Asset = 2,
        // names that callers use (113)
        PhysicalAccess = 3,
    }
}
