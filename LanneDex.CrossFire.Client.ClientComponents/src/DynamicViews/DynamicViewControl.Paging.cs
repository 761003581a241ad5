/*
 * Keeps a grid of dynamic view rows in step with a background data collection and loads a chosen
 * view into that grid. Row load and delete events from the collection are carried onto the grid's
 * thread under _lockObject. Paging progress events show a progress bar, detach the InitializeRow
 * handler and suspend row synchronization. The paging complete event undoes all of this, writes
 * the final count and status text, and turns live data back on. Setting DataObject builds or asks
 * for the view's query, fetches the rows and fills in the tab info, and it can roll back to the
 * previous view.
 */
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponents.Query;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using System;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.Interfaces;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using System.ServiceModel;
using System.Globalization;

namespace LanneDex.CrossFire.Client.ClientComponents.DynamicViews
{
    public partial class DynamicViewControl : UserControl, IClientComponentControlBuilder, ISelectionColumnContainer, IFilterable, ICrossfireUserControl,
        IClientComponentMoveable, IClientComponentTabSupport, ICrossfireContextActivator
    {
        /// <summary>
        /// Runs on the grid's thread under _lockObject. The object array is matched against the
        /// DataView's sort key values, and Find returns -1 when no row matches, in which case
        /// nothing is deleted. Any exception is swallowed, so a row that cannot be found or deleted
        /// is silently skipped.
        /// </summary>
        private void TableDeleteRowDelegate(object rowArray)
        {
            try
            {
                lock (_lockObject)
                {
                    int index = _dataCollection.DataView.Find((Object[])rowArray);
                    if (index != -1)
                    {
                        _dataCollection.DataView.Delete(index);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// LoadDataRow with acceptChanges false updates the row whose primary key matches the
        /// array, or adds a new row. The row is left in a changed state rather than accepted.
        /// Exceptions are swallowed, as in the delete path.
        /// </summary>
        private void TableLoadRowDelegate(object rowArray)
        {
            try
            {
                lock (_lockObject)
                {
                    _dataCollection.DataTable.LoadDataRow((Object[])rowArray, false);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The event's sender is the row's value array, not the collection. It is passed straight
        /// on to TableLoadRowDelegate.
        /// </summary>
        void _dataCollection_TableLoadRow(object sender, EventArgs e)
        {
            if (_isDisposing) return;

            try
            {
                if (viewGrid.InvokeRequired)
                {
                    // Invoke blocks the raising thread until the row is loaded, so rows reach the
                    // table in the order the collection raises them.
                    viewGrid.Invoke(new ObjectDelegate(TableLoadRowDelegate), new[] { sender });
                }
                else
                {
                    TableLoadRowDelegate(sender);
                }
            }
            catch (InvalidOperationException) { }
        }

        /// <summary>
        /// The mirror of _dataCollection_TableLoadRow. Here sender is the key array of the row to
        /// delete.
        /// </summary>
        void _dataCollection_TableDeleteRow(object sender, EventArgs e)
        {
            if (_isDisposing) return;

            try
            {
                if (viewGrid.InvokeRequired)
                {
                    viewGrid.Invoke(new ObjectDelegate(TableDeleteRowDelegate), new[] { sender });
                }
                else
                {
                    TableDeleteRowDelegate(sender);
                }
            }
            catch (InvalidOperationException) { }
        }

        /// <summary>
        /// A negative count tells the status text that paging ended with an error, while the label
        /// always shows the absolute value. With a positive _rowLimit, a negative count never
        /// reaches the limit branch. Example: count -40 with _userStopped set shows "40" and the
        /// error text, while count 40 shows the cancelled text.
        /// </summary>
        private void UpdateRowCount(int count)
        {
            lock (_lockObject)
            {
                try
                {
                    if (InvokeRequired)
                    {
                        // BeginInvoke queues the same call on the control's thread and returns at
                        // once, so the calling thread releases _lockObject without waiting for the
                        // label update.
                        this.BeginInvoke(new UpdateRowCountDelegate(UpdateRowCount), new object[] { count });
                    }
                    else
                    {
                        countLabel.Text = Math.Abs(count).ToString(CultureInfo.CurrentCulture.NumberFormat);
                        // The limit check comes before the _userStopped check, so reaching the
                        // limit wins even after a stop. _countText is appended in every branch.
                        if (count >= _rowLimit)
                        {
                            toolStripLabel1.Text = global::LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.DynamicViewRowLimitReached + _countText;
                            toolStripLabel1.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                            // The exclamation bitmap is created only the first time and then
                            // reused for later warnings.
                            if (toolStripLabel1.Image == null)
                            {
                                toolStripLabel1.Image = SystemIcons.Exclamation.ToBitmap();
                            }
                        }
                        else if (_userStopped)
                        {
                            toolStripLabel1.Text = (count >= 0 ? global::LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.DynamicViewCanceled :
                                global::LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.DynamicViewError) + _countText;
                            toolStripLabel1.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                            if (toolStripLabel1.Image == null)
                            {
                                toolStripLabel1.Image = SystemIcons.Exclamation.ToBitmap();
                            }
                        }
                        else
                        {
                            toolStripLabel1.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            toolStripLabel1.Text = _countText;
                        }
                    }
                }
                catch { }
            }
        }
        /// <summary>
        /// Runs on the grid's thread and is posted by _dataCollection_PagingComplete, which passes
        /// the event args in as sender. It reverses what PageProgressHandler and
        /// _dataCollection_PageProgress set up while loading: it hides the progress controls,
        /// restores cell editing, group by and multi-column header sorting, re-attaches
        /// InitializeRow, and resumes row synchronization. The wait cursor is cleared in finally,
        /// even if a step throws.
        /// </summary>
        private void PageCompleteHandler(object sender)
        {
            lock (_lockObject)
            {
                try
                {
                    if (viewGrid.IsDisposed)
                    {
                        return;
                    }
                    viewGrid.Refresh();
                    viewGrid.UseWaitCursor = true;
                    // Convert our progress graphics back to regular buttons
                    progressBar.Visible = false;
                    stopBtn.Visible = false;
                    cancelBtn.Visible = false;

                    // DataServiceCollectionEventArgs marks a paging run that did not finish
                    // normally.
                    if (sender is DataServiceCollectionEventArgs)
                    {
                        _userStopped = true;
                        // Negating the count selects the error text in UpdateRowCount. With an
                        // empty collection, -0 is 0, so the cancelled text is shown instead.
                        UpdateRowCount(-_dataCollection.Count);
                    }
                    else
                    {
                        UpdateRowCount(_dataCollection.Count);
                    }

                    viewGrid.DisplayLayout.Override.CellClickAction = CellClickAction.Edit;
                    viewGrid.DisplayLayout.Override.AllowGroupBy = DefaultableBoolean.True;
                    viewGrid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
                    // Pairs with the removal in _dataCollection_PageProgress, which detaches the
                    // handler while pages arrive.
                    viewGrid.InitializeRow += new InitializeRowEventHandler(viewGrid_InitializeRow);

                    // Rows are initialized, regrouped and sorted once, over the full data set,
                    // instead of on every page.
                    InitializeRows();
                    RegroupAndSortGrid();

                    // Pairs with SuspendRowSynchronization in PageProgressHandler.
                    viewGrid.ResumeRowSynchronization();

                    // Live data is turned back on only after the grid has been rebuilt.
                    if (DataCollection != null)
                    {
                        // Unsuppress live data
                        DataCollection.LiveData = true;
                    }
                }
                finally
                {
                    viewGrid.UseWaitCursor = false;
                }
            }
        }

        /// <summary>
        /// Raised off the UI thread. It only checks that the grid is alive and then posts
        /// PageCompleteHandler, passing e rather than sender.
        /// </summary>
        void _dataCollection_PagingComplete(object sender, EventArgs e)
        {
            lock (_lockObject)
            {
                try
                {
                    if (!viewGrid.IsDisposed)
                    {
                        viewGrid.BeginInvoke(new ObjectDelegate(PageCompleteHandler), new object[] { e }); //make sure this code runs in the main thread
                    }
                }
                catch (InvalidOperationException) { }
            }
        }

        /// <summary>
        /// Re-initializes, with the second argument true, the rows currently visible in the grid's
        /// first row scroll region. It does nothing once the collection is complete. Calls from
        /// other threads are posted back to the control's thread.
        /// </summary>
        private void UpdateVisibleRows()
        {
            if (_dataCollection != null && _dataCollection.CompleteCollection)
            {
                return;
            }
            try
            {
                if (InvokeRequired)
                {
                    this.BeginInvoke(new VoidDelegate(UpdateVisibleRows));
                }
                else
                {
                    // first we unwire so we don't get interum updates
                    viewGrid.InitializeRow -= new InitializeRowEventHandler(viewGrid_InitializeRow);
                    for (int i = 0; i < this.viewGrid.DisplayLayout.RowScrollRegions.Count; ++i)
                    {
                        foreach (VisibleRow vrow in viewGrid.DisplayLayout.RowScrollRegions[0].VisibleRows)
                        {
                            InitializeRow(vrow.Row, true);
                        }
                    }
                    // The handler is re-attached after the pass, so the grid's own InitializeRow
                    // events do not run during these manual calls.
                    viewGrid.InitializeRow += new InitializeRowEventHandler(viewGrid_InitializeRow);
                }
            }
            catch (InvalidOperationException) { } //problem drag dropping when still loading
        }

        /// <summary>
        /// The count is the number of rows fetched so far. On the first report the progress bar is
        /// hidden, so the progress and stop controls are shown and the grid switches to row select
        /// with group by off until paging completes. Example: with _rowLimit 5000, a report of 5000
        /// shows the limit text and calls StopPaging.
        /// </summary>
        private void PageProgressHandler(int count)
        {
            lock (_lockObject)
            {
                try
                {
                    if (viewGrid.IsDisposed)
                    {
                        return;
                    }
                    viewGrid.SuspendRowSynchronization();
                    if (!progressBar.Visible)
                    {
                        progressBar.Visible = true;
                        stopBtn.Visible = true;
                        cancelBtn.Visible = true;

                        viewGrid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
                        viewGrid.DisplayLayout.Override.AllowGroupBy = DefaultableBoolean.False;

                    }
                    UpdateRowCount(count);
                    if (count >= _rowLimit)
                    {
                        _dataCollection.StopPaging();
                    }
                }
                catch { }
            }
        }
        /// <summary>
        /// The event's sender is the boxed row count. InitializeRow is detached on the raising
        /// thread before the progress update is posted, so newly loaded rows skip per-row
        /// initialization until PageCompleteHandler re-attaches it.
        /// </summary>
        void _dataCollection_PageProgress(object sender, EventArgs e)
        {
            viewGrid.InitializeRow -= new InitializeRowEventHandler(viewGrid_InitializeRow);
            try
            {
                if (!viewGrid.IsDisposed)
                {
                    viewGrid.BeginInvoke(new PageProgressDelegate(PageProgressHandler), new object[] { (int)sender });
                }
            }
            catch (InvalidOperationException) { } //problem drag dropping when still loading
        }


        public Type DynamicViewType
        {
            get
            {
                return _dynamicViewType;
            }
            // Stores the type first, because the default view lookup and InitializeView both read
            // _dynamicViewType.
            set
            {
                _dynamicViewType = value;
                
                try
                {
                    // With no data object yet, the default DynamicView for the type's full name is
                    // loaded and assigned through DataObject, which runs that setter's whole load.
                    // If none is found, InitializeView is called further down.
                    if (_dataObject == null)
                    {
                        DynamicView dv = DynamicView.GetDefaultDynamicView(_dynamicViewType.FullName,
                        _dynamicViewType.FullName, true);

                        if (dv != null)
                        {
                            this.DataObject = dv;
                        }
                    }
                    if (_staticMode)
                    {
                        System.Data.DataTable dt = new System.Data.DataTable();
                        dt.Locale = Application.CurrentCulture;
                        foreach (SelectionColumn col in _columnInfoCollection)
                        {
                            dt.Columns.Add(col.Tag);
                        }
                    }


                    // When the DataObject setter calls this property in static mode, _dataObject
                    // is already set, so both the default lookup and this InitializeView are
                    // skipped and the setter calls InitializeView itself.
                    if (_dataObject == null)
                    {
                        InitializeView();
                    }
                }
                catch (ArgumentException)
                {
                }
            }
        }

        /// <summary>
        /// Read by the DataObject setter. PromptForQuery builds a query and shows the parameters
        /// form even without a stored expression. DisablePrompt skips the form and fetches the
        /// query from the view's qualifier key.
        /// </summary>
        [DefaultValue(typeof(QueryPromptMode), "DefaultMode")]
        public QueryPromptMode QueryPrompt
        {
            get
            {
                return _queryPromptMode;
            }
            set
            {
                _queryPromptMode = value;
            }
        }

        //Should the default view be substituted for the current view global context? Default: false
        public bool SubstituteDefaultView
        {
            get
            {
                return _substituteDefaultView;
            }

            set
            {
                _substituteDefaultView = value;
            }
        }


        public bool AllowMultiSelect
        {
            get
            {
                return _allowMultiSelect;
            }

            // Extended lets the grid select several rows at once, and Single limits selection to
            // one row.
            set
            {
                if (value)
                {
                    _allowMultiSelect = true;
                    viewGrid.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
                }
                else
                {
                    _allowMultiSelect = false;
                    viewGrid.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
                }
            }
        }

        public bool EnableRowDragDrop
        {
            get
            {
                return _enableRowDragDrop;
            }
            set
            {
                if (value)
                {
                    _enableRowDragDrop = true;
                }
                else
                {
                    _enableRowDragDrop = false;
                }
            }
        }

        /// <summary>
        /// Gathers the band 0 grid columns whose Tag holds a SelectionColumn that still has a match
        /// by Tag in _columnInfoCollection. Keying the SortedList by header visible position
        /// returns them in on-screen order. SortedList.Add throws if two kept columns share a
        /// visible position.
        /// </summary>
        public ICollection<SelectionColumn> GetSelectedColumns()
        {
            SortedList<int, SelectionColumn> columns = new SortedList<int, SelectionColumn>();

            UltraGridBand ultraGridBand1 = this.viewGrid.DisplayLayout.Bands[0];
            foreach (UltraGridColumn col in ultraGridBand1.Columns)
            {
                // This selected columns object has a tag for the original column name
                SelectionColumn origColumn = col.Tag as SelectionColumn;
                if (origColumn != null)
                {
                    // Make sure the orig column name actually exists
                    if (_columnInfoCollection.Find(delegate(SelectionColumn item)
                    {
                        return item.Tag == origColumn.Tag;
                    }) != null)
                    {
                        columns.Add(col.Header.VisiblePosition, origColumn);
                    }
                }
            }
            return columns.Values;
        }

        #region Properties

        /// <summary>
        /// Gets the name of the help file for this client component.
        /// </summary>
        public string HelpNameSpace
        {
            get
            {
                // Call our in library help name space function to make this easier for people
                return Utility.GetHelpNameSpace("help\\MainHelp.chm");
            }
        }

        /// <summary>
        /// Gets the help keyword to highlight for this client component.
        /// </summary>
        public string HelpKeyWord
        {
            get
            {
                return "DataViews.chm::/Dynamic_View_Viewer.htm";
            }
        }

        /// <summary>
        /// Gets the error provider of this control.
        /// </summary>
        public ErrorProvider ComponentErrorProvider
        {
            get { return DynamicViewErrorProvider; }
        }

        /// <summary>
        /// Gets the help provider of this control.
        /// </summary>
        public HelpProvider ComponentHelpProvider
        {
            get { return DynamicViewHelpProvider; }
        }

        /// <summary>
        /// Gets the tool tip of this control.
        /// </summary>
        public ToolTip ComponentToolTip
        {
            get { return DynamicViewToolTip; }
        }

        /// <summary>
        /// Gets the binding source that holds the bound view object.
        /// </summary>
        public BindingSource ComponentBindingSource
        {
            get { return _dynamicViewBindingSource; }
        }

        /// <summary>
        /// A sizable viewer form, without the edit buttons and the tool bar of an editor.
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
                behavior.Sizable = true;
                behavior.ShowDefaultControls = false;
                behavior.ShowToolBar = false;
                return behavior;
            }
        }

        /// <summary>
        /// Gets the IDataServiceObject associated with this control.
        /// </summary>
        public IDataServiceObject DataObject
        {
            get
            {
                return _dataObject;
            }
            // Assigning the same object again returns at once. Otherwise the current view and
            // context are kept so the prompt-cancel and missing-query paths can restore them and
            // return before the old view is disposed. A value that is not a DynamicView only sets
            // the view context, falling back to the default view for _dynamicViewType when there
            // is no view yet.
            set
            {
                Cursor.Current = Cursors.WaitCursor;

                if (_dataObject == value)
                {
                    return;
                }
                ISelectedObjectContext currentContext = _viewContext;
                DynamicView currentView = _dynamicView;

                // The partition filter is attached only when there is no filter yet, so later
                // assignments keep whatever filter is already in place.
                if (_mainFilterHelper.Filter == null)
                {
                    _mainFilterHelper.AttachFilter(new ObjectFilter
                            {
                                IsPartitionFilter = true,
                                ShowMaintenanceObject = ApplicationLayoutMaintenanceValues.HideMaintenance
                            });
                }   

                _dataObject = value;
                _dynamicViewBindingSource.DataSource = value;


                DynamicView newView = _dataObject as DynamicView;
                if (newView == null)
                {
                    if (_dynamicView == null)
                    {
                        _dynamicView = DynamicView.GetDefaultDynamicView(_dynamicViewType.FullName,
                          _dynamicViewType.FullName, true);
                    }
                }
                else
                {
                    _dynamicView = newView;
                }

                // This is set before the early return, so a value that is not a DynamicView still
                // updates the context.
                SetViewContext(new SelectedObjectContext(_dynamicView, ObjectSelectionOperation.ViewOperation));
                if (newView == null)
                {
                    return;
                }
                ComponentTabInfo tabInfo = new ComponentTabInfo();

                // An unknown ViewObjectType gives null here, which leaves the tab without an image
                // or active type.
                Type viewObjectType = TypeManager.Instance[newView.ViewObjectType];

                if (viewObjectType != null)
                {
                    // The component is created only to read the tab image for its object class,
                    // and it is disposed right after.
                    IClientComponent component = ClientComponentsManager.GetComponent(viewObjectType, false);

                    if (component != null)
                    {
                        tabInfo.TabImage = component.ImageList.Images[component.ObjectClass.FullName];
                        component.Dispose();
                    }

                    tabInfo.ActiveType = viewObjectType;
                }                
                tabInfo.TabText = newView.Name;
                tabInfo.TabTooltip = newView.Description;

                this.Tag = new Object[] { tabInfo };

                InitializeViewColumnCollection(newView);

                if (!StaticMode)
                {
                    IQuery errorQueryClosure = null;

                    ObjectKey objKey = null;

                    // A qualifier key is used only when its first value, cast to int, is positive.
                    // For example, a value of 0 is treated as no qualifier.
                    if (newView.DataQualifierObject != null && (int)newView.DataQualifierObject.Values[0] > 0)
                    {
                        objKey = newView.DataQualifierObject;
                    }

                    // ALWAYS CHECK IF QUERY EXPRESSION IS SET
                    if (objKey == null)
                    {
                        // A stored QueryExpression is preferred. Without one, PromptForQuery mode
                        // builds a default descriptor for the view's object type.
                        if (QueryPrompt == QueryPromptMode.PromptForQuery || newView.QueryExpression != null)
                        {
                            IDataFetcherReference reference = null;
                            if (newView.QueryExpression != null)
                            {
                                reference = newView.QueryExpression;
                            }
                            else
                            {
                                DataQueryService dqs = new DataQueryService();
                                reference = dqs.CreateDefaultDescriptor(viewObjectType);
                            }
                            errorQueryClosure = LanneDex.CrossFire.Common.Objects.Query.CreateQuery(newView.Name, reference);
                            errorQueryClosure.PromptForQuery = (QueryPrompt == QueryPromptMode.PromptForQuery);
                        }
                    }

                    if ((errorQueryClosure != null) || (objKey != null))
                    {
                        if (QueryPrompt != QueryPromptMode.DisablePrompt)
                        {
                            // DefineQueryParameters replaces the query through its out parameter.
                            // A false return, such as a cancelled form, removes the context set
                            // above, restores the previous view and context, and returns.
                            if (!QueryParametersForm.DefineQueryParameters(objKey, null, errorQueryClosure, QueryPrompt == QueryPromptMode.PromptForQuery, out errorQueryClosure))
                            {
                                ContextManager.RemoveContext(_viewContext);
                                _dataObject = _dynamicView = currentView;
                                _viewContext = currentContext;
                                return;
                            }
                        }
                        else
                        {
                            if (errorQueryClosure == null)
                            {
                                // In DisablePrompt mode, a qualifier key with no built query is
                                // resolved by fetching that object from the server. If the object
                                // is not an IQuery, the cast gives null and the no-query path
                                // below is taken.
                                errorQueryClosure = ClientServerConnection.Instance.FindObject(objKey) as IQuery;
                            }
                        }
                    }

                    _query = errorQueryClosure;

                    if (_query != null)
                    {
                        SetViewContext(new SelectedObjectContext(_query, ObjectSelectionOperation.ViewOperation));

                        // The flag is true only while the server list selection changes, and
                        // finally clears it even if the assignment throws.
                        _ignoreServerSelectionChange = true;
                        _dynamicView.PartitionID = _query.PartitionID;
                        try
                        {
                            toolServerList.SelectedItem = RouterUtilities.ProxyApplicationServer;
                        }
                        finally
                        {
                            _ignoreServerSelectionChange = false;
                        }
                    }
                    
                    if (_query == null)
                    {
                        // With no query, a view type that implements IValidateQuery is created
                        // through its parameterless constructor and asked, by reflection, whether
                        // it needs an attached query.
                        bool isValidateType = false;
                        Type[] types = TypeManager.Instance.FindTypesByInterface(typeof(IValidateQuery));
                        foreach (Type type in types)
                        {
                            if (type == viewObjectType)
                            {
                                isValidateType = true;
                                break;
                            }
                        }
                        if (isValidateType == true)
                        {
                            Object obj = Activator.CreateInstance(viewObjectType);
                            // Get RequireAttachedQuery method of the object
                            System.Reflection.MethodInfo method = viewObjectType.GetMethod("RequireAttachedQuery");
                            // Invoke the method
                            bool? requireAttachedQuery = method.Invoke(obj, new Object[0]) as bool?;
                            // A method that does not return a bool gives null, and loading goes on
                            // without a query.
                            if (requireAttachedQuery != null)
                            {
                                // When a query is required, the user may open the DynamicView
                                // editor for this view. Whether or not they do, the previous view
                                // and context are restored and nothing is loaded.
                                if (requireAttachedQuery == true)
                                {
                                    if (MessageBox.Show(string.Format(global::LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.DynamicViewWillNotRun, CoreUtilities.GetTranslatedStringFromResourceId(viewObjectType, viewObjectType.Name)) + Environment.NewLine + Environment.NewLine
                                    + global::LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.EditObject,
                                     global::LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.Error,
                                     MessageBoxButtons.YesNo, MessageBoxIcon.Error)
                                     == System.Windows.Forms.DialogResult.Yes)
                                    {
                                        IClientComponent emc = ClientComponentsManager.GetComponent(typeof(DynamicView));
                                        emc.DataObjectKeys.Add(newView.ObjectKey);
                                        EditExecutor editExec = emc.Executors[
                                                typeof(EditExecutor).FullName]
                                                as EditExecutor;
                                        editExec.Execute(
                                                new EventArgs());
                                    }
                                    ContextManager.RemoveContext(_viewContext);
                                    _dataObject = _dynamicView = currentView;
                                    _viewContext = currentContext;
                                    return;
                                }
                            }
                        }
                    }

                    if (_query != null)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        string[] viewColumns = (DataObject as DynamicView).GetViewColumns();
                        bool result = true;
                        // Validation is skipped when an IIgnoreQueryParametersContext is defined
                        // or SuppressValidation is true.
                        bool validCheckNeeded = (!ContextManager.IsContextDefined<IIgnoreQueryParametersContext>()) && (!SuppressValidation);
                        if (validCheckNeeded)
                        {
                            result = ValidateQuery();
                        }

                        // A failed validation still gives the grid an empty collection of the
                        // filtered query's primary type, rather than leaving the old data.
                        if (!result)
                        {
                            GetEmptyCollection(TypeManager.Instance[_mainFilterHelper.ApplyFilter(((_query as LanneDex.CrossFire.Common.Objects.Query).QueryExpression)).PrimaryQueryType]);
                        }
                        else
                        {
                            DataQueryService dqs = new DataQueryService();
                            DataCollection = dqs.FetchQueryData(_mainFilterHelper.ApplyFilter(((LanneDex.CrossFire.Common.Objects.Query)_query).QueryExpression), viewColumns);
                        }
                        // An empty UnifiedMap result triggers a lookup of Maps objects. The
                        // warning is shown only when such objects do exist.
                        if ((_dynamicViewType.FullName == "LanneDex.CrossFire.Common.Objects.UnifiedMap") && (DataCollection.Count() == 0))
                        {
                            
                            CollectionCriteria map = new CollectionCriteria();
                            map.CollectionOptions = CollectionOptions.DisableFilter | CollectionOptions.TypeFullNameFilter;
                            map.TypeFullName = typeof(LanneDex.CrossFire.Common.Objects.Maps).FullName;
                            
                            DataServiceCollection collection = ClientServerConnection.Instance.FindCollection(map) as DataServiceCollection;
                            if (collection != null && collection.Count() > 0)
                            {
                                MessageBox.Show(global::LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.NoMapsWarningOnViewMaps, global::LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0, "Help\\MainHelp.chm", HelpNavigator.Topic, "DataViews.chm::/MapConversion.htm");
                            }
                        }
                    }
                    else
                    {
                        // Without a query, the view builds its own collection using the main
                        // filter.
                        DataCollection = newView.GetCollection(_mainFilterHelper.Filter);
                    }
                }
                // static mode
                else
                {
                    // The type is synced only when it differs. Because _dataObject is already set,
                    // the nested setter neither reloads a default view nor initializes the view,
                    // so InitializeView runs once, here.
                    if (this.DynamicViewType != TypeManager.Instance[newView.ViewObjectType])
                    {
                        this.DynamicViewType = TypeManager.Instance[newView.ViewObjectType];
                    }
                    InitializeView();
                }

                // The old view is disposed only after the new one has loaded. The rollback paths
                // return before this point.
                if (currentView != null)
                {
                    currentView.Dispose();
                }

                ShowHideExportToExcelButton();
                ShowHidePrintButton();

                SaveSelectedColumnInfo();

            }
        }

        /// <summary>
        /// Export is enabled only when a view type, a current operator and its data service object
        /// all exist and the operator may run ExportToExcelExecutor on a DynamicView key with
        /// Int32.MinValue. Any exception disables export.
        /// </summary>
        private void ShowHideExportToExcelButton()
        {
            try
            {
                if (this.DynamicViewType != null && ClientComponentsManager.TheCurrentOperator != null && ClientComponentsManager.TheCurrentOperator.DataServiceObject != null)
                {
                    EnableExportToExcel = ClientComponentsManager.TheCurrentOperator.CanDo(
                        DynamicViewControl.ClientComponent,
                        "ExportToExcelExecutor",
                        new ObjectKey(typeof(DynamicView), Int32.MinValue));
                }
                else
                {
                    EnableExportToExcel = false;
                }
            }
            catch (Exception)
            {
                EnableExportToExcel = false;
            }
        }

        /// <summary>
        /// Uses the same rule as ShowHideExportToExcelButton, here for PrintExecutor and the print
        /// button.
        /// </summary>
        private void ShowHidePrintButton()
        {
            try
            {
                if (this.DynamicViewType != null && ClientComponentsManager.TheCurrentOperator != null && ClientComponentsManager.TheCurrentOperator.DataServiceObject != null)
                {
                    EnablePrintButton = ClientComponentsManager.TheCurrentOperator.CanDo(
                        DynamicViewControl.ClientComponent,
                        "PrintExecutor",
                        new ObjectKey(typeof(DynamicView), Int32.MinValue));
                }
                else
                {
                    EnablePrintButton = false;
                }
            }
            catch (Exception)
            {
                EnablePrintButton = false;
            }
        }

        /// <summary>
        /// Reacts only to a DataSchemaChangedArgs that names this control's view type, and only
        /// while the control is not disposing.
        /// </summary>
        void OnSchemaChanged(Object sender, EventArgs args)
        {
            if (!Disposing)
            {
                DataSchemaChangedArgs scArgs = args as DataSchemaChangedArgs;
                if (scArgs != null && !String.IsNullOrEmpty(scArgs.ChangedTypeName) && _dynamicViewType != null && scArgs.ChangedTypeName.Equals(_dynamicViewType.FullName))
                {
                    // Only a type that the view now finds to have invalid properties stops live
                    // data and marks the schema as invalid.
                    if (_dynamicView.CheckTypeForInvalidProperties(_dynamicViewType))
                    {
                        _dataCollection.LiveData = false; //Blow away the viewer..cannot live with a broken type.
                        _schemaInvalid = true;
                    }
                }
            }
        }

        /// <summary>
        /// When true, the DataObject setter fetches query data without calling ValidateQuery.
        /// </summary>
        public bool SuppressValidation { get; set; }
        #endregion
    }
}
