/*
 * Describes the reader-status journal message, keyed by a message id fixed at construction. Ids 1
 * to 5 share one format key and a two-placeholder status text; any other id falls back to a
 * generic label for both. The message items and resource lookup are the same for every id.
 */
namespace LanneDex.NextGen.AssaAbloy.CustomJournalFormats
{
    using LanneDex.NextGen.SolriRex.CustomJournalFormats;
    using System.Collections.Generic;
    using LanneDex.CrossFire.Common.DataServiceLayer;

    /// <summary>
    /// C•CURE journal format message for a reader status message. 
    /// </summary>
    public class ReaderStatusCustomMessageFormat : MessageFormatBase
    {
        /// <summary>
        /// Set once at type initialization to the enum member's name, "CustomMessage", and shared
        /// by every instance.
        /// </summary>
        public static string TAG_CustomMessage_Code = JournalXmlTagCustomMessage.CustomMessage.ToString();

        protected ReaderStatusCustomMessageFormat(int msgId)
        {
            this.MessageId = msgId;
        }

        public override int MessageId { get; }

        public override string FormatKey
        {
            get
            {
                // Inclusive range check; for example, id 3 yields
                // "ReaderStatusCustomMessageFormat", while id 0 or 6 yields the generic label.
                return this.MessageId >= 1 && this.MessageId <= 5
                    ? "ReaderStatusCustomMessageFormat"
                    : "Reader Status Custom Message";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                return this.MessageId >= 1 && this.MessageId <= 5
                    ? "'{0}' Status is '{1}'."
                    : "Reader Status Custom Message";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // A new array on each call, holding two tags in this order: the primary object's
                // name untranslated, then the custom-message tag translated through resources. The
                // status text has the two placeholders {0} and {1}.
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
