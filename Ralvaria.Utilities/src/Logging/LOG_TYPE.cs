namespace Ralvaria.Utilities.Logging
{
    /// <summary>
    /// Kind and priority of a log entry. Stored as its number in the log table's "type" column.
    /// NONE to VERBOSE follow LogEntry.GetLogTypeName; the others are the names the data
    /// managers raise.
    /// </summary>
    public enum LOG_TYPE
    {
        NONE = 0,
        ERROR,
        WARNING,
        INFO,
        DEBUG,
        VERBOSE,
        FATAL_ERROR,
        SEVERE,
        MEDIUM_PRIORITY,
        LOG_ERRORS,
        LOG_WARNINGS,
        INFORMATION,
        SUCCESS,
        LOGGED,
        SYSTEM,
        DATABASE,
        DIAGNOSTIC,
        FULL_DEBUG
    }
}
