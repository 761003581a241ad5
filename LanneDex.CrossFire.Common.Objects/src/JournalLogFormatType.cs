namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Format codes a journal message is written with (a journal log's FormatType).
    /// </summary>
    public enum JournalLogFormatType
    {
        /// <summary>
        /// No alternative format: the message keeps the default format of its message type
        /// (066's operator log messages on events).
        /// </summary>
        Simple = 0,
    }
}
