/*
 * Manages one SQLite resync database file per door service router GUID and hands out a single
 * shared connection to it. The file lives under the machine-wide application data folder.
 * GetSQLiteConnection is the entry point. It reopens a closed or broken connection. When no
 * connection is held, it creates the file and tables if they are missing and probes that the file
 * opens. If either step fails, it deletes and recreates the file and then makes a final open. Each
 * step reports through journal entries and log messages, while CloseConnection and
 * OpenConnectionAndVerify replace or null the shared _connection field along the way.
 */
using JALBERIO.CCURE9000.P2000.Integration.Driver.Shared;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class SQLiteConnectionManager
    {
        private readonly Guid _dsrGuid;
        private readonly DataManager _dataManager;
        private readonly string _dataStorageFilePath;
        /// <summary>
        /// Serializes GetSQLiteConnection so two callers cannot both see a null connection and each
        /// create or repair the file; only that method takes this lock.
        /// </summary>
        private readonly object _getDbConnectionLock = new object();
        private readonly DoorServiceRouter _dsr;

        /// <summary>
        /// The one shared connection: OpenConnectionAndVerify sets it and CloseConnection resets it
        /// to null, so null means nothing is held.
        /// </summary>
        private SQLiteConnection _connection;
        /// <summary>
        /// Null until InitConnectionString runs or CreateAndInitializeResyncDbFile creates a new
        /// file; OpenConnectionAndVerify builds its connection from whatever value is here.
        /// </summary>
        private string _connectionString;
        /// <summary>
        /// Starts at DateTime.MinValue, so the first HandleSQLiteException call always sends a
        /// journal.
        /// </summary>
        private System.DateTime _lastTimeSendSQLiteExceptionJournal;

        public SQLiteConnectionManager(Guid dsrGuid, DataManager dataManager)
        {
            _dsrGuid = dsrGuid;
            // Router looked up once for names and GUIDs in log messages; SendDbCheckJournal
            // fetches it from the cache again on each call.
            _dsr = CacheManager.Dsr.Get(dsrGuid);
            _dataManager = dataManager;
            var directoryPath = DataStorageDirectory;
            // CreateDirectory has no effect when the folder already exists.
            Directory.CreateDirectory(directoryPath);
            // The name is the GUID in its default hyphenated form followed by "
            // DsrInformation.sqlite"; HasSQLiteFile must build the identical name.
            _dataStorageFilePath = Path.Combine(directoryPath, string.Format("{0} DsrInformation.sqlite", dsrGuid));
        }

        /// <summary>
        /// Checks for the file without constructing a manager, so the folder is not created here.
        /// </summary>
        public static bool HasSQLiteFile(Guid dsrGuid)
        {
            var filePath = Path.Combine(DataStorageDirectory, string.Format("{0} DsrInformation.sqlite", dsrGuid));
            return File.Exists(filePath);
        }

        private static string DataStorageDirectory
        {
            get
            {
                string commonAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                return Path.Combine(commonAppDataPath, @"Renvenor\AssaAbloy\ResyncDB");
            }
        }


        public void CloseConnection()
        {
            if (_connection == null)
            {
                return;
            }

            // Nulling the field after Close and Dispose is what lets the null checks elsewhere
            // treat the connection as gone.
            _connection.Close();
            _connection.Dispose();
            _connection = null;
        }

        public bool DeleteDatabase()
        {
            try
            {
                // File.Delete does not fail when the file is absent, so true does not prove a file
                // existed; it throws if the file is still in use.
                File.Delete(_dataStorageFilePath);
                return true;
            }
            catch (System.Exception ex)
            {
                Loggers.SQLite.Info(_dsrGuid, ex.Message, false);
            }

            return false;
        }

        public void InitConnectionString()
        {
            _connectionString = GetConnectionString();
        }

        /// <summary>
        /// Also closes any open connection, because VerifyResyncDbFile does.
        /// </summary>
        public bool IsDatabaseFileCorrupt()
        {
            var connectionSuccess = VerifyResyncDbFile();
            return !connectionSuccess;
        }

        public void OpenDatabase()
        {
            try
            {
                // Exceptions are logged and swallowed, so _connection may still be null
                // afterwards.
                _connection = GetSQLiteConnection();
            }
            catch (System.Exception ex)
            {
                Loggers.SQLite.Info(_dsrGuid, ex.Message, false);
            }
        }

        /// <summary>
        /// Journal failures are only logged, so a reporting problem cannot interrupt a check or
        /// repair.
        /// </summary>
        private void SendDbCheckJournal(Func<DoorServiceRouter, Journaling4> journalFunc)
        {
            if (journalFunc == null)
            {
                return;
            }

            try
            {
                var dsr = CacheManager.Dsr.Get(_dsrGuid);
                JournalingFactory.SendJournal(journalFunc(dsr), true);
            }
            catch (System.Exception ex)
            {
                Loggers.SQLite.Error(ex.Message);
            }
        }

        public bool VerifyResyncDbFile()
        {
            try
            {
                // Closing first forces OpenConnectionAndVerify to open a new connection instead of
                // returning true for one already open; on both normal paths _connection ends up
                // null.
                CloseConnection();
                if (!OpenConnectionAndVerify())
                {
                    SendDbCheckJournal(JournalingFactory.DbCheckCouldNotOpenDatabase);
                    Loggers.SQLite.Warning($"'{_dsr.GUID}' DB Check: Error! Could not open database. Automatic repair has started.", true);
                    return false;
                }
                CloseConnection();
                return true;
            }
            catch (SQLiteException ex)
            {
                Loggers.SQLite.Error("AAL-E8130: " + ex.Message);
                return false;
            }
            catch (System.Exception ex)
            {
                Loggers.SQLite.Error("AAL-E8130: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Creates the file only when it is absent; an existing file is left alone and true is
        /// returned without opening it, so corruption is detected separately by
        /// IsDatabaseFileCorrupt.
        /// </summary>
        internal bool CreateAndInitializeResyncDbFile()
        {
            try
            {
                if (File.Exists(_dataStorageFilePath) == false)
                {
                    SQLiteConnection.CreateFile(_dataStorageFilePath);
                    // Must be set before opening because OpenConnectionAndVerify reads
                    // _connectionString; adds UTC DateTimeKind and version 3 to the data source.
                    _connectionString = $"Data Source={_dataStorageFilePath};DateTimeKind=Utc;Version=3;";
                    var connectionSuccess = OpenConnectionAndVerify();
                    if (connectionSuccess)
                    {
                        _dataManager.CreateTables();
                        if (Loggers.SQLite.IsDebug)
                        {
                            Loggers.SQLite.Debug(_dsrGuid, "Init:Resync file created and initialized using file: " + _dataStorageFilePath);
                        }
                        CloseConnection();
                    }
                }

                return true;
            }
            catch (SQLiteException ex)
            {
                Loggers.SQLite.Error("AAL-E8050: " + ex.Message);
            }
            catch (System.Exception ex)
            {
                Loggers.SQLite.Error("AAL-E8050: " + ex.Message);
            }
            // Reached only after an exception, because the try block always returns; any half-open
            // connection is closed first.
            CloseConnection();
            return false;
        }

        /// <summary>
        /// Returns the shared open connection, or null when the file cannot be opened even after
        /// repair.
        /// </summary>
        internal SQLiteConnection GetSQLiteConnection()
        {
            lock (_getDbConnectionLock)
            {
                if (_connection != null)
                {
                    // A closed or broken connection is replaced with a fresh one; if reopening
                    // fails, OpenConnectionAndVerify has already nulled _connection, so the
                    // creation path below runs.
                    if (_connection.State == ConnectionState.Broken || _connection.State == ConnectionState.Closed)
                    {
                        CloseConnection();
                        if (OpenConnectionAndVerify())
                        {
                            return _connection;
                        }
                    }
                }

                if (_connection == null)
                {
                    // Short-circuits: if creation fails, the corruption probe is skipped and
                    // repair starts directly; otherwise IsDatabaseFileCorrupt opens and closes a
                    // probe connection, leaving _connection null again.
                    if (!CreateAndInitializeResyncDbFile() || this.IsDatabaseFileCorrupt())
                    {
                        Loggers.SQLite.Error("The SQL Lite database file for controller '" + _dsr.Name + "' is corrupt. Repair will be attempted.");
                        if (!RecreateCorruptedResyncDbFile(_dsr))
                        {
                            Loggers.SQLite.Error("Resync SQL Lite database File could not be recreated.");
                            return null;
                        }
                    }

                    // This final open is what sets _connection for the caller after creation,
                    // probing or repair.
                    if (!OpenConnectionAndVerify())
                    {
                        this.SendDbCheckJournal(JournalingFactory.DbCheckValidationFailed);
                        Loggers.SQLite.Error("'" + _dsr.Name + "' DB Check: Error! Validation failed. Database appeared to be repaired. However, final verification indicates that a problem still exists. Technical assistance is required.");
                        return null;
                    }
                }

                return _connection;
            }
        }

        internal bool RecreateCorruptedResyncDbFile(DoorServiceRouter dsr)
        {
            try
            {
                this.SendDbCheckJournal(JournalingFactory.DbCheckRepairStarted);
                // Deletion has to succeed first because CreateAndInitializeResyncDbFile does
                // nothing when the file exists.
                var deleteSuccess = DeleteDatabase();
                if (deleteSuccess == false)
                {
                    this.SendDbCheckJournal(JournalingFactory.DbCheckCouldNotDeleteOldDatabase);
                    Loggers.SQLite.Error("'" + dsr.Name + "' DB Check: Error! Could not delete old database. Automatic repair has failed. Technical assistance is required.");
                    return false;
                }
                if (Loggers.SQLite.IsDebug)
                {
                    Loggers.SQLite.Debug(_dsrGuid, "Corrupted Resync database File DELETED.");
                }
                // Resets to the plain data-source string from GetConnectionString;
                // CreateAndInitializeResyncDbFile then replaces it when it creates the new file.
                InitConnectionString();
                if (!CreateAndInitializeResyncDbFile())
                {
                    this.SendDbCheckJournal(JournalingFactory.DbCheckCouldNotCreateNewDatabase);
                    Loggers.SQLite.Error("'" + dsr.Name + "' DB Check: Error! Could not create new database. Automatic repair has failed. Technical assistance is required.");
                    return false;
                }

                this.SendDbCheckJournal(JournalingFactory.DbCheckRepairSuccessful);
                return true;
            }
            catch (System.Exception ex)
            {
                this.SendDbCheckJournal(JournalingFactory.DbCheckTechnicalIssue);
                Loggers.SQLite.Error("AAL-E7970: " + ex.Message);
            }
            return true;
        }

        private string GetConnectionString()
        {
            // Holds only the data source, without the UTC and version options used when a file is
            // newly created.
            var builder = new SQLiteConnectionStringBuilder { DataSource = _dataStorageFilePath };
            return builder.ConnectionString;
        }

        /// <summary>
        /// Returns true at once for a connection that is open, executing or fetching, which is why
        /// callers wanting a fresh connection close first; any other existing connection is closed
        /// and replaced.
        /// </summary>
        private bool OpenConnectionAndVerify()
        {
            try
            {
                if (_connection != null)
                {
                    if (_connection.State == ConnectionState.Open || _connection.State == ConnectionState.Executing || _connection.State == ConnectionState.Fetching)
                    {
                        return true;
                    }
                    CloseConnection();
                }

                _connection = new SQLiteConnection(_connectionString);
                _connection.Open();
                if (_connection.State == ConnectionState.Open || _connection.State == ConnectionState.Executing || _connection.State == ConnectionState.Fetching)
                {
                    return true;
                }
            }
            catch (SQLiteException ex)
            {
                Loggers.SQLite.Error("AAL-E7810: " + ex.Message);
            }
            catch (System.Exception ex)
            {
                Loggers.SQLite.Error("AAL-E7810: " + ex.Message);
            }
            // Every failing path, thrown or not, ends with _connection null.
            CloseConnection();
            return false;
        }

        public void HandleSQLiteException(SQLiteException sQLiteEx)
        {
            // Throttles journals to at most one per ten minutes of local time: exceptions at
            // 12:00, 12:04 and 12:11 send journals at 12:00 and 12:11 only.
            var now = System.DateTime.Now;
            if (now >= _lastTimeSendSQLiteExceptionJournal.AddMinutes(10))
            {
                _lastTimeSendSQLiteExceptionJournal = now;
                SendDbCheckJournal(JournalingFactory.DbCheckException);
            }
        }
    }
}
