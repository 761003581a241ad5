/*
 * Binds EnableLockUnsecuredAlarmsCommand and the Resources.LockUnsecuredAlarmEnable label, with no
 * icon and a false separator flag, to the door visibility rules of DoorManualActionExecutor.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    public class iStarDoorLockUnsecuredAlarmEnableExecutor : DoorManualActionExecutor
    {
        public iStarDoorLockUnsecuredAlarmEnableExecutor()
            : base(Resources.LockUnsecuredAlarmEnable, null, new EnableLockUnsecuredAlarmsCommand(), false)
        {
        }
    }
}
