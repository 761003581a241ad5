using ClientComponentsFramework = LanneDex.CrossFire.Client.ClientComponentsFramework;

namespace LanneDex.NextGen.Client.ClientComponents.Video
{
    partial class VideoServerEditControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label alarmPortLbl;
        private System.Windows.Forms.Label remotePortLbl;
        private System.Windows.Forms.Label livePortLbl;
        private System.Windows.Forms.Label ipAddressLbl;
        private System.Windows.Forms.ToolStripPanel leftToolStripPanel;
        private System.Windows.Forms.ToolStripPanel rightToolStripPanel;
        private System.Windows.Forms.ToolStripPanel bottomToolStripPanel;
        private System.Windows.Forms.ErrorProvider videoServerErrorProvider;
        private System.Windows.Forms.HelpProvider videoServerHelpProvider;
        private System.Windows.Forms.ToolTip videoServerToolTip;
        private System.Windows.Forms.TabControl videoServerTabControl;
        private System.Windows.Forms.TabPage generalTabPage;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button importCameraBtn;
        private System.Windows.Forms.TabPage alarmTabPage;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.BindingSource videoServerBindingSource;
        private AxINTELLEXAPILib.AxVELNERIORemoteAx axVELNERIORemoteAx;
        private System.Windows.Forms.Label label7;
        private ClientComponentsFramework.ControlLibrary.SelectionControl timeZoneSelectionControl;
        private ClientComponentsFramework.ControlLibrary.TextBox IPAddress;
        private ClientComponentsFramework.ControlLibrary.NumericUpDown pollPeriodNumUpDn;
        private ClientComponentsFramework.ControlLibrary.CheckBox adjustFrameRateChkBox;
        private ClientComponentsFramework.ControlLibrary.NumericUpDown commFailDelayNumUpDn;
        private ClientComponentsFramework.ControlLibrary.NumericUpDown remotePortNUpdn;
        private ClientComponentsFramework.ControlLibrary.NumericUpDown livePortNUpdn;
        private ClientComponentsFramework.ControlLibrary.NumericUpDown alarmPortNUpdn;
        private ClientComponentsFramework.ControlLibrary.ComboBox videoProtocolCboBox;
        private ClientComponentsFramework.ControlLibrary.CheckBox onlineCheckBox;
        private ClientComponentsFramework.ControlLibrary.TextBox passwordTxtBox;
        private ClientComponentsFramework.ControlLibrary.TextBox userNameTxtBox;
        private ClientComponentsFramework.ControlLibrary.TextBox domainTxtBox;
        private System.Windows.Forms.Label passwordLbl;
        private System.Windows.Forms.Label userNameLbl;
        private System.Windows.Forms.Label domainLbl;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private ClientComponentsFramework.ControlLibrary.NumericUpDown ssNumericUpDown;
        private ClientComponentsFramework.ControlLibrary.NumericUpDown mmNumericUpDown;
        private ClientComponentsFramework.ControlLibrary.NumericUpDown hhNumericUpDown;
        private ClientComponentsFramework.ControlLibrary.CheckBox timeSyncCheckBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private ClientComponentsFramework.ControlLibrary.ComboBox recordRateComboBox;
        private System.Windows.Forms.Label label10;
        private ClientComponentsFramework.ControlLibrary.TextBox reenterPasswordTextBox;
        private System.Windows.Forms.TabPage udfPage;
        private System.Windows.Forms.Panel panel2;
        private ClientComponentsFramework.ControlLibrary.TableLayoutControl tableUdfEditors;
       

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoServerEditControl));
            this.leftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.alarmPortLbl = new System.Windows.Forms.Label();
            this.remotePortLbl = new System.Windows.Forms.Label();
            this.livePortLbl = new System.Windows.Forms.Label();
            this.ipAddressLbl = new System.Windows.Forms.Label();
            this.rightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.bottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.videoServerErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.videoServerHelpProvider = new System.Windows.Forms.HelpProvider();
            this.timeZoneSelectionControl = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.videoServerBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.videoProtocolCboBox = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.IPAddress = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.onlineCheckBox = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.recordRateComboBox = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.ssNumericUpDown = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.mmNumericUpDown = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.hhNumericUpDown = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.timeSyncCheckBox = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.pollPeriodNumUpDn = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.adjustFrameRateChkBox = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.commFailDelayNumUpDn = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.passwordTxtBox = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.userNameTxtBox = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.remotePortNUpdn = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.domainTxtBox = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.livePortNUpdn = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.alarmPortNUpdn = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.generalTabPage = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.axVELNERIORemoteAx = new AxINTELLEXAPILib.AxVELNERIORemoteAx();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.reenterPasswordTextBox = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.passwordLbl = new System.Windows.Forms.Label();
            this.userNameLbl = new System.Windows.Forms.Label();
            this.domainLbl = new System.Windows.Forms.Label();
            this.importCameraBtn = new System.Windows.Forms.Button();
            this.alarmTabPage = new System.Windows.Forms.TabPage();
            this.videoServerTabControl = new System.Windows.Forms.TabControl();
            this.udfPage = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tableUdfEditors = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TableLayoutControl();
            this.videoServerToolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.videoServerErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.videoServerBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ssNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mmNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hhNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pollPeriodNumUpDn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commFailDelayNumUpDn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.remotePortNUpdn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.livePortNUpdn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.alarmPortNUpdn)).BeginInit();
            this.generalTabPage.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axVELNERIORemoteAx)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.videoServerTabControl.SuspendLayout();
            this.udfPage.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // leftToolStripPanel
            // 
            resources.ApplyResources(this.leftToolStripPanel, "leftToolStripPanel");
            this.leftToolStripPanel.Name = "leftToolStripPanel";
            this.leftToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.leftToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
            this.videoServerHelpProvider.SetShowHelp(this.leftToolStripPanel, ((bool)(resources.GetObject("leftToolStripPanel.ShowHelp"))));
            // 
            // alarmPortLbl
            // 
            this.alarmPortLbl.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.alarmPortLbl, "alarmPortLbl");
            this.alarmPortLbl.Name = "alarmPortLbl";
            this.videoServerHelpProvider.SetShowHelp(this.alarmPortLbl, ((bool)(resources.GetObject("alarmPortLbl.ShowHelp"))));
            // 
            // remotePortLbl
            // 
            this.remotePortLbl.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.remotePortLbl, "remotePortLbl");
            this.remotePortLbl.Name = "remotePortLbl";
            this.videoServerHelpProvider.SetShowHelp(this.remotePortLbl, ((bool)(resources.GetObject("remotePortLbl.ShowHelp"))));
            // 
            // livePortLbl
            // 
            this.livePortLbl.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.livePortLbl, "livePortLbl");
            this.livePortLbl.Name = "livePortLbl";
            this.videoServerHelpProvider.SetShowHelp(this.livePortLbl, ((bool)(resources.GetObject("livePortLbl.ShowHelp"))));
            // 
            // ipAddressLbl
            // 
            this.ipAddressLbl.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ipAddressLbl, "ipAddressLbl");
            this.ipAddressLbl.Name = "ipAddressLbl";
            this.videoServerHelpProvider.SetShowHelp(this.ipAddressLbl, ((bool)(resources.GetObject("ipAddressLbl.ShowHelp"))));
            // 
            // rightToolStripPanel
            // 
            resources.ApplyResources(this.rightToolStripPanel, "rightToolStripPanel");
            this.rightToolStripPanel.Name = "rightToolStripPanel";
            this.rightToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.rightToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
            this.videoServerHelpProvider.SetShowHelp(this.rightToolStripPanel, ((bool)(resources.GetObject("rightToolStripPanel.ShowHelp"))));
            // 
            // bottomToolStripPanel
            // 
            resources.ApplyResources(this.bottomToolStripPanel, "bottomToolStripPanel");
            this.bottomToolStripPanel.Name = "bottomToolStripPanel";
            this.bottomToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.bottomToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
            this.videoServerHelpProvider.SetShowHelp(this.bottomToolStripPanel, ((bool)(resources.GetObject("bottomToolStripPanel.ShowHelp"))));
            // 
            // videoServerErrorProvider
            // 
            this.videoServerErrorProvider.ContainerControl = this;
            // 
            // timeZoneSelectionControl
            // 
            this.timeZoneSelectionControl.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.timeZoneSelectionControl.ClientComp = null;
            this.timeZoneSelectionControl.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.videoServerBindingSource, "TimeZoneKey", true));
            this.timeZoneSelectionControl.DisableNewOption = false;
            this.timeZoneSelectionControl.EnableGroupToolbar = true;
            this.timeZoneSelectionControl.GlobalOnlyOverride = false;
            this.timeZoneSelectionControl.GroupsEnabled = false;
            this.timeZoneSelectionControl.Info = null;
            resources.ApplyResources(this.timeZoneSelectionControl, "timeZoneSelectionControl");
            this.timeZoneSelectionControl.Name = "timeZoneSelectionControl";
            this.timeZoneSelectionControl.ObjectCountThreshold = 2500;
            this.timeZoneSelectionControl.ObjectsEnabled = true;
            this.timeZoneSelectionControl.ReadOnly = false;
            this.timeZoneSelectionControl.SelectionColumns = null;
            this.videoServerHelpProvider.SetShowHelp(this.timeZoneSelectionControl, ((bool)(resources.GetObject("timeZoneSelectionControl.ShowHelp"))));
            this.timeZoneSelectionControl.StaticDisplayList = null;
            this.videoServerToolTip.SetToolTip(this.timeZoneSelectionControl, resources.GetString("timeZoneSelectionControl.ToolTip"));
            this.timeZoneSelectionControl.ValidPropertyList = new string[0];
            this.timeZoneSelectionControl.WhereClause = "Enabled = 1";
            // 
            // videoServerBindingSource
            // 
            this.videoServerBindingSource.DataSource = typeof(LanneDex.NextGen.Common.SecurityObjects.VideoServer);
            // 
            // videoProtocolCboBox
            // 
            this.videoProtocolCboBox.AutoSetDropDownWidth = true;
            this.videoProtocolCboBox.DeferLoadofEnumeratedTypes = false;
            this.videoProtocolCboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.videoProtocolCboBox.FormattingEnabled = true;
            resources.ApplyResources(this.videoProtocolCboBox, "videoProtocolCboBox");
            this.videoProtocolCboBox.Name = "videoProtocolCboBox";
            this.videoProtocolCboBox.ProgressiveType = false;
            this.videoServerHelpProvider.SetShowHelp(this.videoProtocolCboBox, ((bool)(resources.GetObject("videoProtocolCboBox.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.videoProtocolCboBox, resources.GetString("videoProtocolCboBox.ToolTip"));
            // 
            // IPAddress
            // 
            this.IPAddress.ControlChanged = true;
            this.IPAddress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.videoServerBindingSource, "IPAddress", true));
            resources.ApplyResources(this.IPAddress, "IPAddress");
            this.IPAddress.Name = "IPAddress";
            this.videoServerHelpProvider.SetShowHelp(this.IPAddress, ((bool)(resources.GetObject("IPAddress.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.IPAddress, resources.GetString("IPAddress.ToolTip"));
            this.IPAddress.Leave += new System.EventHandler(this.IPAddress_Leave);
            this.IPAddress.Validating += new System.ComponentModel.CancelEventHandler(this.IPAddress_Validating);
            // 
            // onlineCheckBox
            // 
            resources.ApplyResources(this.onlineCheckBox, "onlineCheckBox");
            this.onlineCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.videoServerBindingSource, "Online", true));
            this.onlineCheckBox.Name = "onlineCheckBox";
            this.onlineCheckBox.ReadOnlyProperty = false;
            this.videoServerHelpProvider.SetShowHelp(this.onlineCheckBox, ((bool)(resources.GetObject("onlineCheckBox.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.onlineCheckBox, resources.GetString("onlineCheckBox.ToolTip"));
            // 
            // recordRateComboBox
            // 
            this.recordRateComboBox.AutoSetDropDownWidth = true;
            this.recordRateComboBox.DeferLoadofEnumeratedTypes = false;
            this.recordRateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.recordRateComboBox, "recordRateComboBox");
            this.recordRateComboBox.FormattingEnabled = true;
            this.recordRateComboBox.Name = "recordRateComboBox";
            this.recordRateComboBox.ProgressiveType = false;
            this.videoServerHelpProvider.SetShowHelp(this.recordRateComboBox, ((bool)(resources.GetObject("recordRateComboBox.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.recordRateComboBox, resources.GetString("recordRateComboBox.ToolTip"));
            // 
            // ssNumericUpDown
            // 
            this.ssNumericUpDown.ControlChanged = true;
            this.ssNumericUpDown.EnableCancel = true;
            resources.ApplyResources(this.ssNumericUpDown, "ssNumericUpDown");
            this.ssNumericUpDown.Maximum = new decimal(new int[] {
            mmssMaximum,
            0,
            0,
            0});
            this.ssNumericUpDown.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.ssNumericUpDown.Name = "ssNumericUpDown";
            this.videoServerHelpProvider.SetShowHelp(this.ssNumericUpDown, ((bool)(resources.GetObject("ssNumericUpDown.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.ssNumericUpDown, resources.GetString("ssNumericUpDown.ToolTip"));
            // 
            // mmNumericUpDown
            // 
            this.mmNumericUpDown.ControlChanged = true;
            this.mmNumericUpDown.EnableCancel = true;
            resources.ApplyResources(this.mmNumericUpDown, "mmNumericUpDown");
            this.mmNumericUpDown.Maximum = new decimal(new int[] {
            mmssMaximum,
            0,
            0,
            0});
            this.mmNumericUpDown.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.mmNumericUpDown.Name = "mmNumericUpDown";
            this.videoServerHelpProvider.SetShowHelp(this.mmNumericUpDown, ((bool)(resources.GetObject("mmNumericUpDown.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.mmNumericUpDown, resources.GetString("mmNumericUpDown.ToolTip"));
            // 
            // hhNumericUpDown
            // 
            this.hhNumericUpDown.ControlChanged = true;
            this.hhNumericUpDown.EnableCancel = true;
            resources.ApplyResources(this.hhNumericUpDown, "hhNumericUpDown");
            this.hhNumericUpDown.Maximum = new decimal(new int[] {
            hhMaximum,
            0,
            0,
            0});
            this.hhNumericUpDown.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.hhNumericUpDown.Name = "hhNumericUpDown";
            this.videoServerHelpProvider.SetShowHelp(this.hhNumericUpDown, ((bool)(resources.GetObject("hhNumericUpDown.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.hhNumericUpDown, resources.GetString("hhNumericUpDown.ToolTip"));
            // 
            // timeSyncCheckBox
            // 
            resources.ApplyResources(this.timeSyncCheckBox, "timeSyncCheckBox");
            this.timeSyncCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.videoServerBindingSource, "TimeSync", true));
            this.timeSyncCheckBox.Name = "timeSyncCheckBox";
            this.timeSyncCheckBox.ReadOnlyProperty = false;
            this.videoServerHelpProvider.SetShowHelp(this.timeSyncCheckBox, ((bool)(resources.GetObject("timeSyncCheckBox.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.timeSyncCheckBox, resources.GetString("timeSyncCheckBox.ToolTip"));
            // 
            // pollPeriodNumUpDn
            // 
            this.pollPeriodNumUpDn.ControlChanged = true;
            this.pollPeriodNumUpDn.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.videoServerBindingSource, "PollPeriod", true));
            this.pollPeriodNumUpDn.EnableCancel = true;
            resources.ApplyResources(this.pollPeriodNumUpDn, "pollPeriodNumUpDn");
            this.pollPeriodNumUpDn.Maximum = new decimal(new int[] {
            pollMaximum,
            0,
            0,
            0});
            this.pollPeriodNumUpDn.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.pollPeriodNumUpDn.Name = "pollPeriodNumUpDn";
            this.videoServerHelpProvider.SetShowHelp(this.pollPeriodNumUpDn, ((bool)(resources.GetObject("pollPeriodNumUpDn.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.pollPeriodNumUpDn, resources.GetString("pollPeriodNumUpDn.ToolTip"));
            this.pollPeriodNumUpDn.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.pollPeriodNumUpDn.Validating += new System.ComponentModel.CancelEventHandler(this.pollPeriodNumUpDn_Validating);
            // 
            // adjustFrameRateChkBox
            // 
            resources.ApplyResources(this.adjustFrameRateChkBox, "adjustFrameRateChkBox");
            this.adjustFrameRateChkBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.videoServerBindingSource, "IsAdjustFrameRate", true));
            this.adjustFrameRateChkBox.Name = "adjustFrameRateChkBox";
            this.adjustFrameRateChkBox.ReadOnlyProperty = false;
            this.videoServerHelpProvider.SetShowHelp(this.adjustFrameRateChkBox, ((bool)(resources.GetObject("adjustFrameRateChkBox.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.adjustFrameRateChkBox, resources.GetString("adjustFrameRateChkBox.ToolTip"));
            // 
            // commFailDelayNumUpDn
            // 
            this.commFailDelayNumUpDn.ControlChanged = true;
            this.commFailDelayNumUpDn.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.videoServerBindingSource, "CommFailDelay", true));
            this.commFailDelayNumUpDn.EnableCancel = true;
            resources.ApplyResources(this.commFailDelayNumUpDn, "commFailDelayNumUpDn");
            this.commFailDelayNumUpDn.Maximum = new decimal(new int[] {
            pollMaximum,
            0,
            0,
            0});
            this.commFailDelayNumUpDn.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.commFailDelayNumUpDn.Name = "commFailDelayNumUpDn";
            this.videoServerHelpProvider.SetShowHelp(this.commFailDelayNumUpDn, ((bool)(resources.GetObject("commFailDelayNumUpDn.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.commFailDelayNumUpDn, resources.GetString("commFailDelayNumUpDn.ToolTip"));
            this.commFailDelayNumUpDn.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.commFailDelayNumUpDn.Validating += new System.ComponentModel.CancelEventHandler(this.commFailDelayNumUpDn_Validating);
            // 
            // passwordTxtBox
            // 
            this.passwordTxtBox.ControlChanged = true;
            this.passwordTxtBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.videoServerBindingSource, "DecodedPassword", true));
            resources.ApplyResources(this.passwordTxtBox, "passwordTxtBox");
            this.passwordTxtBox.Name = "passwordTxtBox";
            this.videoServerHelpProvider.SetShowHelp(this.passwordTxtBox, ((bool)(resources.GetObject("passwordTxtBox.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.passwordTxtBox, resources.GetString("passwordTxtBox.ToolTip"));
            // 
            // userNameTxtBox
            // 
            this.userNameTxtBox.ControlChanged = true;
            this.userNameTxtBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.videoServerBindingSource, "UserID", true));
            resources.ApplyResources(this.userNameTxtBox, "userNameTxtBox");
            this.userNameTxtBox.Name = "userNameTxtBox";
            this.videoServerHelpProvider.SetShowHelp(this.userNameTxtBox, ((bool)(resources.GetObject("userNameTxtBox.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.userNameTxtBox, resources.GetString("userNameTxtBox.ToolTip"));
            // 
            // remotePortNUpdn
            // 
            this.remotePortNUpdn.ControlChanged = true;
            this.remotePortNUpdn.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.videoServerBindingSource, "RemotePort", true));
            this.remotePortNUpdn.EnableCancel = true;
            resources.ApplyResources(this.remotePortNUpdn, "remotePortNUpdn");
            this.remotePortNUpdn.Maximum = new decimal(new int[] {
            portMaximum,
            0,
            0,
            0});
            this.remotePortNUpdn.Minimum = new decimal(new int[] {
            portMinimum,
            0,
            0,
            0});
            this.remotePortNUpdn.Name = "remotePortNUpdn";
            this.videoServerHelpProvider.SetShowHelp(this.remotePortNUpdn, ((bool)(resources.GetObject("remotePortNUpdn.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.remotePortNUpdn, resources.GetString("remotePortNUpdn.ToolTip"));
            this.remotePortNUpdn.Value = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.remotePortNUpdn.Validating += new System.ComponentModel.CancelEventHandler(this.remotePortNUpdn_Validating);
            // 
            // domainTxtBox
            // 
            this.domainTxtBox.ControlChanged = true;
            this.domainTxtBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.videoServerBindingSource, "Domain", true));
            resources.ApplyResources(this.domainTxtBox, "domainTxtBox");
            this.domainTxtBox.Name = "domainTxtBox";
            this.videoServerHelpProvider.SetShowHelp(this.domainTxtBox, ((bool)(resources.GetObject("domainTxtBox.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.domainTxtBox, resources.GetString("domainTxtBox.ToolTip"));
            // 
            // livePortNUpdn
            // 
            this.livePortNUpdn.ControlChanged = true;
            this.livePortNUpdn.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.videoServerBindingSource, "LivePort", true));
            this.livePortNUpdn.EnableCancel = true;
            resources.ApplyResources(this.livePortNUpdn, "livePortNUpdn");
            this.livePortNUpdn.Maximum = new decimal(new int[] {
            portMaximum,
            0,
            0,
            0});
            this.livePortNUpdn.Minimum = new decimal(new int[] {
            portMinimum,
            0,
            0,
            0});
            this.livePortNUpdn.Name = "livePortNUpdn";
            this.videoServerHelpProvider.SetShowHelp(this.livePortNUpdn, ((bool)(resources.GetObject("livePortNUpdn.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.livePortNUpdn, resources.GetString("livePortNUpdn.ToolTip"));
            this.livePortNUpdn.Value = new decimal(new int[] {
            5001,
            0,
            0,
            0});
            this.livePortNUpdn.Validating += new System.ComponentModel.CancelEventHandler(this.livePortNUpdn_Validating);
            // 
            // alarmPortNUpdn
            // 
            this.alarmPortNUpdn.ControlChanged = true;
            this.alarmPortNUpdn.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.videoServerBindingSource, "AlarmPort", true));
            this.alarmPortNUpdn.EnableCancel = true;
            resources.ApplyResources(this.alarmPortNUpdn, "alarmPortNUpdn");
            this.alarmPortNUpdn.Maximum = new decimal(new int[] {
            portMaximum,
            0,
            0,
            0});
            this.alarmPortNUpdn.Minimum = new decimal(new int[] {
            portMinimum,
            0,
            0,
            0});
            this.alarmPortNUpdn.Name = "alarmPortNUpdn";
            this.videoServerHelpProvider.SetShowHelp(this.alarmPortNUpdn, ((bool)(resources.GetObject("alarmPortNUpdn.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.alarmPortNUpdn, resources.GetString("alarmPortNUpdn.ToolTip"));
            this.alarmPortNUpdn.Value = new decimal(new int[] {
            5003,
            0,
            0,
            0});
            this.alarmPortNUpdn.Validating += new System.ComponentModel.CancelEventHandler(this.alarmPortNUpdn_Validating);
            // 
            // generalTabPage
            // 
            this.generalTabPage.Controls.Add(this.groupBox1);
            this.generalTabPage.Controls.Add(this.onlineCheckBox);
            this.generalTabPage.Controls.Add(this.axVELNERIORemoteAx);
            this.generalTabPage.Controls.Add(this.groupBox4);
            this.generalTabPage.Controls.Add(this.groupBox2);
            this.generalTabPage.Controls.Add(this.importCameraBtn);
            resources.ApplyResources(this.generalTabPage, "generalTabPage");
            this.generalTabPage.Name = "generalTabPage";
            this.videoServerHelpProvider.SetShowHelp(this.generalTabPage, ((bool)(resources.GetObject("generalTabPage.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.generalTabPage, resources.GetString("generalTabPage.ToolTip"));
            this.generalTabPage.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.timeZoneSelectionControl);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.videoProtocolCboBox);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.videoServerHelpProvider.SetShowHelp(this.groupBox1, ((bool)(resources.GetObject("groupBox1.ShowHelp"))));
            this.groupBox1.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.videoServerHelpProvider.SetShowHelp(this.label2, ((bool)(resources.GetObject("label2.ShowHelp"))));
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.videoServerHelpProvider.SetShowHelp(this.label7, ((bool)(resources.GetObject("label7.ShowHelp"))));
            // 
            // axVELNERIORemoteAx
            // 
            resources.ApplyResources(this.axVELNERIORemoteAx, "axVELNERIORemoteAx");
            this.axVELNERIORemoteAx.Name = "axVELNERIORemoteAx";
            this.axVELNERIORemoteAx.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVELNERIORemoteAx.OcxState")));
            this.videoServerHelpProvider.SetShowHelp(this.axVELNERIORemoteAx, ((bool)(resources.GetObject("axVELNERIORemoteAx.ShowHelp"))));
            this.axVELNERIORemoteAx.TabStop = false;
            this.axVELNERIORemoteAx.OnGetVideoEvent += new AxINTELLEXAPILib._INTLXRemoteEvents_OnGetVideoEventEventHandler(this.axVELNERIORemoteAx_OnGetVideoEvent);
            this.axVELNERIORemoteAx.OnGetAlarmEvent += new AxINTELLEXAPILib._INTLXRemoteEvents_OnGetAlarmEventEventHandler(this.axVELNERIORemoteAx_OnGetAlarmEvent);
            this.axVELNERIORemoteAx.OnGetStatusEvent += new AxINTELLEXAPILib._INTLXRemoteEvents_OnGetStatusEventEventHandler(this.axVELNERIORemoteAx_OnGetStatusEvent);
            this.axVELNERIORemoteAx.OnTimeSyncEvent += new AxINTELLEXAPILib._INTLXRemoteEvents_OnTimeSyncEventEventHandler(this.axVELNERIORemoteAx_OnTimeSyncEvent);
            this.axVELNERIORemoteAx.OnGetUnitInfoEvent += new AxINTELLEXAPILib._INTLXRemoteEvents_OnGetUnitInfoEventEventHandler(this.axVELNERIORemoteAx_OnGetUnitInfoEvent);
            this.axVELNERIORemoteAx.OnFileSegmentEvent += new AxINTELLEXAPILib._INTLXRemoteEvents_OnFileSegmentEventEventHandler(this.axVELNERIORemoteAx_OnFileSegmentEvent);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.recordRateComboBox);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.ssNumericUpDown);
            this.groupBox4.Controls.Add(this.mmNumericUpDown);
            this.groupBox4.Controls.Add(this.hhNumericUpDown);
            this.groupBox4.Controls.Add(this.timeSyncCheckBox);
            this.groupBox4.Controls.Add(this.pollPeriodNumUpDn);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.adjustFrameRateChkBox);
            this.groupBox4.Controls.Add(this.commFailDelayNumUpDn);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.videoServerHelpProvider.SetShowHelp(this.groupBox4, ((bool)(resources.GetObject("groupBox4.ShowHelp"))));
            this.groupBox4.TabStop = false;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            this.videoServerHelpProvider.SetShowHelp(this.label9, ((bool)(resources.GetObject("label9.ShowHelp"))));
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            this.videoServerHelpProvider.SetShowHelp(this.label8, ((bool)(resources.GetObject("label8.ShowHelp"))));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.videoServerHelpProvider.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.videoServerHelpProvider.SetShowHelp(this.label3, ((bool)(resources.GetObject("label3.ShowHelp"))));
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.videoServerHelpProvider.SetShowHelp(this.label4, ((bool)(resources.GetObject("label4.ShowHelp"))));
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.videoServerHelpProvider.SetShowHelp(this.label5, ((bool)(resources.GetObject("label5.ShowHelp"))));
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.videoServerHelpProvider.SetShowHelp(this.label6, ((bool)(resources.GetObject("label6.ShowHelp"))));
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.reenterPasswordTextBox);
            this.groupBox2.Controls.Add(this.ipAddressLbl);
            this.groupBox2.Controls.Add(this.passwordTxtBox);
            this.groupBox2.Controls.Add(this.userNameTxtBox);
            this.groupBox2.Controls.Add(this.remotePortNUpdn);
            this.groupBox2.Controls.Add(this.domainTxtBox);
            this.groupBox2.Controls.Add(this.passwordLbl);
            this.groupBox2.Controls.Add(this.IPAddress);
            this.groupBox2.Controls.Add(this.userNameLbl);
            this.groupBox2.Controls.Add(this.domainLbl);
            this.groupBox2.Controls.Add(this.livePortLbl);
            this.groupBox2.Controls.Add(this.remotePortLbl);
            this.groupBox2.Controls.Add(this.alarmPortLbl);
            this.groupBox2.Controls.Add(this.livePortNUpdn);
            this.groupBox2.Controls.Add(this.alarmPortNUpdn);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.videoServerHelpProvider.SetShowHelp(this.groupBox2, ((bool)(resources.GetObject("groupBox2.ShowHelp"))));
            this.groupBox2.TabStop = false;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            this.videoServerHelpProvider.SetShowHelp(this.label10, ((bool)(resources.GetObject("label10.ShowHelp"))));
            // 
            // reenterPasswordTextBox
            // 
            this.reenterPasswordTextBox.ControlChanged = true;
            this.reenterPasswordTextBox.EnableCancel = true;
            resources.ApplyResources(this.reenterPasswordTextBox, "reenterPasswordTextBox");
            this.reenterPasswordTextBox.Name = "reenterPasswordTextBox";
            this.videoServerHelpProvider.SetShowHelp(this.reenterPasswordTextBox, ((bool)(resources.GetObject("reenterPasswordTextBox.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.reenterPasswordTextBox, resources.GetString("reenterPasswordTextBox.ToolTip"));
            this.reenterPasswordTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.reenterPasswordTextBox_Validating);
           
            // 
            // passwordLbl
            // 
            this.passwordLbl.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.passwordLbl, "passwordLbl");
            this.passwordLbl.Name = "passwordLbl";
            this.videoServerHelpProvider.SetShowHelp(this.passwordLbl, ((bool)(resources.GetObject("passwordLbl.ShowHelp"))));
            // 
            // userNameLbl
            // 
            this.userNameLbl.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.userNameLbl, "userNameLbl");
            this.userNameLbl.Name = "userNameLbl";
            this.videoServerHelpProvider.SetShowHelp(this.userNameLbl, ((bool)(resources.GetObject("userNameLbl.ShowHelp"))));
            // 
            // domainLbl
            // 
            this.domainLbl.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.domainLbl, "domainLbl");
            this.domainLbl.Name = "domainLbl";
            this.videoServerHelpProvider.SetShowHelp(this.domainLbl, ((bool)(resources.GetObject("domainLbl.ShowHelp"))));
            // 
            // importCameraBtn
            // 
            resources.ApplyResources(this.importCameraBtn, "importCameraBtn");
            this.importCameraBtn.Name = "importCameraBtn";
            this.videoServerHelpProvider.SetShowHelp(this.importCameraBtn, ((bool)(resources.GetObject("importCameraBtn.ShowHelp"))));
            this.importCameraBtn.Click += new System.EventHandler(this.importCameraBtn_Click);
            // 
            // alarmTabPage
            // 
            resources.ApplyResources(this.alarmTabPage, "alarmTabPage");
            this.alarmTabPage.Name = "alarmTabPage";
            this.videoServerHelpProvider.SetShowHelp(this.alarmTabPage, ((bool)(resources.GetObject("alarmTabPage.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.alarmTabPage, resources.GetString("alarmTabPage.ToolTip"));
            this.alarmTabPage.UseVisualStyleBackColor = true;
            // 
            // videoServerTabControl
            // 
            this.videoServerTabControl.Controls.Add(this.generalTabPage);
            this.videoServerTabControl.Controls.Add(this.alarmTabPage);
            this.videoServerTabControl.Controls.Add(this.udfPage);
            resources.ApplyResources(this.videoServerTabControl, "videoServerTabControl");
            this.videoServerTabControl.Name = "videoServerTabControl";
            this.videoServerTabControl.SelectedIndex = 0;
            this.videoServerHelpProvider.SetShowHelp(this.videoServerTabControl, ((bool)(resources.GetObject("videoServerTabControl.ShowHelp"))));
            // 
            // udfPage
            // 
            this.udfPage.Controls.Add(this.panel2);
            resources.ApplyResources(this.udfPage, "udfPage");
            this.udfPage.Name = "udfPage";
            this.udfPage.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.tableUdfEditors);
            this.panel2.Name = "panel2";
            this.videoServerHelpProvider.SetShowHelp(this.panel2, ((bool)(resources.GetObject("panel2.ShowHelp"))));
            // 
            // tableUdfEditors
            // 
            resources.ApplyResources(this.tableUdfEditors, "tableUdfEditors");
            this.tableUdfEditors.Name = "tableUdfEditors";
            this.videoServerHelpProvider.SetShowHelp(this.tableUdfEditors, ((bool)(resources.GetObject("tableUdfEditors.ShowHelp"))));
            // 
            // VideoServerEditControl
            // 
            this.Controls.Add(this.videoServerTabControl);
            this.Controls.Add(this.leftToolStripPanel);
            this.Controls.Add(this.rightToolStripPanel);
            this.Controls.Add(this.bottomToolStripPanel);
            this.Name = "VideoServerEditControl";
            this.videoServerHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.VideoServerEditControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.videoServerErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.videoServerBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ssNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mmNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hhNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pollPeriodNumUpDn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commFailDelayNumUpDn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.remotePortNUpdn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.livePortNUpdn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.alarmPortNUpdn)).EndInit();
            this.generalTabPage.ResumeLayout(false);
            this.generalTabPage.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axVELNERIORemoteAx)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.videoServerTabControl.ResumeLayout(false);
            this.udfPage.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
       #endregion
    }
}
