/*
 * Builds the shared command that enables request-to-exit on iStarDoor targets.
 */
using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjects;
using NextGenAction = LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.Actions
{
    /// <summary>
    /// Enables request-to-exit on an iStarDoor target.
    /// </summary>
    public class EnableRTE : SetPropertyActionBase, IActionConfiguration
    {
        public EnableRTE() : base()
        {
            // TargetType names iStarDoor, and ConfigurationType names this client class.
            ActionObject = new NextGenAction.EnableRTECommand() { TargetType = typeof(iStarDoor).FullName, ConfigurationType = typeof(EnableRTE).FullName };
            // Turned off, like the other iStarDoor commands in this assembly.
            ShowGroupsInEditor = false;
        }
    }
}
