/*
 * Provides the shared parts for firmware-tampered-status journal messages: a log type that builds
 * the default query for these entries, a generic layer that binds a format type and an option-info
 * type to it, an abstract option-info over FirmwareTamperedStatus, and the message format. A
 * concrete log passes reader editor-adapter names and a resource type up through the generic
 * constructor. The base stores them and uses them when CreateDefaultExpression adds a reader
 * filter and a status filter. The format maps the Tampered and Normal ids to one resource key and
 * one text, filled by the reader name and the status tag in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Text;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using System.Xml.Serialization;
using System.Globalization;

namespace LanneDex.NextGen.SolriRex.CustomJournalFormats
{
    public abstract class FirmwareTamperedStatusCustomMessageJournalLog<TMsgFormat, TCustomMessageOptionInfo> : FirmwareTamperedStatusCustomMessageJournalLogBase where TMsgFormat : FirmwareTamperedStatusCustomMessageFormat where TCustomMessageOptionInfo : SolriRexCustomFirmwareTamperedStatusOptionInfo

    {
        #region Public constructors

        /// <summary>
        /// Forwards typeof of both type arguments, so the base always gets non-null format and
        /// option-info types along this path.
        /// </summary>
        protected FirmwareTamperedStatusCustomMessageJournalLog(string readerGuidEditorAdapter, string readerObjectEditorAdapter, Type resourceInfo)
            : base(typeof(TMsgFormat), typeof(TCustomMessageOptionInfo), resourceInfo, readerGuidEditorAdapter, readerObjectEditorAdapter)
        {
        }

        #endregion Public constructors
    }

    #region Message Info classes

    /// <summary>
    /// XmlType fixes the serialized type name and namespace, so the XML name stays the same if the
    /// class is renamed.
    /// </summary>
    [XmlTypeAttribute(TypeName = "SolriRexCustomFirmwareTamperedStatusOptionInfo", Namespace = "LanneDex.NextGen.SolriRex.CustomJournalFormats")]
    public abstract class SolriRexCustomFirmwareTamperedStatusOptionInfo : RuntimeEnum<FirmwareTamperedStatus>
    {
        #region Public constructors

        public SolriRexCustomFirmwareTamperedStatusOptionInfo()
        {
        }

        public SolriRexCustomFirmwareTamperedStatusOptionInfo(string name)
            : base(name)
        {
        }

        #endregion Public constructors
    }

    #endregion Message Info classes

    #region Base Journal Log Type

    public abstract class FirmwareTamperedStatusCustomMessageJournalLogBase : JournalLogTypeBase
    {
        #region Protected constructors

        /// <summary>
        /// Only stores its arguments. CreateDefaultExpression reads them later and dereferences
        /// ResourceInfoType, so that value must be non-null before the query is built.
        /// </summary>
        protected FirmwareTamperedStatusCustomMessageJournalLogBase(Type formatBase, Type customMessageOptionInfo, Type resourceInfo,
            string readerGuidEditorAdapter, string readerObjectEditorAdapter)
        {
            FormatBaseType = formatBase;
            ResourceInfoType = resourceInfo;
            CustomMessageOptionInfoType = customMessageOptionInfo;
            ReaderGuidEditorAdapter = readerGuidEditorAdapter;
            ReaderObjectEditorAdapter = readerObjectEditorAdapter;
        }

        #endregion Protected constructors

        #region Protected Properties

        /// <summary>
        /// When this is null, the status criterion is left out of the default query.
        /// </summary>
        protected Type CustomMessageOptionInfoType { get; }

        protected Type ResourceInfoType { get; }

        protected string ReaderGuidEditorAdapter { get; }

        protected string ReaderObjectEditorAdapter { get; }

        #endregion Protected Properties

        #region Protected Methods

        protected override void CreateDefaultExpression(MessageTypeQueryExpression expression)
        {
            base.CreateDefaultExpression(expression);

            // Looks up resources under the resource type's full name in that type's assembly. The
            // labels use CurrentCulture, so they follow the running UI language.
            System.Resources.ResourceManager manager =
                new System.Resources.ResourceManager(
                    ResourceInfoType.FullName, ResourceInfoType.Assembly);

            var targetObjects =
                manager.GetString(
                    "MessageTypeQuery_FirmwareTamperedStatusCondition", System.Globalization.CultureInfo.CurrentCulture);
            // Filters on ObjectIdentity as a Guid and offers two editors, one for Equals and one
            // for value-in-list. The constructor's adapter strings name both editors.
            expression.AddCriteria(
                new MessageTypeQueryCriteria(
                    "ObjectIdentity",
                    targetObjects,
                    typeof(Guid).FullName,
                    new[]
                    {
                        new MessageTypeQueryCriteria.OperatorDefinition(
                            QueryOperator.Equals,
                            ReaderGuidEditorAdapter),
                        new MessageTypeQueryCriteria.OperatorDefinition(
                            QueryOperator.ValueInList,
                            ReaderObjectEditorAdapter)
                    }));

            var defaultJournalMessage =
                manager.GetString("MessageTypeQuery_FirmwareTamperedStatusConditionJournalMessage",
                                  System.Globalization.CultureInfo.CurrentCulture);
            if (CustomMessageOptionInfoType != null)
            {
                // Matches the CustomMessage tag inside XmlMessage against the values of the
                // option-info type, edited through the enum editor.
                expression.AddCriteria(
                    new MessageTypeQueryCriteria(
                        "XmlMessage",
                        JournalXmlTagCustomMessage.CustomMessage.ToString(),
                        defaultJournalMessage,
                        CustomMessageOptionInfoType.FullName,
                        QueryOperator.Equals,
                        "LanneDex.CrossFire.Client.ClientComponents.Query.EnumEditorAdapter"));
            }
        }
        public override Type FormatBaseType { get; }

        #endregion Protected Methods
    }

    #endregion Base Journal Log Type

    #region Message Format

    public class FirmwareTamperedStatusCustomMessageFormat : MessageFormatBase
    {
        #region Protected constructors

        protected FirmwareTamperedStatusCustomMessageFormat(int msgId)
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
                // Tampered and Normal share the key "FirmwareTamperedStatusCustomMessageFormat".
                // nameof gives this base class name even when a subclass set MessageId. Any other
                // id returns a plain sentence as its key.
                switch (MessageId)
                {
                case (int)FirmwareTamperedStatus.Tampered:
                case (int)FirmwareTamperedStatus.Normal:
                    return nameof(FirmwareTamperedStatusCustomMessageFormat);
                default:
                    return "Firmware Tampered Status Custom Message";
                }
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                switch (MessageId)
                {
                case (int)FirmwareTamperedStatus.Tampered:
                case (int)FirmwareTamperedStatus.Normal:
                    // {0} takes the first tag (the reader name) and {1} takes the CustomMessage
                    // tag after resource translation. For example, reader "Door 1" gives "Firmware
                    // tampered status on reader 'Door 1' is '<translated status>'."
                    return
                        "Firmware tampered status on reader '{0}' is '{1}'."; // parameters order matters - correspondes to the FormatTagData -> make sure tags in the FormatTagData follow this order.
                default:
                    return "Firmware Tampered Status Custom Message";
                }
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // The list is rebuilt on every read. Swapping the two entries would swap which
                // value lands in {0} and which in {1}.
                var tags = new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.None),
                    new FormatTagData(TAG_CustomMessage_Code, LogFormatTranslationOptions.Resource)
                };

                return tags.ToArray();
            }
        }

        /// <summary>
        /// For example, an assembly named "A.B" gives "A.B.Properties.Resources". GetType uses the
        /// runtime type, so a subclass in another assembly points at that assembly's resources.
        /// </summary>
        public override string ResourceName => this.GetType().Assembly.GetName().Name + ".Properties" + ".Resources";

        #endregion Public properties
    }

    #endregion Message Type classes
}
