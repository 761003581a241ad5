#pragma warning disable 1591

namespace LanneDex.NextGen.Client.ClientComponents.ClearanceComponent
{
    partial class ClearanceEditControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControlClearance = new TORLEVO.Cip.Controls.Winform.Controls.BasePage.BaseTabControl();
            this.tabPageDetails = new System.Windows.Forms.TabPage();
            this.detailsTableLayoutPanel = new TORLEVO.Cip.Controls.Winform.Controls.BasePage.ControlWithParentControlTable();
            this.clearancePersonGroupRuleSelectionControl = new LanneDex.NextGen.Client.ClientComponents.ObjectRelationshipComponents.ClearancePersonGroupRuleSelectionControl();
            this.clearanceGroupBox = new System.Windows.Forms.GroupBox();
            this.expirableClearanceCheckBox = new System.Windows.Forms.CheckBox();
            this.activeStaticClearanceCheckBox = new System.Windows.Forms.CheckBox();
            this.useExpirationDateCheckBox = new System.Windows.Forms.CheckBox();
            this.useActivationDateCheckBox = new System.Windows.Forms.CheckBox();
            this.clearanceScheduleControl = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.checkBoxExpiringPerPerson = new System.Windows.Forms.CheckBox();
            this.clearanceScheduleLabel = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.clearancePersonGroupRuleLabel = new System.Windows.Forms.Label();
            this.dateTimePickerExpireOn = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerActiveOn = new System.Windows.Forms.DateTimePicker();
            this.tabPageDoors = new System.Windows.Forms.TabPage();
            this.dataGridViewDoors = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.groupNameColumn1 = new TORLEVO.Cip.Controls.Winform.Controls.BasePage.DataGridViewTextBoxColumnWithToolTip();
            this.doorNameColumn = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.scheduleColumn = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.toolStripDoor = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAddDoor = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRemoveDoor = new System.Windows.Forms.ToolStripButton();
            this.tabPageElevators = new System.Windows.Forms.TabPage();
            this.dataGridViewElevators = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.groupNameColumn2 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewCheckBoxColumn();
            this.elevatorNameColumn = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.destinationNameColumn = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.floorNameColumn = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.calendarColumn = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.toolStripElevator = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAddElevator = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRemoveElevator = new System.Windows.Forms.ToolStripButton();
            this.clearanceGroupsTabPage = new System.Windows.Forms.TabPage();
            this.groupBoxGroups = new System.Windows.Forms.GroupBox();
            this.tabPageActionGroup = new System.Windows.Forms.TabPage();
            this.actionGroupSelectionControl = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPageOptions = new System.Windows.Forms.TabPage();
            this.approvalRuleControl = new LanneDex.NextGen.Client.ClientComponents.ApprovalRuleComponent.ApprovalRuleOptionsControl();
            this.groupBoxOptions = new System.Windows.Forms.GroupBox();
            this.tabPageCustomFields = new System.Windows.Forms.TabPage();
            this.tableUdfEditors = new TORLEVO.Cip.Controls.Winform.Controls.BasePage.BaseTableLayoutPanel();
            this.tabControlClearance.SuspendLayout();
            this.tabPageDetails.SuspendLayout();
            this.detailsTableLayoutPanel.SuspendLayout();
            this.clearanceGroupBox.SuspendLayout();
            this.tabPageDoors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDoors)).BeginInit();
            this.toolStripDoor.SuspendLayout();
            this.tabPageElevators.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewElevators)).BeginInit();
            this.toolStripElevator.SuspendLayout();
            this.tabPageActionGroup.SuspendLayout();
            this.tabPageOptions.SuspendLayout();
            this.tabPageCustomFields.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlClearance
            // 
            this.tabControlClearance.Controls.Add(this.tabPageDetails);
            this.tabControlClearance.Controls.Add(this.tabPageDoors);
            this.tabControlClearance.Controls.Add(this.tabPageElevators);
            this.tabControlClearance.Controls.Add(this.clearanceGroupsTabPage);
            this.tabControlClearance.Controls.Add(this.tabPageActionGroup);
            this.tabControlClearance.Controls.Add(this.tabPageOptions);
            this.tabControlClearance.Controls.Add(this.tabPageCustomFields);
            this.tabControlClearance.Location = new System.Drawing.Point(4, 3);
            this.tabControlClearance.Name = "tabControlClearance";
            this.tabControlClearance.SelectedIndex = 0;
            this.tabControlClearance.Size = new System.Drawing.Size(578, 296);
            this.tabControlClearance.TabIndex = 0;
            this.tabControlClearance.SelectedIndexChanged += new System.EventHandler(this.clearanceTabControl_SelectedIndexChanged);
            // 
            // tabPageDetails
            // 
            this.tabPageDetails.Controls.Add(this.detailsTableLayoutPanel);
            this.tabPageDetails.Location = new System.Drawing.Point(4, 22);
            this.tabPageDetails.Name = "tabPageDetails";
            this.tabPageDetails.Size = new System.Drawing.Size(570, 270);
            this.tabPageDetails.TabIndex = 0;
            this.tabPageDetails.Text = "Details";
            this.tabPageDetails.UseVisualStyleBackColor = true;
            // 
            // detailsTableLayoutPanel
            // 
            this.detailsTableLayoutPanel.ColumnCount = 3;
            this.detailsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.detailsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.detailsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.detailsTableLayoutPanel.Controls.Add(this.clearancePersonGroupRuleSelectionControl, 1, 3);
            this.detailsTableLayoutPanel.Controls.Add(this.clearanceGroupBox, 0, 4);
            this.detailsTableLayoutPanel.Controls.Add(this.clearanceScheduleControl, 1, 2);
            this.detailsTableLayoutPanel.Controls.Add(this.checkBoxExpiringPerPerson, 0, 3);
            this.detailsTableLayoutPanel.Controls.Add(this.clearanceScheduleLabel, 0, 2);
            this.detailsTableLayoutPanel.Controls.Add(this.label4, 0, 1);
            this.detailsTableLayoutPanel.Controls.Add(this.label3, 0, 0);
            this.detailsTableLayoutPanel.Controls.Add(this.clearancePersonGroupRuleLabel, 0, 3);
            this.detailsTableLayoutPanel.Controls.Add(this.dateTimePickerExpireOn, 1, 1);
            this.detailsTableLayoutPanel.Controls.Add(this.dateTimePickerActiveOn, 1, 0);
            this.detailsTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailsTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.detailsTableLayoutPanel.Name = "detailsTableLayoutPanel";
            this.detailsTableLayoutPanel.RowCount = 5;
            this.detailsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.detailsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.detailsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.detailsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.detailsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 124F));
            this.detailsTableLayoutPanel.Size = new System.Drawing.Size(570, 270);
            this.detailsTableLayoutPanel.TabIndex = 0;
            // 
            // clearancePersonGroupRuleSelectionControl
            // 
            this.detailsTableLayoutPanel.SetColumnSpan(this.clearancePersonGroupRuleSelectionControl, 2);
            this.clearancePersonGroupRuleSelectionControl.DataSource = null;
            this.clearancePersonGroupRuleSelectionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clearancePersonGroupRuleSelectionControl.Location = new System.Drawing.Point(128, 75);
            this.clearancePersonGroupRuleSelectionControl.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.clearancePersonGroupRuleSelectionControl.Name = "clearancePersonGroupRuleSelectionControl";
            this.clearancePersonGroupRuleSelectionControl.PickerFilterText = "GroupRule IN ('LanneDex.NextGen.Common.SecurityObjects.GroupRulePerson'," +
    "'LanneDex.NextGen.Common.SecurityObjects.GroupRuleEverything')";
            this.clearancePersonGroupRuleSelectionControl.PickerLabelText = "Person group rule:";
            this.clearancePersonGroupRuleSelectionControl.Size = new System.Drawing.Size(439, 24);
            this.clearancePersonGroupRuleSelectionControl.TabIndex = 12;
            this.clearancePersonGroupRuleSelectionControl.WhereClause = "";
            this.clearancePersonGroupRuleSelectionControl.AcceptHandler += new System.EventHandler(this.clearancePersonGroupRuleSelectionControl_AcceptHandler);
            // 
            // clearanceGroupBox
            // 
            this.detailsTableLayoutPanel.SetColumnSpan(this.clearanceGroupBox, 3);
            this.clearanceGroupBox.Controls.Add(this.expirableClearanceCheckBox);
            this.clearanceGroupBox.Controls.Add(this.activeStaticClearanceCheckBox);
            this.clearanceGroupBox.Controls.Add(this.useExpirationDateCheckBox);
            this.clearanceGroupBox.Controls.Add(this.useActivationDateCheckBox);
            this.clearanceGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clearanceGroupBox.Location = new System.Drawing.Point(3, 123);
            this.clearanceGroupBox.Name = "clearanceGroupBox";
            this.detailsTableLayoutPanel.SetRowSpan(this.clearanceGroupBox, 2);
            this.clearanceGroupBox.Size = new System.Drawing.Size(564, 144);
            this.clearanceGroupBox.TabIndex = 4;
            this.clearanceGroupBox.TabStop = false;
            this.clearanceGroupBox.Text = "Options";
            // 
            // expirableClearanceCheckBox
            // 
            this.expirableClearanceCheckBox.AutoSize = true;
            this.expirableClearanceCheckBox.Location = new System.Drawing.Point(9, 113);
            this.expirableClearanceCheckBox.Name = "expirableClearanceCheckBox";
            this.expirableClearanceCheckBox.Size = new System.Drawing.Size(113, 17);
            this.expirableClearanceCheckBox.TabIndex = 3;
            this.expirableClearanceCheckBox.Text = "Expirable clearance";
            this.expirableClearanceCheckBox.UseVisualStyleBackColor = true;
            this.expirableClearanceCheckBox.CheckedChanged += new System.EventHandler(this.expirableClearanceCheckBox_CheckedChanged);
            // 
            // activeStaticClearanceCheckBox
            // 
            this.activeStaticClearanceCheckBox.AutoSize = true;
            this.activeStaticClearanceCheckBox.Location = new System.Drawing.Point(9, 63);
            this.activeStaticClearanceCheckBox.Name = "activeStaticClearanceCheckBox";
            this.activeStaticClearanceCheckBox.Size = new System.Drawing.Size(131, 17);
            this.activeStaticClearanceCheckBox.TabIndex = 2;
            this.activeStaticClearanceCheckBox.Text = "Active static clearance";
            this.activeStaticClearanceCheckBox.UseVisualStyleBackColor = true;
            this.activeStaticClearanceCheckBox.CheckedChanged += new System.EventHandler(this.activeStaticClearanceCheckBox_CheckedChanged);
            // 
            // useExpirationDateCheckBox
            // 
            this.useExpirationDateCheckBox.AutoSize = true;
            this.useExpirationDateCheckBox.Location = new System.Drawing.Point(26, 44);
            this.useExpirationDateCheckBox.Name = "useExpirationDateCheckBox";
            this.useExpirationDateCheckBox.Size = new System.Drawing.Size(116, 17);
            this.useExpirationDateCheckBox.TabIndex = 0;
            this.useExpirationDateCheckBox.Text = "Use expiration date";
            this.useExpirationDateCheckBox.UseVisualStyleBackColor = true;
            this.useExpirationDateCheckBox.CheckedChanged += new System.EventHandler(this.useExpirationDateCheckBox_CheckedChanged);
            // 
            // useActivationDateCheckBox
            // 
            this.useActivationDateCheckBox.AutoSize = true;
            this.useActivationDateCheckBox.Location = new System.Drawing.Point(26, 19);
            this.useActivationDateCheckBox.Name = "useActivationDateCheckBox";
            this.useActivationDateCheckBox.Size = new System.Drawing.Size(121, 17);
            this.useActivationDateCheckBox.TabIndex = 1;
            this.useActivationDateCheckBox.Text = "Use activation date";
            this.useActivationDateCheckBox.UseVisualStyleBackColor = true;
            this.useActivationDateCheckBox.CheckedChanged += new System.EventHandler(this.useActivationDateCheckBox_CheckedChanged);
            // 
            // clearanceScheduleControl
            // 
            this.detailsTableLayoutPanel.SetColumnSpan(this.clearanceScheduleControl, 2);
            this.clearanceScheduleControl.DataSource = null;
            this.clearanceScheduleControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clearanceScheduleControl.Location = new System.Drawing.Point(128, 45);
            this.clearanceScheduleControl.Name = "clearanceScheduleControl";
            this.clearanceScheduleControl.PickerFilterText = "Template = 0";
            this.clearanceScheduleControl.PickerLabelText = "Base schedule delegated to:";
            this.clearanceScheduleControl.RequiresSchedule = true;
            this.clearanceScheduleControl.Size = new System.Drawing.Size(439, 24);
            this.clearanceScheduleControl.TabIndex = 11;
            this.clearanceScheduleControl.WhereClause = "";
            this.clearanceScheduleControl.AcceptHandler += new System.EventHandler(this.clearanceScheduleControl_AcceptHandler);
            // 
            // checkBoxExpiringPerPerson
            // 
            this.checkBoxExpiringPerPerson.AutoSize = true;
            this.checkBoxExpiringPerPerson.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.ClearanceBindingSource, "ExpiringClearancePerPerson", true));
            this.checkBoxExpiringPerPerson.Enabled = false;
            this.checkBoxExpiringPerPerson.Location = new System.Drawing.Point(3, 75);
            this.checkBoxExpiringPerPerson.Name = "checkBoxExpiringPerPerson";
            this.checkBoxExpiringPerPerson.Size = new System.Drawing.Size(122, 17);
            this.checkBoxExpiringPerPerson.TabIndex = 13;
            this.checkBoxExpiringPerPerson.Text = "Expiring per person";
            this.checkBoxExpiringPerPerson.UseVisualStyleBackColor = true;
            this.checkBoxExpiringPerPerson.CheckedChanged += new System.EventHandler(this.checkBoxExpiringPerPerson_CheckedChanged);
            // 
            // clearanceScheduleLabel
            // 
            this.clearanceScheduleLabel.AutoSize = true;
            this.clearanceScheduleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clearanceScheduleLabel.Location = new System.Drawing.Point(3, 48);
            this.clearanceScheduleLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.clearanceScheduleLabel.Name = "clearanceScheduleLabel";
            this.clearanceScheduleLabel.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.clearanceScheduleLabel.Size = new System.Drawing.Size(122, 27);
            this.clearanceScheduleLabel.TabIndex = 5;
            this.clearanceScheduleLabel.Text = "Base schedule delegated to:";
            this.clearanceScheduleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(3, 24);
            this.label4.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.label4.Name = "label4";
            this.label4.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label4.Size = new System.Drawing.Size(122, 24);
            this.label4.TabIndex = 2;
            this.label4.Text = "Expire on";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(3, 0);
            this.label3.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label3.Size = new System.Drawing.Size(122, 24);
            this.label3.TabIndex = 0;
            this.label3.Text = "Active on";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // clearancePersonGroupRuleLabel
            // 
            this.clearancePersonGroupRuleLabel.AutoSize = true;
            this.clearancePersonGroupRuleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clearancePersonGroupRuleLabel.Location = new System.Drawing.Point(3, 96);
            this.clearancePersonGroupRuleLabel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.clearancePersonGroupRuleLabel.Name = "clearancePersonGroupRuleLabel";
            this.clearancePersonGroupRuleLabel.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.clearancePersonGroupRuleLabel.Size = new System.Drawing.Size(122, 24);
            this.clearancePersonGroupRuleLabel.TabIndex = 9;
            this.clearancePersonGroupRuleLabel.Text = "Person group rule:";
            this.clearancePersonGroupRuleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dateTimePickerExpireOn
            // 
            this.detailsTableLayoutPanel.SetColumnSpan(this.dateTimePickerExpireOn, 2);
            this.dateTimePickerExpireOn.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerExpireOn.Location = new System.Drawing.Point(128, 26);
            this.dateTimePickerExpireOn.Name = "dateTimePickerExpireOn";
            this.dateTimePickerExpireOn.Size = new System.Drawing.Size(292, 20);
            this.dateTimePickerExpireOn.TabIndex = 1;
            // 
            // dateTimePickerActiveOn
            // 
            this.detailsTableLayoutPanel.SetColumnSpan(this.dateTimePickerActiveOn, 2);
            this.dateTimePickerActiveOn.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerActiveOn.Location = new System.Drawing.Point(128, 2);
            this.dateTimePickerActiveOn.Name = "dateTimePickerActiveOn";
            this.dateTimePickerActiveOn.Size = new System.Drawing.Size(292, 20);
            this.dateTimePickerActiveOn.TabIndex = 0;
            // 
            // tabPageDoors
            // 
            this.tabPageDoors.Controls.Add(this.dataGridViewDoors);
            this.tabPageDoors.Controls.Add(this.toolStripDoor);
            this.tabPageDoors.Location = new System.Drawing.Point(4, 22);
            this.tabPageDoors.Name = "tabPageDoors";
            this.tabPageDoors.Size = new System.Drawing.Size(570, 270);
            this.tabPageDoors.TabIndex = 1;
            this.tabPageDoors.Text = "Doors";
            this.tabPageDoors.UseVisualStyleBackColor = true;
            // 
            // dataGridViewDoors
            // 
            this.dataGridViewDoors.AllowUserToAddRows = false;
            this.dataGridViewDoors.AllowUserToDeleteRows = false;
            this.dataGridViewDoors.AllowUserToResizeColumns = false;
            this.dataGridViewDoors.AllowUserToResizeRows = false;
            this.dataGridViewDoors.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewDoors.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDoors.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.groupNameColumn1,
            this.doorNameColumn,
            this.scheduleColumn});
            this.dataGridViewDoors.ContextMenuStripSendsAddToolStripButtonClickMessage = false;
            this.dataGridViewDoors.ContextMenuStripSendsDeleteToolStripButtonClickMessage = false;
            this.dataGridViewDoors.CurrentCellSelectionControl = null;
            this.dataGridViewDoors.DataSource = null;
            this.dataGridViewDoors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewDoors.HighlightGeneratedStyle = TORLEVO.Cip.Controls.Winform.Controls.Datagrid.DataGridViewCellStyleConstants.COMPLEMENT_OF_HIGHLIGHT_COLUMN;
            this.dataGridViewDoors.Location = new System.Drawing.Point(0, 25);
            this.dataGridViewDoors.Name = "dataGridViewDoors";
            this.dataGridViewDoors.RowHeadersVisible = false;
            this.dataGridViewDoors.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewDoors.Size = new System.Drawing.Size(570, 245);
            this.dataGridViewDoors.TabIndex = 0;
            this.dataGridViewDoors.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewDoors_EditingControlShowing);
            this.dataGridViewDoors.Sorted += new System.EventHandler(this.dataGridViewDoors_Sorted);
            this.dataGridViewDoors.SelectionChanged += new System.EventHandler(this.dataGridViewDoors_SelectionChanged);
            this.dataGridViewDoors.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dataGridViewDoors_SortCompare);
            this.dataGridViewDoors.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewDoors_CurrentCellDirtyStateChanged);
            this.dataGridViewDoors.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dataGridViewDoors_UserAddedRow);
            // 
            // groupNameColumn1
            // 
            this.groupNameColumn1.DefaultCellStyle = dataGridViewCellStyle1;
            this.groupNameColumn1.HeaderText = "Group";
            this.groupNameColumn1.MinimumWidth = 20;
            this.groupNameColumn1.Name = "groupNameColumn1";
            this.groupNameColumn1.ReadOnly = true;
            this.groupNameColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.groupNameColumn1.Width = 120;
            // 
            // doorNameColumn
            // 
            this.doorNameColumn.DataSource = null;
            this.doorNameColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.doorNameColumn.HeaderText = "Doors";
            this.doorNameColumn.MinimumWidth = 120;
            this.doorNameColumn.Name = "doorNameColumn";
            this.doorNameColumn.ValueText = "";
            // 
            // scheduleColumn
            // 
            this.scheduleColumn.HeaderText = "Schedule";
            this.scheduleColumn.MinimumWidth = 120;
            this.scheduleColumn.Name = "scheduleColumn";
            this.scheduleColumn.WhereClause = "Template = 0 AND GroupType = \'LanneDex.CrossFire.Common.Objects.Group\'";
            // 
            // toolStripDoor
            // 
            this.toolStripDoor.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripDoor.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStripDoor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAddDoor,
            this.toolStripButtonRemoveDoor});
            this.toolStripDoor.Location = new System.Drawing.Point(0, 0);
            this.toolStripDoor.Name = "toolStripDoor";
            this.toolStripDoor.Size = new System.Drawing.Size(570, 25);
            this.toolStripDoor.TabIndex = 1;
            this.toolStripDoor.Text = "toolStripDoor";
            // 
            // toolStripButtonAddDoor
            // 
            this.toolStripButtonAddDoor.AutoSize = false;
            this.toolStripButtonAddDoor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonAddDoor.Image = global::LanneDex.NextGen.Client.ClientResources.ToolbarImages.AddIcon;
            this.toolStripButtonAddDoor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAddDoor.Name = "toolStripButtonAddDoor";
            this.toolStripButtonAddDoor.Size = new System.Drawing.Size(24, 22);
            this.toolStripButtonAddDoor.Text = "toolStripButtonAddDoor";
            this.toolStripButtonAddDoor.Click += new System.EventHandler(this.toolStripButtonAddDoor_Click);
            // 
            // toolStripButtonRemoveDoor
            // 
            this.toolStripButtonRemoveDoor.AutoSize = false;
            this.toolStripButtonRemoveDoor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRemoveDoor.Image = global::LanneDex.NextGen.Client.ClientResources.ToolbarImages.RemoveIcon;
            this.toolStripButtonRemoveDoor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRemoveDoor.Name = "toolStripButtonRemoveDoor";
            this.toolStripButtonRemoveDoor.Size = new System.Drawing.Size(24, 22);
            this.toolStripButtonRemoveDoor.Text = "toolStripButtonRemoveDoor";
            this.toolStripButtonRemoveDoor.Click += new System.EventHandler(this.toolStripButtonRemoveDoor_Click);
            // 
            // tabPageElevators
            // 
            this.tabPageElevators.Controls.Add(this.dataGridViewElevators);
            this.tabPageElevators.Controls.Add(this.toolStripElevator);
            this.tabPageElevators.Location = new System.Drawing.Point(4, 22);
            this.tabPageElevators.Name = "tabPageElevators";
            this.tabPageElevators.Size = new System.Drawing.Size(570, 270);
            this.tabPageElevators.TabIndex = 2;
            this.tabPageElevators.Text = "Elevators";
            this.tabPageElevators.UseVisualStyleBackColor = true;
            // 
            // dataGridViewElevators
            // 
            this.dataGridViewElevators.AllowUserToAddRows = false;
            this.dataGridViewElevators.AllowUserToDeleteRows = false;
            this.dataGridViewElevators.AllowUserToResizeColumns = false;
            this.dataGridViewElevators.AllowUserToResizeRows = false;
            this.dataGridViewElevators.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewElevators.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewElevators.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.groupNameColumn2,
            this.elevatorNameColumn,
            this.destinationNameColumn,
            this.floorNameColumn,
            this.calendarColumn});
            this.dataGridViewElevators.ContextMenuStripSendsAddToolStripButtonClickMessage = false;
            this.dataGridViewElevators.ContextMenuStripSendsDeleteToolStripButtonClickMessage = false;
            this.dataGridViewElevators.CurrentCellSelectionControl = null;
            this.dataGridViewElevators.DataSource = null;
            this.dataGridViewElevators.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewElevators.HighlightGeneratedStyle = TORLEVO.Cip.Controls.Winform.Controls.Datagrid.DataGridViewCellStyleConstants.COMPLEMENT_OF_HIGHLIGHT_COLUMN;
            this.dataGridViewElevators.Location = new System.Drawing.Point(0, 25);
            this.dataGridViewElevators.Name = "dataGridViewElevators";
            this.dataGridViewElevators.RowHeadersVisible = false;
            this.dataGridViewElevators.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewElevators.Size = new System.Drawing.Size(570, 245);
            this.dataGridViewElevators.TabIndex = 1;
            this.dataGridViewElevators.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewElevators_CellEndEdit);
            this.dataGridViewElevators.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewElevators_EditingControlShowing);
            this.dataGridViewElevators.Sorted += new System.EventHandler(this.dataGridViewElevators_Sorted);
            this.dataGridViewElevators.SelectionChanged += new System.EventHandler(this.dataGridViewElevators_SelectionChanged);
            this.dataGridViewElevators.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dataGridViewElevators_SortCompare);
            this.dataGridViewElevators.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewElevators_CurrentCellDirtyStateChanged);
            this.dataGridViewElevators.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dataGridViewElevators_UserAddedRow);
            // 
            // groupNameColumn2
            // 
            this.groupNameColumn2.DefaultCellStyle = dataGridViewCellStyle3;
            this.groupNameColumn2.HeaderText = "Group";
            this.groupNameColumn2.MinimumWidth = 20;
            this.groupNameColumn2.Name = "groupNameColumn2";
            this.groupNameColumn2.ReadOnly = true;
            this.groupNameColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.groupNameColumn2.Width = 120;
            // 
            // elevatorNameColumn
            // 
            this.elevatorNameColumn.DataSource = null;
            this.elevatorNameColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.elevatorNameColumn.HeaderText = "Elevator";
            this.elevatorNameColumn.MinimumWidth = 60;
            this.elevatorNameColumn.Name = "elevatorNameColumn";
            this.elevatorNameColumn.ValueText = "";
            // 
            // destinationNameColumn
            // 
            this.destinationNameColumn.DataSource = null;
            this.destinationNameColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.destinationNameColumn.HeaderText = "Stop";
            this.destinationNameColumn.MinimumWidth = 60;
            this.destinationNameColumn.Name = "destinationNameColumn";
            this.destinationNameColumn.ValueText = "";
            // 
            // floorNameColumn
            // 
            this.floorNameColumn.DataSource = null;
            this.floorNameColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.floorNameColumn.HeaderText = "Floor";
            this.floorNameColumn.MinimumWidth = 60;
            this.floorNameColumn.Name = "floorNameColumn";
            this.floorNameColumn.ValueText = "";
            // 
            // calendarColumn
            // 
            this.calendarColumn.HeaderText = "Schedule";
            this.calendarColumn.MinimumWidth = 120;
            this.calendarColumn.Name = "calendarColumn";
            this.calendarColumn.WhereClause = "Template = 0 AND GroupType = \'LanneDex.CrossFire.Common.Objects.Group\'";
            // 
            // toolStripElevator
            // 
            this.toolStripElevator.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripElevator.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStripElevator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAddElevator,
            this.toolStripButtonRemoveElevator});
            this.toolStripElevator.Location = new System.Drawing.Point(0, 0);
            this.toolStripElevator.Name = "toolStripElevator";
            this.toolStripElevator.Size = new System.Drawing.Size(570, 25);
            this.toolStripElevator.TabIndex = 2;
            this.toolStripElevator.Text = "toolStripElevator";
            // 
            // toolStripButtonAddElevator
            // 
            this.toolStripButtonAddElevator.AutoSize = false;
            this.toolStripButtonAddElevator.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonAddElevator.Image = global::LanneDex.NextGen.Client.ClientResources.ToolbarImages.AddIcon;
            this.toolStripButtonAddElevator.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAddElevator.Name = "toolStripButtonAddElevator";
            this.toolStripButtonAddElevator.Size = new System.Drawing.Size(24, 22);
            this.toolStripButtonAddElevator.Text = "toolStripButtonAddElevator";
            this.toolStripButtonAddElevator.Click += new System.EventHandler(this.toolStripButtonAddElevator_Click);
            // 
            // toolStripButtonRemoveElevator
            // 
            this.toolStripButtonRemoveElevator.AutoSize = false;
            this.toolStripButtonRemoveElevator.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRemoveElevator.Image = global::LanneDex.NextGen.Client.ClientResources.ToolbarImages.RemoveIcon;
            this.toolStripButtonRemoveElevator.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRemoveElevator.Name = "toolStripButtonRemoveElevator";
            this.toolStripButtonRemoveElevator.Size = new System.Drawing.Size(24, 22);
            this.toolStripButtonRemoveElevator.Text = "toolStripButtonRemoveElevator";
            this.toolStripButtonRemoveElevator.Click += new System.EventHandler(this.toolStripButtonRemoveElevator_Click);
            // 
            // clearanceGroupsTabPage
            // 
            this.clearanceGroupsTabPage.Controls.Add(this.groupBoxGroups);
            this.clearanceGroupsTabPage.Location = new System.Drawing.Point(4, 22);
            this.clearanceGroupsTabPage.Name = "clearanceGroupsTabPage";
            this.clearanceGroupsTabPage.Size = new System.Drawing.Size(570, 270);
            this.clearanceGroupsTabPage.TabIndex = 3;
            this.clearanceGroupsTabPage.Text = "Groups";
            this.clearanceGroupsTabPage.UseVisualStyleBackColor = true;
            this.clearanceGroupsTabPage.Enter += new System.EventHandler(this.tabPageGroups_Enter);
            // 
            // groupBoxGroups
            // 
            this.groupBoxGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxGroups.Location = new System.Drawing.Point(0, 0);
            this.groupBoxGroups.Name = "groupBoxGroups";
            this.groupBoxGroups.Padding = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.groupBoxGroups.Size = new System.Drawing.Size(570, 270);
            this.groupBoxGroups.TabIndex = 67;
            this.groupBoxGroups.TabStop = false;
            // 
            // tabPageActionGroup
            // 
            this.tabPageActionGroup.Controls.Add(this.actionGroupSelectionControl);
            this.tabPageActionGroup.Controls.Add(this.label1);
            this.tabPageActionGroup.Location = new System.Drawing.Point(4, 22);
            this.tabPageActionGroup.Name = "tabPageActionGroup";
            this.tabPageActionGroup.Size = new System.Drawing.Size(570, 270);
            this.tabPageActionGroup.TabIndex = 5;
            this.tabPageActionGroup.Text = "Action Group";
            this.tabPageActionGroup.UseVisualStyleBackColor = true;
            // 
            // actionGroupSelectionControl
            // 
            this.actionGroupSelectionControl.DataSource = null;
            this.actionGroupSelectionControl.Location = new System.Drawing.Point(112, 3);
            this.actionGroupSelectionControl.Name = "actionGroupSelectionControl";
            this.actionGroupSelectionControl.PickerLabelText = "Action group:";
            this.actionGroupSelectionControl.RequiresSchedule = false;
            this.actionGroupSelectionControl.Size = new System.Drawing.Size(448, 24);
            this.actionGroupSelectionControl.TabIndex = 1;
            this.actionGroupSelectionControl.WhereClause = "";
            this.actionGroupSelectionControl.AcceptHandler += new System.EventHandler(this.actionGroupSelectionControl_AcceptHandler);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(4, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(105, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Activate when added";
            // 
            // tabPageOptions
            // 
            this.tabPageOptions.Controls.Add(this.approvalRuleControl);
            this.tabPageOptions.Controls.Add(this.groupBoxOptions);
            this.tabPageOptions.Location = new System.Drawing.Point(4, 22);
            this.tabPageOptions.Name = "tabPageOptions";
            this.tabPageOptions.Size = new System.Drawing.Size(570, 270);
            this.tabPageOptions.TabIndex = 4;
            this.tabPageOptions.Text = "Options";
            this.tabPageOptions.UseVisualStyleBackColor = true;
            // 
            // approvalRuleControl
            // 
            this.approvalRuleControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.approvalRuleControl.Location = new System.Drawing.Point(0, 70);
            this.approvalRuleControl.Name = "approvalRuleControl";
            this.approvalRuleControl.Size = new System.Drawing.Size(570, 200);
            this.approvalRuleControl.TabIndex = 1;
            // 
            // groupBoxOptions
            // 
            this.groupBoxOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxOptions.Location = new System.Drawing.Point(0, 0);
            this.groupBoxOptions.Margin = new System.Windows.Forms.Padding(0);
            this.groupBoxOptions.Name = "groupBoxOptions";
            this.groupBoxOptions.Padding = new System.Windows.Forms.Padding(0);
            this.groupBoxOptions.Size = new System.Drawing.Size(570, 65);
            this.groupBoxOptions.TabIndex = 0;
            this.groupBoxOptions.TabStop = false;
            // 
            // tabPageCustomFields
            // 
            this.tabPageCustomFields.Controls.Add(this.tableUdfEditors);
            this.tabPageCustomFields.Location = new System.Drawing.Point(4, 22);
            this.tabPageCustomFields.Name = "tabPageCustomFields";
            this.tabPageCustomFields.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCustomFields.Size = new System.Drawing.Size(570, 270);
            this.tabPageCustomFields.TabIndex = 6;
            this.tabPageCustomFields.Text = "Custom Fields";
            this.tabPageCustomFields.UseVisualStyleBackColor = true;
            // 
            // tableUdfEditors
            // 
            this.tableUdfEditors.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableUdfEditors.FixedWidth = false;
            this.tableUdfEditors.Location = new System.Drawing.Point(3, 3);
            this.tableUdfEditors.Name = "tableUdfEditors";
            this.tableUdfEditors.Size = new System.Drawing.Size(564, 92);
            this.tableUdfEditors.TabIndex = 0;
            // 
            // ClearanceEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlClearance);
            this.Name = "ClearanceEditControl";
            this.Size = new System.Drawing.Size(586, 302);
            this.tabControlClearance.ResumeLayout(false);
            this.tabPageDetails.ResumeLayout(false);
            this.detailsTableLayoutPanel.ResumeLayout(false);
            this.detailsTableLayoutPanel.PerformLayout();
            this.clearanceGroupBox.ResumeLayout(false);
            this.clearanceGroupBox.PerformLayout();
            this.tabPageDoors.ResumeLayout(false);
            this.tabPageDoors.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDoors)).EndInit();
            this.toolStripDoor.ResumeLayout(false);
            this.toolStripDoor.PerformLayout();
            this.tabPageElevators.ResumeLayout(false);
            this.tabPageElevators.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewElevators)).EndInit();
            this.toolStripElevator.ResumeLayout(false);
            this.toolStripElevator.PerformLayout();
            this.tabPageActionGroup.ResumeLayout(false);
            this.tabPageActionGroup.PerformLayout();
            this.tabPageOptions.ResumeLayout(false);
            this.tabPageCustomFields.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private TORLEVO.Cip.Controls.Winform.Controls.BasePage.BaseTabControl tabControlClearance;
        private System.Windows.Forms.TabPage tabPageDetails;
        private System.Windows.Forms.TabPage tabPageDoors;
        private System.Windows.Forms.TabPage tabPageElevators;
        private CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewDoors;
        private System.Windows.Forms.ToolStrip toolStripDoor;
        private System.Windows.Forms.ToolStripButton toolStripButtonAddDoor;
        private System.Windows.Forms.ToolStripButton toolStripButtonRemoveDoor;
        private CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewElevators;
        private System.Windows.Forms.ToolStrip toolStripElevator;
        private System.Windows.Forms.ToolStripButton toolStripButtonAddElevator;
        private System.Windows.Forms.ToolStripButton toolStripButtonRemoveElevator;
        private TORLEVO.Cip.Controls.Winform.Controls.BasePage.ControlWithParentControlTable detailsTableLayoutPanel;
        private System.Windows.Forms.DateTimePicker dateTimePickerActiveOn;
        private System.Windows.Forms.DateTimePicker dateTimePickerExpireOn;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox clearanceGroupBox;
        private System.Windows.Forms.CheckBox useExpirationDateCheckBox;
        private System.Windows.Forms.CheckBox useActivationDateCheckBox;
        private System.Windows.Forms.Label clearanceScheduleLabel;
        private CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl clearanceScheduleControl;
        private System.Windows.Forms.Label clearancePersonGroupRuleLabel;
        private ObjectRelationshipComponents.ClearancePersonGroupRuleSelectionControl clearancePersonGroupRuleSelectionControl;
        private CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn doorNameColumn;
        private CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn scheduleColumn;
        private CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewCheckBoxColumn groupNameColumn2;
        private CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn elevatorNameColumn;
        private CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn destinationNameColumn;
        private CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn floorNameColumn;
        private CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn calendarColumn;
        private System.Windows.Forms.CheckBox checkBoxExpiringPerPerson;
        private System.Windows.Forms.TabPage clearanceGroupsTabPage;
        private System.Windows.Forms.GroupBox groupBoxGroups;
        private TORLEVO.Cip.Controls.Winform.Controls.BasePage.DataGridViewTextBoxColumnWithToolTip groupNameColumn1;
        private System.Windows.Forms.CheckBox activeStaticClearanceCheckBox;
        private System.Windows.Forms.TabPage tabPageActionGroup;
        private CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl actionGroupSelectionControl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabPageOptions;
        private CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewSelectedReviewers;
        private System.Windows.Forms.ToolStrip toolStripSelectedReviewers;
        private System.Windows.Forms.ToolStripButton toolStripButtonAddSelectedReviewer;
        private System.Windows.Forms.ToolStripButton toolStripButtonRemoveSelectedReviewer;
        private System.Windows.Forms.DataGridViewTextBoxColumn sholdReplaceColumn;
        private CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewNotifyOverdue;
        private System.Windows.Forms.ToolStrip toolStripOverdueButtons;
        private System.Windows.Forms.ToolStrip toolStripButtonAddNotify;
        private System.Windows.Forms.ToolStrip toolStripButtonRemoveNotify;
        private System.Windows.Forms.GroupBox groupBoxApprovalOptions;
        private System.Windows.Forms.GroupBox groupNotifyOverdue;
        private System.Windows.Forms.GroupBox groupBoxReviewers;
        private System.Windows.Forms.CheckBox UseApprovalCheckBox;
        private CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl preventEditApplicationTemplateControl;
        private System.Windows.Forms.CheckBox AllowEditingCheckBox;
        private System.Windows.Forms.CheckBox UsePreventEditTemplateCheckBox;
        private System.Windows.Forms.Label label2;
        private CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl approvalRuleTemplateControl;
        private System.Windows.Forms.Label labelApprovalRuleDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnRoleName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnReviewerType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnReviewerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn GroupColumn;
        private System.Windows.Forms.TabPage tabPageCustomFields;
        private TORLEVO.Cip.Controls.Winform.Controls.BasePage.BaseTableLayoutPanel tableUdfEditors;
    }
}
