/*
 * Client configuration for clearing an event, marked with the Request filter; the constructor
 * builds SH.ClearEvent aimed at XFEvent's full name, records this class as its configuration type
 * and stores it as ActionObject.
 */
using SH = LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Actions;

namespace LanneDex.CrossFire.Client.Actions
{
    [ActionFilterAttribute(ActionFilterTypes.Request)]
    public class ClearEvent : SetPropertyActionBase, IActionConfiguration
    {
        public ClearEvent()
            : base()
        {
            SH.ClearEvent action = new SH.ClearEvent();
            action.TargetType = typeof(XFEvent).FullName;
            action.ConfigurationType = typeof(ClearEvent).FullName;

            ActionObject = action;
        }
    }
}
