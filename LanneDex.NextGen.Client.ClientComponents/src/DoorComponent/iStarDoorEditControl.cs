/*
 * Provides the edit control for iStar doors, built on the CC8x door editor. At run time the
 * constructor attaches a Load handler. That handler subscribes the UI events, sets filters on the
 * selection controls and binds data. It then shows, hides or dims parts of the form by template
 * flag, Ultra controller, PIM485 and Aperio485 boards, offline IPACM boards and conditional access
 * support. The DataObject setter swaps in another door while keeping the current ParentID. Saving
 * runs the base save, then iStar-specific validation that can cancel it, and GetTrigger builds the
 * trigger properties and action constraints from the same board checks.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using static LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using CrossFireActions = LanneDex.CrossFire.Client.Actions;
using NextGenActions = LanneDex.NextGen.Client.Actions;

namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    using Personnel = LanneDex.NextGen.Common.SecurityObjects.Personnel;
	public partial class iStarDoorEditControl : CC8xDoorEditControl
	{
		public iStarDoorEditControl()
		{
			// Load reads the door object, so the handler is attached only outside design mode and
			// the Load logic never runs in the forms designer.
			if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
			{
				base.Load += this.iStarDoorEditControl_Load;
			}
		}

		public override void Saving(object sender, SaveObjectEventArgs args)
		{
			// The base save runs first, and the iStar steps below follow it in the same call.
			base.Saving(sender, args);
			// Template doors never take the maintenance mode checkbox value.
			if (!this._door.Template)
			{
				this._door.MaintenanceMode = this.maintenanceModeCheckBox.Checked;
			}
			// Errors from an earlier failed save are cleared before validation, so only the
			// problems found in this pass stay marked.
			this.CleariStarDoorSelectionControlErrors();
			// A false result from SavingiStarDoor sets Cancel on the event arguments, which stops
			// the save.
			if (!this.SavingiStarDoor())
			{
				args.CancelArgs.Cancel = true;
			}
		}

		private void CleariStarDoorSelectionControlErrors()
		{
			// Passing null to SetError removes that control's error icon; each hardware picker and
			// the hardware group box is cleared this way.
			this.selectionControlDSM.FormErrorProvider.SetError(this.selectionControlDSM, null);
			this.selectionControlDoorLock.FormErrorProvider.SetError(this.selectionControlDoorLock, null);
			this.selectionControlAltShunt.FormErrorProvider.SetError(this.selectionControlAltShunt, null);
			this.selectionControlShuntExpiration.FormErrorProvider.SetError(this.selectionControlShuntExpiration, null);
			this.selectionControlRTE.FormErrorProvider.SetError(this.selectionControlRTE, null);
			this.selectionControlEntranceReader.FormErrorProvider.SetError(this.selectionControlEntranceReader, null);
			this.selectionControlExitReader.FormErrorProvider.SetError(this.selectionControlExitReader, null);
			this.groupBoxHardware.FormErrorProvider.SetError(this.groupBoxHardware, null);
		}

		public override void GetTrigger()
		{
			// The list is rebuilt on every call, so calling again does not duplicate entries.
			// Example: for an iStarController door with neither PIM485 nor Aperio485 boards, the
			// list ends as AdmitStatus, AlarmStateStatus, DoubleSwipeStatus, ModeStatus,
			// OpenStatus, the four alarm and tamper statuses, and RejectLimitReachedStatus, 10 in
			// all. With an Aperio485 board it holds only AdmitStatus, AlarmStateStatus, OpenStatus
			// and RejectLimitReachedStatus.
			this._triggerPropertyList = new List<string>();
			this._triggerPropertyList.Add("AdmitStatus");
			this._triggerPropertyList.Add("AlarmStateStatus");
			if (!this.ContainsPIM485() && !this.ContainsAperio485())
			{
				this._triggerPropertyList.Add("DoubleSwipeStatus");
			}
			if (!this.ContainsAperio485())
			{
				this._triggerPropertyList.Add("ModeStatus");
			}
			this._triggerPropertyList.Add("OpenStatus");
			// This test uses ControllerClassType, while the objClass choice below uses ClassType.
			if (this._CC8xDoor.ControllerClassType == typeof(iStarController) && !this.ContainsPIM485() && !this.ContainsAperio485())
			{
				this._triggerPropertyList.Add("DoorOpenAlarmStatus");
				this._triggerPropertyList.Add("LockUnsecuredStatus");
				this._triggerPropertyList.Add("LockTamperStatus");
				this._triggerPropertyList.Add("DSMTamperStatus");
			}
			this.SetupConsecutiveRejectTriggers();
			this._triggers.ValidProperties = this._triggerPropertyList;
			string argument = string.Empty;
			// The string has no placeholders, so the format call returns it unchanged; it becomes
			// the constraint argument for both event activation actions.
			argument = string.Format("Template = 0", new object[0]);
			this._triggers.AddActionConstraint(typeof(CrossFireActions.ActivateEvent), true, argument, new object[0], true);
			this._triggers.AddActionConstraint(typeof(CrossFireActions.ActivateEventOutsideTimeSpec), true, argument, new object[0], true);
			string objClass = string.Empty;
			// objClass stays empty unless the door's class type is iStarController or iStarDoor,
			// and it is passed in that form to all four TriggerUtilities calls.
			if (this._CC8xDoor.ClassType == typeof(iStarController) || this._CC8xDoor.ClassType == typeof(iStarDoor))
			{
				objClass = typeof(iStarController).ToString();
			}
			NextGenActions.TriggerUtilities.GetBaseTriggerActions(this._triggers, objClass, false);
			NextGenActions.TriggerUtilities.GetSharedTriggerActions(this._triggers, objClass, true);
			NextGenActions.TriggerUtilities.GetIStarTriggerActions(this._triggers, objClass, true);
			NextGenActions.TriggerUtilities.GetIStarDoorTriggerActions(this._triggers, objClass, true);
			// These removals come after the TriggerUtilities calls, so a door with a PIM485 board
			// ends without the keypad and PIN command constraints.
			if (this.ContainsPIM485())
			{
				this._triggers.RemoveActionConstraint(typeof(NextGenActions.EnableKeypadCommand));
				this._triggers.RemoveActionConstraint(typeof(NextGenActions.DisableKeypadCommand));
				this._triggers.RemoveActionConstraint(typeof(NextGenActions.EnablePin));
				this._triggers.RemoveActionConstraint(typeof(NextGenActions.DisablePin));
			}
		}

		private void SetupConsecutiveRejectTriggers()
		{
			// Adds one property; it always ends up in the list whatever boards the door has.
			this._triggerPropertyList.Add("RejectLimitReachedStatus");
		}

		public override IDataServiceObject DataObject
		{
			get
			{
				return this._iStarDoor;
			}
			// With a door already loaded, an incoming IiStarDoor gets the current ParentID copied
			// onto it before the swap. Its class types are then set, double swipe permissions and
			// component settings rebuilt, input link rows cleared and the auto-fill flag reset. A
			// value that is not an IiStarDoor leaves _iStarDoor unchanged but still reaches
			// base.DataObject.
			set
			{
				if (this._iStarDoor != null)
				{
					IiStarDoor iStarDoor = value as IiStarDoor;
					if (iStarDoor != null)
					{
						value.Property["ParentID"] = this._iStarDoor.ParentID;
						this._iStarDoor = iStarDoor;
						this._iStarDoor.ParentClassType = typeof(iStarController);
						this._iStarDoor.ControllerClassType = typeof(iStarController);
						this.SetDoubleSwipePermissions();
						this.InitializeDoorComponentSettings();
						this.dgvDoorInputLink.Rows.Clear();
						this._createdAutoFillAperioDoor = false;
					}
				}
				else
				{
					// The first assignment takes the value as it comes and only sets its
					// controller class type.
					this._iStarDoor = (value as IiStarDoor);
					this._iStarDoor.ControllerClassType = typeof(iStarController);
				}
				base.DataObject = value;
				// Template doors get their timing checkboxes set up in the Load template branch
				// instead.
				if (!this._iStarDoor.Template)
				{
					this.InitializeTimingOptionCheckBoxes();
				}
				Utilities.XFTrace(DoorEditControl._traceSwitch, TraceLevel.Verbose, new object[]
				{
					"New iStarDoor DataObject Set"
				});
			}
		}

		/// <summary>
		/// Shared by five radio buttons, so every change recomputes all dependent state. When None
		/// is unchecked and InGroup is not chosen, Clearance gets checked, so one of the two is
		/// always selected.
		/// </summary>
		private void radioButton_CheckedChanged(object sender, EventArgs e)
		{
			if (this.radioButtonNone.Checked)
			{
				this.radioButtonInGroup.Enabled = false;
				this.radioButtonClearance.Enabled = false;
				this.radioButtonInGroup.Checked = false;
				this.radioButtonClearance.Checked = false;
			}
			else
			{
				this.radioButtonInGroup.Enabled = true;
				this.radioButtonClearance.Enabled = true;
				if (!this.radioButtonInGroup.Checked)
				{
					this.radioButtonClearance.Checked = true;
				}
			}
			// The personnel group box is usable only in InGroup mode.
			this.groupBoxPersonnel.Enabled = this.radioButtonInGroup.Checked;
			// The second group picker and its label follow two-person mode only once a first group
			// has been chosen.
			if (this.groupBoxPersonnel.Enabled && !string.IsNullOrEmpty(this.selectionControlPersonnelGroup.Text))
			{
				this.personnelGroup2.Enabled = this.rbTwoPersonMode.Checked;
				this.lblGrp2.Enabled = this.rbTwoPersonMode.Checked;
			}
			// Leaving InGroup resets both group pickers' text and value, so no group stays tied to
			// the door.
			if (!this.radioButtonInGroup.Checked)
			{
				if (!string.IsNullOrEmpty(this.selectionControlPersonnelGroup.Text))
				{
					this.selectionControlPersonnelGroup.ResetText();
					this.selectionControlPersonnelGroup.Value = new ObjectKey(typeof(Group), 0);
				}
				if (!string.IsNullOrEmpty(this.personnelGroup2.Text))
				{
					this.personnelGroup2.ResetText();
					this.personnelGroup2.Value = new ObjectKey(typeof(Group), 0);
				}
			}
			// Priority settings are shown and enabled only in toggle mode.
			this.groupBoxPriorityAndOthers.Enabled = this.rbToggleMode.Checked;
			this.groupBoxPriorityAndOthers.Visible = this.rbToggleMode.Checked;
			if (this.radioButtonNone.Checked && !string.IsNullOrEmpty(this.selectionControlSchedule.Text))
			{
				this.selectionControlSchedule.ResetText();
				this.selectionControlSchedule.Value = new ObjectKey(typeof(TimeSpec), 0);
			}
			// Error icons on both group pickers are cleared after every change, and the null
			// checks guard each picker and its error provider.
			if (this.selectionControlPersonnelGroup != null && this.selectionControlPersonnelGroup.FormErrorProvider != null)
			{
				this.selectionControlPersonnelGroup.FormErrorProvider.SetError(this.selectionControlPersonnelGroup, null);
			}
			if (this.personnelGroup2 != null && this.personnelGroup2.FormErrorProvider != null)
			{
				this.personnelGroup2.FormErrorProvider.SetError(this.personnelGroup2, null);
			}
			// All three conditional access inputs share the one ConditionalAccessEnabled result.
			bool enabled = this.ConditionalAccessEnabled();
			this.selectionControlConditionalAccessEvent.Enabled = enabled;
			this.selectionControlConditionalAccessSchedule.Enabled = enabled;
			this.numericConditionalAccessResponseTime.Enabled = enabled;
		}

		private void selectionControlConditionalAccessEvent_AcceptHandler(object sender, EventArgs e)
		{
			// A chosen conditional access event locks the InGroup and Clearance buttons, and
			// clearing it unlocks them. Load applies the same rule to stored request event and
			// schedule IDs.
			if (!string.IsNullOrEmpty(this.selectionControlConditionalAccessEvent.Text))
			{
				this.radioButtonInGroup.Enabled = false;
				this.radioButtonClearance.Enabled = false;
				return;
			}
			this.radioButtonInGroup.Enabled = true;
			this.radioButtonClearance.Enabled = true;
		}

		private void textBoxIntrusionZoneName_BindingContextChanged(object sender, EventArgs e)
		{
			// Attached only when Area is supported. An empty zone name clears the zone direction
			// whenever the binding context changes.
			if (string.IsNullOrEmpty(this.textBoxIntrusionZoneName.Text))
			{
				this.textBoxZoneDirection.Text = string.Empty;
			}
		}

		private void iStarDoorEditControl_Load(object sender, EventArgs e)
		{
			this.radioButtonNone.CheckedChanged += this.radioButton_CheckedChanged;
			this.radioButtonClearance.CheckedChanged += this.radioButton_CheckedChanged;
			this.radioButtonInGroup.CheckedChanged += this.radioButton_CheckedChanged;
			this.rbToggleMode.CheckedChanged += this.radioButton_CheckedChanged;
			this.rbTwoPersonMode.CheckedChanged += this.radioButton_CheckedChanged;
			this.numericConditionalAccessResponseTime.Validating += this.ConditionalAccessResponseTime_Validating;
			this.SetDoubleSwipePermissions();
			this.selectionControlPersonnelGroup.ObjectType = typeof(Group);
			this.personnelGroup2.ObjectType = typeof(Group);
			// args holds the Personnel type's full name, bound to the "?" in the where clause, so
			// both group pickers list only groups of that GroupType.
			object[] args = new object[]
			{
				typeof(Personnel).FullName
			};
			this.selectionControlPersonnelGroup.WhereClause = "GroupType = ?";
			this.selectionControlPersonnelGroup.SetCollectionArgs(args);
			this.selectionControlPersonnelGroup.AcceptHandler += this.selectionControlPersonnelGroup_AcceptHandler;
			this.selectionControlSchedule.ObjectType = typeof(TimeSpec);
			this.personnelGroup2.AcceptHandler += this.personnelGroup2_AcceptHandler;
			this.personnelGroup2.WhereClause = "GroupType = ?";
			this.personnelGroup2.SetCollectionArgs(args);
			this.SetupDoubleSwipeDataBinding();
			// int.MinValue is taken as an unset priority and replaced by 75 before the form shows
			// it.
			if (this._iStarDoor.DoubleSwipePriority == -2147483648)
			{
				this._iStarDoor.DoubleSwipePriority = 75;
			}
			// A decimal built from four zero ints is 0, so the priority spinner's minimum is zero.
			this.numericPriority.Minimum = new decimal(new int[4]);
			this.SetupUnboundTooltips();
			this.textBoxUnlockGrace.Validating += this.textBoxUnlockGrace_Validating;
			this.SetupDoorMonitoringDataBinding();
			this.SetupAdvancedDoorMonitoringStatusDataBinding();
			this.textBoxConditionalAccessStatus.DataBindings.Add(new Binding("Text", this.DoorBindingSource, "ConditionalAccessStatus", false));
			this.toolStripButtonAddDoorInputLink.Click += this.toolStripButtonAddDoorInputLink_Click;
			this.toolStripButtonRemoveDoorInputLink.Click += this.toolStripButtonRemoveDoorInputLink_Click;
			this.InitializeDoorInputLinks();
			// Door monitoring is turned off when its option is not licensed.
			if (!this.IsDoorMonitoringOptionLicensed())
			{
				this.DisableDoorMonitoring();
			}
			this.selectionControlConditionalAccessSchedule.ObjectType = typeof(TimeSpec);
			this.selectionControlConditionalAccessEvent.ObjectType = typeof(XFEvent);
			this.SetupConditionalAccessDataBindings();
			// Limits the event picker to this door's controller. For ControllerID 12 the clause
			// reads "ControllerID > 0 AND ControllerID = 12 "; a zero or negative ID matches no
			// events.
			this.selectionControlConditionalAccessEvent.WhereClause = string.Format("ControllerID > 0 AND ControllerID = {0} ", this._iStarDoor.ControllerID);
			this.selectionControlConditionalAccessEvent.AcceptHandler += this.selectionControlConditionalAccessEvent_AcceptHandler;
			this.InitializeRandomScreeningControl();
			// Template doors return here, so everything below applies only to real doors.
			// Templates also lose the conditional access tab.
			if (this._iStarDoor.Template)
			{
				this.LoadBaseTemplateEditor();
				this.checkBoxShuntFullTime.Enabled = true;
				this.InitializeTimingOptionCheckBoxes();
				this.tabControlDoor.TabPages.Remove(this.tabPageConditionalAccess);
				return;
			}
			// A non-template door needs a controller class type; without one, an error is traced
			// and loading stops with a DataServiceException.
			if (this._iStarDoor.ControllerClassType == null)
			{
				Utilities.XFTrace(DoorEditControl._traceSwitch, TraceLevel.Error, new object[]
				{
					"Null controller type in door load."
				});
				throw new DataServiceException(Resources.NullControllerTypeInDoorLoad);
			}
			this.SetControlsVisiblewithLiveData();
			this.SetAdvancedDoorMonitoringStatusValuesandLabelToNotShownNotLive();
			// Random screening, two-person mode and the second group picker are visible only on
			// Ultra controllers.
			if (this._iStarDoor.IsControllerUltra())
			{
				this.randomScreeningControl1.Visible = true;
				this.rbTwoPersonMode.Visible = true;
				this.personnelGroup2.Visible = true;
				this.lblGrp2.Visible = true;
			}
			else
			{
				this.randomScreeningControl1.Visible = false;
				this.rbTwoPersonMode.Visible = false;
				this.personnelGroup2.Visible = false;
				this.lblGrp2.Visible = false;
			}
			if (DataUtilities.IsSupportedInVersion(typeof(Area)))
			{
				this.textBoxIntrusionZoneName.BindingContextChanged += this.textBoxIntrusionZoneName_BindingContextChanged;
				this.textBoxEntryAreaName.Visible = true;
				this.textBoxExitAreaName.Visible = true;
				this.labelEntryAreaName.Visible = true;
				this.labelExitAreaName.Visible = true;
				this.InitializeZoneAndAreasTab();
			}
			// The returned flag both skips the secondary reader bindings below and is passed to
			// the inbound reader setup.
			bool hasIPIMforPIM = this.DimControlsIfPIM485Wireless();
			this.ConfigureForAperio485();
			this._supportSecondaryReader = this._door.SupportSecondaryReader();
			// Secondary reader values are bound only when the door supports them and the PIM485
			// dimming reported false.
			if (this._supportSecondaryReader && !hasIPIMforPIM)
			{
				this.selectionControlSecondaryInboundReader.DisableNewOption = true;
				this.selectionControlSecondaryOutboundReader.DisableNewOption = true;
				this.selectionControlSecondaryInboundReader.DataBindings.Add(new Binding("Value", this.DoorBindingSource, "SecondaryInReaderObjectKey", true));
				this.selectionControlSecondaryOutboundReader.DataBindings.Add(new Binding("Value", this.DoorBindingSource, "SecondaryOutReaderObjectKey", true));
			}
			// New doors get selection and accept handlers on the secondary reader pickers and
			// start with no static display list. Existing doors run the two setup methods instead.
			if (this._iStarDoor.State == ObjectState.New)
			{
				this.selectionControlSecondaryInboundReader.SelectionPressedHandler += this.selectionControlSecondaryInboundReader_SelectionPressedHandler;
				this.selectionControlSecondaryInboundReader.AcceptHandler += this.selectionControlSecondaryInboundReader_AcceptHandler;
				this.selectionControlSecondaryOutboundReader.SelectionPressedHandler += this.selectionControlSecondaryOutboundReader_SelectionPressedHandler;
				this.selectionControlSecondaryOutboundReader.AcceptHandler += this.selectionControlSecondaryOutboundReader_AcceptHandler;
				this.SetupSecondaryInboundReaderVisibility(false);
				this.SetupSecondaryOutboundReaderVisibility(false);
				this.selectionControlSecondaryInboundReader.StaticDisplayList = null;
				this.selectionControlSecondaryOutboundReader.StaticDisplayList = null;
			}
			else
			{
				this.SecondaryInboundReaderSetup(hasIPIMforPIM);
				this.SecondaryOutboundReaderSetup();
			}
			// This fills _IPACMBoardsInOfflineModeOnForThisController, which the next line counts,
			// so the two calls must stay in this order.
			this.ContainsIPACMBoardInOfflineModeOn();
			this._controllerHasIPACMBoardsinOfflineModeOn = (this._IPACMBoardsInOfflineModeOnForThisController.Count > 0);
			// Only existing doors on a controller with offline IPACM boards are validated. The
			// reader types start as UnsupportedReader, and the check fills board ID, error code
			// and both reader types through out parameters.
			if (this._controllerHasIPACMBoardsinOfflineModeOn && this._iStarDoor.State != ObjectState.New)
			{
				this._outReaderType = ReaderTypes.UnsupportedReader;
				this._inReaderType = ReaderTypes.UnsupportedReader;
				this._IsValidOfflineIPACMDoor = this._iStarDoor.CheckForValidOfflineModeIPACMDoor(out this._BoardID, out this.errorCode, out this._inReaderType, out this._outReaderType);
				if (this._IsValidOfflineIPACMDoor)
				{
					// On a valid offline door, each offline flag is true when the matching ID is
					// positive.
					this._hasOfflineDSM = (this._dsmInputId > 0);
					this._hasOfflineDLR = (this._doorLockId > 0);
					this._hasOfflineRTE = (this._rteInputId > 0);
					this._hasOfflineETR = (this._inReaderId > 0);
					this._hasOfflineEXT = (this._outReaderId > 0);
				}
			}
			// Controllers without conditional access support lose the tab and hide the status box.
			// Its live data is also switched off.
			if (!this._iStarDoor.IsControllerSupportConditionalAccess())
			{
				this.tabControlDoor.TabPages.Remove(this.tabPageConditionalAccess);
				this.labelConditionalAccessStatus.Visible = false;
				this.textBoxConditionalAccessStatus.Visible = false;
				this.textBoxConditionalAccessStatus.LiveData = false;
			}
			// An Unknown double swipe permission counts as unset, like Default; any other
			// permission, or a wireless lock board, turns conditional access off.
			if (this.ContainsAperio485() || this.ContainsPIM485() || (this._iStarDoor.DoubleSwipePermission != DoubleSwipePermission.Default && this._iStarDoor.DoubleSwipePermission != DoubleSwipePermission.Unknown))
			{
				this.EnableConditionalAccessControls(false);
			}
			// A stored request event or schedule locks the InGroup and Clearance buttons, as the
			// event accept handler does.
			if (this._iStarDoor.ConditionalAccessRequestEventID > 0 || this._iStarDoor.ConditionalAccessScheduleID > 0)
			{
				this.radioButtonClearance.Enabled = false;
				this.radioButtonInGroup.Enabled = false;
			}
			this.SetupSelectionControlHandlers();
			this.SetupTriggerHandlers();
			// Non-Ultra controllers hide the secondary reader pickers even if they were bound
			// above.
			if (!this._iStarDoor.IsControllerUltra())
			{
				this.selectionControlSecondaryInboundReader.Visible = false;
				this.selectionControlSecondaryOutboundReader.Visible = false;
				this.labelSecondaryInboundReader.Visible = false;
				this.labelSecondaryOutboundReader.Visible = false;
			}
			// Existing Ultra doors that pass offline IPACM validation have door monitoring
			// disabled at load.
			if (this._iStarDoor.State != ObjectState.New && this._iStarDoor.IsControllerUltra() && this._IsValidOfflineIPACMDoor)
			{
				this.DisableDoorMonitoring();
			}
			// Attached last, after the monitoring state above has been settled.
			this.tabControlDoor.SelectedIndexChanged += this.TabControlDoor_SelectedIndexChanged;
		}

		private void TabControlDoor_SelectedIndexChanged(object sender, EventArgs e)
		{
			TabPage selectedTab = this.tabControlDoor.SelectedTab;
			HelpProvider componentHelpProvider = this.ComponentHelpProvider;
			// New doors are checked here each time the monitoring tab is selected, with the same
			// Ultra and valid offline conditions that Load uses for existing doors.
			if (selectedTab == this.tabPageDoorMonitoring && this._iStarDoor.State == ObjectState.New && this._iStarDoor.IsControllerUltra() && this._IsValidOfflineIPACMDoor)
			{
				this.DisableDoorMonitoring();
			}
		}

		private const int LINK_COLUMN_NAME = 0;

		private const int LINK_COLUMN_LINKTYPE = 1;

		/// <summary>
		/// Holds the door as an IiStarDoor; the DataObject setter keeps it and the base data object
		/// in step.
		/// </summary>
		private IiStarDoor _iStarDoor;

		/// <summary>
		/// Enum.Parse finds the PreAdmit member, and the "D" format turns it into its numeric value
		/// as a decimal string.
		/// </summary>
		private string ADMIT_STATUS_PREADMIT_VALUE = string.Format("{0:D}", Enum.Parse(typeof(DoorAdmitStatus), "PreAdmit"));

		/// <summary>
		/// Filled by ContainsIPACMBoardInOfflineModeOn during Load; a non-empty list sets
		/// _controllerHasIPACMBoardsinOfflineModeOn.
		/// </summary>
		private List<int> _IPACMBoardsInOfflineModeOnForThisController = new List<int>();

		private List<int> _IPACMBoardsInOnlineModeOnForThisController = new List<int>();

		private List<int> _DevicePortsInOfflineModeOnForThisController = new List<int>();

		private List<int> _usedIPACMBoardsInOfflineModeInThisDoor = new List<int>();

		private List<int> _usedDevicePortsInOfflineModeInThisDoor = new List<int>();

		/// <summary>
		/// Reset to false whenever the DataObject setter swaps in another door.
		/// </summary>
		private bool _createdAutoFillAperioDoor;

		private bool _controllerHasIPACMBoardsinOfflineModeOn;

		/// <summary>
		/// Set only by the offline IPACM validation in Load, and it gates disabling door monitoring
		/// both at load and on tab change.
		/// </summary>
		private bool _IsValidOfflineIPACMDoor;

		private string _secondaryreaderWhereClause = string.Empty;

		private List<DataServiceObject> _BLEReaders = new List<DataServiceObject>();

		private bool _dimmedNonIPACMDoorControls;

		private int _countBLEPrimaryReaders;

		private int _secondaryInReaderID;

		private int _secondaryOutReaderID;

		private bool _supportSecondaryReader;

		/// <summary>
		/// _BoardID, errorCode and the two reader type fields are the out targets of
		/// CheckForValidOfflineModeIPACMDoor.
		/// </summary>
		private int _BoardID;

		/// <summary>
		/// The five offline flags are set only when that validation succeeds.
		/// </summary>
		private bool _hasOfflineDSM;

		private bool _hasOfflineDLR;

		private bool _hasOfflineRTE;

		private bool _hasOfflineETR;

		private bool _hasOfflineEXT;

		private ReaderTypes _outReaderType;

		private ReaderTypes _inReaderType;

		private OfflineIPACMDoorValidationErrorTypes errorCode;

		/// <summary>
		/// {0} takes the controller ID and {1} the board ID. The DSM clause and the RTE clause
		/// further down differ only in SlotIndex, 1 versus 2.
		/// </summary>
		private const string _OfflineModeDSMWhereClause = "ControllerID = {0} and InputType = 6 and BoardID = {1} and BoardClassType = 'LanneDex.NextGen.Common.SecurityObjects.iStarUltraIPACMBoard' AND SlotIndex = 1";

		private const string _OfflineModeDLRWhereClause = "ControllerID = {0} and OutputType = 5 and BoardID = {1} and BoardClassType = 'LanneDex.NextGen.Common.SecurityObjects.iStarUltraIPACMBoard' AND SlotIndex = 1";

		/// <summary>
		/// The device port clauses use BoardID &lt;&gt; {3} to exclude that board, while the IPACM
		/// board clauses require BoardID = {3}. {1} is the class type and {2} the reader type.
		/// </summary>
		private const string _OfflineModeENTDevicePortWhereClause = "ControllerID = {0} and BoardClassType = 'LanneDex.NextGen.Common.SecurityObjects.iStarComBoard' AND  ClassType = '{1}' AND Address = 0 and ReaderType = {2} and BoardID <> {3}";

		private const string _OfflineModeENTIPACMBoardWhereClause = "ControllerID = {0} and BoardClassType = 'LanneDex.NextGen.Common.SecurityObjects.iStarUltraIPACMBoard' AND  ClassType = '{1}' AND SlotIndex = 1 and ReaderType = {2} and BoardID = {3}";

		private const string _OfflineModeRTEWhereClause = "ControllerID = {0} and InputType = 6 and BoardID = {1} and BoardClassType = 'LanneDex.NextGen.Common.SecurityObjects.iStarUltraIPACMBoard' AND SlotIndex = 2";

		private const string _OfflineModeEXTWhereClause = "ControllerID = {0} and BoardClassType = 'LanneDex.NextGen.Common.SecurityObjects.iStarUltraIPACMBoard' AND  ClassType = '{1}' AND SlotIndex = 2 and ReaderType = {2} and BoardID = {3}";

		private const string _OfflineModeEXTDevicePortWhereClause = "ControllerID = {0} and BoardClassType = 'LanneDex.NextGen.Common.SecurityObjects.iStarComBoard' AND  ClassType = '{1}' AND Address = 0 and ReaderType = {2} and BoardID <> {3}";

		private const string _OfflineModeEXTIPACMBoardWhereClause = "ControllerID = {0} and BoardClassType = 'LanneDex.NextGen.Common.SecurityObjects.iStarUltraIPACMBoard' AND  ClassType = '{1}' AND SlotIndex = 2 and ReaderType = {2} and BoardID = {3}";

		/// <summary>
		/// Matches the single object whose ID is {0}.
		/// </summary>
		private const string _OfflineModeCurrentSelection = "ObjectID = {0}";

		/// <summary>
		/// Alt shunt and shunt expiration both select OutputType 5 outputs at SlotIndex 20 on the
		/// given IPACM board.
		/// </summary>
		private const string _OfflineModeAltShuntWhereClause = "ControllerID = {0} and OutputType = 5 and BoardID = {1} and BoardClassType = 'LanneDex.NextGen.Common.SecurityObjects.iStarUltraIPACMBoard'AND SlotIndex = 20";

		private const string _OfflineModeShuntExpirationWhere = "ControllerID = {0} and OutputType = 5 and BoardID = {1} and BoardClassType = 'LanneDex.NextGen.Common.SecurityObjects.iStarUltraIPACMBoard' AND SlotIndex = 20";
	}
}
