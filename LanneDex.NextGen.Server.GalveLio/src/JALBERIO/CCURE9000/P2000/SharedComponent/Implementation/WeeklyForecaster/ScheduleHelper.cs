/*
 * Turns a schedule into seven per-day lists of active intervals, with Monday at index 0 and Sunday
 * at 6, each interval in seconds from midnight. GetSevenDaysActiveTimePairs builds the lists from
 * the day flags of the schedule's intervals. When intervals name holiday groups, it gathers the
 * matching holidays from HolidayProvider and cuts them into single-day slices with
 * GetHolidaysList. It subtracts each slice from its weekday's list, then adds back the parts
 * covered by that group's override intervals. Overrides come after the subtraction so it cannot
 * erase them. The lists are changed in place and must be List<ActiveTimePair>.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.WeeklyForecaster;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.WeeklyForecaster
{
    public class ScheduleHelper : IScheduleHelper
    {
        private readonly IHolidayProvider _holidayProvider = new HolidayProvider();
        /// <summary>
        /// Gets time pair collection for seven days in a week after calculates active time pairs.
        /// </summary>
        /// <param name="scheduleData">Active time pairs for this schedule.</param>
        /// <param name="holidayGroups">Holiday group.</param>
        /// <param name="holidays">Holidays list.</param>
        /// <returns>Return calculated active time pairs.</returns>
        public IEnumerable<ITimePair>[] GetSevenDaysActiveTimePairs(ScheduleItem scheduleData, List<GroupMember> holidayGroups, List<Holiday> holidays)
        {
            var timeZone = GetActiveTimePairs(scheduleData);

            // Only group IDs above -1 are collected. Memberships are then kept only for those
            // groups, as holiday-ID and group-ID pairs.
            var holidayGroupIds = scheduleData.TimeIntervals.Cast<TimeInterval>().Select(timeInterval => timeInterval.HolidayGroupId).Where(holidayGroupId => holidayGroupId > -1).ToList();
            var holidayWithGroupId = holidayGroups.Where(groupMember => holidayGroupIds.Contains(groupMember.GroupID)).Select(groupMember => new HolidayAndGroupRelation { TargetObjectID = groupMember.TargetObjectID, GroupID = groupMember.GroupID }).ToList();
            // With no matching memberships all holiday steps are skipped, and only the union at
            // the end runs.
            if (holidayWithGroupId.Count > 0)
            {
                // These are the holidays whose ObjectID belongs to a referenced group. The query
                // is deferred, so it is evaluated again by each provider call and filter below.
                var holidaysBelongsToSchedule = holidays == null ? null : holidays.Where(holiday => holidayWithGroupId.Select(x => x.TargetObjectID).Contains(holiday.ObjectID));

                var nonRecurringHolidaysList = _holidayProvider.GetNonRecurringHolidays(holidaysBelongsToSchedule, holidayWithGroupId);
                var weeklyRecurringHolidaysList = _holidayProvider.GetWeeklyRecurringHolidays(holidaysBelongsToSchedule == null ? null : holidaysBelongsToSchedule.Where(holiday => holiday.RecurrenceType == HolidayRecurrenceTypes.Weekly), holidayWithGroupId);
                var monthlyYearlyRecurringHolidaysList = _holidayProvider.GetMonthlyYearlyRecurringHolidays(holidaysBelongsToSchedule == null ? null : holidaysBelongsToSchedule.Where(holiday => holiday.RecurrenceType == HolidayRecurrenceTypes.MonthlyYearly), holidayWithGroupId);

                // allHolidays is the same list instance returned for non-recurring holidays, so
                // both AddRange calls also extend that list.
                var allHolidays = nonRecurringHolidaysList;
                allHolidays.AddRange(weeklyRecurringHolidaysList);
                allHolidays.AddRange(monthlyYearlyRecurringHolidaysList);

                // Subtraction runs only when a holiday list was supplied. The override step below
                // runs either way on whatever allHolidays holds.
                if (holidays != null)
                    AdjustHolidayToActiveTimePairs(allHolidays, timeZone);

                // Override intervals are those with a holiday group and a positive duration,
                // grouped by group. Start and End are seconds from midnight: StartTime 08:00 with
                // a 2-hour DurationTime gives 28800 to 36000.
                var holidayTimePairMap = scheduleData.TimeIntervals.Cast<TimeInterval>().Where(timeInterval => timeInterval.HolidayGroupId > -1 && timeInterval.DurationTime.TotalSeconds > 0).
                    Select(timeInterval => new { Start = timeInterval.StartTime.TotalSeconds, End = timeInterval.StartTime.TotalSeconds + timeInterval.DurationTime.TotalSeconds, timeInterval.HolidayGroupId }).GroupBy(x => x.HolidayGroupId);

                foreach (var timePairs in holidayTimePairMap)
                {
                    // Each override interval applies only to holidays whose Groups contain its
                    // group.
                    var currentHolidaysList = allHolidays.Where(x => x.Groups.Contains(timePairs.Key));
                    foreach (var timePair in timePairs)
                    {
                        AdjustHolidayOverride(currentHolidaysList, (int)timePair.Start, (int)timePair.End, timeZone);
                    }
                }
            }
            
            // The array is passed to CalculationWrapper.UnionCalculatorOfTimePairs after all
            // holiday changes, and that same array is returned.
            CalculationWrapper.UnionCalculatorOfTimePairs(timeZone);
            return timeZone;
        }

        /// <summary>
        /// Subtracts every holiday slice from the list of the weekday the slice starts on. The end
        /// is the start plus the whole duration, so it can exceed a day without wrapping. For
        /// example, a slice from Saturday 10:00 to the next midnight becomes 36000 to 86400 on
        /// index 5, not 36000 to 0.
        /// </summary>
        public void AdjustHolidayToActiveTimePairs(IEnumerable<HolidayCustomDataStructure> holidayTimePairs, IEnumerable<ITimePair>[] timeZone)
        {
            var holidaysList = GetHolidaysList(holidayTimePairs);

            foreach (var holidays in holidaysList)
            {
                var holidayStartTime =  holidays.Item1;
                var holidayEndTime = holidays.Item2;
                var duration = holidayEndTime - holidayStartTime;
                long holidayStartSec = (holidayStartTime.Hour * 60 * 60) + (holidayStartTime.Minute * 60) + holidayStartTime.Second;
                long holidayEndSec = holidayStartSec + (duration.Days * 24 * 60 * 60) + (duration.Hours * 60 * 60) + (duration.Minutes * 60) + duration.Seconds;

                int index = (holidayStartTime.DayOfWeek == 0) ? 6 : (int)holidayStartTime.DayOfWeek - 1; //starting from 0 and Monday is 0. In .net dayofweek is starting witn Sunday with 0.
                DoHolidayAdjustment((int)holidayStartSec, (int)holidayEndSec, timeZone[index]);
            }
        }

        /// <summary>
        /// For each slice of the given holidays, adds back the part that falls inside the override
        /// window overrideStart to overrideEnd. The pair goes on the list of the slice's starting
        /// weekday.
        /// </summary>
        public void AdjustHolidayOverride(IEnumerable<HolidayCustomDataStructure> holidayDetails, int overrideStart, int overrideEnd, IEnumerable<ITimePair>[] timeZone)
        {
            var holidaysList = GetHolidaysList(holidayDetails);

            foreach (var holidays in holidaysList)
            {
                var holidayStartTime = holidays.Item1;
                var holidayEndTime = holidays.Item2;

                int index = (holidayStartTime.DayOfWeek == 0) ? 6 : (int)holidayStartTime.DayOfWeek - 1; //starting from 0 and Monday is 0. In .net dayofweek is starting witn Sunday with 0.

                DoHolidayOverrideAdjustment(overrideStart, overrideEnd,holidayStartTime, holidayEndTime, timeZone[index]);
            }
        }

        /// <summary>
        /// Select builds ActiveTimePair objects, so ToList yields a List&lt;ActiveTimePair&gt;. The
        /// casts in DoHolidayAdjustment and DoHolidayOverrideAdjustment depend on that concrete
        /// type.
        /// </summary>
        private IEnumerable<ITimePair> GetTimePairs(IEnumerable<TimeInterval> schedule, Func<TimeInterval, bool> dayFilter)
        {
            return schedule.Where(dayFilter).
                Select(timeInterval => new ActiveTimePair((int)timeInterval.StartTime.TotalSeconds, (int)(timeInterval.StartTime.TotalSeconds + timeInterval.DurationTime.TotalSeconds))).ToList();
        }

        /// <summary>
        /// Each day gets its own list and its own pair objects. An interval flagged for several
        /// days can therefore be cut differently on each day.
        /// </summary>
        private IEnumerable<ITimePair>[] GetActiveTimePairs(ScheduleItem schedule)
        {
            var sevenDayTimePairs = new IEnumerable<ITimePair>[7];

            var timeIntervals = schedule.TimeIntervals.Cast<TimeInterval>();
            sevenDayTimePairs[0] = GetTimePairs(timeIntervals, x => x.Monday); //Mondat time pairs.
            sevenDayTimePairs[1] = GetTimePairs(timeIntervals, x => x.Tuesday);
            sevenDayTimePairs[2] = GetTimePairs(timeIntervals, x => x.Wednesday);
            sevenDayTimePairs[3] = GetTimePairs(timeIntervals, x => x.Thursday);
            sevenDayTimePairs[4] = GetTimePairs(timeIntervals, x => x.Friday);
            sevenDayTimePairs[5] = GetTimePairs(timeIntervals, x => x.Saturday);
            sevenDayTimePairs[6] = GetTimePairs(timeIntervals, x => x.Sunday);

            return sevenDayTimePairs;
        }

        /// <summary>
        /// Get holiday list with start time and end time of all holidays.
        /// We need to split holiday (start and end times) if it is more than 1 day differences.
        /// </summary>
        /// <param name="holidayDetails">All holiday details.</param>
        /// <returns>Return all holidays with splitted list (if applicable). So, the source for holiday adjustment is ready.</returns>
        private List<Tuple<DateTime, DateTime>> GetHolidaysList(IEnumerable<HolidayCustomDataStructure> holidayDetails)
        {
            List<Tuple<DateTime, DateTime>> list = new List<Tuple<DateTime, DateTime>>();

            foreach (var holiday in holidayDetails)
            {
                // A holiday is split when it runs into a later year or month, spans more than one
                // day number, or ends on the next day after midnight. A holiday that ends exactly
                // at the next midnight is kept whole.
                if (holiday.EndDateTime.Year > holiday.StartDateTime.Year ||
                    holiday.EndDateTime.Month > holiday.StartDateTime.Month ||
                    holiday.EndDateTime.Day - holiday.StartDateTime.Day > 1 ||
                    (holiday.EndDateTime.Day - holiday.StartDateTime.Day == 1 && holiday.EndDateTime > new DateTime(holiday.EndDateTime.Year, holiday.EndDateTime.Month, holiday.EndDateTime.Day, 0, 0, 0)) )
                {
                    // Example: 10:00 on day 19 to 06:00 on day 21 is cut into three slices. The
                    // loop yields day 19 10:00 to day 20 00:00 and day 20 00:00 to day 21 00:00,
                    // and the tail after it yields day 21 00:00 to 06:00. Each slice lies within
                    // one weekday.
                    DateTime startDate = holiday.StartDateTime;
                    DateTime timeFrameStartDate= new DateTime(startDate.Year, startDate.Month, startDate.Day).AddDays(1);

                    while(timeFrameStartDate <= holiday.EndDateTime)
                    {
                        // Slicing stops once the next midnight passes the end of the forecast
                        // window.
                        if (timeFrameStartDate > CalculationWrapper.EndOfForecastCalcualtion)
                            break;

                        // Slices starting before the forecast window are skipped, but the walk
                        // still moves forward a day.
                        if (startDate >= CalculationWrapper.StartOfForecastCalcualtion)
                        {
                            list.Add(new Tuple<DateTime, DateTime>(startDate, timeFrameStartDate)); //h1 =  2015 - 09 - 19 00: 00:00  2015 - 09 - 20 00:00:00
                        }

                        startDate = timeFrameStartDate;
                        timeFrameStartDate = timeFrameStartDate.AddDays(1);
                    }

                    // The last partial day is added only when it is non-empty and ends before the
                    // forecast end. It is empty when the holiday ends exactly at midnight.
                    timeFrameStartDate = holiday.EndDateTime;
                    if (!(startDate == timeFrameStartDate) && timeFrameStartDate < CalculationWrapper.EndOfForecastCalcualtion)
                        list.Add(new Tuple<DateTime, DateTime>(startDate, timeFrameStartDate));
                }
                else
                {
                    // Holidays within one day are added whole, without the forecast-window checks
                    // used above.
                    list.Add(new Tuple<DateTime, DateTime>(holiday.StartDateTime, holiday.EndDateTime));
                }                
            }

            return list;
        }

        /// <summary>
        /// Removes the span holidayStart to holidayEnd from one day's pairs. A fully covered pair
        /// is dropped, and a pair overlapping at one edge keeps its uncovered side. A pair that
        /// contains the holiday splits in two. Pairs that do not overlap, or only touch, stay
        /// unchanged.
        /// </summary>
        private void DoHolidayAdjustment(int holidayStart, int holidayEnd, IEnumerable<ITimePair> dayTimePairs)
        {
            var dayPairList = (List<ActiveTimePair>)dayTimePairs;
            List<ActiveTimePair> removeList = new List<ActiveTimePair>();
            List<ActiveTimePair> addList = new List<ActiveTimePair>();

            foreach (var timePairs in dayPairList)
            {

                if (holidayStart <= timePairs.StartTime && holidayEnd >= timePairs.EndTime)
                {
                    removeList.Add(timePairs);
                }
                else if (holidayStart <= timePairs.StartTime && holidayEnd > timePairs.StartTime && holidayEnd < timePairs.EndTime)
                {
                    removeList.Add(timePairs);
                    addList.Add(new ActiveTimePair(holidayEnd, timePairs.EndTime));
                }
                else if (holidayStart > timePairs.StartTime && holidayStart < timePairs.EndTime && timePairs.EndTime <= holidayEnd)
                {
                    removeList.Add(timePairs);
                    addList.Add(new ActiveTimePair(timePairs.StartTime, holidayStart));
                }
                else if (holidayStart > timePairs.StartTime && holidayEnd < timePairs.EndTime)
                {
                    // Example: pair 28800–61200 with a holiday 43200–46800 becomes 28800–43200 and
                    // 46800–61200.
                    removeList.Add(timePairs);
                    addList.Add(new ActiveTimePair(timePairs.StartTime, holidayStart));
                    addList.Add(new ActiveTimePair(holidayEnd, timePairs.EndTime));
                }                
            }

            // Changes are applied after the loop, because modifying a List while foreach
            // enumerates it throws InvalidOperationException.
            removeList.ForEach(x => dayPairList.Remove(x));
            dayPairList.AddRange(addList);
        }

        /// <summary>
        /// Adds the overlap of an override window with one holiday slice to the day's pairs, using
        /// the later of the two starts and the earlier of the two ends. Slice seconds are computed
        /// as in AdjustHolidayToActiveTimePairs. Nothing is added when the two do not overlap, and
        /// the new pair is not merged with existing pairs here.
        /// </summary>
        private void DoHolidayOverrideAdjustment(int overrideTimeStart, int overrideTimeEnd, DateTime holidayStartDateTime, DateTime holidayEndDatetime, IEnumerable<ITimePair> dayTimePairs)
        {
            int startSec = (holidayStartDateTime.Hour * 60 * 60) + (holidayStartDateTime.Minute * 60) + holidayStartDateTime.Second;
            var duration = holidayEndDatetime - holidayStartDateTime;
            int endSec = startSec + (duration.Days * 24 * 60 * 60) + (duration.Hours * 60 * 60) + (duration.Minutes * 60) + duration.Seconds;
            var overridePairList = (List<ActiveTimePair>)dayTimePairs;

            if (overrideTimeStart <= startSec && overrideTimeEnd >= endSec)
            {
                overridePairList.Add(new ActiveTimePair(startSec, endSec));
            }
            else if (overrideTimeStart <= startSec && overrideTimeEnd > startSec && overrideTimeEnd < endSec)
            {
                overridePairList.Add(new ActiveTimePair(startSec, overrideTimeEnd));
            }
            else if (overrideTimeStart > startSec && overrideTimeStart < endSec && endSec <= overrideTimeEnd)
            {
                overridePairList.Add(new ActiveTimePair(overrideTimeStart, endSec));
            }
            else if (overrideTimeStart > startSec && overrideTimeEnd < endSec)
            {
                // Example: override 28800–36000 inside a whole-day slice 0–86400 adds 28800–36000.
                overridePairList.Add(new ActiveTimePair(overrideTimeStart, overrideTimeEnd));
            }
        }
    }
}
