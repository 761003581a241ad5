using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjects;
using NextGenAction = LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.Actions
{
    /// <summary>
    /// Turns the exit reader on for ISCDoor targets, filed with the entrance reader actions.
    /// </summary>
    [ActionFilter(ActionFilterTypes.Outputs)]
    public class DoorExitReaderEnabled : SetPropertyActionBase, IActionConfiguration
    {
        public DoorExitReaderEnabled() : base()
        {
            ActionObject = new NextGenAction.DoorExitReaderEnabled() { TargetType = typeof(ISCDoor).FullName, ConfigurationType = typeof(DoorExitReaderEnabled).FullName };
        }
    }
}
