// Stand-in for Microsoft Sync Framework (Microsoft.Synchronization.Data.DbApplyChangeFailedEventArgs): not served by any registry.
using System;

namespace Microsoft.Synchronization.Data
{
    /// <summary>Raised for a row whose change could not be applied; the handler sets Action.</summary>
    public class DbApplyChangeFailedEventArgs : EventArgs
    {
        public DbApplyChangeFailedEventArgs(DbSyncConflict conflict, DbSyncContext context, Exception error)
        {
            Conflict = conflict;
            Context = context;
            Error = error;
            Action = ApplyAction.Continue;
        }

        public DbSyncConflict Conflict { get; private set; }

        public DbSyncContext Context { get; private set; }

        public Exception Error { get; private set; }

        public ApplyAction Action { get; set; }
    }
}
