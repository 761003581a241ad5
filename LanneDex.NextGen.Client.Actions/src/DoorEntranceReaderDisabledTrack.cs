using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjects;
using NextGenAction = LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.Actions
{
    /// <summary>
    /// Sets a Door target's link mode to entrance reader disabled, tracking the trigger.
    /// </summary>
    public class DoorEntranceReaderDisabledTrack : SetPropertyActionBase, IActionConfiguration
    {
        public DoorEntranceReaderDisabledTrack() : base()
        {
            ActionObject = new NextGenAction.DoorEntranceReaderDisabledTrack() { TargetType = typeof(Door).FullName, ConfigurationType = typeof(DoorEntranceReaderDisabledTrack).FullName };
        }
    }
}
