using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Objects;
/****************************************************************
 
 * NAME:                     iStarIntrusionZoneEditControl.cs
 *
 * DESCRIPTION:              Control embedded in the iStarIntrusionZoneComponetControl that houses the fields for
 *                           viewing/editing intrusion zone information.      
 *
 * 
 *
 *
 ****************************************************************/

namespace LanneDex.NextGen.Client.ClientComponents.iStarIntrusionZoneComponent
{
    /// <summary>
    /// Inherited Windows Forms component that supports the IClientComponentControlBuilder interface.
    /// </summary>
    public partial class iStarIntrusionZoneEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ISupportedCommonTabs
    {
        // we changed the selection of the disarm method
        private void comboBoxDisarmMethod_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox cb = (LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox)sender;

            if (cb != null)
            {
                if (cb.FormErrorProvider != null)
                {
                    cb.FormErrorProvider.SetError(cb, null);
                }

                // The combo box lists the disarm methods in the same order as DisarmMethod's first five values,
                // so adding one to the zero-based index gives the enum value. For example, index 0
                // becomes 1. Reordering the items in the combo box, or renumbering the enum,
                // changes which case each item runs.
                int sel = cb.SelectedIndex + 1;
                ObjectKey armKey = (ObjectKey)selectionControlArmingInput.Value;
                ObjectKey disKey = (ObjectKey)selectionControlDisarmInput.Value;
                // An input key whose object id is 0 is the marker for "no input". The checks
                // further down that read Values[0] == 0 on the current arm and disarm keys depend
                // on this marker.
                ObjectKey unassignedValue = new ObjectKey(typeof(iStarInput), 0);

                switch (sel)
                {
                    case ((int)LanneDex.NextGen.Common.SecurityObjectDefinitions.DisarmMethod.None):
                        if (disKey != null)
                        {
                            // The disarm input is released only when the arming input is not the
                            // same input. If both use one input, arming still needs it, so it
                            // stays a controlled input and stays out of the free list.
                            if (armKey == null || (armKey != null && armKey != disKey))
                            {
                                // set the input back to general type
                                this.SetInputToGeneralInContainer(disKey);

                                // put this back into the tables used for available inputs
                                if (unavailableInputs.ContainsKey((Int32)disKey.Values[0]))
                                {
                                    // Element 0 of the key's Values array is the input's object
                                    // id. That id is the key used in unavailableInputs.
                                    unavailableInputs.Remove((Int32)disKey.Values[0]);

                                    // rebuild the input where clause so that it includes the item removed
                                    _inputWhereClause = this.SetUnassignedInputWhereClause();
                                    // The grid column gets the controlled-input clause, but the
                                    // disarm selector gets the general unassigned clause. The two
                                    // lists of allowed inputs are built by different rules.
                                    this.columnInput.WhereClause = this.SetUnassignedControlledInputWhereClause();
                                    selectionControlDisarmInput.WhereClause = _inputWhereClause;
                                }

                            }

                        }

                        // for this value, no input should be selected
                        selectionControlDisarmInput.Value = unassignedValue;
                        // Both the value and the displayed text are cleared, so the selector does
                        // not keep showing the old input after its key has been reset to the "no
                        // input" marker.
                        selectionControlDisarmInput.Text = "";
                        selectionControlDisarmPersonnelGroup.Text = "";

                        // The stored disarm key is set to the marker here. The InputOnly and Both
                        // cases later read it to choose which where clause the selectors use.
                        _currentDisarmInputKey = unassignedValue;

                        // Both the input and the personnel-group disarm fields are turned off,
                        // because with no disarm neither applies.
                        this.TurnBothDisarmOff();

                        // go through the input doors and set which ones should be turned on/off
                        this.RedoMonitoredInputs(false);


                        break;
                    case ((int)LanneDex.NextGen.Common.SecurityObjectDefinitions.DisarmMethod.ClearanceOnly):

                        // NoPersonnel turns off both disarm fields, like NoDisarm. Unlike
                        // NoDisarm, it only releases the input when an arming input is set and
                        // differs from the disarm input.
                        this.TurnBothDisarmOff();

                        if (disKey != null && armKey != null && armKey != disKey)
                        {
                            // set the input back to general type
                            this.SetInputToGeneralInContainer(disKey);

                            // put this back into the tables used for available inputs
                            if (unavailableInputs.ContainsKey((Int32)disKey.Values[0]))
                            {
                                unavailableInputs.Remove((Int32)disKey.Values[0]);

                                // rebuild the input where clause so that it includes the item removed
                                _inputWhereClause = this.SetUnassignedInputWhereClause();
                                this.columnInput.WhereClause = this.SetUnassignedControlledInputWhereClause();
                                selectionControlDisarmInput.WhereClause = _inputWhereClause;
                            }

                        }


                        // for this value, no input should be selected
                        selectionControlDisarmInput.Value = unassignedValue;
                        selectionControlDisarmInput.Text = "";
                        selectionControlDisarmPersonnelGroup.Text = "";

                        break;
                    // InputOnly keeps any disarm input already chosen and only clears the
                    // personnel group. The where clauses are rebuilt from the current arm and
                    // disarm keys.
                    case ((int)LanneDex.NextGen.Common.SecurityObjectDefinitions.DisarmMethod.ClearanceAndActiveInput):

                        this.TurnDisarmInputOnlyOn();

                        selectionControlDisarmPersonnelGroup.Text = "";

                        _inputWhereClause = this.SetUnassignedInputWhereClause();
                        string servicesClause = this.SetUnassignedInputWhereClauseForArmDisarmInput();

                        // When no disarm input has been chosen yet, the disarm selector is limited
                        // to the clause meant for arm/disarm inputs. Otherwise it gets the general
                        // unassigned clause.
                        if ((Int32)_currentDisarmInputKey.Values[0] == 0)
                        {
                            this.selectionControlDisarmInput.WhereClause = servicesClause;

                            if ((Int32)_currentArmInputKey.Values[0] == 0)
                            {
                                // only installed inputs are to included
                                this.selectionControlArmingInput.WhereClause = servicesClause;
                            }
                            else
                            {
                                // tidy up all other inputs
                                this.selectionControlArmingInput.WhereClause = _inputWhereClause;
                            }
                        }
                        else
                        {
                            // A disarm input is already chosen, so the selector uses the general
                            // unassigned clause.
                            this.selectionControlDisarmInput.WhereClause = _inputWhereClause;

                            if ((Int32)_currentArmInputKey.Values[0] == 0)
                            {
                                // This branch assigns the disarm selector again. The arming
                                // selector's clause is left as it was.
                                this.selectionControlDisarmInput.WhereClause = servicesClause;
                            }

                        }

                        break;

                    case ((int)LanneDex.NextGen.Common.SecurityObjectDefinitions.DisarmMethod.ClearanceAndPersonnelGroup):
                        // PersonnelOnly sets the input type back to general for a disarm input
                        // that differs from the arming input. Unlike the other cases, it does not
                        // return that input to the free list here.
                        this.TurnDisarmPersonnelOnlyOn();

                        if (disKey != null && armKey != null && armKey != disKey)
                        {
                            // set the input back to general type
                            this.SetInputToGeneralInContainer(disKey);
                        }


                        // for this value, no input should be selected
                        selectionControlDisarmInput.Value = unassignedValue;
                        selectionControlDisarmInput.Text = "";

                        break;
                    // Both follows the same clause rules as InputOnly. The only difference is that
                    // the personnel-group field is kept instead of cleared.
                    case ((int)LanneDex.NextGen.Common.SecurityObjectDefinitions.DisarmMethod.ClearanceActiveInputAndPersonnelGroup):
                        this.TurnBothDisarmOn();

                        _inputWhereClause = this.SetUnassignedInputWhereClause();
                        servicesClause = this.SetUnassignedInputWhereClauseForArmDisarmInput();

                        if ((Int32)_currentDisarmInputKey.Values[0] == 0)
                        {
                            this.selectionControlDisarmInput.WhereClause = servicesClause;

                            if ((Int32)_currentArmInputKey.Values[0] == 0)
                            {
                                // only installed inputs are to included
                                this.selectionControlArmingInput.WhereClause = servicesClause;
                            }
                            else
                            {
                                // tidy up all other inputs
                                this.selectionControlArmingInput.WhereClause = _inputWhereClause;
                            }
                        }
                        else
                        {
                            this.selectionControlDisarmInput.WhereClause = _inputWhereClause;

                            if ((Int32)_currentArmInputKey.Values[0] == 0)
                            {
                                this.selectionControlDisarmInput.WhereClause = servicesClause;
                            }
                        }

                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Event handler for AcceptHandler event of selection control used to select the iStar controller the intrusion will be based on.
        /// </summary>
        /// <param name="sender">The selection control that raised the event.</param>
        /// <param name="e">Event data.</param>
        private void selectionControliStarController_AcceptHandler(Object sender, System.EventArgs e)
        {
            // The controller can only be set while the zone is new. For a saved zone this handler
            // only clears the error.
            if (_intrusionZone.State == ObjectState.New)
            {
                this.EnableAddToolStripButtons(true);

                // The selected key's first value is the controller's object id. The id is copied
                // to the zone together with the key itself.
                Int32 key = (Int32)(((ObjectKey)selectionControliStarController.Value).Values)[0];  // the objectid of the selected iStar Controller
                _intrusionZone.ControllerID = key;
                _intrusionZone.ControllerObjectKey = (ObjectKey)selectionControliStarController.Value;

                // ReadLabel for the timezone from the selected controller
                LanneDex.NextGen.Common.SecurityObjects.iStarController controlTemp = _intrusionZone.Controller as iStarController;

                if (controlTemp != null)
                {
                    // The zone takes its time zone from the chosen controller. If the controller
                    // cannot be read as an iStarController, the zone's time zone is left
                    // unchanged.
                    _intrusionZone.TimeZoneID = controlTemp.TimeZoneID;
                }

                // gets all existing doors and links which aren't on this iStarController where the private vars
                // unavailableLinks and unavailableDoors are stored - these vars affect the functions below
                GetUnavailableDoorsForThisController(key);

                // no unavailable doors, the where clause doesn't have to worry about them
                if (unavailableDoors.Count == 0)
                {
                    // Both branches start from the same base clause. The else branch then adds one
                    // exclusion for each door already used elsewhere.
                    _doorWhereClause = this.SetBaseDoorWhereClause(typeof(iStarDoor).FullName, key);
                }
                else
                {
                    // unavailable doors display a where clause which doesn't test for the object keys of the
                    // doors that are currently unavailable
                    _doorWhereClause = this.SetBaseDoorWhereClause(typeof(iStarDoor).FullName, key);

                    foreach (Object inp in unavailableDoors.Values)
                    {
                        // Each unavailable door adds one exclusion term, built by formatting
                        // _excluseWhereClause with that door's object id. For example, three
                        // unavailable doors add three terms.
                        _doorWhereClause += string.Format(CultureInfo.CurrentCulture, _excluseWhereClause, ((Door)inp).ObjectID);
                    }
                }

                // assign the where clause to the grid columns
                this.columnDoorIn.WhereClause = _doorWhereClause;
                // The entry and exit door columns share one clause, so a door cannot be offered in
                // either column once it is taken.
                this.columnDoorOut.WhereClause = _doorWhereClause;

                // gets all existing inputs and links which aren't on this iStarController where the private vars
                // unavailableLinks and unavailableInputs are stored - these vars affect the functions below
                this.ExcludeGCInputsIfUltra();

                // The inputs are gathered after ExcludeGCInputsIfUltra has run, so the exclusions
                // below are built after it.
                GetUnavailableInputsForThisController(key);

                // no unavailable inputs, the where clause doesn't have to worry about them
                if (unavailableInputs.Count == 0)
                {
                    _inputWhereClause = this.SetUnassignedControlledInputWhereClause();
                }
                else
                {
                    // unavailable inputs display a where clause which doesn't test for the object keys of the
                    // inputs that are currently unavailable
                    _inputWhereClause = this.SetUnassignedControlledInputWhereClause();

                    foreach (Object inp in unavailableInputs.Values)
                    {
                        // Each unavailable input adds one exclusion term built from its object id,
                        // in the same way as the doors above.
                        _inputWhereClause += string.Format(CultureInfo.CurrentCulture, _excluseWhereClause, ((Input)inp).ObjectID);
                    }
                }

                this.columnInput.WhereClause = _inputWhereClause;
                this.selectionControlDisarmInput.WhereClause = _inputWhereClause;
                // The grid column and both arm and disarm selectors start from the same clause
                // when a controller is chosen.
                this.selectionControlArmingInput.WhereClause = _inputWhereClause;

                // go through the input doors and set which ones should be turned on/off
                this.RedoMonitoredInputs(true);

            }

            // remove any error from the Selection Control (if there is one)
            if (selectionControliStarController.FormErrorProvider != null)
            {
                // The error is cleared in every case, including on a saved zone where the
                // controller was not changed.
                selectionControliStarController.FormErrorProvider.SetError(selectionControliStarController, null);
            }
        }

        /// <summary>
        /// Event handler for Click event for toolStripButtonAddIn control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonAddIn_Click(object sender, System.EventArgs e)
        {
            // The wait cursor is set back to the default after the try block. Exceptions other
            // than the two caught types leave this method before that reset.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Rows.Add returns the index of the new row, and that index is used to fetch the
                // row.
                int rownum = dataGridViewEntranceDoors.Rows.Add();
                DataGridViewRow dr = this.dataGridViewEntranceDoors.Rows[rownum];

                // The change handler is detached while default values are written, so filling in
                // the defaults is not treated as a user edit. It is attached again straight after.
                this.dataGridViewEntranceDoors.CellValueChanged -= new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewEntranceDoors_CellValueChanged);

                // set the default values for this new row
                SetDefaultValuesDoorRow(dr);

                this.dataGridViewEntranceDoors.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewEntranceDoors_CellValueChanged);


                // use the where clause fields of the columns to assign what doors can go into each cell
                _doorWhereClause = SetUnassignedDoorWhereClause();
                // After a row is added, the door clause is rebuilt from the doors currently
                // unassigned. Both columns get the new clause.
                this.columnDoorIn.WhereClause = _doorWhereClause;
                this.columnDoorOut.WhereClause = _doorWhereClause;

                // if there's at least one row, reenabled the remove in button
                if (this.dataGridViewEntranceDoors.Rows.Count > 0)
                {
                    // The remove button is enabled again once the grid has a row.
                    this.toolStripButtonRemoveIn.Enabled = true;
                }
            }
            catch (System.InvalidOperationException)
            {
                // do nothing
            }
            catch (System.ArgumentException)
            {
                // do nothing
            }

            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Event handler for Click event for toolStripButtonAddOut control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonAddOut_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                int rownum = dataGridViewExitDoors.Rows.Add();
                DataGridViewRow dr = this.dataGridViewExitDoors.Rows[rownum];

