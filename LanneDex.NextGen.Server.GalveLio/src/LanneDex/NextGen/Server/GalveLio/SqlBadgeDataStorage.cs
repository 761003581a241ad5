/*
 * Badge storage with two lookups that scan the in-memory Cache rather than the database.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class SqlBadgeDataStorage : SQLiteDataStorage<SQLiteBadgeRecord>
    {
        public SqlBadgeDataStorage(SQLiteConnectionManager connectionManager) : base(connectionManager)
        {
        }

        #region Public methods

        /// <summary>
        /// Each call scans every cached value and returns a new list, which is empty when nothing
        /// matches.
        /// </summary>
        public List<SQLiteBadgeRecord> GetAllFromMemoryByBadgeGuid(Guid badgeGuid)
        {
            return Cache.Values.Where(x => x.BadgeGuid == badgeGuid).ToList();
        }

        /// <summary>
        /// String == matches a null key only against records whose key is also null.
        /// </summary>
        public List<SQLiteBadgeRecord> GetAllFromMemoryByCredentialKey(string credentialKey)
        {
            return Cache.Values.Where(x => x.CredentialKey == credentialKey).ToList();
        }
        #endregion
    }
}
