/*
 * Tag names for card-admitted entries, with implicit values 0 to 7 in declaration order.
 */
namespace LanneDex.NextGen.Common.LogMessageFormats
{
    public enum JournalXmlTagCardAdmitted
    {
        AdmitCode,
        Direction,
        CHUID,
        Options,
        CardData,
        Area,
        JournalLogCode,
        JournalLogOptionsXml
    }
}
