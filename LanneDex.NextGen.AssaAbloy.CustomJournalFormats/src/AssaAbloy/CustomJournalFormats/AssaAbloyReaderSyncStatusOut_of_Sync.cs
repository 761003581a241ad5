/*
 * Sync-status journal format with message id 3, inside ReaderSyncStatusCustomMessageFormat's 0–4
 * range.
 */
namespace LanneDex.NextGen.AssaAbloy.CustomJournalFormats
{
    public class AssaAbloyReaderSyncStatusOut_of_Sync : AssaAbloyReaderSyncStatusCustomMessageFormat
    {
        public AssaAbloyReaderSyncStatusOut_of_Sync()
            : base(3)
        {
        }
    }
}
