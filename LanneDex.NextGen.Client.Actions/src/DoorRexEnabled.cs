using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjects;
using NextGenAction = LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.Actions
{
    /// <summary>
    /// Turns request-to-exit on for ISCDoor targets, filed with the entrance reader actions.
    /// </summary>
    [ActionFilter(ActionFilterTypes.Outputs)]
    public class DoorRexEnabled : SetPropertyActionBase, IActionConfiguration
    {
        public DoorRexEnabled() : base()
        {
            ActionObject = new NextGenAction.DoorRexEnabled() { TargetType = typeof(ISCDoor).FullName, ConfigurationType = typeof(DoorRexEnabled).FullName };
        }
    }
}
