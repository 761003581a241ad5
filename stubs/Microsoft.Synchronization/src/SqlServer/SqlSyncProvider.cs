// Stand-in for Microsoft Sync Framework (Microsoft.Synchronization.Data.SqlServer.SqlSyncProvider): not served by any
// registry. Changes are found by comparing the scope's tables on both sides row by row (by primary key), not through
// the framework's change-tracking knowledge: new and changed rows are sent; deletions are not. The receiving
// provider raises ApplyingChanges (handlers may drop rows), ApplyChangeFailed for each row that fails, and
// ChangesApplied, all within one transaction.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Microsoft.Synchronization.Data.SqlServer
{
    /// <summary>The provider of one SQL Server database for one scope.</summary>
    public class SqlSyncProvider : SyncProvider
    {
        public SqlSyncProvider(string scopeName, SqlConnection connection, string objectPrefix, string objectSchema)
        {
            ScopeName = scopeName;
            Connection = connection;
            ObjectPrefix = objectPrefix;
            ObjectSchema = objectSchema;
        }

        public event EventHandler<DbChangesAppliedEventArgs> ChangesApplied;

        public event EventHandler<DbApplyChangeFailedEventArgs> ApplyChangeFailed;

        public event EventHandler<DbApplyingChangesEventArgs> ApplyingChanges;

        /// <summary>
        /// The stub never raises this event, so a handler never runs; the framework's provider
        /// raises it when the peer's knowledge is older than its cleaned-up metadata and then
        /// follows the Action the handler chose.
        /// </summary>
        public event EventHandler<DbOutdatedEventArgs> SyncPeerOutdated;

        public string ScopeName { get; private set; }

        public SqlConnection Connection { get; private set; }

        public string ObjectPrefix { get; set; }

        public string ObjectSchema { get; set; }

        public int CommandTimeout { get; set; }

        /// <summary>Rows held in memory before changes are spooled to BatchingDirectory.</summary>
        public uint MemoryDataCacheSize { get; set; }

        /// <summary>
        /// Neither this nor MemoryDataCacheSize is read anywhere in the stub, so each table's
        /// changes are held whole in memory, whereas the framework's provider spools batches to
        /// this directory when a cache size is set.
        /// </summary>
        public string BatchingDirectory { get; set; }

        protected virtual void OnApplyingChanges(DbApplyingChangesEventArgs e)
        {
            ApplyingChanges?.Invoke(this, e);
        }

        protected virtual void OnChangesApplied(DbChangesAppliedEventArgs e)
        {
            ChangesApplied?.Invoke(this, e);
        }

        protected virtual void OnApplyChangeFailed(DbApplyChangeFailedEventArgs e)
        {
            ApplyChangeFailed?.Invoke(this, e);
        }

        protected virtual void OnSyncPeerOutdated(DbOutdatedEventArgs e)
        {
            SyncPeerOutdated?.Invoke(this, e);
        }

        /// <summary>Sends the scope's new and changed rows to the destination; returns total, applied and failed.</summary>
        internal int[] SendChangesTo(SqlSyncProvider destination)
        {
            Open(Connection);
            Open(destination.Connection);
            var config = SqlSyncStore.ReadScopeConfig(Connection, ObjectSchema, ScopeName);
            if (config == null)
            {
                throw new DbSyncException(string.Format("Scope {0} is not provisioned.", ScopeName));
            }
            var scope = SqlSyncStore.ScopeDescription(ScopeName, config);
            var context = new DbSyncContext { ScopeName = ScopeName };
            foreach (var table in scope.Tables)
            {
                context.DataSet.Tables.Add(Changes(table, destination));
            }
            int total = context.DataSet.Tables.Cast<DataTable>().Sum(t => t.Rows.Count);
            int applied = 0, failed = 0;
            using (var transaction = destination.Connection.BeginTransaction())
            {
                destination.OnApplyingChanges(new DbApplyingChangesEventArgs(context, destination.Connection, transaction));
                foreach (var table in scope.Tables)
                {
                    DataTable changes = context.DataSet.Tables[table.UnquotedLocalName.ToUpperInvariant()];
                    foreach (DataRow row in changes.Rows.Cast<DataRow>().Where(r => r.RowState == DataRowState.Added || r.RowState == DataRowState.Modified).ToList())
                    {
                        if (destination.Apply(table, row, row.RowState == DataRowState.Added, transaction, context))
                        {
                            applied++;
                        }
                        else
                        {
                            failed++;
                        }
                    }
                }
                transaction.Commit();
            }
            destination.OnChangesApplied(new DbChangesAppliedEventArgs(context));
            return new[] { total, applied, failed };
        }

        private static void Open(SqlConnection connection)
        {
            if (connection.State != ConnectionState.Open)
            {
                connection.Open();
            }
        }

        private DataTable Read(SqlConnection connection, DbSyncTableDescription table, string[] columns)
        {
            var data = new DataTable(table.UnquotedLocalName.ToUpperInvariant());
            using (var command = new SqlCommand("SELECT " + string.Join(", ", columns.Select(SqlSyncStore.Quote)) + " FROM " + SqlSyncStore.QuoteTable(table.LocalName), connection))
            using (var adapter = new SqlDataAdapter(command))
            {
                command.CommandTimeout = CommandTimeout;
                adapter.Fill(data);
            }
            return data;
        }

        /// <summary>The source rows the destination lacks (Added) or holds with other values (Modified).</summary>
        private DataTable Changes(DbSyncTableDescription table, SqlSyncProvider destination)
        {
            string[] columns = table.Columns.Select(c => c.UnquotedName).ToArray();
            string[] keys = table.PkColumns.Select(c => c.UnquotedName).ToArray();
            DataTable source = Read(Connection, table, columns);
            DataTable target = destination.Read(destination.Connection, table, columns);
            var existing = target.Rows.Cast<DataRow>().ToDictionary(r => Key(r, keys));
            DataTable changes = source.Clone();
            foreach (DataRow row in source.Rows)
            {
                DataRow current;
                bool found = existing.TryGetValue(Key(row, keys), out current);
                if (found && columns.All(c => SameValue(row[c], current[c])))
                {
                    continue;
                }
                DataRow change = changes.Rows.Add(row.ItemArray);
                if (found)
                {
                    change.AcceptChanges();
                    change.SetModified();
                }
            }
            return changes;
        }

        private static bool SameValue(object a, object b)
        {
            var bytesA = a as byte[];
            var bytesB = b as byte[];
            return bytesA != null && bytesB != null ? bytesA.SequenceEqual(bytesB) : Equals(a, b);
        }

        private static string Key(DataRow row, string[] keys)
        {
            return string.Join("\u0001", keys.Select(k => Convert.ToString(row[k], System.Globalization.CultureInfo.InvariantCulture)));
        }

        /// <summary>Inserts or updates one row; a failure is handed to ApplyChangeFailed, whose action is followed.</summary>
        private bool Apply(DbSyncTableDescription table, DataRow row, bool insert, SqlTransaction transaction, DbSyncContext context)
        {
            // handlers may have dropped columns from the change set (ApplyingChanges): only those left are written
            string[] columns = table.Columns.Select(c => c.UnquotedName).Where(c => row.Table.Columns.Contains(c)).ToArray();
            string[] keys = table.PkColumns.Select(c => c.UnquotedName).ToArray();
            while (true)
            {
                try
                {
                    using (var command = new SqlCommand(insert ? InsertSql(table, columns) : UpdateSql(table, columns, keys), Connection, transaction))
                    {
                        command.CommandTimeout = CommandTimeout;
                        for (int i = 0; i < columns.Length; i++)
                        {
                            command.Parameters.AddWithValue("@p" + i, row[columns[i]]);
                        }
                        if (command.ExecuteNonQuery() > 0)
                        {
                            return true;
                        }
                        throw new DbSyncException(string.Format("No row of {0} was written.", table.UnquotedLocalName));
                    }
                }
                catch (Exception error)
                {
                    if (!(error is SqlException) && !(error is DbSyncException))
                    {
                        throw;
                    }
                    var rows = row.Table.Clone();
                    rows.ImportRow(row);
                    // LocalChange is left null here, whereas the framework fills it with the
                    // destination's conflicting row.
                    var conflict = new DbSyncConflict(insert ? DbConflictType.LocalInsertRemoteInsert : DbConflictType.ErrorsOccurred, null, rows, error.Message);
                    var failed = new DbApplyChangeFailedEventArgs(conflict, context, error, Connection, transaction);
                    OnApplyChangeFailed(failed);
                    if (failed.Action == ApplyAction.RetryWithForceWrite && insert)
                    {
                        insert = false;
                        continue;
                    }
                    if (failed.Action == ApplyAction.RetryApplyingRow)
                    {
                        continue;
                    }
                    // RetryNextSync is handled like Continue here, and RetryWithForceWrite on a
                    // failed update also gives up, whereas the framework keeps the row for the
                    // next sync or forces the write.
                    return false;
                }
            }
        }

        private static string InsertSql(DbSyncTableDescription table, string[] columns)
        {
            return "INSERT INTO " + SqlSyncStore.QuoteTable(table.LocalName) + " (" + string.Join(", ", columns.Select(SqlSyncStore.Quote)) +
                ") VALUES (" + string.Join(", ", columns.Select((c, i) => "@p" + i)) + ")";
        }

        private static string UpdateSql(DbSyncTableDescription table, string[] columns, string[] keys)
        {
            return "UPDATE " + SqlSyncStore.QuoteTable(table.LocalName) + " SET " +
                string.Join(", ", columns.Select((c, i) => new { c, i }).Where(x => !keys.Contains(x.c)).Select(x => SqlSyncStore.Quote(x.c) + " = @p" + x.i)) +
                " WHERE " + string.Join(" AND ", columns.Select((c, i) => new { c, i }).Where(x => keys.Contains(x.c)).Select(x => SqlSyncStore.Quote(x.c) + " = @p" + x.i));
        }
    }
}
