/*
 * Reloads the grid of a dynamic view and keeps it in step with row changes raised by its data
 * service collection. RefreshView picks a source (a saved query, a DynamicView data object, or the
 * current collection's type and where clause). Under _lockObject it fetches a new
 * DataServiceCollection, rebinds viewGrid to its DataView and carries column Hidden flags across
 * by key. It then disposes the old collection and either finishes paging at once or resumes it.
 * The DataCollection setter installs a collection supplied from outside instead of fetching one.
 * Row updates from the collection arrive in _dataCollection_RowUpdate, which decides whether the
 * row needs re-sizing and runs RowUpdateDelegate on the grid's thread to write the values and
 * auto-size the matching grid rows.
 */
using System;
using System.Text;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Diagnostics;
using System.Windows.Forms;
using System.Globalization;
using System.Drawing.Printing;
using System.Resources;
using System.Collections;
using System.Collections.Generic;
using System.Reflection.Emit;
using System.ComponentModel;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.VideoObjects;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponents.Properties;
using Resources = LanneDex.CrossFire.Client.ClientComponents.Properties.Resources;
using LanneDex.CrossFire.Common.Misc;

namespace LanneDex.CrossFire.Client.ClientComponents.DynamicViews
{
    public partial class DynamicViewControl :
        UserControl,
        IClientComponentControlBuilder,
        ISelectionColumnContainer,
        ICrossfireUserControl,
        IFilterable,
        IClientComponentMoveable,
        IClientComponentTabSupport,
        ICrossfireContextActivator
    {
        #region Public methods
        #region Refresh 

        /// <summary>
        /// RefreshView will validate and get new datacollection 
        /// </summary>
        public bool RefreshView()
        {
            // Only an invalid schema or a missing collection makes this method return false; every
            // other path reaches the final return true.
            bool success = true;

            //Work around if we are using a query we always should do a validate if it is called from anywhere.
            //Only time refresh button is used we can skip validation
            if (!refreshBtn.Pressed && (null != _query))
            {
                success = ValidateQuery();
            }
            if (success)
            {
                // An invalid schema stops the refresh with a message box before any grid or
                // collection state is touched.
                if (_schemaInvalid)
                {
                    MessageBox.Show(
                        Resources.DynamicViewInvalidProperties,
                        Resources.DynamicViewObjectInvalidTitle);
                    return false;
                }

                // _lockObject serialises the whole reload, so two calls of this method cannot
                // interleave the handler swaps, the rebinding and the disposal of the previous
                // collection.
                lock (_lockObject)
                {
                    // Makes _viewContext the active ISelectedObjectContext before anything is
                    // reloaded, then runs OnContextActivated.
                    ContextManager.ActivateContext<ISelectedObjectContext>(_viewContext);
                    OnContextActivated();

                    viewGrid.SuppressPaint = false;
                    // Wait cursors and the stop button's pause tooltip and image are set up front;
                    // the stop and cancel buttons themselves are hidden again further down.
                    Cursor.Current = Cursors.WaitCursor;
                    viewGrid.UseWaitCursor = true;
                    stopBtn.ToolTipText = Resources.PauseLoading;
                    stopBtn.Image = imageList.Images["dynamicViewStop"];

                    // Removes the grid handlers before the data source changes; in C#, removing a
                    // delegate that is not subscribed has no effect, so this also works on a first
                    // refresh.
                    viewGrid.BeforeRowsDeleted -= new BeforeRowsDeletedEventHandler(viewGrid_BeforeRowsDeleted);
                    viewGrid.MouseClick -= new MouseEventHandler(viewGrid_MouseClick);
                    viewGrid.DoubleClickRow -= new DoubleClickRowEventHandler(viewGrid_DoubleClickRow);
                    viewGrid.BeforeEnterEditMode -= new CancelEventHandler(viewGrid_BeforeEnterEditMode);
                    viewGrid.AfterExitEditMode -= new EventHandler(viewGrid_AfterExitEditMode);
                    viewGrid.BeforeRowFilterDropDown -= new BeforeRowFilterDropDownEventHandler(viewGrid_BeforeRowFilterDropDown);
                    viewGrid.AfterSortChange -= new BandEventHandler(viewGrid_AfterSortChange);
                    viewGrid.BeforeCellDeactivate -= new CancelEventHandler(viewGrid_BeforeCellDeactivate);
                    viewGrid.BeforeRowDeactivate -= new CancelEventHandler(viewGrid_BeforeRowDeactivate);
                    viewGrid.AfterColPosChanged -= new AfterColPosChangedEventHandler(viewGrid_AfterColPosChanged);
                    viewGrid.BeforeRowRegionScroll -= new BeforeRowRegionScrollEventHandler(viewGrid_BeforeRowRegionScroll);
                    viewGrid.BeforeColRegionScroll -= new BeforeColRegionScrollEventHandler(viewGrid_BeforeColRegionScroll);
                    viewGrid.AfterCardsScroll -= new AfterCardsScrollEventHandler(viewGrid_AfterCardsScroll);
                    viewGrid.ClickCellButton -= new CellEventHandler(viewGrid_ClickCellButton);
                    viewGrid.InitializeRow -= new InitializeRowEventHandler(viewGrid_InitializeRow);
                    viewGrid.AfterRowRegionScroll -= new RowScrollRegionEventHandler(viewGrid_AfterRowRegionScroll);
                    // Band 0 is indexed directly here and below, so the layout must hold at least
                    // one band.
                    viewGrid.DisplayLayout.Bands[0].SubObjectPropChanged -= new SubObjectPropChangeEventHandler(DynamicViewControl_SubObjectPropChanged);
                    viewGrid.BeforeCardCompressedStateChanged -= new BeforeCardCompressedStateChangedEventHandler(viewGrid_BeforeCardCompressedStateChanged);

                    if (null != viewGrid.DisplayLayout)
                    {
                        // Any auto-fit style other than ResizeAllColumns is reset to None, and
                        // header clicks are set to extended multi-column sorting.
                        if (viewGrid.DisplayLayout.AutoFitStyle != AutoFitStyle.ResizeAllColumns)
                        {
                            viewGrid.DisplayLayout.AutoFitStyle = AutoFitStyle.None;
                        }
                        viewGrid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMultiSelectExtended;

                        CancelImmediateEditMode();

                        // The previous collection's handlers come off first, so it stops calling
                        // back into this control once it is replaced and disposed below.
                        if (null != _dataCollection)
                        {
                            _dataCollection.PageProgress -= new EventHandler(_dataCollection_PageProgress);
                            _dataCollection.PagingComplete -= new EventHandler(_dataCollection_PagingComplete);
                            _dataCollection.TableLoadRow -= new EventHandler(_dataCollection_TableLoadRow);
                            _dataCollection.TableDeleteRow -= new EventHandler(_dataCollection_TableDeleteRow);
                            _dataCollection.TableUpdate -= new EventHandler(_dataCollection_TableUpdate);
                            _dataCollection.RowUpdate -= new EventHandler(_dataCollection_RowUpdate);
                        }

                        // CardView is read before rebinding and written back after SetDataBinding,
                        // which keeps the card or grid presentation the user had.
                        bool cardView = viewGrid.DisplayLayout.Bands[0].CardView;
                        DataServiceCollection dataCollection = null;
                        progressBar.Visible = false;
                        progressBar.ProgressBar.MarqueeAnimationSpeed = _progressBarDefaultSpeed;
                        stopBtn.Visible = false;
                        cancelBtn.Visible = false;
                        // Clearing _userStopped discards any earlier pause by the user, and the
                        // count label shows 0 until the fetch returns.
                        _userStopped = false;
                        countLabel.Text = "0";

                        // The current DynamicView's columns limit what FetchQueryData returns;
                        // without a DynamicView a null column list is passed.
                        string[] viewColumns = null;
                        if (null != _dynamicView)
                        {
                            viewColumns = _dynamicView.GetViewColumns();
                        }

                        DataQueryService queryService = new DataQueryService();

                        // Source priority is a saved query first, then a DynamicView held as the
                        // data object, then the current collection's item type, where clause and
                        // arguments; each path goes through _mainFilterHelper so the main filter
                        // is applied.
                        if (null != _query)
                        {
                            QueryExpression thequery = new QueryExpression(DynamicViewType);
                            thequery = _query.QueryExpression;
                            dataCollection = queryService.FetchQueryData(_mainFilterHelper.ApplyFilter(thequery), viewColumns) as DataServiceCollection; ;
                        }
                        else if (null != _dataObject && _dataObject is DynamicView)
                        {
                            // A DynamicView data object builds its own collection and receives the
                            // filter object itself rather than a filtered expression.
                            dataCollection = (_dataObject as DynamicView).GetCollection(_mainFilterHelper.Filter) as DataServiceCollection;
                        }
                        else if (null != _dataCollection && null != _dataCollection.ItemType)
                        {
                            // Rebuilding a query from the existing collection reloads the same
                            // item type, where clause and arguments with the current main filter
                            // applied.
                            QueryExpression thequery = new QueryExpression(_dataCollection.ItemType, _dataCollection.WhereClause, _dataCollection.Arguments);
                            dataCollection = queryService.FetchQueryData(_mainFilterHelper.ApplyFilter(thequery), viewColumns) as DataServiceCollection;
                        }

                        // A null result covers both the case of no usable source and a fetch that
                        // did not return a DataServiceCollection; the routing error text is shown
                        // and false is returned while the old binding stays in place.
                        if (dataCollection == null)
                        {
                            progressBar.Visible = false;
                            stopBtn.Visible = false;
                            cancelBtn.Visible = false;
                            _userStopped = false;
                            MessageBox.Show(RouterUtilities.RoutingErrorMessage, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);

                            return false;
                        }

                        if (dataCollection != null)
                        {
                            // The label shows the count available when the collection arrives;
                            // PausePaging holds further pages back until handlers are attached and
                            // ResumePaging is called at the end.
                            countLabel.Text = dataCollection.Count.ToString(CultureInfo.CurrentCulture.NumberFormat);
                            dataCollection.PausePaging();

                            // cache columns
                            UltraGridBand band = viewGrid.DisplayLayout.Bands[0];
                            // These columns are captured before rebinding and used afterwards to
                            // carry Hidden flags onto the new columns by key.
                            ColumnsCollection currentColumns = viewGrid.DisplayLayout.Bands[0].Columns;

                            // Sorted columns are cleared before rebinding, so every refresh starts
                            // without a sort.
                            viewGrid.DisplayLayout.Bands[0].SortedColumns.Clear();

                            // The old collection is kept in a local so it is disposed only after
                            // the grid binds to the new DataView.
                            var currentCollection = _dataCollection;

                            // swap data
                            _dataCollection = dataCollection;
                            (viewGrid.DataSource as System.Data.DataView).Table.Rows.Clear();
                            dataCollection.PausePaging();
                            viewGrid.SetDataBinding(dataCollection.DataView, "");
                            viewGrid.DisplayLayout.Bands[0].CardView = cardView;

                            if (null != currentCollection)
                            {
                                currentCollection.Dispose();
                            }
                            currentCollection = null;
                            // Forces a full garbage collection right after the old collection is
                            // disposed.
                            GC.Collect();

                            // add  the callback to monitor updates
                            _dataCollection.CollectionModified += new EventHandler(_dataCollection_CollectionModified);

                            // restore column visibility from our cached collection
                            foreach (UltraGridColumn column in band.Columns)
                            {
                                if (currentColumns.Exists(column.Key))
                                {
                                    column.Hidden = currentColumns[column.Key].Hidden;
                                }
                                else
                                {
                                    column.Hidden = true;
                                }

                                // Column tags are expected to be SelectionColumn objects; the
                                // direct cast two lines down requires it, while the as cast passes
                                // null for any other tag type.
                                if (column.Tag != null)
                                {
                                    SetupTransformableColumn(column.Tag as SelectionColumn, column);

                                    string scTag = ((SelectionColumn)column.Tag).Tag;
                                    ExtendLengthForSomeTranslatedFields(scTag);
                                }
                            }
                        }

                        UpdateVisibleRows();

                        // Row-level handlers are attached to the new collection only after binding
                        // and column setup are done.
                        _dataCollection.TableUpdate += new EventHandler(_dataCollection_TableUpdate);
                        _dataCollection.TableLoadRow += new EventHandler(_dataCollection_TableLoadRow);
                        _dataCollection.TableDeleteRow += new EventHandler(_dataCollection_TableDeleteRow);
                        _dataCollection.RowUpdate += new EventHandler(_dataCollection_RowUpdate);

                        // manage paging
                        if (_dataCollection.CompleteCollection)
                        {
                            _dataCollection_PagingComplete(_dataCollection.Count, null);
                        }
                        else
                        {
                            _rowLimit = SystemVariables.GetSystemVariableInt("UISettings", "DynamicViewRowLimit", _rowLimit);
                            _dataCollection.PageProgress += new EventHandler(_dataCollection_PageProgress);
                            _dataCollection.PagingComplete += new EventHandler(_dataCollection_PagingComplete);
                            _dataCollection.ResumePaging();
                        }
                    }
                }
            }

            return true;
        }

        public bool RefreshView(bool selectRows)
        {
            // Selected rows are remembered by position, not by record, so after the refresh the
            // rows at the same indexes are selected even if other records now sit there.
            List<int> rowsSelectedIndex = new List<int>();

            foreach (UltraGridRow row in viewGrid.Rows)
            {
                if (row.Selected)
                {
                    rowsSelectedIndex.Add(row.Index);
                }
            }
            // The result of RefreshView is ignored; this overload returns true either way.
            RefreshView();

            if (selectRows)
            {
                // For example, with rows 2 and 7 selected before and 5 rows after, index 2 is
                // reselected and 7 is skipped, so lastIndex ends at 2 and row 2 is scrolled into
                // view.
                int lastIndex = 0;
                foreach (int selectedIndex in rowsSelectedIndex)
                {
                    // Saved indexes past the new row count are skipped.
                    if (selectedIndex < viewGrid.Rows.Count)
                    {
                        viewGrid.Selected.Rows.Add(viewGrid.Rows[selectedIndex]);
                        lastIndex = selectedIndex;
                    }
                }

                // A lastIndex of 0, whether no saved index was restored or only row 0 was, leads
                // to the branch that scrolls the last row into view.
                if (lastIndex > 0)
                {
                    if (viewGrid.Rows.Count > 0)
                    {
                        viewGrid.DisplayLayout.RowScrollRegions[0].ScrollRowIntoView(viewGrid.Rows[lastIndex]);
                    }
                }
                else if (viewGrid.Rows.Count > 0)
                {
                    viewGrid.DisplayLayout.RowScrollRegions[0].ScrollRowIntoView(viewGrid.Rows[viewGrid.Rows.Count - 1]);
                }
            }
            return true;
        }


        /// <summary>
        /// Widens MaxLength of the name and description columns of the SystemVariable view for
        /// cultures other than English. The name length doubles and the description length grows by
        /// half with integer division, so 40 becomes 80 and 101 becomes 151; other tags and a
        /// column missing from the table are left alone.
        /// </summary>
        private void ExtendLengthForSomeTranslatedFields(string scTag)
        {
            // Translation support for SystemVariable module
            // Data contained in these columns gets translated. It means it may get much longer
            // So we need to make columns longer
            if (_dynamicViewType.FullName == DynamicViewControl.SystemVariableType
                && CultureInfo.CurrentCulture.TwoLetterISOLanguageName != "en"
                && scTag != null )
            {
                var dc = _dataCollection.DataView.Table.Columns[scTag];
                if (dc != null)
                {
                    if (scTag == SpecialCase_ColumnName)
                    {
                        dc.MaxLength *= 2;
                    }
                    else if (scTag == SpecialCase_ColumnDescription)
                    {
                        dc.MaxLength = (dc.MaxLength * 3) / 2;
                    }
                }
            }
        }


        #endregion select rows
        #endregion Public methods

        #region Properties

        /// <summary>
        /// Setting false hides the refresh button; setting true only stores the flag and does not
        /// show the button again.
        /// </summary>
        [Description("True if the refresh button should be enabled")]
        [Category("Misc")]
        [DefaultValue(true)]
        public bool EnableRefreshButton
        {
            get { return _enableRefreshButton; }
            set
            {
                _enableRefreshButton = value;
                if (!_enableRefreshButton)
                {
                    refreshBtn.Visible = false;
                }
            }
        }

        /// <summary>
        /// The recall query button follows the flag both ways, unlike the refresh and view buttons.
        /// </summary>
        [Description("True if the recall query button should be enabled")]
        [Category("Misc")]
        [DefaultValue(true)]
        public bool EnableRecallQueryButton
        {
            get { return _enableRecallQueryButton; }
            set
            {
                _enableRecallQueryButton = value;
                RecallQueryButton.Visible = _enableRecallQueryButton;
            }
        }

        /// <summary>
        /// Setting false hides the view button; setting true does not show it again.
        /// </summary>
        [Description("True if the view button should be enabled")]
        [Category("Misc")]
        [DefaultValue(true)]
        public bool EnableViewButton
        {
            get { return _enableViewButton; }
            set
            {
                _enableViewButton = value;
                if (!_enableViewButton)
                {
                    viewBtn.Visible = false;
                }
            }
        }

        [Description("True if the Print button should be enabled")]
        [Category("Misc")]
        [DefaultValue(true)]
        public bool EnablePrintButton
        {
            // A true value is kept only if the current operator may run PrintExecutor for
            // DynamicView in this component; a denied right hides the button just as false does,
            // and the getter then reports false.
            get { return _enablePrintButton; }
            set
            {
                _enablePrintButton = value;
                if (_enablePrintButton)
                {
                    _enablePrintButton = ClientComponentsManager.TheCurrentOperator.CanDo(
                        ClientComponent,
                        "PrintExecutor",
                        new ObjectKey(typeof(DynamicView), int.MinValue));
                }
                if (!_enablePrintButton)
                {
                    PrintBtn.Visible = false;
                }
            }
        }

        /// <summary>
        /// Setting false hides the card view button; setting true does not show it again.
        /// </summary>
        [Description("True if the CardView button should be enabled")]
        [Category("Misc")]
        [DefaultValue(true)]
        public bool EnableCardViewButton
        {
            get { return _enableCardviewButton; }
            set
            {
                _enableCardviewButton = value;
                if (!_enableCardviewButton)
                {
                    cardViewBtn.Visible = false;
                }
            }
        }

        /// <summary>
        /// Setting false hides the group-by button; setting true does not show it again.
        /// </summary>
        [Description("True if the Group by button should be enabled")]
        [Category("Misc")]
        public bool EnableGroupByButton
        {
            get { return _enableGroupByButton; }
            set
            {
                _enableGroupByButton = value;
                if (!_enableGroupByButton)
                {
                    GroupByButton.Visible = false;
                }
            }
        }

        [Description("True if the Filter by button should be enabled")]
        [Category("Misc")]
        [DefaultValue(true)]
        public bool EnableFilterByButton
        {
            get { return _enableFilterByButton; }
            set
            {
                _enableFilterByButton = value;
                FilterButton.Visible = _enableFilterByButton;
            }
        }

        [Description("True if the Export to Excel by button should be enabled")]
        [Category("Misc")]
        [DefaultValue(true)]
        public bool EnableExportToExcel
        {
            get { return _enableExportToExcel; }
            set
            {
                _enableExportToExcel = value;
                ExportToExcelButton.Visible = _enableExportToExcel;
            }
        }

        /// <summary>
        /// The getter is true only when the stored flag is set and either the designer is active or
        /// _isContextRedirectionSwitchEnvironment is set; outside design mode the setter shows or
        /// hides the server list and its label through that getter.
        /// </summary>
        [Description("Set to false if the user is not allowed to refresh the view and change the source of the displayed data")]
        [Category("Misc")]
        [DefaultValue(false)]
        public bool EnableContextRedirectionSwitch
        {
            get { return _enableContextRedirectionSwitch && (this.DesignMode || _isContextRedirectionSwitchEnvironment); }
            set
            {
                _enableContextRedirectionSwitch = value;
                if (!this.DesignMode)
                {
                    labelServerList.Visible = toolServerList.Visible = EnableContextRedirectionSwitch;
                }
            }
        }

        /// <summary>
        /// In static mode the DataCollection setter keeps the current collection and only reruns
        /// InitializeView and the paging setup.
        /// </summary>
        [Description("true for static mode - a runtime design mode of sorts")]
        [Category("Misc")]
        public bool StaticMode
        {
            get { return _staticMode; }
            set { _staticMode = value; }
        }

        public bool DisplayHeader
        {
            get { return _displayHeader; }
            set
            {
                _displayHeader = value;
                toolStrip.Visible = _displayHeader;
            }
        }

        public bool DisplayGroupByBox
        {
            get { return _displayGroupByBox; }
            set
            {
                _displayGroupByBox = value;
                viewGrid.DisplayLayout.GroupByBox.Hidden = !_displayGroupByBox;
            }
        }

        public bool ShowContextMenu
        {
            get { return _showContextMenu; }
            set { _showContextMenu = value; }
        }

        public IList Columns
        {
            get { return _columnInfoCollection; }
        }

        public IDataServiceCollection DataCollection
        {
            get { return _dataCollection; }
            set
            {
                // Trace text is built up as the setter runs and written once with Trace.WriteLine.
                StringBuilder traceText = new StringBuilder();
                if (!_staticMode)
                {
                    traceText.Append("DynamicViewControl: DataCollection: _staticMode == false\r\n");
                    // The previous collection is disposed before the new value is stored.
                    if (null != _dataCollection)
                    {
                        _dataCollection.Dispose();
                    }

                    _dataCollection = value as DataServiceCollection;
                    // A null value, or one that is not a DataServiceCollection, unsubscribes from
                    // schema changes and returns before InitializeView, leaving _dataCollection
                    // null.
                    if (null == _dataCollection)
                    {
                        DataTypeService.SchemaChanged -= new EventHandler(OnSchemaChanged);
                        return;
                    }

                    _dynamicViewType = _dataCollection.ItemType;
                    _dataCollection.TableUpdate += new EventHandler(_dataCollection_TableUpdate);
                    _dataCollection.TableLoadRow += new EventHandler(_dataCollection_TableLoadRow);
                    _dataCollection.TableDeleteRow += new EventHandler(_dataCollection_TableDeleteRow);
                    _dataCollection.RowUpdate += new EventHandler(_dataCollection_RowUpdate);

                    // With _substituteDefaultView set, a default DynamicView for the item type
                    // supplies the columns when no columns are configured and there is no data
                    // object, or when the data object is new; noColumns tells
                    // GetDefaultDynamicView whether the column list is empty.
                    if (_substituteDefaultView)
                    {
                        traceText.Append("DynamicViewControl: DataCollection: _substituteDefaultView == true\r\n");
                        if ((_columnInfoCollection.Count == 0 && null == _dataObject)
                            || (null != _dataObject && _dataObject.State == ObjectState.New))
                        {
                            bool noDataObject = null == _dataObject;
                            bool isNew = null != _dataObject && _dataObject.State == ObjectState.New;
                            traceText.AppendFormat(
                                "DynamicViewControl: DataCollection: columnInfoCollection.Count == 0 && _dataObject == {0} && _dataObject.State = {1}\r\n",
                                noDataObject,
                                isNew);

                            bool noColumns = _columnInfoCollection.Count == 0;
                            DynamicView defaultView = DynamicView.GetDefaultDynamicView(_dynamicViewType.ToString(), _dynamicViewType.FullName, noColumns);
                            if (null != defaultView)
                            {
                                traceText.Append("DynamicViewControl: DataCollection: calling 'InitializeViewColumnCollection'\r\n");
                                InitializeViewColumnCollection(defaultView);
                            }
                        }
                    }
                }
                else
                {
                    traceText.Append("DynamicViewControl: DataCollection: _staticMode == true\r\n");
                }

                Trace.WriteLine(traceText);

                // This runs in both modes; in static mode it works on the collection kept from
                // before, so _dataCollection must already be set.
                viewGrid.UseWaitCursor = true;
                InitializeView();

                // manage paging
                if (_dataCollection.CompleteCollection)
                {
                    _dataCollection_PagingComplete(_dataCollection.Count, null);
                }
                else
                {
                    _rowLimit = SystemVariables.GetSystemVariableInt("UISettings", "DynamicViewRowLimit", _rowLimit);
                    _dataCollection.PageProgress += new EventHandler(_dataCollection_PageProgress);
                    _dataCollection.PagingComplete += new EventHandler(_dataCollection_PagingComplete);
                }
            }
        }

        public bool StatusListMode { get; set; }

        #endregion Properties

        #region Row updates

        /// <summary>
        /// Runs on the grid's thread and writes each changed value into the DataRow between
        /// BeginEdit and EndEdit; a value the column rejects is written to the console and skipped,
        /// and the other changes still apply. When asked, it then finds the grid rows showing that
        /// record and auto-sizes them.
        /// </summary>
        private void RowUpdateDelegate(bool rowNeedsResizing, DataServiceCollection.RowUpdateEventArgs e)
        {
            if (_isDisposing)
            {
                return;
            }

            e.Row.BeginEdit();
            foreach (KeyValuePair<string, object> change in e.Changes)
            {
                try
                {
                    e.Row[change.Key] = change.Value;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }
            }

            if (rowNeedsResizing)
            {
                // With a primary key, the grid rows are narrowed by one Where per key column,
                // comparing int, long, short or string values; a key value of any other type adds
                // no condition for that column. The query is lazy and runs at FirstOrDefault, so
                // only the first match is auto-sized.
                IEnumerable<UltraGridRow> matchingRows = viewGrid.Rows;
                if (e.Row.Table.PrimaryKey.Any())
                {
                    foreach (DataColumn pkColumn in e.Row.Table.PrimaryKey)
                    {
                        string pkColumnName = pkColumn.ColumnName;
                        // Each lambda captures its own pkColumnName and rowPkValue, because both
                        // are declared inside the loop body.
                        object rowPkValue = e.Row.ItemArray[pkColumn.Ordinal];
                        if (rowPkValue is int)
                        {
                            matchingRows = matchingRows.Where(c => (int)c.Cells[pkColumnName].Value == (int)rowPkValue);
                        }
                        if (rowPkValue is long)
                        {
                            matchingRows = matchingRows.Where(c => (long)c.Cells[pkColumnName].Value == (long)rowPkValue);
                        }
                        if (rowPkValue is short)
                        {
                            matchingRows = matchingRows.Where(c => (short)c.Cells[pkColumnName].Value == (short)rowPkValue);
                        }
                        if (rowPkValue is string)
                        {
                            matchingRows = matchingRows.Where(c => (string)c.Cells[pkColumnName].Value == (string)rowPkValue);
                        }
                    }

                    UltraGridRow gridRow = matchingRows.FirstOrDefault();
                    if (null != gridRow)
                    {
                        gridRow.PerformAutoSize();
                    }
                }
                else
                {
                    // Without a primary key, the row is matched on the view's sort columns. A
                    // trailing ASC or DESC is removed from each item, and empty items are dropped.
                    string[] sortColumns = ((System.Data.DataView)viewGrid.DataSource).Sort
                        .Split(new char[] { ',' })
                        .Select(c => c.Trim())
                        .Select(c => c.EndsWith(" DESC", StringComparison.OrdinalIgnoreCase) ? c.Substring(0, c.Length - 5).TrimEnd()
                            : c.EndsWith(" ASC", StringComparison.OrdinalIgnoreCase) ? c.Substring(0, c.Length - 4).TrimEnd() : c)
                        .Where(c => c.Length > 0)
                        .ToArray();

                    List<UltraGridRow> candidates = new List<UltraGridRow>();
                    // The first sort column collects every grid row with an equal value. Each
                    // later column removes candidates whose value differs, walking backwards so
                    // that RemoveAt does not shift unvisited items. Values of other types match
                    // nothing, and when sort values are not unique several rows may be resized.
                    foreach (string sortColumn in sortColumns.Take(1))
                    {
                        int ordinal = e.Row.Table.Columns[sortColumn].Ordinal;
                        object value = e.Row.ItemArray[ordinal];
                        foreach (UltraGridRow gridRow in viewGrid.Rows)
                        {
                            if (value is int && (int)gridRow.Cells[sortColumn].Value == (int)value)
                            {
                                candidates.Add(gridRow);
                            }
                            if (value is short && (short)gridRow.Cells[sortColumn].Value == (short)value)
                            {
                                candidates.Add(gridRow);
                            }
                            if (value is long && (long)gridRow.Cells[sortColumn].Value == (long)value)
                            {
                                candidates.Add(gridRow);
                            }
                            if (value is string && (string)gridRow.Cells[sortColumn].Value == (string)value)
                            {
                                candidates.Add(gridRow);
                            }
                        }
                    }

                    foreach (string sortColumn in sortColumns.Skip(1))
                    {
                        int ordinal = e.Row.Table.Columns[sortColumn].Ordinal;
                        object value = e.Row.ItemArray[ordinal];
                        for (int index = candidates.Count - 1; index >= 0; index--)
                        {
                            if (value is int && (int)candidates[index].Cells[sortColumn].Value != (int)value)
                            {
                                candidates.RemoveAt(index);
                            }
                            if (value is short && (short)candidates[index].Cells[sortColumn].Value != (short)value)
                            {
                                candidates.RemoveAt(index);
                            }
                            if (value is long && (long)candidates[index].Cells[sortColumn].Value != (long)value)
                            {
                                candidates.RemoveAt(index);
                            }
                            if (value is string && (string)candidates[index].Cells[sortColumn].Value != (string)value)
                            {
                                candidates.RemoveAt(index);
                            }
                        }
                    }

                    foreach (UltraGridRow gridRow in candidates)
                    {
                        gridRow.PerformAutoSize();
                    }
                }
            }

            e.Row.EndEdit();
        }

        /// <summary>
        /// Receives row updates from the collection, whatever thread raises them, and hands the
        /// work to RowUpdateDelegate on the grid's thread.
        /// </summary>
        private void _dataCollection_RowUpdate(object sender, EventArgs e)
        {
            if (_isDisposing)
            {
                return;
            }

            try
            {
                // A row needs resizing only when some new string value has more newline characters
                // than the row's current value for that column, and the first such column ends the
                // scan. For example, an old value with one line break replaced by one with two is
                // resized, while a null or non-string old value never triggers it.
                bool rowNeedsResizing = false;
                DataServiceCollection.RowUpdateEventArgs args = e as DataServiceCollection.RowUpdateEventArgs;

                foreach (KeyValuePair<string, object> change in args.Changes)
                {
                    string newText = change.Value as string;
                    if (newText != null)
                    {
                        int newLineCount = newText.Count(c => c == '\n');
                        if (newLineCount > 0)
                        {
                            int ordinal = args.Row.Table.Columns[change.Key].Ordinal;
                            string oldText = args.Row.ItemArray[ordinal] as string;
                            if (oldText != null && newLineCount > oldText.Count(c => c == '\n'))
                            {
                                rowNeedsResizing = true;
                                break;
                            }
                        }
                    }
                }

                // From another thread the work is marshalled with Control.Invoke, which blocks
                // until RowUpdateDelegate finishes on the grid's thread; on the grid's thread it
                // runs directly.
                if (viewGrid.InvokeRequired)
                {
                    viewGrid.Invoke(new MultiParameterRowUpdateDelegate(RowUpdateDelegate), new object[] { rowNeedsResizing, e });
                }
                else
                {
                    RowUpdateDelegate(rowNeedsResizing, args);
                }
            }
            catch (InvalidOperationException)
            {
            }
        }

        #endregion Row updates
    }
}
