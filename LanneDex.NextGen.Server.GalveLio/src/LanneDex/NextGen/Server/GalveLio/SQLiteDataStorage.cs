/*
 * Maps one record type to one SQLite table and mirrors the table in a dictionary cache keyed by
 * values built from each record's key columns. The constructor reads the column attributes once,
 * and the query properties build SQL text from them on first use and reuse it. Initialize clears
 * both collections, tidies status values in the file and fills the cache through LoadAllFromSql
 * and CreateRecord. Callers then edit the cache with UpdateInMemory and DeleteFromMemory and queue
 * records with AddToChangeList. CommitChanges replays that queue against the file through
 * ExecuteNonQuery, which binds parameters from each record's properties.
 */
using JALBERIO.CCURE9000.P2000.Integration.Driver.Shared;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using System.Text;

namespace LanneDex.NextGen.Server.GalveLio
{
    /// <summary>
    /// Builds its SQL from the SQLiteTable and SQLiteColumn attributes on TRecord and keeps an
    /// in-memory cache plus a pending change list that CommitChanges writes to the file.
    /// </summary>
    public abstract class SQLiteDataStorage<TRecord> where TRecord : SQLiteRecord
    {
        /// <summary>
        /// Key columns in Index order; they form the PRIMARY KEY, the WHERE clause of the delete
        /// and update queries, and the cache key.
        /// </summary>
        private readonly List<SQLiteColumnAttribute> _keyColumns;
        /// <summary>
        /// Non-key columns form the SET list of UpdateRecordQuery, so an update never writes a key
        /// column.
        /// </summary>
        private readonly List<SQLiteColumnAttribute> _nonkeyColumns;
        /// <summary>
        /// The single column used by the bulk status update and delete-by-status queries;
        /// CreateRecord casts its int value to SQLiteRecordStatus.
        /// </summary>
        private readonly SQLiteColumnAttribute _statusColumn;
        /// <summary>
        /// Each query string below is null until its property is first read, then reused; later
        /// changes to Columns do not reach an already built query.
        /// </summary>
        private string _createTableQuery;
        private string _selectAllRecordQuery;
        private string _insertRecordQuery;
        private string _deleteRecordQuery;
        private string _updateRecordQuery;
        private string _updateAllStatusQuery;
        private string _deleteRecordsByStatusQuery;

        protected SQLiteDataStorage(SQLiteConnectionManager connectionManager)
        {
            ConnectionManager = connectionManager;
            ChangeList = new List<TRecord>();
            Cache = new Dictionary<object, TRecord>();
            // Throws a NullReferenceException when TRecord lacks a SQLiteTable attribute.
            TableName = typeof (TRecord).GetCustomAttribute<SQLiteTableAttribute>().TableName;
            // Only public instance properties carrying a SQLiteColumn attribute become columns;
            // other properties are neither stored nor read.
            Columns = new List<SQLiteColumnAttribute>();
            foreach (PropertyInfo propertyInfo in typeof(TRecord).GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                var columnAttribute = propertyInfo.GetCustomAttribute<SQLiteColumnAttribute>();
                if (columnAttribute != null)
                {
                    // The property is kept on the attribute so other methods can read values
                    // (ExecuteNonQuery) and write them (CreateRecord) through reflection.
                    columnAttribute.PropertyInfo = propertyInfo;
                    Columns.Add(columnAttribute);
                }
            }
            // This order fixes the column order of CREATE TABLE, the positional INSERT values and
            // the reader ordinals. OrderBy is stable, so properties with equal Index keep
            // reflection order.
            Columns = Columns.OrderBy(x => x.Index).ToList();
            _keyColumns = Columns.Where(x => x.IsKey).ToList();
            _nonkeyColumns = Columns.Where(x => x.IsKey == false).ToList();
            // Assumes the column with the highest Index is Status. Its Index is rewritten to its
            // list position so the reader reads the right ordinal.
            _statusColumn = Columns.Last();
            _statusColumn.Index = Columns.Count -1;
        }

