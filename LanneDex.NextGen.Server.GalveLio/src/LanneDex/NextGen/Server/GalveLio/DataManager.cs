/*
 * Owns the SQLite connection manager for one router Guid and the seven table managers that share
 * it, and keeps their pending changes flowing to disk. Downloaded records are routed by runtime
 * type into each manager's change list, and a timer calls SaveAll to flush those lists. Initialize
 * opens the database and loads every manager; if that throws, it journals the failure, deletes the
 * database file and builds it again. The timer starts only once InitializeDataManagers completes,
 * and StopAll or DeleteDataStorage disposes it before the connection is closed.
 */
using System;
using System.Timers;
using JALBERIO.CCURE9000.P2000.Integration.Driver.Shared;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Common.AssaAbloyObjects;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class DataManager : IPostDownloadProcessor
    {
        #region Private fields

        /// <summary>
        /// Shared by the constructor, both initialize paths and the stop paths. It is set to null
        /// once disposed, which PersistChangedItems checks before saving.
        /// </summary>
        private Timer _autoPersistTimer;
        /// <summary>
        /// In milliseconds: 30*1000 = 30000, so pending changes reach the database about every 30
        /// seconds.
        /// </summary>
        private const int PersistChangePeriod = 30*1000; //Save changes to database in this interval
       
        #endregion

        #region Ctor

        public DataManager(Guid dsrGuid)
        {
            DsrGuid = dsrGuid;
            // Created first because every table manager below takes it; it also receives this
            // object as its IPostDownloadProcessor.
            ConnectionManager = new SQLiteConnectionManager(dsrGuid, this);

            BadgeManager = new BadgeManager(ConnectionManager);
            AuthorizationManager = new AuthorizationManager(ConnectionManager);
            AuthorizationUserManager = new AuthorizationUserManager(ConnectionManager);
            AuthorizationDoorManager = new AuthorizationDoorManager(ConnectionManager);
            ScheduleManager = new ScheduleManager(ConnectionManager);
            ReaderManager = new ReaderManager(ConnectionManager);
            AccessModeManager = new AccessModeManager(ConnectionManager);

            // A System.Timers.Timer built with only an interval is not enabled yet; it is started
            // in InitializeDataManagers.
            if (_autoPersistTimer == null)
                _autoPersistTimer = new Timer(PersistChangePeriod);

            _autoPersistTimer.Elapsed += PersistChangedItems;
        }

        #endregion

        #region Properties

        public SQLiteConnectionManager ConnectionManager { get; }
        public BadgeManager BadgeManager { get; }
        public AuthorizationManager AuthorizationManager { get; }
        public AuthorizationUserManager AuthorizationUserManager { get; }
        public AuthorizationDoorManager AuthorizationDoorManager { get; }
        public ScheduleManager ScheduleManager { get; }
        public ReaderManager ReaderManager { get; }
        public AccessModeManager AccessModeManager { get; }
        public Guid DsrGuid { get; }

        #endregion

        #region Public methods

        /// <summary>
        /// Creates the tables in the same order used by InitializeDataManagers and SaveAll; an
        /// exception from one leaves the later tables uncreated.
        /// </summary>
        public void CreateTables()
        {
            BadgeManager.CreateTable();
            AuthorizationManager.CreateTable();
            AuthorizationUserManager.CreateTable();
            AuthorizationDoorManager.CreateTable();
            ScheduleManager.CreateTable();
            ReaderManager.CreateTable();
            AccessModeManager.CreateTable();
        }

        /// <summary>
        /// Null or failed downloads and missing item lists are skipped. Each item goes to the
        /// manager whose record type it matches, and an item of any other type is dropped without
        /// notice. Nothing is written here: the records wait in change lists until the next
        /// SaveAll.
        /// </summary>
        public void ProcessPostDownload(DownloadPackage downloadItem)
        {
            if (downloadItem == null)
                return;

            if(downloadItem.IsDownloadFailed)
                return;

            if (downloadItem.PostDownloadItems == null)
                return;

            foreach (var item in downloadItem.PostDownloadItems)
            {
                if (item is SQLiteBadgeRecord)
                {
                    BadgeManager.AddToChangeList((SQLiteBadgeRecord)item);
                }
                else if (item is SQLiteAuthorizationRecord)
                {
                    AuthorizationManager.AddToChangeList((SQLiteAuthorizationRecord)item);
                }
                else if (item is SQLiteAuthorizationUserRecord)
                {
                    AuthorizationUserManager.AddToChangeList((SQLiteAuthorizationUserRecord)item);
                }
                else if (item is SQLiteAuthorizationDoorRecord)
                {
                    AuthorizationDoorManager.AddToChangeList((SQLiteAuthorizationDoorRecord)item);
                }
                else if (item is SQLiteScheduleRecord)
                {
                    ScheduleManager.AddToChangeList((SQLiteScheduleRecord)item);
                }
                else if (item is SQLiteReaderRecord)
                {
                    ReaderManager.AddToChangeList((SQLiteReaderRecord)item);
                }
                else if (item is SQLiteAccessModeRecord)
                {
                    AccessModeManager.AddToChangeList((SQLiteAccessModeRecord)item);
                }
            }
        }

        public void Initialize()
        {
            // The router is fetched before the database is opened, so the journal entries raised
            // on failure can refer to it.
            DoorServiceRouter dsr = CacheManager.Dsr.Get(DsrGuid);

            if (_autoPersistTimer == null)
                _autoPersistTimer = new Timer(PersistChangePeriod);
            
            _autoPersistTimer.Elapsed += PersistChangedItems;
            try
            {
                ConnectionManager.InitConnectionString();
                ConnectionManager.OpenDatabase();

                InitializeDataManagers();
            }
            catch (Exception ex)
            {
                Loggers.Driver.Error("AAL-E8450: " + ex.Message);
                try
                {
                    // check failed so journal and then start delete data from server
                    JournalingFactory.SendJournal(JournalingFactory.DbCheckCouldNotOpenDatabase(dsr), true);
                    JournalingFactory.SendJournal(JournalingFactory.DbCheckRepairStarted(dsr), true);
                    ConnectionManager.CloseConnection();

                    // Delete the DB file if it failed to open to reconstruct it.
                    if( !ConnectionManager.DeleteDatabase() )
                    {
                        JournalingFactory.SendJournal(JournalingFactory.DbCheckCouldNotDeleteOldDatabase(dsr), true);
                        // When the file cannot be deleted, Initialize returns without loading any
                        // manager, so the timer is not started and nothing is persisted.
                        return;
                    }

                    // The second attempt repeats the same three steps on a fresh file. A failure
                    // here lands in the inner catch, which logs it and journals a database-check
                    // exception.
                    ConnectionManager.InitConnectionString();
                    ConnectionManager.OpenDatabase();
                    InitializeDataManagers();
                    JournalingFactory.SendJournal(JournalingFactory.DbCheckRepairSuccessful(dsr), true);
                }
                catch (Exception EX)
                {
                    Loggers.Driver.Error("AAL-E7924: " + EX.Message);
                    JournalingFactory.SendJournal(JournalingFactory.DbCheckException(dsr), true);
                }
            }
        }

        public void InitializeDataManagers()
        {
            if (_autoPersistTimer == null)
                _autoPersistTimer = new Timer(PersistChangePeriod);
            _autoPersistTimer.Elapsed += PersistChangedItems;

            // The timer is stopped while each manager loads, so an auto-save does not run against
            // partly initialized managers; it restarts after the last one.
            _autoPersistTimer.Stop();
            BadgeManager.Initialize();
            AuthorizationManager.Initialize();
            AuthorizationUserManager.Initialize();
            AuthorizationDoorManager.Initialize();
            ScheduleManager.Initialize();
            ReaderManager.Initialize();
            AccessModeManager.Initialize();
            _autoPersistTimer.Start();
        }

        /// <summary>
        /// Saves each manager in a fixed order, and an exception from one propagates and skips the
        /// ones after it. The timer path catches and logs that exception, while StopAll lets it
        /// reach its caller.
        /// </summary>
        public void SaveAll()
        {
            BadgeManager.Save();
            AuthorizationManager.Save();
            AuthorizationUserManager.Save();
            AuthorizationDoorManager.Save();
            ScheduleManager.Save();
            ReaderManager.Save();
            AccessModeManager.Save();
        }

        public void StopAll(bool persistData)
        {
            // The timer is disposed first, so no auto-save tick runs during the final save or
            // after the connection closes. With persistData false, pending changes are left
            // unwritten.
            _autoPersistTimer?.Dispose();
            _autoPersistTimer = null;

            if (persistData)
                SaveAll();

            ConnectionManager.CloseConnection();
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Drops the timer and closes the connection, then removes the database file, which an
        /// open connection could keep from being deleted.
        /// </summary>
        internal void DeleteDataStorage()
        {
            _autoPersistTimer?.Dispose();
            _autoPersistTimer = null;

            ConnectionManager.CloseConnection();
            ConnectionManager.DeleteDatabase();
        }

        private void PersistChangedItems(object sender, ElapsedEventArgs e)
        {
            // A null timer means StopAll or DeleteDataStorage has run, so a tick that was already
            // queued does nothing.
            if (_autoPersistTimer == null)
                return;

            // Stopping during the save keeps a slow save from overlapping the next tick. The
            // finally block restarts the timer even when SaveAll throws, and the null-conditional
            // calls cover the timer being disposed meanwhile.
            _autoPersistTimer?.Stop();
            try
            {
                SaveAll();
            }
            catch (Exception ex)
            {
                Loggers.SQLite.Error("AAL-E8370: " + ex.Message);
            }
            finally
            {
                _autoPersistTimer?.Start();
            }
        }

        #endregion
        
        /// <summary>
        /// Creates a new password and stores only its encrypted form on the router, both in the
        /// cache and on the server object. The plain password is returned to the caller.
        /// </summary>
        public string GenerateAndSaveSqlPassword(DoorServiceRouter dsr)
        {
            var password = SqlCePassword.GeneratePassword();
            var encryptedPassword = SqlCePassword.EncryptPassword(password);

            //Save encryptedPassword to dsr and in cache manager
            CacheManager.Dsr.UpdateProperty(dsr.GUID, nameof(DoorServiceRouter.SqlCePassword), encryptedPassword);
            Util.UpdateObject(ClientServerConnection.Instance, dsr.ObjectKey, nameof(DoorServiceRouter.SqlCePassword), encryptedPassword);

            return password;
        }
    }
}
