/*
 * Builds the shared command that disables lock unsecured alarms on iStarDoor targets.
 */
using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjects;
using NextGenAction = LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.Actions
{
    /// <summary>
    /// Disables the lock unsecured alarms of an iStarDoor target.
    /// </summary>
    public class DisableLockUnsecuredAlarms : SetPropertyActionBase, IActionConfiguration
    {
        public DisableLockUnsecuredAlarms() : base()
        {
            // The common class carries a Command suffix, so its name differs from this client
            // class.
            ActionObject = new NextGenAction.DisableLockUnsecuredAlarmsCommand() { TargetType = typeof(iStarDoor).FullName, ConfigurationType = typeof(DisableLockUnsecuredAlarms).FullName };
            // Turned off here, as in the other iStarDoor commands; the Door and iStarController
            // actions keep the base setting.
            ShowGroupsInEditor = false;
        }
    }
}
