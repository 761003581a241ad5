/*
 * Removes the synchronization metadata that provisioning creates for a scope, and builds the names
 * used for scopes. RemoveScopeMetadata(scope) takes a connection string from the first table whose
 * type can be loaded, opens a connection and calls RemoveScopeFromDB. That method drops each
 * table's stored procedures and table type, plus its tracking table and triggers when asked, then
 * deletes the scope's scope_config and scope_info rows. Every statement runs through ExecuteSql,
 * which traces and swallows SqlException, so one failed drop does not stop the others.
 */
using System;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Server.DataServiceLayer;
using LanneDex.CrossFire.Server.ClientInterfaceLayer;
using System.Data;
using System.Linq;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    internal static class SqlScopeUtilities
    {
        /// <summary>
        /// Extension method that returns the class info of the first table whose TypeRepresented
        /// resolves, tracing a warning for each table skipped; it returns null when none resolve or
        /// the scope has no tables.
        /// </summary>
        internal static ClassInfoHolder GetFirstClassInfoHolder(this SynchronizationScope scope)
        {
            foreach (var syncTable in scope.ScopeTables)
            {
                var classInfo = GetClassInfoForNamedType(syncTable.TypeRepresented);
                if (classInfo != null) return classInfo;

                if (SynchronizationServices.TraceSwitch.TraceWarning)
                    System.Diagnostics.Trace.WriteLine(String.Format("Synchronization did not find class {0} for for scope {1}", syncTable.TypeRepresented, scope.ScopeName));
            }
            return null;
        }

        /// <summary>
        /// Resolves the type name through DataServiceEngine and then looks up the class info for
        /// that type; a failure at either step traces a warning and returns null instead of
        /// throwing.
        /// </summary>
        internal static ClassInfoHolder GetClassInfoForNamedType(string typeName)
        {
            var type = DataServiceEngine.Instance.FindTypeWithUDF(typeName);

            if (null == type)
            {
                if (SynchronizationServices.TraceSwitch.TraceWarning)
                    System.Diagnostics.Trace.WriteLine(String.Format("Unable to get Type for named type {0}.  Can't return ClassInfoHolder.", typeName));

                return null;
            }

            var classInfo = DataServiceEngine.Instance.GetClassInfo(type);

            if (classInfo != null) return classInfo;

            if (SynchronizationServices.TraceSwitch.TraceWarning)
                System.Diagnostics.Trace.WriteLine(String.Format("Unable to get ClassInfoHolder for type {0}.", typeName));

            return null;
        }

        /// <summary>
        /// An unresolvable table throws NullReferenceException here, after the metadata of earlier
        /// tables has already been dropped and before any scope rows are removed; the scope rows
        /// are deleted only once every table has succeeded.
        /// </summary>
        internal static void RemoveScopeFromDB(SqlConnection connection, SynchronizationScope scope, bool includeTrackingDataAndTriggers)
        {
            foreach (var syncTable in scope.ScopeTables)
            {
                var classInfo = SqlScopeUtilities.GetClassInfoForNamedType(syncTable.TypeRepresented);
                if (classInfo == null)
                    throw new NullReferenceException(string.Format(LanneDex.CrossFire.Server.DataServiceLayer.Properties.Resource.SYNC_NULL_CLASSINFO, syncTable.TypeRepresented));

                RemoveTableMetadata(connection, classInfo, includeTrackingDataAndTriggers);
            }

            RemoveScope(connection, scope.ScopeName);
        }

        /// <summary>
        /// Object names come from classInfo.SchemaName and SyncTable, not from the scope entry's
        /// TableName. The tracking table and triggers are removed only when
        /// includeTrackingDataAndTriggers is true; the procedures and the table type are always
        /// removed.
        /// </summary>
        internal static void RemoveTableMetadata(SqlConnection connection, ClassInfoHolder classInfo, bool includeTrackingDataAndTriggers)
        {
            if (includeTrackingDataAndTriggers)
            {
                SqlScopeUtilities.RemoveTrackingTable(connection, classInfo.SchemaName, classInfo.SyncTable);
                SqlScopeUtilities.RemoveTriggers(connection, classInfo.SchemaName, classInfo.SyncTable);
            }

            // Procedures are dropped before the table type because SQL Server will not drop a type
            // that a procedure still references.
            SqlScopeUtilities.RemoveStoredProcs(connection, classInfo.SchemaName, classInfo.SyncTable);
            SqlScopeUtilities.RemoveUserDefinedTableTypes(connection, classInfo.SchemaName, classInfo.SyncTable);
        }

        internal static void RemoveScopeMetadata(SynchronizationScope scope, bool includeTrackingDataAndTriggers)
        {
            // A scope with no tables, or whose first table has no type name, is treated as corrupt
            // and nothing is removed; later tables are not checked at this point.
            if (scope.ScopeTables.Count == 0 || String.IsNullOrEmpty(scope.ScopeTables[0].TypeRepresented))
            {
                if (SynchronizationServices.TraceSwitch.TraceWarning)
                    System.Diagnostics.Trace.WriteLine(String.Format("Unable to remove metadata for scope {0} because the scope is corrupt.", scope.ScopeName));

                return;
            }

            // A single connection string, taken from the first resolvable table, serves every
            // table in the scope.
            var classInfo = scope.GetFirstClassInfoHolder();
            if (classInfo == null)
            {
                if (SynchronizationServices.TraceSwitch.TraceWarning)
                    System.Diagnostics.Trace.WriteLine(String.Format("Unable to remove metadata for {0} because the class information could not be loaded", scope.ScopeName));

                return;
            }

            // The using block closes the connection even if removal throws; the inner overload
            // finds the connection already open and skips Open.
            using (var conn = new System.Data.SqlClient.SqlConnection(classInfo.ConnectionString))
            {
                conn.Open();
                RemoveScopeMetadata(conn, scope, includeTrackingDataAndTriggers);
            }
        }

        internal static void RemoveScopeMetadata(SqlConnection conn, SynchronizationScope scope, bool includeTrackingDataAndTriggers)
        {
            // Only SqlException is caught, including one thrown by Open; the
            // NullReferenceException from RemoveScopeFromDB passes through to the caller.
            try
            {
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }

                SqlScopeUtilities.RemoveScopeFromDB(conn, scope, includeTrackingDataAndTriggers);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                if (SynchronizationServices.TraceSwitch.TraceError)
                    System.Diagnostics.Trace.WriteLine(String.Format("Unable to remove metadata because {0}", ex));
            }
        }

        internal static void RemoveScope(SqlConnection conn, string scopeName)
        {
            // The scope_config row is deleted first because it is found through scope_info;
            // deleting scope_info first would leave the subquery empty and the config row in
            // place. The existence test matches a table of that name in any schema.
            var commandText = "if exists (select * from sys.tables t where t.name='scope_config') delete from [Sync].[scope_config] where config_id=(select scope_config_id from [Sync].[scope_info] where sync_scope_name=@scopeName)";
            // Each call gets a fresh parameter from NameParameter, because one SqlParameter cannot
            // belong to two commands' parameter collections.
            SqlScopeUtilities.ExecuteSql(conn, commandText, String.Format("Failed to remove scope_config for ({0})).", scopeName), NameParameter("@scopeName", scopeName));

            commandText = "if exists (select * from sys.tables t where t.name='scope_info') delete from [Sync].[scope_info] where sync_scope_name=@scopeName";
            SqlScopeUtilities.ExecuteSql(conn, commandText, String.Format("Failed to remove scope_info for ({0}).", scopeName), NameParameter("@scopeName", scopeName));
        }

        //
        // Removes the three, delete, insert, and update, triggers from the table.
        //
        internal static void RemoveTriggers(SqlConnection conn, string schemaName, string tableName)
        {
            // For dbo and Orders this drops dbo_Orders_delete_trigger, dbo_Orders_insert_trigger
            // and dbo_Orders_update_trigger from schema dbo; existence is checked by trigger name
            // in any schema.
            foreach (var trigtype in SqlScopeUtilities.Triggers)
            {
                var triggerName = String.Format("{0}_{1}_{2}_trigger", schemaName, tableName, trigtype);
                var commandText = String.Format("if exists (select * from sys.triggers t where t.name=@triggerName) drop trigger [{0}].[{1}]", QuoteIdentifier(schemaName), QuoteIdentifier(triggerName));
                SqlScopeUtilities.ExecuteSql(conn, commandText, String.Format("Failed to remove {2} trigger for table ({0}_{1}).", schemaName, tableName, trigtype), NameParameter("@triggerName", triggerName));
            }
        }

        internal static void RemoveUserDefinedTableTypes(SqlConnection conn, string schemaName, string tableName)
        {
            // For dbo and Orders the type dropped is Sync.dbo_Orders_BulkType.
            var typeName = String.Format("{0}_{1}_BulkType", schemaName, tableName);
            var commandText = String.Format("if exists (select * from sys.table_types t where t.name=@typeName) drop type [Sync].[{0}]", QuoteIdentifier(typeName));
            SqlScopeUtilities.ExecuteSql(conn, commandText, string.Format("Failed to remove BulkType User Defined Table Type for table ({0}_{1})", schemaName, tableName), NameParameter("@typeName", typeName));
        }

        internal static void RemoveStoredProcs(SqlConnection conn, string schemaName, string tableName)
        {
            // First drop the selectchanges procedure ...
            var procedureName = String.Format("{0}_selectchanges", tableName);
            // This procedure lives in the table's own schema and is named from the table alone,
            // for example dbo.Orders_selectchanges, so its existence check also filters on schema.
            var commandText = String.Format("if exists (select * from sys.procedures t join sys.schemas s on s.schema_id = t.schema_id where t.name=@procedureName and s.name = @schemaName) drop procedure [{0}].[{1}]", QuoteIdentifier(schemaName), QuoteIdentifier(procedureName));
            SqlScopeUtilities.ExecuteSql(conn, commandText, String.Format("Failed to remove selectChanges stored procedure for table ({0}.{1}).", schemaName, tableName), NameParameter("@procedureName", procedureName), NameParameter("@schemaName", schemaName));

            // Now drop all of the other procedures ...
            foreach (var proctype in SqlScopeUtilities.ProcedureNames)
            {
                // The remaining procedures live in schema Sync and are named schema_table_kind,
                // for example dbo_Orders_selectrow. Together with ProcedureNames2 that is ten more
                // drops, eleven per table in all.
                procedureName = String.Format("{0}_{1}_{2}", schemaName, tableName, proctype);
                commandText = String.Format("if exists (select * from sys.procedures t where t.name=@procedureName) drop procedure [Sync].[{0}]", QuoteIdentifier(procedureName));
                SqlScopeUtilities.ExecuteSql(conn, commandText, String.Format("Failed to remove {0} stored procedure for table ({1}_{2}).", proctype, schemaName, tableName), NameParameter("@procedureName", procedureName));
            }

            foreach (var proctype in SqlScopeUtilities.ProcedureNames2)
            {
                procedureName = String.Format("{0}_{1}_{2}", schemaName, tableName, proctype);
                commandText = String.Format("if exists (select * from sys.procedures t where t.name=@procedureName) drop procedure [Sync].[{0}]", QuoteIdentifier(procedureName));
                SqlScopeUtilities.ExecuteSql(conn, commandText, String.Format("Failed to remove {0} stored procedure for table ({1}_{2})", proctype, schemaName, tableName), NameParameter("@procedureName", procedureName));
            }
        }

        internal static void RemoveTrackingTable(SqlConnection conn, string schemaName, string tableName)
        {
            // For dbo and Orders this drops Sync.dbo_Orders_tracking.
            var trackingTableName = String.Format("{0}_{1}_tracking", schemaName, tableName);
            var commandText = String.Format("if exists (select * from sys.tables t where t.name=@trackingTableName) drop table [Sync].[{0}]", QuoteIdentifier(trackingTableName));
            SqlScopeUtilities.ExecuteSql(conn, commandText, String.Format("Failed to remove tracking table for table ({0}_{1}).", schemaName, tableName), NameParameter("@trackingTableName", trackingTableName));
        }

        internal static string CreateScopeName(string schemaName, string tableName)
        {
            // dbo and Orders give DBO_ORDERS; upper-casing makes the result independent of the
            // input casing.
            return (String.Format("{0}_{1}", schemaName, tableName)).ToUpperInvariant();
        }

        public static string GetFullName(string schemaName, string tableName)
        {
            // Not upper-cased, unlike CreateScopeName: dbo and Orders give dbo.Orders.
            return String.Format("{0}.{1}", schemaName, tableName);
        }

        internal static string CreateScopeName(ClassInfoHolder classInfo)
        {
            return SqlScopeUtilities.CreateScopeName(classInfo.SchemaName, classInfo.SyncTable);
        }

        /// <summary>
        /// Suffixes for the trigger names that RemoveTriggers drops.
        /// </summary>
        static readonly string[] Triggers = new string[] { "delete", "insert", "update" };
        /// <summary>
        /// Procedure suffixes that RemoveStoredProcs drops from schema Sync, together with
        /// ProcedureNames2.
        /// </summary>
        static readonly string[] ProcedureNames = new string[] { "selectrow", "insert", "update", "delete", "insertmetadata", "updatemetadata", "deletemetadata" };
        static readonly string[] ProcedureNames2 = new string[] { "bulkdelete", "bulkinsert", "bulkupdate" };

        private static string QuoteIdentifier(string name)
        {
            // Doubles each ] so the name can sit inside [ ] delimiters, for example a]b becomes
            // a]]b and cannot close the bracket early; null becomes an empty string.
            return (name ?? String.Empty).Replace("]", "]]");
        }

        private static SqlParameter NameParameter(string parameterName, string value)
        {
            // A null value is passed as an empty string, so the parameter always carries a value.
            return new SqlParameter(parameterName, value ?? String.Empty);
        }

        /// <summary>
        /// Runs one statement on the caller's open connection. A SqlException is traced with the
        /// given error text and then swallowed, so callers never see SQL failures; any other
        /// exception propagates.
        /// </summary>
        private static void ExecuteSql(SqlConnection conn, String command, String error, params SqlParameter[] parameters)
        {
            using (var cmd = new SqlCommand())
            {
                cmd.CommandType = CommandType.Text;
                cmd.Connection = conn;
                cmd.CommandText = command;
                if (parameters != null)
                    cmd.Parameters.AddRange(parameters);
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (SqlException ex)
                {
                    if (SynchronizationServices.TraceSwitch.TraceError)
                        System.Diagnostics.Trace.WriteLine(String.Format("{0} - Error:  {1}", error, ex));
                }
            }
        }
    }
}