        protected SQLiteConnectionManager ConnectionManager { get; }
        /// <summary>
        /// Records are queued in call order and CommitChanges runs them in that order; a record
        /// queued twice is executed twice.
        /// </summary>
        protected List<TRecord> ChangeList { get; }
        /// <summary>
        /// Keys are whatever GetRecordKeys returns, by default a string. A record whose single key
        /// column holds 5 is stored under "5", so GetFromMemory(5) misses and
        /// GetFromMemory(GetKey(5)) finds it.
        /// </summary>
        protected Dictionary<object, TRecord> Cache { get; }
        protected List<SQLiteColumnAttribute> Columns { get; }

        protected virtual string TableName { get; }

        protected virtual string CreateTableQuery
        {
            get
            {
                if (_createTableQuery == null)
                {
                    var builder = new StringBuilder("CREATE TABLE " + TableName + " (");
                    foreach (SQLiteColumnAttribute columnAttribute in Columns)
                    {
                        // Example: key column Id of type int and nullable column Name of type
                        // nvarchar(50) give "CREATE TABLE T (Id int NOT NULL, Name nvarchar(50)
                        // NULL, PRIMARY KEY (Id))"; DataType is copied verbatim.
                        builder.Append(columnAttribute.ColumnName + " " + columnAttribute.DataType + " " + (columnAttribute.IsNullable ? "NULL" : "NOT NULL") + ", ");
                    }
                    // Requires at least one key column; with none, this generates an empty PRIMARY
                    // KEY clause.
                    builder.Append("PRIMARY KEY (" + string.Join(", ", _keyColumns.Select(x => x.ColumnName)) + ")");
                    builder.Append(")");
                    _createTableQuery = builder.ToString();
                }
                return _createTableQuery;
            }
        }

        protected virtual string SelectAllRecordsQuery
        {
            get
            {
                if (_selectAllRecordQuery == null)
                {
                    // SELECT * returns columns in table order, which CreateRecord addresses by
                    // each column's Index.
                    _selectAllRecordQuery = "SELECT * FROM " + TableName;
                }
                return _selectAllRecordQuery;
            }
        }

        protected virtual string InsertRecordQuery
        {
            get
            {
                if (_insertRecordQuery == null)
                {
                    var builder = new StringBuilder("INSERT INTO " + TableName + " VALUES (");
                    // Relies on the columns being in Index order, because INSERT lists no column
                    // names.
                    builder.Append(string.Join(", ", Columns.Select(x => x.ColumnParam)) ?? "");
                    builder.Append(")");
                    _insertRecordQuery = builder.ToString();
                }
                return _insertRecordQuery;
            }
        }

        protected virtual string DeleteRecordQuery
        {
            get
            {
                if (_deleteRecordQuery == null)
                {
                    var builder = new StringBuilder("DELETE FROM " + TableName + " WHERE ");
                    // Each key column is compared with its own parameter and the comparisons are
                    // joined with AND, so a row is matched only on its full key.
                    builder.Append(string.Join(" AND ", _keyColumns.Select(x => x.ColumnName + " = " + x.ColumnParam)));
                    _deleteRecordQuery = builder.ToString();
                }
                return _deleteRecordQuery;
            }
        }

        protected virtual string UpdateRecordQuery
        {
            get
            {
                if (_updateRecordQuery == null)
                {
                    var builder = new StringBuilder("UPDATE " + TableName + " SET ");
                    // The SET list includes the status column, so an update writes the record's
                    // current Status as well.
                    builder.Append(string.Join(", ", _nonkeyColumns.Select(x => x.ColumnName + " = " + x.ColumnParam)));
                    builder.Append(" WHERE ");
                    builder.Append(string.Join(" AND ", _keyColumns.Select(x => x.ColumnName + " = " + x.ColumnParam)));
                    _updateRecordQuery = builder.ToString();
                }
                return _updateRecordQuery;
            }
        }

