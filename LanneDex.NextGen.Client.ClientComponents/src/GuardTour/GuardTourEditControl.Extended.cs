/*
 * Builds and runs the guard tour editor's tab contents. The constructor adds a docked action
 * control for tour notifications. OnLoad runs the initializers once, then starts a one-shot timer
 * whose callback hands FinishLoadingRoutine back to the UI thread. Each tab fills its data the
 * first time it is selected, controlled by the *Loaded flags, and copying the tour clears those
 * flags so every tab fills again. The parent form's enabled check box switches the editor between
 * read-only and editable, and message links update the list view, the tour's container and the
 * lists of ids already used in this tour together.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.NavigationFramework;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.NextGen.Client.Actions;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;

using LanneDex.CrossFire.Client.Actions;

using LanneDex.CrossFire.Client.VideoClientComponents;
using LanneDex.CrossFire.Common.VideoObjects;
using Group = LanneDex.CrossFire.Common.Objects.Group;
using CheckBox = System.Windows.Forms.CheckBox;

#endregion

namespace LanneDex.NextGen.Client.ClientComponents.GuardTour
{
    public partial class GuardTourEditControl : UserControl, IClientComponentControlBuilder,
    IClientComponentControlEvents, ICrossfireUserControl, ISupportedCommonTabs
    {

        #region Declarations

        private string[] _deviceTypes = new string[7];
        private string _inputsIncludedFromWhereClause = "";
        private Dictionary<int, int> _inputDuressPairs = new Dictionary<int, int>();
        private List<int> _excludedPredefinedMessages = new List<int>(); // a list of messages whose id is already used in this tour
        private List<int> _excludedPredefinedMessageGroups = new List<int>();  // a list of groups whose id is already used in this tour

        /// <summary>
        /// One-shot timer started at the end of OnLoad with its default interval; Elapsed fires on
        /// a thread-pool thread, so its handler must use Invoke before touching any control.
        /// </summary>
        private System.Timers.Timer _loadTimer = new System.Timers.Timer();

        //video
        private bool _hasPrivAttachDocuments = true;
        /// <summary>
        /// Replaced in InitializeGeneralControls by the operator's popup-view privilege;
        /// EnableControls applies it to the view-documents button whatever edit state it is given.
        /// </summary>
        private bool _hasPrivViewDocuments = true;
        private int _maxDocumentsPerParentRecord = 10;

        #endregion

        #region Constructor

        /// <summary>
        /// Creates the notification action control only at run time, fills its group box with it,
        /// then empties the message list and sets the remove-message button to match the empty
        /// list.
        /// </summary>
        public GuardTourEditControl()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In GuardTourEditControl constructor");
            InitializeComponent();

            if (!DesignMode)
            {
                _tourNotifications = new ActionControl();
                _tourNotifications.Dock = DockStyle.Fill;
                _tourNotifications.ActionFilterType = LanneDex.CrossFire.Common.Actions.ActionFilterTypes.AllActions;
                _tourNotifications.EnablePropertyValueColumns = true;
                _tourNotifications.Resettable = false;
                _tourNotifications.EnablePropertyValueColumns = true;
                this.groupBoxTourNotifications.Controls.Add(this._tourNotifications);
            }
            this.listViewMessages.Items.Clear();
            this.EnableRemoveIndividualMessageButton();
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Called on Form Load
        /// Initialize all of the controls
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            if (DesignMode)
            {
                // to protect designer from crashing
                return;
            }

            // Once FinishLoadingRoutine has set _formLoaded, a later OnLoad does not repeat any of
            // the initialization below or add a second set of event handlers.
            if (_formLoaded)
            {
                return;
            }

            // InitializeGeneralControls runs before the enabled state is applied, because it sets
            // _hasPrivEdit and _hasPrivViewDocuments, which EnableControls reads.
            InitializeTourNotifications();
            InitializeGeneralControls();
            InitializeGuardTourStopControls(_guardTourObject.ObjectID);
            InitializeGuardTourGuardsControls();
            // A non-null NewStopFromExecutorKey marks an editor opened to add one device to the
            // tour, so the stop editor for that device is opened at once.
            if (_guardTourObject.NewStopFromExecutorKey != null)
            {
                InitializeNewFromAddToGuardTour();
            }

            // Make sure the documents tab properties are initialized
            SetupDocumentDataGridView();

            // The parent form must host a CheckBox named enabledCheckBox; its CheckedChanged
            // drives the switch between read-only and editable.
            _enabledCheckBox = ParentForm.Controls["enabledCheckBox"] as CheckBox;
            _enabledCheckBox.CheckedChanged += new EventHandler(EnabledCheckBox_CheckedChanged);

            base.OnLoad(e);

            // The rest of loading is deferred. The delegate is stored before the timer starts
            // because the Elapsed handler invokes it, and AutoReset false makes the timer fire
            // only once.
            _loadTimer.Elapsed += new System.Timers.ElapsedEventHandler(loadTimer_Elapsed);
            _finishLoading = new FinishLoadingDelegate(FinishLoadingRoutine);
            _loadTimer.Enabled = true;
            _loadTimer.AutoReset = false;
            _loadTimer.Start();
            
        }

        /// <summary>
        /// Stops the timer, then blocks on Invoke until FinishLoadingRoutine has finished on the UI
        /// thread that owns the control.
        /// </summary>
        private void loadTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            _loadTimer.Stop();
            this.Invoke(_finishLoading);
        }

        private void FinishLoadingRoutine()
        {
            // A tour that is already enabled opens read-only. _isReadOnly lets a later uncheck
            // restore editing, and _canNotEnable refuses any attempt to check the box again.
            if (_enabledCheckBox.Checked)
            {
                EnableControls(false);
                _isReadOnly = true;
                _canNotEnable = true;
            }

            InitializeGuardTourItems();
            if (_guardTourObject.NewStopFromExecutorKey != null)
            {
                // Index 0 is the stops tab (the tab whose selection fills the stop grid), so a new
                // stop added from elsewhere is shown among the stops.
                GuardTourTabControl.SelectedIndex = 0;
            }

            // The copy button on the parent's toolbar is hooked only after loading has finished;
            // _formLoaded is then set so that OnLoad returns early from now on.
            _formToolStrip = ParentForm.Controls["editorToolBar"] as ToolStrip;
            _formToolStrip.Items["createCopyToolStripButton"].Click += new EventHandler(CreateCopy_Click);
            _formLoaded = true;
        }

        /// <summary>
        /// Changes the form's view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GuardTourTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tab indexes are fixed: 0 is stops, 3 guards, 4 messages and 5 documents, and tabs 1
            // and 2 load nothing here. Each of the four loads only while its flag is false; for
            // stops, the returned count is kept in _totalStops.
            TabControl tc = sender as TabControl;
            int selectedIndex = tc.SelectedIndex;
            if (selectedIndex == 0 && !_stopsLoaded)
            {
                _totalStops = FillGuardTourStopDataGrid();
            }
            else if (selectedIndex == 3 && !_guardsLoaded)
            {
                InitializeGuardTourGuardItems();
            }
            else if (selectedIndex == 4 && !_messagesLoaded)
            {
                LoadMessageLinks();
            }
            //Begin Video Section
            else if (selectedIndex == 5 && !_documentsLoaded)
            {
                LoadDocumentsLinks();
            }
            //End Video Section

        }

        /// <summary>
        /// If the tour is enabled turn off access to all of the fields.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EnabledCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // A refused check shows a message box, using right-to-left reading for RTL cultures,
            // and sets Checked back to false. That re-enters this handler through the else branch.
            // For example, after an uncheck has already cleared _isReadOnly, the re-entry does
            // nothing more.
            if (_enabledCheckBox.Checked)
            {
                if (_canNotEnable)
                {
                    MessageBoxOptions messageOptions = new MessageBoxOptions();
                    if (CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
                    {
                        messageOptions |= MessageBoxOptions.RtlReading;
                    }
                    System.Windows.Forms.MessageBox.Show(Resources.NoEnableWithoutDisable, Resources.CantSaveForm, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, messageOptions);
                    _enabledCheckBox.Checked = false;
                }
            }
            else
            {
                // Unchecking restores editing only as far as the operator's edit privilege allows,
                // and only when the editor is currently read-only.
                if (_isReadOnly)
                {
                    EnableControls(_hasPrivEdit);
                    _isReadOnly = false;
                }
            }
        }

        /// <summary>
        /// Resets the stop count and every lazy-load flag, so each tab refills for the copy when it
        /// is next selected. It then sets the stop grid's ControlChanged flag.
        /// </summary>
        private void CreateCopy_Click(object sender, EventArgs e)
        {
            _totalStops = 0;
            _stopsLoaded = false;
            _guardsLoaded = false;
            _messagesLoaded = false;
            //Begin Video Section
            _documentsLoaded = false;
            InitializeGuardTourItems();
            dataGridViewTourStops.ControlChanged = true;
        }

        /// <summary>
        /// Toggles the controls that depend on whether or not the component is enabled.
        /// </summary>
        /// <param name="enabled"></param>
        private void EnableControls(bool enabled)
        {
            // With false, the documents, stops and guards grids are also made read-only, but the
            // stop triggers column is set back to editable. Both true and false clear the guard
            // rows and disable their remove button, and the parent form's name, description and
            // toolbar controls follow the same flag.
            groupBoxTourStopOptions.Enabled = enabled;
            groupBoxGuardTourTimers.Enabled = enabled;
            groupBoxGuardTourErrorHandeling.Enabled = enabled;

            //Begin Video Section
            groupBoxTourStopRandomSettings.Enabled = enabled;
            // End Video Section

            groupBoxTourNotifications.Enabled = enabled;

            if (!enabled)
            {
                dgvDocuments.MakeReadOnly();
            }
            //Begin Video Section
            toolStripTourStops.Enabled = enabled;
            toolStripMessages.Enabled = enabled;
            toolStripDocuments.Enabled = enabled;
            // The view-documents button follows the view privilege, not the enabled flag, so
            // documents can be viewed on a read-only tour when permitted.
            BtnViewDocuments.Enabled = _hasPrivViewDocuments;
            // End Video Section
            

            if (!enabled)
            {
                dataGridViewTourStops.MakeReadOnly();
                ColumnStopTriggers.ReadOnly = false;
            }

            toolStripTourGuards.Enabled = enabled;
            selectionControlAdditionalNotifications.Enabled = enabled;
            dataGridViewGuardTourGuard.Rows.Clear();
            btnRemoveGuardTourGuards.Enabled = false;

            if (!enabled)
            {
                dataGridViewGuardTourGuard.MakeReadOnly();
            }

            // These lookups by name require the parent form to host controls with these keys.
            ParentForm.Controls["NameTextBox"].Enabled = enabled;
            ParentForm.Controls["DescriptionTextBox"].Enabled = enabled;
            ParentForm.Controls["nameLabel"].Enabled = enabled;
            ParentForm.Controls["descriptionLabel"].Enabled = enabled;
            ParentForm.Controls["editorToolbar"].Enabled = enabled;
        }

        /// <summary>
        /// Add messages to the list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonAddMessage_Click(object sender, EventArgs e)
        {
            // Each selected message or message group becomes a new GuardTourMessageLink. The link
            // is added to the tour's container and to the list view, and its id goes into the
            // matching exclusion list. A link holds either MessageID or GroupID, and the other
            // field is set to null.
            ObjectSelectionControl selectionForm = new ObjectSelectionControl();
            if (selectionForm != null)
            {
                selectionForm.AllowMultiSelect = true;
                selectionForm.GlobalOnlyOverride = false;
                selectionForm.LocalOnly = false;
                selectionForm.Info = CreateInStatementInfoForMessages();
                selectionForm.WhereClause = _baseMessageWhereClause;
                selectionForm.SelectedType = typeof(PredefinedMessage);
                selectionForm.SetValidTypes(new Type[] { typeof(PredefinedMessage), typeof(Group) });

                // Can't use static declarations for the next two lines because
                // we need to update _excludedPredefinedMessages and
                // _excludedPredefinedMessageGroups.
                ObjectSelectionControl.SelectionParam selectPredefinedMessages = new ObjectSelectionControl.SelectionParam(_baseMessageWhereClause, null, CreateInStatementInfoForMessages());
                selectionForm.SetSelectionParam(typeof(PredefinedMessage), selectPredefinedMessages);
                ObjectSelectionControl.SelectionParam selectMessageGroups = new ObjectSelectionControl.SelectionParam(_baseMessageGroupWhereClause, null, CreateInStatementInfoForMessageGroups());
                selectionForm.SetSelectionParam(typeof(Group), selectMessageGroups);

                // A null or empty result adds nothing.
                List<ObjectKey> selectedKeys = selectionForm.ShowObjectSelectionForm(null);
                if (selectedKeys != null && selectedKeys.Count > 0)
                {
                    for (int selectedKeyIndex = 0; selectedKeyIndex < selectedKeys.Count; selectedKeyIndex++)
                    {
                        ObjectKey key = selectedKeys[selectedKeyIndex];
                        GuardTourMessageLink messageLink = ClientServerConnection.Instance.CreateObject(typeof(GuardTourMessageLink)) as GuardTourMessageLink;
                        if (messageLink != null)
                        {
                            string messageLinkName = string.Empty;
                            if (selectedKeys[selectedKeyIndex].ClassType == typeof(Group))
                            {
                                // The first value of the selected key is taken as the int id of
                                // the group or message.
                                messageLink.GroupID = (int)key.Values[0];
                                messageLink.GroupObjectKey = key;
                                messageLinkName = messageLink.TargetName;
                                messageLink.SetNull("MessageID");
                            }
                            else
                            {
                                messageLink.MessageID = (int)key.Values[0];
                                messageLink.MessageObjectKey = key;
                                messageLinkName = messageLink.TargetName;
                                messageLink.SetNull("GroupID");
                            }

                            // The second column shows the IsAMessageGroup text for groups and
                            // stays blank for single messages.
                            string[] subitems = { messageLinkName, (selectedKeys[selectedKeyIndex].ClassType == typeof(Group)) ? Resources.IsAMessageGroup : string.Empty };
                            if (selectedKeys[selectedKeyIndex].ClassType == typeof(Group)) // it's a message group
                            {
                                _excludedPredefinedMessageGroups.Add(messageLink.GroupID);
                            }
                            else // it's a message
                            {
                                _excludedPredefinedMessages.Add(messageLink.MessageID);
                            }

                            ListViewItem aListViewItem = new ListViewItem(subitems);
                            aListViewItem.Tag = messageLink;

                            // The container and the list view receive the same link object, and
                            // the list item holds it in Tag. That shared object is what lets the
                            // remove handler find it again.
                            _guardTourObject.Container.Add(messageLink);
                            listViewMessages.Items.Add(aListViewItem);

                            // The remove button is refreshed only while it is disabled.
                            if (!toolStripButtonRemoveMessage.Enabled) 
                            {
                                EnableRemoveIndividualMessageButton();
                            }

                            listViewMessages.ControlChanged = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Remove a message or message group from the list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonRemoveMessage_Click(object sender, EventArgs e)
        {
            // Links that were never saved (New) are taken out of the tour's container. Saved links
            // stay in it, marked for deletion. In both cases the list item is removed and the id
            // leaves its exclusion list, so that message or group can be chosen again.
            try
            {
                Cursor = Cursors.WaitCursor;
                listViewMessages.BeginUpdate();
                foreach (ListViewItem item in listViewMessages.SelectedItems)
                {
                    GuardTourMessageLink aMessageLink = item.Tag as GuardTourMessageLink;
                    if (aMessageLink != null)
                    {
                        if (aMessageLink.State != ObjectState.New)
                        {
                            aMessageLink.MarkForDeletion = true;
                        }

                        if (aMessageLink.State == ObjectState.New)
                        {
                            _guardTourObject.Container.Remove(aMessageLink);
                        }

                        item.Remove();
                        // A positive GroupID is taken to mean a group link; any other value is
                        // handled as a message link.
                        if (aMessageLink.GroupID > 0) // remove a message group
                        {
                            if (_excludedPredefinedMessageGroups.Contains(aMessageLink.GroupID))
                            {
                                _excludedPredefinedMessageGroups.Remove(aMessageLink.GroupID);
                            }
                        }
                        else  // remove a message
                        {
                            if (_excludedPredefinedMessages.Contains(aMessageLink.MessageID))
                            {
                                _excludedPredefinedMessages.Remove(aMessageLink.MessageID);
                            }
                        }

                        listViewMessages.ControlChanged = true;
                    }
                }
            }
            finally
            {
                // Runs even if the loop throws, so the list view always resumes drawing and the
                // cursor is reset.
                listViewMessages.EndUpdate();
                Cursor = Cursors.Default;
            }
            EnableRemoveIndividualMessageButton();
        }

        #endregion

        #region Initialization

        /// <summary>
        /// Sets up the properties and actions available for tour notifications.
        /// </summary>
        private void InitializeTourNotifications()
        {
            // Limits notification triggers to four tour properties and allows only activate-event,
            // pulse-event, run-report and send-email actions.
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In GuardTour.InitializeTourNotifications");
            _notificationsPropertyList = new List<string>();
            _notificationsPropertyList.Add("TourStatus");
            _notificationsPropertyList.Add("TourRunning");
            _notificationsPropertyList.Add("ErrorOccurred");
            _notificationsPropertyList.Add("InDuress");
            _tourNotifications.ValidProperties = _notificationsPropertyList;
            _tourNotifications.AddActionConstraint(typeof(LanneDex.CrossFire.Client.Actions.ActivateEvent), true, null, new object[0], false);
            _tourNotifications.AddActionConstraint(typeof(LanneDex.CrossFire.Client.Actions.PulseEvent), true, null, new object[0], false);
            _tourNotifications.AddActionConstraint(typeof(LanneDex.CrossFire.Client.Actions.RunReportAction), true, null, new object[0], false);
            _tourNotifications.AddActionConstraint(typeof(LanneDex.CrossFire.Client.Actions.SendEmail), true, null, new object[0], false);
        }

        /// <summary>
        /// Reads the operator privileges and sets the limits of the timeout fields.
        /// </summary>
        private void InitializeGeneralControls()
        {
            // If no component is registered for the tour's type, the method logs and returns. The
            // privilege fields then keep their previous values and the timeout bounds are not set.
            IClientComponent component = ClientComponentsManager.GetComponent(_guardTourObject.GetType());
            if (component == null)
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "Missing component: ", _guardTourObject.GetType().ToString());
                return;
            }

            // Both type names come from the same component. Edit is checked with CanDo against
            // this tour's key, while document viewing is checked with CanDoType against the tour's
            // partition.
            string componentTypeName = component.GetType().ToString();
            string documentsComponentTypeName = component.GetType().ToString();
            CurrentOperator currentOperator = ClientComponentsManager.TheCurrentOperator;
            _hasPrivEdit = ClientComponentsManager.TheCurrentOperator.CanDo(componentTypeName, "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", _guardTourObject.ObjectKey);
            _hasPrivViewDocuments = currentOperator.CanDoType(documentsComponentTypeName, "LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor", _guardTourObject.PartitionID);

            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In GuardTour.InitializeGeneralControls");
            // Hour fields accept 0 to 23 and minute fields 0 to 59, so each hour/minute pair
            // covers 00:00 to 23:59.
            numericUpDownMaxCompleteTimeoutHour.Maximum = 23;
            numericUpDownMaxCompleteTimeoutMin.Maximum = 59;
            numericUpDownMaxSuspendTimeoutHour.Maximum = 23;
            numericUpDownMaxSuspendTimeoutMin.Maximum = 59;
            numericUpDownMinCompleteTimeoutHour.Maximum = 23;
            numericUpDownMinCompleteTimeoutMin.Maximum = 59;
            numericUpDownMaxCompleteTimeoutHour.Minimum = 0;
            numericUpDownMaxCompleteTimeoutMin.Minimum = 0;
            numericUpDownMaxSuspendTimeoutHour.Minimum = 0;
            numericUpDownMaxSuspendTimeoutMin.Minimum = 0;
            numericUpDownMinCompleteTimeoutHour.Minimum = 0;
            numericUpDownMinCompleteTimeoutMin.Minimum = 0;
        }

        /// <summary>
        /// Opens the stop editor for a device that was added to the tour from elsewhere.
        /// </summary>
        private void InitializeNewFromAddToGuardTour()
        {
            // Creates a stop for the device named by NewStopFromExecutorKey and runs the stop
            // component's edit verb as a modal dialog that does not save. Only an OK result adds
            // the stop to the tour's container. Nothing happens without the stop component or the
            // operator's edit privilege on this tour.
            GuardTourStop newStop = ClientServerConnection.Instance.CreateObject(typeof(GuardTourStop)) as GuardTourStop;
            IClientComponent stopComponent = ClientComponentsManager.GetComponent(typeof(GuardTourStop));
            if (stopComponent == null)
            {
                return;
            }

            newStop.GUID = Guid.NewGuid();
            int checkInOrder = GetStopsCount() + 1;
            if (ClientComponentsManager.TheCurrentOperator.CanDo(stopComponent.GetType().ToString(), "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", _guardTourObject.ObjectKey))
            {
                newStop.CheckInOrder = dataGridViewTourStops.Rows.Count + 1;
                newStop.IsRandomTour = radioButtonRandom.Checked;
                newStop.TourID = _guardTourObject.ObjectID;
                // The device type and device id both come from the same key, and the id is its
                // first value cast to int.
                newStop.DeviceType = GetDeviceType(_guardTourObject.NewStopFromExecutorKey);
                newStop.DeviceID = (int)_guardTourObject.NewStopFromExecutorKey.Values[0];
                // The final check-in order is one past GetStopsCount; for example, with 3 stops
                // the new stop gets 4.
                newStop.CheckInOrder = checkInOrder;
                stopComponent.DataObjects.Add(newStop);

                ExecutorEventArgs executorArgs = new ExecutorEventArgs();
                executorArgs.ModelessForm = false;
                executorArgs.SaveObjectOnClose = false;
                object verbResult = stopComponent.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", executorArgs);
                // The verb's result is cast directly to DialogResult, so the edit verb must return
                // one.
                DialogResult dialogResult = (DialogResult)verbResult;
                if (dialogResult == DialogResult.OK)
                {
                    _guardTourObject.Container.Add(newStop);
                }
            }
        }

        #endregion

        #region private Utilities

        #region GuardTourStop Utilities

        /// <summary>
        /// GetDoorType -
        ///  This function is used to convert door type to a int value
        /// </summary>
        /// <param name="ok"></param>
        /// <returns></returns> 
        private GuardTourStopDeviceType GetDoorType(ObjectKey ok, ref String name)
        {
            // Returns Door by default. For a Door key the server can find, it writes the door's
            // name into name. It returns DoorOutReader only when InReaderID is not negative and
            // OutReaderID is positive. For example, readers (2, 5) give DoorOutReader, while (-1,
            // 5) or (2, 0) give Door.
            GuardTourStopDeviceType deviceType = GuardTourStopDeviceType.Door;
            if (typeof(LanneDex.NextGen.Common.SecurityObjects.Door).IsAssignableFrom(ok.ClassType))
            {
                LanneDex.NextGen.Common.SecurityObjects.Door door = ClientServerConnection.Instance.FindObject(ok, false) as LanneDex.NextGen.Common.SecurityObjects.Door;
                if (door != null)
                {
                    name = door.Name;
                    if (door.InReaderID < 0)
                        deviceType = GuardTourStopDeviceType.Door;
                    else if (door.OutReaderID > 0)
                        deviceType = GuardTourStopDeviceType.DoorOutReader;
                }
            }
            return deviceType;
        }

        /// <summary>
        /// GetInputType -
        ///  This function is used to convert input type to a int value
        /// </summary>
        /// <param name="ok"></param>
        /// <returns></returns> 
        private GuardTourStopDeviceType GetInputType(ObjectKey ok, ref String name)
        {
            // Always returns Input; the key's type and the server lookup only decide whether name
            // is replaced with the input's name.
            GuardTourStopDeviceType deviceType = GuardTourStopDeviceType.Input;
            if (typeof(LanneDex.NextGen.Common.SecurityObjects.Input).IsAssignableFrom(ok.ClassType))
            {
                LanneDex.NextGen.Common.SecurityObjects.Input input = ClientServerConnection.Instance.FindObject(ok, false) as LanneDex.NextGen.Common.SecurityObjects.Input;
                if (input != null)
                {
                    name = input.Name;
                }
            }
            return deviceType;
        }

        /// <summary>
        /// GetElevatorType -
        ///  This function is used to convert elevator type to a int value
        /// </summary>
        /// <param name="ok"></param>
        /// <returns></returns> 
        private GuardTourStopDeviceType GetElevatorType(ObjectKey ok, ref String name)
        {
            // Always returns Elevator; name is overwritten only when the key is an Elevator type
            // and the server finds the object.
            GuardTourStopDeviceType deviceType = GuardTourStopDeviceType.Elevator;
            if (typeof(LanneDex.NextGen.Common.SecurityObjects.Elevator).IsAssignableFrom(ok.ClassType))
            {
                LanneDex.NextGen.Common.SecurityObjects.Elevator elevator = ClientServerConnection.Instance.FindObject(ok, false) as LanneDex.NextGen.Common.SecurityObjects.Elevator;
                if (elevator != null)
                {
                    name = elevator.Name;
                }
            }
            return deviceType;
        }

        /// <summary>
        /// Disables a cell and changes the display to match.
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="disable"></param>
        private void DisableCell(DataGridViewCell cell, bool disable)
        {
            // Re-enabling copies the column's default colors onto the cell instead of clearing the
            // cell's own style.
            cell.ReadOnly = disable;
            if (disable)
            {
                cell.Style.BackColor = Color.LightGray;
                cell.Style.ForeColor = Color.DarkGray;
            }
            else
            {
                cell.Style.BackColor = cell.OwningColumn.DefaultCellStyle.BackColor;
                cell.Style.ForeColor = cell.OwningColumn.DefaultCellStyle.ForeColor;
            }
        }

        /// <summary>
        /// Check to be sure that all parts of the GuardTourStop are valid.
        /// </summary>
        /// <returns></returns>
        private bool ValidateStops()
        {
            // Goes through every stop row and copies its cells into the GuardTourStop held in the
            // row's Tag. The cells are 1 name, 2 description, 4 device key (in the cell's Tag), 5
            // minimum time and 6 maximum time. Any action in a stop's container that has no source
            // type is given GuardTourStop. At the first invalid cell, the method sets its error
            // text, keeps it in _lastErrorCell and returns false; rows before that cell have
            // already been updated.
            GuardTourStop stop = null;
            string rowName = "";

            foreach (DataGridViewRow row in dataGridViewTourStops.Rows)
            {
                stop = row.Tag as GuardTourStop;
                rowName = row.Cells[1].Value as string;
                if (rowName == null || rowName.Trim() == "")
                {
                    string message = Resources.NoObjectName;
                    _lastErrorCell = row.Cells[1];
                    _lastErrorCell.ErrorText = message;
                    return false;
                }
                else
                {
                    stop.Name = rowName;
                }

                rowName = row.Cells[2].Value as string;
                stop.Description = rowName;

                ObjectKey stopLocation = row.Cells[4].Tag as ObjectKey;
                if (stopLocation == null)
                {
                    string message = Resources.NoDeviceName;
                    _lastErrorCell = row.Cells[4];
                    _lastErrorCell.ErrorText = message;
                    return false;
                }

                // Only the hour and minute of the DateTime cell count, and the cell must hold a
                // DateTime. For example, 01:30 gives 1*3600 + 30*60 = 5400 seconds. The minimum
                // time has no lower limit, so 00:00 is accepted.
                DateTime minTime = (DateTime)row.Cells[5].Value;
                int iMinut = minTime.Minute;
                int iHours = minTime.Hour;
                long min = (iHours * 3600) + (iMinut * 60);

                stop.MinStopTime = min;

                DateTime maxTime = (DateTime)row.Cells[6].Value;
                iMinut = maxTime.Minute;
                iHours = maxTime.Hour;
                long max = (iHours * 3600) + (iMinut * 60);

                // Because only whole minutes are read, a maximum below 60 seconds can only be
                // 00:00.
                if (max < 60) // The lowest time allowed is one minute
                {
                    string message = Resources.GuardTourStopMaxError;
                    _lastErrorCell = row.Cells[6];
                    _lastErrorCell.ErrorText = message;
                    return false;
                }
                else
                {
                    stop.MaxStopTime = max;
                }

                //Begin Video Section
                // Move the actions to the guard tour stop level

                // Get the container
                var stopContainer = stop.Container;

                // Do we have actions?
                if (stopContainer.Count > 0)
                {
                    // Loop through the containter
                    foreach (IDataServiceObject device in stopContainer)
                    {
                        // Cast as an action item
                        IActionItem action = device as IActionItem;

                        // Check the source type
                        if (action != null && action.SourceType == null)
                        {
                            // Source type is guard tour stop
                            action.SourceType = typeof(GuardTourStop);
                        }
                    }
                }
                // End Video Section

            }
            // Every row passed; an empty grid also returns true.
            return true;
        }
        #endregion

        #endregion
    }
}
