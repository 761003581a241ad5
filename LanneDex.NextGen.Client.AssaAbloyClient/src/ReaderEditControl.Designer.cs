namespace LanneDex.NextGen.Client.AssaAbloyClient
{
    partial class ReaderEditControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                Load -= ReaderEditControl_Load;

                tabPageGroups.Enter -= tabPageGroups_Enter;
                textBoxAESEncryption.Enter -= txtBoxAESEncryption_Enter;

                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReaderEditControl));
            this.lblBatteryPercent = new System.Windows.Forms.Label();
            this.ReaderErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.ReaderErrorHelpProvider = new System.Windows.Forms.HelpProvider();
            this.lblScheduler = new System.Windows.Forms.Label();
            this.selectionControlScheduler = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.ReaderBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.textboxAwakeTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.checkBoxLowBattery = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.groupBoxVisAudSettings = new System.Windows.Forms.GroupBox();
            this.chkBoxAudIndicators = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.chkBoxVisIndicators = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.chkBoxAudFeedback = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.chkBoxVisFeedback = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkBoxJrnlOnlineSyncMessages = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.selectionControlMagFields = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.lblMagFields = new System.Windows.Forms.Label();
            this.lblAESEncryptionKey = new System.Windows.Forms.Label();
            this.textBoxAESEncryption = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.lblSchedulerInfo = new System.Windows.Forms.Label();
            this.checkBoxDeleteProvisioningDataWhenDisabled = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBoxPinRequiredWhenDefined = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.selectionControlPinExemptSchedule = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.lblPinExemptSchedule = new System.Windows.Forms.Label();
            this.ReaderToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.checkBoxFirmwareTamper = new System.Windows.Forms.CheckBox();
            this.textBoxReaderType = new System.Windows.Forms.TextBox();
            this.textBoxAccessPointType = new System.Windows.Forms.TextBox();
            this.chkBoxOnline = new System.Windows.Forms.CheckBox();
            this.textBoxFirmwareVersion = new System.Windows.Forms.TextBox();
            this.textBoxSerialNumber = new System.Windows.Forms.TextBox();
            this.imageBattery = new System.Windows.Forms.Label();
            this.txtboxLCTTime = new System.Windows.Forms.TextBox();
            this.txtBoxBatStatus = new System.Windows.Forms.TextBox();
            this.txtBoxBatteryLevel = new System.Windows.Forms.TextBox();
            this.txtBoxSyncStatus = new System.Windows.Forms.TextBox();
            this.groupBoxConfiguration = new System.Windows.Forms.GroupBox();
            this.lblAwakeTime = new System.Windows.Forms.Label();
            this.lblAccessPointType = new System.Windows.Forms.Label();
            this.lblFirmwareVersion = new System.Windows.Forms.Label();
            this.lblSerialNumber = new System.Windows.Forms.Label();
            this.lblReaderType = new System.Windows.Forms.Label();
            this.groupBoxStatus = new System.Windows.Forms.GroupBox();
            this.lblLCTTime = new System.Windows.Forms.Label();
            this.lblBatteryStatus = new System.Windows.Forms.Label();
            this.lblBatteryLevel = new System.Windows.Forms.Label();
            this.lblSyncStatus = new System.Windows.Forms.Label();
            this.tabControlAAbReader = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.groupBoxScheduler = new System.Windows.Forms.GroupBox();
            this.groupBoxMagFields = new System.Windows.Forms.GroupBox();
            this.tabPageTriggers = new System.Windows.Forms.TabPage();
            this.groupBoxTriggers = new System.Windows.Forms.GroupBox();
            this.tabPageGroups = new System.Windows.Forms.TabPage();
            this.groupBoxGroups = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this._pinExemptScheduleSelection = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            ((System.ComponentModel.ISupportInitialize)(this.ReaderErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReaderBindingSource)).BeginInit();
            this.groupBoxVisAudSettings.SuspendLayout();
            this.groupBoxConfiguration.SuspendLayout();
            this.groupBoxStatus.SuspendLayout();
            this.tabControlAAbReader.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.groupBoxScheduler.SuspendLayout();
            this.groupBoxMagFields.SuspendLayout();
            this.tabPageTriggers.SuspendLayout();
            this.tabPageGroups.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblBatteryPercent
            // 
            resources.ApplyResources(this.lblBatteryPercent, "lblBatteryPercent");
            this.lblBatteryPercent.Name = "lblBatteryPercent";
            this.ReaderToolTip.SetToolTip(this.lblBatteryPercent, resources.GetString("lblBatteryPercent.ToolTip"));
            // 
            // ReaderErrorProvider
            // 
            this.ReaderErrorProvider.ContainerControl = this;
            // 
            // lblScheduler
            // 
            resources.ApplyResources(this.lblScheduler, "lblScheduler");
            this.lblScheduler.Name = "lblScheduler";
            this.ReaderErrorHelpProvider.SetShowHelp(this.lblScheduler, ((bool)(resources.GetObject("lblScheduler.ShowHelp"))));
            // 
            // selectionControlScheduler
            // 
            this.selectionControlScheduler.ClientComp = null;
            this.selectionControlScheduler.DataBindings.Add(new System.Windows.Forms.Binding("Tag", this.ReaderBindingSource, "AssaAbloyScheduler", true));
            this.selectionControlScheduler.DisableNewOption = false;
            this.selectionControlScheduler.EnableGroupToolbar = true;
            this.selectionControlScheduler.GlobalOnlyOverride = false;
            this.selectionControlScheduler.GroupsEnabled = false;
            this.selectionControlScheduler.Info = null;
            resources.ApplyResources(this.selectionControlScheduler, "selectionControlScheduler");
            this.selectionControlScheduler.Name = "selectionControlScheduler";
            this.selectionControlScheduler.ObjectCountThreshold = 2500;
            this.selectionControlScheduler.ObjectsEnabled = true;
            this.selectionControlScheduler.ReadOnly = false;
            this.selectionControlScheduler.SelectionColumns = null;
            this.ReaderErrorHelpProvider.SetShowHelp(this.selectionControlScheduler, ((bool)(resources.GetObject("selectionControlScheduler.ShowHelp"))));
            this.selectionControlScheduler.StaticDisplayList = null;
            this.ReaderToolTip.SetToolTip(this.selectionControlScheduler, resources.GetString("selectionControlScheduler.ToolTip"));
            this.selectionControlScheduler.ValidPropertyList = new string[0];
            this.selectionControlScheduler.WhereClause = "Template = 0";
            // 
            // textboxAwakeTime
            // 
            this.textboxAwakeTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ReaderBindingSource, "AwakeTime", true));
            resources.ApplyResources(this.textboxAwakeTime, "textboxAwakeTime");
            this.textboxAwakeTime.Name = "textboxAwakeTime";
            this.ReaderErrorHelpProvider.SetShowHelp(this.textboxAwakeTime, ((bool)(resources.GetObject("textboxAwakeTime.ShowHelp"))));
            this.ReaderToolTip.SetToolTip(this.textboxAwakeTime, resources.GetString("textboxAwakeTime.ToolTip"));
            // 
            // checkBoxLowBattery
            // 
            resources.ApplyResources(this.checkBoxLowBattery, "checkBoxLowBattery");
            this.checkBoxLowBattery.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.ReaderBindingSource, "LowBattery", true));
            this.checkBoxLowBattery.Name = "checkBoxLowBattery";
            this.checkBoxLowBattery.ReadOnlyProperty = false;
            this.ReaderErrorHelpProvider.SetShowHelp(this.checkBoxLowBattery, ((bool)(resources.GetObject("checkBoxLowBattery.ShowHelp"))));
            this.ReaderToolTip.SetToolTip(this.checkBoxLowBattery, resources.GetString("checkBoxLowBattery.ToolTip"));
            this.checkBoxLowBattery.UseVisualStyleBackColor = true;
            // 
            // groupBoxVisAudSettings
            // 
            resources.ApplyResources(this.groupBoxVisAudSettings, "groupBoxVisAudSettings");
            this.groupBoxVisAudSettings.Controls.Add(this.chkBoxAudIndicators);
            this.groupBoxVisAudSettings.Controls.Add(this.chkBoxVisIndicators);
            this.groupBoxVisAudSettings.Controls.Add(this.chkBoxAudFeedback);
            this.groupBoxVisAudSettings.Controls.Add(this.chkBoxVisFeedback);
            this.groupBoxVisAudSettings.Name = "groupBoxVisAudSettings";
            this.ReaderErrorHelpProvider.SetShowHelp(this.groupBoxVisAudSettings, ((bool)(resources.GetObject("groupBoxVisAudSettings.ShowHelp"))));
            this.groupBoxVisAudSettings.TabStop = false;
            // 
            // chkBoxAudIndicators
            // 
            resources.ApplyResources(this.chkBoxAudIndicators, "chkBoxAudIndicators");
            this.chkBoxAudIndicators.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.ReaderBindingSource, "AudibleIndicators", true));
            this.chkBoxAudIndicators.Name = "chkBoxAudIndicators";
            this.chkBoxAudIndicators.ReadOnlyProperty = false;
            this.ReaderToolTip.SetToolTip(this.chkBoxAudIndicators, resources.GetString("chkBoxAudIndicators.ToolTip"));
            this.chkBoxAudIndicators.UseVisualStyleBackColor = true;
            // 
            // chkBoxVisIndicators
            // 
            resources.ApplyResources(this.chkBoxVisIndicators, "chkBoxVisIndicators");
            this.chkBoxVisIndicators.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.ReaderBindingSource, "VisibleIndicators", true));
            this.chkBoxVisIndicators.Name = "chkBoxVisIndicators";
            this.chkBoxVisIndicators.ReadOnlyProperty = false;
            this.ReaderToolTip.SetToolTip(this.chkBoxVisIndicators, resources.GetString("chkBoxVisIndicators.ToolTip"));
            this.chkBoxVisIndicators.UseVisualStyleBackColor = true;
            // 
            // chkBoxAudFeedback
            // 
            resources.ApplyResources(this.chkBoxAudFeedback, "chkBoxAudFeedback");
            this.chkBoxAudFeedback.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.ReaderBindingSource, "AudibleFeedback", true));
            this.chkBoxAudFeedback.Name = "chkBoxAudFeedback";
            this.chkBoxAudFeedback.ReadOnlyProperty = false;
            this.ReaderToolTip.SetToolTip(this.chkBoxAudFeedback, resources.GetString("chkBoxAudFeedback.ToolTip"));
            this.chkBoxAudFeedback.UseVisualStyleBackColor = true;
            // 
            // chkBoxVisFeedback
            // 
            resources.ApplyResources(this.chkBoxVisFeedback, "chkBoxVisFeedback");
            this.chkBoxVisFeedback.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.ReaderBindingSource, "VisibleFeedback", true));
            this.chkBoxVisFeedback.Name = "chkBoxVisFeedback";
            this.chkBoxVisFeedback.ReadOnlyProperty = false;
            this.ReaderToolTip.SetToolTip(this.chkBoxVisFeedback, resources.GetString("chkBoxVisFeedback.ToolTip"));
            this.chkBoxVisFeedback.UseVisualStyleBackColor = true;
            // 
            // checkBoxJrnlOnlineSyncMessages
            // 
            this.checkBoxJrnlOnlineSyncMessages.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.ReaderBindingSource, "JournalOnlineSyncMessages", true));
            resources.ApplyResources(this.checkBoxJrnlOnlineSyncMessages, "checkBoxJrnlOnlineSyncMessages");
            this.checkBoxJrnlOnlineSyncMessages.Name = "checkBoxJrnlOnlineSyncMessages";
            this.checkBoxJrnlOnlineSyncMessages.ReadOnlyProperty = false;
            this.ReaderErrorHelpProvider.SetShowHelp(this.checkBoxJrnlOnlineSyncMessages, ((bool)(resources.GetObject("checkBoxJrnlOnlineSyncMessages.ShowHelp"))));
            this.ReaderToolTip.SetToolTip(this.checkBoxJrnlOnlineSyncMessages, resources.GetString("checkBoxJrnlOnlineSyncMessages.ToolTip"));
            this.checkBoxJrnlOnlineSyncMessages.UseVisualStyleBackColor = true;
            // 
            // selectionControlMagFields
            // 
            this.selectionControlMagFields.ClientComp = null;
            this.selectionControlMagFields.DataBindings.Add(new System.Windows.Forms.Binding("Tag", this.ReaderBindingSource, "MagCardFields", true));
            this.selectionControlMagFields.DisableNewOption = false;
            this.selectionControlMagFields.EnableGroupToolbar = true;
            this.selectionControlMagFields.GlobalOnlyOverride = false;
            this.selectionControlMagFields.GroupsEnabled = false;
            this.selectionControlMagFields.Info = null;
            resources.ApplyResources(this.selectionControlMagFields, "selectionControlMagFields");
            this.selectionControlMagFields.Name = "selectionControlMagFields";
            this.selectionControlMagFields.ObjectCountThreshold = 2500;
            this.selectionControlMagFields.ObjectsEnabled = true;
            this.selectionControlMagFields.ReadOnly = false;
            this.selectionControlMagFields.SelectionColumns = null;
            this.ReaderErrorHelpProvider.SetShowHelp(this.selectionControlMagFields, ((bool)(resources.GetObject("selectionControlMagFields.ShowHelp"))));
            this.selectionControlMagFields.StaticDisplayList = null;
            this.ReaderToolTip.SetToolTip(this.selectionControlMagFields, resources.GetString("selectionControlMagFields.ToolTip"));
            this.selectionControlMagFields.ValidPropertyList = new string[0];
            this.selectionControlMagFields.WhereClause = "Template = 0";
            // 
            // lblMagFields
            // 
            resources.ApplyResources(this.lblMagFields, "lblMagFields");
            this.lblMagFields.Name = "lblMagFields";
            this.ReaderErrorHelpProvider.SetShowHelp(this.lblMagFields, ((bool)(resources.GetObject("lblMagFields.ShowHelp"))));
            // 
            // lblAESEncryptionKey
            // 
            resources.ApplyResources(this.lblAESEncryptionKey, "lblAESEncryptionKey");
            this.lblAESEncryptionKey.Name = "lblAESEncryptionKey";
            this.ReaderErrorHelpProvider.SetShowHelp(this.lblAESEncryptionKey, ((bool)(resources.GetObject("lblAESEncryptionKey.ShowHelp"))));
            // 
            // textBoxAESEncryption
            // 
            this.textBoxAESEncryption.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ReaderBindingSource, "AESEncryptionKey", true));
            resources.ApplyResources(this.textBoxAESEncryption, "textBoxAESEncryption");
            this.textBoxAESEncryption.Name = "textBoxAESEncryption";
            this.ReaderErrorHelpProvider.SetShowHelp(this.textBoxAESEncryption, ((bool)(resources.GetObject("textBoxAESEncryption.ShowHelp"))));
            this.ReaderToolTip.SetToolTip(this.textBoxAESEncryption, resources.GetString("textBoxAESEncryption.ToolTip"));
            this.textBoxAESEncryption.Enter += new System.EventHandler(this.txtBoxAESEncryption_Enter);
            // 
            // lblSchedulerInfo
            // 
            resources.ApplyResources(this.lblSchedulerInfo, "lblSchedulerInfo");
            this.lblSchedulerInfo.Name = "lblSchedulerInfo";
            this.ReaderErrorHelpProvider.SetShowHelp(this.lblSchedulerInfo, ((bool)(resources.GetObject("lblSchedulerInfo.ShowHelp"))));
            // 
            // checkBoxDeleteProvisioningDataWhenDisabled
            // 
            this.checkBoxDeleteProvisioningDataWhenDisabled.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.ReaderBindingSource, "IsPowered", true));
            resources.ApplyResources(this.checkBoxDeleteProvisioningDataWhenDisabled, "checkBoxDeleteProvisioningDataWhenDisabled");
            this.checkBoxDeleteProvisioningDataWhenDisabled.Name = "checkBoxDeleteProvisioningDataWhenDisabled";
            this.checkBoxDeleteProvisioningDataWhenDisabled.ReadOnlyProperty = true;
            this.ReaderErrorHelpProvider.SetShowHelp(this.checkBoxDeleteProvisioningDataWhenDisabled, ((bool)(resources.GetObject("checkBoxDeleteProvisioningDataWhenDisabled.ShowHelp"))));
            this.ReaderToolTip.SetToolTip(this.checkBoxDeleteProvisioningDataWhenDisabled, resources.GetString("checkBoxDeleteProvisioningDataWhenDisabled.ToolTip"));
            this.checkBoxDeleteProvisioningDataWhenDisabled.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            this.checkBox3.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.ReaderBindingSource, "Confirmed", true));
            resources.ApplyResources(this.checkBox3, "checkBox3");
            this.checkBox3.Name = "checkBox3";
            this.ReaderErrorHelpProvider.SetShowHelp(this.checkBox3, ((bool)(resources.GetObject("checkBox3.ShowHelp"))));
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // checkBoxPinRequiredWhenDefined
            // 
            this.checkBoxPinRequiredWhenDefined.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.ReaderBindingSource, "PinRequiredWhenDefined", true));
            resources.ApplyResources(this.checkBoxPinRequiredWhenDefined, "checkBoxPinRequiredWhenDefined");
            this.checkBoxPinRequiredWhenDefined.Name = "checkBoxPinRequiredWhenDefined";
            this.checkBoxPinRequiredWhenDefined.ReadOnlyProperty = false;
            this.ReaderErrorHelpProvider.SetShowHelp(this.checkBoxPinRequiredWhenDefined, ((bool)(resources.GetObject("checkBoxPinRequiredWhenDefined.ShowHelp"))));
            this.ReaderToolTip.SetToolTip(this.checkBoxPinRequiredWhenDefined, resources.GetString("checkBoxPinRequiredWhenDefined.ToolTip"));
            this.checkBoxPinRequiredWhenDefined.UseVisualStyleBackColor = true;
            // 
            // selectionControlPinExemptSchedule
            // 
            this.selectionControlPinExemptSchedule.ClientComp = null;
            this.selectionControlPinExemptSchedule.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ReaderBindingSource, "PINExemptScheduleKey", true));
            this.selectionControlPinExemptSchedule.DisableNewOption = false;
            this.selectionControlPinExemptSchedule.EnableGroupToolbar = true;
            this.selectionControlPinExemptSchedule.GlobalOnlyOverride = false;
            this.selectionControlPinExemptSchedule.GroupsEnabled = false;
            this.selectionControlPinExemptSchedule.GroupWhereClause = null;
            this.selectionControlPinExemptSchedule.Info = null;
            resources.ApplyResources(this.selectionControlPinExemptSchedule, "selectionControlPinExemptSchedule");
            this.selectionControlPinExemptSchedule.Name = "selectionControlPinExemptSchedule";
            this.selectionControlPinExemptSchedule.ObjectCountThreshold = 2500;
            this.selectionControlPinExemptSchedule.ObjectsEnabled = true;
            this.selectionControlPinExemptSchedule.ReadOnly = false;
            this.selectionControlPinExemptSchedule.SelectionColumns = null;
            this.ReaderErrorHelpProvider.SetShowHelp(this.selectionControlPinExemptSchedule, ((bool)(resources.GetObject("selectionControlPinExemptSchedule.ShowHelp"))));
            this.selectionControlPinExemptSchedule.StaticDisplayList = null;
            this.ReaderToolTip.SetToolTip(this.selectionControlPinExemptSchedule, resources.GetString("selectionControlPinExemptSchedule.ToolTip"));
            this.selectionControlPinExemptSchedule.WhereClause = "Template = 0";
            // 
            // lblPinExemptSchedule
            // 
            resources.ApplyResources(this.lblPinExemptSchedule, "lblPinExemptSchedule");
            this.lblPinExemptSchedule.Name = "lblPinExemptSchedule";
            this.ReaderErrorHelpProvider.SetShowHelp(this.lblPinExemptSchedule, ((bool)(resources.GetObject("lblPinExemptSchedule.ShowHelp"))));
            // 
            // checkBoxFirmwareTamper
            // 
            resources.ApplyResources(this.checkBoxFirmwareTamper, "checkBoxFirmwareTamper");
            this.checkBoxFirmwareTamper.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.ReaderBindingSource, "FirmwareTampered", true));
            this.checkBoxFirmwareTamper.Name = "checkBoxFirmwareTamper";
            this.ReaderToolTip.SetToolTip(this.checkBoxFirmwareTamper, resources.GetString("checkBoxFirmwareTamper.ToolTip"));
            this.checkBoxFirmwareTamper.UseVisualStyleBackColor = true;
            // 
            // textBoxReaderType
            // 
            this.textBoxReaderType.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxReaderType.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ReaderBindingSource, "AssaAbloyReaderType", true));
            resources.ApplyResources(this.textBoxReaderType, "textBoxReaderType");
            this.textBoxReaderType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxReaderType.Name = "textBoxReaderType";
            this.textBoxReaderType.ReadOnly = true;
            this.ReaderToolTip.SetToolTip(this.textBoxReaderType, resources.GetString("textBoxReaderType.ToolTip"));
            // 
            // textBoxAccessPointType
            // 
            this.textBoxAccessPointType.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ReaderBindingSource, "AccessPointType", true));
            resources.ApplyResources(this.textBoxAccessPointType, "textBoxAccessPointType");
            this.textBoxAccessPointType.Name = "textBoxAccessPointType";
            this.textBoxAccessPointType.ReadOnly = true;
            this.ReaderToolTip.SetToolTip(this.textBoxAccessPointType, resources.GetString("textBoxAccessPointType.ToolTip"));
            // 
            // chkBoxOnline
            // 
            resources.ApplyResources(this.chkBoxOnline, "chkBoxOnline");
            this.chkBoxOnline.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.ReaderBindingSource, "Online", true));
            this.chkBoxOnline.Name = "chkBoxOnline";
            this.ReaderToolTip.SetToolTip(this.chkBoxOnline, resources.GetString("chkBoxOnline.ToolTip"));
            this.chkBoxOnline.UseVisualStyleBackColor = true;
            // 
            // textBoxFirmwareVersion
            // 
            this.textBoxFirmwareVersion.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ReaderBindingSource, "FirmwareVersion", true));
            resources.ApplyResources(this.textBoxFirmwareVersion, "textBoxFirmwareVersion");
            this.textBoxFirmwareVersion.Name = "textBoxFirmwareVersion";
            this.textBoxFirmwareVersion.ReadOnly = true;
            this.ReaderToolTip.SetToolTip(this.textBoxFirmwareVersion, resources.GetString("textBoxFirmwareVersion.ToolTip"));
            // 
            // textBoxSerialNumber
            // 
            this.textBoxSerialNumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ReaderBindingSource, "SerialNumber", true));
            resources.ApplyResources(this.textBoxSerialNumber, "textBoxSerialNumber");
            this.textBoxSerialNumber.Name = "textBoxSerialNumber";
            this.textBoxSerialNumber.ReadOnly = true;
            this.ReaderToolTip.SetToolTip(this.textBoxSerialNumber, resources.GetString("textBoxSerialNumber.ToolTip"));
            // 
            // imageBattery
            // 
            this.imageBattery.Image = global::LanneDex.NextGen.Client.AssaAbloyClient.Properties.Resources.Battery100;
            resources.ApplyResources(this.imageBattery, "imageBattery");
            this.imageBattery.Name = "imageBattery";
            this.ReaderToolTip.SetToolTip(this.imageBattery, resources.GetString("imageBattery.ToolTip"));
            // 
            // txtboxLCTTime
            // 
            this.txtboxLCTTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ReaderBindingSource, "LastContactTimeLocal", true));
            resources.ApplyResources(this.txtboxLCTTime, "txtboxLCTTime");
            this.txtboxLCTTime.Name = "txtboxLCTTime";
            this.txtboxLCTTime.ReadOnly = true;
            this.ReaderToolTip.SetToolTip(this.txtboxLCTTime, resources.GetString("txtboxLCTTime.ToolTip"));
            // 
            // txtBoxBatStatus
            // 
            this.txtBoxBatStatus.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ReaderBindingSource, "BatteryStatus", true));
            resources.ApplyResources(this.txtBoxBatStatus, "txtBoxBatStatus");
            this.txtBoxBatStatus.Name = "txtBoxBatStatus";
            this.txtBoxBatStatus.ReadOnly = true;
            this.ReaderToolTip.SetToolTip(this.txtBoxBatStatus, resources.GetString("txtBoxBatStatus.ToolTip"));
            // 
            // txtBoxBatteryLevel
            // 
            this.txtBoxBatteryLevel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ReaderBindingSource, "BatteryLevel", true));
            resources.ApplyResources(this.txtBoxBatteryLevel, "txtBoxBatteryLevel");
            this.txtBoxBatteryLevel.Name = "txtBoxBatteryLevel";
            this.txtBoxBatteryLevel.ReadOnly = true;
            this.ReaderToolTip.SetToolTip(this.txtBoxBatteryLevel, resources.GetString("txtBoxBatteryLevel.ToolTip"));
            // 
            // txtBoxSyncStatus
            // 
            this.txtBoxSyncStatus.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ReaderBindingSource, "SyncStatus", true));
            resources.ApplyResources(this.txtBoxSyncStatus, "txtBoxSyncStatus");
            this.txtBoxSyncStatus.Name = "txtBoxSyncStatus";
            this.txtBoxSyncStatus.ReadOnly = true;
            this.ReaderToolTip.SetToolTip(this.txtBoxSyncStatus, resources.GetString("txtBoxSyncStatus.ToolTip"));
            // 
            // groupBoxConfiguration
            // 
            this.groupBoxConfiguration.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxConfiguration.Controls.Add(this.lblPinExemptSchedule);
            this.groupBoxConfiguration.Controls.Add(this.selectionControlPinExemptSchedule);
            this.groupBoxConfiguration.Controls.Add(this.checkBoxPinRequiredWhenDefined);
            this.groupBoxConfiguration.Controls.Add(this.checkBoxDeleteProvisioningDataWhenDisabled);
            this.groupBoxConfiguration.Controls.Add(this.textBoxAESEncryption);
            this.groupBoxConfiguration.Controls.Add(this.lblAESEncryptionKey);
            this.groupBoxConfiguration.Controls.Add(this.checkBoxJrnlOnlineSyncMessages);
            this.groupBoxConfiguration.Controls.Add(this.checkBoxLowBattery);
            this.groupBoxConfiguration.Controls.Add(this.textboxAwakeTime);
            this.groupBoxConfiguration.Controls.Add(this.lblAwakeTime);
            this.groupBoxConfiguration.Controls.Add(this.checkBoxFirmwareTamper);
            this.groupBoxConfiguration.Controls.Add(this.textBoxReaderType);
            this.groupBoxConfiguration.Controls.Add(this.lblAccessPointType);
            this.groupBoxConfiguration.Controls.Add(this.textBoxAccessPointType);
            this.groupBoxConfiguration.Controls.Add(this.chkBoxOnline);
            this.groupBoxConfiguration.Controls.Add(this.checkBox3);
            this.groupBoxConfiguration.Controls.Add(this.textBoxFirmwareVersion);
            this.groupBoxConfiguration.Controls.Add(this.lblFirmwareVersion);
            this.groupBoxConfiguration.Controls.Add(this.textBoxSerialNumber);
            this.groupBoxConfiguration.Controls.Add(this.lblSerialNumber);
            this.groupBoxConfiguration.Controls.Add(this.lblReaderType);
            resources.ApplyResources(this.groupBoxConfiguration, "groupBoxConfiguration");
            this.groupBoxConfiguration.Name = "groupBoxConfiguration";
            this.groupBoxConfiguration.TabStop = false;
            // 
            // lblAwakeTime
            // 
            resources.ApplyResources(this.lblAwakeTime, "lblAwakeTime");
            this.lblAwakeTime.Name = "lblAwakeTime";
            // 
            // lblAccessPointType
            // 
            resources.ApplyResources(this.lblAccessPointType, "lblAccessPointType");
            this.lblAccessPointType.Name = "lblAccessPointType";
            // 
            // lblFirmwareVersion
            // 
            resources.ApplyResources(this.lblFirmwareVersion, "lblFirmwareVersion");
            this.lblFirmwareVersion.Name = "lblFirmwareVersion";
            // 
            // lblSerialNumber
            // 
            resources.ApplyResources(this.lblSerialNumber, "lblSerialNumber");
            this.lblSerialNumber.Name = "lblSerialNumber";
            // 
            // lblReaderType
            // 
            resources.ApplyResources(this.lblReaderType, "lblReaderType");
            this.lblReaderType.Name = "lblReaderType";
            // 
            // groupBoxStatus
            // 
            this.groupBoxStatus.BackColor = System.Drawing.Color.White;
            this.groupBoxStatus.Controls.Add(this.lblBatteryPercent);
            this.groupBoxStatus.Controls.Add(this.imageBattery);
            this.groupBoxStatus.Controls.Add(this.txtboxLCTTime);
            this.groupBoxStatus.Controls.Add(this.lblLCTTime);
            this.groupBoxStatus.Controls.Add(this.txtBoxBatStatus);
            this.groupBoxStatus.Controls.Add(this.lblBatteryStatus);
            this.groupBoxStatus.Controls.Add(this.txtBoxBatteryLevel);
            this.groupBoxStatus.Controls.Add(this.lblBatteryLevel);
            this.groupBoxStatus.Controls.Add(this.txtBoxSyncStatus);
            this.groupBoxStatus.Controls.Add(this.lblSyncStatus);
            resources.ApplyResources(this.groupBoxStatus, "groupBoxStatus");
            this.groupBoxStatus.Name = "groupBoxStatus";
            this.groupBoxStatus.TabStop = false;
            // 
            // lblLCTTime
            // 
            resources.ApplyResources(this.lblLCTTime, "lblLCTTime");
            this.lblLCTTime.Name = "lblLCTTime";
            // 
            // lblBatteryStatus
            // 
            resources.ApplyResources(this.lblBatteryStatus, "lblBatteryStatus");
            this.lblBatteryStatus.Name = "lblBatteryStatus";
            // 
            // lblBatteryLevel
            // 
            resources.ApplyResources(this.lblBatteryLevel, "lblBatteryLevel");
            this.lblBatteryLevel.Name = "lblBatteryLevel";
            // 
            // lblSyncStatus
            // 
            resources.ApplyResources(this.lblSyncStatus, "lblSyncStatus");
            this.lblSyncStatus.Name = "lblSyncStatus";
            // 
            // tabControlAAbReader
            // 
            this.tabControlAAbReader.Controls.Add(this.tabPageGeneral);
            this.tabControlAAbReader.Controls.Add(this.tabPageTriggers);
            this.tabControlAAbReader.Controls.Add(this.tabPageGroups);
            resources.ApplyResources(this.tabControlAAbReader, "tabControlAAbReader");
            this.tabControlAAbReader.Name = "tabControlAAbReader";
            this.tabControlAAbReader.SelectedIndex = 0;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.BackColor = System.Drawing.Color.White;
            this.tabPageGeneral.Controls.Add(this.groupBoxScheduler);
            this.tabPageGeneral.Controls.Add(this.groupBoxMagFields);
            this.tabPageGeneral.Controls.Add(this.groupBoxVisAudSettings);
            this.tabPageGeneral.Controls.Add(this.groupBoxStatus);
            this.tabPageGeneral.Controls.Add(this.groupBoxConfiguration);
            resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBoxScheduler
            // 
            this.groupBoxScheduler.Controls.Add(this.lblSchedulerInfo);
            this.groupBoxScheduler.Controls.Add(this.selectionControlScheduler);
            this.groupBoxScheduler.Controls.Add(this.lblScheduler);
            resources.ApplyResources(this.groupBoxScheduler, "groupBoxScheduler");
            this.groupBoxScheduler.Name = "groupBoxScheduler";
            this.groupBoxScheduler.TabStop = false;
            // 
            // groupBoxMagFields
            // 
            this.groupBoxMagFields.Controls.Add(this.lblMagFields);
            this.groupBoxMagFields.Controls.Add(this.selectionControlMagFields);
            resources.ApplyResources(this.groupBoxMagFields, "groupBoxMagFields");
            this.groupBoxMagFields.Name = "groupBoxMagFields";
            this.groupBoxMagFields.TabStop = false;
            // 
            // tabPageTriggers
            // 
            this.tabPageTriggers.Controls.Add(this.groupBoxTriggers);
            resources.ApplyResources(this.tabPageTriggers, "tabPageTriggers");
            this.tabPageTriggers.Name = "tabPageTriggers";
            this.tabPageTriggers.UseVisualStyleBackColor = true;
            // 
            // groupBoxTriggers
            // 
            resources.ApplyResources(this.groupBoxTriggers, "groupBoxTriggers");
            this.groupBoxTriggers.Name = "groupBoxTriggers";
            this.groupBoxTriggers.TabStop = false;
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
            this.groupBoxGroups.ExtValue = 0L;
            resources.ApplyResources(this.groupBoxGroups, "groupBoxGroups");
            this.groupBoxGroups.Name = "groupBoxGroups";
            this.groupBoxGroups.TabStop = false;
            // 
            // _pinExemptScheduleSelection
            // 
            this._pinExemptScheduleSelection.ClientComp = null;
            this._pinExemptScheduleSelection.DisableNewOption = false;
            this._pinExemptScheduleSelection.EnableGroupToolbar = true;
            this._pinExemptScheduleSelection.GlobalOnlyOverride = false;
            this._pinExemptScheduleSelection.GroupsEnabled = false;
            this._pinExemptScheduleSelection.GroupWhereClause = null;
            this._pinExemptScheduleSelection.Info = null;
            resources.ApplyResources(this._pinExemptScheduleSelection, "_pinExemptScheduleSelection");
            this._pinExemptScheduleSelection.Name = "_pinExemptScheduleSelection";
            this._pinExemptScheduleSelection.ObjectCountThreshold = 2500;
            this._pinExemptScheduleSelection.ObjectsEnabled = true;
            this._pinExemptScheduleSelection.ReadOnly = false;
            this._pinExemptScheduleSelection.SelectionColumns = null;
            this._pinExemptScheduleSelection.StaticDisplayList = null;
            this._pinExemptScheduleSelection.ValidPropertyList = new string[0];
            // 
            // ReaderEditControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlAAbReader);
            this.Name = "ReaderEditControl";
            ((System.ComponentModel.ISupportInitialize)(this.ReaderErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReaderBindingSource)).EndInit();
            this.groupBoxVisAudSettings.ResumeLayout(false);
            this.groupBoxVisAudSettings.PerformLayout();
            this.groupBoxConfiguration.ResumeLayout(false);
            this.groupBoxConfiguration.PerformLayout();
            this.groupBoxStatus.ResumeLayout(false);
            this.groupBoxStatus.PerformLayout();
            this.tabControlAAbReader.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.groupBoxScheduler.ResumeLayout(false);
            this.groupBoxMagFields.ResumeLayout(false);
            this.tabPageTriggers.ResumeLayout(false);
            this.tabPageGroups.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ErrorProvider ReaderErrorProvider;
        private System.Windows.Forms.HelpProvider ReaderErrorHelpProvider;
        private System.Windows.Forms.BindingSource ReaderBindingSource;
        private System.Windows.Forms.ToolTip ReaderToolTip;
        private System.Windows.Forms.TabControl tabControlAAbReader;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.TabPage tabPageTriggers;
        private System.Windows.Forms.GroupBox groupBoxConfiguration;
        private System.Windows.Forms.GroupBox groupBoxTriggers;
        private System.Windows.Forms.Label lblReaderType;
        private System.Windows.Forms.TextBox textBoxSerialNumber;
        private System.Windows.Forms.Label lblSerialNumber;
        private System.Windows.Forms.CheckBox chkBoxOnline;
        private System.Windows.Forms.TextBox textBoxFirmwareVersion;
        private System.Windows.Forms.Label lblFirmwareVersion;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.TabPage tabPageGroups;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxGroups;
        private System.Windows.Forms.Label lblAccessPointType;
        private System.Windows.Forms.TextBox textBoxAccessPointType;
        private System.Windows.Forms.TextBox textBoxReaderType;
        private System.Windows.Forms.GroupBox groupBoxStatus;
        private System.Windows.Forms.Label imageBattery;
        private System.Windows.Forms.TextBox txtboxLCTTime;
        private System.Windows.Forms.Label lblLCTTime;
        private System.Windows.Forms.TextBox txtBoxBatStatus;
        private System.Windows.Forms.Label lblBatteryStatus;
        private System.Windows.Forms.TextBox txtBoxBatteryLevel;
        private System.Windows.Forms.Label lblBatteryLevel;
        private System.Windows.Forms.TextBox txtBoxSyncStatus;
        private System.Windows.Forms.Label lblSyncStatus;
        private System.Windows.Forms.Label lblBatteryPercent;
        private System.Windows.Forms.CheckBox checkBoxFirmwareTamper;
        private System.Windows.Forms.GroupBox groupBoxVisAudSettings;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox chkBoxVisFeedback;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox chkBoxAudIndicators;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox chkBoxVisIndicators;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox chkBoxAudFeedback;
        private System.Windows.Forms.Label lblAwakeTime;
        private System.Windows.Forms.GroupBox groupBoxScheduler;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectionControlScheduler;
        private System.Windows.Forms.Label lblScheduler;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textboxAwakeTime;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxLowBattery;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxJrnlOnlineSyncMessages;
        private System.Windows.Forms.GroupBox groupBoxMagFields;
        private System.Windows.Forms.Label lblMagFields;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectionControlMagFields;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxAESEncryption;
        private System.Windows.Forms.Label lblAESEncryptionKey;
        private System.Windows.Forms.Label lblSchedulerInfo;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxDeleteProvisioningDataWhenDisabled;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxPinRequiredWhenDefined;
        private System.Windows.Forms.Label lblPinExemptSchedule;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl _pinExemptScheduleSelection;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectionControlPinExemptSchedule;
    }
}