        protected virtual string UpdateAllStatusQuery
        {
            get
            {
                if (_updateAllStatusQuery == null)
                {
                    // There is no WHERE clause, so every row in the table receives the one status
                    // value bound to the parameter.
                    _updateAllStatusQuery = "UPDATE " + TableName + " SET " + _statusColumn.ColumnName + " = " + _statusColumn.ColumnParam;
                }
                return _updateAllStatusQuery;
            }
        }

        protected virtual string DeleteRecordsByStatusQuery
        {
            get
            {
                if (_deleteRecordsByStatusQuery == null)
                {
                    _deleteRecordsByStatusQuery = "DELETE FROM " + TableName + " WHERE " + _statusColumn.ColumnName + " = " + _statusColumn.ColumnParam;
                }
                return _deleteRecordsByStatusQuery;
            }
        }

        protected virtual List<object> GetRecordKeys(TRecord record)
        {
            // Key parts are joined with "-", so the composite key values 1 and 23 give "1-23", and
            // so do 12 and 3.
            var key = GetKey(_keyColumns.Select(x => x.PropertyInfo.GetValue(record)).ToArray());
            // The default returns one key, but DeleteFromMemory, UpdateInMemory and LoadAllFromSql
            // loop over the list, so an override can index a record under several keys.
            return new List<object> { key };
        }


        public string GetKey(params object[] keyParts)
        {
            if (keyParts == null)
            {
                return null;
            }

            // Each part is turned into text and the parts are joined, so GetKey(7, "A") gives
            // "7-A".
            return string.Join("-", keyParts);
        }

        protected virtual TRecord CreateRecord(SQLiteDataReader reader)
        {
            // Needs a public parameterless constructor on TRecord; if creation throws,
            // LoadAllFromSql catches it, logs it and stops loading the remaining rows.
            TRecord record = Activator.CreateInstance<TRecord>();
            foreach (SQLiteColumnAttribute columnAttribute in Columns)
            {
                object value = null;
                // Only nvarchar, uniqueidentifier, datetime and int are read; any other type
                // leaves value null. Reader ordinals come from Index, so Index must match the
                // table's column order.
                if (reader.IsDBNull(columnAttribute.Index))
                {
                    value = null;
                }
                else if (columnAttribute.DataType.StartsWith("nvarchar"))
                {
                    value = reader.GetString(columnAttribute.Index);
                }
                else if (columnAttribute.DataType == "uniqueidentifier")
                {
                    value = reader.GetGuid(columnAttribute.Index);
                }
                else if (columnAttribute.DataType == "datetime")
                {
                    value = reader.GetDateTime(columnAttribute.Index);
                }
                else if (columnAttribute.DataType == "int")
                {
                    value = reader.GetInt32(columnAttribute.Index);
                    // The status column is read as an int and converted to SQLiteRecordStatus
                    // before being set on the property.
                    if (columnAttribute.Equals(_statusColumn))
                    {
                        value = (SQLiteRecordStatus)value;
                    }
                }
                // SetValue runs for every column, including columns whose value was left null.
                columnAttribute.PropertyInfo.SetValue(record, value);
            }
            return record;
        }

        /// <summary>
        /// Returns -1 on any error instead of throwing. When a record is given, the parameters are
        /// rebuilt from that record's current property values.
        /// </summary>
        protected virtual int ExecuteNonQuery(SQLiteCommand sqlCmd, TRecord record)
        {
            try
            {
                // Update parameter values
                if (record != null)
                {
                    // CommitChanges reuses one command for many records, so old parameters are
                    // cleared and then bound again from this record rather than added on top.
                    sqlCmd.Parameters.Clear();
                    foreach (SQLiteColumnAttribute columnAttribute in Columns)
                    {
                        // Every column is bound, even when the query names only some of them; for
                        // example, the delete query uses only the key parameters.
                        sqlCmd.Parameters.AddWithValue(columnAttribute.ColumnParam, columnAttribute.PropertyInfo.GetValue(record));
                    }
                }

                return sqlCmd.ExecuteNonQuery();

            }
            catch (SQLiteException ex)
            {
                Loggers.SQLite.Error("AAL-E7650: " + ex.Message);
                // Only SQLite errors go to the connection manager; other exceptions are just
                // logged.
                this.ConnectionManager.HandleSQLiteException(ex);
            }
            catch (System.Exception ex)
            {
                Loggers.SQLite.Error("AAL-E7570: " + ex.Message);
            }
            return -1;
        }

