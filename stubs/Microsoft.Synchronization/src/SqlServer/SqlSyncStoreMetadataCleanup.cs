// Stand-in for Microsoft Sync Framework (Microsoft.Synchronization.Data.SqlServer.SqlSyncStoreMetadataCleanup): not
// served by any registry. Removes the tombstones older than the retention from the store's tracking tables.
using System;
using System.Data.SqlClient;

namespace Microsoft.Synchronization.Data.SqlServer
{
    public class SqlSyncStoreMetadataCleanup
    {
        private readonly SqlConnection _connection;
        private readonly string _objectPrefix;
        private readonly string _objectSchema;

        public SqlSyncStoreMetadataCleanup(SqlConnection connection, string objectPrefix, string objectSchema, int retentionInDays)
        {
            _connection = connection;
            _objectPrefix = objectPrefix;
            _objectSchema = string.IsNullOrEmpty(objectSchema) ? "dbo" : objectSchema;
            RetentionInDays = retentionInDays;
            CommandTimeout = 30;
        }

        public int RetentionInDays { get; set; }

        public int CommandTimeout { get; set; }

        public bool PerformCleanup()
        {
            // The batch deletes tombstones changed before now minus RetentionInDays from every
            // table in the schema whose name matches the prefix and ends in _tracking.
            SqlSyncStore.Execute(_connection, CommandTimeout,
                "DECLARE @clean nvarchar(max) = N''; " +
                "SELECT @clean = @clean + N'DELETE FROM ' + QUOTENAME(s.name) + N'.' + QUOTENAME(t.name) + " +
                "N' WHERE sync_row_is_tombstone = 1 AND last_change_datetime < @before; ' " +
                "FROM sys.tables t JOIN sys.schemas s ON s.schema_id = t.schema_id " +
                "WHERE s.name = @schema AND t.name LIKE @prefix + N'%[_]tracking'; " +
                "EXEC sp_executesql @clean, N'@before datetime', @before",
                new SqlParameter("@schema", _objectSchema),
                new SqlParameter("@prefix", _objectPrefix ?? string.Empty),
                new SqlParameter("@before", DateTime.UtcNow.AddDays(-RetentionInDays)));
            // This stub returns true whenever the batch runs; a SQL failure throws out of Execute
            // instead.
            return true;
        }
    }
}
