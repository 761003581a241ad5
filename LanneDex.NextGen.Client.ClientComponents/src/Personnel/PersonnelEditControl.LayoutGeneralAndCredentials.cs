/*
 * Lays out the general and credentials areas of the personnel editor: option checkboxes and name
 * fields bind to PersonnelBindingSource, while card fields bind to CredentialBindingSource and
 * attach validation handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Interfaces;

using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;

namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    public partial class PersonnelEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ICrossfireUserControl
    {
        /// <summary>
        /// Only sets properties, bindings and event handlers on existing fields, so every control
        /// it touches must already be created.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PersonnelEditControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.selectionControlOperator.ValidPropertyList = new string[0];
            // 
            // groupBoxOptions
            // 
            this.groupBoxOptions.Controls.Add(this.checkBoxADAPINExempt);
            this.groupBoxOptions.Controls.Add(this.checkBoxCanPerformGuardTour);
            this.groupBoxOptions.Controls.Add(this.checkBoxInactivityExempt);
            this.groupBoxOptions.Controls.Add(this.checkBoxIntrusionZone);
            this.groupBoxOptions.Controls.Add(this.checkBoxIssueKeypadCmd);
            this.groupBoxOptions.Controls.Add(this.checkBoxAPEvent);
            this.groupBoxOptions.Controls.Add(this.checkBoxAPBExempt);
            this.groupBoxOptions.Controls.Add(this.checkBoxNoticed);
            this.groupBoxOptions.Controls.Add(this.checkBoxADA);
            this.groupBoxOptions.Controls.Add(this.checkBoxDisabled);
            this.groupBoxOptions.ExtValue = 0;
            resources.ApplyResources(this.groupBoxOptions, "groupBoxOptions");
            this.groupBoxOptions.Name = "groupBoxOptions";
            this.PersonnelHelpProvider.SetShowHelp(this.groupBoxOptions, ((bool)(resources.GetObject("groupBoxOptions.ShowHelp"))));
            this.groupBoxOptions.TabStop = false;
            // 
            // checkBoxADAPINExempt
            // 
            this.checkBoxADAPINExempt.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.PersonnelBindingSource, "ADAPINExempt", true));
            resources.ApplyResources(this.checkBoxADAPINExempt, "checkBoxADAPINExempt");
            this.checkBoxADAPINExempt.Name = "checkBoxADAPINExempt";
            this.checkBoxADAPINExempt.ReadOnlyProperty = false;
            this.PersonnelHelpProvider.SetShowHelp(this.checkBoxADAPINExempt, ((bool)(resources.GetObject("checkBoxADAPINExempt.ShowHelp"))));
            this.checkBoxADAPINExempt.UseVisualStyleBackColor = true;
            // 
            // checkBoxCanPerformGuardTour
            // 
            this.checkBoxCanPerformGuardTour.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.PersonnelBindingSource, "CanPerformGuardTour", true));
            resources.ApplyResources(this.checkBoxCanPerformGuardTour, "checkBoxCanPerformGuardTour");
            this.checkBoxCanPerformGuardTour.Name = "checkBoxCanPerformGuardTour";
            this.checkBoxCanPerformGuardTour.ReadOnlyProperty = false;
            this.PersonnelHelpProvider.SetShowHelp(this.checkBoxCanPerformGuardTour, ((bool)(resources.GetObject("checkBoxCanPerformGuardTour.ShowHelp"))));
            // 
            // checkBoxInactivityExempt
            // 
            this.checkBoxInactivityExempt.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.PersonnelBindingSource, "InactivityExempt", true));
            resources.ApplyResources(this.checkBoxInactivityExempt, "checkBoxInactivityExempt");
            this.checkBoxInactivityExempt.Name = "checkBoxInactivityExempt";
            this.checkBoxInactivityExempt.ReadOnlyProperty = false;
            this.PersonnelHelpProvider.SetShowHelp(this.checkBoxInactivityExempt, ((bool)(resources.GetObject("checkBoxInactivityExempt.ShowHelp"))));
            // 
            // checkBoxIntrusionZone
            // 
            this.checkBoxIntrusionZone.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.PersonnelBindingSource, "IntrusionZoneAdmin", true));
            resources.ApplyResources(this.checkBoxIntrusionZone, "checkBoxIntrusionZone");
            this.checkBoxIntrusionZone.Name = "checkBoxIntrusionZone";
            this.checkBoxIntrusionZone.ReadOnlyProperty = false;
            this.PersonnelHelpProvider.SetShowHelp(this.checkBoxIntrusionZone, ((bool)(resources.GetObject("checkBoxIntrusionZone.ShowHelp"))));
            this.checkBoxIntrusionZone.UseVisualStyleBackColor = true;
            // 
            // checkBoxIssueKeypadCmd
            // 
            this.checkBoxIssueKeypadCmd.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.PersonnelBindingSource, "KeypadCommandAdmin", true));
            resources.ApplyResources(this.checkBoxIssueKeypadCmd, "checkBoxIssueKeypadCmd");
            this.checkBoxIssueKeypadCmd.Name = "checkBoxIssueKeypadCmd";
            this.checkBoxIssueKeypadCmd.ReadOnlyProperty = false;
            this.PersonnelHelpProvider.SetShowHelp(this.checkBoxIssueKeypadCmd, ((bool)(resources.GetObject("checkBoxIssueKeypadCmd.ShowHelp"))));
            this.checkBoxIssueKeypadCmd.UseVisualStyleBackColor = true;
            // 
            // checkBoxAPEvent
            // 
            this.checkBoxAPEvent.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.PersonnelBindingSource, "APBEvent", true));
            resources.ApplyResources(this.checkBoxAPEvent, "checkBoxAPEvent");
            this.checkBoxAPEvent.Name = "checkBoxAPEvent";
            this.checkBoxAPEvent.ReadOnlyProperty = false;
            this.PersonnelHelpProvider.SetShowHelp(this.checkBoxAPEvent, ((bool)(resources.GetObject("checkBoxAPEvent.ShowHelp"))));
            // 
            // checkBoxAPBExempt
            // 
            this.checkBoxAPBExempt.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.PersonnelBindingSource, "APBExempt", true));
            resources.ApplyResources(this.checkBoxAPBExempt, "checkBoxAPBExempt");
            this.checkBoxAPBExempt.Name = "checkBoxAPBExempt";
            this.checkBoxAPBExempt.ReadOnlyProperty = false;
            this.PersonnelHelpProvider.SetShowHelp(this.checkBoxAPBExempt, ((bool)(resources.GetObject("checkBoxAPBExempt.ShowHelp"))));
            // 
            // checkBoxNoticed
            // 
            this.checkBoxNoticed.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.PersonnelBindingSource, "Noticed", true));
            resources.ApplyResources(this.checkBoxNoticed, "checkBoxNoticed");
            this.checkBoxNoticed.Name = "checkBoxNoticed";
            this.checkBoxNoticed.ReadOnlyProperty = false;
            this.PersonnelHelpProvider.SetShowHelp(this.checkBoxNoticed, ((bool)(resources.GetObject("checkBoxNoticed.ShowHelp"))));
            // 
            // checkBoxADA
            // 
            this.checkBoxADA.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.PersonnelBindingSource, "AlternateShunt", true));
            resources.ApplyResources(this.checkBoxADA, "checkBoxADA");
            this.checkBoxADA.Name = "checkBoxADA";
            this.checkBoxADA.ReadOnlyProperty = false;
            this.PersonnelHelpProvider.SetShowHelp(this.checkBoxADA, ((bool)(resources.GetObject("checkBoxADA.ShowHelp"))));
            // 
            // checkBoxDisabled
            // 
            this.checkBoxDisabled.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.PersonnelBindingSource, "Disabled", true));
            resources.ApplyResources(this.checkBoxDisabled, "checkBoxDisabled");
            this.checkBoxDisabled.Name = "checkBoxDisabled";
            this.checkBoxDisabled.ReadOnlyProperty = false;
            this.PersonnelHelpProvider.SetShowHelp(this.checkBoxDisabled, ((bool)(resources.GetObject("checkBoxDisabled.ShowHelp"))));
            // 
            // labelPersonnelType
            // 
            resources.ApplyResources(this.labelPersonnelType, "labelPersonnelType");
            this.labelPersonnelType.Name = "labelPersonnelType";
            this.PersonnelHelpProvider.SetShowHelp(this.labelPersonnelType, ((bool)(resources.GetObject("labelPersonnelType.ShowHelp"))));
            // 
            // selectionControlPersonnelType
            // 
            this.selectionControlPersonnelType.ClientComp = null;
            this.selectionControlPersonnelType.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.PersonnelBindingSource, _PersonnelTypeUntranslatedKeyString, true));
            this.selectionControlPersonnelType.DisableNewOption = false;
            this.selectionControlPersonnelType.EnableGroupToolbar = true;
            this.selectionControlPersonnelType.GlobalOnlyOverride = false;
            this.selectionControlPersonnelType.GroupsEnabled = false;
            this.selectionControlPersonnelType.GroupWhereClause = null;
            this.selectionControlPersonnelType.Info = null;
            resources.ApplyResources(this.selectionControlPersonnelType, "selectionControlPersonnelType");
            this.selectionControlPersonnelType.Name = "selectionControlPersonnelType";
            this.selectionControlPersonnelType.ObjectCountThreshold = 2500;
            this.selectionControlPersonnelType.ObjectsEnabled = true;
            this.selectionControlPersonnelType.ReadOnly = false;
            this.selectionControlPersonnelType.SelectionColumns = null;
            this.PersonnelHelpProvider.SetShowHelp(this.selectionControlPersonnelType, ((bool)(resources.GetObject("selectionControlPersonnelType.ShowHelp"))));
            this.selectionControlPersonnelType.StaticDisplayList = null;
            this.PersonnelToolTip.SetToolTip(this.selectionControlPersonnelType, resources.GetString("selectionControlPersonnelType.ToolTip"));
            this.selectionControlPersonnelType.ValidPropertyList = new string[0];
            // 
            // labelPersonnelID
            // 
            resources.ApplyResources(this.labelPersonnelID, "labelPersonnelID");
            this.labelPersonnelID.Name = "labelPersonnelID";
            this.PersonnelHelpProvider.SetShowHelp(this.labelPersonnelID, ((bool)(resources.GetObject("labelPersonnelID.ShowHelp"))));
            // 
            // PersonnelID
            // 
            this.textBoxPersonnelID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.PersonnelBindingSource, "ObjectID", true));
            resources.ApplyResources(this.textBoxPersonnelID, "textBoxPersonnelID");
            this.textBoxPersonnelID.Name = "textBoxPersonnelID";
            this.textBoxPersonnelID.ReadOnly = true;
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxPersonnelID, ((bool)(resources.GetObject("textBoxPersonnelID.ShowHelp"))));
            this.textBoxPersonnelID.TabStop = false;
            this.PersonnelToolTip.SetToolTip(this.textBoxPersonnelID, resources.GetString("textBoxPersonnelID.ToolTip"));
            // 
            // labelLastName
            // 
            resources.ApplyResources(this.labelLastName, "labelLastName");
            this.labelLastName.Name = "labelLastName";
            this.PersonnelHelpProvider.SetShowHelp(this.labelLastName, ((bool)(resources.GetObject("labelLastName.ShowHelp"))));
            // 
            // labelMiddleName
            // 
            resources.ApplyResources(this.labelMiddleName, "labelMiddleName");
            this.labelMiddleName.Name = "labelMiddleName";
            this.PersonnelHelpProvider.SetShowHelp(this.labelMiddleName, ((bool)(resources.GetObject("labelMiddleName.ShowHelp"))));
            // 
            // LastName
            // 
            this.textBoxLastName.ControlChanged = true;
            this.textBoxLastName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.PersonnelBindingSource, _LastNameUntranslatedKeyString, true));
            resources.ApplyResources(this.textBoxLastName, "textBoxLastName");
            this.textBoxLastName.Name = "textBoxLastName";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxLastName, ((bool)(resources.GetObject("textBoxLastName.ShowHelp"))));
            // 
            // MiddleName
            // 
            this.textBoxMiddleName.ControlChanged = true;
            this.textBoxMiddleName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.PersonnelBindingSource, _MiddleNameUntranslatedKeyString, true));
            resources.ApplyResources(this.textBoxMiddleName, "textBoxMiddleName");
            this.textBoxMiddleName.Name = "textBoxMiddleName";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxMiddleName, ((bool)(resources.GetObject("textBoxMiddleName.ShowHelp"))));
            // 
            // labelFirstName
            // 
            resources.ApplyResources(this.labelFirstName, "labelFirstName");
            this.labelFirstName.Name = "labelFirstName";
            this.PersonnelHelpProvider.SetShowHelp(this.labelFirstName, ((bool)(resources.GetObject("labelFirstName.ShowHelp"))));
            // 
            // FirstName
            // 
            this.textBoxFirstName.ControlChanged = true;
            this.textBoxFirstName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.PersonnelBindingSource, _FirstNameUntranslatedKeyString, true));
            resources.ApplyResources(this.textBoxFirstName, "textBoxFirstName");
            this.textBoxFirstName.Name = "textBoxFirstName";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxFirstName, ((bool)(resources.GetObject("textBoxFirstName.ShowHelp"))));
            // 
            // tabPageCredentials
            // 
            this.tabPageCredentials.Controls.Add(this.tabControlCredentialInfo);
            this.tabPageCredentials.Controls.Add(this.dgvCards);
            this.tabPageCredentials.Controls.Add(this.toolStripCards);
            resources.ApplyResources(this.tabPageCredentials, "tabPageCredentials");
            this.tabPageCredentials.Name = "tabPageCredentials";
            this.PersonnelHelpProvider.SetShowHelp(this.tabPageCredentials, ((bool)(resources.GetObject("tabPageCredentials.ShowHelp"))));
            this.tabPageCredentials.UseVisualStyleBackColor = true;
            // 
            // tabControlCredentialInfo
            // 
            this.tabControlCredentialInfo.Controls.Add(this.tabPageGeneralCredential);
            this.tabControlCredentialInfo.Controls.Add(this.tabPageUserDefinedFields);
            resources.ApplyResources(this.tabControlCredentialInfo, "tabControlCredentialInfo");
            this.tabControlCredentialInfo.Name = "tabControlCredentialInfo";
            this.tabControlCredentialInfo.SelectedIndex = 0;
            this.PersonnelHelpProvider.SetShowHelp(this.tabControlCredentialInfo, ((bool)(resources.GetObject("tabControlCredentialInfo.ShowHelp"))));
            // 
            // tabPageGeneralCredential
            // 
            this.tabPageGeneralCredential.Controls.Add(this.groupBoxExtendedCard);
            this.tabPageGeneralCredential.Controls.Add(this.groupBoxPINOnly);
            this.tabPageGeneralCredential.Controls.Add(this.groupBoxMiscellaneous);
            this.tabPageGeneralCredential.Controls.Add(this.groupBoxCredentialStatus);
            this.tabPageGeneralCredential.Controls.Add(this.groupBoxStandardCard);
            resources.ApplyResources(this.tabPageGeneralCredential, "tabPageGeneralCredential");
            this.tabPageGeneralCredential.Name = "tabPageGeneralCredential";
            this.PersonnelHelpProvider.SetShowHelp(this.tabPageGeneralCredential, ((bool)(resources.GetObject("tabPageGeneralCredential.ShowHelp"))));
            this.tabPageGeneralCredential.UseVisualStyleBackColor = true;
            // 
            // groupBoxExtendedCard
            // 
            this.groupBoxExtendedCard.Controls.Add(this.textBoxCHUID);
            this.groupBoxExtendedCard.Controls.Add(this.textBoxCardInt4);
            this.groupBoxExtendedCard.Controls.Add(this.textBoxCardInt3);
            this.groupBoxExtendedCard.Controls.Add(this.textBoxCardInt2);
            this.groupBoxExtendedCard.Controls.Add(this.textBoxCardInt1);
            this.groupBoxExtendedCard.Controls.Add(this.textBoxHMAC);
            this.groupBoxExtendedCard.Controls.Add(this.textBoxCredentialIssue);
            this.groupBoxExtendedCard.Controls.Add(this.textBoxCredentialSeries);
            this.groupBoxExtendedCard.Controls.Add(this.textBoxSystemCode);
            this.groupBoxExtendedCard.Controls.Add(this.textBoxAgencyCode);
            this.groupBoxExtendedCard.Controls.Add(this.labelCHUID);
            this.groupBoxExtendedCard.Controls.Add(this.labelCardInt4);
            this.groupBoxExtendedCard.Controls.Add(this.labelCardInt3);
            this.groupBoxExtendedCard.Controls.Add(this.labelCardInt2);
            this.groupBoxExtendedCard.Controls.Add(this.labelCardInt1);
            this.groupBoxExtendedCard.Controls.Add(this.labelHMAC);
            this.groupBoxExtendedCard.Controls.Add(this.labelCredIssue);
            this.groupBoxExtendedCard.Controls.Add(this.labelCredSeries);
            this.groupBoxExtendedCard.Controls.Add(this.labelSystemCode);
            this.groupBoxExtendedCard.Controls.Add(this.labelAgencyCode);
            this.groupBoxExtendedCard.ExtValue = 0;
            resources.ApplyResources(this.groupBoxExtendedCard, "groupBoxExtendedCard");
            this.groupBoxExtendedCard.Name = "groupBoxExtendedCard";
            this.PersonnelHelpProvider.SetShowHelp(this.groupBoxExtendedCard, ((bool)(resources.GetObject("groupBoxExtendedCard.ShowHelp"))));
            this.groupBoxExtendedCard.TabStop = false;
            // 
            // textBoxCHUID
            // 
            resources.ApplyResources(this.textBoxCHUID, "textBoxCHUID");
            this.textBoxCHUID.Name = "textBoxCHUID";
            this.textBoxCHUID.ReadOnly = true;
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxCHUID, ((bool)(resources.GetObject("textBoxCHUID.ShowHelp"))));
            // 
            // textBoxCardInt4
            // 
            this.textBoxCardInt4.ControlChanged = true;
            this.textBoxCardInt4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.CredentialBindingSource, _CardInt4UntranslatedKeyString, true));
            resources.ApplyResources(this.textBoxCardInt4, "textBoxCardInt4");
            this.textBoxCardInt4.Name = "textBoxCardInt4";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxCardInt4, ((bool)(resources.GetObject("textBoxCardInt4.ShowHelp"))));
            this.textBoxCardInt4.OnLocalValidation += new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox.OnLocalValidationEventHandler(this.textBoxCredenitalInteger_OnLocalValidation);
            // 
            // CredentialBindingSource
            // 
            this.CredentialBindingSource.DataSource = typeof(LanneDex.NextGen.Common.SecurityObjects.Credential);
            // 
            // textBoxCardInt3
            // 
            this.textBoxCardInt3.ControlChanged = true;
            this.textBoxCardInt3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.CredentialBindingSource, _CardInt3UntranslatedKeyString, true));
            resources.ApplyResources(this.textBoxCardInt3, "textBoxCardInt3");
            this.textBoxCardInt3.Name = "textBoxCardInt3";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxCardInt3, ((bool)(resources.GetObject("textBoxCardInt3.ShowHelp"))));
            this.textBoxCardInt3.OnLocalValidation += new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox.OnLocalValidationEventHandler(this.textBoxCredenitalInteger_OnLocalValidation);
            // 
            // textBoxCardInt2
            // 
            this.textBoxCardInt2.ControlChanged = true;
            this.textBoxCardInt2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.CredentialBindingSource, _CardInt2UntranslatedKeyString, true));
            resources.ApplyResources(this.textBoxCardInt2, "textBoxCardInt2");
            this.textBoxCardInt2.Name = "textBoxCardInt2";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxCardInt2, ((bool)(resources.GetObject("textBoxCardInt2.ShowHelp"))));
            this.textBoxCardInt2.OnLocalValidation += new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox.OnLocalValidationEventHandler(this.textBoxCredenitalInteger_OnLocalValidation);
            // 
            // textBoxCardInt1
            // 
            this.textBoxCardInt1.ControlChanged = true;
            this.textBoxCardInt1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.CredentialBindingSource, _CardInt1UntranslatedKeyString, true));
            resources.ApplyResources(this.textBoxCardInt1, "textBoxCardInt1");
            this.textBoxCardInt1.Name = "textBoxCardInt1";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxCardInt1, ((bool)(resources.GetObject("textBoxCardInt1.ShowHelp"))));
            this.textBoxCardInt1.OnLocalValidation += new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox.OnLocalValidationEventHandler(this.textBoxCredenitalInteger_OnLocalValidation);
            // 
            // textBoxHMAC
            // 
            this.textBoxHMAC.ControlChanged = true;
            this.textBoxHMAC.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.CredentialBindingSource, _HMACUntranslatedKeyString, true));
            resources.ApplyResources(this.textBoxHMAC, "textBoxHMAC");
            this.textBoxHMAC.Name = "textBoxHMAC";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxHMAC, ((bool)(resources.GetObject("textBoxHMAC.ShowHelp"))));
            this.textBoxHMAC.OnLocalValidation += new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox.OnLocalValidationEventHandler(this.textBoxCredenitalInteger_OnLocalValidation);
            // 
            // textBoxCredentialIssue
            // 
            this.textBoxCredentialIssue.ControlChanged = true;
            this.textBoxCredentialIssue.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.CredentialBindingSource, _CredentialIssueUntranslatedKeyString, true));
            resources.ApplyResources(this.textBoxCredentialIssue, "textBoxCredentialIssue");
            this.textBoxCredentialIssue.Name = "textBoxCredentialIssue";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxCredentialIssue, ((bool)(resources.GetObject("textBoxCredentialIssue.ShowHelp"))));
            this.textBoxCredentialIssue.OnLocalValidation += new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox.OnLocalValidationEventHandler(this.textBoxCredenitalInteger_OnLocalValidation);
            // 
            // textBoxCredentialSeries
            // 
            this.textBoxCredentialSeries.ControlChanged = true;
            this.textBoxCredentialSeries.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.CredentialBindingSource, _CredentialSeriesUntranslatedKeyString, true));
            resources.ApplyResources(this.textBoxCredentialSeries, "textBoxCredentialSeries");
            this.textBoxCredentialSeries.Name = "textBoxCredentialSeries";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxCredentialSeries, ((bool)(resources.GetObject("textBoxCredentialSeries.ShowHelp"))));
            this.textBoxCredentialSeries.OnLocalValidation += new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox.OnLocalValidationEventHandler(this.textBoxCredenitalInteger_OnLocalValidation);
            // 
            // textBoxSystemCode
            // 
            this.textBoxSystemCode.ControlChanged = true;
            this.textBoxSystemCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.CredentialBindingSource, _SystemCodeUntranslatedKeyString, true));
            resources.ApplyResources(this.textBoxSystemCode, "textBoxSystemCode");
            this.textBoxSystemCode.Name = "textBoxSystemCode";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxSystemCode, ((bool)(resources.GetObject("textBoxSystemCode.ShowHelp"))));
            this.textBoxSystemCode.OnLocalValidation += new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox.OnLocalValidationEventHandler(this.textBoxCredenitalInteger_OnLocalValidation);
            // 
            // textBoxAgencyCode
            // 
            this.textBoxAgencyCode.ControlChanged = true;
            this.textBoxAgencyCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.CredentialBindingSource, _AgencyCodeUntranslatedKeyString, true));
            resources.ApplyResources(this.textBoxAgencyCode, "textBoxAgencyCode");
            this.textBoxAgencyCode.Name = "textBoxAgencyCode";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxAgencyCode, ((bool)(resources.GetObject("textBoxAgencyCode.ShowHelp"))));
            this.textBoxAgencyCode.OnLocalValidation += new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox.OnLocalValidationEventHandler(this.textBoxCredenitalInteger_OnLocalValidation);
            // 
            // labelCHUID
            // 
            resources.ApplyResources(this.labelCHUID, "labelCHUID");
            this.labelCHUID.Name = "labelCHUID";
            this.PersonnelHelpProvider.SetShowHelp(this.labelCHUID, ((bool)(resources.GetObject("labelCHUID.ShowHelp"))));
            // 
            // labelCardInt4
            // 
            resources.ApplyResources(this.labelCardInt4, "labelCardInt4");
            this.labelCardInt4.Name = "labelCardInt4";
            this.PersonnelHelpProvider.SetShowHelp(this.labelCardInt4, ((bool)(resources.GetObject("labelCardInt4.ShowHelp"))));
            this.labelCardInt4.Tag = _CardInt4UntranslatedKeyString;
            // 
            // labelCardInt3
            // 
            resources.ApplyResources(this.labelCardInt3, "labelCardInt3");
            this.labelCardInt3.Name = "labelCardInt3";
            this.PersonnelHelpProvider.SetShowHelp(this.labelCardInt3, ((bool)(resources.GetObject("labelCardInt3.ShowHelp"))));
            this.labelCardInt3.Tag = _CardInt3UntranslatedKeyString;
            // 
            // labelCardInt2
            // 
            resources.ApplyResources(this.labelCardInt2, "labelCardInt2");
            this.labelCardInt2.Name = "labelCardInt2";
            this.PersonnelHelpProvider.SetShowHelp(this.labelCardInt2, ((bool)(resources.GetObject("labelCardInt2.ShowHelp"))));
            this.labelCardInt2.Tag = _CardInt2UntranslatedKeyString;
            // 
            // labelCardInt1
            // 
            resources.ApplyResources(this.labelCardInt1, "labelCardInt1");
            this.labelCardInt1.Name = "labelCardInt1";
            this.PersonnelHelpProvider.SetShowHelp(this.labelCardInt1, ((bool)(resources.GetObject("labelCardInt1.ShowHelp"))));
            this.labelCardInt1.Tag = _CardInt1UntranslatedKeyString;
            // 
            // labelHMAC
            // 
            resources.ApplyResources(this.labelHMAC, "labelHMAC");
            this.labelHMAC.Name = "labelHMAC";
            this.PersonnelHelpProvider.SetShowHelp(this.labelHMAC, ((bool)(resources.GetObject("labelHMAC.ShowHelp"))));
            // 
            // labelCredIssue
            // 
            resources.ApplyResources(this.labelCredIssue, "labelCredIssue");
            this.labelCredIssue.Name = "labelCredIssue";
            this.PersonnelHelpProvider.SetShowHelp(this.labelCredIssue, ((bool)(resources.GetObject("labelCredIssue.ShowHelp"))));
            // 
            // labelCredSeries
            // 
            resources.ApplyResources(this.labelCredSeries, "labelCredSeries");
            this.labelCredSeries.Name = "labelCredSeries";
            this.PersonnelHelpProvider.SetShowHelp(this.labelCredSeries, ((bool)(resources.GetObject("labelCredSeries.ShowHelp"))));
            // 
            // labelSystemCode
            // 
            resources.ApplyResources(this.labelSystemCode, "labelSystemCode");
            this.labelSystemCode.Name = "labelSystemCode";
            this.PersonnelHelpProvider.SetShowHelp(this.labelSystemCode, ((bool)(resources.GetObject("labelSystemCode.ShowHelp"))));
            // 
            // labelAgencyCode
            // 
            resources.ApplyResources(this.labelAgencyCode, "labelAgencyCode");
            this.labelAgencyCode.Name = "labelAgencyCode";
            this.PersonnelHelpProvider.SetShowHelp(this.labelAgencyCode, ((bool)(resources.GetObject("labelAgencyCode.ShowHelp"))));
            // 
            // groupBoxPINOnly
            // 
            this.groupBoxPINOnly.Controls.Add(this.btnAutoGenPINOnly);
            this.groupBoxPINOnly.Controls.Add(this.labelPINOnly);
            this.groupBoxPINOnly.Controls.Add(this.textBoxPINCredentialTab);
            this.groupBoxPINOnly.ExtValue = 0;
            resources.ApplyResources(this.groupBoxPINOnly, "groupBoxPINOnly");
            this.groupBoxPINOnly.Name = "groupBoxPINOnly";
            this.PersonnelHelpProvider.SetShowHelp(this.groupBoxPINOnly, ((bool)(resources.GetObject("groupBoxPINOnly.ShowHelp"))));
            this.groupBoxPINOnly.TabStop = false;
            // 
            // btnAutoGenPINOnly
            // 
            resources.ApplyResources(this.btnAutoGenPINOnly, "btnAutoGenPINOnly");
            this.btnAutoGenPINOnly.Name = "btnAutoGenPINOnly";
            this.PersonnelHelpProvider.SetShowHelp(this.btnAutoGenPINOnly, ((bool)(resources.GetObject("btnAutoGenPINOnly.ShowHelp"))));
            this.PersonnelToolTip.SetToolTip(this.btnAutoGenPINOnly, resources.GetString("btnAutoGenPINOnly.ToolTip"));
            this.btnAutoGenPINOnly.Click += new System.EventHandler(this.btnAutoGenPINOnly_Click);
            // 
            // labelPINOnly
            // 
            resources.ApplyResources(this.labelPINOnly, "labelPINOnly");
            this.labelPINOnly.Name = "labelPINOnly";
            this.PersonnelHelpProvider.SetShowHelp(this.labelPINOnly, ((bool)(resources.GetObject("labelPINOnly.ShowHelp"))));
            // 
            // textBoxPINCredentialTab
            // 
            this.textBoxPINCredentialTab.AcceptsReturn = true;
            this.textBoxPINCredentialTab.ControlChanged = true;
            this.textBoxPINCredentialTab.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.CredentialBindingSource, "DecodedPIN", true));
            resources.ApplyResources(this.textBoxPINCredentialTab, "textBoxPINCredentialTab");
            this.textBoxPINCredentialTab.Name = "textBoxPINCredentialTab";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxPINCredentialTab, ((bool)(resources.GetObject("textBoxPINCredentialTab.ShowHelp"))));
            // 
            // groupBoxMiscellaneous
            // 
            this.groupBoxMiscellaneous.Controls.Add(this.textBoxOrganizationalIdentifier);
            this.groupBoxMiscellaneous.Controls.Add(this.labelOrgaIdentifier);
            this.groupBoxMiscellaneous.Controls.Add(this.textBoxOrganizationalCategory);
            this.groupBoxMiscellaneous.Controls.Add(this.labelOrgCategory);
            this.groupBoxMiscellaneous.Controls.Add(this.textBoxAssociationCategory);
            this.groupBoxMiscellaneous.Controls.Add(this.labelAssocCategory);
            this.groupBoxMiscellaneous.Controls.Add(this.textBoxPersonnelIdentifier);
            this.groupBoxMiscellaneous.Controls.Add(this.labelPersonnelIdentifier);
            this.groupBoxMiscellaneous.ExtValue = 0;
            resources.ApplyResources(this.groupBoxMiscellaneous, "groupBoxMiscellaneous");
            this.groupBoxMiscellaneous.Name = "groupBoxMiscellaneous";
            this.PersonnelHelpProvider.SetShowHelp(this.groupBoxMiscellaneous, ((bool)(resources.GetObject("groupBoxMiscellaneous.ShowHelp"))));
            this.groupBoxMiscellaneous.TabStop = false;
            // 
            // textBoxOrganizationalIdentifier
            // 
            this.textBoxOrganizationalIdentifier.ControlChanged = true;
            this.textBoxOrganizationalIdentifier.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.CredentialBindingSource, _OrganizationIdentifierUntranslatedKeyString, true));
            resources.ApplyResources(this.textBoxOrganizationalIdentifier, "textBoxOrganizationalIdentifier");
            this.textBoxOrganizationalIdentifier.Name = "textBoxOrganizationalIdentifier";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxOrganizationalIdentifier, ((bool)(resources.GetObject("textBoxOrganizationalIdentifier.ShowHelp"))));
            this.textBoxOrganizationalIdentifier.OnLocalValidation += new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox.OnLocalValidationEventHandler(this.textBoxCredenitalInteger_OnLocalValidation);
            // 
            // labelOrgaIdentifier
            // 
            resources.ApplyResources(this.labelOrgaIdentifier, "labelOrgaIdentifier");
            this.labelOrgaIdentifier.Name = "labelOrgaIdentifier";
            this.PersonnelHelpProvider.SetShowHelp(this.labelOrgaIdentifier, ((bool)(resources.GetObject("labelOrgaIdentifier.ShowHelp"))));
            // 
            // textBoxOrganizationalCategory
            // 
            this.textBoxOrganizationalCategory.ControlChanged = true;
            this.textBoxOrganizationalCategory.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.CredentialBindingSource, _OrganizationalCategoryUntranslatedKeyString, true));
            resources.ApplyResources(this.textBoxOrganizationalCategory, "textBoxOrganizationalCategory");
            this.textBoxOrganizationalCategory.Name = "textBoxOrganizationalCategory";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxOrganizationalCategory, ((bool)(resources.GetObject("textBoxOrganizationalCategory.ShowHelp"))));
            this.textBoxOrganizationalCategory.OnLocalValidation += new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox.OnLocalValidationEventHandler(this.textBoxCredenitalInteger_OnLocalValidation);
            // 
            // labelOrgCategory
            // 
            resources.ApplyResources(this.labelOrgCategory, "labelOrgCategory");
            this.labelOrgCategory.Name = "labelOrgCategory";
            this.PersonnelHelpProvider.SetShowHelp(this.labelOrgCategory, ((bool)(resources.GetObject("labelOrgCategory.ShowHelp"))));
            // 
            // textBoxAssociationCategory
            // 
            this.textBoxAssociationCategory.ControlChanged = true;
            this.textBoxAssociationCategory.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.CredentialBindingSource, _AssociationCategoryUntranslatedKeyString, true));
            resources.ApplyResources(this.textBoxAssociationCategory, "textBoxAssociationCategory");
            this.textBoxAssociationCategory.Name = "textBoxAssociationCategory";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxAssociationCategory, ((bool)(resources.GetObject("textBoxAssociationCategory.ShowHelp"))));
            this.textBoxAssociationCategory.OnLocalValidation += new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox.OnLocalValidationEventHandler(this.textBoxCredenitalInteger_OnLocalValidation);
            // 
            // labelAssocCategory
            // 
            resources.ApplyResources(this.labelAssocCategory, "labelAssocCategory");
            this.labelAssocCategory.Name = "labelAssocCategory";
            this.PersonnelHelpProvider.SetShowHelp(this.labelAssocCategory, ((bool)(resources.GetObject("labelAssocCategory.ShowHelp"))));
            // 
            // textBoxPersonnelIdentifier
            // 
            this.textBoxPersonnelIdentifier.ControlChanged = true;
            this.textBoxPersonnelIdentifier.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.CredentialBindingSource, _PersonnelIdentifierUntranslatedKeyString, true));
            resources.ApplyResources(this.textBoxPersonnelIdentifier, "textBoxPersonnelIdentifier");
            this.textBoxPersonnelIdentifier.Name = "textBoxPersonnelIdentifier";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxPersonnelIdentifier, ((bool)(resources.GetObject("textBoxPersonnelIdentifier.ShowHelp"))));
            this.textBoxPersonnelIdentifier.OnLocalValidation += new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox.OnLocalValidationEventHandler(this.textBoxCredenitalInteger_OnLocalValidation);
            // 
            // labelPersonnelIdentifier
            // 
            resources.ApplyResources(this.labelPersonnelIdentifier, "labelPersonnelIdentifier");
            this.labelPersonnelIdentifier.Name = "labelPersonnelIdentifier";
            this.PersonnelHelpProvider.SetShowHelp(this.labelPersonnelIdentifier, ((bool)(resources.GetObject("labelPersonnelIdentifier.ShowHelp"))));
            // 
            // groupBoxCredentialStatus
            // 
            this.groupBoxCredentialStatus.Controls.Add(this.checkBoxBLEEnabled);
            this.groupBoxCredentialStatus.Controls.Add(this.checkBoxTemporary);
            this.groupBoxCredentialStatus.Controls.Add(this.checkBoxDisabledByInactivity);
            this.groupBoxCredentialStatus.Controls.Add(this.checkboxDisabledCredential);
            this.groupBoxCredentialStatus.Controls.Add(this.checkBoxExpired);
            this.groupBoxCredentialStatus.Controls.Add(this.checkBoxStolen);
            this.groupBoxCredentialStatus.Controls.Add(this.checkBoxLost);
            this.groupBoxCredentialStatus.ExtValue = 0;
            resources.ApplyResources(this.groupBoxCredentialStatus, "groupBoxCredentialStatus");
            this.groupBoxCredentialStatus.Name = "groupBoxCredentialStatus";
            this.PersonnelHelpProvider.SetShowHelp(this.groupBoxCredentialStatus, ((bool)(resources.GetObject("groupBoxCredentialStatus.ShowHelp"))));
            this.groupBoxCredentialStatus.TabStop = false;
            // 
            // checkBoxBLEEnabled
            // 
            this.checkBoxBLEEnabled.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.CredentialBindingSource, "BLEEnabled", true));
            resources.ApplyResources(this.checkBoxBLEEnabled, "checkBoxBLEEnabled");
            this.checkBoxBLEEnabled.Name = "checkBoxBLEEnabled";
            this.checkBoxBLEEnabled.ReadOnlyProperty = false;
            this.PersonnelHelpProvider.SetShowHelp(this.checkBoxBLEEnabled, ((bool)(resources.GetObject("checkBoxBLEEnabled.ShowHelp"))));
            this.checkBoxBLEEnabled.UseVisualStyleBackColor = true;
            // 
            // checkBoxTemporary
            // 
            resources.ApplyResources(this.checkBoxTemporary, "checkBoxTemporary");
            this.checkBoxTemporary.Name = "checkBoxTemporary";
            this.checkBoxTemporary.ReadOnlyProperty = false;
            this.PersonnelHelpProvider.SetShowHelp(this.checkBoxTemporary, ((bool)(resources.GetObject("checkBoxTemporary.ShowHelp"))));
            // 
            // checkBoxDisabledByInactivity
            // 
            resources.ApplyResources(this.checkBoxDisabledByInactivity, "checkBoxDisabledByInactivity");
            this.checkBoxDisabledByInactivity.Name = "checkBoxDisabledByInactivity";
            this.checkBoxDisabledByInactivity.ReadOnlyProperty = false;
            this.PersonnelHelpProvider.SetShowHelp(this.checkBoxDisabledByInactivity, ((bool)(resources.GetObject("checkBoxDisabledByInactivity.ShowHelp"))));
            // 
            // checkboxDisabledCredential
            // 
            resources.ApplyResources(this.checkboxDisabledCredential, "checkboxDisabledCredential");
            this.checkboxDisabledCredential.Name = "checkboxDisabledCredential";
            this.checkboxDisabledCredential.ReadOnlyProperty = false;
            this.PersonnelHelpProvider.SetShowHelp(this.checkboxDisabledCredential, ((bool)(resources.GetObject("checkboxDisabledCredential.ShowHelp"))));
            this.checkboxDisabledCredential.CheckedChanged += new System.EventHandler(this.checkBoxDisabledStatus_CheckedChanged);
            // 
            // checkBoxExpired
            // 
            resources.ApplyResources(this.checkBoxExpired, "checkBoxExpired");
            this.checkBoxExpired.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.CredentialBindingSource, "IsExp", true));
            this.checkBoxExpired.Name = "checkBoxExpired";
            this.checkBoxExpired.ReadOnlyProperty = false;
            this.PersonnelHelpProvider.SetShowHelp(this.checkBoxExpired, ((bool)(resources.GetObject("checkBoxExpired.ShowHelp"))));
            // 
            // checkBoxStolen
            // 
            resources.ApplyResources(this.checkBoxStolen, "checkBoxStolen");
            this.checkBoxStolen.Name = "checkBoxStolen";
            this.checkBoxStolen.ReadOnlyProperty = false;
            this.PersonnelHelpProvider.SetShowHelp(this.checkBoxStolen, ((bool)(resources.GetObject("checkBoxStolen.ShowHelp"))));
            this.checkBoxStolen.CheckedChanged += new System.EventHandler(this.checkBoxStolenStatus_CheckedChanged);
            // 
            // checkBoxLost
            // 
            resources.ApplyResources(this.checkBoxLost, "checkBoxLost");
            this.checkBoxLost.Name = "checkBoxLost";
            this.checkBoxLost.ReadOnlyProperty = false;
            this.PersonnelHelpProvider.SetShowHelp(this.checkBoxLost, ((bool)(resources.GetObject("checkBoxLost.ShowHelp"))));
            this.checkBoxLost.CheckedChanged += new System.EventHandler(this.checkBoxLostStatus_CheckedChanged);
            // 
            // groupBoxStandardCard
            // 
            this.groupBoxStandardCard.Controls.Add(this.labelSmartID);
            this.groupBoxStandardCard.Controls.Add(this.textBoxSmartID);
            this.groupBoxStandardCard.Controls.Add(this.btnGenRndCardNum);
            this.groupBoxStandardCard.Controls.Add(this.labelBadgeLayout);
            this.groupBoxStandardCard.Controls.Add(this.labelIssueLevel);
            this.groupBoxStandardCard.Controls.Add(this.textBoxIssueCode);
            this.groupBoxStandardCard.Controls.Add(this.selectionControlBadgeLayout);
            this.groupBoxStandardCard.Controls.Add(this.labelFacilityCode);
            this.groupBoxStandardCard.Controls.Add(this.textBoxFacilityCode);
            this.groupBoxStandardCard.Controls.Add(this.labelEncodedCardnum);
            this.groupBoxStandardCard.Controls.Add(this.textBoxCardnum);
            this.groupBoxStandardCard.Controls.Add(this.dateTimePickerActivationDateTime);
            this.groupBoxStandardCard.Controls.Add(this.dateTimePickerExpirationDateTime);
            this.groupBoxStandardCard.Controls.Add(this.labelActivationDate);
            this.groupBoxStandardCard.Controls.Add(this.labelDeactivationDate);
            this.groupBoxStandardCard.ExtValue = 0;
            resources.ApplyResources(this.groupBoxStandardCard, "groupBoxStandardCard");
            this.groupBoxStandardCard.Name = "groupBoxStandardCard";
            this.PersonnelHelpProvider.SetShowHelp(this.groupBoxStandardCard, ((bool)(resources.GetObject("groupBoxStandardCard.ShowHelp"))));
            this.groupBoxStandardCard.TabStop = false;
            // 
            // labelSmartId
            // 
            resources.ApplyResources(this.labelSmartID, "labelSmartID");
            this.labelSmartID.Name = "labelSmartID";
            this.PersonnelHelpProvider.SetShowHelp(this.labelSmartID, ((bool)(resources.GetObject("labelSmartID.ShowHelp"))));
            // 
            // textBoxSmartID
            // 
            this.textBoxSmartID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.CredentialBindingSource, "SmartID", true));
            resources.ApplyResources(this.textBoxSmartID, "textBoxSmartID");
            this.textBoxSmartID.Name = "textBoxSmartID";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxSmartID, ((bool)(resources.GetObject("textBoxSmartID.ShowHelp"))));
            this.textBoxSmartID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxSmartID_KeyPress);
            this.textBoxSmartID.Leave += new System.EventHandler(this.textBoxSmartID_Leave);
            // 
            // btnGenRndCardNum
            // 
            resources.ApplyResources(this.btnGenRndCardNum, "btnGenRndCardNum");
            this.btnGenRndCardNum.Name = "btnGenRndCardNum";
            this.PersonnelHelpProvider.SetShowHelp(this.btnGenRndCardNum, ((bool)(resources.GetObject("btnGenRndCardNum.ShowHelp"))));
            this.PersonnelToolTip.SetToolTip(this.btnGenRndCardNum, resources.GetString("btnGenRndCardNum.ToolTip"));
            this.btnGenRndCardNum.Click += new System.EventHandler(this.btnGenRndCardNum_Click);
            // 
            // labelBadgeLayout
            // 
            resources.ApplyResources(this.labelBadgeLayout, "labelBadgeLayout");
            this.labelBadgeLayout.Name = "labelBadgeLayout";
            this.PersonnelHelpProvider.SetShowHelp(this.labelBadgeLayout, ((bool)(resources.GetObject("labelBadgeLayout.ShowHelp"))));
            // 
            // labelIssueLevel
            // 
            resources.ApplyResources(this.labelIssueLevel, "labelIssueLevel");
            this.labelIssueLevel.Name = "labelIssueLevel";
            this.PersonnelHelpProvider.SetShowHelp(this.labelIssueLevel, ((bool)(resources.GetObject("labelIssueLevel.ShowHelp"))));
            // 
            // textBoxIssueCode
            // 
            this.textBoxIssueCode.ControlChanged = true;
            this.textBoxIssueCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.CredentialBindingSource, _IssueCodeUntranslatedKeyString, true));
            resources.ApplyResources(this.textBoxIssueCode, "textBoxIssueCode");
            this.textBoxIssueCode.Name = "textBoxIssueCode";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxIssueCode, ((bool)(resources.GetObject("textBoxIssueCode.ShowHelp"))));
            this.textBoxIssueCode.OnLocalValidation += new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox.OnLocalValidationEventHandler(this.IssueCode_OnLocalValidation);
            // 
            // selectionControlBadgeLayout
            // 
            this.selectionControlBadgeLayout.ClientComp = null;
            this.selectionControlBadgeLayout.DisableNewOption = false;
            this.selectionControlBadgeLayout.EnableGroupToolbar = true;
            this.selectionControlBadgeLayout.GlobalOnlyOverride = false;
            this.selectionControlBadgeLayout.GroupsEnabled = false;
            this.selectionControlBadgeLayout.GroupWhereClause = null;
            this.selectionControlBadgeLayout.Info = null;
            resources.ApplyResources(this.selectionControlBadgeLayout, "selectionControlBadgeLayout");
            this.selectionControlBadgeLayout.Name = "selectionControlBadgeLayout";
            this.selectionControlBadgeLayout.ObjectCountThreshold = 2500;
            this.selectionControlBadgeLayout.ObjectsEnabled = true;
            this.selectionControlBadgeLayout.ReadOnly = false;
            this.selectionControlBadgeLayout.SelectionColumns = null;
            this.PersonnelHelpProvider.SetShowHelp(this.selectionControlBadgeLayout, ((bool)(resources.GetObject("selectionControlBadgeLayout.ShowHelp"))));
            this.selectionControlBadgeLayout.StaticDisplayList = null;
            this.selectionControlBadgeLayout.ValidPropertyList = new string[0];
            this.selectionControlBadgeLayout.WhereClause = "Template = 0";
            this.selectionControlBadgeLayout.Validating += new System.ComponentModel.CancelEventHandler(this.selectionControlBadgeLayout_Validating);
            // 
            // labelFacilityCode
            // 
            resources.ApplyResources(this.labelFacilityCode, "labelFacilityCode");
            this.labelFacilityCode.Name = "labelFacilityCode";
            this.PersonnelHelpProvider.SetShowHelp(this.labelFacilityCode, ((bool)(resources.GetObject("labelFacilityCode.ShowHelp"))));
            // 
            // textBoxFacilityCode
            // 
            this.textBoxFacilityCode.ControlChanged = true;
            this.textBoxFacilityCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.CredentialBindingSource, _FacilityCodeUntranslatedKeyString, true));
            resources.ApplyResources(this.textBoxFacilityCode, "textBoxFacilityCode");
            this.textBoxFacilityCode.Name = "textBoxFacilityCode";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxFacilityCode, ((bool)(resources.GetObject("textBoxFacilityCode.ShowHelp"))));
            this.textBoxFacilityCode.OnLocalValidation += new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox.OnLocalValidationEventHandler(this.textBoxCredenitalInteger_OnLocalValidation);
            // 
            // labelEncodedCardnum
            // 
            resources.ApplyResources(this.labelEncodedCardnum, "labelEncodedCardnum");
            this.labelEncodedCardnum.Name = "labelEncodedCardnum";
            this.PersonnelHelpProvider.SetShowHelp(this.labelEncodedCardnum, ((bool)(resources.GetObject("labelEncodedCardnum.ShowHelp"))));
            // 
            // textBoxCardnum
            // 
            resources.ApplyResources(this.textBoxCardnum, "textBoxCardnum");
            this.textBoxCardnum.Name = "textBoxCardnum";
            this.textBoxCardnum.ReadOnly = true;
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxCardnum, ((bool)(resources.GetObject("textBoxCardnum.ShowHelp"))));
            this.textBoxCardnum.OnLocalValidation += new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox.OnLocalValidationEventHandler(this.EncodedCardnum_OnLocalValidation);
            this.textBoxCardnum.TextChanged += new System.EventHandler(this.EncodedCardnum_TextChanged);
            // 
            // dateTimePickerExpirationDateTime
            // 
            resources.ApplyResources(this.dateTimePickerExpirationDateTime, "dateTimePickerExpirationDateTime");
            this.dateTimePickerExpirationDateTime.CustomFormatNonNullDate = "MM/dd/yyyy hh:mm ttt";
            this.dateTimePickerExpirationDateTime.DateTimePickerControlType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.DateTimePicker;
            this.dateTimePickerExpirationDateTime.EditingControlDataGridView = null;
            this.dateTimePickerExpirationDateTime.EditingControlRowIndex = 0;
            this.dateTimePickerExpirationDateTime.EditingControlValueChanged = false;
            this.dateTimePickerExpirationDateTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerExpirationDateTime.Name = "dateTimePickerExpirationDateTime";
            this.dateTimePickerExpirationDateTime.NullDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerExpirationDateTime.ReturnFormat = "Lg";
            this.PersonnelHelpProvider.SetShowHelp(this.dateTimePickerExpirationDateTime, ((bool)(resources.GetObject("dateTimePickerExpirationDateTime.ShowHelp"))));
            this.PersonnelToolTip.SetToolTip(this.dateTimePickerExpirationDateTime, resources.GetString("dateTimePickerExpirationDateTime.ToolTip"));
            this.dateTimePickerExpirationDateTime.Value = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerExpirationDateTime.Validating += new System.ComponentModel.CancelEventHandler(this.ExpirationDateTime_OnLocalValidation);
            this.dateTimePickerExpirationDateTime.ValueChanged += new System.EventHandler(this.dateTimeExpirationDate_ValueChanged);
            // 
            // labelActivationDate
            // 
            resources.ApplyResources(this.labelActivationDate, "labelActivationDate");
            this.labelActivationDate.Name = "labelActivationDate";
            this.PersonnelHelpProvider.SetShowHelp(this.labelActivationDate, ((bool)(resources.GetObject("labelActivationDate.ShowHelp"))));
            // 
            // labelDeactivationDate
            // 
            resources.ApplyResources(this.labelDeactivationDate, "labelDeactivationDate");
            this.labelDeactivationDate.Name = "labelDeactivationDate";
            this.PersonnelHelpProvider.SetShowHelp(this.labelDeactivationDate, ((bool)(resources.GetObject("labelDeactivationDate.ShowHelp"))));
            // 
            // tabPageUserDefinedFields
            // 
            this.tabPageUserDefinedFields.Controls.Add(this.panelUdfEditorCards);
            resources.ApplyResources(this.tabPageUserDefinedFields, "tabPageUserDefinedFields");
            this.tabPageUserDefinedFields.Name = "tabPageUserDefinedFields";
            this.PersonnelHelpProvider.SetShowHelp(this.tabPageUserDefinedFields, ((bool)(resources.GetObject("tabPageUserDefinedFields.ShowHelp"))));
            this.tabPageUserDefinedFields.UseVisualStyleBackColor = true;
            // 
            // panelUdfEditorCards
            // 
            resources.ApplyResources(this.panelUdfEditorCards, "panelUdfEditorCards");
            this.panelUdfEditorCards.Controls.Add(this.tableCredentialUdfEditors);
            this.panelUdfEditorCards.Name = "panelUdfEditorCards";
            this.PersonnelHelpProvider.SetShowHelp(this.panelUdfEditorCards, ((bool)(resources.GetObject("panelUdfEditorCards.ShowHelp"))));
            // 
            // tableCredentialUdfEditors
            // 
            resources.ApplyResources(this.tableCredentialUdfEditors, "tableCredentialUdfEditors");
            this.tableCredentialUdfEditors.BackColor = System.Drawing.Color.Transparent;
            this.tableCredentialUdfEditors.Name = "tableCredentialUdfEditors";
            this.PersonnelHelpProvider.SetShowHelp(this.tableCredentialUdfEditors, ((bool)(resources.GetObject("tableCredentialUdfEditors.ShowHelp"))));
            // 
            // dgvCards
            // 
            this.dgvCards.AllowUserToAddRows = false;
            this.dgvCards.AllowUserToDeleteRows = false;
            this.dgvCards.AllowUserToResizeColumns = false;
            resources.ApplyResources(this.dgvCards, "dgvCards");
            this.dgvCards.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCards.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCards.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCards.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CredentialId,
            this.CardNumber,
            this.GenerateCardNumber,
            this.AccessType,
            this.CHUIDFormat,
            this.CardStatus});
            this.dgvCards.ControlChanged = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCards.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvCards.MultiSelect = false;
            this.dgvCards.Name = "dgvCards";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCards.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvCards.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.PersonnelHelpProvider.SetShowHelp(this.dgvCards, ((bool)(resources.GetObject("dgvCards.ShowHelp"))));
            this.dgvCards.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvCards_CellValidating);
            this.dgvCards.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCards_CellValueChanged);
            this.dgvCards.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCards_RowEnter);
            // 
            // CredentialId
            // 
            resources.ApplyResources(this.CredentialId, "CredentialId");
            this.CredentialId.Name = "CredentialId";
            this.CredentialId.ReadOnly = true;
            this.CredentialId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CardNumber
            // 
            resources.ApplyResources(this.CardNumber, _CardNumberUntranslatedKeyString);
            this.CardNumber.Name = _CardNumberUntranslatedKeyString;
            this.CardNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // GenerateCardNumber
            // 
            resources.ApplyResources(this.GenerateCardNumber, "GenerateCardNumber");
            this.GenerateCardNumber.Name = "GenerateCardNumber";
            // 
            // AccessType
            // 
            resources.ApplyResources(this.AccessType, "AccessType");
            this.AccessType.Name = "AccessType";
            this.AccessType.ReadOnly = true;
            this.AccessType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.AccessType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CHUIDFormat
            // 
            this.CHUIDFormat.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.SelectionControl;
            this.CHUIDFormat.EnableGroupButton = true;
            this.CHUIDFormat.EnableNewButton = false;
            this.CHUIDFormat.GlobalOnlyOverride = false;
            this.CHUIDFormat.GroupWhereClause = "";
            resources.ApplyResources(this.CHUIDFormat, "CHUIDFormat");
            this.CHUIDFormat.IsTemplate = false;
            this.CHUIDFormat.LocalOnly = false;
            this.CHUIDFormat.Name = "CHUIDFormat";
            this.CHUIDFormat.NoFilter = false;
            this.CHUIDFormat.ObjectType = null;
            this.CHUIDFormat.SelectionColumns = null;
            this.CHUIDFormat.ValidProperties = null;
            this.CHUIDFormat.WhereArgs = null;
            this.CHUIDFormat.WhereClause = "";
            // 
            // CardStatus
            // 
            resources.ApplyResources(this.CardStatus, "CardStatus");
            this.CardStatus.Name = "CardStatus";
            this.CardStatus.ReadOnly = true;
            this.CardStatus.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        }
    }
}
