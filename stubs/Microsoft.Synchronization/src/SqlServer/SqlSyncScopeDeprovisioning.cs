// Stand-in for Microsoft Sync Framework (Microsoft.Synchronization.Data.SqlServer.SqlSyncScopeDeprovisioning): not
// served by any registry. Removes the store that SqlSyncScopeProvisioning writes.
using System.Data.SqlClient;

namespace Microsoft.Synchronization.Data.SqlServer
{
    public class SqlSyncScopeDeprovisioning
    {
        private readonly SqlConnection _connection;

        public SqlSyncScopeDeprovisioning(SqlConnection connection)
        {
            _connection = connection;
            ObjectSchema = "dbo";
            CommandTimeout = 30;
        }

        public string ObjectSchema { get; set; }

        public int CommandTimeout { get; set; }

        /// <summary>Drops every tracking table of the schema and the scope tables.</summary>
        public void DeprovisionStore()
        {
            SqlSyncStore.Execute(_connection, CommandTimeout,
                "DECLARE @drop nvarchar(max) = N''; " +
                "SELECT @drop = @drop + N'DROP TABLE ' + QUOTENAME(s.name) + N'.' + QUOTENAME(t.name) + N'; ' " +
                "FROM sys.tables t JOIN sys.schemas s ON s.schema_id = t.schema_id " +
                "WHERE s.name = @schema AND (t.name LIKE N'%[_]tracking' OR t.name IN (N'scope_info', N'scope_config')); " +
                "EXEC sp_executesql @drop",
                new SqlParameter("@schema", ObjectSchema));
        }
    }
}
