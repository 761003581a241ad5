using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using LanneDex.CrossFire.Client.ClientComponents.GroupsUtilities;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ResourceUtility;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using ControlLibrary = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;

namespace LanneDex.NextGen.Client.ClientComponents.iStarIntrusionZoneComponent
{
    using Personnel = LanneDex.NextGen.Common.SecurityObjects.Personnel;
    public partial class iStarIntrusionZoneEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ISupportedCommonTabs
    {
        #region Public Members
        public string HelpNameSpace { get { return Utility.GetHelpNameSpace("help\\MainHelp.chm"); } }
        public string HelpKeyWord { get { return "AreaZones.chm::/IntrusionZone.htm"; } }
        protected IiStarIntrusionZone _intrusionZone;

        /// <summary>
        /// The data object bound to this control
        /// </summary>
        public virtual IDataServiceObject DataObject
        {
            get
            {
                return _intrusionZone;
            }
            set
            {
                // The trace call is kept because it flushes buffered data when the bound object is
                // replaced.
                Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "New iStarIntrusionZone DataObject Set"); // this trace needed to flush the data in the buffer if DataObject replaced

                if (null != _intrusionZone)  // There is an existing object bound
                {
                    // Need to set to a new instance of the class or else you will
                    // have issues with the original IdeaBlade Dynamic Proxy overwriting
                    // the properties in the datagridview.  To reproduce this, simply do
                    // a save as new in the intrusion zone editor.
                    IiStarIntrusionZone newIiStarIntrusionZone = value as IiStarIntrusionZone;
                    newIiStarIntrusionZone.Container.Clear();
                    SetSaveAndNewProperties(newIiStarIntrusionZone);
                    _intrusionZone = newIiStarIntrusionZone;
                }
                {
                    // This block always runs, so the field ends up holding the cast of the
                    // incoming value in both cases.
                    _intrusionZone = value as IiStarIntrusionZone;
                }

                // The binding source is pointed at the new object before the reset so the reset
                // works on the current record.
                IntrusionZoneBindingSource.DataSource = value;

                ResetDataObject();

                var unusedVariable = _intrusionZone.Template;
            }
        }
        /// <summary>
        /// A tool for implementing field validation.  The 
        /// implementation is fairly uniform using the Validating event.  
        /// For example, in the event handler, set the error icon at the 
        /// appropriate control to: IntrusionZoneErrorProvider.SetError(controlref, value);
        /// where controlref is the problem control
        /// </summary>
        public ErrorProvider ComponentErrorProvider { get { return IntrusionZoneErrorProvider; } }
        /// <summary>
        /// A binding source derived from IdeaBlade, which deals with populating the
        /// form with intended values based on format.  The control bindings themselves
        /// are set by the Shell client.
        /// </summary>
        public BindingSource ComponentBindingSource { get { return IntrusionZoneBindingSource; } }
        /// <summary>
        /// Help support for this component
        /// </summary>
        public HelpProvider ComponentHelpProvider { get { return IntrusionZoneHelpProvider; } }
        /// <summary>
        /// Support for tooltips on this component
        /// </summary>
        public ToolTip ComponentToolTip { get { return IntrusionZoneToolTip; } }

