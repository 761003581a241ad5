namespace LanneDex.NextGen.Client.ClientComponents.IStarUltraACMBoardComponent
{
    partial class IStarUltraIPACMBoardEditControl
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IStarUltraIPACMBoardEditControl));
            this.IStarUltraIPACMBoardToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tabPageIPACMStatus = new System.Windows.Forms.TabPage();
            this.labelIPACMHighLatencyAlarm = new System.Windows.Forms.Label();
            this.labelReportedIPAddress = new System.Windows.Forms.Label();
            this.labelIPACMFirmwareVersion = new System.Windows.Forms.Label();
            this.labelIPACMCommunicationStatus = new System.Windows.Forms.Label();
            this.textBoxHighLatencyAlarmStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.iStarUltraIPACMBoardBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.textBoxReportedIPAddress = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxFirmwareVersion = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxCommunicationStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.buttonConvertToIPACMv2 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.Button();
            this.groupBoxOptions = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.checkBoxRJ45 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.labelConversionText = new System.Windows.Forms.Label();
            this.tabControlUltraAcm.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.tabPageOutputs.SuspendLayout();
            this.tabPageTriggers.SuspendLayout();
            this.tabPageIPACMStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iStarUltraIPACMBoardBindingSource)).BeginInit();
            this.groupBoxOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlUltraAcm
            // 
            this.tabControlUltraAcm.Controls.Add(this.tabPageIPACMStatus);
            this.tabControlUltraAcm.Controls.SetChildIndex(this.tabPageWiegand, 0);
            this.tabControlUltraAcm.Controls.SetChildIndex(this.tabPageOutputs, 0);
            this.tabControlUltraAcm.Controls.SetChildIndex(this.tabPageInputs, 0);
            this.tabControlUltraAcm.Controls.SetChildIndex(this.tabPageStatus, 0);
            this.tabControlUltraAcm.Controls.SetChildIndex(this.tabPageIPACMStatus, 0);
            this.tabControlUltraAcm.Controls.SetChildIndex(this.tabPageTriggers, 0);
            this.tabControlUltraAcm.Controls.SetChildIndex(this.tabPageRS485, 0);
            this.tabControlUltraAcm.Controls.SetChildIndex(this.tabPageGeneral, 0);
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.groupBoxOptions);
            this.tabPageGeneral.Controls.SetChildIndex(this.groupBoxOptions, 0);
            // 
            // checkBoxDisableOfflineMode
            // 
            resources.ApplyResources(this.checkBoxDisableOfflineMode, "checkBoxDisableOfflineMode");
            // 
            // checkBoxUseDHCP
            // 
            resources.ApplyResources(this.checkBoxUseDHCP, "checkBoxUseDHCP");
            this.checkBoxUseDHCP.CheckedChanged += new System.EventHandler(this.checkBoxUseDHCP_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            // 
            // textBoxPoEInstalled
            // 
            resources.ApplyResources(this.textBoxPoEInstalled, "textBoxPoEInstalled");
            // 
            // tabPageIPACMStatus
            // 
            this.tabPageIPACMStatus.Controls.Add(this.labelIPACMHighLatencyAlarm);
            this.tabPageIPACMStatus.Controls.Add(this.labelReportedIPAddress);
            this.tabPageIPACMStatus.Controls.Add(this.labelIPACMFirmwareVersion);
            this.tabPageIPACMStatus.Controls.Add(this.labelIPACMCommunicationStatus);
            this.tabPageIPACMStatus.Controls.Add(this.textBoxHighLatencyAlarmStatus);
            this.tabPageIPACMStatus.Controls.Add(this.textBoxReportedIPAddress);
            this.tabPageIPACMStatus.Controls.Add(this.textBoxFirmwareVersion);
            this.tabPageIPACMStatus.Controls.Add(this.textBoxCommunicationStatus);
            resources.ApplyResources(this.tabPageIPACMStatus, "tabPageIPACMStatus");
            this.tabPageIPACMStatus.Name = "tabPageIPACMStatus";
            this.tabPageIPACMStatus.UseVisualStyleBackColor = true;
            // 
            // labelIPACMHighLatencyAlarm
            // 
            resources.ApplyResources(this.labelIPACMHighLatencyAlarm, "labelIPACMHighLatencyAlarm");
            this.labelIPACMHighLatencyAlarm.Name = "labelIPACMHighLatencyAlarm";
            // 
            // labelReportedIPAddress
            // 
            resources.ApplyResources(this.labelReportedIPAddress, "labelReportedIPAddress");
            this.labelReportedIPAddress.Name = "labelReportedIPAddress";
            // 
            // labelIPACMFirmwareVersion
            // 
            resources.ApplyResources(this.labelIPACMFirmwareVersion, "labelIPACMFirmwareVersion");
            this.labelIPACMFirmwareVersion.Name = "labelIPACMFirmwareVersion";
            // 
            // labelIPACMCommunicationStatus
            // 
            resources.ApplyResources(this.labelIPACMCommunicationStatus, "labelIPACMCommunicationStatus");
            this.labelIPACMCommunicationStatus.Name = "labelIPACMCommunicationStatus";
            // 
            // textBoxHighLatencyAlarmStatus
            // 
            this.textBoxHighLatencyAlarmStatus.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.iStarUltraIPACMBoardBindingSource, "IPACMLatencyAlarm", true));
            resources.ApplyResources(this.textBoxHighLatencyAlarmStatus, "textBoxHighLatencyAlarmStatus");
            this.textBoxHighLatencyAlarmStatus.Name = "textBoxHighLatencyAlarmStatus";
            this.textBoxHighLatencyAlarmStatus.ReadOnly = true;
            // 
            // textBoxReportedIPAddress
            // 
            this.textBoxReportedIPAddress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.iStarUltraIPACMBoardBindingSource, "ReportedIPAddress", true));
            resources.ApplyResources(this.textBoxReportedIPAddress, "textBoxReportedIPAddress");
            this.textBoxReportedIPAddress.Name = "textBoxReportedIPAddress";
            this.textBoxReportedIPAddress.ReadOnly = true;
            // 
            // textBoxFirmwareVersion
            // 
            this.textBoxFirmwareVersion.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.iStarUltraIPACMBoardBindingSource, "Processor1VersionStatus", true));
            resources.ApplyResources(this.textBoxFirmwareVersion, "textBoxFirmwareVersion");
            this.textBoxFirmwareVersion.Name = "textBoxFirmwareVersion";
            this.textBoxFirmwareVersion.ReadOnly = true;
            // 
            // textBoxCommunicationStatus
            // 
            this.textBoxCommunicationStatus.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.iStarUltraIPACMBoardBindingSource, "Processor1CommOkStatus", true));
            resources.ApplyResources(this.textBoxCommunicationStatus, "textBoxCommunicationStatus");
            this.textBoxCommunicationStatus.Name = "textBoxCommunicationStatus";
            this.textBoxCommunicationStatus.ReadOnly = true;
            // 
            // buttonConvertToIPACMv2
            // 
            resources.ApplyResources(this.buttonConvertToIPACMv2, "buttonConvertToIPACMv2");
            this.buttonConvertToIPACMv2.Name = "buttonConvertToIPACMv2";
            this.buttonConvertToIPACMv2.UseVisualStyleBackColor = true;
            this.buttonConvertToIPACMv2.Click += new System.EventHandler(this.UpgradeIPACMBoard_Click);
            // 
            // groupBoxOptions
            // 
            this.groupBoxOptions.Controls.Add(this.checkBoxRJ45);
            this.groupBoxOptions.Controls.Add(this.labelConversionText);
            this.groupBoxOptions.Controls.Add(this.buttonConvertToIPACMv2);
            this.groupBoxOptions.ExtValue = 0L;
            resources.ApplyResources(this.groupBoxOptions, "groupBoxOptions");
            this.groupBoxOptions.Name = "groupBoxOptions";
            this.groupBoxOptions.TabStop = false;
            // 
            // checkBoxRJ45
            // 
            resources.ApplyResources(this.checkBoxRJ45, "checkBoxRJ45");
            this.checkBoxRJ45.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.iStarUltraIPACMBoardBindingSource, "RJ45Enabled", true));
            this.checkBoxRJ45.Name = "checkBoxRJ45";
            this.checkBoxRJ45.ReadOnlyProperty = false;
            this.checkBoxRJ45.CheckedChanged += new System.EventHandler(this.checkBoxRJ45_CheckedChanged);
            // 
            // labelConversionText
            // 
            resources.ApplyResources(this.labelConversionText, "labelConversionText");
            this.labelConversionText.Name = "labelConversionText";
            // 
            // IStarUltraIPACMBoardEditControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "IStarUltraIPACMBoardEditControl";
            this.tabControlUltraAcm.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.tabPageOutputs.ResumeLayout(false);
            this.tabPageTriggers.ResumeLayout(false);
            this.tabPageIPACMStatus.ResumeLayout(false);
            this.tabPageIPACMStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iStarUltraIPACMBoardBindingSource)).EndInit();
            this.groupBoxOptions.ResumeLayout(false);
            this.groupBoxOptions.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
