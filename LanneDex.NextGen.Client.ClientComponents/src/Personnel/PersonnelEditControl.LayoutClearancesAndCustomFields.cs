namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    using CommonServiceLocator;
    using LanneDex.CrossFire.Client.ClientComponents;
    using static LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker;
    using static LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox;
    using LanneDex.CrossFire.Client.ClientResources;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Client.VideoClientComponents;
    using LanneDex.CrossFire.Common.Actions;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.EventServer;
    using LanneDex.CrossFire.Common.Interfaces;
    using LanneDex.CrossFire.Common.Misc;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.ResourceUtility;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.CrossFire.Common.VideoObjectDefinitions;
    using LanneDex.CrossFire.Common.VideoObjects;
    using LanneDex.NextGen.Client.Actions;
    using LanneDex.NextGen.Common.Actions;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    public partial class PersonnelEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ICrossfireUserControl
    {
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(PersonnelEditControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            this.CardStatus.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.toolStripCards.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripCards.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BtnAddCard,
            this.btnAddPIN,
            this.BtnRemoveCard,
            this.btnValidateCHUID,
            this.btnSelectTemporary,
            this.toolStripSeparator1,
            this.lblLostStolen,});
            componentResourceManager.ApplyResources(this.toolStripCards, "toolStripCards");
            this.toolStripCards.Name = "toolStripCards";
            this.PersonnelHelpProvider.SetShowHelp(this.toolStripCards, ((bool)(componentResourceManager.GetObject("toolStripCards.ShowHelp"))));
            // 
            // BtnAddCard
            // 
            componentResourceManager.ApplyResources(this.BtnAddCard, "BtnAddCard");
            this.BtnAddCard.Name = "BtnAddCard";
            this.BtnAddCard.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.BtnAddCard.Click += new System.EventHandler(this.BtnAddCard_Click);
            // 
            // btnAddPIN
            // 
            componentResourceManager.ApplyResources(this.btnAddPIN, "btnAddPIN");
            this.btnAddPIN.Name = "btnAddPIN";
            this.btnAddPIN.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnAddPIN.Click += new System.EventHandler(this.btnAddPIN_Click);
            // 
            // BtnRemoveCard
            // 
            componentResourceManager.ApplyResources(this.BtnRemoveCard, "BtnRemoveCard");
            this.BtnRemoveCard.Name = "BtnRemoveCard";
            this.BtnRemoveCard.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.BtnRemoveCard.Click += new System.EventHandler(this.BtnRemoveCard_Click);
            // 
            // btnValidateCHUID
            // 
            componentResourceManager.ApplyResources(this.btnValidateCHUID, "btnValidateCHUID");
            this.btnValidateCHUID.Name = "btnValidateCHUID";
            this.btnValidateCHUID.Click += new System.EventHandler(this.btnValidateCHUID_Click);
            // 
            // btnSelectTemporary
            // 
            componentResourceManager.ApplyResources(this.btnSelectTemporary, "btnSelectTemporary");
            this.btnSelectTemporary.Name = "btnSelectTemporary";
            this.btnSelectTemporary.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnSelectTemporary.Click += new System.EventHandler(this.btnSelectTemporary_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            componentResourceManager.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // lblLostStolen
            // 
            componentResourceManager.ApplyResources(this.lblLostStolen, "lblLostStolen");
            this.lblLostStolen.Name = "lblLostStolen";
            // 
            // tabPageClearance
            // 
            this.tabPageClearance.Controls.Add(this.groupBoxClearances);
            componentResourceManager.ApplyResources(this.tabPageClearance, "tabPageClearance");
            this.tabPageClearance.Name = "tabPageClearance";
            this.PersonnelHelpProvider.SetShowHelp(this.tabPageClearance, ((bool)(componentResourceManager.GetObject("tabPageClearance.ShowHelp"))));
            this.tabPageClearance.UseVisualStyleBackColor = true;
            // 
            // groupBoxClearances
            // 
            componentResourceManager.ApplyResources(this.groupBoxClearances, "groupBoxClearances");
            this.groupBoxClearances.Controls.Add(this.comboBoxClearanceFilter);
            this.groupBoxClearances.Controls.Add(this.labelClearanceFilter);
            this.groupBoxClearances.Controls.Add(this.dgvClearances);
            this.groupBoxClearances.Controls.Add(this.toolStripClearance);
            this.groupBoxClearances.Name = "groupBoxClearances";
            this.PersonnelHelpProvider.SetShowHelp(this.groupBoxClearances, ((bool)(componentResourceManager.GetObject("groupBoxClearances.ShowHelp"))));
            this.groupBoxClearances.TabStop = false;
            // 
            // comboBoxClearanceFilter
            // 
            componentResourceManager.ApplyResources(this.comboBoxClearanceFilter, "comboBoxClearanceFilter");
            this.comboBoxClearanceFilter.AutoSetDropDownWidth = true;
            this.comboBoxClearanceFilter.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.PersonnelBindingSource, "ClearanceFilter", true));
            this.comboBoxClearanceFilter.DeferLoadofEnumeratedTypes = false;
            this.comboBoxClearanceFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxClearanceFilter.FormattingEnabled = true;
            this.comboBoxClearanceFilter.Name = "comboBoxClearanceFilter";
            this.comboBoxClearanceFilter.ProgressiveType = false;
            this.PersonnelHelpProvider.SetShowHelp(this.comboBoxClearanceFilter, ((bool)(componentResourceManager.GetObject("comboBoxClearanceFilter.ShowHelp"))));
            // 
            // labelClearanceFilter
            // 
            componentResourceManager.ApplyResources(this.labelClearanceFilter, "labelClearanceFilter");
            this.labelClearanceFilter.Name = "labelClearanceFilter";
            this.PersonnelHelpProvider.SetShowHelp(this.labelClearanceFilter, ((bool)(componentResourceManager.GetObject("labelClearanceFilter.ShowHelp"))));
            // 
            // dgvClearances
            // 
            this.dgvClearances.AllowUserToAddRows = false;
            this.dgvClearances.AllowUserToDeleteRows = false;
            this.dgvClearances.AllowUserToOrderColumns = true;
            componentResourceManager.ApplyResources(this.dgvClearances, "dgvClearances");
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle27.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle27.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle27.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle27.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle27.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvClearances.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle27;
            this.dgvClearances.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvClearances.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClearanceName,
            this.ClearancePartition,
            this.ClearDescription,
            this.OnMAS,
            this.ClearStartDate,
            this.ClearEndDate,
            this.ClearNotes});
            this.dgvClearances.ControlChanged = true;
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle28.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle28.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle28.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle28.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle28.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvClearances.DefaultCellStyle = dataGridViewCellStyle28;
            this.dgvClearances.EnableHeadersVisualStyles = false;
            this.dgvClearances.Name = "dgvClearances";
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle29.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle29.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle29.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle29.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle29.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvClearances.RowHeadersDefaultCellStyle = dataGridViewCellStyle29;
            this.dgvClearances.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.PersonnelHelpProvider.SetShowHelp(this.dgvClearances, ((bool)(componentResourceManager.GetObject("dgvClearances.ShowHelp"))));
            this.dgvClearances.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvClearances_RowEnter);
            System.Windows.Forms.DataGridViewHeaderCell topLeftHeaderCell = this.dgvClearances.TopLeftHeaderCell;
            // 
            // ClearanceName
            // 
            this.ClearanceName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ClearanceName.FillWeight = 300F;
            componentResourceManager.ApplyResources(this.ClearanceName, "ClearanceName");
            this.ClearanceName.Name = "ClearanceName";
            this.ClearanceName.ReadOnly = true;
            // 
            // ClearancePartition
            // 
            this.ClearancePartition.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            componentResourceManager.ApplyResources(this.ClearancePartition, "ClearancePartition");
            this.ClearancePartition.Name = "ClearancePartition";
            this.ClearancePartition.ReadOnly = true;
            // 
            // ClearDescription
            // 
            this.ClearDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ClearDescription.FillWeight = 300F;
            componentResourceManager.ApplyResources(this.ClearDescription, "ClearDescription");
            this.ClearDescription.Name = "ClearDescription";
            this.ClearDescription.ReadOnly = true;
            // 
            // OnMAS
            // 
            this.OnMAS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.OnMAS.FillWeight = 30F;
            componentResourceManager.ApplyResources(this.OnMAS, "OnMAS");
            this.OnMAS.Name = "OnMAS";
            this.OnMAS.ReadOnly = true;
            this.OnMAS.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.OnMAS.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ClearStartDate
            // 
            this.ClearStartDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ClearStartDate.FillWeight = 300F;
            componentResourceManager.ApplyResources(this.ClearStartDate, "ClearStartDate");
            this.ClearStartDate.Name = "ClearStartDate";
            this.ClearStartDate.ReadOnly = true;
            // 
            // ClearEndDate
            // 
            this.ClearEndDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ClearEndDate.FillWeight = 300F;
            componentResourceManager.ApplyResources(this.ClearEndDate, "ClearEndDate");
            this.ClearEndDate.Name = "ClearEndDate";
            this.ClearEndDate.ReadOnly = true;
            // 
            // ClearNotes
            // 
            this.ClearNotes.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ClearNotes.FillWeight = 300F;
            componentResourceManager.ApplyResources(this.ClearNotes, "ClearNotes");
            this.ClearNotes.Name = "ClearNotes";
            this.ClearNotes.ReadOnly = true;
            // 
            // toolStripClearance
            // 
            this.toolStripClearance.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripClearance.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BtnAddClearance,
            this.BtnRemoveClearance,
            this.btnCheckMAS});
            componentResourceManager.ApplyResources(this.toolStripClearance, "toolStripClearance");
            this.toolStripClearance.Name = "toolStripClearance";
            this.PersonnelHelpProvider.SetShowHelp(this.toolStripClearance, ((bool)(componentResourceManager.GetObject("toolStripClearance.ShowHelp"))));
            // 
            // BtnAddClearance
            // 
            componentResourceManager.ApplyResources(this.BtnAddClearance, "BtnAddClearance");
            this.BtnAddClearance.Name = "BtnAddClearance";
            this.BtnAddClearance.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.BtnAddClearance.Click += new System.EventHandler(this.BtnAddClearance_Click);
            // 
            // BtnRemoveClearance
            // 
            componentResourceManager.ApplyResources(this.BtnRemoveClearance, "BtnRemoveClearance");
            this.BtnRemoveClearance.Name = "BtnRemoveClearance";
            this.BtnRemoveClearance.Click += new System.EventHandler(this.BtnRemoveClearance_Click);
            // 
            // btnCheckMAS
            // 
            componentResourceManager.ApplyResources(this.btnCheckMAS, "btnCheckMAS");
            this.btnCheckMAS.Name = "btnCheckMAS";
            this.btnCheckMAS.Click += new System.EventHandler(this.btnCheckMAS_Click);
            // 
            // tabPageCustomer
            // 
            this.tabPageCustomer.Controls.Add(this.groupBoxAdditionalFields);
            componentResourceManager.ApplyResources(this.tabPageCustomer, "tabPageCustomer");
            this.tabPageCustomer.Name = "tabPageCustomer";
            this.PersonnelHelpProvider.SetShowHelp(this.tabPageCustomer, ((bool)(componentResourceManager.GetObject("tabPageCustomer.ShowHelp"))));
            this.tabPageCustomer.UseVisualStyleBackColor = true;
            // 
            // groupBoxAdditionalFields
            // 
            this.groupBoxAdditionalFields.Controls.Add(this.textBoxInt6);
            this.groupBoxAdditionalFields.Controls.Add(this.labelInt6);
            this.groupBoxAdditionalFields.Controls.Add(this.labelText12);
            this.groupBoxAdditionalFields.Controls.Add(this.textBoxText12);
            this.groupBoxAdditionalFields.Controls.Add(this.labelText11);
            this.groupBoxAdditionalFields.Controls.Add(this.textBoxText11);
            this.groupBoxAdditionalFields.Controls.Add(this.checkBoxLogical2);
            this.groupBoxAdditionalFields.Controls.Add(this.checkBoxLogical1);
            this.groupBoxAdditionalFields.Controls.Add(this.labelDate2);
            this.groupBoxAdditionalFields.Controls.Add(this.labelDate1);
            this.groupBoxAdditionalFields.Controls.Add(this.dateTimePickerDate2);
            this.groupBoxAdditionalFields.Controls.Add(this.dateTimePickerDate1);
            this.groupBoxAdditionalFields.Controls.Add(this.textBoxInt5);
            this.groupBoxAdditionalFields.Controls.Add(this.textBoxInt4);
            this.groupBoxAdditionalFields.Controls.Add(this.textBoxInt3);
            this.groupBoxAdditionalFields.Controls.Add(this.textBoxInt2);
            this.groupBoxAdditionalFields.Controls.Add(this.labelInt5);
            this.groupBoxAdditionalFields.Controls.Add(this.labelInt4);
            this.groupBoxAdditionalFields.Controls.Add(this.labelInt3);
            this.groupBoxAdditionalFields.Controls.Add(this.labelInt2);
            this.groupBoxAdditionalFields.Controls.Add(this.labelInt1);
            this.groupBoxAdditionalFields.Controls.Add(this.textBoxInt1);
            this.groupBoxAdditionalFields.Controls.Add(this.textBoxText6);
            this.groupBoxAdditionalFields.Controls.Add(this.textBoxText5);
            this.groupBoxAdditionalFields.Controls.Add(this.textBoxText4);
            this.groupBoxAdditionalFields.Controls.Add(this.textBoxText3);
            this.groupBoxAdditionalFields.Controls.Add(this.textBoxText2);
            this.groupBoxAdditionalFields.Controls.Add(this.textBoxText1);
            this.groupBoxAdditionalFields.Controls.Add(this.labelText10);
            this.groupBoxAdditionalFields.Controls.Add(this.labelText9);
            this.groupBoxAdditionalFields.Controls.Add(this.labelText8);
            this.groupBoxAdditionalFields.Controls.Add(this.labelText7);
            this.groupBoxAdditionalFields.Controls.Add(this.textBoxText10);
            this.groupBoxAdditionalFields.Controls.Add(this.textBoxText9);
            this.groupBoxAdditionalFields.Controls.Add(this.textBoxText8);
            this.groupBoxAdditionalFields.Controls.Add(this.textBoxText7);
            this.groupBoxAdditionalFields.Controls.Add(this.labelText5);
            this.groupBoxAdditionalFields.Controls.Add(this.labelText4);
            this.groupBoxAdditionalFields.Controls.Add(this.labelText3);
            this.groupBoxAdditionalFields.Controls.Add(this.labelText2);
            this.groupBoxAdditionalFields.Controls.Add(this.labelText1);
            this.groupBoxAdditionalFields.Controls.Add(this.labelText6);
            componentResourceManager.ApplyResources(this.groupBoxAdditionalFields, "groupBoxAdditionalFields");
            this.groupBoxAdditionalFields.Name = "groupBoxAdditionalFields";
            this.PersonnelHelpProvider.SetShowHelp(this.groupBoxAdditionalFields, ((bool)(componentResourceManager.GetObject("groupBoxAdditionalFields.ShowHelp"))));
            this.groupBoxAdditionalFields.TabStop = false;
            this.groupBoxAdditionalFields.Tag = _Text1UntranslatedKeyString;
            this.groupBoxAdditionalFields.UseCompatibleTextRendering = true;
            // 
            // textBoxInt6
            // 
            this.textBoxInt6.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.PersonnelBindingSource, _Int6UntranslatedKeyString, true));
            componentResourceManager.ApplyResources(this.textBoxInt6, "textBoxInt6");
            this.textBoxInt6.Name = "textBoxInt6";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxInt6, ((bool)(componentResourceManager.GetObject("textBoxInt6.ShowHelp"))));
            this.textBoxInt6.OnLocalValidation += new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox.OnLocalValidationEventHandler(this.textBoxInt6_OnLocalValidation);
            // 
            // labelInt6
            // 
            componentResourceManager.ApplyResources(this.labelInt6, "labelInt6");
            this.labelInt6.Name = "labelInt6";
            this.PersonnelHelpProvider.SetShowHelp(this.labelInt6, ((bool)(componentResourceManager.GetObject("labelInt6.ShowHelp"))));
            this.labelInt6.Tag = _Int6UntranslatedKeyString;
            // 
            // labelText12
            // 
            componentResourceManager.ApplyResources(this.labelText12, "labelText12");
            this.labelText12.Name = "labelText12";
            this.PersonnelHelpProvider.SetShowHelp(this.labelText12, ((bool)(componentResourceManager.GetObject("labelText12.ShowHelp"))));
            this.labelText12.Tag = _Text12UntranslatedKeyString;
            // 
            // textBoxText12
            // 
            this.textBoxText12.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.PersonnelBindingSource, _Text12UntranslatedKeyString, true));
            componentResourceManager.ApplyResources(this.textBoxText12, "textBoxText12");
            this.textBoxText12.Name = "textBoxText12";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxText12, ((bool)(componentResourceManager.GetObject("textBoxText12.ShowHelp"))));
            this.textBoxText12.OnLocalValidation += new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox.OnLocalValidationEventHandler(this.textBoxText12_OnLocalValidation);
            // 
            // labelText11
            // 
            componentResourceManager.ApplyResources(this.labelText11, "labelText11");
            this.labelText11.Name = "labelText11";
            this.PersonnelHelpProvider.SetShowHelp(this.labelText11, ((bool)(componentResourceManager.GetObject("labelText11.ShowHelp"))));
            this.labelText11.Tag = _Text11UntranslatedKeyString;
            // 
            // textBoxText11
            // 
            this.textBoxText11.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.PersonnelBindingSource, _Text11UntranslatedKeyString, true));
            componentResourceManager.ApplyResources(this.textBoxText11, "textBoxText11");
            this.textBoxText11.Name = "textBoxText11";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxText11, ((bool)(componentResourceManager.GetObject("textBoxText11.ShowHelp"))));
            // 
            // checkBoxLogical2
            // 
            componentResourceManager.ApplyResources(this.checkBoxLogical2, "checkBoxLogical2");
            this.checkBoxLogical2.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.PersonnelBindingSource, _Logical2UntranslatedKeyString, true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.checkBoxLogical2.Name = "checkBoxLogical2";
            this.checkBoxLogical2.ReadOnlyProperty = false;
            this.PersonnelHelpProvider.SetShowHelp(this.checkBoxLogical2, ((bool)(componentResourceManager.GetObject("checkBoxLogical2.ShowHelp"))));
            this.checkBoxLogical2.Tag = _Logical2UntranslatedKeyString;
            this.checkBoxLogical2.UseVisualStyleBackColor = false;
            // 
            // checkBoxLogical1
            // 
            componentResourceManager.ApplyResources(this.checkBoxLogical1, "checkBoxLogical1");
            this.checkBoxLogical1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.PersonnelBindingSource, _Logical1UntranslatedKeyString, true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.checkBoxLogical1.Name = "checkBoxLogical1";
            this.checkBoxLogical1.ReadOnlyProperty = false;
            this.PersonnelHelpProvider.SetShowHelp(this.checkBoxLogical1, ((bool)(componentResourceManager.GetObject("checkBoxLogical1.ShowHelp"))));
            this.checkBoxLogical1.Tag = _Logical1UntranslatedKeyString;
            this.checkBoxLogical1.UseVisualStyleBackColor = false;
            // 
            // labelDate2
            // 
            componentResourceManager.ApplyResources(this.labelDate2, "labelDate2");
            this.labelDate2.Name = "labelDate2";
            this.PersonnelHelpProvider.SetShowHelp(this.labelDate2, ((bool)(componentResourceManager.GetObject("labelDate2.ShowHelp"))));
            this.labelDate2.Tag = _Date2UntranslatedKeyString;
            // 
            // labelDate1
            // 
            componentResourceManager.ApplyResources(this.labelDate1, "labelDate1");
            this.labelDate1.Name = "labelDate1";
            this.PersonnelHelpProvider.SetShowHelp(this.labelDate1, ((bool)(componentResourceManager.GetObject("labelDate1.ShowHelp"))));
            this.labelDate1.Tag = _Date1UntranslatedKeyString;
            // 
            // dateTimePickerDate2
            // 
            componentResourceManager.ApplyResources(this.dateTimePickerDate2, "dateTimePickerDate2");
            this.dateTimePickerDate2.CustomFormatNonNullDate = null;
            this.dateTimePickerDate2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.PersonnelBindingSource, _Date2UntranslatedKeyString, true));
            this.dateTimePickerDate2.DateTimePickerControlType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.MMDDYYYY;
            this.dateTimePickerDate2.EditingControlDataGridView = null;
            this.dateTimePickerDate2.EditingControlRowIndex = 0;
            this.dateTimePickerDate2.EditingControlValueChanged = false;
            this.dateTimePickerDate2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerDate2.Name = "dateTimePickerDate2";
            this.dateTimePickerDate2.NullDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerDate2.ReturnFormat = "dddd, MMMM dd, yyyy h:mm:ss tt";
            this.PersonnelHelpProvider.SetShowHelp(this.dateTimePickerDate2, ((bool)(componentResourceManager.GetObject("dateTimePickerDate2.ShowHelp"))));
            this.dateTimePickerDate2.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // dateTimePickerDate1
            // 
            componentResourceManager.ApplyResources(this.dateTimePickerDate1, "dateTimePickerDate1");
            this.dateTimePickerDate1.CustomFormatNonNullDate = null;
            this.dateTimePickerDate1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.PersonnelBindingSource, _Date1UntranslatedKeyString, true));
            this.dateTimePickerDate1.DateTimePickerControlType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.MMDDYYYY;
            this.dateTimePickerDate1.EditingControlDataGridView = null;
            this.dateTimePickerDate1.EditingControlRowIndex = 0;
            this.dateTimePickerDate1.EditingControlValueChanged = false;
            this.dateTimePickerDate1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerDate1.Name = "dateTimePickerDate1";
            this.dateTimePickerDate1.NullDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerDate1.ReturnFormat = "dddd, MMMM dd, yyyy h:mm:ss tt";
            this.PersonnelHelpProvider.SetShowHelp(this.dateTimePickerDate1, ((bool)(componentResourceManager.GetObject("dateTimePickerDate1.ShowHelp"))));
            this.dateTimePickerDate1.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // textBoxInt5
            // 
            this.textBoxInt5.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.PersonnelBindingSource, _Int5UntranslatedKeyString, true));
            componentResourceManager.ApplyResources(this.textBoxInt5, "textBoxInt5");
            this.textBoxInt5.Name = "textBoxInt5";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxInt5, ((bool)(componentResourceManager.GetObject("textBoxInt5.ShowHelp"))));
            this.textBoxInt5.OnLocalValidation += new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox.OnLocalValidationEventHandler(this.textBoxInt5_OnLocalValidation);
            // 
            // textBoxInt4
            // 
            this.textBoxInt4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.PersonnelBindingSource, _Int4UntranslatedKeyString, true));
            componentResourceManager.ApplyResources(this.textBoxInt4, "textBoxInt4");
            this.textBoxInt4.Name = "textBoxInt4";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxInt4, ((bool)(componentResourceManager.GetObject("textBoxInt4.ShowHelp"))));
            // 
            // textBoxInt3
            // 
            this.textBoxInt3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.PersonnelBindingSource, _Int3UntranslatedKeyString, true));
            componentResourceManager.ApplyResources(this.textBoxInt3, "textBoxInt3");
            this.textBoxInt3.Name = "textBoxInt3";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxInt3, ((bool)(componentResourceManager.GetObject("textBoxInt3.ShowHelp"))));
            // 
            // textBoxInt2
            // 
            this.textBoxInt2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.PersonnelBindingSource, _Int2UntranslatedKeyString, true));
            componentResourceManager.ApplyResources(this.textBoxInt2, "textBoxInt2");
            this.textBoxInt2.Name = "textBoxInt2";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxInt2, ((bool)(componentResourceManager.GetObject("textBoxInt2.ShowHelp"))));
            // 
            // labelInt5
            // 
            componentResourceManager.ApplyResources(this.labelInt5, "labelInt5");
            this.labelInt5.Name = "labelInt5";
            this.PersonnelHelpProvider.SetShowHelp(this.labelInt5, ((bool)(componentResourceManager.GetObject("labelInt5.ShowHelp"))));
            this.labelInt5.Tag = _Int5UntranslatedKeyString;
            // 
            // labelInt4
            // 
            componentResourceManager.ApplyResources(this.labelInt4, "labelInt4");
            this.labelInt4.Name = "labelInt4";
            this.PersonnelHelpProvider.SetShowHelp(this.labelInt4, ((bool)(componentResourceManager.GetObject("labelInt4.ShowHelp"))));
            this.labelInt4.Tag = _Int4UntranslatedKeyString;
            // 
            // labelInt3
            // 
            componentResourceManager.ApplyResources(this.labelInt3, "labelInt3");
            this.labelInt3.Name = "labelInt3";
            this.PersonnelHelpProvider.SetShowHelp(this.labelInt3, ((bool)(componentResourceManager.GetObject("labelInt3.ShowHelp"))));
            this.labelInt3.Tag = _Int3UntranslatedKeyString;
            // 
            // labelInt2
            // 
            componentResourceManager.ApplyResources(this.labelInt2, "labelInt2");
            this.labelInt2.Name = "labelInt2";
            this.PersonnelHelpProvider.SetShowHelp(this.labelInt2, ((bool)(componentResourceManager.GetObject("labelInt2.ShowHelp"))));
            this.labelInt2.Tag = _Int2UntranslatedKeyString;
            // 
            // labelInt1
            // 
            componentResourceManager.ApplyResources(this.labelInt1, "labelInt1");
            this.labelInt1.Name = "labelInt1";
            this.PersonnelHelpProvider.SetShowHelp(this.labelInt1, ((bool)(componentResourceManager.GetObject("labelInt1.ShowHelp"))));
            this.labelInt1.Tag = _Int1UntranslatedKeyString;
            // 
            // textBoxInt1
            // 
            this.textBoxInt1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.PersonnelBindingSource, _Int1UntranslatedKeyString, true));
            componentResourceManager.ApplyResources(this.textBoxInt1, "textBoxInt1");
            this.textBoxInt1.Name = "textBoxInt1";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxInt1, ((bool)(componentResourceManager.GetObject("textBoxInt1.ShowHelp"))));
            // 
            // textBoxText6
            // 
            this.textBoxText6.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.PersonnelBindingSource, _Text6UntranslatedKeyString, true));
            componentResourceManager.ApplyResources(this.textBoxText6, "textBoxText6");
            this.textBoxText6.Name = "textBoxText6";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxText6, ((bool)(componentResourceManager.GetObject("textBoxText6.ShowHelp"))));
            // 
            // textBoxText5
            // 
            this.textBoxText5.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.PersonnelBindingSource, _Text5UntranslatedKeyString, true));
            componentResourceManager.ApplyResources(this.textBoxText5, "textBoxText5");
            this.textBoxText5.Name = "textBoxText5";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxText5, ((bool)(componentResourceManager.GetObject("textBoxText5.ShowHelp"))));
            // 
            // textBoxText4
            // 
            this.textBoxText4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.PersonnelBindingSource, _Text4UntranslatedKeyString, true));
            componentResourceManager.ApplyResources(this.textBoxText4, "textBoxText4");
            this.textBoxText4.Name = "textBoxText4";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxText4, ((bool)(componentResourceManager.GetObject("textBoxText4.ShowHelp"))));
            // 
            // textBoxText3
            // 
            this.textBoxText3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.PersonnelBindingSource, _Text3UntranslatedKeyString, true));
            componentResourceManager.ApplyResources(this.textBoxText3, "textBoxText3");
            this.textBoxText3.Name = "textBoxText3";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxText3, ((bool)(componentResourceManager.GetObject("textBoxText3.ShowHelp"))));
            // 
            // textBoxText2
            // 
            this.textBoxText2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.PersonnelBindingSource, _Text2UntranslatedKeyString, true));
            componentResourceManager.ApplyResources(this.textBoxText2, "textBoxText2");
            this.textBoxText2.Name = "textBoxText2";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxText2, ((bool)(componentResourceManager.GetObject("textBoxText2.ShowHelp"))));
            // 
            // textBoxText1
            // 
            this.textBoxText1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.PersonnelBindingSource, _Text1UntranslatedKeyString, true));
            componentResourceManager.ApplyResources(this.textBoxText1, "textBoxText1");
            this.textBoxText1.Name = "textBoxText1";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxText1, ((bool)(componentResourceManager.GetObject("textBoxText1.ShowHelp"))));
            // 
            // labelText10
            // 
            componentResourceManager.ApplyResources(this.labelText10, "labelText10");
            this.labelText10.Name = "labelText10";
            this.PersonnelHelpProvider.SetShowHelp(this.labelText10, ((bool)(componentResourceManager.GetObject("labelText10.ShowHelp"))));
            this.labelText10.Tag = _Text10UntranslatedKeyString;
            // 
            // labelText9
            // 
            componentResourceManager.ApplyResources(this.labelText9, "labelText9");
            this.labelText9.Name = "labelText9";
            this.PersonnelHelpProvider.SetShowHelp(this.labelText9, ((bool)(componentResourceManager.GetObject("labelText9.ShowHelp"))));
            this.labelText9.Tag = _Text9UntranslatedKeyString;
            // 
            // labelText8
            // 
            componentResourceManager.ApplyResources(this.labelText8, "labelText8");
            this.labelText8.Name = "labelText8";
            this.PersonnelHelpProvider.SetShowHelp(this.labelText8, ((bool)(componentResourceManager.GetObject("labelText8.ShowHelp"))));
            this.labelText8.Tag = _Text8UntranslatedKeyString;
            // 
            // labelText7
            // 
            componentResourceManager.ApplyResources(this.labelText7, "labelText7");
            this.labelText7.Name = "labelText7";
            this.PersonnelHelpProvider.SetShowHelp(this.labelText7, ((bool)(componentResourceManager.GetObject("labelText7.ShowHelp"))));
            this.labelText7.Tag = _Text7UntranslatedKeyString;
            // 
            // textBoxText10
            // 
            this.textBoxText10.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.PersonnelBindingSource, _Text10UntranslatedKeyString, true));
            componentResourceManager.ApplyResources(this.textBoxText10, "textBoxText10");
            this.textBoxText10.Name = "textBoxText10";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxText10, ((bool)(componentResourceManager.GetObject("textBoxText10.ShowHelp"))));
            // 
            // textBoxText9
            // 
            this.textBoxText9.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.PersonnelBindingSource, _Text9UntranslatedKeyString, true));
            componentResourceManager.ApplyResources(this.textBoxText9, "textBoxText9");
            this.textBoxText9.Name = "textBoxText9";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxText9, ((bool)(componentResourceManager.GetObject("textBoxText9.ShowHelp"))));
            // 
            // textBoxText8
            // 
            this.textBoxText8.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.PersonnelBindingSource, _Text8UntranslatedKeyString, true));
            componentResourceManager.ApplyResources(this.textBoxText8, "textBoxText8");
            this.textBoxText8.Name = "textBoxText8";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxText8, ((bool)(componentResourceManager.GetObject("textBoxText8.ShowHelp"))));
            // 
            // textBoxText7
            // 
            this.textBoxText7.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.PersonnelBindingSource, _Text7UntranslatedKeyString, true));
            componentResourceManager.ApplyResources(this.textBoxText7, "textBoxText7");
            this.textBoxText7.Name = "textBoxText7";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxText7, ((bool)(componentResourceManager.GetObject("textBoxText7.ShowHelp"))));
            // 
            // labelText6
            // 
            componentResourceManager.ApplyResources(this.labelText6, "labelText6");
            this.labelText6.Name = "labelText6";
            this.PersonnelHelpProvider.SetShowHelp(this.labelText6, ((bool)(componentResourceManager.GetObject("labelText6.ShowHelp"))));
            this.labelText6.Tag = _Text6UntranslatedKeyString;
            // 
            // tabPageCustomerExtended
            // 
            this.tabPageCustomerExtended.Controls.Add(this.groupBoxCustomerExtended);
            componentResourceManager.ApplyResources(this.tabPageCustomerExtended, "tabPageCustomerExtended");
            this.tabPageCustomerExtended.Name = "tabPageCustomerExtended";
            this.PersonnelHelpProvider.SetShowHelp(this.tabPageCustomerExtended, ((bool)(componentResourceManager.GetObject("tabPageCustomerExtended.ShowHelp"))));
            this.tabPageCustomerExtended.UseVisualStyleBackColor = true;
            // 
            // groupBoxCustomerExtended
            // 
            this.groupBoxCustomerExtended.Controls.Add(this.labelText15);
            this.groupBoxCustomerExtended.Controls.Add(this.labelText14);
            this.groupBoxCustomerExtended.Controls.Add(this.labelText13Unique);
            this.groupBoxCustomerExtended.Controls.Add(this.textBoxText15);
            this.groupBoxCustomerExtended.Controls.Add(this.textBoxText14);
            this.groupBoxCustomerExtended.Controls.Add(this.textBoxText13);
            this.groupBoxCustomerExtended.Controls.Add(this.labelDate4);
            this.groupBoxCustomerExtended.Controls.Add(this.labelDate3);
            this.groupBoxCustomerExtended.Controls.Add(this.dateTimePickerDate4);
            this.groupBoxCustomerExtended.Controls.Add(this.dateTimePickerDate3);
            this.groupBoxCustomerExtended.Controls.Add(this.checkBoxLogical4);
            this.groupBoxCustomerExtended.Controls.Add(this.checkBoxLogical3);
            this.groupBoxCustomerExtended.Controls.Add(this.textBoxInt9);
            this.groupBoxCustomerExtended.Controls.Add(this.textBoxInt8);
            this.groupBoxCustomerExtended.Controls.Add(this.textBoxInt7);
            this.groupBoxCustomerExtended.Controls.Add(this.labelInt9);
            this.groupBoxCustomerExtended.Controls.Add(this.labelInt8);
            this.groupBoxCustomerExtended.Controls.Add(this.labelInt7);
            this.groupBoxCustomerExtended.Controls.Add(this.labelText25);
            this.groupBoxCustomerExtended.Controls.Add(this.labelText24);
            this.groupBoxCustomerExtended.Controls.Add(this.labelText23);
            this.groupBoxCustomerExtended.Controls.Add(this.labelText22);
            this.groupBoxCustomerExtended.Controls.Add(this.labelText21);
            this.groupBoxCustomerExtended.Controls.Add(this.labelText20);
            this.groupBoxCustomerExtended.Controls.Add(this.labelText19);
            this.groupBoxCustomerExtended.Controls.Add(this.labelText18);
            this.groupBoxCustomerExtended.Controls.Add(this.labelText17);
            this.groupBoxCustomerExtended.Controls.Add(this.labelText16);
            this.groupBoxCustomerExtended.Controls.Add(this.textBoxText25);
            this.groupBoxCustomerExtended.Controls.Add(this.textBoxText24);
            this.groupBoxCustomerExtended.Controls.Add(this.textBoxText23);
            this.groupBoxCustomerExtended.Controls.Add(this.textBoxText22);
            this.groupBoxCustomerExtended.Controls.Add(this.textBoxText21);
            this.groupBoxCustomerExtended.Controls.Add(this.textBoxText20);
            this.groupBoxCustomerExtended.Controls.Add(this.textBoxText19);
            this.groupBoxCustomerExtended.Controls.Add(this.textBoxText18);
            this.groupBoxCustomerExtended.Controls.Add(this.textBoxText17);
            this.groupBoxCustomerExtended.Controls.Add(this.textBoxText16);
            componentResourceManager.ApplyResources(this.groupBoxCustomerExtended, "groupBoxCustomerExtended");
            this.groupBoxCustomerExtended.Name = "groupBoxCustomerExtended";
            this.PersonnelHelpProvider.SetShowHelp(this.groupBoxCustomerExtended, ((bool)(componentResourceManager.GetObject("groupBoxCustomerExtended.ShowHelp"))));
            this.groupBoxCustomerExtended.TabStop = false;
            // 
            // labelText15
            // 
            componentResourceManager.ApplyResources(this.labelText15, "labelText15");
            this.labelText15.Name = "labelText15";
            this.PersonnelHelpProvider.SetShowHelp(this.labelText15, ((bool)(componentResourceManager.GetObject("labelText15.ShowHelp"))));
            this.labelText15.Tag = _Text15UntranslatedKeyString;
            // 
            // labelText14
            // 
            componentResourceManager.ApplyResources(this.labelText14, "labelText14");
            this.labelText14.Name = "labelText14";
            this.PersonnelHelpProvider.SetShowHelp(this.labelText14, ((bool)(componentResourceManager.GetObject("labelText14.ShowHelp"))));
            this.labelText14.Tag = _Text14UntranslatedKeyString;
            // 
            // labelText13Unique
            // 
            componentResourceManager.ApplyResources(this.labelText13Unique, "labelText13Unique");
            this.labelText13Unique.Name = "labelText13Unique";
            this.PersonnelHelpProvider.SetShowHelp(this.labelText13Unique, ((bool)(componentResourceManager.GetObject("labelText13Unique.ShowHelp"))));
            this.labelText13Unique.Tag = _Text13UntranslatedKeyString;
            // 
            // textBoxText15
            // 
            this.textBoxText15.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.PersonnelBindingSource, _Text15UntranslatedKeyString, true));
            componentResourceManager.ApplyResources(this.textBoxText15, "textBoxText15");
            this.textBoxText15.Name = "textBoxText15";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxText15, ((bool)(componentResourceManager.GetObject("textBoxText15.ShowHelp"))));
            // 
            // textBoxText14
            // 
            this.textBoxText14.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.PersonnelBindingSource, _Text14UntranslatedKeyString, true));
            componentResourceManager.ApplyResources(this.textBoxText14, "textBoxText14");
            this.textBoxText14.Name = "textBoxText14";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxText14, ((bool)(componentResourceManager.GetObject("textBoxText14.ShowHelp"))));
            // 
            // textBoxText13
            // 
            this.textBoxText13.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.PersonnelBindingSource, _Text13UntranslatedKeyString, true));
            componentResourceManager.ApplyResources(this.textBoxText13, "textBoxText13");
            this.textBoxText13.Name = "textBoxText13";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxText13, ((bool)(componentResourceManager.GetObject("textBoxText13.ShowHelp"))));
            this.textBoxText13.OnLocalValidation += new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox.OnLocalValidationEventHandler(this.textBoxText13_OnLocalValidation);
            // 
            // labelDate4
            // 
            componentResourceManager.ApplyResources(this.labelDate4, "labelDate4");
            this.labelDate4.Name = "labelDate4";
            this.PersonnelHelpProvider.SetShowHelp(this.labelDate4, ((bool)(componentResourceManager.GetObject("labelDate4.ShowHelp"))));
            this.labelDate4.Tag = _Date4UntranslatedKeyString;
            // 
            // labelDate3
            // 
            componentResourceManager.ApplyResources(this.labelDate3, "labelDate3");
            this.labelDate3.Name = "labelDate3";
            this.PersonnelHelpProvider.SetShowHelp(this.labelDate3, ((bool)(componentResourceManager.GetObject("labelDate3.ShowHelp"))));
            this.labelDate3.Tag = _Date3UntranslatedKeyString;
            // 
            // dateTimePickerDate4
            // 
            componentResourceManager.ApplyResources(this.dateTimePickerDate4, "dateTimePickerDate4");
            this.dateTimePickerDate4.CustomFormatNonNullDate = null;
            this.dateTimePickerDate4.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.PersonnelBindingSource, _Date4UntranslatedKeyString, true));
            this.dateTimePickerDate4.DateTimePickerControlType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.MMDDYYYY;
            this.dateTimePickerDate4.EditingControlDataGridView = null;
            this.dateTimePickerDate4.EditingControlRowIndex = 0;
            this.dateTimePickerDate4.EditingControlValueChanged = false;
            this.dateTimePickerDate4.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerDate4.Name = "dateTimePickerDate4";
            this.dateTimePickerDate4.NullDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerDate4.ReturnFormat = "dddd, MMMM dd, yyyy h:mm:ss tt";
            this.PersonnelHelpProvider.SetShowHelp(this.dateTimePickerDate4, ((bool)(componentResourceManager.GetObject("dateTimePickerDate4.ShowHelp"))));
            this.dateTimePickerDate4.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // dateTimePickerDate3
            // 
            componentResourceManager.ApplyResources(this.dateTimePickerDate3, "dateTimePickerDate3");
            this.dateTimePickerDate3.CustomFormatNonNullDate = null;
            this.dateTimePickerDate3.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.PersonnelBindingSource, _Date3UntranslatedKeyString, true));
            this.dateTimePickerDate3.DateTimePickerControlType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.MMDDYYYY;
            this.dateTimePickerDate3.EditingControlDataGridView = null;
            this.dateTimePickerDate3.EditingControlRowIndex = 0;
            this.dateTimePickerDate3.EditingControlValueChanged = false;
            this.dateTimePickerDate3.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerDate3.Name = "dateTimePickerDate3";
            this.dateTimePickerDate3.NullDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerDate3.ReturnFormat = "dddd, MMMM dd, yyyy h:mm:ss tt";
            this.PersonnelHelpProvider.SetShowHelp(this.dateTimePickerDate3, ((bool)(componentResourceManager.GetObject("dateTimePickerDate3.ShowHelp"))));
            this.dateTimePickerDate3.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // checkBoxLogical4
            // 
            componentResourceManager.ApplyResources(this.checkBoxLogical4, "checkBoxLogical4");
            this.checkBoxLogical4.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.PersonnelBindingSource, _Logical4UntranslatedKeyString, true));
            this.checkBoxLogical4.Name = "checkBoxLogical4";
            this.checkBoxLogical4.ReadOnlyProperty = false;
            this.PersonnelHelpProvider.SetShowHelp(this.checkBoxLogical4, ((bool)(componentResourceManager.GetObject("checkBoxLogical4.ShowHelp"))));
            this.checkBoxLogical4.Tag = _Logical4UntranslatedKeyString;
            this.checkBoxLogical4.UseVisualStyleBackColor = true;
            // 
            // checkBoxLogical3
            // 
            componentResourceManager.ApplyResources(this.checkBoxLogical3, "checkBoxLogical3");
            this.checkBoxLogical3.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.PersonnelBindingSource, _Logical3UntranslatedKeyString, true));
            this.checkBoxLogical3.Name = "checkBoxLogical3";
            this.checkBoxLogical3.ReadOnlyProperty = false;
            this.PersonnelHelpProvider.SetShowHelp(this.checkBoxLogical3, ((bool)(componentResourceManager.GetObject("checkBoxLogical3.ShowHelp"))));
            this.checkBoxLogical3.Tag = _Logical3UntranslatedKeyString;
            this.checkBoxLogical3.UseVisualStyleBackColor = true;
            // 
            // textBoxInt9
            // 
            this.textBoxInt9.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.PersonnelBindingSource, _Int9UntranslatedKeyString, true));
            componentResourceManager.ApplyResources(this.textBoxInt9, "textBoxInt9");
            this.textBoxInt9.Name = "textBoxInt9";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxInt9, ((bool)(componentResourceManager.GetObject("textBoxInt9.ShowHelp"))));
            // 
            // textBoxInt8
            // 
            this.textBoxInt8.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.PersonnelBindingSource, _Int8UntranslatedKeyString, true));
            componentResourceManager.ApplyResources(this.textBoxInt8, "textBoxInt8");
            this.textBoxInt8.Name = "textBoxInt8";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxInt8, ((bool)(componentResourceManager.GetObject("textBoxInt8.ShowHelp"))));
            // 
            // textBoxInt7
            // 
            this.textBoxInt7.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.PersonnelBindingSource, _Int7UntranslatedKeyString, true));
            componentResourceManager.ApplyResources(this.textBoxInt7, "textBoxInt7");
            this.textBoxInt7.Name = "textBoxInt7";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxInt7, ((bool)(componentResourceManager.GetObject("textBoxInt7.ShowHelp"))));
            // 
            // labelInt9
            // 
            componentResourceManager.ApplyResources(this.labelInt9, "labelInt9");
            this.labelInt9.Name = "labelInt9";
            this.PersonnelHelpProvider.SetShowHelp(this.labelInt9, ((bool)(componentResourceManager.GetObject("labelInt9.ShowHelp"))));
            this.labelInt9.Tag = _Int9UntranslatedKeyString;
            // 
            // labelInt8
            // 
            componentResourceManager.ApplyResources(this.labelInt8, "labelInt8");
            this.labelInt8.Name = "labelInt8";
            this.PersonnelHelpProvider.SetShowHelp(this.labelInt8, ((bool)(componentResourceManager.GetObject("labelInt8.ShowHelp"))));
            this.labelInt8.Tag = _Int8UntranslatedKeyString;
            // 
            // labelInt7
            // 
            componentResourceManager.ApplyResources(this.labelInt7, "labelInt7");
            this.labelInt7.Name = "labelInt7";
            this.PersonnelHelpProvider.SetShowHelp(this.labelInt7, ((bool)(componentResourceManager.GetObject("labelInt7.ShowHelp"))));
            this.labelInt7.Tag = _Int7UntranslatedKeyString;
            // 
            // labelText25
            // 
            componentResourceManager.ApplyResources(this.labelText25, "labelText25");
            this.labelText25.Name = "labelText25";
            this.PersonnelHelpProvider.SetShowHelp(this.labelText25, ((bool)(componentResourceManager.GetObject("labelText25.ShowHelp"))));
            this.labelText25.Tag = _Text25UntranslatedKeyString;
            // 
            // labelText24
            // 
            componentResourceManager.ApplyResources(this.labelText24, "labelText24");
            this.labelText24.Name = "labelText24";
            this.PersonnelHelpProvider.SetShowHelp(this.labelText24, ((bool)(componentResourceManager.GetObject("labelText24.ShowHelp"))));
            this.labelText24.Tag = _Text24UntranslatedKeyString;
            // 
            // labelText23
            // 
            componentResourceManager.ApplyResources(this.labelText23, "labelText23");
            this.labelText23.Name = "labelText23";
            this.PersonnelHelpProvider.SetShowHelp(this.labelText23, ((bool)(componentResourceManager.GetObject("labelText23.ShowHelp"))));
            this.labelText23.Tag = _Text23UntranslatedKeyString;
            // 
            // labelText22
            // 
            componentResourceManager.ApplyResources(this.labelText22, "labelText22");
            this.labelText22.Name = "labelText22";
            this.PersonnelHelpProvider.SetShowHelp(this.labelText22, ((bool)(componentResourceManager.GetObject("labelText22.ShowHelp"))));
            this.labelText22.Tag = _Text22UntranslatedKeyString;
            // 
            // labelText21
            // 
            componentResourceManager.ApplyResources(this.labelText21, "labelText21");
            this.labelText21.Name = "labelText21";
            this.PersonnelHelpProvider.SetShowHelp(this.labelText21, ((bool)(componentResourceManager.GetObject("labelText21.ShowHelp"))));
            this.labelText21.Tag = _Text21UntranslatedKeyString;
            // 
            // labelText20
            // 
            componentResourceManager.ApplyResources(this.labelText20, "labelText20");
            this.labelText20.Name = "labelText20";
            this.PersonnelHelpProvider.SetShowHelp(this.labelText20, ((bool)(componentResourceManager.GetObject("labelText20.ShowHelp"))));
            this.labelText20.Tag = _Text20UntranslatedKeyString;
            // 
            // labelText19
            // 
            componentResourceManager.ApplyResources(this.labelText19, "labelText19");
            this.labelText19.Name = "labelText19";
            this.PersonnelHelpProvider.SetShowHelp(this.labelText19, ((bool)(componentResourceManager.GetObject("labelText19.ShowHelp"))));
            this.labelText19.Tag = _Text19UntranslatedKeyString;
            // 
            // labelText18
            // 
            componentResourceManager.ApplyResources(this.labelText18, "labelText18");
            this.labelText18.Name = "labelText18";
            this.PersonnelHelpProvider.SetShowHelp(this.labelText18, ((bool)(componentResourceManager.GetObject("labelText18.ShowHelp"))));
            this.labelText18.Tag = _Text18UntranslatedKeyString;
            // 
            // labelText17
            // 
            componentResourceManager.ApplyResources(this.labelText17, "labelText17");
            this.labelText17.Name = "labelText17";
            this.PersonnelHelpProvider.SetShowHelp(this.labelText17, ((bool)(componentResourceManager.GetObject("labelText17.ShowHelp"))));
            this.labelText17.Tag = _Text17UntranslatedKeyString;
            // 
            // labelText16
            // 
            componentResourceManager.ApplyResources(this.labelText16, "labelText16");
            this.labelText16.Name = "labelText16";
            this.PersonnelHelpProvider.SetShowHelp(this.labelText16, ((bool)(componentResourceManager.GetObject("labelText16.ShowHelp"))));
            this.labelText16.Tag = _Text16UntranslatedKeyString;
            // 
            // textBoxText25
            // 
            this.textBoxText25.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.PersonnelBindingSource, _Text25UntranslatedKeyString, true));
            componentResourceManager.ApplyResources(this.textBoxText25, "textBoxText25");
            this.textBoxText25.Name = "textBoxText25";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxText25, ((bool)(componentResourceManager.GetObject("textBoxText25.ShowHelp"))));
            // 
            // textBoxText24
            // 
            this.textBoxText24.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.PersonnelBindingSource, _Text24UntranslatedKeyString, true));
            componentResourceManager.ApplyResources(this.textBoxText24, "textBoxText24");
            this.textBoxText24.Name = "textBoxText24";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxText24, ((bool)(componentResourceManager.GetObject("textBoxText24.ShowHelp"))));
            // 
            // textBoxText23
            // 
            this.textBoxText23.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.PersonnelBindingSource, _Text23UntranslatedKeyString, true));
            componentResourceManager.ApplyResources(this.textBoxText23, "textBoxText23");
            this.textBoxText23.Name = "textBoxText23";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxText23, ((bool)(componentResourceManager.GetObject("textBoxText23.ShowHelp"))));
            // 
            // textBoxText22
            // 
            this.textBoxText22.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.PersonnelBindingSource, _Text22UntranslatedKeyString, true));
            componentResourceManager.ApplyResources(this.textBoxText22, "textBoxText22");
            this.textBoxText22.Name = "textBoxText22";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxText22, ((bool)(componentResourceManager.GetObject("textBoxText22.ShowHelp"))));
            // 
            // textBoxText21
            // 
            this.textBoxText21.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.PersonnelBindingSource, _Text21UntranslatedKeyString, true));
            componentResourceManager.ApplyResources(this.textBoxText21, "textBoxText21");
            this.textBoxText21.Name = "textBoxText21";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxText21, ((bool)(componentResourceManager.GetObject("textBoxText21.ShowHelp"))));
            // 
            // textBoxText20
            // 
            this.textBoxText20.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.PersonnelBindingSource, _Text20UntranslatedKeyString, true));
            componentResourceManager.ApplyResources(this.textBoxText20, "textBoxText20");
            this.textBoxText20.Name = "textBoxText20";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxText20, ((bool)(componentResourceManager.GetObject("textBoxText20.ShowHelp"))));
            // 
            // textBoxText19
            // 
            this.textBoxText19.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.PersonnelBindingSource, _Text19UntranslatedKeyString, true));
            componentResourceManager.ApplyResources(this.textBoxText19, "textBoxText19");
            this.textBoxText19.Name = "textBoxText19";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxText19, ((bool)(componentResourceManager.GetObject("textBoxText19.ShowHelp"))));
            // 
            // textBoxText18
            // 
            this.textBoxText18.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.PersonnelBindingSource, _Text18UntranslatedKeyString, true));
            componentResourceManager.ApplyResources(this.textBoxText18, "textBoxText18");
            this.textBoxText18.Name = "textBoxText18";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxText18, ((bool)(componentResourceManager.GetObject("textBoxText18.ShowHelp"))));
            // 
            // textBoxText17
            // 
            this.textBoxText17.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.PersonnelBindingSource, _Text17UntranslatedKeyString, true));
            componentResourceManager.ApplyResources(this.textBoxText17, "textBoxText17");
            this.textBoxText17.Name = "textBoxText17";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxText17, ((bool)(componentResourceManager.GetObject("textBoxText17.ShowHelp"))));
            // 
            // textBoxText16
            // 
            this.textBoxText16.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.PersonnelBindingSource, _Text16UntranslatedKeyString, true));
            componentResourceManager.ApplyResources(this.textBoxText16, "textBoxText16");
            this.textBoxText16.Name = "textBoxText16";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxText16, ((bool)(componentResourceManager.GetObject("textBoxText16.ShowHelp"))));
            // 
            // tabPageImages
            // 
            this.tabPageImages.Controls.Add(this.groupBoxSignature);
            this.tabPageImages.Controls.Add(this.groupBoxPortraits);
            componentResourceManager.ApplyResources(this.tabPageImages, "tabPageImages");
            this.tabPageImages.Name = "tabPageImages";
            this.PersonnelHelpProvider.SetShowHelp(this.tabPageImages, ((bool)(componentResourceManager.GetObject("tabPageImages.ShowHelp"))));
            this.tabPageImages.UseVisualStyleBackColor = true;
            // 
            // groupBoxSignature
            // 
            this.groupBoxSignature.Controls.Add(this.btnRemoveSignature);
            this.groupBoxSignature.Controls.Add(this.groupBoxSignatureImages);
            this.groupBoxSignature.Controls.Add(this.textBoxSignatureCaptureDate);
            this.groupBoxSignature.Controls.Add(this.btnCaptureSignature);
            this.groupBoxSignature.Controls.Add(this.labelImageCaptureDate);
            componentResourceManager.ApplyResources(this.groupBoxSignature, "groupBoxSignature");
            this.groupBoxSignature.Name = "groupBoxSignature";
            this.PersonnelHelpProvider.SetShowHelp(this.groupBoxSignature, ((bool)(componentResourceManager.GetObject("groupBoxSignature.ShowHelp"))));
            this.groupBoxSignature.TabStop = false;
            // 
            // btnRemoveSignature
            // 
            componentResourceManager.ApplyResources(this.btnRemoveSignature, "btnRemoveSignature");
            this.btnRemoveSignature.Name = "btnRemoveSignature";
            this.PersonnelHelpProvider.SetShowHelp(this.btnRemoveSignature, ((bool)(componentResourceManager.GetObject("btnRemoveSignature.ShowHelp"))));
            this.PersonnelToolTip.SetToolTip(this.btnRemoveSignature, componentResourceManager.GetString("btnRemoveSignature.ToolTip"));
            this.btnRemoveSignature.Click += new System.EventHandler(this.BtnRemoveSignature_Click);
            // 
            // groupBoxSignatureImages
            // 
            componentResourceManager.ApplyResources(this.groupBoxSignatureImages, "groupBoxSignatureImages");
            this.groupBoxSignatureImages.Controls.Add(this.pBoxImageTabSignature);
            this.groupBoxSignatureImages.Name = "groupBoxSignatureImages";
            this.PersonnelHelpProvider.SetShowHelp(this.groupBoxSignatureImages, ((bool)(componentResourceManager.GetObject("groupBoxSignatureImages.ShowHelp"))));
            this.groupBoxSignatureImages.TabStop = false;
            // 
            // pBoxImageTabSignature
            // 
            componentResourceManager.ApplyResources(this.pBoxImageTabSignature, "pBoxImageTabSignature");
            this.pBoxImageTabSignature.Name = "pBoxImageTabSignature";
            this.PersonnelHelpProvider.SetShowHelp(this.pBoxImageTabSignature, ((bool)(componentResourceManager.GetObject("pBoxImageTabSignature.ShowHelp"))));
            this.pBoxImageTabSignature.TabStop = false;
            // 
            // textBoxSignatureCaptureDate
            // 
            componentResourceManager.ApplyResources(this.textBoxSignatureCaptureDate, "textBoxSignatureCaptureDate");
            this.textBoxSignatureCaptureDate.Name = "textBoxSignatureCaptureDate";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxSignatureCaptureDate, ((bool)(componentResourceManager.GetObject("textBoxSignatureCaptureDate.ShowHelp"))));
            // 
            // btnCaptureSignature
            // 
            componentResourceManager.ApplyResources(this.btnCaptureSignature, "btnCaptureSignature");
            this.btnCaptureSignature.Name = "btnCaptureSignature";
            this.PersonnelHelpProvider.SetShowHelp(this.btnCaptureSignature, ((bool)(componentResourceManager.GetObject("btnCaptureSignature.ShowHelp"))));
            this.PersonnelToolTip.SetToolTip(this.btnCaptureSignature, componentResourceManager.GetString("btnCaptureSignature.ToolTip"));
            this.btnCaptureSignature.Click += new System.EventHandler(this.BtnCaptureSignature_Click);
            // 
            // labelImageCaptureDate
            // 
            componentResourceManager.ApplyResources(this.labelImageCaptureDate, "labelImageCaptureDate");
            this.labelImageCaptureDate.Name = "labelImageCaptureDate";
            this.PersonnelHelpProvider.SetShowHelp(this.labelImageCaptureDate, ((bool)(componentResourceManager.GetObject("labelImageCaptureDate.ShowHelp"))));
            // 
            // groupBoxPortraits
            // 
            this.groupBoxPortraits.Controls.Add(this.groupBoxImagePortrait);
            this.groupBoxPortraits.Controls.Add(this.dgvPortraits);
            this.groupBoxPortraits.Controls.Add(this.toolStripImageCapture);
            componentResourceManager.ApplyResources(this.groupBoxPortraits, "groupBoxPortraits");
            this.groupBoxPortraits.Name = "groupBoxPortraits";
        }
        #endregion
    }
}
