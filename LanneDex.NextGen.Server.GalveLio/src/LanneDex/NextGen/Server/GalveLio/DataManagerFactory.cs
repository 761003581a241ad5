/*
 * Keeps one DataManager per Guid in a static dictionary guarded by a single lock. GetDataManager
 * creates and initializes a manager on first request; DisposeDataManager stops it without saving,
 * deletes its database and forgets it.
 */
using System;
using System.Collections.Generic;
using JALBERIO.CCURE9000.P2000.Integration.Driver.Shared;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.NextGen.Server.GalveLio
{
    public static class DataManagerFactory
    {
        private static readonly object InnerLock = new object();
        private static readonly Dictionary<Guid, DataManager> Managers = new Dictionary<Guid, DataManager>();
        
        public static DataManager GetDataManager(Guid guid)
        {
            lock (InnerLock)
            {
                if (Managers.TryGetValue(guid, out var manager))
                    return manager;

                manager = new DataManager(guid);
                // Initialize runs inside the lock, so other callers wait until the database is
                // open. Initialize handles its own failures, so the manager is stored even when
                // opening failed.
                manager.Initialize();

                Managers.Add(guid, manager);
                return manager;
            }
        }

        public static bool DisposeDataManager(Guid guid)
        {
            lock (InnerLock)
            {
                // An unknown Guid returns true. If stopping or deleting throws, the entry stays
                // registered and false is returned.
                if (!Managers.TryGetValue(guid, out var manager))
                    return true;

                try
                {
                    manager.StopAll(false);
                    manager.DeleteDataStorage();
                    Managers.Remove(guid);
                    return true;
                }
                catch (Exception ex)
                {
                    Loggers.Driver.Error("AAL-E8370: " + ex.Message);
                    return false;
                }
            }
        }
    }
}
