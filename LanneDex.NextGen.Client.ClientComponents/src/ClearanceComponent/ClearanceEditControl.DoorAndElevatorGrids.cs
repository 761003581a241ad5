/*
 * Runs the door and elevator grids of the clearance editor, plus the date, custom-field and reset
 * set-up around them. Each grid row carries its clearance item in the row Tag, and each selection
 * cell keeps its chosen ObjectKey in the cell Tag while the cell Value shows a name. Adding
 * elevators opens two dialogs: one for elevators or groups, then one for a schedule. Removing rows
 * either flags saved clearance items for deletion or drops new ones from the container, then
 * clears duplicate errors and revalidates. Editing handlers write a user's pick back into the cell
 * Tag and set the group flag in the column to its left. ResetDataObject rebuilds all this state
 * from _ourClearanceObject.
 */
namespace LanneDex.NextGen.Client.ClientComponents.ClearanceComponent
{
    using System;
    using TextBox = System.Windows.Forms.TextBox;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using TORLEVO.Enterprise.Common.Services;
    using LanneDex.CrossFire.Client.ClientComponents.UdfFieldDefs;
    using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using LanneDex.NextGen.Common.SecurityObjects;
    using OD = LanneDex.CrossFire.Common.ObjectDefinitions;

    /// <summary>
    /// ClearanceEditControl class
    /// </summary>
    public partial class ClearanceEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        // Door object
        #region Door Object

