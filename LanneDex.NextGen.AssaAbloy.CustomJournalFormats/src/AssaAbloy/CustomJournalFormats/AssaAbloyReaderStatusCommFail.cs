/*
 * Reader-status journal format with message id 3, inside the 1–5 range.
 */
namespace LanneDex.NextGen.AssaAbloy.CustomJournalFormats
{
    public class AssaAbloyReaderStatusCommFail : AssaAbloyReaderStatusCustomMessageFormat
    {
        public AssaAbloyReaderStatusCommFail()
            : base(3)
        {
        }
    }
}
