/*
 * Shows a live feed of door and elevator swipes on a WinForms panel. Journal messages arrive
 * asynchronously; each is checked against the door, elevator and group entries of the panel's
 * ISwipeAndShow data object and, if it passes, appended to a locked linked list. A UI timer picks
 * up the newest entry, shows person, door, area, time and status, and places action executors in
 * the buttons' Tags for a shared click handler. Navigation buttons move a current node through the
 * list and pause automatic updating. Create and delete callbacks reload the data object or its
 * group containers, and the DataObject setter must run for any of these callbacks to be
 * registered.
 */
using TORLEVO.Enterprise.Common.Services;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponents;
using LanneDex.CrossFire.Client.ClientComponents.DynamicViews;
using LanneDex.CrossFire.Client.ClientComponents.Partition;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.NextGen.Client.ClientComponents.DoorComponent;
using LanneDex.NextGen.Client.ClientComponents.Personnel;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using Button = System.Windows.Forms.Button;
using iStarAperioDoor = LanneDex.NextGen.Common.SecurityObjects.iStarAperioDoor;

namespace LanneDex.NextGen.Client.ClientComponents.SwipeShow
{
    /// <summary>
    /// Runs in two modes. In edit mode, Load fills in sample text and every server callback handler
    /// returns at once. Otherwise swipes are collected off the UI thread and shown on the timer's
    /// thread, with the swipe list guarded by a lock on itself.
    /// </summary>
    public class SwipeAndShowControl : UserControl
    {
        /// <summary>
        /// Decides whether errors caught in the callback handlers and in the portrait cache are
        /// written to Trace. It is static, so every instance and the nested Person cache share it.
        /// </summary>
        private static readonly TraceSwitch _trace = new TraceSwitch("Swipe and Show", "Trace switch for the Swipe and Show");

        /// <summary>
        /// ID of the group that is to contain all doors
        /// The number correlates to the ID in the database
        /// </summary>
        private const int GroupAllDoorId = 1663;

        /// <summary>
        /// ID of the group that is to contain all partitions
        /// The number correlates to the ID in the database
        /// </summary>
        private const int GroupAllPartitionsId = 1800;

        /// <summary>
        /// ID of the group that is to contain all elevators
        /// The number correlates to the ID in the database
        /// </summary>
        private const int GroupAllElevatorId = 1669;

        /// <summary>
        /// Normal timer interval in milliseconds between checks for a new swipe. It only takes
        /// effect once UpdateSwipe or a released pause assigns it to the timer; before that the
        /// timer keeps the designer's 1000 ms.
        /// </summary>
        private int _updateTime = 1000;

        /// <summary>
        /// Timer interval in milliseconds used while paused with newer swipes waiting. A tick that
        /// fires at this interval releases the pause.
        /// </summary>
        private const int PauseDurationTime = 30000;

        /// <summary>
        /// The panel's configuration. Its Container holds the door, elevator and group entries that
        /// activityReceived matches each message against. ReloadDataObject can replace it with a
        /// freshly loaded copy.
        /// </summary>
        private ISwipeAndShow _dataObject;

        /// <summary>
        /// Backing field for EditMode. Load reads this field directly, while the handlers go
        /// through the property.
        /// </summary>
        private bool _editMode;

        /// <summary>
        /// Node of _swipes now on display, or null until the first swipe is picked up. The timer
        /// tick sets it to the newest node, and the navigation buttons move it along the list.
        /// </summary>
        private LinkedListNode<SwipeNShowElement> _currentSwipe;
        /// <summary>
        /// Set once in the constructor when the Area type is supported. It gates the area row, the
        /// grace and reset executors, and the disposal of those executors in UpdateSwipe.
        /// </summary>
        private bool _isAreaSupported;
        /// <summary>
        /// Serializes activityReceived, whose asynchronous calls may otherwise overlap while they
        /// scan the shared data object.
        /// </summary>
        private object _activityLock = new object();

        /// <summary>
        /// Partition list shown on the grace tab. InitializePartitionsTab configures it and places
        /// it in _gracePartitionGroupBox.
        /// </summary>
        private DynamicViewControl _partitionDynamicView = new DynamicViewControl();

        /// <summary>
        /// History of accepted swipes, oldest first. AddSwipe appends to it under a lock on the
        /// list, and the timer tick trims it to its newest 1000 entries, disposing each removed
        /// entry.
        /// </summary>
        private LinkedList<SwipeNShowElement> _swipes = new LinkedList<SwipeNShowElement>();

        /// <summary>
        /// Computed in the DataObject setter from the server responsible for the panel's partition.
        /// activityReceived reads it to decide whether a message's source server is checked.
        /// </summary>
        private bool _ownedByMASter;

        /// <summary>
        /// Connection state of the primary server. Every action button is enabled as this value, so
        /// buttons stay disabled while the connection is lost.
        /// </summary>
        private bool _bServerConnected;
        /// <summary>
        /// True only when the configured timeout is positive. When false, the countdown in
        /// paintTimer_Tick and the click-to-redisplay on the picture are both inactive.
        /// </summary>
        private bool _bUsingImageTimeout;
        /// <summary>
        /// Full image timeout in milliseconds, taken from a system variable given in seconds.
        /// Example: a value of 15 gives 15000.
        /// </summary>
        private int _nImageTimeoutDuration;
        /// <summary>
        /// Milliseconds left before the shown swipe is blanked. It is reset to the full duration on
        /// a new swipe or a redisplay and lowered by the timer interval on each idle tick.
        /// </summary>
        private int _nCurrentImageTimeout;

        #region Constructor
        public SwipeAndShowControl()
        {
            // AppSettings returns null for a missing key, so the default of 1000 ms set in the
            // field initializer stays.
            string updateString = ConfigurationManager.AppSettings["SwipeUpdateInterval"];
            
            if (!string.IsNullOrEmpty(updateString))
            {
                // On failure TryParse writes 0 into _updateTime, so the else branch has to put
                // 1000 back rather than rely on the initializer.
                if (int.TryParse(updateString, out _updateTime))
                {
                    // The interval has a floor of 50 ms; a value that does not parse falls back to
                    // 1000 ms, and when the setting is absent the default of 1000 ms stays.
                    _updateTime = Math.Max(_updateTime, 50);
                }
                else
                {
                    _updateTime = 1000;
                }
            }

            // Must come before the area check, which removes a tab page and moves controls that
            // InitializeComponent creates.
            InitializeComponent();

            if (!DataUtilities.IsSupportedInVersion(typeof(Area)))
            {
                // The grace tab holds the partition view and the grace-for-all-partitions button,
                // and both depend on areas.
                tabControl1.TabPages.Remove(tabPageGrace);
                this.buttonAreaLockoutGrace.Visible = false;
                this.buttonAPBResetCard.Visible = false;
                this.buttonGrace.Visible = false;
                this.textBoxAreaName.Visible = false;
                this.labelArea.Visible = false;
                this.passthroughGrace.Visible = false;

                // Without areas the area row is hidden, so the buttons and labels move up one row
                // into the space it leaves.
                this.buttonMomentary.Top = buttonDetails.Top;
                this.buttonDetails.Top = this.labelStatus.Top - 10;
                this.labelStatus.Top = this.labelPerson.Top;
                this.labelPerson.Top = this.labelDoor.Top;
                this.labelDoor.Top = this.labelArea.Top;

                this.buttonDetails.Left = 84;
                this.buttonMomentary.Left = 84;
                this.toolStrip1.Left = 84;
            }
            else
            {
                _isAreaSupported = true;
            }

            // The rest of the setup is deferred to Load, so it sees the EditMode value and data
            // object set before the control loads.
            this.Load += new EventHandler(this.SwipeAndShowControl_Load);
            // These are static events, so Dispose removes both handlers again. Otherwise the
            // static event would keep a reference to the disposed control.
            ClientServerConnection.LostServerCommunication += new EventHandler(ClientServerConnection_LostServerCommunication);
            ClientServerConnection.ServerCommunicationRestored += new EventHandler(ClientServerConnection_ServerCommunicationRestored);
            // Assumes the primary server is reachable at construction. Only a lost-communication
            // event for the primary clears this flag.
            _bServerConnected = true;

            try
            {
                // The system variable is in seconds; a failure to read it gives 0, which turns the
                // image timeout off.
                _nImageTimeoutDuration = SystemVariables.GetSystemVariableInt("Monitoring", "SysVarSwipeAndShowTimeout") * 1000;
            }
            catch
            {
                _nImageTimeoutDuration = 0;
            }

            _bUsingImageTimeout = _nImageTimeoutDuration > 0;
        }
        #endregion

