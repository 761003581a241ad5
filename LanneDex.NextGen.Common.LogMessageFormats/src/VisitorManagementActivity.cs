/*
 * Describes the visitor management log category. It names VisitorManagementFormat as the base type
 * of its message formats, points at the assembly's resources, and extends the default query with
 * visitor-specific criteria. Its nested VisitorActionCode lets the action code be chosen and
 * translated as a named value.
 */
using LanneDex.CrossFire.Common.Shared;
using System;
using LanneDex.NextGen.Common.LogMessageFormats.Properties;
using System.Xml.Serialization;
using System.Globalization;

namespace LanneDex.NextGen.Common.LogMessageFormats
{
    /// <summary>
    /// Represents the format data for the Visitor Management Activity log category.
    /// </summary>
    public class VisitorManagementActivity : JournalLogTypeBase
    {
        public override Type FormatBaseType { get { return typeof(VisitorManagementFormat); } }
        public override string Name => GetType().Name;
        public override string ResourceName => GetType().Assembly.GetName().Name + ".Properties.Resources";
        /// <summary>
        /// The base criteria are added first, then five more: four object identity columns typed as
        /// Guid, and one on the XmlMessage column keyed by the ActionCode tag.
        /// </summary>
        protected override void CreateDefaultExpression(MessageTypeQueryExpression expression)
        {
            base.CreateDefaultExpression(expression);

            // Each identity criterion gets two operators, Equals and NotEquals, each tied to its
            // own editor adapter by full type name. A typo in these strings is not caught by the
            // compiler.
            expression.AddCriteria(new MessageTypeQueryCriteria("PrimaryObjectIdentity", Resources.MessageTypeQuery_Visitor, typeof(Guid).FullName, new MessageTypeQueryCriteria.OperatorDefinition[]
            {
                new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.Equals, "LanneDex.NextGen.Client.ClientComponents.Logs.VisitorGuidEditorAdapter"),
                new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.NotEquals, "LanneDex.NextGen.Client.ClientComponents.Logs.PersonnelObjectEditorAdapter")
            }));
            expression.AddCriteria(new MessageTypeQueryCriteria("SecondaryObjectIdentity", Resources.MessageTypeQuery_Visit, typeof(Guid).FullName, new MessageTypeQueryCriteria.OperatorDefinition[]
            {
                new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.Equals, "LanneDex.NextGen.Client.ClientComponents.Logs.VisitGuidEditorAdapter"),
                new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.NotEquals, "LanneDex.NextGen.Client.ClientComponents.Logs.VisitObjectEditorAdapter")
            }));
            expression.AddCriteria(new MessageTypeQueryCriteria("ThirdObjectIdentity", Resources.MessageTypeQuery_StationLookup, typeof(Guid).FullName, new MessageTypeQueryCriteria.OperatorDefinition[]
            {
                new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.Equals, "LanneDex.NextGen.Client.ClientComponents.Logs.StationGuidEditorAdapter"),
                new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.NotEquals, "LanneDex.NextGen.Client.ClientComponents.Logs.StationObjectEditorAdapter")
            }));
            // Unlike the other three identity criteria, this one takes its editor adapters from
            // the CrossFire client namespace.
            expression.AddCriteria(new MessageTypeQueryCriteria("FourthObjectIdentity", Resources.MessageTypeQuery_OperatorLookup, typeof(Guid).FullName, new MessageTypeQueryCriteria.OperatorDefinition[]
            {
                new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.Equals, "LanneDex.CrossFire.Client.ClientComponents.Logs.OperatorGuidEditorAdapter"),
                new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.NotEquals, "LanneDex.CrossFire.Client.ClientComponents.Logs.OperatorObjectEditorAdapter")
            }));

            // The enum type is given as a string in the CLR nested-type form with '+', so renaming
            // or moving VisitorActionCode means updating this string.
            expression.AddCriteria(new MessageTypeQueryCriteria("XmlMessage", VisitorManagementFormat.TAG_ActionCode, Resources.MessageTypeQuery_VisitorAction, "LanneDex.NextGen.Common.LogMessageFormats.VisitorManagementActivity+VisitorActionCode", QueryOperator.Equals, "LanneDex.CrossFire.Client.ClientComponents.Query.EnumEditorAdapter"));
        }

        /// <summary>
        /// This Optional Type is Serialised as Part of the ActionCode value 
        /// </summary>
        [XmlRoot(Namespace = "VisitorManagement")]
        public class VisitorActionCode : RuntimeEnum<VisitorManagementFormat.JournalLogActionCode>
        {
            /// <summary>
            /// Public parameterless constructor, which XmlSerializer needs in order to create the
            /// type.
            /// </summary>
            public VisitorActionCode()
            { }

            public VisitorActionCode(string name) : base(name)
            { }

            /// <summary>
            /// Looks up Name through ResourceManager.GetString, which uses the current UI culture
            /// and returns null when no resource has that key.
            /// </summary>
            public override string GetTranslatedName(CultureInfo cuture)
            {
                return Resources.ResourceManager.GetString(Name);
            }
        }
    }
}
