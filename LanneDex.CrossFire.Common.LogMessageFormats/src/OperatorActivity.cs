/*
 * Describes the operator-activity journal log type. It names OperatorActivityFormat as the base
 * type of its message formats, reports its own runtime class name, and adds four search criteria
 * to the default query built by the base class. A nested RuntimeEnum subclass over
 * JournalLogOperatorActivityCode gives the activity-code criterion a concrete type whose full name
 * is passed as a string.
 */
using System;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    public class OperatorActivity : JournalLogTypeBase
    {
        /// <summary>
        /// Both constructors only forward to RuntimeEnum. Its FullName,
        /// LanneDex.CrossFire.Common.LogMessageFormats.OperatorActivity+ActivityCodeRuntimeEnum,
        /// uses '+' to mark nesting, and that string is what the activity criterion records.
        /// </summary>
        public class ActivityCodeRuntimeEnum : RuntimeEnum<JournalLogOperatorActivityCode>
        {
            public ActivityCodeRuntimeEnum() : base()
            {
            }

            public ActivityCodeRuntimeEnum(string name) : base(name)
            {
            }
        }

        #region JournalLogTypeBase
        public override Type FormatBaseType
        {
            get
            {
                return typeof(OperatorActivityFormat);
            }
        }

        public override string Name
        {
            get
            {
                // GetType().Name is the runtime class name, so an instance of this class reports
                // "OperatorActivity", while a derived class would report its own name.
                return this.GetType().Name;
            }
        }

        public override string ResourceName
        {
            get { return this.GetType().Assembly.GetName().Name + ".Resources"; }
        }

        protected override void CreateDefaultExpression(MessageTypeQueryExpression expression)
        {
            // The base criteria are added first, and the four below are appended after them.
            base.CreateDefaultExpression(expression);
            // The two identity columns hold Guids. Each criterion maps a query operator to an
            // editor adapter that is given only by type name: Equals maps to the
            // ObjectEditorAdapter name and NotEquals to the GuidEditorAdapter name. Because these
            // are strings, the compiler will not catch a renamed adapter class.
            expression.AddCriteria(new MessageTypeQueryCriteria("FourthObjectIdentity", LogMessageFormats.Resources.MessageTypeQuery_WorkstationLookup, typeof(System.Guid).FullName,
                new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.Equals, "LanneDex.CrossFire.Client.ClientComponents.Logs.WorkstationObjectEditorAdapter"),
                new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.NotEquals, "LanneDex.CrossFire.Client.ClientComponents.Logs.WorkstationGuidEditorAdapter")));
            expression.AddCriteria(new MessageTypeQueryCriteria("ThirdObjectIdentity", LogMessageFormats.Resources.MessageTypeQuery_OperatorLookup, typeof(System.Guid).FullName,
                new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.Equals, "LanneDex.CrossFire.Client.ClientComponents.Logs.OperatorObjectEditorAdapter"),
                new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.NotEquals, "LanneDex.CrossFire.Client.ClientComponents.Logs.OperatorGuidEditorAdapter")));
            // These two criteria search inside the XmlMessage column, with an extra argument
            // naming the XML tag taken from JournalXmlTagOperatorActivity. The operator-name
            // criterion offers NotEquals and FullTextContains, and both use the same name editor
            // adapter.
            expression.AddCriteria(new MessageTypeQueryCriteria("XmlMessage", JournalXmlTagOperatorActivity.Operator.ToString(), LogMessageFormats.Resources.MessageTypeQuery_OperatorNames, typeof(System.String).FullName,
                new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.NotEquals, "LanneDex.CrossFire.Client.ClientComponents.Logs.OperatorNameEditorAdapter"),
                new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.FullTextContains, "LanneDex.CrossFire.Client.ClientComponents.Logs.OperatorNameEditorAdapter")));
            // The value type here is the nested runtime enum's FullName, and Equals and NotEquals
            // share one EnumEditorAdapter.
            expression.AddCriteria(new MessageTypeQueryCriteria("XmlMessage", JournalXmlTagOperatorActivity.ActivityCode.ToString(), LogMessageFormats.Resources.MessageTypeQuery_Activity, typeof(OperatorActivity.ActivityCodeRuntimeEnum).FullName,
                new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.Equals, "LanneDex.CrossFire.Client.ClientComponents.Query.EnumEditorAdapter"),
                new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.NotEquals, "LanneDex.CrossFire.Client.ClientComponents.Query.EnumEditorAdapter")));

        }
        #endregion
    }
}
