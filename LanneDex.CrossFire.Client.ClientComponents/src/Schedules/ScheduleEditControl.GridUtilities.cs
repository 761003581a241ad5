using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using System.Globalization;
using DataGridView = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;

namespace LanneDex.CrossFire.Client.ClientComponents.Schedules
{
    /// <summary>
    /// A user control that implements a view of a group of edit time schedules.
    /// </summary>
    public partial class ScheduleEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        #region "Designer Generated" Fields and Methods

        /// <summary>
        /// Called when the "Dispose()" method is called on all objects, both managed and unmanaged. Overriden here to detach
        /// the grid data sources and to dispose of the data object and the child components.
        /// </summary>
        /// <param name="disposing"><i>True</i> if releasing both managed and unmanaged resources, and <i>false</i> if
        /// releasing only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Disassociate the data source so that the grid will not do any unnecessay events anymore.
            daysDataGridView.DataSource = null;

            // Disassociate the data source so that the grid will not do any unnecessay events anymore.
            activateSchedOnlyDataGridView.DataSource = null;

            // Dispose the data object and the child components.
            if (disposing && (components != null))
            {
                // Only the managed data object is released, and only when disposing. The data
                // sources above are detached on every call.
                if (_dataObject != null)
                {
                    _dataObject.Dispose();
                }
                components.Dispose();
            }

