namespace LanneDex.CrossFire.Client.ClientComponents.DynamicViews
{
    #region Using directives

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;

    using TORLEVO.Enterprise.Common.Services;

    using Infragistics.Documents.Excel;
    using Infragistics.Shared;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinTabControl;

    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Client.ClientComponents.ApplicationServer;
    using LanneDex.CrossFire.Client.ClientComponents.Export;
    using LanneDex.CrossFire.Client.ClientComponents.Properties;
    using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Interfaces;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.CrossFire.Common.VideoObjects;

    using QueryParametersForm = LanneDex.CrossFire.Client.ClientComponents.Query.QueryParametersForm;
    using Resources = LanneDex.CrossFire.Client.ClientComponents.Properties.Resources;

    #endregion

    /// <summary>
    /// User control used for viewing dynamic view objects.
    /// </summary>
    public partial class DynamicViewControl : UserControl, IClientComponentControlBuilder, ISelectionColumnContainer, IFilterable, ICrossfireUserControl, IClientComponentMoveable, IClientComponentTabSupport, ICrossfireContextActivator
    {
        #region Public Constants

        /// <summary>
        /// Constant for retrieving the clientComponent name for validating against privilege checks.
        /// </summary>
        public const string ClientComponent = "LanneDex.CrossFire.Client.ClientComponents.DynamicViews.DynamicViewsClientComponent";

        public const string SystemVariableType = "LanneDex.CrossFire.Common.Objects.SystemVariables";

        /// <summary>
        /// Constant for retrieving the incidentGUID field for displaying the related Image in the grid.
        /// </summary>
        public const string SpecialCase_IncidentGUIDField = "IncidentGUID";

        /// <summary>
        /// Constant for retrieving the PartitionKey field.
        /// </summary>
        public const string SpecialCase_PartitionKeyField = "PartitionKey";

        /// <summary>
        /// Constant for retrieving the description field for making that column a little larger than the others :)
        /// </summary>
        public const string SpecialCase_ColumnDescription = "Description";

        /// <summary>
        /// Constant for retrieving the Name field for making that column a little larger than the others :)
        /// </summary>
        public const string SpecialCase_ColumnName = "Name";

        /// <summary>
        /// Number that the standard column width is set to for columns indicated by the columnName Constant 
        /// </summary>
        public const int SpecialCase_ColumnNameWidth = 200;

        #endregion Public Constants

        #region Private Members
        bool _ignoreServerSelectionChange;
        ApplicationServerToolStripHelper _toolStripHelper = new ApplicationServerToolStripHelper();
        private int _lastSelectedContextIndex = -1;
        private bool _enableContextRedirectionSwitch;
        private bool _isContextRedirectionSwitchEnvironment;

        private bool _staticMode;
        private QueryPromptMode _queryPromptMode;
        private DataServiceCollection _dataCollection;
        private IDataServiceObject _dataObject;
        private ViewerFilterHelper _mainFilterHelper;
        private DynamicView _dynamicView;
        private IDataServiceObject _rowDataObject;
        private ISelectedObjectContext _cellContext;
        private ISelectedObjectContext _viewContext;
        private IFilterContext _filterContext;
        private Type _dynamicViewType;
        private Control _editControl;
        private bool _valueChangedAndNotSaved;
        private bool _enableRefreshButton = true;
        private bool _enableRecallQueryButton = true;
        private bool _enableViewButton = true;
        private bool _enablePrintButton = true;
        private bool _enableCardviewButton = true;
        private bool _enableGroupByButton = true;
        private bool _enableFilterByButton = true;
        private bool _enableExportToExcel = true;
        private BindingSource _bindingSource;
        private bool _enableRowDragDrop;
        private MultipleErrorDialog _multiFormDlg;
        private List<SelectionColumn> _columnInfoCollection = new List<SelectionColumn>();

        private const int _ExcelRowLength = 1048576;
        private bool _displayHeader = true;
        private bool _displayGroupByBox = true;
        private bool _showContextMenu = true;
        private bool _substituteDefaultView = true;
        private bool _allowMultiSelect = true;
        private object _lockObject = new object();
        private ContextMenuStrip _columnContextMenuStrip;
        private ContextMenuStrip _componentContextMenuStrip;
        private IQuery _query;
        private int _progressBarDefaultSpeed;
        private bool _needToProcessColumns;
        private string _countText;
        private bool _userStopped;
        private bool _schemaInvalid;
        private int _imageMaxWidth = 96;
        private int _rowLimit = 200000; // default limit 200,000
        private bool _isDisposing;
        private EventHandler _contextActivationHandler;

        private IContainer components;
        private ErrorProvider DynamicViewErrorProvider;
        private HelpProvider DynamicViewHelpProvider;
        private ToolTip DynamicViewToolTip;
        private LockAbleGrid viewGrid;
        private ToolStrip toolStrip;
        private ToolStripDropDownButton viewBtn;
        private ToolStripButton grpFilterBtn;
        private ToolStripButton refreshBtn;
        private ToolStripButton PrintBtn;
        private ImageList imageList;
        private ToolStripButton cardViewBtn;
        private BindingSource _dynamicViewBindingSource;
        private ToolStripButton GroupByButton;
        private ToolStripButton FilterButton;
        private ToolStripButton RecallQueryButton;
        private ToolStripButton ExportToExcelButton;
        private ToolStripLabel countLabel;
        private ToolStripLabel toolStripLabel1;
        private ToolStripProgressBar progressBar;
        private ToolStripButton stopBtn;
        private ToolStripButton cancelBtn;
        private ToolStripSeparator separatorServerList;
        private ServerDropdownList toolServerList;
        private ToolStripLabel labelServerList;
        private Label labelWarningMessage;
        private Label labelLiveWarningMessage;
        private BackgroundWorker exportToExcelWorker;

