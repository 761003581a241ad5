// Part of the stand-in for Microsoft Sync Framework's SQL Server provider (not served by any registry): the plain
// store that the provisioning classes below keep in the database. A scope is a row of [schema].[scope_info]
// naming its tables; each provisioned table has a tracking table [schema].[prefix_table_tracking] that holds the
// primary key of every row with the time it last changed and whether it was deleted.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Microsoft.Synchronization.Data.SqlServer
{
    internal static class SqlSyncStore
    {
        internal static string Quote(string name)
        {
            return "[" + DbSyncColumnDescription.Unquote(name).Replace("]", "]]") + "]";
        }

        /// <summary>"[dbo].[Table]" from "dbo.Table", "Table" or an already quoted name.</summary>
        internal static string QuoteTable(string name)
        {
            var parts = DbSyncColumnDescription.Unquote(name).Split('.');
            return parts.Length == 1 ? Quote(parts[0]) : Quote(parts[0]) + "." + Quote(parts[1]);
        }

        internal static string ScopeInfoTable(string schema)
        {
            return Quote(string.IsNullOrEmpty(schema) ? "dbo" : schema) + ".[scope_info]";
        }

        internal static string TrackingTable(string schema, string prefix, string tableName)
        {
            var name = DbSyncColumnDescription.Unquote(tableName).Replace('.', '_');
            return Quote(string.IsNullOrEmpty(schema) ? "dbo" : schema) + "." +
                Quote((string.IsNullOrEmpty(prefix) ? string.Empty : prefix + "_") + name + "_tracking");
        }

        internal static int Execute(SqlConnection connection, int timeout, string sql, params SqlParameter[] parameters)
        {
            var opened = connection.State != System.Data.ConnectionState.Open;
            if (opened)
            {
                connection.Open();
            }
            try
            {
                using (var command = new SqlCommand(sql, connection))
                {
                    command.CommandTimeout = timeout;
                    command.Parameters.AddRange(parameters);
                    return command.ExecuteNonQuery();
                }
            }
            finally
            {
                if (opened)
                {
                    connection.Close();
                }
            }
        }

        /// <summary>The table names recorded for a scope, or null when the scope is not provisioned.</summary>
        internal static List<string> ScopeTables(SqlConnection connection, string schema, string scopeName)
        {
            var opened = connection.State != System.Data.ConnectionState.Open;
            if (opened)
            {
                connection.Open();
            }
            try
            {
                using (var command = new SqlCommand(
                    "IF OBJECT_ID(@info) IS NOT NULL SELECT scope_tables FROM " + ScopeInfoTable(schema) + " WHERE sync_scope_name = @scope",
                    connection))
                {
                    command.Parameters.AddWithValue("@info", ScopeInfoTable(schema));
                    command.Parameters.AddWithValue("@scope", scopeName);
                    var tables = command.ExecuteScalar() as string;
                    return tables == null ? null : new List<string>(tables.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
                }
            }
            finally
            {
                if (opened)
                {
                    connection.Close();
                }
            }
        }
    }
}
