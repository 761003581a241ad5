/*
 * Reader-status journal format with message id 4, inside ReaderStatusCustomMessageFormat's 1–5
 * range.
 */
namespace LanneDex.NextGen.AssaAbloy.CustomJournalFormats
{
    public class AssaAbloyReaderStatusConnected : AssaAbloyReaderStatusCustomMessageFormat
    {
        public AssaAbloyReaderStatusConnected()
            : base(4)
        {
        }
    }
}
