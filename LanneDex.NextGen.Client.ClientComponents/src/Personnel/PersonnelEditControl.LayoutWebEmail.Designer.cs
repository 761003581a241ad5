namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    partial class PersonnelEditControl
    {
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PersonnelEditControl));
            resources.ApplyResources(this.columnTriggerSchedule, "columnTriggerSchedule");
            this.columnTriggerSchedule.IsTemplate = false;
            this.columnTriggerSchedule.LocalOnly = false;
            this.columnTriggerSchedule.Name = "columnTriggerSchedule";
            this.columnTriggerSchedule.NoFilter = false;
            this.columnTriggerSchedule.ObjectType = null;
            this.columnTriggerSchedule.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.columnTriggerSchedule.SelectionColumns = null;
            this.columnTriggerSchedule.ValidProperties = null;
            this.columnTriggerSchedule.WhereArgs = null;
            this.columnTriggerSchedule.WhereClause = "";
            this.columnTriggerTimeZone.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.SelectionControl;
            this.columnTriggerTimeZone.EnableGroupButton = true;
            this.columnTriggerTimeZone.EnableNewButton = false;
            this.columnTriggerTimeZone.GlobalOnlyOverride = false;
            this.columnTriggerTimeZone.GroupWhereClause = "";
            resources.ApplyResources(this.columnTriggerTimeZone, "columnTriggerTimeZone");
            this.columnTriggerTimeZone.IsTemplate = false;
            this.columnTriggerTimeZone.LocalOnly = false;
            this.columnTriggerTimeZone.Name = "columnTriggerTimeZone";
            this.columnTriggerTimeZone.NoFilter = false;
            this.columnTriggerTimeZone.ObjectType = null;
            this.columnTriggerTimeZone.ReadOnly = true;
            this.columnTriggerTimeZone.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.columnTriggerTimeZone.SelectionColumns = null;
            this.columnTriggerTimeZone.ValidProperties = null;
            this.columnTriggerTimeZone.WhereArgs = null;
            this.columnTriggerTimeZone.WhereClause = "";
            //
            // tabPageWebEmail
            //
            this.tabPageWebEmail.Controls.Add(this.gbMobilePhoneOptions);
            this.tabPageWebEmail.Controls.Add(this.gbEmail);
            resources.ApplyResources(this.tabPageWebEmail, "tabPageWebEmail");
            this.tabPageWebEmail.Name = "tabPageWebEmail";
            PersonnelHelpProvider.SetShowHelp(this.tabPageWebEmail, ((bool)(resources.GetObject("tabPageWebEmail.ShowHelp"))));
            this.tabPageWebEmail.UseVisualStyleBackColor = true;
            //
            // gbMobilePhoneOptions
            //
            this.gbMobilePhoneOptions.Controls.Add(this.cbRegisterWithCloud);
            this.gbMobilePhoneOptions.Controls.Add(this.lblNote);
            this.gbMobilePhoneOptions.Controls.Add(this.lblDoor2);
            this.gbMobilePhoneOptions.Controls.Add(this.selectionControlDoor2);
            this.gbMobilePhoneOptions.Controls.Add(this.lblDoor1);
            this.gbMobilePhoneOptions.Controls.Add(this.selectionControlDoor1);
            this.gbMobilePhoneOptions.Controls.Add(this.checkBoxEnableMobileKey);
            this.gbMobilePhoneOptions.Controls.Add(this.checkBoxEnableMobileAlert);
            this.gbMobilePhoneOptions.Controls.Add(this.checkBoxEnableBLE);
            this.gbMobilePhoneOptions.Controls.Add(this.textBoxEnrollmentStatus);
            this.gbMobilePhoneOptions.Controls.Add(this.lblEnrollStatus);
            resources.ApplyResources(this.gbMobilePhoneOptions, "gbMobilePhoneOptions");
            this.gbMobilePhoneOptions.Name = "gbMobilePhoneOptions";
            PersonnelHelpProvider.SetShowHelp(this.gbMobilePhoneOptions, ((bool)(resources.GetObject("gbMobilePhoneOptions.ShowHelp"))));
            this.gbMobilePhoneOptions.TabStop = false;
            //
            // cbRegisterWithCloud
            //
            this.cbRegisterWithCloud.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.PersonnelBindingSource, "RegisterWithCloud", true));
            resources.ApplyResources(this.cbRegisterWithCloud, "cbRegisterWithCloud");
            this.cbRegisterWithCloud.Name = "cbRegisterWithCloud";
            this.cbRegisterWithCloud.ReadOnlyProperty = false;
            PersonnelHelpProvider.SetShowHelp(this.cbRegisterWithCloud, ((bool)(resources.GetObject("cbRegisterWithCloud.ShowHelp"))));
            this.cbRegisterWithCloud.CheckedChanged += new System.EventHandler(this.CloudStatusChanged);
            //
            // lblNote
            //
            resources.ApplyResources(this.lblNote, "lblNote");
            this.lblNote.Name = "lblNote";
            PersonnelHelpProvider.SetShowHelp(this.lblNote, ((bool)(resources.GetObject("lblNote.ShowHelp"))));
            //
            // lblDoor2
            //
            resources.ApplyResources(this.lblDoor2, "lblDoor2");
            this.lblDoor2.Name = "lblDoor2";
            PersonnelHelpProvider.SetShowHelp(this.lblDoor2, ((bool)(resources.GetObject("lblDoor2.ShowHelp"))));
            //
            // selectionControlDoor2
            //
            this.selectionControlDoor2.ClientComp = null;
            this.selectionControlDoor2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.PersonnelBindingSource, "MobileKeyDoor2", true));
            this.selectionControlDoor2.DisableNewOption = false;
            resources.ApplyResources(this.selectionControlDoor2, "selectionControlDoor2");
            this.selectionControlDoor2.EnableGroupToolbar = true;
            this.selectionControlDoor2.GlobalOnlyOverride = false;
            this.selectionControlDoor2.GroupsEnabled = false;
            this.selectionControlDoor2.GroupWhereClause = null;
            this.selectionControlDoor2.Info = null;
            this.selectionControlDoor2.Name = "selectionControlDoor2";
            this.selectionControlDoor2.ObjectCountThreshold = 2500;
            this.selectionControlDoor2.ObjectsEnabled = true;
            this.selectionControlDoor2.ReadOnly = false;
            this.selectionControlDoor2.SelectionColumns = null;
            PersonnelHelpProvider.SetShowHelp(this.selectionControlDoor2, ((bool)(resources.GetObject("selectionControlDoor2.ShowHelp"))));
            this.selectionControlDoor2.StaticDisplayList = null;
            this.PersonnelToolTip.SetToolTip(this.selectionControlDoor2, resources.GetString("selectionControlDoor2.ToolTip"));
            this.selectionControlDoor2.ValidPropertyList = new string[] {};
            this.selectionControlDoor2.SelectionPressedHandler += new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl.SelectionControlPressed(this.selectionControlDoor2_SelectionPressedHandler);
            //
            // lblDoor1
            //
            resources.ApplyResources(this.lblDoor1, "lblDoor1");
            this.lblDoor1.Name = "lblDoor1";
            PersonnelHelpProvider.SetShowHelp(this.lblDoor1, ((bool)(resources.GetObject("lblDoor1.ShowHelp"))));
            //
            // selectionControlDoor1
            //
            this.selectionControlDoor1.ClientComp = null;
            this.selectionControlDoor1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.PersonnelBindingSource, "MobileKeyDoor1", true));
            this.selectionControlDoor1.DisableNewOption = false;
            resources.ApplyResources(this.selectionControlDoor1, "selectionControlDoor1");
            this.selectionControlDoor1.EnableGroupToolbar = true;
            this.selectionControlDoor1.GlobalOnlyOverride = false;
            this.selectionControlDoor1.GroupsEnabled = false;
            this.selectionControlDoor1.GroupWhereClause = null;
            this.selectionControlDoor1.Info = null;
            this.selectionControlDoor1.Name = "selectionControlDoor1";
            this.selectionControlDoor1.ObjectCountThreshold = 2500;
            this.selectionControlDoor1.ObjectsEnabled = true;
            this.selectionControlDoor1.ReadOnly = false;
            this.selectionControlDoor1.SelectionColumns = null;
            PersonnelHelpProvider.SetShowHelp(this.selectionControlDoor1, ((bool)(resources.GetObject("selectionControlDoor1.ShowHelp"))));
            this.selectionControlDoor1.StaticDisplayList = null;
            this.PersonnelToolTip.SetToolTip(this.selectionControlDoor1, resources.GetString("selectionControlDoor1.ToolTip"));
            this.selectionControlDoor1.ValidPropertyList = new string[] {};
            this.selectionControlDoor1.SelectionPressedHandler += new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl.SelectionControlPressed(this.selectionControlDoor1_SelectionPressedHandler);
            //
            // checkBoxEnableMobileKey
            //
            resources.ApplyResources(this.checkBoxEnableMobileKey, "checkBoxEnableMobileKey");
            this.checkBoxEnableMobileKey.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.PersonnelBindingSource, "EnableMobileKey", true));
            this.checkBoxEnableMobileKey.Name = "checkBoxEnableMobileKey";
            this.checkBoxEnableMobileKey.ReadOnlyProperty = false;
            PersonnelHelpProvider.SetShowHelp(this.checkBoxEnableMobileKey, ((bool)(resources.GetObject("checkBoxEnableMobileKey.ShowHelp"))));
            this.checkBoxEnableMobileKey.UseVisualStyleBackColor = true;
            this.checkBoxEnableMobileKey.CheckedChanged += new System.EventHandler(this.checkBoxEnableMobileKey_CheckedChanged);
            //
            // checkBoxEnableMobileAlert
            //
            resources.ApplyResources(this.checkBoxEnableMobileAlert, "checkBoxEnableMobileAlert");
            this.checkBoxEnableMobileAlert.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.PersonnelBindingSource, "EnableMobileAlert", true));
            this.checkBoxEnableMobileAlert.Name = "checkBoxEnableMobileAlert";
            this.checkBoxEnableMobileAlert.ReadOnlyProperty = false;
            PersonnelHelpProvider.SetShowHelp(this.checkBoxEnableMobileAlert, ((bool)(resources.GetObject("checkBoxEnableMobileAlert.ShowHelp"))));
            this.checkBoxEnableMobileAlert.UseVisualStyleBackColor = true;
            this.checkBoxEnableMobileAlert.CheckedChanged += new System.EventHandler(this.CloudStatusChanged);
            //
            // checkBoxEnableBLE
            //
            this.checkBoxEnableBLE.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.PersonnelBindingSource, "EnableForBLE", true));
            resources.ApplyResources(this.checkBoxEnableBLE, "checkBoxEnableBLE");
            this.checkBoxEnableBLE.Name = "checkBoxEnableBLE";
            this.checkBoxEnableBLE.ReadOnlyProperty = false;
            PersonnelHelpProvider.SetShowHelp(this.checkBoxEnableBLE, ((bool)(resources.GetObject("checkBoxEnableBLE.ShowHelp"))));
            this.checkBoxEnableBLE.CheckedChanged += new System.EventHandler(this.CloudStatusChanged);
            //
            // textBoxEnrollmentStatus
            //
            this.textBoxEnrollmentStatus.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.PersonnelBindingSource, "MobileEnrollmentStatusWithDate", true));
            resources.ApplyResources(this.textBoxEnrollmentStatus, "textBoxEnrollmentStatus");
            this.textBoxEnrollmentStatus.Name = "textBoxEnrollmentStatus";
            this.textBoxEnrollmentStatus.ReadOnly = true;
            PersonnelHelpProvider.SetShowHelp(this.textBoxEnrollmentStatus, ((bool)(resources.GetObject("textBoxEnrollmentStatus.ShowHelp"))));
            this.textBoxEnrollmentStatus.TabStop = false;
            //
            // lblEnrollStatus
            //
            resources.ApplyResources(this.lblEnrollStatus, "lblEnrollStatus");
            this.lblEnrollStatus.Name = "lblEnrollStatus";
            PersonnelHelpProvider.SetShowHelp(this.lblEnrollStatus, ((bool)(resources.GetObject("lblEnrollStatus.ShowHelp"))));
            //
            // gbEmail
            //
            this.gbEmail.Controls.Add(this.checkBoxCanSubmitRequests);
            this.gbEmail.Controls.Add(this.checkBoxCanApproveRequests);
            this.gbEmail.Controls.Add(this.checkBoxCanHostVisits);
            this.gbEmail.Controls.Add(this.textBoxWindowsPrincipal);
            this.gbEmail.Controls.Add(this.labelWindowsPrincipal);
            this.gbEmail.Controls.Add(this.textBoxEmailAddress);
            this.gbEmail.Controls.Add(this.labelEmailAddress);
            resources.ApplyResources(this.gbEmail, "gbEmail");
            this.gbEmail.Name = "gbEmail";
            PersonnelHelpProvider.SetShowHelp(this.gbEmail, ((bool)(resources.GetObject("gbEmail.ShowHelp"))));
            this.gbEmail.TabStop = false;
            //
            // checkBoxCanSubmitRequests
            //
            this.checkBoxCanSubmitRequests.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.PersonnelBindingSource, "CanSubmitRequests", true));
            resources.ApplyResources(this.checkBoxCanSubmitRequests, "checkBoxCanSubmitRequests");
            this.checkBoxCanSubmitRequests.Name = "checkBoxCanSubmitRequests";
            this.checkBoxCanSubmitRequests.ReadOnlyProperty = false;
            PersonnelHelpProvider.SetShowHelp(this.checkBoxCanSubmitRequests, ((bool)(resources.GetObject("checkBoxCanSubmitRequests.ShowHelp"))));
            this.checkBoxCanSubmitRequests.UseVisualStyleBackColor = true;
            //
            // checkBoxCanApproveRequests
            //
            this.checkBoxCanApproveRequests.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.PersonnelBindingSource, "CanApproveRequests", true));
            resources.ApplyResources(this.checkBoxCanApproveRequests, "checkBoxCanApproveRequests");
            this.checkBoxCanApproveRequests.Name = "checkBoxCanApproveRequests";
            this.checkBoxCanApproveRequests.ReadOnlyProperty = false;
            PersonnelHelpProvider.SetShowHelp(this.checkBoxCanApproveRequests, ((bool)(resources.GetObject("checkBoxCanApproveRequests.ShowHelp"))));
            this.checkBoxCanApproveRequests.UseVisualStyleBackColor = true;
            //
            // checkBoxCanHostVisits
            //
            this.checkBoxCanHostVisits.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.PersonnelBindingSource, "CanHost", true));
            resources.ApplyResources(this.checkBoxCanHostVisits, "checkBoxCanHostVisits");
            this.checkBoxCanHostVisits.Name = "checkBoxCanHostVisits";
            this.checkBoxCanHostVisits.ReadOnlyProperty = false;
            PersonnelHelpProvider.SetShowHelp(this.checkBoxCanHostVisits, ((bool)(resources.GetObject("checkBoxCanHostVisits.ShowHelp"))));
            //
            // textBoxWindowsPrincipal
            //
            this.textBoxWindowsPrincipal.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxWindowsPrincipal.ControlChanged = true;
            this.textBoxWindowsPrincipal.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.PersonnelBindingSource, "WindowsPrincipal", true));
            resources.ApplyResources(this.textBoxWindowsPrincipal, "textBoxWindowsPrincipal");
            this.textBoxWindowsPrincipal.Name = "textBoxWindowsPrincipal";
            PersonnelHelpProvider.SetShowHelp(this.textBoxWindowsPrincipal, ((bool)(resources.GetObject("textBoxWindowsPrincipal.ShowHelp"))));
            //
            // labelWindowsPrincipal
            //
            resources.ApplyResources(this.labelWindowsPrincipal, "labelWindowsPrincipal");
            this.labelWindowsPrincipal.Name = "labelWindowsPrincipal";
            PersonnelHelpProvider.SetShowHelp(this.labelWindowsPrincipal, ((bool)(resources.GetObject("labelWindowsPrincipal.ShowHelp"))));
            //
            // textBoxEmailAddress
            //
            this.textBoxEmailAddress.ControlChanged = true;
            this.textBoxEmailAddress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.PersonnelBindingSource, "EmailAddress", true));
            resources.ApplyResources(this.textBoxEmailAddress, "textBoxEmailAddress");
            this.textBoxEmailAddress.Name = "textBoxEmailAddress";
            PersonnelHelpProvider.SetShowHelp(this.textBoxEmailAddress, ((bool)(resources.GetObject("textBoxEmailAddress.ShowHelp"))));
            //
            // labelEmailAddress
            //
            resources.ApplyResources(this.labelEmailAddress, "labelEmailAddress");
            this.labelEmailAddress.Name = "labelEmailAddress";
            PersonnelHelpProvider.SetShowHelp(this.labelEmailAddress, ((bool)(resources.GetObject("labelEmailAddress.ShowHelp"))));
            //
            // Description
            //
            resources.ApplyResources(this.Description, "Description");
            this.Description.Name = "Description";
            this.Description.ReadOnly = true;
            //
            // BiometricName
            //
            resources.ApplyResources(this.BiometricName, "BiometricName");
            this.BiometricName.Name = "BiometricName";
            //
            // PortraitName
            //
            resources.ApplyResources(this.PortraitName, "PortraitName");
            this.PortraitName.Name = "PortraitName";
            //
            // CardNum2
            //
            this.CardNum2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.CardNum2.Name = "CardNum2";
            //
            // CredentialId1
            //
            resources.ApplyResources(this.CredentialId1, "CredentialId1");
            this.CredentialId1.Name = "CredentialId1";
            this.CredentialId1.ReadOnly = true;
            //
            // CredentialId2
            //
            resources.ApplyResources(this.CredentialId2, "CredentialId2");
            this.CredentialId2.Name = "CredentialId2";
            this.CredentialId2.ReadOnly = true;
            //
            // CredentialId3
            //
            resources.ApplyResources(this.CredentialId3, "CredentialId3");
            this.CredentialId3.Name = "CredentialId3";
            this.CredentialId3.ReadOnly = true;
            //
            // CredentialId4
            //
            this.CredentialId4.Name = "CredentialId4";
            //
            // importDocumentFile
            //
            this.importDocumentFile.DefaultExt = "pdf";
            resources.ApplyResources(this.importDocumentFile, "importDocumentFile");
            this.importDocumentFile.FileOk += new System.ComponentModel.CancelEventHandler(this.importDocumentFile_FileOk);
            //
            // backgroundWorkerEmailUniqueness
            //
            this.backgroundWorkerEmailUniqueness.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerEmailUniqueness_DoWork);
            this.backgroundWorkerEmailUniqueness.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerEmailUniqueness_RunWorkerCompleted);
            //
            // timerWatchListBlink
            //
            this.timerWatchListBlink.Enabled = true;
            this.timerWatchListBlink.Interval = 300;
            this.timerWatchListBlink.Tick += new System.EventHandler(this.timerWatchListBlink_Tick);
            //
            // PersonnelEditControl
            //
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.personnelTabControl);
            this.Name = "PersonnelEditControl";
            PersonnelHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Load += new System.EventHandler(this.PersonnelEditControl_Load);
            this.Leave += new System.EventHandler(this.PersonnelEditControl_Leave);
            ((System.ComponentModel.ISupportInitialize)(this.PersonnelErrorProvider)).EndInit();
            this.personnelTabControl.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.tabPageGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PersonnelBindingSource)).EndInit();
            this.groupBoxIdScan.ResumeLayout(false);
            this.groupBoxEscortOptions.ResumeLayout(false);
            this.groupBoxPIN.ResumeLayout(false);
            this.groupBoxPIN.PerformLayout();
            this.groupBoxLastEdit.ResumeLayout(false);
            this.groupBoxLastEdit.PerformLayout();
            this.groupBoxOptions.ResumeLayout(false);
            this.tabPageCredentials.ResumeLayout(false);
            this.tabPageCredentials.PerformLayout();
            this.tabControlCredentialInfo.ResumeLayout(false);
            this.tabPageGeneralCredential.ResumeLayout(false);
            this.groupBoxExtendedCard.ResumeLayout(false);
            this.groupBoxExtendedCard.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CredentialBindingSource)).EndInit();
            this.groupBoxPINOnly.ResumeLayout(false);
            this.groupBoxPINOnly.PerformLayout();
            this.groupBoxMiscellaneous.ResumeLayout(false);
            this.groupBoxMiscellaneous.PerformLayout();
            this.groupBoxCredentialStatus.ResumeLayout(false);
            this.groupBoxCredentialStatus.PerformLayout();
            this.groupBoxStandardCard.ResumeLayout(false);
            this.groupBoxStandardCard.PerformLayout();
            this.tabPageUserDefinedFields.ResumeLayout(false);
            this.panelUdfEditorCards.ResumeLayout(false);
            this.panelUdfEditorCards.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCards)).EndInit();
            this.toolStripCards.ResumeLayout(false);
            this.toolStripCards.PerformLayout();
            this.tabPageClearance.ResumeLayout(false);
            this.groupBoxClearances.ResumeLayout(false);
            this.groupBoxClearances.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvClearances)).EndInit();
            this.toolStripClearance.ResumeLayout(false);
            this.toolStripClearance.PerformLayout();
            this.tabPageCustomer.ResumeLayout(false);
            this.groupBoxAdditionalFields.ResumeLayout(false);
            this.groupBoxAdditionalFields.PerformLayout();
            this.tabPageCustomerExtended.ResumeLayout(false);
            this.groupBoxCustomerExtended.ResumeLayout(false);
            this.groupBoxCustomerExtended.PerformLayout();
            this.tabPageImages.ResumeLayout(false);
            this.groupBoxSignature.ResumeLayout(false);
            this.groupBoxSignature.PerformLayout();
            this.groupBoxSignatureImages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pBoxImageTabSignature)).EndInit();
            this.groupBoxPortraits.ResumeLayout(false);
            this.groupBoxPortraits.PerformLayout();
            this.groupBoxImagePortrait.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pBoxImageTabPortrait)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPortraits)).EndInit();
            this.toolStripImageCapture.ResumeLayout(false);
            this.toolStripImageCapture.PerformLayout();
            this.tabPageBadging.ResumeLayout(false);
            this.groupBoxSelectedPortrait.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pBoxBadgeTabPortrait)).EndInit();
            this.groupBoxSmartCard.ResumeLayout(false);
            this.groupBoxSmartCard.PerformLayout();
            this.groupBoxFingerPrint.ResumeLayout(false);
            this.groupBoxFingerPrint.PerformLayout();
            this.groupBoxBadgingSelectCard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBadgingCards)).EndInit();
            this.groupBoxBadgeStuff.ResumeLayout(false);
            this.groupBoxBadgeStuff.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxBadgeTabSignature)).EndInit();
            this.tabPageCustomClearance.ResumeLayout(false);
            this.groupBoxCustomClearances.ResumeLayout(false);
            this.groupBoxCustomClearances.PerformLayout();
            this.toolStripCustomClearance.ResumeLayout(false);
            this.toolStripCustomClearance.PerformLayout();
            this.tabControlCustomClearance.ResumeLayout(false);
            this.tabPageCustomDoors.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCustomDoors)).EndInit();
            this.tabPageCustomElevators.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCustomElevators)).EndInit();
            this.tabPagePreviousDoors.ResumeLayout(false);
            this.gbPreviousDoorsConfiguration.ResumeLayout(false);
            this.gbPreviousDoorsConfiguration.PerformLayout();
            this.tabPageUDFs.ResumeLayout(false);
            this.panelUdfEditors.ResumeLayout(false);
            this.panelUdfEditors.PerformLayout();
            this.tabPageDocuments.ResumeLayout(false);
            this.groupBoxDocuments.ResumeLayout(false);
            this.groupBoxDocuments.PerformLayout();
            this.toolStripDocuments.ResumeLayout(false);
            this.toolStripDocuments.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDocuments)).EndInit();
            this.tabPagePersonnelTriggers.ResumeLayout(false);
            this.tabPagePersonnelTriggers.PerformLayout();
            this.toolStripTriggers.ResumeLayout(false);
            this.toolStripTriggers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTriggers)).EndInit();
            this.tabPageWebEmail.ResumeLayout(false);
            this.gbMobilePhoneOptions.ResumeLayout(false);
            this.gbMobilePhoneOptions.PerformLayout();
            this.gbEmail.ResumeLayout(false);
            this.gbEmail.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
