/*
 * Builds the default query for manual-action journal entries. The generic layer passes typeof of
 * its format and option-info types along with a resource type, and the base stores them.
 * CreateDefaultExpression then runs the base step and adds criteria in turn: operator name, target
 * object by Guid, and the action code taken from the message XML. Criteria labels come from the
 * resource type's resources in the current culture.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.AssaAbloyObjects;

namespace LanneDex.NextGen.SolriRex.CustomJournalFormats
{
    public abstract class ManualActionCustomJournalLogBase : JournalLogTypeBase
    {
        #region Protected constructors

        /// <summary>
        /// Only stores its arguments and checks none of them. ResourceInfoType must be non-null
        /// when the query is built, because it is dereferenced there.
        /// </summary>
        protected ManualActionCustomJournalLogBase(Type formatBase, 
            Type customMessageOptionInfo, Type resourceInfo)
        {
            FormatBaseType = formatBase;
            ResourceInfoType = resourceInfo;
            CustomMessageOptionInfoType = customMessageOptionInfo;
        }

        #endregion Protected constructors

        #region Protected Properties

        protected Type CustomMessageOptionInfoType { get; }

        protected Type ResourceInfoType { get; }

        #endregion Protected Properties

        #region Protected Methods

        protected override void CreateDefaultExpression(MessageTypeQueryExpression expression)
        {
            base.CreateDefaultExpression(expression);

            // The resource lookup uses the resource type's full name and assembly, so the labels
            // come from that type's resource file.
            System.Resources.ResourceManager manager =
                new System.Resources.ResourceManager(
                    ResourceInfoType.FullName, ResourceInfoType.Assembly);

            // Operator name

            var objectName =
                manager.GetString(
                    "MessageTypeQuery_Operators", System.Globalization.CultureInfo.CurrentCulture);
            // The operator filter uses PrimaryObjectIdentity, typed as string, with an editor for
            // operator names.
            expression.AddCriteria(
                new MessageTypeQueryCriteria(
                    "PrimaryObjectIdentity",
                    objectName,
                    typeof(string).FullName,
                    QueryOperator.Equals,
                    "LanneDex.CrossFire.Client.ClientComponents.Logs.OperatorNameEditorAdapter"));

            // Target
            var targetObjects =
                manager.GetString(
                    "MessageTypeQuery_TargetObjects", System.Globalization.CultureInfo.CurrentCulture);
            // The target filter uses SecondaryObjectIdentity as a Guid. Its two editors are fixed
            // generic query adapters, not names passed in through the constructor.
            expression.AddCriteria(
                new MessageTypeQueryCriteria(
                    "SecondaryObjectIdentity",
                    targetObjects,
                    typeof(Guid).FullName,
                    new[]
                    {
                        new MessageTypeQueryCriteria.OperatorDefinition(
                            QueryOperator.Equals,
                            "LanneDex.CrossFire.Client.ClientComponents.Query.GuidEditorAdapter"),
                        new MessageTypeQueryCriteria.OperatorDefinition(
                            QueryOperator.ValueInList,
                            "LanneDex.CrossFire.Client.ClientComponents.Query.ObjectInQueryEditorAdapter")
                    }));

            var manualactionCode =
                manager.GetString("MessageTypeQuery_CustomActionCode",
                                  System.Globalization.CultureInfo.CurrentCulture);
            // A null option-info type leaves out the action-code criterion.
            if (CustomMessageOptionInfoType != null)
            {
                // Matches the CustomMessage tag inside XmlMessage against the values of the
                // option-info type.
                expression.AddCriteria(
                    new MessageTypeQueryCriteria(
                        "XmlMessage",
                        JournalXmlTagCustomMessage.CustomMessage.ToString(),
                        manualactionCode,
                        CustomMessageOptionInfoType.FullName,
                        QueryOperator.Equals,
                        "LanneDex.CrossFire.Client.ClientComponents.Query.EnumEditorAdapter"));
            }
        }

        public override Type FormatBaseType { get; }

        #endregion Protected Methods
    }

    /// <summary>
    /// The constraints tie the format to ManualActionCustomFormat and the option type to the
    /// abstract manual-action option-info.
    /// </summary>
    public abstract class ManualActionCustomJournalLog<TMsgFormat, TCustomMessageOptionInfo> : ManualActionCustomJournalLogBase

        where TMsgFormat : ManualActionCustomFormat
        where TCustomMessageOptionInfo : SolriRexCustomManualActionOptionInfo

    {
        #region Public constructors

        /// <summary>
        /// Forwards typeof of both type arguments, so the base never gets a null option-info type
        /// along this path.
        /// </summary>
        protected ManualActionCustomJournalLog(Type resourceInfo)
            : base(typeof(TMsgFormat), typeof(TCustomMessageOptionInfo), resourceInfo)
        {
        }

        #endregion Public constructors
    }
}
