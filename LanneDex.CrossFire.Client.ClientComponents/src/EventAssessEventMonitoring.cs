/*
 * Builds the event-monitoring assessment view for one event. If the current operator may run
 * EventMonitoringExecutor for the event's own client component and key, an EventMonitoringControl
 * for that key is returned. Otherwise a single no-privilege message control is returned, and a
 * null event gives an event-not-specified message.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponents.Event;
using LanneDex.CrossFire.Client.ClientComponents.Properties;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponents
{
    /// <summary>
    /// Event assessment for event monitoring
    /// </summary>
    [ClassDescription(typeof (SimpleEventAssessBuilder), "EventAssessEventMonitoringDescription")]
    public class EventAssessEventMonitoring : SimpleEventAssessBuilder
    {
        public EventAssessEventMonitoring() : base()
        { }

        #region IEventAssessBuilder Members
        public override IEnumerable<Control> BuildViewers(IXFEvent eventObject, EventAssessParameters parameters)
        {
            IList<Control> viewers = new List<Control>();

            if (eventObject != null)
            {
                // The privilege check is made against the client component registered for the
                // event's runtime type, not against this builder.
                IClientComponent liveEventComponent = ClientComponentsManager.GetComponent(eventObject.GetType());

                if (ClientComponentsManager.TheCurrentOperator.CanDo(liveEventComponent.GetType().FullName, typeof(EventMonitoringExecutor).FullName, eventObject.ObjectKey))
                {
                    Control viewer = new EventMonitoringControl(eventObject.ObjectKey);
                    if (viewer != null)
                    {
                        viewers.Add(viewer);
                    }
                }
                else
                {
                    return new Control[] { ClientUtilities.CreateMessageControl(Resources.NoPrivilege) };
                }

                return viewers;
            }
            // Reached only when eventObject is null.
            return new Control[] {ClientUtilities.CreateMessageControl(LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.EventIsNotSpecified)};
        }
        #endregion
    }
}
