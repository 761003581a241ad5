/*
 * Wraps ADO.NET access to several providers behind one class that holds a provider invariant name
 * and a connection string in instance fields. Static helpers map that name to an enum and use
 * DbProviderFactories to build connections; commands, parameters and data adapters are then picked
 * by the runtime type of the connection or command. Most query helpers either borrow a caller's
 * connection, leaving it open afterwards, or create their own from the stored fields and close and
 * dispose it in a finally block. Many failures are reported through ref string parameters, the
 * database log or sentinel returns such as -1 or null, while the async helpers and one
 * GetDataTableBySQL overload rethrow. The schema helpers compare a table's stored SQLite CREATE
 * text with the live table and rebuild the table through a backup copy when they differ; for SQL
 * Server they first build the table in an in-memory SQLite database, translate its column list,
 * and track a per-table version in an extended property.
 */
using global::System;
using global::System.Collections;
using global::System.Collections.Generic;
using global::System.Data;
using global::System.Data.Common;
using global::System.Data.Odbc;
using global::System.Data.OleDb;
using global::System.Data.SqlClient;
using global::System.Data.SQLite;
using global::System.Diagnostics;
using global::System.Globalization;
using global::System.Reflection;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.InteropServices;
using global::System.Text;
using global::System.Threading;
using global::System.Threading.Tasks;
using global::Microsoft.VisualBasic;
using global::Microsoft.VisualBasic.CompilerServices;
using global::Ralvaria.Utilities.Logging;

namespace Ralvaria.Utilities
{
    
    /// <summary>
    /// Each instance serves one provider and connection string; every method that takes no
    /// connection builds a fresh one from m_sDbType and m_sConnString, so a later SetConnString
    /// changes the target of all later calls.
    /// </summary>
    public class cDb : IcDb
    {
        /// <summary>
        /// Date and time layouts for text written to SQLite. The F specifiers drop trailing zero
        /// fraction digits, so 12:00:00.5000000 is written as 12:00:00.5, and a value with no
        /// fraction loses the decimal point as well.
        /// </summary>
        public const string DATE_FORMAT_SQLITE = "yyyy-MM-dd HH:mm:ss.FFFFFFF";
        public const string DATE_FORMAT_REPORTS_SQLITE = "yyyy-MM-dd";
        public const string TIME_FORMAT_SQLITE = "HH:mm:ss.FFFFFFF";
        public const string DAY_FORMAT_SQLITE = "yyyy-MM-dd";
        public const string DATETIME_FORMAT_SQLITE_NO_FRACTIONS = "yyyy-MM-dd HH:mm:ss";
        public const string DATE_FORMAT_SQLITE_MS = "yyyy-MM-dd HH:mm:ss.FFF";
        /// <summary>
        /// Provider invariant names, as stored in m_sDbType and passed to
        /// DbProviderFactories.GetFactory. Every switch in this class compares them exactly and
        /// case-sensitively, so a name that differs only in letter case falls through to the
        /// default branch.
        /// </summary>
        public const string dbTypeSQLite = "System.Data.SQLite";
        public const string dbTypeODBC = "System.Data.ODBC";
        public const string dbTypeOleDb = "System.Data.OleDb";
        public const string dbTypeSqlServer = "System.Data.SqlClient";
        public const string dbTypeSQLServerCompactFour = "System.Data.SqlServerCE.4.0";
        public const string dbTypeSQLServerCompact = "System.Data.SqlServerCE.3.5";
        public const string dbTypeMySQL = "MySql.Data.MySqlClient";
        public const string dbTypeOracle = "System.Data.OracleClient";
        private bool m_bConnectionValid;

        /// <summary>
        /// Provider invariant name; compared with the dbType constants to choose the parameter
        /// class, the SQL dialect and the identity query.
        /// </summary>
        public string m_sDbType;

        /// <summary>
        /// Connection string used whenever a method has to create its own connection.
        /// </summary>
        public string m_sConnString;

        /// <summary>
    /// Gets or sets an optional query logger. If set, every SQL command created via NewDbCommand will invoke this action
    /// with the SQL text (workaround for inability to attach a DbProviderFactory-specific listener paralleling LINQ to SQL's Log property)
    /// </summary>
        private Action<string> m_queryLogger;

        /// <summary>
        /// Seconds applied to each command built by NewDbCommand when greater than zero; zero
        /// leaves the provider's own default timeout in place.
        /// </summary>
        private int _DefaultCommandTimeout;
        /// <summary>
        /// Maps the stored provider name through GetDbConnTypeFromName, so an ODBC or unrecognised
        /// name comes back as UNSPECIFIED.
        /// </summary>
        public DB_TYPES GetDBType()
        {
            return GetDbConnTypeFromName(m_sDbType);
        }

        /// <summary>
        /// Only the SQLite, OleDb, SqlClient and MySQL names have enum values here. dbTypeODBC,
        /// both compact editions and Oracle all return UNSPECIFIED, and null is first turned into
        /// an empty string so that it also reaches the default branch.
        /// </summary>
        public static DB_TYPES GetDbConnTypeFromName(string sType)
        {
            switch (sType ?? "")
            {
                case dbTypeSQLite:
                    {
                        return DB_TYPES.SQLITE;
                    }

                case dbTypeOleDb:
                    {
                        return DB_TYPES.OLEDB;
                    }

                case dbTypeSqlServer:
                    {
                        return DB_TYPES.SQLSERVER;
                    }

                case dbTypeMySQL:
                    {
                        return DB_TYPES.MYSQL;
                    }

                default:
                    {
                        return DB_TYPES.UNSPECIFIED;
                    }
            }
        }

        /// <summary>
        /// Inverse of GetDbConnTypeFromName for the same four providers; any other enum value
        /// yields an empty string. SQL_DATE relies on this to name the type in its error text.
        /// </summary>
        public static string GetDbConnNameType(DB_TYPES iType)
        {
            switch (iType)
            {
                case DB_TYPES.SQLITE:
                    {
                        return dbTypeSQLite;
                    }

                case DB_TYPES.OLEDB:
                    {
                        return dbTypeOleDb;
                    }

                case DB_TYPES.SQLSERVER:
                    {
                        return dbTypeSqlServer;
                    }

                case DB_TYPES.MYSQL:
                    {
                        return dbTypeMySQL;
                    }

                default:
                    {
                        return "";
                    }
            }
        }

        /// <summary>
        /// Read by both NewDbCommand overloads. It does not reach commands built with
        /// conn.CreateCommand (UpdateRecord, InsertRecord) or through a provider factory
        /// (ExecuteQuery, GetQueryColumnNames).
        /// </summary>
        public int DefaultCommandTimeout { get => _DefaultCommandTimeout; set => _DefaultCommandTimeout = value; }

        /// <summary>
        /// Returns the stored provider invariant name unchanged, not the display text from
        /// DBTypeName.
        /// </summary>
        public string ConnectionType()
        {
            return m_sDbType;
        }

        public string ConnectionString()
        {
            return m_sConnString;
        }

        /// <summary>
        /// A call with exactly two arguments binds to this overload rather than to the one with the
        /// optional logger, because C# prefers the candidate that needs no default argument.
        /// </summary>
        public cDb(string sConn, string sConnType)
        {
            m_bConnectionValid = false;
            m_sDbType = "";
            m_sConnString = "";
            m_queryLogger = null;
            DefaultCommandTimeout = 0;
            // SetConnString is virtual, so an override in a derived class runs here, before the
            // body of any derived constructor.
            SetConnString(sConn, sConnType);
        }

        /// <summary>
        /// Same initial state as the two-argument constructor, plus an optional logger that
        /// receives the text of every command built by NewDbCommand and of the UPDATE and INSERT
        /// statements built by UpdateRecord and InsertRecord.
        /// </summary>
        public cDb(string sConn, string sConnType, Action<string> queryLogger = null)
        {
            m_bConnectionValid = false;
            m_sDbType = "";
            m_sConnString = "";
            m_queryLogger = null;
            DefaultCommandTimeout = 0;
            m_queryLogger = queryLogger;
            SetConnString(sConn, sConnType);
        }

        /// <summary>
        /// Can be changed at any time; only commands traced after the change reach the new action,
        /// and null switches tracing off.
        /// </summary>
        public void SetQueryLogger(Action<string> logAction)
        {
            m_queryLogger = logAction;
        }
        /// <summary>
        /// Only stores the two values; no connection is opened or validated until a query method or
        /// TestConnection runs.
        /// </summary>
        public virtual void SetConnString(string sConn, string sConnType)
        {
            m_sConnString = sConn;
            m_sDbType = sConnType;
        }

        /// <summary>
        /// Leaves both the provider name and the connection string empty; SetConnString must be
        /// called before any method that creates its own connection.
        /// </summary>
        public cDb()
        {
            m_bConnectionValid = false;
            m_sDbType = "";
            m_sConnString = "";
            m_queryLogger = null;
            DefaultCommandTimeout = 0;
        }

        /// <summary>
        /// Opens and closes a throwaway connection built from the stored fields. The result is true
        /// only when Open succeeds; a failure to create or open the connection returns false with
        /// the reason in sErr.
        /// </summary>
        public bool TestConnection([Optional, DefaultParameterValue("")] ref string sErr)
        {
            bool TestConnectionRet = true;
            var conn = CreateDbConnection(m_sConnString, m_sDbType, ref sErr);
            if (conn is object)
            {
                try
                {
                    conn.Open();
                }
                catch (Exception ex)
                {
                    // Open failures replace whatever sErr held with this prefix and the provider's
                    // message.
                    string message = "Error openning db connection: \r\n" + ex.Message;
                    sErr = message;
                    TestConnectionRet = false;
                }
                finally
                {
                    // The finally block runs after both success and failure, so the test
                    // connection never stays open.
                    if (conn.State == ConnectionState.Open)
                        conn.Close();
                    conn.Dispose();
                    conn = null;
                }
            }
            else
            {
                // sErr already holds the factory error from CreateDbConnection, so the caller gets
                // this prefix followed by that message.
                sErr = "Error creating connection. " + sErr;
                TestConnectionRet = false;
            }

            return TestConnectionRet;
        }

        /// <summary>
    /// Creates a new DbConnection. The connection is returned in a closed state
    /// </summary>
    /// <param name="sErr">Optional error string to receive any errors if connection failed.</param>
        public DbConnection CreateDbConnection([Optional, DefaultParameterValue("")] ref string sErr)
        {
            // Uses the instance's stored connection string and provider; the connection comes back
            // closed, or null when the factory step fails.
            return CreateDbConnection(m_sConnString, m_sDbType, ref sErr);
        }

        /// <summary>
        /// Takes a connection string and provider name and returns a <see cref="DbConnection"/> based on it
        /// </summary>
        public static DbConnection CreateDbConnection(string connectionString, string providerName, [Optional, DefaultParameterValue("")] ref string sErr)
        {
            // Always want an error message if the db file is missing
            if (GetDbConnTypeFromName(providerName) == DB_TYPES.SQLITE)
            {
                // For SQLite, FailIfMissing=True is appended so that opening a path that does not
                // exist raises an error instead of silently creating an empty database file. The
                // search is case-insensitive, so a caller's own FailIfMissing setting is left
                // alone. Example: "Data Source=a.db" becomes "Data
                // Source=a.db;FailIfMissing=True;".
                if (!connectionString.ToLower().Contains("failifmissing"))
                {
                    // Adds the separator first, so the appended key never runs into the last value
                    // of the string.
                    if (!connectionString.EndsWith(";"))
                    {
                        connectionString += ";";
                    }

                    connectionString += "FailIfMissing=True;";
                }
            }

            DbConnection conn = null;
            // A null connection string skips the factory entirely, and null is returned with sErr
            // unchanged.
            if (connectionString is object)
            {
                try
                {
                    // Create the DbProviderFactory and DbConnection.
                    var factory = DbProviderFactories.GetFactory(providerName);
                    // GetFactory throws for a provider name that is not registered; the catch
                    // below turns that into a null return.
                    conn = factory.CreateConnection();
                    conn.ConnectionString = connectionString;
                }
                catch (Exception ex)
                {
                    // The exception text goes to sErr and to the console. No exception reaches the
                    // caller, so every caller has to check the result for null.
                    sErr = ex.Message;
                    if (conn is object)
                        conn = null;
                    Console.WriteLine(ex.Message);
                }
            }

            // Return the connection.
            return conn;
        }

        /// <summary>
        /// Adds one value parameter, choosing the parameter class from the runtime type of cmd. On
        /// the SQLite and OleDb paths oData is dereferenced to get its runtime type, which
        /// TypeConvertor.ToDbType turns into the DbType. A command of any other type gets no
        /// parameter at all.
        /// </summary>
        public void AddNewDBParameter(ref DbCommand cmd, string sFieldName, object oData)
        {
            bool bBlank = false;
            // A blank name selects an unnamed SQLiteParameter below, which SQLite binds by
            // position rather than by name.
            if (sFieldName == "")
                bBlank = true;

            if (cmd is SQLiteCommand)
            {
                if (!bBlank)
                {
                    // NewDbParameter picks the parameter class from m_sDbType, not from cmd. The
                    // value is then set by looking the new parameter up by its name in the
                    // collection.
                    cmd.Parameters.Add(NewDbParameter(sFieldName, TypeConvertor.ToDbType((oData.GetType()))));
                    cmd.Parameters[sFieldName].Value = oData;
                }
                else
                {
                    cmd.Parameters.Add(new SQLiteParameter(TypeConvertor.ToDbType((oData.GetType())), oData));
                }
            }
            else if (cmd is OleDbCommand)
            {
                cmd.Parameters.Add(NewDbParameter(sFieldName, TypeConvertor.ToDbType((oData.GetType()))));
                cmd.Parameters[sFieldName].Value = oData;
            }
            else if (cmd is OdbcCommand)
            {
                // The ODBC and SqlClient constructors infer the parameter type from the value, so
                // no DbType mapping is needed on these paths.
                cmd.Parameters.Add(new OdbcParameter(sFieldName, oData));
            }
            else if (cmd is SqlCommand)
            {
                cmd.Parameters.Add(new SqlParameter(sFieldName, oData));
            }
        }

        /// <summary>
        /// Builds a typed parameter whose class follows the stored provider name. An empty or
        /// unrecognised name falls back to SQLiteParameter. SQL Server converts the DbType through
        /// TypeConvertor.ToSqlServerFromDbType, and a null oValue leaves Value unset rather than
        /// assigning null.
        /// </summary>
        public System.Data.Common.DbParameter NewDbParameter(string sName, DbType oType, object oValue = null)
        {
            System.Data.Common.DbParameter Elenco;
            if ((m_sDbType ?? "") == (dbTypeSQLite ?? ""))
            {
                Elenco = new SQLiteParameter(sName, oType);
            }
            else if ((m_sDbType ?? "") == (dbTypeODBC ?? ""))
            {
                Elenco = new OdbcParameter(sName, oType);
            }
            else if ((m_sDbType ?? "") == (dbTypeOleDb ?? ""))
            {
                Elenco = new OleDbParameter(sName, oType);
            }
            else if ((m_sDbType ?? "") == (dbTypeSqlServer ?? ""))
            {
                Elenco = new SqlParameter(sName, TypeConvertor.ToSqlServerFromDbType(oType));
            }
            else
            {
                Elenco = new SQLiteParameter(sName, oType);
            }

            // Only a non-null value is copied, so a parameter built with the default argument
            // keeps the provider's initial Value.
            if (oValue is object)
                Elenco.Value = oValue;
            return Elenco;
        }

