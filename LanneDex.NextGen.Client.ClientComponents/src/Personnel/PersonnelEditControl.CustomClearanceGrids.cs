/*
 * Manages the personnel editor's two custom-clearance grids: door rows (door or door group plus
 * schedule) and elevator rows (elevator or elevator group, floor or floor group, plus schedule),
 * each with optional activation and expiration dates. Every grid row keeps its
 * PersonnelCustomClearance in its Tag, and each selection cell keeps its chosen ObjectKey in the
 * cell Tag. The fill methods build rows from clearance objects, and the accept handlers write user
 * selections back into those objects. Saving ends edits, runs the validators, copies dates and
 * descriptions into the objects, then calls ForceProxyToMAS. GetNumCustomClearances sets
 * _numCustomClearances and _isGlobalMas, which the elevator handler reads to enforce a per-server
 * limit.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using TORLEVO.Enterprise.Common.Services;
using TextBox = System.Windows.Forms.TextBox;


namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    public partial class PersonnelEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ICrossfireUserControl
    {
        /// <summary>
        /// Accepts a schedule choice from a grid's selection cell: it stores the key in the current
        /// cell's Tag and the schedule ID in the current row's clearance object.
        /// </summary>
        private void CustomScheduleSelection_AcceptHandler(object sender, EventArgs e)
        {
            SelectionControl selcontrol = null;

            // The event can come from the SelectionControl itself or from its inner TextBox, whose
            // Parent is assumed to be the SelectionControl.
            if (sender is SelectionControl)
                selcontrol = (SelectionControl)sender;
            else
                selcontrol = (SelectionControl)((TextBox)sender).Parent;

            ObjectKey value = selcontrol.Value as ObjectKey;

            // A null value means nothing usable was chosen, so neither the cell nor the clearance
            // object is changed.
            if (value != null)
            {
                System.Windows.Forms.DataGridView grid = selcontrol.EditingControlDataGridView as LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;

                // The row Tag holds the row's clearance object, so edits go straight into the
                // object that will be saved.
                PersonnelCustomClearance personCustomClear = (PersonnelCustomClearance)(grid.CurrentRow).Tag;

                // The duplicate check compares these cell Tags, not the displayed text, so the key
                // must be stored here.
                grid.CurrentCell.Tag = value;

                // The key's first value is taken as the integer schedule ID.
                personCustomClear.ScheduleID = (int)value.Values[0];
            }
        }

        /// <summary>
        /// Accepts an elevator or floor choice in the elevator grid. Column 1 is the elevator cell
        /// and column 3 the floor cell, and each has a group checkbox just to its left. A Group key
        /// sets the group ID and nulls the single ID; any other key does the reverse, so the object
        /// never carries both.
        /// </summary>
        private void CustomElevatorAndFloorSelection_AcceptHandler(object sender, EventArgs e)
        {
            SelectionControl selcontrol = null;

            if (sender is SelectionControl)
                selcontrol = (SelectionControl)sender;
            else
                selcontrol = (SelectionControl)((TextBox)sender).Parent;

            ObjectKey value = selcontrol.Value as ObjectKey;

            if (value != null)
            {

                // The limit check runs only when GetNumCustomClearances found a master server and
                // a global partition.
                if (_isGlobalMas)
                {
                    // The partition stored on the selected key picks which application server is
                    // responsible for the item.
                    int partitionID = value.GetTagProperty<int>("PartitionID");

                    CoreApplicationServer app = ApplicationServerClient.Instance.FindResponsibleApplicationServer(partitionID);

                    if (app != null)
                    {
                        // The count is looked up by the machine name that GetNumCustomClearances
                        // used as the key.
                        int numClearances = _numCustomClearances[app.MachineName];
                        // The comparison is strictly greater, so a count equal to
                        // MAX_NUM_CUSTOM_CLEARANCE_PER_SERVER is still accepted; only a larger
                        // count rejects the choice.
                        if (numClearances > MAX_NUM_CUSTOM_CLEARANCE_PER_SERVER)
                        {
                            string warning = string.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.MaxCustomClearPerServerReached, app.Name);

                            MessageBox.Show(warning, Properties.Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            // Clearing text and value throws the selection away, and the early
                            // return also skips the cell Tag update at the end.
                            selcontrol.Text = "";
                            selcontrol.Value = null;

                            return;
                        }

                    }
                }

                // The column index decides the target: 1 means elevator, and any other column is
                // treated as the floor cell.
                int currentColumn = dataGridViewCustomElevators.CurrentCell.ColumnIndex;

                PersonnelCustomClearance personCustomClear = (PersonnelCustomClearance)dataGridViewCustomElevators.CurrentRow.Tag;


                // A Group key means the user picked a group of elevators or floors rather than a
                // single one.
                if (value.ClassType.Equals(typeof(Group)))
                {
                    // For column 1 this sets checkbox column 0, and for column 3 it sets checkbox
                    // column 2.
                    dataGridViewCustomElevators.CurrentRow.Cells[currentColumn - 1].Value = true;

                    if (currentColumn == 1)
                    {
                        personCustomClear.ElevatorGroupID = (int)value.Values[0];

                        // Nulling the other field matters because FillCustomElevatorGrid treats a
                        // group ID of 0 or Int32.MinValue as no group. Leaving a stale group ID
                        // would make a reload show the group instead of the chosen elevator.
                        personCustomClear.SetNull("ElevatorID");
                    }
                    else
                    {
                        personCustomClear.FloorGroupID = (int)value.Values[0];

                        personCustomClear.SetNull("FloorID");
                    }
                }
                else
                {
                    dataGridViewCustomElevators.CurrentRow.Cells[currentColumn - 1].Value = false;

                    if (currentColumn == 1)
                    {
                        personCustomClear.ElevatorID = (int)value.Values[0];

                        personCustomClear.SetNull("ElevatorGroupID");
                    }
                    else
                    {
                        personCustomClear.FloorID = (int)value.Values[0];

                        personCustomClear.SetNull("FloorGroupID");
                    }
                }


            }

            // This also runs when value is null, so an emptied selection clears the cell Tag that
            // the validators read.
            dataGridViewCustomElevators.CurrentCell.Tag = value;
        }

        /// <summary>
        /// Unlocks the clearance toolstrip and both grids, and makes the selection, date-flag and
        /// date columns writable. It does not touch door column 0 or elevator columns 0 and 2,
        /// which the accept handlers set.
        /// </summary>
        private void EnableCustomClearanceDataGrids()
        {
            toolStripCustomClearance.Enabled = true;

            dataGridViewCustomDoors.Enabled = true;
            dataGridViewCustomElevators.Enabled = true;

            dataGridViewCustomDoors.Columns[1].ReadOnly = false;
            dataGridViewCustomDoors.Columns[2].ReadOnly = false;

            dataGridViewCustomDoors.Columns[4].ReadOnly = false;
            dataGridViewCustomDoors.Columns[6].ReadOnly = false;

            dataGridViewCustomDoors.Columns[3].ReadOnly = false;
            dataGridViewCustomDoors.Columns[5].ReadOnly = false;


            dataGridViewCustomElevators.Columns[1].ReadOnly = false;
            dataGridViewCustomElevators.Columns[3].ReadOnly = false;
            dataGridViewCustomElevators.Columns[4].ReadOnly = false;

            dataGridViewCustomElevators.Columns[6].ReadOnly = false;
            dataGridViewCustomElevators.Columns[8].ReadOnly = false;

            dataGridViewCustomElevators.Columns[5].ReadOnly = false;
            dataGridViewCustomElevators.Columns[7].ReadOnly = false;

        }

        /// <summary>
        /// Commits and saves both grids and returns false at the first failed check. The order
        /// matters: blank rows are removed first, so the duplicate and date checks never see empty
        /// rows. Nothing is copied into the clearance objects until every check in both grids has
        /// passed.
        /// </summary>
        private bool SaveCustomClearancesFromGrid()
        {
            // EndEdit commits any cell still being edited, so validation and copying see the
            // user's latest input.
            dataGridViewCustomDoors.EndEdit();
            dataGridViewCustomElevators.EndEdit();

            // An empty grid has nothing to validate.
            if (dataGridViewCustomDoors.Rows.Count > 0)
            {
                if (!ValidateBlankCustomDoorRows())
                    return false;

                if (!ValidateDuplicateCustomDoorRows())
                    return false;

                if (!ValidateCustomDoorDateTime())
                    return false;
            }

            if (dataGridViewCustomElevators.Rows.Count > 0)
            {
                if (!ValidateBlankCustomElevatorRows())
                    return false;

                if (!ValidateDuplicateCustomElevatorRows())
                    return false;

                if (!ValidateCustomElevatorDateTime())
                    return false;
            }

            // The copy methods cast cell values to DateTime and bool directly, which relies on the
            // validators having run first.
            SaveCustomDoorsFromGrid();
            SaveCustomElevatorsFromGrid();

            // This runs only after both grids have been copied into their objects.
            ForceProxyToMAS();

            return true;
        }

        /// <summary>
        /// Copies each door row's dates and date flags into its clearance object. Date cells are in
        /// columns 4 and 6 and their flags in 3 and 5. Dates are cut to whole minutes, and only new
        /// objects get a description built from the row.
        /// </summary>
        private void SaveCustomDoorsFromGrid()
        {
            PersonnelCustomClearance personCustomClear = null;

            foreach (DataGridViewRow row in dataGridViewCustomDoors.Rows)
            {
                personCustomClear = (PersonnelCustomClearance)row.Tag;

                DateTime tempActiveDate = (DateTime)row.Cells[4].Value;
                // Seconds and milliseconds are dropped while Kind is kept, e.g. 14:37:52.400
                // becomes 14:37:00.
                personCustomClear.ActivationDate = new DateTime(tempActiveDate.Year, tempActiveDate.Month, tempActiveDate.Day, tempActiveDate.Hour, tempActiveDate.Minute, 0, tempActiveDate.Kind);
                personCustomClear.UseActivationDate = (bool)row.Cells[3].Value;

                DateTime tempExpireDate = (DateTime)row.Cells[6].Value;
                personCustomClear.ExpirationDate = new DateTime(tempExpireDate.Year, tempExpireDate.Month, tempExpireDate.Day, tempExpireDate.Hour, tempExpireDate.Minute, 0, tempExpireDate.Kind);
                personCustomClear.UseExpirationDate = (bool)row.Cells[5].Value;

                // Only new clearances get a generated description; existing ones keep the one they
                // already have.
                if (personCustomClear.State == ObjectState.New)
                    personCustomClear.Description = GetDoorNameFromRow(row);

            }
        }

        /// <summary>
        /// Same as the door version but for elevator rows: dates in columns 6 and 8, flags in 5 and
        /// 7, and the description also includes the floor.
        /// </summary>
        private void SaveCustomElevatorsFromGrid()
        {
            PersonnelCustomClearance personCustomClear = null;

            foreach (DataGridViewRow row in dataGridViewCustomElevators.Rows)
            {
                personCustomClear = (PersonnelCustomClearance)row.Tag;

                DateTime tempActiveDate = (DateTime)row.Cells[6].Value;
                personCustomClear.ActivationDate = new DateTime(tempActiveDate.Year, tempActiveDate.Month, tempActiveDate.Day, tempActiveDate.Hour, tempActiveDate.Minute, 0, tempActiveDate.Kind);
                personCustomClear.UseActivationDate = (bool)row.Cells[5].Value;

                DateTime tempExpireDate = (DateTime)row.Cells[8].Value;
                personCustomClear.ExpirationDate = new DateTime(tempExpireDate.Year, tempExpireDate.Month, tempExpireDate.Day, tempExpireDate.Hour, tempExpireDate.Minute, 0, tempExpireDate.Kind);
                personCustomClear.UseExpirationDate = (bool)row.Cells[7].Value;

                if (personCustomClear.State == ObjectState.New)
                    personCustomClear.Description = GetElevatorNameFromRow(row);
            }
        }

        /// <summary>
        /// Adds one clearance to the right grid and applies read-only rules from its state and the
        /// edit privilege. A positive DoorID or DoorGroupID selects the door grid whatever the
        /// other fields hold. An elevator row needs an elevator part, a floor part and a positive
        /// ScheduleID; a clearance that matches neither case adds no row.
        /// </summary>
        private void FillCustomClearanceDataGrid(PersonnelCustomClearance personCustomClear)
        {
            ObjectKey scheduleKey = new ObjectKey(typeof(ScheduleItem), personCustomClear.ScheduleID);

            int rowIndex = -1;

            if (personCustomClear.DoorID > 0 || personCustomClear.DoorGroupID > 0)
            {
                rowIndex = FillCustomDoorGrid(personCustomClear);

                (this.dataGridViewCustomDoors.Rows[rowIndex]).Tag = personCustomClear;

                ((DataGridViewSelectionCell)this.dataGridViewCustomDoors.Rows[rowIndex].Cells[2]).Value = scheduleKey;
                ((DataGridViewSelectionCell)this.dataGridViewCustomDoors.Rows[rowIndex].Cells[2]).Tag = scheduleKey;

                // Saved clearances cannot change their door or schedule; only the date fields stay
                // open, and only with the privilege.
                if (personCustomClear.State != ObjectState.New)
                {
                    this.dataGridViewCustomDoors.Rows[rowIndex].Cells[1].ReadOnly = true;
                    this.dataGridViewCustomDoors.Rows[rowIndex].Cells[2].ReadOnly = true;
                }

                // Without the edit privilege the whole door grid is read-only, on top of the
                // per-cell settings below.
                this.dataGridViewCustomDoors.ReadOnly = !_hasPrivEditCustomClearance;

                this.dataGridViewCustomDoors.Rows[rowIndex].Cells[4].ReadOnly = !_hasPrivEditCustomClearance;
                this.dataGridViewCustomDoors.Rows[rowIndex].Cells[6].ReadOnly = !_hasPrivEditCustomClearance;

                this.dataGridViewCustomDoors.Rows[rowIndex].Cells[3].ReadOnly = !_hasPrivEditCustomClearance;
                this.dataGridViewCustomDoors.Rows[rowIndex].Cells[5].ReadOnly = !_hasPrivEditCustomClearance;

                ColumnCustomDoorName.ReadOnly = !_hasPrivEditCustomClearance;

            }
            else if ((personCustomClear.ElevatorID > 0 || personCustomClear.ElevatorGroupID > 0) && (personCustomClear.FloorID > 0 || personCustomClear.FloorGroupID > 0) && personCustomClear.ScheduleID > 0)
            {
                // The helper adds the row and fills the elevator, floor and date cells; the Tag
                // and the schedule cell are set here.
                rowIndex = FillCustomElevatorGrid(personCustomClear);

                (this.dataGridViewCustomElevators.Rows[rowIndex]).Tag = personCustomClear;

                this.dataGridViewCustomElevators.ReadOnly = !_hasPrivEditCustomClearance;

                ((DataGridViewSelectionCell)this.dataGridViewCustomElevators.Rows[rowIndex].Cells[4]).Value = scheduleKey;
                ((DataGridViewSelectionCell)this.dataGridViewCustomElevators.Rows[rowIndex].Cells[4]).Tag = scheduleKey;

                // For saved clearances the elevator, floor and schedule cells are locked.
                if (personCustomClear.State != ObjectState.New)
                {
                    this.dataGridViewCustomElevators.Rows[rowIndex].Cells[1].ReadOnly = true;
                    this.dataGridViewCustomElevators.Rows[rowIndex].Cells[3].ReadOnly = true;
                    this.dataGridViewCustomElevators.Rows[rowIndex].Cells[4].ReadOnly = true;
                }

                this.dataGridViewCustomElevators.Rows[rowIndex].Cells[6].ReadOnly = !_hasPrivEditCustomClearance;
                this.dataGridViewCustomElevators.Rows[rowIndex].Cells[8].ReadOnly = !_hasPrivEditCustomClearance;

                this.dataGridViewCustomElevators.Rows[rowIndex].Cells[5].ReadOnly = !_hasPrivEditCustomClearance;
                this.dataGridViewCustomElevators.Rows[rowIndex].Cells[7].ReadOnly = !_hasPrivEditCustomClearance;

            }
        }

        /// <summary>
        /// Adds a door row and fills the group flag, door key and date cells, then returns the new
        /// row index for the caller. A DoorGroupID of 0 or Int32.MinValue counts as unset. For
        /// example, DoorGroupID 0 with DoorID 12 gives a Door key for 12 and an unchecked group
        /// flag.
        /// </summary>
        private int FillCustomDoorGrid(IPersonnelCustomClearance personCustomClear)
        {
            ObjectKey customKey = null;

            bool isGroup = false;

            int rowIndex = this.dataGridViewCustomDoors.Rows.Add();

            if (personCustomClear.DoorGroupID == Int32.MinValue || personCustomClear.DoorGroupID == 0)
            {
                isGroup = false;
                customKey = new ObjectKey(typeof(Door), personCustomClear.DoorID);
            }
            else
            {
                isGroup = true;
                customKey = new ObjectKey(typeof(Group), personCustomClear.DoorGroupID);
            }

            // Column 0 is the group checkbox beside the door cell.
            this.dataGridViewCustomDoors.Rows[rowIndex].Cells[0].Value = isGroup;

            ((DataGridViewSelectionCell)this.dataGridViewCustomDoors.Rows[rowIndex].Cells[1]).Value = customKey;
            ((DataGridViewSelectionCell)this.dataGridViewCustomDoors.Rows[rowIndex].Cells[1]).Tag = customKey;

            this.dataGridViewCustomDoors.Rows[rowIndex].Cells[3].Value = personCustomClear.UseActivationDate;
            this.dataGridViewCustomDoors.Rows[rowIndex].Cells[4].Value = personCustomClear.ActivationDate;

            // A disabled date is still stored in the cell but shown in gray.
            if (personCustomClear.UseActivationDate == false)
                this.dataGridViewCustomDoors.Rows[rowIndex].Cells[4].Style.ForeColor = Color.Gray;

            this.dataGridViewCustomDoors.Rows[rowIndex].Cells[5].Value = personCustomClear.UseExpirationDate;
            this.dataGridViewCustomDoors.Rows[rowIndex].Cells[6].Value = personCustomClear.ExpirationDate;

            if (personCustomClear.UseExpirationDate == false)
                this.dataGridViewCustomDoors.Rows[rowIndex].Cells[6].Style.ForeColor = Color.Gray;

            return rowIndex;

        }

        /// <summary>
        /// Adds an elevator row the same way as the door version, but with two choices: elevator
        /// versus elevator group (columns 0–1) and floor versus floor group (columns 2–3). Dates go
        /// in columns 5–8, and the schedule cell (4) is left for the caller.
        /// </summary>
        private int FillCustomElevatorGrid(IPersonnelCustomClearance personCustomClear)
        {
            ObjectKey customKey = null;

            bool isGroup = false;

            int rowIndex = this.dataGridViewCustomElevators.Rows.Add();

            if (personCustomClear.ElevatorGroupID == Int32.MinValue || personCustomClear.ElevatorGroupID == 0)
            {
                isGroup = false;
                customKey = new ObjectKey(typeof(Elevator), personCustomClear.ElevatorID);
            }
            else
            {
                isGroup = true;
                customKey = new ObjectKey(typeof(Group), personCustomClear.ElevatorGroupID);
            }

            this.dataGridViewCustomElevators.Rows[rowIndex].Cells[0].Value = isGroup;

            ((DataGridViewSelectionCell)this.dataGridViewCustomElevators.Rows[rowIndex].Cells[1]).Value = customKey;
            ((DataGridViewSelectionCell)this.dataGridViewCustomElevators.Rows[rowIndex].Cells[1]).Tag = customKey;

            // Floors use the same rule as elevators: a group ID of 0 or Int32.MinValue means a
            // single floor.
            if (personCustomClear.FloorGroupID == Int32.MinValue || personCustomClear.FloorGroupID == 0)
            {
                isGroup = false;
                customKey = new ObjectKey(typeof(Floor), personCustomClear.FloorID);
            }
            else
            {
                isGroup = true;
                customKey = new ObjectKey(typeof(Group), personCustomClear.FloorGroupID);
            }

            this.dataGridViewCustomElevators.Rows[rowIndex].Cells[2].Value = isGroup;
            ((DataGridViewSelectionCell)this.dataGridViewCustomElevators.Rows[rowIndex].Cells[3]).Value = customKey;
            ((DataGridViewSelectionCell)this.dataGridViewCustomElevators.Rows[rowIndex].Cells[3]).Tag = customKey;

            this.dataGridViewCustomElevators.Rows[rowIndex].Cells[5].Value = personCustomClear.UseActivationDate;
            this.dataGridViewCustomElevators.Rows[rowIndex].Cells[6].Value = personCustomClear.ActivationDate;

            if (personCustomClear.UseActivationDate == false)
                this.dataGridViewCustomElevators.Rows[rowIndex].Cells[6].Style.ForeColor = Color.Gray;

            this.dataGridViewCustomElevators.Rows[rowIndex].Cells[7].Value = personCustomClear.UseExpirationDate;
            this.dataGridViewCustomElevators.Rows[rowIndex].Cells[8].Value = personCustomClear.ExpirationDate;

            if (personCustomClear.UseExpirationDate == false)
                this.dataGridViewCustomElevators.Rows[rowIndex].Cells[8].Style.ForeColor = Color.Gray;

            return rowIndex;
        }

        /// <summary>
        /// Builds "door - schedule" from the row's cell values, e.g. "Lobby - Weekdays". A value
        /// that is not a string makes the cast throw, and that part becomes empty. A null value
        /// also adds nothing, so a row with neither gives " - ".
        /// </summary>
        private string GetDoorNameFromRow(DataGridViewRow row)
        {
            string rowName;

            string doorGroupName;
            try
            {
                doorGroupName = (string)row.Cells[1].Value;
            }
            catch (Exception)
            {
                doorGroupName = String.Empty;
            }

            string scheduleName;
            try
            {
                scheduleName = (string)row.Cells[2].Value;
            }
            catch (Exception)
            {
                scheduleName = String.Empty;
            }

            rowName = doorGroupName + " - " + scheduleName;

            return rowName;
        }

        /// <summary>
        /// Builds "elevator - floor - schedule" from cells 1, 3 and 4, with the same empty fallback
        /// as the door version.
        /// </summary>
        private string GetElevatorNameFromRow(DataGridViewRow row)
        {
            string rowName;

            string elevName;
            try
            {
                elevName = (string)row.Cells[1].Value;
            }
            catch (Exception)
            {
                elevName = String.Empty;
            }

            string floorName;
            try
            {
                floorName = (string)row.Cells[3].Value;
            }
            catch (Exception)
            {
                floorName = String.Empty;
            }

            string scheduleName;
            try
            {
                scheduleName = (string)row.Cells[4].Value;
            }
            catch (Exception)
            {
                scheduleName = String.Empty;
            }

            rowName = elevName + " - " + floorName + " - " + scheduleName;

            return rowName;
        }

        /// <summary>
        /// Rebuilds _numCustomClearances, keyed by "local" or by server machine name. Off a
        /// multi-server setup, or on a non-master server, it stores the queried CustomClearance
        /// count under "local". On the master with a non-global partition it stores 0 under
        /// "local". On the master with a global partition it sets _isGlobalMas and adds every
        /// application server with custClearNum, which is still 0 on that path. This method never
        /// sets _isGlobalMas back to false.
        /// </summary>
        private void GetNumCustomClearances()
        {
            int custClearNum = 0;

            _numCustomClearances.Clear();

            //  One, the client is not on a Enterprise system or if it is, then it must not be on a MAS machine

            if (!ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized || (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && !ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer))
            {
                // A null collection leaves the count at 0.
                IDataServiceCollection col = ClientServerConnection.Instance.FindCollection(typeof(LanneDex.NextGen.Common.SecurityObjects.CustomClearance), null, null, null, CollectionOptions.DiagnosticQuery | CollectionOptions.Coherent) as IDataServiceCollection;

                if (col != null)
                    custClearNum = col.Count;

                _numCustomClearances.Add("local", custClearNum);

                return;
            }

            // Two, the client is on the MAS machine, then continue

            bool isGlobalPartition = CoreAppServerPartitions.GlobalPartitions.Contains(this._ourPersonnelObject.PartitionID);

            // The partition checked is the one of the personnel record being edited.
            if (!isGlobalPartition)
            {
                _numCustomClearances.Add("local", 0);

                return;
            }

            _isGlobalMas = true;

            CoreApplicationServer[] appServers = ApplicationServerClient.Instance.ApplicationServerObjectArray;

            foreach (CoreApplicationServer machine in appServers)
            {
                this._numCustomClearances.Add(machine.MachineName, custClearNum);
            }
        }

        /// <summary>
        /// Removes door rows that have neither a door nor a schedule, dropping their clearance from
        /// the personnel object's container too. A row with only one of the two stops validation:
        /// the door tab is shown, the grid is focused and the row gets error text. Rows removed
        /// before that point stay removed.
        /// </summary>
        private bool ValidateBlankCustomDoorRows()
        {
            DataGridViewRowCollection dataGridViewRows = this.dataGridViewCustomDoors.Rows;
            // The rows are copied to a list first, because removing rows while looping over the
            // live collection would break the loop.
            foreach (DataGridViewRow gridViewRow in dataGridViewRows.Cast<DataGridViewRow>().ToList())
            {
                if (gridViewRow.Cells[1].Value == null && gridViewRow.Cells[2].Value == null)
                {
                    this._ourPersonnelObject.Container.Remove((gridViewRow.Tag as PersonnelCustomClearance));
                    this.dataGridViewCustomDoors.Rows.Remove(gridViewRow);
                }
                else
                {
                    if (gridViewRow.Cells[1].Value == null || gridViewRow.Cells[2].Value == null)
                    {
                        this.personnelTabControl.SelectedTab = this.tabPageCustomClearance;
                        this.tabControlCustomClearance.SelectedTab = this.tabPageCustomDoors;
                        this.dataGridViewCustomDoors.Focus();
                        gridViewRow.ErrorText = Properties.Resources.ClearanceUnfinishedItems;
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Same as the door version, but a row is blank only when the elevator (1), floor (3) and
        /// schedule (4) cells are all empty. A partly filled row is any with at least one of them
        /// empty.
        /// </summary>
        private bool ValidateBlankCustomElevatorRows()
        {
            DataGridViewRowCollection dataGridViewRows = this.dataGridViewCustomElevators.Rows;
            foreach (DataGridViewRow gridViewRow in dataGridViewRows.Cast<DataGridViewRow>().ToList())
            {
                if (gridViewRow.Cells[1].Value == null && gridViewRow.Cells[3].Value == null && gridViewRow.Cells[4].Value == null)
                {
                    this._ourPersonnelObject.Container.Remove((gridViewRow.Tag as PersonnelCustomClearance));
                    this.dataGridViewCustomElevators.Rows.Remove(gridViewRow);
                }
                else
                {
                    if (gridViewRow.Cells[1].Value == null || gridViewRow.Cells[3].Value == null || gridViewRow.Cells[4].Value == null)
                    {
                        this.personnelTabControl.SelectedTab = this.tabPageCustomClearance;
                        this.tabControlCustomClearance.SelectedTab = this.tabPageCustomElevators;
                        this.dataGridViewCustomElevators.Focus();
                        gridViewRow.ErrorText = Properties.Resources.ClearanceUnfinishedItems;
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Checks every pair of distinct door rows whose door and schedule keys in the cell Tags
        /// are equal under ObjectKey.Equals. If both rows use both activation and expiration dates,
        /// the pair is allowed. If any row uses only some of the date flags, the message asks for
        /// all dates. If neither row uses any dates, the pair is a plain duplicate. For example,
        /// two rows for the same door and schedule where one uses both dates and the other none
        /// give MustHaveAllActivationExpiration.
        /// </summary>
        private bool ValidateDuplicateCustomDoorRows()
        {
            DataGridViewRowCollection dataGridViewRows = this.dataGridViewCustomDoors.Rows;

            string errorMessage = "";

            foreach (DataGridViewRow gridViewRow in dataGridViewRows)
            {
                ObjectKey door = gridViewRow.Cells[1].Tag as ObjectKey;
                ObjectKey schedule = gridViewRow.Cells[2].Tag as ObjectKey;
                foreach (DataGridViewRow subRow in dataGridViewRows)
                {
                    if (!subRow.Equals(gridViewRow))
                    {
                        ObjectKey subDoor = subRow.Cells[1].Tag as ObjectKey;
                        ObjectKey subSchedule = subRow.Cells[2].Tag as ObjectKey;

                        // Only pairs where the inner row has both keys set are compared.
                        if (!(subDoor == null) && !(subSchedule == null) && (!(subDoor == null) && !(subSchedule == (ObjectKey)null)) && (subDoor.Equals((object)door) && subSchedule.Equals((object)schedule)))
                        {
                            // All four flags must be true for a shared door and schedule to pass.
                            if ((bool)gridViewRow.Cells[3].Value && (bool)gridViewRow.Cells[5].Value && ((bool)subRow.Cells[3].Value && (bool)subRow.Cells[5].Value))
                            {
                                // Rows limited by both activation and expiration dates may share door and schedule.
                            }
                            else
                            {
                                if ((bool)gridViewRow.Cells[3].Value || (bool)gridViewRow.Cells[5].Value || ((bool)subRow.Cells[3].Value || (bool)subRow.Cells[5].Value))
                                    errorMessage = Properties.Resources.MustHaveAllActivationExpiration;
                                else
                                    errorMessage = Properties.Resources.ClearanceItemDuplicated;
                            }

                            // errorMessage stays empty in the allowed case, so only a rejected
                            // pair reports: the error goes on the inner row and the method stops.
                            if (errorMessage != "")
                            {
                                this.personnelTabControl.SelectedTab = this.tabPageCustomClearance;
                                this.tabControlCustomClearance.SelectedTab = this.tabPageCustomDoors;
                                this.dataGridViewCustomDoors.Focus();
                                subRow.ErrorText = errorMessage;
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }
    }
}
