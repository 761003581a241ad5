/*
 * Client configuration for the normal high-assurance mode action. It mirrors the elevated-secure
 * variant: iStarReader targets, the SupportHA = 1 where clause, then the action object.
 */
using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.Actions
{
    public class SetHighAssuranceOperationModeNormal : SetPropertyActionBase, IActionConfiguration
    {
        public SetHighAssuranceOperationModeNormal()
        {
            // Without full qualification, this name would resolve to the enclosing client class.
            var actionObject = new LanneDex.NextGen.Common.Actions.SetHighAssuranceOperationModeNormal();
            actionObject.TargetType = typeof (iStarReader).FullName;
            actionObject.ConfigurationType = typeof (SetHighAssuranceOperationModeNormal).FullName;

            WhereClause = "SupportHA = 1";
            ActionObject = actionObject;
        }
    }
}
