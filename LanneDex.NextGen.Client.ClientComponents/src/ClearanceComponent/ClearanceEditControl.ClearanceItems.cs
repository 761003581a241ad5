/*
 * Loads ClearanceItem records into the door and elevator grids of the clearance editor, checks
 * those grids when a save is requested, and writes the edited grid rows back into the same
 * ClearanceItem objects. Each row's Tag holds its ClearanceItem. The selection cells carry
 * ObjectKey values in both Value and Tag: door/group and schedule in door cells 1 and 2, and
 * elevator/group, floor/group and schedule in elevator cells 1, 3 and 4. The checkbox cells (door
 * 0, elevator 0 and 2) record whether the neighbouring key is a Group. The Validate handlers set
 * args.CancelArgs.Cancel, write row ErrorText and switch to the failing tab. The Save methods then
 * read the same cells back, writing each ID into the item and setting its partner ID null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.Client.ClientComponents.ClearanceComponent
{
	public partial class ClearanceEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
	{
        /// <summary>
        /// Fills one door-grid row, leaving it untouched if the item has no positive schedule ID or
        /// neither a positive door ID nor a positive door group ID. Because int.MinValue is below
        /// zero, an item whose IDs hold that null marker is skipped. Example: DoorID 5, DoorGroupID
        /// int.MinValue, ScheduleID 3 gives cell 0 false, cell 1 key (Door, 5) and cell 2 key
        /// (TimeSpec, 3).
        /// </summary>
        private void FillDoorGrid(int iRow, ClearanceItem item)
        {
            int doorID = item.DoorID;
            int scheduleID = item.ScheduleID;
            int doorGroupID = item.DoorGroupID;

            // Precondition: Schedule cannot be NULL.
            if (scheduleID <= 0) return;
            // One of Door or Door Group must not be NULL.
            if (doorID <= 0 && doorGroupID <= 0) return;

            // Determine the value for the given row of IsDoorGroup, Door and Schedule cells based on values in the item.
            ObjectKey objectKey;

            // Starts as Door, so an item with both DoorID and DoorGroupID set matches neither test
            // below and is shown as a plain door using its DoorID.
            int isDoor = 1;
            // If DoorID is present and DoorGroupID is NULL, then Item is a Door; no need to change isDoor.
            // If DoorID is NULL and DoorGroupID is present, then Item is a Door Group.
            if (doorID != int.MinValue && doorGroupID == int.MinValue)
            {
                isDoor = 1;
            }
            else if (doorID == int.MinValue && doorGroupID != int.MinValue)
            {
                isDoor = 2;
            }

            // Value 1 writes a Door key and value 2 writes a Group key into cell 1, with the
            // checkbox matching; both cases write the same schedule key into cell 2.
            switch (isDoor)
            {
                case 1: // Door
                    // Set Is Door Group checkbox value:
                    dataGridViewDoors.Rows[iRow].Cells[0].Value = false; // Is not a Door Group.

                    // Set Door cell value:
                    objectKey = new ObjectKey(typeof(Door), doorID);
                    ((DataGridViewSelectionCell)this.dataGridViewDoors.Rows[iRow].Cells[1]).Value = objectKey;
                    // The key is also kept in Tag because the validators and SaveDoorItems read
                    // the key from Tag, not from Value.
                    dataGridViewDoors.Rows[iRow].Cells[1].Tag = objectKey;

                    // Set Schedule cell value:
                    objectKey = new ObjectKey(typeof(TimeSpec), scheduleID);
                    ((DataGridViewSelectionCell)this.dataGridViewDoors.Rows[iRow].Cells[2]).Value = objectKey;
                    dataGridViewDoors.Rows[iRow].Cells[2].Tag = objectKey;
                    break;

                case 2:
                    // Set Is Door Group checkbox value:
                    dataGridViewDoors.Rows[iRow].Cells[0].Value = true; // Is a Door Group.

                    // Set Door Group cell value:
                    objectKey = new ObjectKey(typeof(Group), doorGroupID);
                    ((DataGridViewSelectionCell)this.dataGridViewDoors.Rows[iRow].Cells[1]).Value = objectKey;
                    dataGridViewDoors.Rows[iRow].Cells[1].Tag = objectKey;

                    // Set Schedule cell value:
                    objectKey = new ObjectKey(typeof(TimeSpec), scheduleID);
                    ((DataGridViewSelectionCell)this.dataGridViewDoors.Rows[iRow].Cells[2]).Value = objectKey;
                    dataGridViewDoors.Rows[iRow].Cells[2].Tag = objectKey;
                    break;

                default:
                    // Treat the row as a Door.
                    dataGridViewDoors.Rows[iRow].Cells[0].Value = false;

                    // Set Door cell value:
                    objectKey = new ObjectKey(typeof(Door), doorID);
                    ((DataGridViewSelectionCell)this.dataGridViewDoors.Rows[iRow].Cells[1]).Value = objectKey;
                    dataGridViewDoors.Rows[iRow].Cells[1].Tag = objectKey;

                    // Set Schedule cell value:
                    objectKey = new ObjectKey(typeof(TimeSpec), scheduleID);
                    ((DataGridViewSelectionCell)this.dataGridViewDoors.Rows[iRow].Cells[2]).Value = objectKey;
                    dataGridViewDoors.Rows[iRow].Cells[2].Tag = objectKey;

                    break;

            } // switch (isDoor)

        }

        /// <summary>
        /// Fills one elevator-grid row from the item, choosing elevator versus elevator group and
        /// floor versus floor group independently. Unlike FillDoorGrid, it checks no ID first, so
        /// keys are built from whatever values the item holds. Example: ElevatorID 2,
        /// ElevatorGroupID int.MinValue, FloorGroupID 9, FloorID int.MinValue gives cells false,
        /// (Elevator, 2), true, (Group, 9), then the schedule key.
        /// </summary>
        private void FillElevatorGrid(int iRow, ClearanceItem item)
        {
            int elevatorID = item.ElevatorID;
            int elevatorGroupID = item.ElevatorGroupID;
            int floorID = item.FloorID;
            int floorGroupID = item.FloorGroupID;
            int scheduleID = item.ScheduleID;

            // Determine the value for the given row of IsElevatorGroup, Elevator and Schedule cells based on values in the item.
            ObjectKey objectKey;

            // Defaults to Elevator, so an item with both the elevator and the group ID set is
            // shown as the elevator.
            int isElevator = 1;
            // If ElevatorID is present and ElevatorGroupID is NULL, then Item is a Elevator; no need to change isElevator.
            // If ElevatorID is NULL and ElevatorGroupID is present, then Item is a Elevator Group.
            if (elevatorID != int.MinValue && elevatorGroupID == int.MinValue)
            {
                isElevator = 1;
            }
            else if (elevatorID == int.MinValue && elevatorGroupID != int.MinValue)
            {
                isElevator = 2;
            }

            switch (isElevator)
            {
                case 1: // Elevator
                    // Set Is Elevator Group checkbox value:
                    dataGridViewElevators.Rows[iRow].Cells[0].Value = false; // Is not a Elevator Group.

                    // Set Elevator cell value:
                    objectKey = new ObjectKey(typeof(Elevator), elevatorID);
                    ((DataGridViewSelectionCell)this.dataGridViewElevators.Rows[iRow].Cells[1]).Value = objectKey;
                    dataGridViewElevators.Rows[iRow].Cells[1].Tag = objectKey;
                    break;

                case 2:
                    // Set Is Elevator Group checkbox value:
                    dataGridViewElevators.Rows[iRow].Cells[0].Value = true; // Is a Elevator Group.

                    // Set Elevator Group cell value:
                    objectKey = new ObjectKey(typeof(Group), elevatorGroupID);
                    ((DataGridViewSelectionCell)this.dataGridViewElevators.Rows[iRow].Cells[1]).Value = objectKey;
                    dataGridViewElevators.Rows[iRow].Cells[1].Tag = objectKey;
                    break;

                default:
                    // Treat the row as an Elevator.
                    dataGridViewElevators.Rows[iRow].Cells[0].Value = false;

                    // Set Elevator cell value:
                    objectKey = new ObjectKey(typeof(Elevator), elevatorID);
                    ((DataGridViewSelectionCell)this.dataGridViewElevators.Rows[iRow].Cells[1]).Value = objectKey;
                    dataGridViewElevators.Rows[iRow].Cells[1].Tag = objectKey;
                    break;
            } // switch (isElevator)

            // The floor pair is decided on its own, so a row can pair a single elevator with a
            // floor group or the reverse.
            int isFloor = 1;
            // If FloorID is present and FloorGroupID is NULL, then Item is a Floor; no need to change isFloor.
            // If FloorID is NULL and FloorGroupID is present, then Item is a Floor Group.
            if (floorID != int.MinValue && floorGroupID == int.MinValue)
            {
                isFloor = 1;
            }
            else if (floorID == int.MinValue && floorGroupID != int.MinValue)
            {
                isFloor = 2;
            }

            switch (isFloor)
            {
                case 1: // Floor
                    // Set Is Floor Group checkbox value:
                    dataGridViewElevators.Rows[iRow].Cells[2].Value = false; // Is not a Floor Group.

                    // Set Floor cell value:
                    objectKey = new ObjectKey(typeof(Floor), floorID);
                    ((DataGridViewSelectionCell)this.dataGridViewElevators.Rows[iRow].Cells[3]).Value = objectKey;
                    dataGridViewElevators.Rows[iRow].Cells[3].Tag = objectKey;
                    break;

                case 2:
                    // Set Is Floor Group checkbox value:
                    dataGridViewElevators.Rows[iRow].Cells[2].Value = true; // Is a Floor Group.

                    // Set Floor Group cell value:
                    objectKey = new ObjectKey(typeof(Group), floorGroupID);
                    ((DataGridViewSelectionCell)this.dataGridViewElevators.Rows[iRow].Cells[3]).Value = objectKey;
                    dataGridViewElevators.Rows[iRow].Cells[3].Tag = objectKey;
                    break;

                default:
                    // Treat the row as a Floor.
                    dataGridViewElevators.Rows[iRow].Cells[2].Value = false;

                    // Set Floor cell value:
                    objectKey = new ObjectKey(typeof(Floor), floorID);
                    ((DataGridViewSelectionCell)this.dataGridViewElevators.Rows[iRow].Cells[3]).Value = objectKey;
                    dataGridViewElevators.Rows[iRow].Cells[3].Tag = objectKey;
                    break;
            } // switch

            // The schedule key in cell 4 is written for every row, whatever the elevator and floor
            // choices were.
            objectKey = new ObjectKey(typeof(TimeSpec), scheduleID);
            ((DataGridViewSelectionCell)this.dataGridViewElevators.Rows[iRow].Cells[4]).Value = objectKey;
            dataGridViewElevators.Rows[iRow].Cells[4].Tag = objectKey;

        }

        /// <summary>
        /// Save-time check on the door grid that cancels the save for incomplete rows or for any
        /// two rows with equal door/group and schedule keys. The first row found with a missing Tag
        /// key stops the whole check at once. Duplicates do not stop it, so every duplicate pair is
        /// visited. Comparison is O(n²) over all rows and relies on ObjectKey.Equals.
        /// </summary>
        private void ValidateDuplicatedDoorRow(object sender, SaveObjectEventArgs args)
        {
            DataGridViewRowCollection rows = dataGridViewDoors.Rows;

            foreach (DataGridViewRow row in rows)
            {
                ObjectKey doorOrDoorGroup = row.Cells[1].Tag as ObjectKey;
                ObjectKey schedule = row.Cells[2].Tag as ObjectKey;

                // Do not check against itself if no Door or Schedule specified.
                if (doorOrDoorGroup == null || schedule == null)
                {
                    // A missing key in the outer row ends the check here, so rows after it are not
                    // tested until the next save attempt.
                    tabControlClearance.SelectedTab = tabPageDoors;
                    row.ErrorText = Resources.ClearanceUnfinishedItems;
                    args.CancelArgs.Cancel = true;
                    return;
                }

                // Compares the outer row with every other row; incomplete rows met here also end
                // the check, but without switching tabs.
                foreach (DataGridViewRow checkedRow in rows)
                {
                    if (!checkedRow.Equals(row))
                    {
                        ObjectKey doorOrDoorGroupChecked = checkedRow.Cells[1].Tag as ObjectKey;
                        ObjectKey scheduleChecked = checkedRow.Cells[2].Tag as ObjectKey;

                        // No need to check against itself, if no Door or Schedule is specified. 
                        if (doorOrDoorGroupChecked == null || scheduleChecked == null)
                        {
                            checkedRow.ErrorText = Resources.ClearanceUnfinishedItems;
                            args.CancelArgs.Cancel = true;
                            return;
                        }

                        // Each pair is met twice, once from each side, so both rows of a duplicate
                        // pair end up with the duplicated error text.
                        if (doorOrDoorGroup.Equals(doorOrDoorGroupChecked) &&
                            schedule.Equals(scheduleChecked))
                        {
                            tabControlClearance.SelectedTab = tabPageDoors;
                            dataGridViewDoors.Focus();
                            // Selects whichever row is current in the grid; the error text itself
                            // goes on checkedRow.
                            dataGridViewDoors.CurrentRow.Selected = true;
                            checkedRow.ErrorText = Resources.ClearanceItemDuplicated;

                            args.CancelArgs.Cancel = true;
                        }
                    }
                } // foreach checkedRow
            } // foreach row
        }

        /// <summary>
        /// Save-time check that cancels the save when two elevator rows have equal elevator/group,
        /// floor/group and schedule keys. It does no null test on the keys of either row, so it
        /// depends on every row holding all three Tag keys when it runs. As in the door check, both
        /// rows of a duplicate pair are marked.
        /// </summary>
        private void ValidateDuplicatedElevatorRow(object sender, SaveObjectEventArgs args)
        {
            DataGridViewRowCollection rows = dataGridViewElevators.Rows;

            foreach (DataGridViewRow row in rows)
            {
                ObjectKey elevatorOrGroup = row.Cells[1].Tag as ObjectKey;
                ObjectKey floorOrGroup = row.Cells[3].Tag as ObjectKey;
                ObjectKey schedule = row.Cells[4].Tag as ObjectKey;

                foreach (DataGridViewRow checkedRow in rows)
                {
                    if (!checkedRow.Equals(row))
                    {
                        ObjectKey elevatorOrGroupChecked = checkedRow.Cells[1].Tag as ObjectKey;
                        ObjectKey floorOrGroupChecked = checkedRow.Cells[3].Tag as ObjectKey;
                        ObjectKey scheduleChecked = checkedRow.Cells[4].Tag as ObjectKey;

                        // All three keys must match; rows that share an elevator and schedule but
                        // differ in floor are allowed.
                        if (elevatorOrGroup.Equals(elevatorOrGroupChecked) &&
                            floorOrGroup.Equals(floorOrGroupChecked) &&
                            schedule.Equals(scheduleChecked))
                        {
                            tabControlClearance.SelectedTab = tabPageElevators;
                            dataGridViewElevators.Focus();
                            checkedRow.ErrorText = Resources.ClearanceItemDuplicated;

                            args.CancelArgs.Cancel = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Save-time pass over the door grid. Rows with neither door nor schedule Value are removed
        /// both from the grid and from DataObject.Container, together with their ClearanceItem.
        /// Rows with only one of the two are marked unfinished and cancel the save. This pass tests
        /// cell Value, while the other checks test Tag.
        /// </summary>
        private void ValidateCleanDoorBlankRows(object sender, SaveObjectEventArgs args)
        {
            if (dataGridViewDoors.Rows.Count == 0)
                return;

            DataGridViewRowCollection rows = dataGridViewDoors.Rows;

            // Walks backwards so that removing row i leaves the indices of the rows still to visit
            // unchanged. Example: rows [full, blank, half] gives i=2 marked, i=1 removed, i=0
            // untouched.
            for (int i = rows.Count - 1; i >= 0; i--)
            {
                DataGridViewRow row = rows[i];
                var clearanceItem = (row.Tag as ClearanceItem);
                if (row.Cells[1].Value == null && row.Cells[2].Value == null)
                {
                    // Removes the item from the container before removing the row; the item is
                    // reached only through the row's Tag.
                    DataObject.Container.Remove(clearanceItem );
                    dataGridViewDoors.Rows.Remove(row);
                }
                else if (row.Cells[1].Value == null || row.Cells[2].Value == null)
                {
                    // Unlike the removal branch, this does not stop the loop, so every half-filled
                    // row is marked in one pass.
                    tabControlClearance.SelectedTab = tabPageDoors;
                    row.ErrorText = Resources.ClearanceUnfinishedItems;
                    args.CancelArgs.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Same pass as ValidateCleanDoorBlankRows for elevator rows. A row is removed only when
        /// elevator/group, floor/group and schedule Values are all null. A row with one or two of
        /// them missing is marked and cancels the save.
        /// </summary>
        private void ValidateCleanElevatorBlankRows(object sender, SaveObjectEventArgs args)
        {
            if (dataGridViewElevators.Rows.Count == 0)
                return;

            DataGridViewRowCollection rows = dataGridViewElevators.Rows;

            for (int i = rows.Count - 1; i >= 0; i--)
            {
                DataGridViewRow row = rows[i];
                var clearanceItem = (row.Tag as ClearanceItem);
                if (row.Cells[1].Value == null && row.Cells[3].Value == null && row.Cells[4].Value == null)
                {
                    DataObject.Container.Remove(clearanceItem);
                    dataGridViewElevators.Rows.Remove(row);
                }
                else if (row.Cells[1].Value == null || row.Cells[3].Value == null || row.Cells[4].Value == null)
                {
                    tabControlClearance.SelectedTab = tabPageElevators;
                    row.ErrorText = Resources.ClearanceUnfinishedItems;
                    args.CancelArgs.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Save-time rules for elevator rows whose elevator uses an ISCController. Such a row must
        /// use schedule ID 1, the door grid must not be empty, and at least one door row must name
        /// a single door whose controller is also an ISCController. Any elevator group whose
        /// ClassType is ISCController is rejected outright. Several failures on one row overwrite
        /// one another, so the last one set is the text shown.
        /// </summary>
        private void ValidateISCElevator(object sender, SaveObjectEventArgs args)
        {
            if (this.dataGridViewElevators.Rows.Count == 0)
            {
                return;
            }

            IDataServiceObject scheduleAlwaysInstance =
                ClientServerConnection.Instance.FindObject(typeof(ScheduleItem), 1, false) as IDataServiceObject;
            var alwaysSchedule = scheduleAlwaysInstance as IScheduleItem;

            foreach (DataGridViewRow row in this.dataGridViewElevators.Rows)
            {
                // Clear and error first
                row.ErrorText = null;

                // Reads the group checkbox in cell 0, which FillElevatorGrid fills for the
                // elevator column, and casts it to bool, so the cell must hold a bool.
                bool rowFloorIsGroup = (bool)row.Cells[0].Value;
                bool rowIsElevatorgroup = false;
                bool rowIsISCElevator = false;
                DataGridViewRow rowAlwaysNotAllowed = null;
                IElevator rowElevator = null;

                ObjectKey ElevOrGroup = row.Cells[1].Tag as ObjectKey;

                // Subclasses of Elevator count too; the object is fetched to learn its controller
                // type.
                if (ElevOrGroup.ClassType == typeof(Elevator) || ElevOrGroup.ClassType.IsSubclassOf(typeof(Elevator)))
                {
                    rowElevator = ClientServerConnection.Instance.FindObject(ElevOrGroup) as IElevator;
                    if (rowElevator != null && rowElevator.ControllerClassType == typeof(ISCController))
                    {
                        rowIsISCElevator = true;
                        rowAlwaysNotAllowed = row;
                    }
                }

                // For a group key, the fetched group's ClassType is compared with ISCController to
                // find groups of ISC elevators.
                if (ElevOrGroup.ClassType == typeof(Group))
                {
                    IGroup eleGroup = ClientServerConnection.Instance.FindObject(ElevOrGroup) as IGroup;
                    if (eleGroup != null && eleGroup.ClassType == typeof(ISCController))
                    {
                        rowIsElevatorgroup = true;
                    }
                }

                // The ISC rules apply only to an unchecked row with a non-zero first key value
                // whose fetched elevator has an ISCController.
                if (!rowFloorIsGroup
                    && (int)ElevOrGroup.Values[0] != 0
                    && rowElevator != null
                    && rowElevator.ControllerClassType == typeof(ISCController))
                {
                    ObjectKey schdeleItem = row.Cells[4].Tag as ObjectKey;
                    // Rule 01 compares this first key value of the schedule with 1; rule 02 sets
                    // the same error text whenever the door grid has no rows.
                    int scheduleid = (int)schdeleItem.Values[0];

                    // Rule 01
                    if (scheduleid != 1)
                    {
                        tabControlClearance.SelectedTab = tabPageElevators;
                        this.dataGridViewElevators.Focus();
                        row.ErrorText = Resources.ISCElevatorSchduleShallBeNever;
                        args.CancelArgs.Cancel = true;
                    }

                    // Rule 02
                    if (this.dataGridViewDoors.Rows.Count == 0)
                    {
                        tabControlClearance.SelectedTab = tabPageElevators;
                        this.dataGridViewElevators.Focus();
                        row.ErrorText = Resources.ISCElevatorSchduleShallBeNever;
                        args.CancelArgs.Cancel = true;
                    }

                    // Rule 03
                    // The last rule to filter the ISC elevator.
                    bool haveISCDoor = false;
                    // Rule 03 stops at the first door row whose door uses an ISCController; if
                    // none does, the row gets the no-ISC-door error.
                    if (rowIsISCElevator)
                    {
                        foreach (DataGridViewRow doorRow in this.dataGridViewDoors.Rows)
                        {
                            ObjectKey ObjectKey = doorRow.Cells[1].Tag as ObjectKey;
                            // Group rows in the door grid are skipped, so a door group never
                            // satisfies this rule even if it holds ISC doors.
                            if (ObjectKey.ClassType == typeof(Group))
                                continue;
                            int id = (int)ObjectKey.Values[0];

                            IDoor door = null;
                            // Each door row's key, other than a door group, is looked up as a
                            // Door, using only its first value.
                            door = DataUtilities.Downcast<IDoor>(ClientServerConnection.Instance.FindObject(typeof(Door), id));

                            if (door.ControllerClassType == typeof(ISCController))
                            {
                                haveISCDoor = true;
                                break;
                            }
                        }

                        if (!haveISCDoor)
                        {
                            tabControlClearance.SelectedTab = tabPageElevators;
                            // rowAlwaysNotAllowed is the current row whenever rowIsISCElevator is
                            // true, so the error lands on this row.
                            rowAlwaysNotAllowed.ErrorText = Resources.ISCElevatorHasNoISCDoor;
                            args.CancelArgs.Cancel = true;
                        }
                    }
                }

                // Checked last, so for an ISC elevator group its text replaces any error set above
                // on the same row.
                if (rowIsElevatorgroup)
                {
                    tabControlClearance.SelectedTab = tabPageElevators;
                    this.dataGridViewElevators.Focus();
                    row.ErrorText = Resources.ISCElevatorGroupNotSupported;
                    args.CancelArgs.Cancel = true;
                }
            }
        }

        /// <summary>
        /// True only when DoorID is set and DoorGroupID holds the int.MinValue null marker. An item
        /// with both or neither set is neither a door nor a door group. IsAFloor and IsAnElevator
        /// follow the same rule for their own pairs.
        /// </summary>
        private bool IsADoor(ClearanceItem clrItem)
        {
            bool iADoor = false;

            if (clrItem.DoorGroupID == Int32.MinValue && clrItem.DoorID != Int32.MinValue)
            {
                iADoor = true;
            }

            return iADoor;
        }

        private bool IsAFloor(ClearanceItem clrItem)
        {
            bool iAFloor = false;

            if (clrItem.FloorGroupID == Int32.MinValue && clrItem.FloorID != Int32.MinValue)
            {
                iAFloor = true;
            }

            return iAFloor;
        }

        private bool IsAnElevator(ClearanceItem clrItem)
        {
            bool iAElevator = false;

            if (clrItem.ElevatorGroupID == Int32.MinValue && clrItem.ElevatorID != Int32.MinValue)
            {
                iAElevator = true;
            }

            return iAElevator;
        }


        /// <summary>
        /// Mirror of IsADoor: true only when DoorGroupID is set and DoorID is int.MinValue.
        /// IsAFloorGroup and IsAnElevatorGroup do the same for their pairs.
        /// </summary>
        private bool IsADoorGroup(ClearanceItem clrItem)
        {
            bool iADoorGroup = false;

            if (clrItem.DoorGroupID != Int32.MinValue && clrItem.DoorID == Int32.MinValue)
            {
                iADoorGroup = true;
            }

            return iADoorGroup;
        }

        private bool IsAFloorGroup(ClearanceItem clrItem)
        {
            bool iAFloorGroup = false;

            if (clrItem.FloorGroupID != Int32.MinValue && clrItem.FloorID == Int32.MinValue)
            {
                iAFloorGroup = true;
            }

            return iAFloorGroup;
        }

        private bool IsAnElevatorGroup(ClearanceItem clrItem)
        {
            bool iAElevatorGroup = false;

            if (clrItem.ElevatorGroupID != Int32.MinValue && clrItem.ElevatorID == Int32.MinValue)
            {
                iAElevatorGroup = true;
            }

            return iAElevatorGroup;
        }

        /// <summary>
        /// Writes each door row back into its ClearanceItem: the door or group ID, the schedule ID
        /// and a display name. Each row needs a bool in cell 0 and ObjectKey Tags in cells 1 and 2;
        /// ValidateDuplicatedDoorRow cancels the save when either Tag is missing.
        /// </summary>
        private void SaveDoorItems()
        {
            string doorName = string.Empty;
            string scheduleName = string.Empty;

            if (this.dataGridViewDoors.Rows.Count == 0)
            {
                return;
            }

            foreach (DataGridViewRow row in this.dataGridViewDoors.Rows)
            {
                ClearanceItem clrItem = (ClearanceItem)row.Tag;
                bool isDoorGroup = (bool)row.Cells[0].Value;
                ObjectKey ObjectKey = row.Cells[1].Tag as ObjectKey;
                // The first key value is the ID, as built by new ObjectKey(type, id) in
                // FillDoorGrid or by the selection cell.
                int id = (int)ObjectKey.Values[0];

                // The checkbox decides which ID is written, and the other is set null, so each
                // saved item holds exactly one of DoorID and DoorGroupID.
                if (!isDoorGroup)
                {
                    clrItem.DoorID = id;
                    clrItem.SetNull("DoorGroupID");
                }
                else
                {
                    clrItem.DoorGroupID = id;
                    clrItem.SetNull("DoorID");
                }

                // Uses the key's Name entry when present and otherwise falls back to the cell's
                // Value cast to string.
                if (ObjectKey.Tag.ContainsKey("Name"))
                    doorName = (string)ObjectKey.Tag["Name"];
                else
                    doorName = (string)row.Cells[1].Value;

                // For Schedule
                ObjectKey = row.Cells[2].Tag as ObjectKey;
                clrItem.ScheduleID = (int)ObjectKey.Values[0];

                if (ObjectKey.Tag.ContainsKey("Name"))
                    scheduleName = (string)ObjectKey.Tag["Name"];
                else
                    scheduleName = (string)row.Cells[2].Value;

                // Example: door name "Lobby" and schedule name "Weekdays" give the item name
                // "Lobby - Weekdays".
                clrItem.Name = doorName + " - " + scheduleName;
            }
        }

        /// <summary>
        /// Writes each elevator row back into its ClearanceItem. The checkbox in cell 0 picks
        /// ElevatorID or ElevatorGroupID, and the one in cell 2 picks FloorID or FloorGroupID, with
        /// the partner of each set null. It then writes the schedule from cell 4 and builds the
        /// name the same way as SaveDoorItems.
        /// </summary>
        private void SaveElevatorItems()
        {
            string elevatorName = string.Empty;
            string floorName = string.Empty;
            string scheduleName = string.Empty;

            if (this.dataGridViewElevators.Rows.Count == 0)
            {
                return;
            }

            foreach (DataGridViewRow row in this.dataGridViewElevators.Rows)
            {
                ClearanceItem clrItem = (ClearanceItem)row.Tag;

                bool isElevatorGroup = (bool)row.Cells[0].Value;

                ObjectKey ObjectKey = row.Cells[1].Tag as ObjectKey;
                int id = (int)ObjectKey.Values[0];

                // For Elevator or Group
                if (ObjectKey.Tag.ContainsKey("Name"))
                    elevatorName = (string)ObjectKey.Tag["Name"];
                else
                    elevatorName = (string)row.Cells[1].Value;

                if (!isElevatorGroup)
                {
                    clrItem.ElevatorID = id;
                    clrItem.SetNull("ElevatorGroupID");
                }
                else
                {
                    clrItem.ElevatorGroupID = id;
                    clrItem.SetNull("ElevatorID");
                }

                // Cell 2 is the floor-group checkbox and cell 3 the floor or floor group key,
                // matching FillElevatorGrid's layout.
                bool isFloorGroup = (bool)row.Cells[2].Value;
                // For Floor or Group
                ObjectKey = row.Cells[3].Tag as ObjectKey;
                id = (int)ObjectKey.Values[0];

                if (!isFloorGroup)
                {
                    clrItem.FloorID = id;
                    clrItem.SetNull("FloorGroupID");
                }
                else
                {
                    clrItem.FloorGroupID = id;
                    clrItem.SetNull("FloorID");
                }

                if (ObjectKey.Tag.ContainsKey("Name"))
                    floorName = (string)ObjectKey.Tag["Name"];
                else
                    floorName = (string)row.Cells[3].Value;

                // For Schedule
                ObjectKey = row.Cells[4].Tag as ObjectKey;
                clrItem.ScheduleID = (int)ObjectKey.Values[0];

                if (ObjectKey.Tag.ContainsKey("Name"))
                    scheduleName = (string)ObjectKey.Tag["Name"];
                else
                    scheduleName = (string)row.Cells[4].Value;

                // Only a space separates floor and schedule. Example: "Car 1", "Floor 3" and
                // "Weekdays" give "Car 1 - Floor 3 Weekdays".
                clrItem.Name = elevatorName + " - " + floorName + " " + scheduleName;
            }
        }
    }
}
