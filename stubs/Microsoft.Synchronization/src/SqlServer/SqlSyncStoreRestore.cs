// Stand-in for Microsoft Sync Framework (Microsoft.Synchronization.Data.SqlServer.SqlSyncStoreRestore): not served by
// any registry. The framework gives a restored store a new replica id; the stand-in's store (SqlSyncStore) keeps
// no replica ids, so the fixup only checks that the store's schema is reachable.
using System.Data.SqlClient;

namespace Microsoft.Synchronization.Data.SqlServer
{
    public class SqlSyncStoreRestore
    {
        private readonly SqlConnection _connection;

        public SqlSyncStoreRestore(SqlConnection connection)
        {
            _connection = connection;
            ObjectSchema = "dbo";
            CommandTimeout = 30;
        }

        public string ObjectSchema { get; set; }

        public int CommandTimeout { get; set; }

        public void PerformPostRestoreFixup()
        {
            SqlSyncStore.Execute(_connection, CommandTimeout,
                "IF SCHEMA_ID(@schema) IS NULL RAISERROR('The sync schema is missing from the restored database.', 16, 1)",
                new SqlParameter("@schema", ObjectSchema));
        }
    }
}
