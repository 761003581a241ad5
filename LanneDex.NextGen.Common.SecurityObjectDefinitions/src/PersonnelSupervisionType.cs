namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Definition for Personnel Supervision types.
    /// </summary>
    public enum PersonnelSupervisionType
    {
        /// <summary>
        /// Personnel is not subject to supervision.
        /// </summary>
        None = 0,
        /// <summary>
        /// Personnel is supervised.
        /// </summary>
        Supervised = 1,
        /// <summary>
        /// Personnel is a supervisor.
        /// </summary>
        Supervisor = 2,
        // names that callers use (113)
    }
}
