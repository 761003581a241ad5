using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjects;
using NextGenAction = LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.Actions
{
    /// <summary>
    /// Sets a Door target's link mode to exit reader disabled, tracking the trigger.
    /// </summary>
    public class DoorExitReaderDisabledTrack : SetPropertyActionBase, IActionConfiguration
    {
        public DoorExitReaderDisabledTrack() : base()
        {
            ActionObject = new NextGenAction.DoorExitReaderDisabledTrack() { TargetType = typeof(Door).FullName, ConfigurationType = typeof(DoorExitReaderDisabledTrack).FullName };
        }
    }
}
