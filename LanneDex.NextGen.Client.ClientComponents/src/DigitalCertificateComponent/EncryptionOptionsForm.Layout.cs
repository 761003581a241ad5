/*
 * Builds the tabbed options form's control tree, applying each control's localized text, size and
 * position from the form's resource file by matching key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.Actions;
using LanneDex.NextGen.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Client.ClientComponents;

namespace LanneDex.NextGen.Client.ClientComponents.DigitalCertificateComponent
{
    public partial class EncryptionOptionsForm : ContextForm
    {
        /// <summary>
        /// Layout and grid initialization are suspended while properties are set and controls are
        /// nested, then resumed in one pass at the end, so layout runs only after every control is
        /// in place.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EncryptionOptionsForm));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.tabPageCA = new System.Windows.Forms.TabPage();
            this.tabPageHost = new System.Windows.Forms.TabPage();
            this.tabPageController = new System.Windows.Forms.TabPage();
            this.tabPageCertificateStrength = new System.Windows.Forms.TabPage();
            this.tabPageExport = new System.Windows.Forms.TabPage();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
            this.groupBoxThirdParty = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.checkBoxThirdParty = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.groupBoxOptions = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.radioButtonHost = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
            this.radioButtonController = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
            this.radioButtonDefault = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
            this.helpProviderEncryption = new System.Windows.Forms.HelpProvider();
            this.groupBoxCAGenerate = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.labelCAFile = new System.Windows.Forms.Label();
            this.selectionControlCAFile = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.checkBoxCACreate = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.groupBox2 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.textBoxCAExpires = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxCACreated = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox3 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.textBoxCAName = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelCAName = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxCAEmail = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxCAUnit = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.dateTimePickerCAExpire = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
            this.textBoxCACompany = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxCACity = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxCAState = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxCACountry = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.groupBoxHostGenerate = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.labelHostKey = new System.Windows.Forms.Label();
            this.selectionControlHostKey = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.selectionControlHostFile = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.labelHostFile = new System.Windows.Forms.Label();
            this.checkBoxHostCreate = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.groupBox5 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.textBoxHostExpires = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxHostCreated = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.groupBox6 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.textBoxHostName = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.textBoxHostEmail = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxHostUnit = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.dateTimePickerHostExpire = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
            this.textBoxHostCompany = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxHostCity = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxHostState = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxHostCountry = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.groupBoxControllerGenerate = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.checkBoxAllControllers = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.selectionControlControllers = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.labelApplyToSingle = new System.Windows.Forms.Label();
            this.checkBoxControllerCreate = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.groupBoxControllerDetails = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.textBoxControllerCertificateName = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.textBoxControllerEmail = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxControllerUnit = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.dateTimePickerControllerExpire = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
            this.textBoxControllerCompany = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxControllerCity = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxControllerState = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxControllerCountry = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.groupBoxControllerLifetime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.textBoxControllerExpires = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxControllerCreated = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.groupBoxControllerThirdParty = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.dataGridViewThirdParty = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.columnController = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnFile = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.columnPrivateKey = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.groupBoxCompatibility = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.groupBoxStrength = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.comboBoxMethod = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.labelMethod = new System.Windows.Forms.Label();
            this.groupBoxExportDetails = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.comboBoxExportDrive = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBoxExportList = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.dataGridViewExport = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.columnExportController = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStripExport = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAddExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRemoveExport = new System.Windows.Forms.ToolStripButton();
            this.errorProviderEncryption = new System.Windows.Forms.ErrorProvider(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tabControl1.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.groupBoxThirdParty.SuspendLayout();
            this.groupBoxOptions.SuspendLayout();
            this.tabPageCA.SuspendLayout();
            this.groupBoxCAGenerate.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPageHost.SuspendLayout();
            this.groupBoxHostGenerate.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabPageController.SuspendLayout();
            this.groupBoxControllerGenerate.SuspendLayout();
            this.groupBoxControllerDetails.SuspendLayout();
            this.groupBoxControllerLifetime.SuspendLayout();
            this.groupBoxControllerThirdParty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewThirdParty)).BeginInit();
            this.tabPageCertificateStrength.SuspendLayout();
            this.groupBoxStrength.SuspendLayout();
            this.tabPageExport.SuspendLayout();
            this.groupBoxExportDetails.SuspendLayout();
            this.groupBoxExportList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewExport)).BeginInit();
            this.toolStripExport.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderEncryption)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPageGeneral);
            this.tabControl1.Controls.Add(this.tabPageCA);
            this.tabControl1.Controls.Add(this.tabPageHost);
            this.tabControl1.Controls.Add(this.tabPageController);
            this.tabControl1.Controls.Add(this.tabPageCertificateStrength);
            this.tabControl1.Controls.Add(this.tabPageExport);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.groupBoxThirdParty);
            this.tabPageGeneral.Controls.Add(this.groupBoxOptions);
            resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // tabPageCA
            // 
            this.tabPageCA.Controls.Add(this.groupBoxCAGenerate);
            this.tabPageCA.Controls.Add(this.groupBox2);
            this.tabPageCA.Controls.Add(this.groupBox3);
            resources.ApplyResources(this.tabPageCA, "tabPageCA");
            this.tabPageCA.Name = "tabPageCA";
            this.tabPageCA.UseVisualStyleBackColor = true;
            // 
            // tabPageHost
            // 
            this.tabPageHost.Controls.Add(this.groupBoxHostGenerate);
            this.tabPageHost.Controls.Add(this.groupBox5);
            this.tabPageHost.Controls.Add(this.groupBox6);
            resources.ApplyResources(this.tabPageHost, "tabPageHost");
            this.tabPageHost.Name = "tabPageHost";
            this.tabPageHost.UseVisualStyleBackColor = true;
            // 
            // tabPageController
            // 
            this.tabPageController.Controls.Add(this.groupBoxControllerGenerate);
            this.tabPageController.Controls.Add(this.groupBoxControllerDetails);
            this.tabPageController.Controls.Add(this.groupBoxControllerLifetime);
            this.tabPageController.Controls.Add(this.groupBoxControllerThirdParty);
            resources.ApplyResources(this.tabPageController, "tabPageController");
            this.tabPageController.Name = "tabPageController";
            this.tabPageController.UseVisualStyleBackColor = true;
            // 
            // tabPageCertificateStrength
            // 
            this.tabPageCertificateStrength.Controls.Add(this.groupBoxCompatibility);
            this.tabPageCertificateStrength.Controls.Add(this.groupBoxStrength);
            resources.ApplyResources(this.tabPageCertificateStrength, "tabPageCertificateStrength");
            this.tabPageCertificateStrength.Name = "tabPageCertificateStrength";
            this.tabPageCertificateStrength.UseVisualStyleBackColor = true;
            // 
            // tabPageExport
            // 
            this.tabPageExport.Controls.Add(this.groupBoxExportDetails);
            this.tabPageExport.Controls.Add(this.groupBoxExportList);
            resources.ApplyResources(this.tabPageExport, "tabPageExport");
            this.tabPageExport.Name = "tabPageExport";
            this.tabPageExport.UseVisualStyleBackColor = true;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonSave});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripButtonSave
            // 
            resources.ApplyResources(this.toolStripButtonSave, "toolStripButtonSave");
            this.toolStripButtonSave.Name = "toolStripButtonSave";
            // 
            // groupBoxThirdParty
            // 
            resources.ApplyResources(this.groupBoxThirdParty, "groupBoxThirdParty");
            this.groupBoxThirdParty.Controls.Add(this.checkBoxThirdParty);
            this.groupBoxThirdParty.ExtValue = 0;
            this.groupBoxThirdParty.Name = "groupBoxThirdParty";
            this.groupBoxThirdParty.TabStop = false;
            // 
            // checkBoxThirdParty
            // 
            resources.ApplyResources(this.checkBoxThirdParty, "checkBoxThirdParty");
            this.checkBoxThirdParty.Name = "checkBoxThirdParty";
            this.checkBoxThirdParty.UseVisualStyleBackColor = true;
            // 
            // groupBoxOptions
            // 
            resources.ApplyResources(this.groupBoxOptions, "groupBoxOptions");
            this.groupBoxOptions.Controls.Add(this.radioButtonHost);
            this.groupBoxOptions.Controls.Add(this.radioButtonController);
            this.groupBoxOptions.Controls.Add(this.radioButtonDefault);
            this.groupBoxOptions.ExtValue = 0;
            this.groupBoxOptions.Name = "groupBoxOptions";
            this.groupBoxOptions.TabStop = false;
            // 
            // radioButtonHost
            // 
            resources.ApplyResources(this.radioButtonHost, "radioButtonHost");
            this.radioButtonHost.Name = "radioButtonHost";
            this.radioButtonHost.TabStop = true;
            this.radioButtonHost.UseVisualStyleBackColor = true;
            // 
            // radioButtonController
            // 
            resources.ApplyResources(this.radioButtonController, "radioButtonController");
            this.radioButtonController.Name = "radioButtonController";
            this.radioButtonController.TabStop = true;
            this.radioButtonController.UseVisualStyleBackColor = true;
            // 
            // radioButtonDefault
            // 
            resources.ApplyResources(this.radioButtonDefault, "radioButtonDefault");
            this.radioButtonDefault.Name = "radioButtonDefault";
            this.radioButtonDefault.TabStop = true;
            this.radioButtonDefault.UseVisualStyleBackColor = true;
            // 
            // groupBoxCAGenerate
            // 
            resources.ApplyResources(this.groupBoxCAGenerate, "groupBoxCAGenerate");
            this.groupBoxCAGenerate.Controls.Add(this.labelCAFile);
            this.groupBoxCAGenerate.Controls.Add(this.selectionControlCAFile);
            this.groupBoxCAGenerate.Controls.Add(this.checkBoxCACreate);
            this.groupBoxCAGenerate.ExtValue = 0;
            this.groupBoxCAGenerate.Name = "groupBoxCAGenerate";
            this.groupBoxCAGenerate.TabStop = false;
            // 
            // labelCAFile
            // 
            resources.ApplyResources(this.labelCAFile, "labelCAFile");
            this.labelCAFile.Name = "labelCAFile";
            // 
            // selectionControlCAFile
            // 
            this.selectionControlCAFile.ClientComp = null;
            this.selectionControlCAFile.GlobalOnlyOverride = false;
            resources.ApplyResources(this.selectionControlCAFile, "selectionControlCAFile");
            this.selectionControlCAFile.Name = "selectionControlCAFile";
            this.selectionControlCAFile.ReadOnly = false;
            this.selectionControlCAFile.SelectionColumns = null;
            this.selectionControlCAFile.ValidPropertyList = new string[0];
            // 
            // checkBoxCACreate
            // 
            resources.ApplyResources(this.checkBoxCACreate, "checkBoxCACreate");
            this.checkBoxCACreate.Name = "checkBoxCACreate";
            this.checkBoxCACreate.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.textBoxCAExpires);
            this.groupBox2.Controls.Add(this.textBoxCACreated);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.ExtValue = 0;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // textBoxCAExpires
            // 
            resources.ApplyResources(this.textBoxCAExpires, "textBoxCAExpires");
            this.textBoxCAExpires.Name = "textBoxCAExpires";
            this.textBoxCAExpires.ReadOnly = true;
            // 
            // textBoxCACreated
            // 
            resources.ApplyResources(this.textBoxCACreated, "textBoxCACreated");
            this.textBoxCACreated.Name = "textBoxCACreated";
            this.textBoxCACreated.ReadOnly = true;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.textBoxCAName);
            this.groupBox3.Controls.Add(this.labelCAName);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.textBoxCAEmail);
            this.groupBox3.Controls.Add(this.textBoxCAUnit);
            this.groupBox3.Controls.Add(this.dateTimePickerCAExpire);
            this.groupBox3.Controls.Add(this.textBoxCACompany);
            this.groupBox3.Controls.Add(this.textBoxCACity);
            this.groupBox3.Controls.Add(this.textBoxCAState);
            this.groupBox3.Controls.Add(this.textBoxCACountry);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.ExtValue = 0;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // textBoxCAName
            // 
            resources.ApplyResources(this.textBoxCAName, "textBoxCAName");
            this.textBoxCAName.Name = "textBoxCAName";
            // 
            // labelCAName
            // 
            resources.ApplyResources(this.labelCAName, "labelCAName");
            this.labelCAName.Name = "labelCAName";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // textBoxCAEmail
            // 
            resources.ApplyResources(this.textBoxCAEmail, "textBoxCAEmail");
            this.textBoxCAEmail.Name = "textBoxCAEmail";
            // 
            // textBoxCAUnit
            // 
            resources.ApplyResources(this.textBoxCAUnit, "textBoxCAUnit");
            this.textBoxCAUnit.Name = "textBoxCAUnit";
            // 
            // dateTimePickerCAExpire
            // 
            this.dateTimePickerCAExpire.CustomFormatNonNullDate = null;
            this.dateTimePickerCAExpire.DateTimePickerControlType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.TypeDateTimePicker;
            this.dateTimePickerCAExpire.EditingControlDataGridView = null;
            this.dateTimePickerCAExpire.EditingControlRowIndex = 0;
            this.dateTimePickerCAExpire.EditingControlValueChanged = false;
            resources.ApplyResources(this.dateTimePickerCAExpire, "dateTimePickerCAExpire");
            this.dateTimePickerCAExpire.Name = "dateTimePickerCAExpire";
            this.dateTimePickerCAExpire.NullDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerCAExpire.ReturnFormat = "dddd, MMMM dd, yyyy HH:mm:ss";
            // 
            // textBoxCACompany
            // 
            resources.ApplyResources(this.textBoxCACompany, "textBoxCACompany");
            this.textBoxCACompany.Name = "textBoxCACompany";
            // 
            // textBoxCACity
            // 
            resources.ApplyResources(this.textBoxCACity, "textBoxCACity");
            this.textBoxCACity.Name = "textBoxCACity";
            // 
            // textBoxCAState
            // 
            resources.ApplyResources(this.textBoxCAState, "textBoxCAState");
            this.textBoxCAState.Name = "textBoxCAState";
            // 
            // textBoxCACountry
            // 
            resources.ApplyResources(this.textBoxCACountry, "textBoxCACountry");
            this.textBoxCACountry.Name = "textBoxCACountry";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // groupBoxHostGenerate
            // 
            resources.ApplyResources(this.groupBoxHostGenerate, "groupBoxHostGenerate");
            this.groupBoxHostGenerate.Controls.Add(this.labelHostKey);
            this.groupBoxHostGenerate.Controls.Add(this.selectionControlHostKey);
            this.groupBoxHostGenerate.Controls.Add(this.selectionControlHostFile);
            this.groupBoxHostGenerate.Controls.Add(this.labelHostFile);
            this.groupBoxHostGenerate.Controls.Add(this.checkBoxHostCreate);
            this.groupBoxHostGenerate.ExtValue = 0;
            this.groupBoxHostGenerate.Name = "groupBoxHostGenerate";
            this.groupBoxHostGenerate.TabStop = false;
            // 
            // labelHostKey
            // 
            resources.ApplyResources(this.labelHostKey, "labelHostKey");
            this.labelHostKey.Name = "labelHostKey";
            // 
            // selectionControlHostKey
            // 
            this.selectionControlHostKey.ClientComp = null;
            this.selectionControlHostKey.GlobalOnlyOverride = false;
            resources.ApplyResources(this.selectionControlHostKey, "selectionControlHostKey");
            this.selectionControlHostKey.Name = "selectionControlHostKey";
            this.selectionControlHostKey.ReadOnly = false;
            this.selectionControlHostKey.SelectionColumns = null;
            this.selectionControlHostKey.ValidPropertyList = new string[0];
            // 
            // selectionControlHostFile
            // 
            this.selectionControlHostFile.ClientComp = null;
            this.selectionControlHostFile.GlobalOnlyOverride = false;
            resources.ApplyResources(this.selectionControlHostFile, "selectionControlHostFile");
            this.selectionControlHostFile.Name = "selectionControlHostFile";
            this.selectionControlHostFile.ReadOnly = false;
            this.selectionControlHostFile.SelectionColumns = null;
            this.selectionControlHostFile.ValidPropertyList = new string[0];
            // 
            // labelHostFile
            // 
            resources.ApplyResources(this.labelHostFile, "labelHostFile");
            this.labelHostFile.Name = "labelHostFile";
            // 
            // checkBoxHostCreate
            // 
            resources.ApplyResources(this.checkBoxHostCreate, "checkBoxHostCreate");
            this.checkBoxHostCreate.Name = "checkBoxHostCreate";
            this.checkBoxHostCreate.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Controls.Add(this.textBoxHostExpires);
            this.groupBox5.Controls.Add(this.textBoxHostCreated);
            this.groupBox5.Controls.Add(this.label18);
            this.groupBox5.Controls.Add(this.label19);
            this.groupBox5.ExtValue = 0;
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // textBoxHostExpires
            // 
            resources.ApplyResources(this.textBoxHostExpires, "textBoxHostExpires");
            this.textBoxHostExpires.Name = "textBoxHostExpires";
            this.textBoxHostExpires.ReadOnly = true;
            // 
            // textBoxHostCreated
            // 
            resources.ApplyResources(this.textBoxHostCreated, "textBoxHostCreated");
            this.textBoxHostCreated.Name = "textBoxHostCreated";
            this.textBoxHostCreated.ReadOnly = true;
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // groupBox6
            // 
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Controls.Add(this.textBoxHostName);
            this.groupBox6.Controls.Add(this.label1);
            this.groupBox6.Controls.Add(this.label20);
            this.groupBox6.Controls.Add(this.textBoxHostEmail);
            this.groupBox6.Controls.Add(this.textBoxHostUnit);
            this.groupBox6.Controls.Add(this.dateTimePickerHostExpire);
            this.groupBox6.Controls.Add(this.textBoxHostCompany);
            this.groupBox6.Controls.Add(this.textBoxHostCity);
            this.groupBox6.Controls.Add(this.textBoxHostState);
            this.groupBox6.Controls.Add(this.textBoxHostCountry);
            this.groupBox6.Controls.Add(this.label21);
            this.groupBox6.Controls.Add(this.label22);
            this.groupBox6.Controls.Add(this.label23);
            this.groupBox6.Controls.Add(this.label24);
            this.groupBox6.Controls.Add(this.label25);
            this.groupBox6.Controls.Add(this.label26);
            this.groupBox6.ExtValue = 0;
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // textBoxHostName
            // 
            resources.ApplyResources(this.textBoxHostName, "textBoxHostName");
            this.textBoxHostName.Name = "textBoxHostName";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // textBoxHostEmail
            // 
            resources.ApplyResources(this.textBoxHostEmail, "textBoxHostEmail");
            this.textBoxHostEmail.Name = "textBoxHostEmail";
            // 
            // textBoxHostUnit
            // 
            resources.ApplyResources(this.textBoxHostUnit, "textBoxHostUnit");
            this.textBoxHostUnit.Name = "textBoxHostUnit";
            // 
            // dateTimePickerHostExpire
            // 
            this.dateTimePickerHostExpire.CustomFormatNonNullDate = null;
            this.dateTimePickerHostExpire.DateTimePickerControlType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.TypeDateTimePicker;
            this.dateTimePickerHostExpire.EditingControlDataGridView = null;
            this.dateTimePickerHostExpire.EditingControlRowIndex = 0;
            this.dateTimePickerHostExpire.EditingControlValueChanged = false;
            resources.ApplyResources(this.dateTimePickerHostExpire, "dateTimePickerHostExpire");
            this.dateTimePickerHostExpire.Name = "dateTimePickerHostExpire";
            this.dateTimePickerHostExpire.NullDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerHostExpire.ReturnFormat = "dddd, MMMM dd, yyyy HH:mm:ss";
            // 
            // textBoxHostCompany
            // 
            resources.ApplyResources(this.textBoxHostCompany, "textBoxHostCompany");
            this.textBoxHostCompany.Name = "textBoxHostCompany";
            // 
            // textBoxHostCity
            // 
            resources.ApplyResources(this.textBoxHostCity, "textBoxHostCity");
            this.textBoxHostCity.Name = "textBoxHostCity";
            // 
            // textBoxHostState
            // 
            resources.ApplyResources(this.textBoxHostState, "textBoxHostState");
            this.textBoxHostState.Name = "textBoxHostState";
            // 
            // textBoxHostCountry
            // 
            resources.ApplyResources(this.textBoxHostCountry, "textBoxHostCountry");
            this.textBoxHostCountry.Name = "textBoxHostCountry";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // groupBoxControllerGenerate
            // 
            resources.ApplyResources(this.groupBoxControllerGenerate, "groupBoxControllerGenerate");
            this.groupBoxControllerGenerate.Controls.Add(this.checkBoxAllControllers);
            this.groupBoxControllerGenerate.Controls.Add(this.selectionControlControllers);
            this.groupBoxControllerGenerate.Controls.Add(this.labelApplyToSingle);
            this.groupBoxControllerGenerate.Controls.Add(this.checkBoxControllerCreate);
            this.groupBoxControllerGenerate.ExtValue = 0;
            this.groupBoxControllerGenerate.Name = "groupBoxControllerGenerate";
            this.groupBoxControllerGenerate.TabStop = false;
            // 
            // checkBoxAllControllers
            // 
            resources.ApplyResources(this.checkBoxAllControllers, "checkBoxAllControllers");
            this.checkBoxAllControllers.Name = "checkBoxAllControllers";
            this.checkBoxAllControllers.UseVisualStyleBackColor = true;
            // 
            // selectionControlControllers
            // 
            this.selectionControlControllers.ClientComp = null;
            this.selectionControlControllers.GlobalOnlyOverride = false;
            resources.ApplyResources(this.selectionControlControllers, "selectionControlControllers");
            this.selectionControlControllers.Name = "selectionControlControllers";
            this.selectionControlControllers.ReadOnly = false;
            this.selectionControlControllers.SelectionColumns = null;
            this.selectionControlControllers.ValidPropertyList = new string[0];
            // 
            // labelApplyToSingle
            // 
            resources.ApplyResources(this.labelApplyToSingle, "labelApplyToSingle");
            this.labelApplyToSingle.Name = "labelApplyToSingle";
            // 
            // checkBoxControllerCreate
            // 
            resources.ApplyResources(this.checkBoxControllerCreate, "checkBoxControllerCreate");
            this.checkBoxControllerCreate.Name = "checkBoxControllerCreate";
            this.checkBoxControllerCreate.UseVisualStyleBackColor = true;
            // 
            // groupBoxControllerDetails
            // 
            resources.ApplyResources(this.groupBoxControllerDetails, "groupBoxControllerDetails");
            this.groupBoxControllerDetails.Controls.Add(this.textBoxControllerCertificateName);
            this.groupBoxControllerDetails.Controls.Add(this.label2);
            this.groupBoxControllerDetails.Controls.Add(this.label33);
            this.groupBoxControllerDetails.Controls.Add(this.textBoxControllerEmail);
            this.groupBoxControllerDetails.Controls.Add(this.textBoxControllerUnit);
            this.groupBoxControllerDetails.Controls.Add(this.dateTimePickerControllerExpire);
            this.groupBoxControllerDetails.Controls.Add(this.textBoxControllerCompany);
            this.groupBoxControllerDetails.Controls.Add(this.textBoxControllerCity);
            this.groupBoxControllerDetails.Controls.Add(this.textBoxControllerState);
            this.groupBoxControllerDetails.Controls.Add(this.textBoxControllerCountry);
            this.groupBoxControllerDetails.Controls.Add(this.label34);
            this.groupBoxControllerDetails.Controls.Add(this.label35);
            this.groupBoxControllerDetails.Controls.Add(this.label36);
            this.groupBoxControllerDetails.Controls.Add(this.label37);
            this.groupBoxControllerDetails.Controls.Add(this.label38);
            this.groupBoxControllerDetails.Controls.Add(this.label39);
            this.groupBoxControllerDetails.ExtValue = 0;
            this.groupBoxControllerDetails.Name = "groupBoxControllerDetails";
            this.groupBoxControllerDetails.TabStop = false;
            // 
            // textBoxControllerCertificateName
            // 
            resources.ApplyResources(this.textBoxControllerCertificateName, "textBoxControllerCertificateName");
            this.textBoxControllerCertificateName.Name = "textBoxControllerCertificateName";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // textBoxControllerEmail
            // 
            resources.ApplyResources(this.textBoxControllerEmail, "textBoxControllerEmail");
            this.textBoxControllerEmail.Name = "textBoxControllerEmail";
            // 
            // textBoxControllerUnit
            // 
            resources.ApplyResources(this.textBoxControllerUnit, "textBoxControllerUnit");
            this.textBoxControllerUnit.Name = "textBoxControllerUnit";
            // 
            // dateTimePickerControllerExpire
            // 
            this.dateTimePickerControllerExpire.CustomFormatNonNullDate = null;
            this.dateTimePickerControllerExpire.DateTimePickerControlType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.TypeDateTimePicker;
            this.dateTimePickerControllerExpire.EditingControlDataGridView = null;
            this.dateTimePickerControllerExpire.EditingControlRowIndex = 0;
            this.dateTimePickerControllerExpire.EditingControlValueChanged = false;
            resources.ApplyResources(this.dateTimePickerControllerExpire, "dateTimePickerControllerExpire");
            this.dateTimePickerControllerExpire.Name = "dateTimePickerControllerExpire";
            this.dateTimePickerControllerExpire.NullDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerControllerExpire.ReturnFormat = "dddd, MMMM dd, yyyy HH:mm:ss";
            // 
            // textBoxControllerCompany
            // 
            resources.ApplyResources(this.textBoxControllerCompany, "textBoxControllerCompany");
            this.textBoxControllerCompany.Name = "textBoxControllerCompany";
            // 
            // textBoxControllerCity
            // 
            resources.ApplyResources(this.textBoxControllerCity, "textBoxControllerCity");
            this.textBoxControllerCity.Name = "textBoxControllerCity";
            // 
            // textBoxControllerState
            // 
            resources.ApplyResources(this.textBoxControllerState, "textBoxControllerState");
            this.textBoxControllerState.Name = "textBoxControllerState";
            // 
            // textBoxControllerCountry
            // 
            resources.ApplyResources(this.textBoxControllerCountry, "textBoxControllerCountry");
            this.textBoxControllerCountry.Name = "textBoxControllerCountry";
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            // 
            // groupBoxControllerLifetime
            // 
            resources.ApplyResources(this.groupBoxControllerLifetime, "groupBoxControllerLifetime");
            this.groupBoxControllerLifetime.Controls.Add(this.textBoxControllerExpires);
            this.groupBoxControllerLifetime.Controls.Add(this.textBoxControllerCreated);
            this.groupBoxControllerLifetime.Controls.Add(this.label31);
            this.groupBoxControllerLifetime.Controls.Add(this.label32);
            this.groupBoxControllerLifetime.ExtValue = 0;
            this.groupBoxControllerLifetime.Name = "groupBoxControllerLifetime";
            this.groupBoxControllerLifetime.TabStop = false;
            // 
            // textBoxControllerExpires
            // 
            resources.ApplyResources(this.textBoxControllerExpires, "textBoxControllerExpires");
            this.textBoxControllerExpires.Name = "textBoxControllerExpires";
            this.textBoxControllerExpires.ReadOnly = true;
            // 
            // textBoxControllerCreated
            // 
            resources.ApplyResources(this.textBoxControllerCreated, "textBoxControllerCreated");
            this.textBoxControllerCreated.Name = "textBoxControllerCreated";
            this.textBoxControllerCreated.ReadOnly = true;
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // groupBoxControllerThirdParty
            // 
            resources.ApplyResources(this.groupBoxControllerThirdParty, "groupBoxControllerThirdParty");
            this.groupBoxControllerThirdParty.Controls.Add(this.dataGridViewThirdParty);
            this.groupBoxControllerThirdParty.ExtValue = 0;
            this.groupBoxControllerThirdParty.Name = "groupBoxControllerThirdParty";
            this.groupBoxControllerThirdParty.TabStop = false;
            // 
            // dataGridViewThirdParty
            // 
            this.dataGridViewThirdParty.AllowUserToAddRows = false;
            this.dataGridViewThirdParty.AllowUserToResizeColumns = false;
            resources.ApplyResources(this.dataGridViewThirdParty, "dataGridViewThirdParty");
            this.dataGridViewThirdParty.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewThirdParty.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewThirdParty.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnController,
            this.columnFile,
            this.columnPrivateKey});
            this.dataGridViewThirdParty.ControlChanged = true;
            this.dataGridViewThirdParty.Name = "dataGridViewThirdParty";
            // 
            // columnController
            // 
            resources.ApplyResources(this.columnController, "columnController");
            this.columnController.Name = "columnController";
            // 
            // columnFile
            // 
            this.columnFile.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.SelectionControl;
            this.columnFile.EnableGroupButton = true;
            this.columnFile.EnableNewButton = false;
            this.columnFile.GlobalOnlyOverride = false;
            resources.ApplyResources(this.columnFile, "columnFile");
            this.columnFile.IsTemplate = false;
            this.columnFile.LocalOnly = false;
            this.columnFile.Name = "columnFile";
            this.columnFile.NoFilter = false;
            this.columnFile.ObjectType = null;
            this.columnFile.SelectionColumns = null;
            this.columnFile.WhereArgs = null;
            this.columnFile.WhereClause = "";
            // 
            // columnPrivateKey
            // 
            this.columnPrivateKey.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.SelectionControl;
            this.columnPrivateKey.EnableGroupButton = true;
            this.columnPrivateKey.EnableNewButton = false;
            this.columnPrivateKey.GlobalOnlyOverride = false;
            resources.ApplyResources(this.columnPrivateKey, "columnPrivateKey");
            this.columnPrivateKey.IsTemplate = false;
            this.columnPrivateKey.LocalOnly = false;
            this.columnPrivateKey.Name = "columnPrivateKey";
            this.columnPrivateKey.NoFilter = false;
            this.columnPrivateKey.ObjectType = null;
            this.columnPrivateKey.SelectionColumns = null;
            this.columnPrivateKey.WhereArgs = null;
            this.columnPrivateKey.WhereClause = "";
            // 
            // groupBoxCompatibility
            // 
            resources.ApplyResources(this.groupBoxCompatibility, "groupBoxCompatibility");
            this.groupBoxCompatibility.ExtValue = 0;
            this.groupBoxCompatibility.Name = "groupBoxCompatibility";
            this.helpProvider1.SetShowHelp(this.groupBoxCompatibility, ((bool)(resources.GetObject("groupBoxCompatibility.ShowHelp"))));
            this.helpProviderEncryption.SetShowHelp(this.groupBoxCompatibility, ((bool)(resources.GetObject("groupBoxCompatibility.ShowHelp1"))));
            this.groupBoxCompatibility.TabStop = false;
            // 
            // groupBoxStrength
            // 
            resources.ApplyResources(this.groupBoxStrength, "groupBoxStrength");
            this.groupBoxStrength.Controls.Add(this.comboBoxMethod);
            this.groupBoxStrength.Controls.Add(this.labelMethod);
            this.groupBoxStrength.ExtValue = 0;
            this.groupBoxStrength.Name = "groupBoxStrength";
            this.groupBoxStrength.TabStop = false;
            // 
            // comboBoxMethod
            // 
            this.comboBoxMethod.AutoSetDropDownWidth = true;
            this.comboBoxMethod.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxMethod, "comboBoxMethod");
            this.comboBoxMethod.Name = "comboBoxMethod";
            this.helpProviderEncryption.SetShowHelp(this.comboBoxMethod, ((bool)(resources.GetObject("comboBoxMethod.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.comboBoxMethod, ((bool)(resources.GetObject("comboBoxMethod.ShowHelp1"))));
            // 
            // labelMethod
            // 
            resources.ApplyResources(this.labelMethod, "labelMethod");
            this.labelMethod.Name = "labelMethod";
            // 
            // groupBoxExportDetails
            // 
            resources.ApplyResources(this.groupBoxExportDetails, "groupBoxExportDetails");
            this.groupBoxExportDetails.Controls.Add(this.comboBoxExportDrive);
            this.groupBoxExportDetails.Controls.Add(this.label3);
            this.groupBoxExportDetails.ExtValue = 0;
            this.groupBoxExportDetails.Name = "groupBoxExportDetails";
            this.groupBoxExportDetails.TabStop = false;
            // 
            // comboBoxExportDrive
            // 
            this.comboBoxExportDrive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExportDrive.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxExportDrive, "comboBoxExportDrive");
            this.comboBoxExportDrive.Name = "comboBoxExportDrive";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // groupBoxExportList
            // 
            resources.ApplyResources(this.groupBoxExportList, "groupBoxExportList");
            this.groupBoxExportList.Controls.Add(this.dataGridViewExport);
            this.groupBoxExportList.Controls.Add(this.toolStripExport);
            this.groupBoxExportList.ExtValue = 0;
            this.groupBoxExportList.Name = "groupBoxExportList";
            this.groupBoxExportList.TabStop = false;
            // 
            // dataGridViewExport
            // 
            this.dataGridViewExport.AllowUserToAddRows = false;
            this.dataGridViewExport.AllowUserToResizeColumns = false;
            resources.ApplyResources(this.dataGridViewExport, "dataGridViewExport");
            this.dataGridViewExport.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewExport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewExport.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnExportController});
            this.dataGridViewExport.ControlChanged = true;
            this.dataGridViewExport.Name = "dataGridViewExport";
            // 
            // columnExportController
            // 
            resources.ApplyResources(this.columnExportController, "columnExportController");
            this.columnExportController.Name = "columnExportController";
            // 
            // toolStripExport
            // 
            this.toolStripExport.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripExport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAddExport,
            this.toolStripButtonRemoveExport});
            resources.ApplyResources(this.toolStripExport, "toolStripExport");
            this.toolStripExport.Name = "toolStripExport";
            // 
            // toolStripButtonAddExport
            // 
            resources.ApplyResources(this.toolStripButtonAddExport, "toolStripButtonAddExport");
            this.toolStripButtonAddExport.Name = "toolStripButtonAddExport";
            // 
            // toolStripButtonRemoveExport
            // 
            resources.ApplyResources(this.toolStripButtonRemoveExport, "toolStripButtonRemoveExport");
            this.toolStripButtonRemoveExport.Name = "toolStripButtonRemoveExport";
            // 
            // errorProviderEncryption
            // 
            this.errorProviderEncryption.ContainerControl = this;
            // 
            // EncryptionOptionsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.tabControl1);
            this.Name = "EncryptionOptionsForm";
            this.tabControl1.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.groupBoxThirdParty.ResumeLayout(false);
            this.groupBoxThirdParty.PerformLayout();
            this.groupBoxOptions.ResumeLayout(false);
            this.groupBoxOptions.PerformLayout();
            this.tabPageCA.ResumeLayout(false);
            this.groupBoxCAGenerate.ResumeLayout(false);
            this.groupBoxCAGenerate.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPageHost.ResumeLayout(false);
            this.groupBoxHostGenerate.ResumeLayout(false);
            this.groupBoxHostGenerate.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tabPageController.ResumeLayout(false);
            this.groupBoxControllerGenerate.ResumeLayout(false);
            this.groupBoxControllerGenerate.PerformLayout();
            this.groupBoxControllerDetails.ResumeLayout(false);
            this.groupBoxControllerDetails.PerformLayout();
            this.groupBoxControllerLifetime.ResumeLayout(false);
            this.groupBoxControllerLifetime.PerformLayout();
            this.groupBoxControllerThirdParty.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewThirdParty)).EndInit();
            this.tabPageCertificateStrength.ResumeLayout(false);
            this.groupBoxStrength.ResumeLayout(false);
            this.tabPageExport.ResumeLayout(false);
            this.groupBoxExportDetails.ResumeLayout(false);
            this.groupBoxExportList.ResumeLayout(false);
            this.groupBoxExportList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewExport)).EndInit();
            this.toolStripExport.ResumeLayout(false);
            this.toolStripExport.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderEncryption)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
