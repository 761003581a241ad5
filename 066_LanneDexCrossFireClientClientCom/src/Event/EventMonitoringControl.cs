namespace LanneDex.CrossFire.Client.ClientComponents.Event
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.EventServer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;

    /// <summary>
    /// Live monitoring of one event: its name and state over the list of its causes (source,
    /// action, priority, time), read again from the event server every few seconds while shown.
    /// </summary>
    public class EventMonitoringControl : UserControl
    {
        private const int RefreshInterval = 5000;
        private readonly ObjectKey _eventKey;
        private readonly Label _stateLabel = new Label();
        private readonly DataGridView _causeGrid = new DataGridView();
        private readonly Timer _refreshTimer = new Timer();

        public EventMonitoringControl(ObjectKey eventKey)
        {
            _eventKey = eventKey;
            _stateLabel.Dock = DockStyle.Top;
            _stateLabel.Height = 24;
            _causeGrid.Dock = DockStyle.Fill;
            _causeGrid.ReadOnly = true;
            _causeGrid.AllowUserToAddRows = false;
            _causeGrid.AllowUserToDeleteRows = false;
            _causeGrid.RowHeadersVisible = false;
            _causeGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _causeGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            _causeGrid.Columns.Add("Source", "Source");
            _causeGrid.Columns.Add("Action", "Action");
            _causeGrid.Columns.Add("Priority", "Priority");
            _causeGrid.Columns.Add("Occurred", "Occurred");
            Controls.Add(_causeGrid);
            Controls.Add(_stateLabel);
            _refreshTimer.Interval = RefreshInterval;
            _refreshTimer.Tick += delegate { RefreshEvent(); };
            Load += delegate { RefreshEvent(); _refreshTimer.Start(); };
        }

        /// <summary>
        /// Reads the event and its causes again and shows them.
        /// </summary>
        public void RefreshEvent()
        {
            IXFEvent eventObject = ClientServerConnection.Instance.FindObject(_eventKey, false) as IXFEvent;
            if (eventObject == null)
            {
                _stateLabel.Text = string.Empty;
                _causeGrid.Rows.Clear();
                return;
            }

            _stateLabel.Text = string.Format("{0}: {1}, {2}", eventObject.Name, eventObject.ActiveStatus, eventObject.Acknowledged);
            ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(IEventServer).FullName, "GetCauseList", new object[] { _eventKey, "ActiveStatus" });
            ICollection<CauseListItem> causeList = result == null ? null : result.OperationResult as ICollection<CauseListItem>;
            _causeGrid.Rows.Clear();
            if (causeList != null)
            {
                foreach (CauseListItem cause in causeList)
                {
                    if (!cause.IsDefaultCause)
                    {
                        _causeGrid.Rows.Add(cause.SourceObjectName, cause.ActionTypeName, cause.Priority, cause.ActionOccurred.ToLocalTime());
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _refreshTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// The window of <see cref="EventMonitoringControl"/> that the Event Monitoring verb opens.
    /// </summary>
    public class EventMonitoringForm : Form
    {
        public EventMonitoringForm(ObjectKey eventKey)
        {
            EventMonitoringControl monitoring = new EventMonitoringControl(eventKey);
            monitoring.Dock = DockStyle.Fill;
            Controls.Add(monitoring);
            ClientSize = new System.Drawing.Size(600, 350);
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
