// Stand-in for Microsoft Sync Framework (Microsoft.Synchronization.Data.DbApplyingChangesEventArgs): not served by any registry.
using System;
using System.Data;

namespace Microsoft.Synchronization.Data
{
    /// <summary>Raised before a batch of changes is applied; handlers may edit Context.DataSet.</summary>
    public class DbApplyingChangesEventArgs : EventArgs
    {
        public DbApplyingChangesEventArgs(DbSyncContext context)
            : this(context, null, null)
        {
        }

        public DbApplyingChangesEventArgs(DbSyncContext context, IDbConnection connection, IDbTransaction transaction)
        {
            Context = context;
            Connection = connection;
            Transaction = transaction;
        }

        /// <summary>The connection the provider applies the changes on.</summary>
        public IDbConnection Connection { get; private set; }

        /// <summary>The transaction the changes are applied in.</summary>
        public IDbTransaction Transaction { get; private set; }

        public DbSyncContext Context { get; private set; }
    }
}
