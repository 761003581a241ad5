using System;

namespace LanneDex.CrossFire.Common.Core
{
    /// <summary>
    /// IPlatformComponent
    /// </summary>
    public interface IPlatformComponent
    {
        /// <summary>
        /// Startup
        /// </summary>
        void Startup();
        /// <summary>
        /// Shutdown
        /// </summary>
        void Shutdown();
        /// <summary>
        /// CriticalComponent
        /// </summary>
        bool CriticalComponent { get; }
        /// <summary>
        /// RequiredComponents
        /// </summary>
        Type[] RequiredComponents { get; }
        /// <summary>
        /// CriticalFailure
        /// </summary>
        event EventHandler CriticalFailure;
    }
}
