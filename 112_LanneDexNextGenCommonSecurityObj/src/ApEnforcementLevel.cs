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
        None = 3
    }
}
