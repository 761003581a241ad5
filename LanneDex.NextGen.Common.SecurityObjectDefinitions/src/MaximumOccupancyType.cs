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
    }
}
