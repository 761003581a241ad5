/*
 * Queries authorization-to-door links held by the SQLite data layer, filtering the full record set
 * under the shared lock by authorization id or by door GUID.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class AuthorizationDoorManager : SQLiteDataManagerBase<SQLiteAuthorizationDoorRecord>
    {
        public AuthorizationDoorManager(SQLiteConnectionManager connectionManager)
            : base(new SqlAuthorizationDoorDataStorage(connectionManager))
        {
        }

        public List<SQLiteAuthorizationDoorRecord> GetByAuthorizationId(string authorizationId)
        {
            // Null or empty ids yield a new empty list, not null, so callers can iterate the
            // result directly.
            if (string.IsNullOrEmpty(authorizationId))
            {
                return new List<SQLiteAuthorizationDoorRecord>();
            }

            lock (Locker)
            {
                // Scans every record; ToList builds the result list while the lock is still held.
                return GetAll().Where(x => x.AuthorizationId == authorizationId).ToList();
            }
        }

        public List<SQLiteAuthorizationDoorRecord> GetByDoorGuid(Guid doorGuid)
        {
            if (doorGuid == Guid.Empty)
            {
                return new List<SQLiteAuthorizationDoorRecord>();
            }

            lock (Locker)
            {
                return GetAll().Where(x => x.DoorGuid == doorGuid).ToList();
            }
        }
    }
}
