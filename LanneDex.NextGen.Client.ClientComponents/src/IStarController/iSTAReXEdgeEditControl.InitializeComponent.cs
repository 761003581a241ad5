using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponents;

namespace LanneDex.NextGen.Client.ClientComponents.IStarController
{

	public partial class iSTAReXEdgeEditControl : iSTAREditControlBase
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(iSTAReXEdgeEditControl));
			this._textBoxPoEBoardInstalled = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
			this._labelPoEBoardInstalled = new System.Windows.Forms.Label();
			this._textBoxReaderSecurityKeyStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
			this._labelReaderSecurityKeyStatus = new System.Windows.Forms.Label();
			this._groupBoxOnboardEthernet2 = new System.Windows.Forms.GroupBox();
			this._textIPAddress2 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
			this._cbUseDHCP2 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
			this._labelIPAddress2 = new System.Windows.Forms.Label();
			this._groupBoxOptions = new System.Windows.Forms.GroupBox();
			this._comboBoxResistor = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
			this._labelSupervising = new System.Windows.Forms.Label();
			this._groupBoxSuppressLEDS = new System.Windows.Forms.GroupBox();
			this._comboBoxOnBoardReaderLEDControl = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
			this._checkBoxLEDLCDPowerOff = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
			this._labelLEDControl = new System.Windows.Forms.Label();
			this._textBoxEdgeModelStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
			this._labelEdgeModelStatus = new System.Windows.Forms.Label();
			this._tabPageInputs = new System.Windows.Forms.TabPage();
			this._groupBoxGeneralInputs = new System.Windows.Forms.GroupBox();
			this._toolStripGeneralInputs = new System.Windows.Forms.ToolStrip();
			this._toolStripButtonAllGeneralInputs = new System.Windows.Forms.ToolStripButton();
			this._toolStripButtonDeleteGeneralInputs = new System.Windows.Forms.ToolStripButton();
			this._dataGridViewGeneralInputs = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
			this._groupMainBoardInputs = new System.Windows.Forms.GroupBox();
			this._toolStripInputs = new System.Windows.Forms.ToolStrip();
			this._toolStripButtonAllInputs = new System.Windows.Forms.ToolStripButton();
			this._toolStripButtonDeleteInputs = new System.Windows.Forms.ToolStripButton();
			this._dataGridMainBoardInputs = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
			this._tabPageOutputs = new System.Windows.Forms.TabPage();
			this._groupBoxRelayOutputs = new System.Windows.Forms.GroupBox();
			this._toolStripRelayOutputs = new System.Windows.Forms.ToolStrip();
			this._toolStripButtonAllRelayOutputs = new System.Windows.Forms.ToolStripButton();
			this._toolStripButtonDeleteRelayOutputs = new System.Windows.Forms.ToolStripButton();
			this._dataGridViewRelayOutputs = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
			this._groupBoxOpenOutputs = new System.Windows.Forms.GroupBox();
			this._toolStripOpenOutputs = new System.Windows.Forms.ToolStrip();
			this._toolStripButtonAllOpenOutputs = new System.Windows.Forms.ToolStripButton();
			this._toolStripButtonDeleteOpenOutputs = new System.Windows.Forms.ToolStripButton();
			this._dataGridViewOpenOutputs = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
			this._tabPageReaders = new System.Windows.Forms.TabPage();
			this._groupBoxReaders = new System.Windows.Forms.GroupBox();
			this._toolStripReaders = new System.Windows.Forms.ToolStrip();
			this._toolStripButtonAllReaders = new System.Windows.Forms.ToolStripButton();
			this._toolStripButtonDeleteReaders = new System.Windows.Forms.ToolStripButton();
			this._dataGridViewReaders = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
			this._tabPageCOM1 = new System.Windows.Forms.TabPage();
			this._groupBoxCOM1Readers = new System.Windows.Forms.GroupBox();
			this._toolStripCOM1Readers = new System.Windows.Forms.ToolStrip();
			this._toolStripButtonAllCOM1Readers = new System.Windows.Forms.ToolStripButton();
			this._toolStripButtonDeleteCOM1Readers = new System.Windows.Forms.ToolStripButton();
			this._dataGridViewCOM1Readers = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
			this._groupCOM1OutputBoards = new System.Windows.Forms.GroupBox();
			this._toolStripCOM1OutBoards = new System.Windows.Forms.ToolStrip();
			this._toolStripButtonAllCOM1OutBoards = new System.Windows.Forms.ToolStripButton();
			this._toolStripButtonDeleteCOM1OutBoards = new System.Windows.Forms.ToolStripButton();
			this._dataGridViewCOM1OutBoards = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
			this._groupCOM1InputBoards = new System.Windows.Forms.GroupBox();
			this._toolStripCOM1InBoards = new System.Windows.Forms.ToolStrip();
			this._toolStripButtonAllCOM1InBoards = new System.Windows.Forms.ToolStripButton();
			this._toolStripButtonDeleteCOM1InBoards = new System.Windows.Forms.ToolStripButton();
			this._dataGridViewCOM1InBoards = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
			this._groupBoxComPortProtocol1 = new System.Windows.Forms.GroupBox();
			this._comboBoxComPortProtocol1 = new System.Windows.Forms.ComboBox();
			this._labelComPortProtocol1 = new System.Windows.Forms.Label();
			this._groupBoxPIMCom1 = new System.Windows.Forms.GroupBox();
			this._dataGridViewPIMCom1 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
			this._toolStripPIMCom1 = new System.Windows.Forms.ToolStrip();
			this._toolStripButtonPIMCom1CreateAll = new System.Windows.Forms.ToolStripButton();
			this._toolStripButtonPIMCom1DeleteAll = new System.Windows.Forms.ToolStripButton();
			this._labelPIMWarning1 = new System.Windows.Forms.Label();
			this._tabPageCOM2 = new System.Windows.Forms.TabPage();
			this._groupBoxComPortProtocol2 = new System.Windows.Forms.GroupBox();
			this._comboBoxComPortProtocol2 = new System.Windows.Forms.ComboBox();
			this._labelComPortProtocol2 = new System.Windows.Forms.Label();
			this._groupBoxCOM2Readers = new System.Windows.Forms.GroupBox();
			this._toolStripCOM2Readers = new System.Windows.Forms.ToolStrip();
			this._toolStripButtonAllCOM2Readers = new System.Windows.Forms.ToolStripButton();
			this._toolStripButtonDeleteCOM2Readers = new System.Windows.Forms.ToolStripButton();
			this._dataGridViewCOM2Readers = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
			this._groupCOM2OutputBoards = new System.Windows.Forms.GroupBox();
			this._toolStripCOM2OutBoards = new System.Windows.Forms.ToolStrip();
			this._toolStripButtonAllCOM2OutBoards = new System.Windows.Forms.ToolStripButton();
			this._toolStripButtonDeleteCOM2OutBoards = new System.Windows.Forms.ToolStripButton();
			this._dataGridViewCOM2OutBoards = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
			this._groupCOM2InputBoards = new System.Windows.Forms.GroupBox();
			this._toolStripCOM2InBoards = new System.Windows.Forms.ToolStrip();
			this._toolStripButtonAllCOM2InBoards = new System.Windows.Forms.ToolStripButton();
			this._toolStripButtonDeleteCOM2InBoards = new System.Windows.Forms.ToolStripButton();
			this._dataGridViewCOM2InBoards = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
			this._groupBoxPIMCom2 = new System.Windows.Forms.GroupBox();
			this._dataGridViewPIMCom2 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
			this._toolStripPIMCom2 = new System.Windows.Forms.ToolStrip();
			this._toolStripButtonPIMCom2CreateAll = new System.Windows.Forms.ToolStripButton();
			this._toolStripButtonPIMCom2DeleteAll = new System.Windows.Forms.ToolStripButton();
			this._labelPIMWarning2 = new System.Windows.Forms.Label();
			this._tabPageCOM3 = new System.Windows.Forms.TabPage();
			this._groupBoxComPortProtocol3 = new System.Windows.Forms.GroupBox();
			this._comboBoxComPortProtocol3 = new System.Windows.Forms.ComboBox();
			this._labelComPortProtocol3 = new System.Windows.Forms.Label();
			this._groupBoxCOM3Readers = new System.Windows.Forms.GroupBox();
			this._toolStripCOM3Readers = new System.Windows.Forms.ToolStrip();
			this._toolStripButtonAllCOM3Readers = new System.Windows.Forms.ToolStripButton();
			this._toolStripButtonDeleteCOM3Readers = new System.Windows.Forms.ToolStripButton();
			this._dataGridViewCOM3Readers = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
			this._groupCOM3OutputBoards = new System.Windows.Forms.GroupBox();
			this._toolStripCOM3OutBoards = new System.Windows.Forms.ToolStrip();
			this._toolStripButtonAllCOM3OutBoards = new System.Windows.Forms.ToolStripButton();
			this._toolStripButtonDeleteCOM3OutBoards = new System.Windows.Forms.ToolStripButton();
			this._dataGridViewCOM3OutBoards = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
			this._groupCOM3InputBoards = new System.Windows.Forms.GroupBox();
			this._toolStripCOM3InBoards = new System.Windows.Forms.ToolStrip();
			this._toolStripButtonAllCOM3InBoards = new System.Windows.Forms.ToolStripButton();
			this._toolStripButtonDeleteCOM3InBoards = new System.Windows.Forms.ToolStripButton();
			this._dataGridViewCOM3InBoards = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
			this._groupBoxPIMCom3 = new System.Windows.Forms.GroupBox();
			this._dataGridViewPIMCom3 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
			this._toolStripPIMCom3 = new System.Windows.Forms.ToolStrip();
			this._toolStripButtonPIMCom3CreateAll = new System.Windows.Forms.ToolStripButton();
			this._toolStripButtonPIMCom3DeleteAll = new System.Windows.Forms.ToolStripButton();
			this._labelPIMWarning3 = new System.Windows.Forms.Label();
            this.ex8ReaderUSBKey = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this._tabControl.SuspendLayout();
            this._generalTabPage.SuspendLayout();
            this._groupBoxOnboardEthernet1.SuspendLayout();
            this._statusTabPage.SuspendLayout();
            this._groupBoxDynamicStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._IStarErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._IStarBindingSource)).BeginInit();
            this._groupBoxController.SuspendLayout();
            this._groupBoxConditionalAccess.SuspendLayout();
            this.networkStatusTab.SuspendLayout();
            this.networkConfigStatusInfo.SuspendLayout();
            this.advancedGroup.SuspendLayout();
            this._groupBoxOnboardEthernet2.SuspendLayout();
            this._groupBoxOptions.SuspendLayout();
            this._groupBoxSuppressLEDS.SuspendLayout();
            this._tabPageInputs.SuspendLayout();
            this._groupBoxGeneralInputs.SuspendLayout();
            this._toolStripGeneralInputs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridViewGeneralInputs)).BeginInit();
            this._groupMainBoardInputs.SuspendLayout();
            this._toolStripInputs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridMainBoardInputs)).BeginInit();
            this._tabPageOutputs.SuspendLayout();
            this._groupBoxRelayOutputs.SuspendLayout();
            this._toolStripRelayOutputs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridViewRelayOutputs)).BeginInit();
            this._groupBoxOpenOutputs.SuspendLayout();
            this._toolStripOpenOutputs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridViewOpenOutputs)).BeginInit();
            this._tabPageReaders.SuspendLayout();
            this._groupBoxReaders.SuspendLayout();
            this._toolStripReaders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridViewReaders)).BeginInit();
            this._tabPageCOM1.SuspendLayout();
            this._groupBoxCOM1Readers.SuspendLayout();
            this._toolStripCOM1Readers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridViewCOM1Readers)).BeginInit();
            this._groupCOM1OutputBoards.SuspendLayout();
            this._toolStripCOM1OutBoards.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridViewCOM1OutBoards)).BeginInit();
            this._groupCOM1InputBoards.SuspendLayout();
            this._toolStripCOM1InBoards.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridViewCOM1InBoards)).BeginInit();
            this._groupBoxComPortProtocol1.SuspendLayout();
            this._groupBoxPIMCom1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridViewPIMCom1)).BeginInit();
            this._toolStripPIMCom1.SuspendLayout();
            this._tabPageCOM2.SuspendLayout();
            this._groupBoxComPortProtocol2.SuspendLayout();
            this._groupBoxCOM2Readers.SuspendLayout();
            this._toolStripCOM2Readers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridViewCOM2Readers)).BeginInit();
            this._groupCOM2OutputBoards.SuspendLayout();
            this._toolStripCOM2OutBoards.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridViewCOM2OutBoards)).BeginInit();
            this._groupCOM2InputBoards.SuspendLayout();
            this._toolStripCOM2InBoards.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridViewCOM2InBoards)).BeginInit();
            this._groupBoxPIMCom2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridViewPIMCom2)).BeginInit();
            this._toolStripPIMCom2.SuspendLayout();
            this._tabPageCOM3.SuspendLayout();
            this._groupBoxComPortProtocol3.SuspendLayout();
            this._groupBoxCOM3Readers.SuspendLayout();
            this._toolStripCOM3Readers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridViewCOM3Readers)).BeginInit();
            this._groupCOM3OutputBoards.SuspendLayout();
            this._toolStripCOM3OutBoards.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridViewCOM3OutBoards)).BeginInit();
            this._groupCOM3InputBoards.SuspendLayout();
            this._toolStripCOM3InBoards.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridViewCOM3InBoards)).BeginInit();
            this._groupBoxPIMCom3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridViewPIMCom3)).BeginInit();
            this._toolStripPIMCom3.SuspendLayout();
            this.SuspendLayout();
            // 
            // _tabControl
            // 
            this._IStarHelpProvider.SetShowHelp(this._tabControl, ((bool)(resources.GetObject("_tabControl.ShowHelp"))));
            // 
            // _generalTabPage
            // 
            this._IStarHelpProvider.SetShowHelp(this._generalTabPage, ((bool)(resources.GetObject("_generalTabPage.ShowHelp"))));
            // 
            // _triggerTabPage
            // 
            this._IStarHelpProvider.SetShowHelp(this._triggerTabPage, ((bool)(resources.GetObject("_triggerTabPage.ShowHelp"))));
            // 
            // _labelControllerType
            // 
            this._IStarHelpProvider.SetShowHelp(this._labelControllerType, ((bool)(resources.GetObject("_labelControllerType.ShowHelp"))));
            // 
            // _textBoxMacAddress
            // 
            this._IStarHelpProvider.SetShowHelp(this._textBoxMacAddress, ((bool)(resources.GetObject("_textBoxMacAddress.ShowHelp"))));
            // 
            // _labelTimeZone
            // 
            this._IStarHelpProvider.SetShowHelp(this._labelTimeZone, ((bool)(resources.GetObject("_labelTimeZone.ShowHelp"))));
            // 
            // _selectionTimeZone
            // 
            this._IStarHelpProvider.SetShowHelp(this._selectionTimeZone, ((bool)(resources.GetObject("_selectionTimeZone.ShowHelp"))));
            this._selectionTimeZone.ValidPropertyList = new string[0];
            // 
            // _groupBoxClusterInfo
            // 
            this._IStarHelpProvider.SetShowHelp(this._groupBoxClusterInfo, ((bool)(resources.GetObject("_groupBoxClusterInfo.ShowHelp"))));
            // 
            // _selectionControlReaderMessages
            // 
            this._IStarHelpProvider.SetShowHelp(this._selectionControlReaderMessages, ((bool)(resources.GetObject("_selectionControlReaderMessages.ShowHelp"))));
            this._IStarToolTip.SetToolTip(this._selectionControlReaderMessages, resources.GetString("_selectionControlReaderMessages.ToolTip"));
            this._selectionControlReaderMessages.ValidPropertyList = new string[0];
            // 
            // _groupBoxOnboardEthernet1
            // 
            this._IStarHelpProvider.SetShowHelp(this._groupBoxOnboardEthernet1, ((bool)(resources.GetObject("_groupBoxOnboardEthernet1.ShowHelp"))));
            resources.ApplyResources(this._groupBoxOnboardEthernet1, "_groupBoxOnboardEthernet1");
            // 
            // _textIPAddress
            // 
            this._IStarHelpProvider.SetShowHelp(this._textIPAddress, ((bool)(resources.GetObject("_textIPAddress.ShowHelp"))));
            // 
            // _cbUseDHCP
            // 
            resources.ApplyResources(this._cbUseDHCP, "_cbUseDHCP");
            this._IStarHelpProvider.SetShowHelp(this._cbUseDHCP, ((bool)(resources.GetObject("_cbUseDHCP.ShowHelp"))));
            // 
            // _statusTabPage
            // 
            this._IStarHelpProvider.SetShowHelp(this._statusTabPage, ((bool)(resources.GetObject("_statusTabPage.ShowHelp"))));
            // 
            // _groupBoxDynamicStatus
            // 
            this._groupBoxDynamicStatus.Controls.Add(this._textBoxPoEBoardInstalled);
            this._groupBoxDynamicStatus.Controls.Add(this._labelPoEBoardInstalled);
            this._groupBoxDynamicStatus.Controls.Add(this._textBoxReaderSecurityKeyStatus);
            this._groupBoxDynamicStatus.Controls.Add(this._labelReaderSecurityKeyStatus);
            this._groupBoxDynamicStatus.Controls.Add(this._textBoxEdgeModelStatus);
            this._groupBoxDynamicStatus.Controls.Add(this._labelEdgeModelStatus);
            this._IStarHelpProvider.SetShowHelp(this._groupBoxDynamicStatus, ((bool)(resources.GetObject("_groupBoxDynamicStatus.ShowHelp"))));
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this.advancedGroup, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._labelOnlineStatus, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._textOnline, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._labelFirmwareVersion, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._labelBootTime, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._labelActualControllerType, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._textBoxFirmwareVersion, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._textBoxBootTime, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._textBoxActualControllerType, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._labelTotalRam, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._labelFreeProgramRam, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._labelTotalStorageRam, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._labelFreeStorageRam, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._labelTotalPhysicalRam, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._textBoxTotalProgramRam, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._textBoxFreeProgramRam, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._textBoxTotalStorageRam, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._textBoxFreeStorageRam, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._textBoxTotalPhysicalRam, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._labelFreePhysicalRam, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._textBoxFreePhysicalRam, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._labelKB1, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._labelKB2, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._labelKB3, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._labelKB4, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._labelKB5, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._labelKB6, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._labelEdgeModelStatus, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._textBoxEdgeModelStatus, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._labelReaderSecurityKeyStatus, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._textBoxReaderSecurityKeyStatus, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._labelPoEBoardInstalled, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._textBoxPoEBoardInstalled, 0);
            // 
            // advancedGroup
            // 
            this.advancedGroup.Controls.Add(this.ex8ReaderUSBKey);
            this.advancedGroup.Controls.Add(this.label5);
            this.advancedGroup.Controls.SetChildIndex(this.label5, 0);
            this.advancedGroup.Controls.SetChildIndex(this.ex8ReaderUSBKey, 0);
            // 
            // _textBoxPoEBoardInstalled
            // 
            this._textBoxPoEBoardInstalled.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._IStarBindingSource, "PoEBoardInstalled", true));
            resources.ApplyResources(this._textBoxPoEBoardInstalled, "_textBoxPoEBoardInstalled");
            this._textBoxPoEBoardInstalled.Name = "_textBoxPoEBoardInstalled";
            this._textBoxPoEBoardInstalled.ReadOnly = true;
            // 
            // _labelPoEBoardInstalled
            // 
            resources.ApplyResources(this._labelPoEBoardInstalled, "_labelPoEBoardInstalled");
            this._labelPoEBoardInstalled.Name = "_labelPoEBoardInstalled";
            // 
            // _textBoxReaderSecurityKeyStatus
            // 
            this._textBoxReaderSecurityKeyStatus.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._IStarBindingSource, "ReaderSecurityKeyStatus", true));
            resources.ApplyResources(this._textBoxReaderSecurityKeyStatus, "_textBoxReaderSecurityKeyStatus");
            this._textBoxReaderSecurityKeyStatus.Name = "_textBoxReaderSecurityKeyStatus";
            this._textBoxReaderSecurityKeyStatus.ReadOnly = true;
            // 
            // _labelReaderSecurityKeyStatus
            // 
            resources.ApplyResources(this._labelReaderSecurityKeyStatus, "_labelReaderSecurityKeyStatus");
            this._labelReaderSecurityKeyStatus.Name = "_labelReaderSecurityKeyStatus";
            // 
            // _groupBoxOnboardEthernet2
            // 
            this._groupBoxOnboardEthernet2.Controls.Add(this._textIPAddress2);
            this._groupBoxOnboardEthernet2.Controls.Add(this._cbUseDHCP2);
            this._groupBoxOnboardEthernet2.Controls.Add(this._labelIPAddress2);
            resources.ApplyResources(this._groupBoxOnboardEthernet2, "_groupBoxOnboardEthernet2");
            this._groupBoxOnboardEthernet2.Name = "_groupBoxOnboardEthernet2";
            this._groupBoxOnboardEthernet2.TabStop = false;
            // 
            // _textIPAddress2
            // 
            this._textIPAddress2.ControlChanged = true;
            this._textIPAddress2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._IStarBindingSource, "IPAddress2", true));
            resources.ApplyResources(this._textIPAddress2, "_textIPAddress2");
            this._textIPAddress2.Name = "_textIPAddress2";
            // 
            // _cbUseDHCP2
            // 
            this._cbUseDHCP2.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._IStarBindingSource, "UseDHCP2", true));
            resources.ApplyResources(this._cbUseDHCP2, "_cbUseDHCP2");
            this._cbUseDHCP2.Name = "_cbUseDHCP2";
            this._cbUseDHCP2.ReadOnlyProperty = false;
            this._cbUseDHCP2.CheckedChanged += new System.EventHandler(this.cbUseDHCP2_CheckedChanged);
            // 
            // _labelIPAddress2
            // 
            resources.ApplyResources(this._labelIPAddress2, "_labelIPAddress2");
            this._labelIPAddress2.Name = "_labelIPAddress2";
            // 
            // _groupBoxOptions
            // 
            this._groupBoxOptions.Controls.Add(this._comboBoxResistor);
            this._groupBoxOptions.Controls.Add(this._labelSupervising);
            resources.ApplyResources(this._groupBoxOptions, "_groupBoxOptions");
            this._groupBoxOptions.Name = "_groupBoxOptions";
            this._IStarHelpProvider.SetShowHelp(this._groupBoxOptions, ((bool)(resources.GetObject("_groupBoxOptions.ShowHelp"))));
            this._groupBoxOptions.TabStop = false;
            // 
            // _comboBoxResistor
            // 
            this._comboBoxResistor.AutoSetDropDownWidth = true;
            this._comboBoxResistor.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this._IStarBindingSource, "ResistorConfig", true));
            this._comboBoxResistor.DeferLoadofEnumeratedTypes = false;
            this._comboBoxResistor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboBoxResistor.FormattingEnabled = true;
            resources.ApplyResources(this._comboBoxResistor, "_comboBoxResistor");
            this._comboBoxResistor.Name = "_comboBoxResistor";
            this._comboBoxResistor.ProgressiveType = false;
            this._IStarHelpProvider.SetShowHelp(this._comboBoxResistor, ((bool)(resources.GetObject("_comboBoxResistor.ShowHelp"))));
            // 
            // _labelSupervising
            // 
            resources.ApplyResources(this._labelSupervising, "_labelSupervising");
            this._labelSupervising.Name = "_labelSupervising";
            this._IStarHelpProvider.SetShowHelp(this._labelSupervising, ((bool)(resources.GetObject("_labelSupervising.ShowHelp"))));
            // 
            // _groupBoxSuppressLEDS
            // 
            this._groupBoxSuppressLEDS.Controls.Add(this._comboBoxOnBoardReaderLEDControl);
            this._groupBoxSuppressLEDS.Controls.Add(this._checkBoxLEDLCDPowerOff);
            this._groupBoxSuppressLEDS.Controls.Add(this._labelLEDControl);
            resources.ApplyResources(this._groupBoxSuppressLEDS, "_groupBoxSuppressLEDS");
            this._groupBoxSuppressLEDS.Name = "_groupBoxSuppressLEDS";
            this._IStarHelpProvider.SetShowHelp(this._groupBoxSuppressLEDS, ((bool)(resources.GetObject("_groupBoxSuppressLEDS.ShowHelp"))));
            this._groupBoxSuppressLEDS.TabStop = false;
            // 
            // _comboBoxOnBoardReaderLEDControl
            // 
            this._comboBoxOnBoardReaderLEDControl.AutoSetDropDownWidth = true;
            this._comboBoxOnBoardReaderLEDControl.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this._IStarBindingSource, "OnBoardReaderLEDControl", true));
            this._comboBoxOnBoardReaderLEDControl.DeferLoadofEnumeratedTypes = false;
            this._comboBoxOnBoardReaderLEDControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboBoxOnBoardReaderLEDControl.FormattingEnabled = true;
            resources.ApplyResources(this._comboBoxOnBoardReaderLEDControl, "_comboBoxOnBoardReaderLEDControl");
            this._comboBoxOnBoardReaderLEDControl.Name = "_comboBoxOnBoardReaderLEDControl";
            this._comboBoxOnBoardReaderLEDControl.ProgressiveType = false;
            this._IStarHelpProvider.SetShowHelp(this._comboBoxOnBoardReaderLEDControl, ((bool)(resources.GetObject("_comboBoxOnBoardReaderLEDControl.ShowHelp"))));
            // 
            // _checkBoxLEDLCDPowerOff
            // 
            resources.ApplyResources(this._checkBoxLEDLCDPowerOff, "_checkBoxLEDLCDPowerOff");
            this._checkBoxLEDLCDPowerOff.Name = "_checkBoxLEDLCDPowerOff";
            this._checkBoxLEDLCDPowerOff.ReadOnlyProperty = false;
            this._IStarHelpProvider.SetShowHelp(this._checkBoxLEDLCDPowerOff, ((bool)(resources.GetObject("_checkBoxLEDLCDPowerOff.ShowHelp"))));
            // 
            // _labelLEDControl
            // 
            resources.ApplyResources(this._labelLEDControl, "_labelLEDControl");
            this._labelLEDControl.Name = "_labelLEDControl";
            this._IStarHelpProvider.SetShowHelp(this._labelLEDControl, ((bool)(resources.GetObject("_labelLEDControl.ShowHelp"))));
            // 
            // _textBoxEdgeModelStatus
            // 
            this._textBoxEdgeModelStatus.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._IStarBindingSource, "EdgeModelStatus", true));
            resources.ApplyResources(this._textBoxEdgeModelStatus, "_textBoxEdgeModelStatus");
            this._textBoxEdgeModelStatus.Name = "_textBoxEdgeModelStatus";
            this._textBoxEdgeModelStatus.ReadOnly = true;
            this._IStarHelpProvider.SetShowHelp(this._textBoxEdgeModelStatus, ((bool)(resources.GetObject("_textBoxEdgeModelStatus.ShowHelp"))));
            // 
            // _labelEdgeModelStatus
            // 
            resources.ApplyResources(this._labelEdgeModelStatus, "_labelEdgeModelStatus");
            this._labelEdgeModelStatus.Name = "_labelEdgeModelStatus";
            this._IStarHelpProvider.SetShowHelp(this._labelEdgeModelStatus, ((bool)(resources.GetObject("_labelEdgeModelStatus.ShowHelp"))));
            // 
            // _tabPageInputs
            // 
            this._tabPageInputs.Controls.Add(this._groupBoxGeneralInputs);
            this._tabPageInputs.Controls.Add(this._groupMainBoardInputs);
            resources.ApplyResources(this._tabPageInputs, "_tabPageInputs");
            this._tabPageInputs.Name = "_tabPageInputs";
            this._tabPageInputs.UseVisualStyleBackColor = true;
            this._tabPageInputs.Enter += new System.EventHandler(this.TabPageInputs_Enter);
            // 
            // _groupBoxGeneralInputs
            // 
            this._groupBoxGeneralInputs.Controls.Add(this._toolStripGeneralInputs);
            this._groupBoxGeneralInputs.Controls.Add(this._dataGridViewGeneralInputs);
            resources.ApplyResources(this._groupBoxGeneralInputs, "_groupBoxGeneralInputs");
            this._groupBoxGeneralInputs.Name = "_groupBoxGeneralInputs";
            this._IStarHelpProvider.SetShowHelp(this._groupBoxGeneralInputs, ((bool)(resources.GetObject("_groupBoxGeneralInputs.ShowHelp"))));
            this._groupBoxGeneralInputs.TabStop = false;
            // 
            // _toolStripGeneralInputs
            // 
            this._toolStripGeneralInputs.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._toolStripGeneralInputs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._toolStripButtonAllGeneralInputs,
            this._toolStripButtonDeleteGeneralInputs});
            resources.ApplyResources(this._toolStripGeneralInputs, "_toolStripGeneralInputs");
            this._toolStripGeneralInputs.Name = "_toolStripGeneralInputs";
            this._IStarHelpProvider.SetShowHelp(this._toolStripGeneralInputs, ((bool)(resources.GetObject("_toolStripGeneralInputs.ShowHelp"))));
            this._toolStripGeneralInputs.TabStop = true;
            // 
            // _toolStripButtonAllGeneralInputs
            // 
            resources.ApplyResources(this._toolStripButtonAllGeneralInputs, "_toolStripButtonAllGeneralInputs");
            this._toolStripButtonAllGeneralInputs.Name = "_toolStripButtonAllGeneralInputs";
            // 
            // _toolStripButtonDeleteGeneralInputs
            // 
            resources.ApplyResources(this._toolStripButtonDeleteGeneralInputs, "_toolStripButtonDeleteGeneralInputs");
            this._toolStripButtonDeleteGeneralInputs.Name = "_toolStripButtonDeleteGeneralInputs";
            // 
            // _dataGridViewGeneralInputs
            // 
            this._dataGridViewGeneralInputs.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this._dataGridViewGeneralInputs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this._dataGridViewGeneralInputs.GridRows = 8;
            resources.ApplyResources(this._dataGridViewGeneralInputs, "_dataGridViewGeneralInputs");
            this._dataGridViewGeneralInputs.Name = "_dataGridViewGeneralInputs";
            this._dataGridViewGeneralInputs.RowTemplate.Height = 24;
            this._IStarHelpProvider.SetShowHelp(this._dataGridViewGeneralInputs, ((bool)(resources.GetObject("_dataGridViewGeneralInputs.ShowHelp"))));
            // 
            // _groupMainBoardInputs
            // 
            this._groupMainBoardInputs.Controls.Add(this._toolStripInputs);
            this._groupMainBoardInputs.Controls.Add(this._dataGridMainBoardInputs);
            resources.ApplyResources(this._groupMainBoardInputs, "_groupMainBoardInputs");
            this._groupMainBoardInputs.Name = "_groupMainBoardInputs";
            this._IStarHelpProvider.SetShowHelp(this._groupMainBoardInputs, ((bool)(resources.GetObject("_groupMainBoardInputs.ShowHelp"))));
            this._groupMainBoardInputs.TabStop = false;
            // 
            // _toolStripInputs
            // 
            this._toolStripInputs.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._toolStripInputs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._toolStripButtonAllInputs,
            this._toolStripButtonDeleteInputs});
            resources.ApplyResources(this._toolStripInputs, "_toolStripInputs");
            this._toolStripInputs.Name = "_toolStripInputs";
            this._IStarHelpProvider.SetShowHelp(this._toolStripInputs, ((bool)(resources.GetObject("_toolStripInputs.ShowHelp"))));
            this._toolStripInputs.TabStop = true;
            // 
            // _toolStripButtonAllInputs
            // 
            resources.ApplyResources(this._toolStripButtonAllInputs, "_toolStripButtonAllInputs");
            this._toolStripButtonAllInputs.Name = "_toolStripButtonAllInputs";
            // 
            // _toolStripButtonDeleteInputs
            // 
            resources.ApplyResources(this._toolStripButtonDeleteInputs, "_toolStripButtonDeleteInputs");
            this._toolStripButtonDeleteInputs.Name = "_toolStripButtonDeleteInputs";
            // 
            // _dataGridMainBoardInputs
            // 
            this._dataGridMainBoardInputs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            resources.ApplyResources(this._dataGridMainBoardInputs, "_dataGridMainBoardInputs");
            this._dataGridMainBoardInputs.Name = "_dataGridMainBoardInputs";
            this._dataGridMainBoardInputs.RowTemplate.Height = 24;
            this._IStarHelpProvider.SetShowHelp(this._dataGridMainBoardInputs, ((bool)(resources.GetObject("_dataGridMainBoardInputs.ShowHelp"))));
            // 
            // _tabPageOutputs
            // 
            this._tabPageOutputs.Controls.Add(this._groupBoxRelayOutputs);
            this._tabPageOutputs.Controls.Add(this._groupBoxOpenOutputs);
            resources.ApplyResources(this._tabPageOutputs, "_tabPageOutputs");
            this._tabPageOutputs.Name = "_tabPageOutputs";
            this._tabPageOutputs.UseVisualStyleBackColor = true;
            this._tabPageOutputs.Enter += new System.EventHandler(this.TabPageOutputs_Enter);
            // 
            // _groupBoxRelayOutputs
            // 
            this._groupBoxRelayOutputs.Controls.Add(this._toolStripRelayOutputs);
            this._groupBoxRelayOutputs.Controls.Add(this._dataGridViewRelayOutputs);
            resources.ApplyResources(this._groupBoxRelayOutputs, "_groupBoxRelayOutputs");
            this._groupBoxRelayOutputs.Name = "_groupBoxRelayOutputs";
            this._IStarHelpProvider.SetShowHelp(this._groupBoxRelayOutputs, ((bool)(resources.GetObject("_groupBoxRelayOutputs.ShowHelp"))));
            this._groupBoxRelayOutputs.TabStop = false;
            // 
            // _toolStripRelayOutputs
            // 
            this._toolStripRelayOutputs.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._toolStripRelayOutputs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._toolStripButtonAllRelayOutputs,
            this._toolStripButtonDeleteRelayOutputs});
            resources.ApplyResources(this._toolStripRelayOutputs, "_toolStripRelayOutputs");
            this._toolStripRelayOutputs.Name = "_toolStripRelayOutputs";
            this._IStarHelpProvider.SetShowHelp(this._toolStripRelayOutputs, ((bool)(resources.GetObject("_toolStripRelayOutputs.ShowHelp"))));
            this._toolStripRelayOutputs.TabStop = true;
            // 
            // _toolStripButtonAllRelayOutputs
            // 
            resources.ApplyResources(this._toolStripButtonAllRelayOutputs, "_toolStripButtonAllRelayOutputs");
            this._toolStripButtonAllRelayOutputs.Name = "_toolStripButtonAllRelayOutputs";
            // 
            // _toolStripButtonDeleteRelayOutputs
            // 
            resources.ApplyResources(this._toolStripButtonDeleteRelayOutputs, "_toolStripButtonDeleteRelayOutputs");
            this._toolStripButtonDeleteRelayOutputs.Name = "_toolStripButtonDeleteRelayOutputs";
            // 
            // _dataGridViewRelayOutputs
            // 
            this._dataGridViewRelayOutputs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            resources.ApplyResources(this._dataGridViewRelayOutputs, "_dataGridViewRelayOutputs");
            this._dataGridViewRelayOutputs.Name = "_dataGridViewRelayOutputs";
            this._dataGridViewRelayOutputs.RowTemplate.Height = 24;
            this._IStarHelpProvider.SetShowHelp(this._dataGridViewRelayOutputs, ((bool)(resources.GetObject("_dataGridViewRelayOutputs.ShowHelp"))));
            // 
            // _groupBoxOpenOutputs
            // 
            this._groupBoxOpenOutputs.Controls.Add(this._toolStripOpenOutputs);
            this._groupBoxOpenOutputs.Controls.Add(this._dataGridViewOpenOutputs);
            resources.ApplyResources(this._groupBoxOpenOutputs, "_groupBoxOpenOutputs");
            this._groupBoxOpenOutputs.Name = "_groupBoxOpenOutputs";
            this._IStarHelpProvider.SetShowHelp(this._groupBoxOpenOutputs, ((bool)(resources.GetObject("_groupBoxOpenOutputs.ShowHelp"))));
            this._groupBoxOpenOutputs.TabStop = false;
            // 
            // _toolStripOpenOutputs
            // 
            this._toolStripOpenOutputs.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._toolStripOpenOutputs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._toolStripButtonAllOpenOutputs,
            this._toolStripButtonDeleteOpenOutputs});
            resources.ApplyResources(this._toolStripOpenOutputs, "_toolStripOpenOutputs");
            this._toolStripOpenOutputs.Name = "_toolStripOpenOutputs";
            this._IStarHelpProvider.SetShowHelp(this._toolStripOpenOutputs, ((bool)(resources.GetObject("_toolStripOpenOutputs.ShowHelp"))));
            this._toolStripOpenOutputs.TabStop = true;
            // 
            // _toolStripButtonAllOpenOutputs
            // 
            resources.ApplyResources(this._toolStripButtonAllOpenOutputs, "_toolStripButtonAllOpenOutputs");
            this._toolStripButtonAllOpenOutputs.Name = "_toolStripButtonAllOpenOutputs";
            // 
            // _toolStripButtonDeleteOpenOutputs
            // 
            resources.ApplyResources(this._toolStripButtonDeleteOpenOutputs, "_toolStripButtonDeleteOpenOutputs");
            this._toolStripButtonDeleteOpenOutputs.Name = "_toolStripButtonDeleteOpenOutputs";
            // 
            // _dataGridViewOpenOutputs
            // 
            this._dataGridViewOpenOutputs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            resources.ApplyResources(this._dataGridViewOpenOutputs, "_dataGridViewOpenOutputs");
            this._dataGridViewOpenOutputs.Name = "_dataGridViewOpenOutputs";
            this._dataGridViewOpenOutputs.RowTemplate.Height = 24;
            this._IStarHelpProvider.SetShowHelp(this._dataGridViewOpenOutputs, ((bool)(resources.GetObject("_dataGridViewOpenOutputs.ShowHelp"))));
            // 
            // _tabPageReaders
            // 
            this._tabPageReaders.Controls.Add(this._groupBoxReaders);
            resources.ApplyResources(this._tabPageReaders, "_tabPageReaders");
            this._tabPageReaders.Name = "_tabPageReaders";
            this._tabPageReaders.UseVisualStyleBackColor = true;
            this._tabPageReaders.Enter += new System.EventHandler(this.TabPageReaders_Enter);
            // 
            // _groupBoxReaders
            // 
            this._groupBoxReaders.Controls.Add(this._toolStripReaders);
            this._groupBoxReaders.Controls.Add(this._dataGridViewReaders);
            resources.ApplyResources(this._groupBoxReaders, "_groupBoxReaders");
            this._groupBoxReaders.Name = "_groupBoxReaders";
            this._IStarHelpProvider.SetShowHelp(this._groupBoxReaders, ((bool)(resources.GetObject("_groupBoxReaders.ShowHelp"))));
            this._groupBoxReaders.TabStop = false;
            // 
            // _toolStripReaders
            // 
            this._toolStripReaders.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._toolStripReaders.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._toolStripButtonAllReaders,
            this._toolStripButtonDeleteReaders});
            resources.ApplyResources(this._toolStripReaders, "_toolStripReaders");
            this._toolStripReaders.Name = "_toolStripReaders";
            this._IStarHelpProvider.SetShowHelp(this._toolStripReaders, ((bool)(resources.GetObject("_toolStripReaders.ShowHelp"))));
            this._toolStripReaders.TabStop = true;
            // 
            // _toolStripButtonAllReaders
            // 
            resources.ApplyResources(this._toolStripButtonAllReaders, "_toolStripButtonAllReaders");
            this._toolStripButtonAllReaders.Name = "_toolStripButtonAllReaders";
            // 
            // _toolStripButtonDeleteReaders
            // 
            resources.ApplyResources(this._toolStripButtonDeleteReaders, "_toolStripButtonDeleteReaders");
            this._toolStripButtonDeleteReaders.Name = "_toolStripButtonDeleteReaders";
            // 
            // _dataGridViewReaders
            // 
            this._dataGridViewReaders.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            resources.ApplyResources(this._dataGridViewReaders, "_dataGridViewReaders");
            this._dataGridViewReaders.Name = "_dataGridViewReaders";
            this._dataGridViewReaders.RowTemplate.Height = 24;
            this._IStarHelpProvider.SetShowHelp(this._dataGridViewReaders, ((bool)(resources.GetObject("_dataGridViewReaders.ShowHelp"))));
            // 
            // _tabPageCOM1
            // 
            this._tabPageCOM1.Controls.Add(this._groupBoxCOM1Readers);
            this._tabPageCOM1.Controls.Add(this._groupCOM1OutputBoards);
            this._tabPageCOM1.Controls.Add(this._groupCOM1InputBoards);
            this._tabPageCOM1.Controls.Add(this._groupBoxComPortProtocol1);
            this._tabPageCOM1.Controls.Add(this._groupBoxPIMCom1);
            this._tabPageCOM1.Controls.Add(this._labelPIMWarning1);
            resources.ApplyResources(this._tabPageCOM1, "_tabPageCOM1");
            this._tabPageCOM1.Name = "_tabPageCOM1";
            this._tabPageCOM1.UseVisualStyleBackColor = true;
            this._tabPageCOM1.Enter += new System.EventHandler(this.TabPageCOM1_Enter);
            // 
            // _groupBoxCOM1Readers
            // 
            this._groupBoxCOM1Readers.Controls.Add(this._toolStripCOM1Readers);
            this._groupBoxCOM1Readers.Controls.Add(this._dataGridViewCOM1Readers);
            resources.ApplyResources(this._groupBoxCOM1Readers, "_groupBoxCOM1Readers");
            this._groupBoxCOM1Readers.Name = "_groupBoxCOM1Readers";
            this._IStarHelpProvider.SetShowHelp(this._groupBoxCOM1Readers, ((bool)(resources.GetObject("_groupBoxCOM1Readers.ShowHelp"))));
            this._groupBoxCOM1Readers.TabStop = false;
            this._groupBoxCOM1Readers.Tag = "COM1";
            // 
            // _toolStripCOM1Readers
            // 
            this._toolStripCOM1Readers.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._toolStripCOM1Readers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._toolStripButtonAllCOM1Readers,
            this._toolStripButtonDeleteCOM1Readers});
            resources.ApplyResources(this._toolStripCOM1Readers, "_toolStripCOM1Readers");
            this._toolStripCOM1Readers.Name = "_toolStripCOM1Readers";
            this._IStarHelpProvider.SetShowHelp(this._toolStripCOM1Readers, ((bool)(resources.GetObject("_toolStripCOM1Readers.ShowHelp"))));
            this._toolStripCOM1Readers.TabStop = true;
            // 
            // _toolStripButtonAllCOM1Readers
            // 
            resources.ApplyResources(this._toolStripButtonAllCOM1Readers, "_toolStripButtonAllCOM1Readers");
            this._toolStripButtonAllCOM1Readers.Name = "_toolStripButtonAllCOM1Readers";
            // 
            // _toolStripButtonDeleteCOM1Readers
            // 
            resources.ApplyResources(this._toolStripButtonDeleteCOM1Readers, "_toolStripButtonDeleteCOM1Readers");
            this._toolStripButtonDeleteCOM1Readers.Name = "_toolStripButtonDeleteCOM1Readers";
            // 
            // _dataGridViewCOM1Readers
            // 
            this._dataGridViewCOM1Readers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            resources.ApplyResources(this._dataGridViewCOM1Readers, "_dataGridViewCOM1Readers");
            this._dataGridViewCOM1Readers.Name = "_dataGridViewCOM1Readers";
            this._dataGridViewCOM1Readers.RowTemplate.Height = 24;
            this._IStarHelpProvider.SetShowHelp(this._dataGridViewCOM1Readers, ((bool)(resources.GetObject("_dataGridViewCOM1Readers.ShowHelp"))));
            resources.ApplyResources(this._groupCOM1OutputBoards, "_groupCOM1OutputBoards");
            this._groupCOM1OutputBoards.Controls.Add(this._toolStripCOM1OutBoards);
            this._groupCOM1OutputBoards.Controls.Add(this._dataGridViewCOM1OutBoards);
            this._groupCOM1OutputBoards.Name = "_groupCOM1OutputBoards";
            this._IStarHelpProvider.SetShowHelp(this._groupCOM1OutputBoards, ((bool)(resources.GetObject("_groupCOM1OutputBoards.ShowHelp"))));
            this._groupCOM1OutputBoards.TabStop = false;
            this._groupCOM1OutputBoards.Tag = "COM1";
            // 
            // _toolStripCOM1OutBoards
            // 
            this._toolStripCOM1OutBoards.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._toolStripCOM1OutBoards.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._toolStripButtonAllCOM1OutBoards,
            this._toolStripButtonDeleteCOM1OutBoards});
            resources.ApplyResources(this._toolStripCOM1OutBoards, "_toolStripCOM1OutBoards");
            this._toolStripCOM1OutBoards.Name = "_toolStripCOM1OutBoards";
            this._IStarHelpProvider.SetShowHelp(this._toolStripCOM1OutBoards, ((bool)(resources.GetObject("_toolStripCOM1OutBoards.ShowHelp"))));
            this._toolStripCOM1OutBoards.TabStop = true;
            // 
            // _toolStripButtonAllCOM1OutBoards
            // 
            resources.ApplyResources(this._toolStripButtonAllCOM1OutBoards, "_toolStripButtonAllCOM1OutBoards");
            this._toolStripButtonAllCOM1OutBoards.Name = "_toolStripButtonAllCOM1OutBoards";
            // 
            // _toolStripButtonDeleteCOM1OutBoards
            // 
            resources.ApplyResources(this._toolStripButtonDeleteCOM1OutBoards, "_toolStripButtonDeleteCOM1OutBoards");
            this._toolStripButtonDeleteCOM1OutBoards.Name = "_toolStripButtonDeleteCOM1OutBoards";
            // 
            // _dataGridViewCOM1OutBoards
            // 
            this._dataGridViewCOM1OutBoards.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            resources.ApplyResources(this._dataGridViewCOM1OutBoards, "_dataGridViewCOM1OutBoards");
            this._dataGridViewCOM1OutBoards.Name = "_dataGridViewCOM1OutBoards";
            this._dataGridViewCOM1OutBoards.RowTemplate.Height = 24;
            this._IStarHelpProvider.SetShowHelp(this._dataGridViewCOM1OutBoards, ((bool)(resources.GetObject("_dataGridViewCOM1OutBoards.ShowHelp"))));
            // 
            // _groupCOM1InputBoards
            // 
            this._groupCOM1InputBoards.Controls.Add(this._toolStripCOM1InBoards);
            this._groupCOM1InputBoards.Controls.Add(this._dataGridViewCOM1InBoards);
            resources.ApplyResources(this._groupCOM1InputBoards, "_groupCOM1InputBoards");
            this._groupCOM1InputBoards.Name = "_groupCOM1InputBoards";
            this._IStarHelpProvider.SetShowHelp(this._groupCOM1InputBoards, ((bool)(resources.GetObject("_groupCOM1InputBoards.ShowHelp"))));
            this._groupCOM1InputBoards.TabStop = false;
            this._groupCOM1InputBoards.Tag = "COM1";
            // 
            // _toolStripCOM1InBoards
            // 
            this._toolStripCOM1InBoards.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._toolStripCOM1InBoards.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._toolStripButtonAllCOM1InBoards,
            this._toolStripButtonDeleteCOM1InBoards});
            resources.ApplyResources(this._toolStripCOM1InBoards, "_toolStripCOM1InBoards");
            this._toolStripCOM1InBoards.Name = "_toolStripCOM1InBoards";
            this._IStarHelpProvider.SetShowHelp(this._toolStripCOM1InBoards, ((bool)(resources.GetObject("_toolStripCOM1InBoards.ShowHelp"))));
            this._toolStripCOM1InBoards.TabStop = true;
            // 
            // _toolStripButtonAllCOM1InBoards
            // 
            resources.ApplyResources(this._toolStripButtonAllCOM1InBoards, "_toolStripButtonAllCOM1InBoards");
            this._toolStripButtonAllCOM1InBoards.Name = "_toolStripButtonAllCOM1InBoards";
            // 
            // _toolStripButtonDeleteCOM1InBoards
            // 
            resources.ApplyResources(this._toolStripButtonDeleteCOM1InBoards, "_toolStripButtonDeleteCOM1InBoards");
            this._toolStripButtonDeleteCOM1InBoards.Name = "_toolStripButtonDeleteCOM1InBoards";
            // 
            // _dataGridViewCOM1InBoards
            // 
            this._dataGridViewCOM1InBoards.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            resources.ApplyResources(this._dataGridViewCOM1InBoards, "_dataGridViewCOM1InBoards");
            this._dataGridViewCOM1InBoards.Name = "_dataGridViewCOM1InBoards";
            this._dataGridViewCOM1InBoards.RowTemplate.Height = 24;
            this._IStarHelpProvider.SetShowHelp(this._dataGridViewCOM1InBoards, ((bool)(resources.GetObject("_dataGridViewCOM1InBoards.ShowHelp"))));
            // 
            // _groupBoxComPortProtocol1
            // 
            this._groupBoxComPortProtocol1.Controls.Add(this._comboBoxComPortProtocol1);
            this._groupBoxComPortProtocol1.Controls.Add(this._labelComPortProtocol1);
            resources.ApplyResources(this._groupBoxComPortProtocol1, "_groupBoxComPortProtocol1");
            this._groupBoxComPortProtocol1.Name = "_groupBoxComPortProtocol1";
            this._groupBoxComPortProtocol1.TabStop = false;
            // 
            // _comboBoxComPortProtocol1
            // 
            this._comboBoxComPortProtocol1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboBoxComPortProtocol1.FormattingEnabled = true;
            resources.ApplyResources(this._comboBoxComPortProtocol1, "_comboBoxComPortProtocol1");
            this._comboBoxComPortProtocol1.Name = "_comboBoxComPortProtocol1";
            // 
            // _labelComPortProtocol1
            // 
            resources.ApplyResources(this._labelComPortProtocol1, "_labelComPortProtocol1");
            this._labelComPortProtocol1.Name = "_labelComPortProtocol1";
            // 
            // _groupBoxPIMCom1
            // 
            this._groupBoxPIMCom1.Controls.Add(this._dataGridViewPIMCom1);
            this._groupBoxPIMCom1.Controls.Add(this._toolStripPIMCom1);
            resources.ApplyResources(this._groupBoxPIMCom1, "_groupBoxPIMCom1");
            this._groupBoxPIMCom1.Name = "_groupBoxPIMCom1";
            this._groupBoxPIMCom1.TabStop = false;
            this._groupBoxPIMCom1.Tag = "PIM";
            // 
            // _dataGridViewPIMCom1
            // 
            this._dataGridViewPIMCom1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this._dataGridViewPIMCom1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridViewPIMCom1.GridRows = 16;
            resources.ApplyResources(this._dataGridViewPIMCom1, "_dataGridViewPIMCom1");
            this._dataGridViewPIMCom1.Name = "_dataGridViewPIMCom1";
            this._dataGridViewPIMCom1.RowTemplate.Height = 24;
            this._IStarHelpProvider.SetShowHelp(this._dataGridViewPIMCom1, ((bool)(resources.GetObject("_dataGridViewPIMCom1.ShowHelp"))));
            // 
            // _toolStripPIMCom1
            // 
            this._toolStripPIMCom1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._toolStripPIMCom1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._toolStripButtonPIMCom1CreateAll,
            this._toolStripButtonPIMCom1DeleteAll});
            resources.ApplyResources(this._toolStripPIMCom1, "_toolStripPIMCom1");
            this._toolStripPIMCom1.Name = "_toolStripPIMCom1";
            // 
            // _toolStripButtonPIMCom1CreateAll
            // 
            resources.ApplyResources(this._toolStripButtonPIMCom1CreateAll, "_toolStripButtonPIMCom1CreateAll");
            this._toolStripButtonPIMCom1CreateAll.Name = "_toolStripButtonPIMCom1CreateAll";
            // 
            // _toolStripButtonPIMCom1DeleteAll
            // 
            resources.ApplyResources(this._toolStripButtonPIMCom1DeleteAll, "_toolStripButtonPIMCom1DeleteAll");
            this._toolStripButtonPIMCom1DeleteAll.Name = "_toolStripButtonPIMCom1DeleteAll";
            // 
            // _labelPIMWarning1
            // 
            resources.ApplyResources(this._labelPIMWarning1, "_labelPIMWarning1");
            this._labelPIMWarning1.Name = "_labelPIMWarning1";
            // 
            // _tabPageCOM2
            // 
            this._tabPageCOM2.Controls.Add(this._groupBoxComPortProtocol2);
            this._tabPageCOM2.Controls.Add(this._groupBoxCOM2Readers);
            this._tabPageCOM2.Controls.Add(this._groupCOM2OutputBoards);
            this._tabPageCOM2.Controls.Add(this._groupCOM2InputBoards);
            this._tabPageCOM2.Controls.Add(this._groupBoxPIMCom2);
            this._tabPageCOM2.Controls.Add(this._labelPIMWarning2);
            resources.ApplyResources(this._tabPageCOM2, "_tabPageCOM2");
            this._tabPageCOM2.Name = "_tabPageCOM2";
            this._tabPageCOM2.UseVisualStyleBackColor = true;
            this._tabPageCOM2.Enter += new System.EventHandler(this.TabPageCOM2_Enter);
            // 
            // _groupBoxComPortProtocol2
            // 
            this._groupBoxComPortProtocol2.Controls.Add(this._comboBoxComPortProtocol2);
            this._groupBoxComPortProtocol2.Controls.Add(this._labelComPortProtocol2);
            resources.ApplyResources(this._groupBoxComPortProtocol2, "_groupBoxComPortProtocol2");
            this._groupBoxComPortProtocol2.Name = "_groupBoxComPortProtocol2";
            this._IStarHelpProvider.SetShowHelp(this._groupBoxComPortProtocol2, ((bool)(resources.GetObject("_groupBoxComPortProtocol2.ShowHelp"))));
            this._groupBoxComPortProtocol2.TabStop = false;
            // 
            // _comboBoxComPortProtocol2
            // 
            this._comboBoxComPortProtocol2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboBoxComPortProtocol2.FormattingEnabled = true;
            resources.ApplyResources(this._comboBoxComPortProtocol2, "_comboBoxComPortProtocol2");
            this._comboBoxComPortProtocol2.Name = "_comboBoxComPortProtocol2";
            this._IStarHelpProvider.SetShowHelp(this._comboBoxComPortProtocol2, ((bool)(resources.GetObject("_comboBoxComPortProtocol2.ShowHelp"))));
            // 
            // _labelComPortProtocol2
            // 
            resources.ApplyResources(this._labelComPortProtocol2, "_labelComPortProtocol2");
            this._labelComPortProtocol2.Name = "_labelComPortProtocol2";
            this._IStarHelpProvider.SetShowHelp(this._labelComPortProtocol2, ((bool)(resources.GetObject("_labelComPortProtocol2.ShowHelp"))));
            // 
            // _groupBoxCOM2Readers
            // 
            this._groupBoxCOM2Readers.Controls.Add(this._toolStripCOM2Readers);
            this._groupBoxCOM2Readers.Controls.Add(this._dataGridViewCOM2Readers);
            resources.ApplyResources(this._groupBoxCOM2Readers, "_groupBoxCOM2Readers");
            this._groupBoxCOM2Readers.Name = "_groupBoxCOM2Readers";
            this._IStarHelpProvider.SetShowHelp(this._groupBoxCOM2Readers, ((bool)(resources.GetObject("_groupBoxCOM2Readers.ShowHelp"))));
            this._groupBoxCOM2Readers.TabStop = false;
            this._groupBoxCOM2Readers.Tag = "COM2";
            // 
            // _toolStripCOM2Readers
            // 
            this._toolStripCOM2Readers.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._toolStripCOM2Readers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._toolStripButtonAllCOM2Readers,
            this._toolStripButtonDeleteCOM2Readers});
            resources.ApplyResources(this._toolStripCOM2Readers, "_toolStripCOM2Readers");
            this._toolStripCOM2Readers.Name = "_toolStripCOM2Readers";
            this._IStarHelpProvider.SetShowHelp(this._toolStripCOM2Readers, ((bool)(resources.GetObject("_toolStripCOM2Readers.ShowHelp"))));
            this._toolStripCOM2Readers.TabStop = true;
            // 
            // _toolStripButtonAllCOM2Readers
            // 
            resources.ApplyResources(this._toolStripButtonAllCOM2Readers, "_toolStripButtonAllCOM2Readers");
            this._toolStripButtonAllCOM2Readers.Name = "_toolStripButtonAllCOM2Readers";
            // 
            // _toolStripButtonDeleteCOM2Readers
            // 
            resources.ApplyResources(this._toolStripButtonDeleteCOM2Readers, "_toolStripButtonDeleteCOM2Readers");
            this._toolStripButtonDeleteCOM2Readers.Name = "_toolStripButtonDeleteCOM2Readers";
            // 
            // _dataGridViewCOM2Readers
            // 
            this._dataGridViewCOM2Readers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            resources.ApplyResources(this._dataGridViewCOM2Readers, "_dataGridViewCOM2Readers");
            this._dataGridViewCOM2Readers.Name = "_dataGridViewCOM2Readers";
            this._dataGridViewCOM2Readers.RowTemplate.Height = 24;
            this._IStarHelpProvider.SetShowHelp(this._dataGridViewCOM2Readers, ((bool)(resources.GetObject("_dataGridViewCOM2Readers.ShowHelp"))));
            resources.ApplyResources(this._groupCOM2OutputBoards, "_groupCOM2OutputBoards");
            this._groupCOM2OutputBoards.Controls.Add(this._toolStripCOM2OutBoards);
            this._groupCOM2OutputBoards.Controls.Add(this._dataGridViewCOM2OutBoards);
            this._groupCOM2OutputBoards.Name = "_groupCOM2OutputBoards";
            this._IStarHelpProvider.SetShowHelp(this._groupCOM2OutputBoards, ((bool)(resources.GetObject("_groupCOM2OutputBoards.ShowHelp"))));
            this._groupCOM2OutputBoards.TabStop = false;
            this._groupCOM2OutputBoards.Tag = "COM2";
            // 
            // _toolStripCOM2OutBoards
            // 
            this._toolStripCOM2OutBoards.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._toolStripCOM2OutBoards.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._toolStripButtonAllCOM2OutBoards,
            this._toolStripButtonDeleteCOM2OutBoards});
            resources.ApplyResources(this._toolStripCOM2OutBoards, "_toolStripCOM2OutBoards");
            this._toolStripCOM2OutBoards.Name = "_toolStripCOM2OutBoards";
            this._IStarHelpProvider.SetShowHelp(this._toolStripCOM2OutBoards, ((bool)(resources.GetObject("_toolStripCOM2OutBoards.ShowHelp"))));
            this._toolStripCOM2OutBoards.TabStop = true;
            // 
            // _toolStripButtonAllCOM2OutBoards
            // 
            resources.ApplyResources(this._toolStripButtonAllCOM2OutBoards, "_toolStripButtonAllCOM2OutBoards");
            this._toolStripButtonAllCOM2OutBoards.Name = "_toolStripButtonAllCOM2OutBoards";
            // 
            // _toolStripButtonDeleteCOM2OutBoards
            // 
            resources.ApplyResources(this._toolStripButtonDeleteCOM2OutBoards, "_toolStripButtonDeleteCOM2OutBoards");
            this._toolStripButtonDeleteCOM2OutBoards.Name = "_toolStripButtonDeleteCOM2OutBoards";
            // 
            // _dataGridViewCOM2OutBoards
            // 
            this._dataGridViewCOM2OutBoards.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            resources.ApplyResources(this._dataGridViewCOM2OutBoards, "_dataGridViewCOM2OutBoards");
            this._dataGridViewCOM2OutBoards.Name = "_dataGridViewCOM2OutBoards";
            this._dataGridViewCOM2OutBoards.RowTemplate.Height = 24;
            this._IStarHelpProvider.SetShowHelp(this._dataGridViewCOM2OutBoards, ((bool)(resources.GetObject("_dataGridViewCOM2OutBoards.ShowHelp"))));
            // 
            // _groupCOM2InputBoards
            // 
            this._groupCOM2InputBoards.Controls.Add(this._toolStripCOM2InBoards);
            this._groupCOM2InputBoards.Controls.Add(this._dataGridViewCOM2InBoards);
            resources.ApplyResources(this._groupCOM2InputBoards, "_groupCOM2InputBoards");
            this._groupCOM2InputBoards.Name = "_groupCOM2InputBoards";
            this._IStarHelpProvider.SetShowHelp(this._groupCOM2InputBoards, ((bool)(resources.GetObject("_groupCOM2InputBoards.ShowHelp"))));
            this._groupCOM2InputBoards.TabStop = false;
            this._groupCOM2InputBoards.Tag = "COM2";
            // 
            // _toolStripCOM2InBoards
            // 
            this._toolStripCOM2InBoards.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._toolStripCOM2InBoards.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._toolStripButtonAllCOM2InBoards,
            this._toolStripButtonDeleteCOM2InBoards});
            resources.ApplyResources(this._toolStripCOM2InBoards, "_toolStripCOM2InBoards");
            this._toolStripCOM2InBoards.Name = "_toolStripCOM2InBoards";
            this._IStarHelpProvider.SetShowHelp(this._toolStripCOM2InBoards, ((bool)(resources.GetObject("_toolStripCOM2InBoards.ShowHelp"))));
            this._toolStripCOM2InBoards.TabStop = true;
            // 
            // _toolStripButtonAllCOM2InBoards
            // 
            resources.ApplyResources(this._toolStripButtonAllCOM2InBoards, "_toolStripButtonAllCOM2InBoards");
            this._toolStripButtonAllCOM2InBoards.Name = "_toolStripButtonAllCOM2InBoards";
            // 
            // _toolStripButtonDeleteCOM2InBoards
            // 
            resources.ApplyResources(this._toolStripButtonDeleteCOM2InBoards, "_toolStripButtonDeleteCOM2InBoards");
            this._toolStripButtonDeleteCOM2InBoards.Name = "_toolStripButtonDeleteCOM2InBoards";
            // 
            // _dataGridViewCOM2InBoards
            // 
            this._dataGridViewCOM2InBoards.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            resources.ApplyResources(this._dataGridViewCOM2InBoards, "_dataGridViewCOM2InBoards");
            this._dataGridViewCOM2InBoards.Name = "_dataGridViewCOM2InBoards";
            this._dataGridViewCOM2InBoards.RowTemplate.Height = 24;
            this._IStarHelpProvider.SetShowHelp(this._dataGridViewCOM2InBoards, ((bool)(resources.GetObject("_dataGridViewCOM2InBoards.ShowHelp"))));
            // 
            // _groupBoxPIMCom2
            // 
            this._groupBoxPIMCom2.Controls.Add(this._dataGridViewPIMCom2);
            this._groupBoxPIMCom2.Controls.Add(this._toolStripPIMCom2);
            resources.ApplyResources(this._groupBoxPIMCom2, "_groupBoxPIMCom2");
            this._groupBoxPIMCom2.Name = "_groupBoxPIMCom2";
            this._IStarHelpProvider.SetShowHelp(this._groupBoxPIMCom2, ((bool)(resources.GetObject("_groupBoxPIMCom2.ShowHelp"))));
            this._groupBoxPIMCom2.TabStop = false;
            this._groupBoxPIMCom2.Tag = "PIM";
            // 
            // _dataGridViewPIMCom2
            // 
            this._dataGridViewPIMCom2.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this._dataGridViewPIMCom2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridViewPIMCom2.GridRows = 16;
            resources.ApplyResources(this._dataGridViewPIMCom2, "_dataGridViewPIMCom2");
            this._dataGridViewPIMCom2.Name = "_dataGridViewPIMCom2";
            this._dataGridViewPIMCom2.RowTemplate.Height = 24;
            this._IStarHelpProvider.SetShowHelp(this._dataGridViewPIMCom2, ((bool)(resources.GetObject("_dataGridViewPIMCom2.ShowHelp"))));
            // 
            // _toolStripPIMCom2
            // 
            this._toolStripPIMCom2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._toolStripPIMCom2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._toolStripButtonPIMCom2CreateAll,
            this._toolStripButtonPIMCom2DeleteAll});
            resources.ApplyResources(this._toolStripPIMCom2, "_toolStripPIMCom2");
            this._toolStripPIMCom2.Name = "_toolStripPIMCom2";
            this._IStarHelpProvider.SetShowHelp(this._toolStripPIMCom2, ((bool)(resources.GetObject("_toolStripPIMCom2.ShowHelp"))));
            // 
            // _toolStripButtonPIMCom2CreateAll
            // 
            resources.ApplyResources(this._toolStripButtonPIMCom2CreateAll, "_toolStripButtonPIMCom2CreateAll");
            this._toolStripButtonPIMCom2CreateAll.Name = "_toolStripButtonPIMCom2CreateAll";
            // 
            // _toolStripButtonPIMCom2DeleteAll
            // 
            resources.ApplyResources(this._toolStripButtonPIMCom2DeleteAll, "_toolStripButtonPIMCom2DeleteAll");
            this._toolStripButtonPIMCom2DeleteAll.Name = "_toolStripButtonPIMCom2DeleteAll";
            // 
            // _labelPIMWarning2
            // 
            resources.ApplyResources(this._labelPIMWarning2, "_labelPIMWarning2");
            this._labelPIMWarning2.Name = "_labelPIMWarning2";
            // 
            // _tabPageCOM3
            // 
            this._tabPageCOM3.Controls.Add(this._groupBoxComPortProtocol3);
            this._tabPageCOM3.Controls.Add(this._groupBoxCOM3Readers);
            this._tabPageCOM3.Controls.Add(this._groupCOM3OutputBoards);
            this._tabPageCOM3.Controls.Add(this._groupCOM3InputBoards);
            this._tabPageCOM3.Controls.Add(this._groupBoxPIMCom3);
            this._tabPageCOM3.Controls.Add(this._labelPIMWarning3);
            resources.ApplyResources(this._tabPageCOM3, "_tabPageCOM3");
            this._tabPageCOM3.Name = "_tabPageCOM3";
            this._tabPageCOM3.UseVisualStyleBackColor = true;
            this._tabPageCOM3.Enter += new System.EventHandler(this.TabPageCOM3_Enter);
            // 
            // _groupBoxComPortProtocol3
            // 
            this._groupBoxComPortProtocol3.Controls.Add(this._comboBoxComPortProtocol3);
            this._groupBoxComPortProtocol3.Controls.Add(this._labelComPortProtocol3);
            resources.ApplyResources(this._groupBoxComPortProtocol3, "_groupBoxComPortProtocol3");
            this._groupBoxComPortProtocol3.Name = "_groupBoxComPortProtocol3";
            this._IStarHelpProvider.SetShowHelp(this._groupBoxComPortProtocol3, ((bool)(resources.GetObject("_groupBoxComPortProtocol3.ShowHelp"))));
            this._groupBoxComPortProtocol3.TabStop = false;
            // 
            // _comboBoxComPortProtocol3
            // 
            this._comboBoxComPortProtocol3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboBoxComPortProtocol3.FormattingEnabled = true;
            resources.ApplyResources(this._comboBoxComPortProtocol3, "_comboBoxComPortProtocol3");
            this._comboBoxComPortProtocol3.Name = "_comboBoxComPortProtocol3";
            this._IStarHelpProvider.SetShowHelp(this._comboBoxComPortProtocol3, ((bool)(resources.GetObject("_comboBoxComPortProtocol3.ShowHelp"))));
            // 
            // _labelComPortProtocol3
            // 
            resources.ApplyResources(this._labelComPortProtocol3, "_labelComPortProtocol3");
            this._labelComPortProtocol3.Name = "_labelComPortProtocol3";
            this._IStarHelpProvider.SetShowHelp(this._labelComPortProtocol3, ((bool)(resources.GetObject("_labelComPortProtocol3.ShowHelp"))));
            // 
            // _groupBoxCOM3Readers
            // 
            this._groupBoxCOM3Readers.Controls.Add(this._toolStripCOM3Readers);
            this._groupBoxCOM3Readers.Controls.Add(this._dataGridViewCOM3Readers);
            resources.ApplyResources(this._groupBoxCOM3Readers, "_groupBoxCOM3Readers");
            this._groupBoxCOM3Readers.Name = "_groupBoxCOM3Readers";
            this._IStarHelpProvider.SetShowHelp(this._groupBoxCOM3Readers, ((bool)(resources.GetObject("_groupBoxCOM3Readers.ShowHelp"))));
            this._groupBoxCOM3Readers.TabStop = false;
            this._groupBoxCOM3Readers.Tag = "COM3";
            // 
            // _toolStripCOM3Readers
            // 
            this._toolStripCOM3Readers.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._toolStripCOM3Readers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._toolStripButtonAllCOM3Readers,
            this._toolStripButtonDeleteCOM3Readers});
            resources.ApplyResources(this._toolStripCOM3Readers, "_toolStripCOM3Readers");
            this._toolStripCOM3Readers.Name = "_toolStripCOM3Readers";
            this._IStarHelpProvider.SetShowHelp(this._toolStripCOM3Readers, ((bool)(resources.GetObject("_toolStripCOM3Readers.ShowHelp"))));
            this._toolStripCOM3Readers.TabStop = true;
            // 
            // _toolStripButtonAllCOM3Readers
            // 
            resources.ApplyResources(this._toolStripButtonAllCOM3Readers, "_toolStripButtonAllCOM3Readers");
            this._toolStripButtonAllCOM3Readers.Name = "_toolStripButtonAllCOM3Readers";
            // 
            // _toolStripButtonDeleteCOM3Readers
            // 
            resources.ApplyResources(this._toolStripButtonDeleteCOM3Readers, "_toolStripButtonDeleteCOM3Readers");
            this._toolStripButtonDeleteCOM3Readers.Name = "_toolStripButtonDeleteCOM3Readers";
            // 
            // _dataGridViewCOM3Readers
            // 
            this._dataGridViewCOM3Readers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            resources.ApplyResources(this._dataGridViewCOM3Readers, "_dataGridViewCOM3Readers");
            this._dataGridViewCOM3Readers.Name = "_dataGridViewCOM3Readers";
            this._dataGridViewCOM3Readers.RowTemplate.Height = 24;
            this._IStarHelpProvider.SetShowHelp(this._dataGridViewCOM3Readers, ((bool)(resources.GetObject("_dataGridViewCOM3Readers.ShowHelp"))));
            resources.ApplyResources(this._groupCOM3OutputBoards, "_groupCOM3OutputBoards");
            this._groupCOM3OutputBoards.Controls.Add(this._toolStripCOM3OutBoards);
            this._groupCOM3OutputBoards.Controls.Add(this._dataGridViewCOM3OutBoards);
            this._groupCOM3OutputBoards.Name = "_groupCOM3OutputBoards";
            this._IStarHelpProvider.SetShowHelp(this._groupCOM3OutputBoards, ((bool)(resources.GetObject("_groupCOM3OutputBoards.ShowHelp"))));
            this._groupCOM3OutputBoards.TabStop = false;
            this._groupCOM3OutputBoards.Tag = "COM3";
            // 
            // _toolStripCOM3OutBoards
            // 
            this._toolStripCOM3OutBoards.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._toolStripCOM3OutBoards.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._toolStripButtonAllCOM3OutBoards,
            this._toolStripButtonDeleteCOM3OutBoards});
            resources.ApplyResources(this._toolStripCOM3OutBoards, "_toolStripCOM3OutBoards");
            this._toolStripCOM3OutBoards.Name = "_toolStripCOM3OutBoards";
            this._IStarHelpProvider.SetShowHelp(this._toolStripCOM3OutBoards, ((bool)(resources.GetObject("_toolStripCOM3OutBoards.ShowHelp"))));
            this._toolStripCOM3OutBoards.TabStop = true;
            // 
            // _toolStripButtonAllCOM3OutBoards
            // 
            resources.ApplyResources(this._toolStripButtonAllCOM3OutBoards, "_toolStripButtonAllCOM3OutBoards");
            this._toolStripButtonAllCOM3OutBoards.Name = "_toolStripButtonAllCOM3OutBoards";
            // 
            // _toolStripButtonDeleteCOM3OutBoards
            // 
            resources.ApplyResources(this._toolStripButtonDeleteCOM3OutBoards, "_toolStripButtonDeleteCOM3OutBoards");
            this._toolStripButtonDeleteCOM3OutBoards.Name = "_toolStripButtonDeleteCOM3OutBoards";
            // 
            // _dataGridViewCOM3OutBoards
            // 
            this._dataGridViewCOM3OutBoards.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            resources.ApplyResources(this._dataGridViewCOM3OutBoards, "_dataGridViewCOM3OutBoards");
            this._dataGridViewCOM3OutBoards.Name = "_dataGridViewCOM3OutBoards";
            this._dataGridViewCOM3OutBoards.RowTemplate.Height = 24;
            this._IStarHelpProvider.SetShowHelp(this._dataGridViewCOM3OutBoards, ((bool)(resources.GetObject("_dataGridViewCOM3OutBoards.ShowHelp"))));
            // 
            // _groupCOM3InputBoards
            // 
            this._groupCOM3InputBoards.Controls.Add(this._toolStripCOM3InBoards);
            this._groupCOM3InputBoards.Controls.Add(this._dataGridViewCOM3InBoards);
            resources.ApplyResources(this._groupCOM3InputBoards, "_groupCOM3InputBoards");
            this._groupCOM3InputBoards.Name = "_groupCOM3InputBoards";
            this._IStarHelpProvider.SetShowHelp(this._groupCOM3InputBoards, ((bool)(resources.GetObject("_groupCOM3InputBoards.ShowHelp"))));
            this._groupCOM3InputBoards.TabStop = false;
            this._groupCOM3InputBoards.Tag = "COM3";
            // 
            // _toolStripCOM3InBoards
            // 
            this._toolStripCOM3InBoards.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._toolStripCOM3InBoards.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._toolStripButtonAllCOM3InBoards,
            this._toolStripButtonDeleteCOM3InBoards});
            resources.ApplyResources(this._toolStripCOM3InBoards, "_toolStripCOM3InBoards");
            this._toolStripCOM3InBoards.Name = "_toolStripCOM3InBoards";
            this._IStarHelpProvider.SetShowHelp(this._toolStripCOM3InBoards, ((bool)(resources.GetObject("_toolStripCOM3InBoards.ShowHelp"))));
            this._toolStripCOM3InBoards.TabStop = true;
            // 
            // _toolStripButtonAllCOM3InBoards
            // 
            resources.ApplyResources(this._toolStripButtonAllCOM3InBoards, "_toolStripButtonAllCOM3InBoards");
            this._toolStripButtonAllCOM3InBoards.Name = "_toolStripButtonAllCOM3InBoards";
            // 
            // _toolStripButtonDeleteCOM3InBoards
            // 
            resources.ApplyResources(this._toolStripButtonDeleteCOM3InBoards, "_toolStripButtonDeleteCOM3InBoards");
            this._toolStripButtonDeleteCOM3InBoards.Name = "_toolStripButtonDeleteCOM3InBoards";
            // 
            // _dataGridViewCOM3InBoards
            // 
            this._dataGridViewCOM3InBoards.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            resources.ApplyResources(this._dataGridViewCOM3InBoards, "_dataGridViewCOM3InBoards");
            this._dataGridViewCOM3InBoards.Name = "_dataGridViewCOM3InBoards";
            this._dataGridViewCOM3InBoards.RowTemplate.Height = 24;
            this._IStarHelpProvider.SetShowHelp(this._dataGridViewCOM3InBoards, ((bool)(resources.GetObject("_dataGridViewCOM3InBoards.ShowHelp"))));
            // 
            // _groupBoxPIMCom3
            // 
            this._groupBoxPIMCom3.Controls.Add(this._dataGridViewPIMCom3);
            this._groupBoxPIMCom3.Controls.Add(this._toolStripPIMCom3);
            resources.ApplyResources(this._groupBoxPIMCom3, "_groupBoxPIMCom3");
            this._groupBoxPIMCom3.Name = "_groupBoxPIMCom3";
            this._IStarHelpProvider.SetShowHelp(this._groupBoxPIMCom3, ((bool)(resources.GetObject("_groupBoxPIMCom3.ShowHelp"))));
            this._groupBoxPIMCom3.TabStop = false;
            this._groupBoxPIMCom3.Tag = "PIM";
            // 
            // _dataGridViewPIMCom3
            // 
            this._dataGridViewPIMCom3.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this._dataGridViewPIMCom3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridViewPIMCom3.GridRows = 16;
            resources.ApplyResources(this._dataGridViewPIMCom3, "_dataGridViewPIMCom3");
            this._dataGridViewPIMCom3.Name = "_dataGridViewPIMCom3";
            this._dataGridViewPIMCom3.RowTemplate.Height = 24;
            this._IStarHelpProvider.SetShowHelp(this._dataGridViewPIMCom3, ((bool)(resources.GetObject("_dataGridViewPIMCom3.ShowHelp"))));
            // 
            // _toolStripPIMCom3
            // 
            this._toolStripPIMCom3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._toolStripPIMCom3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._toolStripButtonPIMCom3CreateAll,
            this._toolStripButtonPIMCom3DeleteAll});
            resources.ApplyResources(this._toolStripPIMCom3, "_toolStripPIMCom3");
            this._toolStripPIMCom3.Name = "_toolStripPIMCom3";
            this._IStarHelpProvider.SetShowHelp(this._toolStripPIMCom3, ((bool)(resources.GetObject("_toolStripPIMCom3.ShowHelp"))));
            // 
            // _toolStripButtonPIMCom3CreateAll
            // 
            resources.ApplyResources(this._toolStripButtonPIMCom3CreateAll, "_toolStripButtonPIMCom3CreateAll");
            this._toolStripButtonPIMCom3CreateAll.Name = "_toolStripButtonPIMCom3CreateAll";
            // 
            // _toolStripButtonPIMCom3DeleteAll
            // 
            resources.ApplyResources(this._toolStripButtonPIMCom3DeleteAll, "_toolStripButtonPIMCom3DeleteAll");
            this._toolStripButtonPIMCom3DeleteAll.Name = "_toolStripButtonPIMCom3DeleteAll";
            // 
            // _labelPIMWarning3
            // 
            resources.ApplyResources(this._labelPIMWarning3, "_labelPIMWarning3");
            this._labelPIMWarning3.Name = "_labelPIMWarning3";
            // 
            // ex8ReaderUSBKey
            // 
            this.ex8ReaderUSBKey.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._IStarBindingSource, "ReaderUSBKey", true));
            resources.ApplyResources(this.ex8ReaderUSBKey, "ex8ReaderUSBKey");
            this.ex8ReaderUSBKey.Name = "ex8ReaderUSBKey";
            this.ex8ReaderUSBKey.ReadOnly = true;
            this._IStarHelpProvider.SetShowHelp(this.ex8ReaderUSBKey, ((bool)(resources.GetObject("ex8ReaderUSBKey.ShowHelp"))));
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this._IStarHelpProvider.SetShowHelp(this.label5, ((bool)(resources.GetObject("label5.ShowHelp"))));
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "iSTAReXEdgeEditControl";
            this._IStarHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this._tabControl.ResumeLayout(false);
            this._generalTabPage.ResumeLayout(false);
            this._groupBoxOnboardEthernet1.ResumeLayout(false);
            this._groupBoxOnboardEthernet1.PerformLayout();
            this._statusTabPage.ResumeLayout(false);
            this._groupBoxDynamicStatus.ResumeLayout(false);
            this._groupBoxDynamicStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._IStarErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._IStarBindingSource)).EndInit();
            this._groupBoxController.ResumeLayout(false);
            this._groupBoxController.PerformLayout();
            this._groupBoxConditionalAccess.ResumeLayout(false);
            this.networkStatusTab.ResumeLayout(false);
            this.networkConfigStatusInfo.ResumeLayout(false);
            this.networkConfigStatusInfo.PerformLayout();
            this.advancedGroup.ResumeLayout(false);
            this.advancedGroup.PerformLayout();
            this._groupBoxOnboardEthernet2.ResumeLayout(false);
            this._groupBoxOnboardEthernet2.PerformLayout();
            this._groupBoxOptions.ResumeLayout(false);
            this._groupBoxSuppressLEDS.ResumeLayout(false);
            this._tabPageInputs.ResumeLayout(false);
            this._groupBoxGeneralInputs.ResumeLayout(false);
            this._groupBoxGeneralInputs.PerformLayout();
            this._toolStripGeneralInputs.ResumeLayout(false);
            this._toolStripGeneralInputs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridViewGeneralInputs)).EndInit();
            this._groupMainBoardInputs.ResumeLayout(false);
            this._groupMainBoardInputs.PerformLayout();
            this._toolStripInputs.ResumeLayout(false);
            this._toolStripInputs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridMainBoardInputs)).EndInit();
            this._tabPageOutputs.ResumeLayout(false);
            this._groupBoxRelayOutputs.ResumeLayout(false);
            this._groupBoxRelayOutputs.PerformLayout();
            this._toolStripRelayOutputs.ResumeLayout(false);
            this._toolStripRelayOutputs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridViewRelayOutputs)).EndInit();
            this._groupBoxOpenOutputs.ResumeLayout(false);
            this._groupBoxOpenOutputs.PerformLayout();
            this._toolStripOpenOutputs.ResumeLayout(false);
            this._toolStripOpenOutputs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridViewOpenOutputs)).EndInit();
            this._tabPageReaders.ResumeLayout(false);
            this._groupBoxReaders.ResumeLayout(false);
            this._groupBoxReaders.PerformLayout();
            this._toolStripReaders.ResumeLayout(false);
            this._toolStripReaders.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridViewReaders)).EndInit();
            this._tabPageCOM1.ResumeLayout(false);
            this._groupBoxCOM1Readers.ResumeLayout(false);
            this._groupBoxCOM1Readers.PerformLayout();
            this._toolStripCOM1Readers.ResumeLayout(false);
            this._toolStripCOM1Readers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridViewCOM1Readers)).EndInit();
            this._groupCOM1OutputBoards.ResumeLayout(false);
            this._groupCOM1OutputBoards.PerformLayout();
            this._toolStripCOM1OutBoards.ResumeLayout(false);
            this._toolStripCOM1OutBoards.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridViewCOM1OutBoards)).EndInit();
            this._groupCOM1InputBoards.ResumeLayout(false);
            this._groupCOM1InputBoards.PerformLayout();
            this._toolStripCOM1InBoards.ResumeLayout(false);
            this._toolStripCOM1InBoards.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridViewCOM1InBoards)).EndInit();
            this._groupBoxComPortProtocol1.ResumeLayout(false);
            this._groupBoxComPortProtocol1.PerformLayout();
            this._groupBoxPIMCom1.ResumeLayout(false);
            this._groupBoxPIMCom1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridViewPIMCom1)).EndInit();
            this._toolStripPIMCom1.ResumeLayout(false);
            this._toolStripPIMCom1.PerformLayout();
            this._tabPageCOM2.ResumeLayout(false);
            this._groupBoxComPortProtocol2.ResumeLayout(false);
            this._groupBoxComPortProtocol2.PerformLayout();
            this._groupBoxCOM2Readers.ResumeLayout(false);
            this._groupBoxCOM2Readers.PerformLayout();
            this._toolStripCOM2Readers.ResumeLayout(false);
            this._toolStripCOM2Readers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridViewCOM2Readers)).EndInit();
            this._groupCOM2OutputBoards.ResumeLayout(false);
            this._groupCOM2OutputBoards.PerformLayout();
            this._toolStripCOM2OutBoards.ResumeLayout(false);
            this._toolStripCOM2OutBoards.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridViewCOM2OutBoards)).EndInit();
            this._groupCOM2InputBoards.ResumeLayout(false);
            this._groupCOM2InputBoards.PerformLayout();
            this._toolStripCOM2InBoards.ResumeLayout(false);
            this._toolStripCOM2InBoards.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridViewCOM2InBoards)).EndInit();
            this._groupBoxPIMCom2.ResumeLayout(false);
            this._groupBoxPIMCom2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridViewPIMCom2)).EndInit();
            this._toolStripPIMCom2.ResumeLayout(false);
            this._toolStripPIMCom2.PerformLayout();
            this._tabPageCOM3.ResumeLayout(false);
            this._groupBoxComPortProtocol3.ResumeLayout(false);
            this._groupBoxComPortProtocol3.PerformLayout();
            this._groupBoxCOM3Readers.ResumeLayout(false);
            this._groupBoxCOM3Readers.PerformLayout();
            this._toolStripCOM3Readers.ResumeLayout(false);
            this._toolStripCOM3Readers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridViewCOM3Readers)).EndInit();
            this._groupCOM3OutputBoards.ResumeLayout(false);
            this._groupCOM3OutputBoards.PerformLayout();
            this._toolStripCOM3OutBoards.ResumeLayout(false);
            this._toolStripCOM3OutBoards.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridViewCOM3OutBoards)).EndInit();
            this._groupCOM3InputBoards.ResumeLayout(false);
            this._groupCOM3InputBoards.PerformLayout();
            this._toolStripCOM3InBoards.ResumeLayout(false);
            this._toolStripCOM3InBoards.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridViewCOM3InBoards)).EndInit();
            this._groupBoxPIMCom3.ResumeLayout(false);
            this._groupBoxPIMCom3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridViewPIMCom3)).EndInit();
            this._toolStripPIMCom3.ResumeLayout(false);
            this._toolStripPIMCom3.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
    }
}