        private void toolStripButtonAddElevator_Click(object sender, EventArgs e)
        {
            // Multi-select picker limited to Elevator objects, with the Groups button enabled so
            // whole groups can be picked; the group filter is built below.
            ObjectSelectionControl objectSelectionControl = new ObjectSelectionControl();

            if (objectSelectionControl != null)
            {
                objectSelectionControl.AllowMultiSelect = true;
                objectSelectionControl.GlobalOnlyOverride = true;
                objectSelectionControl.SelectedType = typeof(Elevator);
                objectSelectionControl.SetValidTypes(new Type[] { typeof(Elevator) });
                objectSelectionControl.WhereClause = DEFAULT_WHERE_CLAUSE;
                objectSelectionControl.GroupsButtonEnabled = true;
                objectSelectionControl.LoadOnInitilization = LoadOptionsForInitialization.ObjectsOnly;
                Type[] baseTypes;
                // Builds an OR list of GroupType tests: one for Elevator's full name, plus one for
                // each type FindTypesByBase returns. For example, with one extra type X it becomes
                // "GroupType = '<Elevator>' OR GroupType = 'X'".
                baseTypes = TypeManager.Instance.FindTypesByBase(typeof(Elevator).FullName);
                string whereClause = "GroupType = '" + typeof(Elevator).FullName + "'";
                if (baseTypes != null)
                {
                    for (int i = 0; i < baseTypes.Length; i++)
                    {
                        whereClause = whereClause + " OR " + "GroupType = '" + baseTypes[i].ToString() + "'";
                    }
                }

                // Wraps the OR list in parentheses so that the Template = 0 test applies to every
                // alternative and not only to the first.
                whereClause = "Template = 0 AND (" + whereClause + ")";

                // When the clearance expires per person, only groups whose GroupRule is
                // GroupRuleSupportExpiringClearance can be offered.
                if (_ourClearanceObject.ExpiringClearancePerPerson)                
                {
                    whereClause += " AND GroupRule = 'LanneDex.NextGen.Common.SecurityObjects.GroupRuleSupportExpiringClearance'";
                }

                objectSelectionControl.GroupWhereClause = whereClause;

                // A null or empty result adds no rows; the code falls straight through to the
                // button refresh at the end.
                var result = objectSelectionControl.ShowObjectSelectionForm(null);

                if (result != null && result.Count > 0)
                {
                    // Second, single-select dialog for one TimeSpec, which becomes the schedule
                    // for every elevator row added in this pass.
                    ObjectSelectionControl stopSelectionControl = new ObjectSelectionControl();
                    if (stopSelectionControl != null)
                    {
                        stopSelectionControl.AllowMultiSelect = false;
                        stopSelectionControl.GlobalOnlyOverride = true;
                        stopSelectionControl.SelectedType = typeof(TimeSpec);
                        stopSelectionControl.SetValidTypes(new Type[] { typeof(TimeSpec) });
                        stopSelectionControl.WhereClause = DEFAULT_WHERE_CLAUSE;

                        var stopResult = stopSelectionControl.ShowObjectSelectionForm(null);

                        if (stopResult != null)
                        {
                            // With exactly one TimeSpec chosen, every new row also gets that
                            // schedule in column 4. Otherwise the rows are added with the schedule
                            // cell left empty.
                            if (stopResult.Count == 1)
                            {
                                ObjectKey selectedStop = stopResult[0];

                                for (int i = 0; i < result.Count; i++)
                                {
                                    ObjectKey key = result[i];
                                    // Each selected key gets its own new clearance item, kept in
                                    // the row Tag; the remove handlers read it back from there.
                                    IClearanceItem clearanceItem = _ourClearanceObject.NewClearanceItem(false);

                                    int row = dataGridViewElevators.Rows.Add();

                                    dataGridViewElevators.Rows[row].Tag = clearanceItem;

                                    // Column 0 is the group flag: true when the picked key is a
                                    // Group and false for a single elevator.
                                    if (key.ClassType.Equals(typeof(Group)))
                                    {
                                        dataGridViewElevators.Rows[row].Cells[0].Value = true;
                                    }
                                    else
                                    {
                                        dataGridViewElevators.Rows[row].Cells[0].Value = false;
                                    }


                                    // The key always goes into the cell Tag. The visible Value is
                                    // filled only when the key carries a "Name" entry, so a key
                                    // without one leaves a blank but still valid cell.
                                    dataGridViewElevators.Rows[row].Cells[1].Tag = key;
                                    if (key.Tag.ContainsKey("Name"))
                                    {
                                        dataGridViewElevators.Rows[row].Cells[1].Value = (string)key.Tag["Name"];
                                    }

                                    // Column 4 is the "Schedule" column (calendarColumn); it gets
                                    // the TimeSpec key and, when one is present, its name.
                                    dataGridViewElevators.Rows[row].Cells[4].Tag = selectedStop;
                                    if (selectedStop.Tag.ContainsKey("Name"))
                                    {
                                        dataGridViewElevators.Rows[row].Cells[4].Value = (string)selectedStop.Tag["Name"];
                                    }
                                }
                            }
                            else
                            {
                                // Same row building as above, but without a schedule, because the
                                // dialog did not return exactly one TimeSpec.
                                for (int i = 0; i < result.Count; i++)
                                {
                                    ObjectKey key = result[i];
                                    IClearanceItem clearanceItem = _ourClearanceObject.NewClearanceItem(false);

                                    int row = dataGridViewElevators.Rows.Add();

                                    dataGridViewElevators.Rows[row].Tag = clearanceItem;

                                    if (key.ClassType.Equals(typeof(Group)))
                                    {
                                        dataGridViewElevators.Rows[row].Cells[0].Value = true;
                                    }
                                    else
                                    {
                                        dataGridViewElevators.Rows[row].Cells[0].Value = false;
                                    }


                                    dataGridViewElevators.Rows[row].Cells[1].Tag = key;
                                    if (key.Tag.ContainsKey("Name"))
                                    {
                                        dataGridViewElevators.Rows[row].Cells[1].Value = (string)key.Tag["Name"];
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The schedule dialog returned null, so the rows are added without a
                            // schedule.
                            for (int i = 0; i < result.Count; i++)
                            {
                                ObjectKey key = result[i];
                                IClearanceItem clearanceItem = _ourClearanceObject.NewClearanceItem(false);

                                int row = dataGridViewElevators.Rows.Add();

                                dataGridViewElevators.Rows[row].Tag = clearanceItem;

                                if (key.ClassType.Equals(typeof(Group)))
                                {
                                    dataGridViewElevators.Rows[row].Cells[0].Value = true;
                                }
                                else
                                {
                                    dataGridViewElevators.Rows[row].Cells[0].Value = false;
                                }


                                dataGridViewElevators.Rows[row].Cells[1].Tag = key;
                                if (key.Tag.ContainsKey("Name"))
                                {
                                    dataGridViewElevators.Rows[row].Cells[1].Value = (string)key.Tag["Name"];
                                }
                            }
                        }
                    }
                }
            }

            // Refreshes the remove button from the current selection, because the add may have
            // changed which rows are selected.
            if (dataGridViewElevators.SelectedRows.Count > 0)
            {
                toolStripButtonRemoveElevator.Enabled = true;
            }
            else
            {
                toolStripButtonRemoveElevator.Enabled = false;
            }

            this.EnableChangeElevatorSchedule();
        }

        /// <summary>
        /// Builds the door row's identity text from the "Name" entries of the keys in the Tags of
        /// columns 1 and 2. A missing key or name counts as empty.
        /// </summary>
        private string GetDoorNameFromRow(DataGridViewRow row)
        {
            string retVal;

            string controllerName;
            ObjectKey key = row.Cells[1].Tag as ObjectKey;
            if (key == null)
            {
                controllerName = string.Empty;
            }
            else if (key.Tag.ContainsKey("Name"))
            {
                controllerName = (string)key.Tag["Name"];
            }
            else
            {
                controllerName = string.Empty;
            }

            string readerName;
            key = row.Cells[2].Tag as ObjectKey;
            if (key == null)
            {
                readerName = string.Empty;
            }
            else if (key.Tag.ContainsKey("Name"))
            {
                readerName = (string)key.Tag["Name"];
            }
            else
            {
                readerName = string.Empty;
            }

            // For example, "Lobby" and "Weekdays" give "Lobby - Weekdays", and a row with only
            // "Lobby" gives "Lobby - ".
            retVal = controllerName + " - " + readerName;

            return retVal;
        }

        private void toolStripButtonRemoveDoor_Click(object sender, EventArgs e)
        {
            // With nothing selected there is nothing to remove and no revalidation to run.
            if (dataGridViewDoors.SelectedRows.Count == 0)
            {
                return;
            }

            // Collects the identity text of each removed row so that duplicate errors on the
            // remaining rows can be matched against it.
            List<string> removedDoorsList = new List<string>();

            foreach (DataGridViewRow row in dataGridViewDoors.SelectedRows)
            {
                ClearanceItem item = row.Tag as ClearanceItem;
                // Overwrites the item's Name with the composite door text before it is recorded.
                item.Name = GetDoorNameFromRow(row);
                removedDoorsList.Add(item.Name);

                // A saved item stays in the container flagged MarkForDeletion, so the deletion is
                // carried out on save. A New item was never stored, so it is simply taken out of
                // DataObject.Container.
                if (row.Tag != null)
                {
                    if ((item).State != ObjectState.New)
                    {
                        (item).MarkForDeletion = true;
                    }
                    else
                    {
                        DataObject.Container.Remove(item);
                    }
                }

                // The grid row is removed in every case, whether or not it had a clearance item.
                dataGridViewDoors.Rows.Remove(row);
            }

            if (removedDoorsList.Count > 0)
            {
                foreach (DataGridViewRow row in dataGridViewDoors.Rows)
                {
                    // Clears only the ClearanceItemDuplicated error, and only on rows whose
                    // composite name matches a removed row; any other error text is left alone.
                    // The validation call that follows then runs against the reduced grid.
                    if (row.ErrorText.CompareTo(global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.ClearanceItemDuplicated) == 0)
                    {
                        string rowName = GetDoorNameFromRow(row);

                        if (removedDoorsList.Contains(rowName))
                        {
                            row.ErrorText = string.Empty;
                        }
                    }
                }

                // SaveOption.SaveWithoutClose is used so the duplicate check runs without saving anything.
                SaveObjectEventArgs eventArgs = new SaveObjectEventArgs(SaveOption.SaveWithoutClose);
                this.ValidateDuplicatedDoorRow(sender, eventArgs);
            }

            // Removing rows changes the selection, so the remove button and the schedule-change
            // state are refreshed.
            if (dataGridViewDoors.SelectedRows.Count > 0)
            {
                toolStripButtonRemoveDoor.Enabled = true;
            }
            else
            {
                toolStripButtonRemoveDoor.Enabled = false;
            }

            this.EnableChangeDoorSchedule();
        }

        #endregion

        #region Elevator Object

        /// <summary>
        /// Builds the elevator row's identity text from the key names in columns 1, 3 and 4
        /// (elevator, floor and schedule), in that order. For example: "E1", "Floor 2", "Night"
        /// give "E1 - Floor 2 - Night".
        /// </summary>
        private string GetElevatorNameFromRow(DataGridViewRow row)
        {
            string retVal;

            ObjectKey key = row.Cells[1].Tag as ObjectKey;
            string elevatorName;
            if (key == null)
            {
                elevatorName = string.Empty;
            }
            else if (key.Tag.ContainsKey("Name"))
            {
                elevatorName = (string)key.Tag["Name"];
            }
            else
            {
                elevatorName = string.Empty;
            }

            key = row.Cells[3].Tag as ObjectKey;
            string floorName;
            if (key == null)
            {
                floorName = string.Empty;
            }
            else if (key.Tag.ContainsKey("Name"))
            {
                floorName = (string)key.Tag["Name"];
            }
            else
            {
                floorName = string.Empty;
            }

            key = row.Cells[4].Tag as ObjectKey;
            string destinationName;
            if (key == null)
            {
                destinationName = string.Empty;
            }
            else if (key.Tag.ContainsKey("Name"))
            {
                destinationName = (string)key.Tag["Name"];
            }
            else
            {
                destinationName = string.Empty;
            }

            retVal = elevatorName + " - " + floorName + " - " + destinationName;
            return retVal;
        }

        /// <summary>
        /// Mirrors the door removal for the elevator grid, using the three-part elevator name for
        /// duplicate matching.
        /// </summary>
        private void toolStripButtonRemoveElevator_Click(object sender, EventArgs e)
        {
            if (dataGridViewElevators.SelectedRows.Count == 0)
            {
                return;
            }

            List<string> removedElevatorsList = new List<string>();

            foreach (DataGridViewRow row in dataGridViewElevators.SelectedRows)
            {
                ClearanceItem item = row.Tag as ClearanceItem;
                // The item's Name is replaced by the composite elevator text.
                item.Name = GetElevatorNameFromRow(row);
                removedElevatorsList.Add(item.Name);

                if (row.Tag != null)
                {
                    if ((item).State != ObjectState.New)
                    {
                        (item).MarkForDeletion = true;
                    }
                    else
                    {
                        DataObject.Container.Remove(item);
                    }
                }

                dataGridViewElevators.Rows.Remove(row);
            }

            if (removedElevatorsList.Count > 0)
            {
                foreach (DataGridViewRow row in dataGridViewElevators.Rows)
                {
                    // Only duplicate errors that belong to a removed combination are cleared.
                    if (row.ErrorText.CompareTo(global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.ClearanceItemDuplicated) == 0)
                    {
                        string rowName = GetElevatorNameFromRow(row);

                        if (removedElevatorsList.Contains(rowName))
                        {
                            row.ErrorText = string.Empty;
                        }
                    }
                }

                // As for doors, the duplicate check is rerun with SaveWithoutClose arguments.
                SaveObjectEventArgs eventArgs = new SaveObjectEventArgs(SaveOption.SaveWithoutClose);
                this.ValidateDuplicatedElevatorRow(sender, eventArgs);
            }

            if (dataGridViewElevators.SelectedRows.Count > 0)
            {
                toolStripButtonRemoveElevator.Enabled = true;
            }
            else
            {
                toolStripButtonRemoveElevator.Enabled = false;
            }

            this.EnableChangeElevatorSchedule();
        }

        #endregion

        #region Tab handling methods

        /// <summary>
        /// Selecting tab 1 (Doors) or tab 2 (Elevators) loads the clearance items on first use.
        /// _clearanceItemsLoaded guards against loading them a second time.
        /// </summary>
        private void clearanceTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            TabControl tab = sender as TabControl;

            if (tab.SelectedIndex == 1 || tab.SelectedIndex == 2)
            {
                if (!_clearanceItemsLoaded)
                {
                    InitializeClearanceItems();
                }
            }
        }

        #endregion

        #region Sorting

        /// <summary>
        /// Moves focus to the tab control each time two cells are compared. e.Handled stays false,
        /// so the grid's default comparison still decides the order.
        /// </summary>
        private void dataGridViewDoors_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            tabControlClearance.Focus();
        }

        private void dataGridViewElevators_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            tabControlClearance.Focus();
        }

