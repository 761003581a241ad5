using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjects;
using NextGenAction = LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.Actions
{
    /// <summary>
    /// Sets a Door target's link mode to entrance reader disabled, reverse-tracking the trigger.
    /// </summary>
    public class DoorEntranceReaderDisabledReverseTrack : SetPropertyActionBase, IActionConfiguration
    {
        public DoorEntranceReaderDisabledReverseTrack() : base()
        {
            ActionObject = new NextGenAction.DoorEntranceReaderDisabledReverseTrack() { TargetType = typeof(Door).FullName, ConfigurationType = typeof(DoorEntranceReaderDisabledReverseTrack).FullName };
        }
    }
}
