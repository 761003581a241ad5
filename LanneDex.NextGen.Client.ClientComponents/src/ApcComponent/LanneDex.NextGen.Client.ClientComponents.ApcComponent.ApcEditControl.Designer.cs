namespace LanneDex.NextGen.Client.ClientComponents.ApcComponent
{
    partial class ApcEditControl
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApcEditControl));
            this.leftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.rightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.topToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.bottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.ApcErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.ApcHelpProvider = new System.Windows.Forms.HelpProvider();
            this.tabPageGroups = new System.Windows.Forms.TabPage();
            this.gbxGroups = new CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.tabPageTriggers = new System.Windows.Forms.TabPage();
            this.groupBoxTriggers = new CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.tabPageStatus = new System.Windows.Forms.TabPage();
            this.gbxStatus = new CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.textBoxTotalRAM = new CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.ApcBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelTotalRam = new System.Windows.Forms.Label();
            this.textBoxMaxPersonnalRecords = new CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxCurrentPersonnalRecords = new CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxBoardsStateStatus = new CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxConnectionTypeStatus = new CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxCommunicationStatus = new CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxFirmwareVersion = new CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.groupBoxPriority = new System.Windows.Forms.GroupBox();
            this.numericUpDownPriority = new CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.labelPriority = new System.Windows.Forms.Label();
            this.gbxEvent = new CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.lblPanelNearFull = new System.Windows.Forms.Label();
            this.numPercentFull = new CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.gbxConnectionType = new CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.selectionControlReaderMessages = new CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.lblPort = new System.Windows.Forms.Label();
            this.selectContrTimeZone = new CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.label2 = new System.Windows.Forms.Label();
            this.selectContrPort = new CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.lblRMLCDMsg = new System.Windows.Forms.Label();
            this.cmbConnectionType = new CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gbxGeneral = new CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.txtAddrSwitch3_8 = new CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.txtAddrSwitch5or1 = new CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.txtAddrSwitch4 = new CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.numAddressHidden = new CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.lblSwitchDown = new System.Windows.Forms.Label();
            this.lblApcType = new System.Windows.Forms.Label();
            this.lblSwitchUp = new System.Windows.Forms.Label();
            this.cmbApcType = new CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.tabControlApc = new System.Windows.Forms.TabControl();
            this.tabCommunications = new System.Windows.Forms.TabPage();
            this.groupBox1 = new CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.dTimePickHostComm = new CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
            this.lblPollPeriod = new System.Windows.Forms.Label();
            this.numPollPeriod = new CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.lblCommFailDelay = new System.Windows.Forms.Label();
            this.numCommFailDelay = new CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.lblHostCommFailDalay = new System.Windows.Forms.Label();
            this.lblCommFailPollPeriod = new System.Windows.Forms.Label();
            this.numCommFailPollPeriod = new CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.lblWaitTime = new System.Windows.Forms.Label();
            this.numWaitTime = new CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.tabPageInputs = new System.Windows.Forms.TabPage();
            this.groupBoxInputs = new System.Windows.Forms.GroupBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripBtnInputsCreateAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnInputsDeleteAll = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewInputs = new CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.gbxPaneStatusInputs = new System.Windows.Forms.GroupBox();
            this.toolStripInputs = new System.Windows.Forms.ToolStrip();
            this.toolStripBtnPanelStatusInputsCreateAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnPanelStatusInputsDeleteAll = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewPanelStatusInputs = new CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.tabPageInputsL = new System.Windows.Forms.TabPage();
            this.gbxPaneStatusInputsL = new System.Windows.Forms.GroupBox();
            this.toolStrip6 = new System.Windows.Forms.ToolStrip();
            this.toolStripBtnPanelStatusInputsLCreateAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnPanelStatusInputsLDeleteAll = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewPanelStatusInputsL = new CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.tabPageOutputs = new System.Windows.Forms.TabPage();
            this.groupBoxOutputs = new System.Windows.Forms.GroupBox();
            this.toolStrip4 = new System.Windows.Forms.ToolStrip();
            this.toolStripBtnOutputsCreateAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnOutputsDeleteAll = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewOutputs = new CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.tabPageOutputsL = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.toolStrip7 = new System.Windows.Forms.ToolStrip();
            this.toolStripBtnOutputsLCreateAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnOutputsLDeleteAll = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewOutputsL = new CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.tabPageReaders = new System.Windows.Forms.TabPage();
            this.gBxDoorOption = new System.Windows.Forms.GroupBox();
            this.checkBoxUseDuress = new System.Windows.Forms.CheckBox();
            this.checkBoxEnterCardNumber = new System.Windows.Forms.CheckBox();
            this.checkBoxAlwaysShuntExpire = new CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.groupBoxReaders = new System.Windows.Forms.GroupBox();
            this.toolStrip5 = new System.Windows.Forms.ToolStrip();
            this.toolStripBtnReadersCreateAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnReadersDeleteAll = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewReaders = new CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.tabPageReadersL = new System.Windows.Forms.TabPage();
            this.groupBoxReadersL = new System.Windows.Forms.GroupBox();
            this.toolStrip8 = new System.Windows.Forms.ToolStrip();
            this.toolStripBtnReadersLCreateAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnReadersLDeleteAll = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewReadersL = new CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.tabPageAddOnBoard = new System.Windows.Forms.TabPage();
            this.gbxAddonBorad = new System.Windows.Forms.GroupBox();
            this.dataGridViewAddOnBoard = new CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.tabPageHolidayLists = new System.Windows.Forms.TabPage();
            this.groupBoxHolidayLists = new System.Windows.Forms.GroupBox();
            this.listViewHolidayLists = new System.Windows.Forms.ListView();
            this.columnName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnDescription = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.toolStripExceptionObjects = new System.Windows.Forms.ToolStrip();
            this.toolStripAddButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripRemoveButton = new System.Windows.Forms.ToolStripButton();
            this.tabPageDialup = new System.Windows.Forms.TabPage();
            this.udfTab = new System.Windows.Forms.TabPage();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.dataGridView1 = new CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.ApcToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableUdfEditors = new CrossFire.Client.ClientComponentsFramework.ControlLibrary.TableLayoutControl();
            ((System.ComponentModel.ISupportInitialize)(this.ApcErrorProvider)).BeginInit();
            this.tabPageGroups.SuspendLayout();
            this.tabPageTriggers.SuspendLayout();
            this.tabPageStatus.SuspendLayout();
            this.gbxStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ApcBindingSource)).BeginInit();
            this.tabPageGeneral.SuspendLayout();
            this.groupBoxPriority.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPriority)).BeginInit();
            this.gbxEvent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPercentFull)).BeginInit();
            this.gbxConnectionType.SuspendLayout();
            this.gbxGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAddressHidden)).BeginInit();
            this.tabControlApc.SuspendLayout();
            this.tabCommunications.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPollPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCommFailDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCommFailPollPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWaitTime)).BeginInit();
            this.tabPageInputs.SuspendLayout();
            this.groupBoxInputs.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewInputs)).BeginInit();
            this.gbxPaneStatusInputs.SuspendLayout();
            this.toolStripInputs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPanelStatusInputs)).BeginInit();
            this.tabPageInputsL.SuspendLayout();
            this.gbxPaneStatusInputsL.SuspendLayout();
            this.toolStrip6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPanelStatusInputsL)).BeginInit();
            this.tabPageOutputs.SuspendLayout();
            this.groupBoxOutputs.SuspendLayout();
            this.toolStrip4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOutputs)).BeginInit();
            this.tabPageOutputsL.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.toolStrip7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOutputsL)).BeginInit();
            this.tabPageReaders.SuspendLayout();
            this.gBxDoorOption.SuspendLayout();
            this.groupBoxReaders.SuspendLayout();
            this.toolStrip5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewReaders)).BeginInit();
            this.tabPageReadersL.SuspendLayout();
            this.groupBoxReadersL.SuspendLayout();
            this.toolStrip8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewReadersL)).BeginInit();
            this.tabPageAddOnBoard.SuspendLayout();
            this.gbxAddonBorad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAddOnBoard)).BeginInit();
            this.tabPageHolidayLists.SuspendLayout();
            this.groupBoxHolidayLists.SuspendLayout();
            this.toolStripExceptionObjects.SuspendLayout();
            this.udfTab.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // leftToolStripPanel
            // 
            resources.ApplyResources(this.leftToolStripPanel, "leftToolStripPanel");
            this.leftToolStripPanel.Name = "leftToolStripPanel";
            this.leftToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.leftToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
            this.ApcHelpProvider.SetShowHelp(this.leftToolStripPanel, ((bool)(resources.GetObject("leftToolStripPanel.ShowHelp"))));
            // 
            // rightToolStripPanel
            // 
            resources.ApplyResources(this.rightToolStripPanel, "rightToolStripPanel");
            this.rightToolStripPanel.Name = "rightToolStripPanel";
            this.rightToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.rightToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
            this.ApcHelpProvider.SetShowHelp(this.rightToolStripPanel, ((bool)(resources.GetObject("rightToolStripPanel.ShowHelp"))));
            // 
            // topToolStripPanel
            // 
            resources.ApplyResources(this.topToolStripPanel, "topToolStripPanel");
            this.topToolStripPanel.Name = "topToolStripPanel";
            this.topToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.topToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
            this.ApcHelpProvider.SetShowHelp(this.topToolStripPanel, ((bool)(resources.GetObject("topToolStripPanel.ShowHelp"))));
            // 
            // bottomToolStripPanel
            // 
            resources.ApplyResources(this.bottomToolStripPanel, "bottomToolStripPanel");
            this.bottomToolStripPanel.Name = "bottomToolStripPanel";
            this.bottomToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.bottomToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
            this.ApcHelpProvider.SetShowHelp(this.bottomToolStripPanel, ((bool)(resources.GetObject("bottomToolStripPanel.ShowHelp"))));
            // 
            // ApcErrorProvider
            // 
            this.ApcErrorProvider.ContainerControl = this;
            // 
            // tabPageGroups
            // 
            this.tabPageGroups.Controls.Add(this.gbxGroups);
            resources.ApplyResources(this.tabPageGroups, "tabPageGroups");
            this.tabPageGroups.Name = "tabPageGroups";
            this.ApcHelpProvider.SetShowHelp(this.tabPageGroups, ((bool)(resources.GetObject("tabPageGroups.ShowHelp"))));
            this.tabPageGroups.UseVisualStyleBackColor = true;
            this.tabPageGroups.Enter += new System.EventHandler(this.tabPageGroups_Enter);
            // 
            // gbxGroups
            // 
            this.gbxGroups.ExtValue = ((long)(0));
            resources.ApplyResources(this.gbxGroups, "gbxGroups");
            this.gbxGroups.Name = "gbxGroups";
            this.ApcHelpProvider.SetShowHelp(this.gbxGroups, ((bool)(resources.GetObject("gbxGroups.ShowHelp"))));
            this.gbxGroups.TabStop = false;
            // 
            // tabPageTriggers
            // 
            this.tabPageTriggers.Controls.Add(this.groupBoxTriggers);
            resources.ApplyResources(this.tabPageTriggers, "tabPageTriggers");
            this.tabPageTriggers.Name = "tabPageTriggers";
            this.ApcHelpProvider.SetShowHelp(this.tabPageTriggers, ((bool)(resources.GetObject("tabPageTriggers.ShowHelp"))));
            this.tabPageTriggers.UseVisualStyleBackColor = true;
            // 
            // groupBoxTriggers
            // 
            this.groupBoxTriggers.ExtValue = ((long)(0));
            resources.ApplyResources(this.groupBoxTriggers, "groupBoxTriggers");
            this.groupBoxTriggers.Name = "groupBoxTriggers";
            this.ApcHelpProvider.SetShowHelp(this.groupBoxTriggers, ((bool)(resources.GetObject("groupBoxTriggers.ShowHelp"))));
            this.groupBoxTriggers.TabStop = false;
            // 
            // tabPageStatus
            // 
            this.tabPageStatus.Controls.Add(this.gbxStatus);
            resources.ApplyResources(this.tabPageStatus, "tabPageStatus");
            this.tabPageStatus.Name = "tabPageStatus";
            this.ApcHelpProvider.SetShowHelp(this.tabPageStatus, ((bool)(resources.GetObject("tabPageStatus.ShowHelp"))));
            this.tabPageStatus.UseVisualStyleBackColor = true;
            // 
            // gbxStatus
            // 
            this.gbxStatus.Controls.Add(this.textBoxTotalRAM);
            this.gbxStatus.Controls.Add(this.labelTotalRam);
            this.gbxStatus.Controls.Add(this.textBoxMaxPersonnalRecords);
            this.gbxStatus.Controls.Add(this.label3);
            this.gbxStatus.Controls.Add(this.textBoxCurrentPersonnalRecords);
            this.gbxStatus.Controls.Add(this.label5);
            this.gbxStatus.Controls.Add(this.textBoxBoardsStateStatus);
            this.gbxStatus.Controls.Add(this.label6);
            this.gbxStatus.Controls.Add(this.textBoxConnectionTypeStatus);
            this.gbxStatus.Controls.Add(this.label7);
            this.gbxStatus.Controls.Add(this.textBoxCommunicationStatus);
            this.gbxStatus.Controls.Add(this.label9);
            this.gbxStatus.Controls.Add(this.textBoxFirmwareVersion);
            this.gbxStatus.Controls.Add(this.label10);
            this.gbxStatus.ExtValue = ((long)(0));
            resources.ApplyResources(this.gbxStatus, "gbxStatus");
            this.gbxStatus.Name = "gbxStatus";
            this.ApcHelpProvider.SetShowHelp(this.gbxStatus, ((bool)(resources.GetObject("gbxStatus.ShowHelp"))));
            this.gbxStatus.TabStop = false;
            // 
            // textBoxTotalRAM
            // 
            this.textBoxTotalRAM.AcceptsReturn = true;
            this.textBoxTotalRAM.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ApcBindingSource, "TotalRAM", true));
            resources.ApplyResources(this.textBoxTotalRAM, "textBoxTotalRAM");
            this.textBoxTotalRAM.Name = "textBoxTotalRAM";
            this.textBoxTotalRAM.ReadOnly = true;
            this.ApcHelpProvider.SetShowHelp(this.textBoxTotalRAM, ((bool)(resources.GetObject("textBoxTotalRAM.ShowHelp"))));
            this.textBoxTotalRAM.TabStop = false;
            // 
            // labelTotalRam
            // 
            resources.ApplyResources(this.labelTotalRam, "labelTotalRam");
            this.labelTotalRam.Name = "labelTotalRam";
            this.ApcHelpProvider.SetShowHelp(this.labelTotalRam, ((bool)(resources.GetObject("labelTotalRam.ShowHelp"))));
            // 
            // textBoxMaxPersonnalRecords
            // 
            this.textBoxMaxPersonnalRecords.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ApcBindingSource, "MaxPersonnelRecords", true));
            resources.ApplyResources(this.textBoxMaxPersonnalRecords, "textBoxMaxPersonnalRecords");
            this.textBoxMaxPersonnalRecords.Name = "textBoxMaxPersonnalRecords";
            this.textBoxMaxPersonnalRecords.ReadOnly = true;
            this.ApcHelpProvider.SetShowHelp(this.textBoxMaxPersonnalRecords, ((bool)(resources.GetObject("textBoxMaxPersonnalRecords.ShowHelp"))));
            this.textBoxMaxPersonnalRecords.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.ApcHelpProvider.SetShowHelp(this.label3, ((bool)(resources.GetObject("label3.ShowHelp"))));
            // 
            // textBoxCurrentPersonnalRecords
            // 
            this.textBoxCurrentPersonnalRecords.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ApcBindingSource, "CurrentPersonalRecordsStatus", true));
            resources.ApplyResources(this.textBoxCurrentPersonnalRecords, "textBoxCurrentPersonnalRecords");
            this.textBoxCurrentPersonnalRecords.Name = "textBoxCurrentPersonnalRecords";
            this.textBoxCurrentPersonnalRecords.ReadOnly = true;
            this.ApcHelpProvider.SetShowHelp(this.textBoxCurrentPersonnalRecords, ((bool)(resources.GetObject("textBoxCurrentPersonnalRecords.ShowHelp"))));
            this.textBoxCurrentPersonnalRecords.TabStop = false;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.ApcHelpProvider.SetShowHelp(this.label5, ((bool)(resources.GetObject("label5.ShowHelp"))));
            // 
            // textBoxBoardsStateStatus
            // 
            this.textBoxBoardsStateStatus.AcceptsReturn = true;
            this.textBoxBoardsStateStatus.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ApcBindingSource, "BoardsStateStatus", true));
            resources.ApplyResources(this.textBoxBoardsStateStatus, "textBoxBoardsStateStatus");
            this.textBoxBoardsStateStatus.Name = "textBoxBoardsStateStatus";
            this.textBoxBoardsStateStatus.ReadOnly = true;
            this.ApcHelpProvider.SetShowHelp(this.textBoxBoardsStateStatus, ((bool)(resources.GetObject("textBoxBoardsStateStatus.ShowHelp"))));
            this.textBoxBoardsStateStatus.TabStop = false;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.ApcHelpProvider.SetShowHelp(this.label6, ((bool)(resources.GetObject("label6.ShowHelp"))));
            // 
            // textBoxConnectionTypeStatus
            // 
            this.textBoxConnectionTypeStatus.AcceptsReturn = true;
            this.textBoxConnectionTypeStatus.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ApcBindingSource, "ConnectType", true));
            resources.ApplyResources(this.textBoxConnectionTypeStatus, "textBoxConnectionTypeStatus");
            this.textBoxConnectionTypeStatus.Name = "textBoxConnectionTypeStatus";
            this.textBoxConnectionTypeStatus.ReadOnly = true;
            this.ApcHelpProvider.SetShowHelp(this.textBoxConnectionTypeStatus, ((bool)(resources.GetObject("textBoxConnectionTypeStatus.ShowHelp"))));
            this.textBoxConnectionTypeStatus.TabStop = false;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.ApcHelpProvider.SetShowHelp(this.label7, ((bool)(resources.GetObject("label7.ShowHelp"))));
            // 
            // textBoxCommunicationStatus
            // 
            this.textBoxCommunicationStatus.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ApcBindingSource, "CommunicationStatus", true));
            resources.ApplyResources(this.textBoxCommunicationStatus, "textBoxCommunicationStatus");
            this.textBoxCommunicationStatus.Name = "textBoxCommunicationStatus";
            this.textBoxCommunicationStatus.ReadOnly = true;
            this.ApcHelpProvider.SetShowHelp(this.textBoxCommunicationStatus, ((bool)(resources.GetObject("textBoxCommunicationStatus.ShowHelp"))));
            this.textBoxCommunicationStatus.TabStop = false;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            this.ApcHelpProvider.SetShowHelp(this.label9, ((bool)(resources.GetObject("label9.ShowHelp"))));
            // 
            // textBoxFirmwareVersion
            // 
            this.textBoxFirmwareVersion.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ApcBindingSource, "FirmwareVersionStatus", true));
            resources.ApplyResources(this.textBoxFirmwareVersion, "textBoxFirmwareVersion");
            this.textBoxFirmwareVersion.Name = "textBoxFirmwareVersion";
            this.textBoxFirmwareVersion.ReadOnly = true;
            this.ApcHelpProvider.SetShowHelp(this.textBoxFirmwareVersion, ((bool)(resources.GetObject("textBoxFirmwareVersion.ShowHelp"))));
            this.textBoxFirmwareVersion.TabStop = false;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            this.ApcHelpProvider.SetShowHelp(this.label10, ((bool)(resources.GetObject("label10.ShowHelp"))));
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.groupBoxPriority);
            this.tabPageGeneral.Controls.Add(this.gbxEvent);
            this.tabPageGeneral.Controls.Add(this.gbxConnectionType);
            this.tabPageGeneral.Controls.Add(this.gbxGeneral);
            resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.ApcHelpProvider.SetShowHelp(this.tabPageGeneral, ((bool)(resources.GetObject("tabPageGeneral.ShowHelp"))));
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBoxPriority
            // 
            this.groupBoxPriority.Controls.Add(this.numericUpDownPriority);
            this.groupBoxPriority.Controls.Add(this.labelPriority);
            resources.ApplyResources(this.groupBoxPriority, "groupBoxPriority");
            this.groupBoxPriority.Name = "groupBoxPriority";
            this.groupBoxPriority.TabStop = false;
            // 
            // numericUpDownPriority
            // 
            this.numericUpDownPriority.ControlChanged = true;
            this.numericUpDownPriority.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.ApcBindingSource, "ControllerDefaultPriority", true));
            resources.ApplyResources(this.numericUpDownPriority, "numericUpDownPriority");
            this.numericUpDownPriority.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownPriority.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.numericUpDownPriority.Name = "numericUpDownPriority";
            this.ApcHelpProvider.SetShowHelp(this.numericUpDownPriority, ((bool)(resources.GetObject("numericUpDownPriority.ShowHelp"))));
            this.numericUpDownPriority.Value = new decimal(new int[] {
            75,
            0,
            0,
            0});
            // 
            // labelPriority
            // 
            resources.ApplyResources(this.labelPriority, "labelPriority");
            this.labelPriority.Name = "labelPriority";
            // 
            // gbxEvent
            // 
            this.gbxEvent.Controls.Add(this.lblPanelNearFull);
            this.gbxEvent.Controls.Add(this.numPercentFull);
            this.gbxEvent.ExtValue = ((long)(0));
            resources.ApplyResources(this.gbxEvent, "gbxEvent");
            this.gbxEvent.Name = "gbxEvent";
            this.ApcHelpProvider.SetShowHelp(this.gbxEvent, ((bool)(resources.GetObject("gbxEvent.ShowHelp"))));
            this.gbxEvent.TabStop = false;
            // 
            // lblPanelNearFull
            // 
            resources.ApplyResources(this.lblPanelNearFull, "lblPanelNearFull");
            this.lblPanelNearFull.Name = "lblPanelNearFull";
            this.ApcHelpProvider.SetShowHelp(this.lblPanelNearFull, ((bool)(resources.GetObject("lblPanelNearFull.ShowHelp"))));
            // 
            // numPercentFull
            // 
            this.numPercentFull.ControlChanged = true;
            this.numPercentFull.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.ApcBindingSource, "PercentFull", true));
            resources.ApplyResources(this.numPercentFull, "numPercentFull");
            this.numPercentFull.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numPercentFull.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.numPercentFull.Name = "numPercentFull";
            this.ApcHelpProvider.SetShowHelp(this.numPercentFull, ((bool)(resources.GetObject("numPercentFull.ShowHelp"))));
            this.numPercentFull.Value = new decimal(new int[] {
            90,
            0,
            0,
            0});
            // 
            // gbxConnectionType
            // 
            this.gbxConnectionType.Controls.Add(this.selectionControlReaderMessages);
            this.gbxConnectionType.Controls.Add(this.lblPort);
            this.gbxConnectionType.Controls.Add(this.selectContrTimeZone);
            this.gbxConnectionType.Controls.Add(this.label2);
            this.gbxConnectionType.Controls.Add(this.selectContrPort);
            this.gbxConnectionType.Controls.Add(this.lblRMLCDMsg);
            this.gbxConnectionType.Controls.Add(this.cmbConnectionType);
            this.gbxConnectionType.Controls.Add(this.label1);
            this.gbxConnectionType.ExtValue = ((long)(0));
            resources.ApplyResources(this.gbxConnectionType, "gbxConnectionType");
            this.gbxConnectionType.Name = "gbxConnectionType";
            this.ApcHelpProvider.SetShowHelp(this.gbxConnectionType, ((bool)(resources.GetObject("gbxConnectionType.ShowHelp"))));
            this.gbxConnectionType.TabStop = false;
            // 
            // selectionControlReaderMessages
            // 
            this.selectionControlReaderMessages.ClientComp = null;
            this.selectionControlReaderMessages.DisableNewOption = false;
            this.selectionControlReaderMessages.GlobalOnlyOverride = false;
            this.selectionControlReaderMessages.GroupsShown = false;
            this.selectionControlReaderMessages.GroupWhereClause = null;
            resources.ApplyResources(this.selectionControlReaderMessages, "selectionControlReaderMessages");
            this.selectionControlReaderMessages.Name = "selectionControlReaderMessages";
            this.selectionControlReaderMessages.ObjectCountThreshold = 2500;
            this.selectionControlReaderMessages.ReadOnly = false;
            this.selectionControlReaderMessages.SelectionColumns = null;
            this.ApcHelpProvider.SetShowHelp(this.selectionControlReaderMessages, ((bool)(resources.GetObject("selectionControlReaderMessages.ShowHelp"))));
            this.ApcToolTip.SetToolTip(this.selectionControlReaderMessages, resources.GetString("selectionControlReaderMessages.ToolTip"));
            this.selectionControlReaderMessages.ValidPropertyList = new string[0];
            // 
            // lblPort
            // 
            resources.ApplyResources(this.lblPort, "lblPort");
            this.lblPort.Name = "lblPort";
            this.ApcHelpProvider.SetShowHelp(this.lblPort, ((bool)(resources.GetObject("lblPort.ShowHelp"))));
            // 
            // selectContrTimeZone
            // 
            this.selectContrTimeZone.ClientComp = null;
            this.selectContrTimeZone.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.ApcBindingSource, "TimeZoneKey", true));
            this.selectContrTimeZone.DisableNewOption = false;
            this.selectContrTimeZone.GlobalOnlyOverride = false;
            this.selectContrTimeZone.GroupsShown = false;
            resources.ApplyResources(this.selectContrTimeZone, "selectContrTimeZone");
            this.selectContrTimeZone.Name = "selectContrTimeZone";
            this.selectContrTimeZone.ObjectCountThreshold = 2500;
            this.selectContrTimeZone.ReadOnly = false;
            this.selectContrTimeZone.SelectionColumns = null;
            this.ApcHelpProvider.SetShowHelp(this.selectContrTimeZone, ((bool)(resources.GetObject("selectContrTimeZone.ShowHelp"))));
            this.selectContrTimeZone.ValidPropertyList = new string[0];
            this.selectContrTimeZone.WhereClause = "Enabled = 1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.ApcHelpProvider.SetShowHelp(this.label2, ((bool)(resources.GetObject("label2.ShowHelp"))));
            // 
            // selectContrPort
            // 
            this.selectContrPort.ClientComp = null;
            this.selectContrPort.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.ApcBindingSource, "PortKey", true));
            this.selectContrPort.DisableNewOption = false;
            this.selectContrPort.GlobalOnlyOverride = false;
            this.selectContrPort.GroupsShown = false;
            resources.ApplyResources(this.selectContrPort, "selectContrPort");
            this.selectContrPort.Name = "selectContrPort";
            this.selectContrPort.ObjectCountThreshold = 2500;
            this.selectContrPort.ReadOnly = false;
            this.selectContrPort.SelectionColumns = null;
            this.ApcHelpProvider.SetShowHelp(this.selectContrPort, ((bool)(resources.GetObject("selectContrPort.ShowHelp"))));
            this.selectContrPort.ValidPropertyList = new string[0];
            // 
            // lblRMLCDMsg
            // 
            resources.ApplyResources(this.lblRMLCDMsg, "lblRMLCDMsg");
            this.lblRMLCDMsg.Name = "lblRMLCDMsg";
            this.ApcHelpProvider.SetShowHelp(this.lblRMLCDMsg, ((bool)(resources.GetObject("lblRMLCDMsg.ShowHelp"))));
            // 
            // cmbConnectionType
            // 
            this.cmbConnectionType.AutoSetDropDownWidth = true;
            this.cmbConnectionType.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ApcBindingSource, "ConnectType", true));
            this.cmbConnectionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConnectionType.FormattingEnabled = true;
            resources.ApplyResources(this.cmbConnectionType, "cmbConnectionType");
            this.cmbConnectionType.Name = "cmbConnectionType";
            this.ApcHelpProvider.SetShowHelp(this.cmbConnectionType, ((bool)(resources.GetObject("cmbConnectionType.ShowHelp"))));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.ApcHelpProvider.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            // 
            // gbxGeneral
            // 
            this.gbxGeneral.Controls.Add(this.txtAddrSwitch3_8);
            this.gbxGeneral.Controls.Add(this.txtAddrSwitch5or1);
            this.gbxGeneral.Controls.Add(this.txtAddrSwitch4);
            this.gbxGeneral.Controls.Add(this.numAddressHidden);
            this.gbxGeneral.Controls.Add(this.lblSwitchDown);
            this.gbxGeneral.Controls.Add(this.lblApcType);
            this.gbxGeneral.Controls.Add(this.lblSwitchUp);
            this.gbxGeneral.Controls.Add(this.cmbApcType);
            this.gbxGeneral.ExtValue = ((long)(0));
            resources.ApplyResources(this.gbxGeneral, "gbxGeneral");
            this.gbxGeneral.Name = "gbxGeneral";
            this.ApcHelpProvider.SetShowHelp(this.gbxGeneral, ((bool)(resources.GetObject("gbxGeneral.ShowHelp"))));
            this.gbxGeneral.TabStop = false;
            // 
            // txtAddrSwitch3_8
            // 
            resources.ApplyResources(this.txtAddrSwitch3_8, "txtAddrSwitch3_8");
            this.txtAddrSwitch3_8.Name = "txtAddrSwitch3_8";
            this.ApcHelpProvider.SetShowHelp(this.txtAddrSwitch3_8, ((bool)(resources.GetObject("txtAddrSwitch3_8.ShowHelp"))));
            this.txtAddrSwitch3_8.Validating += new System.ComponentModel.CancelEventHandler(this.txtAddrSwitch3_8_Validating);
            // 
            // txtAddrSwitch5or1
            // 
            resources.ApplyResources(this.txtAddrSwitch5or1, "txtAddrSwitch5or1");
            this.txtAddrSwitch5or1.Name = "txtAddrSwitch5or1";
            this.ApcHelpProvider.SetShowHelp(this.txtAddrSwitch5or1, ((bool)(resources.GetObject("txtAddrSwitch5or1.ShowHelp"))));
            this.txtAddrSwitch5or1.Validating += new System.ComponentModel.CancelEventHandler(this.txtAddrSwitch5or1_Validating);
            // 
            // txtAddrSwitch4
            // 
            resources.ApplyResources(this.txtAddrSwitch4, "txtAddrSwitch4");
            this.txtAddrSwitch4.Name = "txtAddrSwitch4";
            this.ApcHelpProvider.SetShowHelp(this.txtAddrSwitch4, ((bool)(resources.GetObject("txtAddrSwitch4.ShowHelp"))));
            this.txtAddrSwitch4.Validating += new System.ComponentModel.CancelEventHandler(this.txtAddrSwitch4_Validating);
            // 
            // numAddressHidden
            // 
            this.numAddressHidden.ControlChanged = true;
            this.numAddressHidden.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.ApcBindingSource, "Address", true));
            resources.ApplyResources(this.numAddressHidden, "numAddressHidden");
            this.numAddressHidden.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numAddressHidden.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.numAddressHidden.Name = "numAddressHidden";
            this.ApcHelpProvider.SetShowHelp(this.numAddressHidden, ((bool)(resources.GetObject("numAddressHidden.ShowHelp"))));
            this.numAddressHidden.TabStop = false;
            this.numAddressHidden.ValueChanged += new System.EventHandler(this.numAddressHidden_ValueChanged);
            // 
            // lblSwitchDown
            // 
            resources.ApplyResources(this.lblSwitchDown, "lblSwitchDown");
            this.lblSwitchDown.Name = "lblSwitchDown";
            this.ApcHelpProvider.SetShowHelp(this.lblSwitchDown, ((bool)(resources.GetObject("lblSwitchDown.ShowHelp"))));
            // 
            // lblApcType
            // 
            resources.ApplyResources(this.lblApcType, "lblApcType");
            this.lblApcType.Name = "lblApcType";
            this.ApcHelpProvider.SetShowHelp(this.lblApcType, ((bool)(resources.GetObject("lblApcType.ShowHelp"))));
            // 
            // lblSwitchUp
            // 
            resources.ApplyResources(this.lblSwitchUp, "lblSwitchUp");
            this.lblSwitchUp.Name = "lblSwitchUp";
            this.ApcHelpProvider.SetShowHelp(this.lblSwitchUp, ((bool)(resources.GetObject("lblSwitchUp.ShowHelp"))));
            // 
            // cmbApcType
            // 
            this.cmbApcType.AutoSetDropDownWidth = true;
            this.cmbApcType.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ApcBindingSource, "APCType", true));
            this.cmbApcType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbApcType.FormattingEnabled = true;
            resources.ApplyResources(this.cmbApcType, "cmbApcType");
            this.cmbApcType.Name = "cmbApcType";
            this.ApcHelpProvider.SetShowHelp(this.cmbApcType, ((bool)(resources.GetObject("cmbApcType.ShowHelp"))));
            this.cmbApcType.SelectedIndexChanged += new System.EventHandler(this.cmbApcType_SelectedIndexChanged);
            // 
            // tabControlApc
            // 
            this.tabControlApc.Controls.Add(this.tabPageGeneral);
            this.tabControlApc.Controls.Add(this.tabCommunications);
            this.tabControlApc.Controls.Add(this.tabPageInputs);
            this.tabControlApc.Controls.Add(this.tabPageInputsL);
            this.tabControlApc.Controls.Add(this.tabPageOutputs);
            this.tabControlApc.Controls.Add(this.tabPageOutputsL);
            this.tabControlApc.Controls.Add(this.tabPageReaders);
            this.tabControlApc.Controls.Add(this.tabPageReadersL);
            this.tabControlApc.Controls.Add(this.tabPageAddOnBoard);
            this.tabControlApc.Controls.Add(this.tabPageStatus);
            this.tabControlApc.Controls.Add(this.tabPageTriggers);
            this.tabControlApc.Controls.Add(this.tabPageGroups);
            this.tabControlApc.Controls.Add(this.tabPageHolidayLists);
            this.tabControlApc.Controls.Add(this.tabPageDialup);
            this.tabControlApc.Controls.Add(this.udfTab);
            resources.ApplyResources(this.tabControlApc, "tabControlApc");
            this.tabControlApc.Name = "tabControlApc";
            this.tabControlApc.SelectedIndex = 0;
            this.ApcHelpProvider.SetShowHelp(this.tabControlApc, ((bool)(resources.GetObject("tabControlApc.ShowHelp"))));
            this.tabControlApc.SelectedIndexChanged += new System.EventHandler(this.tabControlApc_SelectedIndexChanged);
            // 
            // tabCommunications
            // 
            this.tabCommunications.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.tabCommunications, "tabCommunications");
            this.tabCommunications.Name = "tabCommunications";
            this.ApcHelpProvider.SetShowHelp(this.tabCommunications, ((bool)(resources.GetObject("tabCommunications.ShowHelp"))));
            this.tabCommunications.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dTimePickHostComm);
            this.groupBox1.Controls.Add(this.lblPollPeriod);
            this.groupBox1.Controls.Add(this.numPollPeriod);
            this.groupBox1.Controls.Add(this.lblCommFailDelay);
            this.groupBox1.Controls.Add(this.numCommFailDelay);
            this.groupBox1.Controls.Add(this.lblHostCommFailDalay);
            this.groupBox1.Controls.Add(this.lblCommFailPollPeriod);
            this.groupBox1.Controls.Add(this.numCommFailPollPeriod);
            this.groupBox1.Controls.Add(this.lblWaitTime);
            this.groupBox1.Controls.Add(this.numWaitTime);
            this.groupBox1.ExtValue = ((long)(0));
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.ApcHelpProvider.SetShowHelp(this.groupBox1, ((bool)(resources.GetObject("groupBox1.ShowHelp"))));
            this.groupBox1.TabStop = false;
            // 
            // dTimePickHostComm
            // 
            resources.ApplyResources(this.dTimePickHostComm, "dTimePickHostComm");
            this.dTimePickHostComm.CustomFormatNonNullDate = null;
            this.dTimePickHostComm.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.ApcBindingSource, "HostCommFailDelay", true));
            this.dTimePickHostComm.DateTimePickerControlType = CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.Time;
            this.dTimePickHostComm.EditingControlDataGridView = null;
            this.dTimePickHostComm.EditingControlRowIndex = 0;
            this.dTimePickHostComm.EditingControlValueChanged = false;
            this.dTimePickHostComm.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dTimePickHostComm.Name = "dTimePickHostComm";
            this.dTimePickHostComm.NullDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.dTimePickHostComm.ReturnFormat = "dddd, MMMM dd, yyyy h:mm:ss tt";
            this.ApcHelpProvider.SetShowHelp(this.dTimePickHostComm, ((bool)(resources.GetObject("dTimePickHostComm.ShowHelp"))));
            this.dTimePickHostComm.ShowUpDown = true;
            this.dTimePickHostComm.Value = new System.DateTime(2007, 6, 7, 0, 0, 0, 0);
            // 
            // lblPollPeriod
            // 
            resources.ApplyResources(this.lblPollPeriod, "lblPollPeriod");
            this.lblPollPeriod.Name = "lblPollPeriod";
            this.ApcHelpProvider.SetShowHelp(this.lblPollPeriod, ((bool)(resources.GetObject("lblPollPeriod.ShowHelp"))));
            // 
            // numPollPeriod
            // 
            this.numPollPeriod.ControlChanged = true;
            this.numPollPeriod.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.ApcBindingSource, "PollPeriod", true));
            resources.ApplyResources(this.numPollPeriod, "numPollPeriod");
            this.numPollPeriod.Maximum = new decimal(new int[] {
            850,
            0,
            0,
            0});
            this.numPollPeriod.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.numPollPeriod.Name = "numPollPeriod";
            this.ApcHelpProvider.SetShowHelp(this.numPollPeriod, ((bool)(resources.GetObject("numPollPeriod.ShowHelp"))));
            // 
            // lblCommFailDelay
            // 
            resources.ApplyResources(this.lblCommFailDelay, "lblCommFailDelay");
            this.lblCommFailDelay.Name = "lblCommFailDelay";
            this.ApcHelpProvider.SetShowHelp(this.lblCommFailDelay, ((bool)(resources.GetObject("lblCommFailDelay.ShowHelp"))));
            // 
            // numCommFailDelay
            // 
            this.numCommFailDelay.ControlChanged = true;
            this.numCommFailDelay.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.ApcBindingSource, "CommFailDelay", true));
            resources.ApplyResources(this.numCommFailDelay, "numCommFailDelay");
            this.numCommFailDelay.Maximum = new decimal(new int[] {
            850,
            0,
            0,
            0});
            this.numCommFailDelay.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.numCommFailDelay.Name = "numCommFailDelay";
            this.ApcHelpProvider.SetShowHelp(this.numCommFailDelay, ((bool)(resources.GetObject("numCommFailDelay.ShowHelp"))));
            // 
            // lblHostCommFailDalay
            // 
            resources.ApplyResources(this.lblHostCommFailDalay, "lblHostCommFailDalay");
            this.lblHostCommFailDalay.Name = "lblHostCommFailDalay";
            this.ApcHelpProvider.SetShowHelp(this.lblHostCommFailDalay, ((bool)(resources.GetObject("lblHostCommFailDalay.ShowHelp"))));
            // 
            // lblCommFailPollPeriod
            // 
            resources.ApplyResources(this.lblCommFailPollPeriod, "lblCommFailPollPeriod");
            this.lblCommFailPollPeriod.Name = "lblCommFailPollPeriod";
            this.ApcHelpProvider.SetShowHelp(this.lblCommFailPollPeriod, ((bool)(resources.GetObject("lblCommFailPollPeriod.ShowHelp"))));
            // 
            // numCommFailPollPeriod
            // 
            this.numCommFailPollPeriod.ControlChanged = true;
            this.numCommFailPollPeriod.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.ApcBindingSource, "CommFailPollPeriod", true));
            resources.ApplyResources(this.numCommFailPollPeriod, "numCommFailPollPeriod");
            this.numCommFailPollPeriod.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numCommFailPollPeriod.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.numCommFailPollPeriod.Name = "numCommFailPollPeriod";
            this.ApcHelpProvider.SetShowHelp(this.numCommFailPollPeriod, ((bool)(resources.GetObject("numCommFailPollPeriod.ShowHelp"))));
            // 
            // lblWaitTime
            // 
            resources.ApplyResources(this.lblWaitTime, "lblWaitTime");
            this.lblWaitTime.Name = "lblWaitTime";
            this.ApcHelpProvider.SetShowHelp(this.lblWaitTime, ((bool)(resources.GetObject("lblWaitTime.ShowHelp"))));
            // 
            // numWaitTime
            // 
            this.numWaitTime.ControlChanged = true;
            this.numWaitTime.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.ApcBindingSource, "WaitTime", true));
            resources.ApplyResources(this.numWaitTime, "numWaitTime");
            this.numWaitTime.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numWaitTime.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.numWaitTime.Name = "numWaitTime";
            this.ApcHelpProvider.SetShowHelp(this.numWaitTime, ((bool)(resources.GetObject("numWaitTime.ShowHelp"))));
            // 
            // tabPageInputs
            // 
            this.tabPageInputs.Controls.Add(this.groupBoxInputs);
            this.tabPageInputs.Controls.Add(this.gbxPaneStatusInputs);
            resources.ApplyResources(this.tabPageInputs, "tabPageInputs");
            this.tabPageInputs.Name = "tabPageInputs";
            this.ApcHelpProvider.SetShowHelp(this.tabPageInputs, ((bool)(resources.GetObject("tabPageInputs.ShowHelp"))));
            this.tabPageInputs.UseVisualStyleBackColor = true;
            // 
            // groupBoxInputs
            // 
            this.groupBoxInputs.Controls.Add(this.toolStrip1);
            this.groupBoxInputs.Controls.Add(this.dataGridViewInputs);
            resources.ApplyResources(this.groupBoxInputs, "groupBoxInputs");
            this.groupBoxInputs.Name = "groupBoxInputs";
            this.ApcHelpProvider.SetShowHelp(this.groupBoxInputs, ((bool)(resources.GetObject("groupBoxInputs.ShowHelp"))));
            this.groupBoxInputs.TabStop = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtnInputsCreateAll,
            this.toolStripBtnInputsDeleteAll});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            this.ApcHelpProvider.SetShowHelp(this.toolStrip1, ((bool)(resources.GetObject("toolStrip1.ShowHelp"))));
            this.toolStrip1.TabStop = true;
            // 
            // toolStripBtnInputsCreateAll
            // 
            resources.ApplyResources(this.toolStripBtnInputsCreateAll, "toolStripBtnInputsCreateAll");
            this.toolStripBtnInputsCreateAll.Name = "toolStripBtnInputsCreateAll";
            // 
            // toolStripBtnInputsDeleteAll
            // 
            resources.ApplyResources(this.toolStripBtnInputsDeleteAll, "toolStripBtnInputsDeleteAll");
            this.toolStripBtnInputsDeleteAll.Name = "toolStripBtnInputsDeleteAll";
            // 
            // dataGridViewInputs
            // 
            this.dataGridViewInputs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            resources.ApplyResources(this.dataGridViewInputs, "dataGridViewInputs");
            this.dataGridViewInputs.Name = "dataGridViewInputs";
            this.ApcHelpProvider.SetShowHelp(this.dataGridViewInputs, ((bool)(resources.GetObject("dataGridViewInputs.ShowHelp"))));
            // 
            // gbxPaneStatusInputs
            // 
            this.gbxPaneStatusInputs.Controls.Add(this.toolStripInputs);
            this.gbxPaneStatusInputs.Controls.Add(this.dataGridViewPanelStatusInputs);
            resources.ApplyResources(this.gbxPaneStatusInputs, "gbxPaneStatusInputs");
            this.gbxPaneStatusInputs.Name = "gbxPaneStatusInputs";
            this.ApcHelpProvider.SetShowHelp(this.gbxPaneStatusInputs, ((bool)(resources.GetObject("gbxPaneStatusInputs.ShowHelp"))));
            this.gbxPaneStatusInputs.TabStop = false;
            // 
            // toolStripInputs
            // 
            this.toolStripInputs.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripInputs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtnPanelStatusInputsCreateAll,
            this.toolStripBtnPanelStatusInputsDeleteAll});
            resources.ApplyResources(this.toolStripInputs, "toolStripInputs");
            this.toolStripInputs.Name = "toolStripInputs";
            this.ApcHelpProvider.SetShowHelp(this.toolStripInputs, ((bool)(resources.GetObject("toolStripInputs.ShowHelp"))));
            this.toolStripInputs.TabStop = true;
            // 
            // toolStripBtnPanelStatusInputsCreateAll
            // 
            resources.ApplyResources(this.toolStripBtnPanelStatusInputsCreateAll, "toolStripBtnPanelStatusInputsCreateAll");
            this.toolStripBtnPanelStatusInputsCreateAll.Name = "toolStripBtnPanelStatusInputsCreateAll";
            // 
            // toolStripBtnPanelStatusInputsDeleteAll
            // 
            resources.ApplyResources(this.toolStripBtnPanelStatusInputsDeleteAll, "toolStripBtnPanelStatusInputsDeleteAll");
            this.toolStripBtnPanelStatusInputsDeleteAll.Name = "toolStripBtnPanelStatusInputsDeleteAll";
            // 
            // dataGridViewPanelStatusInputs
            // 
            this.dataGridViewPanelStatusInputs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewPanelStatusInputs.ControlChanged = true;
            this.dataGridViewPanelStatusInputs.GridRows = 2;
            resources.ApplyResources(this.dataGridViewPanelStatusInputs, "dataGridViewPanelStatusInputs");
            this.dataGridViewPanelStatusInputs.Name = "dataGridViewPanelStatusInputs";
            this.dataGridViewPanelStatusInputs.RowHeadersVisible = false;
            this.ApcHelpProvider.SetShowHelp(this.dataGridViewPanelStatusInputs, ((bool)(resources.GetObject("dataGridViewPanelStatusInputs.ShowHelp"))));
            // 
            // tabPageInputsL
            // 
            this.tabPageInputsL.Controls.Add(this.gbxPaneStatusInputsL);
            resources.ApplyResources(this.tabPageInputsL, "tabPageInputsL");
            this.tabPageInputsL.Name = "tabPageInputsL";
            this.tabPageInputsL.UseVisualStyleBackColor = true;
            // 
            // gbxPaneStatusInputsL
            // 
            this.gbxPaneStatusInputsL.Controls.Add(this.toolStrip6);
            this.gbxPaneStatusInputsL.Controls.Add(this.dataGridViewPanelStatusInputsL);
            resources.ApplyResources(this.gbxPaneStatusInputsL, "gbxPaneStatusInputsL");
            this.gbxPaneStatusInputsL.Name = "gbxPaneStatusInputsL";
            this.ApcHelpProvider.SetShowHelp(this.gbxPaneStatusInputsL, ((bool)(resources.GetObject("gbxPaneStatusInputsL.ShowHelp"))));
            this.gbxPaneStatusInputsL.TabStop = false;
            // 
            // toolStrip6
            // 
            this.toolStrip6.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip6.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtnPanelStatusInputsLCreateAll,
            this.toolStripBtnPanelStatusInputsLDeleteAll});
            resources.ApplyResources(this.toolStrip6, "toolStrip6");
            this.toolStrip6.Name = "toolStrip6";
            this.ApcHelpProvider.SetShowHelp(this.toolStrip6, ((bool)(resources.GetObject("toolStrip6.ShowHelp"))));
            this.toolStrip6.TabStop = true;
            // 
            // toolStripBtnPanelStatusInputsLCreateAll
            // 
            resources.ApplyResources(this.toolStripBtnPanelStatusInputsLCreateAll, "toolStripBtnPanelStatusInputsLCreateAll");
            this.toolStripBtnPanelStatusInputsLCreateAll.Name = "toolStripBtnPanelStatusInputsLCreateAll";
            // 
            // toolStripBtnPanelStatusInputsLDeleteAll
            // 
            resources.ApplyResources(this.toolStripBtnPanelStatusInputsLDeleteAll, "toolStripBtnPanelStatusInputsLDeleteAll");
            this.toolStripBtnPanelStatusInputsLDeleteAll.Name = "toolStripBtnPanelStatusInputsLDeleteAll";
            // 
            // dataGridViewPanelStatusInputsL
            // 
            this.dataGridViewPanelStatusInputsL.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewPanelStatusInputsL.ControlChanged = true;
            this.dataGridViewPanelStatusInputsL.GridRows = 2;
            resources.ApplyResources(this.dataGridViewPanelStatusInputsL, "dataGridViewPanelStatusInputsL");
            this.dataGridViewPanelStatusInputsL.Name = "dataGridViewPanelStatusInputsL";
            this.dataGridViewPanelStatusInputsL.RowHeadersVisible = false;
            this.ApcHelpProvider.SetShowHelp(this.dataGridViewPanelStatusInputsL, ((bool)(resources.GetObject("dataGridViewPanelStatusInputsL.ShowHelp"))));
            // 
            // tabPageOutputs
            // 
            this.tabPageOutputs.Controls.Add(this.groupBoxOutputs);
            resources.ApplyResources(this.tabPageOutputs, "tabPageOutputs");
            this.tabPageOutputs.Name = "tabPageOutputs";
            this.ApcHelpProvider.SetShowHelp(this.tabPageOutputs, ((bool)(resources.GetObject("tabPageOutputs.ShowHelp"))));
            this.tabPageOutputs.UseVisualStyleBackColor = true;
            // 
            // groupBoxOutputs
            // 
            this.groupBoxOutputs.Controls.Add(this.toolStrip4);
            this.groupBoxOutputs.Controls.Add(this.dataGridViewOutputs);
            resources.ApplyResources(this.groupBoxOutputs, "groupBoxOutputs");
            this.groupBoxOutputs.Name = "groupBoxOutputs";
            this.ApcHelpProvider.SetShowHelp(this.groupBoxOutputs, ((bool)(resources.GetObject("groupBoxOutputs.ShowHelp"))));
            this.groupBoxOutputs.TabStop = false;
            // 
            // toolStrip4
            // 
            this.toolStrip4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtnOutputsCreateAll,
            this.toolStripBtnOutputsDeleteAll});
            resources.ApplyResources(this.toolStrip4, "toolStrip4");
            this.toolStrip4.Name = "toolStrip4";
            this.ApcHelpProvider.SetShowHelp(this.toolStrip4, ((bool)(resources.GetObject("toolStrip4.ShowHelp"))));
            this.toolStrip4.TabStop = true;
            // 
            // toolStripBtnOutputsCreateAll
            // 
            resources.ApplyResources(this.toolStripBtnOutputsCreateAll, "toolStripBtnOutputsCreateAll");
            this.toolStripBtnOutputsCreateAll.Name = "toolStripBtnOutputsCreateAll";
            // 
            // toolStripBtnOutputsDeleteAll
            // 
            resources.ApplyResources(this.toolStripBtnOutputsDeleteAll, "toolStripBtnOutputsDeleteAll");
            this.toolStripBtnOutputsDeleteAll.Name = "toolStripBtnOutputsDeleteAll";
            // 
            // dataGridViewOutputs
            // 
            this.dataGridViewOutputs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            resources.ApplyResources(this.dataGridViewOutputs, "dataGridViewOutputs");
            this.dataGridViewOutputs.Name = "dataGridViewOutputs";
            this.ApcHelpProvider.SetShowHelp(this.dataGridViewOutputs, ((bool)(resources.GetObject("dataGridViewOutputs.ShowHelp"))));
            // 
            // tabPageOutputsL
            // 
            this.tabPageOutputsL.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.tabPageOutputsL, "tabPageOutputsL");
            this.tabPageOutputsL.Name = "tabPageOutputsL";
            this.tabPageOutputsL.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.toolStrip7);
            this.groupBox2.Controls.Add(this.dataGridViewOutputsL);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.ApcHelpProvider.SetShowHelp(this.groupBox2, ((bool)(resources.GetObject("groupBox2.ShowHelp"))));
            this.groupBox2.TabStop = false;
            // 
            // toolStrip7
            // 
            this.toolStrip7.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip7.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtnOutputsLCreateAll,
            this.toolStripBtnOutputsLDeleteAll});
            resources.ApplyResources(this.toolStrip7, "toolStrip7");
            this.toolStrip7.Name = "toolStrip7";
            this.ApcHelpProvider.SetShowHelp(this.toolStrip7, ((bool)(resources.GetObject("toolStrip7.ShowHelp"))));
            this.toolStrip7.TabStop = true;
            // 
            // toolStripBtnOutputsLCreateAll
            // 
            resources.ApplyResources(this.toolStripBtnOutputsLCreateAll, "toolStripBtnOutputsLCreateAll");
            this.toolStripBtnOutputsLCreateAll.Name = "toolStripBtnOutputsLCreateAll";
            // 
            // toolStripBtnOutputsLDeleteAll
            // 
            resources.ApplyResources(this.toolStripBtnOutputsLDeleteAll, "toolStripBtnOutputsLDeleteAll");
            this.toolStripBtnOutputsLDeleteAll.Name = "toolStripBtnOutputsLDeleteAll";
            // 
            // dataGridViewOutputsL
            // 
            this.dataGridViewOutputsL.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            resources.ApplyResources(this.dataGridViewOutputsL, "dataGridViewOutputsL");
            this.dataGridViewOutputsL.Name = "dataGridViewOutputsL";
            this.ApcHelpProvider.SetShowHelp(this.dataGridViewOutputsL, ((bool)(resources.GetObject("dataGridViewOutputsL.ShowHelp"))));
            // 
            // tabPageReaders
            // 
            this.tabPageReaders.Controls.Add(this.gBxDoorOption);
            this.tabPageReaders.Controls.Add(this.groupBoxReaders);
            resources.ApplyResources(this.tabPageReaders, "tabPageReaders");
            this.tabPageReaders.Name = "tabPageReaders";
            this.ApcHelpProvider.SetShowHelp(this.tabPageReaders, ((bool)(resources.GetObject("tabPageReaders.ShowHelp"))));
            this.tabPageReaders.UseVisualStyleBackColor = true;
            this.tabPageReaders.Enter += new System.EventHandler(this.tabPageReaders_Enter);
            // 
            // gBxDoorOption
            // 
            this.gBxDoorOption.Controls.Add(this.checkBoxUseDuress);
            this.gBxDoorOption.Controls.Add(this.checkBoxEnterCardNumber);
            this.gBxDoorOption.Controls.Add(this.checkBoxAlwaysShuntExpire);
            resources.ApplyResources(this.gBxDoorOption, "gBxDoorOption");
            this.gBxDoorOption.Name = "gBxDoorOption";
            this.ApcHelpProvider.SetShowHelp(this.gBxDoorOption, ((bool)(resources.GetObject("gBxDoorOption.ShowHelp"))));
            this.gBxDoorOption.TabStop = false;
            // 
            // checkBoxUseDuress
            // 
            resources.ApplyResources(this.checkBoxUseDuress, "checkBoxUseDuress");
            this.checkBoxUseDuress.Name = "checkBoxUseDuress";
            this.ApcHelpProvider.SetShowHelp(this.checkBoxUseDuress, ((bool)(resources.GetObject("checkBoxUseDuress.ShowHelp"))));
            // 
            // checkBoxEnterCardNumber
            // 
            resources.ApplyResources(this.checkBoxEnterCardNumber, "checkBoxEnterCardNumber");
            this.checkBoxEnterCardNumber.Name = "checkBoxEnterCardNumber";
            this.ApcHelpProvider.SetShowHelp(this.checkBoxEnterCardNumber, ((bool)(resources.GetObject("checkBoxEnterCardNumber.ShowHelp"))));
            // 
            // checkBoxAlwaysShuntExpire
            // 
            resources.ApplyResources(this.checkBoxAlwaysShuntExpire, "checkBoxAlwaysShuntExpire");
            this.checkBoxAlwaysShuntExpire.Name = "checkBoxAlwaysShuntExpire";
            this.ApcHelpProvider.SetShowHelp(this.checkBoxAlwaysShuntExpire, ((bool)(resources.GetObject("checkBoxAlwaysShuntExpire.ShowHelp"))));
            // 
            // groupBoxReaders
            // 
            this.groupBoxReaders.Controls.Add(this.toolStrip5);
            this.groupBoxReaders.Controls.Add(this.dataGridViewReaders);
            resources.ApplyResources(this.groupBoxReaders, "groupBoxReaders");
            this.groupBoxReaders.Name = "groupBoxReaders";
            this.ApcHelpProvider.SetShowHelp(this.groupBoxReaders, ((bool)(resources.GetObject("groupBoxReaders.ShowHelp"))));
            this.groupBoxReaders.TabStop = false;
            // 
            // toolStrip5
            // 
            this.toolStrip5.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtnReadersCreateAll,
            this.toolStripBtnReadersDeleteAll});
            resources.ApplyResources(this.toolStrip5, "toolStrip5");
            this.toolStrip5.Name = "toolStrip5";
            this.ApcHelpProvider.SetShowHelp(this.toolStrip5, ((bool)(resources.GetObject("toolStrip5.ShowHelp"))));
            this.toolStrip5.TabStop = true;
            // 
            // toolStripBtnReadersCreateAll
            // 
            resources.ApplyResources(this.toolStripBtnReadersCreateAll, "toolStripBtnReadersCreateAll");
            this.toolStripBtnReadersCreateAll.Name = "toolStripBtnReadersCreateAll";
            // 
            // toolStripBtnReadersDeleteAll
            // 
            resources.ApplyResources(this.toolStripBtnReadersDeleteAll, "toolStripBtnReadersDeleteAll");
            this.toolStripBtnReadersDeleteAll.Name = "toolStripBtnReadersDeleteAll";
            // 
            // dataGridViewReaders
            // 
            this.dataGridViewReaders.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            resources.ApplyResources(this.dataGridViewReaders, "dataGridViewReaders");
            this.dataGridViewReaders.Name = "dataGridViewReaders";
            this.ApcHelpProvider.SetShowHelp(this.dataGridViewReaders, ((bool)(resources.GetObject("dataGridViewReaders.ShowHelp"))));
            // 
            // tabPageReadersL
            // 
            this.tabPageReadersL.Controls.Add(this.groupBoxReadersL);
            resources.ApplyResources(this.tabPageReadersL, "tabPageReadersL");
            this.tabPageReadersL.Name = "tabPageReadersL";
            this.tabPageReadersL.UseVisualStyleBackColor = true;
            // 
            // groupBoxReadersL
            // 
            this.groupBoxReadersL.Controls.Add(this.toolStrip8);
            this.groupBoxReadersL.Controls.Add(this.dataGridViewReadersL);
            resources.ApplyResources(this.groupBoxReadersL, "groupBoxReadersL");
            this.groupBoxReadersL.Name = "groupBoxReadersL";
            this.ApcHelpProvider.SetShowHelp(this.groupBoxReadersL, ((bool)(resources.GetObject("groupBoxReadersL.ShowHelp"))));
            this.groupBoxReadersL.TabStop = false;
            // 
            // toolStrip8
            // 
            this.toolStrip8.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip8.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtnReadersLCreateAll,
            this.toolStripBtnReadersLDeleteAll});
            resources.ApplyResources(this.toolStrip8, "toolStrip8");
            this.toolStrip8.Name = "toolStrip8";
            this.ApcHelpProvider.SetShowHelp(this.toolStrip8, ((bool)(resources.GetObject("toolStrip8.ShowHelp"))));
            this.toolStrip8.TabStop = true;
            // 
            // toolStripBtnReadersLCreateAll
            // 
            resources.ApplyResources(this.toolStripBtnReadersLCreateAll, "toolStripBtnReadersLCreateAll");
            this.toolStripBtnReadersLCreateAll.Name = "toolStripBtnReadersLCreateAll";
            // 
            // toolStripBtnReadersLDeleteAll
            // 
            resources.ApplyResources(this.toolStripBtnReadersLDeleteAll, "toolStripBtnReadersLDeleteAll");
            this.toolStripBtnReadersLDeleteAll.Name = "toolStripBtnReadersLDeleteAll";
            // 
            // dataGridViewReadersL
            // 
            this.dataGridViewReadersL.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            resources.ApplyResources(this.dataGridViewReadersL, "dataGridViewReadersL");
            this.dataGridViewReadersL.Name = "dataGridViewReadersL";
            this.ApcHelpProvider.SetShowHelp(this.dataGridViewReadersL, ((bool)(resources.GetObject("dataGridViewReadersL.ShowHelp"))));
            // 
            // tabPageAddOnBoard
            // 
            this.tabPageAddOnBoard.Controls.Add(this.gbxAddonBorad);
            resources.ApplyResources(this.tabPageAddOnBoard, "tabPageAddOnBoard");
            this.tabPageAddOnBoard.Name = "tabPageAddOnBoard";
            this.ApcHelpProvider.SetShowHelp(this.tabPageAddOnBoard, ((bool)(resources.GetObject("tabPageAddOnBoard.ShowHelp"))));
            this.tabPageAddOnBoard.UseVisualStyleBackColor = true;
            // 
            // gbxAddonBorad
            // 
            this.gbxAddonBorad.Controls.Add(this.dataGridViewAddOnBoard);
            resources.ApplyResources(this.gbxAddonBorad, "gbxAddonBorad");
            this.gbxAddonBorad.Name = "gbxAddonBorad";
            this.ApcHelpProvider.SetShowHelp(this.gbxAddonBorad, ((bool)(resources.GetObject("gbxAddonBorad.ShowHelp"))));
            this.gbxAddonBorad.TabStop = false;
            // 
            // dataGridViewAddOnBoard
            // 
            this.dataGridViewAddOnBoard.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewAddOnBoard.ControlChanged = true;
            this.dataGridViewAddOnBoard.GridRows = 8;
            resources.ApplyResources(this.dataGridViewAddOnBoard, "dataGridViewAddOnBoard");
            this.dataGridViewAddOnBoard.Name = "dataGridViewAddOnBoard";
            this.dataGridViewAddOnBoard.RowHeadersVisible = false;
            this.ApcHelpProvider.SetShowHelp(this.dataGridViewAddOnBoard, ((bool)(resources.GetObject("dataGridViewAddOnBoard.ShowHelp"))));
            // 
            // tabPageHolidayLists
            // 
            this.tabPageHolidayLists.Controls.Add(this.groupBoxHolidayLists);
            resources.ApplyResources(this.tabPageHolidayLists, "tabPageHolidayLists");
            this.tabPageHolidayLists.Name = "tabPageHolidayLists";
            this.ApcHelpProvider.SetShowHelp(this.tabPageHolidayLists, ((bool)(resources.GetObject("tabPageHolidayLists.ShowHelp"))));
            this.tabPageHolidayLists.UseVisualStyleBackColor = true;
            // 
            // groupBoxHolidayLists
            // 
            resources.ApplyResources(this.groupBoxHolidayLists, "groupBoxHolidayLists");
            this.groupBoxHolidayLists.Controls.Add(this.listViewHolidayLists);
            this.groupBoxHolidayLists.Controls.Add(this.toolStripExceptionObjects);
            this.groupBoxHolidayLists.Name = "groupBoxHolidayLists";
            this.ApcHelpProvider.SetShowHelp(this.groupBoxHolidayLists, ((bool)(resources.GetObject("groupBoxHolidayLists.ShowHelp"))));
            this.groupBoxHolidayLists.TabStop = false;
            // 
            // listViewHolidayLists
            // 
            this.listViewHolidayLists.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listViewHolidayLists.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName,
            this.columnDescription});
            resources.ApplyResources(this.listViewHolidayLists, "listViewHolidayLists");
            this.listViewHolidayLists.FullRowSelect = true;
            this.listViewHolidayLists.GridLines = true;
            this.listViewHolidayLists.HideSelection = false;
            this.listViewHolidayLists.Name = "listViewHolidayLists";
            this.listViewHolidayLists.ShowGroups = false;
            this.ApcHelpProvider.SetShowHelp(this.listViewHolidayLists, ((bool)(resources.GetObject("listViewHolidayLists.ShowHelp"))));
            this.ApcToolTip.SetToolTip(this.listViewHolidayLists, resources.GetString("listViewHolidayLists.ToolTip"));
            this.listViewHolidayLists.UseCompatibleStateImageBehavior = false;
            this.listViewHolidayLists.View = System.Windows.Forms.View.Details;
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
            this.toolStripRemoveButton});
            resources.ApplyResources(this.toolStripExceptionObjects, "toolStripExceptionObjects");
            this.toolStripExceptionObjects.Name = "toolStripExceptionObjects";
            this.ApcHelpProvider.SetShowHelp(this.toolStripExceptionObjects, ((bool)(resources.GetObject("toolStripExceptionObjects.ShowHelp"))));
            this.toolStripExceptionObjects.TabStop = true;
            // 
            // toolStripAddButton
            // 
            resources.ApplyResources(this.toolStripAddButton, "toolStripAddButton");
            this.toolStripAddButton.Name = "toolStripAddButton";
            this.toolStripAddButton.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.toolStripAddButton.Click += new System.EventHandler(this.toolStripAddButton_Click);
            // 
            // toolStripRemoveButton
            // 
            resources.ApplyResources(this.toolStripRemoveButton, "toolStripRemoveButton");
            this.toolStripRemoveButton.Name = "toolStripRemoveButton";
            this.toolStripRemoveButton.Click += new System.EventHandler(this.toolStripRemoveButton_Click);
            // 
            // tabPageDialup
            // 
            resources.ApplyResources(this.tabPageDialup, "tabPageDialup");
            this.tabPageDialup.Name = "tabPageDialup";
            this.ApcHelpProvider.SetShowHelp(this.tabPageDialup, ((bool)(resources.GetObject("tabPageDialup.ShowHelp"))));
            this.tabPageDialup.UseVisualStyleBackColor = true;
            // 
            // udfTab
            // 
            this.udfTab.Controls.Add(this.panel1);
            resources.ApplyResources(this.udfTab, "udfTab");
            this.udfTab.Name = "udfTab";
            this.udfTab.UseVisualStyleBackColor = true;
            // 
            // toolStrip3
            // 
            this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton5,
            this.toolStripButton6});
            resources.ApplyResources(this.toolStrip3, "toolStrip3");
            this.toolStrip3.Name = "toolStrip3";
            this.ApcHelpProvider.SetShowHelp(this.toolStrip3, ((bool)(resources.GetObject("toolStrip3.ShowHelp"))));
            this.toolStrip3.TabStop = true;
            // 
            // toolStripButton5
            // 
            resources.ApplyResources(this.toolStripButton5, "toolStripButton5");
            this.toolStripButton5.Name = "toolStripButton5";
            // 
            // toolStripButton6
            // 
            resources.ApplyResources(this.toolStripButton6, "toolStripButton6");
            this.toolStripButton6.Name = "toolStripButton6";
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.Name = "dataGridView1";
            this.ApcHelpProvider.SetShowHelp(this.dataGridView1, ((bool)(resources.GetObject("dataGridView1.ShowHelp"))));
            // 
            // checkBox4
            // 
            resources.ApplyResources(this.checkBox4, "checkBox4");
            this.checkBox4.Name = "checkBox4";
            this.ApcHelpProvider.SetShowHelp(this.checkBox4, ((bool)(resources.GetObject("checkBox4.ShowHelp"))));
            // 
            // checkBox5
            // 
            resources.ApplyResources(this.checkBox5, "checkBox5");
            this.checkBox5.Name = "checkBox5";
            this.ApcHelpProvider.SetShowHelp(this.checkBox5, ((bool)(resources.GetObject("checkBox5.ShowHelp"))));
            // 
            // checkBox6
            // 
            resources.ApplyResources(this.checkBox6, "checkBox6");
            this.checkBox6.Name = "checkBox6";
            this.ApcHelpProvider.SetShowHelp(this.checkBox6, ((bool)(resources.GetObject("checkBox6.ShowHelp"))));
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.tableUdfEditors);
            this.panel1.Name = "panel1";
            // 
            // tableUdfEditors
            // 
            resources.ApplyResources(this.tableUdfEditors, "tableUdfEditors");
            this.tableUdfEditors.Name = "tableUdfEditors";
            this.ApcHelpProvider.SetShowHelp(this.tableUdfEditors, ((bool)(resources.GetObject("tableUdfEditors.ShowHelp"))));
            // 
            // ApcEditControl
            // 
            this.Controls.Add(this.tabControlApc);
            this.Name = "ApcEditControl";
            this.ApcHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.ApcEditControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ApcErrorProvider)).EndInit();
            this.tabPageGroups.ResumeLayout(false);
            this.tabPageTriggers.ResumeLayout(false);
            this.tabPageStatus.ResumeLayout(false);
            this.gbxStatus.ResumeLayout(false);
            this.gbxStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ApcBindingSource)).EndInit();
            this.tabPageGeneral.ResumeLayout(false);
            this.groupBoxPriority.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPriority)).EndInit();
            this.gbxEvent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numPercentFull)).EndInit();
            this.gbxConnectionType.ResumeLayout(false);
            this.gbxGeneral.ResumeLayout(false);
            this.gbxGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAddressHidden)).EndInit();
            this.tabControlApc.ResumeLayout(false);
            this.tabCommunications.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numPollPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCommFailDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCommFailPollPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWaitTime)).EndInit();
            this.tabPageInputs.ResumeLayout(false);
            this.groupBoxInputs.ResumeLayout(false);
            this.groupBoxInputs.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewInputs)).EndInit();
            this.gbxPaneStatusInputs.ResumeLayout(false);
            this.gbxPaneStatusInputs.PerformLayout();
            this.toolStripInputs.ResumeLayout(false);
            this.toolStripInputs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPanelStatusInputs)).EndInit();
            this.tabPageInputsL.ResumeLayout(false);
            this.gbxPaneStatusInputsL.ResumeLayout(false);
            this.gbxPaneStatusInputsL.PerformLayout();
            this.toolStrip6.ResumeLayout(false);
            this.toolStrip6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPanelStatusInputsL)).EndInit();
            this.tabPageOutputs.ResumeLayout(false);
            this.groupBoxOutputs.ResumeLayout(false);
            this.groupBoxOutputs.PerformLayout();
            this.toolStrip4.ResumeLayout(false);
            this.toolStrip4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOutputs)).EndInit();
            this.tabPageOutputsL.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.toolStrip7.ResumeLayout(false);
            this.toolStrip7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOutputsL)).EndInit();
            this.tabPageReaders.ResumeLayout(false);
            this.gBxDoorOption.ResumeLayout(false);
            this.groupBoxReaders.ResumeLayout(false);
            this.groupBoxReaders.PerformLayout();
            this.toolStrip5.ResumeLayout(false);
            this.toolStrip5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewReaders)).EndInit();
            this.tabPageReadersL.ResumeLayout(false);
            this.groupBoxReadersL.ResumeLayout(false);
            this.groupBoxReadersL.PerformLayout();
            this.toolStrip8.ResumeLayout(false);
            this.toolStrip8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewReadersL)).EndInit();
            this.tabPageAddOnBoard.ResumeLayout(false);
            this.gbxAddonBorad.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAddOnBoard)).EndInit();
            this.tabPageHolidayLists.ResumeLayout(false);
            this.groupBoxHolidayLists.ResumeLayout(false);
            this.groupBoxHolidayLists.PerformLayout();
            this.toolStripExceptionObjects.ResumeLayout(false);
            this.toolStripExceptionObjects.PerformLayout();
            this.udfTab.ResumeLayout(false);
            this.udfTab.PerformLayout();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
