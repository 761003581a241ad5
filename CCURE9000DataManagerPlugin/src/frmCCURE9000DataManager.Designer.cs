namespace CCURE9000DataManagerPlugin
{
    public partial class frmCCURE9000DataManager : global::System.Windows.Forms.Form
    {
        private global::System.ComponentModel.IContainer components;

        // Form overrides dispose to clean up the component list.
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
        
        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            lblStatus = new global::System.Windows.Forms.Label();
            _btnDefaults = new global::System.Windows.Forms.Button();
            _btnDefaults.Click += new global::System.EventHandler(btnDefaults_Click);
            _btnOK = new global::System.Windows.Forms.Button();
            _btnOK.Click += new global::System.EventHandler(btnOK_Click);
            _btnTestConnect = new global::System.Windows.Forms.Button();
            _btnTestConnect.Click += new global::System.EventHandler(btnTestConnect_Click);
            _Label1 = new global::System.Windows.Forms.Label();
            _txtServerIP = new global::System.Windows.Forms.TextBox();
            _txtCCUREPath = new global::System.Windows.Forms.TextBox();
            _Label2 = new global::System.Windows.Forms.Label();
            _Label3 = new global::System.Windows.Forms.Label();
            _nudJournalHours = new global::System.Windows.Forms.NumericUpDown();
            _chkTriggerDoorAdmitStatusChanges = new global::System.Windows.Forms.CheckBox();
            _txtAdditionalUDFForBadge = new global::System.Windows.Forms.TextBox();
            _Label4 = new global::System.Windows.Forms.Label();
            _chkUseCHUID = new global::System.Windows.Forms.CheckBox();
            _chkMapVisitorFields = new global::System.Windows.Forms.CheckBox();
            _chkUsePersonnelTypeForCompany = new global::System.Windows.Forms.CheckBox();
            _txtReaderfilter = new global::System.Windows.Forms.TextBox();
            _lblReaderFilter = new global::System.Windows.Forms.Label();
            _txtDoorFilter = new global::System.Windows.Forms.TextBox();
            _lblDoorFilter = new global::System.Windows.Forms.Label();
            _txtClearanceGroup = new global::System.Windows.Forms.TextBox();
            _lblClearence = new global::System.Windows.Forms.Label();
            _cboDefaultClearanceRole = new global::System.Windows.Forms.ComboBox();
            _chkIgnoreDisabledPersonnel = new global::System.Windows.Forms.CheckBox();
            _chkNoImages = new global::System.Windows.Forms.CheckBox();
            _chkEnableSQLImport = new global::System.Windows.Forms.CheckBox();
            _chkEnableSQLImport.CheckedChanged += new global::System.EventHandler(chkEnableInnometricsImport_CheckedChanged);
            _cboPartialSyncImport = new global::System.Windows.Forms.ComboBox();
            _cboFullSyncImport = new global::System.Windows.Forms.ComboBox();
            _Label7 = new global::System.Windows.Forms.Label();
            _Label8 = new global::System.Windows.Forms.Label();
            _txtPelvevelFieldToMap = new global::System.Windows.Forms.TextBox();
            _Label9 = new global::System.Windows.Forms.Label();
            _CtlCustomFields1 = new DataManagerBase.ctlCustomFields();
            _chkLoopGroupsForReaders = new global::System.Windows.Forms.CheckBox();
            _chkEnablePagination = new global::System.Windows.Forms.CheckBox();
            _chkEnablePagination.CheckedChanged += new global::System.EventHandler(chkEnablePagination_CheckedChanged);
            _nudPaginationSize = new global::System.Windows.Forms.NumericUpDown();
            _chkSubscribeJournalEvents = new global::System.Windows.Forms.CheckBox();
            _chkVerboseJournalLog = new global::System.Windows.Forms.CheckBox();
            _nudMinJournalHours = new global::System.Windows.Forms.NumericUpDown();
            _Label5 = new global::System.Windows.Forms.Label();
            ((global::System.ComponentModel.ISupportInitialize)_nudJournalHours).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)_nudPaginationSize).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)_nudMinJournalHours).BeginInit();
            SuspendLayout();
            // 
            // lblStatus
            // 
            lblStatus.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
            lblStatus.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            lblStatus.Location = new global::System.Drawing.Point(0, 505);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new global::System.Drawing.Size(724, 42);
            lblStatus.TabIndex = 44;
            lblStatus.Text = "Status";
            // 
            // _btnDefaults
            // 
            _btnDefaults.Anchor = (global::System.Windows.Forms.AnchorStyles)(global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left);
            _btnDefaults.Location = new global::System.Drawing.Point(102, 469);
            _btnDefaults.Name = "btnDefaults";
            _btnDefaults.Size = new global::System.Drawing.Size(63, 33);
            _btnDefaults.TabIndex = 48;
            _btnDefaults.Text = "Defaults";
            _btnDefaults.UseVisualStyleBackColor = true;
            // 
            // _btnOK
            // 
            _btnOK.Anchor = (global::System.Windows.Forms.AnchorStyles)(global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left);
            _btnOK.Location = new global::System.Drawing.Point(173, 469);
            _btnOK.Name = "btnOK";
            _btnOK.Size = new global::System.Drawing.Size(103, 33);
            _btnOK.TabIndex = 47;
            _btnOK.Text = "OK";
            _btnOK.UseVisualStyleBackColor = true;
            // 
            // _btnTestConnect
            // 
            _btnTestConnect.Anchor = (global::System.Windows.Forms.AnchorStyles)(global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left);
            _btnTestConnect.Location = new global::System.Drawing.Point(9, 469);
            _btnTestConnect.Name = "btnTestConnect";
            _btnTestConnect.Size = new global::System.Drawing.Size(87, 33);
            _btnTestConnect.TabIndex = 46;
            _btnTestConnect.Text = "Test Connect";
            _btnTestConnect.UseVisualStyleBackColor = true;
            // 
            // _Label1
            // 
            _Label1.AutoSize = true;
            _Label1.Location = new global::System.Drawing.Point(24, 26);
            _Label1.Name = "Label1";
            _Label1.Size = new global::System.Drawing.Size(51, 13);
            _Label1.TabIndex = 49;
            _Label1.Text = "Server IP";
            // 
            // _txtServerIP
            // 
            _txtServerIP.Location = new global::System.Drawing.Point(81, 23);
            _txtServerIP.Name = "txtServerIP";
            _txtServerIP.Size = new global::System.Drawing.Size(621, 20);
            _txtServerIP.TabIndex = 50;
            // 
            // _txtCCUREPath
            // 
            _txtCCUREPath.Location = new global::System.Drawing.Point(81, 49);
            _txtCCUREPath.Name = "txtCCUREPath";
            _txtCCUREPath.Size = new global::System.Drawing.Size(621, 20);
            _txtCCUREPath.TabIndex = 55;
            // 
            // _Label2
            // 
            _Label2.AutoSize = true;
            _Label2.Location = new global::System.Drawing.Point(6, 52);
            _Label2.Name = "Label2";
            _Label2.Size = new global::System.Drawing.Size(69, 13);
            _Label2.TabIndex = 54;
            _Label2.Text = "CCURE Path";
            // 
            // _Label3
            // 
            _Label3.AutoSize = true;
            _Label3.Location = new global::System.Drawing.Point(20, 269);
            _Label3.Name = "Label3";
            _Label3.Size = new global::System.Drawing.Size(182, 13);
            _Label3.TabIndex = 56;
            _Label3.Text = "Max # Hours to Pull Journal Activities";
            // 
            // _nudJournalHours
            // 
            _nudJournalHours.Location = new global::System.Drawing.Point(221, 266);
            _nudJournalHours.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            _nudJournalHours.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            _nudJournalHours.Name = "nudJournalHours";
            _nudJournalHours.Size = new global::System.Drawing.Size(103, 20);
            _nudJournalHours.TabIndex = 57;
            _nudJournalHours.Value = new decimal(new int[] { 24, 0, 0, 0 });
            // 
            // _chkTriggerDoorAdmitStatusChanges
            // 
            _chkTriggerDoorAdmitStatusChanges.AutoSize = true;
            _chkTriggerDoorAdmitStatusChanges.Location = new global::System.Drawing.Point(20, 89);
            _chkTriggerDoorAdmitStatusChanges.Name = "chkTriggerDoorAdmitStatusChanges";
            _chkTriggerDoorAdmitStatusChanges.Size = new global::System.Drawing.Size(189, 17);
            _chkTriggerDoorAdmitStatusChanges.TabIndex = 58;
            _chkTriggerDoorAdmitStatusChanges.Text = "Trigger Door AdmitStatus Changes";
            _chkTriggerDoorAdmitStatusChanges.UseVisualStyleBackColor = true;
            // 
            // _txtAdditionalUDFForBadge
            // 
            _txtAdditionalUDFForBadge.Location = new global::System.Drawing.Point(165, 311);
            _txtAdditionalUDFForBadge.Name = "txtAdditionalUDFForBadge";
            _txtAdditionalUDFForBadge.Size = new global::System.Drawing.Size(159, 20);
            _txtAdditionalUDFForBadge.TabIndex = 60;
            // 
            // _Label4
            // 
            _Label4.AutoSize = true;
            _Label4.Location = new global::System.Drawing.Point(20, 314);
            _Label4.Name = "Label4";
            _Label4.Size = new global::System.Drawing.Size(127, 13);
            _Label4.TabIndex = 59;
            _Label4.Text = "Additional UDF for Badge";
            // 
            // _chkUseCHUID
            // 
            _chkUseCHUID.AutoSize = true;
            _chkUseCHUID.Location = new global::System.Drawing.Point(20, 111);
            _chkUseCHUID.Name = "chkUseCHUID";
            _chkUseCHUID.Size = new global::System.Drawing.Size(142, 17);
            _chkUseCHUID.TabIndex = 63;
            _chkUseCHUID.Text = "Use CHUID Badge Data";
            _chkUseCHUID.UseVisualStyleBackColor = true;
            // 
            // _chkMapVisitorFields
            // 
            _chkMapVisitorFields.AutoSize = true;
            _chkMapVisitorFields.Location = new global::System.Drawing.Point(20, 155);
            _chkMapVisitorFields.Name = "chkMapVisitorFields";
            _chkMapVisitorFields.Size = new global::System.Drawing.Size(148, 17);
            _chkMapVisitorFields.TabIndex = 64;
            _chkMapVisitorFields.Text = "Map CCURE Visitor Fields";
            _chkMapVisitorFields.UseVisualStyleBackColor = true;
            // 
            // _chkUsePersonnelTypeForCompany
            // 
            _chkUsePersonnelTypeForCompany.AutoSize = true;
            _chkUsePersonnelTypeForCompany.Location = new global::System.Drawing.Point(20, 133);
            _chkUsePersonnelTypeForCompany.Name = "chkUsePersonnelTypeForCompany";
            _chkUsePersonnelTypeForCompany.Size = new global::System.Drawing.Size(181, 17);
            _chkUsePersonnelTypeForCompany.TabIndex = 65;
            _chkUsePersonnelTypeForCompany.Text = "Use PersonnelType for Company";
            _chkUsePersonnelTypeForCompany.UseVisualStyleBackColor = true;
            // 
            // _txtReaderfilter
            // 
            _txtReaderfilter.Location = new global::System.Drawing.Point(518, 266);
            _txtReaderfilter.Name = "txtReaderfilter";
            _txtReaderfilter.Size = new global::System.Drawing.Size(159, 20);
            _txtReaderfilter.TabIndex = 69;
            // 
            // _lblReaderFilter
            // 
            _lblReaderFilter.AutoSize = true;
            _lblReaderFilter.Location = new global::System.Drawing.Point(367, 266);
            _lblReaderFilter.Name = "lblReaderFilter";
            _lblReaderFilter.Size = new global::System.Drawing.Size(149, 13);
            _lblReaderFilter.TabIndex = 68;
            _lblReaderFilter.Text = "Filter Readers with Name Only";
            // 
            // _txtDoorFilter
            // 
            _txtDoorFilter.Location = new global::System.Drawing.Point(518, 236);
            _txtDoorFilter.Name = "txtDoorFilter";
            _txtDoorFilter.Size = new global::System.Drawing.Size(159, 20);
            _txtDoorFilter.TabIndex = 67;
            // 
            // _lblDoorFilter
            // 
            _lblDoorFilter.AutoSize = true;
            _lblDoorFilter.Location = new global::System.Drawing.Point(367, 239);
            _lblDoorFilter.Name = "lblDoorFilter";
            _lblDoorFilter.Size = new global::System.Drawing.Size(137, 13);
            _lblDoorFilter.TabIndex = 66;
            _lblDoorFilter.Text = "Filter Doors with Name Only";
            // 
            // _txtClearanceGroup
            // 
            _txtClearanceGroup.Location = new global::System.Drawing.Point(370, 92);
            _txtClearanceGroup.Name = "txtClearanceGroup";
            _txtClearanceGroup.Size = new global::System.Drawing.Size(159, 20);
            _txtClearanceGroup.TabIndex = 71;
            // 
            // _lblClearence
            // 
            _lblClearence.AutoSize = true;
            _lblClearence.Location = new global::System.Drawing.Point(367, 76);
            _lblClearence.Name = "lblClearence";
            _lblClearence.Size = new global::System.Drawing.Size(143, 13);
            _lblClearence.TabIndex = 70;
            _lblClearence.Text = "Set Clearance Group to Role";
            // 
            // _cboDefaultClearanceRole
            // 
            _cboDefaultClearanceRole.FormattingEnabled = true;
            _cboDefaultClearanceRole.Location = new global::System.Drawing.Point(544, 92);
            _cboDefaultClearanceRole.Name = "cboDefaultClearanceRole";
            _cboDefaultClearanceRole.Size = new global::System.Drawing.Size(121, 21);
            _cboDefaultClearanceRole.TabIndex = 72;
            // 
            // _chkIgnoreDisabledPersonnel
            // 
            _chkIgnoreDisabledPersonnel.AutoSize = true;
            _chkIgnoreDisabledPersonnel.Location = new global::System.Drawing.Point(20, 177);
            _chkIgnoreDisabledPersonnel.Name = "chkIgnoreDisabledPersonnel";
            _chkIgnoreDisabledPersonnel.Size = new global::System.Drawing.Size(150, 17);
            _chkIgnoreDisabledPersonnel.TabIndex = 75;
            _chkIgnoreDisabledPersonnel.Text = "Ignore Disabled Personnel";
            _chkIgnoreDisabledPersonnel.UseVisualStyleBackColor = true;
            // 
            // _chkNoImages
            // 
            _chkNoImages.AutoSize = true;
            _chkNoImages.Location = new global::System.Drawing.Point(20, 199);
            _chkNoImages.Name = "chkNoImages";
            _chkNoImages.Size = new global::System.Drawing.Size(77, 17);
            _chkNoImages.TabIndex = 76;
            _chkNoImages.Text = "No Images";
            _chkNoImages.UseVisualStyleBackColor = true;
            // 
            // _chkEnableSQLImport
            // 
            _chkEnableSQLImport.AutoSize = true;
            _chkEnableSQLImport.Location = new global::System.Drawing.Point(370, 127);
            _chkEnableSQLImport.Name = "chkEnableSQLImport";
            _chkEnableSQLImport.Size = new global::System.Drawing.Size(148, 17);
            _chkEnableSQLImport.TabIndex = 77;
            _chkEnableSQLImport.Text = "Enable Pelvevel Import";
            _chkEnableSQLImport.UseVisualStyleBackColor = true;
            // 
            // _cboPartialSyncImport
            // 
            _cboPartialSyncImport.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            _cboPartialSyncImport.FormattingEnabled = true;
            _cboPartialSyncImport.Location = new global::System.Drawing.Point(518, 176);
            _cboPartialSyncImport.Name = "cboPartialSyncImport";
            _cboPartialSyncImport.Size = new global::System.Drawing.Size(159, 21);
            _cboPartialSyncImport.TabIndex = 78;
            // 
            // _cboFullSyncImport
            // 
            _cboFullSyncImport.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            _cboFullSyncImport.FormattingEnabled = true;
            _cboFullSyncImport.Location = new global::System.Drawing.Point(518, 202);
            _cboFullSyncImport.Name = "cboFullSyncImport";
            _cboFullSyncImport.Size = new global::System.Drawing.Size(159, 21);
            _cboFullSyncImport.TabIndex = 79;
            // 
            // _Label7
            // 
            _Label7.AutoSize = true;
            _Label7.Location = new global::System.Drawing.Point(367, 179);
            _Label7.Name = "Label7";
            _Label7.Size = new global::System.Drawing.Size(95, 13);
            _Label7.TabIndex = 80;
            _Label7.Text = "Partial Sync Import";
            // 
            // _Label8
            // 
            _Label8.AutoSize = true;
            _Label8.Location = new global::System.Drawing.Point(367, 205);
            _Label8.Name = "Label8";
            _Label8.Size = new global::System.Drawing.Size(82, 13);
            _Label8.TabIndex = 81;
            _Label8.Text = "Full Sync Import";
            // 
            // _txtPelvevelFieldToMap
            // 
            _txtPelvevelFieldToMap.Location = new global::System.Drawing.Point(518, 150);
            _txtPelvevelFieldToMap.Name = "txtPelvevelFieldToMap";
            _txtPelvevelFieldToMap.Size = new global::System.Drawing.Size(159, 20);
            _txtPelvevelFieldToMap.TabIndex = 84;
            // 
            // _Label9
            // 
            _Label9.AutoSize = true;
            _Label9.Location = new global::System.Drawing.Point(367, 153);
            _Label9.Name = "Label9";
            _Label9.Size = new global::System.Drawing.Size(86, 13);
            _Label9.TabIndex = 83;
            _Label9.Text = "Pelvevel Field";
            // 
            // _CtlCustomFields1
            // 
            _CtlCustomFields1.Anchor = (global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) | global::System.Windows.Forms.AnchorStyles.Left) | global::System.Windows.Forms.AnchorStyles.Right);
            _CtlCustomFields1.Location = new global::System.Drawing.Point(12, 330);
            _CtlCustomFields1.Name = "CtlCustomFields1";
            _CtlCustomFields1.Size = new global::System.Drawing.Size(665, 133);
            _CtlCustomFields1.TabIndex = 130;
            // 
            // _chkLoopGroupsForReaders
            // 
            _chkLoopGroupsForReaders.AutoSize = true;
            _chkLoopGroupsForReaders.Location = new global::System.Drawing.Point(370, 296);
            _chkLoopGroupsForReaders.Name = "chkLoopGroupsForReaders";
            _chkLoopGroupsForReaders.Size = new global::System.Drawing.Size(105, 17);
            _chkLoopGroupsForReaders.TabIndex = 131;
            _chkLoopGroupsForReaders.Text = "Split Group Sync";
            _chkLoopGroupsForReaders.UseVisualStyleBackColor = true;
            // 
            // _chkEnablePagination
            // 
            _chkEnablePagination.AutoSize = true;
            _chkEnablePagination.Location = new global::System.Drawing.Point(20, 221);
            _chkEnablePagination.Name = "chkEnablePagination";
            _chkEnablePagination.Size = new global::System.Drawing.Size(195, 17);
            _chkEnablePagination.TabIndex = 132;
            _chkEnablePagination.Text = "Enable Data Pagination (Page Size)";
            _chkEnablePagination.UseVisualStyleBackColor = true;
            // 
            // _nudPaginationSize
            // 
            _nudPaginationSize.Location = new global::System.Drawing.Point(221, 218);
            _nudPaginationSize.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            _nudPaginationSize.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            _nudPaginationSize.Name = "nudPaginationSize";
            _nudPaginationSize.Size = new global::System.Drawing.Size(103, 20);
            _nudPaginationSize.TabIndex = 134;
            _nudPaginationSize.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            // 
            // _chkSubscribeJournalEvents
            // 
            _chkSubscribeJournalEvents.AutoSize = true;
            _chkSubscribeJournalEvents.Location = new global::System.Drawing.Point(20, 243);
            _chkSubscribeJournalEvents.Name = "chkSubscribeJournalEvents";
            _chkSubscribeJournalEvents.Size = new global::System.Drawing.Size(158, 17);
            _chkSubscribeJournalEvents.TabIndex = 136;
            _chkSubscribeJournalEvents.Text = "Subscribe to Journal Events";
            _chkSubscribeJournalEvents.UseVisualStyleBackColor = true;
            // 
            // _chkVerboseJournalLog
            // 
            _chkVerboseJournalLog.AutoSize = true;
            _chkVerboseJournalLog.Location = new global::System.Drawing.Point(221, 244);
            _chkVerboseJournalLog.Name = "chkVerboseJournalLog";
            _chkVerboseJournalLog.Size = new global::System.Drawing.Size(123, 17);
            _chkVerboseJournalLog.TabIndex = 137;
            _chkVerboseJournalLog.Text = "Verbose Journal Log";
            _chkVerboseJournalLog.UseVisualStyleBackColor = true;
            // 
            // _nudMinJournalHours
            // 
            _nudMinJournalHours.Location = new global::System.Drawing.Point(221, 288);
            _nudMinJournalHours.Maximum = new decimal(new int[] { 24, 0, 0, 0 });
            _nudMinJournalHours.Name = "nudMinJournalHours";
            _nudMinJournalHours.Size = new global::System.Drawing.Size(103, 20);
            _nudMinJournalHours.TabIndex = 139;
            // 
            // _Label5
            // 
            _Label5.AutoSize = true;
            _Label5.Location = new global::System.Drawing.Point(20, 291);
            _Label5.Name = "Label5";
            _Label5.Size = new global::System.Drawing.Size(179, 13);
            _Label5.TabIndex = 138;
            _Label5.Text = "Min # Hours to Pull Journal Activities";
            // 
            // frmCCURE9000DataManager
            // 
            AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new global::System.Drawing.Size(724, 547);
            Controls.Add(_nudMinJournalHours);
            Controls.Add(_Label5);
            Controls.Add(_chkVerboseJournalLog);
            Controls.Add(_chkSubscribeJournalEvents);
            Controls.Add(_nudPaginationSize);
            Controls.Add(_chkEnablePagination);
            Controls.Add(_chkLoopGroupsForReaders);
            Controls.Add(_CtlCustomFields1);
            Controls.Add(_txtPelvevelFieldToMap);
            Controls.Add(_Label9);
            Controls.Add(_Label8);
            Controls.Add(_Label7);
            Controls.Add(_cboFullSyncImport);
            Controls.Add(_cboPartialSyncImport);
            Controls.Add(_chkEnableSQLImport);
            Controls.Add(_chkNoImages);
            Controls.Add(_chkIgnoreDisabledPersonnel);
            Controls.Add(_cboDefaultClearanceRole);
            Controls.Add(_txtClearanceGroup);
            Controls.Add(_lblClearence);
            Controls.Add(_txtReaderfilter);
            Controls.Add(_lblReaderFilter);
            Controls.Add(_txtDoorFilter);
            Controls.Add(_lblDoorFilter);
            Controls.Add(_chkUsePersonnelTypeForCompany);
            Controls.Add(_chkMapVisitorFields);
            Controls.Add(_chkUseCHUID);
            Controls.Add(_txtAdditionalUDFForBadge);
            Controls.Add(_Label4);
            Controls.Add(_chkTriggerDoorAdmitStatusChanges);
            Controls.Add(_nudJournalHours);
            Controls.Add(_Label3);
            Controls.Add(_txtCCUREPath);
            Controls.Add(_Label2);
            Controls.Add(_txtServerIP);
            Controls.Add(_Label1);
            Controls.Add(_btnDefaults);
            Controls.Add(_btnOK);
            Controls.Add(_btnTestConnect);
            Controls.Add(lblStatus);
            MinimumSize = new global::System.Drawing.Size(728, 302);
            Name = "frmCCURE9000DataManager";
            ShowIcon = false;
            Text = "CCURE 9000 Data Manager Setup";
            ((global::System.ComponentModel.ISupportInitialize)_nudJournalHours).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)_nudPaginationSize).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)_nudMinJournalHours).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private global::System.Windows.Forms.Button _btnDefaults;
        private global::System.Windows.Forms.Button _btnOK;
        private global::System.Windows.Forms.Button _btnTestConnect;
        private global::System.Windows.Forms.Label _Label1;
        private global::System.Windows.Forms.TextBox _txtServerIP;
        private global::System.Windows.Forms.TextBox _txtCCUREPath;
        private global::System.Windows.Forms.Label _Label2;
        private global::System.Windows.Forms.Label _Label3;
        private global::System.Windows.Forms.NumericUpDown _nudJournalHours;
        private global::System.Windows.Forms.CheckBox _chkTriggerDoorAdmitStatusChanges;
        private global::System.Windows.Forms.TextBox _txtAdditionalUDFForBadge;
        private global::System.Windows.Forms.Label _Label4;
        private global::System.Windows.Forms.CheckBox _chkUseCHUID;
        private global::System.Windows.Forms.CheckBox _chkMapVisitorFields;
        private global::System.Windows.Forms.CheckBox _chkUsePersonnelTypeForCompany;
        private global::System.Windows.Forms.TextBox _txtReaderfilter;
        private global::System.Windows.Forms.Label _lblReaderFilter;
        private global::System.Windows.Forms.TextBox _txtDoorFilter;
        private global::System.Windows.Forms.Label _lblDoorFilter;
        private global::System.Windows.Forms.TextBox _txtClearanceGroup;
        private global::System.Windows.Forms.Label _lblClearence;
        private global::System.Windows.Forms.ComboBox _cboDefaultClearanceRole;
        private global::System.Windows.Forms.CheckBox _chkIgnoreDisabledPersonnel;
        private global::System.Windows.Forms.CheckBox _chkNoImages;
        private global::System.Windows.Forms.CheckBox _chkEnableSQLImport;
        private global::System.Windows.Forms.ComboBox _cboPartialSyncImport;
        private global::System.Windows.Forms.ComboBox _cboFullSyncImport;
        private global::System.Windows.Forms.Label _Label7;
        private global::System.Windows.Forms.Label _Label8;
        private global::System.Windows.Forms.TextBox _txtPelvevelFieldToMap;
        private global::System.Windows.Forms.Label _Label9;
        private global::DataManagerBase.ctlCustomFields _CtlCustomFields1;
        private global::System.Windows.Forms.CheckBox _chkLoopGroupsForReaders;
        private global::System.Windows.Forms.CheckBox _chkEnablePagination;
        private global::System.Windows.Forms.NumericUpDown _nudPaginationSize;
        private global::System.Windows.Forms.CheckBox _chkSubscribeJournalEvents;
        private global::System.Windows.Forms.CheckBox _chkVerboseJournalLog;
        private global::System.Windows.Forms.NumericUpDown _nudMinJournalHours;
        private global::System.Windows.Forms.Label _Label5;

        internal virtual global::System.Windows.Forms.Label lblStatus { get; set; }

        internal virtual global::System.Windows.Forms.Button btnDefaults
        {
            get { return _btnDefaults; }
            set
            {
                if (_btnDefaults != null)
                    _btnDefaults.Click -= btnDefaults_Click;
                _btnDefaults = value;
                if (_btnDefaults != null)
                    _btnDefaults.Click += btnDefaults_Click;
            }
        }

        internal virtual global::System.Windows.Forms.Button btnOK
        {
            get { return _btnOK; }
            set
            {
                if (_btnOK != null)
                    _btnOK.Click -= btnOK_Click;
                _btnOK = value;
                if (_btnOK != null)
                    _btnOK.Click += btnOK_Click;
            }
        }

        internal virtual global::System.Windows.Forms.Button btnTestConnect
        {
            get { return _btnTestConnect; }
            set
            {
                if (_btnTestConnect != null)
                    _btnTestConnect.Click -= btnTestConnect_Click;
                _btnTestConnect = value;
                if (_btnTestConnect != null)
                    _btnTestConnect.Click += btnTestConnect_Click;
            }
        }

        internal virtual global::System.Windows.Forms.Label Label1 { get { return _Label1; } set { _Label1 = value; } }
        internal virtual global::System.Windows.Forms.TextBox txtServerIP { get { return _txtServerIP; } set { _txtServerIP = value; } }
        internal virtual global::System.Windows.Forms.TextBox txtCCUREPath { get { return _txtCCUREPath; } set { _txtCCUREPath = value; } }
        internal virtual global::System.Windows.Forms.Label Label2 { get { return _Label2; } set { _Label2 = value; } }
        internal virtual global::System.Windows.Forms.Label Label3 { get { return _Label3; } set { _Label3 = value; } }
        internal virtual global::System.Windows.Forms.NumericUpDown nudJournalHours { get { return _nudJournalHours; } set { _nudJournalHours = value; } }
        internal virtual global::System.Windows.Forms.CheckBox chkTriggerDoorAdmitStatusChanges { get { return _chkTriggerDoorAdmitStatusChanges; } set { _chkTriggerDoorAdmitStatusChanges = value; } }
        internal virtual global::System.Windows.Forms.TextBox txtAdditionalUDFForBadge { get { return _txtAdditionalUDFForBadge; } set { _txtAdditionalUDFForBadge = value; } }
        internal virtual global::System.Windows.Forms.Label Label4 { get { return _Label4; } set { _Label4 = value; } }
        internal virtual global::System.Windows.Forms.CheckBox chkUseCHUID { get { return _chkUseCHUID; } set { _chkUseCHUID = value; } }
        internal virtual global::System.Windows.Forms.CheckBox chkMapVisitorFields { get { return _chkMapVisitorFields; } set { _chkMapVisitorFields = value; } }
        internal virtual global::System.Windows.Forms.CheckBox chkUsePersonnelTypeForCompany { get { return _chkUsePersonnelTypeForCompany; } set { _chkUsePersonnelTypeForCompany = value; } }
        internal virtual global::System.Windows.Forms.TextBox txtReaderfilter { get { return _txtReaderfilter; } set { _txtReaderfilter = value; } }
        internal virtual global::System.Windows.Forms.Label lblReaderFilter { get { return _lblReaderFilter; } set { _lblReaderFilter = value; } }
        internal virtual global::System.Windows.Forms.TextBox txtDoorFilter { get { return _txtDoorFilter; } set { _txtDoorFilter = value; } }
        internal virtual global::System.Windows.Forms.Label lblDoorFilter { get { return _lblDoorFilter; } set { _lblDoorFilter = value; } }
        internal virtual global::System.Windows.Forms.TextBox txtClearanceGroup { get { return _txtClearanceGroup; } set { _txtClearanceGroup = value; } }
        internal virtual global::System.Windows.Forms.Label lblClearence { get { return _lblClearence; } set { _lblClearence = value; } }
        internal virtual global::System.Windows.Forms.ComboBox cboDefaultClearanceRole { get { return _cboDefaultClearanceRole; } set { _cboDefaultClearanceRole = value; } }
        internal virtual global::System.Windows.Forms.CheckBox chkIgnoreDisabledPersonnel { get { return _chkIgnoreDisabledPersonnel; } set { _chkIgnoreDisabledPersonnel = value; } }
        internal virtual global::System.Windows.Forms.CheckBox chkNoImages { get { return _chkNoImages; } set { _chkNoImages = value; } }

        internal virtual global::System.Windows.Forms.CheckBox chkEnableSQLImport
        {
            get { return _chkEnableSQLImport; }
            set
            {
                if (_chkEnableSQLImport != null)
                    _chkEnableSQLImport.CheckedChanged -= chkEnableInnometricsImport_CheckedChanged;
                _chkEnableSQLImport = value;
                if (_chkEnableSQLImport != null)
                    _chkEnableSQLImport.CheckedChanged += chkEnableInnometricsImport_CheckedChanged;
            }
        }

        internal virtual global::System.Windows.Forms.ComboBox cboPartialSyncImport { get { return _cboPartialSyncImport; } set { _cboPartialSyncImport = value; } }
        internal virtual global::System.Windows.Forms.ComboBox cboFullSyncImport { get { return _cboFullSyncImport; } set { _cboFullSyncImport = value; } }
        internal virtual global::System.Windows.Forms.Label Label7 { get { return _Label7; } set { _Label7 = value; } }
        internal virtual global::System.Windows.Forms.Label Label8 { get { return _Label8; } set { _Label8 = value; } }
        internal virtual global::System.Windows.Forms.TextBox txtPelvevelFieldToMap { get { return _txtPelvevelFieldToMap; } set { _txtPelvevelFieldToMap = value; } }
        internal virtual global::System.Windows.Forms.Label Label9 { get { return _Label9; } set { _Label9 = value; } }
        internal virtual global::DataManagerBase.ctlCustomFields CtlCustomFields1 { get { return _CtlCustomFields1; } set { _CtlCustomFields1 = value; } }
        internal virtual global::System.Windows.Forms.CheckBox chkLoopGroupsForReaders { get { return _chkLoopGroupsForReaders; } set { _chkLoopGroupsForReaders = value; } }

        internal virtual global::System.Windows.Forms.CheckBox chkEnablePagination
        {
            get { return _chkEnablePagination; }
            set
            {
                if (_chkEnablePagination != null)
                    _chkEnablePagination.CheckedChanged -= chkEnablePagination_CheckedChanged;
                _chkEnablePagination = value;
                if (_chkEnablePagination != null)
                    _chkEnablePagination.CheckedChanged += chkEnablePagination_CheckedChanged;
            }
        }

        internal virtual global::System.Windows.Forms.NumericUpDown nudPaginationSize { get { return _nudPaginationSize; } set { _nudPaginationSize = value; } }
        internal virtual global::System.Windows.Forms.CheckBox chkSubscribeJournalEvents { get { return _chkSubscribeJournalEvents; } set { _chkSubscribeJournalEvents = value; } }
        internal virtual global::System.Windows.Forms.CheckBox chkVerboseJournalLog { get { return _chkVerboseJournalLog; } set { _chkVerboseJournalLog = value; } }
        internal virtual global::System.Windows.Forms.NumericUpDown nudMinJournalHours { get { return _nudMinJournalHours; } set { _nudMinJournalHours = value; } }
        internal virtual global::System.Windows.Forms.Label Label5 { get { return _Label5; } set { _Label5 = value; } }
    }
}