            base.Dispose(disposing);
        }


        #endregion // "Designer Generated" Fields and Methods

        #region Utilities

        /// <summary>
        /// Called if we need to dynamically modify the "do not activate" holiday group column with each holiday group
        /// object type group currently available.
        /// </summary>
        /// <param name="availableHolidayGroups">The list of holiday groups currently available.</param>
        private void ModifyDoNotActivateHolidayGroupSelectionControlColumnWhereClause(IList<HolidayGroupChoice> availableHolidayGroups)
        {
            String whereClause = CreateDoNotActivateHolidayGroupSelectionControlWhereClause(availableHolidayGroups);

            // The column must really be a DataGridViewSelectionColumn, or this cast throws
            // InvalidCastException.
            DataGridViewSelectionColumn column = (DataGridViewSelectionColumn)doNotActivateDataGridView.Columns[ScheduleEditControl.DoNotActivateHolidayGroupColumn];
            column.DataPropertyName = ScheduleEditControl.HolidayGroupName;
            column.DialogType = SelectionControlType.SelectionControl;
            column.EnableGroupButton = false;
            column.ObjectType = typeof(LanneDex.CrossFire.Common.Objects.Group);
            // The first placeholder is bound to the Holiday type name through WhereArgs, and only
            // non-template groups are kept. The id filter is wrapped in parentheses so that its OR
            // terms cannot escape the AND.
            column.WhereClause = string.Format(CultureInfo.CurrentCulture, "{0}=? AND {1}=0 {2} ( {3} )", ScheduleEditControl.PropertyGroupType, ScheduleEditControl.PropertyTemplate, ScheduleEditControl.AndSelector, whereClause);
            // The single argument matches the single "?" in the where clause. Adding a placeholder
            // means adding an argument here in the same order.
            column.WhereArgs = new Object[] { typeof(LanneDex.CrossFire.Common.Objects.Holiday).ToString() };
            
        }

        /// <summary>
        /// Called if we need to dynamically modify the "activate scheduled only" holiday group column with each holiday group
        /// object type group currently available.
        /// </summary>
        /// <param name="availableHolidayGroups">The list of holiday groups currently available.</param>
        private void ModifyActivateSchedOnlyHolidayGroupSelectionControlColumnWhereClause(IList<HolidayGroupChoice> availableHolidayGroups)
        {
            String whereClause = CreateActivateSchedOnlyHolidayGroupSelectionControlWhereClause(availableHolidayGroups);

            DataGridViewSelectionColumn column = (DataGridViewSelectionColumn)activateSchedOnlyDataGridView.Columns[ScheduleEditControl.ActivateOnlyHolidayGroupColumn];
            column.DataPropertyName = ScheduleEditControl.HolidayGroupName;
            column.DialogType = SelectionControlType.SelectionControl;
            column.EnableGroupButton = false;
            column.ObjectType = typeof(LanneDex.CrossFire.Common.Objects.Group);
            // The first placeholder is bound to the Holiday type name through WhereArgs, and only
            // non-template groups are kept. The id filter is wrapped in parentheses so that its OR
            // terms cannot escape the AND.
            column.WhereClause = string.Format(CultureInfo.CurrentCulture, "{0}=? AND {1}=0 {2} ( {3} )", ScheduleEditControl.PropertyGroupType, ScheduleEditControl.PropertyTemplate, ScheduleEditControl.AndSelector, whereClause);
            column.WhereArgs = new Object[] { typeof(LanneDex.CrossFire.Common.Objects.Holiday).ToString() };
        }

        /// <summary>
        /// Builds the ObjectID filter appended to the group picker's where clause. With choices, it
        /// allows exactly those groups, joined by the OR selector: ids 4 and 9 give "ObjectID=4
        /// &lt;or&gt; ObjectID=9". With a null or empty list, it instead excludes every group in
        /// _holidayGroups, joined by the AND selector.
        /// </summary>
        private String CreateDoNotActivateHolidayGroupSelectionControlWhereClause(IList<HolidayGroupChoice> availableHolidayGroups)
        {
            String whereClause = null;

            if (availableHolidayGroups != null && availableHolidayGroups.Count() > 0)
            {
                String selector = string.Format(CultureInfo.CurrentCulture, " {0} ", ScheduleEditControl.OrSelector);

                foreach (var holidayGroupChoice in availableHolidayGroups)
                {
                    // The separator goes in only after the first term, so the clause never starts
                    // with a dangling OR.
                    if (whereClause != null)
                    {
                        whereClause += selector;
                    }
                    whereClause += string.Format(CultureInfo.CurrentCulture, "ObjectID={0}", holidayGroupChoice.GroupId.ToString());
                }
            }
            else
            {
                String selector = string.Format(CultureInfo.CurrentCulture, " {0} ", ScheduleEditControl.AndSelector);
                // When _holidayGroups is also empty, whereClause stays null, and the caller then
                // formats an empty pair of parentheses into the column filter.
                foreach (var HolidayGroupChoice in _holidayGroups)
                {
                    if (whereClause != null)
                    {
                        whereClause += selector;
                    }
                    whereClause += string.Format(CultureInfo.CurrentCulture, "ObjectID<>{0}", HolidayGroupChoice.GroupId.ToString());
                }
            }
           
            return whereClause;
        }

        /// <summary>
        /// Same rule as the "do not activate" builder: list the allowed group ids when choices are
        /// given, otherwise exclude every id in _holidayGroups. The two builders must stay in step,
        /// or the two grids will offer different groups.
        /// </summary>
        private String CreateActivateSchedOnlyHolidayGroupSelectionControlWhereClause(IList<HolidayGroupChoice> availableHolidayGroups)
        {
            String whereClause = null;

            if (availableHolidayGroups != null && availableHolidayGroups.Count() > 0)
            {
                String selector = string.Format(CultureInfo.CurrentCulture, " {0} ", ScheduleEditControl.OrSelector);

                foreach (var holidayGroupChoice in availableHolidayGroups)
                {
                    // The separator goes in only after the first term, so the clause never starts
                    // with a dangling OR.
                    if (whereClause != null)
                    {
                        whereClause += selector;
                    }
                    whereClause += string.Format(CultureInfo.CurrentCulture, "ObjectID={0}", holidayGroupChoice.GroupId.ToString());
                }
            }
            else
            {
                String selector = string.Format(CultureInfo.CurrentCulture, " {0} ", ScheduleEditControl.AndSelector);
                foreach (var HolidayGroupChoice in _holidayGroups)
                {
                    if (whereClause != null)
                    {
                        whereClause += selector;
                    }
                    whereClause += string.Format(CultureInfo.CurrentCulture, "ObjectID<>{0}", HolidayGroupChoice.GroupId.ToString());
                }
            }
            
            return whereClause;
        }

        /// <summary>
        /// Called when a holiday group selection control value changes.
        /// </summary>
        /// <param name="dataGridView">The data grid view whose current row is updated.</param>
        /// <param name="objectKey">The key of the newly selected holiday group.</param>
        private void UpdateDataGridViewSelectionCellValue(DataGridView dataGridView, ObjectKey objectKey)
        {
            // Sanity check.
            if (dataGridView == null || dataGridView.Rows.Count == 0 || objectKey == null || dataGridView.CurrentRow == null)
            {
                // The same exception type is thrown for an empty grid or for no current row, not
                // only for a null argument.
                throw new ArgumentNullException("Schedule.EditControl:UpdateDataGridViewSelectionCellValue: Null parameter.");
            }

            int rowIndex = dataGridView.CurrentRow.Index;
            DataGridViewRow targetRow = null;

            // Get the current row.
            targetRow = dataGridView.Rows[rowIndex];

            // Column 0 is taken to be the holiday group selection cell. If it is not, the cast
            // yields null and the next line throws.
            DataGridViewSelectionCell selectionCell = targetRow.Cells[0] as DataGridViewSelectionCell;
            selectionCell.Value = objectKey;

            LocalTimeInterval timeInterval = targetRow.Tag as LocalTimeInterval;
            // The holiday group's details are written into the row's time interval, and the cell
            // keeps only a clone, so later edits to the cell's tag do not touch the returned
            // choice.
            HolidayGroupChoice clonedHolidayGroupChoiceObject = HolidayGroupChoice.Clone(UpdateLocalTimeIntervalWithHolidayGroupChoiceInfoByObjectKey(objectKey, timeInterval));
            selectionCell.Tag = clonedHolidayGroupChoiceObject;
            targetRow.Selected = true;
        }

        /// <summary>
        /// Called when a time interval selection control value changes.
        /// </summary>
        /// <param name="dataGridView">The data grid view containing the row to update.</param>
        /// <param name="selectionCellsRowIndex">The index of the row to update.</param>
        /// <param name="holidayGroupName">The name of the newly selected holiday group.</param>
        private void UpdateDataGridViewSelectionCellValue(DataGridView dataGridView, int selectionCellsRowIndex, String holidayGroupName)
        {
            // Sanity check.
            if (dataGridView == null || dataGridView.Rows.Count == 0 || holidayGroupName == null)
            {
                // The row index is not range checked here, so an out-of-range index throws from
                // the Rows indexer.
                throw new ArgumentNullException("Schedule.EditControl:UpdateDataGridViewSelectionCellValue: Null parameter.");
            }

            // Get the row to update.
            DataGridViewRow targetRow = dataGridView.Rows[selectionCellsRowIndex];

            DataGridViewSelectionCell selectionCell = targetRow.Cells[0] as DataGridViewSelectionCell;
            HolidayGroupChoice clonedHolidayGroupChoiceObject = HolidayGroupChoice.Clone(UpdateLocalTimeIntervalWithHolidayGroupChoiceInfoByHolidayGroupName(holidayGroupName, targetRow.Tag as LocalTimeInterval));
            targetRow.Selected = true;
            // If no group matches the name, the row is still marked selected but the cell's value
            // and tag are left unchanged.
            if (clonedHolidayGroupChoiceObject != null)
            {
                selectionCell.Tag = clonedHolidayGroupChoiceObject;
                selectionCell.Value = clonedHolidayGroupChoiceObject.ObjectKey;
            }
        }

        /// <summary>
        /// Transfers local time interval data into a data grid row.
        /// </summary>
        /// <param name="localTimeInterval">The local time interval object containing the date to be transferred.</param>
        /// <param name="associatedGroupObject">The associated group object containing at least an object key and object name</param>
        /// <param name="row">The row whith which the local time interval data is associated.</param>
        private void TransferDataFromLocalTimeIntervalHolidayGroupIntoDataGridViewRowHolidayGroupColumn(LocalTimeInterval localTimeInterval,
                                                                                                        HolidayGroupChoice associatedGroupObject,
                                                                                                        DataGridViewRow row)
        {
            // Missing input is only traced and the row is left unchanged. No exception reaches the
            // caller.
            if (localTimeInterval == null || associatedGroupObject == null || row == null)
            {
                Trace.WriteIf(true, "Schedule.EditControl:TransferDataFromLocalTimeIntervalHolidayGroupIntoDataGridViewRowHolidayGroupColumn: Null parameter.");
                return;
            }

            // Store the clone inside the Tag property of the row itself.
            row.Tag = LocalTimeInterval.Clone(localTimeInterval);

            // Store the holiday group choice objects into the selection column.
            DataGridViewSelectionCell selectionCell = row.Cells[0] as DataGridViewSelectionCell;
            HolidayGroupChoice clonedGroupChoice = HolidayGroupChoice.Clone(associatedGroupObject);
            // The key and the choice object are set together, so that the cell's Value and Tag
            // describe the same group.
            selectionCell.Value = clonedGroupChoice.ObjectKey;
            selectionCell.Tag = clonedGroupChoice;
            // Columns 2 to 4 hold start, end and duration. These indexes must match the
            // DataGridViewColumns values used by the transfer methods.
            row.Cells[2].Value = localTimeInterval.StartTimeAsDateTime;
            row.Cells[3].Value = localTimeInterval.EndTimeAsDateTime;
            row.Cells[4].Value = localTimeInterval.DurationAsString;
        }


        /// <summary>
        /// A simple method of transfering data from a data grid view row (tha apdpters used originally to derive the data grid) that is 
        /// capable of converting the UTC dates into time zone adjusted local time display output.
        /// </summary>
        /// <param name="dataGridView">The view we want load.</param>
        /// <param name="rowIndex">The index of the row to be updated.</param>
        /// <param name="columnIndex">The index of the column to be updated.</param>
        private void TransferDataFromDataGridRowToLocalTimeInterval(System.Windows.Forms.DataGridView dataGridView, int rowIndex, DataGridViewColumns columnIndex)
        {
            // The row and cell are read before the null check, so a bad row or column index throws
            // here and is not traced.
            DataGridViewRow targetRow = dataGridView.Rows[rowIndex];
            LocalTimeInterval localTimeInterval = targetRow.Tag as LocalTimeInterval;
            DataGridViewCell cell = targetRow.Cells[(int)columnIndex];

            // Sanity check.
            if (targetRow == null || localTimeInterval == null || cell == null)
            {
                Trace.WriteIf(true, "Schedule.EditControl:TransferDataFromDataGridRowToLocalTimeInterval: null value.");
                return;
            }

            // Note there is no "holiday group" code managed here since that is that column is of type DataGridViewSelectionColumn and
            // is managed specifically in the column.
            switch (columnIndex)
            {
                case DataGridViewColumns.ScheduleStartTime:
                    {
                        // Convert.ToDateTime returns DateTime.MinValue for a null cell value, and
                        // throws for text it cannot parse.
                        localTimeInterval.StartTimeAsDateTime = Convert.ToDateTime(cell.Value);
                    }
                    break;

                case DataGridViewColumns.ScheduleEndTime:
                    {
                        localTimeInterval.EndTimeAsDateTime = Convert.ToDateTime(cell.Value);
                    }
                    break;
                // Duration is not copied back. It is shown in the grid only, and it is refreshed
                // from the interval in the other direction.
                default:
                    {
                    }
                    break;
            }
        }

        /// <summary>
        /// A simple method of transfering data to a data grid view row that is capable of 
        /// converting the UTC dates into time zone adjusted local time display output.
        /// </summary>
        /// <param name="dataGridView">The view we want load.</param>
        /// <param name="rowIndex">The index of the row to be updated.</param>
        /// <param name="columnIndex">The index of the column to be updated.</param>
        private void TransferLocalTimeIntervalIntoDataGridRow(System.Windows.Forms.DataGridView dataGridView, int rowIndex, DataGridViewColumns columnIndex)
        {
            // The row and cell are read before the null check, so a bad row or column index throws
            // here and is not traced.
            DataGridViewRow targetRow = dataGridView.Rows[rowIndex];
            LocalTimeInterval localTimeInterval = targetRow.Tag as LocalTimeInterval;
            DataGridViewCell cell = targetRow.Cells[(int)columnIndex];

            // Sanity check.
            if (targetRow == null || localTimeInterval == null || cell == null)
            {
                Trace.WriteIf(true, "Schedule.EditControl:TransferLocalTimeIntervalIntoDataGridRow: null value.");
                return;
            }

            // Note there is no "holiday group" code managed here since that is that column is of type DataGridViewSelectionColumn and
            // is managed specifically in the column.
            switch (columnIndex)
            {
                case DataGridViewColumns.ScheduleStartTime:
                    {
                        cell.Value = localTimeInterval.StartTimeAsDateTime;
                    }
                    break;

                case DataGridViewColumns.ScheduleEndTime:
                    {
                        cell.Value = localTimeInterval.EndTimeAsDateTime;
                    }
                    break;

                // Only this direction writes the duration. It is derived from the interval, and
                // the grid never edits it.
                case DataGridViewColumns.ScheduleDuration:
                    {
                        cell.Value = localTimeInterval.DurationAsString;
                    }
                    break;

                default:
                    {
                    }
                    break;
            }
        }

        /// <summary>
        /// Resets the objects referenced by the holiday group selection control currently being edited.
        /// </summary>
        /// <param name="currentDataGridView">The current data grid view.</param>
        private void ResetSelectionControlObjects(DataGridView currentDataGridView)
        {
            // When no cell is being edited, or the editor is not a SelectionControl, the overload
            // does nothing because of its null check.
            SelectionControl selectionControl = (currentDataGridView.EditingControl) as SelectionControl;
            
            ResetSelectionControlObjects(currentDataGridView, selectionControl);
        }

        /// <summary>
        /// Resets the objects referenced by the given holiday group selection control.
        /// </summary>
        /// <param name="currentDataGridView">The current data grid view.</param>
        /// <param name="selectionControl">The current selection control contained within the current data grid view.</param>
        private void ResetSelectionControlObjects(DataGridView currentDataGridView, SelectionControl selectionControl)
        {
            if (currentDataGridView != null && selectionControl != null)
            {
                // Cancel any further editing.
                selectionControl.Cancel();

                // Make sure the cell becomes empty.
                selectionControl.Text = "";

                // Make sure the value is set to null.
                selectionControl.Value = null;

                // Make sure the referenced object is reset as well.
                DataGridViewRow targetRow = currentDataGridView.Rows[selectionControl.EditingControlRowIndex];
                
                if (targetRow != null)
                {
                    // First, release the group/holiday object.
                    HolidayGroupChoice choice = targetRow.Cells[0].Tag as HolidayGroupChoice;
                    if (choice != null)
                    { 
                        // The choice object and the interval are reset in place. Both are the
                        // row's clones, so the source data is not affected.
                        choice.Reset();                        
                    }

                    LocalTimeInterval localTimeInterval = targetRow.Tag as LocalTimeInterval;
                    if (localTimeInterval != null)
                    {                    
                        // Now release the time interval from this grid row.
                        localTimeInterval.Reset();
                    }
                }
            }
        }

        /// <summary>
        /// Called when a holiday group cell selection control receives a keyboard "delete" event.
        /// </summary>
        /// <param name="dataGridView">The current data grid view to operate on.</param>
        /// <param name="selectionControl">The current selection control to operate on.</param>
        private void HandleDeleteKey(DataGridView dataGridView, SelectionControl selectionControl)
        {
            // Deleting clears the editor, the row's group choice and its time interval. The row
            // itself is not removed.
            ResetSelectionControlObjects(dataGridView, selectionControl);
        }

        #endregion // Utilities

        private void gbxHolidayTimeIntervals_Enter(object sender, EventArgs e)
        {

        }
    }
}
