/*
 * Builds the visit editor's controls: a tab control with six pages (General, Instructions,
 * Clearances, Documents, Status, udfTab) holding grids, toolbars and editors. The date pickers,
 * site selector, checkbox, ID box and instruction boxes all bind through one binding source typed
 * to Visit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ResourceUtility;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.Actions;
using Microsoft.Win32;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.Actions;
using System.Drawing;

namespace LanneDex.NextGen.Client.ClientComponents.VisitorManagement
{
    /// <summary>
    /// VisitEditControl is used to add new Visits to the system and to edit existing ones. Visits hold information about the site being visted, a specific time frame of the visit, the hosts that are being visted and the visitors visiting.
    /// </summary>
    public partial class VisitEditControl : UserControl, IClientComponentControlEvents, IClientComponentControlBuilder
    {
        /// <summary>
        /// Layout is suspended and grid initialization begun before any property is set, and
        /// resumed only after every child is added, so layout runs once.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VisitEditControl));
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
            this._visitToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.dateTimePickerVisitStart = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
            this.visitBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dateTimePickerVisitEnd = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
            this.selectionControlVisitSite = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.checkBoxAutoGenerateName = new System.Windows.Forms.CheckBox();
            this.richTextBoxInstructions = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RichTextBox();
            this.richTextBoxHostInstructions = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RichTextBox();
            this._visitErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._visitHelpProvider = new System.Windows.Forms.HelpProvider();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.groupBoxHosts = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.dgvHosts = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.HostFirstName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HostLastName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HostNotify = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.contextMenuStripHosts = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editHostToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripHosts = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonFindHost = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRemoveHost = new System.Windows.Forms.ToolStripButton();
            this.groupBoxVisitors = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.dgvVisitors = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.FirstName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Email = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NumberVisits = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastVisited = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VisitorCheckedIn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.contextMenuStripVisitors = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assignTemporaryCredentialToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripVisitors = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonFindVisitor = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButtonNewVisitor = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripButtonRemoveVisitor = new System.Windows.Forms.ToolStripButton();
            this.groupBoxVisit = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.textBoxVisitID = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelVisitID = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelVisitSite = new System.Windows.Forms.Label();
            this.groupBoxVisitorStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.dgvStatusVisitors = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.StatusVisitorName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StatusCheckInTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StatusCheckOutTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StatusBadgeStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CheckedIn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.contextMenuStripStatusVisitors = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editToolStripMenuItemStatusVisitors = new System.Windows.Forms.ToolStripMenuItem();
            this.assignTemporaryCredentialToolStripMenuItemStatusVisitors = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripVisitorsStatus = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonStatusVisitorCheckIn = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonVisitorStatusCheckOut = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonStatusPrintLabel = new System.Windows.Forms.ToolStripButton();
            this.visitTabControl = new System.Windows.Forms.TabControl();
            this.tabPageInstructions = new System.Windows.Forms.TabPage();
            this.groupBox1 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.labelVisitorInstructions = new System.Windows.Forms.Label();
            this.tabPageClearances = new System.Windows.Forms.TabPage();
            this.groupBoxClearances = new System.Windows.Forms.GroupBox();
            this.dgvClearances = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.ClearanceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClearancePartition = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClearDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OnMAS = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.toolStripClearance = new System.Windows.Forms.ToolStrip();
            this.BtnAddClearance = new System.Windows.Forms.ToolStripButton();
            this.BtnRemoveClearance = new System.Windows.Forms.ToolStripButton();
            this.btnCheckMAS = new System.Windows.Forms.ToolStripButton();
            this.tabPageDocuments = new System.Windows.Forms.TabPage();
            this.groupBoxDocuments = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.documentListControl = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DocumentListControl();
            this.tabPageStatus = new System.Windows.Forms.TabPage();
            this.labelVisitStatus = new System.Windows.Forms.Label();
            this.udfTab = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tableUdfEditors = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TableLayoutControl();
            ((System.ComponentModel.ISupportInitialize)(this.visitBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._visitErrorProvider)).BeginInit();
            this.tabPageGeneral.SuspendLayout();
            this.groupBoxHosts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHosts)).BeginInit();
            this.contextMenuStripHosts.SuspendLayout();
            this.toolStripHosts.SuspendLayout();
            this.groupBoxVisitors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVisitors)).BeginInit();
            this.contextMenuStripVisitors.SuspendLayout();
            this.toolStripVisitors.SuspendLayout();
            this.groupBoxVisit.SuspendLayout();
            this.groupBoxVisitorStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStatusVisitors)).BeginInit();
            this.contextMenuStripStatusVisitors.SuspendLayout();
            this.toolStripVisitorsStatus.SuspendLayout();
            this.visitTabControl.SuspendLayout();
            this.tabPageInstructions.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPageClearances.SuspendLayout();
            this.groupBoxClearances.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvClearances)).BeginInit();
            this.toolStripClearance.SuspendLayout();
            this.tabPageDocuments.SuspendLayout();
            this.groupBoxDocuments.SuspendLayout();
            this.tabPageStatus.SuspendLayout();
            this.udfTab.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dateTimePickerVisitStart
            // 
            resources.ApplyResources(this.dateTimePickerVisitStart, "dateTimePickerVisitStart");
            this.dateTimePickerVisitStart.Checked = false;
            this.dateTimePickerVisitStart.CustomFormatNonNullDate = null;
            this.dateTimePickerVisitStart.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.visitBindingSource, "VisitStart", true));
            this.dateTimePickerVisitStart.DateTimePickerControlType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.Date;
            this.dateTimePickerVisitStart.EditingControlDataGridView = null;
            this.dateTimePickerVisitStart.EditingControlRowIndex = 0;
            this.dateTimePickerVisitStart.EditingControlValueChanged = false;
            this.dateTimePickerVisitStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerVisitStart.Name = "dateTimePickerVisitStart";
            this.dateTimePickerVisitStart.NullDate = new System.DateTime(0);
            this.dateTimePickerVisitStart.ReturnFormat = "dddd, MMMM dd, yyyy HH:mm";
            this._visitHelpProvider.SetShowHelp(this.dateTimePickerVisitStart, ((bool)(resources.GetObject("dateTimePickerVisitStart.ShowHelp"))));
            this._visitToolTip.SetToolTip(this.dateTimePickerVisitStart, resources.GetString("dateTimePickerVisitStart.ToolTip"));
            this.dateTimePickerVisitStart.Value = new System.DateTime(2005, 11, 30, 0, 0, 0, 0);
            // 
            // visitBindingSource
            // 
            this.visitBindingSource.DataSource = typeof(LanneDex.NextGen.Common.SecurityObjects.Visit);
            // 
            // dateTimePickerVisitEnd
            // 
            resources.ApplyResources(this.dateTimePickerVisitEnd, "dateTimePickerVisitEnd");
            this.dateTimePickerVisitEnd.Checked = false;
            this.dateTimePickerVisitEnd.CustomFormatNonNullDate = null;
            this.dateTimePickerVisitEnd.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.visitBindingSource, "VisitEnd", true));
            this.dateTimePickerVisitEnd.DateTimePickerControlType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.Date;
            this.dateTimePickerVisitEnd.EditingControlDataGridView = null;
            this.dateTimePickerVisitEnd.EditingControlRowIndex = 0;
            this.dateTimePickerVisitEnd.EditingControlValueChanged = false;
            this.dateTimePickerVisitEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerVisitEnd.Name = "dateTimePickerVisitEnd";
            this.dateTimePickerVisitEnd.NullDate = new System.DateTime(0);
            this.dateTimePickerVisitEnd.ReturnFormat = "dddd, MMMM dd, yyyy HH:mm";
            this._visitHelpProvider.SetShowHelp(this.dateTimePickerVisitEnd, ((bool)(resources.GetObject("dateTimePickerVisitEnd.ShowHelp"))));
            this._visitToolTip.SetToolTip(this.dateTimePickerVisitEnd, resources.GetString("dateTimePickerVisitEnd.ToolTip"));
            this.dateTimePickerVisitEnd.Value = new System.DateTime(2005, 11, 30, 0, 0, 0, 0);
            // 
            // selectionControlVisitSite
            // 
            resources.ApplyResources(this.selectionControlVisitSite, "selectionControlVisitSite");
            this.selectionControlVisitSite.ClientComp = null;
            this.selectionControlVisitSite.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.visitBindingSource, "VisitSiteKey", true));
            this.selectionControlVisitSite.DisableNewOption = false;
            this.selectionControlVisitSite.EnableGroupToolbar = true;
            this.selectionControlVisitSite.EnableNewButton = true;
            this.selectionControlVisitSite.EnableObjectsButton = false;
            this.selectionControlVisitSite.GlobalOnlyOverride = false;
            this.selectionControlVisitSite.GroupsEnabled = false;
            this.selectionControlVisitSite.GroupWhereClause = null;
            this.selectionControlVisitSite.Info = null;
            this.selectionControlVisitSite.Name = "selectionControlVisitSite";
            this.selectionControlVisitSite.ObjectCountThreshold = 2500;
            this.selectionControlVisitSite.ObjectsEnabled = true;
            this.selectionControlVisitSite.ObjectTypeText = "LanneDex.NextGen.Common.SecurityObjects.VisitSite";
            this.selectionControlVisitSite.ReadOnly = false;
            this.selectionControlVisitSite.SelectionColumns = null;
            this._visitHelpProvider.SetShowHelp(this.selectionControlVisitSite, ((bool)(resources.GetObject("selectionControlVisitSite.ShowHelp"))));
            this.selectionControlVisitSite.StaticDisplayList = null;
            this._visitToolTip.SetToolTip(this.selectionControlVisitSite, resources.GetString("selectionControlVisitSite.ToolTip"));
            this.selectionControlVisitSite.ValidPropertyList = new string[0];
            // 
            // checkBoxAutoGenerateName
            // 
            resources.ApplyResources(this.checkBoxAutoGenerateName, "checkBoxAutoGenerateName");
            this.checkBoxAutoGenerateName.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.visitBindingSource, "IsNameAutoGenerated", true));
            this.checkBoxAutoGenerateName.Name = "checkBoxAutoGenerateName";
            this._visitToolTip.SetToolTip(this.checkBoxAutoGenerateName, resources.GetString("checkBoxAutoGenerateName.ToolTip"));
            this.checkBoxAutoGenerateName.UseVisualStyleBackColor = true;
            // 
            // richTextBoxInstructions
            // 
            resources.ApplyResources(this.richTextBoxInstructions, "richTextBoxInstructions");
            this.richTextBoxInstructions.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.visitBindingSource, "Instructions", true));
            this.richTextBoxInstructions.Name = "richTextBoxInstructions";
            this._visitHelpProvider.SetShowHelp(this.richTextBoxInstructions, ((bool)(resources.GetObject("richTextBoxInstructions.ShowHelp"))));
            this._visitToolTip.SetToolTip(this.richTextBoxInstructions, resources.GetString("richTextBoxInstructions.ToolTip"));
            // 
            // richTextBoxHostInstructions
            // 
            resources.ApplyResources(this.richTextBoxHostInstructions, "richTextBoxHostInstructions");
            this.richTextBoxHostInstructions.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.visitBindingSource, "HostInstructions", true));
            this.richTextBoxHostInstructions.Name = "richTextBoxHostInstructions";
            this._visitToolTip.SetToolTip(this.richTextBoxHostInstructions, resources.GetString("richTextBoxHostInstructions.ToolTip"));
            // 
            // _visitErrorProvider
            // 
            this._visitErrorProvider.ContainerControl = this;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.groupBoxHosts);
            this.tabPageGeneral.Controls.Add(this.groupBoxVisitors);
            this.tabPageGeneral.Controls.Add(this.groupBoxVisit);
            resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
            this.tabPageGeneral.Name = "tabPageGeneral";
            this._visitHelpProvider.SetShowHelp(this.tabPageGeneral, ((bool)(resources.GetObject("tabPageGeneral.ShowHelp"))));
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBoxHosts
            // 
            resources.ApplyResources(this.groupBoxHosts, "groupBoxHosts");
            this.groupBoxHosts.Controls.Add(this.dgvHosts);
            this.groupBoxHosts.Controls.Add(this.toolStripHosts);
            this.groupBoxHosts.ExtValue = 0;
            this.groupBoxHosts.Name = "groupBoxHosts";
            this._visitHelpProvider.SetShowHelp(this.groupBoxHosts, ((bool)(resources.GetObject("groupBoxHosts.ShowHelp"))));
            this.groupBoxHosts.TabStop = false;
            // 
            // dgvHosts
            // 
            this.dgvHosts.AllowUserToAddRows = false;
            this.dgvHosts.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dgvHosts, "dgvHosts");
            this.dgvHosts.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvHosts.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvHosts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvHosts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.HostFirstName,
            this.HostLastName,
            this.HostNotify});
            this.dgvHosts.ContextMenuStrip = this.contextMenuStripHosts;
            this.dgvHosts.ControlChanged = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvHosts.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvHosts.MultiSelect = false;
            this.dgvHosts.Name = "dgvHosts";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvHosts.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvHosts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._visitHelpProvider.SetShowHelp(this.dgvHosts, ((bool)(resources.GetObject("dgvHosts.ShowHelp"))));
            // 
            // HostFirstName
            // 
            resources.ApplyResources(this.HostFirstName, "HostFirstName");
            this.HostFirstName.Name = "HostFirstName";
            this.HostFirstName.ReadOnly = true;
            this.HostFirstName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // HostLastName
            // 
            resources.ApplyResources(this.HostLastName, "HostLastName");
            this.HostLastName.Name = "HostLastName";
            this.HostLastName.ReadOnly = true;
            this.HostLastName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // HostNotify
            // 
            resources.ApplyResources(this.HostNotify, "HostNotify");
            this.HostNotify.Name = "HostNotify";
            this.HostNotify.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // contextMenuStripHosts
            // 
            this.contextMenuStripHosts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editHostToolStripMenuItem});
            this.contextMenuStripHosts.Name = "contextMenuStripHosts";
            resources.ApplyResources(this.contextMenuStripHosts, "contextMenuStripHosts");
            this.contextMenuStripHosts.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripHosts_Opening);
            // 
            // editHostToolStripMenuItem
            // 
            this.editHostToolStripMenuItem.Name = "editHostToolStripMenuItem";
            resources.ApplyResources(this.editHostToolStripMenuItem, "editHostToolStripMenuItem");
            // 
            // toolStripHosts
            // 
            this.toolStripHosts.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripHosts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonFindHost,
            this.toolStripButtonRemoveHost});
            resources.ApplyResources(this.toolStripHosts, "toolStripHosts");
            this.toolStripHosts.Name = "toolStripHosts";
            this._visitHelpProvider.SetShowHelp(this.toolStripHosts, ((bool)(resources.GetObject("toolStripHosts.ShowHelp"))));
            this.toolStripHosts.TabStop = true;
            // 
            // toolStripButtonFindHost
            // 
            resources.ApplyResources(this.toolStripButtonFindHost, "toolStripButtonFindHost");
            this.toolStripButtonFindHost.Name = "toolStripButtonFindHost";
            this.toolStripButtonFindHost.Click += new System.EventHandler(this.toolStripButtonFindHost_Click);
            // 
            // toolStripButtonRemoveHost
            // 
            this.toolStripButtonRemoveHost.Image = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Remove;
            resources.ApplyResources(this.toolStripButtonRemoveHost, "toolStripButtonRemoveHost");
            this.toolStripButtonRemoveHost.Name = "toolStripButtonRemoveHost";
            this.toolStripButtonRemoveHost.Click += new System.EventHandler(this.toolStripButtonRemoveHost_Click);
            // 
            // groupBoxVisitors
            // 
            resources.ApplyResources(this.groupBoxVisitors, "groupBoxVisitors");
            this.groupBoxVisitors.Controls.Add(this.dgvVisitors);
            this.groupBoxVisitors.Controls.Add(this.toolStripVisitors);
            this.groupBoxVisitors.ExtValue = 0;
            this.groupBoxVisitors.Name = "groupBoxVisitors";
            this._visitHelpProvider.SetShowHelp(this.groupBoxVisitors, ((bool)(resources.GetObject("groupBoxVisitors.ShowHelp"))));
            this.groupBoxVisitors.TabStop = false;
            // 
            // dgvVisitors
            // 
            this.dgvVisitors.AllowUserToAddRows = false;
            this.dgvVisitors.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dgvVisitors, "dgvVisitors");
            this.dgvVisitors.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvVisitors.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvVisitors.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvVisitors.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FirstName,
            this.LastName,
            this.Email,
            this.NumberVisits,
            this.LastVisited,
            this.VisitorCheckedIn});
            this.dgvVisitors.ContextMenuStrip = this.contextMenuStripVisitors;
            this.dgvVisitors.ControlChanged = true;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvVisitors.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvVisitors.MultiSelect = false;
            this.dgvVisitors.Name = "dgvVisitors";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvVisitors.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvVisitors.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._visitHelpProvider.SetShowHelp(this.dgvVisitors, ((bool)(resources.GetObject("dgvVisitors.ShowHelp"))));
            // 
            // FirstName
            // 
            resources.ApplyResources(this.FirstName, "FirstName");
            this.FirstName.Name = "FirstName";
            this.FirstName.ReadOnly = true;
            this.FirstName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // LastName
            // 
            resources.ApplyResources(this.LastName, "LastName");
            this.LastName.Name = "LastName";
            this.LastName.ReadOnly = true;
            this.LastName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Email
            // 
            resources.ApplyResources(this.Email, "Email");
            this.Email.Name = "Email";
            this.Email.ReadOnly = true;
            this.Email.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Email.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // NumberVisits
            // 
            resources.ApplyResources(this.NumberVisits, "NumberVisits");
            this.NumberVisits.Name = "NumberVisits";
            this.NumberVisits.ReadOnly = true;
            this.NumberVisits.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.NumberVisits.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // LastVisited
            // 
            resources.ApplyResources(this.LastVisited, "LastVisited");
            this.LastVisited.Name = "LastVisited";
            this.LastVisited.ReadOnly = true;
            // 
            // VisitorCheckedIn
            // 
            resources.ApplyResources(this.VisitorCheckedIn, "VisitorCheckedIn");
            this.VisitorCheckedIn.Name = "VisitorCheckedIn";
            // 
            // contextMenuStripVisitors
            // 
            this.contextMenuStripVisitors.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editToolStripMenuItem,
            this.assignTemporaryCredentialToolStripMenuItem});
            this.contextMenuStripVisitors.Name = "contextMenuStripVisitors";
            resources.ApplyResources(this.contextMenuStripVisitors, "contextMenuStripVisitors");
            this.contextMenuStripVisitors.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripVisitors_Opening);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            resources.ApplyResources(this.editToolStripMenuItem, "editToolStripMenuItem");
            // 
            // assignTemporaryCredentialToolStripMenuItem
            // 
            this.assignTemporaryCredentialToolStripMenuItem.Name = "assignTemporaryCredentialToolStripMenuItem";
            resources.ApplyResources(this.assignTemporaryCredentialToolStripMenuItem, "assignTemporaryCredentialToolStripMenuItem");
            // 
            // toolStripVisitors
            // 
            this.toolStripVisitors.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripVisitors.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonFindVisitor,
            this.toolStripSplitButtonNewVisitor,
            this.toolStripButtonRemoveVisitor});
            resources.ApplyResources(this.toolStripVisitors, "toolStripVisitors");
            this.toolStripVisitors.Name = "toolStripVisitors";
            this._visitHelpProvider.SetShowHelp(this.toolStripVisitors, ((bool)(resources.GetObject("toolStripVisitors.ShowHelp"))));
            this.toolStripVisitors.TabStop = true;
            // 
            // toolStripButtonFindVisitor
            // 
            resources.ApplyResources(this.toolStripButtonFindVisitor, "toolStripButtonFindVisitor");
            this.toolStripButtonFindVisitor.Name = "toolStripButtonFindVisitor";
            this.toolStripButtonFindVisitor.Click += new System.EventHandler(this.toolStripButtonFindVisitor_Click);
            // 
            // toolStripSplitButtonNewVisitor
            // 
            this.toolStripSplitButtonNewVisitor.Image = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Add;
            resources.ApplyResources(this.toolStripSplitButtonNewVisitor, "toolStripSplitButtonNewVisitor");
            this.toolStripSplitButtonNewVisitor.Name = "toolStripSplitButtonNewVisitor";
            this.toolStripSplitButtonNewVisitor.ButtonClick += new System.EventHandler(this.toolStripSplitButtonNewVisitor_ButtonClick);
            this.toolStripSplitButtonNewVisitor.DropDownOpening += new System.EventHandler(this.toolStripSplitButtonNewVisitor_DropDownOpening);
            // 
            // toolStripButtonRemoveVisitor
            // 
            this.toolStripButtonRemoveVisitor.Image = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Remove;
            resources.ApplyResources(this.toolStripButtonRemoveVisitor, "toolStripButtonRemoveVisitor");
            this.toolStripButtonRemoveVisitor.Name = "toolStripButtonRemoveVisitor";
            this.toolStripButtonRemoveVisitor.Click += new System.EventHandler(this.toolStripButtonRemoveVisitor_Click);
            // 
            // groupBoxVisit
            // 
            resources.ApplyResources(this.groupBoxVisit, "groupBoxVisit");
            this.groupBoxVisit.Controls.Add(this.textBoxVisitID);
            this.groupBoxVisit.Controls.Add(this.labelVisitID);
            this.groupBoxVisit.Controls.Add(this.label2);
            this.groupBoxVisit.Controls.Add(this.label1);
            this.groupBoxVisit.Controls.Add(this.dateTimePickerVisitEnd);
            this.groupBoxVisit.Controls.Add(this.selectionControlVisitSite);
            this.groupBoxVisit.Controls.Add(this.dateTimePickerVisitStart);
            this.groupBoxVisit.Controls.Add(this.checkBoxAutoGenerateName);
            this.groupBoxVisit.Controls.Add(this.labelVisitSite);
            this.groupBoxVisit.ExtValue = 0;
            this.groupBoxVisit.Name = "groupBoxVisit";
            this._visitHelpProvider.SetShowHelp(this.groupBoxVisit, ((bool)(resources.GetObject("groupBoxVisit.ShowHelp"))));
            this.groupBoxVisit.TabStop = false;
            // 
            // textBoxVisitID
            // 
            resources.ApplyResources(this.textBoxVisitID, "textBoxVisitID");
            this.textBoxVisitID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.visitBindingSource, "VisitID", true));
            this.textBoxVisitID.Name = "textBoxVisitID";
            this.textBoxVisitID.ReadOnly = true;
            // 
            // labelVisitID
            // 
            resources.ApplyResources(this.labelVisitID, "labelVisitID");
            this.labelVisitID.Name = "labelVisitID";
            this._visitHelpProvider.SetShowHelp(this.labelVisitID, ((bool)(resources.GetObject("labelVisitID.ShowHelp"))));
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this._visitHelpProvider.SetShowHelp(this.label2, ((bool)(resources.GetObject("label2.ShowHelp"))));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this._visitHelpProvider.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            // 
            // labelVisitSite
            // 
            resources.ApplyResources(this.labelVisitSite, "labelVisitSite");
            this.labelVisitSite.Name = "labelVisitSite";
            // 
            // groupBoxVisitorStatus
            // 
            resources.ApplyResources(this.groupBoxVisitorStatus, "groupBoxVisitorStatus");
            this.groupBoxVisitorStatus.Controls.Add(this.dgvStatusVisitors);
            this.groupBoxVisitorStatus.Controls.Add(this.toolStripVisitorsStatus);
            this.groupBoxVisitorStatus.ExtValue = 0;
            this.groupBoxVisitorStatus.Name = "groupBoxVisitorStatus";
            this._visitHelpProvider.SetShowHelp(this.groupBoxVisitorStatus, ((bool)(resources.GetObject("groupBoxVisitorStatus.ShowHelp"))));
            this.groupBoxVisitorStatus.TabStop = false;
            // 
            // dgvStatusVisitors
            // 
            this.dgvStatusVisitors.AllowUserToAddRows = false;
            this.dgvStatusVisitors.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dgvStatusVisitors, "dgvStatusVisitors");
            this.dgvStatusVisitors.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvStatusVisitors.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvStatusVisitors.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvStatusVisitors.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.StatusVisitorName,
            this.StatusCheckInTime,
            this.StatusCheckOutTime,
            this.StatusBadgeStatus,
            this.CheckedIn});
            this.dgvStatusVisitors.ContextMenuStrip = this.contextMenuStripStatusVisitors;
            this.dgvStatusVisitors.ControlChanged = true;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvStatusVisitors.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgvStatusVisitors.MultiSelect = false;
            this.dgvStatusVisitors.Name = "dgvStatusVisitors";
            this.dgvStatusVisitors.ReadOnly = true;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvStatusVisitors.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dgvStatusVisitors.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._visitHelpProvider.SetShowHelp(this.dgvStatusVisitors, ((bool)(resources.GetObject("dgvStatusVisitors.ShowHelp"))));
            // 
            // StatusVisitorName
            // 
            resources.ApplyResources(this.StatusVisitorName, "StatusVisitorName");
            this.StatusVisitorName.Name = "StatusVisitorName";
            this.StatusVisitorName.ReadOnly = true;
            this.StatusVisitorName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // StatusCheckInTime
            // 
            resources.ApplyResources(this.StatusCheckInTime, "StatusCheckInTime");
            this.StatusCheckInTime.Name = "StatusCheckInTime";
            this.StatusCheckInTime.ReadOnly = true;
            this.StatusCheckInTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // StatusCheckOutTime
            // 
            resources.ApplyResources(this.StatusCheckOutTime, "StatusCheckOutTime");
            this.StatusCheckOutTime.Name = "StatusCheckOutTime";
            this.StatusCheckOutTime.ReadOnly = true;
            this.StatusCheckOutTime.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.StatusCheckOutTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // StatusBadgeStatus
            // 
            resources.ApplyResources(this.StatusBadgeStatus, "StatusBadgeStatus");
            this.StatusBadgeStatus.Name = "StatusBadgeStatus";
            this.StatusBadgeStatus.ReadOnly = true;
            this.StatusBadgeStatus.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.StatusBadgeStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CheckedIn
            // 
            resources.ApplyResources(this.CheckedIn, "CheckedIn");
            this.CheckedIn.Name = "CheckedIn";
            this.CheckedIn.ReadOnly = true;
            // 
            // contextMenuStripStatusVisitors
            // 
            this.contextMenuStripStatusVisitors.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editToolStripMenuItemStatusVisitors,
            this.assignTemporaryCredentialToolStripMenuItemStatusVisitors});
            this.contextMenuStripStatusVisitors.Name = "contextMenuStripStatusVisitors";
            resources.ApplyResources(this.contextMenuStripStatusVisitors, "contextMenuStripStatusVisitors");
            this.contextMenuStripStatusVisitors.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripStatusVisitors_Opening);
            // 
            // editToolStripMenuItemStatusVisitors
            // 
            this.editToolStripMenuItemStatusVisitors.Name = "editToolStripMenuItemStatusVisitors";
            resources.ApplyResources(this.editToolStripMenuItemStatusVisitors, "editToolStripMenuItemStatusVisitors");
            // 
            // assignTemporaryCredentialToolStripMenuItemStatusVisitors
            // 
            this.assignTemporaryCredentialToolStripMenuItemStatusVisitors.Name = "assignTemporaryCredentialToolStripMenuItemStatusVisitors";
            resources.ApplyResources(this.assignTemporaryCredentialToolStripMenuItemStatusVisitors, "assignTemporaryCredentialToolStripMenuItemStatusVisitors");
            // 
            // toolStripVisitorsStatus
            // 
            this.toolStripVisitorsStatus.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripVisitorsStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonStatusVisitorCheckIn,
            this.toolStripButtonVisitorStatusCheckOut,
            this.toolStripButtonStatusPrintLabel});
            resources.ApplyResources(this.toolStripVisitorsStatus, "toolStripVisitorsStatus");
            this.toolStripVisitorsStatus.Name = "toolStripVisitorsStatus";
            this._visitHelpProvider.SetShowHelp(this.toolStripVisitorsStatus, ((bool)(resources.GetObject("toolStripVisitorsStatus.ShowHelp"))));
            // 
            // toolStripButtonStatusVisitorCheckIn
            // 
            this.toolStripButtonStatusVisitorCheckIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolStripButtonStatusVisitorCheckIn, "toolStripButtonStatusVisitorCheckIn");
            this.toolStripButtonStatusVisitorCheckIn.Name = "toolStripButtonStatusVisitorCheckIn";
            this.toolStripButtonStatusVisitorCheckIn.Click += new System.EventHandler(this.toolStripButtonStatusVisitorCheckIn_Click);
            // 
            // toolStripButtonVisitorStatusCheckOut
            // 
            this.toolStripButtonVisitorStatusCheckOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolStripButtonVisitorStatusCheckOut, "toolStripButtonVisitorStatusCheckOut");
            this.toolStripButtonVisitorStatusCheckOut.Name = "toolStripButtonVisitorStatusCheckOut";
            this.toolStripButtonVisitorStatusCheckOut.Click += new System.EventHandler(this.toolStripButtonStatusVisitorCheckOut_Click);
            // 
            // toolStripButtonStatusPrintLabel
            // 
            this.toolStripButtonStatusPrintLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolStripButtonStatusPrintLabel, "toolStripButtonStatusPrintLabel");
            this.toolStripButtonStatusPrintLabel.Name = "toolStripButtonStatusPrintLabel";
            this.toolStripButtonStatusPrintLabel.Click += new System.EventHandler(this.toolStripButtonStatusPrintLabel_Click);
            // 
            // visitTabControl
            // 
            this.visitTabControl.Controls.Add(this.tabPageGeneral);
            this.visitTabControl.Controls.Add(this.tabPageInstructions);
            this.visitTabControl.Controls.Add(this.tabPageClearances);
            this.visitTabControl.Controls.Add(this.tabPageDocuments);
            this.visitTabControl.Controls.Add(this.tabPageStatus);
            this.visitTabControl.Controls.Add(this.udfTab);
            resources.ApplyResources(this.visitTabControl, "visitTabControl");
            this.visitTabControl.Name = "visitTabControl";
            this.visitTabControl.SelectedIndex = 0;
            this._visitHelpProvider.SetShowHelp(this.visitTabControl, ((bool)(resources.GetObject("visitTabControl.ShowHelp"))));
            // 
            // tabPageInstructions
            // 
            this.tabPageInstructions.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.tabPageInstructions, "tabPageInstructions");
            this.tabPageInstructions.Name = "tabPageInstructions";
            this.tabPageInstructions.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.labelVisitorInstructions);
            this.groupBox1.Controls.Add(this.richTextBoxHostInstructions);
            this.groupBox1.Controls.Add(this.richTextBoxInstructions);
            this.groupBox1.ExtValue = 0;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // labelVisitorInstructions
            // 
            resources.ApplyResources(this.labelVisitorInstructions, "labelVisitorInstructions");
            this.labelVisitorInstructions.Name = "labelVisitorInstructions";
            // 
            // tabPageClearances
            // 
            this.tabPageClearances.Controls.Add(this.groupBoxClearances);
            resources.ApplyResources(this.tabPageClearances, "tabPageClearances");
            this.tabPageClearances.Name = "tabPageClearances";
            this._visitHelpProvider.SetShowHelp(this.tabPageClearances, ((bool)(resources.GetObject("tabPageClearances.ShowHelp"))));
            this.tabPageClearances.UseVisualStyleBackColor = true;
            // 
            // groupBoxClearances
            // 
            resources.ApplyResources(this.groupBoxClearances, "groupBoxClearances");
            this.groupBoxClearances.Controls.Add(this.dgvClearances);
            this.groupBoxClearances.Controls.Add(this.toolStripClearance);
            this.groupBoxClearances.Name = "groupBoxClearances";
            this._visitHelpProvider.SetShowHelp(this.groupBoxClearances, ((bool)(resources.GetObject("groupBoxClearances.ShowHelp"))));
            this.groupBoxClearances.TabStop = false;
            // 
            // dgvClearances
            // 
            this.dgvClearances.AllowUserToAddRows = false;
            this.dgvClearances.AllowUserToDeleteRows = false;
            this.dgvClearances.AllowUserToOrderColumns = true;
            resources.ApplyResources(this.dgvClearances, "dgvClearances");
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvClearances.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvClearances.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvClearances.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClearanceName,
            this.ClearancePartition,
            this.ClearDescription,
            this.OnMAS});
            this.dgvClearances.ControlChanged = true;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvClearances.DefaultCellStyle = dataGridViewCellStyle11;
            this.dgvClearances.EnableHeadersVisualStyles = false;
            this.dgvClearances.Name = "dgvClearances";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvClearances.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.dgvClearances.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._visitHelpProvider.SetShowHelp(this.dgvClearances, ((bool)(resources.GetObject("dgvClearances.ShowHelp"))));
            // 
            // ClearanceName
            // 
            this.ClearanceName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ClearanceName.FillWeight = 300F;
            resources.ApplyResources(this.ClearanceName, "ClearanceName");
            this.ClearanceName.Name = "ClearanceName";
            this.ClearanceName.ReadOnly = true;
            // 
            // ClearancePartition
            // 
            this.ClearancePartition.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.ClearancePartition, "ClearancePartition");
            this.ClearancePartition.Name = "ClearancePartition";
            this.ClearancePartition.ReadOnly = true;
            // 
            // ClearDescription
            // 
            this.ClearDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ClearDescription.FillWeight = 300F;
            resources.ApplyResources(this.ClearDescription, "ClearDescription");
            this.ClearDescription.Name = "ClearDescription";
            this.ClearDescription.ReadOnly = true;
            // 
            // OnMAS
            // 
            this.OnMAS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.OnMAS.FillWeight = 30F;
            resources.ApplyResources(this.OnMAS, "OnMAS");
            this.OnMAS.Name = "OnMAS";
            this.OnMAS.ReadOnly = true;
            this.OnMAS.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.OnMAS.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // toolStripClearance
            // 
            this.toolStripClearance.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripClearance.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BtnAddClearance,
            this.BtnRemoveClearance,
            this.btnCheckMAS});
            resources.ApplyResources(this.toolStripClearance, "toolStripClearance");
            this.toolStripClearance.Name = "toolStripClearance";
            this._visitHelpProvider.SetShowHelp(this.toolStripClearance, ((bool)(resources.GetObject("toolStripClearance.ShowHelp"))));
            // 
            // BtnAddClearance
            // 
            resources.ApplyResources(this.BtnAddClearance, "BtnAddClearance");
            this.BtnAddClearance.Name = "BtnAddClearance";
            this.BtnAddClearance.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.BtnAddClearance.Click += new System.EventHandler(this.BtnAddClearance_Click);
            // 
            // BtnRemoveClearance
            // 
            resources.ApplyResources(this.BtnRemoveClearance, "BtnRemoveClearance");
            this.BtnRemoveClearance.Name = "BtnRemoveClearance";
            this.BtnRemoveClearance.Click += new System.EventHandler(this.BtnRemoveClearance_Click);
            // 
            // btnCheckMAS
            // 
            resources.ApplyResources(this.btnCheckMAS, "btnCheckMAS");
            this.btnCheckMAS.Image = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.CHUIDValidate;
            this.btnCheckMAS.Name = "btnCheckMAS";
            // 
            // tabPageDocuments
            // 
            this.tabPageDocuments.Controls.Add(this.groupBoxDocuments);
            resources.ApplyResources(this.tabPageDocuments, "tabPageDocuments");
            this.tabPageDocuments.Name = "tabPageDocuments";
            this.tabPageDocuments.UseVisualStyleBackColor = true;
            // 
            // groupBoxDocuments
            // 
            resources.ApplyResources(this.groupBoxDocuments, "groupBoxDocuments");
            this.groupBoxDocuments.Controls.Add(this.documentListControl);
            this.groupBoxDocuments.ExtValue = 0;
            this.groupBoxDocuments.Name = "groupBoxDocuments";
            this._visitHelpProvider.SetShowHelp(this.groupBoxDocuments, ((bool)(resources.GetObject("groupBoxDocuments.ShowHelp"))));
            this.groupBoxDocuments.TabStop = false;
            // 
            // documentListControl
            // 
            this.documentListControl.DataObject = null;
            resources.ApplyResources(this.documentListControl, "documentListControl");
            this.documentListControl.MaxDocCount = 0;
            this.documentListControl.Name = "documentListControl";
            this.documentListControl.PrivateDocumentTypeName = "LanneDex.NextGen.Common.SecurityObjects.VisitDocument";
            this.documentListControl.SharedDocumentTypeName = null;
            // 
            // tabPageStatus
            // 
            this.tabPageStatus.Controls.Add(this.labelVisitStatus);
            this.tabPageStatus.Controls.Add(this.groupBoxVisitorStatus);
            resources.ApplyResources(this.tabPageStatus, "tabPageStatus");
            this.tabPageStatus.Name = "tabPageStatus";
            this._visitHelpProvider.SetShowHelp(this.tabPageStatus, ((bool)(resources.GetObject("tabPageStatus.ShowHelp"))));
            this.tabPageStatus.UseVisualStyleBackColor = true;
            // 
            // labelVisitStatus
            // 
            resources.ApplyResources(this.labelVisitStatus, "labelVisitStatus");
            this.labelVisitStatus.Name = "labelVisitStatus";
            this._visitHelpProvider.SetShowHelp(this.labelVisitStatus, ((bool)(resources.GetObject("labelVisitStatus.ShowHelp"))));
            // 
            // udfTab
            // 
            this.udfTab.Controls.Add(this.panel2);
            resources.ApplyResources(this.udfTab, "udfTab");
            this.udfTab.Name = "udfTab";
            this.udfTab.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.tableUdfEditors);
            this.panel2.Name = "panel2";
            this._visitHelpProvider.SetShowHelp(this.panel2, ((bool)(resources.GetObject("panel2.ShowHelp"))));
            // 
            // tableUdfEditors
            // 
            resources.ApplyResources(this.tableUdfEditors, "tableUdfEditors");
            this.tableUdfEditors.Name = "tableUdfEditors";
            this._visitHelpProvider.SetShowHelp(this.tableUdfEditors, ((bool)(resources.GetObject("tableUdfEditors.ShowHelp"))));
            // 
            // VisitEditControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.visitTabControl);
            this.Name = "VisitEditControl";
            this._visitHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.visitBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._visitErrorProvider)).EndInit();
            this.tabPageGeneral.ResumeLayout(false);
            this.groupBoxHosts.ResumeLayout(false);
            this.groupBoxHosts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHosts)).EndInit();
            this.contextMenuStripHosts.ResumeLayout(false);
            this.toolStripHosts.ResumeLayout(false);
            this.toolStripHosts.PerformLayout();
            this.groupBoxVisitors.ResumeLayout(false);
            this.groupBoxVisitors.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVisitors)).EndInit();
            this.contextMenuStripVisitors.ResumeLayout(false);
            this.toolStripVisitors.ResumeLayout(false);
            this.toolStripVisitors.PerformLayout();
            this.groupBoxVisit.ResumeLayout(false);
            this.groupBoxVisit.PerformLayout();
            this.groupBoxVisitorStatus.ResumeLayout(false);
            this.groupBoxVisitorStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStatusVisitors)).EndInit();
            this.contextMenuStripStatusVisitors.ResumeLayout(false);
            this.toolStripVisitorsStatus.ResumeLayout(false);
            this.toolStripVisitorsStatus.PerformLayout();
            this.visitTabControl.ResumeLayout(false);
            this.tabPageInstructions.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tabPageClearances.ResumeLayout(false);
            this.groupBoxClearances.ResumeLayout(false);
            this.groupBoxClearances.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvClearances)).EndInit();
            this.toolStripClearance.ResumeLayout(false);
            this.toolStripClearance.PerformLayout();
            this.tabPageDocuments.ResumeLayout(false);
            this.groupBoxDocuments.ResumeLayout(false);
            this.tabPageStatus.ResumeLayout(false);
            this.udfTab.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
