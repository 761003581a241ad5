namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Area Occupancy Testing Status
    /// </summary>
    public enum AreaOccupancyTestingState
    {
        /// <summary>
        /// Unknown testing state.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// No occupancy
        /// </summary>
        NoOccupancy = 1,

        /// <summary>
        /// Couting only
        /// </summary>
        CountingOnly = 2,

        /// <summary>
        /// Counting for events
        /// </summary>
        CountingForEvents = 3,

        /// <summary>
        /// Event and particular access
        /// </summary>
        EventAndAccess = 4,
        // names that callers use (109, 113)
        Disabled = 5,
        Enabled = 6,
        EnabledForAccessRestriction = 7,
        EnabledForEvent = 8,
        HardRestriction = 9,
        SoftRestriction = 10,
    }
}