        #endregion

        #region Load Groups on tab page
        /// <summary>
        /// Runs on every entry to the Groups tab. Groups are loaded only for a clearance that is
        /// not New, keyed by its ObjectID.
        /// </summary>
        private void tabPageGroups_Enter(object sender, EventArgs e)
        {
            if (groupBoxGroups != null && _ourClearanceObject.State != ObjectState.New)
            {
                LanneDex.CrossFire.Client.ClientComponents.GroupsUtilities.GroupsPage.InitializeGroups(_ourClearanceObject.ObjectID, groupBoxGroups, typeof(Clearance).FullName);
            }
        }

        #endregion

        #region Editing controls

        private void dataGridViewDoors_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Any error shown on the row is cleared as soon as editing starts.
            dataGridViewDoors.CurrentRow.ErrorText = string.Empty;
            SelectionControl selectionControl = e.Control as SelectionControl;
            if (selectionControl != null)
            {
                // The grid reuses its editing control, so both handlers are detached first.
                // Without this, each edit would add another subscription, and the handler of an
                // earlier column would also fire.
                selectionControl.AcceptHandler -= doorSelection_AcceptHandler;
                selectionControl.AcceptHandler -= scheduleSelectionControl_AcceptHandler;
            }

            selectionControl.GlobalOnlyOverride = true;
            // Column 1 (door) allows both objects and groups.
            if (dataGridViewDoors.CurrentCell.ColumnIndex == 1)
            {
                selectionControl.ObjectsShown = true;
                selectionControl.EnableObjectsButton = true;
                selectionControl.EnableGroupButton = true;
                selectionControl.EnableToolbar = true;

                selectionControl.AcceptHandler += doorSelection_AcceptHandler;
            }

