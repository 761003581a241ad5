/*
 * Five insertion options for message formats, explicitly numbered 0 to 4.
 */
namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    public enum MessageFormatInsertionOption
    {
        Default = 0,
        Translate = 1,
        // Names that callers use.
        String = 2,
        KeyValuePair = 3,
        RFC1123 = 4,
    }
}
