/*
 * Implements the elevator editor that a host dialog drives through the
 * IClientComponentControlBuilder and IClientComponentControlEvents interfaces. The host sets
 * DataObject, which stores the IElevator, binds it and calls ResetDataObject. That fills the
 * General fields, fills the Buttons grid of floor, output and input selections, and builds the
 * where clauses that filter the selection dialogs. The Load handler then wires handlers, triggers,
 * tooltips, maintenance mode and UDF editors, or switches to a reduced template layout instead.
 * While the user edits, radio, accept and grid handlers keep _readerId, _inputIdSingle and
 * _inputsUsedMode in step with the controls. On save, Saving runs a chain of validators that stops
 * at the first one to set Cancel, writes reader, input mode, activation time, buttons or access
 * methods by controller type, and renames each button after its floor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Client.ClientComponents;
using LanneDex.CrossFire.Client.ClientComponents.UdfFieldDefs;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using ClientComponentsFramework = LanneDex.CrossFire.Client.ClientComponentsFramework;

using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Client.Actions;

using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using Button = LanneDex.NextGen.Common.SecurityObjects.Button;

namespace LanneDex.NextGen.Client.ClientComponents.ElevatorComponent
{
    /// <summary>
    ///   ElevatorEditControl.cs: This make up the bulk of the elevator edit dialog
    /// </summary>

	public class ElevatorEditControl : System.Windows.Forms.UserControl, 
        IClientComponentControlBuilder, IClientComponentControlEvents, ISupportedCommonTabs
	{
        /// <summary>
        /// Argument array shared by both selection-pressed handlers. Each handler replaces it with
        /// the values for the ? placeholders of its where clause, in order, just before passing it
        /// to SetCollectionArgs.
        /// </summary>
        object[] _args = new object[1];

        /// <summary>
        /// Designer container that owns the binding source, error provider and tooltip. Dispose
        /// disposes it only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ErrorProvider ElevatorErrorProvider;
        private System.Windows.Forms.HelpProvider ElevatorHelpProvider;
        private System.Windows.Forms.ToolStripPanel leftToolStripPanel;
        private System.Windows.Forms.ToolStripPanel rightToolStripPanel;
        private System.Windows.Forms.ToolStripPanel topToolStripPanel;
        private System.Windows.Forms.ToolStripPanel bottomToolStripPanel;
        /// <summary>
        /// Created in code by LayoutControl, not by the designer, and docked into groupBoxTriggers.
        /// Load, the trigger validators and Dispose all use it, so LayoutControl must have run
        /// first.
        /// </summary>
        private ClientComponentsFramework.ControlLibrary.ActionControl triggers;
        private System.Windows.Forms.ToolTip ElevatorToolTip;
        /// <summary>
        /// The DataObject setter replaces its DataSource. The designer bindings for the status
        /// boxes and controller name read through it, and so do the UDF editors built on Load.
        /// </summary>
        private System.Windows.Forms.BindingSource ElevatorBindingSource;
        private System.Windows.Forms.TabControl tabControlElevator;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private ClientComponentsFramework.ControlLibrary.GroupBox gbxButtonActTime;
        private ClientComponentsFramework.ControlLibrary.DateTimePicker dateTimePickerButtonActTime;
        private System.Windows.Forms.Label lblButtonActiveTime;
        private ClientComponentsFramework.ControlLibrary.GroupBox gbxInputsUsedMode;
        private ClientComponentsFramework.ControlLibrary.SelectionControl selectionControlInputSingle;
        private ClientComponentsFramework.ControlLibrary.GroupBox gbxLocation;
        private ClientComponentsFramework.ControlLibrary.TextBox txtControllerName;
        private ClientComponentsFramework.ControlLibrary.SelectionControl selectionControlReader;
        private System.Windows.Forms.Label lblReader;
        private System.Windows.Forms.Label lblController;
        private System.Windows.Forms.TabPage tabPageButtons;
        private ClientComponentsFramework.ControlLibrary.GroupBox gbxButtons;
        private ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewButtons;
        private ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn ColumnFloors;
        private ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn ColumnOutputs;
        private ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn ColumnInputs;
        private System.Windows.Forms.ToolStrip toolStripElevatorButton;
        private System.Windows.Forms.ToolStripButton toolStripButtonAdd;
        private System.Windows.Forms.ToolStripButton toolStripButtonRemove;
        private System.Windows.Forms.TabPage tabPageStatus;
        private ClientComponentsFramework.ControlLibrary.GroupBox groupBoxStatus;
        private ClientComponentsFramework.ControlLibrary.TextBox txtAdmitStatus;
        private ClientComponentsFramework.ControlLibrary.TextBox txtTamperStatus;
        private ClientComponentsFramework.ControlLibrary.TextBox txtCommState;
        private System.Windows.Forms.Label lblTamperStatus;
        private System.Windows.Forms.Label lblCommStatus;
        private System.Windows.Forms.Label lblAdmitStatus;
        private System.Windows.Forms.TabPage tabPageTriggers;
        private ClientComponentsFramework.ControlLibrary.GroupBox groupBoxTriggers;
        private System.Windows.Forms.TabPage tabPageGroups;
        private ClientComponentsFramework.ControlLibrary.GroupBox groupBoxGroups;
        private ClientComponentsFramework.ControlLibrary.GroupBox groupBoxAccess;
        private System.Windows.Forms.ToolStrip toolStripAccess;
        private System.Windows.Forms.ToolStripButton toolStripButtonAccessAdd;
        private System.Windows.Forms.ToolStripButton toolStripButtonAccessRemove;
        /// <summary>
        /// Names of elevator properties offered to the triggers control. Load rebuilds it with
        /// AdmitStatus always, and with CommStatus and TamperStatus only for iStar controllers or
        /// for controllers that report support.
        /// </summary>
        private List<string> _triggerPropertyList;
        private ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewAccess;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnMethod;
        private ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn columnSchedule;
        /// <summary>
        /// The edited elevator, set only through DataObject. Nearly every method reads it without a
        /// null check, so DataObject must be set before Load or Saving runs.
        /// </summary>
        private IElevator _elevator;
        private ClientComponentsFramework.ControlLibrary.RadioButton rdbMultipleInputs;
        private ClientComponentsFramework.ControlLibrary.RadioButton rdbSingleInput;
        private ClientComponentsFramework.ControlLibrary.RadioButton rdbNoInput;
        /// <summary>
        /// Reader dialog filter built by ResetWhereClauses. It keeps four ? placeholders, which
        /// selectionControlReader_SelectionPressedHandler binds.
        /// </summary>
        private string _readerWhereClause;
        /// <summary>
        /// Single-input dialog filter with three placeholders: controller id, controller class name
        /// and the current single input id. The last one keeps the input already assigned in the
        /// list even though it has an owner.
        /// </summary>
        private string _inputSingleWhereClause;
        /// <summary>
        /// Rebuilt by ResetButtonWhereClauses each time a button cell edit begins, then copied into
        /// the matching column's WhereClause.
        /// </summary>
        private string _floorWhereClause;
        private string _inputWhereClause;
        private string _outputWhereClause;
        /// <summary>
        /// Object id of the input chosen in single-input mode, 0 when there is none.
        /// SaveSingleInput compares it with the elevator's InputID to decide whether ownership
        /// moves.
        /// </summary>
        private int _inputIdSingle;
        /// <summary>
        /// Pending reader id, 0 when the reader box is empty. SaveReader compares it with the
        /// elevator's ReaderID to decide whether anything changes.
        /// </summary>
        private int _readerId;
        /// <summary>
        /// Set to 1, 2 or 3 for no input, one input and multiple inputs by InitializeInputsUsed and
        /// the radio click handlers. Several methods compare it with the integer value of
        /// ElevatorInputsChoices.Multiple, None or One.
        /// </summary>
        private int _inputsUsedMode;
        private System.Windows.Forms.TabPage udfTab;
        private System.Windows.Forms.Panel panel1;
        private ClientComponentsFramework.ControlLibrary.TableLayoutControl tableUdfEditors;
        /// <summary>
        /// InitializeComponent does not create this checkbox. InitializeMaintenaceMode points it at
        /// the parent form's checkBoxMaintenanceMode, and Saving copies its Checked state to the
        /// elevator.
        /// </summary>
        private CheckBox maintenanceModeCheckBox;

        /// <summary>
        /// Shared by all instances; used for the verbose traces in the DataObject setter and in
        /// Dispose.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("ElevatorComponent", "ElevatorEdit Trace Switch");

        /// <summary>
        /// Limit in seconds for the button activation time. dateTimePickerButtonActTime_Validating
        /// compares it with minutes*60 + seconds, so 15:00 gives 900 and passes, while 15:01 gives
        /// 901 and fails.
        /// </summary>
        private const int MAX_BUTTON_ACTIVATION_TIME = 900; // 15 * 60
        /// <summary>
        /// Cell indexes in dataGridViewButtons, matching the designer's column order of floors,
        /// outputs, inputs.
        /// </summary>
        private const int COLUMN_FLOOR = 0;
        private const int COLUMN_OUTPUT = 1;
        private const int COLUMN_INPUT = 2;
        /// <summary>
        /// Static, yet each constructor call assigns a new switch named after the control. Saving
        /// uses it for its unknown-controller error trace.
        /// </summary>
        private static TraceSwitch _trace;

        /// <summary>
        /// Constructor
        /// </summary>
        public ElevatorEditControl()
        {
			// Must run first, because the LiveData settings, LayoutControl and the RightToLeft
			// check all touch controls created by the designer.
			InitializeComponent();
        	// LiveData is switched on for the three read-only status boxes, which the designer
        	// binds to AdmitStatus, CommStatus and TamperStatus.
        	this.txtAdmitStatus.LiveData = true;
			this.txtCommState.LiveData = true;
			this.txtTamperStatus.LiveData = true;
            // At design time the rest of the setup is skipped, including the Load subscription.
            if (this.DesignMode)
                return;
            _trace = new TraceSwitch(this.Name, "Elevator Editor");

            this.LayoutControl();

            // Most setup waits for Load, because it needs the elevator from DataObject and the
            // parent form for maintenance mode.
            this.Load += new System.EventHandler(this.ElevatorEditControl_Load);

            if (this.RightToLeft == RightToLeft.Yes)
            {
                // With right-to-left layout, the activation time picker mirrors its layout as
                // well.
                this.dateTimePickerButtonActTime.RightToLeftLayout = true;
            }
        }

        #region IClientComponentControlBuilder Members

        /// <summary>
        ///get the help namespace
        /// </summary>
        public string HelpNameSpace
        {
            // Resolves the namespace of the main help file through Utility. HelpKeyWord names the
            // topic used inside it.
            get { return Utility.GetHelpNameSpace("help\\MainHelp.chm"); }
        }

        /// <summary>
        /// get help keyword
        /// </summary>
        public string HelpKeyWord
        {
            get { return "Hardware.chm::/Elevator.htm"; }
        }

        /// <summary>
        /// Gets and sets the data object
        /// </summary>
        public IDataServiceObject DataObject
        {
            get
            {
                return this._elevator;
            }
            set
            {
                // The setter stores and binds the new object, then rebuilds every tab through
                // ResetDataObject.
                Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "New Elevator DataObject Set");

                // When an earlier elevator was already shown, the incoming object takes its
                // ParentID and ParentClassType before replacing it. On the first assignment
                // _elevator is null, and the values already on value are kept.
                if (_elevator != null)
                {
                    // if this elevator existed before AsureID set, update the passed in elevator with information about
                    // where this elevator used to live (since we don't want to pass this information to the client, but
                    // since AsureID must be able to move modules between controllers)
                    (value as IElevator).ParentID = this._elevator.ParentID;
                    (value as IElevator).ParentClassType = this._elevator.ParentClassType;
                }

                // value must implement IElevator, because the code below dereferences _elevator
                // without a check.
                this._elevator = value as IElevator;
                ElevatorBindingSource.DataSource = value;
                
                // For a new elevator the controller class always follows the parent class. Only
                // non-template elevators also take the parent as controller id and look up the
                // controller object; templates get no controller lookup here.
                if (_elevator.State == ObjectState.New)
                {
                    // If this is a template elevator, disable the reader and single input comboboxes
                    // since we can't be sure that we are in the right controller
                    _elevator.ControllerClassType = _elevator.ParentClassType;
                    if (!_elevator.Template)
                    {
                        _elevator.ControllerID = _elevator.ParentID;
                        this._elevator.Controller = (ClientServerConnection.Instance.FindObject(_elevator.ParentClassType, _elevator.ControllerID) as IController);
                    }
                }
                // Refills the tabs from the new object. ResetWhereClauses inside it branches on
                // ControllerClassType, which the block above sets for new elevators.
                this.ResetDataObject();
            }
        }

        /// <summary>
        /// Gets the error provider
        /// </summary>
        public System.Windows.Forms.ErrorProvider ComponentErrorProvider
        {
            get
            {
                return this.ElevatorErrorProvider;
            }
        }

        /// <summary>
        /// Gets the binding source
        /// </summary>
        public System.Windows.Forms.BindingSource ComponentBindingSource
        {
            get
            {
                return this.ElevatorBindingSource;
            }
        }

        /// <summary>
        /// Gets the help provider
        /// </summary>
        public System.Windows.Forms.HelpProvider ComponentHelpProvider
        {
            get
            {
                return this.ElevatorHelpProvider;
            }
        }

        /// <summary>
        /// Gets the tool tip
        /// </summary>
        public System.Windows.Forms.ToolTip ComponentToolTip
        {
            get
            {
                return this.ElevatorToolTip;
            }
        }

        /// <summary>
        /// Builds a new behavior object on every read, with partitions and the maintenance-mode
        /// option turned on for the host.
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
                behavior.PartitionEnabled = true;
                behavior.ShowMaintenanceMode = true;

                return behavior;
            }
        }
        #endregion

        #region IClientComponentControlEvents Members

        /// <summary>
        /// Nothing happens after a save completes.
        /// </summary>
        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        /// <summary>
        /// Saves the fields data to the data object. 
        /// This is used when items must be saved in the data tables as would be the case with Comboboxes
        /// </summary>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            // Both arguments are required. The validators write their result into args.CancelArgs,
            // and sender is passed on to them.
            if (sender == null) throw new ArgumentNullException("sender");
            if (args == null) throw new ArgumentNullException("args");

            // Maintenance mode is copied before the template branch, so templates and real
            // elevators both store it. The checkbox must have been found by
            // InitializeMaintenaceMode.
            _elevator.MaintenanceMode = this.maintenanceModeCheckBox.Checked;

            // The template path runs no validation and no button work; it saves only the settings
            // that make sense without a real controller.
            if (this._elevator.Template)
            {
                // iStar and Apc parents, and any parent derived from BaseController, save input
                // mode and activation time. All other parent types save only the access-method
                // grid.
                if (_elevator.ParentClassType == typeof(iStarController) ||
                    _elevator.ParentClassType == typeof(ApcController) ||
                    typeof(BaseController).IsAssignableFrom(_elevator.ParentClassType))
                {
                    SaveInputMode();

                    // Since ISTAR is the only controller that allows input only
                    // and doesn't hide the button time control
                    SaveButtonActivationTime();
                }
                else
                {
                    SaveAccessMethods();
                }

                // Templates never reach the validators or the button saving below.
                return;
            }

            // Commits any cell still being edited, so the validators below read the final cell
            // values.
            this.dataGridViewButtons.EndEdit();

            // The common validators run in a fixed order, and the first one to set Cancel ends the
            // save. Blank rows are removed before the enable check. Example: an enabled elevator
            // whose only row is empty loses that row and then fails with NoButton.
            this.ValidateDuplicatedFloor(sender, args);
            if (args.CancelArgs.Cancel)
                return;
            this.ValidateDuplicatedOutput(sender, args);
            if (args.CancelArgs.Cancel)
                return;
            this.ValidateCleanBlankRows(sender, args);    // cleaning the grid before re-logging the valid objects
            if (args.CancelArgs.Cancel)
                return;
            this.ValidateEnableBoxButtonBlank(sender, args);
            if (args.CancelArgs.Cancel)
                return;
            this.ValidateTriggers(sender, args);
            if (args.CancelArgs.Cancel)
                return;
            this.ValidateActivatePanelEventTriggers(sender, args);
            if (args.CancelArgs.Cancel)
                return;



            // ISC controllers save access methods, the reader and new buttons. They skip the time,
            // input and reader-blank checks that the other two controller types run.
            if (_elevator.Controller is ISCController)
            {
                this.dataGridViewAccess.EndEdit();
                if (!this.SaveAccessMethods())
                {
                    args.CancelArgs.Cancel = true;
                    return;
                }
                // We only support a single outward facing reader, so we need to clear
                // out the old one and add the new one
                this.SaveReader();
                // We save the input separately

                // Save the buttons

                if (!this.SaveButtonTab())
                {
                    args.CancelArgs.Cancel = true;
                    return;
                }
            }
            else if (_elevator.Controller is iStarController)
            {
                // Calls the picker's Validating handler directly with a fresh CancelEventArgs, so
                // the 900-second limit is also checked at save time.
                CancelEventArgs arg = new CancelEventArgs();
                this.dateTimePickerButtonActTime_Validating(sender, arg);
                if (arg.Cancel)
                {
                    args.CancelArgs.Cancel = true;
                    return;
                }

                // Checks used by iStar and Apc: duplicate or grouped inputs in multiple-input
                // mode, a reader when the elevator is enabled, and a usable single input when that
                // mode is chosen.
                this.ValidateDuplicatedInput(sender, args);
                if (args.CancelArgs.Cancel)
                    return;
                this.ValidateEnableBoxReaderBlank(sender, args);
                if (args.CancelArgs.Cancel)
                    return;
                this.ValidateBlankSingleInput(sender, args);
                if (args.CancelArgs.Cancel)
                    return;

                // We save the reader and input when we need it
                if (!args.CancelArgs.Cancel)
                {
                    //to ensure the dateTimeControll is updated
                    tabControlElevator.Focus();

                    // Reader, input mode and activation time are written before the buttons.
                    // SaveButtonTab therefore reads the InputsUsed value that SaveInputMode has
                    // just stored.
                    this.SaveGeneralTab();

                    // OK, now save our buttons for the iStar
                    if (!this.SaveButtonTab())
                    {
                        args.CancelArgs.Cancel = true;
                        return;
                    }
                }
            }
            else if (_elevator.Controller is ApcController)
            {
                // Runs the same validation and save sequence as the iStar branch, for Apc
                // controllers.
                CancelEventArgs arg = new CancelEventArgs();
                this.dateTimePickerButtonActTime_Validating(sender, arg);
                if (arg.Cancel)
                {
                    args.CancelArgs.Cancel = true;
                    return;
                }

                this.ValidateDuplicatedInput(sender, args);
                if (args.CancelArgs.Cancel)
                    return;
                this.ValidateEnableBoxReaderBlank(sender, args);
                if (args.CancelArgs.Cancel)
                    return;
                this.ValidateBlankSingleInput(sender, args);
                if (args.CancelArgs.Cancel)
                    return;

                // We save the reader and input when we need it
                if (!args.CancelArgs.Cancel)
                {
                    //to ensure the dateTimeControll is updated
                    tabControlElevator.Focus();

                    this.SaveGeneralTab();

                    // OK, now save our buttons
                    if (!this.SaveButtonTab())
                    {
                        args.CancelArgs.Cancel = true;
                        return;
                    }
                }
            }
            else
            {
                // Any other controller type traces an error and cancels, so an elevator on such a
                // controller cannot be saved from this editor.
                Utilities.XFTrace(_trace, TraceLevel.Error, "Unknown controller type in elevator save.");
                args.CancelArgs.Cancel = true;
                return;
            }

            // May be needed if we assign a input or reader.
            foreach (object obj in _elevator.Container)
            {
                // Runs for every Button in the Container, new or old, and names it floor name,
                // dash, elevator name: floor Lobby on elevator Car 2 gives "Lobby - Car 2". A
                // button whose floor is not found keeps its name. A lookup exception is shown in a
                // message box and does not cancel the save.
                if (obj is Button)
                {
                    Button btn = obj as Button;
                    if (btn != null)
                    {
                        try
                        {
                            IFloor floor = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(Floor), btn.FloorID), false) as IFloor;
                            if (floor != null)
                            {
                                btn.Name = floor.Name + " - " + _elevator.Name;
                            }
                        }
                        catch (Exception e )
                        {
                            MessageBox.Show(e.Message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Canceled
        /// </summary>
		public void Canceled(object sender, EventArgs args)
		{
		}
        #endregion

        #region Overrides

        /// <summary>
        /// Overrides the base method without calling it, so handlers of the Invalidated event are
        /// not notified for this control.
        /// </summary>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
        }

        #endregion Overrides



        /// <summary>
        /// Returns a new array holding a single StateImagesPage on each read.
        /// </summary>
        public ICommonTab[] CommonTabs
		{
			get { return new ICommonTab[] { new StateImagesPage() }; }

		}

        /// <summary>
        /// Exposes tabControlElevator; the validators in this class also switch its SelectedTab to
        /// show where an error is.
        /// </summary>
        public TabControl CrossfireControlTabControl
        {
            get { return tabControlElevator; }
        }

        /// <summary>
        /// Called once from the constructor to set up the button grid columns and the triggers
        /// control. The column WhereClause values are filled later, by ResetButtonWhereClauses,
        /// when a cell edit begins.
        /// </summary>
        private void LayoutControl()
        {
            // Editing starts as soon as a cell is entered, which raises CellBeginEdit and so
            // refreshes the column filters for that row.
            this.dataGridViewButtons.EditMode = DataGridViewEditMode.EditOnEnter;

            this.ColumnFloors.ObjectType = typeof(Floor);
            this.ColumnOutputs.ObjectType = typeof(Output);
            this.ColumnInputs.ObjectType = typeof(Input);

            this.ColumnFloors.DialogType = ClientComponentsFramework.ControlLibrary.SelectionControlType.SelectionControl;
            this.ColumnInputs.DialogType = ClientComponentsFramework.ControlLibrary.SelectionControlType.SelectionControl;
            this.ColumnOutputs.DialogType = ClientComponentsFramework.ControlLibrary.SelectionControlType.SelectionControl;

			// Triggers list all actions and show property-value and schedule columns. Load later
			// narrows ValidProperties and, for new elevators, calls Reset.
			triggers = new ClientComponentsFramework.ControlLibrary.ActionControl();
			triggers.Dock = DockStyle.Fill;
			triggers.ActionFilterType = ActionFilterTypes.AllActions;
            triggers.EnablePropertyValueColumns = true;
            triggers.EnableScheduleColumn = true;
            triggers.Resettable = false;
			groupBoxTriggers.Controls.Add(triggers);
			// Starts as an empty list, so it is never null before Load replaces it.
			this._triggerPropertyList = new List<string>();
		}

        /// <summary>
        /// Order matters here. InitializeGeneral sets _inputsUsedMode, which InitializeButtonTab
        /// reads through FillButtonGrid to decide whether to fill the input column.
        /// </summary>
        private void ResetDataObject()
        {
            this.InitializeGeneral();

            // Unsubscribing before subscribing leaves exactly one CheckedChanged handler when
            // DataObject is set more than once. New elevators get no handler here.
            if (_elevator.State != ObjectState.New)
            {
                this.rdbSingleInput.CheckedChanged -= new EventHandler(this.rdbSingleInput_CheckedChanged);
                this.rdbSingleInput.CheckedChanged += new EventHandler(this.rdbSingleInput_CheckedChanged);
            }

            this.InitializeButtonTab();

            // The where clauses depend on ControllerClassType and Controller, so they are rebuilt
            // every time the data object changes.
            this.ResetWhereClauses();

            this.UpdateRemoveButton();
        }

        /// <summary>
        /// Initialize all General Stuff
        /// </summary>
        private void InitializeGeneral()
        {
            // Copies the stored reader into the selection box and into the pending id, so
            // SaveReader sees no change unless the user picks another reader.
            selectionControlReader.Value = _elevator.ReaderKey;
            _readerId = _elevator.ReaderID;

            
            // The single input is loaded only when the elevator has an InputKey. If the box ends
            // up empty, the pending id is forced to 0, so an id left over from an earlier object
            // is not saved.
            if (_elevator.InputKey != null)
            {
                selectionControlInputSingle.Value = _elevator.InputKey;
                _inputIdSingle = _elevator.InputID;
            }
            if(selectionControlInputSingle.Value == null)
                _inputIdSingle = 0;

            // Sets the radios and _inputsUsedMode before the button grid is built.
            this.InitializeInputsUsed();

            // Only the Minutes and Seconds components of the stored TimeSpan reach the picker, on
            // today's date and current hour. A TimeSpan of 0:02:30 shows as 2:30, and 1:05:00
            // shows as 5:00 because whole hours are dropped.
            System.TimeSpan ts = _elevator.ButtonActivationTime;
            System.DateTime val = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, ts.Minutes, ts.Seconds, DateTimeKind.Local);
            this.dateTimePickerButtonActTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;

            // display the correct time separator for the current culture
            string timeSeparator = System.Windows.Forms.Application.CurrentCulture.DateTimeFormat.TimeSeparator;
            // mm:ss
            this.dateTimePickerButtonActTime.CustomFormat = ("m" + timeSeparator + "ss");

            // The custom format shows unpadded minutes and two-digit seconds with the culture's
            // separator, for example 2:05 where the separator is a colon.
            this.dateTimePickerButtonActTime.Value = val;

            // Access schedules from the Container fill the access grid only for ISC controllers;
            // for other types the grid stays empty.
            if (this._elevator.ControllerClassType == typeof(ISCController))
            {
                foreach (IDataServiceObject obj in _elevator.Container)
                {
                    if (obj is IDoorAccessSchedule)
                        this.AddAccessScheduleToGrid(obj as IDoorAccessSchedule);
                }
            }
        }

        /// <summary>
        /// Maps the stored InputsUsed onto the radios, _inputsUsedMode and the single-input box.
        /// Undefined, or any value not listed, falls to default and is shown as no input.
        /// </summary>
        private void InitializeInputsUsed()
        {
            switch (_elevator.InputsUsed)
            {
                case ElevatorInputsChoices.None:
                    this._inputsUsedMode = 1;
                    this.rdbNoInput.Checked = true;
                    this.rdbSingleInput.Checked = false;
                    this.rdbMultipleInputs.Checked = false;
                    this.selectionControlInputSingle.Enabled = false;
                    break;

                case ElevatorInputsChoices.One:
                    this._inputsUsedMode = 2;
                    this.rdbNoInput.Checked = false;
                    this.rdbSingleInput.Checked = true;
                    // Templates never get the single-input box enabled, which keeps it consistent
                    // with LoadTemplateEditor, where it is disabled.
                    if (!_elevator.Template)
                    {
                        this.selectionControlInputSingle.Enabled = true;
                    }
                    this.rdbMultipleInputs.Checked = false;
                    break;

                case ElevatorInputsChoices.Multiple:
                    this._inputsUsedMode = 3;
                    this.rdbNoInput.Checked = false;
                    this.rdbSingleInput.Checked = false;
                    this.selectionControlInputSingle.Enabled = false;
                    this.rdbMultipleInputs.Checked = true;
                    break;

                default:
                    this._inputsUsedMode = 1;
                    this.rdbNoInput.Checked = true;
                    this.rdbSingleInput.Checked = false;
                    this.rdbMultipleInputs.Checked = false;
                    this.selectionControlInputSingle.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Initializes the contents the Enumeration Field
        /// </summary>
        private void InitializeUdfField()
        {
            // Fill the cache with Udf Field Def Enumeration
            UdfEnumValueCache.InitializeCache();

            // Fills tableUdfEditors with field editors for the Elevator type, bound through
            // ElevatorBindingSource. The enum value cache is initialized first.
            UdfFieldDefEditControl.PopulateControlTable(tableUdfEditors, typeof (Elevator), ElevatorBindingSource, this, null);
        }

        /// <summary>
        /// Initializes the contents of the Buttons Property page - populates the dataGrid and UI
        /// </summary>
        private void InitializeButtonTab()
        {
            // Rebuilds the grid from scratch, so setting DataObject again does not duplicate rows.
            this.dataGridViewButtons.Rows.Clear();
            IDataServiceObject obj;

            // Fill the Grid
            try
            {
                // Each Button in the Container gets one row, with the Button in the row's Tag.
                // Later code reads the Button back through that Tag.
                IEnumerator enumerator = _elevator.Container.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    obj = (IDataServiceObject)enumerator.Current;

                    if (obj is Button)
                    {
                        Button button = obj as Button;

                        // A button whose FloorID and OutputID are both int.MinValue is skipped and
                        // gets no row.
                        if (button.FloorID.Equals(int.MinValue) && button.OutputID.Equals(int.MinValue))
                            continue;

                        int iRow;
                        iRow = dataGridViewButtons.Rows.Add();
                        this.dataGridViewButtons.Rows[iRow].Tag = button;
                        this.FillButtonGrid(iRow, button);
                    }
                }
            }
            catch (OverflowException)
            {
                // An overflow or format failure stops the fill at that point and shows an error on
                // the Buttons tab instead of throwing. Rows added before the failure stay in the
                // grid.
                String overFlowErrorString = String.Format(
                    CultureInfo.CurrentCulture,
                    Resources.OverflowError);
                ElevatorErrorProvider.SetError(tabPageButtons, overFlowErrorString);
            }
            catch (FormatException)
            {
                String formatErrorString = String.Format(
                    CultureInfo.CurrentCulture,
                    Resources.FormatError);
                ElevatorErrorProvider.SetError(tabPageButtons, formatErrorString);
            }

            // Handle the Combo Boxes
            if (dataGridViewButtons.RowCount > 0)
            {
                // We have some rows, so the X410 must have some, and we should lock the InputMode at this time
                this.LockInputMode();
            }

            // Remove starts enabled only if the fill left a row selected.
            if (this.dataGridViewButtons.SelectedRows.Count > 0)
            {
                this.toolStripButtonRemove.Enabled = true;
            }
            else
            {
                this.toolStripButtonRemove.Enabled = false;
            }
        }

        /// <summary>
        /// Freezes the inputs-used radios at the stored InputsUsed once button rows exist, so the
        /// mode cannot change under those rows. Called from InitializeButtonTab and whenever the
        /// General tab is entered.
        /// </summary>
        private void LockInputMode()
        {
            // and we should lock the InputMode at this time
            switch (this._elevator.InputsUsed)
            {
                case ElevatorInputsChoices.None:
                    // X410 is using no inputs, so we can't have one.
                    // The radio buttons are disabled
                    this.rdbSingleInput.Enabled = false;
                    this.rdbMultipleInputs.Enabled = false;
                    // The no input button should remain enabled
                    this.rdbNoInput.Enabled = true;
                    // The single input editbox should be disabled
                    this.selectionControlInputSingle.Enabled = false;
                    // Setting the value to null also empties the single input shown in the box.
                    this.selectionControlInputSingle.Value = null;
                    break;

                case ElevatorInputsChoices.One:
                    // X410 is using one input per elevator, so we can't use no inputs or multiple inputs.
                    // The radio buttons are disabled
                    this.rdbNoInput.Enabled = false;
                    this.rdbMultipleInputs.Enabled = false;
                    // The single input radio buttons should remain enabled
                    this.rdbSingleInput.Enabled = true;
                    // The single input editbox should be enabled
                    this.selectionControlInputSingle.Enabled = true;
                    break;

                case ElevatorInputsChoices.Multiple:
                    // X410 is using multiple input per elevator, so we can't use no inputs or one input per elevator.
                    // The radio buttons are disabled
                    this.rdbSingleInput.Enabled = false;
                    this.rdbNoInput.Enabled = false;
                    // The multiple input radio buttons should remain enabled
                    this.rdbMultipleInputs.Enabled = true;
                    // The single input editbox should be disabled
                    this.selectionControlInputSingle.Enabled = false;
                    // Multiple mode has no single input, so the box value is cleared here as well.
                    this.selectionControlInputSingle.Value = null;
                    break;

                // Unknown modes disable the single and multiple radios and the box, but leave
                // rdbNoInput as it was.
                default:
                    this.rdbSingleInput.Enabled = false;
                    this.rdbMultipleInputs.Enabled = false;
                    this.selectionControlInputSingle.Enabled = false;
                    this.selectionControlInputSingle.Value = null;
                    break;
            }
        }

        /// <summary>
        /// Fills one row for an existing button. The floor and output cells get ObjectKeys and are
        /// made read-only, so existing buttons can be removed but not edited. This matches
        /// SaveButtonTab, which writes only New buttons.
        /// </summary>
        private void FillButtonGrid(int iRow, Button button)
        {
            int iFloor = button.FloorID;
            int iOut = button.OutputID;
            int iIn = button.InputID;

            ObjectKey objectKey = new ObjectKey(typeof(Floor), iFloor);
            ((ClientComponentsFramework.ControlLibrary.DataGridViewSelectionCell)this.dataGridViewButtons.Rows[iRow].Cells[COLUMN_FLOOR]).Value = objectKey;

            objectKey = new ObjectKey(typeof(Output), iOut);
            ((ClientComponentsFramework.ControlLibrary.DataGridViewSelectionCell)this.dataGridViewButtons.Rows[iRow].Cells[COLUMN_OUTPUT]).Value = objectKey;
            this.dataGridViewButtons.Rows[iRow].Cells[COLUMN_FLOOR].ReadOnly = true;
            this.dataGridViewButtons.Rows[iRow].Cells[COLUMN_OUTPUT].ReadOnly = true;

            // The input cell is filled and locked only in multiple-input mode; otherwise it stays
            // empty.
            if (_inputsUsedMode == ((Int32)ElevatorInputsChoices.Multiple))
            {
                objectKey = new ObjectKey(typeof(Input), iIn);
                ((ClientComponentsFramework.ControlLibrary.DataGridViewSelectionCell)this.dataGridViewButtons.Rows[iRow].Cells[COLUMN_INPUT]).Value = objectKey;
                this.dataGridViewButtons.Rows[iRow].Cells[COLUMN_INPUT].ReadOnly = true;
            }
        }

        /// <summary>
        /// Builds the reader and single-input filters. Their placeholders stay as ? and are bound
        /// when each dialog opens.
        /// </summary>
        private void ResetWhereClauses()
        {
            // The reader filter keeps the same controller and class, matches either the
            // placeholder direction or the currently chosen reader, and excludes templates.
            this._readerWhereClause = String.Format(
                CultureInfo.CurrentCulture, 
                "ControllerID=? AND " +
                "ControllerClassType=? AND " +
                "(ReaderDirection=? OR ObjectID=?) AND Template=0");

            // For iStar controllers the reader filter also drops enabling readers. The
            // single-input filter is limited to the integer of InputTypes.VisitorInput, then gets
            // the board exclusions and the active-status exclusions from FindActiveStatusInputs.
            if (_elevator.ControllerClassType == typeof(iStarController))
            {
                this._readerWhereClause += " AND IsEnablingReader = 0";

                this._inputSingleWhereClause = String.Format(
                    CultureInfo.CurrentCulture,
                    "InputType = {0} AND " +
                    "ControllerID=? AND " +
                    "ControllerClassType=? AND " +
                    "(OwnerID=0 OR ObjectID=?) AND Template=0 ", Convert.ToString((Int32)InputTypes.VisitorInput));

                this._inputSingleWhereClause += AddInputWhereClauseExclusions();
                this._inputSingleWhereClause += FindActiveStatusInputs();
            }
            else
            {
                // Other controllers get the plain unowned-or-current filter, with no input-type
                // restriction.
                this._inputSingleWhereClause =
                    "ControllerID=? AND " +
                    "ControllerClassType=? AND " +
                    "(OwnerID=0 OR ObjectID=?) AND Template=0 ";
            }
        }

        /// <summary>
        /// This function is used to make sure that no inputs are returned 
        /// from the where clause that we know are not allowed.
        /// </summary>
        /// <returns>A string clause to add to the where clause</returns>
        private string AddInputWhereClauseExclusions()
        {
            // Only iStar controllers of type ISTARControllerXEMAddOn or ISTARControllerXEMAddOnV2
            // exclude iStarGCBoard boards. For every other controller, including a non-iStar one
            // where the cast yields null, an empty string is appended and the filter is unchanged.
            iStarController controller = _elevator.Controller as iStarController;
            if (controller != null)
            {
                if (controller.ControllerType == ControllerTypes.ISTARControllerXEMAddOn ||
                    controller.ControllerType == ControllerTypes.ISTARControllerXEMAddOnV2)
                {
                    return " AND (BoardClassType <> 'LanneDex.NextGen.Common.SecurityObjects.iStarGCBoard') ";
                }
            }

            return String.Empty;
        }

        /// <summary>
        /// This function is used to make sure that no outputs are returned 
        /// from the where clause that we know are not allowed.
        /// </summary>
        /// <returns>A string clause to add to the where clause</returns>
        private string AddOutputWhereClauseExclusions()
        {
            // Same rule as AddInputWhereClauseExclusions, applied to the output filters.
            iStarController controller = _elevator.Controller as iStarController;
            if (controller != null)
            {
                if (controller.ControllerType == ControllerTypes.ISTARControllerXEMAddOn ||
                    controller.ControllerType == ControllerTypes.ISTARControllerXEMAddOnV2)
                {
                    return " AND (BoardClassType <> 'LanneDex.NextGen.Common.SecurityObjects.iStarGCBoard') ";
                }
            }

            return String.Empty;
        }

        /// <summary>
        /// This function is used to Find all 'iSTAR Active Status Inputs' and 
        /// returns a string containing the id of all active status inputs
        /// to be used in the where clause. 
        /// The criteria used to make sure the input is an iSTAR Active Status Input, is by 
        /// having PropertyName = 'ActiveStatus' and SourceType = 'LanneDex.NextGen.Common.SecurityObjects.iStarInput'
        /// in the ActionItem
        /// </summary>
        /// <returns>A string clause to add to the where clause</returns>
        private string FindActiveStatusInputs()
        {
            // Queries every ActionItem whose ActiveStatus property comes from an iStarInput and
            // adds one exclusion per item from its SourceID. Sources 12 and 40 give " AND ObjectID
            // <>  12 AND ObjectID <>  40"; no matches give an empty string.
            DataServiceCollection listActionItem = null;
            String sListActiveInputs = String.Empty;

            string findWhereClause = String.Format(
                CultureInfo.CurrentCulture, " SourceID is not null and PropertyName = 'ActiveStatus' " +
                                                "and SourceType = 'LanneDex.NextGen.Common.SecurityObjects.iStarInput'");

            try
            {
                listActionItem = ClientServerConnection.Instance.FindCollection(typeof (ActionItem),
                                                                                findWhereClause, null) as
                                 DataServiceCollection;

                if (listActionItem != null && listActionItem.Count > 0)
                {
                    foreach (ActionItem actionItem in listActionItem)
                    {
                        // ' AND ObjectID <>  id'
                        sListActiveInputs += String.Format(" AND ObjectID <>  {0}", actionItem.SourceID);
                    }

                    listActionItem.Dispose();
                }
            }
            catch (DataServiceException ex)
            {
                throw ex;
            }
            finally
            {
                // The collection is disposed in finally, on success and on failure.
                if (listActionItem != null)
                {
                    listActionItem.Dispose();
                }
            }
            return sListActiveInputs;
        }

        /// <summary>
        /// This function is used to find outputs that are reserved by events
        /// </summary>
        /// <returns>
        /// A string clause to exclude the Outputs in the where clause
        /// </returns>
        private string findEventOutputs()
        {
            // Works like FindActiveStatusInputs, but matches ActiveStatus items whose source is an
            // XFEvent and whose target is an Output, and excludes the TargetID. Outputs driven by
            // events therefore drop out of the output picker.
            DataServiceCollection listActionItem = null;
            String sExcludeOutputs = String.Empty;

            string findWhereClause = String.Format(
                 CultureInfo.CurrentCulture, " SourceID is not null and PropertyName = 'ActiveStatus' "
                                                                    + "and SourceType = 'LanneDex.CrossFire.Common.Objects.XFEvent' "
                                                                    + "and TargetType = 'LanneDex.Nextgen.Common.SecurityObjects.Output'");
            try
            {
                listActionItem = ClientServerConnection.Instance.FindCollection(typeof (ActionItem),
                                                                                findWhereClause, null) as
                                 DataServiceCollection;

                if (listActionItem != null && listActionItem.Count > 0)
                {
                    foreach (ActionItem actionItem in listActionItem)
                    {
                        // ' AND ObjectID <>  id'
                        sExcludeOutputs += String.Format(" AND ObjectID <>  {0}", actionItem.TargetID);
                    }

                    listActionItem.Dispose();
                }
            }
            catch (DataServiceException ex)
            {
                throw ex;
            }
            finally
            {
                if (listActionItem != null)
                {
                    listActionItem.Dispose();
                }
            }
            return sExcludeOutputs;
        }

        /// <summary>
        /// Set new filter on the button cell controls
        /// Each button should be given a new filter according to which row taggs value
        /// </summary>
        /// <param name="button"></param>
        private void ResetButtonWhereClauses(Button button)
        {
            // Called on every CellBeginEdit with the current row's Button. A row with no Button
            // tag leaves the column filters as they were.
            if (button == null)
                return;

            // The button's own ObjectID fills the single ? in both the output filter and the input
            // filter.
            int btnObjectId = button.ObjectID;

            // Floors are filtered only to non-templates, with no controller restriction.
            this._floorWhereClause = String.Format(
                CultureInfo.CurrentCulture, 
                " Template=0 ");
            this.ColumnFloors.WhereClause = _floorWhereClause;

            // Cleared first; it is reassigned below once the input filter is built.
            this.ColumnInputs.WhereArgs = new object[] { };
            // iStar filters write the controller id and class name directly into the text and
            // append exclusions for event-driven outputs, active-status inputs and iStarGCBoard
            // boards. The two server queries behind them run each time a button cell edit begins.
            if (_elevator.ControllerClassType == typeof(iStarController))
            {
                // We don't want to include visitor inputs because they don't really perform an operation.
                // We also don't want to include inputs that are owned by a Global I.O.
                this._outputWhereClause = String.Format(
                    CultureInfo.CurrentCulture,
                    "ControllerID={0} AND " + "ControllerClassType='{1}' " + "AND (OwnerID=0 OR ObjectID=?) AND Template=0 " +
                                                            findEventOutputs(),
                                                            _elevator.ControllerID,
                                                            typeof(iStarController).ToString());
                this._outputWhereClause += AddOutputWhereClauseExclusions();

                // Inputs must also have SlotIndex greater than 0.
                this._inputWhereClause = String.Format(
                    CultureInfo.CurrentCulture,
                    "ControllerID={0} AND " + "ControllerClassType='{1}' " + "AND (OwnerID=0 OR ObjectID=?) AND SlotIndex>0 AND Template=0 " +
                                                           FindActiveStatusInputs(),
                                                           _elevator.ControllerID,
                                                           typeof(iStarController).ToString());
                this._inputWhereClause += this.AddInputWhereClauseExclusions();
            }
            else
            {
                // Other controllers write the elevator's ControllerID and ControllerClassType text
                // into the filters, with no exclusions.
                this._outputWhereClause = String.Format(
                    "ControllerID={0} AND ControllerClassType='{1}' " + "AND (OwnerID=0 OR ObjectID=?) AND Template=0 ",
                    _elevator.ControllerID, _elevator.ControllerClassType);

                this._inputWhereClause = String.Format(
                    "ControllerID={0} AND ControllerClassType='{1}' " + "AND (OwnerID=0 OR ObjectID=?) AND SlotIndex>0 AND Template=0 ",
                    _elevator.ControllerID, _elevator.ControllerClassType);
            }

            ColumnOutputs.WhereClause = _outputWhereClause;
            ColumnOutputs.WhereArgs = new object[] { btnObjectId };

            ColumnInputs.WhereClause = _inputWhereClause;
            ColumnInputs.WhereArgs = new object[] { btnObjectId };
        }

        /// <summary>
        /// This function is checking that each floor is a unique floor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void ValidateDuplicatedFloor(object sender, SaveObjectEventArgs args)
        {
            // Compares every row's floor with every other row's floor by item Tag. Both rows of a
            // pair get DuplicatedFloors, because each is visited as cRow in turn; floors 1, 2, 1
            // mark the first and third rows. Rows without a ListViewItem floor are skipped, and
            // errors are only set here, never cleared.
            DataGridViewRowCollection gridRows = this.dataGridViewButtons.Rows;

            // Check for duplicates in the button matrix
            foreach (DataGridViewRow cRow in gridRows)
            {
                ListViewItem item = ((ClientComponentsFramework.ControlLibrary.DataGridViewSelectionCell)cRow.Cells[COLUMN_FLOOR]).Value as ListViewItem;
                if (item != null)
                {
                    foreach (DataGridViewRow compareRow in gridRows)
                    {
                        if (!compareRow.Equals(cRow))
                        {
                            ListViewItem compareItem = ((ClientComponentsFramework.ControlLibrary.DataGridViewSelectionCell)compareRow.Cells[COLUMN_FLOOR]).Value as ListViewItem;
                            if (compareItem != null && compareItem.Tag.Equals(item.Tag))
                            {
                                this.tabControlElevator.SelectedTab = this.tabPageButtons;
                                compareRow.ErrorText = Resources.DuplicatedFloors;
                                args.CancelArgs.Cancel = true;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// This function is checking that each Output is unique across the ENTIRE database when
        /// in X410 mode. This is so that we gain some visibility into the ACU in case
        /// of comms drops or C-Cure stops.
        /// 
        /// Also, say that the ACU had one output.  For an elevator, we can never use two buttons because
        /// the enumeration in the ACU refers to FloorIndexes and DestFloors, and floors are a many-1 with
        /// where as Outputs are a 1-1 when using the first output.  For buttons, we allow many-1 by
        /// making each output seam like a individual to the ACU, and adding addresses (1-\infty) to the enumeration of ACU Outputs
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void ValidateDuplicatedOutput(object sender, SaveObjectEventArgs @args)
        {
            // Works in three steps: clear earlier duplicate marks, check each row's output for
            // group membership, then compare outputs pairwise.
            DataGridViewRowCollection gridRows = this.dataGridViewButtons.Rows;

            // Clear duplicate marks left from a previous check before evaluating again
            foreach (DataGridViewRow resetRow in gridRows)
            {
                if (resetRow.ErrorText == Resources.DuplicatedOutputs)
                    resetRow.ErrorText = String.Empty;
            }

            // Check for duplicates in the button matrix
            foreach (DataGridViewRow cRow in gridRows)
            {
                ListViewItem item = ((ClientComponentsFramework.ControlLibrary.DataGridViewSelectionCell)cRow.Cells[COLUMN_OUTPUT]).Value as ListViewItem;
                if (item != null)
                {
                    if(item.Tag != null)
                    {
                        ObjectKey key = item.Tag as ObjectKey;
                        if (key != null)
                        {
                            // An output that belongs to any group cancels the save at once, with
                            // the group's name in the row error; no further rows are checked.
                            string groupName = ValidateObjectInGroup(typeof(Output), (int)key.Values[0]);
                            if(!string.IsNullOrEmpty(groupName))
                            {
                                this.tabControlElevator.SelectedTab = this.tabPageButtons;
                                cRow.ErrorText = String.Format(Resources.MemberOfGroup, item.Text, groupName);
                                args.CancelArgs.Cancel = true;
                                return;     // No point in evaluting anymore
                            }
                        }
                    }

                    // The pairwise check marks the other row of each pair with equal tags, so both
                    // rows of a pair end up marked. For unequal pairs the other row's error is
                    // cleared unless it already holds DuplicatedOutputs.
                    foreach (DataGridViewRow compareRow in gridRows)
                    {
                        if (!compareRow.Equals(cRow))
                        {

                            ListViewItem compareItem = ((ClientComponentsFramework.ControlLibrary.DataGridViewSelectionCell)compareRow.Cells[COLUMN_OUTPUT]).Value as ListViewItem;

                            if (compareItem != null)
                            {
                                if (compareItem.Tag.Equals(item.Tag))
                                {
                                    this.tabControlElevator.SelectedTab = this.tabPageButtons;
                                    compareRow.ErrorText = Resources.DuplicatedOutputs;
                                    args.CancelArgs.Cancel = true;
                                }
                                else
                                {
                                    // A duplicate error set earlier in the loop by a different
                                    // row pairing is kept.
                                    if (compareRow.ErrorText != Resources.DuplicatedOutputs)
                                        compareRow.ErrorText = String.Empty;

                                }

                                }
                            }
                        }
                    }
                }
        }

        /// <summary>
        /// Current rules:
        /// Floor != Set as Input
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void ValidateTriggers(object sender, SaveObjectEventArgs @args)
        {
            // Checks each AdmitStatus ActionItem not marked for deletion with
            // TriggerUtilities.ValidateAdmitActions. The first non-empty message is shown in the
            // triggers grid, the Triggers tab is selected and the save is cancelled.
            foreach (object obj in this._elevator.Container)
            {
                if (obj is ActionItem && !((IDataServiceObject) obj).MarkForDeletion)
                {
                    ActionItem aitem = obj as ActionItem;

                    if (aitem.PropertyName == "AdmitStatus")
                    {
                        string strNextGenError = TriggerUtilities.ValidateAdmitActions(aitem);
                        if (!string.IsNullOrEmpty(strNextGenError))
                        {
                            this.tabControlElevator.SelectedTab = this.tabPageTriggers;
                            this.triggers.SetErrorInGrid(aitem, strNextGenError);
                            args.CancelArgs.Cancel = true;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This function is checking the triggers with targert 'panel event'.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void ValidateActivatePanelEventTriggers(object sender, SaveObjectEventArgs args)
        {
            // Rules for triggers whose target is a panel event. Only ActivateEvent actions are
            // allowed, and on AdmitStatus there may be at most one each of Admit, Reject and
            // Duress, each with ScheduleID equal to 2.
            try
            {

                // The counts span all items in the Container, so the second Admit, Reject or
                // Duress trigger found anywhere is the one flagged.
                Int32 admitCount = 0;
                Int32 rejectCount = 0;
                Int32 duressCount = 0;

                foreach (object obj in this._elevator.Container)
                {
                    ActionItem actionItem = obj as ActionItem;
                    if (actionItem != null && !actionItem.MarkForDeletion)
                    {
                        #region "Panel Event with no Activate"

                        if ((actionItem.ActionObject.GetType() == typeof (ActivateEvent)) && (TriggerUtilities.IsTargetPanelEvent(actionItem)))
                        {
                            // ActivateEvent triggers on properties other than AdmitStatus pass
                            // without further checks.
                            if (!actionItem.PropertyName.Equals("AdmitStatus"))
                                continue;

                            // Check we don't have more than one on admit
                            bool dupAdmit = false;
                            bool noticeMarkFound = false;

                            Int32 status = 0;
                            string propValue = "";

                            try
                            {
                                // PropertyValue is parsed as an integer and turned into its
                                // DoorAdmitStatus name. A value that fails to parse leaves status
                                // at 0, and a number with no enum member becomes its digits and
                                // falls to default.
                                Int32.TryParse(actionItem.PropertyValue, out status);

                                object evtVal = Enum.ToObject(typeof(DoorAdmitStatus), status);
                                propValue = evtVal.ToString();
                            }
                            catch
                            {

                            }

                            // Example with two items that both hold the Admit value: the first
                            // sets admitCount to 1 and goes on to the schedule check; the second
                            // makes it 2 and cancels with SinglePanelEvent.
                            switch (propValue)
                            {
                                case "Admit":
                                    admitCount += 1;
                                    if (admitCount > 1) dupAdmit = true;
                                    break;


                                case "Reject":
                                    rejectCount += 1;
                                    if (rejectCount > 1) dupAdmit = true;
                                    break;

                                case "Duress":
                                    duressCount += 1;
                                    if (duressCount > 1) dupAdmit = true;
                                    break;

                                // NoticedAdmit and NoticedReject are not counted; they are
                                // rejected below with BadPropertyForPanelEvent.
                                case "NoticedAdmit":
                                    noticeMarkFound = true;
                                    break;

                                case "NoticedReject":
                                    noticeMarkFound = true;
                                    break;

                                // Any other admit value cancels with BadActionOnPanelEvent.
                                default:
                                    this.tabControlElevator.SelectedTab = this.tabPageTriggers;
                                    this.triggers.SetErrorInGrid(actionItem, Resources.BadActionOnPanelEvent);
                                    args.CancelArgs.Cancel = true;
                                    return;
                            }

                            if (dupAdmit)
                            {
                                this.tabControlElevator.SelectedTab = this.tabPageTriggers;
                                this.triggers.SetErrorInGrid(actionItem, Resources.SinglePanelEvent);
                                args.CancelArgs.Cancel = true;
                                return;
                            }

                            if (noticeMarkFound)
                            {
                                this.tabControlElevator.SelectedTab = this.tabPageTriggers;
                                this.triggers.SetErrorInGrid(actionItem, Resources.BadPropertyForPanelEvent);
                                args.CancelArgs.Cancel = true;
                                return;
                            }

                            // A trigger that passes the counts still cancels unless its ScheduleID
                            // is exactly 2.
                            if (actionItem.ScheduleID != 2)
                            {
                                this.tabControlElevator.SelectedTab = this.tabPageTriggers;
                                this.triggers.SetErrorInGrid(actionItem, Resources.ScheduleAlways);
                                args.CancelArgs.Cancel = true;
                                return;
                            }
                        }

                        #endregion

                        #region "Not Activate Panel Event"

                        else if ((actionItem.ActionObject.GetType() != typeof (ActivateEvent)) && (TriggerUtilities.IsTargetPanelEvent(actionItem)))
                        {
                            // Any action that is not ActivateEvent and targets a panel event
                            // cancels, whatever its property.
                            this.triggers.SetErrorInGrid(actionItem, Resources.BadActionOnPanelEvent);
                            this.tabControlElevator.SelectedTab = this.tabPageTriggers;
                            args.CancelArgs.Cancel = true;
                            return;
                            
                        }

                        #endregion
                    }
                }
            }
            catch{}
        }

        /// <summary>
        /// The controller's input class, used as the group type when checking whether an input is
        /// in a group. It is null when the elevator or its controller is null, and the cast
        /// requires the controller to be a Controller.
        /// </summary>
        private Type InputType
        {
            get
            {
                return ((Controller)_elevator?.Controller)?.InputType;
            }
        }

        /// <summary>
        /// This function is checking that each input is unique
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void ValidateDuplicatedInput(object sender, SaveObjectEventArgs args)
        {
            // Only multiple-input mode has per-row inputs to compare; every other mode returns
            // without checking.
            if (_inputsUsedMode != ((Int32)ElevatorInputsChoices.Multiple))
                return;

            DataGridViewRowCollection gridRows = this.dataGridViewButtons.Rows;

            foreach (DataGridViewRow row in gridRows)
            {
                ListViewItem item = ((ClientComponentsFramework.ControlLibrary.DataGridViewSelectionCell)row.Cells[COLUMN_INPUT]).Value as ListViewItem;

                if (item != null)
                {
                    if (item.Tag != null)
                    {
                        ObjectKey key = item.Tag as ObjectKey;
                        if (key != null)
                        {
                            // The group check uses InputType, the controller's input class, where
                            // the output check uses the fixed Output type.
                            string groupName = ValidateObjectInGroup(InputType, (int)key.Values[0]);
                            if (!string.IsNullOrEmpty(groupName))
                            {
                                this.tabControlElevator.SelectedTab = this.tabPageButtons;
                                row.ErrorText = String.Format(Resources.MemberOfGroup, item.Text, groupName);
                                args.CancelArgs.Cancel = true;
                                return;     // No point in evaluting anymore
                            }
                        }
                    }

                    // Same pairwise scan as for outputs, except that an unequal pair clears the
                    // other row's error text whatever it holds.
                    foreach (DataGridViewRow compareRow in gridRows)
                    {
                        if (!compareRow.Equals(row))
                        {

                            ListViewItem compareItem = ((ClientComponentsFramework.ControlLibrary.DataGridViewSelectionCell)compareRow.Cells[COLUMN_INPUT]).Value as ListViewItem;

                            if (compareItem != null)
                            {
                                if (compareItem.Tag.Equals(item.Tag))
                                {
                                    this.tabControlElevator.SelectedTab = this.tabPageButtons;
                                    compareRow.ErrorText = Resources.DuplicatedInputs;
                                    args.CancelArgs.Cancel = true;
                                }
                                else
                                {
                                    compareRow.ErrorText = String.Empty;


                                }
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// This function is used to ensure that we have a reader, if Enable is on.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void ValidateEnableBoxReaderBlank(object sender, SaveObjectEventArgs args)
        {
            // A disabled elevator may be saved without a reader.
            if (!this._elevator.Enabled)
                return;

            // Blankness is judged by the box's Text, not its Value. A non-blank reader clears any
            // earlier error on the box.
            if (string.IsNullOrEmpty(this.selectionControlReader.Text))
            {
                this.tabControlElevator.SelectedTab = this.tabPageGeneral;
                ElevatorErrorProvider.SetError(this.selectionControlReader, Resources.NoReader);
                args.CancelArgs.Cancel = true;
                return;
            }
            ElevatorErrorProvider.SetError(selectionControlReader, null);
        }

        /// <summary>
        /// This function is used to ensure that we have an input, if Single Input Mode is on.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void ValidateBlankSingleInput(object sender, SaveObjectEventArgs args)
        {
            // Applies only while the single-input radio is checked. Blank Text cancels with
            // NoSingleInput, and a chosen input that belongs to a group cancels with the group's
            // name.
            if (this.rdbSingleInput.Checked == false)
                return;

            if (string.IsNullOrEmpty(this.selectionControlInputSingle.Text))
            {
                this.tabControlElevator.SelectedTab = this.tabPageGeneral;
                ElevatorErrorProvider.SetError(this.selectionControlInputSingle, Resources.NoSingleInput);
                args.CancelArgs.Cancel = true;
                return;
            }

            if (this.selectionControlInputSingle.Value != null)
            {
                ObjectKey key = this.selectionControlInputSingle.Value as ObjectKey;
                if (key != null)
                {
                    string groupName = ValidateObjectInGroup(InputType, (int)key.Values[0]);
                    if(!string.IsNullOrEmpty(groupName))
                    {
                        string errorString = String.Format(Resources.MemberOfGroup, this.selectionControlInputSingle.Text, groupName);
                        this.tabControlElevator.SelectedTab = this.tabPageGeneral;
                        // This error goes to the selection control's FormErrorProvider, not to
                        // ElevatorErrorProvider.
                        this.selectionControlInputSingle.FormErrorProvider.SetError(this.selectionControlInputSingle, errorString);
                        args.CancelArgs.Cancel = true;
                    }
                }
            }
        }



        /// <summary>
        /// This validation function is slightly different that the other check methods
        /// The use of Button TAG can not be done and we need to use the control instead
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void ValidateEnableBoxButtonBlank(object sender, SaveObjectEventArgs args)
        {
            // An enabled elevator needs at least one button row. This runs after
            // ValidateCleanBlankRows, so rows that were completely empty no longer count.
            if (this._elevator.Enabled == false)
                return;

            if (this.dataGridViewButtons.Rows.Count <= 0)
            {
                this.tabControlElevator.SelectedTab = this.tabPageButtons;
                ElevatorErrorProvider.SetError(this.gbxButtons, Resources.NoButton);
                args.CancelArgs.Cancel = true;
                return;
            }

            ElevatorErrorProvider.SetError(this.gbxButtons, null);
        }

        /// <summary>
        /// This function cleans the Button grid from empty rows, without creating new objects
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void ValidateCleanBlankRows(object sender, SaveObjectEventArgs args)
        {
            // An empty grid has nothing to clean.
            if (dataGridViewButtons.Rows.Count == 0)
                return;

            DataGridViewRowCollection gridRows = this.dataGridViewButtons.Rows;

            // Remove empty rows and flag unfinished ones
            DataGridViewRow[] rowsCopy = new DataGridViewRow[gridRows.Count];
            // Rows are copied to an array first, because the loop removes rows from the grid as it
            // goes.
            gridRows.CopyTo(rowsCopy, 0);
            foreach (DataGridViewRow cRow in rowsCopy)
            {

                // A row with all three cells empty is removed from the grid and its Button is
                // taken out of the Container, so it is never saved.
                if (cRow.Cells[COLUMN_FLOOR].Value == null && cRow.Cells[COLUMN_OUTPUT].Value == null && cRow.Cells[COLUMN_INPUT].Value == null)
                {
                    _elevator.Container.Remove( cRow.Tag as Button);
                    this.dataGridViewButtons.Rows.Remove(cRow);
                }
                else
                    if (cRow.Cells[COLUMN_FLOOR].Value == null || cRow.Cells[COLUMN_OUTPUT].Value == null)
                    {
                        // When the floor or the output is missing, the row is kept, flagged as
                        // unfinished and the save is cancelled.
                        this.tabControlElevator.SelectedTab = this.tabPageButtons;
                        cRow.ErrorText = Resources.ButtonUnfinishedItems;
                        args.CancelArgs.Cancel = true;
                }
                        else
                        if ( cRow.Cells[COLUMN_INPUT] != null && cRow.Cells[COLUMN_INPUT].Value == null )
                        {
                            // A missing input counts as unfinished only in multiple-input mode; in
                            // other modes the row is left as it is.
                            if (this._inputsUsedMode == ((Int32)ElevatorInputsChoices.Multiple))
                            {
                                this.tabControlElevator.SelectedTab = this.tabPageButtons;
                                cRow.ErrorText = Resources.ButtonUnfinishedItems;
                                args.CancelArgs.Cancel = true;
                            }
                    }
                    else
                    {
                        cRow.ErrorText = string.Empty;
                        args.CancelArgs.Cancel = false;
                    }
                }
            }

        /// <summary>
        /// This is used to collect the "First" set of controls
        /// </summary>
        private void SaveGeneralTab()
        {
            // Saves the reader first, then the input mode (which also saves the single input),
            // then the activation time.
            this.SaveReader();
            this.SaveInputMode();
            this.SaveButtonActivationTime();
        }

        /// <summary>
        /// This is saving all the Input Modes
        /// </summary>
        private void SaveInputMode()
        {
            // InputsUsed follows whichever radio is checked, and becomes Undefined when none is.
            if (this.rdbSingleInput.Checked == true)
            {
                this._elevator.InputsUsed = ElevatorInputsChoices.One;
            }
            else if (this.rdbMultipleInputs.Checked == true)
            {
                this._elevator.InputsUsed = ElevatorInputsChoices.Multiple;
                // Leaving single-input mode sets the box value to an empty string.
                this.selectionControlInputSingle.Value = string.Empty;
            }
            else if (this.rdbNoInput.Checked == true)
            {
                this._elevator.InputsUsed = ElevatorInputsChoices.None;
                this.selectionControlInputSingle.Value = string.Empty;
            }
            else
            {
                this._elevator.InputsUsed = ElevatorInputsChoices.Undefined;
            }

            try
            {
                // SaveSingleInput always runs, but it acts only when _inputIdSingle differs from
                // the elevator's InputID. A server failure here becomes an error on the
                // single-input box and does not cancel the save.
                SaveSingleInput();
            }
            catch (DataServiceException)
            {
                this.selectionControlInputSingle.FormErrorProvider.SetError(this.selectionControlInputSingle, Resources.ErrorSavingInput);
            }
        }

        /// <summary>
        ///This saves the Reader to the internal data structures in the Hardware Manager
        /// </summary>
        private Boolean SaveReader()
		{
            // Compares the pending _readerId with the elevator's ReaderID. On a change it hands
            // the old reader back and claims the new one. It returns false only when it catches a
            // DataServiceException.
            try
            {
                if (string.IsNullOrEmpty(selectionControlReader.Text))
                {
                    // An empty reader box always means no reader, whatever id was picked before.
                    this._readerId = 0;
                }

                // Reader, in ALL cases, we know that a reader can only be transferred, since the 1.15.0.0 datasets added direction (or an insert & delete).
                // Therefore we can handle changes in one single way.
                if (this._elevator.ReaderID != this._readerId)
                {
                    // OK, if we have a current Reader, it's changed, so we handle that first.
                    if (_elevator.ReaderID > 0)
                    {
                        // The old reader's direction goes back to Unknown, and the reader is added
                        // to the Container so this change is saved with the elevator.
                        IReader oldReader = ClientServerConnection.Instance.FindObject(typeof(Reader), _elevator.ReaderID) as IReader;
                        if (oldReader != null)
                        {
                            oldReader.ReaderDirection = ReaderDirectionValue.Unknown;
                            this._elevator.Container.Add(oldReader);
                        }
                    }

                    // Now, set a new ReaderKey
                    ObjectKey readerKey = new ObjectKey(typeof(Reader), this._readerId);


                    // and if our new Reader isn't zero, set this._readerId's directions appropriately
                    if (this._readerId > 0)
                    {
                        // set flags
                        IDataServiceObject obj = ClientServerConnection.Instance.FindObject(typeof(Reader), this._readerId) as IDataServiceObject;
                        // The new reader is marked both outward and inward facing, becomes the
                        // ReaderID and is added to the Container. If it cannot be found, ReaderID
                        // stays unchanged.
                        if (obj != null)
                        {
                            (obj as IReader).ReaderDirection = ReaderDirectionValue.OutwardFacing | ReaderDirectionValue.InwardFacing;

                            this._elevator.ReaderID = this._readerId;
                            this._elevator.Container.Add(obj);
                        }
                    }

                    // ReaderKey is set on every change, including to a key with id 0 when the
                    // reader was cleared. Example: ReaderID 5 with pending id 9 sets reader 5 to
                    // Unknown, marks reader 9 in both directions, and sets ReaderID and ReaderKey
                    // to 9.
                    this._elevator.ReaderKey = readerKey;
                }
                return true;
            }
            catch (DataServiceException)
            {
                this.selectionControlReader.FormErrorProvider.SetError(this.selectionControlReader, Resources.ErrorSavingRader);
                return false;
            }
        }

        /// <summary>
        /// This saves the input in SingleInputMode
        /// </summary>
        private void SaveSingleInput()
        {
            // Mirrors SaveReader for the single input. The old input loses its owner and becomes a
            // visitor input, the new one is owned by the elevator and typed ISTAREvent, both are
            // added to the Container, and InputKey is set to the new id, where 0 means none.
            try
            {
                if (this._elevator.InputID != this._inputIdSingle)
                {
                    // OK, if we have a current, Input, it's changed, so we handle that first.

                    if (_elevator.InputID > 0)
                    {
                        IInput oldInput = ClientServerConnection.Instance.FindObject(typeof(Input), _elevator.InputID) as IInput;
                        if (oldInput != null)
                        {
                            oldInput.Owner = null;
                            oldInput.InputType = InputTypes.VisitorInput;
                            this._elevator.Container.Add(oldInput);
                        }
                    }

                    // Now, set a new InputKey
                    ObjectKey inputKey = new ObjectKey(typeof(Input), this._inputIdSingle);

                    // and if our new Input isn't zero, take ownership of it
                    if (this._inputIdSingle != 0)
                    {
                        // set flags
                        IInput input = ClientServerConnection.Instance.FindObject(inputKey) as IInput;
                        // If the id resolves to no input, ownership is left alone, but InputKey
                        // still changes.
                        if (input != null)
                        {
                            input.Owner = _elevator;
                            input.InputType = InputTypes.ISTAREvent;
                            this._elevator.Container.Add(input);
                        }
                    }

                    this._elevator.InputKey = inputKey;
                }
            }
            catch (DataServiceException)
            {
                // A server failure is shown on the single-input box and is not rethrown, so
                // callers carry on.
                this.selectionControlInputSingle.FormErrorProvider.SetError(this.selectionControlInputSingle, Resources.ErrorSavingSingleInput);
            }
        }

        /// <summary>
        /// This saves the button activation time
        /// </summary>
        /// <remarks>The ElevatorBindingSource can not be used since the datetime control has a string format</remarks>
        private void SaveButtonActivationTime()
        {
            // The picker's hour is ignored; a displayed 2:45 is stored as 0:02:45.
            this._elevator.ButtonActivationTime = new TimeSpan(
                0, this.dateTimePickerButtonActTime.Value.Minute,
                this.dateTimePickerButtonActTime.Value.Second);

            //to ensure the dateTimeControll is updated
            this.Parent.Controls[0].Focus();
            // Focus moves to the parent's first child and then its second. The parent needs at
            // least two child controls, or the Controls indexer throws.
            this.Parent.Controls[1].Focus();
        }

        /// <summary>
        /// This saves leftover things on the X410 Buttons tab (Buttons are done in the cell validation,
        /// access is done with the buttons
        /// </summary>
        private bool SaveButtonTab()
        {
            // For each New button row, writes the floor, the output and, in multiple-input mode,
            // the input. An empty grid succeeds at once. Existing buttons are skipped, because
            // their cells were loaded read-only.
            DataGridViewRowCollection gridRows = this.dataGridViewButtons.Rows;
            if (this.dataGridViewButtons.Rows.Count == 0)
                return true;

            // Loops through all button rows.
            foreach (DataGridViewRow gridRow in gridRows)
            {
                // Collects the Button object that belongs to this row
                Button button = (Button)gridRow.Tag;
                // Only new buttons are updated
                if (button.State != ObjectState.New)
                    continue;

                // Writes floor, then output, then input. The first failure returns false, so
                // Saving cancels and the row keeps the ErrorText set by the failing step.
                if (!SaveButtonFloor(gridRow, button))
                    return false;
                if (!SaveButtonOutput(gridRow, button))
                    return false;
                // On the iStar and Apc paths this reads the InputsUsed value that SaveInputMode
                // has just stored.
                if (_elevator.InputsUsed == ElevatorInputsChoices.Multiple)
                {
                    if (!SaveButtonInput(gridRow, button))
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// This function saves to a button object
        /// </summary>
        /// <param name="row">A DataGridViewRow that contains the object to modify</param>
        /// <param name="button">A Button that is being modified</param>
        private bool SaveButtonFloor(DataGridViewRow row, Button button)
        {
            try
            {
                // Rejects, in this order, a cell with no ListViewItem, a Tag that is not an
                // ObjectKey, and a Group key, each with a row error.
                ListViewItem item = ((ClientComponentsFramework.ControlLibrary.DataGridViewSelectionCell)row.Cells[0]).Value as ListViewItem;
                if (item == null)
                {
                    row.ErrorText = Resources.ErrorSavingFloor;
                    return false;
                }
                ObjectKey key = item.Tag as ObjectKey;
                if (key == null)
                {
                    row.ErrorText = Resources.ErrorSavingFloor;
                    return false;
                }
                if (key.ClassType == typeof(Group))
                {
                    row.ErrorText = Resources.InvalidGroupType;
                    return false;
                }

                // The button grid takes a tag which is the object id of the object selected.
                // It also displays a name of the objects selected.
                button.FloorID = (int)key.Values[0];
                // The floor id is the first key value cast to int, and 0 is refused.
                if (button.FloorID == 0)
                {
                    row.ErrorText = Resources.ErrorSavingFloor;
                    return false;
                }

                // When the floor is found, the button gets the same floor-dash-elevator name that
                // the final loop in Saving gives it.
                IFloor floor = ClientServerConnection.Instance.FindObject(key) as IFloor;
                if (floor != null)
                {
                    button.Name = floor.Name + " - " + this._elevator.Name;
                }
            }
            catch (DataServiceException)
            {
                row.ErrorText = Resources.ErrorSavingFloor;
                return false;
            }

            return true;
        }

        /// <summary>
        /// This function saves to a button object
        /// </summary>
        /// <param name="row">A DataGridViewRow that contains the object to modify</param>
        /// <param name="button">A Button that is being modified</param>
        private bool SaveButtonInput(DataGridViewRow row, Button button)
        {
            try
            {
                // Same checks as the floor cell, except that the zero-id check comes before the
                // Group check; a valid key is stored as the button's InputKey.
                ListViewItem item = ((ClientComponentsFramework.ControlLibrary.DataGridViewSelectionCell)row.Cells[COLUMN_INPUT]).Value as ListViewItem;
                if (item == null)
                {
                    row.ErrorText = Resources.ErrorSavingInput;
                    return false;
                }

                ObjectKey key = item.Tag as ObjectKey;
                if (key == null)
                {
                    row.ErrorText = Resources.ErrorSavingInput;
                    return false;
                }

                if ((int)key.Values[0] == 0)
                {
                    row.ErrorText = Resources.ErrorSavingInput;
                    return false;
                }
                if (key.ClassType == typeof(Group))
                {
                    row.ErrorText = Resources.InvalidGroupType;
                    return false;
                }

                button.InputKey = key;
            }
            catch (DataServiceException)
            {
                row.ErrorText = Resources.ErrorSavingInput;
            }

            return true;
        }

        /// <summary>
        /// This function saves to a button object
        /// </summary>
        /// <param name="row">A DataGridViewRow that contains the object to modify</param>
        /// <param name="button">A Button that is being modified</param>
        private bool SaveButtonOutput(DataGridViewRow row, Button button)
        {
            try
            {
                // Same checks as SaveButtonInput; a valid key becomes the button's OutputKey.
                ListViewItem item = ((ClientComponentsFramework.ControlLibrary.DataGridViewSelectionCell)row.Cells[COLUMN_OUTPUT]).Value as ListViewItem;
                if (item == null)
                {
                    row.ErrorText = Resources.ErrorSavingOutput;
                    return false;
                }

                ObjectKey key = item.Tag as ObjectKey;
                if (key == null)
                {
                    row.ErrorText = Resources.ErrorSavingOutput;
                    return false;
                }

                if ((int)key.Values[0] == 0)
                {
                    row.ErrorText = Resources.ErrorSavingOutput;
                    return false;
                }
                if (key.ClassType == typeof(Group))
                {
                    row.ErrorText = Resources.InvalidGroupType;
                    return false;
                }

                button.OutputKey = key;
            }
            catch (DataServiceException)
            {
                row.ErrorText = Resources.ErrorSavingOutput;
                return false;
            }

            return true;
        }

        /// <summary>
        /// This function saves the access methods to the DoorAccessSchedules
        /// </summary>
        private bool SaveAccessMethods()
        {
            // Copies each tagged row back onto its IDoorAccessSchedule. The method comes from cell
            // 0's value and the schedule id from cell 1's Tag, which must hold an Int32.
            foreach (DataGridViewRow Row in this.dataGridViewAccess.Rows)
            {

                if (Row.Tag != null)
                {
                    IDoorAccessSchedule das = Row.Tag as IDoorAccessSchedule;
                    das.ElevatorMethod = (ElevatorAccessMethod)Row.Cells[0].Value;
                    das.ScheduleID = (Int32)(Row.Cells[1].Tag);
                }
            }
            return true;
        }

        /// <summary>
        /// This function adds a row to the dataGridViewAccess
        /// </summary>
        private void AddAccessScheduleToGrid(IDoorAccessSchedule das)
        {
            // The row keeps the schedule object in its Tag so SaveAccessMethods can write back to
            // it. The schedule cell is filled only for a positive ScheduleID, as a TimeSpec key.
            int iRow = this.dataGridViewAccess.Rows.Add();
            DataGridViewRow row = this.dataGridViewAccess.Rows[iRow];
            row.Tag = das;
            row.Cells[0].Value = das.ElevatorMethod;

            if (das.ScheduleID > 0)
            {
                ObjectKey scheduleKey = new ObjectKey(typeof(TimeSpec), das.ScheduleID);
                ((ClientComponentsFramework.ControlLibrary.DataGridViewSelectionCell)row.Cells[1]).Value = scheduleKey;
            }
        }

        /// <summary>
        /// This function is used when the editor is working in "template" mode. Everything
        /// that is needed to set a template okay needs to be affected in this function.
        /// </summary>
        private void LoadTemplateEditor()
        {
            // Template layout: the Buttons, Groups, Status and Triggers tabs are removed, the
            // location and input controls are locked, and the access box is hidden.
            this.tabControlElevator.TabPages.Remove(this.tabPageButtons);
            this.tabControlElevator.TabPages.Remove(this.tabPageGroups);
            this.tabControlElevator.TabPages.Remove(this.tabPageStatus);
            this.tabControlElevator.TabPages.Remove(this.tabPageTriggers);

            this.txtControllerName.ReadOnly = true;
            this.selectionControlReader.Enabled = false;
            this.rdbNoInput.Enabled = false;
            this.rdbSingleInput.Enabled = false;
            this.rdbMultipleInputs.Enabled = false;
            this.selectionControlInputSingle.Enabled = false;
            this.groupBoxAccess.Visible = false;
            ElevatorToolTip.SetToolTip(this.dateTimePickerButtonActTime,
                Resources.ISTARButtonActivationTimeTooltip);            

            // InitializeGeneral runs again after the locks. It does not re-enable the single-input
            // box: InitializeInputsUsed skips that step for templates, and the None and Multiple
            // cases disable the box anyway.
            this.InitializeGeneral();

            // Maintenance mode is set up here because the template branch of Load returns before
            // Load's own call.
            this.InitializeMaintenaceMode();
        }

        /// <summary>
        /// This function checks if the given object exists in any group 
        /// </summary>
        /// <param name="type"></param>
        /// <param name="objectID"></param>
        /// <returns>The name of the group, or an empty string</returns>
        private string ValidateObjectInGroup(Type type, int objectID)
        {
            // Looks up group members whose GroupType is the type's full name and whose
            // TargetObjectID is the object id. Only the first member is used, and no members or a
            // missing group give an empty string. Callers treat any non-empty result as a reason
            // to cancel.
            string findWhereClause = "GroupType=? AND TargetObjectID=?";

            object[] listArgs = { type.FullName, objectID};
            IDataServiceCollection listGroupMember = DataUtilities.Downcast<IDataServiceCollection>(ClientServerConnection.Instance.FindCollection(typeof(GroupMember), findWhereClause, listArgs));

            if (listGroupMember.Count > 0)
            {
                IGroupMember groupMember = listGroupMember[0] as IGroupMember;

                IGroup group = ClientServerConnection.Instance.FindObject(groupMember.GroupKey, false) as IGroup;
                if (group != null)
                {
                    return group.Name;
                }

                return string.Empty;
            }
            return string.Empty;
        }


		#region Event Handling

        private void ElevatorEditControl_Load(object sender, EventArgs e)
        {
            // Templates get the reduced layout and skip the rest of Load: no selection or accept
            // handlers, tooltips, triggers or UDF editors.
            if (this._elevator.Template)
            {
                this.LoadTemplateEditor();
                return;
            }

            // ParentName is shown as the controller name and must not be null.
            txtControllerName.Text = _elevator.ParentName.ToString();
            // The selection-pressed handlers set the filter and its arguments just before each
            // dialog opens. The accept handlers copy the chosen id into the pending fields.
            selectionControlReader.SelectionPressedHandler += new ClientComponentsFramework.ControlLibrary.SelectionControl.SelectionControlPressed(this.selectionControlReader_SelectionPressedHandler);

            selectionControlReader.AcceptHandler += new EventHandler(this.selectionControlReader_AcceptHandler);
            
            System.TimeSpan ts = _elevator.ButtonActivationTime;
            // Refills the picker on a fixed date at midnight from the stored minutes and seconds,
            // replacing the value InitializeGeneral set.
            System.DateTime val = new DateTime(2006, 1, 1, 0, ts.Minutes, ts.Seconds);
            this.dateTimePickerButtonActTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;

            // display the correct time separator for the current culture
            string timeSeparator = Application.CurrentCulture.DateTimeFormat.TimeSeparator;
            // mm:ss
            this.dateTimePickerButtonActTime.CustomFormat = ("m" + timeSeparator + "ss");

            this.dateTimePickerButtonActTime.Value = val;

            // Rebuilt on each Load.
            this._triggerPropertyList = new List<string>();
            BaseController baseController = _elevator.Controller as BaseController;

            // Comm and tamper triggers need either the iStar controller class or a BaseController
            // that reports ElevatorSupportsCommAndTamperTriggers. A controller that is neither
            // offers only AdmitStatus.
            var commAndTamperTriggers = baseController != null &&
                                        baseController.ElevatorSupportsCommAndTamperTriggers;




            if (_elevator.ControllerClassType == typeof (iStarController) ||
                commAndTamperTriggers)
            {
                this._triggerPropertyList.Add("CommStatus");
                this._triggerPropertyList.Add("TamperStatus");
            }

            this._triggerPropertyList.Add("AdmitStatus");
            this.triggers.ValidProperties = this._triggerPropertyList;
            // The controller's full class name selects the base trigger actions loaded below.
            string sClassType = _elevator.ControllerClassType.FullName;
            this.selectionControlInputSingle.SelectionPressedHandler += new ClientComponentsFramework.ControlLibrary.SelectionControl.SelectionControlPressed(this.selectionControlInputSingle_SelectionPressedHandler);

            // Tooltip definitions              
            ElevatorToolTip.SetToolTip(this.txtControllerName,
                Resources.ControllerNameTooltip);
            ElevatorToolTip.SetToolTip(this.selectionControlReader,
                Resources.ISTARReaderTooltip);
            ElevatorToolTip.SetToolTip(this.rdbNoInput,
                Resources.ISTARNoInputMoodTooltip);
            ElevatorToolTip.SetToolTip(this.rdbSingleInput,
                Resources.ISTAROneInputMoodTooltip);
            ElevatorToolTip.SetToolTip(this.rdbMultipleInputs,
                Resources.ISTARMultiInputMoodTooltip);
            ElevatorToolTip.SetToolTip(this.selectionControlInputSingle,
                Resources.ISTARSingleInputTooltip);
            ElevatorToolTip.SetToolTip(this.dateTimePickerButtonActTime,
                Resources.ISTARButtonActivationTimeTooltip);
            ElevatorToolTip.SetToolTip(this.dataGridViewButtons,
                Resources.ButtonsTooltip);            
            
            this.selectionControlInputSingle.AcceptHandler += new EventHandler(this.selectionControlInputSingle_AcceptHandler);

            // Non-template editors always show the input-mode and activation-time boxes and hide
            // the access box.
            this.gbxInputsUsedMode.Visible = true;
            this.gbxButtonActTime.Visible = true;
            this.groupBoxAccess.Visible = false;

            TriggerUtilities.GetBaseTriggerActions(this.triggers, sClassType, false);
            // A time-zone-aware controller passes its TimeZoneID to the elevator; otherwise the
            // elevator's TimeZoneID is left unchanged.
            ITimeZoneAware timeZoneAware = _elevator.Controller as ITimeZoneAware;

            if (timeZoneAware != null)
            {
                this._elevator.TimeZoneID = timeZoneAware.TimeZoneID;
            }

            InitializeMaintenaceMode();

            // Only iStar editors filter the property values when a trigger property is picked.
            if (_elevator.ControllerClassType == typeof (iStarController))
            {
                this.triggers.SelectedPropertyChanged += new ClientComponentsFramework.ControlLibrary.ActionControl.SelectedPropertyChangedHandler(triggers_SelectedPropertyChanged);
            }

            // Hide the Group tab if we are new
            if (_elevator.State == ObjectState.New)
            {
                // New elevators have no Groups tab and start with an empty trigger list.
                this.tabControlElevator.TabPages.Remove(this.tabPageGroups);
                this.triggers.Reset();
            }

            // Selection changes keep the Remove button in step with the grid.
            this.dataGridViewButtons.SelectionChanged += new EventHandler(this.dataGridViewButtons_SelectionChanged);
            this.UpdateRemoveButton();

            // Readers and inputs can be picked from these boxes but not created there.
            selectionControlReader.DisableNewOption = true;
            selectionControlInputSingle.DisableNewOption = true;

            // UDF editors are built last, after the data object is bound.
            InitializeUdfField();
        }

        private void InitializeMaintenaceMode()
        {
            // Looks up the client component for the elevator class, whose type name the permission
            // checks below use.
            IClientComponent component = ClientComponentsManager.GetComponent(_elevator.ClassType);

            // The checkbox lives on the parent form and is found by the name
            // checkBoxMaintenanceMode, so ParentForm must be set. If no such control exists, the
            // field becomes null and the rest of this method is skipped.
            this.maintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
            if (this.maintenanceModeCheckBox != null)
            {
                this.maintenanceModeCheckBox.Checked = _elevator.MaintenanceMode;

                // The checkbox is enabled only when the operator may both turn maintenance mode on
                // and turn it off for this elevator. If either right is missing, it is disabled.
                if ( ClientComponentsManager.TheCurrentOperator.CanDo(component.GetType().ToString(), MaintenanceModeOnExecutor.MenuID, _elevator.ObjectKey) &&
                     ClientComponentsManager.TheCurrentOperator.CanDo(component.GetType().ToString(), MaintenanceModeOffExecutor.MenuID, ((IDataServiceObject)_elevator).ObjectKey))
                {
                    // Enable the checkbox
                    MaintenanceModeUtilities.EnableCheckBox(this.maintenanceModeCheckBox);
                    ElevatorToolTip.SetToolTip(this.maintenanceModeCheckBox, Resources.ElevatorMaintenanceModeToolTipText);
                }
                else
                {
                    // Disable the checkbox
                    MaintenanceModeUtilities.DisableCheckBox(this.maintenanceModeCheckBox);
                }
            }
        }

        /// <summary>
        /// Keeps Remove enabled only while rows are selected.
        /// </summary>
        private void dataGridViewButtons_SelectionChanged(object sender, EventArgs e)
        {
            this.UpdateRemoveButton();
        }

        private void triggers_SelectedPropertyChanged(object sender, ClientComponentsFramework.ControlLibrary.ActionControlEventArgs e)
        {
            // For AdmitStatus, six DoorAdmitStatus values go to AddEnumFilterValue; for
            // CommStatus, only Offline. Other properties add nothing.
            if (e.PropertyName.Equals("AdmitStatus"))
            {
                this.triggers.AddEnumFilterValue(DoorAdmitStatus.AccessGrantedDualAuthWaitingForMaster);
                this.triggers.AddEnumFilterValue(DoorAdmitStatus.AccessGrantedDualAuthWaitingForSlave);
                this.triggers.AddEnumFilterValue(DoorAdmitStatus.Duress);
                this.triggers.AddEnumFilterValue(DoorAdmitStatus.NoticedAdmit);
                this.triggers.AddEnumFilterValue(DoorAdmitStatus.NoticedReject);
                this.triggers.AddEnumFilterValue(DoorAdmitStatus.Reject);
            }
            else if (e.PropertyName.Equals("CommStatus"))
            {
                this.triggers.AddEnumFilterValue(ElevatorCommStatus.Offline);
            }
        }

        /// <summary>
        /// Switches to single-input mode. The elevator's InputsUsed and _inputsUsedMode change
        /// immediately, not at save time.
        /// </summary>
        private void rdbSingleInput_Click(object sender, EventArgs e)
        {
            this._elevator.InputsUsed = ElevatorInputsChoices.One;
            this._inputsUsedMode = 2;
            // Non-template editors re-enable the box and restore the elevator's current InputKey
            // into it.
            if (!this._elevator.Template)
            {
                this.selectionControlInputSingle.Enabled = true;
                this.selectionControlInputSingle.Value = _elevator.InputKey;
            }

            // The pending id follows the box: a value of ObjectKey(Input, 57) gives 57, and
            // anything that is not an ObjectKey gives 0.
            if (selectionControlInputSingle.Value != null && selectionControlInputSingle.Value.GetType() == typeof(ObjectKey))
                _inputIdSingle = (int)(((ObjectKey)selectionControlInputSingle.Value).Values[0]);
            else
                _inputIdSingle = 0;
        }

        private void rdbNoInput_Click(object sender, EventArgs e)
        {
            // No-input mode clears the box, the pending id and the elevator's InputID directly.
            _elevator.InputsUsed = ElevatorInputsChoices.None;
            _inputsUsedMode = 1;
            this.selectionControlInputSingle.Enabled = false;
            this.selectionControlInputSingle.Text = string.Empty;
            this._inputIdSingle = 0;
            this._elevator.InputID = 0;
        }

        private void rdbMultipleInputs_Click(object sender, EventArgs e)
        {
            // Multiple-input mode also clears any error on the single-input box, then resets the
            // same fields as no-input mode. Per-button inputs are then entered in the grid.
            this.ElevatorErrorProvider.SetError(this.selectionControlInputSingle, string.Empty);
            _elevator.InputsUsed = ElevatorInputsChoices.Multiple;
            _inputsUsedMode = 3;
            this.selectionControlInputSingle.Enabled = false;
            this.selectionControlInputSingle.Text = string.Empty;
            this._inputIdSingle = 0;
            this._elevator.InputID = 0;
        }

        private void rdbSingleInput_CheckedChanged(object sender, EventArgs e)
        {
            // Leaving single-input mode drops the pending id to 0 and clears the box's error.
            // SaveSingleInput runs on every change, so for existing elevators switching in or out
            // of single mode updates input ownership at once.
            if (this.rdbSingleInput.Checked == false)
            {
                ElevatorErrorProvider.SetError(this.selectionControlInputSingle, string.Empty);
                this._inputIdSingle = 0;
            }
            this.SaveSingleInput();
        }

        private bool selectionControlReader_SelectionPressedHandler()
        {
            // Binds the reader filter's four placeholders in order: ControllerID, the controller
            // class name, the constant 1 for the direction placeholder, and the pending reader id,
            // which keeps the current reader listed.
            this.selectionControlReader.WhereClause = this._readerWhereClause;
            this._args = new object[] { this._elevator.ControllerID, this._elevator.ControllerClassType.ToString(), 1, this._readerId, };
            this.selectionControlReader.SetCollectionArgs(this._args);

            return true;
        }

        private bool selectionControlInputSingle_SelectionPressedHandler()
        {
            // Binds the three single-input placeholders: ControllerID, the controller class name
            // and the pending single input id.
            this.selectionControlInputSingle.WhereClause = this._inputSingleWhereClause;
            this._args = new object[] { this._elevator.ControllerID, this._elevator.ControllerClassType.ToString(), this._inputIdSingle };
            this.selectionControlInputSingle.SetCollectionArgs(this._args);

            return true;
        }

        private void selectionControlReader_AcceptHandler(object sender, EventArgs e)
        {
            // Takes the id from the chosen ObjectKey. An empty Text then overrides it to 0.
            if (null != this.selectionControlReader.Value)
            {
                this._readerId = (int)(((ObjectKey)this.selectionControlReader.Value).Values[0]);
                ElevatorErrorProvider.SetError(this.selectionControlReader, null);
            }
            if (string.IsNullOrEmpty(this.selectionControlReader.Text))
            {
                this._readerId = 0;
            }
        }

        private void selectionControlInputSingle_AcceptHandler(object sender, EventArgs e)
        {
            // Clears the box's error and, when a value is chosen, takes its id; a null value
            // leaves the pending id unchanged.
            ElevatorErrorProvider.SetError(this.selectionControlInputSingle, string.Empty);

            if (this.selectionControlInputSingle.Value != null)
            {
                this._inputIdSingle = (int)(((ObjectKey)this.selectionControlInputSingle.Value).Values[0]);
            }
        }

        private void dataGridViewButtons_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Starting an edit clears the button box error and the row's error, then rebuilds the
            // column filters for this row's Button. CurrentRow must not be null.
            this.ElevatorErrorProvider.SetError(this.gbxButtons, null);
            this.dataGridViewButtons.CurrentRow.ErrorText = string.Empty;
            Button tag = this.dataGridViewButtons.CurrentRow.Tag as Button;

            // This is used to disallow duplicates and to evaluate whether or not 
            // the current event is an iStar active status event.
            ResetButtonWhereClauses(tag);
            UpdateRemoveButton();
        }

        private void toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            this.ElevatorErrorProvider.SetError(this.gbxButtons, null);

            // A new Button is created through ClientServerConnection, put in a new row's Tag and
            // added to the Container at once. If left empty, ValidateCleanBlankRows removes it at
            // save time.
            IButton btnNew = ClientServerConnection.Instance.CreateObject(typeof(Button)) as Button;
            int iRow = this.dataGridViewButtons.Rows.Add();
            this.dataGridViewButtons.Rows[iRow].Tag = btnNew;
            this._elevator.Container.Add(btnNew);

            // This step is not required if the handler below is working properly
            if (_inputsUsedMode == ((Int32)ElevatorInputsChoices.None) || _inputsUsedMode == ((Int32)ElevatorInputsChoices.One))
                this.ColumnInputs.Visible = false;

            // Desable remove button
            this.UpdateRemoveButton();
        }

        /// <summary>
        /// Returns the floor cell's display text, or an empty string when the cell holds no
        /// ListViewItem.
        /// </summary>
        private string GetFloorNameFromRow(DataGridViewRow row)
        {
            string floorName;
            ListViewItem viewItem = ((ClientComponentsFramework.ControlLibrary.DataGridViewSelectionCell)row.Cells[0]).Value as ListViewItem;
            if (viewItem == null)
            {
                floorName = string.Empty;
            }
            else
            {
                floorName = viewItem.Text;
            }
            return floorName;
        }

        private void toolStripButtonRemove_Click(object sender, EventArgs e)
        {
            // Removes each selected row. For saved buttons, the output and, in multiple-input
            // mode, the input are released, and the button is marked for deletion. New buttons are
            // simply taken out of the Container.
            ElevatorErrorProvider.SetError(this.gbxButtons, null);

            // Use list becase duplicate names can be removed
            List<String> floorNames = new List<string>();

            // Collect the floor name for the selected button(s)
            foreach (DataGridViewRow cRow in this.dataGridViewButtons.SelectedRows)
            {
                Button cButton;

                cButton = cRow.Tag as Button;
                string floorName = GetFloorNameFromRow(cRow);
                // Names are gathered in a List, so removing two rows with the same floor name
                // records that name twice.
                floorNames.Add(floorName);


                // The output is freed with no owner and type General, and the input with no owner
                // and type VisitorInput, the same way SaveSingleInput releases an input.
                if (cRow.Tag != null && cButton.State != ObjectState.New)
                {
                    if (cButton.OutputID > 0)
                    {
                        ObjectKey outputKey = new ObjectKey(typeof(Output), cButton.OutputID);
                        IOutput output = DataUtilities.Downcast<IOutput>(ClientServerConnection.Instance.FindObject(outputKey));
                        output.Owner = null;
                        output.OutputType = OutputTypes.General;
                    }
                    if (this.rdbMultipleInputs.Checked && cButton.InputID > 0)
                    {
                        ObjectKey inputKey = new ObjectKey(typeof(Input), cButton.InputID);
                        IInput input = DataUtilities.Downcast<IInput>(ClientServerConnection.Instance.FindObject(inputKey));
                        input.Owner = null;
                        input.InputType = InputTypes.VisitorInput;
                    }
                    cButton.MarkForDeletion = true;
                }
                else
                {
                    // A New button has never been saved, so removing it from the Container is all
                    // that is needed.
                    this._elevator.Container.Remove(cButton);
                }

                this.dataGridViewButtons.Rows.Remove(cRow);
            }

            if (this.dataGridViewAccess.Rows.Count == 0)
            {
                this.rdbNoInput.Enabled = true;
                this.rdbSingleInput.Enabled = true;
                this.rdbMultipleInputs.Enabled = true;
                this.selectionControlInputSingle.Enabled = true;
            }

            // Remove all valid duplicated error
            if (floorNames.Count > 0)
            {
                // Clears DuplicatedFloors only on rows whose floor name matches a removed row.
                // ValidateDuplicatedFloor then runs with throwaway args and re-marks rows that
                // still collide. Example: three Lobby rows with one removed leave two rows that
                // are cleared and then marked again.
                foreach (DataGridViewRow cRow in this.dataGridViewButtons.Rows)
                {
                    if (cRow.ErrorText.CompareTo(Resources.DuplicatedFloors) == 0)
                    {
                        string floorName = GetFloorNameFromRow(cRow);
                        //Only clear the error message that are duplicates
                        // that got removed.
                        if (floorNames.Contains(floorName))
                        {
                            cRow.ErrorText = string.Empty;
                        }
                    }
                }

                // Re-validate the remaining items
                var args = new SaveObjectEventArgs(SaveOption.SaveWithoutClose);
                ValidateDuplicatedFloor(sender, args);
            }

            this.UpdateRemoveButton();

        }

        /// <summary>
        /// Enabled is written only when its value would change.
        /// </summary>
        private void UpdateRemoveButton()
        {
            // Enable/Disable remove items button
            if (this.dataGridViewButtons.SelectedRows.Count > 0)
            {
                if (!this.toolStripButtonRemove.Enabled)
                {
                    this.toolStripButtonRemove.Enabled = true;
                }
            }
            else
            {
                if (this.toolStripButtonRemove.Enabled)
                {
                    this.toolStripButtonRemove.Enabled = false;
                }
            }
        }

        private void dataGridViewButtons_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            // Moves focus to the tab control before each comparison. e.Handled stays false, so the
            // grid's default comparison still decides the order.
            this.tabControlElevator.Focus();
        }

        private void dateTimePickerButtonActTime_Validating(object sender, CancelEventArgs e)
        {
            // Clears the provider first, then cancels and selects the General tab when minutes*60
            // + seconds exceeds MAX_BUTTON_ACTIVATION_TIME. Saving calls this handler directly,
            // and it also runs on normal validation.
            this.dateTimePickerButtonActTime.FormErrorProvider.Clear();
            if ((this.dateTimePickerButtonActTime.Value.Minute * 60 + this.dateTimePickerButtonActTime.Value.Second) > MAX_BUTTON_ACTIVATION_TIME)
            {
                this.dateTimePickerButtonActTime.FormErrorProvider.SetError(dateTimePickerButtonActTime, Resources.iStarMaxButtonActivationTime);
                this.tabControlElevator.SelectedTab = this.tabPageGeneral;
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// Initializes the TabPage Group
        /// The TabPage needs to be initialized here, since Groups are external and can be modified after, or in another
        /// instance of the component.
        /// </summary>
        private void tabPageGroups_Enter(object sender, EventArgs e)
        {
            // Groups are reloaded every time the tab is entered, and only for saved elevators.
            if (this.groupBoxGroups != null && _elevator.State != ObjectState.New)
                LanneDex.CrossFire.Client.ClientComponents.GroupsUtilities.GroupsPage.InitializeGroups(_elevator.ObjectID, this.groupBoxGroups, typeof(Elevator).FullName);
        }

        private void tabPageButtons_Enter(object sender, EventArgs e)
        {
            // The input column is shown only while the multiple-input radio is checked.
            if (this.rdbMultipleInputs.Checked == true)
            {
                this.ColumnInputs.Visible = true;
            }
            else
            {
                this.ColumnInputs.Visible = false;
            }
        }

        /// <summary>
        /// Make sure we don't allow modification of inputs used mode if buttons exist.
        /// </summary>
        private void tabPageGeneral_Enter(object sender, EventArgs e)
        {
            // Entering General with any button rows locks the mode radios through LockInputMode.
            if (this.dataGridViewButtons.Rows.Count > 0)
            {
                this.LockInputMode();
            }
        }

        /// <summary>
        /// Access method tab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonAccessAdd_Click(object sender, EventArgs e)
        {
            // Adds an access schedule with side Unknown to the Container and to the grid. If the
            // create does not yield an IDoorAccessSchedule, nothing happens.
            IDoorAccessSchedule das = ClientServerConnection.Instance.CreateObject(typeof(DoorAccessSchedule)) as IDoorAccessSchedule;
            if (das == null)
                return;
            das.Side = DoorSideValue.Unknown;
            _elevator.Container.Add(das);
            this.AddAccessScheduleToGrid(das);
        }

        private void toolStripButtonAccessRemove_Click(object sender, EventArgs e)
        {
            // Walks rows from last to first, so removing a row does not shift the indexes still to
            // be visited. Each removed row's schedule is marked for deletion.
            for (int i = this.dataGridViewAccess.Rows.Count - 1; i >= 0; i--)
            {
                DataGridViewRow gridRow = this.dataGridViewAccess.Rows[i];

                if (gridRow.Selected)
                {
                    ((DataServiceObject)(gridRow.Tag)).MarkForDeletion = true;
                    this.dataGridViewAccess.Rows.Remove(gridRow);
                }
            }
        }

        #endregion Event Handling

        /// <summary>
        /// Removes the event handlers for the object
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on explicit disposal. The triggers handler is removed
            // in both cases; removing a handler that Load never added has no effect.
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In ElevatorEditControl Dispose");
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            if (this.triggers != null)
            {
                this.triggers.SelectedPropertyChanged -= new ClientComponentsFramework.ControlLibrary.ActionControl.SelectedPropertyChangedHandler(this.triggers_SelectedPropertyChanged);
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ElevatorEditControl));
			this.leftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
			this.rightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
			this.topToolStripPanel = new System.Windows.Forms.ToolStripPanel();
			this.bottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
			this.ElevatorBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.ElevatorErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.ElevatorHelpProvider = new System.Windows.Forms.HelpProvider();
			this.tabPageGroups = new System.Windows.Forms.TabPage();
			this.groupBoxGroups = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this.tabPageTriggers = new System.Windows.Forms.TabPage();
			this.groupBoxTriggers = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this.tabPageStatus = new System.Windows.Forms.TabPage();
			this.groupBoxStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this.txtAdmitStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
			this.txtTamperStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
			this.txtCommState = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
			this.lblTamperStatus = new System.Windows.Forms.Label();
			this.lblCommStatus = new System.Windows.Forms.Label();
			this.lblAdmitStatus = new System.Windows.Forms.Label();
			this.tabPageButtons = new System.Windows.Forms.TabPage();
			this.gbxButtons = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this.dataGridViewButtons = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
			this.ColumnFloors = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
			this.ColumnOutputs = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
			this.ColumnInputs = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
			this.toolStripElevatorButton = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonRemove = new System.Windows.Forms.ToolStripButton();
			this.tabPageGeneral = new System.Windows.Forms.TabPage();
			this.gbxButtonActTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this.dateTimePickerButtonActTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
			this.lblButtonActiveTime = new System.Windows.Forms.Label();
			this.gbxInputsUsedMode = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this.selectionControlInputSingle = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
			this.rdbMultipleInputs = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
			this.rdbSingleInput = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
			this.rdbNoInput = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
			this.gbxLocation = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this.txtControllerName = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
			this.selectionControlReader = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
			this.lblReader = new System.Windows.Forms.Label();
			this.lblController = new System.Windows.Forms.Label();
			this.groupBoxAccess = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this.dataGridViewAccess = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
			this.columnMethod = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.columnSchedule = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
			this.toolStripAccess = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonAccessAdd = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonAccessRemove = new System.Windows.Forms.ToolStripButton();
			this.tabControlElevator = new System.Windows.Forms.TabControl();
			this.udfTab = new System.Windows.Forms.TabPage();
			this.panel1 = new System.Windows.Forms.Panel();
			this.tableUdfEditors = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TableLayoutControl();
			this.ElevatorToolTip = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.ElevatorBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ElevatorErrorProvider)).BeginInit();
			this.tabPageGroups.SuspendLayout();
			this.tabPageTriggers.SuspendLayout();
			this.tabPageStatus.SuspendLayout();
			this.groupBoxStatus.SuspendLayout();
			this.tabPageButtons.SuspendLayout();
			this.gbxButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewButtons)).BeginInit();
			this.toolStripElevatorButton.SuspendLayout();
			this.tabPageGeneral.SuspendLayout();
			this.gbxButtonActTime.SuspendLayout();
			this.gbxInputsUsedMode.SuspendLayout();
			this.gbxLocation.SuspendLayout();
			this.groupBoxAccess.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewAccess)).BeginInit();
			this.toolStripAccess.SuspendLayout();
			this.tabControlElevator.SuspendLayout();
			this.udfTab.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// leftToolStripPanel
			// 
			resources.ApplyResources(this.leftToolStripPanel, "leftToolStripPanel");
			this.leftToolStripPanel.Name = "leftToolStripPanel";
			this.leftToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.leftToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
			this.ElevatorHelpProvider.SetShowHelp(this.leftToolStripPanel, ((bool)(resources.GetObject("leftToolStripPanel.ShowHelp"))));
			// 
			// rightToolStripPanel
			// 
			resources.ApplyResources(this.rightToolStripPanel, "rightToolStripPanel");
			this.rightToolStripPanel.Name = "rightToolStripPanel";
			this.rightToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.rightToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
			this.ElevatorHelpProvider.SetShowHelp(this.rightToolStripPanel, ((bool)(resources.GetObject("rightToolStripPanel.ShowHelp"))));
			// 
			// topToolStripPanel
			// 
			resources.ApplyResources(this.topToolStripPanel, "topToolStripPanel");
			this.topToolStripPanel.Name = "topToolStripPanel";
			this.topToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.topToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
			this.ElevatorHelpProvider.SetShowHelp(this.topToolStripPanel, ((bool)(resources.GetObject("topToolStripPanel.ShowHelp"))));
			// 
			// bottomToolStripPanel
			// 
			resources.ApplyResources(this.bottomToolStripPanel, "bottomToolStripPanel");
			this.bottomToolStripPanel.Name = "bottomToolStripPanel";
			this.bottomToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.bottomToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
			this.ElevatorHelpProvider.SetShowHelp(this.bottomToolStripPanel, ((bool)(resources.GetObject("bottomToolStripPanel.ShowHelp"))));
			// 
			// ElevatorBindingSource
			// 
			this.ElevatorBindingSource.DataSource = typeof(LanneDex.NextGen.Common.SecurityObjects.Elevator);
			// 
			// ElevatorErrorProvider
			// 
			this.ElevatorErrorProvider.ContainerControl = this;
			// 
			// tabPageGroups
			// 
			this.tabPageGroups.Controls.Add(this.groupBoxGroups);
			resources.ApplyResources(this.tabPageGroups, "tabPageGroups");
			this.tabPageGroups.Name = "tabPageGroups";
			this.ElevatorHelpProvider.SetShowHelp(this.tabPageGroups, ((bool)(resources.GetObject("tabPageGroups.ShowHelp"))));
			this.tabPageGroups.UseVisualStyleBackColor = true;
			this.tabPageGroups.Enter += new System.EventHandler(this.tabPageGroups_Enter);
			// 
			// groupBoxGroups
			// 
			this.groupBoxGroups.ExtValue = 0;
			resources.ApplyResources(this.groupBoxGroups, "groupBoxGroups");
			this.groupBoxGroups.Name = "groupBoxGroups";
			this.ElevatorHelpProvider.SetShowHelp(this.groupBoxGroups, ((bool)(resources.GetObject("groupBoxGroups.ShowHelp"))));
			this.groupBoxGroups.TabStop = false;
			// 
			// tabPageTriggers
			// 
			this.tabPageTriggers.Controls.Add(this.groupBoxTriggers);
			resources.ApplyResources(this.tabPageTriggers, "tabPageTriggers");
			this.tabPageTriggers.Name = "tabPageTriggers";
			this.ElevatorHelpProvider.SetShowHelp(this.tabPageTriggers, ((bool)(resources.GetObject("tabPageTriggers.ShowHelp"))));
			this.tabPageTriggers.UseVisualStyleBackColor = true;
			// 
			// groupBoxTriggers
			// 
			this.groupBoxTriggers.ExtValue = 0;
			resources.ApplyResources(this.groupBoxTriggers, "groupBoxTriggers");
			this.groupBoxTriggers.Name = "groupBoxTriggers";
			this.ElevatorHelpProvider.SetShowHelp(this.groupBoxTriggers, ((bool)(resources.GetObject("groupBoxTriggers.ShowHelp"))));
			this.groupBoxTriggers.TabStop = false;
			// 
			// tabPageStatus
			// 
			this.tabPageStatus.Controls.Add(this.groupBoxStatus);
			resources.ApplyResources(this.tabPageStatus, "tabPageStatus");
			this.tabPageStatus.Name = "tabPageStatus";
			this.ElevatorHelpProvider.SetShowHelp(this.tabPageStatus, ((bool)(resources.GetObject("tabPageStatus.ShowHelp"))));
			this.tabPageStatus.UseVisualStyleBackColor = true;
			// 
			// groupBoxStatus
			// 
			this.groupBoxStatus.Controls.Add(this.txtAdmitStatus);
			this.groupBoxStatus.Controls.Add(this.txtTamperStatus);
			this.groupBoxStatus.Controls.Add(this.txtCommState);
			this.groupBoxStatus.Controls.Add(this.lblTamperStatus);
			this.groupBoxStatus.Controls.Add(this.lblCommStatus);
			this.groupBoxStatus.Controls.Add(this.lblAdmitStatus);
			this.groupBoxStatus.ExtValue = 0;
			resources.ApplyResources(this.groupBoxStatus, "groupBoxStatus");
			this.groupBoxStatus.Name = "groupBoxStatus";
			this.ElevatorHelpProvider.SetShowHelp(this.groupBoxStatus, ((bool)(resources.GetObject("groupBoxStatus.ShowHelp"))));
			this.groupBoxStatus.TabStop = false;
			// 
			// txtAdmitStatus
			// 
			this.txtAdmitStatus.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ElevatorBindingSource, "AdmitStatus", true));
			resources.ApplyResources(this.txtAdmitStatus, "txtAdmitStatus");
			this.txtAdmitStatus.Name = "txtAdmitStatus";
			this.txtAdmitStatus.ReadOnly = true;
			this.ElevatorHelpProvider.SetShowHelp(this.txtAdmitStatus, ((bool)(resources.GetObject("txtAdmitStatus.ShowHelp"))));
			// 
			// txtTamperStatus
			// 
			this.txtTamperStatus.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ElevatorBindingSource, "TamperStatus", true));
			resources.ApplyResources(this.txtTamperStatus, "txtTamperStatus");
			this.txtTamperStatus.Name = "txtTamperStatus";
			this.txtTamperStatus.ReadOnly = true;
			this.ElevatorHelpProvider.SetShowHelp(this.txtTamperStatus, ((bool)(resources.GetObject("txtTamperStatus.ShowHelp"))));
			// 
			// txtCommState
			// 
			this.txtCommState.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ElevatorBindingSource, "CommStatus", true));
			resources.ApplyResources(this.txtCommState, "txtCommState");
			this.txtCommState.Name = "txtCommState";
			this.txtCommState.ReadOnly = true;
			this.ElevatorHelpProvider.SetShowHelp(this.txtCommState, ((bool)(resources.GetObject("txtCommState.ShowHelp"))));
			// 
			// lblTamperStatus
			// 
			resources.ApplyResources(this.lblTamperStatus, "lblTamperStatus");
			this.lblTamperStatus.Name = "lblTamperStatus";
			this.ElevatorHelpProvider.SetShowHelp(this.lblTamperStatus, ((bool)(resources.GetObject("lblTamperStatus.ShowHelp"))));
			// 
			// lblCommStatus
			// 
			resources.ApplyResources(this.lblCommStatus, "lblCommStatus");
			this.lblCommStatus.Name = "lblCommStatus";
			this.ElevatorHelpProvider.SetShowHelp(this.lblCommStatus, ((bool)(resources.GetObject("lblCommStatus.ShowHelp"))));
			// 
			// lblAdmitStatus
			// 
			resources.ApplyResources(this.lblAdmitStatus, "lblAdmitStatus");
			this.lblAdmitStatus.Name = "lblAdmitStatus";
			this.ElevatorHelpProvider.SetShowHelp(this.lblAdmitStatus, ((bool)(resources.GetObject("lblAdmitStatus.ShowHelp"))));
			// 
			// tabPageButtons
			// 
			this.tabPageButtons.Controls.Add(this.gbxButtons);
			resources.ApplyResources(this.tabPageButtons, "tabPageButtons");
			this.tabPageButtons.Name = "tabPageButtons";
			this.ElevatorHelpProvider.SetShowHelp(this.tabPageButtons, ((bool)(resources.GetObject("tabPageButtons.ShowHelp"))));
			this.tabPageButtons.UseVisualStyleBackColor = true;
			this.tabPageButtons.Enter += new System.EventHandler(this.tabPageButtons_Enter);
			// 
			// gbxButtons
			// 
			this.gbxButtons.Controls.Add(this.dataGridViewButtons);
			this.gbxButtons.Controls.Add(this.toolStripElevatorButton);
			this.gbxButtons.ExtValue = 0;
			resources.ApplyResources(this.gbxButtons, "gbxButtons");
			this.gbxButtons.Name = "gbxButtons";
			this.ElevatorHelpProvider.SetShowHelp(this.gbxButtons, ((bool)(resources.GetObject("gbxButtons.ShowHelp"))));
			this.gbxButtons.TabStop = false;
			// 
			// dataGridViewButtons
			// 
			this.dataGridViewButtons.AllowUserToAddRows = false;
			this.dataGridViewButtons.AllowUserToDeleteRows = false;
			this.dataGridViewButtons.AllowUserToResizeRows = false;
			this.dataGridViewButtons.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridViewButtons.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewButtons.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnFloors,
            this.ColumnOutputs,
            this.ColumnInputs});
			resources.ApplyResources(this.dataGridViewButtons, "dataGridViewButtons");
			this.dataGridViewButtons.Name = "dataGridViewButtons";
			this.dataGridViewButtons.PropertiesToCompareOnBind = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("dataGridViewButtons.PropertiesToCompareOnBind")));
			this.dataGridViewButtons.PropertiesToSetOnCreate = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("dataGridViewButtons.PropertiesToSetOnCreate")));
			this.dataGridViewButtons.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.ElevatorHelpProvider.SetShowHelp(this.dataGridViewButtons, ((bool)(resources.GetObject("dataGridViewButtons.ShowHelp"))));
			this.dataGridViewButtons.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridViewButtons_CellBeginEdit);
			this.dataGridViewButtons.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dataGridViewButtons_SortCompare);
			// 
			// ColumnFloors
			// 
			this.ColumnFloors.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.SelectionControl;
			this.ColumnFloors.EnableGroupButton = true;
			this.ColumnFloors.EnableNewButton = false;
			this.ColumnFloors.GlobalOnlyOverride = false;
			this.ColumnFloors.GroupWhereClause = "";
			resources.ApplyResources(this.ColumnFloors, "ColumnFloors");
			this.ColumnFloors.IsTemplate = false;
			this.ColumnFloors.LocalOnly = false;
			this.ColumnFloors.Name = "ColumnFloors";
			this.ColumnFloors.NoFilter = false;
			this.ColumnFloors.ObjectType = null;
			this.ColumnFloors.SelectionColumns = null;
			this.ColumnFloors.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.ColumnFloors.ValidProperties = null;
			this.ColumnFloors.WhereArgs = null;
			this.ColumnFloors.WhereClause = "";
			// 
			// ColumnOutputs
			// 
			this.ColumnOutputs.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.SelectionControl;
			this.ColumnOutputs.EnableGroupButton = true;
			this.ColumnOutputs.EnableNewButton = false;
			this.ColumnOutputs.GlobalOnlyOverride = false;
			this.ColumnOutputs.GroupWhereClause = "";
			resources.ApplyResources(this.ColumnOutputs, "ColumnOutputs");
			this.ColumnOutputs.IsTemplate = false;
			this.ColumnOutputs.LocalOnly = false;
			this.ColumnOutputs.Name = "ColumnOutputs";
			this.ColumnOutputs.NoFilter = false;
			this.ColumnOutputs.ObjectType = null;
			this.ColumnOutputs.SelectionColumns = null;
			this.ColumnOutputs.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.ColumnOutputs.ValidProperties = null;
			this.ColumnOutputs.WhereArgs = null;
			this.ColumnOutputs.WhereClause = "";
			// 
			// ColumnInputs
			// 
			this.ColumnInputs.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ColumnInputs.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.SelectionControl;
			this.ColumnInputs.EnableGroupButton = true;
			this.ColumnInputs.EnableNewButton = false;
			this.ColumnInputs.GlobalOnlyOverride = false;
			this.ColumnInputs.GroupWhereClause = "";
			resources.ApplyResources(this.ColumnInputs, "ColumnInputs");
			this.ColumnInputs.IsTemplate = false;
			this.ColumnInputs.LocalOnly = false;
			this.ColumnInputs.Name = "ColumnInputs";
			this.ColumnInputs.NoFilter = false;
			this.ColumnInputs.ObjectType = null;
			this.ColumnInputs.SelectionColumns = null;
			this.ColumnInputs.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.ColumnInputs.ValidProperties = null;
			this.ColumnInputs.WhereArgs = null;
			this.ColumnInputs.WhereClause = "";
			// 
			// toolStripElevatorButton
			// 
			this.toolStripElevatorButton.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripElevatorButton.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAdd,
            this.toolStripButtonRemove});
			resources.ApplyResources(this.toolStripElevatorButton, "toolStripElevatorButton");
			this.toolStripElevatorButton.Name = "toolStripElevatorButton";
			this.ElevatorHelpProvider.SetShowHelp(this.toolStripElevatorButton, ((bool)(resources.GetObject("toolStripElevatorButton.ShowHelp"))));
			this.toolStripElevatorButton.TabStop = true;
			// 
			// toolStripButtonAdd
			// 
			resources.ApplyResources(this.toolStripButtonAdd, "toolStripButtonAdd");
			this.toolStripButtonAdd.Name = "toolStripButtonAdd";
			this.toolStripButtonAdd.Click += new System.EventHandler(this.toolStripButtonAdd_Click);
			// 
			// toolStripButtonRemove
			// 
			resources.ApplyResources(this.toolStripButtonRemove, "toolStripButtonRemove");
			this.toolStripButtonRemove.Name = "toolStripButtonRemove";
			this.toolStripButtonRemove.Click += new System.EventHandler(this.toolStripButtonRemove_Click);
			// 
			// tabPageGeneral
			// 
			this.tabPageGeneral.Controls.Add(this.gbxButtonActTime);
			this.tabPageGeneral.Controls.Add(this.gbxInputsUsedMode);
			this.tabPageGeneral.Controls.Add(this.gbxLocation);
			this.tabPageGeneral.Controls.Add(this.groupBoxAccess);
			resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
			this.tabPageGeneral.Name = "tabPageGeneral";
			this.ElevatorHelpProvider.SetShowHelp(this.tabPageGeneral, ((bool)(resources.GetObject("tabPageGeneral.ShowHelp"))));
			this.tabPageGeneral.UseVisualStyleBackColor = true;
			this.tabPageGeneral.Enter += new System.EventHandler(this.tabPageGeneral_Enter);
			// 
			// gbxButtonActTime
			// 
			this.gbxButtonActTime.Controls.Add(this.dateTimePickerButtonActTime);
			this.gbxButtonActTime.Controls.Add(this.lblButtonActiveTime);
			this.gbxButtonActTime.ExtValue = 0;
			resources.ApplyResources(this.gbxButtonActTime, "gbxButtonActTime");
			this.gbxButtonActTime.Name = "gbxButtonActTime";
			this.ElevatorHelpProvider.SetShowHelp(this.gbxButtonActTime, ((bool)(resources.GetObject("gbxButtonActTime.ShowHelp"))));
			this.gbxButtonActTime.TabStop = false;
			// 
			// dateTimePickerButtonActTime
			// 
			resources.ApplyResources(this.dateTimePickerButtonActTime, "dateTimePickerButtonActTime");
			this.dateTimePickerButtonActTime.CustomFormatNonNullDate = null;
			this.dateTimePickerButtonActTime.DateTimePickerControlType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.TimeOnly;
			this.dateTimePickerButtonActTime.EditingControlDataGridView = null;
			this.dateTimePickerButtonActTime.EditingControlRowIndex = 0;
			this.dateTimePickerButtonActTime.EditingControlValueChanged = false;
			this.dateTimePickerButtonActTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerButtonActTime.Name = "dateTimePickerButtonActTime";
			this.dateTimePickerButtonActTime.NullDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
			this.dateTimePickerButtonActTime.ReturnFormat = "hh:mm:ss";
			this.ElevatorHelpProvider.SetShowHelp(this.dateTimePickerButtonActTime, ((bool)(resources.GetObject("dateTimePickerButtonActTime.ShowHelp"))));
			this.dateTimePickerButtonActTime.ShowUpDown = true;
			this.dateTimePickerButtonActTime.Validating += new System.ComponentModel.CancelEventHandler(this.dateTimePickerButtonActTime_Validating);
			// 
			// lblButtonActiveTime
			// 
			resources.ApplyResources(this.lblButtonActiveTime, "lblButtonActiveTime");
			this.lblButtonActiveTime.Name = "lblButtonActiveTime";
			this.ElevatorHelpProvider.SetShowHelp(this.lblButtonActiveTime, ((bool)(resources.GetObject("lblButtonActiveTime.ShowHelp"))));
			// 
			// gbxInputsUsedMode
			// 
			this.gbxInputsUsedMode.Controls.Add(this.selectionControlInputSingle);
			this.gbxInputsUsedMode.Controls.Add(this.rdbMultipleInputs);
			this.gbxInputsUsedMode.Controls.Add(this.rdbSingleInput);
			this.gbxInputsUsedMode.Controls.Add(this.rdbNoInput);
			this.gbxInputsUsedMode.ExtValue = 0;
			resources.ApplyResources(this.gbxInputsUsedMode, "gbxInputsUsedMode");
			this.gbxInputsUsedMode.Name = "gbxInputsUsedMode";
			this.ElevatorHelpProvider.SetShowHelp(this.gbxInputsUsedMode, ((bool)(resources.GetObject("gbxInputsUsedMode.ShowHelp"))));
			this.gbxInputsUsedMode.TabStop = false;
			// 
			// selectionControlInputSingle
			// 
			this.selectionControlInputSingle.ClientComp = null;
			this.selectionControlInputSingle.DisableNewOption = false;
			this.selectionControlInputSingle.EnableGroupToolbar = true;
			this.selectionControlInputSingle.GlobalOnlyOverride = false;
			this.selectionControlInputSingle.GroupsEnabled = false;
			this.selectionControlInputSingle.Info = null;
			resources.ApplyResources(this.selectionControlInputSingle, "selectionControlInputSingle");
			this.selectionControlInputSingle.Name = "selectionControlInputSingle";
			this.selectionControlInputSingle.ObjectCountThreshold = 2500;
			this.selectionControlInputSingle.ObjectsEnabled = true;
			this.selectionControlInputSingle.ReadOnly = false;
			this.selectionControlInputSingle.SelectionColumns = null;
			this.ElevatorHelpProvider.SetShowHelp(this.selectionControlInputSingle, ((bool)(resources.GetObject("selectionControlInputSingle.ShowHelp"))));
			this.selectionControlInputSingle.StaticDisplayList = null;
			this.selectionControlInputSingle.ValidPropertyList = new string[0];
			// 
			// rdbMultipleInputs
			// 
			resources.ApplyResources(this.rdbMultipleInputs, "rdbMultipleInputs");
			this.rdbMultipleInputs.Name = "rdbMultipleInputs";
			this.ElevatorHelpProvider.SetShowHelp(this.rdbMultipleInputs, ((bool)(resources.GetObject("rdbMultipleInputs.ShowHelp"))));
			this.rdbMultipleInputs.Click += new System.EventHandler(this.rdbMultipleInputs_Click);
			// 
			// rdbSingleInput
			// 
			resources.ApplyResources(this.rdbSingleInput, "rdbSingleInput");
			this.rdbSingleInput.Name = "rdbSingleInput";
			this.ElevatorHelpProvider.SetShowHelp(this.rdbSingleInput, ((bool)(resources.GetObject("rdbSingleInput.ShowHelp"))));
			this.rdbSingleInput.Click += new System.EventHandler(this.rdbSingleInput_Click);
			// 
			// rdbNoInput
			// 
			resources.ApplyResources(this.rdbNoInput, "rdbNoInput");
			this.rdbNoInput.Checked = true;
			this.rdbNoInput.Name = "rdbNoInput";
			this.ElevatorHelpProvider.SetShowHelp(this.rdbNoInput, ((bool)(resources.GetObject("rdbNoInput.ShowHelp"))));
			this.rdbNoInput.TabStop = true;
			this.rdbNoInput.Click += new System.EventHandler(this.rdbNoInput_Click);
			// 
			// gbxLocation
			// 
			this.gbxLocation.Controls.Add(this.txtControllerName);
			this.gbxLocation.Controls.Add(this.selectionControlReader);
			this.gbxLocation.Controls.Add(this.lblReader);
			this.gbxLocation.Controls.Add(this.lblController);
			this.gbxLocation.ExtValue = 0;
			resources.ApplyResources(this.gbxLocation, "gbxLocation");
			this.gbxLocation.Name = "gbxLocation";
			this.ElevatorHelpProvider.SetShowHelp(this.gbxLocation, ((bool)(resources.GetObject("gbxLocation.ShowHelp"))));
			this.gbxLocation.TabStop = false;
			// 
			// txtControllerName
			// 
			this.txtControllerName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ElevatorBindingSource, "ControllerName", true));
			resources.ApplyResources(this.txtControllerName, "txtControllerName");
			this.txtControllerName.Name = "txtControllerName";
			this.txtControllerName.ReadOnly = true;
			this.ElevatorHelpProvider.SetShowHelp(this.txtControllerName, ((bool)(resources.GetObject("txtControllerName.ShowHelp"))));
			// 
			// selectionControlReader
			// 
			this.selectionControlReader.ClientComp = null;
			this.selectionControlReader.DisableNewOption = false;
			this.selectionControlReader.EnableGroupToolbar = true;
			this.selectionControlReader.GlobalOnlyOverride = false;
			this.selectionControlReader.GroupsEnabled = false;
			this.selectionControlReader.Info = null;
			resources.ApplyResources(this.selectionControlReader, "selectionControlReader");
			this.selectionControlReader.Name = "selectionControlReader";
			this.selectionControlReader.ObjectCountThreshold = 2500;
			this.selectionControlReader.ObjectsEnabled = true;
			this.selectionControlReader.ReadOnly = false;
			this.selectionControlReader.SelectionColumns = null;
			this.ElevatorHelpProvider.SetShowHelp(this.selectionControlReader, ((bool)(resources.GetObject("selectionControlReader.ShowHelp"))));
			this.selectionControlReader.StaticDisplayList = null;
			this.selectionControlReader.ValidPropertyList = new string[0];
			// 
			// lblReader
			// 
			resources.ApplyResources(this.lblReader, "lblReader");
			this.lblReader.Name = "lblReader";
			this.ElevatorHelpProvider.SetShowHelp(this.lblReader, ((bool)(resources.GetObject("lblReader.ShowHelp"))));
			// 
			// lblController
			// 
			resources.ApplyResources(this.lblController, "lblController");
			this.lblController.Name = "lblController";
			this.ElevatorHelpProvider.SetShowHelp(this.lblController, ((bool)(resources.GetObject("lblController.ShowHelp"))));
			// 
			// groupBoxAccess
			// 
			this.groupBoxAccess.Controls.Add(this.dataGridViewAccess);
			this.groupBoxAccess.Controls.Add(this.toolStripAccess);
			this.groupBoxAccess.ExtValue = 0;
			resources.ApplyResources(this.groupBoxAccess, "groupBoxAccess");
			this.groupBoxAccess.Name = "groupBoxAccess";
			this.groupBoxAccess.TabStop = false;
			// 
			// dataGridViewAccess
			// 
			this.dataGridViewAccess.AllowUserToAddRows = false;
			this.dataGridViewAccess.AllowUserToResizeColumns = false;
			this.dataGridViewAccess.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridViewAccess.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dataGridViewAccess.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnMethod,
            this.columnSchedule});
			this.dataGridViewAccess.ControlChanged = true;
			resources.ApplyResources(this.dataGridViewAccess, "dataGridViewAccess");
			this.dataGridViewAccess.Name = "dataGridViewAccess";
			this.dataGridViewAccess.PropertiesToCompareOnBind = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("dataGridViewAccess.PropertiesToCompareOnBind")));
			this.dataGridViewAccess.PropertiesToSetOnCreate = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("dataGridViewAccess.PropertiesToSetOnCreate")));
			// 
			// columnMethod
			// 
			resources.ApplyResources(this.columnMethod, "columnMethod");
			this.columnMethod.Name = "columnMethod";
			// 
			// columnSchedule
			// 
			this.columnSchedule.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.SelectionControl;
			this.columnSchedule.EnableGroupButton = true;
			this.columnSchedule.EnableNewButton = false;
			this.columnSchedule.GlobalOnlyOverride = false;
			this.columnSchedule.GroupWhereClause = "";
			resources.ApplyResources(this.columnSchedule, "columnSchedule");
			this.columnSchedule.IsTemplate = false;
			this.columnSchedule.LocalOnly = false;
			this.columnSchedule.Name = "columnSchedule";
			this.columnSchedule.NoFilter = false;
			this.columnSchedule.ObjectType = null;
			this.columnSchedule.SelectionColumns = null;
			this.columnSchedule.ValidProperties = null;
			this.columnSchedule.WhereArgs = null;
			this.columnSchedule.WhereClause = "";
			// 
			// toolStripAccess
			// 
			this.toolStripAccess.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAccessAdd,
            this.toolStripButtonAccessRemove});
			resources.ApplyResources(this.toolStripAccess, "toolStripAccess");
			this.toolStripAccess.Name = "toolStripAccess";
			// 
			// toolStripButtonAccessAdd
			// 
			resources.ApplyResources(this.toolStripButtonAccessAdd, "toolStripButtonAccessAdd");
			this.toolStripButtonAccessAdd.Name = "toolStripButtonAccessAdd";
			// 
			// toolStripButtonAccessRemove
			// 
			resources.ApplyResources(this.toolStripButtonAccessRemove, "toolStripButtonAccessRemove");
			this.toolStripButtonAccessRemove.Name = "toolStripButtonAccessRemove";
			// 
			// tabControlElevator
			// 
			this.tabControlElevator.Controls.Add(this.tabPageGeneral);
			this.tabControlElevator.Controls.Add(this.tabPageButtons);
			this.tabControlElevator.Controls.Add(this.tabPageStatus);
			this.tabControlElevator.Controls.Add(this.tabPageTriggers);
			this.tabControlElevator.Controls.Add(this.tabPageGroups);
			this.tabControlElevator.Controls.Add(this.udfTab);
			resources.ApplyResources(this.tabControlElevator, "tabControlElevator");
			this.tabControlElevator.Name = "tabControlElevator";
			this.tabControlElevator.SelectedIndex = 0;
			this.ElevatorHelpProvider.SetShowHelp(this.tabControlElevator, ((bool)(resources.GetObject("tabControlElevator.ShowHelp"))));
			// 
			// udfTab
			// 
			this.udfTab.Controls.Add(this.panel1);
			resources.ApplyResources(this.udfTab, "udfTab");
			this.udfTab.Name = "udfTab";
			this.udfTab.UseVisualStyleBackColor = true;
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Controls.Add(this.tableUdfEditors);
			this.panel1.Name = "panel1";
			// 
			// tableUdfEditors
			// 
			resources.ApplyResources(this.tableUdfEditors, "tableUdfEditors");
			this.tableUdfEditors.Name = "tableUdfEditors";
			this.ElevatorHelpProvider.SetShowHelp(this.tableUdfEditors, ((bool)(resources.GetObject("tableUdfEditors.ShowHelp"))));
			// 
			// ElevatorEditControl
			// 
			this.Controls.Add(this.tabControlElevator);
			this.Name = "ElevatorEditControl";
			this.ElevatorHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this.ElevatorBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ElevatorErrorProvider)).EndInit();
			this.tabPageGroups.ResumeLayout(false);
			this.tabPageTriggers.ResumeLayout(false);
			this.tabPageStatus.ResumeLayout(false);
			this.groupBoxStatus.ResumeLayout(false);
			this.groupBoxStatus.PerformLayout();
			this.tabPageButtons.ResumeLayout(false);
			this.gbxButtons.ResumeLayout(false);
			this.gbxButtons.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewButtons)).EndInit();
			this.toolStripElevatorButton.ResumeLayout(false);
			this.toolStripElevatorButton.PerformLayout();
			this.tabPageGeneral.ResumeLayout(false);
			this.gbxButtonActTime.ResumeLayout(false);
			this.gbxInputsUsedMode.ResumeLayout(false);
			this.gbxInputsUsedMode.PerformLayout();
			this.gbxLocation.ResumeLayout(false);
			this.gbxLocation.PerformLayout();
			this.groupBoxAccess.ResumeLayout(false);
			this.groupBoxAccess.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewAccess)).EndInit();
			this.toolStripAccess.ResumeLayout(false);
			this.toolStripAccess.PerformLayout();
			this.tabControlElevator.ResumeLayout(false);
			this.udfTab.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);

        }

        #endregion

        
        
    }
}
