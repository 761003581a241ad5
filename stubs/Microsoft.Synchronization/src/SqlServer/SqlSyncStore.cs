// Part of the stand-in for Microsoft Sync Framework's SQL Server provider (not served by any registry): the plain
// store that the provisioning classes below keep in the database. A scope is a row of [schema].[scope_info]
// pointing at its configuration in [schema].[scope_config]: XML with one Adapter element per table (Name, and
// a Col element per column), the form the scope discovery of LanneDex.SqlTools.SqlSyncProvisionHelper reads.
// Each provisioned table has a tracking table [schema].[prefix_table_tracking] that holds the primary key of
// every row with the time it last changed and whether it was deleted.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Xml.Linq;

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

        internal static string ScopeConfigTable(string schema)
        {
            return Quote(string.IsNullOrEmpty(schema) ? "dbo" : schema) + ".[scope_config]";
        }

        /// <summary>The configuration XML of a scope's tables.</summary>
        internal static XDocument ScopeConfig(DbSyncScopeDescription scope, string schema, System.Func<DbSyncTableDescription, string> trackingTable)
        {
            return new XDocument(new XElement("SqlSyncProviderScopeConfiguration",
                scope.Tables.Select(t => new XElement("Adapter",
                    new XAttribute("Name", t.LocalName),
                    new XAttribute("GlobalName", t.GlobalName ?? t.LocalName),
                    new XAttribute("TrackingTable", trackingTable(t)),
                    t.Columns.Select(c => new XElement("Col",
                        new XAttribute("name", c.UnquotedName),
                        new XAttribute("type", c.Type ?? string.Empty),
                        new XAttribute("null", c.IsNullable),
                        new XAttribute("pk", c.IsPrimaryKey)))))));
        }

        /// <summary>The scope as its stored configuration describes it.</summary>
        internal static DbSyncScopeDescription ScopeDescription(string scopeName, XDocument config)
        {
            var scope = new DbSyncScopeDescription(scopeName);
            foreach (XElement adapter in config.Descendants("Adapter"))
            {
                var table = new DbSyncTableDescription((string)adapter.Attribute("Name")) { GlobalName = (string)adapter.Attribute("GlobalName") };
                foreach (XElement col in adapter.Elements("Col"))
                {
                    table.Columns.Add(new DbSyncColumnDescription("[" + (string)col.Attribute("name") + "]", (string)col.Attribute("type"))
                    {
                        IsNullable = (bool)col.Attribute("null"),
                        IsPrimaryKey = (bool)col.Attribute("pk"),
                    });
                }
                scope.Tables.Add(table);
            }
            return scope;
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

        /// <summary>The stored configuration of a scope, or null when the scope is not provisioned.</summary>
        internal static XDocument ReadScopeConfig(SqlConnection connection, string schema, string scopeName)
        {
            var opened = connection.State != System.Data.ConnectionState.Open;
            if (opened)
            {
                connection.Open();
            }
            try
            {
                using (var command = new SqlCommand(
                    "IF OBJECT_ID(@info) IS NOT NULL AND OBJECT_ID(@config) IS NOT NULL SELECT CAST(sc.config_data AS nvarchar(max)) FROM " + ScopeInfoTable(schema) +
                    " si JOIN " + ScopeConfigTable(schema) + " sc ON sc.config_id = si.scope_config_id WHERE si.sync_scope_name = @scope",
                    connection))
                {
                    command.Parameters.AddWithValue("@info", ScopeInfoTable(schema));
                    command.Parameters.AddWithValue("@config", ScopeConfigTable(schema));
                    command.Parameters.AddWithValue("@scope", scopeName);
                    var config = command.ExecuteScalar() as string;
                    return config == null ? null : XDocument.Parse(config);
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
