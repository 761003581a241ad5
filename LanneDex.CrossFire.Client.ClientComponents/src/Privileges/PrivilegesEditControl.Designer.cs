namespace LanneDex.CrossFire.Client.ClientComponents.Privileges
{
    partial class PrivilegesEditControl
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrivilegesEditControl));
            this.PrivilegesHelpProvider = new System.Windows.Forms.HelpProvider();
            this.toolStripClasses = new System.Windows.Forms.ToolStrip();
            this.toolStripDropDownButtonDefAllClass = new System.Windows.Forms.ToolStripDropDownButton();
            this.toNoAccessToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toReadOnlyAccessToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toFullAccessToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripTools = new System.Windows.Forms.ToolStrip();
            this.toolStripDropDownButtonAllTools = new System.Windows.Forms.ToolStripDropDownButton();
            this.toHideToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toShowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkBoxReqManActChall = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.PrivilegesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.groupBoxChallenge = new System.Windows.Forms.GroupBox();
            this.dataGridViewDefaults = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStripClients = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonSelectAllClients = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeselectAllClients = new System.Windows.Forms.ToolStripButton();
            this.listViewClients = new System.Windows.Forms.ListView();
            this.ListViewClientsColumn = new System.Windows.Forms.ColumnHeader();
            this.listViewPartitions = new System.Windows.Forms.ListView();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDescription = new System.Windows.Forms.ColumnHeader();
            this.toolStripAddPartition = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAddPartition = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRemovePartition = new System.Windows.Forms.ToolStripButton();
            this.listViewActiveTemplates = new System.Windows.Forms.ListView();
            this.PrivilegesToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.PrivilegesErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.tabControlPrivs = new System.Windows.Forms.TabControl();
            this.tabPageDefaults = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBoxClasses = new System.Windows.Forms.GroupBox();
            this.treeViewDefaults = new System.Windows.Forms.TreeView();
            this.groupBoxPermissions = new System.Windows.Forms.GroupBox();
            this.groupBoxPermissionExplain = new System.Windows.Forms.GroupBox();
            this.textBoxEplanation = new System.Windows.Forms.TextBox();
            this.toolStripGridDefaults = new System.Windows.Forms.ToolStrip();
            this.toolStripDropDownButtonDefPerm = new System.Windows.Forms.ToolStripDropDownButton();
            this.toNoAccessToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toReadOnlyAccessToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toFullAccessToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPageExceptions = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.groupBoxTreeWithClasses = new System.Windows.Forms.GroupBox();
            this.toolStripExceptions = new System.Windows.Forms.ToolStrip();
            this.toolStripDropDownButtonExceptions = new System.Windows.Forms.ToolStripDropDownButton();
            this.forTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nodesWithExceptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.treeViewExceptions = new System.Windows.Forms.TreeView();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.groupBoxExceptions = new System.Windows.Forms.GroupBox();
            this.listViewExceptionObjects = new System.Windows.Forms.ListView();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnDescription = new System.Windows.Forms.ColumnHeader();
            this.toolStripExceptionObjects = new System.Windows.Forms.ToolStrip();
            this.toolStripAddButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripRemoveButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabelCount = new System.Windows.Forms.ToolStripLabel();
            this.toolStripDropDownButtonAllExObj = new System.Windows.Forms.ToolStripDropDownButton();
            this.toNoAccessToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toReadOnlyAccessToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toFullAccessToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBoxExceptionPermission = new System.Windows.Forms.GroupBox();
            this.dataGridViewExceptions = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStripGridExceptions = new System.Windows.Forms.ToolStrip();
            this.toolStripDropDownButtonSelectedExObj = new System.Windows.Forms.ToolStripDropDownButton();
            this.toNToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toReadOnlyAccessToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toFullAccessToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPagePartitions = new System.Windows.Forms.TabPage();
            this.tabPageSystemActions = new System.Windows.Forms.TabPage();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.groupBoxTools = new System.Windows.Forms.GroupBox();
            this.treeViewSystemTools = new System.Windows.Forms.TreeView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dataGridViewSystemTools = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageViewableMessageTypes = new System.Windows.Forms.TabPage();
            this.listViewMessageTypes = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.toolStripViewableMessages = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonSelectAllViewableMessages = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeselectAllViewableMessages = new System.Windows.Forms.ToolStripButton();
            this.tabPageManualActions = new System.Windows.Forms.TabPage();
            this.groupBoxManualActionsPriorities = new System.Windows.Forms.GroupBox();
            this.textBoxMaximumPriority = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.MaskedTextBox();
            this.textBoxDefaultPriority = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.MaskedTextBox();
            this.trackBarMaximumPriority = new System.Windows.Forms.TrackBar();
            this.trackBarDefaultPriority = new System.Windows.Forms.TrackBar();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPageOperators = new System.Windows.Forms.TabPage();
            this.listViewOperators = new System.Windows.Forms.ListView();
            this.tabPageClients = new System.Windows.Forms.TabPage();
            this.tabPageActiveTemplate = new System.Windows.Forms.TabPage();
            this.tabPageGroups = new System.Windows.Forms.TabPage();
            this.groupBoxGroups = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.imageListTreeView = new System.Windows.Forms.ImageList(this.components);
            this.toolStripLabelPartitionCount = new System.Windows.Forms.ToolStripLabel();
            this.toolStripClasses.SuspendLayout();
            this.toolStripTools.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PrivilegesBindingSource)).BeginInit();
            this.groupBoxChallenge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDefaults)).BeginInit();
            this.toolStripClients.SuspendLayout();
            this.toolStripAddPartition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PrivilegesErrorProvider)).BeginInit();
            this.tabControlPrivs.SuspendLayout();
            this.tabPageDefaults.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBoxClasses.SuspendLayout();
            this.groupBoxPermissions.SuspendLayout();
            this.groupBoxPermissionExplain.SuspendLayout();
            this.toolStripGridDefaults.SuspendLayout();
            this.tabPageExceptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.groupBoxTreeWithClasses.SuspendLayout();
            this.toolStripExceptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.groupBoxExceptions.SuspendLayout();
            this.toolStripExceptionObjects.SuspendLayout();
            this.groupBoxExceptionPermission.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewExceptions)).BeginInit();
            this.toolStripGridExceptions.SuspendLayout();
            this.tabPagePartitions.SuspendLayout();
            this.tabPageSystemActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.groupBoxTools.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSystemTools)).BeginInit();
            this.tabPageViewableMessageTypes.SuspendLayout();
            this.toolStripViewableMessages.SuspendLayout();
            this.tabPageManualActions.SuspendLayout();
            this.groupBoxManualActionsPriorities.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMaximumPriority)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarDefaultPriority)).BeginInit();
            this.tabPageOperators.SuspendLayout();
            this.tabPageClients.SuspendLayout();
            this.tabPageActiveTemplate.SuspendLayout();
            this.tabPageGroups.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripClasses
            // 
            this.toolStripClasses.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripClasses.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButtonDefAllClass,
            this.toolStripButtonSearch});
            resources.ApplyResources(this.toolStripClasses, "toolStripClasses");
            this.toolStripClasses.Name = "toolStripClasses";
            this.PrivilegesHelpProvider.SetShowHelp(this.toolStripClasses, ((bool)(resources.GetObject("toolStripClasses.ShowHelp"))));
            this.toolStripClasses.TabStop = true;
            // 
            // toolStripDropDownButtonDefAllClass
            // 
            this.toolStripDropDownButtonDefAllClass.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toNoAccessToolStripMenuItem,
            this.toReadOnlyAccessToolStripMenuItem,
            this.toFullAccessToolStripMenuItem});
            resources.ApplyResources(this.toolStripDropDownButtonDefAllClass, "toolStripDropDownButtonDefAllClass");
            this.toolStripDropDownButtonDefAllClass.Name = "toolStripDropDownButtonDefAllClass";
            this.toolStripDropDownButtonDefAllClass.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripDropDownButtonDefAllClass_DropDownItemClicked);
            // 
            // toNoAccessToolStripMenuItem
            // 
            this.toNoAccessToolStripMenuItem.Name = "toNoAccessToolStripMenuItem";
            resources.ApplyResources(this.toNoAccessToolStripMenuItem, "toNoAccessToolStripMenuItem");
            this.toNoAccessToolStripMenuItem.Tag = "1";
            // 
            // toReadOnlyAccessToolStripMenuItem
            // 
            this.toReadOnlyAccessToolStripMenuItem.Name = "toReadOnlyAccessToolStripMenuItem";
            resources.ApplyResources(this.toReadOnlyAccessToolStripMenuItem, "toReadOnlyAccessToolStripMenuItem");
            this.toReadOnlyAccessToolStripMenuItem.Tag = "2";
            // 
            // toFullAccessToolStripMenuItem
            // 
            this.toFullAccessToolStripMenuItem.Name = "toFullAccessToolStripMenuItem";
            resources.ApplyResources(this.toFullAccessToolStripMenuItem, "toFullAccessToolStripMenuItem");
            this.toFullAccessToolStripMenuItem.Tag = "3";
            // 
            // toolStripButtonSearch
            // 
            resources.ApplyResources(this.toolStripButtonSearch, "toolStripButtonSearch");
            this.toolStripButtonSearch.Name = "toolStripButtonSearch";
            this.toolStripButtonSearch.Click += new System.EventHandler(this.toolStripButtonSearch_Click);
            // 
            // toolStripTools
            // 
            this.toolStripTools.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButtonAllTools});
            resources.ApplyResources(this.toolStripTools, "toolStripTools");
            this.toolStripTools.Name = "toolStripTools";
            this.PrivilegesHelpProvider.SetShowHelp(this.toolStripTools, ((bool)(resources.GetObject("toolStripTools.ShowHelp"))));
            this.toolStripTools.TabStop = true;
            // 
            // toolStripDropDownButtonAllTools
            // 
            this.toolStripDropDownButtonAllTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toHideToolStripMenuItem2,
            this.toShowToolStripMenuItem});
            resources.ApplyResources(this.toolStripDropDownButtonAllTools, "toolStripDropDownButtonAllTools");
            this.toolStripDropDownButtonAllTools.Name = "toolStripDropDownButtonAllTools";
            this.toolStripDropDownButtonAllTools.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripDropDownButtonAllTools_DropDownItemClicked);
            // 
            // toHideToolStripMenuItem2
            // 
            this.toHideToolStripMenuItem2.Name = "toHideToolStripMenuItem2";
            resources.ApplyResources(this.toHideToolStripMenuItem2, "toHideToolStripMenuItem2");
            this.toHideToolStripMenuItem2.Tag = "1";
            // 
            // toShowToolStripMenuItem
            // 
            this.toShowToolStripMenuItem.Name = "toShowToolStripMenuItem";
            resources.ApplyResources(this.toShowToolStripMenuItem, "toShowToolStripMenuItem");
            this.toShowToolStripMenuItem.Tag = "2";
            // 
            // checkBoxReqManActChall
            // 
            resources.ApplyResources(this.checkBoxReqManActChall, "checkBoxReqManActChall");
            this.checkBoxReqManActChall.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.PrivilegesBindingSource, "RequiresManualActionChallenge", true));
            this.checkBoxReqManActChall.Name = "checkBoxReqManActChall";
            this.checkBoxReqManActChall.ReadOnlyProperty = false;
            this.PrivilegesHelpProvider.SetShowHelp(this.checkBoxReqManActChall, ((bool)(resources.GetObject("checkBoxReqManActChall.ShowHelp"))));
            this.checkBoxReqManActChall.UseVisualStyleBackColor = true;
            // 
            // PrivilegesBindingSource
            // 
            this.PrivilegesBindingSource.DataSource = typeof(LanneDex.CrossFire.Common.Objects.Privilege);
            // 
            // groupBoxChallenge
            // 
            resources.ApplyResources(this.groupBoxChallenge, "groupBoxChallenge");
            this.groupBoxChallenge.Controls.Add(this.checkBoxReqManActChall);
            this.groupBoxChallenge.Name = "groupBoxChallenge";
            this.PrivilegesHelpProvider.SetShowHelp(this.groupBoxChallenge, ((bool)(resources.GetObject("groupBoxChallenge.ShowHelp"))));
            this.groupBoxChallenge.TabStop = false;
            // 
            // dataGridViewDefaults
            // 
            this.dataGridViewDefaults.AllowUserToAddRows = false;
            this.dataGridViewDefaults.AllowUserToDeleteRows = false;
            this.dataGridViewDefaults.AllowUserToResizeColumns = false;
            this.dataGridViewDefaults.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewDefaults.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1});
            resources.ApplyResources(this.dataGridViewDefaults, "dataGridViewDefaults");
            this.dataGridViewDefaults.Name = "dataGridViewDefaults";
            this.dataGridViewDefaults.PropertiesToCompareOnBind = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("dataGridViewDefaults.PropertiesToCompareOnBind")));
            this.dataGridViewDefaults.PropertiesToSetOnCreate = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("dataGridViewDefaults.PropertiesToSetOnCreate")));
            this.PrivilegesHelpProvider.SetShowHelp(this.dataGridViewDefaults, ((bool)(resources.GetObject("dataGridViewDefaults.ShowHelp"))));
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // toolStripClients
            // 
            this.toolStripClients.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripClients.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonSelectAllClients,
            this.toolStripButtonDeselectAllClients});
            resources.ApplyResources(this.toolStripClients, "toolStripClients");
            this.toolStripClients.Name = "toolStripClients";
            this.PrivilegesHelpProvider.SetShowHelp(this.toolStripClients, ((bool)(resources.GetObject("toolStripClients.ShowHelp"))));
            this.toolStripClients.TabStop = true;
            // 
            // toolStripButtonSelectAllClients
            // 
            resources.ApplyResources(this.toolStripButtonSelectAllClients, "toolStripButtonSelectAllClients");
            this.toolStripButtonSelectAllClients.Name = "toolStripButtonSelectAllClients";
            this.toolStripButtonSelectAllClients.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.toolStripButtonSelectAllClients.Click += new System.EventHandler(this.toolStripButtonSelectAllClients_Click);
            // 
            // toolStripButtonDeselectAllClients
            // 
            resources.ApplyResources(this.toolStripButtonDeselectAllClients, "toolStripButtonDeselectAllClients");
            this.toolStripButtonDeselectAllClients.Name = "toolStripButtonDeselectAllClients";
            this.toolStripButtonDeselectAllClients.Click += new System.EventHandler(this.toolStripButtonDeselectAllClients_Click);
            // 
            // listViewClients
            // 
            this.listViewClients.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listViewClients.CheckBoxes = true;
            this.listViewClients.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ListViewClientsColumn});
            resources.ApplyResources(this.listViewClients, "listViewClients");
            this.listViewClients.GridLines = true;
            this.listViewClients.HotTracking = true;
            this.listViewClients.HoverSelection = true;
            this.listViewClients.MultiSelect = false;
            this.listViewClients.Name = "listViewClients";
            this.PrivilegesHelpProvider.SetShowHelp(this.listViewClients, ((bool)(resources.GetObject("listViewClients.ShowHelp"))));
            this.listViewClients.UseCompatibleStateImageBehavior = false;
            this.listViewClients.View = System.Windows.Forms.View.Details;
            // 
            // ListViewClientsColumn
            // 
            resources.ApplyResources(this.ListViewClientsColumn, "ListViewClientsColumn");
            // 
            // listViewPartitions
            // 
            this.listViewPartitions.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listViewPartitions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderName,
            this.columnHeaderDescription});
            resources.ApplyResources(this.listViewPartitions, "listViewPartitions");
            this.listViewPartitions.GridLines = true;
            this.listViewPartitions.HotTracking = true;
            this.listViewPartitions.HoverSelection = true;
            this.listViewPartitions.MultiSelect = false;
            this.listViewPartitions.Name = "listViewPartitions";
            this.PrivilegesHelpProvider.SetShowHelp(this.listViewPartitions, ((bool)(resources.GetObject("listViewPartitions.ShowHelp"))));
            this.listViewPartitions.UseCompatibleStateImageBehavior = false;
            this.listViewPartitions.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderName
            // 
            resources.ApplyResources(this.columnHeaderName, "columnHeaderName");
            // 
            // columnHeaderDescription
            // 
            resources.ApplyResources(this.columnHeaderDescription, "columnHeaderDescription");
            // 
            // toolStripAddPartition
            // 
            this.toolStripAddPartition.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripAddPartition.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAddPartition,
            this.toolStripButtonRemovePartition,
            this.toolStripLabelPartitionCount});
            resources.ApplyResources(this.toolStripAddPartition, "toolStripAddPartition");
            this.toolStripAddPartition.Name = "toolStripAddPartition";
            this.PrivilegesHelpProvider.SetShowHelp(this.toolStripAddPartition, ((bool)(resources.GetObject("toolStripAddPartition.ShowHelp"))));
            this.toolStripAddPartition.TabStop = true;
            // 
            // toolStripButtonAddPartition
            // 
            this.toolStripButtonAddPartition.Image = global::LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.Add;
            resources.ApplyResources(this.toolStripButtonAddPartition, "toolStripButtonAddPartition");
            this.toolStripButtonAddPartition.Name = "toolStripButtonAddPartition";
            this.toolStripButtonAddPartition.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.toolStripButtonAddPartition.Click += new System.EventHandler(this.toolStripButtonAddPartition_Click);
            this.toolStripButtonRemovePartition.Image = global::LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.Remove;
            resources.ApplyResources(this.toolStripButtonRemovePartition, "toolStripButtonRemovePartition");
            this.toolStripButtonRemovePartition.Name = "toolStripButtonRemovePartition";
            this.toolStripButtonRemovePartition.Click += new System.EventHandler(this.toolStripButtonRemovePartition_Click);
            // 
            // listViewActiveTemplates
            // 
            resources.ApplyResources(this.listViewActiveTemplates, "listViewActiveTemplates");
            this.listViewActiveTemplates.GridLines = true;
            this.listViewActiveTemplates.HideSelection = false;
            this.listViewActiveTemplates.Name = "listViewActiveTemplates";
            this.PrivilegesHelpProvider.SetShowHelp(this.listViewActiveTemplates, ((bool)(resources.GetObject("listViewActiveTemplates.ShowHelp"))));
            this.listViewActiveTemplates.UseCompatibleStateImageBehavior = false;
            this.listViewActiveTemplates.View = System.Windows.Forms.View.Details;
            // 
            // PrivilegesErrorProvider
            // 
            this.PrivilegesErrorProvider.ContainerControl = this;
            // 
            // tabControlPrivs
            // 
            this.tabControlPrivs.Controls.Add(this.tabPageDefaults);
            this.tabControlPrivs.Controls.Add(this.tabPageExceptions);
            this.tabControlPrivs.Controls.Add(this.tabPagePartitions);
            this.tabControlPrivs.Controls.Add(this.tabPageSystemActions);
            this.tabControlPrivs.Controls.Add(this.tabPageViewableMessageTypes);
            this.tabControlPrivs.Controls.Add(this.tabPageManualActions);
            this.tabControlPrivs.Controls.Add(this.tabPageOperators);
            this.tabControlPrivs.Controls.Add(this.tabPageClients);
            this.tabControlPrivs.Controls.Add(this.tabPageActiveTemplate);
            this.tabControlPrivs.Controls.Add(this.tabPageGroups);
            resources.ApplyResources(this.tabControlPrivs, "tabControlPrivs");
            this.tabControlPrivs.HotTrack = true;
            this.tabControlPrivs.Name = "tabControlPrivs";
            this.tabControlPrivs.SelectedIndex = 0;
            this.tabControlPrivs.SelectedIndexChanged += new System.EventHandler(this.tabControlPrivs_SelectedIndexChanged);
            // 
            // tabPageDefaults
            // 
            this.tabPageDefaults.Controls.Add(this.splitContainer1);
            resources.ApplyResources(this.tabPageDefaults, "tabPageDefaults");
            this.tabPageDefaults.Name = "tabPageDefaults";
            this.tabPageDefaults.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer1.Panel1.Controls.Add(this.groupBoxClasses);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBoxPermissions);
            this.splitContainer1.TabStop = false;
            // 
            // groupBoxClasses
            // 
            resources.ApplyResources(this.groupBoxClasses, "groupBoxClasses");
            this.groupBoxClasses.Controls.Add(this.toolStripClasses);
            this.groupBoxClasses.Controls.Add(this.treeViewDefaults);
            this.groupBoxClasses.Name = "groupBoxClasses";
            this.groupBoxClasses.TabStop = false;
            // 
            // treeViewDefaults
            // 
            resources.ApplyResources(this.treeViewDefaults, "treeViewDefaults");
            this.treeViewDefaults.FullRowSelect = true;
            this.treeViewDefaults.HideSelection = false;
            this.treeViewDefaults.HotTracking = true;
            this.treeViewDefaults.Name = "treeViewDefaults";
            this.treeViewDefaults.ShowNodeToolTips = true;
            this.treeViewDefaults.Sorted = true;
            this.treeViewDefaults.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewDefaults_AfterSelect);
            // 
            // groupBoxPermissions
            // 
            resources.ApplyResources(this.groupBoxPermissions, "groupBoxPermissions");
            this.groupBoxPermissions.Controls.Add(this.groupBoxPermissionExplain);
            this.groupBoxPermissions.Controls.Add(this.dataGridViewDefaults);
            this.groupBoxPermissions.Controls.Add(this.toolStripGridDefaults);
            this.groupBoxPermissions.Name = "groupBoxPermissions";
            this.groupBoxPermissions.TabStop = false;
            // 
            // groupBoxPermissionExplain
            // 
            resources.ApplyResources(this.groupBoxPermissionExplain, "groupBoxPermissionExplain");
            this.groupBoxPermissionExplain.Controls.Add(this.textBoxEplanation);
            this.groupBoxPermissionExplain.Name = "groupBoxPermissionExplain";
            this.groupBoxPermissionExplain.TabStop = false;
            // 
            // textBoxEplanation
            // 
            resources.ApplyResources(this.textBoxEplanation, "textBoxEplanation");
            this.textBoxEplanation.Name = "textBoxEplanation";
            // 
            // toolStripGridDefaults
            // 
            this.toolStripGridDefaults.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripGridDefaults.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButtonDefPerm});
            resources.ApplyResources(this.toolStripGridDefaults, "toolStripGridDefaults");
            this.toolStripGridDefaults.Name = "toolStripGridDefaults";
            this.toolStripGridDefaults.TabStop = true;
            // 
            // toolStripDropDownButtonDefPerm
            // 
            this.toolStripDropDownButtonDefPerm.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toNoAccessToolStripMenuItem1,
            this.toReadOnlyAccessToolStripMenuItem1,
            this.toFullAccessToolStripMenuItem1});
            resources.ApplyResources(this.toolStripDropDownButtonDefPerm, "toolStripDropDownButtonDefPerm");
            this.toolStripDropDownButtonDefPerm.Name = "toolStripDropDownButtonDefPerm";
            this.toolStripDropDownButtonDefPerm.DropDownOpening += new System.EventHandler(this.toolStripDropDownButtonDefPerm_DropDownOpening);
            this.toolStripDropDownButtonDefPerm.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripDropDownButtonDefPerm_DropDownItemClicked);
            // 
            // toNoAccessToolStripMenuItem1
            // 
            this.toNoAccessToolStripMenuItem1.Name = "toNoAccessToolStripMenuItem1";
            resources.ApplyResources(this.toNoAccessToolStripMenuItem1, "toNoAccessToolStripMenuItem1");
            this.toNoAccessToolStripMenuItem1.Tag = "1";
            // 
            // toReadOnlyAccessToolStripMenuItem1
            // 
            this.toReadOnlyAccessToolStripMenuItem1.Name = "toReadOnlyAccessToolStripMenuItem1";
            resources.ApplyResources(this.toReadOnlyAccessToolStripMenuItem1, "toReadOnlyAccessToolStripMenuItem1");
            this.toReadOnlyAccessToolStripMenuItem1.Tag = "2";
            // 
            // toFullAccessToolStripMenuItem1
            // 
            this.toFullAccessToolStripMenuItem1.Name = "toFullAccessToolStripMenuItem1";
            resources.ApplyResources(this.toFullAccessToolStripMenuItem1, "toFullAccessToolStripMenuItem1");
            this.toFullAccessToolStripMenuItem1.Tag = "3";
            // 
            // tabPageExceptions
            // 
            this.tabPageExceptions.Controls.Add(this.splitContainer2);
            resources.ApplyResources(this.tabPageExceptions, "tabPageExceptions");
            this.tabPageExceptions.Name = "tabPageExceptions";
            this.tabPageExceptions.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.groupBoxTreeWithClasses);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer2.TabStop = false;
            // 
            // groupBoxTreeWithClasses
            // 
            resources.ApplyResources(this.groupBoxTreeWithClasses, "groupBoxTreeWithClasses");
            this.groupBoxTreeWithClasses.Controls.Add(this.toolStripExceptions);
            this.groupBoxTreeWithClasses.Controls.Add(this.treeViewExceptions);
            this.groupBoxTreeWithClasses.Name = "groupBoxTreeWithClasses";
            this.groupBoxTreeWithClasses.TabStop = false;
            // 
            // toolStripExceptions
            // 
            this.toolStripExceptions.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripExceptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButtonExceptions});
            resources.ApplyResources(this.toolStripExceptions, "toolStripExceptions");
            this.toolStripExceptions.Name = "toolStripExceptions";
            // 
            // toolStripDropDownButtonExceptions
            // 
            this.toolStripDropDownButtonExceptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.forTypeToolStripMenuItem,
            this.nodesWithExceptionsToolStripMenuItem});
            resources.ApplyResources(this.toolStripDropDownButtonExceptions, "toolStripDropDownButtonExceptions");
            this.toolStripDropDownButtonExceptions.Name = "toolStripDropDownButtonExceptions";
            // 
            // forTypeToolStripMenuItem
            // 
            this.forTypeToolStripMenuItem.Name = "forTypeToolStripMenuItem";
            resources.ApplyResources(this.forTypeToolStripMenuItem, "forTypeToolStripMenuItem");
            this.forTypeToolStripMenuItem.Click += new System.EventHandler(this.forTypeToolStripMenuItem_Click);
            // 
            // nodesWithExceptionsToolStripMenuItem
            // 
            this.nodesWithExceptionsToolStripMenuItem.Name = "nodesWithExceptionsToolStripMenuItem";
            resources.ApplyResources(this.nodesWithExceptionsToolStripMenuItem, "nodesWithExceptionsToolStripMenuItem");
            this.nodesWithExceptionsToolStripMenuItem.Click += new System.EventHandler(this.NodesWithExceptionsToolStripMenuItem_Click);
            // 
            // treeViewExceptions
            // 
            resources.ApplyResources(this.treeViewExceptions, "treeViewExceptions");
            this.treeViewExceptions.FullRowSelect = true;
            this.treeViewExceptions.HideSelection = false;
            this.treeViewExceptions.HotTracking = true;
            this.treeViewExceptions.Name = "treeViewExceptions";
            this.treeViewExceptions.Sorted = true;
            this.treeViewExceptions.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewExceptions_AfterSelect);
            // 
            // splitContainer3
            // 
            resources.ApplyResources(this.splitContainer3, "splitContainer3");
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.groupBoxExceptions);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.groupBoxExceptionPermission);
            this.splitContainer3.TabStop = false;
            // 
            // groupBoxExceptions
            // 
            resources.ApplyResources(this.groupBoxExceptions, "groupBoxExceptions");
            this.groupBoxExceptions.Controls.Add(this.listViewExceptionObjects);
            this.groupBoxExceptions.Controls.Add(this.toolStripExceptionObjects);
            this.groupBoxExceptions.Name = "groupBoxExceptions";
            this.groupBoxExceptions.TabStop = false;
            // 
            // listViewExceptionObjects
            // 
            this.listViewExceptionObjects.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listViewExceptionObjects.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName,
            this.columnDescription});
            resources.ApplyResources(this.listViewExceptionObjects, "listViewExceptionObjects");
            this.listViewExceptionObjects.FullRowSelect = true;
            this.listViewExceptionObjects.GridLines = true;
            this.listViewExceptionObjects.HideSelection = false;
            this.listViewExceptionObjects.Name = "listViewExceptionObjects";
            this.listViewExceptionObjects.ShowGroups = false;
            this.listViewExceptionObjects.UseCompatibleStateImageBehavior = false;
            this.listViewExceptionObjects.View = System.Windows.Forms.View.Details;
            this.listViewExceptionObjects.SelectedIndexChanged += new System.EventHandler(this.listViewExceptionObjects_SelectedIndexChanged);
            this.listViewExceptionObjects.Resize += new System.EventHandler(this.listViewExceptionObjects_Resize);
            // 
            // columnName
            // 
            resources.ApplyResources(this.columnName, "columnName");
            // 
            // columnDescription
            // 
            resources.ApplyResources(this.columnDescription, "columnDescription");
            // 
            // toolStripExceptionObjects
            // 
            this.toolStripExceptionObjects.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripExceptionObjects.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripAddButton,
            this.toolStripRemoveButton,
            this.toolStripLabelCount,
            this.toolStripDropDownButtonAllExObj});
            resources.ApplyResources(this.toolStripExceptionObjects, "toolStripExceptionObjects");
            this.toolStripExceptionObjects.Name = "toolStripExceptionObjects";
            this.toolStripExceptionObjects.TabStop = true;
            // 
            // toolStripAddButton
            // 
            this.toolStripAddButton.Image = global::LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.Add;
            resources.ApplyResources(this.toolStripAddButton, "toolStripAddButton");
            this.toolStripAddButton.Name = "toolStripAddButton";
            this.toolStripAddButton.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.toolStripAddButton.Click += new System.EventHandler(this.addToolStripButton_Click);
            // 
            // toolStripRemoveButton
            // 
            this.toolStripRemoveButton.Image = global::LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.Remove;
            resources.ApplyResources(this.toolStripRemoveButton, "toolStripRemoveButton");
            this.toolStripRemoveButton.Name = "toolStripRemoveButton";
            this.toolStripRemoveButton.Click += new System.EventHandler(this.removeToolStripButton_Click);
            // 
            // toolStripLabelCount
            // 
            this.toolStripLabelCount.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabelCount.Name = "toolStripLabelCount";
            resources.ApplyResources(this.toolStripLabelCount, "toolStripLabelCount");
            // 
            // toolStripDropDownButtonAllExObj
            // 
            this.toolStripDropDownButtonAllExObj.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toNoAccessToolStripMenuItem3,
            this.toReadOnlyAccessToolStripMenuItem2,
            this.toFullAccessToolStripMenuItem2});
            resources.ApplyResources(this.toolStripDropDownButtonAllExObj, "toolStripDropDownButtonAllExObj");
            this.toolStripDropDownButtonAllExObj.Name = "toolStripDropDownButtonAllExObj";
            this.toolStripDropDownButtonAllExObj.DropDownOpening += new System.EventHandler(this.toolStripDropDownButtonDefPerm_DropDownOpening);
            this.toolStripDropDownButtonAllExObj.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripDropDownButtonAllExObj_DropDownItemClicked);
            // 
            // toNoAccessToolStripMenuItem3
            // 
            this.toNoAccessToolStripMenuItem3.Name = "toNoAccessToolStripMenuItem3";
            resources.ApplyResources(this.toNoAccessToolStripMenuItem3, "toNoAccessToolStripMenuItem3");
            this.toNoAccessToolStripMenuItem3.Tag = "1";
            // 
            // toReadOnlyAccessToolStripMenuItem2
            // 
            this.toReadOnlyAccessToolStripMenuItem2.Name = "toReadOnlyAccessToolStripMenuItem2";
            resources.ApplyResources(this.toReadOnlyAccessToolStripMenuItem2, "toReadOnlyAccessToolStripMenuItem2");
            this.toReadOnlyAccessToolStripMenuItem2.Tag = "2";
            // 
            // toFullAccessToolStripMenuItem2
            // 
            this.toFullAccessToolStripMenuItem2.Name = "toFullAccessToolStripMenuItem2";
            resources.ApplyResources(this.toFullAccessToolStripMenuItem2, "toFullAccessToolStripMenuItem2");
            this.toFullAccessToolStripMenuItem2.Tag = "3";
            // 
            // groupBoxExceptionPermission
            // 
            resources.ApplyResources(this.groupBoxExceptionPermission, "groupBoxExceptionPermission");
            this.groupBoxExceptionPermission.Controls.Add(this.dataGridViewExceptions);
            this.groupBoxExceptionPermission.Controls.Add(this.toolStripGridExceptions);
            this.groupBoxExceptionPermission.Name = "groupBoxExceptionPermission";
            this.groupBoxExceptionPermission.TabStop = false;
            // 
            // dataGridViewExceptions
            // 
            this.dataGridViewExceptions.AllowUserToAddRows = false;
            this.dataGridViewExceptions.AllowUserToDeleteRows = false;
            this.dataGridViewExceptions.AllowUserToResizeColumns = false;
            resources.ApplyResources(this.dataGridViewExceptions, "dataGridViewExceptions");
            this.dataGridViewExceptions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewExceptions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn2});
            this.dataGridViewExceptions.Name = "dataGridViewExceptions";
            this.dataGridViewExceptions.PropertiesToCompareOnBind = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("dataGridViewExceptions.PropertiesToCompareOnBind")));
            this.dataGridViewExceptions.PropertiesToSetOnCreate = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("dataGridViewExceptions.PropertiesToSetOnCreate")));
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // toolStripGridExceptions
            // 
            this.toolStripGridExceptions.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripGridExceptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButtonSelectedExObj});
            resources.ApplyResources(this.toolStripGridExceptions, "toolStripGridExceptions");
            this.toolStripGridExceptions.Name = "toolStripGridExceptions";
            this.toolStripGridExceptions.TabStop = true;
            // 
            // toolStripDropDownButtonSelectedExObj
            // 
            this.toolStripDropDownButtonSelectedExObj.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toNToolStripMenuItem,
            this.toReadOnlyAccessToolStripMenuItem3,
            this.toFullAccessToolStripMenuItem3});
            resources.ApplyResources(this.toolStripDropDownButtonSelectedExObj, "toolStripDropDownButtonSelectedExObj");
            this.toolStripDropDownButtonSelectedExObj.Name = "toolStripDropDownButtonSelectedExObj";
            this.toolStripDropDownButtonSelectedExObj.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripDropDownButtonSelectedExObj_DropDownItemClicked);
            // 
            // toNToolStripMenuItem
            // 
            this.toNToolStripMenuItem.Name = "toNToolStripMenuItem";
            resources.ApplyResources(this.toNToolStripMenuItem, "toNToolStripMenuItem");
            this.toNToolStripMenuItem.Tag = "1";
            // 
            // toReadOnlyAccessToolStripMenuItem3
            // 
            this.toReadOnlyAccessToolStripMenuItem3.Name = "toReadOnlyAccessToolStripMenuItem3";
            resources.ApplyResources(this.toReadOnlyAccessToolStripMenuItem3, "toReadOnlyAccessToolStripMenuItem3");
            this.toReadOnlyAccessToolStripMenuItem3.Tag = "2";
            // 
            // toFullAccessToolStripMenuItem3
            // 
            this.toFullAccessToolStripMenuItem3.Name = "toFullAccessToolStripMenuItem3";
            resources.ApplyResources(this.toFullAccessToolStripMenuItem3, "toFullAccessToolStripMenuItem3");
            this.toFullAccessToolStripMenuItem3.Tag = "3";
            // 
            // tabPagePartitions
            // 
            this.tabPagePartitions.Controls.Add(this.listViewPartitions);
            this.tabPagePartitions.Controls.Add(this.toolStripAddPartition);
            resources.ApplyResources(this.tabPagePartitions, "tabPagePartitions");
            this.tabPagePartitions.Name = "tabPagePartitions";
            this.tabPagePartitions.UseVisualStyleBackColor = true;
            // 
            // tabPageSystemActions
            // 
            this.tabPageSystemActions.Controls.Add(this.splitContainer4);
            resources.ApplyResources(this.tabPageSystemActions, "tabPageSystemActions");
            this.tabPageSystemActions.Name = "tabPageSystemActions";
            this.tabPageSystemActions.UseVisualStyleBackColor = true;
            // 
            // splitContainer4
            // 
            resources.ApplyResources(this.splitContainer4, "splitContainer4");
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.groupBoxTools);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.groupBox2);
            this.splitContainer4.TabStop = false;
            // 
            // groupBoxTools
            // 
            resources.ApplyResources(this.groupBoxTools, "groupBoxTools");
            this.groupBoxTools.Controls.Add(this.toolStripTools);
            this.groupBoxTools.Controls.Add(this.treeViewSystemTools);
            this.groupBoxTools.Name = "groupBoxTools";
            this.groupBoxTools.TabStop = false;
            // 
            // treeViewSystemTools
            // 
            resources.ApplyResources(this.treeViewSystemTools, "treeViewSystemTools");
            this.treeViewSystemTools.FullRowSelect = true;
            this.treeViewSystemTools.HideSelection = false;
            this.treeViewSystemTools.HotTracking = true;
            this.treeViewSystemTools.Name = "treeViewSystemTools";
            this.treeViewSystemTools.ShowNodeToolTips = true;
            this.treeViewSystemTools.Sorted = true;
            this.treeViewSystemTools.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewSystemTools_AfterSelect);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.dataGridViewSystemTools);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // dataGridViewSystemTools
            // 
            this.dataGridViewSystemTools.AllowUserToAddRows = false;
            this.dataGridViewSystemTools.AllowUserToDeleteRows = false;
            this.dataGridViewSystemTools.AllowUserToResizeColumns = false;
            resources.ApplyResources(this.dataGridViewSystemTools, "dataGridViewSystemTools");
            this.dataGridViewSystemTools.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewSystemTools.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3});
            this.dataGridViewSystemTools.Name = "dataGridViewSystemTools";
            this.dataGridViewSystemTools.PropertiesToCompareOnBind = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("dataGridViewSystemTools.PropertiesToCompareOnBind")));
            this.dataGridViewSystemTools.PropertiesToSetOnCreate = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("dataGridViewSystemTools.PropertiesToSetOnCreate")));
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // tabPageViewableMessageTypes
            // 
            this.tabPageViewableMessageTypes.Controls.Add(this.listViewMessageTypes);
            this.tabPageViewableMessageTypes.Controls.Add(this.toolStripViewableMessages);
            resources.ApplyResources(this.tabPageViewableMessageTypes, "tabPageViewableMessageTypes");
            this.tabPageViewableMessageTypes.Name = "tabPageViewableMessageTypes";
            this.tabPageViewableMessageTypes.UseVisualStyleBackColor = true;
            // 
            // listViewMessageTypes
            // 
            this.listViewMessageTypes.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listViewMessageTypes.CheckBoxes = true;
            this.listViewMessageTypes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            resources.ApplyResources(this.listViewMessageTypes, "listViewMessageTypes");
            this.listViewMessageTypes.GridLines = true;
            this.listViewMessageTypes.HotTracking = true;
            this.listViewMessageTypes.HoverSelection = true;
            this.listViewMessageTypes.MultiSelect = false;
            this.listViewMessageTypes.Name = "listViewMessageTypes";
            this.listViewMessageTypes.UseCompatibleStateImageBehavior = false;
            this.listViewMessageTypes.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // toolStripViewableMessages
            // 
            this.toolStripViewableMessages.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripViewableMessages.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonSelectAllViewableMessages,
            this.toolStripButtonDeselectAllViewableMessages});
            resources.ApplyResources(this.toolStripViewableMessages, "toolStripViewableMessages");
            this.toolStripViewableMessages.Name = "toolStripViewableMessages";
            this.toolStripViewableMessages.TabStop = true;
            // 
            // toolStripButtonSelectAllViewableMessages
            // 
            resources.ApplyResources(this.toolStripButtonSelectAllViewableMessages, "toolStripButtonSelectAllViewableMessages");
            this.toolStripButtonSelectAllViewableMessages.Name = "toolStripButtonSelectAllViewableMessages";
            this.toolStripButtonSelectAllViewableMessages.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.toolStripButtonSelectAllViewableMessages.Click += new System.EventHandler(this.toolStripButtonSelectAllViewableMessages_Click);
            // 
            // toolStripButtonDeselectAllViewableMessages
            // 
            resources.ApplyResources(this.toolStripButtonDeselectAllViewableMessages, "toolStripButtonDeselectAllViewableMessages");
            this.toolStripButtonDeselectAllViewableMessages.Name = "toolStripButtonDeselectAllViewableMessages";
            this.toolStripButtonDeselectAllViewableMessages.Click += new System.EventHandler(this.toolStripButtonDeselectAllViewableMessages_Click);
            // 
            // tabPageManualActions
            // 
            this.tabPageManualActions.Controls.Add(this.groupBoxChallenge);
            this.tabPageManualActions.Controls.Add(this.groupBoxManualActionsPriorities);
            resources.ApplyResources(this.tabPageManualActions, "tabPageManualActions");
            this.tabPageManualActions.Name = "tabPageManualActions";
            this.tabPageManualActions.UseVisualStyleBackColor = true;
            // 
            // groupBoxManualActionsPriorities
            // 
            resources.ApplyResources(this.groupBoxManualActionsPriorities, "groupBoxManualActionsPriorities");
            this.groupBoxManualActionsPriorities.Controls.Add(this.textBoxMaximumPriority);
            this.groupBoxManualActionsPriorities.Controls.Add(this.textBoxDefaultPriority);
            this.groupBoxManualActionsPriorities.Controls.Add(this.trackBarMaximumPriority);
            this.groupBoxManualActionsPriorities.Controls.Add(this.trackBarDefaultPriority);
            this.groupBoxManualActionsPriorities.Controls.Add(this.label2);
            this.groupBoxManualActionsPriorities.Controls.Add(this.label1);
            this.groupBoxManualActionsPriorities.Name = "groupBoxManualActionsPriorities";
            this.groupBoxManualActionsPriorities.TabStop = false;
            // 
            // textBoxMaximumPriority
            // 
            this.textBoxMaximumPriority.BlankDefaultValue = "";
            this.textBoxMaximumPriority.DisplayMask = "999";
            resources.ApplyResources(this.textBoxMaximumPriority, "textBoxMaximumPriority");
            this.textBoxMaximumPriority.Name = "textBoxMaximumPriority";
            this.textBoxMaximumPriority.TextChanged += new System.EventHandler(this.textBoxMaximumPriority_TextChanged);
            // 
            // textBoxDefaultPriority
            // 
            this.textBoxDefaultPriority.BlankDefaultValue = "";
            this.textBoxDefaultPriority.DisplayMask = "999";
            resources.ApplyResources(this.textBoxDefaultPriority, "textBoxDefaultPriority");
            this.textBoxDefaultPriority.Name = "textBoxDefaultPriority";
            this.textBoxDefaultPriority.TextChanged += new System.EventHandler(this.textBoxDefaultPriority_TextChanged);
            // 
            // trackBarMaximumPriority
            // 
            resources.ApplyResources(this.trackBarMaximumPriority, "trackBarMaximumPriority");
            this.trackBarMaximumPriority.BackColor = System.Drawing.SystemColors.Window;
            this.trackBarMaximumPriority.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.PrivilegesBindingSource, "ManualActionsMaximumPriority", true));
            this.trackBarMaximumPriority.Maximum = 200;
            this.trackBarMaximumPriority.Minimum = 1;
            this.trackBarMaximumPriority.Name = "trackBarMaximumPriority";
            this.trackBarMaximumPriority.TickFrequency = 10;
            this.trackBarMaximumPriority.Value = 1;
            this.trackBarMaximumPriority.Scroll += new System.EventHandler(this.trackBarMaximumPriority_Scroll);
            // 
            // trackBarDefaultPriority
            // 
            resources.ApplyResources(this.trackBarDefaultPriority, "trackBarDefaultPriority");
            this.trackBarDefaultPriority.BackColor = System.Drawing.SystemColors.Window;
            this.trackBarDefaultPriority.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.PrivilegesBindingSource, "ManualActionsDefaultPriority", true));
            this.trackBarDefaultPriority.Maximum = 200;
            this.trackBarDefaultPriority.Minimum = 1;
            this.trackBarDefaultPriority.Name = "trackBarDefaultPriority";
            this.trackBarDefaultPriority.TickFrequency = 10;
            this.trackBarDefaultPriority.Value = 1;
            this.trackBarDefaultPriority.Scroll += new System.EventHandler(this.trackBarDefaultPriority_Scroll);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tabPageOperators
            // 
            this.tabPageOperators.Controls.Add(this.listViewOperators);
            resources.ApplyResources(this.tabPageOperators, "tabPageOperators");
            this.tabPageOperators.Name = "tabPageOperators";
            this.tabPageOperators.UseVisualStyleBackColor = true;
            // 
            // listViewOperators
            // 
            resources.ApplyResources(this.listViewOperators, "listViewOperators");
            this.listViewOperators.GridLines = true;
            this.listViewOperators.HideSelection = false;
            this.listViewOperators.Name = "listViewOperators";
            this.listViewOperators.UseCompatibleStateImageBehavior = false;
            this.listViewOperators.View = System.Windows.Forms.View.Details;
            // 
            // tabPageClients
            // 
            this.tabPageClients.Controls.Add(this.listViewClients);
            this.tabPageClients.Controls.Add(this.toolStripClients);
            resources.ApplyResources(this.tabPageClients, "tabPageClients");
            this.tabPageClients.Name = "tabPageClients";
            this.tabPageClients.UseVisualStyleBackColor = true;
            // 
            // tabPageActiveTemplate
            // 
            this.tabPageActiveTemplate.Controls.Add(this.listViewActiveTemplates);
            resources.ApplyResources(this.tabPageActiveTemplate, "tabPageActiveTemplate");
            this.tabPageActiveTemplate.Name = "tabPageActiveTemplate";
            this.tabPageActiveTemplate.UseVisualStyleBackColor = true;
            // 
            // tabPageGroups
            // 
            this.tabPageGroups.Controls.Add(this.groupBoxGroups);
            resources.ApplyResources(this.tabPageGroups, "tabPageGroups");
            this.tabPageGroups.Name = "tabPageGroups";
            this.tabPageGroups.UseVisualStyleBackColor = true;
            this.tabPageGroups.Enter += new System.EventHandler(this.tabPageGroups_Enter);
            // 
            // groupBoxGroups
            // 
            resources.ApplyResources(this.groupBoxGroups, "groupBoxGroups");
            this.groupBoxGroups.ExtValue = ((long)(0));
            this.groupBoxGroups.Name = "groupBoxGroups";
            this.groupBoxGroups.TabStop = false;
            // 
            // imageListTreeView
            // 
            this.imageListTreeView.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.imageListTreeView, "imageListTreeView");
            this.imageListTreeView.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // toolStripLabelPartitionCount
            // 
            this.toolStripLabelPartitionCount.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabelPartitionCount.Name = "toolStripLabelPartitionCount";
            resources.ApplyResources(this.toolStripLabelPartitionCount, "toolStripLabelPartitionCount");
            // 
            // PrivilegesEditControl
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.tabControlPrivs);
            this.Name = "PrivilegesEditControl";
            resources.ApplyResources(this, "$this");
            this.toolStripClasses.ResumeLayout(false);
            this.toolStripClasses.PerformLayout();
            this.toolStripTools.ResumeLayout(false);
            this.toolStripTools.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PrivilegesBindingSource)).EndInit();
            this.groupBoxChallenge.ResumeLayout(false);
            this.groupBoxChallenge.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDefaults)).EndInit();
            this.toolStripClients.ResumeLayout(false);
            this.toolStripClients.PerformLayout();
            this.toolStripAddPartition.ResumeLayout(false);
            this.toolStripAddPartition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PrivilegesErrorProvider)).EndInit();
            this.tabControlPrivs.ResumeLayout(false);
            this.tabPageDefaults.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBoxClasses.ResumeLayout(false);
            this.groupBoxClasses.PerformLayout();
            this.groupBoxPermissions.ResumeLayout(false);
            this.groupBoxPermissions.PerformLayout();
            this.groupBoxPermissionExplain.ResumeLayout(false);
            this.groupBoxPermissionExplain.PerformLayout();
            this.toolStripGridDefaults.ResumeLayout(false);
            this.toolStripGridDefaults.PerformLayout();
            this.tabPageExceptions.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.groupBoxTreeWithClasses.ResumeLayout(false);
            this.groupBoxTreeWithClasses.PerformLayout();
            this.toolStripExceptions.ResumeLayout(false);
            this.toolStripExceptions.PerformLayout();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.groupBoxExceptions.ResumeLayout(false);
            this.groupBoxExceptions.PerformLayout();
            this.toolStripExceptionObjects.ResumeLayout(false);
            this.toolStripExceptionObjects.PerformLayout();
            this.groupBoxExceptionPermission.ResumeLayout(false);
            this.groupBoxExceptionPermission.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewExceptions)).EndInit();
            this.toolStripGridExceptions.ResumeLayout(false);
            this.toolStripGridExceptions.PerformLayout();
            this.tabPagePartitions.ResumeLayout(false);
            this.tabPagePartitions.PerformLayout();
            this.tabPageSystemActions.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.groupBoxTools.ResumeLayout(false);
            this.groupBoxTools.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSystemTools)).EndInit();
            this.tabPageViewableMessageTypes.ResumeLayout(false);
            this.tabPageViewableMessageTypes.PerformLayout();
            this.toolStripViewableMessages.ResumeLayout(false);
            this.toolStripViewableMessages.PerformLayout();
            this.tabPageManualActions.ResumeLayout(false);
            this.groupBoxManualActionsPriorities.ResumeLayout(false);
            this.groupBoxManualActionsPriorities.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMaximumPriority)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarDefaultPriority)).EndInit();
            this.tabPageOperators.ResumeLayout(false);
            this.tabPageClients.ResumeLayout(false);
            this.tabPageClients.PerformLayout();
            this.tabPageActiveTemplate.ResumeLayout(false);
            this.tabPageGroups.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