        /// <summary>
        /// Sends SQL text to the optional logger; it does nothing when no logger has been set.
        /// </summary>
        private void TraceCommand(string sSQL)
        {
            if (m_queryLogger is object)
            {
                m_queryLogger(sSQL);
            }
        }

        /// <summary>
        /// Picks the command class from the runtime type of conn and applies DefaultCommandTimeout
        /// when it is positive. Any other connection type gets null, so callers that dereference
        /// the result fail for providers such as MySQL. The SQL is traced before the SQL Server
        /// rewrite, so the logger sees the caller's text.
        /// </summary>
        public DbCommand NewDbCommand(string sSQL, DbConnection conn)
        {
            TraceCommand(sSQL);
            if (conn is SQLiteConnection)
            {
                var cmd = new SQLiteCommand(sSQL, (SQLiteConnection)conn);
                if (DefaultCommandTimeout > 0 && cmd is object)
                    cmd.CommandTimeout = DefaultCommandTimeout;
                return cmd;
            }
            else if (conn is OdbcConnection)
            {
                var cmd = new OdbcCommand(sSQL, (OdbcConnection)conn);
                if (DefaultCommandTimeout > 0 && cmd is object)
                    cmd.CommandTimeout = DefaultCommandTimeout;
                return cmd;
            }
            else if (conn is OleDbConnection)
            {
                var cmd = new OleDbCommand(sSQL, (OleDbConnection)conn);
                if (DefaultCommandTimeout > 0 && cmd is object)
                    cmd.CommandTimeout = DefaultCommandTimeout;
                return cmd;
            }
            else if (conn is SqlConnection)
            {
                // SQL Server commands get their text passed through
                // ReplaceSQLServerSpecificConstructs together with the connection before the
                // command is built.
                var cmd = new SqlCommand(modSQLServerHelpers.ReplaceSQLServerSpecificConstructs(sSQL, conn), (SqlConnection)conn);
                if (DefaultCommandTimeout > 0 && cmd is object)
                    cmd.CommandTimeout = DefaultCommandTimeout;
                return cmd;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Same choice as the overload above, but the transaction is cast to the provider's own
        /// type. A null transaction casts to null, while a transaction from a different provider
        /// throws InvalidCastException.
        /// </summary>
        public DbCommand NewDbCommand(string sSQL, DbConnection conn, DbTransaction trans)
        {
            TraceCommand(sSQL);
            if (conn is SQLiteConnection)
            {
                var cmd = new SQLiteCommand(sSQL, (SQLiteConnection)conn, (SQLiteTransaction)trans);
                if (DefaultCommandTimeout > 0 && cmd is object)
                    cmd.CommandTimeout = DefaultCommandTimeout;
                return cmd;
            }
            else if (conn is OdbcConnection)
            {
                var cmd = new OdbcCommand(sSQL, (OdbcConnection)conn, (OdbcTransaction)trans);
                if (DefaultCommandTimeout > 0 && cmd is object)
                    cmd.CommandTimeout = DefaultCommandTimeout;
                return cmd;
            }
            else if (conn is OleDbConnection)
            {
                var cmd = new OleDbCommand(sSQL, (OleDbConnection)conn, (OleDbTransaction)trans);
                if (DefaultCommandTimeout > 0 && cmd is object)
                    cmd.CommandTimeout = DefaultCommandTimeout;
                return cmd;
            }
            else if (conn is SqlConnection)
            {
                var cmd = new SqlCommand(modSQLServerHelpers.ReplaceSQLServerSpecificConstructs(sSQL, conn), (SqlConnection)conn, (SqlTransaction)trans);
                if (DefaultCommandTimeout > 0 && cmd is object)
                    cmd.CommandTimeout = DefaultCommandTimeout;
                return cmd;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Builds an adapter straight from SQL text. Unlike NewDbCommand, this does not pass the
        /// text to the logger; SQL Server text is still rewritten first.
        /// </summary>
        public DbDataAdapter NewDbDataAdapter(string sSQL, DbConnection conn)
        {
            if (conn is SQLiteConnection)
            {
                return new SQLiteDataAdapter(sSQL, (SQLiteConnection)conn);
            }
            else if (conn is OdbcConnection)
            {
                return new OdbcDataAdapter(sSQL, (OdbcConnection)conn);
            }
            else if (conn is OleDbConnection)
            {
                return new OleDbDataAdapter(sSQL, (OleDbConnection)conn);
            }
            else if (conn is SqlConnection)
            {
                return new SqlDataAdapter(modSQLServerHelpers.ReplaceSQLServerSpecificConstructs(sSQL, conn), (SqlConnection)conn);
            }
            else
            {
                return new SQLiteDataAdapter(sSQL, (SQLiteConnection)conn);
            }
        }

        /// <summary>
        /// Wraps an existing command in the adapter class that matches it. A SqlCommand has its
        /// CommandText rewritten in place, so a command that came from NewDbCommand passes through
        /// ReplaceSQLServerSpecificConstructs a second time.
        /// </summary>
        public DbDataAdapter NewDbDataAdapter(DbCommand cmd)
        {
            if (cmd is SQLiteCommand)
            {
                return new SQLiteDataAdapter((SQLiteCommand)cmd);
            }
            else if (cmd is OdbcCommand)
            {
                return new OdbcDataAdapter((OdbcCommand)cmd);
            }
            else if (cmd is OleDbCommand)
            {
                return new OleDbDataAdapter((OleDbCommand)cmd);
            }
            else if (cmd is SqlCommand)
            {
                cmd.CommandText = modSQLServerHelpers.ReplaceSQLServerSpecificConstructs(cmd.CommandText, cmd.Connection);
                return new SqlDataAdapter((SqlCommand)cmd);
            }
            else
            {
                return new SQLiteDataAdapter((SQLiteCommand)cmd);
            }
        }

        /// <summary>
        /// Returns the result of sSQL as a DataTable named "table", or null after a failure with
        /// sErr set and the exception logged. A caller's connection is used as it is and left open;
        /// otherwise a connection is created and opened here and closed and disposed in finally.
        /// </summary>
        public DataTable GetDataTableBySQL(string sSQL, [Optional, DefaultParameterValue(null)] DbConnection conn, [Optional, DefaultParameterValue(null)] DbTransaction trans, [Optional, DefaultParameterValue("")] ref string sErr)
        {
            // True when the caller supplied the connection; it stops the finally block from
            // closing a connection this method does not own.
            bool bOldConn = false; // if we pass a conn in then just use it.
            DbCommand cmd = null;
            DbDataAdapter da = null;
            try
            {
                DataTable dt;
                if (conn is null)
                {
                    conn = CreateDbConnection(m_sConnString, m_sDbType, ref sErr);
                    conn.Open();
                }
                else
                {
                    bOldConn = true;
                }

                cmd = NewDbCommand(sSQL, conn);
                if (trans is object)
                {
                    // The transaction has to belong to conn; the provider rejects the command at
                    // execution time otherwise.
                    cmd.Transaction = trans;
                }

                da = NewDbDataAdapter(cmd);
                dt = new DataTable();
                // DbDataAdapter.Fill opens a closed connection itself and closes it again
                // afterwards, so a caller's closed connection also works here.
                da.Fill(dt);
                // Callers see the same fixed table name whatever the query was.
                dt.TableName = "table";
                return dt;
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
                DatabaseLogger.AddToDatabaseLog("GetDataTableBySQL: " + GetExceptionText(ex), LOG_TYPE.ERROR, LOG_SOURCE.DATABASE);
            }
            finally
            {
                // Only a connection created in this call is closed and disposed; the adapter and
                // command are always disposed once they exist.
                if (conn is object && !bOldConn)
                {
                    if (conn.State == ConnectionState.Open)
                        conn.Close();
                    conn.Dispose();
                }

                if (da is object)
                    da.Dispose();
                if (cmd is object)
                    cmd.Dispose();
            }

            return null;
        }

        /// <summary>
        /// Parameterised form of the method above. Exceptions are logged and then rethrown instead
        /// of returning null, and a connection created here is never opened explicitly: Fill opens
        /// it for the query and closes it afterwards.
        /// </summary>
        public DataTable GetDataTableBySQL(string sSQL, List<DbParameter> lstParams, [Optional, DefaultParameterValue(null)] DbConnection conn, [Optional, DefaultParameterValue(null)] DbTransaction trans, [Optional, DefaultParameterValue("")] ref string sErr)
        {
            bool bOldConn = false; // if we pass a conn in then just use it.
            DbCommand cmd = null;
            DbDataAdapter da = null;
            try
            {
                DataTable dt;
                if (conn is null)
                    conn = CreateDbConnection(ref sErr);
                else
                    bOldConn = true;
                cmd = NewDbCommand(sSQL, conn);
                if (trans is object)
                {
                    cmd.Transaction = trans;
                }

                if (lstParams is object)
                {
                    // The caller's parameter objects are added themselves, not copies, so they are
                    // tied to this command's parameter collection until it is disposed.
                    foreach (var oParam in lstParams)
                        cmd.Parameters.Add(oParam);
                }

                da = NewDbDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                dt.TableName = "table";
                return dt;
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
                DatabaseLogger.AddToDatabaseLog("GetDataTableBySQL: " + GetExceptionText(ex), LOG_TYPE.ERROR, LOG_SOURCE.DATABASE);
                throw ex;
            }
            finally
            {
                if (conn is object && !bOldConn)
                {
                    if (conn.State == ConnectionState.Open)
                        conn.Close();
                    conn.Dispose();
                }

                if (da is object)
                    da.Dispose();
                if (cmd is object)
                    cmd.Dispose();
            }
        }

        /// <summary>
    /// Executes the SQL command using the provided DbConnection, returning a reader positioned at the first result. The caller OWNS the reader
    /// and should wrap it in a Using block to ensure it gets disposed timely.
    /// </summary>
    /// <param name="sSQL">The SQL Command to execute</param>
    /// <param name="conn">The DbConnection</param>
    /// <param name="iCommandTimeout">Optional command timeout</param>
    /// <param name="sErr">Optional error string to receive any errors if connection failed.</param>
    /// <returns></returns>
        public DbDataReader ExecuteReaderBySQL(string sSQL, DbConnection conn, [Optional, DefaultParameterValue(0)] int iCommandTimeout, [Optional, DefaultParameterValue("")] ref string sErr)
        {
            // conn must already be open, because no connection is created here. On success the
            // command is not disposed, since the returned reader still depends on it; on failure
            // the command is disposed, sErr is set, the error is logged and null is returned.
            DbCommand cmd = null;
            try
            {
                cmd = NewDbCommand(sSQL, conn);
                if (iCommandTimeout > 0)
                    cmd.CommandTimeout = iCommandTimeout;
                return cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
                DatabaseLogger.AddToDatabaseLog("ExecuteReaderBySQL: " + GetExceptionText(ex), LOG_TYPE.ERROR, LOG_SOURCE.DATABASE);
                if (cmd is object)
                    cmd.Dispose();
                return null;
            }
        }

        /// <summary>
        /// Always creates and owns its connection, built from the stored fields and opened through
        /// OpenConnectionAsync, and loads the reader into a DataTable named "table". Cancellation
        /// is rethrown without logging, other exceptions are logged and rethrown, and finally
        /// disposes the command and connection in both cases.
        /// </summary>
        public async Task<DataTable> GetDataTableBySQLAsync(string sSQL, CancellationToken ct = default(CancellationToken), List<DbParameter> lstParams = null)
        {
            DbCommand cmd = null;
            DbConnection conn = null;
            try
            {
                string sErr = "";
                // The fields are copied into locals before the first await, so a SetConnString
                // call made while this call is suspended does not change the connection it uses.
                var connStr = m_sConnString;
                var dbType = m_sDbType;
                conn = CreateDbConnection(connStr, dbType, ref sErr);

                await OpenConnectionAsync(conn, ct);

                cmd = NewDbCommand(sSQL, conn);
                if (lstParams is object)
                {
                    foreach (var oParam in lstParams)
                        cmd.Parameters.Add(oParam);
                }

                var dt = new DataTable() { TableName = "table" };
                // ConfigureAwait(false) lets the rest of the method continue on a pool thread;
                // DataTable.Load reads the whole reader before the using block disposes it.
                using (var reader = await cmd.ExecuteReaderAsync(ct).ConfigureAwait(false))
                {
                    dt.Load(reader);
                }

                return dt;
            }
            catch (OperationCanceledException ex)
            {
                throw;
            }
            catch (Exception ex)
            {
                DatabaseLogger.AddToDatabaseLog("GetDataTableBySQLAsync: " + GetExceptionText(ex), LOG_TYPE.ERROR, LOG_SOURCE.DATABASE);
                throw;
            }
            finally
            {
                if (cmd is object) cmd.Dispose();
                if (conn is object)
                {
                    if (conn.State == ConnectionState.Open) conn.Close();
                    conn.Dispose();
                }
            }
        }

        /// <summary>
        /// The caller supplies an open connection and owns both it and the returned reader. The
        /// command is disposed only on failure, since a successful reader still depends on it.
        /// </summary>
        public async Task<DbDataReader> ExecuteReaderBySQLAsync(string sSQL, DbConnection conn, int iCommandTimeout = 0, CancellationToken ct = default(CancellationToken))
        {
            DbCommand cmd = null;
            try
            {
                cmd = NewDbCommand(sSQL, conn);
                if (iCommandTimeout > 0)
                    cmd.CommandTimeout = iCommandTimeout;

                return await cmd.ExecuteReaderAsync(ct).ConfigureAwait(false);
            }
            catch (OperationCanceledException ex)
            {
                if (cmd is object) cmd.Dispose();
                throw;
            }
            catch (Exception ex)
            {
                DatabaseLogger.AddToDatabaseLog("ExecuteReaderBySQLAsync: " + GetExceptionText(ex), LOG_TYPE.ERROR, LOG_SOURCE.DATABASE);
                if (cmd is object) cmd.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Creates, opens and disposes its own connection, as GetDataTableBySQLAsync does. The SQL
        /// first goes through SQL_NOW_HELPER with the opened connection, and then through
        /// NewDbCommand.
        /// </summary>
        public async Task<int> ExecuteNonQueryAsync(string sSQL, CancellationToken ct = default(CancellationToken), List<DbParameter> lstParams = null)
        {
            DbCommand cmd = null;
            DbConnection conn = null;
            try
            {
                string sErr = "";
                var connStr = m_sConnString;
                var dbType = m_sDbType;
                conn = CreateDbConnection(connStr, dbType, ref sErr);

                await OpenConnectionAsync(conn, ct);

                sSQL = modSQLServerHelpers.SQL_NOW_HELPER(sSQL, conn);
                cmd = NewDbCommand(sSQL, conn);
                if (lstParams is object)
                {
                    foreach (var oParam in lstParams)
                        cmd.Parameters.Add(oParam);
                }

                int iResult = await cmd.ExecuteNonQueryAsync(ct).ConfigureAwait(false);
                // Providers return -1 for statements that report no row count, such as DDL. It is
                // mapped to 0 to match the synchronous ExecuteNonQuery, where -1 means failure.
                return iResult == -1 ? 0 : iResult;
            }
            catch (OperationCanceledException ex)
            {
                throw;
            }
            catch (Exception ex)
            {
                DatabaseLogger.AddToDatabaseLog("ExecuteNonQueryAsync: " + GetExceptionText(ex), LOG_TYPE.ERROR, LOG_SOURCE.DATABASE);
                throw;
            }
            finally
            {
                if (cmd is object) cmd.Dispose();
                if (conn is object)
                {
                    if (conn.State == ConnectionState.Open) conn.Close();
                    conn.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns the provider's raw scalar: null when there are no rows, DBNull.Value for an SQL
        /// NULL, and no integer conversion, unlike ExecuteScalarQuery.
        /// </summary>
        public async Task<object> ExecuteScalarAsync(string sSQL, CancellationToken ct = default(CancellationToken), List<DbParameter> lstParams = null)
        {
            DbCommand cmd = null;
            DbConnection conn = null;
            try
            {
                string sErr = "";
                var connStr = m_sConnString;
                var dbType = m_sDbType;
                conn = CreateDbConnection(connStr, dbType, ref sErr);

                await OpenConnectionAsync(conn, ct);

                cmd = NewDbCommand(sSQL, conn);
                if (lstParams is object)
                {
                    foreach (var oParam in lstParams)
                        cmd.Parameters.Add(oParam);
                }

                return await cmd.ExecuteScalarAsync(ct).ConfigureAwait(false);
            }
            catch (OperationCanceledException ex)
            {
                throw;
            }
            catch (Exception ex)
            {
                DatabaseLogger.AddToDatabaseLog("ExecuteScalarAsync: " + GetExceptionText(ex), LOG_TYPE.ERROR, LOG_SOURCE.DATABASE);
                throw;
            }
            finally
            {
                if (cmd is object) cmd.Dispose();
                if (conn is object)
                {
                    if (conn.State == ConnectionState.Open) conn.Close();
                    conn.Dispose();
                }
            }
        }

        // Helper that uses a provider-specific API when available, otherwise runs a blocking Open on a background thread
        private static async Task OpenConnectionAsync(DbConnection conn, CancellationToken ct)
        {
            if (conn is SqlConnection)
            {
                await ((SqlConnection)conn).OpenAsync(ct).ConfigureAwait(false);
                return;
            }

            await Task.Run(() => conn.Open(), ct).ConfigureAwait(false);
        }

        /// <summary>
    /// Gets and returns the data rows for the SQL
    /// </summary>
    /// <param name="sSQL">The SQL text to put in the adapter</param>
    /// <param name="conn">Optional connection parameter. If no connection is passed will create a tempo connection and close it when it's done</param>
    /// <param name="trans">Optional transaction parameter.</param>
    /// <param name="sErr">Optional error string to receive any errors if connection failed.</param>
        public DataRowCollection GetDataRowsBySQL(string sSQL, [Optional, DefaultParameterValue(null)] DbConnection conn, [Optional, DefaultParameterValue(null)] DbTransaction trans, [Optional, DefaultParameterValue("")] ref string sErr)
        {
            // Starts as true and is cleared only when this method creates the connection. It never
            // opens that connection: Fill opens and closes it around the query. Errors go only to
            // sErr, not to the log, and the result is then null.
            bool bOldConn = true; // if we pass a conn in then just use it.
            DbDataAdapter da = null;
            DbCommand cmd = null;
            try
            {
                DataTable dt;
                if (conn is null)
                {
                    bOldConn = false;
                    conn = CreateDbConnection(m_sConnString, m_sDbType, ref sErr);
                }

                cmd = NewDbCommand(sSQL, conn);
                if (trans is object)
                {
                    cmd.Transaction = trans;
                }

                da = NewDbDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                dt.TableName = "table";
                // The returned collection keeps a reference to its DataTable, so the rows stay
                // usable after the method returns.
                return dt.Rows;
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
            }
            finally
            {
                if (!bOldConn && conn is object)
                {
                    if (conn.State == ConnectionState.Open)
                        conn.Close();
                    conn.Dispose();
                }

                if (da is object)
                    da.Dispose();
                if (cmd is object)
                    cmd.Dispose();
            }

            return null;
        }

        /// <summary>
    /// Gets a single field value using the supplied SQL
    /// </summary>
    /// <param name="sSQL">SQL to run</param>
        public object GetFieldFromDB(string sSQL, ref List<DbParameter> lstParams, string sConn, string sFieldToSelect, [Optional, DefaultParameterValue(-1)] object oNull, DbConnection conn = null, DbTransaction trans = null)
        {
            // Returns the column sFieldToSelect from the first row of a parameterised query. No
            // row, a DBNull value or any exception all yield oNull, which defaults to -1;
            // exceptions are logged but not rethrown.
            DbDataReader dr = null;
            DbCommand cmd = null;
            object oReturn = null;
            bool bRecordFound = false;
            // A caller's connection has to be open already; only a connection created here is
            // opened.
            var bOldConn = conn is object; // if we pass a conn in then just use it
            try
            {
                if (bOldConn == false)
                {
                    string sErr = "";
                    conn = this.CreateDbConnection(ref sErr);
                    conn.Open();
                }

                cmd = NewDbCommand(sSQL, conn);
                if (trans is object)
                {
                    cmd.Transaction = trans;
                }

                foreach (var oParam in lstParams)
                    cmd.Parameters.Add(oParam);
                dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    // The loop exits after the first Read, so only the first row is used even if
                    // the query returns more.
                    while (dr.Read())
                    {
                        oReturn = dr[sFieldToSelect];
                        bRecordFound = true;
                        break;
                    }
                }

                dr.Close();
            }
            catch (Exception ex)
            {
                DatabaseLogger.AddToDatabaseLog("GetFieldFromDB: " + GetExceptionText(ex), LOG_TYPE.ERROR, LOG_SOURCE.DATABASE);
            }
            finally
            {
                // With a caller's connection nothing is disposed here, so that connection stays
                // open for further work.
                if (!bOldConn)
                {
                    CloseCmdAndConn(ref cmd, ref conn);
                }
            }

            // The reference comparison with DBNull.Value works because DBNull.Value is the single
            // DBNull instance.
            if (!bRecordFound || oReturn == DBNull.Value)
            {
                oReturn = oNull;
            }

            return oReturn;
        }

        /// <summary>
        /// Builds the SELECT from pieces instead of taking whole SQL. Example: sField "name",
        /// sTable "zones" and sWHERE "id=3" give "Select name As FieldValue FROM zones WHERE id=3";
        /// an empty sWHERE drops the WHERE keyword. The same rules for first row, DBNull and oNull
        /// apply as in the overload above.
        /// </summary>
        public object GetFieldFromDB(string sTable, string sWHERE, string sConn, string sField, [Optional, DefaultParameterValue(-1)] object oNull, DbConnection conn = null, DbTransaction trans = null)
        {
            DbDataReader dr = null;
            DbCommand cmd = null;
            string sSQL = "";
            object oReturn = null;
            bool bRecordFound = false;
            var bOldConn = conn is object; // if we pass a conn in then just use it
            try
            {
                // Interaction.IIf evaluates both branches before choosing one; here both are plain
                // strings, so that costs nothing.
                sSQL = "Select " + sField + " As FieldValue FROM " + sTable + Interaction.IIf(sWHERE != "", " WHERE " + sWHERE, "");
                if (bOldConn == false)
                {
                    string sErr = "";
                    conn = this.CreateDbConnection(ref sErr);
                    conn.Open();
                }

                cmd = NewDbCommand(sSQL, conn);
                if (trans is object)
                {
                    cmd.Transaction = trans;
                }

                dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // The column is read through the fixed alias set in the SELECT, whatever
                        // expression sField holds.
                        oReturn = dr["FieldValue"];
                        bRecordFound = true;
                        break;
                    }
                }

                dr.Close();
            }
            catch (Exception ex)
            {
                DatabaseLogger.AddToDatabaseLog("GetFieldFromDB: " + GetExceptionText(ex), LOG_TYPE.ERROR, LOG_SOURCE.DATABASE);
            }
            finally
            {
                if (!bOldConn)
                {
                    CloseCmdAndConn(ref cmd, ref conn);
                }
            }

            if (!bRecordFound || oReturn == DBNull.Value)
            {
                oReturn = oNull;
            }

            return oReturn;
        }

        /// <summary>
        /// Looks up one value by a parameterised search_field match and returns it as a string via
        /// NullToString. sOrder is appended with no separator, so it must start with its own space,
        /// as in " ORDER BY id".
        /// </summary>
        public string GetFieldFromField(object sSearchValue, string sTable, string sField, string sNullString = "", DbConnection conn = null, DbTransaction trans = null, string search_field = "id", string sOrder = "")
        {
            DbDataReader dr = null;
            DbCommand cmd = null;
            string sSQL = "";
            string sRet = "";
            bool bRecordFound = false;
            var bOldCon = conn is object; // if we pass a conn in then just use it
            string sWhereClause = "";
            sWhereClause = search_field + " = @searchvalue";

            try
            {
                // A string or null search value is sent as a String parameter, and null becomes
                // "". Null therefore matches empty strings, not NULL columns; any other value gets
                // the DbType mapped from its runtime type.
                var oSearchParam = NewDbParameter("searchvalue", sSearchValue is string || sSearchValue == null ? DbType.String : TypeConvertor.ToDbType(sSearchValue.GetType()), sSearchValue ?? "");
                // users.name is resolved to the provider-specific full-name expression from
                // GetSQLForFullName rather than to a literal column.
                if (sTable == "users" & sField == "name")
                {
                    sSQL = "Select " + GetSQLForFullName() + " AS FieldValue FROM " + sTable + " WHERE " + sWhereClause;
                }
                else
                {
                    sSQL = "Select " + sField + " As FieldValue FROM " + sTable + " WHERE " + sWhereClause;
                }

                if (sOrder != "")
                {
                    sSQL += sOrder;
                }

                if (!bOldCon)
                {
                    string sErr = "";
                    conn = this.CreateDbConnection(ref sErr);
                    conn.Open(); // if !bOldConn then open it here
                }

                cmd = NewDbCommand(sSQL, conn);
                if (trans is object)
                    cmd.Transaction = trans;

                cmd.Parameters.Add(oSearchParam);
                dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    // There is no break, so with several matching rows the last row read wins.
                    while (dr.Read())
                    {
                        sRet = modGeneral.NullToString(dr["FieldValue"]);
                        bRecordFound = true;
                    }
                }

                dr.Close();
                // No match returns sNullString; an exception instead returns "", because the catch
                // only logs and sRet keeps its initial value.
                if (bRecordFound == false)
                {
                    sRet = sNullString;
                }
            }
            catch (Exception ex)
            {
                DatabaseLogger.AddToDatabaseLog("GetFieldFromField: " + GetExceptionText(ex), LOG_TYPE.ERROR, LOG_SOURCE.DATABASE);
            }
            finally
            {
                if (!bOldCon)
                {
                    CloseCmdAndConn(ref cmd, ref conn);
                }
            }

            return sRet;
        }

        /// <summary>
        /// The integer id is concatenated into the SQL instead of being bound as a parameter.
        /// Example: lID 7, sTable "zones" and bSearchDeleted false give "Select name As FieldValue
        /// FROM zones WHERE id =7 AND zones.deleted_at IS NULL ". With the default true,
        /// soft-deleted rows are included.
        /// </summary>
        public string GetFieldFromID(int lID, string sTable, string sField = "name", string sNullString = "", DbConnection conn = null, DbTransaction trans = null, string search_field = "id", string sOrder = "", bool bSearchDeleted = true)
        {
            string GetFieldFromIDRet = default;
            DbDataReader dr = null;
            DbCommand cmd = null;
            string sSQL = "";
            bool bRecordFound = false;
            GetFieldFromIDRet = "";
            var bOldConn = conn is object; // if we pass a conn in then just use it
            try
            {
                if (sTable == "users" & sField == "name")
                {
                    sSQL = "Select " + GetSQLForFullName() + " AS FieldValue FROM " + sTable + " WHERE " + search_field + " =" + Conversions.ToString(lID);
                }
                else
                {
                    sSQL = "Select " + sField + " As FieldValue FROM " + sTable + " WHERE " + search_field + " =" + Conversions.ToString(lID);
                }

                // The deleted_at filter is qualified with the table name and added before sOrder,
                // so an ORDER BY clause still ends the statement.
                if (!bSearchDeleted)
                {
                    sSQL += " AND " + sTable + ".deleted_at IS NULL ";
                }

                if (sOrder != "")
                {
                    sSQL += sOrder;
                }

                if (!bOldConn)
                {
                    string sErr = "";
                    conn = this.CreateDbConnection(ref sErr);
                    conn.Open();
                }

                cmd = NewDbCommand(sSQL, conn);
                if (trans is object)
                {
                    cmd.Transaction = trans;
                }

                dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    // As in GetFieldFromField, every row is read and the last one sets the result.
                    while (dr.Read())
                    {
                        GetFieldFromIDRet = modGeneral.NullToString(dr["FieldValue"]);
                        bRecordFound = true;
                    }
                }

                dr.Close();
                if (bRecordFound == false)
                {
                    GetFieldFromIDRet = sNullString;
                }
            }
            catch (Exception ex)
            {
                DatabaseLogger.AddToDatabaseLog("GetFieldFromID: " + GetExceptionText(ex), LOG_TYPE.ERROR, LOG_SOURCE.DATABASE);
            }
            finally
            {
                if (!bOldConn)
                {
                    CloseCmdAndConn(ref cmd, ref conn);
                }
            }

            return GetFieldFromIDRet;
        }

    /// <summary>
    /// Gets an integer from a field
    /// </summary>
    /// <param name="sFieldValue">The Value to search</param>
    /// <param name="sTable">the tablename to search</param>
        public int GetIDFromField(string sFieldValue, string sTable, [Optional, DefaultParameterValue("name")] string sField, [Optional, DefaultParameterValue(1)] object vNull, bool bSearchDeleted = false, DbConnection conn = null, DbTransaction trans = null, bool bUseLikeInsteadofEquals = false)
        {
            // Returns the id of the first matching row, or -1 when nothing matches or the query
            // fails.
            DbDataReader dr = null;
            DbCommand cmd = null;
            string sSQL = "";
            bool bRecordFound = false;
            var bOldCon = conn is object; // if we pass a conn in then just use it
            int iRet = -1;
            try
            {
                // The search value is always bound as a String parameter, even when the column is
                // numeric.
                var param1 = NewDbParameter("param1", DbType.String, sFieldValue);
                if (sTable == "users" & sField == "name")
                {
                    // For users.name the full-name expression is compared instead of a column, so
                    // callers pass a value in the "last, first mi" form that GetSQLForFullName
                    // produces.
                    sSQL = "Select id FROM " + sTable + " WHERE " + GetSQLForFullName();
                }
                else
                {
                    sSQL = "Select id FROM " + sTable + " WHERE " + sField;
                }

                if (bUseLikeInsteadofEquals)
                {
                    // LIKE adds no wildcards of its own, so the caller puts any % or _ into
                    // sFieldValue.
                    sSQL += " LIKE (@param1)";
                }
                else
                {
                    sSQL += " = @param1";
                }

                // deleted_at is filtered only for the tables listed below; any other table is
                // searched including soft-deleted rows, because such tables might not have the
                // column at all.
                if (!bSearchDeleted)
                {
                    switch (sTable)
                    {
                        case "badges":
                        case "companies":
                        case "doors":
                        case "fingerprints":
                        case "groups":
                        case "groups_users":
                        case "groups_zones":
                        case "items":
                        case "manufacturers":
                        case "pre_registration":
                        case "readers":
                        case "roles":
                        case "users":
                        case "users_zones":
                        case "zones":
                            {
                                sSQL += " AND deleted_at IS NULL";
                                break;
                            }
                    }
                }

                if (!bOldCon)
                {
                    string sErr = "";
                    conn = this.CreateDbConnection(ref sErr);
                    conn.Open();
                }

                cmd = NewDbCommand(sSQL, conn);
                if (trans is object)
                {
                    cmd.Transaction = trans;
                }

                cmd.Parameters.Add(param1);
                dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        iRet = Conversions.ToInteger(dr["id"]);
                        bRecordFound = true;
                        break;
                    }
                }

                // Also covers a result set with no rows, where iRet keeps its initial -1.
                if (bRecordFound == false)
                {
                    iRet = -1;
                }

                dr.Close();
            }
            catch (Exception ex)
            {
                iRet = -1;
                DatabaseLogger.AddToDatabaseLog("GetIDFromField: " + GetExceptionText(ex), LOG_TYPE.ERROR, LOG_SOURCE.DATABASE);
            }
            finally
            {
                if (!bOldCon)
                {
                    CloseCmdAndConn(ref cmd, ref conn);
                }
            }

            return iRet;
        }

        /// <summary>
    /// Get the SQL that is needed to build the full name for a patron
    /// </summary>
        public string GetSQLForFullName()
        {
            // Builds a "last, first mi" expression in each dialect. With last "Doe", first "John"
            // and no middle initial, MySQL gives "Doe, John"; SQLite builds "Doe, John " and RTRIM
            // removes the trailing space; SQL Server keeps "Doe, John " with the space. Any other
            // provider gets an empty string.
            string sSQL;
            var dbType = GetDbConnTypeFromName(m_sDbType);
            if (dbType == DB_TYPES.MYSQL)
            {
                sSQL = "CONCAT(last_name,', ',first_name, if(mi='' or mi IS NULL,'', CONCAT(' ', mi)))";
            }
            else if (dbType == DB_TYPES.SQLITE)
            {
                // Each %% marker is replaced by one column name, giving a CASE that maps NULL or
                // '' to '' and otherwise returns the column. This keeps NULL from turning the
                // whole || concatenation into NULL.
                string sSQLExpression = "CASE WHEN (%%='' or %% IS NULL) THEN '' WHEN %% != '' THEN %% END";
                sSQL = "RTRIM(" + sSQLExpression.Replace("%%", "last_name") + " || ', ' || " + sSQLExpression.Replace("%%", "first_name") + " || ' ' || " + sSQLExpression.Replace("%%", "mi") + ")";
            }
            else if (dbType == DB_TYPES.SQLSERVER)
            {
                sSQL = "ISNULL(last_name, '') + ', ' + ISNULL(first_name, '') + ' ' + ISNULL(mi, '')";
            }
            else
            {
                sSQL = "";
            }

            return sSQL;
        }

        /// <summary>
    /// Executes a no query statement (e.g. delete and Insert)
    /// </summary>
    /// <param name="connection">If no connection is specified the DB adapter will create and destroy a new one.  Passing in a connection will be faster.</param>
    /// <param name="transaction">Associates a transaction with the query.</param>
    /// <returns>Number of items inserted, -1 on failure. Check sErr for error</returns>
        public int ExecuteNonQuery(ref string sSQL, List<DbParameter> lstParams, [Optional, DefaultParameterValue("")] ref string sErr, DbConnection connection = null, DbTransaction transaction = null)
        {
            // Returns the number of rows changed, with a provider's -1 mapped to 0, or -1 if
            // execution throws. Once the command is built, sErr is replaced by a timing line
            // followed by a SUCCESS or FAILURE line. Failures while creating or opening the
            // connection or building the command propagate as exceptions.
            int iRet;
            var SW = new Stopwatch();
            SW.Start();
            // sSQL is passed by ref, so the caller gets back the text as rewritten by
            // SQL_NOW_HELPER.
            sSQL = modSQLServerHelpers.SQL_NOW_HELPER(sSQL, connection);
            DbConnection conn = null;
            DbCommand cmd = null;
            bool bcloseConn = false;
            using (conn)
            {
                // A caller's connection is used as it is and left open afterwards, so it must
                // already be open; only a connection created here is opened.
                if (connection is object)
                {
                    bcloseConn = true;
                    conn = connection;
                }
                else
                {
                    conn = CreateDbConnection(m_sConnString, m_sDbType, ref sErr);
                    conn.Open();
                }

                cmd = NewDbCommand(sSQL, conn);
                if (transaction is object)
                {
                    cmd.Transaction = transaction;
                }

                foreach (DbParameter oParam in lstParams)
                    cmd.Parameters.Add(oParam);
                // Cleared here so that a message left by CreateDbConnection doesn't end up in the
                // result text.
                sErr = ""; // Clear the error string
                try
                {
                    int itemts_changed = cmd.ExecuteNonQuery();
                    if (itemts_changed == -1)  // Some providers report -1 some report 0
                    {
                        itemts_changed = 0;
                    }

                    sErr = "SQL SUCCESS:  " + Conversions.ToString(itemts_changed) + " items Changed";
                    iRet = itemts_changed;
                }
                catch (Exception ex)
                {
                    // The failing SQL goes into sErr with CRLF pairs flattened to spaces, followed
                    // by the provider's message on the next line.
                    sErr = "ExecuteNonQuery FAILURE: " + sSQL.Replace("\r\n", " ") + "\r\n" + ex.Message;
                    iRet = -1;
                }
                finally
                {
                    cmd.Dispose();
                    cmd = null;
                    SW.Stop();
                    // The elapsed time is prefixed in finally, so both success and failure text
                    // start with "Time for ExecuteNonQuery: <ms>".
                    sErr = "Time for ExecuteNonQuery: " + Conversions.ToString(SW.ElapsedMilliseconds) + "\r\n" + sErr;
                }

                // Only a connection this method created is closed here; a caller's connection
                // stays open.
                if (!bcloseConn)
                {
                    conn.Close();
                    conn.Dispose();
                    conn = null;
                }
            }

            return iRet;
        }

        /// <summary>
    /// Executes a no query statement (e.g. delete and Insert)
    /// </summary>
    /// <param name="connection">If no connection is specified the DB adapter will create and destroy a new one.  Passing in a connection will be faster.</param>
    /// <param name="transaction">Associates a transaction with the query.</param>
    /// <returns>Number of items inserted, -1 on failure. Check sErr for error</returns>
        public int ExecuteNonQuery(ref string sSQL, [Optional, DefaultParameterValue("")] ref string sErr, DbConnection connection = null, DbTransaction transaction = null)
        {
            // Same flow and sErr format as the overload above, without parameters. CREATE TABLE,
            // CREATE INDEX and table-rebuild steps in this class run through this overload and are
            // judged by a negative result.
            int ExecuteNonQueryRet;
            var SW = new Stopwatch();
            SW.Start();
            sSQL = modSQLServerHelpers.SQL_NOW_HELPER(sSQL, connection);
            DbConnection conn = null;
            DbCommand cmd = null;
            bool bcloseConn = false;
            using (conn)
            {
                if (connection is object)
                {
                    bcloseConn = true;
                    conn = connection;
                }
                else
                {
                    conn = CreateDbConnection(m_sConnString, m_sDbType, ref sErr);
                    conn.Open();
                }

                cmd = NewDbCommand(sSQL, conn);
                if (transaction is object)
                {
                    cmd.Transaction = transaction;
                }

                sErr = ""; // Clear the error string
                try
                {
                    int itemts_changed = cmd.ExecuteNonQuery();
                    if (itemts_changed == -1)  // Some providers report -1 some report 0
                    {
                        itemts_changed = 0;
                    }

                    sErr = "SQL SUCCESS:  " + Conversions.ToString(itemts_changed) + " items Changed";
                    ExecuteNonQueryRet = itemts_changed;
                }
                catch (Exception ex)
                {
                    sErr = "ExecuteNonQuery FAILURE: " + sSQL.Replace("\r\n", " ") + "\r\n" + ex.Message;
                    ExecuteNonQueryRet = -1;
                }
                finally
                {
                    cmd.Dispose();
                    cmd = null;
                    SW.Stop();
                    sErr = "Time for ExecuteNonQuery: " + Conversions.ToString(SW.ElapsedMilliseconds) + "\r\n" + sErr;
                }

                if (!bcloseConn)
                {
                    conn.Close();
                    conn.Dispose();
                    conn = null;
                }
            }

            return ExecuteNonQueryRet;
        }

        /// <summary>
    /// Executes a `System.Data.DbCommand` using on a stored procedure with the specified parameters and a connection.
    /// </summary>
    /// <param name="sProcedureName">The name of the stored procedure to execute</param>
    /// <param name="connection">If no connection is specified the DB command will create and destroy a new one.  Passing in a connection will be faster.</param>
        public int ExecuteStoredProcedure(ref string sProcedureName, ref List<DbParameter> lstParams, [Optional, DefaultParameterValue("")] ref string sErr, DbConnection connection = null, DbTransaction transaction = null)
        {
            // Runs a stored procedure by name with the same timing and sErr format as
            // ExecuteNonQuery, and the same -1 failure value. The caller's parameter objects are
            // added themselves, so any output parameter values can be read from lstParams after
            // the call.
            int iRet;
            var SW = new Stopwatch();
            SW.Start();
            DbConnection conn = null;
            DbCommand cmd = null;
            bool bcloseConn = false;
            using (conn)
            {
                if (connection is object)
                {
                    bcloseConn = true;
                    conn = connection;
                }
                else
                {
                    conn = CreateDbConnection(m_sConnString, m_sDbType, ref sErr);
                    conn.Open();
                }

                // With SqlClient the procedure name still goes through NewDbCommand's rewrite
                // step, like any SQL text.
                cmd = NewDbCommand(sProcedureName, conn);
                cmd.CommandType = CommandType.StoredProcedure;
                if (transaction is object)
                {
                    cmd.Transaction = transaction;
                }

                foreach (DbParameter oParam in lstParams)
                    cmd.Parameters.Add(oParam);
                sErr = ""; // Clear the error string
                try
                {
                    int itemts_changed = cmd.ExecuteNonQuery();
                    if (itemts_changed == -1)  // Some providers report -1 some report 0
                    {
                        itemts_changed = 0;
                    }

                    sErr = "SQL SUCCESS:  " + Conversions.ToString(itemts_changed) + " items Changed";
                    iRet = itemts_changed;
                }
                catch (Exception ex)
                {
                    // The failure text carries the procedure name and uses the ExecuteNonQuery
                    // label, so log readers see the same prefix for both kinds of call.
                    sErr = "ExecuteNonQuery FAILURE: " + sProcedureName.Replace("\r\n", " ") + "\r\n" + ex.Message;
                    iRet = -1;
                }
                finally
                {
                    cmd.Dispose();
                    cmd = null;
                    SW.Stop();
                    sErr = "Time for ExecuteNonQuery: " + Conversions.ToString(SW.ElapsedMilliseconds) + "\r\n" + sErr;
                }

                if (!bcloseConn)
                {
                    conn.Close();
                    conn.Dispose();
                    conn = null;
                }
            }

            return iRet;
        }

        /// <summary>
    /// Updates a database row
    /// </summary>
    /// <param name="sTable">Table NAME</param>
    /// <param name="sWhere">The remainder of the UPDATE STATEMENT</param>
    /// <param name="iRowsAffected">The number of rows return from the update. Shoul be 1 if no errors</param>
    /// <param name="sErr">Error string</param>
    /// <param name="bCloseConn"> Pass in false if you want to keep the open connecgtion rather than have it closed automatically.  Callers would then be
    /// responsible for closing the DB Command and connection themselves.  Useful for mutliple updates/inserts in a transaction where you
    /// want to roll back the transaction if any part fails.</param>
    /// <returns>iRowsAffected</returns>
        public int UpdateRecord(List<string> lsFields, List<object> loData, string sTable, string sConnString, [Optional, DefaultParameterValue("")] ref string sWhere, [Optional, DefaultParameterValue(0)] ref int iRowsAffected, [Optional, DefaultParameterValue(null)] ref DbConnection conn, [Optional, DefaultParameterValue(null)] DbTransaction trans, [Optional, DefaultParameterValue("")] ref string sErr, bool bCloseConn = true)
        {
            // Builds an UPDATE from parallel lists of field names and values and returns the
            // affected row count, or -1 if building or running the statement throws. sWhere is
            // appended verbatim after the SET list, so it must include the WHERE keyword itself.
            int UpdateRecordRet = default;
            DbCommand cmd = null;
            string sVars;
            // Lists of different lengths with at least one field return 0 with sErr set, without
            // touching the database. Empty field lists pass this check, but trimming the empty SET
            // list then throws and the catch returns -1.
            if (lsFields.Count != loData.Count && lsFields.Count > 0)
            {
                sErr = "Data to update is no good.";
                UpdateRecordRet = 0;
            }
            else
            {
                try
                {
                    // conn is passed by ref, so a connection created here is handed back to the
                    // caller. With bCloseConn false it comes back open and the caller has to close
                    // it.
                    if (conn is null)
                    {
                        conn = CreateDbConnection(m_sConnString, m_sDbType, ref sErr);
                        conn.Open();
                    }

                    // Built with CreateCommand rather than NewDbCommand, so DefaultCommandTimeout
                    // and the SQL Server rewrite are not applied; the statement is traced
                    // explicitly further down instead.
                    cmd = conn.CreateCommand();
                    if (trans is object)
                    {
                        cmd.Transaction = trans;
                    }

                    // Build the SQL sentence
                    sVars = "";
                    for (int ii = 0, loopTo = lsFields.Count - 1; ii <= loopTo; ii++)
                    {
                        string sFieldName = lsFields[ii];
                        object oData = RuntimeHelpers.GetObjectValue(loData[ii] is null ? DBNull.Value : loData[ii]);
                        // A null value is written as a literal NULL with no parameter. Example:
                        // fields [name, mi] with data ["Ann", null] and sWhere "WHERE id=3" give
                        // "UPDATE users SET name=@name,mi=NULL WHERE id=3".
                        if (loData[ii] is null)       // special case for DB null/empty
                        {
                            sVars = sVars + sFieldName + "=NULL,";
                        }
                        else
                        {
                            sVars = sVars + sFieldName + "=@" + sFieldName + ",";
                            AddNewDBParameter(ref cmd, "@" + sFieldName, RuntimeHelpers.GetObjectValue(oData));
                        }
                    }

                    // Removes the comma left after the last assignment.
                    sVars = sVars.Substring(0, sVars.Length - 1);
                    cmd.CommandText = "UPDATE " + sTable + " SET " + sVars + " " + sWhere;
                    TraceCommand(cmd.CommandText);
                    iRowsAffected = cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    iRowsAffected = -1;
                    sErr = "Database update failed: " + ex.Message;
                }
                finally
                {
                    // With bCloseConn the command and connection are released through
                    // CloseCmdAndConn, which also sets the caller's conn to null; otherwise only
                    // the command is disposed.
                    if (bCloseConn)
                    {
                        CloseCmdAndConn(ref cmd, ref conn);
                    }
                    else if (cmd is object)
                    {
                        cmd.Dispose();
                    }
                }

                UpdateRecordRet = iRowsAffected;
            }

            return UpdateRecordRet;
        }

        /// <summary>
    /// Insert a new row into the db table.
    /// </summary>
    /// <param name="lsFields">List of Field Names </param>
    /// <param name="loData"> List of value to insert</param>
    /// <param name="sTable"> the Name of the table to insert the row</param>
    /// <param name="iRowsAffected">The number of rows return from the update. Shoul be 1 if no errors</param>
    /// <param name="conn"> Optional, if supplied will use the conn else will create connection</param>
    /// <param name="sErr">Error string</param>
    /// <returns></returns>
        public bool InsertRecord(List<string> lsFields, List<object> loData, string sTable, [Optional, DefaultParameterValue(0)] ref int iRowsAffected, [Optional, DefaultParameterValue(null)] ref DbConnection conn, [Optional, DefaultParameterValue(null)] ref DbTransaction trans, [Optional, DefaultParameterValue("")] ref string sErr, [Optional, DefaultParameterValue(true)] bool bCloseConn, [Optional, DefaultParameterValue(-1)] ref int iLastInsertedID)
        {
            // Builds and runs an INSERT from parallel lists and reports the new id through
            // iLastInsertedID. The return value depends only on iRowsAffected being positive, so
            // an exception raised after the INSERT has run, such as from the identity lookup,
            // still yields true with sErr set.
            bool InsertRecordRet = default;
            DbCommand cmd = null;
            string sVars;
            int iProvidedIdentity = -1;
            if (lsFields.Count != loData.Count && lsFields.Count > 0)
            {
                sErr = "Data to insert is no good.";
                InsertRecordRet = false;
            }
            else
            {
                try
                {
                    if (conn is null)
                    {
                        conn = CreateDbConnection(m_sConnString, m_sDbType, ref sErr);
                        conn.Open();
                    }

                    cmd = conn.CreateCommand();
                    if (trans is object)
                    {
                        cmd.Transaction = trans;
                    }

                    // Build the SQL sentence
                    sVars = "";
                    string sField = "";
                    for (int ii = 0, loopTo = lsFields.Count - 1; ii <= loopTo; ii++)
                    {
                        string sFieldName = lsFields[ii];
                        // Unlike UpdateRecord, a null value is sent as a DBNull parameter instead
                        // of a literal NULL.
                        object oData = RuntimeHelpers.GetObjectValue(loData[ii] is null ? DBNull.Value : loData[ii]);
                        // An explicit "id" field is taken as the new id, so no identity query is
                        // needed for it.
                        if (lsFields[ii] == "id")
                        {
                            iProvidedIdentity = Conversions.ToInteger(loData[ii]);
                        }

                        sField = sField + sFieldName + ",";
                        sVars = sVars + "@" + sFieldName + ",";
                        AddNewDBParameter(ref cmd, "@" + sFieldName, RuntimeHelpers.GetObjectValue(oData));
                    }

                    sField = sField.Substring(0, sField.Length - 1);
                    sVars = sVars.Substring(0, sVars.Length - 1);
                    // Example: fields [name, created_at] into "zones" give "INSERT INTO zones
                    // (name,created_at) VALUES (@name,@created_at)".
                    cmd.CommandText = "INSERT INTO " + sTable + " (" + sField + ") VALUES (" + sVars + ")";
                    TraceCommand(cmd.CommandText);
                    iRowsAffected = cmd.ExecuteNonQuery();
                    if (iProvidedIdentity == -1)
                    {
                        // Runs on the same connection and transaction as the INSERT, which the
                        // identity query needs in order to see it. conn is not null here, so
                        // ExecuteScalarQuery leaves it open. On SQL Server, @@IDENTITY reports the
                        // last identity generated in the session, including one generated by a
                        // trigger.
                        iLastInsertedID = ExecuteScalarQuery(SQL_LAST_INSERTED_IDENTITY(), m_sConnString, conn, trans);
                    }
                    else
                    {
                        iLastInsertedID = iProvidedIdentity;
                    }
                }
                catch (Exception ex)
                {
                    sErr = "Database insert failed: " + ex.Message;
                }
                finally
                {
                    if (bCloseConn)
                    {
                        CloseCmdAndConn(ref cmd, ref conn);
                    }
                    else if (cmd is object)
                    {
                        cmd.Dispose();
                    }
                }

                InsertRecordRet = iRowsAffected > 0;
            }

            return InsertRecordRet;
        }

        /// <summary>
        /// Execute a scalar SQL Statement with no params
        /// </summary>
        /// <param name="conn">if provided will open this connection. Connection remains open after use</param>
        /// <param name="trans">If provided transaction is associated with connecction and statement</param>
        /// <returns>The output of the SQL as an integer. REturns - 1 on failure</returns>
        public int ExecuteScalarQuery(string sSQL, string sConnectionString = "", DbConnection conn = null, DbTransaction trans = null, string sErr = "")
        {
            // Returns the scalar converted with Conversions.ToInteger, or -1 if anything throws.
            // No rows gives ExecuteScalar null, which converts to 0, whereas an SQL NULL arrives
            // as DBNull and ends in -1.
            if (sConnectionString == "")
                sConnectionString = m_sConnString;
            int iRet;
            DbCommand cmd = null;
            bool bOpenConn = true;
            // Without a caller's connection a new one is created from the stored fields and
            // disposed at the end. A caller's connection is opened if closed and left open
            // afterwards.
            if (conn is null)
            {
                bOpenConn = false;
                string sConnErr = "";
                conn = CreateDbConnection(m_sConnString, m_sDbType, ref sConnErr);
            }

            try
            {
                if (conn.State == ConnectionState.Closed)
                    conn.Open();
                cmd = NewDbCommand(sSQL, conn);
                if (trans is object)
                {
                    cmd.Transaction = trans;
                }

                iRet = Conversions.ToInteger(cmd.ExecuteScalar());
            }
            catch (Exception ex)
            {
                iRet = -1;
                sErr = "ExecuteScalarQuery FAILURE: " + ex.Message;
            }
            finally
            {
                if (cmd is object)
                {
                    cmd.Dispose();
                    cmd = null;
                }
            }

            // Outside finally, so this cleanup runs only because the catch above keeps exceptions
            // inside the method.
            if (!bOpenConn)
            {
                conn.Close();
                conn.Dispose();
                conn = null;
            }

            return iRet;
        }

        /// <summary>
        /// Execute a scalar SQL Statement WITH params
        /// </summary>
        /// <param name="conn">if provided will open this connection. Connection remains open after use</param>
        /// <param name="trans">If provided transaction is associated with connecction and statement</param>
        /// <returns>The output of the SQL as an integer. REturns - 1 on failure</returns>
        public int ExecuteScalarQuery(string sSQL, List<DbParameter> lstParams, string sConnectionString = "", DbConnection conn = null, DbTransaction trans = null, string sErr = "")
        {
            // Same as the overload above, with the caller's parameter objects added to the command
            // before it runs.
            if (sConnectionString == "")
                sConnectionString = m_sConnString;
            int iRet;
            DbCommand cmd = null;
            bool bOpenConn = true;
            if (conn is null)
            {
                bOpenConn = false;
                string sConnErr = "";
                conn = CreateDbConnection(m_sConnString, m_sDbType, ref sConnErr);
            }

            try
            {
                if (conn.State == ConnectionState.Closed)
                    conn.Open();
                cmd = NewDbCommand(sSQL, conn);
                if (trans is object)
                {
                    cmd.Transaction = trans;
                }

                foreach (DbParameter oParam in lstParams)
                    cmd.Parameters.Add(oParam);
                iRet = Conversions.ToInteger(cmd.ExecuteScalar());
            }
            catch (Exception ex)
            {
                iRet = -1;
                sErr = "ExecuteScalarQuery FAILURE: " + ex.Message;
            }
            finally
            {
                if (cmd is object)
                {
                    cmd.Dispose();
                    cmd = null;
                }
            }

            if (!bOpenConn)
            {
                conn.Close();
                conn.Dispose();
                conn = null;
            }

            return iRet;
        }

        /// <summary>
    /// Tests if data exist in the table
    /// </summary>
    /// <param name="sSQL">SQL to run</param>
    /// <returns>True if there is Data False if not </returns>
        public bool DoRecordsExist(string sSQL, [Optional, DefaultParameterValue(null)] List<DbParameter> oParamaters, [Optional, DefaultParameterValue(null)] DbConnection conn, [Optional, DefaultParameterValue(null)] DbTransaction trans, [Optional, DefaultParameterValue("")] ref string sErr)
        {
            // Wraps the caller's query so that the database does the existence test. Example:
            // "SELECT id FROM zones WHERE name=@n" becomes "SELECT CASE WHEN EXISTS(SELECT id FROM
            // zones WHERE name=@n) THEN 1 ELSE 0 END AS AnyData". Errors return false with sErr
            // set and logged.
            bool DoRecordsExistRet = default;
            DbCommand oCmd = null;
            bool bOldCon = conn is object;
            try
            {
                if (!bOldCon)
                {
                    string sDBErr = "";
                    conn = this.CreateDbConnection(ref sDBErr);
                    conn.Open();
                }

                // The query is wrapped before the command is built, so the parameters bind inside
                // the EXISTS subquery unchanged.
                sSQL = "SELECT CASE WHEN EXISTS(" + sSQL + ") THEN 1 ELSE 0 END AS AnyData";
                oCmd = NewDbCommand(sSQL, conn);
                if (oParamaters is object)
                {
                    foreach (var oparam in oParamaters)
                        oCmd.Parameters.Add(oparam);
                }

                if (trans is object)
                    oCmd.Transaction = trans;
                var oRet = RuntimeHelpers.GetObjectValue(oCmd.ExecuteScalar());
                // The VB object comparison is numeric, so an Int64 1 from SQLite and an Int32 1
                // from SQL Server both count as true.
                DoRecordsExistRet = Conversions.ToBoolean(oRet is object && Conversions.ToBoolean(Operators.CompareObjectEqual(oRet, 1, false)));
            }
            catch (Exception ex)
            {
                sErr = "Error looking for DB record: " + GetExceptionText(ex) + "   \r\n" + sSQL;
                DatabaseLogger.AddToDatabaseLog("DoRecordsExist: " + sErr, LOG_TYPE.ERROR, LOG_SOURCE.DATABASE);
            }
            finally
            {
                if (!bOldCon)
                {
                    CloseCmdAndConn(ref oCmd, ref conn);
                }
            }

            return DoRecordsExistRet;
        }

        /// <summary>
    /// Executes the query and returns its result set as a DataTable.
    /// </summary>
    /// <param name="provider">Provider name</param>
    /// <param name="connString">Connection string</param>
    /// <param name="query">An SQL query</param>
    /// <returns>The result table, or null on failure</returns>
        public static DataTable ExecuteQuery(string provider, string connString, string query)
        {
            // Static and independent of instance state; the command comes from the provider
            // factory, so the logger, DefaultCommandTimeout and the SQL Server rewrite are not
            // applied. Connection errors show a critical message box and return null, while a
            // failing query returns null silently through ExecuteCommand.
            DataTable ExecuteQueryRet = default;
            try
            {
                string sErr = "";
                using (var conn = CreateDbConnection(connString, provider, ref sErr))
                {
                    conn.Open();
                    var factory = DbProviderFactories.GetFactory(provider);
                    using (var cmd = factory.CreateCommand())
                    {
                        cmd.CommandText = query.Trim();
                        cmd.Connection = conn;
                        var dt = ExecuteCommand(factory, cmd);
                        conn.Close();
                        ExecuteQueryRet = dt;
                    }
                }
            }
            catch (Exception ex)
            {
                Interaction.MsgBox("The following error occurred while trying to execute the query: " + ex.Message, MsgBoxStyle.Critical, "Badge Designer");
                ExecuteQueryRet = null;
            }

            return ExecuteQueryRet;
        }

        /// <summary>
    /// Used for patrontype where the TXT field(name) and the IDs may not line up (i.e. ID 1 in the second DB might not be patron tyep 1 in the first)
    /// This function will use the ID first, then use the Name field to lookup if the ID lookup doesn't find a match
    /// </summary>
    /// <param name="sNameValue">We look for an ID if that doesn't match look for a matching name if that doesn't match then create a new record</param>
    /// <param name="sTablename"></param>
    /// 
    /// <param name="bPartialNameSearch">Search for name like %(name)%</param>
    /// <returns>the ID of the Matching record</returns>
        public int CreateOrLookupTableRercordFromIDAndName(string sIDValue, string sNameValue, string sTablename, string sfieldname, bool bPartialNameSearch, [Optional, DefaultParameterValue(null)] DbConnection conn, [Optional, DefaultParameterValue(null)] DbTransaction trans, [Optional, DefaultParameterValue("")] ref string sErr)
        {
            // Resolves a record in three steps: first by numeric id, then by a name match, then by
            // inserting a new row with that name and fresh timestamps. The result is the matching
            // or new id.
            int CreateOrLookupTableRercordFromIDAndNameRet = default;
            int iRet = -1;
            int ID = -1;
            // An empty or non-numeric id skips the id lookup, since ID stays -1.
            if (!string.IsNullOrEmpty(sIDValue))
            {
                if (!int.TryParse(sIDValue, out ID))
                    ID = -1;
            }

            // The table name is bracket-quoted, which both SQL Server and SQLite accept as
            // identifier quoting.
            string sSQL = "SELECT ID FROM [" + sTablename + "] WHERE id=@id";
            List<DbParameter> lstParams = new List<DbParameter>();
            if (ID != -1)
            {
                lstParams.Add(NewDbParameter("id", DbType.Int32, ID));
                // A row found by id is returned at once, even if it is soft-deleted.
                if (DoRecordsExist(sSQL, lstParams, conn, trans, ref sErr))
                    return ID;
                ID = -1;
            }

            string sPartial = "";
            // The same list is reused for the name query, so the id parameter is removed first.
            lstParams.Clear();
            if (bPartialNameSearch)
            {
                // A partial search wraps the name in %, so "Ann" matches any value containing
                // "Ann".
                lstParams.Add(NewDbParameter("fieldvalue", DbType.String, "%" + sNameValue + "%"));
                sPartial = " LIKE @fieldvalue";
            }
            else
            {
                lstParams.Add(NewDbParameter("fieldvalue", DbType.String, sNameValue));
                sPartial = " = @fieldvalue";
            }

            sSQL = "SELECT * FROM [" + sTablename + "] WHERE " + sfieldname + sPartial;
            // This overload of GetDataTableBySQL logs and rethrows, so a failing name query
            // propagates out of this method.
            var dt = GetDataTableBySQL(sSQL, lstParams, conn, trans, ref sErr);
            if (dt is null)
            {
                CreateOrLookupTableRercordFromIDAndNameRet = -1;
            }
            else
            {
                if (dt.Rows.Count > 0)
                {
                    int iNotDeletedIndex = -1;
                    bool bUnDelete = false;
                    // With a deleted_at column, the last row that isn't soft-deleted wins.
                    // Example: rows [deleted, live, live] pick index 2; if every row is deleted,
                    // row 0 is chosen and undeleted.
                    if (dt.Columns.Contains("deleted_at"))
                    {
                        for (int ii = 0, loopTo = dt.Rows.Count - 1; ii <= loopTo; ii++)
                        {
                            if (modGeneral.NullToString(dt.Rows[ii]["deleted_at"]) == "")
                                iNotDeletedIndex = ii;
                        }

                        if (iNotDeletedIndex < 0)
                        {
                            iNotDeletedIndex = 0;
                            bUnDelete = true;
                        }

                        iRet = modGeneral.NullToInteger(dt.Rows[iNotDeletedIndex]["id"], -1);
                        if (bUnDelete)
                        {
                            // The id is concatenated into the statement, and NOW() is passed to
                            // ExecuteNonQuery, which runs SQL_NOW_HELPER on it before execution.
                            sSQL = "UPDATE [" + sTablename + "] SET deleted_at=NULL, updated_at=NOW() where id=" + Conversions.ToString(iRet);
                            ExecuteNonQuery(ref sSQL, ref sErr, conn, trans);
                        }
                    }
                    else
                    {
                        iRet = modGeneral.NullToInteger(dt.Rows[0]["id"], -1);
                    }
                }
                else // not in the table
                {
                    var lsfields = new List<string>();
                    var loData = new List<object>();
                    lsfields.Add(sfieldname);
                    loData.Add(sNameValue);
                    lsfields.Add("updated_at");
                    loData.Add(UtcNowForDBInsert());
                    lsfields.Add("created_at");
                    loData.Add(UtcNowForDBInsert());
                    int iRowsAffected = 0;
                    // bCloseConn is true only when no connection was supplied, so a caller's
                    // connection stays open. The new id is returned through iRet by ref.
                    InsertRecord(lsfields, loData, sTablename, ref iRowsAffected, ref conn, ref trans, ref sErr, conn is null, ref iRet);
                }

                CreateOrLookupTableRercordFromIDAndNameRet = iRet;
            }

            return CreateOrLookupTableRercordFromIDAndNameRet;
        }

        /// <summary>
        /// Fills a fresh DataTable through the factory's adapter; any exception is swallowed and
        /// null returned.
        /// </summary>
        public static DataTable ExecuteCommand(DbProviderFactory factory, DbCommand command)
        {
            DataTable ExecuteCommandRet = default;
            try
            {
                DbDataAdapter dataAdapter = factory.CreateDataAdapter();
                dataAdapter.SelectCommand = command;
                var dt = new DataTable();
                dataAdapter.Fill(dt);
                ExecuteCommandRet = dt;
            }
            catch (Exception ex)
            {
                ExecuteCommandRet = null;
            }

            return ExecuteCommandRet;
        }

    /// <summary>
    /// Returns an all table column names for particular select query
    /// </summary>
    /// <param name="provider">Provider name</param>
    /// <param name="connString">Connection string</param>
    /// <param name="query">An SQL query</param>
    /// <returns>string array, containg all column names</returns>
        public static string[] GetQueryColumnNames(string provider, string connString, string query)
        {
            // Reads the column names of a query's result without reading rows: FillSchema with
            // SchemaType.Source fetches only metadata, and AddWithKey also pulls key information.
            // Errors show a critical message box and return null.
            string[] GetQueryColumnNamesRet = default;
            try
            {
                string sErr = "";
                using (var conn = CreateDbConnection(connString, provider, ref sErr))
                {
                    conn.Open();
                    var factory = DbProviderFactories.GetFactory(provider);
                    using (var cmd = factory.CreateCommand())
                    {
                        cmd.CommandText = query.Trim();
                        cmd.Connection = conn;
                        var dt = new DataTable();
                        var dataAdapter = factory.CreateDataAdapter();
                        dataAdapter.SelectCommand = cmd;
                        dataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
                        dataAdapter.FillSchema(dt, SchemaType.Source);
                        conn.Close();
                        var columnList = new List<string>();
                        foreach (DataColumn column in dt.Columns)
                            columnList.Add(column.ColumnName);
                        GetQueryColumnNamesRet = columnList.ToArray();
                    }
                }
            }
            catch (Exception ex)
            {
                Interaction.MsgBox("The following error occurred while trying to get query schema: " + ex.Message, MsgBoxStyle.Critical, "Badge Designer");
                GetQueryColumnNamesRet = null;
            }

            return GetQueryColumnNamesRet;
        }

        /// <summary>
        /// Closes the connection if open, then disposes both objects and sets the caller's
        /// references to null, so calling it a second time does nothing.
        /// </summary>
        public void CloseCmdAndConn(ref DbCommand cmd, ref DbConnection conn)
        {
            if (conn is object && conn.State == ConnectionState.Open)
                conn.Close();
            if (conn is object)
            {
                conn.Dispose();
                conn = null;
            }

            if (cmd is object)
            {
                cmd.Dispose();
                cmd = null;
            }
        }

        /// <summary>
        /// Maps a provider invariant name to display text; OleDb is shown as "MS Access", and any
        /// other name as "Unknown".
        /// </summary>
        public string DBTypeName(string sDbType)
        {
            switch (sDbType ?? "")
            {
                case dbTypeMySQL:
                    {
                        return "MySQL";
                    }

                case dbTypeSQLite:
                    {
                        return "SQLite";
                    }

                case dbTypeOleDb:
                    {
                        return "MS Access";
                    }

                case dbTypeODBC:
                    {
                        return "ODBC";
                    }

                case dbTypeSqlServer:
                    {
                        return "SQL SERVER";
                    }

                default:
                    {
                        return "Unknown";
                    }
            }
        }

        /// <summary>
        /// Identity query for the stored provider, used by InsertRecord; every provider other than
        /// SQL Server and SQLite throws.
        /// </summary>
        public string SQL_LAST_INSERTED_IDENTITY()
        {
            switch (m_sDbType ?? "")
            {
                case dbTypeSqlServer:
                    {
                        return "SELECT @@IDENTITY";
                    }

                case dbTypeSQLite:
                    {
                        return "SELECT last_insert_rowid()";
                    }

                default:
                    {
                        throw new Exception("Unsupported Database Type: " + m_sDbType);
                    }
            }
        }

        /// <summary>
        /// Ticks are copied unchanged, so the wall-clock value stays UTC; only the Kind flag
        /// becomes Unspecified.
        /// </summary>
        public static DateTime UtcNowForDBInsert()
        {
            return new DateTime(DateTime.UtcNow.Ticks, DateTimeKind.Unspecified);  // Remove the Z from UTC inserted records
        }

        /// <summary>
        /// Gets details of a method in the call stack at a give position.
        /// </summary>
        /// <param name="iDepth">The index of the method in the stack to get</param>
        /// <param name="stackTrace">The reference to the stack trace</param>
        /// <returns>String containing the method details</returns>
        public string GetCallingFunction(int iDepth, StackTrace stackTrace)
        {
            // Returns the frame's method name with two leading spaces and one trailing space.
            MethodBase method = stackTrace.GetFrame(iDepth).GetMethod();
            return string.Format("  {0} ", method.Name);
        }

        /// <summary>
        /// Formats a string containing the call stack for an exception up to a specified depth.
        /// </summary>
        /// <param name="e">The exception to format.</param>
        /// <param name="iDepth">The maximum depth in the call stack to trace back to, defatults to 5.</param>
        /// <returns>Returns the formatted exception text.</returns>
        public string GetExceptionText(Exception e, int iDepth = 5)
        {
            // Builds a multi-line report: banner, local timestamp, application title and four-part
            // version, the current call stack, and the exception's message and stack trace. "hh"
            // is the 12-hour clock with no AM/PM marker, so 14:05 prints as 02:05.
            var sbErrLogMessage = new StringBuilder();
            try
            {
                sbErrLogMessage.AppendLine(@"--------------------------------------------");
                sbErrLogMessage.AppendLine(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss", CultureInfo.InvariantCulture));
                sbErrLogMessage.AppendLine(@"Please email this file to helpdesk@vendor.example");
                sbErrLogMessage.AppendLine(@"along with a description of what you were doing");
                sbErrLogMessage.AppendLine("--------------------------------------------");
                sbErrLogMessage.AppendLine(@"------" + My.MyProject.Application.Info.Title + " v" + Conversions.ToString(My.MyProject.Application.Info.Version.Major) + "." + Conversions.ToString(My.MyProject.Application.Info.Version.Minor) + "." + Conversions.ToString(My.MyProject.Application.Info.Version.Build) + "." + Conversions.ToString(My.MyProject.Application.Info.Version.Revision) + "------");
                sbErrLogMessage.AppendLine("---Calling Functions---------------------------");
                // This is the stack of the code formatting the report, not the exception's stack,
                // which is appended separately below.
                sbErrLogMessage.AppendLine(GetStackTraceString(iDepth));
                sbErrLogMessage.AppendLine("---Exception Message--------------------------");
                sbErrLogMessage.AppendLine(e.Message);
                sbErrLogMessage.AppendLine("---Exception Stack Trace----------------------");
                sbErrLogMessage.AppendLine(e.StackTrace);
            }
            catch (Exception ex)
            {
            }

            return sbErrLogMessage.ToString();
        }

        /// <summary>
    /// Format the method call stack
    /// </summary>
    /// <param name="iDepth"></param>
    /// <returns></returns>
        private string GetStackTraceString(int iDepth = 5)
        {
            // Frame 0 is this method, so the loop starts at 1. The depth check comes after the
            // append, so iDepth 5 yields frames 1 to 6, six method names.
            string GetStackTraceStringRet = default;
            var sb = new StringBuilder();
            try
            {
                var stackTrace = new System.Diagnostics.StackTrace();    // create new trace
                sb.AppendLine("-Calling Functions---------------------------");
                for (int ii = 1, loopTo = stackTrace.FrameCount - 1; ii <= loopTo; ii++)
                {
                    sb.AppendLine(GetCallingFunction(ii, stackTrace));
                    if (ii > iDepth)
                        break;// only get your last n functions of the stack
                }

                GetStackTraceStringRet = sb.ToString();
            }
            catch (Exception ex)
            {
                GetStackTraceStringRet = "Error Getting Stack Trace";
            }

            return GetStackTraceStringRet;
        }
        /// <summary>
        /// Returns an SQL expression that converts a stored UTC column to local time. SQLite uses
        /// its 'localtime' modifier. SQL Server applies the server's current offset from
        /// SYSDATETIMEOFFSET, which is the offset now rather than the one in force when the value
        /// was stored.
        /// </summary>
        public string SQL_LOCALTIME(string sField)
        {
            string sRet = "";
            var nType = GetDbConnTypeFromName(m_sDbType);
            switch (nType)
            {
                case DB_TYPES.SQLITE:
                    {
                        sRet = "datetime(" + sField + ",'localtime')";
                        break;
                    }

                case DB_TYPES.SQLSERVER:
                    {
                        sRet = " CONVERT(datetime,        SWITCHOFFSET(CONVERT(datetimeoffset," + sField + "),        DATENAME(TzOffset, SYSDATETIMEOFFSET())))";
                        break;
                    }

                default:
                    {
                        // The message carries the numeric enum value, not the provider name.
                        throw new Exception("Need to Specify Localtime for db type: " + Conversions.ToString((int)nType));
                    }
            }

            return sRet;
        }

        /// <summary>
    /// Createas the logtable needed to store box eventlogs
    /// </summary>
    /// <param name="sConnString">ConnectionString - Must be sqllite</param>
        public string CreateLogFile(string sConnString, string sTableName)
        {
            // Creates a fixed-layout log table in a SQLite database given directly by connection
            // string, bypassing the stored provider. It returns "" on success, or the exception
            // message, for example when the table already exists, since the statement has no IF
            // NOT EXISTS.
            string CreateLogFileRet = "";
            SQLiteConnection conn = null;
            try
            {
                conn = new SQLiteConnection(sConnString);
                conn.Open();
                var command = conn.CreateCommand();
                command.CommandText = "CREATE TABLE " + sTableName + " (\r\n" + "id integer primary key," + "application_id int, source int, type int," + "created_at text, updated_at text, deleted_at text," + "acknowledged boolean, data text);";
                command.ExecuteNonQuery();
                conn.Close();
            }
            catch (Exception ex)
            {
                CreateLogFileRet = ex.Message;
            }
            finally
            {
                conn.Close();
            }

            return CreateLogFileRet;
        }

        /// <summary>
    /// Checks to see if the table is in the DB We have to do it manually b/c sqlite returns (0) as an error rather than throwing an exception
    /// </summary>
    /// <param name="iVersionIfSqlServer">SQLite uses the schema to see if I needs upgrading, SQLServer uses Tableversion property
    /// so pass in -1 if the table version is not used for SQLServer</param>
    /// <returns>.T. If changes were made, otherwise false</returns>
    /// <remarks>If we are creating a SQL Server table we create, volitile(in memory) sqllite DB to enable us to 
    /// reuse the SQLite Create Table sql. Passing in a connSQLiteLookup enables you to save setup time if there are
    /// lots of tables being created</remarks>
        public bool CreateTableIfNecessary(string sTable, string sTableCreateStaztementSQLite, int iTableVersionForSQL, ref string sErr, DbConnection conn, DbTransaction trans, Dictionary<string, string> dicRenameList = null, DbConnection connSQLiteLookup = null)
        {
            // Makes the live table match a SQLite CREATE definition and returns whether that
            // succeeded. For SQLite it compares the stored CREATE text and rebuilds the table on
            // any difference. For SQL Server it builds the table in an in-memory SQLite database,
            // translates the columns, and acts only when the table's DBVersion property differs
            // from iTableVersionForSQL.
            bool CreateTableIfNecessaryRet = default;
            string sSQL;
            string sUpdateErr = "";
            DB_TYPES nCurrentDB = DB_TYPES.UNSPECIFIED;
            // The runtime type of a supplied connection decides the dialect. Any other connection
            // type leaves UNSPECIFIED, in which case neither branch below runs and the method
            // returns false.
            if (conn is object)
            {
                if (conn is SQLiteConnection)
                {
                    nCurrentDB = DB_TYPES.SQLITE;
                }
                else if (conn is SqlConnection)
                {
                    nCurrentDB = DB_TYPES.SQLSERVER;
                }
            }
            else
            {
                nCurrentDB = GetDbConnTypeFromName(m_sDbType);
            }

            string sColumns = "";
            bool bRetVal = false;
            bool bDisconnectConn = false;
            try
            {
                if (conn is null)
                {
                    bDisconnectConn = true;
                    string sError = "";
                    conn = this.CreateDbConnection(ref sError);
                    conn.Open();
                }

                if (nCurrentDB == DB_TYPES.SQLITE)
                {
                    sColumns = sTableCreateStaztementSQLite;
                    if (string.IsNullOrEmpty(sColumns))
                    {
                        sErr = "Table CREATE statement does not exist for " + sTable;
                        // Returning from inside try still runs finally, so a connection created
                        // here is released.
                        return false; // con't create table if no create statement is provided
                    }

                    // An empty result means the table does not exist yet, which leads to the
                    // CREATE path below.
                    string dbTable = GetTableSchema(sTable, conn);
                    string system_table = "CREATE TABLE " + sTable + " " + sColumns; // This pased sql can have odd white space to make searching easier
                    // Both texts are normalised before comparing: runs of spaces collapsed,
                    // brackets removed, and spaces inside parentheses and after commas dropped.
                    // Example: "CREATE TABLE [zones] ( id integer, name text )" becomes "CREATE
                    // TABLE zones (id integer,name text)".
                    dbTable = modGeneral.RemoveMoreThanOneSpace(dbTable).Replace("[", "").Replace("]", "").Replace("\"", "").Replace("( ", "(").Replace(" )", ")").Replace(", ", ",");
                    system_table = modGeneral.RemoveMoreThanOneSpace(system_table).Replace("[", "").Replace("]", "").Replace("( ", "(").Replace(" )", ")").Replace(", ", ",");
                    // Any remaining textual difference, even in column order or type letter case,
                    // triggers a full rebuild through UpdateOrCreateTable.
                    if (dbTable != "" && dbTable != system_table) // if the table already exists in the database
                    {
                        bRetVal = UpdateOrCreateTable(sTable, sColumns, conn, trans, ref sErr, dicRenameList);
                    }
                    else
                    {
                        // IF NOT EXISTS makes this a no-op when the stored text already matches,
                        // so the timestamp backfill below also runs on unchanged tables.
                        sColumns = "CREATE TABLE IF NOT EXISTS " + sTable + " " + sColumns;
                        if (ExecuteNonQuery(ref sColumns, ref sErr, conn, trans) < 0)
                        {
                            bRetVal = false;
                        }
                        else
                        {
                            // The settings table is left out of the timestamp backfill.
                            if (ExecuteScalarQuery("SELECT count(type) FROM sqlite_master WHERE type='table' AND name='" + sTable + "'", "", conn, trans) > 0 & sTable != "settings")
                            {
                                var lsFields = GetTableFieldsList(sTable, conn, trans);
                                if (lsFields.Contains("updated_at"))
                                {
                                    // Rows with NULL timestamps get the current time so that later
                                    // code can rely on both columns being set.
                                    sSQL = "UPDATE " + sTable + " SET updated_at=NOW() where updated_at IS NULL";
                                    ExecuteNonQuery(ref sSQL, ref sUpdateErr, conn, trans);
                                }

                                if (lsFields.Contains("created_at"))
                                {
                                    sSQL = "UPDATE " + sTable + " SET created_at=NOW() where created_at IS NULL";
                                    ExecuteNonQuery(ref sSQL, ref sUpdateErr, conn, trans);
                                }
                            }

                            // True once the CREATE statement succeeds, whether or not the table
                            // already existed.
                            bRetVal = true;
                        }
                    }
                }
                else if (nCurrentDB == DB_TYPES.SQLSERVER)
                {
                    bool bCloseSqlliteLookupCon = false;
                    string sError = "";
                    bRetVal = true;
                    if (connSQLiteLookup is null)
                    {
                        connSQLiteLookup = CreateDbConnection("Data Source=:memory:;", dbTypeSQLite, ref sError);
                        connSQLiteLookup.Open();
                        bCloseSqlliteLookupCon = true;
                    }

                    CreateTableIfNecessary(sTable, sTableCreateStaztementSQLite, iTableVersionForSQL, ref sErr, connSQLiteLookup, default, default, default);
                    // A missing or unreadable property reads as -1. Example: stored version 3 with
                    // iTableVersionForSQL 4 causes a rebuild, while 4 and 4 skip all work.
                    int iCurrentDBVersion = GetExtendedPropertyDBVersion(sTable, conn, trans);
                    int iCurrentSQLVersion = iTableVersionForSQL;
                    if (iCurrentDBVersion != iCurrentSQLVersion)
                    {
                        // Decides whether the table is rebuilt with its data kept or simply
                        // created.
                        var drDBTables = GetDataRowsBySQL(string.Format("SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = N'{0}'", sTable), conn, trans, ref sErr);

                        // we need to create a sql server table statement like the sqlite one above, 
                        // then update the existing table or create it
                        string sOutCreateStatement = "";
                        if (!BuildCreateTableStatementForSQLServerFromSQLite(sTable, connSQLiteLookup, ref sErr, ref sOutCreateStatement))
                        {
                            bRetVal = false;
                            sErr = "Error Creating Table: " + sTable + "\r\n" + sErr;
                        }
                        else if (drDBTables is object && drDBTables.Count > 0)
                        {
                            bRetVal = UpdateOrCreateTable(sTable, sOutCreateStatement, conn, trans, ref sErr, dicRenameList);
                        }
                        else if (ExecuteNonQuery(ref sOutCreateStatement, ref sErr, conn, trans) < 0 && sErr.Contains("SQL SUCCESS") == false)
                        {
                            bRetVal = false;
                        }
                        else
                        {
                            bRetVal = true;
                        }

                        if (bRetVal) // If we got the table created the add the version flag
                        {
                            // The version is written only after success, so a failed attempt
                            // leaves the old value and the next call tries again.
                            AddOrUpdateExtendedPropertyDBVersion(sTable, Conversions.ToString(iCurrentSQLVersion), conn, trans);
                        }
                    }

                    // A lookup connection supplied by the caller stays open, keeping its in-memory
                    // tables for later calls.
                    if (bCloseSqlliteLookupCon)
                    {
                        connSQLiteLookup.Close();
                        connSQLiteLookup.Dispose();
                        connSQLiteLookup = null;
                    }
                }
            }
            catch (Exception ex)
            {
                // The log entry carries sErr rather than the exception's text.
                DatabaseLogger.AddToDatabaseLog("CreateTableIfNecessary: " + sErr, LOG_TYPE.ERROR, LOG_SOURCE.DATABASE);
                return false;
            }
            finally
            {
                if (bDisconnectConn && conn is object)
                {
                    if (conn.State == ConnectionState.Open)
                        conn.Close();
                    conn.Dispose();
                    conn = null;
                }
            }

            return bRetVal;
        }

        /// <summary>
        /// Copies the strings into an array; an empty list gives an empty array, not null.
        /// </summary>
        private string[] convertListToArray(List<string> ls)
        {
            string[] OutArray = null;
            int idx = 0;
            if (ls.Count > 0)
            {
                OutArray = new string[ls.Count - 1 + 1];
                foreach (var o in ls)
                {
                    OutArray[idx] = Conversions.ToString(o);
                    idx = idx + 1;
                }
            }

            if (OutArray is null)
            {
                OutArray = new string[0];
            }

            return OutArray;
        }

        public string[] GetTableFieldsArray(string sTable, DbConnection conn, DbTransaction trans)
        {
            var lsArray = GetTableFieldsList(sTable, conn, trans);
            return convertListToArray(lsArray);
        }

        /// <summary>
        /// Lists a table's column names. "LIMIT 0" returns the columns with no rows, and any
        /// failure, including a missing table, yields an empty list.
        /// </summary>
        public List<string> GetTableFieldsList(string sTable, DbConnection conn, DbTransaction trans)
        {
            var dt = new DataTable();
            var lsRetArray = new List<string>();
            try
            {
                string sErr = "";
                dt = GetDataTableBySQL("SELECT * FROM " + sTable + " LIMIT 0;", conn, trans, ref sErr);
                if (dt is null)
                {
                    return lsRetArray;
                }

                foreach (DataColumn column in dt.Columns)
                    lsRetArray.Add(column.ColumnName);
            }
            catch (Exception ex)
            {
            }

            return lsRetArray;
        }

        /// <summary>
        /// A supplied connection's runtime type overrides the stored provider name when choosing
        /// the dialect.
        /// </summary>
        public string GetTableSchema(string sTable, DbConnection conn)
        {
            string GetTableSchemaRet = default;
            string sSQL = "";
            var nType = GetDbConnTypeFromName(m_sDbType);
            if (conn is object)
            {
                if (conn is SqlConnection)
                {
                    nType = DB_TYPES.SQLSERVER;
                }
                else if (conn is SQLiteConnection)
                {
                    nType = DB_TYPES.SQLITE;
                }
                else
                {
                    nType = DB_TYPES.MYSQL;
                }
            }

            if (nType == DB_TYPES.SQLITE)
            {
                // Searches both the main and the temp schema. Ordering by the second letter of
                // type ('a' for table, 'i' view, 'n' index, 'r' trigger) puts the table's own
                // CREATE statement first, ahead of its indexes and triggers.
                sSQL = "SELECT sql FROM (SELECT * FROM sqlite_master UNION ALL  SELECT * FROM sqlite_temp_master) WHERE tbl_name = '" + sTable + "' AND type!='meta' AND sql NOT NULL AND name NOT LIKE 'sqlite_%' ORDER BY substr(type,2,1), name ";
            }
            else
            {
                sSQL = "show create table " + sTable;
            }

            string sErr = "";
            var dr = GetDataRowsBySQL(sSQL, conn, null, ref sErr);
            if (dr is object && dr.Count > 0)
            {
                if (nType == DB_TYPES.SQLITE)
                {
                    return Conversions.ToString(dr[0]["sql"]);
                }
                else if (nType == DB_TYPES.ODBC)
                {
                    if (dr[0].Table.Columns.IndexOf("create table") >= 0)
                    {
                        return dr[0]["create table"].ToString().Replace("\r", "").Replace("\n", "");
                    }
                    else if (dr[0].Table.Columns.IndexOf("create view") >= 0)
                    {
                        return dr[0]["create view"].ToString().Replace("\r", "").Replace("\n", "");
                    }
                }
            }

            // An empty string tells CreateTableIfNecessary that the table doesn't exist yet.
            return "";
        }

        /// <summary>
        /// Reads the table's DBVersion extended property on SQL Server. An absent property gives a
        /// null scalar, which IsNullOrEmpty treats like an empty string, leaving -1; any exception
        /// also yields -1.
        /// </summary>
        private int GetExtendedPropertyDBVersion(string sTable, DbConnection conn, DbTransaction trans)
        {
            bool bDisconnectConn = false;
            var iDBVersion = -1;
            try
            {
                if (conn is null)
                {
                    bDisconnectConn = true;
                    string sError = "";
                    conn = this.CreateDbConnection(ref sError);
                    conn.Open();
                }

                DbCommand cmd = conn.CreateCommand();
                if (trans is object)
                {
                    cmd.Transaction = trans;
                }

                cmd.CommandText = string.Format("SELECT value FROM fn_listextendedproperty('DBVersion', N'Schema','dbo',N'Table', '{0}', default, default)", sTable);
                string dbVersionText = "";
                dbVersionText = Conversions.ToString(cmd.ExecuteScalar());
                if (!string.IsNullOrEmpty(dbVersionText))
                {
                    iDBVersion = int.Parse(dbVersionText);
                }
            }
            catch (Exception ex)
            {
                iDBVersion = -1;
            }
            finally
            {
                if (bDisconnectConn && conn is object)
                {
                    if (conn.State == ConnectionState.Open)
                        conn.Close();
                    conn.Dispose();
                    conn = null;
                }
            }

            return iDBVersion;
        }

        /// <summary>
    /// Executes an index
    /// </summary>
    /// <param name="dbi"></param>
    /// <returns>True on success, false on Failure</returns>
        public bool RunCreateIndex(DBIndexInfo dbi, DbConnection conn, DbTransaction trans, ref string sErr)
        {
            // Builds an index statement guarded against duplicates in each dialect. SQL Server
            // checks sys.indexes by name alone; every other provider gets SQLite's IF NOT EXISTS
            // form. Example: ("ix_users_name", "users", "last_name,first_name") gives "CREATE
            // INDEX IF NOT EXISTS ix_users_name ON users(last_name,first_name)".
            string createIndexSql = "";

            // Modify index creation based on whether it's sqlite or sqlserver
            if (GetDbConnTypeFromName(m_sDbType) == DB_TYPES.SQLSERVER)
            {
                createIndexSql = "IF NOT EXISTS(SELECT * FROM sys.indexes WHERE name = '" + dbi.Name + "' )\r\n" + "BEGIN \r\n" + "  CREATE INDEX " + dbi.Name + " ON [dbo].[" + dbi.Table + "](" + dbi.Fields + ");\r\n" + "END";
            }
            else
            {
                createIndexSql = "CREATE INDEX IF NOT EXISTS " + dbi.Name + " ON " + dbi.Table + "(" + dbi.Fields + ")";
            }

            bool bRetVal = false;
            try
            {
                // DDL usually reports -1, which ExecuteNonQuery maps to 0, so only a thrown error
                // produces false here.
                if (ExecuteNonQuery(ref createIndexSql, ref sErr, conn, trans) < 0)
                {
                    bRetVal = false;
                }
                else
                {
                    bRetVal = true;
                }
            }
            catch (Exception ex)
            {
                sErr = GetExceptionText(ex);
                bRetVal = false;
            }

            return bRetVal;
        }

        /// <summary>
        /// Writes the table's DBVersion extended property, adding it when the current read gives -1
        /// and updating it otherwise. Errors are swallowed.
        /// </summary>
        private void AddOrUpdateExtendedPropertyDBVersion(string sTable, string propValue, DbConnection conn, DbTransaction trans)
        {
            bool bDisconnectConn = false;
            var cmd = conn.CreateCommand();
            if (conn is null)
            {
                bDisconnectConn = true;
                string sError = "";
                conn = this.CreateDbConnection(ref sError);
                conn.Open();
            }

            try
            {
                if (trans is object)
                {
                    cmd.Transaction = trans;
                }

                // first see if the property exists, if not add it in
                if (GetExtendedPropertyDBVersion(sTable, conn, trans) < 0)
                {
                    cmd.CommandText = string.Format("EXEC sp_addextendedproperty @name = N'DBVersion', @value = '{0}', @level0type=N'Schema',@level0name=N'dbo',@level1type=N'Table',@level1name='{1}'", propValue, sTable);
                }
                else
                {
                    cmd.CommandText = string.Format("EXEC sp_updateextendedproperty @name = N'DBVersion', @value = '{0}', @level0type=N'Schema',@level0name=N'dbo',@level1type=N'Table',@level1name='{1}'", propValue, sTable);
                }

                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
            }
            finally
            {
                if (bDisconnectConn && conn is object)
                {
                    if (conn.State == ConnectionState.Open)
                        conn.Close();
                    conn.Dispose();
                    conn = null;
                }
            }
        }

        public bool BuildCreateTableStatementForSQLServerFromSQLite(string sTableName, DbConnection conn, ref string sErr, ref string sOutputCreateStatement)
        {
            bool bRetVal = true;
            try
            {
                var drts = GetDataRowsBySQL("PRAGMA table_info(" + sTableName + ");", conn, default, ref sErr);
                if (drts is null)
                {
                    return false;
                }

                string sColumns = "";
                var lsPrimaryKeys = new List<string>();
                foreach (System.Data.DataRow dr in drts)
                {
                    string sColumnSql = "";
                    int iCID = modGeneral.NullToInteger(dr["cid"]);
                    int iIsPrimaryKey = modGeneral.NullToInteger(dr["pk"]);
                    string sColumnName = modGeneral.NullToString(dr["name"]);
                    string sColumnType = modGeneral.NullToString(dr["type"]);
                    int iIsNotNULL = modGeneral.NullToInteger(dr["notnull"]);
                    string sDefaultVaule = modGeneral.NullToString(dr["dflt_value"]);
                    // Every column with a non-zero pk flag joins the key, so a composite SQLite
                    // primary key keeps all of its columns in order.
                    if (iIsPrimaryKey != 0)
                    {
                        lsPrimaryKeys.Add(sColumnName);
                    }

                    sColumnSql = "[" + sColumnName + "] ";
                    bool bColumnIsVarChar = false;
                    sColumnType = sColumnType.ToUpper();
                    // The INTEGER(1) check must come before the plain INTEGER check, or boolean
                    // columns would become int.
                    if (sColumnType.StartsWith("INTEGER(1)") | sColumnType.StartsWith("BOOLEAN")) // boolean columns will be shown as integer(1)
                    {
                        sColumnSql += "[bit]";
                    }
                    else if (sColumnType.StartsWith("INTEGER"))
                    {
                        sColumnSql += "[int]";
                        if (iIsPrimaryKey != 0)
                        {
                            // Example: "id INTEGER PRIMARY KEY" becomes "[id] [int] IDENTITY(1,1)
                            // NOT NULL ,".
                            sColumnSql += " IDENTITY(1,1) ";
                        }
                    }
                    else if (sColumnType.StartsWith("TEXT"))
                    {
                        sColumnSql += "[NVARCHAR](max)";
                    }
                    else if (sColumnType.StartsWith("VARCHAR"))
                    {
                        bColumnIsVarChar = true;
                        sColumnSql += "[NVARCHAR]"; // with length in parathesis
                    }
                    else if (sColumnType.StartsWith("TICKS"))
                    {
                        sColumnSql += "[datetime2]";
                    }
                    else if (sColumnType.StartsWith("DOUBLE")) // float aka double sqllite type only and only accepts 'REAL' type
                    {
                        sColumnSql += "[float]";
                    }
                    else if (sColumnType.StartsWith("BLOB") | sColumnType.StartsWith("LONGVARBINARY"))
                    {
                        sColumnSql += "[image]";
                    }
                    else if (sColumnType.StartsWith("VARBINARY"))
                    {
                        sColumnSql += "[varbinary](max)";
                    }
                    else
                    {
                        bRetVal = false;
                    }

                    // The length is copied as written: "VARCHAR(50)" becomes "[NVARCHAR](50)", and
                    // a bare VARCHAR gets no length suffix.
                    if (bColumnIsVarChar && sColumnType.Contains("("))
                    {
                        sColumnSql += sColumnType.Substring(sColumnType.IndexOf("("));
                    }

                    // Primary key columns are always NOT NULL, whatever SQLite's notnull flag
                    // says.
                    if (iIsNotNULL == 0 && iIsPrimaryKey == 0)
                    {
                        sColumnSql += " NULL ";
                    }
                    else
                    {
                        sColumnSql += " NOT NULL ";
                    }

                    if (!string.IsNullOrEmpty(sDefaultVaule))
                    {
                        // SQLite's default text is copied verbatim into DEFAULT(...), so it must
                        // also be valid in T-SQL.
                        sColumnSql = sColumnSql + " DEFAULT(" + sDefaultVaule + ") ";
                    }

                    sColumnSql += ",";
                    if (!bRetVal)
                        sErr = "Error on Column: " + sColumnName + " " + sColumnType; // just used for debugging the problem with the run
                    sColumns += sColumnSql;
                }

                sOutputCreateStatement = "CREATE TABLE ";
                sOutputCreateStatement += "[" + sTableName + "]  (" + sColumns;
                sOutputCreateStatement += "CONSTRAINT [PK_" + sTableName + "] PRIMARY KEY CLUSTERED (";
                foreach (string sPrimaryKeyColumn in lsPrimaryKeys)
                    sOutputCreateStatement += "[" + sPrimaryKeyColumn + "] ASC,";
                // Removes the comma after the last key column before the key list is closed.
                sOutputCreateStatement = sOutputCreateStatement.TrimEnd(',');
                sOutputCreateStatement += ")";
                sOutputCreateStatement += "WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]";
                sOutputCreateStatement += ") ON [PRIMARY];";
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
                bRetVal = false;
            }

            return bRetVal;
        }
        /// <summary>
        /// Rebuilds a table with a new definition while keeping its data: copy it to a timestamped
        /// backup, create a new table under a temporary name, insert the rows mapped by column
        /// name, drop the original, rename the new table and drop the backup. If the insert fails,
        /// the original is left in place alongside the backup and the new table.
        /// </summary>
        protected bool UpdateOrCreateTable(string sTableName, string sCreateSQL, DbConnection conn, DbTransaction trans, ref string sErr, Dictionary<string, string> dicRenameList = null)
        {
            bool bRetVal = true;
            bool bDisconnectConn = false;
            try
            {
                string sError = "";
                if (conn is null)
                {
                    bDisconnectConn = true;
                    conn = this.CreateDbConnection(ref sError);
                    conn.Open();
                }

                // Current function assumes sqlite
                // Rename the table to backup 
                string backupName = sTableName + "_backup_" + Strings.Format(DateAndTime.Now, "yyyy_MM_dd_HH_mm_ss");
                // The names carry a timestamp to the second, so rebuilds in different seconds
                // never collide.
                string newTableNBame = sTableName + "_new_" + Strings.Format(DateAndTime.Now, "yyyy_MM_dd_HH_mm_ss");
                string backupAndRenameTable = "create table " + backupName + " as select * FROM " + sTableName;
                string createNewTableSql = "CREATE TABLE " + newTableNBame + " " + sCreateSQL;

                // For SQL Server some syntax changes are needed, including the identity column being named the same as
                // the parent table.
                if (conn is SqlConnection)
                {
                    backupAndRenameTable = "SELECT * INTO " + backupName + " FROM " + sTableName;
                    // The statement from BuildCreateTableStatementForSQLServerFromSQLite names the
                    // table and its PK constraint, and both are switched to the temporary name
                    // because constraint names must be unique within the schema.
                    createNewTableSql = sCreateSQL.Replace("[" + sTableName + "]", "[" + newTableNBame + "]");
                    createNewTableSql = createNewTableSql.Replace("PK_" + sTableName, "PK_" + newTableNBame);
                }

                // The result of the backup copy is not checked; only the create step below can
                // abort the rebuild.
                ExecuteNonQuery(ref backupAndRenameTable, ref sErr, conn, trans);
                if (ExecuteNonQuery(ref createNewTableSql, ref sErr, conn, trans) < 0)
                    return false;
                // Get the columns in the current table
                var dtOldFields = new DataTable();
                // These single-row reads are used only for their column lists.
                var oldFieldsAdapter = NewDbDataAdapter("SELECT * FROM " + backupName + " LIMIT 1", conn);
                if (trans is object)
                    oldFieldsAdapter.SelectCommand.Transaction = trans;
                oldFieldsAdapter.Fill(dtOldFields);
                var dtNewFields = new DataTable();
                var newFieldsAdapter = NewDbDataAdapter("SELECT * FROM " + newTableNBame + " LIMIT 1", conn);
                if (trans is object)
                    newFieldsAdapter.SelectCommand.Transaction = trans;
                newFieldsAdapter.Fill(dtNewFields);

                // Compare the columns in the original backup table to the new table and assign default valuesfor the new columns in the old (backup table)
                var lsCommonColumns = new List<string>();
                // Collects the columns that exist in both the old and new tables, as entries
                // ending in a comma.
                foreach (DataColumn newColumn in dtNewFields.Columns)
                {
                    bool bCommon = false;
                    foreach (DataColumn oldColumn in dtOldFields.Columns)
                    {
                        if ((newColumn.ColumnName ?? "") == (oldColumn.ColumnName ?? ""))
                        {
                            bCommon = true;
                            break;
                        }
                    }

                    if (bCommon) // if bCommon = false that means the column does not exist in the old table
                        lsCommonColumns.Add(newColumn.ColumnName + ",");
                }

                // Get all the columns for the new table and respect the rename
                int iDefaultColumnIndex = 0;
                string sNewTableColumns = "";
                foreach (DataColumn newColumn in dtNewFields.Columns)
                {
                    // When the old table has no id column, id is left out of the insert so that
                    // the new table generates it.
                    if (newColumn.ColumnName == "id" & !dtOldFields.Columns.Contains("id"))
                        continue;
                    if (!lsCommonColumns.Contains(newColumn.ColumnName + ","))
                    {
                        // Missing columns take a renamed old column or a typed default: 0 for
                        // bool, -1 for integers, '' for strings, NULL otherwise. Inserting at
                        // iDefaultColumnIndex keeps the SELECT list aligned with sNewTableColumns.
                        // Example: old (id, name) and new (id, name, active) give "id,name,0 as
                        // active".
                        if (dicRenameList is object && dicRenameList.ContainsKey(newColumn.ColumnName))
                            lsCommonColumns.Insert(iDefaultColumnIndex, dicRenameList[newColumn.ColumnName] + " as " + newColumn.ColumnName + ",");
                        else if (newColumn.DataType == typeof(bool))
                            lsCommonColumns.Insert(iDefaultColumnIndex, "0 as " + newColumn.ColumnName + ",");
                        else if (newColumn.DataType == typeof(short) || newColumn.DataType == typeof(int) || newColumn.DataType == typeof(long))
                            lsCommonColumns.Insert(iDefaultColumnIndex, "-1 as " + newColumn.ColumnName + ",");
                        else if (newColumn.DataType == typeof(string))
                            lsCommonColumns.Insert(iDefaultColumnIndex, "'' as " + newColumn.ColumnName + ",");
                        else
                            lsCommonColumns.Insert(iDefaultColumnIndex, "NULL as " + newColumn.ColumnName + ",");
                    }

                    sNewTableColumns += newColumn.ColumnName + ",";
                    iDefaultColumnIndex += 1;
                }

                string sCommonStaement = "";
                foreach (string sColumnName in lsCommonColumns)
                    sCommonStaement += sColumnName;
                sCommonStaement = sCommonStaement.TrimEnd(',');
                sNewTableColumns = sNewTableColumns.TrimEnd(',');

                // Insert all the data into the new table specifying data in the old database should be used or the defaults as appropriate
                int iRowsEffected = -1;
                // Example: "Insert into zones_new_<stamp> (id,name,active) SELECT id,name,0 as
                // active FROM zones_backup_<stamp>".
                string sInsertOldToNew = "Insert into " + newTableNBame + " (" + sNewTableColumns + ") SELECT " + sCommonStaement + " FROM " + backupName;
                string sRenameTable = "ALTER TABLE " + newTableNBame + " RENAME TO " + sTableName;

                // For sql server insert has an additional requirement
                if (conn is SqlConnection)
                {
                    sRenameTable = "EXEC sp_rename '" + newTableNBame + "', '" + sTableName + "'";
                    // IDENTITY_INSERT lets the copied rows keep their explicit id values in the
                    // new identity column.
                    string sIdentityInsert = "SET IDENTITY_INSERT " + newTableNBame + " ON";
                    ExecuteNonQuery(ref sIdentityInsert, ref sErr, conn, trans);
                }

                iRowsEffected = ExecuteNonQuery(ref sInsertOldToNew, ref sErr, conn, trans);
                if (conn is SqlConnection)
                {
                    string sIdentityInsert = "SET IDENTITY_INSERT " + newTableNBame + " OFF";
                    ExecuteNonQuery(ref sIdentityInsert, ref sErr, conn, trans);
                }

                if (iRowsEffected >= 0)
                {
                    // Remove the old table
                    string sDropOldTable = "DROP TABLE " + sTableName;
                    // The drop result is overwritten by the rename result, so the return value
                    // reflects whether the rename succeeded.
                    iRowsEffected = ExecuteNonQuery(ref sDropOldTable, ref sErr, conn, trans);

                    // Rename the new table
                    iRowsEffected = ExecuteNonQuery(ref sRenameTable, ref sErr, conn, trans);
                    // Drop the backup table
                    sDropOldTable = "DROP TABLE " + backupName;
                    ExecuteNonQuery(ref sDropOldTable, ref sErr, conn, trans);
                }

                bRetVal = iRowsEffected >= 0;
            }
            catch (Exception ex)
            {
                bRetVal = false;
            }
            finally
            {
                if (bDisconnectConn)
                {
                    conn.Close();
                    conn.Dispose();
                    conn = null;
                }
            }

            return bRetVal;
        }

        /// <summary>
        /// Builds a search filter: each space-separated word forms a group of LIKE tests joined by
        /// OR across the fields, and the groups are joined by AND. Example: fields [name, t.code]
        /// and term "ab cd" give " WHERE  (([name] LIKE '%ab%' OR t.code LIKE '%ab%') AND ([name]
        /// LIKE '%cd%' OR t.code LIKE '%cd%'))".
        /// </summary>
        public static string CreateSqlWhereLike(List<string> sFields, string sSearchTerm, bool bIncludeWHERE = true, bool bIgnoreID = true)
        {
            string sSQL = "";
            if (sSearchTerm != "")
            {
                // Strings.Split splits on single spaces, so two spaces in a row give an empty
                // word, whose '%%' pattern matches every non-null value.
                string[] sWords = Strings.Split(sSearchTerm);
                for (int ii = 0, loopTo = sWords.Length - 1; ii <= loopTo; ii++)
                {
                    string sWord = sWords[ii];
                    {
                        sSQL += "(";
                        foreach (string sField in sFields)
                        {
                            if (sField != "id" || !bIgnoreID)
                            {
                                // if there is a . then it contains a table identifier and we don't want to bracket it
                                if (Strings.InStr(sField, ".") > 0)
                                {
                                    // Quotes are doubled so that a word such as O'Neil stays
                                    // inside the string literal.
                                    sSQL += sField.Trim() + " LIKE '%" + sWord.Replace("'", "''") + "%' OR ";
                                }
                                else
                                {
                                    sSQL += "[" + sField.Trim() + "] LIKE '%" + sWord.Replace("'", "''") + "%' OR ";
                                }
                            }
                        }

                        // A length of 1 means the first word added only "(" because every field
                        // was skipped, so the text is reset.
                        if (sSQL.Length == 1)
                        {
                            sSQL = "";
                        }
                        else
                        {
                            sSQL = sSQL.Substring(0, sSQL.Length - " OR ".Length) + ") AND ";
                        }
                    }
                }

                sSQL = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Interaction.IIf(bIncludeWHERE, " WHERE ", ""), " ("), sSQL.Substring(0, sSQL.Length - " AND ".Length)), ")"));
            }

