/*
 * Binds EnableDSMTamperAlarmsCommand and the Resources.DSMTamperAlarmEnable label, with no icon
 * and a false separator flag, to the door visibility rules of DoorManualActionExecutor.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    public class iStarDoorDSMTamperAlarmEnableExecutor : DoorManualActionExecutor
    {
        public iStarDoorDSMTamperAlarmEnableExecutor()
            : base(Resources.DSMTamperAlarmEnable, null, new EnableDSMTamperAlarmsCommand(), false)
        {
        }
    }
}
