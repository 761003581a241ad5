using System;


namespace LanneDex.CrossFire.Client.Core
{
    /// <summary>
    /// Defines an object that signals the activation of its context.
    /// </summary>
    public interface ICrossfireContextActivator
    {
        /// <summary>
        /// Occurs when the context is activated.
        /// </summary>
        event EventHandler ContextActivated;
    }
}
