namespace LanneDex.CrossFire.Common.Interfaces
{
    /// <summary>
    /// Tells whether objects of one kind use a schedule in a time zone, so that the schedule's
    /// link to the time zone is not deleted while in use.
    /// </summary>
    public interface IScheduleUsageChecker
    {
        bool IsScheduleUsedInTimeZone(int scheduleID, int timezoneID);
    }
}
