/*
 * Describes the high assurance reader journal log type: it names its format base class and its
 * resource set. It also adds two default query criteria, one on the reader identity and one on the
 * activity code held in the XML message. The nested code type wraps the format's activity code
 * enum for XML serialization and looks up display text in the assembly resources.
 */
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.LogMessageFormats.Properties;
using System;
using System.Globalization;
using System.Text;
using System.Xml.Serialization;

namespace LanneDex.NextGen.Common.LogMessageFormats
{
    public class HighAssuranceReaderActivity : JournalLogTypeBase
    {
        #region Constants

        /// <summary>
        /// This holds the same string as
        /// HighAssuranceReaderFormat.TAG_HighAssuranceReader_AcitvityCode, so the query criterion
        /// names the same key that the format tags.
        /// </summary>
        public const string TAG_ActionCode = "AcitvityCode";

        #endregion
        public override Type FormatBaseType
        {
            get { return typeof(HighAssuranceReaderFormat); }
        }

        public override string Name
        {
            get
            {
                return GetType().Name;
            }
        }

        public override string ResourceName
        {
            get
            {
                return GetType().Assembly.GetName().Name + ".Properties.Resources";
            }
        }

        protected override void CreateDefaultExpression(MessageTypeQueryExpression expression)
        {
            // The base criteria go in first, then the identity and activity code criteria. Editor
            // adapters are given as type name strings, so the compiler does not catch a renamed
            // adapter type.
            base.CreateDefaultExpression(expression);
            expression.AddCriteria(new MessageTypeQueryCriteria("PrimaryObjectIdentity", LogMessageFormats.Properties.Resources.MessageTypeQuery_HAReader, typeof(Guid).FullName, new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.Equals, "LanneDex.NextGen.Client.ClientComponents.Logs.HAReaderGuidEditorAdapter"),
                new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.ValueInList, "LanneDex.NextGen.Client.ClientComponents.Logs.iStarReaderObjectEditorAdapter")));
            expression.AddCriteria(new MessageTypeQueryCriteria("XmlMessage", TAG_ActionCode, LogMessageFormats.Properties.Resources.MessageTypeQuery_HAReaderAction, typeof(HighAssuranceReaderActivityCode).FullName, QueryOperator.Equals, "LanneDex.CrossFire.Client.ClientComponents.Query.EnumEditorAdapter"));
        }

        [XmlRoot(Namespace = "HighAssuranceReader")]
        public class HighAssuranceReaderActivityCode : RuntimeEnum<HighAssuranceReaderFormat.JournalLogHighAssuranceReaderAcitvityCode>
        {
            /// <summary>
            /// XmlSerializer needs a public parameterless constructor to create instances.
            /// </summary>
            public HighAssuranceReaderActivityCode() { }
            public HighAssuranceReaderActivityCode(string name) : base(name) { }

            public override string GetTranslatedName(CultureInfo cuture)
            {
                // Uses the code's name as the resource key; ResourceManager.GetString returns null
                // when no entry has that key.
                return Resources.ResourceManager.GetString(base.Name);
            }
        }
    }
}
