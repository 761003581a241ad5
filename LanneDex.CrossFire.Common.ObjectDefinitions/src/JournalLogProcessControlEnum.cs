namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// Values are single bits, but the enum has no Flags attribute; combining them relies on the
    /// caller.
    /// </summary>
    public enum JournalLogProcessControlEnum
    {
        /// <summary>
        /// Journal persistence and message monitoring is controlled by the entity creating the journal message
        /// </summary>
        None = 0,
        /// <summary>
        /// Journal message persistence is forced, regardless of value for NeedsMessageLog property. Journal message monitoring is controlled by the entity that creates the journal message.
        /// </summary>
        PersistOnly = 1 << 0,
        /// <summary>
        /// Journal message monitor delivery is forced, regardless of value for NeedsMessageLog property
        /// </summary>
        MonitorStationOnly = 1 << 1,
        /// <summary>
        /// Journal message persistence is effectively disabled, regardless of value for NeedsMessageLog property. Journal message monitoring is disabled. 
        /// </summary>
        NotPersistNotMonitorStation = 1 << 2
    }
}
