/*
 * Binds DisableLockUnsecuredAlarmsCommand and the Resources.LockUnsecuredAlarmDisable label, with
 * no icon and a false separator flag, to the door visibility rules of DoorManualActionExecutor.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    public class iStarDoorLockUnsecuredAlarmDisableExecutor : DoorManualActionExecutor
    {
        public iStarDoorLockUnsecuredAlarmDisableExecutor()
            : base(Resources.LockUnsecuredAlarmDisable, null, new DisableLockUnsecuredAlarmsCommand(), false)
        {
        }
    }
}
