/*
 * Defines the object-changed-state journal type. Its formats derive from ObjectChangedStateFormat,
 * and it lists two related format type names. When the default query is built, the base criteria
 * come first and two criteria are added: one on the primary object's Guid and one on the StateCode
 * item of the XML message, whose values come from StateCodeRuntimeEnum. Two nested runtime enums
 * supply translated, sorted value lists.
 */
namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Linq;

    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Shared;

    public class ObjectChangedState : JournalLogTypeBase, IHybridMessageFormat
    {
        public override Type FormatBaseType
        {
            get
            {
                return typeof(ObjectChangedStateFormat);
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

        /// <summary>
        /// A new list is built on every get, so a caller that changes it does not affect later
        /// calls.
        /// </summary>
        public List<string> RelatedFormatTypeFullNames
        {
            get
            {
                return new List<string>() { "TORLEVO.Enterprise.Common.Journal.JournalStateChange", "LanneDex.CrossFire.Video.JournalMessage.JournalStateChange" };
            }
        }

        protected override void CreateDefaultExpression(MessageTypeQueryExpression expression)
        {
            base.CreateDefaultExpression(expression);
            // The primary-object criterion offers Equals and ObjectInQuery, each paired with the
            // editor adapter named by its type string.
            expression.AddCriteria(new MessageTypeQueryCriteria("PrimaryObjectIdentity", Resources.Object, typeof(Guid).FullName, new[] { new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.Equals, "LanneDex.CrossFire.Client.ClientComponents.Query.GuidEditorAdapter"), new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.ObjectInQuery, "LanneDex.CrossFire.Client.ClientComponents.Query.ObjectInQueryEditorAdapter") }));
            // The nested enum is named with '+', the runtime separator for nested types, so
            // renaming or moving StateCodeRuntimeEnum breaks this lookup by name.
            expression.AddCriteria(new MessageTypeQueryCriteria("XmlMessage", JournalXmlTagObjectChangedState.StateCode.ToString(), Resources.MessageTypeQuery_SateCodes, "LanneDex.CrossFire.Common.LogMessageFormats.ObjectChangedState+StateCodeRuntimeEnum", QueryOperator.Equals, "LanneDex.CrossFire.Client.ClientComponents.Query.EnumEditorAdapter"));
        }

        public class MethodCodeRuntimeEnum : RuntimeEnum<JournalLogStateChangeMethodCode>
        {
            public MethodCodeRuntimeEnum()
            {
            }

            public MethodCodeRuntimeEnum(string name)
                : base(name)
            {
            }

            /// <summary>
            /// The culture argument is not used. ResourceManager.GetString(string) looks the name
            /// up for the current UI culture and returns null when no resource exists.
            /// </summary>
            public override string GetTranslatedName(CultureInfo cuture)
            {
                return Resources.ResourceManager.GetString(Name);
            }

            /// <summary>
            /// Drops any name listed in _ignoredValues, then orders the rest by translated name.
            /// </summary>
            public override IEnumerable<RuntimeEnum> GetValues()
            {
                return base.GetValues()
                    .Where(item => !_ignoredValues.Contains(item.Name))
                    .OrderBy(item => item.TranslatedName);
            }

            /// <summary>
            /// Starts empty, so every base value passes the filter until names are added here.
            /// </summary>
            private static List<string> _ignoredValues = new List<string>();
        }

        public class StateCodeRuntimeEnum : RuntimeEnum<JournalLogStateCode>
        {
            /// <summary>
            /// Only these eight state codes are offered, even if JournalLogStateCode has more.
            /// </summary>
            static JournalLogStateCode[] _supportedValues = new JournalLogStateCode[] {
                                                      JournalLogStateCode.Archived,
                                                      JournalLogStateCode.Created,                                                      
                                                      JournalLogStateCode.Deleted,
                                                      JournalLogStateCode.Down,
                                                      JournalLogStateCode.Enabled,
                                                      JournalLogStateCode.Modified,
                                                      JournalLogStateCode.Up,
                                                      JournalLogStateCode.Written };

            public StateCodeRuntimeEnum()
            {
            }

            public StateCodeRuntimeEnum(string name)
                : base(name)
            {
            }

            public override string GetTranslatedName(CultureInfo cuture)
            {
                return Resources.ResourceManager.GetString(Name);
            }

            /// <summary>
            /// Values are sorted by enum name, not by translated name. Each constant is created for
            /// the runtime type, so a subclass yields its own instances.
            /// </summary>
            public override IEnumerable<RuntimeEnum> GetValues()
            {
                return _supportedValues.OrderBy(item => item.ToString())
                                       .Select(item => CreateConstant(this.GetType(), item.ToString()));
            }
        }
    }
}
