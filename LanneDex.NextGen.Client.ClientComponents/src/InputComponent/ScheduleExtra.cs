namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// Predefined schedules the input screen's trigger check names: ALWAYS is the predefined
    /// "Always" schedule, ID 2 (the ALWAYS_SCHEDULE_ID of 068's ActionControl and of the reader
    /// screens).
    /// </summary>
    public enum ScheduleExtra
    {
        ALWAYS = 2,
    }
}
