/*
 * Binds DisableDoorOpenTamperAlarmsCommand and the Resources.DoorOpenAlarmDisable label, with no
 * icon and a false separator flag, to DoorManualActionExecutor's door visibility rules.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    public class iStarDoorOpenAlarmDisableExecutor : DoorManualActionExecutor
    {
        public iStarDoorOpenAlarmDisableExecutor()
            : base(Resources.DoorOpenAlarmDisable, null, new DisableDoorOpenTamperAlarmsCommand(), false)
        {
        }
    }
}
