using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjects;
using NextGenAction = LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.Actions
{
    /// <summary>
    /// Grants a person the area passthrough grace (the action the personnel list runs on the selected
    /// person); the target is picked among the personnel.
    /// </summary>
    public class AreaPassthroughGracePerson : SetPropertyActionBase, IActionConfiguration
    {
        public AreaPassthroughGracePerson() : base()
        {
            ActionObject = new NextGenAction.AreaPassthroughGracePerson() { TargetType = typeof(Personnel).FullName, ConfigurationType = typeof(AreaPassthroughGracePerson).FullName };
        }
    }
}
