/*
 * Reacts to the user's choice of arming input, disarming input and entrance door on an intrusion
 * zone edit form, and fills the door and input grids from the zone's link objects. Inputs are
 * tracked in two dictionaries keyed by input ID, availableInputs and unavailableInputs. Each
 * handler moves entries between them and then rebuilds the _inputWhereClause string, which is
 * pushed into the arming and disarming selection controls and the columnInput grid column. The
 * disarm accept handler picks a path by zone state: Modified zones also reset the previously
 * chosen input to SupervisedAlarm and put it back in the zone's container, while New zones only do
 * the bookkeeping. _currentArmInputKey and _currentDisarmInputKey hold the last accepted
 * selections and are overwritten only after the old key has been used for the dictionary updates.
 * Doors follow the same pattern with unavailableDoors and the entrance and exit door column where
 * clauses.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Misc;
using TextBox = System.Windows.Forms.TextBox;

namespace LanneDex.NextGen.Client.ClientComponents.iStarIntrusionZoneComponent
{
    public partial class iStarIntrusionZoneEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ISupportedCommonTabs
    {
        /// <summary>
        /// Handles an accepted arming input on a zone being modified. The main block runs only when
        /// both the new key and the current arming key are set: it returns the previous input to
        /// the pool, handles a current key with ID 0, stores the new key and reloads the monitored
        /// inputs grid. The final block runs whenever the new key is set, so a first selection with
        /// no current key only removes the new input from availableInputs and rebuilds the clauses.
        /// </summary>
        private void ProcessModifiedIZArmingInputSelection(SelectionControl sc)
        {
            // A null sc.Value gives a null key, which skips both blocks below.
            ObjectKey newSelectedKey = (ObjectKey)sc.Value;
 
            if( newSelectedKey != null && _currentArmInputKey != null )
            {
                // Only need to update the old selected input container when the newly selected input is different from the old selected input.
                if( newSelectedKey != _currentArmInputKey )
                {
                    // Retrieve input.
                    var oldSelectedInput = ClientServerConnection.Instance.FindObject( _currentArmInputKey, false ) as iStarInput;

                    // If the lookup finds nothing, or finds something that is not an iStarInput,
                    // the old input is left untouched and neither dictionary changes.
                    if( oldSelectedInput != null )
                    {
                        // Reset the input type of the grid entry to the default (SupervisedAlarm).
                        oldSelectedInput.InputType = InputTypes.SupervisedAlarm;

                        // Add to container. Linked container will be marked as modified.
                        _intrusionZone.Container.Add( oldSelectedInput );
                        
                        // The first value of the key serves as the input's ID and is used
                        // interchangeably with ObjectID as the dictionary key. The swap below only
                        // runs if the old input was recorded as unavailable; otherwise the current
                        // key stays as it is until the later assignment.
                        if( unavailableInputs.ContainsKey( (int)this._currentArmInputKey.Values[0] ) )
                        {
                            // update the storage of available and unavailable inputs
                            var input = unavailableInputs[(int)this._currentArmInputKey.Values[0]];
                            unavailableInputs.Remove((int)this._currentArmInputKey.Values[0]);

                            if (!availableInputs.ContainsKey((int)this._currentArmInputKey.Values[0]))
                            {
                                availableInputs.Add((int)this._currentArmInputKey.Values[0], input);
                            }

                            // The old input object is then recorded under its own ObjectID if that
                            // ID is absent. When ObjectID equals the key's first value, for
                            // example 12 and 12, the entry just removed is put back, so ID 12 ends
                            // up in both dictionaries.
                            if (!unavailableInputs.ContainsKey(oldSelectedInput.ObjectID))
                            {
                                unavailableInputs.Add(oldSelectedInput.ObjectID, oldSelectedInput);
                            }

                            // Updating the key here means the ID-0 check below tests the new
                            // selection rather than the old one whenever this swap took place.
                            _currentArmInputKey = newSelectedKey;
                        }

                        // Runs even when the old input was not in unavailableInputs. It removes
                        // the old ID from availableInputs if present, otherwise records it as
                        // unavailable, and either way rebuilds and pushes the combined where
                        // clause.
                        RegenerateWhereClauseWithAvailableClauseForArmingInput( oldSelectedInput );
                    }
                }

                // This accounts for the case when the user sets the input to new and back to the original input
                // The available / unavailable lists must be reset and where clauses updated.
                if( (int)this._currentArmInputKey.Values[0] == 0 )
                {
                    // Retrieve input.
                    var match = ClientServerConnection.Instance.FindObject( newSelectedKey, false ) as iStarInput;

                    // Only reached when the current arming key's first value is 0; after the swap
                    // above, that is the new key's value. The newly chosen input goes through the
                    // same regeneration, so it leaves availableInputs and the clauses are rebuilt.
                    if( match != null )
                    {
                        RegenerateWhereClauseWithAvailableClauseForArmingInput( match );
                        _currentArmInputKey = newSelectedKey;
                    }
                }

                // Assigned unconditionally, so later calls see this selection as the current one
                // even when the old input could not be found.
                _currentArmInputKey = newSelectedKey;
                LoadMonitoredInputsIntoDataGridView( _intrusionZone.ControllerID, false );
            }
            // Sits outside the main block, so it also covers the first arming selection when no
            // current key exists. Here columnInput gets the controlled variant of the clause,
            // while selectionControlArmingInput keeps whatever clause it already had.
            if (newSelectedKey != null && availableInputs.ContainsKey((int)newSelectedKey.Values[0]))
            {
                availableInputs.Remove((int)newSelectedKey.Values[0]);
                _inputWhereClause = SetUnassignedInputWhereClause();
                columnInput.WhereClause = SetUnassignedControlledInputWhereClause();
            }
        }

        /// <summary>
        /// Rebuilds the arming-side clauses around one input. If the input is in availableInputs it
        /// is removed from there; otherwise it is added to unavailableInputs when absent. Both
        /// branches then set _inputWhereClause to the unassigned clause plus any non-empty newly
        /// available clause, and push that one string into columnInput and
        /// selectionControlArmingInput. Either way, the input is not in availableInputs afterwards.
        /// </summary>
        private void RegenerateWhereClauseWithAvailableClauseForArmingInput(iStarInput selectedInput)
        {
            if (availableInputs.ContainsKey(selectedInput.ObjectID))
            {
                availableInputs.Remove(selectedInput.ObjectID);

                _inputWhereClause = SetUnassignedInputWhereClause();

                var availableClause = CreateNewlyAvailableInputWhereClause();
                if (!String.IsNullOrEmpty(availableClause))
                {
                    _inputWhereClause += availableClause;
                }

                this.columnInput.WhereClause = _inputWhereClause;
                selectionControlArmingInput.WhereClause = _inputWhereClause;
            }
            else
            {
                if (!unavailableInputs.ContainsKey(selectedInput.ObjectID))
                {
                    unavailableInputs.Add(selectedInput.ObjectID, selectedInput);
                }

                _inputWhereClause = SetUnassignedInputWhereClause();

                var availableClause = CreateNewlyAvailableInputWhereClause();
                if (!String.IsNullOrEmpty(availableClause))
                {
                    _inputWhereClause += availableClause;
                }

                this.columnInput.WhereClause = _inputWhereClause;
                selectionControlArmingInput.WhereClause = _inputWhereClause;
            }
        }

        /// <summary>
        /// Runs when the disarm selection is accepted, with the sender being either the selection
        /// control itself or its inner TextBox, whose Parent is then taken as the control. Only New
        /// and Modified zones reach the selection logic. For any other state, and when no control
        /// is resolved, the handler still recalculates the enabled state and redoes the monitored
        /// inputs before restoring the default cursor.
        /// </summary>
        private void selectionControlDisarmInput_AcceptHandler(object sender, EventArgs e)
        {
            SelectionControl selectionControl;
            if (sender is SelectionControl)
            {
                selectionControl = sender as SelectionControl;
            }
            else
            {
                selectionControl = (sender as TextBox).Parent as SelectionControl;
            }

            // show the wait cursor while processing
            Cursor.Current = Cursors.WaitCursor;

            if (selectionControl != null)
            {
                if( _intrusionZone.State == ObjectState.Modified )
                {
                    ProcessModifiedIZDisarmInputSelection(selectionControl);
                }
                else if(_intrusionZone.State == ObjectState.New )
                {
                    ProcessNewIZDisarmInputSelection(selectionControl);
                }
            }

            DetermineEnabledValueController();

            RedoMonitoredInputs( false );
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Handles a disarm selection on a zone that has not been saved yet. Nothing happens when
        /// the new key is null or the chosen input is already in unavailableInputs, so picking an
        /// input that is already claimed is ignored. The first branch covers a zone with neither
        /// arm nor disarm input set. The second covers every other combination and also chooses
        /// which clause the arming selection control gets.
        /// </summary>
        private void ProcessNewIZDisarmInputSelection(SelectionControl sc)
        {
            ObjectKey newSelectedKey = (ObjectKey)sc.Value;

            if (newSelectedKey != null)
            {
                // With an intrusion zone that is being created the user can only set the DisArm input when the 
                // arming input is un-set. So disable the code that checks for when the arming input is set.
                if (this._currentArmInputKey == null && this._currentDisarmInputKey == null)
                {
                    if (!unavailableInputs.ContainsKey((int)newSelectedKey.Values[0]))
                    {
                        // Retrieve input.
                        var newSelectedInput = ClientServerConnection.Instance.FindObject(newSelectedKey, false) as iStarInput;
                        if (newSelectedInput != null)
                        {
                            if (this._currentDisarmInputKey != null && unavailableInputs.ContainsKey((int)this._currentDisarmInputKey.Values[0]))
                            {
                                var input = unavailableInputs[(int)this._currentDisarmInputKey.Values[0]];

                                unavailableInputs.Remove((int)this._currentDisarmInputKey.Values[0]);
                                availableInputs.Add((int)this._currentDisarmInputKey.Values[0], input);
                            }

                            // The ContainsKey test above used the key's first value, while this
                            // Add uses ObjectID. Add throws ArgumentException if ObjectID is
                            // already a key.
                            unavailableInputs.Add(newSelectedInput.ObjectID, newSelectedInput);
                            _inputWhereClause = SetUnassignedInputWhereClause();
                            // columnInput receives the controlled variant of the unassigned
                            // clause, while the arming selection control gets the plain one.
                            columnInput.WhereClause = SetUnassignedControlledInputWhereClause();
                            selectionControlArmingInput.WhereClause = _inputWhereClause;
                            _currentDisarmInputKey = newSelectedKey;
                        }
                    }
                }
                else
                {
                    if (!unavailableInputs.ContainsKey((int)newSelectedKey.Values[0]))
                    {
                        // Retrieve input.
                        var newSelectedInput = ClientServerConnection.Instance.FindObject(newSelectedKey, false) as iStarInput;
                        if (newSelectedInput != null)
                        {
                            // Returns the previously chosen disarm input to availableInputs. Add
                            // requires that ID to be absent from availableInputs; a duplicate
                            // would throw.
                            if (this._currentDisarmInputKey != null && unavailableInputs.ContainsKey((int)this._currentDisarmInputKey.Values[0]))
                            {
                                var input = unavailableInputs[(int)this._currentDisarmInputKey.Values[0]];

                                unavailableInputs.Remove((int)this._currentDisarmInputKey.Values[0]);
                                availableInputs.Add((int)this._currentDisarmInputKey.Values[0], input);
                            }

                            unavailableInputs.Add(newSelectedInput.ObjectID, newSelectedInput);

                            _currentDisarmInputKey = newSelectedKey;

                            // Built after the new disarm key is stored, so it reflects the new
                            // selection. It is only used for the arming control when the current
                            // arming key has ID 0.
                            var oldSelectedArmWhereClause = SetUnassignedInputWhereClauseForArmDisarmInput();

                            _inputWhereClause = SetUnassignedInputWhereClause();
                            selectionControlDisarmInput.WhereClause = _inputWhereClause;

                            // For example, an arming key whose first value is 0 takes the
                            // arm/disarm-specific clause, while a null arming key or one with ID 5
                            // takes the plain unassigned clause.
                            if (this._currentArmInputKey != null && (int)this._currentArmInputKey.Values[0] == 0)
                            {
                                selectionControlArmingInput.WhereClause = oldSelectedArmWhereClause;
                            }
                            else
                            {
                                selectionControlArmingInput.WhereClause = _inputWhereClause;
                            }

                            _inputWhereClause = SetUnassignedInputWhereClause();
                            columnInput.WhereClause = SetUnassignedControlledInputWhereClause();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Disarm counterpart of the modified-zone arming handler, with these differences: the swap
        /// does not reassign the key; the ID-0 case is handled inline and updates the arming
        /// selection control; and the availableInputs removal for the new key runs only when a
        /// current disarm key exists.
        /// </summary>
        private void ProcessModifiedIZDisarmInputSelection(SelectionControl sc)
        {
            ObjectKey newSelectedKey = (ObjectKey)sc.Value;
            
            if( newSelectedKey != null && _currentDisarmInputKey != null )
            {
                // Only need to update the old selected input container when the newly selected input is different from the old selected input.
                if( newSelectedKey != _currentDisarmInputKey )
                {
                    // Retrieve input.
                    var oldSelectedInput = ClientServerConnection.Instance.FindObject( _currentDisarmInputKey, false ) as iStarInput;

                    if( oldSelectedInput != null )
                    {
                        // Reset the input type of the grid entry to the default (SupervisedAlarm).
                        oldSelectedInput.InputType = InputTypes.SupervisedAlarm;

                        // Add to container. Linked container will be marked as modified.
                        _intrusionZone.Container.Add( oldSelectedInput );

                        // Because the key is not reassigned in this block, the ID-0 check below
                        // still tests the previous disarm key. Both Add calls here need their IDs
                        // absent from the target dictionary, or they throw.
                        if (unavailableInputs.ContainsKey((int)this._currentDisarmInputKey.Values[0]))
                        {
                            // update the storage of available and unavailable inputs
                            var input = unavailableInputs[(int)this._currentDisarmInputKey.Values[0]];
                            unavailableInputs.Remove((int)this._currentDisarmInputKey.Values[0]);
                            availableInputs.Add((int)this._currentDisarmInputKey.Values[0], input);

                            unavailableInputs.Add(oldSelectedInput.ObjectID, oldSelectedInput);
                        }

                        // Removes the old input from availableInputs if present, or records it as
                        // unavailable, then rebuilds the disarm-side clauses.
                        RegenerateInputWhereClauseAvailableInputsDisarmInput(oldSelectedInput);
                    }
                }

                // This accounts for the case when the user sets the input to new and back to the original input
                // The available / unavailable lists must be reset and where clauses updated.
                if ((int)this._currentDisarmInputKey.Values[0] == 0)
                {
                    // Retrieve input.
                    var match = ClientServerConnection.Instance.FindObject( newSelectedKey, false ) as iStarInput;

                    if( match != null )
                    {
                        // This branch pushes the combined clause to columnInput and
                        // selectionControlArmingInput, not to the disarm control. When the input
                        // is not in availableInputs, only the key is updated.
                        if (availableInputs.ContainsKey(match.ObjectID))
                        {
                            availableInputs.Remove(match.ObjectID);

                            _inputWhereClause = SetUnassignedInputWhereClause();

                            var availableClause = CreateNewlyAvailableInputWhereClause();
                            if (!String.IsNullOrEmpty(availableClause))
                            {
                                _inputWhereClause += availableClause;
                            }

                            this.columnInput.WhereClause = _inputWhereClause;
                            selectionControlArmingInput.WhereClause = _inputWhereClause;
                        }

                        _currentDisarmInputKey = newSelectedKey;
                    }
                }

                // newSelectedKey is non-null here because of the outer test. Only columnInput is
                // refreshed after the removal.
                if (availableInputs.ContainsKey((int)newSelectedKey.Values[0]))
                {
                    availableInputs.Remove((int)newSelectedKey.Values[0]);
                    _inputWhereClause = SetUnassignedInputWhereClause();
                    columnInput.WhereClause = SetUnassignedControlledInputWhereClause();
                }

                // Set unconditionally after the bookkeeping, then the monitored inputs grid is
                // reloaded for the zone's controller.
                _currentDisarmInputKey = newSelectedKey;
                LoadMonitoredInputsIntoDataGridView( _intrusionZone.ControllerID, false );
            }
        }

        /// <summary>
        /// Disarm-side counterpart of the arming regeneration, pushing to
        /// selectionControlDisarmInput instead of the arming control. In the else branch
        /// columnInput receives the controlled clause rather than the combined one, so the two
        /// branches can leave columnInput with different filters.
        /// </summary>
        private void RegenerateInputWhereClauseAvailableInputsDisarmInput(iStarInput selectedInput)
        {
            if (this.availableInputs.ContainsKey(selectedInput.ObjectID))
            {
                this.availableInputs.Remove(selectedInput.ObjectID);

                _inputWhereClause = SetUnassignedInputWhereClause();
                var availableClause = CreateNewlyAvailableInputWhereClause();
                if (!String.IsNullOrEmpty(availableClause))
                {
                    _inputWhereClause += availableClause;
                }

                this.columnInput.WhereClause = _inputWhereClause;
                selectionControlDisarmInput.WhereClause = _inputWhereClause;
            }
            else
            {
                if (!this.unavailableInputs.ContainsKey(selectedInput.ObjectID))
                {
                    this.unavailableInputs.Add(selectedInput.ObjectID, selectedInput);
                }

                _inputWhereClause = SetUnassignedInputWhereClause();

                var availableClause = CreateNewlyAvailableInputWhereClause();
                if (!String.IsNullOrEmpty(availableClause))
                {
                    _inputWhereClause += availableClause;
                }

                this.columnInput.WhereClause = SetUnassignedControlledInputWhereClause();
                selectionControlDisarmInput.WhereClause = _inputWhereClause;
            }
        }
        
        /// <summary>
        /// Runs when an entrance door is accepted, with the sender being the selection control or
        /// its TextBox. It builds a door link, fills the current row, adds the door to the zone's
        /// container, marks the door unavailable, refreshes the entrance and exit door column
        /// clauses and reloads the monitored inputs grid. A null key, or a lookup that does not
        /// return an iStarDoor, leaves the row and all state unchanged.
        /// </summary>
        private void selectionControlEntranceDoor_AcceptHandler(object sender, EventArgs e)
        {
            SelectionControl selectionControl;
            if (sender is SelectionControl)
            {
                selectionControl = sender as SelectionControl;
            }
            else
            {
                selectionControl = (sender as TextBox).Parent as SelectionControl;
            }

            if (selectionControl != null)
            {
                var selectedKey = (ObjectKey)selectionControl.Value;
                
                if (selectedKey != null)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // Retrieve door.
                    var selectedDoor = ClientServerConnection.Instance.FindObject( selectedKey, false ) as iStarDoor;

                    if (selectedDoor != null)
                    {
                        DoorIntrusionZoneLink doorLink = CreateDoorIntrusionZoneLinkFromEntranceSelection(selectedDoor);
                        // Cell 0 keeps the door object in its Tag and is made read-only, so the
                        // user cannot edit that cell afterwards. Cell 5 shows the door's intrusion
                        // zone display name and cell 3 the link's card control value.
                        dataGridViewEntranceDoors.CurrentRow.Cells[0].Tag = selectedDoor;
                        dataGridViewEntranceDoors.CurrentRow.Cells[0].ReadOnly = true;
                        dataGridViewEntranceDoors.CurrentRow.Cells[5].Value = selectedDoor.InstrusionZoneDisplayName;
                        dataGridViewEntranceDoors.CurrentRow.Cells[3].Value = doorLink.IntrusionZoneCardControl;

                        
                            // Adds the door only when Contains reports it absent, so accepting the
                            // same door again does not add it a second time.
                            if (!_intrusionZone.Container.Contains(selectedDoor))
                            {
                                _intrusionZone.Container.Add(selectedDoor);
                            }

                        if (!unavailableDoors.ContainsKey(selectedDoor.ObjectID))
                            {
                                unavailableDoors.Add(selectedDoor.ObjectID, selectedDoor);
                            }

                        SetDataGridViewRowFromEntranceDoorSelection(doorLink);

                        // One clause string serves both the entrance and the exit door columns, so
                        // a door chosen here is filtered the same way in both grids.
                        var doorWhereClause = SetUnassignedDoorWhereClause();
                        columnDoorIn.WhereClause = doorWhereClause;
                        columnDoorOut.WhereClause = doorWhereClause;

                        DetermineEnabledValueController();
                        // The grid is cleared before the reload, and ControlChanged is set to
                        // false after it, so the reload does not leave the grid flagged as
                        // changed.
                        dataGridViewMonitoredInputs.Rows.Clear();
                        LoadMonitoredInputsIntoDataGridView(_intrusionZone.ControllerID, false);
                        dataGridViewMonitoredInputs.ControlChanged = false;

                        Cursor.Current = Cursors.Default;
                    }
                }
            }
        }

        /// <summary>
        /// This method is used to clear intrusion zone component in the event of a query / selected object change.
        /// </summary>
        private void ResetDataObject()
        {
            // Empties all four grids, re-enables the controller selection, disables the add and
            // remove toolbar buttons and resets the triggers object.
            dataGridViewEntranceDoors.Rows.Clear();
            dataGridViewExitDoors.Rows.Clear();
            dataGridViewInputs.Rows.Clear();
            dataGridViewMonitoredInputs.Rows.Clear();
            selectionControliStarController.Enabled = true;
            EnableAddToolStripButtons(false);
            EnableRemoveToolStripButtons(false);
            _triggers.Reset();

            // For a zone in the New state the Groups tab page is removed from the tab control;
            // nothing in this method adds it back.
            if (_intrusionZone.State == ObjectState.New)
            {
                tabControlIntrusionZone.TabPages.Remove(tabPageGroups);
            }
        }

        /// <summary>
        /// This method is used to add an entry in the corresponding GridView based on the IntrusionZoneDirection
        /// </summary>
        private iStarDoor LoadDoorLink( IDataServiceObject containerObject )
        {
            // Returns the door named by a DoorIntrusionZoneLink, or null when the object is not
            // such a link or the door is not found. The door is marked unavailable, the door
            // clause is rebuilt, and a row is added to the entrance grid for direction In or the
            // exit grid for Out. The link goes in the row Tag and the door in cell 0's Tag. Any
            // exception is swallowed and the result set so far is returned. A link whose direction
            // is neither In nor Out leaves the row null, so it still returns the door but fills no
            // row.
            iStarDoor result = null;
            
            try
            {
                var doorLink = containerObject as DoorIntrusionZoneLink;

                if (doorLink != null)
                {
                    var returnedDoor = ClientServerConnection.Instance.FindObject(typeof(iStarDoor), doorLink.DoorID) as iStarDoor;

                    result = returnedDoor;

                    if (returnedDoor != null)
                    {
                        if (!unavailableDoors.ContainsKey(returnedDoor.ObjectID))
                        {
                            this.unavailableDoors.Add(returnedDoor.ObjectID, returnedDoor);
                        }

                        _doorWhereClause = SetUnassignedDoorWhereClause();
                        int index;

                        DataGridViewRow dataGridViewRow = null;
                        
                                // Only the grid that receives the row has its door column clause
                                // refreshed.
                                if (doorLink.IntrusionZoneDirection == IntrusionZoneDirectionValues.In)
                                {
                                    index = dataGridViewEntranceDoors.Rows.Add();
                                    dataGridViewRow = dataGridViewEntranceDoors.Rows[index];
                                    dataGridViewRow.Tag = doorLink;
                                    this.columnDoorIn.WhereClause = _doorWhereClause;
                                }
                                else if (doorLink.IntrusionZoneDirection == IntrusionZoneDirectionValues.Out)
                                {
                                    index = dataGridViewExitDoors.Rows.Add();
                                    dataGridViewRow = dataGridViewExitDoors.Rows[index];
                                    dataGridViewRow.Tag = doorLink;
                                    this.columnDoorOut.WhereClause = _doorWhereClause;
                                }
                            

                        dataGridViewRow.Cells[0].Tag = returnedDoor;
                        // On a partitioned system cell 0 shows the door name combined with its
                        // partition name through the NameAndPartition resource. If the partition
                        // lookup fails, the cell value is left unset.
                        if (!LanneDex.CrossFire.Common.Misc.Utility.IsPartitionedSystem())
                        {
                            dataGridViewRow.Cells[0].Value = returnedDoor.Name;
                        }
                        else
                        {
                            // PartitionID is unboxed straight to int, so a missing or non-int
                            // value throws, with the row already added, and the catch absorbs it.
                            Partition p = ClientServerConnection.Instance.FindObject(typeof(Partition), (int)returnedDoor.Property["PartitionID"]) as Partition;
                            if(p != null)
                            {
                                string msg = string.Format(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.NameAndPartition, (string)returnedDoor.Property["Name"], p.Name);
                                dataGridViewRow.Cells[0].Value = msg;
                            }
                        }
                        dataGridViewRow.Cells[0].ReadOnly = true;
                        dataGridViewRow.Cells[1].Value = doorLink.IntrusionZoneArmState;
                        dataGridViewRow.Cells[2].Value = doorLink.IntrusionZoneDisarmState;
                        dataGridViewRow.Cells[3].Value = doorLink.IntrusionZoneCardControl;
                        dataGridViewRow.Cells[4].Value = doorLink.InstrusionZoneDisplay;
                        dataGridViewRow.Cells[5].Value = returnedDoor.InstrusionZoneDisplayName;
                        DataGridViewSelectionCell selectionCell = null;
                        selectionCell = dataGridViewRow.Cells[0] as DataGridViewSelectionCell;
                        if (selectionCell != null)
                        {
                            selectionCell.Tag = returnedDoor;
                        }
                    }
                }
            }
            catch (Exception)
            {
                
            }

            return result;
        }

        /// <summary>
        /// This method is used to add an entry in the corresponding InputsGridViews
        /// </summary>
        private iStarInput LoadInputLink( IDataServiceObject containerObject )
        {
            // Input counterpart of LoadDoorLink. For an IntrusionZoneInputLink it finds the input,
            // marks it unavailable, adds a row to the inputs grid and refreshes the where clauses
            // of columnInput and both the arm and disarm selection controls. It returns the input,
            // or null when the object is not such a link or the input is not found. Exceptions are
            // swallowed and the result set so far is returned.
            iStarInput result = null;
            
            try
            {
                var inputLink = containerObject as IntrusionZoneInputLink;
                if (inputLink != null)
                {
                    var returnedInput = ClientServerConnection.Instance.FindObject(typeof(iStarInput), inputLink.InputID) as iStarInput;

                    result = returnedInput;

                    if (returnedInput != null)
                    {
                        if (!unavailableInputs.ContainsKey(returnedInput.ObjectID))
                        {
                            this.unavailableInputs.Add(returnedInput.ObjectID, returnedInput);
                        }

                        _inputWhereClause = SetUnassignedInputWhereClause();

                        int index;

                        DataGridViewRow dataGridViewRow = null;

                        index = dataGridViewInputs.Rows.Add();
                        dataGridViewRow = dataGridViewInputs.Rows[index];
                        dataGridViewRow.Tag = inputLink;

                        // Every loaded link rebuilds all three clauses, so after loading several
                        // links the controls end with the clauses built for the last one.
                        columnInput.WhereClause = SetUnassignedControlledInputWhereClause();
                        selectionControlDisarmInput.WhereClause = _inputWhereClause;
                        selectionControlArmingInput.WhereClause = _inputWhereClause;
                        
                        dataGridViewRow.Cells[0].Tag = returnedInput;
                        if (!LanneDex.CrossFire.Common.Misc.Utility.IsPartitionedSystem())
                        {
                            dataGridViewRow.Cells[0].Value = returnedInput.Name;
                        }
                        else
                        {
                            // As with doors, a missing or non-int PartitionID throws after the row
                            // was added, and a failed partition lookup leaves cell 0 without a
                            // value.
                            Partition p = ClientServerConnection.Instance.FindObject(typeof(Partition), (int)returnedInput.Property["PartitionID"]) as Partition;
                            if (p != null)
                            {
                                string msg = string.Format(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.NameAndPartition, (string)returnedInput.Property["Name"], p.Name);
                                dataGridViewRow.Cells[0].Value = msg;
                            }
                        }
                        dataGridViewRow.Cells[0].ReadOnly = true;
                        // Cells are filled by index: 1 holds the entrance delay trigger, 2 the
                        // entrance delay shunt, 3 the protection input, and 4 the input's reader
                        // display name.
                        dataGridViewRow.Cells[3].Value = inputLink.ProtectionInput;
                        dataGridViewRow.Cells[2].Value = inputLink.EntranceDelayShunt;
                        dataGridViewRow.Cells[1].Value = inputLink.EntranceDelayTrigger;
                        dataGridViewRow.Cells[4].Value = returnedInput.ReaderDisplayName;
                        DataGridViewSelectionCell selectionCell = null;
                        selectionCell = dataGridViewRow.Cells[0] as DataGridViewSelectionCell;
                        if (selectionCell != null)
                        {
                            selectionCell.Tag = returnedInput;
                        }
                    }
                }
            }
            catch (Exception)
            {
                
            }

            return result;
        }
    }
}