        protected virtual void ExecuteCustomCommand(TRecord record)
        {

        }

        public void CreateTable()
        {
            // The query has no IF NOT EXISTS, so against an existing table SQLite reports an
            // error, which ExecuteNonQuery logs and passes to HandleSQLiteException before
            // returning -1.
            var sqlCon = ConnectionManager.GetSQLiteConnection();
            var createCmd = new SQLiteCommand
            {
                Connection = sqlCon,
                CommandText = CreateTableQuery
            };
            ExecuteNonQuery(createCmd, null);
        }

        public void AddToChangeList(TRecord record)
        {
            // Only queues the record by reference; parameters are read when CommitChanges runs, so
            // property changes made before the commit are what gets written.
            ChangeList.Add(record);
        }

        public void DeleteFromMemory(TRecord record)
        {
            var keys = GetRecordKeys(record);
            foreach (var key in keys)
            {
                // Dictionary.Remove ignores keys that are not present.
                Cache.Remove(key);
            }
        }

        public void DeleteAllFromMemory()
        {
            Cache.Clear();
        }

        public TRecord GetFromMemory(object key)
        {
            if (key == null)
            {
                return null;
            }

            TRecord record;
            // On a miss TryGetValue leaves record as null, which is returned.
            Cache.TryGetValue(key, out record);
            return record;
        }

        public List<TRecord> GetAllFromMemory()
        {
            // Returns a copy of the values in dictionary order; a record stored under several keys
            // appears once per key.
            return Cache.Values.ToList();
        }


        public int MarkAllForDeletion()
        {
            // Changes only the file, not the cache, and returns the affected row count or -1. A
            // later update in CommitChanges writes the record's own Status, so a row saved as
            // Normal afterwards survives a DeleteAll.
            return SetStatusForAllInSql(SQLiteRecordStatus.Deleting);
        }

        public void UpdateInMemory(TRecord record)
        {
            var keys = GetRecordKeys(record);
            foreach (var key in keys)
            {
                // The indexer replaces an existing entry for the same key or adds a new one.
                Cache[key] = record;
            }
        }

        /// <summary>
        /// Order matters: unconfirmed Adding rows are dropped first, the rest are reset to Normal,
        /// and only then is the cache loaded.
        /// </summary>
        public void Initialize()
        {
            Cache.Clear();
            ChangeList.Clear();
            DeleteRecordsByStatus(SQLiteRecordStatus.Adding);
            SetStatusForAllInSql(SQLiteRecordStatus.Normal);
            // Rows are read after the status reset, so cached records carry Normal status.
            LoadAllFromSql();
        }

