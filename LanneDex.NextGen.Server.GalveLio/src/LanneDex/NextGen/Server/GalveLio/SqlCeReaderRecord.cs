/*
 * Describes one row of the Reader table, keyed by the reader's GUID. The row holds the last
 * modification times of the reader and of its door, its magnetic-card field settings and its
 * scheduler. Any of the last three objects may be absent, while the reader itself must be present
 * because its fields are read directly.
 */
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System;
using System.Data.SqlServerCe;

namespace LanneDex.NextGen.Server.GalveLio
{
    [SqlCeTable("Reader")]
    public class SqlCeReaderRecord : SqlCeRecord
    {
        public SqlCeReaderRecord()
        {
        }

        public SqlCeReaderRecord(IReader reader, IDoor door, AssaAbloyMagCardFields magCardFields, AssaAbloyScheduler scheduler)
        {
            ReaderGuid = reader.GUID;
            ReaderLastModifiedTime = reader.LastModifiedTime;
            // A missing door, card field set or scheduler is stored as SqlDateTime.MinValue, the
            // earliest value a SQL datetime column accepts, because the columns are not nullable.
            DoorLastModifiedTime = door != null ? door.LastModifiedTime : System.Data.SqlTypes.SqlDateTime.MinValue.Value;
            MagCardFieldsLastModifiedTime = magCardFields != null ? magCardFields.LastModifiedTime : System.Data.SqlTypes.SqlDateTime.MinValue.Value;
            SchedulerLastModifiedTime = scheduler != null ? scheduler.LastModifiedTime : System.Data.SqlTypes.SqlDateTime.MinValue.Value;
        }

        [SqlCeColumn("ReaderGuid", SqlCeTypeNames.UniqueIdentifier, 0, isKey: true)]
        public Guid ReaderGuid { get; set; }

        [SqlCeColumn("ReaderLastModifiedTime", SqlCeTypeNames.DateTime, 1)]
        public DateTime ReaderLastModifiedTime { get; set; }

        [SqlCeColumn("DoorLastModifiedTime", SqlCeTypeNames.DateTime, 2)]
        public DateTime DoorLastModifiedTime { get; set; }

        [SqlCeColumn("MagCardFieldsLastModifiedTime", SqlCeTypeNames.DateTime, 3)]
        public DateTime MagCardFieldsLastModifiedTime { get; set; }

        [SqlCeColumn("SchedulerLastModifiedTime", SqlCeTypeNames.DateTime, 4)]
        public DateTime SchedulerLastModifiedTime { get; set; }

        /// <summary>
        /// Copies all five columns with Status and Command, so the copy carries the same pending
        /// change.
        /// </summary>
        public override SqlCeRecord Clone()
        {
            return new SqlCeReaderRecord { ReaderGuid = ReaderGuid, ReaderLastModifiedTime = ReaderLastModifiedTime,
                DoorLastModifiedTime = DoorLastModifiedTime, MagCardFieldsLastModifiedTime = MagCardFieldsLastModifiedTime,
                    SchedulerLastModifiedTime = SchedulerLastModifiedTime, Status = this.Status, Command = this.Command };
        }
    }
}
