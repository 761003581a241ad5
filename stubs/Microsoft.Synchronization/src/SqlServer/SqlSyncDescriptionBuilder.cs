// Stand-in for Microsoft Sync Framework (Microsoft.Synchronization.Data.SqlServer.SqlSyncDescriptionBuilder): not
// served by any registry. Describes tables from the database's INFORMATION_SCHEMA views, and scopes from the store
// that SqlSyncScopeProvisioning.Apply writes (see SqlSyncStore).
using System;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using System.Linq;

namespace Microsoft.Synchronization.Data.SqlServer
{
    public static class SqlSyncDescriptionBuilder
    {
        public static DbSyncTableDescription GetDescriptionForTable(string tableName, SqlConnection connection)
        {
            return GetDescriptionForTable(tableName, null, connection);
        }

        /// <summary>The table's columns (only those named in <paramref name="columns"/> when given) with their types,
        /// nullability and primary key.</summary>
        public static DbSyncTableDescription GetDescriptionForTable(string tableName, Collection<string> columns, SqlConnection connection)
        {
            var parts = DbSyncColumnDescription.Unquote(tableName).Split('.');
            var schema = parts.Length > 1 ? parts[0] : "dbo";
            var table = parts[parts.Length - 1];
            var description = new DbSyncTableDescription(tableName);
            const string sql =
                "SELECT c.COLUMN_NAME, c.DATA_TYPE, c.IS_NULLABLE, " +
                "CASE WHEN EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS t JOIN INFORMATION_SCHEMA.KEY_COLUMN_USAGE k " +
                "ON k.CONSTRAINT_NAME = t.CONSTRAINT_NAME AND k.TABLE_SCHEMA = t.TABLE_SCHEMA " +
                "WHERE t.CONSTRAINT_TYPE = 'PRIMARY KEY' AND t.TABLE_SCHEMA = c.TABLE_SCHEMA AND t.TABLE_NAME = c.TABLE_NAME " +
                "AND k.COLUMN_NAME = c.COLUMN_NAME) THEN 1 ELSE 0 END " +
                "FROM INFORMATION_SCHEMA.COLUMNS c WHERE c.TABLE_SCHEMA = @schema AND c.TABLE_NAME = @table ORDER BY c.ORDINAL_POSITION";
            var opened = connection.State != System.Data.ConnectionState.Open;
            if (opened)
            {
                connection.Open();
            }
            try
            {
                using (var command = new SqlCommand(sql, connection))
                {
                    command.Parameters.AddWithValue("@schema", schema);
                    command.Parameters.AddWithValue("@table", table);
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var name = reader.GetString(0);
                            if (columns != null && !columns.Any(c => string.Equals(DbSyncColumnDescription.Unquote(c), name, StringComparison.OrdinalIgnoreCase)))
                            {
                                continue;
                            }
                            // Only the base type name is kept; the real builder also records size,
                            // precision and scale.
                            description.Columns.Add(new DbSyncColumnDescription("[" + name + "]", reader.GetString(1))
                            {
                                IsNullable = reader.GetString(2) == "YES",
                                IsPrimaryKey = reader.GetInt32(3) == 1,
                            });
                        }
                    }
                }
            }
            finally
            {
                if (opened)
                {
                    connection.Close();
                }
            }
            if (description.Columns.Count == 0)
            {
                throw new DbSchemaException(string.Format("Table {0} was not found or has none of the requested columns.", tableName));
            }
            return description;
        }

        /// <summary>The scope as provisioned in the database, or null when it is not.</summary>
        public static DbSyncScopeDescription GetDescriptionForScope(string scopeName, string objectPrefix, string objectSchema, SqlConnection connection)
        {
            // objectPrefix is ignored; the real builder uses it in the names of the scope tables
            // it reads.
            var config = SqlSyncStore.ReadScopeConfig(connection, objectSchema, scopeName);
            return config == null ? null : SqlSyncStore.ScopeDescription(scopeName, config);
        }
    }
}
