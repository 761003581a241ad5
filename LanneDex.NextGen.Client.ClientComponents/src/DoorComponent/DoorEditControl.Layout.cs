/*
 * Builds the door editor's tabbed WinForms layout: tab pages hold group boxes, grids, selection
 * controls and status text boxes, mostly sized and captioned from the resource file. A few
 * read-only text boxes and one check box bind to a Door-typed binding source, and selected
 * controls get their event handlers attached here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.NavigationFramework;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using System.Drawing.Design;
using LanneDex.CrossFire.Common.Shared;
using System.ComponentModel.Design;
using System.Collections.Generic;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.CrossFire.Common.VideoObjects;
using LanneDex.CrossFire.Common.DataServiceLayer;

using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    public partial class DoorEditControl : UserControl, IClientComponentControlBuilder
    {
        #region Methods

        /// <summary>
        /// Layout stays suspended and BeginInit stays open until every property is set, so controls
        /// settle once at the end. The conditional access response time is limited to 5 to 120,
        /// starting at 10.
        /// </summary>
        protected void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DoorEditControl));
            this.DoorErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.DoorHelpProvider = new System.Windows.Forms.HelpProvider();
            this.tabPageStatus = new System.Windows.Forms.TabPage();
            this.groupBoxStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.textBoxConditionalAccessStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelConditionalAccessStatus = new System.Windows.Forms.Label();
            this.textBoxDSMTamperStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelDSMTamperStatus = new System.Windows.Forms.Label();
            this.textBoxLockTamperStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelLockTamperStatus = new System.Windows.Forms.Label();
            this.textBoxLockUnsecuredStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelLockUnsecuredStatus = new System.Windows.Forms.Label();
            this.textBoxDoorOpenAlarmStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelDoorOpenAlarmStatus = new System.Windows.Forms.Label();
            this.textBoxDoubleSwipeStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelDoubleSwipeStatus = new System.Windows.Forms.Label();
            this.labelRexStatus = new System.Windows.Forms.Label();
            this.textBoxRexStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelExitReaderStatus = new System.Windows.Forms.Label();
            this.textBoxExitReaderStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelEntranceReaderStatus = new System.Windows.Forms.Label();
            this.textBoxEntranceReaderStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxModeStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.DoorBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.textBoxOpenStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxAdmitStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxAlarmState = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelAdmitStatus = new System.Windows.Forms.Label();
            this.labelAlarmState = new System.Windows.Forms.Label();
            this.labelModeStatus = new System.Windows.Forms.Label();
            this.labelOpenStatus = new System.Windows.Forms.Label();
            this.tabPageGroups = new System.Windows.Forms.TabPage();
            this.groupBoxGroups = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.tabPageTriggers = new System.Windows.Forms.TabPage();
            this.groupBoxTriggers = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.tabPageDoubleSwipe = new System.Windows.Forms.TabPage();
            this.doubleSwipeBox = new System.Windows.Forms.GroupBox();
            this.rbTwoPersonMode = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
            this.rbToggleMode = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
            this.radioButtonNone = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
            this.groupBoxPriorityAndOthers = new System.Windows.Forms.GroupBox();
            this.selectionControlSchedule = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.numericPriority = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.lblDoubleSwipeCancellationSchedule = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBoxLimit = new System.Windows.Forms.GroupBox();
            this.radioButtonInGroup = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
            this.radioButtonClearance = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
            this.groupBoxPersonnel = new System.Windows.Forms.GroupBox();
            this.lblGrp1 = new System.Windows.Forms.Label();
            this.lblGrp2 = new System.Windows.Forms.Label();
            this.personnelGroup2 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.selectionControlPersonnelGroup = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.tabPageAccessControl = new System.Windows.Forms.TabPage();
            this.groupBoxExitAccess = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.dataGridViewExitAccess = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.columnExitMethod = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnExitSchedule = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.toolStripExitAccess = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonExitAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonExitRemove = new System.Windows.Forms.ToolStripButton();
            this.groupBoxEntryAccess = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.dataGridViewEntryAccess = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.columnEntryMethod = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnEntrySchedule = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.toolStripEntryAccess = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonEntryAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonEntryRemove = new System.Windows.Forms.ToolStripButton();
            this.tabPageAreasZones = new System.Windows.Forms.TabPage();
            this.groupBoxIntrusionZone = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.labelDisplayName = new System.Windows.Forms.Label();
            this.labelZoneDirection = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.textBoxDisplayName = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxZoneDirection = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxIntrusionZoneName = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.groupBoxAreas = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.labelExitAreaName = new System.Windows.Forms.Label();
            this.labelEntryAreaName = new System.Windows.Forms.Label();
            this.textBoxExitAreaName = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxEntryAreaName = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.tabPageTimingISC = new System.Windows.Forms.TabPage();
            this.groupBoxExitTimers = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.dataGridViewExitTimers = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.columnExitLevel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBoxEntryTimers = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.dataGridViewEntryTimers = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.columnEntryTimerLevel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageTimingiSTAR = new System.Windows.Forms.TabPage();
            this.groupBoxOptions = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.checkBoxShuntFullTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkBoxDelayRelockValid = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkBoxAlwaysShuntExpire = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.groupBoxTimers = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.dateTimePickerShuntExp = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
            this.textBoxUnlockGrace = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxOpenGrace = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxCloseDebounce = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelUnlockGrace = new System.Windows.Forms.Label();
            this.labelOpenGrace = new System.Windows.Forms.Label();
            this.labelCloseDebounce = new System.Windows.Forms.Label();
            this.labelDelayRelock = new System.Windows.Forms.Label();
            this.dateTimePickerAltShunt = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
            this.textBoxDelayRelock = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxShuntTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelShuntExpireWarning = new System.Windows.Forms.Label();
            this.textBoxUnlockTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelAltShuntTime = new System.Windows.Forms.Label();
            this.labelUnlockTime = new System.Windows.Forms.Label();
            this.labelShuntTime = new System.Windows.Forms.Label();
            this.tabPageReaders = new System.Windows.Forms.TabPage();
            this.groupBoxBidirectionalReaders = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.numericUpDownApcInboundActivate = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.lblTenthsSecondsOfMovement = new System.Windows.Forms.Label();
            this.numericUpDownApcOutboundActivate = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.lblMustActivateWithin = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.selectionControlApcOutboundInput = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.selectionControlApcInboundInput = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.lblActivatonDeterminesMovement = new System.Windows.Forms.Label();
            this.groupBoxAccessReaders = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.checkBoxApcReadersContinous = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.selectionControlApcOutboundAccessReader = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.selectionControlApcInboundAccessReader = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.label5 = new System.Windows.Forms.Label();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.randomScreeningControl1 = new LanneDex.NextGen.Client.ClientComponents.RandomScreeningControl();
            this.groupBoxSettings = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.checkBoxRequireManualActionInstructions = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkBoxReportNonAlarms = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.groupBoxLocation = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.textBoxBoard = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelBoard = new System.Windows.Forms.Label();
            this.labelController = new System.Windows.Forms.Label();
            this.textBoxControllerName = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.groupBoxRTE = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.checkBoxShuntWhileActive = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkBoxUnlockOnRTE = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.selectionControlRTE = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.labelRTEInput = new System.Windows.Forms.Label();
            this.groupBoxReaders = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.labelSecondaryOutboundReader = new System.Windows.Forms.Label();
            this.labelSecondaryInboundReader = new System.Windows.Forms.Label();
            this.selectionControlSecondaryOutboundReader = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.selectionControlSecondaryInboundReader = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.checkBoxReadersContinous = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.labelExitReader = new System.Windows.Forms.Label();
            this.selectionControlExitReader = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.selectionControlEntranceReader = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.labelEntranceReader = new System.Windows.Forms.Label();
            this.groupBoxHardware = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.selectionControlBondSensor = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.labelBondSensor = new System.Windows.Forms.Label();
            this.selectionControlShuntExpiration = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.selectionControlAltShunt = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.selectionControlDoorLock = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.labelShuntExpiration = new System.Windows.Forms.Label();
            this.labelAlternateShunt = new System.Windows.Forms.Label();
            this.labelDoorLock = new System.Windows.Forms.Label();
            this.labelDSM = new System.Windows.Forms.Label();
            this.selectionControlDSM = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.tabControlDoor = new System.Windows.Forms.TabControl();
            this.tabPageConditionalAccess = new System.Windows.Forms.TabPage();
            this.selectionControlConditionalAccessSchedule = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.labelConditionalAccessSchedule = new System.Windows.Forms.Label();
            this.selectionControlConditionalAccessEvent = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.numericConditionalAccessResponseTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.labelConditionalAccessEvent = new System.Windows.Forms.Label();
            this.labelConditionalAccessDelay = new System.Windows.Forms.Label();
            this.tabPageDoorMonitoring = new System.Windows.Forms.TabPage();
            this.toolStripDoorInputLinks = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAddDoorInputLink = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRemoveDoorInputLink = new System.Windows.Forms.ToolStripButton();
            this.dgvDoorInputLink = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.columnDoorInputLinkName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnDoorInputLinkType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.groupBoxMonitoringTimers = new System.Windows.Forms.GroupBox();
            this.textBoxRTEChangeTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxDSMSideBChangeTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxDSMSideAChangeTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxCamSensorChangeTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxLatchBoltChangeTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxBondSensorChangeTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxCrashBarChangeTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelRTEChangeTime = new System.Windows.Forms.Label();
            this.labelDSMSideBChangeTime = new System.Windows.Forms.Label();
            this.labelDSMSideAChangeTime = new System.Windows.Forms.Label();
            this.labelCamSensorChangeTime = new System.Windows.Forms.Label();
            this.labelLatchBoltChangeTime = new System.Windows.Forms.Label();
            this.labelBondSensorChangeTime = new System.Windows.Forms.Label();
            this.labelCrashBarChangeTime = new System.Windows.Forms.Label();
            this.udfTab = new System.Windows.Forms.TabPage();
            this.udfPanel = new System.Windows.Forms.Panel();
            this.tableUdfEditors = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TableLayoutControl();
            this.tabPageVisitorManagement = new System.Windows.Forms.TabPage();
            this.toolStripTriggers = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAddDoorAction = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRemoveDoorAction = new System.Windows.Forms.ToolStripButton();
            this.dgvDoorActions = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.columnDoorActionsActionType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnDoorActionsDirection = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnDoorActionsSchedule = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.columnDoorActionsDetails = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.tabPagePreviousPersonnel = new System.Windows.Forms.TabPage();
            this.gbPreviousPersonnelConfiguration = new System.Windows.Forms.GroupBox();
            this.btnPreviousPersonnelReplay = new System.Windows.Forms.Button();
            this.lblLimitReplay = new System.Windows.Forms.Label();
            this.cbLimitReplay = new System.Windows.Forms.CheckBox();
            this.lblLimitToPrior = new System.Windows.Forms.Label();
            this.cmbLimitToPrior = new System.Windows.Forms.ComboBox();
            this.gbPreviousPersonnel = new System.Windows.Forms.GroupBox();
            this.DoorToolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.DoorErrorProvider)).BeginInit();
            this.tabPageStatus.SuspendLayout();
            this.groupBoxStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DoorBindingSource)).BeginInit();
            this.tabPageGroups.SuspendLayout();
            this.tabPageTriggers.SuspendLayout();
            this.tabPageDoubleSwipe.SuspendLayout();
            this.doubleSwipeBox.SuspendLayout();
            this.groupBoxPriorityAndOthers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericPriority)).BeginInit();
            this.groupBoxLimit.SuspendLayout();
            this.groupBoxPersonnel.SuspendLayout();
            this.tabPageAccessControl.SuspendLayout();
            this.groupBoxExitAccess.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewExitAccess)).BeginInit();
            this.toolStripExitAccess.SuspendLayout();
            this.groupBoxEntryAccess.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEntryAccess)).BeginInit();
            this.toolStripEntryAccess.SuspendLayout();
            this.tabPageAreasZones.SuspendLayout();
            this.groupBoxIntrusionZone.SuspendLayout();
            this.groupBoxAreas.SuspendLayout();
            this.tabPageTimingISC.SuspendLayout();
            this.groupBoxExitTimers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewExitTimers)).BeginInit();
            this.groupBoxEntryTimers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEntryTimers)).BeginInit();
            this.tabPageTimingiSTAR.SuspendLayout();
            this.groupBoxOptions.SuspendLayout();
            this.groupBoxTimers.SuspendLayout();
            this.tabPageReaders.SuspendLayout();
            this.groupBoxBidirectionalReaders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownApcInboundActivate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownApcOutboundActivate)).BeginInit();
            this.groupBoxAccessReaders.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.groupBoxSettings.SuspendLayout();
            this.groupBoxLocation.SuspendLayout();
            this.groupBoxRTE.SuspendLayout();
            this.groupBoxReaders.SuspendLayout();
            this.groupBoxHardware.SuspendLayout();
            this.tabControlDoor.SuspendLayout();
            this.tabPageConditionalAccess.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericConditionalAccessResponseTime)).BeginInit();
            this.tabPageDoorMonitoring.SuspendLayout();
            this.toolStripDoorInputLinks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDoorInputLink)).BeginInit();
            this.groupBoxMonitoringTimers.SuspendLayout();
            this.udfTab.SuspendLayout();
            this.udfPanel.SuspendLayout();
            this.tabPageVisitorManagement.SuspendLayout();
            this.toolStripTriggers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDoorActions)).BeginInit();
            this.tabPagePreviousPersonnel.SuspendLayout();
            this.gbPreviousPersonnelConfiguration.SuspendLayout();
            this.SuspendLayout();
            // 
            // DoorErrorProvider
            // 
            this.DoorErrorProvider.ContainerControl = this;
            // 
            // tabPageStatus
            // 
            this.tabPageStatus.Controls.Add(this.groupBoxStatus);
            resources.ApplyResources(this.tabPageStatus, "tabPageStatus");
            this.tabPageStatus.Name = "tabPageStatus";
            this.DoorHelpProvider.SetShowHelp(this.tabPageStatus, ((bool)(resources.GetObject("tabPageStatus.ShowHelp"))));
            this.tabPageStatus.UseVisualStyleBackColor = true;
            // 
            // groupBoxStatus
            // 
            this.groupBoxStatus.Controls.Add(this.textBoxConditionalAccessStatus);
            this.groupBoxStatus.Controls.Add(this.labelConditionalAccessStatus);
            this.groupBoxStatus.Controls.Add(this.textBoxDSMTamperStatus);
            this.groupBoxStatus.Controls.Add(this.labelDSMTamperStatus);
            this.groupBoxStatus.Controls.Add(this.textBoxLockTamperStatus);
            this.groupBoxStatus.Controls.Add(this.labelLockTamperStatus);
            this.groupBoxStatus.Controls.Add(this.textBoxLockUnsecuredStatus);
            this.groupBoxStatus.Controls.Add(this.labelLockUnsecuredStatus);
            this.groupBoxStatus.Controls.Add(this.textBoxDoorOpenAlarmStatus);
            this.groupBoxStatus.Controls.Add(this.labelDoorOpenAlarmStatus);
            this.groupBoxStatus.Controls.Add(this.textBoxDoubleSwipeStatus);
            this.groupBoxStatus.Controls.Add(this.labelDoubleSwipeStatus);
            this.groupBoxStatus.Controls.Add(this.labelRexStatus);
            this.groupBoxStatus.Controls.Add(this.textBoxRexStatus);
            this.groupBoxStatus.Controls.Add(this.labelExitReaderStatus);
            this.groupBoxStatus.Controls.Add(this.textBoxExitReaderStatus);
            this.groupBoxStatus.Controls.Add(this.labelEntranceReaderStatus);
            this.groupBoxStatus.Controls.Add(this.textBoxEntranceReaderStatus);
            this.groupBoxStatus.Controls.Add(this.textBoxModeStatus);
            this.groupBoxStatus.Controls.Add(this.textBoxOpenStatus);
            this.groupBoxStatus.Controls.Add(this.textBoxAdmitStatus);
            this.groupBoxStatus.Controls.Add(this.textBoxAlarmState);
            this.groupBoxStatus.Controls.Add(this.labelAdmitStatus);
            this.groupBoxStatus.Controls.Add(this.labelAlarmState);
            this.groupBoxStatus.Controls.Add(this.labelModeStatus);
            this.groupBoxStatus.Controls.Add(this.labelOpenStatus);
            this.groupBoxStatus.ExtValue = 0;
            resources.ApplyResources(this.groupBoxStatus, "groupBoxStatus");
            this.groupBoxStatus.Name = "groupBoxStatus";
            this.DoorHelpProvider.SetShowHelp(this.groupBoxStatus, ((bool)(resources.GetObject("groupBoxStatus.ShowHelp"))));
            this.groupBoxStatus.TabStop = false;
            // 
            // textBoxConditionalAccessStatus
            // 
            resources.ApplyResources(this.textBoxConditionalAccessStatus, "textBoxConditionalAccessStatus");
            this.textBoxConditionalAccessStatus.Name = "textBoxConditionalAccessStatus";
            this.textBoxConditionalAccessStatus.ReadOnly = true;
            this.DoorHelpProvider.SetShowHelp(this.textBoxConditionalAccessStatus, ((bool)(resources.GetObject("textBoxConditionalAccessStatus.ShowHelp"))));
            // 
            // labelConditionalAccessStatus
            // 
            resources.ApplyResources(this.labelConditionalAccessStatus, "labelConditionalAccessStatus");
            this.labelConditionalAccessStatus.Name = "labelConditionalAccessStatus";
            this.DoorHelpProvider.SetShowHelp(this.labelConditionalAccessStatus, ((bool)(resources.GetObject("labelConditionalAccessStatus.ShowHelp"))));
            // 
            // textBoxDSMTamperStatus
            // 
            resources.ApplyResources(this.textBoxDSMTamperStatus, "textBoxDSMTamperStatus");
            this.textBoxDSMTamperStatus.Name = "textBoxDSMTamperStatus";
            this.textBoxDSMTamperStatus.ReadOnly = true;
            this.DoorHelpProvider.SetShowHelp(this.textBoxDSMTamperStatus, ((bool)(resources.GetObject("textBoxDSMTamperStatus.ShowHelp"))));
            // 
            // labelDSMTamperStatus
            // 
            resources.ApplyResources(this.labelDSMTamperStatus, "labelDSMTamperStatus");
            this.labelDSMTamperStatus.Name = "labelDSMTamperStatus";
            this.DoorHelpProvider.SetShowHelp(this.labelDSMTamperStatus, ((bool)(resources.GetObject("labelDSMTamperStatus.ShowHelp"))));
            // 
            // textBoxLockTamperStatus
            // 
            resources.ApplyResources(this.textBoxLockTamperStatus, "textBoxLockTamperStatus");
            this.textBoxLockTamperStatus.Name = "textBoxLockTamperStatus";
            this.textBoxLockTamperStatus.ReadOnly = true;
            this.DoorHelpProvider.SetShowHelp(this.textBoxLockTamperStatus, ((bool)(resources.GetObject("textBoxLockTamperStatus.ShowHelp"))));
            // 
            // labelLockTamperStatus
            // 
            resources.ApplyResources(this.labelLockTamperStatus, "labelLockTamperStatus");
            this.labelLockTamperStatus.Name = "labelLockTamperStatus";
            this.DoorHelpProvider.SetShowHelp(this.labelLockTamperStatus, ((bool)(resources.GetObject("labelLockTamperStatus.ShowHelp"))));
            // 
            // textBoxLockUnsecuredStatus
            // 
            resources.ApplyResources(this.textBoxLockUnsecuredStatus, "textBoxLockUnsecuredStatus");
            this.textBoxLockUnsecuredStatus.Name = "textBoxLockUnsecuredStatus";
            this.textBoxLockUnsecuredStatus.ReadOnly = true;
            this.DoorHelpProvider.SetShowHelp(this.textBoxLockUnsecuredStatus, ((bool)(resources.GetObject("textBoxLockUnsecuredStatus.ShowHelp"))));
            // 
            // labelLockUnsecuredStatus
            // 
            resources.ApplyResources(this.labelLockUnsecuredStatus, "labelLockUnsecuredStatus");
            this.labelLockUnsecuredStatus.Name = "labelLockUnsecuredStatus";
            this.DoorHelpProvider.SetShowHelp(this.labelLockUnsecuredStatus, ((bool)(resources.GetObject("labelLockUnsecuredStatus.ShowHelp"))));
            // 
            // textBoxDoorOpenAlarmStatus
            // 
            resources.ApplyResources(this.textBoxDoorOpenAlarmStatus, "textBoxDoorOpenAlarmStatus");
            this.textBoxDoorOpenAlarmStatus.Name = "textBoxDoorOpenAlarmStatus";
            this.textBoxDoorOpenAlarmStatus.ReadOnly = true;
            this.DoorHelpProvider.SetShowHelp(this.textBoxDoorOpenAlarmStatus, ((bool)(resources.GetObject("textBoxDoorOpenAlarmStatus.ShowHelp"))));
            // 
            // labelDoorOpenAlarmStatus
            // 
            resources.ApplyResources(this.labelDoorOpenAlarmStatus, "labelDoorOpenAlarmStatus");
            this.labelDoorOpenAlarmStatus.Name = "labelDoorOpenAlarmStatus";
            this.DoorHelpProvider.SetShowHelp(this.labelDoorOpenAlarmStatus, ((bool)(resources.GetObject("labelDoorOpenAlarmStatus.ShowHelp"))));
            // 
            // textBoxDoubleSwipeStatus
            // 
            resources.ApplyResources(this.textBoxDoubleSwipeStatus, "textBoxDoubleSwipeStatus");
            this.textBoxDoubleSwipeStatus.Name = "textBoxDoubleSwipeStatus";
            this.textBoxDoubleSwipeStatus.ReadOnly = true;
            this.DoorHelpProvider.SetShowHelp(this.textBoxDoubleSwipeStatus, ((bool)(resources.GetObject("textBoxDoubleSwipeStatus.ShowHelp"))));
            // 
            // labelDoubleSwipeStatus
            // 
            resources.ApplyResources(this.labelDoubleSwipeStatus, "labelDoubleSwipeStatus");
            this.labelDoubleSwipeStatus.Name = "labelDoubleSwipeStatus";
            this.DoorHelpProvider.SetShowHelp(this.labelDoubleSwipeStatus, ((bool)(resources.GetObject("labelDoubleSwipeStatus.ShowHelp"))));
            // 
            // labelRexStatus
            // 
            resources.ApplyResources(this.labelRexStatus, "labelRexStatus");
            this.labelRexStatus.Name = "labelRexStatus";
            this.DoorHelpProvider.SetShowHelp(this.labelRexStatus, ((bool)(resources.GetObject("labelRexStatus.ShowHelp"))));
            // 
            // textBoxRexStatus
            // 
            resources.ApplyResources(this.textBoxRexStatus, "textBoxRexStatus");
            this.textBoxRexStatus.Name = "textBoxRexStatus";
            this.textBoxRexStatus.ReadOnly = true;
            this.DoorHelpProvider.SetShowHelp(this.textBoxRexStatus, ((bool)(resources.GetObject("textBoxRexStatus.ShowHelp"))));
            // 
            // labelExitReaderStatus
            // 
            resources.ApplyResources(this.labelExitReaderStatus, "labelExitReaderStatus");
            this.labelExitReaderStatus.Name = "labelExitReaderStatus";
            this.DoorHelpProvider.SetShowHelp(this.labelExitReaderStatus, ((bool)(resources.GetObject("labelExitReaderStatus.ShowHelp"))));
            // 
            // textBoxExitReaderStatus
            // 
            resources.ApplyResources(this.textBoxExitReaderStatus, "textBoxExitReaderStatus");
            this.textBoxExitReaderStatus.Name = "textBoxExitReaderStatus";
            this.textBoxExitReaderStatus.ReadOnly = true;
            this.DoorHelpProvider.SetShowHelp(this.textBoxExitReaderStatus, ((bool)(resources.GetObject("textBoxExitReaderStatus.ShowHelp"))));
            // 
            // labelEntranceReaderStatus
            // 
            resources.ApplyResources(this.labelEntranceReaderStatus, "labelEntranceReaderStatus");
            this.labelEntranceReaderStatus.Name = "labelEntranceReaderStatus";
            this.DoorHelpProvider.SetShowHelp(this.labelEntranceReaderStatus, ((bool)(resources.GetObject("labelEntranceReaderStatus.ShowHelp"))));
            // 
            // textBoxEntranceReaderStatus
            // 
            resources.ApplyResources(this.textBoxEntranceReaderStatus, "textBoxEntranceReaderStatus");
            this.textBoxEntranceReaderStatus.Name = "textBoxEntranceReaderStatus";
            this.textBoxEntranceReaderStatus.ReadOnly = true;
            this.DoorHelpProvider.SetShowHelp(this.textBoxEntranceReaderStatus, ((bool)(resources.GetObject("textBoxEntranceReaderStatus.ShowHelp"))));
            // 
            // textBoxModeStatus
            // 
            this.textBoxModeStatus.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DoorBindingSource, "ModeStatus", true));
            resources.ApplyResources(this.textBoxModeStatus, "textBoxModeStatus");
            this.textBoxModeStatus.Name = "textBoxModeStatus";
            this.textBoxModeStatus.ReadOnly = true;
            this.DoorHelpProvider.SetShowHelp(this.textBoxModeStatus, ((bool)(resources.GetObject("textBoxModeStatus.ShowHelp"))));
            // 
            // DoorBindingSource
            // 
            this.DoorBindingSource.DataSource = typeof(LanneDex.NextGen.Common.SecurityObjects.Door);
            this.DoorBindingSource.CurrentChanged += new System.EventHandler(this.DoorBindingSource_CurrentChanged);
            // 
            // textBoxOpenStatus
            // 
            this.textBoxOpenStatus.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DoorBindingSource, "OpenStatus", true));
            resources.ApplyResources(this.textBoxOpenStatus, "textBoxOpenStatus");
            this.textBoxOpenStatus.Name = "textBoxOpenStatus";
            this.textBoxOpenStatus.ReadOnly = true;
            this.DoorHelpProvider.SetShowHelp(this.textBoxOpenStatus, ((bool)(resources.GetObject("textBoxOpenStatus.ShowHelp"))));
            // 
            // textBoxAdmitStatus
            // 
            this.textBoxAdmitStatus.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DoorBindingSource, "AdmitStatus", true));
            resources.ApplyResources(this.textBoxAdmitStatus, "textBoxAdmitStatus");
            this.textBoxAdmitStatus.Name = "textBoxAdmitStatus";
            this.textBoxAdmitStatus.ReadOnly = true;
            this.DoorHelpProvider.SetShowHelp(this.textBoxAdmitStatus, ((bool)(resources.GetObject("textBoxAdmitStatus.ShowHelp"))));
            // 
            // textBoxAlarmState
            // 
            this.textBoxAlarmState.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DoorBindingSource, "AlarmStateStatus", true));
            resources.ApplyResources(this.textBoxAlarmState, "textBoxAlarmState");
            this.textBoxAlarmState.Name = "textBoxAlarmState";
            this.textBoxAlarmState.ReadOnly = true;
            this.DoorHelpProvider.SetShowHelp(this.textBoxAlarmState, ((bool)(resources.GetObject("textBoxAlarmState.ShowHelp"))));
            this.textBoxAlarmState.TextChanged += new System.EventHandler(this.textBoxAlarmState_TextChanged);
            // 
            // labelAdmitStatus
            // 
            resources.ApplyResources(this.labelAdmitStatus, "labelAdmitStatus");
            this.labelAdmitStatus.Name = "labelAdmitStatus";
            this.DoorHelpProvider.SetShowHelp(this.labelAdmitStatus, ((bool)(resources.GetObject("labelAdmitStatus.ShowHelp"))));
            // 
            // labelAlarmState
            // 
            resources.ApplyResources(this.labelAlarmState, "labelAlarmState");
            this.labelAlarmState.Name = "labelAlarmState";
            this.DoorHelpProvider.SetShowHelp(this.labelAlarmState, ((bool)(resources.GetObject("labelAlarmState.ShowHelp"))));
            // 
            // labelModeStatus
            // 
            resources.ApplyResources(this.labelModeStatus, "labelModeStatus");
            this.labelModeStatus.Name = "labelModeStatus";
            this.DoorHelpProvider.SetShowHelp(this.labelModeStatus, ((bool)(resources.GetObject("labelModeStatus.ShowHelp"))));
            // 
            // labelOpenStatus
            // 
            resources.ApplyResources(this.labelOpenStatus, "labelOpenStatus");
            this.labelOpenStatus.Name = "labelOpenStatus";
            this.DoorHelpProvider.SetShowHelp(this.labelOpenStatus, ((bool)(resources.GetObject("labelOpenStatus.ShowHelp"))));
            // 
            // tabPageGroups
            // 
            this.tabPageGroups.Controls.Add(this.groupBoxGroups);
            resources.ApplyResources(this.tabPageGroups, "tabPageGroups");
            this.tabPageGroups.Name = "tabPageGroups";
            this.DoorHelpProvider.SetShowHelp(this.tabPageGroups, ((bool)(resources.GetObject("tabPageGroups.ShowHelp"))));
            this.tabPageGroups.UseVisualStyleBackColor = true;
            this.tabPageGroups.Enter += new System.EventHandler(this.tabPageGroups_Enter);
            // 
            // groupBoxGroups
            // 
            this.groupBoxGroups.ExtValue = 0;
            resources.ApplyResources(this.groupBoxGroups, "groupBoxGroups");
            this.groupBoxGroups.Name = "groupBoxGroups";
            this.DoorHelpProvider.SetShowHelp(this.groupBoxGroups, ((bool)(resources.GetObject("groupBoxGroups.ShowHelp"))));
            this.groupBoxGroups.TabStop = false;
            // 
            // tabPageTriggers
            // 
            this.tabPageTriggers.Controls.Add(this.groupBoxTriggers);
            resources.ApplyResources(this.tabPageTriggers, "tabPageTriggers");
            this.tabPageTriggers.Name = "tabPageTriggers";
            this.DoorHelpProvider.SetShowHelp(this.tabPageTriggers, ((bool)(resources.GetObject("tabPageTriggers.ShowHelp"))));
            this.tabPageTriggers.UseVisualStyleBackColor = true;
            // 
            // groupBoxTriggers
            // 
            this.groupBoxTriggers.ExtValue = 0;
            resources.ApplyResources(this.groupBoxTriggers, "groupBoxTriggers");
            this.groupBoxTriggers.Name = "groupBoxTriggers";
            this.DoorHelpProvider.SetShowHelp(this.groupBoxTriggers, ((bool)(resources.GetObject("groupBoxTriggers.ShowHelp"))));
            this.groupBoxTriggers.TabStop = false;
            // 
            // tabPageDoubleSwipe
            // 
            this.tabPageDoubleSwipe.Controls.Add(this.doubleSwipeBox);
            this.tabPageDoubleSwipe.Controls.Add(this.groupBoxPriorityAndOthers);
            this.tabPageDoubleSwipe.Controls.Add(this.groupBoxLimit);
            resources.ApplyResources(this.tabPageDoubleSwipe, "tabPageDoubleSwipe");
            this.tabPageDoubleSwipe.Name = "tabPageDoubleSwipe";
            this.DoorHelpProvider.SetShowHelp(this.tabPageDoubleSwipe, ((bool)(resources.GetObject("tabPageDoubleSwipe.ShowHelp"))));
            this.tabPageDoubleSwipe.UseVisualStyleBackColor = true;
            // 
            // doubleSwipeBox
            // 
            this.doubleSwipeBox.Controls.Add(this.rbTwoPersonMode);
            this.doubleSwipeBox.Controls.Add(this.rbToggleMode);
            this.doubleSwipeBox.Controls.Add(this.radioButtonNone);
            resources.ApplyResources(this.doubleSwipeBox, "doubleSwipeBox");
            this.doubleSwipeBox.Name = "doubleSwipeBox";
            this.DoorHelpProvider.SetShowHelp(this.doubleSwipeBox, ((bool)(resources.GetObject("doubleSwipeBox.ShowHelp"))));
            this.doubleSwipeBox.TabStop = false;
            // 
            // rbTwoPersonMode
            // 
            resources.ApplyResources(this.rbTwoPersonMode, "rbTwoPersonMode");
            this.rbTwoPersonMode.Name = "rbTwoPersonMode";
            this.DoorHelpProvider.SetShowHelp(this.rbTwoPersonMode, ((bool)(resources.GetObject("rbTwoPersonMode.ShowHelp"))));
            this.DoorToolTip.SetToolTip(this.rbTwoPersonMode, resources.GetString("rbTwoPersonMode.ToolTip"));
            this.rbTwoPersonMode.UseVisualStyleBackColor = true;
            // 
            // rbToggleMode
            // 
            resources.ApplyResources(this.rbToggleMode, "rbToggleMode");
            this.rbToggleMode.Name = "rbToggleMode";
            this.DoorHelpProvider.SetShowHelp(this.rbToggleMode, ((bool)(resources.GetObject("rbToggleMode.ShowHelp"))));
            this.DoorToolTip.SetToolTip(this.rbToggleMode, resources.GetString("rbToggleMode.ToolTip"));
            this.rbToggleMode.UseVisualStyleBackColor = true;
            // 
            // radioButtonNone
            // 
            this.radioButtonNone.Checked = true;
            resources.ApplyResources(this.radioButtonNone, "radioButtonNone");
            this.radioButtonNone.Name = "radioButtonNone";
            this.DoorHelpProvider.SetShowHelp(this.radioButtonNone, ((bool)(resources.GetObject("radioButtonNone.ShowHelp"))));
            this.radioButtonNone.TabStop = true;
            this.DoorToolTip.SetToolTip(this.radioButtonNone, resources.GetString("radioButtonNone.ToolTip"));
            this.radioButtonNone.UseVisualStyleBackColor = true;
            // 
            // groupBoxPriorityAndOthers
            // 
            this.groupBoxPriorityAndOthers.Controls.Add(this.selectionControlSchedule);
            this.groupBoxPriorityAndOthers.Controls.Add(this.numericPriority);
            this.groupBoxPriorityAndOthers.Controls.Add(this.lblDoubleSwipeCancellationSchedule);
            this.groupBoxPriorityAndOthers.Controls.Add(this.label3);
            resources.ApplyResources(this.groupBoxPriorityAndOthers, "groupBoxPriorityAndOthers");
            this.groupBoxPriorityAndOthers.Name = "groupBoxPriorityAndOthers";
            this.DoorHelpProvider.SetShowHelp(this.groupBoxPriorityAndOthers, ((bool)(resources.GetObject("groupBoxPriorityAndOthers.ShowHelp"))));
            this.groupBoxPriorityAndOthers.TabStop = false;
            // 
            // selectionControlSchedule
            // 
            this.selectionControlSchedule.ClientComp = null;
            this.selectionControlSchedule.DisableNewOption = false;
            this.selectionControlSchedule.EnableGroupToolbar = true;
            this.selectionControlSchedule.GlobalOnlyOverride = false;
            this.selectionControlSchedule.GroupsEnabled = false;
            this.selectionControlSchedule.Info = null;
            resources.ApplyResources(this.selectionControlSchedule, "selectionControlSchedule");
            this.selectionControlSchedule.Name = "selectionControlSchedule";
            this.selectionControlSchedule.ObjectCountThreshold = 2500;
            this.selectionControlSchedule.ObjectsEnabled = true;
            this.selectionControlSchedule.ReadOnly = false;
            this.selectionControlSchedule.SelectionColumns = null;
            this.DoorHelpProvider.SetShowHelp(this.selectionControlSchedule, ((bool)(resources.GetObject("selectionControlSchedule.ShowHelp"))));
            this.selectionControlSchedule.StaticDisplayList = null;
            this.DoorToolTip.SetToolTip(this.selectionControlSchedule, resources.GetString("selectionControlSchedule.ToolTip"));
            this.selectionControlSchedule.ValidPropertyList = new string[0];
            // 
            // numericPriority
            // 
            this.numericPriority.ControlChanged = true;
            resources.ApplyResources(this.numericPriority, "numericPriority");
            this.numericPriority.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numericPriority.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.numericPriority.Name = "numericPriority";
            this.DoorHelpProvider.SetShowHelp(this.numericPriority, ((bool)(resources.GetObject("numericPriority.ShowHelp"))));
            this.DoorToolTip.SetToolTip(this.numericPriority, resources.GetString("numericPriority.ToolTip"));
            // 
            // lblDoubleSwipeCancellationSchedule
            // 
            resources.ApplyResources(this.lblDoubleSwipeCancellationSchedule, "lblDoubleSwipeCancellationSchedule");
            this.lblDoubleSwipeCancellationSchedule.Name = "lblDoubleSwipeCancellationSchedule";
            this.DoorHelpProvider.SetShowHelp(this.lblDoubleSwipeCancellationSchedule, ((bool)(resources.GetObject("lblDoubleSwipeCancellationSchedule.ShowHelp"))));
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.DoorHelpProvider.SetShowHelp(this.label3, ((bool)(resources.GetObject("label3.ShowHelp"))));
            // 
            // groupBoxLimit
            // 
            this.groupBoxLimit.Controls.Add(this.radioButtonInGroup);
            this.groupBoxLimit.Controls.Add(this.radioButtonClearance);
            this.groupBoxLimit.Controls.Add(this.groupBoxPersonnel);
            resources.ApplyResources(this.groupBoxLimit, "groupBoxLimit");
            this.groupBoxLimit.Name = "groupBoxLimit";
            this.DoorHelpProvider.SetShowHelp(this.groupBoxLimit, ((bool)(resources.GetObject("groupBoxLimit.ShowHelp"))));
            this.groupBoxLimit.TabStop = false;
            // 
            // radioButtonInGroup
            // 
            resources.ApplyResources(this.radioButtonInGroup, "radioButtonInGroup");
            this.radioButtonInGroup.Name = "radioButtonInGroup";
            this.DoorHelpProvider.SetShowHelp(this.radioButtonInGroup, ((bool)(resources.GetObject("radioButtonInGroup.ShowHelp"))));
            this.DoorToolTip.SetToolTip(this.radioButtonInGroup, resources.GetString("radioButtonInGroup.ToolTip"));
            this.radioButtonInGroup.UseVisualStyleBackColor = true;
            // 
            // radioButtonClearance
            // 
            resources.ApplyResources(this.radioButtonClearance, "radioButtonClearance");
            this.radioButtonClearance.Name = "radioButtonClearance";
            this.DoorHelpProvider.SetShowHelp(this.radioButtonClearance, ((bool)(resources.GetObject("radioButtonClearance.ShowHelp"))));
            this.DoorToolTip.SetToolTip(this.radioButtonClearance, resources.GetString("radioButtonClearance.ToolTip"));
            this.radioButtonClearance.UseVisualStyleBackColor = true;
            // 
            // groupBoxPersonnel
            // 
            this.groupBoxPersonnel.Controls.Add(this.lblGrp1);
            this.groupBoxPersonnel.Controls.Add(this.lblGrp2);
            this.groupBoxPersonnel.Controls.Add(this.personnelGroup2);
            this.groupBoxPersonnel.Controls.Add(this.selectionControlPersonnelGroup);
            resources.ApplyResources(this.groupBoxPersonnel, "groupBoxPersonnel");
            this.groupBoxPersonnel.Name = "groupBoxPersonnel";
            this.DoorHelpProvider.SetShowHelp(this.groupBoxPersonnel, ((bool)(resources.GetObject("groupBoxPersonnel.ShowHelp"))));
            this.groupBoxPersonnel.TabStop = false;
            // 
            // lblGrp1
            // 
            resources.ApplyResources(this.lblGrp1, "lblGrp1");
            this.lblGrp1.Name = "lblGrp1";
            this.DoorHelpProvider.SetShowHelp(this.lblGrp1, ((bool)(resources.GetObject("lblGrp1.ShowHelp"))));
            // 
            // lblGrp2
            // 
            resources.ApplyResources(this.lblGrp2, "lblGrp2");
            this.lblGrp2.Name = "lblGrp2";
            this.DoorHelpProvider.SetShowHelp(this.lblGrp2, ((bool)(resources.GetObject("lblGrp2.ShowHelp"))));
            // 
            // personnelGroup2
            // 
            this.personnelGroup2.ClientComp = null;
            this.personnelGroup2.DisableNewOption = false;
            this.personnelGroup2.EnableGroupToolbar = true;
            this.personnelGroup2.GlobalOnlyOverride = false;
            this.personnelGroup2.GroupsEnabled = false;
            this.personnelGroup2.Info = null;
            resources.ApplyResources(this.personnelGroup2, "personnelGroup2");
            this.personnelGroup2.Name = "personnelGroup2";
            this.personnelGroup2.ObjectCountThreshold = 2500;
            this.personnelGroup2.ObjectsEnabled = true;
            this.personnelGroup2.ObjectTypeText = "LanneDex.CrossFire.Common.Objects.Group";
            this.personnelGroup2.ReadOnly = false;
            this.personnelGroup2.SelectionColumns = null;
            this.DoorHelpProvider.SetShowHelp(this.personnelGroup2, ((bool)(resources.GetObject("personnelGroup2.ShowHelp"))));
            this.personnelGroup2.StaticDisplayList = null;
            this.DoorToolTip.SetToolTip(this.personnelGroup2, resources.GetString("personnelGroup2.ToolTip"));
            this.personnelGroup2.ValidPropertyList = new string[0];
            // 
            // selectionControlPersonnelGroup
            // 
            this.selectionControlPersonnelGroup.ClientComp = null;
            this.selectionControlPersonnelGroup.DisableNewOption = false;
            this.selectionControlPersonnelGroup.EnableGroupToolbar = true;
            this.selectionControlPersonnelGroup.GlobalOnlyOverride = false;
            this.selectionControlPersonnelGroup.GroupsEnabled = false;
            this.selectionControlPersonnelGroup.Info = null;
            resources.ApplyResources(this.selectionControlPersonnelGroup, "selectionControlPersonnelGroup");
            this.selectionControlPersonnelGroup.Name = "selectionControlPersonnelGroup";
            this.selectionControlPersonnelGroup.ObjectCountThreshold = 2500;
            this.selectionControlPersonnelGroup.ObjectsEnabled = true;
            this.selectionControlPersonnelGroup.ObjectTypeText = "LanneDex.CrossFire.Common.Objects.Group";
            this.selectionControlPersonnelGroup.ReadOnly = false;
            this.selectionControlPersonnelGroup.SelectionColumns = null;
            this.DoorHelpProvider.SetShowHelp(this.selectionControlPersonnelGroup, ((bool)(resources.GetObject("selectionControlPersonnelGroup.ShowHelp"))));
            this.selectionControlPersonnelGroup.StaticDisplayList = null;
            this.DoorToolTip.SetToolTip(this.selectionControlPersonnelGroup, resources.GetString("selectionControlPersonnelGroup.ToolTip"));
            this.selectionControlPersonnelGroup.ValidPropertyList = new string[0];
            this.selectionControlPersonnelGroup.OnValueChanged += new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl.ValueChangedDelegate(this.selectionControlPersonnelGroup_OnValueChanged);
            // 
            // tabPageAccessControl
            // 
            this.tabPageAccessControl.Controls.Add(this.groupBoxExitAccess);
            this.tabPageAccessControl.Controls.Add(this.groupBoxEntryAccess);
            resources.ApplyResources(this.tabPageAccessControl, "tabPageAccessControl");
            this.tabPageAccessControl.Name = "tabPageAccessControl";
            this.DoorHelpProvider.SetShowHelp(this.tabPageAccessControl, ((bool)(resources.GetObject("tabPageAccessControl.ShowHelp"))));
            this.tabPageAccessControl.UseVisualStyleBackColor = true;
            // 
            // groupBoxExitAccess
            // 
            this.groupBoxExitAccess.Controls.Add(this.dataGridViewExitAccess);
            this.groupBoxExitAccess.Controls.Add(this.toolStripExitAccess);
            this.groupBoxExitAccess.ExtValue = 0;
            resources.ApplyResources(this.groupBoxExitAccess, "groupBoxExitAccess");
            this.groupBoxExitAccess.Name = "groupBoxExitAccess";
            this.DoorHelpProvider.SetShowHelp(this.groupBoxExitAccess, ((bool)(resources.GetObject("groupBoxExitAccess.ShowHelp"))));
            this.groupBoxExitAccess.TabStop = false;
            // 
            // dataGridViewExitAccess
            // 
            this.dataGridViewExitAccess.AllowUserToAddRows = false;
            this.dataGridViewExitAccess.AllowUserToResizeColumns = false;
            this.dataGridViewExitAccess.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewExitAccess.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewExitAccess.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewExitAccess.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnExitMethod,
            this.columnExitSchedule});
            this.dataGridViewExitAccess.ControlChanged = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewExitAccess.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dataGridViewExitAccess, "dataGridViewExitAccess");
            this.dataGridViewExitAccess.GridRows = 1;
            this.dataGridViewExitAccess.Name = "dataGridViewExitAccess";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewExitAccess.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewExitAccess.RowTemplate.Height = 24;
            this.DoorHelpProvider.SetShowHelp(this.dataGridViewExitAccess, ((bool)(resources.GetObject("dataGridViewExitAccess.ShowHelp"))));
            // 
            // columnExitMethod
            // 
            resources.ApplyResources(this.columnExitMethod, "columnExitMethod");
            this.columnExitMethod.Name = "columnExitMethod";
            // 
            // columnExitSchedule
            // 
            this.columnExitSchedule.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.SelectionControl;
            this.columnExitSchedule.EnableGroupButton = true;
            this.columnExitSchedule.EnableNewButton = false;
            this.columnExitSchedule.GlobalOnlyOverride = false;
            this.columnExitSchedule.GroupWhereClause = "";
            resources.ApplyResources(this.columnExitSchedule, "columnExitSchedule");
            this.columnExitSchedule.IsTemplate = false;
            this.columnExitSchedule.LocalOnly = false;
            this.columnExitSchedule.Name = "columnExitSchedule";
            this.columnExitSchedule.NoFilter = false;
            this.columnExitSchedule.ObjectType = null;
            this.columnExitSchedule.SelectionColumns = null;
            this.columnExitSchedule.ValidProperties = null;
            this.columnExitSchedule.WhereArgs = null;
            this.columnExitSchedule.WhereClause = "";
            // 
            // toolStripExitAccess
            // 
            this.toolStripExitAccess.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripExitAccess.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonExitAdd,
            this.toolStripButtonExitRemove});
            resources.ApplyResources(this.toolStripExitAccess, "toolStripExitAccess");
            this.toolStripExitAccess.Name = "toolStripExitAccess";
            this.DoorHelpProvider.SetShowHelp(this.toolStripExitAccess, ((bool)(resources.GetObject("toolStripExitAccess.ShowHelp"))));
            // 
            // toolStripButtonExitAdd
            // 
            resources.ApplyResources(this.toolStripButtonExitAdd, "toolStripButtonExitAdd");
            this.toolStripButtonExitAdd.Name = "toolStripButtonExitAdd";
            // 
            // toolStripButtonExitRemove
            // 
            resources.ApplyResources(this.toolStripButtonExitRemove, "toolStripButtonExitRemove");
            this.toolStripButtonExitRemove.Name = "toolStripButtonExitRemove";
            // 
            // groupBoxEntryAccess
            // 
            this.groupBoxEntryAccess.Controls.Add(this.dataGridViewEntryAccess);
            this.groupBoxEntryAccess.Controls.Add(this.toolStripEntryAccess);
            this.groupBoxEntryAccess.ExtValue = 0;
            resources.ApplyResources(this.groupBoxEntryAccess, "groupBoxEntryAccess");
            this.groupBoxEntryAccess.Name = "groupBoxEntryAccess";
            this.DoorHelpProvider.SetShowHelp(this.groupBoxEntryAccess, ((bool)(resources.GetObject("groupBoxEntryAccess.ShowHelp"))));
            this.groupBoxEntryAccess.TabStop = false;
            // 
            // dataGridViewEntryAccess
            // 
            this.dataGridViewEntryAccess.AllowUserToAddRows = false;
            this.dataGridViewEntryAccess.AllowUserToResizeColumns = false;
            this.dataGridViewEntryAccess.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewEntryAccess.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewEntryAccess.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewEntryAccess.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnEntryMethod,
            this.columnEntrySchedule});
            this.dataGridViewEntryAccess.ControlChanged = true;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewEntryAccess.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.dataGridViewEntryAccess, "dataGridViewEntryAccess");
            this.dataGridViewEntryAccess.GridRows = 1;
            this.dataGridViewEntryAccess.Name = "dataGridViewEntryAccess";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewEntryAccess.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewEntryAccess.RowTemplate.Height = 24;
            this.DoorHelpProvider.SetShowHelp(this.dataGridViewEntryAccess, ((bool)(resources.GetObject("dataGridViewEntryAccess.ShowHelp"))));
            // 
            // columnEntryMethod
            // 
            resources.ApplyResources(this.columnEntryMethod, "columnEntryMethod");
            this.columnEntryMethod.Name = "columnEntryMethod";
            // 
            // columnEntrySchedule
            // 
            this.columnEntrySchedule.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.SelectionControl;
            this.columnEntrySchedule.EnableGroupButton = true;
            this.columnEntrySchedule.EnableNewButton = false;
            this.columnEntrySchedule.GlobalOnlyOverride = false;
            this.columnEntrySchedule.GroupWhereClause = "";
            resources.ApplyResources(this.columnEntrySchedule, "columnEntrySchedule");
            this.columnEntrySchedule.IsTemplate = false;
            this.columnEntrySchedule.LocalOnly = false;
            this.columnEntrySchedule.Name = "columnEntrySchedule";
            this.columnEntrySchedule.NoFilter = false;
            this.columnEntrySchedule.ObjectType = null;
            this.columnEntrySchedule.SelectionColumns = null;
            this.columnEntrySchedule.ValidProperties = null;
            this.columnEntrySchedule.WhereArgs = null;
            this.columnEntrySchedule.WhereClause = "";
            // 
            // toolStripEntryAccess
            // 
            this.toolStripEntryAccess.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripEntryAccess.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonEntryAdd,
            this.toolStripButtonEntryRemove});
            resources.ApplyResources(this.toolStripEntryAccess, "toolStripEntryAccess");
            this.toolStripEntryAccess.Name = "toolStripEntryAccess";
            this.DoorHelpProvider.SetShowHelp(this.toolStripEntryAccess, ((bool)(resources.GetObject("toolStripEntryAccess.ShowHelp"))));
            // 
            // toolStripButtonEntryAdd
            // 
            resources.ApplyResources(this.toolStripButtonEntryAdd, "toolStripButtonEntryAdd");
            this.toolStripButtonEntryAdd.Name = "toolStripButtonEntryAdd";
            // 
            // toolStripButtonEntryRemove
            // 
            resources.ApplyResources(this.toolStripButtonEntryRemove, "toolStripButtonEntryRemove");
            this.toolStripButtonEntryRemove.Name = "toolStripButtonEntryRemove";
            // 
            // tabPageAreasZones
            // 
            this.tabPageAreasZones.Controls.Add(this.groupBoxIntrusionZone);
            this.tabPageAreasZones.Controls.Add(this.groupBoxAreas);
            resources.ApplyResources(this.tabPageAreasZones, "tabPageAreasZones");
            this.tabPageAreasZones.Name = "tabPageAreasZones";
            this.DoorHelpProvider.SetShowHelp(this.tabPageAreasZones, ((bool)(resources.GetObject("tabPageAreasZones.ShowHelp"))));
            this.tabPageAreasZones.UseVisualStyleBackColor = true;
            // 
            // groupBoxIntrusionZone
            // 
            this.groupBoxIntrusionZone.Controls.Add(this.labelDisplayName);
            this.groupBoxIntrusionZone.Controls.Add(this.labelZoneDirection);
            this.groupBoxIntrusionZone.Controls.Add(this.label13);
            this.groupBoxIntrusionZone.Controls.Add(this.textBoxDisplayName);
            this.groupBoxIntrusionZone.Controls.Add(this.textBoxZoneDirection);
            this.groupBoxIntrusionZone.Controls.Add(this.textBoxIntrusionZoneName);
            this.groupBoxIntrusionZone.ExtValue = 0;
            resources.ApplyResources(this.groupBoxIntrusionZone, "groupBoxIntrusionZone");
            this.groupBoxIntrusionZone.Name = "groupBoxIntrusionZone";
            this.DoorHelpProvider.SetShowHelp(this.groupBoxIntrusionZone, ((bool)(resources.GetObject("groupBoxIntrusionZone.ShowHelp"))));
            this.groupBoxIntrusionZone.TabStop = false;
            // 
            // labelDisplayName
            // 
            resources.ApplyResources(this.labelDisplayName, "labelDisplayName");
            this.labelDisplayName.Name = "labelDisplayName";
            this.DoorHelpProvider.SetShowHelp(this.labelDisplayName, ((bool)(resources.GetObject("labelDisplayName.ShowHelp"))));
            // 
            // labelZoneDirection
            // 
            resources.ApplyResources(this.labelZoneDirection, "labelZoneDirection");
            this.labelZoneDirection.Name = "labelZoneDirection";
            this.DoorHelpProvider.SetShowHelp(this.labelZoneDirection, ((bool)(resources.GetObject("labelZoneDirection.ShowHelp"))));
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            this.DoorHelpProvider.SetShowHelp(this.label13, ((bool)(resources.GetObject("label13.ShowHelp"))));
            // 
            // textBoxDisplayName
            // 
            resources.ApplyResources(this.textBoxDisplayName, "textBoxDisplayName");
            this.textBoxDisplayName.Name = "textBoxDisplayName";
            this.textBoxDisplayName.ReadOnly = true;
            this.DoorHelpProvider.SetShowHelp(this.textBoxDisplayName, ((bool)(resources.GetObject("textBoxDisplayName.ShowHelp"))));
            // 
            // textBoxZoneDirection
            // 
            resources.ApplyResources(this.textBoxZoneDirection, "textBoxZoneDirection");
            this.textBoxZoneDirection.Name = "textBoxZoneDirection";
            this.textBoxZoneDirection.ReadOnly = true;
            this.DoorHelpProvider.SetShowHelp(this.textBoxZoneDirection, ((bool)(resources.GetObject("textBoxZoneDirection.ShowHelp"))));
            // 
            // textBoxIntrusionZoneName
            // 
            resources.ApplyResources(this.textBoxIntrusionZoneName, "textBoxIntrusionZoneName");
            this.textBoxIntrusionZoneName.Name = "textBoxIntrusionZoneName";
            this.textBoxIntrusionZoneName.ReadOnly = true;
            this.DoorHelpProvider.SetShowHelp(this.textBoxIntrusionZoneName, ((bool)(resources.GetObject("textBoxIntrusionZoneName.ShowHelp"))));
            // 
            // groupBoxAreas
            // 
            this.groupBoxAreas.Controls.Add(this.labelExitAreaName);
            this.groupBoxAreas.Controls.Add(this.labelEntryAreaName);
            this.groupBoxAreas.Controls.Add(this.textBoxExitAreaName);
            this.groupBoxAreas.Controls.Add(this.textBoxEntryAreaName);
            this.groupBoxAreas.ExtValue = 0;
            resources.ApplyResources(this.groupBoxAreas, "groupBoxAreas");
            this.groupBoxAreas.Name = "groupBoxAreas";
            this.DoorHelpProvider.SetShowHelp(this.groupBoxAreas, ((bool)(resources.GetObject("groupBoxAreas.ShowHelp"))));
            this.groupBoxAreas.TabStop = false;
            // 
            // labelExitAreaName
            // 
            resources.ApplyResources(this.labelExitAreaName, "labelExitAreaName");
            this.labelExitAreaName.Name = "labelExitAreaName";
            this.DoorHelpProvider.SetShowHelp(this.labelExitAreaName, ((bool)(resources.GetObject("labelExitAreaName.ShowHelp"))));
            // 
            // labelEntryAreaName
            // 
            resources.ApplyResources(this.labelEntryAreaName, "labelEntryAreaName");
            this.labelEntryAreaName.Name = "labelEntryAreaName";
            this.DoorHelpProvider.SetShowHelp(this.labelEntryAreaName, ((bool)(resources.GetObject("labelEntryAreaName.ShowHelp"))));
            // 
            // textBoxExitAreaName
            // 
            resources.ApplyResources(this.textBoxExitAreaName, "textBoxExitAreaName");
            this.textBoxExitAreaName.Name = "textBoxExitAreaName";
            this.textBoxExitAreaName.ReadOnly = true;
            this.DoorHelpProvider.SetShowHelp(this.textBoxExitAreaName, ((bool)(resources.GetObject("textBoxExitAreaName.ShowHelp"))));
            // 
            // textBoxEntryAreaName
            // 
            resources.ApplyResources(this.textBoxEntryAreaName, "textBoxEntryAreaName");
            this.textBoxEntryAreaName.Name = "textBoxEntryAreaName";
            this.textBoxEntryAreaName.ReadOnly = true;
            this.DoorHelpProvider.SetShowHelp(this.textBoxEntryAreaName, ((bool)(resources.GetObject("textBoxEntryAreaName.ShowHelp"))));
            // 
            // tabPageTimingISC
            // 
            this.tabPageTimingISC.Controls.Add(this.groupBoxExitTimers);
            this.tabPageTimingISC.Controls.Add(this.groupBoxEntryTimers);
            resources.ApplyResources(this.tabPageTimingISC, "tabPageTimingISC");
            this.tabPageTimingISC.Name = "tabPageTimingISC";
            this.DoorHelpProvider.SetShowHelp(this.tabPageTimingISC, ((bool)(resources.GetObject("tabPageTimingISC.ShowHelp"))));
            this.tabPageTimingISC.UseVisualStyleBackColor = true;
            // 
            // groupBoxExitTimers
            // 
            this.groupBoxExitTimers.Controls.Add(this.dataGridViewExitTimers);
            this.groupBoxExitTimers.ExtValue = 0;
            resources.ApplyResources(this.groupBoxExitTimers, "groupBoxExitTimers");
            this.groupBoxExitTimers.Name = "groupBoxExitTimers";
            this.DoorHelpProvider.SetShowHelp(this.groupBoxExitTimers, ((bool)(resources.GetObject("groupBoxExitTimers.ShowHelp"))));
            this.groupBoxExitTimers.TabStop = false;
            // 
            // dataGridViewExitTimers
            // 
            this.dataGridViewExitTimers.AllowUserToAddRows = false;
            this.dataGridViewExitTimers.AllowUserToResizeColumns = false;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewExitTimers.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewExitTimers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewExitTimers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnExitLevel});
            this.dataGridViewExitTimers.ControlChanged = true;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewExitTimers.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.dataGridViewExitTimers, "dataGridViewExitTimers");
            this.dataGridViewExitTimers.Name = "dataGridViewExitTimers";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewExitTimers.RowHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewExitTimers.RowHeadersVisible = false;
            this.dataGridViewExitTimers.RowTemplate.Height = 24;
            this.DoorHelpProvider.SetShowHelp(this.dataGridViewExitTimers, ((bool)(resources.GetObject("dataGridViewExitTimers.ShowHelp"))));
            // 
            // columnExitLevel
            // 
            resources.ApplyResources(this.columnExitLevel, "columnExitLevel");
            this.columnExitLevel.Name = "columnExitLevel";
            this.columnExitLevel.ReadOnly = true;
            // 
            // groupBoxEntryTimers
            // 
            this.groupBoxEntryTimers.Controls.Add(this.dataGridViewEntryTimers);
            this.groupBoxEntryTimers.ExtValue = 0;
            resources.ApplyResources(this.groupBoxEntryTimers, "groupBoxEntryTimers");
            this.groupBoxEntryTimers.Name = "groupBoxEntryTimers";
            this.DoorHelpProvider.SetShowHelp(this.groupBoxEntryTimers, ((bool)(resources.GetObject("groupBoxEntryTimers.ShowHelp"))));
            this.groupBoxEntryTimers.TabStop = false;
            // 
            // dataGridViewEntryTimers
            // 
            this.dataGridViewEntryTimers.AllowUserToAddRows = false;
            this.dataGridViewEntryTimers.AllowUserToResizeColumns = false;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewEntryTimers.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.dataGridViewEntryTimers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewEntryTimers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnEntryTimerLevel});
            this.dataGridViewEntryTimers.ControlChanged = true;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle16.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewEntryTimers.DefaultCellStyle = dataGridViewCellStyle16;
            resources.ApplyResources(this.dataGridViewEntryTimers, "dataGridViewEntryTimers");
            this.dataGridViewEntryTimers.Name = "dataGridViewEntryTimers";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle19.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewEntryTimers.RowHeadersDefaultCellStyle = dataGridViewCellStyle19;
            this.dataGridViewEntryTimers.RowHeadersVisible = false;
            this.dataGridViewEntryTimers.RowTemplate.Height = 24;
            this.DoorHelpProvider.SetShowHelp(this.dataGridViewEntryTimers, ((bool)(resources.GetObject("dataGridViewEntryTimers.ShowHelp"))));
            // 
            // columnEntryTimerLevel
            // 
            resources.ApplyResources(this.columnEntryTimerLevel, "columnEntryTimerLevel");
            this.columnEntryTimerLevel.Name = "columnEntryTimerLevel";
            this.columnEntryTimerLevel.ReadOnly = true;
            // 
            // tabPageTimingiSTAR
            // 
            this.tabPageTimingiSTAR.Controls.Add(this.groupBoxOptions);
            this.tabPageTimingiSTAR.Controls.Add(this.groupBoxTimers);
            resources.ApplyResources(this.tabPageTimingiSTAR, "tabPageTimingiSTAR");
            this.tabPageTimingiSTAR.Name = "tabPageTimingiSTAR";
            this.DoorHelpProvider.SetShowHelp(this.tabPageTimingiSTAR, ((bool)(resources.GetObject("tabPageTimingiSTAR.ShowHelp"))));
            this.tabPageTimingiSTAR.UseVisualStyleBackColor = true;
            // 
            // groupBoxOptions
            // 
            this.groupBoxOptions.Controls.Add(this.checkBoxShuntFullTime);
            this.groupBoxOptions.Controls.Add(this.checkBoxDelayRelockValid);
            this.groupBoxOptions.Controls.Add(this.checkBoxAlwaysShuntExpire);
            this.groupBoxOptions.ExtValue = 0;
            resources.ApplyResources(this.groupBoxOptions, "groupBoxOptions");
            this.groupBoxOptions.Name = "groupBoxOptions";
            this.DoorHelpProvider.SetShowHelp(this.groupBoxOptions, ((bool)(resources.GetObject("groupBoxOptions.ShowHelp"))));
            this.groupBoxOptions.TabStop = false;
            // 
            // checkBoxShuntFullTime
            // 
            resources.ApplyResources(this.checkBoxShuntFullTime, "checkBoxShuntFullTime");
            this.checkBoxShuntFullTime.Name = "checkBoxShuntFullTime";
            this.checkBoxShuntFullTime.ReadOnlyProperty = false;
            this.DoorHelpProvider.SetShowHelp(this.checkBoxShuntFullTime, ((bool)(resources.GetObject("checkBoxShuntFullTime.ShowHelp"))));
            // 
            // checkBoxDelayRelockValid
            // 
            resources.ApplyResources(this.checkBoxDelayRelockValid, "checkBoxDelayRelockValid");
            this.checkBoxDelayRelockValid.Name = "checkBoxDelayRelockValid";
            this.checkBoxDelayRelockValid.ReadOnlyProperty = false;
            this.DoorHelpProvider.SetShowHelp(this.checkBoxDelayRelockValid, ((bool)(resources.GetObject("checkBoxDelayRelockValid.ShowHelp"))));
            // 
            // checkBoxAlwaysShuntExpire
            // 
            resources.ApplyResources(this.checkBoxAlwaysShuntExpire, "checkBoxAlwaysShuntExpire");
            this.checkBoxAlwaysShuntExpire.Name = "checkBoxAlwaysShuntExpire";
            this.checkBoxAlwaysShuntExpire.ReadOnlyProperty = false;
            this.DoorHelpProvider.SetShowHelp(this.checkBoxAlwaysShuntExpire, ((bool)(resources.GetObject("checkBoxAlwaysShuntExpire.ShowHelp"))));
            // 
            // groupBoxTimers
            // 
            this.groupBoxTimers.Controls.Add(this.dateTimePickerShuntExp);
            this.groupBoxTimers.Controls.Add(this.textBoxUnlockGrace);
            this.groupBoxTimers.Controls.Add(this.textBoxOpenGrace);
            this.groupBoxTimers.Controls.Add(this.textBoxCloseDebounce);
            this.groupBoxTimers.Controls.Add(this.labelUnlockGrace);
            this.groupBoxTimers.Controls.Add(this.labelOpenGrace);
            this.groupBoxTimers.Controls.Add(this.labelCloseDebounce);
            this.groupBoxTimers.Controls.Add(this.labelDelayRelock);
            this.groupBoxTimers.Controls.Add(this.dateTimePickerAltShunt);
            this.groupBoxTimers.Controls.Add(this.textBoxDelayRelock);
            this.groupBoxTimers.Controls.Add(this.textBoxShuntTime);
            this.groupBoxTimers.Controls.Add(this.labelShuntExpireWarning);
            this.groupBoxTimers.Controls.Add(this.textBoxUnlockTime);
            this.groupBoxTimers.Controls.Add(this.labelAltShuntTime);
            this.groupBoxTimers.Controls.Add(this.labelUnlockTime);
            this.groupBoxTimers.Controls.Add(this.labelShuntTime);
            this.groupBoxTimers.ExtValue = 0;
            resources.ApplyResources(this.groupBoxTimers, "groupBoxTimers");
            this.groupBoxTimers.Name = "groupBoxTimers";
            this.DoorHelpProvider.SetShowHelp(this.groupBoxTimers, ((bool)(resources.GetObject("groupBoxTimers.ShowHelp"))));
            this.groupBoxTimers.TabStop = false;
            // 
            // dateTimePickerShuntExp
            // 
            resources.ApplyResources(this.dateTimePickerShuntExp, "dateTimePickerShuntExp");
            this.dateTimePickerShuntExp.CustomFormatNonNullDate = null;
            this.dateTimePickerShuntExp.DateTimePickerControlType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.Default;
            this.dateTimePickerShuntExp.EditingControlDataGridView = null;
            this.dateTimePickerShuntExp.EditingControlRowIndex = 0;
            this.dateTimePickerShuntExp.EditingControlValueChanged = false;
            this.dateTimePickerShuntExp.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerShuntExp.Name = "dateTimePickerShuntExp";
            this.dateTimePickerShuntExp.NullDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerShuntExp.ReturnFormat = "dddd, MMMM dd, yyyy HH:mm:ss";
            this.DoorHelpProvider.SetShowHelp(this.dateTimePickerShuntExp, ((bool)(resources.GetObject("dateTimePickerShuntExp.ShowHelp"))));
            this.dateTimePickerShuntExp.ShowUpDown = true;
            this.dateTimePickerShuntExp.Value = new System.DateTime(2005, 12, 10, 20, 2, 43, 0);
            // 
            // textBoxUnlockGrace
            // 
            this.textBoxUnlockGrace.ControlChanged = true;
            resources.ApplyResources(this.textBoxUnlockGrace, "textBoxUnlockGrace");
            this.textBoxUnlockGrace.Name = "textBoxUnlockGrace";
            this.DoorHelpProvider.SetShowHelp(this.textBoxUnlockGrace, ((bool)(resources.GetObject("textBoxUnlockGrace.ShowHelp"))));
            // 
            // textBoxOpenGrace
            // 
            this.textBoxOpenGrace.ControlChanged = true;
            resources.ApplyResources(this.textBoxOpenGrace, "textBoxOpenGrace");
            this.textBoxOpenGrace.Name = "textBoxOpenGrace";
            this.DoorHelpProvider.SetShowHelp(this.textBoxOpenGrace, ((bool)(resources.GetObject("textBoxOpenGrace.ShowHelp"))));
            // 
            // textBoxCloseDebounce
            // 
            this.textBoxCloseDebounce.ControlChanged = true;
            resources.ApplyResources(this.textBoxCloseDebounce, "textBoxCloseDebounce");
            this.textBoxCloseDebounce.Name = "textBoxCloseDebounce";
            this.DoorHelpProvider.SetShowHelp(this.textBoxCloseDebounce, ((bool)(resources.GetObject("textBoxCloseDebounce.ShowHelp"))));
            // 
            // labelUnlockGrace
            // 
            resources.ApplyResources(this.labelUnlockGrace, "labelUnlockGrace");
            this.labelUnlockGrace.Name = "labelUnlockGrace";
            this.DoorHelpProvider.SetShowHelp(this.labelUnlockGrace, ((bool)(resources.GetObject("labelUnlockGrace.ShowHelp"))));
            // 
            // labelOpenGrace
            // 
            resources.ApplyResources(this.labelOpenGrace, "labelOpenGrace");
            this.labelOpenGrace.Name = "labelOpenGrace";
            this.DoorHelpProvider.SetShowHelp(this.labelOpenGrace, ((bool)(resources.GetObject("labelOpenGrace.ShowHelp"))));
            // 
            // labelCloseDebounce
            // 
            resources.ApplyResources(this.labelCloseDebounce, "labelCloseDebounce");
            this.labelCloseDebounce.Name = "labelCloseDebounce";
            this.DoorHelpProvider.SetShowHelp(this.labelCloseDebounce, ((bool)(resources.GetObject("labelCloseDebounce.ShowHelp"))));
            // 
            // labelDelayRelock
            // 
            resources.ApplyResources(this.labelDelayRelock, "labelDelayRelock");
            this.labelDelayRelock.Name = "labelDelayRelock";
            this.DoorHelpProvider.SetShowHelp(this.labelDelayRelock, ((bool)(resources.GetObject("labelDelayRelock.ShowHelp"))));
            // 
            // dateTimePickerAltShunt
            // 
            resources.ApplyResources(this.dateTimePickerAltShunt, "dateTimePickerAltShunt");
            this.dateTimePickerAltShunt.CustomFormatNonNullDate = null;
            this.dateTimePickerAltShunt.DateTimePickerControlType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.Default;
            this.dateTimePickerAltShunt.EditingControlDataGridView = null;
            this.dateTimePickerAltShunt.EditingControlRowIndex = 0;
            this.dateTimePickerAltShunt.EditingControlValueChanged = false;
            this.dateTimePickerAltShunt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerAltShunt.Name = "dateTimePickerAltShunt";
            this.dateTimePickerAltShunt.NullDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerAltShunt.ReturnFormat = "HH:mm:ss ";
            this.DoorHelpProvider.SetShowHelp(this.dateTimePickerAltShunt, ((bool)(resources.GetObject("dateTimePickerAltShunt.ShowHelp"))));
            this.dateTimePickerAltShunt.ShowUpDown = true;
            this.dateTimePickerAltShunt.Value = new System.DateTime(2005, 9, 13, 0, 0, 0, 0);
            // 
            // textBoxDelayRelock
            // 
            resources.ApplyResources(this.textBoxDelayRelock, "textBoxDelayRelock");
            this.textBoxDelayRelock.Name = "textBoxDelayRelock";
            this.DoorHelpProvider.SetShowHelp(this.textBoxDelayRelock, ((bool)(resources.GetObject("textBoxDelayRelock.ShowHelp"))));
            // 
            // textBoxShuntTime
            // 
            resources.ApplyResources(this.textBoxShuntTime, "textBoxShuntTime");
            this.textBoxShuntTime.Name = "textBoxShuntTime";
            this.DoorHelpProvider.SetShowHelp(this.textBoxShuntTime, ((bool)(resources.GetObject("textBoxShuntTime.ShowHelp"))));
            // 
            // labelShuntExpireWarning
            // 
            resources.ApplyResources(this.labelShuntExpireWarning, "labelShuntExpireWarning");
            this.labelShuntExpireWarning.Name = "labelShuntExpireWarning";
            this.DoorHelpProvider.SetShowHelp(this.labelShuntExpireWarning, ((bool)(resources.GetObject("labelShuntExpireWarning.ShowHelp"))));
            // 
            // textBoxUnlockTime
            // 
            resources.ApplyResources(this.textBoxUnlockTime, "textBoxUnlockTime");
            this.textBoxUnlockTime.Name = "textBoxUnlockTime";
            this.DoorHelpProvider.SetShowHelp(this.textBoxUnlockTime, ((bool)(resources.GetObject("textBoxUnlockTime.ShowHelp"))));
            // 
            // labelAltShuntTime
            // 
            resources.ApplyResources(this.labelAltShuntTime, "labelAltShuntTime");
            this.labelAltShuntTime.Name = "labelAltShuntTime";
            this.DoorHelpProvider.SetShowHelp(this.labelAltShuntTime, ((bool)(resources.GetObject("labelAltShuntTime.ShowHelp"))));
            // 
            // labelUnlockTime
            // 
            resources.ApplyResources(this.labelUnlockTime, "labelUnlockTime");
            this.labelUnlockTime.Name = "labelUnlockTime";
            this.DoorHelpProvider.SetShowHelp(this.labelUnlockTime, ((bool)(resources.GetObject("labelUnlockTime.ShowHelp"))));
            // 
            // labelShuntTime
            // 
            resources.ApplyResources(this.labelShuntTime, "labelShuntTime");
            this.labelShuntTime.Name = "labelShuntTime";
            this.DoorHelpProvider.SetShowHelp(this.labelShuntTime, ((bool)(resources.GetObject("labelShuntTime.ShowHelp"))));
            // 
            // tabPageReaders
            // 
            this.tabPageReaders.Controls.Add(this.groupBoxBidirectionalReaders);
            this.tabPageReaders.Controls.Add(this.groupBoxAccessReaders);
            resources.ApplyResources(this.tabPageReaders, "tabPageReaders");
            this.tabPageReaders.Name = "tabPageReaders";
            this.DoorHelpProvider.SetShowHelp(this.tabPageReaders, ((bool)(resources.GetObject("tabPageReaders.ShowHelp"))));
            this.tabPageReaders.UseVisualStyleBackColor = true;
            // 
            // groupBoxBidirectionalReaders
            // 
            this.groupBoxBidirectionalReaders.Controls.Add(this.label10);
            this.groupBoxBidirectionalReaders.Controls.Add(this.numericUpDownApcInboundActivate);
            this.groupBoxBidirectionalReaders.Controls.Add(this.label11);
            this.groupBoxBidirectionalReaders.Controls.Add(this.lblTenthsSecondsOfMovement);
            this.groupBoxBidirectionalReaders.Controls.Add(this.numericUpDownApcOutboundActivate);
            this.groupBoxBidirectionalReaders.Controls.Add(this.lblMustActivateWithin);
            this.groupBoxBidirectionalReaders.Controls.Add(this.label6);
            this.groupBoxBidirectionalReaders.Controls.Add(this.selectionControlApcOutboundInput);
            this.groupBoxBidirectionalReaders.Controls.Add(this.selectionControlApcInboundInput);
            this.groupBoxBidirectionalReaders.Controls.Add(this.lblActivatonDeterminesMovement);
            this.groupBoxBidirectionalReaders.ExtValue = 0;
            resources.ApplyResources(this.groupBoxBidirectionalReaders, "groupBoxBidirectionalReaders");
            this.groupBoxBidirectionalReaders.Name = "groupBoxBidirectionalReaders";
            this.DoorHelpProvider.SetShowHelp(this.groupBoxBidirectionalReaders, ((bool)(resources.GetObject("groupBoxBidirectionalReaders.ShowHelp"))));
            this.groupBoxBidirectionalReaders.TabStop = false;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            this.DoorHelpProvider.SetShowHelp(this.label10, ((bool)(resources.GetObject("label10.ShowHelp"))));
            // 
            // numericUpDownApcInboundActivate
            // 
            this.numericUpDownApcInboundActivate.ControlChanged = true;
            resources.ApplyResources(this.numericUpDownApcInboundActivate, "numericUpDownApcInboundActivate");
            this.numericUpDownApcInboundActivate.Maximum = new decimal(new int[] {
            MAX_SHUNT_TIME_ISTAR,
            0,
            0,
            0});
            this.numericUpDownApcInboundActivate.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.numericUpDownApcInboundActivate.Name = "numericUpDownApcInboundActivate";
            this.DoorHelpProvider.SetShowHelp(this.numericUpDownApcInboundActivate, ((bool)(resources.GetObject("numericUpDownApcInboundActivate.ShowHelp"))));
            this.DoorToolTip.SetToolTip(this.numericUpDownApcInboundActivate, resources.GetString("numericUpDownApcInboundActivate.ToolTip"));
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            this.DoorHelpProvider.SetShowHelp(this.label11, ((bool)(resources.GetObject("label11.ShowHelp"))));
            // 
            // lblTenthsSecondsOfMovement
            // 
            resources.ApplyResources(this.lblTenthsSecondsOfMovement, "lblTenthsSecondsOfMovement");
            this.lblTenthsSecondsOfMovement.Name = "lblTenthsSecondsOfMovement";
            this.DoorHelpProvider.SetShowHelp(this.lblTenthsSecondsOfMovement, ((bool)(resources.GetObject("lblTenthsSecondsOfMovement.ShowHelp"))));
            // 
            // numericUpDownApcOutboundActivate
            // 
            this.numericUpDownApcOutboundActivate.ControlChanged = true;
            resources.ApplyResources(this.numericUpDownApcOutboundActivate, "numericUpDownApcOutboundActivate");
            this.numericUpDownApcOutboundActivate.Maximum = new decimal(new int[] {
            MAX_SHUNT_TIME_ISTAR,
            0,
            0,
            0});
            this.numericUpDownApcOutboundActivate.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.numericUpDownApcOutboundActivate.Name = "numericUpDownApcOutboundActivate";
            this.DoorHelpProvider.SetShowHelp(this.numericUpDownApcOutboundActivate, ((bool)(resources.GetObject("numericUpDownApcOutboundActivate.ShowHelp"))));
            this.DoorToolTip.SetToolTip(this.numericUpDownApcOutboundActivate, resources.GetString("numericUpDownApcOutboundActivate.ToolTip"));
            // 
            // lblMustActivateWithin
            // 
            resources.ApplyResources(this.lblMustActivateWithin, "lblMustActivateWithin");
            this.lblMustActivateWithin.Name = "lblMustActivateWithin";
            this.DoorHelpProvider.SetShowHelp(this.lblMustActivateWithin, ((bool)(resources.GetObject("lblMustActivateWithin.ShowHelp"))));
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.DoorHelpProvider.SetShowHelp(this.label6, ((bool)(resources.GetObject("label6.ShowHelp"))));
            // 
            // selectionControlApcOutboundInput
            // 
            this.selectionControlApcOutboundInput.ClientComp = null;
            this.selectionControlApcOutboundInput.DisableNewOption = false;
            this.selectionControlApcOutboundInput.EnableGroupToolbar = true;
            this.selectionControlApcOutboundInput.GlobalOnlyOverride = false;
            this.selectionControlApcOutboundInput.GroupsEnabled = false;
            this.selectionControlApcOutboundInput.Info = null;
            resources.ApplyResources(this.selectionControlApcOutboundInput, "selectionControlApcOutboundInput");
            this.selectionControlApcOutboundInput.Name = "selectionControlApcOutboundInput";
            this.selectionControlApcOutboundInput.ObjectCountThreshold = 2500;
            this.selectionControlApcOutboundInput.ObjectsEnabled = true;
            this.selectionControlApcOutboundInput.ReadOnly = false;
            this.selectionControlApcOutboundInput.SelectionColumns = null;
            this.DoorHelpProvider.SetShowHelp(this.selectionControlApcOutboundInput, ((bool)(resources.GetObject("selectionControlApcOutboundInput.ShowHelp"))));
            this.selectionControlApcOutboundInput.StaticDisplayList = null;
            this.DoorToolTip.SetToolTip(this.selectionControlApcOutboundInput, resources.GetString("selectionControlApcOutboundInput.ToolTip"));
            this.selectionControlApcOutboundInput.ValidPropertyList = new string[0];
            // 
            // selectionControlApcInboundInput
            // 
            this.selectionControlApcInboundInput.ClientComp = null;
            this.selectionControlApcInboundInput.DisableNewOption = false;
            this.selectionControlApcInboundInput.EnableGroupToolbar = true;
            this.selectionControlApcInboundInput.GlobalOnlyOverride = false;
            this.selectionControlApcInboundInput.GroupsEnabled = false;
            this.selectionControlApcInboundInput.Info = null;
            resources.ApplyResources(this.selectionControlApcInboundInput, "selectionControlApcInboundInput");
            this.selectionControlApcInboundInput.Name = "selectionControlApcInboundInput";
            this.selectionControlApcInboundInput.ObjectCountThreshold = 2500;
            this.selectionControlApcInboundInput.ObjectsEnabled = true;
            this.selectionControlApcInboundInput.ReadOnly = false;
            this.selectionControlApcInboundInput.SelectionColumns = null;
            this.DoorHelpProvider.SetShowHelp(this.selectionControlApcInboundInput, ((bool)(resources.GetObject("selectionControlApcInboundInput.ShowHelp"))));
            this.selectionControlApcInboundInput.StaticDisplayList = null;
            this.DoorToolTip.SetToolTip(this.selectionControlApcInboundInput, resources.GetString("selectionControlApcInboundInput.ToolTip"));
            this.selectionControlApcInboundInput.ValidPropertyList = new string[0];
            // 
            // lblActivatonDeterminesMovement
            // 
            resources.ApplyResources(this.lblActivatonDeterminesMovement, "lblActivatonDeterminesMovement");
            this.lblActivatonDeterminesMovement.Name = "lblActivatonDeterminesMovement";
            this.DoorHelpProvider.SetShowHelp(this.lblActivatonDeterminesMovement, ((bool)(resources.GetObject("lblActivatonDeterminesMovement.ShowHelp"))));
            // 
            // groupBoxAccessReaders
            // 
            this.groupBoxAccessReaders.Controls.Add(this.checkBoxApcReadersContinous);
            this.groupBoxAccessReaders.Controls.Add(this.label4);
            this.groupBoxAccessReaders.Controls.Add(this.selectionControlApcOutboundAccessReader);
            this.groupBoxAccessReaders.Controls.Add(this.selectionControlApcInboundAccessReader);
            this.groupBoxAccessReaders.Controls.Add(this.label5);
            this.groupBoxAccessReaders.ExtValue = 0;
            resources.ApplyResources(this.groupBoxAccessReaders, "groupBoxAccessReaders");
            this.groupBoxAccessReaders.Name = "groupBoxAccessReaders";
            this.DoorHelpProvider.SetShowHelp(this.groupBoxAccessReaders, ((bool)(resources.GetObject("groupBoxAccessReaders.ShowHelp"))));
            this.groupBoxAccessReaders.TabStop = false;
            // 
            // checkBoxApcReadersContinous
            // 
            resources.ApplyResources(this.checkBoxApcReadersContinous, "checkBoxApcReadersContinous");
            this.checkBoxApcReadersContinous.Name = "checkBoxApcReadersContinous";
            this.checkBoxApcReadersContinous.ReadOnlyProperty = false;
            this.DoorHelpProvider.SetShowHelp(this.checkBoxApcReadersContinous, ((bool)(resources.GetObject("checkBoxApcReadersContinous.ShowHelp"))));
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.DoorHelpProvider.SetShowHelp(this.label4, ((bool)(resources.GetObject("label4.ShowHelp"))));
            // 
            // selectionControlApcOutboundAccessReader
            // 
            this.selectionControlApcOutboundAccessReader.ClientComp = null;
            this.selectionControlApcOutboundAccessReader.DisableNewOption = false;
            this.selectionControlApcOutboundAccessReader.EnableGroupToolbar = true;
            this.selectionControlApcOutboundAccessReader.GlobalOnlyOverride = false;
            this.selectionControlApcOutboundAccessReader.GroupsEnabled = false;
            this.selectionControlApcOutboundAccessReader.Info = null;
            resources.ApplyResources(this.selectionControlApcOutboundAccessReader, "selectionControlApcOutboundAccessReader");
            this.selectionControlApcOutboundAccessReader.Name = "selectionControlApcOutboundAccessReader";
            this.selectionControlApcOutboundAccessReader.ObjectCountThreshold = 2500;
            this.selectionControlApcOutboundAccessReader.ObjectsEnabled = true;
            this.selectionControlApcOutboundAccessReader.ReadOnly = false;
            this.selectionControlApcOutboundAccessReader.SelectionColumns = null;
            this.DoorHelpProvider.SetShowHelp(this.selectionControlApcOutboundAccessReader, ((bool)(resources.GetObject("selectionControlApcOutboundAccessReader.ShowHelp"))));
            this.selectionControlApcOutboundAccessReader.StaticDisplayList = null;
            this.DoorToolTip.SetToolTip(this.selectionControlApcOutboundAccessReader, resources.GetString("selectionControlApcOutboundAccessReader.ToolTip"));
            this.selectionControlApcOutboundAccessReader.ValidPropertyList = new string[0];
            // 
            // selectionControlApcInboundAccessReader
            // 
            this.selectionControlApcInboundAccessReader.ClientComp = null;
            this.selectionControlApcInboundAccessReader.DisableNewOption = false;
            this.selectionControlApcInboundAccessReader.EnableGroupToolbar = true;
            this.selectionControlApcInboundAccessReader.GlobalOnlyOverride = false;
            this.selectionControlApcInboundAccessReader.GroupsEnabled = false;
            this.selectionControlApcInboundAccessReader.Info = null;
            resources.ApplyResources(this.selectionControlApcInboundAccessReader, "selectionControlApcInboundAccessReader");
            this.selectionControlApcInboundAccessReader.Name = "selectionControlApcInboundAccessReader";
            this.selectionControlApcInboundAccessReader.ObjectCountThreshold = 2500;
            this.selectionControlApcInboundAccessReader.ObjectsEnabled = true;
            this.selectionControlApcInboundAccessReader.ReadOnly = false;
            this.selectionControlApcInboundAccessReader.SelectionColumns = null;
            this.DoorHelpProvider.SetShowHelp(this.selectionControlApcInboundAccessReader, ((bool)(resources.GetObject("selectionControlApcInboundAccessReader.ShowHelp"))));
            this.selectionControlApcInboundAccessReader.StaticDisplayList = null;
            this.DoorToolTip.SetToolTip(this.selectionControlApcInboundAccessReader, resources.GetString("selectionControlApcInboundAccessReader.ToolTip"));
            this.selectionControlApcInboundAccessReader.ValidPropertyList = new string[0];
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.DoorHelpProvider.SetShowHelp(this.label5, ((bool)(resources.GetObject("label5.ShowHelp"))));
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.randomScreeningControl1);
            this.tabPageGeneral.Controls.Add(this.groupBoxSettings);
            this.tabPageGeneral.Controls.Add(this.groupBoxLocation);
            this.tabPageGeneral.Controls.Add(this.groupBoxRTE);
            this.tabPageGeneral.Controls.Add(this.groupBoxReaders);
            this.tabPageGeneral.Controls.Add(this.groupBoxHardware);
            resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.DoorHelpProvider.SetShowHelp(this.tabPageGeneral, ((bool)(resources.GetObject("tabPageGeneral.ShowHelp"))));
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // randomScreeningControl1
            // 
            this.randomScreeningControl1.DataObject = null;
            resources.ApplyResources(this.randomScreeningControl1, "randomScreeningControl1");
            this.randomScreeningControl1.Name = "randomScreeningControl1";
            this.randomScreeningControl1.Percent = 0;
            this.DoorHelpProvider.SetShowHelp(this.randomScreeningControl1, ((bool)(resources.GetObject("randomScreeningControl1.ShowHelp"))));
            this.randomScreeningControl1.Load += new System.EventHandler(this.randomScreeningControl1_Load);
            // 
            // groupBoxSettings
            // 
            this.groupBoxSettings.Controls.Add(this.checkBoxRequireManualActionInstructions);
            this.groupBoxSettings.Controls.Add(this.checkBoxReportNonAlarms);
            this.groupBoxSettings.ExtValue = 0;
            resources.ApplyResources(this.groupBoxSettings, "groupBoxSettings");
            this.groupBoxSettings.Name = "groupBoxSettings";
            this.DoorHelpProvider.SetShowHelp(this.groupBoxSettings, ((bool)(resources.GetObject("groupBoxSettings.ShowHelp"))));
            this.groupBoxSettings.TabStop = false;
            // 
            // checkBoxRequireManualActionInstructions
            // 
            resources.ApplyResources(this.checkBoxRequireManualActionInstructions, "checkBoxRequireManualActionInstructions");
            this.checkBoxRequireManualActionInstructions.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.DoorBindingSource, "RequireManualActionInstructions", true));
            this.checkBoxRequireManualActionInstructions.Name = "checkBoxRequireManualActionInstructions";
            this.checkBoxRequireManualActionInstructions.ReadOnlyProperty = false;
            this.DoorHelpProvider.SetShowHelp(this.checkBoxRequireManualActionInstructions, ((bool)(resources.GetObject("checkBoxRequireManualActionInstructions.ShowHelp"))));
            this.DoorToolTip.SetToolTip(this.checkBoxRequireManualActionInstructions, resources.GetString("checkBoxRequireManualActionInstructions.ToolTip"));
            // 
            // checkBoxReportNonAlarms
            // 
            resources.ApplyResources(this.checkBoxReportNonAlarms, "checkBoxReportNonAlarms");
            this.checkBoxReportNonAlarms.Name = "checkBoxReportNonAlarms";
            this.checkBoxReportNonAlarms.ReadOnlyProperty = false;
            this.DoorHelpProvider.SetShowHelp(this.checkBoxReportNonAlarms, ((bool)(resources.GetObject("checkBoxReportNonAlarms.ShowHelp"))));
            // 
            // groupBoxLocation
            // 
            this.groupBoxLocation.Controls.Add(this.textBoxBoard);
            this.groupBoxLocation.Controls.Add(this.labelBoard);
            this.groupBoxLocation.Controls.Add(this.labelController);
            this.groupBoxLocation.Controls.Add(this.textBoxControllerName);
            this.groupBoxLocation.ExtValue = 0;
            resources.ApplyResources(this.groupBoxLocation, "groupBoxLocation");
            this.groupBoxLocation.Name = "groupBoxLocation";
            this.DoorHelpProvider.SetShowHelp(this.groupBoxLocation, ((bool)(resources.GetObject("groupBoxLocation.ShowHelp"))));
            this.groupBoxLocation.TabStop = false;
            // 
            // textBoxBoard
            // 
            this.textBoxBoard.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DoorBindingSource, "ParentName", true));
            resources.ApplyResources(this.textBoxBoard, "textBoxBoard");
            this.textBoxBoard.Name = "textBoxBoard";
            this.textBoxBoard.ReadOnly = true;
            this.DoorHelpProvider.SetShowHelp(this.textBoxBoard, ((bool)(resources.GetObject("textBoxBoard.ShowHelp"))));
            // 
            // labelBoard
            // 
            resources.ApplyResources(this.labelBoard, "labelBoard");
            this.labelBoard.Name = "labelBoard";
            this.DoorHelpProvider.SetShowHelp(this.labelBoard, ((bool)(resources.GetObject("labelBoard.ShowHelp"))));
            // 
            // labelController
            // 
            resources.ApplyResources(this.labelController, "labelController");
            this.labelController.Name = "labelController";
            this.DoorHelpProvider.SetShowHelp(this.labelController, ((bool)(resources.GetObject("labelController.ShowHelp"))));
            // 
            // textBoxControllerName
            // 
            this.textBoxControllerName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DoorBindingSource, "ControllerName", true));
            resources.ApplyResources(this.textBoxControllerName, "textBoxControllerName");
            this.textBoxControllerName.Name = "textBoxControllerName";
            this.textBoxControllerName.ReadOnly = true;
            this.DoorHelpProvider.SetShowHelp(this.textBoxControllerName, ((bool)(resources.GetObject("textBoxControllerName.ShowHelp"))));
            // 
            // groupBoxRTE
            // 
            this.groupBoxRTE.Controls.Add(this.checkBoxShuntWhileActive);
            this.groupBoxRTE.Controls.Add(this.checkBoxUnlockOnRTE);
            this.groupBoxRTE.Controls.Add(this.selectionControlRTE);
            this.groupBoxRTE.Controls.Add(this.labelRTEInput);
            this.groupBoxRTE.ExtValue = 0;
            resources.ApplyResources(this.groupBoxRTE, "groupBoxRTE");
            this.groupBoxRTE.Name = "groupBoxRTE";
            this.DoorHelpProvider.SetShowHelp(this.groupBoxRTE, ((bool)(resources.GetObject("groupBoxRTE.ShowHelp"))));
            this.groupBoxRTE.TabStop = false;
            // 
            // checkBoxShuntWhileActive
            // 
            resources.ApplyResources(this.checkBoxShuntWhileActive, "checkBoxShuntWhileActive");
            this.checkBoxShuntWhileActive.Name = "checkBoxShuntWhileActive";
            this.checkBoxShuntWhileActive.ReadOnlyProperty = false;
            this.DoorHelpProvider.SetShowHelp(this.checkBoxShuntWhileActive, ((bool)(resources.GetObject("checkBoxShuntWhileActive.ShowHelp"))));
            // 
            // checkBoxUnlockOnRTE
            // 
            resources.ApplyResources(this.checkBoxUnlockOnRTE, "checkBoxUnlockOnRTE");
            this.checkBoxUnlockOnRTE.Name = "checkBoxUnlockOnRTE";
            this.checkBoxUnlockOnRTE.ReadOnlyProperty = false;
            this.DoorHelpProvider.SetShowHelp(this.checkBoxUnlockOnRTE, ((bool)(resources.GetObject("checkBoxUnlockOnRTE.ShowHelp"))));
            // 
            // selectionControlRTE
            // 
            this.selectionControlRTE.ClientComp = null;
            this.selectionControlRTE.DisableNewOption = false;
            this.selectionControlRTE.EnableGroupToolbar = true;
            this.selectionControlRTE.GlobalOnlyOverride = false;
            this.selectionControlRTE.GroupsEnabled = false;
            this.selectionControlRTE.Info = null;
            resources.ApplyResources(this.selectionControlRTE, "selectionControlRTE");
            this.selectionControlRTE.Name = "selectionControlRTE";
            this.selectionControlRTE.ObjectCountThreshold = 2500;
            this.selectionControlRTE.ObjectsEnabled = true;
            this.selectionControlRTE.ReadOnly = false;
            this.selectionControlRTE.SelectionColumns = null;
            this.DoorHelpProvider.SetShowHelp(this.selectionControlRTE, ((bool)(resources.GetObject("selectionControlRTE.ShowHelp"))));
            this.selectionControlRTE.StaticDisplayList = null;
            this.DoorToolTip.SetToolTip(this.selectionControlRTE, resources.GetString("selectionControlRTE.ToolTip"));
            this.selectionControlRTE.ValidPropertyList = new string[0];
            // 
            // labelRTEInput
            // 
            resources.ApplyResources(this.labelRTEInput, "labelRTEInput");
            this.labelRTEInput.Name = "labelRTEInput";
            this.DoorHelpProvider.SetShowHelp(this.labelRTEInput, ((bool)(resources.GetObject("labelRTEInput.ShowHelp"))));
            // 
            // groupBoxReaders
            // 
            this.groupBoxReaders.Controls.Add(this.labelSecondaryOutboundReader);
            this.groupBoxReaders.Controls.Add(this.labelSecondaryInboundReader);
            this.groupBoxReaders.Controls.Add(this.selectionControlSecondaryOutboundReader);
            this.groupBoxReaders.Controls.Add(this.selectionControlSecondaryInboundReader);
            this.groupBoxReaders.Controls.Add(this.checkBoxReadersContinous);
            this.groupBoxReaders.Controls.Add(this.labelExitReader);
            this.groupBoxReaders.Controls.Add(this.selectionControlExitReader);
            this.groupBoxReaders.Controls.Add(this.selectionControlEntranceReader);
            this.groupBoxReaders.Controls.Add(this.labelEntranceReader);
            this.groupBoxReaders.ExtValue = 0;
            resources.ApplyResources(this.groupBoxReaders, "groupBoxReaders");
            this.groupBoxReaders.Name = "groupBoxReaders";
            this.DoorHelpProvider.SetShowHelp(this.groupBoxReaders, ((bool)(resources.GetObject("groupBoxReaders.ShowHelp"))));
            this.groupBoxReaders.TabStop = false;
            // 
            // labelSecondaryOutboundReader
            // 
            resources.ApplyResources(this.labelSecondaryOutboundReader, "labelSecondaryOutboundReader");
            this.labelSecondaryOutboundReader.Name = "labelSecondaryOutboundReader";
            this.DoorHelpProvider.SetShowHelp(this.labelSecondaryOutboundReader, ((bool)(resources.GetObject("labelSecondaryOutboundReader.ShowHelp"))));
            // 
            // labelSecondaryInboundReader
            // 
            resources.ApplyResources(this.labelSecondaryInboundReader, "labelSecondaryInboundReader");
            this.labelSecondaryInboundReader.Name = "labelSecondaryInboundReader";
            this.DoorHelpProvider.SetShowHelp(this.labelSecondaryInboundReader, ((bool)(resources.GetObject("labelSecondaryInboundReader.ShowHelp"))));
            // 
            // selectionControlSecondaryOutboundReader
            // 
            this.selectionControlSecondaryOutboundReader.ClientComp = null;
            this.selectionControlSecondaryOutboundReader.DisableNewOption = false;
            this.selectionControlSecondaryOutboundReader.EnableGroupToolbar = true;
            this.selectionControlSecondaryOutboundReader.GlobalOnlyOverride = false;
            this.selectionControlSecondaryOutboundReader.GroupsEnabled = false;
            this.selectionControlSecondaryOutboundReader.Info = null;
            resources.ApplyResources(this.selectionControlSecondaryOutboundReader, "selectionControlSecondaryOutboundReader");
            this.selectionControlSecondaryOutboundReader.Name = "selectionControlSecondaryOutboundReader";
            this.selectionControlSecondaryOutboundReader.ObjectCountThreshold = 2500;
            this.selectionControlSecondaryOutboundReader.ObjectsEnabled = true;
            this.selectionControlSecondaryOutboundReader.ReadOnly = false;
            this.selectionControlSecondaryOutboundReader.SelectionColumns = null;
            this.DoorHelpProvider.SetShowHelp(this.selectionControlSecondaryOutboundReader, ((bool)(resources.GetObject("selectionControlSecondaryOutboundReader.ShowHelp"))));
            this.selectionControlSecondaryOutboundReader.StaticDisplayList = null;
            this.selectionControlSecondaryOutboundReader.ValidPropertyList = new string[0];
            // 
            // selectionControlSecondaryInboundReader
            // 
            this.selectionControlSecondaryInboundReader.ClientComp = null;
            this.selectionControlSecondaryInboundReader.DisableNewOption = false;
            this.selectionControlSecondaryInboundReader.EnableGroupToolbar = true;
            this.selectionControlSecondaryInboundReader.GlobalOnlyOverride = false;
            this.selectionControlSecondaryInboundReader.GroupsEnabled = false;
            this.selectionControlSecondaryInboundReader.Info = null;
            resources.ApplyResources(this.selectionControlSecondaryInboundReader, "selectionControlSecondaryInboundReader");
            this.selectionControlSecondaryInboundReader.Name = "selectionControlSecondaryInboundReader";
            this.selectionControlSecondaryInboundReader.ObjectCountThreshold = 2500;
            this.selectionControlSecondaryInboundReader.ObjectsEnabled = true;
            this.selectionControlSecondaryInboundReader.ReadOnly = false;
            this.selectionControlSecondaryInboundReader.SelectionColumns = null;
            this.DoorHelpProvider.SetShowHelp(this.selectionControlSecondaryInboundReader, ((bool)(resources.GetObject("selectionControlSecondaryInboundReader.ShowHelp"))));
            this.selectionControlSecondaryInboundReader.StaticDisplayList = null;
            this.selectionControlSecondaryInboundReader.ValidPropertyList = new string[0];
            // 
            // checkBoxReadersContinous
            // 
            resources.ApplyResources(this.checkBoxReadersContinous, "checkBoxReadersContinous");
            this.checkBoxReadersContinous.Name = "checkBoxReadersContinous";
            this.checkBoxReadersContinous.ReadOnlyProperty = false;
            this.DoorHelpProvider.SetShowHelp(this.checkBoxReadersContinous, ((bool)(resources.GetObject("checkBoxReadersContinous.ShowHelp"))));
            // 
            // labelExitReader
            // 
            resources.ApplyResources(this.labelExitReader, "labelExitReader");
            this.labelExitReader.Name = "labelExitReader";
            this.DoorHelpProvider.SetShowHelp(this.labelExitReader, ((bool)(resources.GetObject("labelExitReader.ShowHelp"))));
            // 
            // selectionControlExitReader
            // 
            this.selectionControlExitReader.ClientComp = null;
            this.selectionControlExitReader.DisableNewOption = false;
            this.selectionControlExitReader.EnableGroupToolbar = true;
            this.selectionControlExitReader.GlobalOnlyOverride = false;
            this.selectionControlExitReader.GroupsEnabled = false;
            this.selectionControlExitReader.Info = null;
            resources.ApplyResources(this.selectionControlExitReader, "selectionControlExitReader");
            this.selectionControlExitReader.Name = "selectionControlExitReader";
            this.selectionControlExitReader.ObjectCountThreshold = 2500;
            this.selectionControlExitReader.ObjectsEnabled = true;
            this.selectionControlExitReader.ReadOnly = false;
            this.selectionControlExitReader.SelectionColumns = null;
            this.DoorHelpProvider.SetShowHelp(this.selectionControlExitReader, ((bool)(resources.GetObject("selectionControlExitReader.ShowHelp"))));
            this.selectionControlExitReader.StaticDisplayList = null;
            this.DoorToolTip.SetToolTip(this.selectionControlExitReader, resources.GetString("selectionControlExitReader.ToolTip"));
            this.selectionControlExitReader.ValidPropertyList = new string[0];
            // 
            // selectionControlEntranceReader
            // 
            this.selectionControlEntranceReader.ClientComp = null;
            this.selectionControlEntranceReader.DisableNewOption = false;
            this.selectionControlEntranceReader.EnableGroupToolbar = true;
            this.selectionControlEntranceReader.GlobalOnlyOverride = false;
            this.selectionControlEntranceReader.GroupsEnabled = false;
            this.selectionControlEntranceReader.Info = null;
            resources.ApplyResources(this.selectionControlEntranceReader, "selectionControlEntranceReader");
            this.selectionControlEntranceReader.Name = "selectionControlEntranceReader";
            this.selectionControlEntranceReader.ObjectCountThreshold = 2500;
            this.selectionControlEntranceReader.ObjectsEnabled = true;
            this.selectionControlEntranceReader.ReadOnly = false;
            this.selectionControlEntranceReader.SelectionColumns = null;
            this.DoorHelpProvider.SetShowHelp(this.selectionControlEntranceReader, ((bool)(resources.GetObject("selectionControlEntranceReader.ShowHelp"))));
            this.selectionControlEntranceReader.StaticDisplayList = null;
            this.DoorToolTip.SetToolTip(this.selectionControlEntranceReader, resources.GetString("selectionControlEntranceReader.ToolTip"));
            this.selectionControlEntranceReader.ValidPropertyList = new string[0];
            // 
            // labelEntranceReader
            // 
            resources.ApplyResources(this.labelEntranceReader, "labelEntranceReader");
            this.labelEntranceReader.Name = "labelEntranceReader";
            this.DoorHelpProvider.SetShowHelp(this.labelEntranceReader, ((bool)(resources.GetObject("labelEntranceReader.ShowHelp"))));
            // 
            // groupBoxHardware
            // 
            this.groupBoxHardware.Controls.Add(this.selectionControlBondSensor);
            this.groupBoxHardware.Controls.Add(this.labelBondSensor);
            this.groupBoxHardware.Controls.Add(this.selectionControlShuntExpiration);
            this.groupBoxHardware.Controls.Add(this.selectionControlAltShunt);
            this.groupBoxHardware.Controls.Add(this.selectionControlDoorLock);
            this.groupBoxHardware.Controls.Add(this.labelShuntExpiration);
            this.groupBoxHardware.Controls.Add(this.labelAlternateShunt);
            this.groupBoxHardware.Controls.Add(this.labelDoorLock);
            this.groupBoxHardware.Controls.Add(this.labelDSM);
            this.groupBoxHardware.Controls.Add(this.selectionControlDSM);
            this.groupBoxHardware.ExtValue = 0;
            resources.ApplyResources(this.groupBoxHardware, "groupBoxHardware");
            this.groupBoxHardware.Name = "groupBoxHardware";
            this.DoorHelpProvider.SetShowHelp(this.groupBoxHardware, ((bool)(resources.GetObject("groupBoxHardware.ShowHelp"))));
            this.groupBoxHardware.TabStop = false;
            // 
            // selectionControlBondSensor
            // 
            this.selectionControlBondSensor.ClientComp = null;
            this.selectionControlBondSensor.DisableNewOption = false;
            this.selectionControlBondSensor.EnableGroupToolbar = true;
            this.selectionControlBondSensor.GlobalOnlyOverride = false;
            this.selectionControlBondSensor.GroupsEnabled = false;
            this.selectionControlBondSensor.Info = null;
            resources.ApplyResources(this.selectionControlBondSensor, "selectionControlBondSensor");
            this.selectionControlBondSensor.Name = "selectionControlBondSensor";
            this.selectionControlBondSensor.ObjectCountThreshold = 2500;
            this.selectionControlBondSensor.ObjectsEnabled = true;
            this.selectionControlBondSensor.ReadOnly = false;
            this.selectionControlBondSensor.SelectionColumns = null;
            this.DoorHelpProvider.SetShowHelp(this.selectionControlBondSensor, ((bool)(resources.GetObject("selectionControlBondSensor.ShowHelp"))));
            this.selectionControlBondSensor.StaticDisplayList = null;
            this.selectionControlBondSensor.ValidPropertyList = new string[0];
            // 
            // labelBondSensor
            // 
            resources.ApplyResources(this.labelBondSensor, "labelBondSensor");
            this.labelBondSensor.Name = "labelBondSensor";
            this.DoorHelpProvider.SetShowHelp(this.labelBondSensor, ((bool)(resources.GetObject("labelBondSensor.ShowHelp"))));
            // 
            // selectionControlShuntExpiration
            // 
            this.selectionControlShuntExpiration.ClientComp = null;
            this.selectionControlShuntExpiration.DisableNewOption = false;
            this.selectionControlShuntExpiration.EnableGroupToolbar = true;
            this.selectionControlShuntExpiration.GlobalOnlyOverride = false;
            this.selectionControlShuntExpiration.GroupsEnabled = false;
            this.selectionControlShuntExpiration.Info = null;
            resources.ApplyResources(this.selectionControlShuntExpiration, "selectionControlShuntExpiration");
            this.selectionControlShuntExpiration.Name = "selectionControlShuntExpiration";
            this.selectionControlShuntExpiration.ObjectCountThreshold = 2500;
            this.selectionControlShuntExpiration.ObjectsEnabled = true;
            this.selectionControlShuntExpiration.ReadOnly = false;
            this.selectionControlShuntExpiration.SelectionColumns = null;
            this.DoorHelpProvider.SetShowHelp(this.selectionControlShuntExpiration, ((bool)(resources.GetObject("selectionControlShuntExpiration.ShowHelp"))));
            this.selectionControlShuntExpiration.StaticDisplayList = null;
            this.DoorToolTip.SetToolTip(this.selectionControlShuntExpiration, resources.GetString("selectionControlShuntExpiration.ToolTip"));
            this.selectionControlShuntExpiration.ValidPropertyList = new string[0];
            // 
            // selectionControlAltShunt
            // 
            this.selectionControlAltShunt.ClientComp = null;
            this.selectionControlAltShunt.DisableNewOption = false;
            this.selectionControlAltShunt.EnableGroupToolbar = true;
            this.selectionControlAltShunt.GlobalOnlyOverride = false;
            this.selectionControlAltShunt.GroupsEnabled = false;
            this.selectionControlAltShunt.Info = null;
            resources.ApplyResources(this.selectionControlAltShunt, "selectionControlAltShunt");
            this.selectionControlAltShunt.Name = "selectionControlAltShunt";
            this.selectionControlAltShunt.ObjectCountThreshold = 2500;
            this.selectionControlAltShunt.ObjectsEnabled = true;
            this.selectionControlAltShunt.ReadOnly = false;
            this.selectionControlAltShunt.SelectionColumns = null;
            this.DoorHelpProvider.SetShowHelp(this.selectionControlAltShunt, ((bool)(resources.GetObject("selectionControlAltShunt.ShowHelp"))));
            this.selectionControlAltShunt.StaticDisplayList = null;
            this.selectionControlAltShunt.ValidPropertyList = new string[0];
            // 
            // selectionControlDoorLock
            // 
            this.selectionControlDoorLock.ClientComp = null;
            this.selectionControlDoorLock.DisableNewOption = false;
            this.selectionControlDoorLock.EnableGroupToolbar = true;
            this.selectionControlDoorLock.GlobalOnlyOverride = false;
            this.selectionControlDoorLock.GroupsEnabled = false;
            this.selectionControlDoorLock.Info = null;
            resources.ApplyResources(this.selectionControlDoorLock, "selectionControlDoorLock");
            this.selectionControlDoorLock.Name = "selectionControlDoorLock";
            this.selectionControlDoorLock.ObjectCountThreshold = 2500;
            this.selectionControlDoorLock.ObjectsEnabled = true;
            this.selectionControlDoorLock.ReadOnly = false;
            this.selectionControlDoorLock.SelectionColumns = null;
            this.DoorHelpProvider.SetShowHelp(this.selectionControlDoorLock, ((bool)(resources.GetObject("selectionControlDoorLock.ShowHelp"))));
            this.selectionControlDoorLock.StaticDisplayList = null;
            this.DoorToolTip.SetToolTip(this.selectionControlDoorLock, resources.GetString("selectionControlDoorLock.ToolTip"));
            this.selectionControlDoorLock.ValidPropertyList = new string[0];
            // 
            // labelShuntExpiration
            // 
            resources.ApplyResources(this.labelShuntExpiration, "labelShuntExpiration");
            this.labelShuntExpiration.Name = "labelShuntExpiration";
            this.DoorHelpProvider.SetShowHelp(this.labelShuntExpiration, ((bool)(resources.GetObject("labelShuntExpiration.ShowHelp"))));
            // 
            // labelAlternateShunt
            // 
            resources.ApplyResources(this.labelAlternateShunt, "labelAlternateShunt");
            this.labelAlternateShunt.Name = "labelAlternateShunt";
            this.DoorHelpProvider.SetShowHelp(this.labelAlternateShunt, ((bool)(resources.GetObject("labelAlternateShunt.ShowHelp"))));
            // 
            // labelDoorLock
            // 
            resources.ApplyResources(this.labelDoorLock, "labelDoorLock");
            this.labelDoorLock.Name = "labelDoorLock";
            this.DoorHelpProvider.SetShowHelp(this.labelDoorLock, ((bool)(resources.GetObject("labelDoorLock.ShowHelp"))));
            // 
            // labelDSM
            // 
            resources.ApplyResources(this.labelDSM, "labelDSM");
            this.labelDSM.Name = "labelDSM";
            this.DoorHelpProvider.SetShowHelp(this.labelDSM, ((bool)(resources.GetObject("labelDSM.ShowHelp"))));
            // 
            // selectionControlDSM
            // 
            this.selectionControlDSM.ClientComp = null;
            this.selectionControlDSM.DisableNewOption = false;
            this.selectionControlDSM.EnableGroupToolbar = true;
            this.selectionControlDSM.GlobalOnlyOverride = false;
            this.selectionControlDSM.GroupsEnabled = false;
            this.selectionControlDSM.Info = null;
            resources.ApplyResources(this.selectionControlDSM, "selectionControlDSM");
            this.selectionControlDSM.Name = "selectionControlDSM";
            this.selectionControlDSM.ObjectCountThreshold = 2500;
            this.selectionControlDSM.ObjectsEnabled = true;
            this.selectionControlDSM.ReadOnly = false;
            this.selectionControlDSM.SelectionColumns = null;
            this.DoorHelpProvider.SetShowHelp(this.selectionControlDSM, ((bool)(resources.GetObject("selectionControlDSM.ShowHelp"))));
            this.selectionControlDSM.StaticDisplayList = null;
            this.DoorToolTip.SetToolTip(this.selectionControlDSM, resources.GetString("selectionControlDSM.ToolTip"));
            this.selectionControlDSM.ValidPropertyList = new string[0];
            // 
            // tabControlDoor
            // 
            this.tabControlDoor.Controls.Add(this.tabPageGeneral);
            this.tabControlDoor.Controls.Add(this.tabPageReaders);
            this.tabControlDoor.Controls.Add(this.tabPageTimingiSTAR);
            this.tabControlDoor.Controls.Add(this.tabPageTimingISC);
            this.tabControlDoor.Controls.Add(this.tabPageAreasZones);
            this.tabControlDoor.Controls.Add(this.tabPageAccessControl);
            this.tabControlDoor.Controls.Add(this.tabPageDoubleSwipe);
            this.tabControlDoor.Controls.Add(this.tabPageConditionalAccess);
            this.tabControlDoor.Controls.Add(this.tabPageTriggers);
            this.tabControlDoor.Controls.Add(this.tabPageGroups);
            this.tabControlDoor.Controls.Add(this.tabPageStatus);
            this.tabControlDoor.Controls.Add(this.tabPageDoorMonitoring);
            this.tabControlDoor.Controls.Add(this.udfTab);
            this.tabControlDoor.Controls.Add(this.tabPageVisitorManagement);
            this.tabControlDoor.Controls.Add(this.tabPagePreviousPersonnel);
            resources.ApplyResources(this.tabControlDoor, "tabControlDoor");
            this.tabControlDoor.Multiline = true;
            this.tabControlDoor.Name = "tabControlDoor";
            this.tabControlDoor.SelectedIndex = 0;
            this.DoorHelpProvider.SetShowHelp(this.tabControlDoor, ((bool)(resources.GetObject("tabControlDoor.ShowHelp"))));
            // 
            // tabPageConditionalAccess
            // 
            this.tabPageConditionalAccess.Controls.Add(this.selectionControlConditionalAccessSchedule);
            this.tabPageConditionalAccess.Controls.Add(this.labelConditionalAccessSchedule);
            this.tabPageConditionalAccess.Controls.Add(this.selectionControlConditionalAccessEvent);
            this.tabPageConditionalAccess.Controls.Add(this.numericConditionalAccessResponseTime);
            this.tabPageConditionalAccess.Controls.Add(this.labelConditionalAccessEvent);
            this.tabPageConditionalAccess.Controls.Add(this.labelConditionalAccessDelay);
            resources.ApplyResources(this.tabPageConditionalAccess, "tabPageConditionalAccess");
            this.tabPageConditionalAccess.Name = "tabPageConditionalAccess";
            this.DoorHelpProvider.SetShowHelp(this.tabPageConditionalAccess, ((bool)(resources.GetObject("tabPageConditionalAccess.ShowHelp"))));
            this.tabPageConditionalAccess.UseVisualStyleBackColor = true;
            // 
            // selectionControlConditionalAccessSchedule
            // 
            this.selectionControlConditionalAccessSchedule.ClientComp = null;
            this.selectionControlConditionalAccessSchedule.DisableNewOption = false;
            this.selectionControlConditionalAccessSchedule.EnableGroupToolbar = true;
            this.selectionControlConditionalAccessSchedule.GlobalOnlyOverride = false;
            this.selectionControlConditionalAccessSchedule.GroupsEnabled = false;
            this.selectionControlConditionalAccessSchedule.Info = null;
            resources.ApplyResources(this.selectionControlConditionalAccessSchedule, "selectionControlConditionalAccessSchedule");
            this.selectionControlConditionalAccessSchedule.Name = "selectionControlConditionalAccessSchedule";
            this.selectionControlConditionalAccessSchedule.ObjectCountThreshold = 2500;
            this.selectionControlConditionalAccessSchedule.ObjectsEnabled = true;
            this.selectionControlConditionalAccessSchedule.ReadOnly = false;
            this.selectionControlConditionalAccessSchedule.SelectionColumns = null;
            this.DoorHelpProvider.SetShowHelp(this.selectionControlConditionalAccessSchedule, ((bool)(resources.GetObject("selectionControlConditionalAccessSchedule.ShowHelp"))));
            this.selectionControlConditionalAccessSchedule.StaticDisplayList = null;
            this.DoorToolTip.SetToolTip(this.selectionControlConditionalAccessSchedule, resources.GetString("selectionControlConditionalAccessSchedule.ToolTip"));
            this.selectionControlConditionalAccessSchedule.ValidPropertyList = new string[0];
            // 
            // labelConditionalAccessSchedule
            // 
            resources.ApplyResources(this.labelConditionalAccessSchedule, "labelConditionalAccessSchedule");
            this.labelConditionalAccessSchedule.Name = "labelConditionalAccessSchedule";
            this.DoorHelpProvider.SetShowHelp(this.labelConditionalAccessSchedule, ((bool)(resources.GetObject("labelConditionalAccessSchedule.ShowHelp"))));
            // 
            // selectionControlConditionalAccessEvent
            // 
            this.selectionControlConditionalAccessEvent.ClientComp = null;
            this.selectionControlConditionalAccessEvent.DisableNewOption = false;
            this.selectionControlConditionalAccessEvent.EnableGroupToolbar = true;
            this.selectionControlConditionalAccessEvent.GlobalOnlyOverride = false;
            this.selectionControlConditionalAccessEvent.GroupsEnabled = false;
            this.selectionControlConditionalAccessEvent.Info = null;
            resources.ApplyResources(this.selectionControlConditionalAccessEvent, "selectionControlConditionalAccessEvent");
            this.selectionControlConditionalAccessEvent.Name = "selectionControlConditionalAccessEvent";
            this.selectionControlConditionalAccessEvent.ObjectCountThreshold = 2500;
            this.selectionControlConditionalAccessEvent.ObjectsEnabled = true;
            this.selectionControlConditionalAccessEvent.ReadOnly = false;
            this.selectionControlConditionalAccessEvent.SelectionColumns = null;
            this.DoorHelpProvider.SetShowHelp(this.selectionControlConditionalAccessEvent, ((bool)(resources.GetObject("selectionControlConditionalAccessEvent.ShowHelp"))));
            this.selectionControlConditionalAccessEvent.StaticDisplayList = null;
            this.DoorToolTip.SetToolTip(this.selectionControlConditionalAccessEvent, resources.GetString("selectionControlConditionalAccessEvent.ToolTip"));
            this.selectionControlConditionalAccessEvent.ValidPropertyList = new string[0];
            // 
            // numericConditionalAccessResponseTime
            // 
            this.numericConditionalAccessResponseTime.ControlChanged = true;
            resources.ApplyResources(this.numericConditionalAccessResponseTime, "numericConditionalAccessResponseTime");
            this.numericConditionalAccessResponseTime.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numericConditionalAccessResponseTime.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericConditionalAccessResponseTime.Name = "numericConditionalAccessResponseTime";
            this.DoorHelpProvider.SetShowHelp(this.numericConditionalAccessResponseTime, ((bool)(resources.GetObject("numericConditionalAccessResponseTime.ShowHelp"))));
            this.DoorToolTip.SetToolTip(this.numericConditionalAccessResponseTime, resources.GetString("numericConditionalAccessResponseTime.ToolTip"));
            this.numericConditionalAccessResponseTime.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // labelConditionalAccessEvent
            // 
            resources.ApplyResources(this.labelConditionalAccessEvent, "labelConditionalAccessEvent");
            this.labelConditionalAccessEvent.Name = "labelConditionalAccessEvent";
            this.DoorHelpProvider.SetShowHelp(this.labelConditionalAccessEvent, ((bool)(resources.GetObject("labelConditionalAccessEvent.ShowHelp"))));
            // 
            // labelConditionalAccessDelay
            // 
            resources.ApplyResources(this.labelConditionalAccessDelay, "labelConditionalAccessDelay");
            this.labelConditionalAccessDelay.Name = "labelConditionalAccessDelay";
            this.DoorHelpProvider.SetShowHelp(this.labelConditionalAccessDelay, ((bool)(resources.GetObject("labelConditionalAccessDelay.ShowHelp"))));
            this.labelConditionalAccessDelay.Click += new System.EventHandler(this.label12_Click);
            // 
            // tabPageDoorMonitoring
            // 
            this.tabPageDoorMonitoring.Controls.Add(this.toolStripDoorInputLinks);
            this.tabPageDoorMonitoring.Controls.Add(this.dgvDoorInputLink);
            this.tabPageDoorMonitoring.Controls.Add(this.groupBoxMonitoringTimers);
            resources.ApplyResources(this.tabPageDoorMonitoring, "tabPageDoorMonitoring");
            this.tabPageDoorMonitoring.Name = "tabPageDoorMonitoring";
            this.DoorHelpProvider.SetShowHelp(this.tabPageDoorMonitoring, ((bool)(resources.GetObject("tabPageDoorMonitoring.ShowHelp"))));
            this.tabPageDoorMonitoring.UseVisualStyleBackColor = true;
            // 
            // toolStripDoorInputLinks
            // 
            this.toolStripDoorInputLinks.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripDoorInputLinks.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAddDoorInputLink,
            this.toolStripButtonRemoveDoorInputLink});
            resources.ApplyResources(this.toolStripDoorInputLinks, "toolStripDoorInputLinks");
            this.toolStripDoorInputLinks.Name = "toolStripDoorInputLinks";
            this.DoorHelpProvider.SetShowHelp(this.toolStripDoorInputLinks, ((bool)(resources.GetObject("toolStripDoorInputLinks.ShowHelp"))));
            // 
            // toolStripButtonAddDoorInputLink
            // 
            this.toolStripButtonAddDoorInputLink.Image = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Add;
            resources.ApplyResources(this.toolStripButtonAddDoorInputLink, "toolStripButtonAddDoorInputLink");
            this.toolStripButtonAddDoorInputLink.Name = "toolStripButtonAddDoorInputLink";
            // 
            // toolStripButtonRemoveDoorInputLink
            // 
            this.toolStripButtonRemoveDoorInputLink.Image = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Remove;
            resources.ApplyResources(this.toolStripButtonRemoveDoorInputLink, "toolStripButtonRemoveDoorInputLink");
            this.toolStripButtonRemoveDoorInputLink.Name = "toolStripButtonRemoveDoorInputLink";
            // 
            // dgvDoorInputLink
            // 
            this.dgvDoorInputLink.AllowUserToAddRows = false;
            this.dgvDoorInputLink.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dgvDoorInputLink, "dgvDoorInputLink");
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle20.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle20.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDoorInputLink.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle20;
            this.dgvDoorInputLink.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvDoorInputLink.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnDoorInputLinkName,
            this.columnDoorInputLinkType});
            this.dgvDoorInputLink.ControlChanged = true;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle21.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle21.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDoorInputLink.DefaultCellStyle = dataGridViewCellStyle21;
            this.dgvDoorInputLink.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvDoorInputLink.MultiSelect = false;
            this.dgvDoorInputLink.Name = "dgvDoorInputLink";
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle22.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle22.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle22.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDoorInputLink.RowHeadersDefaultCellStyle = dataGridViewCellStyle22;
            this.dgvDoorInputLink.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DoorHelpProvider.SetShowHelp(this.dgvDoorInputLink, ((bool)(resources.GetObject("dgvDoorInputLink.ShowHelp"))));
            this.dgvDoorInputLink.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDoorInputLink_CellContentClick);
            // 
            // columnDoorInputLinkName
            // 
            resources.ApplyResources(this.columnDoorInputLinkName, "columnDoorInputLinkName");
            this.columnDoorInputLinkName.Name = "columnDoorInputLinkName";
            this.columnDoorInputLinkName.ReadOnly = true;
            // 
            // columnDoorInputLinkType
            // 
            resources.ApplyResources(this.columnDoorInputLinkType, "columnDoorInputLinkType");
            this.columnDoorInputLinkType.Name = "columnDoorInputLinkType";
            this.columnDoorInputLinkType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.columnDoorInputLinkType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // groupBoxMonitoringTimers
            // 
            this.groupBoxMonitoringTimers.Controls.Add(this.textBoxRTEChangeTime);
            this.groupBoxMonitoringTimers.Controls.Add(this.textBoxDSMSideBChangeTime);
            this.groupBoxMonitoringTimers.Controls.Add(this.textBoxDSMSideAChangeTime);
            this.groupBoxMonitoringTimers.Controls.Add(this.textBoxCamSensorChangeTime);
            this.groupBoxMonitoringTimers.Controls.Add(this.textBoxLatchBoltChangeTime);
            this.groupBoxMonitoringTimers.Controls.Add(this.textBoxBondSensorChangeTime);
            this.groupBoxMonitoringTimers.Controls.Add(this.textBoxCrashBarChangeTime);
            this.groupBoxMonitoringTimers.Controls.Add(this.labelRTEChangeTime);
            this.groupBoxMonitoringTimers.Controls.Add(this.labelDSMSideBChangeTime);
            this.groupBoxMonitoringTimers.Controls.Add(this.labelDSMSideAChangeTime);
            this.groupBoxMonitoringTimers.Controls.Add(this.labelCamSensorChangeTime);
            this.groupBoxMonitoringTimers.Controls.Add(this.labelLatchBoltChangeTime);
            this.groupBoxMonitoringTimers.Controls.Add(this.labelBondSensorChangeTime);
            this.groupBoxMonitoringTimers.Controls.Add(this.labelCrashBarChangeTime);
            resources.ApplyResources(this.groupBoxMonitoringTimers, "groupBoxMonitoringTimers");
            this.groupBoxMonitoringTimers.Name = "groupBoxMonitoringTimers";
            this.DoorHelpProvider.SetShowHelp(this.groupBoxMonitoringTimers, ((bool)(resources.GetObject("groupBoxMonitoringTimers.ShowHelp"))));
            this.groupBoxMonitoringTimers.TabStop = false;
            // 
            // textBoxRTEChangeTime
            // 
            resources.ApplyResources(this.textBoxRTEChangeTime, "textBoxRTEChangeTime");
            this.textBoxRTEChangeTime.Name = "textBoxRTEChangeTime";
            this.DoorHelpProvider.SetShowHelp(this.textBoxRTEChangeTime, ((bool)(resources.GetObject("textBoxRTEChangeTime.ShowHelp"))));
            // 
            // textBoxDSMSideBChangeTime
            // 
            resources.ApplyResources(this.textBoxDSMSideBChangeTime, "textBoxDSMSideBChangeTime");
            this.textBoxDSMSideBChangeTime.Name = "textBoxDSMSideBChangeTime";
            this.DoorHelpProvider.SetShowHelp(this.textBoxDSMSideBChangeTime, ((bool)(resources.GetObject("textBoxDSMSideBChangeTime.ShowHelp"))));
            // 
            // textBoxDSMSideAChangeTime
            // 
            resources.ApplyResources(this.textBoxDSMSideAChangeTime, "textBoxDSMSideAChangeTime");
            this.textBoxDSMSideAChangeTime.Name = "textBoxDSMSideAChangeTime";
            this.DoorHelpProvider.SetShowHelp(this.textBoxDSMSideAChangeTime, ((bool)(resources.GetObject("textBoxDSMSideAChangeTime.ShowHelp"))));
            // 
            // textBoxCamSensorChangeTime
            // 
            resources.ApplyResources(this.textBoxCamSensorChangeTime, "textBoxCamSensorChangeTime");
            this.textBoxCamSensorChangeTime.Name = "textBoxCamSensorChangeTime";
            this.DoorHelpProvider.SetShowHelp(this.textBoxCamSensorChangeTime, ((bool)(resources.GetObject("textBoxCamSensorChangeTime.ShowHelp"))));
            // 
            // textBoxLatchBoltChangeTime
            // 
            resources.ApplyResources(this.textBoxLatchBoltChangeTime, "textBoxLatchBoltChangeTime");
            this.textBoxLatchBoltChangeTime.Name = "textBoxLatchBoltChangeTime";
            this.DoorHelpProvider.SetShowHelp(this.textBoxLatchBoltChangeTime, ((bool)(resources.GetObject("textBoxLatchBoltChangeTime.ShowHelp"))));
            // 
            // textBoxBondSensorChangeTime
            // 
            resources.ApplyResources(this.textBoxBondSensorChangeTime, "textBoxBondSensorChangeTime");
            this.textBoxBondSensorChangeTime.Name = "textBoxBondSensorChangeTime";
            this.DoorHelpProvider.SetShowHelp(this.textBoxBondSensorChangeTime, ((bool)(resources.GetObject("textBoxBondSensorChangeTime.ShowHelp"))));
            // 
            // textBoxCrashBarChangeTime
            // 
            resources.ApplyResources(this.textBoxCrashBarChangeTime, "textBoxCrashBarChangeTime");
            this.textBoxCrashBarChangeTime.Name = "textBoxCrashBarChangeTime";
            this.DoorHelpProvider.SetShowHelp(this.textBoxCrashBarChangeTime, ((bool)(resources.GetObject("textBoxCrashBarChangeTime.ShowHelp"))));
            // 
            // labelRTEChangeTime
            // 
            resources.ApplyResources(this.labelRTEChangeTime, "labelRTEChangeTime");
            this.labelRTEChangeTime.Name = "labelRTEChangeTime";
            this.DoorHelpProvider.SetShowHelp(this.labelRTEChangeTime, ((bool)(resources.GetObject("labelRTEChangeTime.ShowHelp"))));
            // 
            // labelDSMSideBChangeTime
            // 
            resources.ApplyResources(this.labelDSMSideBChangeTime, "labelDSMSideBChangeTime");
            this.labelDSMSideBChangeTime.Name = "labelDSMSideBChangeTime";
            this.DoorHelpProvider.SetShowHelp(this.labelDSMSideBChangeTime, ((bool)(resources.GetObject("labelDSMSideBChangeTime.ShowHelp"))));
            // 
            // labelDSMSideAChangeTime
            // 
            resources.ApplyResources(this.labelDSMSideAChangeTime, "labelDSMSideAChangeTime");
            this.labelDSMSideAChangeTime.Name = "labelDSMSideAChangeTime";
            this.DoorHelpProvider.SetShowHelp(this.labelDSMSideAChangeTime, ((bool)(resources.GetObject("labelDSMSideAChangeTime.ShowHelp"))));
            // 
            // labelCamSensorChangeTime
            // 
            resources.ApplyResources(this.labelCamSensorChangeTime, "labelCamSensorChangeTime");
            this.labelCamSensorChangeTime.Name = "labelCamSensorChangeTime";
            this.DoorHelpProvider.SetShowHelp(this.labelCamSensorChangeTime, ((bool)(resources.GetObject("labelCamSensorChangeTime.ShowHelp"))));
            // 
            // labelLatchBoltChangeTime
            // 
            resources.ApplyResources(this.labelLatchBoltChangeTime, "labelLatchBoltChangeTime");
            this.labelLatchBoltChangeTime.Name = "labelLatchBoltChangeTime";
            this.DoorHelpProvider.SetShowHelp(this.labelLatchBoltChangeTime, ((bool)(resources.GetObject("labelLatchBoltChangeTime.ShowHelp"))));
            // 
            // labelBondSensorChangeTime
            // 
            resources.ApplyResources(this.labelBondSensorChangeTime, "labelBondSensorChangeTime");
            this.labelBondSensorChangeTime.Name = "labelBondSensorChangeTime";
            this.DoorHelpProvider.SetShowHelp(this.labelBondSensorChangeTime, ((bool)(resources.GetObject("labelBondSensorChangeTime.ShowHelp"))));
            // 
            // labelCrashBarChangeTime
            // 
            resources.ApplyResources(this.labelCrashBarChangeTime, "labelCrashBarChangeTime");
            this.labelCrashBarChangeTime.Name = "labelCrashBarChangeTime";
            this.DoorHelpProvider.SetShowHelp(this.labelCrashBarChangeTime, ((bool)(resources.GetObject("labelCrashBarChangeTime.ShowHelp"))));
            // 
            // udfTab
            // 
            this.udfTab.Controls.Add(this.udfPanel);
            resources.ApplyResources(this.udfTab, "udfTab");
            this.udfTab.Name = "udfTab";
            this.DoorHelpProvider.SetShowHelp(this.udfTab, ((bool)(resources.GetObject("udfTab.ShowHelp"))));
            this.udfTab.UseVisualStyleBackColor = true;
            // 
            // udfPanel
            // 
            resources.ApplyResources(this.udfPanel, "udfPanel");
            this.udfPanel.Controls.Add(this.tableUdfEditors);
            this.udfPanel.Name = "udfPanel";
            this.DoorHelpProvider.SetShowHelp(this.udfPanel, ((bool)(resources.GetObject("udfPanel.ShowHelp"))));
            // 
            // tableUdfEditors
            // 
            resources.ApplyResources(this.tableUdfEditors, "tableUdfEditors");
            this.tableUdfEditors.Name = "tableUdfEditors";
            this.DoorHelpProvider.SetShowHelp(this.tableUdfEditors, ((bool)(resources.GetObject("tableUdfEditors.ShowHelp"))));
            // 
            // tabPageVisitorManagement
            // 
            this.tabPageVisitorManagement.Controls.Add(this.toolStripTriggers);
            this.tabPageVisitorManagement.Controls.Add(this.dgvDoorActions);
            resources.ApplyResources(this.tabPageVisitorManagement, "tabPageVisitorManagement");
            this.tabPageVisitorManagement.Name = "tabPageVisitorManagement";
            this.DoorHelpProvider.SetShowHelp(this.tabPageVisitorManagement, ((bool)(resources.GetObject("tabPageVisitorManagement.ShowHelp"))));
            this.tabPageVisitorManagement.UseVisualStyleBackColor = true;
            // 
            // toolStripTriggers
            // 
            this.toolStripTriggers.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripTriggers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAddDoorAction,
            this.toolStripButtonRemoveDoorAction});
            resources.ApplyResources(this.toolStripTriggers, "toolStripTriggers");
            this.toolStripTriggers.Name = "toolStripTriggers";
            this.DoorHelpProvider.SetShowHelp(this.toolStripTriggers, ((bool)(resources.GetObject("toolStripTriggers.ShowHelp"))));
            // 
            // toolStripButtonAddDoorAction
            // 
            this.toolStripButtonAddDoorAction.Image = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Add;
            resources.ApplyResources(this.toolStripButtonAddDoorAction, "toolStripButtonAddDoorAction");
            this.toolStripButtonAddDoorAction.Name = "toolStripButtonAddDoorAction";
            this.toolStripButtonAddDoorAction.Click += new System.EventHandler(this.toolStripButtonAddDoorAction_Click);
            // 
            // toolStripButtonRemoveDoorAction
            // 
            this.toolStripButtonRemoveDoorAction.Image = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Remove;
            resources.ApplyResources(this.toolStripButtonRemoveDoorAction, "toolStripButtonRemoveDoorAction");
            this.toolStripButtonRemoveDoorAction.Name = "toolStripButtonRemoveDoorAction";
            this.toolStripButtonRemoveDoorAction.Click += new System.EventHandler(this.toolStripButtonRemoveDoorAction_Click);
            // 
            // dgvDoorActions
            // 
            this.dgvDoorActions.AllowUserToAddRows = false;
            this.dgvDoorActions.AllowUserToDeleteRows = false;
            this.dgvDoorActions.AllowUserToOrderColumns = true;
            this.dgvDoorActions.AllowUserToResizeColumns = false;
            resources.ApplyResources(this.dgvDoorActions, "dgvDoorActions");
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle23.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle23.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle23.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle23.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle23.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDoorActions.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle23;
            this.dgvDoorActions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvDoorActions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnDoorActionsActionType,
            this.columnDoorActionsDirection,
            this.columnDoorActionsSchedule,
            this.columnDoorActionsDetails});
            this.dgvDoorActions.ControlChanged = true;
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle24.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle24.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle24.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle24.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle24.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDoorActions.DefaultCellStyle = dataGridViewCellStyle24;
            this.dgvDoorActions.MultiSelect = false;
            this.dgvDoorActions.Name = "dgvDoorActions";
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle27.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle27.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle27.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle27.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle27.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDoorActions.RowHeadersDefaultCellStyle = dataGridViewCellStyle27;
            this.DoorHelpProvider.SetShowHelp(this.dgvDoorActions, ((bool)(resources.GetObject("dgvDoorActions.ShowHelp"))));
            // 
            // columnDoorActionsActionType
            // 
            resources.ApplyResources(this.columnDoorActionsActionType, "columnDoorActionsActionType");
            this.columnDoorActionsActionType.MaxDropDownItems = 2;
            this.columnDoorActionsActionType.Name = "columnDoorActionsActionType";
            this.columnDoorActionsActionType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.columnDoorActionsActionType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // columnDoorActionsDirection
            // 
            resources.ApplyResources(this.columnDoorActionsDirection, "columnDoorActionsDirection");
            this.columnDoorActionsDirection.MaxDropDownItems = 2;
            this.columnDoorActionsDirection.Name = "columnDoorActionsDirection";
            // 
            // columnDoorActionsSchedule
            // 
            this.columnDoorActionsSchedule.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.SelectionControl;
            this.columnDoorActionsSchedule.EnableGroupButton = true;
            this.columnDoorActionsSchedule.EnableNewButton = false;
            this.columnDoorActionsSchedule.GlobalOnlyOverride = false;
            this.columnDoorActionsSchedule.GroupWhereClause = "";
            resources.ApplyResources(this.columnDoorActionsSchedule, "columnDoorActionsSchedule");
            this.columnDoorActionsSchedule.IsTemplate = false;
            this.columnDoorActionsSchedule.LocalOnly = false;
            this.columnDoorActionsSchedule.Name = "columnDoorActionsSchedule";
            this.columnDoorActionsSchedule.NoFilter = false;
            this.columnDoorActionsSchedule.ObjectType = null;
            this.columnDoorActionsSchedule.SelectionColumns = null;
            this.columnDoorActionsSchedule.ValidProperties = null;
            this.columnDoorActionsSchedule.WhereArgs = null;
            this.columnDoorActionsSchedule.WhereClause = "";
            // 
            // columnDoorActionsDetails
            // 
            this.columnDoorActionsDetails.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.SelectionControl;
            this.columnDoorActionsDetails.EnableGroupButton = true;
            this.columnDoorActionsDetails.EnableNewButton = false;
            this.columnDoorActionsDetails.GlobalOnlyOverride = false;
            this.columnDoorActionsDetails.GroupWhereClause = "";
            resources.ApplyResources(this.columnDoorActionsDetails, "columnDoorActionsDetails");
            this.columnDoorActionsDetails.IsTemplate = false;
            this.columnDoorActionsDetails.LocalOnly = false;
            this.columnDoorActionsDetails.Name = "columnDoorActionsDetails";
            this.columnDoorActionsDetails.NoFilter = false;
            this.columnDoorActionsDetails.ObjectType = null;
            this.columnDoorActionsDetails.SelectionColumns = null;
            this.columnDoorActionsDetails.ValidProperties = null;
            this.columnDoorActionsDetails.WhereArgs = null;
            this.columnDoorActionsDetails.WhereClause = "";
            // 
            // tabPagePreviousPersonnel
            // 
            this.tabPagePreviousPersonnel.Controls.Add(this.gbPreviousPersonnelConfiguration);
            this.tabPagePreviousPersonnel.Controls.Add(this.gbPreviousPersonnel);
            resources.ApplyResources(this.tabPagePreviousPersonnel, "tabPagePreviousPersonnel");
            this.tabPagePreviousPersonnel.Name = "tabPagePreviousPersonnel";
            this.tabPagePreviousPersonnel.UseVisualStyleBackColor = true;
            // 
            // gbPreviousPersonnelConfiguration
            // 
            resources.ApplyResources(this.gbPreviousPersonnelConfiguration, "gbPreviousPersonnelConfiguration");
            this.gbPreviousPersonnelConfiguration.Controls.Add(this.btnPreviousPersonnelReplay);
            this.gbPreviousPersonnelConfiguration.Controls.Add(this.lblLimitReplay);
            this.gbPreviousPersonnelConfiguration.Controls.Add(this.cbLimitReplay);
            this.gbPreviousPersonnelConfiguration.Controls.Add(this.lblLimitToPrior);
            this.gbPreviousPersonnelConfiguration.Controls.Add(this.cmbLimitToPrior);
            this.gbPreviousPersonnelConfiguration.Name = "gbPreviousPersonnelConfiguration";
            this.gbPreviousPersonnelConfiguration.TabStop = false;
            // 
            // btnPreviousPersonnelReplay
            // 
            resources.ApplyResources(this.btnPreviousPersonnelReplay, "btnPreviousPersonnelReplay");
            this.btnPreviousPersonnelReplay.Name = "btnPreviousPersonnelReplay";
            this.DoorHelpProvider.SetShowHelp(this.btnPreviousPersonnelReplay, ((bool)(resources.GetObject("btnPreviousPersonnelReplay.ShowHelp"))));
            this.DoorToolTip.SetToolTip(this.btnPreviousPersonnelReplay, resources.GetString("btnPreviousPersonnelReplay.ToolTip"));
            this.btnPreviousPersonnelReplay.UseVisualStyleBackColor = true;
            this.btnPreviousPersonnelReplay.Click += new System.EventHandler(this.btnPreviousPersonnelReplay_Click);
            // 
            // lblLimitReplay
            // 
            resources.ApplyResources(this.lblLimitReplay, "lblLimitReplay");
            this.lblLimitReplay.Name = "lblLimitReplay";
            this.DoorHelpProvider.SetShowHelp(this.lblLimitReplay, ((bool)(resources.GetObject("lblLimitReplay.ShowHelp"))));
            // 
            // cbLimitReplay
            // 
            resources.ApplyResources(this.cbLimitReplay, "cbLimitReplay");
            this.cbLimitReplay.Name = "cbLimitReplay";
            this.DoorHelpProvider.SetShowHelp(this.cbLimitReplay, ((bool)(resources.GetObject("cbLimitReplay.ShowHelp"))));
            this.cbLimitReplay.UseVisualStyleBackColor = true;
            this.cbLimitReplay.CheckedChanged += new System.EventHandler(this.cbLimitReplay_CheckedChanged);
            // 
            // lblLimitToPrior
            // 
            resources.ApplyResources(this.lblLimitToPrior, "lblLimitToPrior");
            this.lblLimitToPrior.Name = "lblLimitToPrior";
            this.DoorHelpProvider.SetShowHelp(this.lblLimitToPrior, ((bool)(resources.GetObject("lblLimitToPrior.ShowHelp"))));
            // 
            // cmbLimitToPrior
            // 
            resources.ApplyResources(this.cmbLimitToPrior, "cmbLimitToPrior");
            this.cmbLimitToPrior.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLimitToPrior.FormattingEnabled = true;
            this.cmbLimitToPrior.Items.AddRange(new object[] {
            resources.GetString("cmbLimitToPrior.Items"),
            resources.GetString("cmbLimitToPrior.Items1"),
            resources.GetString("cmbLimitToPrior.Items2"),
            resources.GetString("cmbLimitToPrior.Items3")});
            this.cmbLimitToPrior.Name = "cmbLimitToPrior";
            this.DoorHelpProvider.SetShowHelp(this.cmbLimitToPrior, ((bool)(resources.GetObject("cmbLimitToPrior.ShowHelp"))));
            this.cmbLimitToPrior.SelectedIndexChanged += new System.EventHandler(this.cmbLimitToPrior_SelectedIndexChanged);
            // 
            // gbPreviousPersonnel
            // 
            resources.ApplyResources(this.gbPreviousPersonnel, "gbPreviousPersonnel");
            this.gbPreviousPersonnel.Name = "gbPreviousPersonnel";
            this.gbPreviousPersonnel.TabStop = false;
            // 
            // DoorEditControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlDoor);
            this.Name = "DoorEditControl";
            this.DoorHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            ((System.ComponentModel.ISupportInitialize)(this.DoorErrorProvider)).EndInit();
            this.tabPageStatus.ResumeLayout(false);
            this.groupBoxStatus.ResumeLayout(false);
            this.groupBoxStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DoorBindingSource)).EndInit();
            this.tabPageGroups.ResumeLayout(false);
            this.tabPageTriggers.ResumeLayout(false);
            this.tabPageDoubleSwipe.ResumeLayout(false);
            this.doubleSwipeBox.ResumeLayout(false);
            this.groupBoxPriorityAndOthers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericPriority)).EndInit();
            this.groupBoxLimit.ResumeLayout(false);
            this.groupBoxPersonnel.ResumeLayout(false);
            this.tabPageAccessControl.ResumeLayout(false);
            this.groupBoxExitAccess.ResumeLayout(false);
            this.groupBoxExitAccess.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewExitAccess)).EndInit();
            this.toolStripExitAccess.ResumeLayout(false);
            this.toolStripExitAccess.PerformLayout();
            this.groupBoxEntryAccess.ResumeLayout(false);
            this.groupBoxEntryAccess.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEntryAccess)).EndInit();
            this.toolStripEntryAccess.ResumeLayout(false);
            this.toolStripEntryAccess.PerformLayout();
            this.tabPageAreasZones.ResumeLayout(false);
            this.groupBoxIntrusionZone.ResumeLayout(false);
            this.groupBoxIntrusionZone.PerformLayout();
            this.groupBoxAreas.ResumeLayout(false);
            this.groupBoxAreas.PerformLayout();
            this.tabPageTimingISC.ResumeLayout(false);
            this.groupBoxExitTimers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewExitTimers)).EndInit();
            this.groupBoxEntryTimers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEntryTimers)).EndInit();
            this.tabPageTimingiSTAR.ResumeLayout(false);
            this.groupBoxOptions.ResumeLayout(false);
            this.groupBoxOptions.PerformLayout();
            this.groupBoxTimers.ResumeLayout(false);
            this.groupBoxTimers.PerformLayout();
            this.tabPageReaders.ResumeLayout(false);
            this.groupBoxBidirectionalReaders.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownApcInboundActivate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownApcOutboundActivate)).EndInit();
            this.groupBoxAccessReaders.ResumeLayout(false);
            this.groupBoxAccessReaders.PerformLayout();
            this.tabPageGeneral.ResumeLayout(false);
            this.groupBoxSettings.ResumeLayout(false);
            this.groupBoxSettings.PerformLayout();
            this.groupBoxLocation.ResumeLayout(false);
            this.groupBoxLocation.PerformLayout();
            this.groupBoxRTE.ResumeLayout(false);
            this.groupBoxRTE.PerformLayout();
            this.groupBoxReaders.ResumeLayout(false);
            this.groupBoxReaders.PerformLayout();
            this.groupBoxHardware.ResumeLayout(false);
            this.tabControlDoor.ResumeLayout(false);
            this.tabPageConditionalAccess.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericConditionalAccessResponseTime)).EndInit();
            this.tabPageDoorMonitoring.ResumeLayout(false);
            this.tabPageDoorMonitoring.PerformLayout();
            this.toolStripDoorInputLinks.ResumeLayout(false);
            this.toolStripDoorInputLinks.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDoorInputLink)).EndInit();
            this.groupBoxMonitoringTimers.ResumeLayout(false);
            this.groupBoxMonitoringTimers.PerformLayout();
            this.udfTab.ResumeLayout(false);
            this.udfPanel.ResumeLayout(false);
            this.udfPanel.PerformLayout();
            this.tabPageVisitorManagement.ResumeLayout(false);
            this.tabPageVisitorManagement.PerformLayout();
            this.toolStripTriggers.ResumeLayout(false);
            this.toolStripTriggers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDoorActions)).EndInit();
            this.tabPagePreviousPersonnel.ResumeLayout(false);
            this.gbPreviousPersonnelConfiguration.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion


    }
}
