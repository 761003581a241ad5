/*
 * Tag names for card-rejected entries, with implicit values 0 through 4.
 */
namespace LanneDex.NextGen.Common.LogMessageFormats
{
    public enum JournalXmlTagCardRejected
    {
        RejectCode,
        Direction,
        CHUID,
        Options,
        JournalLogCode
    }
}
