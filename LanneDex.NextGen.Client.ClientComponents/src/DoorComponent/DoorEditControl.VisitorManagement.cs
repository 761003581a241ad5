/*
 * Edits the visitor-management actions of a door and builds journal queries for its recent granted
 * and denied entries. Each grid row is tied through its Tag to a DoorActionItem in the door's
 * Container. Rows are loaded from non-deleted items, and the add and remove buttons create or flag
 * items. Action-type and direction edits are written straight into the item by cell events, while
 * schedule and clearance choices are copied back only when SaveDoorActionFromGrid runs after
 * ValidateBlankValues passes. Two helpers filter journal entries by message type, this door's GUID
 * and a start time, one as a fetched collection and one as a DynamicView.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TORLEVO.Enterprise.Common.Journal;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.LogMessageFormats;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using TextBox = System.Windows.Forms.TextBox;
using JournalLogBase = LanneDex.CrossFire.Common.Objects.JournalLogBase;

namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    public partial class DoorEditControl
    {
        #region DoorAction
        /// <summary>
        /// Initializes the door action grid.
        /// </summary>
        private void InitializeDoorActionsGrid()
        {
            // EditOnEnter puts a cell into edit mode as soon as it becomes current, so
            // EditingControlShowing fires on a single click and the selection controls for columns
            // 2 and 3 are configured right away.
            dgvDoorActions.EditMode = DataGridViewEditMode.EditOnEnter;
            dgvDoorActions.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // DisplayMember and ValueMember name the properties of the anonymous items below, so
            // those property names must stay "Text" and "Value".
            columnDoorActionsActionType.DisplayMember = "Text";
            columnDoorActionsActionType.ValueMember = "Value";
            columnDoorActionsActionType.Resizable = DataGridViewTriState.True;

            // Each Value is the type's ToString() string, which is the same form stored in
            // ActionType and compared against in the editing, value-changed and validation
            // handlers. These four entries are the only action types the combo offers.
            var actionTypes = new[]
                {
                    new
                        {
                            Text =
                                CoreUtilities.GetTranslatedNameFromType(
                                    typeof(CheckInVisitorsDoorActionItem)),
                            Value = typeof(CheckInVisitorsDoorActionItem).ToString()
                        },
                    new
                        {
                            Text =
                                CoreUtilities.GetTranslatedNameFromType(
                                    typeof(CheckOutVisitorsDoorActionItem)),
                            Value = typeof(CheckOutVisitorsDoorActionItem).ToString()
                        },
                    new
                        {
                            Text =
                                CoreUtilities.GetTranslatedNameFromType(
                                    typeof(CheckOutVisitorsAndReturnBadgeDoorActionItem)),
                            Value = typeof(CheckOutVisitorsAndReturnBadgeDoorActionItem)
                                .ToString()
                        },
                    new
                        {
                            Text =
                                CoreUtilities.GetTranslatedNameFromType(
                                    typeof(RequestClearanceDoorActionItem)),
                            Value = typeof(RequestClearanceDoorActionItem).ToString()
                        }
                };

            columnDoorActionsActionType.DataSource = actionTypes;

            // The direction combo uses the same Text/Value binding as the action-type combo.
            columnDoorActionsDirection.DisplayMember = "Text";
            columnDoorActionsDirection.ValueMember = "Value";
            columnDoorActionsDirection.Resizable = DataGridViewTriState.True;

            // Value holds the enum itself, not a string, so the direction cell's value can be cast
            // straight back to DoorActionDoorDirectionValue in the value-changed handler and on
            // save.
            var doorDirection =
                new[]
                    {
                        new
                            {
                                Text = Resources.DoorVisitorManagementDoorDirectionValue_In,
                                Value = DoorActionDoorDirectionValue.In
                            },
                        new
                            {
                                Text = Resources.DoorVisitorManagementDoorDirectionValue_Out,
                                Value = DoorActionDoorDirectionValue.Out
                            },
                        new
                            {
                                Text = Resources.DoorVisitorManagementDoorDirectionValue_InOut,
                                Value = DoorActionDoorDirectionValue.InOut
                            }
                    };

            columnDoorActionsDirection.DataSource = doorDirection;

            // The null guard makes sure the field refers to a column object before its selection
            // settings are assigned.
            if (columnDoorActionsSchedule == null)
            {
                columnDoorActionsSchedule = new DataGridViewSelectionColumn();
            }

            // The schedule column lets the user pick TimeSpec objects, and FillGridFromDoorActions
            // puts an ObjectKey of that type into these cells.
            columnDoorActionsSchedule.ObjectType = typeof(TimeSpec);
            columnDoorActionsSchedule.DialogType =
                SelectionControlType.SelectionControl;
            columnDoorActionsSchedule.Resizable = DataGridViewTriState.True;

            if (columnDoorActionsDetails == null)
            {
                columnDoorActionsDetails = new DataGridViewSelectionColumn();
            }

            // The details column picks Clearance objects, limited by the fixed where clause to
            // clearances with Template = 0 and HasApprovalRule = 1.
            columnDoorActionsDetails.ObjectType = typeof(Clearance);
            columnDoorActionsDetails.DialogType =
                SelectionControlType.SelectionControl;
            columnDoorActionsDetails.Resizable = DataGridViewTriState.True;
            // WhereArgs is cleared because the where clause has no parameter placeholders to fill.
            columnDoorActionsDetails.WhereArgs = null;
            columnDoorActionsDetails.WhereClause =
                "Template = 0 AND HasApprovalRule = 1";

            // The selection controls for columns 2 and 3 are configured in EditingControlShowing
            // each time one of those cells starts editing.
            dgvDoorActions.EditingControlShowing +=
                dgvDoorActions_EditingControlShowing;

            dgvDoorActions.CellValueChanged += dgvDoorActions_CellValueChanged;
            // CurrentCellDirtyStateChanged commits combo edits as soon as they are made, so
            // CellValueChanged sees the new value without the user leaving the cell.
            dgvDoorActions.CurrentCellDirtyStateChanged +=
                dgvDoorActions_CurrentCellDirtyStateChanged;
        }

        /// <summary>
        /// Initializes the door actions.
        /// </summary>
        public void InitializeDoorActions()
        {
            InitializeDoorActionsGrid();

            // Rows are cleared before refilling, so calling this again reloads the grid rather
            // than adding duplicate rows.
            dgvDoorActions.Rows.Clear();
            if (_door != null && _door.Container != null)
            {
                foreach (var actionItem in _door.Container)
                {
                    // Only DoorActionItem entries still live are shown. Items flagged by the
                    // remove button stay in the Container and are skipped here.
                    if (actionItem is DoorActionItem
                        && actionItem.MarkForDeletion == false)
                    {
                        var item = (DoorActionItem)actionItem;
                        var iRow = dgvDoorActions.Rows.Add();
                        var row = dgvDoorActions.Rows[iRow];
                        // The Tag is the only link between a row and its item. The cell handlers
                        // and SaveDoorActionFromGrid all read the item back from it.
                        row.Tag = item;
                        // The Tag is set first, so any CellValueChanged raised by filling the
                        // cells finds the item and sees unchanged values.
                        FillGridFromDoorActions(iRow, item);
                    }
                }
            }

            // When the grid has rows, the first one is selected and the grid gets focus. With no
            // rows nothing is selected, and the remove button below ends up disabled.
            if (dgvDoorActions.Rows.Count > 0)
            {
                dgvDoorActions.Rows[0].Selected = true;
                dgvDoorActions.Focus();
            }

            dgvDoorActions.ControlChanged = false;
            // The remove button is only enabled while at least one row is selected.
            if (dgvDoorActions.SelectedRows.Count >= 1)
            {
                toolStripButtonRemoveDoorAction.Enabled = true;
            }
            else
            {
                toolStripButtonRemoveDoorAction.Enabled = false;
            }
        }

        /// <summary>
        /// Handles the Click event of the toolStripButtonAddDoorAction control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void toolStripButtonAddDoorAction_Click(
            object sender,
            EventArgs e)
        {
            // CreateObject can return null, and in that case no row or item is added.
            var doorActionItem =
                (DoorActionItem)ClientServerConnection.Instance.CreateObject(
                    typeof(DoorActionItem));

            if (doorActionItem != null)
            {
                // A new action defaults to inward direction and the check-in type, with no
                // clearance target. TargetID 0 is the value FillGridFromDoorActions treats as an
                // empty details cell. ScheduleID is not set here.
                doorActionItem.DoorDirection =
                    DoorActionDoorDirectionValue.In;
                doorActionItem.ActionType =
                    typeof(CheckInVisitorsDoorActionItem).ToString();

                doorActionItem.TargetType = null;
                doorActionItem.TargetID = 0;

                // The row is tagged and the item is added to _door.Container before the cells are
                // filled. This assumes _door and its Container are non-null, which this handler
                // does not check.
                var iRow = dgvDoorActions.Rows.Add();
                dgvDoorActions.Rows[iRow].Tag = doorActionItem;
                _door.Container.Add(doorActionItem);
                bool selected = dgvDoorActions.Rows[iRow].Selected;
                if (!selected)
                    dgvDoorActions.Rows[iRow].Selected = true;
                // Filling sets cell 0 to the same ActionType the item already holds, so the
                // value-changed handler returns early instead of clearing the target.
                FillGridFromDoorActions(iRow, doorActionItem);
                if (dgvDoorActions.SelectedRows.Count > 0)
                {
                    toolStripButtonRemoveDoorAction.Enabled = true;
                }
                else
                {
                    toolStripButtonRemoveDoorAction.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Fills the grid from door actions.
        /// </summary>
        /// <param name="iRow">The i row.</param>
        /// <param name="actionItem">The action item.</param>
        private void FillGridFromDoorActions(
            int iRow,
            IDoorActionItem actionItem)
        {
            // The column positions are fixed: 0 is action type, 1 is direction, 2 is schedule and
            // 3 is clearance. The other handlers index the cells by these numbers.
            var schedulerId = actionItem.ScheduleID;
            var targetId = actionItem.TargetID;

            dgvDoorActions.Rows[iRow].Cells[0].Value = actionItem.ActionType;
            dgvDoorActions.Rows[iRow].Cells[1].Value = actionItem.DoorDirection;

            ObjectKey objectKey = null;
            // An id of zero or less leaves the cell null, which shows as empty. For example,
            // ScheduleID 12 gives ObjectKey(TimeSpec, 12), and TargetID 0 leaves the details cell
            // null.
            if (schedulerId > 0)
            {
                objectKey = new ObjectKey(
                    typeof(
                        TimeSpec),
                    schedulerId);
            }

            ((DataGridViewSelectionCell)dgvDoorActions.Rows[iRow].Cells[2]).Value =
                objectKey;
            // objectKey is reset here so that a row with a schedule but no target does not carry
            // the TimeSpec key into the clearance cell.
            objectKey = null;

            if (targetId > 0)
            {
                objectKey = new ObjectKey(
                    typeof(
                        Clearance),
                    targetId);
            }

            ((DataGridViewSelectionCell)dgvDoorActions.Rows[iRow].Cells[3]).Value =
                objectKey;
        }

        /// <summary>
        ///     Handles the Click event of the toolStripButtonRemoveDoorAction
        ///     control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void toolStripButtonRemoveDoorAction_Click(
            object sender,
            EventArgs e)
        {
            // Nothing happens when no row is selected.
            if (dgvDoorActions.SelectedRows.Count == 0)
            {
                return;
            }

            foreach (DataGridViewRow doorActionRow in dgvDoorActions.SelectedRows)
            {
                var doorActionItem = doorActionRow.Tag as IDoorActionItem;
                if (doorActionItem != null)
                {
                    // The item is only flagged, not removed from the Container, so it stays with
                    // the door but is skipped the next time InitializeDoorActions runs. Rows whose
                    // Tag is not an IDoorActionItem are left in the grid.
                    doorActionItem.MarkForDeletion = true;
                    dgvDoorActions.Rows.Remove(doorActionRow);
                }
            }
        }

        /// <summary>
        ///     Handles the EditingControlShowing event of the dgvDoorActions
        ///     control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref=
        ///  "System.Windows.Forms.DataGridViewEditingControlShowingEventArgs"
        ///                                                                 />
        /// instance containing the event data.</param>
        private void dgvDoorActions_EditingControlShowing(
            object sender,
            DataGridViewEditingControlShowingEventArgs e)
        {
            // The two combo columns need no setup here, because their edits are handled by the
            // dirty-state and value-changed handlers.
            if (dgvDoorActions.CurrentCell.ColumnIndex == 0
                || dgvDoorActions.CurrentCell.ColumnIndex == 1)
            {
                return;
            }

            // Starting an edit in a schedule or clearance cell clears any error text that
            // ValidateBlankValues left on the row.
            dgvDoorActions.CurrentRow.ErrorText = string.Empty;
            if (dgvDoorActions.CurrentCell.ColumnIndex == 2)
            {
                SelectionControl specControl = null;

                // For these columns the editing control is expected to be a SelectionControl. On
                // accept, the chosen key is stored by scheduleSelectionControl_AcceptHandler.
                specControl = (SelectionControl)e.Control;
                specControl.ObjectsShown = true;
                specControl.EnableObjectsButton = true;
                specControl.EnableGroupButton = false;
                specControl.EnableToolbar = true;
                specControl.AcceptHandler +=
                    scheduleSelectionControl_AcceptHandler;
            }

            if (dgvDoorActions.CurrentCell.ColumnIndex == 3)
            {
                SelectionControl specControl = null;

                specControl = (SelectionControl)e.Control;
                specControl.ObjectsShown = true;
                specControl.EnableObjectsButton = true;
                specControl.EnableGroupButton = false;
                specControl.EnableToolbar = true;
                // For the clearance column, the accepted key is stored by
                // detailsSelectionControl_AcceptHandler.
                specControl.AcceptHandler +=
                    detailsSelectionControl_AcceptHandler;
                // Only a RequestClearance action may have a clearance, so the details cell is made
                // editable for that type and read-only for every other type. This reads cell 0, so
                // it expects the action type to be set.
                if (dgvDoorActions.CurrentRow.Cells[0].Value.ToString()
                    == typeof(RequestClearanceDoorActionItem).ToString())
                {
                    dgvDoorActions.CurrentRow.Cells[3].ReadOnly = false;
                }
                else
                {
                    dgvDoorActions.CurrentRow.Cells[3].ReadOnly = true;
                }
            }
        }

        /// <summary>
        /// Handles the CurrentCellDirtyStateChanged event of the dgvDoorActions
        /// control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void dgvDoorActions_CurrentCellDirtyStateChanged(
            object sender,
            EventArgs e)
        {
            // Only the combo columns are committed at once. The selection columns keep their
            // pending edit until the control accepts or the grid ends editing.
            if (dgvDoorActions.CurrentCell.ColumnIndex == 0
                || dgvDoorActions.CurrentCell.ColumnIndex == 1)
            {
                if (dgvDoorActions.IsCurrentCellDirty)
                {
                    // A combo cell stays dirty until its edit is committed, so committing here
                    // makes CellValueChanged fire while the dropdown selection is made.
                    dgvDoorActions.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
        }

        /// <summary>
        /// Handles the CellValueChanged event of the dgvDoorActions control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref=
        ///  "System.Windows.Forms.DataGridViewCellEventArgs"
        ///                                                                 />
        /// instance containing the event data.</param>
        private void dgvDoorActions_CellValueChanged(
            object sender,
            DataGridViewCellEventArgs e)
        {
            // This handler also runs when cells are set in code, so the early return on an
            // unchanged value below keeps reloads from touching the item.
            if (e.ColumnIndex == 0)
            {
                var cb =
                    (DataGridViewComboBoxCell)
                    dgvDoorActions.Rows[e.RowIndex].Cells[0];
                if (cb == null)
                {
                    return;
                }

                var doorActionItem =
                    dgvDoorActions.Rows[e.RowIndex].Tag as IDoorActionItem;
                if (doorActionItem != null)
                {
                    // If the value matches the item, nothing is done. This is what happens when
                    // FillGridFromDoorActions writes an item's own type back into its row.
                    if (doorActionItem.ActionType == cb.Value.ToString())
                    {
                        return;
                    }

                    doorActionItem.ActionType = cb.Value.ToString();
                    // Switching to RequestClearance unlocks the clearance cell. Switching to any
                    // other type clears TargetID, TargetType and the cell value, then locks the
                    // cell, so a non-request action never keeps a clearance.
                    if (doorActionItem.ActionType
                        == typeof(RequestClearanceDoorActionItem).ToString())
                    {
                        dgvDoorActions.Rows[e.RowIndex].Cells[3].ReadOnly = false;
                    }
                    else
                    {
                        doorActionItem.TargetID = 0;
                        doorActionItem.TargetType = null;
                        ((DataGridViewSelectionCell)dgvDoorActions.Rows
                                [e.RowIndex]
                            .Cells[3]).Value = null;
                        dgvDoorActions.Rows[e.RowIndex].Cells[3].Value = null;

                        dgvDoorActions.Rows[e.RowIndex].Cells[3].ReadOnly = true;
                    }
                }
            }

            // The direction cell always holds one of the enum values from the bound list, so the
            // cast below gets a DoorActionDoorDirectionValue.
            if (e.ColumnIndex == 1)
            {
                var cb =
                    (DataGridViewComboBoxCell)
                    dgvDoorActions.Rows[e.RowIndex].Cells[1];
                if (cb == null)
                {
                    return;
                }

                var doorActionItem =
                    dgvDoorActions.Rows[e.RowIndex].Tag as IDoorActionItem;
                if (doorActionItem != null)
                {
                    // The item is only written when the chosen direction differs from the one it
                    // already holds.
                    if (doorActionItem.DoorDirection
                        != (DoorActionDoorDirectionValue)cb.Value)
                    {
                        doorActionItem.DoorDirection =
                            (DoorActionDoorDirectionValue)cb.Value;
                    }
                }
            }
        }

        /// <summary>
        ///     Handles the AcceptHandler event of the scheduleSelectionControl
        ///     control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void scheduleSelectionControl_AcceptHandler(
            object sender,
            EventArgs e)
        {
            SelectionControl text;
            // The accept event can come from the SelectionControl itself or from its inner
            // TextBox. In the TextBox case the SelectionControl is the TextBox's Parent.
            if (sender is SelectionControl)
                text = sender as SelectionControl;
            else
                text = (sender as TextBox).Parent as SelectionControl;

            ObjectKey value = text.Value as ObjectKey;

            // The chosen key is stored on the Tag of the grid's current cell, which is the
            // schedule cell being edited.
            dgvDoorActions.CurrentCell.Tag = value;
        }

        /// <summary>
        ///     Handles the AcceptHandler event of the detailsSelectionControl
        ///     control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void detailsSelectionControl_AcceptHandler(
            object sender,
            EventArgs e)
        {
            // This resolves the sender the same way as the schedule handler, either the control
            // itself or its TextBox's Parent.
            SelectionControl text;
            if (sender is SelectionControl)
                text = sender as SelectionControl;
            else
                text = (sender as TextBox).Parent as SelectionControl;

            ObjectKey value = text.Value as ObjectKey;
            // The chosen clearance key is stored on the Tag of the current cell, which is the
            // details cell being edited.
            dgvDoorActions.CurrentCell.Tag = value;
        }

        /// <summary>
        /// Saves the door action from grid.
        /// </summary>
        /// <returns></returns>
        private bool SaveDoorActionFromGrid()
        {
            // EndEdit commits any edit still open, so the values read below include it.
            dgvDoorActions.EndEdit();
            // An empty grid saves successfully with nothing to copy. Removed rows are no longer in
            // the grid, so their items keep only their deletion flag.
            if (dgvDoorActions.Rows.Count == 0)
            {
                return true;
            }
            // If any row fails validation, nothing is copied and the method returns false.
            if (!ValidateBlankValues())
            {
                return false;
            }
            foreach (DataGridViewRow row in dgvDoorActions.Rows)
            {
                // Every row is expected to carry a DoorActionItem in its Tag.
                var doorActionItem = (DoorActionItem)row.Tag;

                // The schedule cell's Value is read as a ListViewItem whose Tag is an ObjectKey,
                // and the first key value is taken as the int id. Validation has already made sure
                // this cell is not null.
                ListViewItem lviTempCurrent = ((DataGridViewSelectionCell)row.Cells[2]).Value as ListViewItem;
                doorActionItem.ScheduleID =
                        (int)(((lviTempCurrent.Tag as ObjectKey)).Values)[0];

                doorActionItem.ActionType = row.Cells[0].Value.ToString();
                doorActionItem.DoorDirection =
                    (DoorActionDoorDirectionValue)row.Cells[1].Value;

                lviTempCurrent = null;
                lviTempCurrent = ((DataGridViewSelectionCell)row.Cells[3]).Value as ListViewItem;
                // An empty clearance cell clears the target. Otherwise the key's first value
                // becomes TargetID. For example, key (Clearance, 7) gives TargetID 7 with
                // TargetType Clearance, while id 0 leaves TargetType null.
                if (lviTempCurrent == null)
                {
                    doorActionItem.TargetType = null;
                    doorActionItem.TargetID = 0;
                }
                else
                {
                    doorActionItem.TargetID =
                        (int)(((lviTempCurrent.Tag as ObjectKey)).Values)[0];
                    if ((int)(((lviTempCurrent.Tag as ObjectKey)).Values)[0] > 0)
                    {
                        doorActionItem.TargetType = typeof(Clearance);
                    }
                    else
                    {
                        doorActionItem.TargetType = null;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Validates the blank values.
        /// </summary>
        /// <returns></returns>
        private bool ValidateBlankValues()
        {
            // Rows are checked in grid order, and the first failing row stops the check.
            foreach (DataGridViewRow row in dgvDoorActions.Rows)
            {
                // Every row needs a schedule and an action type. The direction combo always has a
                // value, so it is not checked.
                if (row.Cells[2].Value == null || row.Cells[0].Value == null)
                {
                    // On failure the Visitor Management tab is brought forward, the grid gets
                    // focus and the row's error text explains the problem. EditingControlShowing
                    // clears this text when a schedule or clearance cell is edited again.
                    tabControlDoor.SelectedTab = tabPageVisitorManagement;
                    dgvDoorActions.Focus();
                    row.ErrorText = Resources.DoorActionIncorrectConfiguration;
                    return false;
                }

                // A RequestClearance action must also have a clearance. Other action types may
                // leave the clearance cell empty.
                if (row.Cells[0].Value.ToString()
                        == typeof(RequestClearanceDoorActionItem).ToString()
                    && row.Cells[3].Value == null)
                {
                    tabControlDoor.SelectedTab = tabPageVisitorManagement;
                    dgvDoorActions.Focus();
                    row.ErrorText =
                        Resources.RequestAccessDoorActionNoClearance;
                    return false;
                }
            }

            return true;
        }
        #endregion DoorAction

        /// <summary>
        ///     Gets the data collection.
        /// </summary>
        /// <param name="lastUsed">if set to <c>true</c> [last used].</param>
        /// <param name="startDate">Start date</param>
        /// <returns></returns>
        private IDataServiceCollection GetDataCollection(
            bool lastUsed,
            DateTime startDate)
        {
            // The two message types are sent as their enum names, which is how MessageType is
            // compared in the query.
            var entryGranted = JournalLogMessageTypes.EventDoorDoorGranted.ToString();
            var entryDenied = JournalLogMessageTypes.EventDoorDoorDenied.ToString();
            var grantDeniedMessageType = "(MessageType = ? or MessageType = ?)";
            // Each ? placeholder is filled by position from arguments: granted, denied, this
            // door's GUID, then the start time. Keep their order the same as the order in
            // arguments.
            var whereClause = "" +
                              grantDeniedMessageType +
                              " and (SecondaryObjectIdentity = ?) and (MessageUTC > ?)";


            var timeStamp = startDate;
            var arguments = new object[] { entryGranted, entryDenied, _door.GUID, timeStamp };

            // Without type metadata for JournalLogBase no query can be built, and the method
            // returns null before the wait cursor is set.
            var am = TypeManager.Instance[typeof(JournalLogBase).FullName];
            if (am == null)
            {
                return null;
            }

            var properties = new List<string>();

            // Every property marked UserSelectable is requested, except those whose parameter is
            // Description. The Contains check keeps a property with several such attributes from
            // being listed twice.
            foreach (var prop in am.GetProperties())
            {
                foreach (var attr in prop.GetCustomAttributes(false))
                {
                    var sp = attr as UserSelectableAttribute;
                    if (sp != null)
                    {
                        if (sp.UserSelectableParam != UserSelectableParams.Description &&
                            !properties.Contains(prop.Name))
                        {
                            properties.Add(prop.Name);
                        }
                    }
                }
            }

            // IncidentGUID is always requested, whether or not it is user-selectable.
            if (!properties.Contains("IncidentGUID"))
            {
                properties.Add("IncidentGUID");
            }

            // The translation table maps enum-typed columns to string in the returned data.
            var transTable = new Dictionary<Type, Type> { { typeof(Enum), typeof(string) } };

            // These options ask for display values, friendly and calculated column names and
            // lookup data, but not constructed objects. The mask on LoadConstructedObjects is
            // applied again before assignment.
            var collectionOptions =
                (CollectionOptions.UseCalculatedColumnNames | CollectionOptions.LoadLookupData |
                 CollectionOptions.IncludeDisplayValues | CollectionOptions.UseFriendlyColumnNames |
                 CollectionOptions.LoadLookupProperties) &
                ~CollectionOptions.LoadConstructedObjects;

            // The wait cursor is shown while the server query runs and is reset to the default
            // once the data comes back.
            Cursor.Current = Cursors.WaitCursor;
            var critera = new CollectionCriteria
            {
                TypeFullName = am.FullName,
                WhereClause = whereClause,
                Arguments = arguments
            };

            // For the last-used view, rows are sorted newest first and both the row limit and the
            // page size are set to _prevPersonnelReplayNum, with only the first page fetched.
            if (lastUsed)
            {
                critera.Sort = "MessageUTC DESC";
                critera.ReturnRowLimit = _prevPersonnelReplayNum;
                critera.PageSize = _prevPersonnelReplayNum;
                critera.PageNumber = 1;
            }

            collectionOptions &= ~CollectionOptions.LoadConstructedObjects;
            critera.CollectionOptions = collectionOptions;

            critera.Properties = properties.ToArray();

            var data = ClientServerConnection.Instance.FindCollection(critera, transTable)
                as IDataServiceCollection;

            if (data != null)
            {
                var rows = data.Count;
                // If more rows came back than the limit, table rows at indices from rows-N-1 down
                // to 0 are deleted, where N is _prevPersonnelReplayNum. For example, rows=15 and
                // N=10 gives k=4, so indices 4, 3, 2, 1 and 0 are deleted and the last 10 rows in
                // table order remain.
                if (lastUsed && rows > _prevPersonnelReplayNum)
                {
                    var dataTable = data.DataTable;

                    var k = rows - _prevPersonnelReplayNum - 1;
                    var i = 0;
                    while (i < (rows - _prevPersonnelReplayNum))
                    {
                        if (k >= 0 && k < rows)
                        {
                            dataTable.Rows[k--].Delete();
                        }

                        i++;
                    }

                    // AcceptChanges finalizes the deletions, so the deleted rows leave the table
                    // rather than staying marked as deleted.
                    dataTable.AcceptChanges();
                }
            }

            Cursor.Current = Cursors.Default;

            return data;
        }

        /// <summary>
        ///     Gets the data object.
        /// </summary>
        /// <param name="startDate">Start date</param>
        /// <returns></returns>
        private DynamicView GetDataObject(DateTime startDate)
        {
            // CreateObject can return null, and in that case null is returned with no query set.
            var dataObject =
                ClientServerConnection.Instance.CreateObject(typeof(DynamicView)) as DynamicView;

            if (dataObject != null)
            {
                dataObject.ViewObjectType = typeof(JournalLogBase).FullName;
                dataObject.Name = Resources.PreviousPersonnel;

                var entryGranted = JournalLogMessageTypes.EventDoorDoorGranted.ToString();
                var entryDenied = JournalLogMessageTypes.EventDoorDoorDenied.ToString();

                var timeStamp = startDate;

                // The criteria express the same filter as GetDataCollection: granted or denied
                // door messages for this door's GUID, newer than startDate. The two MessageType
                // conditions are joined by Or and the door and time conditions by And.
                var queryExpression =
                    new QueryExpression
                    {
                        Criteria = new[]
                        {
                            new CriteriaExpression(true),
                            new CriteriaExpression(
                                CriteriaOperator.Or,
                                typeof(JournalLogBase),
                                "MessageType",
                                QueryOperator.Equals,
                                entryGranted),
                            new CriteriaExpression(
                                CriteriaOperator.Or,
                                typeof(JournalLogBase),
                                "MessageType",
                                QueryOperator.Equals,
                                entryDenied),
                            new CriteriaExpression(false),
                            new CriteriaExpression(
                                CriteriaOperator.And,
                                typeof(JournalLogBase),
                                "SecondaryObjectIdentity",
                                QueryOperator.Equals,
                                _door.GUID),
                            new CriteriaExpression(
                                CriteriaOperator.And,
                                typeof(JournalLogBase),
                                "MessageUTC",
                                QueryOperator.GreaterThan,
                                timeStamp)
                        },
                        DataFetcherType = typeof(DataQuery).FullName,
                        PrimaryObjectType = typeof(JournalLogBase).FullName
                    };

                dataObject.QueryExpression = queryExpression;

                // The view's columns come from GetSelectionColumns rather than from the
                // user-selectable property scan used in GetDataCollection.
                dataObject.SelectionColumns = GetSelectionColumns();
            }

            return dataObject;
        }
    }
}
