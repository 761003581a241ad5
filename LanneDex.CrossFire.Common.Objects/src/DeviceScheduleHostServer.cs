namespace LanneDex.CrossFire.Common.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Properties;

    /// <summary>
    /// DeviceScheduleHostServer.
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    public class DeviceScheduleHostServer : DeviceSchedule
    {
        /// <summary>
        /// Initializes a new instance of the DeviceScheduleHostServer class.
        /// </summary>
        /// <param name="schedule">The Schedule Base.</param>
        public DeviceScheduleHostServer(ScheduleBase schedule)
            : base(schedule)
        {
        }

        /// <summary>
        /// Gets ShortName
        /// </summary>
        public override string ShortName
        {
            get
            {
                return Resources.DeviceScheduleHostServer_ShortName;
            }
        }

        /// <summary>
        /// Gets OrderInList
        /// </summary>
        public override int OrderInList
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Get ToString
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Get BehaiviorMessageTitle
        /// </summary>
        public override string GetBehaviorMessageTitle()
        {
            return Resources.DeviceScheduleHostServer_TitleUC1;
        }

        /// <summary>
        /// Get BehaiviorMessage
        /// </summary>
        public override string GetBehaviorMessage()
        {
            return Resources.DeviceScheduleHostServer_UC1;
        }

        /// <summary>
        /// Get Name
        /// </summary>
        public override string GetName()
        {
            return Resources.DeviceScheduleHostServer_Name1;
        }

        /// <summary>
        /// Determines if the schedule is active.
        /// </summary>
        /// <param name="currentDT">The current DateTiem</param>
        /// <param name="activeHolidayIDs">Active Holiday IDs.</param>
        /// <param name="activeHolidayGroupIDs">The Active Holiday Group Ids.</param>
        public override bool IsScheduleActive(DateTime currentDT, HashSet<int> activeHolidayIDs, HashSet<int> activeHolidayGroupIDs)
        {
            // There is nothing to evaluate without a schedule, and template schedules are never
            // treated as active.
            if (this.Schedule == null)
            {
                return false;
            }

            if (this.Schedule.Template)
            {
                return false;
            }

            // Sized to the full holiday list, which is the most that can match.
            List<TimeInterval> activeHolidayGroupTimeIntervals = new List<TimeInterval>(this.GetHolidayTimeIntList().Count);

            // Intervals are chosen by group id, so any interval belonging to an active holiday
            // group counts, whatever its duration.
            if (activeHolidayGroupIDs.Count > 0)
            {
                // Pick a list of time intervals
                foreach (TimeInterval interval in this.GetHolidayTimeIntList())
                {
                    if (activeHolidayGroupIDs.Contains(interval.HolidayGroupId))
                    {
                        activeHolidayGroupTimeIntervals.Add(interval);
                    }
                }
            }

            // Check their validity - also Time could have changed since last check
            DateTime now = DateTime.Now;
            // Today's date is combined with the hour and minute of currentDT, with seconds
            // dropped, because the interval start and end times are compared on today's date. For
            // example, currentDT 14:37:59 on any date gives today at 14:37:00.
            DateTime currentTime = new DateTime(now.Year, now.Month, now.Day, currentDT.Hour, currentDT.Minute, 0);

            // When any active holiday group has intervals, the regular intervals are ignored
            // completely, even if none of the holiday intervals covers this time.
            if (activeHolidayGroupTimeIntervals.Count == 0)
            {
                // No Logical override - Process the non-holiday group time intervals
                foreach (TimeInterval tInt in this.GetRegularTimeIntList())
                {
                    // Start is inclusive and end is exclusive. The day of week comes from
                    // currentDT, not from today.
                    if (((currentTime.CompareTo(tInt.StartTimeAsDateTime) >= 0)
                                && (currentTime.CompareTo(tInt.EndTimeAsDateTime) < 0))
                            && (tInt.DayIsActive(TimeInterval.ConvertToOurDaysOfWeek(currentDT.DayOfWeek))))
                    {
                        return true;
                    }
                }
            }
            else
            {
                // Logical override in Control
                // Check the list of materialised active holiday timeIntervals (since try to stop 'overlaps')
                foreach (TimeInterval holidayTInt in activeHolidayGroupTimeIntervals)
                {
                    // Holiday intervals are checked by time only; no day-of-week test applies to
                    // them.
                    if ((currentTime.CompareTo(holidayTInt.StartTimeAsDateTime) >= 0)
                        && (currentTime.CompareTo(holidayTInt.EndTimeAsDateTime) < 0))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
