using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjects;
using NextGenAction = LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.Actions
{
    /// <summary>
    /// Sets a Door target's link mode to exit reader enabled, reverse-tracking the trigger.
    /// </summary>
    public class DoorExitReaderEnabledReverseTrack : SetPropertyActionBase, IActionConfiguration
    {
        public DoorExitReaderEnabledReverseTrack() : base()
        {
            ActionObject = new NextGenAction.DoorExitReaderEnabledReverseTrack() { TargetType = typeof(Door).FullName, ConfigurationType = typeof(DoorExitReaderEnabledReverseTrack).FullName };
        }
    }
}