            // Column 2 (schedule) allows objects only, because its Groups button is disabled.
            if (dataGridViewDoors.CurrentCell.ColumnIndex == 2)
            {
                selectionControl.ObjectsShown = true;
                selectionControl.EnableObjectsButton = true;
                selectionControl.EnableGroupButton = false;
                selectionControl.EnableToolbar = true;

                selectionControl.AcceptHandler += scheduleSelectionControl_AcceptHandler;
            }
        }

        private void doorSelection_AcceptHandler(object sender, EventArgs e)
        {
            SelectionControl scheduleSelectionControl;
            // The accept event can come from the SelectionControl itself or from its inner
            // TextBox; in the second case the control is the TextBox's parent.
            if (sender is SelectionControl)
            {
                scheduleSelectionControl = sender as SelectionControl;
            }
            else
            {
                scheduleSelectionControl = (sender as TextBox).Parent as SelectionControl;
            }
            ObjectKey key;

            key = scheduleSelectionControl.Value as ObjectKey;

            if (key != null)
            {
                // Keeps the column 0 group flag in step with the newly picked door key.
                if (key.ClassType.Equals(typeof(Group)))
                {
                    dataGridViewDoors.CurrentRow.Cells[0].Value = true;
                }
                else
                {
                    dataGridViewDoors.CurrentRow.Cells[0].Value = false;
                }

            }

            // The Tag is written even when the value is not an ObjectKey, so a cleared selection
            // also clears the stored key.
            dataGridViewDoors.CurrentCell.Tag = key;
        }

        private void dataGridViewElevators_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            dataGridViewElevators.CurrentRow.ErrorText = string.Empty;
            SelectionControl selectionControl = e.Control as SelectionControl;
            if (selectionControl != null)
            {
                selectionControl.AcceptHandler -= elevatorAndFloorSelection_AcceptHandler;
                selectionControl.AcceptHandler -= scheduleSelectionControl_AcceptHandler;
            }

            selectionControl.GlobalOnlyOverride = true;
            // Columns 1 (elevator) and 3 (floor) share one accept handler, which decides where to
            // write from the current column.
            if (dataGridViewElevators.CurrentCell.ColumnIndex == 1)
            {                
                selectionControl.EnableObjectsButton = true;
                selectionControl.EnableGroupButton = true;
                selectionControl.EnableToolbar = true;

                selectionControl.AcceptHandler += elevatorAndFloorSelection_AcceptHandler;
            }

            if (dataGridViewElevators.CurrentCell.ColumnIndex == 3)
            {
                selectionControl.EnableObjectsButton = true;
                selectionControl.EnableGroupButton = true;
                selectionControl.EnableToolbar = true;

                selectionControl.AcceptHandler += elevatorAndFloorSelection_AcceptHandler;
            }

            // Column 4 (schedule) allows objects only and uses the shared schedule handler.
            if (dataGridViewElevators.CurrentCell.ColumnIndex == 4)
            {
                selectionControl.ObjectsShown = true;
                selectionControl.EnableObjectsButton = true;
                selectionControl.EnableGroupButton = false;
                selectionControl.EnableToolbar = true;

                selectionControl.AcceptHandler += scheduleSelectionControl_AcceptHandler;
            }
        }

        private void elevatorAndFloorSelection_AcceptHandler(object sender, EventArgs e)
        {
            SelectionControl scheduleSelectionControl;
            if (sender is SelectionControl)
            {
                scheduleSelectionControl = sender as SelectionControl;
            }
            else
            {
                scheduleSelectionControl = (sender as TextBox).Parent as SelectionControl;
            }
            ObjectKey key;

            key = scheduleSelectionControl.Value as ObjectKey;

            if (key != null)
            {
                // Writes the group flag into the column just left of the edited one. Column 1
                // (elevator) sets column 0, and column 3 (floor) sets column 2.
                int cellIndex = dataGridViewElevators.CurrentCell.ColumnIndex - 1;
                if (key.ClassType.Equals(typeof(Group)))
                {
                    dataGridViewElevators.CurrentRow.Cells[cellIndex].Value = true;
                }
                else
                {
                    dataGridViewElevators.CurrentRow.Cells[cellIndex].Value = false;
                }
            }

            // As with doors, a null value also overwrites the stored key.
            dataGridViewElevators.CurrentCell.Tag = key;
        }

        private void scheduleSelectionControl_AcceptHandler(object sender, EventArgs e)
        {
            SelectionControl scheduleSelectionControl;
            if (sender is SelectionControl)
            {
                scheduleSelectionControl = sender as SelectionControl;
            }
            else
            {
                scheduleSelectionControl = (sender as TextBox).Parent as SelectionControl;
            }

            ObjectKey key = scheduleSelectionControl.Value as ObjectKey;

            // The grid is reached through the editing control, so this one handler serves both the
            // door grid and the elevator grid.
            LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView grid = scheduleSelectionControl.EditingControlDataGridView as LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;
            grid.CurrentCell.Tag = key;
        }
        #endregion

        /// <summary>
        /// Initializes the activation and expiration dates.
        /// </summary>
        private void InitializeDateTime()
        {
            // The pickers receive the dates as stored on the data object, before the seconds are
            // zeroed below.
            dateTimePickerActiveOn.Value = (_dataObject as Clearance).ActivationDate;
            dateTimePickerExpireOn.Value = (_dataObject as Clearance).ExpirationDate;

            if (_dataObject != null && _dataObject.State == ObjectState.New)
            {
                // For a New clearance whose activation date is 31 Dec 1969 and whose expiration
                // date is exactly the same, both pickers are reset to the current time.
                if (dateTimePickerActiveOn.Value.Day == 31 && dateTimePickerActiveOn.Value.Month == 12 && dateTimePickerActiveOn.Value.Year == 1969)
                {
                    if (dateTimePickerExpireOn.Value.CompareTo(dateTimePickerActiveOn.Value) == 0)
                    {
                        dateTimePickerActiveOn.Value = DateTime.Now.ToLocalTime();
                        dateTimePickerExpireOn.Value = dateTimePickerActiveOn.Value;
                    }
                }
            }

            // The object's dates are reassigned with their seconds set to zero through
            // SetDateTimeSecondsToZero.
            _ourClearanceObject.ActivationDate = _ourClearanceObject.SetDateTimeSecondsToZero(_ourClearanceObject.ActivationDate);
            _ourClearanceObject.ExpirationDate = _ourClearanceObject.SetDateTimeSecondsToZero(_ourClearanceObject.ExpirationDate);

            // For a New clearance, a date equal to PlatformValues.MinDate always leaves its picker
            // unchecked; any other date follows its Use flag. A saved clearance always follows its
            // Use flags.
            if (_ourClearanceObject.State == ObjectState.New)
            {
                if (_ourClearanceObject.ActivationDate == OD.PlatformValues.MinDate)
                {
                    dateTimePickerActiveOn.Checked = false;
                }
                else
                {
                    dateTimePickerActiveOn.Checked = _ourClearanceObject.UseActivationDate;
                }

                if (_ourClearanceObject.ExpirationDate == OD.PlatformValues.MinDate)
                {
                    dateTimePickerExpireOn.Checked = false;
                }
                else
                {
                    dateTimePickerExpireOn.Checked = _ourClearanceObject.UseExpirationDate;
                }
            }
            else
            {
                dateTimePickerActiveOn.Checked = _ourClearanceObject.UseActivationDate;
                dateTimePickerExpireOn.Checked = _ourClearanceObject.UseExpirationDate;
            }
        }

        /// <summary>
        /// Initialize udf fields
        /// </summary>
        private void InitializeUdfField()
        {
            // The enum value cache is initialized before PopulateControlTable builds the
            // custom-field editors, which bind to ClearanceBindingSource inside tableUdfEditors.
            UdfEnumValueCache.InitializeCache();
            UdfFieldDefEditControl.PopulateControlTable(
                tableUdfEditors,
                typeof(Clearance),
                ClearanceBindingSource,
                this,
                null);
        }

        /// <summary>
        /// Resets the data object.
        /// </summary>
        private void ResetDataObject()
        {
            // Dates, clearance items and approval rules are reloaded first, so the button states
            // below reflect the fresh grid contents.
            InitializeDateTime();
            InitializeClearanceItems();
            InitializeApprovalRules();
            
            if (dataGridViewElevators.SelectedRows.Count > 0)
            {
                toolStripButtonRemoveElevator.Enabled = true;
            }
            else
            {
                toolStripButtonRemoveElevator.Enabled = false;
            }

            if (dataGridViewDoors.SelectedRows.Count > 0)
            {
                toolStripButtonRemoveDoor.Enabled = true;
            }
            else
            {
                toolStripButtonRemoveDoor.Enabled = false;
            }

            // The reviewer and overdue-notify grids get the same enable rule for their remove
            // buttons through EnableDisableGridButtons.
            this.EnableDisableGridButtons(
                this.dataGridViewSelectedReviewers,
                this.toolStripButtonRemoveSelectedReviewer);

            this.EnableDisableGridButtons(
                this.dataGridViewNotifyOverdue,
                this.toolStripButtonRemoveNotify);

            this.EnableDisableApprovalRuleControls();

            checkBoxExpiringPerPerson.Checked = _ourClearanceObject.ExpiringClearancePerPerson;
            // Enabled only when the schema check passes and the clearance is either New or not yet
            // expiring per person. So a saved clearance that already expires per person cannot be
            // switched back; for example, a saved clearance with the flag true and the check
            // passing gives false.
            checkBoxExpiringPerPerson.Enabled = canEnableCheckExpiringPerPerson && (_ourClearanceObject.State == ObjectState.New || (_ourClearanceObject.State != ObjectState.New && !_ourClearanceObject.ExpiringClearancePerPerson));
        }

        private bool canEnableCheckExpiringPerPerson
        {
            // Asks the application server on every read whether the "ACCESS" schema meets the
            // minimum given as 2, 60, 0; the result is not cached.
            get { return ApplicationServerClient.Instance.CheckMinSchemaVersion("ACCESS", 2, 60, 0); }
        }
    }
}
