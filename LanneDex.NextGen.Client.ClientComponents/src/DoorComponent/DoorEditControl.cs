/*
 * A Windows Forms user control for editing a door record, exposed to its host through
 * IClientComponentControlBuilder. The host gets the control's error provider, binding source, help
 * provider, tooltip and form behavior through the Component* properties, and hands in the record
 * through DataObject. The DataObject setter keeps a typed IDoor reference, points the binding
 * source at the record and rebuilds the door actions. GetTrigger limits which status properties
 * the trigger grid in _triggers offers. ValidateActivatePanelEventTriggers then checks that grid's
 * action items in the door's container and flags the first bad one in the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponents.DynamicViews;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using ControlLibrary = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;

namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    public partial class DoorEditControl : UserControl, IClientComponentControlBuilder
    {
        protected object[] _args = new object[1];

        /// <summary>
        /// Trigger grid shared by GetTrigger, which sets its allowed property names, and
        /// ValidateActivatePanelEventTriggers, which marks offending rows in it with
        /// SetErrorInGrid.
        /// </summary>
        protected ControlLibrary.ActionControl _triggers;

        /// <summary>
        /// Rebuilt from scratch on each GetTrigger call, so repeated calls never collect duplicate
        /// names.
        /// </summary>
        protected List<string> _triggerPropertyList;

        /// <summary>
        /// Typed view of the record given to DataObject, filled by an 'as' cast. It is null when
        /// that record is not an IDoor, even though the binding source still holds the record.
        /// </summary>
        protected IDoor _door;

        protected string _inputWhereClause;

        protected string _outputWhereClause;

        protected string _readerWhereClause;

        protected int readerSecondaryOffset = 51;

        protected int doubleSwipeOffset = 25;

        protected int _dsmInputId;

        protected int _rteInputId;

        protected int _inboundInputId;

        protected int _outboundInputId;

        protected int _doorLockId;

        protected int _altShuntId;

        protected int _shuntExpireId;

        protected int _inReaderId;

        protected int _outReaderId;

        protected List<IUnlockSequence> _entranceUnlockSequences;

        protected List<IUnlockSequence> _exitUnlockSequences;

        protected List<IDoorAccessSchedule> _entranceSchedulePairs;

        protected List<IDoorAccessSchedule> _exitSchedulePairs;

        protected const int MAX_ALT_SHUNT_TIME_ISTAR = 64800;

        protected const int MAX_UNLOCK_GRACE_ISTAR = 1000;

        protected const int MAX_OPEN_GRACE_ISTAR = 255;

        protected const int MAX_CLOSE_DEBOUNCE_ISTAR = 255;

        protected const int MAX_UNLOCK_TIME_ISTAR = 255;

        protected const int MAX_DELAY_RELOCK_TIME_ISTAR = 999;

        protected const int MAX_SHUNT_TIME_ISTAR = 9999;

        protected const int MAX_SHUNT_TIME_APC = 999;

        protected const int TIMER_COLUMN_WIDTH = 170;

        protected const int WAIT_COLUMN_INDEX = 1;

        protected const int UNLOCK_COLUMN_INDEX = 2;

        protected const int SHUNT_COLUMN_INDEX = 3;

        protected int readerContActiveTop = 129;

        protected int RTEGroupTop = 341;

        protected int SettingsTop = 424;

        protected int RSTop = 455;

        protected int readersBoxHeight = 148;

        protected int optionsTop = 253;

        private const int THREE_MONTHS = 0;
        private const int SIX_MONTHS = 1;
        private const int TWELVE_MONTHS = 2;
        private const int NO_LIMIT = 3;

        protected int personnelBoxHeight = 88;
        protected int permissionBoxHeight = 168;

        private int _prevPersonnelReplayNum = -1;
        private int _previousPersonnelMonths = 3;

        /// <summary>
        /// Returned to the host by ComponentErrorProvider, so errors the host reports show on this
        /// control's fields.
        /// </summary>
        protected ErrorProvider DoorErrorProvider;

        /// <summary>
        /// Returned to the host by ComponentHelpProvider.
        /// </summary>
        protected HelpProvider DoorHelpProvider;

        /// <summary>
        /// Returned to the host by ComponentToolTip.
        /// </summary>
        protected ToolTip DoorToolTip;

        /// <summary>
        /// Its DataSource is replaced on every DataObject assignment, and the host reaches it
        /// through ComponentBindingSource.
        /// </summary>
        protected BindingSource DoorBindingSource;

        protected ControlLibrary.TextBox textBoxMomentaryUnlock;

        protected Label labelMomentaryUnlock;

        private IContainer components;

        protected TabControl tabControlDoor;

        protected TabPage tabPageGeneral;

        protected ControlLibrary.GroupBox groupBoxLocation;

        protected ControlLibrary.TextBox textBoxBoard;

        protected Label labelBoard;

        protected Label labelController;

        protected ControlLibrary.TextBox textBoxControllerName;

        protected ControlLibrary.GroupBox groupBoxRTE;

        protected ControlLibrary.CheckBox checkBoxShuntWhileActive;

        protected ControlLibrary.CheckBox checkBoxUnlockOnRTE;

        protected ControlLibrary.SelectionControl selectionControlRTE;

        protected Label labelRTEInput;

        protected ControlLibrary.GroupBox groupBoxReaders;

        protected ControlLibrary.CheckBox checkBoxReadersContinous;

        protected Label labelExitReader;

        protected ControlLibrary.SelectionControl selectionControlExitReader;

        protected ControlLibrary.SelectionControl selectionControlEntranceReader;

        protected Label labelEntranceReader;

        protected ControlLibrary.GroupBox groupBoxHardware;

        protected ControlLibrary.SelectionControl selectionControlBondSensor;

        protected Label labelBondSensor;

        protected ControlLibrary.SelectionControl selectionControlShuntExpiration;

        protected ControlLibrary.SelectionControl selectionControlAltShunt;

        protected ControlLibrary.SelectionControl selectionControlDoorLock;

        protected Label labelShuntExpiration;

        protected Label labelAlternateShunt;

        protected Label labelDoorLock;

        protected Label labelDSM;

        protected ControlLibrary.SelectionControl selectionControlDSM;

        protected TabPage tabPageReaders;

        protected ControlLibrary.GroupBox groupBoxBidirectionalReaders;

        protected Label label10;

        protected ControlLibrary.NumericUpDown numericUpDownApcInboundActivate;

        protected Label label11;

        protected Label lblTenthsSecondsOfMovement;

        protected ControlLibrary.NumericUpDown numericUpDownApcOutboundActivate;

        protected Label lblMustActivateWithin;

        protected Label label6;

        protected ControlLibrary.SelectionControl selectionControlApcOutboundInput;

        protected ControlLibrary.SelectionControl selectionControlApcInboundInput;

        protected Label lblActivatonDeterminesMovement;

        protected ControlLibrary.GroupBox groupBoxAccessReaders;

        protected ControlLibrary.CheckBox checkBoxApcReadersContinous;

        protected Label label4;

        protected ControlLibrary.SelectionControl selectionControlApcOutboundAccessReader;

        protected ControlLibrary.SelectionControl selectionControlApcInboundAccessReader;

        protected Label label5;

        protected TabPage tabPageTimingiSTAR;

        protected ControlLibrary.GroupBox groupBoxOptions;

        protected ControlLibrary.CheckBox checkBoxShuntFullTime;

        protected ControlLibrary.CheckBox checkBoxDelayRelockValid;

        protected ControlLibrary.CheckBox checkBoxAlwaysShuntExpire;

        protected ControlLibrary.GroupBox groupBoxTimers;

        protected ControlLibrary.DateTimePicker dateTimePickerShuntExp;

        protected ControlLibrary.TextBox textBoxUnlockGrace;

        protected ControlLibrary.TextBox textBoxOpenGrace;

        protected ControlLibrary.TextBox textBoxCloseDebounce;

        protected Label labelUnlockGrace;

        protected Label labelOpenGrace;

        protected Label labelCloseDebounce;

        protected Label labelDelayRelock;

        protected ControlLibrary.DateTimePicker dateTimePickerAltShunt;

        protected ControlLibrary.TextBox textBoxDelayRelock;

        protected ControlLibrary.TextBox textBoxShuntTime;

        protected Label labelShuntExpireWarning;

        protected ControlLibrary.TextBox textBoxUnlockTime;

        protected Label labelAltShuntTime;

        protected Label labelUnlockTime;

        protected Label labelShuntTime;

        protected TabPage tabPageTimingISC;

        protected ControlLibrary.GroupBox groupBoxExitTimers;

        protected ControlLibrary.DataGridView dataGridViewExitTimers;

        protected DataGridViewTextBoxColumn columnExitLevel;

        protected ControlLibrary.GroupBox groupBoxEntryTimers;

        protected ControlLibrary.DataGridView dataGridViewEntryTimers;

        protected DataGridViewTextBoxColumn columnEntryTimerLevel;

        protected TabPage tabPageAreasZones;

        private ControlLibrary.GroupBox groupBoxIntrusionZone;

        private Label labelDisplayName;

        private Label labelZoneDirection;

        private Label label13;

        protected ControlLibrary.TextBox textBoxDisplayName;

        protected ControlLibrary.TextBox textBoxZoneDirection;

        protected ControlLibrary.TextBox textBoxIntrusionZoneName;

        private ControlLibrary.GroupBox groupBoxAreas;

        protected Label labelExitAreaName;

        protected Label labelEntryAreaName;

        protected ControlLibrary.TextBox textBoxExitAreaName;

        protected ControlLibrary.TextBox textBoxEntryAreaName;

        protected TabPage tabPageAccessControl;

        protected ControlLibrary.GroupBox groupBoxExitAccess;

        protected ControlLibrary.DataGridView dataGridViewExitAccess;

        protected DataGridViewComboBoxColumn columnExitMethod;

        protected ControlLibrary.DataGridViewSelectionColumn columnExitSchedule;

        protected ToolStrip toolStripExitAccess;

        protected ToolStripButton toolStripButtonExitAdd;

        protected ToolStripButton toolStripButtonExitRemove;

        protected ControlLibrary.GroupBox groupBoxEntryAccess;

        protected ControlLibrary.DataGridView dataGridViewEntryAccess;

        protected DataGridViewComboBoxColumn columnEntryMethod;

        protected ControlLibrary.DataGridViewSelectionColumn columnEntrySchedule;

        protected ToolStrip toolStripEntryAccess;

        protected ToolStripButton toolStripButtonEntryAdd;

        protected ToolStripButton toolStripButtonEntryRemove;

        protected TabPage tabPageDoubleSwipe;

        protected GroupBox groupBoxPriorityAndOthers;

        protected ControlLibrary.SelectionControl selectionControlSchedule;

        protected ControlLibrary.NumericUpDown numericPriority;

        protected Label lblDoubleSwipeCancellationSchedule;

        protected Label label3;

        protected GroupBox groupBoxLimit;

        protected GroupBox groupBoxPersonnel;

        protected ControlLibrary.SelectionControl selectionControlPersonnelGroup;

        protected TabPage tabPageTriggers;

        protected ControlLibrary.GroupBox groupBoxTriggers;

        protected TabPage tabPageGroups;

        protected ControlLibrary.GroupBox groupBoxGroups;

        protected TabPage tabPageStatus;

        protected ControlLibrary.GroupBox groupBoxStatus;

        protected ControlLibrary.TextBox textBoxDoubleSwipeStatus;

        protected Label labelDoubleSwipeStatus;

        protected Label labelRexStatus;

        protected ControlLibrary.TextBox textBoxRexStatus;

        protected Label labelExitReaderStatus;

        protected ControlLibrary.TextBox textBoxExitReaderStatus;

        protected Label labelEntranceReaderStatus;

        protected ControlLibrary.TextBox textBoxEntranceReaderStatus;

        protected ControlLibrary.TextBox textBoxModeStatus;

        protected ControlLibrary.TextBox textBoxOpenStatus;

        protected ControlLibrary.TextBox textBoxAdmitStatus;

        protected ControlLibrary.TextBox textBoxAlarmState;

        protected Label labelAdmitStatus;

        protected Label labelAlarmState;

        protected Label labelModeStatus;

        protected Label labelOpenStatus;

        protected ControlLibrary.RadioButton radioButtonInGroup;

        protected ControlLibrary.RadioButton radioButtonClearance;

        protected ControlLibrary.TextBox textBoxRTEChangeTime;

        protected ControlLibrary.TextBox textBoxDSMSideBChangeTime;

        protected ControlLibrary.TextBox textBoxDSMSideAChangeTime;

        protected ControlLibrary.TextBox textBoxCamSensorChangeTime;

        protected ControlLibrary.TextBox textBoxLatchBoltChangeTime;

        protected ControlLibrary.TextBox textBoxBondSensorChangeTime;

        protected ControlLibrary.TextBox textBoxCrashBarChangeTime;

        protected Label labelRTEChangeTime;

        protected Label labelDSMSideBChangeTime;

        protected Label labelDSMSideAChangeTime;

        protected Label labelCamSensorChangeTime;

        protected Label labelLatchBoltChangeTime;

        protected Label labelBondSensorChangeTime;

        protected Label labelCrashBarChangeTime;

        protected TabPage tabPageDoorMonitoring;

        protected GroupBox groupBoxMonitoringTimers;

        protected ControlLibrary.DataGridView dgvDoorInputLink;

        protected ToolStrip toolStripDoorInputLinks;

        protected ToolStripButton toolStripButtonAddDoorInputLink;

        protected ToolStripButton toolStripButtonRemoveDoorInputLink;

        protected DataGridViewTextBoxColumn columnDoorInputLinkName;

        protected DataGridViewComboBoxColumn columnDoorInputLinkType;

        protected ControlLibrary.TextBox textBoxDSMTamperStatus;

        protected Label labelDSMTamperStatus;

        protected ControlLibrary.TextBox textBoxLockTamperStatus;

        protected Label labelLockTamperStatus;

        protected ControlLibrary.TextBox textBoxLockUnsecuredStatus;

        protected Label labelLockUnsecuredStatus;

        protected ControlLibrary.TextBox textBoxDoorOpenAlarmStatus;

        protected Label labelDoorOpenAlarmStatus;

        protected ControlLibrary.CheckBox checkBoxReportNonAlarms;

        private ControlLibrary.GroupBox groupBoxSettings;

        private TabPage udfTab;

        private Panel udfPanel;

        private ControlLibrary.TableLayoutControl tableUdfEditors;

        protected TabPage tabPageConditionalAccess;

        protected ControlLibrary.SelectionControl selectionControlConditionalAccessSchedule;

        protected Label labelConditionalAccessSchedule;

        protected ControlLibrary.SelectionControl selectionControlConditionalAccessEvent;

        protected ControlLibrary.NumericUpDown numericConditionalAccessResponseTime;

        protected Label labelConditionalAccessEvent;

        protected Label labelConditionalAccessDelay;

        protected ControlLibrary.TextBox textBoxConditionalAccessStatus;

        protected Label labelConditionalAccessStatus;

        private TabPage tabPageVisitorManagement;

        private ToolStrip toolStripTriggers;

        private ToolStripButton toolStripButtonAddDoorAction;

        private ToolStripButton toolStripButtonRemoveDoorAction;

        private ControlLibrary.DataGridView dgvDoorActions;

        protected Label labelSecondaryOutboundReader;

        protected Label labelSecondaryInboundReader;

        protected ControlLibrary.SelectionControl selectionControlSecondaryOutboundReader;

        protected ControlLibrary.SelectionControl selectionControlSecondaryInboundReader;

        protected ControlLibrary.SelectionControl personnelGroup2;

        protected Label lblGrp1;

        protected Label lblGrp2;

        private GroupBox doubleSwipeBox;

        protected ControlLibrary.RadioButton rbTwoPersonMode;

        protected ControlLibrary.RadioButton rbToggleMode;

        protected ControlLibrary.RadioButton radioButtonNone;

        private const int DOORACTION_COLUMN_ACTIONTYPE = 0;

        private const int DOORACTION_COLUMN_DOORDIRECTION = 1;

        private const int DOORACTION_COLUMN_SCHEDULE = 2;

        private const int DOORACTION_COLUMN_DETAILS = 3;

        private DataGridViewComboBoxColumn columnDoorActionsActionType;

        private DataGridViewComboBoxColumn columnDoorActionsDirection;

        private ControlLibrary.DataGridViewSelectionColumn columnDoorActionsSchedule;

        private ControlLibrary.DataGridViewSelectionColumn columnDoorActionsDetails;

        protected ControlLibrary.CheckBox checkBoxRequireManualActionInstructions;

        private DynamicViewControl _dynamicView;
        private TabPage tabPagePreviousPersonnel;
        private GroupBox gbPreviousPersonnelConfiguration;
        private GroupBox gbPreviousPersonnel;
        private Button btnPreviousPersonnelReplay;
        private Label lblLimitReplay;
        private CheckBox cbLimitReplay;
        private Label lblLimitToPrior;
        private ComboBox cmbLimitToPrior;

        /// <summary>
        /// Builds the designer layout first and then adjusts controls that InitializeComponent
        /// created. Load-time work is attached only outside the Visual Studio designer.
        /// </summary>
        public DoorEditControl()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In DoorEditControl constructor");
            // Must come first, because every control touched below is created here and would still
            // be null before this call.
            InitializeComponent();

            // In .NET custom date formats "m" is minutes without a leading zero and "ss" is
            // two-digit seconds, so 5 minutes 7 seconds shows as "5: 07". The alternate shunt
            // picker uses "HH" for a 24-hour hour, so 1 hour 2 minutes 3 seconds shows as "01: 02:
            // 03".
            this.dateTimePickerShuntExp.CustomFormat = "m: ss";
            this.dateTimePickerAltShunt.CustomFormat = "HH: mm: ss";

            // These six status boxes are flagged as live data. The remaining status and
            // change-time boxes on the status tab keep their default setting.
            this.textBoxAlarmState.LiveData = true;
            this.textBoxModeStatus.LiveData = true;
            this.textBoxOpenStatus.LiveData = true;
            this.textBoxRexStatus.LiveData = true;
            this.textBoxExitReaderStatus.LiveData = true;
            this.textBoxEntranceReaderStatus.LiveData = true;

            // The designer also runs this constructor, so the Load handler is hooked up only at
            // run time. This keeps load logic from running inside the designer.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime) // Test for running under Visual Studio Designer.
            {
                this.Load += new EventHandler(this.DoorEditControl_Load);
                // In Windows Forms, RightToLeft alone does not mirror a DateTimePicker.
                // RightToLeftLayout must also be set for the two pickers to lay out right to left
                // like the rest of the control.
                if (this.RightToLeft == RightToLeft.Yes)
                {
                    this.dateTimePickerAltShunt.RightToLeftLayout = true;
                    this.dateTimePickerShuntExp.RightToLeftLayout = true;
                }
            }
        }

        /// <summary>
        /// The record being edited. The setter's order matters: the typed field and the binding
        /// source are both updated before InitializeDoorActions runs, so that call sees the new
        /// record and not the previous one.
        /// </summary>
        public virtual IDataServiceObject DataObject
        {
            get
            {
                return this._door;
            }
            set
            {
                // If value is not an IDoor, _door becomes null, and the getter then returns null
                // rather than the object that was assigned.
                this._door = value as IDoor;
                // The whole value is bound, not just the IDoor cast, so designer bindings follow
                // the record even when the cast fails.
                this.DoorBindingSource.DataSource = value;
                // Runs on every assignment, including re-assigning the same record.
                InitializeDoorActions();
            }
        }

        /// <summary>
        /// Help file location, resolved by Utility.GetHelpNameSpace from the relative path
        /// "help\MainHelp.chm".
        /// </summary>
        public string HelpNameSpace
        {
            get
            {
                return Utility.GetHelpNameSpace("help\\MainHelp.chm");
            }
        }

        /// <summary>
        /// A fixed topic inside a compiled help file. The part before "::" names the .chm and the
        /// part after names the page inside it.
        /// </summary>
        public string HelpKeyWord
        {
            get
            {
                return "Hardware.chm::/Door.htm";
            }
        }

        public ErrorProvider ComponentErrorProvider
        {
            get
            {
                return this.DoorErrorProvider;
            }
        }

        public BindingSource ComponentBindingSource
        {
            get
            {
                return this.DoorBindingSource;
            }
        }

        public HelpProvider ComponentHelpProvider
        {
            get
            {
                return this.DoorHelpProvider;
            }
        }

        public ToolTip ComponentToolTip
        {
            get
            {
                return this.DoorToolTip;
            }
        }

        /// <summary>
        /// Asks the host form to enable partition handling and to show maintenance mode for doors.
        /// </summary>
        public virtual ClientComponentFormBehavior Behavior
        {
            get
            {
                // A new object is built on each read, so a caller that changes the returned
                // behavior does not affect later reads.
                ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
                behavior.PartitionEnabled = true;
                behavior.ShowMaintenanceMode = true;

                return behavior;
            }
        }

        /// <summary>
        /// Limits the trigger grid to five status properties: AdmitStatus, AlarmStateStatus,
        /// DoubleSwipeStatus, ModeStatus and OpenStatus. _triggers must already exist when this is
        /// called, or the final assignment throws.
        /// </summary>
        public virtual void GetTrigger()
        {
            // A fresh list on each call replaces the previous one and does not append to it.
            this._triggerPropertyList = new List<string>();
            this._triggerPropertyList.Add("AdmitStatus");
            this._triggerPropertyList.Add("AlarmStateStatus");
            this._triggerPropertyList.Add("DoubleSwipeStatus");
            this._triggerPropertyList.Add("ModeStatus");
            this._triggerPropertyList.Add("OpenStatus");

            // The grid gets the list itself, not a copy, so later changes to _triggerPropertyList
            // would show up in the grid.
            this._triggers.ValidProperties = this._triggerPropertyList;
        }

        /// <summary>
        /// Save notification from the host. This control does nothing in response.
        /// </summary>
        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        /// <summary>
        /// Returns true only if every live trigger on a panel event passes four checks: it uses
        /// exactly the ActivateEvent action type, it is the only trigger for its property and
        /// value, it passes ValidatePanelEventTriggerValues, and it uses schedule 2. Checking stops
        /// at the first failure, which is marked in the grid and returns false. _door must be set,
        /// because its Container is read directly.
        /// </summary>
        protected bool ValidateActivatePanelEventTriggers()
        {
            try
            {
                // Ordinal comparison makes keys case-sensitive, so "ModeStatusLocked" and
                // "modestatuslocked" count as different triggers.
                Dictionary<string, string> triggerMapping = new Dictionary<string, string>(StringComparer.Ordinal);
                // The container can hold objects other than action items. Those fail the cast
                // below and are skipped.
                foreach (IDataServiceObject obj in this._door.Container)
                {
                    IActionItem actionItem = obj as IActionItem;
                    // Items marked for deletion are ignored, so a trigger the user removed but has
                    // not saved yet does not count as a duplicate of its replacement.
                    if (actionItem != null && !actionItem.MarkForDeletion)
                    {
                        // The exact runtime type is compared, so a subclass of ActivateEvent does
                        // not match here. If it is on a panel event, it falls to the else branch
                        // and is rejected as a bad action.
                        if (actionItem.ActionObject.GetType() == typeof(ActivateEvent)
                        && IsPanelEventAction(actionItem))
                        {
                            // The key joins property name and value directly. For example,
                            // PropertyName "ModeStatus" with PropertyValue "Locked" gives
                            // "ModeStatusLocked".
                            string key = actionItem.PropertyName + actionItem.PropertyValue;
                            // The container's enumeration order decides which item gets flagged.
                            // The first item with a given key is accepted, and the next one with
                            // the same key is marked.
                            if (triggerMapping.ContainsKey(key))
                            {
                                _triggers.SetErrorInGrid(actionItem, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.SinglePanelEvent);
                                // Switches to the triggers tab so the user sees the marked row.
                                // The value and schedule failures further down do not switch tabs
                                // here.
                                this.tabControlDoor.SelectedTab = this.tabPageTriggers;

                                return false;
                            }
                            else
                            {
                                // Only the key's presence matters, so the stored value is left
                                // null.
                                triggerMapping.Add(key, null);
                            }

                            // The value check runs only after the duplicate check passes. If it
                            // fails, this method returns false without marking a row or switching
                            // tabs itself.
                            if (!ValidatePanelEventTriggerValues(actionItem))
                            {
                                return false;
                            }

                            // Schedule ID 2 is treated as the "always" schedule, going by the
                            // inline comment. Any other schedule on a panel-event trigger fails,
                            // and this check runs after the value check.
                            if (actionItem.ScheduleID != 2)  //always
                            {
                                _triggers.SetErrorInGrid(actionItem, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.ScheduleAlways);
                                return false;
                            }
                        }
                        else if (actionItem.ActionObject.GetType() != typeof(ActivateEvent)
                                && IsPanelEventAction(actionItem))
                        {
                            // A panel-event trigger whose action is anything other than exactly
                            // ActivateEvent is rejected here, and the view moves to the triggers
                            // tab.
                            this._triggers.SetErrorInGrid(actionItem, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.BadActionOnPanelEvent);
                            this.tabControlDoor.SelectedTab = this.tabPageTriggers;
                            return false;
                        }
                    }
                }

                // Also reached when the container holds no live action items at all, so an empty
                // trigger list passes.
                return true;
            }
            catch (DataServiceException ex)
            {
                // A DataServiceException whose message is exactly "WrongPanel" ends validation
                // with false. In that case no grid row is marked and the tab is not changed.
                if (ex.Message.Equals("WrongPanel"))
                    return false;
                // Any other DataServiceException is passed on to the caller. Exceptions of other
                // types are not caught here at all.
                throw ex;
            }
        }
    }
}
