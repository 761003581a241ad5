namespace LanneDex.NextGen.Client.ClientComponents.AreaComponent {
    using System;

    public partial class ClusterAreaEditControl : LanneDex.NextGen.Client.ClientComponents.AreaComponent.AreaEditControl, LanneDex.CrossFire.Client.Core.ISupportedCommonTabs {
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClusterAreaEditControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.checkBoxEnforceTimedOnly = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkBoxExitClearsTimer = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.groupBoxCluster = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.comboBoxAreaType = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.labelGlobalAntipassbackiSTARArea = new System.Windows.Forms.Label();
            this.labelAreaType = new System.Windows.Forms.Label();
            this.labelCluster = new System.Windows.Forms.Label();
            this.selectionControlCluster = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.groupBoxOccupancyAll = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.checkBoxSupervised = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkBoxEnableDynamicAreaManager = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.textBoxMinNone = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.numericUpDownMinimum = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.numericUpDownMaximum = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.labelMinimumLimit = new System.Windows.Forms.Label();
            this.labelMaximumLimit = new System.Windows.Forms.Label();
            this.labelMinimumOccupancy = new System.Windows.Forms.Label();
            this.labelMaximumOccupancy = new System.Windows.Forms.Label();
            this.comboBoxMinimumOccupancyType = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.comboBoxMaximumOccupancyType = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.textBoxMaxNone = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.groupBoxOccupancyGroupOptions = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.checkBoxCountAccess = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkBoxLimitAccess = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.groupBoxOccupancyGroups = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.toolStripOccupancyGroups = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonOccupancyGroupAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonOccupancyGroupRemove = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewPersonnelGroups = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.columnPersonnelGroup = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.columnGroupMaximumOccupancy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnGroupMinimumOccupancy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnGroupPassthroughType = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.Timed = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.groupBoxLockout = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.labelLockoutTimeUnits = new System.Windows.Forms.Label();
            this.labelLockoutTime = new System.Windows.Forms.Label();
            this.labelLockout = new System.Windows.Forms.Label();
            this.checkBoxLockoutReject = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.timeSpanAreaLockoutTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TimeSpanEditor();
            this.selectionControlLockout = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.groupBoxSupervision = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.labelEntranceOptions = new System.Windows.Forms.Label();
            this.comboBoxEscortEnforcement = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.checkBoxEscortRequired = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.groupBoxTriggersGroupSelect = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewGroupTriggers = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelPersonnelGroup = new System.Windows.Forms.Label();
            this.selectionControlTriggersGroup = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.groupBoxGroupTriggers = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.groupBoxPassThrough = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.setPassThroughBeforeTimerExpires = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.labelPassThroughUnits = new System.Windows.Forms.Label();
            this.timeSpanEditorAreaWide = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TimeSpanEditor();
            this.labelPassThroughTime = new System.Windows.Forms.Label();
            this.groupBoxGroupStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.textBoxUserCountStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxMaxStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxMinStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxGroupMaxStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxGroupMinStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxEscortStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxVisitorStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxOccupancyTestingStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelUserCountStatus = new System.Windows.Forms.Label();
            this.labelMaxStatus = new System.Windows.Forms.Label();
            this.labelMinStatus = new System.Windows.Forms.Label();
            this.labelGroupMaxStatus = new System.Windows.Forms.Label();
            this.labelGroupMinStatus = new System.Windows.Forms.Label();
            this.labelEscortCount = new System.Windows.Forms.Label();
            this.labelVisitorCount = new System.Windows.Forms.Label();
            this.labelOccupancyTestingStatus = new System.Windows.Forms.Label();
            this.labelCommStatus = new System.Windows.Forms.Label();
            this.textBoxCommStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.groupBoxMuster = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.labelDemusterToArea = new System.Windows.Forms.Label();
            this.selectionControlDemusterArea = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.checkBoxMusteringArea = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkBoxCarpoolArea = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkBoxAllowAnyPerson = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.labelAreaManagerCount = new System.Windows.Forms.Label();
            this.textBoxAreaManagerCount = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelManagedPersonnelCount = new System.Windows.Forms.Label();
            this.textBoxManagedPersonnelCount = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelConditionallyAdmittedCount = new System.Windows.Forms.Label();
            this.textBoxConditionallyAdmittedCount = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelSupervisorCount = new System.Windows.Forms.Label();
            this.textBoxSupervisorCountStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelSuperviseeCountStatus = new System.Windows.Forms.Label();
            this.textBoxSuperviseeCountStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.AreaErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AreaBindingSource)).BeginInit();
            this.tabControlArea.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.tabPageAntipassback.SuspendLayout();
            this.groupBoxAntipassback.SuspendLayout();
            this.tabPageTriggers.SuspendLayout();
            this.tabPageGroups.SuspendLayout();
            this.tabPageOccupancy.SuspendLayout();
            this.tabPageSupervisionBase.SuspendLayout();
            this.tabPageStatus.SuspendLayout();
            this.groupBoxStatus.SuspendLayout();
            this.tabPageMuster.SuspendLayout();
            this.groupBoxCluster.SuspendLayout();
            this.groupBoxOccupancyAll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinimum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaximum)).BeginInit();
            this.groupBoxOccupancyGroupOptions.SuspendLayout();
            this.groupBoxOccupancyGroups.SuspendLayout();
            this.toolStripOccupancyGroups.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPersonnelGroups)).BeginInit();
            this.groupBoxLockout.SuspendLayout();
            this.groupBoxSupervision.SuspendLayout();
            this.groupBoxTriggersGroupSelect.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGroupTriggers)).BeginInit();
            this.groupBoxPassThrough.SuspendLayout();
            this.groupBoxMuster.SuspendLayout();
            this.SuspendLayout();
            this.AreaBindingSource.DataSource = typeof(LanneDex.NextGen.Common.SecurityObjects.ClusterArea);
            resources.ApplyResources(this.tabControlArea, "tabControlArea");
            this.tabPageGeneral.Controls.Add(this.groupBoxCluster);
            resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
            this.tabPageGeneral.Controls.SetChildIndex(this.groupBoxCluster, 0);
            this.tabPageGeneral.Controls.SetChildIndex(this.groupBoxAccessIn, 0);
            this.tabPageGeneral.Controls.SetChildIndex(this.groupBoxAccessOut, 0);
            resources.ApplyResources(this.groupBoxAccessIn, "groupBoxAccessIn");
            resources.ApplyResources(this.groupBoxAccessOut, "groupBoxAccessOut");
            this.tabPageAntipassback.Controls.Add(this.groupBoxLockout);
            resources.ApplyResources(this.tabPageAntipassback, "tabPageAntipassback");
            this.tabPageAntipassback.Controls.SetChildIndex(this.groupBoxLockout, 0);
            this.tabPageAntipassback.Controls.SetChildIndex(this.groupBoxAntipassback, 0);
            resources.ApplyResources(this.labelTriggerTime, "labelTriggerTime");
            this.groupBoxAntipassback.Controls.Add(this.checkBoxAllowAnyPerson);
            this.groupBoxAntipassback.Controls.Add(this.checkBoxCarpoolArea);
            this.groupBoxAntipassback.Controls.Add(this.checkBoxExitClearsTimer);
            this.groupBoxAntipassback.Controls.Add(this.checkBoxEnforceTimedOnly);
            resources.ApplyResources(this.groupBoxAntipassback, "groupBoxAntipassback");
            this.groupBoxAntipassback.Controls.SetChildIndex(this.labelAPBType, 0);
            this.groupBoxAntipassback.Controls.SetChildIndex(this.labelApbUnits, 0);
            this.groupBoxAntipassback.Controls.SetChildIndex(this.timeSpanEditorAPB, 0);
            this.groupBoxAntipassback.Controls.SetChildIndex(this.comboBoxAPBType, 0);
            this.groupBoxAntipassback.Controls.SetChildIndex(this.labelTriggerTime, 0);
            this.groupBoxAntipassback.Controls.SetChildIndex(this.checkBoxEnforceTimedOnly, 0);
            this.groupBoxAntipassback.Controls.SetChildIndex(this.checkBoxExitClearsTimer, 0);
            this.groupBoxAntipassback.Controls.SetChildIndex(this.checkBoxCarpoolArea, 0);
            this.groupBoxAntipassback.Controls.SetChildIndex(this.checkBoxAllowAnyPerson, 0);
            resources.ApplyResources(this.labelAPBType, "labelAPBType");
            this.tabPageTriggers.Controls.Add(this.groupBoxTriggersGroupSelect);
            resources.ApplyResources(this.tabPageTriggers, "tabPageTriggers");
            this.tabPageTriggers.Controls.SetChildIndex(this.groupBoxTriggersGroupSelect, 0);
            this.tabPageTriggers.Controls.SetChildIndex(this.groupBoxTriggers, 0);
            resources.ApplyResources(this.groupBoxTriggers, "groupBoxTriggers");
            resources.ApplyResources(this.comboBoxAPBType, "comboBoxAPBType");
            resources.ApplyResources(this.labelApbUnits, "labelApbUnits");
            resources.ApplyResources(this.tabPageGroups, "tabPageGroups");
            resources.ApplyResources(this.groupBoxGroups, "groupBoxGroups");
            resources.ApplyResources(this.timeSpanEditorAPB, "timeSpanEditorAPB");
            this.tabPageOccupancy.Controls.Add(this.groupBoxPassThrough);
            this.tabPageOccupancy.Controls.Add(this.groupBoxOccupancyGroupOptions);
            this.tabPageOccupancy.Controls.Add(this.groupBoxOccupancyAll);
            resources.ApplyResources(this.tabPageOccupancy, "tabPageOccupancy");
            this.tabPageSupervisionBase.Controls.Add(this.groupBoxSupervision);
            resources.ApplyResources(this.tabPageSupervisionBase, "tabPageSupervisionBase");
            resources.ApplyResources(this.tabPageStatus, "tabPageStatus");
            this.groupBoxStatus.Controls.Add(this.labelSuperviseeCountStatus);
            this.groupBoxStatus.Controls.Add(this.textBoxSuperviseeCountStatus);
            this.groupBoxStatus.Controls.Add(this.labelSupervisorCount);
            this.groupBoxStatus.Controls.Add(this.textBoxSupervisorCountStatus);
            this.groupBoxStatus.Controls.Add(this.labelConditionallyAdmittedCount);
            this.groupBoxStatus.Controls.Add(this.textBoxConditionallyAdmittedCount);
            this.groupBoxStatus.Controls.Add(this.labelManagedPersonnelCount);
            this.groupBoxStatus.Controls.Add(this.textBoxManagedPersonnelCount);
            this.groupBoxStatus.Controls.Add(this.labelAreaManagerCount);
            this.groupBoxStatus.Controls.Add(this.textBoxAreaManagerCount);
            this.groupBoxStatus.Controls.Add(this.labelCommStatus);
            this.groupBoxStatus.Controls.Add(this.textBoxCommStatus);
            this.groupBoxStatus.Controls.Add(this.labelOccupancyTestingStatus);
            this.groupBoxStatus.Controls.Add(this.labelVisitorCount);
            this.groupBoxStatus.Controls.Add(this.labelEscortCount);
            this.groupBoxStatus.Controls.Add(this.labelGroupMinStatus);
            this.groupBoxStatus.Controls.Add(this.labelGroupMaxStatus);
            this.groupBoxStatus.Controls.Add(this.labelMinStatus);
            this.groupBoxStatus.Controls.Add(this.labelMaxStatus);
            this.groupBoxStatus.Controls.Add(this.labelUserCountStatus);
            this.groupBoxStatus.Controls.Add(this.textBoxOccupancyTestingStatus);
            this.groupBoxStatus.Controls.Add(this.textBoxVisitorStatus);
            this.groupBoxStatus.Controls.Add(this.textBoxEscortStatus);
            this.groupBoxStatus.Controls.Add(this.textBoxGroupMinStatus);
            this.groupBoxStatus.Controls.Add(this.textBoxGroupMaxStatus);
            this.groupBoxStatus.Controls.Add(this.textBoxMinStatus);
            this.groupBoxStatus.Controls.Add(this.textBoxMaxStatus);
            this.groupBoxStatus.Controls.Add(this.textBoxUserCountStatus);
            this.groupBoxStatus.Controls.Add(this.groupBoxGroupStatus);
            resources.ApplyResources(this.groupBoxStatus, "groupBoxStatus");
            this.tabPageMuster.Controls.Add(this.groupBoxMuster);
            resources.ApplyResources(this.tabPageMuster, "tabPageMuster");
            // 
            // checkBoxEnforceTimedOnly
            // 
            this.checkBoxEnforceTimedOnly.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.AreaBindingSource, "EnforceTimedAPBOnly", true));
            resources.ApplyResources(this.checkBoxEnforceTimedOnly, "checkBoxEnforceTimedOnly");
            this.checkBoxEnforceTimedOnly.Name = "checkBoxEnforceTimedOnly";
            this.checkBoxEnforceTimedOnly.ReadOnlyProperty = false;
            this.checkBoxEnforceTimedOnly.UseVisualStyleBackColor = true;
            // 
            // checkBoxExitClearsTimer
            // 
            this.checkBoxExitClearsTimer.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.AreaBindingSource, "ValidExitClearsTimedAPB", true));
            resources.ApplyResources(this.checkBoxExitClearsTimer, "checkBoxExitClearsTimer");
            this.checkBoxExitClearsTimer.Name = "checkBoxExitClearsTimer";
            this.checkBoxExitClearsTimer.ReadOnlyProperty = false;
            this.AreaHelpProvider.SetShowHelp(this.checkBoxExitClearsTimer, ((bool)(resources.GetObject("checkBoxExitClearsTimer.ShowHelp"))));
            this.checkBoxExitClearsTimer.UseVisualStyleBackColor = true;
            // 
            // groupBoxCluster
            // 
            resources.ApplyResources(this.groupBoxCluster, "groupBoxCluster");
            this.groupBoxCluster.Controls.Add(this.comboBoxAreaType);
            this.groupBoxCluster.Controls.Add(this.labelGlobalAntipassbackiSTARArea);
            this.groupBoxCluster.Controls.Add(this.labelAreaType);
            this.groupBoxCluster.Controls.Add(this.labelCluster);
            this.groupBoxCluster.Controls.Add(this.selectionControlCluster);
            this.groupBoxCluster.ExtValue = 0L;
            this.groupBoxCluster.Name = "groupBoxCluster";
            this.AreaHelpProvider.SetShowHelp(this.groupBoxCluster, ((bool)(resources.GetObject("groupBoxCluster.ShowHelp"))));
            this.groupBoxCluster.TabStop = false;
            // 
            // comboBoxAreaType
            // 
            this.comboBoxAreaType.AutoSetDropDownWidth = true;
            this.comboBoxAreaType.DeferLoadofEnumeratedTypes = false;
            this.comboBoxAreaType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAreaType.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxAreaType, "comboBoxAreaType");
            this.comboBoxAreaType.Name = "comboBoxAreaType";
            this.comboBoxAreaType.ProgressiveType = false;
            // 
            // labelGlobalAntipassbackiSTARArea
            // 
            resources.ApplyResources(this.labelGlobalAntipassbackiSTARArea, "labelGlobalAntipassbackiSTARArea");
            this.labelGlobalAntipassbackiSTARArea.Name = "labelGlobalAntipassbackiSTARArea";
            // 
            // labelAreaType
            // 
            resources.ApplyResources(this.labelAreaType, "labelAreaType");
            this.labelAreaType.Name = "labelAreaType";
            this.AreaHelpProvider.SetShowHelp(this.labelAreaType, ((bool)(resources.GetObject("labelAreaType.ShowHelp"))));
            // 
            // labelCluster
            // 
            resources.ApplyResources(this.labelCluster, "labelCluster");
            this.labelCluster.Name = "labelCluster";
            this.AreaHelpProvider.SetShowHelp(this.labelCluster, ((bool)(resources.GetObject("labelCluster.ShowHelp"))));
            // 
            // selectionControlCluster
            // 
            this.selectionControlCluster.ClientComp = null;
            this.selectionControlCluster.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.AreaBindingSource, "ClusterObjectKeyArea", true));
            this.selectionControlCluster.DisableNewOption = false;
            this.selectionControlCluster.EnableGroupToolbar = true;
            this.selectionControlCluster.GlobalOnlyOverride = false;
            this.selectionControlCluster.GroupsEnabled = false;
            this.selectionControlCluster.GroupWhereClause = null;
            this.selectionControlCluster.Info = null;
            resources.ApplyResources(this.selectionControlCluster, "selectionControlCluster");
            this.selectionControlCluster.Name = "selectionControlCluster";
            this.selectionControlCluster.ObjectCountThreshold = 2500;
            this.selectionControlCluster.ObjectsEnabled = true;
            this.selectionControlCluster.ReadOnly = false;
            this.selectionControlCluster.SelectionColumns = null;
            this.AreaHelpProvider.SetShowHelp(this.selectionControlCluster, ((bool)(resources.GetObject("selectionControlCluster.ShowHelp"))));
            this.selectionControlCluster.StaticDisplayList = null;
            this.selectionControlCluster.ValidPropertyList = new string[0];
            // 
            // groupBoxOccupancyAll
            // 
            resources.ApplyResources(this.groupBoxOccupancyAll, "groupBoxOccupancyAll");
            this.groupBoxOccupancyAll.Controls.Add(this.checkBoxSupervised);
            this.groupBoxOccupancyAll.Controls.Add(this.checkBoxEnableDynamicAreaManager);
            this.groupBoxOccupancyAll.Controls.Add(this.textBoxMinNone);
            this.groupBoxOccupancyAll.Controls.Add(this.numericUpDownMinimum);
            this.groupBoxOccupancyAll.Controls.Add(this.numericUpDownMaximum);
            this.groupBoxOccupancyAll.Controls.Add(this.labelMinimumLimit);
            this.groupBoxOccupancyAll.Controls.Add(this.labelMaximumLimit);
            this.groupBoxOccupancyAll.Controls.Add(this.labelMinimumOccupancy);
            this.groupBoxOccupancyAll.Controls.Add(this.labelMaximumOccupancy);
            this.groupBoxOccupancyAll.Controls.Add(this.comboBoxMinimumOccupancyType);
            this.groupBoxOccupancyAll.Controls.Add(this.comboBoxMaximumOccupancyType);
            this.groupBoxOccupancyAll.Controls.Add(this.textBoxMaxNone);
            this.groupBoxOccupancyAll.ExtValue = 0L;
            this.groupBoxOccupancyAll.Name = "groupBoxOccupancyAll";
            this.groupBoxOccupancyAll.TabStop = false;
            // 
            // checkBoxSupervised
            // 
            this.checkBoxSupervised.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.AreaBindingSource, "Supervised", true));
            resources.ApplyResources(this.checkBoxSupervised, "checkBoxSupervised");
            this.checkBoxSupervised.Name = "checkBoxSupervised";
            this.checkBoxSupervised.ReadOnlyProperty = false;
            this.AreaHelpProvider.SetShowHelp(this.checkBoxSupervised, ((bool)(resources.GetObject("checkBoxSupervised.ShowHelp"))));
            this.checkBoxSupervised.UseVisualStyleBackColor = true;
            // 
            // checkBoxEnableDynamicAreaManager
            // 
            this.checkBoxEnableDynamicAreaManager.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.AreaBindingSource, "EnableDynamicAreaManager", true));
            resources.ApplyResources(this.checkBoxEnableDynamicAreaManager, "checkBoxEnableDynamicAreaManager");
            this.checkBoxEnableDynamicAreaManager.Name = "checkBoxEnableDynamicAreaManager";
            this.checkBoxEnableDynamicAreaManager.ReadOnlyProperty = false;
            this.AreaHelpProvider.SetShowHelp(this.checkBoxEnableDynamicAreaManager, ((bool)(resources.GetObject("checkBoxEnableDynamicAreaManager.ShowHelp"))));
            this.checkBoxEnableDynamicAreaManager.UseVisualStyleBackColor = true;
            // 
            // textBoxMinNone
            // 
            resources.ApplyResources(this.textBoxMinNone, "textBoxMinNone");
            this.textBoxMinNone.Name = "textBoxMinNone";
            this.AreaHelpProvider.SetShowHelp(this.textBoxMinNone, ((bool)(resources.GetObject("textBoxMinNone.ShowHelp"))));
            // 
            // numericUpDownMinimum
            // 
            this.numericUpDownMinimum.ControlChanged = true;
            this.numericUpDownMinimum.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.AreaBindingSource, "MinimumOccupancy", true));
            resources.ApplyResources(this.numericUpDownMinimum, "numericUpDownMinimum");
            this.numericUpDownMinimum.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numericUpDownMinimum.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.numericUpDownMinimum.Name = "numericUpDownMinimum";
            // 
            // numericUpDownMaximum
            // 
            this.numericUpDownMaximum.ControlChanged = true;
            this.numericUpDownMaximum.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.AreaBindingSource, "MaximumOccupancy", true));
            resources.ApplyResources(this.numericUpDownMaximum, "numericUpDownMaximum");
            this.numericUpDownMaximum.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numericUpDownMaximum.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.numericUpDownMaximum.Name = "numericUpDownMaximum";
            this.numericUpDownMaximum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelMinimumLimit
            // 
            resources.ApplyResources(this.labelMinimumLimit, "labelMinimumLimit");
            this.labelMinimumLimit.Name = "labelMinimumLimit";
            // 
            // labelMaximumLimit
            // 
            resources.ApplyResources(this.labelMaximumLimit, "labelMaximumLimit");
            this.labelMaximumLimit.Name = "labelMaximumLimit";
            this.AreaHelpProvider.SetShowHelp(this.labelMaximumLimit, ((bool)(resources.GetObject("labelMaximumLimit.ShowHelp"))));
            // 
            // labelMinimumOccupancy
            // 
            resources.ApplyResources(this.labelMinimumOccupancy, "labelMinimumOccupancy");
            this.labelMinimumOccupancy.Name = "labelMinimumOccupancy";
            // 
            // labelMaximumOccupancy
            // 
            resources.ApplyResources(this.labelMaximumOccupancy, "labelMaximumOccupancy");
            this.labelMaximumOccupancy.Name = "labelMaximumOccupancy";
            // 
            // comboBoxMinimumOccupancyType
            // 
            this.comboBoxMinimumOccupancyType.AutoSetDropDownWidth = true;
            this.comboBoxMinimumOccupancyType.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.AreaBindingSource, "MinimumOccupancyRestriction", true));
            this.comboBoxMinimumOccupancyType.DeferLoadofEnumeratedTypes = false;
            this.comboBoxMinimumOccupancyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMinimumOccupancyType.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxMinimumOccupancyType, "comboBoxMinimumOccupancyType");
            this.comboBoxMinimumOccupancyType.Name = "comboBoxMinimumOccupancyType";
            this.comboBoxMinimumOccupancyType.ProgressiveType = false;
            // 
            // comboBoxMaximumOccupancyType
            // 
            this.comboBoxMaximumOccupancyType.AutoSetDropDownWidth = true;
            this.comboBoxMaximumOccupancyType.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.AreaBindingSource, "MaximumOccupancyRestriction", true));
            this.comboBoxMaximumOccupancyType.DeferLoadofEnumeratedTypes = false;
            this.comboBoxMaximumOccupancyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMaximumOccupancyType.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxMaximumOccupancyType, "comboBoxMaximumOccupancyType");
            this.comboBoxMaximumOccupancyType.Name = "comboBoxMaximumOccupancyType";
            this.comboBoxMaximumOccupancyType.ProgressiveType = false;
            // 
            // textBoxMaxNone
            // 
            resources.ApplyResources(this.textBoxMaxNone, "textBoxMaxNone");
            this.textBoxMaxNone.Name = "textBoxMaxNone";
            // 
            // groupBoxOccupancyGroupOptions
            // 
            resources.ApplyResources(this.groupBoxOccupancyGroupOptions, "groupBoxOccupancyGroupOptions");
            this.groupBoxOccupancyGroupOptions.Controls.Add(this.checkBoxCountAccess);
            this.groupBoxOccupancyGroupOptions.Controls.Add(this.checkBoxLimitAccess);
            this.groupBoxOccupancyGroupOptions.Controls.Add(this.groupBoxOccupancyGroups);
            this.groupBoxOccupancyGroupOptions.ExtValue = 0L;
            this.groupBoxOccupancyGroupOptions.Name = "groupBoxOccupancyGroupOptions";
            this.groupBoxOccupancyGroupOptions.TabStop = false;
            // 
            // checkBoxCountAccess
            // 
            resources.ApplyResources(this.checkBoxCountAccess, "checkBoxCountAccess");
            this.checkBoxCountAccess.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.AreaBindingSource, "PersonnelGroupCountAccess", true));
            this.checkBoxCountAccess.Name = "checkBoxCountAccess";
            this.checkBoxCountAccess.ReadOnlyProperty = false;
            this.checkBoxCountAccess.UseVisualStyleBackColor = true;
            // 
            // checkBoxLimitAccess
            // 
            resources.ApplyResources(this.checkBoxLimitAccess, "checkBoxLimitAccess");
            this.checkBoxLimitAccess.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.AreaBindingSource, "PersonnelGroupAccessLimited", true));
            this.checkBoxLimitAccess.Name = "checkBoxLimitAccess";
            this.checkBoxLimitAccess.ReadOnlyProperty = false;
            this.checkBoxLimitAccess.UseVisualStyleBackColor = true;
            // 
            // groupBoxOccupancyGroups
            // 
            resources.ApplyResources(this.groupBoxOccupancyGroups, "groupBoxOccupancyGroups");
            this.groupBoxOccupancyGroups.Controls.Add(this.toolStripOccupancyGroups);
            this.groupBoxOccupancyGroups.Controls.Add(this.dataGridViewPersonnelGroups);
            this.groupBoxOccupancyGroups.ExtValue = 0L;
            this.groupBoxOccupancyGroups.Name = "groupBoxOccupancyGroups";
            this.AreaHelpProvider.SetShowHelp(this.groupBoxOccupancyGroups, ((bool)(resources.GetObject("groupBoxOccupancyGroups.ShowHelp"))));
            this.groupBoxOccupancyGroups.TabStop = false;
            // 
            // toolStripOccupancyGroups
            // 
            this.toolStripOccupancyGroups.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripOccupancyGroups.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonOccupancyGroupAdd,
            this.toolStripButtonOccupancyGroupRemove});
            resources.ApplyResources(this.toolStripOccupancyGroups, "toolStripOccupancyGroups");
            this.toolStripOccupancyGroups.Name = "toolStripOccupancyGroups";
            // 
            // toolStripButtonOccupancyGroupAdd
            // 
            resources.ApplyResources(this.toolStripButtonOccupancyGroupAdd, "toolStripButtonOccupancyGroupAdd");
            this.toolStripButtonOccupancyGroupAdd.Name = "toolStripButtonOccupancyGroupAdd";
            // 
            // toolStripButtonOccupancyGroupRemove
            // 
            resources.ApplyResources(this.toolStripButtonOccupancyGroupRemove, "toolStripButtonOccupancyGroupRemove");
            this.toolStripButtonOccupancyGroupRemove.Name = "toolStripButtonOccupancyGroupRemove";
            // 
            // dataGridViewPersonnelGroups
            // 
            this.dataGridViewPersonnelGroups.AllowUserToAddRows = false;
            this.dataGridViewPersonnelGroups.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewPersonnelGroups.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewPersonnelGroups.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPersonnelGroups.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnPersonnelGroup,
            this.columnGroupMaximumOccupancy,
            this.columnGroupMinimumOccupancy,
            this.columnGroupPassthroughType,
            this.Timed});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewPersonnelGroups.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewPersonnelGroups.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            resources.ApplyResources(this.dataGridViewPersonnelGroups, "dataGridViewPersonnelGroups");
            this.dataGridViewPersonnelGroups.Name = "dataGridViewPersonnelGroups";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewPersonnelGroups.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.columnPersonnelGroup.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.NoDialog;
            this.columnPersonnelGroup.EnableGroupButton = true;
            this.columnPersonnelGroup.EnableNewButton = false;
            this.columnPersonnelGroup.FillWeight = 141.3139F;
            this.columnPersonnelGroup.GlobalOnlyOverride = false;
            this.columnPersonnelGroup.GroupWhereClause = "";
            resources.ApplyResources(this.columnPersonnelGroup, "columnPersonnelGroup");
            this.columnPersonnelGroup.IsTemplate = false;
            this.columnPersonnelGroup.LocalOnly = false;
            this.columnPersonnelGroup.Name = "columnPersonnelGroup";
            this.columnPersonnelGroup.NoFilter = false;
            this.columnPersonnelGroup.ObjectType = null;
            this.columnPersonnelGroup.SelectionColumns = null;
            this.columnPersonnelGroup.ValidProperties = null;
            this.columnPersonnelGroup.WhereArgs = null;
            this.columnPersonnelGroup.WhereClause = "";
            // 
            // columnGroupMaximumOccupancy
            // 
            this.columnGroupMaximumOccupancy.FillWeight = 100.8205F;
            resources.ApplyResources(this.columnGroupMaximumOccupancy, "columnGroupMaximumOccupancy");
            this.columnGroupMaximumOccupancy.Name = "columnGroupMaximumOccupancy";
            this.columnGroupMaximumOccupancy.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // columnGroupMinimumOccupancy
            // 
            this.columnGroupMinimumOccupancy.FillWeight = 97.21737F;
            resources.ApplyResources(this.columnGroupMinimumOccupancy, "columnGroupMinimumOccupancy");
            this.columnGroupMinimumOccupancy.Name = "columnGroupMinimumOccupancy";
            this.columnGroupMinimumOccupancy.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // columnGroupPassthroughType
            // 
            this.columnGroupPassthroughType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columnGroupPassthroughType.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.AntipassbackTypeSelector;
            this.columnGroupPassthroughType.EnableGroupButton = true;
            this.columnGroupPassthroughType.EnableNewButton = false;
            this.columnGroupPassthroughType.FillWeight = 114.9629F;
            this.columnGroupPassthroughType.GlobalOnlyOverride = false;
            this.columnGroupPassthroughType.GroupWhereClause = "";
            resources.ApplyResources(this.columnGroupPassthroughType, "columnGroupPassthroughType");
            this.columnGroupPassthroughType.IsTemplate = false;
            this.columnGroupPassthroughType.LocalOnly = false;
            this.columnGroupPassthroughType.Name = "columnGroupPassthroughType";
            this.columnGroupPassthroughType.NoFilter = false;
            this.columnGroupPassthroughType.ObjectType = null;
            this.columnGroupPassthroughType.SelectionColumns = null;
            this.columnGroupPassthroughType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.columnGroupPassthroughType.ValidProperties = null;
            this.columnGroupPassthroughType.WhereArgs = null;
            this.columnGroupPassthroughType.WhereClause = "";
            // 
            // Timed
            // 
            this.Timed.FillWeight = 45.68528F;
            resources.ApplyResources(this.Timed, "Timed");
            this.Timed.Name = "Timed";
            // 
            // groupBoxLockout
            // 
            resources.ApplyResources(this.groupBoxLockout, "groupBoxLockout");
            this.groupBoxLockout.Controls.Add(this.labelLockoutTimeUnits);
            this.groupBoxLockout.Controls.Add(this.labelLockoutTime);
            this.groupBoxLockout.Controls.Add(this.labelLockout);
            this.groupBoxLockout.Controls.Add(this.checkBoxLockoutReject);
            this.groupBoxLockout.Controls.Add(this.timeSpanAreaLockoutTime);
            this.groupBoxLockout.Controls.Add(this.selectionControlLockout);
            this.groupBoxLockout.ExtValue = 0L;
            this.groupBoxLockout.Name = "groupBoxLockout";
            this.groupBoxLockout.TabStop = false;
            // 
            // labelLockoutTimeUnits
            // 
            resources.ApplyResources(this.labelLockoutTimeUnits, "labelLockoutTimeUnits");
            this.labelLockoutTimeUnits.Name = "labelLockoutTimeUnits";
            // 
            // labelLockoutTime
            // 
            resources.ApplyResources(this.labelLockoutTime, "labelLockoutTime");
            this.labelLockoutTime.Name = "labelLockoutTime";
            // 
            // labelLockout
            // 
            resources.ApplyResources(this.labelLockout, "labelLockout");
            this.labelLockout.Name = "labelLockout";
            // 
            // checkBoxLockoutReject
            // 
            resources.ApplyResources(this.checkBoxLockoutReject, "checkBoxLockoutReject");
            this.checkBoxLockoutReject.Checked = true;
            this.checkBoxLockoutReject.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLockoutReject.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.AreaBindingSource, "AnyKnownCardCausesLockout", true));
            this.checkBoxLockoutReject.Name = "checkBoxLockoutReject";
            this.checkBoxLockoutReject.ReadOnlyProperty = false;
            this.checkBoxLockoutReject.UseVisualStyleBackColor = true;
            // 
            // timeSpanAreaLockoutTime
            // 
            this.timeSpanAreaLockoutTime.EnableCancel = true;
            resources.ApplyResources(this.timeSpanAreaLockoutTime, "timeSpanAreaLockoutTime");
            this.timeSpanAreaLockoutTime.Name = "timeSpanAreaLockoutTime";
            this.timeSpanAreaLockoutTime.Value = System.TimeSpan.Parse("00:00:00");
            // 
            // selectionControlLockout
            // 
            this.selectionControlLockout.ClientComp = null;
            this.selectionControlLockout.DisableNewOption = false;
            this.selectionControlLockout.EnableGroupButton = true;
            this.selectionControlLockout.EnableGroupToolbar = true;
            this.selectionControlLockout.GlobalOnlyOverride = false;
            this.selectionControlLockout.GroupsEnabled = true;
            this.selectionControlLockout.GroupsShown = true;
            this.selectionControlLockout.GroupWhereClause = null;
            this.selectionControlLockout.Info = null;
            resources.ApplyResources(this.selectionControlLockout, "selectionControlLockout");
            this.selectionControlLockout.Name = "selectionControlLockout";
            this.selectionControlLockout.ObjectCountThreshold = 2500;
            this.selectionControlLockout.ObjectsEnabled = true;
            this.selectionControlLockout.ReadOnly = false;
            this.selectionControlLockout.SelectionColumns = null;
            this.selectionControlLockout.StaticDisplayList = null;
            this.selectionControlLockout.ValidPropertyList = new string[0];
            // 
            // groupBoxSupervision
            // 
            resources.ApplyResources(this.groupBoxSupervision, "groupBoxSupervision");
            this.groupBoxSupervision.Controls.Add(this.labelEntranceOptions);
            this.groupBoxSupervision.Controls.Add(this.comboBoxEscortEnforcement);
            this.groupBoxSupervision.Controls.Add(this.checkBoxEscortRequired);
            this.groupBoxSupervision.ExtValue = 0L;
            this.groupBoxSupervision.Name = "groupBoxSupervision";
            this.groupBoxSupervision.TabStop = false;
            // 
            // labelEntranceOptions
            // 
            resources.ApplyResources(this.labelEntranceOptions, "labelEntranceOptions");
            this.labelEntranceOptions.Name = "labelEntranceOptions";
            // 
            // comboBoxEscortEnforcement
            // 
            this.comboBoxEscortEnforcement.AutoSetDropDownWidth = true;
            this.comboBoxEscortEnforcement.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.AreaBindingSource, "EscortEnforcementOption", true));
            this.comboBoxEscortEnforcement.DeferLoadofEnumeratedTypes = false;
            this.comboBoxEscortEnforcement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEscortEnforcement.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxEscortEnforcement, "comboBoxEscortEnforcement");
            this.comboBoxEscortEnforcement.Name = "comboBoxEscortEnforcement";
            this.comboBoxEscortEnforcement.ProgressiveType = false;
            // 
            // checkBoxEscortRequired
            // 
            resources.ApplyResources(this.checkBoxEscortRequired, "checkBoxEscortRequired");
            this.checkBoxEscortRequired.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.AreaBindingSource, "EscortPresentRequired", true));
            this.checkBoxEscortRequired.Name = "checkBoxEscortRequired";
            this.checkBoxEscortRequired.ReadOnlyProperty = false;
            this.AreaHelpProvider.SetShowHelp(this.checkBoxEscortRequired, ((bool)(resources.GetObject("checkBoxEscortRequired.ShowHelp"))));
            this.checkBoxEscortRequired.UseVisualStyleBackColor = true;
            // 
            // groupBoxTriggersGroupSelect
            // 
            resources.ApplyResources(this.groupBoxTriggersGroupSelect, "groupBoxTriggersGroupSelect");
            this.groupBoxTriggersGroupSelect.Controls.Add(this.toolStrip1);
            this.groupBoxTriggersGroupSelect.Controls.Add(this.dataGridViewGroupTriggers);
            this.groupBoxTriggersGroupSelect.Controls.Add(this.labelPersonnelGroup);
            this.groupBoxTriggersGroupSelect.Controls.Add(this.selectionControlTriggersGroup);
            this.groupBoxTriggersGroupSelect.Controls.Add(this.groupBoxGroupTriggers);
            this.groupBoxTriggersGroupSelect.ExtValue = 0L;
            this.groupBoxTriggersGroupSelect.Name = "groupBoxTriggersGroupSelect";
            this.groupBoxTriggersGroupSelect.TabStop = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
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
            // dataGridViewGroupTriggers
            // 
            this.dataGridViewGroupTriggers.AllowUserToAddRows = false;
            this.dataGridViewGroupTriggers.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewGroupTriggers.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewGroupTriggers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewGroupTriggers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6});
            this.dataGridViewGroupTriggers.ControlChanged = true;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewGroupTriggers.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.dataGridViewGroupTriggers, "dataGridViewGroupTriggers");
            this.dataGridViewGroupTriggers.Name = "dataGridViewGroupTriggers";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewGroupTriggers.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.AreaHelpProvider.SetShowHelp(this.dataGridViewGroupTriggers, ((bool)(resources.GetObject("dataGridViewGroupTriggers.ShowHelp"))));
            // 
            // Column1
            // 
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            resources.ApplyResources(this.Column3, "Column3");
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            resources.ApplyResources(this.Column4, "Column4");
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            resources.ApplyResources(this.Column5, "Column5");
            this.Column5.Name = "Column5";
            // 
            // Column6
            // 
            resources.ApplyResources(this.Column6, "Column6");
            this.Column6.Name = "Column6";
            // 
            // labelPersonnelGroup
            // 
            resources.ApplyResources(this.labelPersonnelGroup, "labelPersonnelGroup");
            this.labelPersonnelGroup.Name = "labelPersonnelGroup";
            // 
            // selectionControlTriggersGroup
            // 
            this.selectionControlTriggersGroup.ClientComp = null;
            this.selectionControlTriggersGroup.DisableNewOption = false;
            this.selectionControlTriggersGroup.EnableGroupToolbar = true;
            this.selectionControlTriggersGroup.GlobalOnlyOverride = false;
            this.selectionControlTriggersGroup.GroupsEnabled = false;
            this.selectionControlTriggersGroup.GroupWhereClause = null;
            this.selectionControlTriggersGroup.Info = null;
            resources.ApplyResources(this.selectionControlTriggersGroup, "selectionControlTriggersGroup");
            this.selectionControlTriggersGroup.Name = "selectionControlTriggersGroup";
            this.selectionControlTriggersGroup.ObjectCountThreshold = 2500;
            this.selectionControlTriggersGroup.ObjectsEnabled = true;
            this.selectionControlTriggersGroup.ReadOnly = false;
            this.selectionControlTriggersGroup.SelectionColumns = null;
            this.selectionControlTriggersGroup.StaticDisplayList = null;
            this.selectionControlTriggersGroup.ValidPropertyList = new string[0];
            // 
            // groupBoxGroupTriggers
            // 
            resources.ApplyResources(this.groupBoxGroupTriggers, "groupBoxGroupTriggers");
            this.groupBoxGroupTriggers.ExtValue = 0L;
            this.groupBoxGroupTriggers.Name = "groupBoxGroupTriggers";
            this.groupBoxGroupTriggers.TabStop = false;
            // 
            // groupBoxPassThrough
            // 
            resources.ApplyResources(this.groupBoxPassThrough, "groupBoxPassThrough");
            this.groupBoxPassThrough.Controls.Add(this.label1);
            this.groupBoxPassThrough.Controls.Add(this.setPassThroughBeforeTimerExpires);
            this.groupBoxPassThrough.Controls.Add(this.labelPassThroughUnits);
            this.groupBoxPassThrough.Controls.Add(this.timeSpanEditorAreaWide);
            this.groupBoxPassThrough.Controls.Add(this.labelPassThroughTime);
            this.groupBoxPassThrough.ExtValue = 0L;
            this.groupBoxPassThrough.Name = "groupBoxPassThrough";
            this.groupBoxPassThrough.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // setPassThroughBeforeTimerExpires
            // 
            resources.ApplyResources(this.setPassThroughBeforeTimerExpires, "setPassThroughBeforeTimerExpires");
            this.setPassThroughBeforeTimerExpires.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.AreaBindingSource, "EnableTimedPassThrough", true));
            this.setPassThroughBeforeTimerExpires.Name = "setPassThroughBeforeTimerExpires";
            this.setPassThroughBeforeTimerExpires.ReadOnlyProperty = false;
            this.AreaHelpProvider.SetShowHelp(this.setPassThroughBeforeTimerExpires, ((bool)(resources.GetObject("setPassThroughBeforeTimerExpires.ShowHelp"))));
            this.setPassThroughBeforeTimerExpires.UseVisualStyleBackColor = true;
            this.setPassThroughBeforeTimerExpires.CheckedChanged += new System.EventHandler(this.setPassThroughBeforeTimerExpires_CheckedChanged);
            // 
            // labelPassThroughUnits
            // 
            resources.ApplyResources(this.labelPassThroughUnits, "labelPassThroughUnits");
            this.labelPassThroughUnits.Name = "labelPassThroughUnits";
            this.AreaHelpProvider.SetShowHelp(this.labelPassThroughUnits, ((bool)(resources.GetObject("labelPassThroughUnits.ShowHelp"))));
            // 
            // timeSpanEditorAreaWide
            // 
            resources.ApplyResources(this.timeSpanEditorAreaWide, "timeSpanEditorAreaWide");
            this.timeSpanEditorAreaWide.Name = "timeSpanEditorAreaWide";
            this.timeSpanEditorAreaWide.Value = System.TimeSpan.Parse("00:00:00");
            // 
            // labelPassThroughTime
            // 
            resources.ApplyResources(this.labelPassThroughTime, "labelPassThroughTime");
            this.labelPassThroughTime.Name = "labelPassThroughTime";
            // 
            // groupBoxGroupStatus
            // 
            resources.ApplyResources(this.groupBoxGroupStatus, "groupBoxGroupStatus");
            this.groupBoxGroupStatus.ExtValue = 0L;
            this.groupBoxGroupStatus.Name = "groupBoxGroupStatus";
            this.groupBoxGroupStatus.TabStop = false;
            // 
            // textBoxUserCountStatus
            // 
            this.textBoxUserCountStatus.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.AreaBindingSource, "UserCountStatus", true));
            resources.ApplyResources(this.textBoxUserCountStatus, "textBoxUserCountStatus");
            this.textBoxUserCountStatus.Name = "textBoxUserCountStatus";
            this.textBoxUserCountStatus.ReadOnly = true;
            // 
            // textBoxMaxStatus
            // 
            this.textBoxMaxStatus.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.AreaBindingSource, "MaxOccupancyViolationStatus", true));
            resources.ApplyResources(this.textBoxMaxStatus, "textBoxMaxStatus");
            this.textBoxMaxStatus.Name = "textBoxMaxStatus";
            this.textBoxMaxStatus.ReadOnly = true;
            this.AreaHelpProvider.SetShowHelp(this.textBoxMaxStatus, ((bool)(resources.GetObject("textBoxMaxStatus.ShowHelp"))));
            // 
            // textBoxMinStatus
            // 
            this.textBoxMinStatus.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.AreaBindingSource, "MinOccupancyViolationStatus", true));
            resources.ApplyResources(this.textBoxMinStatus, "textBoxMinStatus");
            this.textBoxMinStatus.Name = "textBoxMinStatus";
            this.textBoxMinStatus.ReadOnly = true;
            this.AreaHelpProvider.SetShowHelp(this.textBoxMinStatus, ((bool)(resources.GetObject("textBoxMinStatus.ShowHelp"))));
            // 
            // textBoxGroupMaxStatus
            // 
            this.textBoxGroupMaxStatus.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.AreaBindingSource, "GroupMaxOccuViolationStatus", true));
            resources.ApplyResources(this.textBoxGroupMaxStatus, "textBoxGroupMaxStatus");
            this.textBoxGroupMaxStatus.Name = "textBoxGroupMaxStatus";
            this.textBoxGroupMaxStatus.ReadOnly = true;
            this.AreaHelpProvider.SetShowHelp(this.textBoxGroupMaxStatus, ((bool)(resources.GetObject("textBoxGroupMaxStatus.ShowHelp"))));
            // 
            // textBoxGroupMinStatus
            // 
            this.textBoxGroupMinStatus.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.AreaBindingSource, "GroupMinOccuViolationStatus", true));
            resources.ApplyResources(this.textBoxGroupMinStatus, "textBoxGroupMinStatus");
            this.textBoxGroupMinStatus.Name = "textBoxGroupMinStatus";
            this.textBoxGroupMinStatus.ReadOnly = true;
            this.AreaHelpProvider.SetShowHelp(this.textBoxGroupMinStatus, ((bool)(resources.GetObject("textBoxGroupMinStatus.ShowHelp"))));
            // 
            // textBoxEscortStatus
            // 
            this.textBoxEscortStatus.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.AreaBindingSource, "EscortCountStatus", true));
            resources.ApplyResources(this.textBoxEscortStatus, "textBoxEscortStatus");
            this.textBoxEscortStatus.Name = "textBoxEscortStatus";
            this.textBoxEscortStatus.ReadOnly = true;
            this.AreaHelpProvider.SetShowHelp(this.textBoxEscortStatus, ((bool)(resources.GetObject("textBoxEscortStatus.ShowHelp"))));
            // 
            // textBoxVisitorStatus
            // 
            this.textBoxVisitorStatus.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.AreaBindingSource, "VisitorCountStatus", true));
            resources.ApplyResources(this.textBoxVisitorStatus, "textBoxVisitorStatus");
            this.textBoxVisitorStatus.Name = "textBoxVisitorStatus";
            this.textBoxVisitorStatus.ReadOnly = true;
            this.AreaHelpProvider.SetShowHelp(this.textBoxVisitorStatus, ((bool)(resources.GetObject("textBoxVisitorStatus.ShowHelp"))));
            // 
            // textBoxOccupancyTestingStatus
            // 
            this.textBoxOccupancyTestingStatus.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.AreaBindingSource, "OccupancyTestingStateStatus", true));
            resources.ApplyResources(this.textBoxOccupancyTestingStatus, "textBoxOccupancyTestingStatus");
            this.textBoxOccupancyTestingStatus.Name = "textBoxOccupancyTestingStatus";
            this.textBoxOccupancyTestingStatus.ReadOnly = true;
            this.AreaHelpProvider.SetShowHelp(this.textBoxOccupancyTestingStatus, ((bool)(resources.GetObject("textBoxOccupancyTestingStatus.ShowHelp"))));
            // 
            // labelUserCountStatus
            // 
            resources.ApplyResources(this.labelUserCountStatus, "labelUserCountStatus");
            this.labelUserCountStatus.Name = "labelUserCountStatus";
            // 
            // labelMaxStatus
            // 
            resources.ApplyResources(this.labelMaxStatus, "labelMaxStatus");
            this.labelMaxStatus.Name = "labelMaxStatus";
            this.AreaHelpProvider.SetShowHelp(this.labelMaxStatus, ((bool)(resources.GetObject("labelMaxStatus.ShowHelp"))));
            // 
            // labelMinStatus
            // 
            resources.ApplyResources(this.labelMinStatus, "labelMinStatus");
            this.labelMinStatus.Name = "labelMinStatus";
            this.AreaHelpProvider.SetShowHelp(this.labelMinStatus, ((bool)(resources.GetObject("labelMinStatus.ShowHelp"))));
            // 
            // labelGroupMaxStatus
            // 
            resources.ApplyResources(this.labelGroupMaxStatus, "labelGroupMaxStatus");
            this.labelGroupMaxStatus.Name = "labelGroupMaxStatus";
            this.AreaHelpProvider.SetShowHelp(this.labelGroupMaxStatus, ((bool)(resources.GetObject("labelGroupMaxStatus.ShowHelp"))));
            // 
            // labelGroupMinStatus
            // 
            resources.ApplyResources(this.labelGroupMinStatus, "labelGroupMinStatus");
            this.labelGroupMinStatus.Name = "labelGroupMinStatus";
            this.AreaHelpProvider.SetShowHelp(this.labelGroupMinStatus, ((bool)(resources.GetObject("labelGroupMinStatus.ShowHelp"))));
            // 
            // labelEscortCount
            // 
            resources.ApplyResources(this.labelEscortCount, "labelEscortCount");
            this.labelEscortCount.Name = "labelEscortCount";
            this.AreaHelpProvider.SetShowHelp(this.labelEscortCount, ((bool)(resources.GetObject("labelEscortCount.ShowHelp"))));
            // 
            // labelVisitorCount
            // 
            resources.ApplyResources(this.labelVisitorCount, "labelVisitorCount");
            this.labelVisitorCount.Name = "labelVisitorCount";
            this.AreaHelpProvider.SetShowHelp(this.labelVisitorCount, ((bool)(resources.GetObject("labelVisitorCount.ShowHelp"))));
            // 
            // labelOccupancyTestingStatus
            // 
            resources.ApplyResources(this.labelOccupancyTestingStatus, "labelOccupancyTestingStatus");
            this.labelOccupancyTestingStatus.Name = "labelOccupancyTestingStatus";
            this.AreaHelpProvider.SetShowHelp(this.labelOccupancyTestingStatus, ((bool)(resources.GetObject("labelOccupancyTestingStatus.ShowHelp"))));
            // 
            // labelCommStatus
            // 
            resources.ApplyResources(this.labelCommStatus, "labelCommStatus");
            this.labelCommStatus.Name = "labelCommStatus";
            this.AreaHelpProvider.SetShowHelp(this.labelCommStatus, ((bool)(resources.GetObject("labelCommStatus.ShowHelp"))));
            // 
            // textBoxCommStatus
            // 
            this.textBoxCommStatus.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.AreaBindingSource, "OccupancyCommStateStatus", true));
            resources.ApplyResources(this.textBoxCommStatus, "textBoxCommStatus");
            this.textBoxCommStatus.Name = "textBoxCommStatus";
            this.textBoxCommStatus.ReadOnly = true;
            this.AreaHelpProvider.SetShowHelp(this.textBoxCommStatus, ((bool)(resources.GetObject("textBoxCommStatus.ShowHelp"))));
            // 
            // groupBoxMuster
            // 
            this.groupBoxMuster.Controls.Add(this.labelDemusterToArea);
            this.groupBoxMuster.Controls.Add(this.selectionControlDemusterArea);
            this.groupBoxMuster.Controls.Add(this.checkBoxMusteringArea);
            this.groupBoxMuster.ExtValue = 0L;
            resources.ApplyResources(this.groupBoxMuster, "groupBoxMuster");
            this.groupBoxMuster.Name = "groupBoxMuster";
            this.groupBoxMuster.TabStop = false;
            // 
            // labelDemusterToArea
            // 
            resources.ApplyResources(this.labelDemusterToArea, "labelDemusterToArea");
            this.labelDemusterToArea.Name = "labelDemusterToArea";
            // 
            // selectionControlDemusterArea
            // 
            this.selectionControlDemusterArea.ClientComp = null;
            this.selectionControlDemusterArea.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.AreaBindingSource, "DemusterAreaObjectKey", true));
            this.selectionControlDemusterArea.DisableNewOption = false;
            resources.ApplyResources(this.selectionControlDemusterArea, "selectionControlDemusterArea");
            this.selectionControlDemusterArea.EnableGroupToolbar = false;
            this.selectionControlDemusterArea.EnableToolbar = false;
            this.selectionControlDemusterArea.GlobalOnlyOverride = false;
            this.selectionControlDemusterArea.GroupsEnabled = false;
            this.selectionControlDemusterArea.GroupWhereClause = null;
            this.selectionControlDemusterArea.Info = null;
            this.selectionControlDemusterArea.Name = "selectionControlDemusterArea";
            this.selectionControlDemusterArea.ObjectCountThreshold = 2500;
            this.selectionControlDemusterArea.ObjectsEnabled = true;
            this.selectionControlDemusterArea.ReadOnly = false;
            this.selectionControlDemusterArea.SelectionColumns = null;
            this.selectionControlDemusterArea.StaticDisplayList = null;
            this.selectionControlDemusterArea.ValidPropertyList = new string[0];
            // 
            // checkBoxMusteringArea
            // 
            resources.ApplyResources(this.checkBoxMusteringArea, "checkBoxMusteringArea");
            this.checkBoxMusteringArea.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.AreaBindingSource, "IsMusteringArea", true));
            this.checkBoxMusteringArea.Name = "checkBoxMusteringArea";
            this.checkBoxMusteringArea.ReadOnlyProperty = false;
            this.checkBoxMusteringArea.UseVisualStyleBackColor = true;
            // 
            // checkBoxCarpoolArea
            // 
            this.checkBoxCarpoolArea.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.AreaBindingSource, "CarpoolArea", true));
            resources.ApplyResources(this.checkBoxCarpoolArea, "checkBoxCarpoolArea");
            this.checkBoxCarpoolArea.Name = "checkBoxCarpoolArea";
            this.checkBoxCarpoolArea.ReadOnlyProperty = false;
            this.checkBoxCarpoolArea.UseVisualStyleBackColor = true;
            // 
            // checkBoxAllowAnyPerson
            // 
            this.checkBoxAllowAnyPerson.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.AreaBindingSource, "AllowAnyCardToExit", true));
            resources.ApplyResources(this.checkBoxAllowAnyPerson, "checkBoxAllowAnyPerson");
            this.checkBoxAllowAnyPerson.Name = "checkBoxAllowAnyPerson";
            this.checkBoxAllowAnyPerson.ReadOnlyProperty = false;
            this.checkBoxAllowAnyPerson.UseVisualStyleBackColor = true;
            // 
            // labelAreaManagerCount
            // 
            resources.ApplyResources(this.labelAreaManagerCount, "labelAreaManagerCount");
            this.labelAreaManagerCount.Name = "labelAreaManagerCount";
            this.AreaHelpProvider.SetShowHelp(this.labelAreaManagerCount, ((bool)(resources.GetObject("labelAreaManagerCount.ShowHelp"))));
            // 
            // textBoxAreaManagerCount
            // 
            this.textBoxAreaManagerCount.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.AreaBindingSource, "AreaManagerCountStatus", true));
            resources.ApplyResources(this.textBoxAreaManagerCount, "textBoxAreaManagerCount");
            this.textBoxAreaManagerCount.Name = "textBoxAreaManagerCount";
            this.textBoxAreaManagerCount.ReadOnly = true;
            this.AreaHelpProvider.SetShowHelp(this.textBoxAreaManagerCount, ((bool)(resources.GetObject("textBoxAreaManagerCount.ShowHelp"))));
            // 
            // labelManagedPersonnelCount
            // 
            resources.ApplyResources(this.labelManagedPersonnelCount, "labelManagedPersonnelCount");
            this.labelManagedPersonnelCount.Name = "labelManagedPersonnelCount";
            this.AreaHelpProvider.SetShowHelp(this.labelManagedPersonnelCount, ((bool)(resources.GetObject("labelManagedPersonnelCount.ShowHelp"))));
            // 
            // textBoxManagedPersonnelCount
            // 
            this.textBoxManagedPersonnelCount.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.AreaBindingSource, "ManagedPersonnelCountStatus", true));
            resources.ApplyResources(this.textBoxManagedPersonnelCount, "textBoxManagedPersonnelCount");
            this.textBoxManagedPersonnelCount.Name = "textBoxManagedPersonnelCount";
            this.textBoxManagedPersonnelCount.ReadOnly = true;
            this.AreaHelpProvider.SetShowHelp(this.textBoxManagedPersonnelCount, ((bool)(resources.GetObject("textBoxManagedPersonnelCount.ShowHelp"))));
            // 
            // labelConditionallyAdmittedCount
            // 
            resources.ApplyResources(this.labelConditionallyAdmittedCount, "labelConditionallyAdmittedCount");
            this.labelConditionallyAdmittedCount.Name = "labelConditionallyAdmittedCount";
            this.AreaHelpProvider.SetShowHelp(this.labelConditionallyAdmittedCount, ((bool)(resources.GetObject("labelConditionallyAdmittedCount.ShowHelp"))));
            // 
            // textBoxConditionallyAdmittedCount
            // 
            this.textBoxConditionallyAdmittedCount.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.AreaBindingSource, "ConditionallyAdmittedCountStatus", true));
            resources.ApplyResources(this.textBoxConditionallyAdmittedCount, "textBoxConditionallyAdmittedCount");
            this.textBoxConditionallyAdmittedCount.Name = "textBoxConditionallyAdmittedCount";
            this.textBoxConditionallyAdmittedCount.ReadOnly = true;
            this.AreaHelpProvider.SetShowHelp(this.textBoxConditionallyAdmittedCount, ((bool)(resources.GetObject("textBoxConditionallyAdmittedCount.ShowHelp"))));
            // 
            // labelSupervisorCount
            // 
            resources.ApplyResources(this.labelSupervisorCount, "labelSupervisorCount");
            this.labelSupervisorCount.Name = "labelSupervisorCount";
            this.AreaHelpProvider.SetShowHelp(this.labelSupervisorCount, ((bool)(resources.GetObject("labelSupervisorCount.ShowHelp"))));
            // 
            // textBoxSupervisorCountStatus
            // 
            this.textBoxSupervisorCountStatus.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.AreaBindingSource, "SupervisorCountStatus", true));
            resources.ApplyResources(this.textBoxSupervisorCountStatus, "textBoxSupervisorCountStatus");
            this.textBoxSupervisorCountStatus.Name = "textBoxSupervisorCountStatus";
            this.textBoxSupervisorCountStatus.ReadOnly = true;
            this.AreaHelpProvider.SetShowHelp(this.textBoxSupervisorCountStatus, ((bool)(resources.GetObject("textBoxSupervisorCountStatus.ShowHelp"))));
            // 
            // labelSuperviseeCountStatus
            // 
            resources.ApplyResources(this.labelSuperviseeCountStatus, "labelSuperviseeCountStatus");
            this.labelSuperviseeCountStatus.Name = "labelSuperviseeCountStatus";
            this.AreaHelpProvider.SetShowHelp(this.labelSuperviseeCountStatus, ((bool)(resources.GetObject("labelSuperviseeCountStatus.ShowHelp"))));
            // 
            // textBoxSuperviseeCountStatus
            // 
            this.textBoxSuperviseeCountStatus.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.AreaBindingSource, "SuperviseeCountStatus", true));
            resources.ApplyResources(this.textBoxSuperviseeCountStatus, "textBoxSuperviseeCountStatus");
            this.textBoxSuperviseeCountStatus.Name = "textBoxSuperviseeCountStatus";
            this.textBoxSuperviseeCountStatus.ReadOnly = true;
            this.AreaHelpProvider.SetShowHelp(this.textBoxSuperviseeCountStatus, ((bool)(resources.GetObject("textBoxSuperviseeCountStatus.ShowHelp"))));
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "ClusterAreaEditControl";
            this.AreaHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            ((System.ComponentModel.ISupportInitialize)(this.AreaErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AreaBindingSource)).EndInit();
            this.tabControlArea.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.tabPageAntipassback.ResumeLayout(false);
            this.groupBoxAntipassback.ResumeLayout(false);
            this.groupBoxAntipassback.PerformLayout();
            this.tabPageTriggers.ResumeLayout(false);
            this.tabPageGroups.ResumeLayout(false);
            this.tabPageOccupancy.ResumeLayout(false);
            this.tabPageSupervisionBase.ResumeLayout(false);
            this.tabPageStatus.ResumeLayout(false);
            this.groupBoxStatus.ResumeLayout(false);
            this.groupBoxStatus.PerformLayout();
            this.tabPageMuster.ResumeLayout(false);
            this.groupBoxCluster.ResumeLayout(false);
            this.groupBoxCluster.PerformLayout();
            this.groupBoxOccupancyAll.ResumeLayout(false);
            this.groupBoxOccupancyAll.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinimum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaximum)).EndInit();
            this.groupBoxOccupancyGroupOptions.ResumeLayout(false);
            this.groupBoxOccupancyGroupOptions.PerformLayout();
            this.groupBoxOccupancyGroups.ResumeLayout(false);
            this.groupBoxOccupancyGroups.PerformLayout();
            this.toolStripOccupancyGroups.ResumeLayout(false);
            this.toolStripOccupancyGroups.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPersonnelGroups)).EndInit();
            this.groupBoxLockout.ResumeLayout(false);
            this.groupBoxLockout.PerformLayout();
            this.groupBoxSupervision.ResumeLayout(false);
            this.groupBoxSupervision.PerformLayout();
            this.groupBoxTriggersGroupSelect.ResumeLayout(false);
            this.groupBoxTriggersGroupSelect.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGroupTriggers)).EndInit();
            this.groupBoxPassThrough.ResumeLayout(false);
            this.groupBoxPassThrough.PerformLayout();
            this.groupBoxMuster.ResumeLayout(false);
            this.groupBoxMuster.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
