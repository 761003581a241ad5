namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Possible occupancy control types.
    /// </summary>
    public enum MinimumOccupancyType
    {
        /// <summary>
        /// No restriction occupancy control.
        /// </summary>
        NoRestriction = 0,

        /// <summary>
        /// Counting only occupancy control.
        /// </summary>
        CountingOnly = 1,

        /// <summary>
        /// Restrict exit occupancy control.
        /// </summary>
        RestrictExit = 2,
        // names that callers use (107, 113)
        Hard = 3,
        Limit = 4,
        None = 6,
        Soft = 7,
    }
}
