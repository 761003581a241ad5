/*
 * Defines the SQLite mapping for access-mode rows, one per access-mode GUID, storing the access
 * point id and the last-modified time. The storage class adds nothing to the generic one.
 */
using System;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class SQLiteAccessModeDataStorage : SQLiteDataStorage<SQLiteAccessModeRecord>
    {
        public SQLiteAccessModeDataStorage(SQLiteConnectionManager connectionManager)
            : base(connectionManager)
        {
        }
    }

    [SQLiteTable("AccessMode")]
    public class SQLiteAccessModeRecord : SQLiteRecord
    {
        public SQLiteAccessModeRecord()
        {
        }

        public SQLiteAccessModeRecord(Common.AssaAbloyObjects.AssaAbloyAccessMode accessMode, string accessPointId)
        {
            AccessModeGuid = accessMode.GUID;
            // A null access point id becomes the empty GUID's string form, since this column is
            // not declared nullable.
            AccessPointId = accessPointId ?? Guid.Empty.ToString();
            LastModifiedTime = accessMode.LastModifiedTime;
        }

        [SQLiteColumn("AccessModeGuid", "uniqueidentifier", 0, true)]
        public Guid AccessModeGuid { get; set; }

        [SQLiteColumn("AccessPointId", "nvarchar(36)", 1)]
        public string AccessPointId { get; set; }

        [SQLiteColumn("LastModifiedTime", "datetime", 2)]
        public DateTime LastModifiedTime { get; set; }

        /// <summary>
        /// Clone also carries over the inherited Command and Status, not just the three column
        /// values.
        /// </summary>
        public override SQLiteRecord Clone()
        {
            return new SQLiteAccessModeRecord
            {
                AccessModeGuid = AccessModeGuid,
                AccessPointId = AccessPointId,
                LastModifiedTime = LastModifiedTime,
                Command = Command,
                Status = Status
            };
        }
    }
}
