namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Defines operation being done inside this object
    /// </summary>
    internal enum DriverOperations
    {
        /// <summary>
        /// Empty object
        /// </summary>
        None,

        /// <summary>
        /// Used when driver is started
        /// </summary>
        DriverStarted,

        /// <summary>
        /// Used when driver is in shutdown process
        /// </summary>
        DriverShutdown,
    }
}
