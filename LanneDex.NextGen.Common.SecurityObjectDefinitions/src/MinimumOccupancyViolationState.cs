namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Possible Minimum occupancy violation states.
    /// </summary>
    public enum MinimumOccupancyViolationState
    {
        /// <summary>
        /// Unknown state.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// No Minimum occupancy violation.
        /// </summary>
        None = 1,

        /// <summary>
        /// Minimum occupancy violation caused by too few occupants in area.
        /// </summary>
        MinimumReached = 2,
    }
}
