// Stand-in for Microsoft Sync Framework (Microsoft.Synchronization.Data.DbApplyingChangesEventArgs): not served by any registry.
using System;

namespace Microsoft.Synchronization.Data
{
    /// <summary>Raised before a batch of changes is applied; handlers may edit Context.DataSet.</summary>
    public class DbApplyingChangesEventArgs : EventArgs
    {
        public DbApplyingChangesEventArgs(DbSyncContext context)
        {
            Context = context;
        }

        public DbSyncContext Context { get; private set; }
    }
}
