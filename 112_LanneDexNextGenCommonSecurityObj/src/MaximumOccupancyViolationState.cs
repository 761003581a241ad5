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
        // names that callers use (107, 113)
        MaximumViolation = 3,
        Normal = 4,
        Violation = 5,
        ViolationOccurred = 6,
    }
}
