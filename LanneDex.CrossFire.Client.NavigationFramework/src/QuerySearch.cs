/*
 * Lists the saved queries whose target type matches the active type, offers a drop-down of instant
 * queries built from data descriptors, and gates a button that creates a new query.
 * RefreshControls(Type) sets _activeType and rebuilds both lists, so it must run before Find or
 * any server callback, because those read _activeType. Find takes the selected query, or else the
 * type's default dynamic view, fills in its parameters and hands a FindEventArgs to the navigation
 * bar. Server callbacks registered on Load keep the list in step with created, changed and deleted
 * Query objects by marshalling their updates onto the control's thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Client.ClientComponents.Query;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.NavigationFramework
{
    /// <summary>
    /// User control for the query search tab
    /// </summary>
    public class QuerySearch : UserControl
    {
        /// <summary>
        /// Gates the error messages written by ExecuteQueryVerb when a component is missing or a
        /// query could not be created.
        /// </summary>
        private static TraceSwitch _trace = new TraceSwitch("Advanced Find", "Advanced Trace switch");
        /// <summary>
        /// Supplies RaiseFind and ActiveType; it is set only by the second constructor, so the
        /// parameterless one leaves it null.
        /// </summary>
        private NavigationBar _navigationBar;
        /// <summary>
        /// Type whose queries are listed; null until RefreshControls(Type) first runs, and compared
        /// there to skip redundant rebuilds.
        /// </summary>
        private Type _activeType;
        private IContainer components;
        private ListView listView;
        private ColumnHeader columnHeader;
        /// <summary>
        /// These delegates are passed to BeginInvoke so that the server callbacks change the
        /// ListView on the thread that owns the control.
        /// </summary>
        private delegate void AddItemDelegate(string name, object description, ObjectKey objectKey);
        private delegate void DeleteDelegate(ObjectKey key);
        private delegate void UpdateItemDelegate(IQuery searchObj, ObjectChangedEventArgs e);
        private ToolStrip toolStrip;
        private ToolStripButton buttonNewQuery;
        private ToolStripSplitButton buttonInstantQuery;

        /// <summary>
        /// 
        /// </summary>
        public QuerySearch()
        {
            InitializeComponent();
            // Callback registration waits for Load so that the design-mode check in
            // QuerySearch_Load can skip it.
            this.Load += new EventHandler(QuerySearch_Load);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="navigationBar">the parent navigation bar.</param>
        public QuerySearch(NavigationBar navigationBar)
            : this()
        {
            // The chained this() call has already run InitializeComponent and hooked Load before
            // the bar is stored.
            _navigationBar = navigationBar;
        }

        /// <summary>
        /// Find.
        /// </summary>
        public void Find(TabInfo tabInfo)
        {
            // e stays null unless a query is found and its parameters accepted; step 4 then
            // substitutes an empty query.
            FindEventArgs e = null;
            ComponentTabInfo componentTabInfo = null;
            ObjectKey selectedQueryKey = null;

            #region 1. Check whether a query is selected, and process it

            // MultiSelect is false, so at most one item can be selected and only index 0 matters.
            if (listView.SelectedItems.Count > 0)
            {
                ListViewItem selectedItem = listView.SelectedItems[0];

                if (selectedItem != null)
                {
                    //Assigning the new query selection as a target for this tab
                    selectedQueryKey = selectedItem.Tag as ObjectKey;
                }
            }
            #endregion

            #region 2. If we didn't have any query selected, use the default query view for this type

            // Fallback when nothing is selected; this reads _activeType, so RefreshControls(Type)
            // must have run first.
            if (selectedQueryKey == null)
            {
                //Try to find the default query attached to this type
                DynamicView defaultDynamicView = DynamicView.GetDefaultDynamicView(_activeType.ToString(), _activeType.FullName, true);
                    
                // A DataQualifier of 0 is treated as "no query attached", and the empty-query path
                // is taken.
                if (defaultDynamicView != null && defaultDynamicView.DataQualifier != 0)
                {
                    // The view's DataQualifier is used as the key value of a Query object.
                    selectedQueryKey = new ObjectKey(typeof(Query), defaultDynamicView.DataQualifier);
                }
            }
            #endregion

            #region 3. Process the current query object
            if (selectedQueryKey != null)
            {
                // The tab info is created as soon as a key exists, so if the lookup below returns
                // null the event still carries a tab info with no text.
                componentTabInfo = new ComponentTabInfo();
                IQuery query = ClientServerConnection.Instance.FindObject(selectedQueryKey) as IQuery;
                    
                if (query != null)
                {
                    componentTabInfo.TabText = query.Name;

                    // The target type is stored as a name string and resolved through TypeManager;
                    // if it does not resolve, the tab gets no image or ActiveType.
                    Type t = TypeManager.Instance[query.QueryTargetType];
                    if (t != null)
                    {
                        // The tab image is looked up in the component's image list by the
                        // component's object class name.
                        IClientComponent component = ClientComponentsManager.GetComponent(t, false);
                        if (component != null)
                            componentTabInfo.TabImage = component.ImageList.Images[component.ObjectClass.FullName];

                        // The tab's ActiveType comes from the query's target type, not from
                        // _activeType.
                        componentTabInfo.ActiveType = t;
                    }

                    // if there are parameters defined for the base query, fill them with values
                    if (!QueryParametersForm.DefineQueryParameters(null, null, query, false, out query))
                        return;
        
                    // Reaching here means DefineQueryParameters returned true and may have
                    // replaced query with a parameter-filled instance; a false result returns
                    // early and raises nothing. The cast requires the concrete Query type.
                    e = new FindEventArgs(((Query)query).QueryExpression);
                }
            }
            #endregion
            
            #region 4. No query defined, return empty query..

            // With no usable query, the navigation bar still receives an event, with a null
            // expression.
            if (e == null)
                e = new FindEventArgs(null);

            #endregion 4.

            e.TabInfo = tabInfo;
            e.ComponentTabInfo = componentTabInfo;
            // The navigation bar receives the event together with the requested tab and the
            // component tab info built above.
            _navigationBar.RaiseFind(e);
        }

        /// <summary>
        /// Refreshes all the controls on the quick filter.
        /// </summary>
        public void RefreshControls(Type type)
        {
            // Null is rejected here because the parameterless overload treats a null _activeType
            // as "nothing to show".
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            // The rebuild is skipped when the type is unchanged unless forced. For example, two
            // calls with the same type leave the second as a no-op; with ForceControlRefresh true
            // the list is rebuilt and the flag is reset, so it lasts for one refresh only.
            if (!this.ForceControlRefresh && (type == _activeType && _activeType != null))
            {
                return;
            }

            _activeType = type;
            RefreshControls();
            this.ForceControlRefresh = false;
        }
        /// <summary>
        /// Refreshes all the controls on the form.
        /// </summary>
        public void RefreshControls()
        {
            // Does nothing until a type has been chosen.
            if (_activeType == null)
            {
                return;
            }

            //Setting the new query button tooltip
            buttonNewQuery.ToolTipText = string.Format(CultureInfo.CurrentCulture, "{0} ({1})", Properties.Resources.CreateNewQuery, CoreUtilities.GetTranslatedNameFromType(_activeType));

            //Refresh the list of available queries for the selected type 
            listView.Items.Clear();
            DataTable dataTable;

            // Fetches only the Name and Description columns of Query rows whose QueryTargetType
            // equals the active type's full name; the using block disposes the collection. If the
            // result is not an IDataServiceCollection, the method returns with the list empty and
            // the toolbar left as it was.
            using (IDataServiceCollection queryCollection = ClientServerConnection.Instance.FindCollection(typeof(Query), "QueryTargetType = ? ", new object[] { _activeType.FullName }, new string[] { "Name", "Description" }) as IDataServiceCollection)
            {
                if (queryCollection == null)
                    return;

                dataTable = queryCollection.DataTable;

                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    // The row's key is stored as both the item name and its Tag, so Find,
                    // DeleteItem and UpdateItem can locate it later.
                    AddItem((string)dataTable.Rows[i]["Name"], dataTable.Rows[i]["Description"], DataServiceCollection.BuildObjectKey(dataTable.Rows[i], false));
                }
            }
            //Next, refresh the Instant Query list
            IDataQueryService dataQueryService = new DataQueryService();
            // Each descriptor returned for the active type becomes one instant-query entry.
            ICollection<DataDescriptor> dataDescriptors = dataQueryService.CreateDescriptors(_activeType);

            //Clear the items from the list
            buttonInstantQuery.DropDownItems.Clear();
            // Holds the default descriptor's button; if several descriptors report default, the
            // last one wins.
            ToolStripItem toMove = null;

            foreach (DataDescriptor details in dataDescriptors)
            {
                //Instant Query
                string itemText = dataQueryService.GetFetcherLabel(details);
                // The descriptor in Tag is what buttonInstantQueryItem_Click turns into a query.
                ToolStripItem item = new ToolStripButton(itemText, null, new EventHandler(buttonInstantQueryItem_Click));
                item.Tag = details;
                buttonInstantQuery.DropDownItems.Add(item);

                if (details.IsDefaultDescriptor())
                    toMove = item;
            }
            // The button is disabled when the active type yields no descriptors.
            buttonInstantQuery.Enabled = buttonInstantQuery.DropDownItems.Count > 0;
            if (buttonInstantQuery.DropDownItems.Count > 0)
            {
                //If any of the items is default - move it to the top
                if (toMove != null)
                {
                    buttonInstantQuery.DropDownItems.Remove(toMove);
                    buttonInstantQuery.DropDownItems.Insert(0, toMove);
                }

                // The first entry becomes the split button's default action. For example,
                // descriptors A, B (default) and C end up ordered B, A, C, with B default and
                // bold.
                buttonInstantQuery.DefaultItem = buttonInstantQuery.DropDownItems[0];
                // A new Font is built from the current one with only the Bold style.
                buttonInstantQuery.DefaultItem.Font = new Font(buttonInstantQuery.DefaultItem.Font, FontStyle.Bold);
            }
            else
                buttonInstantQuery.Enabled = false;

            // Short-circuit order means the license request to the server and the CanDo check run
            // only when a component, an operator and a NewExecutor exist. CanDo is asked about a
            // key with id int.MinValue, which stands for no particular object.
            IClientComponent component = ClientComponentsManager.GetComponent(_activeType);
            this.buttonNewQuery.Enabled = component != null
                                          && ClientComponentsManager.TheCurrentOperator != null
                                          && component.Executors["LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor"] != null
                                          && IsTypeLicensed(_activeType)
                                          && AppServerActivePartitionOk(_activeType)
                                          && ClientComponentsManager.TheCurrentOperator.CanDo(
                    component.GetType().ToString(),
                    component.ComponentType,
                    "LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor",
                    new ObjectKey(component.ObjectClass, int.MinValue));
        }

        /// <summary>
        /// Returns false only in an authorised multi-server environment when a GlobalOnly type
        /// meets a non-global active partition, or a Partitioned type meets a global one; every
        /// other combination returns true.
        /// </summary>
        private bool AppServerActivePartitionOk(Type selectedType)
        {
            // cannot exectute query on global database if the active partition of the operator is a "real" partition OR 
            // cannot execute query on partitioned database if the active partition of the operator is a "global" partition
            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized &&
                (DataUtilities.LocalityType(selectedType) == ConfigurableClassLocalityType.GlobalOnly &&
                 !CoreAppServerPartitions.GlobalPartitions.Contains(ClientComponentsManager.TheCurrentOperator.ActivePartition)
                 ||
                 DataUtilities.LocalityType(selectedType) == ConfigurableClassLocalityType.Partitioned &&
                 CoreAppServerPartitions.GlobalPartitions.Contains(ClientComponentsManager.TheCurrentOperator.ActivePartition)))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Asks the server's IConsentAuthority service; any exception, fault or non-bool result
        /// counts as not licensed.
        /// </summary>
        private bool IsTypeLicensed(Type t)
        {
            try
            {
                ServerResult serverResult = ClientServerConnection.Instance.ServiceRequest(typeof(IConsentAuthority).FullName, "IsTypeLicensed", new object[] { t.FullName });
                return serverResult.Exception == null && serverResult.Fault == null && ((serverResult.OperationResult as bool?) ?? false);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Clears the filter context, stamps the query with the navigation bar's active type and
        /// adds it to the Query component. Any non-empty verb runs the EditExecutor verb; a null or
        /// empty verb runs the component's default verb.
        /// </summary>
        private void ExecuteQueryVerb(IQuery query, string verb)
        {
            if (query != null)
            {
                IClientComponent component = ClientComponentsManager.GetComponent(typeof(Query));

                if (component != null)
                {
                    // make sure no filter context is active when next screen is created (otherwise things might be
                    // filtered on the context)
                    ContextManager.ActivateContext<IFilterContext>(null);

                    //Set the target type to be used for future use of the query
                    query.QueryTargetType = _navigationBar.ActiveType.FullName;

                    //Set this new query for the changeset and editor
                    component.DataObjects.Add(query);

                    if (!string.IsNullOrEmpty(verb))
                        component.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", new EventArgs());
                    else
                        component.ExecuteDefaultVerb();
                    
                }
                else if (_trace.TraceError)
                    Trace.WriteLine("Client component not installed" + _navigationBar.ActiveType.FullName);
            }
            else if (_trace.TraceError)
                Trace.WriteLine("Could not create the object");
        }

        /// <summary>
        /// Items are named by their key string; only the first match is removed, and an unknown key
        /// is ignored.
        /// </summary>
        private void DeleteItem(ObjectKey key)
        {
            ListViewItem[] searchItems = listView.Items.Find(key.ToString(), false);

            if (searchItems.Length <= 0)
                return;

            listView.Items.Remove(searchItems[0]);
        }

        /// <summary>
        /// The item name is the key string and the image index is 0; a DBNull description leaves no
        /// tooltip.
        /// </summary>
        private void AddItem(string name, object description, ObjectKey objectKey)
        {
            ListViewItem item = listView.Items.Add(objectKey.ToString(), name, 0);
            item.Tag = objectKey;

            if (!(description is DBNull))
                item.ToolTipText = (string)description;
        }

        /// <summary>
        /// Only Name and Description changes are applied, each read from the refetched object
        /// rather than from the event args.
        /// </summary>
        private void UpdateItem(IQuery searchObj, ObjectChangedEventArgs e)
        {
            ListViewItem[] searchItems = listView.Items.Find(searchObj.ObjectKey.ToString(), false);

            if (searchItems.Length <= 0)
                return;

            for (int i = 0; i < e.ChangedProperties.Length; i++)
            {
                LanneDex.CrossFire.Common.Core.PropertyChangedEventArgs p = e.ChangedProperties.GetValue(i) as LanneDex.CrossFire.Common.Core.PropertyChangedEventArgs;
                if (p.Property == "Name")
                {
                    searchItems[0].Text = searchObj.Name;
                }

                if (p.Property == "Description")
                {
                    searchItems[0].ToolTipText = searchObj.Description;
                }
            }
        }

        /// <summary>
        /// The sender is the new object's key; the object is fetched and added only if it targets
        /// the active type.
        /// </summary>
        private void Instance_ObjectCreated(object sender, EventArgs e)
        {
            ObjectKey objectKey = sender as ObjectKey;
            IQuery query = ClientServerConnection.Instance.FindObject(objectKey) as IQuery;
            if (query != null && query.QueryTargetType == _activeType.FullName)
            {
                BeginInvoke(new AddItemDelegate(AddItem), query.Name, query.Description, query.ObjectKey);
            }
        }

        /// <summary>
        /// Changes are applied only to queries of the active type; the original event args are
        /// passed on so that UpdateItem can see which properties changed.
        /// </summary>
        private void Instance_ObjectChanged(object sender, EventArgs e)
        {
            Query searchObj = ClientServerConnection.Instance.FindObject(sender as ObjectKey) as Query;
            if (searchObj != null && searchObj.QueryTargetType == _activeType.FullName)
            {
                BeginInvoke(new UpdateItemDelegate(UpdateItem), searchObj, e);
            }
        }

        /// <summary>
        /// No target-type check is made here; DeleteItem ignores keys that are not in the list.
        /// </summary>
        private void Instance_ObjectDeleted(object sender, EventArgs e)
        {
            ObjectKey objectKey = sender as ObjectKey;
            BeginInvoke(new DeleteDelegate(DeleteItem), objectKey);
        }

        /// <summary>
        /// Return runs Find, opening the result in a new tab.
        /// </summary>
        private void listView_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Find(TabInfo.NewTab);
            }
        }

        /// <summary>
        /// Double-click opens the selected query in the Query component's default verb; it does not
        /// run Find.
        /// </summary>
        private void listView_DoubleClick(object sender, MouseEventArgs e)
        {
            if (listView.SelectedItems.Count == 0)
            {
                return;
            }

            ListViewItem selectedItem = listView.SelectedItems[0];

            IClientComponent component = ClientComponentsManager.GetComponent(typeof(Query));
            if (component != null)
            {
                // make sure no filter context is active when next screen is created (otherwise things might be
                // filtered on the context)
                ContextManager.ActivateContext<IFilterContext>(null);
                component.DataObjectKeys.Add(selectedItem.Tag as ObjectKey);
                component.ExecuteDefaultVerb();
            }
        }

        /// <summary>
        /// The three registrations cover changes, creations and deletions, and each is filtered to
        /// the Query type.
        /// </summary>
        private void QuerySearch_Load(object sender, EventArgs e)
        {
            if (this.DesignMode)
            {
                return;
            }

            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), new string[] { typeof(Query).FullName }, Instance_ObjectChanged);
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs), new string[] { typeof(Query).FullName }, Instance_ObjectCreated);
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs), new string[] { typeof(Query).FullName }, Instance_ObjectDeleted);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container when it exists, then lets the base class dispose
            // the child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Ascending sorting keeps the list ordered by query name, and MultiSelect false lets Find
        /// and the mouse handlers read only SelectedItems[0].
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuerySearch));
            this.listView = new System.Windows.Forms.ListView();
            this.columnHeader = new System.Windows.Forms.ColumnHeader();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.buttonNewQuery = new System.Windows.Forms.ToolStripButton();
            this.buttonInstantQuery = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView
            // 
            this.listView.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader});
            resources.ApplyResources(this.listView, "listView");
            this.listView.FullRowSelect = true;
            this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listView.HideSelection = false;
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.ShowGroups = false;
            this.listView.ShowItemToolTips = true;
            this.listView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listView_KeyUp);
            this.listView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView_MouseClick);
            this.listView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView_DoubleClick);
            // 
            // columnHeader
            // 
            resources.ApplyResources(this.columnHeader, "columnHeader");
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonNewQuery,
            this.buttonInstantQuery});
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Name = "toolStrip";
            // 
            // buttonNewQuery
            // 
            this.buttonNewQuery.Image = global::LanneDex.CrossFire.Client.NavigationFramework.Properties.Resources.QueryNew;
            this.buttonNewQuery.Name = "buttonNewQuery";
            resources.ApplyResources(this.buttonNewQuery, "buttonNewQuery");
            this.buttonNewQuery.Click += new System.EventHandler(this.buttonNewQuery_Click);
            // 
            // buttonInstantQuery
            // 
            this.buttonInstantQuery.DropDownButtonWidth = 60;
            this.buttonInstantQuery.Image = global::LanneDex.CrossFire.Client.NavigationFramework.Properties.Resources.QueryInstant;
            resources.ApplyResources(this.buttonInstantQuery, "buttonInstantQuery");
            this.buttonInstantQuery.Name = "buttonInstantQuery";
            this.buttonInstantQuery.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            // 
            // QuerySearch
            // 
            this.Controls.Add(this.listView);
            this.Controls.Add(this.toolStrip);
            this.Name = "QuerySearch";
            resources.ApplyResources(this, "$this");
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Gets or sets a value indicating whether the controls in this widget will be refreshed regardless of whether the
        /// type has changed or not.
        /// </summary>
        /// <value>
        /// 	<see langword="true"/> if the controls are to be refreshed
        /// regardless state of whether the type has changed or not; otherwise it is <see langword="false"/>.
        /// </value>
        public bool ForceControlRefresh { get; set; }

        /// <summary>
        /// Creates an unsaved Query through the server connection and opens it with the edit verb.
        /// </summary>
        private void buttonNewQuery_Click(object sender, EventArgs e)
        {
            IQuery query = ClientServerConnection.Instance.CreateObject(typeof(Query)) as IQuery;

            ExecuteQueryVerb(query, "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor");
        }
        
        /// <summary>
        /// Builds an instant query from the descriptor stored in the clicked button's Tag and opens
        /// it with the default verb.
        /// </summary>
        private void buttonInstantQueryItem_Click(object sender, EventArgs e)
        {
            if (sender != null)
            {
                DataDescriptor details = ((ToolStripItem)sender).Tag as DataDescriptor;
                if (details != null)
                {
                    IQuery instantQuery = Query.CreateQuery(new QueryExpression(details, null));

                    ExecuteQueryVerb(instantQuery, null);
                }
            }
        }

        /// <summary>
        /// A right-click on a selected item adds its key to the Query component and shows that
        /// component's menu at the click point.
        /// </summary>
        private void listView_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;

            if (listView.SelectedItems.Count == 0)
                return;

            ListViewItem selectedItem = listView.SelectedItems[0];

            if (selectedItem == null)
                return;

            IClientComponent component = ClientComponentsManager.GetComponent(typeof(Query));
            if (component != null)
            {
                component.DataObjectKeys.Add(selectedItem.Tag as ObjectKey);
                component.ComponentMenu.Show(this.listView, e.Location);
            }
        }

    }
}
