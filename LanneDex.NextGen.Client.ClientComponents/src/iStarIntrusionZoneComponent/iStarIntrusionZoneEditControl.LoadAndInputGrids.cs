/*
 * Sets up the intrusion zone edit control when it loads and keeps the zone object in step with
 * edits made in its input grids. The load handler takes the zone's saved state and fills the
 * controller picker, the door and input grids, the arm and disarm pickers and the two delay
 * pickers. Only after that does it attach the change handlers, so the initial fill does not count
 * as an edit. The grid handlers copy each cell edit into the input or link object held in a row or
 * cell Tag. They then remove and re-add that object in the zone's Container when it is already
 * there. SetupArmDisarmTab and the Turn* helpers decide which arm and disarm pickers are enabled,
 * based on the zone's arm and disarm methods.
 */
namespace LanneDex.NextGen.Client.ClientComponents.iStarIntrusionZoneComponent
{
    using LanneDex.CrossFire.Client.ClientComponentsFramework;
    using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows.Forms;
    using SecurityObjects = LanneDex.NextGen.Common.SecurityObjects;
    using CheckBox = System.Windows.Forms.CheckBox;

    public partial class iStarIntrusionZoneEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ISupportedCommonTabs
    {
        private void iStarIntrusionZoneEditControl_Load(object sender, EventArgs e)
        {
            // In the designer the zone and server objects are not available, so the rest of the
            // setup is skipped.
            if (this.DesignMode)
            {
                return;
            }
            
            // The arm and disarm input keys are captured here and captured again after
            // SetupArmDisarmTab for saved zones.
            this._currentArmInputKey = this._intrusionZone.ArmInputObjectKey;
            this._currentDisarmInputKey = this._intrusionZone.DisarmInputObjectKey;
            IClientComponent clientObject = ClientComponentsManager.GetComponent(_intrusionZone.ClassType);
            string clsType = clientObject.GetType().ToString();
            // The maintenance checkbox is enabled only when the operator may both turn maintenance
            // mode on and turn it off for this zone. If either right is missing, the checkbox is
            // disabled but still shows the zone's current MaintenanceMode.
            if (ClientComponentsManager.TheCurrentOperator.CanDo(clientObject.GetType().ToString(), MaintenanceModeOnExecutor.MenuID, this._intrusionZone.ObjectKey) &&
                ClientComponentsManager.TheCurrentOperator.CanDo(clientObject.GetType().ToString(), MaintenanceModeOffExecutor.MenuID, this._intrusionZone.ObjectKey))
            {
                // The checkbox belongs to the parent form and is looked up by name. The as-cast
                // yields null when no control has that name or the control is not a CheckBox.
                this.maintenanceModeCheckBox = ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                if (this.maintenanceModeCheckBox != null)
                {
                    MaintenanceModeUtilities.EnableCheckBox(this.maintenanceModeCheckBox);
                    this.IntrusionZoneToolTip.SetToolTip(this.maintenanceModeCheckBox, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.IntrusionMaintenanceModeToolTipText);
                    this.maintenanceModeCheckBox.Checked = this._intrusionZone.MaintenanceMode;
                }
            }
            else
            {
                this.maintenanceModeCheckBox = ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                MaintenanceModeUtilities.DisableCheckBox(this.maintenanceModeCheckBox);
                if (this.maintenanceModeCheckBox != null)
                {
                    this.maintenanceModeCheckBox.Checked = this._intrusionZone.MaintenanceMode;
                }
            }
            // The first branch covers a new zone, and the second covers a zone already saved.
            if (this._intrusionZone.State == ObjectState.New)
            {
                // A nonzero ControllerID means the controller was already chosen when the zone was
                // created. The picker is then locked, the grids are loaded for that controller,
                // and the zone takes the controller's time zone.
                if (this._intrusionZone.ControllerID != 0)
                {
                    this.selectionControliStarController.Enabled = false;
                    this.EnableAddToolStripButtons(true);
                    GetUnavailableDoorsForThisController(this._intrusionZone.ControllerID);
                    GetUnavailableInputsForThisController(this._intrusionZone.ControllerID);
                    LoadInputAndDoorIntrusionZoneLinksIntoDataGridViews();
                    // The controller key is copied from the picker into the zone before Controller
                    // is read just below. The time zone is copied only when that object is an
                    // iStarController.
                    this._intrusionZone.ControllerObjectKey = (ObjectKey)this.selectionControliStarController.Value;
                    var innerController = this._intrusionZone.Controller as SecurityObjects.iStarController;
                    if (innerController != null)
                    {
                        this._intrusionZone.TimeZoneID = innerController.TimeZoneID;
                    }
                }
                else
                {
                    this.EnableAddToolStripButtons(false);
                    this.EnableRemoveToolStripButtons(false);
                    // With no controller yet, the picker is limited to non-template controllers in
                    // the zone's partition. For example, PartitionID 5 gives "PartitionID = 5 and
                    // Template = 0". The add and remove buttons stay off until a controller
                    // exists.
                    this.selectionControliStarController.WhereClause = string.Format("PartitionID = {0} and Template = {1}", this._intrusionZone.PartitionID, 0);
                    this._intrusionZone.TimeZoneID = 0;
                }
                // A new zone starts with every arm and disarm picker disabled, without the groups
                // tab, and with the time-mode text box hidden.
                this.TurnBothDisarmOff();
                this.TurnBothArmSelectControlsOff();
                this.tabControlIntrusionZone.TabPages.Remove(this.tabPageGroups);
                this.textBoxTimeModeChanged.Visible = false;
            }
            else
            {
                // A saved zone cannot change controller. Its unavailable doors and inputs are
                // gathered before the grids are loaded.
                this.selectionControliStarController.Enabled = false;
                GetUnavailableDoorsForThisController(_intrusionZone.ControllerID);
                ExcludeGCInputsIfUltra();
                GetUnavailableInputsForThisController(_intrusionZone.ControllerID);
                LoadInputAndDoorIntrusionZoneLinksIntoDataGridViews();
                // When the controlled-input grid is empty and its column has no filter yet, the
                // column is limited to monitored-type inputs on this zone's controller. The base
                // where clause is filled with the numeric InputTypes.Monitored value and the
                // controller ID.
                if (this.dataGridViewInputs.Rows.Count == 0 && string.IsNullOrEmpty(this.columnInput.WhereClause))
                {
                    this.columnInput.WhereClause = string.Format(CultureInfo.CurrentCulture, _baseControlledInputWhereClause, Convert.ToString((int)InputTypes.Monitored, CultureInfo.CurrentCulture), this._intrusionZone.ControllerID);
                }
                SetupArmDisarmTab();
                this._currentArmInputKey = this._intrusionZone.ArmInputObjectKey;
                this._currentDisarmInputKey = this._intrusionZone.DisarmInputObjectKey;
                // Values[0] of each key is taken as the input's integer ID, and zero means no
                // input is assigned. An assigned disarm or arm input is added to unavailableInputs
                // before the monitored-input grid is loaded. The ContainsKey check keeps an ID
                // from being added twice, and an input that FindObject cannot resolve as an
                // iStarInput is left out.
                if ((int)this._currentDisarmInputKey.Values[0] != 0 && !this.unavailableInputs.ContainsKey((int)this._currentDisarmInputKey.Values[0]))
                {
                    var findInput = ClientServerConnection.Instance.FindObject(this._currentDisarmInputKey) as SecurityObjects.iStarInput;
                    if (findInput != null)
                    {
                        this.unavailableInputs.Add((int)this._currentDisarmInputKey.Values[0], findInput);
                    }
                }
                if ((int)this._currentArmInputKey.Values[0] != 0 && !this.unavailableInputs.ContainsKey((int)this._currentArmInputKey.Values[0]))
                {
                    var findInput = ClientServerConnection.Instance.FindObject(this._currentArmInputKey) as SecurityObjects.iStarInput;
                    if (findInput != null)
                    {
                        this.unavailableInputs.Add((int)this._currentArmInputKey.Values[0], findInput);
                    }
                }
                LoadMonitoredInputsIntoDataGridView(this._intrusionZone.ControllerID, true);
            }
            TimeSpan entranceDelay = this._intrusionZone.EntranceDelayTime;
            // Only the delay's Minutes and Seconds fields go into the picker value, shown in
            // "mm:ss" form. A 90-second delay gives Minutes 1 and Seconds 30 and displays as
            // "01:30"; the date part of the value carries no meaning.
            DateTime tempDateTime = new DateTime(2006, 1, 1, 0, entranceDelay.Minutes, entranceDelay.Seconds);
            this.dateTimePickerDisarmDelay.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerDisarmDelay.CustomFormat = "mm:ss";
            this.dateTimePickerDisarmDelay.Value = tempDateTime;
            // The ValueChanged handler is attached after Value is set, so setting the initial
            // value does not run the delay validation.
            this.dateTimePickerDisarmDelay.ValueChanged += new EventHandler(dateTimePickerDisarmDelay_ValueChanged);

            TimeSpan exitDelay = this._intrusionZone.ExitDelayTime;
            tempDateTime = new DateTime(2006, 1, 1, 0, exitDelay.Minutes, exitDelay.Seconds);
            this.dateTimePickerArmingDelay.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerArmingDelay.CustomFormat = "mm:ss";
            this.dateTimePickerArmingDelay.Value = tempDateTime;

            this.dateTimePickerArmingDelay.ValueChanged += new EventHandler(dateTimePickerArmingDelay_ValueChanged);
 
            this.AddUnboundToolTips();

            this.InitializeTriggers();

            // All grid event handlers are attached after the grids were filled above, so loading
            // rows raises no CellValueChanged handling.
            this.dataGridViewEntranceDoors.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dataGridViewEntranceDoors_EditingControlShowing);
            this.dataGridViewExitDoors.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dataGridViewExitDoors_EditingControlShowing);
            this.dataGridViewInputs.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dataGridViewInputs_EditingControlShowing);
            this.dataGridViewExitDoors.CellValueChanged += new DataGridViewCellEventHandler(dataGridViewExitDoors_CellValueChanged);
            this.dataGridViewEntranceDoors.CellValueChanged += new DataGridViewCellEventHandler(dataGridViewEntranceDoors_CellValueChanged);
            this.dataGridViewInputs.CellValueChanged += new DataGridViewCellEventHandler(dataGridViewInputs_CellValueChanged);
            this.dataGridViewMonitoredInputs.CellValueChanged += new DataGridViewCellEventHandler(dataGridViewMonitoredInputs_CellValueChanged);
            // The monitored-input grid's change flag is cleared once loading is done, so later
            // edits alone set it.
            this.dataGridViewMonitoredInputs.ControlChanged = false;
            this.dataGridViewEntranceDoors.DataError += new DataGridViewDataErrorEventHandler(this.dataGridView_DataError);
            this.dataGridViewExitDoors.DataError += new DataGridViewDataErrorEventHandler(this.dataGridView_DataError);
            // A template zone cannot have doors or inputs added from the toolbars.
            if (_intrusionZone.Template)
            {
                this.toolStripButtonAddIn.Enabled = false;
                this.toolStripButtonAddInput.Enabled = false;
                this.toolStripButtonAddOut.Enabled = false;
            }

            selectionControlArmingGroup.DisableNewOption = true;
            selectionControlDisarmInput.DisableNewOption = true;
            selectionControlArmingInput.DisableNewOption = true;
            selectionControlDisarmPersonnelGroup.DisableNewOption = true;
            this.selectionControliStarController.DisableNewOption = true;

        }

        /// <summary>
        /// Any earlier error on the picker is cleared before the validation runs, so an error is
        /// shown only if the new value fails again.
        /// </summary>
        private void dateTimePickerArmingDelay_ValueChanged(object sender, EventArgs e)
        {
            this.dateTimePickerArmingDelay.FormErrorProvider.SetError(this.dateTimePickerArmingDelay, string.Empty);
            dateTimePickerArmingDelayValidation();
        }

        private void dateTimePickerDisarmDelay_ValueChanged(object sender, EventArgs e)
        {
            this.dateTimePickerDisarmDelay.FormErrorProvider.SetError(this.dateTimePickerDisarmDelay, string.Empty);
            dateTimePickerDisarmingDelayValidation();
        }

        private void AddUnboundToolTips()
        {
            IntrusionZoneToolTip.SetToolTip(this.dateTimePickerDisarmDelay, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.DisarmingDelayToolTipText);
            IntrusionZoneToolTip.SetToolTip(this.dateTimePickerArmingDelay, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.ArmingDelayToolTipText);
        }

        /// <summary>
        /// The monitored-input rows are rebuilt from the controller's inputs. The ControlChanged
        /// flag is saved before the rebuild and restored after it, so afterwards it holds exactly
        /// what it held before the call, whatever the reload does to it.
        /// </summary>
        private void RedoMonitoredInputs(bool firstTime)
        {
            bool b = this.dataGridViewMonitoredInputs.ControlChanged;
            this.dataGridViewMonitoredInputs.Rows.Clear();
            LoadMonitoredInputsIntoDataGridView(_intrusionZone.ControllerID, firstTime);
            this.dataGridViewMonitoredInputs.ControlChanged = b;
        }

        /// <summary>
        /// Picker states follow the zone's disarm method first and then its arm method. Only the
        /// methods that use an input also set that picker's where clause to _inputWhereClause. A
        /// method value that none of the branches lists leaves the matching pickers as they were.
        /// </summary>
        private void SetupArmDisarmTab()
        {
            if (_intrusionZone.IntrusionZoneDisarmMethod == DisarmMethod.None || _intrusionZone.IntrusionZoneDisarmMethod == DisarmMethod.ClearanceOnly)
            {
                TurnBothDisarmOff();
            }
            else if (_intrusionZone.IntrusionZoneDisarmMethod == DisarmMethod.ClearanceAndActiveInput)
            {
                TurnDisarmInputOnlyOn();
                this.selectionControlDisarmInput.WhereClause = _inputWhereClause;
            }
            else if (_intrusionZone.IntrusionZoneDisarmMethod == DisarmMethod.ClearanceAndPersonnelGroup)
            {
                TurnDisarmPersonnelOnlyOn();
            }
            else if (_intrusionZone.IntrusionZoneDisarmMethod == DisarmMethod.ClearanceActiveInputAndPersonnelGroup)
            {
                TurnBothDisarmOn();
                this.selectionControlDisarmInput.WhereClause = _inputWhereClause;
            }

            // Each arm branch returns after setting its pickers, and the last branch ends the
            // method anyway, so at most one arm configuration is applied.
            if (_intrusionZone.IntrusionZoneArmMethod == ArmMethod.None || _intrusionZone.IntrusionZoneArmMethod == ArmMethod.KeyPressAndClearance)
            {
                this.TurnBothArmSelectControlsOff();
                return;
            }
            else if (_intrusionZone.IntrusionZoneArmMethod == ArmMethod.ActiveInputAndClearance)
            {
                this.TurnArmInputOnlyOn();
                this.selectionControlArmingInput.WhereClause = _inputWhereClause;
                return;
            }
            else if (_intrusionZone.IntrusionZoneArmMethod == ArmMethod.KeyPressClearanceAndPersonnelGroup)
            {
                this.TurnArmPersonnelGroupOnlyOn();
                return;
            }
            else if (_intrusionZone.IntrusionZoneArmMethod == ArmMethod.ActiveInputClearanceAndPersonnelGroup)
            {
                this.TurnBothArmSelectControlOn();
                this.selectionControlArmingInput.WhereClause = _inputWhereClause;
            }
        }

        /// <summary>
        /// The disarm pickers may have no error provider attached, hence the null checks. Passing
        /// null to SetError clears any message, so each Turn* helper below leaves no old error on a
        /// picker it has just enabled or disabled.
        /// </summary>
        private void ClearDisarmSelectionControlErrorProviders()
        {
            if (selectionControlDisarmInput.FormErrorProvider != null)
            {
                selectionControlDisarmInput.FormErrorProvider.SetError(selectionControlDisarmInput, null);
            }
            if (selectionControlDisarmPersonnelGroup.FormErrorProvider != null)
            {
                selectionControlDisarmPersonnelGroup.FormErrorProvider.SetError(selectionControlDisarmPersonnelGroup, null);
            }
        }

        private void TurnDisarmPersonnelOnlyOn()
        {
            this.selectionControlDisarmInput.Enabled = false;
            this.selectionControlDisarmPersonnelGroup.Enabled = true;
            ClearDisarmSelectionControlErrorProviders();
        }

        private void TurnDisarmInputOnlyOn()
        {
            this.selectionControlDisarmPersonnelGroup.Enabled = false;
            this.selectionControlDisarmInput.Enabled = true;
            ClearDisarmSelectionControlErrorProviders();
        }

        private void TurnBothDisarmOn()
        {
            this.selectionControlDisarmInput.Enabled = true;
            this.selectionControlDisarmPersonnelGroup.Enabled = true;
            ClearDisarmSelectionControlErrorProviders();
        }

        private void TurnBothDisarmOff()
        {
            this.selectionControlDisarmInput.Enabled = false;
            this.selectionControlDisarmPersonnelGroup.Enabled = false;
            ClearDisarmSelectionControlErrorProviders();
        }

        /// <summary>
        /// Only edits to column 1 are handled; that column holds the reader display name. The input
        /// object is taken from the Tag of the row's first cell.
        /// </summary>
        private void dataGridViewMonitoredInputs_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            int colIndex = e.ColumnIndex;
            if (e.RowIndex >= 0)
            {
                DataGridViewRow thisRow = this.dataGridViewMonitoredInputs.Rows[e.RowIndex];
                if (colIndex == 1)
                {
                    var curText = (string)thisRow.Cells[colIndex].Value;
                    var lastInput = thisRow.Cells[0].Tag as SecurityObjects.iStarInput;
                    if (lastInput != null)
                    {
                        lastInput.ReaderDisplayName = curText;
                        // The first cell's value is the key into _monitoredInputDisplayNames, and
                        // its entry is replaced with the new text. A name not yet in the map is
                        // not added.
                        var oldObtName = (string)thisRow.Cells[0].Value;
                        if (this._monitoredInputDisplayNames.ContainsKey(oldObtName))
                        {
                            this._monitoredInputDisplayNames.Remove(oldObtName);
                            this._monitoredInputDisplayNames.Add(oldObtName, curText);
                        }
                        thisRow.Cells[0].Tag = lastInput;
                        // The input is re-added to the zone's Container only when it is already
                        // there. Removing it first keeps the same object from being added twice,
                        // and an input outside the container stays outside.
                        if (this._intrusionZone.Container.Contains(lastInput))
                        {
                            this._intrusionZone.Container.Remove(lastInput);
                            this._intrusionZone.Container.Add(lastInput);
                        }
                        // Marks the monitored-input grid as edited, since a display name was
                        // changed.
                        this.dataGridViewMonitoredInputs.ControlChanged = true;
                    }
                }
            }
        }

        /// <summary>
        /// Each column edit is copied onto a different object. Column 4 sets the input's
        /// ReaderDisplayName, and column 3 sets both the link's ProtectionInput and the input's
        /// InputType. Column 2 sets the link's EntranceDelayShunt and column 1 its
        /// EntranceDelayTrigger. The input object comes from the first cell's Tag and the
        /// IntrusionZoneInputLink from the row Tag. The checkbox columns also clear the row's error
        /// text.
        /// </summary>
        private void dataGridViewInputs_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            int colIndex = e.ColumnIndex;
            if (e.RowIndex >= 0)
            {
                DataGridViewRow thisRow = this.dataGridViewInputs.Rows[e.RowIndex];
                if (colIndex == 4)
                {
                    var curText = (string)thisRow.Cells[colIndex].Value;
                    var lastInput = this.dataGridViewInputs.CurrentRow.Cells[0].Tag as SecurityObjects.iStarInput;
                    if (lastInput != null)
                    {
                        lastInput.ReaderDisplayName = curText;
                        this.dataGridViewInputs.CurrentRow.Cells[0].Tag = lastInput;
                        if (this._intrusionZone.Container.Contains(lastInput))
                        {
                            this._intrusionZone.Container.Remove(lastInput);
                            this._intrusionZone.Container.Add(lastInput);
                        }
                    }
                }
                if (colIndex == 3)
                {
                    thisRow.ErrorText = null;
                    bool tempVal = (bool)thisRow.Cells[colIndex].Value;
                    var lastInput = this.dataGridViewInputs.CurrentRow.Cells[0].Tag as SecurityObjects.iStarInput;
                    if (lastInput != null)
                    {
                        var currentLink = this.dataGridViewInputs.CurrentRow.Tag as SecurityObjects.IntrusionZoneInputLink;
                        if (currentLink != null)
                        {
                            currentLink.ProtectionInput = tempVal;
                            this.dataGridViewInputs.CurrentRow.Tag = currentLink;
                            if (this._intrusionZone.Container.Contains(currentLink))
                            {
                                this._intrusionZone.Container.Remove(currentLink);
                                this._intrusionZone.Container.Add(currentLink);
                            }
                        }
                        // A checked protection box makes the input a Protection input, and an
                        // unchecked box makes it a Control input. For example, unticking column 3
                        // sets ProtectionInput to false and InputType to Control.
                        if (tempVal)
                        {
                            lastInput.InputType = InputTypes.Protection;
                        }
                        else
                        {
                            lastInput.InputType = InputTypes.Control;
                        }
                        this.dataGridViewInputs.CurrentRow.Cells[0].Tag = lastInput;
                        // As with the link, the input is removed and re-added in the Container
                        // only when it is already there, so objects outside the container are
                        // never inserted here.
                        if (this._intrusionZone.Container.Contains(lastInput))
                        {
                            this._intrusionZone.Container.Remove(lastInput);
                            this._intrusionZone.Container.Add(lastInput);
                        }
                    }
                }
                if (colIndex == 2)
                {
                    thisRow.ErrorText = null;
                    bool tempVal = (bool)thisRow.Cells[colIndex].Value;
                    var currentLink = this.dataGridViewInputs.CurrentRow.Tag as SecurityObjects.IntrusionZoneInputLink;
                    if (currentLink != null)
                    {
                        currentLink.EntranceDelayShunt = tempVal;
                        this.dataGridViewInputs.CurrentRow.Tag = currentLink;
                        if (this._intrusionZone.Container.Contains(currentLink))
                        {
                            this._intrusionZone.Container.Remove(currentLink);
                            this._intrusionZone.Container.Add(currentLink);
                        }
                    }
                }
                if (colIndex == 1)
                {
                    thisRow.ErrorText = null;
                    bool tempVal = (bool)thisRow.Cells[colIndex].Value;
                    var currentLink = this.dataGridViewInputs.CurrentRow.Tag as SecurityObjects.IntrusionZoneInputLink;
                    if (currentLink != null)
                    {
                        currentLink.EntranceDelayTrigger = tempVal;
                        this.dataGridViewInputs.CurrentRow.Tag = currentLink;
                        if (this._intrusionZone.Container.Contains(currentLink))
                        {
                            this._intrusionZone.Container.Remove(currentLink);
                            this._intrusionZone.Container.Add(currentLink);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// The row's error text is cleared whenever a cell begins editing. Only column 0 uses a
        /// SelectionControl editor, and its group button is turned off there. The DataGridView can
        /// reuse one editing control across edits, so the accept handler is removed before it is
        /// added. That keeps one subscription per control and stops the handler running more than
        /// once per accept.
        /// </summary>
        private void dataGridViewInputs_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            var sendingGrid = (LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView)sender;
            if (sendingGrid != null)
            {
                sendingGrid.CurrentRow.ErrorText = string.Empty;
                var colIndex = sendingGrid.CurrentCell.ColumnIndex;
                if (colIndex == 0)
                {
                    var controlledInput = (SelectionControl)e.Control;
                    if (controlledInput != null)
                    {
                        controlledInput.EnableGroupButton = false;
                        controlledInput.AcceptHandler -= this.selectionControlControlledInput_AcceptHandler;
                        controlledInput.AcceptHandler += this.selectionControlControlledInput_AcceptHandler;
                    }
                }
            }
        }
    }
}
