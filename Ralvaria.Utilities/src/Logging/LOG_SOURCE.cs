namespace Ralvaria.Utilities.Logging
{
    /// <summary>
    /// The program that wrote a log entry, stored as its number in the log table's "source" column.
    /// </summary>
    public enum LOG_SOURCE
    {
        DESKTOP_APPLICATION = 0,
        SERVICE,
        HANDHELD_SERVER,
        RFID,
        DATA_MANAGER,
        XPRESS_REPORTS,
        DATABASE
    }
}
