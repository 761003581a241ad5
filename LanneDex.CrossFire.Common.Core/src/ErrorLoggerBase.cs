using System.Diagnostics;

namespace LanneDex.CrossFire.Common.Core
{
    /// <summary>
    /// The trace listener base of the error logger, with the handler type of its trace level event.
    /// </summary>
    public abstract class ErrorLoggerBase : TraceListener
    {
        /// <summary>
        /// Handler notified when the level of a trace switch has been changed by the server.
        /// </summary>
        public delegate void TraceLevelUpdatedEventHandler(string assemblyName, string switchName, int level);
    }
}
