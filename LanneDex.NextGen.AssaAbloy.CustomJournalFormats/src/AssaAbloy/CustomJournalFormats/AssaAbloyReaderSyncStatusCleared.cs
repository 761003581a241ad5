/*
 * Sync-status journal format with message id 4, the top of the 0–4 range.
 */
namespace LanneDex.NextGen.AssaAbloy.CustomJournalFormats
{
    public class AssaAbloyReaderSyncStatusCleared : AssaAbloyReaderSyncStatusCustomMessageFormat
    {
        public AssaAbloyReaderSyncStatusCleared()
            : base(4)
        {
        }
    }
}