        /// <summary>
        /// Handles every journal message (the callback is registered unfiltered and asynchronous).
        /// A swipe is added only if it names a door or elevator the operator may see, the door or
        /// elevator belongs to a group configured on this panel, and the state code passes that
        /// group's message filter.
        /// </summary>
        private void activityReceived(object sender, EventArgs e)
        {
            if (EditMode)
            {
                return;
            }

            lock (_activityLock)
            {
                var args = e as MessageProxyEventArgs;
                // The sender wraps the message's primary object. Messages whose sender is not a
                // CoreDSO are ignored.
                var objectSource = sender as CoreDSO;
                if (objectSource == null)
                {
                    return;
                }

                var eventObject = objectSource.ToDataServiceObject();
                if (eventObject == null)
                {
                    return;
                }

                IDoor door = null;
                IElevator elevator = null;
                // When the primary object is a person, the door or elevator has to come from the
                // message's secondary object. Otherwise the primary object itself is tested as a
                // door or elevator, and person stays null.
                var person = eventObject as IPersonnel;
                if (person != null)
                {
                    // For personnel events the door or elevator comes from SecondaryObject. args
                    // is assumed to be MessageProxyEventArgs here; for other argument types this
                    // dereference throws.
                    if (args.SecondaryObject != null)
                    {
                        objectSource = args.SecondaryObject as CoreDSO;
                        if (objectSource != null)
                        {
                            door = objectSource.ToDataServiceObject() as IDoor;
                            elevator = objectSource.ToDataServiceObject() as IElevator;
                        }
                    }
                }
                else
                {
                    door = eventObject as IDoor;
                    elevator = eventObject as IElevator;
                }

                // Drops messages that involve neither a door nor an elevator, including personnel
                // messages whose secondary object is missing or of another type.
                if (door == null && elevator == null)
                {
                    return;
                }

                int partitionToCheck = 0;

                if (door != null)
                {
                    // Visibility is checked with the panel's ObjectFilter. A door the operator may
                    // not see drops the swipe entirely rather than showing it as unknown.
                    if (!ClientComponentsManager.TheCurrentOperator.CanShowObject(door, ObjectFilter))
                    {
                        return;
                    }

                    // partitionToCheck holds the door's or elevator's ObjectID, not a partition
                    // ID; the group lookup below compares it with DoorID, ElevatorID and group
                    // member target IDs.
                    partitionToCheck = door.ObjectID;
                }

                // If the object is both a door and an elevator, this second assignment wins, so
                // the elevator's ObjectID is the one matched.
                if (elevator != null)
                {
                    if (!ClientComponentsManager.TheCurrentOperator.CanShowObject(elevator, ObjectFilter))
                    {
                        return;
                    }

                    partitionToCheck = elevator.ObjectID;
                }

                // When owned by the master, events from a source that is not the interactive SAS are ignored.
                if (_ownedByMASter && !RouterUtilities.IsSASInteractive(objectSource.ApplicationServer))
                {
                    return;
                }

                // activeGroup becomes the first matching entry in Container order. Its MessageID
                // alone decides the filter below, even if a later entry for the same door would
                // have let the message through.
                ISwipeAndShowDoors activeGroup = null;
                // Scans configured entries until one matches. An entry for the all-doors or
                // all-elevators group matches every event without checking its members.
                for (int index = 0; index < _dataObject.Container.Count && activeGroup == null; index++)
                {
                    var group = _dataObject.Container[index] as ISwipeAndShowDoors;
                    if (group == null)
                    {
                        continue;
                    }
                    else
                    {
                        if (group.IsGroup)
                        {
                            if (group.DoorID == GroupAllDoorId || group.ElevatorID == GroupAllElevatorId)
                            {
                                activeGroup = group;
                                // continue ends the scan here because the loop condition stops
                                // once activeGroup is set.
                                continue;
                            }

                            IGroup doorGroup = null;
                            // The group object is loaded into the entry's container by LoadGroups
                            // or UpdateGroup; until then a group entry cannot match.
                            if (group.Container != null && group.Container.Count > 0)
                            {
                                doorGroup = group.Container[0] as IGroup;
                            }

                            if (doorGroup != null)
                            {
                                for (int dgindex = 0; dgindex < doorGroup.Container.Count; dgindex++)
                                {
                                    var doorGroupMember = doorGroup.Container[dgindex] as IGroupMember;
                                    if (doorGroupMember != null)
                                    {
                                        if (doorGroupMember.TargetObjectID == partitionToCheck)
                                        {
                                            activeGroup = group;
                                            // break leaves only the member loop; the outer loop
                                            // then stops through its activeGroup condition.
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A single-object entry matches by ID, using DoorID for a door and
                            // ElevatorID for an elevator.
                            if (door != null && group.DoorID == partitionToCheck)
                            {
                                activeGroup = group;
                                break;
                            }

                            if (elevator != null && group.ElevatorID == partitionToCheck)
                            {
                                activeGroup = group;
                                break;
                            }
                        }
                    }
                }

                if (activeGroup == null)
                {
                    return;
                }

                // StateCode arrives as a string holding an enum name or number; Enum.Parse accepts
                // both and throws on anything else, which this handler does not catch.
                int stateCodeInt = Convert.ToInt32(Enum.Parse(typeof(JournalLogStateCode), args.StateCode), CultureInfo.InvariantCulture);
                var stateCode = (JournalLogStateCode)stateCodeInt;

                // Only Admit and Reject messages are considered. Every other state code is dropped
                // without a swipe being recorded.
                switch (stateCode)
                {
                    case JournalLogStateCode.Admit:
                    case JournalLogStateCode.Reject:
                        // MessageID selects what is shown: 1 shows both valid and invalid
                        // transactions, 2 only valid ones, 3 only invalid ones. Any other value
                        // shows nothing.
                        if (activeGroup.MessageID == 1 ||
                            ((stateCode == JournalLogStateCode.Admit && activeGroup.MessageID == 2) ||
                            (stateCode == JournalLogStateCode.Reject && activeGroup.MessageID == 3)))
                        {
                            // Stored as text in the current culture and local time when the swipe
                            // arrives, so later changes of culture do not reformat older entries.
                            string timeString = args.MessageTime.ToLocalTime().ToString(CultureInfo.CurrentCulture.DateTimeFormat);
                            // AddSwipe only queues the entry; the timer tick on the UI thread
                            // displays it later. The area text is taken from the message's
                            // formatted fields under the Area tag.
                            AddSwipe(person, door, elevator, stateCode, timeString,
                            JournalMessageFormats.FetchMessageByTag(args.MessageType, args.FormatId, args.messages, "Area"));
                        }
                        break;
                }
            }
        }

        private void PersonObjectChanged(object sender, EventArgs e)
        {
            if (EditMode) 
            {
                return;
            }

            // Clear person image from cache if it has changed

            try
            {
                // Any exception here, for instance from an argument of another type, is only
                // traced and does not reach the caller.
                var args = e as ObjectChangedEventArgs;
                var propertyArg = args["PrimaryPortrait"];

                if (propertyArg != null)
                {
                    var obj = sender as IPersonnel;

                    // Only the PrimaryPortrait property triggers this, matching the property
                    // filter in the registration, so the new portrait is fetched the next time a
                    // swipe for that person is shown.
                    SwipeNShowElement.Person.ClearImage(obj.ObjectID);
                }
            }
            catch (Exception ex)
            {
                if (_trace.TraceError)
                {
                    Trace.WriteLine("Error PersonObjectChanged. " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Shared click handler for every action button. Each button's Tag holds the IExecutor that
        /// UpdatePerson, UpdateDoor or UpdateGraceAll placed there for the swipe now shown.
        /// </summary>
        private void ExecuteClick(object sender, EventArgs e)
        {
            try
            {
                if (sender != null &&
                    sender is Button &&
                    (sender as Button).Tag != null)
                {
                    (sender as Button).Enabled = false;

                    var exec = (sender as Button).Tag as IExecutor;

                    if (exec != null)
                    {
                        int partitionId = 0;
                        // Actions run in the partition of the door or elevator of the swipe shown;
                        // only when neither is known does the operator's active partition apply.
                        if (_currentSwipe != null && _currentSwipe.Value != null && _currentSwipe.Value.door != null)
                        {
                            partitionId = _currentSwipe.Value.door.PartitionID;
                        }
                        else if (_currentSwipe != null && _currentSwipe.Value != null && _currentSwipe.Value.elevator != null)
                        {
                            partitionId = _currentSwipe.Value.elevator.PartitionID;
                        }
                        else
                        {
                            partitionId = ClientComponentsManager.TheCurrentOperator.ActivePartition;
                        }

                        // The executor reads the selected-object context, so the context is active
                        // only for the duration of this call and is removed when the using block
                        // ends.
                        using (new ContextActivator<ISelectedObjectContext>(new SelectedObjectContext(partitionId, ObjectSelectionOperation.SelectSingle)))
                        {
                            exec.Execute(new EventArgs());
                        }
                    }
                }
            }
            catch (NullReferenceException)
            {
                MessageBox.Show(Resources.CannotExecuteSwipeShowAction,
                                Resources.SwipeAndShowWarning,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                                Resources.SwipeAndShowWarning,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);

            }
        }

        private void ClientServerConnection_LostServerCommunication(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                // Connection events can arrive off the UI thread, so the handler re-posts itself
                // to the control's thread before touching any button.
                this.BeginInvoke(new EventHandler(this.ClientServerConnection_LostServerCommunication), new[] { sender, e });
                return;
            }
            
            ServerStatusEventArgs args = e as ServerStatusEventArgs;

            // Only the primary server's status counts; losing a secondary leaves the actions
            // enabled.
            if (_bServerConnected && args.IsPrimary)
            {
                _bServerConnected = false;

                // Every action button is disabled. The navigation buttons in the tool strip stay
                // usable, so the history can still be browsed.
                this.buttonMomentary.Enabled = false;
                this.buttonGrace.Enabled = false;
                this.buttonDetails.Enabled = false;
                this.buttonAreaLockoutGrace.Enabled = false;
                this.passthroughGrace.Enabled = false;
                this.buttonAPBResetCard.Enabled = false;
                this.buttonGraceAllPartitions.Enabled = false;
                this.buttonCarpoolGrace.Enabled = false;
                this.passthroughGrace.Enabled = false;
            }
        }

        private void ClientServerConnection_ServerCommunicationRestored(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler(this.ClientServerConnection_ServerCommunicationRestored), new[] { sender, e });
                return;
            }

            ServerStatusEventArgs args = e as ServerStatusEventArgs;

            if (!_bServerConnected && args.IsPrimary)
            {
                _bServerConnected = true;
                // Re-applies the button states, because each one is enabled only when the server
                // is connected.
                this.UpdateSwipe();
            }
        }

        /// <summary>
        /// A deleted member is mapped to its group through the parent key, and only the entries for
        /// that group are reloaded.
        /// </summary>
        private void GroupMemberDeleted(object sender, EventArgs e)
        {
            if (EditMode) 
            {
                return;
            }

            try
            {
                // A direct cast, so an argument of another type throws and is caught below. The
                // null check after it covers a null argument.
                ObjectDeletedEventArgs args = (ObjectDeletedEventArgs)e;

                if (args == null)
                {
                    return;
                }

                if (args.Parent != null)
                {
                    // The first key value of the deleted member's parent is passed as the group
                    // ID.
                    UpdateGroup((int)args.Parent.Values[0]);
                }
            }
            catch (Exception ex)
            {
                if (_trace.TraceError)
                {
                    Trace.WriteLine("Error SwipeDoorDeleted. " + ex.Message);
                }
            }
        }

        private void GroupMemberCreated(object sender, EventArgs e)
        {
            if (EditMode) 
            {
                return;
            }

            try
            {
                // For create notifications the sender is the new object's key, so the member is
                // fetched to learn which group it joined.
                ObjectKey key = sender as ObjectKey;

                if (key == null)
                {
                    return;
                }

                IGroupMember member = ClientServerConnection.Instance.FindObject(key, false) as IGroupMember;

                if (member == null)
                {
                    return;
                }

                UpdateGroup(member.GroupID);
            }
            catch (Exception ex)
            {
                if (_trace.TraceError)
                {
                    Trace.WriteLine("Error SwipeDoorDeleted. " + ex.Message);
                }
            }
        }

       
        private void SwipeDoorDeleted(object sender, EventArgs e)
        {
            if (EditMode)
            {
                return;
            }

            try
            {
                // Unlike creation, deletion is not checked against this panel's ID, so any deleted
                // door entry reloads the data object.
                ReloadDataObject();
            }
            catch (Exception ex)
            {
                if (_trace.TraceError)
                {
                    Trace.WriteLine("Error SwipeDoorDeleted. " + ex.Message);
                }
            }
        }

        private void SwipeDoorCreated(object sender, EventArgs e)
        {
            if (EditMode) 
            {
                return;
            }

            ObjectKey key = sender as ObjectKey;

            if (key == null)
            {
                return;
            }

            ISwipeAndShowDoors swipeDoor = null;
            try
            {
                swipeDoor = ClientServerConnection.Instance.FindObject(key, false) as ISwipeAndShowDoors;

                if (swipeDoor == null)
                {
                    return;
                }

                // Only door entries added to this panel's own record cause a reload.
                if (swipeDoor.SwipeShowId != DataObject.ObjectID)
                {
                    return;
                }

                ReloadDataObject();
            }
            catch (Exception ex)
            {
                if (_trace.TraceError)
                {
                    Trace.WriteLine("Error SwipeDoorCreated. " + ex.Message);
                }
            }
        }

        private void SwipeAndShowControl_Load(object sender, EventArgs e)
        {
            // The designer also creates the control, and this guard keeps it from wiring handlers
            // and querying the server.
            if (this.DesignMode)
            {
                return;
            }

            pictureBox.MouseClick += (snd, args) =>
            {
                // After the timeout has cleared the display, clicking the picture shows the
                // current swipe again and restarts the timeout.
                if (_bUsingImageTimeout && _currentSwipe != null && _nCurrentImageTimeout <= 0)
                {
                    RehydrateControl();
                }
            };

            // In edit mode sample values are shown and no action button is wired to ExecuteClick,
            // so clicking them does nothing.
            if (_editMode)
            {
                this.textBoxDoorName.Text = Resources.MainLobby;
                this.toolTip1.SetToolTip(this.textBoxDoorName, Resources.MainLobby);
                this.textBoxPersonName.Text = Resources.JohnSmith;
                this.toolTip1.SetToolTip(this.textBoxPersonName, Resources.JohnSmith);
                this.labelDateTimeStamp.Text = System.DateTime.Now.ToString(CultureInfo.CurrentCulture);
                this.labelStatusText.Text = Resources.Admitted;
                this.textBoxAreaName.Text = Resources.DefaultArea;
                this.toolTip1.SetToolTip(this.textBoxAreaName, Resources.DefaultArea);
            }
            else
            {
                if (DataUtilities.IsSupportedInVersion(typeof(Area)))
                {
                    this.InitializePartitionsTab();
                }

                // Every action button shares ExecuteClick; the executor in the button's Tag
                // decides what runs.
                this.buttonDetails.Click += new EventHandler(this.ExecuteClick);
                this.buttonGrace.Click += new EventHandler(this.ExecuteClick);
                this.buttonMomentary.Click += new EventHandler(this.ExecuteClick);
                this.buttonAPBResetCard.Click += new EventHandler(this.ExecuteClick);
                this.buttonAreaLockoutGrace.Click += new EventHandler(this.ExecuteClick);
                this.buttonCarpoolGrace.Click += new EventHandler(this.ExecuteClick);
                this.passthroughGrace.Click += new EventHandler(this.ExecuteClick);
                this.buttonGraceAllPartitions.Click += new EventHandler(this.ExecuteClick);
            }
        }

        private void paintTimer_Tick(object sender, EventArgs e)
        {
            if (this.Disposing)
            {
                return;
            }

            // The timer is stopped while the tick runs and started again on every path, either
            // here or through UpdateSwipe, so a slow update cannot overlap the next tick.
            this.paintTimer2.Enabled = false;

            // A paused display with newer swipes waiting is held for PauseDurationTime (30 s).
            // When the long interval has already elapsed once, pause is released and normal
            // updating resumes.
            if (this.buttonPause.CheckState == CheckState.Checked)
            {
                if (this.paintTimer2.Interval != PauseDurationTime)
                {
                    // Assumes _currentSwipe is not null here; pause can only be checked after
                    // UpdateSwipe has shown a swipe and enabled the button.
                    this.buttonNext.Enabled = this._currentSwipe.Next != null;

                    // The long interval is set only when there is something newer to go to;
                    // otherwise the timer keeps the normal interval and the pause stays on until
                    // the operator releases it.
                    if (buttonNext.Enabled)
                    {
                        this.paintTimer2.Interval = PauseDurationTime;
                    }

                    this.paintTimer2.Enabled = true;
                    return;
                }
                else
                {
                    // Reached on a tick at the long interval: the pause ends, and the code falls
                    // through to show the newest swipe at the normal interval.
                    this.paintTimer2.Interval = _updateTime;
                    this.buttonPause.CheckState = CheckState.Unchecked;
                }
            }

            LinkedListNode<SwipeNShowElement> last = null;

            // _swipes is filled from the activityReceived callback, which is registered as
            // asynchronous, so reads and writes of the list are made under a lock on it.
            lock (_swipes)
            {
                last = _swipes.Last;
            }

            // Nothing newer than the swipe on display. Only the image timeout advances, and the
            // timer is restarted.
            if (last == _currentSwipe)
            {
                if (_bUsingImageTimeout && _currentSwipe != null && _nCurrentImageTimeout > 0)
                {
                    // The timeout counts down by the timer interval, not by real time. Example:
                    // with a 10 s timeout and a 1000 ms interval, the display clears on the tenth
                    // tick with no new swipe.
                    _nCurrentImageTimeout -= paintTimer2.Interval;

                    if (_nCurrentImageTimeout <= 0)
                    {
                        ClearDisplay();
                    }
                }

                this.paintTimer2.Enabled = true;
                return;
            }
            else
            {
                // A new swipe restarts the image timeout at its full length, in milliseconds.
                _nCurrentImageTimeout = _nImageTimeoutDuration;
                // _currentSwipe jumps straight to the newest swipe; any swipes that arrived
                // between ticks are kept in the history but are never shown automatically.
                _currentSwipe = last;
                lock (_swipes)
                {
                    // Trims the history to its newest 1000 entries. Example: with 1003 swipes the
                    // loop runs for i = 3, 2, 1 and removes the three oldest. Each removed entry
                    // is disposed first so its Person reference count drops.
                    for (int i = _swipes.Count - 1000; i > 0; i--)
                    {
                        _swipes.First.Value.Dispose();
                        _swipes.RemoveFirst();
                    }
                }
            }

            this.UpdateSwipe();
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            // The timer is stopped first so that a tick cannot replace the node chosen here.
            // UpdateSwipe restarts it.
            this.paintTimer2.Enabled = false;
            // buttonNext is enabled only when the current node has a next node, which keeps this
            // from becoming null through a click.
            this._currentSwipe = this._currentSwipe.Next;

            // Any manual navigation checks pause so the chosen swipe stays on display. With newer
            // swipes waiting, UpdateSwipe then sets the 30 s interval.
            this.buttonPause.CheckState = CheckState.Checked;

            this.UpdateSwipe();
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            this.paintTimer2.Enabled = false;
            // Mirror of buttonNext_Click, stepping one node toward older swipes; the button is
            // enabled only when a previous node exists.
            this._currentSwipe = this._currentSwipe.Previous;

            this.buttonPause.CheckState = CheckState.Checked;

            this.UpdateSwipe();
        }

        private void buttonPause_Click(object sender, EventArgs e)
        {
            // CheckOnClick has already toggled the state when Click fires, so Unchecked here means
            // the operator has just released pause.
            if (this.buttonPause.CheckState == CheckState.Unchecked)
            {
                // Unchecking pause forces an immediate tick instead of waiting up to 30 s for the
                // timer.
                this.paintTimer_Tick(null, null);
            }
        }

        private void buttonPreviousReject_Click(object sender, EventArgs e)
        {
            this.paintTimer2.Enabled = false;
            // The button is enabled only when this same search found a node at the last
            // UpdateSwipe.
            this._currentSwipe = FindPreviousReject();

            this.buttonPause.CheckState = CheckState.Checked;
            
            this.UpdateSwipe();
        }

        private void buttonNextReject_Click(object sender, EventArgs e)
        {
            this.paintTimer2.Enabled = false;
            // Jumps forward to the next Reject; the button is enabled only when one was found at
            // the last UpdateSwipe.
            this._currentSwipe = FindNextReject();

            this.buttonPause.CheckState = CheckState.Checked;

            this.UpdateSwipe();
        }

        /// <summary>
        /// Remove the control data so that no more events are displayed.
        /// This function is called when the timeout duration to reset the display elapses.
        /// </summary>
        private void ClearDisplay()
        {
            // Only the visible fields are blanked. _currentSwipe and the button states are kept,
            // so RehydrateControl can show the same swipe again.
            this.textBoxAreaName.Text = string.Empty;
            this.labelDateTimeStamp.Text = string.Empty;
            this.labelStatusText.Text = string.Empty;
            this.textBoxPersonName.Text = string.Empty;
            this.textBoxDoorName.Text = string.Empty;
            this.pictureBox.Image = null;
        }

        /// <summary>
        /// Redraws person, door, time and status for the current swipe and restarts the image
        /// timeout. Unlike UpdateSwipe, it leaves the navigation buttons and the timer interval
        /// alone. The caller checks that _currentSwipe is not null.
        /// </summary>
        private void RehydrateControl()
        {
            UpdatePerson(_currentSwipe.Value);
            UpdateDoor(_currentSwipe.Value);
            labelDateTimeStamp.Text = _currentSwipe.Value.time;
            this.labelStatusText.Text = (_currentSwipe.Value.status == JournalLogStateCode.Admit ? Resources.Admitted : Resources.Rejected);

            _nCurrentImageTimeout = _nImageTimeoutDuration;
        }

        /// <summary>
        /// Rebuilds the display for _currentSwipe. It ends by enabling the timer, which every
        /// navigation path relies on after stopping it.
        /// </summary>
        private void UpdateSwipe()
        {
            // Executors from the previous swipe are disposed with their client component before
            // new ones are built for the swipe now shown.
            if (this.buttonDetails.Tag != null)
            {
                (this.buttonDetails.Tag as IExecutor).ClientComponent.Dispose();
                this.buttonDetails.Tag = null;
            }

            if (this.buttonMomentary.Tag != null)
            {
                (this.buttonMomentary.Tag as IExecutor).ClientComponent.Dispose();
                this.buttonMomentary.Tag = null;
            }

            // The area-only buttons are cleared only when areas are supported, since only then can
            // their Tags have been set.
            if (_isAreaSupported)
            {
                if (this.buttonGrace.Tag != null)
                {
                    (this.buttonGrace.Tag as IExecutor).ClientComponent.Dispose();
                    this.buttonGrace.Tag = null;
                }

                if (this.buttonAPBResetCard.Tag != null)
                {
                    (this.buttonAPBResetCard.Tag as IExecutor).ClientComponent.Dispose();
                    this.buttonAPBResetCard.Tag = null;
                }

                if (this.buttonAreaLockoutGrace.Tag != null)
                {
                    (this.buttonAreaLockoutGrace.Tag as IExecutor).ClientComponent.Dispose();
                    this.buttonAreaLockoutGrace.Tag = null;
                }

                if (this.buttonGraceAllPartitions.Tag != null)
                {
                    (this.buttonGraceAllPartitions.Tag as IExecutor).ClientComponent.Dispose();
                    this.buttonGraceAllPartitions.Tag = null;
                }

                if (this.buttonCarpoolGrace.Tag != null)
                {
                    (this.buttonCarpoolGrace.Tag as IExecutor).ClientComponent.Dispose();
                    this.buttonCarpoolGrace.Tag = null;
                }

                if (this.passthroughGrace.Tag != null)
                {
                    (this.passthroughGrace.Tag as IExecutor).ClientComponent.Dispose();
                    this.passthroughGrace.Tag = null;
                }
            }

            // Runs even with no current swipe, so the grace-for-all-partitions button reflects
            // permissions and the connection state.
            UpdateGraceAll();

            // Before any swipe is picked up there is nothing to draw, so only the executors are
            // cleared.
            if (this._currentSwipe == null)
            {
                return;
            }

            SwipeNShowElement swipe = this._currentSwipe.Value;

            UpdatePerson(swipe);
            UpdateDoor(swipe);

            this.labelDateTimeStamp.Text = swipe.time;
            // Any state other than Admit shows as Rejected; activityReceived only lets Admit and
            // Reject into the list.
            this.labelStatusText.Text = (swipe.status == JournalLogStateCode.Admit ? Resources.Admitted : Resources.Rejected);

            this.buttonBack.Enabled = this._currentSwipe.Previous != null;
            this.buttonNext.Enabled = this._currentSwipe.Next != null;
            // Both reject searches walk the history from the current node, so each update costs a
            // walk over the list in each direction.
            this.buttonPreviousReject.Enabled = FindPreviousReject() != null;
            this.buttonNextReject.Enabled = FindNextReject() != null;
            this.buttonPause.Enabled = true;

            // Paused with newer swipes waiting, the timer waits 30 s before moving on; otherwise
            // it polls at the configured update interval.
            if (buttonNext.Enabled && buttonPause.CheckState == CheckState.Checked)
            {
                this.paintTimer2.Interval = PauseDurationTime;
            }
            else
            {
                this.paintTimer2.Interval = _updateTime;
            }

            this.paintTimer2.Enabled = true;
        }

        /// <summary>
        /// Places the grace-for-all-partitions executor on its button when areas are supported, a
        /// partition component exists, and the operator may execute it. If the component is
        /// missing, the button's state is left as it was.
        /// </summary>
        private void UpdateGraceAll()
        {
            var client = ClientComponentsManager.GetComponent(typeof(Partition));

            if (client != null && _isAreaSupported)
            {
                // The all-partitions group is added to the component's data keys so the grace
                // executor acts on every partition.
                client.DataObjectKeys.Add(new ObjectKey(typeof(Group), GroupAllPartitionsId));
                var exec = client.Executors[typeof(GraceAllPartitionsExecutor).FullName] as IExecutor;
                if (exec != null && ClientComponentsManager.TheCurrentOperator.CanExecute(exec))
                {
                    // Grace for all partitions is offered only when the proxy application server
                    // is not the master; on the master the button stays disabled.
                    if (!RouterUtilities.ProxyApplicationServer.IsMasterApplicationServer)
                    {
                        this.buttonGraceAllPartitions.Tag = exec;
                        this.buttonGraceAllPartitions.Enabled = _bServerConnected;
                    }
                    else
                    {
                        this.buttonGraceAllPartitions.Enabled = false;
                    }
                }
                else
                {
                    this.buttonGraceAllPartitions.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Shows the person's name and portrait, then sets the person-based action buttons. Each
        /// button gets its executor in Tag and is enabled only when the operator may run it and the
        /// primary server is connected.
        /// </summary>
        private void UpdatePerson(SwipeNShowElement swipe)
        {
            Image image = null;
            // The Unknown text stays for swipes with no person and for a person the operator fails
            // the check on.
            string sName = Resources.Unknown;

            if (swipe.personObject != null)
            {
                // Name and portrait are shown only if the operator passes this check on the
                // person; otherwise the swipe shows the Unknown text and no picture, though the
                // action buttons are still set up.
                if (ClientComponentsManager.TheCurrentOperator.CanDoObject("LanneDex.CrossFire.Client.ClientComponentsFramework.NoAccess", swipe.personObject))
                {
                    var person = swipe.personObject;
                    sName = GetNameWithPartition(person.Name, person.PartitionID);
                    image = swipe.GetImage;
                }

                // One personnel client component supplies every person executor. The person's key
                // is added to its DataObjectKeys so the executors target this person.
                var client = ClientComponentsManager.GetComponent(typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel));
                if (client != null)
                {
                    client.DataObjectKeys.Add(swipe.personObject.ObjectKey);
                    var exec = client.Executors["LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor"] as IExecutor;
                    if (exec != null && ClientComponentsManager.TheCurrentOperator.CanExecute(exec))
                    {
                        this.buttonDetails.Enabled = _bServerConnected;
                        this.buttonDetails.Tag = exec;
                    }
                    else
                    {
                        this.buttonDetails.Enabled = false;
                    }

                    if (_isAreaSupported)
                    {
                        var graceExec = client.Executors[typeof(GracePersonExecutor).FullName] as IExecutor;
                        if (graceExec != null && ClientComponentsManager.TheCurrentOperator.CanExecute(graceExec))
                        {
                            this.buttonGrace.Tag = graceExec;
                            this.buttonGrace.Enabled = _bServerConnected;
                        }
                        else
                        {
                            this.buttonGrace.Enabled = false;
                        }

                        var areaLockoutWithGraceExec = client.Executors[typeof(AreaLockoutGraceExecutor).FullName] as IExecutor;
                        if (areaLockoutWithGraceExec != null && ClientComponentsManager.TheCurrentOperator.CanExecute(areaLockoutWithGraceExec))
                        {
                            this.buttonAreaLockoutGrace.Tag = areaLockoutWithGraceExec;
                            this.buttonAreaLockoutGrace.Enabled = _bServerConnected;
                        }
                        else
                        {
                            this.buttonAreaLockoutGrace.Enabled = false;
                        }

                        var passthroughGraceExec = client.Executors[typeof(AreaPassThroughGracePersonExecutor).FullName] as IExecutor;
                        if (passthroughGraceExec != null && ClientComponentsManager.TheCurrentOperator.CanExecute(passthroughGraceExec))
                        {
                            this.passthroughGrace.Tag = passthroughGraceExec;
                            this.passthroughGrace.Enabled = _bServerConnected;
                        }
                        else
                        {
                            this.passthroughGrace.Enabled = false;
                        }

                        var apbResetCardExec = client.Executors[typeof(AntipassbackResetCardExecutor).FullName] as IExecutor;
                        if (apbResetCardExec != null && ClientComponentsManager.TheCurrentOperator.CanExecute(apbResetCardExec))
                        {
                            this.buttonAPBResetCard.Tag = apbResetCardExec;
                            this.buttonAPBResetCard.Enabled = _bServerConnected;
                        }
                        else
                        {
                            this.buttonAPBResetCard.Enabled = false;
                        }

                        var groupCarpoolExec = client.Executors[typeof(GraceCarpoolGroup).FullName] as IExecutor;
                        // Carpool grace needs a carpool area; a negative CarpoolAreaID disables
                        // it.
                        if (swipe.personObject.CarpoolAreaID >= 0 && groupCarpoolExec != null && ClientComponentsManager.TheCurrentOperator.CanExecute(groupCarpoolExec))
                        {
                            this.buttonCarpoolGrace.Tag = groupCarpoolExec;
                            this.buttonCarpoolGrace.Enabled = _bServerConnected;
                        }
                        else
                        {
                            this.buttonCarpoolGrace.Enabled = false;
                        }
                    }
                }
            }
            else
            {
                if (_isAreaSupported)
                {
                    this.buttonGrace.Enabled = false;
                    this.buttonAPBResetCard.Enabled = false;
                    this.buttonAreaLockoutGrace.Enabled = false;
                    this.buttonGraceAllPartitions.Enabled = false;
                    this.buttonCarpoolGrace.Enabled = false;
                    this.passthroughGrace.Enabled = false;
                }

                this.buttonDetails.Enabled = false;
            }

            this.textBoxPersonName.Text = sName;
            this.toolTip1.SetToolTip(this.textBoxPersonName, sName);

            // The previous image is disposed before replacement; GetImage builds a fresh Image for
            // each call, so disposing it does not affect the cache.
            if (pictureBox.Image != null)
            {
                pictureBox.Image.Dispose();
            }

            pictureBox.Image = image;
        }

        /// <summary>
        /// Shows the door or elevator name and area, and sets up momentary unlock for doors. The
        /// door's runtime type picks the client component, and for one controller class the type is
        /// refined from the class of its in-reader.
        /// </summary>
        private void UpdateDoor(SwipeNShowElement swipe)
        {
            if (swipe.door != null || swipe.elevator != null)
            {
                IClientComponent client = null;
                bool isAperio = false;
                bool isPIMaxim = false;
                string sName = null;
                int iPartitionId = 0;
                ObjectKey objectKey = null;
                // Elevator is the default type; a door replaces it with its own runtime type.
                Type type = typeof(Elevator);

                if (swipe.door != null)
                {
                    sName = swipe.door.Name;
                    iPartitionId = swipe.door.PartitionID;
                    objectKey = swipe.door.ObjectKey;
                    type = swipe.door.GetType();
                    // On this controller type the component used for the unlock depends on the
                    // in-reader's class; if the reader cannot be found, the door's own type is
                    // kept.
                    if (swipe.door.ControllerClassType == typeof(iStarController))
                    {
                        // Determine whether door is iStarAperioDoor
                        var reader = ClientServerConnection.Instance.FindObject(swipe.door.InReaderObjectKey, false) as IReader;
                        if (reader != null)
                        {
                            if (reader.ClassType.Equals(typeof(iSTARAperioReader)))
                            {
                                type = typeof(iStarAperioDoor);
                                isAperio = true;
                            }
                            else if (reader.ClassType.Equals(typeof(iStarPIM485Reader)))
                            {
                                isPIMaxim = true;
                                type = typeof(iStarDoor);
                            }
                            else
                            {
                                type = typeof(iStarDoor);
                            }
                        }
                    }
                }
                else
                {
                    sName = swipe.elevator.Name;
                    iPartitionId = swipe.elevator.PartitionID;
                    objectKey = swipe.elevator.ObjectKey;
                }

                if (swipe.door != null) // Not apply to elevators (they don't have momentary unlock option).
                {
                    // Momentary unlock is refused only when both flags are set.
                    if (!(isPIMaxim && isAperio)) 
                    {
                        IExecutor momentUnlock = null;
                        // The component is chosen by the type refined above, so each kind of door
                        // gets its own momentary unlock executor.
                        client = ClientComponentsManager.GetComponent(type);
                        if (client != null)
                        {
                            client.DataObjectKeys.Add(objectKey);
                            momentUnlock = client.Executors[typeof(MomentUnlockDoor).FullName] as IExecutor;
                        }

                        if (momentUnlock != null && ClientComponentsManager.TheCurrentOperator.CanExecute(momentUnlock))
                        {
                            // The executor is tied to the component that holds the door key;
                            // UpdateSwipe later disposes that component through this property.
                            momentUnlock.ClientComponent = client;
                            this.buttonMomentary.Enabled = _bServerConnected;
                            this.buttonMomentary.Tag = momentUnlock;
                        }
                        else
                        {
                            this.buttonMomentary.Enabled = false;
                        }
                    }
                    else
                    {
                        this.buttonMomentary.Enabled = false;
                    }
                }
                else
                {
                    this.buttonMomentary.Enabled = false;
                }

                this.textBoxDoorName.Text = GetNameWithPartition(sName, iPartitionId);
                // The tooltip shows the plain name, and the text box shows the name together with
                // its partition.
                this.toolTip1.SetToolTip(this.textBoxDoorName, sName);

                if (_isAreaSupported)
                {
                    // The area text comes from the journal message as stored with the swipe, not
                    // from the door.
                    this.textBoxAreaName.Text = swipe.area;
                    this.toolTip1.SetToolTip(this.textBoxAreaName, swipe.area);
                }
            }
            else
            {
                this.textBoxAreaName.Text = Resources.Unknown;
                this.textBoxDoorName.Text = Resources.Unknown;
                this.toolTip1.SetToolTip(this.textBoxDoorName, Resources.Unknown);
                this.toolTip1.SetToolTip(this.textBoxAreaName, Resources.Unknown);
            }
        }

        /// <summary>
        /// Adds the partition to a name through Utility.GetObjectName. Used for both person and
        /// door text.
        /// </summary>
        private string GetNameWithPartition(string name, int partitionID)
        {
            string nameWithPartition = Utility.GetObjectName(name, partitionID);

            return nameWithPartition;
        }

        /// <summary>
        /// Called from activityReceived off the UI thread. Locks are taken in the order _swipes and
        /// then persons, both here through the element constructor and in the timer's trimming
        /// loop, so the two cannot deadlock against each other.
        /// </summary>
        private void AddSwipe(IPersonnel person, IDoor door, IElevator elevator, JournalLogStateCode stat, string _time, string area)
        {
            lock (_swipes)
            {
                this._swipes.AddLast(new SwipeNShowElement(person, door, elevator, stat, _time, area));
            }
        }

        /// <summary>
        /// Walks back from the current swipe to the nearest invalid transaction; returns null if
        /// there is none. _currentSwipe must not be null.
        /// </summary>
        private LinkedListNode<SwipeNShowElement> FindPreviousReject()
        {
            var node = this._currentSwipe.Previous;

            while (node != null &&
                    node.Value.status != JournalLogStateCode.Reject)
            {
                node = node.Previous;
            }

            return node;
        }

        /// <summary>
        /// Walks forward from the current swipe to the nearest Reject, returning null if there is
        /// none. _currentSwipe must not be null.
        /// </summary>
        private LinkedListNode<SwipeNShowElement> FindNextReject()
        {
            var node = this._currentSwipe.Next;

            while (node != null &&
                    node.Value.status != JournalLogStateCode.Reject)
            {
                node = node.Next;
            }

            return node;
        }

        /// <summary>
        /// Each group entry's container is cleared and refilled with its Group object, loaded by
        /// the ID stored in DoorID. Entries whose group cannot be found are left empty and then
        /// never match a swipe.
        /// </summary>
        private void LoadGroups()
        {
            // Runs after _dataObject changes, from the DataObject setter and from
            // ReloadDataObject, so that every group entry holds its current group.
            if (!EditMode && _dataObject != null)
            {

                for (int i = 0; i < _dataObject.Container.Count; i++)
                {
                    var dataObject = _dataObject.Container[i] as ISwipeAndShowDoors;

                    if (dataObject != null)
                    {
                        if (dataObject.IsGroup)
                        {
                            // Remove old group
                            dataObject.Container.Clear();

                            // Group entries store the group's ID in DoorID. ElevatorID is only
                            // read for the all-elevators check in activityReceived.
                            var group = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(Group), dataObject.DoorID), true) as IDataServiceObject;

                            if (group != null)
                            {
                                dataObject.Container.Add(group);
                            }
                        }
                    }
                }
            }
        }

        private void InitializePartitionsTab()
        {
            // Builds a new view data object on the server connection. If the result is not a
            // DynamicView, no view is added, but UpdateGraceAll still runs.
            if (ClientServerConnection.Instance.CreateObject(typeof(DynamicView)) is DynamicView dynamicViewControl)
            {
                // An initial position inside the group box; Dock Fill set below lets the box's
                // client area decide the final bounds.
                this._partitionDynamicView.Location = new Point(this._gracePartitionGroupBox.Location.X, this._gracePartitionGroupBox.Top + 2);
                this._partitionDynamicView.Width = this._gracePartitionGroupBox.Width;

                // Reads _dataObject, so DataObject must be set before the control loads when areas
                // are supported.
                dynamicViewControl.PartitionID = this._dataObject.PartitionID;
                dynamicViewControl.ViewObjectType = typeof(Partition).FullName;
                ((LanneDex.CrossFire.Client.Core.IFilterable)this._partitionDynamicView).ObjectFilter = ObjectFilter;

                this._partitionDynamicView.ShowFilterEditor = false;
                this._partitionDynamicView.Dock = DockStyle.Fill;

                this._partitionDynamicView.AutoScroll = true;
                this._partitionDynamicView.EnablePrintButton = true;
                this._partitionDynamicView.EnableRefreshButton = true;
                this._partitionDynamicView.EnableFilterByButton = true;
                this._partitionDynamicView.EnableViewButton = false;
                this._partitionDynamicView.EnableGroupByButton = false;
                this._partitionDynamicView.EnableCardViewButton = false;
                this._partitionDynamicView.EnableRecallQueryButton = false;
                this._partitionDynamicView.DataObject = dynamicViewControl;
                this._partitionDynamicView.EnableContextRedirectionSwitch = true;

                this._gracePartitionGroupBox.Controls.Add(this._partitionDynamicView);
            }

            if (!this._editMode)
            {
                this.UpdateGraceAll();
            }
        }

        private delegate void TestSwipeAndShowDelegate();
        /// <summary>
        /// Feeds a synthetic message through activityReceived for each person, with a fixed door
        /// and state code. Between messages it pauses two seconds and pumps window messages so the
        /// timer can display each swipe.
        /// </summary>
        private void TestSwipeAndShow()
        {
            Application.DoEvents();

            IDataServiceCollection persons = ClientServerConnection.Instance.FindCollection(typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel), null, null) as IDataServiceCollection;

            IDoor door = ClientServerConnection.Instance.FindObject(typeof(Door), 5000) as IDoor;

            if (door != null)
            {
                foreach (DataServiceObject o in persons)
                {
                    IPersonnel p = (IPersonnel)o;
                    MessageProxyEventArgs e = new MessageProxyEventArgs();
                    e.SecondaryObject = new CoreDSO(door as DataServiceObject);
                    e.StateCode = "1835010";
                    activityReceived(new CoreDSO(p as DataServiceObject), e);
                    System.Threading.Thread.Sleep(2000);
                    Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Reloads only the entries whose DoorID equals the given group ID; a deleted or created
        /// member of another group does nothing.
        /// </summary>
        private void UpdateGroup(int groupID)
        {
            if (!EditMode && _dataObject != null)
            {

                for (int i = 0; i < _dataObject.Container.Count; i++)
                {
                    var dataObject = _dataObject.Container[i] as ISwipeAndShowDoors;

                    if (dataObject != null)
                    {
                        if (dataObject.IsGroup)
                        {
                            if (dataObject.DoorID == groupID)
                            {
                                // Remove old group
                                dataObject.Container.Clear();

                                // Loads the group again from the server, so its member list
                                // includes the change that triggered this call.
                                var group = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(Group), dataObject.DoorID), true) as IDataServiceObject;

                                if (group != null)
                                {
                                    dataObject.Container.Add(group);
                                }
                            }
                        }
                    }
                }
            }
        }

        private void ReloadDataObject()
        {
            // Replaces the whole data object so added or removed door entries take effect, then
            // reloads the groups of the new object.
            var obj = ClientServerConnection.Instance.FindObject(_dataObject.ObjectKey, true) as ISwipeAndShow;

            if (obj != null)
            {
                // The field is set directly rather than through the DataObject property, so the
                // callbacks are not registered a second time.
                _dataObject = obj;
                LoadGroups();
            }
        }

        #region Properties
        /// <summary>
        /// Set by the host before the control loads. Load, the DataObject setter, LoadGroups,
        /// UpdateGroup and every callback handler read it to switch between sample and live
        /// display.
        /// </summary>
        public bool EditMode
        {
            get { return _editMode; }
            set
            {
                _editMode = value;
            }
        }

        /// <summary>
        /// Assigning a non-null object loads the group containers outside edit mode, registers the
        /// server callbacks this control handles, and computes _ownedByMASter from the panel's
        /// partition.
        /// </summary>
        public ISwipeAndShow DataObject
        {
            get { return _dataObject; }
            set
            {
                _dataObject = value;
                if (_dataObject != null)
                {
                    if (!EditMode)
                    {
                        LoadGroups();
                    }

                    // Create and delete notifications for door entries are limited to that type
                    // name. SwipeDoorCreated additionally checks that the entry belongs to this
                    // panel.
                    ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs), new string[] { typeof(SwipeAndShowDoors).FullName }, this.SwipeDoorCreated);
                    ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs), new string[] { typeof(SwipeAndShowDoors).FullName }, this.SwipeDoorDeleted);
                    ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs), new string[] { typeof(GroupMember).FullName }, this.GroupMemberCreated);
                    ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs), new string[] { typeof(GroupMember).FullName }, this.GroupMemberDeleted);
                    // Receives unfiltered messages asynchronously, so activityReceived runs off
                    // the UI thread and takes _activityLock.
                    ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(MessageProxyEventArgs), null, this.activityReceived, NotificationReturn.HandlerGetsUnfilteredDataAsync);
                    // Only changes to PrimaryPortrait reach PersonObjectChanged, with full data,
                    // so that handler can clear the cached thumbnail.
                    ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), new string[] { typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel).FullName }, this.PersonObjectChanged, NotificationReturn.HandlerGetsFullData, new List<string[]>() { new string[] { "PrimaryPortrait" } });

                    // Set once per DataObject assignment. When set, swipes from sources other than
                    // the interactive SAS are ignored.
                    _ownedByMASter = ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && ApplicationServerClient.Instance.FindResponsibleApplicationServer(_dataObject.PartitionID).IsMasterApplicationServer;
                }
            }
        }

        /// <summary>
        /// Passed to CanShowObject for each door or elevator in activityReceived, and to the
        /// partition view when the grace tab is built.
        /// </summary>
        public IObjectFilter ObjectFilter { get; set; }
        #endregion

        #region Dispose
        /// <summary>
        /// Disposes the designer components, then unregisters each server callback and both static
        /// connection events, so no further handler runs on this control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            ClientServerConnection.Instance.UnregisterClientCallback(typeof(MessageProxyEventArgs), this.activityReceived);

            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs), this.PersonObjectChanged);
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectCreatedEventArgs), this.SwipeDoorCreated);
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectDeletedEventArgs), this.SwipeDoorDeleted);
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectCreatedEventArgs), this.GroupMemberCreated);
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectDeletedEventArgs), this.GroupMemberDeleted);

            ClientServerConnection.LostServerCommunication -= new EventHandler(ClientServerConnection_LostServerCommunication);
            ClientServerConnection.ServerCommunicationRestored -= new EventHandler(ClientServerConnection_ServerCommunicationRestored);

            base.Dispose(disposing);
        }
        #endregion

        #region Designer
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SwipeAndShowControl));
            this.labelDateTimeStamp = new System.Windows.Forms.Label();
            this.labelStatusText = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageSwipe = new System.Windows.Forms.TabPage();
            this.passthroughGrace = new System.Windows.Forms.Button();
            this.buttonCarpoolGrace = new System.Windows.Forms.Button();
            this.buttonAPBResetCard = new System.Windows.Forms.Button();
            this.buttonAreaLockoutGrace = new System.Windows.Forms.Button();
            this.textBoxPersonName = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxAreaName = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxDoorName = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.buttonBack = new System.Windows.Forms.ToolStripButton();
            this.buttonNext = new System.Windows.Forms.ToolStripButton();
            this.buttonPause = new System.Windows.Forms.ToolStripButton();
            this.buttonPreviousReject = new System.Windows.Forms.ToolStripButton();
            this.buttonNextReject = new System.Windows.Forms.ToolStripButton();
            this.labelArea = new System.Windows.Forms.Label();
            this.buttonGrace = new System.Windows.Forms.Button();
            this.labelStatus = new System.Windows.Forms.Label();
            this.buttonMomentary = new System.Windows.Forms.Button();
            this.buttonDetails = new System.Windows.Forms.Button();
            this.labelDoor = new System.Windows.Forms.Label();
            this.labelPerson = new System.Windows.Forms.Label();
            this.labelDateTime = new System.Windows.Forms.Label();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.tabPageGrace = new System.Windows.Forms.TabPage();
            this._gracePartitionGroupBox = new System.Windows.Forms.GroupBox();
            this.groupBoxGraceAllPartitions = new System.Windows.Forms.GroupBox();
            this.buttonGraceAllPartitions = new System.Windows.Forms.Button();
            this.paintTimer2 = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPageSwipe.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.tabPageGrace.SuspendLayout();
            this.groupBoxGraceAllPartitions.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelDateTimeStamp
            // 
            resources.ApplyResources(this.labelDateTimeStamp, "labelDateTimeStamp");
            this.labelDateTimeStamp.Name = "labelDateTimeStamp";
            // 
            // labelStatusText
            // 
            resources.ApplyResources(this.labelStatusText, "labelStatusText");
            this.labelStatusText.Name = "labelStatusText";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageSwipe);
            this.tabControl1.Controls.Add(this.tabPageGrace);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPageSwipe
            // 
            this.tabPageSwipe.Controls.Add(this.passthroughGrace);
            this.tabPageSwipe.Controls.Add(this.buttonCarpoolGrace);
            this.tabPageSwipe.Controls.Add(this.buttonAPBResetCard);
            this.tabPageSwipe.Controls.Add(this.buttonAreaLockoutGrace);
            this.tabPageSwipe.Controls.Add(this.textBoxPersonName);
            this.tabPageSwipe.Controls.Add(this.textBoxAreaName);
            this.tabPageSwipe.Controls.Add(this.textBoxDoorName);
            this.tabPageSwipe.Controls.Add(this.toolStrip1);
            this.tabPageSwipe.Controls.Add(this.labelArea);
            this.tabPageSwipe.Controls.Add(this.buttonGrace);
            this.tabPageSwipe.Controls.Add(this.labelStatusText);
            this.tabPageSwipe.Controls.Add(this.labelStatus);
            this.tabPageSwipe.Controls.Add(this.buttonMomentary);
            this.tabPageSwipe.Controls.Add(this.buttonDetails);
            this.tabPageSwipe.Controls.Add(this.labelDoor);
            this.tabPageSwipe.Controls.Add(this.labelDateTimeStamp);
            this.tabPageSwipe.Controls.Add(this.labelPerson);
            this.tabPageSwipe.Controls.Add(this.labelDateTime);
            this.tabPageSwipe.Controls.Add(this.pictureBox);
            resources.ApplyResources(this.tabPageSwipe, "tabPageSwipe");
            this.tabPageSwipe.Name = "tabPageSwipe";
            this.tabPageSwipe.UseVisualStyleBackColor = true;
            // 
            // passthroughGrace
            // 
            resources.ApplyResources(this.passthroughGrace, "passthroughGrace");
            this.passthroughGrace.Name = "passthroughGrace";
            this.toolTip1.SetToolTip(this.passthroughGrace, resources.GetString("passthroughGrace.ToolTip"));
            this.passthroughGrace.UseVisualStyleBackColor = true;
            // 
            // buttonCarpoolGrace
            // 
            resources.ApplyResources(this.buttonCarpoolGrace, "buttonCarpoolGrace");
            this.buttonCarpoolGrace.Name = "buttonCarpoolGrace";
            this.buttonCarpoolGrace.UseVisualStyleBackColor = true;
            // 
            // buttonAPBResetCard
            // 
            resources.ApplyResources(this.buttonAPBResetCard, "buttonAPBResetCard");
            this.buttonAPBResetCard.Name = "buttonAPBResetCard";
            this.buttonAPBResetCard.UseVisualStyleBackColor = true;
            // 
            // buttonAreaLockoutGrace
            // 
            resources.ApplyResources(this.buttonAreaLockoutGrace, "buttonAreaLockoutGrace");
            this.buttonAreaLockoutGrace.Name = "buttonAreaLockoutGrace";
            this.buttonAreaLockoutGrace.UseVisualStyleBackColor = true;
            // 
            // textBoxPersonName
            // 
            resources.ApplyResources(this.textBoxPersonName, "textBoxPersonName");
            this.textBoxPersonName.Name = "textBoxPersonName";
            this.textBoxPersonName.ReadOnly = true;
            // 
            // textBoxAreaName
            // 
            resources.ApplyResources(this.textBoxAreaName, "textBoxAreaName");
            this.textBoxAreaName.Name = "textBoxAreaName";
            this.textBoxAreaName.ReadOnly = true;
            // 
            // textBoxDoorName
            // 
            resources.ApplyResources(this.textBoxDoorName, "textBoxDoorName");
            this.textBoxDoorName.Name = "textBoxDoorName";
            this.textBoxDoorName.ReadOnly = true;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonBack,
            this.buttonNext,
            this.buttonPause,
            this.buttonPreviousReject,
            this.buttonNextReject});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // buttonBack
            // 
            this.buttonBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonBack, "buttonBack");
            this.buttonBack.Image = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.back;
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // buttonNext
            // 
            this.buttonNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonNext, "buttonNext");
            this.buttonNext.Image = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.next;
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // buttonPause
            // 
            this.buttonPause.CheckOnClick = true;
            this.buttonPause.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonPause, "buttonPause");
            this.buttonPause.Image = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.pause;
            this.buttonPause.Name = "buttonPause";
            this.buttonPause.Click += new System.EventHandler(this.buttonPause_Click);
            // 
            // buttonPreviousReject
            // 
            this.buttonPreviousReject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonPreviousReject, "buttonPreviousReject");
            this.buttonPreviousReject.Image = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.backHot;
            this.buttonPreviousReject.Name = "buttonPreviousReject";
            this.buttonPreviousReject.Click += new System.EventHandler(this.buttonPreviousReject_Click);
            // 
            // buttonNextReject
            // 
            this.buttonNextReject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonNextReject, "buttonNextReject");
            this.buttonNextReject.Image = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.nextHot;
            this.buttonNextReject.Name = "buttonNextReject";
            this.buttonNextReject.Click += new System.EventHandler(this.buttonNextReject_Click);
            // 
            // labelArea
            // 
            resources.ApplyResources(this.labelArea, "labelArea");
            this.labelArea.Name = "labelArea";
            // 
            // buttonGrace
            // 
            resources.ApplyResources(this.buttonGrace, "buttonGrace");
            this.buttonGrace.Name = "buttonGrace";
            this.buttonGrace.UseVisualStyleBackColor = true;
            // 
            // labelStatus
            // 
            resources.ApplyResources(this.labelStatus, "labelStatus");
            this.labelStatus.Name = "labelStatus";
            // 
            // buttonMomentary
            // 
            resources.ApplyResources(this.buttonMomentary, "buttonMomentary");
            this.buttonMomentary.Name = "buttonMomentary";
            this.buttonMomentary.UseVisualStyleBackColor = true;
            // 
            // buttonDetails
            // 
            resources.ApplyResources(this.buttonDetails, "buttonDetails");
            this.buttonDetails.Name = "buttonDetails";
            this.buttonDetails.UseVisualStyleBackColor = true;
            // 
            // labelDoor
            // 
            resources.ApplyResources(this.labelDoor, "labelDoor");
            this.labelDoor.Name = "labelDoor";
            // 
            // labelPerson
            // 
            resources.ApplyResources(this.labelPerson, "labelPerson");
            this.labelPerson.Name = "labelPerson";
            // 
            // labelDateTime
            // 
            resources.ApplyResources(this.labelDateTime, "labelDateTime");
            this.labelDateTime.Name = "labelDateTime";
            // 
            // pictureBox
            // 
            this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // tabPageGrace
            // 
            this.tabPageGrace.Controls.Add(this._gracePartitionGroupBox);
            this.tabPageGrace.Controls.Add(this.groupBoxGraceAllPartitions);
            resources.ApplyResources(this.tabPageGrace, "tabPageGrace");
            this.tabPageGrace.Name = "tabPageGrace";
            this.tabPageGrace.UseVisualStyleBackColor = true;
            // 
            // _gracePartitionGroupBox
            // 
            resources.ApplyResources(this._gracePartitionGroupBox, "_gracePartitionGroupBox");
            this._gracePartitionGroupBox.Name = "_gracePartitionGroupBox";
            this._gracePartitionGroupBox.TabStop = false;
            // 
            // groupBoxGraceAllPartitions
            // 
            this.groupBoxGraceAllPartitions.Controls.Add(this.buttonGraceAllPartitions);
            resources.ApplyResources(this.groupBoxGraceAllPartitions, "groupBoxGraceAllPartitions");
            this.groupBoxGraceAllPartitions.Name = "groupBoxGraceAllPartitions";
            this.groupBoxGraceAllPartitions.TabStop = false;
            // 
            // buttonGraceAllPartitions
            // 
            resources.ApplyResources(this.buttonGraceAllPartitions, "buttonGraceAllPartitions");
            this.buttonGraceAllPartitions.Name = "buttonGraceAllPartitions";
            this.buttonGraceAllPartitions.UseVisualStyleBackColor = true;
            // 
            // paintTimer2
            // 
            this.paintTimer2.Enabled = true;
            this.paintTimer2.Interval = 1000;
            this.paintTimer2.Tick += new System.EventHandler(this.paintTimer_Tick);
            // 
            // SwipeAndShowControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "SwipeAndShowControl";
            this.tabControl1.ResumeLayout(false);
            this.tabPageSwipe.ResumeLayout(false);
            this.tabPageSwipe.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.tabPageGrace.ResumeLayout(false);
            this.groupBoxGraceAllPartitions.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Owns the timer and tooltip, which are disposed together with it in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelDateTimeStamp;
        private System.Windows.Forms.Label labelStatusText;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageSwipe;
        private System.Windows.Forms.Label labelArea;
        private System.Windows.Forms.Button buttonGrace;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Button buttonMomentary;
        private System.Windows.Forms.Button buttonDetails;
        private System.Windows.Forms.Label labelDoor;
        private System.Windows.Forms.Label labelPerson;
        private System.Windows.Forms.Label labelDateTime;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.TabPage tabPageGrace;
        /// <summary>
        /// The display timer. The designer starts it enabled at 1000 ms, and the code then toggles
        /// Enabled and switches Interval between _updateTime and PauseDurationTime.
        /// </summary>
        private System.Windows.Forms.Timer paintTimer2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton buttonBack;
        private System.Windows.Forms.ToolStripButton buttonNext;
        /// <summary>
        /// CheckOnClick makes this a toggle; its CheckState is what paintTimer_Tick and UpdateSwipe
        /// read as the pause state.
        /// </summary>
        private System.Windows.Forms.ToolStripButton buttonPause;
        private System.Windows.Forms.ToolStripButton buttonPreviousReject;
        private System.Windows.Forms.ToolStripButton buttonNextReject;
        /// <summary>
        /// Read-only text boxes; the name is also set as a tooltip, because a long name may not
        /// fit.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxDoorName;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxPersonName;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxAreaName;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button buttonAPBResetCard;
        private System.Windows.Forms.Button buttonAreaLockoutGrace;
        private System.Windows.Forms.GroupBox groupBoxGraceAllPartitions;
        /// <summary>
        /// UpdateGraceAll places the all-partitions grace executor in this button's Tag.
        /// </summary>
        private System.Windows.Forms.Button buttonGraceAllPartitions;
        private System.Windows.Forms.Button buttonCarpoolGrace;
        /// <summary>
        /// Host for _partitionDynamicView on the grace tab.
        /// </summary>
        private System.Windows.Forms.GroupBox _gracePartitionGroupBox;
        /// <summary>
        /// Holds the pass-through grace executor set in UpdatePerson, and is disabled by the same
        /// paths as the other area buttons.
        /// </summary>
        private System.Windows.Forms.Button passthroughGrace;
        #endregion Designer

        /// <summary>
        /// One entry in the swipe history. Disposing it releases its share of the cached Person
        /// record, so every entry removed from _swipes must be disposed.
        /// </summary>
        private class SwipeNShowElement: IDisposable
        {
            /// <summary>
            /// Shared per-person record, keyed by ObjectID in the static persons dictionary. Every
            /// element for the same person holds the same instance, and _count tracks how many do.
            /// </summary>
            internal class Person
            {
                public IPersonnel _personObject;
                /// <summary>
                /// Cached thumbnail bytes. Null when there is no portrait, when the fetch failed,
                /// or after ClearImage.
                /// </summary>
                private byte[] _imageBytes;
                /// <summary>
                /// True once a fetch has been tried, whether or not it succeeded.
                /// </summary>
                private bool _hasimage = false;
                /// <summary>
                /// Starts at 1 because the constructor runs only for the first reference, which is
                /// not counted again in Reference.
                /// </summary>
                private int _count = 1;

                /// <summary>
                /// Static, so the cache spans every SwipeAndShowControl instance in the process.
                /// </summary>
                static Dictionary<int, Person> persons = new Dictionary<int, Person>();

                /// <summary>
                /// Private so that each instance is created through Reference and registered in
                /// persons.
                /// </summary>
                private Person(IPersonnel pObject) 
                {
                    _personObject = pObject;
                }

                /// <summary>
                /// Example: two swipes of the same person raise the count from 1 to 2. Disposing
                /// both entries brings it to 0 and removes the record, and a later swipe then
                /// creates a fresh record with no cached image.
                /// </summary>
                public void Remove()
                {
                    if (_personObject == null)
                    {
                        return;
                    }

                    lock (persons)
                    {
                        // Runs under the same lock as Reference so that a count drop and a new
                        // reference for the same person cannot interleave and leave a removed
                        // entry in use.
                        _count--;
                        if (_count <= 0)
                        {
                            persons.Remove(_personObject.ObjectID);
                        }
                    }
                }

                /// <summary>
                /// Returns the shared record for a person, creating and registering it on first
                /// use; a null person gives null. Each call that returns a record must be balanced
                /// by one Remove.
                /// </summary>
                public static Person Reference(IPersonnel pObject)
                {
                    if (pObject == null)
                    {
                        return null;
                    }

                    lock (persons)
                    {
                        if (persons.ContainsKey(pObject.ObjectID))
                        {
                            Person person = persons[pObject.ObjectID];
                            person._count++;
                            // The cached entry keeps the first IPersonnel instance, so the newest
                            // name and partition are copied onto it; otherwise older swipes and
                            // new ones would show the name and partition seen at the first swipe.
                            person._personObject.Name = pObject.Name;
                            person._personObject.PartitionID = pObject.PartitionID;
                            return person;
                        }

                        Person newPerson = new Person(pObject);
                        persons.Add(pObject.ObjectID, newPerson);
                        return newPerson;
                    }
                }

                /// <summary>
                /// Resetting _hasimage makes the next GetImage read PrimaryPortraitThumbnailImage
                /// again. Only the bytes are cached, so images already handed to the picture box
                /// are not affected.
                /// </summary>
                public static void ClearImage(int objectID)
                {
                    if (persons.ContainsKey(objectID))
                    {
                        Person person = persons[objectID];
                        person._imageBytes = null;
                        person._hasimage = false;
                    }
                }

                /// <summary>
                /// Fetches the thumbnail bytes at most once per record until ClearImage, and builds
                /// a new Image from them on each call. Returns null when there are no bytes or they
                /// cannot be loaded.
                /// </summary>
                public Image GetImage
                {
                    get
                    {
                        if (!_hasimage)
                        {
                            if (_personObject != null)
                            {
                                try
                                {
                                    _imageBytes = _personObject.PrimaryPortraitThumbnailImage;
                                }
                                catch (Exception ex)
                                {
                                    if (_trace.TraceError)
                                    {
                                        Trace.WriteLine("Error swipe and show image cache. " + ex.Message);
                                    }
                                }
                                finally
                                {
                                    // Set in finally so that a person whose portrait fetch throws
                                    // is not fetched again on every display; only ClearImage
                                    // resets it.
                                    _hasimage = true;
                                }
                            }
                        }

                        Image image = null;

                        if (_imageBytes != null)
                        {
                            MemoryStream ms = null;
                            try
                            {
                                ms = new MemoryStream(_imageBytes);
                                // A new Image is built from the cached bytes on every call, so
                                // each caller owns its copy. UpdatePerson disposes the previous
                                // picture box image and relies on this.
                                using (Image streamImage = Image.FromStream(ms))
                                {
                                    // Copying into a new Bitmap detaches the image from the
                                    // stream, which Image.FromStream needs to stay open otherwise.
                                    // This lets the stream be disposed right away.
                                    image = new Bitmap(streamImage);
                                }
                            }
                            catch
                            {
                                // ignore images we can't load
                            }
                            finally
                            {
                                if (ms != null)
                                {
                                    ms.Dispose();
                                }
                            }
                        }

                        return image;
                    }
                }
            }


            /// <summary>
            /// The person as kept in the shared record, so its name and partition follow the latest
            /// swipe of that person.
            /// </summary>
            public IPersonnel personObject
            {
                get
                {
                    if (_person == null)
                    {
                        return null;
                    }

                    return _person._personObject;
                }
            }
            /// <summary>
            /// Door and elevator as found by activityReceived; for recorded swipes at least one of
            /// them is non-null.
            /// </summary>
            public IDoor door;
            public IElevator elevator;
            public JournalLogStateCode status;
            /// <summary>
            /// Preformatted display text, shown as it is and never parsed back.
            /// </summary>
            public string time;
            /// <summary>
            /// Area text from the journal message, shown only when areas are supported.
            /// </summary>
            public string area;

            /// <summary>
            /// Shared person record, or null when the swipe has no person.
            /// </summary>
            private Person _person;

            public Image GetImage
            {
                get
                {
                    if (_person == null)
                    {
                        return null;
                    }

                    return _person.GetImage;
                }
            }

            /// <summary>
            /// A null person is allowed, as for door or elevator events with no personnel object;
            /// _person then stays null and both personObject and GetImage return null.
            /// </summary>
            public SwipeNShowElement(IPersonnel pObject, IDoor _door, IElevator _elevator, JournalLogStateCode stat, string _time, string _area)
            {
                // Takes a counted reference on the shared person record, balanced by Remove in
                // Dispose.
                _person = Person.Reference(pObject);
                door = _door;
                elevator = _elevator;
                status = stat;
                time = _time;
                area = _area;
            }

            /// <summary>
            /// Releases this entry's share of the person record. The trimming loop in
            /// paintTimer_Tick calls it before removing an entry from the list.
            /// </summary>
            public void Dispose()
            {
                if (_person != null)
                {
                    _person.Remove();
                }
            }
        }
    }
}
