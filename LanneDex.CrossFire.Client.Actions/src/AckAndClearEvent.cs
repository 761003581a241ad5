/*
 * Client-side configuration for acknowledging and clearing an event: the constructor builds the
 * shared SH.AckAndClearEvent, points it at XFEvent by full type name, names this class as its
 * configuration type and stores it as ActionObject.
 */
using SH = LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Actions;

namespace LanneDex.CrossFire.Client.Actions
{
    [ActionFilterAttribute(ActionFilterTypes.Request)]
    public class AckAndClearEvent : SetPropertyActionBase, IActionConfiguration
    {
        public AckAndClearEvent()
            : base()
        {
            SH.AckAndClearEvent action = new SH.AckAndClearEvent();
            action.TargetType = typeof(XFEvent).FullName;
            action.ConfigurationType = typeof(AckAndClearEvent).FullName;

            ActionObject = action;
        }
    }
}
