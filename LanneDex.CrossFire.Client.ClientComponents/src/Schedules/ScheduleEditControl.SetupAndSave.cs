using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponents.Properties;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.LogMessageFormats;

namespace LanneDex.CrossFire.Client.ClientComponents.Schedules
{
	/// <summary>
	/// UI for ScheduleEditControl
	/// </summary>
	public partial class ScheduleEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
	{
		#region methods 
		/// <summary>
		/// Define the columns that are displayed in the DataGridView, as well as define the characteristics
		/// of each of the columns, such as the DataPropertyName,  CellTemplate, HeaderText, ToolTipText 
		/// etc
		/// </summary>
		/// <param name="fixedTime">format used to display time</param>
		private string DefineDaysOfWeekGridColumns(string fixedTime)
		{
			// Every day column gets this fixed width of 30, and the header text sits at the bottom
			// centre.
			int dayColumnWidth = 30;
			// A single check-box template, centred, is shared as the cell template by all seven
			// day columns.
			DataGridViewCheckBoxCell cbCell = new DataGridViewCheckBoxCell();
			cbCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

			// With full-row selection, clicking any cell selects the whole interval row.
			daysDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // day of the week
			daysDataGridView.Columns[DaysOfWeekColumnSunday].DataPropertyName = DaysOfWeekSunday;
			daysDataGridView.Columns[DaysOfWeekColumnSunday].Width = dayColumnWidth;
			daysDataGridView.Columns[DaysOfWeekColumnSunday].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomCenter;
			daysDataGridView.Columns[DaysOfWeekColumnSunday].CellTemplate = cbCell;

			daysDataGridView.Columns[DaysOfWeekColumnMonday].DataPropertyName = DaysOfWeekMonday;
			daysDataGridView.Columns[DaysOfWeekColumnMonday].Width = dayColumnWidth;
			daysDataGridView.Columns[DaysOfWeekColumnMonday].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomCenter;
			daysDataGridView.Columns[DaysOfWeekColumnMonday].CellTemplate = cbCell;
			
			daysDataGridView.Columns[DaysOfWeekColumnTuesday].DataPropertyName = DaysOfWeekTuesday;
			daysDataGridView.Columns[DaysOfWeekColumnTuesday].Width = dayColumnWidth;
			daysDataGridView.Columns[DaysOfWeekColumnTuesday].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomCenter;
			daysDataGridView.Columns[DaysOfWeekColumnTuesday].CellTemplate = cbCell;

			daysDataGridView.Columns[DaysOfWeekColumnWednesday].DataPropertyName = DaysOfWeekWednesday;
			daysDataGridView.Columns[DaysOfWeekColumnWednesday].Width = dayColumnWidth;
			daysDataGridView.Columns[DaysOfWeekColumnWednesday].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomCenter;
			daysDataGridView.Columns[DaysOfWeekColumnWednesday].CellTemplate = cbCell;

			daysDataGridView.Columns[DaysOfWeekColumnThursday].DataPropertyName = DaysOfWeekThursday;
			daysDataGridView.Columns[DaysOfWeekColumnThursday].Width = dayColumnWidth;
			daysDataGridView.Columns[DaysOfWeekColumnThursday].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomCenter;
			daysDataGridView.Columns[DaysOfWeekColumnThursday].CellTemplate = cbCell;

			daysDataGridView.Columns[DaysOfWeekColumnFriday].DataPropertyName = DaysOfWeekFriday;
			daysDataGridView.Columns[DaysOfWeekColumnFriday].Width = dayColumnWidth;
			daysDataGridView.Columns[DaysOfWeekColumnFriday].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomCenter;
			daysDataGridView.Columns[DaysOfWeekColumnFriday].CellTemplate = cbCell;

			daysDataGridView.Columns[DaysOfWeekColumnSaturday].DataPropertyName = DaysOfWeekSaturday;
			daysDataGridView.Columns[DaysOfWeekColumnSaturday].Width = dayColumnWidth;
			daysDataGridView.Columns[DaysOfWeekColumnSaturday].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomCenter;
			daysDataGridView.Columns[DaysOfWeekColumnSaturday].CellTemplate = cbCell;

			// The start and end columns each get their own calendar cell template. Both use the
			// fixedTime format and show only the time part.
			DataGridViewCalendarCell cCell = new DataGridViewCalendarCell();
			cCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			cCell.Style.Format = fixedTime;
			DataGridViewCalendarColumn startTimeColumn = daysDataGridView.Columns[ScheduleStartTimeColumn] as DataGridViewCalendarColumn;
			startTimeColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomCenter;
			startTimeColumn.CellTemplate = cCell;
			startTimeColumn.DataPropertyName = StartTimeAsDateTime;
			startTimeColumn.HeaderText = Resources.StartTime;
			startTimeColumn.CellFormat = fixedTime;
			// TimeOnly makes the editor show the time of day only, with no date.
			startTimeColumn.TimeOnly = true;
			startTimeColumn.ToolTipText = Resources.TimeIntervalDaysStart;

			DataGridViewCalendarCell eCell = new DataGridViewCalendarCell();
			eCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			eCell.Style.Format = fixedTime;
			DataGridViewCalendarColumn endTimeColumn = daysDataGridView.Columns[ScheduleEndTimeColumn] as DataGridViewCalendarColumn;
			endTimeColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomCenter;
			endTimeColumn.CellTemplate = eCell;
			endTimeColumn.DataPropertyName = EndTimeAsDateTime;
			endTimeColumn.HeaderText = Resources.EndTime;
			endTimeColumn.CellFormat = fixedTime;
			endTimeColumn.TimeOnly = true;
			endTimeColumn.ToolTipText = Resources.TimeIntervalDaysEnd;
			
			DataGridViewTextBoxCell durationCell = new DataGridViewTextBoxCell();
			durationCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			DataGridViewTextBoxColumn durationColumn = daysDataGridView.Columns[DurationColumn] as DataGridViewTextBoxColumn;
			durationColumn.CellTemplate = durationCell;
			// The duration column is bound to a string property, so it displays the duration but
			// is not edited as a time value.
			durationColumn.DataPropertyName = DurationAsString;
			durationColumn.HeaderText = Resources.Duration;
			durationColumn.ToolTipText = Resources.TimeIntervalDaysDuration;
			durationColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomCenter;
			// Each call adds another subscription to SizeChanged, so the handler runs once for
			// every time this method has been called.
			daysDataGridView.SizeChanged += daysDataGridView_SizeChanged;
	
			// The format string is returned unchanged.
			return fixedTime;
		}

