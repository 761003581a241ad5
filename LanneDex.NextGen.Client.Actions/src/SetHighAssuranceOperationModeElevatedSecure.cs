/*
 * Client configuration for the elevated-secure high-assurance mode action. It aims the shared
 * action object at iStarReader targets and gives the base class the SupportHA = 1 where clause
 * before assigning the object.
 */
using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.Actions
{
    public class SetHighAssuranceOperationModeElevatedSecure : SetPropertyActionBase, IActionConfiguration
    {
        public SetHighAssuranceOperationModeElevatedSecure()
        {
            // Without full qualification, this name would resolve to the enclosing client class.
            var actionObject = new LanneDex.NextGen.Common.Actions.SetHighAssuranceOperationModeElevatedSecure();
            actionObject.TargetType = typeof (iStarReader).FullName;
            actionObject.ConfigurationType = typeof (SetHighAssuranceOperationModeElevatedSecure).FullName;

            WhereClause = "SupportHA = 1";
            ActionObject = actionObject;
        }
    }
}
