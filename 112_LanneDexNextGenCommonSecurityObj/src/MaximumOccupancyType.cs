namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Possible occupancy control types.
    /// </summary>
    public enum MaximumOccupancyType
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
        /// Restrict entry occupancy control.
        /// </summary>
        RestrictEntry = 2,
        // names that callers use (107, 113)
        Hard = 3,
        None = 5,
        Soft = 6,
    }
}