        #endregion Private Members

        #region Constructor
        public DynamicViewControl()
        {
            // Required by the Visual Studio Designer.
            InitializeComponent();

            _mainFilterHelper = new ViewerFilterHelper(OnFilterUpdated);

            // Sometimes the underlying grid has an exception setting this, so set it here.
            this.viewGrid.DisplayLayout.Override.HeaderAppearance.ForeColor = Color.Black;
            this.viewGrid.DisplayLayout.Override.HeaderAppearance.BackColor = Color.LightGray;
            this._progressBarDefaultSpeed = progressBar.ProgressBar.MarqueeAnimationSpeed;
            this.stopBtn.ToolTipText = Properties.Resources.PauseLoading;

            this.cancelBtn.Image = imageList.Images["StopRunningReport"];
            this.cancelBtn.ToolTipText = Properties.Resources.StopLoading;

            this.progressBar.Visible = false;
            this.stopBtn.Visible = false;
            this.cancelBtn.Visible = false;
            this._userStopped = false;

            // detached again in Dispose
            ClientServerConnection.LostServerCommunication += this.ClientServerConnection_LostServerCommunication;
            ClientServerConnection.ServerCommunicationRestored += this.ClientServerConnection_ServerCommunicationRestored;
        }

        private void SaveSelectedColumnInfo()
        {
            bool dynamicViewObjectAvailable = this.DataObject != null && this.DataObject.ObjectKey != null;
            // Without a loaded view object, privilege is checked against a placeholder key of type
            // DynamicView with id int.MinValue, so the check still runs for views that have no
            // stored object.
            ObjectKey objectKeyToCheckPriv = dynamicViewObjectAvailable ? this.DataObject.ObjectKey : new ObjectKey(typeof(DynamicView), int.MinValue);

            bool okPrivilege = ClientComponentsManager.TheCurrentOperator.CanDo(ClientComponent, "PersistDynamicViewLayoutsExecutor", objectKeyToCheckPriv);


            // Layout is saved only when the operator holds the persist privilege and the control
            // substitutes its default view; otherwise nothing is written and the reason is only
            // traced.
            if (!okPrivilege
                || !this.SubstituteDefaultView)
            {
                System.Diagnostics.Trace.WriteLine(String.Format("SaveSelectedColumnInfo() : okPrivilege={0} and SubstituteDefaultView={1}", okPrivilege, this.SubstituteDefaultView));
                return;
            }

            // Any missing link in the config chain ends the save quietly instead of throwing, so
            // closing a view never fails on a missing user config.
            if (_configData == null
                || _configData.userData == null
                || _configData.userData.DynamicViews == null)
            {
                System.Diagnostics.Trace.WriteLine(String.Format("SaveSelectedColumnInfo() : (_configData == null) or (_configData.userData == null ) or (_configData.userData.DynamicViews == null)"));
                return;
            }

            // The layout key is the first value of the view's object identifier; when no view
            // object is loaded the dynamic type's full name stands in, so unsaved views of one
            // type share one layout.
            string dynamicViewKey = dynamicViewObjectAvailable ? (this.DataObject.ObjectKey.Values)[0].ToString() : _dynamicViewType.FullName;

            DynamicViewCollection dynamicViews = _configData.userData.DynamicViews;

            // see if this 'view' (dynamic type + qualifier + operator) has an associated config in the config file
            DynamicViewConfig dynamicView = dynamicViews.Where(c => c.Key == dynamicViewKey).FirstOrDefault();
            if (dynamicView == null)
            {
                // if not, create one and add it to the config
                // NOTE: we defer this until save time so as not to clutter our config with
                //       configuration for all the different views this user has ever looked at
                dynamicView = dynamicViews.GetNewElement() as DynamicViewConfig;
                dynamicView.Key = dynamicViewKey;
            }
            else
            {
                // just whack the colums for now - we'll either reinitialize or they'll bust
                dynamicView.DynamicViewColumns = null;
            }

            IDataQueryService ds = new DataQueryService();

            // Get a descriptor with all the columns that are available.  This just scraped from CrossfireServerDataSet2; the better way would be to query for some kind
            // of meta data (but for now fine since we only need type information).
            DataDescriptor dd = ds.CreateDefaultDescriptor(this._dynamicViewType);

            // First, find all the visible columns...
            IList<UltraGridColumn> columns = new List<UltraGridColumn>();

            // Only band 0 is scanned; columns of child bands are never saved.
            foreach (UltraGridColumn column in viewGrid.DisplayLayout.Bands[0].Columns)
            {
                if (column.IsVisibleInLayout == true)
                    columns.Add(column);
            }

            // .. sort them by visible position (user may have moved them around)
            StringBuilder sb = new StringBuilder();


            // Columns are written in visible-position order, so a reloaded layout keeps the order
            // the user dragged them into.
            foreach (UltraGridColumn column in columns.OrderBy(c => c.Header.VisiblePosition))
            {
                sb.AppendFormat("SaveSelectedColumnInfo: UltraGridColumn: Sorted: Name={0}, VisiblePosition={1}, VisiblePositionWithinBand={2}\r\n",
                    column.Header.Caption,
                    column.Header.VisiblePosition,
                    column.Header.VisiblePositionWithinBand);

                // ... and add any visible ones to the dynamicView object
                SelectionColumn selectionColumn = column.Tag as SelectionColumn;

                // A column without a SelectionColumn tag is matched through _columnInfoCollection
                // by key; if that also fails the column is skipped.
                if (selectionColumn == null)
                {
                    // use the column key and search through the _columnInfoCollection to find a selection column that has the key
                    selectionColumn = _columnInfoCollection.Where(cic => cic.Tag == column.Key).FirstOrDefault();
                }
                
                // PartitionKey and IncidentGUID are never saved, so they cannot enter a stored
                // layout as ordinary columns.
                if (selectionColumn != null && selectionColumn.Tag.ToString() != SpecialCase_PartitionKeyField && selectionColumn.Tag.ToString() != SpecialCase_IncidentGUIDField)
                {
                    // Every column reaching here is already visible, so this test always passes;
                    // the grouping branch applies only if the visibility filter above changes.
                    if (column.IsVisibleInLayout)
                    {
                        // save all of the visible columns
                    }
                    else if (selectionColumn.GroupColumnInitialState)
                    {
                        // save columns used for grouping since they effectively behave like hidden columns
                        // until they are being used for grouping
                    }
                    else
                    {
                        continue;
                    }

                    string propertyName = selectionColumn.Tag;

                    ExtendedDataColumn descriptorColumn = dd.GetColumn(dd.MainTable, propertyName);

                    // Columns with no counterpart in the default descriptor are logged and left
                    // out, so a renamed property drops from the saved layout instead of failing
                    // the save.
                    if (descriptorColumn != null)
                    {
                        // The view type's own property type is preferred; the data table's column
                        // type is the fallback when the property is absent.
                        PropertyDescriptor pd = TypeDescriptor.GetProperties(this._dynamicViewType)[propertyName];
                        if (pd != null)
                        {
                            selectionColumn.ObjectType = pd.PropertyType;
                        }
                        else
                        {
                            selectionColumn.ObjectType = descriptorColumn.Column.DataType;
                        }

                        // DynamicViewColumns was set to null above for an existing entry; this
                        // call assumes the config collection rebuilds it on access.
                        DynamicViewColumn dynamicViewColumn = dynamicView.DynamicViewColumns.GetNewElement() as DynamicViewColumn;
                        dynamicViewColumn.LiveValue = selectionColumn.LiveValue ? Boolean.TrueString : Boolean.FalseString;
                        dynamicViewColumn.Editable = selectionColumn.Editable ? Boolean.TrueString : Boolean.FalseString;
                        dynamicViewColumn.Type = selectionColumn.ObjectType.FullName;
                        dynamicViewColumn.Width = column.Width.ToString();
                        dynamicViewColumn.Title = selectionColumn.ColumnTitle;
                        dynamicViewColumn.Key = selectionColumn.Tag;
                    }
                    else
                    {
                        sb.AppendFormat("SaveSelectedColumnInfo() : propertyName='{0}' and (column != null)={1} and (dynamicView != null && dynamicView.DynamicViewColumns!=null)={2}\r\n", propertyName, descriptorColumn != null, dynamicView != null && dynamicView.DynamicViewColumns != null);
                    }
                }
            }

            System.Diagnostics.Trace.WriteLine(sb);

            // The whole config file is written on every save, including entries for other views.
            _configData.SaveConfigFile(this.ToString());
        }

