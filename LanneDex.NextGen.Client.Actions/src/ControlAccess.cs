/*
 * Builds the shared controlled-access action, aimed at Button targets, in its constructor.
 */
using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjects;
using NextGenAction = LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.Actions
{
    /// <summary>
    /// Puts a Button target under controlled access.
    /// </summary>
    public class ControlAccess : SetPropertyActionBase, IActionConfiguration
    {
        public ControlAccess() : base()
        {
            // TargetType names Button and ConfigurationType names this client class, both as
            // full-name strings.
            ActionObject = new NextGenAction.ControlAccess() { TargetType = typeof(Button).FullName, ConfigurationType = typeof(ControlAccess).FullName };
        }
    }
}
