/*
 * Configures the action that takes a Button out of controlled access. The constructor creates the
 * action object with Button's full name as its target type and this class's full name as its
 * configuration type.
 */
using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjects;
using NextGenAction = LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.Actions
{
    /// <summary>
    /// Takes a Button target out of controlled access.
    /// </summary>
    public class UncontrolAccess : SetPropertyActionBase, IActionConfiguration
    {
        public UncontrolAccess() : base()
        {
            ActionObject = new NextGenAction.UncontrolAccess() { TargetType = typeof(Button).FullName, ConfigurationType = typeof(UncontrolAccess).FullName };
        }
    }
}
