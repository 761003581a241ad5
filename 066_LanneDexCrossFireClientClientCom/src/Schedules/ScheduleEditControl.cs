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
    using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GridHelpers;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.Core.Logger;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using Rs = LanneDex.CrossFire.Client.ClientComponents.Properties.Resources;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.CrossFire.Common.Shared.DataAccess;
    using LanneDex.CrossFire.Common.Shared.LogMessages.GeneralMessages;
    using LanneDex.CrossFire.Common.Shared.LogMessages.ObjectPersistanceMessages;
    using DataGridView = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;
    using System.ComponentModel.Design;

    public partial class ScheduleEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        private void ValidateTheActivateOnlyDataGridView(SaveObjectEventArgs args)
        {
            foreach (DataGridViewRow row in activateSchedOnlyDataGridView.Rows)
            {
                if (!row.ReadOnly)
                {
                    row.ErrorText = String.Empty;
                    // Read-only rows are skipped, so they are neither cleared of old errors nor
                    // validated.
                    var localTimeInterval = row.Tag as ScheduleEditControl.LocalTimeInterval;

                    // Editable rows are checked in grid order, and the check stops at the first
                    // failure. A blank holiday group is reported before a bad duration, and only
                    // one row gets an error per save attempt.
                    if (String.IsNullOrEmpty(localTimeInterval.HolidayGroupName))
                    {
                        SetDataGridRowError(intervalsTabPage, activateSchedOnlyDataGridView, DataGridViewColumns.ScheduleDuration, row,
                                            Rs.ScheduleEditControlBlankHolidayGroup);
                        args.CancelArgs.Cancel = true;
                        return;
                    }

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
            int rowCount = activateSchedOnlyDataGridView.Rows.Count;

            // With fewer than two rows there is nothing to conflict with. This check runs before
            // the per-row comparison.
            if (rowCount < 2)
            {
                return;
            }

            foreach (DataGridViewRow row in activateSchedOnlyDataGridView.Rows)
            {
                if (!row.ReadOnly)
                {
                    row.ErrorText = string.Empty;

                    // The overload sets Cancel but sets no row error, so the conflict message is
                    // attached here to the first editable row that fails.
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
            var matchRow = activateSchedOnlyDataGridView.Rows[rowIndex];
            // When the row or its Tag is missing, Cancel is set but the method carries on, so
            // later lines may dereference null.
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
                if (row.Index != matchRow.Index)
                {
                    var localTimeInterval = row.Tag as ScheduleEditControl.LocalTimeInterval;

                    if (localTimeInterval != null)
                    {
                        // Two rows conflict when they have the same start and end times and the
                        // same holiday group. The check also cancels if either row has invalid
                        // start or end times, so a bad duration is reported here as a conflict.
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
            // When SaveLocalTimeIntervals returns false, the user sees a generic data error and
            // the save is cancelled through the shared args.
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
            // A newly created schedule has no stored intervals, so there can be no
            // delete-then-re-add pairs to cancel, and the whole pass is skipped.
            if (DataObject.State != ObjectState.Created)
            {
                var deletedRows = new Dictionary<string, TimeInterval>();
                var noOpRows = new List<TimeInterval>();

                foreach (TimeInterval ti in DataObject.Container)
                {
                    if (ti.State == ObjectState.Deleted)
                    {
                        var key = ti.DictionaryKey;
                        // Add throws on a duplicate key, so two deleted intervals sharing a
                        // DictionaryKey would make this pass fail with an ArgumentException.
                        deletedRows.Add(key, ti);
                    }
                }

                // An interval created with the same DictionaryKey as one marked deleted is a
                // no-op. The deleted one is revived by clearing MarkForDeletion and the new one is
                // dropped, so saving does not delete a row and then insert an identical one.
                foreach (TimeInterval ti in DataObject.Container)
                {
                    if (ti.State == ObjectState.Created)
                    {
                        var key = ti.DictionaryKey;
                        if (deletedRows.ContainsKey(key))
                        {
                            TimeInterval delTi = deletedRows[key];
                            if (delTi != null)
                            {
                                delTi.MarkForDeletion = false;
                            }
                            noOpRows.Add(ti);
                        }
                    }
                }
                deletedRows.Clear();
                // Removal is deferred to this second list because removing from
                // DataObject.Container while enumerating it above would invalidate the enumerator.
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
                // The days grid is bound to the local weekday list before that list is filled by
                // PopulateTimeIntervalCollections below.
                daysDataGridView.DataSource = this._daysTimeIntervals;

                //// Get the initial list of holiday group choices.
                this.RetrieveHolidayGroupChoices();
                //// Adjust holiday group choices for those schedules that respect all holiday groups
                this.HandleSchedulesRespectAllHolidayGroupsSystemVariable();

                // Old rows are cleared before the collections are refilled, so that reloading does
                // not leave the previous schedule's rows behind.
                daysDataGridView.Rows.Clear();
                doNotActivateDataGridView.Rows.Clear();
                activateSchedOnlyDataGridView.Rows.Clear();

                this.PopulateTimeIntervalCollections();
                //// Note: The order that the tabs are populated is important.
                //// If the grids must be resorted or need to be adjusted because a time
                //// interval refers to a holiday group that no longer exists or that the
                //// user no longer has privileges then the adjusting must take place prior to populating the grid.
                this.PopulateDoNotActivateGrid();
                this.PopulateActivateSchedOnlyGrid();

                // Protected schedules are locked read-only, except the two backup schedules named
                // here, which stay editable even when protected. Only the days and activate-only
                // grids and their buttons are disabled; the do-not-activate grid is left as it is.
                if (_timeSpec.Protected
                    && _timeSpec.ObjectID != ScheduleItem.AUDIT_BACKUP_SCHED_ID
                    && _timeSpec.ObjectID != ScheduleItem.JOURNAL_BACKUP_SCHED_ID)
                {
                    DisableEditsOnAllGrids();
                }

                previewActivationTimesButton.Enabled = this.CanExecutePreviewActivationScreen();
            }
            catch (ArgumentNullException ane)
            {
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
            // This only runs for a schedule that is being created while the
            // respect-all-holiday-groups setting is on. If adding the schedule to the holiday
            // group manager throws InvalidOperationException, the user is warned and the exception
            // is thrown again.
            if (_scheduleHolidayGroupManager.SchedulesRespectAllHolidayGroupsInPartition && this.DataObject.State == ObjectState.Created)
            {
                bool updateCompleted = true;
                try
                {
                    if (_scheduleHolidayGroupManager.CanAddSchedule(_timeSpec))
                    {
                        _scheduleHolidayGroupManager.AddSchedule(_timeSpec);
                    }
                }
                catch (InvalidOperationException)
                {
                    updateCompleted = false;
                }

                if (!updateCompleted)
                {
                    MessageBox.Show(Rs.NewScheduleIncorrectPrivileges, Rs.NewScheduleIncorrectPrivilegesTitle, MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, this._rightToLeftReading);
                    // ResetDataObject catches only ArgumentNullException and DataServiceException,
                    // so this exception passes on to the caller and stops the grids from being
                    // populated.
                    throw new InvalidOperationException();
                }
            }
        }

        /// <summary>
        /// Disables the edits on protected schedules.
        /// </summary>
        private void DisableEditsOnAllGrids()
        {
            addDaysToolStripButton.Enabled = false;
            removeDaysToolStripButton.Enabled = false;
            aoAddHolidaysToolStripButton.Enabled = false;
            activateSchedOnlyRemoveHolidayToolStripButton.Enabled = false;

            daysDataGridView.Enabled = false;
            activateSchedOnlyDataGridView.Enabled = false;
        }

        /// <summary>
        /// Populates the activate sched only grid.
        /// </summary>
        private void PopulateActivateSchedOnlyGrid()
        {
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

            var hgChoices = from ScheduleEditControl.HolidayGroupChoice hgc in this._holidayGroups
                            where hgc.GroupId == localTimeInterval.HolidayGroupId
                            select hgc;

            // When the interval's holiday group is no longer in the choices list, for example
            // because it was deleted or is not visible to this user, an empty choice is used so
            // the row can still be shown.
            if (hgChoices.Count() > 0)
            {
                holidayGroupChoice = hgChoices.First();
            }
            else
            {
                holidayGroupChoice = new HolidayGroupChoice();
            }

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
            ScheduleEditControl.HolidayGroupChoice holidayGroupChoice = null;
            int index = -1;

            var hgChoices = from ScheduleEditControl.HolidayGroupChoice hgc in _holidayGroups
                            where hgc.GroupId == localTimeInterval.HolidayGroupId
                            select hgc;

            if (hgChoices.Count() > 0)
            {
                // The sorted insert clones the matching choice, while AddDataGridViewRow shares
                // the instance taken from _holidayGroups.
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
            foreach (TimeInterval ti in this._timeSpec.TimeIntervals)
            {
                ScheduleEditControl.LocalTimeInterval lti = null;
                // Intervals are split by their fields. int.MinValue as the holiday group id marks
                // a weekday interval. Otherwise a positive duration goes to the activate-only list
                // and a zero duration goes to the do-not-activate list. For example, a duration of
                // 90 minutes lands in activate-only, and 0 minutes lands in do-not-activate.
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
            IClientComponent clientComponent = ClientComponentsManager.GetComponent(this._dataObject.GetType());

            if (clientComponent == null)
            {
                return false;
            }

            // The object's key is registered with the component before the verb runs, so the
            // preview check applies to this object. A null key is not added.
            if (_dataObject.ObjectKey != null)
            {
                clientComponent.DataObjectKeys.Add(_dataObject.ObjectKey);
            }

            PreviewActivationTimesExecutor.PreviewActivationTimesExecutorEventArgs args = new PreviewActivationTimesExecutor.PreviewActivationTimesExecutorEventArgs(_previewActivationTimesUserSelections, _timeSpec, false);
            // The verb reports rights through the args it returns. If it returns something other
            // than these args, preview stays disabled.
            args.HasRightsToExecute = false;
            bool executePreviewActivationTimes = false;

            args = clientComponent.ExecuteVerb("PreviewActivationTimes", args) as PreviewActivationTimesExecutor.PreviewActivationTimesExecutorEventArgs;

            if (args != null)
            {
                executePreviewActivationTimes = args.HasRightsToExecute;
            }

            return executePreviewActivationTimes;
        }

        private void InitializeColumns()
        {
            string fixedTime = CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
            // Seconds are removed from the culture's long time pattern, so "h:mm:ss tt" becomes
            // "h:mm tt". A pattern that writes seconds without ":ss" would keep them.
            fixedTime = fixedTime.Replace(":ss", string.Empty);
            this.DefineDaysOfWeekGridColumns(fixedTime);
            this.DefineDoNotActivateGridColumns(fixedTime);
            this.DefineActivateSchedOnlyGridColumns(fixedTime);
        }

        private void DefineActivateSchedOnlyGridColumns(string fixedTime)
        {
            this.activateSchedOnlyDataGridView.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.activateSchedOnlyDataGridView_EditingControlShowing);
            this.activateSchedOnlyDataGridView.CellValueChanged += new DataGridViewCellEventHandler(this.activateSchedOnlyDataGridView_CellValueChanged);
            this.activateSchedOnlyDataGridView.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.activateSchedOnlyDataGridView_ColumnHeaderMouseClick);

            // The double cast through object is needed because the column's static type does not
            // convert directly to DataGridViewSelectionColumn.
            DataGridViewSelectionColumn dataGridViewSelectionColumn = (DataGridViewSelectionColumn)(object)this.activateSchedOnlyDataGridView.Columns[ScheduleEditControl.ActivateOnlyHolidayGroupColumn];
            activateSchedOnlyDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            activateSchedOnlyDataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.EnableResizing;
            activateSchedOnlyDataGridView.AllowUserToResizeRows = true;
            activateSchedOnlyDataGridView.AllowUserToResizeColumns = true;
            dataGridViewSelectionColumn.DataPropertyName = HolidayGroupName;
            dataGridViewSelectionColumn.DialogType = SelectionControlType.SelectGroup;
            dataGridViewSelectionColumn.EnableGroupButton = false;
            dataGridViewSelectionColumn.ObjectType = typeof(Group);
            dataGridViewSelectionColumn.WhereClause = _defaultHolidayGroupSelectionColumnWhereClause;
            dataGridViewSelectionColumn.WhereArgs = new object[] { typeof(Holiday).ToString() };
            // Sorting is Programmatic, so column header clicks are handled by the
            // ColumnHeaderMouseClick handlers wired above rather than by the grid itself.
            dataGridViewSelectionColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // The ascending glyph matches the holiday group ordering that the sorted add methods
            // keep.
            dataGridViewSelectionColumn.HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;

            DataGridViewCalendarColumn startTimeActivateSchedOnly = this.activateSchedOnlyDataGridView.Columns[ScheduleEditControl.ActivateOnlyScheduleStartTimeColumn] as DataGridViewCalendarColumn;
            startTimeActivateSchedOnly.DataPropertyName = StartTimeAsDateTime;
            startTimeActivateSchedOnly.HeaderText = Rs.ScheduleStartTime;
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
            durationActivateSchedOnly.Width = 180;
            durationActivateSchedOnly.ToolTipText = Rs.TimeIntervalHolidaysDuration;
            durationActivateSchedOnly.SortMode = DataGridViewColumnSortMode.Programmatic;
            // Duration is shown as text and cannot be edited here; its value comes from
            // DurationAsString.
            durationActivateSchedOnly.ReadOnly = true;
            // Widths are set once here and again on every SizeChanged event, so the columns follow
            // the grid's size.
            SetupActivateSchedOnlyColumnWidths();
            activateSchedOnlyDataGridView.SizeChanged += new EventHandler(this.activateSchedOnlyDataGridView_SizeChanged);
        }

        private void DefineDoNotActivateGridColumns(string fixedTime)
        {
            DataGridViewSelectionColumn dataGridViewSelectionColumn = (DataGridViewSelectionColumn)(object)this.doNotActivateDataGridView.Columns[ScheduleEditControl.DoNotActivateHolidayGroupColumn];
            this.doNotActivateDataGridView.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.doNotActivateDataGridView_EditingControlShowing);
            this.doNotActivateDataGridView.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.doNotActivateDataGridView_ColumnHeaderMouseClick);
            this.doNotActivateDataGridView.CellValueChanged += new DataGridViewCellEventHandler(doNotActivateDataGridView_CellValueChanged);
            doNotActivateDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewSelectionColumn.DataPropertyName = HolidayGroupName;
            dataGridViewSelectionColumn.DialogType = SelectionControlType.SelectGroup;
            dataGridViewSelectionColumn.EnableGroupButton = false;
            dataGridViewSelectionColumn.ObjectType = typeof(Group);
            dataGridViewSelectionColumn.WhereClause = _defaultHolidayGroupSelectionColumnWhereClause;
            dataGridViewSelectionColumn.WhereArgs = new object[] { typeof(Holiday).ToString() };
            dataGridViewSelectionColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            dataGridViewSelectionColumn.HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;

            DataGridViewCalendarColumn startTimeDoNotActivate = this.doNotActivateDataGridView.Columns[ScheduleEditControl.DoNotActivateScheduleStartTimeColumn] as DataGridViewCalendarColumn;
            startTimeDoNotActivate.DataPropertyName = StartTimeAsDateTime;
            startTimeDoNotActivate.CellFormat = fixedTime;
            startTimeDoNotActivate.TimeOnly = true;

            DataGridViewCalendarColumn endTimeDoNotActivate = this.doNotActivateDataGridView.Columns[ScheduleEditControl.DoNotActivateScheduleEndTimeColumn] as DataGridViewCalendarColumn;
            endTimeDoNotActivate.DataPropertyName = EndTimeAsDateTime;
            endTimeDoNotActivate.CellFormat = fixedTime;
            endTimeDoNotActivate.TimeOnly = true;

            DataGridViewTextBoxColumn durationDoNotActivate = this.doNotActivateDataGridView.Columns[ScheduleEditControl.DoNotActivateDurationColumn] as DataGridViewTextBoxColumn;
            durationDoNotActivate.DataPropertyName = DurationAsString;
            doNotActivateDataGridView.SizeChanged += new EventHandler(this.doNotActivateDataGridView_SizeChanged);
        }
    }
}
#pragma warning restore 1591
