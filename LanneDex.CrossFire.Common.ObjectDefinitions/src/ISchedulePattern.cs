/*
 * Declares the COM-visible contract for a schedule pattern kept through the data service layer: a
 * description and enabled flag, a start and end date range, day-of-month and months-of-year
 * values, a weekday set, holiday recurrence type and pattern, and a start and end pair. Weekdays
 * appear both as seven flags and through DayIsSelected, and months both as twelve flags and as the
 * MonthsOfYear value.
 */
using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;



namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// Encapsulates a group of schedule time intervals that defines a schedule for a software
    /// event.
    /// </summary>

    [ComVisible(true)]
    [Guid("D3BC59C3-073F-496A-802C-4ABFFB5F910F")]
    public interface ISchedulePattern : IObject, IDataServiceObject
    {
        string Description { get; set; }

        bool Enabled { get; set; }

        DayOccurrenceTypes DayOccurrence { get; set; }

        short MonthsOfYear { get; set; }

        short DayOfMonth { get; set; }

        DateTime StartDateTime { get; set; }

        DateTime EndDateTime { get; set; }

        DaysOfWeekTypes DayOfWeek { get; set; }

        bool DayIsSelected(DaysOfWeekTypes dayOfWeek);

        bool Friday { get; set; }

        bool Monday { get; set; }
        bool Saturday { get; set; }

        bool Sunday { get; set; }

        bool Thursday { get; set; }

        bool Tuesday { get; set; }

        bool Wednesday { get; set; }

        HolidayRecurrenceTypes RecurrenceType { get; set; }

        HolidayRecurrencePattern RecurrencePattern { get; set; }

        DateTime End { get; set; }

        DateTime Start { get; set; }

        /// <summary>
        /// Duration has only a getter, so callers set Start and End and cannot assign the length
        /// through this interface.
        /// </summary>
        TimeSpan Duration { get; }

        bool January { get; set; }

        bool February { get; set; }

        bool March { get; set; }

        bool April { get; set; }
        bool May { get; set; }
        bool June { get; set; }
        bool July { get; set; }
        bool August { get; set; }
        bool September { get; set; }
        bool October { get; set; }
        bool November { get; set; }
        bool December { get; set; }
    }
}
