// Stand-in for Microsoft Sync Framework (Microsoft.Synchronization.Data.DbApplyChangeFailedEventArgs): not served by any registry.
using System;
using System.Data;

namespace Microsoft.Synchronization.Data
{
    /// <summary>Raised for a row whose change could not be applied; the handler sets Action.</summary>
    public class DbApplyChangeFailedEventArgs : EventArgs
    {
        public DbApplyChangeFailedEventArgs(DbSyncConflict conflict, DbSyncContext context, Exception error)
            : this(conflict, context, error, null, null)
        {
        }

        public DbApplyChangeFailedEventArgs(DbSyncConflict conflict, DbSyncContext context, Exception error, IDbConnection connection, IDbTransaction transaction)
        {
            Connection = connection;
            Transaction = transaction;
            Conflict = conflict;
            Context = context;
            Error = error;
            Action = ApplyAction.Continue;
        }

        public DbSyncConflict Conflict { get; private set; }

        public DbSyncContext Context { get; private set; }

        public Exception Error { get; private set; }

        public ApplyAction Action { get; set; }

        /// <summary>The connection the provider applies the changes on.</summary>
        public IDbConnection Connection { get; private set; }

        /// <summary>The transaction the changes are applied in.</summary>
        public IDbTransaction Transaction { get; private set; }
    }
}
