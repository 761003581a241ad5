/*
 * Maps an access mode, and the access point it was read for, onto one row of the AccessMode table,
 * keyed by the mode's GUID and carrying the mode's last modification time.
 */
using LanneDex.NextGen.Common.AssaAbloyObjects;
using System;

namespace LanneDex.NextGen.Server.GalveLio
{
    [SqlCeTable("AccessMode")]
    public class SqlCeAccessModeRecord : SqlCeRecord
    {
        public SqlCeAccessModeRecord()
            : base()
        {
        }

        public SqlCeAccessModeRecord(AssaAbloyAccessMode accessMode, string accessPointId)
        {
            AccessModeGuid = accessMode.GUID;
            // A null access point is stored as the text form of Guid.Empty, because the column is
            // declared without isNullable and so is not nullable.
            AccessPointId = accessPointId ?? Guid.Empty.ToString();
            LastModifiedTime = accessMode.LastModifiedTime;
        }

        [SqlCeColumn("AccessModeGuid", SqlCeTypeNames.UniqueIdentifier, index: 0, isKey: true)]
        public System.Guid AccessModeGuid { get; set; }

        [SqlCeColumn("AccessPointId", SqlCeTypeNames.NVarChar36, index: 1)]
        public string AccessPointId { get; set; }

        [SqlCeColumn("LastModifiedTime", SqlCeTypeNames.DateTime, index: 2)]
        public DateTime LastModifiedTime { get; set; }

        /// <summary>
        /// Copies the three column values along with the change-tracking Command and Status, so the
        /// copy can be queued or edited apart from this record.
        /// </summary>
        public override SqlCeRecord Clone()
        {
            return new SqlCeAccessModeRecord()
            {
                AccessModeGuid = this.AccessModeGuid,
                AccessPointId = this.AccessPointId,
                LastModifiedTime = this.LastModifiedTime,
                Command = this.Command,
                Status = this.Status
            };
        }
    }
}
