namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// Callers run this check before the standard object privilege checks. A true result bypasses
    /// those checks, and it is not called for messages its own controller created.
    /// </summary>
    public interface IActivityMessageViewPrivCustomization
	{
        
        /// <summary>Method allows you to determine which activity message will be shown. The filtering is built in.
        /// The elements of the filter are the activity message object's key, the current object's key (this is required).
        /// The privileges defined for the source objects of the activity message, and the active filter of the activity viewer. 
        /// Calls of this method are made first, then the standard object privilege checks would be made. 
        /// In case this method returns true, the standard privilege check  will be bypassed.
        /// The controller does not call this method for activity messages created by that controller.</summary>
        /// <param name="d1">activity (message)</param>
        /// <param name="d2">active object for which an activity message is being checked</param>
        /// <param name="filter">active filter of the viewer</param>
        bool CheckPriv(LanneDex.CrossFire.Common.DataServiceLayer.CoreDSO d1, LanneDex.CrossFire.Common.DataServiceLayer.CoreDSO d2, IObjectFilter filter = default(IObjectFilter));
    }
}
