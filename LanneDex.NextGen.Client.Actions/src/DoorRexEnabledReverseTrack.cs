using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjects;
using NextGenAction = LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.Actions
{
    /// <summary>
    /// Sets a Door target's link mode to request-to-exit enabled, reverse-tracking the trigger.
    /// </summary>
    public class DoorRexEnabledReverseTrack : SetPropertyActionBase, IActionConfiguration
    {
        public DoorRexEnabledReverseTrack() : base()
        {
            ActionObject = new NextGenAction.DoorRexEnabledReverseTrack() { TargetType = typeof(Door).FullName, ConfigurationType = typeof(DoorRexEnabledReverseTrack).FullName };
        }
    }
}
