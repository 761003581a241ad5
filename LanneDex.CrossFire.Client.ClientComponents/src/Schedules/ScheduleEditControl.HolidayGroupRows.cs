/*
 * Manages the holiday-group rows of the schedule editor's two grids, the do-not-activate grid and
 * the activate-schedule-only grid. Each row carries a LocalTimeInterval in its Tag and a
 * HolidayGroupChoice in its first cell's Tag. Group ids are resolved to names and object keys
 * through the shared _holidayGroups list, so that list must be filled
 * (RetrieveHolidayGroupChoices) before rows are added or looked up. Rows are appended or inserted
 * at a sorted position, and the sort column and direction fields drive both the insert position
 * and header-click sorting. A selection validation keeps a group from sitting in both grids, and
 * the copy method moves an edited interval into the data service TimeInterval.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponents.Properties;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using DataGridView = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;


namespace LanneDex.CrossFire.Client.ClientComponents.Schedules
{
    public partial class ScheduleEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        #region Privates
        /// <summary>
        /// Start time, duration and all seven weekday flags are overwritten unconditionally, so the
        /// data service object ends up mirroring the grid row for everything except the holiday
        /// group, which is guarded below.
        /// </summary>
        private void CopyLocalTimeIntervalToDataServiceObject(LocalTimeInterval localTimeInterval, TimeInterval timeInterval)
        {
            timeInterval.StartTimeAsDateTime = localTimeInterval.StartTimeAsDateTime;
            timeInterval.DurationTime = localTimeInterval.Duration;
            timeInterval.Monday = localTimeInterval.Monday;
            timeInterval.Tuesday = localTimeInterval.Tuesday;
            timeInterval.Wednesday = localTimeInterval.Wednesday;
            timeInterval.Thursday = localTimeInterval.Thursday;
            timeInterval.Friday = localTimeInterval.Friday;
            timeInterval.Saturday = localTimeInterval.Saturday;
            timeInterval.Sunday = localTimeInterval.Sunday;

            // We don't want to set the holiday group id unless one is set as a selection.  Reason
            // being we don't want to null it out, if set previously, when editing in 'no holiday'
            // selection mode.
            if (localTimeInterval.HolidayGroupId > 0)
            {
                timeInterval.HolidayGroupId = localTimeInterval.HolidayGroupId;
            }
        }

        private DataGridViewSelectionColumn GetDoNotActivateDataGridViewHolidayGroupColumn()
        {
            // The cast throws InvalidCastException if the column found under that name is not a
            // DataGridViewSelectionColumn.
            return (DataGridViewSelectionColumn) doNotActivateDataGridView.Columns[DoNotActivateHolidayGroupColumn];
        }

        private DataGridViewSelectionColumn GetActivateOnlyDataGridViewHolidayGroupColumn()
        {
            // Same cast rule as the do-not-activate accessor, applied to the activate-only grid's
            // holiday group column.
            return (DataGridViewSelectionColumn) activateSchedOnlyDataGridView.Columns[ActivateOnlyHolidayGroupColumn];
        }

        /// <summary>
        /// Performs a validation of data grid view row selections from one data grid view to the
        /// other to make sure schedules activate only and do not activate time specifications do not
        /// overlap, i.e. their holiday groups should not overlap.  This function assumes there
        /// was only one way the update occurred (i.e. from do not activate to activate only or vice versa). 
        /// </summary>
        /// <param name="validateRowIndex">Row index of current data grid view.</param>
        /// <param name="otherDataGridView">Reference to non-current data grid view.</param>
        /// <returns>True if row selection validation was performed and rejected.  False, otherwise.</returns>
        private bool PerformDataViewGridHolidayGroupSelectionValidation(
            int validateRowIndex,
            string holidayGroupName,
            DataGridView currentDataGridView,
            DataGridView otherDataGridView,
            string validationWarningMesssage,
            DataGridViewTypes dataGridViewType)
        {
            // Bad arguments, or an empty other grid, return false, which the caller reads as "not
            // rejected", so the selection stands with no conflict check and no prompt.
            if (otherDataGridView == null ||
                otherDataGridView.Rows.Count == 0 ||
                validateRowIndex < 0 ||
                validateRowIndex > currentDataGridView.Rows.Count - 1 ||
                holidayGroupName == null ||
                validationWarningMesssage == null)
            {
                Trace.WriteLineIf(true, "Schedule.EditControl:PerformDataViewGridHolidayGroupSelectionValidation:  Null value or argument out of range.");
                return false;
            }

            // Copy other row collection to search against.
            var aggregateRows = new DataGridViewRow[otherDataGridView.Rows.Count];
            // The query below runs over this array rather than over the live row collection, so
            // removing matched rows from the other grid while enumerating them does not change the
            // sequence being enumerated.
            otherDataGridView.Rows.CopyTo(aggregateRows, 0);

            // Search for matching holiday groups.
            var rejectValidation = false;
            // A row matches when its first cell's display text equals the name exactly, ignoring
            // null cells and cells showing the NoPrivilege resource text; e.g. with other-grid
            // rows "Holidays" and "Weekend", the name "Weekend" matches only the second row.
            var hgMatchesEnum = from r in aggregateRows where r.Cells[0].Value != null && !r.Cells[0].Value.ToString().Equals(Resources.NoPrivilege) && r.Cells[0].Value.ToString().Equals(holidayGroupName) select r;
            // No matching row means no overlap, so the method returns false without prompting.
            if (hgMatchesEnum.Count() == 0)
            {
                return false;
            }
            // The warning text is a format string whose {0} receives the group name; Button2 (No)
            // is the default, so pressing Enter declines.
            DialogResult response =
                MessageBox.Show(
                    string.Format(
                        validationWarningMesssage,
                        holidayGroupName),
                    Resources.HolidayGroupConflictMessageBoxTitle,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button2,
                    _rightToLeftReading);

            // Only an explicit Yes accepts. Declining restores the current grid's selection
            // controls, while accepting deletes every conflicting row, with its interval, from the
            // other grid, so the group ends up in one grid only.
            rejectValidation = (response != DialogResult.Yes);
            if (rejectValidation)
            {
                // Reset user selections.
                ResetSelectionControlObjects(currentDataGridView);
            }
            else
            {
                // Remove matching holiday group associated rows.
                foreach (DataGridViewRow hgRow in hgMatchesEnum)
                {
                    RemoveDataGridViewRowAndAssociatedLocalTimeInterval(hgRow, otherDataGridView);
                }
            }
            // True tells the caller the user declined and the current grid's selection was reset.
            return rejectValidation;
        }

        private void AddAllRemainingHolidayGroupsToDoNotActivateDataViewGridImpl()
        {
            try
            {
                // Reloads _holidayGroups first, because the unassigned-group lookup and the name
                // resolution below read it.
                RetrieveHolidayGroupChoices();
                
                // When PromptUserOnNoHolidayGroups returns true, the method leaves before touching
                // the grid.
                bool promptResult = PromptUserOnNoHolidayGroups();
                if (promptResult)
                {
                    return;
                }

                // Commits any cell edit in progress before the grids' first-cell tags are read and
                // new rows are inserted.
                doNotActivateDataGridView.EndEdit();

                // "Unassigned" excludes groups in either grid, so a group already in the
                // activate-only grid is not added here, the same overlap the selection validation
                // prevents.
                IList<HolidayGroupChoice> remainingHolidayGroups = GetAllUnassignedDoNotActivateHolidayGroups();
                foreach (var hg in remainingHolidayGroups)
                {
                    var localTimeInterval = new LocalTimeInterval(LocalTimeInterval.LocalTimeIntervalTypes.DoNotActivateHolidayGroup);
                    AddHolidayGroupChoiceInfoToLocalTimeInterval(localTimeInterval, hg.GroupId);
                    // False suppresses per-row selection; a single row is selected after the loop
                    // instead.
                    AddSortedDoNotActivateHolidayTimeInterval(localTimeInterval, false);
                }

                doNotActivateDataGridView.Focus();

                // Makes the last row current and selected so the grid ends positioned at its end;
                // the check avoids indexing an empty grid.
                if (doNotActivateDataGridView.RowCount > 0)
                {
                    doNotActivateDataGridView.CurrentCell = doNotActivateDataGridView[0, doNotActivateDataGridView.RowCount - 1];
                    doNotActivateDataGridView.Rows[doNotActivateDataGridView.RowCount - 1].Selected = true;
                }
            }
            catch (ArgumentException ae)
            {
                HandleArgumentException(ae);
            }
            catch (DataServiceException cse)
            {
                HandleDataServiceException(cse);
            }
        }

        /// <summary>
        /// Inserts at the sorted position and returns the new row index. When the manager reports
        /// that schedules respect all holiday groups in the partition, the row is made read-only
        /// and is never selected, whatever selectRow says.
        /// </summary>
        private int AddSortedDoNotActivateHolidayTimeInterval(LocalTimeInterval localTimeInterval, bool selectRow)
        {
            AddHolidayGroupChoiceInfoToLocalTimeInterval(localTimeInterval, localTimeInterval.HolidayGroupId);
            int rowCount = InsertTimeInterval(doNotActivateDataGridView, localTimeInterval);
            if (_scheduleHolidayGroupManager.SchedulesRespectAllHolidayGroupsInPartition)
            {
                doNotActivateDataGridView.Rows[rowCount].ReadOnly = true;
            }
            else if (selectRow)
            {
                SelectRow(rowCount, doNotActivateDataGridView);
            }
            return rowCount;
        }

        /// <summary>
        /// Same rules as the sorted variant, but the row is appended at the end of the grid and no
        /// index is returned.
        /// </summary>
        private void AddUnsortedDoNotActivateHolidayTimeInterval(LocalTimeInterval localTimeInterval, bool selectRow)
        {
            AddHolidayGroupChoiceInfoToLocalTimeInterval(localTimeInterval, localTimeInterval.HolidayGroupId);
            int rowCount = AddTimeInterval(doNotActivateDataGridView, localTimeInterval);
            if (_scheduleHolidayGroupManager.SchedulesRespectAllHolidayGroupsInPartition)
            {
                doNotActivateDataGridView.Rows[rowCount].ReadOnly = true;
            }
            else if (selectRow)
            {
                SelectRow(rowCount, doNotActivateDataGridView);
            }
        }

        /// <summary>
        /// Activate-only rows are never made read-only; SelectRow ignores a -1 index, so a failed
        /// add leaves the selection unchanged.
        /// </summary>
        private void AddUnsortedActivateSchedOnlyHolidayTimeInterval(LocalTimeInterval localTimeInterval, bool selectRow)
        {
            AddHolidayGroupChoiceInfoToLocalTimeInterval(localTimeInterval, localTimeInterval.HolidayGroupId);
            int rowCount = AddTimeInterval(activateSchedOnlyDataGridView, localTimeInterval);
            if (selectRow)
            {
                SelectRow(rowCount, activateSchedOnlyDataGridView);
            }
        }

        /// <summary>
        /// Sorted insert into the activate-only grid; the position comes from InsertTimeInterval
        /// and the sort column field it reads.
        /// </summary>
        private void AddSortedActivateSchedOnlyHolidayTimeInterval(LocalTimeInterval localTimeInterval, bool selectRow)
        {
            AddHolidayGroupChoiceInfoToLocalTimeInterval(localTimeInterval, localTimeInterval.HolidayGroupId);
            int rowCount = InsertTimeInterval(activateSchedOnlyDataGridView, localTimeInterval);
            if (selectRow)
            {
                SelectRow(rowCount, activateSchedOnlyDataGridView);
            }
        }


        private void SortDoNotActivateDataGridView()
        {
            try
            {
                // Casting the enum to int treats its value as a column index, so
                // DataGridViewColumns values must line up with the grid's column order.
                doNotActivateDataGridView.Sort(doNotActivateDataGridView.Columns[(int)_doNotActivateGridSortedByColumn],
                                             _doNotActivateGridSortOrder);
            }
            catch (Exception ex)
            {
                // A failed sort is only traced and the grid keeps its previous order.
                Trace.WriteIf(true, string.Format("Schedule.EditControl:SortDoNotActivateDataGridView:ErrorMessage={0}", ex.Message));
            }
        }

        private void SortActivateSchedOnlyDataGridView()
        {
            try
            {
                // The comparer receives the current column and direction, so the sort reflects
                // both fields as they stand at call time.
                var sortComparer = new SortDataGridViewColumnComparer();
                sortComparer.ActivateSchedOnlyGridSortedByColumn = _activateSchedOnlyGridSortedByColumn;
                sortComparer.ActivateSchedOnlyGridSortOrder = _activateSchedOnlyGridSortOrder;
                activateSchedOnlyDataGridView.Sort(sortComparer);
            }
            catch (Exception ex)
            {
                Trace.WriteIf(true, string.Format("Schedule.EditControl:SortActivateSchedOnlyDataGridView:ErrorMessage={0}", ex.Message));
            }
        }


        /// <summary>
        /// Both branches choose HolidayGroups, so every clicked column index leaves the
        /// do-not-activate grid sorted by group.
        /// </summary>
        private void SetNoActivateDataGridViewSortedByColumn(int columnIndex)
        {
            if (columnIndex == 0)
            {
                _doNotActivateGridSortedByColumn = DataGridViewColumns.HolidayGroups;
            }
            else
            {
                _doNotActivateGridSortedByColumn = DataGridViewColumns.HolidayGroups;
            }
        }

        private void SetActivateSchedOnlyDataGridViewSortedByColumn(int columnIndex)
        {
            // Indexing throws ArgumentOutOfRangeException for an index outside the column
            // collection, before the switch runs.
            var column = activateSchedOnlyDataGridView.Columns[columnIndex];
            // Map: 0 is groups, 2 is start time, 3 is end time, 4 is duration; 1 and any other
            // index fall back to groups.
            switch (columnIndex)
            {
                case 0:
                    _activateSchedOnlyGridSortedByColumn = DataGridViewColumns.HolidayGroups;
                    break;

                case 2:
                    _activateSchedOnlyGridSortedByColumn = DataGridViewColumns.ScheduleStartTime;
                    break;

                case 3:
                    _activateSchedOnlyGridSortedByColumn = DataGridViewColumns.ScheduleEndTime;
                    break;

                case 4:
                    _activateSchedOnlyGridSortedByColumn = DataGridViewColumns.ScheduleDuration;
                    break;

                default:
                    _activateSchedOnlyGridSortedByColumn = DataGridViewColumns.HolidayGroups;
                    break;
            }
        }

        /// <summary>
        /// Flips the stored direction for the sorted column rather than setting it, so two calls
        /// return to the original order; e.g. Ascending becomes Descending and the header shows a
        /// descending glyph. Every other column's glyph is cleared, and if no column index matches,
        /// the direction is left unchanged and all glyphs are cleared.
        /// </summary>
        private void SetDoNotActivateDataGridViewListSortOrder()
        {
            foreach (DataGridViewColumn column in doNotActivateDataGridView.Columns)
            {
                if (column.Index == (int)_doNotActivateGridSortedByColumn)
                {
                    if (_doNotActivateGridSortOrder == ListSortDirection.Ascending)
                    {
                        _doNotActivateGridSortOrder = ListSortDirection.Descending;
                        column.HeaderCell.SortGlyphDirection = SortOrder.Descending;
                    }
                    else if (_doNotActivateGridSortOrder == ListSortDirection.Descending)
                    {
                        _doNotActivateGridSortOrder = ListSortDirection.Ascending;
                        column.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                    }
                }
                else
                {
                    column.HeaderCell.SortGlyphDirection = SortOrder.None;
                }
            }
        }

        /// <summary>
        /// Same toggle and glyph handling as the do-not-activate version, driven by the
        /// activate-only sort fields.
        /// </summary>
        private void SetActivateSchedOnlyDataGridViewListSortOrder()
        {
            foreach (DataGridViewColumn column in activateSchedOnlyDataGridView.Columns)
            {
                if (column.Index == (int)_activateSchedOnlyGridSortedByColumn)
                {
                    if (_activateSchedOnlyGridSortOrder == ListSortDirection.Ascending)
                    {
                        _activateSchedOnlyGridSortOrder = ListSortDirection.Descending;
                        column.HeaderCell.SortGlyphDirection = SortOrder.Descending;
                    }
                    else if (_activateSchedOnlyGridSortOrder == ListSortDirection.Descending)
                    {
                        _activateSchedOnlyGridSortOrder = ListSortDirection.Ascending;
                        column.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                    }
                }
                else
                {
                    column.HeaderCell.SortGlyphDirection = SortOrder.None;
                }
            }
        }

        /// <summary>
        /// Linear scan that inserts the new row before the first existing row it compares less
        /// than, using the comparison chosen by _activateSchedOnlyGridSortedByColumn, whichever
        /// grid is passed in. Equal rows stay ahead of the new one. Example by start time: existing
        /// 08:00, 12:00 and new 10:00; the compare with 08:00 is not negative, the compare with
        /// 12:00 is, so the row goes in at index 1.
        /// </summary>
        private int InsertTimeInterval(DataGridView dataGridView, LocalTimeInterval localTimeInterval)
        {
            int rowCount = -1;
            bool addNewRow = false;
            int localRowCounter = 0;
            for (; localRowCounter < dataGridView.Rows.Count; localRowCounter++)
            {
                // A row without a LocalTimeInterval tag yields null here, which is handed to the
                // compare methods as is.
                var compareTimeInterval = dataGridView.Rows[localRowCounter].Tag as LocalTimeInterval;
                if (_activateSchedOnlyGridSortedByColumn == DataGridViewColumns.HolidayGroups)
                {
                    if (localTimeInterval.CompareTo(compareTimeInterval) < 0)
                    {
                        rowCount = AddSortedDataGridViewRow(dataGridView, localTimeInterval, localRowCounter);
                        addNewRow = true;
                        break;
                    }
                }
                else if (_activateSchedOnlyGridSortedByColumn == DataGridViewColumns.ScheduleStartTime)
                {
                    if (localTimeInterval.CompareToStartTime(compareTimeInterval) < 0)
                    {
                        rowCount = AddSortedDataGridViewRow(dataGridView, localTimeInterval, localRowCounter);
                        addNewRow = true;
                        break;
                    }
                }
                else if (_activateSchedOnlyGridSortedByColumn == DataGridViewColumns.ScheduleEndTime)
                {
                    if (localTimeInterval.CompareToEndTime(compareTimeInterval) < 0)
                    {
                        rowCount = AddSortedDataGridViewRow(dataGridView, localTimeInterval, localRowCounter);
                        addNewRow = true;
                        break;
                    }
                }
                else if (_activateSchedOnlyGridSortedByColumn == DataGridViewColumns.ScheduleDuration)
                {
                    if (localTimeInterval.CompareToDuration(compareTimeInterval) < 0)
                    {
                        rowCount = AddSortedDataGridViewRow(dataGridView, localTimeInterval, localRowCounter);
                        addNewRow = true;
                        break;
                    }
                }
            }

            // Reached when no row compares greater, including when the grid is empty, so the
            // interval is appended at the end.
            if (!addNewRow)
            {
                rowCount = AddDataGridViewRow(dataGridView, localTimeInterval);
            }

            return rowCount;
        }

        private void SelectRow(int rowIndex, System.Windows.Forms.DataGridView dataGridView)
        {
            // The bounds check turns the -1 returned by a failed add into a no-op.
            if (dataGridView != null && rowIndex >= 0 && rowIndex < dataGridView.Rows.Count)
            {
                dataGridView.Rows[rowIndex].Selected = true;
            }
        }

        /// <summary>
        /// Re-resolves each tagged row's group name from its stored id against the current
        /// _holidayGroups; untagged rows are skipped.
        /// </summary>
        private void UpdateLocalTimeIntervalHolidayGroupNames(DataGridView dataGridView)
        {
            if (dataGridView == null)
            {
                Trace.WriteLineIf(true, "Schedule.EditControl:AddHolidayGroupChoiceInfoToLocalTimeInterval:  Null value.");
                return;
            }

            foreach (DataGridViewRow dataGridViewRow in dataGridView.Rows)
            {
                var localTimeInterval = dataGridViewRow.Tag as LocalTimeInterval;
                if (localTimeInterval != null)
                {
                    UpdateLocalTimeIntervalHolidayGroupNames(localTimeInterval);
                }
            }
        }

        private void UpdateLocalTimeIntervalHolidayGroupNames(LocalTimeInterval localTimeInterval)
        {
            AddHolidayGroupChoiceInfoToLocalTimeInterval(localTimeInterval, localTimeInterval.HolidayGroupId);
        }

        /// <summary>
        /// int.MinValue returns early and leaves the interval untouched. For any other id, the name
        /// is set from the lookup, which gives null when the id is not in _holidayGroups.
        /// </summary>
        private void AddHolidayGroupChoiceInfoToLocalTimeInterval(LocalTimeInterval localTimeInterval, int holidayGroupId)
        {
            if (localTimeInterval == null || holidayGroupId == int.MinValue)
            {
                Trace.WriteLineIf(true, "Schedule.EditControl:AddHolidayGroupChoiceInfoToLocalTimeInterval:  Null value or argument out of range.");
                return;
            }
            localTimeInterval.HolidayGroupId = holidayGroupId;
            localTimeInterval.HolidayGroupName = GetHolidayGroupNameFromHolidayGroupId(holidayGroupId);
        }

        /// <summary>
        /// Returns -1 without adding when either argument is null; otherwise it returns the index
        /// from AddDataGridViewRow.
        /// </summary>
        private int AddTimeInterval(DataGridView dataGridView, LocalTimeInterval localTimeInterval)
        {
            int dataGridViewRow = -1;
            if (dataGridView == null || localTimeInterval == null)
            {
                Trace.WriteLineIf(true, "Schedule.EditControl:AddTimeInterval:  Null value.");
            }
            else
            {
                dataGridViewRow = AddDataGridViewRow(dataGridView, localTimeInterval);
            }
            return dataGridViewRow;
        }

        /// <summary>
        /// The index must address an existing row (0 to Count - 1), so this overload cannot append;
        /// out-of-range values return -1.
        /// </summary>
        private int InsertTimeInterval(DataGridView dataGridView, LocalTimeInterval localTimeInterval, int rowIndex)
        {
            int dataGridViewRow = -1;
            if (dataGridView == null || localTimeInterval == null || rowIndex < 0 ||
                rowIndex > dataGridView.Rows.Count - 1)
            {
                Trace.WriteLineIf(true, "Schedule.EditControl:InsertTimeInterval:  Null value or bad row index.");
            }
            else
            {
                dataGridViewRow = AddSortedDataGridViewRow(dataGridView, localTimeInterval, rowIndex);
            }
            return dataGridViewRow;
        }

        /// <summary>
        /// Both grid-specific name getters delegate to the shared lookup and return identical
        /// results.
        /// </summary>
        private string GetActivateSchedOnlyHolidayGroupNameFromHolidayGroupId(int holidayGroupId)
        {
            return GetHolidayGroupNameFromHolidayGroupId(holidayGroupId);
        }

        private string GetDoNotActivateHolidayGroupNameFromHolidayGroupId(int holidayGroupId)
        {
            return GetHolidayGroupNameFromHolidayGroupId(holidayGroupId);
        }

        /// <summary>
        /// Takes the first choice with a matching GroupId; the result is null when the list is
        /// null, empty or has no such id.
        /// </summary>
        private string GetHolidayGroupNameFromHolidayGroupId(int holidayGroupId)
        {
            string holidayGroupName = null;
            if (_holidayGroups != null && _holidayGroups.Count > 0)
            {
                var holidayGroupIdEnum = from hgc in _holidayGroups.Cast<HolidayGroupChoice>() where hgc.GroupId == holidayGroupId select hgc;
                if (holidayGroupIdEnum.Count() > 0)
                {
                    holidayGroupName = holidayGroupIdEnum.First().GroupName;
                }
            }
            return holidayGroupName;
        }

        /// <summary>
        /// Same first-match lookup as the name getter, returning the choice's ObjectKey or null.
        /// </summary>
        private ObjectKey GetHolidayGroupObjectKeyFromHolidayGroupId(int holidayGroupId)
        {
            ObjectKey objectKey = null;
            if (_holidayGroups != null && _holidayGroups.Count > 0)
            {
                var holidayGroupIdEnum = from hg in _holidayGroups.Cast<HolidayGroupChoice>() where hg.GroupId == holidayGroupId select hg;
                if (holidayGroupIdEnum.Count() > 0)
                {
                    objectKey = holidayGroupIdEnum.First().ObjectKey;
                }
            }
            return objectKey;
        }

        /// <summary>
        /// Subtracts only the do-not-activate grid's groups, using HolidayGroupChoiceComparer
        /// equality, so a group already used in the activate-only grid still counts as remaining
        /// here.
        /// </summary>
        private IList<HolidayGroupChoice> GetAllRemainingDoNotActivateHolidayGroups()
        {
            var dnaHolidayGroups = GetAllAssignedDoNotActivateHolidayGroups();
            var remainingHolidayGroupsEnum = from allHolidayGroups in _holidayGroups where !dnaHolidayGroups.Contains(allHolidayGroups, new HolidayGroupChoiceComparer()) select allHolidayGroups;
            return remainingHolidayGroupsEnum.ToList();
        }

        /// <summary>
        /// Filters by partition only, not by grid contents: every group whose Partition is in the
        /// manager's valid partitions for _timeSpec is returned, including groups already listed in
        /// a grid.
        /// </summary>
        private IList<HolidayGroupChoice> GetAllRemainingActivateSchedOnlyHolidayGroups()
        {
            IList<HolidayGroupChoice> remainingHolidayGroups = new List<HolidayGroupChoice>();
            IList<int> holidayGroupPartitions = _scheduleHolidayGroupManager.GetValidScheduleHolidayGroupPartitions(_timeSpec);

            foreach (HolidayGroupChoice holidayGroup in _holidayGroups)
            {
                if (holidayGroupPartitions.Contains(holidayGroup.Partition))
                {
                    remainingHolidayGroups.Add(holidayGroup);
                }
            }

            return remainingHolidayGroups;
        }

        /// <summary>
        /// Excludes groups found in either grid; this is the stricter set used by the add-remaining
        /// action.
        /// </summary>
        private IList<HolidayGroupChoice> GetAllUnassignedDoNotActivateHolidayGroups()
        {
            IList<HolidayGroupChoice> allAssignedHolidayGroups = GetAllAssignedHolidayGroups();
            IEnumerable<HolidayGroupChoice> unassignedHolidayGroups = _holidayGroups.Where(hgdnac => 
                                           !allAssignedHolidayGroups.Contains(hgdnac, new HolidayGroupChoiceComparer()));
            return unassignedHolidayGroups.ToList();
        }

        /// <summary>
        /// Concatenates both grids' groups; a group present in both appears twice, which is
        /// harmless for the Contains checks that consume this list.
        /// </summary>
        private IList<HolidayGroupChoice> GetAllAssignedHolidayGroups()
        {
            var idList = new List<HolidayGroupChoice>();
            var dnaList = GetAllAssignedDoNotActivateHolidayGroups();
            var aoList = GetAllAssignedActiveOnlyHolidayGroups();

            if (dnaList != null && dnaList.Count > 0)
            {
                idList.AddRange(dnaList);
            }
            if (aoList != null && aoList.Count > 0)
            {
                idList.AddRange(aoList);
            }

            return idList;
        }

        private List<HolidayGroupChoice> GetAllAssignedDoNotActivateHolidayGroups()
        {
            return GetAllAssignedHolidayGroupsImpl(doNotActivateDataGridView);
        }


        private List<HolidayGroupChoice> GetAllAssignedActiveOnlyHolidayGroups()
        {
            return GetAllAssignedHolidayGroupsImpl(activateSchedOnlyDataGridView);
        }

        /// <summary>
        /// Reads the HolidayGroupChoice from each row's first-cell Tag and skips rows without one.
        /// It builds new choice objects whose name and key are looked up again in _holidayGroups,
        /// so they reflect the current list rather than the tag's copy.
        /// </summary>
        private List<HolidayGroupChoice> GetAllAssignedHolidayGroupsImpl(DataGridView dgv) 
        {
            List<HolidayGroupChoice> holidayGroupChoices = new List<HolidayGroupChoice>();
            foreach (DataGridViewRow dataGridViewRow in dgv.Rows)
            {
                var dataGridViewSelectionCell = dataGridViewRow.Cells[0] as DataGridViewSelectionCell;
                var holidayGroupChoice = dataGridViewSelectionCell.Tag as HolidayGroupChoice;
                if ((holidayGroupChoice != null))
                {
                    int holidayGroupId = holidayGroupChoice.GroupId;
                    holidayGroupChoices.Add(new HolidayGroupChoice(holidayGroupId,
                                                               GetHolidayGroupNameFromHolidayGroupId(holidayGroupId),
                                                               GetHolidayGroupObjectKeyFromHolidayGroupId(holidayGroupId)));
                }
            }
            return holidayGroupChoices;
        }


        /// <summary>
        /// Example: with three groups, one in do-not-activate and one in activate-only, the add
        /// button is enabled (two groups remaining for this grid) and add-remaining is enabled (one
        /// group unassigned). Both buttons are disabled when the manager reports that schedules
        /// respect all groups in the partition.
        /// </summary>
        private void EnableDisableDoNotActivateAddFunctionality()
        {
            doNotActivateAddHolidayToolStripButton.Enabled = GetAllRemainingDoNotActivateHolidayGroups().Count > 0 && 
                                                             !_scheduleHolidayGroupManager.SchedulesRespectAllHolidayGroupsInPartition;
            doNotActivateAddRemainingToolStripButton.Enabled = GetAllUnassignedDoNotActivateHolidayGroups().Count > 0 &&
                                                               !_scheduleHolidayGroupManager.SchedulesRespectAllHolidayGroupsInPartition;
        }

        private HolidayGroupChoice UpdateLocalTimeIntervalWithHolidayGroupChoiceInfoByObjectKey(ObjectKey objectKey, LocalTimeInterval localTimeInterval)
        {
            HolidayGroupChoice retVal = null;
            // Matches by ObjectKey with ==; with no match the method returns null and the interval
            // is left unchanged.
            var hgEnum = from hg in _holidayGroups where hg.ObjectKey == objectKey select hg;
            if (hgEnum.Count() > 0)
            {
                retVal = hgEnum.First();
                localTimeInterval.HolidayGroupId = retVal.GroupId;
                localTimeInterval.HolidayGroupName = retVal.GroupName;
            }
            return retVal;
        }

        private HolidayGroupChoice UpdateLocalTimeIntervalWithHolidayGroupChoiceInfoByHolidayGroupName(string holidayGroupName, LocalTimeInterval localTimeInterval)
        {
            HolidayGroupChoice retVal = null;
            // A null or empty name returns null at once, without touching the interval.
            if (string.IsNullOrEmpty(holidayGroupName))
            {
                return retVal;
            }
            // Strips any bracketed partition suffix before the exact name compare, so "Holidays
            // [North]" matches the group named "Holidays".
            var checkedHolidayGroupName = RemovePartitionFromObjectName(holidayGroupName);
            var hgEnum = from hg in _holidayGroups where hg.GroupName == checkedHolidayGroupName select hg;
            if (hgEnum.Count() > 0)
            {
                retVal = hgEnum.First();
                localTimeInterval.HolidayGroupId = retVal.GroupId;
                localTimeInterval.HolidayGroupName = retVal.GroupName;
            }
            return retVal;
        }

        private static string RemovePartitionFromObjectName(string objectName)
        {
            string tempVal = null;
            // Cuts at the first '[' and also drops the character just before it (length index -
            // 1), then trims trailing spaces. Example: "Holidays [North]" has '[' at 9, so
            // Substring(0, 8) gives "Holidays". Names without '[' are returned unchanged.
            int index = objectName.IndexOf("[");
            if (index != -1)
            {
                tempVal = objectName.Substring(0, index - 1).TrimEnd();
            }
            else
            {
                tempVal = objectName;
            }
            return tempVal;
        }
        #endregion
    }
}
