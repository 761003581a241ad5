/*
 * Client-side configuration for acknowledging an event: the constructor creates the shared
 * SH.AckEvent, sets its target to XFEvent's full name and its configuration type to this class,
 * then stores it as ActionObject.
 */
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using SH = LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Misc;

namespace LanneDex.CrossFire.Client.Actions
{
    [ActionFilterAttribute(ActionFilterTypes.Request)]
    public class AckEvent : SetPropertyActionBase, IActionConfiguration
    {
        public AckEvent()
            : base()
        {
            SH.AckEvent action = new SH.AckEvent();
            action.TargetType = typeof(XFEvent).FullName;
            action.ConfigurationType = typeof(AckEvent).FullName;

            ActionObject = action;
        }
    }
}
