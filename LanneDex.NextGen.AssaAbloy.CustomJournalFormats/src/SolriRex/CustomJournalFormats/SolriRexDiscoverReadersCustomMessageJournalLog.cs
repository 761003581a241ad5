/*
 * Journals reader-discovery results on a DSR. Four subclasses each fix one discovery-result id.
 * DiscoverReadersCustomFormat maps that id to a resource key, fallback text and tag list, and adds
 * a fifth tag only for the name-change conflict. On the log side, the generic class forwards
 * typeof of its format and option-info types plus the reader and DSR adapter names. The base
 * stores these per object slot, and CreateDefaultExpression adds a DSR filter and, when an
 * option-info type is set, a discovery-result filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using System.Xml.Serialization;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.SolriRex.CustomJournalFormats
{
    #region Message classes

    /// <summary>
    /// Any id that matches none of the four options falls to "Discover Readers Custom Message" for
    /// both key and text.
    /// </summary>
    public class SolriRexDiscoverReadersCustomMessageFormat : DiscoverReadersCustomFormat
    {
        #region Public constructors

        public SolriRexDiscoverReadersCustomMessageFormat()
            : base(0)
        {
        }

        public SolriRexDiscoverReadersCustomMessageFormat(int msgId)
            : base(msgId)
        {
        }

        #endregion
    }

    #region Message Implementation

    /// <summary>
    /// Each subclass fixes the message id to one SolriRexDiscoverReadersOption value. That id picks
    /// the resource key, the default text and the tag set in DiscoverReadersCustomFormat.
    /// </summary>
    public class SolriRexDiscoverReadersDuplicateReaderNameCustomFormat : SolriRexDiscoverReadersCustomMessageFormat
    {
        #region Public constructors
        public SolriRexDiscoverReadersDuplicateReaderNameCustomFormat()
            : base((int)SolriRexDiscoverReadersOption.DuplicateReaderName)
        {
        }
        #endregion
    }

    /// <summary>
    /// Only this id gets the extra tag in MessageItemTags, which fills {4} in its text.
    /// </summary>
    public class SolriRexDiscoverReadersDuplicateReaderNameOnNameChangedCustomFormat : SolriRexDiscoverReadersCustomMessageFormat
    {
        #region Public constructors
        public SolriRexDiscoverReadersDuplicateReaderNameOnNameChangedCustomFormat()
            : base((int)SolriRexDiscoverReadersOption.DuplicateReaderNameOnNameChanged)
        {
        }
        #endregion
    }

    public class SolriRexDiscoverReadersDuplicateSerialNumberCustomFormat : SolriRexDiscoverReadersCustomMessageFormat
    {
        #region Public constructors
        public SolriRexDiscoverReadersDuplicateSerialNumberCustomFormat()
            : base((int)SolriRexDiscoverReadersOption.DuplicateSerialNumber)
        {
        }
        #endregion
    }

    /// <summary>
    /// The orphan text uses only {0} (the reader) and {1} (the DSR).
    /// </summary>
    public class SolriRexDiscoverReadersOrphanReaderCustomFormat : SolriRexDiscoverReadersCustomMessageFormat
    {
        #region Public constructors
        public SolriRexDiscoverReadersOrphanReaderCustomFormat()
            : base((int)SolriRexDiscoverReadersOption.OrphanReader)
        {
        }
        #endregion
    }

    #endregion

    #endregion

    #region Log Class

    /// <summary>
    /// The reader adapter names are passed once but serve two slots in the base, the primary object
    /// and the third object.
    /// </summary>
    public abstract class DiscoverReadersCustomJournalLog<TMsgFormat, TDiscoverReadersCustomMessageInfo> : DiscoverReadersCustomJournalLogBase
        where TMsgFormat : DiscoverReadersCustomFormat
        where TDiscoverReadersCustomMessageInfo : SolriRexDiscoverReadersOptionInfo
    {
        #region Public constructors

        /// <summary>
        /// The arguments are reordered for the base, which takes the types and the resource first,
        /// then the reader adapters, then the DSR adapters.
        /// </summary>
        protected DiscoverReadersCustomJournalLog(string readerGuidEditorAdapter, string readerObjectEditorAdapter, string dsrGuidEditorAdapter, string dsrObjectEditorAdapter, Type resourceInfo)
                : base(typeof(TMsgFormat), typeof(TDiscoverReadersCustomMessageInfo), resourceInfo, readerGuidEditorAdapter, readerObjectEditorAdapter, dsrGuidEditorAdapter, dsrObjectEditorAdapter)
        {
        }

        #endregion
    }

    #endregion

    #region Message Info classes

    /// <summary>
    /// The serialized name is the TypeName given here, which differs from the class name.
    /// </summary>
    [XmlTypeAttribute(TypeName = "SolriRexCustomDiscoverReaderOptionInfo", Namespace = "LanneDex.NextGen.SolriRex.CustomJournalFormats")]
    public abstract class SolriRexCustomDiscoverReadersOptionInfo : RuntimeEnum<SolriRexDiscoverReadersOption>
    {
        #region Public constructors.
        public SolriRexCustomDiscoverReadersOptionInfo()
        {
        }

        public SolriRexCustomDiscoverReadersOptionInfo(string name)
            : base(name)
        {
        }
        #endregion
    }

    #endregion

    #region Base Journal Log Type

    public abstract class DiscoverReadersCustomJournalLogBase : JournalLogTypeBase
    {
        /// <summary>
        /// Reader adapters go to both the primary and the third object slot, and DSR adapters go to
        /// the secondary slot.
        /// </summary>
        protected DiscoverReadersCustomJournalLogBase(Type msgFormatBase, Type typeOfDiscoverReadersResultInfo, Type resourceInfo,
            string readerGuidEditorAdapter, string readerObjectEditorAdapter, string dsrGuidEditorAdapter, string dsrObjectEditorAdapter)
        {
            FormatBaseType = msgFormatBase;
            ResourceInfo = resourceInfo;
            DiscoverReadersResultOptionsInfoType = typeOfDiscoverReadersResultInfo;

            PrimaryObjectReaderGuidEditorAdapter = readerGuidEditorAdapter;
            PrimaryObjectReaderObjectEditorAdapter = readerObjectEditorAdapter;

            SecondaryObjectDsrGuidEditorAdapter = dsrGuidEditorAdapter;
            SecondaryObjectDsrObjectEditorAdapter = dsrObjectEditorAdapter;

            // The third object is the conflicting existing reader in the name-change text, so it
            // uses the same reader adapters.
            ThirdObjectReaderGuidEditorAdapter = readerGuidEditorAdapter;
            ThirdObjectReaderObjectEditorAdapter = readerObjectEditorAdapter;
        }

        #region Protected Properties

        /// <summary>
        /// When this is null, the discovery-result criterion is left out.
        /// </summary>
        protected Type DiscoverReadersResultOptionsInfoType { get; }

        protected Type ResourceInfo { get; }

        protected string PrimaryObjectReaderGuidEditorAdapter { get; }

        protected string PrimaryObjectReaderObjectEditorAdapter { get; }

        protected string SecondaryObjectDsrGuidEditorAdapter { get; }

        protected string SecondaryObjectDsrObjectEditorAdapter { get; }

        protected string ThirdObjectReaderGuidEditorAdapter { get; }

        protected string ThirdObjectReaderObjectEditorAdapter { get; }

        #endregion Protected Properties

        #region Protected Methods

        protected override void CreateDefaultExpression(MessageTypeQueryExpression expression)
        {
            base.CreateDefaultExpression(expression);

            // Labels are looked up under the resource type's full name and assembly, using
            // CurrentCulture.
            System.Resources.ResourceManager manager = new System.Resources.ResourceManager(ResourceInfo.FullName, ResourceInfo.Assembly);

            // DSR
            var targetObjects =
                manager.GetString("MessageTypeQuery_DSRNames",
                                  System.Globalization.CultureInfo.CurrentCulture);
            // The DSR filter uses SecondaryObjectIdentity as a Guid, with the DSR editors named by
            // the constructor.
            expression.AddCriteria(
                new MessageTypeQueryCriteria(
                    "SecondaryObjectIdentity",
                    targetObjects,
                    typeof(Guid).FullName,
                    new[]
                    {
                        new MessageTypeQueryCriteria.OperatorDefinition(
                            QueryOperator.Equals,
                            SecondaryObjectDsrGuidEditorAdapter),
                        new MessageTypeQueryCriteria.OperatorDefinition(
                            QueryOperator.ValueInList,
                            SecondaryObjectDsrObjectEditorAdapter)
                    }));

            // DiscoverReaderResult
            if (DiscoverReadersResultOptionsInfoType != null)
            {
                // The label is looked up only when the criterion will be added.
                var discoverReaderResult =
                    manager.GetString("MessageTypeQuery_DiscoverReaderResult",
                                      System.Globalization.CultureInfo.CurrentCulture);
                // Matches the DiscoverReadersResult tag inside XmlMessage against the values of
                // the option-info type.
                expression.AddCriteria(
                    new MessageTypeQueryCriteria(
                        "XmlMessage",
                        JournalXmlTagDiscoverReadersResult
                            .DiscoverReadersResult.ToString(),
                        discoverReaderResult,
                        DiscoverReadersResultOptionsInfoType.FullName,
                        QueryOperator.Equals,
                        "LanneDex.CrossFire.Client.ClientComponents.Query.EnumEditorAdapter"));
            }
        }

        #endregion Protected Methods

        public override Type FormatBaseType { get; }
    }

    #endregion

    #region Internal Message

    public class DiscoverReadersCustomFormat : MessageFormatBase
    {
        #region Public constructors

        public DiscoverReadersCustomFormat(int msgId)
        {
            MessageId = msgId;
        }

        #endregion

        #region Public properties

        public override int MessageId { get; }

        /// <summary>
        /// The tag name is the enum member's name, so renaming that member changes the tag.
        /// </summary>
        public static string TAG_DiscoverReadersResult =
            JournalXmlTagDiscoverReadersResult
                .DiscoverReadersResult.ToString();

        public override string FormatKey
        {
            get
            {
                // Each of the four options has its own resource key. Any other id returns a
                // sentence instead of a key.
                switch (MessageId)
                {
                case (int)SolriRexDiscoverReadersOption.DuplicateSerialNumber:
                    return "DiscoverReadersFormatString_DuplicateSerialNumber";
                case (int)SolriRexDiscoverReadersOption.DuplicateReaderName:
                    return "DiscoverReadersFormatString_DuplicateReaderName";
                case (int)SolriRexDiscoverReadersOption.OrphanReader:
                    return "DiscoverReadersFormatString_OrphanReader";
                case (int)SolriRexDiscoverReadersOption.DuplicateReaderNameOnNameChanged:
                    return "DiscoverReadersFormatString_DuplicateReaderNameOnNameChanged";
                default:
                    return "Discover Readers Custom Message";
                }
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                switch (MessageId)
                {
                case (int)SolriRexDiscoverReadersOption.DuplicateSerialNumber:
                    // {0} is PrimaryObjectName (the existing reader) and {1} is
                    // SecondaryObjectName (the DSR). For example, reader "R1" on DSR "D1" gives
                    // "Reader discovery on DSR 'D1': ... Reader 'R1' with the same serial number
                    // ...".
                    return
                        "Reader discovery on DSR '{1}': Lock found on the DSR cannot be added. Reader '{0}' with the same serial number already exists in C-CURE.";
                case (int)SolriRexDiscoverReadersOption.DuplicateReaderName:
                    return
                        "Reader discovery on DSR '{1}': Lock found on the DSR cannot be added. Reader '{0}' with the same name already exists in C-CURE.";
                case (int)SolriRexDiscoverReadersOption.OrphanReader:
                    return
                        "Reader discovery on DSR '{1}': Reader '{0}' exists in C-CURE, but the corresponding lock was not found on the DSR.";
                case (int)SolriRexDiscoverReadersOption.DuplicateReaderNameOnNameChanged:
                    // {0} is the reader being updated, {1} the DSR, {2} the third object (the
                    // existing reader), and {4} the extra tag holding the new name. {3}, the
                    // result tag, is not used in this text. For example, "R1" renamed to "R2"
                    // while "R2" exists on DSR "D1" reads "... Updating reader 'R1' with new name
                    // 'R2' would generate a name conflict with existing reader 'R2' ...".
                    return
                        "Reader discovery on DSR '{1}': Updating reader '{0}' with new name '{4}' would generate a name conflict with existing reader '{2}' in C-CURE.";
                default:
                    return "Discover Readers Custom Message";
                }
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // The four base tags sit at fixed indices 0 to 3, and each text's placeholders
                // depend on that order.
                var tags = new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.None),
                    new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.None),
                    new FormatTagData("ThirdObjectName", LogFormatTranslationOptions.None),
                    new FormatTagData(TAG_DiscoverReadersResult, LogFormatTranslationOptions.Resource)
                };

                // The extra tag is appended at index 4 only for this id. No other text refers to
                // {4}.
                if (MessageId == (int)SolriRexDiscoverReadersOption.DuplicateReaderNameOnNameChanged)
                {
                    tags.Add(
                        new FormatTagData(
                            TAG_DuplicateReaderNameForExistingReaderNameChanged,
                            LogFormatTranslationOptions.None));
                }

                return tags.ToArray();
            }
        }

        /// <summary>
        /// For example, an assembly named "A.B" gives "A.B.Properties.Resources". The runtime
        /// type's assembly is used.
        /// </summary>
        public override string ResourceName => this.GetType().Assembly.GetName().Name + ".Properties" + ".Resources";

        #endregion

        /// <summary>
        /// This tag carries the new reader name untranslated (LogFormatTranslationOptions.None),
        /// because it is a name, not a resource key.
        /// </summary>
        public const string TAG_DuplicateReaderNameForExistingReaderNameChanged = "DuplicateReaderNameForExistingReaderNameChanged";
    }

    #endregion
}
