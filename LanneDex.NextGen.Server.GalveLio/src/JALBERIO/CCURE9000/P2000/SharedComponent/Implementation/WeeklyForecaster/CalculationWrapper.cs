/*
 * Static helpers for weekly forecasts, where a schedule is an array of per-day interval lists.
 * AreTimePairsEqual compares two such arrays. UnionCalculatorOfTimePairs merges overlapping
 * intervals in place within each day's list. The date helpers choose concrete dates for a weekday:
 * either the next one from the forecast window start, or the nth or last one in a month. The
 * window bounds are recomputed from DateTime.Today on each read, so results shift when the local
 * date changes.
 */
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.WeeklyForecaster;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.WeeklyForecaster
{
    internal class CalculationWrapper
    {
        /// <summary>
        /// The comparison is order-sensitive. Both arrays need indexes 0 through 6, and intervals
        /// must match by count and by start and end at each position, so [A,B] and [B,A] differ.
        /// </summary>
        public static bool AreTimePairsEqual(IEnumerable<ITimePair>[] oldTimePairs,
            IEnumerable<ITimePair>[] newTimePairs)
        {
            for (int dayIndex = 0; dayIndex <= 6; dayIndex++)
            {
                if (oldTimePairs[dayIndex].Count() != newTimePairs[dayIndex].Count())
                {
                    return false;
                }

                int index = 0;
                foreach (var oldTimeInterval in oldTimePairs[dayIndex])
                {
                    if (!AreTimeIntervalEqual(oldTimeInterval, newTimePairs[dayIndex].ElementAt(index)))
                    {
                        return false;
                    }

                    index++;
                }
            }

            return true;
        }

        private static bool AreTimeIntervalEqual(ITimePair oldTimeInterval, ITimePair newTimeInterval)
        {
            return oldTimeInterval.StartTime == newTimeInterval.StartTime &&
                   oldTimeInterval.EndTime == newTimeInterval.EndTime;
        }

        /// <summary>
        /// Works in place and returns nothing. A day list with more than one interval must be a
        /// List&lt;ActiveTimePair&gt; at runtime, or the cast throws. An EndTime of 0 counts as
        /// running to the end of the day, so it outranks any nonzero end in the tests below.
        /// </summary>
        public static void UnionCalculatorOfTimePairs(IEnumerable<ITimePair>[] activeTimePairs)
        {
            for (int dayIndex = 0; dayIndex < activeTimePairs.Length; dayIndex++)
            {
                if (activeTimePairs[dayIndex].Count() > 1)
                {
                    var dayTimePair = (List<ActiveTimePair>)activeTimePairs[dayIndex];

                    // Looping over a copy lets dayTimePair be edited inside the loop; pairs
                    // removed in earlier iterations are still visited.
                    var timePairToTest = new List<ActiveTimePair>(dayTimePair);

                    // Declared per day rather than per pair, so removals accumulate across
                    // iterations; List.Remove on an entry already gone just returns false.
                    var removeList = new List<ActiveTimePair>();

                    foreach (var pair in timePairToTest)
                    {
                        var startTime = pair.StartTime;
                        var endTime = pair.EndTime;
                        // Handle cases matrix
                        if (dayTimePair.Count(timePair => timePair.StartTime >= startTime &&
                                                      timePair.StartTime <= endTime &&
                                                      (timePair.EndTime > endTime || timePair.EndTime == 0 && endTime != 0)) > 0)
                        {
                            // Extends the end. Pairs that start inside [startTime, endTime] and
                            // end later are absorbed, and endTime becomes their largest EndTime.
                            // Example: 3600–7200 with 5400–10800 present gives endTime 10800 and
                            // marks 5400–10800 for removal.
                            var endTimeExceed = dayTimePair.Where(timePair => timePair.StartTime >= startTime &&
                                                                             timePair.StartTime <= endTime &&
                                                                             (timePair.EndTime > endTime ||
                                                                              timePair.EndTime == 0 && endTime != 0));
                            removeList.AddRange(endTimeExceed);
                            endTime = (endTimeExceed.Where(timePair => timePair.EndTime == endTimeExceed.Max(y => y.EndTime))
                                          .Select(t => t.EndTime)
                                          .FirstOrDefault());
                        }

                        if (dayTimePair.Count(timePair => timePair.StartTime < startTime &&
                                                      (timePair.EndTime == 0 ||
                                                       timePair.EndTime < endTime && timePair.EndTime > startTime)) > 0)
                        {
                            // Extends the start using the already widened endTime. Pairs that
                            // start earlier and end inside (startTime, endTime), or end at 0, are
                            // absorbed, and startTime drops to their smallest start. Example:
                            // 3600–10800 with 1800–5400 present gives startTime 1800.
                            var startBefore = dayTimePair.Where(timePair => timePair.StartTime < startTime &&
                                                                            (timePair.EndTime == 0 ||
                                                                             timePair.EndTime < endTime &&
                                                                             timePair.EndTime > startTime));

                            removeList.AddRange(startBefore);

                            startTime = (startBefore.Where(timePair => timePair.StartTime == startBefore.Min(y => y.StartTime))
                                            .Select(t => t.StartTime)
                                            .FirstOrDefault());
                        }

                        if (dayTimePair.Count(timePair => timePair.StartTime > startTime &&
                                                      timePair.StartTime < endTime &&
                                                      (timePair.EndTime <= endTime || timePair.EndTime == 0 && endTime != 0)) > 0)
                        {
                            // Pairs starting strictly inside the merged bounds that do not end
                            // past endTime are swallowed. This filter also matches EndTime 0, and
                            // once the bounds have moved it can match the current pair itself.
                            var timePairToRemove = dayTimePair.Where(timePair => timePair.StartTime > startTime &&
                                                                             timePair.StartTime < endTime &&
                                                                             !(timePair.EndTime > endTime));

                            removeList.AddRange(timePairToRemove);
                        }

                        if (removeList.Any())
                        {

                            removeList.ForEach(x => dayTimePair.Remove(x));

                        }

                        var newPair = new ActiveTimePair(startTime, endTime);

                        if (!dayTimePair.Contains(newPair))
                        {
                            if (startTime != pair.StartTime || endTime != pair.EndTime)
                            {
                                dayTimePair.Remove(pair);

                                dayTimePair.Add(newPair);
                            }
                        }

                        // If another entry already has exactly these bounds, the current pair is
                        // dropped so only one copy remains.
                        if (dayTimePair.Count(timePair => timePair.StartTime == startTime &&
                                                      timePair.EndTime == endTime) > 1)
                        {
                            dayTimePair.Remove(pair);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first date on or after yesterday that falls on day, at midnight. DayOfWeek
        /// runs from Sunday 0 to Saturday 6. If yesterday is Wednesday (3) and day is Monday (1),
        /// the offset is 1 - 3 + 7 = 5 days.
        /// </summary>
        public static DateTime GetNextDateByDay(DayOfWeek day)
        {
            var dt = StartOfForecastCalcualtion;
            DateTime resultDate;
            if (dt.DayOfWeek == day)
                resultDate = dt;
            else
            {
                if (dt.DayOfWeek < day)
                {
                    resultDate = dt.AddDays(day - dt.DayOfWeek);
                }
                else
                {
                    resultDate = dt.AddDays((day - dt.DayOfWeek) + 7);
                }
            }

            return resultDate;
        }

        /// <summary>
        /// Any type other than last is cast to int and used as the occurrence count; last picks the
        /// final matching weekday of the month.
        /// </summary>
        public static DateTime GetDateFromConfigParameters(DayOccurrenceTypes occuranceType, DayOfWeek day, DateTime monthToTest)
        {
            return occuranceType != DayOccurrenceTypes.last
                ? GetDateTimeFromConfigParameters(day, (int)occuranceType, monthToTest)
                : GetLastDayDate(day, monthToTest);
        }

        private static DateTime GetLastDayDate(DayOfWeek dayToFind, DateTime monthToTest)
        {
            // Starts at the month's last calendar day and steps back at most six days; the result
            // has no time of day.
            var dt = new DateTime(monthToTest.Year, monthToTest.Month,
                DateTime.DaysInMonth(monthToTest.Year, monthToTest.Month));
            while (dt.DayOfWeek != dayToFind)
            {
                dt = dt.AddDays(-1);
            }

            return dt;
        }

        /// <summary>
        /// Walks forward one day at a time from dt itself, counting matching weekdays, dt included,
        /// and keeps dt's time of day. Example: dt is Wednesday the 1st, the target is Friday and
        /// the count is 2. The 3rd counts as 1 and the walk continues; the 10th counts as 2 and is
        /// returned.
        /// </summary>
        private static DateTime GetDateTimeFromConfigParameters(DayOfWeek dayToFind, int dayOccuranceNumber, DateTime dt)
        {
            var currentDayOccuranceNum = 0;
            while ((dt.DayOfWeek != dayToFind) || (currentDayOccuranceNum != dayOccuranceNumber))
            {
                if (dt.DayOfWeek == dayToFind)
                {
                    currentDayOccuranceNum++;
                }

                if (currentDayOccuranceNum != dayOccuranceNumber)
                {
                    dt = dt.AddDays(1);
                }
            }

            return dt;
        }

        //Once today it includes
        public static DateTime StartOfForecastCalcualtion => DateTime.Today.AddDays(-1);
        // Once today it does not include
        public static DateTime EndOfForecastCalcualtion => DateTime.Today.AddDays(6);
    }
}
