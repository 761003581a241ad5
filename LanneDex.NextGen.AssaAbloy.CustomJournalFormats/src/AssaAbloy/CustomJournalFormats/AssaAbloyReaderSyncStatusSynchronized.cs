/*
 * Sync-status journal format with message id 2, inside ReaderSyncStatusCustomMessageFormat's 0–4
 * range.
 */
namespace LanneDex.NextGen.AssaAbloy.CustomJournalFormats
{
    public class AssaAbloyReaderSyncStatusSynchronized : AssaAbloyReaderSyncStatusCustomMessageFormat
    {
        public AssaAbloyReaderSyncStatusSynchronized()
            : base(2)
        {
        }
    }
}
