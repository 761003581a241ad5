using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjects;
using NextGenAction = LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.Actions
{
    /// <summary>
    /// Sets a Door target's link mode to unlocked, reverse-tracking the trigger.
    /// </summary>
    public class DoorUnlockReverseTrack : SetPropertyActionBase, IActionConfiguration
    {
        public DoorUnlockReverseTrack() : base()
        {
            ActionObject = new NextGenAction.DoorUnlockReverseTrack() { TargetType = typeof(Door).FullName, ConfigurationType = typeof(DoorUnlockReverseTrack).FullName };
        }
    }
}