        private void InitializeServerList()
        {
            _toolStripHelper.Initialize(this.labelServerList, this.toolServerList, null, null);
            // Whether the environment supports switching is taken from the helper's choice of
            // visibility, before this control hides the list for its own setting.
            _isContextRedirectionSwitchEnvironment = this.toolServerList.Visible;
            toolServerList.SelectedItem = RouterUtilities.ProxyApplicationServer;
            // The starting index is stored so a refused server switch can restore the previous
            // selection.
            _lastSelectedContextIndex = this.toolServerList.SelectedIndex;
            // The handler is attached after the initial SelectedItem is set, so setting it does
            // not trigger a server switch.
            this.toolServerList.SelectedIndexChanged += new System.EventHandler(this.toolServerList_SelectedIndexChanged);
            if (!EnableContextRedirectionSwitch)
            {
                separatorServerList.Visible = false;
                toolServerList.Visible = false;
                labelServerList.Visible = false;
            }
        }

        private void SetViewContext(ISelectedObjectContext context)
        {
            // Only one view context is registered with the ContextManager at a time; the old one
            // is removed before the new one is activated.
            if (_viewContext != null)
            {
                ContextManager.RemoveContext(_viewContext);
            }

            _viewContext = context;

            ContextManager.ActivateContext(_viewContext);

            // The live warning shows only when the master-server warning does not, so at most one
            // of the two labels is visible.
            labelWarningMessage.Visible = RouterUtilities.ResponsibleApplicationServer.IsMasterApplicationServer;
            labelLiveWarningMessage.Visible = !labelWarningMessage.Visible && !_dynamicView.CanBeLive;

            OnContextActivated();
        }

        private void toolServerList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Set while the selection is being restored programmatically, so the restore does not
            // re-enter this handler.
            if (this._ignoreServerSelectionChange)
            {
                return;
            }

