using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjects;
using NextGenAction = LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.Actions
{
    /// <summary>
    /// Sets a Door target's link mode to exit reader disabled, reverse-tracking the trigger.
    /// </summary>
    public class DoorExitReaderDisabledReverseTrack : SetPropertyActionBase, IActionConfiguration
    {
        public DoorExitReaderDisabledReverseTrack() : base()
        {
            ActionObject = new NextGenAction.DoorExitReaderDisabledReverseTrack() { TargetType = typeof(Door).FullName, ConfigurationType = typeof(DoorExitReaderDisabledReverseTrack).FullName };
        }
    }
}
