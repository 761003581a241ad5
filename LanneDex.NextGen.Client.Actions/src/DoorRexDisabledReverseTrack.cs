using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjects;
using NextGenAction = LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.Actions
{
    /// <summary>
    /// Sets a Door target's link mode to request-to-exit disabled, reverse-tracking the trigger.
    /// </summary>
    public class DoorRexDisabledReverseTrack : SetPropertyActionBase, IActionConfiguration
    {
        public DoorRexDisabledReverseTrack() : base()
        {
            ActionObject = new NextGenAction.DoorRexDisabledReverseTrack() { TargetType = typeof(Door).FullName, ConfigurationType = typeof(DoorRexDisabledReverseTrack).FullName };
        }
    }
}
