namespace LanneDex.CrossFire.Client.ClientComponents.OdbcImport
{
    partial class ImportODBCConfiguration
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportODBCConfiguration));
            this.connectConfigurationToolstrip = new System.Windows.Forms.ToolStrip();
            this.buttonSaveAndClose = new System.Windows.Forms.ToolStripButton();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabConfiguration = new System.Windows.Forms.TabPage();
            this.grpBoxDS = new System.Windows.Forms.GroupBox();
            this.txtPartition = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbPK = new System.Windows.Forms.ComboBox();
            this.lblPK = new System.Windows.Forms.Label();
            this.txtSuffix = new System.Windows.Forms.TextBox();
            this.connectionConfigurationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lblSuffix = new System.Windows.Forms.Label();
            this.txtPrefix = new System.Windows.Forms.TextBox();
            this.lblPrefix = new System.Windows.Forms.Label();
            this.cmbExtTables = new System.Windows.Forms.ComboBox();
            this.lblExtTables = new System.Windows.Forms.Label();
            this.btnTestConnection = new System.Windows.Forms.Button();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.configBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lblPwd = new System.Windows.Forms.Label();
            this.lblUsername = new System.Windows.Forms.Label();
            this.cmbDSN = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.lblDSN = new System.Windows.Forms.Label();
            this.tabRecords = new System.Windows.Forms.TabPage();
            this.grpBoxDelete = new System.Windows.Forms.GroupBox();
            this.cmbDelete = new System.Windows.Forms.ComboBox();
            this.lblDelete = new System.Windows.Forms.Label();
            this.rdoLogErrors = new System.Windows.Forms.RadioButton();
            this.rdoLogAll = new System.Windows.Forms.RadioButton();
            this.grpBoxRecSelection = new System.Windows.Forms.GroupBox();
            this.btnView = new System.Windows.Forms.Button();
            this.numericUpDownMaximumRecords = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.MaxRecords = new System.Windows.Forms.Label();
            this.QueryCriteria = new LanneDex.CrossFire.Client.ClientComponents.Query.QueryControl();
            this.cmbTimeStamp = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.chkTimeStamp = new System.Windows.Forms.CheckBox();
            this.toolStripInputs = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAddConstraint = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteConstraint = new System.Windows.Forms.ToolStripButton();
            this.grpBoxIMField = new System.Windows.Forms.GroupBox();
            this.cmbIMField = new System.Windows.Forms.ComboBox();
            this.lblImportModeField = new System.Windows.Forms.Label();
            this.tabSchedule = new System.Windows.Forms.TabPage();
            this.grpScan = new System.Windows.Forms.GroupBox();
            this.btnScan = new System.Windows.Forms.Button();
            this.grpSchedule = new System.Windows.Forms.GroupBox();
            this.numericUpDownPollingIntervalMinutes = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.chkStayConnected = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.numericUpDownPollingIntervalSeconds = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.lblPolling = new System.Windows.Forms.Label();
            this.connectConfigurationErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.ConnectConfigurationHelpProvider = new System.Windows.Forms.HelpProvider();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.ConnectConfigurationToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.DSNConfigBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.connectConfigurationToolstrip.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabConfiguration.SuspendLayout();
            this.grpBoxDS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.connectionConfigurationBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.configBindingSource)).BeginInit();
            this.tabRecords.SuspendLayout();
            this.grpBoxDelete.SuspendLayout();
            this.grpBoxRecSelection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaximumRecords)).BeginInit();
            this.toolStripInputs.SuspendLayout();
            this.grpBoxIMField.SuspendLayout();
            this.tabSchedule.SuspendLayout();
            this.grpScan.SuspendLayout();
            this.grpSchedule.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPollingIntervalMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPollingIntervalSeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.connectConfigurationErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DSNConfigBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // connectConfigurationToolstrip
            // 
            this.connectConfigurationToolstrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.connectConfigurationToolstrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonSaveAndClose});
            resources.ApplyResources(this.connectConfigurationToolstrip, "connectConfigurationToolstrip");
            this.connectConfigurationToolstrip.Name = "connectConfigurationToolstrip";
            // 
            // buttonSaveAndClose
            // 
            this.buttonSaveAndClose.Image = ((System.Drawing.Image)(Properties.Resources.SaveReportResult));
            this.buttonSaveAndClose.Name = "buttonSaveAndClose";
            resources.ApplyResources(this.buttonSaveAndClose, "buttonSaveAndClose");
            this.buttonSaveAndClose.Click += new System.EventHandler(this.buttonSaveAndClose_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabConfiguration);
            this.tabControl.Controls.Add(this.tabRecords);
            this.tabControl.Controls.Add(this.tabSchedule);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabConfiguration
            // 
            this.tabConfiguration.BackColor = System.Drawing.Color.White;
            this.tabConfiguration.Controls.Add(this.grpBoxDS);
            resources.ApplyResources(this.tabConfiguration, "tabConfiguration");
            this.tabConfiguration.Name = "tabConfiguration";
            // 
            // grpBoxDS
            // 
            resources.ApplyResources(this.grpBoxDS, "grpBoxDS");
            this.grpBoxDS.BackColor = System.Drawing.Color.Transparent;
            this.grpBoxDS.Controls.Add(this.txtPartition);
            this.grpBoxDS.Controls.Add(this.label2);
            this.grpBoxDS.Controls.Add(this.txtUser);
            this.grpBoxDS.Controls.Add(this.label3);
            this.grpBoxDS.Controls.Add(this.cmbPK);
            this.grpBoxDS.Controls.Add(this.lblPK);
            this.grpBoxDS.Controls.Add(this.txtSuffix);
            this.grpBoxDS.Controls.Add(this.lblSuffix);
            this.grpBoxDS.Controls.Add(this.txtPrefix);
            this.grpBoxDS.Controls.Add(this.lblPrefix);
            this.grpBoxDS.Controls.Add(this.cmbExtTables);
            this.grpBoxDS.Controls.Add(this.lblExtTables);
            this.grpBoxDS.Controls.Add(this.btnTestConnection);
            this.grpBoxDS.Controls.Add(this.txtUsername);
            this.grpBoxDS.Controls.Add(this.txtPassword);
            this.grpBoxDS.Controls.Add(this.lblPwd);
            this.grpBoxDS.Controls.Add(this.lblUsername);
            this.grpBoxDS.Controls.Add(this.cmbDSN);
            this.grpBoxDS.Controls.Add(this.lblDSN);
            this.grpBoxDS.Name = "grpBoxDS";
            this.grpBoxDS.TabStop = false;
            // 
            // txtPartition
            // 
            resources.ApplyResources(this.txtPartition, "txtPartition");
            this.txtPartition.Name = "txtPartition";
            this.txtPartition.ReadOnly = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtUser
            // 
            resources.ApplyResources(this.txtUser, "txtUser");
            this.txtUser.Name = "txtUser";
            this.txtUser.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cmbPK
            // 
            resources.ApplyResources(this.cmbPK, "cmbPK");
            this.cmbPK.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPK.FormattingEnabled = true;
            this.cmbPK.Name = "cmbPK";
            // 
            // lblPK
            // 
            resources.ApplyResources(this.lblPK, "lblPK");
            this.lblPK.Name = "lblPK";
            // 
            // txtSuffix
            // 
            this.txtSuffix.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionConfigurationBindingSource, "Suffix", true));
            resources.ApplyResources(this.txtSuffix, "txtSuffix");
            this.txtSuffix.Name = "txtSuffix";
            // 
            // connectionConfigurationBindingSource
            // 
            this.connectionConfigurationBindingSource.DataSource = typeof(LanneDex.CrossFire.Common.Objects.OdbcImportConfig.ConnectionConfiguration);
            // 
            // lblSuffix
            // 
            resources.ApplyResources(this.lblSuffix, "lblSuffix");
            this.lblSuffix.Name = "lblSuffix";
            // 
            // txtPrefix
            // 
            this.txtPrefix.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionConfigurationBindingSource, "Prefix", true));
            resources.ApplyResources(this.txtPrefix, "txtPrefix");
            this.txtPrefix.Name = "txtPrefix";
            // 
            // lblPrefix
            // 
            resources.ApplyResources(this.lblPrefix, "lblPrefix");
            this.lblPrefix.Name = "lblPrefix";
            // 
            // cmbExtTables
            // 
            resources.ApplyResources(this.cmbExtTables, "cmbExtTables");
            this.cmbExtTables.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExtTables.Name = "cmbExtTables";
            this.cmbExtTables.SelectedIndexChanged += new System.EventHandler(this.cmbExtTables_SelectedIndexChanged);
            this.cmbExtTables.Leave += new System.EventHandler(this.cmbExtTables_Leave);
            // 
            // lblExtTables
            // 
            resources.ApplyResources(this.lblExtTables, "lblExtTables");
            this.lblExtTables.Name = "lblExtTables";
            // 
            // btnTestConnection
            // 
            resources.ApplyResources(this.btnTestConnection, "btnTestConnection");
            this.btnTestConnection.Name = "btnTestConnection";
            this.btnTestConnection.UseVisualStyleBackColor = true;
            this.btnTestConnection.Click += new System.EventHandler(this.btnTestConnection_Click);
            // 
            // txtUsername
            // 
            this.txtUsername.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionConfigurationBindingSource, "DSNUserName", true));
            resources.ApplyResources(this.txtUsername, "txtUsername");
            this.txtUsername.Name = "txtUsername";
            // 
            // txtPassword
            // 
            this.txtPassword.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.configBindingSource, "UserPassword", true));
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // configBindingSource
            // 
            this.configBindingSource.DataSource = typeof(LanneDex.CrossFire.Common.Objects.ImportODBCSource.ConfigInfo);
            // 
            // lblPwd
            // 
            resources.ApplyResources(this.lblPwd, "lblPwd");
            this.lblPwd.Name = "lblPwd";
            // 
            // lblUsername
            // 
            resources.ApplyResources(this.lblUsername, "lblUsername");
            this.lblUsername.Name = "lblUsername";
            // 
            // cmbDSN
            // 
            resources.ApplyResources(this.cmbDSN, "cmbDSN");
            this.cmbDSN.AutoSetDropDownWidth = true;
            this.cmbDSN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDSN.Name = "cmbDSN";
            this.cmbDSN.SelectedIndexChanged += new System.EventHandler(this.cmbDSN_SelectedIndexChanged);
            // 
            // lblDSN
            // 
            resources.ApplyResources(this.lblDSN, "lblDSN");
            this.lblDSN.Name = "lblDSN";
            // 
            // tabRecords
            // 
            this.tabRecords.BackColor = System.Drawing.Color.White;
            this.tabRecords.Controls.Add(this.grpBoxDelete);
            this.tabRecords.Controls.Add(this.grpBoxRecSelection);
            this.tabRecords.Controls.Add(this.grpBoxIMField);
            resources.ApplyResources(this.tabRecords, "tabRecords");
            this.tabRecords.Name = "tabRecords";
            // 
            // grpBoxDelete
            // 
            this.grpBoxDelete.Controls.Add(this.cmbDelete);
            this.grpBoxDelete.Controls.Add(this.lblDelete);
            this.grpBoxDelete.Controls.Add(this.rdoLogErrors);
            this.grpBoxDelete.Controls.Add(this.rdoLogAll);
            resources.ApplyResources(this.grpBoxDelete, "grpBoxDelete");
            this.grpBoxDelete.Name = "grpBoxDelete";
            this.grpBoxDelete.TabStop = false;
            // 
            // cmbDelete
            // 
            this.cmbDelete.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDelete.FormattingEnabled = true;
            resources.ApplyResources(this.cmbDelete, "cmbDelete");
            this.cmbDelete.Name = "cmbDelete";
            this.cmbDelete.SelectedIndexChanged += new System.EventHandler(this.cmbDelete_SelectedIndexChanged);
            // 
            // lblDelete
            // 
            resources.ApplyResources(this.lblDelete, "lblDelete");
            this.lblDelete.Name = "lblDelete";
            this.ConnectConfigurationHelpProvider.SetShowHelp(this.lblDelete, ((bool)(resources.GetObject("lblDelete.ShowHelp"))));
            // 
            // rdoLogErrors
            // 
            resources.ApplyResources(this.rdoLogErrors, "rdoLogErrors");
            this.rdoLogErrors.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.connectionConfigurationBindingSource, "LogErrors", true));
            this.rdoLogErrors.Name = "rdoLogErrors";
            this.rdoLogErrors.UseVisualStyleBackColor = true;
            // 
            // rdoLogAll
            // 
            resources.ApplyResources(this.rdoLogAll, "rdoLogAll");
            this.rdoLogAll.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.connectionConfigurationBindingSource, "LogAll", true));
            this.rdoLogAll.Name = "rdoLogAll";
            this.rdoLogAll.UseVisualStyleBackColor = true;
            // 
            // grpBoxRecSelection
            // 
            this.grpBoxRecSelection.Controls.Add(this.btnView);
            this.grpBoxRecSelection.Controls.Add(this.numericUpDownMaximumRecords);
            this.grpBoxRecSelection.Controls.Add(this.MaxRecords);
            this.grpBoxRecSelection.Controls.Add(this.QueryCriteria);
            this.grpBoxRecSelection.Controls.Add(this.cmbTimeStamp);
            this.grpBoxRecSelection.Controls.Add(this.chkTimeStamp);
            this.grpBoxRecSelection.Controls.Add(this.toolStripInputs);
            resources.ApplyResources(this.grpBoxRecSelection, "grpBoxRecSelection");
            this.grpBoxRecSelection.Name = "grpBoxRecSelection";
            this.grpBoxRecSelection.TabStop = false;
            // 
            // btnView
            // 
            resources.ApplyResources(this.btnView, "btnView");
            this.btnView.Name = "btnView";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // numericUpDownMaximumRecords
            // 
            resources.ApplyResources(this.numericUpDownMaximumRecords, "numericUpDownMaximumRecords");
            this.numericUpDownMaximumRecords.ControlChanged = true;
            this.numericUpDownMaximumRecords.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.connectionConfigurationBindingSource, "NoOfRecordsToImport", true));
            this.numericUpDownMaximumRecords.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.numericUpDownMaximumRecords.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownMaximumRecords.Name = "numericUpDownMaximumRecords";
            this.ConnectConfigurationToolTip.SetToolTip(this.numericUpDownMaximumRecords, resources.GetString("numericUpDownMaximumRecords.ToolTip"));
            this.numericUpDownMaximumRecords.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // MaxRecords
            // 
            resources.ApplyResources(this.MaxRecords, "MaxRecords");
            this.MaxRecords.Name = "MaxRecords";
            // 
            // QueryCriteria
            // 
            this.QueryCriteria.AllowEmptyExpression = true;
            this.QueryCriteria.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.QueryCriteria, "QueryCriteria");
            this.QueryCriteria.Mode = LanneDex.CrossFire.Client.ClientComponents.Query.QueryControl.EditingMode.Edit;
            this.QueryCriteria.Name = "QueryCriteria";
            // 
            // cmbTimeStamp
            // 
            this.cmbTimeStamp.AutoSetDropDownWidth = true;
            this.cmbTimeStamp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbTimeStamp, "cmbTimeStamp");
            this.cmbTimeStamp.FormattingEnabled = true;
            this.cmbTimeStamp.Name = "cmbTimeStamp";
            this.cmbTimeStamp.Leave += new System.EventHandler(this.cmbTimeStamp_Leave);
            // 
            // chkTimeStamp
            // 
            this.chkTimeStamp.Checked = true;
            this.chkTimeStamp.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.chkTimeStamp, "chkTimeStamp");
            this.chkTimeStamp.Name = "chkTimeStamp";
            this.chkTimeStamp.UseVisualStyleBackColor = true;
            this.chkTimeStamp.CheckedChanged += new System.EventHandler(this.chkTimeStamp_CheckedChanged);
            this.chkTimeStamp.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chkTimeStamp_MouseClick);
            // 
            // toolStripInputs
            // 
            this.toolStripInputs.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripInputs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAddConstraint,
            this.toolStripButtonDeleteConstraint});
            resources.ApplyResources(this.toolStripInputs, "toolStripInputs");
            this.toolStripInputs.Name = "toolStripInputs";
            this.toolStripInputs.TabStop = true;
            // 
            // toolStripButtonAddConstraint
            // 
            resources.ApplyResources(this.toolStripButtonAddConstraint, "toolStripButtonAddConstraint");
            this.toolStripButtonAddConstraint.Name = "toolStripButtonAddConstraint";
            // 
            // toolStripButtonDeleteConstraint
            // 
            resources.ApplyResources(this.toolStripButtonDeleteConstraint, "toolStripButtonDeleteConstraint");
            this.toolStripButtonDeleteConstraint.Name = "toolStripButtonDeleteConstraint";
            // 
            // grpBoxIMField
            // 
            this.grpBoxIMField.Controls.Add(this.cmbIMField);
            this.grpBoxIMField.Controls.Add(this.lblImportModeField);
            resources.ApplyResources(this.grpBoxIMField, "grpBoxIMField");
            this.grpBoxIMField.Name = "grpBoxIMField";
            this.grpBoxIMField.TabStop = false;
            // 
            // cmbIMField
            // 
            this.cmbIMField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIMField.FormattingEnabled = true;
            resources.ApplyResources(this.cmbIMField, "cmbIMField");
            this.cmbIMField.Name = "cmbIMField";
            this.ConnectConfigurationHelpProvider.SetShowHelp(this.cmbIMField, ((bool)(resources.GetObject("cmbIMField.ShowHelp"))));
            // 
            // lblImportModeField
            // 
            resources.ApplyResources(this.lblImportModeField, "lblImportModeField");
            this.lblImportModeField.Name = "lblImportModeField";
            this.ConnectConfigurationHelpProvider.SetShowHelp(this.lblImportModeField, ((bool)(resources.GetObject("lblImportModeField.ShowHelp"))));
            // 
            // tabSchedule
            // 
            this.tabSchedule.Controls.Add(this.grpScan);
            this.tabSchedule.Controls.Add(this.grpSchedule);
            resources.ApplyResources(this.tabSchedule, "tabSchedule");
            this.tabSchedule.Name = "tabSchedule";
            this.tabSchedule.UseVisualStyleBackColor = true;
            // 
            // grpScan
            // 
            this.grpScan.Controls.Add(this.btnScan);
            resources.ApplyResources(this.grpScan, "grpScan");
            this.grpScan.Name = "grpScan";
            this.grpScan.TabStop = false;
            // 
            // btnScan
            // 
            resources.ApplyResources(this.btnScan, "btnScan");
            this.btnScan.Name = "btnScan";
            this.btnScan.UseVisualStyleBackColor = true;
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // grpSchedule
            // 
            this.grpSchedule.Controls.Add(this.numericUpDownPollingIntervalMinutes);
            this.grpSchedule.Controls.Add(this.chkStayConnected);
            this.grpSchedule.Controls.Add(this.label1);
            this.grpSchedule.Controls.Add(this.label9);
            this.grpSchedule.Controls.Add(this.numericUpDownPollingIntervalSeconds);
            this.grpSchedule.Controls.Add(this.lblPolling);
            resources.ApplyResources(this.grpSchedule, "grpSchedule");
            this.grpSchedule.Name = "grpSchedule";
            this.grpSchedule.TabStop = false;
            // 
            // numericUpDownPollingIntervalMinutes
            // 
            this.numericUpDownPollingIntervalMinutes.ControlChanged = true;
            this.numericUpDownPollingIntervalMinutes.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.configBindingSource, "PollingIntervalMinutes", true));
            resources.ApplyResources(this.numericUpDownPollingIntervalMinutes, "numericUpDownPollingIntervalMinutes");
            this.numericUpDownPollingIntervalMinutes.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numericUpDownPollingIntervalMinutes.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.numericUpDownPollingIntervalMinutes.Name = "numericUpDownPollingIntervalMinutes";
            this.numericUpDownPollingIntervalMinutes.ValueChanged += new System.EventHandler(this.numericUpDownPollingIntervalMinutes_ValueChanged);
            // 
            // chkStayConnected
            // 
            this.chkStayConnected.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.connectionConfigurationBindingSource, "StayConnected", true));
            resources.ApplyResources(this.chkStayConnected, "chkStayConnected");
            this.chkStayConnected.Name = "chkStayConnected";
            this.chkStayConnected.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // numericUpDownPollingIntervalSeconds
            // 
            this.numericUpDownPollingIntervalSeconds.ControlChanged = true;
            this.numericUpDownPollingIntervalSeconds.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.configBindingSource, "PollingIntervalSecondes", true));
            resources.ApplyResources(this.numericUpDownPollingIntervalSeconds, "numericUpDownPollingIntervalSeconds");
            this.numericUpDownPollingIntervalSeconds.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownPollingIntervalSeconds.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.numericUpDownPollingIntervalSeconds.Name = "numericUpDownPollingIntervalSeconds";
            this.numericUpDownPollingIntervalSeconds.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownPollingIntervalSeconds.ValueChanged += new System.EventHandler(this.numericUpDownPollingIntervalSeconds_ValueChanged);
            // 
            // lblPolling
            // 
            resources.ApplyResources(this.lblPolling, "lblPolling");
            this.lblPolling.Name = "lblPolling";
            // 
            // connectConfigurationErrorProvider
            // 
            this.connectConfigurationErrorProvider.ContainerControl = this;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox1, "comboBox1");
            this.comboBox1.Name = "comboBox1";
            this.ConnectConfigurationHelpProvider.SetShowHelp(this.comboBox1, ((bool)(resources.GetObject("comboBox1.ShowHelp"))));
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.ConnectConfigurationHelpProvider.SetShowHelp(this.label4, ((bool)(resources.GetObject("label4.ShowHelp"))));
            // 
            // radioButton1
            // 
            resources.ApplyResources(this.radioButton1, "radioButton1");
            this.radioButton1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.connectionConfigurationBindingSource, "LogErrors", true));
            this.radioButton1.Name = "radioButton1";
            this.ConnectConfigurationHelpProvider.SetShowHelp(this.radioButton1, ((bool)(resources.GetObject("radioButton1.ShowHelp"))));
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            resources.ApplyResources(this.radioButton2, "radioButton2");
            this.radioButton2.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.connectionConfigurationBindingSource, "LogAll", true));
            this.radioButton2.Name = "radioButton2";
            this.ConnectConfigurationHelpProvider.SetShowHelp(this.radioButton2, ((bool)(resources.GetObject("radioButton2.ShowHelp"))));
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // DSNConfigBindingSource
            // 
            this.DSNConfigBindingSource.DataSource = typeof(LanneDex.CrossFire.Common.Objects.OdbcImportConfig.ODBCImportConfig);
            // 
            // ImportODBCConfiguration
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.connectConfigurationToolstrip);
            this.Controls.Add(this.tabControl);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportODBCConfiguration";
            this.ConnectConfigurationHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImportODBCConfiguration_FormClosing);
            this.Load += new System.EventHandler(this.ImportODBCConfiguration_Load);
            this.connectConfigurationToolstrip.ResumeLayout(false);
            this.connectConfigurationToolstrip.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabConfiguration.ResumeLayout(false);
            this.grpBoxDS.ResumeLayout(false);
            this.grpBoxDS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.connectionConfigurationBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.configBindingSource)).EndInit();
            this.tabRecords.ResumeLayout(false);
            this.grpBoxDelete.ResumeLayout(false);
            this.grpBoxDelete.PerformLayout();
            this.grpBoxRecSelection.ResumeLayout(false);
            this.grpBoxRecSelection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaximumRecords)).EndInit();
            this.toolStripInputs.ResumeLayout(false);
            this.toolStripInputs.PerformLayout();
            this.grpBoxIMField.ResumeLayout(false);
            this.tabSchedule.ResumeLayout(false);
            this.grpScan.ResumeLayout(false);
            this.grpSchedule.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPollingIntervalMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPollingIntervalSeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.connectConfigurationErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DSNConfigBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStripButton buttonSaveAndClose;
        private System.Windows.Forms.ToolStrip connectConfigurationToolstrip;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabConfiguration;
        private System.Windows.Forms.BindingSource configBindingSource;
        private System.Windows.Forms.BindingSource connectionConfigurationBindingSource;
        private System.Windows.Forms.BindingSource DSNConfigBindingSource;
        private System.Windows.Forms.ErrorProvider connectConfigurationErrorProvider;
        private System.Windows.Forms.TabPage tabRecords;
        private System.Windows.Forms.GroupBox grpBoxRecSelection;
        private System.Windows.Forms.ToolStrip toolStripInputs;
        private System.Windows.Forms.ToolStripButton toolStripButtonAddConstraint;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeleteConstraint;
        private System.Windows.Forms.GroupBox grpBoxDelete;
        private System.Windows.Forms.RadioButton rdoLogErrors;
        private System.Windows.Forms.RadioButton rdoLogAll;
        private System.Windows.Forms.TabPage tabSchedule;
        private System.Windows.Forms.GroupBox grpSchedule;
        private System.Windows.Forms.Label lblPolling;
        private System.Windows.Forms.Label label9;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numericUpDownPollingIntervalSeconds;
        private System.Windows.Forms.CheckBox chkStayConnected;
        private System.Windows.Forms.CheckBox chkTimeStamp;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox cmbTimeStamp;
        private LanneDex.CrossFire.Client.ClientComponents.Query.QueryControl QueryCriteria;
        private System.Windows.Forms.HelpProvider ConnectConfigurationHelpProvider;
        private System.Windows.Forms.ToolTip ConnectConfigurationToolTip;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblDelete;
        private System.Windows.Forms.ComboBox cmbDelete;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numericUpDownMaximumRecords;
        private System.Windows.Forms.Label MaxRecords;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numericUpDownPollingIntervalMinutes;
        private System.Windows.Forms.GroupBox grpBoxDS;
        private System.Windows.Forms.TextBox txtPartition;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtUser;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbPK;
        private System.Windows.Forms.Label lblPK;
        private System.Windows.Forms.TextBox txtSuffix;
        private System.Windows.Forms.Label lblSuffix;
        private System.Windows.Forms.TextBox txtPrefix;
        private System.Windows.Forms.Label lblPrefix;
        private System.Windows.Forms.ComboBox cmbExtTables;
        private System.Windows.Forms.Label lblExtTables;
        private System.Windows.Forms.Button btnTestConnection;
        private System.Windows.Forms.TextBox txtUsername;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblPwd;
        private System.Windows.Forms.Label lblUsername;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox cmbDSN;
        private System.Windows.Forms.Label lblDSN;
        private System.Windows.Forms.GroupBox grpScan;
        private System.Windows.Forms.Button btnScan;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.GroupBox grpBoxIMField;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.Label lblImportModeField;
        private System.Windows.Forms.ComboBox cmbIMField;
    }
}
