namespace LanneDex.CrossFire.Client.ClientComponents.Schedules
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
    using LanneDex.CrossFire.Client.ClientComponentsFramework;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.Shared;

    partial class ScheduleEditControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScheduleEditControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            this.ScheduleErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.ScheduleHelpProvider = new System.Windows.Forms.HelpProvider();
            this.intervalsTabPage = new System.Windows.Forms.TabPage();
            this.groupBox1 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.labelWarningMessage = new System.Windows.Forms.Label();
            this.previewActivationTimesButton = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gbxDayTimeIntervals = new System.Windows.Forms.GroupBox();
            this.daysDataGridView = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.moColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tuColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.weColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.thColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.frColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.saColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.suColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Padding1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scheduleStartTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewCalendarColumn();
            this.scheduleEndTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewCalendarColumn();
            this.duration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.daysToolStrip = new System.Windows.Forms.ToolStrip();
            this.addDaysToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.removeDaysToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.gbxDoNotActivateTimeIntervals = new System.Windows.Forms.GroupBox();
            this.doNotActivateToolStrip = new System.Windows.Forms.ToolStrip();
            this.doNotActivateAddHolidayToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.doNotActivateRemoveHolidayToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.doNotActivateAddRemainingToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.doNotActivateDataGridView = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.dnaHolidayGroupName = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.dnaPadding = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dnaScheduleStartTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewCalendarColumn();
            this.dnaScheduleEndTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewCalendarColumn();
            this.dnaDuration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbxHolidayTimeIntervals = new System.Windows.Forms.GroupBox();
            this.holidaysToolStrip = new System.Windows.Forms.ToolStrip();
            this.aoAddHolidaysToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.activateSchedOnlyRemoveHolidayToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.activateSchedOnlyDataGridView = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.aoHolidayGroupName = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.aoPadding = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aoScheduleStartTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewCalendarColumn();
            this.aoScheduleEndTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewCalendarColumn();
            this.aoDuration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TabControl = new System.Windows.Forms.TabControl();
            this.tabPageGroups = new System.Windows.Forms.TabPage();
            this.groupBoxGroups = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.ScheduleToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn6 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewComboBoxColumn1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCalendarColumn1 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewCalendarColumn();
            this.dataGridViewCalendarColumn2 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewCalendarColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCalendarColumn3 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewCalendarColumn();
            this.dataGridViewCalendarColumn4 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewCalendarColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCalendarColumn5 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewCalendarColumn();
            this.dataGridViewCalendarColumn6 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewCalendarColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ScheduleBindingSource = new System.Windows.Forms.BindingSource(this.components);

            ((System.ComponentModel.ISupportInitialize)(this.ScheduleErrorProvider)).BeginInit();
            this.intervalsTabPage.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.gbxDayTimeIntervals.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.daysDataGridView)).BeginInit();
            this.daysToolStrip.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.gbxDoNotActivateTimeIntervals.SuspendLayout();
            this.doNotActivateToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.doNotActivateDataGridView)).BeginInit();
            this.gbxHolidayTimeIntervals.SuspendLayout();
            this.holidaysToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.activateSchedOnlyDataGridView)).BeginInit();
            this.TabControl.SuspendLayout();
            this.tabPageGroups.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ScheduleBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ScheduleErrorProvider
            // 
            this.ScheduleErrorProvider.ContainerControl = this;
            // 
            // intervalsTabPage
            // 
            this.intervalsTabPage.Controls.Add(this.groupBox1);
            this.intervalsTabPage.Controls.Add(this.splitContainer1);
            resources.ApplyResources(this.intervalsTabPage, "intervalsTabPage");
            this.intervalsTabPage.Name = "intervalsTabPage";
            this.ScheduleHelpProvider.SetShowHelp(this.intervalsTabPage, ((bool)(resources.GetObject("intervalsTabPage.ShowHelp"))));
            this.intervalsTabPage.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.labelWarningMessage);
            this.groupBox1.Controls.Add(this.previewActivationTimesButton);
            this.groupBox1.ExtValue = ((long)(0));
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            //
            // labelWarningMessage
            // 
            this.labelWarningMessage.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelWarningMessage, "labelWarningMessage");
            this.labelWarningMessage.ForeColor = System.Drawing.Color.Red;
            this.labelWarningMessage.Name = "labelWarningMessage";
            // 
            // previewActivationTimesButton
            // 
            resources.ApplyResources(this.previewActivationTimesButton, "previewActivationTimesButton");
            this.previewActivationTimesButton.Name = "previewActivationTimesButton";
            this.ScheduleHelpProvider.SetShowHelp(this.previewActivationTimesButton, ((bool)(resources.GetObject("previewActivationTimesButton.ShowHelp"))));
            this.previewActivationTimesButton.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.gbxDayTimeIntervals);
            this.ScheduleHelpProvider.SetShowHelp(this.splitContainer1.Panel1, ((bool)(resources.GetObject("splitContainer1.Panel1.ShowHelp"))));
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox2);
            this.ScheduleHelpProvider.SetShowHelp(this.splitContainer1.Panel2, ((bool)(resources.GetObject("splitContainer1.Panel2.ShowHelp"))));
            this.ScheduleHelpProvider.SetShowHelp(this.splitContainer1, ((bool)(resources.GetObject("splitContainer1.ShowHelp"))));
            // 
            // gbxDayTimeIntervals
            // 
            resources.ApplyResources(this.gbxDayTimeIntervals, "gbxDayTimeIntervals");
            this.gbxDayTimeIntervals.Controls.Add(this.daysDataGridView);
            this.gbxDayTimeIntervals.Controls.Add(this.daysToolStrip);
            this.gbxDayTimeIntervals.Name = "gbxDayTimeIntervals";
            this.ScheduleHelpProvider.SetShowHelp(this.gbxDayTimeIntervals, ((bool)(resources.GetObject("gbxDayTimeIntervals.ShowHelp"))));
            this.gbxDayTimeIntervals.TabStop = false;
            // 
            // daysDataGridView
            // 
            this.daysDataGridView.AllowUserToAddRows = false;
            this.daysDataGridView.AllowUserToResizeColumns = false;
            resources.ApplyResources(this.daysDataGridView, "daysDataGridView");
            this.daysDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.daysDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.moColumn,
            this.tuColumn,
            this.weColumn,
            this.thColumn,
            this.frColumn,
            this.saColumn,
            this.suColumn,
            this.Padding1,
            this.scheduleStartTime,
            this.scheduleEndTime,
            this.duration});
            this.daysDataGridView.ControlChanged = true;

            this.daysDataGridView.Name = "daysDataGridView";
            this.daysDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ScheduleHelpProvider.SetShowHelp(this.daysDataGridView, ((bool)(resources.GetObject("daysDataGridView.ShowHelp"))));
            this.daysDataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.daysDataGridView_CellBeginEdit);
            this.daysDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.daysDataGridView_CellValueChanged);
            // 
            // moColumn
            // 
            this.moColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.moColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.moColumn.FillWeight = 41.16696F;
            resources.ApplyResources(this.moColumn, DaysOfWeekColumnMonday);
            this.moColumn.Name = DaysOfWeekColumnMonday;
            this.moColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // tuColumn
            // 
            this.tuColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.tuColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.tuColumn.FillWeight = 41.3106F;
            resources.ApplyResources(this.tuColumn, DaysOfWeekColumnTuesday);
            this.tuColumn.Name = DaysOfWeekColumnTuesday;
            this.tuColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // weColumn
            // 
            this.weColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.weColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.weColumn.FillWeight = 41.42942F;
            resources.ApplyResources(this.weColumn, DaysOfWeekColumnWednesday);
            this.weColumn.Name = DaysOfWeekColumnWednesday;
            this.weColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // thColumn
            // 
            this.thColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.thColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.thColumn.FillWeight = 40.60914F;
            resources.ApplyResources(this.thColumn, DaysOfWeekColumnThursday);
            this.thColumn.Name = DaysOfWeekColumnThursday;
            this.thColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // frColumn
            // 
            this.frColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.frColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.frColumn.FillWeight = 40.60392F;
            resources.ApplyResources(this.frColumn, DaysOfWeekColumnFriday);
            this.frColumn.Name = DaysOfWeekColumnFriday;
            this.frColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // saColumn
            // 
            this.saColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.saColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.saColumn.FillWeight = 41.1878F;
            resources.ApplyResources(this.saColumn, DaysOfWeekColumnSaturday);
            this.saColumn.Name = DaysOfWeekColumnSaturday;
            this.saColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // suColumn
            // 
            this.suColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.suColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.suColumn.FillWeight = 40.71436F;
            resources.ApplyResources(this.suColumn, DaysOfWeekColumnSunday);
            this.suColumn.Name = DaysOfWeekColumnSunday;
            this.suColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Padding1
            // 
            this.Padding1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.Padding1, "Padding1");
            this.Padding1.Name = "Padding1";
            this.Padding1.Resizable = DataGridViewTriState.False;
            // 
            // scheduleStartTime
            // 
            this.scheduleStartTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.scheduleStartTime.CellFormat = null;
            resources.ApplyResources(this.scheduleStartTime, ScheduleStartTimeColumn);
            this.scheduleStartTime.Name = ScheduleStartTimeColumn;
            this.scheduleStartTime.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.scheduleStartTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.scheduleStartTime.TimeOnly = false;
            // 
            // scheduleEndTime
            // 
            this.scheduleEndTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.scheduleEndTime.CellFormat = null;
            resources.ApplyResources(this.scheduleEndTime, ScheduleEndTimeColumn);
            this.scheduleEndTime.Name = ScheduleEndTimeColumn;
            this.scheduleEndTime.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.scheduleEndTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.scheduleEndTime.TimeOnly = false;
            // 
            // duration
            // 
            this.duration.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.duration, DurationColumn);
            this.duration.Name = DurationColumn;
            // 
            // daysToolStrip
            // 
            this.daysToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.daysToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addDaysToolStripButton,
            this.removeDaysToolStripButton});
            this.daysToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            resources.ApplyResources(this.daysToolStrip, "daysToolStrip");
            this.daysToolStrip.Name = "daysToolStrip";
            this.ScheduleHelpProvider.SetShowHelp(this.daysToolStrip, ((bool)(resources.GetObject("daysToolStrip.ShowHelp"))));
            this.daysToolStrip.TabStop = true;
            // 
            // addDaysToolStripButton
            // 
            resources.ApplyResources(this.addDaysToolStripButton, "addDaysToolStripButton");
            this.addDaysToolStripButton.Name = "addDaysToolStripButton";
            this.addDaysToolStripButton.Click += new System.EventHandler(this.addDaysToolStripButton_Click);
            // 
            // removeDaysToolStripButton
            // 
            resources.ApplyResources(this.removeDaysToolStripButton, "removeDaysToolStripButton");
            this.removeDaysToolStripButton.Name = "removeDaysToolStripButton";
            this.removeDaysToolStripButton.Click += new System.EventHandler(this.removeDaysToolStripButton_Click);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.splitContainer2);
            this.groupBox2.Name = "groupBox2";
            this.ScheduleHelpProvider.SetShowHelp(this.groupBox2, ((bool)(resources.GetObject("groupBox2.ShowHelp"))));
            this.groupBox2.TabStop = false;
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.gbxDoNotActivateTimeIntervals);
            this.ScheduleHelpProvider.SetShowHelp(this.splitContainer2.Panel1, ((bool)(resources.GetObject("splitContainer2.Panel1.ShowHelp"))));
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.gbxHolidayTimeIntervals);
            this.ScheduleHelpProvider.SetShowHelp(this.splitContainer2.Panel2, ((bool)(resources.GetObject("splitContainer2.Panel2.ShowHelp"))));
            this.ScheduleHelpProvider.SetShowHelp(this.splitContainer2, ((bool)(resources.GetObject("splitContainer2.ShowHelp"))));
            // 
            // gbxDoNotActivateTimeIntervals
            // 
            resources.ApplyResources(this.gbxDoNotActivateTimeIntervals, "gbxDoNotActivateTimeIntervals");
            this.gbxDoNotActivateTimeIntervals.Controls.Add(this.doNotActivateToolStrip);
            this.gbxDoNotActivateTimeIntervals.Controls.Add(this.doNotActivateDataGridView);
            this.gbxDoNotActivateTimeIntervals.Name = "gbxDoNotActivateTimeIntervals";
            this.ScheduleHelpProvider.SetShowHelp(this.gbxDoNotActivateTimeIntervals, ((bool)(resources.GetObject("gbxDoNotActivateTimeIntervals.ShowHelp"))));
            this.gbxDoNotActivateTimeIntervals.TabStop = false;
            // 
            // doNotActivateToolStrip
            // 
            this.doNotActivateToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.doNotActivateToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.doNotActivateAddHolidayToolStripButton,
            this.doNotActivateRemoveHolidayToolStripButton,
            this.doNotActivateAddRemainingToolStripButton});
            resources.ApplyResources(this.doNotActivateToolStrip, "doNotActivateToolStrip");
            this.doNotActivateToolStrip.Name = "doNotActivateToolStrip";
            this.ScheduleHelpProvider.SetShowHelp(this.doNotActivateToolStrip, ((bool)(resources.GetObject("doNotActivateToolStrip.ShowHelp"))));
            this.doNotActivateToolStrip.TabStop = true;
            //
            // doNotActivateAddHolidayToolStripButton
            // 
            resources.ApplyResources(this.doNotActivateAddHolidayToolStripButton, "doNotActivateAddHolidayToolStripButton");
            this.doNotActivateAddHolidayToolStripButton.Name = "doNotActivateAddHolidayToolStripButton";
            this.doNotActivateAddHolidayToolStripButton.Click += new System.EventHandler(this.addDoNotActivateHolidayToolStripButton_Click);
            // 
            // doNotActivateRemoveHolidayToolStripButton
            // 
            resources.ApplyResources(this.doNotActivateRemoveHolidayToolStripButton, "doNotActivateRemoveHolidayToolStripButton");
            this.doNotActivateRemoveHolidayToolStripButton.Name = "doNotActivateRemoveHolidayToolStripButton";
            this.doNotActivateRemoveHolidayToolStripButton.Click += new System.EventHandler(this.removeDoNotActivateHolidayToolStripButton_Click);
            // 
            // doNotActivateAddRemainingToolStripButton
            // 
            resources.ApplyResources(this.doNotActivateAddRemainingToolStripButton, "doNotActivateAddRemainingToolStripButton");
            this.doNotActivateAddRemainingToolStripButton.Name = "doNotActivateAddRemainingToolStripButton";
            this.doNotActivateAddRemainingToolStripButton.Click += new System.EventHandler(this.doNotActivateAddRemainingToolStripButton_Click);
            // 
            // doNotActivateDataGridView
            // 
            this.doNotActivateDataGridView.AllowUserToAddRows = false;
            this.doNotActivateDataGridView.AllowUserToResizeColumns = false;
            resources.ApplyResources(this.doNotActivateDataGridView, "doNotActivateDataGridView");
            this.doNotActivateDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.doNotActivateDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dnaHolidayGroupName,
            this.dnaPadding,
            this.dnaScheduleStartTime,
            this.dnaScheduleEndTime,
            this.dnaDuration});
            this.doNotActivateDataGridView.ControlChanged = true;

            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.doNotActivateDataGridView.DefaultCellStyle = dataGridViewCellStyle14;
            this.doNotActivateDataGridView.Name = "doNotActivateDataGridView";
            this.doNotActivateDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ScheduleHelpProvider.SetShowHelp(this.doNotActivateDataGridView, ((bool)(resources.GetObject("doNotActivateDataGridView.ShowHelp"))));
            this.doNotActivateDataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.doNotActivateDataGridView_CellBeginEdit);
            this.doNotActivateDataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.doNotActivateDataGridView_CellEndEdit);
            this.doNotActivateDataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.doNotActivateDataGridView_CellValidating);
            this.doNotActivateDataGridView.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.doNotActivateDataGridView_RowStateChanged);
            // 
            // dnaHolidayGroupName
            // 
            this.dnaHolidayGroupName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dnaHolidayGroupName.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.SelectionControl;
            this.dnaHolidayGroupName.EnableGroupButton = true;
            this.dnaHolidayGroupName.EnableNewButton = false;
            this.dnaHolidayGroupName.GlobalOnlyOverride = false;
            this.dnaHolidayGroupName.GroupWhereClause = "";
            resources.ApplyResources(this.dnaHolidayGroupName, DoNotActivateHolidayGroupColumn);
            this.dnaHolidayGroupName.IsTemplate = false;
            this.dnaHolidayGroupName.LocalOnly = false;
            this.dnaHolidayGroupName.Name = DoNotActivateHolidayGroupColumn;
            this.dnaHolidayGroupName.NoFilter = false;
            this.dnaHolidayGroupName.ObjectType = null;
            this.dnaHolidayGroupName.SelectionColumns = null;
            this.dnaHolidayGroupName.ValidProperties = null;
            this.dnaHolidayGroupName.WhereArgs = null;
            this.dnaHolidayGroupName.WhereClause = "";
            // 
            // dnaPadding
            // 
            this.dnaPadding.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.dnaPadding, "dnaPadding");
            this.dnaPadding.Name = "dnaPadding";
            // 
            // dnaScheduleStartTime
            // 
            this.dnaScheduleStartTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dnaScheduleStartTime.CellFormat = null;
            resources.ApplyResources(this.dnaScheduleStartTime, DoNotActivateScheduleStartTimeColumn);
            this.dnaScheduleStartTime.Name = DoNotActivateScheduleStartTimeColumn;
            this.dnaScheduleStartTime.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dnaScheduleStartTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dnaScheduleStartTime.TimeOnly = false;
            // 
            // dnaScheduleEndTime
            // 
            this.dnaScheduleEndTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dnaScheduleEndTime.CellFormat = null;
            resources.ApplyResources(this.dnaScheduleEndTime, DoNotActivateScheduleEndTimeColumn);
            this.dnaScheduleEndTime.Name = DoNotActivateScheduleEndTimeColumn;
            this.dnaScheduleEndTime.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dnaScheduleEndTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dnaScheduleEndTime.TimeOnly = false;
            // 
            // dnaDuration
            // 
            this.dnaDuration.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dnaDuration, DoNotActivateDurationColumn);
            this.dnaDuration.Name = DoNotActivateDurationColumn;
            this.dnaDuration.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // gbxHolidayTimeIntervals
            // 
            resources.ApplyResources(this.gbxHolidayTimeIntervals, "gbxHolidayTimeIntervals");
            this.gbxHolidayTimeIntervals.Controls.Add(this.holidaysToolStrip);
            this.gbxHolidayTimeIntervals.Controls.Add(this.activateSchedOnlyDataGridView);
            this.gbxHolidayTimeIntervals.Name = "gbxHolidayTimeIntervals";
            this.ScheduleHelpProvider.SetShowHelp(this.gbxHolidayTimeIntervals, ((bool)(resources.GetObject("gbxHolidayTimeIntervals.ShowHelp"))));
            this.gbxHolidayTimeIntervals.TabStop = false;
            this.gbxHolidayTimeIntervals.Enter += new System.EventHandler(this.gbxHolidayTimeIntervals_Enter);
            // 
            // holidaysToolStrip
            // 
            resources.ApplyResources(this.holidaysToolStrip, "holidaysToolStrip");
            this.holidaysToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.holidaysToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aoAddHolidaysToolStripButton,
            this.activateSchedOnlyRemoveHolidayToolStripButton});
            this.holidaysToolStrip.Name = "holidaysToolStrip";
            this.ScheduleHelpProvider.SetShowHelp(this.holidaysToolStrip, ((bool)(resources.GetObject("holidaysToolStrip.ShowHelp"))));
            this.holidaysToolStrip.TabStop = true;
            // 
            // aoAddHolidaysToolStripButton
            // 
            resources.ApplyResources(this.aoAddHolidaysToolStripButton, "aoAddHolidaysToolStripButton");
            this.aoAddHolidaysToolStripButton.Name = "aoAddHolidaysToolStripButton";
            this.aoAddHolidaysToolStripButton.Click += new System.EventHandler(this.addActivateSchedOnlyToolStripButton_Click);
            // 
            // activateSchedOnlyRemoveHolidayToolStripButton
            // 
            resources.ApplyResources(this.activateSchedOnlyRemoveHolidayToolStripButton, "activateSchedOnlyRemoveHolidayToolStripButton");
            this.activateSchedOnlyRemoveHolidayToolStripButton.Name = "activateSchedOnlyRemoveHolidayToolStripButton";
            this.activateSchedOnlyRemoveHolidayToolStripButton.Click += new System.EventHandler(this.removeActivateSchedOnlyToolStripButton_Click);
            // 
            // activateSchedOnlyDataGridView
            // 
            this.activateSchedOnlyDataGridView.AllowUserToAddRows = false;
            this.activateSchedOnlyDataGridView.AllowUserToResizeColumns = false;
            resources.ApplyResources(this.activateSchedOnlyDataGridView, "activateSchedOnlyDataGridView");
            this.activateSchedOnlyDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.activateSchedOnlyDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.aoHolidayGroupName,
            this.aoPadding,
            this.aoScheduleStartTime,
            this.aoScheduleEndTime,
            this.aoDuration});
            this.activateSchedOnlyDataGridView.ControlChanged = true;

            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle20.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle20.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.activateSchedOnlyDataGridView.DefaultCellStyle = dataGridViewCellStyle20;
            this.activateSchedOnlyDataGridView.Name = "activateSchedOnlyDataGridView";
            this.ScheduleHelpProvider.SetShowHelp(this.activateSchedOnlyDataGridView, ((bool)(resources.GetObject("activateSchedOnlyDataGridView.ShowHelp"))));
            this.activateSchedOnlyDataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.activateSchedOnlyDataGridView_CellBeginEdit);
            this.activateSchedOnlyDataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.activateSchedOnlyDataGridView_CellEndEdit);
            this.activateSchedOnlyDataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.activateSchedOnlyDataGridView_CellValidating);
            this.activateSchedOnlyDataGridView.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.activateSchedOnlyDataGridView_RowStateChanged);
            // 
            // aoHolidayGroupName
            // 
            this.aoHolidayGroupName.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.SelectionControl;
            this.aoHolidayGroupName.EnableGroupButton = true;
            this.aoHolidayGroupName.EnableNewButton = false;
            this.aoHolidayGroupName.GlobalOnlyOverride = false;
            this.aoHolidayGroupName.GroupWhereClause = "";
            resources.ApplyResources(this.aoHolidayGroupName, ActivateOnlyHolidayGroupColumn);
            this.aoHolidayGroupName.IsTemplate = false;
            this.aoHolidayGroupName.LocalOnly = false;
            this.aoHolidayGroupName.Name = ActivateOnlyHolidayGroupColumn;
            this.aoHolidayGroupName.NoFilter = false;
            this.aoHolidayGroupName.ObjectType = null;
            this.aoHolidayGroupName.SelectionColumns = null;
            this.aoHolidayGroupName.ValidProperties = null;
            this.aoHolidayGroupName.WhereArgs = null;
            this.aoHolidayGroupName.WhereClause = "";
            // 
            // aoPadding
            // 
            this.aoPadding.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.aoPadding, "aoPadding");
            this.aoPadding.Name = "aoPadding";
            this.aoPadding.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // aoScheduleStartTime
            // 
            this.aoScheduleStartTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.aoScheduleStartTime.CellFormat = null;
            resources.ApplyResources(this.aoScheduleStartTime, ActivateOnlyScheduleStartTimeColumn);
            this.aoScheduleStartTime.Name = ActivateOnlyScheduleStartTimeColumn;
            this.aoScheduleStartTime.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.aoScheduleStartTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.aoScheduleStartTime.TimeOnly = false;
            // 
            // aoScheduleEndTime
            // 
            this.aoScheduleEndTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.aoScheduleEndTime.CellFormat = null;
            resources.ApplyResources(this.aoScheduleEndTime, ActivateOnlyScheduleEndTimeColumn);
            this.aoScheduleEndTime.Name = ActivateOnlyScheduleEndTimeColumn;
            this.aoScheduleEndTime.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.aoScheduleEndTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.aoScheduleEndTime.TimeOnly = false;
            // 
            // aoDuration
            // 
            this.aoDuration.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.aoDuration, ActivateOnlyDurationColumn);
            this.aoDuration.Name = ActivateOnlyDurationColumn;
            this.aoDuration.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.intervalsTabPage);
            this.TabControl.Controls.Add(this.tabPageGroups);
            resources.ApplyResources(this.TabControl, "TabControl");
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedIndex = 0;
            this.ScheduleHelpProvider.SetShowHelp(this.TabControl, ((bool)(resources.GetObject("TabControl.ShowHelp"))));
            // 
            // tabPageGroups
            // 
            this.tabPageGroups.Controls.Add(this.groupBoxGroups);
            resources.ApplyResources(this.tabPageGroups, "tabPageGroups");
            this.tabPageGroups.Name = "tabPageGroups";
            this.ScheduleHelpProvider.SetShowHelp(this.tabPageGroups, ((bool)(resources.GetObject("tabPageGroups.ShowHelp"))));
            this.tabPageGroups.UseVisualStyleBackColor = true;
            this.tabPageGroups.Enter += new System.EventHandler(this.tabPageGroups_Enter);
            // 
            // groupBoxGroups
            // 
            resources.ApplyResources(this.groupBoxGroups, "groupBoxGroups");
            this.groupBoxGroups.ExtValue = ((long)(0));
            this.groupBoxGroups.Name = "groupBoxGroups";
            this.ScheduleHelpProvider.SetShowHelp(this.groupBoxGroups, ((bool)(resources.GetObject("groupBoxGroups.ShowHelp"))));
            this.groupBoxGroups.TabStop = false;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewCheckBoxColumn1.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewCheckBoxColumn1.FillWeight = 41.16696F;
            resources.ApplyResources(this.dataGridViewCheckBoxColumn1, "dataGridViewCheckBoxColumn1");
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewCheckBoxColumn2
            // 
            this.dataGridViewCheckBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewCheckBoxColumn2.DefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewCheckBoxColumn2.FillWeight = 41.3106F;
            resources.ApplyResources(this.dataGridViewCheckBoxColumn2, "dataGridViewCheckBoxColumn2");
            this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            this.dataGridViewCheckBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewCheckBoxColumn3
            // 
            this.dataGridViewCheckBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewCheckBoxColumn3.DefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridViewCheckBoxColumn3.FillWeight = 41.42942F;
            resources.ApplyResources(this.dataGridViewCheckBoxColumn3, "dataGridViewCheckBoxColumn3");
            this.dataGridViewCheckBoxColumn3.Name = "dataGridViewCheckBoxColumn3";
            this.dataGridViewCheckBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewCheckBoxColumn4
            // 
            this.dataGridViewCheckBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewCheckBoxColumn4.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewCheckBoxColumn4.FillWeight = 40.60914F;
            resources.ApplyResources(this.dataGridViewCheckBoxColumn4, "dataGridViewCheckBoxColumn4");
            this.dataGridViewCheckBoxColumn4.Name = "dataGridViewCheckBoxColumn4";
            this.dataGridViewCheckBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewCheckBoxColumn5
            // 
            this.dataGridViewCheckBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewCheckBoxColumn5.DefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridViewCheckBoxColumn5.FillWeight = 40.60392F;
            resources.ApplyResources(this.dataGridViewCheckBoxColumn5, "dataGridViewCheckBoxColumn5");
            this.dataGridViewCheckBoxColumn5.Name = "dataGridViewCheckBoxColumn5";
            this.dataGridViewCheckBoxColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewCheckBoxColumn6
            // 
            this.dataGridViewCheckBoxColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewCheckBoxColumn6.DefaultCellStyle = dataGridViewCellStyle13;
            this.dataGridViewCheckBoxColumn6.FillWeight = 41.1878F;
            resources.ApplyResources(this.dataGridViewCheckBoxColumn6, "dataGridViewCheckBoxColumn6");
            this.dataGridViewCheckBoxColumn6.Name = "dataGridViewCheckBoxColumn6";
            this.dataGridViewCheckBoxColumn6.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewCheckBoxColumn7
            // 
            this.dataGridViewCheckBoxColumn7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewCheckBoxColumn7.DefaultCellStyle = dataGridViewCellStyle16;
            this.dataGridViewCheckBoxColumn7.FillWeight = 40.71436F;
            resources.ApplyResources(this.dataGridViewCheckBoxColumn7, "dataGridViewCheckBoxColumn7");
            this.dataGridViewCheckBoxColumn7.Name = "dataGridViewCheckBoxColumn7";
            this.dataGridViewCheckBoxColumn7.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewComboBoxColumn1
            // 
            this.dataGridViewComboBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.dataGridViewComboBoxColumn1.Frozen = true;
            resources.ApplyResources(this.dataGridViewComboBoxColumn1, "dataGridViewComboBoxColumn1");
            this.dataGridViewComboBoxColumn1.Name = "dataGridViewComboBoxColumn1";
            this.dataGridViewComboBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewComboBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewComboBoxColumn2
            // 
            resources.ApplyResources(this.dataGridViewComboBoxColumn2, "dataGridViewComboBoxColumn2");
            this.dataGridViewComboBoxColumn2.Name = "dataGridViewComboBoxColumn2";
            this.dataGridViewComboBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewComboBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewCalendarColumn1
            // 
            this.dataGridViewCalendarColumn1.CellFormat = null;
            resources.ApplyResources(this.dataGridViewCalendarColumn1, "dataGridViewCalendarColumn1");
            this.dataGridViewCalendarColumn1.Name = "dataGridViewCalendarColumn1";
            this.dataGridViewCalendarColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCalendarColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewCalendarColumn1.TimeOnly = false;
            // 
            // dataGridViewCalendarColumn2
            // 
            this.dataGridViewCalendarColumn2.CellFormat = null;
            resources.ApplyResources(this.dataGridViewCalendarColumn2, "dataGridViewCalendarColumn2");
            this.dataGridViewCalendarColumn2.Name = "dataGridViewCalendarColumn2";
            this.dataGridViewCalendarColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCalendarColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewCalendarColumn2.TimeOnly = false;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewCalendarColumn3
            // 
            this.dataGridViewCalendarColumn3.CellFormat = null;
            this.dataGridViewCalendarColumn3.Frozen = true;
            resources.ApplyResources(this.dataGridViewCalendarColumn3, "dataGridViewCalendarColumn3");
            this.dataGridViewCalendarColumn3.Name = "dataGridViewCalendarColumn3";
            this.dataGridViewCalendarColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCalendarColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewCalendarColumn3.TimeOnly = false;
            // 
            // dataGridViewCalendarColumn4
            // 
            this.dataGridViewCalendarColumn4.CellFormat = null;
            this.dataGridViewCalendarColumn4.Frozen = true;
            resources.ApplyResources(this.dataGridViewCalendarColumn4, "dataGridViewCalendarColumn4");
            this.dataGridViewCalendarColumn4.Name = "dataGridViewCalendarColumn4";
            this.dataGridViewCalendarColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCalendarColumn4.TimeOnly = false;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dataGridViewTextBoxColumn4
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // dataGridViewCalendarColumn5
            // 
            this.dataGridViewCalendarColumn5.CellFormat = null;
            resources.ApplyResources(this.dataGridViewCalendarColumn5, "dataGridViewCalendarColumn5");
            this.dataGridViewCalendarColumn5.Name = "dataGridViewCalendarColumn5";
            this.dataGridViewCalendarColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCalendarColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewCalendarColumn5.TimeOnly = false;
            // 
            // dataGridViewCalendarColumn6
            // 
            this.dataGridViewCalendarColumn6.CellFormat = null;
            resources.ApplyResources(this.dataGridViewCalendarColumn6, "dataGridViewCalendarColumn6");
            this.dataGridViewCalendarColumn6.Name = "dataGridViewCalendarColumn6";
            this.dataGridViewCalendarColumn6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCalendarColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewCalendarColumn6.TimeOnly = false;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dataGridViewTextBoxColumn5, "dataGridViewTextBoxColumn5");
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            // 
            // ScheduleBindingSource
            // 
            this.ScheduleBindingSource.DataSource = typeof(LanneDex.CrossFire.Common.Objects.ScheduleItem);
            // 
            // ScheduleEditControl
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.TabControl);
            this.Name = "ScheduleEditControl";
            this.ScheduleHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.ScheduleErrorProvider)).EndInit();
            this.intervalsTabPage.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.gbxDayTimeIntervals.ResumeLayout(false);
            this.gbxDayTimeIntervals.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.daysDataGridView)).EndInit();
            this.daysToolStrip.ResumeLayout(false);
            this.daysToolStrip.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.gbxDoNotActivateTimeIntervals.ResumeLayout(false);
            this.gbxDoNotActivateTimeIntervals.PerformLayout();
            this.doNotActivateToolStrip.ResumeLayout(false);
            this.doNotActivateToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.doNotActivateDataGridView)).EndInit();
            this.gbxHolidayTimeIntervals.ResumeLayout(false);
            this.holidaysToolStrip.ResumeLayout(false);
            this.holidaysToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.activateSchedOnlyDataGridView)).EndInit();
            this.TabControl.ResumeLayout(false);
            this.tabPageGroups.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ScheduleBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ErrorProvider ScheduleErrorProvider;
        private System.Windows.Forms.HelpProvider ScheduleHelpProvider;
        private System.Windows.Forms.TabPage intervalsTabPage;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBox1;
        private System.Windows.Forms.Label labelWarningMessage;
        private System.Windows.Forms.Button previewActivationTimesButton;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox gbxDayTimeIntervals;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView daysDataGridView;
        private System.Windows.Forms.DataGridViewCheckBoxColumn moColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn tuColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn weColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn thColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn frColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn saColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn suColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Padding1;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewCalendarColumn scheduleStartTime;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewCalendarColumn scheduleEndTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn duration;
        private System.Windows.Forms.ToolStrip daysToolStrip;
        private System.Windows.Forms.ToolStripButton addDaysToolStripButton;
        private System.Windows.Forms.ToolStripButton removeDaysToolStripButton;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.GroupBox gbxDoNotActivateTimeIntervals;
        private System.Windows.Forms.ToolStrip doNotActivateToolStrip;
        private System.Windows.Forms.ToolStripButton doNotActivateAddHolidayToolStripButton;
        private System.Windows.Forms.ToolStripButton doNotActivateRemoveHolidayToolStripButton;
        private System.Windows.Forms.ToolStripButton doNotActivateAddRemainingToolStripButton;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView doNotActivateDataGridView;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn dnaHolidayGroupName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dnaPadding;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewCalendarColumn dnaScheduleStartTime;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewCalendarColumn dnaScheduleEndTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn dnaDuration;
        private System.Windows.Forms.GroupBox gbxHolidayTimeIntervals;
        private System.Windows.Forms.ToolStrip holidaysToolStrip;
        private System.Windows.Forms.ToolStripButton aoAddHolidaysToolStripButton;
        private System.Windows.Forms.ToolStripButton activateSchedOnlyRemoveHolidayToolStripButton;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView activateSchedOnlyDataGridView;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn aoHolidayGroupName;
        private System.Windows.Forms.DataGridViewTextBoxColumn aoPadding;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewCalendarColumn aoScheduleStartTime;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewCalendarColumn aoScheduleEndTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn aoDuration;
        private System.Windows.Forms.TabControl TabControl;
        private System.Windows.Forms.TabPage tabPageGroups;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxGroups;
        private System.Windows.Forms.ToolTip ScheduleToolTip;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn5;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn6;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn7;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn1;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewCalendarColumn dataGridViewCalendarColumn1;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewCalendarColumn dataGridViewCalendarColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewCalendarColumn dataGridViewCalendarColumn3;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewCalendarColumn dataGridViewCalendarColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewCalendarColumn dataGridViewCalendarColumn5;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewCalendarColumn dataGridViewCalendarColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.BindingSource ScheduleBindingSource;
    }
}
