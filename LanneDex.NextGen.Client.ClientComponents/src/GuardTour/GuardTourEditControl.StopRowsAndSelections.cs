/*
 * Fills and maintains the guard tour stop grid. Each GuardTourStop sits in its row's Tag and is
 * copied into the cells for order, name, description, device type, device selection, min/max time,
 * duress input and notification count. Reordering swaps the CheckInOrder of two stops, rewrites
 * both rows, then sorts the grid by the stop order column. Device selection cells get a where
 * clause built for each device type from server queries, and the duress combo lists inputs on the
 * stop's controller that neither other tours nor this tour already use. _inputDuressPairs and the
 * cached input ID list carry state between rows, and CheckControls re-derives button and
 * first-stop control state after changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using CCUREIDCommons;
using Infragistics.Win.UltraWinExplorerBar;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.NavigationFramework;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ResourceUtility;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using Resources = LanneDex.NextGen.Client.ClientComponents.Properties.Resources;

namespace LanneDex.NextGen.Client.ClientComponents.GuardTour
{
    using GuardTour = LanneDex.NextGen.Common.SecurityObjects.GuardTour;
	public partial class GuardTourEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ICrossfireUserControl, ISupportedCommonTabs
	{
        private void MoveCurrentStop(bool up)
        {
            // if no row in data grid, return
            if (dataGridViewTourStops.RowCount == 0)
            {
                return;
            }

            // 1 if we're moving up, -1 if we're moving down
            int diff = (up) ? 1 : -1;

            // diff is subtracted from the current index to find the neighbour, so moving row 3 up
            // swaps with row 2 and moving it down swaps with row 4; the bounds check stops row 0
            // moving up and the last row moving down.
            int row = dataGridViewTourStops.CurrentRow.Index;
            if (((row - diff) < 0) || ((row - diff) >= dataGridViewTourStops.Rows.Count))
            {
                // can't move up the first one or down the last one
                return;
            }

            GuardTourStop gscur = dataGridViewTourStops.Rows[row].Tag as GuardTourStop;
            GuardTourStop gsnext = dataGridViewTourStops.Rows[row - diff].Tag as GuardTourStop;

            dataGridViewTourStops.CurrentCell = dataGridViewTourStops.Rows[row].Cells[0];

            // CheckInOrder is 1-based and matches row index plus one, so moving the stop at row 3
            // up changes its order from 4 to 3 and the neighbour's from 3 to 4.
            gscur.CheckInOrder = gscur.CheckInOrder - diff;
            gsnext.CheckInOrder = gsnext.CheckInOrder + diff;

            // put the data back on the rows before resorting (since sorting gets rid of the modified tag
            // and what data is in there.
            // up the row data to it's proper spot is easiest as where it lands after sorting
            CopyDataToRow(gscur, gscur.CheckInOrder - 1);
            // Each stop is written into the row at its new order minus one, so the two rows
            // exchange contents and Tags before the sort runs.
            CopyDataToRow(gsnext, gsnext.CheckInOrder - 1);

            // sort the rows by stop order, after we have set them.
            dataGridViewTourStops.Sort(dataGridViewTourStops.Columns[ColumnStopOrder.Name], System.ComponentModel.ListSortDirection.Ascending);

            // We have to reset the current cell after the sort, otherwise, the current row is the
            // highlited row, which it shouldn't be because the row was moved, but the row that
            // the moved row replaced is highlighted and not the right row.
            // change the current row to the new location of the row
            dataGridViewTourStops.CurrentCell = dataGridViewTourStops.Rows[row - diff].Cells[0];

            // Button and first-stop control state depends on which stop is now in row 0, so it is
            // recomputed after the move.
            CheckControls();
        }

        /// <summary>
        /// Copies the data from a GuardTourStop into a Data Grid View row for display.
        /// </summary>
        /// <param name="gts">The stop to display</param>
        /// <param name="rowIndex">The index of the row that receives the data</param>
        private void CopyDataToRow(GuardTourStop gts, int rowIndex)
        {
            // A null stop or a row index past the end leaves the grid untouched.
            if (gts == null)
            {
                return;
            }
            if (rowIndex >= dataGridViewTourStops.Rows.Count)
            {
                return;
            }
            DataGridViewRow dgvr = dataGridViewTourStops.Rows[rowIndex];
            // The Tag must be set before SetupDuressSelection runs, because that method reads the
            // stop back from row.Tag to build the duress list.
            dgvr.Tag = gts;

            dgvr.Cells[0].Value = gts.CheckInOrder;
            dgvr.Cells[1].Value = gts.Name;
            dgvr.Cells[2].Value = gts.Description;
            // _deviceTypes is indexed by the numeric value of the device type enum, so it needs
            // one display entry for every enum value in use.
            dgvr.Cells[3].Value = _deviceTypes[(int) gts.DeviceType];

            // The selection cell's object type and where clause are set before its value is
            // assigned, so the key below is read against the right type.
            SetupDeviceNameSelection(gts, dgvr);

            // load previously loaded stuff
            ObjectKey objKey = null;
            // If the ObjectKey constructor throws for the stored class type and ID, the exception
            // is swallowed and the selection cell keeps whatever it held.
            try
            {
                objKey = new ObjectKey(gts.DeviceClassType, gts.DeviceID);
            }
            catch (Exception) { }

            if (objKey != null)
            {
                ((DataGridViewSelectionCell)dgvr.Cells[4]).Value = objKey;
                dgvr.Cells[4].Tag = objKey;
            }

            // The time cells come either from the tour-wide random range controls or from this
            // stop's own min and max times.
            SetupCompletitionTime(gts, dgvr);

            SetupDuressSelection(gts, dgvr);
            if (gts.DeviceType == GuardTourStopDeviceType.Input)
            {
                // A new input stop inherits the duress input last remembered for the same input
                // device, and the pair is then stored again for later rows.
                if (gts.State == ObjectState.New)
                {
                    gts.DuressDeviceID = GetInputDuressPairValue(gts.DeviceID);
                }
                UpdateInputDuressPair(gts);
            }
            // The combo item whose value equals the duress ID is selected; if none of the items
            // matches, the cell value is left as it was.
            if (gts.DeviceType == GuardTourStopDeviceType.Input && gts.DuressDeviceID > 0)
            {
                DataGridViewComboBoxCell comboCell = dgvr.Cells[7] as DataGridViewComboBoxCell;
                foreach (ComboBoxItem comboItem in comboCell.Items)
                {
                    if ((int)comboItem.Value == gts.DuressDeviceID)
                    {
                        comboCell.Value = comboItem;
                        break;
                    }
                }
            }
            else
            {
                dgvr.Cells[7].Value = null;
            }
            int count = CountStopNotifications(gts);
            // A stop with three live notifications shows "3  •••" in the last column.
            string countString = count.ToString() + "  •••";
            dgvr.Cells[8].Value = countString;
		}

        private int GetInputDuressPairValue(int inputID)
        {
            // An input with no remembered pairing yields 0, which matches the value of the empty
            // item in the duress combo.
            if (_inputDuressPairs.ContainsKey(inputID))
            {
                return _inputDuressPairs[inputID];
            }
            return 0;
        }
        private void UpdateInputDuressPair(GuardTourStop gts)
        {
            // The pair is keyed by the stop's input device ID and overwritten on each call; a
            // duress ID of zero or less is stored as 0.
            if (gts != null)
            {
                if (gts.DuressDeviceID > 0)
                {
                    _inputDuressPairs[gts.DeviceID] = gts.DuressDeviceID;
                }
                else
                {
                    _inputDuressPairs[gts.DeviceID] = 0;
                }
            }
        }
        private void SetupDuressSelection2(GuardTourStop gts, DataGridViewRow dgvr)
        {
            // This repeats the list rebuild and combo selection done in CopyDataToRow, without
            // copying any other cell or touching the pair map.
            SetupDuressSelection(gts, dgvr);

            if (gts.DeviceType == GuardTourStopDeviceType.Input && gts.DuressDeviceID > 0)
            {
                DataGridViewComboBoxCell comboCell = dgvr.Cells[7] as DataGridViewComboBoxCell;
                foreach (ComboBoxItem comboItem in comboCell.Items)
                {
                    if ((int)comboItem.Value == gts.DuressDeviceID)
                    {
                        comboCell.Value = comboItem;
                        break;
                    }
                }
            }
         
        }
        private void SetupDeviceNameSelection(GuardTourStop gts, DataGridViewRow row)
        {
            DataGridViewSelectionCell selectionCell = null;

            selectionCell = row.Cells[4] as DataGridViewSelectionCell;

            // Both video types use door objects with the same reader filters as door in and door
            // out, the two elevator types use elevator objects, and any other type falls back to a
            // door-in selection.
            switch (gts.DeviceType)
            {
                case GuardTourStopDeviceType.VideoIn:
                    selectionCell.ObjectType = typeof(Door);
                    selectionCell.WhereClause = BuildDoorSelection(GuardTourStopDeviceType.VideoIn);
                    break;
                case GuardTourStopDeviceType.VideoOut:
                    selectionCell.ObjectType = typeof(Door);
                    selectionCell.WhereClause = BuildDoorSelection(GuardTourStopDeviceType.VideoOut);
                    break;
                case GuardTourStopDeviceType.DoorIn:
                    selectionCell.ObjectType = typeof(Door);
                    selectionCell.WhereClause = BuildDoorSelection(GuardTourStopDeviceType.DoorIn);
                    break;
                case GuardTourStopDeviceType.DoorOut:
                    selectionCell.ObjectType = typeof(Door);
                    selectionCell.WhereClause = BuildDoorSelection(GuardTourStopDeviceType.DoorOut);
                    break;
                case GuardTourStopDeviceType.Elevator2Card:
                    selectionCell.ObjectType = typeof(Elevator);
                    selectionCell.WhereClause = BuildElevatorSelection(GuardTourStopDeviceType.Elevator2Card);
                    break;
                case GuardTourStopDeviceType.Elevator3Card:
                    selectionCell.ObjectType = typeof(Elevator);
                    selectionCell.WhereClause = BuildElevatorSelection(GuardTourStopDeviceType.Elevator3Card);
                    break;
                case GuardTourStopDeviceType.Input:
                    selectionCell.ObjectType = typeof(Input);
                    // where clause built on the fly, because inputs can not be excluded at the same time.
                    selectionCell.WhereClause = BuildInputSelection(gts);
                    break;
                default:
                    selectionCell.ObjectType = typeof(Door);
                    selectionCell.WhereClause = BuildDoorSelection(GuardTourStopDeviceType.DoorIn);
                    break;
            }

        }
        private void SetupDuressSelection(GuardTourStop gts, DataGridViewRow row)
        {
            List<ComboBoxItem> available_ids = new List<ComboBoxItem>();

            // Cell 7 is expected to be a combo box cell. For non-input stops it is disabled and
            // cleared, and the item list is not rebuilt.
            DataGridViewComboBoxCell comboCell = row.Cells[7] as DataGridViewComboBoxCell;

            if (gts.DeviceType != GuardTourStopDeviceType.Input)
            {
                DisableCell(row.Cells[7], true);
                comboCell.Value = null;
                return;
            }
            DisableCell(row.Cells[7], false);

            // The item list is rebuilt on every call. It starts with an empty item of value 0,
            // meaning no duress input, followed by the available inputs.
            available_ids = GetAvailableDuressIDs(row.Tag as GuardTourStop);

            int width = 0;
            comboCell.Items.Clear();
            ComboBoxItem noneItem = new ComboBoxItem("", 0);
            comboCell.Items.Add(noneItem);

            foreach (ComboBoxItem comboItem in available_ids)
            {
                comboCell.Items.Add(comboItem);
                if (comboItem.Text.Length > width)
                {
                    width = comboItem.Text.Length;
                }
            }
            // courier new char size of 6 pixels for 1 letter...
            comboCell.DropDownWidth = width * 6 + 7;
        }
        private void SetupCompletitionTime(GuardTourStop gts, DataGridViewRow row)
        {
            bool randomRange;
            // In random mode every row shows the same tour-wide min and max from the numeric
            // controls, and both time cells are disabled.
            if (radioButtonRandom.Checked)
            {
                randomRange = true;
            }
            else
            {
                randomRange = false;
            }
            
            if (randomRange)
            {

                int hour = (int)numericUpTourStopRandomMinHour.Value;
                int minute = (int)numericUpTourStopRandomMinMin.Value;
                // Only the time part is used, so the date is fixed to 1 January 2000.
                DateTime dtmin = new DateTime(2000, 1, 1, hour, minute, 0);

                hour = (int)numericUpTourStopRandomMaxHour.Value;
                minute = (int)numericUpTourStopRandomMaxMin.Value;
                DateTime dtmax = new DateTime(2000, 1, 1, hour, minute, 0);

                row.Cells[5].Value = dtmin;
                row.Cells[6].Value = dtmax;

                DisableCell(row.Cells[5], randomRange);
                DisableCell(row.Cells[6], randomRange);

                return;
            }


            // MinStopTime is in seconds. For example, 5400 gives 1 hour, leaves 1800 seconds, and
            // gives 30 minutes, so 01:30 is shown; leftover seconds are dropped.
            long TotalSeconds = gts.MinStopTime;
            int iHours = (int)(TotalSeconds / (60 * 60));
            // remove hours
            TotalSeconds = TotalSeconds - (iHours * (60 * 60));
            int iMinutes = (int)(TotalSeconds / 60);

            // Both times must stay under 24 hours, because the DateTime constructor throws for an
            // hour above 23.
            DateTime dtMinTime = new DateTime(2000, 1, 1, iHours, iMinutes, 0);

            // A max time of zero or less is shown as 23:59.
            if (gts.MaxStopTime <= 0)
            {
                iHours = 23;
                iMinutes = 59;
            }
            else
            {

                TotalSeconds = gts.MaxStopTime;
                iHours = (int)(TotalSeconds / (60 * 60));
                TotalSeconds = TotalSeconds - (iHours * (60 * 60));
                iMinutes = (int)(TotalSeconds / 60);
            }

            DateTime dtMaxTime = new DateTime(2000, 1, 1, iHours, iMinutes, 0);

            row.Cells[5].Value = dtMinTime;
            row.Cells[6].Value = dtMaxTime;
            // randomRange is false here, so both time cells are passed false and left editable.
            DisableCell(row.Cells[5], randomRange);
            DisableCell(row.Cells[6], randomRange);
        }

        private int RemoveEmptyStopNotifications(GuardTourStop gs)
        {
            int cnt = 0;

            // Only IActionItem entries in the stop's container are considered. Those without a
            // SourceType are marked for deletion, and the rest are counted and returned.
            ICollection<IDataServiceObject> col = gs.Container;
            if (col.Count > 0)
            {
                foreach (IDataServiceObject obj in col)
                {
                    IActionItem ai = obj as IActionItem;
                    if (ai != null)
                    {
                        if (ai.SourceType == null)
                        {
                            ai.MarkForDeletion = true;
                        }
                        else
                        {
                            cnt += 1;
                        }
                    }
                }
            }

            return cnt;
        }
        /// <summary>
        /// This counts the same items RemoveEmptyStopNotifications keeps, and also skips any
        /// already marked for deletion, so the number shown matches what will remain after cleanup.
        /// </summary>
        private int CountStopNotifications(GuardTourStop gs)
        {
            int cnt = 0;

            ICollection<IDataServiceObject> col = gs.Container;
            if (col.Count > 0)
            {
                foreach (IDataServiceObject obj in col)
                {
                    IActionItem ai = obj as IActionItem;
                    if (ai != null)
                    {
                        if (ai.SourceType != null && ai.MarkForDeletion != true)
                        {
                            cnt += 1;
                        }
                    }
                }
            }
            return cnt;
        }

        private void CheckControls()
        {
            if (dataGridViewTourStops.Rows.Count > 0)
            {
                // The time and duress columns can be edited only when the user has edit privilege
                // and the control is not read-only.
                ColumnStopMaxTime.ReadOnly = (!_hasPrivEdit || _isReadOnly) ? true : false;
                ColumnStopMinTime.ReadOnly = (!_hasPrivEdit || _isReadOnly) ? true : false;
                ColumnStopDuress.ReadOnly = (!_hasPrivEdit || _isReadOnly) ? true : false;

                // The stop in row 0 decides the first-stop controls. Device types whose enum value
                // is below Input allow reader-one initiation; Input and anything after it disable
                // these controls and clear their values.
                GuardTourStop gts = dataGridViewTourStops.Rows[0].Tag as GuardTourStop;
                if ((int)gts.DeviceType < (int)GuardTourStopDeviceType.Input)
                {
                    checkBoxTourStopReaderOneInitiates.Enabled = (_hasPrivEdit && !_isReadOnly) ? true : false;
                    selectionControl1stStopActive.Enabled = (_hasPrivEdit && !_isReadOnly) ? true : false;
                    label1stStopActive.Enabled = (_hasPrivEdit && !_isReadOnly) ? true : false;
                }
                else
                {
                    checkBoxTourStopReaderOneInitiates.Enabled = false;
                    checkBoxTourStopReaderOneInitiates.Checked = false;

                    selectionControl1stStopActive.Enabled = false;
                    selectionControl1stStopActive.Value = null;
                    selectionControl1stStopActive.ResetText();
                    label1stStopActive.Enabled = false;
                    
                }


                if (!btnRemoveGuardTourStops.Enabled)
                {
                    // Remove is available whenever at least one row exists.
                    btnRemoveGuardTourStops.Enabled = true;
                }

                // Up and down need at least two rows. They are always switched together, based on
                // the up button's current state.
                if (dataGridViewTourStops.Rows.Count > 1)
                {
                    if (!btnUpGuardTourStops.Enabled)
                    {
                        btnUpGuardTourStops.Enabled = true;
                        btnDownGuardTourStops.Enabled = true;
                    }
                }
                else
                {
                    if (btnUpGuardTourStops.Enabled)
                    {
                        btnUpGuardTourStops.Enabled = false;
                        btnDownGuardTourStops.Enabled = false;
                    }
                }

                // Add is disabled once _totalStops reaches TOTAL_NUMBER_OF_STOPS. When the grid is
                // empty, the add button is left as it is.
                if (_totalStops >= TOTAL_NUMBER_OF_STOPS)
                {
                    if (btnAddGuardTourStops.Enabled)
                    {
                        btnAddGuardTourStops.Enabled = false;
                    }
                }
                else
                {
                    if (!btnAddGuardTourStops.Enabled)
                    {
                        btnAddGuardTourStops.Enabled = true;
                    }
                }
            }
            else
            {
                // With no rows there is no first stop, so the reader-one controls are disabled and
                // cleared, along with remove, up and down.
                checkBoxTourStopReaderOneInitiates.Enabled = false;
                checkBoxTourStopReaderOneInitiates.Checked = false;

                selectionControl1stStopActive.Enabled = false;
                selectionControl1stStopActive.Value = null;
                selectionControl1stStopActive.ResetText();
                label1stStopActive.Enabled = false;

                if (btnRemoveGuardTourStops.Enabled)
                {
                    btnRemoveGuardTourStops.Enabled = false;
                    btnUpGuardTourStops.Enabled = false;
                    btnDownGuardTourStops.Enabled = false;
                }
            }
        }

        private string BuildDoorSelection(GuardTourStopDeviceType devType)
        {
            string wc = BaseDoorWhereClause;
            // Door-in and video-in stops need a door with an in reader, and door-out and video-out
            // stops need a door with an out reader.
            if (devType == GuardTourStopDeviceType.DoorIn ||
                devType == GuardTourStopDeviceType.VideoIn)
            {
                wc += " AND InReaderID > 0";
            }
            else if (devType == GuardTourStopDeviceType.DoorOut ||
                devType == GuardTourStopDeviceType.VideoOut)
            {
                wc += " AND OutReaderID > 0";
            }

            // we only need to exclude doors from the 1st stop for now
            List<int> list = GetReader1IDs(GuardTourStopDeviceType.DoorIn, GuardTourStopDeviceType.VideoOut);

            if (list != null && list.Count > 0)
            {
                foreach (int id in list)
                {
                    wc += " AND ObjectID != ";
                    wc += id.ToString();
                }
            }

            return wc;
        }
        private string BuildInputSelection(GuardTourStop gts, int noLongerExcludedID = 0, int nowExcludedID = 0)
        {
            // The allowed input ID list is loaded from the server once and then changed in place;
            // the where clause string is rebuilt only when the list changed during this call.
            bool needNew = false;

            // if there is a stop that initiates the tour,
            // then the inputs for that stop are excluded from all other stop selections

            // get what inputs are being used as reader 1 initiators
            if (_includedInputIDs == null)
            {
                object[] objarr = GetGuardTourStopInputs();
                _includedInputIDs = new List<int>(objarr.Cast<int>());
                needNew = true;
            }

            // the include excluded id is inputs that are excluded from use as a stop's input
            if (noLongerExcludedID > 0)
            {
                if (!_includedInputIDs.Contains(noLongerExcludedID))
                {
                    // An input that is no longer excluded is added back to the allowed list,
                    // unless it is already there.
                    _includedInputIDs.Add(noLongerExcludedID);
                    needNew = true;
                }
            }
            if (nowExcludedID > 0)
            {
                if (_includedInputIDs.Contains(nowExcludedID))
                {
                    // An input that is now excluded is removed from the allowed list, but only if
                    // it was present.
                    _includedInputIDs.Remove(nowExcludedID);
                    needNew = true;
                }
            }


            if (needNew)
            {
                _inputsIncludedFromWhereClause = BaseInputWhereClause;
                if (_includedInputIDs != null && _includedInputIDs.Count > 0)
                {
                    // With allowed IDs 5 and 9 this appends " AND (ObjectID = 5 OR ObjectID = 9)"
                    // to the base clause; an empty list leaves just the base clause.
                    _inputsIncludedFromWhereClause += " AND (";
                    int cnt = _includedInputIDs.Count;
                    foreach (int id in _includedInputIDs)
                    {
                        _inputsIncludedFromWhereClause += "ObjectID = ";
                        _inputsIncludedFromWhereClause += id.ToString();
                        cnt--;
                        if (cnt > 0)
                        {
                            _inputsIncludedFromWhereClause += " OR ";
                        }
                    }
                    _inputsIncludedFromWhereClause += ")";
                }
            }
            // If nothing changed, the clause cached from an earlier call is returned as it is.
            return _inputsIncludedFromWhereClause;
        }
        private string BuildElevatorSelection(GuardTourStopDeviceType devType)
        {
            string wc = BaseElevatorWhereClause;
            if (devType == GuardTourStopDeviceType.Elevator3Card)
            {
                // Three-card elevators need more than one input in use; two-card elevators take
                // the base clause alone.
                wc += " AND InputsUsed > 1";
            }

            // we only need to exclude elevators from the 1st stop for now
            List<int> list = GetReader1IDs(GuardTourStopDeviceType.Elevator2Card, GuardTourStopDeviceType.Elevator3Card);

            if (list != null && list.Count > 0)
            {
                foreach (int id in list)
                {
                    wc += " AND ObjectID != ";
                    wc += id.ToString();
                }
            }

            return wc;
        }

        /// <summary>
        /// Gets the device IDs of the first stops of tours that are initiated by reader 1,
        /// where the stop is of any of the types between min and max.
        /// </summary>
        /// <param name="min">The minimum stop type</param>
        /// <param name="max">The maximum stop type</param>
        private List<int> GetReader1IDs(GuardTourStopDeviceType min, GuardTourStopDeviceType max)
        {
            List<int> list = new List<int>();
            CollectionCriteria cCriteria = new CollectionCriteria();
            cCriteria.TypeFullName = typeof(GuardTour).FullName;
            // Every tour with reader-one initiation is fetched, and then one server lookup per
            // tour finds its first stop.
            cCriteria.WhereClause = "Reader1Initiates != 0";
            cCriteria.Arguments = null;
            cCriteria.Properties = new string[] { "ObjectID" };


            IDataServiceCollection coll = ClientServerConnection.Instance.FindCollection(cCriteria) as IDataServiceCollection;

            if (coll != null && coll.Count > 0)
            {
                int key;
                object value = null;
                string wc = "TourID = ? and CheckInOrder = ? AND (DeviceType >= ? AND DeviceType <= ?)";
                // The argument array is reused across tours: only the tour ID in oa[0] changes,
                // while check-in order 1 and the inclusive type range stay fixed.
                object[] oa = new object[] {0, 1, (int)min, (int)max };
                foreach (System.Data.DataRow dr in coll.DataTable.Rows)
                {
                    value = dr["ObjectID"];
                    // Rows whose ObjectID is not an int are skipped, as are tours whose first stop
                    // falls outside the type range.
                    if (value is Int32)
                    {
                        key = (int)value;
                        oa[0] = key;
                        GuardTourStop gs = ClientServerConnection.Instance.FindObject(typeof(GuardTourStop), wc, oa, false) as GuardTourStop;
                        if (gs != null)
                        {
                            list.Add(gs.DeviceID);
                        }

                    }
                }
            }

            return list;


        }
        /// <summary>
        /// Gets the input IDs available to stops of this tour, leaving out the inputs used as duress devices in this tour.
        /// </summary>
        private object[] GetGuardTourStopInputs()
        {
            object[] objs = new object[0];

            GetGuardTourStopInputs_SP gtsSP = new GetGuardTourStopInputs_SP(_tourID , (int) GuardTourStopDeviceType.Input);
            try
            {
                // The stored procedure is given this tour's ID and the Input device type, and
                // returns rows with an ObjectID column.
                ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(IDataServiceEngine).FullName, "ExecuteStoredProcedure", new object[] { gtsSP });
                gtsSP = result.OperationResult as GetGuardTourStopInputs_SP;



                if (gtsSP.DataReturn != null)
                {
                    objs = gtsSP.DataReturn.Select(t => t["ObjectID"]).ToArray();
                }

            }
            catch (Exception ex)
            {
                string err_msg = string.Format(CultureInfo.CurrentCulture, Resources.GetGuardTourStopInputsErr, ex.Message);
                MessageBox.Show(err_msg, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            List<int> exclude = new List<int>();
            // Inputs already chosen as duress devices by this tour's stops are removed. The Cast
            // to int expects every ObjectID to be a boxed int.
            GetThisTourInputIDs(ref exclude, false);
            objs = objs.Cast<int>().Except(exclude).Cast<object>().ToArray();
            return objs;
        }

        /// <summary>
        /// This method takes the currently selected INPUT device for the shown GuardTourStop,
        /// the inputs in the controller shown. The inputs are checked if they are already a duress pair in another GuardTour.
        /// Or are used in the currently shown GuardTour
        /// </summary>
        /// <param name="gts">The GuardTourStop being shown</param>
        /// <returns>A List of ComboBoxItems containing the text name of the input and its object ID</returns>
        private List<ComboBoxItem> GetAvailableDuressIDs(GuardTourStop gts)
        {
            List<ComboBoxItem> combo_list = new List<ComboBoxItem>();

            // A null stop or a non-input stop gets an empty list.
            if (gts == null)
            {
                return combo_list;
            }

            if (gts.DeviceType != GuardTourStopDeviceType.Input)
            {
                return combo_list;
            }

            // The exclusion list holds the input and duress IDs from other tours' input stops,
            // plus the input devices used by this tour's stops.
            List<int> exclude = new List<int>();
            GetOtherTourInputIDs(ref exclude);
            GetThisTourInputIDs(ref exclude, true);

            // this stop's duress device ought be available in this stop's combobox
            if (gts.DuressDeviceID > 0 && exclude.Contains(gts.DuressDeviceID))
            {
                exclude.Remove(gts.DuressDeviceID);
            }

            ObjectKey key = new ObjectKey(typeof(Input), gts.DeviceID);
            Input input = ClientServerConnection.Instance.FindObject(key, false) as Input;
            // Candidates are unowned inputs on the same controller and class as the stop's input,
            // other than the stop's own input. If that input cannot be found, the list stays
            // empty.
            if (input != null)
            {
                CollectionCriteria cCriteria = new CollectionCriteria();
                cCriteria.TypeFullName = typeof(Input).FullName;
                cCriteria.WhereClause = "OwnerID = 0 AND ControllerID = ?  and ControllerClassType = ? AND ObjectID != ?";
                cCriteria.Arguments = new object[] { input.ControllerID, input.ControllerClassType.FullName, gts.DeviceID };
                cCriteria.Properties = new string[] { "ObjectID", "Name" };
                IDataServiceCollection coll = ClientServerConnection.Instance.FindCollection(cCriteria) as IDataServiceCollection;

                if (coll != null && coll.Count > 0)
                {
                    ComboBoxItem cbitem;
                    int inputObjID;
                    string name = "";
                    
                    foreach (System.Data.DataRow dr in coll.DataTable.Rows)
                    {
                        inputObjID = (int)dr["ObjectID"];
                        if (!exclude.Contains(inputObjID))
                        {
                            name = (string)dr["name"];
                            cbitem = new ComboBoxItem(name, inputObjID);
                            combo_list.Add(cbitem);
                        }
                    }
                }
            }

            return combo_list;
        }
        private void GetOtherTourInputIDs(ref List<int> inputIDs)
        {
            // Only input-type stops belonging to tours other than _tourID are read, with just
            // their device and duress IDs.
            int tourIDtoExclude = _tourID;
            CollectionCriteria cCriteria = new CollectionCriteria();
            cCriteria.TypeFullName = typeof(GuardTourStop).FullName;
            cCriteria.WhereClause = "TourID != ? AND DeviceType = ?";
            cCriteria.Arguments = new object[] { tourIDtoExclude, (int)GuardTourStopDeviceType.Input };
            cCriteria.Properties = new string[] { "DeviceID", "DuressDeviceID" };

            IDataServiceCollection coll = ClientServerConnection.Instance.FindCollection(cCriteria) as IDataServiceCollection;

            if (coll != null && coll.Count > 0)
            {
                int id;
                object value = null;

                foreach (System.Data.DataRow dr in coll.DataTable.Rows)
                {
                    value = dr["DeviceID"];
                    // Non-int values such as database nulls are skipped. The duress ID is read
                    // only when the row's device ID is an int, and duplicates are never added.
                    if (value is Int32)
                    {
                        id = (int)value;
                        if (!inputIDs.Contains(id))
                        {
                            inputIDs.Add(id);
                        }

                        value = dr["DuressDeviceID"];
                        if (value is Int32)
                        {
                            id = (int)value;
                            if (!inputIDs.Contains(id))
                            {
                                inputIDs.Add(id);
                            }
                        }   
                    }
                }

            }


        }
        private void GetThisTourInputIDs(ref List<int> inputIDs, bool checkingStops)
        {
            GuardTourStop gts = null;
            // Stops marked for deletion and non-input stops in the loaded tour are ignored.
            foreach (object obj in _guardTourObject.Container)
            {
                gts = obj as GuardTourStop;
                if (gts != null && !gts.MarkForDeletion && gts.DeviceType == GuardTourStopDeviceType.Input)
                {
                    // checking another stop and adding the options to this stop
                    if (checkingStops)
                    {
                        if (!inputIDs.Contains(gts.DeviceID))
                        {
                            inputIDs.Add(gts.DeviceID);
                        }
                    }
                    // we're checking another duress selection and adding to this one
                    else
                    {
                        if (gts.DuressDeviceID > 0 && !inputIDs.Contains(gts.DuressDeviceID))
                        {
                            inputIDs.Add(gts.DuressDeviceID);
                        }
                    }
                }
            }
        }
        
    }
}
