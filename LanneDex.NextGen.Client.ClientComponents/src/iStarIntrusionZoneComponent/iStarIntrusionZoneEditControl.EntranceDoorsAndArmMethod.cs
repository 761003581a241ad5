/*
 * Keeps an intrusion zone's entrance-door settings and its arming method in step with what the
 * user edits on screen. Grid cell edits and the three entrance combo boxes write new values onto
 * the DoorIntrusionZoneLink held in a row's Tag, copy some of them onto a matching link inside
 * _intrusionZone.Container, and re-insert the edited object there when the container already holds
 * it. The arm method combo box switches the arming input and group selectors on or off and clears
 * their errors. It may also release the arming input back to general use and rebuild the where
 * clauses that filter which inputs can be picked. Row Tags, the container, unavailableInputs,
 * _inputWhereClause and the current arm and disarm input keys are the state these paths share.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.iStarIntrusionZoneComponent
{
    /// <summary>
    /// Summary description for iStarIntrusionZoneEditControl.
    /// </summary>
  
    #region User Control
    public partial class iStarIntrusionZoneEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ISupportedCommonTabs
    {
        /// <summary>
        /// Handles CellValueChanged event of the data grid view for monitored inputs.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellEventArgs"/> instance containing the event data.</param>
        private void dataGridViewEntranceDoors_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow changedRow;
            IiStarDoor iStarDoor;
            DoorIntrusionZoneLink intrusionZoneLink;

            // The column index selects one of five independent branches: 5 display name, 3 card
            // control, 1 arm method, 2 disarm method and 4 entrance display mode; any other
            // column, including 0, matches no branch and the edit has no effect here.
            int gridIndex = e.ColumnIndex;
            //gridIndex 0 is the iStarDoor - not changeable - so skip
            if (e.RowIndex >= 0)
            {
                // The edited row is taken by RowIndex, yet the door and the display-name link are
                // read from CurrentRow; the two refer to the same row only while the edited row is
                // the current row.
                changedRow = dataGridViewEntranceDoors.Rows[e.RowIndex];


                //Object name text box changed
                if (gridIndex == 5)
                {
                    //Get new name from cell
                    string newName = (string)changedRow.Cells[gridIndex].Value;

                    //Get Associated iStarDoor from first cell
                    iStarDoor = dataGridViewEntranceDoors.CurrentRow.Cells[0].Tag as IiStarDoor;

                    //Ensure we have an iStar Door
                    if (iStarDoor != null)
                    {
                        //Add new name to associated iStarDoor
                        iStarDoor.InstrusionZoneDisplayName = newName;
                        // The as cast returns the same reference, so the door was already changed
                        // in place and writing it back to the Tag keeps the same object there.
                        dataGridViewEntranceDoors.CurrentRow.Cells[0].Tag = iStarDoor;
                        dataGridViewEntranceDoors.CurrentRow.Cells[3].Selected = changedRow.Cells[3].Selected;

                        //Save back to object
                        if (_intrusionZone.Container.Contains(iStarDoor) && iStarDoor != null)
                        {
                            // Removing and adding the same instance re-inserts the updated door;
                            // because of the Contains test, a door that is not already in the
                            // container is never added by this step.
                            _intrusionZone.Container.Remove(iStarDoor);
                            _intrusionZone.Container.Add(iStarDoor);

                            //Do the same with the links
                            DoorIntrusionZoneLink doorIntrusionZoneLink = null;
                            // This scan has no break, so every DoorIntrusionZoneLink in the
                            // container whose DoorID equals the door's ObjectID is updated;
                            // objects of other types are passed over by the type test.
                            foreach (IDataServiceObject obj in _intrusionZone.Container)
                            {
                                if (obj is DoorIntrusionZoneLink)
                                {
                                    doorIntrusionZoneLink = obj as DoorIntrusionZoneLink;

                                    if (doorIntrusionZoneLink.DoorID == iStarDoor.ObjectID && doorIntrusionZoneLink != null )
                                    {
                                        // When the display name changes, any exit-and-entrance link
                                        // for this door is set to entrance and unmarked for deletion,
                                        // for every link with the same DoorID, not only the first.
                                        if(doorIntrusionZoneLink.IntrusionZoneDirection == IntrusionZoneDirectionValues.ExitAndEntrance)
                                        {
                                            doorIntrusionZoneLink.IntrusionZoneDirection = IntrusionZoneDirectionValues.In;
                                        }

                                        doorIntrusionZoneLink.MarkForDeletion = false;
                                    }
                                }
                            }
                        }
                    }

                    // Whether or not a door was found, the current row's own link also receives
                    // the new name, so the door and its row link end up carrying the same display
                    // name.
                    intrusionZoneLink = dataGridViewEntranceDoors.CurrentRow.Tag as DoorIntrusionZoneLink;
                    if (intrusionZoneLink != null)
                    {
                        intrusionZoneLink.InstrusionZoneDisplayName = newName;
                        dataGridViewEntranceDoors.CurrentRow.Tag = intrusionZoneLink;
                        // As with the door, the link is re-inserted only when the container
                        // already holds it; otherwise the new name lives only on the row Tag's
                        // link.
                        if (_intrusionZone.Container.Contains(intrusionZoneLink))
                        {
                            _intrusionZone.Container.Remove(intrusionZoneLink);
                            _intrusionZone.Container.Add(intrusionZoneLink);
                        }
                    }
                }

                //Card Control checkbox has changed
                if (gridIndex == 3)
                {
                    //Get the new card control value
                    bool cardControlChecked = (bool)changedRow.Cells[gridIndex].Value;

                    // In this branch the link comes from the edited row, while the door used for
                    // matching still comes from CurrentRow.
                    intrusionZoneLink = changedRow.Tag as DoorIntrusionZoneLink;

                    //Ensure the link is not null
                    if (intrusionZoneLink != null)
                    {
                        // The flag was unboxed from the cell as bool, so an unchecked box gives
                        // false here; a null cell value would have thrown at the unboxing before
                        // reaching this point.
                        intrusionZoneLink.IntrusionZoneCardControl = cardControlChecked;
                        changedRow.Tag = intrusionZoneLink;

                        iStarDoor = dataGridViewEntranceDoors.CurrentRow.Cells[0].Tag as IiStarDoor;
                        DoorIntrusionZoneLink intrusionDoorIntrusionZoneLink = null;
                        // Unlike the display-name scan, this loop stops at the first link whose
                        // DoorID matches: with two links for door 7 in the container, only the
                        // first in enumeration order receives the new card control flag.
                        foreach (IDataServiceObject obj in _intrusionZone.Container)
                        {
                            if (obj is DoorIntrusionZoneLink)
                            {
                                intrusionDoorIntrusionZoneLink = obj as DoorIntrusionZoneLink;

                                if (intrusionDoorIntrusionZoneLink.DoorID == iStarDoor.ObjectID && intrusionDoorIntrusionZoneLink != null)
                                {
                                    intrusionDoorIntrusionZoneLink.IntrusionZoneCardControl = cardControlChecked;
                                    break;
                                }
                            }
                        }

                        //Save back to object
                        if (_intrusionZone.Container.Contains(intrusionZoneLink))
                        {
                            // The row link is re-inserted only when the container already holds
                            // it, so a link that is not in the container is changed only on the
                            // row Tag.
                            _intrusionZone.Container.Remove(intrusionZoneLink);
                            _intrusionZone.Container.Add(intrusionZoneLink);
                        }
                    }
                }

                //Zone arm method comboBox selected value has changed
                if (gridIndex == 1)
                {
                    //Get the new arm method value
                    int armState = (int)changedRow.Cells[gridIndex].Value;

                    // The arm method link is read from the edited row, the same way as for card
                    // control.
                    intrusionZoneLink = changedRow.Tag as DoorIntrusionZoneLink;

                    //Ensure the link is not null
                    if (intrusionZoneLink != null)
                    {
                        // The same cell value was unboxed as int just above, so here it is
                        // reinterpreted as the IntrusionZoneDoorModeValues member with that
                        // number; a stored 2 becomes the member whose numeric value is 2.
                        intrusionZoneLink.IntrusionZoneArmState = (IntrusionZoneDoorModeValues)(changedRow.Cells[gridIndex].Value);
                        changedRow.Tag = intrusionZoneLink;

                        //Get Associated iStarDoor from first cell
                        iStarDoor = dataGridViewEntranceDoors.CurrentRow.Cells[0].Tag as IiStarDoor;

                        DoorIntrusionZoneLink IntrusionDoorIntrusionZoneLink = null;
                        // The first link in the container whose DoorID matches the CurrentRow door
                        // takes the row link's arm state and the loop stops; that first match may
                        // be the row link itself.
                        foreach (IDataServiceObject obj in _intrusionZone.Container)
                        {
                            if (obj is DoorIntrusionZoneLink)
                            {
                                IntrusionDoorIntrusionZoneLink = obj as DoorIntrusionZoneLink;

                                if (IntrusionDoorIntrusionZoneLink.DoorID == iStarDoor.ObjectID && IntrusionDoorIntrusionZoneLink != null)
                                {
                                    IntrusionDoorIntrusionZoneLink.IntrusionZoneArmState = intrusionZoneLink.IntrusionZoneArmState;
                                    break;
                                }
                            }
                        }

                        //Save back to object
                        if (_intrusionZone.Container.Contains(intrusionZoneLink))
                        {
                            // Re-insertion happens only for a link the container already holds.
                            _intrusionZone.Container.Remove(intrusionZoneLink);
                            _intrusionZone.Container.Add(intrusionZoneLink);
                        }
                    }
                }

                //Zone disarm comboBox selected value has changed
                if (gridIndex == 2)
                {
                    //Get the new disarm method value
                    int disarmState = (int)changedRow.Cells[gridIndex].Value;

                    // The disarm branch mirrors the arm branch, reading its link from the edited
                    // row.
                    intrusionZoneLink = changedRow.Tag as DoorIntrusionZoneLink;

                    //Ensure the link is not null
                    if (intrusionZoneLink != null)
                    {
                        // The cell value is reinterpreted as an IntrusionZoneDoorModeValues member
                        // in the same way as the arm state.
                        intrusionZoneLink.IntrusionZoneDisarmState = (IntrusionZoneDoorModeValues)(changedRow.Cells[gridIndex].Value);
                        changedRow.Tag = intrusionZoneLink;

                        //Get Associated iStarDoor from first cell
                        iStarDoor = dataGridViewEntranceDoors.CurrentRow.Cells[0].Tag as IiStarDoor;

                        DoorIntrusionZoneLink IntrusionDoorIntrusionZoneLink = null;
                        // Only the first container link for the door gets the new disarm state,
                        // because the loop breaks on the first DoorID match.
                        foreach (IDataServiceObject obj in _intrusionZone.Container)
                        {
                            if (obj is DoorIntrusionZoneLink)
                            {
                                IntrusionDoorIntrusionZoneLink = obj as DoorIntrusionZoneLink;

                                if (IntrusionDoorIntrusionZoneLink.DoorID == iStarDoor.ObjectID && IntrusionDoorIntrusionZoneLink != null)
                                {
                                    IntrusionDoorIntrusionZoneLink.IntrusionZoneDisarmState = intrusionZoneLink.IntrusionZoneDisarmState;
                                    break;
                                }
                            }
                        }

                        //Save back to object
                        if (_intrusionZone.Container.Contains(intrusionZoneLink))
                        {
                            // Re-insertion is skipped when the container does not hold the row
                            // link.
                            _intrusionZone.Container.Remove(intrusionZoneLink);
                            _intrusionZone.Container.Add(intrusionZoneLink);
                        }
                    }
                }

                //MMI entrance display mode radio button has changed
                if (gridIndex == 4)
                {
                    //Get the new entrance display mode
                    int displayMode = (int)changedRow.Cells[gridIndex].Value;

                    // The display mode branch follows the same pattern, again taking its link from
                    // the edited row.
                    intrusionZoneLink = changedRow.Tag as DoorIntrusionZoneLink;
                    //Ensure the link is not null
                    if (intrusionZoneLink != null)
                    {
                        // The int read from the cell is reinterpreted as the
                        // IntrusionZoneDisplayModeValues member with that number.
                        intrusionZoneLink.InstrusionZoneDisplay = (IntrusionZoneDisplayModeValues)(changedRow.Cells[gridIndex].Value);
                        changedRow.Tag = intrusionZoneLink;

                        //Get Associated iStarDoor from first cell
                        iStarDoor = dataGridViewEntranceDoors.CurrentRow.Cells[0].Tag as IiStarDoor;

                        DoorIntrusionZoneLink intrusionDoorIntrusionZoneLink = null;
                        // Copies the new display mode to the first container link whose DoorID
                        // matches the CurrentRow door, then stops.
                        foreach (IDataServiceObject obj in _intrusionZone.Container)
                        {
                            if (obj is DoorIntrusionZoneLink)
                            {
                                intrusionDoorIntrusionZoneLink = obj as DoorIntrusionZoneLink;

                                if (intrusionDoorIntrusionZoneLink.DoorID == iStarDoor.ObjectID && intrusionDoorIntrusionZoneLink != null)
                                {
                                    intrusionDoorIntrusionZoneLink.InstrusionZoneDisplay = intrusionZoneLink.InstrusionZoneDisplay;
                                    break;
                                }
                            }
                        }
                        
                        //Save back to object
                        if (_intrusionZone.Container.Contains(intrusionZoneLink))
                        {
                            // As in the other branches, only a link already in the container is
                            // removed and added back.
                            _intrusionZone.Container.Remove(intrusionZoneLink);
                            _intrusionZone.Container.Add(intrusionZoneLink);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles the SelectionChangeCommitted event of the comboBoxEntranceDisplayMode control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void comboBoxEntranceDisplayMode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The direct cast throws for a sender that is not a ComboBox, so the null test only
            // guards against a null sender.
            ComboBox _comboBoxEntranceDisplay = (ComboBox)sender;

            if (_comboBoxEntranceDisplay != null)
            {
                // SelectedValue is unboxed straight to the enum, so a null selection throws here
                // instead of being skipped.
                IntrusionZoneDisplayModeValues selectedDisplayMode = ((IntrusionZoneDisplayModeValues)_comboBoxEntranceDisplay.SelectedValue);

                // The chosen mode is applied to the current grid row's link; a row whose Tag is
                // not a DoorIntrusionZoneLink is left unchanged.
                DoorIntrusionZoneLink intrusionDoorIntrusionZoneLink = dataGridViewEntranceDoors.CurrentRow.Tag as DoorIntrusionZoneLink;

                if (intrusionDoorIntrusionZoneLink != null)
                {
                    intrusionDoorIntrusionZoneLink.InstrusionZoneDisplay = selectedDisplayMode;

                    dataGridViewEntranceDoors.CurrentRow.Tag = intrusionDoorIntrusionZoneLink;

                    // Unlike the grid handler, no other container link with the same DoorID is
                    // updated; only this instance is re-inserted, and only when the container
                    // holds it.
                    if (_intrusionZone.Container.Contains(intrusionDoorIntrusionZoneLink))
                    {
                        _intrusionZone.Container.Remove(intrusionDoorIntrusionZoneLink);
                        _intrusionZone.Container.Add(intrusionDoorIntrusionZoneLink);
                    }
                }
            }
        }

        /// <summary>
        /// Handles the SelectionChangeCommitted event of the comboBoxEntranceDisarm control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void comboBoxEntranceDisarm_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The disarm combo box handler follows the display mode handler step for step.
            ComboBox _comboBoxEntranceDisarm = (ComboBox)sender;

            if (_comboBoxEntranceDisarm != null)
            {
                // A null SelectedValue throws on this unboxing.
                IntrusionZoneDoorModeValues selectedDoorMethodDisarm = ((IntrusionZoneDoorModeValues)_comboBoxEntranceDisarm.SelectedValue);
                // The disarm mode goes to the current row's link only.
                DoorIntrusionZoneLink intrusionDoorIntrusionZoneLink = dataGridViewEntranceDoors.CurrentRow.Tag as DoorIntrusionZoneLink;

                if (intrusionDoorIntrusionZoneLink != null)
                {
                    intrusionDoorIntrusionZoneLink.IntrusionZoneDisarmState = selectedDoorMethodDisarm;

                    dataGridViewEntranceDoors.CurrentRow.Tag = intrusionDoorIntrusionZoneLink;

                    // Other container links for the same door keep their previous disarm state;
                    // this one is re-inserted when present.
                    if (_intrusionZone.Container.Contains(intrusionDoorIntrusionZoneLink))
                    {
                        _intrusionZone.Container.Remove(intrusionDoorIntrusionZoneLink);
                        _intrusionZone.Container.Add(intrusionDoorIntrusionZoneLink);
                    }
                }
            }
        }

        /// <summary>
        /// Handles the SelectionChangeCommitted event of the comboBoxEntranceArm control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void comboBoxEntranceArm_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The arm combo box handler follows the same steps as the disarm handler.
            ComboBox _comboBoxEntranceArm = (ComboBox)sender;
            if (_comboBoxEntranceArm != null)
            {
                // A null SelectedValue throws on this unboxing.
                IntrusionZoneDoorModeValues selectedDoorMethodArm = ((IntrusionZoneDoorModeValues)_comboBoxEntranceArm.SelectedValue);
                DoorIntrusionZoneLink intrusionDoorIntrusionZoneLink = dataGridViewEntranceDoors.CurrentRow.Tag as DoorIntrusionZoneLink;

                if (intrusionDoorIntrusionZoneLink != null)
                {
                    intrusionDoorIntrusionZoneLink.IntrusionZoneArmState = selectedDoorMethodArm;

                    dataGridViewEntranceDoors.CurrentRow.Tag = intrusionDoorIntrusionZoneLink;

                    // Only the current row's link changes; it is re-inserted when the container
                    // already holds it, and other links for the door keep their arm state.
                    if (_intrusionZone.Container.Contains(intrusionDoorIntrusionZoneLink))
                    {
                        _intrusionZone.Container.Remove(intrusionDoorIntrusionZoneLink);
                        _intrusionZone.Container.Add(intrusionDoorIntrusionZoneLink);
                    }
                }
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the comboBoxArmMethod control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void comboBoxArmMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast requires the framework ComboBox type, whose FormErrorProvider is used to
            // clear any earlier error shown against the combo box itself.
            LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox comboBox = (LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox)sender;
            if (comboBox != null)
            {
                if (comboBox.FormErrorProvider != null)
                {
                    comboBox.FormErrorProvider.SetError(comboBox, null);
                }

                // The constants are one-based item positions matched against SelectedIndex + 1:
                // position 1 unlocked, 2 group, 3 input only, 4 personnel only, 5 group and input.
                const int unlockedIndex      = 1;
                const int personnelOnlyIndex = 4;
                const int inputOnlyIndex     = 3;
                const int groupAndInputIndex = 5;
                const int groupIndex         = 2;

                // With no selection SelectedIndex is -1, giving 0, which reaches the default case
                // and changes nothing beyond the cleared error; choosing the third item gives 2 +
                // 1 = 3, the input-only case.
                int comboBoxItemIndex = comboBox.SelectedIndex + 1;

                // Both selector values are cast to ObjectKey; a null value passes the cast and is
                // handled by the null tests in the cases below.
                ObjectKey selectionControlDisarmInputValue = (ObjectKey)selectionControlDisarmInput.Value;
                ObjectKey selectionControlArmingInputValue = (ObjectKey)selectionControlArmingInput.Value;
                // nullInput is an iStarInput key whose id is 0; this method treats a key whose
                // Values[0] is 0 as holding no input, which is how the current arm and disarm keys
                // are tested.
                ObjectKey nullInput                        = new ObjectKey(typeof(iStarInput), 0);

                switch(comboBoxItemIndex)
                {
                    case unlockedIndex:
                        // The arming input is handed to SetInputToGeneralInContainer unless the
                        // disarm selector holds the same key; with disarm null or different,
                        // arming input 12 is released, and if 12 is listed in unavailableInputs it
                        // is removed there too.
                        if(selectionControlArmingInputValue != null)
                        {
                            if(selectionControlDisarmInputValue == null ||
                                (selectionControlDisarmInputValue != null && selectionControlDisarmInputValue != selectionControlArmingInputValue))
                            {
                                SetInputToGeneralInContainer(selectionControlArmingInputValue);
                                if(unavailableInputs.ContainsKey((int)selectionControlArmingInputValue.Values[0]))
                                {
                                    unavailableInputs.Remove((int)selectionControlArmingInputValue.Values[0]);
                                    // The input where clause, the grid input column's clause and
                                    // the arming selector's clause are rebuilt only when an entry
                                    // was actually removed from unavailableInputs.
                                    _inputWhereClause = SetUnassignedInputWhereClause();
                                    columnInput.WhereClause = SetUnassignedControlledInputWhereClause();
                                    selectionControlArmingInput.WhereClause = _inputWhereClause;
                                }
                            }
                        }
                        // Whatever happened above, the unlocked method ends with no arming input
                        // or group: the selector is reset to nullInput with empty text,
                        // _currentArmInputKey also becomes nullInput, both selectors are disabled
                        // and the monitored inputs are redone with false.
                        selectionControlArmingInput.Value = nullInput;
                        selectionControlArmingInput.Text = string.Empty;
                        selectionControlArmingGroup.Text = string.Empty;
                        _currentArmInputKey = nullInput;
                        TurnBothArmSelectControlsOff();
                        RedoMonitoredInputs(false);
                        break;
                    case inputOnlyIndex:
                        // Input only enables just the input selector and blanks the group
                        // selector's text; the group selector's value itself is not reset here.
                        TurnArmInputOnlyOn();
                        selectionControlArmingGroup.Text = string.Empty;

                        // Both the general input clause and the arm/disarm clause are rebuilt
                        // before choosing which selector gets which.
                        _inputWhereClause = SetUnassignedInputWhereClause();
                        string unassignedWhereClauseForArmDisarmInput = SetUnassignedInputWhereClauseForArmDisarmInput();
                        // With the current arm key's id at 0, the arming selector gets the
                        // arm/disarm clause, and the disarm selector gets it too when its own key
                        // is 0, else the general clause; for example arm 0 and disarm 15 give
                        // arming the arm/disarm clause and disarm _inputWhereClause.
                        if (_currentArmInputKey != null && (int)_currentArmInputKey.Values[0] == 0)
                        {
                            selectionControlArmingInput.WhereClause = unassignedWhereClauseForArmDisarmInput;
                            // _currentDisarmInputKey is read here without a null test, so it must
                            // be set on entry to this branch.
                            if ((int)_currentDisarmInputKey.Values[0] == 0)
                            {
                                selectionControlDisarmInput.WhereClause = unassignedWhereClauseForArmDisarmInput;
                            }
                            else
                            {
                                selectionControlDisarmInput.WhereClause = _inputWhereClause;
                            }
                        }
                        else
                        {
                            // With an arming input already chosen, the arming selector uses
                            // _inputWhereClause, and the disarm selector's clause changes only
                            // when its key exists and its id is 0.
                            selectionControlArmingInput.WhereClause = _inputWhereClause;
                            if (_currentDisarmInputKey != null && (int)_currentDisarmInputKey.Values[0] == 0)
                            {
                                selectionControlDisarmInput.WhereClause = unassignedWhereClauseForArmDisarmInput;
                            }
                        }
                        break;
                    case groupAndInputIndex:
                        // Group and input enables both selectors and rebuilds the same two clauses
                        // as input only.
                        TurnBothArmSelectControlOn();
                        _inputWhereClause = SetUnassignedInputWhereClause();
                        unassignedWhereClauseForArmDisarmInput = SetUnassignedInputWhereClauseForArmDisarmInput();
                        // Values is read from _currentArmInputKey directly, so the key must be
                        // non-null on entry; unlike input only, when this id is 0 the disarm
                        // selector's clause is left as it was.
                        if ((int)_currentArmInputKey.Values[0] == 0)
                        {
                            selectionControlArmingInput.WhereClause = unassignedWhereClauseForArmDisarmInput;
                        }
                        else
                        {
                            selectionControlArmingInput.WhereClause = _inputWhereClause;
                            // The disarm key is checked only when an arming input exists, and gets
                            // the arm/disarm clause when its id is 0.
                            if ((int)_currentDisarmInputKey.Values[0] == 0)
                            {
                                selectionControlDisarmInput.WhereClause = unassignedWhereClauseForArmDisarmInput;
                            }
                        }
                        break;
                    case personnelOnlyIndex:
                         // Personnel only enables just the group selector; the arming input is
                         // released only when both selectors hold values and they differ, so a
                         // null disarm selection keeps it, unlike the unlocked case.
                         TurnArmPersonnelGroupOnlyOn();

                         if (selectionControlArmingInputValue != null)
                         {
                             if (selectionControlDisarmInputValue != null &&
                                 selectionControlDisarmInputValue != selectionControlArmingInputValue)
                             {
                                 SetInputToGeneralInContainer(selectionControlArmingInputValue);
                                 // set the input to general and set any error to null when changing arm method, this allows field to be blank recollision is setup correctly.
                             }
                         }

                         // the input can be null below because the client component sends in the group# with the null input, this then represents both elements in the arm/disarm
                         // record called 02X0000000000. 
                         // If the EBRs tweaked then this may change again but the action can only work off the whole record (with input and with group).
                         selectionControlArmingInput.Value = nullInput;
                         // The group text is kept, and unavailableInputs, the where clauses and
                         // _currentArmInputKey are not touched, unlike the unlocked and group
                         // cases.
                         selectionControlArmingInput.Text = string.Empty;


                        break;
                    case groupIndex:
                        // Group disables both selectors; its release condition matches personnel
                        // only, and when the released input is listed in unavailableInputs it is
                        // also removed and the where clauses rebuilt, as in the unlocked case.
                        TurnBothArmSelectControlsOff();

                        if (selectionControlArmingInputValue != null)
                        {
                            if (selectionControlDisarmInputValue != null &&
                                selectionControlDisarmInputValue != selectionControlArmingInputValue)
                            {
                                // set the input to general and set any error to null when changing arm method, this allows field to be blank recollision is setup correctly.
                                SetInputToGeneralInContainer(selectionControlArmingInputValue);

                                if (unavailableInputs.ContainsKey((int)selectionControlArmingInputValue.Values[0]))
                                {
                                    unavailableInputs.Remove((int)selectionControlArmingInputValue.Values[0]);
                                    _inputWhereClause = SetUnassignedInputWhereClause();
                                    columnInput.WhereClause = SetUnassignedControlledInputWhereClause();
                                    selectionControlArmingInput.WhereClause = _inputWhereClause;
                                }
                            }
                        }

                        // Both arming fields are cleared, yet _currentArmInputKey keeps its
                        // previous value and RedoMonitoredInputs is not called, both of which the
                        // unlocked case does.
                        selectionControlArmingInput.Value = nullInput;
                        selectionControlArmingInput.Text = string.Empty;
                        selectionControlArmingGroup.Text = string.Empty;

                        break;
                    // Reached for SelectedIndex -1 or any index past the fifth item.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Clears the arm selection control error providers.
        /// </summary>
        private void ClearArmSelectionControlErrorProviders()
        {
            // SetError with null clears the error shown for the control; each provider is tested
            // for null before use, so a selector without one is skipped.
            if (selectionControlArmingInput.FormErrorProvider != null)
            {
                selectionControlArmingInput.FormErrorProvider.SetError(selectionControlArmingInput, null);
            }
            if (selectionControlArmingGroup.FormErrorProvider != null)
            {
                selectionControlArmingGroup.FormErrorProvider.SetError(selectionControlArmingGroup, null);
            }
        }

        /// <summary>
        /// Turns the arm personnel group input on.
        /// </summary>
        private void TurnArmPersonnelGroupOnlyOn()
        {
            // Each of these Turn methods sets both selectors' Enabled flags as a pair and then
            // clears both error providers, so a selector switched off by a method change does not
            // keep an error left from earlier validation.
            selectionControlArmingInput.Enabled = false;
            selectionControlArmingGroup.Enabled = true;
            ClearArmSelectionControlErrorProviders();
        }

        /// <summary>
        /// Turns the arm input only on.
        /// </summary>
        private void TurnArmInputOnlyOn()
        {
            // Input only: the arming input selector is usable and the group selector is not.
            selectionControlArmingInput.Enabled = true;
            selectionControlArmingGroup.Enabled = false;
            ClearArmSelectionControlErrorProviders();
        }

        /// <summary>
        /// Turns the both arm select controls on.
        /// </summary>
        private void TurnBothArmSelectControlOn()
        {
            // Group and input: both selectors are usable.
            selectionControlArmingInput.Enabled = true;
            selectionControlArmingGroup.Enabled = true;
            ClearArmSelectionControlErrorProviders();
        }

        /// <summary>
        /// Turns the both arm select controls off.
        /// </summary>
        private void TurnBothArmSelectControlsOff()
        {
            // Unlocked and group: neither selector is usable, though their values are cleared by
            // the callers, not here.
            selectionControlArmingInput.Enabled = false;
            selectionControlArmingGroup.Enabled = false;
            ClearArmSelectionControlErrorProviders();
        }
    }
    #endregion
}
