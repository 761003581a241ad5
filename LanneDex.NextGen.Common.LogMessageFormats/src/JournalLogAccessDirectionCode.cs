/*
 * Two access directions with implicit values: InDirection is 0 and OutDirection is 1.
 */
namespace LanneDex.NextGen.Common.LogMessageFormats
{
    public enum JournalLogAccessDirectionCode
    {
        InDirection,
        OutDirection
    }
}
