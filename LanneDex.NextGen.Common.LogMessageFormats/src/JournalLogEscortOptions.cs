/*
 * Escort roles valued 0 to 2, with Visitor as the zero default.
 */
namespace LanneDex.NextGen.Common.LogMessageFormats
{
    public enum JournalLogEscortOptions
    {
        Visitor = 0x00,
        EscortedVisitor = 0x01,
        Escorting = 0x02
    }
}
