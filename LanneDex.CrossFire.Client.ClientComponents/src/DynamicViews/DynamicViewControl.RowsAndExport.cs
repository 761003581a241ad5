/*
 * Lets the grid display and act on the rows of a paged data collection, export them to Excel, and
 * check the query and pending edits. Grid events call InitializeRow(row, updateRowAlways), which
 * walks the band-0 columns whose Tag is a SelectionColumn and calls the per-column overload. That
 * overload replaces resource ids with translated text and shifts date values between UTC and local
 * wall-clock time. Both overloads re-post themselves to the UI thread when called from another
 * thread, and they share _lockObject with the other grid handlers. Export runs in order: the
 * button click creates _multiFormDlg and starts exportToExcelWorker, DoWork reports progress
 * through RowExported, and RunWorkerCompleted disposes the dialog and offers to open the file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponents.Properties;
using Resources = LanneDex.CrossFire.Client.ClientComponents.Properties.Resources;
using JournalLogBase = LanneDex.CrossFire.Common.Objects.JournalLogBase;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using TORLEVO.Enterprise.Common.Services;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Linq;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.Actions;
using DocumentFormat.OpenXml.Packaging;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Documents.Excel;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.VideoObjects;
using TORLEVO.Enterprise.Common.Journal;
using System.Reflection.Emit;
using LanneDex.CrossFire.Common.Workflow;
using LanneDex.CrossFire.Common.Misc;

namespace LanneDex.CrossFire.Client.ClientComponents.DynamicViews
{
    public partial class DynamicViewControl
        : UserControl, IClientComponentControlBuilder, ISelectionColumnContainer, IFilterable, ICrossfireUserControl, IClientComponentMoveable, IClientComponentTabSupport, ICrossfireContextActivator
    {
        #region EventHandling and Control initialization support

        /// <summary>
        /// Both scroll handlers call UpdateVisibleRows after the user scrolls a column or row
        /// region of the grid.
        /// </summary>
        private void viewGrid_AfterColRegionScroll(object sender, ColScrollRegionEventArgs e)
        {
            UpdateVisibleRows();
        }

        private void viewGrid_AfterRowRegionScroll(object sender, RowScrollRegionEventArgs e)
        {
            UpdateVisibleRows();
        }

        /// <summary>
        /// Rows are only processed while _needToProcessColumns is set. InitializeRows detaches this
        /// handler during its bulk pass so that rows are not processed twice.
        /// </summary>
        private void viewGrid_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            lock (_lockObject)
            {
                if (_needToProcessColumns)
                {
                    InitializeRow(e.Row, true);
                }
            }
        }

        private void viewGrid_BeforeRowFilterDropDown(object sender, BeforeRowFilterDropDownEventArgs e)
        {
            // Drops the first entry of the filter value list each time a column's filter drop-down
            // opens.
            e.ValueList.ValueListItems.RemoveAt(0);
        }

        private void viewGrid_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // Checks that the grid row maps to an existing DataView entry whose DataRow is not
            // deleted, because reading fields of a deleted DataRow throws.
            if (e.Row.ListIndex >= 0 && e.Row.ListIndex < _dataCollection.DataView.Count
                && _dataCollection.DataView[e.Row.ListIndex].Row.RowState != DataRowState.Deleted && _dataCollection.DataView[e.Row.ListIndex].Row.RowState != DataRowState.Deleted)
            {
                ObjectKey objKey = DataServiceCollection.BuildObjectKey(_dataCollection.DataView[e.Row.ListIndex].Row, true);
                // The balloon also appears when no key could be built from the row, because a null
                // objKey falls to the else branch.
                if (objKey != null && MultiVersionEnvironmentHelper.AreClientCompatibleObjects(new List<ObjectKey> { objKey }, true))
                {
                    IClientComponent clientComponent = ClientComponentsManager.GetComponent(objKey.ClassType);
                    if (clientComponent != null)
                    {
                        // The component's default verb runs inside this scope, so this view's
                        // FilterContext is active for it; disposing the activator at the end of
                        // the using block ends that.
                        using (new ContextActivator<IFilterContext>(FilterContext))
                        {
                            clientComponent.DataObjectKeys.Add(objKey);
                            clientComponent.ExecuteDefaultVerb();
                        }
                    }
                }
                else
                {
                    TrayIcon.ShowBalloon(string.Empty, Resources.MultiVersion_IncompatibleObjectMsg, 2000);
                }
            }
        }
        private void GroupByButton_Click(object sender, EventArgs e)
        {
            // The group-by box is shown while the toggle button is checked and hidden when it is
            // unchecked.
            viewGrid.DisplayLayout.GroupByBox.Hidden = !GroupByButton.Checked;
        }

        private void stopBtn_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecked means running: paging resumes and the marquee returns to its default
            // speed. Checked means paused: paging pauses, the marquee speed drops to 0 so it stops
            // moving, and the visible rows are refreshed from what has loaded so far.
            if (stopBtn.CheckState != CheckState.Checked)
            {
                stopBtn.ToolTipText = Resources.PauseLoading;
                stopBtn.Image = imageList.Images["dynamicViewStop"];
                _dataCollection.ResumePaging();
                progressBar.ProgressBar.MarqueeAnimationSpeed = _progressBarDefaultSpeed;
            }
            else
            {
                stopBtn.ToolTipText = Resources.ResumeLoading;
                stopBtn.Image = imageList.Images["dynamicViewStart"];
                _dataCollection.PausePaging();
                progressBar.ProgressBar.MarqueeAnimationSpeed = 0;
                UpdateVisibleRows();
            }
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            // Sets _userStopped before asking the collection to stop paging.
            _userStopped = true;
            _dataCollection.StopPaging();
        }
        #endregion

        #region EventHandling and Protected Members

        /// <summary>
        /// Initializes a row when the dynamic view dialog is created.
        /// </summary>
        /// <param name="row"></param>
        /// <param name="sc"></param>
        /// <param name="updateRowAlways">Include call to row update only for best performance with bulk intialization</param>
        private void InitializeRow(UltraGridRow row, SelectionColumn sc, bool updateRowAlways)
        {
            // Reads the trace switch once so that every trace call in this pass uses the same
            // setting.
            bool trace = _trace.TraceInfo;

            // When called from a worker thread, the method queues itself on the grid's UI thread
            // with the same arguments and returns at once. BeginInvoke throws
            // InvalidOperationException when the grid has no window handle, and the row is then
            // skipped without error.
            if (viewGrid.InvokeRequired)
            {
                try
                {
                    viewGrid.BeginInvoke(new InitializeRowDelegate(InitializeRow), new object[] { row, sc, updateRowAlways });
                }
                catch (InvalidOperationException)
                {
                }
            }
            else
            {
                lock (_lockObject)
                {
                    try
                    {
                        // A negative ListIndex means the grid row has no DataView entry, so there
                        // is nothing to read from the data row.
                        if (row.ListIndex >= 0)
                        {
                            var databaseRow = _dataCollection.DataView[row.ListIndex].Row;
                            var databaseColumn = _dataCollection.DataView.Table.Columns[sc.Tag];
                            var currentSort = _dataCollection.Sort;
                            bool isCollectionSortedById = false;
                            // Counts as sorted on this column only when Sort equals the column
                            // name exactly: Sort "StartTime" gives true for column StartTime, but
                            // "StartTime DESC" or an empty Sort gives false.
                            if (!string.IsNullOrEmpty(currentSort))
                            {
                                isCollectionSortedById = string.CompareOrdinal(currentSort, databaseColumn.ColumnName) == 0;
                            }

                            // sc.Tag is both the DataTable column name and the grid column key;
                            // sheetIndex is the grid's position for that key and is used for every
                            // cell lookup below.
                            int sheetIndex = viewGrid.DisplayLayout.Bands[0].Columns[sc.Tag].Index;
                            Trace.WriteLineIf(trace, sc.Tag + "[" + databaseColumn.Ordinal + "]    ROW:" + row.ListIndex);
                            if (sc.Translatable || sc.DynamicViewAttribute.ColumnType == DynamicViewColumnType.ResourceId)
                            {
                                Trace.WriteLineIf(trace, "is Translatable ----");
                                // After the first pass, Tag holds the original resource id while
                                // Value shows translated text, so later passes translate the id
                                // again instead of the already translated string.
                                object value = row.Cells[sheetIndex].Tag ?? row.Cells[sheetIndex].Value;
                                if (value != null)
                                {
                                    // The lookup type defaults to the collection's item type and
                                    // is replaced by the row's own ClassType when the table has
                                    // that column and TypeManager knows the name, so rows of
                                    // different subtypes translate against their own type.
                                    Type type = _dataCollection.ItemType;
                                    string classType = type.FullName;
                                    if (databaseRow.Table.Columns.Contains("ClassType"))
                                    {
                                        classType = (string)databaseRow["ClassType"];
                                    }
                                    if (classType != null && TypeManager.Instance[classType] != null)
                                    {
                                        type = TypeManager.Instance[classType];
                                    }

                                    if (isCollectionSortedById)
                                    {
                                        // if it is Resource Id which is sorted, sort removed to prevent 
                                        // grid to crash
                                        _dataCollection.Sort = null;
                                    }

                                    row.Cells[sheetIndex].Tag = value;
                                    // The untranslated value stays in Tag (line above); Value now
                                    // holds the display text from CoreUtilities.
                                    row.Cells[sheetIndex].Value = CoreUtilities.GetTranslatedStringFromResourceId(type, value.ToString());
                                    //Need this to ultimately get the formatting rules applied.
                                    if (updateRowAlways)
                                    {
                                        row.Update();
                                    }
                                }
                            }
                            else if (sc.DynamicViewAttribute != null)
                            {
                                // Date columns are only changed when the attribute's DateTimeKind
                                // differs from the Kind of the stored value. Values with a
                                // matching or Unspecified Kind are left as they are.
                                if (sc.DynamicViewAttribute.ColumnType == DynamicViewColumnType.ShortDateTime ||
                                    sc.DynamicViewAttribute.ColumnType == DynamicViewColumnType.LongDateTime ||
                                    sc.DynamicViewAttribute.ColumnType == DynamicViewColumnType.Date)
                                {
                                    if (sc.DynamicViewAttribute.DateTimeKind == DateTimeKind.Local)
                                    {
                                        // Casting DBNull to DateTime? throws, so empty cells are
                                        // skipped before the cast.
                                        if (!(row.Cells[sheetIndex].Value is DBNull))
                                        {
                                            DateTime? date = (DateTime?)row.Cells[sheetIndex].Value;
                                            if (date.HasValue)
                                            {
                                                // Only UTC values are shifted here; values already
                                                // marked Local or Unspecified are only traced.
                                                if (date.Value.Kind == DateTimeKind.Utc)
                                                {

                                                    // Tag holds the hash of the value this method last
                                                    // wrote. The rewritten value keeps Kind Utc, so it
                                                    // reaches this point again on the next call. A
                                                    // matching hash means it was already converted, and
                                                    // returning stops the time from being shifted a
                                                    // second time.
                                                    if (row.Cells[sheetIndex].Tag != null)
                                                    {
                                                        if (date.Value.GetHashCode() == (int)row.Cells[sheetIndex].Tag)
                                                        {
                                                            return;
                                                        }
                                                    }
                                                    Trace.WriteIf(trace, "Should be displayed as Local Time " + date.ToString() + " : ");
                                                    if (trace)
                                                    {
                                                        if (row.Cells[sheetIndex].Tag != null)
                                                        {
                                                            Trace.WriteLine("Bad Hash: Row: " + row.ListIndex + " col: " + sheetIndex + " newDt: " + date + " oldDT:" + row.Cells[sheetIndex].Value);
                                                        }
                                                    }

                                                    if (isCollectionSortedById)
                                                    {
                                                        // if it is UTC, sort removed to prevent grid to crash
                                                        _dataCollection.Sort = null;
                                                    }
                                                    // The time is converted to local and rebuilt from
                                                    // its fields down to milliseconds with Kind Utc. For
                                                    // example, 10:00 UTC at a +02:00 offset becomes
                                                    // 12:00 marked Utc, and any sub-millisecond ticks
                                                    // are dropped.
                                                    DateTime dateMinutesNotUsed = date.Value.ToLocalTime();
                                                    DateTime dateMinutes = new DateTime(dateMinutesNotUsed.Year, dateMinutesNotUsed.Month, dateMinutesNotUsed.Day, dateMinutesNotUsed.Hour, dateMinutesNotUsed.Minute, dateMinutesNotUsed.Second, dateMinutesNotUsed.Millisecond, DateTimeKind.Utc);
                                                    // Records the hash of the value being written so the
                                                    // check above recognises it on a later call.
                                                    row.Cells[sheetIndex].Tag = dateMinutes.GetHashCode();
                                                    row.Cells[sheetIndex].Value = dateMinutes;
                                                    DateTime preUpdateDate = dateMinutes;

                                                    //Need this to ultimately get the formatting rules applied.
                                                    if (updateRowAlways)
                                                    {
                                                        row.Update();
                                                    }

                                                    // When tracing, compares the value after row.Update
                                                    // with the one written, which logs any change the
                                                    // grid made during the update.
                                                    if (trace && preUpdateDate != (DateTime)row.Cells[sheetIndex].Value)
                                                    {
                                                        Trace.WriteLine("Gix:" + sheetIndex + " D/T changed, preUpdate: " + preUpdateDate + " PostUpd: " + row.Cells[sheetIndex].Value);
                                                    }


                                                    Trace.WriteLineIf(trace, " - xx but is UTC - Converting " + date.ToString() + " --" + dateMinutes);
                                                }
                                                else
                                                {
                                                    Trace.WriteLineIf(trace, ".  (no conversion)");
                                                }
                                            }
                                            else
                                            {
                                                Trace.WriteLineIf(trace, ".  (no conversion)");
                                            }
                                        }
                                    }
                                    else if (sc.DynamicViewAttribute.DateTimeKind == DateTimeKind.Utc)
                                    {
                                        Trace.WriteLineIf(trace, "Should be displayed as UTC ");
                                        // No DBNull check is made here, so an empty cell makes
                                        // this cast throw, and the outer catch ends processing of
                                        // this column for the row.
                                        DateTime? date = (DateTime?)row.Cells[sheetIndex].Value;
                                        if (date.HasValue)
                                        {
                                            // This mirrors the Local branch: a Local value is
                                            // converted to UTC and stamped Local. For example,
                                            // 12:00 local at +02:00 becomes 10:00 marked Local,
                                            // and the Tag hash again prevents a second conversion.
                                            if (date.Value.Kind == DateTimeKind.Local)
                                            {
                                                if (row.Cells[sheetIndex].Tag != null)
                                                {
                                                    if (date.Value.GetHashCode() == (int)row.Cells[sheetIndex].Tag)
                                                    {
                                                        return;
                                                    }
                                                }

                                                if (isCollectionSortedById)
                                                {
                                                    //  if it is Local, sort removed to prevent grid to crash
                                                    _dataCollection.Sort = null;
                                                }

                                                DateTime dateMinutesNotUsed = date.Value.ToUniversalTime();
                                                DateTime dateMinutes = new DateTime(dateMinutesNotUsed.Year, dateMinutesNotUsed.Month, dateMinutesNotUsed.Day, dateMinutesNotUsed.Hour, dateMinutesNotUsed.Minute, dateMinutesNotUsed.Second, dateMinutesNotUsed.Millisecond, DateTimeKind.Local);
                                                row.Cells[sheetIndex].Tag = dateMinutes.GetHashCode();
                                                row.Cells[sheetIndex].Value = dateMinutes;

                                                //Need this to ultimately get the formatting rules applied.
                                                if (updateRowAlways)
                                                {
                                                    row.Update();
                                                }

                                                Trace.WriteLineIf(trace, " but is Local - Converting");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Exceptions are swallowed so one bad cell does not stop the grid from
                        // initializing the other cells and rows. They are logged only when error
                        // tracing is on.
                        if (_trace.TraceError)
                        {
                            Trace.WriteLine("Row could not be initialized " + e.ToString());
                        }
                    }

                    Trace.WriteLineIf(trace, "");
                }
            }
        }

        /// <summary>
        /// Initializes all rows with translatable columns and UTC columns.
        /// </summary>
        private void InitializeRows()
        {
            // Bulk pass over all rows, used only when columns need processing.
            if (_needToProcessColumns)
            {
                // stop processing rows on InitializeRow because we do it below
                viewGrid.InitializeRow -= viewGrid_InitializeRow;

                // Loops over a copy of the grid's rows taken before the pass, so the set of rows
                // stays fixed while each one is processed.
                List<UltraGridRow> rows = new List<UltraGridRow>(viewGrid.Rows);
                foreach (UltraGridRow row in rows)
                {
                    // Passing false means the per-column calls skip row.Update, and the row gets a
                    // single Update at the end of the two-argument overload.
                    InitializeRow(row, false);
                }

                // turn it back on since it might be used in the future
                viewGrid.InitializeRow += viewGrid_InitializeRow;
            }

            lock (_lockObject)
            {
                // In right-to-left layouts, every band-0 column's cell text is right-aligned.
                if (RightToLeft == RightToLeft.Yes)
                {
                    foreach (UltraGridColumn sheetColumn in viewGrid.DisplayLayout.Bands[0].Columns)
                    {
                        sheetColumn.CellAppearance.TextHAlign = HAlign.Right;
                    }
                }
            }
        }

        /// <summary>
        /// Initializes a row when a foreground thread wants to initialize the rows.
        /// </summary>
        /// <param name="row"></param>
        /// <param name="updateRowAlways">Command for InitializeRow with default behavior to always call update row</param>
        private void InitializeRow(UltraGridRow row, bool updateRowAlways = true)
        {
            // Marshals to the UI thread in the same way as the per-column overload, including
            // skipping the row when the handle is gone.
            if (viewGrid.InvokeRequired)
            {
                try
                {
                    viewGrid.BeginInvoke(new InitializeRowDelegate2(InitializeRow), new object[] { row, updateRowAlways });
                }
                catch (InvalidOperationException)
                {
                }
            }
            else
            {
                bool needUpdate = false;
                foreach (UltraGridColumn gridColumn in viewGrid.DisplayLayout.Bands[0].Columns)
                {
                    if (gridColumn.Tag != null) // fix crash on the last sorting
                    {
                        // Any column that carries a Tag is taken to hold a SelectionColumn; the
                        // cast throws for any other Tag type.
                        SelectionColumn sc = (SelectionColumn)gridColumn.Tag;
                        // Only columns with a DynamicViewAttribute or the Translatable flag need
                        // per-column work; other columns are left untouched.
                        if (sc.DynamicViewAttribute != null || sc.Translatable)
                        {
                            InitializeRow(row, sc, updateRowAlways);
                            needUpdate = true;
                        }
                    }
                }

                // With updateRowAlways false, the row is updated once at the end instead of once
                // per processed column. For example, three date or translatable columns give one
                // Update instead of three.
                if (needUpdate && !updateRowAlways)
                {
                    //Need this to ultimately get the formatting rules applied.
                    row.Update();
                }
            }
        }

        /// <summary>
        /// Initializes a row when the dynamic view dialog is created.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void viewGrid_InitializeRowJournal(object sender, InitializeRowEventArgs e)
        {
            // Skips rows with no data entry and re-initialization events, so each bound row is
            // decorated once.
            if (e.Row.ListIndex < 0 || e.ReInitialize)
            {
                return;
            }

            lock (_lockObject)
            {
                // Journal views turn the incident GUID cell into an icon button instead of running
                // the normal translation and date handling, which the else branch runs only for
                // other types.
                if (_dynamicViewType == typeof(JournalLogBase) || _dynamicViewType.IsSubclassOf(typeof(JournalLogBase)))
                {
                    UltraGridCell incidentGUIDCell = null;
                    try
                    {
                        // Only the first cell is checked against the special GUID field. If the
                        // schema has no first cell, the lookup throws and the row is left without
                        // a button.
                        if (e.Row.Cells[0].Column.Key.CompareTo(SpecialCase_IncidentGUIDField) == 0)
                        {
                            incidentGUIDCell = e.Row.Cells[0];
                        }
                    }
                    catch (Exception)
                    {
                        if (_trace.TraceError)
                        {
                            Trace.WriteLine("Incident GUID problem in schema");
                        }
                    }

                    // A button is built only when the cell holds a Guid and PrimaryObjectType
                    // holds a type name that TypeManager can resolve.
                    if (incidentGUIDCell != null && incidentGUIDCell.Value is Guid && e.Row.Cells["PrimaryObjectType"].Value is string)
                    {
                        Guid jorunalGUID = (Guid)incidentGUIDCell.Value;
                        Type primaryType = TypeManager.Instance[(string)e.Row.Cells["PrimaryObjectType"].Value];
                        if (primaryType != null)
                        {
                            IClientComponent component = ClientComponentsManager.GetComponent(primaryType, false);
                            if (component != null && component.DisplayImage != null)
                            {
                                Image componentIcon = component.DisplayImage;

                                if (componentIcon != null)
                                {
                                    // The component's display image is scaled to 24x24 and shown
                                    // centered on a transparent button face, with the incident
                                    // tooltip.
                                    componentIcon = ClientUtilities.FixedSize(componentIcon, 24, 24, AnchorStyles.None);
                                    incidentGUIDCell.Style = ColumnStyle.Button;
                                    incidentGUIDCell.ButtonAppearance.ForegroundAlpha = Alpha.Transparent;
                                    incidentGUIDCell.ToolTipText = Resources.IncidentbuttonToolTip;
                                    incidentGUIDCell.ButtonAppearance.Image = componentIcon;
                                    incidentGUIDCell.ButtonAppearance.ImageHAlign = HAlign.Center;
                                    incidentGUIDCell.ButtonAppearance.ImageVAlign = VAlign.Middle;
                                }

                                // The component is used here only to get its image and is disposed
                                // right after.
                                component.Dispose();
                            }
                        }
                    }
                }
                else
                {
                    InitializeRow(e.Row);
                }

                // Card captions come from the special column if present, otherwise from FullName.
                // A row with neither turns captions off for the whole band, not just for that row.
                if (e.Row.Cells.Exists(SpecialCase_ColumnName) || e.Row.Cells.Exists("FullName"))
                {
                    e.Row.CardCaption = e.Row.Cells.Exists(SpecialCase_ColumnName) ? e.Row.Cells[SpecialCase_ColumnName].Text : e.Row.Cells["FullName"].Text;
                }
                else
                {
                    viewGrid.DisplayLayout.Bands[0].CardSettings.ShowCaption = false;
                }
            }
        }
        #endregion

        #region DynamicView dialog button processing
        private void FilterButton_Click(object sender, EventArgs e)
        {
            // Toggles between showing the filter row and the grid's default filter UI.
            if (viewGrid.DisplayLayout.Override.FilterUIType != FilterUIType.FilterRow)
            {
                viewGrid.DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;
                return;
            }

            viewGrid.DisplayLayout.Override.FilterUIType = FilterUIType.Default;
        }

        private void RecallQueryButton_Click(object sender, EventArgs e)
        {
            RecallQuery();
            // Unchecks the button after recalling the query, so it acts as a push button rather
            // than a toggle.
            this.RecallQueryButton.CheckState = CheckState.Unchecked;
        }
        #endregion

        #region Excel exporting support
        private void ExportToExcelButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Above _ExcelRowLength rows, the user must confirm before exporting. The exporter
                // is later set to TruncateData, so rows beyond the file limit are cut instead of
                // failing the export.
                if (viewGrid.Rows.Count > _ExcelRowLength)
                {
                    string warningMessage = string.Format(Resources.ExcelRowLimitWarningMessage, viewGrid.Rows.Count.ToString(),
                            _ExcelRowLength.ToString(), _ExcelRowLength.ToString());

                    if (MessageBox.Show(warningMessage, Resources.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) ==
                                DialogResult.No)
                    {
                        return;
                    }
                }

                using (SaveFileDialog SaveFileDialogText = new SaveFileDialog())
                {
                    SaveFileDialogText.Filter = Resources.ExportToExcelFileFilter;
                    SaveFileDialogText.CheckPathExists =
                        SaveFileDialogText.RestoreDirectory =
                                SaveFileDialogText.OverwritePrompt = true;

                    if (DataObject != null)
                    {
                        // Suggests a file name built from the data object's text plus the .xlsx
                        // extension.
                        SaveFileDialogText.FileName = DataObject.ToString() + ".xlsx";
                    }

                    if (SaveFileDialogText != null)
                    {
                        if (SaveFileDialogText.ShowDialog() == DialogResult.OK)
                        {
                            // The progress dialog is modeless with all buttons disabled. It stays
                            // open until RunWorkerCompleted hides and disposes it.
                            _multiFormDlg = new MultipleErrorDialog();
                            _multiFormDlg.EnableOKButton = _multiFormDlg.EnablePrintButton =
                                      _multiFormDlg.EnableCancelButton = _multiFormDlg.EnableEmailButton = false;
                            _multiFormDlg.Text = Resources.ExportingData;
                            _multiFormDlg.AddError(string.Format(Resources.ExportProgressStarted, DateTime.Now));
                            _multiFormDlg.SetProgressBarToMarquee();
                            // The chosen path is passed to the worker as its argument.
                            // RunWorkerAsync throws InvalidOperationException if an export is
                            // still running, and the general catch below then shows that message.
                            exportToExcelWorker.RunWorkerAsync(SaveFileDialogText.FileName);

                            _multiFormDlg.Show();
                            _multiFormDlg.AddError(string.Format(Resources.ExportToExcelQuantity, viewGrid.Rows.Count));
                        }
                    }
                }
            }
            catch (NullReferenceException)
            {
                // A NullReferenceException anywhere in this setup is reported as having no objects
                // to export.
                MessageBox.Show(Resources.DynamicViewNoObjectsToExport, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs on a background thread: it exports viewGrid into an Excel 2007 workbook, saves it
        /// to the chosen path, and returns the path as e.Result for RunWorkerCompleted.
        /// </summary>
        private void exportToExcelWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Setting variable to parameter passed from RunAsync method
            string tempfile = (string)e.Argument;

            // Initializing the exporter
            UltraGridExcelExporter gridExporter = new UltraGridExcelExporter();
            try
            {
                // Checking that parameter passed is correct and excel exporter exists
                if (tempfile != null && tempfile.Length > 0 && gridExporter != null)
                {
                    gridExporter.FileLimitBehaviour = FileLimitBehaviour.TruncateData;
                    // The RowExported handler is attached only for this export and detached after
                    // the save.
                    gridExporter.RowExported += gridExporter_RowExported;

                    Workbook excelWorkbook = new Workbook(WorkbookFormat.Excel2007);

                    gridExporter.Export(viewGrid, excelWorkbook);

                    // Setting package factore for excel to set some attributes
                    PackageFactory factory = new PackageFactory();
                    excelWorkbook.Save(tempfile, factory);

                    gridExporter.RowExported -= gridExporter_RowExported;

                    // Setting Run Async result to tempfile
                    if (excelWorkbook != null)
                    {
                        // A non-null result tells the completion handler that the file was
                        // written.
                        e.Result = tempfile;
                    }
                    else
                    {
                        e.Result = null;
                    }
                }

                if (gridExporter != null)
                {
                    gridExporter.Dispose();
                    gridExporter = null;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // A null result makes the completion handler skip the prompt to open the file.
                e.Result = null;
            }
        }

        private void gridExporter_RowExported(object sender, RowExportedEventArgs e)
        {
            try
            {
                // RowExported is raised on the worker thread, so the progress update is posted to
                // the UI thread. It is dropped if the control's handle no longer exists.
                BeginInvoke(new UpdateErrorDialog(UpdateErrorDialogwithIndex), new object[] { e.CurrentRowIndex });
            }
            catch (InvalidOperationException)
            {
            }
        }

        private void UpdateErrorDialogwithIndex(int rowIndex)
        {
            try
            {
                // Logs about once per hundredth of the rows. For example, 2,500 rows give a step
                // of 25, so rows 0, 25, 50 and so on are reported. Under 100 rows the step is 1,
                // so every row is reported.
                int reportStep = Math.Max(1, viewGrid.Rows.Count / 100);
                if (rowIndex % reportStep == 0)
                {
                    _multiFormDlg.AddError(string.Format(Resources.ExportToExcelExportedRowNumber, rowIndex));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork finishes: it always closes the progress dialog first,
        /// then offers to open the file only when DoWork returned a path.
        /// </summary>
        private void exportToExcelWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (_multiFormDlg != null)
            {
                _multiFormDlg.Hide();
                _multiFormDlg.Dispose();
                _multiFormDlg = null;
            }

            if (e.Result != null)
            {
                string tempFile = (string)e.Result;
                if (tempFile != null)
                {
                    string message = string.Format(Resources.ExportToExcelFileCompleted, tempFile);
                    if (DialogResult.Yes == MessageBox.Show(message, Resources.ExportToExcelViewInExcelCaption,
                                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        try
                        {
                            // Wraps a path that contains spaces in quotes before handing it to
                            // Process.Start. Any failure to start is shown as an error message.
                            if (tempFile.Contains(" "))
                            {
                                tempFile = "\"" + tempFile + "\"";
                            }
                            Process.Start(tempFile);
                        }
                        catch (Exception err)
                        {
                            MessageBox.Show(err.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }
        #endregion

        #region IsUnchanged related stuff
        /// <summary>
        /// Runs three checks in order: primary type, sub-query types, then in-query types. Each
        /// check reapplies the filter to the query expression. A failing check shows a Yes/No
        /// warning. Yes keeps stop true and lets the next check run; No sets it false, skips the
        /// remaining checks, and returns false.
        /// </summary>
        private bool ValidateQuery()
        {
            bool stop = true;
            try
            {
                _mainFilterHelper.ApplyFilter(_query.QueryExpression).ValidatePrimaryType();
            }
            catch (CrossFireException ex)
            {
                DialogResult result = MessageBox.Show(ex.Message, Resources.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                stop = (result == DialogResult.Yes);
            }

            if (stop)
            {
                try
                {
                    _mainFilterHelper.ApplyFilter(_query.QueryExpression).ValidateSubType();
                }
                catch (CrossFireException ex)
                {
                    DialogResult result = MessageBox.Show(ex.Message, Resources.SubQueryWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    stop = (result == DialogResult.Yes);
                }
            }
            if (stop)
            {
                try
                {
                    _mainFilterHelper.ApplyFilter(_query.QueryExpression).ValidateInQueriesTypes();
                }
                catch (CrossFireException ex)
                {
                    DialogResult result = MessageBox.Show(ex.Message, Resources.InQueryWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    stop = (result == DialogResult.Yes);
                }
            }
            return stop;
        }

        /// <summary>
        /// Default behavior
        /// </summary>
        /// <param name="type"></param>
        private void GetEmptyCollection(Type type)
        {
            // For types with a GUID property, the query asks for GUID to equal two different
            // values at once, which no row can satisfy, so the collection comes back empty.
            if (type.GetProperty("GUID") != null)
            {
                string queryExpression = "GUID = ? and GUID = ?";
                CollectionCriteria collCriteria = new CollectionCriteria(type, queryExpression, new Object[] { new Guid("25C64DD3-F728-E711-831C-00155DB60D01"), new Guid("165554D9-F728-E711-831C-00155DB60D01") });
                DataCollection = ClientServerConnection.Instance.FindCollection(collCriteria) as IDataServiceCollection;
            }
            else
            {
                // Types without a GUID property are fetched with no query expression, and the
                // result is then cleared so the view starts empty.
                CollectionCriteria collCriteria = new CollectionCriteria(type, null);
                DataCollection = ClientServerConnection.Instance.FindCollection(collCriteria) as IDataServiceCollection;
                DataCollection.Clear();
            }
        }

        /// <summary>
        /// Saves the edited object only when DeActivateEditingCell returns true; the method returns
        /// true in every case.
        /// </summary>
        public bool Saving()
        {
            if (DeActivateEditingCell())
            {
                SaveEditedObject();
            }
            return true;
        }

        /// <summary>
        /// No row object means no change. A row object whose State is not Unchanged counts as
        /// changed. An edit control counts as changed if it reports IsChanged, or if it does not
        /// implement ICrossfireUserControl at all.
        /// </summary>
        public bool IsChanged
        {
            get
            {
                if (_rowDataObject == null)
                {
                    return false;
                }

                if (_rowDataObject.State != ObjectState.Unchanged)
                {
                    return true;
                }

                if (_editControl != null && (!(_editControl is ICrossfireUserControl) || (_editControl as ICrossfireUserControl).IsChanged))
                {
                    return true;
                }
                return false;
            }
        }
        #endregion
    }
}
