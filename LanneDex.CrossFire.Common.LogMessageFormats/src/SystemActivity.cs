/*
 * Defines the system-activity journal type. Its formats derive from SystemActivityFormat, its
 * resources come from its own assembly, and it lists one related format type name. The default
 * query adds a criterion on the ActivityCode item of the XML message, whose values come from the
 * nested SystemActivityRuntimeEnum.
 */
namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;

    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.CrossFire.Common.DataServiceLayer;

    public class SystemActivity : JournalLogTypeBase, IHybridMessageFormat
    {
        protected override void CreateDefaultExpression(MessageTypeQueryExpression expression)
        {
            base.CreateDefaultExpression(expression);
            // The criterion uses QueryOperator.All and names the nested enum with '+', the runtime
            // separator for nested types, so renaming SystemActivityRuntimeEnum breaks this lookup
            // by name.
            expression.AddCriteria(new MessageTypeQueryCriteria("XmlMessage", JournalXmlTagSystemActivity.ActivityCode.ToString(), Resources.SystemActivity, "LanneDex.CrossFire.Common.LogMessageFormats.SystemActivity+SystemActivityRuntimeEnum", QueryOperator.All, "LanneDex.CrossFire.Client.ClientComponents.Query.EnumEditorAdapter"));
        }

        public override Type FormatBaseType
        {
            get
            {
                return typeof(SystemActivityFormat);
            }
        }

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
                return this.GetType().Assembly.GetName().Name + ".Resources";
            }
        }

        public List<string> RelatedFormatTypeFullNames
        {
            get
            {
                // A new single-entry list is built on every get.
                return new List<string>() { "TORLEVO.Enterprise.Common.Journal.JournalSystemActivity" }; 
            }
        }

        /// <summary>
        /// GetValues is not overridden, so the value list is the base one, with no filtering or
        /// sorting here.
        /// </summary>
        public class SystemActivityRuntimeEnum : RuntimeEnum<JournalLogUserSystemActivityCode>
        {
            public SystemActivityRuntimeEnum()
            {
            }

            public SystemActivityRuntimeEnum(string name)
                : base(name)
            {
            }

            /// <summary>
            /// The culture argument is not used. ResourceManager.GetString(string) uses the current
            /// UI culture and returns null for a missing name.
            /// </summary>
            public override string GetTranslatedName(CultureInfo cuture)
            {
                return Resources.ResourceManager.GetString(Name);
            }
        }
    }
}
