using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjects;
using NextGenAction = LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.Actions
{
    /// <summary>
    /// Sets a Door target's link mode to entrance reader enabled, tracking the trigger.
    /// </summary>
    public class DoorEntranceReaderEnabledTrack : SetPropertyActionBase, IActionConfiguration
    {
        public DoorEntranceReaderEnabledTrack() : base()
        {
            ActionObject = new NextGenAction.DoorEntranceReaderEnabledTrack() { TargetType = typeof(Door).FullName, ConfigurationType = typeof(DoorEntranceReaderEnabledTrack).FullName };
        }
    }
}
