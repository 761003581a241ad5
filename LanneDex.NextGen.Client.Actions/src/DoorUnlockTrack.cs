using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjects;
using NextGenAction = LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.Actions
{
    /// <summary>
    /// Sets a Door target's link mode to unlocked, tracking the trigger.
    /// </summary>
    public class DoorUnlockTrack : SetPropertyActionBase, IActionConfiguration
    {
        public DoorUnlockTrack() : base()
        {
            ActionObject = new NextGenAction.DoorUnlockTrack() { TargetType = typeof(Door).FullName, ConfigurationType = typeof(DoorUnlockTrack).FullName };
        }
    }
}
