/*
 * Builds the shared command that enables lock unsecured alarms on iStarDoor targets.
 */
using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjects;
using NextGenAction = LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.Actions
{
    /// <summary>
    /// Enables the lock unsecured alarms of an iStarDoor target.
    /// </summary>
    public class EnableLockUnsecuredAlarms : SetPropertyActionBase, IActionConfiguration
    {
        public EnableLockUnsecuredAlarms() : base()
        {
            // The common class carries a Command suffix, so its name differs from this client
            // class.
            ActionObject = new NextGenAction.EnableLockUnsecuredAlarmsCommand() { TargetType = typeof(iStarDoor).FullName, ConfigurationType = typeof(EnableLockUnsecuredAlarms).FullName };
            // Turned off here, as in the other iStarDoor commands; the Door and iStarController
            // actions keep the base setting.
            ShowGroupsInEditor = false;
        }
    }
}
