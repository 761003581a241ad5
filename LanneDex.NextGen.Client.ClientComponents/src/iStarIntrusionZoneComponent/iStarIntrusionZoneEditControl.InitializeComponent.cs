using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Client.Actions;
using SHClientObjects = LanneDex.CrossFire.Common.Objects;
using SHClientDefinitions = LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common;

namespace LanneDex.NextGen.Client.ClientComponents.iStarIntrusionZoneComponent
{
  public partial class iStarIntrusionZoneEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ISupportedCommonTabs
  {
    /// <summary>
    /// Initializes InitializeComponent
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(iStarIntrusionZoneEditControl));
      this.IntrusionZoneErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
      this.IntrusionZoneHelpProvider = new System.Windows.Forms.HelpProvider();
      this.tabControlIntrusionZone = new System.Windows.Forms.TabControl();
      this.tabPageGeneral = new System.Windows.Forms.TabPage();
      this.groupBoxOut = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
      this.toolStripOut = new System.Windows.Forms.ToolStrip();
      this.toolStripButtonAddOut = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonRemoveOut = new System.Windows.Forms.ToolStripButton();
      this.dataGridViewExitDoors = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
      this.columnDoorOut = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
      this.columnArmStateOut = new System.Windows.Forms.DataGridViewComboBoxColumn();
      this.columnDisarmStateOut = new System.Windows.Forms.DataGridViewComboBoxColumn();
      this.columnCardControlOut = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.columnDisplayOut = new System.Windows.Forms.DataGridViewComboBoxColumn();
      this.ColumnExitDoorDisplayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.groupBoxIn = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
      this.toolStripIn = new System.Windows.Forms.ToolStrip();
      this.toolStripButtonAddIn = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonRemoveIn = new System.Windows.Forms.ToolStripButton();
      this.dataGridViewEntranceDoors = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
      this.columnDoorIn = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
      this.columnArmStateIn = new System.Windows.Forms.DataGridViewComboBoxColumn();
      this.columnDisarmStateIn = new System.Windows.Forms.DataGridViewComboBoxColumn();
      this.columnCardControlIn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.columnDisplayIn = new System.Windows.Forms.DataGridViewComboBoxColumn();
      this.ColumnEntranceDoorDisplayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.groupBoxIZType = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
      this.labelController = new System.Windows.Forms.Label();
      this.selectionControliStarController = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
      this.IntrusionZoneBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.tabPageInputs = new System.Windows.Forms.TabPage();
      this.groupBoxMonitoredInputs = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
      this.dataGridViewMonitoredInputs = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
      this.dataGridViewSelectionColumn1 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
      this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.groupBoxControlledInputs = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
      this.toolStripInputs = new System.Windows.Forms.ToolStrip();
      this.toolStripButtonAddInput = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonRemoveInput = new System.Windows.Forms.ToolStripButton();
      this.dataGridViewInputs = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
      this.columnInput = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
      this.columnDelayTrigger = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.columnDelayShunt = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.columnProtected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.dataGridViewSelectionColumnDisplayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.tabPageArmDisarm = new System.Windows.Forms.TabPage();
      this.groupBoxArming = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
      this.labelExitUnits = new System.Windows.Forms.Label();
      this.labelExitDelay = new System.Windows.Forms.Label();
      this.dateTimePickerArmingDelay = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
      this.selectionControlArmingGroup = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
      this.labelArmGroup = new System.Windows.Forms.Label();
      this.selectionControlArmingInput = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
      this.labelArmInput = new System.Windows.Forms.Label();
      this.labelArmMethod = new System.Windows.Forms.Label();
      this.comboBoxArmMethod = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
      this.groupBoxDisarmMode = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
      this.labelEntranceUnits = new System.Windows.Forms.Label();
      this.checkBoxAllowDisarm = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
      this.labelEntranceDelay = new System.Windows.Forms.Label();
      this.dateTimePickerDisarmDelay = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
      this.selectionControlDisarmPersonnelGroup = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
      this.labelDisarmGroup = new System.Windows.Forms.Label();
      this.selectionControlDisarmInput = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
      this.labelDisarmInput = new System.Windows.Forms.Label();
      this.labelDisarmMethod = new System.Windows.Forms.Label();
      this.comboBoxDisarmMethod = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
      this.tabPageTriggers = new System.Windows.Forms.TabPage();
      this.groupBoxTriggers = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
      this.tabPageGroups = new System.Windows.Forms.TabPage();
      this.groupBoxGroups = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
      this.tabPageStatus = new System.Windows.Forms.TabPage();
      this.groupBoxStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
      this.textBoxTimeModeChanged = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
      this.labelModeChangeMethodTime = new System.Windows.Forms.Label();
      this.labelModeChangedMethod = new System.Windows.Forms.Label();
      this.textBoxModeChangedMethodStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
      this.labelViolatingCause = new System.Windows.Forms.Label();
      this.textBoxViolatingCause = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
      this.textBoxReady = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
      this.textBoxViolated = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
      this.textBoxMode = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
      this.labelReadyState = new System.Windows.Forms.Label();
      this.labelModeStatus = new System.Windows.Forms.Label();
      this.labelViolatedState = new System.Windows.Forms.Label();
      this.columnDoorOutGrid = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
      this.IntrusionZoneToolTip = new System.Windows.Forms.ToolTip(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.IntrusionZoneErrorProvider)).BeginInit();
      this.tabControlIntrusionZone.SuspendLayout();
      this.tabPageGeneral.SuspendLayout();
      this.groupBoxOut.SuspendLayout();
      this.toolStripOut.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewExitDoors)).BeginInit();
      this.groupBoxIn.SuspendLayout();
      this.toolStripIn.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEntranceDoors)).BeginInit();
      this.groupBoxIZType.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.IntrusionZoneBindingSource)).BeginInit();
      this.tabPageInputs.SuspendLayout();
      this.groupBoxMonitoredInputs.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMonitoredInputs)).BeginInit();
      this.groupBoxControlledInputs.SuspendLayout();
      this.toolStripInputs.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewInputs)).BeginInit();
      this.tabPageArmDisarm.SuspendLayout();
      this.groupBoxArming.SuspendLayout();
      this.groupBoxDisarmMode.SuspendLayout();
      this.tabPageTriggers.SuspendLayout();
      this.tabPageGroups.SuspendLayout();
      this.tabPageStatus.SuspendLayout();
      this.groupBoxStatus.SuspendLayout();
      this.SuspendLayout();
      // 
      // IntrusionZoneErrorProvider
      // 
      this.IntrusionZoneErrorProvider.ContainerControl = this;
      // 
      // tabControlIntrusionZone
      // 
      this.tabControlIntrusionZone.Controls.Add(this.tabPageGeneral);
      this.tabControlIntrusionZone.Controls.Add(this.tabPageInputs);
      this.tabControlIntrusionZone.Controls.Add(this.tabPageArmDisarm);
      this.tabControlIntrusionZone.Controls.Add(this.tabPageTriggers);
      this.tabControlIntrusionZone.Controls.Add(this.tabPageGroups);
      this.tabControlIntrusionZone.Controls.Add(this.tabPageStatus);
      resources.ApplyResources(this.tabControlIntrusionZone, "tabControlIntrusionZone");
      this.tabControlIntrusionZone.Name = "tabControlIntrusionZone";
      this.tabControlIntrusionZone.SelectedIndex = 0;
      this.IntrusionZoneHelpProvider.SetShowHelp(this.tabControlIntrusionZone, ((bool)(resources.GetObject("tabControlIntrusionZone.ShowHelp"))));
      // 
      // tabPageGeneral
      // 
      this.tabPageGeneral.Controls.Add(this.groupBoxOut);
      this.tabPageGeneral.Controls.Add(this.groupBoxIn);
      this.tabPageGeneral.Controls.Add(this.groupBoxIZType);
      resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
      this.tabPageGeneral.Name = "tabPageGeneral";
      this.IntrusionZoneHelpProvider.SetShowHelp(this.tabPageGeneral, ((bool)(resources.GetObject("tabPageGeneral.ShowHelp"))));
      this.tabPageGeneral.UseVisualStyleBackColor = true;
      // 
      // groupBoxOut
      // 
      this.groupBoxOut.Controls.Add(this.toolStripOut);
      this.groupBoxOut.Controls.Add(this.dataGridViewExitDoors);
      this.groupBoxOut.ExtValue = 0;
      resources.ApplyResources(this.groupBoxOut, "groupBoxOut");
      this.groupBoxOut.Name = "groupBoxOut";
      this.IntrusionZoneHelpProvider.SetShowHelp(this.groupBoxOut, ((bool)(resources.GetObject("groupBoxOut.ShowHelp"))));
      this.groupBoxOut.TabStop = false;
      // 
      // toolStripOut
      // 
      resources.ApplyResources(this.toolStripOut, "toolStripOut");
      this.toolStripOut.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStripOut.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAddOut,
            this.toolStripButtonRemoveOut});
      this.toolStripOut.Name = "toolStripOut";
      this.IntrusionZoneHelpProvider.SetShowHelp(this.toolStripOut, ((bool)(resources.GetObject("toolStripOut.ShowHelp"))));
      // 
      // toolStripButtonAddOut
      // 
      resources.ApplyResources(this.toolStripButtonAddOut, "toolStripButtonAddOut");
      this.toolStripButtonAddOut.Name = "toolStripButtonAddOut";
      this.toolStripButtonAddOut.Click += new System.EventHandler(this.toolStripButtonAddOut_Click);
      // 
      // toolStripButtonRemoveOut
      // 
      resources.ApplyResources(this.toolStripButtonRemoveOut, "toolStripButtonRemoveOut");
      this.toolStripButtonRemoveOut.Name = "toolStripButtonRemoveOut";
      this.toolStripButtonRemoveOut.Click += new System.EventHandler(this.toolStripButtonRemoveOut_Click);
      // 
      // dataGridViewExitDoors
      // 
      this.dataGridViewExitDoors.AllowUserToAddRows = false;
      this.dataGridViewExitDoors.AllowUserToDeleteRows = false;
      this.dataGridViewExitDoors.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dataGridViewExitDoors.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
      this.dataGridViewExitDoors.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridViewExitDoors.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnDoorOut,
            this.columnArmStateOut,
            this.columnDisarmStateOut,
            this.columnCardControlOut,
            this.columnDisplayOut,
            this.ColumnExitDoorDisplayName});
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
      dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.dataGridViewExitDoors.DefaultCellStyle = dataGridViewCellStyle2;
      resources.ApplyResources(this.dataGridViewExitDoors, "dataGridViewExitDoors");
      this.dataGridViewExitDoors.Name = "dataGridViewExitDoors";
      dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dataGridViewExitDoors.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
      this.IntrusionZoneHelpProvider.SetShowHelp(this.dataGridViewExitDoors, ((bool)(resources.GetObject("dataGridViewExitDoors.ShowHelp"))));
      // 
      // columnDoorOut
      // 
      this.columnDoorOut.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.columnDoorOut.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.SelectionControl;
      this.columnDoorOut.EnableGroupButton = true;
      this.columnDoorOut.EnableNewButton = false;
      this.columnDoorOut.Frozen = true;
      this.columnDoorOut.GlobalOnlyOverride = false;
      resources.ApplyResources(this.columnDoorOut, "columnDoorOut");
      this.columnDoorOut.IsTemplate = false;
      this.columnDoorOut.LocalOnly = false;
      this.columnDoorOut.Name = "columnDoorOut";
      this.columnDoorOut.NoFilter = false;
      this.columnDoorOut.ObjectType = null;
      this.columnDoorOut.SelectionColumns = null;
      this.columnDoorOut.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
      this.columnDoorOut.WhereArgs = null;
      this.columnDoorOut.WhereClause = "";
      // 
      // columnArmStateOut
      // 
      resources.ApplyResources(this.columnArmStateOut, "columnArmStateOut");
      this.columnArmStateOut.Name = "columnArmStateOut";
      this.columnArmStateOut.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      // 
      // columnDisarmStateOut
      // 
      resources.ApplyResources(this.columnDisarmStateOut, "columnDisarmStateOut");
      this.columnDisarmStateOut.Name = "columnDisarmStateOut";
      // 
      // columnCardControlOut
      // 
      resources.ApplyResources(this.columnCardControlOut, "columnCardControlOut");
      this.columnCardControlOut.Name = "columnCardControlOut";
      this.columnCardControlOut.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      // 
      // columnDisplayOut
      // 
      resources.ApplyResources(this.columnDisplayOut, "columnDisplayOut");
      this.columnDisplayOut.Name = "columnDisplayOut";
      // 
      // ColumnExitDoorDisplayName
      // 
      resources.ApplyResources(this.ColumnExitDoorDisplayName, "ColumnExitDoorDisplayName");
      this.ColumnExitDoorDisplayName.MaxInputLength = 16;
      this.ColumnExitDoorDisplayName.Name = "ColumnExitDoorDisplayName";
      this.ColumnExitDoorDisplayName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.ColumnExitDoorDisplayName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // groupBoxIn
      // 
      this.groupBoxIn.Controls.Add(this.toolStripIn);
      this.groupBoxIn.Controls.Add(this.dataGridViewEntranceDoors);
      this.groupBoxIn.ExtValue = 0;
      resources.ApplyResources(this.groupBoxIn, "groupBoxIn");
      this.groupBoxIn.Name = "groupBoxIn";
      this.IntrusionZoneHelpProvider.SetShowHelp(this.groupBoxIn, ((bool)(resources.GetObject("groupBoxIn.ShowHelp"))));
      this.groupBoxIn.TabStop = false;
      // 
      // toolStripIn
      // 
      resources.ApplyResources(this.toolStripIn, "toolStripIn");
      this.toolStripIn.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStripIn.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAddIn,
            this.toolStripButtonRemoveIn});
      this.toolStripIn.Name = "toolStripIn";
      this.IntrusionZoneHelpProvider.SetShowHelp(this.toolStripIn, ((bool)(resources.GetObject("toolStripIn.ShowHelp"))));
      // 
      // toolStripButtonAddIn
      // 
      resources.ApplyResources(this.toolStripButtonAddIn, "toolStripButtonAddIn");
      this.toolStripButtonAddIn.Name = "toolStripButtonAddIn";
      this.toolStripButtonAddIn.Click += new System.EventHandler(this.toolStripButtonAddIn_Click);
      // 
      // toolStripButtonRemoveIn
      // 
      resources.ApplyResources(this.toolStripButtonRemoveIn, "toolStripButtonRemoveIn");
      this.toolStripButtonRemoveIn.Name = "toolStripButtonRemoveIn";
      this.toolStripButtonRemoveIn.Click += new System.EventHandler(this.toolStripButtonRemoveIn_Click);
      // 
      // dataGridViewEntranceDoors
      // 
      this.dataGridViewEntranceDoors.AllowUserToAddRows = false;
      this.dataGridViewEntranceDoors.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dataGridViewEntranceDoors.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
      this.dataGridViewEntranceDoors.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridViewEntranceDoors.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnDoorIn,
            this.columnArmStateIn,
            this.columnDisarmStateIn,
            this.columnCardControlIn,
            this.columnDisplayIn,
            this.ColumnEntranceDoorDisplayName});
      dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
      dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.dataGridViewEntranceDoors.DefaultCellStyle = dataGridViewCellStyle5;
      resources.ApplyResources(this.dataGridViewEntranceDoors, "dataGridViewEntranceDoors");
      this.dataGridViewEntranceDoors.Name = "dataGridViewEntranceDoors";
      dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dataGridViewEntranceDoors.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
      this.IntrusionZoneHelpProvider.SetShowHelp(this.dataGridViewEntranceDoors, ((bool)(resources.GetObject("dataGridViewEntranceDoors.ShowHelp"))));
      // 
      // columnDoorIn
      // 
      this.columnDoorIn.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.SelectionControl;
      this.columnDoorIn.EnableGroupButton = true;
      this.columnDoorIn.EnableNewButton = false;
      this.columnDoorIn.GlobalOnlyOverride = false;
      resources.ApplyResources(this.columnDoorIn, "columnDoorIn");
      this.columnDoorIn.IsTemplate = false;
      this.columnDoorIn.LocalOnly = false;
      this.columnDoorIn.Name = "columnDoorIn";
      this.columnDoorIn.NoFilter = false;
      this.columnDoorIn.ObjectType = null;
      this.columnDoorIn.SelectionColumns = null;
      this.columnDoorIn.WhereArgs = null;
      this.columnDoorIn.WhereClause = "";
      // 
      // columnArmStateIn
      // 
      resources.ApplyResources(this.columnArmStateIn, "columnArmStateIn");
      this.columnArmStateIn.Name = "columnArmStateIn";
      // 
      // columnDisarmStateIn
      // 
      resources.ApplyResources(this.columnDisarmStateIn, "columnDisarmStateIn");
      this.columnDisarmStateIn.Name = "columnDisarmStateIn";
      this.columnDisarmStateIn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      // 
      // columnCardControlIn
      // 
      resources.ApplyResources(this.columnCardControlIn, "columnCardControlIn");
      this.columnCardControlIn.Name = "columnCardControlIn";
      this.columnCardControlIn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      // 
      // columnDisplayIn
      // 
      resources.ApplyResources(this.columnDisplayIn, "columnDisplayIn");
      this.columnDisplayIn.Name = "columnDisplayIn";
      // 
      // ColumnEntranceDoorDisplayName
      // 
      resources.ApplyResources(this.ColumnEntranceDoorDisplayName, "ColumnEntranceDoorDisplayName");
      this.ColumnEntranceDoorDisplayName.MaxInputLength = 16;
      this.ColumnEntranceDoorDisplayName.Name = "ColumnEntranceDoorDisplayName";
      this.ColumnEntranceDoorDisplayName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.ColumnEntranceDoorDisplayName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // groupBoxIZType
      // 
      this.groupBoxIZType.Controls.Add(this.labelController);
      this.groupBoxIZType.Controls.Add(this.selectionControliStarController);
      this.groupBoxIZType.ExtValue = 0;
      resources.ApplyResources(this.groupBoxIZType, "groupBoxIZType");
      this.groupBoxIZType.Name = "groupBoxIZType";
      this.IntrusionZoneHelpProvider.SetShowHelp(this.groupBoxIZType, ((bool)(resources.GetObject("groupBoxIZType.ShowHelp"))));
      this.groupBoxIZType.TabStop = false;
      // 
      // labelController
      // 
      resources.ApplyResources(this.labelController, "labelController");
      this.labelController.Name = "labelController";
      this.IntrusionZoneHelpProvider.SetShowHelp(this.labelController, ((bool)(resources.GetObject("labelController.ShowHelp"))));
      // 
      // selectionControliStarController
      // 
      this.selectionControliStarController.ClientComp = null;
      this.selectionControliStarController.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.IntrusionZoneBindingSource, "ControllerObjectKey", true));
      this.selectionControliStarController.GlobalOnlyOverride = false;
      this.selectionControliStarController.GroupWhereClause = null;
      resources.ApplyResources(this.selectionControliStarController, "selectionControliStarController");
      this.selectionControliStarController.Name = "selectionControliStarController";
      this.selectionControliStarController.ReadOnly = false;
      this.selectionControliStarController.SelectionColumns = null;
      this.IntrusionZoneHelpProvider.SetShowHelp(this.selectionControliStarController, ((bool)(resources.GetObject("selectionControliStarController.ShowHelp"))));
      this.selectionControliStarController.ValidPropertyList = new string[0];
      this.selectionControliStarController.AcceptHandler += new System.EventHandler(this.selectionControliStarController_AcceptHandler);
      // 
      // IntrusionZoneBindingSource
      // 
      this.IntrusionZoneBindingSource.DataSource = typeof(LanneDex.NextGen.Common.SecurityObjects.iStarIntrusionZone);
      // 
      // tabPageInputs
      // 
      this.tabPageInputs.Controls.Add(this.groupBoxMonitoredInputs);
      this.tabPageInputs.Controls.Add(this.groupBoxControlledInputs);
      resources.ApplyResources(this.tabPageInputs, "tabPageInputs");
      this.tabPageInputs.Name = "tabPageInputs";
      this.IntrusionZoneHelpProvider.SetShowHelp(this.tabPageInputs, ((bool)(resources.GetObject("tabPageInputs.ShowHelp"))));
      this.tabPageInputs.UseVisualStyleBackColor = true;
      // 
      // groupBoxMonitoredInputs
      // 
      this.groupBoxMonitoredInputs.Controls.Add(this.dataGridViewMonitoredInputs);
      this.groupBoxMonitoredInputs.ExtValue = 0;
      resources.ApplyResources(this.groupBoxMonitoredInputs, "groupBoxMonitoredInputs");
      this.groupBoxMonitoredInputs.Name = "groupBoxMonitoredInputs";
      this.IntrusionZoneHelpProvider.SetShowHelp(this.groupBoxMonitoredInputs, ((bool)(resources.GetObject("groupBoxMonitoredInputs.ShowHelp"))));
      this.groupBoxMonitoredInputs.TabStop = false;
      // 
      // dataGridViewMonitoredInputs
      // 
      this.dataGridViewMonitoredInputs.AllowUserToAddRows = false;
      this.dataGridViewMonitoredInputs.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dataGridViewMonitoredInputs.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
      this.dataGridViewMonitoredInputs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridViewMonitoredInputs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewSelectionColumn1,
            this.dataGridViewTextBoxColumn1});
      dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
      dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.dataGridViewMonitoredInputs.DefaultCellStyle = dataGridViewCellStyle8;
      resources.ApplyResources(this.dataGridViewMonitoredInputs, "dataGridViewMonitoredInputs");
      this.dataGridViewMonitoredInputs.GridRows = 1;
      this.dataGridViewMonitoredInputs.Name = "dataGridViewMonitoredInputs";
      dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dataGridViewMonitoredInputs.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
      this.IntrusionZoneHelpProvider.SetShowHelp(this.dataGridViewMonitoredInputs, ((bool)(resources.GetObject("dataGridViewMonitoredInputs.ShowHelp"))));
      // 
      // dataGridViewSelectionColumn1
      // 
      this.dataGridViewSelectionColumn1.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.SelectionControl;
      this.dataGridViewSelectionColumn1.EnableGroupButton = true;
      this.dataGridViewSelectionColumn1.EnableNewButton = false;
      this.dataGridViewSelectionColumn1.GlobalOnlyOverride = false;
      resources.ApplyResources(this.dataGridViewSelectionColumn1, "dataGridViewSelectionColumn1");
      this.dataGridViewSelectionColumn1.IsTemplate = false;
      this.dataGridViewSelectionColumn1.LocalOnly = false;
      this.dataGridViewSelectionColumn1.Name = "dataGridViewSelectionColumn1";
      this.dataGridViewSelectionColumn1.NoFilter = false;
      this.dataGridViewSelectionColumn1.ObjectType = null;
      this.dataGridViewSelectionColumn1.SelectionColumns = null;
      this.dataGridViewSelectionColumn1.WhereArgs = null;
      this.dataGridViewSelectionColumn1.WhereClause = "";
      // 
      // dataGridViewTextBoxColumn1
      // 
      resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
      this.dataGridViewTextBoxColumn1.MaxInputLength = 16;
      this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
      this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // groupBoxControlledInputs
      // 
      this.groupBoxControlledInputs.Controls.Add(this.toolStripInputs);
      this.groupBoxControlledInputs.Controls.Add(this.dataGridViewInputs);
      this.groupBoxControlledInputs.ExtValue = 0;
      resources.ApplyResources(this.groupBoxControlledInputs, "groupBoxControlledInputs");
      this.groupBoxControlledInputs.Name = "groupBoxControlledInputs";
      this.IntrusionZoneHelpProvider.SetShowHelp(this.groupBoxControlledInputs, ((bool)(resources.GetObject("groupBoxControlledInputs.ShowHelp"))));
      this.groupBoxControlledInputs.TabStop = false;
      // 
      // toolStripInputs
      // 
      resources.ApplyResources(this.toolStripInputs, "toolStripInputs");
      this.toolStripInputs.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStripInputs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAddInput,
            this.toolStripButtonRemoveInput});
      this.toolStripInputs.Name = "toolStripInputs";
      this.IntrusionZoneHelpProvider.SetShowHelp(this.toolStripInputs, ((bool)(resources.GetObject("toolStripInputs.ShowHelp"))));
      // 
      // toolStripButtonAddInput
      // 
      resources.ApplyResources(this.toolStripButtonAddInput, "toolStripButtonAddInput");
      this.toolStripButtonAddInput.Name = "toolStripButtonAddInput";
      this.toolStripButtonAddInput.Click += new System.EventHandler(this.toolStripButtonAddInput_Click);
      // 
      // toolStripButtonRemoveInput
      // 
      resources.ApplyResources(this.toolStripButtonRemoveInput, "toolStripButtonRemoveInput");
      this.toolStripButtonRemoveInput.Name = "toolStripButtonRemoveInput";
      this.toolStripButtonRemoveInput.Click += new System.EventHandler(this.toolStripButtonRemoveInput_Click);
      // 
      // dataGridViewInputs
      // 
      this.dataGridViewInputs.AllowUserToAddRows = false;
      this.dataGridViewInputs.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dataGridViewInputs.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
      this.dataGridViewInputs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridViewInputs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnInput,
            this.columnDelayTrigger,
            this.columnDelayShunt,
            this.columnProtected,
            this.dataGridViewSelectionColumnDisplayName});
      dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Window;
      dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.dataGridViewInputs.DefaultCellStyle = dataGridViewCellStyle11;
      resources.ApplyResources(this.dataGridViewInputs, "dataGridViewInputs");
      this.dataGridViewInputs.GridRows = 1;
      this.dataGridViewInputs.Name = "dataGridViewInputs";
      dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dataGridViewInputs.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
      this.IntrusionZoneHelpProvider.SetShowHelp(this.dataGridViewInputs, ((bool)(resources.GetObject("dataGridViewInputs.ShowHelp"))));
      // 
      // columnInput
      // 
      this.columnInput.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.SelectionControl;
      this.columnInput.EnableGroupButton = true;
      this.columnInput.EnableNewButton = false;
      this.columnInput.GlobalOnlyOverride = false;
      resources.ApplyResources(this.columnInput, "columnInput");
      this.columnInput.IsTemplate = false;
      this.columnInput.LocalOnly = false;
      this.columnInput.Name = "columnInput";
      this.columnInput.NoFilter = false;
      this.columnInput.ObjectType = null;
      this.columnInput.SelectionColumns = null;
      this.columnInput.WhereArgs = null;
      this.columnInput.WhereClause = "";
      // 
      // columnDelayTrigger
      // 
      resources.ApplyResources(this.columnDelayTrigger, "columnDelayTrigger");
      this.columnDelayTrigger.Name = "columnDelayTrigger";
      // 
      // columnDelayShunt
      // 
      resources.ApplyResources(this.columnDelayShunt, "columnDelayShunt");
      this.columnDelayShunt.Name = "columnDelayShunt";
      // 
      // columnProtected
      // 
      resources.ApplyResources(this.columnProtected, "columnProtected");
      this.columnProtected.Name = "columnProtected";
      // 
      // dataGridViewSelectionColumnDisplayName
      // 
      resources.ApplyResources(this.dataGridViewSelectionColumnDisplayName, "dataGridViewSelectionColumnDisplayName");
      this.dataGridViewSelectionColumnDisplayName.MaxInputLength = 16;
      this.dataGridViewSelectionColumnDisplayName.Name = "dataGridViewSelectionColumnDisplayName";
      this.dataGridViewSelectionColumnDisplayName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // tabPageArmDisarm
      // 
      this.tabPageArmDisarm.Controls.Add(this.groupBoxArming);
      this.tabPageArmDisarm.Controls.Add(this.groupBoxDisarmMode);
      resources.ApplyResources(this.tabPageArmDisarm, "tabPageArmDisarm");
      this.tabPageArmDisarm.Name = "tabPageArmDisarm";
      this.IntrusionZoneHelpProvider.SetShowHelp(this.tabPageArmDisarm, ((bool)(resources.GetObject("tabPageArmDisarm.ShowHelp"))));
      this.tabPageArmDisarm.UseVisualStyleBackColor = true;
      // 
      // groupBoxArming
      // 
      this.groupBoxArming.Controls.Add(this.labelExitUnits);
      this.groupBoxArming.Controls.Add(this.labelExitDelay);
      this.groupBoxArming.Controls.Add(this.dateTimePickerArmingDelay);
      this.groupBoxArming.Controls.Add(this.selectionControlArmingGroup);
      this.groupBoxArming.Controls.Add(this.labelArmGroup);
      this.groupBoxArming.Controls.Add(this.selectionControlArmingInput);
      this.groupBoxArming.Controls.Add(this.labelArmInput);
      this.groupBoxArming.Controls.Add(this.labelArmMethod);
      this.groupBoxArming.Controls.Add(this.comboBoxArmMethod);
      this.groupBoxArming.ExtValue = 0;
      resources.ApplyResources(this.groupBoxArming, "groupBoxArming");
      this.groupBoxArming.Name = "groupBoxArming";
      this.IntrusionZoneHelpProvider.SetShowHelp(this.groupBoxArming, ((bool)(resources.GetObject("groupBoxArming.ShowHelp"))));
      this.groupBoxArming.TabStop = false;
      // 
      // labelExitUnits
      // 
      resources.ApplyResources(this.labelExitUnits, "labelExitUnits");
      this.labelExitUnits.Name = "labelExitUnits";
      this.IntrusionZoneHelpProvider.SetShowHelp(this.labelExitUnits, ((bool)(resources.GetObject("labelExitUnits.ShowHelp"))));
      // 
      // labelExitDelay
      // 
      resources.ApplyResources(this.labelExitDelay, "labelExitDelay");
      this.labelExitDelay.Name = "labelExitDelay";
      this.IntrusionZoneHelpProvider.SetShowHelp(this.labelExitDelay, ((bool)(resources.GetObject("labelExitDelay.ShowHelp"))));
      // 
      // dateTimePickerArmingDelay
      // 
      resources.ApplyResources(this.dateTimePickerArmingDelay, "dateTimePickerArmingDelay");
      this.dateTimePickerArmingDelay.CustomFormatNonNullDate = null;
      this.dateTimePickerArmingDelay.DateTimePickerControlType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.TimePeriodPicker;
      this.dateTimePickerArmingDelay.EditingControlDataGridView = null;
      this.dateTimePickerArmingDelay.EditingControlRowIndex = 0;
      this.dateTimePickerArmingDelay.EditingControlValueChanged = false;
      this.dateTimePickerArmingDelay.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.dateTimePickerArmingDelay.Name = "dateTimePickerArmingDelay";
      this.dateTimePickerArmingDelay.NullDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
      this.dateTimePickerArmingDelay.ReturnFormat = "hh:mm:ss";
      this.IntrusionZoneHelpProvider.SetShowHelp(this.dateTimePickerArmingDelay, ((bool)(resources.GetObject("dateTimePickerArmingDelay.ShowHelp"))));
      this.dateTimePickerArmingDelay.ShowUpDown = true;
      // 
      // selectionControlArmingGroup
      // 
      this.selectionControlArmingGroup.ClientComp = null;
      this.selectionControlArmingGroup.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.IntrusionZoneBindingSource, "ArmPersonnelGroupObjectKey", true));
      this.selectionControlArmingGroup.GlobalOnlyOverride = false;
      this.selectionControlArmingGroup.GroupWhereClause = null;
      resources.ApplyResources(this.selectionControlArmingGroup, "selectionControlArmingGroup");
      this.selectionControlArmingGroup.Name = "selectionControlArmingGroup";
      this.selectionControlArmingGroup.ReadOnly = false;
      this.selectionControlArmingGroup.SelectionColumns = null;
      this.IntrusionZoneHelpProvider.SetShowHelp(this.selectionControlArmingGroup, ((bool)(resources.GetObject("selectionControlArmingGroup.ShowHelp"))));
      this.selectionControlArmingGroup.ValidPropertyList = new string[0];
      // 
      // labelArmGroup
      // 
      resources.ApplyResources(this.labelArmGroup, "labelArmGroup");
      this.labelArmGroup.Name = "labelArmGroup";
      this.IntrusionZoneHelpProvider.SetShowHelp(this.labelArmGroup, ((bool)(resources.GetObject("labelArmGroup.ShowHelp"))));
      // 
      // selectionControlArmingInput
      // 
      this.selectionControlArmingInput.ClientComp = null;
      this.selectionControlArmingInput.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.IntrusionZoneBindingSource, "ArmInputObjectKey", true));
      this.selectionControlArmingInput.GlobalOnlyOverride = false;
      this.selectionControlArmingInput.GroupWhereClause = null;
      resources.ApplyResources(this.selectionControlArmingInput, "selectionControlArmingInput");
      this.selectionControlArmingInput.Name = "selectionControlArmingInput";
      this.selectionControlArmingInput.ReadOnly = false;
      this.selectionControlArmingInput.SelectionColumns = null;
      this.IntrusionZoneHelpProvider.SetShowHelp(this.selectionControlArmingInput, ((bool)(resources.GetObject("selectionControlArmingInput.ShowHelp"))));
      this.selectionControlArmingInput.ValidPropertyList = new string[0];
      this.selectionControlArmingInput.AcceptHandler += new System.EventHandler(this.selectionControlArmingInput_AcceptHandler);
      // 
      // labelArmInput
      // 
      resources.ApplyResources(this.labelArmInput, "labelArmInput");
      this.labelArmInput.Name = "labelArmInput";
      this.IntrusionZoneHelpProvider.SetShowHelp(this.labelArmInput, ((bool)(resources.GetObject("labelArmInput.ShowHelp"))));
      // 
      // labelArmMethod
      // 
      resources.ApplyResources(this.labelArmMethod, "labelArmMethod");
      this.labelArmMethod.Name = "labelArmMethod";
      this.IntrusionZoneHelpProvider.SetShowHelp(this.labelArmMethod, ((bool)(resources.GetObject("labelArmMethod.ShowHelp"))));
      // 
      // comboBoxArmMethod
      // 
      this.comboBoxArmMethod.AutoSetDropDownWidth = true;
      this.comboBoxArmMethod.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.IntrusionZoneBindingSource, "IntrusionZoneArmMethod", true));
      this.comboBoxArmMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxArmMethod.FormattingEnabled = true;
      resources.ApplyResources(this.comboBoxArmMethod, "comboBoxArmMethod");
      this.comboBoxArmMethod.Name = "comboBoxArmMethod";
      this.IntrusionZoneHelpProvider.SetShowHelp(this.comboBoxArmMethod, ((bool)(resources.GetObject("comboBoxArmMethod.ShowHelp"))));
      this.IntrusionZoneToolTip.SetToolTip(this.comboBoxArmMethod, resources.GetString("comboBoxArmMethod.ToolTip"));
      this.comboBoxArmMethod.SelectedIndexChanged += new System.EventHandler(this.comboBoxArmMethod_SelectedIndexChanged);
      // 
      // groupBoxDisarmMode
      // 
      this.groupBoxDisarmMode.Controls.Add(this.labelEntranceUnits);
      this.groupBoxDisarmMode.Controls.Add(this.checkBoxAllowDisarm);
      this.groupBoxDisarmMode.Controls.Add(this.labelEntranceDelay);
      this.groupBoxDisarmMode.Controls.Add(this.dateTimePickerDisarmDelay);
      this.groupBoxDisarmMode.Controls.Add(this.selectionControlDisarmPersonnelGroup);
      this.groupBoxDisarmMode.Controls.Add(this.labelDisarmGroup);
      this.groupBoxDisarmMode.Controls.Add(this.selectionControlDisarmInput);
      this.groupBoxDisarmMode.Controls.Add(this.labelDisarmInput);
      this.groupBoxDisarmMode.Controls.Add(this.labelDisarmMethod);
      this.groupBoxDisarmMode.Controls.Add(this.comboBoxDisarmMethod);
      this.groupBoxDisarmMode.ExtValue = 0;
      resources.ApplyResources(this.groupBoxDisarmMode, "groupBoxDisarmMode");
      this.groupBoxDisarmMode.Name = "groupBoxDisarmMode";
      this.IntrusionZoneHelpProvider.SetShowHelp(this.groupBoxDisarmMode, ((bool)(resources.GetObject("groupBoxDisarmMode.ShowHelp"))));
      this.groupBoxDisarmMode.TabStop = false;
      // 
      // labelEntranceUnits
      // 
      resources.ApplyResources(this.labelEntranceUnits, "labelEntranceUnits");
      this.labelEntranceUnits.Name = "labelEntranceUnits";
      this.IntrusionZoneHelpProvider.SetShowHelp(this.labelEntranceUnits, ((bool)(resources.GetObject("labelEntranceUnits.ShowHelp"))));
      // 
      // checkBoxAllowDisarm
      // 
      this.checkBoxAllowDisarm.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.IntrusionZoneBindingSource, "AllowDisarmViolatedZone", true));
      resources.ApplyResources(this.checkBoxAllowDisarm, "checkBoxAllowDisarm");
      this.checkBoxAllowDisarm.Name = "checkBoxAllowDisarm";
      this.IntrusionZoneHelpProvider.SetShowHelp(this.checkBoxAllowDisarm, ((bool)(resources.GetObject("checkBoxAllowDisarm.ShowHelp"))));
      this.checkBoxAllowDisarm.UseVisualStyleBackColor = true;
      // 
      // labelEntranceDelay
      // 
      resources.ApplyResources(this.labelEntranceDelay, "labelEntranceDelay");
      this.labelEntranceDelay.Name = "labelEntranceDelay";
      this.IntrusionZoneHelpProvider.SetShowHelp(this.labelEntranceDelay, ((bool)(resources.GetObject("labelEntranceDelay.ShowHelp"))));
      // 
      // dateTimePickerDisarmDelay
      // 
      resources.ApplyResources(this.dateTimePickerDisarmDelay, "dateTimePickerDisarmDelay");
      this.dateTimePickerDisarmDelay.CustomFormatNonNullDate = null;
      this.dateTimePickerDisarmDelay.DateTimePickerControlType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.TimePeriodPicker;
      this.dateTimePickerDisarmDelay.EditingControlDataGridView = null;
      this.dateTimePickerDisarmDelay.EditingControlRowIndex = 0;
      this.dateTimePickerDisarmDelay.EditingControlValueChanged = false;
      this.dateTimePickerDisarmDelay.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.dateTimePickerDisarmDelay.Name = "dateTimePickerDisarmDelay";
      this.dateTimePickerDisarmDelay.NullDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
      this.dateTimePickerDisarmDelay.ReturnFormat = "hh:mm:ss";
      this.IntrusionZoneHelpProvider.SetShowHelp(this.dateTimePickerDisarmDelay, ((bool)(resources.GetObject("dateTimePickerDisarmDelay.ShowHelp"))));
      this.dateTimePickerDisarmDelay.ShowUpDown = true;
      // 
      // selectionControlDisarmPersonnelGroup
      // 
      this.selectionControlDisarmPersonnelGroup.ClientComp = null;
      this.selectionControlDisarmPersonnelGroup.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.IntrusionZoneBindingSource, "DisarmPersonnelGroupObjectKey", true));
      this.selectionControlDisarmPersonnelGroup.GlobalOnlyOverride = false;
      this.selectionControlDisarmPersonnelGroup.GroupWhereClause = null;
      resources.ApplyResources(this.selectionControlDisarmPersonnelGroup, "selectionControlDisarmPersonnelGroup");
      this.selectionControlDisarmPersonnelGroup.Name = "selectionControlDisarmPersonnelGroup";
      this.selectionControlDisarmPersonnelGroup.ReadOnly = false;
      this.selectionControlDisarmPersonnelGroup.SelectionColumns = null;
      this.IntrusionZoneHelpProvider.SetShowHelp(this.selectionControlDisarmPersonnelGroup, ((bool)(resources.GetObject("selectionControlDisarmPersonnelGroup.ShowHelp"))));
      this.selectionControlDisarmPersonnelGroup.ValidPropertyList = new string[0];
      // 
      // labelDisarmGroup
      // 
      resources.ApplyResources(this.labelDisarmGroup, "labelDisarmGroup");
      this.labelDisarmGroup.Name = "labelDisarmGroup";
      this.IntrusionZoneHelpProvider.SetShowHelp(this.labelDisarmGroup, ((bool)(resources.GetObject("labelDisarmGroup.ShowHelp"))));
      // 
      // selectionControlDisarmInput
      // 
      this.selectionControlDisarmInput.ClientComp = null;
      this.selectionControlDisarmInput.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.IntrusionZoneBindingSource, "DisarmInputObjectKey", true));
      this.selectionControlDisarmInput.GlobalOnlyOverride = false;
      this.selectionControlDisarmInput.GroupWhereClause = null;
      resources.ApplyResources(this.selectionControlDisarmInput, "selectionControlDisarmInput");
      this.selectionControlDisarmInput.Name = "selectionControlDisarmInput";
      this.selectionControlDisarmInput.ReadOnly = false;
      this.selectionControlDisarmInput.SelectionColumns = null;
      this.IntrusionZoneHelpProvider.SetShowHelp(this.selectionControlDisarmInput, ((bool)(resources.GetObject("selectionControlDisarmInput.ShowHelp"))));
      this.selectionControlDisarmInput.ValidPropertyList = new string[0];
      this.selectionControlDisarmInput.AcceptHandler += new System.EventHandler(this.selectionControlDisarmInput_AcceptHandler);
      // 
      // labelDisarmInput
      // 
      resources.ApplyResources(this.labelDisarmInput, "labelDisarmInput");
      this.labelDisarmInput.Name = "labelDisarmInput";
      this.IntrusionZoneHelpProvider.SetShowHelp(this.labelDisarmInput, ((bool)(resources.GetObject("labelDisarmInput.ShowHelp"))));
      // 
      // labelDisarmMethod
      // 
      resources.ApplyResources(this.labelDisarmMethod, "labelDisarmMethod");
      this.labelDisarmMethod.Name = "labelDisarmMethod";
      this.IntrusionZoneHelpProvider.SetShowHelp(this.labelDisarmMethod, ((bool)(resources.GetObject("labelDisarmMethod.ShowHelp"))));
      // 
      // comboBoxDisarmMethod
      // 
      this.comboBoxDisarmMethod.AutoSetDropDownWidth = true;
      this.comboBoxDisarmMethod.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.IntrusionZoneBindingSource, "IntrusionZoneDisarmMethod", true));
      this.comboBoxDisarmMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxDisarmMethod.FormattingEnabled = true;
      resources.ApplyResources(this.comboBoxDisarmMethod, "comboBoxDisarmMethod");
      this.comboBoxDisarmMethod.Name = "comboBoxDisarmMethod";
      this.IntrusionZoneHelpProvider.SetShowHelp(this.comboBoxDisarmMethod, ((bool)(resources.GetObject("comboBoxDisarmMethod.ShowHelp"))));
      this.IntrusionZoneToolTip.SetToolTip(this.comboBoxDisarmMethod, resources.GetString("comboBoxDisarmMethod.ToolTip"));
      this.comboBoxDisarmMethod.SelectedIndexChanged += new System.EventHandler(this.comboBoxDisarmMethod_SelectedIndexChanged);
      // 
      // tabPageTriggers
      // 
      this.tabPageTriggers.Controls.Add(this.groupBoxTriggers);
      resources.ApplyResources(this.tabPageTriggers, "tabPageTriggers");
      this.tabPageTriggers.Name = "tabPageTriggers";
      this.IntrusionZoneHelpProvider.SetShowHelp(this.tabPageTriggers, ((bool)(resources.GetObject("tabPageTriggers.ShowHelp"))));
      this.tabPageTriggers.UseVisualStyleBackColor = true;
      // 
      // groupBoxTriggers
      // 
      this.groupBoxTriggers.ExtValue = 0;
      resources.ApplyResources(this.groupBoxTriggers, "groupBoxTriggers");
      this.groupBoxTriggers.Name = "groupBoxTriggers";
      this.IntrusionZoneHelpProvider.SetShowHelp(this.groupBoxTriggers, ((bool)(resources.GetObject("groupBoxTriggers.ShowHelp"))));
      this.groupBoxTriggers.TabStop = false;
      // 
      // tabPageGroups
      // 
      this.tabPageGroups.Controls.Add(this.groupBoxGroups);
      resources.ApplyResources(this.tabPageGroups, "tabPageGroups");
      this.tabPageGroups.Name = "tabPageGroups";
      this.tabPageGroups.UseVisualStyleBackColor = true;
      this.tabPageGroups.Enter += new System.EventHandler(this.tabPageGroups_Enter);
      // 
      // groupBoxGroups
      // 
      this.groupBoxGroups.ExtValue = 0;
      resources.ApplyResources(this.groupBoxGroups, "groupBoxGroups");
      this.groupBoxGroups.Name = "groupBoxGroups";
      this.groupBoxGroups.TabStop = false;
      // 
      // tabPageStatus
      // 
      this.tabPageStatus.Controls.Add(this.groupBoxStatus);
      resources.ApplyResources(this.tabPageStatus, "tabPageStatus");
      this.tabPageStatus.Name = "tabPageStatus";
      this.IntrusionZoneHelpProvider.SetShowHelp(this.tabPageStatus, ((bool)(resources.GetObject("tabPageStatus.ShowHelp"))));
      this.tabPageStatus.UseVisualStyleBackColor = true;
      // 
      // groupBoxStatus
      // 
      this.groupBoxStatus.Controls.Add(this.textBoxTimeModeChanged);
      this.groupBoxStatus.Controls.Add(this.labelModeChangeMethodTime);
      this.groupBoxStatus.Controls.Add(this.labelModeChangedMethod);
      this.groupBoxStatus.Controls.Add(this.textBoxModeChangedMethodStatus);
      this.groupBoxStatus.Controls.Add(this.labelViolatingCause);
      this.groupBoxStatus.Controls.Add(this.textBoxViolatingCause);
      this.groupBoxStatus.Controls.Add(this.textBoxReady);
      this.groupBoxStatus.Controls.Add(this.textBoxViolated);
      this.groupBoxStatus.Controls.Add(this.textBoxMode);
      this.groupBoxStatus.Controls.Add(this.labelReadyState);
      this.groupBoxStatus.Controls.Add(this.labelModeStatus);
      this.groupBoxStatus.Controls.Add(this.labelViolatedState);
      this.groupBoxStatus.ExtValue = 0;
      resources.ApplyResources(this.groupBoxStatus, "groupBoxStatus");
      this.groupBoxStatus.Name = "groupBoxStatus";
      this.IntrusionZoneHelpProvider.SetShowHelp(this.groupBoxStatus, ((bool)(resources.GetObject("groupBoxStatus.ShowHelp"))));
      this.groupBoxStatus.TabStop = false;
      // 
      // textBoxTimeModeChanged
      // 
      this.textBoxTimeModeChanged.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.IntrusionZoneBindingSource, "ModeChangedMethodOccuredTime", true));
      resources.ApplyResources(this.textBoxTimeModeChanged, "textBoxTimeModeChanged");
      this.textBoxTimeModeChanged.Name = "textBoxTimeModeChanged";
      this.textBoxTimeModeChanged.ReadOnly = true;
      // 
      // labelModeChangeMethodTime
      // 
      resources.ApplyResources(this.labelModeChangeMethodTime, "labelModeChangeMethodTime");
      this.labelModeChangeMethodTime.Name = "labelModeChangeMethodTime";
      this.IntrusionZoneHelpProvider.SetShowHelp(this.labelModeChangeMethodTime, ((bool)(resources.GetObject("labelModeChangeMethodTime.ShowHelp"))));
      // 
      // labelModeChangedMethod
      // 
      resources.ApplyResources(this.labelModeChangedMethod, "labelModeChangedMethod");
      this.labelModeChangedMethod.Name = "labelModeChangedMethod";
      this.IntrusionZoneHelpProvider.SetShowHelp(this.labelModeChangedMethod, ((bool)(resources.GetObject("labelModeChangedMethod.ShowHelp"))));
      // 
      // textBoxModeChangedMethodStatus
      // 
      this.textBoxModeChangedMethodStatus.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.IntrusionZoneBindingSource, "ModeChangedMethod", true));
      resources.ApplyResources(this.textBoxModeChangedMethodStatus, "textBoxModeChangedMethodStatus");
      this.textBoxModeChangedMethodStatus.Name = "textBoxModeChangedMethodStatus";
      this.textBoxModeChangedMethodStatus.ReadOnly = true;
      this.IntrusionZoneHelpProvider.SetShowHelp(this.textBoxModeChangedMethodStatus, ((bool)(resources.GetObject("textBoxModeChangedMethodStatus.ShowHelp"))));
      // 
      // labelViolatingCause
      // 
      resources.ApplyResources(this.labelViolatingCause, "labelViolatingCause");
      this.labelViolatingCause.Name = "labelViolatingCause";
      this.IntrusionZoneHelpProvider.SetShowHelp(this.labelViolatingCause, ((bool)(resources.GetObject("labelViolatingCause.ShowHelp"))));
      // 
      // textBoxViolatingCause
      // 
      this.textBoxViolatingCause.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.IntrusionZoneBindingSource, "FirstViolatingCauseStatus", true));
      resources.ApplyResources(this.textBoxViolatingCause, "textBoxViolatingCause");
      this.textBoxViolatingCause.Name = "textBoxViolatingCause";
      this.textBoxViolatingCause.ReadOnly = true;
      this.IntrusionZoneHelpProvider.SetShowHelp(this.textBoxViolatingCause, ((bool)(resources.GetObject("textBoxViolatingCause.ShowHelp"))));
      // 
      // textBoxReady
      // 
      this.textBoxReady.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.IntrusionZoneBindingSource, "ReadyToArmStatus", true));
      resources.ApplyResources(this.textBoxReady, "textBoxReady");
      this.textBoxReady.Name = "textBoxReady";
      this.textBoxReady.ReadOnly = true;
      this.IntrusionZoneHelpProvider.SetShowHelp(this.textBoxReady, ((bool)(resources.GetObject("textBoxReady.ShowHelp"))));
      // 
      // textBoxViolated
      // 
      this.textBoxViolated.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.IntrusionZoneBindingSource, "ViolationStateStatus", true));
      resources.ApplyResources(this.textBoxViolated, "textBoxViolated");
      this.textBoxViolated.Name = "textBoxViolated";
      this.textBoxViolated.ReadOnly = true;
      this.IntrusionZoneHelpProvider.SetShowHelp(this.textBoxViolated, ((bool)(resources.GetObject("textBoxViolated.ShowHelp"))));
      // 
      // textBoxMode
      // 
      this.textBoxMode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.IntrusionZoneBindingSource, "ModeStatus", true));
      resources.ApplyResources(this.textBoxMode, "textBoxMode");
      this.textBoxMode.Name = "textBoxMode";
      this.textBoxMode.ReadOnly = true;
      this.IntrusionZoneHelpProvider.SetShowHelp(this.textBoxMode, ((bool)(resources.GetObject("textBoxMode.ShowHelp"))));
      // 
      // labelReadyState
      // 
      resources.ApplyResources(this.labelReadyState, "labelReadyState");
      this.labelReadyState.Name = "labelReadyState";
      this.IntrusionZoneHelpProvider.SetShowHelp(this.labelReadyState, ((bool)(resources.GetObject("labelReadyState.ShowHelp"))));
      // 
      // labelModeStatus
      // 
      resources.ApplyResources(this.labelModeStatus, "labelModeStatus");
      this.labelModeStatus.Name = "labelModeStatus";
      this.IntrusionZoneHelpProvider.SetShowHelp(this.labelModeStatus, ((bool)(resources.GetObject("labelModeStatus.ShowHelp"))));
      // 
      // labelViolatedState
      // 
      resources.ApplyResources(this.labelViolatedState, "labelViolatedState");
      this.labelViolatedState.Name = "labelViolatedState";
      this.IntrusionZoneHelpProvider.SetShowHelp(this.labelViolatedState, ((bool)(resources.GetObject("labelViolatedState.ShowHelp"))));
      // 
      // columnDoorOutGrid
      // 
      this.columnDoorOutGrid.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.columnDoorOutGrid.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.SelectionControl;
      this.columnDoorOutGrid.EnableGroupButton = true;
      this.columnDoorOutGrid.EnableNewButton = false;
      this.columnDoorOutGrid.Frozen = true;
      this.columnDoorOutGrid.GlobalOnlyOverride = false;
      resources.ApplyResources(this.columnDoorOutGrid, "columnDoorOutGrid");
      this.columnDoorOutGrid.IsTemplate = false;
      this.columnDoorOutGrid.LocalOnly = false;
      this.columnDoorOutGrid.Name = "columnDoorOutGrid";
      this.columnDoorOutGrid.NoFilter = false;
      this.columnDoorOutGrid.ObjectType = null;
      this.columnDoorOutGrid.ReadOnly = true;
      this.columnDoorOutGrid.SelectionColumns = null;
      this.columnDoorOutGrid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
      this.columnDoorOutGrid.WhereArgs = null;
      this.columnDoorOutGrid.WhereClause = "";
      // 
      // this
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tabControlIntrusionZone);
      this.Name = "iStarIntrusionZoneEditControl";
      this.IntrusionZoneHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
      ((System.ComponentModel.ISupportInitialize)(this.IntrusionZoneErrorProvider)).EndInit();
      this.tabControlIntrusionZone.ResumeLayout(false);
      this.tabPageGeneral.ResumeLayout(false);
      this.groupBoxOut.ResumeLayout(false);
      this.groupBoxOut.PerformLayout();
      this.toolStripOut.ResumeLayout(false);
      this.toolStripOut.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewExitDoors)).EndInit();
      this.groupBoxIn.ResumeLayout(false);
      this.groupBoxIn.PerformLayout();
      this.toolStripIn.ResumeLayout(false);
      this.toolStripIn.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEntranceDoors)).EndInit();
      this.groupBoxIZType.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.IntrusionZoneBindingSource)).EndInit();
      this.tabPageInputs.ResumeLayout(false);
      this.groupBoxMonitoredInputs.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMonitoredInputs)).EndInit();
      this.groupBoxControlledInputs.ResumeLayout(false);
      this.groupBoxControlledInputs.PerformLayout();
      this.toolStripInputs.ResumeLayout(false);
      this.toolStripInputs.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewInputs)).EndInit();
      this.tabPageArmDisarm.ResumeLayout(false);
      this.groupBoxArming.ResumeLayout(false);
      this.groupBoxDisarmMode.ResumeLayout(false);
      this.tabPageTriggers.ResumeLayout(false);
      this.tabPageGroups.ResumeLayout(false);
      this.tabPageStatus.ResumeLayout(false);
      this.groupBoxStatus.ResumeLayout(false);
      this.groupBoxStatus.PerformLayout();
      this.ResumeLayout(false);
    }

    #region Private Fields

    /// <summary>
    /// ContainerControl is this control, so error icons appear next to fields anywhere on the tab
    /// pages.
    /// </summary>
    /// <summary>
    /// The tabs are added in the order General, Inputs, Arm/Disarm, Triggers, Groups, Status, and
    /// SelectedIndex 0 opens on General.
    /// </summary>
    /// <summary>
    /// Bound to ControllerObjectKey. Its AcceptHandler runs when the user accepts a controller
    /// choice, unlike the personnel group selectors, which have no handler.
    /// </summary>
    /// <summary>
    /// New rows come only from the toolstrip buttons. Unlike the exit grid, this grid does not turn
    /// off user row deletion.
    /// </summary>
    /// <summary>
    /// The user cannot add or delete rows directly in this grid. Rows change only through the Add
    /// and Remove buttons on toolStripOut.
    /// </summary>
    /// <summary>
    /// This is a time-period picker that returns "hh:mm:ss". Its NullDate of 1 Jan 1970 00:00:00
    /// stands for an empty delay.
    /// </summary>
    /// <summary>
    /// This is a drop-down list bound through Text to IntrusionZoneArmMethod, so the item text must
    /// match the property's values. SelectedIndexChanged is also handled.
    /// </summary>
    /// <summary>
    /// Configured the same way as the arming delay picker, so any change to the return format
    /// should be made to both.
    /// </summary>
    /// <summary>
    /// Bound through Text to IntrusionZoneDisarmMethod, with the same rule as the arm method list.
    /// </summary>
    /// <summary>
    /// The Enter handler runs each time this page gains focus, not only the first time.
    /// </summary>
    /// <summary>
    /// Every binding names a property of iStarIntrusionZone as a string, so renaming that property
    /// breaks the binding without any compiler error.
    /// </summary>
    /// <summary>
    /// This column is frozen and not auto-sized, so it stays in view while the Fill-sized columns
    /// to its right scroll.
    /// </summary>
    /// <summary>
    /// Display names in every grid are capped at 16 characters by MaxInputLength.
    /// </summary>
    #endregion
  }
}
