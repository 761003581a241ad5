/*
 * Builds the shared action that disables random screening, aimed at Door targets.
 */
using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjects;
using NextGenAction = LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.Actions
{
    /// <summary>
    /// Disables random screening on a Door target.
    /// </summary>
    public class DisableRandomScreening : SetPropertyActionBase, IActionConfiguration
    {
        public DisableRandomScreening() : base()
        {
            // The common class ends in OnDoor, while TargetType and ConfigurationType hold
            // full-name strings for Door and this client class.
            ActionObject = new NextGenAction.DisableRandomScreeningOnDoor() { TargetType = typeof(Door).FullName, ConfigurationType = typeof(DisableRandomScreening).FullName };
        }
    }
}
