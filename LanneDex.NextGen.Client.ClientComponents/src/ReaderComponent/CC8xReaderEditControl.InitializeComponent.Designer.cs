namespace LanneDex.NextGen.Client.ClientComponents.ReaderComponent
{
	using LanneDex.NextGen.Client.ClientComponents.Properties;
	using System;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Drawing;
	using System.Windows.Forms;
	using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
	using LanneDex.CrossFire.Client.Core;
	using LanneDex.CrossFire.Common.Core;
	using LanneDex.CrossFire.Common.DataServiceLayer;
	using LanneDex.CrossFire.Common.Shared;
	using System.Collections.Generic;

	public partial class CC8xReaderEditControl
	{

		[DebuggerNonUserCode()]
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CC8xReaderEditControl));
			this.groupBoxReaderOptions = new System.Windows.Forms.GroupBox();
			this.labelHourClock = new System.Windows.Forms.Label();
			this.comboBoxTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
			this.labelTime = new System.Windows.Forms.Label();
			this.comboBoxDateFormat = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
			this.labelDateFormat = new System.Windows.Forms.Label();
			this.comboBoxLanguage = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
			this.labelLanguage = new System.Windows.Forms.Label();
			this.checkBoxBeepOnCardRead = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
			this.comboBoxLEDControl = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
			this.labelLEDControl = new System.Windows.Forms.Label();
			this.checkBoxBeepOnKeypress = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
			this.labelAddress = new System.Windows.Forms.Label();
			this.textBoxAddress = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
			this.tabPageAfterHours = new System.Windows.Forms.TabPage();
			this.groupBoxAfterHours = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this.textBoxEnabledBy = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
			this.labelEnabledBy = new System.Windows.Forms.Label();
			this.selectionControlAfterHoursSchedule = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
			this.labelAfterHoursSchedule = new System.Windows.Forms.Label();
			this.labelAfterHoursGroup = new System.Windows.Forms.Label();
			this.selectionControlAfterHoursGroup = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
			this.checkBoxEnablingReader = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
			this.checkBoxScramble = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
			this.groupBoxClearanceFilter = new System.Windows.Forms.GroupBox();
			this.checkBoxDualAuthenticationEnabled = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
			this.comboBoxDefaultClearanceFilterLevel = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
			this.labelClearanceFilter = new System.Windows.Forms.Label();
			this.tabHASettings = new System.Windows.Forms.TabPage();
			this.groupBoxHAReaderSettings = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this.checkBoxHAReader = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
			this._groupBoxHighAssuranceOperationMode = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this._groupBoxHASecureMode = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this._checkBoxHASecureBiometrics = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
			this._checkBoxHASecureCardPIN = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
			this._checkBoxHASecurePAK = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
			this._checkBoxHASecureCAK = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
			this._checkBoxHASecureCHUID = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
			this._groupBoxNormalMode = new System.Windows.Forms.GroupBox();
			this._checkBoxNormalBiometrics = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
			this._checkBoxNormalCardPIN = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
			this._checkBoxHANormalPAK = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
			this._checkBoxHANormalCAK = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
			this._checkBoxHANormalCHUID = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
			this.checkBoxEnableInstallMode = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
			this.tabPageTouchscreen = new System.Windows.Forms.TabPage();
			this.groupBoxTouchscreen = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this.numericUpDownBrightnessAutoDim = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
			this.comboBoxAutoDimTimeout = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
			this.labelDimmerPercent = new System.Windows.Forms.Label();
			this.labelShutdownTimeout = new System.Windows.Forms.Label();
			this.groupBoxCardTypes = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this.dataGridViewCardTypes = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
			this.ColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnConfigured = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.toolStripTouchscreenCardTypes = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonCardTypeUp = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonCardTypeMoveDown = new System.Windows.Forms.ToolStripButton();
			this.checkBoxOSDPSecureChannelEnabled = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.ReaderErrorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ReaderBindingSource)).BeginInit();
			this.tabControlReader.SuspendLayout();
			this.tabPageGeneral.SuspendLayout();
			this.groupBoxIdentification.SuspendLayout();
			((System.Windows.Forms.Control)(this.groupBoxFalseRead)).SuspendLayout();
			this.tabPageReaderControl.SuspendLayout();
			this.groupBoxLEDs.SuspendLayout();
			this.groupBoxReversibleRead.SuspendLayout();
			this.tabPageIO.SuspendLayout();
			this.tabPageKeypadISTAR.SuspendLayout();
			this.groupBoxKPOptions.SuspendLayout();
			this.groupBoxKeypadIstar.SuspendLayout();
			this.tabPageKeypadISC.SuspendLayout();
			this.groupBoxFormat.SuspendLayout();
			this.groupBoxDuress.SuspendLayout();
			this.groupBoxKeypadISC.SuspendLayout();
			this.tabPageTriggers.SuspendLayout();
			this.tabPageGroups.SuspendLayout();
			this.tabPageStatus.SuspendLayout();
			this.groupBoxStatus.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.iStarReaderBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.iStarPIM485ReaderBindingSource)).BeginInit();
			this.groupBoxReaderOptions.SuspendLayout();
			this.tabPageAfterHours.SuspendLayout();
			((System.Windows.Forms.Control)(this.groupBoxAfterHours)).SuspendLayout();
			this.groupBoxClearanceFilter.SuspendLayout();
			this.tabHASettings.SuspendLayout();
			((System.Windows.Forms.Control)(this.groupBoxHAReaderSettings)).SuspendLayout();
			((System.Windows.Forms.Control)(this._groupBoxHighAssuranceOperationMode)).SuspendLayout();
			((System.Windows.Forms.Control)(this._groupBoxHASecureMode)).SuspendLayout();
			this._groupBoxNormalMode.SuspendLayout();
			this.tabPageTouchscreen.SuspendLayout();
			((System.Windows.Forms.Control)(this.groupBoxTouchscreen)).SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownBrightnessAutoDim)).BeginInit();
			((System.Windows.Forms.Control)(this.groupBoxCardTypes)).SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewCardTypes)).BeginInit();
			this.toolStripTouchscreenCardTypes.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControlReader
			// 
			this.tabControlReader.Controls.Add(this.tabPageAfterHours);
			this.tabControlReader.Controls.Add(this.tabHASettings);
			this.tabControlReader.Controls.Add(this.tabPageTouchscreen);
			resources.ApplyResources(this.tabControlReader, "tabControlReader");
			this.tabControlReader.Controls.SetChildIndex(this.tabPageTouchscreen, 0);
			this.tabControlReader.Controls.SetChildIndex(this.tabHASettings, 0);
			this.tabControlReader.Controls.SetChildIndex(this.tabPageAfterHours, 0);
			this.tabControlReader.Controls.SetChildIndex(this.tabPageStatus, 0);
			this.tabControlReader.Controls.SetChildIndex(this.tabPageGroups, 0);
			this.tabControlReader.Controls.SetChildIndex(this.tabPageTriggers, 0);
			this.tabControlReader.Controls.SetChildIndex(this.tabPageKeypadISC, 0);
			this.tabControlReader.Controls.SetChildIndex(this.tabPageKeypadISTAR, 0);
			this.tabControlReader.Controls.SetChildIndex(this.tabPageIO, 0);
			this.tabControlReader.Controls.SetChildIndex(this.tabPageReaderControl, 0);
			this.tabControlReader.Controls.SetChildIndex(this.tabPageGeneral, 0);
			// 
			// tabPageGeneral
			// 
			this.tabPageGeneral.Controls.Add(this.groupBoxReaderOptions);
			resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
			this.tabPageGeneral.Controls.SetChildIndex(this.groupBoxCardFormats, 0);
			this.tabPageGeneral.Controls.SetChildIndex(this.groupBoxFalseRead, 0);
			this.tabPageGeneral.Controls.SetChildIndex(this.groupBoxIdentification, 0);
			this.tabPageGeneral.Controls.SetChildIndex(this.groupBoxReaderOptions, 0);
			// 
			// groupBoxIdentification
			// 
			this.groupBoxIdentification.Controls.Add(this.checkBoxOSDPSecureChannelEnabled);
			this.groupBoxIdentification.Controls.Add(this.checkBoxEnableInstallMode);
			this.groupBoxIdentification.Controls.Add(this.labelAddress);
			this.groupBoxIdentification.Controls.Add(this.textBoxAddress);
			this.groupBoxIdentification.Controls.SetChildIndex(this.checkBoxAuthenticationRequired, 0);
			this.groupBoxIdentification.Controls.SetChildIndex(this.textBoxAddress, 0);
			this.groupBoxIdentification.Controls.SetChildIndex(this.labelAddress, 0);
			this.groupBoxIdentification.Controls.SetChildIndex(this.labelReaderType, 0);
			this.groupBoxIdentification.Controls.SetChildIndex(this.labelLocation, 0);
			this.groupBoxIdentification.Controls.SetChildIndex(this.comboBoxReaderType, 0);
			this.groupBoxIdentification.Controls.SetChildIndex(this.textBoxLocation, 0);
			this.groupBoxIdentification.Controls.SetChildIndex(this.textBoxBoard, 0);
			this.groupBoxIdentification.Controls.SetChildIndex(this.textBoxController, 0);
			this.groupBoxIdentification.Controls.SetChildIndex(this.labelController, 0);
			this.groupBoxIdentification.Controls.SetChildIndex(this.labelBoard, 0);
			this.groupBoxIdentification.Controls.SetChildIndex(this.labelConnection, 0);
			this.groupBoxIdentification.Controls.SetChildIndex(this.textBoxConnection, 0);
			this.groupBoxIdentification.Controls.SetChildIndex(this.checkBoxEnableInstallMode, 0);
			this.groupBoxIdentification.Controls.SetChildIndex(this.checkBoxOSDPSecureChannelEnabled, 0);
			// 
			// groupBoxFalseRead
			// 
			resources.ApplyResources(this.groupBoxFalseRead, "groupBoxFalseRead");
			// 
			// tabPageReaderControl
			// 
			resources.ApplyResources(this.tabPageReaderControl, "tabPageReaderControl");
			// 
			// tabPageIO
			// 
			this.tabPageIO.Controls.Add(this.groupBoxClearanceFilter);
			resources.ApplyResources(this.tabPageIO, "tabPageIO");
			this.tabPageIO.Controls.SetChildIndex(this.groupBoxInputs, 0);
			this.tabPageIO.Controls.SetChildIndex(this.groupBoxOutputs, 0);
			this.tabPageIO.Controls.SetChildIndex(this.groupBoxClearanceFilter, 0);
			// 
			// tabPageKeypadISTAR
			// 
			resources.ApplyResources(this.tabPageKeypadISTAR, "tabPageKeypadISTAR");
			this.groupBoxKPOptions.Controls.Add(this.checkBoxScramble);
			resources.ApplyResources(this.groupBoxKPOptions, "groupBoxKPOptions");
			this.groupBoxKPOptions.Controls.SetChildIndex(this.checkBoxEnterCardNumber, 0);
			this.groupBoxKPOptions.Controls.SetChildIndex(this.checkBoxiStarUseDuress, 0);
			this.groupBoxKPOptions.Controls.SetChildIndex(this.comboBoxKeypadCommandsAllowed, 0);
			this.groupBoxKPOptions.Controls.SetChildIndex(this.labelKeypadCommandsAllowed, 0);
			this.groupBoxKPOptions.Controls.SetChildIndex(this.labelScheduleForKeypadCommands, 0);
			this.groupBoxKPOptions.Controls.SetChildIndex(this.selectionControlKeypadCommandSchedule, 0);
			this.groupBoxKPOptions.Controls.SetChildIndex(this.checkBoxScramble, 0);
			// 
			// checkBoxiStarUseDuress
			// 
			resources.ApplyResources(this.checkBoxiStarUseDuress, "checkBoxiStarUseDuress");
			resources.ApplyResources(this.checkBoxEnterCardNumber, "checkBoxEnterCardNumber");
			// 
			// selectionControlSchedule
			// 
			this.selectionControlSchedule.ValidPropertyList = new string[0];
			// 
			// tabPageKeypadISC
			// 
			resources.ApplyResources(this.tabPageKeypadISC, "tabPageKeypadISC");
			// 
			// selectionControlISCFormat
			// 
			this.selectionControlISCFormat.ValidPropertyList = new string[0];
			// 
			// tabPageTriggers
			// 
			resources.ApplyResources(this.tabPageTriggers, "tabPageTriggers");
			// 
			// tabPageGroups
			// 
			resources.ApplyResources(this.tabPageGroups, "tabPageGroups");
			// 
			// tabPageStatus
			// 
			resources.ApplyResources(this.tabPageStatus, "tabPageStatus");
			// 
			// groupBoxStatus
			// 
			resources.ApplyResources(this.groupBoxStatus, "groupBoxStatus");
			// 
			// selectionControlKeypadCommandSchedule
			// 
			resources.ApplyResources(this.selectionControlKeypadCommandSchedule, "selectionControlKeypadCommandSchedule");
			this.selectionControlKeypadCommandSchedule.ValidPropertyList = new string[0];
			// 
			// groupBoxReaderOptions
			// 
			this.groupBoxReaderOptions.Controls.Add(this.labelHourClock);
			this.groupBoxReaderOptions.Controls.Add(this.comboBoxTime);
			this.groupBoxReaderOptions.Controls.Add(this.labelTime);
			this.groupBoxReaderOptions.Controls.Add(this.comboBoxDateFormat);
			this.groupBoxReaderOptions.Controls.Add(this.labelDateFormat);
			this.groupBoxReaderOptions.Controls.Add(this.comboBoxLanguage);
			this.groupBoxReaderOptions.Controls.Add(this.labelLanguage);
			this.groupBoxReaderOptions.Controls.Add(this.checkBoxBeepOnCardRead);
			this.groupBoxReaderOptions.Controls.Add(this.comboBoxLEDControl);
			this.groupBoxReaderOptions.Controls.Add(this.labelLEDControl);
			this.groupBoxReaderOptions.Controls.Add(this.checkBoxBeepOnKeypress);
			resources.ApplyResources(this.groupBoxReaderOptions, "groupBoxReaderOptions");
			this.groupBoxReaderOptions.Name = "groupBoxReaderOptions";
			this.ReaderHelpProvider.SetShowHelp(this.groupBoxReaderOptions, ((bool)(resources.GetObject("groupBoxReaderOptions.ShowHelp"))));
			this.groupBoxReaderOptions.TabStop = false;
			// 
			// labelHourClock
			// 
			resources.ApplyResources(this.labelHourClock, "labelHourClock");
			this.labelHourClock.Name = "labelHourClock";
			this.ReaderHelpProvider.SetShowHelp(this.labelHourClock, ((bool)(resources.GetObject("labelHourClock.ShowHelp"))));
			// 
			// comboBoxTime
			// 
			this.comboBoxTime.AutoSetDropDownWidth = true;
			this.comboBoxTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.iStarReaderBindingSource, "TimeFormat", true));
			this.comboBoxTime.DeferLoadofEnumeratedTypes = false;
			this.comboBoxTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTime.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxTime, "comboBoxTime");
			this.comboBoxTime.Name = "comboBoxTime";
			this.comboBoxTime.ProgressiveType = false;
			this.ReaderHelpProvider.SetShowHelp(this.comboBoxTime, ((bool)(resources.GetObject("comboBoxTime.ShowHelp"))));
			// 
			// labelTime
			// 
			resources.ApplyResources(this.labelTime, "labelTime");
			this.labelTime.Name = "labelTime";
			this.ReaderHelpProvider.SetShowHelp(this.labelTime, ((bool)(resources.GetObject("labelTime.ShowHelp"))));
			// 
			// comboBoxDateFormat
			// 
			this.comboBoxDateFormat.AutoSetDropDownWidth = true;
			this.comboBoxDateFormat.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.iStarReaderBindingSource, "DateFormat", true));
			this.comboBoxDateFormat.DeferLoadofEnumeratedTypes = false;
			this.comboBoxDateFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDateFormat.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxDateFormat, "comboBoxDateFormat");
			this.comboBoxDateFormat.Name = "comboBoxDateFormat";
			this.comboBoxDateFormat.ProgressiveType = false;
			// 
			// labelDateFormat
			// 
			resources.ApplyResources(this.labelDateFormat, "labelDateFormat");
			this.labelDateFormat.Name = "labelDateFormat";
			// 
			// comboBoxLanguage
			// 
			this.comboBoxLanguage.AutoSetDropDownWidth = true;
			this.comboBoxLanguage.DeferLoadofEnumeratedTypes = false;
			this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxLanguage.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxLanguage, "comboBoxLanguage");
			this.comboBoxLanguage.Name = "comboBoxLanguage";
			this.comboBoxLanguage.ProgressiveType = false;
			this.comboBoxLanguage.Sorted = true;
			// 
			// labelLanguage
			// 
			resources.ApplyResources(this.labelLanguage, "labelLanguage");
			this.labelLanguage.Name = "labelLanguage";
			this.ReaderHelpProvider.SetShowHelp(this.labelLanguage, ((bool)(resources.GetObject("labelLanguage.ShowHelp"))));
			// 
			// checkBoxBeepOnCardRead
			// 
			resources.ApplyResources(this.checkBoxBeepOnCardRead, "checkBoxBeepOnCardRead");
			this.checkBoxBeepOnCardRead.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.iStarReaderBindingSource, "BeepOnCardRead", true));
			this.checkBoxBeepOnCardRead.Name = "checkBoxBeepOnCardRead";
			this.checkBoxBeepOnCardRead.ReadOnlyProperty = false;
			this.checkBoxBeepOnCardRead.UseVisualStyleBackColor = true;
			// 
			// comboBoxLEDControl
			// 
			this.comboBoxLEDControl.AutoSetDropDownWidth = true;
			this.comboBoxLEDControl.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.iStarReaderBindingSource, "LEDControl", true));
			this.comboBoxLEDControl.DeferLoadofEnumeratedTypes = false;
			this.comboBoxLEDControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxLEDControl.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxLEDControl, "comboBoxLEDControl");
			this.comboBoxLEDControl.Name = "comboBoxLEDControl";
			this.comboBoxLEDControl.ProgressiveType = false;
			this.ReaderHelpProvider.SetShowHelp(this.comboBoxLEDControl, ((bool)(resources.GetObject("comboBoxLEDControl.ShowHelp"))));
			// 
			// labelLEDControl
			// 
			resources.ApplyResources(this.labelLEDControl, "labelLEDControl");
			this.labelLEDControl.Name = "labelLEDControl";
			this.ReaderHelpProvider.SetShowHelp(this.labelLEDControl, ((bool)(resources.GetObject("labelLEDControl.ShowHelp"))));
			// 
			// checkBoxBeepOnKeypress
			// 
			resources.ApplyResources(this.checkBoxBeepOnKeypress, "checkBoxBeepOnKeypress");
			this.checkBoxBeepOnKeypress.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.iStarReaderBindingSource, "BeepOnKeyPress", true));
			this.checkBoxBeepOnKeypress.Name = "checkBoxBeepOnKeypress";
			this.checkBoxBeepOnKeypress.ReadOnlyProperty = false;
			this.ReaderHelpProvider.SetShowHelp(this.checkBoxBeepOnKeypress, ((bool)(resources.GetObject("checkBoxBeepOnKeypress.ShowHelp"))));
			this.checkBoxBeepOnKeypress.UseVisualStyleBackColor = true;
			// 
			// labelAddress
			// 
			resources.ApplyResources(this.labelAddress, "labelAddress");
			this.labelAddress.Name = "labelAddress";
			// 
			// textBoxAddress
			// 
			resources.ApplyResources(this.textBoxAddress, "textBoxAddress");
			this.textBoxAddress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.iStarReaderBindingSource, "Address", true));
			this.textBoxAddress.Name = "textBoxAddress";
			// 
			// tabPageAfterHours
			// 
			this.tabPageAfterHours.Controls.Add(this.groupBoxAfterHours);
			resources.ApplyResources(this.tabPageAfterHours, "tabPageAfterHours");
			this.tabPageAfterHours.Name = "tabPageAfterHours";
			this.tabPageAfterHours.UseVisualStyleBackColor = true;
			// 
			// groupBoxAfterHours
			// 
			this.groupBoxAfterHours.Controls.Add(this.textBoxEnabledBy);
			this.groupBoxAfterHours.Controls.Add(this.labelEnabledBy);
			this.groupBoxAfterHours.Controls.Add(this.selectionControlAfterHoursSchedule);
			this.groupBoxAfterHours.Controls.Add(this.labelAfterHoursSchedule);
			this.groupBoxAfterHours.Controls.Add(this.labelAfterHoursGroup);
			this.groupBoxAfterHours.Controls.Add(this.selectionControlAfterHoursGroup);
			this.groupBoxAfterHours.Controls.Add(this.checkBoxEnablingReader);
			this.groupBoxAfterHours.ExtValue = ((long)(0));
			resources.ApplyResources(this.groupBoxAfterHours, "groupBoxAfterHours");
			this.groupBoxAfterHours.Name = "groupBoxAfterHours";
			this.groupBoxAfterHours.TabStop = false;
			// 
			// textBoxEnabledBy
			// 
			resources.ApplyResources(this.textBoxEnabledBy, "textBoxEnabledBy");
			this.textBoxEnabledBy.Name = "textBoxEnabledBy";
			this.textBoxEnabledBy.ReadOnly = true;
			this.ReaderHelpProvider.SetShowHelp(this.textBoxEnabledBy, ((bool)(resources.GetObject("textBoxEnabledBy.ShowHelp"))));
			// 
			// labelEnabledBy
			// 
			resources.ApplyResources(this.labelEnabledBy, "labelEnabledBy");
			this.labelEnabledBy.Name = "labelEnabledBy";
			// 
			// selectionControlAfterHoursSchedule
			// 
			this.selectionControlAfterHoursSchedule.ClientComp = null;
			this.selectionControlAfterHoursSchedule.DisableNewOption = false;
			this.selectionControlAfterHoursSchedule.EnableGroupToolbar = true;
			this.selectionControlAfterHoursSchedule.GlobalOnlyOverride = false;
			this.selectionControlAfterHoursSchedule.GroupsEnabled = false;
			this.selectionControlAfterHoursSchedule.GroupWhereClause = null;
			this.selectionControlAfterHoursSchedule.Info = null;
			resources.ApplyResources(this.selectionControlAfterHoursSchedule, "selectionControlAfterHoursSchedule");
			this.selectionControlAfterHoursSchedule.Name = "selectionControlAfterHoursSchedule";
			this.selectionControlAfterHoursSchedule.ObjectCountThreshold = 2500;
			this.selectionControlAfterHoursSchedule.ObjectsEnabled = true;
			this.selectionControlAfterHoursSchedule.ReadOnly = false;
			this.selectionControlAfterHoursSchedule.SelectionColumns = null;
			this.selectionControlAfterHoursSchedule.StaticDisplayList = null;
			this.selectionControlAfterHoursSchedule.ValidPropertyList = new string[0];
			// 
			// labelAfterHoursSchedule
			// 
			resources.ApplyResources(this.labelAfterHoursSchedule, "labelAfterHoursSchedule");
			this.labelAfterHoursSchedule.Name = "labelAfterHoursSchedule";
			this.ReaderHelpProvider.SetShowHelp(this.labelAfterHoursSchedule, ((bool)(resources.GetObject("labelAfterHoursSchedule.ShowHelp"))));
			// 
			// labelAfterHoursGroup
			// 
			resources.ApplyResources(this.labelAfterHoursGroup, "labelAfterHoursGroup");
			this.labelAfterHoursGroup.Name = "labelAfterHoursGroup";
			// 
			// selectionControlAfterHoursGroup
			// 
			this.selectionControlAfterHoursGroup.ClientComp = null;
			this.selectionControlAfterHoursGroup.DisableNewOption = false;
			this.selectionControlAfterHoursGroup.EnableGroupToolbar = true;
			this.selectionControlAfterHoursGroup.GlobalOnlyOverride = false;
			this.selectionControlAfterHoursGroup.GroupsEnabled = false;
			this.selectionControlAfterHoursGroup.GroupWhereClause = null;
			this.selectionControlAfterHoursGroup.Info = null;
			resources.ApplyResources(this.selectionControlAfterHoursGroup, "selectionControlAfterHoursGroup");
			this.selectionControlAfterHoursGroup.Name = "selectionControlAfterHoursGroup";
			this.selectionControlAfterHoursGroup.ObjectCountThreshold = 2500;
			this.selectionControlAfterHoursGroup.ObjectsEnabled = true;
			this.selectionControlAfterHoursGroup.ReadOnly = false;
			this.selectionControlAfterHoursGroup.SelectionColumns = null;
			this.selectionControlAfterHoursGroup.StaticDisplayList = null;
			this.selectionControlAfterHoursGroup.ValidPropertyList = new string[0];
			// 
			// checkBoxEnablingReader
			// 
			resources.ApplyResources(this.checkBoxEnablingReader, "checkBoxEnablingReader");
			this.checkBoxEnablingReader.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.iStarReaderBindingSource, "IsEnablingReader", true));
			this.checkBoxEnablingReader.Name = "checkBoxEnablingReader";
			this.checkBoxEnablingReader.ReadOnlyProperty = false;
			this.ReaderHelpProvider.SetShowHelp(this.checkBoxEnablingReader, ((bool)(resources.GetObject("checkBoxEnablingReader.ShowHelp"))));
			this.checkBoxEnablingReader.UseVisualStyleBackColor = true;
			// 
			// checkBoxScramble
			// 
			resources.ApplyResources(this.checkBoxScramble, "checkBoxScramble");
			this.checkBoxScramble.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.iStarReaderBindingSource, "ScrambleKeypad", true));
			this.checkBoxScramble.Name = "checkBoxScramble";
			this.checkBoxScramble.ReadOnlyProperty = false;
			this.checkBoxScramble.UseVisualStyleBackColor = true;
			// 
			// groupBoxClearanceFilter
			// 
			this.groupBoxClearanceFilter.Controls.Add(this.checkBoxDualAuthenticationEnabled);
			this.groupBoxClearanceFilter.Controls.Add(this.comboBoxDefaultClearanceFilterLevel);
			this.groupBoxClearanceFilter.Controls.Add(this.labelClearanceFilter);
			resources.ApplyResources(this.groupBoxClearanceFilter, "groupBoxClearanceFilter");
			this.groupBoxClearanceFilter.Name = "groupBoxClearanceFilter";
			this.ReaderHelpProvider.SetShowHelp(this.groupBoxClearanceFilter, ((bool)(resources.GetObject("groupBoxClearanceFilter.ShowHelp"))));
			this.groupBoxClearanceFilter.TabStop = false;
			this.ReaderToolTip.SetToolTip(this.groupBoxClearanceFilter, resources.GetString("groupBoxClearanceFilter.ToolTip"));
			// 
			// checkBoxDualAuthenticationEnabled
			// 
			resources.ApplyResources(this.checkBoxDualAuthenticationEnabled, "checkBoxDualAuthenticationEnabled");
			this.checkBoxDualAuthenticationEnabled.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.iStarReaderBindingSource, "DualAuthenticationEnabled", true));
			this.checkBoxDualAuthenticationEnabled.Name = "checkBoxDualAuthenticationEnabled";
			this.checkBoxDualAuthenticationEnabled.ReadOnlyProperty = false;
			this.ReaderHelpProvider.SetShowHelp(this.checkBoxDualAuthenticationEnabled, ((bool)(resources.GetObject("checkBoxDualAuthenticationEnabled.ShowHelp"))));
			this.ReaderToolTip.SetToolTip(this.checkBoxDualAuthenticationEnabled, resources.GetString("checkBoxDualAuthenticationEnabled.ToolTip"));
			this.checkBoxDualAuthenticationEnabled.UseVisualStyleBackColor = true;
			// 
			// comboBoxDefaultClearanceFilterLevel
			// 
			resources.ApplyResources(this.comboBoxDefaultClearanceFilterLevel, "comboBoxDefaultClearanceFilterLevel");
			this.comboBoxDefaultClearanceFilterLevel.AutoSetDropDownWidth = true;
			this.comboBoxDefaultClearanceFilterLevel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.iStarReaderBindingSource, "DefaultClearanceFilterLevel", true));
			this.comboBoxDefaultClearanceFilterLevel.DeferLoadofEnumeratedTypes = false;
			this.comboBoxDefaultClearanceFilterLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDefaultClearanceFilterLevel.FormattingEnabled = true;
			this.comboBoxDefaultClearanceFilterLevel.Name = "comboBoxDefaultClearanceFilterLevel";
			this.comboBoxDefaultClearanceFilterLevel.ProgressiveType = false;
			this.ReaderHelpProvider.SetShowHelp(this.comboBoxDefaultClearanceFilterLevel, ((bool)(resources.GetObject("comboBoxDefaultClearanceFilterLevel.ShowHelp"))));
			// 
			// labelClearanceFilter
			// 
			resources.ApplyResources(this.labelClearanceFilter, "labelClearanceFilter");
			this.labelClearanceFilter.Name = "labelClearanceFilter";
			this.ReaderHelpProvider.SetShowHelp(this.labelClearanceFilter, ((bool)(resources.GetObject("labelClearanceFilter.ShowHelp"))));
			// 
			// tabHASettings
			// 
			this.tabHASettings.Controls.Add(this.groupBoxHAReaderSettings);
			resources.ApplyResources(this.tabHASettings, "tabHASettings");
			this.tabHASettings.Name = "tabHASettings";
			this.tabHASettings.UseVisualStyleBackColor = true;
			// 
			// groupBoxHAReaderSettings
			// 
			this.groupBoxHAReaderSettings.Controls.Add(this.checkBoxHAReader);
			this.groupBoxHAReaderSettings.Controls.Add(this._groupBoxHighAssuranceOperationMode);
			this.groupBoxHAReaderSettings.ExtValue = ((long)(0));
			resources.ApplyResources(this.groupBoxHAReaderSettings, "groupBoxHAReaderSettings");
			this.groupBoxHAReaderSettings.Name = "groupBoxHAReaderSettings";
			this.ReaderHelpProvider.SetShowHelp(this.groupBoxHAReaderSettings, ((bool)(resources.GetObject("groupBoxHAReaderSettings.ShowHelp"))));
			this.groupBoxHAReaderSettings.TabStop = false;
			// 
			// checkBoxHAReader
			// 
			this.checkBoxHAReader.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.iStarReaderBindingSource, "SupportHA", true));
			resources.ApplyResources(this.checkBoxHAReader, "checkBoxHAReader");
			this.checkBoxHAReader.Name = "checkBoxHAReader";
			this.checkBoxHAReader.ReadOnlyProperty = false;
			this.ReaderHelpProvider.SetShowHelp(this.checkBoxHAReader, ((bool)(resources.GetObject("checkBoxHAReader.ShowHelp"))));
			this.checkBoxHAReader.UseVisualStyleBackColor = true;
			// 
			// _groupBoxHighAssuranceOperationMode
			// 
			this._groupBoxHighAssuranceOperationMode.Controls.Add(this._groupBoxHASecureMode);
			this._groupBoxHighAssuranceOperationMode.Controls.Add(this._groupBoxNormalMode);
			this._groupBoxHighAssuranceOperationMode.ExtValue = ((long)(0));
			resources.ApplyResources(this._groupBoxHighAssuranceOperationMode, "_groupBoxHighAssuranceOperationMode");
			this._groupBoxHighAssuranceOperationMode.Name = "_groupBoxHighAssuranceOperationMode";
			this.ReaderHelpProvider.SetShowHelp(this._groupBoxHighAssuranceOperationMode, ((bool)(resources.GetObject("_groupBoxHighAssuranceOperationMode.ShowHelp"))));
			this._groupBoxHighAssuranceOperationMode.TabStop = false;
			// 
			// _groupBoxHASecureMode
			// 
			this._groupBoxHASecureMode.Controls.Add(this._checkBoxHASecureBiometrics);
			this._groupBoxHASecureMode.Controls.Add(this._checkBoxHASecureCardPIN);
			this._groupBoxHASecureMode.Controls.Add(this._checkBoxHASecurePAK);
			this._groupBoxHASecureMode.Controls.Add(this._checkBoxHASecureCAK);
			this._groupBoxHASecureMode.Controls.Add(this._checkBoxHASecureCHUID);
			this._groupBoxHASecureMode.ExtValue = ((long)(0));
			resources.ApplyResources(this._groupBoxHASecureMode, "_groupBoxHASecureMode");
			this._groupBoxHASecureMode.Name = "_groupBoxHASecureMode";
			this.ReaderHelpProvider.SetShowHelp(this._groupBoxHASecureMode, ((bool)(resources.GetObject("_groupBoxHASecureMode.ShowHelp"))));
			this._groupBoxHASecureMode.TabStop = false;
			// 
			// _checkBoxHASecureBiometrics
			// 
			resources.ApplyResources(this._checkBoxHASecureBiometrics, "_checkBoxHASecureBiometrics");
			this._checkBoxHASecureBiometrics.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.iStarReaderBindingSource, "SecureModeBiometrics", true));
			this._checkBoxHASecureBiometrics.Name = "_checkBoxHASecureBiometrics";
			this._checkBoxHASecureBiometrics.ReadOnlyProperty = false;
			this.ReaderHelpProvider.SetShowHelp(this._checkBoxHASecureBiometrics, ((bool)(resources.GetObject("_checkBoxHASecureBiometrics.ShowHelp"))));
			this._checkBoxHASecureBiometrics.UseVisualStyleBackColor = true;
			// 
			// _checkBoxHASecureCardPIN
			// 
			resources.ApplyResources(this._checkBoxHASecureCardPIN, "_checkBoxHASecureCardPIN");
			this._checkBoxHASecureCardPIN.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.iStarReaderBindingSource, "SecureModeCardPIN", true));
			this._checkBoxHASecureCardPIN.Name = "_checkBoxHASecureCardPIN";
			this._checkBoxHASecureCardPIN.ReadOnlyProperty = false;
			this.ReaderHelpProvider.SetShowHelp(this._checkBoxHASecureCardPIN, ((bool)(resources.GetObject("_checkBoxHASecureCardPIN.ShowHelp"))));
			this._checkBoxHASecureCardPIN.UseVisualStyleBackColor = true;
			// 
			// _checkBoxHASecurePAK
			// 
			resources.ApplyResources(this._checkBoxHASecurePAK, "_checkBoxHASecurePAK");
			this._checkBoxHASecurePAK.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.iStarReaderBindingSource, "SecureModePAK", true));
			this._checkBoxHASecurePAK.Name = "_checkBoxHASecurePAK";
			this._checkBoxHASecurePAK.ReadOnlyProperty = false;
			this.ReaderHelpProvider.SetShowHelp(this._checkBoxHASecurePAK, ((bool)(resources.GetObject("_checkBoxHASecurePAK.ShowHelp"))));
			this._checkBoxHASecurePAK.UseVisualStyleBackColor = true;
			// 
			// _checkBoxHASecureCAK
			// 
			resources.ApplyResources(this._checkBoxHASecureCAK, "_checkBoxHASecureCAK");
			this._checkBoxHASecureCAK.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.iStarReaderBindingSource, "SecureModeCAK", true));
			this._checkBoxHASecureCAK.Name = "_checkBoxHASecureCAK";
			this._checkBoxHASecureCAK.ReadOnlyProperty = false;
			this.ReaderHelpProvider.SetShowHelp(this._checkBoxHASecureCAK, ((bool)(resources.GetObject("_checkBoxHASecureCAK.ShowHelp"))));
			this._checkBoxHASecureCAK.UseVisualStyleBackColor = true;
			// 
			// _checkBoxHASecureCHUID
			// 
			resources.ApplyResources(this._checkBoxHASecureCHUID, "_checkBoxHASecureCHUID");
			this._checkBoxHASecureCHUID.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.iStarReaderBindingSource, "SecureModeCHUID", true));
			this._checkBoxHASecureCHUID.Name = "_checkBoxHASecureCHUID";
			this._checkBoxHASecureCHUID.ReadOnlyProperty = false;
			this.ReaderHelpProvider.SetShowHelp(this._checkBoxHASecureCHUID, ((bool)(resources.GetObject("_checkBoxHASecureCHUID.ShowHelp"))));
			this._checkBoxHASecureCHUID.UseVisualStyleBackColor = true;
			// 
			// _groupBoxNormalMode
			// 
			this._groupBoxNormalMode.Controls.Add(this._checkBoxNormalBiometrics);
			this._groupBoxNormalMode.Controls.Add(this._checkBoxNormalCardPIN);
			this._groupBoxNormalMode.Controls.Add(this._checkBoxHANormalPAK);
			this._groupBoxNormalMode.Controls.Add(this._checkBoxHANormalCAK);
			this._groupBoxNormalMode.Controls.Add(this._checkBoxHANormalCHUID);
			resources.ApplyResources(this._groupBoxNormalMode, "_groupBoxNormalMode");
			this._groupBoxNormalMode.Name = "_groupBoxNormalMode";
			this._groupBoxNormalMode.TabStop = false;
			// 
			// _checkBoxNormalBiometrics
			// 
			resources.ApplyResources(this._checkBoxNormalBiometrics, "_checkBoxNormalBiometrics");
			this._checkBoxNormalBiometrics.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.iStarReaderBindingSource, "NormalModeBiometrics", true));
			this._checkBoxNormalBiometrics.Name = "_checkBoxNormalBiometrics";
			this._checkBoxNormalBiometrics.ReadOnlyProperty = false;
			this.ReaderHelpProvider.SetShowHelp(this._checkBoxNormalBiometrics, ((bool)(resources.GetObject("_checkBoxNormalBiometrics.ShowHelp"))));
			this._checkBoxNormalBiometrics.UseVisualStyleBackColor = true;
			// 
			// _checkBoxNormalCardPIN
			// 
			resources.ApplyResources(this._checkBoxNormalCardPIN, "_checkBoxNormalCardPIN");
			this._checkBoxNormalCardPIN.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.iStarReaderBindingSource, "NormalModeCardPIN", true));
			this._checkBoxNormalCardPIN.Name = "_checkBoxNormalCardPIN";
			this._checkBoxNormalCardPIN.ReadOnlyProperty = false;
			this.ReaderHelpProvider.SetShowHelp(this._checkBoxNormalCardPIN, ((bool)(resources.GetObject("_checkBoxNormalCardPIN.ShowHelp"))));
			this._checkBoxNormalCardPIN.UseVisualStyleBackColor = true;
			// 
			// _checkBoxHANormalPAK
			// 
			resources.ApplyResources(this._checkBoxHANormalPAK, "_checkBoxHANormalPAK");
			this._checkBoxHANormalPAK.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.iStarReaderBindingSource, "NormalModePAK", true));
			this._checkBoxHANormalPAK.Name = "_checkBoxHANormalPAK";
			this._checkBoxHANormalPAK.ReadOnlyProperty = false;
			this.ReaderHelpProvider.SetShowHelp(this._checkBoxHANormalPAK, ((bool)(resources.GetObject("_checkBoxHANormalPAK.ShowHelp"))));
			this._checkBoxHANormalPAK.UseVisualStyleBackColor = true;
			// 
			// _checkBoxHANormalCAK
			// 
			resources.ApplyResources(this._checkBoxHANormalCAK, "_checkBoxHANormalCAK");
			this._checkBoxHANormalCAK.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.iStarReaderBindingSource, "NormalModeCAK", true));
			this._checkBoxHANormalCAK.Name = "_checkBoxHANormalCAK";
			this._checkBoxHANormalCAK.ReadOnlyProperty = false;
			this.ReaderHelpProvider.SetShowHelp(this._checkBoxHANormalCAK, ((bool)(resources.GetObject("_checkBoxHANormalCAK.ShowHelp"))));
			this._checkBoxHANormalCAK.UseVisualStyleBackColor = true;
			// 
			// _checkBoxHANormalCHUID
			// 
			resources.ApplyResources(this._checkBoxHANormalCHUID, "_checkBoxHANormalCHUID");
			this._checkBoxHANormalCHUID.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.iStarReaderBindingSource, "NormalModeCHUID", true));
			this._checkBoxHANormalCHUID.Name = "_checkBoxHANormalCHUID";
			this._checkBoxHANormalCHUID.ReadOnlyProperty = false;
			this._checkBoxHANormalCHUID.UseVisualStyleBackColor = true;
			// 
			// checkBoxEnableInstallMode
			// 
			this.checkBoxEnableInstallMode.Checked = true;
			this.checkBoxEnableInstallMode.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this.checkBoxEnableInstallMode, "checkBoxEnableInstallMode");
			this.checkBoxEnableInstallMode.Name = "checkBoxEnableInstallMode";
			this.checkBoxEnableInstallMode.ReadOnlyProperty = false;
			this.checkBoxEnableInstallMode.UseVisualStyleBackColor = true;
			this.checkBoxEnableInstallMode.CheckedChanged += new System.EventHandler(this.checkBoxEnableInstallMode_CheckedChanged);
			// 
			// tabPageTouchscreen
			// 
			this.tabPageTouchscreen.Controls.Add(this.groupBoxTouchscreen);
			resources.ApplyResources(this.tabPageTouchscreen, "tabPageTouchscreen");
			this.tabPageTouchscreen.Name = "tabPageTouchscreen";
			this.tabPageTouchscreen.UseVisualStyleBackColor = true;
			// 
			// groupBoxTouchscreen
			// 
			this.groupBoxTouchscreen.Controls.Add(this.numericUpDownBrightnessAutoDim);
			this.groupBoxTouchscreen.Controls.Add(this.comboBoxAutoDimTimeout);
			this.groupBoxTouchscreen.Controls.Add(this.labelDimmerPercent);
			this.groupBoxTouchscreen.Controls.Add(this.labelShutdownTimeout);
			this.groupBoxTouchscreen.Controls.Add(this.groupBoxCardTypes);
			this.groupBoxTouchscreen.ExtValue = ((long)(0));
			resources.ApplyResources(this.groupBoxTouchscreen, "groupBoxTouchscreen");
			this.groupBoxTouchscreen.Name = "groupBoxTouchscreen";
			this.ReaderHelpProvider.SetShowHelp(this.groupBoxTouchscreen, ((bool)(resources.GetObject("groupBoxTouchscreen.ShowHelp"))));
			this.groupBoxTouchscreen.TabStop = false;
			// 
			// numericUpDownBrightnessAutoDim
			// 
			this.numericUpDownBrightnessAutoDim.ControlChanged = true;
			this.numericUpDownBrightnessAutoDim.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.iStarReaderBindingSource, "DimmerPercent", true));
			this.numericUpDownBrightnessAutoDim.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			resources.ApplyResources(this.numericUpDownBrightnessAutoDim, "numericUpDownBrightnessAutoDim");
			this.numericUpDownBrightnessAutoDim.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
			this.numericUpDownBrightnessAutoDim.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
			this.numericUpDownBrightnessAutoDim.Name = "numericUpDownBrightnessAutoDim";
			this.ReaderHelpProvider.SetShowHelp(this.numericUpDownBrightnessAutoDim, ((bool)(resources.GetObject("numericUpDownBrightnessAutoDim.ShowHelp"))));
			// 
			// comboBoxAutoDimTimeout
			// 
			this.comboBoxAutoDimTimeout.AutoSetDropDownWidth = true;
			this.comboBoxAutoDimTimeout.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.iStarReaderBindingSource, "ShutdownTimeout", true));
			this.comboBoxAutoDimTimeout.DeferLoadofEnumeratedTypes = false;
			this.comboBoxAutoDimTimeout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAutoDimTimeout.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxAutoDimTimeout, "comboBoxAutoDimTimeout");
			this.comboBoxAutoDimTimeout.Name = "comboBoxAutoDimTimeout";
			this.comboBoxAutoDimTimeout.ProgressiveType = false;
			this.ReaderHelpProvider.SetShowHelp(this.comboBoxAutoDimTimeout, ((bool)(resources.GetObject("comboBoxAutoDimTimeout.ShowHelp"))));
			// 
			// labelDimmerPercent
			// 
			resources.ApplyResources(this.labelDimmerPercent, "labelDimmerPercent");
			this.labelDimmerPercent.Name = "labelDimmerPercent";
			this.ReaderHelpProvider.SetShowHelp(this.labelDimmerPercent, ((bool)(resources.GetObject("labelDimmerPercent.ShowHelp"))));
			// 
			// labelShutdownTimeout
			// 
			resources.ApplyResources(this.labelShutdownTimeout, "labelShutdownTimeout");
			this.labelShutdownTimeout.Name = "labelShutdownTimeout";
			this.ReaderHelpProvider.SetShowHelp(this.labelShutdownTimeout, ((bool)(resources.GetObject("labelShutdownTimeout.ShowHelp"))));
			// 
			// groupBoxCardTypes
			// 
			this.groupBoxCardTypes.Controls.Add(this.dataGridViewCardTypes);
			this.groupBoxCardTypes.Controls.Add(this.toolStripTouchscreenCardTypes);
			this.groupBoxCardTypes.ExtValue = ((long)(0));
			resources.ApplyResources(this.groupBoxCardTypes, "groupBoxCardTypes");
			this.groupBoxCardTypes.Name = "groupBoxCardTypes";
			this.ReaderHelpProvider.SetShowHelp(this.groupBoxCardTypes, ((bool)(resources.GetObject("groupBoxCardTypes.ShowHelp"))));
			this.groupBoxCardTypes.TabStop = false;
			// 
			// dataGridViewCardTypes
			// 
			this.dataGridViewCardTypes.AllowUserToAddRows = false;
			this.dataGridViewCardTypes.AllowUserToDeleteRows = false;
			this.dataGridViewCardTypes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewCardTypes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnName,
            this.ColumnConfigured});
			this.dataGridViewCardTypes.ControlChanged = true;
			resources.ApplyResources(this.dataGridViewCardTypes, "dataGridViewCardTypes");
			this.dataGridViewCardTypes.MultiSelect = false;
			this.dataGridViewCardTypes.Name = "dataGridViewCardTypes";
			this.ReaderHelpProvider.SetShowHelp(this.dataGridViewCardTypes, ((bool)(resources.GetObject("dataGridViewCardTypes.ShowHelp"))));
			// 
			// ColumnName
			// 
			this.ColumnName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ColumnName.FillWeight = 80F;
			resources.ApplyResources(this.ColumnName, "ColumnName");
			this.ColumnName.Name = "ColumnName";
			this.ColumnName.ReadOnly = true;
			// 
			// ColumnConfigured
			// 
			this.ColumnConfigured.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ColumnConfigured.FillWeight = 20F;
			resources.ApplyResources(this.ColumnConfigured, "ColumnConfigured");
			this.ColumnConfigured.Name = "ColumnConfigured";
			// 
			// toolStripTouchscreenCardTypes
			// 
			this.toolStripTouchscreenCardTypes.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripTouchscreenCardTypes.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonCardTypeUp,
            this.toolStripButtonCardTypeMoveDown});
			resources.ApplyResources(this.toolStripTouchscreenCardTypes, "toolStripTouchscreenCardTypes");
			this.toolStripTouchscreenCardTypes.Name = "toolStripTouchscreenCardTypes";
			this.ReaderHelpProvider.SetShowHelp(this.toolStripTouchscreenCardTypes, ((bool)(resources.GetObject("toolStripTouchscreenCardTypes.ShowHelp"))));
			// 
			// toolStripButtonCardTypeUp
			// 
			resources.ApplyResources(this.toolStripButtonCardTypeUp, "toolStripButtonCardTypeUp");
			this.toolStripButtonCardTypeUp.Image = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Up;
			this.toolStripButtonCardTypeUp.Name = "toolStripButtonCardTypeUp";
			this.toolStripButtonCardTypeUp.Click += new System.EventHandler(this.toolStripButtonCardTypeUp_Click);
			// 
			// toolStripButtonCardTypeMoveDown
			// 
			resources.ApplyResources(this.toolStripButtonCardTypeMoveDown, "toolStripButtonCardTypeMoveDown");
			this.toolStripButtonCardTypeMoveDown.Image = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Down;
			this.toolStripButtonCardTypeMoveDown.Name = "toolStripButtonCardTypeMoveDown";
			this.toolStripButtonCardTypeMoveDown.Click += new System.EventHandler(this.toolStripButtonCardTypeDown_Click);
			// 
			// checkBoxOSDPSecureChannelEnabled
			// 
			this.checkBoxOSDPSecureChannelEnabled.Checked = true;
			this.checkBoxOSDPSecureChannelEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this.checkBoxOSDPSecureChannelEnabled, "checkBoxOSDPSecureChannelEnabled");
			this.checkBoxOSDPSecureChannelEnabled.Name = "checkBoxOSDPSecureChannelEnabled";
			this.checkBoxOSDPSecureChannelEnabled.ReadOnlyProperty = false;
			this.ReaderHelpProvider.SetShowHelp(this.checkBoxOSDPSecureChannelEnabled, ((bool)(resources.GetObject("checkBoxOSDPSecureChannelEnabled.ShowHelp"))));
			this.checkBoxOSDPSecureChannelEnabled.UseVisualStyleBackColor = true;
			// 
			// CC8xReaderEditControl
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "CC8xReaderEditControl";
			this.ReaderHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			((System.ComponentModel.ISupportInitialize)(this.ReaderErrorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ReaderBindingSource)).EndInit();
			this.tabControlReader.ResumeLayout(false);
			this.tabPageGeneral.ResumeLayout(false);
			this.groupBoxIdentification.ResumeLayout(false);
			this.groupBoxIdentification.PerformLayout();
			((System.Windows.Forms.Control)(this.groupBoxFalseRead)).ResumeLayout(false);
			((System.Windows.Forms.Control)(this.groupBoxFalseRead)).PerformLayout();
			this.tabPageReaderControl.ResumeLayout(false);
			this.groupBoxLEDs.ResumeLayout(false);
			this.groupBoxLEDs.PerformLayout();
			this.groupBoxReversibleRead.ResumeLayout(false);
			this.groupBoxReversibleRead.PerformLayout();
			this.tabPageIO.ResumeLayout(false);
			this.tabPageKeypadISTAR.ResumeLayout(false);
			this.groupBoxKPOptions.ResumeLayout(false);
			this.groupBoxKPOptions.PerformLayout();
			this.groupBoxKeypadIstar.ResumeLayout(false);
			this.groupBoxKeypadIstar.PerformLayout();
			this.tabPageKeypadISC.ResumeLayout(false);
			this.groupBoxFormat.ResumeLayout(false);
			this.groupBoxDuress.ResumeLayout(false);
			this.groupBoxDuress.PerformLayout();
			this.groupBoxKeypadISC.ResumeLayout(false);
			this.groupBoxKeypadISC.PerformLayout();
			this.tabPageTriggers.ResumeLayout(false);
			this.tabPageGroups.ResumeLayout(false);
			this.tabPageStatus.ResumeLayout(false);
			this.groupBoxStatus.ResumeLayout(false);
			this.groupBoxStatus.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.iStarReaderBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.iStarPIM485ReaderBindingSource)).EndInit();
			this.groupBoxReaderOptions.ResumeLayout(false);
			this.groupBoxReaderOptions.PerformLayout();
			this.tabPageAfterHours.ResumeLayout(false);
			((System.Windows.Forms.Control)(this.groupBoxAfterHours)).ResumeLayout(false);
			((System.Windows.Forms.Control)(this.groupBoxAfterHours)).PerformLayout();
			this.groupBoxClearanceFilter.ResumeLayout(false);
			this.groupBoxClearanceFilter.PerformLayout();
			this.tabHASettings.ResumeLayout(false);
			((System.Windows.Forms.Control)(this.groupBoxHAReaderSettings)).ResumeLayout(false);
			((System.Windows.Forms.Control)(this._groupBoxHighAssuranceOperationMode)).ResumeLayout(false);
			((System.Windows.Forms.Control)(this._groupBoxHASecureMode)).ResumeLayout(false);
			((System.Windows.Forms.Control)(this._groupBoxHASecureMode)).PerformLayout();
			this._groupBoxNormalMode.ResumeLayout(false);
			this._groupBoxNormalMode.PerformLayout();
			this.tabPageTouchscreen.ResumeLayout(false);
			((System.Windows.Forms.Control)(this.groupBoxTouchscreen)).ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownBrightnessAutoDim)).EndInit();
			((System.Windows.Forms.Control)(this.groupBoxCardTypes)).ResumeLayout(false);
			((System.Windows.Forms.Control)(this.groupBoxCardTypes)).PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewCardTypes)).EndInit();
			this.toolStripTouchscreenCardTypes.ResumeLayout(false);
			this.toolStripTouchscreenCardTypes.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
