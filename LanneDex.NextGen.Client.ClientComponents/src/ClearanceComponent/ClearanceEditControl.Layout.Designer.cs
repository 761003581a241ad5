namespace LanneDex.NextGen.Client.ClientComponents.ClearanceComponent
{
    partial class ClearanceEditControl
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClearanceEditControl));
            this.ClearanceErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.ClearanceHelpProvider = new System.Windows.Forms.HelpProvider();
            this.groupBoxElevators = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.dataGridViewElevators = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.ColumnElevatorGroup = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnElevatorName = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.ColumnFloorGroup = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnFloorName = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.ColumnElevatorSchedule = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.toolStripElevators = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAddElevator = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRemoveElevator = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonChangeElevatorSchedule = new System.Windows.Forms.ToolStripButton();
            this.groupBoxGroups = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableUdfEditors = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TableLayoutControl();
            this.tabControlClearance = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.checkBoxExpiringPerPerson = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.groupBoxActivation = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.lblExpireOn = new System.Windows.Forms.Label();
            this.lblActiveOn = new System.Windows.Forms.Label();
            this.dateTimePickerExpireOn = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
            this.dateTimePickerActiveOn = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
            this.tabPageDoors = new System.Windows.Forms.TabPage();
            this.groupBoxDoors = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.dataGridViewDoors = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.ColumnDoorGroup = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnDoorName = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.ColumnDoorSchedule = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.toolStripDoors = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAddDoor = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRemoveDoor = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonChangeDoorSchedule = new System.Windows.Forms.ToolStripButton();
            this.tabPageElevators = new System.Windows.Forms.TabPage();
            this.tabPageGroups = new System.Windows.Forms.TabPage();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPageApprovals = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonCreateAccessRequests = new System.Windows.Forms.Button();
            this.comboBoxApprovalRules = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labelMaxExpirationInterval = new System.Windows.Forms.Label();
            this.numericUpDownMaxExpirationInterval = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.groupBoxSelectedApprovers = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.dataGridViewSimpleApprovals = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.ApproverPersonnelGroup = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ApproverName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ApproverOrder = new Infragistics.Win.UltraDataGridView.UltraNumericEditorColumn(this.components);
            this.ApproverRequired = new Infragistics.Win.UltraDataGridView.UltraNumericEditorColumn(this.components);
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAddApprovers = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRemoveApprovers = new System.Windows.Forms.ToolStripButton();
            this.checkBoxAMPOnly = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.textBoxClearanceFriendlyDescription = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxClearanceFriendlyName = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelClearanceFriendlyDescription = new System.Windows.Forms.Label();
            this.labelClearanceFriendlyName = new System.Windows.Forms.Label();
            this.tabPageReview = new System.Windows.Forms.TabPage();
            this.groupBoxReviewerConfig = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.groupBoxNextReview = new System.Windows.Forms.GroupBox();
            this.labelReviewStart = new System.Windows.Forms.Label();
            this.labelScheduleDuebyDate = new System.Windows.Forms.Label();
            this.dateTimePickerScheduleDueByDate = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
            this.ClearanceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelNextReviewDate = new System.Windows.Forms.Label();
            this.dateTimePickerNextReviewDate = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
            this.labelReviewSchedule = new System.Windows.Forms.Label();
            this.labelReviewerRule = new System.Windows.Forms.Label();
            this.groupBoxNotifyOverdue = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.dataGridViewNotifyOverdue = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.OverdueReviewerPersonnelGroup = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.OverdueReviewerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStripNotifyOverdue = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAddNotify = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRemoveNotify = new System.Windows.Forms.ToolStripButton();
            this.groupBoxSelectedReviewers = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.dataGridViewSelectedReviewers = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.ReviewerPersonnelGroup = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ReviewerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStripSelectedReviewers = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAddSelectedReviewer = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRemoveSelectedReviewer = new System.Windows.Forms.ToolStripButton();
            this.selectionControlReviewSchedule = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.comboBoxReviewerRule = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.miniToolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.ClearanceToolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ClearanceErrorProvider)).BeginInit();
            this.groupBoxElevators.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewElevators)).BeginInit();
            this.toolStripElevators.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControlClearance.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.groupBoxActivation.SuspendLayout();
            this.tabPageDoors.SuspendLayout();
            this.groupBoxDoors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDoors)).BeginInit();
            this.toolStripDoors.SuspendLayout();
            this.tabPageElevators.SuspendLayout();
            this.tabPageGroups.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPageApprovals.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxExpirationInterval)).BeginInit();
            this.groupBoxSelectedApprovers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSimpleApprovals)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.tabPageReview.SuspendLayout();
            this.groupBoxReviewerConfig.SuspendLayout();
            this.groupBoxNextReview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ClearanceBindingSource)).BeginInit();
            this.groupBoxNotifyOverdue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNotifyOverdue)).BeginInit();
            this.toolStripNotifyOverdue.SuspendLayout();
            this.groupBoxSelectedReviewers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSelectedReviewers)).BeginInit();
            this.toolStripSelectedReviewers.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ClearanceErrorProvider
            // 
            this.ClearanceErrorProvider.ContainerControl = this;
            // 
            // groupBoxElevators
            // 
            this.groupBoxElevators.Controls.Add(this.dataGridViewElevators);
            this.groupBoxElevators.Controls.Add(this.toolStripElevators);
            this.groupBoxElevators.ExtValue = ((long)(0));
            resources.ApplyResources(this.groupBoxElevators, "groupBoxElevators");
            this.groupBoxElevators.Name = "groupBoxElevators";
            this.ClearanceHelpProvider.SetShowHelp(this.groupBoxElevators, ((bool)(resources.GetObject("groupBoxElevators.ShowHelp"))));
            this.groupBoxElevators.TabStop = false;
            this.ClearanceToolTip.SetToolTip(this.groupBoxElevators, resources.GetString("groupBoxElevators.ToolTip"));
            // 
            // dataGridViewElevators
            // 
            this.dataGridViewElevators.AllowUserToAddRows = false;
            this.dataGridViewElevators.AllowUserToDeleteRows = false;
            this.dataGridViewElevators.AllowUserToResizeRows = false;
            this.dataGridViewElevators.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewElevators.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnElevatorGroup,
            this.ColumnElevatorName,
            this.ColumnFloorGroup,
            this.ColumnFloorName,
            this.ColumnElevatorSchedule});
            this.dataGridViewElevators.ControlChanged = true;
            resources.ApplyResources(this.dataGridViewElevators, "dataGridViewElevators");
            this.dataGridViewElevators.Name = "dataGridViewElevators";
            this.dataGridViewElevators.PropertiesToCompareOnBind = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("dataGridViewElevators.PropertiesToCompareOnBind")));
            this.dataGridViewElevators.PropertiesToSetOnCreate = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("dataGridViewElevators.PropertiesToSetOnCreate")));
            this.ClearanceHelpProvider.SetShowHelp(this.dataGridViewElevators, ((bool)(resources.GetObject("dataGridViewElevators.ShowHelp"))));
            this.ClearanceToolTip.SetToolTip(this.dataGridViewElevators, resources.GetString("dataGridViewElevators.ToolTip"));
            this.dataGridViewElevators.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dataGridViewElevators_SortCompare);
            // 
            // ColumnElevatorGroup
            // 
            resources.ApplyResources(this.ColumnElevatorGroup, "ColumnElevatorGroup");
            this.ColumnElevatorGroup.Name = "ColumnElevatorGroup";
            this.ColumnElevatorGroup.ReadOnly = true;
            // 
            // ColumnElevatorName
            // 
            this.ColumnElevatorName.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.SelectionControl;
            this.ColumnElevatorName.EnableGroupButton = true;
            this.ColumnElevatorName.EnableNewButton = false;
            this.ColumnElevatorName.GlobalOnlyOverride = false;
            this.ColumnElevatorName.GroupWhereClause = "";
            resources.ApplyResources(this.ColumnElevatorName, "ColumnElevatorName");
            this.ColumnElevatorName.IsTemplate = false;
            this.ColumnElevatorName.LocalOnly = false;
            this.ColumnElevatorName.Name = "ColumnElevatorName";
            this.ColumnElevatorName.NoFilter = false;
            this.ColumnElevatorName.ObjectType = null;
            this.ColumnElevatorName.SelectionColumns = null;
            this.ColumnElevatorName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColumnElevatorName.ValidProperties = null;
            this.ColumnElevatorName.WhereArgs = null;
            this.ColumnElevatorName.WhereClause = DEFAULT_WHERE_CLAUSE;
            // 
            // ColumnFloorGroup
            // 
            resources.ApplyResources(this.ColumnFloorGroup, "ColumnFloorGroup");
            this.ColumnFloorGroup.Name = "ColumnFloorGroup";
            this.ColumnFloorGroup.ReadOnly = true;
            // 
            // ColumnFloorName
            // 
            this.ColumnFloorName.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.SelectionControl;
            this.ColumnFloorName.EnableGroupButton = true;
            this.ColumnFloorName.EnableNewButton = false;
            this.ColumnFloorName.GlobalOnlyOverride = false;
            this.ColumnFloorName.GroupWhereClause = "";
            resources.ApplyResources(this.ColumnFloorName, "ColumnFloorName");
            this.ColumnFloorName.IsTemplate = false;
            this.ColumnFloorName.LocalOnly = false;
            this.ColumnFloorName.Name = "ColumnFloorName";
            this.ColumnFloorName.NoFilter = false;
            this.ColumnFloorName.ObjectType = null;
            this.ColumnFloorName.SelectionColumns = null;
            this.ColumnFloorName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColumnFloorName.ValidProperties = null;
            this.ColumnFloorName.WhereArgs = null;
            this.ColumnFloorName.WhereClause = DEFAULT_WHERE_CLAUSE;
            // 
            // ColumnElevatorSchedule
            // 
            this.ColumnElevatorSchedule.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnElevatorSchedule.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.SelectionControl;
            this.ColumnElevatorSchedule.EnableGroupButton = true;
            this.ColumnElevatorSchedule.EnableNewButton = false;
            this.ColumnElevatorSchedule.GlobalOnlyOverride = false;
            this.ColumnElevatorSchedule.GroupWhereClause = "";
            resources.ApplyResources(this.ColumnElevatorSchedule, "ColumnElevatorSchedule");
            this.ColumnElevatorSchedule.IsTemplate = false;
            this.ColumnElevatorSchedule.LocalOnly = false;
            this.ColumnElevatorSchedule.Name = "ColumnElevatorSchedule";
            this.ColumnElevatorSchedule.NoFilter = false;
            this.ColumnElevatorSchedule.ObjectType = null;
            this.ColumnElevatorSchedule.SelectionColumns = null;
            this.ColumnElevatorSchedule.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColumnElevatorSchedule.ValidProperties = null;
            this.ColumnElevatorSchedule.WhereArgs = null;
            this.ColumnElevatorSchedule.WhereClause = DEFAULT_WHERE_CLAUSE;
            // 
            // toolStripElevators
            // 
            this.toolStripElevators.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripElevators.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStripElevators.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAddElevator,
            this.toolStripButtonRemoveElevator,
            this.toolStripButtonChangeElevatorSchedule});
            resources.ApplyResources(this.toolStripElevators, "toolStripElevators");
            this.toolStripElevators.Name = "toolStripElevators";
            this.ClearanceHelpProvider.SetShowHelp(this.toolStripElevators, ((bool)(resources.GetObject("toolStripElevators.ShowHelp"))));
            // 
            // toolStripButtonAddElevator
            // 
            resources.ApplyResources(this.toolStripButtonAddElevator, "toolStripButtonAddElevator");
            this.toolStripButtonAddElevator.Name = "toolStripButtonAddElevator";
            this.toolStripButtonAddElevator.Click += new System.EventHandler(this.toolStripButtonAddElevator_Click);
            // 
            // toolStripButtonRemoveElevator
            // 
            resources.ApplyResources(this.toolStripButtonRemoveElevator, "toolStripButtonRemoveElevator");
            this.toolStripButtonRemoveElevator.Name = "toolStripButtonRemoveElevator";
            this.toolStripButtonRemoveElevator.Click += new System.EventHandler(this.toolStripButtonRemoveElevator_Click);
            // 
            // toolStripButtonChangeElevatorSchedule
            // 
            this.toolStripButtonChangeElevatorSchedule.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolStripButtonChangeElevatorSchedule, "toolStripButtonChangeElevatorSchedule");
            this.toolStripButtonChangeElevatorSchedule.Name = "toolStripButtonChangeElevatorSchedule";
            // 
            // groupBoxGroups
            // 
            this.groupBoxGroups.ExtValue = ((long)(0));
            resources.ApplyResources(this.groupBoxGroups, "groupBoxGroups");
            this.groupBoxGroups.Name = "groupBoxGroups";
            this.ClearanceHelpProvider.SetShowHelp(this.groupBoxGroups, ((bool)(resources.GetObject("groupBoxGroups.ShowHelp"))));
            this.groupBoxGroups.TabStop = false;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.tableUdfEditors);
            this.panel1.Name = "panel1";
            this.ClearanceHelpProvider.SetShowHelp(this.panel1, ((bool)(resources.GetObject("panel1.ShowHelp"))));
            // 
            // tableUdfEditors
            // 
            resources.ApplyResources(this.tableUdfEditors, "tableUdfEditors");
            this.tableUdfEditors.Name = "tableUdfEditors";
            this.ClearanceHelpProvider.SetShowHelp(this.tableUdfEditors, ((bool)(resources.GetObject("tableUdfEditors.ShowHelp"))));
            // 
            // tabControlClearance
            // 
            this.tabControlClearance.Controls.Add(this.tabPageGeneral);
            this.tabControlClearance.Controls.Add(this.tabPageDoors);
            this.tabControlClearance.Controls.Add(this.tabPageElevators);
            this.tabControlClearance.Controls.Add(this.tabPageGroups);
            this.tabControlClearance.Controls.Add(this.tabPage1);
            this.tabControlClearance.Controls.Add(this.tabPageApprovals);
            this.tabControlClearance.Controls.Add(this.tabPageReview);
            resources.ApplyResources(this.tabControlClearance, "tabControlClearance");
            this.tabControlClearance.Name = "tabControlClearance";
            this.tabControlClearance.SelectedIndex = 0;
            this.ClearanceHelpProvider.SetShowHelp(this.tabControlClearance, ((bool)(resources.GetObject("tabControlClearance.ShowHelp"))));
            this.tabControlClearance.SelectedIndexChanged += new System.EventHandler(this.clearanceTabControl_SelectedIndexChanged);
            this.tabControlClearance.Enter += new System.EventHandler(this.tabPageGroups_Enter);
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.checkBoxExpiringPerPerson);
            this.tabPageGeneral.Controls.Add(this.groupBoxActivation);
            resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.ClearanceHelpProvider.SetShowHelp(this.tabPageGeneral, ((bool)(resources.GetObject("tabPageGeneral.ShowHelp"))));
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // checkBoxExpiringPerPerson
            // 
            resources.ApplyResources(this.checkBoxExpiringPerPerson, "checkBoxExpiringPerPerson");
            this.checkBoxExpiringPerPerson.Name = "checkBoxExpiringPerPerson";
            this.checkBoxExpiringPerPerson.ReadOnlyProperty = false;
            this.ClearanceHelpProvider.SetShowHelp(this.checkBoxExpiringPerPerson, ((bool)(resources.GetObject("checkBoxExpiringPerPerson.ShowHelp"))));
            this.ClearanceToolTip.SetToolTip(this.checkBoxExpiringPerPerson, resources.GetString("checkBoxExpiringPerPerson.ToolTip"));
            this.checkBoxExpiringPerPerson.UseVisualStyleBackColor = true;
            this.checkBoxExpiringPerPerson.CheckedChanged += new System.EventHandler(this.checkBoxExpiringPerPerson_CheckedChanged);
            this.checkBoxExpiringPerPerson.EnabledChanged += new System.EventHandler(this.checkBoxExpiringPerPerson_CheckedChanged);
            // 
            // groupBoxActivation
            // 
            this.groupBoxActivation.Controls.Add(this.lblExpireOn);
            this.groupBoxActivation.Controls.Add(this.lblActiveOn);
            this.groupBoxActivation.Controls.Add(this.dateTimePickerExpireOn);
            this.groupBoxActivation.Controls.Add(this.dateTimePickerActiveOn);
            this.groupBoxActivation.ExtValue = ((long)(0));
            resources.ApplyResources(this.groupBoxActivation, "groupBoxActivation");
            this.groupBoxActivation.Name = "groupBoxActivation";
            this.ClearanceHelpProvider.SetShowHelp(this.groupBoxActivation, ((bool)(resources.GetObject("groupBoxActivation.ShowHelp"))));
            this.groupBoxActivation.TabStop = false;
            // 
            // lblExpireOn
            // 
            resources.ApplyResources(this.lblExpireOn, "lblExpireOn");
            this.lblExpireOn.Name = "lblExpireOn";
            this.ClearanceHelpProvider.SetShowHelp(this.lblExpireOn, ((bool)(resources.GetObject("lblExpireOn.ShowHelp"))));
            // 
            // lblActiveOn
            // 
            resources.ApplyResources(this.lblActiveOn, "lblActiveOn");
            this.lblActiveOn.Name = "lblActiveOn";
            this.ClearanceHelpProvider.SetShowHelp(this.lblActiveOn, ((bool)(resources.GetObject("lblActiveOn.ShowHelp"))));
            // 
            // dateTimePickerExpireOn
            // 
            this.dateTimePickerExpireOn.Checked = false;
            resources.ApplyResources(this.dateTimePickerExpireOn, "dateTimePickerExpireOn");
            this.dateTimePickerExpireOn.CustomFormatNonNullDate = null;
            this.dateTimePickerExpireOn.DateTimePickerControlType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.DATETIME;
            this.dateTimePickerExpireOn.EditingControlDataGridView = null;
            this.dateTimePickerExpireOn.EditingControlRowIndex = 0;
            this.dateTimePickerExpireOn.EditingControlValueChanged = false;
            this.dateTimePickerExpireOn.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerExpireOn.Name = "dateTimePickerExpireOn";
            this.dateTimePickerExpireOn.NullDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerExpireOn.ReturnFormat = "dddd, MMMM dd, yyyy HH:mm";
            this.dateTimePickerExpireOn.ShowCheckBox = true;
            this.ClearanceHelpProvider.SetShowHelp(this.dateTimePickerExpireOn, ((bool)(resources.GetObject("dateTimePickerExpireOn.ShowHelp"))));
            this.ClearanceToolTip.SetToolTip(this.dateTimePickerExpireOn, resources.GetString("dateTimePickerExpireOn.ToolTip"));
            this.dateTimePickerExpireOn.Value = new System.DateTime(2005, 11, 30, 0, 0, 0, 0);
            this.dateTimePickerExpireOn.ValueChanged += new System.EventHandler(this.dateTimePickerExpireOn_ValueChanged);
            // 
            // dateTimePickerActiveOn
            // 
            this.dateTimePickerActiveOn.Checked = false;
            resources.ApplyResources(this.dateTimePickerActiveOn, "dateTimePickerActiveOn");
            this.dateTimePickerActiveOn.CustomFormatNonNullDate = null;
            this.dateTimePickerActiveOn.DateTimePickerControlType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.DATETIME;
            this.dateTimePickerActiveOn.EditingControlDataGridView = null;
            this.dateTimePickerActiveOn.EditingControlRowIndex = 0;
            this.dateTimePickerActiveOn.EditingControlValueChanged = false;
            this.dateTimePickerActiveOn.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerActiveOn.Name = "dateTimePickerActiveOn";
            this.dateTimePickerActiveOn.NullDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerActiveOn.ReturnFormat = "dddd, MMMM dd, yyyy HH:mm";
            this.dateTimePickerActiveOn.ShowCheckBox = true;
            this.ClearanceHelpProvider.SetShowHelp(this.dateTimePickerActiveOn, ((bool)(resources.GetObject("dateTimePickerActiveOn.ShowHelp"))));
            this.ClearanceToolTip.SetToolTip(this.dateTimePickerActiveOn, resources.GetString("dateTimePickerActiveOn.ToolTip"));
            this.dateTimePickerActiveOn.Value = new System.DateTime(2005, 11, 30, 0, 0, 0, 0);
            this.dateTimePickerActiveOn.ValueChanged += new System.EventHandler(this.dateTimePickerActiveOn_ValueChanged);
            // 
            // tabPageDoors
            // 
            this.tabPageDoors.Controls.Add(this.groupBoxDoors);
            resources.ApplyResources(this.tabPageDoors, "tabPageDoors");
            this.tabPageDoors.Name = "tabPageDoors";
            this.ClearanceHelpProvider.SetShowHelp(this.tabPageDoors, ((bool)(resources.GetObject("tabPageDoors.ShowHelp"))));
            this.tabPageDoors.UseVisualStyleBackColor = true;
            // 
            // groupBoxDoors
            // 
            this.groupBoxDoors.Controls.Add(this.dataGridViewDoors);
            this.groupBoxDoors.Controls.Add(this.toolStripDoors);
            this.groupBoxDoors.ExtValue = ((long)(0));
            resources.ApplyResources(this.groupBoxDoors, "groupBoxDoors");
            this.groupBoxDoors.Name = "groupBoxDoors";
            this.ClearanceHelpProvider.SetShowHelp(this.groupBoxDoors, ((bool)(resources.GetObject("groupBoxDoors.ShowHelp"))));
            this.groupBoxDoors.TabStop = false;
            this.ClearanceToolTip.SetToolTip(this.groupBoxDoors, resources.GetString("groupBoxDoors.ToolTip"));
            // 
            // dataGridViewDoors
            // 
            this.dataGridViewDoors.AllowUserToAddRows = false;
            this.dataGridViewDoors.AllowUserToDeleteRows = false;
            this.dataGridViewDoors.AllowUserToResizeRows = false;
            this.dataGridViewDoors.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDoors.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnDoorGroup,
            this.ColumnDoorName,
            this.ColumnDoorSchedule});
            this.dataGridViewDoors.ControlChanged = true;
            resources.ApplyResources(this.dataGridViewDoors, "dataGridViewDoors");
            this.dataGridViewDoors.Name = "dataGridViewDoors";
            this.dataGridViewDoors.PropertiesToCompareOnBind = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("dataGridViewDoors.PropertiesToCompareOnBind")));
            this.dataGridViewDoors.PropertiesToSetOnCreate = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("dataGridViewDoors.PropertiesToSetOnCreate")));
            this.ClearanceHelpProvider.SetShowHelp(this.dataGridViewDoors, ((bool)(resources.GetObject("dataGridViewDoors.ShowHelp"))));
            this.ClearanceToolTip.SetToolTip(this.dataGridViewDoors, resources.GetString("dataGridViewDoors.ToolTip"));
            this.dataGridViewDoors.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dataGridViewDoors_SortCompare);
            // 
            // ColumnDoorGroup
            // 
            dataGridViewCellStyle5.FormatProvider = new System.Globalization.CultureInfo("en-US");
            this.ColumnDoorGroup.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.ColumnDoorGroup, "ColumnDoorGroup");
            this.ColumnDoorGroup.Name = "ColumnDoorGroup";
            this.ColumnDoorGroup.ReadOnly = true;
            // 
            // ColumnDoorName
            // 
            this.ColumnDoorName.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.SelectionControl;
            this.ColumnDoorName.EnableGroupButton = true;
            this.ColumnDoorName.EnableNewButton = false;
            this.ColumnDoorName.GlobalOnlyOverride = false;
            this.ColumnDoorName.GroupWhereClause = "";
            resources.ApplyResources(this.ColumnDoorName, "ColumnDoorName");
            this.ColumnDoorName.IsTemplate = false;
            this.ColumnDoorName.LocalOnly = false;
            this.ColumnDoorName.Name = "ColumnDoorName";
            this.ColumnDoorName.NoFilter = false;
            this.ColumnDoorName.ObjectType = null;
            this.ColumnDoorName.SelectionColumns = null;
            this.ColumnDoorName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColumnDoorName.ValidProperties = null;
            this.ColumnDoorName.WhereArgs = null;
            this.ColumnDoorName.WhereClause = DEFAULT_WHERE_CLAUSE;
            // 
            // ColumnDoorSchedule
            // 
            this.ColumnDoorSchedule.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnDoorSchedule.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.SelectionControl;
            this.ColumnDoorSchedule.EnableGroupButton = true;
            this.ColumnDoorSchedule.EnableNewButton = false;
            this.ColumnDoorSchedule.GlobalOnlyOverride = false;
            this.ColumnDoorSchedule.GroupWhereClause = "";
            resources.ApplyResources(this.ColumnDoorSchedule, "ColumnDoorSchedule");
            this.ColumnDoorSchedule.IsTemplate = false;
            this.ColumnDoorSchedule.LocalOnly = false;
            this.ColumnDoorSchedule.Name = "ColumnDoorSchedule";
            this.ColumnDoorSchedule.NoFilter = false;
            this.ColumnDoorSchedule.ObjectType = null;
            this.ColumnDoorSchedule.SelectionColumns = null;
            this.ColumnDoorSchedule.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColumnDoorSchedule.ValidProperties = null;
            this.ColumnDoorSchedule.WhereArgs = null;
            this.ColumnDoorSchedule.WhereClause = DEFAULT_WHERE_CLAUSE;
            // 
            // toolStripDoors
            // 
            this.toolStripDoors.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripDoors.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStripDoors.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAddDoor,
            this.toolStripButtonRemoveDoor,
            this.toolStripButtonChangeDoorSchedule});
            resources.ApplyResources(this.toolStripDoors, "toolStripDoors");
            this.toolStripDoors.Name = "toolStripDoors";
            this.ClearanceHelpProvider.SetShowHelp(this.toolStripDoors, ((bool)(resources.GetObject("toolStripDoors.ShowHelp"))));
            this.ClearanceToolTip.SetToolTip(this.toolStripDoors, resources.GetString("toolStripDoors.ToolTip"));
            // 
            // toolStripButtonAddDoor
            // 
            resources.ApplyResources(this.toolStripButtonAddDoor, "toolStripButtonAddDoor");
            this.toolStripButtonAddDoor.Name = "toolStripButtonAddDoor";
            this.toolStripButtonAddDoor.Click += new System.EventHandler(this.toolStripButtonAddDoor_Click);
            // 
            // toolStripButtonRemoveDoor
            // 
            resources.ApplyResources(this.toolStripButtonRemoveDoor, "toolStripButtonRemoveDoor");
            this.toolStripButtonRemoveDoor.Name = "toolStripButtonRemoveDoor";
            this.toolStripButtonRemoveDoor.Click += new System.EventHandler(this.toolStripButtonRemoveDoor_Click);
            // 
            // toolStripButtonChangeDoorSchedule
            // 
            this.toolStripButtonChangeDoorSchedule.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolStripButtonChangeDoorSchedule, "toolStripButtonChangeDoorSchedule");
            this.toolStripButtonChangeDoorSchedule.Name = "toolStripButtonChangeDoorSchedule";
            // 
            // tabPageElevators
            // 
            this.tabPageElevators.Controls.Add(this.groupBoxElevators);
            resources.ApplyResources(this.tabPageElevators, "tabPageElevators");
            this.tabPageElevators.Name = "tabPageElevators";
            this.ClearanceHelpProvider.SetShowHelp(this.tabPageElevators, ((bool)(resources.GetObject("tabPageElevators.ShowHelp"))));
            this.tabPageElevators.UseVisualStyleBackColor = true;
            // 
            // tabPageGroups
            // 
            this.tabPageGroups.Controls.Add(this.groupBoxGroups);
            resources.ApplyResources(this.tabPageGroups, "tabPageGroups");
            this.tabPageGroups.Name = "tabPageGroups";
            this.ClearanceHelpProvider.SetShowHelp(this.tabPageGroups, ((bool)(resources.GetObject("tabPageGroups.ShowHelp"))));
            this.tabPageGroups.UseVisualStyleBackColor = true;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel1);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.ClearanceHelpProvider.SetShowHelp(this.tabPage1, ((bool)(resources.GetObject("tabPage1.ShowHelp"))));
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPageApprovals
            // 
            this.tabPageApprovals.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.tabPageApprovals, "tabPageApprovals");
            this.tabPageApprovals.Name = "tabPageApprovals";
            this.ClearanceHelpProvider.SetShowHelp(this.tabPageApprovals, ((bool)(resources.GetObject("tabPageApprovals.ShowHelp"))));
            this.tabPageApprovals.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonCreateAccessRequests);
            this.groupBox1.Controls.Add(this.comboBoxApprovalRules);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.labelMaxExpirationInterval);
            this.groupBox1.Controls.Add(this.numericUpDownMaxExpirationInterval);
            this.groupBox1.Controls.Add(this.groupBoxSelectedApprovers);
            this.groupBox1.Controls.Add(this.checkBoxAMPOnly);
            this.groupBox1.Controls.Add(this.textBoxClearanceFriendlyDescription);
            this.groupBox1.Controls.Add(this.textBoxClearanceFriendlyName);
            this.groupBox1.Controls.Add(this.labelClearanceFriendlyDescription);
            this.groupBox1.Controls.Add(this.labelClearanceFriendlyName);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.ClearanceHelpProvider.SetShowHelp(this.groupBox1, ((bool)(resources.GetObject("groupBox1.ShowHelp"))));
            this.groupBox1.TabStop = false;
            // 
            // buttonCreateAccessRequests
            // 
            resources.ApplyResources(this.buttonCreateAccessRequests, "buttonCreateAccessRequests");
            this.buttonCreateAccessRequests.Name = "buttonCreateAccessRequests";
            this.ClearanceHelpProvider.SetShowHelp(this.buttonCreateAccessRequests, ((bool)(resources.GetObject("buttonCreateAccessRequests.ShowHelp"))));
            this.buttonCreateAccessRequests.UseVisualStyleBackColor = true;
            this.buttonCreateAccessRequests.Click += new System.EventHandler(this.buttonCreateAccessRequests_Click);
            // 
            // comboBoxApprovalRules
            // 
            this.comboBoxApprovalRules.AutoSetDropDownWidth = true;
            this.comboBoxApprovalRules.DeferLoadofEnumeratedTypes = false;
            this.comboBoxApprovalRules.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxApprovalRules.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxApprovalRules, "comboBoxApprovalRules");
            this.comboBoxApprovalRules.Name = "comboBoxApprovalRules";
            this.comboBoxApprovalRules.ProgressiveType = false;
            this.ClearanceHelpProvider.SetShowHelp(this.comboBoxApprovalRules, ((bool)(resources.GetObject("comboBoxApprovalRules.ShowHelp"))));
            this.ClearanceToolTip.SetToolTip(this.comboBoxApprovalRules, resources.GetString("comboBoxApprovalRules.ToolTip"));
            this.comboBoxApprovalRules.SelectedValueChanged += new System.EventHandler(this.comboBoxApprovalRules_SelectedValueChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.ClearanceHelpProvider.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            // 
            // labelMaxExpirationInterval
            // 
            resources.ApplyResources(this.labelMaxExpirationInterval, "labelMaxExpirationInterval");
            this.labelMaxExpirationInterval.Name = "labelMaxExpirationInterval";
            this.ClearanceHelpProvider.SetShowHelp(this.labelMaxExpirationInterval, ((bool)(resources.GetObject("labelMaxExpirationInterval.ShowHelp"))));
            // 
            // numericUpDownMaxExpirationInterval
            // 
            this.numericUpDownMaxExpirationInterval.AllowZero = true;
            resources.ApplyResources(this.numericUpDownMaxExpirationInterval, "numericUpDownMaxExpirationInterval");
            this.numericUpDownMaxExpirationInterval.ControlChanged = true;
            this.numericUpDownMaxExpirationInterval.Maximum = new decimal(new int[] {
            MaxLenInDaysReqRemainActive,
            0,
            0,
            0});
            this.numericUpDownMaxExpirationInterval.Minimum = new decimal(new int[] {
            int.MinValue,
            0,
            0,
            int.MinValue});
            this.numericUpDownMaxExpirationInterval.Name = "numericUpDownMaxExpirationInterval";
            this.ClearanceHelpProvider.SetShowHelp(this.numericUpDownMaxExpirationInterval, ((bool)(resources.GetObject("numericUpDownMaxExpirationInterval.ShowHelp"))));
            this.ClearanceToolTip.SetToolTip(this.numericUpDownMaxExpirationInterval, resources.GetString("numericUpDownMaxExpirationInterval.ToolTip"));
            this.numericUpDownMaxExpirationInterval.ValueChanged += new System.EventHandler(this.numericUpDownMaxExpirationInterval_ValueChanged);
            // 
            // groupBoxSelectedApprovers
            // 
            this.groupBoxSelectedApprovers.Controls.Add(this.dataGridViewSimpleApprovals);
            this.groupBoxSelectedApprovers.Controls.Add(this.toolStrip2);
            this.groupBoxSelectedApprovers.ExtValue = ((long)(0));
            resources.ApplyResources(this.groupBoxSelectedApprovers, "groupBoxSelectedApprovers");
            this.groupBoxSelectedApprovers.Name = "groupBoxSelectedApprovers";
            this.ClearanceHelpProvider.SetShowHelp(this.groupBoxSelectedApprovers, ((bool)(resources.GetObject("groupBoxSelectedApprovers.ShowHelp"))));
            this.groupBoxSelectedApprovers.TabStop = false;
            this.ClearanceToolTip.SetToolTip(this.groupBoxSelectedApprovers, resources.GetString("groupBoxSelectedApprovers.ToolTip"));
            // 
            // dataGridViewSimpleApprovals
            // 
            this.dataGridViewSimpleApprovals.AllowUserToAddRows = false;
            this.dataGridViewSimpleApprovals.AllowUserToDeleteRows = false;
            this.dataGridViewSimpleApprovals.AllowUserToResizeRows = false;
            this.dataGridViewSimpleApprovals.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSimpleApprovals.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ApproverPersonnelGroup,
            this.ApproverName,
            this.ApproverOrder,
            this.ApproverRequired});
            this.dataGridViewSimpleApprovals.ControlChanged = true;
            resources.ApplyResources(this.dataGridViewSimpleApprovals, "dataGridViewSimpleApprovals");
            this.dataGridViewSimpleApprovals.Name = "dataGridViewSimpleApprovals";
            this.dataGridViewSimpleApprovals.PropertiesToCompareOnBind = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("dataGridViewSimpleApprovals.PropertiesToCompareOnBind")));
            this.dataGridViewSimpleApprovals.PropertiesToSetOnCreate = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("dataGridViewSimpleApprovals.PropertiesToSetOnCreate")));
            this.dataGridViewSimpleApprovals.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ClearanceHelpProvider.SetShowHelp(this.dataGridViewSimpleApprovals, ((bool)(resources.GetObject("dataGridViewSimpleApprovals.ShowHelp"))));
            this.ClearanceToolTip.SetToolTip(this.dataGridViewSimpleApprovals, resources.GetString("dataGridViewSimpleApprovals.ToolTip"));
            // 
            // ApproverPersonnelGroup
            // 
            resources.ApplyResources(this.ApproverPersonnelGroup, "ApproverPersonnelGroup");
            this.ApproverPersonnelGroup.Name = "ApproverPersonnelGroup";
            this.ApproverPersonnelGroup.ReadOnly = true;
            // 
            // ApproverName
            // 
            this.ApproverName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.ApproverName, "ApproverName");
            this.ApproverName.Name = "ApproverName";
            this.ApproverName.ReadOnly = true;
            this.ApproverName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ApproverOrder
            // 
            this.ApproverOrder.DefaultNewRowValue = 0;
            this.ApproverOrder.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Default;
            resources.ApplyResources(this.ApproverOrder, "ApproverOrder");
            this.ApproverOrder.MaskInput = "nn";
            this.ApproverOrder.Name = "ApproverOrder";
            this.ApproverOrder.PadChar = '\0';
            this.ApproverOrder.PromptChar = ' ';
            this.ApproverOrder.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ApproverOrder.SpinButtonAlignment = Infragistics.Win.SpinButtonDisplayStyle.None;
            // 
            // ApproverRequired
            // 
            this.ApproverRequired.DefaultNewRowValue = 1;
            this.ApproverRequired.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Default;
            resources.ApplyResources(this.ApproverRequired, "ApproverRequired");
            this.ApproverRequired.MaskInput = "nn";
            this.ApproverRequired.Name = "ApproverRequired";
            this.ApproverRequired.PadChar = '\0';
            this.ApproverRequired.PromptChar = ' ';
            this.ApproverRequired.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ApproverRequired.SpinButtonAlignment = Infragistics.Win.SpinButtonDisplayStyle.None;
            // 
            // toolStrip2
            // 
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAddApprovers,
            this.toolStripButtonRemoveApprovers});
            this.toolStrip2.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            resources.ApplyResources(this.toolStrip2, "toolStrip2");
            this.toolStrip2.Name = "toolStrip2";
            this.ClearanceHelpProvider.SetShowHelp(this.toolStrip2, ((bool)(resources.GetObject("toolStrip2.ShowHelp"))));
            // 
            // toolStripButtonAddApprovers
            // 
            resources.ApplyResources(this.toolStripButtonAddApprovers, "toolStripButtonAddApprovers");
            this.toolStripButtonAddApprovers.Name = "toolStripButtonAddApprovers";
            this.toolStripButtonAddApprovers.Click += new System.EventHandler(this.toolStripButtonAddApprovers_Click);
            // 
            // toolStripButtonRemoveApprovers
            // 
            resources.ApplyResources(this.toolStripButtonRemoveApprovers, "toolStripButtonRemoveApprovers");
            this.toolStripButtonRemoveApprovers.Name = "toolStripButtonRemoveApprovers";
            this.toolStripButtonRemoveApprovers.Click += new System.EventHandler(this.toolStripButtonRemoveApprovers_Click);
            // 
            // checkBoxAMPOnly
            // 
            resources.ApplyResources(this.checkBoxAMPOnly, "checkBoxAMPOnly");
            this.checkBoxAMPOnly.Name = "checkBoxAMPOnly";
            this.checkBoxAMPOnly.ReadOnlyProperty = false;
            this.ClearanceHelpProvider.SetShowHelp(this.checkBoxAMPOnly, ((bool)(resources.GetObject("checkBoxAMPOnly.ShowHelp"))));
            this.ClearanceToolTip.SetToolTip(this.checkBoxAMPOnly, resources.GetString("checkBoxAMPOnly.ToolTip"));
            this.checkBoxAMPOnly.UseVisualStyleBackColor = true;
            // 
            // textBoxClearanceFriendlyDescription
            // 
            resources.ApplyResources(this.textBoxClearanceFriendlyDescription, "textBoxClearanceFriendlyDescription");
            this.textBoxClearanceFriendlyDescription.Name = "textBoxClearanceFriendlyDescription";
            this.ClearanceHelpProvider.SetShowHelp(this.textBoxClearanceFriendlyDescription, ((bool)(resources.GetObject("textBoxClearanceFriendlyDescription.ShowHelp"))));
            this.ClearanceToolTip.SetToolTip(this.textBoxClearanceFriendlyDescription, resources.GetString("textBoxClearanceFriendlyDescription.ToolTip"));
            this.textBoxClearanceFriendlyDescription.TextChanged += new System.EventHandler(this.textBoxClearanceFriendlyDescription_TextChanged);
            // 
            // textBoxClearanceFriendlyName
            // 
            resources.ApplyResources(this.textBoxClearanceFriendlyName, "textBoxClearanceFriendlyName");
            this.textBoxClearanceFriendlyName.Name = "textBoxClearanceFriendlyName";
            this.ClearanceHelpProvider.SetShowHelp(this.textBoxClearanceFriendlyName, ((bool)(resources.GetObject("textBoxClearanceFriendlyName.ShowHelp"))));
            this.ClearanceToolTip.SetToolTip(this.textBoxClearanceFriendlyName, resources.GetString("textBoxClearanceFriendlyName.ToolTip"));
            this.textBoxClearanceFriendlyName.TextChanged += new System.EventHandler(this.textBoxClearanceFriendlyName_TextChanged);
            // 
            // labelClearanceFriendlyDescription
            // 
            resources.ApplyResources(this.labelClearanceFriendlyDescription, "labelClearanceFriendlyDescription");
            this.labelClearanceFriendlyDescription.Name = "labelClearanceFriendlyDescription";
            this.ClearanceHelpProvider.SetShowHelp(this.labelClearanceFriendlyDescription, ((bool)(resources.GetObject("labelClearanceFriendlyDescription.ShowHelp"))));
            // 
            // labelClearanceFriendlyName
            // 
            resources.ApplyResources(this.labelClearanceFriendlyName, "labelClearanceFriendlyName");
            this.labelClearanceFriendlyName.Name = "labelClearanceFriendlyName";
            this.ClearanceHelpProvider.SetShowHelp(this.labelClearanceFriendlyName, ((bool)(resources.GetObject("labelClearanceFriendlyName.ShowHelp"))));
            // 
            // tabPageReview
            // 
            this.tabPageReview.Controls.Add(this.groupBoxReviewerConfig);
            resources.ApplyResources(this.tabPageReview, "tabPageReview");
            this.tabPageReview.Name = "tabPageReview";
            this.ClearanceHelpProvider.SetShowHelp(this.tabPageReview, ((bool)(resources.GetObject("tabPageReview.ShowHelp"))));
            this.tabPageReview.UseVisualStyleBackColor = true;
            // 
            // groupBoxReviewerConfig
            // 
            this.groupBoxReviewerConfig.Controls.Add(this.groupBoxNextReview);
            this.groupBoxReviewerConfig.Controls.Add(this.labelReviewSchedule);
            this.groupBoxReviewerConfig.Controls.Add(this.labelReviewerRule);
            this.groupBoxReviewerConfig.Controls.Add(this.groupBoxNotifyOverdue);
            this.groupBoxReviewerConfig.Controls.Add(this.groupBoxSelectedReviewers);
            this.groupBoxReviewerConfig.Controls.Add(this.selectionControlReviewSchedule);
            this.groupBoxReviewerConfig.Controls.Add(this.comboBoxReviewerRule);
            this.groupBoxReviewerConfig.ExtValue = ((long)(0));
            resources.ApplyResources(this.groupBoxReviewerConfig, "groupBoxReviewerConfig");
            this.groupBoxReviewerConfig.Name = "groupBoxReviewerConfig";
            this.ClearanceHelpProvider.SetShowHelp(this.groupBoxReviewerConfig, ((bool)(resources.GetObject("groupBoxReviewerConfig.ShowHelp"))));
            this.groupBoxReviewerConfig.TabStop = false;
            // 
            // groupBoxNextReview
            // 
            this.groupBoxNextReview.Controls.Add(this.labelReviewStart);
            this.groupBoxNextReview.Controls.Add(this.labelScheduleDuebyDate);
            this.groupBoxNextReview.Controls.Add(this.dateTimePickerScheduleDueByDate);
            this.groupBoxNextReview.Controls.Add(this.labelNextReviewDate);
            this.groupBoxNextReview.Controls.Add(this.dateTimePickerNextReviewDate);
            resources.ApplyResources(this.groupBoxNextReview, "groupBoxNextReview");
            this.groupBoxNextReview.Name = "groupBoxNextReview";
            this.groupBoxNextReview.TabStop = false;
            // 
            // labelReviewStart
            // 
            resources.ApplyResources(this.labelReviewStart, "labelReviewStart");
            this.labelReviewStart.Name = "labelReviewStart";
            this.ClearanceHelpProvider.SetShowHelp(this.labelReviewStart, ((bool)(resources.GetObject("labelReviewStart.ShowHelp"))));
            // 
            // labelScheduleDuebyDate
            // 
            resources.ApplyResources(this.labelScheduleDuebyDate, "labelScheduleDuebyDate");
            this.labelScheduleDuebyDate.Name = "labelScheduleDuebyDate";
            this.ClearanceHelpProvider.SetShowHelp(this.labelScheduleDuebyDate, ((bool)(resources.GetObject("labelScheduleDuebyDate.ShowHelp"))));
            // 
            // dateTimePickerScheduleDueByDate
            // 
            resources.ApplyResources(this.dateTimePickerScheduleDueByDate, "dateTimePickerScheduleDueByDate");
            this.dateTimePickerScheduleDueByDate.CustomFormatNonNullDate = "MM/dd/yyyy";
            this.dateTimePickerScheduleDueByDate.DateTimePickerControlType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.DATETIME;
            this.dateTimePickerScheduleDueByDate.EditingControlDataGridView = null;
            this.dateTimePickerScheduleDueByDate.EditingControlRowIndex = 0;
            this.dateTimePickerScheduleDueByDate.EditingControlValueChanged = false;
            this.dateTimePickerScheduleDueByDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerScheduleDueByDate.Name = "dateTimePickerScheduleDueByDate";
            this.dateTimePickerScheduleDueByDate.NullDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerScheduleDueByDate.ReturnFormat = "MM/dd/yyyy";
            this.ClearanceHelpProvider.SetShowHelp(this.dateTimePickerScheduleDueByDate, ((bool)(resources.GetObject("dateTimePickerScheduleDueByDate.ShowHelp"))));
            // 
            // ClearanceBindingSource
            // 
            this.ClearanceBindingSource.DataSource = typeof(LanneDex.NextGen.Common.SecurityObjects.Clearance);
            // 
            // labelNextReviewDate
            // 
            resources.ApplyResources(this.labelNextReviewDate, "labelNextReviewDate");
            this.labelNextReviewDate.Name = "labelNextReviewDate";
            this.ClearanceHelpProvider.SetShowHelp(this.labelNextReviewDate, ((bool)(resources.GetObject("labelNextReviewDate.ShowHelp"))));
            // 
            // dateTimePickerNextReviewDate
            // 
            resources.ApplyResources(this.dateTimePickerNextReviewDate, "dateTimePickerNextReviewDate");
            this.dateTimePickerNextReviewDate.CustomFormatNonNullDate = "MM/dd/yyyy";
            this.dateTimePickerNextReviewDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.ClearanceBindingSource, "NextReviewDate", true));
            this.dateTimePickerNextReviewDate.DateTimePickerControlType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.DATETIME;
            this.dateTimePickerNextReviewDate.EditingControlDataGridView = null;
            this.dateTimePickerNextReviewDate.EditingControlRowIndex = 0;
            this.dateTimePickerNextReviewDate.EditingControlValueChanged = false;
            this.dateTimePickerNextReviewDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerNextReviewDate.Name = "dateTimePickerNextReviewDate";
            this.dateTimePickerNextReviewDate.NullDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerNextReviewDate.ReturnFormat = "MM/dd/yyyy";
            this.ClearanceHelpProvider.SetShowHelp(this.dateTimePickerNextReviewDate, ((bool)(resources.GetObject("dateTimePickerNextReviewDate.ShowHelp"))));
            this.dateTimePickerNextReviewDate.ValueChanged += new System.EventHandler(this.dateTimePickerNextReviewDate_ValueChanged);
            this.dateTimePickerNextReviewDate.Leave += new System.EventHandler(this.dateTimePickerNextReviewDate_Leave);
            // 
            // labelReviewSchedule
            // 
            resources.ApplyResources(this.labelReviewSchedule, "labelReviewSchedule");
            this.labelReviewSchedule.Name = "labelReviewSchedule";
            this.ClearanceHelpProvider.SetShowHelp(this.labelReviewSchedule, ((bool)(resources.GetObject("labelReviewSchedule.ShowHelp"))));
            // 
            // labelReviewerRule
            // 
            resources.ApplyResources(this.labelReviewerRule, "labelReviewerRule");
            this.labelReviewerRule.Name = "labelReviewerRule";
            this.ClearanceHelpProvider.SetShowHelp(this.labelReviewerRule, ((bool)(resources.GetObject("labelReviewerRule.ShowHelp"))));
            // 
            // groupBoxNotifyOverdue
            // 
            this.groupBoxNotifyOverdue.Controls.Add(this.dataGridViewNotifyOverdue);
            this.groupBoxNotifyOverdue.Controls.Add(this.toolStripNotifyOverdue);
            this.groupBoxNotifyOverdue.ExtValue = ((long)(0));
            resources.ApplyResources(this.groupBoxNotifyOverdue, "groupBoxNotifyOverdue");
            this.groupBoxNotifyOverdue.Name = "groupBoxNotifyOverdue";
            this.ClearanceHelpProvider.SetShowHelp(this.groupBoxNotifyOverdue, ((bool)(resources.GetObject("groupBoxNotifyOverdue.ShowHelp"))));
            this.groupBoxNotifyOverdue.TabStop = false;
            // 
            // dataGridViewNotifyOverdue
            // 
            this.dataGridViewNotifyOverdue.AllowUserToAddRows = false;
            this.dataGridViewNotifyOverdue.AllowUserToDeleteRows = false;
            this.dataGridViewNotifyOverdue.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewNotifyOverdue.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.OverdueReviewerPersonnelGroup,
            this.OverdueReviewerName});
            this.dataGridViewNotifyOverdue.ControlChanged = true;
            resources.ApplyResources(this.dataGridViewNotifyOverdue, "dataGridViewNotifyOverdue");
            this.dataGridViewNotifyOverdue.Name = "dataGridViewNotifyOverdue";
            this.dataGridViewNotifyOverdue.PropertiesToCompareOnBind = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("dataGridViewNotifyOverdue.PropertiesToCompareOnBind")));
            this.dataGridViewNotifyOverdue.PropertiesToSetOnCreate = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("dataGridViewNotifyOverdue.PropertiesToSetOnCreate")));
            this.ClearanceHelpProvider.SetShowHelp(this.dataGridViewNotifyOverdue, ((bool)(resources.GetObject("dataGridViewNotifyOverdue.ShowHelp"))));
            // 
            // OverdueReviewerPersonnelGroup
            // 
            resources.ApplyResources(this.OverdueReviewerPersonnelGroup, "OverdueReviewerPersonnelGroup");
            this.OverdueReviewerPersonnelGroup.Name = "OverdueReviewerPersonnelGroup";
            this.OverdueReviewerPersonnelGroup.ReadOnly = true;
            // 
            // OverdueReviewerName
            // 
            this.OverdueReviewerName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.OverdueReviewerName, "OverdueReviewerName");
            this.OverdueReviewerName.Name = "OverdueReviewerName";
            this.OverdueReviewerName.ReadOnly = true;
            // 
            // toolStripNotifyOverdue
            // 
            this.toolStripNotifyOverdue.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripNotifyOverdue.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAddNotify,
            this.toolStripButtonRemoveNotify});
            resources.ApplyResources(this.toolStripNotifyOverdue, "toolStripNotifyOverdue");
            this.toolStripNotifyOverdue.Name = "toolStripNotifyOverdue";
            this.ClearanceHelpProvider.SetShowHelp(this.toolStripNotifyOverdue, ((bool)(resources.GetObject("toolStripNotifyOverdue.ShowHelp"))));
            // 
            // toolStripButtonAddNotify
            // 
            this.toolStripButtonAddNotify.Image = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Add;
            resources.ApplyResources(this.toolStripButtonAddNotify, "toolStripButtonAddNotify");
            this.toolStripButtonAddNotify.Name = "toolStripButtonAddNotify";
            // 
            // toolStripButtonRemoveNotify
            // 
            this.toolStripButtonRemoveNotify.Image = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Remove;
            resources.ApplyResources(this.toolStripButtonRemoveNotify, "toolStripButtonRemoveNotify");
            this.toolStripButtonRemoveNotify.Name = "toolStripButtonRemoveNotify";
            // 
            // groupBoxSelectedReviewers
            // 
            this.groupBoxSelectedReviewers.Controls.Add(this.dataGridViewSelectedReviewers);
            this.groupBoxSelectedReviewers.Controls.Add(this.toolStripSelectedReviewers);
            this.groupBoxSelectedReviewers.ExtValue = ((long)(0));
            resources.ApplyResources(this.groupBoxSelectedReviewers, "groupBoxSelectedReviewers");
            this.groupBoxSelectedReviewers.Name = "groupBoxSelectedReviewers";
            this.ClearanceHelpProvider.SetShowHelp(this.groupBoxSelectedReviewers, ((bool)(resources.GetObject("groupBoxSelectedReviewers.ShowHelp"))));
            this.groupBoxSelectedReviewers.TabStop = false;
            this.ClearanceToolTip.SetToolTip(this.groupBoxSelectedReviewers, resources.GetString("groupBoxSelectedReviewers.ToolTip"));
            // 
            // dataGridViewSelectedReviewers
            // 
            this.dataGridViewSelectedReviewers.AllowUserToAddRows = false;
            this.dataGridViewSelectedReviewers.AllowUserToDeleteRows = false;
            this.dataGridViewSelectedReviewers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSelectedReviewers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ReviewerPersonnelGroup,
            this.ReviewerName});
            resources.ApplyResources(this.dataGridViewSelectedReviewers, "dataGridViewSelectedReviewers");
            this.dataGridViewSelectedReviewers.Name = "dataGridViewSelectedReviewers";
            this.dataGridViewSelectedReviewers.PropertiesToCompareOnBind = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("dataGridViewSelectedReviewers.PropertiesToCompareOnBind")));
            this.dataGridViewSelectedReviewers.PropertiesToSetOnCreate = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("dataGridViewSelectedReviewers.PropertiesToSetOnCreate")));
            this.ClearanceHelpProvider.SetShowHelp(this.dataGridViewSelectedReviewers, ((bool)(resources.GetObject("dataGridViewSelectedReviewers.ShowHelp"))));
            // 
            // ReviewerPersonnelGroup
            // 
            resources.ApplyResources(this.ReviewerPersonnelGroup, "ReviewerPersonnelGroup");
            this.ReviewerPersonnelGroup.Name = "ReviewerPersonnelGroup";
            this.ReviewerPersonnelGroup.ReadOnly = true;
            // 
            // ReviewerName
            // 
            this.ReviewerName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.ReviewerName, "ReviewerName");
            this.ReviewerName.Name = "ReviewerName";
            this.ReviewerName.ReadOnly = true;
            // 
            // toolStripSelectedReviewers
            // 
            this.toolStripSelectedReviewers.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripSelectedReviewers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAddSelectedReviewer,
            this.toolStripButtonRemoveSelectedReviewer});
            resources.ApplyResources(this.toolStripSelectedReviewers, "toolStripSelectedReviewers");
            this.toolStripSelectedReviewers.Name = "toolStripSelectedReviewers";
            this.ClearanceHelpProvider.SetShowHelp(this.toolStripSelectedReviewers, ((bool)(resources.GetObject("toolStripSelectedReviewers.ShowHelp"))));
            // 
            // toolStripButtonAddSelectedReviewer
            // 
            this.toolStripButtonAddSelectedReviewer.Image = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Add;
            resources.ApplyResources(this.toolStripButtonAddSelectedReviewer, "toolStripButtonAddSelectedReviewer");
            this.toolStripButtonAddSelectedReviewer.Name = "toolStripButtonAddSelectedReviewer";
            // 
            // toolStripButtonRemoveSelectedReviewer
            // 
            this.toolStripButtonRemoveSelectedReviewer.Image = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Remove;
            resources.ApplyResources(this.toolStripButtonRemoveSelectedReviewer, "toolStripButtonRemoveSelectedReviewer");
            this.toolStripButtonRemoveSelectedReviewer.Name = "toolStripButtonRemoveSelectedReviewer";
            // 
            // selectionControlReviewSchedule
            // 
            this.selectionControlReviewSchedule.ClientComp = null;
            this.selectionControlReviewSchedule.DisableNewOption = false;
            this.selectionControlReviewSchedule.EnableGroupToolbar = true;
            this.selectionControlReviewSchedule.GlobalOnlyOverride = false;
            this.selectionControlReviewSchedule.GroupsEnabled = false;
            this.selectionControlReviewSchedule.Info = null;
            resources.ApplyResources(this.selectionControlReviewSchedule, "selectionControlReviewSchedule");
            this.selectionControlReviewSchedule.Name = "selectionControlReviewSchedule";
            this.selectionControlReviewSchedule.ObjectCountThreshold = 2500;
            this.selectionControlReviewSchedule.ObjectsEnabled = true;
            this.selectionControlReviewSchedule.ReadOnly = false;
            this.selectionControlReviewSchedule.SelectionColumns = null;
            this.ClearanceHelpProvider.SetShowHelp(this.selectionControlReviewSchedule, ((bool)(resources.GetObject("selectionControlReviewSchedule.ShowHelp"))));
            this.selectionControlReviewSchedule.StaticDisplayList = null;
            this.selectionControlReviewSchedule.ValidPropertyList = new string[0];
            // 
            // comboBoxReviewerRule
            // 
            this.comboBoxReviewerRule.AutoSetDropDownWidth = true;
            this.comboBoxReviewerRule.DeferLoadofEnumeratedTypes = false;
            this.comboBoxReviewerRule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxReviewerRule.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxReviewerRule, "comboBoxReviewerRule");
            this.comboBoxReviewerRule.Name = "comboBoxReviewerRule";
            this.comboBoxReviewerRule.ProgressiveType = false;
            this.ClearanceHelpProvider.SetShowHelp(this.comboBoxReviewerRule, ((bool)(resources.GetObject("comboBoxReviewerRule.ShowHelp"))));
            // 
            // miniToolStrip
            // 
            this.miniToolStrip.CanOverflow = false;
            this.miniToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.miniToolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            resources.ApplyResources(this.miniToolStrip, "miniToolStrip");
            this.miniToolStrip.Name = "miniToolStrip";
            this.ClearanceHelpProvider.SetShowHelp(this.miniToolStrip, ((bool)(resources.GetObject("miniToolStrip.ShowHelp"))));
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton3});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            this.ClearanceHelpProvider.SetShowHelp(this.toolStrip1, ((bool)(resources.GetObject("toolStrip1.ShowHelp"))));
            // 
            // toolStripButton1
            // 
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.Name = "toolStripButton1";
            // 
            // toolStripButton2
            // 
            resources.ApplyResources(this.toolStripButton2, "toolStripButton2");
            this.toolStripButton2.Name = "toolStripButton2";
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolStripButton3, "toolStripButton3");
            this.toolStripButton3.Name = "toolStripButton3";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlClearance);
            this.Name = "ClearanceEditControl";
            this.ClearanceHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            ((System.ComponentModel.ISupportInitialize)(this.ClearanceErrorProvider)).EndInit();
            this.groupBoxElevators.ResumeLayout(false);
            this.groupBoxElevators.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewElevators)).EndInit();
            this.toolStripElevators.ResumeLayout(false);
            this.toolStripElevators.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabControlClearance.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.tabPageGeneral.PerformLayout();
            this.groupBoxActivation.ResumeLayout(false);
            this.tabPageDoors.ResumeLayout(false);
            this.groupBoxDoors.ResumeLayout(false);
            this.groupBoxDoors.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDoors)).EndInit();
            this.toolStripDoors.ResumeLayout(false);
            this.toolStripDoors.PerformLayout();
            this.tabPageElevators.ResumeLayout(false);
            this.tabPageGroups.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPageApprovals.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxExpirationInterval)).EndInit();
            this.groupBoxSelectedApprovers.ResumeLayout(false);
            this.groupBoxSelectedApprovers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSimpleApprovals)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.tabPageReview.ResumeLayout(false);
            this.groupBoxReviewerConfig.ResumeLayout(false);
            this.groupBoxNextReview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ClearanceBindingSource)).EndInit();
            this.groupBoxNotifyOverdue.ResumeLayout(false);
            this.groupBoxNotifyOverdue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNotifyOverdue)).EndInit();
            this.toolStripNotifyOverdue.ResumeLayout(false);
            this.toolStripNotifyOverdue.PerformLayout();
            this.groupBoxSelectedReviewers.ResumeLayout(false);
            this.groupBoxSelectedReviewers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSelectedReviewers)).EndInit();
            this.toolStripSelectedReviewers.ResumeLayout(false);
            this.toolStripSelectedReviewers.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ErrorProvider ClearanceErrorProvider;
        private System.Windows.Forms.HelpProvider ClearanceHelpProvider;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxElevators;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewElevators;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnElevatorGroup;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn ColumnElevatorName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnFloorGroup;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn ColumnFloorName;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn ColumnElevatorSchedule;
        private System.Windows.Forms.ToolStrip toolStripElevators;
        private System.Windows.Forms.ToolStripButton toolStripButtonAddElevator;
        private System.Windows.Forms.ToolStripButton toolStripButtonRemoveElevator;
        private System.Windows.Forms.ToolStripButton toolStripButtonChangeElevatorSchedule;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxGroups;
        private System.Windows.Forms.Panel panel1;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TableLayoutControl tableUdfEditors;
        private System.Windows.Forms.TabControl tabControlClearance;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxExpiringPerPerson;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxActivation;
        private System.Windows.Forms.Label lblExpireOn;
        private System.Windows.Forms.Label lblActiveOn;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker dateTimePickerExpireOn;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker dateTimePickerActiveOn;
        private System.Windows.Forms.TabPage tabPageDoors;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxDoors;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewDoors;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnDoorGroup;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn ColumnDoorName;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn ColumnDoorSchedule;
        private System.Windows.Forms.ToolStrip toolStripDoors;
        private System.Windows.Forms.ToolStripButton toolStripButtonAddDoor;
        private System.Windows.Forms.ToolStripButton toolStripButtonRemoveDoor;
        private System.Windows.Forms.ToolStripButton toolStripButtonChangeDoorSchedule;
        private System.Windows.Forms.TabPage tabPageElevators;
        private System.Windows.Forms.TabPage tabPageGroups;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPageApprovals;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button buttonCreateAccessRequests;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox comboBoxApprovalRules;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelMaxExpirationInterval;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numericUpDownMaxExpirationInterval;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxSelectedApprovers;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewSimpleApprovals;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ApproverPersonnelGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn ApproverName;
        private Infragistics.Win.UltraDataGridView.UltraNumericEditorColumn ApproverOrder;
        private Infragistics.Win.UltraDataGridView.UltraNumericEditorColumn ApproverRequired;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton toolStripButtonAddApprovers;
        private System.Windows.Forms.ToolStripButton toolStripButtonRemoveApprovers;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxAMPOnly;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxClearanceFriendlyDescription;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxClearanceFriendlyName;
        private System.Windows.Forms.Label labelClearanceFriendlyDescription;
        private System.Windows.Forms.Label labelClearanceFriendlyName;
        private System.Windows.Forms.TabPage tabPageReview;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxReviewerConfig;
        private System.Windows.Forms.GroupBox groupBoxNextReview;
        private System.Windows.Forms.Label labelReviewStart;
        private System.Windows.Forms.Label labelScheduleDuebyDate;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker dateTimePickerScheduleDueByDate;
        private System.Windows.Forms.BindingSource ClearanceBindingSource;
        private System.Windows.Forms.Label labelNextReviewDate;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker dateTimePickerNextReviewDate;
        private System.Windows.Forms.Label labelReviewSchedule;
        private System.Windows.Forms.Label labelReviewerRule;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxNotifyOverdue;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewNotifyOverdue;
        private System.Windows.Forms.DataGridViewCheckBoxColumn OverdueReviewerPersonnelGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn OverdueReviewerName;
        private System.Windows.Forms.ToolStrip toolStripNotifyOverdue;
        private System.Windows.Forms.ToolStripButton toolStripButtonAddNotify;
        private System.Windows.Forms.ToolStripButton toolStripButtonRemoveNotify;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxSelectedReviewers;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewSelectedReviewers;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ReviewerPersonnelGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReviewerName;
        private System.Windows.Forms.ToolStrip toolStripSelectedReviewers;
        private System.Windows.Forms.ToolStripButton toolStripButtonAddSelectedReviewer;
        private System.Windows.Forms.ToolStripButton toolStripButtonRemoveSelectedReviewer;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectionControlReviewSchedule;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox comboBoxReviewerRule;
        private System.Windows.Forms.ToolStrip miniToolStrip;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolTip ClearanceToolTip;
    }
}
