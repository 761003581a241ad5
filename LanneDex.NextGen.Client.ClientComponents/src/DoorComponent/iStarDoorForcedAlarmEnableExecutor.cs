/*
 * Binds EnableDoorForcedAlarmsCommand and the Resources.DoorForcedAlarmEnable label, with no icon
 * and a false separator flag, to DoorManualActionExecutor's door visibility rules.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    public class iStarDoorForcedAlarmEnableExecutor : DoorManualActionExecutor
    {
        public iStarDoorForcedAlarmEnableExecutor()
            : base(Resources.DoorForcedAlarmEnable, null, new EnableDoorForcedAlarmsCommand(), false)
        {
        }
    }
}
