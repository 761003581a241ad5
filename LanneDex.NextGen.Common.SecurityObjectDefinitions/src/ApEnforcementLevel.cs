namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Anti Passback Enforcement Level
    /// </summary>
    public enum ApEnforcementLevel : int
    {
        /// <summary>
        /// Antipassback
        /// </summary>
        Antipassback = 1,

        /// <summary>
        /// TimedAntipassback
        /// </summary>
        TimedAntipassback = 2,

        /// <summary>
        /// None
        /// </summary>
        None = 3,
        // names that callers use (107, 113)
        Hard = 4,
        Kioskmanned = 5,
    }
}
