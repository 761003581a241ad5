/*
 * Maps a record type to a SQL Server Compact table using SqlCeColumn attributes read by
 * reflection. It builds each SQL text once, on first use, and keeps an in-memory cache of records
 * keyed by their joined key values. Callers queue records with AddToChangeList, and CommitChanges
 * replays the queue against the database, then empties it. Initialize clears memory, removes rows
 * left with status Adding, resets all other rows to Normal and reloads the cache from the table.
 * The column that sorts last by Index is taken as the status column. SQL errors are logged and
 * handed to the connection manager instead of being thrown to callers.
 */
#region

using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Linq;
using System.Reflection;
using System.Text;
using JALBERIO.CCURE9000.P2000.Integration.Driver.Shared;

#endregion

namespace LanneDex.NextGen.Server.GalveLio
{
    /// <summary>
    /// Subclasses supply the connection manager and can override the table name, any SQL text, key
    /// extraction, record creation and ExecuteCustomCommand.
    /// </summary>
    public abstract class SqlCeDataStorage<TRecord> where TRecord : SqlCeRecord
    {
        #region Private Fields

        /// <summary>
        /// Key columns, in Index order, form the PRIMARY KEY and every WHERE clause; non-key
        /// columns form the SET list of UPDATE.
        /// </summary>
        private readonly List<SqlCeColumnAttribute> _keyColumns;
        private readonly List<SqlCeColumnAttribute> _nonkeyColumns;
        /// <summary>
        /// Whichever column sorts last by Index; the create, insert and update texts also include
        /// it like any other column.
        /// </summary>
        private readonly SqlCeColumnAttribute _statusColumn;

        /// <summary>
        /// Query to Create the Table
        /// </summary>
        private string _createTableQuery;

        /// <summary>
        /// Query to Delete a Record
        /// </summary>
        private string _deleteRecordQuery;

        /// <summary>
        /// Query to Delete All Records based on its Status
        /// </summary>
        private string _deleteRecordsByStatusQuery;

        /// <summary>
        /// Query to Insert a record in the Database
        /// </summary>
        private string _insertRecordQuery;

        /// <summary>
        /// Query to Select All the Records
        /// </summary>
        private string _selectAllRecordQuery;

        /// <summary>
        /// Query to Set Status
        /// </summary>
        private string _updateAllStatusQuery;

        /// <summary>
        /// Query to Update a Record
        /// </summary>
        private string _updateRecordQuery;
        #endregion

        #region Constructor

        /// <summary>
        /// TRecord must carry a SqlCeTable attribute; without it GetCustomAttribute returns null
        /// and reading TableName throws.
        /// </summary>
        protected SqlCeDataStorage(SqlCeConnectionManager connectionManager)
        {
            ConnectionManager = connectionManager;
            ChangeList = new List<TRecord>();
            Cache = new Dictionary<object, TRecord>();
            TableName = typeof(TRecord).GetCustomAttribute<SqlCeTableAttribute>().TableName;

            Columns = new List<SqlCeColumnAttribute>();
            foreach (var propertyInfo in typeof(TRecord).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                SqlCeColumnAttribute attribute = propertyInfo.GetCustomAttribute<SqlCeColumnAttribute>();
                if (attribute == null) continue;

                // The property is kept on the attribute so later reads and writes need only the
                // attribute.
                attribute.PropertyInfo = propertyInfo;
                Columns.Add(attribute);
            }
            // Sorting by Index fixes one order for CREATE TABLE, the positional INSERT VALUES list
            // and the reader ordinals in CreateRecord.
            Columns = Columns.OrderBy(x => x.Index).ToList();

            _keyColumns = Columns.Where(x => x.IsKey).ToList();
            _nonkeyColumns = Columns.Where(x => !x.IsKey).ToList();
            _statusColumn = Columns.Last();
            // Index is rewritten to the list position so ordinal reads match. For example, with
            // four columns the status column gets Index 3, whatever its declared value.
            _statusColumn.Index = Columns.Count - 1;
        }

        #endregion

        #region Protected Properties

