namespace LanneDex.CrossFire.Client.ClientComponents.EventViewer
{
    using System;
    using System.Collections;
    using System.Globalization;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.ClientComponents.Event;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using TORLEVO.Enterprise.Common.Services;

    /// <summary>
    /// The event viewer pane: the active and annunciating events (name, priority, state,
    /// acknowledgement, last activation, active causes) that the viewer's settings include,
    /// loaded from the server responsible for the viewer's partition and read again every few
    /// seconds while the pane is shown. The client component hands in the viewer through
    /// <see cref="DataObject"/>. A double click opens the event's details.
    /// </summary>
    public class EventViewerViewer : UserControl, IClientComponentControlBuilder
    {
        private const int RefreshInterval = 5000;
        private readonly bool _isStatic;
        private readonly EventViewerData _viewerData = new EventViewerData();
        private readonly ArrayList _eventBuffer = new ArrayList();
        private readonly DataGridView _eventGrid = new DataGridView();
        private readonly CheckBox _localTimeCheckBox = new CheckBox();
        private readonly Timer _refreshTimer = new Timer();
        private readonly BindingSource _bindingSource = new BindingSource();
        private readonly ErrorProvider _errorProvider = new ErrorProvider();
        private readonly HelpProvider _helpProvider = new HelpProvider();
        private readonly ToolTip _toolTip = new ToolTip();
        private IEventViewer _dataObject;

        /// <summary>
        /// Gets or sets whether event times are shown in the time zone of each event rather than
        /// in this workstation's time zone.
        /// </summary>
        public static bool ViewEventLocalTime { get; set; }

        public EventViewerViewer(bool isStatic)
        {
            _isStatic = isStatic;
            _eventGrid.Dock = DockStyle.Fill;
            _eventGrid.ReadOnly = true;
            _eventGrid.AllowUserToAddRows = false;
            _eventGrid.AllowUserToDeleteRows = false;
            _eventGrid.RowHeadersVisible = false;
            _eventGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _eventGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            foreach (string column in new[] { "Name", "Priority", "ActiveStatus", "Acknowledged", "LastActiveCauseOn", "ActiveCauses" })
            {
                _eventGrid.Columns.Add(column, column);
            }
            _eventGrid.CellDoubleClick += EventGrid_CellDoubleClick;
            _localTimeCheckBox.Text = "Event local time";
            _localTimeCheckBox.Dock = DockStyle.Top;
            _localTimeCheckBox.Checked = ViewEventLocalTime;
            _localTimeCheckBox.CheckedChanged += delegate { ViewEventLocalTime = _localTimeCheckBox.Checked; ShowEvents(); };
            Controls.Add(_eventGrid);
            Controls.Add(_localTimeCheckBox);
            _refreshTimer.Interval = RefreshInterval;
            _refreshTimer.Tick += delegate { LoadEvents(); };
            Load += delegate
            {
                EventViewerWorker.Instance.RegisterViewer(_viewerData);
                LoadEvents();
                // The static view is a snapshot; the live view keeps reading the events.
                if (!_isStatic)
                {
                    _refreshTimer.Start();
                }
            };
        }

        /// <summary>
        /// Whether the viewer's settings list an event that waits for an acknowledgement
        /// (<paramref name="ackNeeded"/>), for a clear (<paramref name="clearNeeded"/>), or for
        /// neither (requires no action): each kind is listed when its Include flag is set. With no
        /// viewer every event is listed, as a new viewer's settings list them.
        /// </summary>
        public static bool IsIncluded(IEventViewer viewer, bool ackNeeded, bool clearNeeded)
        {
            if (viewer == null)
            {
                return true;
            }

            return (ackNeeded && viewer.IncludePendingAck)
                || (clearNeeded && viewer.IncludePendingClear)
                || (!ackNeeded && !clearNeeded && viewer.IncludeRequireNoAction);
        }

        public string HelpNameSpace
        {
            get { return LanneDex.CrossFire.Common.Misc.Utility.GetHelpNameSpace(@"help\MainHelp.chm"); }
        }

        public string HelpKeyWord
        {
            get { return "MonitoringStation.chm::/Monitoring_Station_Viewer.htm"; }
        }

        public ErrorProvider ComponentErrorProvider
        {
            get { return _errorProvider; }
        }

        public HelpProvider ComponentHelpProvider
        {
            get { return _helpProvider; }
        }

        public ToolTip ComponentToolTip
        {
            get { return _toolTip; }
        }

        /// <summary>
        /// The event viewer whose partition and Include settings select the events listed.
        /// </summary>
        public IDataServiceObject DataObject
        {
            get { return _dataObject; }
            set
            {
                _dataObject = value as IEventViewer;
                _bindingSource.DataSource = value;
            }
        }

        public BindingSource ComponentBindingSource
        {
            get { return _bindingSource; }
        }

        public ClientComponentFormBehavior Behavior
        {
            get
            {
                ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
                behavior.ShowDefaultControls = false;
                behavior.ShowToolBar = false;
                return behavior;
            }
        }

        private void LoadEvents()
        {
            CoreApplicationServer owner = ApplicationServerClient.Instance.FindResponsibleApplicationServer(_dataObject == null ? 1 : _dataObject.PartitionID);
            _viewerData.LoadEventList(owner, null);
            EventViewerWorker.Instance.WakeUp();
            ShowEvents();
        }

        private void ShowEvents()
        {
            _eventGrid.Rows.Clear();
            foreach (XFEventInfo eventInfo in _viewerData.GetActiveEvents(_eventBuffer))
            {
                if (eventInfo.Deleted.Value || !IsIncluded(_dataObject, eventInfo.IsAckNeeded(), eventInfo.IsClearNeeded()))
                {
                    continue;
                }

                DateTime lastActive = eventInfo.LastActiveCauseOn.Value;
                lastActive = ViewEventLocalTime
                    ? lastActive.ToUniversalTime().AddHours(LanneDex.CrossFire.Common.Objects.TimeZone.GetTimeZoneOffsetfromUTC(eventInfo.TimeZoneID.Value))
                    : lastActive.ToLocalTime();
                int row = _eventGrid.Rows.Add(eventInfo.Name.Value, eventInfo.Priority.Value, eventInfo.ActiveStatus.Value,
                    eventInfo.Acknowledged.Value, lastActive.ToString(CultureInfo.CurrentCulture), eventInfo.ActiveCauses.Value);
                _eventGrid.Rows[row].Tag = eventInfo.ObjectKey.Value;
            }
        }

        private void EventGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }

            IXFEvent eventObject = ClientServerConnection.Instance.FindObject(_eventGrid.Rows[e.RowIndex].Tag as ObjectKey, false) as IXFEvent;
            if (eventObject != null)
            {
                new EventDetails(eventObject).Show(FindForm());
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _refreshTimer.Dispose();
                EventViewerWorker.Instance.UnregisterViewer(_viewerData);
            }
            base.Dispose(disposing);
        }
    }
}