        /// <summary>
        /// Queries the server for the Holiday groups with their time intervals.
        /// For Holiday TimeIntervals ONLY.
        /// </summary>
        /// <remarks>
        /// Retrieves Groups that are of type equal to Holiday and the Protected field equal to zero (false)
        /// </remarks>
		private void RetrieveHolidayGroupDoNotActivateChoices()
		{
			try
			{
				// The three criteria are ANDed together: the group is not protected, its type is
				// Holiday, and its time intervals have a DurationTime of zero.
				CriteriaExpression exprNotProtected = new CriteriaExpression(CriteriaOperator.None, typeof(Group), "Protected", QueryOperator.Equals, 0);
				CriteriaExpression exprIsHoliday = new CriteriaExpression(CriteriaOperator.And, typeof(Group), PropertyGroupType, QueryOperator.Equals, typeof(Holiday).ToString());
				CriteriaExpression exprDurationEqualToZero = new CriteriaExpression(CriteriaOperator.And, typeof(TimeInterval), "DurationTime", QueryOperator.Equals, 0);
				QueryExpression _tiQueryExpr = new QueryExpression(typeof(Group), exprNotProtected, exprIsHoliday, exprDurationEqualToZero);

				// a DataServiceCollection of Complex DataServiceCollections is used since
				// a Group loaded thru the schema with a Type of Holiday has a child
				// Collection of TimeIntervals that will be loaded on the same call
				Dictionary<string, string[]> subQueries = new Dictionary<string, string[]>(2);
				// Each sub-query names the key columns of its table. The Group ObjectID is matched
				// against the TimeInterval HolidayGroupId, which is the same pairing given to the
				// mapping below.
				subQueries.Add(typeof(Group).FullName, new[] { "ObjectID" });
				subQueries.Add(typeof(TimeInterval).FullName, new[] { HolidayGroupId });

				// This mapping lets the groups and their child time intervals come back in one
				// complex collection from a single server call.
				DataServiceCollectionMapping timeIntervalMapping = new DataServiceCollectionMapping(typeof(Group), typeof(TimeInterval), new[] { "ObjectID" }, new[] { HolidayGroupId });
				ComplexDataServiceCollection tiDataSC = DataUtilities.Downcast<ComplexDataServiceCollection>(ClientServerConnection.Instance.FindComplexCollection(subQueries, QueryExpression.Encode(_tiQueryExpr), CollectionOptions.None, null, null, new[] { timeIntervalMapping }));

				IDataServiceCollection otherMainTableHolidays = tiDataSC.GetCollection(typeof(Group));

				if (otherMainTableHolidays.Count > 0)
				{
					foreach (Group holiday in otherMainTableHolidays)
					{
					}
				}

				otherMainTableHolidays.Dispose();
			}
			catch (ArgumentException ex)
			{
				HandleArgumentException(ex);
			}
			catch (DataServiceException ex)
			{
				HandleDataServiceException(ex);
			}
		}

