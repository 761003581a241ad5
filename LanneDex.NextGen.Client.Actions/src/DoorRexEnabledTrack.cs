using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjects;
using NextGenAction = LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.Actions
{
    /// <summary>
    /// Sets a Door target's link mode to request-to-exit enabled, tracking the trigger.
    /// </summary>
    public class DoorRexEnabledTrack : SetPropertyActionBase, IActionConfiguration
    {
        public DoorRexEnabledTrack() : base()
        {
            ActionObject = new NextGenAction.DoorRexEnabledTrack() { TargetType = typeof(Door).FullName, ConfigurationType = typeof(DoorRexEnabledTrack).FullName };
        }
    }
}
