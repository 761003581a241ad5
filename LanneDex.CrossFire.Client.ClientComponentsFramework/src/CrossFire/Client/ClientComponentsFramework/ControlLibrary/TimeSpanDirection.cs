namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    /// <summary>
    /// Whether a TimeSpanPicker's span reaches into the past (negative) or the future (positive).
    /// </summary>
    public enum TimeSpanDirection
    {
        SpanInThePast,
        SpanInTheFuture,
    }
}
