using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjects;
using NextGenAction = LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.Actions
{
    /// <summary>
    /// Sets a Door target's link mode to entrance reader enabled, reverse-tracking the trigger.
    /// </summary>
    public class DoorEntranceReaderEnabledReverseTrack : SetPropertyActionBase, IActionConfiguration
    {
        public DoorEntranceReaderEnabledReverseTrack() : base()
        {
            ActionObject = new NextGenAction.DoorEntranceReaderEnabledReverseTrack() { TargetType = typeof(Door).FullName, ConfigurationType = typeof(DoorEntranceReaderEnabledReverseTrack).FullName };
        }
    }
}
