using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjects;
using NextGenAction = LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.Actions
{
    /// <summary>
    /// Sets a Door target's link mode to locked, tracking the trigger.
    /// </summary>
    public class DoorLockTrack : SetPropertyActionBase, IActionConfiguration
    {
        public DoorLockTrack() : base()
        {
            ActionObject = new NextGenAction.DoorLockTrack() { TargetType = typeof(Door).FullName, ConfigurationType = typeof(DoorLockTrack).FullName };
        }
    }
}
