// Stand-in for Microsoft Sync Framework (Microsoft.Synchronization.Data.DbChangesAppliedEventArgs): not served by any registry.
using System;

namespace Microsoft.Synchronization.Data
{
    /// <summary>Raised after a batch of changes was applied to a provider's database.</summary>
    public class DbChangesAppliedEventArgs : EventArgs
    {
        public DbChangesAppliedEventArgs(DbSyncContext context)
        {
            Context = context;
        }

        public DbSyncContext Context { get; private set; }
    }
}
