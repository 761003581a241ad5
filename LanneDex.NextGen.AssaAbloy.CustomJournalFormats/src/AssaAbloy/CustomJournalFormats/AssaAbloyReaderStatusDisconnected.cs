/*
 * Reader-status journal format with message id 5, the top of the 1–5 range.
 */
namespace LanneDex.NextGen.AssaAbloy.CustomJournalFormats
{
    public class AssaAbloyReaderStatusDisconnected : AssaAbloyReaderStatusCustomMessageFormat
    {
        public AssaAbloyReaderStatusDisconnected()
            : base(5)
        {
        }
    }
}
