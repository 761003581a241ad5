using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjects;
using NextGenAction = LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.Actions
{
    /// <summary>
    /// Sets a Door target's link mode to locked, reverse-tracking the trigger.
    /// </summary>
    public class DoorLockReverseTrack : SetPropertyActionBase, IActionConfiguration
    {
        public DoorLockReverseTrack() : base()
        {
            ActionObject = new NextGenAction.DoorLockReverseTrack() { TargetType = typeof(Door).FullName, ConfigurationType = typeof(DoorLockReverseTrack).FullName };
        }
    }
}
