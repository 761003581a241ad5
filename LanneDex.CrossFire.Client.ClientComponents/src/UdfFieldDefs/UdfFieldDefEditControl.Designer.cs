namespace LanneDex.CrossFire.Client.ClientComponents.UdfFieldDefs
{
	partial class UdfFieldDefEditControl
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
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UdfFieldDefEditControl));
			this.UdfFieldDefErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.UdfFieldDefHelpProvider = new System.Windows.Forms.HelpProvider();
			this.tabControlUDF = new System.Windows.Forms.TabControl();
			this.tabPageGeneral = new System.Windows.Forms.TabPage();
			this.gbAttributes = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this.groupBoxMandatory = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this.radioButtonMandatorySystem = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
			this.radioButtonNotMandatory = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
			this.radioButtonMandatoryPartition = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
			this.gbSeed = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this.cboAutoIncrement = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
			this.UdfFieldDefBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.textBoxSeed = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
			this.labelStartingAt = new System.Windows.Forms.Label();
			this.gbUnique = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this.radNotUnique = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
			this.radUniquePartition = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
			this.radUniqueSystem = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
			this.tabPageCharacterRestrictions = new System.Windows.Forms.TabPage();
			this.labelDefaultChar = new System.Windows.Forms.Label();
			this.tabControlCharRestrictions = new System.Windows.Forms.TabControl();
			this.tabPageCharSize = new System.Windows.Forms.TabPage();
			this.gbRestrictions = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this.numericUpDownMinCharLength = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
			this.numericUpDownMaxCharLength = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
			this.labelMaximumLength = new System.Windows.Forms.Label();
			this.labelMinimumLength = new System.Windows.Forms.Label();
			this.tabPageCharMask = new System.Windows.Forms.TabPage();
			this.groupBoxMaskRestrictions = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this.btnViewSampleMasks = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.Button();
			this.checkBoxSpaces = new System.Windows.Forms.CheckBox();
			this.buttonUseTestAsDefault = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.Button();
			this.btnPredefinedMask = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.Button();
			this.textBoxMask = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
			this.maskedTextBoxTestMask = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.UDFMaskedTextBox();
			this.labelMask = new System.Windows.Forms.Label();
			this.labelMaskTest = new System.Windows.Forms.Label();
			this.textBoxDefaultValueChar = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
			this.tabPageEnumeration = new System.Windows.Forms.TabPage();
			this.textBoxEnumValueToAdd = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
			this.labelEnumValueToAdd = new System.Windows.Forms.Label();
			this.labelDefaultValueEnum = new System.Windows.Forms.Label();
			this.comboBoxDefaultEnum = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
			this.gbEnumValues = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this.toolStripEnums = new System.Windows.Forms.ToolStrip();
			this.btnAddEnum = new System.Windows.Forms.ToolStripButton();
			this.btnRemoveEnum = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonCreate1000EnumerationValues = new System.Windows.Forms.ToolStripButton();
			this.dgvEnums = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
			this.tagColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Label = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tabPageEnumerationRestrictions = new System.Windows.Forms.TabPage();
			this.groupBoxRestrictions = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this.checkBoxMultiSelect = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
			this.textBoxDefaultEnum = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
			this.labelDefaultEnum = new System.Windows.Forms.Label();
			this.groupBoxMultiSelect = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this.numericUpDownMinEnum = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
			this.numericUpDownMaxEnum = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
			this.labelMaxEnum = new System.Windows.Forms.Label();
			this.labelMinEnum = new System.Windows.Forms.Label();
			this.tabPageIntegerRestrictions = new System.Windows.Forms.TabPage();
			this.groupBoxIntRestrictions = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this.numericUpDownMinValue = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
			this.labelDefaultValueInt = new System.Windows.Forms.Label();
			this.labelMinValueInteger = new System.Windows.Forms.Label();
			this.numericUpDownMaxValue = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
			this.labelMaxValueInt = new System.Windows.Forms.Label();
			this.numericUpDownDefaultIntValue = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
			this.tabPageDateTimeRestictions = new System.Windows.Forms.TabPage();
			this.groupBoxRestristionsDateTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this.labelMaxDateTime = new System.Windows.Forms.Label();
			this.dateTimePickerMinDateTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
			this.labelMinDateTime = new System.Windows.Forms.Label();
			this.dateTimePickerMaxDateTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
			this.groupBoxDateTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this.checkBoxNowDateTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
			this.dateTimePickerDefaultDateTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
			this.labelDefaultDateTime = new System.Windows.Forms.Label();
			this.tabPageDateRestrictions = new System.Windows.Forms.TabPage();
			this.groupBoxDateRestrictions = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this.labelMaxDate = new System.Windows.Forms.Label();
			this.labelMinDate = new System.Windows.Forms.Label();
			this.dateTimePickerMinDate = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
			this.dateTimePickerMaxDate = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
			this.groupBoxDate = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this.checkBoxNowDate = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
			this.labelDefaultDate = new System.Windows.Forms.Label();
			this.dateTimePickerDefaultDate = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
			this.tabPageTimeRestrictions = new System.Windows.Forms.TabPage();
			this.groupBoxTimeRestrictions = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this.groupBoxTimeDefault = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this.checkBoxNowTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
			this.dateTimePickerDefaultTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
			this.labelDefaultTime = new System.Windows.Forms.Label();
			this.labelMaxTime = new System.Windows.Forms.Label();
			this.labelMinTime = new System.Windows.Forms.Label();
			this.dateTimePickerMinTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
			this.dateTimePickerMaxTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
			this.tabPageDecimalRestrictions = new System.Windows.Forms.TabPage();
			this.groupBoxDecimal = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this.numericUpDownMaxDecimal = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
			this.numericUpDownMinDecimal = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
			this.numericUpDownDefaultDecimal = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
			this.labelMaxValueDecimal = new System.Windows.Forms.Label();
			this.numericUpDownDigitsToRight = new System.Windows.Forms.NumericUpDown();
			this.labelMinValueDecimal = new System.Windows.Forms.Label();
			this.labelDefaultValueDecimal = new System.Windows.Forms.Label();
			this.labelNumDigitsToRight = new System.Windows.Forms.Label();
			this.tabPageLogicalRestrictions = new System.Windows.Forms.TabPage();
			this.groupBoxRestrictionsLogical = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this.groupBoxDefaultValueLogical = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this.radioButtonDefaultLogicalUnchecked = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
			this.radioButtonDefaultLogcalChecked = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
			this.checkBoxDefaultLogicalValue = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
			this.tabPageMultiLineRestrictions = new System.Windows.Forms.TabPage();
			this.groupBoxMultiRestrictions = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this.labelDefaultMulti = new System.Windows.Forms.Label();
			this.textBoxDefaultMulti = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
			this.numericUpDownMaxLengthMulti = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
			this.labelMaximumLengthMulti = new System.Windows.Forms.Label();
			this.groupBoxFieldInfo = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this.labelCustomControl = new System.Windows.Forms.Label();
			this.comboBoxCustomControl = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
			this.labelMaskToolTip = new System.Windows.Forms.Label();
			this.textBoxToolTip = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
			this.textBoxDatabaseName = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
			this.labelDatabaseFieldName = new System.Windows.Forms.Label();
			this.labelRelatedTable = new System.Windows.Forms.Label();
			this.comboFieldType = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
			this.cboRelatedTable = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
			this.labelFieldType = new System.Windows.Forms.Label();
			this.groupBoxLanguageInfo = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
			this.labelLanguage = new System.Windows.Forms.Label();
			this.textBoxCustomLabel = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
			this.labelCustLabel = new System.Windows.Forms.Label();
			this.radioButton1 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
			this.radioButton2 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
			this.radioButton3 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
			this.UdfFieldDefToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.UdfFieldDefErrorProvider)).BeginInit();
			this.tabControlUDF.SuspendLayout();
			this.tabPageGeneral.SuspendLayout();
			this.gbAttributes.SuspendLayout();
			this.groupBoxMandatory.SuspendLayout();
			this.gbSeed.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.UdfFieldDefBindingSource)).BeginInit();
			this.gbUnique.SuspendLayout();
			this.tabPageCharacterRestrictions.SuspendLayout();
			this.tabControlCharRestrictions.SuspendLayout();
			this.tabPageCharSize.SuspendLayout();
			this.gbRestrictions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinCharLength)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxCharLength)).BeginInit();
			this.tabPageCharMask.SuspendLayout();
			this.groupBoxMaskRestrictions.SuspendLayout();
			this.tabPageEnumeration.SuspendLayout();
			this.gbEnumValues.SuspendLayout();
			this.toolStripEnums.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvEnums)).BeginInit();
			this.tabPageEnumerationRestrictions.SuspendLayout();
			this.groupBoxRestrictions.SuspendLayout();
			this.groupBoxMultiSelect.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinEnum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxEnum)).BeginInit();
			this.tabPageIntegerRestrictions.SuspendLayout();
			this.groupBoxIntRestrictions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDefaultIntValue)).BeginInit();
			this.tabPageDateTimeRestictions.SuspendLayout();
			this.groupBoxRestristionsDateTime.SuspendLayout();
			this.groupBoxDateTime.SuspendLayout();
			this.tabPageDateRestrictions.SuspendLayout();
			this.groupBoxDateRestrictions.SuspendLayout();
			this.groupBoxDate.SuspendLayout();
			this.tabPageTimeRestrictions.SuspendLayout();
			this.groupBoxTimeRestrictions.SuspendLayout();
			this.groupBoxTimeDefault.SuspendLayout();
			this.tabPageDecimalRestrictions.SuspendLayout();
			this.groupBoxDecimal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxDecimal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinDecimal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDefaultDecimal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDigitsToRight)).BeginInit();
			this.tabPageLogicalRestrictions.SuspendLayout();
			this.groupBoxRestrictionsLogical.SuspendLayout();
			this.groupBoxDefaultValueLogical.SuspendLayout();
			this.tabPageMultiLineRestrictions.SuspendLayout();
			this.groupBoxMultiRestrictions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxLengthMulti)).BeginInit();
			this.groupBoxFieldInfo.SuspendLayout();
			this.groupBoxLanguageInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// UdfFieldDefErrorProvider
			// 
			this.UdfFieldDefErrorProvider.ContainerControl = this;
			// 
			// tabControlUDF
			// 
			resources.ApplyResources(this.tabControlUDF, "tabControlUDF");
			this.tabControlUDF.Controls.Add(this.tabPageGeneral);
			this.tabControlUDF.Controls.Add(this.tabPageCharacterRestrictions);
			this.tabControlUDF.Controls.Add(this.tabPageEnumeration);
			this.tabControlUDF.Controls.Add(this.tabPageEnumerationRestrictions);
			this.tabControlUDF.Controls.Add(this.tabPageIntegerRestrictions);
			this.tabControlUDF.Controls.Add(this.tabPageDateTimeRestictions);
			this.tabControlUDF.Controls.Add(this.tabPageDateRestrictions);
			this.tabControlUDF.Controls.Add(this.tabPageTimeRestrictions);
			this.tabControlUDF.Controls.Add(this.tabPageDecimalRestrictions);
			this.tabControlUDF.Controls.Add(this.tabPageLogicalRestrictions);
			this.tabControlUDF.Controls.Add(this.tabPageMultiLineRestrictions);
			this.tabControlUDF.Name = "tabControlUDF";
			this.tabControlUDF.SelectedIndex = 0;
			this.UdfFieldDefHelpProvider.SetShowHelp(this.tabControlUDF, ((bool)(resources.GetObject("tabControlUDF.ShowHelp"))));
			// 
			// tabPageGeneral
			// 
			this.tabPageGeneral.Controls.Add(this.gbAttributes);
			resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
			this.tabPageGeneral.Name = "tabPageGeneral";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.tabPageGeneral, ((bool)(resources.GetObject("tabPageGeneral.ShowHelp"))));
			this.tabPageGeneral.UseVisualStyleBackColor = true;
			// 
			// gbAttributes
			// 
			resources.ApplyResources(this.gbAttributes, "gbAttributes");
			this.gbAttributes.Controls.Add(this.groupBoxMandatory);
			this.gbAttributes.Controls.Add(this.gbSeed);
			this.gbAttributes.Controls.Add(this.gbUnique);
			this.gbAttributes.ExtValue = ((long)(0));
			this.gbAttributes.Name = "gbAttributes";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.gbAttributes, ((bool)(resources.GetObject("gbAttributes.ShowHelp"))));
			this.gbAttributes.TabStop = false;
			// 
			// groupBoxMandatory
			// 
			this.groupBoxMandatory.Controls.Add(this.radioButtonMandatorySystem);
			this.groupBoxMandatory.Controls.Add(this.radioButtonNotMandatory);
			this.groupBoxMandatory.Controls.Add(this.radioButtonMandatoryPartition);
			this.groupBoxMandatory.ExtValue = ((long)(0));
			resources.ApplyResources(this.groupBoxMandatory, "groupBoxMandatory");
			this.groupBoxMandatory.Name = "groupBoxMandatory";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.groupBoxMandatory, ((bool)(resources.GetObject("groupBoxMandatory.ShowHelp"))));
			this.groupBoxMandatory.TabStop = false;
			// 
			// radioButtonMandatorySystem
			// 
			resources.ApplyResources(this.radioButtonMandatorySystem, "radioButtonMandatorySystem");
			this.radioButtonMandatorySystem.Name = "radioButtonMandatorySystem";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.radioButtonMandatorySystem, ((bool)(resources.GetObject("radioButtonMandatorySystem.ShowHelp"))));
			this.radioButtonMandatorySystem.TabStop = true;
			this.radioButtonMandatorySystem.UseVisualStyleBackColor = true;
			this.radioButtonMandatorySystem.CheckedChanged += new System.EventHandler(this.radioButtonMandatory_CheckedChanged);
			// 
			// radioButtonNotMandatory
			// 
			resources.ApplyResources(this.radioButtonNotMandatory, "radioButtonNotMandatory");
			this.radioButtonNotMandatory.Checked = true;
			this.radioButtonNotMandatory.Name = "radioButtonNotMandatory";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.radioButtonNotMandatory, ((bool)(resources.GetObject("radioButtonNotMandatory.ShowHelp"))));
			this.radioButtonNotMandatory.TabStop = true;
			this.radioButtonNotMandatory.UseVisualStyleBackColor = true;
			this.radioButtonNotMandatory.CheckedChanged += new System.EventHandler(this.radioButtonMandatory_CheckedChanged);
			// 
			// radioButtonMandatoryPartition
			// 
			resources.ApplyResources(this.radioButtonMandatoryPartition, "radioButtonMandatoryPartition");
			this.radioButtonMandatoryPartition.Name = "radioButtonMandatoryPartition";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.radioButtonMandatoryPartition, ((bool)(resources.GetObject("radioButtonMandatoryPartition.ShowHelp"))));
			this.UdfFieldDefToolTip.SetToolTip(this.radioButtonMandatoryPartition, resources.GetString("radioButtonMandatoryPartition.ToolTip"));
			this.radioButtonMandatoryPartition.UseVisualStyleBackColor = true;
			this.radioButtonMandatoryPartition.CheckedChanged += new System.EventHandler(this.radioButtonMandatory_CheckedChanged);
			// 
			// gbSeed
			// 
			this.gbSeed.Controls.Add(this.cboAutoIncrement);
			this.gbSeed.Controls.Add(this.textBoxSeed);
			this.gbSeed.Controls.Add(this.labelStartingAt);
			this.gbSeed.ExtValue = ((long)(0));
			resources.ApplyResources(this.gbSeed, "gbSeed");
			this.gbSeed.Name = "gbSeed";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.gbSeed, ((bool)(resources.GetObject("gbSeed.ShowHelp"))));
			this.gbSeed.TabStop = false;
			// 
			// cboAutoIncrement
			// 
			resources.ApplyResources(this.cboAutoIncrement, "cboAutoIncrement");
			this.cboAutoIncrement.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.UdfFieldDefBindingSource, "AutoIncrement", true));
			this.cboAutoIncrement.Name = "cboAutoIncrement";
			this.cboAutoIncrement.ReadOnlyProperty = false;
			this.UdfFieldDefHelpProvider.SetShowHelp(this.cboAutoIncrement, ((bool)(resources.GetObject("cboAutoIncrement.ShowHelp"))));
			this.cboAutoIncrement.UseVisualStyleBackColor = true;
			// 
			// UdfFieldDefBindingSource
			// 
			this.UdfFieldDefBindingSource.DataSource = typeof(LanneDex.CrossFire.Common.Objects.UdfFieldDef);
			// 
			// textBoxSeed
			// 
			this.textBoxSeed.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.UdfFieldDefBindingSource, "SeedValue", true));
			resources.ApplyResources(this.textBoxSeed, "textBoxSeed");
			this.textBoxSeed.Name = "textBoxSeed";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.textBoxSeed, ((bool)(resources.GetObject("textBoxSeed.ShowHelp"))));
			// 
			// labelStartingAt
			// 
			resources.ApplyResources(this.labelStartingAt, "labelStartingAt");
			this.labelStartingAt.Name = "labelStartingAt";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.labelStartingAt, ((bool)(resources.GetObject("labelStartingAt.ShowHelp"))));
			// 
			// gbUnique
			// 
			resources.ApplyResources(this.gbUnique, "gbUnique");
			this.gbUnique.Controls.Add(this.radNotUnique);
			this.gbUnique.Controls.Add(this.radUniquePartition);
			this.gbUnique.Controls.Add(this.radUniqueSystem);
			this.gbUnique.ExtValue = ((long)(0));
			this.gbUnique.Name = "gbUnique";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.gbUnique, ((bool)(resources.GetObject("gbUnique.ShowHelp"))));
			this.gbUnique.TabStop = false;
			// 
			// radNotUnique
			// 
			resources.ApplyResources(this.radNotUnique, "radNotUnique");
			this.radNotUnique.Checked = true;
			this.radNotUnique.Name = "radNotUnique";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.radNotUnique, ((bool)(resources.GetObject("radNotUnique.ShowHelp"))));
			this.radNotUnique.TabStop = true;
			this.radNotUnique.UseVisualStyleBackColor = true;
			this.radNotUnique.CheckedChanged += new System.EventHandler(this.radNotUnique_CheckedChanged);
			// 
			// radUniquePartition
			// 
			resources.ApplyResources(this.radUniquePartition, "radUniquePartition");
			this.radUniquePartition.Name = "radUniquePartition";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.radUniquePartition, ((bool)(resources.GetObject("radUniquePartition.ShowHelp"))));
			this.radUniquePartition.UseVisualStyleBackColor = true;
			this.radUniquePartition.CheckedChanged += new System.EventHandler(this.radNotUnique_CheckedChanged);
			// 
			// radUniqueSystem
			// 
			resources.ApplyResources(this.radUniqueSystem, "radUniqueSystem");
			this.radUniqueSystem.Name = "radUniqueSystem";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.radUniqueSystem, ((bool)(resources.GetObject("radUniqueSystem.ShowHelp"))));
			this.radUniqueSystem.UseVisualStyleBackColor = true;
			this.radUniqueSystem.CheckedChanged += new System.EventHandler(this.radNotUnique_CheckedChanged);
			// 
			// tabPageCharacterRestrictions
			// 
			this.tabPageCharacterRestrictions.Controls.Add(this.labelDefaultChar);
			this.tabPageCharacterRestrictions.Controls.Add(this.tabControlCharRestrictions);
			this.tabPageCharacterRestrictions.Controls.Add(this.textBoxDefaultValueChar);
			resources.ApplyResources(this.tabPageCharacterRestrictions, "tabPageCharacterRestrictions");
			this.tabPageCharacterRestrictions.Name = "tabPageCharacterRestrictions";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.tabPageCharacterRestrictions, ((bool)(resources.GetObject("tabPageCharacterRestrictions.ShowHelp"))));
			this.tabPageCharacterRestrictions.UseVisualStyleBackColor = true;
			// 
			// labelDefaultChar
			// 
			resources.ApplyResources(this.labelDefaultChar, "labelDefaultChar");
			this.labelDefaultChar.Name = "labelDefaultChar";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.labelDefaultChar, ((bool)(resources.GetObject("labelDefaultChar.ShowHelp"))));
			// 
			// tabControlCharRestrictions
			// 
			resources.ApplyResources(this.tabControlCharRestrictions, "tabControlCharRestrictions");
			this.tabControlCharRestrictions.Controls.Add(this.tabPageCharSize);
			this.tabControlCharRestrictions.Controls.Add(this.tabPageCharMask);
			this.tabControlCharRestrictions.Name = "tabControlCharRestrictions";
			this.tabControlCharRestrictions.SelectedIndex = 0;
			this.UdfFieldDefHelpProvider.SetShowHelp(this.tabControlCharRestrictions, ((bool)(resources.GetObject("tabControlCharRestrictions.ShowHelp"))));
			// 
			// tabPageCharSize
			// 
			this.tabPageCharSize.Controls.Add(this.gbRestrictions);
			resources.ApplyResources(this.tabPageCharSize, "tabPageCharSize");
			this.tabPageCharSize.Name = "tabPageCharSize";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.tabPageCharSize, ((bool)(resources.GetObject("tabPageCharSize.ShowHelp"))));
			this.tabPageCharSize.UseVisualStyleBackColor = true;
			// 
			// gbRestrictions
			// 
			resources.ApplyResources(this.gbRestrictions, "gbRestrictions");
			this.gbRestrictions.Controls.Add(this.numericUpDownMinCharLength);
			this.gbRestrictions.Controls.Add(this.numericUpDownMaxCharLength);
			this.gbRestrictions.Controls.Add(this.labelMaximumLength);
			this.gbRestrictions.Controls.Add(this.labelMinimumLength);
			this.gbRestrictions.ExtValue = ((long)(0));
			this.gbRestrictions.Name = "gbRestrictions";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.gbRestrictions, ((bool)(resources.GetObject("gbRestrictions.ShowHelp"))));
			this.gbRestrictions.TabStop = false;
			// 
			// numericUpDownMinCharLength
			// 
			this.numericUpDownMinCharLength.ControlChanged = true;
			resources.ApplyResources(this.numericUpDownMinCharLength, "numericUpDownMinCharLength");
			this.numericUpDownMinCharLength.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
			this.numericUpDownMinCharLength.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
			this.numericUpDownMinCharLength.Name = "numericUpDownMinCharLength";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.numericUpDownMinCharLength, ((bool)(resources.GetObject("numericUpDownMinCharLength.ShowHelp"))));
			// 
			// numericUpDownMaxCharLength
			// 
			this.numericUpDownMaxCharLength.ControlChanged = true;
			resources.ApplyResources(this.numericUpDownMaxCharLength, "numericUpDownMaxCharLength");
			this.numericUpDownMaxCharLength.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
			this.numericUpDownMaxCharLength.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
			this.numericUpDownMaxCharLength.Name = "numericUpDownMaxCharLength";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.numericUpDownMaxCharLength, ((bool)(resources.GetObject("numericUpDownMaxCharLength.ShowHelp"))));
			// 
			// labelMaximumLength
			// 
			resources.ApplyResources(this.labelMaximumLength, "labelMaximumLength");
			this.labelMaximumLength.Name = "labelMaximumLength";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.labelMaximumLength, ((bool)(resources.GetObject("labelMaximumLength.ShowHelp"))));
			// 
			// labelMinimumLength
			// 
			resources.ApplyResources(this.labelMinimumLength, "labelMinimumLength");
			this.labelMinimumLength.Name = "labelMinimumLength";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.labelMinimumLength, ((bool)(resources.GetObject("labelMinimumLength.ShowHelp"))));
			// 
			// tabPageCharMask
			// 
			this.tabPageCharMask.Controls.Add(this.groupBoxMaskRestrictions);
			resources.ApplyResources(this.tabPageCharMask, "tabPageCharMask");
			this.tabPageCharMask.Name = "tabPageCharMask";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.tabPageCharMask, ((bool)(resources.GetObject("tabPageCharMask.ShowHelp"))));
			this.tabPageCharMask.UseVisualStyleBackColor = true;
			// 
			// groupBoxMaskRestrictions
			// 
			resources.ApplyResources(this.groupBoxMaskRestrictions, "groupBoxMaskRestrictions");
			this.groupBoxMaskRestrictions.Controls.Add(this.btnViewSampleMasks);
			this.groupBoxMaskRestrictions.Controls.Add(this.checkBoxSpaces);
			this.groupBoxMaskRestrictions.Controls.Add(this.buttonUseTestAsDefault);
			this.groupBoxMaskRestrictions.Controls.Add(this.btnPredefinedMask);
			this.groupBoxMaskRestrictions.Controls.Add(this.textBoxMask);
			this.groupBoxMaskRestrictions.Controls.Add(this.maskedTextBoxTestMask);
			this.groupBoxMaskRestrictions.Controls.Add(this.labelMask);
			this.groupBoxMaskRestrictions.Controls.Add(this.labelMaskTest);
			this.groupBoxMaskRestrictions.ExtValue = ((long)(0));
			this.groupBoxMaskRestrictions.Name = "groupBoxMaskRestrictions";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.groupBoxMaskRestrictions, ((bool)(resources.GetObject("groupBoxMaskRestrictions.ShowHelp"))));
			this.groupBoxMaskRestrictions.TabStop = false;
			// 
			// btnViewSampleMasks
			// 
			resources.ApplyResources(this.btnViewSampleMasks, "btnViewSampleMasks");
			this.btnViewSampleMasks.Name = "btnViewSampleMasks";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.btnViewSampleMasks, ((bool)(resources.GetObject("btnViewSampleMasks.ShowHelp"))));
			this.UdfFieldDefToolTip.SetToolTip(this.btnViewSampleMasks, resources.GetString("btnViewSampleMasks.ToolTip"));
			this.btnViewSampleMasks.UseVisualStyleBackColor = true;
			this.btnViewSampleMasks.Click += new System.EventHandler(this.btnViewSampleMasks_Click);
			// 
			// checkBoxSpaces
			// 
			resources.ApplyResources(this.checkBoxSpaces, "checkBoxSpaces");
			this.checkBoxSpaces.Checked = true;
			this.checkBoxSpaces.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxSpaces.Name = "checkBoxSpaces";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.checkBoxSpaces, ((bool)(resources.GetObject("checkBoxSpaces.ShowHelp"))));
			this.checkBoxSpaces.UseVisualStyleBackColor = true;
			// 
			// buttonUseTestAsDefault
			// 
			resources.ApplyResources(this.buttonUseTestAsDefault, "buttonUseTestAsDefault");
			this.buttonUseTestAsDefault.Name = "buttonUseTestAsDefault";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.buttonUseTestAsDefault, ((bool)(resources.GetObject("buttonUseTestAsDefault.ShowHelp"))));
			this.UdfFieldDefToolTip.SetToolTip(this.buttonUseTestAsDefault, resources.GetString("buttonUseTestAsDefault.ToolTip"));
			this.buttonUseTestAsDefault.UseVisualStyleBackColor = true;
			this.buttonUseTestAsDefault.Click += new System.EventHandler(this.buttonUseTestAsDefault_Click);
			// 
			// btnPredefinedMask
			// 
			resources.ApplyResources(this.btnPredefinedMask, "btnPredefinedMask");
			this.btnPredefinedMask.Name = "btnPredefinedMask";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.btnPredefinedMask, ((bool)(resources.GetObject("btnPredefinedMask.ShowHelp"))));
			this.UdfFieldDefToolTip.SetToolTip(this.btnPredefinedMask, resources.GetString("btnPredefinedMask.ToolTip"));
			this.btnPredefinedMask.UseVisualStyleBackColor = true;
			this.btnPredefinedMask.Click += new System.EventHandler(this.btnPredefinedMask_Click);
			// 
			// textBoxMask
			// 
			this.textBoxMask.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.UdfFieldDefBindingSource, "DisplayMask", true));
			resources.ApplyResources(this.textBoxMask, "textBoxMask");
			this.textBoxMask.Name = "textBoxMask";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.textBoxMask, ((bool)(resources.GetObject("textBoxMask.ShowHelp"))));
			this.textBoxMask.TextChanged += new System.EventHandler(this.textBoxMask_TextChanged);
			// 
			// maskedTextBoxTestMask
			// 
			this.maskedTextBoxTestMask.AllowSpaces = true;
			this.maskedTextBoxTestMask.BlankDefaultValue = "";
			this.maskedTextBoxTestMask.DisplayMask = "";
			resources.ApplyResources(this.maskedTextBoxTestMask, "maskedTextBoxTestMask");
			this.maskedTextBoxTestMask.ErrorCount = 0;
			this.maskedTextBoxTestMask.MaskCopy = "";
			this.maskedTextBoxTestMask.Name = "maskedTextBoxTestMask";
			this.maskedTextBoxTestMask.RejectInputOnFirstFailure = true;
			this.UdfFieldDefHelpProvider.SetShowHelp(this.maskedTextBoxTestMask, ((bool)(resources.GetObject("maskedTextBoxTestMask.ShowHelp"))));
			this.maskedTextBoxTestMask.TextCopy = null;
			this.UdfFieldDefToolTip.SetToolTip(this.maskedTextBoxTestMask, resources.GetString("maskedTextBoxTestMask.ToolTip"));
			this.maskedTextBoxTestMask.UDFDesignMode = true;
			this.maskedTextBoxTestMask.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.maskedTextBoxDefault_MaskInputRejected);
			this.maskedTextBoxTestMask.TextChanged += new System.EventHandler(this.maskedTextBoxTestMask_TextChanged);
			this.maskedTextBoxTestMask.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBoxTestMask_KeyPress);
			// 
			// labelMask
			// 
			resources.ApplyResources(this.labelMask, "labelMask");
			this.labelMask.Name = "labelMask";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.labelMask, ((bool)(resources.GetObject("labelMask.ShowHelp"))));
			// 
			// labelMaskTest
			// 
			resources.ApplyResources(this.labelMaskTest, "labelMaskTest");
			this.labelMaskTest.Name = "labelMaskTest";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.labelMaskTest, ((bool)(resources.GetObject("labelMaskTest.ShowHelp"))));
			// 
			// textBoxDefaultValueChar
			// 
			resources.ApplyResources(this.textBoxDefaultValueChar, "textBoxDefaultValueChar");
			this.textBoxDefaultValueChar.Name = "textBoxDefaultValueChar";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.textBoxDefaultValueChar, ((bool)(resources.GetObject("textBoxDefaultValueChar.ShowHelp"))));
			// 
			// tabPageEnumeration
			// 
			this.tabPageEnumeration.Controls.Add(this.textBoxEnumValueToAdd);
			this.tabPageEnumeration.Controls.Add(this.labelEnumValueToAdd);
			this.tabPageEnumeration.Controls.Add(this.labelDefaultValueEnum);
			this.tabPageEnumeration.Controls.Add(this.comboBoxDefaultEnum);
			this.tabPageEnumeration.Controls.Add(this.gbEnumValues);
			resources.ApplyResources(this.tabPageEnumeration, "tabPageEnumeration");
			this.tabPageEnumeration.Name = "tabPageEnumeration";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.tabPageEnumeration, ((bool)(resources.GetObject("tabPageEnumeration.ShowHelp"))));
			this.tabPageEnumeration.UseVisualStyleBackColor = true;
			// 
			// textBoxEnumValueToAdd
			// 
			resources.ApplyResources(this.textBoxEnumValueToAdd, "textBoxEnumValueToAdd");
			this.textBoxEnumValueToAdd.Name = "textBoxEnumValueToAdd";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.textBoxEnumValueToAdd, ((bool)(resources.GetObject("textBoxEnumValueToAdd.ShowHelp"))));
			this.textBoxEnumValueToAdd.TextChanged += new System.EventHandler(this.textBoxEnumValueToAdd_TextChanged);
			this.textBoxEnumValueToAdd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxEnumValueToAdd_KeyPress);
			// 
			// labelEnumValueToAdd
			// 
			resources.ApplyResources(this.labelEnumValueToAdd, "labelEnumValueToAdd");
			this.labelEnumValueToAdd.Name = "labelEnumValueToAdd";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.labelEnumValueToAdd, ((bool)(resources.GetObject("labelEnumValueToAdd.ShowHelp"))));
			// 
			// labelDefaultValueEnum
			// 
			resources.ApplyResources(this.labelDefaultValueEnum, "labelDefaultValueEnum");
			this.labelDefaultValueEnum.Name = "labelDefaultValueEnum";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.labelDefaultValueEnum, ((bool)(resources.GetObject("labelDefaultValueEnum.ShowHelp"))));
			// 
			// comboBoxDefaultEnum
			// 
			resources.ApplyResources(this.comboBoxDefaultEnum, "comboBoxDefaultEnum");
			this.comboBoxDefaultEnum.AutoSetDropDownWidth = true;
			this.comboBoxDefaultEnum.DeferLoadofEnumeratedTypes = false;
			this.comboBoxDefaultEnum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDefaultEnum.FormattingEnabled = true;
			this.comboBoxDefaultEnum.Name = "comboBoxDefaultEnum";
			this.comboBoxDefaultEnum.ProgressiveType = false;
			this.UdfFieldDefHelpProvider.SetShowHelp(this.comboBoxDefaultEnum, ((bool)(resources.GetObject("comboBoxDefaultEnum.ShowHelp"))));
			this.comboBoxDefaultEnum.Sorted = true;
			this.comboBoxDefaultEnum.SelectedIndexChanged += new System.EventHandler(this.comboBoxDefaultEnum_SelectedIndexChanged);
			// 
			// gbEnumValues
			// 
			resources.ApplyResources(this.gbEnumValues, "gbEnumValues");
			this.gbEnumValues.Controls.Add(this.toolStripEnums);
			this.gbEnumValues.Controls.Add(this.dgvEnums);
			this.gbEnumValues.ExtValue = ((long)(0));
			this.gbEnumValues.Name = "gbEnumValues";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.gbEnumValues, ((bool)(resources.GetObject("gbEnumValues.ShowHelp"))));
			this.gbEnumValues.TabStop = false;
			// 
			// toolStripEnums
			// 
			this.toolStripEnums.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripEnums.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAddEnum,
            this.btnRemoveEnum,
            this.toolStripButtonCreate1000EnumerationValues});
			resources.ApplyResources(this.toolStripEnums, "toolStripEnums");
			this.toolStripEnums.Name = "toolStripEnums";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.toolStripEnums, ((bool)(resources.GetObject("toolStripEnums.ShowHelp"))));
			// 
			// btnAddEnum
			// 
			resources.ApplyResources(this.btnAddEnum, "btnAddEnum");
			this.btnAddEnum.Name = "btnAddEnum";
			this.btnAddEnum.Click += new System.EventHandler(this.btnAddEnum_Click);
			// 
			// btnRemoveEnum
			// 
			resources.ApplyResources(this.btnRemoveEnum, "btnRemoveEnum");
			this.btnRemoveEnum.Name = "btnRemoveEnum";
			this.btnRemoveEnum.Click += new System.EventHandler(this.btnRemoveEnum_Click);
			// 
			// toolStripButtonCreate1000EnumerationValues
			// 
			this.toolStripButtonCreate1000EnumerationValues.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			resources.ApplyResources(this.toolStripButtonCreate1000EnumerationValues, "toolStripButtonCreate1000EnumerationValues");
			this.toolStripButtonCreate1000EnumerationValues.Name = "toolStripButtonCreate1000EnumerationValues";
			this.toolStripButtonCreate1000EnumerationValues.Click += new System.EventHandler(this.toolStripButtonCreate1000EnumerationValues_Click);
			// 
			// dgvEnums
			// 
			this.dgvEnums.AllowUserToAddRows = false;
			resources.ApplyResources(this.dgvEnums, "dgvEnums");
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvEnums.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dgvEnums.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvEnums.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.tagColumn,
            this.Label});
			this.dgvEnums.ControlChanged = true;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvEnums.DefaultCellStyle = dataGridViewCellStyle3;
			this.dgvEnums.Name = "dgvEnums";
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvEnums.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.dgvEnums.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.UdfFieldDefHelpProvider.SetShowHelp(this.dgvEnums, ((bool)(resources.GetObject("dgvEnums.ShowHelp"))));
			this.dgvEnums.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEnums_CellValidated);
			// 
			// tagColumn
			// 
			this.tagColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(this.tagColumn, "tagColumn");
			this.tagColumn.Name = "tagColumn";
			this.tagColumn.ReadOnly = true;
			// 
			// Label
			// 
			this.Label.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Label.FillWeight = 200F;
			resources.ApplyResources(this.Label, "Label");
			this.Label.Name = "Label";
			// 
			// tabPageEnumerationRestrictions
			// 
			this.tabPageEnumerationRestrictions.Controls.Add(this.groupBoxRestrictions);
			resources.ApplyResources(this.tabPageEnumerationRestrictions, "tabPageEnumerationRestrictions");
			this.tabPageEnumerationRestrictions.Name = "tabPageEnumerationRestrictions";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.tabPageEnumerationRestrictions, ((bool)(resources.GetObject("tabPageEnumerationRestrictions.ShowHelp"))));
			this.tabPageEnumerationRestrictions.UseVisualStyleBackColor = true;
			// 
			// groupBoxRestrictions
			// 
			resources.ApplyResources(this.groupBoxRestrictions, "groupBoxRestrictions");
			this.groupBoxRestrictions.Controls.Add(this.checkBoxMultiSelect);
			this.groupBoxRestrictions.Controls.Add(this.textBoxDefaultEnum);
			this.groupBoxRestrictions.Controls.Add(this.labelDefaultEnum);
			this.groupBoxRestrictions.Controls.Add(this.groupBoxMultiSelect);
			this.groupBoxRestrictions.ExtValue = ((long)(0));
			this.groupBoxRestrictions.Name = "groupBoxRestrictions";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.groupBoxRestrictions, ((bool)(resources.GetObject("groupBoxRestrictions.ShowHelp"))));
			this.groupBoxRestrictions.TabStop = false;
			// 
			// checkBoxMultiSelect
			// 
			resources.ApplyResources(this.checkBoxMultiSelect, "checkBoxMultiSelect");
			this.checkBoxMultiSelect.Name = "checkBoxMultiSelect";
			this.checkBoxMultiSelect.ReadOnlyProperty = false;
			this.UdfFieldDefHelpProvider.SetShowHelp(this.checkBoxMultiSelect, ((bool)(resources.GetObject("checkBoxMultiSelect.ShowHelp"))));
			this.UdfFieldDefToolTip.SetToolTip(this.checkBoxMultiSelect, resources.GetString("checkBoxMultiSelect.ToolTip"));
			this.checkBoxMultiSelect.UseVisualStyleBackColor = true;
			// 
			// textBoxDefaultEnum
			// 
			resources.ApplyResources(this.textBoxDefaultEnum, "textBoxDefaultEnum");
			this.textBoxDefaultEnum.Name = "textBoxDefaultEnum";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.textBoxDefaultEnum, ((bool)(resources.GetObject("textBoxDefaultEnum.ShowHelp"))));
			// 
			// labelDefaultEnum
			// 
			resources.ApplyResources(this.labelDefaultEnum, "labelDefaultEnum");
			this.labelDefaultEnum.Name = "labelDefaultEnum";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.labelDefaultEnum, ((bool)(resources.GetObject("labelDefaultEnum.ShowHelp"))));
			// 
			// groupBoxMultiSelect
			// 
			resources.ApplyResources(this.groupBoxMultiSelect, "groupBoxMultiSelect");
			this.groupBoxMultiSelect.Controls.Add(this.numericUpDownMinEnum);
			this.groupBoxMultiSelect.Controls.Add(this.numericUpDownMaxEnum);
			this.groupBoxMultiSelect.Controls.Add(this.labelMaxEnum);
			this.groupBoxMultiSelect.Controls.Add(this.labelMinEnum);
			this.groupBoxMultiSelect.ExtValue = ((long)(0));
			this.groupBoxMultiSelect.Name = "groupBoxMultiSelect";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.groupBoxMultiSelect, ((bool)(resources.GetObject("groupBoxMultiSelect.ShowHelp"))));
			this.groupBoxMultiSelect.TabStop = false;
			// 
			// numericUpDownMinEnum
			// 
			this.numericUpDownMinEnum.ControlChanged = true;
			resources.ApplyResources(this.numericUpDownMinEnum, "numericUpDownMinEnum");
			this.numericUpDownMinEnum.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
			this.numericUpDownMinEnum.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
			this.numericUpDownMinEnum.Name = "numericUpDownMinEnum";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.numericUpDownMinEnum, ((bool)(resources.GetObject("numericUpDownMinEnum.ShowHelp"))));
			// 
			// numericUpDownMaxEnum
			// 
			this.numericUpDownMaxEnum.ControlChanged = true;
			resources.ApplyResources(this.numericUpDownMaxEnum, "numericUpDownMaxEnum");
			this.numericUpDownMaxEnum.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
			this.numericUpDownMaxEnum.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
			this.numericUpDownMaxEnum.Name = "numericUpDownMaxEnum";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.numericUpDownMaxEnum, ((bool)(resources.GetObject("numericUpDownMaxEnum.ShowHelp"))));
			// 
			// labelMaxEnum
			// 
			resources.ApplyResources(this.labelMaxEnum, "labelMaxEnum");
			this.labelMaxEnum.Name = "labelMaxEnum";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.labelMaxEnum, ((bool)(resources.GetObject("labelMaxEnum.ShowHelp"))));
			// 
			// labelMinEnum
			// 
			resources.ApplyResources(this.labelMinEnum, "labelMinEnum");
			this.labelMinEnum.Name = "labelMinEnum";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.labelMinEnum, ((bool)(resources.GetObject("labelMinEnum.ShowHelp"))));
			// 
			// tabPageIntegerRestrictions
			// 
			this.tabPageIntegerRestrictions.Controls.Add(this.groupBoxIntRestrictions);
			resources.ApplyResources(this.tabPageIntegerRestrictions, "tabPageIntegerRestrictions");
			this.tabPageIntegerRestrictions.Name = "tabPageIntegerRestrictions";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.tabPageIntegerRestrictions, ((bool)(resources.GetObject("tabPageIntegerRestrictions.ShowHelp"))));
			this.tabPageIntegerRestrictions.UseVisualStyleBackColor = true;
			// 
			// groupBoxIntRestrictions
			// 
			resources.ApplyResources(this.groupBoxIntRestrictions, "groupBoxIntRestrictions");
			this.groupBoxIntRestrictions.Controls.Add(this.numericUpDownMinValue);
			this.groupBoxIntRestrictions.Controls.Add(this.labelDefaultValueInt);
			this.groupBoxIntRestrictions.Controls.Add(this.labelMinValueInteger);
			this.groupBoxIntRestrictions.Controls.Add(this.numericUpDownMaxValue);
			this.groupBoxIntRestrictions.Controls.Add(this.labelMaxValueInt);
			this.groupBoxIntRestrictions.Controls.Add(this.numericUpDownDefaultIntValue);
			this.groupBoxIntRestrictions.ExtValue = ((long)(0));
			this.groupBoxIntRestrictions.Name = "groupBoxIntRestrictions";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.groupBoxIntRestrictions, ((bool)(resources.GetObject("groupBoxIntRestrictions.ShowHelp"))));
			this.groupBoxIntRestrictions.TabStop = false;
			// 
			// numericUpDownMinValue
			// 
			this.numericUpDownMinValue.ControlChanged = true;
			resources.ApplyResources(this.numericUpDownMinValue, "numericUpDownMinValue");
			this.numericUpDownMinValue.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
			this.numericUpDownMinValue.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
			this.numericUpDownMinValue.Name = "numericUpDownMinValue";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.numericUpDownMinValue, ((bool)(resources.GetObject("numericUpDownMinValue.ShowHelp"))));
			// 
			// labelDefaultValueInt
			// 
			resources.ApplyResources(this.labelDefaultValueInt, "labelDefaultValueInt");
			this.labelDefaultValueInt.Name = "labelDefaultValueInt";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.labelDefaultValueInt, ((bool)(resources.GetObject("labelDefaultValueInt.ShowHelp"))));
			// 
			// labelMinValueInteger
			// 
			resources.ApplyResources(this.labelMinValueInteger, "labelMinValueInteger");
			this.labelMinValueInteger.Name = "labelMinValueInteger";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.labelMinValueInteger, ((bool)(resources.GetObject("labelMinValueInteger.ShowHelp"))));
			// 
			// numericUpDownMaxValue
			// 
			this.numericUpDownMaxValue.ControlChanged = true;
			resources.ApplyResources(this.numericUpDownMaxValue, "numericUpDownMaxValue");
			this.numericUpDownMaxValue.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
			this.numericUpDownMaxValue.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
			this.numericUpDownMaxValue.Name = "numericUpDownMaxValue";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.numericUpDownMaxValue, ((bool)(resources.GetObject("numericUpDownMaxValue.ShowHelp"))));
			// 
			// labelMaxValueInt
			// 
			resources.ApplyResources(this.labelMaxValueInt, "labelMaxValueInt");
			this.labelMaxValueInt.Name = "labelMaxValueInt";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.labelMaxValueInt, ((bool)(resources.GetObject("labelMaxValueInt.ShowHelp"))));
			// 
			// numericUpDownDefaultIntValue
			// 
			this.numericUpDownDefaultIntValue.ControlChanged = true;
			resources.ApplyResources(this.numericUpDownDefaultIntValue, "numericUpDownDefaultIntValue");
			this.numericUpDownDefaultIntValue.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
			this.numericUpDownDefaultIntValue.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
			this.numericUpDownDefaultIntValue.Name = "numericUpDownDefaultIntValue";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.numericUpDownDefaultIntValue, ((bool)(resources.GetObject("numericUpDownDefaultIntValue.ShowHelp"))));
			// 
			// tabPageDateTimeRestictions
			// 
			this.tabPageDateTimeRestictions.Controls.Add(this.groupBoxRestristionsDateTime);
			resources.ApplyResources(this.tabPageDateTimeRestictions, "tabPageDateTimeRestictions");
			this.tabPageDateTimeRestictions.Name = "tabPageDateTimeRestictions";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.tabPageDateTimeRestictions, ((bool)(resources.GetObject("tabPageDateTimeRestictions.ShowHelp"))));
			this.tabPageDateTimeRestictions.UseVisualStyleBackColor = true;
			// 
			// groupBoxRestristionsDateTime
			// 
			resources.ApplyResources(this.groupBoxRestristionsDateTime, "groupBoxRestristionsDateTime");
			this.groupBoxRestristionsDateTime.Controls.Add(this.labelMaxDateTime);
			this.groupBoxRestristionsDateTime.Controls.Add(this.dateTimePickerMinDateTime);
			this.groupBoxRestristionsDateTime.Controls.Add(this.labelMinDateTime);
			this.groupBoxRestristionsDateTime.Controls.Add(this.dateTimePickerMaxDateTime);
			this.groupBoxRestristionsDateTime.Controls.Add(this.groupBoxDateTime);
			this.groupBoxRestristionsDateTime.ExtValue = ((long)(0));
			this.groupBoxRestristionsDateTime.Name = "groupBoxRestristionsDateTime";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.groupBoxRestristionsDateTime, ((bool)(resources.GetObject("groupBoxRestristionsDateTime.ShowHelp"))));
			this.groupBoxRestristionsDateTime.TabStop = false;
			// 
			// labelMaxDateTime
			// 
			resources.ApplyResources(this.labelMaxDateTime, "labelMaxDateTime");
			this.labelMaxDateTime.Name = "labelMaxDateTime";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.labelMaxDateTime, ((bool)(resources.GetObject("labelMaxDateTime.ShowHelp"))));
			// 
			// dateTimePickerMinDateTime
			// 
			resources.ApplyResources(this.dateTimePickerMinDateTime, "dateTimePickerMinDateTime");
			this.dateTimePickerMinDateTime.CustomFormatNonNullDate = null;
			this.dateTimePickerMinDateTime.DateTimePickerControlType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.Date;
			this.dateTimePickerMinDateTime.EditingControlDataGridView = null;
			this.dateTimePickerMinDateTime.EditingControlRowIndex = 0;
			this.dateTimePickerMinDateTime.EditingControlValueChanged = false;
			this.dateTimePickerMinDateTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerMinDateTime.Name = "dateTimePickerMinDateTime";
			this.dateTimePickerMinDateTime.NullDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.dateTimePickerMinDateTime.ReturnFormat = "g";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.dateTimePickerMinDateTime, ((bool)(resources.GetObject("dateTimePickerMinDateTime.ShowHelp"))));
			// 
			// labelMinDateTime
			// 
			resources.ApplyResources(this.labelMinDateTime, "labelMinDateTime");
			this.labelMinDateTime.Name = "labelMinDateTime";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.labelMinDateTime, ((bool)(resources.GetObject("labelMinDateTime.ShowHelp"))));
			// 
			// dateTimePickerMaxDateTime
			// 
			resources.ApplyResources(this.dateTimePickerMaxDateTime, "dateTimePickerMaxDateTime");
			this.dateTimePickerMaxDateTime.CustomFormatNonNullDate = null;
			this.dateTimePickerMaxDateTime.DateTimePickerControlType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.Date;
			this.dateTimePickerMaxDateTime.EditingControlDataGridView = null;
			this.dateTimePickerMaxDateTime.EditingControlRowIndex = 0;
			this.dateTimePickerMaxDateTime.EditingControlValueChanged = false;
			this.dateTimePickerMaxDateTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerMaxDateTime.Name = "dateTimePickerMaxDateTime";
			this.dateTimePickerMaxDateTime.NullDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.dateTimePickerMaxDateTime.ReturnFormat = "MM/dd/yyyy hh:mm tt";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.dateTimePickerMaxDateTime, ((bool)(resources.GetObject("dateTimePickerMaxDateTime.ShowHelp"))));
			this.dateTimePickerMaxDateTime.Value = new System.DateTime(9998, 12, 30, 11, 58, 0, 0);
			// 
			// groupBoxDateTime
			// 
			resources.ApplyResources(this.groupBoxDateTime, "groupBoxDateTime");
			this.groupBoxDateTime.Controls.Add(this.checkBoxNowDateTime);
			this.groupBoxDateTime.Controls.Add(this.dateTimePickerDefaultDateTime);
			this.groupBoxDateTime.Controls.Add(this.labelDefaultDateTime);
			this.groupBoxDateTime.ExtValue = ((long)(0));
			this.groupBoxDateTime.Name = "groupBoxDateTime";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.groupBoxDateTime, ((bool)(resources.GetObject("groupBoxDateTime.ShowHelp"))));
			this.groupBoxDateTime.TabStop = false;
			// 
			// checkBoxNowDateTime
			// 
			resources.ApplyResources(this.checkBoxNowDateTime, "checkBoxNowDateTime");
			this.checkBoxNowDateTime.Name = "checkBoxNowDateTime";
			this.checkBoxNowDateTime.ReadOnlyProperty = false;
			this.UdfFieldDefHelpProvider.SetShowHelp(this.checkBoxNowDateTime, ((bool)(resources.GetObject("checkBoxNowDateTime.ShowHelp"))));
			this.checkBoxNowDateTime.UseVisualStyleBackColor = true;
			this.checkBoxNowDateTime.CheckedChanged += new System.EventHandler(this.checkBoxNowDate_CheckedChanged);
			// 
			// dateTimePickerDefaultDateTime
			// 
			resources.ApplyResources(this.dateTimePickerDefaultDateTime, "dateTimePickerDefaultDateTime");
			this.dateTimePickerDefaultDateTime.CustomFormatNonNullDate = null;
			this.dateTimePickerDefaultDateTime.DateTimePickerControlType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.Date;
			this.dateTimePickerDefaultDateTime.EditingControlDataGridView = null;
			this.dateTimePickerDefaultDateTime.EditingControlRowIndex = 0;
			this.dateTimePickerDefaultDateTime.EditingControlValueChanged = false;
			this.dateTimePickerDefaultDateTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerDefaultDateTime.Name = "dateTimePickerDefaultDateTime";
			this.dateTimePickerDefaultDateTime.NullDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.dateTimePickerDefaultDateTime.ReturnFormat = "Lg";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.dateTimePickerDefaultDateTime, ((bool)(resources.GetObject("dateTimePickerDefaultDateTime.ShowHelp"))));
			// 
			// labelDefaultDateTime
			// 
			resources.ApplyResources(this.labelDefaultDateTime, "labelDefaultDateTime");
			this.labelDefaultDateTime.Name = "labelDefaultDateTime";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.labelDefaultDateTime, ((bool)(resources.GetObject("labelDefaultDateTime.ShowHelp"))));
			// 
			// tabPageDateRestrictions
			// 
			this.tabPageDateRestrictions.Controls.Add(this.groupBoxDateRestrictions);
			resources.ApplyResources(this.tabPageDateRestrictions, "tabPageDateRestrictions");
			this.tabPageDateRestrictions.Name = "tabPageDateRestrictions";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.tabPageDateRestrictions, ((bool)(resources.GetObject("tabPageDateRestrictions.ShowHelp"))));
			this.tabPageDateRestrictions.UseVisualStyleBackColor = true;
			// 
			// groupBoxDateRestrictions
			// 
			resources.ApplyResources(this.groupBoxDateRestrictions, "groupBoxDateRestrictions");
			this.groupBoxDateRestrictions.Controls.Add(this.labelMaxDate);
			this.groupBoxDateRestrictions.Controls.Add(this.labelMinDate);
			this.groupBoxDateRestrictions.Controls.Add(this.dateTimePickerMinDate);
			this.groupBoxDateRestrictions.Controls.Add(this.dateTimePickerMaxDate);
			this.groupBoxDateRestrictions.Controls.Add(this.groupBoxDate);
			this.groupBoxDateRestrictions.ExtValue = ((long)(0));
			this.groupBoxDateRestrictions.Name = "groupBoxDateRestrictions";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.groupBoxDateRestrictions, ((bool)(resources.GetObject("groupBoxDateRestrictions.ShowHelp"))));
			this.groupBoxDateRestrictions.TabStop = false;
			// 
			// labelMaxDate
			// 
			resources.ApplyResources(this.labelMaxDate, "labelMaxDate");
			this.labelMaxDate.Name = "labelMaxDate";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.labelMaxDate, ((bool)(resources.GetObject("labelMaxDate.ShowHelp"))));
			// 
			// labelMinDate
			// 
			resources.ApplyResources(this.labelMinDate, "labelMinDate");
			this.labelMinDate.Name = "labelMinDate";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.labelMinDate, ((bool)(resources.GetObject("labelMinDate.ShowHelp"))));
			// 
			// dateTimePickerMinDate
			// 
			this.dateTimePickerMinDate.CustomFormatNonNullDate = null;
			this.dateTimePickerMinDate.DateTimePickerControlType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.Date;
			this.dateTimePickerMinDate.EditingControlDataGridView = null;
			this.dateTimePickerMinDate.EditingControlRowIndex = 0;
			this.dateTimePickerMinDate.EditingControlValueChanged = false;
			this.dateTimePickerMinDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			resources.ApplyResources(this.dateTimePickerMinDate, "dateTimePickerMinDate");
			this.dateTimePickerMinDate.Name = "dateTimePickerMinDate";
			this.dateTimePickerMinDate.NullDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.dateTimePickerMinDate.ReturnFormat = "dddd, MMMM dd, yyyy h:mm:ss tt";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.dateTimePickerMinDate, ((bool)(resources.GetObject("dateTimePickerMinDate.ShowHelp"))));
			// 
			// dateTimePickerMaxDate
			// 
			this.dateTimePickerMaxDate.CustomFormatNonNullDate = null;
			this.dateTimePickerMaxDate.DateTimePickerControlType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.Date;
			this.dateTimePickerMaxDate.EditingControlDataGridView = null;
			this.dateTimePickerMaxDate.EditingControlRowIndex = 0;
			this.dateTimePickerMaxDate.EditingControlValueChanged = false;
			this.dateTimePickerMaxDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			resources.ApplyResources(this.dateTimePickerMaxDate, "dateTimePickerMaxDate");
			this.dateTimePickerMaxDate.Name = "dateTimePickerMaxDate";
			this.dateTimePickerMaxDate.NullDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.dateTimePickerMaxDate.ReturnFormat = "dddd, MMMM dd, yyyy h:mm:ss tt";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.dateTimePickerMaxDate, ((bool)(resources.GetObject("dateTimePickerMaxDate.ShowHelp"))));
			// 
			// groupBoxDate
			// 
			resources.ApplyResources(this.groupBoxDate, "groupBoxDate");
			this.groupBoxDate.Controls.Add(this.checkBoxNowDate);
			this.groupBoxDate.Controls.Add(this.labelDefaultDate);
			this.groupBoxDate.Controls.Add(this.dateTimePickerDefaultDate);
			this.groupBoxDate.ExtValue = ((long)(0));
			this.groupBoxDate.Name = "groupBoxDate";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.groupBoxDate, ((bool)(resources.GetObject("groupBoxDate.ShowHelp"))));
			this.groupBoxDate.TabStop = false;
			// 
			// checkBoxNowDate
			// 
			resources.ApplyResources(this.checkBoxNowDate, "checkBoxNowDate");
			this.checkBoxNowDate.Name = "checkBoxNowDate";
			this.checkBoxNowDate.ReadOnlyProperty = false;
			this.UdfFieldDefHelpProvider.SetShowHelp(this.checkBoxNowDate, ((bool)(resources.GetObject("checkBoxNowDate.ShowHelp"))));
			this.checkBoxNowDate.UseVisualStyleBackColor = true;
			this.checkBoxNowDate.CheckedChanged += new System.EventHandler(this.checkBoxNowDate_CheckedChanged);
			// 
			// labelDefaultDate
			// 
			resources.ApplyResources(this.labelDefaultDate, "labelDefaultDate");
			this.labelDefaultDate.Name = "labelDefaultDate";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.labelDefaultDate, ((bool)(resources.GetObject("labelDefaultDate.ShowHelp"))));
			// 
			// dateTimePickerDefaultDate
			// 
			resources.ApplyResources(this.dateTimePickerDefaultDate, "dateTimePickerDefaultDate");
			this.dateTimePickerDefaultDate.CustomFormatNonNullDate = null;
			this.dateTimePickerDefaultDate.DateTimePickerControlType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.Date;
			this.dateTimePickerDefaultDate.EditingControlDataGridView = null;
			this.dateTimePickerDefaultDate.EditingControlRowIndex = 0;
			this.dateTimePickerDefaultDate.EditingControlValueChanged = false;
			this.dateTimePickerDefaultDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerDefaultDate.Name = "dateTimePickerDefaultDate";
			this.dateTimePickerDefaultDate.NullDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.dateTimePickerDefaultDate.ReturnFormat = "dddd, MMMM dd, yyyy h:mm:ss tt";
			this.dateTimePickerDefaultDate.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.UdfFieldDefHelpProvider.SetShowHelp(this.dateTimePickerDefaultDate, ((bool)(resources.GetObject("dateTimePickerDefaultDate.ShowHelp"))));
			// 
			// tabPageTimeRestrictions
			// 
			this.tabPageTimeRestrictions.Controls.Add(this.groupBoxTimeRestrictions);
			resources.ApplyResources(this.tabPageTimeRestrictions, "tabPageTimeRestrictions");
			this.tabPageTimeRestrictions.Name = "tabPageTimeRestrictions";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.tabPageTimeRestrictions, ((bool)(resources.GetObject("tabPageTimeRestrictions.ShowHelp"))));
			this.tabPageTimeRestrictions.UseVisualStyleBackColor = true;
			// 
			// groupBoxTimeRestrictions
			// 
			resources.ApplyResources(this.groupBoxTimeRestrictions, "groupBoxTimeRestrictions");
			this.groupBoxTimeRestrictions.Controls.Add(this.groupBoxTimeDefault);
			this.groupBoxTimeRestrictions.Controls.Add(this.labelMaxTime);
			this.groupBoxTimeRestrictions.Controls.Add(this.labelMinTime);
			this.groupBoxTimeRestrictions.Controls.Add(this.dateTimePickerMinTime);
			this.groupBoxTimeRestrictions.Controls.Add(this.dateTimePickerMaxTime);
			this.groupBoxTimeRestrictions.ExtValue = ((long)(0));
			this.groupBoxTimeRestrictions.Name = "groupBoxTimeRestrictions";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.groupBoxTimeRestrictions, ((bool)(resources.GetObject("groupBoxTimeRestrictions.ShowHelp"))));
			this.groupBoxTimeRestrictions.TabStop = false;
			// 
			// groupBoxTimeDefault
			// 
			resources.ApplyResources(this.groupBoxTimeDefault, "groupBoxTimeDefault");
			this.groupBoxTimeDefault.Controls.Add(this.checkBoxNowTime);
			this.groupBoxTimeDefault.Controls.Add(this.dateTimePickerDefaultTime);
			this.groupBoxTimeDefault.Controls.Add(this.labelDefaultTime);
			this.groupBoxTimeDefault.ExtValue = ((long)(0));
			this.groupBoxTimeDefault.Name = "groupBoxTimeDefault";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.groupBoxTimeDefault, ((bool)(resources.GetObject("groupBoxTimeDefault.ShowHelp"))));
			this.groupBoxTimeDefault.TabStop = false;
			// 
			// checkBoxNowTime
			// 
			resources.ApplyResources(this.checkBoxNowTime, "checkBoxNowTime");
			this.checkBoxNowTime.Name = "checkBoxNowTime";
			this.checkBoxNowTime.ReadOnlyProperty = false;
			this.UdfFieldDefHelpProvider.SetShowHelp(this.checkBoxNowTime, ((bool)(resources.GetObject("checkBoxNowTime.ShowHelp"))));
			this.checkBoxNowTime.UseVisualStyleBackColor = true;
			this.checkBoxNowTime.CheckedChanged += new System.EventHandler(this.checkBoxNowDate_CheckedChanged);
			// 
			// dateTimePickerDefaultTime
			// 
			resources.ApplyResources(this.dateTimePickerDefaultTime, "dateTimePickerDefaultTime");
			this.dateTimePickerDefaultTime.CustomFormatNonNullDate = null;
			this.dateTimePickerDefaultTime.DateTimePickerControlType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.Time;
			this.dateTimePickerDefaultTime.EditingControlDataGridView = null;
			this.dateTimePickerDefaultTime.EditingControlRowIndex = 0;
			this.dateTimePickerDefaultTime.EditingControlValueChanged = false;
			this.dateTimePickerDefaultTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerDefaultTime.Name = "dateTimePickerDefaultTime";
			this.dateTimePickerDefaultTime.NullDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.dateTimePickerDefaultTime.ReturnFormat = "dddd, MMMM dd, yyyy h:mm:ss tt";
			this.dateTimePickerDefaultTime.ShowUpDown = true;
			this.UdfFieldDefHelpProvider.SetShowHelp(this.dateTimePickerDefaultTime, ((bool)(resources.GetObject("dateTimePickerDefaultTime.ShowHelp"))));
			// 
			// labelDefaultTime
			// 
			resources.ApplyResources(this.labelDefaultTime, "labelDefaultTime");
			this.labelDefaultTime.Name = "labelDefaultTime";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.labelDefaultTime, ((bool)(resources.GetObject("labelDefaultTime.ShowHelp"))));
			// 
			// labelMaxTime
			// 
			resources.ApplyResources(this.labelMaxTime, "labelMaxTime");
			this.labelMaxTime.Name = "labelMaxTime";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.labelMaxTime, ((bool)(resources.GetObject("labelMaxTime.ShowHelp"))));
			// 
			// labelMinTime
			// 
			resources.ApplyResources(this.labelMinTime, "labelMinTime");
			this.labelMinTime.Name = "labelMinTime";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.labelMinTime, ((bool)(resources.GetObject("labelMinTime.ShowHelp"))));
			// 
			// dateTimePickerMinTime
			// 
			resources.ApplyResources(this.dateTimePickerMinTime, "dateTimePickerMinTime");
			this.dateTimePickerMinTime.CustomFormatNonNullDate = null;
			this.dateTimePickerMinTime.DateTimePickerControlType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.Time;
			this.dateTimePickerMinTime.EditingControlDataGridView = null;
			this.dateTimePickerMinTime.EditingControlRowIndex = 0;
			this.dateTimePickerMinTime.EditingControlValueChanged = false;
			this.dateTimePickerMinTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerMinTime.Name = "dateTimePickerMinTime";
			this.dateTimePickerMinTime.NullDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.dateTimePickerMinTime.ReturnFormat = "dddd, MMMM dd, yyyy h:mm:ss tt";
			this.dateTimePickerMinTime.ShowUpDown = true;
			this.UdfFieldDefHelpProvider.SetShowHelp(this.dateTimePickerMinTime, ((bool)(resources.GetObject("dateTimePickerMinTime.ShowHelp"))));
			// 
			// dateTimePickerMaxTime
			// 
			resources.ApplyResources(this.dateTimePickerMaxTime, "dateTimePickerMaxTime");
			this.dateTimePickerMaxTime.CustomFormatNonNullDate = null;
			this.dateTimePickerMaxTime.DateTimePickerControlType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.Time;
			this.dateTimePickerMaxTime.EditingControlDataGridView = null;
			this.dateTimePickerMaxTime.EditingControlRowIndex = 0;
			this.dateTimePickerMaxTime.EditingControlValueChanged = false;
			this.dateTimePickerMaxTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerMaxTime.Name = "dateTimePickerMaxTime";
			this.dateTimePickerMaxTime.NullDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.dateTimePickerMaxTime.ReturnFormat = "dddd, MMMM dd, yyyy h:mm:ss tt";
			this.dateTimePickerMaxTime.ShowUpDown = true;
			this.UdfFieldDefHelpProvider.SetShowHelp(this.dateTimePickerMaxTime, ((bool)(resources.GetObject("dateTimePickerMaxTime.ShowHelp"))));
			// 
			// tabPageDecimalRestrictions
			// 
			this.tabPageDecimalRestrictions.Controls.Add(this.groupBoxDecimal);
			resources.ApplyResources(this.tabPageDecimalRestrictions, "tabPageDecimalRestrictions");
			this.tabPageDecimalRestrictions.Name = "tabPageDecimalRestrictions";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.tabPageDecimalRestrictions, ((bool)(resources.GetObject("tabPageDecimalRestrictions.ShowHelp"))));
			this.tabPageDecimalRestrictions.UseVisualStyleBackColor = true;
			// 
			// groupBoxDecimal
			// 
			resources.ApplyResources(this.groupBoxDecimal, "groupBoxDecimal");
			this.groupBoxDecimal.Controls.Add(this.numericUpDownMaxDecimal);
			this.groupBoxDecimal.Controls.Add(this.numericUpDownMinDecimal);
			this.groupBoxDecimal.Controls.Add(this.numericUpDownDefaultDecimal);
			this.groupBoxDecimal.Controls.Add(this.labelMaxValueDecimal);
			this.groupBoxDecimal.Controls.Add(this.numericUpDownDigitsToRight);
			this.groupBoxDecimal.Controls.Add(this.labelMinValueDecimal);
			this.groupBoxDecimal.Controls.Add(this.labelDefaultValueDecimal);
			this.groupBoxDecimal.Controls.Add(this.labelNumDigitsToRight);
			this.groupBoxDecimal.ExtValue = ((long)(0));
			this.groupBoxDecimal.Name = "groupBoxDecimal";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.groupBoxDecimal, ((bool)(resources.GetObject("groupBoxDecimal.ShowHelp"))));
			this.groupBoxDecimal.TabStop = false;
			// 
			// numericUpDownMaxDecimal
			// 
			this.numericUpDownMaxDecimal.ControlChanged = true;
			this.numericUpDownMaxDecimal.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			resources.ApplyResources(this.numericUpDownMaxDecimal, "numericUpDownMaxDecimal");
			this.numericUpDownMaxDecimal.Maximum = new decimal(new int[] {
            1569325055,
            23283064,
            0,
            0});
			this.numericUpDownMaxDecimal.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
			this.numericUpDownMaxDecimal.Name = "numericUpDownMaxDecimal";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.numericUpDownMaxDecimal, ((bool)(resources.GetObject("numericUpDownMaxDecimal.ShowHelp"))));
			// 
			// numericUpDownMinDecimal
			// 
			this.numericUpDownMinDecimal.ControlChanged = true;
			this.numericUpDownMinDecimal.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			resources.ApplyResources(this.numericUpDownMinDecimal, "numericUpDownMinDecimal");
			this.numericUpDownMinDecimal.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
			this.numericUpDownMinDecimal.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
			this.numericUpDownMinDecimal.Name = "numericUpDownMinDecimal";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.numericUpDownMinDecimal, ((bool)(resources.GetObject("numericUpDownMinDecimal.ShowHelp"))));
			// 
			// numericUpDownDefaultDecimal
			// 
			this.numericUpDownDefaultDecimal.ControlChanged = true;
			this.numericUpDownDefaultDecimal.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			resources.ApplyResources(this.numericUpDownDefaultDecimal, "numericUpDownDefaultDecimal");
			this.numericUpDownDefaultDecimal.Maximum = new decimal(new int[] {
            268435455,
            1042612833,
            542101086,
            0});
			this.numericUpDownDefaultDecimal.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
			this.numericUpDownDefaultDecimal.Name = "numericUpDownDefaultDecimal";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.numericUpDownDefaultDecimal, ((bool)(resources.GetObject("numericUpDownDefaultDecimal.ShowHelp"))));
			// 
			// labelMaxValueDecimal
			// 
			resources.ApplyResources(this.labelMaxValueDecimal, "labelMaxValueDecimal");
			this.labelMaxValueDecimal.Name = "labelMaxValueDecimal";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.labelMaxValueDecimal, ((bool)(resources.GetObject("labelMaxValueDecimal.ShowHelp"))));
			// 
			// numericUpDownDigitsToRight
			// 
			resources.ApplyResources(this.numericUpDownDigitsToRight, "numericUpDownDigitsToRight");
			this.numericUpDownDigitsToRight.Maximum = new decimal(new int[] {
            18,
            0,
            0,
            0});
			this.numericUpDownDigitsToRight.Name = "numericUpDownDigitsToRight";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.numericUpDownDigitsToRight, ((bool)(resources.GetObject("numericUpDownDigitsToRight.ShowHelp"))));
			this.numericUpDownDigitsToRight.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
			this.numericUpDownDigitsToRight.ValueChanged += new System.EventHandler(this.numericUpDownDigitsToRight_ValueChanged);
			// 
			// labelMinValueDecimal
			// 
			resources.ApplyResources(this.labelMinValueDecimal, "labelMinValueDecimal");
			this.labelMinValueDecimal.Name = "labelMinValueDecimal";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.labelMinValueDecimal, ((bool)(resources.GetObject("labelMinValueDecimal.ShowHelp"))));
			// 
			// labelDefaultValueDecimal
			// 
			resources.ApplyResources(this.labelDefaultValueDecimal, "labelDefaultValueDecimal");
			this.labelDefaultValueDecimal.Name = "labelDefaultValueDecimal";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.labelDefaultValueDecimal, ((bool)(resources.GetObject("labelDefaultValueDecimal.ShowHelp"))));
			// 
			// labelNumDigitsToRight
			// 
			resources.ApplyResources(this.labelNumDigitsToRight, "labelNumDigitsToRight");
			this.labelNumDigitsToRight.Name = "labelNumDigitsToRight";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.labelNumDigitsToRight, ((bool)(resources.GetObject("labelNumDigitsToRight.ShowHelp"))));
			// 
			// tabPageLogicalRestrictions
			// 
			this.tabPageLogicalRestrictions.Controls.Add(this.groupBoxRestrictionsLogical);
			resources.ApplyResources(this.tabPageLogicalRestrictions, "tabPageLogicalRestrictions");
			this.tabPageLogicalRestrictions.Name = "tabPageLogicalRestrictions";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.tabPageLogicalRestrictions, ((bool)(resources.GetObject("tabPageLogicalRestrictions.ShowHelp"))));
			this.tabPageLogicalRestrictions.UseVisualStyleBackColor = true;
			// 
			// groupBoxRestrictionsLogical
			// 
			resources.ApplyResources(this.groupBoxRestrictionsLogical, "groupBoxRestrictionsLogical");
			this.groupBoxRestrictionsLogical.Controls.Add(this.groupBoxDefaultValueLogical);
			this.groupBoxRestrictionsLogical.Controls.Add(this.checkBoxDefaultLogicalValue);
			this.groupBoxRestrictionsLogical.ExtValue = ((long)(0));
			this.groupBoxRestrictionsLogical.Name = "groupBoxRestrictionsLogical";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.groupBoxRestrictionsLogical, ((bool)(resources.GetObject("groupBoxRestrictionsLogical.ShowHelp"))));
			this.groupBoxRestrictionsLogical.TabStop = false;
			// 
			// groupBoxDefaultValueLogical
			// 
			resources.ApplyResources(this.groupBoxDefaultValueLogical, "groupBoxDefaultValueLogical");
			this.groupBoxDefaultValueLogical.Controls.Add(this.radioButtonDefaultLogicalUnchecked);
			this.groupBoxDefaultValueLogical.Controls.Add(this.radioButtonDefaultLogcalChecked);
			this.groupBoxDefaultValueLogical.ExtValue = ((long)(0));
			this.groupBoxDefaultValueLogical.Name = "groupBoxDefaultValueLogical";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.groupBoxDefaultValueLogical, ((bool)(resources.GetObject("groupBoxDefaultValueLogical.ShowHelp"))));
			this.groupBoxDefaultValueLogical.TabStop = false;
			// 
			// radioButtonDefaultLogicalUnchecked
			// 
			resources.ApplyResources(this.radioButtonDefaultLogicalUnchecked, "radioButtonDefaultLogicalUnchecked");
			this.radioButtonDefaultLogicalUnchecked.Name = "radioButtonDefaultLogicalUnchecked";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.radioButtonDefaultLogicalUnchecked, ((bool)(resources.GetObject("radioButtonDefaultLogicalUnchecked.ShowHelp"))));
			this.radioButtonDefaultLogicalUnchecked.TabStop = true;
			this.radioButtonDefaultLogicalUnchecked.UseVisualStyleBackColor = true;
			// 
			// radioButtonDefaultLogcalChecked
			// 
			resources.ApplyResources(this.radioButtonDefaultLogcalChecked, "radioButtonDefaultLogcalChecked");
			this.radioButtonDefaultLogcalChecked.Name = "radioButtonDefaultLogcalChecked";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.radioButtonDefaultLogcalChecked, ((bool)(resources.GetObject("radioButtonDefaultLogcalChecked.ShowHelp"))));
			this.radioButtonDefaultLogcalChecked.TabStop = true;
			this.radioButtonDefaultLogcalChecked.UseVisualStyleBackColor = true;
			// 
			// checkBoxDefaultLogicalValue
			// 
			resources.ApplyResources(this.checkBoxDefaultLogicalValue, "checkBoxDefaultLogicalValue");
			this.checkBoxDefaultLogicalValue.Name = "checkBoxDefaultLogicalValue";
			this.checkBoxDefaultLogicalValue.ReadOnlyProperty = false;
			this.UdfFieldDefHelpProvider.SetShowHelp(this.checkBoxDefaultLogicalValue, ((bool)(resources.GetObject("checkBoxDefaultLogicalValue.ShowHelp"))));
			this.checkBoxDefaultLogicalValue.UseVisualStyleBackColor = true;
			// 
			// tabPageMultiLineRestrictions
			// 
			this.tabPageMultiLineRestrictions.Controls.Add(this.groupBoxMultiRestrictions);
			resources.ApplyResources(this.tabPageMultiLineRestrictions, "tabPageMultiLineRestrictions");
			this.tabPageMultiLineRestrictions.Name = "tabPageMultiLineRestrictions";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.tabPageMultiLineRestrictions, ((bool)(resources.GetObject("tabPageMultiLineRestrictions.ShowHelp"))));
			this.tabPageMultiLineRestrictions.UseVisualStyleBackColor = true;
			// 
			// groupBoxMultiRestrictions
			// 
			resources.ApplyResources(this.groupBoxMultiRestrictions, "groupBoxMultiRestrictions");
			this.groupBoxMultiRestrictions.Controls.Add(this.labelDefaultMulti);
			this.groupBoxMultiRestrictions.Controls.Add(this.textBoxDefaultMulti);
			this.groupBoxMultiRestrictions.Controls.Add(this.numericUpDownMaxLengthMulti);
			this.groupBoxMultiRestrictions.Controls.Add(this.labelMaximumLengthMulti);
			this.groupBoxMultiRestrictions.ExtValue = ((long)(0));
			this.groupBoxMultiRestrictions.Name = "groupBoxMultiRestrictions";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.groupBoxMultiRestrictions, ((bool)(resources.GetObject("groupBoxMultiRestrictions.ShowHelp"))));
			this.groupBoxMultiRestrictions.TabStop = false;
			// 
			// labelDefaultMulti
			// 
			resources.ApplyResources(this.labelDefaultMulti, "labelDefaultMulti");
			this.labelDefaultMulti.Name = "labelDefaultMulti";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.labelDefaultMulti, ((bool)(resources.GetObject("labelDefaultMulti.ShowHelp"))));
			// 
			// textBoxDefaultMulti
			// 
			this.textBoxDefaultMulti.AcceptsReturn = true;
			this.textBoxDefaultMulti.AcceptsTab = true;
			resources.ApplyResources(this.textBoxDefaultMulti, "textBoxDefaultMulti");
			this.textBoxDefaultMulti.Name = "textBoxDefaultMulti";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.textBoxDefaultMulti, ((bool)(resources.GetObject("textBoxDefaultMulti.ShowHelp"))));
			// 
			// numericUpDownMaxLengthMulti
			// 
			this.numericUpDownMaxLengthMulti.ControlChanged = true;
			resources.ApplyResources(this.numericUpDownMaxLengthMulti, "numericUpDownMaxLengthMulti");
			this.numericUpDownMaxLengthMulti.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
			this.numericUpDownMaxLengthMulti.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
			this.numericUpDownMaxLengthMulti.Name = "numericUpDownMaxLengthMulti";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.numericUpDownMaxLengthMulti, ((bool)(resources.GetObject("numericUpDownMaxLengthMulti.ShowHelp"))));
			// 
			// labelMaximumLengthMulti
			// 
			resources.ApplyResources(this.labelMaximumLengthMulti, "labelMaximumLengthMulti");
			this.labelMaximumLengthMulti.Name = "labelMaximumLengthMulti";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.labelMaximumLengthMulti, ((bool)(resources.GetObject("labelMaximumLengthMulti.ShowHelp"))));
			// 
			// groupBoxFieldInfo
			// 
			resources.ApplyResources(this.groupBoxFieldInfo, "groupBoxFieldInfo");
			this.groupBoxFieldInfo.Controls.Add(this.labelCustomControl);
			this.groupBoxFieldInfo.Controls.Add(this.comboBoxCustomControl);
			this.groupBoxFieldInfo.Controls.Add(this.labelMaskToolTip);
			this.groupBoxFieldInfo.Controls.Add(this.textBoxToolTip);
			this.groupBoxFieldInfo.Controls.Add(this.textBoxDatabaseName);
			this.groupBoxFieldInfo.Controls.Add(this.labelDatabaseFieldName);
			this.groupBoxFieldInfo.Controls.Add(this.labelRelatedTable);
			this.groupBoxFieldInfo.Controls.Add(this.comboFieldType);
			this.groupBoxFieldInfo.Controls.Add(this.cboRelatedTable);
			this.groupBoxFieldInfo.Controls.Add(this.labelFieldType);
			this.groupBoxFieldInfo.Controls.Add(this.groupBoxLanguageInfo);
			this.groupBoxFieldInfo.ExtValue = ((long)(0));
			this.groupBoxFieldInfo.Name = "groupBoxFieldInfo";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.groupBoxFieldInfo, ((bool)(resources.GetObject("groupBoxFieldInfo.ShowHelp"))));
			this.groupBoxFieldInfo.TabStop = false;
			// 
			// labelCustomControl
			// 
			resources.ApplyResources(this.labelCustomControl, "labelCustomControl");
			this.labelCustomControl.Name = "labelCustomControl";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.labelCustomControl, ((bool)(resources.GetObject("labelCustomControl.ShowHelp"))));
			// 
			// comboBoxCustomControl
			// 
			resources.ApplyResources(this.comboBoxCustomControl, "comboBoxCustomControl");
			this.comboBoxCustomControl.AutoSetDropDownWidth = true;
			this.comboBoxCustomControl.DeferLoadofEnumeratedTypes = false;
			this.comboBoxCustomControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxCustomControl.FormattingEnabled = true;
			this.comboBoxCustomControl.Name = "comboBoxCustomControl";
			this.comboBoxCustomControl.ProgressiveType = false;
			this.UdfFieldDefHelpProvider.SetShowHelp(this.comboBoxCustomControl, ((bool)(resources.GetObject("comboBoxCustomControl.ShowHelp"))));
			this.comboBoxCustomControl.Sorted = true;
			this.comboBoxCustomControl.SelectedIndexChanged += new System.EventHandler(this.comboBoxCustomControl_SelectedIndexChanged);
			// 
			// labelMaskToolTip
			// 
			resources.ApplyResources(this.labelMaskToolTip, "labelMaskToolTip");
			this.labelMaskToolTip.Name = "labelMaskToolTip";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.labelMaskToolTip, ((bool)(resources.GetObject("labelMaskToolTip.ShowHelp"))));
			// 
			// textBoxToolTip
			// 
			resources.ApplyResources(this.textBoxToolTip, "textBoxToolTip");
			this.textBoxToolTip.Name = "textBoxToolTip";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.textBoxToolTip, ((bool)(resources.GetObject("textBoxToolTip.ShowHelp"))));
			// 
			// textBoxDatabaseName
			// 
			this.textBoxDatabaseName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.UdfFieldDefBindingSource, "DatabaseFieldName", true));
			resources.ApplyResources(this.textBoxDatabaseName, "textBoxDatabaseName");
			this.textBoxDatabaseName.Name = "textBoxDatabaseName";
			this.textBoxDatabaseName.ReadOnly = true;
			this.UdfFieldDefHelpProvider.SetShowHelp(this.textBoxDatabaseName, ((bool)(resources.GetObject("textBoxDatabaseName.ShowHelp"))));
			this.UdfFieldDefToolTip.SetToolTip(this.textBoxDatabaseName, resources.GetString("textBoxDatabaseName.ToolTip"));
			// 
			// labelDatabaseFieldName
			// 
			resources.ApplyResources(this.labelDatabaseFieldName, "labelDatabaseFieldName");
			this.labelDatabaseFieldName.Name = "labelDatabaseFieldName";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.labelDatabaseFieldName, ((bool)(resources.GetObject("labelDatabaseFieldName.ShowHelp"))));
			// 
			// labelRelatedTable
			// 
			resources.ApplyResources(this.labelRelatedTable, "labelRelatedTable");
			this.labelRelatedTable.Name = "labelRelatedTable";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.labelRelatedTable, ((bool)(resources.GetObject("labelRelatedTable.ShowHelp"))));
			// 
			// comboFieldType
			// 
			this.comboFieldType.AutoSetDropDownWidth = true;
			this.comboFieldType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.UdfFieldDefBindingSource, "FieldType", true));
			this.comboFieldType.DeferLoadofEnumeratedTypes = false;
			this.comboFieldType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboFieldType.FormattingEnabled = true;
			resources.ApplyResources(this.comboFieldType, "comboFieldType");
			this.comboFieldType.Name = "comboFieldType";
			this.comboFieldType.ProgressiveType = false;
			this.UdfFieldDefHelpProvider.SetShowHelp(this.comboFieldType, ((bool)(resources.GetObject("comboFieldType.ShowHelp"))));
			this.UdfFieldDefToolTip.SetToolTip(this.comboFieldType, resources.GetString("comboFieldType.ToolTip"));
			this.comboFieldType.SelectedIndexChanged += new System.EventHandler(this.comboFieldType_SelectedIndexChanged);
			// 
			// cboRelatedTable
			// 
			this.cboRelatedTable.AutoSetDropDownWidth = true;
			this.cboRelatedTable.DeferLoadofEnumeratedTypes = false;
			this.cboRelatedTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboRelatedTable.FormattingEnabled = true;
			this.cboRelatedTable.Items.AddRange(new object[] {
            resources.GetString("cboRelatedTable.Items"),
            resources.GetString("cboRelatedTable.Items1"),
            resources.GetString("cboRelatedTable.Items2"),
            resources.GetString("cboRelatedTable.Items3"),
            resources.GetString("cboRelatedTable.Items4"),
            resources.GetString("cboRelatedTable.Items5"),
            resources.GetString("cboRelatedTable.Items6"),
            resources.GetString("cboRelatedTable.Items7"),
            resources.GetString("cboRelatedTable.Items8"),
            resources.GetString("cboRelatedTable.Items9"),
            resources.GetString("cboRelatedTable.Items10")});
			resources.ApplyResources(this.cboRelatedTable, "cboRelatedTable");
			this.cboRelatedTable.Name = "cboRelatedTable";
			this.cboRelatedTable.ProgressiveType = false;
			this.UdfFieldDefHelpProvider.SetShowHelp(this.cboRelatedTable, ((bool)(resources.GetObject("cboRelatedTable.ShowHelp"))));
			this.cboRelatedTable.SelectedIndexChanged += new System.EventHandler(this.cboRelatedTable_SelectedIndexChanged);
			// 
			// labelFieldType
			// 
			resources.ApplyResources(this.labelFieldType, "labelFieldType");
			this.labelFieldType.Name = "labelFieldType";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.labelFieldType, ((bool)(resources.GetObject("labelFieldType.ShowHelp"))));
			// 
			// groupBoxLanguageInfo
			// 
			resources.ApplyResources(this.groupBoxLanguageInfo, "groupBoxLanguageInfo");
			this.groupBoxLanguageInfo.Controls.Add(this.comboBoxLanguage);
			this.groupBoxLanguageInfo.Controls.Add(this.labelLanguage);
			this.groupBoxLanguageInfo.Controls.Add(this.textBoxCustomLabel);
			this.groupBoxLanguageInfo.Controls.Add(this.labelCustLabel);
			this.groupBoxLanguageInfo.ExtValue = ((long)(0));
			this.groupBoxLanguageInfo.Name = "groupBoxLanguageInfo";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.groupBoxLanguageInfo, ((bool)(resources.GetObject("groupBoxLanguageInfo.ShowHelp"))));
			this.groupBoxLanguageInfo.TabStop = false;
			// 
			// comboBoxLanguage
			// 
			this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxLanguage.FormattingEnabled = true;
			this.comboBoxLanguage.Items.AddRange(new object[] {
            resources.GetString("comboBoxLanguage.Items"),
            resources.GetString("comboBoxLanguage.Items1")});
			resources.ApplyResources(this.comboBoxLanguage, "comboBoxLanguage");
			this.comboBoxLanguage.Name = "comboBoxLanguage";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.comboBoxLanguage, ((bool)(resources.GetObject("comboBoxLanguage.ShowHelp"))));
			this.comboBoxLanguage.SelectedIndexChanged += new System.EventHandler(this.comboBoxLanguage_SelectedIndexChanged);
			// 
			// labelLanguage
			// 
			resources.ApplyResources(this.labelLanguage, "labelLanguage");
			this.labelLanguage.Name = "labelLanguage";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.labelLanguage, ((bool)(resources.GetObject("labelLanguage.ShowHelp"))));
			// 
			// textBoxCustomLabel
			// 
			resources.ApplyResources(this.textBoxCustomLabel, "textBoxCustomLabel");
			this.textBoxCustomLabel.Name = "textBoxCustomLabel";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.textBoxCustomLabel, ((bool)(resources.GetObject("textBoxCustomLabel.ShowHelp"))));
			this.textBoxCustomLabel.Leave += new System.EventHandler(this.textBoxCustomLabel_Leave);
			this.textBoxCustomLabel.Validated += new System.EventHandler(this.textBoxCustomLabel_Validated);
			// 
			// labelCustLabel
			// 
			resources.ApplyResources(this.labelCustLabel, "labelCustLabel");
			this.labelCustLabel.Name = "labelCustLabel";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.labelCustLabel, ((bool)(resources.GetObject("labelCustLabel.ShowHelp"))));
			// 
			// radioButton1
			// 
			resources.ApplyResources(this.radioButton1, "radioButton1");
			this.radioButton1.Name = "radioButton1";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.radioButton1, ((bool)(resources.GetObject("radioButton1.ShowHelp"))));
			this.radioButton1.TabStop = true;
			this.radioButton1.UseVisualStyleBackColor = true;
			// 
			// radioButton2
			// 
			resources.ApplyResources(this.radioButton2, "radioButton2");
			this.radioButton2.Checked = true;
			this.radioButton2.Name = "radioButton2";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.radioButton2, ((bool)(resources.GetObject("radioButton2.ShowHelp"))));
			this.radioButton2.TabStop = true;
			this.radioButton2.UseVisualStyleBackColor = true;
			// 
			// radioButton3
			// 
			resources.ApplyResources(this.radioButton3, "radioButton3");
			this.radioButton3.Name = "radioButton3";
			this.UdfFieldDefHelpProvider.SetShowHelp(this.radioButton3, ((bool)(resources.GetObject("radioButton3.ShowHelp"))));
			this.radioButton3.UseVisualStyleBackColor = true;
			// 
			// dataGridViewTextBoxColumn1
			// 
			resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			// 
			// dataGridViewTextBoxColumn2
			// 
			resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabControlUDF);
			this.Controls.Add(this.groupBoxFieldInfo);
			this.Name = "UdfFieldDefEditControl";
			this.UdfFieldDefHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.Load += new System.EventHandler(this.UdfFieldDefEditControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.UdfFieldDefErrorProvider)).EndInit();
			this.tabControlUDF.ResumeLayout(false);
			this.tabPageGeneral.ResumeLayout(false);
			this.gbAttributes.ResumeLayout(false);
			this.groupBoxMandatory.ResumeLayout(false);
			this.groupBoxMandatory.PerformLayout();
			this.gbSeed.ResumeLayout(false);
			this.gbSeed.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.UdfFieldDefBindingSource)).EndInit();
			this.gbUnique.ResumeLayout(false);
			this.gbUnique.PerformLayout();
			this.tabPageCharacterRestrictions.ResumeLayout(false);
			this.tabPageCharacterRestrictions.PerformLayout();
			this.tabControlCharRestrictions.ResumeLayout(false);
			this.tabPageCharSize.ResumeLayout(false);
			this.gbRestrictions.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinCharLength)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxCharLength)).EndInit();
			this.tabPageCharMask.ResumeLayout(false);
			this.groupBoxMaskRestrictions.ResumeLayout(false);
			this.groupBoxMaskRestrictions.PerformLayout();
			this.tabPageEnumeration.ResumeLayout(false);
			this.tabPageEnumeration.PerformLayout();
			this.gbEnumValues.ResumeLayout(false);
			this.gbEnumValues.PerformLayout();
			this.toolStripEnums.ResumeLayout(false);
			this.toolStripEnums.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvEnums)).EndInit();
			this.tabPageEnumerationRestrictions.ResumeLayout(false);
			this.groupBoxRestrictions.ResumeLayout(false);
			this.groupBoxRestrictions.PerformLayout();
			this.groupBoxMultiSelect.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinEnum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxEnum)).EndInit();
			this.tabPageIntegerRestrictions.ResumeLayout(false);
			this.groupBoxIntRestrictions.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDefaultIntValue)).EndInit();
			this.tabPageDateTimeRestictions.ResumeLayout(false);
			this.groupBoxRestristionsDateTime.ResumeLayout(false);
			this.groupBoxDateTime.ResumeLayout(false);
			this.groupBoxDateTime.PerformLayout();
			this.tabPageDateRestrictions.ResumeLayout(false);
			this.groupBoxDateRestrictions.ResumeLayout(false);
			this.groupBoxDate.ResumeLayout(false);
			this.groupBoxDate.PerformLayout();
			this.tabPageTimeRestrictions.ResumeLayout(false);
			this.groupBoxTimeRestrictions.ResumeLayout(false);
			this.groupBoxTimeDefault.ResumeLayout(false);
			this.groupBoxTimeDefault.PerformLayout();
			this.tabPageDecimalRestrictions.ResumeLayout(false);
			this.groupBoxDecimal.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxDecimal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinDecimal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDefaultDecimal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDigitsToRight)).EndInit();
			this.tabPageLogicalRestrictions.ResumeLayout(false);
			this.groupBoxRestrictionsLogical.ResumeLayout(false);
			this.groupBoxRestrictionsLogical.PerformLayout();
			this.groupBoxDefaultValueLogical.ResumeLayout(false);
			this.groupBoxDefaultValueLogical.PerformLayout();
			this.tabPageMultiLineRestrictions.ResumeLayout(false);
			this.groupBoxMultiRestrictions.ResumeLayout(false);
			this.groupBoxMultiRestrictions.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxLengthMulti)).EndInit();
			this.groupBoxFieldInfo.ResumeLayout(false);
			this.groupBoxFieldInfo.PerformLayout();
			this.groupBoxLanguageInfo.ResumeLayout(false);
			this.groupBoxLanguageInfo.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.ErrorProvider UdfFieldDefErrorProvider;
		private System.Windows.Forms.HelpProvider UdfFieldDefHelpProvider;
		private System.Windows.Forms.TabControl tabControlUDF;
		private System.Windows.Forms.TabPage tabPageGeneral;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox gbAttributes;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxMandatory;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton radioButtonMandatorySystem;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton radioButtonNotMandatory;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton radioButtonMandatoryPartition;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox gbSeed;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox cboAutoIncrement;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxSeed;
		private System.Windows.Forms.Label labelStartingAt;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox gbUnique;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton radNotUnique;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton radUniquePartition;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton radUniqueSystem;
		private System.Windows.Forms.TabPage tabPageCharacterRestrictions;
		private System.Windows.Forms.Label labelDefaultChar;
		private System.Windows.Forms.TabControl tabControlCharRestrictions;
		private System.Windows.Forms.TabPage tabPageCharSize;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox gbRestrictions;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numericUpDownMinCharLength;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numericUpDownMaxCharLength;
		private System.Windows.Forms.Label labelMaximumLength;
		private System.Windows.Forms.Label labelMinimumLength;
		private System.Windows.Forms.TabPage tabPageCharMask;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxMaskRestrictions;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.Button btnViewSampleMasks;
		private System.Windows.Forms.CheckBox checkBoxSpaces;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.Button buttonUseTestAsDefault;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.Button btnPredefinedMask;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxMask;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.UDFMaskedTextBox maskedTextBoxTestMask;
		private System.Windows.Forms.Label labelMask;
		private System.Windows.Forms.Label labelMaskTest;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxDefaultValueChar;
		private System.Windows.Forms.TabPage tabPageEnumeration;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxEnumValueToAdd;
		private System.Windows.Forms.Label labelEnumValueToAdd;
		private System.Windows.Forms.Label labelDefaultValueEnum;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox comboBoxDefaultEnum;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox gbEnumValues;
		private System.Windows.Forms.ToolStrip toolStripEnums;
		private System.Windows.Forms.ToolStripButton btnAddEnum;
		private System.Windows.Forms.ToolStripButton btnRemoveEnum;
		private System.Windows.Forms.TabPage tabPageEnumerationRestrictions;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxRestrictions;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxMultiSelect;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxDefaultEnum;
		private System.Windows.Forms.Label labelDefaultEnum;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxMultiSelect;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numericUpDownMinEnum;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numericUpDownMaxEnum;
		private System.Windows.Forms.Label labelMaxEnum;
		private System.Windows.Forms.Label labelMinEnum;
		private System.Windows.Forms.TabPage tabPageIntegerRestrictions;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxIntRestrictions;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numericUpDownMinValue;
		private System.Windows.Forms.Label labelDefaultValueInt;
		private System.Windows.Forms.Label labelMinValueInteger;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numericUpDownMaxValue;
		private System.Windows.Forms.Label labelMaxValueInt;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numericUpDownDefaultIntValue;
		private System.Windows.Forms.TabPage tabPageDateTimeRestictions;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxRestristionsDateTime;
		private System.Windows.Forms.Label labelMaxDateTime;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker dateTimePickerMinDateTime;
		private System.Windows.Forms.Label labelMinDateTime;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker dateTimePickerMaxDateTime;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxDateTime;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxNowDateTime;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker dateTimePickerDefaultDateTime;
		private System.Windows.Forms.Label labelDefaultDateTime;
		private System.Windows.Forms.TabPage tabPageDateRestrictions;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxDateRestrictions;
		private System.Windows.Forms.Label labelMaxDate;
		private System.Windows.Forms.Label labelMinDate;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker dateTimePickerMinDate;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker dateTimePickerMaxDate;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxDate;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxNowDate;
		private System.Windows.Forms.Label labelDefaultDate;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker dateTimePickerDefaultDate;
		private System.Windows.Forms.TabPage tabPageTimeRestrictions;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxTimeRestrictions;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxTimeDefault;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxNowTime;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker dateTimePickerDefaultTime;
		private System.Windows.Forms.Label labelDefaultTime;
		private System.Windows.Forms.Label labelMaxTime;
		private System.Windows.Forms.Label labelMinTime;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker dateTimePickerMinTime;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker dateTimePickerMaxTime;
		private System.Windows.Forms.TabPage tabPageDecimalRestrictions;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxDecimal;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numericUpDownMaxDecimal;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numericUpDownMinDecimal;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numericUpDownDefaultDecimal;
		private System.Windows.Forms.Label labelMaxValueDecimal;
		private System.Windows.Forms.NumericUpDown numericUpDownDigitsToRight;
		private System.Windows.Forms.Label labelMinValueDecimal;
		private System.Windows.Forms.Label labelDefaultValueDecimal;
		private System.Windows.Forms.Label labelNumDigitsToRight;
		private System.Windows.Forms.TabPage tabPageLogicalRestrictions;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxRestrictionsLogical;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxDefaultValueLogical;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton radioButtonDefaultLogicalUnchecked;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton radioButtonDefaultLogcalChecked;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxDefaultLogicalValue;
		private System.Windows.Forms.TabPage tabPageMultiLineRestrictions;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxMultiRestrictions;
		private System.Windows.Forms.Label labelDefaultMulti;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxDefaultMulti;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numericUpDownMaxLengthMulti;
		private System.Windows.Forms.Label labelMaximumLengthMulti;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxFieldInfo;
		private System.Windows.Forms.Label labelCustomControl;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox comboBoxCustomControl;
		private System.Windows.Forms.Label labelMaskToolTip;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxToolTip;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxDatabaseName;
		private System.Windows.Forms.Label labelDatabaseFieldName;
		private System.Windows.Forms.Label labelRelatedTable;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox comboFieldType;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox cboRelatedTable;
		private System.Windows.Forms.Label labelFieldType;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxLanguageInfo;
		private System.Windows.Forms.ComboBox comboBoxLanguage;
		private System.Windows.Forms.Label labelLanguage;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxCustomLabel;
		private System.Windows.Forms.Label labelCustLabel;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton radioButton1;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton radioButton2;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton radioButton3;
		private System.Windows.Forms.ToolStripButton toolStripButtonCreate1000EnumerationValues;
		private System.Windows.Forms.ToolTip UdfFieldDefToolTip;
		private System.Windows.Forms.BindingSource UdfFieldDefBindingSource;
		private System.Windows.Forms.DataGridViewTextBoxColumn tagColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn Label;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dgvEnums;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
	}
}
