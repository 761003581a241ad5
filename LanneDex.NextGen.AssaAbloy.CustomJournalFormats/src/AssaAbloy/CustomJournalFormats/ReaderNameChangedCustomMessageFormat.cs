/*
 * Describes the journal message for a reader name change, keyed by a message id fixed at
 * construction. Only id 1 gets the dedicated format key and the one-placeholder text; any other id
 * falls back to the same generic label for both. The message items and resource lookup are the
 * same for every id.
 */
namespace LanneDex.NextGen.AssaAbloy.CustomJournalFormats
{
    using LanneDex.NextGen.SolriRex.CustomJournalFormats;
    using System.Collections.Generic;
    using LanneDex.CrossFire.Common.DataServiceLayer;

    /// <summary>
    /// C•CURE journal format message for a reader name changed message. 
    /// </summary>
    public class ReaderNameChangedCustomMessageFormat : MessageFormatBase
    {
        /// <summary>
        /// Set once at type initialization to the enum member's name, "CustomMessage", and shared
        /// by every instance.
        /// </summary>
        public static string TAG_CustomMessage_Code = JournalXmlTagCustomMessage.CustomMessage.ToString();

        protected ReaderNameChangedCustomMessageFormat(int msgId)
        {
            this.MessageId = msgId;
        }

        public override int MessageId { get; }

        public override string FormatKey
        {
            get
            {
                // Only id 1 is recognised; for example, id 2 yields "Reader Name Changed Custom
                // Message", the same string the fallback of DefaultFormatString returns.
                return this.MessageId == 1
                    ? "ReaderNameChangedCustomMessageFormat"
                    : "Reader Name Changed Custom Message";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                return this.MessageId == 1 
                    ? "Name change detected for '{0}'. Please execute the Discover Readers command to update the C-CURE reader name."
                    : "Reader Name Changed Custom Message";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // Builds a new array on each call: the primary object's name untranslated, then
                // the custom-message tag translated through resources. The id 1 text uses only
                // {0}.
                return new List<FormatTagData>
                    {
                        new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.None),
                        new FormatTagData(TAG_CustomMessage_Code, LogFormatTranslationOptions.Resource),
                    }.ToArray();
            }
        }

        public override string ResourceName
        {
            get
            {
                // Takes the runtime type's assembly, so a subclass in another assembly resolves
                // that assembly's Properties.Resources.
                return this.GetType().Assembly.GetName().Name + ".Properties.Resources";
            }
        }
    }
}
