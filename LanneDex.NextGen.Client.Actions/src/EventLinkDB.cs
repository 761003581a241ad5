using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using NextGenAction = LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.Actions
{
    /// <summary>
    /// Sets an event's EventLinkDB property; the target is picked among the events, the action's
    /// own default target type.
    /// </summary>
    public class EventLinkDB : SetPropertyActionBase, IActionConfiguration
    {
        public EventLinkDB() : base()
        {
            ActionObject = new NextGenAction.EventLinkDB() { ConfigurationType = typeof(EventLinkDB).FullName };
        }
    }
}
