/*
 * Edits a partition data object in a tabbed Windows Forms control and shows how many objects of
 * each selectable type the partition holds. Setting DataObject binds the object and configures the
 * global checkbox. The Load handler then reflects over every DataServiceObject subtype and sorts
 * qualifying types into the details and templates dictionaries. It also marks types that have
 * subtypes, unless their attribute sets ForceVisibility, so that counting skips them, and then
 * fills the application server text box and the details grid. The templates grid is filled only
 * when its tab is selected or refreshed, and a clicked row asks the Partition client component to
 * run the dynamic view verb for the row's type. DataObject must be set before Load, because
 * filtering and counting do nothing without it, and for a new partition SetupAppServerTab must run
 * before Saving, which reads the server key left in the text box tag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using System.Reflection;
using TORLEVO.Enterprise.Common.Services;
using TORLEVO.Enterprise.Common.Journal;

namespace LanneDex.CrossFire.Client.ClientComponents.Partition
{
	/// <summary>
	/// Summary description for PartitionEditControl.
	/// </summary>
    public class PartitionEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
	{
		/// <summary>
		/// Every type TypeManager reports as deriving from DataServiceObject, gathered once per
		/// control instance; Editor_Load does no work at all when this is null.
		/// </summary>
		private readonly Type[] _DerivedDataServiceObjectTypes =
            TypeManager.Instance.FindTypesByBase(typeof(DataServiceObject));

        /// <summary>
        /// Types keyed by full name that FilterObjectTypes found to be persistent, user selectable,
        /// writable and carrying a PartitionID property; each one gets a row on the details tab
        /// when its count is above zero.
        /// </summary>
        Dictionary<string, Type> _typesForDetailsTab = new Dictionary<string,Type>();
        /// <summary>
        /// Subset of the details types that also carry a Template property; membership switches the
        /// count queries to split template objects (Template = 1) from ordinary ones (Template =
        /// 0).
        /// </summary>
        Dictionary<string, Type> _typesForTemplatesTab = new Dictionary<string, Type>();
        /// <summary>
        /// Details types for which FindTypesByBase returned at least one type, keyed by full name;
        /// both loaders skip these so only the concrete types are counted, unless the type's
        /// ConfigurableClassAttribute sets ForceVisibility.
        /// </summary>
        Dictionary<string, Type[]> _objTypeThatHaveDerivedDictionary = new Dictionary<string, Type[]>();


        /// <summary>
        /// Cell indexes shared by both grids: column 0 holds the translated type name used for
        /// duplicate checks and sorting, column 1 the object count.
        /// </summary>
        private const int TYPE_COLUMN = 0;
        private const int COUNT_COLUMN = 1;

        /// <summary>
        /// Static, so one switch named PartitionComponent, whose level comes from the standard .NET
        /// trace configuration, governs tracing for every instance.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("PartitionComponent", "Partition Trace Switch");

		
        /// <summary>
        /// The Load handler is attached before the designer code runs, and Dispose detaches it
        /// again.
        /// </summary>
        public PartitionEditControl()
        {
            XFTrace(System.Diagnostics.TraceLevel.Verbose, "In PartitionEditControl constructor");
            this.Load += new System.EventHandler(this.Editor_Load);
            InitializeComponent();
        }

        #region IClientComponentControlBuilder implementations

        public string HelpNameSpace		// Indicates the help file to be used.
		{
			// Resolved through Utility.GetHelpNameSpace from a path relative to the help folder,
			// rather than being returned as a fixed string like HelpKeyWord.
			get { return Utility.GetHelpNameSpace("help\\MainHelp.chm"); }
		}

		public string HelpKeyWord		// Indicates the help keyword associated with the help file.
		{
			get { return @"Configuration.chm::/Partition.htm"; }
		}
		
		private IDataServiceObject _dataObject = null;		
		/// <summary>
		/// Setting this rebinds the form and resets the global checkbox; the Load handler relies on
		/// it having been set first.
		/// </summary>
		public IDataServiceObject DataObject
		{
			get { return _dataObject; }
            set
            {
                this.XFTrace(System.Diagnostics.TraceLevel.Verbose, "New Partition DataObject Set");
                _dataObject = value;
                this.PartitionBindingSource.DataSource = value;

                // The checkbox is shown only in an authorized multi-server environment; when
                // hidden, its Checked state is left untouched here.
                this.checkBoxIsGlobal.Visible = ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized;

                if (this.checkBoxIsGlobal.Visible)
                {
                    // For a new partition the checkbox starts unchecked and is enabled only if the
                    // default server is a master application server and multiple global partitions
                    // are allowed; if DefaultNewServer returns null, Enabled keeps its previous
                    // value.
                    if (value.State == ObjectState.New)
                    {
                        // check if we are a master app server
                        CoreApplicationServer appServer = DefaultNewServer;
                        if (appServer != null)
                        {
                            // check if there is another master app service
                            this.checkBoxIsGlobal.Enabled =
                                (appServer.IsMasterApplicationServer == true) && TORLEVO.Enterprise.Common.Services.CoreAppServerPartitions.MultipleGlobalAllowed;
                        }

                        this.checkBoxIsGlobal.Checked = false;
                    }
                    else
                    {
                        // An existing partition shows its stored flag; the cast requires the bound
                        // object to implement ICorePartition, otherwise an InvalidCastException is
                        // thrown.
                        this.checkBoxIsGlobal.Checked = ((ICorePartition)this._dataObject).IsGlobalPartition;
                    }
                }
            }
		}

		public ErrorProvider ComponentErrorProvider
		{
			get { return this.PartitionErrorProvider; }
		}

		public BindingSource ComponentBindingSource
		{
			get { return this.PartitionBindingSource; }
		}

		public HelpProvider ComponentHelpProvider
		{
			get { return this.PartitionHelpProvider; }
		}

		public ToolTip ComponentToolTip
		{
			get { return this.PartitionToolTip; }
		}

		/// <summary>
		/// A fresh behaviour object is built on each read, marking the form as fixed-size and
		/// hiding the save-as-template option.
		/// </summary>
		public ClientComponentFormBehavior Behavior
		{
			get 
			{
				ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
				behavior.Sizable = false;
				behavior.ShowSaveAsTemplate = false;
				return behavior;
			}
		}

		#endregion

		#region IClientComponentControlEvents implementations

		/// <summary>
		/// No work is needed after a save.
		/// </summary>
		public void Saved(object sender, SaveObjectEventArgs args)
		{
		}

		/// <summary>
		/// Runs only for a new partition. It copies the checkbox into IsGlobalPartition and creates
		/// an application-server/partition link object. The link is added to the partition's
		/// container only when the text box tag holds an ObjectKey, so nothing is linked if no
		/// default server was found.
		/// </summary>
		public void Saving(object sender, SaveObjectEventArgs args)
		{

            if (DataObject.State == ObjectState.New)
            {
                TORLEVO.Enterprise.Common.Services.CoreAppServerPartitions appServerPartitions = (TORLEVO.Enterprise.Common.Services.CoreAppServerPartitions)ClientServerConnection.Instance.CreateObject(typeof(TORLEVO.Enterprise.Common.Services.CoreAppServerPartitions));

                // set the global flag
                ((ICorePartition)this._dataObject).IsGlobalPartition = this.checkBoxIsGlobal.Checked;

                // The direct cast above lets null through, and "is" is false for null, so this
                // test only guards against CreateObject returning nothing.
                if (appServerPartitions is TORLEVO.Enterprise.Common.Services.CoreAppServerPartitions)
                {
                    ObjectKey appServerKey = applicationServerTextBox.Tag as ObjectKey;

                    if (appServerKey != null)
                    {
                        // The first key value is taken as the integer server ID; SetupAppServerTab
                        // stored this key only for new partitions.
                        appServerPartitions.AppServerID = (int)appServerKey.Values[0];

                        _dataObject.Container.Add(appServerPartitions);
                    }
                }

                
            }
        }

		/// <summary>
		/// Cancelling needs no cleanup.
		/// </summary>
		public void Canceled(object sender, System.EventArgs args)
		{
		}

		/// <summary>
		/// The base method is not called, so handlers attached to this control's Invalidated event
		/// are not raised.
		/// </summary>
		protected override void OnInvalidated(InvalidateEventArgs args)
		{
		}

		#endregion

        #region Constructor and Private Functions


        /// <summary>
        /// Picks the server a new partition is assigned to. With an active
        /// IDefaultApplicationServer context it asks for the server responsible for that context's
        /// DefaultPartitionID; otherwise it falls back to the router's proxy server. Either path
        /// can yield null.
        /// </summary>
        private TORLEVO.Enterprise.Common.Services.CoreApplicationServer DefaultNewServer
        {
            get
            {

                TORLEVO.Enterprise.Common.Services.CoreApplicationServer defaultResponsibleAppServer = null;

                IDefaultApplicationServer defaultApplicationServerContext =
                                LanneDex.CrossFire.Common.Shared.ContextManager.GetActiveContext<IDefaultApplicationServer>();

                if (defaultApplicationServerContext != null)
                {
                    defaultResponsibleAppServer =
                        TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.FindResponsibleApplicationServer(
                            defaultApplicationServerContext.DefaultPartitionID
                        );
                }
                else
                {
                    defaultResponsibleAppServer = LanneDex.CrossFire.Common.Objects.RouterUtilities.ProxyApplicationServer;
                }

                return defaultResponsibleAppServer;
            }
        }


        /// <summary>
        /// Fills the read-only server text box once: the empty-text check makes later calls, from
        /// the Load handler or from selecting tab index 2, do nothing after a name has been shown,
        /// while a failed lookup is retried on the next call.
        /// </summary>
        private void SetupAppServerTab()
        {
            //Setup the Application Server tab, if needed.
            if (this.applicationServerTextBox != null)
            {
                if (this.applicationServerTextBox.Text.Length == 0 && this.DataObject != null)
                {
                    TORLEVO.Enterprise.Common.Services.CoreApplicationServer appServerObject = null;

                    if (DataObject.State == ObjectState.New)
                    {
                        IDefaultApplicationServer defaultApplicationServerContext =
                                    LanneDex.CrossFire.Common.Shared.ContextManager.GetActiveContext<LanneDex.CrossFire.Common.Objects.IDefaultApplicationServer>();

                        appServerObject = DefaultNewServer;
                    }
                    else
                    {
                        // An existing partition's first key value is its ID, so the responsible
                        // server is looked up by that ID.
                        int objectID = (int)DataObject.ObjectKey.Values[0];
                        appServerObject = ApplicationServerClient.Instance.FindResponsibleApplicationServer(objectID);
                    }

                    if (appServerObject != null)
                    {
                        applicationServerTextBox.Text = appServerObject.Name;

                        // Only new partitions keep the server key in the Tag, because Saving reads
                        // it only for new partitions to build the link object.
                        if (DataObject.State == ObjectState.New)
                        {
                            // set the tag to our partition id (since at this point we don't have one yet!)
                            applicationServerTextBox.Tag = appServerObject.ObjectKey;
                        }
                    }
                }

            }
        }


        /// <summary>
        /// Must run after FilterObjectTypes, since it walks the details dictionary that method
        /// fills. Example: a base type with two registered subtypes lands in the exclusion
        /// dictionary and gets no row, unless its ConfigurableClassAttribute has ForceVisibility
        /// set.
        /// </summary>
        private void FilterForBaseAndDerivedTypes()
        {
            foreach (Type objType in this._typesForDetailsTab.Values)
            {
                Type[] derivedTypes = TypeManager.Instance.FindTypesByBase(objType);

                if (derivedTypes.Length > 0)
                {
                    bool allowedType = true;

                    // Check to see if a ConfigurableClassAttribute is defined on this type
                    // and some properties are set on the attribute
                    if (Attribute.IsDefined(objType, typeof(ConfigurableClassAttribute), true))
                    {
                        ConfigurableClassAttribute configurableAttribute =
                            Attribute.GetCustomAttribute(objType, typeof(ConfigurableClassAttribute), true) as
                                                         ConfigurableClassAttribute;

                        if ((configurableAttribute != null) && (configurableAttribute.ForceVisibility))
                        {
                            allowedType = false;
                        }
                    }

                    if (allowedType)
                    {
                        this._objTypeThatHaveDerivedDictionary.Add(objType.FullName, derivedTypes);
                    }
                }
            }
        }


        /// <summary>
        /// Qualifying types must carry PersistentClassAttribute and UserSelectableAttribute
        /// (inherited ones count), must not have ReadOnlyPersistence, and must not have
        /// "HiddenPersonnel" in their full name. Example: a type with a public PartitionID property
        /// but no Template property goes only into the details dictionary. A type with both goes
        /// into both dictionaries, and a type with only Template goes into neither.
        /// </summary>
        private void FilterObjectTypes()
        {
            // Select all ObjectTypes that have PersistentClassAttribute, UserSelectableAttribute, and contain the property PartitionID.
            if ((_dataObject != null) && (_dataObject.Property["ObjectID"] != null))
            {
                foreach (Type derivedType in _DerivedDataServiceObjectTypes)
                {
                    if (!derivedType.FullName.Contains("HiddenPersonnel") &&
                        (Attribute.IsDefined(derivedType, typeof (PersistentClassAttribute), true) &&
                        (Attribute.IsDefined(derivedType, typeof(UserSelectableAttribute), true))))
                    {
                        bool found = false;

                        // Only types which can be written can be correctly retrieved.
                        bool writable = false;

                        PersistentClassAttribute attribute =
                            Attribute.GetCustomAttribute(derivedType, typeof(PersistentClassAttribute), true) as PersistentClassAttribute;

                        if ((attribute != null) && (!attribute.ReadOnlyPersistence))
                        {
                            // GetMembers returns public members, including inherited ones, so
                            // properties declared on a base class also count.
                            MemberInfo[] memberInfoArray = derivedType.GetMembers();

                            foreach (MemberInfo memberInfo in memberInfoArray)
                            {
                                if (memberInfo.MemberType == MemberTypes.Property)
                                {
                                    PropertyInfo pi = memberInfo as PropertyInfo;
                                    string variableName = pi.Name;

                                    if (variableName.CompareTo("PartitionID") == 0)
                                    {
                                        found = true;
                                    }
                                    else if (variableName.CompareTo("Template") == 0)
                                    {
                                        writable = true;
                                    }
                                }
                            }

                            if ((found) && (!this._typesForDetailsTab.ContainsKey(derivedType.FullName)))
                            {
                                this._typesForDetailsTab.Add(derivedType.FullName, derivedType);
                            }

                           if ((found & writable) && (!this._typesForTemplatesTab.ContainsKey(derivedType.FullName)))
                           {
                               this._typesForTemplatesTab.Add(derivedType.FullName, derivedType);
                           }
                        }
                    }
                }
            }
        }
        
		/// <summary>
		/// The order matters: the type dictionaries must be filled before the exclusion dictionary
		/// and the detail counts are built. The templates grid is not loaded here; it waits for its
		/// tab. The wait cursor is restored in the finally block even if a step throws.
		/// </summary>
		private void Editor_Load(object sender, EventArgs e)
		{
            if (_DerivedDataServiceObjectTypes != null)
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;

                    this.FilterObjectTypes();
                    this.FilterForBaseAndDerivedTypes();
                    SetupAppServerTab();
                    this.LoadDetailValues();
                    // ControlChanged is cleared after filling the grid, so the rows added here are
                    // not left flagged on the grid.
                    dataGridViewDetails.ControlChanged = false;
                    // The click handlers are attached here rather than in the designer code;
                    // Dispose removes them.
                    dataGridViewDetails.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDetails_CellClick);

                    dataGridViewTemplateDetails.CellClick +=new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewTemplateDetails_CellClick);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
		}



        /// <summary>
        /// The selected row's Tag holds the Type stored by LoadDetailValueIntoDataGridView. The
        /// view is requested with template set to false, and isTemplateTab is true whenever the
        /// type also appears on the templates tab. The partition's key and object are appended to
        /// the client component before the DisplayDynamicExecutor verb, named by its full type
        /// name, is executed.
        /// </summary>
        private void DisplayDetailsDynamicViewSelectedRow()
        {
            if (dataGridViewDetails.SelectedRows.Count > 0)
            {
                Type type = (Type)dataGridViewDetails.SelectedRows[0].Tag;

                if (type != null)
                {
                    bool template = false;
                    bool isTemplateTab = false;

                    if (this._typesForTemplatesTab.ContainsKey(type.FullName))
                    {
                        isTemplateTab = true;
                    }

                    DisplayDynamicViewEventArgs args = new DisplayDynamicViewEventArgs(type, template, isTemplateTab);

                    PartitionClientComponent clientComponent = ClientComponentsManager.GetComponent(typeof(LanneDex.CrossFire.Common.Objects.Partition)) as PartitionClientComponent;

                    if (clientComponent != null)
                    {
                        clientComponent.DataObjectKeys.Add(this._dataObject.ObjectKey);
                        clientComponent.DataObjects.Add(this._dataObject);
                        clientComponent.ExecuteVerb(typeof(DisplayDynamicExecutor).FullName, args);
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as the details version, but it requests template objects by passing template
        /// as true.
        /// </summary>
        private void DisplayTemplateDetailsDynamicViewSelectedRow()
        {
            if (dataGridViewTemplateDetails.SelectedRows.Count > 0)
            {
                Type type = (Type)dataGridViewTemplateDetails.SelectedRows[0].Tag;

                if (type != null)
                {
                    bool template = true;
                    bool isTemplateTab = false;

                    if (this._typesForTemplatesTab.ContainsKey(type.FullName))
                    {
                        isTemplateTab = true;
                    }

                    DisplayDynamicViewEventArgs args = new DisplayDynamicViewEventArgs(type, template, isTemplateTab);

                    PartitionClientComponent clientComponent = ClientComponentsManager.GetComponent(typeof(LanneDex.CrossFire.Common.Objects.Partition)) as PartitionClientComponent;

                    if (clientComponent != null)
                    {
                        clientComponent.DataObjectKeys.Add(this._dataObject.ObjectKey);
                        clientComponent.DataObjects.Add(this._dataObject);
                        clientComponent.ExecuteVerb(typeof(DisplayDynamicExecutor).FullName, args);
                    }
                }
            }
        }

        /// <summary>
        /// The translated display name is the duplicate key. If two types translate to the same
        /// name, only the first one loaded gets a row and the later count is dropped. The toolbar
        /// buttons are updated only on this path, so a load that adds no rows leaves their Enabled
        /// state as it was.
        /// </summary>
        private void LoadTemplateValueIntoDataGridView(Type type, int count)
        {
            string typeNameStripped = CoreUtilities.GetTranslatedNameFromType(type);

            bool alreadyFound = false;

            // Determine if a row has already been added into the grid for this value
            foreach (DataGridViewRow dataGridViewRow in dataGridViewTemplateDetails.Rows)
            {
                if ((string)dataGridViewRow.Cells[TYPE_COLUMN].Value == typeNameStripped)
                {
                    alreadyFound = true;
                    break;
                }
            }

            if (alreadyFound == false)
            {
                //If there is no row for the objectType specified then add it in.
                int newRowIndex = dataGridViewTemplateDetails.Rows.Add();

                DataGridViewRow dataGridViewRow = dataGridViewTemplateDetails.Rows[newRowIndex];

                dataGridViewRow.Cells[TYPE_COLUMN].Value = typeNameStripped;
                dataGridViewRow.Cells[COUNT_COLUMN].Value = count;

                // Use the tag to store the type information since the array already has this information
                dataGridViewRow.Tag = type;
            }

            toolStripButtonDisplayDynamicViewTemplateDetails.Enabled = (dataGridViewTemplateDetails.Rows.Count >= 1);
            toolStripButtonRefreshTemplateDetails.Enabled = (dataGridViewTemplateDetails.Rows.Count >= 1);
        }

        /// <summary>
        /// Application.DoEvents lets pending window messages run before the count queries start.
        /// Each type is counted with PartitionID = partition ID and Template = 1. A failed query
        /// returns -1 and, like zero, produces no row.
        /// </summary>
        private void LoadTemplateValues()
        {
            Application.DoEvents();

            if ((_dataObject != null) && (_dataObject.Property["ObjectID"] != null))
            {
                string whereClause = "PartitionID = ? and Template = ? ";
                int partitionIDValue = (int)_dataObject.Property["ObjectID"];
                int count = 0;
                object[] args = { partitionIDValue, 1 };

                foreach (Type objType in this._typesForTemplatesTab.Values)
                {
                    count = RetrieveObjectCount(whereClause, args, objType);

                    if ((count > 0) && (!this._objTypeThatHaveDerivedDictionary.ContainsKey(objType.FullName)))
                    {
                        LoadTemplateValueIntoDataGridView(objType, count);
                    }
                }

                // Load the templated Groups into the grid
                // Note that Groups need to add the Protected = 0 for filtering.
                whereClause += " and Protected = 0";
                Type typeofGroup = typeof(Group);
                count = RetrieveObjectCount(whereClause, args, typeofGroup);
                if (count > 0)
                {
                    LoadTemplateValueIntoDataGridView(typeofGroup, count);
                }

                // The first row is deselected before sorting by type name and row 0 is selected
                // afterwards, so the alphabetically first type ends up selected.
                if (dataGridViewTemplateDetails.Rows.Count > 0)
                {
                    dataGridViewTemplateDetails.Rows[0].Selected = false;
                    dataGridViewTemplateDetails.Sort(TemplateObjectType, ListSortDirection.Ascending);

                    dataGridViewTemplateDetails.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    dataGridViewTemplateDetails.Rows[0].Selected = true;

                }
            }
        }


        private void LoadDetailValueIntoDataGridView(Type type, int count)
        {
            string typeNameStripped = CoreUtilities.GetTranslatedNameFromType(type);

            bool alreadyFound = false;

            // Determine if a row has already been added into the grid for this value
            foreach (DataGridViewRow dataGridViewRow in dataGridViewDetails.Rows)
            {
                if ((string)dataGridViewRow.Cells[TYPE_COLUMN].Value == typeNameStripped)
                {
                    alreadyFound = true;
                    break;
                }
            }

            if (alreadyFound == false)
            {
                //If there is no row for the objectType specified then add it in.
                int newRowIndex = dataGridViewDetails.Rows.Add();

                DataGridViewRow dataGridViewRow = dataGridViewDetails.Rows[newRowIndex];

                dataGridViewRow.Cells[TYPE_COLUMN].Value = typeNameStripped;
                dataGridViewRow.Cells[COUNT_COLUMN].Value = count;

                // Use the tag to store the type information since the array already has this information
                dataGridViewRow.Tag = type;
            }

            toolStripButtonDisplayDynamicViewDetails.Enabled = (dataGridViewDetails.Rows.Count >= 1);
            toolStripButtonRefreshDetails.Enabled = (dataGridViewDetails.Rows.Count >= 1);
        }

		/// <summary>
		/// Chooses one of three query shapes per type. Folder types are filtered by ClassType equal
		/// to their full name, the type named CCureSystemVariables by VariableType =
		/// "SystemVariable", and all others by partition alone. Types also on the templates tab add
		/// Template = 0. Example: 10 objects of such a type in the partition, 2 of them with
		/// Template = 1, show 8 here and 2 on the templates tab.
		/// </summary>
		private void LoadDetailValues()
		{
            Application.DoEvents();
			
			string whereClause = string.Empty;

            if ((_dataObject != null) && (_dataObject.Property["ObjectID"] != null))
            {
                int partitionIDValue = (int)_dataObject.Property["ObjectID"];
                int count = 0;
                object[] args = null;

                foreach (Type objType in this._typesForDetailsTab.Values)
                {
                    if (objType.FullName.Contains("Folder"))
                    {
                        if (!this._typesForTemplatesTab.ContainsKey(objType.FullName))
                        {
                            whereClause = "PartitionID = ? and ClassType = ?";
                            args = new object[] { partitionIDValue, objType.FullName };
                        }
                        else
                        {
                            whereClause = "PartitionID = ? and ClassType = ? and Template = ?";
                            args = new object[] { partitionIDValue, objType.FullName, 0 };
                        }
                    }
                    else if (objType.Name.CompareTo("CCureSystemVariables") == 0)
                    {
                        if (!this._typesForTemplatesTab.ContainsKey(objType.FullName))
                        {
                            whereClause = "PartitionID = ? and VariableType = ?";
                            args = new object[] { partitionIDValue, "SystemVariable" };
                        }
                        else
                        {
                            whereClause = "PartitionID = ? and VariableType = ? and Template = ?";
                            args = new object[] { partitionIDValue, "SystemVariable", 0 };
                        }
                    }
                    else
                    {
                        if (!this._typesForTemplatesTab.ContainsKey(objType.FullName))
                        {
                            whereClause = "PartitionID = ?";
                            args = new object[]{partitionIDValue};
                        }
                        else 
                        {
                            whereClause = "PartitionID = ? and Template = ?";
                            args = new object[] { partitionIDValue, 0 };
                        }
                    }

                    count = RetrieveObjectCount(whereClause, args, objType);

                    if ((count > 0) && (!this._objTypeThatHaveDerivedDictionary.ContainsKey(objType.FullName)))
                    {
                        LoadDetailValueIntoDataGridView(objType, count);
                    }
                }


                // Load the Groups into the grid
                // Note that Groups need to add the Protected = 0 for filtering.
                whereClause = "PartitionID = ? and Template = ? and Protected = 0";
                args = new object[] { partitionIDValue, 0 };
                Type typeofGroup = typeof(Group);
                count = RetrieveObjectCount(whereClause, args, typeofGroup);
                if (count > 0)
                {
                    LoadDetailValueIntoDataGridView(typeofGroup, count);
                }

                // Select the first row in the grid and sort all rows into type order
                if (dataGridViewDetails.Rows.Count > 0)
                {
                    dataGridViewDetails.Rows[0].Selected = false;
                    dataGridViewDetails.Sort(DetailsObjectType, ListSortDirection.Ascending);

                    dataGridViewDetails.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    dataGridViewDetails.Rows[0].Selected = true;                    
                }
            }
		}

        /// <summary>
        /// Returns the number of objects matching the positional where clause, or -1 when the
        /// result is not an IDataServiceCollection or any exception is thrown.
        /// CollectionOptions.IgnorePartition is passed, so the partition is restricted only through
        /// the PartitionID term in the clause.
        /// </summary>
        private int RetrieveObjectCount(string whereClause, object[] args, Type objectType)
        {
            IDataServiceCollection dataServiceCollection = null;

            try
            {
                dataServiceCollection = ClientServerConnection.Instance.FindCollection(objectType, whereClause,
                                                                                args,
                                                                                null,
                                                                                CollectionOptions.IgnorePartition) as
                                        IDataServiceCollection;

                if (dataServiceCollection != null && dataServiceCollection.Count >= 0)
                {
                    return dataServiceCollection.Count;
                }

                return -1;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Acts on the current selection rather than on the clicked cell; the grid allows only one
        /// full-row selection.
        /// </summary>
        private void dataGridViewTemplateDetails_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DisplayTemplateDetailsDynamicViewSelectedRow();
        }

        private void dataGridViewDetails_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DisplayDetailsDynamicViewSelectedRow();
        }

        /// <summary>
        /// Toolbar equivalent of clicking a template row.
        /// </summary>
        private void toolStripButtonDisplayDynamicViewTemplateDetails_Click(object sender, EventArgs e)
        {
            DisplayTemplateDetailsDynamicViewSelectedRow();
        }

        /// <summary>
        /// Toolbar equivalent of clicking a details row.
        /// </summary>
        private void toolStripButtonDisplayDynamicViewDetails_Click(object sender, EventArgs e)
        {
            DisplayDetailsDynamicViewSelectedRow();
        }

        /// <summary>
        /// Tab pages were added in the order tabPage1, tabPage3, tabPage2, so index 0 is the
        /// details grid, 1 the templates grid and 2 the application server page. The rows are
        /// cleared before reloading because the loaders skip names already present, which would
        /// otherwise leave stale counts. New partitions are not reloaded.
        /// </summary>
        private void tabPartition_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender is TabControl)
            {
                TabControl tab = (TabControl)sender;

                if (sender == this.tabPartition)
                {
                    switch (tab.SelectedIndex)
                    {
                        case 1:
                            if (this.DataObject.State != ObjectState.New)
                            {
                                this.dataGridViewTemplateDetails.Rows.Clear();
                                LoadTemplateValues();
                                this.dataGridViewTemplateDetails.ControlChanged = false;
                            }
                            break;
                        case 2:
                            SetupAppServerTab();
                            break;
                        case 0:
                            if (this.DataObject.State != ObjectState.New)
                            {
                                this.dataGridViewDetails.Rows.Clear();
                                LoadDetailValues();
                                this.dataGridViewDetails.ControlChanged = false;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Same reload as selecting tab 0, wrapped in a wait cursor that the finally block always
        /// restores.
        /// </summary>
        private void toolStripButtonRefreshDetails_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                this.dataGridViewDetails.Rows.Clear();
                this.LoadDetailValues();
                this.dataGridViewDetails.ControlChanged = false;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

        }

        /// <summary>
        /// Same reload as selecting tab 1, wrapped in a wait cursor.
        /// </summary>
        private void toolStripButtonRefreshTemplateDetails_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                this.dataGridViewTemplateDetails.Rows.Clear();
                this.LoadTemplateValues();
                this.dataGridViewTemplateDetails.ControlChanged = false;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
            this.dataGridViewTemplateDetails.ControlChanged = false;
        }
        #endregion

        #region Tracing

        /// <summary>
        /// Maps the level to the matching switch flag; TraceLevel.Off matches no case, so nothing
        /// is written. The message is built with string.Format only after the level check passes.
        /// </summary>
        private void XFFormattedTrace(TraceLevel level, string format, params object[] args)
        {
            bool willTrace = false;
            switch (level)
            {
                case TraceLevel.Info:
                    willTrace = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    willTrace = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    willTrace = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    willTrace = _traceSwitch.TraceVerbose;
                    break;
            }

            if (willTrace)
            {
                string formattedString = string.Format(format, args);
                Trace.WriteLine(formattedString);
            }
        }

        /// <summary>
        /// Concatenates the ToString results of every argument with no separator; for example
        /// XFTrace(TraceLevel.Verbose, "count=", 5) writes "count=5".
        /// </summary>
        private void XFTrace(TraceLevel level, params object[] source)
        {
            bool willTrace = false;
            switch (level)
            {
                case TraceLevel.Info:
                    willTrace = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    willTrace = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    willTrace = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    willTrace = _traceSwitch.TraceVerbose;
                    break;
            }

            if (willTrace)
            {
                System.Text.StringBuilder output = new System.Text.StringBuilder();
                foreach (object obj in source)
                {
                    output.Append(obj.ToString());
                }
                Trace.WriteLine(output.ToString());
            }
        }
        #endregion

        #region Designer Generated Code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ErrorProvider PartitionErrorProvider;
        private System.Windows.Forms.HelpProvider PartitionHelpProvider;
        private System.Windows.Forms.ToolTip PartitionToolTip;
        private System.Windows.Forms.BindingSource PartitionBindingSource;
        private System.Windows.Forms.BindingSource appServerBindingSource;
        private System.Windows.Forms.TabControl tabPartition;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox appServerGroupBox;
        private System.Windows.Forms.GroupBox groupBoxPartitionContents;
        private System.Windows.Forms.TabPage tabPage3;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBox1;
        private System.Windows.Forms.Label labelTemplateNote;
        /// <summary>
        /// Control library grid that adds the ControlChanged flag reset after each load.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewDetails;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewTemplateDetails;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Type-name column of the details grid; LoadDetailValues sorts by it.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailsObjectType;
        /// <summary>
        /// Type-name column of the templates grid; LoadTemplateValues sorts by it.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn TemplateObjectType;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Count;
        /// <summary>
        /// Read-only display of the partition's server; for new partitions its Tag carries the
        /// server ObjectKey that Saving reads.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox applicationServerTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolStrip toolStripDetails;
        private System.Windows.Forms.ToolStripButton toolStripButtonDisplayDynamicViewDetails;
        private System.Windows.Forms.ToolStrip toolStripTemplateDetails;
        private System.Windows.Forms.ToolStripButton toolStripButtonDisplayDynamicViewTemplateDetails;
        private System.Windows.Forms.ToolStripButton toolStripButtonRefreshDetails;
        private System.Windows.Forms.ToolStripButton toolStripButtonRefreshTemplateDetails;
        /// <summary>
        /// Shown only in authorized multi-server environments; its Checked state becomes
        /// IsGlobalPartition when a new partition is saved.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxIsGlobal;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>

        protected override void Dispose( bool disposing )
        {
            // Fresh delegate instances still remove the earlier subscriptions, because delegates
            // compare equal when target and method match; this happens whether or not disposing is
            // true.
            this.Load -= new System.EventHandler(this.Editor_Load);

            dataGridViewDetails.CellClick -= new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDetails_CellClick);
            dataGridViewTemplateDetails.CellClick -= new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewTemplateDetails_CellClick);

            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PartitionEditControl));
            this.PartitionErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.PartitionHelpProvider = new System.Windows.Forms.HelpProvider();
            this.tabPartition = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxPartitionContents = new System.Windows.Forms.GroupBox();
            this.toolStripDetails = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonDisplayDynamicViewDetails = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRefreshDetails = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewDetails = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.DetailsObjectType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.toolStripTemplateDetails = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonDisplayDynamicViewTemplateDetails = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRefreshTemplateDetails = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewTemplateDetails = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.TemplateObjectType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Count = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelTemplateNote = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.appServerGroupBox = new System.Windows.Forms.GroupBox();
            this.applicationServerTextBox = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.PartitionToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.PartitionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.appServerBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.checkBoxIsGlobal = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.PartitionErrorProvider)).BeginInit();
            this.tabPartition.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBoxPartitionContents.SuspendLayout();
            this.toolStripDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDetails)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.toolStripTemplateDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTemplateDetails)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.appServerGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PartitionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.appServerBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // PartitionErrorProvider
            // 
            this.PartitionErrorProvider.ContainerControl = this;
            // 
            // tabPartition
            // 
            this.tabPartition.Controls.Add(this.tabPage1);
            this.tabPartition.Controls.Add(this.tabPage3);
            this.tabPartition.Controls.Add(this.tabPage2);
            resources.ApplyResources(this.tabPartition, "tabPartition");
            this.tabPartition.Name = "tabPartition";
            this.tabPartition.SelectedIndex = 0;
            this.PartitionHelpProvider.SetShowHelp(this.tabPartition, ((bool)(resources.GetObject("tabPartition.ShowHelp"))));
            this.tabPartition.SelectedIndexChanged += new System.EventHandler(this.tabPartition_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.groupBoxPartitionContents);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.PartitionHelpProvider.SetShowHelp(this.tabPage1, ((bool)(resources.GetObject("tabPage1.ShowHelp"))));
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.PartitionHelpProvider.SetShowHelp(this.label2, ((bool)(resources.GetObject("label2.ShowHelp"))));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.PartitionHelpProvider.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            // 
            // groupBoxPartitionContents
            // 
            this.groupBoxPartitionContents.Controls.Add(this.toolStripDetails);
            this.groupBoxPartitionContents.Controls.Add(this.dataGridViewDetails);
            resources.ApplyResources(this.groupBoxPartitionContents, "groupBoxPartitionContents");
            this.groupBoxPartitionContents.Name = "groupBoxPartitionContents";
            this.PartitionHelpProvider.SetShowHelp(this.groupBoxPartitionContents, ((bool)(resources.GetObject("groupBoxPartitionContents.ShowHelp"))));
            this.groupBoxPartitionContents.TabStop = false;
            // 
            // toolStripDetails
            // 
            this.toolStripDetails.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripDetails.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonDisplayDynamicViewDetails,
            this.toolStripButtonRefreshDetails});
            resources.ApplyResources(this.toolStripDetails, "toolStripDetails");
            this.toolStripDetails.Name = "toolStripDetails";
            // 
            // toolStripButtonDisplayDynamicViewDetails
            // 
            this.toolStripButtonDisplayDynamicViewDetails.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolStripButtonDisplayDynamicViewDetails, "toolStripButtonDisplayDynamicViewDetails");
            this.toolStripButtonDisplayDynamicViewDetails.Name = "toolStripButtonDisplayDynamicViewDetails";
            this.toolStripButtonDisplayDynamicViewDetails.Click += new System.EventHandler(this.toolStripButtonDisplayDynamicViewDetails_Click);
            // 
            // toolStripButtonRefreshDetails
            // 
            this.toolStripButtonRefreshDetails.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolStripButtonRefreshDetails, "toolStripButtonRefreshDetails");
            this.toolStripButtonRefreshDetails.Name = "toolStripButtonRefreshDetails";
            this.toolStripButtonRefreshDetails.Click += new System.EventHandler(this.toolStripButtonRefreshDetails_Click);
            // 
            // dataGridViewDetails
            // 
            this.dataGridViewDetails.AllowUserToAddRows = false;
            this.dataGridViewDetails.AllowUserToCleanCell = false;
            this.dataGridViewDetails.AllowUserToDeleteRows = false;
            this.dataGridViewDetails.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDetails.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewDetails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDetails.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DetailsObjectType,
            this.Column1});
            this.dataGridViewDetails.ControlChanged = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewDetails.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dataGridViewDetails, "dataGridViewDetails");
            this.dataGridViewDetails.MultiSelect = false;
            this.dataGridViewDetails.Name = "dataGridViewDetails";
            this.dataGridViewDetails.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDetails.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewDetails.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.PartitionHelpProvider.SetShowHelp(this.dataGridViewDetails, ((bool)(resources.GetObject("dataGridViewDetails.ShowHelp"))));
            // 
            // DetailsObjectType
            // 
            resources.ApplyResources(this.DetailsObjectType, "DetailsObjectType");
            this.DetailsObjectType.Name = "DetailsObjectType";
            this.DetailsObjectType.ReadOnly = true;
            // 
            // Column1
            // 
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.PartitionHelpProvider.SetShowHelp(this.tabPage3, ((bool)(resources.GetObject("tabPage3.ShowHelp"))));
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.toolStripTemplateDetails);
            this.groupBox1.Controls.Add(this.dataGridViewTemplateDetails);
            this.groupBox1.Controls.Add(this.labelTemplateNote);
            this.groupBox1.ExtValue = 0;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.PartitionHelpProvider.SetShowHelp(this.groupBox1, ((bool)(resources.GetObject("groupBox1.ShowHelp"))));
            this.groupBox1.TabStop = false;
            // 
            // toolStripTemplateDetails
            // 
            this.toolStripTemplateDetails.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripTemplateDetails.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonDisplayDynamicViewTemplateDetails,
            this.toolStripButtonRefreshTemplateDetails});
            resources.ApplyResources(this.toolStripTemplateDetails, "toolStripTemplateDetails");
            this.toolStripTemplateDetails.Name = "toolStripTemplateDetails";
            // 
            // toolStripButtonDisplayDynamicViewTemplateDetails
            // 
            this.toolStripButtonDisplayDynamicViewTemplateDetails.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolStripButtonDisplayDynamicViewTemplateDetails, "toolStripButtonDisplayDynamicViewTemplateDetails");
            this.toolStripButtonDisplayDynamicViewTemplateDetails.Name = "toolStripButtonDisplayDynamicViewTemplateDetails";
            this.toolStripButtonDisplayDynamicViewTemplateDetails.Click += new System.EventHandler(this.toolStripButtonDisplayDynamicViewTemplateDetails_Click);
            // 
            // toolStripButtonRefreshTemplateDetails
            // 
            this.toolStripButtonRefreshTemplateDetails.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolStripButtonRefreshTemplateDetails, "toolStripButtonRefreshTemplateDetails");
            this.toolStripButtonRefreshTemplateDetails.Name = "toolStripButtonRefreshTemplateDetails";
            this.toolStripButtonRefreshTemplateDetails.Click += new System.EventHandler(this.toolStripButtonRefreshTemplateDetails_Click);
            // 
            // dataGridViewTemplateDetails
            // 
            this.dataGridViewTemplateDetails.AllowUserToAddRows = false;
            this.dataGridViewTemplateDetails.AllowUserToCleanCell = false;
            this.dataGridViewTemplateDetails.AllowUserToDeleteRows = false;
            this.dataGridViewTemplateDetails.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTemplateDetails.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTemplateDetails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewTemplateDetails.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TemplateObjectType,
            this.Count});
            this.dataGridViewTemplateDetails.ControlChanged = true;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTemplateDetails.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.dataGridViewTemplateDetails, "dataGridViewTemplateDetails");
            this.dataGridViewTemplateDetails.MultiSelect = false;
            this.dataGridViewTemplateDetails.Name = "dataGridViewTemplateDetails";
            this.dataGridViewTemplateDetails.ReadOnly = true;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTemplateDetails.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTemplateDetails.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.PartitionHelpProvider.SetShowHelp(this.dataGridViewTemplateDetails, ((bool)(resources.GetObject("dataGridViewTemplateDetails.ShowHelp"))));
            // 
            // TemplateObjectType
            // 
            resources.ApplyResources(this.TemplateObjectType, "TemplateObjectType");
            this.TemplateObjectType.Name = "TemplateObjectType";
            this.TemplateObjectType.ReadOnly = true;
            // 
            // Count
            // 
            resources.ApplyResources(this.Count, "Count");
            this.Count.Name = "Count";
            this.Count.ReadOnly = true;
            // 
            // labelTemplateNote
            // 
            resources.ApplyResources(this.labelTemplateNote, "labelTemplateNote");
            this.labelTemplateNote.Name = "labelTemplateNote";
            this.PartitionHelpProvider.SetShowHelp(this.labelTemplateNote, ((bool)(resources.GetObject("labelTemplateNote.ShowHelp"))));
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.appServerGroupBox);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.PartitionHelpProvider.SetShowHelp(this.tabPage2, ((bool)(resources.GetObject("tabPage2.ShowHelp"))));
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // appServerGroupBox
            // 
            this.appServerGroupBox.Controls.Add(this.applicationServerTextBox);
            resources.ApplyResources(this.appServerGroupBox, "appServerGroupBox");
            this.appServerGroupBox.Name = "appServerGroupBox";
            this.PartitionHelpProvider.SetShowHelp(this.appServerGroupBox, ((bool)(resources.GetObject("appServerGroupBox.ShowHelp"))));
            this.appServerGroupBox.TabStop = false;
            // 
            // applicationServerTextBox
            // 
            resources.ApplyResources(this.applicationServerTextBox, "applicationServerTextBox");
            this.applicationServerTextBox.Name = "applicationServerTextBox";
            this.applicationServerTextBox.ReadOnly = true;
            this.PartitionHelpProvider.SetShowHelp(this.applicationServerTextBox, ((bool)(resources.GetObject("applicationServerTextBox.ShowHelp"))));
            // 
            // PartitionBindingSource
            // 
            this.PartitionBindingSource.DataSource = typeof(LanneDex.CrossFire.Common.Objects.Partition);
            // 
            // appServerBindingSource
            // 
            this.appServerBindingSource.DataSource = typeof(LanneDex.CrossFire.Common.Objects.ApplicationServer);
            // 
            // checkBoxIsGlobal
            // 
            resources.ApplyResources(this.checkBoxIsGlobal, "checkBoxIsGlobal");
            this.checkBoxIsGlobal.Name = "checkBoxIsGlobal";
            this.PartitionToolTip.SetToolTip(this.checkBoxIsGlobal, resources.GetString("checkBoxIsGlobal.ToolTip"));
            this.checkBoxIsGlobal.UseVisualStyleBackColor = true;
            // 
            // PartitionEditControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBoxIsGlobal);
            this.Controls.Add(this.tabPartition);
            this.Name = "PartitionEditControl";
            this.PartitionHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            ((System.ComponentModel.ISupportInitialize)(this.PartitionErrorProvider)).EndInit();
            this.tabPartition.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBoxPartitionContents.ResumeLayout(false);
            this.groupBoxPartitionContents.PerformLayout();
            this.toolStripDetails.ResumeLayout(false);
            this.toolStripDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDetails)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.toolStripTemplateDetails.ResumeLayout(false);
            this.toolStripTemplateDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTemplateDetails)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.appServerGroupBox.ResumeLayout(false);
            this.appServerGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PartitionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.appServerBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

		#endregion
    }
}
