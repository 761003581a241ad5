namespace LanneDex.CrossFire.Client.ClientComponents.Event
{
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.ClientComponentsFramework;
    using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
    using LanneDex.CrossFire.Common.Core;

    /// <summary>
    /// Live monitoring of one event: its cause lists (active causes, armed causes), one picked at
    /// a time, each a <see cref="CauseListControl"/> with the event's state, its causes and the
    /// buttons of the manual actions that act on that cause (activate, deactivate, latch, ...;
    /// arm, disarm), as the event's cause-list executors describe them.
    /// </summary>
    public class EventMonitoringControl : UserControl
    {
        /// <summary>
        /// The monitoring of the event under <paramref name="eventKey"/>, with the cause lists
        /// that <see cref="EventCauseListAttributes"/> builds for it.
        /// </summary>
        public EventMonitoringControl(ObjectKey eventKey)
            : this(new EventCauseListAttributes(eventKey))
        {
        }

        private EventMonitoringControl(EventCauseListAttributes attributes)
            : this(attributes.EventCauseNames, attributes.EventPropertyNames, attributes.EventManualActionExecutors,
                   attributes.EventStatePropertyNames, attributes.EventCauseListObjectKeys)
        {
        }

        /// <summary>
        /// The monitoring of the cause lists given by position: the name, queried property, manual
        /// action executors, state properties and object key of each.
        /// </summary>
        public EventMonitoringControl(string[] causeNames, string[] propertyNames, ManualActionExecutor[][] manualActionExecutors,
                                      string[][] statePropertyNames, ObjectKey[] objectKeys)
        {
            // The keys go last: their setter builds the cause lists from the other arrays.
            MultipleCauseListControlWithSelection causeLists = new MultipleCauseListControlWithSelection();
            causeLists.ManualActionExecutors = manualActionExecutors;
            causeLists.StatePropertyNames = statePropertyNames;
            causeLists.PropertyNames = propertyNames;
            causeLists.CauseNames = causeNames;
            causeLists.ObjectKeys = objectKeys;
            causeLists.Dock = DockStyle.Fill;
            Controls.Add(causeLists);
        }
    }

    /// <summary>
    /// The window of <see cref="EventMonitoringControl"/> that the Event Monitoring verb opens.
    /// </summary>
    public class EventMonitoringForm : Form
    {
        public EventMonitoringForm(string[] causeNames, string[] propertyNames, ManualActionExecutor[][] manualActionExecutors,
                                   string[][] statePropertyNames, ObjectKey[] objectKeys)
        {
            EventMonitoringControl monitoring = new EventMonitoringControl(causeNames, propertyNames, manualActionExecutors, statePropertyNames, objectKeys);
            monitoring.Dock = DockStyle.Fill;
            Controls.Add(monitoring);
            ClientSize = new System.Drawing.Size(600, 350);
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
