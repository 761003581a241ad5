namespace LanneDex.NextGen.Client.ClientComponents.IStarController
{
    public partial class iSTAREditControlBase
    {

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(iSTAREditControlBase));
            this._tabControl = new System.Windows.Forms.TabControl();
            this._generalTabPage = new System.Windows.Forms.TabPage();
            this._groupBoxFastDownload = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this._labelFastDownloadPriority = new System.Windows.Forms.Label();
            this._comboBoxFastDownloadPriority = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this._IStarBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._labelFastDownloadThreshold = new System.Windows.Forms.Label();
            this._numericUpDownFastDownload = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this._groupBoxConditionalAccess = new System.Windows.Forms.GroupBox();
            this.checkBoxDownloadCardWOClearance = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this._groupBoxOnboardEthernet1 = new System.Windows.Forms.GroupBox();
            this._textIPAddress = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this._cbUseDHCP = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this._labelIPAddress = new System.Windows.Forms.Label();
            this._groupBoxClusterInfo = new System.Windows.Forms.GroupBox();
            this._clusterNameTextBox = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this._labelClusterInfoIN = new System.Windows.Forms.Label();
            this._commPathTextBox = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this._labelClusterCommPath = new System.Windows.Forms.Label();
            this._groupBoxController = new System.Windows.Forms.GroupBox();
            this.checkBoxAutomaticDoorLockControl = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this._textBoxControllerType = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this._selectionControlReaderMessages = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this._lblRMLCDMsg = new System.Windows.Forms.Label();
            this._labelTimeZone = new System.Windows.Forms.Label();
            this._selectionTimeZone = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this._textBoxMacAddress = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this._labelMACAddress = new System.Windows.Forms.Label();
            this._labelControllerType = new System.Windows.Forms.Label();
            this._triggerTabPage = new System.Windows.Forms.TabPage();
            this._groupBoxTriggers = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this._groupsTabPage = new System.Windows.Forms.TabPage();
            this._groupBoxGroups = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this._statusTabPage = new System.Windows.Forms.TabPage();
            this._groupBoxDynamicStatus = new System.Windows.Forms.GroupBox();
            this.advancedGroup = new System.Windows.Forms.GroupBox();
            this.useWebDiagnostics = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.useSNMP = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this._textBoxActualControllerType = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this._labelActualControllerType = new System.Windows.Forms.Label();
            this._labelKB6 = new System.Windows.Forms.Label();
            this._labelKB5 = new System.Windows.Forms.Label();
            this._labelKB4 = new System.Windows.Forms.Label();
            this._labelKB3 = new System.Windows.Forms.Label();
            this._labelKB2 = new System.Windows.Forms.Label();
            this._labelKB1 = new System.Windows.Forms.Label();
            this._textBoxFreePhysicalRam = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this._labelFreePhysicalRam = new System.Windows.Forms.Label();
            this._textBoxTotalPhysicalRam = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this._textBoxFreeStorageRam = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this._textBoxTotalStorageRam = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this._textBoxFreeProgramRam = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this._textBoxTotalProgramRam = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this._labelTotalPhysicalRam = new System.Windows.Forms.Label();
            this._labelFreeStorageRam = new System.Windows.Forms.Label();
            this._labelTotalStorageRam = new System.Windows.Forms.Label();
            this._labelFreeProgramRam = new System.Windows.Forms.Label();
            this._labelTotalRam = new System.Windows.Forms.Label();
            this._textBoxBootTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this._textBoxFirmwareVersion = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this._labelBootTime = new System.Windows.Forms.Label();
            this._labelFirmwareVersion = new System.Windows.Forms.Label();
            this._textOnline = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this._labelOnlineStatus = new System.Windows.Forms.Label();
            this.networkStatusTab = new System.Windows.Forms.TabPage();
            this.networkConfigStatusInfo = new System.Windows.Forms.GroupBox();
            this.useNAT = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.natAddress = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lockHostIP = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.hostIPAddress = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.host = new System.Windows.Forms.Label();
            this.lockIP2 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.lockIP1 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.locks = new System.Windows.Forms.Label();
            this.dQuerySfx = new System.Windows.Forms.Label();
            this.dnsQuerySuffix1 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.netBiosName = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.lblNetBios = new System.Windows.Forms.Label();
            this.sDNS = new System.Windows.Forms.Label();
            this.pDNS = new System.Windows.Forms.Label();
            this.gateway = new System.Windows.Forms.Label();
            this.subnet = new System.Windows.Forms.Label();
            this.ipAddres = new System.Windows.Forms.Label();
            this.sDNS2 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.sDNS1 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.pDNS2 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.pDNS1 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.gateway2 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.gateway1 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.subnet2 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.subnet1 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.ip2 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.ip1 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.nic2 = new System.Windows.Forms.Label();
            this.nic1 = new System.Windows.Forms.Label();
            this.udfFieldTab = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableUdfEditors = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TableLayoutControl();
            this._IStarErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._IStarHelpProvider = new System.Windows.Forms.HelpProvider();
            this._IStarToolTip = new System.Windows.Forms.ToolTip(this.components);
            this._tabControl.SuspendLayout();
            this._generalTabPage.SuspendLayout();
            this._groupBoxFastDownload.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._IStarBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numericUpDownFastDownload)).BeginInit();
            this._groupBoxConditionalAccess.SuspendLayout();
            this._groupBoxOnboardEthernet1.SuspendLayout();
            this._groupBoxClusterInfo.SuspendLayout();
            this._groupBoxController.SuspendLayout();
            this._triggerTabPage.SuspendLayout();
            this._groupsTabPage.SuspendLayout();
            this._statusTabPage.SuspendLayout();
            this._groupBoxDynamicStatus.SuspendLayout();
            this.advancedGroup.SuspendLayout();
            this.networkStatusTab.SuspendLayout();
            this.networkConfigStatusInfo.SuspendLayout();
            this.udfFieldTab.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._IStarErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _tabControl
            // 
            this._tabControl.Controls.Add(this._generalTabPage);
            this._tabControl.Controls.Add(this._triggerTabPage);
            this._tabControl.Controls.Add(this._groupsTabPage);
            this._tabControl.Controls.Add(this._statusTabPage);
            this._tabControl.Controls.Add(this.networkStatusTab);
            this._tabControl.Controls.Add(this.udfFieldTab);
            resources.ApplyResources(this._tabControl, "_tabControl");
            this._tabControl.Name = "_tabControl";
            this._tabControl.SelectedIndex = 0;
            this._IStarHelpProvider.SetShowHelp(this._tabControl, ((bool)(resources.GetObject("_tabControl.ShowHelp"))));
            // 
            // _generalTabPage
            // 
            this._generalTabPage.Controls.Add(this._groupBoxFastDownload);
            this._generalTabPage.Controls.Add(this._groupBoxConditionalAccess);
            this._generalTabPage.Controls.Add(this._groupBoxOnboardEthernet1);
            this._generalTabPage.Controls.Add(this._groupBoxClusterInfo);
            this._generalTabPage.Controls.Add(this._groupBoxController);
            resources.ApplyResources(this._generalTabPage, "_generalTabPage");
            this._generalTabPage.Name = "_generalTabPage";
            this._IStarHelpProvider.SetShowHelp(this._generalTabPage, ((bool)(resources.GetObject("_generalTabPage.ShowHelp"))));
            this._generalTabPage.UseVisualStyleBackColor = true;
            // 
            // _groupBoxFastDownload
            // 
            this._groupBoxFastDownload.Controls.Add(this._labelFastDownloadPriority);
            this._groupBoxFastDownload.Controls.Add(this._comboBoxFastDownloadPriority);
            this._groupBoxFastDownload.Controls.Add(this._labelFastDownloadThreshold);
            this._groupBoxFastDownload.Controls.Add(this._numericUpDownFastDownload);
            this._groupBoxFastDownload.ExtValue = ((long)(0));
            resources.ApplyResources(this._groupBoxFastDownload, "_groupBoxFastDownload");
            this._groupBoxFastDownload.Name = "_groupBoxFastDownload";
            this._IStarHelpProvider.SetShowHelp(this._groupBoxFastDownload, ((bool)(resources.GetObject("_groupBoxFastDownload.ShowHelp"))));
            this._groupBoxFastDownload.TabStop = false;
            // 
            // _labelFastDownloadPriority
            // 
            resources.ApplyResources(this._labelFastDownloadPriority, "_labelFastDownloadPriority");
            this._labelFastDownloadPriority.Name = "_labelFastDownloadPriority";
            this._IStarHelpProvider.SetShowHelp(this._labelFastDownloadPriority, ((bool)(resources.GetObject("_labelFastDownloadPriority.ShowHelp"))));
            // 
            // _comboBoxFastDownloadPriority
            // 
            this._comboBoxFastDownloadPriority.AutoSetDropDownWidth = true;
            this._comboBoxFastDownloadPriority.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this._IStarBindingSource, "FastDownloadPriority", true));
            this._comboBoxFastDownloadPriority.DeferLoadofEnumeratedTypes = false;
            this._comboBoxFastDownloadPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboBoxFastDownloadPriority.FormattingEnabled = true;
            resources.ApplyResources(this._comboBoxFastDownloadPriority, "_comboBoxFastDownloadPriority");
            this._comboBoxFastDownloadPriority.Name = "_comboBoxFastDownloadPriority";
            this._comboBoxFastDownloadPriority.ProgressiveType = false;
            this._IStarHelpProvider.SetShowHelp(this._comboBoxFastDownloadPriority, ((bool)(resources.GetObject("_comboBoxFastDownloadPriority.ShowHelp"))));
            // 
            // _IStarBindingSource
            // 
            this._IStarBindingSource.DataSource = typeof(LanneDex.NextGen.Common.SecurityObjects.iStarController);
            // 
            // _labelFastDownloadThreshold
            // 
            resources.ApplyResources(this._labelFastDownloadThreshold, "_labelFastDownloadThreshold");
            this._labelFastDownloadThreshold.Name = "_labelFastDownloadThreshold";
            this._IStarHelpProvider.SetShowHelp(this._labelFastDownloadThreshold, ((bool)(resources.GetObject("_labelFastDownloadThreshold.ShowHelp"))));
            // 
            // _numericUpDownFastDownload
            // 
            this._numericUpDownFastDownload.ControlChanged = true;
            this._numericUpDownFastDownload.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._IStarBindingSource, "FastDownloadThreshold", true));
            this._numericUpDownFastDownload.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            resources.ApplyResources(this._numericUpDownFastDownload, "_numericUpDownFastDownload");
            this._numericUpDownFastDownload.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this._numericUpDownFastDownload.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this._numericUpDownFastDownload.Name = "_numericUpDownFastDownload";
            this._IStarHelpProvider.SetShowHelp(this._numericUpDownFastDownload, ((bool)(resources.GetObject("_numericUpDownFastDownload.ShowHelp"))));
            this._numericUpDownFastDownload.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // _groupBoxConditionalAccess
            // 
            this._groupBoxConditionalAccess.Controls.Add(this.checkBoxDownloadCardWOClearance);
            resources.ApplyResources(this._groupBoxConditionalAccess, "_groupBoxConditionalAccess");
            this._groupBoxConditionalAccess.Name = "_groupBoxConditionalAccess";
            this._IStarHelpProvider.SetShowHelp(this._groupBoxConditionalAccess, ((bool)(resources.GetObject("_groupBoxConditionalAccess.ShowHelp"))));
            this._groupBoxConditionalAccess.TabStop = false;
            // 
            // checkBoxDownloadCardWOClearance
            // 
            this.checkBoxDownloadCardWOClearance.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._IStarBindingSource, "DownloadCardWOClearance", true));
            resources.ApplyResources(this.checkBoxDownloadCardWOClearance, "checkBoxDownloadCardWOClearance");
            this.checkBoxDownloadCardWOClearance.Name = "checkBoxDownloadCardWOClearance";
            this.checkBoxDownloadCardWOClearance.ReadOnlyProperty = false;
            this._IStarHelpProvider.SetShowHelp(this.checkBoxDownloadCardWOClearance, ((bool)(resources.GetObject("checkBoxDownloadCardWOClearance.ShowHelp"))));
            this.checkBoxDownloadCardWOClearance.CheckedChanged += new System.EventHandler(this.checkBoxDownloadCardWOClearance_CheckedChanged);
            // 
            // _groupBoxOnboardEthernet1
            // 
            this._groupBoxOnboardEthernet1.Controls.Add(this._textIPAddress);
            this._groupBoxOnboardEthernet1.Controls.Add(this._cbUseDHCP);
            this._groupBoxOnboardEthernet1.Controls.Add(this._labelIPAddress);
            resources.ApplyResources(this._groupBoxOnboardEthernet1, "_groupBoxOnboardEthernet1");
            this._groupBoxOnboardEthernet1.Name = "_groupBoxOnboardEthernet1";
            this._IStarHelpProvider.SetShowHelp(this._groupBoxOnboardEthernet1, ((bool)(resources.GetObject("_groupBoxOnboardEthernet1.ShowHelp"))));
            this._groupBoxOnboardEthernet1.TabStop = false;
            // 
            // _textIPAddress
            // 
            this._textIPAddress.ControlChanged = true;
            this._textIPAddress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._IStarBindingSource, "IPAddress", true));
            resources.ApplyResources(this._textIPAddress, "_textIPAddress");
            this._textIPAddress.Name = "_textIPAddress";
            this._IStarHelpProvider.SetShowHelp(this._textIPAddress, ((bool)(resources.GetObject("_textIPAddress.ShowHelp"))));
            // 
            // _cbUseDHCP
            // 
            this._cbUseDHCP.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._IStarBindingSource, "UseDHCP", true));
            resources.ApplyResources(this._cbUseDHCP, "_cbUseDHCP");
            this._cbUseDHCP.Name = "_cbUseDHCP";
            this._cbUseDHCP.ReadOnlyProperty = false;
            this._IStarHelpProvider.SetShowHelp(this._cbUseDHCP, ((bool)(resources.GetObject("_cbUseDHCP.ShowHelp"))));
            this._cbUseDHCP.CheckedChanged += new System.EventHandler(this.cbUseDHCP_CheckedChanged);
            // 
            // _labelIPAddress
            // 
            resources.ApplyResources(this._labelIPAddress, "_labelIPAddress");
            this._labelIPAddress.Name = "_labelIPAddress";
            this._IStarHelpProvider.SetShowHelp(this._labelIPAddress, ((bool)(resources.GetObject("_labelIPAddress.ShowHelp"))));
            // 
            // _groupBoxClusterInfo
            // 
            this._groupBoxClusterInfo.Controls.Add(this._clusterNameTextBox);
            this._groupBoxClusterInfo.Controls.Add(this._labelClusterInfoIN);
            this._groupBoxClusterInfo.Controls.Add(this._commPathTextBox);
            this._groupBoxClusterInfo.Controls.Add(this._labelClusterCommPath);
            resources.ApplyResources(this._groupBoxClusterInfo, "_groupBoxClusterInfo");
            this._groupBoxClusterInfo.Name = "_groupBoxClusterInfo";
            this._IStarHelpProvider.SetShowHelp(this._groupBoxClusterInfo, ((bool)(resources.GetObject("_groupBoxClusterInfo.ShowHelp"))));
            this._groupBoxClusterInfo.TabStop = false;
            // 
            // _clusterNameTextBox
            // 
            this._clusterNameTextBox.ControlChanged = true;
            resources.ApplyResources(this._clusterNameTextBox, "_clusterNameTextBox");
            this._clusterNameTextBox.Name = "_clusterNameTextBox";
            this._IStarHelpProvider.SetShowHelp(this._clusterNameTextBox, ((bool)(resources.GetObject("_clusterNameTextBox.ShowHelp"))));
            // 
            // _labelClusterInfoIN
            // 
            resources.ApplyResources(this._labelClusterInfoIN, "_labelClusterInfoIN");
            this._labelClusterInfoIN.Name = "_labelClusterInfoIN";
            this._IStarHelpProvider.SetShowHelp(this._labelClusterInfoIN, ((bool)(resources.GetObject("_labelClusterInfoIN.ShowHelp"))));
            // 
            // _commPathTextBox
            // 
            this._commPathTextBox.ControlChanged = true;
            resources.ApplyResources(this._commPathTextBox, "_commPathTextBox");
            this._commPathTextBox.Name = "_commPathTextBox";
            this._IStarHelpProvider.SetShowHelp(this._commPathTextBox, ((bool)(resources.GetObject("_commPathTextBox.ShowHelp"))));
            // 
            // _labelClusterCommPath
            // 
            resources.ApplyResources(this._labelClusterCommPath, "_labelClusterCommPath");
            this._labelClusterCommPath.Name = "_labelClusterCommPath";
            this._IStarHelpProvider.SetShowHelp(this._labelClusterCommPath, ((bool)(resources.GetObject("_labelClusterCommPath.ShowHelp"))));
            // 
            // _groupBoxController
            // 
            this._groupBoxController.Controls.Add(this.checkBoxAutomaticDoorLockControl);
            this._groupBoxController.Controls.Add(this._textBoxControllerType);
            this._groupBoxController.Controls.Add(this._selectionControlReaderMessages);
            this._groupBoxController.Controls.Add(this._lblRMLCDMsg);
            this._groupBoxController.Controls.Add(this._labelTimeZone);
            this._groupBoxController.Controls.Add(this._selectionTimeZone);
            this._groupBoxController.Controls.Add(this._textBoxMacAddress);
            this._groupBoxController.Controls.Add(this._labelMACAddress);
            this._groupBoxController.Controls.Add(this._labelControllerType);
            resources.ApplyResources(this._groupBoxController, "_groupBoxController");
            this._groupBoxController.Name = "_groupBoxController";
            this._IStarHelpProvider.SetShowHelp(this._groupBoxController, ((bool)(resources.GetObject("_groupBoxController.ShowHelp"))));
            this._groupBoxController.TabStop = false;
            // 
            // checkBoxAutomaticDoorLockControl
            // 
            resources.ApplyResources(this.checkBoxAutomaticDoorLockControl, "checkBoxAutomaticDoorLockControl");
            this.checkBoxAutomaticDoorLockControl.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._IStarBindingSource, "AutomaticDoorUnlockControl", true));
            this.checkBoxAutomaticDoorLockControl.Name = "checkBoxAutomaticDoorLockControl";
            this.checkBoxAutomaticDoorLockControl.ReadOnlyProperty = false;
            this._IStarHelpProvider.SetShowHelp(this.checkBoxAutomaticDoorLockControl, ((bool)(resources.GetObject("checkBoxAutomaticDoorLockControl.ShowHelp"))));
            this._IStarToolTip.SetToolTip(this.checkBoxAutomaticDoorLockControl, resources.GetString("checkBoxAutomaticDoorLockControl.ToolTip"));
            this.checkBoxAutomaticDoorLockControl.UseVisualStyleBackColor = true;
            // 
            // _textBoxControllerType
            // 
            this._textBoxControllerType.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._IStarBindingSource, "ControllerType", true));
            resources.ApplyResources(this._textBoxControllerType, "_textBoxControllerType");
            this._textBoxControllerType.Name = "_textBoxControllerType";
            this._textBoxControllerType.ReadOnly = true;
            this._IStarHelpProvider.SetShowHelp(this._textBoxControllerType, ((bool)(resources.GetObject("_textBoxControllerType.ShowHelp"))));
            // 
            // _selectionControlReaderMessages
            // 
            this._selectionControlReaderMessages.ClientComp = null;
            this._selectionControlReaderMessages.DisableNewOption = false;
            this._selectionControlReaderMessages.EnableGroupToolbar = true;
            this._selectionControlReaderMessages.GlobalOnlyOverride = false;
            this._selectionControlReaderMessages.GroupsEnabled = false;
            this._selectionControlReaderMessages.Info = null;
            resources.ApplyResources(this._selectionControlReaderMessages, "_selectionControlReaderMessages");
            this._selectionControlReaderMessages.Name = "_selectionControlReaderMessages";
            this._selectionControlReaderMessages.ObjectCountThreshold = 2500;
            this._selectionControlReaderMessages.ObjectsEnabled = true;
            this._selectionControlReaderMessages.ReadOnly = false;
            this._selectionControlReaderMessages.SelectionColumns = null;
            this._IStarHelpProvider.SetShowHelp(this._selectionControlReaderMessages, ((bool)(resources.GetObject("_selectionControlReaderMessages.ShowHelp"))));
            this._selectionControlReaderMessages.StaticDisplayList = null;
            this._IStarToolTip.SetToolTip(this._selectionControlReaderMessages, resources.GetString("_selectionControlReaderMessages.ToolTip"));
            this._selectionControlReaderMessages.ValidPropertyList = new string[0];
            // 
            // _lblRMLCDMsg
            // 
            resources.ApplyResources(this._lblRMLCDMsg, "_lblRMLCDMsg");
            this._lblRMLCDMsg.Name = "_lblRMLCDMsg";
            this._IStarHelpProvider.SetShowHelp(this._lblRMLCDMsg, ((bool)(resources.GetObject("_lblRMLCDMsg.ShowHelp"))));
            // 
            // _labelTimeZone
            // 
            resources.ApplyResources(this._labelTimeZone, "_labelTimeZone");
            this._labelTimeZone.Name = "_labelTimeZone";
            this._IStarHelpProvider.SetShowHelp(this._labelTimeZone, ((bool)(resources.GetObject("_labelTimeZone.ShowHelp"))));
            // 
            // _selectionTimeZone
            // 
            this._selectionTimeZone.ClientComp = null;
            this._selectionTimeZone.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._IStarBindingSource, "TimeZoneKey", true));
            this._selectionTimeZone.DisableNewOption = false;
            this._selectionTimeZone.EnableGroupToolbar = true;
            this._selectionTimeZone.EnableObjectsButton = false;
            this._selectionTimeZone.GlobalOnlyOverride = false;
            this._selectionTimeZone.GroupsEnabled = false;
            this._selectionTimeZone.Info = null;
            resources.ApplyResources(this._selectionTimeZone, "_selectionTimeZone");
            this._selectionTimeZone.Name = "_selectionTimeZone";
            this._selectionTimeZone.ObjectCountThreshold = 2500;
            this._selectionTimeZone.ObjectsEnabled = true;
            this._selectionTimeZone.ReadOnly = false;
            this._selectionTimeZone.SelectionColumns = null;
            this._IStarHelpProvider.SetShowHelp(this._selectionTimeZone, ((bool)(resources.GetObject("_selectionTimeZone.ShowHelp"))));
            this._selectionTimeZone.StaticDisplayList = null;
            this._selectionTimeZone.ValidPropertyList = new string[0];
            this._selectionTimeZone.WhereClause = "Enabled = 1";
            // 
            // _textBoxMacAddress
            // 
            this._textBoxMacAddress.ControlChanged = true;
            this._textBoxMacAddress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._IStarBindingSource, "MACAddress", true));
            resources.ApplyResources(this._textBoxMacAddress, "_textBoxMacAddress");
            this._textBoxMacAddress.Name = "_textBoxMacAddress";
            this._IStarHelpProvider.SetShowHelp(this._textBoxMacAddress, ((bool)(resources.GetObject("_textBoxMacAddress.ShowHelp"))));
            // 
            // _labelMACAddress
            // 
            resources.ApplyResources(this._labelMACAddress, "_labelMACAddress");
            this._labelMACAddress.Name = "_labelMACAddress";
            this._IStarHelpProvider.SetShowHelp(this._labelMACAddress, ((bool)(resources.GetObject("_labelMACAddress.ShowHelp"))));
            // 
            // _labelControllerType
            // 
            resources.ApplyResources(this._labelControllerType, "_labelControllerType");
            this._labelControllerType.Name = "_labelControllerType";
            this._IStarHelpProvider.SetShowHelp(this._labelControllerType, ((bool)(resources.GetObject("_labelControllerType.ShowHelp"))));
            // 
            // _triggerTabPage
            // 
            this._triggerTabPage.Controls.Add(this._groupBoxTriggers);
            resources.ApplyResources(this._triggerTabPage, "_triggerTabPage");
            this._triggerTabPage.Name = "_triggerTabPage";
            this._IStarHelpProvider.SetShowHelp(this._triggerTabPage, ((bool)(resources.GetObject("_triggerTabPage.ShowHelp"))));
            this._triggerTabPage.UseVisualStyleBackColor = true;
            // 
            // _groupBoxTriggers
            // 
            resources.ApplyResources(this._groupBoxTriggers, "_groupBoxTriggers");
            this._groupBoxTriggers.ExtValue = ((long)(0));
            this._groupBoxTriggers.Name = "_groupBoxTriggers";
            this._IStarHelpProvider.SetShowHelp(this._groupBoxTriggers, ((bool)(resources.GetObject("_groupBoxTriggers.ShowHelp"))));
            this._groupBoxTriggers.TabStop = false;
            // 
            // _groupsTabPage
            // 
            this._groupsTabPage.Controls.Add(this._groupBoxGroups);
            resources.ApplyResources(this._groupsTabPage, "_groupsTabPage");
            this._groupsTabPage.Name = "_groupsTabPage";
            this._IStarHelpProvider.SetShowHelp(this._groupsTabPage, ((bool)(resources.GetObject("_groupsTabPage.ShowHelp"))));
            this._groupsTabPage.UseVisualStyleBackColor = true;
            // 
            // _groupBoxGroups
            // 
            resources.ApplyResources(this._groupBoxGroups, "_groupBoxGroups");
            this._groupBoxGroups.ExtValue = ((long)(0));
            this._groupBoxGroups.Name = "_groupBoxGroups";
            this._IStarHelpProvider.SetShowHelp(this._groupBoxGroups, ((bool)(resources.GetObject("_groupBoxGroups.ShowHelp"))));
            this._groupBoxGroups.TabStop = false;
            // 
            // _statusTabPage
            // 
            this._statusTabPage.Controls.Add(this._groupBoxDynamicStatus);
            resources.ApplyResources(this._statusTabPage, "_statusTabPage");
            this._statusTabPage.Name = "_statusTabPage";
            this._IStarHelpProvider.SetShowHelp(this._statusTabPage, ((bool)(resources.GetObject("_statusTabPage.ShowHelp"))));
            this._statusTabPage.UseVisualStyleBackColor = true;
            // 
            // _groupBoxDynamicStatus
            // 
            this._groupBoxDynamicStatus.Controls.Add(this.advancedGroup);
            this._groupBoxDynamicStatus.Controls.Add(this._textBoxActualControllerType);
            this._groupBoxDynamicStatus.Controls.Add(this._labelActualControllerType);
            this._groupBoxDynamicStatus.Controls.Add(this._labelKB6);
            this._groupBoxDynamicStatus.Controls.Add(this._labelKB5);
            this._groupBoxDynamicStatus.Controls.Add(this._labelKB4);
            this._groupBoxDynamicStatus.Controls.Add(this._labelKB3);
            this._groupBoxDynamicStatus.Controls.Add(this._labelKB2);
            this._groupBoxDynamicStatus.Controls.Add(this._labelKB1);
            this._groupBoxDynamicStatus.Controls.Add(this._textBoxFreePhysicalRam);
            this._groupBoxDynamicStatus.Controls.Add(this._labelFreePhysicalRam);
            this._groupBoxDynamicStatus.Controls.Add(this._textBoxTotalPhysicalRam);
            this._groupBoxDynamicStatus.Controls.Add(this._textBoxFreeStorageRam);
            this._groupBoxDynamicStatus.Controls.Add(this._textBoxTotalStorageRam);
            this._groupBoxDynamicStatus.Controls.Add(this._textBoxFreeProgramRam);
            this._groupBoxDynamicStatus.Controls.Add(this._textBoxTotalProgramRam);
            this._groupBoxDynamicStatus.Controls.Add(this._labelTotalPhysicalRam);
            this._groupBoxDynamicStatus.Controls.Add(this._labelFreeStorageRam);
            this._groupBoxDynamicStatus.Controls.Add(this._labelTotalStorageRam);
            this._groupBoxDynamicStatus.Controls.Add(this._labelFreeProgramRam);
            this._groupBoxDynamicStatus.Controls.Add(this._labelTotalRam);
            this._groupBoxDynamicStatus.Controls.Add(this._textBoxBootTime);
            this._groupBoxDynamicStatus.Controls.Add(this._textBoxFirmwareVersion);
            this._groupBoxDynamicStatus.Controls.Add(this._labelBootTime);
            this._groupBoxDynamicStatus.Controls.Add(this._labelFirmwareVersion);
            this._groupBoxDynamicStatus.Controls.Add(this._textOnline);
            this._groupBoxDynamicStatus.Controls.Add(this._labelOnlineStatus);
            resources.ApplyResources(this._groupBoxDynamicStatus, "_groupBoxDynamicStatus");
            this._groupBoxDynamicStatus.Name = "_groupBoxDynamicStatus";
            this._IStarHelpProvider.SetShowHelp(this._groupBoxDynamicStatus, ((bool)(resources.GetObject("_groupBoxDynamicStatus.ShowHelp"))));
            this._groupBoxDynamicStatus.TabStop = false;
            // 
            // advancedGroup
            // 
            this.advancedGroup.Controls.Add(this.useWebDiagnostics);
            this.advancedGroup.Controls.Add(this.useSNMP);
            resources.ApplyResources(this.advancedGroup, "advancedGroup");
            this.advancedGroup.Name = "advancedGroup";
            this._IStarHelpProvider.SetShowHelp(this.advancedGroup, ((bool)(resources.GetObject("advancedGroup.ShowHelp"))));
            this.advancedGroup.TabStop = false;
            // 
            // useWebDiagnostics
            // 
            resources.ApplyResources(this.useWebDiagnostics, "useWebDiagnostics");
            this.useWebDiagnostics.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._IStarBindingSource, "WebDiagnosticsEnabled", true));
            this.useWebDiagnostics.Name = "useWebDiagnostics";
            this.useWebDiagnostics.ReadOnlyProperty = false;
            this._IStarHelpProvider.SetShowHelp(this.useWebDiagnostics, ((bool)(resources.GetObject("useWebDiagnostics.ShowHelp"))));
            this.useWebDiagnostics.UseVisualStyleBackColor = true;
            // 
            // useSNMP
            // 
            resources.ApplyResources(this.useSNMP, "useSNMP");
            this.useSNMP.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._IStarBindingSource, "SNMPEnabled", true));
            this.useSNMP.Name = "useSNMP";
            this.useSNMP.ReadOnlyProperty = false;
            this._IStarHelpProvider.SetShowHelp(this.useSNMP, ((bool)(resources.GetObject("useSNMP.ShowHelp"))));
            this.useSNMP.UseVisualStyleBackColor = true;
            // 
            // _textBoxActualControllerType
            // 
            this._textBoxActualControllerType.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._IStarBindingSource, "ActualBoardTypeStatus", true));
            resources.ApplyResources(this._textBoxActualControllerType, "_textBoxActualControllerType");
            this._textBoxActualControllerType.Name = "_textBoxActualControllerType";
            this._textBoxActualControllerType.ReadOnly = true;
            this._IStarHelpProvider.SetShowHelp(this._textBoxActualControllerType, ((bool)(resources.GetObject("_textBoxActualControllerType.ShowHelp"))));
            // 
            // _labelActualControllerType
            // 
            resources.ApplyResources(this._labelActualControllerType, "_labelActualControllerType");
            this._labelActualControllerType.Name = "_labelActualControllerType";
            this._IStarHelpProvider.SetShowHelp(this._labelActualControllerType, ((bool)(resources.GetObject("_labelActualControllerType.ShowHelp"))));
            // 
            // _labelKB6
            // 
            resources.ApplyResources(this._labelKB6, "_labelKB6");
            this._labelKB6.Name = "_labelKB6";
            this._IStarHelpProvider.SetShowHelp(this._labelKB6, ((bool)(resources.GetObject("_labelKB6.ShowHelp"))));
            // 
            // _labelKB5
            // 
            resources.ApplyResources(this._labelKB5, "_labelKB5");
            this._labelKB5.Name = "_labelKB5";
            this._IStarHelpProvider.SetShowHelp(this._labelKB5, ((bool)(resources.GetObject("_labelKB5.ShowHelp"))));
            // 
            // _labelKB4
            // 
            resources.ApplyResources(this._labelKB4, "_labelKB4");
            this._labelKB4.Name = "_labelKB4";
            this._IStarHelpProvider.SetShowHelp(this._labelKB4, ((bool)(resources.GetObject("_labelKB4.ShowHelp"))));
            // 
            // _labelKB3
            // 
            resources.ApplyResources(this._labelKB3, "_labelKB3");
            this._labelKB3.Name = "_labelKB3";
            this._IStarHelpProvider.SetShowHelp(this._labelKB3, ((bool)(resources.GetObject("_labelKB3.ShowHelp"))));
            // 
            // _labelKB2
            // 
            resources.ApplyResources(this._labelKB2, "_labelKB2");
            this._labelKB2.Name = "_labelKB2";
            this._IStarHelpProvider.SetShowHelp(this._labelKB2, ((bool)(resources.GetObject("_labelKB2.ShowHelp"))));
            // 
            // _labelKB1
            // 
            resources.ApplyResources(this._labelKB1, "_labelKB1");
            this._labelKB1.Name = "_labelKB1";
            this._IStarHelpProvider.SetShowHelp(this._labelKB1, ((bool)(resources.GetObject("_labelKB1.ShowHelp"))));
            // 
            // _textBoxFreePhysicalRam
            // 
            this._textBoxFreePhysicalRam.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._IStarBindingSource, "AvailableRAMSizeStatus", true));
            resources.ApplyResources(this._textBoxFreePhysicalRam, "_textBoxFreePhysicalRam");
            this._textBoxFreePhysicalRam.Name = "_textBoxFreePhysicalRam";
            this._textBoxFreePhysicalRam.ReadOnly = true;
            this._IStarHelpProvider.SetShowHelp(this._textBoxFreePhysicalRam, ((bool)(resources.GetObject("_textBoxFreePhysicalRam.ShowHelp"))));
            // 
            // _labelFreePhysicalRam
            // 
            resources.ApplyResources(this._labelFreePhysicalRam, "_labelFreePhysicalRam");
            this._labelFreePhysicalRam.Name = "_labelFreePhysicalRam";
            this._IStarHelpProvider.SetShowHelp(this._labelFreePhysicalRam, ((bool)(resources.GetObject("_labelFreePhysicalRam.ShowHelp"))));
            // 
            // _textBoxTotalPhysicalRam
            // 
            this._textBoxTotalPhysicalRam.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._IStarBindingSource, "RAMSizeStatus", true));
            resources.ApplyResources(this._textBoxTotalPhysicalRam, "_textBoxTotalPhysicalRam");
            this._textBoxTotalPhysicalRam.Name = "_textBoxTotalPhysicalRam";
            this._textBoxTotalPhysicalRam.ReadOnly = true;
            this._IStarHelpProvider.SetShowHelp(this._textBoxTotalPhysicalRam, ((bool)(resources.GetObject("_textBoxTotalPhysicalRam.ShowHelp"))));
            // 
            // _textBoxFreeStorageRam
            // 
            this._textBoxFreeStorageRam.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._IStarBindingSource, "AvailableDatabaseRAMSizeStatus", true));
            resources.ApplyResources(this._textBoxFreeStorageRam, "_textBoxFreeStorageRam");
            this._textBoxFreeStorageRam.Name = "_textBoxFreeStorageRam";
            this._textBoxFreeStorageRam.ReadOnly = true;
            this._IStarHelpProvider.SetShowHelp(this._textBoxFreeStorageRam, ((bool)(resources.GetObject("_textBoxFreeStorageRam.ShowHelp"))));
            // 
            // _textBoxTotalStorageRam
            // 
            this._textBoxTotalStorageRam.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._IStarBindingSource, "DatabaseRAMSizeStatus", true));
            resources.ApplyResources(this._textBoxTotalStorageRam, "_textBoxTotalStorageRam");
            this._textBoxTotalStorageRam.Name = "_textBoxTotalStorageRam";
            this._textBoxTotalStorageRam.ReadOnly = true;
            this._IStarHelpProvider.SetShowHelp(this._textBoxTotalStorageRam, ((bool)(resources.GetObject("_textBoxTotalStorageRam.ShowHelp"))));
            // 
            // _textBoxFreeProgramRam
            // 
            this._textBoxFreeProgramRam.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._IStarBindingSource, "AvailableProgramRAMSizeStatus", true));
            resources.ApplyResources(this._textBoxFreeProgramRam, "_textBoxFreeProgramRam");
            this._textBoxFreeProgramRam.Name = "_textBoxFreeProgramRam";
            this._textBoxFreeProgramRam.ReadOnly = true;
            this._IStarHelpProvider.SetShowHelp(this._textBoxFreeProgramRam, ((bool)(resources.GetObject("_textBoxFreeProgramRam.ShowHelp"))));
            // 
            // _textBoxTotalProgramRam
            // 
            this._textBoxTotalProgramRam.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._IStarBindingSource, "ProgramRAMSizeStatus", true));
            resources.ApplyResources(this._textBoxTotalProgramRam, "_textBoxTotalProgramRam");
            this._textBoxTotalProgramRam.Name = "_textBoxTotalProgramRam";
            this._textBoxTotalProgramRam.ReadOnly = true;
            this._IStarHelpProvider.SetShowHelp(this._textBoxTotalProgramRam, ((bool)(resources.GetObject("_textBoxTotalProgramRam.ShowHelp"))));
            // 
            // _labelTotalPhysicalRam
            // 
            resources.ApplyResources(this._labelTotalPhysicalRam, "_labelTotalPhysicalRam");
            this._labelTotalPhysicalRam.Name = "_labelTotalPhysicalRam";
            this._IStarHelpProvider.SetShowHelp(this._labelTotalPhysicalRam, ((bool)(resources.GetObject("_labelTotalPhysicalRam.ShowHelp"))));
            // 
            // _labelFreeStorageRam
            // 
            resources.ApplyResources(this._labelFreeStorageRam, "_labelFreeStorageRam");
            this._labelFreeStorageRam.Name = "_labelFreeStorageRam";
            this._IStarHelpProvider.SetShowHelp(this._labelFreeStorageRam, ((bool)(resources.GetObject("_labelFreeStorageRam.ShowHelp"))));
            // 
            // _labelTotalStorageRam
            // 
            resources.ApplyResources(this._labelTotalStorageRam, "_labelTotalStorageRam");
            this._labelTotalStorageRam.Name = "_labelTotalStorageRam";
            this._IStarHelpProvider.SetShowHelp(this._labelTotalStorageRam, ((bool)(resources.GetObject("_labelTotalStorageRam.ShowHelp"))));
            // 
            // _labelFreeProgramRam
            // 
            resources.ApplyResources(this._labelFreeProgramRam, "_labelFreeProgramRam");
            this._labelFreeProgramRam.Name = "_labelFreeProgramRam";
            this._IStarHelpProvider.SetShowHelp(this._labelFreeProgramRam, ((bool)(resources.GetObject("_labelFreeProgramRam.ShowHelp"))));
            // 
            // _labelTotalRam
            // 
            resources.ApplyResources(this._labelTotalRam, "_labelTotalRam");
            this._labelTotalRam.Name = "_labelTotalRam";
            this._IStarHelpProvider.SetShowHelp(this._labelTotalRam, ((bool)(resources.GetObject("_labelTotalRam.ShowHelp"))));
            // 
            // _textBoxBootTime
            // 
            this._textBoxBootTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._IStarBindingSource, "ControllerDownloadTime", true));
            resources.ApplyResources(this._textBoxBootTime, "_textBoxBootTime");
            this._textBoxBootTime.Name = "_textBoxBootTime";
            this._textBoxBootTime.ReadOnly = true;
            this._IStarHelpProvider.SetShowHelp(this._textBoxBootTime, ((bool)(resources.GetObject("_textBoxBootTime.ShowHelp"))));
            // 
            // _textBoxFirmwareVersion
            // 
            this._textBoxFirmwareVersion.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._IStarBindingSource, "FirmwareVersionStatus", true));
            resources.ApplyResources(this._textBoxFirmwareVersion, "_textBoxFirmwareVersion");
            this._textBoxFirmwareVersion.Name = "_textBoxFirmwareVersion";
            this._textBoxFirmwareVersion.ReadOnly = true;
            this._IStarHelpProvider.SetShowHelp(this._textBoxFirmwareVersion, ((bool)(resources.GetObject("_textBoxFirmwareVersion.ShowHelp"))));
            // 
            // _labelBootTime
            // 
            resources.ApplyResources(this._labelBootTime, "_labelBootTime");
            this._labelBootTime.Name = "_labelBootTime";
            this._IStarHelpProvider.SetShowHelp(this._labelBootTime, ((bool)(resources.GetObject("_labelBootTime.ShowHelp"))));
            // 
            // _labelFirmwareVersion
            // 
            resources.ApplyResources(this._labelFirmwareVersion, "_labelFirmwareVersion");
            this._labelFirmwareVersion.Name = "_labelFirmwareVersion";
            this._IStarHelpProvider.SetShowHelp(this._labelFirmwareVersion, ((bool)(resources.GetObject("_labelFirmwareVersion.ShowHelp"))));
            // 
            // _textOnline
            // 
            this._textOnline.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._IStarBindingSource, "OnlineStatus", true));
            resources.ApplyResources(this._textOnline, "_textOnline");
            this._textOnline.Name = "_textOnline";
            this._textOnline.ReadOnly = true;
            this._IStarHelpProvider.SetShowHelp(this._textOnline, ((bool)(resources.GetObject("_textOnline.ShowHelp"))));
            // 
            // _labelOnlineStatus
            // 
            resources.ApplyResources(this._labelOnlineStatus, "_labelOnlineStatus");
            this._labelOnlineStatus.Name = "_labelOnlineStatus";
            this._IStarHelpProvider.SetShowHelp(this._labelOnlineStatus, ((bool)(resources.GetObject("_labelOnlineStatus.ShowHelp"))));
            // 
            // networkStatusTab
            // 
            this.networkStatusTab.Controls.Add(this.networkConfigStatusInfo);
            resources.ApplyResources(this.networkStatusTab, "networkStatusTab");
            this.networkStatusTab.Name = "networkStatusTab";
            this._IStarHelpProvider.SetShowHelp(this.networkStatusTab, ((bool)(resources.GetObject("networkStatusTab.ShowHelp"))));
            this.networkStatusTab.UseVisualStyleBackColor = true;
            // 
            // networkConfigStatusInfo
            // 
            this.networkConfigStatusInfo.Controls.Add(this.useNAT);
            this.networkConfigStatusInfo.Controls.Add(this.natAddress);
            this.networkConfigStatusInfo.Controls.Add(this.label4);
            this.networkConfigStatusInfo.Controls.Add(this.lockHostIP);
            this.networkConfigStatusInfo.Controls.Add(this.hostIPAddress);
            this.networkConfigStatusInfo.Controls.Add(this.host);
            this.networkConfigStatusInfo.Controls.Add(this.lockIP2);
            this.networkConfigStatusInfo.Controls.Add(this.lockIP1);
            this.networkConfigStatusInfo.Controls.Add(this.locks);
            this.networkConfigStatusInfo.Controls.Add(this.dQuerySfx);
            this.networkConfigStatusInfo.Controls.Add(this.dnsQuerySuffix1);
            this.networkConfigStatusInfo.Controls.Add(this.netBiosName);
            this.networkConfigStatusInfo.Controls.Add(this.lblNetBios);
            this.networkConfigStatusInfo.Controls.Add(this.sDNS);
            this.networkConfigStatusInfo.Controls.Add(this.pDNS);
            this.networkConfigStatusInfo.Controls.Add(this.gateway);
            this.networkConfigStatusInfo.Controls.Add(this.subnet);
            this.networkConfigStatusInfo.Controls.Add(this.ipAddres);
            this.networkConfigStatusInfo.Controls.Add(this.sDNS2);
            this.networkConfigStatusInfo.Controls.Add(this.sDNS1);
            this.networkConfigStatusInfo.Controls.Add(this.pDNS2);
            this.networkConfigStatusInfo.Controls.Add(this.pDNS1);
            this.networkConfigStatusInfo.Controls.Add(this.gateway2);
            this.networkConfigStatusInfo.Controls.Add(this.gateway1);
            this.networkConfigStatusInfo.Controls.Add(this.subnet2);
            this.networkConfigStatusInfo.Controls.Add(this.subnet1);
            this.networkConfigStatusInfo.Controls.Add(this.ip2);
            this.networkConfigStatusInfo.Controls.Add(this.ip1);
            this.networkConfigStatusInfo.Controls.Add(this.nic2);
            this.networkConfigStatusInfo.Controls.Add(this.nic1);
            resources.ApplyResources(this.networkConfigStatusInfo, "networkConfigStatusInfo");
            this.networkConfigStatusInfo.Name = "networkConfigStatusInfo";
            this._IStarHelpProvider.SetShowHelp(this.networkConfigStatusInfo, ((bool)(resources.GetObject("networkConfigStatusInfo.ShowHelp"))));
            this.networkConfigStatusInfo.TabStop = false;
            // 
            // useNAT
            // 
            resources.ApplyResources(this.useNAT, "useNAT");
            this.useNAT.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._IStarBindingSource, "NATAddressUse", true));
            this.useNAT.Name = "useNAT";
            this.useNAT.ReadOnlyProperty = false;
            this._IStarHelpProvider.SetShowHelp(this.useNAT, ((bool)(resources.GetObject("useNAT.ShowHelp"))));
            this.useNAT.UseVisualStyleBackColor = true;
            // 
            // natAddress
            // 
            this.natAddress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._IStarBindingSource, "NATIPAddress", true));
            resources.ApplyResources(this.natAddress, "natAddress");
            this.natAddress.Name = "natAddress";
            this.natAddress.ReadOnly = true;
            this._IStarHelpProvider.SetShowHelp(this.natAddress, ((bool)(resources.GetObject("natAddress.ShowHelp"))));
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this._IStarHelpProvider.SetShowHelp(this.label4, ((bool)(resources.GetObject("label4.ShowHelp"))));
            // 
            // lockHostIP
            // 
            resources.ApplyResources(this.lockHostIP, "lockHostIP");
            this.lockHostIP.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._IStarBindingSource, "LockHostIPAddress", true));
            this.lockHostIP.Name = "lockHostIP";
            this.lockHostIP.ReadOnlyProperty = false;
            this._IStarHelpProvider.SetShowHelp(this.lockHostIP, ((bool)(resources.GetObject("lockHostIP.ShowHelp"))));
            this.lockHostIP.UseVisualStyleBackColor = true;
            // 
            // hostIPAddress
            // 
            this.hostIPAddress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._IStarBindingSource, "HostIPAddressStatus", true));
            resources.ApplyResources(this.hostIPAddress, "hostIPAddress");
            this.hostIPAddress.Name = "hostIPAddress";
            this.hostIPAddress.ReadOnly = true;
            this._IStarHelpProvider.SetShowHelp(this.hostIPAddress, ((bool)(resources.GetObject("hostIPAddress.ShowHelp"))));
            // 
            // host
            // 
            resources.ApplyResources(this.host, "host");
            this.host.Name = "host";
            this._IStarHelpProvider.SetShowHelp(this.host, ((bool)(resources.GetObject("host.ShowHelp"))));
            // 
            // lockIP2
            // 
            resources.ApplyResources(this.lockIP2, "lockIP2");
            this.lockIP2.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._IStarBindingSource, "LockIPAddress2Status", true));
            this.lockIP2.Name = "lockIP2";
            this.lockIP2.ReadOnlyProperty = false;
            this._IStarHelpProvider.SetShowHelp(this.lockIP2, ((bool)(resources.GetObject("lockIP2.ShowHelp"))));
            this.lockIP2.UseVisualStyleBackColor = true;
            // 
            // lockIP1
            // 
            resources.ApplyResources(this.lockIP1, "lockIP1");
            this.lockIP1.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._IStarBindingSource, "LockIPAddress1Status", true));
            this.lockIP1.Name = "lockIP1";
            this.lockIP1.ReadOnlyProperty = false;
            this._IStarHelpProvider.SetShowHelp(this.lockIP1, ((bool)(resources.GetObject("lockIP1.ShowHelp"))));
            this.lockIP1.UseVisualStyleBackColor = true;
            // 
            // locks
            // 
            resources.ApplyResources(this.locks, "locks");
            this.locks.Name = "locks";
            this._IStarHelpProvider.SetShowHelp(this.locks, ((bool)(resources.GetObject("locks.ShowHelp"))));
            // 
            // dQuerySfx
            // 
            resources.ApplyResources(this.dQuerySfx, "dQuerySfx");
            this.dQuerySfx.Name = "dQuerySfx";
            this._IStarHelpProvider.SetShowHelp(this.dQuerySfx, ((bool)(resources.GetObject("dQuerySfx.ShowHelp"))));
            // 
            // dnsQuerySuffix1
            // 
            this.dnsQuerySuffix1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._IStarBindingSource, "DNSQuerySuffix1Status", true));
            resources.ApplyResources(this.dnsQuerySuffix1, "dnsQuerySuffix1");
            this.dnsQuerySuffix1.Name = "dnsQuerySuffix1";
            this.dnsQuerySuffix1.ReadOnly = true;
            this._IStarHelpProvider.SetShowHelp(this.dnsQuerySuffix1, ((bool)(resources.GetObject("dnsQuerySuffix1.ShowHelp"))));
            // 
            // netBiosName
            // 
            this.netBiosName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._IStarBindingSource, "NetBIOSName", true));
            resources.ApplyResources(this.netBiosName, "netBiosName");
            this.netBiosName.Name = "netBiosName";
            this.netBiosName.ReadOnly = true;
            this._IStarHelpProvider.SetShowHelp(this.netBiosName, ((bool)(resources.GetObject("netBiosName.ShowHelp"))));
            // 
            // lblNetBios
            // 
            resources.ApplyResources(this.lblNetBios, "lblNetBios");
            this.lblNetBios.Name = "lblNetBios";
            this._IStarHelpProvider.SetShowHelp(this.lblNetBios, ((bool)(resources.GetObject("lblNetBios.ShowHelp"))));
            // 
            // sDNS
            // 
            resources.ApplyResources(this.sDNS, "sDNS");
            this.sDNS.Name = "sDNS";
            this._IStarHelpProvider.SetShowHelp(this.sDNS, ((bool)(resources.GetObject("sDNS.ShowHelp"))));
            // 
            // pDNS
            // 
            resources.ApplyResources(this.pDNS, "pDNS");
            this.pDNS.Name = "pDNS";
            this._IStarHelpProvider.SetShowHelp(this.pDNS, ((bool)(resources.GetObject("pDNS.ShowHelp"))));
            // 
            // gateway
            // 
            resources.ApplyResources(this.gateway, "gateway");
            this.gateway.Name = "gateway";
            this._IStarHelpProvider.SetShowHelp(this.gateway, ((bool)(resources.GetObject("gateway.ShowHelp"))));
            // 
            // subnet
            // 
            resources.ApplyResources(this.subnet, "subnet");
            this.subnet.Name = "subnet";
            this._IStarHelpProvider.SetShowHelp(this.subnet, ((bool)(resources.GetObject("subnet.ShowHelp"))));
            // 
            // ipAddres
            // 
            resources.ApplyResources(this.ipAddres, "ipAddres");
            this.ipAddres.Name = "ipAddres";
            this._IStarHelpProvider.SetShowHelp(this.ipAddres, ((bool)(resources.GetObject("ipAddres.ShowHelp"))));
            // 
            // sDNS2
            // 
            this.sDNS2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._IStarBindingSource, "SecondaryDNSServer2Status", true));
            resources.ApplyResources(this.sDNS2, "sDNS2");
            this.sDNS2.Name = "sDNS2";
            this.sDNS2.ReadOnly = true;
            this._IStarHelpProvider.SetShowHelp(this.sDNS2, ((bool)(resources.GetObject("sDNS2.ShowHelp"))));
            // 
            // sDNS1
            // 
            this.sDNS1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._IStarBindingSource, "SecondaryDNSServer1Status", true));
            resources.ApplyResources(this.sDNS1, "sDNS1");
            this.sDNS1.Name = "sDNS1";
            this.sDNS1.ReadOnly = true;
            this._IStarHelpProvider.SetShowHelp(this.sDNS1, ((bool)(resources.GetObject("sDNS1.ShowHelp"))));
            // 
            // pDNS2
            // 
            this.pDNS2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._IStarBindingSource, "PrimaryDNSServer2Status", true));
            resources.ApplyResources(this.pDNS2, "pDNS2");
            this.pDNS2.Name = "pDNS2";
            this.pDNS2.ReadOnly = true;
            this._IStarHelpProvider.SetShowHelp(this.pDNS2, ((bool)(resources.GetObject("pDNS2.ShowHelp"))));
            // 
            // pDNS1
            // 
            this.pDNS1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._IStarBindingSource, "PrimaryDNSServer1Status", true));
            resources.ApplyResources(this.pDNS1, "pDNS1");
            this.pDNS1.Name = "pDNS1";
            this.pDNS1.ReadOnly = true;
            this._IStarHelpProvider.SetShowHelp(this.pDNS1, ((bool)(resources.GetObject("pDNS1.ShowHelp"))));
            // 
            // gateway2
            // 
            this.gateway2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._IStarBindingSource, "DefaultGateway2Status", true));
            resources.ApplyResources(this.gateway2, "gateway2");
            this.gateway2.Name = "gateway2";
            this.gateway2.ReadOnly = true;
            this._IStarHelpProvider.SetShowHelp(this.gateway2, ((bool)(resources.GetObject("gateway2.ShowHelp"))));
            // 
            // gateway1
            // 
            this.gateway1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._IStarBindingSource, "DefaultGateway1Status", true));
            resources.ApplyResources(this.gateway1, "gateway1");
            this.gateway1.Name = "gateway1";
            this.gateway1.ReadOnly = true;
            this._IStarHelpProvider.SetShowHelp(this.gateway1, ((bool)(resources.GetObject("gateway1.ShowHelp"))));
            // 
            // subnet2
            // 
            this.subnet2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._IStarBindingSource, "SubNetMask2Status", true));
            resources.ApplyResources(this.subnet2, "subnet2");
            this.subnet2.Name = "subnet2";
            this.subnet2.ReadOnly = true;
            this._IStarHelpProvider.SetShowHelp(this.subnet2, ((bool)(resources.GetObject("subnet2.ShowHelp"))));
            // 
            // subnet1
            // 
            this.subnet1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._IStarBindingSource, "SubNetMask1Status", true));
            resources.ApplyResources(this.subnet1, "subnet1");
            this.subnet1.Name = "subnet1";
            this.subnet1.ReadOnly = true;
            this._IStarHelpProvider.SetShowHelp(this.subnet1, ((bool)(resources.GetObject("subnet1.ShowHelp"))));
            // 
            // ip2
            // 
            this.ip2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._IStarBindingSource, "IPAddress2Status", true));
            resources.ApplyResources(this.ip2, "ip2");
            this.ip2.Name = "ip2";
            this.ip2.ReadOnly = true;
            this._IStarHelpProvider.SetShowHelp(this.ip2, ((bool)(resources.GetObject("ip2.ShowHelp"))));
            // 
            // ip1
            // 
            this.ip1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._IStarBindingSource, "IPAddress1Status", true));
            resources.ApplyResources(this.ip1, "ip1");
            this.ip1.Name = "ip1";
            this.ip1.ReadOnly = true;
            this._IStarHelpProvider.SetShowHelp(this.ip1, ((bool)(resources.GetObject("ip1.ShowHelp"))));
            // 
            // nic2
            // 
            resources.ApplyResources(this.nic2, "nic2");
            this.nic2.Name = "nic2";
            this._IStarHelpProvider.SetShowHelp(this.nic2, ((bool)(resources.GetObject("nic2.ShowHelp"))));
            // 
            // nic1
            // 
            resources.ApplyResources(this.nic1, "nic1");
            this.nic1.Name = "nic1";
            this._IStarHelpProvider.SetShowHelp(this.nic1, ((bool)(resources.GetObject("nic1.ShowHelp"))));
            // 
            // udfFieldTab
            // 
            this.udfFieldTab.Controls.Add(this.panel1);
            resources.ApplyResources(this.udfFieldTab, "udfFieldTab");
            this.udfFieldTab.Name = "udfFieldTab";
            this._IStarHelpProvider.SetShowHelp(this.udfFieldTab, ((bool)(resources.GetObject("udfFieldTab.ShowHelp"))));
            this.udfFieldTab.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.tableUdfEditors);
            this.panel1.Name = "panel1";
            this._IStarHelpProvider.SetShowHelp(this.panel1, ((bool)(resources.GetObject("panel1.ShowHelp"))));
            // 
            // tableUdfEditors
            // 
            resources.ApplyResources(this.tableUdfEditors, "tableUdfEditors");
            this.tableUdfEditors.Name = "tableUdfEditors";
            this._IStarHelpProvider.SetShowHelp(this.tableUdfEditors, ((bool)(resources.GetObject("tableUdfEditors.ShowHelp"))));
            // 
            // _IStarErrorProvider
            // 
            this._IStarErrorProvider.ContainerControl = this;
            // 
            // iSTAREditControlBase
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tabControl);
            this.Name = "iSTAREditControlBase";
            this._IStarHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this._tabControl.ResumeLayout(false);
            this._generalTabPage.ResumeLayout(false);
            this._groupBoxFastDownload.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._IStarBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numericUpDownFastDownload)).EndInit();
            this._groupBoxConditionalAccess.ResumeLayout(false);
            this._groupBoxOnboardEthernet1.ResumeLayout(false);
            this._groupBoxOnboardEthernet1.PerformLayout();
            this._groupBoxClusterInfo.ResumeLayout(false);
            this._groupBoxClusterInfo.PerformLayout();
            this._groupBoxController.ResumeLayout(false);
            this._groupBoxController.PerformLayout();
            this._triggerTabPage.ResumeLayout(false);
            this._groupsTabPage.ResumeLayout(false);
            this._statusTabPage.ResumeLayout(false);
            this._groupBoxDynamicStatus.ResumeLayout(false);
            this._groupBoxDynamicStatus.PerformLayout();
            this.advancedGroup.ResumeLayout(false);
            this.advancedGroup.PerformLayout();
            this.networkStatusTab.ResumeLayout(false);
            this.networkConfigStatusInfo.ResumeLayout(false);
            this.networkConfigStatusInfo.PerformLayout();
            this.udfFieldTab.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._IStarErrorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.TabControl _tabControl;
        protected System.Windows.Forms.TabPage _generalTabPage;
        protected System.Windows.Forms.TabPage _triggerTabPage;
        protected System.Windows.Forms.Label _labelControllerType;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox _textBoxMacAddress;
        protected System.Windows.Forms.Label _labelTimeZone;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl _selectionTimeZone;
        protected System.Windows.Forms.GroupBox _groupBoxClusterInfo;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox _clusterNameTextBox;
        private System.Windows.Forms.Label _labelClusterInfoIN;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox _commPathTextBox;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl _selectionControlReaderMessages;
        protected System.Windows.Forms.GroupBox _groupBoxOnboardEthernet1;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox _textIPAddress;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox _cbUseDHCP;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox _groupBoxTriggers;
        private System.Windows.Forms.TabPage _groupsTabPage;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox _groupBoxGroups;
        protected System.Windows.Forms.TabPage _statusTabPage;
        protected System.Windows.Forms.GroupBox _groupBoxDynamicStatus;
        protected System.Windows.Forms.ErrorProvider _IStarErrorProvider;
        protected System.Windows.Forms.HelpProvider _IStarHelpProvider;
        protected System.Windows.Forms.BindingSource _IStarBindingSource;
        protected System.Windows.Forms.Label _labelKB4;
        protected System.Windows.Forms.Label _labelKB3;
        protected System.Windows.Forms.Label _labelKB2;
        protected System.Windows.Forms.Label _labelKB1;
        protected System.Windows.Forms.Label _labelFreePhysicalRam;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox _textBoxFreeStorageRam;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox _textBoxTotalStorageRam;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox _textBoxFreeProgramRam;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox _textBoxTotalProgramRam;
        protected System.Windows.Forms.Label _labelTotalPhysicalRam;
        protected System.Windows.Forms.Label _labelFreeStorageRam;
        protected System.Windows.Forms.Label _labelTotalStorageRam;
        protected System.Windows.Forms.Label _labelFreeProgramRam;
        protected System.Windows.Forms.Label _labelTotalRam;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox _textBoxBootTime;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox _textBoxFirmwareVersion;
        protected System.Windows.Forms.Label _labelBootTime;
        protected System.Windows.Forms.Label _labelFirmwareVersion;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox _textOnline;
        protected System.Windows.Forms.Label _labelOnlineStatus;
        protected System.Windows.Forms.Label _labelMACAddress;
        protected System.Windows.Forms.Label _lblRMLCDMsg;
        protected System.Windows.Forms.GroupBox _groupBoxController;
        protected System.Windows.Forms.Label _labelIPAddress;
        protected System.Windows.Forms.Label _labelKB6;
        protected System.Windows.Forms.Label _labelKB5;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox _textBoxFreePhysicalRam;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox _textBoxTotalPhysicalRam;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox _textBoxControllerType;
        protected System.Windows.Forms.ToolTip _IStarToolTip;
        private System.Windows.Forms.TabPage udfFieldTab;
        private System.Windows.Forms.Panel panel1;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TableLayoutControl tableUdfEditors;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox _textBoxActualControllerType;
        protected System.Windows.Forms.Label _labelActualControllerType;
        protected System.Windows.Forms.GroupBox _groupBoxConditionalAccess;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxDownloadCardWOClearance;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox _groupBoxFastDownload;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown _numericUpDownFastDownload;
        private System.Windows.Forms.Label _labelFastDownloadThreshold;
        private System.Windows.Forms.Label _labelClusterCommPath;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox _comboBoxFastDownloadPriority;
        private System.Windows.Forms.Label _labelFastDownloadPriority;
        protected System.Windows.Forms.TabPage networkStatusTab;
        protected System.Windows.Forms.GroupBox networkConfigStatusInfo;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox useNAT;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox natAddress;
        private System.Windows.Forms.Label label4;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox lockHostIP;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox hostIPAddress;
        private System.Windows.Forms.Label host;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox lockIP2;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox lockIP1;
        private System.Windows.Forms.Label locks;
        private System.Windows.Forms.Label dQuerySfx;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox dnsQuerySuffix1;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox netBiosName;
        private System.Windows.Forms.Label lblNetBios;
        private System.Windows.Forms.Label sDNS;
        private System.Windows.Forms.Label pDNS;
        private System.Windows.Forms.Label gateway;
        protected System.Windows.Forms.Label subnet;
        private System.Windows.Forms.Label ipAddres;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox sDNS2;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox sDNS1;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox pDNS2;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox pDNS1;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox gateway2;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox gateway1;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox subnet2;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox subnet1;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox ip2;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox ip1;
        private System.Windows.Forms.Label nic2;
        private System.Windows.Forms.Label nic1;
        protected System.Windows.Forms.GroupBox advancedGroup;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox useWebDiagnostics;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox useSNMP;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxAutomaticDoorLockControl;

        protected string BoardGridName = "dataGridViewSPI1";

    }
}
