// Stand-in for Microsoft Sync Framework (Microsoft.Synchronization.Data.SqlServer.SqlSyncScopeProvisioning): not
// served by any registry. Apply records the scope in [schema].[scope_info] and [schema].[scope_config] and creates
// and fills a tracking table per table (see SqlSyncStore); the framework's generated triggers and procedures are
// not written.
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using System.Linq;

namespace Microsoft.Synchronization.Data.SqlServer
{
    public class SqlSyncScopeProvisioning
    {
        private readonly SqlConnection _connection;
        private readonly DbSyncScopeDescription _scope;
        private DbSyncCreationOption _trackingTables = DbSyncCreationOption.CreateOrUseExisting;
        private DbSyncCreationOption _populateTracking = DbSyncCreationOption.CreateOrUseExisting;

        public SqlSyncScopeProvisioning(SqlConnection connection, DbSyncScopeDescription scopeDescription)
        {
            _connection = connection;
            _scope = scopeDescription;
            ObjectSchema = "dbo";
            CommandTimeout = 30;
            Tables = new Collection<SqlSyncTableProvisioning>(scopeDescription.Tables.Select(t => new SqlSyncTableProvisioning(t)).ToList());
        }

        public string ObjectSchema { get; set; }

        public int CommandTimeout { get; set; }

        public Collection<SqlSyncTableProvisioning> Tables { get; private set; }

        public DbSyncCreationOption CreateProceduresDefault { get; private set; }

        public DbSyncCreationOption CreateProceduresForAdditionalScopeDefault { get; private set; }

        public DbSyncCreationOption CreateTriggersDefault { get; private set; }

        public void SetCreateProceduresDefault(DbSyncCreationOption option)
        {
            CreateProceduresDefault = option;
        }

        public void SetCreateProceduresForAdditionalScopeDefault(DbSyncCreationOption option)
        {
            CreateProceduresForAdditionalScopeDefault = option;
        }

        public void SetCreateTrackingTableDefault(DbSyncCreationOption option)
        {
            _trackingTables = option;
        }

        public void SetCreateTriggersDefault(DbSyncCreationOption option)
        {
            CreateTriggersDefault = option;
        }

        public void SetPopulateTrackingTableDefault(DbSyncCreationOption option)
        {
            _populateTracking = option;
        }

        public bool ScopeExists(string scopeName)
        {
            return SqlSyncStore.ReadScopeConfig(_connection, ObjectSchema, scopeName) != null;
        }

        /// <summary>
        /// When the scope is already recorded, the stub overwrites its config_data in place,
        /// whereas the framework's Apply throws for an existing scope.
        /// </summary>
        public void Apply()
        {
            var info = SqlSyncStore.ScopeInfoTable(ObjectSchema);
            var config = SqlSyncStore.ScopeConfigTable(ObjectSchema);
            SqlSyncStore.Execute(_connection, CommandTimeout,
                "IF SCHEMA_ID(@schema) IS NULL EXEC('CREATE SCHEMA ' + @quoted); " +
                "IF OBJECT_ID(@config) IS NULL CREATE TABLE " + config + " (config_id uniqueidentifier NOT NULL PRIMARY KEY, config_data xml NOT NULL); " +
                "IF OBJECT_ID(@info) IS NULL CREATE TABLE " + info + " (sync_scope_name nvarchar(100) NOT NULL PRIMARY KEY, scope_config_id uniqueidentifier NOT NULL)",
                new SqlParameter("@schema", ObjectSchema), new SqlParameter("@quoted", SqlSyncStore.Quote(ObjectSchema)),
                new SqlParameter("@info", info), new SqlParameter("@config", config));
            foreach (var table in Tables)
            {
                if (_trackingTables != DbSyncCreationOption.Skip)
                {
                    CreateTrackingTable(table);
                }
            }
            var configData = SqlSyncStore.ScopeConfig(_scope, ObjectSchema,
                t => SqlSyncStore.TrackingTable(ObjectSchema, Tables.First(p => p.Description == t).ObjectPrefix, t.UnquotedLocalName));
            SqlSyncStore.Execute(_connection, CommandTimeout,
                "DECLARE @id uniqueidentifier = (SELECT scope_config_id FROM " + info + " WHERE sync_scope_name = @scope); " +
                "IF @id IS NULL BEGIN SET @id = NEWID(); INSERT INTO " + config + " (config_id, config_data) VALUES (@id, @data); " +
                "INSERT INTO " + info + " (sync_scope_name, scope_config_id) VALUES (@scope, @id) END " +
                "ELSE UPDATE " + config + " SET config_data = @data WHERE config_id = @id",
                new SqlParameter("@scope", _scope.ScopeName), new SqlParameter("@data", configData.ToString(System.Xml.Linq.SaveOptions.DisableFormatting)));
        }

        private void CreateTrackingTable(SqlSyncTableProvisioning table)
        {
            var keys = table.Description.PkColumns.ToList();
            if (keys.Count == 0)
            {
                throw new DbProvisioningException(string.Format("Table {0} has no primary key and cannot be tracked.", table.UnquotedLocalName));
            }
            var tracking = SqlSyncStore.TrackingTable(ObjectSchema, table.ObjectPrefix, table.UnquotedLocalName);
            var keyList = string.Join(", ", keys.Select(k => SqlSyncStore.Quote(k.Name)));
            // Create is handled like CreateOrUseExisting: an existing tracking table is kept
            // without error and is not refilled, because the fill sits in the same IF block,
            // whereas with Create the framework throws when the object already exists.
            var create = "IF OBJECT_ID(@tracking) IS NULL BEGIN CREATE TABLE " + tracking + " (" +
                string.Join(", ", keys.Select(k => SqlSyncStore.Quote(k.Name) + " " + k.Type + " NOT NULL")) +
                ", sync_row_is_tombstone bit NOT NULL DEFAULT 0, last_change_datetime datetime NOT NULL DEFAULT GETUTCDATE(), PRIMARY KEY (" + keyList + "))";
            if (_populateTracking != DbSyncCreationOption.Skip)
            {
                create += "; INSERT INTO " + tracking + " (" + keyList + ") SELECT " + keyList + " FROM " + SqlSyncStore.QuoteTable(table.Description.LocalName);
            }
            SqlSyncStore.Execute(_connection, CommandTimeout, create + " END", new SqlParameter("@tracking", tracking));
        }
    }
}
