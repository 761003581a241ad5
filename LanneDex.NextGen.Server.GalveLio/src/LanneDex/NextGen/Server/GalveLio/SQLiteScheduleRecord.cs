/*
 * Defines the SQLite row for a schedule's day periods, keyed by the pair of schedule GUID and
 * day-period id, so a schedule has one row per period.
 */
using System;

namespace LanneDex.NextGen.Server.GalveLio
{
    [SQLiteTable("Schedule")]
    public class SQLiteScheduleRecord : SQLiteRecord
    {
        public SQLiteScheduleRecord()
        {
        }

        public SQLiteScheduleRecord(Guid scheduleGuid)
        {
            ScheduleGuid = scheduleGuid;
        }

        /// <summary>
        /// Chains to the GUID constructor and then sets the day period; the single-argument form
        /// leaves DayPeriodId null.
        /// </summary>
        public SQLiteScheduleRecord(Guid scheduleGuid, string dayPeriodId)
            : this(scheduleGuid)
        {
            DayPeriodId = dayPeriodId;
        }


        [SQLiteColumn("ScheduleGuid", "uniqueidentifier", 0, true)]
        public Guid ScheduleGuid { get; set; }

        [SQLiteColumn("DayPeriodId", "nvarchar(36)", 1, true)]
        public string DayPeriodId { get; set; }

        public override SQLiteRecord Clone()
        {
            return new SQLiteScheduleRecord
            {
                ScheduleGuid = ScheduleGuid,
                DayPeriodId = DayPeriodId,
                Command = Command,
                Status = Status
            };
        }
    }
}
