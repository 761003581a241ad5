namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Possible passthrough types.
    /// </summary>
    public enum PassthroughType
    {
        /// <summary>
        /// Exempt from passthrough rules.
        /// </summary>
        Exempt = 0,

        /// <summary>
        /// Area wide restrictions.
        /// </summary>
        AreaWideRestriction = 1,

        /// <summary>
        /// Passthrough restrictions.
        /// </summary>
        PassthroughRestriction = 2,
        // names that callers use (107, 113)
        ConsecutivePassthroughControl = 3,
        DisablePassthroughControl = 4,
        Interval = 5,
        TimedPassthroughControl = 6,
    }
}