        /// <summary>
        /// Each command in the loop is isolated, so one failing record does not stop the rest. The
        /// list is cleared even if some records failed.
        /// </summary>
        public void CommitChanges()
        {
            // With nothing queued, no connection is requested.
            if (ChangeList.Count == 0)
            {
                return;
            }

            var sqlCon = ConnectionManager.GetSQLiteConnection();

            // Each command is built once and reused for every queued record; ExecuteNonQuery binds
            // the parameters again per record.
            var insertRecordCmd = new SQLiteCommand
            {
                Connection = sqlCon,
                CommandText = InsertRecordQuery
            };

            var deleteRecordCmd = new SQLiteCommand
            {
                Connection = sqlCon,
                CommandText = DeleteRecordQuery
            };

            var updateRecordCmd = new SQLiteCommand
            {
                Connection = sqlCon,
                CommandText = UpdateRecordQuery
            };

            var deleteRecordsByStatusCmd = new SQLiteCommand
            {
                Connection = sqlCon,
                CommandText = DeleteRecordsByStatusQuery
            };

            // Execute all pending records changes.
            foreach (var record in ChangeList)
            {
                try
                {
                    switch (record.Command)
                    {
                        case ChangeListCommand.DeleteAll:
                            // The record's status is set to Deleting and sent as the parameter, so
                            // only rows marked by MarkAllForDeletion are removed.
                            record.Status = SQLiteRecordStatus.Deleting;
                            ExecuteNonQuery(deleteRecordsByStatusCmd, record);
                            break;

                        case ChangeListCommand.Add:
                        case ChangeListCommand.Update:
                        case ChangeListCommand.AddOrUpdate:
                            {
                                // Upsert: an update that touches zero rows falls back to an
                                // insert. An error gives -1, which does not trigger the insert.
                                if (ExecuteNonQuery(updateRecordCmd, record) == 0)
                                {
                                    // Insert writes every column in Index order; if it fails, for
                                    // example on a constraint, it returns -1 and only the log
                                    // records it.
                                    ExecuteNonQuery(insertRecordCmd, record);
                                }
                            }
                            break;

                        case ChangeListCommand.Delete:
                            // Matches on the key columns only, so the other property values do not
                            // affect which row is removed.
                            ExecuteNonQuery(deleteRecordCmd, record);
                            break;
                        default:
                            // Unrecognised commands go to ExecuteCustomCommand, which does nothing
                            // here unless a subclass overrides it.
                            ExecuteCustomCommand(record);
                            break;
                    }
                }
                catch (System.Exception ex)
                {
                    // This catch covers exceptions raised outside ExecuteNonQuery's own handling,
                    // such as those from an ExecuteCustomCommand override, so the loop continues.
                    Loggers.SQLite.Error("AAL-E7490: " + ex.Message);
                }
            }

            // Failed records are not requeued; they are dropped along with the successful ones.
            ChangeList.Clear();
        }

        protected int DeleteRecordsByStatus(SQLiteRecordStatus status)
        {
            var sqlCon = ConnectionManager.GetSQLiteConnection();
            SQLiteCommand sqlCmd = new SQLiteCommand
            {
                Connection = sqlCon,
                CommandText = DeleteRecordsByStatusQuery,
            };
            // The parameter is bound here and record is passed as null, so ExecuteNonQuery keeps
            // this binding instead of rebuilding it.
            sqlCmd.Parameters.AddWithValue(_statusColumn.ColumnParam ?? "", status);
            return ExecuteNonQuery(sqlCmd, null);
        }

        protected int SetStatusForAllInSql(SQLiteRecordStatus newStatus)
        {
            var sqlCon = ConnectionManager.GetSQLiteConnection();
            SQLiteCommand sqlCmd = new SQLiteCommand
            {
                Connection = sqlCon,
                CommandText = UpdateAllStatusQuery,
            };
            // Bound the same way as in DeleteRecordsByStatus; the result is the affected row count
            // or -1 on error.
            sqlCmd.Parameters.AddWithValue(_statusColumn.ColumnParam ?? "", newStatus);
            return ExecuteNonQuery(sqlCmd, null);
        }

        private void LoadAllFromSql()
        {
            var sqlCon = ConnectionManager.GetSQLiteConnection();
            SQLiteCommand sqlCmd = new SQLiteCommand
            {
                Connection = sqlCon,
                CommandText = SelectAllRecordsQuery,
            };
            SQLiteDataReader reader = null;
            try
            {
                reader = sqlCmd.ExecuteReader();
                while (reader.Read())
                {
                    var record = CreateRecord(reader);
                    var keys = GetRecordKeys(record);
                    foreach (var key in keys)
                    {
                        // If a later row produces the same key, it replaces the earlier record in
                        // the cache.
                        Cache[key] = record;
                    }
                }
            }
            catch (SQLiteException ex)
            {
                Loggers.SQLite.Error("AAL-E7410: " + ex.Message);
                ConnectionManager.HandleSQLiteException(ex);
            }
            catch (System.Exception ex)
            {
                Loggers.SQLite.Error(ex);
            }
            finally
            {
                // reader stays null if ExecuteReader threw, hence the null check before closing.
                reader?.Close();
            }
        }
    }
}
