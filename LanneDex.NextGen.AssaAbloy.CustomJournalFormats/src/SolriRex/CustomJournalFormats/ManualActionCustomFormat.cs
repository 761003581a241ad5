/*
 * Formats journal entries for manual actions. One message format turns a manual-action id into a
 * resource key, fallback text and four tags. All six listed actions share the same key and text,
 * and the action itself shows up through the translated CustomMessage tag, so the wording does not
 * have to change per action.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.AssaAbloyObjects;

namespace LanneDex.NextGen.SolriRex.CustomJournalFormats
{
    public class ManualActionCustomFormat : MessageFormatBase
    {
        #region Protected constructors

        protected ManualActionCustomFormat(int msgId)
        {
            MessageId = msgId;
        }

        #endregion Protected constructors

        #region Public properties

        public override int MessageId { get; }

        public static string TAG_CustomMessage_Code = JournalXmlTagCustomMessage.CustomMessage.ToString();

        public override string FormatKey
        {
            get
            {
                // The six listed actions map to one shared resource key. Any other id returns a
                // sentence instead of a key.
                switch (MessageId)
                {
                case (int)SolriRexManualActionOption.DiscoverReaders:
                case (int)SolriRexManualActionOption.ConfirmReader:
                case (int)SolriRexManualActionOption.MomentaryUnlock:
                case (int)SolriRexManualActionOption.ReloadAccessPointConfigurationData:
                case (int)SolriRexManualActionOption.ReloadAccessPointProvisioningData:
                case (int)SolriRexManualActionOption.DSRDownload:
                    return "SolriRexCustomManualActionJournalMessageFormat";
                default:
                    return "Unknown SolriRex custom manual action.";

                }
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                switch (MessageId)
                {
                case (int)SolriRexManualActionOption.DiscoverReaders:
                case (int)SolriRexManualActionOption.ConfirmReader:
                case (int)SolriRexManualActionOption.MomentaryUnlock:
                case (int)SolriRexManualActionOption.ReloadAccessPointConfigurationData:
                case (int)SolriRexManualActionOption.ReloadAccessPointProvisioningData:
                case (int)SolriRexManualActionOption.DSRDownload:
                    // Placeholders point to tag positions, not to the order they appear in the
                    // text: {0} Operator, {1} ObjectType, {2} SecondaryObjectName, {3}
                    // CustomMessage. For example, operator "jo", type "Reader", name "Door 1" and
                    // action "Momentary Unlock" give "Manual action by 'jo': Momentary Unlock
                    // Reader 'Door 1'."
                    return
                        "Manual action by '{0}': {3} {1} '{2}'."; // parameters order matters - correspondes to the FormatTagData -> make sure tags in the FormatTagData follow this order.
                default:
                    return "SolriRex custom manual action defaut journal format ###.";
                }
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get {
                // ObjectType and the action tag are translated through resources. The operator and
                // object names go in as stored.
                var tags = new List<FormatTagData>
                {
                    new FormatTagData("Operator", LogFormatTranslationOptions.None),
                    new FormatTagData("ObjectType", LogFormatTranslationOptions.Resource),
                    new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.None),
                    new FormatTagData(TAG_CustomMessage_Code, LogFormatTranslationOptions.Resource)
                };

                return tags.ToArray();
            }
            }
            #endregion Public properties
        }
    }