                // As with entrance doors, the change handler is detached while defaults are
                // written.
                this.dataGridViewExitDoors.CellValueChanged -= new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewExitDoors_CellValueChanged);

                // set the default values for this new row
                SetDefaultValuesDoorRow(dr);

                this.dataGridViewExitDoors.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewExitDoors_CellValueChanged);

                // use the where clause fields of the columns to assign what doors can go into each cell
                _doorWhereClause = SetUnassignedDoorWhereClause();
                // Exit doors share the same clause as entrance doors, so both columns are updated.
                this.columnDoorOut.WhereClause = _doorWhereClause;
                this.columnDoorIn.WhereClause = _doorWhereClause;

                // if there's at least one row, reenabled the remove in button
                if (this.dataGridViewExitDoors.Rows.Count > 0)
                {
                    this.toolStripButtonRemoveOut.Enabled = true;
                }
            }
            catch (System.InvalidOperationException)
            {
                // do nothing
            }
            catch (System.ArgumentException)
            {
                // do nothing
            }

            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Event handler for Click event for toolStripButtonAddInput control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonAddInput_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Input rows are given their defaults without detaching any change handler.
                int rownum = dataGridViewInputs.Rows.Add();
                DataGridViewRow dr = this.dataGridViewInputs.Rows[rownum];

                // set the default values for this new rown
                SetDefaultValuesInputRow(dr);

                // if there's at least one row, reenabled the remove in button
                if (this.dataGridViewInputs.Rows.Count > 0)
                {
                    this.toolStripButtonRemoveInput.Enabled = true;
                }
            }
            catch (System.InvalidOperationException)
            {
                // do nothing
            }
            catch (System.ArgumentException)
            {
                // do nothing
            }
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }


        /// <summary>
        /// Event handler for the Click event for toolStripButtonRemoveIn control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonRemoveIn_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            foreach (DataGridViewRow dr in dataGridViewEntranceDoors.SelectedRows)
            {
                // The row's Tag holds the zone link, and cell 0's Tag holds the door. Either one
                // may be absent.
                DoorIntrusionZoneLink linkTemp = dr.Tag as DoorIntrusionZoneLink;

                if (linkTemp != null)
                {
                    // A link that was never saved is dropped from the container. A saved link is
                    // only marked for deletion, so the save can remove it.
                    if (linkTemp.State == ObjectState.New)
                    {
                        _intrusionZone.Container.Remove(linkTemp);
                    }
                    else
                    {
                        linkTemp.MarkForDeletion = true;
                    }
                }

                iStarDoor door = dr.Cells[0].Tag as iStarDoor;
                if (door != null)
                {
                    // A new door is removed from the container. A saved door stays in the
                    // container.
                    if (door.State == ObjectState.New)
                        _intrusionZone.Container.Remove(door);

                    // put this back into the tables used for available doors
                    if (unavailableDoors.ContainsKey(door.ObjectID))
                    {
                        // The door is returned to the pool, and the clause is rebuilt so both
                        // columns offer it again.
                        unavailableDoors.Remove(door.ObjectID);
                    }

                    // rebuild the door where clause so that it includes the item removed
                    _doorWhereClause = this.SetUnassignedDoorWhereClause();
                    this.columnDoorIn.WhereClause = _doorWhereClause;
                    this.columnDoorOut.WhereClause = _doorWhereClause;
                }

                // safehandling in case the works by user isnt possible
                try
                {
                    // then remove this row from the document view
                    if (dr != null)
                    dataGridViewEntranceDoors.Rows.Remove(dr);
                }
                catch (ArgumentException)
                {
                    // do nothing
                }
                catch (System.InvalidOperationException)
                {
                    // do nothing
                }

            }

            // The remove button is disabled only when the grid is empty after the removals.
            if (this.dataGridViewEntranceDoors.Rows.Count == 0)
            {
                this.toolStripButtonRemoveIn.Enabled = false;
            }

            // Monitored inputs are recalculated once, after all the selected rows are handled.
            this.RedoMonitoredInputs(false);

            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Event handler for the Click event for toolStripButtonRemoveOut control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonRemoveOut_Click(object sender, System.EventArgs e)
        {
            // This handler sets the default cursor at the start. The other handlers set the wait
            // cursor there.
            System.Windows.Forms.Cursor.Current = Cursors.Default;

            foreach (DataGridViewRow dr in dataGridViewExitDoors.SelectedRows)
            {
                // Exit-door removal follows the same rules as entrance-door removal: new links and
                // doors are dropped, saved ones are marked for deletion, and the door returns to
                // the pool.
                DoorIntrusionZoneLink linkTemp = dr.Tag as DoorIntrusionZoneLink;

                if (linkTemp != null)
                {
                    if (linkTemp.State == ObjectState.New)
                    {
                        _intrusionZone.Container.Remove(linkTemp);
                    }
                    else
                    {
                        linkTemp.MarkForDeletion = true;
                    }
                }

                iStarDoor door = dr.Cells[0].Tag as iStarDoor;
                if (door != null)
                {
                    if (door.State == ObjectState.New)
                        _intrusionZone.Container.Remove(door);

                    // put this back into the tables used for available doors
                    if (unavailableDoors.ContainsKey(door.ObjectID))
                    {
                        unavailableDoors.Remove(door.ObjectID);
                    }

                    // rebuild the door where clause so that it includes the item removed
                    _doorWhereClause = this.SetUnassignedDoorWhereClause();
                    this.columnDoorIn.WhereClause = _doorWhereClause;
                    this.columnDoorOut.WhereClause = _doorWhereClause;
                }

                // safehandling in case the works by user isnt possible
                try
                {
                    // then remove this row from the document view
                    if (dr != null)
                        dataGridViewExitDoors.Rows.Remove(dr);
                }
                catch (ArgumentException)
                {
                    // do nothing
                }
                catch (System.InvalidOperationException)
                {
                    // do nothing
                }
            }

            if (this.dataGridViewExitDoors.Rows.Count == 0)
            {
                this.toolStripButtonRemoveOut.Enabled = false;
            }

            // go through the input doors and set which ones should be turned on/off
            this.RedoMonitoredInputs(false);

            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Event handler for the Click event for toolStripButtonRemoveInput control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonRemoveInput_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            foreach (DataGridViewRow dr in dataGridViewInputs.SelectedRows)
            {
                // For input rows, the link is in the row's Tag and the input is in cell 0's Tag.
                IntrusionZoneInputLink linkTemp = dr.Tag as IntrusionZoneInputLink;

                if (linkTemp != null)
                {
                    if (linkTemp.State == ObjectState.New)
                    {
                        _intrusionZone.Container.Remove(linkTemp);
                    }
                    else
                    {
                        linkTemp.MarkForDeletion = true;
                    }
                }

                try
                {
                    iStarInput inp = dr.Cells[0].Tag as iStarInput;
                    if (inp != null)
                    {
                        // A new input is only removed from the container and is not added to the
                        // free list. A saved input is set back to general and becomes available
                        // again.
                        if (inp.State == ObjectState.New)
                        {
                            _intrusionZone.Container.Remove(inp);
                        }
                        else
                        {
                            inp.InputType = InputTypes.General;

                            // put this back into the tables used for available inputs
                            if (unavailableInputs.ContainsKey(inp.ObjectID))
                            {
                                unavailableInputs.Remove(inp.ObjectID);
                            }
                            // This check keeps the same input id from being added twice when the
                            // input is removed, picked again and removed again.
                            if (availableInputs.ContainsKey(inp.ObjectID) == false)
                            {
                                availableInputs.Add(inp.ObjectID, inp);
                            }

                            // rebuild the input where clause so that it includes the item removed
                            _inputWhereClause = this.SetUnassignedInputWhereClause();
                            // The clause for newly freed inputs is added after the unassigned
                            // clause only when it is not empty. The result is given to the grid
                            // column and both selectors.
                            string newWhereClause = this.CreateNewlyAvailableInputWhereClause();

                            if (string.IsNullOrEmpty(newWhereClause) == false)
                            {
                                _inputWhereClause += newWhereClause;
                            }

                            this.columnInput.WhereClause = _inputWhereClause;
                            this.selectionControlArmingInput.WhereClause = _inputWhereClause;
                            this.selectionControlDisarmInput.WhereClause = _inputWhereClause;
                        }
                    }

                    // first of all, then remove this row from the document view
                    if (dr != null)
                        dataGridViewInputs.Rows.Remove(dr);

                    // go through the input doors and set which ones should be turned on/off
                    this.RedoMonitoredInputs(false);
                }
                catch (ArgumentException)
                {
                    // do nothing
                }
                catch (System.InvalidOperationException)
                {
                    // do nothing
                }
            }

            if (this.dataGridViewInputs.Rows.Count == 0)
            {
                this.toolStripButtonRemoveInput.Enabled = false;
            }

            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Event handler for AcceptHandler event of SelectionControl control used to select a controlled input.
        /// </summary>
        /// <param name="sender">The control raising the event.</param>
        /// <param name="e">Event data.</param>
        private void selectionControlControlledInput_AcceptHandler(Object sender, System.EventArgs e)
        {
            SelectionControl sc;
            // The sender may be the selection control itself or the text box inside it. In the
            // text-box case, the text box's parent is the selection control.
            if (sender is LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl)
            {
                sc = sender as SelectionControl;
            }
            else
            {
                sc = (sender as System.Windows.Forms.TextBox).Parent as SelectionControl;
            }

            if (sc != null)
            {
                ObjectKey input = (ObjectKey)sc.Value;

                // no work to do if nothing has been selected
                if (input != null)
                {
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                    // The input is looked up from the selected key. If the lookup does not return
                    // an iStarInput, nothing happens and the cursor is not reset.
                    iStarInput inp = ClientServerConnection.Instance.FindObject(input, false) as iStarInput;
                    if (inp != null)
                    {
                        // need to track that this input is no longer available
                        inp.InputType = InputTypes.ControlledInput;
                        this.FillInInputColumnControlledInputFromSelection(inp);
                        _intrusionZone.Container.Add(inp);

                        // create the new link to the door entered from the selection
                        IntrusionZoneInputLink inl = CreateIntrusionZoneInputLinkFromSelection(inp);

                        // This check keeps the same input from being added twice when it is
                        // selected again.
                        if (!unavailableInputs.ContainsKey(inp.ObjectID))
                        {
                            unavailableInputs.Add(inp.ObjectID, inp);
                        }

                        // set the values for the new row based on the selection provided
                        SetDataGridViewRowFromControlledInputSelection(inp, inl);

                        // if we process a input to another zone, we need to make it available in the input list or others
                        string whereClause = SetUnassignedInputWhereClause();
                        // The grid column uses the controlled-input clause, while the arm and
                        // disarm selectors share the general clause.
                        this.columnInput.WhereClause = this.SetUnassignedControlledInputWhereClause();
                        this.selectionControlArmingInput.WhereClause = whereClause;
                        this.selectionControlDisarmInput.WhereClause = whereClause;

                        // This is checked after the input is added, so the count already includes
                        // it.
                        DetermineEnabledValueController();

                        // go through the input doors and set which ones should be turned on/off
                        RedoMonitoredInputs(false);

                        System.Windows.Forms.Cursor.Current = Cursors.Default;
                    }
                }
            }
        }

        /// <summary>
        /// Processing and enabling and disabling of the value "iStarController"
        /// </summary>
        private void DetermineEnabledValueController()
        {
            // Once exactly one door or input belongs to the zone, the controller selector is
            // disabled. Changing the controller after that would leave the attached items on a
            // different controller. If the count is already above one, nothing changes here.
            if (selectionControliStarController.Enabled && GetNumberofInputsandDoorsSelectedForThisController() == 1)
            {
                selectionControliStarController.Enabled = false;
            }
        }

        /// <summary>
        /// Event handler for AcceptHandler event of SelectionControl control used to select an arming input.
        /// </summary>
        /// <param name="sender">The control raising the event.</param>
        /// <param name="e">Event data.</param>
        private void selectionControlArmingInput_AcceptHandler(Object sender, System.EventArgs e)
        {

            SelectionControl sc;
            if (sender is LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl)
            {
                sc = sender as SelectionControl;
            }
            else
            {
                sc = (sender as System.Windows.Forms.TextBox).Parent as SelectionControl;
            }

            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            if (sc != null)
            {
                // Only Modified and New zones process the arming selection. In any other state the
                // arming input is ignored, but monitored inputs are still recalculated.
                if (_intrusionZone.State == ObjectState.Modified)
                {
                    this.ProcessModifiedIZArmingInputSelection(sc);
                }
                else if (_intrusionZone.State == ObjectState.New)
                {
                    this.ProcessNewIZArmingInputSelection(sc);
                }
            }

            DetermineEnabledValueController();

            // go through the input doors and set which ones should be turned on/off
            RedoMonitoredInputs(false);

            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Processing the new intrusion zone arming input selection.
        /// </summary>
        /// <param name="sc">Selection control for arming input selection.</param>
        private void ProcessNewIZArmingInputSelection(SelectionControl sc)
        {
            ObjectKey inpKey = (ObjectKey)sc.Value;

            // no work to do if nothing has been selected
            if (inpKey != null)
            {
                // check if this is the instance we see the item here
                if (_currentArmInputKey == null && _currentDisarmInputKey == null)
                {
                    // add this input to the unavailable inputs
                    if (!unavailableInputs.ContainsKey((Int32)inpKey.Values[0]))
                    {
                        // construct the input and add it to the unavailable dictionary
                        iStarInput inp = ClientServerConnection.Instance.FindObject(inpKey, false) as iStarInput;
                        if (inp != null)
                        {
                            unavailableInputs.Add(inp.ObjectID, inp);

                            _inputWhereClause = this.SetUnassignedInputWhereClause();
                            this.columnInput.WhereClause = _inputWhereClause;
                            // In this first step the arming selector gets the controlled-input
                            // clause and the grid column gets the general clause. This is the
                            // reverse of the assignment further down.
                            this.selectionControlArmingInput.WhereClause = this.SetUnassignedControlledInputWhereClause();

                            // we keep the input selected
                            _currentArmInputKey = inpKey;
                        }
                    }
                }
                else
                {
                    // An input that is already reserved is not processed again. The current arm
                    // key stays as it was.
                    if (!unavailableInputs.ContainsKey((Int32)inpKey.Values[0]))
                    {

                        // construct the input and add it to the unavailable dictionary
                        iStarInput inp = ClientServerConnection.Instance.FindObject(inpKey, false) as iStarInput;
                        if (inp != null)
                        {
                            // add it to the remove list if it's available
                            if (_currentArmInputKey != null && unavailableInputs.ContainsKey((Int32)_currentArmInputKey.Values[0]))
                            {
                                iStarInput ensSource = unavailableInputs[(Int32)_currentArmInputKey.Values[0]];
                                unavailableInputs.Remove((Int32)_currentArmInputKey.Values[0]);
                                if (availableInputs.ContainsKey((Int32)_currentArmInputKey.Values[0]) == false)
                                {
                                    availableInputs.Add((Int32)_currentArmInputKey.Values[0], ensSource);
                                }
                            }

                            if (!unavailableInputs.ContainsKey(inp.ObjectID))
                            {
                                unavailableInputs.Add(inp.ObjectID, inp);
                            }

                            // The new key is stored before the clauses are rebuilt, so the rebuilt
                            // clauses see the new arming input.
                            _currentArmInputKey = inpKey;

                            string saveServiceClause = this.SetUnassignedInputWhereClauseForArmDisarmInput();

                            _inputWhereClause = this.SetUnassignedInputWhereClause();
                            this.selectionControlArmingInput.WhereClause = _inputWhereClause;

                            // An id of 0 on the disarm key means no disarm input has been chosen,
                            // so the disarm selector uses the arm/disarm clause instead of the
                            // general one.
                            if ((Int32)_currentDisarmInputKey.Values[0] == 0)
                            {
                                this.selectionControlDisarmInput.WhereClause = saveServiceClause;
                            }
                            else
                            {
                                this.selectionControlDisarmInput.WhereClause = _inputWhereClause;
                            }

                            this.columnInput.WhereClause = this.SetUnassignedControlledInputWhereClause();
                        }
                    }
                }
            }
        }
    }
}
