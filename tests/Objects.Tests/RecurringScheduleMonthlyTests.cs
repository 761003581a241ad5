using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using Xunit;

namespace Objects.Tests
{
    /// <summary>
    /// A recurring schedule changed to monthly keeps that type: by day of month or by day
    /// occurrence, as the monthly occurrences the schedule reads back.
    /// </summary>
    public class RecurringScheduleMonthlyTests
    {
        [Fact]
        public void AWeeklyScheduleChangedToMonthlyByDayOfMonthReadsBackMonthly()
        {
            var schedule = new RecurringSchedule();
            schedule.RecurrenceType = ScheduleRecurrenceTypes.Weekly;

            schedule.RecurrencePattern = HolidayRecurrencePattern.DayOfMonth;
            schedule.RecurrenceType = ScheduleRecurrenceTypes.Monthly;

            Assert.Equal(ScheduleRecurrenceTypes.Monthly, schedule.RecurrenceType);
            Assert.Equal(OccurrenceTypes.TrueMonthly, schedule.Occurrence);
        }

        [Fact]
        public void ADailyScheduleChangedToMonthlyByDayOccurrenceReadsBackMonthly()
        {
            var schedule = new RecurringSchedule();
            schedule.RecurrenceType = ScheduleRecurrenceTypes.Daily;

            schedule.RecurrencePattern = HolidayRecurrencePattern.DayOccurrence;
            schedule.RecurrenceType = ScheduleRecurrenceTypes.Monthly;

            Assert.Equal(ScheduleRecurrenceTypes.Monthly, schedule.RecurrenceType);
            Assert.Equal(OccurrenceTypes.TrueRelative, schedule.Occurrence);
        }
    }
}