            CoreApplicationServer newServer = this.toolServerList.GetSelectedItem<CoreApplicationServer>();
            if (newServer != null)
            {
                Cursor.Current = Cursors.WaitCursor;

                // Live updates are paused during the switch and the earlier state is put back at
                // the end, whether or not the switch succeeded.
                var oldServerLiveData = DataCollection != null && DataCollection.LiveData;
                if (this.DataCollection != null)
                {
                    this.DataCollection.LiveData = false;
                }
                bool compatibleServer = MultiVersionEnvironmentHelper.IsServerCompatible(newServer.ApplicationServerUri);
                // Connectivity is tested only for compatible servers; an incompatible one is
                // reported as incompatible, not as unreachable.
                bool serverIsConnected = compatibleServer && RouterUtilities.IsServerConnected(newServer);

                if (compatibleServer && serverIsConnected)
                {
                    //if current context is not related to this server
                    var oldViewContext = this._viewContext;
                    // A switch to the server that already owns the context keeps that context and
                    // skips the reload.
                    bool ownerApplicationServerIsSame = oldViewContext != null && oldViewContext.OwnerApplicationServer.MachineName == newServer.MachineName;
                    if (!ownerApplicationServerIsSame)
                    {
                        //create a new context and set ResponsibleServer same as this server
                        this.SetViewContext(new SelectedObjectContext(newServer.DefaultPartitionId, ObjectSelectionOperation.ViewOperation));
                    }

                    //has to refresh collection for the new responsible application server if changed.
                    //otherwise load the same collection belongs to this server only.. 
                    if (ownerApplicationServerIsSame || RefreshView())
                    {
                        this._lastSelectedContextIndex = this.toolServerList.SelectedIndex;
                        EnableServerOperations(true, null);
                    }
                    else
                    {
                        //reset to old context..
                        this.SetViewContext(oldViewContext);

                        //reset appserver select list to the old one..
                        this.toolServerList.SelectedIndex = this._lastSelectedContextIndex;
                    }

                    //should show context switcher, when not many app servers exists
                    this.labelServerList.Visible = this.toolServerList.Visible = this.separatorServerList.Visible = this.EnableContextRedirectionSwitch && (this.toolServerList.Items.Count > 1);

                }
                else if (!compatibleServer)
                {
                    MultiVersionEnvironmentHelper.DisplayIncompatibleServerMessage(newServer.ApplicationServerUri);
                }
                else
                {
                    MessageBox.Show(RouterUtilities.GetConnectivityErrorMessage(newServer),
                        Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // An incompatible or unreachable server leaves the selection on the last accepted
                // server.
                if (!compatibleServer || !serverIsConnected)
                {
                    // set it back to the previous provider
                    // _ignoreServerSelectionChange will make sure this doesnt
                    // cause an infinite recursion loop...
                    this._ignoreServerSelectionChange = true;
                    try
                    {
                        this.toolServerList.SelectedIndex = this._lastSelectedContextIndex;
                    }
                    finally
                    {
                        this._ignoreServerSelectionChange = false;
                    }
                }

                if (this.DataCollection != null)
                {
                    this.DataCollection.LiveData = oldServerLiveData;
                }
            }
        }

        public void RecallQuery()
        {
            // The view context is activated first so the query dialog and object creation go to
            // this view's server.
            ContextManager.ActivateContext(this._viewContext);
            OnContextActivated();

            // recall our query from storage
            // we dont want to reload it if we are changing its name or properties
            // eg cancel after editing
            IQuery query = this._query;
            // An existing query is edited in place so cancelling keeps the prior definition; a new
            // one targets the current dynamic type.
            if (query == null)
            {
                // create the Query space object
                query = ClientServerConnection.Instance.CreateObject(typeof(Query)) as IQuery;
                query.QueryTargetType = this.DynamicViewType.FullName;
                query.DataFetcherType = "LanneDex.CrossFire.Common.Objects.DataQuery";
                query.AllowEditAtRuntime = true;
            }

            // look for a default tabname
            if (query != null && string.IsNullOrEmpty(query.Name) && this.Parent != null && this.Parent.Parent is UltraTabControl)
            {
                query.Name = (this.Parent.Parent as UltraTabControl).SelectedTab.Text;
            }

            // prompt them us to define our query for us, with the query tab as the parent control
            IQuery updated = null;
            if (QueryParametersForm.DefineQueryParameters(null, null, query, true, out updated))
            {
                // has there been a change
                bool hasName = (!string.IsNullOrEmpty(updated.Name) && (this._query == null || !updated.Name.Equals(this._query.Name)));

                this._query = updated;

                // apply changes to the UItab (if there is one)
                if (this._query != null && this.Parent != null && this.Parent.Parent is UltraTabControl)
                {
                    // assign our tooltip
                    (this.Parent.Parent as UltraTabControl).SelectedTab.ToolTipText = this._query.Content;
                    // assign our tabname
                    if (hasName)
                    {
                        (this.Parent.Parent as UltraTabControl).SelectedTab.Text = this._query.Name;
                    }
                }

                // refresh
                if (_query != null)
                {
                    // Need to create a context with the correct responsible application server otherwise we will go for the
                    // current application server.
                    ISelectedObjectContext selObjContext = new SelectedObjectContext(this._query, ObjectSelectionOperation.ViewOperation);

                    // If the responsible application server is different then we need to make it active so the refreshview will
                    // use the correct application server.  If the application servers are the same we can just call refreshview
                    // Refreshview will activate the contexts which would set the correct responsible context anyway so now
                    // work needs to be performed if the context is active
                    if (!selObjContext.ResponsibleApplicationServer.Equals(this._viewContext.ResponsibleApplicationServer))
                    {
                        // Set the display on the tool box which will call the context switcher.
                        toolServerList.SelectedItem = selObjContext.ResponsibleApplicationServer;
                    }
                    else
                    {
                        RefreshView();
                    }
                }
                else
                {
                    RefreshView();
                }
            }
        }
        #endregion Constructor

        #region View set-up

        /// <summary>
        /// The query the view shows; null when it shows a type or a view without one.
        /// </summary>
        public IQuery Query
        {
            get { return _query; }
        }

        /// <summary>
        /// Fills the list of columns the grid shows: the operator's saved layout of this view when
        /// there is one (see SaveSelectedColumnInfo), otherwise the view's own columns.
        /// </summary>
        private void InitializeViewColumnCollection(DynamicView view)
        {
            _columnInfoCollection.Clear();
            if (view == null)
            {
                return;
            }

            if (_configData == null)
            {
                _configData = new UserConfigurationData(ToString());
            }

            // the key SaveSelectedColumnInfo stores the layout under
            bool dynamicViewObjectAvailable = this.DataObject != null && this.DataObject.ObjectKey != null;
            string dynamicViewKey = dynamicViewObjectAvailable
                ? (this.DataObject.ObjectKey.Values)[0].ToString()
                : (_dynamicViewType != null ? _dynamicViewType.FullName : null);
            DynamicViewConfig config = null;
            if (SubstituteDefaultView && dynamicViewKey != null && _configData.userData != null && _configData.userData.DynamicViews != null)
            {
                config = _configData.userData.DynamicViews.OfType<DynamicViewConfig>().FirstOrDefault(c => c.Key == dynamicViewKey);
            }

            if (config != null && config.DynamicViewColumns != null && config.DynamicViewColumns.Any())
            {
                foreach (DynamicViewColumn saved in config.DynamicViewColumns)
                {
                    Type type = TypeManager.Instance[saved.Type] ?? Type.GetType(saved.Type) ?? typeof(string);
                    SelectionColumn column = new SelectionColumn(saved.Title, saved.Key, type);
                    int width;
                    if (int.TryParse(saved.Width, out width))
                    {
                        column.Width = width;
                    }
                    column.LiveValue = saved.LiveValue == Boolean.TrueString;
                    column.Editable = saved.Editable == Boolean.TrueString;
                    _columnInfoCollection.Add(column);
                }
            }
            else
            {
                SelectionColumn[] columns = view.SelectionColumns;
                if (columns != null)
                {
                    _columnInfoCollection.AddRange(columns);
                }
            }

            _needToProcessColumns = true;
        }

        /// <summary>
        /// Binds the grid to the current collection and lays out the view's columns: in the view's
        /// order, with its titles, widths and formats; the other columns of the type stay hidden.
        /// Without a collection the type's empty collection is fetched, so the headers show.
        /// </summary>
        private void InitializeView()
        {
            if (_dataCollection == null)
            {
                if (_staticMode)
                {
                    System.Data.DataTable table = new System.Data.DataTable();
                    table.Locale = Application.CurrentCulture;
                    foreach (SelectionColumn sc in _columnInfoCollection)
                    {
                        if (!table.Columns.Contains(sc.Tag))
                        {
                            table.Columns.Add(sc.Tag);
                        }
                    }
                    viewGrid.SetDataBinding(table.DefaultView, "");
                }
                else if (_dynamicViewType != null)
                {
                    // the collection's setter comes back here once it holds the collection
                    GetEmptyCollection(_dynamicViewType);
                    return;
                }
                else
                {
                    return;
                }
            }
            else
            {
                viewGrid.SetDataBinding(_dataCollection.DataView, "");
            }

            UltraGridBand band = viewGrid.DisplayLayout.Bands[0];
            foreach (UltraGridColumn column in band.Columns)
            {
                column.Hidden = true;
            }

            int position = 0;
            foreach (SelectionColumn sc in _columnInfoCollection)
            {
                if (string.IsNullOrEmpty(sc.Tag) || !band.Columns.Exists(sc.Tag))
                {
                    continue;
                }

                UltraGridColumn column = band.Columns[sc.Tag];
                column.Tag = sc;
                column.Hidden = sc.Hidden;
                column.Header.Caption = string.IsNullOrEmpty(sc.ColumnTitle) ? sc.Tag : sc.ColumnTitle;
                column.Header.VisiblePosition = position++;
                if (sc.Width > 0)
                {
                    column.Width = sc.Width;
                }
                else if (sc.Tag == SpecialCase_ColumnName || sc.Tag == SpecialCase_ColumnDescription)
                {
                    column.Width = SpecialCase_ColumnNameWidth;
                }
                SetupTransformableColumn(sc, column);
            }

            _needToProcessColumns = true;
            RegroupAndSortGrid();
        }

        /// <summary>
        /// Applies the columns' initial grouping and sort order, once a load is laid out, and
        /// hooks the grid's handlers again (RefreshView unhooks them while it reloads).
        /// </summary>
        private void RegroupAndSortGrid()
        {
            UltraGridBand band = viewGrid.DisplayLayout.Bands[0];
            AttachGridEventHandlers();
            band.SortedColumns.Clear();
            foreach (UltraGridColumn column in band.Columns)
            {
                SelectionColumn sc = column.Tag as SelectionColumn;
                if (sc == null)
                {
                    continue;
                }

                if (sc.GroupColumnInitialState)
                {
                    band.SortedColumns.Add(column, sc.SortOrder == SelectionColumnSortOrder.Descending, true);
                }
                else if (sc.SortOrder == SelectionColumnSortOrder.Ascending || sc.SortOrder == SelectionColumnSortOrder.Descending)
                {
                    band.SortedColumns.Add(column, sc.SortOrder == SelectionColumnSortOrder.Descending, false);
                }
            }
        }

        /// <summary>
        /// Hooks the grid's handlers once each: the ones RefreshView unhooks before it reloads,
        /// and the column scroll's, which, like the row scroll's, initializes the rows come into view.
        /// </summary>
        private void AttachGridEventHandlers()
        {
            viewGrid.BeforeRowsDeleted -= new BeforeRowsDeletedEventHandler(viewGrid_BeforeRowsDeleted);
            viewGrid.BeforeRowsDeleted += new BeforeRowsDeletedEventHandler(viewGrid_BeforeRowsDeleted);
            viewGrid.MouseClick -= new MouseEventHandler(viewGrid_MouseClick);
            viewGrid.MouseClick += new MouseEventHandler(viewGrid_MouseClick);
            viewGrid.DoubleClickRow -= new DoubleClickRowEventHandler(viewGrid_DoubleClickRow);
            viewGrid.DoubleClickRow += new DoubleClickRowEventHandler(viewGrid_DoubleClickRow);
            viewGrid.BeforeEnterEditMode -= new CancelEventHandler(viewGrid_BeforeEnterEditMode);
            viewGrid.BeforeEnterEditMode += new CancelEventHandler(viewGrid_BeforeEnterEditMode);
            viewGrid.AfterExitEditMode -= new EventHandler(viewGrid_AfterExitEditMode);
            viewGrid.AfterExitEditMode += new EventHandler(viewGrid_AfterExitEditMode);
            viewGrid.BeforeRowFilterDropDown -= new BeforeRowFilterDropDownEventHandler(viewGrid_BeforeRowFilterDropDown);
            viewGrid.BeforeRowFilterDropDown += new BeforeRowFilterDropDownEventHandler(viewGrid_BeforeRowFilterDropDown);
            viewGrid.AfterSortChange -= new BandEventHandler(viewGrid_AfterSortChange);
            viewGrid.AfterSortChange += new BandEventHandler(viewGrid_AfterSortChange);
            viewGrid.BeforeCellDeactivate -= new CancelEventHandler(viewGrid_BeforeCellDeactivate);
            viewGrid.BeforeCellDeactivate += new CancelEventHandler(viewGrid_BeforeCellDeactivate);
            viewGrid.BeforeRowDeactivate -= new CancelEventHandler(viewGrid_BeforeRowDeactivate);
            viewGrid.BeforeRowDeactivate += new CancelEventHandler(viewGrid_BeforeRowDeactivate);
            viewGrid.AfterColPosChanged -= new AfterColPosChangedEventHandler(viewGrid_AfterColPosChanged);
            viewGrid.AfterColPosChanged += new AfterColPosChangedEventHandler(viewGrid_AfterColPosChanged);
            viewGrid.BeforeRowRegionScroll -= new BeforeRowRegionScrollEventHandler(viewGrid_BeforeRowRegionScroll);
            viewGrid.BeforeRowRegionScroll += new BeforeRowRegionScrollEventHandler(viewGrid_BeforeRowRegionScroll);
            viewGrid.BeforeColRegionScroll -= new BeforeColRegionScrollEventHandler(viewGrid_BeforeColRegionScroll);
            viewGrid.BeforeColRegionScroll += new BeforeColRegionScrollEventHandler(viewGrid_BeforeColRegionScroll);
            viewGrid.AfterCardsScroll -= new AfterCardsScrollEventHandler(viewGrid_AfterCardsScroll);
            viewGrid.AfterCardsScroll += new AfterCardsScrollEventHandler(viewGrid_AfterCardsScroll);
            viewGrid.ClickCellButton -= new CellEventHandler(viewGrid_ClickCellButton);
            viewGrid.ClickCellButton += new CellEventHandler(viewGrid_ClickCellButton);
            viewGrid.AfterRowRegionScroll -= new RowScrollRegionEventHandler(viewGrid_AfterRowRegionScroll);
            viewGrid.AfterRowRegionScroll += new RowScrollRegionEventHandler(viewGrid_AfterRowRegionScroll);
            viewGrid.AfterColRegionScroll -= new ColScrollRegionEventHandler(viewGrid_AfterColRegionScroll);
            viewGrid.AfterColRegionScroll += new ColScrollRegionEventHandler(viewGrid_AfterColRegionScroll);
            viewGrid.DisplayLayout.Bands[0].SubObjectPropChanged -= new SubObjectPropChangeEventHandler(DynamicViewControl_SubObjectPropChanged);
            viewGrid.DisplayLayout.Bands[0].SubObjectPropChanged += new SubObjectPropChangeEventHandler(DynamicViewControl_SubObjectPropChanged);
            viewGrid.BeforeCardCompressedStateChanged -= new BeforeCardCompressedStateChangedEventHandler(viewGrid_BeforeCardCompressedStateChanged);
            viewGrid.BeforeCardCompressedStateChanged += new BeforeCardCompressedStateChangedEventHandler(viewGrid_BeforeCardCompressedStateChanged);
        }

        /// <summary>
        /// Shows a column's values the way its selection column describes: its format, its
        /// alignment, and whether the operator may edit it in place.
        /// </summary>
        private void SetupTransformableColumn(SelectionColumn sc, UltraGridColumn column)
        {
            if (sc == null || column == null)
            {
                return;
            }

            string format = sc.GetColumnFormat();
            if (!string.IsNullOrEmpty(format))
            {
                column.Format = format;
            }

            switch (sc.Justification)
            {
                case SelectionColumnJustification.Right:
                    column.CellAppearance.TextHAlign = HAlign.Right;
                    break;
                case SelectionColumnJustification.Center:
                case SelectionColumnJustification.Centered:
                    column.CellAppearance.TextHAlign = HAlign.Center;
                    break;
                default:
                    column.CellAppearance.TextHAlign = HAlign.Left;
                    break;
            }

            column.CellActivation = sc.Editable ? Activation.AllowEdit : Activation.NoEdit;
        }

        /// <summary>
        /// Enables or disables what needs the server (refresh, print, export, the views), and shows
        /// why in the warning label when a message is given.
        /// </summary>
        private void EnableServerOperations(bool enable, string message)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<bool, string>(EnableServerOperations), enable, message);
                return;
            }

