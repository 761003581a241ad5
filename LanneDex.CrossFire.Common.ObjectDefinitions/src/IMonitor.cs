using System;
using System.Runtime.InteropServices;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// IMonitor - if a control object maintains its own model on the client side, this interface may be implemented by the object.
    /// Views that want to be monitored use Monitor controls (which behave like proxies) to register objects with actual monitor controls that implement monitoring
    /// They  need a handle method to learn when new content can be used for the model
    /// </summary>
    [ComVisible(true)]
    [Guid("5F1E10E9-B8C1-4817-81C3-7EEE7B48C3C9")]
    public interface IMonitor
    {
        //to be called when clicked on refresh (re-do the content filtering)
        void CleanContainerforMonitorView();
    }
}