        /// <summary>
        /// Manager of Connections
        /// </summary>
        protected SqlCeConnectionManager ConnectionManager { get; }

        /// <summary>
        /// Items to be either Inserted, Updated or Deleted
        /// </summary>
        protected List<TRecord> ChangeList { get; }

        /// <summary>
        /// Database Entry Cache
        /// </summary>
        protected Dictionary<object, TRecord> Cache { get; }

        /// <summary>
        /// Columns
        /// </summary>
        protected List<SqlCeColumnAttribute> Columns { get; }

        #endregion

        #region Protected Virtual Properties

        /// <summary>
        /// Table Name
        /// </summary>
        protected virtual string TableName { get; }

        /// <summary>
        /// Query to Create Table
        /// </summary>
        protected virtual string CreateTableQuery
        {
            get
            {
                // Built once and reused, so later changes to Columns do not alter it.
                if (_createTableQuery == null)
                {
                    StringBuilder query = new StringBuilder("CREATE TABLE " + TableName + " (");
                    foreach (SqlCeColumnAttribute column in Columns)
                    {
                        // For one Guid key Id plus Status, the result is CREATE TABLE T (Id
                        // uniqueidentifier NOT NULL, Status int NOT NULL, PRIMARY KEY (Id)). The
                        // trailing comma of the last column is consumed by the PRIMARY KEY clause.
                        query.Append(column.ColumnName + " " + column.DataType + " " + (column.IsNullable ? "NULL" : "NOT NULL") + ", ");
                    }
                    query.Append("PRIMARY KEY (" + string.Join(", ", _keyColumns.Select(x => x.ColumnName)) + ")");
                    query.Append(")");

                    _createTableQuery = query.ToString();
                }
                return _createTableQuery;
            }
        }

        /// <summary>
        /// Query to Select All the Records
        /// </summary>
        protected virtual string SelectAllRecordsQuery
        {
            get
            {
                if (_selectAllRecordQuery == null)
                {
                    // CreateRecord reads by ordinal, so the table's physical column order must
                    // match Index order.
                    _selectAllRecordQuery = "SELECT * FROM " + TableName;
                }
                return _selectAllRecordQuery;
            }
        }

        /// <summary>
        /// Query to Insert a record in the Database
        /// </summary>
        protected virtual string InsertRecordQuery
        {
            get
            {
                if (_insertRecordQuery == null)
                {
                    // There is no column list, so the parameters must follow the table's column
                    // order. Every column, status included, gets one.
                    StringBuilder query = new StringBuilder("INSERT INTO " + TableName + " VALUES (");
                    query.Append(string.Join(", ", Columns.Select(x => x.ColumnParam)) ?? "");
                    query.Append(")");

                    _insertRecordQuery = query.ToString();
                }
                return _insertRecordQuery;
            }
        }

        /// <summary>
        /// Query to Delete a Record
        /// </summary>
        protected virtual string DeleteRecordQuery
        {
            get
            {
                if (_deleteRecordQuery == null)
                {
                    StringBuilder query = new StringBuilder("DELETE FROM " + TableName + " WHERE ");
                    // Only the key parameters appear here, although ExecuteNonQuery binds every
                    // column's parameter.
                    query.Append(string.Join(" AND ", _keyColumns.Select(x => x.ColumnName + " = " + x.ColumnParam)));

                    _deleteRecordQuery = query.ToString();
                }
                return _deleteRecordQuery;
            }
        }

        /// <summary>
        /// Query to Update a Record
        /// </summary>
        protected virtual string UpdateRecordQuery
        {
            get
            {
                if (_updateRecordQuery == null)
                {
                    StringBuilder query = new StringBuilder("UPDATE " + TableName + " SET ");
                    // The status column is usually non-key, so an update also writes the record's
                    // Status.
                    query.Append(string.Join(", ", _nonkeyColumns.Select(x => x.ColumnName + " = " + x.ColumnParam)));
                    query.Append(" WHERE ");
                    query.Append(string.Join(" AND ", _keyColumns.Select(x => x.ColumnName + " = " + x.ColumnParam)));

                    _updateRecordQuery = query.ToString();
                }
                return _updateRecordQuery;
            }
        }

