/*
 * Builds the client-side counterpart that wraps an EnableDoorOpenTamperAlarmsCommand for iStarDoor
 * targets, set up entirely in its constructor.
 */
using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjects;
using NextGenAction = LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.Actions
{
    /// <summary>
    /// Enables the door open tamper alarms of an iStarDoor target.
    /// </summary>
    public class EnableDoorOpenTamperAlarms : SetPropertyActionBase, IActionConfiguration
    {
        public EnableDoorOpenTamperAlarms() : base()
        {
            // The configuration type is this class's own full name, taken from typeof rather than
            // written as a literal string.
            ActionObject = new NextGenAction.EnableDoorOpenTamperAlarmsCommand() { TargetType = typeof(iStarDoor).FullName, ConfigurationType = typeof(EnableDoorOpenTamperAlarms).FullName };
            ShowGroupsInEditor = false;
        }
    }
}
