/*
 * Owns one SQL Compact connection and one database file per door service router; the router's GUID
 * names the .sdf data file and its .log file inside a shared folder. InitConnectionString must run
 * first so that later opens use the right password. GetSqlCeConnection then hands out the cached
 * connection, reopening it when it is broken or closed. On first use it instead creates the file,
 * checks it for corruption and rebuilds it if needed. Failures are caught and logged and reported
 * as false or null, and repair steps send journal entries. _connection is shared by most methods,
 * but only GetSqlCeConnection takes the lock.
 */
using System;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Data;
using System.Text;
using JALBERIO.CCURE9000.P2000.Integration.Driver.Shared;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class SqlCeConnectionManager
    {
        /// <summary>
        /// Router GUID used in file names, log entries and cache lookups.
        /// </summary>
        private readonly Guid _dsrGuid;
        private readonly DataManager _dataManager;
        private readonly string _dataStorageFilePath;
        /// <summary>
        /// Router object read from the cache once, in the constructor, and used here only for its
        /// Name and GUID in log text.
        /// </summary>
        private readonly DoorServiceRouter _dsr;
        private readonly string _logStorageFilePath;
        /// <summary>
        /// The cached connection; it is null whenever none is held, and CloseConnection and
        /// OpenConnectionAndVerify restore that state after failures.
        /// </summary>
        private SqlCeConnection _connection;
        private string _connectionString;
        /// <summary>
        /// Starts at DateTime.MinValue, so the first HandleSqlCeException call always sends a
        /// journal.
        /// </summary>
        private DateTime _lastTimeSendSqlCeExceptionJournal;
        /// <summary>
        /// Serializes GetSqlCeConnection calls on this instance.
        /// </summary>
        private readonly object _getDbConnectionLock = new object();

        public SqlCeConnectionManager(Guid dsrGuid, DataManager dataManager)
        {
            _dsrGuid = dsrGuid;
            _dsr = CacheManager.Dsr.Get(dsrGuid);
            _dataManager = dataManager;

            // The directory is created up front so that later file creation does not fail on a
            // missing folder; CreateDirectory does nothing if the folder already exists.
            var dataStorageDirectory = DataStorageDirectory;
            System.IO.Directory.CreateDirectory(dataStorageDirectory);
            _dataStorageFilePath = System.IO.Path.Combine(dataStorageDirectory, string.Format("{0} DsrInformation.sdf", dsrGuid));
            _logStorageFilePath = System.IO.Path.Combine(dataStorageDirectory, string.Format("{0} DsrInformation.log", dsrGuid));
        }

        /// <summary>
        /// Uses the same folder and name pattern as the constructor, so it can check whether a
        /// router's data file exists without building a manager.
        /// </summary>
        public static bool HasSqlCeFile(Guid dsrGuid)
        {
            return File.Exists(System.IO.Path.Combine(DataStorageDirectory, string.Format("{0} DsrInformation.sdf", dsrGuid)));
        }

        private static string DataStorageDirectory
        {
            get
            {
                // A fixed subfolder of the machine-wide common application data folder.
                return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Renvenor\\AssaAbloy\\ResyncDB");
            }
        }

        /// <summary>
        /// Closes, disposes and clears the cached connection; calling it with no connection held
        /// does nothing.
        /// </summary>
        public void CloseConnection()
        {
            if (_connection == null)
            {
                return;
            }

            _connection.Close();
            _connection?.Dispose();
            _connection = null;
        }

        /// <summary>
        /// Removes the data file and then the log file. File.Delete does not throw for a missing
        /// file, so false means only that deleting failed, such as when the file is locked.
        /// </summary>
        public bool DeleteDatabase()
        {
            try
            {
                System.IO.File.Delete(_dataStorageFilePath);
                DeleteSqlCeLogFile();
                return true;
            }
            catch (Exception e)
            {
                Loggers.SqlCE.Info(_dsrGuid, e.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns true when the log file is absent or was removed, and false only if deletion
        /// threw.
        /// </summary>
        public bool DeleteSqlCeLogFile()
        {
            try
            {
                if (File.Exists(_logStorageFilePath))
                {
                    File.Delete(_logStorageFilePath);
                }

                return true;
            }
            catch (Exception ex)
            {
                Loggers.SqlCE.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Init connection string.
        /// This must be called before using any of the other methods handling the connection string
        /// except for RecreateCorruptedResyncDbFile.
        /// </summary>
        public void InitConnectionString(string sqlCePassword)
        {
            _connectionString = GetConnectionString(sqlCePassword);
        }

        /// <summary>
        /// Note that VerifyResyncDbFile closes any open connection, so callers must reopen it
        /// afterwards.
        /// </summary>
        public bool IsDatabaseFileCorrupt()
        {
            // As we are unable to read the SQL Compact database engine log messages, we clear it out and only rely on the ReturnCode of the Verify method.
            DeleteSqlCeLogFile();

            var rc = VerifyResyncDbFile();  // rc == false means the database is corrupted.
            return !rc;
        }

        /// <summary>
        /// Errors are logged and swallowed; on an exception _connection keeps its previous value,
        /// and GetSqlCeConnection itself may also return null.
        /// </summary>
        public void OpenDatabase()
        {
            try
            {
                _connection = GetSqlCeConnection();
            }
            catch (Exception e)
            {
                Loggers.SqlCE.Info(_dsrGuid, e.Message);
            }
        }

        /// <summary>
        /// Sending journal about repair process. This can be called in the try of catch without any fear of another exception, because all exceptions are handled inside.
        /// </summary>
        private void SendDbCheckJournal(Func<DoorServiceRouter, Journaling4> journalFunc)
        {
            if (journalFunc == null)
            {
                return;
            }

            try
            {
                // Looks the router up again instead of using _dsr, so the journal is built from
                // the current cached object.
                var dsr = CacheManager.Dsr.Get(_dsrGuid);
                JournalingFactory.SendJournal(journalFunc(dsr), true);
            }
            catch (Exception e)
            {
                Loggers.SqlCE.Error(e.Message);
            }
        }

        public bool VerifyResyncDbFile()
        {
            // Declared outside the try so that the finally block can dispose it whatever path is
            // taken.
            var sqlEngine = default(SqlCeEngine);
            
            try
            {
                // Closes connection - Needed for the engine.Verify method.
                CloseConnection();

                // A file that cannot even be opened with the current connection string is treated
                // as corrupt, and verification stops there.
                var dbOpenRc = OpenConnectionAndVerify();
                if (!dbOpenRc)
                {
                    SendDbCheckJournal(JournalingFactory.DbCheckCouldNotOpenDatabase);
                    Loggers.SqlCE.Warning(string.Format("'{0}' DB Check: Error! Could not open database. Automatic repair has started.", _dsr.GUID), true);
                    return false;
                }
                // Closed again because SqlCeEngine.Verify needs exclusive access to the file.
                CloseConnection();

                sqlEngine = new SqlCeEngine(_connectionString);
                // Enhanced verification also checks the data pages, not just the file structure.
                var verifyReturnCode = sqlEngine.Verify(VerifyOption.Enhanced);

                if (!verifyReturnCode)
                {
                    Loggers.SqlCE.Warning(string.Format("Verify method reported corrupted database file dsr '{0}'", _dsr.GUID), true);
                    return false;
                }

                // We found a file with corrupt headers being reported as OK by sqlEngine.Verify.
                // We make an additional check to the SQL compact Logfile, which contains information about corrupted file headers in the form of *ERROR*
                var errorInErrorLog = File.ReadLines(_logStorageFilePath)
                                          .Any(line => line.StartsWith("*", StringComparison.OrdinalIgnoreCase) &&
                                                       line.EndsWith("*", StringComparison.OrdinalIgnoreCase));

                if (errorInErrorLog)
                {
                    Loggers.SqlCE.Warning(string.Format("Verify method reported valid, but the log indicated a corrupted file 'dsr '{0}'", _dsr.GUID), true);
                    return false;
                }

                return true;
            }
            catch (SqlCeException sqlCeEx)
            {
                // Any failure, including a missing log file or a failing engine, is reported as
                // not verified.
                Loggers.SqlCE.Error(ConvertSqlCeExceptionToString(sqlCeEx));
                return false;
            }
            catch (Exception ex)
            {
                Loggers.SqlCE.Error(ex);
                return false;
            }
            finally
            {
                sqlEngine?.Dispose();
            }
        }

        /// <summary>
        /// This method creates the SQL compact file and initializes it with tables. Note that the InitConnectionString must be called before using this method.
        /// </summary>
        internal bool CreateAndInitializeResyncDbFile()
        {
            try
            {                
                // Runs only when the file is missing; an existing file is left untouched and
                // reported as success here. GetSqlCeConnection checks for corruption separately.
                if (!File.Exists(_dataStorageFilePath))
                {
                    using (var sqlEngine = new SqlCeEngine(_connectionString))
                    {
                        sqlEngine.CreateDatabase();
                    }
                    // The tables are created while the connection opened just above is open, and
                    // it is closed again afterwards so that later checks start from a closed
                    // state.
                    if (OpenConnectionAndVerify())
                    {                        
                        _dataManager.CreateTables();
                        if (Loggers.SqlCE.IsDebug)
                        {
                            Loggers.SqlCE.Debug(_dsrGuid, "Init:Resync file created and initialized using file: " + _dataStorageFilePath);
                        }                        

                        CloseConnection();
                    }
                    else
                    {
                        return false;
                    }
                }
                
                return true;
            }
            catch (SqlCeException sqlCeEx)
            {
                Loggers.SqlCE.Error(ConvertSqlCeExceptionToString(sqlCeEx));
            }
            catch (Exception ex)
            {
                Loggers.SqlCE.Error(ex);
            }

            // Reached only after an exception; the connection is released before false is
            // returned.
            CloseConnection();
            return false;
        }

        internal SqlCeConnection GetSqlCeConnection()
        {
            lock (_getDbConnectionLock)
            {
                // Ensure that cached object is still valid
                if (_connection != null)
                {
                    if (_connection.State == ConnectionState.Broken || _connection.State == ConnectionState.Closed)
                    {
                        CloseConnection();
                        var succesfullyOpenedConnection = OpenConnectionAndVerify();
                        if (succesfullyOpenedConnection)
                        {
                            return _connection;
                        }
                    }
                }

                if (_connection == null)
                {
                    // The || short-circuits, so the corruption check runs only when creation
                    // succeeded or the file already existed. A failure in either case leads to a
                    // rebuild.
                    if (!CreateAndInitializeResyncDbFile() || IsDatabaseFileCorrupt())
                    {
                        Loggers.SqlCE.Error("The SQL compact database file for controller '" + _dsr.Name + "' is corrupt. Repair will be attempted.");
                        var success = RecreateCorruptedResyncDbFile(_dsr);

                        if (!success)
                        {
                            Loggers.SqlCE.Error("Resync SQL compact database File could not be recreated.");
                            return null;
                        }                        
                    }

                    // Opening once more after create, verify or rebuild confirms the file is
                    // usable. Returning null tells the caller no connection exists.
                    var dbOpenRc = OpenConnectionAndVerify();
                    if (!dbOpenRc)
                    {
                        SendDbCheckJournal(JournalingFactory.DbCheckValidationFailed);
                        Loggers.SqlCE.Error("'" + _dsr.Name + "' DB Check: Error! Validation failed. Database appeared to be repaired. However, final verification indicates that a problem still exists. Technical assistance is required.");
                        return null;
                    }
                }

                return _connection;
            }
        }

        /// <summary>
        /// Recreates corrupt resync database file. Sends Database Check journals.
        /// </summary>
        internal bool RecreateCorruptedResyncDbFile(DoorServiceRouter dsr)
        {
            try
            {
                // Order matters: the old file must be deleted before
                // CreateAndInitializeResyncDbFile, which only creates a file when none exists.
                SendDbCheckJournal(JournalingFactory.DbCheckRepairStarted);

                var deleteResult = DeleteDatabase();
                if (!deleteResult)
                {
                    SendDbCheckJournal(JournalingFactory.DbCheckCouldNotDeleteOldDatabase);
                    Loggers.SqlCE.Error("'" + dsr.Name + "' DB Check: Error! Could not delete old database. Automatic repair has failed. Technical assistance is required.");
                    return false;
                }
                if (Loggers.SqlCE.IsDebug)
                {
                    Loggers.SqlCE.Debug(_dsrGuid, "Corrupted Resync database File DELETED.");
                }
                // A new password is generated and saved, and the connection string is rebuilt from
                // it before the new file is created, so the new file is protected by that
                // password.
                InitConnectionString(_dataManager.GenerateAndSaveSqlPassword(dsr));
                var failToCreateResyncDbFile = !CreateAndInitializeResyncDbFile();
                if (failToCreateResyncDbFile)
                {
                    SendDbCheckJournal(JournalingFactory.DbCheckCouldNotCreateNewDatabase);
                    Loggers.SqlCE.Error("'" + dsr.Name + "' DB Check: Error! Could not create new database. Automatic repair has failed. Technical assistance is required.");
                    return false;
                }                
                SendDbCheckJournal(JournalingFactory.DbCheckRepairSuccessful);
                return true;
            }
            catch (Exception e)
            {
                // The exception is journalled and logged, and control then continues to the return
                // below.
                SendDbCheckJournal(JournalingFactory.DbCheckTechnicalIssue);
                Loggers.SqlCE.Error(e);
            }

            return true;
        }

        private string ConvertSqlCeExceptionToString(SqlCeException sqlCeException)
        {
            var stringBuilder = new StringBuilder();
            try
            {
                // When error logging is off, it returns an empty string at once and skips
                // formatting altogether.
                if (!Loggers.SqlCE.IsError)
                {
                    return string.Empty;
                }

                var sqlCeErrColl = sqlCeException.Errors;
                var inner = sqlCeException.InnerException;
                if (inner != null)
                {
                    // The inner exception is logged on its own line and is not part of the
                    // returned text.
                    Loggers.SqlCE.Error($"Inner Exception: {inner.ToString()}");
                }

                foreach (SqlCeError err in sqlCeErrColl)
                {
                    // HResult is printed as hexadecimal; for example, 255 prints as FF.
                    stringBuilder.Append("\n Error Code: " + err.HResult.ToString("X"));
                    stringBuilder.Append("\n Message   : " + err.Message);
                    stringBuilder.Append("\n Minor Err.: " + err.NativeError);
                    stringBuilder.Append("\n Source    : " + err.Source);
                    foreach (int numPar in err.NumericErrorParameters)
                    {
                        // Parameters equal to zero, or to an empty string below, are skipped to
                        // keep the text short.
                        if (0 != numPar)
                        {
                            stringBuilder.Append("\n Num. Par. : " + numPar);
                        }
                    }
                    foreach (string errPar in err.ErrorParameters)
                    {
                        if (string.Empty != errPar)
                        {
                            stringBuilder.Append("\n Err. Par. : " + errPar);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Loggers.SqlCE.Error(ex);
            }

            return stringBuilder.ToString();
        }

        private string GetConnectionString(string password)
        {
            var sqlCeConnectionStringBuilder = new SqlCeConnectionStringBuilder
            {
                DataSource = _dataStorageFilePath
            };

            // A null or empty password leaves the Password property unset, so the connection
            // string carries only the data source.
            if (!string.IsNullOrEmpty(password))
            {
                sqlCeConnectionStringBuilder.Password = password;
            }

            return sqlCeConnectionStringBuilder.ConnectionString;
        }

        private bool OpenConnectionAndVerify()
        {
            try
            {
                // An existing connection counts as usable while it is open, executing or fetching;
                // in any other state it is discarded and replaced.
                if (_connection != null)
                {
                    if (_connection.State == ConnectionState.Open ||
                        _connection.State == ConnectionState.Executing ||
                        _connection.State == ConnectionState.Fetching)
                    {
                        return true;
                    }

                    CloseConnection();
                }

                _connection = new SqlCeConnection(_connectionString);
                _connection.Open();

                if (_connection.State == ConnectionState.Open ||
                    _connection.State == ConnectionState.Executing ||
                    _connection.State == ConnectionState.Fetching)
                {
                    return true;
                }
            }
            catch (SqlCeException sqlCeException)
            {
                Loggers.SqlCE.Error(ConvertSqlCeExceptionToString(sqlCeException));
            }
            catch (Exception ex)
            {
                Loggers.SqlCE.Error(ex);
            }

            // Every failure path ends here, so after a false result _connection is always null.
            // GetSqlCeConnection depends on this to rebuild the connection.
            CloseConnection();
            return false;
        }

        public void HandleSqlCeException(SqlCeException sqlCeEx)
        {
            var now = DateTime.Now;
            // Limits these journals to one every ten minutes. For example, after one is sent at
            // 10:00, a call at 10:07 sends nothing and a call at 10:10 sends again. Each call
            // still reaches this check regardless.
            if (now >= _lastTimeSendSqlCeExceptionJournal.AddMinutes(10))
            {
                _lastTimeSendSqlCeExceptionJournal = now;

                SendDbCheckJournal(JournalingFactory.DbCheckException);
            }
        }
    }
}
