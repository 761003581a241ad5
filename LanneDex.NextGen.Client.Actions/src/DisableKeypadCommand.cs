/*
 * Client-side configuration for the disable-keypad action. Its constructor builds the shared
 * action object, aims it at iStarReader targets, and hands it to the base class.
 */
using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.Actions
{
    public class DisableKeypadCommand : SetPropertyActionBase, IActionConfiguration
    {
        public DisableKeypadCommand()
        {
            // The name is fully qualified because this client class has the same name as the
            // common action type.
            var actionObject = new LanneDex.NextGen.Common.Actions.DisableKeypadCommand();
            actionObject.TargetType = typeof (iStarReader).FullName;
            actionObject.ConfigurationType = typeof (DisableKeypadCommand).FullName;
            ActionObject = actionObject;
        }
    }
}
