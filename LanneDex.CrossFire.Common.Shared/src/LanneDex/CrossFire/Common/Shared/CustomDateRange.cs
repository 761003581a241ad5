using System;
using LanneDex.CrossFire.Common.Shared.Properties;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// Designates time range
    /// </summary>
    [Serializable]
    public class CustomDateRange : IExpressionValue
    {
        private DateTime _minDate;
        private DateTime _maxDate;

        public DateTime MinDate
        {
            get { return _minDate; }
            set { _minDate = value; }
        }
        public DateTime MaxDate
        {
            get { return _maxDate; }
            set { _maxDate = value; }
        }

        /// <summary>
        /// Determines if value lies in time range
        /// </summary>
        /// <param name="value">Value to compare</param>
        /// <returns>true if value is between MinValue and MaxValue (inclusively)</returns>
        public bool Evaluate(DateTime value)
        {
            return ((MinDate <= value) && (value <= MaxDate));
        }

        private CustomDateRange()
        {
        }

        /// <summary>
        /// Creates valid DateTimeRange
        /// </summary>
        /// <param name="minDate">Lower value of range</param>
        /// <param name="maxDate">Upper value of range</param>
        public CustomDateRange(DateTime minDate, DateTime maxDate)
        {
            // The constructor orders its arguments, so MinDate is never later than MaxDate.
            // Passing (10:00, 08:00) stores 08:00 to 10:00.
            _minDate = minDate < maxDate ? minDate : maxDate;  // min
            _maxDate = maxDate < minDate ? minDate : maxDate;  // max
        }

        /// <summary>
        /// Converts DateRange to CustomDateRange
        /// </summary>
        /// <param name="predefinedRange">Date range</param>
        public CustomDateRange(DateRange predefinedRange)
        {
            // These defaults apply to any DateRange value not listed below. MaxDate is the current
            // moment, so the Last... cases count back from now, not from midnight.
            _minDate = DateTime.Today;
            _maxDate = DateTime.Now;

            switch (predefinedRange)
            {
                case DateRange.Today:
                    _minDate = DateTime.Today;
                    // The upper bound is midnight of the next day. Evaluate is inclusive, so a
                    // value at exactly that midnight also matches.
                    _maxDate = DateTime.Today.AddDays(1);
                    break;
                case DateRange.Yesterday:
                    _minDate = DateTime.Today.AddDays(-1);
                    _maxDate = DateTime.Today;
                    break;
                case DateRange.Tomorrow:
                    _minDate = DateTime.Today.AddDays(1);
                    _maxDate = DateTime.Today.AddDays(2);
                    break;
                case DateRange.LastHour:
                    // LastHour at 14:30 gives 13:30 to 14:30.
                    _minDate = _maxDate.AddHours(-1);
                    break;
                case DateRange.Last6Hours:
                    _minDate = _maxDate.AddHours(-6);
                    break;
                case DateRange.Last12Hours:
                    _minDate = _maxDate.AddHours(-12);
                    break;
                case DateRange.Last24Hours:
                    _minDate = _maxDate.AddHours(-24);
                    break;
                case DateRange.Last48Hours:
                    _minDate = _maxDate.AddHours(-48);
                    break;
                case DateRange.Last7Days:
                    _minDate = _maxDate.AddDays(-7);
                    break;
                case DateRange.Last30Days:
                    _minDate = _maxDate.AddDays(-30);
                    break;
                case DateRange.Last12Month:
                    _minDate = _maxDate.AddMonths(-12);
                    break;
                case DateRange.Next7Days:
                    // The Next... cases keep MinDate at today's midnight, so the range starts at
                    // the beginning of today rather than at the current moment.
                    _maxDate = DateTime.Today.AddDays(7);
                    break;
                case DateRange.Next30Days:
                    _maxDate = DateTime.Today.AddDays(30);
                    break;
                case DateRange.Next12Month:
                    _maxDate = DateTime.Today.AddMonths(12);
                    break;
            }
        }

        /// <summary>
        /// Converts both minDate and maxDate to universal time
        /// </summary>
        /// <returns>Date range based on universal time</returns>
        /// <see cref="DateTime.ToUniversalTime"/>
        public CustomDateRange ToUnversalTime()
        {
            // These conversions go through the ordering constructor, so the result stays ordered
            // even if a conversion would swap the bounds.
            return new CustomDateRange(_minDate.ToUniversalTime(), _maxDate.ToUniversalTime());
        }

        /// <summary>
        /// Converts both minDate and maxDate to local time
        /// </summary>
        /// <returns>Date range based on local time</returns>
        /// <see cref="DateTime.ToLocalTime"/>
        public CustomDateRange ToLocalTime()
        {
            return new CustomDateRange(_minDate.ToLocalTime(), _maxDate.ToLocalTime());
        }

        /// <summary>
        /// Returns date only based time range.
        /// </summary>
        /// <returns>Date range which hold only date part.</returns>
        /// <see cref="DateTime.Date"/>
        public CustomDateRange ToDateOnly()
        {
            return new CustomDateRange(Utilities.ConvertToDateOnly(_minDate), Utilities.ConvertToDateOnly(_maxDate));
        }

        /// <summary>
        /// Returns time only based time range.
        /// </summary>
        /// <returns>Date range which hold only time part.</returns>
        /// <see cref="DateTime.TimeOfDay"/>
        public CustomDateRange ToTimeOnly()
        {
            return new CustomDateRange(Utilities.ConvertToTimeOnly(_minDate), Utilities.ConvertToTimeOnly(_maxDate));
        }

        public override string ToString()
        {
            // The text layout comes from a resource, which receives the minimum date as argument 0
            // and the maximum as argument 1.
            return String.Format(Resources.DateRangeFormat, _minDate, _maxDate);
        }

        /// <summary>
        /// Implements explicit conversion from DateRange
        /// </summary>
        /// <param name="predefinedRange">Date range</param>
        public static explicit operator CustomDateRange(DateRange predefinedRange)
        {
            return new CustomDateRange(predefinedRange);
        }
    }
}
