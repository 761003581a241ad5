/*
 * Tour status codes run in sequence from 0x00 to 0x0E, with Error set apart at 0xFF.
 */
namespace LanneDex.NextGen.Common.LogMessageFormats
{
    public enum JournalLogStatusOptions
    {
        Activated = 0x00,
        StartedOnTime = 0x01,
        StartedEarly = 0x02,
        StartedLate = 0x03,
        Suspended = 0x04,
        SuspendedTooLong = 0x05,
        Resumed = 0x06,
        Canceled = 0x07,
        Completed = 0x08,
        CompletedEarly = 0x09,
        CompletedLate = 0x0A,
        Inactive = 0x0B,
        NotCompletedOnTime = 0x0C,
        CompletedWithErrors = 0x0D,
        FailedToStart = 0x0E,
        /// <summary>
        /// Leaves 0x0F through 0xFE unassigned while still fitting in one byte.
        /// </summary>
        Error = 0xFF
    }
}
