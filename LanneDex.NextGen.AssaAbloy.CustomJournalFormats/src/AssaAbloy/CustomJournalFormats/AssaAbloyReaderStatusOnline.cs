/*
 * Reader-status journal format with message id 2, inside the 1–5 range.
 */
namespace LanneDex.NextGen.AssaAbloy.CustomJournalFormats
{
    public class AssaAbloyReaderStatusOnline : AssaAbloyReaderStatusCustomMessageFormat
    {
        public AssaAbloyReaderStatusOnline()
            : base(2)
        {
        }
    }
}
