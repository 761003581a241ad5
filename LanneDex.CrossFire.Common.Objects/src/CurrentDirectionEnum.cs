namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Target for communication speed tests
    /// </summary>
    public enum CurrentDirectionEnum
    {
        /// <summary>
        /// To access server
        /// </summary>
        Download,
        /// <summary>
        /// To remote site
        /// </summary>
        Upload
    }
}
