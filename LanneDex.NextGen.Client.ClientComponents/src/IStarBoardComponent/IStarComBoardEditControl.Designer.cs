namespace LanneDex.NextGen.Client.ClientComponents.IStarBoardComponent
{
    using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;

    /// <summary>
    /// Designer class for IStar Board
    /// Adds/Deletes extra pages to adjust to Protocol
    /// </summary>
    public partial class IStarComBoardEditControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStripPanel leftToolStripPanel;
        private System.Windows.Forms.ToolStripPanel rightToolStripPanel;
        private System.Windows.Forms.ToolStripPanel topToolStripPanel;
        private System.Windows.Forms.ToolStripPanel bottomToolStripPanel;
        private System.Windows.Forms.TabControl TabControlComBoard;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.GroupBox groupBoxBoardLocation;
        private System.Windows.Forms.Label labelBaudRate;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox comboBoxBaud;
        private System.Windows.Forms.Label labelProtocol;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox comboBoxProtocol;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxPortNumber;
        private System.Windows.Forms.BindingSource IStarComBoardBindingSource;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxController;
        private System.Windows.Forms.Label labelPortNumber;
        private System.Windows.Forms.Label labelController;
        private System.Windows.Forms.TabPage tabPageReader;
        private System.Windows.Forms.GroupBox groupBoxReaders;
        private System.Windows.Forms.ToolStrip toolStripReaders;
        private System.Windows.Forms.ToolStripButton toolStripButtonAllReaders;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeleteReaders;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewReaders;
        private System.Windows.Forms.TabPage tabPageExtensionBoards;
        private System.Windows.Forms.GroupBox groupBoxOutputBoards;
        private System.Windows.Forms.ToolStrip toolStripOutputBoards;
        private System.Windows.Forms.ToolStripButton toolStripButtonAllOutBoards;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeleteOutBoards;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewOutputBoards;
        private System.Windows.Forms.GroupBox groupBoxInputBoards;
        private System.Windows.Forms.ToolStrip toolStripInputBoards;
        private System.Windows.Forms.ToolStripButton toolStripButtonAllInBoards;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeleteInBoards;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewInputBoards;
        private System.Windows.Forms.TabPage tabPageSchlage;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxSchlage;
        private System.Windows.Forms.ToolStrip toolStripSchlage;
        private System.Windows.Forms.ToolStripButton toolStripButtonAllPims;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeletePims;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewSchlage;
        private System.Windows.Forms.ErrorProvider IStarComBoardErrorProvider;
        private System.Windows.Forms.HelpProvider IStarComBoardHelpProvider;
        private System.Windows.Forms.ToolTip IStarComBoardToolTip;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IStarComBoardEditControl));

            this.leftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.rightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.topToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.bottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.TabControlComBoard = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.groupBoxBoardLocation = new System.Windows.Forms.GroupBox();
            this.labelBaudRate = new System.Windows.Forms.Label();
            this.comboBoxBaud = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.labelProtocol = new System.Windows.Forms.Label();
            this.comboBoxProtocol = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.textBoxPortNumber = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.IStarComBoardBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.textBoxController = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelPortNumber = new System.Windows.Forms.Label();
            this.labelController = new System.Windows.Forms.Label();
            this.tabPageReader = new System.Windows.Forms.TabPage();
            this.groupBoxReaders = new System.Windows.Forms.GroupBox();
            this.toolStripReaders = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAllReaders = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteReaders = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewReaders = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.tabPageExtensionBoards = new System.Windows.Forms.TabPage();
            this.groupBoxOutputBoards = new System.Windows.Forms.GroupBox();
            this.toolStripOutputBoards = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAllOutBoards = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteOutBoards = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewOutputBoards = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.groupBoxInputBoards = new System.Windows.Forms.GroupBox();
            this.toolStripInputBoards = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAllInBoards = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteInBoards = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewInputBoards = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.tabPageSchlage = new System.Windows.Forms.TabPage();
            this.groupBoxSchlage = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.toolStripSchlage = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAllPims = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeletePims = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewSchlage = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.IStarComBoardErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.IStarComBoardHelpProvider = new System.Windows.Forms.HelpProvider();
            this.IStarComBoardToolTip = new System.Windows.Forms.ToolTip(this.components);

            this.TabControlComBoard.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.groupBoxBoardLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IStarComBoardBindingSource)).BeginInit();
            this.tabPageReader.SuspendLayout();
            this.groupBoxReaders.SuspendLayout();
            this.toolStripReaders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewReaders)).BeginInit();
            this.tabPageExtensionBoards.SuspendLayout();
            this.groupBoxOutputBoards.SuspendLayout();
            this.toolStripOutputBoards.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOutputBoards)).BeginInit();
            this.groupBoxInputBoards.SuspendLayout();
            this.toolStripInputBoards.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewInputBoards)).BeginInit();
            this.tabPageSchlage.SuspendLayout();
            ((System.Windows.Forms.Control)this.groupBoxSchlage).SuspendLayout();
            this.toolStripSchlage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSchlage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IStarComBoardErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // leftToolStripPanel
            // 
            resources.ApplyResources(this.leftToolStripPanel, "leftToolStripPanel");
            this.leftToolStripPanel.Name = "leftToolStripPanel";
            this.leftToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.leftToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
            this.IStarComBoardHelpProvider.SetShowHelp(this.leftToolStripPanel, (bool)(resources.GetObject("leftToolStripPanel.ShowHelp")));
            // 
            // rightToolStripPanel
            // 
            resources.ApplyResources(this.rightToolStripPanel, "rightToolStripPanel");
            this.rightToolStripPanel.Name = "rightToolStripPanel";
            this.rightToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.rightToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
            this.IStarComBoardHelpProvider.SetShowHelp(this.rightToolStripPanel, (bool)(resources.GetObject("rightToolStripPanel.ShowHelp")));
            // 
            // topToolStripPanel
            // 
            resources.ApplyResources(this.topToolStripPanel, "topToolStripPanel");
            this.topToolStripPanel.Name = "topToolStripPanel";
            this.topToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.topToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
            this.IStarComBoardHelpProvider.SetShowHelp(this.topToolStripPanel, (bool)(resources.GetObject("topToolStripPanel.ShowHelp")));
            // 
            // bottomToolStripPanel
            // 
            resources.ApplyResources(this.bottomToolStripPanel, "bottomToolStripPanel");
            this.bottomToolStripPanel.Name = "bottomToolStripPanel";
            this.bottomToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.bottomToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
            this.IStarComBoardHelpProvider.SetShowHelp(this.bottomToolStripPanel, (bool)(resources.GetObject("bottomToolStripPanel.ShowHelp")));
            // 
            // TabControlComBoard
            // 
            // 
            // TabControlComBoard.Controls
            // 
            this.TabControlComBoard.Controls.Add(this.tabPageGeneral);
            this.TabControlComBoard.Controls.Add(this.tabPageReader);
            this.TabControlComBoard.Controls.Add(this.tabPageExtensionBoards);
            this.TabControlComBoard.Controls.Add(this.tabPageSchlage);
            resources.ApplyResources(this.TabControlComBoard, "TabControlComBoard");
            this.TabControlComBoard.Name = "TabControlComBoard";
            this.TabControlComBoard.SelectedIndex = 0;
            this.IStarComBoardHelpProvider.SetShowHelp(this.TabControlComBoard, (bool)(resources.GetObject("TabControlComBoard.ShowHelp")));
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.groupBoxBoardLocation);
            resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.IStarComBoardHelpProvider.SetShowHelp(this.tabPageGeneral, (bool)(resources.GetObject("tabPageGeneral.ShowHelp")));
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBoxBoardLocation
            // 
            this.groupBoxBoardLocation.Controls.Add(this.labelBaudRate);
            this.groupBoxBoardLocation.Controls.Add(this.comboBoxBaud);
            this.groupBoxBoardLocation.Controls.Add(this.labelProtocol);
            this.groupBoxBoardLocation.Controls.Add(this.comboBoxProtocol);
            this.groupBoxBoardLocation.Controls.Add(this.textBoxPortNumber);
            this.groupBoxBoardLocation.Controls.Add(this.textBoxController);
            this.groupBoxBoardLocation.Controls.Add(this.labelPortNumber);
            this.groupBoxBoardLocation.Controls.Add(this.labelController);
            resources.ApplyResources(this.groupBoxBoardLocation, "groupBoxBoardLocation");
            this.groupBoxBoardLocation.Name = "groupBoxBoardLocation";
            this.IStarComBoardHelpProvider.SetShowHelp(this.groupBoxBoardLocation, (bool)(resources.GetObject("groupBoxBoardLocation.ShowHelp")));
            this.groupBoxBoardLocation.TabStop = false;
            // 
            // labelBaudRate
            // 
            resources.ApplyResources(this.labelBaudRate, "labelBaudRate");
            this.labelBaudRate.Name = "labelBaudRate";
            this.IStarComBoardHelpProvider.SetShowHelp(this.labelBaudRate, (bool)(resources.GetObject("labelBaudRate.ShowHelp")));
            // 
            // comboBoxBaud
            // 
            this.comboBoxBaud.AutoSetDropDownWidth = true;
            this.comboBoxBaud.DeferLoadofEnumeratedTypes = false;
            this.comboBoxBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBaud.DropDownWidth = IStarComBoardEditControl.DefaultLengthNameColumn;
            this.comboBoxBaud.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxBaud, "comboBoxBaud");
            this.comboBoxBaud.Name = "comboBoxBaud";
            this.comboBoxBaud.ProgressiveType = false;
            this.IStarComBoardHelpProvider.SetShowHelp(this.comboBoxBaud, (bool)(resources.GetObject("comboBoxBaud.ShowHelp")));
            // 
            // labelProtocol
            // 
            resources.ApplyResources(this.labelProtocol, "labelProtocol");
            this.labelProtocol.Name = "labelProtocol";
            this.IStarComBoardHelpProvider.SetShowHelp(this.labelProtocol, (bool)(resources.GetObject("labelProtocol.ShowHelp")));
            // 
            // comboBoxProtocol
            // 
            this.comboBoxProtocol.AutoSetDropDownWidth = true;
            this.comboBoxProtocol.DeferLoadofEnumeratedTypes = false;
            this.comboBoxProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxProtocol.DropDownWidth = IStarComBoardEditControl.DefaultLengthNameColumn;
            this.comboBoxProtocol.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxProtocol, "comboBoxProtocol");
            this.comboBoxProtocol.Name = "comboBoxProtocol";
            this.comboBoxProtocol.ProgressiveType = false;
            this.IStarComBoardHelpProvider.SetShowHelp(this.comboBoxProtocol, (bool)(resources.GetObject("comboBoxProtocol.ShowHelp")));
            // 
            // textBoxPortNumber
            // 
            this.textBoxPortNumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.IStarComBoardBindingSource, "SlotIndex", true));
            resources.ApplyResources(this.textBoxPortNumber, "textBoxPortNumber");
            this.textBoxPortNumber.Name = "textBoxPortNumber";
            this.textBoxPortNumber.ReadOnly = true;
            this.IStarComBoardHelpProvider.SetShowHelp(this.textBoxPortNumber, (bool)(resources.GetObject("textBoxPortNumber.ShowHelp")));
            // 
            // textBoxController
            // 
            resources.ApplyResources(this.textBoxController, "textBoxController");
            this.textBoxController.Name = "textBoxController";
            this.textBoxController.ReadOnly = true;
            this.IStarComBoardHelpProvider.SetShowHelp(this.textBoxController, (bool)(resources.GetObject("textBoxController.ShowHelp")));
            // 
            // labelPortNumber
            // 
            resources.ApplyResources(this.labelPortNumber, "labelPortNumber");
            this.labelPortNumber.Name = "labelPortNumber";
            this.IStarComBoardHelpProvider.SetShowHelp(this.labelPortNumber, (bool)(resources.GetObject("labelPortNumber.ShowHelp")));
            // 
            // labelController
            // 
            resources.ApplyResources(this.labelController, "labelController");
            this.labelController.Name = "labelController";
            this.IStarComBoardHelpProvider.SetShowHelp(this.labelController, (bool)(resources.GetObject("labelController.ShowHelp")));
            // 
            // tabPageReader
            // 
            this.tabPageReader.Controls.Add(this.groupBoxReaders);
            resources.ApplyResources(this.tabPageReader, "tabPageReader");
            this.tabPageReader.Name = "tabPageReader";
            this.IStarComBoardHelpProvider.SetShowHelp(this.tabPageReader, (bool)(resources.GetObject("tabPageReader.ShowHelp")));
            this.tabPageReader.UseVisualStyleBackColor = true;
            // 
            // groupBoxReaders
            // 
            this.groupBoxReaders.Controls.Add(this.toolStripReaders);
            this.groupBoxReaders.Controls.Add(this.dataGridViewReaders);
            resources.ApplyResources(this.groupBoxReaders, "groupBoxReaders");
            this.groupBoxReaders.Name = "groupBoxReaders";
            this.IStarComBoardHelpProvider.SetShowHelp(this.groupBoxReaders, (bool)(resources.GetObject("groupBoxReaders.ShowHelp")));
            this.groupBoxReaders.TabStop = false;
            // 
            // toolStripReaders
            // 
            this.toolStripReaders.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripReaders.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                                this.toolStripButtonAllReaders,
                                this.toolStripButtonDeleteReaders});
            resources.ApplyResources(this.toolStripReaders, "toolStripReaders");
            this.toolStripReaders.Name = "toolStripReaders";
            this.IStarComBoardHelpProvider.SetShowHelp(this.toolStripReaders, (bool)(resources.GetObject("toolStripReaders.ShowHelp")));
            this.toolStripReaders.TabStop = true;
            // 
            // toolStripButtonAllReaders
            // 
            resources.ApplyResources(this.toolStripButtonAllReaders, "toolStripButtonAllReaders");
            this.toolStripButtonAllReaders.Name = "toolStripButtonAllReaders";
            // 
            // toolStripButtonDeleteReaders
            // 
            resources.ApplyResources(this.toolStripButtonDeleteReaders, "toolStripButtonDeleteReaders");
            this.toolStripButtonDeleteReaders.Name = "toolStripButtonDeleteReaders";
            // 
            // dataGridViewReaders
            // 
            this.dataGridViewReaders.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            resources.ApplyResources(this.dataGridViewReaders, "dataGridViewReaders");
            this.dataGridViewReaders.Name = "dataGridViewReaders";
            this.IStarComBoardHelpProvider.SetShowHelp(this.dataGridViewReaders, (bool)(resources.GetObject("dataGridViewReaders.ShowHelp")));
            // 
            // tabPageExtensionBoards
            // 
            this.tabPageExtensionBoards.Controls.Add(this.groupBoxOutputBoards);
            this.tabPageExtensionBoards.Controls.Add(this.groupBoxInputBoards);
            resources.ApplyResources(this.tabPageExtensionBoards, "tabPageExtensionBoards");
            this.tabPageExtensionBoards.Name = "tabPageExtensionBoards";
            this.IStarComBoardHelpProvider.SetShowHelp(this.tabPageExtensionBoards, (bool)(resources.GetObject("tabPageExtensionBoards.ShowHelp")));
            this.tabPageExtensionBoards.UseVisualStyleBackColor = true;
            // 
            // groupBoxOutputBoards
            // 
            this.groupBoxOutputBoards.Controls.Add(this.toolStripOutputBoards);
            this.groupBoxOutputBoards.Controls.Add(this.dataGridViewOutputBoards);
            resources.ApplyResources(this.groupBoxOutputBoards, "groupBoxOutputBoards");
            this.groupBoxOutputBoards.Name = "groupBoxOutputBoards";
            this.IStarComBoardHelpProvider.SetShowHelp(this.groupBoxOutputBoards, (bool)(resources.GetObject("groupBoxOutputBoards.ShowHelp")));
            this.groupBoxOutputBoards.TabStop = false;
            // 
            // toolStripOutputBoards
            // 
            this.toolStripOutputBoards.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripOutputBoards.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                                this.toolStripButtonAllOutBoards,
                                this.toolStripButtonDeleteOutBoards});
            resources.ApplyResources(this.toolStripOutputBoards, "toolStripOutputBoards");
            this.toolStripOutputBoards.Name = "toolStripOutputBoards";
            this.IStarComBoardHelpProvider.SetShowHelp(this.toolStripOutputBoards, (bool)(resources.GetObject("toolStripOutputBoards.ShowHelp")));
            this.toolStripOutputBoards.TabStop = true;
            // 
            // toolStripButtonAllOutBoards
            // 
            resources.ApplyResources(this.toolStripButtonAllOutBoards, "toolStripButtonAllOutBoards");
            this.toolStripButtonAllOutBoards.Name = "toolStripButtonAllOutBoards";
            // 
            // toolStripButtonDeleteOutBoards
            // 
            resources.ApplyResources(this.toolStripButtonDeleteOutBoards, "toolStripButtonDeleteOutBoards");
            this.toolStripButtonDeleteOutBoards.Name = "toolStripButtonDeleteOutBoards";
            // 
            // dataGridViewOutputBoards
            // 
            this.dataGridViewOutputBoards.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            resources.ApplyResources(this.dataGridViewOutputBoards, "dataGridViewOutputBoards");
            this.dataGridViewOutputBoards.Name = "dataGridViewOutputBoards";
            this.IStarComBoardHelpProvider.SetShowHelp(this.dataGridViewOutputBoards, (bool)(resources.GetObject("dataGridViewOutputBoards.ShowHelp")));
            // 
            // groupBoxInputBoards
            // 
            this.groupBoxInputBoards.Controls.Add(this.toolStripInputBoards);
            this.groupBoxInputBoards.Controls.Add(this.dataGridViewInputBoards);
            resources.ApplyResources(this.groupBoxInputBoards, "groupBoxInputBoards");
            this.groupBoxInputBoards.Name = "groupBoxInputBoards";
            this.IStarComBoardHelpProvider.SetShowHelp(this.groupBoxInputBoards, (bool)(resources.GetObject("groupBoxInputBoards.ShowHelp")));
            this.groupBoxInputBoards.TabStop = false;
            // 
            // toolStripInputBoards
            // 
            this.toolStripInputBoards.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripInputBoards.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                                this.toolStripButtonAllInBoards,
                                this.toolStripButtonDeleteInBoards});
            resources.ApplyResources(this.toolStripInputBoards, "toolStripInputBoards");
            this.toolStripInputBoards.Name = "toolStripInputBoards";
            this.IStarComBoardHelpProvider.SetShowHelp(this.toolStripInputBoards, (bool)(resources.GetObject("toolStripInputBoards.ShowHelp")));
            this.toolStripInputBoards.TabStop = true;
            // 
            // toolStripButtonAllInBoards
            // 
            resources.ApplyResources(this.toolStripButtonAllInBoards, "toolStripButtonAllInBoards");
            this.toolStripButtonAllInBoards.Name = "toolStripButtonAllInBoards";
            // 
            // toolStripButtonDeleteInBoards
            // 
            resources.ApplyResources(this.toolStripButtonDeleteInBoards, "toolStripButtonDeleteInBoards");
            this.toolStripButtonDeleteInBoards.Name = "toolStripButtonDeleteInBoards";
            // 
            // dataGridViewInputBoards
            // 
            this.dataGridViewInputBoards.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            resources.ApplyResources(this.dataGridViewInputBoards, "dataGridViewInputBoards");
            this.dataGridViewInputBoards.Name = "dataGridViewInputBoards";
            this.IStarComBoardHelpProvider.SetShowHelp(this.dataGridViewInputBoards, (bool)(resources.GetObject("dataGridViewInputBoards.ShowHelp")));
            // 
            // tabPageSchlage
            // 
            this.tabPageSchlage.Controls.Add(this.groupBoxSchlage);
            resources.ApplyResources(this.tabPageSchlage, "tabPageSchlage");
            this.tabPageSchlage.Name = "tabPageSchlage";
            this.tabPageSchlage.UseVisualStyleBackColor = true;
            // 
            // groupBoxSchlage
            // 
            ((System.Windows.Forms.Control)this.groupBoxSchlage).Controls.Add(this.toolStripSchlage);
            ((System.Windows.Forms.Control)this.groupBoxSchlage).Controls.Add(this.dataGridViewSchlage);
            this.groupBoxSchlage.ExtValue = 0L;
            resources.ApplyResources(this.groupBoxSchlage, "groupBoxSchlage");
            ((System.Windows.Forms.Control)this.groupBoxSchlage).Name = "groupBoxSchlage";
            ((System.Windows.Forms.GroupBox)this.groupBoxSchlage).TabStop = false;
            // 
            // toolStripSchlage
            // 
            this.toolStripSchlage.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripSchlage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                                this.toolStripButtonAllPims,
                                this.toolStripButtonDeletePims});
            resources.ApplyResources(this.toolStripSchlage, "toolStripSchlage");
            this.toolStripSchlage.Name = "toolStripSchlage";
            this.IStarComBoardHelpProvider.SetShowHelp(this.toolStripSchlage, (bool)(resources.GetObject("toolStripSchlage.ShowHelp")));
            this.toolStripSchlage.TabStop = true;
            // 
            // toolStripButtonAllPims
            // 
            resources.ApplyResources(this.toolStripButtonAllPims, "toolStripButtonAllPims");
            this.toolStripButtonAllPims.Name = "toolStripButtonAllPims";
            // 
            // toolStripButtonDeletePims
            // 
            resources.ApplyResources(this.toolStripButtonDeletePims, "toolStripButtonDeletePims");
            this.toolStripButtonDeletePims.Name = "toolStripButtonDeletePims";
            // 
            // dataGridViewSchlage
            // 
            this.dataGridViewSchlage.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            resources.ApplyResources(this.dataGridViewSchlage, "dataGridViewSchlage");
            this.dataGridViewSchlage.Name = "dataGridViewSchlage";
            this.IStarComBoardHelpProvider.SetShowHelp(this.dataGridViewSchlage, (bool)(resources.GetObject("dataGridViewSchlage.ShowHelp")));
            // 
            // IStarComBoardErrorProvider
            // 
            this.IStarComBoardErrorProvider.ContainerControl = this;
            // 
            // IStarComBoardEditControl
            // 
            this.Controls.Add(this.TabControlComBoard);
            this.Name = "IStarComBoardEditControl";
            this.IStarComBoardHelpProvider.SetShowHelp(this, (bool)(resources.GetObject("$this.ShowHelp")));
            resources.ApplyResources(this, "$this");
            this.TabControlComBoard.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.groupBoxBoardLocation.ResumeLayout(false);
            this.groupBoxBoardLocation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IStarComBoardBindingSource)).EndInit();
            this.tabPageReader.ResumeLayout(false);
            this.groupBoxReaders.ResumeLayout(false);
            this.groupBoxReaders.PerformLayout();
            this.toolStripReaders.ResumeLayout(false);
            this.toolStripReaders.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewReaders)).EndInit();
            this.tabPageExtensionBoards.ResumeLayout(false);
            this.groupBoxOutputBoards.ResumeLayout(false);
            this.groupBoxOutputBoards.PerformLayout();
            this.toolStripOutputBoards.ResumeLayout(false);
            this.toolStripOutputBoards.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOutputBoards)).EndInit();
            this.groupBoxInputBoards.ResumeLayout(false);
            this.groupBoxInputBoards.PerformLayout();
            this.toolStripInputBoards.ResumeLayout(false);
            this.toolStripInputBoards.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewInputBoards)).EndInit();
            this.tabPageSchlage.ResumeLayout(false);
            ((System.Windows.Forms.Control)this.groupBoxSchlage).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.groupBoxSchlage).PerformLayout();
            this.toolStripSchlage.ResumeLayout(false);
            this.toolStripSchlage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSchlage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IStarComBoardErrorProvider)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
