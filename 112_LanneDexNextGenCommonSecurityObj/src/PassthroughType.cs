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
        PassthroughRestriction = 2
    }
}
