namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    /// <summary>
    /// How much of a date and time value a persistent property's column keeps
    /// (PersistentPropertyAttribute.DateTimePrecisionKind): DateTime keeps both.
    /// </summary>
    public enum DateTimePrecisionKind
    {
        DateTime = 0,
    }
}
