/*
 * Tag names for tour status entries: SucceededStateCode is 0, MonitorState 1.
 */
namespace LanneDex.NextGen.Common.LogMessageFormats
{
    public enum JournalXmlTagTourStatus
    {
        SucceededStateCode,
        MonitorState
    }
}
