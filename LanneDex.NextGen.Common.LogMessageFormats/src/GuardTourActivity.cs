/*
 * Registers the guard tour journal category. It ties the category to GuardTourFormat, finds its
 * resources under the assembly name, and extends the default query with two criteria on the
 * XmlMessage field. It also reports one related format type by full name for IHybridMessageFormat.
 */
namespace LanneDex.NextGen.Common.LogMessageFormats
{
    using System;
    using System.Collections.Generic;

    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.NextGen.Common.LogMessageFormats.Properties;

    public class GuardTourActivity : JournalLogTypeBase, IHybridMessageFormat
    {
        // BaseType that all messages belonging to this category must derive from.
        public override Type FormatBaseType
        {
            get
            {
                return typeof(GuardTourFormat);
            }
        }

        // Name that suoccinctly describes this JournalLogType
        public override string Name
        {
            get
            {
                return this.GetType().Name;
            }
        }

        public override string ResourceName
        {
            get
            {
                return this.GetType().Assembly.GetName().Name + ".Properties.Resources";
            }
        }

        protected override void CreateDefaultExpression(MessageTypeQueryExpression expression)
        {
            // The base criteria go in first, then the two tour criteria. Without this call the
            // default entries would be lost.
            base.CreateDefaultExpression(expression);
            // Filters on SucceededStateCode within XmlMessage by value list. The editor types are
            // plain strings, so renaming or moving StatusOption breaks this link without a compile
            // error.
            expression.AddCriteria(new MessageTypeQueryCriteria("XmlMessage", JournalXmlTagTourStatus.SucceededStateCode.ToString(), Resources.MessageTypeQuery_GuardTourStatus, "LanneDex.NextGen.Common.LogMessageFormats.StatusOption", QueryOperator.ValueInList, "LanneDex.CrossFire.Client.ClientComponents.Query.EnumEditorAdapter"));
            // This is the same link by string, here to MonitorOption for MonitorState.
            expression.AddCriteria(new MessageTypeQueryCriteria("XmlMessage", JournalXmlTagTourStatus.MonitorState.ToString(), Resources.MessageTypeQuery_GuardTourMonitorState, "LanneDex.NextGen.Common.LogMessageFormats.MonitorOption", QueryOperator.ValueInList, "LanneDex.CrossFire.Client.ClientComponents.Query.EnumEditorAdapter"));
        }

        public List<string> RelatedFormatTypeFullNames
        {
            get { return new List<string> { "TORLEVO.Enterprise.Common.Journal.JournalGuardTour" }; }
        }
    }
}
