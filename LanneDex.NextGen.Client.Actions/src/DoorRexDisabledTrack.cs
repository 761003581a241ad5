using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjects;
using NextGenAction = LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.Actions
{
    /// <summary>
    /// Sets a Door target's link mode to request-to-exit disabled, tracking the trigger.
    /// </summary>
    public class DoorRexDisabledTrack : SetPropertyActionBase, IActionConfiguration
    {
        public DoorRexDisabledTrack() : base()
        {
            ActionObject = new NextGenAction.DoorRexDisabledTrack() { TargetType = typeof(Door).FullName, ConfigurationType = typeof(DoorRexDisabledTrack).FullName };
        }
    }
}
