/*
 * Shows one event's details in a Windows Forms control. From it the operator can acknowledge,
 * clear, silence or reset the event's actions, add log messages, edit its instructions, and open
 * its map or recorded video. The caller sets EventObject, or sets EventID and calls
 * GetAssociatedEvent, before the control loads. The Load handler then reads the server context,
 * enables toolbar buttons by operator permission, registers server change callbacks and fills the
 * fields through UpdateEventObjectDetails. Server callbacks update or replace the cached event and
 * post UpdateEventObjectDetails to the UI thread with BeginInvoke, serialized by mutexes and
 * skipped once _closing is set. The callbacks are unregistered when the window handle is
 * destroyed.
 */
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Client.ClientComponents.EventViewer;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ReportServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.VideoObjects;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace LanneDex.CrossFire.Client.ClientComponents.Event
{
    /// <summary>
    /// The Class that encapsulates viewing a single event.
    /// </summary>
    public class EventDetailsControl : UserControl
    {
        /// <summary>
        /// A local client component reference.
        /// </summary>
        private IClientComponent _component;

        /// <summary>
        /// Are acks permited.
        /// </summary>
        private bool _ackAllowed;

        /// <summary>
        /// Are clears permited.
        /// </summary>
        private bool _clearAllowed;

        /// <summary>
        /// Are actons reseting permited.
        /// </summary>
        private bool _resetActionsAllowed;

        /// <summary>
        /// The number of active event causes.
        /// </summary>
        private int _activeCauses;

        /// <summary>
        /// The Events object id.
        /// </summary>
        private int _eventID;

        /// <summary>
        /// The event itself.
        /// </summary>
        private IXFEvent _eventObject;

        /// <summary>
        /// Store the amount of messages loaded initially.
        /// </summary>
        private int _logMessageCount;

        /// <summary>
        /// The trace switch
        /// </summary>
        private static TraceSwitch _trace = new TraceSwitch("Event Details Control", "Trace Switch for the event details control");

        /// <summary>
        /// Name of the video to host the recordings in the event details
        /// </summary>
        private string _recordVideoName = string.Empty;

        /// <summary>
        /// Contains actions like RecordVideo
        /// </summary>
        private string _recordVideoAction = "LanneDex.CrossFire.Common.VideoActions.VideoCameraCommand";

        /// <summary>
        /// Stores dictionary list of cameras for displaying the recorded videos
        /// </summary>
        private Dictionary<string, EventUtilities.CameraInfo> _camDictionary = new Dictionary<string, EventUtilities.CameraInfo>();

        /// <summary>
        /// The context.
        /// </summary>
        private Uri _contextUri;

        /// <summary>
        /// the closing condition
        /// </summary>
        private bool _closing;

        /// <summary>
        /// The cause listing mutex.
        /// </summary>
        private Mutex _causeListChangedMutex = new Mutex();

        /// <summary>
        /// The object changed mutex.
        /// </summary>
        private Mutex _objectChangedMutex = new Mutex();

        /// <summary>
        /// Holds the Clear button's usual tooltip. UpdateEventObjectDetails puts it back whenever
        /// the special different-operator tooltip is not needed.
        /// </summary>
        private string _normalClearButtonToolTip = "";

        /// <summary>
        /// Initializes a new instance of the EventDetailsControl class.
        /// </summary>
        public EventDetailsControl()
        {
            InitializeComponent();
            // Data loading waits for Load, because it needs ParentForm and a fully hosted control
            // rather than just the designer-built child controls.
            Load += new EventHandler(EventDetailsControl_Load);
        }

        /// <summary>
        /// Fires when this control is loaded.
        /// </summary>
        /// <param name="sender">
        /// The sender of this event.
        /// </param>
        /// <param name="e">
        /// The arguments of this event.
        /// </param>
        private void EventDetailsControl_Load(object sender, EventArgs e)
        {
            // The wait cursor covers the synchronous server calls made during wiring and the first
            // refresh.
            Cursor.Current = Cursors.WaitCursor;

            // This URI identifies the responsible application server. Two of the three callback
            // registrations pass it, and all three unregistrations in OnHandleDestroyed pass it.
            _contextUri = ContextManager.GetActiveContext<ISelectedObjectContext>().ResponsibleApplicationServer.ApplicationServerUri;           

            // The order matters. WireToolBar sets _ackAllowed, _clearAllowed and
            // _resetActionsAllowed, which UpdateEventObjectDetails combines with the event's
            // state. Both wiring steps read _eventObject.ObjectKey, so the event must already be
            // assigned at this point.
            WireToolBar();
            WireEventChanges();
            UpdateEventObjectDetails();
            _normalClearButtonToolTip = clearBtn.ToolTipText;
            // Save being enabled means the instructions have unsaved edits, so closing the form
            // asks the operator first. OK saves the text, and a faulted save shows the error and
            // sets Cancel so the form stays open with the text intact. Choosing Cancel in the
            // prompt lets the form close without saving.
            ParentForm.FormClosing += delegate(object o, FormClosingEventArgs i)
                {
                    if (toolStripButtonSaveInstructions.Enabled && MessageBox.Show(Properties.Resources.SaveInstructionsUserQuery, Properties.Resources.Save, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        var result = SaveInstructions();
                        // A null result is handled like a result without a Fault, so the close
                        // goes ahead.
                        if (result != null && result.Fault != null)
                        {
                            var message = string.Format(Properties.Resources.SaveInstructionsProblem, result.Fault.Message);               
                            MessageBox.Show(message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            i.Cancel = true;
                        }                       
                    }
                };         

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Gets or sets the Events object id.
        /// </summary>
        public int EventID
        {
            // Only GetAssociatedEvent reads this id. Setting it does not load or change
            // EventObject.
            get
            {
                return _eventID;
            }

            set
            {
                _eventID = value;
            }
        }

        /// <summary>
        /// Gets or sets the event.
        /// </summary>
        public IXFEvent EventObject
        {
            // The display and button handlers read this object, so it must be non-null before
            // Load. The status callback replaces it, and the acknowledgement callback patches two
            // of its properties.
            get
            {
                return _eventObject;
            }

            set
            {
                _eventObject = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to close this form on an ACK or a Clear.
        /// </summary>
        public bool AutoCloseOnAckOrClear
        {
            // ackBtn_Click and clearBtn_Click read this flag to close the parent form after a
            // successful action.
            get;
            set;
        }

        /// <summary>
        /// This method gets the associated event.
        /// </summary>
        public void GetAssociatedEvent()
        {
            // Call this after EventID is set. The as-cast leaves _eventObject null when the server
            // returns nothing, or returns an object that is not an XFEvent.
            var key = new ObjectKey(typeof(XFEvent), _eventID);
            _eventObject = ClientServerConnection.Instance.FindObject(key, true) as XFEvent;
        }

        /// <summary>
        /// To check whether event has Record Video camera action or not
        /// </summary>
        /// <returns></returns>
        private bool CheckForRecordVideoAction()
        {
            var isVideoModeisRecord = false;
            foreach (var obj in _eventObject.Container)
            {
                if (obj is ActionItem)
                {
                    var actionItem = (ActionItem)obj;
                    if (actionItem != null)
                    {
                        if (String.Compare(actionItem.ActionType, _recordVideoAction) == 0)
                        {
                            var xmlDoc = new XmlDocument();
                            xmlDoc.LoadXml(actionItem.ActionConfig);
                            var xmlNode = xmlDoc.FirstChild;
                            if (xmlNode != null && xmlNode.HasChildNodes)
                            {
                                int videoMode;
                                try
                                {
                                    videoMode = Convert.ToInt16(xmlNode.ChildNodes[0].InnerText);
                                }
                                catch (Exception)
                                {
                                    return isVideoModeisRecord;
                                }

                                // 1 for Video mode 'Record'
                                if (videoMode == 1)
                                {
                                    int videoCameraId, videoServerId;

                                    try
                                    {
                                        videoCameraId = Convert.ToInt32(xmlNode.ChildNodes[1].InnerText);
                                        videoServerId = Convert.ToInt32(xmlNode.ChildNodes[7].InnerText);
                                    }
                                    catch
                                    {
                                        return isVideoModeisRecord;
                                    }

                                    var camKey = new ObjectKey(typeof(VideoCamera), videoCameraId);
                                    var serverKey = new ObjectKey(typeof(VideoServer), videoServerId);

                                    var videoCamera = ClientServerConnection.Instance.FindObject(camKey, false) as VideoCamera;
                                    var videoServer = ClientServerConnection.Instance.FindObject(serverKey, false) as VideoServer;

                                    if (videoCamera != null && videoServer != null)
                                    {
                                        var camName = string.Format("{0}{1}", videoServer.IPAddress, videoCamera.Name);

                                        if (!_camDictionary.ContainsKey(camName))
                                        {
                                            var camInfoObj = new EventUtilities.CameraInfo(videoCameraId, videoCamera.ClassType);
                                            _camDictionary.Add(camName, camInfoObj);                                            
                                        }
                                        
                                        // Fecting out the recordname 
                                        var criteria = "Name = ?";
                                        IDataServiceCollection lResult;
                                        try
                                        {
                                            lResult = ClientServerConnection.Instance.FindCollection(typeof(RecordVideo), criteria, new object[] { camName }, null, CollectionOptions.BuildTagCollection) as IDataServiceCollection;
                                        }
                                        catch (Exception)
                                        {
                                            return isVideoModeisRecord;
                                        }                                       

                                        if ((lResult != null) && lResult.Count > 0)
                                        {
                                            if (!isVideoModeisRecord)
                                            {
                                                isVideoModeisRecord = true; 
                                            }                                            
                                        }

                                        videoCamera.Dispose();
                                        videoServer.Dispose();
                                    }
                                }

                                xmlNode = null;
                            }

                            xmlDoc = null;
                        }

                        actionItem.Dispose();
                    }
                }
            }           

            return isVideoModeisRecord;
        }

        /// <summary>
        /// This method adds a log message to the event.
        /// </summary>
        /// <param name="message">The message to add.</param>
        /// <param name="objectKey">An associated object key.</param>
        /// <param name="dateTime">The message date time.</param>
        private void AddLogMessage(string message, ObjectKey objectKey, DateTime dateTime)
        {
            // A dashed separator goes before every message except the first, so adjacent entries
            // stay distinct in the box.
            if (loggedMessageBox.Lines.Length != 0)
            {
                loggedMessageBox.AppendText("----------------------------------\n");
            }

            // ToLocalTime converts from UTC and treats an unspecified-kind value as UTC. Each
            // entry is written as "(short date long time): text" followed by a newline.
            DateTime lDate = dateTime.ToLocalTime();
            string msg = string.Format(CultureInfo.CurrentCulture, "({0}): {1}\n", lDate.ToShortDateString() + " " + lDate.ToLongTimeString(), message);
            loggedMessageBox.AppendText(msg);
        }

        /// <summary>
        /// This method updates the event.
        /// </summary>
        public void UpdateEventObjectDetails()
        {
            // Once Dispose has set _closing, refreshes that were already posted return here
            // without touching controls.
            if (_closing)
            {
                return;
            }

            // WireToolBar normally sets the component. This fetch covers the case where it did
            // not.
            if (_component == null)
            {
                _component = ClientComponentsManager.GetComponent(typeof(XFEvent));
            }

            // Reloading the text from the event drops any unsaved edits, so Save is disabled until
            // the next key press.
            instructionsTextBox.Text = _eventObject.Instructions;
            toolStripButtonSaveInstructions.Enabled = false;
            // Only an operator allowed to run EditInstructionsExecutor on this event's key gets an
            // editable box. Otherwise it stays read-only, as the designer set it.
            if (ClientComponentsManager.TheCurrentOperator.CanDo(_component.GetType().ToString(), typeof(EditInstructionsExecutor).ToString(), _eventObject.ObjectKey))
            {
                instructionsTextBox.Enabled = true;
                instructionsTextBox.ReadOnly = false;
                // Any key press marks the instructions as changed by enabling Save.
                instructionsTextBox.KeyPress += delegate(object o, KeyPressEventArgs e)
                    {
                        toolStripButtonSaveInstructions.Enabled = true;
                    };

                // The caret moves to the end of the text and the box scrolls there, so the latest
                // instructions are visible.
                instructionsTextBox.Select(instructionsTextBox.Text.Length, 0);
                instructionsTextBox.ScrollToCaret();
            }

            // The server returns at most the 10 newest log entries for this event, matched by its
            // GUID and sorted newest first.
            CollectionCriteria logMessageFilter = new CollectionCriteria(typeof(XFEventLog).FullName, "PrimaryObjectIdentity = ?", new object[] { _eventObject.GUID });
            logMessageFilter.ReturnRowLimit = 10;
            logMessageFilter.Sort = "MessageUTC DESC";
            IDataServiceCollection sortedLogs = ClientServerConnection.Instance.FindCollection(logMessageFilter) as IDataServiceCollection;
            if (sortedLogs != null)
            {
                loggedMessageBox.Clear();
                // Walking the descending list backwards appends the oldest entry first. For
                // example, entries returned as 09:10, 09:05, 09:00 have 09:00 at index 2, so it is
                // added first and 09:10 ends at the bottom. Entries without a secondary object key
                // are not shown.
                for (int i = sortedLogs.Count - 1; i >= 0; i--)
                {
                    IDataServiceObject log = sortedLogs[i];

                    IXFEventLog xfLog = log as IXFEventLog;
                    if (xfLog.SecondaryObjectKey != null)
                    {
                        AddLogMessage(xfLog.MessageText, xfLog.SecondaryObjectKey, xfLog.MessageUTC);
                    }
                }

                // This count includes any fetched entries that were skipped above, and is at most
                // 10.
                _logMessageCount = sortedLogs.Count;
                sortedLogs.Dispose();
                loggedMessageBox.ScrollToCaret();
            }

            FormatState();

            // Asks the event server for the cause list by event key and "ActiveStatus". If the
            // result is not a collection of CauseListItem, the cause count label keeps its
            // previous text.
            ServerResult causeListResult = ClientServerConnection.Instance.ServiceRequest(typeof(IEventServer).FullName, "GetCauseList", new object[] { _eventObject.ObjectKey, "ActiveStatus" });
            var causeList = causeListResult.OperationResult as ICollection<CauseListItem>;
            if (causeList != null)
            {
                // For an enabled event the shown count is the list size minus one, so 4 items show
                // 3. A disabled event shows 0.
                _activeCauses = (_eventObject.Enabled) ? causeList.Count - 1 : 0;
                causeNumber.Text = _activeCauses.ToString(CultureInfo.InvariantCulture);
            }

            // Each button needs both the operator permission found in WireToolBar and the event's
            // current state as judged by EventUtilities. A refresh can therefore disable a button
            // the operator is otherwise allowed to use.
            ackBtn.Enabled = _ackAllowed && EventUtilities.EvaluateAckAllowed(_eventObject, -1);
            var clearWorkedOnPartition = EventUtilities.EvaluateClearAllowed(_eventObject, -1);
            clearBtn.Enabled = _clearAllowed && clearWorkedOnPartition;
            // This case covers an operator who may clear, where the full check fails but the check
            // without the operator test passes. There the tooltip switches to the resource text
            // for that case; in all other cases the stored normal tooltip is restored.
            if (_clearAllowed && !clearWorkedOnPartition && EventUtilities.EvaluateClearAllowedWithoutOperatorCheck(_eventObject, -1))
            {
                
                clearBtn.ToolTipText = Properties.Resources.ClearBtnToolTipNotDifferentOperator;
            }
            else
            {
                clearBtn.ToolTipText = _normalClearButtonToolTip;
            }

            if (_eventObject.AcknowledgerObjectKey != null)
            {
                // A name carried in the key's tag is used without a server call. Otherwise the
                // operator is fetched, and the label keeps its previous text if that lookup
                // returns nothing.
                if (_eventObject.AcknowledgerObjectKey.ContainsProperty<string>("Name"))
                {
                    ackBy.Text = (string)_eventObject.AcknowledgerObjectKey.Tag["Name"];
                }
                else
                {
                    IOperator lOperator = ClientServerConnection.Instance.FindObject(_eventObject.AcknowledgerObjectKey, false) as IOperator;
                    if (lOperator != null)
                    {
                        ackBy.Text = lOperator.Name;
                    }
                }
            }

            if (_eventObject.ClearerObjectKey != null)
            {
                if (_eventObject.ClearerObjectKey.ContainsProperty<string>("Name"))
                {
                    clearBy.Text = (string)_eventObject.ClearerObjectKey.Tag["Name"];
                }
                else
                {
                    IOperator lOperator = ClientServerConnection.Instance.FindObject(_eventObject.ClearerObjectKey, false) as IOperator;
                    if (lOperator != null)
                    {
                        clearBy.Text = lOperator.Name;
                    }
                }
            }

            // Reset is enabled only when the operator may reset, the server holds at least one
            // resettable action item with this event as SourceID, and ResetterID is zero or less.
            CollectionCriteria actionItemFilter = new CollectionCriteria(typeof(ActionItem).FullName, "SourceID = ? AND Resettable = ?", new object[] { _eventObject.ObjectID, true });
            IDataServiceCollection actionsCollection = ClientServerConnection.Instance.FindCollection(actionItemFilter) as IDataServiceCollection;
            resetActionsBtn.Enabled = _resetActionsAllowed && actionsCollection != null && actionsCollection.Count > 0 && _eventObject.ResetterID <= 0;

            if (_eventObject.ResetterObjectKey != null)
            {
                if (_eventObject.ResetterObjectKey.ContainsProperty<string>("Name"))
                {
                    resetBy.Text = (string)_eventObject.ResetterObjectKey.Tag["Name"];
                }
                else
                {
                    IOperator lOperator = ClientServerConnection.Instance.FindObject(_eventObject.ResetterObjectKey, false) as IOperator;
                    if (lOperator != null)
                    {
                        resetBy.Text = lOperator.Name;
                    }
                }
            }

            // When the cause list yields a last activation time, it is shown either in the event's
            // own time zone or in the client's local time, depending on ViewEventLocalTime.
            var lastActivated = EventDetails.GetLastActivated(causeList);
            if (lastActivated != null)
            {
                if (EventViewerViewer.ViewEventLocalTime)
                {
                    int timezoneoffset = LanneDex.CrossFire.Common.Objects.TimeZone.GetTimeZoneOffsetfromUTC(_eventObject.TimeZoneID);
                    // The time is converted to UTC, then the zone's offset is added in whole
                    // hours. For example, 14:00 UTC with an offset of -5 shows 09:00.
                    var dt = ((DateTime)lastActivated).ToUniversalTime() + new TimeSpan(timezoneoffset, 0, 0);
                    lastCause.Text = dt.ToString(CultureInfo.CurrentCulture);
                }
                else
                {
                    lastCause.Text = ((DateTime)lastActivated).ToLocalTime().ToString(CultureInfo.CurrentCulture);
                }
            }
            else
            {
                // Without an activation time from the cause list, the stored LastActiveCauseOn is
                // used instead. A stored value dated 1 January 1970 leaves the label empty.
                if (_eventObject.LastActiveCauseOn.Year.Equals(1970) && _eventObject.LastActiveCauseOn.Month.Equals(1) && _eventObject.LastActiveCauseOn.Day.Equals(1))
                {
                    lastCause.Text = String.Empty;
                }
                else 
                {
                    if (EventViewerViewer.ViewEventLocalTime)
                    {
                        int timezoneoffset = LanneDex.CrossFire.Common.Objects.TimeZone.GetTimeZoneOffsetfromUTC(_eventObject.TimeZoneID);
                        // Here the hour offset is added to the stored value directly, with no
                        // conversion to UTC first.
                        var dt = _eventObject.LastActiveCauseOn + new TimeSpan(timezoneoffset, 0, 0);
                        lastCause.Text = dt.ToString(CultureInfo.CurrentCulture);
                    }
                    else
                    {
                        lastCause.Text = _eventObject.LastActiveCauseOn.ToLocalTime().ToString(CultureInfo.CurrentCulture);
                    }
                }
            }

            // The checkbox mirrors the event's maintenance mode on each refresh. Nothing in this
            // control writes it back.
            checkBoxMaintenanceMode.Checked = _eventObject.MaintenanceMode;

            // The map button is enabled when either the map id or the unified map id is non-zero.
            if (_eventObject.MapID == 0 && _eventObject.UnifiedMapID == 0)
            {
                //! The event is not linked to map
                toolStripButtonDisplayMap.Enabled = false;
            }
            else
            {
                //! The event is linked to map.
                 toolStripButtonDisplayMap.Enabled = true;
            }

            //! Check any associated video.
            if (_eventObject.Container.Count == 0)
            {
                // An event with no contained items cannot have recorded video, so the button is
                // disabled without a server query.
                toolStripButtonDisplayRecordedVideo.Enabled = false;
                return;
            }
            else
            {
                // EventUtilities looks up by the event's GUID whether recorded video exists, and
                // its answer sets the button.
                var bIsVideoModeIsRecord = EventUtilities.DoesEventHaveRecordedVideo(_eventObject.GUID);
                toolStripButtonDisplayRecordedVideo.Enabled = bIsVideoModeIsRecord;
            }
        }

        /// <summary>
        /// Handles the event click on the save toolbar button
        /// </summary>
        /// <param name="sender">
        /// The sender of this event.
        /// </param>
        /// <param name="e">
        /// The arguments of this event.
        /// </param>
        private void toolStripButtonSaveInstructions_Click(object sender, EventArgs e)
        {
            // After a faulted save Save stays enabled so the operator can retry. Only a save
            // without a fault disables it.
            var result = SaveInstructions();
            if (result != null && result.Fault != null)
            {
                string message = string.Format(Properties.Resources.SaveInstructionsProblem, result.Fault.Message);
                MessageBox.Show(message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            toolStripButtonSaveInstructions.Enabled = false;
        }

        private ServerResult SaveInstructions()
        {
            // Sends an UpdateObject request for this event's key that carries only the
            // Instructions property, set to the box's current text. Callers check the returned
            // result's Fault.
            return ClientServerConnection.Instance.ServiceRequest(typeof(IDataServiceEngine).FullName, "UpdateObject", new object[] { _eventObject.ObjectKey, new string[] { "Instructions" }, new object[] { instructionsTextBox.Text } }); 
        }

        /// <summary>
        /// This method formats the event's state.
        /// </summary>
        private void FormatState()
        {
            // The state text reads "active, armed, ack (enabled text)", with each status
            // translated. The ack part is empty when the status is Unknown or no ack is required,
            // so translated values A and B give "A, B,  (" followed by the enabled text and ")".
            var ackString = (_eventObject.Acknowledged == AcknowledgedStatus.Unknown) || !_eventObject.RequireAck ? string.Empty : CoreUtilities.GetTranslatedStringFromResourceId(typeof(IXFEvent), _eventObject.Acknowledged.ToString());
            state.Text = string.Format(CultureInfo.CurrentCulture, "{0}, {1}, {2} ({3})", CoreUtilities.GetTranslatedStringFromResourceId(typeof(IXFEvent), _eventObject.ActiveStatus.ToString()), CoreUtilities.GetTranslatedStringFromResourceId(typeof(IXFEvent), _eventObject.ArmedStatus.ToString()), ackString, _eventObject.Enabled ? ResourceMgr.GetStringFromResourceId("Enabled") : ResourceMgr.GetStringFromResourceId("Disabled")); 
        }

        /// <summary>
        /// Updates the event object from server.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">argument is utilised to check the TagCollection is build or not.</param>
        private void eventStatusChanged_StatusChanged(object sender, EventArgs e)
        {
            try
            {
                // This handler shares _objectChangedMutex with eventStatusChanged_AckStatus, so
                // the two never change _eventObject at the same time.
                _objectChangedMutex.WaitOne();

                // this should be a complete object
                _eventObject = sender as XFEvent;
                // Refreshes are skipped once the control is disposed or closing. BeginInvoke runs
                // UpdateEventObjectDetails later on the thread that owns the control's handle.
                if (!IsDisposed && !_closing)
                {
                    // BeginInvoke throws InvalidOperationException when no window handle exists.
                    // The catch below swallows it, so that refresh is simply dropped.
                    BeginInvoke(new UpdateDetailsDelegate(UpdateEventObjectDetails), null);
                }
            }
            catch (InvalidOperationException)
            {
            }
            finally
            {
                // Releasing in finally keeps a failed post from leaving the mutex held and
                // blocking later notifications.
                _objectChangedMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// This method fires when the Acknowledgement changes.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void eventStatusChanged_AckStatus(object sender, EventArgs e)
        {
            try
            {
                _objectChangedMutex.WaitOne();

                // this should be a delta object
                var args = e as ObjectChangedEventArgs;

                // Only changed properties are present in the delta. Acknowledged and
                // AcknowledgerID are copied into the cached event, other properties are ignored,
                // and then a refresh is posted.
                if (args.Contains("Acknowledged"))
                {
                    var ackState = (AcknowledgedStatus)args["Acknowledged"].NewValue;
                    _eventObject.Acknowledged = ackState;
                }

                if (args.Contains("AcknowledgerID"))
                {
                    _eventObject.AcknowledgerID = (int)args["AcknowledgerID"].NewValue;
                }

                if (!IsDisposed && !_closing)
                {
                    BeginInvoke(new UpdateDetailsDelegate(UpdateEventObjectDetails), null);
                }
            }
            catch (InvalidOperationException)
            {
            }
            finally
            {
                _objectChangedMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// This method wires up event changed event handlers.
        /// </summary>
        private void WireEventChanges()
        {
            // These three names limit the first registration to changes in these properties.
            string[] propertiesToNotifyOn = new string[] { "RequireAck", "Acknowledged", "ActiveStatus" };

            // Delta notifications for the three listed properties go to
            // eventStatusChanged_AckStatus. Cause-list changes go to
            // eventStatusChanged_CauseListChanged. Remote status changes arrive as a complete tag
            // collection for eventStatusChanged_StatusChanged, which replaces the cached event.
            ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(ObjectChangedEventArgs), _eventObject.ObjectKey, this.eventStatusChanged_AckStatus, NotificationReturn.DeltaObject, propertiesToNotifyOn);
            ClientServerConnection.Instance.RegisterObjectKeyClientCallback(_contextUri, typeof(CauseListChangedEventArgs), _eventObject.ObjectKey, this.eventStatusChanged_CauseListChanged, NotificationReturn.DeltaObject, null); 
            
            ClientServerConnection.Instance.RegisterObjectKeyClientCallback(_contextUri, typeof(RemoteStatusChangedEventArgs), _eventObject.ObjectKey, this.eventStatusChanged_StatusChanged, NotificationReturn.CompleteTagCollection, null);            
        }        

        /// <summary>
        /// This method wires up tool bar buttons.
        /// </summary>
        private void WireToolBar()
        {
            // The event component's executors decide which toolbar buttons start enabled, and they
            // run the silence and reset actions. This event's key is added to the component's data
            // keys.
            _component = ClientComponentsManager.GetComponent(typeof(XFEvent));

            if (_component != null)
            {
                _component.DataObjectKeys.Add(_eventObject.ObjectKey);

                // Ack and Clear keep their own Click handlers, which recheck permission and state.
                // The allowed flags stored here feed those checks and every refresh.
                if (_component.Executors[typeof(AckEvent).FullName] is IExecutor ackExec)
                {
                    ackBtn.Enabled = ClientComponentsManager.TheCurrentOperator.CanExecute(ackExec);
                    _ackAllowed = ackBtn.Enabled;
                }

                if (_component.Executors[typeof(ClearEvent).FullName] is IExecutor clearExec)
                {
                    _clearAllowed = ClientComponentsManager.TheCurrentOperator.CanExecute(clearExec);
                    clearBtn.Enabled = _clearAllowed;
                }

                if (_component.Executors[typeof(EventSilenceExecutor).FullName] is IExecutor silenceExec)
                {
                    // Silence needs both permission and at least one Broadcast entry under the
                    // executor's type name. Silence and reset clicks go straight to their
                    // executor's Execute, with no state check in this control.
                    silenceBtn.Enabled = ClientComponentsManager.TheCurrentOperator.CanExecute(silenceExec) && ClientComponentsManager.Broadcast[silenceExec.GetType().FullName].Count > 0;
                    silenceBtn.Click += silenceExec.Execute;
                }

                if (_component.Executors[typeof(EventResetActionsExecutor).FullName] is IExecutor resetExec)
                {
                    _resetActionsAllowed = ClientComponentsManager.TheCurrentOperator.CanExecute(resetExec);
                    resetActionsBtn.Enabled = _resetActionsAllowed;
                    resetActionsBtn.Click += resetExec.Execute;
                }
            }
            else if (_trace.TraceError)
            {
                // Without the component, the buttons keep their designer state. The message is
                // written only when the trace switch's error level is on.
                Trace.WriteLine("The event client component is not installed correctly");
            }
        }

        /// <summary>
        /// This method Fires when the Acknowledge button is clicked.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void ackBtn_Click(object sender, EventArgs e)
        {
            var hasAcked = false;
            // Permission and event state are checked again at click time, since the event may have
            // changed after the button was enabled.
            if (_eventObject != null && _ackAllowed && EventUtilities.EvaluateAckAllowed(_eventObject, -1))
            {
                hasAcked = EventUtilities.ProcessAckEvent(_eventObject);
            }
            else if (_trace.TraceError)
            {
                Trace.WriteLine("Event details lost for Ack of event object");
            }

            // After an acknowledgement the form auto-closes only when the event does not also
            // require clearing. A successful clear closes it regardless.
            if (AutoCloseOnAckOrClear && hasAcked && !_eventObject.RequireClear)
            {
                ParentForm.Close();
            }
        }

        /// <summary>
        /// This method fires when the Clear button is clicked.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void clearBtn_Click(object sender, EventArgs e)
        {
            var hasCleared = false;
            if (_eventObject != null && _clearAllowed && EventUtilities.EvaluateClearAllowed(_eventObject, -1))
            {
                hasCleared = EventUtilities.ProcessClearEvent(_eventObject);
            }
            else if (_trace.TraceError)
            {
                Trace.WriteLine("Event details lost for Clear of event object");
            }

            if (AutoCloseOnAckOrClear && hasCleared)
            {
                ParentForm.Close();
            }
        }

        /// <summary>
        /// This method fires when the AddLogMessage button is clicked.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void addLogMessage_Click(object sender, EventArgs e)
        {
            // CreateLogMessage returns the text to log, and a null or blank result stops here.
            // Once the entry is stored, the refresh reloads the latest 10 entries so the new
            // message appears.
            var message = EventUtilities.CreateLogMessage(_eventObject.ObjectKey, _eventObject.Name, _eventObject.PartitionID, EventUtilities.EventLogMessageReason.Normal);
            if (!string.IsNullOrWhiteSpace(message))
            {
                IJournalLog lLog = EventUtilities.PersistLogMessage(_eventObject.ObjectKey, _eventObject.Name, message);
                if (lLog != null)
                {
                    UpdateEventObjectDetails();
                }
            }
        }

        /// <summary>
        /// This method handles the Display Map Button
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void toolStripButtonDisplayMap_Click(object sender, EventArgs e)
        {
            var component = default(IClientComponent);
            var key = default(ObjectKey);
            // A unified map key whose first value is 0 selects the map component with MapKey. Any
            // other value selects UnifiedMap with UnifiedMapKey.
            if ((int)((_eventObject.UnifiedMapKey.Values)[0]) == 0)
            {
                component = ClientComponentsManager.GetComponent(typeof(LanneDex.CrossFire.Common.Objects.Maps));
                key = _eventObject.MapKey;
            }
            else
            {
                component = ClientComponentsManager.GetComponent(typeof(UnifiedMap));
                key = _eventObject.UnifiedMapKey;
            }

            // The chosen key is added to the component, and the map is opened through its popup
            // view verb.
            if (component != null && key != null)
            {
                component.DataObjectKeys.Add(key);
                component.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor", new EventArgs());
            }
        }

        /// <summary>
        /// This method handles the Display Recorded Video Button Click Event
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void toolStripButtonDisplayRecordedVideo_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // For each camera key found in the event, the last recorded video for this event's
            // GUID and that camera is displayed.
            var camList = EventUtilities.RetrieveCameraKeysfromEvent(_eventObject);

            foreach (var cam in camList)
            {
                EventUtilities.DisplayLastRecordedVideoForEvent(_eventObject.GUID, cam, 0);
            }
        }

        /// <summary>
        /// Method to open link in a browser
        /// </summary>
        /// <param name="sender">
        /// The event sender.
        /// </param>
        /// <param name="e">
        /// The event arguments.
        /// </param>
        private void instructionsLogMessageTextBox_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            Uri link;
            // Only absolute links using http, https, ftp or mailto are opened. Any other text is
            // ignored without a message.
            if (!Uri.TryCreate(e.LinkText, UriKind.Absolute, out link) || !IsBrowserLink(link))
            {
                return;
            }

            try
            {
                // Process.Start with a URL passes it to the handler the system has registered for
                // that scheme. Each of the three failure types caught below shows the same message
                // with the exception text.
                Process.Start(link.AbsoluteUri);
            }
            catch (FileLoadException ex)
            {
                MessageBox.Show(string.Format(CultureInfo.InvariantCulture, Properties.Resources.UnableToOpenLink, ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Win32Exception ex)
            {
                MessageBox.Show(string.Format(CultureInfo.InvariantCulture, Properties.Resources.UnableToOpenLink, ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (ObjectDisposedException ex)
            {
                MessageBox.Show(string.Format(CultureInfo.InvariantCulture, Properties.Resources.UnableToOpenLink, ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Determines whether the link uses a scheme that is opened by a browser or mail client.
        /// </summary>
        /// <param name="link">The link to check.</param>
        /// <returns>True if the link may be opened.</returns>
        private static bool IsBrowserLink(Uri link)
        {
            // Uri.Scheme is returned in lower case, so links written in any case match these
            // lower-case constants.
            return link.Scheme == Uri.UriSchemeHttp
                || link.Scheme == Uri.UriSchemeHttps
                || link.Scheme == Uri.UriSchemeFtp
                || link.Scheme == Uri.UriSchemeMailto;
        }

        /// <summary>
        /// This method fires when the CauseList changes.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void eventStatusChanged_CauseListChanged(object sender, EventArgs e)
        {
            try
            {
                // This mutex is separate from the object-change mutex. A cause-list change
                // triggers a full refresh, which requests the cause list again.
                _causeListChangedMutex.WaitOne();

                if (!IsDisposed && !_closing)
                {
                    BeginInvoke(new UpdateDetailsDelegate(UpdateEventObjectDetails), null);
                }
            }
            catch (InvalidOperationException)
            {
            }
            finally
            {
                _causeListChangedMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// This method fires when the handle is destroyed.
        /// </summary>
        /// <param name="e">Arguments of the event.</param>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Unregistering here stops server notifications for a control that is losing the
            // handle BeginInvoke needs. The base handler runs afterwards.
            ClientServerConnection.Instance.UnregisterClientCallback(_contextUri, typeof(ObjectChangedEventArgs), eventStatusChanged_AckStatus);
            ClientServerConnection.Instance.UnregisterClientCallback(_contextUri, typeof(CauseListChangedEventArgs), eventStatusChanged_CauseListChanged);
            ClientServerConnection.Instance.UnregisterClientCallback(_contextUri, typeof(RemoteStatusChangedEventArgs), eventStatusChanged_StatusChanged);
             
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Disposes the object.
        /// </summary>
        /// <param name="disposing">
        /// To dispose.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // _closing is set before any cleanup, so refreshes and callbacks arriving during
            // disposal return early.
            if (disposing)
            {
                // here on we stop processing events
                _closing = true;                               

                // The camera dictionary is emptied, and the designer container is disposed if one
                // exists.
                if (_camDictionary != null)
                {
                    _camDictionary.Clear();
                }

                if (components != null)
                {
                    components.Dispose();
                }

                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Initializes the event details control.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventDetailsControl));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.ackBtn = new System.Windows.Forms.ToolStripButton();
            this.clearBtn = new System.Windows.Forms.ToolStripButton();
            this.silenceBtn = new System.Windows.Forms.ToolStripButton();
            this.resetActionsBtn = new System.Windows.Forms.ToolStripButton();
            this.addLogMessage = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDisplayMap = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDisplayRecordedVideo = new System.Windows.Forms.ToolStripButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.toolStripInstructions = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonSaveInstructions = new System.Windows.Forms.ToolStripButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.loggedMessageBox = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RichTextBox();
            this.instructionsTextBox = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RichTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.resetBy = new System.Windows.Forms.Label();
            this.lastCause = new System.Windows.Forms.Label();
            this.causeNumber = new System.Windows.Forms.Label();
            this.state = new System.Windows.Forms.Label();
            this.ackBy = new System.Windows.Forms.Label();
            this.clearBy = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.checkBoxMaintenanceMode = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.toolStripInstructions.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ackBtn,
            this.clearBtn,
            this.silenceBtn,
            this.resetActionsBtn,
            this.addLogMessage,
            this.toolStripButtonDisplayMap,
            this.toolStripButtonDisplayRecordedVideo});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip1.Name = "toolStrip1";
            // 
            // ackBtn
            // 
            resources.ApplyResources(this.ackBtn, "ackBtn");
            this.ackBtn.Image = global::LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.eventAcknowlege24;
            this.ackBtn.Name = "ackBtn";
            this.ackBtn.Click += new System.EventHandler(this.ackBtn_Click);
            // 
            // clearBtn
            // 
            this.clearBtn.Image = global::LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.EventClear;
            resources.ApplyResources(this.clearBtn, "clearBtn");
            this.clearBtn.Name = "clearBtn";
            this.clearBtn.Click += new System.EventHandler(this.clearBtn_Click);
            // 
            // silenceBtn
            // 
            resources.ApplyResources(this.silenceBtn, "silenceBtn");
            this.silenceBtn.Image = global::LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.eventSilence24;
            this.silenceBtn.Name = "silenceBtn";
            // 
            // resetActionsBtn
            // 
            resources.ApplyResources(this.resetActionsBtn, "resetActionsBtn");
            this.resetActionsBtn.Image = global::LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.eventResetAction24;
            this.resetActionsBtn.Name = "resetActionsBtn";
            // 
            // addLogMessage
            // 
            this.addLogMessage.Image = global::LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.eventLogMessage24;
            resources.ApplyResources(this.addLogMessage, "addLogMessage");
            this.addLogMessage.Name = "addLogMessage";
            this.addLogMessage.Click += new System.EventHandler(this.addLogMessage_Click);
            // 
            // toolStripButtonDisplayMap
            // 
            this.toolStripButtonDisplayMap.Image = global::LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.maps1;
            resources.ApplyResources(this.toolStripButtonDisplayMap, "toolStripButtonDisplayMap");
            this.toolStripButtonDisplayMap.Name = "toolStripButtonDisplayMap";
            this.toolStripButtonDisplayMap.Click += new System.EventHandler(this.toolStripButtonDisplayMap_Click);
            // 
            // toolStripButtonDisplayRecordedVideo
            // 
            resources.ApplyResources(this.toolStripButtonDisplayRecordedVideo, "toolStripButtonDisplayRecordedVideo");
            this.toolStripButtonDisplayRecordedVideo.Name = "toolStripButtonDisplayRecordedVideo";
            this.toolStripButtonDisplayRecordedVideo.Click += new System.EventHandler(this.toolStripButtonDisplayRecordedVideo_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.toolStripInstructions);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.loggedMessageBox);
            this.groupBox1.Controls.Add(this.instructionsTextBox);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // toolStripInstructions
            // 
            this.toolStripInstructions.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripInstructions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonSaveInstructions});
            resources.ApplyResources(this.toolStripInstructions, "toolStripInstructions");
            this.toolStripInstructions.Name = "toolStripInstructions";
            this.toolStripInstructions.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // toolStripButtonSaveInstructions
            // 
            resources.ApplyResources(this.toolStripButtonSaveInstructions, "toolStripButtonSaveInstructions");
            this.toolStripButtonSaveInstructions.Name = "toolStripButtonSaveInstructions";
            this.toolStripButtonSaveInstructions.Click += new System.EventHandler(this.toolStripButtonSaveInstructions_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // loggedMessageBox
            // 
            resources.ApplyResources(this.loggedMessageBox, "loggedMessageBox");
            this.loggedMessageBox.Name = "loggedMessageBox";
            this.loggedMessageBox.ReadOnly = true;
            this.loggedMessageBox.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.instructionsLogMessageTextBox_LinkClicked);
            // 
            // instructionsTextBox
            // 
            resources.ApplyResources(this.instructionsTextBox, "instructionsTextBox");
            this.instructionsTextBox.Name = "instructionsTextBox";
            this.instructionsTextBox.ReadOnly = true;
            this.instructionsTextBox.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.instructionsLogMessageTextBox_LinkClicked);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // resetBy
            // 
            resources.ApplyResources(this.resetBy, "resetBy");
            this.resetBy.Name = "resetBy";
            // 
            // lastCause
            // 
            resources.ApplyResources(this.lastCause, "lastCause");
            this.lastCause.Name = "lastCause";
            // 
            // causeNumber
            // 
            resources.ApplyResources(this.causeNumber, "causeNumber");
            this.causeNumber.Name = "causeNumber";
            // 
            // state
            // 
            resources.ApplyResources(this.state, "state");
            this.state.Name = "state";
            // 
            // ackBy
            // 
            resources.ApplyResources(this.ackBy, "ackBy");
            this.ackBy.Name = "ackBy";
            // 
            // clearBy
            // 
            resources.ApplyResources(this.clearBy, "clearBy");
            this.clearBy.Name = "clearBy";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // checkBoxMaintenanceMode
            // 
            resources.ApplyResources(this.checkBoxMaintenanceMode, "checkBoxMaintenanceMode");
            this.checkBoxMaintenanceMode.Name = "checkBoxMaintenanceMode";
            this.checkBoxMaintenanceMode.ReadOnlyProperty = false;
            this.checkBoxMaintenanceMode.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ackBy);
            this.groupBox2.Controls.Add(this.checkBoxMaintenanceMode);
            this.groupBox2.Controls.Add(this.lastCause);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.clearBy);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.resetBy);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.state);
            this.groupBox2.Controls.Add(this.causeNumber);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // EventDetailsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "EventDetailsControl";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.toolStripInstructions.ResumeLayout(false);
            this.toolStripInstructions.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// To update object details
        /// </summary>
        private delegate void UpdateDetailsDelegate();

        /// <summary>
        /// The designer container that Dispose releases when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip1;
        /// <summary>
        /// Enabled by WireToolBar, then recalculated from permission and event state on every
        /// refresh.
        /// </summary>
        private System.Windows.Forms.ToolStripButton ackBtn;
        private System.Windows.Forms.ToolStripButton silenceBtn;
        private System.Windows.Forms.ToolStripButton resetActionsBtn;
        private System.Windows.Forms.ToolStripButton addLogMessage;
        private System.Windows.Forms.ToolStripButton toolStripButtonDisplayMap;
        private System.Windows.Forms.ToolStripButton toolStripButtonDisplayRecordedVideo;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Read-only box filled by AddLogMessage with up to 10 entries, oldest at the top. Links in
        /// it go through the same handler as the instructions box.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RichTextBox loggedMessageBox;
        /// <summary>
        /// Read-only from the designer. UpdateEventObjectDetails makes it editable only for an
        /// operator allowed to edit instructions.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RichTextBox instructionsTextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label resetBy;
        private System.Windows.Forms.Label lastCause;
        private System.Windows.Forms.Label causeNumber;
        private System.Windows.Forms.Label state;
        private System.Windows.Forms.Label ackBy;
        /// <summary>
        /// Its tooltip switches between the stored normal text and the different-operator text on
        /// each refresh.
        /// </summary>
        private System.Windows.Forms.ToolStripButton clearBtn;
        private System.Windows.Forms.Label clearBy;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Shows the event's MaintenanceMode as of the last refresh.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxMaintenanceMode;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ToolStrip toolStripInstructions;
        /// <summary>
        /// Enabled by a key press in the instructions box and disabled by a refresh or a successful
        /// save. Its Enabled state also decides whether closing the form prompts to save.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripButtonSaveInstructions;
    }
}
