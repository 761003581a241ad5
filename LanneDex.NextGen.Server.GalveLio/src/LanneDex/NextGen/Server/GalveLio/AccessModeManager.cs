/*
 * Looks up access-mode records held by the SQLite data layer, keyed by the access mode's GUID in
 * string form.
 */
using System;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class AccessModeManager : SQLiteDataManagerBase<SQLiteAccessModeRecord>
    {
        private readonly SQLiteAccessModeDataStorage _dataStorage;

        public AccessModeManager(SQLiteConnectionManager connectionManager)
            : base(new SQLiteAccessModeDataStorage(connectionManager))
        {
            _dataStorage = (SQLiteAccessModeDataStorage)DataStorage;
        }

        public SQLiteAccessModeRecord GetByAccessModeGuid(Guid accessModeGuid)
        {
            // Guid.Empty is never a real key, so it returns null without taking the lock.
            if (accessModeGuid == Guid.Empty)
            {
                return null;
            }

            lock (Locker)
            {
                return GetByKey(accessModeGuid.ToString());
            }
        }
    }
}
