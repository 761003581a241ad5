/*
 * Stores per-reader change tracking in SQLite, with one row per reader GUID. Each row holds the
 * last-modified times of the reader and of its door, magnetic card fields and scheduler.
 * ReaderManager looks rows up by reader GUID under the shared lock, and the storage class caches
 * the ReaderGuid column's metadata at construction.
 */
using System;
using System.Data.SqlTypes;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class ReaderManager : SQLiteDataManagerBase<SQLiteReaderRecord>
    {
        public ReaderManager(SQLiteConnectionManager connectionManager)
            : base(new SqlReaderDataStorage(connectionManager))
        {
        }

        public SQLiteReaderRecord GetByReaderGuid(Guid readerGuid)
        {
            if (readerGuid == Guid.Empty)
            {
                // An empty GUID returns null at once; otherwise the GUID's string form is the
                // lookup key.
                return null;
            }

            lock (Locker)
            {
                return GetByKey(readerGuid.ToString());
            }
        }
    }

    [SQLiteTable("Reader")]
    public class SQLiteReaderRecord : SQLiteRecord
    {
        public SQLiteReaderRecord()
        {
        }

        public SQLiteReaderRecord(IReader reader, IDoor door, AssaAbloyMagCardFields magCardFields,
            AssaAbloyScheduler scheduler)
        {
            // The reader itself is required; only the other three arguments may be null.
            ReaderGuid = reader.GUID;
            ReaderLastModifiedTime = reader.LastModifiedTime;
            // A missing door, card-field set or scheduler is recorded as SqlDateTime.MinValue
            // rather than DateTime.MinValue, matching the fallback used for badges.
            DoorLastModifiedTime = door?.LastModifiedTime ?? (DateTime)SqlDateTime.MinValue;
            MagCardFieldsLastModifiedTime = magCardFields?.LastModifiedTime ?? (DateTime)SqlDateTime.MinValue;
            SchedulerLastModifiedTime = scheduler?.LastModifiedTime ?? (DateTime)SqlDateTime.MinValue;
        }

        [SQLiteColumn("ReaderGuid", "uniqueidentifier", 0, true)]
        public Guid ReaderGuid { get; set; }

        [SQLiteColumn("ReaderLastModifiedTime", "datetime", 1)]
        public DateTime ReaderLastModifiedTime { get; set; }

        [SQLiteColumn("DoorLastModifiedTime", "datetime", 2)]
        public DateTime DoorLastModifiedTime { get; set; }

        [SQLiteColumn("MagCardFieldsLastModifiedTime", "datetime", 3)]
        public DateTime MagCardFieldsLastModifiedTime { get; set; }

        [SQLiteColumn("SchedulerLastModifiedTime", "datetime", 4)]
        public DateTime SchedulerLastModifiedTime { get; set; }

        /// <summary>
        /// Copies all five column values plus the inherited Command and Status.
        /// </summary>
        public override SQLiteRecord Clone()
        {
            return new SQLiteReaderRecord
            {
                ReaderGuid = ReaderGuid,
                ReaderLastModifiedTime = ReaderLastModifiedTime,
                DoorLastModifiedTime = DoorLastModifiedTime,
                MagCardFieldsLastModifiedTime = MagCardFieldsLastModifiedTime,
                SchedulerLastModifiedTime = SchedulerLastModifiedTime,
                Status = Status,
                Command = Command
            };
        }
    }

    public class SqlReaderDataStorage : SQLiteDataStorage<SQLiteReaderRecord>
    {
        private readonly SQLiteColumnAttribute _readerGuidColumn;

        public SqlReaderDataStorage(SQLiteConnectionManager connectionManager)
            : base(connectionManager)
        {
            _readerGuidColumn = Columns.Find(x => x.ColumnName == "ReaderGuid");
        }
    }
}
