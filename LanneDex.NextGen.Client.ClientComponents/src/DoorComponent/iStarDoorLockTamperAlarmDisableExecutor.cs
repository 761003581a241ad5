/*
 * Binds DisableLockTamperAlarmsCommand and the Resources.LockTamperAlarmDisable label, with no
 * icon and a false separator flag, to the door visibility rules of DoorManualActionExecutor.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    public class iStarDoorLockTamperAlarmDisableExecutor : DoorManualActionExecutor
    {
        public iStarDoorLockTamperAlarmDisableExecutor()
            : base(Resources.LockTamperAlarmDisable, null, new DisableLockTamperAlarmsCommand(), false)
        {
        }
    }
}
