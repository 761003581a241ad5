namespace LanneDex.NextGen.AssaAbloy.CustomJournalFormats
{
    /// <summary>
    /// C•CURE journal format message for a custom reader status message. 
    /// </summary>
    public class AssaAbloyReaderStatusCustomMessageFormat : ReaderStatusCustomMessageFormat
    {
        /// <summary>
        /// Id 0 is outside the range 1 to 5, so this form uses the generic key and text.
        /// </summary>
        public AssaAbloyReaderStatusCustomMessageFormat()
            : base(0)
        {
        }

        /// <summary>
        /// Ids 1 to 5 get the specific status text; any other id gets the generic one.
        /// </summary>
        public AssaAbloyReaderStatusCustomMessageFormat(int msgId)
            : base(msgId)
        {
        }
    }
}
