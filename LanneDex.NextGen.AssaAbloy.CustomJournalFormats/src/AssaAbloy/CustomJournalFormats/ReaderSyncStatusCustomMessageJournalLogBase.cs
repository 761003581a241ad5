/*
 * Journal log type for reader sync-status messages. The constructor stores the format, option-info
 * and resource types and two editor-adapter type names, which CreateDefaultExpression later reads.
 * That method first lets JournalLogTypeBase add its criteria. It then appends a Guid criterion on
 * the reader's identity and, when an option-info type is present, a criterion on the CustomMessage
 * element of the XML message. Both criterion labels are read from the resource type's resources in
 * the current culture.
 */
namespace LanneDex.NextGen.AssaAbloy.CustomJournalFormats
{
    using LanneDex.NextGen.SolriRex.CustomJournalFormats;
    using System;
    using System.Globalization;
    using System.Resources;
    using LanneDex.CrossFire.Common.Shared;

    public abstract class ReaderSyncStatusCustomMessageJournalLogBase : JournalLogTypeBase
    {
        protected ReaderSyncStatusCustomMessageJournalLogBase(Type formatBase, Type customMessageOptionInfo, Type resourceInfo, string readerGuidEditorAdapter, string readerObjectEditorAdapter)
        {
            this.FormatBaseType = formatBase;
            this.ResourceInfoType = resourceInfo;
            this.CustomMessageOptionInfoType = customMessageOptionInfo;
            this.ReaderGuidEditorAdapter = readerGuidEditorAdapter;
            this.ReaderObjectEditorAdapter = readerObjectEditorAdapter;
        }

        /// <summary>
        /// Read-only, set only by the constructor; holds the format type supplied by the generic
        /// subclass.
        /// </summary>
        public override Type FormatBaseType { get; }

        protected Type CustomMessageOptionInfoType { get; }

        protected Type ResourceInfoType { get; }

        protected string ReaderGuidEditorAdapter { get; }

        protected string ReaderObjectEditorAdapter { get; }

        protected override void CreateDefaultExpression(MessageTypeQueryExpression expression)
        {
            // The base criteria go in first, so the sync-status criteria follow them in the
            // expression.
            base.CreateDefaultExpression(expression);

            // A new ResourceManager is built on each call from the resource type's full name and
            // assembly, so ResourceInfoType must be non-null.
            ResourceManager resourceManager = new ResourceManager(this.ResourceInfoType.FullName, this.ResourceInfoType.Assembly);
            // GetString returns null for a missing key, leaving this label null.
            string readerCondition = resourceManager.GetString("MessageTypeQuery_ReaderSyncStatusCondition", CultureInfo.CurrentCulture);

            // ObjectIdentity is typed as Guid with two operators: Is through the reader GUID
            // editor adapter, and ValueInList through the reader object editor adapter.
            expression.AddCriteria(new MessageTypeQueryCriteria("ObjectIdentity", readerCondition, typeof(Guid).FullName,
                                                                new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.Is, this.ReaderGuidEditorAdapter),
                                                                new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.ValueInList, this.ReaderObjectEditorAdapter)));

            string msgCondition = resourceManager.GetString("MessageTypeQuery_ReaderSyncStatusConditionJournalMessage", CultureInfo.CurrentCulture);

            // Via the generic subclass the type comes from typeof and is never null. Only a direct
            // subclass passing null skips this criterion, and the label is still read in that
            // case.
            if (this.CustomMessageOptionInfoType != null)
            {
                // Matches the CustomMessage element of the XML message with operator Is, typed by
                // the option-info class's full name and edited through the enum editor adapter.
                expression.AddCriteria(new MessageTypeQueryCriteria(
                                                                "XmlMessage",
                                                                JournalXmlTagCustomMessage.CustomMessage.ToString(),
                                                                msgCondition,
                                                                this.CustomMessageOptionInfoType.FullName,
                                                                QueryOperator.Is,
                                                                "LanneDex.CrossFire.Client.ClientComponents.Query.EnumEditorAdapter"));
            }
        }
    }
}
