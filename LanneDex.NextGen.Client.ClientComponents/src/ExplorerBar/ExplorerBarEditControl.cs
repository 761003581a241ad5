/*
 * Edits the explorer bar settings held by an IExplorerBarViewer: a list of groups, the items of
 * each category group, and a list of external applications with their paths and arguments. After
 * DataObject is set, the Load handler calls InitializeGroups. That method parses the stored Groups
 * XML into a "Main" data set, builds one tab with its own grid and data set for each category
 * group, and passes the external applications group to InitializeExternalApplications. Toolbar
 * handlers add and remove rows or whole groups in these data sets, and the grids stay bound to
 * them. On Saving, ValidateForm checks the external application rows; then every data set is
 * written back as XML into the data object's ExternalApplications and Groups strings, or the save
 * is cancelled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Client.ClientComponents.Properties;

using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using DataGridView = System.Windows.Forms.DataGridView;

namespace LanneDex.NextGen.Client.ClientComponents.ExplorerBar
{
    /// <summary>
    /// Component for editing View component
    /// </summary>
    public partial class ExplorerBarEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        /// <summary>
        /// Assigned only through DataObject. InitializeGroups and Saving both read it, so it must
        /// be set before the control loads.
        /// </summary>
        private IExplorerBarViewer _dataObject;
        /// <summary>
        /// Holds the ExternalApplications table that externalApplicationsGridView is bound to;
        /// InitializeExternalApplications reads its schema from a resource.
        /// </summary>
        private DataSet _externalApplicationsSet;
        /// <summary>
        /// Maps "Main" to the data set holding the Groups table, and each category group's key to
        /// that group's data set with its Category table. Dictionary.Add throws on a repeated key,
        /// so each key can be registered only once.
        /// </summary>
        private Dictionary<string, DataSet> _groupsSet;

        /// <summary>
        /// Constructor
        /// </summary>
        public ExplorerBarEditControl()
        {
            // Both collections exist before any handler runs; the grids are bound to them later,
            // when the control loads.
            _externalApplicationsSet = new DataSet();
            _groupsSet = new Dictionary<string, DataSet>();
            InitializeComponent();
            // Loading is deferred to Load because the data object is assigned after construction,
            // and InitializeGroups reads it.
            Load += new EventHandler(ExplorerBarEditControl_Load);
        }

        /// <summary>
        /// The load handler for ExplorerBarEditControl.
        /// </summary>
        private void ExplorerBarEditControl_Load(object sender, EventArgs e)
        {
            // The designer supplies no data object, so no data is loaded at design time.
            if (this.DesignMode)
            {
                return;
            }

            InitializeGroups();

            // Only the external applications grid gets this handler; the groups and category grids
            // keep the grid's default error behavior.
            externalApplicationsGridView.DataError += new DataGridViewDataErrorEventHandler(dataGridView_DataError);
        }

        #region error handling of datview

        /// <summary>
        /// Setting ThrowException to false stops the grid from throwing when a cell value cannot be
        /// converted or committed, and nothing is reported to the user.
        /// </summary>
        private void dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Suppress datagridview exception
            e.ThrowException = false;
        }

        #endregion

        #region internal/embedded application view and event handlers

        /// <summary>
        /// The grid row is mapped to its table row through the bound item, so a sorted grid edits
        /// the row it shows. InitializeExternalApplications wires this to CellDoubleClick.
        /// </summary>
        private void externalApplicationsGridView_CellContentClick(object sender,
            DataGridViewCellEventArgs e)
        {
            // Clicks on column or row headers arrive with a negative index and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            // Only text box columns are handled, and among them only the columns named FullPath
            // and TestButton.
            if (externalApplicationsGridView.Columns[e.ColumnIndex].CellType == typeof(DataGridViewTextBoxCell))
            {
                if (externalApplicationsGridView.Columns[e.ColumnIndex].Name == "FullPath")
                {
                    // The chosen file is written into the ApplicationPath field of the bound data
                    // row; cancelling the dialog leaves the row unchanged.
                    OpenFileDialog openFileDlg = new OpenFileDialog();
                    openFileDlg.Multiselect = false;

                    DialogResult result = openFileDlg.ShowDialog();

                    if (result == DialogResult.OK)
                    {
                        ((DataRowView)externalApplicationsGridView.Rows[e.RowIndex].DataBoundItem).Row[(int)ThirdPartyApplicationConfiguration.ApplicationPath]
                            = openFileDlg.FileName;
                    }

                }
                else if (externalApplicationsGridView.Columns[e.ColumnIndex].Name == "TestButton")
                {
                    // The path and arguments are read from the data row, not from the grid cells.
                    DataRow selectedRow = ((DataRowView)externalApplicationsGridView.Rows[e.RowIndex].DataBoundItem).Row;
                    string applicationName = selectedRow[(int)ThirdPartyApplicationConfiguration.ApplicationPath] as string;
                    string argText = selectedRow[(int)ThirdPartyApplicationConfiguration.Arguments] as string;
                    // An empty path skips the launch; the argument text may be empty.
                    if (applicationName.Length > 0)
                    {
                        try
                        {
                            // A Win32Exception, such as a path that cannot be started, is shown as
                            // an error message instead of propagating; no other exception type is
                            // caught here.
                            System.Diagnostics.Process.Start(applicationName, argText);
                        }
                        catch (System.ComponentModel.Win32Exception wEx)
                        {
                            MessageBoxOptions options = MessageBoxOptions.RightAlign;
                            // Right-to-left reading is added when the parent control lays out
                            // right to left; this needs the control to have a parent at this
                            // point.
                            if (this.Parent.RightToLeft == RightToLeft.Yes)
                            {
                                options |= MessageBoxOptions.RtlReading;
                            }
                            MessageBox.Show(wEx.Message, Resources.Error,
                                MessageBoxButtons.OK, MessageBoxIcon.Error,
                                MessageBoxDefaultButton.Button1, options);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Wired to CellContentClick in InitializeGroups. It acts only when a column's cell type is
        /// exactly DataGridTextBox, and it finds table rows by the grid's row index.
        /// </summary>
        private void groupsDataGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (groupsDataGrid.Columns[e.ColumnIndex].CellType == typeof(DataGridTextBox))
            {
                if (groupsDataGrid.Columns[e.ColumnIndex].Name == "Name")
                {
                    OpenFileDialog openFileDlg = new OpenFileDialog();
                    openFileDlg.Multiselect = false;

                    DialogResult result = openFileDlg.ShowDialog();

                    if (result == DialogResult.OK)
                    {
                        // The row is looked up by grid position, which matches the table only
                        // while the grid keeps table order.
                        _groupsSet["Groups"].Tables["Groups"].Rows[e.RowIndex][(int)ThirdPartyApplicationConfiguration.ApplicationPath]
                            = openFileDlg.FileName;
                    }

                }
                else if (groupsDataGrid.Columns[e.ColumnIndex].Name == "TestButton")
                {
                    string applicationName = _groupsSet["Groups"].Tables["Groups"].Rows[e.RowIndex][(int)ThirdPartyApplicationConfiguration.ApplicationPath] as string;
                    string argText = _groupsSet["Groups"].Tables["Groups"].Rows[e.RowIndex][(int)ThirdPartyApplicationConfiguration.Arguments] as string;
                    if (applicationName.Length > 0)
                    {
                        try
                        {
                            System.Diagnostics.Process.Start(applicationName, argText);
                        }
                        catch (System.ComponentModel.Win32Exception wEx)
                        {
                            MessageBoxOptions options = MessageBoxOptions.RightAlign;
                            if (this.Parent.RightToLeft == RightToLeft.Yes)
                            {
                                options |= MessageBoxOptions.RtlReading;
                            }
                            MessageBox.Show(wEx.Message, Resources.Error,
                                MessageBoxButtons.OK, MessageBoxIcon.Error,
                                MessageBoxDefaultButton.Button1, options);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A Reset arrives when the grid is rebound and its columns are regenerated, so headers and
        /// sizes are applied again. The columns follow the order in which InitializeGroups fills
        /// Groups rows: the enabled flag, the display name, then the key, which stays hidden.
        /// </summary>
        private void groupsDataGrid_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.Reset)
            {
                groupsDataGrid.Columns[0].HeaderText = Resources.Enabled;
                groupsDataGrid.Columns[1].HeaderText = Resources.Name;
                groupsDataGrid.Columns[2].Visible = false;
                groupsDataGrid.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                // The enabled column keeps a fixed width of 80 pixels, and the name column takes
                // the remaining width.
                groupsDataGrid.Columns[0].Width = 80;
                groupsDataGrid.Columns[0].Resizable = DataGridViewTriState.False;
                groupsDataGrid.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
        }

        /// <summary>
        /// On rebind this sets the name, full path and arguments headers, with starting widths of
        /// 100, 400 and 100 pixels.
        /// </summary>
        private void externalApplicationsGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.Reset)
            {
                externalApplicationsGridView.Columns[0].HeaderText = Resources.Name;
                externalApplicationsGridView.Columns[1].HeaderText = Resources.FullPath;
                externalApplicationsGridView.Columns[2].HeaderText = Resources.Arguments;
                externalApplicationsGridView.Columns[0].Width = 100;
                externalApplicationsGridView.Columns[1].Width = 400;
                externalApplicationsGridView.Columns[2].Width = 100;
            }
        }


        private void AddThirdPartyApp_Click(object sender, EventArgs e)
        {
            // A new row starts with an empty name, path and arguments, so ValidateForm rejects the
            // save until the name and path are filled in.
            _externalApplicationsSet.Tables["ExternalApplications"].Rows.Add(new object[] { "", "", "" });
        }

        private void removeThirdPartyApp_Click(object sender, System.EventArgs e)
        {
            DataGridViewSelectedRowCollection selectedRows = externalApplicationsGridView.SelectedRows;

            foreach (DataGridViewRow row in selectedRows)
            {
                // The grid row is mapped to its table row through the bound item.
                DataRow selectedRow = ((DataRowView)row.DataBoundItem).Row;

                // The data row is removed from the table, and the binding takes its grid row away
                // with it.
                _externalApplicationsSet.Tables["ExternalApplications"].Rows.Remove(selectedRow);
            }
        }

        #endregion

        #region group view and event handlers

        /// <summary>
        /// Runs for the Add button on a category tab. After a single confirmed selection it appends
        /// a row with these values: enabled set to true, the selection control's Text as the name,
        /// the selected object's type name, and the current tab's Tag, which is also the key in
        /// _groupsSet.
        /// </summary>
        private void AddCategoryItem_Click(object sender, EventArgs e)
        {
            SelectionControl selectionCtrl = new SelectionControl();
            selectionCtrl.FormHelpProvider = explorerBarHelpProvider;
            selectionCtrl.DialogType = SelectionControlType.SelectionControl | SelectionControlType.SelectionControl;
            selectionCtrl.ObjectsShown = false;
            selectionCtrl.EnableToolbar = false;
            selectionCtrl.EnableGroupButton = false;
            selectionCtrl.EnableObjectsButton = true;
            selectionCtrl.FormHelpProvider = new HelpProvider();
            selectionCtrl.FormErrorProvider = new ErrorProvider();
            selectionCtrl.MultiSelect = false;
            selectionCtrl.SetCollectionArgs(null);

            // Nothing is added when the dialog is cancelled or nothing is selected.
            if (DialogResult.OK == selectionCtrl.DoSelectionControl() && selectionCtrl.SelectedCount > 0)
            {
                string tag = selectionCtrl.Text;
                // The first selected item's Tag is expected to be an ObjectKey; its TypeFullName
                // becomes the row's object type.
                ObjectKey key = selectionCtrl[0].Tag as ObjectKey;

                _groupsSet[tabControl.SelectedTab.Tag.ToString()].Tables["Category"].Rows.Add(new object[] { true, tag,
                    key.TypeFullName, tabControl.SelectedTab.Tag.ToString()});
            }

            if (selectionCtrl != null)
            {
                // The selection control is disposed after the dialog closes, whether or not a row
                // was added.
                selectionCtrl.Dispose();
            }
        }

        /// <summary>
        /// Relies on ConstructCategoryView adding the grid before the toolbar, so the grid is
        /// Controls[0] of the selected tab page.
        /// </summary>
        private void RemoveCategoryItem_Click(object sender, EventArgs e)
        {
            TabPage selectedPage = tabControl.SelectedTab;
            DataGridView gridView = selectedPage.Controls[0] as DataGridView;
            if (gridView != null)
            {
                DataGridViewSelectedRowCollection selectedRows = gridView.SelectedRows;

                foreach (DataGridViewRow row in selectedRows)
                {
                    object catKey = tabControl.SelectedTab.Tag;
                    if (catKey != null)
                    {
                        // The table row is found by the grid row's position, which matches only
                        // while the grid keeps table order.
                        DataRow selectedRow = _groupsSet[catKey.ToString()].Tables["Category"].Rows[row.Index];

                        // Removing an item whose type is ApplicationServer needs confirmation. Any
                        // answer but Yes keeps that row, and the loop moves on to the next
                        // selected row.
                        if (selectedRow[(int)TranslateKeys.TranslateDataType].ToString() == typeof(ApplicationServer).FullName)
                        {
                            DialogResult result = MessageBox.Show(Resources.ConfirmDeletingApplicationServer,
                            Resources.Warning, MessageBoxButtons.YesNoCancel);

                            if (result != DialogResult.Yes)
                            {
                                continue;
                            }
                        }

                        _groupsSet[catKey.ToString()].Tables["Category"].Rows.Remove(selectedRow);
                    }
                }
            }
        }

        /// <summary>
        /// Shared by every category grid, with sender identifying the grid. The columns are
        /// enabled, name, object type and the group key; the key column stays hidden.
        /// </summary>
        private void CategoryGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.Reset)
            {
                DataGridView gridView = sender as DataGridView;
                if (gridView != null)
                {
                    gridView.Columns[0].HeaderText = Resources.Enabled;
                    gridView.Columns[1].HeaderText = Resources.Name;
                    gridView.Columns[2].HeaderText = Resources.ExplorerBarObjectType;
                    gridView.Columns[3].Visible = false;
                    gridView.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    gridView.Columns[0].Width = 80;
                    gridView.Columns[0].Resizable = DataGridViewTriState.False;
                    gridView.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    gridView.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                }
            }
        }

        /// <summary>
        /// The category name is used both as the tab title and as the _groupsSet key. A name that
        /// is already a key, including "Main" or a built-in key such as "Video", is rejected as a
        /// duplicate.
        /// </summary>
        private void AddGroup_Click(object sender, EventArgs e)
        {
            ExplorerBarCategory categoryDialog = new ExplorerBarCategory();
            if (categoryDialog.ShowDialog() == DialogResult.OK)
            {
                if (!_groupsSet.ContainsKey(categoryDialog.CategoryName))
                {
                    // The Groups row gets the name twice, once as display name and once as key,
                    // matching the three columns the Groups table is filled with.
                    _groupsSet["Main"].Tables["Groups"].Rows.Add(new object[] { categoryDialog.IsEnabled, 
                    categoryDialog.CategoryName, categoryDialog.CategoryName});

                    ConstructCategoryView(categoryDialog.CategoryName, categoryDialog.CategoryName);
                }
                else
                {
                    MessageBox.Show(Resources.DuplicateCategory, Resources.DuplicateCategoryError, MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// Each selected group row has its tab page removed first and then its row in the Groups
        /// table.
        /// </summary>
        private void RemoveGroup_Click(object sender, EventArgs e)
        {
            DataGridViewSelectedRowCollection selectedRows = groupsDataGrid.SelectedRows;

            foreach (DataGridViewRow row in selectedRows)
            {
                DataRow selectedRow = _groupsSet["Main"].Tables["Groups"].Rows[row.Index];
                string tabName = selectedRow["Name"].ToString();

                // The external applications group uses the designer page named
                // ExternalApplicationsPage, so that page is removed by its fixed name, and only
                // after a Yes answer.
                if (selectedRow["Key"].ToString() == "ExternalApplications")
                {
                    DialogResult result = MessageBox.Show(Resources.ConfirmDeletingExternalGroup,
                        Resources.Warning, MessageBoxButtons.YesNoCancel);

                    if (result == DialogResult.Yes)
                    {
                        tabControl.TabPages.RemoveByKey("ExternalApplicationsPage");
                        _groupsSet["Main"].Tables["Groups"].Rows.Remove(selectedRow);
                    }

                }
                else
                {
                    // Category tabs are named after the group's display name in
                    // ConstructCategoryView, so they are found by that name.
                    tabControl.TabPages.RemoveByKey(tabName);
                    _groupsSet["Main"].Tables["Groups"].Rows.Remove(selectedRow);
                }
            }
        }

        /// <summary>
        /// Builds the tab for one category group. It adds a toolbar with add and remove item
        /// buttons, a new data set with the Category schema registered in _groupsSet under catKey,
        /// and a grid bound to that data set's Category table that fills the page. The tab's Tag
        /// holds catKey, which the item handlers use to find the data set.
        /// </summary>
        private void ConstructCategoryView(string categoryName, string catKey)
        {
            // The button texts reuse the AddGroup and RemoveGroup strings from this control's
            // resources.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ExplorerBarEditControl));
            TabPage tabPage = new TabPage(categoryName);

            // The page copies its size and padding from the designer's General page.
            tabPage.Size = GeneralPane.Size;
            tabPage.Padding = GeneralPane.Padding;
            tabPage.Tag = catKey;

            ToolStrip toolStripGeneral = new ToolStrip();

            ToolStripButton AddCategoryItem = new ToolStripButton();
            AddCategoryItem.Image = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Add;
            AddCategoryItem.Name = categoryName + "_Add";
            AddCategoryItem.Text = resources.GetString("AddGroup.Text");
            AddCategoryItem.Click += new System.EventHandler(AddCategoryItem_Click);

            ToolStripButton RemoveCategoryItem = new ToolStripButton();
            RemoveCategoryItem.Image = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Remove;
            RemoveCategoryItem.Name = categoryName + "_Remove"; 
            RemoveCategoryItem.Text = resources.GetString("RemoveGroup.Text");
            RemoveCategoryItem.Click += new System.EventHandler(RemoveCategoryItem_Click);

            toolStripGeneral.GripStyle = ToolStripGripStyle.Hidden;
            // The new toolbar takes its location and size from the designer's external
            // applications toolbar.
            toolStripGeneral.Location = toolStrip.Location;
            toolStripGeneral.Size = toolStrip.Size;
            toolStripGeneral.Items.AddRange(new ToolStripItem[] { AddCategoryItem, RemoveCategoryItem });
            toolStripGeneral.Name = categoryName;

            DataSet categorySet = new DataSet(categoryName);
            categorySet.ReadXmlSchema(new XmlTextReader(new System.IO.StringReader(Resources.Category)));

            // Dictionary.Add throws if catKey is already present, so callers must pass a key that
            // is not yet registered.
            _groupsSet.Add(catKey, categorySet);

            var gridView = new DataGridView();
            gridView.AllowUserToAddRows = false;
            gridView.AllowUserToDeleteRows = false;
            gridView.AllowUserToResizeColumns = true;
            gridView.AllowUserToResizeRows = false;
            gridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
            gridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridView.Name = categoryName;
            gridView.MultiSelect = false;
            gridView.RowHeadersVisible = true;
            gridView.ShowEditingIcon = false;
            gridView.Size = groupsDataGrid.Size;
            // The grid binds to the data set just registered, so rows added to its Category table
            // later appear in this grid.
            gridView.DataSource = _groupsSet[catKey].Tables["Category"];
            gridView.Dock = DockStyle.Fill;
            gridView.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(CategoryGridView_DataBindingComplete);

            tabPage.Name = categoryName;
            // The grid is added before the toolbar so it becomes Controls[0];
            // RemoveCategoryItem_Click depends on that order.
            tabPage.Controls.Add(gridView);
            tabPage.Controls.Add(toolStripGeneral);

            tabControl.Controls.Add(tabPage);
        }

        /// <summary>
        /// Loads the stored external applications list and binds it to the designer grid; name
        /// becomes the tab title. The schema is read first, so an empty stored string still yields
        /// an empty table with the right columns.
        /// </summary>
        private void InitializeExternalApplications(string name)
        {
            _externalApplicationsSet.ReadXmlSchema(new XmlTextReader(new System.IO.StringReader(Resources.ThirdPartyApps)));

            string apps = _dataObject.ExternalApplications;
            // An empty string leaves the table empty; any other value is read as XML onto the
            // schema's tables.
            if (apps.Length > 0)
            {
                _externalApplicationsSet.ReadXml(new XmlTextReader(new System.IO.StringReader(apps)));
            }

            // The title is set only while the designer page is still in the tab control.
            if (tabControl.Controls.ContainsKey("ExternalApplicationsPage"))
            {
                tabControl.Controls["ExternalApplicationsPage"].Text = name;
            }

            externalApplicationsGridView.DataSource = _externalApplicationsSet.Tables["ExternalApplications"];
            // The handlers are attached on every call, once for each external applications row
            // found by InitializeGroups.
            externalApplicationsGridView.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(externalApplicationsGridView_DataBindingComplete);
            externalApplicationsGridView.CellDoubleClick += new DataGridViewCellEventHandler(externalApplicationsGridView_CellContentClick);
        }

        /// <summary>
        /// Fills the Main data set from the stored Groups string, or with four default groups when
        /// that string is empty. It then builds a tab for each category group in row order and
        /// binds the groups grid last.
        /// </summary>
        private void InitializeGroups()
        {
            // Main is created only when no data set has been registered yet.
            if (_groupsSet.Count == 0)
            {
                DataSet mainSet = new DataSet("Main");
                _groupsSet.Add(mainSet.DataSetName, mainSet);
            }

            // Read the groups schema
            _groupsSet["Main"].ReadXmlSchema(new XmlTextReader(new System.IO.StringReader(Resources.Groups)));

            string explorerBarCategoryConfig = _dataObject.Groups;
            bool externalAppsEnabled = false;

            if (explorerBarCategoryConfig.Length > 0)
            {
                // Parse categories
                // This expects the groups with categories first all with opening and closing tag
                // then class categories
                int firstGroupsIndex = explorerBarCategoryConfig.LastIndexOf("</Groups>");
                // Everything up to and including the last closing Groups tag is the groups list.
                // Adding 9, the tag's length, keeps the tag, so with the tag at position 200 the
                // first 209 characters are read as groups and the rest become categoryString. If
                // no such tag exists past position 0, nothing is parsed and the groups list stays
                // empty.
                if (firstGroupsIndex > 0)
                {
                    string parsedGroups = explorerBarCategoryConfig.Substring(0, firstGroupsIndex + 9);

                    _groupsSet["Main"].ReadXml(new XmlTextReader(new System.IO.StringReader(parsedGroups)));

                    // Get the rest of the categories
                    int lastGroupsIndex = parsedGroups.Length;
                    string categoryString = explorerBarCategoryConfig.Substring(lastGroupsIndex);

                    // Load the categories
                    foreach (DataRow row in _groupsSet["Main"].Tables["Groups"].Rows)
                    {
                        if (row["Key"].ToString() == "ExternalApplications")
                        {
                            // The external applications group has no category data set. It reuses
                            // the designer page and is flagged so that page is kept.
                            InitializeExternalApplications(row["Name"].ToString());
                            externalAppsEnabled = true;
                        }
                        else
                        {
                            // Each group searches every block from its start.
                            lastGroupsIndex = 0;
                            string catKey = "<Key>" + row["Key"].ToString() + "</Key>";
                            ConstructCategoryView(row["Name"].ToString(), row["Key"].ToString());

                            if (categoryString.Length > 0)
                            {
                                // Splitting on the opening tag text drops that text from each
                                // piece, so it is put back before parsing. The first piece
                                // containing this group's Key element past its first character is
                                // loaded, and the search stops there. For example, the piece
                                // containing <Key>Video</Key> is read into the Video data set.
                                string[] categories = categoryString.Split(new string[] { "<Categories" }, StringSplitOptions.RemoveEmptyEntries);
                                foreach (string cat in categories)
                                {
                                    int keyIndex = cat.IndexOf(catKey, lastGroupsIndex);
                                    if (keyIndex > 0)
                                    {
                                        ParseXMLCategries(row["Name"].ToString(), row["Key"].ToString(), "<Categories " + cat);
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // When no category blocks are stored, the three built-in groups
                                // get their default item lists; any other group's tab stays empty.
                                if (row["Key"].ToString() == "NonHardwareStatus")
                                {
                                    ParseXMLCategries(Resources.NonHardwareStatus, row["Key"].ToString(), Resources.DefaultNonHardwareItems_dataload);
                                }
                                else if (row["Key"].ToString() == "HardwareStatus")
                                {
                                    ParseXMLCategries(Resources.HardwareStatus, row["Key"].ToString(), Resources.DefaultHardwareStatusItems_dataload);
                                }
                                else if (row["Key"].ToString() == "Video")
                                {
                                    ParseXMLCategries(Resources.Video, row["Key"].ToString(), Resources.DefaultVideoItems_dataload);
                                }
                            }
                        }
                    }
                }

                // Make sure the external tag remains, if not remove it from the tabcontrol
                if ((!externalAppsEnabled) && (tabControl.Controls.ContainsKey("ExternalApplicationsPage")))
                {
                    tabControl.Controls.RemoveByKey("ExternalApplicationsPage");
                }
            }
            else
            {
                // With nothing stored, four enabled groups are added in this order, each with a
                // resource display name and a fixed key.
                _groupsSet["Main"].Tables["Groups"].Rows.Add(new object[] { true, Resources.NonHardwareStatus, "NonHardwareStatus" });
                _groupsSet["Main"].Tables["Groups"].Rows.Add(new object[] { true, Resources.HardwareStatus, "HardwareStatus" });
                _groupsSet["Main"].Tables["Groups"].Rows.Add(new object[] { true, Resources.Video, "Video" });
                _groupsSet["Main"].Tables["Groups"].Rows.Add(new object[] { true, Resources.ExternalApplications, "ExternalApplications" });

                // The external applications page is named first, then the three category tabs are
                // built and filled with their default items.
                InitializeExternalApplications(Resources.ExternalApplications);
                ConstructCategoryView(Resources.NonHardwareStatus, "NonHardwareStatus");
                ConstructCategoryView(Resources.HardwareStatus, "HardwareStatus");
                ConstructCategoryView(Resources.Video, "Video");

                // Load the default category items
                ParseXMLCategries(Resources.NonHardwareStatus, "NonHardwareStatus", Resources.DefaultNonHardwareItems_dataload);
                ParseXMLCategries(Resources.HardwareStatus, "HardwareStatus", Resources.DefaultHardwareStatusItems_dataload);
                ParseXMLCategries(Resources.Video, "Video", Resources.DefaultVideoItems_dataload);
            }

            // The grid is bound only after every row is loaded, and its handlers are attached
            // here.
            groupsDataGrid.DataSource = _groupsSet["Main"].Tables["Groups"];
            groupsDataGrid.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(groupsDataGrid_DataBindingComplete);
            groupsDataGrid.CellContentClick += new DataGridViewCellEventHandler(groupsDataGrid_CellContentClick);
        }

        /// <summary>
        /// Returns docXML with the name field of each item replaced by its translation. Each child
        /// of the root element is treated as an item, and its child at position
        /// TranslateKeys.TranslateName holds a resource name. That name is looked up in
        /// ExplorerBarViewControl's resources for the current UI culture.
        /// </summary>
        private string TranslatedNames(string docXML)
        {
            string translatedXml = string.Empty;
            string translatedName = string.Empty;
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(ExplorerBarViewControl));

            // Create a new XML Document using any well formed XML
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(docXML);

            foreach (XmlNode nd in doc.DocumentElement)
            {
                try
                {
                    translatedName = resources.GetString(nd.ChildNodes[(int)TranslateKeys.TranslateName].InnerText, CultureInfo.CurrentUICulture);

                    // A missing or empty translation, or any exception from the lookup, keeps the
                    // original text, so unknown names pass through unchanged.
                    if (translatedName == null || translatedName.Length == 0)
                    {
                        translatedName = nd.ChildNodes[(int)TranslateKeys.TranslateName].InnerText;
                    }
                }
                catch (Exception)
                {
                    translatedName = nd.ChildNodes[(int)TranslateKeys.TranslateName].InnerText;
                }

                nd.ChildNodes[(int)TranslateKeys.TranslateName].InnerText = translatedName;
            }

            translatedXml = doc.OuterXml;

            return translatedXml;
        }
        
        /// <summary>
        /// Reads an item block into the data set registered under key, after translating the names.
        /// The Category schema is read again first so ReadXml maps the block onto the Category
        /// table; empty text adds nothing. The key must already have been registered by
        /// ConstructCategoryView.
        /// </summary>
        private void ParseXMLCategries(string name, string key, string text)
        {
            _groupsSet[key].ReadXmlSchema(new XmlTextReader(new System.IO.StringReader(Resources.Category)));
            if (text.Length > 0)
            {
                _groupsSet[key].ReadXml(new XmlTextReader(new System.IO.StringReader(TranslatedNames(text))));
            }
        }

        #endregion

        #region validation

        /// <summary>
        /// Checks each external applications row and stops at the first one whose trimmed name or
        /// path is empty. For example, a path of three spaces trims to an empty string and fails.
        /// The same message is shown for either field, and an empty list passes.
        /// </summary>
        private bool ValidateForm()
        {
            string name = "";
            string fullpath = "";

            // ensure the items within the cells are committed to the datasource
            externalApplicationsGridView.EndEdit();

            foreach (DataGridViewRow row in externalApplicationsGridView.Rows)
            {
                // The cells are read by the same column positions that index the data table's
                // columns.
                name = row.Cells[(int)ThirdPartyApplicationConfiguration.ApplicationName].Value as string;
                fullpath = row.Cells[(int)ThirdPartyApplicationConfiguration.ApplicationPath].Value as string;

                if (name != null)
                {
                    name = name.Trim();
                }

                if (fullpath != null)
                {
                    fullpath = fullpath.Trim();
                }

                if (string.IsNullOrEmpty(name))
                {
                    MessageBox.Show(Resources.ExplorerBarObjectInvalid, Resources.ExplorerBarObjectInvalidTitle);
                    return false;
                }
                if (string.IsNullOrEmpty(fullpath))
                {
                    MessageBox.Show(Resources.ExplorerBarObjectInvalid, Resources.ExplorerBarObjectInvalidTitle);
                    return false;
                }
            }

            return true;
        }

        #endregion

        #region IClientComponentControlBuilder Members

        /// <summary>
        /// <para>Returns the help namespace of the current component.</para>
        /// </summary>
        public string HelpNameSpace
        {
            get
            {
                return Utility.GetHelpNameSpace(@"help\MainHelp.chm");
            }
        }

        /// <summary>
        /// <para>Returns the help keyword of the current component.</para>
        /// </summary>
        public string HelpKeyWord
        {
            get { return "DataViews.chm::/The_Explorer_Bar.htm"; }
        }

        /// <summary>
        /// The behavior of the component.
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                // Each get builds a new behavior object that hides the default controls and the
                // save-and-new option.
                ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
                behavior.ShowDefaultControls = false;
                behavior.Title = Resources.ExplorerBarDisplayName;
                behavior.ShowSaveAndNew = false;
                return behavior;
            }

        }

        /// <summary>
        /// Returns the form's BindingSource.
        /// </summary>
        public BindingSource ComponentBindingSource
        {
            get
            {
                return explorerBarBindingSource;
            }
        }

        /// <summary>
        /// Returns the forms ErrorProvider.
        /// </summary>
        public ErrorProvider ComponentErrorProvider
        {
            get { return explorerBarErrorProvider; }
        }

        /// <summary>
        /// Returns the forms HelpProvider.
        /// </summary>
        public HelpProvider ComponentHelpProvider
        {
            get { return explorerBarHelpProvider; }
        }

        /// <summary>
        /// returns the forms ToolTip.
        /// </summary>
        public ToolTip ComponentToolTip
        {
            get { return explorerBarToolTip; }
        }

        /// <summary>
        /// Gets or sets the DataObject.
        /// </summary>
        public IDataServiceObject DataObject
        {
            get { return _dataObject; }
            set
            {
              // A value that does not implement IExplorerBarViewer leaves _dataObject null, while
              // the binding source still receives the value.
              _dataObject = value as IExplorerBarViewer;
              explorerBarBindingSource.DataSource = value;
            }
        }

        #endregion 

        #region IClientComponentControlEvents Members

        /// <summary>
        /// Edits are serialized only after ValidateForm passes. Otherwise the save is cancelled
        /// through the event arguments, and the data object keeps its previous strings.
        /// </summary>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            if (ValidateForm())
            {
                // Pending cell edits are committed so they reach the tables before the XML is
                // written.
                externalApplicationsGridView.EndEdit();
                groupsDataGrid.EndEdit();

                // AcceptChanges marks every row unchanged and drops deleted rows before GetXml
                // writes the current rows.
                _externalApplicationsSet.AcceptChanges();
                _dataObject.ExternalApplications = _externalApplicationsSet.GetXml();

                StringBuilder groupString = new StringBuilder();

                // Every registered data set, Main and each category, is appended in dictionary
                // enumeration order into one string. InitializeGroups later splits that string at
                // the last closing Groups tag.
                foreach (var dataSet in _groupsSet.Values)
                {
                    dataSet.AcceptChanges();
                    groupString.Append(dataSet.GetXml());
                }

                _dataObject.Groups = groupString.ToString();
            }
            else
            {
                // Cancelling here stops the save, and the user's edits stay in the grids for
                // correction.
                args.CancelArgs.Cancel = true;
            }

        }

        /// <summary>
        /// Nothing is done after a save, or when the edit is cancelled.
        /// </summary>
        public void Saved(object sender, SaveObjectEventArgs args)
        {

        }

        public void Canceled(object sender, EventArgs args)
        {

        }

        #endregion
    }
}