        /// <summary>
        /// Query to Set Status
        /// </summary>
        protected virtual string UpdateAllStatusQuery
        {
            get
            {
                if (_updateAllStatusQuery == null)
                {
                    // There is no WHERE clause, so every row in the table receives the one status
                    // value bound by SetStatusForAllInSql.
                    _updateAllStatusQuery = "UPDATE " + TableName + " SET " + _statusColumn.ColumnName + " = " + _statusColumn.ColumnParam;
                }
                return _updateAllStatusQuery;
            }
        }

        /// <summary>
        /// Query to Delete All Records based on its Status
        /// </summary>
        protected virtual string DeleteRecordsByStatusQuery
        {
            get
            {
                if (_deleteRecordsByStatusQuery == null)
                {
                    // The status parameter is either set by DeleteRecordsByStatus or bound from a
                    // record's Status in CommitChanges.
                    _deleteRecordsByStatusQuery = "DELETE FROM " + TableName + " WHERE " + _statusColumn.ColumnName + " = " + _statusColumn.ColumnParam;
                }
                return _deleteRecordsByStatusQuery;
            }
        }

        #endregion

        #region Protected Virtual Methods

        /// <summary>
        /// Gets Key of each Record
        /// </summary>
        protected virtual List<object> GetRecordKeys(TRecord record)
        {
            // Key values are joined with "-": parts "A" and 7 give "A-7". A list is returned so an
            // override can index one record under several cache keys. UpdateInMemory,
            // DeleteFromMemory and LoadAllFromSql all iterate that list.
            string key = GetKey(_keyColumns.Select(x => x.PropertyInfo.GetValue(record)).ToArray());
            return new List<object> { key };
        }

        /// <summary>
        /// Gets Key which is the Combination of Keys
        /// </summary>
        public string GetKey(params object[] keyParts)
        {
            // A null array gives a null key. Null elements join as empty text, so ("A", null)
            // gives "A-".
            if (keyParts == null) return null;

            return string.Join("-", keyParts);
        }

        /// <summary>
        /// Creates the Record
        /// </summary>
        protected virtual TRecord CreateRecord(SqlCeDataReader reader)
        {
            // TRecord needs a public parameterless constructor for Activator.CreateInstance.
            var record = Activator.CreateInstance<TRecord>();
            foreach (SqlCeColumnAttribute column in Columns)
            {
                object value = null;
                // Values are read by ordinal, so this relies on SELECT * returning columns in
                // Index order. Types other than these four leave the property null, and a DBNull
                // in a nullable column leaves the property null.
                if (reader.IsDBNull(column.Index))
                {
                    value = null;
                }
                else if (column.DataType.StartsWith("nvarchar"))
                {
                    value = reader.GetString(column.Index);
                }
                else if (column.DataType == "uniqueidentifier")
                {
                    value = reader.GetGuid(column.Index);
                }
                else if (column.DataType == "datetime")
                {
                    value = reader.GetDateTime(column.Index);
                }
                else if (column.DataType == "int")
                {
                    value = reader.GetInt32(column.Index);
                    // The int is converted so the boxed value matches the enum-typed Status
                    // property.
                    if (column.Equals(_statusColumn))
                    {
                        value = (SqlCeRecordStatus)value;
                    }
                }

                column.PropertyInfo.SetValue(record, value);
            }
            return record;
        }

        /// <summary>
        /// Execute a Non Query
        /// </summary>
        protected virtual int ExecuteNonQuery(SqlCeCommand sqlCmd, TRecord record)
        {
            // With a record, parameters are rebuilt from every column. With null, the parameters
            // already on the command are used, as in DeleteRecordsByStatus and
            // SetStatusForAllInSql. The result is rows affected, or -1 on any exception.
            try
            {
                if (record != null)
                {
                    // Needed because CommitChanges reuses one command per kind for every record;
                    // without clearing, parameter names would repeat.
                    sqlCmd.Parameters.Clear();
                    foreach (SqlCeColumnAttribute column in Columns)
                    {
                        // A null property value is bound as DBNull so the column receives SQL
                        // NULL.
                        sqlCmd.Parameters.AddWithValue(column.ColumnParam, column.PropertyInfo.GetValue(record) ?? DBNull.Value);
                    }
                }
                return sqlCmd.ExecuteNonQuery();
            }
            catch (SqlCeException ex)
            {
                Loggers.SqlCE.Error(ex);
                // Only SqlCeException is passed to the connection manager; other exceptions are
                // just logged.
                ConnectionManager.HandleSqlCeException(ex);
                return -1;
            }
            catch (Exception ex)
            {
                Loggers.SqlCE.Error(ex);
                return -1;
            }
        }

