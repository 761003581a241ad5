namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Possible maximum occupancy violation states.
    /// </summary>
    public enum MaximumOccupancyViolationState
    {
        /// <summary>
        /// Unknown state.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// No maximum occupancy violation.
        /// </summary>
        None = 1,

        /// <summary>
        /// Maximum occupancy violation caused by too many occupants in area.
        /// </summary>
        MaximumReached = 2,
    }
}
