namespace LanneDex.NextGen.Client.ClientComponents.GuardTour
{
  using System.Windows.Forms;

  public partial class GuardTourEditControl : UserControl, LanneDex.CrossFire.Client.Core.IClientComponentControlBuilder, LanneDex.CrossFire.Client.Core.IClientComponentControlEvents, LanneDex.CrossFire.Common.Interfaces.ICrossfireUserControl, LanneDex.CrossFire.Client.Core.ISupportedCommonTabs
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GuardTourEditControl));
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      this.leftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
      this.rightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
      this.topToolStripPanel = new System.Windows.Forms.ToolStripPanel();
      this.bottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
      this.GuardTourErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
      this.GuardTourHelpProvider = new System.Windows.Forms.HelpProvider();
      this.GuardTourTabControl = new System.Windows.Forms.TabControl();
      this.tabPageStops = new System.Windows.Forms.TabPage();
      this.groupBoxGuardTourStops = new System.Windows.Forms.GroupBox();
      this.groupBoxTourStopOptions = new System.Windows.Forms.GroupBox();
      this.radioButtonRandom = new System.Windows.Forms.RadioButton();
      this.radioButtonSequential = new System.Windows.Forms.RadioButton();
      this.labelMethodTourStopCheckIns = new System.Windows.Forms.Label();
      this.toolStripTourStops = new System.Windows.Forms.ToolStrip();
      this.btnAddGuardTourStops = new System.Windows.Forms.ToolStripButton();
      this.btnRemoveGuardTourStops = new System.Windows.Forms.ToolStripButton();
      this.btnUpGuardTourStops = new System.Windows.Forms.ToolStripButton();
      this.btnDownGuardTourStops = new System.Windows.Forms.ToolStripButton();
      this.selectionControl1stStopActive = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
      this.GuardTourBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.label1stStopActive = new System.Windows.Forms.Label();
      this.checkBoxTourStopReaderOneInitiates = new System.Windows.Forms.CheckBox();
      this.groupBoxTourStopRandomSettings = new System.Windows.Forms.GroupBox();
      this.labelpTourStopRandomMaxUnits = new System.Windows.Forms.Label();
      this.labelTourStopRandomMaxTime = new System.Windows.Forms.Label();
      this.numericUpTourStopRandomMaxMin = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
      this.numericUpTourStopRandomMaxHour = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
      this.numericUpTourStopRandomMinHour = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
      this.numericUpTourStopRandomMinMin = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
      this.labelpTourStopRandomMinUnits = new System.Windows.Forms.Label();
      this.labelTourStopRandomMinTime = new System.Windows.Forms.Label();
      this.dataGridViewTourStops = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
      this.ColumnStopOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ColumnStopName = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ColumnStopDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ColumnStopDeviceType = new System.Windows.Forms.DataGridViewComboBoxColumn();
      this.ColumnStopDeviceName = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
      this.ColumnStopMinTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewCalendarColumn();
      this.ColumnStopMaxTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewCalendarColumn();
      this.ColumnStopDuress = new System.Windows.Forms.DataGridViewComboBoxColumn();
      this.ColumnStopTriggers = new System.Windows.Forms.DataGridViewButtonColumn();
      this.tabPageGeneral = new System.Windows.Forms.TabPage();
      this.groupBoxGuardTourErrorHandeling = new System.Windows.Forms.GroupBox();
      this.checkBoxLogTourAction = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
      this.checkBoxCancelOnErrors = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
      this.groupBoxGuardTourTimers = new System.Windows.Forms.GroupBox();
      this.labelMaxSuspendTimeoutUnits = new System.Windows.Forms.Label();
      this.numericUpDownMaxSuspendTimeoutMin = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
      this.numericUpDownMaxSuspendTimeoutHour = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
      this.labelMaxSuspendTime = new System.Windows.Forms.Label();
      this.numericUpDownMaxCompleteTimeoutHour = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
      this.numericUpDownMaxCompleteTimeoutMin = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
      this.labelMaxCompleteTimeoutUnits = new System.Windows.Forms.Label();
      this.numericUpDownMinCompleteTimeoutHour = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
      this.numericUpDownMinCompleteTimeoutMin = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
      this.labelMinCompleteTimeoutUnits = new System.Windows.Forms.Label();
      this.labelMaxExpectedCompletitionTime = new System.Windows.Forms.Label();
      this.labelMinCompletitionTime = new System.Windows.Forms.Label();
      this.tabPageNotifications = new System.Windows.Forms.TabPage();
      this.groupBoxTourNotifications = new System.Windows.Forms.GroupBox();
      this.tabPageGuards = new System.Windows.Forms.TabPage();
      this.groupBoxGuardTourGuard = new System.Windows.Forms.GroupBox();
      this.selectionControlAdditionalNotifications = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
      this.labelAdditionalNotifications = new System.Windows.Forms.Label();
      this.toolStripTourGuards = new System.Windows.Forms.ToolStrip();
      this.btnAddGuardTourGuards = new System.Windows.Forms.ToolStripButton();
      this.btnRemoveGuardTourGuards = new System.Windows.Forms.ToolStripButton();
      this.dataGridViewGuardTourGuard = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
      this.ColumnGuardTourGuardsGuardName = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ColumnGuardTourGuardsIsRandom = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.tabPagePredefinedMessages = new System.Windows.Forms.TabPage();
      this.groupBoxPreDefinedLogMessages = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
      this.listViewMessages = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ListView();
      this.MessageName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
      this.columnHeaderGroup = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
      this.toolStripMessages = new System.Windows.Forms.ToolStrip();
      this.toolStripButtonAddMessage = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonRemoveMessage = new System.Windows.Forms.ToolStripButton();
      this.tabPageDocuments = new System.Windows.Forms.TabPage();
      this.groupBoxDocuments = new System.Windows.Forms.GroupBox();
      this.toolStripDocuments = new System.Windows.Forms.ToolStrip();
      this.BtnAddSharedDocument = new System.Windows.Forms.ToolStripButton();
      this.BtnRemoveDocument = new System.Windows.Forms.ToolStripButton();
      this.BtnViewDocuments = new System.Windows.Forms.ToolStripButton();
      this.BtnAddDocument = new System.Windows.Forms.ToolStripButton();
      this.BtnViewPopupDocument = new System.Windows.Forms.ToolStripButton();
      this.webBrowser = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.WebBrowser();
      this.dgvDocuments = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
      this.columnDocumentName = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.columnDocumentOrigin = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.columnDocumentSelection = new System.Windows.Forms.DataGridViewButtonColumn();
      this.columnDocumentDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.importDocumentFile = new System.Windows.Forms.OpenFileDialog();
      this.GuardTourToolTip = new System.Windows.Forms.ToolTip(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.GuardTourErrorProvider)).BeginInit();
      this.GuardTourTabControl.SuspendLayout();
      this.tabPageStops.SuspendLayout();
      this.groupBoxGuardTourStops.SuspendLayout();
      this.groupBoxTourStopOptions.SuspendLayout();
      this.toolStripTourStops.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.GuardTourBindingSource)).BeginInit();
      this.groupBoxTourStopRandomSettings.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpTourStopRandomMaxMin)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpTourStopRandomMaxHour)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpTourStopRandomMinHour)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpTourStopRandomMinMin)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTourStops)).BeginInit();
      this.tabPageGeneral.SuspendLayout();
      this.groupBoxGuardTourErrorHandeling.SuspendLayout();
      this.groupBoxGuardTourTimers.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxSuspendTimeoutMin)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxSuspendTimeoutHour)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxCompleteTimeoutHour)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxCompleteTimeoutMin)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinCompleteTimeoutHour)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinCompleteTimeoutMin)).BeginInit();
      this.tabPageNotifications.SuspendLayout();
      this.tabPageGuards.SuspendLayout();
      this.groupBoxGuardTourGuard.SuspendLayout();
      this.toolStripTourGuards.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGuardTourGuard)).BeginInit();
      this.tabPagePredefinedMessages.SuspendLayout();
      this.groupBoxPreDefinedLogMessages.SuspendLayout();
      this.toolStripMessages.SuspendLayout();
      this.tabPageDocuments.SuspendLayout();
      this.groupBoxDocuments.SuspendLayout();
      this.toolStripDocuments.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvDocuments)).BeginInit();
      this.SuspendLayout();
      // 
      // leftToolStripPanel
      // 
      resources.ApplyResources(this.leftToolStripPanel, "leftToolStripPanel");
      this.leftToolStripPanel.Name = "leftToolStripPanel";
      this.leftToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
      this.leftToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
      this.GuardTourHelpProvider.SetShowHelp(this.leftToolStripPanel, ((bool)(resources.GetObject("leftToolStripPanel.ShowHelp"))));
      // 
      // rightToolStripPanel
      // 
      resources.ApplyResources(this.rightToolStripPanel, "rightToolStripPanel");
      this.rightToolStripPanel.Name = "rightToolStripPanel";
      this.rightToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
      this.rightToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
      this.GuardTourHelpProvider.SetShowHelp(this.rightToolStripPanel, ((bool)(resources.GetObject("rightToolStripPanel.ShowHelp"))));
      // 
      // topToolStripPanel
      // 
      resources.ApplyResources(this.topToolStripPanel, "topToolStripPanel");
      this.topToolStripPanel.Name = "topToolStripPanel";
      this.topToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
      this.topToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
      this.GuardTourHelpProvider.SetShowHelp(this.topToolStripPanel, ((bool)(resources.GetObject("topToolStripPanel.ShowHelp"))));
      // 
      // bottomToolStripPanel
      // 
      resources.ApplyResources(this.bottomToolStripPanel, "bottomToolStripPanel");
      this.bottomToolStripPanel.Name = "bottomToolStripPanel";
      this.bottomToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
      this.bottomToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
      this.GuardTourHelpProvider.SetShowHelp(this.bottomToolStripPanel, ((bool)(resources.GetObject("bottomToolStripPanel.ShowHelp"))));
      // 
      // GuardTourErrorProvider
      // 
      this.GuardTourErrorProvider.ContainerControl = this.rightToolStripPanel;
      // 
      // GuardTourTabControl
      // 
      resources.ApplyResources(this.GuardTourTabControl, "GuardTourTabControl");
      this.GuardTourTabControl.Controls.Add(this.tabPageStops);
      this.GuardTourTabControl.Controls.Add(this.tabPageGeneral);
      this.GuardTourTabControl.Controls.Add(this.tabPageNotifications);
      this.GuardTourTabControl.Controls.Add(this.tabPageGuards);
      this.GuardTourTabControl.Controls.Add(this.tabPagePredefinedMessages);
      this.GuardTourTabControl.Controls.Add(this.tabPageDocuments);
      this.GuardTourTabControl.Name = "GuardTourTabControl";
      this.GuardTourTabControl.SelectedIndex = 0;
      this.GuardTourHelpProvider.SetShowHelp(this.GuardTourTabControl, ((bool)(resources.GetObject("GuardTourTabControl.ShowHelp"))));
      this.GuardTourTabControl.SelectedIndexChanged += new System.EventHandler(this.GuardTourTabControl_SelectedIndexChanged);
      // 
      // tabPageStops
      // 
      this.tabPageStops.Controls.Add(this.groupBoxGuardTourStops);
      resources.ApplyResources(this.tabPageStops, "tabPageStops");
      this.tabPageStops.Name = "tabPageStops";
      this.GuardTourHelpProvider.SetShowHelp(this.tabPageStops, ((bool)(resources.GetObject("tabPageStops.ShowHelp"))));
      this.tabPageStops.UseVisualStyleBackColor = true;
      // 
      // groupBoxGuardTourStops
      // 
      this.groupBoxGuardTourStops.Controls.Add(this.groupBoxTourStopOptions);
      this.groupBoxGuardTourStops.Controls.Add(this.toolStripTourStops);
      this.groupBoxGuardTourStops.Controls.Add(this.selectionControl1stStopActive);
      this.groupBoxGuardTourStops.Controls.Add(this.label1stStopActive);
      this.groupBoxGuardTourStops.Controls.Add(this.checkBoxTourStopReaderOneInitiates);
      this.groupBoxGuardTourStops.Controls.Add(this.groupBoxTourStopRandomSettings);
      this.groupBoxGuardTourStops.Controls.Add(this.dataGridViewTourStops);
      resources.ApplyResources(this.groupBoxGuardTourStops, "groupBoxGuardTourStops");
      this.groupBoxGuardTourStops.Name = "groupBoxGuardTourStops";
      this.groupBoxGuardTourStops.TabStop = false;
      // 
      // groupBoxTourStopOptions
      // 
      this.groupBoxTourStopOptions.Controls.Add(this.radioButtonRandom);
      this.groupBoxTourStopOptions.Controls.Add(this.radioButtonSequential);
      this.groupBoxTourStopOptions.Controls.Add(this.labelMethodTourStopCheckIns);
      resources.ApplyResources(this.groupBoxTourStopOptions, "groupBoxTourStopOptions");
      this.groupBoxTourStopOptions.Name = "groupBoxTourStopOptions";
      this.GuardTourHelpProvider.SetShowHelp(this.groupBoxTourStopOptions, ((bool)(resources.GetObject("groupBoxTourStopOptions.ShowHelp"))));
      this.groupBoxTourStopOptions.TabStop = false;
      // 
      // radioButtonRandom
      // 
      resources.ApplyResources(this.radioButtonRandom, "radioButtonRandom");
      this.radioButtonRandom.Name = "radioButtonRandom";
      this.GuardTourHelpProvider.SetShowHelp(this.radioButtonRandom, ((bool)(resources.GetObject("radioButtonRandom.ShowHelp"))));
      this.radioButtonRandom.TabStop = true;
      this.GuardTourToolTip.SetToolTip(this.radioButtonRandom, resources.GetString("radioButtonRandom.ToolTip"));
      this.radioButtonRandom.UseVisualStyleBackColor = true;
      this.radioButtonRandom.CheckedChanged += new System.EventHandler(this.radioButtonRandom_CheckedChanged);
      // 
      // radioButtonSequential
      // 
      resources.ApplyResources(this.radioButtonSequential, "radioButtonSequential");
      this.radioButtonSequential.Name = "radioButtonSequential";
      this.GuardTourHelpProvider.SetShowHelp(this.radioButtonSequential, ((bool)(resources.GetObject("radioButtonSequential.ShowHelp"))));
      this.radioButtonSequential.TabStop = true;
      this.GuardTourToolTip.SetToolTip(this.radioButtonSequential, resources.GetString("radioButtonSequential.ToolTip"));
      this.radioButtonSequential.UseVisualStyleBackColor = true;
      this.radioButtonSequential.CheckedChanged += new System.EventHandler(this.radioButtonSequential_CheckedChanged);
      // 
      // labelMethodTourStopCheckIns
      // 
      resources.ApplyResources(this.labelMethodTourStopCheckIns, "labelMethodTourStopCheckIns");
      this.labelMethodTourStopCheckIns.Name = "labelMethodTourStopCheckIns";
      this.GuardTourHelpProvider.SetShowHelp(this.labelMethodTourStopCheckIns, ((bool)(resources.GetObject("labelMethodTourStopCheckIns.ShowHelp"))));
      this.GuardTourToolTip.SetToolTip(this.labelMethodTourStopCheckIns, resources.GetString("labelMethodTourStopCheckIns.ToolTip"));
      // 
      // toolStripTourStops
      // 
      this.toolStripTourStops.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStripTourStops.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAddGuardTourStops,
            this.btnRemoveGuardTourStops,
            this.btnUpGuardTourStops,
            this.btnDownGuardTourStops});
      resources.ApplyResources(this.toolStripTourStops, "toolStripTourStops");
      this.toolStripTourStops.Name = "toolStripTourStops";
      this.GuardTourHelpProvider.SetShowHelp(this.toolStripTourStops, ((bool)(resources.GetObject("toolStripTourStops.ShowHelp"))));
      this.toolStripTourStops.TabStop = true;
      // 
      // btnAddGuardTourStops
      // 
      this.btnAddGuardTourStops.Image = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Add;
      resources.ApplyResources(this.btnAddGuardTourStops, "btnAddGuardTourStops");
      this.btnAddGuardTourStops.Name = "btnAddGuardTourStops";
      // 
      // btnRemoveGuardTourStops
      // 
      this.btnRemoveGuardTourStops.Image = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Remove;
      resources.ApplyResources(this.btnRemoveGuardTourStops, "btnRemoveGuardTourStops");
      this.btnRemoveGuardTourStops.Name = "btnRemoveGuardTourStops";
      // 
      // btnUpGuardTourStops
      // 
      this.btnUpGuardTourStops.Image = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Up;
      resources.ApplyResources(this.btnUpGuardTourStops, "btnUpGuardTourStops");
      this.btnUpGuardTourStops.Name = "btnUpGuardTourStops";
      // 
      // btnDownGuardTourStops
      // 
      this.btnDownGuardTourStops.Image = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Down;
      resources.ApplyResources(this.btnDownGuardTourStops, "btnDownGuardTourStops");
      this.btnDownGuardTourStops.Name = "btnDownGuardTourStops";
      // 
      // selectionControl1stStopActive
      // 
      this.selectionControl1stStopActive.ClientComp = null;
      this.selectionControl1stStopActive.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.GuardTourBindingSource, "Reader1ScheduleKey", true));
      this.selectionControl1stStopActive.DisableNewOption = false;
      this.selectionControl1stStopActive.EnableGroupToolbar = true;
      this.selectionControl1stStopActive.GlobalOnlyOverride = false;
      this.selectionControl1stStopActive.GroupsEnabled = false;
      this.selectionControl1stStopActive.Info = null;
      resources.ApplyResources(this.selectionControl1stStopActive, "selectionControl1stStopActive");
      this.selectionControl1stStopActive.Name = "selectionControl1stStopActive";
      this.selectionControl1stStopActive.ObjectCountThreshold = 2500;
      this.selectionControl1stStopActive.ObjectsEnabled = true;
      this.selectionControl1stStopActive.ReadOnly = false;
      this.selectionControl1stStopActive.SelectionColumns = null;
      this.GuardTourHelpProvider.SetShowHelp(this.selectionControl1stStopActive, ((bool)(resources.GetObject("selectionControl1stStopActive.ShowHelp"))));
      this.selectionControl1stStopActive.StaticDisplayList = null;
      this.GuardTourToolTip.SetToolTip(this.selectionControl1stStopActive, resources.GetString("selectionControl1stStopActive.ToolTip"));
      this.selectionControl1stStopActive.ValidPropertyList = new string[0];
      this.selectionControl1stStopActive.WhereClause = "Template = 0";
      // 
      // GuardTourBindingSource
      // 
      this.GuardTourBindingSource.DataSource = typeof(LanneDex.NextGen.Common.SecurityObjects.GuardTour);
      // 
      // label1stStopActive
      // 
      resources.ApplyResources(this.label1stStopActive, "label1stStopActive");
      this.label1stStopActive.Name = "label1stStopActive";
      this.GuardTourHelpProvider.SetShowHelp(this.label1stStopActive, ((bool)(resources.GetObject("label1stStopActive.ShowHelp"))));
      this.GuardTourToolTip.SetToolTip(this.label1stStopActive, resources.GetString("label1stStopActive.ToolTip"));
      // 
      // checkBoxTourStopReaderOneInitiates
      // 
      this.checkBoxTourStopReaderOneInitiates.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.GuardTourBindingSource, "Reader1Initiates", true));
      resources.ApplyResources(this.checkBoxTourStopReaderOneInitiates, "checkBoxTourStopReaderOneInitiates");
      this.checkBoxTourStopReaderOneInitiates.Name = "checkBoxTourStopReaderOneInitiates";
      this.GuardTourHelpProvider.SetShowHelp(this.checkBoxTourStopReaderOneInitiates, ((bool)(resources.GetObject("checkBoxTourStopReaderOneInitiates.ShowHelp"))));
      this.GuardTourToolTip.SetToolTip(this.checkBoxTourStopReaderOneInitiates, resources.GetString("checkBoxTourStopReaderOneInitiates.ToolTip"));
      this.checkBoxTourStopReaderOneInitiates.UseVisualStyleBackColor = true;
      this.checkBoxTourStopReaderOneInitiates.CheckedChanged += new System.EventHandler(this.checkBoxTourStopReaderOneInitiates_CheckedChanged);
      // 
      // groupBoxTourStopRandomSettings
      // 
      this.groupBoxTourStopRandomSettings.Controls.Add(this.labelpTourStopRandomMaxUnits);
      this.groupBoxTourStopRandomSettings.Controls.Add(this.labelTourStopRandomMaxTime);
      this.groupBoxTourStopRandomSettings.Controls.Add(this.numericUpTourStopRandomMaxMin);
      this.groupBoxTourStopRandomSettings.Controls.Add(this.numericUpTourStopRandomMaxHour);
      this.groupBoxTourStopRandomSettings.Controls.Add(this.numericUpTourStopRandomMinHour);
      this.groupBoxTourStopRandomSettings.Controls.Add(this.numericUpTourStopRandomMinMin);
      this.groupBoxTourStopRandomSettings.Controls.Add(this.labelpTourStopRandomMinUnits);
      this.groupBoxTourStopRandomSettings.Controls.Add(this.labelTourStopRandomMinTime);
      resources.ApplyResources(this.groupBoxTourStopRandomSettings, "groupBoxTourStopRandomSettings");
      this.groupBoxTourStopRandomSettings.Name = "groupBoxTourStopRandomSettings";
      this.GuardTourHelpProvider.SetShowHelp(this.groupBoxTourStopRandomSettings, ((bool)(resources.GetObject("groupBoxTourStopRandomSettings.ShowHelp"))));
      this.groupBoxTourStopRandomSettings.TabStop = false;
      // 
      // labelpTourStopRandomMaxUnits
      // 
      resources.ApplyResources(this.labelpTourStopRandomMaxUnits, "labelpTourStopRandomMaxUnits");
      this.labelpTourStopRandomMaxUnits.Name = "labelpTourStopRandomMaxUnits";
      this.GuardTourHelpProvider.SetShowHelp(this.labelpTourStopRandomMaxUnits, ((bool)(resources.GetObject("labelpTourStopRandomMaxUnits.ShowHelp"))));
      // 
      // labelTourStopRandomMaxTime
      // 
      resources.ApplyResources(this.labelTourStopRandomMaxTime, "labelTourStopRandomMaxTime");
      this.labelTourStopRandomMaxTime.Name = "labelTourStopRandomMaxTime";
      this.GuardTourHelpProvider.SetShowHelp(this.labelTourStopRandomMaxTime, ((bool)(resources.GetObject("labelTourStopRandomMaxTime.ShowHelp"))));
      this.GuardTourToolTip.SetToolTip(this.labelTourStopRandomMaxTime, resources.GetString("labelTourStopRandomMaxTime.ToolTip"));
      // 
      // numericUpTourStopRandomMaxMin
      // 
      this.numericUpTourStopRandomMaxMin.ControlChanged = true;
      resources.ApplyResources(this.numericUpTourStopRandomMaxMin, "numericUpTourStopRandomMaxMin");
      this.numericUpTourStopRandomMaxMin.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
      this.numericUpTourStopRandomMaxMin.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numericUpTourStopRandomMaxMin.Name = "numericUpTourStopRandomMaxMin";
      this.GuardTourHelpProvider.SetShowHelp(this.numericUpTourStopRandomMaxMin, ((bool)(resources.GetObject("numericUpTourStopRandomMaxMin.ShowHelp"))));
      this.GuardTourToolTip.SetToolTip(this.numericUpTourStopRandomMaxMin, resources.GetString("numericUpTourStopRandomMaxMin.ToolTip"));
      this.numericUpTourStopRandomMaxMin.Value = new decimal(new int[] {
            59,
            0,
            0,
            0});
      // 
      // numericUpTourStopRandomMaxHour
      // 
      this.numericUpTourStopRandomMaxHour.ControlChanged = true;
      resources.ApplyResources(this.numericUpTourStopRandomMaxHour, "numericUpTourStopRandomMaxHour");
      this.numericUpTourStopRandomMaxHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
      this.numericUpTourStopRandomMaxHour.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
      this.numericUpTourStopRandomMaxHour.Name = "numericUpTourStopRandomMaxHour";
      this.GuardTourHelpProvider.SetShowHelp(this.numericUpTourStopRandomMaxHour, ((bool)(resources.GetObject("numericUpTourStopRandomMaxHour.ShowHelp"))));
      this.GuardTourToolTip.SetToolTip(this.numericUpTourStopRandomMaxHour, resources.GetString("numericUpTourStopRandomMaxHour.ToolTip"));
      this.numericUpTourStopRandomMaxHour.Value = new decimal(new int[] {
            23,
            0,
            0,
            0});
      // 
      // numericUpTourStopRandomMinHour
      // 
      this.numericUpTourStopRandomMinHour.ControlChanged = true;
      resources.ApplyResources(this.numericUpTourStopRandomMinHour, "numericUpTourStopRandomMinHour");
      this.numericUpTourStopRandomMinHour.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
      this.numericUpTourStopRandomMinHour.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
      this.numericUpTourStopRandomMinHour.Name = "numericUpTourStopRandomMinHour";
      this.GuardTourHelpProvider.SetShowHelp(this.numericUpTourStopRandomMinHour, ((bool)(resources.GetObject("numericUpTourStopRandomMinHour.ShowHelp"))));
      this.GuardTourToolTip.SetToolTip(this.numericUpTourStopRandomMinHour, resources.GetString("numericUpTourStopRandomMinHour.ToolTip"));
      // 
      // numericUpTourStopRandomMinMin
      // 
      this.numericUpTourStopRandomMinMin.ControlChanged = true;
      resources.ApplyResources(this.numericUpTourStopRandomMinMin, "numericUpTourStopRandomMinMin");
      this.numericUpTourStopRandomMinMin.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
      this.numericUpTourStopRandomMinMin.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
      this.numericUpTourStopRandomMinMin.Name = "numericUpTourStopRandomMinMin";
      this.GuardTourHelpProvider.SetShowHelp(this.numericUpTourStopRandomMinMin, ((bool)(resources.GetObject("numericUpTourStopRandomMinMin.ShowHelp"))));
      this.GuardTourToolTip.SetToolTip(this.numericUpTourStopRandomMinMin, resources.GetString("numericUpTourStopRandomMinMin.ToolTip"));
      // 
      // labelpTourStopRandomMinUnits
      // 
      resources.ApplyResources(this.labelpTourStopRandomMinUnits, "labelpTourStopRandomMinUnits");
      this.labelpTourStopRandomMinUnits.Name = "labelpTourStopRandomMinUnits";
      this.GuardTourHelpProvider.SetShowHelp(this.labelpTourStopRandomMinUnits, ((bool)(resources.GetObject("labelpTourStopRandomMinUnits.ShowHelp"))));
      // 
      // labelTourStopRandomMinTime
      // 
      resources.ApplyResources(this.labelTourStopRandomMinTime, "labelTourStopRandomMinTime");
      this.labelTourStopRandomMinTime.Name = "labelTourStopRandomMinTime";
      this.GuardTourHelpProvider.SetShowHelp(this.labelTourStopRandomMinTime, ((bool)(resources.GetObject("labelTourStopRandomMinTime.ShowHelp"))));
      this.GuardTourToolTip.SetToolTip(this.labelTourStopRandomMinTime, resources.GetString("labelTourStopRandomMinTime.ToolTip"));
      // 
      // dataGridViewTourStops
      // 
      this.dataGridViewTourStops.AllowUserToAddRows = false;
      this.dataGridViewTourStops.AllowUserToDeleteRows = false;
      this.dataGridViewTourStops.AllowUserToResizeRows = false;
      this.dataGridViewTourStops.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridViewTourStops.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnStopOrder,
            this.ColumnStopName,
            this.ColumnStopDescription,
            this.ColumnStopDeviceType,
            this.ColumnStopDeviceName,
            this.ColumnStopMinTime,
            this.ColumnStopMaxTime,
            this.ColumnStopDuress,
            this.ColumnStopTriggers});
      this.dataGridViewTourStops.ControlChanged = true;
      resources.ApplyResources(this.dataGridViewTourStops, "dataGridViewTourStops");
      this.dataGridViewTourStops.MultiSelect = false;
      this.dataGridViewTourStops.Name = "dataGridViewTourStops";
      this.dataGridViewTourStops.PropertiesToCompareOnBind = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("dataGridViewTourStops.PropertiesToCompareOnBind")));
      this.dataGridViewTourStops.PropertiesToSetOnCreate = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("dataGridViewTourStops.PropertiesToSetOnCreate")));
      this.dataGridViewTourStops.RowHeadersVisible = false;
      this.GuardTourHelpProvider.SetShowHelp(this.dataGridViewTourStops, ((bool)(resources.GetObject("dataGridViewTourStops.ShowHelp"))));
      this.GuardTourToolTip.SetToolTip(this.dataGridViewTourStops, resources.GetString("dataGridViewTourStops.ToolTip"));
      // 
      // ColumnStopOrder
      // 
      resources.ApplyResources(this.ColumnStopOrder, "ColumnStopOrder");
      this.ColumnStopOrder.Name = "ColumnStopOrder";
      this.ColumnStopOrder.ReadOnly = true;
      // 
      // ColumnStopName
      // 
      resources.ApplyResources(this.ColumnStopName, "ColumnStopName");
      this.ColumnStopName.MaxInputLength = TOTAL_NUMBER_OF_STOPS;
      this.ColumnStopName.Name = "ColumnStopName";
      // 
      // ColumnStopDescription
      // 
      resources.ApplyResources(this.ColumnStopDescription, "ColumnStopDescription");
      this.ColumnStopDescription.MaxInputLength = 500;
      this.ColumnStopDescription.Name = "ColumnStopDescription";
      // 
      // ColumnStopDeviceType
      // 
      resources.ApplyResources(this.ColumnStopDeviceType, "ColumnStopDeviceType");
      this.ColumnStopDeviceType.Name = "ColumnStopDeviceType";
      this.ColumnStopDeviceType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      // 
      // ColumnStopDeviceName
      // 
      this.ColumnStopDeviceName.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.SelectionControl;
      this.ColumnStopDeviceName.EnableGroupButton = true;
      this.ColumnStopDeviceName.EnableNewButton = false;
      this.ColumnStopDeviceName.GlobalOnlyOverride = false;
      this.ColumnStopDeviceName.GroupWhereClause = "";
      resources.ApplyResources(this.ColumnStopDeviceName, "ColumnStopDeviceName");
      this.ColumnStopDeviceName.IsTemplate = false;
      this.ColumnStopDeviceName.LocalOnly = false;
      this.ColumnStopDeviceName.Name = "ColumnStopDeviceName";
      this.ColumnStopDeviceName.NoFilter = false;
      this.ColumnStopDeviceName.ObjectType = null;
      this.ColumnStopDeviceName.SelectionColumns = null;
      this.ColumnStopDeviceName.ValidProperties = null;
      this.ColumnStopDeviceName.WhereArgs = null;
      this.ColumnStopDeviceName.WhereClause = "TEMPLATE = 0";
      // 
      // ColumnStopMinTime
      // 
      this.ColumnStopMinTime.CellFormat = null;
      resources.ApplyResources(this.ColumnStopMinTime, "ColumnStopMinTime");
      this.ColumnStopMinTime.Name = "ColumnStopMinTime";
      this.ColumnStopMinTime.TimeOnly = false;
      // 
      // ColumnStopMaxTime
      // 
      this.ColumnStopMaxTime.CellFormat = null;
      resources.ApplyResources(this.ColumnStopMaxTime, "ColumnStopMaxTime");
      this.ColumnStopMaxTime.Name = "ColumnStopMaxTime";
      this.ColumnStopMaxTime.TimeOnly = false;
      // 
      // ColumnStopDuress
      // 
      this.ColumnStopDuress.DropDownWidth = 200;
      resources.ApplyResources(this.ColumnStopDuress, "ColumnStopDuress");
      this.ColumnStopDuress.Name = "ColumnStopDuress";
      this.ColumnStopDuress.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      // 
      // ColumnStopTriggers
      // 
      resources.ApplyResources(this.ColumnStopTriggers, "ColumnStopTriggers");
      this.ColumnStopTriggers.Name = "ColumnStopTriggers";
      // 
      // tabPageGeneral
      // 
      this.tabPageGeneral.Controls.Add(this.groupBoxGuardTourErrorHandeling);
      this.tabPageGeneral.Controls.Add(this.groupBoxGuardTourTimers);
      resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
      this.tabPageGeneral.Name = "tabPageGeneral";
      this.GuardTourHelpProvider.SetShowHelp(this.tabPageGeneral, ((bool)(resources.GetObject("tabPageGeneral.ShowHelp"))));
      this.tabPageGeneral.UseVisualStyleBackColor = true;
      // 
      // groupBoxGuardTourErrorHandeling
      // 
      this.groupBoxGuardTourErrorHandeling.Controls.Add(this.checkBoxLogTourAction);
      this.groupBoxGuardTourErrorHandeling.Controls.Add(this.checkBoxCancelOnErrors);
      resources.ApplyResources(this.groupBoxGuardTourErrorHandeling, "groupBoxGuardTourErrorHandeling");
      this.groupBoxGuardTourErrorHandeling.Name = "groupBoxGuardTourErrorHandeling";
      this.groupBoxGuardTourErrorHandeling.TabStop = false;
      // 
      // checkBoxLogTourAction
      // 
      resources.ApplyResources(this.checkBoxLogTourAction, "checkBoxLogTourAction");
      this.checkBoxLogTourAction.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.GuardTourBindingSource, "LogOnAction", true));
      this.checkBoxLogTourAction.Name = "checkBoxLogTourAction";
      this.checkBoxLogTourAction.ReadOnlyProperty = false;
      this.GuardTourHelpProvider.SetShowHelp(this.checkBoxLogTourAction, ((bool)(resources.GetObject("checkBoxLogTourAction.ShowHelp"))));
      this.GuardTourToolTip.SetToolTip(this.checkBoxLogTourAction, resources.GetString("checkBoxLogTourAction.ToolTip"));
      // 
      // checkBoxCancelOnErrors
      // 
      resources.ApplyResources(this.checkBoxCancelOnErrors, "checkBoxCancelOnErrors");
      this.checkBoxCancelOnErrors.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.GuardTourBindingSource, "CancelOnError", true));
      this.checkBoxCancelOnErrors.Name = "checkBoxCancelOnErrors";
      this.checkBoxCancelOnErrors.ReadOnlyProperty = false;
      this.GuardTourHelpProvider.SetShowHelp(this.checkBoxCancelOnErrors, ((bool)(resources.GetObject("checkBoxCancelOnErrors.ShowHelp"))));
      this.GuardTourToolTip.SetToolTip(this.checkBoxCancelOnErrors, resources.GetString("checkBoxCancelOnErrors.ToolTip"));
      // 
      // groupBoxGuardTourTimers
      // 
      this.groupBoxGuardTourTimers.Controls.Add(this.labelMaxSuspendTimeoutUnits);
      this.groupBoxGuardTourTimers.Controls.Add(this.numericUpDownMaxSuspendTimeoutMin);
      this.groupBoxGuardTourTimers.Controls.Add(this.numericUpDownMaxSuspendTimeoutHour);
      this.groupBoxGuardTourTimers.Controls.Add(this.labelMaxSuspendTime);
      this.groupBoxGuardTourTimers.Controls.Add(this.numericUpDownMaxCompleteTimeoutHour);
      this.groupBoxGuardTourTimers.Controls.Add(this.numericUpDownMaxCompleteTimeoutMin);
      this.groupBoxGuardTourTimers.Controls.Add(this.labelMaxCompleteTimeoutUnits);
      this.groupBoxGuardTourTimers.Controls.Add(this.numericUpDownMinCompleteTimeoutHour);
      this.groupBoxGuardTourTimers.Controls.Add(this.numericUpDownMinCompleteTimeoutMin);
      this.groupBoxGuardTourTimers.Controls.Add(this.labelMinCompleteTimeoutUnits);
      this.groupBoxGuardTourTimers.Controls.Add(this.labelMaxExpectedCompletitionTime);
      this.groupBoxGuardTourTimers.Controls.Add(this.labelMinCompletitionTime);
      resources.ApplyResources(this.groupBoxGuardTourTimers, "groupBoxGuardTourTimers");
      this.groupBoxGuardTourTimers.Name = "groupBoxGuardTourTimers";
      this.GuardTourHelpProvider.SetShowHelp(this.groupBoxGuardTourTimers, ((bool)(resources.GetObject("groupBoxGuardTourTimers.ShowHelp"))));
      this.groupBoxGuardTourTimers.TabStop = false;
      // 
      // labelMaxSuspendTimeoutUnits
      // 
      resources.ApplyResources(this.labelMaxSuspendTimeoutUnits, "labelMaxSuspendTimeoutUnits");
      this.labelMaxSuspendTimeoutUnits.Name = "labelMaxSuspendTimeoutUnits";
      this.GuardTourHelpProvider.SetShowHelp(this.labelMaxSuspendTimeoutUnits, ((bool)(resources.GetObject("labelMaxSuspendTimeoutUnits.ShowHelp"))));
      // 
      // numericUpDownMaxSuspendTimeoutMin
      // 
      this.numericUpDownMaxSuspendTimeoutMin.ControlChanged = true;
      resources.ApplyResources(this.numericUpDownMaxSuspendTimeoutMin, "numericUpDownMaxSuspendTimeoutMin");
      this.numericUpDownMaxSuspendTimeoutMin.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
      this.numericUpDownMaxSuspendTimeoutMin.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numericUpDownMaxSuspendTimeoutMin.Name = "numericUpDownMaxSuspendTimeoutMin";
      this.GuardTourHelpProvider.SetShowHelp(this.numericUpDownMaxSuspendTimeoutMin, ((bool)(resources.GetObject("numericUpDownMaxSuspendTimeoutMin.ShowHelp"))));
      this.GuardTourToolTip.SetToolTip(this.numericUpDownMaxSuspendTimeoutMin, resources.GetString("numericUpDownMaxSuspendTimeoutMin.ToolTip"));
      this.numericUpDownMaxSuspendTimeoutMin.Value = new decimal(new int[] {
            59,
            0,
            0,
            0});
      // 
      // numericUpDownMaxSuspendTimeoutHour
      // 
      this.numericUpDownMaxSuspendTimeoutHour.ControlChanged = true;
      resources.ApplyResources(this.numericUpDownMaxSuspendTimeoutHour, "numericUpDownMaxSuspendTimeoutHour");
      this.numericUpDownMaxSuspendTimeoutHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
      this.numericUpDownMaxSuspendTimeoutHour.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
      this.numericUpDownMaxSuspendTimeoutHour.Name = "numericUpDownMaxSuspendTimeoutHour";
      this.GuardTourHelpProvider.SetShowHelp(this.numericUpDownMaxSuspendTimeoutHour, ((bool)(resources.GetObject("numericUpDownMaxSuspendTimeoutHour.ShowHelp"))));
      this.GuardTourToolTip.SetToolTip(this.numericUpDownMaxSuspendTimeoutHour, resources.GetString("numericUpDownMaxSuspendTimeoutHour.ToolTip"));
      this.numericUpDownMaxSuspendTimeoutHour.Value = new decimal(new int[] {
            23,
            0,
            0,
            0});
      // 
      // labelMaxSuspendTime
      // 
      resources.ApplyResources(this.labelMaxSuspendTime, "labelMaxSuspendTime");
      this.labelMaxSuspendTime.Name = "labelMaxSuspendTime";
      this.GuardTourHelpProvider.SetShowHelp(this.labelMaxSuspendTime, ((bool)(resources.GetObject("labelMaxSuspendTime.ShowHelp"))));
      // 
      // numericUpDownMaxCompleteTimeoutHour
      // 
      this.numericUpDownMaxCompleteTimeoutHour.ControlChanged = true;
      resources.ApplyResources(this.numericUpDownMaxCompleteTimeoutHour, "numericUpDownMaxCompleteTimeoutHour");
      this.numericUpDownMaxCompleteTimeoutHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
      this.numericUpDownMaxCompleteTimeoutHour.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
      this.numericUpDownMaxCompleteTimeoutHour.Name = "numericUpDownMaxCompleteTimeoutHour";
      this.GuardTourHelpProvider.SetShowHelp(this.numericUpDownMaxCompleteTimeoutHour, ((bool)(resources.GetObject("numericUpDownMaxCompleteTimeoutHour.ShowHelp"))));
      this.GuardTourToolTip.SetToolTip(this.numericUpDownMaxCompleteTimeoutHour, resources.GetString("numericUpDownMaxCompleteTimeoutHour.ToolTip"));
      this.numericUpDownMaxCompleteTimeoutHour.Value = new decimal(new int[] {
            23,
            0,
            0,
            0});
      // 
      // numericUpDownMaxCompleteTimeoutMin
      // 
      this.numericUpDownMaxCompleteTimeoutMin.ControlChanged = true;
      resources.ApplyResources(this.numericUpDownMaxCompleteTimeoutMin, "numericUpDownMaxCompleteTimeoutMin");
      this.numericUpDownMaxCompleteTimeoutMin.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
      this.numericUpDownMaxCompleteTimeoutMin.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numericUpDownMaxCompleteTimeoutMin.Name = "numericUpDownMaxCompleteTimeoutMin";
      this.GuardTourHelpProvider.SetShowHelp(this.numericUpDownMaxCompleteTimeoutMin, ((bool)(resources.GetObject("numericUpDownMaxCompleteTimeoutMin.ShowHelp"))));
      this.GuardTourToolTip.SetToolTip(this.numericUpDownMaxCompleteTimeoutMin, resources.GetString("numericUpDownMaxCompleteTimeoutMin.ToolTip"));
      this.numericUpDownMaxCompleteTimeoutMin.Value = new decimal(new int[] {
            59,
            0,
            0,
            0});
      // 
      // labelMaxCompleteTimeoutUnits
      // 
      resources.ApplyResources(this.labelMaxCompleteTimeoutUnits, "labelMaxCompleteTimeoutUnits");
      this.labelMaxCompleteTimeoutUnits.Name = "labelMaxCompleteTimeoutUnits";
      this.GuardTourHelpProvider.SetShowHelp(this.labelMaxCompleteTimeoutUnits, ((bool)(resources.GetObject("labelMaxCompleteTimeoutUnits.ShowHelp"))));
      // 
      // numericUpDownMinCompleteTimeoutHour
      // 
      this.numericUpDownMinCompleteTimeoutHour.ControlChanged = true;
      resources.ApplyResources(this.numericUpDownMinCompleteTimeoutHour, "numericUpDownMinCompleteTimeoutHour");
      this.numericUpDownMinCompleteTimeoutHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
      this.numericUpDownMinCompleteTimeoutHour.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
      this.numericUpDownMinCompleteTimeoutHour.Name = "numericUpDownMinCompleteTimeoutHour";
      this.GuardTourHelpProvider.SetShowHelp(this.numericUpDownMinCompleteTimeoutHour, ((bool)(resources.GetObject("numericUpDownMinCompleteTimeoutHour.ShowHelp"))));
      this.GuardTourToolTip.SetToolTip(this.numericUpDownMinCompleteTimeoutHour, resources.GetString("numericUpDownMinCompleteTimeoutHour.ToolTip"));
      // 
      // numericUpDownMinCompleteTimeoutMin
      // 
      this.numericUpDownMinCompleteTimeoutMin.ControlChanged = true;
      resources.ApplyResources(this.numericUpDownMinCompleteTimeoutMin, "numericUpDownMinCompleteTimeoutMin");
      this.numericUpDownMinCompleteTimeoutMin.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
      this.numericUpDownMinCompleteTimeoutMin.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
      this.numericUpDownMinCompleteTimeoutMin.Name = "numericUpDownMinCompleteTimeoutMin";
      this.GuardTourHelpProvider.SetShowHelp(this.numericUpDownMinCompleteTimeoutMin, ((bool)(resources.GetObject("numericUpDownMinCompleteTimeoutMin.ShowHelp"))));
      this.GuardTourToolTip.SetToolTip(this.numericUpDownMinCompleteTimeoutMin, resources.GetString("numericUpDownMinCompleteTimeoutMin.ToolTip"));
      // 
      // labelMinCompleteTimeoutUnits
      // 
      resources.ApplyResources(this.labelMinCompleteTimeoutUnits, "labelMinCompleteTimeoutUnits");
      this.labelMinCompleteTimeoutUnits.Name = "labelMinCompleteTimeoutUnits";
      this.GuardTourHelpProvider.SetShowHelp(this.labelMinCompleteTimeoutUnits, ((bool)(resources.GetObject("labelMinCompleteTimeoutUnits.ShowHelp"))));
      // 
      // labelMaxExpectedCompletitionTime
      // 
      resources.ApplyResources(this.labelMaxExpectedCompletitionTime, "labelMaxExpectedCompletitionTime");
      this.labelMaxExpectedCompletitionTime.Name = "labelMaxExpectedCompletitionTime";
      this.GuardTourHelpProvider.SetShowHelp(this.labelMaxExpectedCompletitionTime, ((bool)(resources.GetObject("labelMaxExpectedCompletitionTime.ShowHelp"))));
      // 
      // labelMinCompletitionTime
      // 
      resources.ApplyResources(this.labelMinCompletitionTime, "labelMinCompletitionTime");
      this.labelMinCompletitionTime.Name = "labelMinCompletitionTime";
      this.GuardTourHelpProvider.SetShowHelp(this.labelMinCompletitionTime, ((bool)(resources.GetObject("labelMinCompletitionTime.ShowHelp"))));
      // 
      // tabPageNotifications
      // 
      this.tabPageNotifications.Controls.Add(this.groupBoxTourNotifications);
      resources.ApplyResources(this.tabPageNotifications, "tabPageNotifications");
      this.tabPageNotifications.Name = "tabPageNotifications";
      this.GuardTourHelpProvider.SetShowHelp(this.tabPageNotifications, ((bool)(resources.GetObject("tabPageNotifications.ShowHelp"))));
      this.tabPageNotifications.UseVisualStyleBackColor = true;
      // 
      // groupBoxTourNotifications
      // 
      resources.ApplyResources(this.groupBoxTourNotifications, "groupBoxTourNotifications");
      this.groupBoxTourNotifications.Name = "groupBoxTourNotifications";
      this.groupBoxTourNotifications.TabStop = false;
      // 
      // tabPageGuards
      // 
      this.tabPageGuards.Controls.Add(this.groupBoxGuardTourGuard);
      resources.ApplyResources(this.tabPageGuards, "tabPageGuards");
      this.tabPageGuards.Name = "tabPageGuards";
      this.GuardTourHelpProvider.SetShowHelp(this.tabPageGuards, ((bool)(resources.GetObject("tabPageGuards.ShowHelp"))));
      this.tabPageGuards.UseVisualStyleBackColor = true;
      // 
      // groupBoxGuardTourGuard
      // 
      this.groupBoxGuardTourGuard.Controls.Add(this.selectionControlAdditionalNotifications);
      this.groupBoxGuardTourGuard.Controls.Add(this.labelAdditionalNotifications);
      this.groupBoxGuardTourGuard.Controls.Add(this.toolStripTourGuards);
      this.groupBoxGuardTourGuard.Controls.Add(this.dataGridViewGuardTourGuard);
      resources.ApplyResources(this.groupBoxGuardTourGuard, "groupBoxGuardTourGuard");
      this.groupBoxGuardTourGuard.Name = "groupBoxGuardTourGuard";
      this.groupBoxGuardTourGuard.TabStop = false;
      // 
      // selectionControlAdditionalNotifications
      // 
      this.selectionControlAdditionalNotifications.ClientComp = null;
      this.selectionControlAdditionalNotifications.DisableNewOption = false;
      this.selectionControlAdditionalNotifications.EnableGroupToolbar = true;
      this.selectionControlAdditionalNotifications.GlobalOnlyOverride = false;
      this.selectionControlAdditionalNotifications.GroupsEnabled = false;
      this.selectionControlAdditionalNotifications.Info = null;
      resources.ApplyResources(this.selectionControlAdditionalNotifications, "selectionControlAdditionalNotifications");
      this.selectionControlAdditionalNotifications.Name = "selectionControlAdditionalNotifications";
      this.selectionControlAdditionalNotifications.ObjectCountThreshold = 2500;
      this.selectionControlAdditionalNotifications.ObjectsEnabled = true;
      this.selectionControlAdditionalNotifications.ReadOnly = false;
      this.selectionControlAdditionalNotifications.SelectionColumns = null;
      this.GuardTourHelpProvider.SetShowHelp(this.selectionControlAdditionalNotifications, ((bool)(resources.GetObject("selectionControlAdditionalNotifications.ShowHelp"))));
      this.selectionControlAdditionalNotifications.StaticDisplayList = null;
      this.GuardTourToolTip.SetToolTip(this.selectionControlAdditionalNotifications, resources.GetString("selectionControlAdditionalNotifications.ToolTip"));
      this.selectionControlAdditionalNotifications.ValidPropertyList = new string[0];
      this.selectionControlAdditionalNotifications.WhereClause = "Template = 0";
      this.selectionControlAdditionalNotifications.AcceptHandler += new System.EventHandler(this.selectionControlAdditionalNotifications_AcceptHandler);
      // 
      // labelAdditionalNotifications
      // 
      resources.ApplyResources(this.labelAdditionalNotifications, "labelAdditionalNotifications");
      this.labelAdditionalNotifications.Name = "labelAdditionalNotifications";
      // 
      // toolStripTourGuards
      // 
      this.toolStripTourGuards.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStripTourGuards.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAddGuardTourGuards,
            this.btnRemoveGuardTourGuards});
      resources.ApplyResources(this.toolStripTourGuards, "toolStripTourGuards");
      this.toolStripTourGuards.Name = "toolStripTourGuards";
      this.GuardTourHelpProvider.SetShowHelp(this.toolStripTourGuards, ((bool)(resources.GetObject("toolStripTourGuards.ShowHelp"))));
      // 
      // btnAddGuardTourGuards
      // 
      this.btnAddGuardTourGuards.Image = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Add;
      resources.ApplyResources(this.btnAddGuardTourGuards, "btnAddGuardTourGuards");
      this.btnAddGuardTourGuards.Name = "btnAddGuardTourGuards";
      this.btnAddGuardTourGuards.Click += new System.EventHandler(this.btnAddGuardTourGuards_Click);
      // 
      // btnRemoveGuardTourGuards
      // 
      this.btnRemoveGuardTourGuards.Image = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Remove;
      resources.ApplyResources(this.btnRemoveGuardTourGuards, "btnRemoveGuardTourGuards");
      this.btnRemoveGuardTourGuards.Name = "btnRemoveGuardTourGuards";
      this.btnRemoveGuardTourGuards.Click += new System.EventHandler(this.btnRemoveGuardTourGuards_Click);
      // 
      // dataGridViewGuardTourGuard
      // 
      this.dataGridViewGuardTourGuard.AllowUserToAddRows = false;
      this.dataGridViewGuardTourGuard.AllowUserToDeleteRows = false;
      this.dataGridViewGuardTourGuard.AllowUserToResizeRows = false;
      this.dataGridViewGuardTourGuard.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridViewGuardTourGuard.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnGuardTourGuardsGuardName,
            this.ColumnGuardTourGuardsIsRandom});
      this.dataGridViewGuardTourGuard.ControlChanged = true;
      resources.ApplyResources(this.dataGridViewGuardTourGuard, "dataGridViewGuardTourGuard");
      this.dataGridViewGuardTourGuard.MultiSelect = false;
      this.dataGridViewGuardTourGuard.Name = "dataGridViewGuardTourGuard";
      this.dataGridViewGuardTourGuard.PropertiesToCompareOnBind = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("dataGridViewGuardTourGuard.PropertiesToCompareOnBind")));
      this.dataGridViewGuardTourGuard.PropertiesToSetOnCreate = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("dataGridViewGuardTourGuard.PropertiesToSetOnCreate")));
      this.dataGridViewGuardTourGuard.RowHeadersVisible = false;
      this.GuardTourHelpProvider.SetShowHelp(this.dataGridViewGuardTourGuard, ((bool)(resources.GetObject("dataGridViewGuardTourGuard.ShowHelp"))));
      this.GuardTourToolTip.SetToolTip(this.dataGridViewGuardTourGuard, resources.GetString("dataGridViewGuardTourGuard.ToolTip"));
      this.dataGridViewGuardTourGuard.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewGuardTourGuard_CellValueChanged);
      this.dataGridViewGuardTourGuard.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewGuardTourGuard_CurrentCellDirtyStateChanged);
      // 
      // ColumnGuardTourGuardsGuardName
      // 
      resources.ApplyResources(this.ColumnGuardTourGuardsGuardName, "ColumnGuardTourGuardsGuardName");
      this.ColumnGuardTourGuardsGuardName.Name = "ColumnGuardTourGuardsGuardName";
      this.ColumnGuardTourGuardsGuardName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.ColumnGuardTourGuardsGuardName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // ColumnGuardTourGuardsIsRandom
      // 
      this.ColumnGuardTourGuardsIsRandom.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      resources.ApplyResources(this.ColumnGuardTourGuardsIsRandom, "ColumnGuardTourGuardsIsRandom");
      this.ColumnGuardTourGuardsIsRandom.Name = "ColumnGuardTourGuardsIsRandom";
      this.ColumnGuardTourGuardsIsRandom.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      // 
      // tabPagePredefinedMessages
      // 
      this.tabPagePredefinedMessages.Controls.Add(this.groupBoxPreDefinedLogMessages);
      resources.ApplyResources(this.tabPagePredefinedMessages, "tabPagePredefinedMessages");
      this.tabPagePredefinedMessages.Name = "tabPagePredefinedMessages";
      this.GuardTourHelpProvider.SetShowHelp(this.tabPagePredefinedMessages, ((bool)(resources.GetObject("tabPagePredefinedMessages.ShowHelp"))));
      this.tabPagePredefinedMessages.UseVisualStyleBackColor = true;
      // 
      // groupBoxPreDefinedLogMessages
      // 
      this.groupBoxPreDefinedLogMessages.Controls.Add(this.listViewMessages);
      this.groupBoxPreDefinedLogMessages.Controls.Add(this.toolStripMessages);
      this.groupBoxPreDefinedLogMessages.ExtValue = ((long)(0));
      resources.ApplyResources(this.groupBoxPreDefinedLogMessages, "groupBoxPreDefinedLogMessages");
      this.groupBoxPreDefinedLogMessages.Name = "groupBoxPreDefinedLogMessages";
      this.GuardTourHelpProvider.SetShowHelp(this.groupBoxPreDefinedLogMessages, ((bool)(resources.GetObject("groupBoxPreDefinedLogMessages.ShowHelp"))));
      this.groupBoxPreDefinedLogMessages.TabStop = false;
      // 
      // listViewMessages
      // 
      this.listViewMessages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.MessageName,
            this.columnHeaderGroup});
      this.listViewMessages.FullRowSelect = true;
      this.listViewMessages.GridLines = true;
      resources.ApplyResources(this.listViewMessages, "listViewMessages");
      this.listViewMessages.Name = "listViewMessages";
      this.GuardTourHelpProvider.SetShowHelp(this.listViewMessages, ((bool)(resources.GetObject("listViewMessages.ShowHelp"))));
      this.listViewMessages.UseCompatibleStateImageBehavior = false;
      this.listViewMessages.View = System.Windows.Forms.View.Details;
      // 
      // MessageName
      // 
      resources.ApplyResources(this.MessageName, "MessageName");
      // 
      // columnHeaderGroup
      // 
      resources.ApplyResources(this.columnHeaderGroup, "columnHeaderGroup");
      // 
      // toolStripMessages
      // 
      this.toolStripMessages.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStripMessages.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAddMessage,
            this.toolStripButtonRemoveMessage});
      resources.ApplyResources(this.toolStripMessages, "toolStripMessages");
      this.toolStripMessages.Name = "toolStripMessages";
      this.GuardTourHelpProvider.SetShowHelp(this.toolStripMessages, ((bool)(resources.GetObject("toolStripMessages.ShowHelp"))));
      // 
      // toolStripButtonAddMessage
      // 
      resources.ApplyResources(this.toolStripButtonAddMessage, "toolStripButtonAddMessage");
      this.toolStripButtonAddMessage.Name = "toolStripButtonAddMessage";
      this.toolStripButtonAddMessage.Click += new System.EventHandler(this.toolStripButtonAddMessage_Click);
      // 
      // toolStripButtonRemoveMessage
      // 
      resources.ApplyResources(this.toolStripButtonRemoveMessage, "toolStripButtonRemoveMessage");
      this.toolStripButtonRemoveMessage.Name = "toolStripButtonRemoveMessage";
      this.toolStripButtonRemoveMessage.Click += new System.EventHandler(this.toolStripButtonRemoveMessage_Click);
      // 
      // tabPageDocuments
      // 
      this.tabPageDocuments.Controls.Add(this.groupBoxDocuments);
      resources.ApplyResources(this.tabPageDocuments, "tabPageDocuments");
      this.tabPageDocuments.Name = "tabPageDocuments";
      this.GuardTourHelpProvider.SetShowHelp(this.tabPageDocuments, ((bool)(resources.GetObject("tabPageDocuments.ShowHelp"))));
      this.tabPageDocuments.UseVisualStyleBackColor = true;
      // 
      // groupBoxDocuments
      // 
      resources.ApplyResources(this.groupBoxDocuments, "groupBoxDocuments");
      this.groupBoxDocuments.Controls.Add(this.toolStripDocuments);
      this.groupBoxDocuments.Controls.Add(this.webBrowser);
      this.groupBoxDocuments.Controls.Add(this.dgvDocuments);
      this.groupBoxDocuments.Name = "groupBoxDocuments";
      this.GuardTourHelpProvider.SetShowHelp(this.groupBoxDocuments, ((bool)(resources.GetObject("groupBoxDocuments.ShowHelp"))));
      this.groupBoxDocuments.TabStop = false;
      // 
      // toolStripDocuments
      // 
      this.toolStripDocuments.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStripDocuments.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BtnAddSharedDocument,
            this.BtnRemoveDocument,
            this.BtnViewDocuments,
            this.BtnAddDocument,
            this.BtnViewPopupDocument});
      resources.ApplyResources(this.toolStripDocuments, "toolStripDocuments");
      this.toolStripDocuments.Name = "toolStripDocuments";
      this.GuardTourHelpProvider.SetShowHelp(this.toolStripDocuments, ((bool)(resources.GetObject("toolStripDocuments.ShowHelp"))));
      // 
      // BtnAddSharedDocument
      // 
      this.BtnAddSharedDocument.Image = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Add;
      resources.ApplyResources(this.BtnAddSharedDocument, "BtnAddSharedDocument");
      this.BtnAddSharedDocument.Name = "BtnAddSharedDocument";
      // 
      // BtnRemoveDocument
      // 
      this.BtnRemoveDocument.Image = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Remove;
      resources.ApplyResources(this.BtnRemoveDocument, "BtnRemoveDocument");
      this.BtnRemoveDocument.Name = "BtnRemoveDocument";
      // 
      // BtnViewDocuments
      // 
      resources.ApplyResources(this.BtnViewDocuments, "BtnViewDocuments");
      this.BtnViewDocuments.Name = "BtnViewDocuments";
      // 
      // BtnAddDocument
      // 
      this.BtnAddDocument.Image = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Add;
      resources.ApplyResources(this.BtnAddDocument, "BtnAddDocument");
      this.BtnAddDocument.Name = "BtnAddDocument";
      // 
      // BtnViewPopupDocument
      // 
      resources.ApplyResources(this.BtnViewPopupDocument, "BtnViewPopupDocument");
      this.BtnViewPopupDocument.Name = "BtnViewPopupDocument";
      // 
      // webBrowser
      // 
      resources.ApplyResources(this.webBrowser, "webBrowser");
      this.webBrowser.IsWebBrowserContextMenuEnabled = false;
      this.webBrowser.Name = "webBrowser";
      this.webBrowser.ScriptErrorsSuppressed = true;
      this.GuardTourHelpProvider.SetShowHelp(this.webBrowser, ((bool)(resources.GetObject("webBrowser.ShowHelp"))));
      this.webBrowser.WebBrowserShortcutsEnabled = false;
      // 
      // dgvDocuments
      // 
      this.dgvDocuments.AllowUserToAddRows = false;
      this.dgvDocuments.AllowUserToDeleteRows = false;
      this.dgvDocuments.AllowUserToResizeColumns = false;
      resources.ApplyResources(this.dgvDocuments, "dgvDocuments");
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dgvDocuments.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
      this.dgvDocuments.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      this.dgvDocuments.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnDocumentName,
            this.columnDocumentOrigin,
            this.columnDocumentSelection,
            this.columnDocumentDescription});
      this.dgvDocuments.ControlChanged = true;
      dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
      dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.dgvDocuments.DefaultCellStyle = dataGridViewCellStyle4;
      this.dgvDocuments.MultiSelect = false;
      this.dgvDocuments.Name = "dgvDocuments";
      this.dgvDocuments.PropertiesToCompareOnBind = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("dgvDocuments.PropertiesToCompareOnBind")));
      this.dgvDocuments.PropertiesToSetOnCreate = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("dgvDocuments.PropertiesToSetOnCreate")));
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dgvDocuments.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
      this.GuardTourHelpProvider.SetShowHelp(this.dgvDocuments, ((bool)(resources.GetObject("dgvDocuments.ShowHelp"))));
      // 
      // columnDocumentName
      // 
      resources.ApplyResources(this.columnDocumentName, DOCUMENT_COLUMN_NAME);
      this.columnDocumentName.Name = DOCUMENT_COLUMN_NAME;
      this.columnDocumentName.ReadOnly = true;
      this.columnDocumentName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // columnDocumentOrigin
      // 
      resources.ApplyResources(this.columnDocumentOrigin, DOCUMENT_COLUMN_ORIGIN);
      this.columnDocumentOrigin.Name = DOCUMENT_COLUMN_ORIGIN;
      this.columnDocumentOrigin.ReadOnly = true;
      this.columnDocumentOrigin.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // columnDocumentSelection
      // 
      resources.ApplyResources(this.columnDocumentSelection, DOCUMENT_COLUMN_SELECTION);
      this.columnDocumentSelection.Name = DOCUMENT_COLUMN_SELECTION;
      this.columnDocumentSelection.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      // 
      // columnDocumentDescription
      // 
      resources.ApplyResources(this.columnDocumentDescription, DOCUMENT_COLUMN_DESCRIPTION);
      this.columnDocumentDescription.Name = DOCUMENT_COLUMN_DESCRIPTION;
      this.columnDocumentDescription.ReadOnly = true;
      this.columnDocumentDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // importDocumentFile
      // 
      this.importDocumentFile.DefaultExt = "pdf";
      resources.ApplyResources(this.importDocumentFile, "importDocumentFile");
      // 
      // GuardTourToolTip
      // 
      this.GuardTourToolTip.ShowAlways = true;
      // 
      // GuardTourEditControl
      // 
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.GuardTourTabControl);
      this.Name = "GuardTourEditControl";
      this.GuardTourHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
      ((System.ComponentModel.ISupportInitialize)(this.GuardTourErrorProvider)).EndInit();
      this.GuardTourTabControl.ResumeLayout(false);
      this.tabPageStops.ResumeLayout(false);
      this.groupBoxGuardTourStops.ResumeLayout(false);
      this.groupBoxGuardTourStops.PerformLayout();
      this.groupBoxTourStopOptions.ResumeLayout(false);
      this.toolStripTourStops.ResumeLayout(false);
      this.toolStripTourStops.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.GuardTourBindingSource)).EndInit();
      this.groupBoxTourStopRandomSettings.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.numericUpTourStopRandomMaxMin)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpTourStopRandomMaxHour)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpTourStopRandomMinHour)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpTourStopRandomMinMin)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTourStops)).EndInit();
      this.tabPageGeneral.ResumeLayout(false);
      this.groupBoxGuardTourErrorHandeling.ResumeLayout(false);
      this.groupBoxGuardTourErrorHandeling.PerformLayout();
      this.groupBoxGuardTourTimers.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxSuspendTimeoutMin)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxSuspendTimeoutHour)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxCompleteTimeoutHour)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxCompleteTimeoutMin)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinCompleteTimeoutHour)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinCompleteTimeoutMin)).EndInit();
      this.tabPageNotifications.ResumeLayout(false);
      this.tabPageGuards.ResumeLayout(false);
      this.groupBoxGuardTourGuard.ResumeLayout(false);
      this.groupBoxGuardTourGuard.PerformLayout();
      this.toolStripTourGuards.ResumeLayout(false);
      this.toolStripTourGuards.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGuardTourGuard)).EndInit();
      this.tabPagePredefinedMessages.ResumeLayout(false);
      this.groupBoxPreDefinedLogMessages.ResumeLayout(false);
      this.groupBoxPreDefinedLogMessages.PerformLayout();
      this.toolStripMessages.ResumeLayout(false);
      this.toolStripMessages.PerformLayout();
      this.tabPageDocuments.ResumeLayout(false);
      this.groupBoxDocuments.ResumeLayout(false);
      this.groupBoxDocuments.PerformLayout();
      this.toolStripDocuments.ResumeLayout(false);
      this.toolStripDocuments.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvDocuments)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion
  }
}
