/*
 * Binds EnableDoorHeldAlarmsCommand and the Resources.DoorHeldOpenAlarmEnable label, with no icon
 * and a false separator flag, to DoorManualActionExecutor's door visibility rules.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    public class iStarDoorHeldOpenAlarmEnableExecutor : DoorManualActionExecutor
    {
        public iStarDoorHeldOpenAlarmEnableExecutor()
            : base(Resources.DoorHeldOpenAlarmEnable, null, new EnableDoorHeldAlarmsCommand(), false)
        {
        }
    }
}
