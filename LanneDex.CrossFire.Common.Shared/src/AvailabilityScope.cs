namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// Where a property is available: shown only, kept on the local system only, or both.
    /// </summary>
    public enum AvailabilityScope
    {
        Both,
        Display,
        Local
    }
}
