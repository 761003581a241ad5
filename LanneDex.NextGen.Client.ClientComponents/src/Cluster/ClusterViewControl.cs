/*
 * Shows a read-only status page for one cluster. On Load it clears the controller grid and fills a
 * two-row cluster status list from the held ICluster. It then asks the server for every
 * iStarController whose ClusterID equals the cluster's ObjectID, writes one grid row per
 * controller, and fills the detail list from the first row's controller. DataObject must be set
 * before Load, since every fill step reads _dataObject. The interface members give the host a
 * cached form behavior, the help provider, the tool tip and fixed help strings, and return null
 * for the binding source and error provider.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Resources;
using System.Windows.Forms;
using DataGridView = System.Windows.Forms.DataGridView;


namespace LanneDex.NextGen.Client.ClientComponents.Cluster
{
    /// <summary>
    /// Read-only status view of one cluster and its controllers. The grid, the cluster list and the
    /// detail list are all filled once, on Load, from the object held in DataObject.
    /// </summary>
    public class ClusterViewControl : UserControl, IClientComponentControlBuilder, IClientComponentTabSupport
    {
        #region Public Methods
        /// <summary>
        /// Only the controls are built here and no data is read, so the host can assign DataObject
        /// after construction and before the control is first shown.
        /// </summary>
        public ClusterViewControl()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Called when the control is invoked.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data indicating the operation/event.</param>
        private void ClusterViewControl_Load(object sender, EventArgs e)
        {
            // InitializeComponent wires this handler to Load, and it is the only caller of
            // initialClustersStatus, so the view shows the data as it was when the control was
            // first loaded.
            this.initialClustersStatus();
        }
        #endregion

        /// <summary>
        /// Precondition: DataObject must already hold an ICluster, because both the cluster list
        /// and the controller query read _dataObject directly.
        /// </summary>
        private void initialClustersStatus()
        {
            // Clearing first means a second call replaces the rows instead of appending
            // duplicates.
            this.dataGridViewControllersStatus.Rows.Clear();
            this.PopulateClusterStatus();

            // The "?" placeholder takes its value from wReplace by position, so the clause and the
            // array must keep the same order and count.
            string wClause = "ClusterID = ?";
            // The cluster's ObjectID is the only filter, so every controller stored with this
            // ClusterID is listed, in the order the collection yields them.
            object[] wReplace = new object[] { _dataObject.ObjectID };
            // The result is cast with "as", so a result of any other type becomes null and takes
            // the early return below.
            IDataServiceCollection wICollection = ClientServerConnection.Instance.FindCollection(typeof(iStarController), wClause, wReplace) as IDataServiceCollection;

            // With no collection, the grid stays empty while the cluster list has already been
            // refilled, and the detail list is left as it was.
            if (wICollection == null)
                return;

            // The foreach casts each element to iStarController, so an element of another type
            // throws InvalidCastException and stops the fill partway.
            foreach (iStarController wcontroller in wICollection)
            {
                DataGridViewRow wRow = new DataGridViewRow();
                // The controller is kept on the row so that row 0 can be turned back into an
                // iStarController for the detail list below.
                wRow.Tag = wcontroller;
                // A new DataGridViewRow has no cells until CreateCells adds one per grid column.
                // The Cells[column.Index] lookups below depend on that, and without it they would
                // throw.
                wRow.CreateCells(this.dataGridViewControllersStatus);

                // The cluster name is repeated on every row, so each row identifies its cluster on
                // its own.
                wRow.Cells[ClusterNameColumn.Index].Value = _dataObject.Name;
                wRow.Cells[ControllerNameColumn.Index].Value = wcontroller.Name;

                // With DHCP the configured address is not the one in use, so the address the
                // controller reports is shown instead.
                if (wcontroller.UseDHCP)
                {
                    wRow.Cells[IPAddress.Index].Value = wcontroller.IPAddress1Status;
                }
                else
                {
                    wRow.Cells[IPAddress.Index].Value = wcontroller.IPAddress;
                }

                // The second address follows the same rule, using its own DHCP flag.
                if (wcontroller.UseDHCP2)
                {
                    wRow.Cells[IPAddress2.Index].Value = wcontroller.IPAddress2Status;
                }
                else
                {
                    wRow.Cells[IPAddress2.Index].Value = wcontroller.IPAddress2;
                }                  

                // Primary is tested first, so a controller whose ID matches both cluster IDs shows
                // as primary. A controller matching neither gets an empty type cell.
                if (wcontroller.ObjectID == _dataObject.PrimaryControllerID)
                {
                    // Properties.Resources returns the localized text for the current UI culture,
                    // unlike the hard-coded English labels in the two lists.
                    wRow.Cells[TypeColumn.Index].Value = Properties.Resources.PrimaryController;
                }
                else if (wcontroller.ObjectID == _dataObject.SecondaryControllerID)
                {
                    wRow.Cells[TypeColumn.Index].Value = Properties.Resources.SecondaryController;
                }
                else
                {
                    wRow.Cells[TypeColumn.Index].Value = String.Empty;
                }

                // Each status is stored as its ToString text, so these cells hold strings rather
                // than the status values themselves.
                wRow.Cells[CommPathColumn.Index].Value = wcontroller.CommunicationsPathStatus.ToString();
                wRow.Cells[CommStateColumn.Index].Value = wcontroller.CommunicationStateStatus.ToString();
                wRow.Cells[ConnPathColumn.Index].Value = wcontroller.ConnectionPathStatus.ToString();
                // "D" prints an integer in plain decimal, so a count of 3 shows as "Boards:3".
                wRow.Cells[BoardsStateColumn.Index].Value = String.Format("Boards:{0:D}", wcontroller.NumberOfACMStatus);
                wRow.Cells[PanelStateColumn.Index].Value = wcontroller.PanelStateStatus.ToString();
                wRow.Cells[FirmwareVersionColumn.Index].Value = wcontroller.FirmwareVersionStatus.ToString();
                wRow.Cells[BoardTypeColumn.Index].Value = wcontroller.ActualBoardTypeStatus.ToString();

                // The row already holds its cells and Tag when added, so the grid gets a finished
                // row in a single Add.
                this.dataGridViewControllersStatus.Rows.Add(wRow);
            }

            // Only the first controller gets a detail view, and only when at least one row was
            // added.
            if (this.dataGridViewControllersStatus.Rows.Count > 0)
            {
                // Selecting row 0 highlights the controller whose values fill the detail list.
                this.dataGridViewControllersStatus.Rows[0].Selected = true;
                // The Tag is read back with "as", so a Tag that is not an iStarController gives
                // null, and PopulateControllerDetail then returns without changing the detail
                // list.
                this.PopulateControllerDetail((this.dataGridViewControllersStatus.Rows[0].Tag as iStarController));
            }
        }

        /// <summary>
        /// Each item carries a label and a value, matching the list's two column headers.
        /// </summary>
        private void PopulateClusterStatus()
        {
            // Clearing first keeps the list at exactly two items each time this runs.
            this.listViewClusterStatus.Items.Clear();

            // One array is reused for both items, and each new ListViewItem is built from its
            // current contents.
            string[] wSubItems = new string[2];

            // The labels are fixed English strings, while the column headers come from the
            // resource file.
            wSubItems[0] = "Primary communication status";
            wSubItems[1] = _dataObject.PrimaryCommunicationStatus.ToString();
            // ListViewItem takes the first string as the item text and the rest as subitems. The
            // strings are read when the item is built, so overwriting the array afterwards leaves
            // this item as it is.
            ListViewItem wLV = new ListViewItem(wSubItems);
            this.listViewClusterStatus.Items.Add(wLV);

            wSubItems[0] = "Secondary communication status";
            wSubItems[1] = _dataObject.SecondaryCommunicationStatus.ToString();
            wLV = new ListViewItem(wSubItems);
            this.listViewClusterStatus.Items.Add(wLV);        
        }

        /// <summary>
        /// A null controller returns before the clear, so any earlier detail rows stay visible.
        /// </summary>
        private void PopulateControllerDetail(iStarController istarController)
        {
            if (istarController == null)
                return;

            // The clear comes after the null check, so the list is replaced only when a controller
            // is given.
            this.listViewControllerDetail.Items.Clear();

            // The first item fills only slots 0 and 1, and slots 2 and 3 are still null when it is
            // built. Each later item fills all four slots as an "available" and "total" pair.
            string[] wSubItems = new string[4];

            wSubItems[0] = "Current Personnel records";
            // "G" is the general numeric format, giving the shortest plain form of the value.
            wSubItems[1] = String.Format("{0:G}", istarController.CurrentPersonalRecordsStatus);
            // This item is built from the array while slots 2 and 3 are still null, so its third
            // and fourth columns get no text from the array.
            ListViewItem wLV = new ListViewItem(wSubItems);
            this.listViewControllerDetail.Items.Add(wLV);

            wSubItems[0] = "Available ram size";
            // Every value in this list is formatted with "{0:G}" on its own, so each one shows as
            // its value's general form.
            wSubItems[1] = String.Format("{0:G}", istarController.AvailableRAMSizeStatus);
            wSubItems[2] = "Ram size";
            wSubItems[3] = String.Format("{0:G}", istarController.RAMSizeStatus);
            wLV = new ListViewItem(wSubItems);
            this.listViewControllerDetail.Items.Add(wLV);

            wSubItems[0] = "Available program ram size";
            wSubItems[1] = String.Format("{0:G}", istarController.AvailableProgramRAMSizeStatus);
            wSubItems[2] = "Program ram size";
            wSubItems[3] = String.Format("{0:G}", istarController.ProgramRAMSizeStatus);
            wLV = new ListViewItem(wSubItems);
            this.listViewControllerDetail.Items.Add(wLV);

            wSubItems[0] = "Available database ram size";
            wSubItems[1] = String.Format("{0:G}", istarController.AvailableDatabaseRAMSizeStatus);
            wSubItems[2] = "Database ram size";
            wSubItems[3] = String.Format("{0:G}", istarController.DatabaseRAMSizeStatus);
            wLV = new ListViewItem(wSubItems);
            this.listViewControllerDetail.Items.Add(wLV);
        }

        #region IClientComponentControlBuilder Members

        /// <summary>
        /// Behavior for the client component.
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                // The behavior is built once and cached, so every caller gets the same instance,
                // including any changes made to it.
                if (_behavior != null)
                    return _behavior;

                // These flags are set only on the first read. Because the cached instance is
                // returned afterwards, a change a caller makes to it persists for later callers.
                _behavior = new ClientComponentFormBehavior();
                _behavior.Sizable = false;
                _behavior.ShowDefaultControls = true;
                _behavior.ShowToolBar = true;
                _behavior.ShowSaveAndNew = false;
                _behavior.PartitionEnabled = true;

                return _behavior;
            }
        }

        /// <summary>
        /// Autofilter control used in filter mode.
        /// </summary>
        public BindingSource ComponentBindingSource
        {
            // This view has no binding source, so null is returned.
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Error provider control used for tracking errors.
        /// </summary>
        public ErrorProvider ComponentErrorProvider
        {
            // Nothing on this view is validated, so there is no error provider.
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Help provider control.
        /// </summary>
        public HelpProvider ComponentHelpProvider
        {
            get
            {
                // The provider is created in InitializeComponent, so it is available as soon as
                // the constructor returns.
                return this.ClusterHelpProvider;
            }
        }

        /// <summary>
        /// Tool Tip control.
        /// </summary>
        public ToolTip ComponentToolTip
        {
            get
            {
                // The tool tip was created with the components container, so Dispose releases it
                // through that container.
                return this.ClusterToolTip;
            }
        }

        /// <summary>
        /// Object being currently shown by the client component.
        /// </summary>
        public IDataServiceObject DataObject
        {
            get
            {
                // This returns null until an ICluster is assigned, and also after any value of
                // another type is assigned.
                return _dataObject;
            }

            set
            {
                // Any object that is not an ICluster is stored as null.
                _dataObject = value as ICluster;
            }
        }

        /// <summary>
        /// Helpkeyword.
        /// </summary>
        public string HelpKeyWord
        {
            get
            {
                // The same fixed keyword is returned for every cluster this control shows.
                return "iSTARController.chm::/iSTAR_Controller.htm";
            }
        }

        /// <summary>
        /// Helpnamespace.
        /// </summary>
        public string HelpNameSpace
        {
            get
            {
                // The namespace is worked out on every read by passing the relative help path to
                // Utility.GetHelpNameSpace, and it is not cached.
                return Utility.GetHelpNameSpace("help\\MainHelp.chm");
            }
        }

        /// <summary>
        /// This method is called when the control gets activated or loses activation.
        /// </summary>
        /// <param name="activated">Bool value for status.</param>
        public void OnControlActivatedChanged(bool activated)
        {
        }

        #endregion

        #region IDisposable

        /// <summary>
        /// With disposing false, only the base class runs, and the managed container is left alone.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the ToolTip created in InitializeComponent.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            // The base call runs in both cases and disposes the child controls added to this
            // control.
            base.Dispose(disposing);
        }

        #endregion      

        #region Component Designer generated code

        /// <summary>
        /// Builds the control tree with layout suspended, applies text and layout to each control
        /// from the resource file, and hooks Load. The grid is read-only and has no user add or
        /// delete rows. The order of columns in AddRange fixes each column's Index, which the row
        /// fill uses.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClusterViewControl));
            this.TabControl = new System.Windows.Forms.TabControl();
            this.ControllerStatusPage = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listViewClusterStatus = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.groupBoxControllerDetail = new System.Windows.Forms.GroupBox();
            this.listViewControllerDetail = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.groupBoxControllersStatus = new System.Windows.Forms.GroupBox();
            this.dataGridViewControllersStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.ClusterNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ControllerNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IPAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IPAddress2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TypeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CommPathColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CommStateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ConnPathColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BoardsStateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PanelStateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FirmwareVersionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BoardTypeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClusterHelpProvider = new System.Windows.Forms.HelpProvider();
            this.ClusterToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.TabControl.SuspendLayout();
            this.ControllerStatusPage.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxControllerDetail.SuspendLayout();
            this.groupBoxControllersStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewControllersStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.ControllerStatusPage);
            resources.ApplyResources(this.TabControl, "TabControl");
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedIndex = 0;
            // 
            // ControllerStatusPage
            // 
            this.ControllerStatusPage.Controls.Add(this.groupBox1);
            this.ControllerStatusPage.Controls.Add(this.groupBoxControllerDetail);
            this.ControllerStatusPage.Controls.Add(this.groupBoxControllersStatus);
            resources.ApplyResources(this.ControllerStatusPage, "ControllerStatusPage");
            this.ControllerStatusPage.Name = "ControllerStatusPage";
            this.ControllerStatusPage.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listViewClusterStatus);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // listViewClusterStatus
            // 
            this.listViewClusterStatus.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listViewClusterStatus.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6});
            resources.ApplyResources(this.listViewClusterStatus, "listViewClusterStatus");
            this.listViewClusterStatus.FullRowSelect = true;
            this.listViewClusterStatus.GridLines = true;
            this.listViewClusterStatus.HideSelection = false;
            this.listViewClusterStatus.MultiSelect = false;
            this.listViewClusterStatus.Name = "listViewClusterStatus";
            this.listViewClusterStatus.ShowGroups = false;
            this.listViewClusterStatus.UseCompatibleStateImageBehavior = false;
            this.listViewClusterStatus.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader5
            // 
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // columnHeader6
            // 
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            // 
            // groupBoxControllerDetail
            // 
            this.groupBoxControllerDetail.Controls.Add(this.listViewControllerDetail);
            resources.ApplyResources(this.groupBoxControllerDetail, "groupBoxControllerDetail");
            this.groupBoxControllerDetail.Name = "groupBoxControllerDetail";
            this.groupBoxControllerDetail.TabStop = false;
            // 
            // listViewControllerDetail
            // 
            this.listViewControllerDetail.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listViewControllerDetail.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            resources.ApplyResources(this.listViewControllerDetail, "listViewControllerDetail");
            this.listViewControllerDetail.FullRowSelect = true;
            this.listViewControllerDetail.GridLines = true;
            this.listViewControllerDetail.HideSelection = false;
            this.listViewControllerDetail.MultiSelect = false;
            this.listViewControllerDetail.Name = "listViewControllerDetail";
            this.listViewControllerDetail.ShowGroups = false;
            this.listViewControllerDetail.UseCompatibleStateImageBehavior = false;
            this.listViewControllerDetail.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // groupBoxControllersStatus
            // 
            this.groupBoxControllersStatus.Controls.Add(this.dataGridViewControllersStatus);
            resources.ApplyResources(this.groupBoxControllersStatus, "groupBoxControllersStatus");
            this.groupBoxControllersStatus.Name = "groupBoxControllersStatus";
            this.groupBoxControllersStatus.TabStop = false;
            // 
            // dataGridViewControllersStatus
            // 
            this.dataGridViewControllersStatus.AllowUserToAddRows = false;
            this.dataGridViewControllersStatus.AllowUserToDeleteRows = false;
            this.dataGridViewControllersStatus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewControllersStatus.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClusterNameColumn,
            this.ControllerNameColumn,
            this.IPAddress,
            this.IPAddress2,
            this.TypeColumn,
            this.CommPathColumn,
            this.CommStateColumn,
            this.ConnPathColumn,
            this.BoardsStateColumn,
            this.PanelStateColumn,
            this.FirmwareVersionColumn,
            this.BoardTypeColumn});
            this.dataGridViewControllersStatus.ControlChanged = true;
            this.dataGridViewControllersStatus.GridRows = 2;
            this.dataGridViewControllersStatus.InvalidValueText = null;
            resources.ApplyResources(this.dataGridViewControllersStatus, "dataGridViewControllersStatus");
            this.dataGridViewControllersStatus.Name = "dataGridViewControllersStatus";
            this.dataGridViewControllersStatus.OutOfRangeErrorText = null;
            this.dataGridViewControllersStatus.ReadOnly = true;
            this.dataGridViewControllersStatus.RowHeadersVisible = false;
            // 
            // ClusterNameColumn
            // 
            resources.ApplyResources(this.ClusterNameColumn, "ClusterNameColumn");
            this.ClusterNameColumn.Name = "ClusterNameColumn";
            this.ClusterNameColumn.ReadOnly = true;
            // 
            // ControllerNameColumn
            // 
            resources.ApplyResources(this.ControllerNameColumn, "ControllerNameColumn");
            this.ControllerNameColumn.Name = "ControllerNameColumn";
            this.ControllerNameColumn.ReadOnly = true;
            // 
            // IPAddress
            // 
            resources.ApplyResources(this.IPAddress, "IPAddress");
            this.IPAddress.Name = "IPAddress";
            this.IPAddress.ReadOnly = true;
            // 
            // IPAddress2
            // 
            resources.ApplyResources(this.IPAddress2, "IPAddress2");
            this.IPAddress2.Name = "IPAddress2";
            this.IPAddress2.ReadOnly = true;
            // 
            // TypeColumn
            // 
            resources.ApplyResources(this.TypeColumn, "TypeColumn");
            this.TypeColumn.Name = "TypeColumn";
            this.TypeColumn.ReadOnly = true;
            // 
            // CommPathColumn
            // 
            resources.ApplyResources(this.CommPathColumn, "CommPathColumn");
            this.CommPathColumn.Name = "CommPathColumn";
            this.CommPathColumn.ReadOnly = true;
            // 
            // CommStateColumn
            // 
            resources.ApplyResources(this.CommStateColumn, "CommStateColumn");
            this.CommStateColumn.Name = "CommStateColumn";
            this.CommStateColumn.ReadOnly = true;
            // 
            // ConnPathColumn
            // 
            resources.ApplyResources(this.ConnPathColumn, "ConnPathColumn");
            this.ConnPathColumn.Name = "ConnPathColumn";
            this.ConnPathColumn.ReadOnly = true;
            // 
            // BoardsStateColumn
            // 
            resources.ApplyResources(this.BoardsStateColumn, "BoardsStateColumn");
            this.BoardsStateColumn.Name = "BoardsStateColumn";
            this.BoardsStateColumn.ReadOnly = true;
            // 
            // PanelStateColumn
            // 
            resources.ApplyResources(this.PanelStateColumn, "PanelStateColumn");
            this.PanelStateColumn.Name = "PanelStateColumn";
            this.PanelStateColumn.ReadOnly = true;
            // 
            // FirmwareVersionColumn
            // 
            resources.ApplyResources(this.FirmwareVersionColumn, "FirmwareVersionColumn");
            this.FirmwareVersionColumn.Name = "FirmwareVersionColumn";
            this.FirmwareVersionColumn.ReadOnly = true;
            // 
            // BoardTypeColumn
            // 
            resources.ApplyResources(this.BoardTypeColumn, "BoardTypeColumn");
            this.BoardTypeColumn.Name = "BoardTypeColumn";
            this.BoardTypeColumn.ReadOnly = true;
            // 
            // ClusterViewControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TabControl);
            this.Name = "ClusterViewControl";
            this.Load += new System.EventHandler(this.ClusterViewControl_Load);
            this.TabControl.ResumeLayout(false);
            this.ControllerStatusPage.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBoxControllerDetail.ResumeLayout(false);
            this.groupBoxControllersStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewControllersStatus)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Holds the components that need disposal with the control; here that is the tool tip.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Null until Behavior is first read, then the one shared instance.
        /// </summary>
        private ClientComponentFormBehavior _behavior;
        /// <summary>
        /// The only data source for all three views. It is null until DataObject is given an
        /// ICluster.
        /// </summary>
        private ICluster _dataObject;

        private System.Windows.Forms.TabControl TabControl;
        private System.Windows.Forms.TabPage ControllerStatusPage;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListView listViewClusterStatus;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.GroupBox groupBoxControllerDetail;
        private System.Windows.Forms.ListView listViewControllerDetail;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.GroupBox groupBoxControllersStatus;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewControllersStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClusterNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ControllerNameColumn;
        /// <summary>
        /// This grid column has the same name as the controller's IPAddress property. Its Index
        /// selects the first-address cell.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn IPAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn IPAddress2;
        private System.Windows.Forms.DataGridViewTextBoxColumn TypeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn CommPathColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn CommStateColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ConnPathColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn BoardsStateColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn PanelStateColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn FirmwareVersionColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn BoardTypeColumn;
        private System.Windows.Forms.HelpProvider ClusterHelpProvider;
        private System.Windows.Forms.ToolTip ClusterToolTip;

        /// <summary>
        /// The switch is created once for the type. Its level comes from configuration under the
        /// name ClusterComponent.
        /// </summary>
        private static readonly TraceSwitch _traceSwitch = new TraceSwitch("ClusterComponent", "Cluster Editor Trace Switch");
    }
}
