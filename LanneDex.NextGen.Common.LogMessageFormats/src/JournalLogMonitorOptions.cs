/*
 * A single monitor option, Completed_Error, equal to zero, the enum default.
 */
namespace LanneDex.NextGen.Common.LogMessageFormats
{
    public enum JournalLogMonitorOptions
    {
        Completed_Error = 0x00
    }
}