            refreshBtn.Enabled = enable && _enableRefreshButton;
            RecallQueryButton.Enabled = enable && _enableRecallQueryButton;
            viewBtn.Enabled = enable && _enableViewButton;
            PrintBtn.Enabled = enable && _enablePrintButton;
            ExportToExcelButton.Enabled = enable && _enableExportToExcel;
            toolServerList.Enabled = enable;

            labelWarningMessage.Text = message ?? string.Empty;
            labelWarningMessage.Visible = !string.IsNullOrEmpty(message);
        }

        private void ClientServerConnection_LostServerCommunication(object sender, EventArgs e)
        {
            if (!_isDisposing)
            {
                EnableServerOperations(false, Resources.AppServerDisconnect);
            }
        }

        private void ClientServerConnection_ServerCommunicationRestored(object sender, EventArgs e)
        {
            if (!_isDisposing)
            {
                EnableServerOperations(true, null);
            }
        }

        #endregion

        #region In-place editing

        /// <summary>
        /// While the view reloads, a click selects rows instead of starting an edit; the page
        /// complete handler gives the click back its edit action.
        /// </summary>
        private void CancelImmediateEditMode()
        {
            if (viewGrid.ActiveCell != null && viewGrid.ActiveCell.IsInEditMode)
            {
                viewGrid.PerformAction(UltraGridAction.ExitEditMode);
            }
            viewGrid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// Ends the edit of the active cell.
        /// </summary>
        /// <returns>True when no cell is left in edit mode.</returns>
        private bool DeActivateEditingCell()
        {
            if (viewGrid.ActiveCell != null && viewGrid.ActiveCell.IsInEditMode)
            {
                viewGrid.PerformAction(UltraGridAction.ExitEditMode);
            }
            return viewGrid.ActiveCell == null || !viewGrid.ActiveCell.IsInEditMode;
        }

        /// <summary>
        /// Saves the object of the row edited in place, when it was changed.
        /// </summary>
        private void SaveEditedObject()
        {
            if (_rowDataObject == null || !_valueChangedAndNotSaved)
            {
                return;
            }

            ServerResult result = ClientServerConnection.Instance.PersistObject(_rowDataObject);
            if (result != null && result.Exception != null)
            {
                MessageBox.Show(this, result.Exception.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            _valueChangedAndNotSaved = false;
            _rowDataObject = null;
        }

        /// <summary>
        /// A cell is edited only in a column the view marks editable; the row's object is fetched
        /// so the edit can be saved to it.
        /// </summary>
        private void viewGrid_BeforeEnterEditMode(object sender, CancelEventArgs e)
        {
            UltraGridCell cell = viewGrid.ActiveCell;
            SelectionColumn sc = cell == null ? null : cell.Column.Tag as SelectionColumn;
            if (sc == null || !sc.Editable || _dataCollection == null
                || cell.Row.ListIndex < 0 || cell.Row.ListIndex >= _dataCollection.DataView.Count)
            {
                e.Cancel = true;
                return;
            }

            ObjectKey objKey = DataServiceCollection.BuildObjectKey(_dataCollection.DataView[cell.Row.ListIndex].Row, true);
            IDataServiceObject rowObject = objKey == null ? null : ClientServerConnection.Instance.FindObject(objKey) as IDataServiceObject;
            if (rowObject == null)
            {
                e.Cancel = true;
                return;
            }

            if (_rowDataObject == null || !_rowDataObject.ObjectKey.Equals(rowObject.ObjectKey))
            {
                _rowDataObject = rowObject;
            }
        }

        /// <summary>
        /// Writes the edited value into the row's object.
        /// </summary>
        private void viewGrid_AfterExitEditMode(object sender, EventArgs e)
        {
            UltraGridCell cell = viewGrid.ActiveCell;
            SelectionColumn sc = cell == null ? null : cell.Column.Tag as SelectionColumn;
            if (sc == null || _rowDataObject == null || !cell.DataChanged)
            {
                return;
            }

            _rowDataObject.Property[sc.Tag] = cell.Value;
            _valueChangedAndNotSaved = true;
        }

        private void viewGrid_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            // a cell whose edit cannot be ended keeps the focus
            if (!DeActivateEditingCell())
            {
                e.Cancel = true;
            }
        }

        private void viewGrid_BeforeRowDeactivate(object sender, CancelEventArgs e)
        {
            // leaving an edited row saves its object
            if (DeActivateEditingCell())
            {
                SaveEditedObject();
            }
        }

        private void viewGrid_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // a view shows objects: their rows are not deleted from the grid
            e.Cancel = true;
        }

        #endregion

        #region Grid and tool bar handlers

        private void viewGrid_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            e.Layout.GroupByBox.Hidden = !_displayGroupByBox;
            e.Layout.Override.SelectTypeRow = _allowMultiSelect ? SelectType.Extended : SelectType.Single;
        }

        private void viewGrid_SelectionDrag(object sender, CancelEventArgs e)
        {
            if (!_enableRowDragDrop || _dataCollection == null)
            {
                e.Cancel = true;
                return;
            }

            List<ObjectKey> keys = new List<ObjectKey>();
            foreach (UltraGridRow row in viewGrid.Selected.Rows)
            {
                if (row.ListIndex >= 0 && row.ListIndex < _dataCollection.DataView.Count)
                {
                    ObjectKey objKey = DataServiceCollection.BuildObjectKey(_dataCollection.DataView[row.ListIndex].Row, true);
                    if (objKey != null)
                    {
                        keys.Add(objKey);
                    }
                }
            }

            if (keys.Count > 0)
            {
                viewGrid.DoDragDrop(keys.ToArray(), DragDropEffects.Copy);
            }
        }

        private void viewGrid_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5 && refreshBtn.Enabled)
            {
                RefreshView();
            }
        }

        private void viewGrid_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right || !_showContextMenu)
            {
                return;
            }

            // the selected objects' menu, or the columns' menu when the view has no object menu
            ContextMenuStrip menu = _componentContextMenuStrip ?? _columnContextMenuStrip;
            if (menu != null)
            {
                menu.Show(viewGrid, e.Location);
            }
        }

        private void viewGrid_AfterSortChange(object sender, BandEventArgs e)
        {
            UpdateVisibleRows();
        }

        private void viewGrid_AfterColPosChanged(object sender, AfterColPosChangedEventArgs e)
        {
            // the operator's column order and widths are kept for the next time the view opens
            SaveSelectedColumnInfo();
        }

        private void viewGrid_BeforeRowRegionScroll(object sender, BeforeRowRegionScrollEventArgs e)
        {
            DeActivateEditingCell();
        }

        private void viewGrid_BeforeColRegionScroll(object sender, BeforeColRegionScrollEventArgs e)
        {
            DeActivateEditingCell();
        }

        private void viewGrid_AfterCardsScroll(object sender, AfterCardsScrollEventArgs e)
        {
            UpdateVisibleRows();
        }

        private void viewGrid_BeforeCardCompressedStateChanged(object sender, BeforeCardCompressedStateChangedEventArgs e)
        {
            UpdateVisibleRows();
        }

        /// <summary>
        /// The button of an incident cell opens the incident, as a double click on its row does.
        /// </summary>
        private void viewGrid_ClickCellButton(object sender, CellEventArgs e)
        {
            viewGrid_DoubleClickRow(sender, new DoubleClickRowEventArgs(e.Cell.Row, RowArea.Cell));
        }

        private void DynamicViewControl_SubObjectPropChanged(PropChangeInfo propChange)
        {
            // a column shown, hidden, moved or resized by the operator is kept in the saved layout
            SaveSelectedColumnInfo();
        }

        private void _dataCollection_TableUpdate(object sender, EventArgs e)
        {
            UpdateVisibleRows();
        }

        private void _dataCollection_CollectionModified(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler(_dataCollection_CollectionModified), sender, e);
                return;
            }

            if (_dataCollection != null)
            {
                countLabel.Text = _dataCollection.Count.ToString(System.Globalization.CultureInfo.CurrentCulture.NumberFormat);
            }
        }

        private void refreshBtn_Click(object sender, EventArgs e)
        {
            RefreshView();
        }

        /// <summary>
        /// Opens the filter editor of the filter context on this view.
        /// </summary>
        private void grpFilterBtn_Click(object sender, EventArgs e)
        {
            FilterContext.ApplyFilter(this);
        }

        private void cardViewBtn_Click(object sender, EventArgs e)
        {
            viewGrid.DisplayLayout.Bands[0].CardView = cardViewBtn.Checked;
            UpdateVisibleRows();
        }

        private void PrintBtn_Click(object sender, EventArgs e)
        {
            viewGrid.PrintPreview();
        }

        /// <summary>
        /// The view menu lists the columns of the type; checking one shows it.
        /// </summary>
        private void viewBtn_DropDownOpening(object sender, EventArgs e)
        {
            viewBtn.DropDownItems.Clear();
            foreach (UltraGridColumn column in viewGrid.DisplayLayout.Bands[0].Columns)
            {
                if (column.Key == SpecialCase_PartitionKeyField)
                {
                    continue;
                }

                ToolStripMenuItem item = new ToolStripMenuItem(string.IsNullOrEmpty(column.Header.Caption) ? column.Key : column.Header.Caption);
                item.Checked = !column.Hidden;
                item.CheckOnClick = true;
                item.Tag = column;
                item.CheckedChanged += (s, a) =>
                {
                    ToolStripMenuItem changed = (ToolStripMenuItem)s;
                    ((UltraGridColumn)changed.Tag).Hidden = !changed.Checked;
                    SaveSelectedColumnInfo();
                };
                viewBtn.DropDownItems.Add(item);
            }
        }

        #endregion

        #region IClientComponentMoveable Members

        /// <summary>
        /// Reads the user's configuration for this view (the column layouts that
        /// SaveSelectedColumnInfo writes and the form's last place) and puts the form there.
        /// </summary>
        public void OnSetInitialLocation(FormTemplate parentForm, int xOffset, int yOffset)
        {
            if (parentForm == null)
            {
                return;
            }

            if (_configData == null)
            {
                _configData = new UserConfigurationData(ToString());
            }

            int left;
            int top;
            // Missing or malformed saved coordinates leave the form where it is.
            if (int.TryParse(_configData.userData.elementOne.leftPosition, out left)
                && int.TryParse(_configData.userData.elementOne.topPosition, out top))
            {
                parentForm.Left = left + xOffset;
                parentForm.Top = top + yOffset;
            }
        }

        /// <summary>
        /// Saves the form's place in the user's configuration for this view.
        /// </summary>
        public void OnSaveCurrentLocation(FormTemplate parentForm)
        {
            if (_configData != null && parentForm != null)
            {
                _configData.userData.elementOne.topPosition = parentForm.Location.Y.ToString();
                _configData.userData.elementOne.leftPosition = parentForm.Location.X.ToString();
                _configData.SaveConfigFile(ToString());
            }
        }

        #endregion
    }
}
