/*
 * Maps authorization rows to SQLite and indexes them in memory two ways: by authorization Id and
 * by the clearance–schedule pair. GetRecordKeys supplies both keys, Get resolves a pair through
 * the second, and GetByClearanceGuid scans the cache. Record equality and hashing use only Id, and
 * Distinct relies on that.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class SqlAuthorizationDataStorage : SQLiteDataStorage<SQLiteAuthorizationRecord>
    {
        public SqlAuthorizationDataStorage(SQLiteConnectionManager connectionManager)
            : base(connectionManager)
        {
        }

        /// <summary>
        /// Returns two keys per record: the Id, and the GetKey combination of clearance and
        /// schedule, which is the same form Get builds for its lookup.
        /// </summary>
        protected override List<object> GetRecordKeys(SQLiteAuthorizationRecord record)
        {
            var result = new List<object>();
            result.Add(record.Id);
            result.Add(GetKey(record.ClearanceGuid, record.ScheduleGuid));
            return result;
        }

        public SQLiteAuthorizationRecord Get(Guid clearanceGuid, Guid scheduleGuid)
        {
            return GetFromMemory(GetKey(clearanceGuid, scheduleGuid));
        }

        public List<SQLiteAuthorizationRecord> GetByClearanceGuid(Guid clearanceGuid)
        {
            if (clearanceGuid == Guid.Empty)
            {
                return new List<SQLiteAuthorizationRecord>();
            }

            // Distinct uses the Id-based Equals and GetHashCode below, so cache entries that share
            // an Id appear once in the result; an empty GUID returns an empty list instead.
            return Cache.Values.Where(x => x.ClearanceGuid == clearanceGuid).Distinct().ToList();
        }
    }

    [SQLiteTable("Authorizations")]
    public class SQLiteAuthorizationRecord : SQLiteRecord
    {
        public SQLiteAuthorizationRecord()
        {
        }

        public SQLiteAuthorizationRecord(string authorizationId)
        {
            Id = authorizationId;
        }

        public SQLiteAuthorizationRecord(string authorizationId, Guid clearanceGuid, Guid scheduleGuid,
            string authorizationType)
        {
            Id = authorizationId;
            ClearanceGuid = clearanceGuid;
            ScheduleGuid = scheduleGuid;
            // A null type is stored as "Unknown".
            AuthorizationType = authorizationType ?? "Unknown";
        }

        [SQLiteColumn("Id", "nvarchar(36)", 0, true)]
        public string Id { get; set; }

        [SQLiteColumn("ClearanceGuid", "uniqueidentifier", 1)]
        public Guid ClearanceGuid { get; set; }

        [SQLiteColumn("ScheduleGuid", "uniqueidentifier", 2)]
        public Guid ScheduleGuid { get; set; }

        [SQLiteColumn("AuthorizationType", "nvarchar(50)", 3)]
        public string AuthorizationType { get; set; }

        public override SQLiteRecord Clone()
        {
            return new SQLiteAuthorizationRecord
            {
                Id = Id,
                ClearanceGuid = ClearanceGuid,
                ScheduleGuid = ScheduleGuid,
                AuthorizationType = AuthorizationType,
                Status = Status,
                Command = Command
            };
        }

        /// <summary>
        /// Two records are equal when their Ids match, whatever their clearance, schedule or type.
        /// </summary>
        public override bool Equals(object obj)
        {
            var objLocal = obj as SQLiteAuthorizationRecord;
            if (objLocal == null) return false;
            return Id == objLocal.Id;
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
    }
}
