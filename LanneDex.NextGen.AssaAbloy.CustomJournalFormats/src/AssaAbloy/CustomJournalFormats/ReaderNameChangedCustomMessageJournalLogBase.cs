/*
 * Journal log type for reader-name-changed messages. The constructor stores the format,
 * option-info and resource types plus two editor-adapter type names, which CreateDefaultExpression
 * later reads. That method first lets JournalLogTypeBase add its own criteria. It then appends a
 * Guid criterion on the reader's identity and, when an option-info type is present, a criterion on
 * the CustomMessage element of the XML message. Both criterion labels come from the resource
 * type's resources in the current culture.
 */
namespace LanneDex.NextGen.AssaAbloy.CustomJournalFormats
{
    using LanneDex.NextGen.SolriRex.CustomJournalFormats;
    using System;
    using System.Globalization;
    using System.Resources;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Shared;

    public abstract class ReaderNameChangedCustomMessageJournalLogBase : JournalLogTypeBase
    {
        protected ReaderNameChangedCustomMessageJournalLogBase(Type formatBase, Type customMessageOptionInfo, Type resourceInfo, string readerGuidEditorAdapter, string readerObjectEditorAdapter)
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
            // The base criteria go in first, so the reader-specific criteria are appended after
            // them.
            base.CreateDefaultExpression(expression);

            // A new ResourceManager is created on every call from the resource type's full name
            // and assembly, so ResourceInfoType must be non-null.
            ResourceManager resourceManager = new ResourceManager(this.ResourceInfoType.FullName, this.ResourceInfoType.Assembly);
            // ResourceManager.GetString returns null for a missing key, which would leave this
            // criterion's label null.
            string readerCondition = resourceManager.GetString("MessageTypeQuery_ReaderNameChangedCondition", CultureInfo.CurrentCulture);

            // ObjectIdentity is typed as Guid and offers two operators: Is, edited through the
            // reader GUID adapter, and ValueInList, edited through the reader object adapter.
            expression.AddCriteria(new MessageTypeQueryCriteria("ObjectIdentity", readerCondition, typeof(Guid).FullName,
                                                                new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.Is, this.ReaderGuidEditorAdapter),
                                                                new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.ValueInList, this.ReaderObjectEditorAdapter)));

            string msgCondition = resourceManager.GetString("MessageTypeQuery_ReaderNameChangedConditionJournalMessage", CultureInfo.CurrentCulture);
            
            // Through the generic subclass this type comes from typeof and is never null. Only a
            // direct subclass passing null skips this criterion, and the label above is still read
            // in that case.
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