        /// <summary>
        /// Executes the Custom Commands
        /// </summary>
        protected virtual void ExecuteCustomCommand(TRecord record) {}

        #endregion

        #region Public Methods

        /// <summary>
        /// Create the Table if not already present
        /// </summary>
        public void CreateTable()
        {
            // If the table already exists, the CREATE fails. ExecuteNonQuery logs the error, hands
            // it to the connection manager and returns -1, which is ignored here.
            var connection = ConnectionManager.GetSqlCeConnection(); 
            var cmd = new SqlCeCommand { Connection = connection, CommandText = CreateTableQuery };
            ExecuteNonQuery(cmd, null);
        }

        /// <summary>
        /// Add to ChangeList
        /// </summary>
        public void AddToChangeList(TRecord record)
        {
            // This only queues the record; neither the database nor the cache changes until
            // CommitChanges. Duplicates are kept and each one runs.
            ChangeList.Add(record);
        }

        /// <summary>
        /// Delete from Memory
        /// </summary>
        public void DeleteFromMemory(TRecord record)
        {
            // Removes the record under every key it produces. The database is untouched.
            foreach (var key in GetRecordKeys(record))
            {
                Cache.Remove(key);
            }
        }

        /// <summary>
        /// Delete All from Memory
        /// </summary>
        public void DeleteAllFromMemory()
        {
            Cache.Clear();
        }

        /// <summary>
        /// Gets Record from Memory
        /// </summary>
        public TRecord GetFromMemory(object key)
        {
            // Dictionary lookups throw on a null key, so null is answered here with a null record.
            if (key == null) return null;

            TRecord record;
            Cache.TryGetValue(key, out record);
            return record;
        }

        /// <summary>
        /// Gets All Records from Memory
        /// </summary>
        public List<TRecord> GetAllFromMemory()
        {
            // A snapshot copy. A record stored under several keys appears once per key.
            return Cache.Values.ToList();
        }

        /// <summary>
        /// Mark All Records for Deletion
        /// </summary>
        public int MarkAllForDeletion()
        {
            // Changes rows in the database only, leaving cached records' Status as it was. A later
            // DeleteAll command removes the rows this marks.
            return SetStatusForAllInSql(SqlCeRecordStatus.Deleting);
        }

        /// <summary>
        /// Update in Memory
        /// MAIN USED TO: Add a new Record
        /// </summary>
        public void UpdateInMemory(TRecord record)
        {
            // Adds or replaces under each key, in the cache only.
            foreach (var key in GetRecordKeys(record))
            {
                Cache[key] = record;
            }
        }

