using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjects;
using NextGenAction = LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.Actions
{
    /// <summary>
    /// Turns request-to-exit off for ISCDoor targets, filed with the entrance reader actions.
    /// </summary>
    [ActionFilter(ActionFilterTypes.Outputs)]
    public class DoorRexDisabled : SetPropertyActionBase, IActionConfiguration
    {
        public DoorRexDisabled() : base()
        {
            ActionObject = new NextGenAction.DoorRexDisabled() { TargetType = typeof(ISCDoor).FullName, ConfigurationType = typeof(DoorRexDisabled).FullName };
        }
    }
}
