/*
 * Builds holiday entries for a forecast window whose bounds are read from CalculationWrapper. It
 * handles weekly weekday flags, a fixed day of month, a weekday-based date per month and
 * non-recurring spans. Each public method takes candidate holidays plus a list of holiday-to-group
 * relations. Each entry it produces gets a start, an end and the group ids whose TargetObjectID
 * equals the holiday's ObjectID. The month-based paths choose months from the forecast start
 * alone: the start's own month and, when the start plus six days crosses the month end, the next
 * month. No instance state is kept, but every method depends on the CalculationWrapper forecast
 * bounds at the moment its lazy queries are enumerated; a static helper separately maps a schedule
 * item's holiday groups to their member holidays.
 */
namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.WeeklyForecaster
{
    using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.WeeklyForecaster;
    using LanneDex.CrossFire.Common.Objects;
    using System.Collections.Generic;
    using System;
    using System.Linq;
    using LanneDex.CrossFire.Common.ObjectDefinitions;

    /// <summary>
    /// Implements methods to extract recurring and non recurring holidays.
    /// </summary>
    internal class HolidayProvider : IHolidayProvider
    {
        /// <summary>
        /// 25 and 24 are the latest start days in a 31-day and a 30-day month for which the start
        /// day plus six more days stays inside the month: 25 + 6 = 31 and 24 + 6 = 30. A later
        /// start makes the checks below also consider the next month. Each check picks the limit
        /// that matches the day count of the start month, so August uses 25 and September uses 24.
        /// </summary>
        private const int OddMonthLastDayLimit = 25;
        private const int EvenMonthLastDayLimit = 24;
        /// <summary>
        /// Same rule for February: 23 + 6 = 29 fits a leap-year February and 22 + 6 = 28 fits a
        /// common one. The value is picked from the forecast start's year.
        /// </summary>
        private const int FebMonthLastDayCalcualtionLeapYear = 23;
        private const int FebMonthLastDayCalcualtionNonLeapYear = 22;

        /// <summary>
        /// Gets all monthly and yearly type of recurring holidays for the forecast range.
        /// </summary>
        /// <param name="applicableHolidays">List of holidays.</param>
        /// <param name="holidayWithGroupId">List of all holiday group Ids  and respective holidays</param>
        /// <returns>Returns the list of monthly and yearly type of recurring holidays. </returns>
        public List<HolidayCustomDataStructure> GetMonthlyYearlyRecurringHolidays(IEnumerable<Holiday> applicableHolidays, List<HolidayAndGroupRelation> holidayWithGroupId)
        {
            List<HolidayCustomDataStructure> returnHolidays = new List<HolidayCustomDataStructure>();

            // Both helpers return lazy queries, and their Select bodies, which read the forecast
            // start, run only when the loops below enumerate them. A null applicableHolidays makes
            // both results null, and the method then returns an empty list rather than null.
            IEnumerable<List<HolidayCustomDataStructure>> monthlyRecurringHolidays = this.GetRecurringHolidayDayofMonthType(applicableHolidays?.Where
                        (holiday => holiday.RecurrencePattern == HolidayRecurrencePattern.DayOfMonth), holidayWithGroupId);

            // Only the DayOfMonth and DayOccurrence patterns are handled here; holidays with any
            // other pattern add nothing to this method's result.
            IEnumerable<List<HolidayCustomDataStructure>> yearlyHolidays = this.GetRecurringHolidayOfOccuranceType(applicableHolidays?.Where
                (holiday => holiday.RecurrencePattern == HolidayRecurrencePattern.DayOccurrence), holidayWithGroupId);

            if (monthlyRecurringHolidays != null)
            {
                // Each inner list belongs to one holiday and holds at most two entries, one for
                // the start month and one for the next month. Flattening keeps all day-of-month
                // entries ahead of the occurrence entries.
                foreach (var holidayList in monthlyRecurringHolidays)
                {
                    returnHolidays.AddRange(holidayList);
                }
            }

            if (yearlyHolidays != null)
            {
                foreach (var holidayList in yearlyHolidays)
                {
                    returnHolidays.AddRange(holidayList);
                }
            }

            return returnHolidays;
        }

        /// <summary>
        /// Turns the seven weekday flags of a holiday into DayOfWeek values, added Monday first
        /// through Sunday rather than in DayOfWeek's Sunday-first numbering. A holiday with no flag
        /// set yields an empty list.
        /// </summary>
        private List<DayOfWeek> GetWeeklyHolidays(Holiday holiday)
        {

            List<DayOfWeek> weeklyHolidaysList = new List<DayOfWeek>();
            // Comparing with true would also compile for a nullable flag, where null then counts
            // as not set.
            if (holiday.Monday == true)
            {
                weeklyHolidaysList.Add(DayOfWeek.Monday);
            }
            if (holiday.Tuesday == true)
            {
                weeklyHolidaysList.Add(DayOfWeek.Tuesday);
            }
            if (holiday.Wednesday == true)
            {
                weeklyHolidaysList.Add(DayOfWeek.Wednesday);
            }
            if (holiday.Thursday == true)
            {
                weeklyHolidaysList.Add(DayOfWeek.Thursday);
            }
            if (holiday.Friday == true)
            {
                weeklyHolidaysList.Add(DayOfWeek.Friday);
            }
            if (holiday.Saturday == true)
            {
                weeklyHolidaysList.Add(DayOfWeek.Saturday);
            }
            if (holiday.Sunday == true)
            {
                weeklyHolidaysList.Add(DayOfWeek.Sunday);
            }
            return weeklyHolidaysList;
        }

        /// <summary>
        /// Gets all the weekly recurring holidays for the forecast range.
        /// </summary>
        /// <param name="applicableHolidays">List of holidays.</param>
        /// <param name="holidayWithGroupId">List of all holiday group Ids  and respective holidays</param>
        /// <returns>Returns the list of weekly type of recurring holidays. </returns>
        public List<HolidayCustomDataStructure> GetWeeklyRecurringHolidays(IEnumerable<Holiday> applicableHolidays, List<HolidayAndGroupRelation> holidayWithGroupId)
        {
            List<HolidayCustomDataStructure> returnHolidays = new List<HolidayCustomDataStructure>();
            // Every holiday passed in is expanded, whatever its recurrence pattern or recurrence
            // type; no pattern filter is applied in this method.
            var weeklyRecurringHolidays = applicableHolidays?.Select(holiday =>
            {
                List<HolidayCustomDataStructure> weekDayHoliday = new List<HolidayCustomDataStructure>();

                // A holiday with Monday and Friday set yields two entries, one for each flagged
                // weekday.
                foreach (DayOfWeek day in this.GetWeeklyHolidays(holiday))
                {
                    // The date for each weekday comes from CalculationWrapper.GetNextDateByDay,
                    // and the entry covers one day from it.
                    DateTime calculatedWeekday = CalculationWrapper.GetNextDateByDay(day);

                    // Groups lists every GroupID whose relation row targets this holiday's
                    // ObjectID, with duplicates kept, and is empty when none match.
                    // holidayWithGroupId is read for each entry built, so it must be non-null
                    // whenever any weekday flag is set.
                    weekDayHoliday.Add(new HolidayCustomDataStructure
                    {
                        StartDateTime = calculatedWeekday,
                        EndDateTime = calculatedWeekday.AddDays(1),
                        Groups = holidayWithGroupId.Where(x => x.TargetObjectID == holiday.ObjectID).Select(x => x.GroupID).ToList()
                    });
                }

                return weekDayHoliday;
            } );

            // This is null only when applicableHolidays is null, and an empty list is returned in
            // that case.
            if (weeklyRecurringHolidays == null)
            {
                return returnHolidays;
            }

            // Enumerating here runs the lazy Select above, so the weekday dates and group lists
            // are computed at this point.
            foreach (var holidayDays in weeklyRecurringHolidays)
            {
                returnHolidays.AddRange(holidayDays);
            }

            return returnHolidays;
        }

        /// <summary>
        /// Gets all the non recurring holidays for the forecast range.
        /// </summary>
        /// <param name="applicableHolidays">List of holidays.</param>
        /// <param name="holidayWithGroupId">List of all holiday group Ids  and respective holidays</param>
        /// <returns>Returns the list of non recurring holidays. </returns>
        public List<HolidayCustomDataStructure> GetNonRecurringHolidays(IEnumerable<Holiday> applicableHolidays, List<HolidayAndGroupRelation> holidayWithGroupId)
        {
            // The holiday's own start and end are kept, so an entry may span several days, unlike
            // the one-day entries of the recurring paths. When applicableHolidays is null the
            // result is null, not an empty list, and that null is returned to the caller.
            var nonRecurringDayHolidayList = applicableHolidays?.Where(holiday => holiday.RecurrenceType == HolidayRecurrenceTypes.NonRecurring)
                    .Select(holiday => new HolidayCustomDataStructure
                    {
                        EndDateTime = holiday.EndDateTime,
                        StartDateTime = holiday.StartDateTime,
                        Groups = holidayWithGroupId.Where(x => x.TargetObjectID == holiday.ObjectID).Select(x => x.GroupID).ToList()
                    }).ToList();


            List<HolidayCustomDataStructure> returnHolidays = nonRecurringDayHolidayList;

            if(returnHolidays!=null)
            {
                // Removes spans that do not overlap the forecast window: those ending before its
                // start or starting at or after its end. The strict test keeps a span that ends
                // exactly at the forecast start. For a window from Mar 10 to Mar 17, a holiday
                // from Mar 8 to Mar 10 stays and one from Mar 17 to Mar 18 is removed.
                returnHolidays.RemoveAll(customHoliday => (customHoliday.EndDateTime < CalculationWrapper.StartOfForecastCalcualtion) ||
                                                          (customHoliday.StartDateTime >=CalculationWrapper.EndOfForecastCalcualtion));
            }
            
            return returnHolidays;
        }

        #region Private Methods

        /// <summary>
        /// For each day-of-month holiday, builds one-day entries for each flagged month that
        /// qualifies. A month qualifies if it is the forecast start month, or if it is the next
        /// month and the start lies late enough that six days later falls in it. Each month's test
        /// checks its own month and the month before it. Together with the early rejection, these
        /// tests bound the day so that no date past start plus six days is built.
        /// </summary>
        private IEnumerable<List<HolidayCustomDataStructure>> GetRecurringHolidayDayofMonthType(IEnumerable<Holiday> applicableHolidays, List<HolidayAndGroupRelation> holidayWithGroupId)
        {
            return applicableHolidays?.Where(holiday => holiday.RecurrencePattern == HolidayRecurrencePattern.DayOfMonth).Select(holiday =>
            {
                List<HolidayCustomDataStructure> holidayday = new List<HolidayCustomDataStructure>();
                short dayofMonth = holiday.DayOfMonth;
                DateTime forecastStart = CalculationWrapper.StartOfForecastCalcualtion;

                // Early rejection: a day more than six past the start day cannot fall in the
                // window in either month. With a late start the bound exceeds any month length,
                // for example start day 28 gives 34, so small next-month days pass through to the
                // cross-month tests.
                if (dayofMonth > forecastStart.Day + 6)
                {
                    return holidayday;
                }

                int forecastStartMonth = forecastStart.Month;

                if (holiday.January)
                {
                    // Same-month case: the day is on or after the start day, and by the rejection
                    // above at most six days later. Cross-month case: the start is past the limit,
                    // and the day is no later than the window's last day in the next month.
                    // Example: for a start on Jan 28 the window ends Feb 3, so day 30 matches here
                    // as Jan 30 and day 2 matches the February test as Feb 2.
                    if ((forecastStartMonth == 1 && dayofMonth >= forecastStart.Day) ||
                         (forecastStartMonth == 12 && forecastStart.Day > OddMonthLastDayLimit && dayofMonth <= forecastStart.AddDays(6).Day)
                       )
                    {
                        // Only January can fall in the next calendar year. A December start past
                        // day 25 places it in forecastStart.Year + 1, so a start on Dec 29 with
                        // day 2 gives Jan 2 of the following year.
                        int year = forecastStartMonth == 1 ? forecastStart.Year : forecastStart.Year + 1;
                        DateTime suppliedMonthDayDateTime = new DateTime(year, 1, dayofMonth);

                        holidayday.Add(new HolidayCustomDataStructure
                        {
                            StartDateTime = suppliedMonthDayDateTime,
                            EndDateTime = suppliedMonthDayDateTime.AddDays(1),
                            Groups = holidayWithGroupId.Where(x => x.TargetObjectID == holiday.ObjectID).Select(x => x.GroupID).ToList()
                        });
                    }
                }

                if (holiday.February)
                {
                    // For February and the 30-day months, the same-month test also caps the day at
                    // DaysInMonth. A day of 29 to 31 in a short February, or 31 in April, then
                    // produces no entry instead of an invalid DateTime.
                    if ((forecastStartMonth == 2 && dayofMonth >= forecastStart.Day && dayofMonth <= DateTime.DaysInMonth(forecastStart.Year, 2)) ||
                   (forecastStartMonth == 1 && forecastStart.Day > OddMonthLastDayLimit && dayofMonth <= forecastStart.AddDays(6).Day))
                    {
                        DateTime suppliedMonthDayDateTime = new DateTime(forecastStart.Year, 2, dayofMonth);

                        holidayday.Add(new HolidayCustomDataStructure
                        {
                            StartDateTime = suppliedMonthDayDateTime,
                            EndDateTime = suppliedMonthDayDateTime.AddDays(1),
                            Groups = holidayWithGroupId.Where(x => x.TargetObjectID == holiday.ObjectID).Select(x => x.GroupID).ToList()
                        });
                    }
                }

                // A February start after day 23 in a leap year, or after day 22 in a common year,
                // brings March into the window. For example, a leap-year start on Feb 24 runs to
                // Mar 1, so day 1 matches the March test.
                int febLastday = DateTime.IsLeapYear(forecastStart.Year) ? FebMonthLastDayCalcualtionLeapYear : FebMonthLastDayCalcualtionNonLeapYear;

                if (holiday.March)
                {
                    if ((forecastStartMonth == 3 && dayofMonth >= forecastStart.Day) ||
                    (forecastStartMonth == 2 && forecastStart.Day > febLastday && dayofMonth <= forecastStart.AddDays(6).Day))
                    {
                        DateTime suppliedMonthDayDateTime = new DateTime(forecastStart.Year, 3, dayofMonth);

                        holidayday.Add(new HolidayCustomDataStructure
                        {
                            StartDateTime = suppliedMonthDayDateTime,
                            EndDateTime = suppliedMonthDayDateTime.AddDays(1),
                            Groups = holidayWithGroupId.Where(x => x.TargetObjectID == holiday.ObjectID).Select(x => x.GroupID).ToList()
                        });
                    }
                }

                if (holiday.April)
                {
                    // The cross-month half uses 25 because March has 31 days. For a start on Mar
                    // 27 the window ends Apr 2, so April days 1 and 2 qualify.
                    if ((forecastStartMonth == 4 && dayofMonth >= forecastStart.Day && dayofMonth <= DateTime.DaysInMonth(forecastStart.Year, 4)) ||
                      (forecastStartMonth == 3 && forecastStart.Day > OddMonthLastDayLimit && dayofMonth <= forecastStart.AddDays(6).Day))
                    {
                        DateTime suppliedMonthDayDateTime = new DateTime(forecastStart.Year, 4, dayofMonth);

                        holidayday.Add(new HolidayCustomDataStructure
                        {
                            StartDateTime = suppliedMonthDayDateTime,
                            EndDateTime = suppliedMonthDayDateTime.AddDays(1),
                            Groups = holidayWithGroupId.Where(x => x.TargetObjectID == holiday.ObjectID).Select(x => x.GroupID).ToList()
                        });
                    }
                }

                if (holiday.May)
                {
                    // May is preceded by 30-day April, hence the lower limit. A start on Apr 27
                    // runs to May 3, so May days 1 to 3 qualify.
                    if ((forecastStartMonth == 5 && dayofMonth >= forecastStart.Day) ||
                    (forecastStartMonth == 4 && forecastStart.Day > EvenMonthLastDayLimit && dayofMonth <= forecastStart.AddDays(6).Day))
                    {
                        DateTime suppliedMonthDayDateTime = new DateTime(forecastStart.Year, 5, dayofMonth);

                        holidayday.Add(new HolidayCustomDataStructure
                        {
                            StartDateTime = suppliedMonthDayDateTime,
                            EndDateTime = suppliedMonthDayDateTime.AddDays(1),
                            Groups = holidayWithGroupId.Where(x => x.TargetObjectID == holiday.ObjectID).Select(x => x.GroupID).ToList()
                        });
                    }
                }

                if (holiday.June)
                {
                    if ((forecastStartMonth == 6 && dayofMonth >= forecastStart.Day && dayofMonth <= DateTime.DaysInMonth(forecastStart.Year, 6)) ||
                    (forecastStartMonth == 5 && forecastStart.Day > OddMonthLastDayLimit && dayofMonth <= forecastStart.AddDays(6).Day))
                    {
                        DateTime suppliedMonthDayDateTime = new DateTime(forecastStart.Year, 6, dayofMonth);

                        holidayday.Add(new HolidayCustomDataStructure
                        {
                            StartDateTime = suppliedMonthDayDateTime,
                            EndDateTime = suppliedMonthDayDateTime.AddDays(1),
                            Groups = holidayWithGroupId.Where(x => x.TargetObjectID == holiday.ObjectID).Select(x => x.GroupID).ToList()
                        });
                    }
                }

                if (holiday.July)
                {
                    if ((forecastStartMonth == 7 && dayofMonth >= forecastStart.Day) ||
                     (forecastStartMonth == 6 && forecastStart.Day > EvenMonthLastDayLimit && dayofMonth <= forecastStart.AddDays(6).Day))
                    {
                        DateTime suppliedMonthDayDateTime = new DateTime(forecastStart.Year, 7, dayofMonth);

                        holidayday.Add(new HolidayCustomDataStructure
                        {
                            StartDateTime = suppliedMonthDayDateTime,
                            EndDateTime = suppliedMonthDayDateTime.AddDays(1),
                            Groups = holidayWithGroupId.Where(x => x.TargetObjectID == holiday.ObjectID).Select(x => x.GroupID).ToList()
                        });
                    }
                }

                if (holiday.August)
                {
                    // July has 31 days, so the limit is 25 here even though July is followed by
                    // another 31-day month.
                    if ((forecastStartMonth == 8 && dayofMonth >= forecastStart.Day) ||
                   (forecastStartMonth == 7 && forecastStart.Day > OddMonthLastDayLimit && dayofMonth <= forecastStart.AddDays(6).Day))
                    {
                        DateTime suppliedMonthDayDateTime = new DateTime(forecastStart.Year, 8, dayofMonth);

                        holidayday.Add(new HolidayCustomDataStructure
                        {
                            StartDateTime = suppliedMonthDayDateTime,
                            EndDateTime = suppliedMonthDayDateTime.AddDays(1),
                            Groups = holidayWithGroupId.Where(x => x.TargetObjectID == holiday.ObjectID).Select(x => x.GroupID).ToList()
                        });
                    }
                }

                if (holiday.September)
                {
                    // August also has 31 days, so the September test uses 25 in its cross-month
                    // half.
                    if ((forecastStartMonth == 9 && dayofMonth >= forecastStart.Day && dayofMonth <= DateTime.DaysInMonth(forecastStart.Year, 9)) ||
                    (forecastStartMonth == 8 && forecastStart.Day > OddMonthLastDayLimit && dayofMonth <= forecastStart.AddDays(6).Day))
                    {
                        DateTime suppliedMonthDayDateTime = new DateTime(forecastStart.Year, 9, dayofMonth);

                        holidayday.Add(new HolidayCustomDataStructure
                        {
                            StartDateTime = suppliedMonthDayDateTime,
                            EndDateTime = suppliedMonthDayDateTime.AddDays(1),
                            Groups = holidayWithGroupId.Where(x => x.TargetObjectID == holiday.ObjectID).Select(x => x.GroupID).ToList()
                        });
                    }
                }

                if (holiday.October)
                {
                    if ((forecastStartMonth == 10 && dayofMonth >= forecastStart.Day) ||
                    (forecastStartMonth == 9 && forecastStart.Day > EvenMonthLastDayLimit && dayofMonth <= forecastStart.AddDays(6).Day))
                    {
                        DateTime suppliedMonthDayDateTime = new DateTime(forecastStart.Year, 10, dayofMonth);

                        holidayday.Add(new HolidayCustomDataStructure
                        {
                            StartDateTime = suppliedMonthDayDateTime,
                            EndDateTime = suppliedMonthDayDateTime.AddDays(1),
                            Groups = holidayWithGroupId.Where(x => x.TargetObjectID == holiday.ObjectID).Select(x => x.GroupID).ToList()
                        });
                    }
                }

                if (holiday.November)
                {
                    if ((forecastStartMonth == 11 && dayofMonth >= forecastStart.Day && dayofMonth <= DateTime.DaysInMonth(forecastStart.Year, 11)) ||
                       (forecastStartMonth == 10 && forecastStart.Day > OddMonthLastDayLimit && dayofMonth <= forecastStart.AddDays(6).Day))
                    {
                        DateTime suppliedMonthDayDateTime = new DateTime(forecastStart.Year, 11, dayofMonth);

                        holidayday.Add(new HolidayCustomDataStructure
                        {
                            StartDateTime = suppliedMonthDayDateTime,
                            EndDateTime = suppliedMonthDayDateTime.AddDays(1),
                            Groups = holidayWithGroupId.Where(x => x.TargetObjectID == holiday.ObjectID).Select(x => x.GroupID).ToList()
                        });
                    }
                }

                if (holiday.December)
                {
                    // No year adjustment is needed here: a start in November or December keeps its
                    // own year for December.
                    if ((forecastStartMonth == 12 && dayofMonth >= forecastStart.Day) ||
                    (forecastStartMonth == 11 && forecastStart.Day > EvenMonthLastDayLimit && dayofMonth <= forecastStart.AddDays(6).Day))
                    {
                        DateTime suppliedMonthDayDateTime = new DateTime(forecastStart.Year, 12, dayofMonth);

                        holidayday.Add(new HolidayCustomDataStructure
                        {
                            StartDateTime = suppliedMonthDayDateTime,
                            EndDateTime = suppliedMonthDayDateTime.AddDays(1),
                            Groups = holidayWithGroupId.Where(x => x.TargetObjectID == holiday.ObjectID).Select(x => x.GroupID).ToList()
                        });
                    }
                }

                // The list is empty when no flagged month qualifies. These entries are not trimmed
                // against the forecast end; the day-range tests above are what bound them.
                return holidayday;
            });
        }

        /// <summary>
        /// For each DayOccurrence holiday, a date is requested from
        /// CalculationWrapper.GetDateFromConfigParameters for each flagged month that qualifies. A
        /// month qualifies if it is the forecast start month or, for a late start, the month after
        /// it. Month selection here ignores the resulting day, so candidates may lie anywhere in
        /// the month and are cut to the forecast window at the end.
        /// </summary>
        private IEnumerable<List<HolidayCustomDataStructure>> GetRecurringHolidayOfOccuranceType(IEnumerable<Holiday> applicableHolidays, List<HolidayAndGroupRelation> holidayWithGroupId)
        {
            return applicableHolidays?.Where(holiday => holiday.RecurrencePattern == HolidayRecurrencePattern.DayOccurrence).Select(holiday =>
            {
                // This value is cast to DayOfWeek below, so it is read by its number, with Sunday
                // as 0.
                var week = holiday.DayOfWeek;
                List<HolidayCustomDataStructure> holidayofWeekInDay = new List<HolidayCustomDataStructure>();
                DateTime forecastStart = CalculationWrapper.StartOfForecastCalcualtion;
                var forecastStartMonth = forecastStart.Month;

                if (holiday.January)
                {
                    // As in the day-of-month path, January of the following year is used when the
                    // start is late in December.
                    if (forecastStartMonth == 1 || (forecastStartMonth == 12 && forecastStart.Day > OddMonthLastDayLimit))
                    {
                        var year = forecastStartMonth == 1 ? forecastStart.Year : forecastStart.Year + 1;
                        // The first of the month is passed as the anchor to
                        // GetDateFromConfigParameters, together with the holiday's DayOccurrence
                        // and the weekday.
                        DateTime suppliedMonthDateTime = new DateTime(year, 1, 1);

                        DateTime suppliedDayDateTime = CalculationWrapper.GetDateFromConfigParameters(holiday.DayOccurrence, (DayOfWeek)week, suppliedMonthDateTime);

                        holidayofWeekInDay.Add(new HolidayCustomDataStructure
                        {
                            StartDateTime = suppliedDayDateTime,
                            EndDateTime = suppliedDayDateTime.AddDays(1),
                            Groups = holidayWithGroupId.Where(x => x.TargetObjectID == holiday.ObjectID).Select(x => x.GroupID).ToList()
                        });
                    }
                }
                if (holiday.February)
                {
                    if (forecastStartMonth == 2 || (forecastStartMonth == 1 && forecastStart.Day > OddMonthLastDayLimit))
                    {
                        DateTime suppliedMonthDateTime = new DateTime(forecastStart.Year, 2, 1);

                        DateTime suppliedDayDateTime = CalculationWrapper.GetDateFromConfigParameters(holiday.DayOccurrence, (DayOfWeek)week, suppliedMonthDateTime);

                        holidayofWeekInDay.Add(new HolidayCustomDataStructure
                        {
                            StartDateTime = suppliedDayDateTime,
                            EndDateTime = suppliedDayDateTime.AddDays(1),
                            Groups = holidayWithGroupId.Where(x => x.TargetObjectID == holiday.ObjectID).Select(x => x.GroupID).ToList()
                        });
                    }
                }
                // Uses the same February limits as the day-of-month path to decide whether a late
                // February start brings March in.
                int febLastday = DateTime.IsLeapYear(forecastStart.Year) ? FebMonthLastDayCalcualtionLeapYear : FebMonthLastDayCalcualtionNonLeapYear;
                if (holiday.March)
                {
                    if (forecastStartMonth == 3 || (forecastStartMonth == 2 && forecastStart.Day > febLastday))
                    {
                        DateTime suppliedMonthDateTime = new DateTime(forecastStart.Year, 3, 1);

                        DateTime suppliedDayDateTime = CalculationWrapper.GetDateFromConfigParameters(holiday.DayOccurrence, (DayOfWeek)week, suppliedMonthDateTime);

                        holidayofWeekInDay.Add(new HolidayCustomDataStructure
                        {
                            StartDateTime = suppliedDayDateTime,
                            EndDateTime = suppliedDayDateTime.AddDays(1),
                            Groups = holidayWithGroupId.Where(x => x.TargetObjectID == holiday.ObjectID).Select(x => x.GroupID).ToList()
                        });
                    }
                }

                if (holiday.April)
                {
                    if (forecastStartMonth == 4 || (forecastStartMonth == 3 && forecastStart.Day > OddMonthLastDayLimit))
                    {
                        DateTime suppliedMonthDateTime = new DateTime(forecastStart.Year, 4, 1);

                        DateTime suppliedDayDateTime = CalculationWrapper.GetDateFromConfigParameters(holiday.DayOccurrence, (DayOfWeek)week, suppliedMonthDateTime);

                        holidayofWeekInDay.Add(new HolidayCustomDataStructure
                        {
                            StartDateTime = suppliedDayDateTime,
                            EndDateTime = suppliedDayDateTime.AddDays(1),
                            Groups = holidayWithGroupId.Where(x => x.TargetObjectID == holiday.ObjectID).Select(x => x.GroupID).ToList()
                        });
                    }
                }
                if (holiday.May)
                {
                    // The limit is 24 because the month before, April, has 30 days.
                    if (forecastStartMonth == 5 || (forecastStartMonth == 4 && forecastStart.Day > EvenMonthLastDayLimit))
                    {
                        DateTime suppliedMonthDateTime = new DateTime(forecastStart.Year, 5, 1);

                        DateTime suppliedDayDateTime = CalculationWrapper.GetDateFromConfigParameters(holiday.DayOccurrence, (DayOfWeek)week, suppliedMonthDateTime);

                        holidayofWeekInDay.Add(new HolidayCustomDataStructure
                        {
                            StartDateTime = suppliedDayDateTime,
                            EndDateTime = suppliedDayDateTime.AddDays(1),
                            Groups = holidayWithGroupId.Where(x => x.TargetObjectID == holiday.ObjectID).Select(x => x.GroupID).ToList()
                        });
                    }
                }
                if (holiday.June)
                {
                    if (forecastStartMonth == 6 || (forecastStartMonth == 5 && forecastStart.Day > OddMonthLastDayLimit))
                    {
                        DateTime suppliedMonthDateTime = new DateTime(forecastStart.Year, 6, 1);

                        DateTime suppliedDayDateTime = CalculationWrapper.GetDateFromConfigParameters(holiday.DayOccurrence, (DayOfWeek)week, suppliedMonthDateTime);

                        holidayofWeekInDay.Add(new HolidayCustomDataStructure
                        {
                            StartDateTime = suppliedDayDateTime,
                            EndDateTime = suppliedDayDateTime.AddDays(1),
                            Groups = holidayWithGroupId.Where(x => x.TargetObjectID == holiday.ObjectID).Select(x => x.GroupID).ToList()
                        });
                    }
                }
                if (holiday.July)
                {
                    if (forecastStartMonth == 7 || (forecastStartMonth == 6 && forecastStart.Day > EvenMonthLastDayLimit))
                    {
                        DateTime suppliedMonthDateTime = new DateTime(forecastStart.Year, 7, 1);

                        DateTime suppliedDayDateTime = CalculationWrapper.GetDateFromConfigParameters(holiday.DayOccurrence, (DayOfWeek)week, suppliedMonthDateTime);

                        holidayofWeekInDay.Add(new HolidayCustomDataStructure
                        {
                            StartDateTime = suppliedDayDateTime,
                            EndDateTime = suppliedDayDateTime.AddDays(1),
                            Groups = holidayWithGroupId.Where(x => x.TargetObjectID == holiday.ObjectID).Select(x => x.GroupID).ToList()
                        });
                    }
                }
                if (holiday.August)
                {
                    if (forecastStartMonth == 8 || (forecastStartMonth == 7 && forecastStart.Day > OddMonthLastDayLimit))
                    {
                        DateTime suppliedMonthDateTime = new DateTime(forecastStart.Year, 8, 1);

                        DateTime suppliedDayDateTime = CalculationWrapper.GetDateFromConfigParameters(holiday.DayOccurrence, (DayOfWeek)week, suppliedMonthDateTime);

                        holidayofWeekInDay.Add(new HolidayCustomDataStructure
                        {
                            StartDateTime = suppliedDayDateTime,
                            EndDateTime = suppliedDayDateTime.AddDays(1),
                            Groups = holidayWithGroupId.Where(x => x.TargetObjectID == holiday.ObjectID).Select(x => x.GroupID).ToList()
                        });
                    }

                }
                if (holiday.September)
                {
                    if (forecastStartMonth == 9 || (forecastStartMonth == 8 && forecastStart.Day > OddMonthLastDayLimit))
                    {
                        DateTime suppliedMonthDateTime = new DateTime(forecastStart.Year, 9, 1);

                        DateTime suppliedDayDateTime = CalculationWrapper.GetDateFromConfigParameters(holiday.DayOccurrence, (DayOfWeek)week, suppliedMonthDateTime);

                        holidayofWeekInDay.Add(new HolidayCustomDataStructure
                        {
                            StartDateTime = suppliedDayDateTime,
                            EndDateTime = suppliedDayDateTime.AddDays(1),
                            Groups = holidayWithGroupId.Where(x => x.TargetObjectID == holiday.ObjectID).Select(x => x.GroupID).ToList()
                        });
                    }

                }
                if (holiday.October)
                {
                    // The limit is 24 because the month before, September, has 30 days.
                    if (forecastStartMonth == 10 || (forecastStartMonth == 9 && forecastStart.Day > EvenMonthLastDayLimit))
                    {
                        DateTime suppliedMonthDateTime = new DateTime(forecastStart.Year, 10, 1);

                        DateTime suppliedDayDateTime = CalculationWrapper.GetDateFromConfigParameters(holiday.DayOccurrence, (DayOfWeek)week, suppliedMonthDateTime);

                        holidayofWeekInDay.Add(new HolidayCustomDataStructure
                        {
                            StartDateTime = suppliedDayDateTime,
                            EndDateTime = suppliedDayDateTime.AddDays(1),
                            Groups = holidayWithGroupId.Where(x => x.TargetObjectID == holiday.ObjectID).Select(x => x.GroupID).ToList()
                        });
                    }
                }
                if (holiday.November)
                {
                    if (forecastStartMonth == 11 || (forecastStartMonth == 10 && forecastStart.Day > OddMonthLastDayLimit))
                    {
                        DateTime suppliedMonthDateTime = new DateTime(forecastStart.Year, 11, 1);

                        DateTime suppliedDayDateTime = CalculationWrapper.GetDateFromConfigParameters(holiday.DayOccurrence, (DayOfWeek)week, suppliedMonthDateTime);

                        holidayofWeekInDay.Add(new HolidayCustomDataStructure
                        {
                            StartDateTime = suppliedDayDateTime,
                            EndDateTime = suppliedDayDateTime.AddDays(1),
                            Groups = holidayWithGroupId.Where(x => x.TargetObjectID == holiday.ObjectID).Select(x => x.GroupID).ToList()
                        });
                    }
                }
                if (holiday.December)
                {
                    // November has 30 days, so a start after Nov 24 also brings December in; the
                    // year stays the start's year.
                    if (forecastStartMonth == 12 || (forecastStartMonth == 11 && forecastStart.Day > EvenMonthLastDayLimit))
                    {
                        DateTime suppliedMonthDateTime = new DateTime(forecastStart.Year, 12, 1);

                        DateTime suppliedDayDateTime = CalculationWrapper.GetDateFromConfigParameters(holiday.DayOccurrence, (DayOfWeek)week, suppliedMonthDateTime);

                        holidayofWeekInDay.Add(new HolidayCustomDataStructure
                        {
                            StartDateTime = suppliedDayDateTime,
                            EndDateTime = suppliedDayDateTime.AddDays(1),
                            Groups = holidayWithGroupId.Where(x => x.TargetObjectID == holiday.ObjectID).Select(x => x.GroupID).ToList()
                        });
                    }
                }
                // Whole-month candidates are cut back to the forecast window. With a start on Jan
                // 10, a date computed as Jan 3 ends on Jan 4, before the start, and is removed. A
                // date on or after the forecast end is removed as well.
                holidayofWeekInDay.RemoveAll(customHoliday => (customHoliday.EndDateTime < CalculationWrapper.StartOfForecastCalcualtion) ||
                                                      (customHoliday.StartDateTime >= CalculationWrapper.EndOfForecastCalcualtion));
                return holidayofWeekInDay;
            });
        }


        /// <summary>
        /// Gets unique holidays and group list
        /// </summary>
        /// <param name="scheduleData">Schedule Item data</param>
        /// <returns>List of holiday and group Ids</returns>
        public static List<HolidayAndGroups> GetApplicableHolidayAndGroups(ScheduleItem scheduleData, List<GroupMember> holidayGroups)
        {
            // Collects the holiday group id of every time interval, skipping negative ids such as
            // -1. Ids repeated across intervals stay repeated. Cast<TimeInterval> throws
            // InvalidCastException if any interval is of another type.
            List<int> holidayGroupIds = scheduleData.TimeIntervals.Cast<TimeInterval>().Select(x => x.HolidayGroupId).Where(holidayGroupId => holidayGroupId > -1).ToList();
            // Keeps only members of the referenced groups, as pairs of target ObjectID and group
            // id. This stays null when holidayGroups is null.
            var holidayAndGroupRelation = holidayGroups != null ? holidayGroups.Where(groupMember => holidayGroupIds.Contains(groupMember.GroupID)).Select(groupMember => new { groupMember.TargetObjectID, groupMember.GroupID }).ToList() : null;


            // Fallback when there is no member data, or when none of the referenced groups has
            // members. Every referenced id is returned with HolidaysId unset, once per occurrence,
            // so ids [3, 5, 3] give three entries. With no referenced ids, either path yields an
            // empty list.
            if (holidayAndGroupRelation == null || (holidayGroupIds.Count > 0 && holidayAndGroupRelation.Count == 0))
            {
                return holidayGroupIds.Select(groupid => new HolidayAndGroups { HolidayGroupId = groupid }).ToList();
            }

            // Otherwise there is one entry for each group that has members, listing its members'
            // target ids in member order. Referenced groups without members are left out. For
            // example, ids [3, 5] with members (3, A), (3, B) and (7, C) give a single entry for
            // group 3 holding A and B.
            return holidayAndGroupRelation.GroupBy(g => g.GroupID)
                .Select(g => new { groupID = g.Key, holidays = g })
                .Select(g => new { g, holidays = g.holidays.Select(n => n.TargetObjectID).ToList() })
                .Select(a => new HolidayAndGroups { HolidayGroupId = a.g.groupID, HolidaysId = a.holidays }).ToList();
        }

        #endregion
    }
}