        /// <summary>
        /// Fetches the list of valid Holiday Groups on the server and stores the
        /// the Name, Collection Key and PartitionId within a HolidayGroupChoice object,
        /// which is added to the HolidayGroups collection.
        /// </summary>
        private void RetrieveHolidayGroupChoices()
		{
			RetrieveHolidayGroupChoices(false);
        }

		/// <summary>
		/// Fetches the list of valid Holiday Groups on the server and stores the
		/// the Name, Collection Key and PartitionId within a HolidayGroupChoice object,
		/// which is added to the HolidayGroups collection.
		/// </summary>
		/// <param name="refresh">if set to <c>true</c> [refresh].</param>
		private void RetrieveHolidayGroupChoices(bool refresh)
		{
			try
			{
			   // With refresh set, the cached choices are dropped and reloaded from the server.
			   // Without it, an already filled list is returned as is, so repeated calls cost no
			   // server round trip.
			   if (refresh)
				{
					_holidayGroups.Clear();
				}
				else if (_holidayGroups != null && _holidayGroups.Count() > 0)
				{
					return;
				}

				string whereClause = _defaultHolidayGroupSelectionColumnWhereClause;
				object[] types = { typeof(Holiday).ToString() };
				// Holiday groups are selected by the stored where clause, with the Holiday type
				// name supplied as its parameter.
				IDataServiceCollection holidaysFromServer = DataUtilities.Downcast<IDataServiceCollection>(ClientServerConnection.Instance.FindCollection(typeof(Group), whereClause, types));

				foreach (Group holiday in holidaysFromServer)
				{
					// Each choice keeps the group's ObjectID, Name and ObjectKey, plus its
					// PartitionID, set just below.
					HolidayGroupChoice holidayGroupChoice = new HolidayGroupChoice(holiday.ObjectID, holiday.Name, holiday.ObjectKey);
					holidayGroupChoice.Partition = holiday.PartitionID;
					_holidayGroups.Add(holidayGroupChoice);
				}
			}
			catch (ArgumentException ex)
			{
				HandleArgumentException(ex);
			}
			catch (DataServiceException ex)
			{
				HandleDataServiceException(ex);
			}
		}

