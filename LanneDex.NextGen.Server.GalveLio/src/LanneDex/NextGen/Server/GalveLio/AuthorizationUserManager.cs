/*
 * Looks up and removes records that link an authorization id to a user id, working over the
 * records the base manager holds. Lookups by user, authorization or clearance scan GetAll and
 * filter in memory. The pair lookup goes straight to the storage key built from both ids. Every
 * lookup and delete runs under the shared Locker. An empty id or an empty Guid returns an empty
 * list (null for the pair) without taking the lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class AuthorizationUserManager : SQLiteDataManagerBase<SQLiteAuthorizationUserRecord>
    {
        public AuthorizationUserManager(SQLiteConnectionManager connectionManager)
            : base(new SqlAuthorizationUserDataStorage(connectionManager))
        { }

        #region Public methods

        public List<SQLiteAuthorizationUserRecord> GetByUserId(string userId)
        {
            if (string.IsNullOrEmpty(userId))
                return new List<SQLiteAuthorizationUserRecord>();

            lock (Locker)
                return GetAll().Where(x => x.UserId == userId).ToList();
        }

        public List<SQLiteAuthorizationUserRecord> GetByAuthorizationId(string authorizationId)
        {
            if (string.IsNullOrEmpty(authorizationId))
                return new List<SQLiteAuthorizationUserRecord>();

            lock (Locker)
                return GetAll().Where(x => x.AuthorizationId == authorizationId).ToList();
        }

        /// <summary>
        /// The two ids together form the record key, so this finds at most one record without
        /// scanning.
        /// </summary>
        public SQLiteAuthorizationUserRecord GetByAuthorizationIdAndUserId(string authorizationId, string userId)
        {
            if (string.IsNullOrEmpty(authorizationId) || string.IsNullOrEmpty(userId))
                return null;

            lock (Locker)
                return GetByKey(DataStorage.GetKey(authorizationId, userId));
        }

        public List<SQLiteAuthorizationUserRecord> GetByClearanceGuid(Guid clearanceGuid)
        {
            if (clearanceGuid == Guid.Empty)
                return new List<SQLiteAuthorizationUserRecord>();

            lock (Locker)
                return GetAll().Where(x => x.ClearanceGuid == clearanceGuid).ToList();
        }

        public void DeleteByUserId(string userId)
        {
            if (string.IsNullOrEmpty(userId))
                return;

            // GetByUserId takes Locker again inside this block, and C# lock is re-entrant on the
            // same thread. Holding it across both the query and the deletes keeps another thread
            // from changing the matching set in between.
            lock (Locker)
            {
                var records = GetByUserId(userId);
                foreach (var record in records)
                    Delete(record);
            }
        }

        public void DeleteByAuthorizationId(string authorizationId)
        {
            if (string.IsNullOrEmpty(authorizationId))
                return;

            lock (Locker)
            {
                var records = GetByAuthorizationId(authorizationId);
                foreach (var record in records)
                    Delete(record);
            }
        }

        #endregion
    }
}
