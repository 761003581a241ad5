/*
 * Describes a time zone as XML for a query: a "<Timezone>" element holding the standard and
 * daylight UTC offsets in minutes and, for each year of a padded range, the date and time daylight
 * saving starts and ends. CreateQueryStatement takes the last adjustment rule of TimeZoneInfo and
 * hands it to the offset and DST builders. The DST builder walks the years from GetYears and turns
 * each transition rule into a concrete date with GetTransitionDateTime.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;


namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    public class TimeZoneQueryHelper
    {
        /// <summary>
        /// A sortable format written with the invariant culture, so the output does not depend on
        /// CultureInfo.
        /// </summary>
        string dateTimeFormatString = "yyyy-MM-ddTHH:mm:ss";

        /// <summary>
        /// Kept at zero or more by the YearPadding setter, and stays 0 unless a constructor taking
        /// dates or a caller sets it.
        /// </summary>
        private int yearPadding;
        private const string TIMEZONE_QUERY_FORMAT = "<Timezone>{0}{1}</Timezone>";
        private const string OFFSETS_QUERY_FORMAT = "<Offsets STOffset=\"{0}\" DSTOffset=\"{1}\"/>";
        private const string DST_QUERY_PARTS_FORMAT = "<DST><Year>{0}</Year><StartDateTime>{1}</StartDateTime><EndDateTime>{2}</EndDateTime></DST>";

        #region public methods

        public TimeZoneQueryHelper()
        {
            TimeZoneInfo = System.TimeZoneInfo.Local;
            CultureInfo = CultureInfo.CurrentCulture;
        }

        public TimeZoneQueryHelper(DateTime startTime, DateTime endTime) : this()
        {
            StartDateTime = startTime;
            EndDateTime = endTime;
            YearPadding = 1;
        }

        public TimeZoneQueryHelper(TimeZoneInfo timeZoneInfo, CultureInfo cultureInfo)
        {
            TimeZoneInfo = timeZoneInfo;
            CultureInfo = cultureInfo;
        }

        public TimeZoneQueryHelper(DateTime startTime, DateTime endTime, TimeZoneInfo timeZoneInfo, CultureInfo cultureInfo)
            : this(timeZoneInfo, cultureInfo)
        {
            StartDateTime = startTime;
            EndDateTime = endTime;
            YearPadding = 1;
        }

        public string CreateQueryStatement()
        {
            if (TimeZoneInfo == null)
            {
                // Without a zone, no XML is produced at all.
                return string.Empty;
            }
            TimeZoneInfo.AdjustmentRule adjustmentRule = null;
            TimeZoneInfo.AdjustmentRule[] rules = TimeZoneInfo.GetAdjustmentRules();
            // A zone without rules gets equal standard and daylight offsets and no DST elements.
            if (rules.Any())
            {
                // This one rule is applied to every year in the range, whatever years the rule
                // itself covers.
                adjustmentRule = rules.Last(); // Get most recent rule
            }

            string offsetXml = GetOffsetFragment(adjustmentRule);
            string dstFragments = GetDSTFragments(adjustmentRule);

            return string.Format(TIMEZONE_QUERY_FORMAT, offsetXml, dstFragments);
        }

        public TimeZoneInfo TimeZoneInfo { get; set; }
        public CultureInfo CultureInfo { get; set; }
        public DateTime StartDateTime { get; set; }
        public DateTime EndDateTime { get; set; }
        public int YearPadding
        {
            get { return this.yearPadding; }
            set { this.yearPadding = Math.Max(0, value); }
        }

        #endregion

        #region private methods

        private string GetOffsetFragment(TimeZoneInfo.AdjustmentRule adjustmentRule)
        {
            string stOffset, dstOffset;
            // Written in minutes with the invariant culture: a base offset of +5:30 gives "330".
            stOffset = TimeZoneInfo.BaseUtcOffset.TotalMinutes.ToString(CultureInfo.InvariantCulture);
            if (adjustmentRule == null)
            {
                dstOffset = stOffset;
            }
            else
            {
                // The daylight offset is the base plus DaylightDelta: a base of 60 minutes and a
                // one-hour delta give 120.
                dstOffset = TimeZoneInfo.BaseUtcOffset.Add(adjustmentRule.DaylightDelta).TotalMinutes.ToString(CultureInfo.InvariantCulture);
            }
            return string.Format(OFFSETS_QUERY_FORMAT, stOffset, dstOffset);
        }

        private string GetDSTFragments(TimeZoneInfo.AdjustmentRule adjustmentRule)
        {
            if (adjustmentRule == null)
            {
                return string.Empty;
            }
            List<string> lstDST = new List<string>();
            IEnumerable<int> years = GetYears();
            foreach (int year in years)
            {
                DateTime dstTransitionStart = GetTransitionDateTime(adjustmentRule.DaylightTransitionStart, year);
                DateTime dstTransitionEnd = GetTransitionDateTime(adjustmentRule.DaylightTransitionEnd, year);
                lstDST.Add(string.Format(DST_QUERY_PARTS_FORMAT, year, dstTransitionStart.ToString(this.dateTimeFormatString, CultureInfo.InvariantCulture), dstTransitionEnd.ToString(this.dateTimeFormatString, CultureInfo.InvariantCulture)));
            }
            StringBuilder sb = new StringBuilder();
            lstDST.ForEach(x => sb.Append(x));
            return sb.ToString();
        }

        private IEnumerable<int> GetYears()
        {
            // Unset dates, equal to DateTime.MinValue, fall back to the current local year.
            int currYear = DateTime.Now.Year;

            int startYear = (StartDateTime.Equals(DateTime.MinValue) ? currYear : StartDateTime.Year) - this.yearPadding;
            int endYear = (EndDateTime.Equals(DateTime.MinValue) ? currYear : EndDateTime.Year) + this.yearPadding;

            // The range includes both ends: a start in year Y and an end in year Y+1 with padding
            // 1 give Y-1 through Y+2, four years. Enumerable.Range throws when the padded end year
            // lies more than one year before the padded start year.
            return Enumerable.Range(startYear, endYear - startYear + 1);
        }
        
        private DateTime GetTransitionDateTime(TimeZoneInfo.TransitionTime transition, int year)
        {
            Calendar cal = new GregorianCalendar();
            // This is the day on which the Week-th seven-day block of the month begins: week 1
            // gives day 1, and week 5 gives day 29.
            int lastweek = (transition.Week * 7) - 6;
            int firstValidWeekDay = (int)cal.GetDayOfWeek(new DateTime(year, transition.Month, 1));
            int actualWeekDay = 0;
            int transitionDayOfWeek = (int)transition.DayOfWeek;
            // Adds the days from the weekday of the month's first day to the target weekday,
            // wrapping past Saturday. Example: a month starting on Wednesday (3), target Sunday
            // (0), week 2 gives 8 + (7 - 3 + 0) = 12, the second Sunday.
            if (firstValidWeekDay <= transitionDayOfWeek)
            {
                actualWeekDay = lastweek + (transitionDayOfWeek - firstValidWeekDay);
            }
            else
            {
                actualWeekDay = lastweek + (7 - firstValidWeekDay + transitionDayOfWeek);
            }
            // A day past the month's end steps back one week, so week 5 means the last such
            // weekday: in a 30-day month starting on Wednesday, 29 + 4 = 33 becomes 26.
            if (actualWeekDay > cal.GetDaysInMonth(year, transition.Month))
            {
                actualWeekDay -= 7;
            }
            // Fractions of a second in the transition time are dropped.
            return new DateTime(year, transition.Month, actualWeekDay, transition.TimeOfDay.Hour, transition.TimeOfDay.Minute, transition.TimeOfDay.Second);
        }

        #endregion
    }
}
