namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Area occupancy communication status
    /// </summary>
    public enum AreaOccupancyCommState
    {
        /// <summary>
        /// Unknown
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Normal
        /// </summary>
        Normal = 1,

        /// <summary>
        /// All controllers participating in counting are in comm lost state.
        /// </summary>
        Communicationfailure = 2,

        /// <summary>
        /// Some controllers participating in counting are in comm lost state.
        /// </summary>
        Partial = 3
    }
}
