/*
 * Looks up authorization records in SQLite-backed storage. Each lookup holds the base class's
 * Locker, and an empty id or empty GUID returns null without querying. GetAuthorizationId builds
 * on the clearance-and-schedule lookup and computes an id only when no record exists and the
 * caller asks for one.
 */
using System;
using System.Collections.Generic;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class AuthorizationManager : SQLiteDataManagerBase<SQLiteAuthorizationRecord>
    {
        private readonly SqlAuthorizationDataStorage _dataStorage;

        public AuthorizationManager(SQLiteConnectionManager connectionManager) : base(new SqlAuthorizationDataStorage(connectionManager))
        {
            // The cast relies on DataStorage holding the SqlAuthorizationDataStorage passed to the
            // base constructor. It gives typed access to the clearance queries used below.
            _dataStorage = (SqlAuthorizationDataStorage)this.DataStorage;
        }

        public SQLiteAuthorizationRecord GetByAuthorizationId(string authorizationId)
        {
            if (string.IsNullOrEmpty(authorizationId))
            {
                return null;
            }

            lock (Locker)
            {
                return GetByKey(authorizationId); 
            }
        }

        public List<SQLiteAuthorizationRecord> GetByClearanceGuid(Guid clearanceGuid)
        {
            if (clearanceGuid == Guid.Empty)
            {
                return null;
            }

            lock (Locker)
            {
                return _dataStorage.GetByClearanceGuid(clearanceGuid);
            }
        }

        public SQLiteAuthorizationRecord GetByClearanceAndScheduleGuids(Guid clearanceGuid, Guid scheduleGuid)
        {
            if (clearanceGuid == Guid.Empty || scheduleGuid == Guid.Empty)
            {
                return null;
            }

            lock (Locker)
            {
                return _dataStorage.Get(clearanceGuid, scheduleGuid);
            }
        }

        public string GetAuthorizationId(Guid clearanceGuid, Guid scheduleGuid, bool createIfNotExist)
        {
            SQLiteAuthorizationRecord record = GetByClearanceAndScheduleGuids(clearanceGuid, scheduleGuid);
            if (record != null)
            {
                return record.Id;
            }
            
            // Nothing is stored here: the fallback id is computed from the two GUIDs by
            // Util.GetAuthorizationId. If either GUID is empty, the lookup above returns null, so
            // this fallback is also reached for empty GUIDs.
            return createIfNotExist ? Util.GetAuthorizationId(clearanceGuid, scheduleGuid) : null;
        }
    }
}
