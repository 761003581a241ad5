namespace LanneDex.CrossFire.Common.EventServer
{
    using System;

    /// <summary>
    /// Cause list changed event.
    /// </summary>
    public interface ICauseListChangedEvent
    {
        /// <summary>
        /// Occurs when cause list has changed
        /// </summary>
        event EventHandler<CauseListChangedEventArgs> CauseListChanged;
    }
}
