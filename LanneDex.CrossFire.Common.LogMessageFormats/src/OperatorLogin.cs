/*
 * Registers the operator-login journal log type. FormatBaseType ties it to OperatorLoginFormat,
 * the base of the numbered login formats, and CreateDefaultExpression adds the fields by which
 * these messages can be queried. StateCode and LoginFailureCode wrap OperatorLoginFormat's state
 * and failure enums as runtime enums.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    public class OperatorLogin: JournalLogTypeBase, IHybridMessageFormat
    {
        public override Type FormatBaseType
        {
            get { return typeof(OperatorLoginFormat); }
        }

        public override string Name
        {
            // The name is taken from the runtime type, so it reads "OperatorLogin" here and
            // changes if the class is renamed or subclassed.
            get { return this.GetType().Name; }
        }

        public override string ResourceName
        {
            get
            {
                return this.GetType().Assembly.GetName().Name + ".Resources";
            }
        }

        public class StateCode : RuntimeEnum<OperatorLoginFormat.JournalLogOperatorLoginCode>
        {
            public StateCode() { }
            public StateCode(string name) : base(name) { }
        }

        public class LoginFailureCode : RuntimeEnum<OperatorLoginFormat.JournalOperatorLoginFailureCode>
        {
            public LoginFailureCode() { }
            public LoginFailureCode(string name) : base(name) { }

            /// <summary>
            /// The culture argument is not used. The lookup goes through this assembly's generated
            /// Resources class, keyed by the value's name such as "OperatorPasswordInvalid", and
            /// returns null when no such resource exists.
            /// </summary>
            public override string GetTranslatedName(System.Globalization.CultureInfo cuture)
            {
                return global::LanneDex.CrossFire.Common.LogMessageFormats.Resources.ResourceManager.GetString(base.Name);
            }
        }

        protected override void CreateDefaultExpression(MessageTypeQueryExpression expression)
        {
            // The base criteria are added first, and then come operator identity, workstation
            // identity and the StateCode held in the XML message.
            base.CreateDefaultExpression(expression);

            // An operator can be matched by exact Guid or by StartsWith, each through its own
            // client editor adapter named as a string, so a renamed adapter is not caught at
            // compile time.
            expression.AddCriteria(new MessageTypeQueryCriteria("PrimaryObjectIdentity", LanneDex.CrossFire.Common.LogMessageFormats.Resources.MessageTypeQuery_Operators, typeof(Guid).FullName,
                new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.Equals, "LanneDex.CrossFire.Client.ClientComponents.Logs.OperatorGuidEditorAdapter"),
                new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.StartsWith, "LanneDex.CrossFire.Client.ClientComponents.Logs.OperatorObjectEditorAdapter")));

            expression.AddCriteria(new MessageTypeQueryCriteria("ThirdObjectIdentity", LanneDex.CrossFire.Common.LogMessageFormats.Resources.MessageTypeQuery_Workstations, typeof(Guid).FullName,
                new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.StartsWith, "LanneDex.CrossFire.Client.ClientComponents.Logs.WorkstationObjectEditorAdapter"),
                new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.Equals, "LanneDex.CrossFire.Client.ClientComponents.Logs.WorkstationGuidEditorAdapter")));

            // typeof(StateCode).FullName is the nested-type name
            // "LanneDex.CrossFire.Common.LogMessageFormats.OperatorLogin+StateCode", so moving or
            // renaming StateCode changes the stored type name.
            expression.AddCriteria(new MessageTypeQueryCriteria("XmlMessage", "StateCode", LanneDex.CrossFire.Common.LogMessageFormats.Resources.MessageTypeQuery_Actions, typeof(StateCode).FullName, QueryOperator.Equals, "LanneDex.CrossFire.Client.ClientComponents.Query.EnumEditorAdapter"));
        }

        public List<string> RelatedFormatTypeFullNames
        {
            // A new list is built on every read, so a caller's changes never reach later reads.
            get { return new List<string>(new string[] { "TORLEVO.Enterprise.Common.Journal.JournalOperatorLogin" }); }
        }
    }
}
