/*
 * Sync-status journal format with message id 1, inside ReaderSyncStatusCustomMessageFormat's 0–4
 * range.
 */
namespace LanneDex.NextGen.AssaAbloy.CustomJournalFormats
{
    public class AssaAbloyReaderSyncStatusPending : AssaAbloyReaderSyncStatusCustomMessageFormat
    {
        public AssaAbloyReaderSyncStatusPending()
            : base(1)
        {
        }
    }
}
