namespace LanneDex.CrossFire.Client.ClientComponents.Event
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Common.EventServer;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.ObjectDefinitions;

    /// <summary>
    /// The details window of one event: a form holding an <see cref="EventDetailsControl"/> for the
    /// event it is given, titled with the event's name.
    /// </summary>
    public class EventDetails : Form
    {
        private readonly EventDetailsControl _detailsControl;

        public EventDetails(IXFEvent eventObject)
        {
            _detailsControl = new EventDetailsControl();
            _detailsControl.EventObject = eventObject;
            _detailsControl.EventID = eventObject.ObjectID;
            _detailsControl.Dock = DockStyle.Fill;
            Controls.Add(_detailsControl);
            Text = eventObject.Name;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            ClientSize = new Size(Math.Max(_detailsControl.Width, 600), Math.Max(_detailsControl.Height, 450));
        }

        /// <summary>
        /// Gets the time the latest of the given causes occurred, the event's default cause left
        /// out; null when no cause has occurred.
        /// </summary>
        public static DateTime? GetLastActivated(ICollection<CauseListItem> causeList)
        {
            DateTime? lastActivated = null;
            if (causeList != null)
            {
                foreach (CauseListItem cause in causeList)
                {
                    if (!cause.IsDefaultCause && (lastActivated == null || cause.ActionOccurred > lastActivated.Value))
                    {
                        lastActivated = cause.ActionOccurred;
                    }
                }
            }
            return lastActivated;
        }
    }
}
