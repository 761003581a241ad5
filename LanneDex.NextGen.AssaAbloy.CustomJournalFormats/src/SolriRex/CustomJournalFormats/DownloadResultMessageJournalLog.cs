/*
 * Defines the journal message format for a failed download to a DSR, along with an option-info
 * type over DownloadResultJournalCode and a type that holds adapter names and tag constants. The
 * Failed subclass fixes the message id. The base format turns that id into a resource key,
 * fallback text and two tags, whose values fill the text's placeholders in order.
 */
using System;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.SolriRex.CustomJournalFormats.Properties;

namespace LanneDex.NextGen.SolriRex.CustomJournalFormats
{
    public class DownloadResultJournalLogType
    {
        /// <summary>
        /// Editor adapters are named by full type-name strings, not by Type objects.
        /// </summary>
        private const string DsrCustomGuidEditorAdapter = "LanneDex.NextGen.Client.SolriRexClient.SolriRexDsrGuidEditorAdapter";
        private const string DsrCustomObjectEditorAdapter = "LanneDex.NextGen.Client.SolriRexClient.SolriRexDsrObjectEditorAdapter";
        private readonly string TAG_DownloadResult = DownloadResultJournalTag.DownloadResult.ToString();
        private readonly Type _downloadResultJournalCodeInfoType = typeof(DownloadResultJournalCodeInfo);
        private readonly Type _resourceType = typeof(Resources);
    }

    public class DownloadResultJournalCodeInfo : RuntimeEnum<DownloadResultJournalCode>
    {
        #region Public constructors

        public DownloadResultJournalCodeInfo()
        {
        }

        public DownloadResultJournalCodeInfo(string name)
            : base(name)
        {
        }

        #endregion
    }

    public class DownloadResultJournalMessageFormat : MessageFormatBase
    {
        #region Public constructors

        public DownloadResultJournalMessageFormat(int msgId)
        {
            MessageId = msgId;
        }

        #endregion

        #region Public properties

        public static string TAG_DownloadResult = DownloadResultJournalTag.DownloadResult.ToString();
        
        public override int MessageId { get; }

        public override string FormatKey
        {
            get
            {
                // Only the Failed code has a resource key. For example, Failed gives
                // "DownloadResultJournalMessageFormatString_Failed", and any other id gives null.
                if (MessageId == (int)DownloadResultJournalCode.Failed)
                {
                    // string.Format writes the enum member's name, not its number, into the key.
                    return string.Format("DownloadResultJournalMessageFormatString_{0}",
                                         DownloadResultJournalCode.Failed);
                }

                return null;
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                if (MessageId == (int)DownloadResultJournalCode.Failed)
                {
                    return "Failed to download to DSR '{0}'.";
                }

                return "Failed to download to DSR '{0}'";
            }
        }

        /// <summary>
        /// A new array is built on every read. Position matters: PrimaryObjectName fills {0}, and
        /// the DownloadResult tag comes second and is translated through resources before display.
        /// </summary>
        public override FormatTagData[] MessageItemTags => new[]
        {
            new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.None),
            new FormatTagData(TAG_DownloadResult, LogFormatTranslationOptions.Resource)
        };

        #endregion
    }

    // Messages format.
    public class DownloadResultJournalMessageFormatFailed : DownloadResultJournalMessageFormat
    {
        #region Public constructors

        /// <summary>
        /// Binds this format to the Failed code, the only id that FormatKey maps to a resource key.
        /// </summary>
        public DownloadResultJournalMessageFormatFailed()
            : base((int)DownloadResultJournalCode.Failed)
        {
        }

        #endregion
    }
}