        /// <summary>
        /// For defining the behavior characteristics of this control.
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                // A new behavior object is built on each read, so callers never share or change
                // one instance.
                ClientComponentFormBehavior formBehavior = new ClientComponentFormBehavior();
                formBehavior.PartitionEnabled = true;
                formBehavior.ShowMaintenanceMode = true;
                return formBehavior;
            }
        }

        /// <summary>
        /// Saved event handler
        /// </summary>
        /// <param name="sender">The Form</param>
        /// <param name="args">Carries the new object <see cref="SaveObjectEventArgs"/>.</param>
        public void Saved(object sender, SaveObjectEventArgs args)
        {
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Saving event handler
        /// </summary>
        /// <param name="sender">The Form</param>
        /// <param name="args">Carries the new object <see cref="SaveObjectEventArgs"/>.</param>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            if (args == null)
            {
                throw new ArgumentNullException("args");
            }

            // The check box state is copied by hand before validation so it is stored even when
            // the remaining checks pass.
            _intrusionZone.MaintenanceMode = maintenanceModeCheckBox.Checked;

            Cursor.Current = Cursors.WaitCursor;

            // Committing pending cell edits first makes the row checks below see values the user
            // typed but has not left the cell for.
            dataGridViewMonitoredInputs.EndEdit();
            dataGridViewInputs.EndEdit();
            dataGridViewEntranceDoors.EndEdit();
            dataGridViewExitDoors.EndEdit();

            // Error icons from an earlier failed save are cleared so only the problems found in
            // this pass are shown.
            ClearSelectionControlErrorProviders();


            // A missing controller stops the save at once because the door and input checks after
            // it depend on a controller being chosen.
            if (string.IsNullOrEmpty(selectionControliStarController.Text))
            {
                string errorMsg = string.Format(CultureInfo.CurrentCulture, NextGen.Client.ClientComponents.Properties.Resources.BlankiStarController);
                selectionControliStarController.FormErrorProvider.SetError(selectionControliStarController, errorMsg);
                args.CancelArgs.Cancel = true;
                tabControlIntrusionZone.SelectedTab = tabPageGeneral;
                return;
            }
            else
            {
                if (CheckForEmptyEntranceDoorRows())
                {
                    args.CancelArgs.Cancel = true;
                    tabControlIntrusionZone.SelectedTab = tabPageGeneral;
                    return;
                }

                if (CheckForEmptyExitDoorRows())
                {
                    args.CancelArgs.Cancel = true;
                    tabControlIntrusionZone.SelectedTab = tabPageGeneral;
                    return;
                }

                if (CheckForEmptyInputRows())
                {
                    args.CancelArgs.Cancel = true;
                    tabControlIntrusionZone.SelectedTab = tabPageInputs;
                    return;
                }

                if (string.IsNullOrEmpty(selectionControlDisarmInput.Text))
                {
                    // The combo index is zero-based and the method codes start at 1, so index 2
                    // gives method 3 (Input) and index 4 gives method 5 (Card and Input).
                    int disarmMethod = comboBoxDisarmMethod.SelectedIndex + 1;
                    const int Input = 3;
                    const int CardAndInput = 5;

                    // Either method that involves an input needs the disarm input; any other
                    // method leaves the blank selection stored as null instead of a stale ID.
                    if (disarmMethod == CardAndInput || disarmMethod == Input)
                    {
                        // The requested disarming method needs an input to trigger.
                        string errorMsg = string.Format(CultureInfo.CurrentCulture, NextGen.Client.ClientComponents.Properties.Resources.NoDisarmInputSelected);
                        selectionControlDisarmInput.FormErrorProvider.SetError(selectionControlDisarmInput, errorMsg);
                        args.CancelArgs.Cancel = true;
                        tabControlIntrusionZone.SelectedTab = tabPageArmDisarm;
                    }
                    else
                    {
                        // Since no input is selected AND the requested disarm mode didn't need one we set it to null (since there is none).
                        _intrusionZone.SetNull("DisarmInputID");
                    }
                }

                if (string.IsNullOrEmpty(selectionControlDisarmPersonnelGroup.Text))
                {
                    // Same zero-based to one-based shift as above: index 3 is Card (4) and index 4
                    // is Card and Input (5).
                    int disarmMethod = comboBoxDisarmMethod.SelectedIndex + 1;
                    const int Card = 4;
                    const int CardAndInput = 5;

                    // Either method that involves a card needs a personnel group to know whose
                    // cards may disarm the zone.
                    if (disarmMethod == CardAndInput || disarmMethod == Card)
                    {
                        // The requested disarming method needs a personnel group to trigger.
                        string errorMsg = string.Format(CultureInfo.CurrentCulture, NextGen.Client.ClientComponents.Properties.Resources.NoDisarmPersonnelGroupSelected);
                        selectionControlDisarmPersonnelGroup.FormErrorProvider.SetError(selectionControlDisarmPersonnelGroup, errorMsg);
                        args.CancelArgs.Cancel = true;
                        tabControlIntrusionZone.SelectedTab = tabPageArmDisarm;
                    }
                    else
                    {
                        // Since no personnel group is selected AND the requested disarm mode didn't need one we set it to null (since there is none).
                        _intrusionZone.SetNull("DisarmPersonnelGroupID");
                    }
                }

                if (string.IsNullOrEmpty(selectionControlArmingInput.Text))
                {
                    // The arm combo uses the same numbering as the disarm combo, so the same
                    // offset of one applies.
                    int armingMethod = comboBoxArmMethod.SelectedIndex + 1;
                    const int Input = 3;
                    const int CardAndInput = 5;

                    if (armingMethod == Input || armingMethod == CardAndInput)
                    {
                        // The requested arming method needs an input to trigger.
                        string errorMsg = string.Format(CultureInfo.CurrentCulture, NextGen.Client.ClientComponents.Properties.Resources.NoArmInputSelected);
                        selectionControlArmingInput.FormErrorProvider.SetError(selectionControlArmingInput, errorMsg);
                        args.CancelArgs.Cancel = true;
                        tabControlIntrusionZone.SelectedTab = tabPageArmDisarm;
                    }
                    else
                    {
                        // Since no input is selected AND the requested arm mode didn't need one we set it to null (since there is none).
                        _intrusionZone.SetNull("ArmInputID");
                    }
                }

                if (string.IsNullOrEmpty(selectionControlArmingGroup.Text))
                {
                    int armingMethod = comboBoxArmMethod.SelectedIndex + 1;
                    const int Card = 4;
                    const int CardAndInput = 5;

                    // Card (4) and Card and Input (5) need an arming personnel group; other
                    // methods clear the ID.
                    if (armingMethod == CardAndInput || armingMethod == Card)
                    {
                        // The requested arming method needs a personnel group to trigger.
                        string errorMsg = string.Format(CultureInfo.CurrentCulture, NextGen.Client.ClientComponents.Properties.Resources.NoArmPersonnelGroupSelected);
                        selectionControlArmingGroup.FormErrorProvider.SetError(selectionControlArmingGroup, errorMsg);
                        args.CancelArgs.Cancel = true;
                        tabControlIntrusionZone.SelectedTab = tabPageArmDisarm;
                    }
                    else
                    {
                        // Since no personnel group is selected AND the requested arm mode didn't need one we set it to null (since there is none).
                        _intrusionZone.SetNull("ArmPersonnelGroupID");
                    }
                }

                // Clear an unset Mode Changed Method time during the save.
                if (_intrusionZone.ModeChangedMethodOccuredTime == PlatformValues.MinDate)
                {
                    _intrusionZone.SetNull("ModeChangedMethodOccuredTime");
                }
            }

            // Only minutes and seconds of the picker are kept; a picker showing 00:02:30 gives a
            // delay of 2 minutes 30 seconds, and any hour part is dropped.
            _intrusionZone.EntranceDelayTime = new TimeSpan(0, dateTimePickerDisarmDelay.Value.Minute, dateTimePickerDisarmDelay.Value.Second);
            _intrusionZone.ExitDelayTime = new TimeSpan(0, dateTimePickerArmingDelay.Value.Minute, dateTimePickerArmingDelay.Value.Second);

            // The delay, trigger and flag checks run even after an earlier check cancelled, so
            // every failing field gets its error icon in one save attempt.
            if (!dateTimePickerArmingDelayValidation())
            {
                args.CancelArgs.Cancel = true;
            }

            if (!dateTimePickerDisarmingDelayValidation())
            {
                args.CancelArgs.Cancel = true;
            }

            if (!ValidateTriggers())
            {
                args.CancelArgs.Cancel = true;
            }

            // This check is the only one after the delays that also switches to the Inputs tab, so
            // it runs last to leave that tab showing.
            if (CheckForConflictingFlagsOnControlledInputRows())
            {
                args.CancelArgs.Cancel = true;
                tabControlIntrusionZone.SelectedTab = tabPageInputs;
                return;
            }
        }

        /// <summary>
        /// Canceled event handler
        /// </summary>
        /// <param name="sender">The Form</param>
        /// <param name="args">The <see cref="EventArgs"/>.</param>
        public void Canceled(object sender, EventArgs args)
        {
        }

        // Suppresses the DataGridView error dialog for argument errors raised by the grids.
        private void dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Only argument errors are suppressed; any other grid data error still reaches the
            // default handling.
            if (e.Exception.GetType() == typeof(ArgumentException))
                e.ThrowException = false;
        }

        /// <summary>
        /// The common tabs shown for this component
        /// </summary>
        public ICommonTab[] CommonTabs
        {
            get
            {
                return new ICommonTab[] { new StateImagesPage() };
            }
        }

        /// <summary>
        /// The tab control hosting the pages of this component
        /// </summary>
        public TabControl CrossfireControlTabControl
        {
            get
            {
                return tabControlIntrusionZone;
            }
        }

        private void tabPageGroups_Enter(object sender, EventArgs e)
        {
            if (null != groupBoxGroups)
            {
                // Groups are loaded when the tab is entered, so they reflect the object ID bound
                // at that moment.
                GroupsPage.InitializeGroups(_intrusionZone.ObjectID, groupBoxGroups, typeof(iStarIntrusionZone).FullName);
            }
        }
        #endregion
        #region Protected Members
        protected ActionControl _triggers = null;
        private ObjectKey _currentArmInputKey = null;
        private ObjectKey _currentDisarmInputKey = null;
        protected List<string> _triggerPropertyList = null;

        // Entrance Door Groups Columns
        private const int ENTRANCEEXIT_DOOR_COLUMN = 0;
        private const int ENTRANCEEXIT_ARMSTATE_COLUMN = 1;
        private const int ENTRANCEEXIT_DISARMSTATE_COLUMN = 2;
        private const int ENTRANCEEXIT_CARDCONTROL_COLUMN = 3;
        private const int ENTRANCEEXIT_DISPLAYMODE_COLUMN = 4;
        private const int ENTRANCEEXIT_DISPLAYNAME_COLUMN = 5;

        // Controlled Input Groups Columns
        private const int INPUTS_INPUT_COLUMN = 0;
        private const int INPUTS_TRIGGER_COLUMN = 1;
        private const int INPUTS_SHUNT_COLUMN = 2;
        private const int INPUTS_PROTECTED_COLUMN = 3;
        private const int INPUTS_DISPLAYNAME_COLUMN = 4;

        // Monitored Input Groups Columns
        private const int MONITOREDINPUT_INPUT_COLUMN = 0;
        private const int MONITOREDINPUT_DISPLAYNAME_COLUMN = 1;

        /// <summary>
        /// Schedule ID used for the always-active schedule.
        /// </summary>
        private const int ALWAYS_SCHEDULE_ID = 2;

        /// <summary>
        /// The placeholders are filled with an input type and a controller ID, so only non-template
        /// inputs on the selected controller are offered.
        /// </summary>
        protected string _baseControlledInputWhereClause = "Template = 0 and InputType = {0} and ControllerID = {1}";
        protected string _baseInputWhereClause = "Template = 0 and InputType = {0} and ControllerID = {1}";
        [CLSCompliant(false)]
        protected Dictionary<int, iStarDoor> unavailableDoors = new Dictionary<int, iStarDoor>();
        [CLSCompliant(false)]
        protected Dictionary<int, iStarInput> unavailableInputs = new Dictionary<int, iStarInput>();
        // Holds the user selectable inputs based on the current controller
        [CLSCompliant(false)]
        protected Dictionary<int, iStarInput> availableInputs = new Dictionary<int, iStarInput>();

        // This dictionary will be used for conversion of the under-the-covers monitored input names
        // to friendly display names.
        private Dictionary<string, string> _monitoredInputDisplayNames = new Dictionary<string, string>();

        #endregion
        #region Designer Members
        private System.Windows.Forms.CheckBox maintenanceModeCheckBox;
        private System.ComponentModel.IContainer components;
        private ErrorProvider IntrusionZoneErrorProvider;
        private HelpProvider IntrusionZoneHelpProvider;
        private ToolTip IntrusionZoneToolTip;
        private BindingSource IntrusionZoneBindingSource;
        protected ControlLibrary.DataGridViewSelectionColumn columnDoorOutGrid;
        protected TabControl tabControlIntrusionZone;
        protected TabPage tabPageGeneral;
        protected ControlLibrary.GroupBox groupBoxOut;
        protected ControlLibrary.DataGridView dataGridViewExitDoors;
        protected ControlLibrary.GroupBox groupBoxIn;
        protected ToolStrip toolStripIn;
        protected ToolStripButton toolStripButtonAddIn;
        protected ToolStripButton toolStripButtonRemoveIn;
        protected ControlLibrary.DataGridView dataGridViewEntranceDoors;
        protected ControlLibrary.GroupBox groupBoxIZType;
        protected ControlLibrary.SelectionControl selectionControliStarController;
        private TabPage tabPageTriggers;
        private ControlLibrary.GroupBox groupBoxTriggers;
        private Label labelController;
        protected ToolStrip toolStripOut;
        protected ToolStripButton toolStripButtonAddOut;
        protected ToolStripButton toolStripButtonRemoveOut;
        private TabPage tabPageArmDisarm;
        private TabPage tabPageInputs;
        private ControlLibrary.GroupBox groupBoxControlledInputs;
        protected ControlLibrary.DataGridView dataGridViewInputs;
        protected ToolStrip toolStripInputs;
        protected ToolStripButton toolStripButtonAddInput;
        protected ToolStripButton toolStripButtonRemoveInput;
        protected ControlLibrary.DataGridView dataGridViewMonitoredInputs;
        private ControlLibrary.GroupBox groupBoxDisarmMode;
        private ControlLibrary.ComboBox comboBoxDisarmMethod;
        private ControlLibrary.SelectionControl selectionControlDisarmInput;
        private Label labelDisarmInput;
        private Label labelDisarmMethod;
        private ControlLibrary.DateTimePicker dateTimePickerDisarmDelay;
        private ControlLibrary.SelectionControl selectionControlDisarmPersonnelGroup;
        private Label labelDisarmGroup;
        private ControlLibrary.CheckBox checkBoxAllowDisarm;
        private Label labelEntranceDelay;
        private ControlLibrary.GroupBox groupBoxArming;
        private Label labelExitDelay;
        private ControlLibrary.DateTimePicker dateTimePickerArmingDelay;
        private ControlLibrary.SelectionControl selectionControlArmingGroup;
        private Label labelArmGroup;
        private ControlLibrary.SelectionControl selectionControlArmingInput;
        private Label labelArmInput;
        private Label labelArmMethod;
        private ControlLibrary.ComboBox comboBoxArmMethod;
        private TabPage tabPageStatus;
        private Label labelReadyState;
        private Label labelViolatedState;
        private Label labelModeStatus;
        private ControlLibrary.GroupBox groupBoxStatus;
        private ControlLibrary.TextBox textBoxReady;
        private ControlLibrary.TextBox textBoxViolated;
        private ControlLibrary.TextBox textBoxMode;
        private Label labelExitUnits;
        private Label labelEntranceUnits;
        private Label labelViolatingCause;
        private ControlLibrary.TextBox textBoxViolatingCause;
        private ControlLibrary.GroupBox groupBoxMonitoredInputs;
        private Label labelModeChangedMethod;
        private ControlLibrary.TextBox textBoxModeChangedMethodStatus;
        private Label labelModeChangeMethodTime;
        private ControlLibrary.DataGridViewSelectionColumn columnDoorOut;
        private DataGridViewComboBoxColumn columnArmStateOut;
        private DataGridViewComboBoxColumn columnDisarmStateOut;
        private DataGridViewCheckBoxColumn columnCardControlOut;
        private DataGridViewComboBoxColumn columnDisplayOut;
        private DataGridViewTextBoxColumn ColumnExitDoorDisplayName;
        private ControlLibrary.DataGridViewSelectionColumn columnInput;
        private DataGridViewCheckBoxColumn columnDelayTrigger;
        private DataGridViewCheckBoxColumn columnDelayShunt;
        private DataGridViewCheckBoxColumn columnProtected;
        private DataGridViewTextBoxColumn dataGridViewSelectionColumnDisplayName;
        private ControlLibrary.DataGridViewSelectionColumn columnDoorIn;
        private DataGridViewComboBoxColumn columnArmStateIn;
        private DataGridViewComboBoxColumn columnDisarmStateIn;
        private DataGridViewCheckBoxColumn columnCardControlIn;
        private DataGridViewComboBoxColumn columnDisplayIn;
        private DataGridViewTextBoxColumn ColumnEntranceDoorDisplayName;
        private TabPage tabPageGroups;
        private ControlLibrary.GroupBox groupBoxGroups;
        private ControlLibrary.TextBox textBoxTimeModeChanged;
        private ControlLibrary.DataGridViewSelectionColumn dataGridViewSelectionColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        #endregion
        #region Constructor(s)
        public iStarIntrusionZoneEditControl()
        {
            InitializeComponent();

            // In the designer the setup below is skipped, because it needs runtime data and
            // services.
            if (this.DesignMode)
            {
                return;
            }

            SetupDataGridViewColumns();

            object[] collectionArgs = new object[] { typeof(Personnel).FullName };
            // The placeholder is filled from the collection arguments, which restrict these
            // pickers to personnel groups.
            string whereClause = "GroupType = ? ";

            // Init our ArmingGroup group control.
            selectionControlArmingGroup.WhereClause = whereClause;
            selectionControlArmingGroup.SetCollectionArgs(collectionArgs);

            // Init our DisarmingGroup personnel group control.
            selectionControlDisarmPersonnelGroup.WhereClause = whereClause;
            selectionControlDisarmPersonnelGroup.SetCollectionArgs(collectionArgs);
            // The arming and disarming group pickers select groups only, so the group-of-groups
            // and object buttons are turned off.
            selectionControlDisarmPersonnelGroup.EnableGroupButton = false;

            // turn off group group buttions for these non-groupable objects
            selectionControlArmingGroup.EnableGroupButton = false;
            selectionControliStarController.EnableGroupButton = false;
            selectionControlArmingInput.EnableGroupButton = false;
            selectionControlDisarmInput.EnableGroupButton = false;

            // turn off object button for group groups
            selectionControlDisarmPersonnelGroup.EnableObjectsButton = false;
            selectionControlArmingGroup.EnableObjectsButton = false;
            selectionControliStarController.EnableObjectsButton = false;
            selectionControlArmingInput.EnableObjectsButton = false;
            selectionControlDisarmInput.EnableObjectsButton = false;

            //set live data for textboxes
            textBoxMode.LiveData = true;
            textBoxViolated.LiveData = true;
            textBoxReady.LiveData = true;
            textBoxViolatingCause.LiveData = true;
            textBoxModeChangedMethodStatus.LiveData = true;
            textBoxTimeModeChanged.LiveData = true;

            // Create a new triggers editor and add it to the view
            _triggers = new ActionControl();
            _triggers.Dock = DockStyle.Fill;
            // Triggers are limited to actions on the zone being edited.
            _triggers.ActionFilterType = LanneDex.CrossFire.Common.Actions.ActionFilterTypes.OnlySelectedObject;
            _triggers.EnablePropertyValueColumns = true;
            _triggers.EnableScheduleColumn = true;
            // The trigger editor is created in code and docked to fill the group box that hosts
            // it.
            _triggers.Resettable = false;

            this.groupBoxTriggers.Controls.Add(_triggers);

            // Date-time pickers do not mirror by themselves, so right-to-left layout has to be set
            // on them explicitly.
            if (RightToLeft == RightToLeft.Yes)
            {
                dateTimePickerArmingDelay.RightToLeftLayout = true;
                dateTimePickerDisarmDelay.RightToLeftLayout = true;
            }

            // Work that needs the control to be fully created is deferred to the Load event.
            this.Load += new EventHandler(iStarIntrusionZoneEditControl_Load);
        }

        #endregion
    }
}
