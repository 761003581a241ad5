using System;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.SecurityObjects.Properties;

namespace LanneDex.CrossFire.Server.DataServiceLayer.AdHocObjects.CCUREIDBadgeData
{
    // The badge layout as the server synchronizes it, under the name the sync scope registers its
    // failure handler for (RemotePhone's PerformInitialSynchronization). The handler words a
    // failed change as the other synchronized objects' handlers do when no specific text applies.
    public class BadgeLayout
    {
        internal static void SyncApplyChangeFailed(object sender, EventArgs args)
        {
            ApplyChangeFailedEnhancedEventArgs enhancedArgs = args as ApplyChangeFailedEnhancedEventArgs;
            if (enhancedArgs == null)
                return;
            enhancedArgs.CustomSyncError = "";

            System.Data.SqlClient.SqlException sqlException = enhancedArgs.SyncEvent.Error as System.Data.SqlClient.SqlException;
            string message = sqlException != null ? sqlException.Message : string.Empty;
            DataServiceObject dso = LanneDex.CrossFire.Common.Shared.SyncConflictUtilities.returnConflictDso(enhancedArgs);
            enhancedArgs.CustomSyncError = string.Format(dso == null ? Resources.SqlErrorWithNoDSO : Resources.UnknownSqlError, message);
        }
    }
}
