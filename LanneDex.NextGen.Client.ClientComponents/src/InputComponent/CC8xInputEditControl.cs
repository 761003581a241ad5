/*
 * Edits a CC8x-family input (iStar or APC) in a Windows Forms panel. Assigning DataObject stores
 * the input in three typed views and binds it. The Load handler then adds more bindings and
 * resolves maintenance-mode rights. It also builds either the template editor or the real-input
 * editor, which forces fixed options per input type and parent and installs the trigger grid's
 * action filters. The trigger event handlers rebuild the ActivateEvent,
 * ActivateEventOutsideTimeSpec and ActivateOutput filters as a row's property, value, action or
 * schedule changes. The Saving handler runs the debounce and trigger checks in order and, for APC
 * inputs, combines in-memory and stored triggers to warn when an output is also fired by another
 * input. Load reads _input and _cc8xInput directly, so DataObject must be set before the control
 * loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Client.ClientComponents.UdfFieldDefs;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using static LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ActionControl;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Client.Actions;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using ControllerTypes = LanneDex.NextGen.Common.SecurityObjectDefinitions.ControllerTypes;
using LanneDex.NextGen.Common.SecurityObjects;
using CC8xReader = LanneDex.NextGen.Common.SecurityObjects.CC8xReader;
using CommonActivateOutput = LanneDex.NextGen.Common.Actions.ActivateOutput;

using CheckBox = System.Windows.Forms.CheckBox;
namespace LanneDex.NextGen.Client.ClientComponents.InputComponent
{
    /// <summary>
    /// Edit control for the CC8xInput input
    /// </summary>
    public class CC8xInputEditControl : InputEditControl, IClientComponentControlBuilder, IClientComponentControlEvents, ISupportedCommonTabs
    {
        /// <summary>
        /// Typed view of the edited input, set together with _input and _iStarInput in the
        /// DataObject setter; the setup and validation methods dereference it without a null check.
        /// </summary>
        private ICC8xInput _cc8xInput;
        /// <summary>
        /// Numeric text of InputStateStatus.Active, because "{0:D}" formats an enum as its
        /// underlying integer; trigger PropertyValue strings are compared in this form, e.g. a
        /// member with value 1 compares as "1".
        /// </summary>
        private string ACTIVE_STATUS_ACTIVE_VALUE = string.Format("{0:D}", Enum.Parse(typeof(InputStateStatus), "Active"));
        /// <summary>
        /// Numeric text of InputStateStatus.Inactive, in the same form as the Active value; these
        /// two are the only ActiveStatus values an ActivateOutput trigger may carry at save.
        /// </summary>
        private string ACTIVE_STATUS_INACTIVE_VALUE = string.Format("{0:D}", Enum.Parse(typeof(InputStateStatus), "Inactive"));
        /// <summary>
        /// Backing cache for IStarControllerType; null until the property is first read.
        /// </summary>
        private ControllerTypes? _iStarControllerType;
        /// <summary>
        /// Created only by SetUpUltraInputDataBinding, which runs for templates and for inputs on
        /// the six listed iStar controller types; stays null otherwise.
        /// </summary>
        private BindingSource iStarInputBindingSource;

        /// <summary>
        /// The input as IiStarInput, or null when the object doesn't implement that interface; the
        /// template and supervision setup test it before use.
        /// </summary>
        private IiStarInput _iStarInput;
        /// <summary>
        /// Maintenance-mode checkbox taken from the parent form at load; null when the form has no
        /// direct child control with that name.
        /// </summary>
        private CheckBox maintenanceModeCheckBox;
        /// <summary>
        /// True only when the operator holds both the on and the off permission and the checkbox
        /// was found; gates copying the checkbox into the input at save.
        /// </summary>
        private bool _maintenanceModeEditable;

        /// <summary>
        /// CC8xInput Constructor
        /// The constructor registers the event handlers for creation of the Edit-control.
        /// </summary>
        public CC8xInputEditControl()
        {
            // This should not be here, but the underlying infrastructure will not
            // give the control to the event to hook onto, so hooking on here
            // as a workaround for now.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                // Skipping this in the designer keeps the Load handler, which dereferences the
                // input, from running when no data object exists.
                Load += CC8xInputEditControl_Load;
            }
        }

        /// <summary>
        /// IClientComponentControlEvents Saving
        /// The event handler for the saving of the Edit-control.
        /// </summary>
        void IClientComponentControlEvents.Saving(object sender, SaveObjectEventArgs args)
        {
            // Rejected up front because every cancel path below writes args.CancelArgs.
            if (args == null) throw new ArgumentNullException("args");

            // Copied before any validation, so the input already holds the checkbox value even
            // when a later check cancels the save.
            if (_maintenanceModeEditable && maintenanceModeCheckBox != null)
                _cc8xInput.MaintenanceMode = maintenanceModeCheckBox.Checked;

            // On false the handler returns at once, skipping every check below and SetNormalMode,
            // and sets no cancel flag of its own.
            if (!ValidateDebounce(args))
                return;

            // On failure the save is cancelled and the General tab, which holds the debounce box,
            // is brought forward so its error mark is visible.
            if (!ValidateIStarControllerDebounceRange())
            {
                args.CancelArgs.Cancel = true;
                tabControl1.SelectedTab = tabPageGeneral;
                return;
            }

            // The trigger checks stop at the first failure, which has already marked the offending
            // grid row; the Triggers tab is shown so that mark is visible.
            if (!AllTriggersAreValid())
            {
                args.CancelArgs.Cancel = true;
                tabControl1.SelectedTab = tabPageTriggers;
                return;
            }

            // Only inputs on an ApcController can produce a warning; for all others IsWarning is
            // false.
            WarningHelper duplicateOutputWarning = GetWarningIfApcInputSharesOutputWithSiblings();
            if (duplicateOutputWarning.IsWarning)
            {
                // Unlike the checks above, this one lets the operator save anyway; declining
                // cancels the save and returns to the Triggers tab.
                bool proceed = PromptWarningIfContinueToSave(duplicateOutputWarning.WarningMessage);
                if (!proceed)
                {
                    args.CancelArgs.Cancel = true;
                    tabControl1.SelectedTab = tabPageTriggers;
                    return;
                }
            }
            
            // Reached only when every check passed or the operator accepted the shared-output
            // warning.
            SetNormalMode();
        }

        /// <summary>
        /// IClientComponentControlBuilder DataObject
        /// This is the data object that the Edit-Control will be editing
        /// </summary>
        IDataServiceObject IClientComponentControlBuilder.DataObject
        {
            // Returns the CC8x view, which is null when the assigned object isn't an ICC8xInput.
            get { return _cc8xInput; }
            set
            {
                XFTrace(TraceLevel.Verbose, "New Input DataObject Set");
             
                // Set the object, also keeping a copy as a generic input
                _input = (IInput)value;
                // The as casts leave these two null on a mismatch, while the hard cast above
                // throws when value isn't an IInput at all.
                _cc8xInput = _input as ICC8xInput;
                _iStarInput = _input as IiStarInput;

                // If this is a new input, set the dependencies so that datapump UI constraints can be filled in
                if (_input.State == ObjectState.New && _input.SlotIndex < 0 && _iStarInput != null)
                {
                    // Only for new iStar inputs not yet placed in a slot (SlotIndex below 0), so
                    // the input type exists before the UI constraints are built.
                    _cc8xInput.SetNewInputTypeFromSlotIndex();
                }

                if (_input.State == ObjectState.New)
                {
                    // New inputs take their controller class from InputControllerClassType;
                    // SetUpTriggers formats ControllerClassType into its output filter.
                    _cc8xInput.ControllerClassType = _input.InputControllerClassType;
                }

                // Controls already bound to InputBindingSource now show this object; Load adds
                // further bindings to the same source.
                InputBindingSource.DataSource = value;

                // Read after the assignments above because the property resolves the controller
                // through _cc8xInput.
                var iStarControllerType = IStarControllerType;

                // Templates and these six iStar controller types get the supervising-resistor
                // binding; Load tests the same six types before calling SetupUltraInputUI.
                if (_input.Template || iStarControllerType == ControllerTypes.IStarCLite ||
                    iStarControllerType == ControllerTypes.IStarULite || iStarControllerType == ControllerTypes.IStarEIM ||
                    iStarControllerType == ControllerTypes.IStarIP || iStarControllerType == ControllerTypes.IStarIP_EIM ||
                    iStarControllerType == ControllerTypes.IStarULite_EIM)
                {
                    SetUpUltraInputDataBinding();
                }
            }
        }

        /// <summary>
        /// Forces reverse sense off and locks its checkbox for the Wiegand types and the listed
        /// controller and parent cases; APC inputs hide the checkbox and return before any other
        /// test.
        /// </summary>
        private void SetUpNonConfigurableReverseSense()
        {
            // Type equality is exact, so a subclass of ApcInput doesn't take this branch.
            if (_cc8xInput.ClassType.Equals(typeof (ApcInput)))
            {
                checkBoxReverseSense.Visible = false;
                return;
            }

            // The four Wiegand types share one block; other types are left unchanged by the
            // switch.
            switch (_cc8xInput.InputType)
            {
                case InputTypes.Wiegand01:
                case InputTypes.Wiegand24:
                case InputTypes.Wiegand32:
                case InputTypes.Wiegand029:
                    _cc8xInput.ReverseSenseOfInput = false;
                    checkBoxReverseSense.Checked = false;
                    checkBoxReverseSense.Enabled = false;
                    break;
            }

            // Turn off reverse sense and disable control when input type is Local and controller type is iStar Net Advanced
            if ((_cc8xInput.InputType == InputTypes.Local
                 && _cc8xInput.ControllerClassType == typeof (iStarController)
                 && ((iStarController) _cc8xInput.Controller).ControllerType == ControllerTypes.IstarNetAdvanced)
                ||
                // Turn off reverse sense and disable control when input type is IOModule on an embedded ACM,
                // or when the input is attached to an Aperio or PIM485 reader
                (_cc8xInput.InputType == InputTypes.IOModule
                 && _cc8xInput.Parent.GetType() == typeof (iStarUltraACMBoard))
                || _cc8xInput.Parent.GetType() == typeof (iSTARAperioReader)
                || _cc8xInput.Parent.GetType() == typeof (iStarPIM485Reader))
            {
                // The iStarController cast is evaluated only after ControllerClassType matched,
                // and && binds tighter than ||, so the Aperio and PIM485 parent tests reach this
                // block for any input type.
                _cc8xInput.ReverseSenseOfInput = false;
                checkBoxReverseSense.Checked = false;
                checkBoxReverseSense.Enabled = false;
            }
        }

        #region Helper Methods

        /// <summary>
        /// This method is called when the data object is set.
        /// In order to successfully set up these bindings, the IStarControllerType property
        /// has to be evaluated after ControllerType has been set.
        /// </summary>
        private void SetUpUltraInputDataBinding()
        {
            // A new source is created on each call; the combo's SelectedValue binds to
            // SupervisingResistor with formatting enabled, so the enum value can be converted to
            // the combo's value.
            iStarInputBindingSource = new BindingSource();

            comboBoxSupervisingResistor.DataBindings.Add(new Binding("SelectedValue", iStarInputBindingSource,
                "SupervisingResistor", true));

            // The source is filled after the binding is added, so the combo picks up the object's
            // current resistor value at this point; _iStarInput is null for a template that isn't
            // an iStar input.
            iStarInputBindingSource.DataSource = _iStarInput;
        }

        /// <summary>
        /// Controller type of the input's controller when it is an iStarController; Unknown when
        /// the controller is null or of another class.
        /// </summary>
        private ControllerTypes IStarControllerType
        {
            get
            {
                // Computed once on first read; a later DataObject assignment on the same control
                // keeps the first result.
                if (_iStarControllerType.HasValue) return _iStarControllerType.Value;

                var ctrl = _cc8xInput.Controller as iStarController;
                _iStarControllerType = ctrl == null ? ControllerTypes.Unknown : ctrl.ControllerType;
                return _iStarControllerType.Value;
            }
        }

        /// <summary>
        /// Load handler: finishes the bindings, resolves maintenance-mode access, then builds
        /// either the template editor or the real-input editor.
        /// </summary>
        private void CC8xInputEditControl_Load(object sender, EventArgs e)
        {
            XFTrace(TraceLevel.Verbose, "In CC8xInput.LoadData");

            // Bind additional controls that aren't bound by default
            textBoxHardwareStatus.DataBindings.Add(new Binding("Text", InputBindingSource, "iStarInputHWStatus", true));
            textBoxArmedStatus.DataBindings.Add(new Binding("Text", InputBindingSource, "ArmedStatus", true));
            checkBoxArmedByDefault.DataBindings.Add(new Binding("Checked", InputBindingSource, "ArmedByDefault", true));
            textBoxSupervisionStatus.DataBindings.Add(new Binding("Text", InputBindingSource, "SupervisionStatus", true));
            textBoxShuntedStatus.Hide();
            labelShunted.Hide();
            // Validates the debounce text as soon as the box loses focus, with the same validator
            // the save path calls.
            textBoxDebounce.Leave += textBoxDebounceiSTAR_Leave;
            // Bound before SetUpNonConfigurableReverseSense runs, so the forced false that method
            // writes lands on both the object and the bound checkbox.
            checkBoxReverseSense.DataBindings.Add(new Binding("Checked", InputBindingSource, "ReverseSenseOfInput", true));

            // The component type name serves as the key for both permission checks below.
            IClientComponent clientComponent = ClientComponentsManager.GetComponent(_input.ClassType);

            // Both the on and the off permission are required; holding only one of them leads to
            // the disabled branch.
            if (ClientComponentsManager.TheCurrentOperator.CanDo(clientComponent.GetType().ToString(), MaintenanceModeOnExecutor.MenuID, _input.ObjectKey) &&
                ClientComponentsManager.TheCurrentOperator.CanDo(clientComponent.GetType().ToString(), MaintenanceModeOffExecutor.MenuID, _input.ObjectKey))
            {
                // ControlCollection's string indexer searches only the form's direct children and
                // returns null when no control has that name.
                maintenanceModeCheckBox = ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;

                if (maintenanceModeCheckBox != null)
                {
                    _maintenanceModeEditable = true;
                    MaintenanceModeUtilities.EnableCheckBox(maintenanceModeCheckBox);
                    InputToolTip.SetToolTip(maintenanceModeCheckBox, Resources.InputMaintenanceModeToolTipText);
                    // Shows the stored mode; Saving writes the checkbox value back into the input.
                    maintenanceModeCheckBox.Checked = _input.MaintenanceMode;
                }
            }
            else
            {
                // Looked up the same way and passed to DisableCheckBox; _maintenanceModeEditable
                // stays false, so Saving leaves MaintenanceMode untouched.
                maintenanceModeCheckBox = ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                MaintenanceModeUtilities.DisableCheckBox(maintenanceModeCheckBox);
            }

            // Templates get their own editor and skip the fixed options, triggers, Ultra UI and
            // UDF editors set up for real inputs.
            if (_input.Template)
            {
                LoadTemplateEditor();
            }
            else
            {
                // This path dereferences _cc8xInput.Parent in several places, so a non-template
                // input is expected to have a parent.
                SetUpNonConfigurableOptions();

                SetUpConnectionBox();

                // Hidden for real inputs as well as templates.
                groupBoxNormalMode.Visible = false;

                // Adds trigger properties and action filters and attaches the grid handlers;
                // templates never reach this call.
                SetUpTriggers();
                // General inputs of the iStar or APC classes can't send to the journal or the
                // monitor station; both boxes are cleared and locked.
                if (_cc8xInput.ClassType == typeof (iStarInput) || _cc8xInput.ClassType == typeof (ApcInput))
                {
                    if (_cc8xInput.InputType == InputTypes.General)
                    {
                        checkBoxSendToJournal.Enabled = false;
                        checkBoxSendToMonitorStation.Enabled = false;

                        checkBoxSendToJournal.Checked = false;
                        checkBoxSendToMonitorStation.Checked = false;
                    }
                }

                // Badge and block-trigger types on iStar inputs get the same lock with both boxes
                // unchecked.
                if (_cc8xInput.ClassType == typeof (iStarInput) &&
                    (_cc8xInput.InputType == InputTypes.Badge ||
                     _cc8xInput.InputType == InputTypes.BlockHardwareTrigger ||
                     _cc8xInput.InputType == InputTypes.BlockSoftwareTrigger ||
                     _cc8xInput.InputType == InputTypes.BlockModelTest ||
                     _cc8xInput.InputType == InputTypes.BlockKeypress))
                {
                    checkBoxSendToJournal.Enabled = false;
                    checkBoxSendToMonitorStation.Enabled = false;

                    checkBoxSendToJournal.Checked = false;
                    checkBoxSendToMonitorStation.Checked = false;
                }

                // For these reader types the monitor-station box is locked checked while the
                // journal box is locked unchecked.
                if (_cc8xInput.ClassType == typeof (iStarInput) &&
                    (_cc8xInput.InputType == InputTypes.Badge125khz ||
                     _cc8xInput.InputType == InputTypes.CSNC32Encoder ||
                     _cc8xInput.InputType == InputTypes.PIV_I_Reader ||
                     _cc8xInput.InputType == InputTypes.PIV_IReader_UPEK ||
                     _cc8xInput.InputType == InputTypes.SimpleBadgeReader))
                {
                    checkBoxSendToJournal.Enabled = false;
                    checkBoxSendToMonitorStation.Enabled = false;

                    checkBoxSendToJournal.Checked = false;
                    checkBoxSendToMonitorStation.Checked = true;
                }

                // Same six controller types as in the DataObject setter; every other type,
                // including Unknown, skips the Ultra resistor UI.
                switch (IStarControllerType)
                {
                    case ControllerTypes.IStarCLite:
                    case ControllerTypes.IStarEIM:
                    case ControllerTypes.IStarIP:
                    case ControllerTypes.IStarIP_EIM:
                    case ControllerTypes.IStarULite_EIM:
                    case ControllerTypes.IStarULite:
                        SetupUltraInputUI();
                        break;
                }

                // Inputs on Aperio readers or hubs lose the Intrusion Zone tab; their General and
                // REX inputs also lose Triggers and Groups.
                if (_cc8xInput.Parent.GetType() == typeof (iSTARAperioReader) ||
                    _cc8xInput.Parent.GetType() == typeof (iStarAperioHubBoard))
                {
                    tabControl1.TabPages.Remove(tabPageIntrusionZone);

                    switch (_cc8xInput.InputType)
                    {
                        case InputTypes.General:
                        case InputTypes.REX:
                            tabControl1.TabPages.Remove(tabPageTriggers);
                            tabControl1.TabPages.Remove(tabPageGroups);
                            break;
                    }
                }

                // Runs last on the real-input path, after tabs have been removed; templates get no
                // UDF editors.
                InitializeUdfField();
            }
        }

        /// <summary>
        /// Fills the enum cache before building the editor table, which binds to the shared
        /// InputBindingSource and is keyed on the Input type rather than the concrete class.
        /// </summary>
        protected void InitializeUdfField()
        {
            UdfEnumValueCache.InitializeCache();

            UdfFieldDefEditControl.PopulateControlTable(tableUdfEditors, typeof(Input), InputBindingSource, this, null);
        }
        private void SetUpConnectionBox()
        {
            // A negative slot means the input isn't placed, so the box and its label are hidden;
            // slot 0 is still shown.
            if (_cc8xInput.SlotIndex < 0)
            {
                textBoxConnection.Visible = false;
                labelSlot.Visible = false;
                return;
            }
            
            // Formats the slot index into the InputN resource text using the current culture.
            textBoxConnection.Text = string.Format(CultureInfo.CurrentCulture, Resources.InputN, _input.SlotIndex);
        }

        /// <summary>
        /// Setup the triggers activate output and activate event
        /// </summary>
        private void SetUpTriggers()
        {
            // General, WaveID badge reader and REX inputs offer no ActiveStatus trigger property;
            // every other type does.
            if (_input.InputType != InputTypes.General && _input.InputType != InputTypes.WaveIDBadgeReader && _input.InputType != InputTypes.REX)
            {
                _triggerPropertyList.Add("ActiveStatus");
            }

            // Only slot indexes above 0 add ArmedStatus and SupervisionErrorStatus, so slot 0 and
            // unplaced inputs offer neither.
            if (_input.SlotIndex > 0)
            {
                _triggerPropertyList.Add("ArmedStatus");
                _triggerPropertyList.Add("SupervisionErrorStatus");
            }

            string constraint = string.Empty;
            // Event actions may target only non-template records; the same filter serves the
            // in-time-spec and outside-time-spec variants.
            constraint = string.Format("Template = 0");
            _triggers.AddActionConstraint(typeof (ActivateEvent), true, constraint, new object[0], true);
            _triggers.AddActionConstraint(typeof (ActivateEventOutsideTimeSpec), true, constraint, new object[0], true);

            // Filled in when missing because the output filter below formats ControllerClassType
            // into its text.
            if (_cc8xInput.ControllerClassType == null)
            {
                _cc8xInput.ControllerClassType = _cc8xInput.InputControllerClassType;
            }

            // Restrict the "Fire Output" trigger action items if the input is a local input on a board type that disallows them.
            bool disableOutputActionsForThisBoardType = (_input.InputType == InputTypes.Local || _input.InputType == InputTypes.LocalWithPAS) &&
                ((Controller)_input.Controller).BoardTypesThatDisallowOutputTriggersFromCommFail_TamperInputs.Contains(_input.BoardClassType);

            // Fire Output may target only general, non-template outputs on the same controller
            // class; for local or local-with-PAS inputs on a board type the controller disallows,
            // outputs of the input's own board are excluded as well.
            if (!disableOutputActionsForThisBoardType)
            {
                constraint =
                    string.Format("ControllerClassType = '{0}' AND OutputType = {1} AND Template = 0",
                        _cc8xInput.ControllerClassType, (int) OutputTypes.General);
            }
            else
            {
                // The OR keeps an output unless both its board ID and its board class match, e.g.
                // for an input on board 5 of class X, an output on board 5 of class Y stays listed
                // while one on board 5 of class X is excluded.
                constraint =
                    string.Format(
                        "ControllerClassType = '{0}' AND OutputType = {1} AND Template = 0 AND  (BoardID != {2} OR BoardClassType != '{3}')",
                        _cc8xInput.ControllerClassType, (int) OutputTypes.General, _input.BoardID, _input.ParentClassType.FullName);
            }
            // Installed once here; _triggers_SelectedPropertyValueChanged later removes and
            // re-adds it when an ActiveStatus value is picked on certain boards.
            _triggers.AddActionConstraint(typeof(ActivateOutput), true, constraint, new object[0], false);

            // Attached only after the initial filters exist, and only on the real-input path,
            // since templates never call this method.
            _triggers.SelectedPropertyChanged += _triggers_SelectedPropertyChanged;
            _triggers.SelectedPropertyValueChanging += _triggers_SelectedPropertyValueChanging;
            _triggers.SelectedActionChanging += _triggers_SelectedActionChanging;
            _triggers.SelectedScheduleChanging += _triggers_SelectedScheduleChanging;
            _triggers.SelectedPropertyValueChanged += _triggers_SelectedPropertyValueChanged;
        }


        /// <summary>
        /// This method will setup The UI for the UltraInput; specifically in how the Ultra-specific options are available.
        /// This should be called if the input is an istarUltraInput or an unfinalized Input that will eventually become an istarUltraInput
        /// </summary>
        private void SetupUltraInputUI()
        {
            // Defaults are written first and the change handler is attached afterwards, so the
            // handler isn't attached while the defaults are set.
            SetUpUltraSupervisingResistor();

            comboBoxSupervisingResistor.SelectedIndexChanged += comboBoxSupervisingResistor_SelectedIndexChanged;
        }

        /// <summary>
        /// This method will update the checkboxSupervised control based on the value of the selected ResistorConfiguration.
        /// Open Circuit and the no-resistor configuration are not supervised; all other configurations are supervised.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxSupervisingResistor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores unplaced inputs and an empty selection, where SelectedIndex is -1.
            if (_input.SlotIndex < 0 || comboBoxSupervisingResistor.SelectedIndex < 0)
            {
                return;
            }

            //Get the enumerated value that corresponds to the index that was selected.
            //Can then determine how to update the checkbox.
            ResistorConfigurationUltra selectedResistorConfig =
                (ResistorConfigurationUltra)
                    Enum.GetValues(typeof (ResistorConfigurationUltra))
                        .GetValue(comboBoxSupervisingResistor.SelectedIndex);

            // The index is mapped by position in Enum.GetValues, which lists values in order of
            // their underlying numbers, so the combo must list configurations in that same order.
            // Open and the no-resistor closed setting turn supervision off on the object and the
            // box; every other choice turns it on.
            if (selectedResistorConfig == ResistorConfigurationUltra.Open ||
                selectedResistorConfig == ResistorConfigurationUltra
                    .ClosedWithTamperProtectionRedistance1KcarbonNoResisto)
            {
                _input.Supervised = false;
                checkBoxSupervised.Checked = false;
            }
            else
            {
                _input.Supervised = true;
                checkBoxSupervised.Checked = true;
            }
        }


        private void SetUpUltraSupervisingResistor()
        {
            // Either sets a default, keeps and shows the stored choice, or clears the resistor,
            // depending on the input type.
            switch (_iStarInput.InputType)
            {
                // Contact types should have a default supervising resistor type
                case InputTypes.Local:
                case InputTypes.DoorContact:
                    // Local and door-contact inputs get this value every time the Ultra UI is set
                    // up, replacing any stored choice.
                    _iStarInput.SupervisingResistor = ResistorConfigurationUltra.ClosedWithTamperProtectionRedistance1KcarbonNoResisto;
                    break;

                // Only iStarGCBoard and iStarUltraIPACMBoards, iStarUltraACMBoards and Cortex readers support
                // configurable supervising resistors.
                case InputTypes.General:
                case InputTypes.Badge:
                case InputTypes.VariableResistor:
                case InputTypes.REX:
                case InputTypes.RTE:
                case InputTypes.WaveIDBadgeReader:
                case InputTypes.Current4_20mASingle:
                case InputTypes.Current4_20mADual:
                case InputTypes.MagStripe:
                    // The combo is shown only on these boards or on a Cortex reader; the
                    // CC8xReader cast runs only after the iStarReader test has passed.
                    if (_input.Board is iStarUltraACMBoard || _input.Board is iStarGCBoard || _input.Board is iStarUltraIPACMBoard ||
                        (_input.Board is iStarReader && 
                        ((CC8xReader)_input.Board).ReaderType == ReaderTypes.Cortex))
                    {
                        labelSupervisingResistor.Visible = true;
                        comboBoxSupervisingResistor.Visible = true;

                        // Unsupervised configurations uncheck the box; any other value leaves it
                        // as SetUpNonConfigurableSupervised set it.
                        if (_iStarInput.SupervisingResistor == ResistorConfigurationUltra.Open
                            || _iStarInput.SupervisingResistor == ResistorConfigurationUltra.ClosedWithTamperProtectionRedistance1KcarbonNoResisto)
                        {
                            checkBoxSupervised.Checked = false;
                        }
                    }
                    break;

                // These types do not have a supervising resistor.
                case InputTypes.TemperatureSensor:
                case InputTypes.LocalWithPAS:
                case InputTypes.Relay:
                case InputTypes.IOModule:
                case InputTypes.Wiegand01:
                case InputTypes.Wiegand24:
                case InputTypes.Wiegand32:
                case InputTypes.Wiegand029:
                default:
                    // Zero cast to the enum; the listed types and every unlisted type end here.
                    _iStarInput.SupervisingResistor = 0;
                    break;
            }
        }

        /// <summary>
        /// LoadTemplateEditor handles the setup of all the controls which are different when editing a 
        /// band input (template).
        /// </summary>
        private void LoadTemplateEditor()
        {
            // Templates keep Armed By Default editable, unlike the per-type locks applied to real
            // inputs.
            checkBoxArmedByDefault.Enabled = true;
            checkBoxSupervised.Visible = false;
            groupBoxNormalMode.Visible = false;

            // Chained assignment: ParentClassType and ControllerClassType both take
            // InputControllerClassType.
            _cc8xInput.ParentClassType = _cc8xInput.ControllerClassType = _cc8xInput.InputControllerClassType;

            labelDebounceISC.Visible = false;

            // The tamper input doesn't have character debouncing, it uses Debounce
            if (_cc8xInput.ClassType == typeof(ApcInput))
            {
                // APC templates hide reverse sense and the whole debounce entry.
                checkBoxReverseSense.Visible = false;
                labelDebounceIStar.Enabled = false;
                labelDebounceIStar.Visible = false;
                textBoxDebounce.Enabled = false;
                textBoxDebounce.Visible = false;
            }
            else
            {
                labelDebounceIStar.Visible = true;
            }

            // Any iStar template shows the resistor combo, without the board test that
            // SetUpUltraSupervisingResistor applies to real inputs.
            if (_iStarInput != null)
            {
                comboBoxSupervisingResistor.Visible = true;
                labelSupervisingResistor.Visible = true;
            }

            // Groups, Status and Triggers are removed for templates, so no trigger rows can be
            // edited here.
            tabControl1.TabPages.Remove(tabPageGroups);
            tabControl1.TabPages.Remove(tabPageStatus);
            tabControl1.TabPages.Remove(tabPageTriggers);
        }

        private void SetUpNonConfigurableOptions()
        {
            SetUpNonConfigurableDebounce();
            SetUpNonConfigurableArmedByDefault();
            SetUpNonConfigurableReverseSense();
            // Reads SupervisingResistor as it stands now; SetupUltraInputUI, which runs later in
            // Load, may overwrite that value for local and door-contact inputs.
            SetUpNonConfigurableSupervised();
            SetUpNonConfigurableActivateOnSupervisionError();
        }

        private void SetUpNonConfigurableDebounce()
        {
            // Cannot use istarcontrollertype for istar inputs
            labelDebounceISC.Visible = false;

            // The tamper input doesn't have character debouncing, it uses Debounce
            if (_cc8xInput.ClassType == typeof (ApcInput))
            {
                labelDebounceIStar.Visible = false;
                textBoxDebounce.Visible = false;
            }
            else
            {
                labelDebounceIStar.Visible = true;
            }
            // && binds tighter than ||, so this block runs for a Local input on an iStar Net
            // Advanced controller, or for any Wiegand24 input whatever its controller; debounce is
            // then fixed at "0" and locked.
            if (_cc8xInput.ControllerClassType == typeof (iStarController) &&
                ((iStarController) _cc8xInput.Controller).ControllerType == ControllerTypes.IstarNetAdvanced &&
                _cc8xInput.InputType == InputTypes.Local || _cc8xInput.InputType == InputTypes.Wiegand24)
            {
                textBoxDebounce.Text = "0";
                textBoxDebounce.Enabled = false;
                labelDebounceIStar.Enabled = false;
            }
        }

        private void SetUpNonConfigurableArmedByDefault()
        {
            // These types are armed by default with the box locked; other types keep their stored
            // value and an editable box unless the parent test below applies.
            switch (_cc8xInput.InputType)
            {
                case InputTypes.Badge:
                case InputTypes.Local:
                case InputTypes.LocalWithPAS:
                case InputTypes.Relay:
                case InputTypes.IOModule:
                case InputTypes.Wiegand01:
                case InputTypes.Wiegand24:
                case InputTypes.Wiegand32:
                case InputTypes.Wiegand029:
                case InputTypes.DoorContact:
                case InputTypes.Internal:
                case InputTypes.Wiegand128:
                case InputTypes.Wiegand75:
                case InputTypes.BlockSoftwareTrigger:
                case InputTypes.BlockHardwareTrigger:
                case InputTypes.BlockModelTest:
                case InputTypes.BlockKeypress:
                case InputTypes.MagStripe:
                case InputTypes.CSNC32Encoder:
                case InputTypes.Badge125khz:
                case InputTypes.PIV_IReader_UPEK:
                case InputTypes.SimpleBadgeReader:
                case InputTypes.PIV_I_Reader:
                case InputTypes.BlockDoorzoneKeypress:
                    _cc8xInput.ArmedByDefault = true;
                    checkBoxArmedByDefault.Checked = true;
                    checkBoxArmedByDefault.Enabled = false;
                    break;
            }
            
            // Aperio and PIM485 reader inputs are always armed by default, whatever their type.
            if (_cc8xInput.Parent.GetType() == typeof (iSTARAperioReader) || 
                _cc8xInput.Parent.GetType() == typeof (iStarPIM485Reader))
            {
                _cc8xInput.ArmedByDefault = true;
                checkBoxArmedByDefault.Checked = true;
                checkBoxArmedByDefault.Enabled = false;
            }                
        }

        private void SetUpNonConfigurableSupervised()
        {
            // Every type is forced on or off, with unlisted types off through default; the box is
            // locked at the end in every case.
            switch (_cc8xInput.InputType)
            {
                case InputTypes.General:
                case InputTypes.Badge:
                case InputTypes.TemperatureSensor:
                case InputTypes.VariableResistor:
                case InputTypes.REX:
                case InputTypes.RTE:
                case InputTypes.WaveIDBadgeReader:
                case InputTypes.Wiegand01:
                case InputTypes.Wiegand32:
                case InputTypes.Current4_20mASingle:
                case InputTypes.Current4_20mADual:
                case InputTypes.BlockModelTest:
                case InputTypes.BlockKeypress:
                case InputTypes.MagStripe:
                    _cc8xInput.Supervised = true;
                    break;

                case InputTypes.Local:
                case InputTypes.LocalWithPAS:
                case InputTypes.Relay:
                case InputTypes.IOModule:
                case InputTypes.Wiegand24:
                case InputTypes.Wiegand029:
                case InputTypes.DoorContact:
                case InputTypes.Wiegand128:
                case InputTypes.Wiegand75:
                case InputTypes.Wiegand004:
                case InputTypes.Wiegand04:
                case InputTypes.BlockSoftwareTrigger:
                case InputTypes.BlockHardwareTrigger:
                default:
                    _cc8xInput.Supervised = false;
                    break;
            }

            // Parent overrides come after the type switch, so a General input on an Aperio reader
            // is set on by the switch and then off here.
            if (_cc8xInput.Parent.GetType() == typeof (ApcStarCouplerStar) ||
                _cc8xInput.Parent.GetType() == typeof (iSTARAperioReader) || 
                _cc8xInput.Parent.GetType() == typeof (iStarPIM485Reader))
            {
                _cc8xInput.Supervised = false;
            }
            
            if (_iStarInput != null)
            {
                // An open or no-resistor configuration also turns supervision off, the same rule
                // comboBoxSupervisingResistor_SelectedIndexChanged applies.
                if (_iStarInput.SupervisingResistor == ResistorConfigurationUltra.Open
                    || _iStarInput.SupervisingResistor ==
                    ResistorConfigurationUltra.ClosedWithTamperProtectionRedistance1KcarbonNoResisto)
                {
                    _cc8xInput.Supervised = false;
                }
            }
            // The box mirrors the computed value and is locked; only the resistor combo handler
            // changes it afterwards.
            checkBoxSupervised.Checked = _cc8xInput.Supervised;
            checkBoxSupervised.Enabled = false;
        }

        private void SetUpNonConfigurableActivateOnSupervisionError()
        {
            // Listed types can't activate on a supervision error; unlisted types keep their stored
            // setting and an editable box.
            switch (_cc8xInput.InputType)
            {
                case InputTypes.Local:
                case InputTypes.LocalWithPAS:
                case InputTypes.Relay:
                case InputTypes.IOModule:
                case InputTypes.Wiegand24:
                case InputTypes.Wiegand029:
                case InputTypes.DoorContact:
                case InputTypes.Internal:
                case InputTypes.Wiegand128:
                case InputTypes.Wiegand75:
                case InputTypes.BlockDoorzoneKeypress:
                    _cc8xInput.ActivateOnSupervision = false;
                    checkBoxActivateOnSupervisionError.Checked = false;
                    checkBoxActivateOnSupervisionError.Enabled = false;
                    break;
            }

            // The same three parent types that force Supervised off also force this option off.
            if (_cc8xInput.Parent.GetType() == typeof(ApcStarCouplerStar) || 
                _cc8xInput.Parent.GetType() == typeof(iSTARAperioReader) ||
                _cc8xInput.Parent.GetType() == typeof(iStarPIM485Reader))
            {
                _cc8xInput.ActivateOnSupervision = false;
                checkBoxActivateOnSupervisionError.Checked = false;
                checkBoxActivateOnSupervisionError.Enabled = false;
            }
        }

        /// <summary>
        /// On a DataServiceException from the validator, the box gets the iSTAR range message and
        /// is brought back into view and focus; the error is cleared only when the validator
        /// returns true.
        /// </summary>
        private void textBoxDebounceiSTAR_Leave(object sender, EventArgs e)
        {
            try
            {
                if (CC8xInput.ValidateIStarDebounce(textBoxDebounce.Text))
                {
                    // Clear Debounce Error
                    textBoxDebounce.FormErrorProvider.SetError(textBoxDebounce, null);
                }
            }
            catch (DataServiceException)
            {
                string invalidDebounceMessage =
                    Resources.InvalidDebounceValueIStar;

                textBoxDebounce.FormErrorProvider.SetError(textBoxDebounce, invalidDebounceMessage);
                tabControl1.SelectedTab = tabPageGeneral;
                textBoxDebounce.Focus();
            }
        }

        /// <summary>
        /// Checks run in this order and the first failure decides; each failing check has already
        /// put its message on a grid row.
        /// </summary>
        private bool AllTriggersAreValid()
        {
            if (!AllTriggersHaveConfiguration())
                return false;
            if (!ActivateOutputTriggerIsValid())
                return false;
            if (!ActivatePanelEventOnActiveTriggersIsValid())
                return false;
            if (!SupervisionErrorTriggerIsValid())
                return false;
            return true;
        }

        private bool AllTriggersHaveConfiguration()
        {
            // Only ActionItem children that aren't marked for deletion are checked.
            foreach (IDataServiceObject item in _cc8xInput.Container)
            {
                if (item != null && !item.MarkForDeletion)
                {
                    if (item is ActionItem)
                    {
                        ActionItem actionItem = (item as ActionItem);
                        // Looks up the trigger's property on CC8xInput to find its enum type, then
                        // compares the stored value with that enum's Unknown member in numeric
                        // text; a row still on Unknown fails with UnknownError and the Triggers
                        // tab is shown.
                        PropertyInfo pInfo = typeof(CC8xInput).GetProperty(actionItem.PropertyName);

                        if (actionItem.PropertyValue.Equals(string.Format("{0:D}", Enum.Parse(pInfo.PropertyType, "Unknown"))))
                        {
                            tabControl1.SelectedTab = tabPageTriggers;
                            _triggers.SetErrorInGrid(actionItem, Resources.UnknownError);
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        private bool ActivateOutputTriggerIsValid()
        {
            bool atLeastOneActionItemSet = false;
            bool oneSupervisionErrorActionItemSet = false;

            // Read once before the loop: the controller, and the ControllerOptionsAttribute on the
            // controller class (inherit true), whose SupportsMultipleOutputActivation decides
            // whether more than one output trigger is allowed.
            Controller controller = _input.Controller as Controller;
            ControllerOptionsAttribute optionsAttribute = _input.ControllerClassType.GetCustomAttributes(typeof(ControllerOptionsAttribute), true).FirstOrDefault() as ControllerOptionsAttribute;

            foreach (IDataServiceObject item in _input.Container)
            {
                IActionItem actionItem = item as IActionItem;
                // Only ActivateOutput actions count, matched by exact type.
                if (actionItem != null && !actionItem.MarkForDeletion && actionItem.ActionObject.GetType() == typeof(CommonActivateOutput))
                {
                    if (actionItem.PropertyName.Equals("ActiveStatus"))
                    {
                        // An ActiveStatus output trigger must fire on Active or Inactive; any
                        // other value, such as Shunted, is rejected with BadTriggerActionValue.
                        if (!(actionItem.PropertyValue.Equals(ACTIVE_STATUS_ACTIVE_VALUE)
                              || actionItem.PropertyValue.Equals(ACTIVE_STATUS_INACTIVE_VALUE)))
                        {
                            _triggers.SetErrorInGrid(actionItem, Resources.BadTriggerActionValue);
                            return false;
                        }
                        // Without multiple activation, the second ActiveStatus output trigger in
                        // container order fails, whatever values the two rows carry.
                        if (!optionsAttribute.SupportsMultipleOutputActivation)
                        {
                            if (atLeastOneActionItemSet)
                            {
                                _triggers.SetErrorInGrid(actionItem, Resources.InputSingleAction);
                                return false;
                            }
                            atLeastOneActionItemSet = true;
                        }

                        // Check to see if this is a local input on a board type that disallows output triggers
                        bool disableOutputActionsForThisBoardType = ((_input.InputType == InputTypes.Local || _input.InputType == InputTypes.LocalWithPAS) &&
                            controller.BoardTypesThatDisallowOutputTriggersFromCommFail_TamperInputs.Contains(_input.BoardClassType));

                        // A local input on a disallowed board may not activate an output of that
                        // same board on Active; Inactive triggers skip this lookup.
                        if (disableOutputActionsForThisBoardType && actionItem.PropertyValue.Equals(ACTIVE_STATUS_ACTIVE_VALUE))
                        {
                            try
                            {
                                // Server lookup, without change tracking, for an output with the
                                // trigger's target ID on the input's board and board class; any
                                // match fails the trigger.
                                DataServiceCollection relatedOutputs = ClientServerConnection.Instance.FindCollection(typeof(Output),
                                    "ObjectID = ? and BoardID = ? and BoardClassType = ?",
                                    new object[] { actionItem.TargetID, _input.BoardID, _input.BoardClassType.FullName},
                                    null, CollectionOptions.NoTracking) as DataServiceCollection;

                                if (relatedOutputs.Count > 0)
                                {
                                    _triggers.SetErrorInGrid(actionItem, Resources.BadTriggerActionValue);
                                    return false;
                                }
                            }
                            catch (Exception)
                            {
                                // Any lookup failure also blocks the save and appears as an
                                // unknown error on the row.
                                _triggers.SetErrorInGrid(actionItem, Resources.UnknownError);
                                return false;
                            }
                        }
                    }
                    else if (actionItem.PropertyName.Equals("SupervisionErrorStatus") && !optionsAttribute.SupportsMultipleOutputActivation)
                    {
                        // Supervision-error output triggers are limited to one when multiple
                        // activation isn't supported; when it is, this branch isn't entered.
                        if (oneSupervisionErrorActionItemSet) 
                        {
                            _triggers.SetErrorInGrid(actionItem, Resources.InputSingleAction);
                            return false;
                        }
                        oneSupervisionErrorActionItemSet = true;
                    }
                }
            }
            return true;
        }

        private bool SupervisionErrorTriggerIsValid()
        {
            // Every non-deleted SupervisionErrorStatus trigger, whatever its action type, must use
            // the Error value.
            foreach (IDataServiceObject item in _input.Container)
            {
                IActionItem actionItem = item as IActionItem;
                if (actionItem != null && !actionItem.MarkForDeletion)
                {
                    if (actionItem.PropertyName.Equals("SupervisionErrorStatus"))
                    {
                        if (!actionItem.PropertyValue.Equals(string.Format("{0:D}", Enum.Parse(typeof(InputSupervisionErrorStatus), "Error"))))
                        {
                            _triggers.SetErrorInGrid(actionItem, Resources.InputValueMustBeError);
                            return false;
                        }

                        // For the iStarInput class only, the schedule ID must be 2; any other ID
                        // fails with the ScheduleAlways message.
                        if (actionItem.ScheduleID != 2 && _cc8xInput.ClassType == typeof(iStarInput))
                        {
                            _triggers.SetErrorInGrid(actionItem, Resources.ScheduleAlways);
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Builds a warning when an output activated by the triggers of this APC input is also activated
        /// by the triggers of other inputs on the same controller.
        /// </summary>
        /// <returns>Helper reporting the warning, if any</returns>
        private WarningHelper GetWarningIfApcInputSharesOutputWithSiblings()
        {
            bool showWarning = false;
            string warningMessage = null;
            // Inputs not on an ApcController, or without a parent, return IsWarning false and an
            // empty message.
            if (_input.ControllerClassType == typeof(ApcController) && _cc8xInput.Parent != null)
            {
                ApcMainBoard mainBoard = null;
                ApcAddOnBoard addOnBoard = null;
                int controllerId = -1;
                // Collects the triggers to compare: those held in memory from the loaded board
                // tree, plus stored triggers of the same controller added further down.
                List<ActionItem> memoryInputTriggers = new List<ActionItem>();

                // The branch is chosen by exact parent type and by whether the parent or its
                // parent belongs to an aggregate; with an aggregate the controller's main and
                // add-on boards are reached, and without one only this input's own non-deleted
                // triggers are in memory.
                if (_cc8xInput.Parent.GetType() == typeof(ApcMainBoard) && _cc8xInput.Parent.Aggregate != null)
                {
                    // Climb the aggregate to the controller to reach the sibling boards
                    ApcController apcController = (ApcController)((ApcBoard)_cc8xInput.Parent).Parent;
                    mainBoard = (ApcMainBoard)apcController.Container.FirstOrDefault(c => c.GetType() == typeof(ApcMainBoard));
                    addOnBoard = (ApcAddOnBoard)apcController.Container.FirstOrDefault(c => c.GetType() == typeof(ApcAddOnBoard));
                    controllerId = apcController.ObjectID;
                }
                else if (_cc8xInput.Parent.GetType() == typeof(ApcMainBoard) && _cc8xInput.Parent.Aggregate == null)
                {
                    // The board is not part of an aggregate yet, so only the triggers of this input are in memory
                    ApcController apcController = (ApcController)((ApcBoard)_cc8xInput.Parent).Parent;
                    memoryInputTriggers.AddRange(_input.Container.OfType<ActionItem>().Where(c => c.MarkForDeletion == false));
                    controllerId = apcController.ObjectID;
                }
                else if (_cc8xInput.Parent.GetType() == typeof(ApcI8InputBoard) && ((ApcBoard)_cc8xInput.Parent).Parent.Aggregate != null)
                {
                    // Climb the aggregate to the controller to reach the sibling boards
                    ApcController apcController = (ApcController)((ApcAddOnBoard)((ApcI8InputBoard)_cc8xInput.Parent).Parent).Parent;
                    mainBoard = (ApcMainBoard)apcController.Container.FirstOrDefault(c => c.GetType() == typeof(ApcMainBoard));
                    addOnBoard = (ApcAddOnBoard)apcController.Container.FirstOrDefault(c => c.GetType() == typeof(ApcAddOnBoard));
                    controllerId = apcController.ObjectID;
                }
                else if (_cc8xInput.Parent.GetType() == typeof(ApcI32InputBoard) && ((ApcBoard)_cc8xInput.Parent).Parent.Aggregate != null)
                {
                    // Climb the aggregate to the controller to reach the sibling boards
                    ApcController apcController = (ApcController)((ApcAddOnBoard)((ApcI32InputBoard)_cc8xInput.Parent).Parent).Parent;
                    mainBoard = (ApcMainBoard)apcController.Container.FirstOrDefault(c => c.GetType() == typeof(ApcMainBoard));
                    addOnBoard = (ApcAddOnBoard)apcController.Container.FirstOrDefault(c => c.GetType() == typeof(ApcAddOnBoard));
                    controllerId = apcController.ObjectID;
                }
                else if (_cc8xInput.Parent.GetType() == typeof(ApcI8InputBoard) && _cc8xInput.Parent.Aggregate != null)
                {
                    // Branches are tested in order, so this I8 case is reached only when the
                    // add-on board has no aggregate but the I8 board has one; triggers then come
                    // from the I8 board alone, and the controller ID from the board.
                    var existingI8Board = (ApcI8InputBoard)_cc8xInput.Parent;
                    memoryInputTriggers.AddRange(GetAllActionItemInputTriggers(existingI8Board.Container));
                    controllerId = ((ApcBoard)_cc8xInput.Parent).ControllerID;
                }
                else if (_cc8xInput.Parent.GetType() == typeof(ApcI32InputBoard) && _cc8xInput.Parent.Aggregate != null)
                {
                    var existingI32Board = (ApcI32InputBoard)_cc8xInput.Parent;
                    memoryInputTriggers.AddRange(GetAllActionItemInputTriggers(existingI32Board.Container));
                    controllerId = ((ApcBoard)_cc8xInput.Parent).ControllerID;
                }
                else if (_cc8xInput.Parent.GetType() == typeof(ApcI8InputBoard) && _cc8xInput.Parent.Aggregate == null)
                {
                    // No aggregate: only this input's non-deleted triggers, with the controller ID
                    // taken from the board.
                    memoryInputTriggers.AddRange(_cc8xInput.Container.OfType<ActionItem>().Where(c => c.MarkForDeletion == false));
                    controllerId = ((ApcBoard)_cc8xInput.Parent).ControllerID;
                }
                else if (_cc8xInput.Parent.GetType() == typeof(ApcI32InputBoard) && _cc8xInput.Parent.Aggregate == null)
                {
                    memoryInputTriggers.AddRange(_cc8xInput.Container.OfType<ActionItem>().Where(c => c.MarkForDeletion == false));
                    controllerId = ((ApcBoard)_cc8xInput.Parent).ControllerID;
                }

                // Main and add-on boards are set only by the aggregate branches;
                // GetAllActionItemInputTriggers descends into their I8 and I32 boards.
                if (mainBoard != null)
                {
                    memoryInputTriggers.AddRange(GetAllActionItemInputTriggers(mainBoard.Container));
                }
                if (addOnBoard != null)
                {
                    memoryInputTriggers.AddRange(GetAllActionItemInputTriggers(addOnBoard.Container));
                }

                // controllerId stays -1 when no branch matched, and the query then runs with -1;
                // the stored inputs of the same class on the controller are loaded and their
                // trigger children flattened.
                ApcInput[] existingControllerApcInput = GetControllerApcInputs(controllerId);
                ActionItem[] existingControllerTriggers = existingControllerApcInput.SelectMany(c => c.Container).OfType<ActionItem>().ToArray();
                // ObjectIDs of in-memory triggers, used to drop the stored copies of those rows so
                // in-memory edits take their place.
                int[] currentMemoryInputTriggerObjectIds = memoryInputTriggers.Select(c => c.ObjectID).ToArray();

                // Keep only the stored triggers that are not already held in memory; those in memory carry the latest changes.
                existingControllerTriggers = existingControllerTriggers.Where(c => !currentMemoryInputTriggerObjectIds.Contains(c.ObjectID)).ToArray();

                // Now add the stored triggers as well.
                memoryInputTriggers.AddRange(existingControllerTriggers);

                // New action items have no GUID yet; assign one so they can be told apart.
                foreach (var actionItem in memoryInputTriggers.Where(c => c.GUID.Equals(Guid.Empty)))
                {
                    // Done before the split below, which matches rows by GUID rather than by
                    // ObjectID.
                    actionItem.GUID = Guid.NewGuid();
                }
                
                // Extract the triggers on this page ...            
                var currentFormTriggerObjectIds = _cc8xInput.Container.OfType<ActionItem>().Where(c => c.MarkForDeletion == false).Select(c => c.GUID).ToArray();

                // Split the triggers into those of this input and those of the other inputs
                var currentFormInputTriggers = memoryInputTriggers.Where(c => currentFormTriggerObjectIds.Contains(c.GUID)).ToArray();
                // Rows of this input are those whose GUID appears in its own container; every
                // other row, in memory or stored, counts as belonging to another input.
                var otherTriggers = memoryInputTriggers.Where(c => !currentFormTriggerObjectIds.Contains(c.GUID)).ToArray();

                // Only ActivateOutput actions contribute target output IDs.
                int[] otherControllerOutputIdsUsed = otherTriggers
                    .Select(c => c.ActionObject).OfType<CommonActivateOutput>().Select(c => c.TargetId).ToArray();
                int[] currentControllerOutputTriggerIds = currentFormInputTriggers
                    .Select(c => c.ActionObject).OfType<CommonActivateOutput>().Select(c => c.TargetId).ToArray();
                
                // Intersect yields distinct IDs; e.g. this input fires outputs 7 and 9 and others
                // fire 9, 9 and 12, giving {9} and a warning.
                int[] outputIdsSharedByTwoOrMore = otherControllerOutputIdsUsed.Intersect(currentControllerOutputTriggerIds).ToArray();
                showWarning = outputIdsSharedByTwoOrMore.Any();

                if (showWarning)
                {
                    // The message is built only when a warning exists, since building it runs
                    // another server query.
                    warningMessage = BuildUserReadableDuplicateOutputWarningMessage(outputIdsSharedByTwoOrMore);
                }
            }

            // A null message is stored as an empty string by WarningHelper.
            return new WarningHelper(showWarning, warningMessage);
        }

        private string BuildUserReadableDuplicateOutputWarningMessage(IEnumerable<int> duplicateOutputIds)
        {
            // Outputs are looked up by the input's ParentID and the exact Output class name, and
            // the names of those with a shared ID are joined with ", " into the resource text,
            // e.g. two outputs named A and B give "A, B".
            Output[] outputs = GetControllerApcOutputs();
            IEnumerable<string> outputsCloned = outputs.Where(c => duplicateOutputIds.Contains(c.ObjectID)).Select(c => c.Name);
            return string.Format(Resources.ApcOutputHasMultipleInputWarning, string.Join(", ", outputsCloned));
        }

        /// <summary>
        /// Recursive: walks the I8 and I32 input boards nested in the container, then adds the
        /// non-deleted ActionItems of each ApcInput directly in it; boards marked for deletion are
        /// skipped together with their inputs.
        /// </summary>
        private ActionItem[] GetAllActionItemInputTriggers(AggregateCollection inputContainer)
        {
            List<ActionItem> triggers = new List<ActionItem>();

            foreach (var existingI8Board in inputContainer.OfType<ApcI8InputBoard>().Where(c => c.MarkForDeletion == false))
            {
                triggers.AddRange(GetAllActionItemInputTriggers(existingI8Board.Container));
            }
            foreach (var existingI32Board in inputContainer.OfType<ApcI32InputBoard>().Where(c => c.MarkForDeletion == false))
            {
                triggers.AddRange(GetAllActionItemInputTriggers(existingI32Board.Container));
            }
            // The deletion filter applies to each input's children, and the next step keeps only
            // the ActionItems among them.
            var existingInputTriggers = inputContainer.OfType<ApcInput>().SelectMany(c => c.Container).Where(c => c.MarkForDeletion == false);
            var existingActionsTriggersOnThisForm = existingInputTriggers.OfType<ActionItem>().Where(c => c.MarkForDeletion == false);
            triggers.AddRange(existingActionsTriggersOnThisForm);
            return triggers.ToArray();
        }

        private ApcInput[] GetControllerApcInputs(int controllerId)
        {
            // Matches by controller ID and by the full class name that Type.ToString returns, so
            // only inputs of exactly this class are loaded; Cast throws if any result isn't an
            // ApcInput.
            object[] parameters = { controllerId, _input.ClassType.ToString() };
            DataServiceCollection existingApcInputs = (DataServiceCollection)ClientServerConnection.Instance.FindCollection(_input.ClassType,
                "ControllerId = ? and ClassType = ?",
                parameters);
            return existingApcInputs.Cast<ApcInput>().ToArray();
        }

        private Output[] GetControllerApcOutputs()
        {
            // Uses the input's ParentID, so only outputs under the same parent record are found.
            object[] parameters = { _input.ParentID, typeof(Output).ToString() };
            DataServiceCollection existingApcOutputs = (DataServiceCollection)ClientServerConnection.Instance.FindCollection(typeof(Output),
                "ParentId = ? and ClassType = ?",
                parameters);
            return existingApcOutputs.Cast<Output>().ToArray();
        }

        /// <summary>
        /// Validates the debounce value against the iSTAR range
        /// </summary>
        /// <returns>Debounce range validity</returns>
        private bool ValidateIStarControllerDebounceRange()
        {
            // Same validator as textBoxDebounceiSTAR_Leave but without switching tabs or focus;
            // Saving selects the General tab itself on failure.
            try
            {
                if (CC8xInput.ValidateIStarDebounce(textBoxDebounce.Text))
                {
                    // Clear Debounce Error
                    textBoxDebounce.FormErrorProvider.SetError(textBoxDebounce, null);
                }
                // Only a DataServiceException yields false; any other outcome of the validator
                // counts as in range.
                return true;
            }
            catch (DataServiceException)
            {
                string invalidDebounceMessage =
                    Resources.InvalidDebounceValueIStar;

                textBoxDebounce.FormErrorProvider.SetError(textBoxDebounce, invalidDebounceMessage);
                return false;
            }
        }
        #endregion

        #region Event Handlers for the Action Control

        /// <summary>
        /// Rebuilds the Fire Output filter when an ActiveStatus value is chosen for a local input
        /// on an APC R8 output board or an iStar reader; other inputs and properties keep the
        /// filter from SetUpTriggers.
        /// </summary>
        private void _triggers_SelectedPropertyValueChanged(object sender, ActionControlEventArgs e)
        {
            string constraint = string.Empty;

            // For local inputs on these boards, leave out the outputs of the same board from the
            // "Fire Output" actions when the active value is chosen, otherwise allow all of them
            if (_input.InputType == InputTypes.Local || _input.InputType == InputTypes.LocalWithPAS)
            {
                if (_input.BoardClassType == typeof (ApcR8OutputBoard) || _input.BoardClassType == typeof (iStarReader))
                {
                    if (e.PropertyName.Equals("ActiveStatus") && e.PropertyValue != null)
                    {
                        // Active or an empty value excludes outputs of the input's own board,
                        // matching the save-time check; Inactive allows every general output of
                        // the controller class.
                        if (((string) e.PropertyValue).Equals(ACTIVE_STATUS_ACTIVE_VALUE) || 
                            ((string) e.PropertyValue).Equals(string.Empty))
                        {
                            constraint =
                                string.Format(
                                    "ControllerClassType = '{0}' AND OutputType = {1} AND Template = 0  AND  (BoardID != {2} OR BoardClassType != '{3}')",
                                    _cc8xInput.ControllerClassType.ToString(), (int) OutputTypes.General, _input.BoardID, _input.BoardClassType.FullName);
                        }
                        else if (((string)e.PropertyValue).Equals(ACTIVE_STATUS_INACTIVE_VALUE))
                        {
                            constraint =
                               string.Format(
                                   "ControllerClassType = '{0}' AND OutputType = {1} AND Template = 0",
                                   _cc8xInput.ControllerClassType.ToString(), (int)OutputTypes.General);
                        }

                        // Any other value leaves constraint empty, and that empty filter is what
                        // gets installed.
                        _triggers.RemoveActionConstraint(typeof(ActivateOutput));
                        _triggers.AddActionConstraint(typeof(ActivateOutput), true, constraint, new object[0], false);
                    }
                }
            }

        }

        /// <summary>
        /// Changing a row's property rebuilds the event-action filters for the new property.
        /// </summary>
        private void _triggers_SelectedPropertyChanged(object sender, ActionControlEventArgs e)
        {
            ResetInputTriggers(e);
        }

        private void _triggers_SelectedPropertyValueChanging(object sender, ActionControlEventArgs e)
        {
            // Hands Error to the action control's enum filter for supervision-error rows and
            // Shunted for ActiveStatus rows; other properties add nothing.
            if (e.PropertyName.Equals("SupervisionErrorStatus"))
            {
                _triggers.AddEnumFilterValue(InputSupervisionErrorStatus.Error);
            }

            if (e.PropertyName.Equals("ActiveStatus"))
            {
                _triggers.AddEnumFilterValue(InputStateStatus.Shunted);
            }
        }

        /// <summary>
        /// Changing a row's action rebuilds the event-action filters the same way as a property
        /// change.
        /// </summary>
        private void _triggers_SelectedActionChanging(object sender, ActionControlEventArgs e)
        {
            ResetInputTriggers(e);
        }

        private void _triggers_SelectedScheduleChanging(object sender, ActionControlEventArgs e)
        {
            ResetInputTriggers(e);

            // Runs after ResetInputTriggers; for an Inactive ActiveStatus row whose action is a
            // panel event, the plain "Template = 0" filter is reinstalled for ActivateEvent and
            // the list refreshed.
            if (e.PropertyName.Equals("ActiveStatus") && e.PropertyValue != null && e.PropertyValue.Equals(string.Format("{0:D}", Enum.Parse(typeof(InputStateStatus), "Inactive"))))
            {
                if (e.ActionType != null && e.ActionType.Equals(typeof(ActivateEvent)) && IsPanelEventAction(e.ActionItem))
                {
                    _triggers.RemoveActionConstraint(typeof(ActivateEvent));
                    _triggers.AddActionConstraint(typeof(ActivateEvent), true, "Template = 0", new object[0], true);
                    _triggers.ResetActionsValueList();
                }
            }
        }

        /// <summary>
        /// Removes both event filters and re-adds them according to the row's property and value,
        /// then refreshes the action list; unhandled property names, or ActiveStatus with a null or
        /// other value, leave both filters removed.
        /// </summary>
        private void ResetInputTriggers(ActionControlEventArgs e)
        {
            _triggers.RemoveActionConstraint(typeof(ActivateEvent));
            _triggers.RemoveActionConstraint(typeof(ActivateEventOutsideTimeSpec));
            
            string constraint = "Template = 0";

            if (e.PropertyName.Equals("ActiveStatus") && e.PropertyValue != null)
            {
                // Active, or a value not yet chosen, filters both event actions only to
                // non-templates.
                if (((string)e.PropertyValue).Equals(ACTIVE_STATUS_ACTIVE_VALUE) || ((string) e.PropertyValue).Equals(string.Empty))
                {
                    _triggers.AddActionConstraint(typeof(ActivateEvent), true, constraint, new object[0], true);
                    _triggers.AddActionConstraint(typeof(ActivateEventOutsideTimeSpec), true, constraint, new object[0], true);
                }
                else if (((string)e.PropertyValue).Equals(ACTIVE_STATUS_INACTIVE_VALUE))
                {
                    _triggers.AddActionConstraint(typeof(ActivateEvent), true, constraint, new object[0], true);
                    // For Inactive, the outside-time-spec action is narrowed to "Template = 0 AND
                    // ControllerID = 0", while ActivateEvent keeps the plain filter.
                    constraint += " AND ControllerID = 0";
                    _triggers.AddActionConstraint(typeof(ActivateEventOutsideTimeSpec), true, constraint, new object[0], true);
                }
            }

            // ArmedStatus follows the Inactive split; constraint is still "Template = 0" here
            // because the ActiveStatus branch can't have run for this property.
            if (e.PropertyName.Equals("ArmedStatus"))
            {
                _triggers.AddActionConstraint(typeof(ActivateEvent), true, constraint, new object[0], true);
                constraint += " AND ControllerID = 0";
                _triggers.AddActionConstraint(typeof(ActivateEventOutsideTimeSpec), true, constraint, new object[0], true);
            }

            if (e.PropertyName.Equals("SupervisionErrorStatus"))
            {
                // Supervision-error rows get only ActivateEvent, with the last flag false unlike
                // the other calls; the outside-time-spec action isn't re-added.
                _triggers.AddActionConstraint(typeof(ActivateEvent), true, constraint, new object[0], false);
            }

            _triggers.ResetActionsValueList();
        }
        #endregion
        #region Nested type: WarningHelper

        /// <summary>
        /// Helper structure to express the warning from the method <see cref="GetWarningIfApcInputSharesOutputWithSiblings"/>
        /// </summary>
        public class WarningHelper
        {
            /// <summary>
            /// Set only through the constructor.
            /// </summary>
            public bool IsWarning { get; private set; }

            public string WarningMessage { get; private set; }

            public WarningHelper(bool isWarning, string warningMessage)
            {
                IsWarning = isWarning;
                // Null becomes empty, so callers can read WarningMessage without a null check.
                WarningMessage = warningMessage ?? "";
            }
        }

        #endregion
    }
}
