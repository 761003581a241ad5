using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// Helpers for the handlers of replication conflicts.
    /// </summary>
    public static class SyncConflictUtilities
    {
        /// <summary>
        /// The object a failed replication change is about: the local (source) item, else the
        /// remote one; null when neither is known.
        /// </summary>
        public static DataServiceObject returnConflictDso(ApplyChangeFailedEnhancedEventArgs args)
        {
            if (args == null)
            {
                return null;
            }
            return args.LocalConflictItem ?? args.RemoteConflictItem;
        }
    }
}
