namespace LanneDex.NextGen.Client.AssaAbloyClient
{
    partial class AssaAbloySchedulerEditControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.comboBoxSchType.SelectedIndexChanged -= new System.EventHandler(this.comboBoxSchType_SelectedIndexChanged);
                this.Load -= new System.EventHandler(AssaAbloySchedulerEditControl_Load);
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssaAbloySchedulerEditControl));
            this.tabControlScheduler = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.groupBoxDOW = new System.Windows.Forms.GroupBox();
            this.groupBox8 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.dateTimePicker4 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
            this.dateTimePicker3 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
            this.dateTimePicker2 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
            this.dateTimePicker1 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.checkBoxSunday = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.SchedulerBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.checkBoxSaturday = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkBoxFriday = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkBoxThursday = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkBoxWednesday = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkBoxTuesday = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkBoxMonday = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.numSleepPeriod = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.lblSleepPeriod = new System.Windows.Forms.Label();
            this.comboBoxSchType = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.lblSchType = new System.Windows.Forms.Label();
            this.SchedulerErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.SchedulerToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SchedulerHelpProvider = new System.Windows.Forms.HelpProvider();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkBoxAudIndicators = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.chkBoxVisIndicators = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.chkBoxAudFeedback = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.chkBoxVisFeedback = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.groupBoxStatus = new System.Windows.Forms.GroupBox();
            this.lblBatteryPercent = new System.Windows.Forms.Label();
            this.imageBattery = new System.Windows.Forms.Label();
            this.txtboxLCTTime = new System.Windows.Forms.TextBox();
            this.lblLCTTime = new System.Windows.Forms.Label();
            this.txtBoxBatStatus = new System.Windows.Forms.TextBox();
            this.lblBatteryStatus = new System.Windows.Forms.Label();
            this.txtBoxBatteryLevel = new System.Windows.Forms.TextBox();
            this.lblBatteryLevel = new System.Windows.Forms.Label();
            this.txtBoxSyncStatus = new System.Windows.Forms.TextBox();
            this.lblSyncStatus = new System.Windows.Forms.Label();
            this.groupBoxCommUser = new System.Windows.Forms.GroupBox();
            this.selectionControlClearance = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBoxConfiguration = new System.Windows.Forms.GroupBox();
            this.numAwakeTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.textBoxReaderType = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxAccessPointType = new System.Windows.Forms.TextBox();
            this.chkBoxOnline = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.textBoxFirmwareVersion = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxSerialNumber = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tabPageSchedule = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.grpBoxTimeOfDay = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.lblContactTime4 = new System.Windows.Forms.Label();
            this.lblContactTime3 = new System.Windows.Forms.Label();
            this.lblContactTime2 = new System.Windows.Forms.Label();
            this.lblContactTime1 = new System.Windows.Forms.Label();
            this.textBox4 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBox3 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBox2 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBox1 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.chkBoxSunday = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.chkBoxSaturday = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.chkBoxFriday = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.chkBoxThursday = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.chkBoxWednesday = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.chkBoxTuesday = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.chkBoxMonday = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.txtBoxSleepTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.lblSleepTime = new System.Windows.Forms.Label();
            this.comboBoxSchedulerType = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.lblScheduleType = new System.Windows.Forms.Label();
            this.tabPageTriggers = new System.Windows.Forms.TabPage();
            this.groupBoxTriggers = new System.Windows.Forms.GroupBox();
            this.tabPageGroups = new System.Windows.Forms.TabPage();
            this.groupBoxGroups = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.tabControlScheduler.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.groupBoxDOW.SuspendLayout();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SchedulerBindingSource)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSleepPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SchedulerErrorProvider)).BeginInit();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxStatus.SuspendLayout();
            this.groupBoxCommUser.SuspendLayout();
            this.groupBoxConfiguration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAwakeTime)).BeginInit();
            this.tabPageSchedule.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.grpBoxTimeOfDay.SuspendLayout();
            this.tabPageTriggers.SuspendLayout();
            this.tabPageGroups.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlScheduler
            // 
            this.tabControlScheduler.Controls.Add(this.tabPageGeneral);
            resources.ApplyResources(this.tabControlScheduler, "tabControlScheduler");
            this.tabControlScheduler.Name = "tabControlScheduler";
            this.tabControlScheduler.SelectedIndex = 0;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.groupBoxDOW);
            this.tabPageGeneral.Controls.Add(this.groupBox4);
            resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBoxDOW
            // 
            this.groupBoxDOW.Controls.Add(this.groupBox8);
            this.groupBoxDOW.Controls.Add(this.checkBoxSunday);
            this.groupBoxDOW.Controls.Add(this.checkBoxSaturday);
            this.groupBoxDOW.Controls.Add(this.checkBoxFriday);
            this.groupBoxDOW.Controls.Add(this.checkBoxThursday);
            this.groupBoxDOW.Controls.Add(this.checkBoxWednesday);
            this.groupBoxDOW.Controls.Add(this.checkBoxTuesday);
            this.groupBoxDOW.Controls.Add(this.checkBoxMonday);
            resources.ApplyResources(this.groupBoxDOW, "groupBoxDOW");
            this.groupBoxDOW.Name = "groupBoxDOW";
            this.groupBoxDOW.TabStop = false;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.dateTimePicker4);
            this.groupBox8.Controls.Add(this.dateTimePicker3);
            this.groupBox8.Controls.Add(this.dateTimePicker2);
            this.groupBox8.Controls.Add(this.dateTimePicker1);
            this.groupBox8.Controls.Add(this.label5);
            this.groupBox8.Controls.Add(this.label6);
            this.groupBox8.Controls.Add(this.label8);
            this.groupBox8.Controls.Add(this.label10);
            this.groupBox8.ExtValue = ((long)(0));
            resources.ApplyResources(this.groupBox8, "groupBox8");
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.TabStop = false;
            // 
            // dateTimePicker4
            // 
            resources.ApplyResources(this.dateTimePicker4, "dateTimePicker4");
            this.dateTimePicker4.CustomFormatNonNullDate = null;
            this.dateTimePicker4.DateTimePickerControlType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.TimeOnly;
            this.dateTimePicker4.EditingControlDataGridView = null;
            this.dateTimePicker4.EditingControlRowIndex = 0;
            this.dateTimePicker4.EditingControlValueChanged = false;
            this.dateTimePicker4.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker4.Name = "dateTimePicker4";
            this.dateTimePicker4.NullDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker4.ReturnFormat = "dddd, MMMM dd, yyyy h:mm:ss tt";
            this.dateTimePicker4.ShowCheckBox = true;
            this.SchedulerHelpProvider.SetShowHelp(this.dateTimePicker4, ((bool)(resources.GetObject("dateTimePicker4.ShowHelp"))));
            this.dateTimePicker4.ShowUpDown = true;
            // 
            // dateTimePicker3
            // 
            resources.ApplyResources(this.dateTimePicker3, "dateTimePicker3");
            this.dateTimePicker3.CustomFormatNonNullDate = null;
            this.dateTimePicker3.DateTimePickerControlType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.TimeOnly;
            this.dateTimePicker3.EditingControlDataGridView = null;
            this.dateTimePicker3.EditingControlRowIndex = 0;
            this.dateTimePicker3.EditingControlValueChanged = false;
            this.dateTimePicker3.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker3.Name = "dateTimePicker3";
            this.dateTimePicker3.NullDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker3.ReturnFormat = "dddd, MMMM dd, yyyy h:mm:ss tt";
            this.dateTimePicker3.ShowCheckBox = true;
            this.SchedulerHelpProvider.SetShowHelp(this.dateTimePicker3, ((bool)(resources.GetObject("dateTimePicker3.ShowHelp"))));
            this.dateTimePicker3.ShowUpDown = true;
            // 
            // dateTimePicker2
            // 
            resources.ApplyResources(this.dateTimePicker2, "dateTimePicker2");
            this.dateTimePicker2.CustomFormatNonNullDate = null;
            this.dateTimePicker2.DateTimePickerControlType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.TimeOnly;
            this.dateTimePicker2.EditingControlDataGridView = null;
            this.dateTimePicker2.EditingControlRowIndex = 0;
            this.dateTimePicker2.EditingControlValueChanged = false;
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.NullDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker2.ReturnFormat = "dddd, MMMM dd, yyyy h:mm:ss tt";
            this.dateTimePicker2.ShowCheckBox = true;
            this.SchedulerHelpProvider.SetShowHelp(this.dateTimePicker2, ((bool)(resources.GetObject("dateTimePicker2.ShowHelp"))));
            this.dateTimePicker2.ShowUpDown = true;
            // 
            // dateTimePicker1
            // 
            resources.ApplyResources(this.dateTimePicker1, "dateTimePicker1");
            this.dateTimePicker1.CustomFormatNonNullDate = null;
            this.dateTimePicker1.DateTimePickerControlType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.TimeOnly;
            this.dateTimePicker1.EditingControlDataGridView = null;
            this.dateTimePicker1.EditingControlRowIndex = 0;
            this.dateTimePicker1.EditingControlValueChanged = false;
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.NullDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker1.ReturnFormat = "dddd, MMMM dd, yyyy h:mm:ss tt";
            this.dateTimePicker1.ShowCheckBox = true;
            this.SchedulerHelpProvider.SetShowHelp(this.dateTimePicker1, ((bool)(resources.GetObject("dateTimePicker1.ShowHelp"))));
            this.dateTimePicker1.ShowUpDown = true;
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
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // checkBoxSunday
            // 
            resources.ApplyResources(this.checkBoxSunday, "checkBoxSunday");
            this.checkBoxSunday.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.SchedulerBindingSource, "Sunday", true));
            this.checkBoxSunday.Name = "checkBoxSunday";
            this.checkBoxSunday.ReadOnlyProperty = false;
            this.checkBoxSunday.UseVisualStyleBackColor = true;
            // 
            // checkBoxSaturday
            // 
            resources.ApplyResources(this.checkBoxSaturday, "checkBoxSaturday");
            this.checkBoxSaturday.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.SchedulerBindingSource, "Saturday", true));
            this.checkBoxSaturday.Name = "checkBoxSaturday";
            this.checkBoxSaturday.ReadOnlyProperty = false;
            this.checkBoxSaturday.UseVisualStyleBackColor = true;
            // 
            // checkBoxFriday
            // 
            resources.ApplyResources(this.checkBoxFriday, "checkBoxFriday");
            this.checkBoxFriday.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.SchedulerBindingSource, "Friday", true));
            this.checkBoxFriday.Name = "checkBoxFriday";
            this.checkBoxFriday.ReadOnlyProperty = false;
            this.checkBoxFriday.UseVisualStyleBackColor = true;
            // 
            // checkBoxThursday
            // 
            resources.ApplyResources(this.checkBoxThursday, "checkBoxThursday");
            this.checkBoxThursday.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.SchedulerBindingSource, "Thursday", true));
            this.checkBoxThursday.Name = "checkBoxThursday";
            this.checkBoxThursday.ReadOnlyProperty = false;
            this.checkBoxThursday.UseVisualStyleBackColor = true;
            // 
            // checkBoxWednesday
            // 
            resources.ApplyResources(this.checkBoxWednesday, "checkBoxWednesday");
            this.checkBoxWednesday.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.SchedulerBindingSource, "Wednesday", true));
            this.checkBoxWednesday.Name = "checkBoxWednesday";
            this.checkBoxWednesday.ReadOnlyProperty = false;
            this.checkBoxWednesday.UseVisualStyleBackColor = true;
            // 
            // checkBoxTuesday
            // 
            resources.ApplyResources(this.checkBoxTuesday, "checkBoxTuesday");
            this.checkBoxTuesday.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.SchedulerBindingSource, "Tuesday", true));
            this.checkBoxTuesday.Name = "checkBoxTuesday";
            this.checkBoxTuesday.ReadOnlyProperty = false;
            this.checkBoxTuesday.UseVisualStyleBackColor = true;
            // 
            // checkBoxMonday
            // 
            resources.ApplyResources(this.checkBoxMonday, "checkBoxMonday");
            this.checkBoxMonday.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.SchedulerBindingSource, "Monday", true));
            this.checkBoxMonday.Name = "checkBoxMonday";
            this.checkBoxMonday.ReadOnlyProperty = false;
            this.checkBoxMonday.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.numSleepPeriod);
            this.groupBox4.Controls.Add(this.lblSleepPeriod);
            this.groupBox4.Controls.Add(this.comboBoxSchType);
            this.groupBox4.Controls.Add(this.lblSchType);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // numSleepPeriod
            // 
            this.numSleepPeriod.ControlChanged = true;
            this.numSleepPeriod.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.SchedulerBindingSource, "SleepPeriod", true));
            resources.ApplyResources(this.numSleepPeriod, "numSleepPeriod");
            this.numSleepPeriod.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numSleepPeriod.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSleepPeriod.Name = "numSleepPeriod";
            this.SchedulerHelpProvider.SetShowHelp(this.numSleepPeriod, ((bool)(resources.GetObject("numSleepPeriod.ShowHelp"))));
            this.numSleepPeriod.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // lblSleepPeriod
            // 
            resources.ApplyResources(this.lblSleepPeriod, "lblSleepPeriod");
            this.lblSleepPeriod.Name = "lblSleepPeriod";
            // 
            // comboBoxSchType
            // 
            this.comboBoxSchType.AllowDrop = true;
            this.comboBoxSchType.AutoSetDropDownWidth = true;
            this.comboBoxSchType.DeferLoadofEnumeratedTypes = false;
            this.comboBoxSchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSchType.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxSchType, "comboBoxSchType");
            this.comboBoxSchType.Name = "comboBoxSchType";
            this.comboBoxSchType.ProgressiveType = false;
            this.SchedulerHelpProvider.SetShowHelp(this.comboBoxSchType, ((bool)(resources.GetObject("comboBoxSchType.ShowHelp"))));
            this.SchedulerToolTip.SetToolTip(this.comboBoxSchType, resources.GetString("comboBoxSchType.ToolTip"));
            // 
            // lblSchType
            // 
            resources.ApplyResources(this.lblSchType, "lblSchType");
            this.lblSchType.Name = "lblSchType";
            // 
            // SchedulerErrorProvider
            // 
            this.SchedulerErrorProvider.ContainerControl = this;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.groupBoxStatus);
            this.tabPage1.Controls.Add(this.groupBoxCommUser);
            this.tabPage1.Controls.Add(this.groupBoxConfiguration);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkBoxAudIndicators);
            this.groupBox1.Controls.Add(this.chkBoxVisIndicators);
            this.groupBox1.Controls.Add(this.chkBoxAudFeedback);
            this.groupBox1.Controls.Add(this.chkBoxVisFeedback);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // chkBoxAudIndicators
            // 
            resources.ApplyResources(this.chkBoxAudIndicators, "chkBoxAudIndicators");
            this.chkBoxAudIndicators.Name = "chkBoxAudIndicators";
            this.chkBoxAudIndicators.ReadOnlyProperty = false;
            this.chkBoxAudIndicators.UseVisualStyleBackColor = true;
            // 
            // chkBoxVisIndicators
            // 
            resources.ApplyResources(this.chkBoxVisIndicators, "chkBoxVisIndicators");
            this.chkBoxVisIndicators.Name = "chkBoxVisIndicators";
            this.chkBoxVisIndicators.ReadOnlyProperty = false;
            this.chkBoxVisIndicators.UseVisualStyleBackColor = true;
            // 
            // chkBoxAudFeedback
            // 
            resources.ApplyResources(this.chkBoxAudFeedback, "chkBoxAudFeedback");
            this.chkBoxAudFeedback.Name = "chkBoxAudFeedback";
            this.chkBoxAudFeedback.ReadOnlyProperty = false;
            this.chkBoxAudFeedback.UseVisualStyleBackColor = true;
            // 
            // chkBoxVisFeedback
            // 
            resources.ApplyResources(this.chkBoxVisFeedback, "chkBoxVisFeedback");
            this.chkBoxVisFeedback.Name = "chkBoxVisFeedback";
            this.chkBoxVisFeedback.ReadOnlyProperty = false;
            this.chkBoxVisFeedback.UseVisualStyleBackColor = true;
            // 
            // groupBoxStatus
            // 
            this.groupBoxStatus.BackColor = System.Drawing.Color.White;
            this.groupBoxStatus.Controls.Add(this.lblBatteryPercent);
            this.groupBoxStatus.Controls.Add(this.imageBattery);
            this.groupBoxStatus.Controls.Add(this.txtboxLCTTime);
            this.groupBoxStatus.Controls.Add(this.lblLCTTime);
            this.groupBoxStatus.Controls.Add(this.txtBoxBatStatus);
            this.groupBoxStatus.Controls.Add(this.lblBatteryStatus);
            this.groupBoxStatus.Controls.Add(this.txtBoxBatteryLevel);
            this.groupBoxStatus.Controls.Add(this.lblBatteryLevel);
            this.groupBoxStatus.Controls.Add(this.txtBoxSyncStatus);
            this.groupBoxStatus.Controls.Add(this.lblSyncStatus);
            resources.ApplyResources(this.groupBoxStatus, "groupBoxStatus");
            this.groupBoxStatus.Name = "groupBoxStatus";
            this.groupBoxStatus.TabStop = false;
            // 
            // lblBatteryPercent
            // 
            resources.ApplyResources(this.lblBatteryPercent, "lblBatteryPercent");
            this.lblBatteryPercent.Name = "lblBatteryPercent";
            // 
            // imageBattery
            // 
            this.imageBattery.Image = global::LanneDex.NextGen.Client.AssaAbloyClient.Properties.Resources.Battery100;
            resources.ApplyResources(this.imageBattery, "imageBattery");
            this.imageBattery.Name = "imageBattery";
            // 
            // txtboxLCTTime
            // 
            resources.ApplyResources(this.txtboxLCTTime, "txtboxLCTTime");
            this.txtboxLCTTime.Name = "txtboxLCTTime";
            this.txtboxLCTTime.ReadOnly = true;
            // 
            // lblLCTTime
            // 
            resources.ApplyResources(this.lblLCTTime, "lblLCTTime");
            this.lblLCTTime.Name = "lblLCTTime";
            // 
            // txtBoxBatStatus
            // 
            resources.ApplyResources(this.txtBoxBatStatus, "txtBoxBatStatus");
            this.txtBoxBatStatus.Name = "txtBoxBatStatus";
            this.txtBoxBatStatus.ReadOnly = true;
            // 
            // lblBatteryStatus
            // 
            resources.ApplyResources(this.lblBatteryStatus, "lblBatteryStatus");
            this.lblBatteryStatus.Name = "lblBatteryStatus";
            // 
            // txtBoxBatteryLevel
            // 
            resources.ApplyResources(this.txtBoxBatteryLevel, "txtBoxBatteryLevel");
            this.txtBoxBatteryLevel.Name = "txtBoxBatteryLevel";
            this.txtBoxBatteryLevel.ReadOnly = true;
            // 
            // lblBatteryLevel
            // 
            resources.ApplyResources(this.lblBatteryLevel, "lblBatteryLevel");
            this.lblBatteryLevel.Name = "lblBatteryLevel";
            // 
            // txtBoxSyncStatus
            // 
            resources.ApplyResources(this.txtBoxSyncStatus, "txtBoxSyncStatus");
            this.txtBoxSyncStatus.Name = "txtBoxSyncStatus";
            this.txtBoxSyncStatus.ReadOnly = true;
            // 
            // lblSyncStatus
            // 
            resources.ApplyResources(this.lblSyncStatus, "lblSyncStatus");
            this.lblSyncStatus.Name = "lblSyncStatus";
            // 
            // groupBoxCommUser
            // 
            this.groupBoxCommUser.Controls.Add(this.selectionControlClearance);
            this.groupBoxCommUser.Controls.Add(this.label9);
            resources.ApplyResources(this.groupBoxCommUser, "groupBoxCommUser");
            this.groupBoxCommUser.Name = "groupBoxCommUser";
            this.groupBoxCommUser.TabStop = false;
            // 
            // selectionControlClearance
            // 
            this.selectionControlClearance.ClientComp = null;
            this.selectionControlClearance.DisableNewOption = false;
            this.selectionControlClearance.EnableGroupToolbar = true;
            this.selectionControlClearance.GlobalOnlyOverride = false;
            this.selectionControlClearance.GroupsEnabled = false;
            this.selectionControlClearance.Info = null;
            resources.ApplyResources(this.selectionControlClearance, "selectionControlClearance");
            this.selectionControlClearance.Name = "selectionControlClearance";
            this.selectionControlClearance.ObjectCountThreshold = 2500;
            this.selectionControlClearance.ObjectsEnabled = true;
            this.selectionControlClearance.ReadOnly = false;
            this.selectionControlClearance.SelectionColumns = null;
            this.selectionControlClearance.StaticDisplayList = null;
            this.selectionControlClearance.ValidPropertyList = new string[0];
            this.selectionControlClearance.WhereClause = "Template = 0";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // groupBoxConfiguration
            // 
            this.groupBoxConfiguration.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxConfiguration.Controls.Add(this.numAwakeTime);
            this.groupBoxConfiguration.Controls.Add(this.label4);
            this.groupBoxConfiguration.Controls.Add(this.checkBox1);
            this.groupBoxConfiguration.Controls.Add(this.textBoxReaderType);
            this.groupBoxConfiguration.Controls.Add(this.label1);
            this.groupBoxConfiguration.Controls.Add(this.textBoxAccessPointType);
            this.groupBoxConfiguration.Controls.Add(this.chkBoxOnline);
            this.groupBoxConfiguration.Controls.Add(this.checkBox3);
            this.groupBoxConfiguration.Controls.Add(this.textBoxFirmwareVersion);
            this.groupBoxConfiguration.Controls.Add(this.label2);
            this.groupBoxConfiguration.Controls.Add(this.textBoxSerialNumber);
            this.groupBoxConfiguration.Controls.Add(this.label3);
            this.groupBoxConfiguration.Controls.Add(this.label7);
            resources.ApplyResources(this.groupBoxConfiguration, "groupBoxConfiguration");
            this.groupBoxConfiguration.Name = "groupBoxConfiguration";
            this.groupBoxConfiguration.TabStop = false;
            // 
            // numAwakeTime
            // 
            this.numAwakeTime.ControlChanged = true;
            resources.ApplyResources(this.numAwakeTime, "numAwakeTime");
            this.numAwakeTime.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numAwakeTime.Minimum = new decimal(new int[] {
            22,
            0,
            0,
            0});
            this.numAwakeTime.Name = "numAwakeTime";
            this.numAwakeTime.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // textBoxReaderType
            // 
            this.textBoxReaderType.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.textBoxReaderType, "textBoxReaderType");
            this.textBoxReaderType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxReaderType.Name = "textBoxReaderType";
            this.textBoxReaderType.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // textBoxAccessPointType
            // 
            resources.ApplyResources(this.textBoxAccessPointType, "textBoxAccessPointType");
            this.textBoxAccessPointType.Name = "textBoxAccessPointType";
            this.textBoxAccessPointType.ReadOnly = true;
            // 
            // chkBoxOnline
            // 
            resources.ApplyResources(this.chkBoxOnline, "chkBoxOnline");
            this.chkBoxOnline.Name = "chkBoxOnline";
            this.chkBoxOnline.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            resources.ApplyResources(this.checkBox3, "checkBox3");
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // textBoxFirmwareVersion
            // 
            resources.ApplyResources(this.textBoxFirmwareVersion, "textBoxFirmwareVersion");
            this.textBoxFirmwareVersion.Name = "textBoxFirmwareVersion";
            this.textBoxFirmwareVersion.ReadOnly = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // textBoxSerialNumber
            // 
            resources.ApplyResources(this.textBoxSerialNumber, "textBoxSerialNumber");
            this.textBoxSerialNumber.Name = "textBoxSerialNumber";
            this.textBoxSerialNumber.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // tabPageSchedule
            // 
            this.tabPageSchedule.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.tabPageSchedule, "tabPageSchedule");
            this.tabPageSchedule.Name = "tabPageSchedule";
            this.tabPageSchedule.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Controls.Add(this.txtBoxSleepTime);
            this.groupBox2.Controls.Add(this.lblSleepTime);
            this.groupBox2.Controls.Add(this.comboBoxSchedulerType);
            this.groupBox2.Controls.Add(this.lblScheduleType);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.grpBoxTimeOfDay);
            this.groupBox3.Controls.Add(this.chkBoxSunday);
            this.groupBox3.Controls.Add(this.chkBoxSaturday);
            this.groupBox3.Controls.Add(this.chkBoxFriday);
            this.groupBox3.Controls.Add(this.chkBoxThursday);
            this.groupBox3.Controls.Add(this.chkBoxWednesday);
            this.groupBox3.Controls.Add(this.chkBoxTuesday);
            this.groupBox3.Controls.Add(this.chkBoxMonday);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // grpBoxTimeOfDay
            // 
            this.grpBoxTimeOfDay.Controls.Add(this.lblContactTime4);
            this.grpBoxTimeOfDay.Controls.Add(this.lblContactTime3);
            this.grpBoxTimeOfDay.Controls.Add(this.lblContactTime2);
            this.grpBoxTimeOfDay.Controls.Add(this.lblContactTime1);
            this.grpBoxTimeOfDay.Controls.Add(this.textBox4);
            this.grpBoxTimeOfDay.Controls.Add(this.textBox3);
            this.grpBoxTimeOfDay.Controls.Add(this.textBox2);
            this.grpBoxTimeOfDay.Controls.Add(this.textBox1);
            this.grpBoxTimeOfDay.ExtValue = ((long)(0));
            resources.ApplyResources(this.grpBoxTimeOfDay, "grpBoxTimeOfDay");
            this.grpBoxTimeOfDay.Name = "grpBoxTimeOfDay";
            this.grpBoxTimeOfDay.TabStop = false;
            // 
            // lblContactTime4
            // 
            resources.ApplyResources(this.lblContactTime4, "lblContactTime4");
            this.lblContactTime4.Name = "lblContactTime4";
            // 
            // lblContactTime3
            // 
            resources.ApplyResources(this.lblContactTime3, "lblContactTime3");
            this.lblContactTime3.Name = "lblContactTime3";
            // 
            // lblContactTime2
            // 
            resources.ApplyResources(this.lblContactTime2, "lblContactTime2");
            this.lblContactTime2.Name = "lblContactTime2";
            // 
            // lblContactTime1
            // 
            resources.ApplyResources(this.lblContactTime1, "lblContactTime1");
            this.lblContactTime1.Name = "lblContactTime1";
            // 
            // textBox4
            // 
            resources.ApplyResources(this.textBox4, "textBox4");
            this.textBox4.Name = "textBox4";
            // 
            // textBox3
            // 
            resources.ApplyResources(this.textBox3, "textBox3");
            this.textBox3.Name = "textBox3";
            // 
            // textBox2
            // 
            resources.ApplyResources(this.textBox2, "textBox2");
            this.textBox2.Name = "textBox2";
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            // 
            // chkBoxSunday
            // 
            resources.ApplyResources(this.chkBoxSunday, "chkBoxSunday");
            this.chkBoxSunday.Name = "chkBoxSunday";
            this.chkBoxSunday.ReadOnlyProperty = false;
            this.chkBoxSunday.UseVisualStyleBackColor = true;
            // 
            // chkBoxSaturday
            // 
            resources.ApplyResources(this.chkBoxSaturday, "chkBoxSaturday");
            this.chkBoxSaturday.Name = "chkBoxSaturday";
            this.chkBoxSaturday.ReadOnlyProperty = false;
            this.chkBoxSaturday.UseVisualStyleBackColor = true;
            // 
            // chkBoxFriday
            // 
            resources.ApplyResources(this.chkBoxFriday, "chkBoxFriday");
            this.chkBoxFriday.Name = "chkBoxFriday";
            this.chkBoxFriday.ReadOnlyProperty = false;
            this.chkBoxFriday.UseVisualStyleBackColor = true;
            // 
            // chkBoxThursday
            // 
            resources.ApplyResources(this.chkBoxThursday, "chkBoxThursday");
            this.chkBoxThursday.Name = "chkBoxThursday";
            this.chkBoxThursday.ReadOnlyProperty = false;
            this.chkBoxThursday.UseVisualStyleBackColor = true;
            // 
            // chkBoxWednesday
            // 
            resources.ApplyResources(this.chkBoxWednesday, "chkBoxWednesday");
            this.chkBoxWednesday.Name = "chkBoxWednesday";
            this.chkBoxWednesday.ReadOnlyProperty = false;
            this.chkBoxWednesday.UseVisualStyleBackColor = true;
            // 
            // chkBoxTuesday
            // 
            resources.ApplyResources(this.chkBoxTuesday, "chkBoxTuesday");
            this.chkBoxTuesday.Name = "chkBoxTuesday";
            this.chkBoxTuesday.ReadOnlyProperty = false;
            this.chkBoxTuesday.UseVisualStyleBackColor = true;
            // 
            // chkBoxMonday
            // 
            resources.ApplyResources(this.chkBoxMonday, "chkBoxMonday");
            this.chkBoxMonday.Name = "chkBoxMonday";
            this.chkBoxMonday.ReadOnlyProperty = false;
            // 
            // txtBoxSleepTime
            // 
            resources.ApplyResources(this.txtBoxSleepTime, "txtBoxSleepTime");
            this.txtBoxSleepTime.Name = "txtBoxSleepTime";
            // 
            // lblSleepTime
            // 
            resources.ApplyResources(this.lblSleepTime, "lblSleepTime");
            this.lblSleepTime.Name = "lblSleepTime";
            // 
            // comboBoxSchedulerType
            // 
            this.comboBoxSchedulerType.AutoSetDropDownWidth = true;
            this.comboBoxSchedulerType.DeferLoadofEnumeratedTypes = false;
            this.comboBoxSchedulerType.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxSchedulerType, "comboBoxSchedulerType");
            this.comboBoxSchedulerType.Name = "comboBoxSchedulerType";
            this.comboBoxSchedulerType.ProgressiveType = false;
            // 
            // lblScheduleType
            // 
            resources.ApplyResources(this.lblScheduleType, "lblScheduleType");
            this.lblScheduleType.Name = "lblScheduleType";
            // 
            // tabPageTriggers
            // 
            this.tabPageTriggers.Controls.Add(this.groupBoxTriggers);
            resources.ApplyResources(this.tabPageTriggers, "tabPageTriggers");
            this.tabPageTriggers.Name = "tabPageTriggers";
            this.tabPageTriggers.UseVisualStyleBackColor = true;
            // 
            // groupBoxTriggers
            // 
            resources.ApplyResources(this.groupBoxTriggers, "groupBoxTriggers");
            this.groupBoxTriggers.Name = "groupBoxTriggers";
            this.groupBoxTriggers.TabStop = false;
            // 
            // tabPageGroups
            // 
            this.tabPageGroups.Controls.Add(this.groupBoxGroups);
            resources.ApplyResources(this.tabPageGroups, "tabPageGroups");
            this.tabPageGroups.Name = "tabPageGroups";
            this.tabPageGroups.UseVisualStyleBackColor = true;
            // 
            // groupBoxGroups
            // 
            this.groupBoxGroups.ExtValue = ((long)(0));
            resources.ApplyResources(this.groupBoxGroups, "groupBoxGroups");
            this.groupBoxGroups.Name = "groupBoxGroups";
            this.groupBoxGroups.TabStop = false;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlScheduler);
            this.Name = "AssaAbloySchedulerEditControl";
            this.tabControlScheduler.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.groupBoxDOW.ResumeLayout(false);
            this.groupBoxDOW.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SchedulerBindingSource)).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numSleepPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SchedulerErrorProvider)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxStatus.ResumeLayout(false);
            this.groupBoxStatus.PerformLayout();
            this.groupBoxCommUser.ResumeLayout(false);
            this.groupBoxConfiguration.ResumeLayout(false);
            this.groupBoxConfiguration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAwakeTime)).EndInit();
            this.tabPageSchedule.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.grpBoxTimeOfDay.ResumeLayout(false);
            this.grpBoxTimeOfDay.PerformLayout();
            this.tabPageTriggers.ResumeLayout(false);
            this.tabPageGroups.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControlScheduler;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.ErrorProvider SchedulerErrorProvider;
        private System.Windows.Forms.ToolTip SchedulerToolTip;
        private System.Windows.Forms.BindingSource SchedulerBindingSource;
        private System.Windows.Forms.HelpProvider SchedulerHelpProvider;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox1;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox chkBoxAudIndicators;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox chkBoxVisIndicators;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox chkBoxAudFeedback;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox chkBoxVisFeedback;
        private System.Windows.Forms.GroupBox groupBoxStatus;
        private System.Windows.Forms.Label lblBatteryPercent;
        private System.Windows.Forms.Label imageBattery;
        private System.Windows.Forms.TextBox txtboxLCTTime;
        private System.Windows.Forms.Label lblLCTTime;
        private System.Windows.Forms.TextBox txtBoxBatStatus;
        private System.Windows.Forms.Label lblBatteryStatus;
        private System.Windows.Forms.TextBox txtBoxBatteryLevel;
        private System.Windows.Forms.Label lblBatteryLevel;
        private System.Windows.Forms.TextBox txtBoxSyncStatus;
        private System.Windows.Forms.Label lblSyncStatus;
        private System.Windows.Forms.GroupBox groupBoxCommUser;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectionControlClearance;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBoxConfiguration;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numAwakeTime;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.TextBox textBoxReaderType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxAccessPointType;
        private System.Windows.Forms.CheckBox chkBoxOnline;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.TextBox textBoxFirmwareVersion;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxSerialNumber;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TabPage tabPageSchedule;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox grpBoxTimeOfDay;
        private System.Windows.Forms.Label lblContactTime4;
        private System.Windows.Forms.Label lblContactTime3;
        private System.Windows.Forms.Label lblContactTime2;
        private System.Windows.Forms.Label lblContactTime1;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBox4;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBox3;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBox2;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBox1;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox chkBoxSunday;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox chkBoxSaturday;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox chkBoxFriday;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox chkBoxThursday;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox chkBoxWednesday;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox chkBoxTuesday;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox chkBoxMonday;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox txtBoxSleepTime;
        private System.Windows.Forms.Label lblSleepTime;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox comboBoxSchedulerType;
        private System.Windows.Forms.Label lblScheduleType;
        private System.Windows.Forms.TabPage tabPageTriggers;
        private System.Windows.Forms.GroupBox groupBoxTriggers;
        private System.Windows.Forms.TabPage tabPageGroups;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxGroups;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label lblSleepPeriod;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox comboBoxSchType;
        private System.Windows.Forms.Label lblSchType;
        private System.Windows.Forms.GroupBox groupBoxDOW;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBox8;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxSunday;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxSaturday;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxFriday;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxThursday;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxWednesday;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxTuesday;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxMonday;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numSleepPeriod;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker dateTimePicker1;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker dateTimePicker4;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker dateTimePicker3;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker dateTimePicker2;
    }
}
