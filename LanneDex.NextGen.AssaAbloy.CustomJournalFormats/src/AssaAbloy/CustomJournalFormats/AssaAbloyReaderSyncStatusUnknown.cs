/*
 * Sync-status journal format with message id 0, the bottom of the 0–4 range.
 */
namespace LanneDex.NextGen.AssaAbloy.CustomJournalFormats
{
    public class AssaAbloyReaderSyncStatusUnknown : AssaAbloyReaderSyncStatusCustomMessageFormat
    {
        public AssaAbloyReaderSyncStatusUnknown()
            : base(0)
        {
        }
    }
}
