namespace LanneDex.NextGen.AssaAbloy.CustomJournalFormats
{
    /// <summary>
    /// C•CURE journal format message for a custom reader sync status message. 
    /// </summary>
    public class AssaAbloyReaderSyncStatusCustomMessageFormat : ReaderSyncStatusCustomMessageFormat
    {
        /// <summary>
        /// Id 0 is inside the range 0 to 4, so the default form already yields the specific sync
        /// text.
        /// </summary>
        public AssaAbloyReaderSyncStatusCustomMessageFormat()
            : base(0)
        {
        }

        /// <summary>
        /// Ids outside 0 to 4 fall back to the generic key and text.
        /// </summary>
        public AssaAbloyReaderSyncStatusCustomMessageFormat(int msgId)
            : base(msgId)
        {
        }
    }
}
