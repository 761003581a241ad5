namespace LanneDex.CrossFire.Client.ClientComponents.Event
{
    /// <summary>
    /// A predefined log message as the selection form lists it: its text and its object id.
    /// </summary>
    public class MessageItem
    {
        public MessageItem(string messageText, int messageID)
        {
            MessageText = messageText;
            MessageID = messageID;
        }

        /// <summary>
        /// The message's text, shown in the preview.
        /// </summary>
        public string MessageText { get; private set; }

        /// <summary>
        /// The predefined message's object id.
        /// </summary>
        public int MessageID { get; private set; }
    }
}
