/*
 * Builds the shared command that disables request-to-exit on iStarDoor targets.
 */
using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjects;
using NextGenAction = LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.Actions
{
    /// <summary>
    /// Disables request-to-exit on an iStarDoor target.
    /// </summary>
    public class DisableRTE : SetPropertyActionBase, IActionConfiguration
    {
        public DisableRTE() : base()
        {
            // TargetType names iStarDoor, and ConfigurationType names this client class.
            ActionObject = new NextGenAction.DisableRTECommand() { TargetType = typeof(iStarDoor).FullName, ConfigurationType = typeof(DisableRTE).FullName };
            // Turned off, like the other iStarDoor commands in this assembly.
            ShowGroupsInEditor = false;
        }
    }
}