        /// <summary>
        /// Initialize all
        /// </summary>
        public void Initialize()
        {
            // Order matters. Deleting Adding rows before the reset keeps unfinished additions from
            // becoming Normal. Loading last fills the cache with only surviving rows, all of them
            // Normal, Deleting ones included.
            Cache.Clear();
            ChangeList.Clear();
            DeleteRecordsByStatus(SqlCeRecordStatus.Adding);
            SetStatusForAllInSql(SqlCeRecordStatus.Normal);
            LoadAllFromSql();
        }
        /// <summary>
        /// Commit ChangeList
        /// </summary>
        public void CommitChanges()
        {
            // An empty queue does nothing and fetches no connection.
            if (ChangeList.Count > 0)
            {
                var connection = ConnectionManager.GetSqlCeConnection(); 
                // The four commands share one connection and are reused for each record;
                // ExecuteNonQuery rebinds their parameters every time.
                var insertSqlCmd = new SqlCeCommand { Connection = connection, CommandText = InsertRecordQuery };
                var deleteSqlCmd = new SqlCeCommand { Connection = connection, CommandText = DeleteRecordQuery };
                var updateSqlCmd = new SqlCeCommand { Connection = connection, CommandText = UpdateRecordQuery };
                var deleteAllSqlCmd = new SqlCeCommand { Connection = connection, CommandText = DeleteRecordsByStatusQuery };

                foreach (TRecord record in ChangeList)
                {
                    try
                    {
                        switch (record.Command)
                        {
                            case ChangeListCommand.DeleteAll:
                                // Setting Status on the queued record makes the bound status
                                // parameter Deleting. Every row marked Deleting is then removed,
                                // whatever the record's own keys.
                                record.Status = SqlCeRecordStatus.Deleting;
                                ExecuteNonQuery(deleteAllSqlCmd, record);
                                break;

                            case ChangeListCommand.Add:
                            case ChangeListCommand.Update:
                            case ChangeListCommand.AddOrUpdate:
                                // Update runs first. A result of 0 means no row has these keys, so
                                // an insert follows. A -1 from an error does not trigger the
                                // insert. Add, Update and AddOrUpdate all behave the same.
                                if (ExecuteNonQuery(updateSqlCmd, record) == 0)
                                {
                                    ExecuteNonQuery(insertSqlCmd, record);
                                }
                                break;

                            case ChangeListCommand.Delete:
                                ExecuteNonQuery(deleteSqlCmd, record);
                                break;

                            default:
                                ExecuteCustomCommand(record);
                                break;
                        }
                    }
                    catch (Exception Ex)
                    {
                        // An exception for one record, such as from an ExecuteCustomCommand
                        // override, is logged and the loop moves on.
                        Loggers.SqlCE.Error(Ex);
                    }
                }

                // The queue is cleared even when some records failed, so those are not retried.
                ChangeList.Clear();
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Delete All Records having the Supplied Status
        /// </summary> 
        protected int DeleteRecordsByStatus(SqlCeRecordStatus status)
        {
            var connection = ConnectionManager.GetSqlCeConnection(); 
            var cmd = new SqlCeCommand { Connection = connection, CommandText = DeleteRecordsByStatusQuery };
            // The enum value is bound directly; ExecuteNonQuery receives a null record, so it
            // keeps this parameter.
            cmd.Parameters.AddWithValue(_statusColumn.ColumnParam ?? "", status);
            return ExecuteNonQuery(cmd, null);
        }

        /// <summary>
        /// Set Status for All Records
        /// </summary> 
        protected int SetStatusForAllInSql(SqlCeRecordStatus newStatus)
        {
            var connection = ConnectionManager.GetSqlCeConnection(); 
            var cmd = new SqlCeCommand { Connection = connection, CommandText = UpdateAllStatusQuery};
            // Same binding pattern as DeleteRecordsByStatus; the result is rows updated, or -1 on
            // error.
            cmd.Parameters.AddWithValue(_statusColumn.ColumnParam ?? "", newStatus);
            return ExecuteNonQuery(cmd, null);
        }

        /// <summary>
        /// Load All Records from the SqlServerCe in Memory
        /// </summary>
        private void LoadAllFromSql()
        {
            var connection = ConnectionManager.GetSqlCeConnection(); 
            var cmd = new SqlCeCommand { Connection = connection, CommandText = SelectAllRecordsQuery };
            SqlCeDataReader reader = null;
            try
            {
                reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    TRecord record = CreateRecord(reader);
                    // Later rows producing the same key overwrite earlier ones. If reading fails
                    // partway, records already cached stay, and the reader is still closed.
                    foreach (var key in GetRecordKeys(record))
                    {
                        Cache[key] = record;
                    }
                }
            }
            catch (SqlCeException ex)
            {
                Loggers.SqlCE.Error(ex);
                ConnectionManager.HandleSqlCeException(ex);
            }
            catch (Exception ex)
            {
                Loggers.SqlCE.Error(ex);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        #endregion
    }
}
