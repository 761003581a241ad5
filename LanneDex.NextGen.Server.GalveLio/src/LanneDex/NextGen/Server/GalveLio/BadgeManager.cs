/*
 * Badge-record manager that adds lookups by badge Guid and by credential key, each answered from
 * the storage's in-memory cache under Locker.
 */
using System;
using System.Collections.Generic;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class BadgeManager : SQLiteDataManagerBase<SQLiteBadgeRecord>
    {
        private readonly SqlBadgeDataStorage _badgeDataStorage;

        public BadgeManager(SQLiteConnectionManager connectionManager) : base(new SqlBadgeDataStorage(connectionManager))
        {
            // The base was handed a SqlBadgeDataStorage in this constructor, so the cast recovers
            // that type and its cache lookups.
            _badgeDataStorage = (SqlBadgeDataStorage)DataStorage;
        }

        #region Public methods

        public List<SQLiteBadgeRecord> GetAllByBadgeGuid(Guid badgeGuid)
        {
            lock (Locker)
            {
                return _badgeDataStorage.GetAllFromMemoryByBadgeGuid(badgeGuid);
            }
        }

        public List<SQLiteBadgeRecord> GetAllByCredentialKey(string credentialKey)
        {
            lock (Locker)
            {
                return _badgeDataStorage.GetAllFromMemoryByCredentialKey(credentialKey);
            }
        }

        #endregion
    }
}
