/*
 * Binds EnableRTECommand and the Resources.RTEEnable label to DoorManualActionExecutor's door
 * rules, passing true as the separator flag, unlike its siblings.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    public class iStarDoorRTEEnableExecutor : DoorManualActionExecutor
    {
        public iStarDoorRTEEnableExecutor()
            : base(Resources.RTEEnable, null, new EnableRTECommand(), true)
        {
        }
    }
}
