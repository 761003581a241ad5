/*
 * Binds DisableRTECommand and the Resources.RTEDisable label, with no icon and a false separator
 * flag, to DoorManualActionExecutor's door visibility rules.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    public class iStarDoorRTEDisableExecutor : DoorManualActionExecutor
    {
        public iStarDoorRTEDisableExecutor()
            : base(Resources.RTEDisable, null, new DisableRTECommand(), false)
        {
        }
    }
}
