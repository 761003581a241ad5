namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    /// <summary>
    /// The unit in which a TimeSpanPicker shows its span.
    /// </summary>
    public enum TimeSpanRange
    {
        RangeSeconds,
        RangeMinutes,
        RangeHours,
        RangeDays,
    }
}
