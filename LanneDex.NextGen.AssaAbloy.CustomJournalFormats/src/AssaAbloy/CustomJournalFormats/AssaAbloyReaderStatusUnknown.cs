/*
 * Reader-status journal format with message id 1, the bottom of the 1–5 range.
 */
namespace LanneDex.NextGen.AssaAbloy.CustomJournalFormats
{
    public class AssaAbloyReaderStatusUnknown : AssaAbloyReaderStatusCustomMessageFormat
    {
        public AssaAbloyReaderStatusUnknown()
            : base(1)
        {
        }
    }
}
