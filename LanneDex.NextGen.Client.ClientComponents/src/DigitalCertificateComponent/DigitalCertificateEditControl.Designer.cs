namespace LanneDex.NextGen.Client.ClientComponents.DigitalCertificateComponent
{
    partial class DigitalCertificateEditControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LanneDex.NextGen.Client.ClientComponents.DigitalCertificateComponent.DigitalCertificateEditControl));
            this.DigitalCertificateErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.DigitalCertificateHelpProvider = new System.Windows.Forms.HelpProvider();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.groupBoxType = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.selectionControlController = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.comboBoxType = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.DigitalCertificateBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelType = new System.Windows.Forms.Label();
            this.labelController = new System.Windows.Forms.Label();
            this.groupBoxLife = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.textBoxExpires = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelUTC2 = new System.Windows.Forms.Label();
            this.labelUTC1 = new System.Windows.Forms.Label();
            this.textBoxCreation = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelCreatedOn = new System.Windows.Forms.Label();
            this.labelExpires = new System.Windows.Forms.Label();
            this.groupBoxDetails = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.labelSetExpire = new System.Windows.Forms.Label();
            this.textBoxEmail = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxUnit = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.checkBoxGenerate = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.dateTimePickerExpire = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
            this.textBoxOrganization = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxCity = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxState = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxCountry = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelEmail = new System.Windows.Forms.Label();
            this.labelUnit = new System.Windows.Forms.Label();
            this.labelOrganization = new System.Windows.Forms.Label();
            this.labelCity = new System.Windows.Forms.Label();
            this.labelState = new System.Windows.Forms.Label();
            this.labelCountry = new System.Windows.Forms.Label();
            this.tabControlCertificate = new System.Windows.Forms.TabControl();
            this.DigitalCertificateToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.DigitalCertificateErrorProvider)).BeginInit();
            this.tabPageGeneral.SuspendLayout();
            this.groupBoxType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DigitalCertificateBindingSource)).BeginInit();
            this.groupBoxLife.SuspendLayout();
            this.groupBoxDetails.SuspendLayout();
            this.tabControlCertificate.SuspendLayout();
            this.SuspendLayout();
            // 
            // DigitalCertificateErrorProvider
            // 
            this.DigitalCertificateErrorProvider.ContainerControl = this;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.groupBoxType);
            this.tabPageGeneral.Controls.Add(this.groupBoxLife);
            this.tabPageGeneral.Controls.Add(this.groupBoxDetails);
            resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.DigitalCertificateHelpProvider.SetShowHelp(this.tabPageGeneral, ((bool)(resources.GetObject("tabPageGeneral.ShowHelp"))));
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBoxType
            // 
            this.groupBoxType.Controls.Add(this.selectionControlController);
            this.groupBoxType.Controls.Add(this.comboBoxType);
            this.groupBoxType.Controls.Add(this.labelType);
            this.groupBoxType.Controls.Add(this.labelController);
            this.groupBoxType.ExtValue = ((long)(0));
            resources.ApplyResources(this.groupBoxType, "groupBoxType");
            this.groupBoxType.Name = "groupBoxType";
            this.DigitalCertificateHelpProvider.SetShowHelp(this.groupBoxType, ((bool)(resources.GetObject("groupBoxType.ShowHelp"))));
            this.groupBoxType.TabStop = false;
            // 
            // selectionControlController
            // 
            this.selectionControlController.InvalidValueText = null;
            resources.ApplyResources(this.selectionControlController, "selectionControlController");
            this.selectionControlController.Name = "selectionControlController";
            this.selectionControlController.OutOfRangeErrorText = null;
            this.selectionControlController.ReadOnly = false;
            this.selectionControlController.SelectionColumns = new CrossFire.Common.Shared.SelectionColumn[0];
            this.DigitalCertificateHelpProvider.SetShowHelp(this.selectionControlController, ((bool)(resources.GetObject("selectionControlController.ShowHelp"))));
            this.selectionControlController.ValidPropertyList = new string[0];
            // 
            // comboBoxType
            // 
            this.comboBoxType.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DigitalCertificateBindingSource, "CertificateType", true));
            this.comboBoxType.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxType, "comboBoxType");
            this.comboBoxType.Name = "comboBoxType";
            this.DigitalCertificateHelpProvider.SetShowHelp(this.comboBoxType, ((bool)(resources.GetObject("comboBoxType.ShowHelp"))));
            // 
            // DigitalCertificateBindingSource
            // 
            this.DigitalCertificateBindingSource.DataSource = typeof(LanneDex.NextGen.Common.SecurityObjects.DigitalCertificate);
            // 
            // labelType
            // 
            resources.ApplyResources(this.labelType, "labelType");
            this.labelType.Name = "labelType";
            this.DigitalCertificateHelpProvider.SetShowHelp(this.labelType, ((bool)(resources.GetObject("labelType.ShowHelp"))));
            // 
            // labelController
            // 
            resources.ApplyResources(this.labelController, "labelController");
            this.labelController.Name = "labelController";
            this.DigitalCertificateHelpProvider.SetShowHelp(this.labelController, ((bool)(resources.GetObject("labelController.ShowHelp"))));
            // 
            // groupBoxLife
            // 
            this.groupBoxLife.Controls.Add(this.textBoxExpires);
            this.groupBoxLife.Controls.Add(this.labelUTC2);
            this.groupBoxLife.Controls.Add(this.labelUTC1);
            this.groupBoxLife.Controls.Add(this.textBoxCreation);
            this.groupBoxLife.Controls.Add(this.labelCreatedOn);
            this.groupBoxLife.Controls.Add(this.labelExpires);
            this.groupBoxLife.ExtValue = ((long)(0));
            resources.ApplyResources(this.groupBoxLife, "groupBoxLife");
            this.groupBoxLife.Name = "groupBoxLife";
            this.DigitalCertificateHelpProvider.SetShowHelp(this.groupBoxLife, ((bool)(resources.GetObject("groupBoxLife.ShowHelp"))));
            this.groupBoxLife.TabStop = false;
            // 
            // textBoxExpires
            // 
            resources.ApplyResources(this.textBoxExpires, "textBoxExpires");
            this.textBoxExpires.Name = "textBoxExpires";
            this.textBoxExpires.ReadOnly = true;
            this.DigitalCertificateHelpProvider.SetShowHelp(this.textBoxExpires, ((bool)(resources.GetObject("textBoxExpires.ShowHelp"))));
            // 
            // labelUTC2
            // 
            resources.ApplyResources(this.labelUTC2, "labelUTC2");
            this.labelUTC2.Name = "labelUTC2";
            this.DigitalCertificateHelpProvider.SetShowHelp(this.labelUTC2, ((bool)(resources.GetObject("labelUTC2.ShowHelp"))));
            // 
            // labelUTC1
            // 
            resources.ApplyResources(this.labelUTC1, "labelUTC1");
            this.labelUTC1.Name = "labelUTC1";
            // 
            // textBoxCreation
            // 
            resources.ApplyResources(this.textBoxCreation, "textBoxCreation");
            this.textBoxCreation.Name = "textBoxCreation";
            this.textBoxCreation.ReadOnly = true;
            this.DigitalCertificateHelpProvider.SetShowHelp(this.textBoxCreation, ((bool)(resources.GetObject("textBoxCreation.ShowHelp"))));
            // 
            // labelCreatedOn
            // 
            resources.ApplyResources(this.labelCreatedOn, "labelCreatedOn");
            this.labelCreatedOn.Name = "labelCreatedOn";
            this.DigitalCertificateHelpProvider.SetShowHelp(this.labelCreatedOn, ((bool)(resources.GetObject("labelCreatedOn.ShowHelp"))));
            // 
            // labelExpires
            // 
            resources.ApplyResources(this.labelExpires, "labelExpires");
            this.labelExpires.Name = "labelExpires";
            this.DigitalCertificateHelpProvider.SetShowHelp(this.labelExpires, ((bool)(resources.GetObject("labelExpires.ShowHelp"))));
            // 
            // groupBoxDetails
            // 
            this.groupBoxDetails.Controls.Add(this.labelSetExpire);
            this.groupBoxDetails.Controls.Add(this.textBoxEmail);
            this.groupBoxDetails.Controls.Add(this.textBoxUnit);
            this.groupBoxDetails.Controls.Add(this.checkBoxGenerate);
            this.groupBoxDetails.Controls.Add(this.dateTimePickerExpire);
            this.groupBoxDetails.Controls.Add(this.textBoxOrganization);
            this.groupBoxDetails.Controls.Add(this.textBoxCity);
            this.groupBoxDetails.Controls.Add(this.textBoxState);
            this.groupBoxDetails.Controls.Add(this.textBoxCountry);
            this.groupBoxDetails.Controls.Add(this.labelEmail);
            this.groupBoxDetails.Controls.Add(this.labelUnit);
            this.groupBoxDetails.Controls.Add(this.labelOrganization);
            this.groupBoxDetails.Controls.Add(this.labelCity);
            this.groupBoxDetails.Controls.Add(this.labelState);
            this.groupBoxDetails.Controls.Add(this.labelCountry);
            this.groupBoxDetails.ExtValue = ((long)(0));
            resources.ApplyResources(this.groupBoxDetails, "groupBoxDetails");
            this.groupBoxDetails.Name = "groupBoxDetails";
            this.DigitalCertificateHelpProvider.SetShowHelp(this.groupBoxDetails, ((bool)(resources.GetObject("groupBoxDetails.ShowHelp"))));
            this.groupBoxDetails.TabStop = false;
            // 
            // labelSetExpire
            // 
            resources.ApplyResources(this.labelSetExpire, "labelSetExpire");
            this.labelSetExpire.Name = "labelSetExpire";
            this.DigitalCertificateHelpProvider.SetShowHelp(this.labelSetExpire, ((bool)(resources.GetObject("labelSetExpire.ShowHelp"))));
            // 
            // textBoxEmail
            // 
            this.textBoxEmail.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DigitalCertificateBindingSource, "EmailAddress", true));
            resources.ApplyResources(this.textBoxEmail, "textBoxEmail");
            this.textBoxEmail.Name = "textBoxEmail";
            this.DigitalCertificateHelpProvider.SetShowHelp(this.textBoxEmail, ((bool)(resources.GetObject("textBoxEmail.ShowHelp"))));
            // 
            // textBoxUnit
            // 
            this.textBoxUnit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DigitalCertificateBindingSource, "OrganizationalUnit", true));
            resources.ApplyResources(this.textBoxUnit, "textBoxUnit");
            this.textBoxUnit.Name = "textBoxUnit";
            this.DigitalCertificateHelpProvider.SetShowHelp(this.textBoxUnit, ((bool)(resources.GetObject("textBoxUnit.ShowHelp"))));
            // 
            // checkBoxGenerate
            // 
            resources.ApplyResources(this.checkBoxGenerate, "checkBoxGenerate");
            this.checkBoxGenerate.Name = "checkBoxGenerate";
            this.DigitalCertificateHelpProvider.SetShowHelp(this.checkBoxGenerate, ((bool)(resources.GetObject("checkBoxGenerate.ShowHelp"))));
            this.checkBoxGenerate.UseVisualStyleBackColor = true;
            // 
            // dateTimePickerExpire
            // 
            this.dateTimePickerExpire.DateTimePickerControlType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.DateTimePicker;
            this.dateTimePickerExpire.EditingControlDataGridView = null;
            this.dateTimePickerExpire.EditingControlRowIndex = 0;
            this.dateTimePickerExpire.EditingControlValueChanged = false;
            resources.ApplyResources(this.dateTimePickerExpire, "dateTimePickerExpire");
            this.dateTimePickerExpire.Name = "dateTimePickerExpire";
            this.dateTimePickerExpire.ReturnFormat = "dddd, MMMM dd, yyyy HH:mm:ss";
            this.DigitalCertificateHelpProvider.SetShowHelp(this.dateTimePickerExpire, ((bool)(resources.GetObject("dateTimePickerExpire.ShowHelp"))));
            // 
            // textBoxOrganization
            // 
            this.textBoxOrganization.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DigitalCertificateBindingSource, "Company", true));
            resources.ApplyResources(this.textBoxOrganization, "textBoxOrganization");
            this.textBoxOrganization.Name = "textBoxOrganization";
            this.DigitalCertificateHelpProvider.SetShowHelp(this.textBoxOrganization, ((bool)(resources.GetObject("textBoxOrganization.ShowHelp"))));
            // 
            // textBoxCity
            // 
            this.textBoxCity.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DigitalCertificateBindingSource, "Locality", true));
            resources.ApplyResources(this.textBoxCity, "textBoxCity");
            this.textBoxCity.Name = "textBoxCity";
            this.DigitalCertificateHelpProvider.SetShowHelp(this.textBoxCity, ((bool)(resources.GetObject("textBoxCity.ShowHelp"))));
            // 
            // textBoxState
            // 
            this.textBoxState.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DigitalCertificateBindingSource, "StateProvince", true));
            resources.ApplyResources(this.textBoxState, "textBoxState");
            this.textBoxState.Name = "textBoxState";
            this.DigitalCertificateHelpProvider.SetShowHelp(this.textBoxState, ((bool)(resources.GetObject("textBoxState.ShowHelp"))));
            // 
            // textBoxCountry
            // 
            this.textBoxCountry.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DigitalCertificateBindingSource, "CountryCode", true));
            resources.ApplyResources(this.textBoxCountry, "textBoxCountry");
            this.textBoxCountry.Name = "textBoxCountry";
            this.DigitalCertificateHelpProvider.SetShowHelp(this.textBoxCountry, ((bool)(resources.GetObject("textBoxCountry.ShowHelp"))));
            // 
            // labelEmail
            // 
            resources.ApplyResources(this.labelEmail, "labelEmail");
            this.labelEmail.Name = "labelEmail";
            this.DigitalCertificateHelpProvider.SetShowHelp(this.labelEmail, ((bool)(resources.GetObject("labelEmail.ShowHelp"))));
            // 
            // labelUnit
            // 
            resources.ApplyResources(this.labelUnit, "labelUnit");
            this.labelUnit.Name = "labelUnit";
            this.DigitalCertificateHelpProvider.SetShowHelp(this.labelUnit, ((bool)(resources.GetObject("labelUnit.ShowHelp"))));
            // 
            // labelOrganization
            // 
            resources.ApplyResources(this.labelOrganization, "labelOrganization");
            this.labelOrganization.Name = "labelOrganization";
            this.DigitalCertificateHelpProvider.SetShowHelp(this.labelOrganization, ((bool)(resources.GetObject("labelOrganization.ShowHelp"))));
            // 
            // labelCity
            // 
            resources.ApplyResources(this.labelCity, "labelCity");
            this.labelCity.Name = "labelCity";
            this.DigitalCertificateHelpProvider.SetShowHelp(this.labelCity, ((bool)(resources.GetObject("labelCity.ShowHelp"))));
            // 
            // labelState
            // 
            resources.ApplyResources(this.labelState, "labelState");
            this.labelState.Name = "labelState";
            this.DigitalCertificateHelpProvider.SetShowHelp(this.labelState, ((bool)(resources.GetObject("labelState.ShowHelp"))));
            // 
            // labelCountry
            // 
            resources.ApplyResources(this.labelCountry, "labelCountry");
            this.labelCountry.Name = "labelCountry";
            this.DigitalCertificateHelpProvider.SetShowHelp(this.labelCountry, ((bool)(resources.GetObject("labelCountry.ShowHelp"))));
            // 
            // tabControlCertificate
            // 
            this.tabControlCertificate.Controls.Add(this.tabPageGeneral);
            resources.ApplyResources(this.tabControlCertificate, "tabControlCertificate");
            this.tabControlCertificate.Name = "tabControlCertificate";
            this.tabControlCertificate.SelectedIndex = 0;
            this.DigitalCertificateHelpProvider.SetShowHelp(this.tabControlCertificate, ((bool)(resources.GetObject("tabControlCertificate.ShowHelp"))));
            // 
            // DigitalCertificateEditControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlCertificate);
            this.Name = "DigitalCertificateEditControl";
            this.DigitalCertificateHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            ((System.ComponentModel.ISupportInitialize)(this.DigitalCertificateErrorProvider)).EndInit();
            this.tabPageGeneral.ResumeLayout(false);
            this.groupBoxType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DigitalCertificateBindingSource)).EndInit();
            this.groupBoxLife.ResumeLayout(false);
            this.groupBoxLife.PerformLayout();
            this.groupBoxDetails.ResumeLayout(false);
            this.groupBoxDetails.PerformLayout();
            this.tabControlCertificate.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        internal System.Windows.Forms.BindingSource DigitalCertificateBindingSource;

        internal System.Windows.Forms.ErrorProvider DigitalCertificateErrorProvider;

        internal System.Windows.Forms.HelpProvider DigitalCertificateHelpProvider;

        internal System.Windows.Forms.ToolTip DigitalCertificateToolTip;

        private System.Windows.Forms.TabPage tabPageGeneral;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxType;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectionControlController;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox comboBoxType;
        private System.Windows.Forms.Label labelType;
        private System.Windows.Forms.Label labelController;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxLife;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxExpires;
        private System.Windows.Forms.Label labelUTC2;
        private System.Windows.Forms.Label labelUTC1;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxCreation;
        private System.Windows.Forms.Label labelCreatedOn;
        private System.Windows.Forms.Label labelExpires;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxDetails;
        private System.Windows.Forms.Label labelSetExpire;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxEmail;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxUnit;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxGenerate;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker dateTimePickerExpire;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxOrganization;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxCity;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxState;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxCountry;
        private System.Windows.Forms.Label labelEmail;
        private System.Windows.Forms.Label labelUnit;
        private System.Windows.Forms.Label labelOrganization;
        private System.Windows.Forms.Label labelCity;
        private System.Windows.Forms.Label labelState;
        private System.Windows.Forms.Label labelCountry;
        private System.Windows.Forms.TabControl tabControlCertificate;
        private System.Windows.Forms.HelpProvider helpProvider1;
    }
}
