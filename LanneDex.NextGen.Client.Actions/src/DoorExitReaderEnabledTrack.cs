using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjects;
using NextGenAction = LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.Actions
{
    /// <summary>
    /// Sets a Door target's link mode to exit reader enabled, tracking the trigger.
    /// </summary>
    public class DoorExitReaderEnabledTrack : SetPropertyActionBase, IActionConfiguration
    {
        public DoorExitReaderEnabledTrack() : base()
        {
            ActionObject = new NextGenAction.DoorExitReaderEnabledTrack() { TargetType = typeof(Door).FullName, ConfigurationType = typeof(DoorExitReaderEnabledTrack).FullName };
        }
    }
}
