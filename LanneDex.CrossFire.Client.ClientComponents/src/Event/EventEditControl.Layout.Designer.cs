namespace LanneDex.CrossFire.Client.ClientComponents.Event
{
    partial class EventEditControl
    {
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventEditControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.TabControl = new System.Windows.Forms.TabControl();
            this.GeneralPage = new System.Windows.Forms.TabPage();
            this.groupBoxDialup = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.radioButtonActivationAndDeactivation = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
            this.radioButtonActivationOnly = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
            this.radioButtonNever = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
            this.groupBoxController = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.controllerSelectionControl = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.EventBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label15 = new System.Windows.Forms.Label();
            this.groupBox6 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.label19 = new System.Windows.Forms.Label();
            this.selectionControl3 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.gbTiming = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.tbMinActHour = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.tbDelayHour = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.tbMinActMin = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.tbDelayMin = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tbMinActivationTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.tbActivationDelay = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.tbMinActSec = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tbDelaySec = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.selectionControlTZ = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.labelInTZ = new System.Windows.Forms.Label();
            this.selectionControlArmSched = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.selectionControlActSchedule = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gbPriority = new System.Windows.Forms.GroupBox();
            this.comboPriority = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.textBoxPriority = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.gbDefaultState = new System.Windows.Forms.GroupBox();
            this.cbArmed = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.PageOptions = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxLogCausesToJournal = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkBoxRemainSilent = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkBoxAckOperatorCantClear = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkBoxRequireAckAgain = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkBoxAllowClearWhileActive = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkBoxClearRequiresMessage = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkBoxRequireClear = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.cbAllowAck = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.cbClearEvent = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.cbReqLogMsg = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.cbRequireAck = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.cbSendToJournal = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.breakthrough = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.cbAnnunciate = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.tabPageOverdue = new System.Windows.Forms.TabPage();
            this.groupBox7 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.numericUpDownUnClearedSecs = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.label25 = new System.Windows.Forms.Label();
            this.numericUpDownUnClearedMins = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.selectionControlClearingEvent = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.numericUpDownUnClearedHrs = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.textBoxUnClearedTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tbUnAckSecs = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.tbUnAckMins = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.selectionCtrlEvent = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.tbUnAckHours = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelUnackedTime = new System.Windows.Forms.Label();
            this.tbUnAckTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.MessagesPage = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.textBox1 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tbDeactivatedMessage = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.tbActivatedMessage = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.tabAction = new System.Windows.Forms.TabPage();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.labelAssessLayout = new System.Windows.Forms.Label();
            this.groupBoxAssessmentParameters = new System.Windows.Forms.GroupBox();
            this.toolStripAssessParameters = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRemove = new System.Windows.Forms.ToolStripButton();
            this.dgvEventAssessParameters = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.selectionControlAssessLayout = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.tabPagePredefinedMessages = new System.Windows.Forms.TabPage();
            this.groupBox8 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.dataGridMessages = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.msgLinkColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.msgLinkColumnIsGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.msgLinkColumnWhenAcking = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.msgLinkColumnWhenClearing = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.toolStripMessages = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAddMessage = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRemoveMessage = new System.Windows.Forms.ToolStripButton();
            this.GroupsPage = new System.Windows.Forms.TabPage();
            this.groupBoxGroups = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.udfTab = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableUdfEditors = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TableLayoutControl();
            this.EventErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.EventHelpProvider = new System.Windows.Forms.HelpProvider();
            this.EventToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.selectionColumnMessage = new LanneDex.CrossFire.Common.Shared.SelectionColumn();
            this.TabControl.SuspendLayout();
            this.GeneralPage.SuspendLayout();
            this.groupBoxDialup.SuspendLayout();
            this.groupBoxController.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EventBindingSource)).BeginInit();
            this.groupBox6.SuspendLayout();
            this.gbTiming.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbMinActHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDelayHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMinActMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDelayMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMinActSec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDelaySec)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.gbPriority.SuspendLayout();
            this.gbDefaultState.SuspendLayout();
            this.PageOptions.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPageOverdue.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUnClearedSecs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUnClearedMins)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUnClearedHrs)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbUnAckSecs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbUnAckMins)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbUnAckHours)).BeginInit();
            this.MessagesPage.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBoxAssessmentParameters.SuspendLayout();
            this.toolStripAssessParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEventAssessParameters)).BeginInit();
            this.tabPagePredefinedMessages.SuspendLayout();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridMessages)).BeginInit();
            this.toolStripMessages.SuspendLayout();
            this.GroupsPage.SuspendLayout();
            this.udfTab.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EventErrorProvider)).BeginInit();
            this.SuspendLayout();

            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.GeneralPage);
            this.TabControl.Controls.Add(this.PageOptions);
            this.TabControl.Controls.Add(this.tabPageOverdue);
            this.TabControl.Controls.Add(this.MessagesPage);
            this.TabControl.Controls.Add(this.tabAction);
            this.TabControl.Controls.Add(this.tabPage1);
            this.TabControl.Controls.Add(this.tabPagePredefinedMessages);
            this.TabControl.Controls.Add(this.GroupsPage);
            this.TabControl.Controls.Add(this.udfTab);      
            resources.ApplyResources(this.TabControl, "TabControl");
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedIndex = 0;
            this.EventHelpProvider.SetShowHelp(this.TabControl, ((bool)(resources.GetObject("TabControl.ShowHelp"))));
            this.TabControl.SelectedIndexChanged += new System.EventHandler(this.TabControl_SelectedIndexChanged);
            // 
            // GeneralPage
            // 
            this.GeneralPage.Controls.Add(this.groupBoxDialup);
            this.GeneralPage.Controls.Add(this.groupBoxController);
            this.GeneralPage.Controls.Add(this.groupBox6);
            this.GeneralPage.Controls.Add(this.gbTiming);
            this.GeneralPage.Controls.Add(this.groupBox3);
            this.GeneralPage.Controls.Add(this.gbPriority);
            this.GeneralPage.Controls.Add(this.gbDefaultState);
            resources.ApplyResources(this.GeneralPage, "GeneralPage");
            this.GeneralPage.Name = "GeneralPage";
            this.EventHelpProvider.SetShowHelp(this.GeneralPage, ((bool)(resources.GetObject("GeneralPage.ShowHelp"))));
            this.GeneralPage.UseVisualStyleBackColor = true;
            // 
            // groupBoxDialup
            // 
            this.groupBoxDialup.Controls.Add(this.radioButtonActivationAndDeactivation);
            this.groupBoxDialup.Controls.Add(this.radioButtonActivationOnly);
            this.groupBoxDialup.Controls.Add(this.radioButtonNever);
            this.groupBoxDialup.ExtValue = ((long)(0));
            resources.ApplyResources(this.groupBoxDialup, "groupBoxDialup");
            this.groupBoxDialup.Name = "groupBoxDialup";
            this.groupBoxDialup.TabStop = false;
            // 
            // radioButtonActivationAndDeactivation
            // 
            resources.ApplyResources(this.radioButtonActivationAndDeactivation, "radioButtonActivationAndDeactivation");
            this.radioButtonActivationAndDeactivation.Name = "radioButtonActivationAndDeactivation";
            this.radioButtonActivationAndDeactivation.UseVisualStyleBackColor = true;
            // 
            // radioButtonActivationOnly
            // 
            resources.ApplyResources(this.radioButtonActivationOnly, "radioButtonActivationOnly");
            this.radioButtonActivationOnly.Name = "radioButtonActivationOnly";
            this.radioButtonActivationOnly.TabStop = true;
            this.radioButtonActivationOnly.UseVisualStyleBackColor = true;
            // 
            // radioButtonNever
            // 
            this.radioButtonNever.Checked = true;
            resources.ApplyResources(this.radioButtonNever, "radioButtonNever");
            this.radioButtonNever.Name = "radioButtonNever";
            this.radioButtonNever.TabStop = true;
            this.radioButtonNever.UseVisualStyleBackColor = true;
            // 
            // groupBoxController
            // 
            this.groupBoxController.Controls.Add(this.controllerSelectionControl);
            this.groupBoxController.Controls.Add(this.label15);
            this.groupBoxController.ExtValue = ((long)(0));
            resources.ApplyResources(this.groupBoxController, "groupBoxController");
            this.groupBoxController.Name = "groupBoxController";
            this.EventHelpProvider.SetShowHelp(this.groupBoxController, ((bool)(resources.GetObject("groupBoxController.ShowHelp"))));
            this.groupBoxController.TabStop = false;
            // 
            // controllerSelectionControl
            // 
            this.controllerSelectionControl.ClientComp = null;
            this.controllerSelectionControl.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.EventBindingSource, "ControllerObjectKey", true));
            this.controllerSelectionControl.DisableNewOption = true;
            this.controllerSelectionControl.EnableGroupToolbar = true;
            this.controllerSelectionControl.GlobalOnlyOverride = false;
            this.controllerSelectionControl.GroupsEnabled = false;
            this.controllerSelectionControl.GroupWhereClause = null;
            this.controllerSelectionControl.Info = null;
            resources.ApplyResources(this.controllerSelectionControl, "controllerSelectionControl");
            this.controllerSelectionControl.Name = "controllerSelectionControl";
            this.controllerSelectionControl.ObjectCountThreshold = 2500;
            this.controllerSelectionControl.ObjectsEnabled = true;
            this.controllerSelectionControl.ReadOnly = false;
            this.controllerSelectionControl.SelectionColumns = null;
            this.EventHelpProvider.SetShowHelp(this.controllerSelectionControl, ((bool)(resources.GetObject("controllerSelectionControl.ShowHelp"))));
            this.controllerSelectionControl.StaticDisplayList = null;
            this.controllerSelectionControl.ValidPropertyList = new string[0];
            // 
            // EventBindingSource
            // 
            this.EventBindingSource.DataSource = typeof(LanneDex.CrossFire.Common.Objects.XFEvent);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            this.EventHelpProvider.SetShowHelp(this.label15, ((bool)(resources.GetObject("label15.ShowHelp"))));
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label19);
            this.groupBox6.Controls.Add(this.selectionControl3);
            this.groupBox6.ExtValue = ((long)(0));
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.EventHelpProvider.SetShowHelp(this.groupBox6, ((bool)(resources.GetObject("groupBox6.ShowHelp"))));
            this.groupBox6.TabStop = false;
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            this.EventHelpProvider.SetShowHelp(this.label19, ((bool)(resources.GetObject("label19.ShowHelp"))));
            // 
            // selectionControl3
            // 
            this.selectionControl3.ClientComp = null;
            this.selectionControl3.DisableNewOption = false;
            this.selectionControl3.EnableGroupToolbar = true;
            this.selectionControl3.GlobalOnlyOverride = false;
            this.selectionControl3.GroupsEnabled = false;
            this.selectionControl3.Info = null;
            resources.ApplyResources(this.selectionControl3, "selectionControl3");
            this.selectionControl3.Name = "selectionControl3";
            this.selectionControl3.ObjectCountThreshold = 2500;
            this.selectionControl3.ObjectsEnabled = true;
            this.selectionControl3.ReadOnly = false;
            this.selectionControl3.SelectionColumns = null;
            this.EventHelpProvider.SetShowHelp(this.selectionControl3, ((bool)(resources.GetObject("selectionControl3.ShowHelp"))));
            this.selectionControl3.StaticDisplayList = null;
            this.selectionControl3.ValidPropertyList = new string[0];
            // 
            // gbTiming
            // 
            this.gbTiming.Controls.Add(this.label18);
            this.gbTiming.Controls.Add(this.label17);
            this.gbTiming.Controls.Add(this.tbMinActHour);
            this.gbTiming.Controls.Add(this.tbDelayHour);
            this.gbTiming.Controls.Add(this.tbMinActMin);
            this.gbTiming.Controls.Add(this.tbDelayMin);
            this.gbTiming.Controls.Add(this.label12);
            this.gbTiming.Controls.Add(this.label9);
            this.gbTiming.Controls.Add(this.tbMinActivationTime);
            this.gbTiming.Controls.Add(this.tbActivationDelay);
            this.gbTiming.Controls.Add(this.tbMinActSec);
            this.gbTiming.Controls.Add(this.label11);
            this.gbTiming.Controls.Add(this.label10);
            this.gbTiming.Controls.Add(this.tbDelaySec);
            this.gbTiming.Controls.Add(this.label8);
            this.gbTiming.Controls.Add(this.label7);
            resources.ApplyResources(this.gbTiming, "gbTiming");
            this.gbTiming.Name = "gbTiming";
            this.EventHelpProvider.SetShowHelp(this.gbTiming, ((bool)(resources.GetObject("gbTiming.ShowHelp"))));
            this.gbTiming.TabStop = false;
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            this.EventHelpProvider.SetShowHelp(this.label18, ((bool)(resources.GetObject("label18.ShowHelp"))));
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            this.EventHelpProvider.SetShowHelp(this.label17, ((bool)(resources.GetObject("label17.ShowHelp"))));
            // 
            // tbMinActHour
            // 
            this.tbMinActHour.ControlChanged = true;
            resources.ApplyResources(this.tbMinActHour, "tbMinActHour");
            this.tbMinActHour.Maximum = new decimal(new int[] {
            int.MaxValue,
            0,
            0,
            0});
            this.tbMinActHour.Minimum = new decimal(new int[] {
            int.MinValue,
            0,
            0,
            int.MinValue});
            this.tbMinActHour.Name = "tbMinActHour";
            this.EventHelpProvider.SetShowHelp(this.tbMinActHour, ((bool)(resources.GetObject("tbMinActHour.ShowHelp"))));
            // 
            // tbDelayHour
            // 
            this.tbDelayHour.ControlChanged = true;
            resources.ApplyResources(this.tbDelayHour, "tbDelayHour");
            this.tbDelayHour.Maximum = new decimal(new int[] {
            int.MaxValue,
            0,
            0,
            0});
            this.tbDelayHour.Minimum = new decimal(new int[] {
            int.MinValue,
            0,
            0,
            int.MinValue});
            this.tbDelayHour.Name = "tbDelayHour";
            this.EventHelpProvider.SetShowHelp(this.tbDelayHour, ((bool)(resources.GetObject("tbDelayHour.ShowHelp"))));
            // 
            // tbMinActMin
            // 
            this.tbMinActMin.ControlChanged = true;
            resources.ApplyResources(this.tbMinActMin, "tbMinActMin");
            this.tbMinActMin.Maximum = new decimal(new int[] {
            int.MaxValue,
            0,
            0,
            0});
            this.tbMinActMin.Minimum = new decimal(new int[] {
            int.MinValue,
            0,
            0,
            int.MinValue});
            this.tbMinActMin.Name = "tbMinActMin";
            this.EventHelpProvider.SetShowHelp(this.tbMinActMin, ((bool)(resources.GetObject("tbMinActMin.ShowHelp"))));
            // 
            // tbDelayMin
            // 
            this.tbDelayMin.ControlChanged = true;
            resources.ApplyResources(this.tbDelayMin, "tbDelayMin");
            this.tbDelayMin.Maximum = new decimal(new int[] {
            int.MaxValue,
            0,
            0,
            0});
            this.tbDelayMin.Minimum = new decimal(new int[] {
            int.MinValue,
            0,
            0,
            int.MinValue});
            this.tbDelayMin.Name = "tbDelayMin";
            this.EventHelpProvider.SetShowHelp(this.tbDelayMin, ((bool)(resources.GetObject("tbDelayMin.ShowHelp"))));
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            this.EventHelpProvider.SetShowHelp(this.label12, ((bool)(resources.GetObject("label12.ShowHelp"))));
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            this.EventHelpProvider.SetShowHelp(this.label9, ((bool)(resources.GetObject("label9.ShowHelp"))));
            // 
            // tbMinActivationTime
            // 
            this.tbMinActivationTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.EventBindingSource, "MinActiveTime", true));
            resources.ApplyResources(this.tbMinActivationTime, "tbMinActivationTime");
            this.tbMinActivationTime.Name = "tbMinActivationTime";
            this.EventHelpProvider.SetShowHelp(this.tbMinActivationTime, ((bool)(resources.GetObject("tbMinActivationTime.ShowHelp"))));
            this.tbMinActivationTime.TabStop = false;
            // 
            // tbActivationDelay
            // 
            this.tbActivationDelay.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.EventBindingSource, "ActivationDelay", true));
            resources.ApplyResources(this.tbActivationDelay, "tbActivationDelay");
            this.tbActivationDelay.Name = "tbActivationDelay";
            this.EventHelpProvider.SetShowHelp(this.tbActivationDelay, ((bool)(resources.GetObject("tbActivationDelay.ShowHelp"))));
            this.tbActivationDelay.TabStop = false;
            // 
            // tbMinActSec
            // 
            this.tbMinActSec.ControlChanged = true;
            resources.ApplyResources(this.tbMinActSec, "tbMinActSec");
            this.tbMinActSec.Maximum = new decimal(new int[] {
            int.MaxValue,
            0,
            0,
            0});
            this.tbMinActSec.Minimum = new decimal(new int[] {
            int.MinValue,
            0,
            0,
            int.MinValue});
            this.tbMinActSec.Name = "tbMinActSec";
            this.EventHelpProvider.SetShowHelp(this.tbMinActSec, ((bool)(resources.GetObject("tbMinActSec.ShowHelp"))));
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            this.EventHelpProvider.SetShowHelp(this.label11, ((bool)(resources.GetObject("label11.ShowHelp"))));
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            this.EventHelpProvider.SetShowHelp(this.label10, ((bool)(resources.GetObject("label10.ShowHelp"))));
            // 
            // tbDelaySec
            // 
            this.tbDelaySec.ControlChanged = true;
            resources.ApplyResources(this.tbDelaySec, "tbDelaySec");
            this.tbDelaySec.Maximum = new decimal(new int[] {
            int.MaxValue,
            0,
            0,
            0});
            this.tbDelaySec.Minimum = new decimal(new int[] {
            int.MinValue,
            0,
            0,
            int.MinValue});
            this.tbDelaySec.Name = "tbDelaySec";
            this.EventHelpProvider.SetShowHelp(this.tbDelaySec, ((bool)(resources.GetObject("tbDelaySec.ShowHelp"))));
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            this.EventHelpProvider.SetShowHelp(this.label8, ((bool)(resources.GetObject("label8.ShowHelp"))));
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.EventHelpProvider.SetShowHelp(this.label7, ((bool)(resources.GetObject("label7.ShowHelp"))));
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.selectionControlTZ);
            this.groupBox3.Controls.Add(this.labelInTZ);
            this.groupBox3.Controls.Add(this.selectionControlArmSched);
            this.groupBox3.Controls.Add(this.selectionControlActSchedule);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.EventHelpProvider.SetShowHelp(this.groupBox3, ((bool)(resources.GetObject("groupBox3.ShowHelp"))));
            this.groupBox3.TabStop = false;
            // 
            // selectionControlTZ
            // 
            this.selectionControlTZ.ClientComp = null;
            this.selectionControlTZ.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.EventBindingSource, "TimeZoneObjectKey", true));
            this.selectionControlTZ.DisableNewOption = false;
            this.selectionControlTZ.EnableGroupToolbar = true;
            this.selectionControlTZ.GlobalOnlyOverride = false;
            this.selectionControlTZ.GroupsEnabled = false;
            this.selectionControlTZ.GroupWhereClause = null;
            this.selectionControlTZ.Info = null;
            resources.ApplyResources(this.selectionControlTZ, "selectionControlTZ");
            this.selectionControlTZ.Name = "selectionControlTZ";
            this.selectionControlTZ.ObjectCountThreshold = 2500;
            this.selectionControlTZ.ObjectsEnabled = true;
            this.selectionControlTZ.ReadOnly = false;
            this.selectionControlTZ.SelectionColumns = null;
            this.EventHelpProvider.SetShowHelp(this.selectionControlTZ, ((bool)(resources.GetObject("selectionControlTZ.ShowHelp"))));
            this.selectionControlTZ.StaticDisplayList = null;
            this.selectionControlTZ.ValidPropertyList = new string[0];
            this.selectionControlTZ.WhereClause = "";
            // 
            // labelInTZ
            // 
            resources.ApplyResources(this.labelInTZ, "labelInTZ");
            this.labelInTZ.Name = "labelInTZ";
            this.EventHelpProvider.SetShowHelp(this.labelInTZ, ((bool)(resources.GetObject("labelInTZ.ShowHelp"))));
            // 
            // selectionControlArmSched
            // 
            this.selectionControlArmSched.ClientComp = null;
            this.selectionControlArmSched.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.EventBindingSource, "ArmScheduleKey", true));
            this.selectionControlArmSched.DisableNewOption = false;
            this.selectionControlArmSched.EnableGroupToolbar = true;
            this.selectionControlArmSched.GlobalOnlyOverride = false;
            this.selectionControlArmSched.GroupsEnabled = false;
            this.selectionControlArmSched.GroupWhereClause = null;
            this.selectionControlArmSched.Info = null;
            resources.ApplyResources(this.selectionControlArmSched, "selectionControlArmSched");
            this.selectionControlArmSched.Name = "selectionControlArmSched";
            this.selectionControlArmSched.ObjectCountThreshold = 2500;
            this.selectionControlArmSched.ObjectsEnabled = true;
            this.selectionControlArmSched.ReadOnly = false;
            this.selectionControlArmSched.SelectionColumns = null;
            this.EventHelpProvider.SetShowHelp(this.selectionControlArmSched, ((bool)(resources.GetObject("selectionControlArmSched.ShowHelp"))));
            this.selectionControlArmSched.StaticDisplayList = null;
            this.selectionControlArmSched.ValidPropertyList = new string[0];
            // 
            // selectionControlActSchedule
            // 
            this.selectionControlActSchedule.ClientComp = null;
            this.selectionControlActSchedule.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.EventBindingSource, "ActiveScheduleKey", true));
            this.selectionControlActSchedule.DisableNewOption = false;
            this.selectionControlActSchedule.EnableGroupToolbar = true;
            this.selectionControlActSchedule.GlobalOnlyOverride = false;
            this.selectionControlActSchedule.GroupsEnabled = false;
            this.selectionControlActSchedule.GroupWhereClause = null;
            this.selectionControlActSchedule.Info = null;
            resources.ApplyResources(this.selectionControlActSchedule, "selectionControlActSchedule");
            this.selectionControlActSchedule.Name = "selectionControlActSchedule";
            this.selectionControlActSchedule.ObjectCountThreshold = 2500;
            this.selectionControlActSchedule.ObjectsEnabled = true;
            this.selectionControlActSchedule.ReadOnly = false;
            this.selectionControlActSchedule.SelectionColumns = null;
            this.EventHelpProvider.SetShowHelp(this.selectionControlActSchedule, ((bool)(resources.GetObject("selectionControlActSchedule.ShowHelp"))));
            this.selectionControlActSchedule.StaticDisplayList = null;
            this.selectionControlActSchedule.ValidPropertyList = new string[0];
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.EventHelpProvider.SetShowHelp(this.label6, ((bool)(resources.GetObject("label6.ShowHelp"))));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.EventHelpProvider.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            // 
            // gbPriority
            // 
            this.gbPriority.Controls.Add(this.comboPriority);
            this.gbPriority.Controls.Add(this.textBoxPriority);
            resources.ApplyResources(this.gbPriority, "gbPriority");
            this.gbPriority.Name = "gbPriority";
            this.EventHelpProvider.SetShowHelp(this.gbPriority, ((bool)(resources.GetObject("gbPriority.ShowHelp"))));
            this.gbPriority.TabStop = false;
            // 
            // comboPriority
            // 
            this.comboPriority.AutoSetDropDownWidth = true;
            this.comboPriority.DeferLoadofEnumeratedTypes = false;
            this.comboPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPriority.FormattingEnabled = true;
            resources.ApplyResources(this.comboPriority, "comboPriority");
            this.comboPriority.Name = "comboPriority";
            this.comboPriority.ProgressiveType = false;
            this.EventHelpProvider.SetShowHelp(this.comboPriority, ((bool)(resources.GetObject("comboPriority.ShowHelp"))));
            // 
            // textBoxPriority
            // 
            this.textBoxPriority.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.EventBindingSource, "Priority", true));
            resources.ApplyResources(this.textBoxPriority, "textBoxPriority");
            this.textBoxPriority.Name = "textBoxPriority";
            this.EventHelpProvider.SetShowHelp(this.textBoxPriority, ((bool)(resources.GetObject("textBoxPriority.ShowHelp"))));
            // 
            // gbDefaultState
            // 
            this.gbDefaultState.Controls.Add(this.cbArmed);
            resources.ApplyResources(this.gbDefaultState, "gbDefaultState");
            this.gbDefaultState.Name = "gbDefaultState";
            this.EventHelpProvider.SetShowHelp(this.gbDefaultState, ((bool)(resources.GetObject("gbDefaultState.ShowHelp"))));
            this.gbDefaultState.TabStop = false;
            // 
            // cbArmed
            // 
            this.cbArmed.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.EventBindingSource, "ArmedDefault", true));
            resources.ApplyResources(this.cbArmed, "cbArmed");
            this.cbArmed.Name = "cbArmed";
            this.cbArmed.ReadOnlyProperty = false;
            this.EventHelpProvider.SetShowHelp(this.cbArmed, ((bool)(resources.GetObject("cbArmed.ShowHelp"))));
            // 
            // PageOptions
            // 
            this.PageOptions.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.PageOptions, "PageOptions");
            this.PageOptions.Name = "PageOptions";
            this.EventHelpProvider.SetShowHelp(this.PageOptions, ((bool)(resources.GetObject("PageOptions.ShowHelp"))));
            this.PageOptions.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBoxLogCausesToJournal);
            this.groupBox1.Controls.Add(this.checkBoxRemainSilent);
            this.groupBox1.Controls.Add(this.checkBoxAckOperatorCantClear);
            this.groupBox1.Controls.Add(this.checkBoxRequireAckAgain);
            this.groupBox1.Controls.Add(this.checkBoxAllowClearWhileActive);
            this.groupBox1.Controls.Add(this.checkBoxClearRequiresMessage);
            this.groupBox1.Controls.Add(this.checkBoxRequireClear);
            this.groupBox1.Controls.Add(this.cbAllowAck);
            this.groupBox1.Controls.Add(this.cbClearEvent);
            this.groupBox1.Controls.Add(this.cbReqLogMsg);
            this.groupBox1.Controls.Add(this.cbRequireAck);
            this.groupBox1.Controls.Add(this.cbSendToJournal);
            this.groupBox1.Controls.Add(this.breakthrough);
            this.groupBox1.Controls.Add(this.cbAnnunciate);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.EventHelpProvider.SetShowHelp(this.groupBox1, ((bool)(resources.GetObject("groupBox1.ShowHelp"))));
            this.groupBox1.TabStop = false;
            // 
            // checkBoxLogCausesToJournal
            // 
            this.checkBoxLogCausesToJournal.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.EventBindingSource, "LogAllCausesToJournal", true));
            resources.ApplyResources(this.checkBoxLogCausesToJournal, "checkBoxLogCausesToJournal");
            this.checkBoxLogCausesToJournal.Name = "checkBoxLogCausesToJournal";
            this.checkBoxLogCausesToJournal.ReadOnlyProperty = false;
            this.EventHelpProvider.SetShowHelp(this.checkBoxLogCausesToJournal, ((bool)(resources.GetObject("checkBoxLogCausesToJournal.ShowHelp"))));
            this.EventToolTip.SetToolTip(this.checkBoxLogCausesToJournal, resources.GetString("checkBoxLogCausesToJournal.ToolTip"));
            // 
            // checkBoxRemainSilent
            // 
            this.checkBoxRemainSilent.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.EventBindingSource, "RemainSilent", true));
            resources.ApplyResources(this.checkBoxRemainSilent, "checkBoxRemainSilent");
            this.checkBoxRemainSilent.Name = "checkBoxRemainSilent";
            this.checkBoxRemainSilent.ReadOnlyProperty = false;
            this.EventHelpProvider.SetShowHelp(this.checkBoxRemainSilent, ((bool)(resources.GetObject("checkBoxRemainSilent.ShowHelp"))));
            this.checkBoxRemainSilent.UseVisualStyleBackColor = true;
            // 
            // checkBoxAckOperatorCantClear
            // 
            this.checkBoxAckOperatorCantClear.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.EventBindingSource, "AckOperatorCannotClear", true));
            resources.ApplyResources(this.checkBoxAckOperatorCantClear, "checkBoxAckOperatorCantClear");
            this.checkBoxAckOperatorCantClear.Name = "checkBoxAckOperatorCantClear";
            this.checkBoxAckOperatorCantClear.ReadOnlyProperty = false;
            this.EventHelpProvider.SetShowHelp(this.checkBoxAckOperatorCantClear, ((bool)(resources.GetObject("checkBoxAckOperatorCantClear.ShowHelp"))));
            this.checkBoxAckOperatorCantClear.UseVisualStyleBackColor = true;
            // 
            // checkBoxRequireAckAgain
            // 
            this.checkBoxRequireAckAgain.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.EventBindingSource, "RequireAckOnReactivation", true));
            resources.ApplyResources(this.checkBoxRequireAckAgain, "checkBoxRequireAckAgain");
            this.checkBoxRequireAckAgain.Name = "checkBoxRequireAckAgain";
            this.checkBoxRequireAckAgain.ReadOnlyProperty = false;
            this.EventHelpProvider.SetShowHelp(this.checkBoxRequireAckAgain, ((bool)(resources.GetObject("checkBoxRequireAckAgain.ShowHelp"))));
            this.checkBoxRequireAckAgain.UseVisualStyleBackColor = true;
            // 
            // checkBoxAllowClearWhileActive
            // 
            this.checkBoxAllowClearWhileActive.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.EventBindingSource, "AllowClearWhileActive", true));
            resources.ApplyResources(this.checkBoxAllowClearWhileActive, "checkBoxAllowClearWhileActive");
            this.checkBoxAllowClearWhileActive.Name = "checkBoxAllowClearWhileActive";
            this.checkBoxAllowClearWhileActive.ReadOnlyProperty = false;
            this.EventHelpProvider.SetShowHelp(this.checkBoxAllowClearWhileActive, ((bool)(resources.GetObject("checkBoxAllowClearWhileActive.ShowHelp"))));
            // 
            // checkBoxClearRequiresMessage
            // 
            this.checkBoxClearRequiresMessage.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.EventBindingSource, "MessageRequiredWhenCleared", true));
            resources.ApplyResources(this.checkBoxClearRequiresMessage, "checkBoxClearRequiresMessage");
            this.checkBoxClearRequiresMessage.Name = "checkBoxClearRequiresMessage";
            this.checkBoxClearRequiresMessage.ReadOnlyProperty = false;
            this.EventHelpProvider.SetShowHelp(this.checkBoxClearRequiresMessage, ((bool)(resources.GetObject("checkBoxClearRequiresMessage.ShowHelp"))));
            // 
            // checkBoxRequireClear
            // 
            this.checkBoxRequireClear.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.EventBindingSource, "RequireClear", true));
            resources.ApplyResources(this.checkBoxRequireClear, "checkBoxRequireClear");
            this.checkBoxRequireClear.Name = "checkBoxRequireClear";
            this.checkBoxRequireClear.ReadOnlyProperty = false;
            this.EventHelpProvider.SetShowHelp(this.checkBoxRequireClear, ((bool)(resources.GetObject("checkBoxRequireClear.ShowHelp"))));
            // 
            // cbAllowAck
            // 
            this.cbAllowAck.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.EventBindingSource, "AllowAckWhileActive", true));
            resources.ApplyResources(this.cbAllowAck, "cbAllowAck");
            this.cbAllowAck.Name = "cbAllowAck";
            this.cbAllowAck.ReadOnlyProperty = false;
            this.EventHelpProvider.SetShowHelp(this.cbAllowAck, ((bool)(resources.GetObject("cbAllowAck.ShowHelp"))));
            // 
            // cbClearEvent
            // 
            this.cbClearEvent.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.EventBindingSource, "AckAlwaysClears", true));
            resources.ApplyResources(this.cbClearEvent, "cbClearEvent");
            this.cbClearEvent.Name = "cbClearEvent";
            this.cbClearEvent.ReadOnlyProperty = false;
            this.EventHelpProvider.SetShowHelp(this.cbClearEvent, ((bool)(resources.GetObject("cbClearEvent.ShowHelp"))));
            // 
            // cbReqLogMsg
            // 
            this.cbReqLogMsg.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.EventBindingSource, "NeedMsgLog", true));
            resources.ApplyResources(this.cbReqLogMsg, "cbReqLogMsg");
            this.cbReqLogMsg.Name = "cbReqLogMsg";
            this.cbReqLogMsg.ReadOnlyProperty = false;
            this.EventHelpProvider.SetShowHelp(this.cbReqLogMsg, ((bool)(resources.GetObject("cbReqLogMsg.ShowHelp"))));
            // 
            // cbRequireAck
            // 
            this.cbRequireAck.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.EventBindingSource, "RequireAck", true));
            resources.ApplyResources(this.cbRequireAck, "cbRequireAck");
            this.cbRequireAck.Name = "cbRequireAck";
            this.cbRequireAck.ReadOnlyProperty = false;
            this.EventHelpProvider.SetShowHelp(this.cbRequireAck, ((bool)(resources.GetObject("cbRequireAck.ShowHelp"))));
            // 
            // cbSendToJournal
            // 
            this.cbSendToJournal.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.EventBindingSource, "SendToJournal", true));
            resources.ApplyResources(this.cbSendToJournal, "cbSendToJournal");
            this.cbSendToJournal.Name = "cbSendToJournal";
            this.cbSendToJournal.ReadOnlyProperty = false;
            this.EventHelpProvider.SetShowHelp(this.cbSendToJournal, ((bool)(resources.GetObject("cbSendToJournal.ShowHelp"))));
            this.cbSendToJournal.UseVisualStyleBackColor = false;
            this.cbSendToJournal.CheckedChanged += new System.EventHandler(this.cbSendToJournal_CheckedChanged);
            // 
            // breakthrough
            // 
            this.breakthrough.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.EventBindingSource, "EventBreakthrough", true));
            resources.ApplyResources(this.breakthrough, "breakthrough");
            this.breakthrough.Name = "breakthrough";
            this.breakthrough.ReadOnlyProperty = false;
            this.EventHelpProvider.SetShowHelp(this.breakthrough, ((bool)(resources.GetObject("breakthrough.ShowHelp"))));
            // 
            // cbAnnunciate
            // 
            this.cbAnnunciate.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.EventBindingSource, "Annunciate", true));
            resources.ApplyResources(this.cbAnnunciate, "cbAnnunciate");
            this.cbAnnunciate.Name = "cbAnnunciate";
            this.cbAnnunciate.ReadOnlyProperty = false;
            this.EventHelpProvider.SetShowHelp(this.cbAnnunciate, ((bool)(resources.GetObject("cbAnnunciate.ShowHelp"))));
            // 
            // tabPageOverdue
            // 
            this.tabPageOverdue.Controls.Add(this.groupBox7);
            resources.ApplyResources(this.tabPageOverdue, "tabPageOverdue");
            this.tabPageOverdue.Name = "tabPageOverdue";
            this.EventHelpProvider.SetShowHelp(this.tabPageOverdue, ((bool)(resources.GetObject("tabPageOverdue.ShowHelp"))));
            this.tabPageOverdue.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.groupBox10);
            this.groupBox7.Controls.Add(this.groupBox2);
            this.groupBox7.ExtValue = ((long)(0));
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.Name = "groupBox7";
            this.EventHelpProvider.SetShowHelp(this.groupBox7, ((bool)(resources.GetObject("groupBox7.ShowHelp"))));
            this.groupBox7.TabStop = false;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.numericUpDownUnClearedSecs);
            this.groupBox10.Controls.Add(this.label25);
            this.groupBox10.Controls.Add(this.numericUpDownUnClearedMins);
            this.groupBox10.Controls.Add(this.selectionControlClearingEvent);
            this.groupBox10.Controls.Add(this.numericUpDownUnClearedHrs);
            this.groupBox10.Controls.Add(this.label26);
            this.groupBox10.Controls.Add(this.label27);
            this.groupBox10.Controls.Add(this.label28);
            this.groupBox10.Controls.Add(this.label29);
            this.groupBox10.Controls.Add(this.textBoxUnClearedTime);
            resources.ApplyResources(this.groupBox10, "groupBox10");
            this.groupBox10.Name = "groupBox10";
            this.EventHelpProvider.SetShowHelp(this.groupBox10, ((bool)(resources.GetObject("groupBox10.ShowHelp"))));
            this.groupBox10.TabStop = false;
            // 
            // numericUpDownUnClearedSecs
            // 
            this.numericUpDownUnClearedSecs.ControlChanged = true;
            resources.ApplyResources(this.numericUpDownUnClearedSecs, "numericUpDownUnClearedSecs");
            this.numericUpDownUnClearedSecs.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownUnClearedSecs.Minimum = new decimal(new int[] {
            int.MinValue,
            0,
            0,
            int.MinValue});
            this.numericUpDownUnClearedSecs.Name = "numericUpDownUnClearedSecs";
            this.EventHelpProvider.SetShowHelp(this.numericUpDownUnClearedSecs, ((bool)(resources.GetObject("numericUpDownUnClearedSecs.ShowHelp"))));
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            this.EventHelpProvider.SetShowHelp(this.label25, ((bool)(resources.GetObject("label25.ShowHelp"))));
            // 
            // numericUpDownUnClearedMins
            // 
            this.numericUpDownUnClearedMins.ControlChanged = true;
            resources.ApplyResources(this.numericUpDownUnClearedMins, "numericUpDownUnClearedMins");
            this.numericUpDownUnClearedMins.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownUnClearedMins.Minimum = new decimal(new int[] {
            int.MinValue,
            0,
            0,
            int.MinValue});
            this.numericUpDownUnClearedMins.Name = "numericUpDownUnClearedMins";
            this.EventHelpProvider.SetShowHelp(this.numericUpDownUnClearedMins, ((bool)(resources.GetObject("numericUpDownUnClearedMins.ShowHelp"))));
            // 
            // selectionControlClearingEvent
            // 
            this.selectionControlClearingEvent.ClientComp = null;
            this.selectionControlClearingEvent.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.EventBindingSource, "EventIfNotClearedObjectKey", true));
            this.selectionControlClearingEvent.DisableNewOption = false;
            this.selectionControlClearingEvent.EnableGroupToolbar = true;
            this.selectionControlClearingEvent.GlobalOnlyOverride = false;
            this.selectionControlClearingEvent.GroupsEnabled = false;
            this.selectionControlClearingEvent.GroupWhereClause = null;
            this.selectionControlClearingEvent.Info = null;
            resources.ApplyResources(this.selectionControlClearingEvent, "selectionControlClearingEvent");
            this.selectionControlClearingEvent.Name = "selectionControlClearingEvent";
            this.selectionControlClearingEvent.ObjectCountThreshold = 2500;
            this.selectionControlClearingEvent.ObjectsEnabled = true;
            this.selectionControlClearingEvent.ReadOnly = false;
            this.selectionControlClearingEvent.SelectionColumns = null;
            this.EventHelpProvider.SetShowHelp(this.selectionControlClearingEvent, ((bool)(resources.GetObject("selectionControlClearingEvent.ShowHelp"))));
            this.selectionControlClearingEvent.StaticDisplayList = null;
            this.selectionControlClearingEvent.ValidPropertyList = new string[0];
            // 
            // numericUpDownUnClearedHrs
            // 
            this.numericUpDownUnClearedHrs.ControlChanged = true;
            resources.ApplyResources(this.numericUpDownUnClearedHrs, "numericUpDownUnClearedHrs");
            this.numericUpDownUnClearedHrs.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numericUpDownUnClearedHrs.Minimum = new decimal(new int[] {
            int.MinValue,
            0,
            0,
            int.MinValue});
            this.numericUpDownUnClearedHrs.Name = "numericUpDownUnClearedHrs";
            this.EventHelpProvider.SetShowHelp(this.numericUpDownUnClearedHrs, ((bool)(resources.GetObject("numericUpDownUnClearedHrs.ShowHelp"))));
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            this.EventHelpProvider.SetShowHelp(this.label26, ((bool)(resources.GetObject("label26.ShowHelp"))));
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            this.EventHelpProvider.SetShowHelp(this.label27, ((bool)(resources.GetObject("label27.ShowHelp"))));
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            this.EventHelpProvider.SetShowHelp(this.label28, ((bool)(resources.GetObject("label28.ShowHelp"))));
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            this.EventHelpProvider.SetShowHelp(this.label29, ((bool)(resources.GetObject("label29.ShowHelp"))));
            // 
            // textBoxUnClearedTime
            // 
            this.textBoxUnClearedTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.EventBindingSource, "MaxNoClearTime", true));
            resources.ApplyResources(this.textBoxUnClearedTime, "textBoxUnClearedTime");
            this.textBoxUnClearedTime.Name = "textBoxUnClearedTime";
            this.EventHelpProvider.SetShowHelp(this.textBoxUnClearedTime, ((bool)(resources.GetObject("textBoxUnClearedTime.ShowHelp"))));
            this.textBoxUnClearedTime.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tbUnAckSecs);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.tbUnAckMins);
            this.groupBox2.Controls.Add(this.selectionCtrlEvent);
            this.groupBox2.Controls.Add(this.tbUnAckHours);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.labelUnackedTime);
            this.groupBox2.Controls.Add(this.tbUnAckTime);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.EventHelpProvider.SetShowHelp(this.groupBox2, ((bool)(resources.GetObject("groupBox2.ShowHelp"))));
            this.groupBox2.TabStop = false;
            // 
            // tbUnAckSecs
            // 
            this.tbUnAckSecs.ControlChanged = true;
            resources.ApplyResources(this.tbUnAckSecs, "tbUnAckSecs");
            this.tbUnAckSecs.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.tbUnAckSecs.Minimum = new decimal(new int[] {
            int.MinValue,
            0,
            0,
            int.MinValue});
            this.tbUnAckSecs.Name = "tbUnAckSecs";
            this.EventHelpProvider.SetShowHelp(this.tbUnAckSecs, ((bool)(resources.GetObject("tbUnAckSecs.ShowHelp"))));
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            this.EventHelpProvider.SetShowHelp(this.label16, ((bool)(resources.GetObject("label16.ShowHelp"))));
            // 
            // tbUnAckMins
            // 
            this.tbUnAckMins.ControlChanged = true;
            resources.ApplyResources(this.tbUnAckMins, "tbUnAckMins");
            this.tbUnAckMins.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.tbUnAckMins.Minimum = new decimal(new int[] {
            int.MinValue,
            0,
            0,
            int.MinValue});
            this.tbUnAckMins.Name = "tbUnAckMins";
            this.EventHelpProvider.SetShowHelp(this.tbUnAckMins, ((bool)(resources.GetObject("tbUnAckMins.ShowHelp"))));
            // 
            // selectionCtrlEvent
            // 
            this.selectionCtrlEvent.ClientComp = null;
            this.selectionCtrlEvent.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.EventBindingSource, "EventIfNotAckedObjectKey", true));
            this.selectionCtrlEvent.DisableNewOption = false;
            this.selectionCtrlEvent.EnableGroupToolbar = true;
            this.selectionCtrlEvent.GlobalOnlyOverride = false;
            this.selectionCtrlEvent.GroupsEnabled = false;
            this.selectionCtrlEvent.GroupWhereClause = null;
            this.selectionCtrlEvent.Info = null;
            resources.ApplyResources(this.selectionCtrlEvent, "selectionCtrlEvent");
            this.selectionCtrlEvent.Name = "selectionCtrlEvent";
            this.selectionCtrlEvent.ObjectCountThreshold = 2500;
            this.selectionCtrlEvent.ObjectsEnabled = true;
            this.selectionCtrlEvent.ReadOnly = false;
            this.selectionCtrlEvent.SelectionColumns = null;
            this.EventHelpProvider.SetShowHelp(this.selectionCtrlEvent, ((bool)(resources.GetObject("selectionCtrlEvent.ShowHelp"))));
            this.selectionCtrlEvent.StaticDisplayList = null;
            this.selectionCtrlEvent.ValidPropertyList = new string[0];
            // 
            // tbUnAckHours
            // 
            this.tbUnAckHours.ControlChanged = true;
            resources.ApplyResources(this.tbUnAckHours, "tbUnAckHours");
            this.tbUnAckHours.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.tbUnAckHours.Minimum = new decimal(new int[] {
            int.MinValue,
            0,
            0,
            int.MinValue});
            this.tbUnAckHours.Name = "tbUnAckHours";
            this.EventHelpProvider.SetShowHelp(this.tbUnAckHours, ((bool)(resources.GetObject("tbUnAckHours.ShowHelp"))));
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.EventHelpProvider.SetShowHelp(this.label5, ((bool)(resources.GetObject("label5.ShowHelp"))));
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.EventHelpProvider.SetShowHelp(this.label4, ((bool)(resources.GetObject("label4.ShowHelp"))));
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.EventHelpProvider.SetShowHelp(this.label3, ((bool)(resources.GetObject("label3.ShowHelp"))));
            // 
            // labelUnackedTime
            // 
            resources.ApplyResources(this.labelUnackedTime, "labelUnackedTime");
            this.labelUnackedTime.Name = "labelUnackedTime";
            this.EventHelpProvider.SetShowHelp(this.labelUnackedTime, ((bool)(resources.GetObject("labelUnackedTime.ShowHelp"))));
            // 
            // tbUnAckTime
            // 
            this.tbUnAckTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.EventBindingSource, "MaxNoAckTime", true));
            resources.ApplyResources(this.tbUnAckTime, "tbUnAckTime");
            this.tbUnAckTime.Name = "tbUnAckTime";
            this.EventHelpProvider.SetShowHelp(this.tbUnAckTime, ((bool)(resources.GetObject("tbUnAckTime.ShowHelp"))));
            this.tbUnAckTime.TabStop = false;
            // 
            // MessagesPage
            // 
            this.MessagesPage.Controls.Add(this.groupBox5);
            this.MessagesPage.Controls.Add(this.groupBox4);
            resources.ApplyResources(this.MessagesPage, "MessagesPage");
            this.MessagesPage.Name = "MessagesPage";
            this.EventHelpProvider.SetShowHelp(this.MessagesPage, ((bool)(resources.GetObject("MessagesPage.ShowHelp"))));
            this.MessagesPage.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.textBox1);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.EventHelpProvider.SetShowHelp(this.groupBox5, ((bool)(resources.GetObject("groupBox5.ShowHelp"))));
            this.groupBox5.TabStop = false;
            // 
            // textBox1
            // 
            this.textBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.EventBindingSource, "Instructions", true));
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            this.EventHelpProvider.SetShowHelp(this.textBox1, ((bool)(resources.GetObject("textBox1.ShowHelp"))));
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.tbDeactivatedMessage);
            this.groupBox4.Controls.Add(this.tbActivatedMessage);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.label13);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.EventHelpProvider.SetShowHelp(this.groupBox4, ((bool)(resources.GetObject("groupBox4.ShowHelp"))));
            this.groupBox4.TabStop = false;
            // 
            // tbDeactivatedMessage
            // 
            this.tbDeactivatedMessage.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.EventBindingSource, "DeactivateText", true));
            resources.ApplyResources(this.tbDeactivatedMessage, "tbDeactivatedMessage");
            this.tbDeactivatedMessage.Name = "tbDeactivatedMessage";
            this.EventHelpProvider.SetShowHelp(this.tbDeactivatedMessage, ((bool)(resources.GetObject("tbDeactivatedMessage.ShowHelp"))));
            // 
            // tbActivatedMessage
            // 
            this.tbActivatedMessage.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.EventBindingSource, "ActivateText", true));
            resources.ApplyResources(this.tbActivatedMessage, "tbActivatedMessage");
            this.tbActivatedMessage.Name = "tbActivatedMessage";
            this.EventHelpProvider.SetShowHelp(this.tbActivatedMessage, ((bool)(resources.GetObject("tbActivatedMessage.ShowHelp"))));
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            this.EventHelpProvider.SetShowHelp(this.label14, ((bool)(resources.GetObject("label14.ShowHelp"))));
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            this.EventHelpProvider.SetShowHelp(this.label13, ((bool)(resources.GetObject("label13.ShowHelp"))));
            // 
            // tabAction
            // 
            resources.ApplyResources(this.tabAction, "tabAction");
            this.tabAction.Name = "tabAction";
            this.EventHelpProvider.SetShowHelp(this.tabAction, ((bool)(resources.GetObject("tabAction.ShowHelp"))));
            this.tabAction.UseVisualStyleBackColor = true;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.labelAssessLayout);
            this.tabPage1.Controls.Add(this.groupBoxAssessmentParameters);
            this.tabPage1.Controls.Add(this.selectionControlAssessLayout);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.EventHelpProvider.SetShowHelp(this.tabPage1, ((bool)(resources.GetObject("tabPage1.ShowHelp"))));
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // labelAssessLayout
            // 
            resources.ApplyResources(this.labelAssessLayout, "labelAssessLayout");
            this.labelAssessLayout.Name = "labelAssessLayout";
            this.EventHelpProvider.SetShowHelp(this.labelAssessLayout, ((bool)(resources.GetObject("labelAssessLayout.ShowHelp"))));
            // 
            // groupBoxAssessmentParameters
            // 
            this.groupBoxAssessmentParameters.Controls.Add(this.toolStripAssessParameters);
            this.groupBoxAssessmentParameters.Controls.Add(this.dgvEventAssessParameters);
            resources.ApplyResources(this.groupBoxAssessmentParameters, "groupBoxAssessmentParameters");
            this.groupBoxAssessmentParameters.Name = "groupBoxAssessmentParameters";
            this.EventHelpProvider.SetShowHelp(this.groupBoxAssessmentParameters, ((bool)(resources.GetObject("groupBoxAssessmentParameters.ShowHelp"))));
            this.groupBoxAssessmentParameters.TabStop = false;
            // 
            // toolStripAssessParameters
            // 
            this.toolStripAssessParameters.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripAssessParameters.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAdd,
            this.toolStripButtonRemove});
            resources.ApplyResources(this.toolStripAssessParameters, "toolStripAssessParameters");
            this.toolStripAssessParameters.Name = "toolStripAssessParameters";
            this.EventHelpProvider.SetShowHelp(this.toolStripAssessParameters, ((bool)(resources.GetObject("toolStripAssessParameters.ShowHelp"))));
            // 
            // toolStripButtonAdd
            // 
            resources.ApplyResources(this.toolStripButtonAdd, "toolStripButtonAdd");
            this.toolStripButtonAdd.Name = "toolStripButtonAdd";
            // 
            // toolStripButtonRemove
            // 
            resources.ApplyResources(this.toolStripButtonRemove, "toolStripButtonRemove");
            this.toolStripButtonRemove.Name = "toolStripButtonRemove";
            // 
            // dgvEventAssessParameters
            // 
            this.dgvEventAssessParameters.AllowUserToAddRows = false;
            this.dgvEventAssessParameters.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvEventAssessParameters.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvEventAssessParameters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvEventAssessParameters.ControlChanged = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvEventAssessParameters.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dgvEventAssessParameters, "dgvEventAssessParameters");
            this.dgvEventAssessParameters.Name = "dgvEventAssessParameters";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvEventAssessParameters.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.EventHelpProvider.SetShowHelp(this.dgvEventAssessParameters, ((bool)(resources.GetObject("dgvEventAssessParameters.ShowHelp"))));
            // 
            // selectionControlAssessLayout
            // 
            this.selectionControlAssessLayout.ClientComp = null;
            this.selectionControlAssessLayout.DisableNewOption = false;
            this.selectionControlAssessLayout.EnableGroupToolbar = true;
            this.selectionControlAssessLayout.GlobalOnlyOverride = false;
            this.selectionControlAssessLayout.GroupsEnabled = false;
            this.selectionControlAssessLayout.GroupWhereClause = null;
            this.selectionControlAssessLayout.Info = null;
            resources.ApplyResources(this.selectionControlAssessLayout, "selectionControlAssessLayout");
            this.selectionControlAssessLayout.Name = "selectionControlAssessLayout";
            this.selectionControlAssessLayout.ObjectCountThreshold = 2500;
            this.selectionControlAssessLayout.ObjectsEnabled = true;
            this.selectionControlAssessLayout.ReadOnly = false;
            this.selectionControlAssessLayout.SelectionColumns = null;
            this.EventHelpProvider.SetShowHelp(this.selectionControlAssessLayout, ((bool)(resources.GetObject("selectionControlAssessLayout.ShowHelp"))));
            this.selectionControlAssessLayout.StaticDisplayList = null;
            this.selectionControlAssessLayout.ValidPropertyList = new string[0];
            // 
            // tabPagePredefinedMessages
            // 
            this.tabPagePredefinedMessages.Controls.Add(this.groupBox8);
            resources.ApplyResources(this.tabPagePredefinedMessages, "tabPagePredefinedMessages");
            this.tabPagePredefinedMessages.Name = "tabPagePredefinedMessages";
            this.EventHelpProvider.SetShowHelp(this.tabPagePredefinedMessages, ((bool)(resources.GetObject("tabPagePredefinedMessages.ShowHelp"))));
            this.tabPagePredefinedMessages.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.dataGridMessages);
            this.groupBox8.Controls.Add(this.toolStripMessages);
            this.groupBox8.ExtValue = ((long)(0));
            resources.ApplyResources(this.groupBox8, "groupBox8");
            this.groupBox8.Name = "groupBox8";
            this.EventHelpProvider.SetShowHelp(this.groupBox8, ((bool)(resources.GetObject("groupBox8.ShowHelp"))));
            this.groupBox8.TabStop = false;
            // 
            // dataGridMessages
            // 
            this.dataGridMessages.AllowUserToAddRows = false;
            this.dataGridMessages.AllowUserToDeleteRows = false;
            this.dataGridMessages.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridMessages.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.msgLinkColumnName,
            this.msgLinkColumnIsGroup,
            this.msgLinkColumnWhenAcking,
            this.msgLinkColumnWhenClearing});
            this.dataGridMessages.ControlChanged = true;
            resources.ApplyResources(this.dataGridMessages, "dataGridMessages");
            this.dataGridMessages.Name = "dataGridMessages";
            this.EventHelpProvider.SetShowHelp(this.dataGridMessages, ((bool)(resources.GetObject("dataGridMessages.ShowHelp"))));
            this.dataGridMessages.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridMessages_CellContentClick);
            // 
            // msgLinkColumnName
            // 
            resources.ApplyResources(this.msgLinkColumnName, "msgLinkColumnName");
            this.msgLinkColumnName.Name = "msgLinkColumnName";
            this.msgLinkColumnName.ReadOnly = true;
            // 
            // msgLinkColumnIsGroup
            // 
            resources.ApplyResources(this.msgLinkColumnIsGroup, "msgLinkColumnIsGroup");
            this.msgLinkColumnIsGroup.Name = "msgLinkColumnIsGroup";
            this.msgLinkColumnIsGroup.ReadOnly = true;
            // 
            // msgLinkColumnWhenAcking
            // 
            resources.ApplyResources(this.msgLinkColumnWhenAcking, "msgLinkColumnWhenAcking");
            this.msgLinkColumnWhenAcking.Name = "msgLinkColumnWhenAcking";
            // 
            // msgLinkColumnWhenClearing
            // 
            resources.ApplyResources(this.msgLinkColumnWhenClearing, "msgLinkColumnWhenClearing");
            this.msgLinkColumnWhenClearing.Name = "msgLinkColumnWhenClearing";
            this.msgLinkColumnWhenClearing.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.msgLinkColumnWhenClearing.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // toolStripMessages
            // 
            this.toolStripMessages.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripMessages.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAddMessage,
            this.toolStripButtonRemoveMessage});
            resources.ApplyResources(this.toolStripMessages, "toolStripMessages");
            this.toolStripMessages.Name = "toolStripMessages";
            this.EventHelpProvider.SetShowHelp(this.toolStripMessages, ((bool)(resources.GetObject("toolStripMessages.ShowHelp"))));
            // 
            // toolStripButtonAddMessage
            // 
            resources.ApplyResources(this.toolStripButtonAddMessage, "toolStripButtonAddMessage");
            this.toolStripButtonAddMessage.Name = "toolStripButtonAddMessage";
            // 
            // toolStripButtonRemoveMessage
            // 
            resources.ApplyResources(this.toolStripButtonRemoveMessage, "toolStripButtonRemoveMessage");
            this.toolStripButtonRemoveMessage.Name = "toolStripButtonRemoveMessage";
            // 
            // GroupsPage
            // 
            this.GroupsPage.Controls.Add(this.groupBoxGroups);
            resources.ApplyResources(this.GroupsPage, "GroupsPage");
            this.GroupsPage.Name = "GroupsPage";
            this.EventHelpProvider.SetShowHelp(this.GroupsPage, ((bool)(resources.GetObject("GroupsPage.ShowHelp"))));
            this.GroupsPage.UseVisualStyleBackColor = true;
            // 
            // groupBoxGroups
            // 
            this.groupBoxGroups.ExtValue = ((long)(0));
            resources.ApplyResources(this.groupBoxGroups, "groupBoxGroups");
            this.groupBoxGroups.Name = "groupBoxGroups";
            this.EventHelpProvider.SetShowHelp(this.groupBoxGroups, ((bool)(resources.GetObject("groupBoxGroups.ShowHelp"))));
            this.groupBoxGroups.TabStop = false;
            // 
            // udfTab
            // 
            this.udfTab.Controls.Add(this.panel1);
            resources.ApplyResources(this.udfTab, "udfTab");
            this.udfTab.Name = "udfTab";
            this.EventHelpProvider.SetShowHelp(this.udfTab, ((bool)(resources.GetObject("udfTab.ShowHelp"))));
            this.udfTab.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.tableUdfEditors);
            this.panel1.Name = "panel1";
            this.EventHelpProvider.SetShowHelp(this.panel1, ((bool)(resources.GetObject("panel1.ShowHelp"))));
            // 
            // tableUdfEditors
            // 
            resources.ApplyResources(this.tableUdfEditors, "tableUdfEditors");
            this.tableUdfEditors.Name = "tableUdfEditors";
            this.EventHelpProvider.SetShowHelp(this.tableUdfEditors, ((bool)(resources.GetObject("tableUdfEditors.ShowHelp"))));
            // 
            // EventErrorProvider
            // 
            this.EventErrorProvider.ContainerControl = this;
            // 
            // selectionColumnMessage
            // 
            this.selectionColumnMessage.DynamicViewAttribute = null;
            this.selectionColumnMessage.EditControlType = null;
            this.selectionColumnMessage.ForeGroundCOlor = System.Drawing.Color.Empty;
            this.selectionColumnMessage.HeaderFont = null;
            this.selectionColumnMessage.IndexIncrement = 0;
            this.selectionColumnMessage.Name = "";
            this.selectionColumnMessage.ObjectType = null;
            this.selectionColumnMessage.Tag = null;
            this.selectionColumnMessage.WhereArgs = null;
            // 
            // EventEditControl
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.TabControl);
            this.Name = "EventEditControl";
            this.EventHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            resources.ApplyResources(this, "$this");
            this.TabControl.ResumeLayout(false);
            this.GeneralPage.ResumeLayout(false);
            this.groupBoxDialup.ResumeLayout(false);
            this.groupBoxController.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.EventBindingSource)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.gbTiming.ResumeLayout(false);
            this.gbTiming.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbMinActHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDelayHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMinActMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDelayMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMinActSec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDelaySec)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.gbPriority.ResumeLayout(false);
            this.gbPriority.PerformLayout();
            this.gbDefaultState.ResumeLayout(false);
            this.PageOptions.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tabPageOverdue.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUnClearedSecs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUnClearedMins)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUnClearedHrs)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbUnAckSecs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbUnAckMins)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbUnAckHours)).EndInit();
            this.MessagesPage.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.groupBoxAssessmentParameters.ResumeLayout(false);
            this.groupBoxAssessmentParameters.PerformLayout();
            this.toolStripAssessParameters.ResumeLayout(false);
            this.toolStripAssessParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEventAssessParameters)).EndInit();
            this.tabPagePredefinedMessages.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridMessages)).EndInit();
            this.toolStripMessages.ResumeLayout(false);
            this.toolStripMessages.PerformLayout();
            this.GroupsPage.ResumeLayout(false);
            this.udfTab.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EventErrorProvider)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
