/*
 * Edits a schedule (a TimeSpec) by splitting its time intervals into three grids: weekday
 * intervals in a grid bound to a BindingList, holiday intervals with a positive duration in the
 * activate-only grid, and holiday intervals with zero duration in the do-not-activate grid.
 * Setting DataObject runs ResetDataObject, which loads the holiday group choices, sorts the
 * schedule's intervals into the three collections, fills the two holiday grids row by row, and
 * makes protected schedules read-only. Saving commits open edits, validates the activate-only rows
 * on their own and then in pairs, copies the intervals back into the schedule, and finally cancels
 * out deletions that are matched by identical new intervals; any step that sets Cancel stops the
 * chain. Grid and toolbar handlers keep each row's LocalTimeInterval in step with what the user
 * edits. For the holiday grids that interval is held in the row's Tag; for the weekday grid it is
 * the bound item.
 */
#pragma warning disable 1591
namespace LanneDex.CrossFire.Client.ClientComponents.Schedules
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using Rs = LanneDex.CrossFire.Client.ClientComponents.Properties.Resources;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Shared;
    using DataGridView = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;
    using System.ComponentModel.Design;

    public partial class ScheduleEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        #region Constants

        // Names of the grid columns (the designer names each column by these; code finds them by name).
        private const string DaysOfWeekColumnMonday = "DaysOfWeekColumnMonday";
        private const string DaysOfWeekColumnTuesday = "DaysOfWeekColumnTuesday";
        private const string DaysOfWeekColumnWednesday = "DaysOfWeekColumnWednesday";
        private const string DaysOfWeekColumnThursday = "DaysOfWeekColumnThursday";
        private const string DaysOfWeekColumnFriday = "DaysOfWeekColumnFriday";
        private const string DaysOfWeekColumnSaturday = "DaysOfWeekColumnSaturday";
        private const string DaysOfWeekColumnSunday = "DaysOfWeekColumnSunday";
        private const string ScheduleStartTimeColumn = "ScheduleStartTimeColumn";
        private const string ScheduleEndTimeColumn = "ScheduleEndTimeColumn";
        private const string DurationColumn = "DurationColumn";

        /// <summary>
        /// The activate-only and do-not-activate grids each have their own set of column names,
        /// because each column is looked up by name in its own grid.
        /// </summary>
        private const string ActivateOnlyHolidayGroupColumn = "ActivateOnlyHolidayGroupColumn";
        private const string ActivateOnlyScheduleStartTimeColumn = "ActivateOnlyScheduleStartTimeColumn";
        private const string ActivateOnlyScheduleEndTimeColumn = "ActivateOnlyScheduleEndTimeColumn";
        private const string ActivateOnlyDurationColumn = "ActivateOnlyDurationColumn";
        private const string DoNotActivateHolidayGroupColumn = "DoNotActivateHolidayGroupColumn";
        private const string DoNotActivateScheduleStartTimeColumn = "DoNotActivateScheduleStartTimeColumn";
        private const string DoNotActivateScheduleEndTimeColumn = "DoNotActivateScheduleEndTimeColumn";
        private const string DoNotActivateDurationColumn = "DoNotActivateDurationColumn";

        // Properties of LocalTimeInterval that the grid columns bind to.
        private const string DaysOfWeekMonday = "Monday";
        private const string DaysOfWeekTuesday = "Tuesday";
        private const string DaysOfWeekWednesday = "Wednesday";
        private const string DaysOfWeekThursday = "Thursday";
        private const string DaysOfWeekFriday = "Friday";
        private const string DaysOfWeekSaturday = "Saturday";
        private const string DaysOfWeekSunday = "Sunday";
        /// <summary>
        /// The calendar columns of both holiday grids bind to these two DateTime views of an
        /// interval's times, and the duration text columns bind to DurationAsString.
        /// </summary>
        private const string StartTimeAsDateTime = "StartTimeAsDateTime";
        private const string EndTimeAsDateTime = "EndTimeAsDateTime";
        private const string DurationAsString = "DurationAsString";
        private const string HolidayGroupName = "HolidayGroupName";

        // Properties of TimeInterval and Group that the holiday group queries name.
        private const string HolidayGroupId = "HolidayGroupId";
        /// <summary>
        /// GroupType and Template name the properties used in the where clause that lists holiday
        /// groups in the selection columns.
        /// </summary>
        private const string PropertyGroupType = "GroupType";
        private const string PropertyTemplate = "Template";
        private const string AndSelector = "AND";
        private const string OrSelector = "OR";

        // How a duration of a whole day and an unreadable duration are shown.
        private const string TwentyFourHours = "24:00";
        private const string ZeroHours = "00:00";
        private const int TwentyFourHourDay = 24;

        // Holiday groups: non-template groups whose type is the one passed as the argument.
        private static readonly string _defaultHolidayGroupSelectionColumnWhereClause =
            string.Format(CultureInfo.InvariantCulture, "{0}=? AND {1}=0", PropertyGroupType, PropertyTemplate);

        #endregion

        #region Fields

        /// <summary>
        /// A TraceSwitch named after the control; its level comes from the standard .NET trace
        /// switch configuration.
        /// </summary>
        private static readonly System.Diagnostics.TraceSwitch _trace = new System.Diagnostics.TraceSwitch("ScheduleEditControl", "Trace switch for the schedule editor");

        /// <summary>
        /// The object handed in through DataObject, kept even when it is not a TimeSpec.
        /// </summary>
        private IDataServiceObject _dataObject;
        /// <summary>
        /// The same object as _dataObject when that object is a TimeSpec, otherwise null; the
        /// loading and saving code dereferences it.
        /// </summary>
        private TimeSpec _timeSpec;
        /// <summary>
        /// Holds the holiday group state for this control; its
        /// SchedulesRespectAllHolidayGroupsInPartition flag governs adding new schedules and the
        /// do-not-activate remove button.
        /// </summary>
        private readonly ScheduleHolidayGroupManager _scheduleHolidayGroupManager = new ScheduleHolidayGroupManager();
        /// <summary>
        /// Passed as the MessageBoxOptions argument to each message box shown here.
        /// </summary>
        private MessageBoxOptions _rightToLeftReading;
        /// <summary>
        /// Filled by RetrieveHolidayGroupChoices. AddDataGridViewRow and AddSortedDataGridViewRow
        /// search it by GroupId, and when it is empty the add buttons prompt the user and stop.
        /// </summary>
        private readonly List<HolidayGroupChoice> _holidayGroups = new List<HolidayGroupChoice>();
        /// <summary>
        /// This list is the weekday grid's DataSource, so adding an item to it or removing one adds
        /// or removes the matching grid row.
        /// </summary>
        private readonly BindingList<LocalTimeInterval> _daysTimeIntervals = new BindingList<LocalTimeInterval>();
        /// <summary>
        /// The activate-only and do-not-activate intervals gathered by
        /// PopulateTimeIntervalCollections. The holiday grids are not bound to these lists; their
        /// rows are copied from them once during the reset.
        /// </summary>
        private readonly List<LocalTimeInterval> _aoHolidayTimeIntervals = new List<LocalTimeInterval>();
        private readonly List<LocalTimeInterval> _dnaHolidayTimeIntervals = new List<LocalTimeInterval>();
        /// <summary>
        /// The sort column and direction of each holiday grid start at holiday group, ascending,
        /// which matches the sort glyph set on the selection columns; a header click changes them.
        /// </summary>
        private DataGridViewColumns _activateSchedOnlyGridSortedByColumn = DataGridViewColumns.HolidayGroups;
        private ListSortDirection _activateSchedOnlyGridSortOrder = ListSortDirection.Ascending;
        private DataGridViewColumns _doNotActivateGridSortedByColumn = DataGridViewColumns.HolidayGroups;
        private ListSortDirection _doNotActivateGridSortOrder = ListSortDirection.Ascending;
        /// <summary>
        /// The choices made in the last activation-time preview, handed to the next preview so it
        /// opens with them.
        /// </summary>
        private SchedulePreviewToolEditControlUserSettings _previewActivationTimesUserSelections = new SchedulePreviewToolEditControlUserSettings();

        #endregion

        #region Constructor

        public ScheduleEditControl()
        {
            // Every later step uses the designer-created controls, so InitializeComponent must run
            // first.
            InitializeComponent();
            LayoutControl();
            // The preview button's Click handler is attached in the constructor, so it is attached
            // once per control instance.
            previewActivationTimesButton.Click += new EventHandler(previewActivationTimesButton_Click);
        }

        #endregion

        #region IClientComponentControlBuilder Members

        public string HelpNameSpace
        {
            // The help file path is relative; the shared utility turns it into the help namespace.
            get { return LanneDex.CrossFire.Common.Misc.Utility.GetHelpNameSpace("help\\MainHelp.chm"); }
        }

        public string HelpKeyWord
        {
            get { return "Configuration.chm::/Schedule.htm"; }
        }

        public ErrorProvider ComponentErrorProvider
        {
            get { return ScheduleErrorProvider; }
        }

        public HelpProvider ComponentHelpProvider
        {
            get { return ScheduleHelpProvider; }
        }

        public ToolTip ComponentToolTip
        {
            get { return ScheduleToolTip; }
        }

        public BindingSource ComponentBindingSource
        {
            get { return ScheduleBindingSource; }
        }

        /// <summary>
        /// Each get builds a new behavior object, and Sizable is the only setting it changes.
        /// Resizing is why the grids recompute their fill columns on SizeChanged.
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
                behavior.Sizable = true;
                return behavior;
            }
        }

        /// <summary>
        /// The schedule (a TimeSpec) being edited; setting it loads its intervals into the grids.
        /// </summary>
        public IDataServiceObject DataObject
        {
            get { return _dataObject; }
            set
            {
                // Stored before the type test, so the getter returns exactly what was set, even
                // for an object that is not a TimeSpec.
                _dataObject = value;
                _timeSpec = value as TimeSpec;

                // Without a TimeSpec (a filter builder passes none) there is nothing to load.
                if (_timeSpec != null)
                {
                    // The binding source and the grids are only reset when the object is a
                    // TimeSpec. Any other object leaves the previous contents shown.
                    ScheduleBindingSource.DataSource = value;
                    // Exceptions from the reset other than ArgumentNullException and
                    // DataServiceException propagate out of this setter. That includes the
                    // InvalidOperationException raised for a new schedule without enough
                    // privileges.
                    ResetDataObject();
                }
            }
        }

        #endregion

        #region IClientComponentControlEvents Members

        /// <summary>
        /// Validates the grids and copies their intervals into the schedule; the first failure
        /// cancels the save.
        /// </summary>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            // EndEdit commits any open cell edit, which raises CellValueChanged so each row's
            // interval is up to date before validation reads it.
            daysDataGridView.EndEdit();
            activateSchedOnlyDataGridView.EndEdit();
            doNotActivateDataGridView.EndEdit();

            // Checks run from the cheapest to the broadest: first each row on its own, then rows
            // in pairs. The schedule is only written once both pass. For example, a row with no
            // holiday group cancels here and nothing is copied.
            ValidateTheActivateOnlyDataGridView(args);
            if (args.CancelArgs.Cancel)
            {
                return;
            }

            ValidateActivateSchedOnlyDataGridViewRows(args);
            if (args.CancelArgs.Cancel)
            {
                return;
            }

            CopyLocalTimeIntervalsIntoTimeSpecs(args);
            if (args.CancelArgs.Cancel)
            {
                return;
            }

            // Runs only after the copy succeeded, so it sees the final deleted and new intervals
            // of this save.
            RemoveNoOps();
        }

        /// <summary>
        /// Saved and Canceled do nothing here; they exist to satisfy IClientComponentControlEvents.
        /// </summary>
        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        public void Canceled(object sender, EventArgs args)
        {
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Shows the tab and the row that failed validation, with the message on the row.
        /// </summary>
        private void SetDataGridRowError(TabPage tabPage, DataGridView dataGridView, DataGridViewColumns column, DataGridViewRow row, string message)
        {
            // The tab is switched first, so the grid is visible when it takes focus and the user
            // sees the marked row.
            TabControl.SelectedTab = tabPage;
            row.ErrorText = message;
            // The enum value is used directly as the column index, so DataGridViewColumns must
            // list the columns in the grid's column order. For example, ScheduleDuration has to
            // equal the duration column's position.
            dataGridView.CurrentCell = row.Cells[(int)column];
            dataGridView.Focus();
        }

        /// <summary>
        /// Removes a holiday grid row; an interval already stored in the schedule is deleted from it.
        /// </summary>
        private void RemoveDataGridViewRowAndAssociatedLocalTimeInterval(DataGridViewRow row, DataGridView dataGridView)
        {
            LocalTimeInterval localTimeInterval = row.Tag as LocalTimeInterval;
            // An interval without a TimeIntervalDSO was never stored in the schedule, so only its
            // grid row is removed. A stored one is also deleted from the TimeSpec.
            if (localTimeInterval != null && localTimeInterval.TimeIntervalDSO != null)
            {
                _timeSpec.DeleteTimeInterval(localTimeInterval.TimeIntervalDSO);
            }

            dataGridView.Rows.Remove(row);
        }

        /// <summary>
        /// Tells the user when there is no holiday group to choose from.
        /// </summary>
        /// <returns>True when there is none, and the caller stops.</returns>
        private bool PromptUserOnNoHolidayGroups()
        {
            // Both add buttons call RetrieveHolidayGroupChoices just before this, so the count
            // reflects the current choices.
            if (_holidayGroups.Count > 0)
            {
                return false;
            }

            // The message is shown with this control as owner and with the shared right-to-left
            // options.
            MessageBox.Show(this, Rs.ScheduleEditControlBlankHolidayGroup, Rs.CannotContinue, MessageBoxButtons.OK,
                            MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, _rightToLeftReading);
            return true;
        }

        private void SetupActivateSchedOnlyColumnWidths()
        {
            // The holiday group column takes whatever width the time and duration columns leave.
            FillColumnWidth(activateSchedOnlyDataGridView, activateSchedOnlyDataGridView.Columns[ActivateOnlyHolidayGroupColumn].Index);
        }

        /// <summary>
        /// Gives one column the width that the grid's other visible columns leave.
        /// </summary>
        private static void FillColumnWidth(DataGridView dataGridView, int fillColumnIndex)
        {
            // Usable width is the client width minus the row headers (when visible) and the
            // vertical scroll bar, which is subtracted whether it is showing or not. Example: 600
            // − 40 − 17 = 543, and with other visible columns of 120, 120 and 180 the fill column
            // gets 543 − 420 = 123.
            int width = dataGridView.ClientSize.Width - (dataGridView.RowHeadersVisible ? dataGridView.RowHeadersWidth : 0)
                        - SystemInformation.VerticalScrollBarWidth;
            foreach (DataGridViewColumn column in dataGridView.Columns)
            {
                // Hidden columns take no space, and the fill column's own width must not be
                // subtracted.
                if (column.Visible && column.Index != fillColumnIndex)
                {
                    width -= column.Width;
                }
            }

            DataGridViewColumn fillColumn = dataGridView.Columns[fillColumnIndex];
            // A result below the column's MinimumWidth is raised to it. For example, a computed
            // −30 becomes a minimum of 50, and the grid then scrolls horizontally instead.
            fillColumn.Width = Math.Max(fillColumn.MinimumWidth, width);
        }

        /// <summary>
        /// Removes the selected editable rows of a holiday grid.
        /// </summary>
        private void RemoveSelectedHolidayRows(DataGridView dataGridView)
        {
            // Commits an open edit before any row is removed, so no editor is left on a removed
            // row.
            dataGridView.EndEdit();
            // ToList takes a snapshot, because removing rows changes SelectedRows while it is
            // being enumerated.
            foreach (DataGridViewRow row in dataGridView.SelectedRows.Cast<DataGridViewRow>().ToList())
            {
                // Read-only rows and the new-row placeholder are never removed.
                if (!row.ReadOnly && !row.IsNewRow)
                {
                    RemoveDataGridViewRowAndAssociatedLocalTimeInterval(row, dataGridView);
                }
            }
        }

        /// <summary>
        /// Keeps a holiday grid row's interval in step with an edited cell: a new time updates the
        /// interval and its duration, a new holiday group its group.
        /// </summary>
        private void HolidayGridCellValueChanged(DataGridView dataGridView, DataGridViewCellEventArgs e)
        {
            // A negative index comes from header cells; an index past the end means the row is
            // gone. Either way there is nothing to update.
            if (e.RowIndex < 0 || e.RowIndex >= dataGridView.Rows.Count)
            {
                return;
            }

            // The holiday grids share one enum for their columns, so both grids must have their
            // columns in the same positions.
            DataGridViewColumns column = (DataGridViewColumns)e.ColumnIndex;
            if (column == DataGridViewColumns.ScheduleStartTime || column == DataGridViewColumns.ScheduleEndTime)
            {
                // The edited time is first written into the row's interval, and then the duration
                // cell is refreshed from that interval. For example, changing the end from 10:00
                // to 12:00 on a 08:00 start updates the interval and then shows its new duration.
                TransferDataFromDataGridRowToLocalTimeInterval(dataGridView, e.RowIndex, column);
                TransferLocalTimeIntervalIntoDataGridRow(dataGridView, e.RowIndex, DataGridViewColumns.ScheduleDuration);
            }
            else if (column == DataGridViewColumns.HolidayGroups)
            {
                DataGridViewRow row = dataGridView.Rows[e.RowIndex];
                // Only an ObjectKey value from the selection editor changes the interval's group;
                // any other value leaves the group unchanged.
                ObjectKey objectKey = row.Cells[e.ColumnIndex].Value as ObjectKey;
                if (objectKey != null)
                {
                    UpdateLocalTimeIntervalWithHolidayGroupChoiceInfoByObjectKey(objectKey, row.Tag as LocalTimeInterval);
                }
            }
        }

        /// <summary>
        /// The remove button of a holiday grid is usable while an editable row is selected.
        /// </summary>
        private static bool HasEditableSelectedRow(DataGridView dataGridView)
        {
            // A disabled grid counts as having no editable selection, so its remove button stays
            // off.
            return dataGridView.Enabled && dataGridView.SelectedRows.Cast<DataGridViewRow>().Any(r => !r.ReadOnly);
        }

        #endregion

        #region Event Handlers

        private void daysDataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // An error shown by a failed save goes once the row is edited again.
            daysDataGridView.Rows[e.RowIndex].ErrorText = string.Empty;
        }

        private void daysDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // The duration is derived from the start and end times; redraw it.
            if (e.RowIndex >= 0 && e.RowIndex < daysDataGridView.Rows.Count)
            {
                // Only the edited row is redrawn; other rows keep their cached painting.
                daysDataGridView.InvalidateRow(e.RowIndex);
            }
        }

        private void daysDataGridView_SizeChanged(object sender, EventArgs e)
        {
            // In the weekday grid, the Padding1 column takes up the leftover width.
            FillColumnWidth(daysDataGridView, Padding1.Index);
        }

        private void addDaysToolStripButton_Click(object sender, EventArgs e)
        {
            // The open edit is committed before a row is added, so the new row does not interrupt
            // it.
            daysDataGridView.EndEdit();
            // Adding to the bound list creates the grid row; a new interval has no TimeIntervalDSO
            // until it is saved.
            _daysTimeIntervals.Add(new LocalTimeInterval(LocalTimeInterval.LocalTimeIntervalTypes.DaysOfWeekHolidayGroup));
            // The item just added shows as the last row counted here, and that row is selected.
            SelectRow(daysDataGridView.Rows.Count - 1, daysDataGridView);
        }

        private void removeDaysToolStripButton_Click(object sender, EventArgs e)
        {
            daysDataGridView.EndEdit();
            foreach (DataGridViewRow row in daysDataGridView.SelectedRows.Cast<DataGridViewRow>().ToList())
            {
                // The new-row placeholder has no bound item and is skipped.
                LocalTimeInterval localTimeInterval = row.DataBoundItem as LocalTimeInterval;
                if (localTimeInterval == null)
                {
                    continue;
                }

                if (localTimeInterval.TimeIntervalDSO != null)
                {
                    // A stored interval is also deleted from the schedule; a never-saved one only
                    // leaves the list.
                    _timeSpec.DeleteTimeInterval(localTimeInterval.TimeIntervalDSO);
                }

                // Removing the item from the bound list removes its grid row.
                _daysTimeIntervals.Remove(localTimeInterval);
            }
        }

        private void activateSchedOnlyDataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Any error text left by an earlier failed save is cleared as soon as the row is
            // edited again.
            activateSchedOnlyDataGridView.Rows[e.RowIndex].ErrorText = string.Empty;
        }

        private void activateSchedOnlyDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            HolidayGridCellValueChanged(activateSchedOnlyDataGridView, e);
        }

        private void activateSchedOnlyDataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Validating a cell also clears the row's error text, so a stale message does not
            // outlive the edit.
            activateSchedOnlyDataGridView.Rows[e.RowIndex].ErrorText = string.Empty;
        }

        private void activateSchedOnlyDataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The grid is re-sorted after every finished edit, so row order keeps following the
            // chosen sort column.
            SortActivateSchedOnlyDataGridView();
        }

        private void activateSchedOnlyDataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The clicked column is recorded before the order is set and the rows are sorted.
            SetActivateSchedOnlyDataGridViewSortedByColumn(e.ColumnIndex);
            SetActivateSchedOnlyDataGridViewListSortOrder();
            SortActivateSchedOnlyDataGridView();
        }

        private void activateSchedOnlyDataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only the holiday group column's SelectionControl editor gets the Delete key
            // handling.
            SelectionControl selectionControl = e.Control as SelectionControl;
            if (selectionControl != null)
            {
                // The grid reuses editing controls, so the handler is removed before it is added;
                // this keeps a single subscription however often the editor is shown.
                selectionControl.KeyDown -= activateSchedOnlySelectionControl_KeyDown;
                selectionControl.KeyDown += activateSchedOnlySelectionControl_KeyDown;
            }
        }

        private void activateSchedOnlySelectionControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // Delete pressed inside the selection editor is handed to HandleDeleteKey together
                // with the owning grid.
                HandleDeleteKey(activateSchedOnlyDataGridView, sender as SelectionControl);
            }
        }

        private void activateSchedOnlyDataGridView_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Only changes to the Selected state affect whether the remove button is usable.
            if (e.StateChanged == DataGridViewElementStates.Selected)
            {
                activateSchedOnlyRemoveHolidayToolStripButton.Enabled = HasEditableSelectedRow(activateSchedOnlyDataGridView);
            }
        }

        private void activateSchedOnlyDataGridView_SizeChanged(object sender, EventArgs e)
        {
            SetupActivateSchedOnlyColumnWidths();
        }

        private void addActivateSchedOnlyToolStripButton_Click(object sender, EventArgs e)
        {
            // The choices are refreshed before the check, so groups added or removed elsewhere are
            // taken into account.
            RetrieveHolidayGroupChoices();
            if (PromptUserOnNoHolidayGroups())
            {
                return;
            }

            // Commits any open edit before the new row is added.
            activateSchedOnlyDataGridView.EndEdit();
            AddUnsortedActivateSchedOnlyHolidayTimeInterval(
                new LocalTimeInterval(LocalTimeInterval.LocalTimeIntervalTypes.ActivateSchedOnlyHolidayGroup), true);
        }

        private void removeActivateSchedOnlyToolStripButton_Click(object sender, EventArgs e)
        {
            RemoveSelectedHolidayRows(activateSchedOnlyDataGridView);
        }

        private void doNotActivateDataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            doNotActivateDataGridView.Rows[e.RowIndex].ErrorText = string.Empty;
        }

        private void doNotActivateDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            HolidayGridCellValueChanged(doNotActivateDataGridView, e);
            // Every value change in this grid re-evaluates the do-not-activate add buttons.
            EnableDisableDoNotActivateAddFunctionality();
        }

        private void doNotActivateDataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            doNotActivateDataGridView.Rows[e.RowIndex].ErrorText = string.Empty;
        }

        private void doNotActivateDataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            SortDoNotActivateDataGridView();
        }

        private void doNotActivateDataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            SetNoActivateDataGridViewSortedByColumn(e.ColumnIndex);
            SetDoNotActivateDataGridViewListSortOrder();
            SortDoNotActivateDataGridView();
        }

        private void doNotActivateDataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            SelectionControl selectionControl = e.Control as SelectionControl;
            if (selectionControl != null)
            {
                selectionControl.KeyDown -= doNotActivateSelectionControl_KeyDown;
                selectionControl.KeyDown += doNotActivateSelectionControl_KeyDown;
            }
        }

        private void doNotActivateSelectionControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                HandleDeleteKey(doNotActivateDataGridView, sender as SelectionControl);
            }
        }

        private void doNotActivateDataGridView_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            if (e.StateChanged == DataGridViewElementStates.Selected)
            {
                // Remove stays disabled whenever the manager reports
                // SchedulesRespectAllHolidayGroupsInPartition, even when editable rows are
                // selected.
                doNotActivateRemoveHolidayToolStripButton.Enabled = HasEditableSelectedRow(doNotActivateDataGridView)
                                                                    && !_scheduleHolidayGroupManager.SchedulesRespectAllHolidayGroupsInPartition;
            }
        }

        private void doNotActivateDataGridView_SizeChanged(object sender, EventArgs e)
        {
            // In the do-not-activate grid, the holiday group column fills the space left by the
            // other columns.
            FillColumnWidth(doNotActivateDataGridView, doNotActivateDataGridView.Columns[DoNotActivateHolidayGroupColumn].Index);
        }

        private void addDoNotActivateHolidayToolStripButton_Click(object sender, EventArgs e)
        {
            RetrieveHolidayGroupChoices();
            if (PromptUserOnNoHolidayGroups())
            {
                return;
            }

            doNotActivateDataGridView.EndEdit();
            AddUnsortedDoNotActivateHolidayTimeInterval(
                new LocalTimeInterval(LocalTimeInterval.LocalTimeIntervalTypes.DoNotActivateHolidayGroup), true);
            // After a row is added, the add buttons are re-evaluated, since the set of holiday
            // groups already listed has changed.
            EnableDisableDoNotActivateAddFunctionality();
        }

        private void removeDoNotActivateHolidayToolStripButton_Click(object sender, EventArgs e)
        {
            // Removing rows frees holiday groups, so the add buttons are re-evaluated afterwards.
            RemoveSelectedHolidayRows(doNotActivateDataGridView);
            EnableDisableDoNotActivateAddFunctionality();
        }

        private void doNotActivateAddRemainingToolStripButton_Click(object sender, EventArgs e)
        {
            // After the remaining groups are added, the buttons are re-evaluated for the new state
            // of the grid.
            AddAllRemainingHolidayGroupsToDoNotActivateDataViewGridImpl();
            EnableDisableDoNotActivateAddFunctionality();
        }

        /// <summary>
        /// Opens the preview of the schedule's activation times, with the choices made in the
        /// last preview; the choices made now are kept for the next one.
        /// </summary>
        private void previewActivationTimesButton_Click(object sender, EventArgs e)
        {
            // Without a client component for the schedule's type there is no preview to open.
            IClientComponent clientComponent = ClientComponentsManager.GetComponent(_dataObject.GetType());
            if (clientComponent == null)
            {
                return;
            }

            // A schedule that has not been saved yet has no ObjectKey, so nothing is added to the
            // component's keys.
            if (_dataObject.ObjectKey != null)
            {
                clientComponent.DataObjectKeys.Add(_dataObject.ObjectKey);
            }

            // The third argument is true here and false in CanExecutePreviewActivationScreen; the
            // preview receives the current TimeSpec and the last choices.
            PreviewActivationTimesExecutor.PreviewActivationTimesExecutorEventArgs args =
                new PreviewActivationTimesExecutor.PreviewActivationTimesExecutorEventArgs(_previewActivationTimesUserSelections, _timeSpec, true);
            clientComponent.ExecuteVerb("PreviewActivationTimes", args);
            // Settings are kept only when the preview hands some back; a null leaves the previous
            // choices in place.
            if (args.UserSettings != null)
            {
                _previewActivationTimesUserSelections = args.UserSettings;
            }
        }

        private void tabPageGroups_Enter(object sender, EventArgs e)
        {
            // A schedule not saved yet has no ObjectID, so it is in no group.
            if (groupBoxGroups == null || _timeSpec == null || _timeSpec.State == ObjectState.New)
            {
                return;
            }

            // Group membership is looked up by the schedule's ObjectID under the TimeSpec type's
            // full name.
            GroupsUtilities.GroupsPage.InitializeGroups(_timeSpec.ObjectID, groupBoxGroups, typeof(TimeSpec).FullName);
        }

        #endregion

        private void ValidateTheActivateOnlyDataGridView(SaveObjectEventArgs args)
        {
            // Rows are checked top to bottom; the first failing row sets its error, selects its
            // tab and cancels the save.
            foreach (DataGridViewRow row in activateSchedOnlyDataGridView.Rows)
            {
                // Read-only rows are not validated.
                if (!row.ReadOnly)
                {
                    // Errors from an earlier attempt are cleared before the row is checked again.
                    row.ErrorText = String.Empty;
                    var localTimeInterval = row.Tag as ScheduleEditControl.LocalTimeInterval;

                    // An empty HolidayGroupName means no group was chosen for the row.
                    if (String.IsNullOrEmpty(localTimeInterval.HolidayGroupName))
                    {
                        // The error is placed on the duration column cell of the failing row.
                        SetDataGridRowError(intervalsTabPage, activateSchedOnlyDataGridView, DataGridViewColumns.ScheduleDuration, row,
                                            Rs.ScheduleEditControlBlankHolidayGroup);
                        args.CancelArgs.Cancel = true;
                        return;
                    }

                    // A row whose start and end times fail the interval's own check is reported as
                    // a bad duration.
                    if (!localTimeInterval.ValidateStartAndEndTimes())
                    {
                        SetDataGridRowError(intervalsTabPage, activateSchedOnlyDataGridView, DataGridViewColumns.ScheduleDuration, row, Rs.BadDuration);
                        args.CancelArgs.Cancel = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Validates the activate sched only data grid view rows.
        /// </summary>
        /// <param name="args">The <see cref="LanneDex.CrossFire.Client.Core.SaveObjectEventArgs">SaveObjectEventArgs</see> instance containing the event data.</param>
        private void ValidateActivateSchedOnlyDataGridViewRows(SaveObjectEventArgs args)
        {
            // With fewer than two rows there is no pair to compare.
            int rowCount = activateSchedOnlyDataGridView.Rows.Count;

            if (rowCount < 2)
            {
                return;
            }

            // Each editable row is compared with all the others. The first conflict marks the row
            // being checked and stops the loop.
            foreach (DataGridViewRow row in activateSchedOnlyDataGridView.Rows)
            {
                if (!row.ReadOnly)
                {
                    row.ErrorText = string.Empty;

                    // The overload only sets Cancel; the error text is placed here on the row
                    // being checked. With two identical rows A and B, the check of A finds B, so A
                    // is the row marked.
                    ValidateActivateSchedOnlyDataGridViewRows(row.Index, args);

                    if (args.CancelArgs.Cancel)
                    {
                        SetDataGridRowError(intervalsTabPage, activateSchedOnlyDataGridView, DataGridViewColumns.ScheduleDuration, row,
                                            Rs.ConflictingTimeIntervals);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Validates the activate sched only data grid view rows.
        /// </summary>
        /// <param name="rowIndex">Index of the row.</param>
        /// <param name="args">The <see cref="LanneDex.CrossFire.Client.Core.SaveObjectEventArgs">SaveObjectEventArgs</see> instance containing the event data.</param>
        private void ValidateActivateSchedOnlyDataGridViewRows(int rowIndex, SaveObjectEventArgs args)
        {
            // The row at rowIndex is compared with every other row, read-only ones included.
            var matchRow = activateSchedOnlyDataGridView.Rows[rowIndex];
            if (matchRow == null)
            {
                args.CancelArgs.Cancel = true;
            }

            var matchLocalTimeInterval = matchRow.Tag as ScheduleEditControl.LocalTimeInterval;

            if (matchLocalTimeInterval == null)
            {
                args.CancelArgs.Cancel = true;
            }

            foreach (DataGridViewRow row in activateSchedOnlyDataGridView.Rows)
            {
                // A row is not compared with itself.
                if (row.Index != matchRow.Index)
                {
                    var localTimeInterval = row.Tag as ScheduleEditControl.LocalTimeInterval;

                    if (localTimeInterval != null)
                    {
                        // Two rows conflict when they have both the same start and end times and
                        // the same holiday group, or when either row's times are invalid. For
                        // example, group X 08:00–10:00 twice conflicts, while the same times for
                        // groups X and Y do not.
                        if ((localTimeInterval.AreStartEndTimePropertiesTheSame(matchLocalTimeInterval)
                             && localTimeInterval.AreHolidayGroupPropertiesTheSame(matchLocalTimeInterval))
                            || !localTimeInterval.ValidateStartAndEndTimes()
                            || !matchLocalTimeInterval.ValidateStartAndEndTimes())
                        {
                            args.CancelArgs.Cancel = true;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the local time intervals into time specs.
        /// </summary>
        /// <param name="args">The <see cref="LanneDex.CrossFire.Client.Core.SaveObjectEventArgs">SaveObjectEventArgs</see> instance containing the event data.</param>
        private void CopyLocalTimeIntervalsIntoTimeSpecs(SaveObjectEventArgs args)
        {
            // SaveLocalTimeIntervals reports failure through its return value. In that case a
            // generic data error is shown with an empty detail, and the save is cancelled.
            if (!SaveLocalTimeIntervals())
            {
                MessageBox.Show(this, string.Format(CultureInfo.CurrentCulture, Rs.DataErrorOccurred, string.Empty),
                    Rs.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, _rightToLeftReading);

                args.CancelArgs.Cancel = true;
            }
        }

        /// <summary>
        /// Remove unwanted rows from the Time Intervals Data store.
        /// </summary>
        private void RemoveNoOps()
        {
            // A new schedule has no stored intervals that a new one could cancel out.
            if (DataObject.State != ObjectState.New)
            {
                var deletedRows = new Dictionary<string, TimeInterval>();
                var noOpRows = new List<TimeInterval>();

                // First pass: index the intervals marked for deletion by DictionaryKey. Two
                // deleted intervals with the same key would make Dictionary.Add throw an
                // ArgumentException.
                foreach (TimeInterval ti in DataObject.Container)
                {
                    if (ti.State == ObjectState.MarkedForDeletion)
                    {
                        var key = ti.DictionaryKey;
                        deletedRows.Add(key, ti);
                    }
                }

                // Second pass: a new interval whose key matches a deleted one is a re-add. For
                // example, when a Monday 08:00–17:00 row is removed and an identical row is added,
                // the stored interval is restored and the new one is dropped.
                foreach (TimeInterval ti in DataObject.Container)
                {
                    if (ti.State == ObjectState.New)
                    {
                        var key = ti.DictionaryKey;
                        if (deletedRows.ContainsKey(key))
                        {
                            TimeInterval delTi = deletedRows[key];
                            if (delTi != null)
                            {
                                // The deletion is undone, so the stored interval stays as it was.
                                delTi.MarkForDeletion = false;
                            }
                            noOpRows.Add(ti);
                        }
                    }
                }
                deletedRows.Clear();
                // Removal runs in a separate loop so the container is not changed while it is
                // being enumerated.
                foreach (TimeInterval ti in noOpRows)
                {
                    DataObject.Container.Remove(ti);
                }
                noOpRows.Clear();
            }
        }

        /// <summary>
        /// Adds all grid cell begin edit events.
        /// </summary>
        private void AddAllGridCellBeginEditEvents()
        {
            daysDataGridView.CellBeginEdit += new DataGridViewCellCancelEventHandler(daysDataGridView_CellBeginEdit);
            activateSchedOnlyDataGridView.CellBeginEdit += new DataGridViewCellCancelEventHandler(activateSchedOnlyDataGridView_CellBeginEdit);
            doNotActivateDataGridView.CellBeginEdit += new DataGridViewCellCancelEventHandler(doNotActivateDataGridView_CellBeginEdit);
        }

        /// <summary>
        /// Resets the time specs and removes the rows from the data store.
        /// </summary>
        private void ResetDataObject()
        {
            try
            {
                // The weekday grid is bound to the list before any intervals are added to it.
                daysDataGridView.DataSource = this._daysTimeIntervals;

                //// Get the initial list of holiday group choices.
                this.RetrieveHolidayGroupChoices();
                //// Adjust holiday group choices for those schedules that respect all holiday groups
                this.HandleSchedulesRespectAllHolidayGroupsSystemVariable();

                // Rows left in the grids from a previous object are cleared before the new
                // intervals are added.
                daysDataGridView.Rows.Clear();
                doNotActivateDataGridView.Rows.Clear();
                activateSchedOnlyDataGridView.Rows.Clear();

                // Fills the three interval collections from the TimeSpec; the holiday grids are
                // filled from them in the next two calls.
                this.PopulateTimeIntervalCollections();
                //// Note: The order that the tabs are populated is important.
                //// If the grids must be resorted or need to be adjusted because a time
                //// interval refers to a holiday group that no longer exists or that the
                //// user no longer has privileges then the adjusting must take place prior to populating the grid.
                this.PopulateDoNotActivateGrid();
                this.PopulateActivateSchedOnlyGrid();

                // Protected schedules become read-only, except for the two backup schedules
                // identified by ScheduleItem's IDs, which stay editable.
                if (_timeSpec.Protected
                    && _timeSpec.ObjectID != ScheduleItem.AUDIT_BACKUP_SCHED_ID
                    && _timeSpec.ObjectID != ScheduleItem.JOURNAL_BACKUP_SCHED_ID)
                {
                    DisableEditsOnAllGrids();
                }

                // The button's state depends on the preview component reporting the rights to run
                // it.
                previewActivationTimesButton.Enabled = this.CanExecutePreviewActivationScreen();
            }
            catch (ArgumentNullException ane)
            {
                // Only these two exception types are handled here; any other exception leaves this
                // method and the DataObject setter.
                this.HandleArgumentNullExceptionException(ane);
                return;
            }
            catch (DataServiceException dse)
            {
                this.HandleDataServiceException(dse);
                return;
            }
        }

        /// <summary>
        /// Adjusting of holiday group selections based on the system variable comes later in the process inside the holiday group managers
        /// GetAllStandardHolidayGroupsWithFilter call and in the RetrieveHolidayGroupChoices call.
        /// However in this method the code must alter some parts of this process because attempting to add a schedule
        /// that no longer has sufficient privileges (after the system variable change) would cause the schedule to be permanently corrupt.
        /// </summary>
        private void HandleSchedulesRespectAllHolidayGroupsSystemVariable()
        {
            // This only applies to new schedules while the manager reports
            // SchedulesRespectAllHolidayGroupsInPartition; otherwise nothing happens.
            if (_scheduleHolidayGroupManager.SchedulesRespectAllHolidayGroupsInPartition && this.DataObject.State == ObjectState.New)
            {
                bool updateCompleted = true;
                try
                {
                    // When CanAddSchedule returns false, the schedule is not added and no message
                    // is shown.
                    if (_scheduleHolidayGroupManager.CanAddSchedule(_timeSpec))
                    {
                        _scheduleHolidayGroupManager.AddSchedule(_timeSpec);
                    }
                }
                catch (InvalidOperationException)
                {
                    // An InvalidOperationException from either manager call is turned into the
                    // message below.
                    updateCompleted = false;
                }

                if (!updateCompleted)
                {
                    // This message box is shown without an owner window.
                    MessageBox.Show(Rs.NewScheduleIncorrectPrivileges, Rs.NewScheduleIncorrectPrivilegesTitle, MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, this._rightToLeftReading);
                    // The new exception is not caught by ResetDataObject, so loading stops and the
                    // exception leaves the DataObject setter.
                    throw new InvalidOperationException();
                }
            }
        }

        /// <summary>
        /// Disables the edits on protected schedules.
        /// </summary>
        private void DisableEditsOnAllGrids()
        {
            // The weekday and activate-only add and remove buttons are turned off.
            addDaysToolStripButton.Enabled = false;
            removeDaysToolStripButton.Enabled = false;
            aoAddHolidaysToolStripButton.Enabled = false;
            activateSchedOnlyRemoveHolidayToolStripButton.Enabled = false;

            // Disabled grids accept no edits, and HasEditableSelectedRow returns false for them,
            // so their remove buttons stay off.
            daysDataGridView.Enabled = false;
            activateSchedOnlyDataGridView.Enabled = false;
        }

        /// <summary>
        /// Populates the activate sched only grid.
        /// </summary>
        private void PopulateActivateSchedOnlyGrid()
        {
            // Rows are added in the order of the list that PopulateTimeIntervalCollections built.
            foreach (ScheduleEditControl.LocalTimeInterval localTimeInterval in _aoHolidayTimeIntervals)
            {
                AddDataGridViewRow(activateSchedOnlyDataGridView, localTimeInterval);
            }
        }

        /// <summary>
        /// Populates the do not activate grid.
        /// </summary>
        private void PopulateDoNotActivateGrid()
        {
            foreach (ScheduleEditControl.LocalTimeInterval localTimeInterval in _dnaHolidayTimeIntervals)
            {
                AddDataGridViewRow(doNotActivateDataGridView, localTimeInterval);
            }
        }

        /// <summary>
        /// Adds the data grid view row.
        /// </summary>
        /// <param name="dataGridView">The data grid view.</param>
        /// <param name="localTimeInterval">The local time interval.</param>
        /// <returns>An integer index value which has the row that was added.</returns>
        private int AddDataGridViewRow(DataGridView dataGridView, ScheduleEditControl.LocalTimeInterval localTimeInterval)
        {
            ScheduleEditControl.HolidayGroupChoice holidayGroupChoice = null;

            // Finds the choice whose GroupId matches the interval's HolidayGroupId.
            var hgChoices = from ScheduleEditControl.HolidayGroupChoice hgc in this._holidayGroups
                            where hgc.GroupId == localTimeInterval.HolidayGroupId
                            select hgc;

            // When no choice matches, for example because the group no longer appears among the
            // choices, an empty HolidayGroupChoice is used so the row still appears.
            if (hgChoices.Count() > 0)
            {
                holidayGroupChoice = hgChoices.First();
            }
            else
            {
                holidayGroupChoice = new HolidayGroupChoice();
            }

            // Rows.Add() appends an empty row, which is then filled from the interval and the
            // choice.
            int index = dataGridView.Rows.Add();
            DataGridViewRow row = dataGridView.Rows[index];

            TransferDataFromLocalTimeIntervalHolidayGroupIntoDataGridViewRowHolidayGroupColumn(localTimeInterval, holidayGroupChoice, row);

            return index;
        }

        /// <summary>
        /// Adds the Sorted data grid view row.
        /// </summary>
        /// <param name="dataGridView">The data grid view.</param>
        /// <param name="localTimeInterval">The local time interval.</param>
        /// <param name="rowIndex">Index of the row.</param>
        /// <returns>An integer index value which has the row that was added.</returns>
        private int AddSortedDataGridViewRow(DataGridView dataGridView, ScheduleEditControl.LocalTimeInterval localTimeInterval, int rowIndex)
        {
            // Unlike AddDataGridViewRow, this passes the result of HolidayGroupChoice.Clone rather
            // than the entry from _holidayGroups itself.
            ScheduleEditControl.HolidayGroupChoice holidayGroupChoice = null;
            int index = -1;

            var hgChoices = from ScheduleEditControl.HolidayGroupChoice hgc in _holidayGroups
                            where hgc.GroupId == localTimeInterval.HolidayGroupId
                            select hgc;

            if (hgChoices.Count() > 0)
            {
                holidayGroupChoice = ScheduleEditControl.HolidayGroupChoice.Clone(hgChoices.First());
            }
            else
            {
                holidayGroupChoice = new HolidayGroupChoice();
            }

            /*
                The reason why we do not reuse the rows created is because the call:
                 dataGridView.Rows.Insert(rowIndex, row)
                 does not work for some reason.
              */
            dataGridView.Rows.Insert(rowIndex, 1);
            // Insert puts the new row at rowIndex, so rowIndex must lie between 0 and the current
            // row count.
            index = rowIndex;
            DataGridViewRow row = dataGridView.Rows[rowIndex];

            TransferDataFromLocalTimeIntervalHolidayGroupIntoDataGridViewRowHolidayGroupColumn(localTimeInterval, holidayGroupChoice, row);

            return index;
        }

        /// <summary>
        /// Populates the time interval collections.
        /// </summary>
        private void PopulateTimeIntervalCollections()
        {
            // Each stored interval goes to exactly one collection, chosen by its HolidayGroupId
            // and duration.
            foreach (TimeInterval ti in this._timeSpec.TimeIntervals)
            {
                ScheduleEditControl.LocalTimeInterval lti = null;
                // A HolidayGroupId of int.MinValue marks an interval without a holiday group,
                // which belongs in the weekday grid.
                if (int.MinValue == ti.HolidayGroupId)
                {
                    lti = new ScheduleEditControl.LocalTimeInterval(ti, ScheduleEditControl.LocalTimeInterval.LocalTimeIntervalTypes.DaysOfWeekHolidayGroup);
                    this._daysTimeIntervals.Add(lti);
                }
                else if (ti.DurationTime.TotalMinutes > 0)
                {
                    lti = new ScheduleEditControl.LocalTimeInterval(ti, ScheduleEditControl.LocalTimeInterval.LocalTimeIntervalTypes.ActivateSchedOnlyHolidayGroup);
                    AddSortedActivateSchedOnlyHolidayTimeInterval(lti, false);
                }
                else if (ti.DurationTime.TotalMinutes == 0)
                {
                    lti = new ScheduleEditControl.LocalTimeInterval(ti, ScheduleEditControl.LocalTimeInterval.LocalTimeIntervalTypes.DoNotActivateHolidayGroup);
                    AddSortedDoNotActivateHolidayTimeInterval(lti, false);
                }
            }
        }

        /// <summary>
        /// Determines whether the preview activation times command should be enabled.
        /// </summary>
        /// <returns>
        /// A <see cref="bool"/> value indicating whether the command should be enabled.
        /// </returns>
        private bool CanExecutePreviewActivationScreen()
        {
            // Without a client component for the schedule's type, the preview button stays
            // disabled.
            IClientComponent clientComponent = ClientComponentsManager.GetComponent(this._dataObject.GetType());

            if (clientComponent == null)
            {
                return false;
            }

            // As in the click handler, only a saved schedule's key is passed to the component.
            if (_dataObject.ObjectKey != null)
            {
                clientComponent.DataObjectKeys.Add(_dataObject.ObjectKey);
            }

            PreviewActivationTimesExecutor.PreviewActivationTimesExecutorEventArgs args = new PreviewActivationTimesExecutor.PreviewActivationTimesExecutorEventArgs(_previewActivationTimesUserSelections, _timeSpec, false);
            // HasRightsToExecute starts false, so the result stays false unless the verb sets it.
            args.HasRightsToExecute = false;
            bool executePreviewActivationTimes = false;

            // If the verb returns null or another type, the cast gives null and the method returns
            // false.
            args = clientComponent.ExecuteVerb("PreviewActivationTimes", args) as PreviewActivationTimesExecutor.PreviewActivationTimesExecutorEventArgs;

            if (args != null)
            {
                executePreviewActivationTimes = args.HasRightsToExecute;
            }

            return executePreviewActivationTimes;
        }

        private void InitializeColumns()
        {
            // The seconds are dropped from the culture's long time pattern. For example,
            // "HH:mm:ss" becomes "HH:mm" and "h:mm:ss tt" becomes "h:mm tt"; a pattern without
            // ":ss" is left as it is.
            string fixedTime = CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
            fixedTime = fixedTime.Replace(":ss", string.Empty);
            // All three grids receive the same time format.
            this.DefineDaysOfWeekGridColumns(fixedTime);
            this.DefineDoNotActivateGridColumns(fixedTime);
            this.DefineActivateSchedOnlyGridColumns(fixedTime);
        }

        private void DefineActivateSchedOnlyGridColumns(string fixedTime)
        {
            // These handlers are attached every time this method runs, so it must run only once
            // per control.
            this.activateSchedOnlyDataGridView.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.activateSchedOnlyDataGridView_EditingControlShowing);
            this.activateSchedOnlyDataGridView.CellValueChanged += new DataGridViewCellEventHandler(this.activateSchedOnlyDataGridView_CellValueChanged);
            this.activateSchedOnlyDataGridView.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.activateSchedOnlyDataGridView_ColumnHeaderMouseClick);

            // The cast goes through object so it is checked at run time; a column that is not a
            // DataGridViewSelectionColumn throws an InvalidCastException.
            DataGridViewSelectionColumn dataGridViewSelectionColumn = (DataGridViewSelectionColumn)(object)this.activateSchedOnlyDataGridView.Columns[ScheduleEditControl.ActivateOnlyHolidayGroupColumn];
            activateSchedOnlyDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            activateSchedOnlyDataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.EnableResizing;
            activateSchedOnlyDataGridView.AllowUserToResizeRows = true;
            activateSchedOnlyDataGridView.AllowUserToResizeColumns = true;
            // The column shows the interval's HolidayGroupName, while the editor hands back an
            // ObjectKey that HolidayGridCellValueChanged applies.
            dataGridViewSelectionColumn.DataPropertyName = HolidayGroupName;
            dataGridViewSelectionColumn.DialogType = SelectionControlType.SelectionControl;
            dataGridViewSelectionColumn.EnableGroupButton = false;
            // The picker lists Group objects that match the where clause, with the full name of
            // the Holiday type as its one argument, so only non-template holiday groups appear.
            dataGridViewSelectionColumn.ObjectType = typeof(Group);
            dataGridViewSelectionColumn.WhereClause = _defaultHolidayGroupSelectionColumnWhereClause;
            dataGridViewSelectionColumn.WhereArgs = new object[] { typeof(Holiday).ToString() };
            // With programmatic sorting, a header click does not reorder rows by itself; the
            // ColumnHeaderMouseClick handler does the sorting.
            dataGridViewSelectionColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // The ascending glyph matches the initial sort settings of the fields.
            dataGridViewSelectionColumn.HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;

            DataGridViewCalendarColumn startTimeActivateSchedOnly = this.activateSchedOnlyDataGridView.Columns[ScheduleEditControl.ActivateOnlyScheduleStartTimeColumn] as DataGridViewCalendarColumn;
            startTimeActivateSchedOnly.DataPropertyName = StartTimeAsDateTime;
            startTimeActivateSchedOnly.HeaderText = Rs.ScheduleStartTime;
            // Start and end cells show hours and minutes only, in the current culture's format.
            startTimeActivateSchedOnly.CellFormat = fixedTime;
            startTimeActivateSchedOnly.TimeOnly = true;
            startTimeActivateSchedOnly.ToolTipText = Rs.TimeIntervalHolidaysStart;
            startTimeActivateSchedOnly.SortMode = DataGridViewColumnSortMode.Programmatic;

            DataGridViewCalendarColumn endTimeActivateSchedOnly = this.activateSchedOnlyDataGridView.Columns[ScheduleEditControl.ActivateOnlyScheduleEndTimeColumn] as DataGridViewCalendarColumn;
            endTimeActivateSchedOnly.DataPropertyName = EndTimeAsDateTime;
            endTimeActivateSchedOnly.HeaderText = Rs.ScheduleEndTime;
            endTimeActivateSchedOnly.CellFormat = fixedTime;
            endTimeActivateSchedOnly.TimeOnly = true;
            endTimeActivateSchedOnly.ToolTipText = Rs.TimeIntervalHolidaysEnd;
            endTimeActivateSchedOnly.SortMode = DataGridViewColumnSortMode.Programmatic;

            DataGridViewTextBoxColumn durationActivateSchedOnly = this.activateSchedOnlyDataGridView.Columns[ScheduleEditControl.ActivateOnlyDurationColumn] as DataGridViewTextBoxColumn;
            durationActivateSchedOnly.DataPropertyName = DurationAsString;
            durationActivateSchedOnly.HeaderText = Rs.Duration;
            // The duration column gets a fixed 180-pixel width before the fill width is computed.
            durationActivateSchedOnly.Width = 180;
            durationActivateSchedOnly.ToolTipText = Rs.TimeIntervalHolidaysDuration;
            durationActivateSchedOnly.SortMode = DataGridViewColumnSortMode.Programmatic;
            // The duration is derived from the start and end times, so it cannot be typed in.
            durationActivateSchedOnly.ReadOnly = true;
            // The fill width is computed after every other width is set, and again on each later
            // SizeChanged.
            SetupActivateSchedOnlyColumnWidths();
            activateSchedOnlyDataGridView.SizeChanged += new EventHandler(this.activateSchedOnlyDataGridView_SizeChanged);
        }

        private void DefineDoNotActivateGridColumns(string fixedTime)
        {
            // The do-not-activate selection column is set up with the same binding, picker type
            // and filter as the activate-only one.
            DataGridViewSelectionColumn dataGridViewSelectionColumn = (DataGridViewSelectionColumn)(object)this.doNotActivateDataGridView.Columns[ScheduleEditControl.DoNotActivateHolidayGroupColumn];
            this.doNotActivateDataGridView.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.doNotActivateDataGridView_EditingControlShowing);
            this.doNotActivateDataGridView.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.doNotActivateDataGridView_ColumnHeaderMouseClick);
            this.doNotActivateDataGridView.CellValueChanged += new DataGridViewCellEventHandler(doNotActivateDataGridView_CellValueChanged);
            doNotActivateDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewSelectionColumn.DataPropertyName = HolidayGroupName;
            dataGridViewSelectionColumn.DialogType = SelectionControlType.SelectionControl;
            dataGridViewSelectionColumn.EnableGroupButton = false;
            dataGridViewSelectionColumn.ObjectType = typeof(Group);
            dataGridViewSelectionColumn.WhereClause = _defaultHolidayGroupSelectionColumnWhereClause;
            dataGridViewSelectionColumn.WhereArgs = new object[] { typeof(Holiday).ToString() };
            dataGridViewSelectionColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            dataGridViewSelectionColumn.HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;

            DataGridViewCalendarColumn startTimeDoNotActivate = this.doNotActivateDataGridView.Columns[ScheduleEditControl.DoNotActivateScheduleStartTimeColumn] as DataGridViewCalendarColumn;
            startTimeDoNotActivate.DataPropertyName = StartTimeAsDateTime;
            // The time columns share the seconds-free format, but their header text, tooltips and
            // sort modes are not set here, so whatever they already have stays.
            startTimeDoNotActivate.CellFormat = fixedTime;
            startTimeDoNotActivate.TimeOnly = true;

            DataGridViewCalendarColumn endTimeDoNotActivate = this.doNotActivateDataGridView.Columns[ScheduleEditControl.DoNotActivateScheduleEndTimeColumn] as DataGridViewCalendarColumn;
            endTimeDoNotActivate.DataPropertyName = EndTimeAsDateTime;
            endTimeDoNotActivate.CellFormat = fixedTime;
            endTimeDoNotActivate.TimeOnly = true;

            DataGridViewTextBoxColumn durationDoNotActivate = this.doNotActivateDataGridView.Columns[ScheduleEditControl.DoNotActivateDurationColumn] as DataGridViewTextBoxColumn;
            durationDoNotActivate.DataPropertyName = DurationAsString;
            // This grid's fill width is only computed when its size changes; no initial
            // computation is made here.
            doNotActivateDataGridView.SizeChanged += new EventHandler(this.doNotActivateDataGridView_SizeChanged);
        }
    }
}
#pragma warning restore 1591
