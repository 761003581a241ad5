/*
 * Describes one row of the Schedule table, which pairs a schedule GUID with one day-period id.
 * Both columns form the key, so one schedule is stored as one row per day period.
 */
using System;
using LanneDex.NextGen.Common.AssaAbloyObjects;

namespace LanneDex.NextGen.Server.GalveLio
{
    [SqlCeTable("Schedule")]
    public class SqlCeScheduleRecord : SqlCeRecord
    {
        public SqlCeScheduleRecord()
        {

        }

        public SqlCeScheduleRecord(Guid scheduleGuid)
        {
            ScheduleGuid = scheduleGuid;
        }

        /// <summary>
        /// Chains to the GUID constructor first and then sets the day period, leaving neither key
        /// column unset.
        /// </summary>
        public SqlCeScheduleRecord(Guid scheduleGuid, string dayPeriodId) : this(scheduleGuid)
        {
            DayPeriodId = dayPeriodId;
        }

        [SqlCeColumn("ScheduleGuid", SqlCeTypeNames.UniqueIdentifier, 0, true)]
        public Guid ScheduleGuid { get; set; }

        [SqlCeColumn("DayPeriodId", SqlCeTypeNames.NVarChar36, 1, true)]
        public string DayPeriodId { get; set; }

        public override SqlCeRecord Clone()
        {
            return new SqlCeScheduleRecord
            {
                ScheduleGuid = ScheduleGuid,
                DayPeriodId = DayPeriodId,
                Command = Command,
                Status = Status
            };
        }
    }
}
