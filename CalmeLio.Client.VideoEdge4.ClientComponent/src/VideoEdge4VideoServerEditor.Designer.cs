namespace CalmeLio.Client.VideoEdge4.ClientComponent
{
    partial class VideoEdge4VideoServerEditor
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoEdge4VideoServerEditor));
            this.openConfigBtn = new System.Windows.Forms.Button();
            this.tabPageAlarm = new System.Windows.Forms.TabPage();
            this.importCameraBtn1 = new System.Windows.Forms.Button();
            this.SecureConnectionCheckBox = new System.Windows.Forms.CheckBox();
            this.IsWanChkBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.videoServerErrorProvider)).BeginInit();
            this.generalTabPage.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.videoServerBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pollPeriodNumUpDn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commFailDelayNumUpDn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.remotePortNUpdn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.livePortNUpdn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.alarmPortNUpdn)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ssNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mmNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hhNumericUpDown)).BeginInit();
            this.videoServerTabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // alarmPortLbl
            // 
            this.videoServerHelpProvider.SetShowHelp(this.alarmPortLbl, ((bool)(resources.GetObject("alarmPortLbl.ShowHelp"))));
            // 
            // remotePortLbl
            // 
            this.videoServerHelpProvider.SetShowHelp(this.remotePortLbl, ((bool)(resources.GetObject("remotePortLbl.ShowHelp"))));
            // 
            // livePortLbl
            // 
            this.videoServerHelpProvider.SetShowHelp(this.livePortLbl, ((bool)(resources.GetObject("livePortLbl.ShowHelp"))));
            // 
            // ipAddressLbl
            // 
            resources.ApplyResources(this.ipAddressLbl, "ipAddressLbl");
            this.videoServerHelpProvider.SetShowHelp(this.ipAddressLbl, ((bool)(resources.GetObject("ipAddressLbl.ShowHelp"))));
            // 
            // leftToolStripPanel
            // 
            this.videoServerHelpProvider.SetShowHelp(this.leftToolStripPanel, ((bool)(resources.GetObject("leftToolStripPanel.ShowHelp"))));
            // 
            // rightToolStripPanel
            // 
            this.videoServerHelpProvider.SetShowHelp(this.rightToolStripPanel, ((bool)(resources.GetObject("rightToolStripPanel.ShowHelp"))));
            // 
            // bottomToolStripPanel
            // 
            this.videoServerHelpProvider.SetShowHelp(this.bottomToolStripPanel, ((bool)(resources.GetObject("bottomToolStripPanel.ShowHelp"))));
            // 
            // generalTabPage
            // 
            this.generalTabPage.Controls.Add(this.importCameraBtn1);
            resources.ApplyResources(this.generalTabPage, "generalTabPage");
            this.generalTabPage.Controls.SetChildIndex(this.importCameraBtn, 0);
            this.generalTabPage.Controls.SetChildIndex(this.importCameraBtn1, 0);
            this.generalTabPage.Controls.SetChildIndex(this.groupBox2, 0);
            this.generalTabPage.Controls.SetChildIndex(this.groupBox4, 0);
            this.generalTabPage.Controls.SetChildIndex(this.onlineCheckBox, 0);
            this.generalTabPage.Controls.SetChildIndex(this.groupBox1, 0);
            this.generalTabPage.Controls.SetChildIndex(this.connectServerBtn, 0);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            // 
            // importCameraBtn
            // 
            resources.ApplyResources(this.importCameraBtn, "importCameraBtn");
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.IsWanChkBox);
            this.groupBox2.Controls.Add(this.SecureConnectionCheckBox);
            this.groupBox2.Controls.Add(this.openConfigBtn);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.SetChildIndex(this.openConfigBtn, 0);
            this.groupBox2.Controls.SetChildIndex(this.alarmPortNUpdn, 0);
            this.groupBox2.Controls.SetChildIndex(this.livePortNUpdn, 0);
            this.groupBox2.Controls.SetChildIndex(this.alarmPortLbl, 0);
            this.groupBox2.Controls.SetChildIndex(this.remotePortLbl, 0);
            this.groupBox2.Controls.SetChildIndex(this.livePortLbl, 0);
            this.groupBox2.Controls.SetChildIndex(this.domainLbl, 0);
            this.groupBox2.Controls.SetChildIndex(this.userNameLbl, 0);
            this.groupBox2.Controls.SetChildIndex(this.IPAddress, 0);
            this.groupBox2.Controls.SetChildIndex(this.passwordLbl, 0);
            this.groupBox2.Controls.SetChildIndex(this.domainTxtBox, 0);
            this.groupBox2.Controls.SetChildIndex(this.remotePortNUpdn, 0);
            this.groupBox2.Controls.SetChildIndex(this.userNameTxtBox, 0);
            this.groupBox2.Controls.SetChildIndex(this.passwordTxtBox, 0);
            this.groupBox2.Controls.SetChildIndex(this.ipAddressLbl, 0);
            this.groupBox2.Controls.SetChildIndex(this.reenterPasswordTextBox, 0);
            this.groupBox2.Controls.SetChildIndex(this.label10, 0);
            this.groupBox2.Controls.SetChildIndex(this.SecureConnectionCheckBox, 0);
            this.groupBox2.Controls.SetChildIndex(this.IsWanChkBox, 0);
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            // 
            // videoServerBindingSource
            // 
            this.videoServerBindingSource.DataSource = typeof(CalmeLio.Common.VideoEdge4.Objects.VideoEdge4VideoServer);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            // 
            // IPAddress
            // 
            resources.ApplyResources(this.IPAddress, "IPAddress");
            // 
            // pollPeriodNumUpDn
            // 
            resources.ApplyResources(this.pollPeriodNumUpDn, "pollPeriodNumUpDn");
            // 
            // commFailDelayNumUpDn
            // 
            resources.ApplyResources(this.commFailDelayNumUpDn, "commFailDelayNumUpDn");
            // 
            // remotePortNUpdn
            // 
            this.remotePortNUpdn.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.remotePortNUpdn.Value = new decimal(new int[] {
            80,
            0,
            0,
            0});
            // 
            // livePortNUpdn
            // 
            this.livePortNUpdn.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.livePortNUpdn.Value = new decimal(new int[] {
            554,
            0,
            0,
            0});
            // 
            // alarmPortNUpdn
            // 
            resources.ApplyResources(this.alarmPortNUpdn, "alarmPortNUpdn");
            // 
            // onlineCheckBox
            // 
            this.onlineCheckBox.Checked = true;
            this.onlineCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.onlineCheckBox, "onlineCheckBox");
            // 
            // passwordTxtBox
            // 
            resources.ApplyResources(this.passwordTxtBox, "passwordTxtBox");
            // 
            // userNameTxtBox
            // 
            resources.ApplyResources(this.userNameTxtBox, "userNameTxtBox");
            // 
            // domainTxtBox
            // 
            resources.ApplyResources(this.domainTxtBox, "domainTxtBox");
            // 
            // passwordLbl
            // 
            resources.ApplyResources(this.passwordLbl, "passwordLbl");
            // 
            // userNameLbl
            // 
            resources.ApplyResources(this.userNameLbl, "userNameLbl");
            // 
            // domainLbl
            // 
            resources.ApplyResources(this.domainLbl, "domainLbl");
            // 
            // recordRateComboBox
            // 
            resources.ApplyResources(this.recordRateComboBox, "recordRateComboBox");
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            // 
            // reenterPasswordTextBox
            // 
            resources.ApplyResources(this.reenterPasswordTextBox, "reenterPasswordTextBox");
            // 
            // protocolLabel
            // 
            resources.ApplyResources(this.protocolLabel, "protocolLabel");
            this.videoServerHelpProvider.SetShowHelp(this.protocolLabel, ((bool)(resources.GetObject("protocolLabel.ShowHelp"))));
            // 
            // timeZoneSelectionControl
            // 
            this.videoServerHelpProvider.SetShowHelp(this.timeZoneSelectionControl, ((bool)(resources.GetObject("timeZoneSelectionControl.ShowHelp"))));
            this.timeZoneSelectionControl.ValidPropertyList = new string[] {
        "TimeSyncAtTimeSpan",
        "PartitionKey",
        "MonitorState",
        "CommFailEventKey",
        "TimeZoneKey",
        "VideoProtocolEnum",
        "DecodedPassword",
        "ParentObjectID",
        "ParentObjectType",
        "ObjectID",
        "Name",
        "Description",
        "GUID",
        "Protected",
        "PartitionID",
        "LastModifiedTime",
        "LastModifiedByID",
        "Template",
        "Enabled",
        "FolderID",
        "IPAddress",
        "LivePort",
        "RemotePort",
        "AlarmPort",
        "TimeZoneID",
        "VideoProtocol",
        "Domain",
        "UserID",
        "Password",
        "IPVirtualMode",
        "CommFailEventID",
        "PollPeriod",
        "CommFailDelay",
        "IsAdjustFrameRate",
        "CodecType",
        "Online",
        "TimeSync",
        "TimeSyncAt",
        "AlarmRecordRate",
        "AlarmType",
        "Commloss",
        "CommRestore",
        "VideoServerAlarm",
        "AdjustFrameRate",
        "ObjectKey",
        "PermissionKeys",
        "Property",
        "State",
        "Container",
        "MarkForDeletion",
        "ContextId",
        "ApplicationServer",
        "Aggregate",
        "ClassType",
        "TypeFullName",
        "Tag",
        "ChangedProperties",
        "ChangedPropertyDictionary",
        "DeletedProperties",
        "DeletedPropertyDictionary",
        "NotificationKey",
        "NotificationObject",
        "OptimizedObject",
        "RoutingInfo",
        "ExtendedType",
        "IsSecureConnection"};
            // 
            // alarmsPage
            // 
            this.videoServerHelpProvider.SetShowHelp(this.alarmsPage, ((bool)(resources.GetObject("alarmsPage.ShowHelp"))));
            resources.ApplyResources(this.alarmsPage, "alarmsPage");
            // 
            // videoServerTabControl
            // 
            this.videoServerTabControl.Controls.Add(this.tabPageAlarm);
            resources.ApplyResources(this.videoServerTabControl, "videoServerTabControl");
            this.videoServerTabControl.Controls.SetChildIndex(this.tabPageAlarm, 0);
            this.videoServerTabControl.Controls.SetChildIndex(this.alarmsPage, 0);
            this.videoServerTabControl.Controls.SetChildIndex(this.generalTabPage, 0);
            // 
            // connectServerBtn
            // 
            resources.ApplyResources(this.connectServerBtn, "connectServerBtn");
            this.videoServerHelpProvider.SetShowHelp(this.connectServerBtn, ((bool)(resources.GetObject("connectServerBtn.ShowHelp"))));
            this.connectServerBtn.Click += new System.EventHandler(this.connectServerBtn_Click);
            // 
            // openConfigBtn
            // 
            resources.ApplyResources(this.openConfigBtn, "openConfigBtn");
            this.openConfigBtn.Name = "openConfigBtn";
            this.videoServerHelpProvider.SetShowHelp(this.openConfigBtn, ((bool)(resources.GetObject("openConfigBtn.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.openConfigBtn, resources.GetString("openConfigBtn.ToolTip"));
            this.openConfigBtn.UseVisualStyleBackColor = true;
            this.openConfigBtn.Click += new System.EventHandler(this.openConfigBtn_Click);
            // 
            // tabPageAlarm
            // 
            resources.ApplyResources(this.tabPageAlarm, "tabPageAlarm");
            this.tabPageAlarm.Name = "tabPageAlarm";
            this.videoServerHelpProvider.SetShowHelp(this.tabPageAlarm, ((bool)(resources.GetObject("tabPageAlarm.ShowHelp"))));
            this.tabPageAlarm.UseVisualStyleBackColor = true;
            // 
            // importCameraBtn1
            // 
            resources.ApplyResources(this.importCameraBtn1, "importCameraBtn1");
            this.importCameraBtn1.Name = "importCameraBtn1";
            this.videoServerHelpProvider.SetShowHelp(this.importCameraBtn1, ((bool)(resources.GetObject("importCameraBtn1.ShowHelp"))));
            this.importCameraBtn1.UseVisualStyleBackColor = true;
            this.importCameraBtn1.Click += new System.EventHandler(this.importCameraBtn1_Click);
            // 
            // SecureConnectionCheckBox
            // 
            resources.ApplyResources(this.SecureConnectionCheckBox, "SecureConnectionCheckBox");
            this.SecureConnectionCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.SecureConnectionCheckBox.Name = "SecureConnectionCheckBox";
            this.SecureConnectionCheckBox.UseVisualStyleBackColor = false;
            this.SecureConnectionCheckBox.CheckedChanged += new System.EventHandler(this.SecureConnection_CheckedChanged);
            // 
            // IsWanChkBox
            // 
            resources.ApplyResources(this.IsWanChkBox, "IsWanChkBox");
            this.IsWanChkBox.Name = "IsWanChkBox";
            this.IsWanChkBox.UseVisualStyleBackColor = true;
            this.IsWanChkBox.CheckedChanged += new System.EventHandler(this.IsWan_CheckedChanged);
            // 
            // VideoEdge4VideoServerEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "VideoEdge4VideoServerEditor";
            this.videoServerHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Load += new System.EventHandler(this.VideoEdge4VideoServerEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.videoServerErrorProvider)).EndInit();
            this.generalTabPage.ResumeLayout(false);
            this.generalTabPage.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.videoServerBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pollPeriodNumUpDn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commFailDelayNumUpDn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.remotePortNUpdn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.livePortNUpdn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.alarmPortNUpdn)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ssNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mmNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hhNumericUpDown)).EndInit();
            this.videoServerTabControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button openConfigBtn;
        private System.Windows.Forms.TabPage tabPageAlarm;
        private System.Windows.Forms.Button importCameraBtn1;
        private System.Windows.Forms.CheckBox SecureConnectionCheckBox;
        private System.Windows.Forms.CheckBox IsWanChkBox;
    }
}
