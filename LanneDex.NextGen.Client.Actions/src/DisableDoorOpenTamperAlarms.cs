/*
 * Builds a client-side action that wraps a DisableDoorOpenTamperAlarmsCommand aimed at iStarDoor
 * targets, with all setup done in the constructor.
 */
using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjects;
using NextGenAction = LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.Actions
{
    /// <summary>
    /// Disables the door open tamper alarms of an iStarDoor target.
    /// </summary>
    public class DisableDoorOpenTamperAlarms : SetPropertyActionBase, IActionConfiguration
    {
        public DisableDoorOpenTamperAlarms() : base()
        {
            // Using typeof(...).FullName keeps both type names in step with the classes if either
            // is renamed or moved.
            ActionObject = new NextGenAction.DisableDoorOpenTamperAlarmsCommand() { TargetType = typeof(iStarDoor).FullName, ConfigurationType = typeof(DisableDoorOpenTamperAlarms).FullName };
            ShowGroupsInEditor = false;
        }
    }
}
