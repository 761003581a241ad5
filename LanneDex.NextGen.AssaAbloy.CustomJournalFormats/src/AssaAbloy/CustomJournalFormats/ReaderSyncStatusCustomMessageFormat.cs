/*
 * Describes the reader sync-status journal message, keyed by a message id fixed at construction.
 * Ids 0 to 4 share one format key and a two-placeholder sync text; any other id falls back to a
 * generic label for both. The message items and resource lookup are the same for every id.
 */
namespace LanneDex.NextGen.AssaAbloy.CustomJournalFormats
{
    using LanneDex.NextGen.SolriRex.CustomJournalFormats;
    using System.Collections.Generic;
    using LanneDex.CrossFire.Common.DataServiceLayer;

    /// <summary>
    /// C•CURE journal format message for a reader sync status message. 
    /// </summary>
    public class ReaderSyncStatusCustomMessageFormat : MessageFormatBase
    {
        /// <summary>
        /// Set once at type initialization to the enum member's name, "CustomMessage", and shared
        /// by every instance.
        /// </summary>
        public static string TAG_CustomMessage_Code = JournalXmlTagCustomMessage.CustomMessage.ToString();

        protected ReaderSyncStatusCustomMessageFormat(int msgId)
        {
            this.MessageId = msgId;
        }

        public override int MessageId { get; }

        public override string FormatKey
        {
            get
            {
                // Inclusive range starting at 0; for example, id 0 yields
                // "ReaderSyncStatusCustomMessageFormat", while id 5 or -1 yields the generic
                // label.
                return this.MessageId >= 0 && this.MessageId <= 4
                    ? "ReaderSyncStatusCustomMessageFormat"
                    : "Reader Sync Status Custom Message";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                return this.MessageId >= 0 && this.MessageId <= 4
                    ? "'{0}' Sync Status is '{1}'."
                    : "Reader Sync Status Custom Message";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // A new array on each call, holding two tags in this order: the primary object's
                // name untranslated, then the custom-message tag translated through resources. The
                // sync text has the two placeholders {0} and {1}.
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
