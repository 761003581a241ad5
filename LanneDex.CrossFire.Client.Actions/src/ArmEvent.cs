/*
 * Client configuration for arming an event: builds the shared SH.ArmEvent, targets XFEvent by full
 * name, names this class as configuration type and stores it as ActionObject.
 */
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using SH = LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.CrossFire.Client.Actions
{
    public class ArmEvent : SetPropertyActionBase, IActionConfiguration
    {
        public ArmEvent()
            : base()
        {
            SH.ArmEvent action = new SH.ArmEvent();
            action.TargetType = typeof(XFEvent).FullName;
            action.ConfigurationType = typeof(ArmEvent).FullName;

            ActionObject = action;
        }
    }
}