            return sSQL;
        }

        /// <summary>
        /// For SQLite this returns dtNow as unquoted text with six fixed fraction digits, which the
        /// caller must quote; for SQL Server it returns the GETUTCDATE() call and ignores dtNow.
        /// Any other provider throws.
        /// </summary>
        public static string SQL_DATE(DateTime dtNow, DB_TYPES g_iConnType)
        {
            string sDate = "";
            switch (g_iConnType)
            {
                case DB_TYPES.SQLITE:
                    {
                        sDate = dtNow.ToString("yyyy-MM-dd HH:mm:ss.ffffff", CultureInfo.InvariantCulture);
                        break;
                    }

                case DB_TYPES.SQLSERVER:
                    {
                        sDate = "GETUTCDATE()";
                        break;
                    }

                default:
                    {
                        throw new Exception("Unsupported Database Type: " + GetDbConnNameType(g_iConnType));
                    }
            }

            return sDate;
        }

        /// <summary>
        /// Builds a SQLServer ADO.Net connection string based on strongly typed parameters
        /// </summary>
        /// <param name="sSQLServerName">SQL Server Name and instance are shown in this type of connection (SERVER\SQLEXPRESS)</param>
        public static string BuildSQLServerConnectionString(string sSQLServerName, string sSQLServerInstance, string sSQLServerPort, string sSQLServerDatabaseName, string bWindowsAuthentication, string sSQLServerUserName, string sSQLServerPassword)
        {
            // Example: name "srv", instance "SQLEXPRESS", port "1433", database "db" and "True"
            // give "Data Source=srv\SQLEXPRESS,1433;Database=db;Integrated Security=True;". The
            // authentication flag is text, and text that Conversions.ToBoolean can't parse throws.
            string sConnString = "";
            if (sSQLServerName == "")  // special case where we do not supply a server
            {
                sConnString = @"Data Source=(local)";
            }
            else
            {
                sConnString = "Data Source=" + Conversions.ToString(sSQLServerName);
            }

            if (!string.IsNullOrEmpty(sSQLServerInstance))
            {
                sConnString = sConnString + @"\" + sSQLServerInstance;
            }

            if (!string.IsNullOrEmpty(sSQLServerPort))
            {
                sConnString = sConnString + "," + sSQLServerPort;
            }

            sConnString += ";";
            if (!string.IsNullOrEmpty(sSQLServerDatabaseName))
            {
                sConnString = sConnString + "Database=" + sSQLServerDatabaseName + ";";
            }

            if (Conversions.ToBoolean(bWindowsAuthentication))
            {
                sConnString += "Integrated Security=True;"; // Windows Authentication
            }
            else
            {
                sConnString += string.Format("User ID={0};Password={1};", sSQLServerUserName, sSQLServerPassword); // SQL Server Authentication
            }

            return sConnString;
        }

        /// <summary>
        /// Describes one index for RunCreateIndex, which inserts all three strings verbatim. Fields
        /// is a comma-separated column list, such as "last_name,first_name".
        /// </summary>
        public class DBIndexInfo
        {
            public string Name;
            public string Table;
            public string Fields;
            public DBIndexInfo(string sName, string sTable, string sFields)
            {
                Name = sName;
                Table = sTable;
                Fields = sFields;
            }
        }
    }
}