        /// <summary>
        /// based on the information known about the sender, create the localized string
        /// and show it in a message box with the current error message
        /// current usage : daysDataGridView, activateSchedOnlyDataGridView, doNotActivateDataGridView
        /// </summary>
        /// <param name="sender">sender of the data error</param>
        /// <param name="e">the data error args</param>
        private void DGVDataErrorHandler(object sender, EventArgs e)
        {
            // Any exception raised while building or showing the message is swallowed, so a
            // failure here never escapes from the grid's DataError event.
            try
            {
                // The sender's ToString() names the grid in the message. The same text is used for
                // both the caption and the body.
                string errMessage = string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.DataErrorOccurred, sender.ToString());
                System.Diagnostics.Trace.WriteLineIf(_trace.TraceError, errMessage);
                MessageBox.Show(this, errMessage, errMessage, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, _rightToLeftReading);
            }
            catch
            {
                // swallow exception
            }
        }
		#endregion

        #region exception handling
        /// <summary>
		/// Handles exceptions of type ArgumentException. Displays a formatted message
		/// box to the user, containing a CannotContinue message, and outputs information to the trace listeners.
		/// </summary>
		/// <param name="ex">ArgumentException</param>
		private void HandleArgumentException(ArgumentException ex)
		{
			// Keeps only the stack-trace text after the last backslash, so the log holds the file
			// name and line rather than the full path. For example, "at M() in
			// C:\src\Sched\Edit.cs:line 40" becomes "Edit.cs:line 40". If there is no backslash,
			// LastIndexOf gives -1, so the start is 0 and the length is the whole trace. The same
			// trimming is repeated in each handler below.
			string msg = string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.ExceptionFormatString, ex.Message, ex.StackTrace.Substring(ex.StackTrace.LastIndexOf("\\") + 1, ex.StackTrace.Length - ex.StackTrace.LastIndexOf("\\") - 1));
			Trace.WriteLineIf(_trace.TraceError, msg);
			MessageBox.Show(this, Resources.CannotContinue, Resources.CannotContinue, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, _rightToLeftReading);
		}

		/// <summary>
		/// Handles exceptions of type FormatException. Displays a formatted message
		/// box to the user, containing a CannotContinue message, and outputs information to the trace listeners.
		/// </summary>
		/// <param name="ex">FormatException</param>
		private void HandleFormatException(FormatException ex)
		{
		   // Same trimming as in HandleArgumentException: only the text after the last backslash
		   // of the stack trace is logged.
		   string msg = string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.ExceptionFormatString, ex.Message, ex.StackTrace.Substring(ex.StackTrace.LastIndexOf("\\") + 1, ex.StackTrace.Length - ex.StackTrace.LastIndexOf("\\") - 1));
			Trace.WriteLineIf(_trace.TraceError, msg);
			MessageBox.Show(this, Resources.CannotContinue, Resources.CannotContinue, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, _rightToLeftReading);
		}

		/// <summary>
		/// Handles exceptions of type DataServiceException. Outputs information to the trace listeners.
		/// </summary>
		/// <param name="ex">DataServiceException</param>
		private void HandleDataServiceException(DataServiceException ex)
		{
			// Unlike the argument and format handlers, this one only traces and shows no message
			// box. Callers that need the user told must do that themselves.
			string msg = string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.ExceptionFormatString, ex.Message, ex.StackTrace.Substring(ex.StackTrace.LastIndexOf("\\") + 1, ex.StackTrace.Length - ex.StackTrace.LastIndexOf("\\") - 1));
			Trace.WriteLineIf(_trace.TraceError, msg);
		}

		/// <summary>
		/// Handles exceptions of type ArgumentNullException. Outputs information to the trace listeners.
		/// </summary>
		/// <param name="ex">ArgumentNullException</param>
		private void HandleArgumentNullExceptionException(ArgumentNullException ex)
		{
			// Traces only, with no message box, and uses the same stack-trace trimming as the
			// other handlers.
			string msg = string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.ExceptionFormatString, ex.Message, ex.StackTrace.Substring(ex.StackTrace.LastIndexOf("\\") + 1, ex.StackTrace.Length - ex.StackTrace.LastIndexOf("\\") - 1));
			Trace.WriteLineIf(_trace.TraceError, msg);
		}

		/// <summary>
		/// Handles exceptions of type IndexOutofRangeException.Displays a formatted message
		/// box to the user, containing a CannotContinue message and outputs information to the trace listeners
		/// </summary>
		/// <param name="ex">IndexOutofRange Exception</param>
		private void HandleIndexOutofRangeException(IndexOutOfRangeException ex)
		{
			// Traces the trimmed stack trace and then shows the CannotContinue message box.
			string msg = string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.ExceptionFormatString, ex.Message, ex.StackTrace.Substring(ex.StackTrace.LastIndexOf("\\") + 1, ex.StackTrace.Length - ex.StackTrace.LastIndexOf("\\") - 1));
			Trace.WriteLineIf(_trace.TraceError, msg);
			MessageBox.Show(this, Resources.CannotContinue, Resources.CannotContinue, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, _rightToLeftReading);
		}
		#endregion

        #region layout and initialization methods
        /// <summary>
		/// Layout the ScheduleEditor control, and set its initial state
		/// </summary>
		private void LayoutControl()
		{
			// Tool strips and grid properties are set up before the columns are initialized, and
			// the error handlers are attached last.
			LayoutAllGridToolStrips();
			LayoutAllGridColumnProperties();

			this.TabControl.Dock = DockStyle.Fill;

			// Each tool strip is sized to match the width of the grid it serves.
			daysToolStrip.Width = this.daysDataGridView.Width;
			holidaysToolStrip.Width = this.activateSchedOnlyDataGridView.Width;

			InitializeColumns();
			// Must run before the DataError handlers are attached, because those handlers pass
			// _rightToLeftReading to MessageBox.Show.
			SetRightToLeftReadingMessageBoxOptions();
			SetupAllGridsDataErrorHandlers();
		}

        /// <summary>
        /// sets up error handler for all 3 grids in the schedule editor
        /// days, active schedule holidays, and holidays that do not activate (7 days a week)
        /// </summary>
        private void SetupAllGridsDataErrorHandlers()
        {
            // All three grids share one handler, so every data error, whichever grid raises it,
            // produces the same kind of message box.
            daysDataGridView.DataError += new DataGridViewDataErrorEventHandler(this.DGVDataErrorHandler);
            activateSchedOnlyDataGridView.DataError += new DataGridViewDataErrorEventHandler(this.DGVDataErrorHandler);
            doNotActivateDataGridView.DataError += new DataGridViewDataErrorEventHandler(this.DGVDataErrorHandler);
        }

		/// <summary>
		/// Sets the right to left reading message box options for when we need to show error messages.
		/// </summary>
		private void SetRightToLeftReadingMessageBoxOptions()
		{
			Control temp = this;

			// Climbs the parent chain until it reaches a control with an explicit RightToLeft
			// setting. The first Yes or No found decides the layout of every message box this
			// control shows.
			while (System.Windows.Forms.RightToLeft.Inherit == temp.RightToLeft)
			{
				temp = temp.Parent;
			}

			if (System.Windows.Forms.RightToLeft.Yes == temp.RightToLeft)
			{
				_rightToLeftReading = MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;
			}
			else
			{
				// Zero means no MessageBoxOptions flags, so message boxes read left to right.
				_rightToLeftReading = 0;
			}
		}

		/// <summary>
		/// Layout of all grids column properties. 
		/// </summary>
		private void LayoutAllGridColumnProperties()
		{
			// don't generate the columns
			daysDataGridView.AutoGenerateColumns = false;
			// With column generation off, only the designer's columns are shown, each bound
			// through the DataPropertyName set in code.
			activateSchedOnlyDataGridView.AutoGenerateColumns = false;
			doNotActivateDataGridView.AutoGenerateColumns = false;

			// Rows cannot be deleted from the keyboard, so removal has to go through the Remove
			// tool-strip buttons.
			daysDataGridView.AllowUserToDeleteRows = false;
			activateSchedOnlyDataGridView.AllowUserToDeleteRows = false;
			doNotActivateDataGridView.AllowUserToDeleteRows = false;

			daysDataGridView.AllowUserToResizeColumns = false;
			activateSchedOnlyDataGridView.AllowUserToResizeColumns = false;
			doNotActivateDataGridView.AllowUserToResizeColumns = false;

			daysDataGridView.AllowUserToResizeRows = false;
			activateSchedOnlyDataGridView.AllowUserToResizeRows = false;
			doNotActivateDataGridView.AllowUserToResizeRows = false;

			daysDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			activateSchedOnlyDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			doNotActivateDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

			daysDataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			activateSchedOnlyDataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			doNotActivateDataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
		}

		/// <summary>
		/// exclusively sets the tool strip icon image.
		/// </summary>
		private void LayoutAllGridToolStrips()
		{
			// days main
			addDaysToolStripButton.Image = Resources.Add;
			addDaysToolStripButton.TextImageRelation = TextImageRelation.ImageBeforeText;

			// active schedule only holidays
			aoAddHolidaysToolStripButton.Image = Resources.Add;
			aoAddHolidaysToolStripButton.TextImageRelation = TextImageRelation.ImageBeforeText;

			// do not activate 
			doNotActivateAddHolidayToolStripButton.Image = Resources.Add;
			doNotActivateAddHolidayToolStripButton.TextImageRelation = TextImageRelation.ImageBeforeText;

			// remove days
			removeDaysToolStripButton.Image = Resources.Remove;
			removeDaysToolStripButton.TextImageRelation = TextImageRelation.ImageBeforeText;
			
			// active schedule only holidays
			activateSchedOnlyRemoveHolidayToolStripButton.Image = Resources.Remove;
			activateSchedOnlyRemoveHolidayToolStripButton.TextImageRelation = TextImageRelation.ImageBeforeText;
			
			// do not activate
			doNotActivateRemoveHolidayToolStripButton.Image = Resources.Remove;
			doNotActivateRemoveHolidayToolStripButton.TextImageRelation = TextImageRelation.ImageBeforeText;
		}

		/// <summary>
		/// Compares the time interval equal
		/// </summary>
		/// <param name="ti1">The TI1.</param>
		/// <param name="ti2">The TI2.</param>
		/// <returns></returns>
		private bool CompTimeInterval(TimeInterval ti1, TimeInterval ti2)
		{
            // EndTime is not compared. Two intervals with the same days, start time and duration
            // count as equal.
            return ti1.Monday == ti2.Monday &&
				ti1.Tuesday == ti2.Tuesday &&
				ti1.Wednesday == ti2.Wednesday &&
				ti1.Thursday == ti2.Thursday &&
				ti1.Friday == ti2.Friday &&
				ti1.Saturday == ti2.Saturday &&
				ti1.Sunday == ti2.Sunday &&
				ti1.DurationTime == ti2.DurationTime &&
				ti1.StartTime == ti2.StartTime;
		}
		#endregion

        /// <summary>
        /// Copies the local time intervals of the days grid and of both holiday grids
        /// to their time interval data service objects.
        /// </summary>
        private bool SaveLocalTimeIntervals()
        {
            // The copies run in a fixed order: days, then do-not-activate holidays, then
            // activate-only holidays. A failure stops the chain, but objects already written by
            // earlier grids keep their new values.
            bool result = true;

            try
            {
                result = CopyDaysOfWeekLocalTimeIntervalsToDataServiceObject(result);

                if (result)
                {
                    result = CopyDoNotActivateLocalTimeIntervalsToDataServiceObject(result);

                    if (result)
                    {
                        result = CopyActivateSchedOnlyLocalTimeIntervalsToDataServiceObject(result);
                    }
                }

                return result;
            }
            catch (DataServiceException e)
            {
                HandleDataServiceException(e);
                // Any DataServiceException during the copy is traced, with no message shown, and
                // the save reports failure.
                return false;
            }
        }

        /// <summary>
        /// Copy LocalTimeIntervals
        /// </summary>
        /// <param name="result">The result.</param>
        /// <returns></returns>
        private bool CopyActivateSchedOnlyLocalTimeIntervalsToDataServiceObject(bool result)
        {
            foreach (DataGridViewRow row in activateSchedOnlyDataGridView.Rows)
            {
                // The holiday grids carry their LocalTimeInterval in the row Tag, whereas the days
                // grid reads it from DataBoundItem.
                LocalTimeInterval lti = row.Tag as LocalTimeInterval;
                TimeInterval timeIntervalDSO = lti.TimeIntervalDSO;

                // A server object is created only the first time a row is saved. It is then stored
                // on the LocalTimeInterval, so later saves update that same object instead of
                // creating another.
                if (lti.TimeIntervalDSO == null)
                {
                    timeIntervalDSO = CreateNewTimeInterval();

                    if (timeIntervalDSO == null)
                    {
                        result = false;
                        // Stopping here leaves the remaining rows uncopied, while the rows before
                        // this one have already been written.
                        break;
                    }

                    lti.TimeIntervalDSO = timeIntervalDSO;
                }

                CopyLocalTimeIntervalToDataServiceObject(lti, timeIntervalDSO);
            }
            return result;
        }

        /// <summary>
        /// Creates TimeInterval
        /// </summary>
        /// <returns></returns>
        private TimeInterval CreateNewTimeInterval()
        {
            // The cast yields null when the created object is not a TimeInterval, and callers
            // treat null as a failed save.
            return _timeSpec.CreateTimeInterval as TimeInterval;
        }

        /// <summary>
        /// Copy LocalTimeInterval
        /// </summary>
        /// <param name="result">The result.</param>
        /// <returns></returns>
        private bool CopyDoNotActivateLocalTimeIntervalsToDataServiceObject(bool result)
        {
            foreach (DataGridViewRow row in doNotActivateDataGridView.Rows)
            {
                LocalTimeInterval lti = row.Tag as LocalTimeInterval;
                TimeInterval timeIntervalDSO = lti.TimeIntervalDSO;

                if (lti.TimeIntervalDSO == null)
                {
                    // This is the same creation as CreateNewTimeInterval. A null result ends the
                    // loop and makes the save fail.
                    timeIntervalDSO = _timeSpec.CreateTimeInterval as TimeInterval;

                    if (timeIntervalDSO == null)
                    {
                        result = false;
                        break;
                    }

                    lti.TimeIntervalDSO = timeIntervalDSO;
                }

                CopyLocalTimeIntervalToDataServiceObject(lti, timeIntervalDSO);
            }

            return result;
        }

        /// <summary>
        /// Copy the days of week local TimeIntervals to their data service objects
        /// </summary>
        /// <param name="result">The result.</param>
        /// <returns></returns>
        private bool CopyDaysOfWeekLocalTimeIntervalsToDataServiceObject(bool result)
        {
            foreach (DataGridViewRow row in this.daysDataGridView.Rows)
            {
                // Rows here are data bound, so the LocalTimeInterval is the row's bound item
                // rather than its Tag.
                LocalTimeInterval lti = row.DataBoundItem as LocalTimeInterval;
                TimeInterval timeIntervalDSO = lti.TimeIntervalDSO;

                if (lti.TimeIntervalDSO == null)
                {
                    // The server object is created on the first save of this row and reused
                    // afterwards through lti.TimeIntervalDSO.
                    timeIntervalDSO = _timeSpec.CreateTimeInterval as TimeInterval;

                    if (timeIntervalDSO == null)
                    {
                        result = false;
                        break;
                    }

                    lti.TimeIntervalDSO = timeIntervalDSO;
                }

                CopyLocalTimeIntervalToDataServiceObject(lti, timeIntervalDSO);
            }

            return result;
        }
     
	}// end class
}
