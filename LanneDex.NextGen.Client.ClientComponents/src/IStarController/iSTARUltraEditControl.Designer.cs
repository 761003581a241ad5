#pragma warning disable 1591

namespace LanneDex.NextGen.Client.ClientComponents.IStarController {
    using Personnel = LanneDex.NextGen.Common.SecurityObjects.Personnel;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.Actions;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.LogMessageFormats;
    using LanneDex.CrossFire.Common.Misc;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
    using LanneDex.NextGen.Client.ClientComponents.Properties;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using LanneDex.NextGen.Common.SecurityObjects;
    using Validation = LanneDex.NextGen.Common.SecurityObjects.Validation;
    using DataGridView = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;
    using ComboBox = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox;

    /// <summary>
    ///     Provides the user interface for viewing and editing iStar objects in the system
    /// </summary>
    [CLSCompliant(false)]
    public class iSTARUltraEditControl : iSTAREditControlBase {
        /// <summary>
        ///     The comm port protocol selected
        /// </summary>
        private int _protocolSelected1;

        /// <summary>
        ///     The comm port protocol selected
        /// </summary>
        private int _protocolSelected2;

        /// <summary>
        ///     The ACM board type that will be used across all PIM ACM boards
        /// </summary>
        private iSTARBoardTypes _currentACMBoardType;

        // <summary>
        // The maximum number of members allowed in a personnel group in offline mode
        // </summary>
        private const int OFFLINEMODEPERSONNELGROUPSIZELIMIT = 100;

        /// <summary>
        ///     Whether the boards tab still needs to be initialized
        /// </summary>
        private bool _boardsInitRequired = true;

        /// <summary>
        ///     Initializes a new instance of the <see cref="iSTARUltraEditControl" /> class.
        /// </summary>
        public iSTARUltraEditControl() {
            InitializeComponent();

            if (DesignMode)
                return;

            Load += iSTARUltraEditControl_Load;
        }

        private void iSTARUltraEditControl_Load(object sender, EventArgs e) {
            if (DesignMode) {
                return;
            }

            iSTAREditControlBase_Load(sender, e);

            InitializeGeneralTab();
            if (_controller.Template) {
                InitializeTemplateEditor();
            }
            else {
                InitializeInputsTab();
                InitializeBoardsTab();

                radioButtonUltraACM.CheckedChanged += RadioButtonUltraACMType_CheckedChanged;
                radioButtonUltraACMSE.CheckedChanged += RadioButtonUltraACMType_CheckedChanged;

                InitializeIPACMTab();

                InitClusterInformation();

                if (_controller.State == ObjectState.New) {
                    _controller.UseDHCP = true;
                    _controller.UseDHCP2 = true;
                    _labelIPAddress2.Enabled = false;
                    _textBoxIPAddress2.Enabled = false;
                    toolStripSPI1.Enabled = false;
                    dataGridViewSPI1.Enabled = false;
                }
                else if (NoRowsConfigured()) {
                    toolStripSPI1.Enabled = false;
                    dataGridViewSPI1.Enabled = false;
                }

                _statusTabPage.Enter += _statusTabPage_Enter;
                checkBoxUseDHCP2.CheckedChanged += checkBoxUseDHCP2_CheckedChanged;

                if (_comBoard1 != null) {
                    InitCOM1BoardTab();
                }

                if (_comBoard2 != null) {
                    InitCOM2BoardTab();
                }

                _tabControl.TabPages.Remove(_inputTabPage);
                _tabControl.TabPages.Insert(1, _inputTabPage);
                _tabControl.TabPages.Remove(tabPageHA);
                _tabControl.TabPages.Insert(3, tabPageHA);
                _checkBoxEnableFICAM.Enabled = true;

                InitializeForIStarUltraIPACMBoard();
                InitialzeForIStarUltra66NoNetworkConfig();
                rbIPV4.CheckedChanged += rbIPV4_CheckedChanged;
            }


        }

        /// <summary>
        ///     This methos occurs upon a switch from iSTARUltra to iSTARUltraSE or vice versa
        /// </summary>
        /// <param name="sender">
        ///     The sender.
        /// </param>
        /// <param name="e">
        ///     The e.
        /// </param>
        private void RadioButtonUltraACMType_CheckedChanged(object sender, EventArgs e) {
            var currentSelected = sender as System.Windows.Forms.RadioButton;

            if (_currentACMBoardType.Equals(iSTARBoardTypes.Unknown)) {
                toolStripSPI1.Enabled = true;
                dataGridViewSPI1.Enabled = true;
            }

            if (radioButtonUltraACM.Checked) {
                _currentACMBoardType = iSTARBoardTypes.iStarUltraACM;

                // Updates the SpiController._ultraACMBoardType
                _controller.UltraACMBoardType = _currentACMBoardType;
            }
            else if (radioButtonUltraACMSE.Checked) {
                _currentACMBoardType = iSTARBoardTypes.iStarUltraSEACM;

                // Updates the SpiController._ultraACMBoardType
                _controller.UltraACMBoardType = _currentACMBoardType;
            }
        }


        /// <summary>This checks if the Ultra is on firmware 6 or not. The network
        /// settings should not appear if it's in Ultra 6.6, because there are no ports.
        ///
        /// </summary>
        protected void InitialzeForIStarUltra66NoNetworkConfig() {
            if (((iStarController) _controller).IsUltraFirmwareVersionAbove6_6) {
                hideNetwork.Visible = true;
            }
            else {
                hideNetwork.Visible = false;
            }
        }

        /// <summary>
        ///     This method initialize the value and toolTip that related to IPACM offline mode
        /// </summary>
        private void InitializeForIStarUltraIPACMBoard() {
            // initialize numericUpDownOfflineLastAdmittedNumberOfCards
            numericUpDownOfflineLastAdmittedNumberOfCards.Minimum = 0;   // want Min = 0
            numericUpDownOfflineLastAdmittedNumberOfCards.Maximum = 1000;

            // initialize numericUpDownOfflineModeCommFailure
            numericUpDownOfflineModeCommFailure.Minimum = 5;   // want Min = 5
            numericUpDownOfflineModeCommFailure.Maximum = 30;

            // initialize numericUpDownHighLatencyThreshold
            numericUpDownHighLatencyThreshold.Minimum = 10;   // want Min = 10
            numericUpDownHighLatencyThreshold.Maximum = 2000;   // want Max = 2000

            // initialize numericUpDownDaysToKeepCredentialsOfflineMode
            numericUpDownDaysToKeepCredentialsOfflineMode.Minimum = 0;   // want Min = 0
            numericUpDownDaysToKeepCredentialsOfflineMode.Maximum = 9999;   // want Max = 9999


            _tabControl.TabPages.Remove(_IPACMTabPage);
            _tabControl.TabPages.Insert(3, _IPACMTabPage);

            // remove and re insert others tabs so the first 4 tabs are order as 'iStarUltraIPACMBoard tab - SPI - COM1 - COM2'
            _tabControl.TabPages.Remove(_COM1Page);
            _tabControl.TabPages.Remove(_COM2Page);
            _tabControl.TabPages.Insert(4, _COM1Page);
            _tabControl.TabPages.Insert(5, _COM2Page);

            this.AddUnboundToolTips();
        }

        /// <summary>
        /// Adds tooltips that are not databound to IStarBindingSource
        /// </summary>
        private void AddUnboundToolTips() {
            _IStarToolTip.SetToolTip(this.numericUpDownOfflineLastAdmittedNumberOfCards, Resources.OfflineModeLastAdmittedNumberOfCardsToolTipText);
            _IStarToolTip.SetToolTip(this.numericUpDownOfflineModeCommFailure, Resources.OfflineModeCommFailureThresholdToolTipText);
            _IStarToolTip.SetToolTip(this.numericUpDownDaysToKeepCredentialsOfflineMode, Resources.DaysToKeepCredentialsOfflineModeToolTipText);
            _IStarToolTip.SetToolTip(this.numericUpDownHighLatencyThreshold, Resources.HighLatencyThresholdToolTipText);
            _IStarToolTip.SetToolTip(this.selectionControlPersonnelGroup, Resources.PersonnelGroupForOfflineModeToolTipText);
            _IStarToolTip.SetToolTip(this.selectionControlCardFormatPersonnelGroup, Resources.CardFormatPersonnelGroupToolTipText);
        }

        /// <summary>
        ///     Initializes the IPACM tab.
        /// </summary>
        protected virtual void InitializeIPACMTab() {
            InitializeIPACMGrid(32);
            InitializeOfflineMode();
        }

        /// <summary>
        /// Initializes the offline mode.
        /// </summary>
        protected void InitializeOfflineMode() {
            numericUpDownOfflineLastAdmittedNumberOfCards.Value = _controller.OfflineModeNumberOfAdmittedCards;
            numericUpDownOfflineModeCommFailure.Value = _controller.OfflineModeWaitTime;
            numericUpDownDaysToKeepCredentialsOfflineMode.Value = _controller.OfflineModeDaysToKeepCredential;
            numericUpDownHighLatencyThreshold.Value = _controller.IPACMLatencyThreshold;

            selectionControlPersonnelGroup.ObjectType = typeof(Group);
            selectionControlPersonnelGroup.WhereClause = "GroupType = '" + (typeof(Personnel)).FullName + "'";
            selectionControlPersonnelGroup.GroupWhereClause = "GroupType = '" + (typeof(Personnel)).FullName + "'";
            selectionControlPersonnelGroup.EnableObjectsButton = false;
            selectionControlPersonnelGroup.EnableGroupButton = true;
            selectionControlPersonnelGroup.AcceptHandler += this.selectionControlPersonnelGroup_AcceptHandler;

            selectionControlCardFormatPersonnelGroup.ObjectType = typeof(CardFormat);
            selectionControlCardFormatPersonnelGroup.WhereClause = "Template = 0 ";
            selectionControlCardFormatPersonnelGroup.EnableObjectsButton = true;
            selectionControlCardFormatPersonnelGroup.EnableGroupButton = false;

            selectionControlCardFormatPersonnelGroup.AcceptHandler += this.selectionControlCardFormatPersonnelGroup_AcceptHandler;
        }

        private void selectionControlCardFormatPersonnelGroup_AcceptHandler(object sender, EventArgs e) {
            try {
                if (this.selectionControlCardFormatPersonnelGroup != null && this.selectionControlCardFormatPersonnelGroup.FormErrorProvider != null) {
                    this.selectionControlCardFormatPersonnelGroup.FormErrorProvider.SetError(this.selectionControlCardFormatPersonnelGroup, null);
                }

                if (_controller.CardFormatID != (int)((ObjectKey)this.selectionControlCardFormatPersonnelGroup.Value).Values[0]) {
                    _controller.CardFormatID = (int)((ObjectKey)this.selectionControlCardFormatPersonnelGroup.Value).Values[0];
                }
            }
            catch (Exception) {
                if (this.selectionControlCardFormatPersonnelGroup.FormErrorProvider != null) {
                    this.selectionControlCardFormatPersonnelGroup.FormErrorProvider.SetError(this.selectionControlCardFormatPersonnelGroup, Resources.ControllerMisconfigured);
                }
            }
        }

        private void selectionControlPersonnelGroup_AcceptHandler(object sender, EventArgs e) {
            try {
                if (this.selectionControlPersonnelGroup != null && this.selectionControlPersonnelGroup.FormErrorProvider != null) {
                    this.selectionControlPersonnelGroup.FormErrorProvider.SetError(this.selectionControlPersonnelGroup, null);
                }

                if (_controller.OfflineModePersonnelGroupID != (int)((ObjectKey)this.selectionControlPersonnelGroup.Value).Values[0]) {
                    _controller.OfflineModePersonnelGroupID = (int)((ObjectKey)this.selectionControlPersonnelGroup.Value).Values[0];
                }
            }
            catch (Exception) {
                if (this.selectionControlPersonnelGroup.FormErrorProvider != null) {
                    this.selectionControlPersonnelGroup.FormErrorProvider.SetError(this.selectionControlPersonnelGroup, Resources.ControllerMisconfigured);
                }
            }
        }

        /// <summary>
        ///     Initializes the IPACM grid.
        /// </summary>
        /// <param name="boardCount">The board count.</param>
        protected void InitializeIPACMGrid(int boardCount) {
            dataGridViewIPACMs.PropertiesToSetOnCreate.Add("BoardType", iSTARBoardTypes.iStarUltraIPACM);
            dataGridViewIPACM2s.PropertiesToSetOnCreate.Add("BoardType", iSTARBoardTypes.iStarUltraIPACM2);

            dataGridViewIPACMs.PropertiesToCompareOnBind.Add("BoardType", iSTARBoardTypes.iStarUltraIPACM);
            dataGridViewIPACM2s.PropertiesToCompareOnBind.Add("BoardType", iSTARBoardTypes.iStarUltraIPACM2);

            this.InitializeGrid(
                dataGridViewIPACMs,
                typeof(iStarUltraIPACMBoard),
                4,
                DataGridViewIPACM_RowsAdded,
                DataGridViewBoards_CellContentClick);

            this.InitializeGrid(
                dataGridViewIPACM2s,
                typeof(iStarUltraIPACMBoard),
                4,
                DataGridViewIPACM2_RowsAdded,
                DataGridViewBoards_CellContentClick);

            InitializeDataGridViewRows(dataGridViewIPACMs, boardCount, 1, false, true);
            InitializeDataGridViewRows(dataGridViewIPACM2s, boardCount, 1, false, true);

            InitToolbarButtonsForDataGridView(toolStripButtonCreateAllIPACMs, toolStripButtonDeleteAllIPACMs, dataGridViewIPACMs);
            InitToolbarButtonsForDataGridView(toolStripButtonCreateAllIPACM2s, toolStripButtonDeleteAllIPACM2s, dataGridViewIPACM2s);

            this.ShouldGridBeReadOnly(ref dataGridViewIPACMs, typeof(iStarUltraIPACMBoard));
            this.ShouldGridBeReadOnly(ref dataGridViewIPACM2s, typeof(iStarUltraIPACMBoard));
        }

        /// <summary>
        /// Initializes the grayout rows.
        /// </summary>
        /// <param name="dgView">The DgView.</param>
        private void initGrayoutRows(DataGridView dgView) {
            if (dgView.Name.Equals("dataGridViewIPACMs")) {
                for (int i = 0; i < dgView.RowCount; i++) {
                    bool isAssigned = false;
                    DataGridViewRow row = dgView.Rows[i];
                    if (!row.ReadOnly) {
                        isAssigned = !(bool) row.Cells[2].EditedFormattedValue;
                        this.disableSlot("dataGridViewIPACM2s", i, isAssigned);
                    }
                }
            }
            else if (dgView.Name.Equals("dataGridViewIPACM2s")) {
                for (int i = 0; i < dgView.RowCount; i++) {
                    bool isAssigned = false;
                    DataGridViewRow row = dgView.Rows[i];
                    if (!row.ReadOnly) {
                        isAssigned = !(bool) row.Cells[2].EditedFormattedValue;
                        this.disableSlot("dataGridViewIPACMs", i, isAssigned);
                    }
                }
            }
        }

        /// <summary>
        ///     Initializes the general tab.
        /// </summary>
        private void InitializeGeneralTab() {
            if (_controller.PrimaryEthernet)
                radioButtonPrimary2.Checked = true;
            else
                radioButtonPrimary1.Checked = true;

            InitializeAdapterDisplay();
            InitializeAddressFamily();
        }

        private void InitializeAddressFamily() {
            //Communications Mode Control
            if (this._cbUseDHCP.Enabled && this._cbUseDHCP.Checked && this.checkBoxUseDHCP2.Checked) {
                this.rbIPV6.Enabled = true;
                this.rbIPV4.Enabled = true;
            }
            else {
                this.rbIPV6.Enabled = false;
                this.rbIPV4.Enabled = false;
            }

            this.rbIPV4.Checked = (this._controller.CommunicationMode == IPAddressFamily.IPV4 ||
                                   this._controller.CommunicationMode == IPAddressFamily.Unknown);

            if (!this.rbIPV4.Checked) {
                this.rbIPV6.Checked = true;
            }
        }

        /// <summary>
        ///     Initializes the adapter display.
        /// </summary>
        private void InitializeAdapterDisplay() {
            if (_controller.Enabled) {
                _labelIPAddress2.Enabled = false;
                _textBoxIPAddress2.Enabled = false;
                checkBoxUseDHCP2.Enabled = false;
                radioButtonPrimary1.Enabled = false;
                radioButtonPrimary2.Enabled = false;
            }
            else {
                checkBoxUseDHCP2_CheckedChanged(null, null);
            }
        }

        /// <summary>
        ///     Initializes the template editor.
        /// </summary>
        private void InitializeTemplateEditor() {
            // remove all the tabs except the general
            _tabControl.TabPages.Remove(tabPageBoards);
            _tabControl.TabPages.Remove(_COM1Page);
            _tabControl.TabPages.Remove(_COM2Page);
            _tabControl.TabPages.Remove(_IPACMTabPage);
            _tabControl.TabPages.Remove(_inputTabPage);

            if (_controller.UseDHCP)
                _cbUseDHCP.Enabled = true;
            else
                _textIPAddress.Enabled = true;

            InitializeAdapterDisplay();

            checkBoxUseDHCP2.CheckedChanged += checkBoxUseDHCP2_CheckedChanged;
        }

        /// <summary>
        /// Initializes the cluster information.
        /// </summary>
        protected override void InitClusterInformation() {
            base.InitClusterInformation();
        }

        /// <summary>
        ///     Handles the Enter event of the _statusTabPage control.
        /// </summary>
        /// <param name="sender">
        ///     The source of the event.
        /// </param>
        /// <param name="e">
        ///     The <see cref="EventArgs" /> instance containing the event data.
        /// </param>
        private void _statusTabPage_Enter(object sender, EventArgs e) {
            SetUpStatusToolTips();

            SetUpStatusLabels();

            _labelSDCardInstalled.Visible = false;
            _textBoxSDCardInstalled.Visible = false;
            if (_controller.ControllerType != ControllerTypes.iStarIP &&
                _controller.ControllerType != ControllerTypes.iStarIPE) {
                _labelEncryptionSettingStatus.Location =
                    new Point(_labelSDCardInstalled.Location.X, _labelSDCardInstalled.Location.Y);
                _textBoxEncryptionSetting.Location = new Point(
                    _textBoxSDCardInstalled.Location.X, _textBoxSDCardInstalled.Location.Y);
            }
        }

        /// <summary>
        ///     Sets up status labels
        /// </summary>
        private void SetUpStatusLabels() {
            if (_controller.SDCardInstalledStatus) {
                _labelFreeFlashDBMemory.Visible = false;
                _labelTotalFlashDBMemory.Visible = false;

                _labelFreeSDDBMemory.Visible = true;
                _labelTotalSDDBMemory.Visible = true;

            }
            else {
                _labelFreeFlashDBMemory.Visible = true;
                _labelTotalFlashDBMemory.Visible = true;

                _labelFreeSDDBMemory.Visible = false;
                _labelTotalSDDBMemory.Visible = false;
            }
        }

        /// <summary>
        ///     Sets up status tool tips
        /// </summary>
        private void SetUpStatusToolTips() {
            _IStarToolTip.SetToolTip(
                _textBoxFreeProgramRam, Resources.UltraFreeRamMemoryTooltip);
            _IStarToolTip.SetToolTip(
                _textBoxTotalProgramRam,
                Resources.UltraTotalRamMemoryTooltip);
            _IStarToolTip.SetToolTip(
                _textBoxFreeStorageRam, Resources.UltraFreeDBMemoryTooltip);
            _IStarToolTip.SetToolTip(
                _textBoxTotalStorageRam,
                Resources.UltraTotalDBMemoryTooltip);
        }

        /// <summary>
        /// Overridden to also update some extra controls on the iStarUltraEdit.
        /// </summary>
        protected override void UpdateStatusPage() {
            base.UpdateStatusPage();
            _textBoxEncryptionSetting.LiveData = true;
            _textBoxSDCardInstalled.LiveData = true;
            gateway1.LiveData = true;
            gateway2.LiveData = true;
            subnet1.LiveData = true;
            subnet2.LiveData = true;
            pDNS1.LiveData = true;
            pDNS2.LiveData = true;
            sDNS1.LiveData = true;
            sDNS2.LiveData = true;
            ip1.LiveData = true;
            ip2.LiveData = true;
        }

        /// <summary>
        /// Override of base method.
        /// </summary>
        /// <param name="sender">Sender of event.</param>
        /// <param name="e">Event data.</param>
        protected override void cbUseDHCP_CheckedChanged(object sender, EventArgs e) {
            base.cbUseDHCP_CheckedChanged(sender, e);

            //Communications mode control
            if (this._cbUseDHCP.Checked && this.checkBoxUseDHCP2.Checked) {
                this.rbIPV4.Enabled = true;
                this.rbIPV6.Enabled = true;
            }
            else {
                this.rbIPV4.Enabled = false;
                this.rbIPV6.Enabled = false;
            }
        }

        /// <summary>
        ///     Handles the CheckedChanged event of the checkBoxUseDHCP2 control.
        /// </summary>
        /// <param name="sender">
        ///     The source of the event.
        /// </param>
        /// <param name="e">
        ///     The <see cref="EventArgs" /> instance containing the event data.
        /// </param>
        private void checkBoxUseDHCP2_CheckedChanged(object sender, EventArgs e) {
            if (_textBoxIPAddress2.FormErrorProvider != null) {
                _textBoxIPAddress2.FormErrorProvider.SetError(_textBoxIPAddress2, string.Empty);
            }

            if (checkBoxUseDHCP2.Checked) {
                _textBoxIPAddress2.Enabled = false;
                _labelIPAddress2.Enabled = false;
                _textBoxIPAddress2.Text = string.Empty;
            }
            else {
                _textBoxIPAddress2.Enabled = true;
                _labelIPAddress2.Enabled = true;
            }
        }

        /// <summary>
        ///     Initializes the boards tab.
        /// </summary>
        private void InitializeBoardsTab() {
            tabPageBoards.Enter -= new EventHandler(tabPageBoards_Enter);
            tabPageBoards.Enter += new EventHandler(tabPageBoards_Enter);

            _tabControl.TabPages.Remove(tabPageBoards);
            _tabControl.TabPages.Insert(1, tabPageBoards);

            //init ACM grid
            this.InitializeACMGrids();

            //We need to check to see if any ACM boards have already been configured
            dataGridViewSPI1.CurrentCellDirtyStateChanged += dataGridViewSPI1_CurrentCellDirtyStateChanged;
            dataGridViewSPI1.CellContentClick += dataGridViewSPI1_CellContentClick;
        }

        private void dataGridViewSPI1_CellContentClick(object sender, DataGridViewCellEventArgs e) {
            if (e.ColumnIndex == 2 && e.RowIndex != -1) //configured box
            {
                var currentRow = ((DataGridView)sender).CurrentRow;
                var theBoard = (iStarUltraACMBoard)currentRow.Tag;

                if (theBoard != null && theBoard.State == ObjectState.New) {
                    if (radioButtonUltraACMSE.Checked) {
                        theBoard.BoardType = iSTARBoardTypes.iStarUltraSEACM;
                        _currentACMBoardType = theBoard.BoardType;
                    }
                    else if (radioButtonUltraACM.Checked) {
                        theBoard.BoardType = iSTARBoardTypes.iStarUltraACM;
                        _currentACMBoardType = theBoard.BoardType;
                    }

                    SetACMRadioButtonState(false);
                }
            }

            if (_currentACMBoardType.Equals(iSTARBoardTypes.Unknown)) {
                MessageBox.Show(Resources.NoACMBoardTypeSet, Resources.Warning, MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }

        }

        /// <summary>
        ///     Called when [spi1 current cell dirty state changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void dataGridViewSPI1_CurrentCellDirtyStateChanged(object sender, EventArgs e) {
            if (((DataGridView) sender).CurrentCell.ColumnIndex == 2 && dataGridViewSPI1.IsCurrentCellDirty) {
                dataGridViewSPI1.CommitEdit(DataGridViewDataErrorContexts.Commit);
                if (NoRowsConfigured()) {
                    SetACMRadioButtonState(true);
                }
                else {
                    SetACMRadioButtonState(false);
                }
            }
        }

        /// <summary>
        ///     Initializes the inputs tab.
        /// </summary>
        private void InitializeInputsTab() {
            _inputTabPage.Enter -= new EventHandler(InputTabPage_Enter);
            _inputTabPage.Enter += new EventHandler(InputTabPage_Enter);
            this.InitializeGCMInputsGrid();
        }

        /// <summary>
        ///     Initializes the COM 1 board tab.
        /// </summary>
        private void InitCOM1BoardTab() {
            _COM1Page.Enter -= new EventHandler(_COM1Page_Enter);
            _COM1Page.Enter += new EventHandler(_COM1Page_Enter);

            HardwareGridUtilities.InitializeHardwareGrid(
                dataGridViewRS485Port1,
                typeof(iStarAperioHubBoard),
                15,
                true,
                DataGridView_HubRowsAdded,
                HardwareGridUtilities.DataGridView_CellContentClick);

            HardwareGridUtilities.InitializeHardwareGridColumns(dataGridViewRS485Port1, 1, false);

            InitToolbarButtonsForDataGridView(
                toolStripButtonCreateRS485Hub1,
                toolStripButtonDeleteRS485Hub1,
                dataGridViewRS485Port1);

            this.toolStripButtonCreateRS485Hub1.Click += new EventHandler(this.ToolStripButton_Click);
            this.toolStripButtonDeleteRS485Hub1.Click += new EventHandler(this.ToolStripButton_Click);

            dataGridViewRS485Port1.CellEndEdit += CellEndEdit;
            this.ShouldGridBeReadOnly(ref dataGridViewRS485Port1, typeof(iStarAperioHubBoard));

            // PIM on COM1

            HardwareGridUtilities.InitializeHardwareGrid(
                dataGridViewPIMCom1,
                typeof(iStarPIM485Board),
                16,
                true,
                PIMDataGridView_COMRowsAdded,
                HardwareGridUtilities.DataGridView_CellContentClick);

            HardwareGridUtilities.InitializeHardwareGridColumns(dataGridViewPIMCom1, 1, false);

            InitToolbarButtonsForDataGridView(
                toolStripButtonPIMCom1CreateAll,
                toolStripButtonPIMCom1DeleteAll,
                dataGridViewPIMCom1);

            this.toolStripButtonPIMCom1CreateAll.Click += new EventHandler(this.ToolStripButton_Click);
            this.toolStripButtonPIMCom1DeleteAll.Click += new EventHandler(this.ToolStripButton_Click);

            dataGridViewPIMCom1.CellEndEdit += CellEndEdit;
            this.ShouldGridBeReadOnly(ref dataGridViewPIMCom1, typeof(iStarPIM485Board));

            comboBoxRS485Protocol1.Items.Clear();
            comboBoxRS485Protocol1.Items.Add(
                new ComPortProtocolComboBoxItem(Resources.ISTAR_CONTROLLER_COM_PORT_PROTOCOL_APERIO, IStar3ComProtocol.Aperio));

            comboBoxRS485Protocol1.Items.Add(
                new ComPortProtocolComboBoxItem(
                    Resources.ISTAR_CONTROLLER_COM_PORT_PROTOCOL_SCHLAGE_WIRELESS, IStar3ComProtocol.SCHLAGE_WIRELESS));

            comboBoxRS485Protocol1.SelectedIndexChanged += comboBoxRS485Protocol_SelectedIndexChanged;

            comboBoxRS485Protocol1.SelectedIndex = (_comBoard1 != null && _comBoard1.HasPIMBoards) ||
                                                   (_comBoard2 != null && _comBoard2.HasPIMBoards)
                ? 1
                : 0;

            _protocolSelected1 = comboBoxRS485Protocol1.SelectedIndex;

            if (_comBoard1 != null && _comBoard1.Container.Count > 0 ||
                _comBoard2 != null && _comBoard2.Container.Count > 0) {
                comboBoxRS485Protocol1.Enabled = false;
            }
        }

        /// <summary>
        ///     Called when [protocol changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void comboBoxRS485Protocol_SelectedIndexChanged(object sender, EventArgs e) {
            if (sender is ComboBox comboBox) {
                if (comboBox.Items.Count <= 0) {
                    return;
                }

                if (Equals(comboBox, comboBoxRS485Protocol1)) {
                    ComPortProtocolComboBoxItem currentComBoxItem =
                        (ComPortProtocolComboBoxItem) comboBox.Items[comboBox.SelectedIndex];

                    if (currentComBoxItem != null && currentComBoxItem.Protocol == IStar3ComProtocol.Aperio) {
                        groupBoxPIMCom1.Hide();
                        groupBoxRS485Ports.Show();
                    }
                    else if (currentComBoxItem != null &&
                             currentComBoxItem.Protocol == IStar3ComProtocol.SCHLAGE_WIRELESS) {
                        groupBoxRS485Ports.Hide();
                        groupBoxPIMCom1.Show();
                    }

                    _protocolSelected1 = comboBox.SelectedIndex;
                }
                else if (Equals(comboBox, comboBoxRS485Protocol2)) {
                    ComPortProtocolComboBoxItem currentComBoxItem =
                        (ComPortProtocolComboBoxItem) comboBox.Items[comboBox.SelectedIndex];

                    if (currentComBoxItem != null && currentComBoxItem.Protocol == IStar3ComProtocol.Aperio) {
                        groupBoxPIMCom2.Hide();
                        groupBoxAperioHubs2.Show();
                    }
                    else if (currentComBoxItem != null &&
                             currentComBoxItem.Protocol == IStar3ComProtocol.SCHLAGE_WIRELESS) {
                        groupBoxAperioHubs2.Hide();
                        groupBoxPIMCom2.Show();
                    }

                    _protocolSelected2 = comboBox.SelectedIndex;
                }
            }
        }

        /// <summary>
        ///     Called when [cell edit is ended].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DataGridViewCellEventArgs" /> instance containing the event data.</param>
        private void CellEndEdit(object sender, DataGridViewCellEventArgs e) {
            if (e.ColumnIndex == 2) {
                var currentGrid = sender as DataGridView;
                iStarComBoard theBoard = (currentGrid.DataObject) as iStarComBoard;
                bool allDeleted = true;
                foreach (IDataServiceObject parentContainer in theBoard.Parent.Container) {
                    if (parentContainer is iStarComBoard) {
                        foreach (IDataServiceObject childContainer in parentContainer.Container) {
                            if (childContainer.State == ObjectState.Modified
                                || childContainer.State == ObjectState.Modified
                                || childContainer.State == ObjectState.New) {
                                allDeleted = false;
                                break;
                            }
                        }

                        if (allDeleted == false) {
                            break;
                        }
                    }
                }

                foreach (Control ctl in _tabControl.SelectedTab.Controls) {
                    if (ctl is ComboBox) {
                        ((ComboBox) ctl).Enabled = allDeleted;
                        break;
                    }
                }
            }
            else if (e.ColumnIndex == 3) {
                var currentGrid = sender as DataGridView;
                if (currentGrid != null) {
                    // names are limited to 85 characters
                    string name = currentGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value as string;
                    if (name != null && name.Length > 85) {
                        currentGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = name.Substring(0, 85);
                    }
                }
            }
        }

        /// <summary>
        ///     Handles the Click event of the ToolStripButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void ToolStripButton_Click(object sender, EventArgs e) {
            if (sender is ToolStripButton toolStrip) {
                DataGridView currentGrid = (DataGridView) toolStrip.Tag;
                if (currentGrid != null) {
                    CellEndEdit(currentGrid, new DataGridViewCellEventArgs(2, 0));
                }
            }
        }

        /// <summary>
        ///     Called when the COM1 tab is entered; initializes the DataObject for the COM1 grids.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void _COM1Page_Enter(object sender, EventArgs e) {
            if (dataGridViewRS485Port1.DataObject != _comBoard1) {
                dataGridViewRS485Port1.DataObject = _comBoard1;
                dataGridViewRS485Port1.Initialized();
            }

            if (dataGridViewPIMCom1.DataObject != _comBoard1) {
                dataGridViewPIMCom1.DataObject = _comBoard1;
                dataGridViewPIMCom1.Initialized();
            }
        }

        /// <summary>
        ///     Initializes the COM 2 board tab.
        /// </summary>
        private void InitCOM2BoardTab() {
            var aperioHubsMax = 15;
            var pimBoardsMax = 16;

            if (_controller.ControllerType == ControllerTypes.iStarIP ||
                _controller.ControllerType == ControllerTypes.iStarIPE) {
                if (!_controller.Ultra16Reader) {
                    aperioHubsMax = 8;
                    pimBoardsMax = 8;
                }
            }

            _COM2Page.Enter -= new EventHandler(_COM2Page_Enter);
            _COM2Page.Enter += new EventHandler(_COM2Page_Enter);

            HardwareGridUtilities.InitializeHardwareGrid(
                dataGridViewRS485Port2,
                typeof(iStarAperioHubBoard),
                aperioHubsMax,
                true,
                DataGridView_HubRowsAdded,
                HardwareGridUtilities.DataGridView_CellContentClick);

            HardwareGridUtilities.InitializeHardwareGridColumns(dataGridViewRS485Port2, 1, false);

            InitToolbarButtonsForDataGridView(
                toolStripButtonCreateRS485Hubs2,
                toolStripButtonDeleteRS485Hub2,
                dataGridViewRS485Port2);

            this.toolStripButtonCreateRS485Hubs2.Click += new EventHandler(this.ToolStripButton_Click);
            this.toolStripButtonDeleteRS485Hub2.Click += new EventHandler(this.ToolStripButton_Click);

            dataGridViewRS485Port2.CellEndEdit += CellEndEdit;
            this.ShouldGridBeReadOnly(ref dataGridViewRS485Port2, typeof(iStarAperioHubBoard));

            // PIM on COM2

            HardwareGridUtilities.InitializeHardwareGrid(
                dataGridViewPIMCom2,
                typeof(iStarPIM485Board),
                pimBoardsMax,
                true,
                PIMDataGridView_COMRowsAdded,
                HardwareGridUtilities.DataGridView_CellContentClick);

            HardwareGridUtilities.InitializeHardwareGridColumns(dataGridViewPIMCom2, 1, false);

            InitToolbarButtonsForDataGridView(
                toolStripButtonPIMCom2CreateAll,
                toolStripButtonPIMCom2DeleteAll,
                dataGridViewPIMCom2);

            this.toolStripButtonPIMCom2CreateAll.Click += new EventHandler(this.ToolStripButton_Click);
            this.toolStripButtonPIMCom2DeleteAll.Click += new EventHandler(this.ToolStripButton_Click);

            dataGridViewPIMCom2.CellEndEdit += CellEndEdit;
            this.ShouldGridBeReadOnly(ref dataGridViewPIMCom2, typeof(iStarPIM485Board));


            comboBoxRS485Protocol2.Items.Clear();
            comboBoxRS485Protocol2.Items.Add(
                new ComPortProtocolComboBoxItem(Resources.ISTAR_CONTROLLER_COM_PORT_PROTOCOL_APERIO, IStar3ComProtocol.Aperio));
            comboBoxRS485Protocol2.Items.Add(
                new ComPortProtocolComboBoxItem(
                    Resources.ISTAR_CONTROLLER_COM_PORT_PROTOCOL_SCHLAGE_WIRELESS, IStar3ComProtocol.SCHLAGE_WIRELESS));

            comboBoxRS485Protocol2.SelectedIndexChanged += comboBoxRS485Protocol_SelectedIndexChanged;

            comboBoxRS485Protocol2.SelectedIndex = (_comBoard2 != null && _comBoard2.HasPIMBoards) ||
                                                   (_comBoard1 != null && _comBoard1.HasPIMBoards)
                ? 1
                : 0;

            _protocolSelected2 = comboBoxRS485Protocol2.SelectedIndex;

            if (_comBoard2 != null && _comBoard2.Container.Count > 0 ||
                _comBoard1 != null && _comBoard1.Container.Count > 0) {
                comboBoxRS485Protocol2.Enabled = false;
            }
        }

        /// <summary>
        ///     Called when the COM2 tab is entered; initializes the DataObject for the COM2 grids.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void _COM2Page_Enter(object sender, EventArgs e) {
            if (dataGridViewRS485Port2.DataObject != _comBoard2) {
                dataGridViewRS485Port2.DataObject = _comBoard2;
                dataGridViewRS485Port2.Initialized();
            }

            if (dataGridViewPIMCom2.DataObject != _comBoard2) {
                dataGridViewPIMCom2.DataObject = _comBoard2;
                dataGridViewPIMCom2.Initialized();
            }
        }

        /// <summary>
        ///     Dynamically sets a default name based on the Boards name and the user to the hub board.
        /// </summary>
        /// <param name="sender">Sender that called this delegate.</param>
        /// <param name="e">Args sent with event.</param>
        public void DataGridView_HubRowsAdded(object sender, DataGridViewRowsAddedEventArgs e) {
            DataGridView currentGrid = sender as DataGridView;
            if (currentGrid.DataObject == null || currentGrid.DataObject.Property["Name"] == null) {
                return;
            }

            if (currentGrid[3, e.RowIndex].Value == null && currentGrid.GridType != null) {
                string comName = "";
                if (this._controller.ControllerType != ControllerTypes.iStarIP &&
                    this._controller.ControllerType != ControllerTypes.iStarIPE) {
                    comName = currentGrid.Name.Substring("dataGridViewRS485Port".Length);
                }

                string prefixName = Resources.Hub;
                string suffixName = Resources.RS485 + " " + comName;
                currentGrid[3, e.RowIndex].Value =
                    string.Format(
                        CultureInfo.InvariantCulture, "{0}{1}-{2}-{3}", prefixName,
                        currentGrid.DisplayColumns[1].IndexStartingValue + e.RowIndex, suffixName,
                        _controller.Name);
            }
        }

        /// <summary>
        /// The pim data GridView_ co m rows added.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        public void PIMDataGridView_COMRowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            DataGridView currentGrid = sender as DataGridView;
            if (currentGrid.DataObject == null || currentGrid.DataObject.Property["Name"] == null)
            {
                return;
            }

            if (currentGrid[3, e.RowIndex].Value == null && currentGrid.GridType != null)
            {
                string comName = "";
                if (this._controller.ControllerType != ControllerTypes.iStarIP &&
                    this._controller.ControllerType != ControllerTypes.iStarIPE)
                {
                    comName = currentGrid.Name.Substring("dataGridViewPIMCom".Length);
                }

                string prefixName = Resources.PIM;
                string suffixName = "COM" + comName; 
                currentGrid[3, e.RowIndex].Value =
                    string.Format(
                        CultureInfo.InvariantCulture, "{0}{1}-{2}-{3}", prefixName,
                        currentGrid.DisplayColumns[1].IndexStartingValue + e.RowIndex, suffixName,
                        _controller.Name);
            }
        }

        /// <summary>
        ///     Initializes the GCM inputs grid.
        /// </summary>
        protected virtual void InitializeGCMInputsGrid() {
            this.InitializeGrid(dataGridViewMainBoardInputs, typeof(iStarInput),
                6,
                DataGridViewUltraMainBoardInputs_RowsAdded, DataGridViewBoards_CellContentClick);
            this.AddMainBoardInputColumns();
            this.AddMainBoardInputValues();
            InitToolbarButtonsForDataGridView(_toolStripButtonAllInputs, _toolStripButtonDeleteInputs,
                dataGridViewMainBoardInputs);
            this.groupBoxMBInputs.Height = this.dataGridViewMainBoardInputs.Height + this.toolStripInputs.Height + 25;
            ShouldGridBeReadOnly(ref dataGridViewMainBoardInputs, typeof(iStarInput));
        }

        /// <summary>
        /// This event fires any time a row is added to the datagridview (initialized or not)
        /// Note: with this, the user can modify the first two names, and no matter what, the CCuREControllerName is appended to the end of the names
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void DataGridViewUltraSpecialInputs_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            DataGridView currentGrid = sender as DataGridView;

            string modifablePartOfName = String.Empty;

            switch (e.RowIndex)
            {
                case 0:
                case 1:
                    modifablePartOfName = string.Format(Resources.PowerStatusRS485, e.RowIndex + 1);
                    break;
                
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                    modifablePartOfName = string.Format(Resources.PowerStatusUSB, e.RowIndex - 1);
                    break;

                default:
                    modifablePartOfName = String.Empty;
                    break;
            }


            // modifablePartOfName now holds the name of the input, excluding the controller's name. Append the two.
            currentGrid[1, e.RowIndex].Value = modifablePartOfName;
            currentGrid[3, e.RowIndex].Value =
                string.Format(
                    CultureInfo.InvariantCulture,
                    Resources.IStarNamedChildNameFormat,
                    modifablePartOfName,
                    _controller.Name);
        }

        /// <summary>
        ///     Dynamically sets a default name based on the Boards name and the user to the input.
        /// </summary>
        /// <param name="sender">Sender that called this delegate.</param>
        /// <param name="e">Args sent with event.</param>
        protected virtual void DataGridViewUltraMainBoardInputs_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e) {
            DataGridView currentGrid = sender as DataGridView;

            string modifablePartOfName = String.Empty;

            switch (e.RowIndex)
            {
                // GCM Slot Type
                case 0:
                    modifablePartOfName = Resources.Tamper;
                    break;
                // GCM Slot Type
                case 1:
                    modifablePartOfName = Resources.PowerFail;
                    break;
                // GCM Slot Type
                case 2:
                    modifablePartOfName = Resources.ExternalBatteryLow;
                    break;
                // GCM Slot Type
                case 3:
                case 4:
                    modifablePartOfName = string.Format(Resources.PowerStatusRS485, e.RowIndex - 2);
                    break;
                // GCM Slot Type
                case 5:
                    modifablePartOfName = Resources.CPNIAlarm;
                    break;

                default:
                    modifablePartOfName = String.Empty;
                    break;
            }

            
            // modifablePartOfName now holds the name of the input, excluding the controller's name. Append the two.
            currentGrid[1, e.RowIndex].Value = modifablePartOfName;
            currentGrid[3, e.RowIndex].Value =
                string.Format(
                    CultureInfo.InvariantCulture,
                    Resources.IStarNamedChildNameFormat,
                    modifablePartOfName,
                    _controller.Name);
        }

        /// <summary>
        ///     Adds the columns to the main board input grid.
        /// </summary>
        protected void AddMainBoardInputColumns() {
            SelectionColumn edi = new SelectionColumn(SelectionColumnGridColType.EditButton, Resources.Edit, "", 2, 20);
            dataGridViewMainBoardInputs.DisplayColumns.Add(edi);
            SelectionColumn indx = new SelectionColumn(SelectionColumnGridColType.ReadOnly, Resources.InputType,
                "SlotIndex", 5, 20);
            dataGridViewMainBoardInputs.DisplayColumns.Add(indx);
            SelectionColumn cfig = new SelectionColumn(SelectionColumnGridColType.PropertyCheckBox, Resources.Configured,
                "", 3, 20);
            dataGridViewMainBoardInputs.DisplayColumns.Add(cfig);
            SelectionColumn name = new SelectionColumn(SelectionColumnGridColType.PropertyEdit, Resources.Name, "Name",
                6, 20);
            dataGridViewMainBoardInputs.DisplayColumns.Add(name);
            SelectionColumn temp = new SelectionColumn(SelectionColumnGridColType.Selection, Resources.Template,
                "", 4, 20);
            temp.WhereClause = "ControllerClassType = ?";
            object[] wargs = {typeof(iStarController).ToString()};
            temp.WhereArgs = wargs;
            dataGridViewMainBoardInputs.DisplayColumns.Add(temp);
        }

        /// <summary>
        ///     Adds the values that appear disabled but non-editable in the main board input grid.
        /// </summary>
        protected virtual void AddMainBoardInputValues() {
            SelectionColumn idi = dataGridViewMainBoardInputs.DisplayColumns[1];
            idi.GridValues.Add(new GridValue(Resources.Tamper, (int) IStarBoardInputs.TamperSwitch));
            idi.GridValues.Add(new GridValue(Resources.PowerFail, (int) IStarBoardInputs.PowerFail));
            idi.GridValues.Add(new GridValue(Resources.BatteryLow, (int) IStarBoardInputs.BatteryLow));
            idi.GridValues.Add(
                new GridValue(
                    Utilities.GetEnumTranslatedValue(IStarBoardInputs.iStarUltraHardwareRS485PowerFailure1),
                    (int) IStarBoardInputs.iStarUltraHardwareRS485PowerFailure1));
            idi.GridValues.Add(
                new GridValue(
                    Utilities.GetEnumTranslatedValue(IStarBoardInputs.iStarUltraHardwareRS485PowerFailure2),
                    (int) IStarBoardInputs.iStarUltraHardwareRS485PowerFailure2));
            idi.GridValues.Add(
                new GridValue(
                    Utilities.GetEnumTranslatedValue(IStarBoardInputs.iStarUltraHardwareRS485PowerFailure3),
                    (int) IStarBoardInputs.iStarUltraHardwareRS485PowerFailure3));
        }

        /// <summary>
        ///     Initializes the ACM grids.
        /// </summary>
        private void InitializeACMGrids() {
            this.InitializeGrid(dataGridViewSPI1, typeof(iStarUltraACMBoard), 4,
                DataGridViewACM_RowsAdded, DataGridViewBoards_CellContentClick);
            this.InitializeDataGridViewRows(dataGridViewSPI1, 4, 1, false, true);
            InitToolbarButtonsForDataGridView(toolStripButtonAddACMs1, toolStripButtonDeleteACMs1, dataGridViewSPI1);
            this.ShouldGridBeReadOnly(ref dataGridViewSPI1, typeof(iStarUltraACMBoard));
        }

        /// <summary>
        /// 3.3 SPI Addressing Scheme - ACMs 3 and 4 must not be created on the system.
        /// Set the SPI expansion port ACM positions 3 and 4 as disabled. This can be done by setting their 
        /// displayed row to "For Future Use" in the main ACM configuration screen in iStar Edit.
        /// </summary>
        private void DisableACM3and4()
        {
            HardwareGridUtilities.SetGridRowEligibilty(dataGridViewSPI1.Rows[2], false);
            dataGridViewSPI1[3, 2].Value = Resources.ForFutureUse;
            HardwareGridUtilities.SetGridRowEligibilty(dataGridViewSPI1.Rows[3], false);
            dataGridViewSPI1[3, 3].Value = Resources.ForFutureUse;
        }

        /// <summary>
        ///     Dynamically sets a default name based on the Boards name and the user.
        /// </summary>
        /// <param name="sender">Sender that called this delegate.</param>
        /// <param name="e">Args sent with event.</param>
        protected void DataGridViewIPACM_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e) {
            DataGridView currentGrid = sender as DataGridView;
            if (currentGrid != null) {
                string prefixName = CoreUtilities.GetTranslatedNameFromType(typeof(iStarUltraIPACMBoard));
                currentGrid[3, e.RowIndex].Value =
                    string.Format(
                        CultureInfo.InvariantCulture, "{0}v1-{1}-{2}", prefixName, e.RowIndex + 1, _controller.Name);
            }
        }

        /// <summary>
        ///     Dynamically sets a default name based on the Boards name and the user.
        /// </summary>
        /// <param name="sender">Sender that called this delegate.</param>
        /// <param name="e">Args sent with event.</param>
        protected void DataGridViewIPACM2_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e) {
            DataGridView currentGrid = sender as DataGridView;
            if (currentGrid != null) {
                string prefixName = CoreUtilities.GetTranslatedNameFromType(typeof(iStarUltraIPACMBoard));
                currentGrid[3, e.RowIndex].Value =
                    string.Format(
                        CultureInfo.InvariantCulture, "{0}v2-{1}-{2}", prefixName, e.RowIndex + 1, _controller.Name);
            }
        }

        /// <summary>
        ///     Dynamically sets a default name based on the Boards name and the user.
        /// </summary>
        /// <param name="sender">Sender that called this delegate.</param>
        /// <param name="e">Args sent with event.</param>
        protected void DataGridViewACM_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e) {
            DataGridView currentGrid = sender as DataGridView;

            string prefixName = CoreUtilities.GetTranslatedNameFromType(typeof(iStarUltraACMBoard));
            currentGrid[3, e.RowIndex].Value =
                string.Format(
                    CultureInfo.InvariantCulture, "{0}{1}-{2}", prefixName, e.RowIndex + 1, _controller.Name);
        }

        /// <summary>
        ///     Calls the base method to initialize a data grid but sets the height to account for the toolbar, accessed by the
        ///     plus button.
        /// </summary>
        /// <param name="dgv">The data grid to initialize.</param>
        /// <param name="t">The type of object it holds.</param>
        /// <param name="rowCount">The number of rows to enable.</param>
        /// <param name="addAll">Event handler when new boards are added.</param>
        /// <param name="cellClick">Event handler when X is clicked.</param>
        private void InitializeGrid(
            DataGridView dgv, Type t, int rowCount, DataGridViewRowsAddedEventHandler addAll,
            DataGridViewCellEventHandler cellClick) {
            InitializeGrid(dgv, t, rowCount, true);
            dgv.Height = dgv.ColumnHeadersHeight + rowCount * dgv.RowTemplate.Height + 3;
            dgv.RowsAdded += addAll.Invoke;
            dgv.CellContentClick += cellClick.Invoke;
        }

        /// <summary>
        ///     Called when the input tab is entered; initializes the DataObject for the input grid.
        /// </summary>
        /// <param name="sender">Tab itself.</param>
        /// <param name="e">Event Args.</param>
        private void InputTabPage_Enter(object sender, EventArgs e) {
            if (dataGridViewMainBoardInputs.DataObject != _mainBoard) {
                dataGridViewMainBoardInputs.DataObject = _mainBoard;
                dataGridViewMainBoardInputs.Initialized();
            }
        }

        /// <summary>
        ///     Called when the tab is entered; initializes the DataObject for the boards grid.
        /// </summary>
        /// <param name="sender">Tab itself.</param>
        /// <param name="e">Event Args.</param>
        private void tabPageBoards_Enter(object sender, EventArgs e) {
            if (_boardsInitRequired) {
                SetAcmTypeData();
                DisableACM3and4();
                dataGridViewSPI1.Initialized();
                radioButtonUltraACM.Initialized();
                radioButtonUltraACMSE.Initialized();
                _boardsInitRequired = false;
            }
        }

        /// <summary>
        ///     This method is used to set the ACM type data.
        /// </summary>
        private void SetAcmTypeData() {
            if (_controller.State != ObjectState.New) {
                foreach (IDataServiceObject idso in _controller.Container) {
                    if (idso is iStarUltraACMBoard) {
                        var acmBoard = idso as iStarUltraACMBoard;
                        if (acmBoard != null &&
                            (acmBoard.BoardType == iSTARBoardTypes.iStarUltraACM ||
                             acmBoard.BoardType == iSTARBoardTypes.iStarUltraSEACM)) {
                            if (!acmBoard.MarkForDeletion) {
                                if (acmBoard.BoardType == iSTARBoardTypes.iStarUltraACM) {
                                    radioButtonUltraACM.Checked = true;
                                    _currentACMBoardType = iSTARBoardTypes.iStarUltraACM;
                                }
                                else if (acmBoard.BoardType == iSTARBoardTypes.iStarUltraSEACM) {
                                    radioButtonUltraACMSE.Checked = true;
                                    _currentACMBoardType = iSTARBoardTypes.iStarUltraSEACM;
                                }

                                SetACMRadioButtonState(false);
                            }
                        }
                    }
                }
            }

            _IStarToolTip.SetToolTip(radioButtonUltraACM, Resources.ACMTypeTooltip);
            _IStarToolTip.SetToolTip(radioButtonUltraACMSE, Resources.ACMTypeTooltip);
        }

        /// <summary>
        ///     This method is used to set the state.
        /// </summary>
        /// <param name="stateValue">
        ///     The state value.
        /// </param>
        private void SetACMRadioButtonState(bool stateValue) {
            radioButtonUltraACM.Enabled = stateValue;
            radioButtonUltraACMSE.Enabled = stateValue;
        }

        /// <summary>
        ///     This method returns a boolean whether any rows have been configured or not.
        /// </summary>
        private bool NoRowsConfigured() {
            // Get the number of Marked ACM boards
            bool result;
            result = _controller.Container.OfType<iStarBoard>()
                .Count(
                    b =>
                        b.MarkForDeletion == false &&
                        (b.BoardType == iSTARBoardTypes.iStarUltraSEACM || b.BoardType == iSTARBoardTypes.iStarUltraACM)) == 0;

            return result;
        }

        /// <summary>
        ///     This method checks adapter 2's and adapter 1's settings
        /// </summary>
        private void CheckSelfConsistentAddressFamily()
        {
            IPAddress adapter1Address;
            IPAddress adapter2Address;

            if (!this._cbUseDHCP.Checked || !this.checkBoxUseDHCP2.Checked)
            {
                if (!String.IsNullOrEmpty(_textBoxIPAddress2.Text) &&
                    !String.IsNullOrEmpty(_textIPAddress.Text) &&
                    IPAddress.TryParse(_textIPAddress.Text, out adapter1Address) &&
                    IPAddress.TryParse(_textBoxIPAddress2.Text, out adapter2Address)
                    && adapter1Address.AddressFamily != adapter2Address.AddressFamily)
                {
                    this.SetIPError(
                        _textIPAddress,
                        Resources.MismatchedIPAddressFamilies);
                }
            }
        }

        /// <summary>
        /// Reserved for checking the communication mode when the controller is enabled.
        /// </summary>
        private void CheckConsistentAddressFamily()
        {
        }
        /// <summary>
        ///     This method verifies that the IPV6 communications mode matches the cluster's addressing family
        /// </summary>
        private void CheckControllerMatchesAddressFamilyOfCluster()
        {
            if (this._iParentCluster == null)
            {
                return;
            }

            // We can't change address families
            if (_controller.ControllerType == ControllerTypes.iStarSP2 ||
                _controller.ControllerType == ControllerTypes.iStarXR ||
                _controller.ControllerType == ControllerTypes.iStarIP ||
                _controller.ControllerType == ControllerTypes.iStarIPE ||
                _controller.ControllerType == ControllerTypes.iStarSP ||
                _controller.ControllerType == ControllerTypes.iStarSE)
            {
                // We can change address families if the controller is new
                if (this._controller.State != ObjectState.New)
                {
                    // And if cluster stuff is involved and enabled
                    if (this._iParentCluster != null &&
                        this._iParentCluster.Enabled)
                    {
                        // This controller has become a '4 adapter'
                        if (this._controller.CommunicationMode == IPAddressFamily.Unknown)
                        {
                            this._controller.CommunicationMode = IPAddressFamily.IPV4;
                        }

                        // We know that all of the boards will be of a matching communications mode because
                        // a cluster ensures that that is the case

                        // Is this controller is on the same address family as the cluster?
                        if (this._controller.CommunicationMode != this._controller.ClusterIPAddressFamily)
                        {
                            this._IStarErrorProvider.SetError(
                                this.rbIPV4,
                                Resources.MismatchedIPAddressFamilies);
                        }
                    }
                }
            }
        }

        /// <summary>
        ///     Saving event handler, Will call the base saving handler and then do the
        ///     saving that's specific to this control.
        /// </summary>
        /// <param name="sender">
        ///     The event sender.
        /// </param>
        /// <param name="args">
        ///     The event args.
        /// </param>
        public override void Saving(object sender, SaveObjectEventArgs args) {
            try {
                Cursor.Current = Cursors.WaitCursor;

                base.Saving(sender, args);

                CheckSelfConsistentAddressFamily();

                //Check ipv4, ipv6 mode compatibility
                if (this._enabledCheckBox.Checked)
                {
                    this.CheckConsistentAddressFamily();
                }

                //Communication mode of controller
                this._controller.CommunicationMode = (rbIPV6.Checked ? IPAddressFamily.IPV6 : IPAddressFamily.IPV4);

                //Make sure that a cluster and controller have a consistent communications mode
                this.CheckControllerMatchesAddressFamilyOfCluster();

                if (args.CancelArgs.Cancel) {
                    return;
                }

                _controller.MaintenanceMode = maintenanceModeCheckBox.Checked;

                if (_controller.Template) {
                    SaveTemplate(args);
                }
                else {
                    if (_controller.State == ObjectState.New) {
                        SaveMainBoard();
                        _controller.Com1Protocol = IStar3ComProtocol.Aperio;
                        _controller.Com2Protocol = IStar3ComProtocol.Aperio;
                    }

                    
                    // save the network config changes the admin user made 
                    SaveNetworkSettings(args);

                    // make sure that the config was valid before saving the acms
                    if (args.CancelArgs.Cancel) {
                        return;
                    }

                    SaveAcmBoards(args);

                    if (args.CancelArgs.Cancel) {
                        return;
                    }

                    if (DataUtilities.IsSupportedInVersion(typeof (iStarUltraIPACMBoard))) {
                        SaveIPACMOfflineSettings(args);

                        // Check if there are any Panel Event Actions that have IPACMLatencyAlarm as a property
                        if (!this.ValidatePanelEventActions()) {
                            args.CancelArgs.Cancel = true;
                        }
                    }
                }

            
            }
            finally {
                Cursor.Current = Cursors.Default;
            }

        }

        /// <summary>
        ///     Method to check if there are IPACM Latency Alarms trigged by group, if so shows an error
        /// </summary>
        /// <returns>false if an error has been shown, true otherwise</returns>
        private bool ValidatePanelEventActions()
        {
            bool result = true;
            foreach (IDataServiceObject obj in _controller.Container)
            {
                IActionItem action = obj as IActionItem;

                if (action != null && action.MarkForDeletion == false)
                {
                    if (action.ActionObject.GetType() == typeof(ActivateEvent))
                    {
                        if (action.PropertyName.Equals("IPACMLatencyAlarm"))
                        {
                            if (IsPanelEventAction(action) == false)
                            {
                                // Panel event is triggered by group
                                _tabControl.SelectedTab = _triggerTabPage;
                                _triggerActionControl.SetErrorInGrid(
                                    action,
                                    Resources.HostEventNotAllowedIPACMLatencyAlarm);
                                result = false;
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        ///     Method that verifies if the action has a panel event or a host event/panel event pair as parameter
        /// </summary>
        /// <param name="action">the action</param>
        /// <returns>true if it's a panel event, false if it is a host event and a group was selected</returns>
        private bool IsPanelEventAction(IActionItem action)
        {
            bool result = false;
            int eventID = 0;

            if (action.ActionObject.GetType() == typeof(ActivateEvent))
            {
                ActivateEvent ae = action.ActionObject as ActivateEvent;

                // if it's a group this is a panel event, no need to check the other previous case
                if (ae.TargetType.Equals("LanneDex.CrossFire.Common.Objects.Group"))
                {
                    return true;
                }

                eventID = ae.TargetId;
            }

            if (eventID != 0)
            {
                ObjectKey key =
                        new ObjectKey(
                            typeof(XFEvent),
                            eventID);

                XFEvent grabbedObject =
                    ClientServerConnection.Instance.FindObject(key) as
                    XFEvent;

                if (grabbedObject != null &&
                    grabbedObject.ControllerID > 0)
                {
                    result = true;
                }
            }


            return result;
        }

        /// <summary>
        ///     This method saves the settings of the base as needed.
        /// </summary>
        private void SaveTemplate(SaveObjectEventArgs args) {
            // We need to call this here because if we are saving a template for an actual controller the network settings should still get saved.
            this.SaveNetworkSettings(args);
        }

        /// <summary>
        ///     Saves the network settings.
        /// </summary>
        private void SaveNetworkSettings(SaveObjectEventArgs args) {
            this.ValidateAdapter2Settings(args);
            if (args.CancelArgs.Cancel) {
                return;
            }

            _controller.IPAddress2 = _textBoxIPAddress2.Text;
            _controller.UseDHCP2 = checkBoxUseDHCP2.Checked;
            _controller.PrimaryEthernet = radioButtonPrimary2.Checked;
        }

        /// <summary>
        ///     This methods will read IPACM offline mode settings from UI, validate them
        ///     If settings are not valid, back to UI and IPACM tab
        /// If valid, will set controller mode and related settings.
        /// </summary>
        private void SaveIPACMOfflineSettings(SaveObjectEventArgs args)
        {
            if (DataUtilities.IsSupportedInVersion(typeof(iStarUltraIPACMBoard)))
            {
                // for each input box we need to clear the existing error from the UI.
                if (this._IStarErrorProvider != null)
                {
                    this._IStarErrorProvider.SetError(this.numericUpDownOfflineLastAdmittedNumberOfCards, null);
                    this._IStarErrorProvider.SetError(this.numericUpDownOfflineModeCommFailure, null);
                    this._IStarErrorProvider.SetError(this.selectionControlPersonnelGroup, null);
                }

                // read value from Offline Mode WAIT TIME TO ENABLE UI controls, and  validate its value
                int offlineModeWaitTime = (int) numericUpDownOfflineModeCommFailure.Value;
                if (offlineModeWaitTime < iStarController.OFFLINEMODEWAITTIME_MINIMUM ||
                    offlineModeWaitTime > iStarController.OFFLINEMODEWAITTIME_MAXIMUM)
                {
                    // put error message                    
                    this._IStarErrorProvider.SetError(this.numericUpDownOfflineModeCommFailure, Resources.InvalidOfflineModeWaitTimeValue);

                    _tabControl.SelectedTab = _IPACMTabPage;
                    
                    // return to user input
                    args.CancelArgs.Cancel = true;
                    return;
                }

                // read value from lastAdmittedNumberOfCards textbox, and  validate its value
                int lastAdmittedNumberOfCards = (int) numericUpDownOfflineLastAdmittedNumberOfCards.Value;
                if (
                    lastAdmittedNumberOfCards < iStarController.OFFLINEMODENUMBEROFADMITTEDCARDS_MINIMUM
                    ||
                    lastAdmittedNumberOfCards > iStarController.OFFLINEMODENUMBEROFADMITTEDCARDS_MAXIMUM)
                {
                    //put error message
                    this._IStarErrorProvider.SetError(
                        this.numericUpDownOfflineLastAdmittedNumberOfCards,
                        Resources.InvalidOfflineModeLastAdmittedCardNumberValue);

                    _tabControl.SelectedTab = _IPACMTabPage;
                    
                    // return to user input
                    args.CancelArgs.Cancel = true;
                    return;
                }

                // check the number of cards should be lesser than total personnel in personnel group, only if we have a personnel group
                int personnelGroupId = (int) ((ObjectKey) selectionControlPersonnelGroup.Value).Values[0];

                if (personnelGroupId > 0) {   
                    // get group members
                    var personnelGroupMembersGroup = ClientServerConnection.Instance.FindCollection(
                        typeof(GroupMember),
                        "GroupMember.GroupId = ?",
                        new object[] {personnelGroupId},
                        null,
                        CollectionOptions.LoadRelatedObjects) as IDataServiceCollection;

                    if (personnelGroupMembersGroup != null &&
                        personnelGroupMembersGroup.Count > OFFLINEMODEPERSONNELGROUPSIZELIMIT)
                    {
                        // put error message
                        this._IStarErrorProvider.SetError(
                            this.selectionControlPersonnelGroup,
                            Resources.PersonnelGroupOverLimitOfflineMode);

                        _tabControl.SelectedTab = _IPACMTabPage;

                        // return to user input
                        args.CancelArgs.Cancel = true;
                    }
                }

                // now check if lastAdmittedNumberOfCards number is at most the maximum number of personnel in personnel group or total personnel, depending on user's selection
                if (!_controller.ValidateLastAdmittedCards(lastAdmittedNumberOfCards, personnelGroupId))
                {
                    //put error message
                    this._IStarErrorProvider.SetError(
                        this.numericUpDownOfflineLastAdmittedNumberOfCards,
                        Resources.OverMaxLastAdmittedCards);

                    _tabControl.SelectedTab = _IPACMTabPage;
                    
                    // return to user input
                    args.CancelArgs.Cancel = true;
                    return;
                }

                // read value from daysToKeep textbox, and  validate its value
                int daysToKeep = (int) numericUpDownDaysToKeepCredentialsOfflineMode.Value;
                if (daysToKeep
                    < 0
                    ||
                    daysToKeep
                    > 9999)
                {
                    //put error message
                    this._IStarErrorProvider.SetError(
                        this.numericUpDownDaysToKeepCredentialsOfflineMode,
                        Resources.InvalidOfflineModeDaysToKeepCredentialValue);
                    
                    _tabControl.SelectedTab = _IPACMTabPage;
                    
                    // return to user input
                    args.CancelArgs.Cancel = true;
                    return;
                }

                // read vallue from HighLatencyThreshold numeric up down, and validate its value                
                // Param 88 added between versions 6.0 and 6.1
                int highLatencyTreshold = (int)this.numericUpDownHighLatencyThreshold.Value;
                if (highLatencyTreshold
                    < 10
                    ||
                    highLatencyTreshold
                    > 2000)
                {
                    //put error message
                    this._IStarErrorProvider.SetError(
                        this.numericUpDownDaysToKeepCredentialsOfflineMode,
                        Resources.InvalidLatencyThreshold);

                    _tabControl.SelectedTab = _IPACMTabPage;

                    // return to user input
                    args.CancelArgs.Cancel = true;
                    return;
                }

                // at this stage, we can take  validated values from UI and save them for setting later
                _controller.OfflineModeNumberOfAdmittedCards = lastAdmittedNumberOfCards;
                _controller.OfflineModeWaitTime = offlineModeWaitTime;
                _controller.OfflineModeDaysToKeepCredential = daysToKeep;
                _controller.IPACMLatencyThreshold = highLatencyTreshold;

                if (_controller.CardFormatID == 0)
                {
                    _controller.SetNull("CardFormatID");
                }
            }
        }

        /// <summary>
        ///     Validates adapter 2 and see if it's set up correctly.
        /// </summary>
        private void ValidateAdapter2Settings(SaveObjectEventArgs args) {
            if (this._textBoxIPAddress2.FormErrorProvider != null) {
                this._textBoxIPAddress2.FormErrorProvider.SetError(this._textBoxIPAddress2, null);
            }

            if (!this._enabledCheckBox.Checked) {
                return;
            }

            if (!string.IsNullOrWhiteSpace(this._textBoxIPAddress2.Text)) {
                if (!Validation.VerifyIPAddress(_textBoxIPAddress2.Text)) {
                    this.SetIPError(this._textBoxIPAddress2, Resources.BadIPAddress);
                    args.CancelArgs.Cancel = true;
                    return;
                }

                if (!Validation.VerifyIPAddressUnique(_textBoxIPAddress2.Text, _controller.ObjectID)) {
                    this.SetIPError(this._textBoxIPAddress2, Resources.DuplicateIPAddress);
                    args.CancelArgs.Cancel = true;
                    return;
                }

                if (_textBoxIPAddress2.Text.Trim().Equals(_textIPAddress.Text.Trim())) {
                    this.SetIPError(this._textBoxIPAddress2, Resources.DuplicateIPAddress);
                    args.CancelArgs.Cancel = true;
                    return;
                }
            }
            else if (!this.checkBoxUseDHCP2.Checked) {
                this.SetIPError(this._textBoxIPAddress2, Resources.BadIPAddress);
                this._textBoxIPAddress2.Enabled = true;
                this.checkBoxUseDHCP2.Enabled = true;
                args.CancelArgs.Cancel = true;
            }
        }

        /// <summary>
        ///     Saves the main board.
        /// </summary>
        private void SaveMainBoard() {
            _mainBoard.BoardType = iSTARBoardTypes.iStarUltraGCM;
            _mainBoard.Name = "GCMain-" + _nameTextBox.Text;
        }

        /// <summary>
        ///     Saves the settings for SPI boards, recalculates SPI address and creates the boards on the databse.
        /// </summary>
        /// <param name="args">The args.</param>
        private void SaveAcmBoards(SaveObjectEventArgs args) {
            try {
                this._IStarErrorProvider.SetError(groupBoxACMType, null);
                SetAcmTypeData();

                if (_currentACMBoardType.Equals(iSTARBoardTypes.Unknown) && !NoRowsConfigured()) {
                    this._IStarErrorProvider.SetError(groupBoxACMType, Resources.NoACMBoardTypeSet);

                    _tabControl.SelectedTab = tabPageBoards;
                    args.CancelArgs.Cancel = true;
                    return;
                }
                else {
                    foreach (IDataServiceObject idso in _controller.Container) {
                        if (idso is iStarUltraIPACMBoard) {
                            var ipacmBoard = (iStarUltraIPACMBoard) idso;
                            ipacmBoard.SpiPort = ipacmBoard.SlotIndex - 1;
                        }
                        else if (idso is iStarUltraACMBoard) {
                            var acmBoard = idso as iStarUltraACMBoard;
                            if (acmBoard != null && acmBoard.MarkForDeletion == false && acmBoard.State == ObjectState.New) {
                                acmBoard.SpiPort = acmBoard.SlotIndex - 1;

                                if (radioButtonUltraACM.Checked) {
                                    acmBoard.BoardType = iSTARBoardTypes.iStarUltraACM;
                                }
                                else if (radioButtonUltraACMSE.Checked) {
                                    acmBoard.BoardType = iSTARBoardTypes.iStarUltraSEACM;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex) {
                _tabControl.SelectedTab = tabPageBoards;
                MessageBox.Show(ex.Message);
                args.CancelArgs.Cancel = true;
            }
        }

        /// <summary>
        ///     Sets the iStarController object to display.
        /// </summary>
        public override IDataServiceObject DataObject {
            get {
                return _controller;
            }

            set {
                base.DataObject = value;

                selectionControlPersonnelGroup.Value =
                        new ObjectKey(
                            typeof(Group),
                            _controller.OfflineModePersonnelGroupID);

                if (_controller.CardFormatID > 0)
                {
                    selectionControlCardFormatPersonnelGroup.Value =
                        new ObjectKey(
                            typeof(CardFormat),
                            _controller.CardFormatID);
                }
                else
                {
                    selectionControlCardFormatPersonnelGroup.Value =
                        new ObjectKey(
                            typeof(CardFormat),
                            0);
                }
                
            }
        }

        /// <summary>
        ///     Handles the SelectedIndexChanged event of the _tabControl control.
        /// </summary>
        /// <param name="sender">
        ///     The source of the event.
        /// </param>
        /// <param name="e">
        ///     The <see cref="T:System.EventArgs" /> instance containing the event data.
        /// </param>
        protected override void _tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            TabPage selectedPage = _tabControl.SelectedTab;

            if (selectedPage == _COM1Page)
            {
                if (_comBoard2 != null && HasNotDeletedObjectsInContainer(_comBoard2.Container) || HasNotDeletedObjectsInContainer(_comBoard1.Container))
                {
                    comboBoxRS485Protocol1.SelectedIndex = HasNotDeletedObjectsInContainer(_comBoard1.Container) ? _protocolSelected1 : _protocolSelected2;
                    comboBoxRS485Protocol1.Enabled = false;
                }
                else if (comboBoxRS485Protocol1.Items.Count != 0 && _protocolSelected2 != 0)
                {
                    comboBoxRS485Protocol1.SelectedIndex = _protocolSelected2;
                    comboBoxRS485Protocol1.Enabled = true;
                }
            }


            if (selectedPage == _COM2Page)
            {
                if (HasNotDeletedObjectsInContainer(_comBoard2.Container) || _comBoard1 != null && HasNotDeletedObjectsInContainer(_comBoard1.Container))
                {
                    comboBoxRS485Protocol2.SelectedIndex = HasNotDeletedObjectsInContainer(_comBoard2.Container) ? _protocolSelected2 : _protocolSelected1;
                    comboBoxRS485Protocol2.Enabled = false;
                    return;
                }

                if (comboBoxRS485Protocol2.Items.Count != 0 && _protocolSelected1 != 0) {
                    comboBoxRS485Protocol2.SelectedIndex = _protocolSelected1;
                    comboBoxRS485Protocol2.Enabled = true;
                    return;
                }
            }
            else if(selectedPage == _IPACMTabPage)
            {
                initGrayoutRows(dataGridViewIPACMs);
                initGrayoutRows(dataGridViewIPACM2s);
            }
        }

        /// <summary>
        /// Call to determine if the container of IDataServiceObject has any IDataServiceObject
        /// not marked for deletion
        /// </summary>
        /// <param name="container"></param>
        /// <returns>True if it has some objects not marked for deletion in the container, false otherwise</returns>
        private bool HasNotDeletedObjectsInContainer(AggregateCollection container)
        {
            bool result = false;
            foreach (DataServiceObject dso in container)
            {
                if (!dso.MarkForDeletion)
                {
                    result = true;
                    break; 
                }
            }

            return result;
        }

        /// <summary>
        /// Handles the Leave event of the _textIPAddress control.
        /// </summary>
        /// <param name="sender"> The source of the event.</param>
        /// <param name="e">The <see cref = "T:System.EventArgs" /> instance containing the event data.</param>
        private void _textIPAddress_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(_textIPAddress.Text))
            {
                IPAddress adapter1Address;
                if (IPAddress.TryParse(_textIPAddress.Text, out adapter1Address))
                {
                    if (!string.IsNullOrEmpty(_textBoxIPAddress2.Text))
                    {
                        IPAddress adapter2Address;
                        if (IPAddress.TryParse(_textBoxIPAddress2.Text, out adapter2Address))
                        {
                            if (adapter1Address.AddressFamily == adapter2Address.AddressFamily)
                            {
                                this.rbIPV4.Checked = adapter1Address.AddressFamily == AddressFamily.InterNetwork;
                                this.rbIPV6.Checked = !this.rbIPV4.Checked;
                            }
                            else
                            {
                                this.SetIPError(
                                    this._textIPAddress,
                                    Resources.MismatchedIPAddressFamilies);
                            }
                        }
                    }
                    else
                    {
                        this.rbIPV4.Checked = adapter1Address.AddressFamily == AddressFamily.InterNetwork;
                        this.rbIPV6.Checked = !this.rbIPV4.Checked;
                    }
                }
                else
                {
                    this.SetIPError(
                        this._textIPAddress,
                        Resources.BadIPAddress);
                }
            }
        }

        /// <summary>
        /// Handles the Leave event of the _textBoxIPAddress2 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="T:System.EventArgs" /> instance containing the event data.</param>
        private void _textBoxIPAddress2_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(_textBoxIPAddress2.Text))
            {
                IPAddress adapter2Address;
                if (IPAddress.TryParse(_textBoxIPAddress2.Text, out adapter2Address))
                {
                    if (!string.IsNullOrEmpty(_textIPAddress.Text))
                    {
                        IPAddress adapter1Address;
                        if (IPAddress.TryParse(_textIPAddress.Text, out adapter1Address))
                        {
                            if (adapter1Address.AddressFamily == adapter2Address.AddressFamily)
                            {
                                this.rbIPV4.Checked = adapter2Address.AddressFamily == AddressFamily.InterNetwork;
                                this.rbIPV6.Checked = !this.rbIPV4.Checked;
                            }
                            else
                            {
                                this.SetIPError(
                                    this._textBoxIPAddress2,
                                    Resources.MismatchedIPAddressFamilies);
                            }
                        }
                    }
                    else
                    {
                        this.rbIPV4.Checked = adapter2Address.AddressFamily == AddressFamily.InterNetwork;
                        this.rbIPV6.Checked = !this.rbIPV4.Checked;
                    }
                }
                else
                {
                    this.SetIPError(
                        this._textBoxIPAddress2,
                        Resources.BadIPAddress);
                }
            }
        }

        /// <summary>
        ///     Called when [ip mode text changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void ipMode_TextChanged(object sender, EventArgs e) {
            if (string.Compare(this.ipMode.Text, "IPV6", StringComparison.OrdinalIgnoreCase) == 0) {
                this.subnet.Text = Resources.PrefixLength;
            }
            else {
                this.subnet.Text = Resources.SubnetMask;
            }
        }

        private void rbIPV4_CheckedChanged(object sender, EventArgs e)
        {
            MessageBox.Show(Resources.IPChangeWarning);
        }

        #region Component Designer generated code

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        ///     true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }

            if (radioButtonUltraACM != null) {
                radioButtonUltraACM.CheckedChanged -= RadioButtonUltraACMType_CheckedChanged;
            }

            if (radioButtonUltraACMSE != null) {
                radioButtonUltraACMSE.CheckedChanged -= RadioButtonUltraACMType_CheckedChanged;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(iSTARUltraEditControl));
            this.groupBoxSuppressPower = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.checkBoxTurnOffLeds = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkBoxUseDHCP2 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this._textBoxIPAddress2 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this._labelIPAddress2 = new System.Windows.Forms.Label();
            this.radioButtonPrimary1 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
            this.radioButtonPrimary2 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
            this._labelPrimary = new System.Windows.Forms.Label();
            this.tabPageBoards = new System.Windows.Forms.TabPage();
            this.groupBoxSPI1 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.groupBoxACMType = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.radioButtonUltraACMSE = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
            this.radioButtonUltraACM = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
            this.toolStripSPI1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAddACMs1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteACMs1 = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewSPI1 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this._labelAdapter1 = new System.Windows.Forms.Label();
            this._labelAdapter2 = new System.Windows.Forms.Label();
            this._labelFreeFlashDBMemory = new System.Windows.Forms.Label();
            this._labelTotalFlashDBMemory = new System.Windows.Forms.Label();
            this._labelSDCardInstalled = new System.Windows.Forms.Label();
            this._textBoxSDCardInstalled = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this._textBoxEncryptionSetting = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this._labelEncryptionSettingStatus = new System.Windows.Forms.Label();
            this._labelFreeSDDBMemory = new System.Windows.Forms.Label();
            this._labelTotalSDDBMemory = new System.Windows.Forms.Label();
            this._COM1Page = new System.Windows.Forms.TabPage();
            this.labelCom1Protocol = new System.Windows.Forms.Label();
            this.comboBoxRS485Protocol1 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.groupBoxRS485Ports = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.toolStripRS485Ports = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonCreateRS485Hub1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteRS485Hub1 = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewRS485Port1 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.groupBoxPIMCom1 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.toolStripPIMCom1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonPIMCom1CreateAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPIMCom1DeleteAll = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewPIMCom1 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this._COM2Page = new System.Windows.Forms.TabPage();
            this.labelCom2Protocol = new System.Windows.Forms.Label();
            this.comboBoxRS485Protocol2 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.groupBoxAperioHubs2 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonCreateRS485Hubs2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteRS485Hub2 = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewRS485Port2 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.groupBoxPIMCom2 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.toolStripPIMCom2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonPIMCom2CreateAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPIMCom2DeleteAll = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewPIMCom2 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this._inputTabPage = new System.Windows.Forms.TabPage();
            this.groupBoxMBInputs = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.toolStripInputs = new System.Windows.Forms.ToolStrip();
            this._toolStripButtonAllInputs = new System.Windows.Forms.ToolStripButton();
            this._toolStripButtonDeleteInputs = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewMainBoardInputs = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this._IPACMTabPage = new System.Windows.Forms.TabPage();
            this.groupBoxIPACM2s = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.dataGridViewIPACM2s = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonCreateAllIPACM2s = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteAllIPACM2s = new System.Windows.Forms.ToolStripButton();
            this.groupBox1 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.labelCardFormatPersonnelGroup = new System.Windows.Forms.Label();
            this.selectionControlCardFormatPersonnelGroup = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.numericUpDownHighLatencyThreshold = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.labelLatencyThreshold = new System.Windows.Forms.Label();
            this.labelNumDaysToKeepCredentials = new System.Windows.Forms.Label();
            this.numericUpDownDaysToKeepCredentialsOfflineMode = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.labelOfflineModeNote = new System.Windows.Forms.Label();
            this.numericUpDownOfflineLastAdmittedNumberOfCards = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.numericUpDownOfflineModeCommFailure = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.selectionControlPersonnelGroup = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxIPACMs = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.dataGridViewIPACMs = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.toolStripIPACMs = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonCreateAllIPACMs = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteAllIPACMs = new System.Windows.Forms.ToolStripButton();
            this.addressFamily = new System.Windows.Forms.GroupBox();
            this.rbIPV6 = new System.Windows.Forms.RadioButton();
            this.rbIPV4 = new System.Windows.Forms.RadioButton();
            this.addrFam = new System.Windows.Forms.Label();
            this.hideNetwork = new System.Windows.Forms.Panel();
            this.ultra66_network_config_redirect = new System.Windows.Forms.Label();
            this.ipMode = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.ipModeLbl = new System.Windows.Forms.Label();
            this.tabPageHA = new System.Windows.Forms.TabPage();
            this.groupBoxSupportHA = new System.Windows.Forms.GroupBox();
            this._checkBoxEnableFICAM = new System.Windows.Forms.CheckBox();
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
            this.groupBoxSuppressPower.SuspendLayout();
            this.tabPageBoards.SuspendLayout();
            this.groupBoxSPI1.SuspendLayout();
            this.groupBoxACMType.SuspendLayout();
            this.toolStripSPI1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSPI1)).BeginInit();
            this._COM1Page.SuspendLayout();
            this.groupBoxRS485Ports.SuspendLayout();
            this.toolStripRS485Ports.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRS485Port1)).BeginInit();
            this.groupBoxPIMCom1.SuspendLayout();
            this.toolStripPIMCom1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPIMCom1)).BeginInit();
            this._COM2Page.SuspendLayout();
            this.groupBoxAperioHubs2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRS485Port2)).BeginInit();
            this.groupBoxPIMCom2.SuspendLayout();
            this.toolStripPIMCom2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPIMCom2)).BeginInit();
            this._inputTabPage.SuspendLayout();
            this.groupBoxMBInputs.SuspendLayout();
            this.toolStripInputs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMainBoardInputs)).BeginInit();
            this._IPACMTabPage.SuspendLayout();
            this.groupBoxIPACM2s.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewIPACM2s)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHighLatencyThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDaysToKeepCredentialsOfflineMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOfflineLastAdmittedNumberOfCards)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOfflineModeCommFailure)).BeginInit();
            this.groupBoxIPACMs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewIPACMs)).BeginInit();
            this.toolStripIPACMs.SuspendLayout();
            this.addressFamily.SuspendLayout();
            this.hideNetwork.SuspendLayout();
            this.tabPageHA.SuspendLayout();
            this.groupBoxSupportHA.SuspendLayout();
            this.SuspendLayout();
            // 
            // _tabControl
            // 
            this._tabControl.Controls.Add(this.tabPageBoards);
            this._tabControl.Controls.Add(this._COM1Page);
            this._tabControl.Controls.Add(this._COM2Page);
            this._tabControl.Controls.Add(this._inputTabPage);
            this._tabControl.Controls.Add(this._IPACMTabPage);
            this._tabControl.Controls.Add(this.tabPageHA);
            this._IStarHelpProvider.SetShowHelp(this._tabControl, ((bool)(resources.GetObject("_tabControl.ShowHelp"))));
            resources.ApplyResources(this._tabControl, "_tabControl");
            this._tabControl.Controls.SetChildIndex(this.tabPageHA, 0);
            this._tabControl.Controls.SetChildIndex(this._IPACMTabPage, 0);
            this._tabControl.Controls.SetChildIndex(this._inputTabPage, 0);
            this._tabControl.Controls.SetChildIndex(this._COM2Page, 0);
            this._tabControl.Controls.SetChildIndex(this._COM1Page, 0);
            this._tabControl.Controls.SetChildIndex(this.tabPageBoards, 0);
            this._tabControl.Controls.SetChildIndex(this.networkStatusTab, 0);
            this._tabControl.Controls.SetChildIndex(this._statusTabPage, 0);
            this._tabControl.Controls.SetChildIndex(this._triggerTabPage, 0);
            this._tabControl.Controls.SetChildIndex(this._generalTabPage, 0);
            // 
            // _generalTabPage
            // 
            this._generalTabPage.Controls.Add(this.hideNetwork);
            this._generalTabPage.Controls.Add(this.groupBoxSuppressPower);
            this._IStarHelpProvider.SetShowHelp(this._generalTabPage, ((bool)(resources.GetObject("_generalTabPage.ShowHelp"))));
            resources.ApplyResources(this._generalTabPage, "_generalTabPage");
            this._generalTabPage.Controls.SetChildIndex(this._groupBoxFastDownload, 0);
            this._generalTabPage.Controls.SetChildIndex(this._groupBoxConditionalAccess, 0);
            this._generalTabPage.Controls.SetChildIndex(this._groupBoxController, 0);
            this._generalTabPage.Controls.SetChildIndex(this.groupBoxSuppressPower, 0);
            this._generalTabPage.Controls.SetChildIndex(this._groupBoxClusterInfo, 0);
            this._generalTabPage.Controls.SetChildIndex(this._groupBoxOnboardEthernet1, 0);
            this._generalTabPage.Controls.SetChildIndex(this.hideNetwork, 0);
            // 
            // _triggerTabPage
            // 
            this._IStarHelpProvider.SetShowHelp(this._triggerTabPage, ((bool)(resources.GetObject("_triggerTabPage.ShowHelp"))));
            resources.ApplyResources(this._triggerTabPage, "_triggerTabPage");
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
            resources.ApplyResources(this._groupBoxClusterInfo, "_groupBoxClusterInfo");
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
            this._groupBoxOnboardEthernet1.Controls.Add(this.addrFam);
            this._groupBoxOnboardEthernet1.Controls.Add(this.addressFamily);
            this._groupBoxOnboardEthernet1.Controls.Add(this._labelAdapter2);
            this._groupBoxOnboardEthernet1.Controls.Add(this._labelAdapter1);
            this._groupBoxOnboardEthernet1.Controls.Add(this._textBoxIPAddress2);
            this._groupBoxOnboardEthernet1.Controls.Add(this._labelIPAddress2);
            this._groupBoxOnboardEthernet1.Controls.Add(this.checkBoxUseDHCP2);
            this._groupBoxOnboardEthernet1.Controls.Add(this._labelPrimary);
            this._groupBoxOnboardEthernet1.Controls.Add(this.radioButtonPrimary2);
            this._groupBoxOnboardEthernet1.Controls.Add(this.radioButtonPrimary1);
            this._IStarHelpProvider.SetShowHelp(this._groupBoxOnboardEthernet1, ((bool)(resources.GetObject("_groupBoxOnboardEthernet1.ShowHelp"))));
            resources.ApplyResources(this._groupBoxOnboardEthernet1, "_groupBoxOnboardEthernet1");
            this._groupBoxOnboardEthernet1.Controls.SetChildIndex(this._labelIPAddress, 0);
            this._groupBoxOnboardEthernet1.Controls.SetChildIndex(this._textIPAddress, 0);
            this._groupBoxOnboardEthernet1.Controls.SetChildIndex(this._cbUseDHCP, 0);
            this._groupBoxOnboardEthernet1.Controls.SetChildIndex(this.radioButtonPrimary1, 0);
            this._groupBoxOnboardEthernet1.Controls.SetChildIndex(this.radioButtonPrimary2, 0);
            this._groupBoxOnboardEthernet1.Controls.SetChildIndex(this._labelPrimary, 0);
            this._groupBoxOnboardEthernet1.Controls.SetChildIndex(this.checkBoxUseDHCP2, 0);
            this._groupBoxOnboardEthernet1.Controls.SetChildIndex(this._labelIPAddress2, 0);
            this._groupBoxOnboardEthernet1.Controls.SetChildIndex(this._textBoxIPAddress2, 0);
            this._groupBoxOnboardEthernet1.Controls.SetChildIndex(this._labelAdapter1, 0);
            this._groupBoxOnboardEthernet1.Controls.SetChildIndex(this._labelAdapter2, 0);
            this._groupBoxOnboardEthernet1.Controls.SetChildIndex(this.addressFamily, 0);
            this._groupBoxOnboardEthernet1.Controls.SetChildIndex(this.addrFam, 0);
            // 
            // _textIPAddress
            // 
            resources.ApplyResources(this._textIPAddress, "_textIPAddress");
            this._IStarHelpProvider.SetShowHelp(this._textIPAddress, ((bool)(resources.GetObject("_textIPAddress.ShowHelp"))));
            this._textIPAddress.Leave += new System.EventHandler(this._textIPAddress_Leave);
            // 
            // _cbUseDHCP
            // 
            resources.ApplyResources(this._cbUseDHCP, "_cbUseDHCP");
            this._IStarHelpProvider.SetShowHelp(this._cbUseDHCP, ((bool)(resources.GetObject("_cbUseDHCP.ShowHelp"))));
            // 
            // _statusTabPage
            // 
            this._IStarHelpProvider.SetShowHelp(this._statusTabPage, ((bool)(resources.GetObject("_statusTabPage.ShowHelp"))));
            resources.ApplyResources(this._statusTabPage, "_statusTabPage");
            // 
            // _groupBoxDynamicStatus
            // 
            this._groupBoxDynamicStatus.Controls.Add(this._labelEncryptionSettingStatus);
            this._groupBoxDynamicStatus.Controls.Add(this._textBoxEncryptionSetting);
            this._groupBoxDynamicStatus.Controls.Add(this._textBoxSDCardInstalled);
            this._groupBoxDynamicStatus.Controls.Add(this._labelSDCardInstalled);
            this._groupBoxDynamicStatus.Controls.Add(this._labelTotalFlashDBMemory);
            this._groupBoxDynamicStatus.Controls.Add(this._labelFreeFlashDBMemory);
            this._groupBoxDynamicStatus.Controls.Add(this._labelFreeSDDBMemory);
            this._groupBoxDynamicStatus.Controls.Add(this._labelTotalSDDBMemory);
            this._IStarHelpProvider.SetShowHelp(this._groupBoxDynamicStatus, ((bool)(resources.GetObject("_groupBoxDynamicStatus.ShowHelp"))));
            resources.ApplyResources(this._groupBoxDynamicStatus, "_groupBoxDynamicStatus");
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this.advancedGroup, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._labelOnlineStatus, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._textOnline, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._labelFirmwareVersion, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._labelBootTime, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._labelActualControllerType, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._labelTotalSDDBMemory, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._labelFreeSDDBMemory, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._textBoxActualControllerType, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._textBoxFirmwareVersion, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._textBoxBootTime, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._textBoxTotalProgramRam, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._textBoxFreeProgramRam, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._labelTotalRam, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._labelFreeProgramRam, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._labelKB1, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._labelKB2, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._labelKB3, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._labelKB4, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._textBoxTotalStorageRam, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._textBoxFreeStorageRam, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._labelTotalStorageRam, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._labelTotalPhysicalRam, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._textBoxTotalPhysicalRam, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._labelFreePhysicalRam, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._textBoxFreePhysicalRam, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._labelKB5, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._labelKB6, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._labelFreeStorageRam, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._labelFreeFlashDBMemory, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._labelTotalFlashDBMemory, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._labelSDCardInstalled, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._textBoxSDCardInstalled, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._textBoxEncryptionSetting, 0);
            this._groupBoxDynamicStatus.Controls.SetChildIndex(this._labelEncryptionSettingStatus, 0);
            // 
            // status labels
            // 
            resources.ApplyResources(this._labelKB4, "_labelKB4");
            resources.ApplyResources(this._labelKB3, "_labelKB3");
            resources.ApplyResources(this._labelKB2, "_labelKB2");
            resources.ApplyResources(this._labelKB1, "_labelKB1");
            resources.ApplyResources(this._labelFreePhysicalRam, "_labelFreePhysicalRam");
            resources.ApplyResources(this._textBoxFreeStorageRam, "_textBoxFreeStorageRam");
            resources.ApplyResources(this._labelTotalPhysicalRam, "_labelTotalPhysicalRam");
            resources.ApplyResources(this._labelTotalStorageRam, "_labelTotalStorageRam");
            resources.ApplyResources(this._labelFreeProgramRam, "_labelFreeProgramRam");
            resources.ApplyResources(this._labelTotalRam, "_labelTotalRam");
            resources.ApplyResources(this._labelMACAddress, "_labelMACAddress");
            resources.ApplyResources(this._labelIPAddress, "_labelIPAddress");
            resources.ApplyResources(this._labelKB6, "_labelKB6");
            resources.ApplyResources(this._labelKB5, "_labelKB5");
            resources.ApplyResources(this._textBoxFreePhysicalRam, "_textBoxFreePhysicalRam");
            resources.ApplyResources(this._textBoxTotalPhysicalRam, "_textBoxTotalPhysicalRam");
            resources.ApplyResources(this._groupBoxConditionalAccess, "_groupBoxConditionalAccess");
            resources.ApplyResources(this._groupBoxFastDownload, "_groupBoxFastDownload");
            resources.ApplyResources(this.networkStatusTab, "networkStatusTab");
            // 
            // networkConfigStatusInfo
            // 
            this.networkConfigStatusInfo.Controls.Add(this.ipModeLbl);
            this.networkConfigStatusInfo.Controls.Add(this.ipMode);
            this.networkConfigStatusInfo.Controls.SetChildIndex(this.subnet, 0);
            this.networkConfigStatusInfo.Controls.SetChildIndex(this.ip1, 0);
            this.networkConfigStatusInfo.Controls.SetChildIndex(this.ip2, 0);
            this.networkConfigStatusInfo.Controls.SetChildIndex(this.subnet1, 0);
            this.networkConfigStatusInfo.Controls.SetChildIndex(this.subnet2, 0);
            this.networkConfigStatusInfo.Controls.SetChildIndex(this.gateway1, 0);
            this.networkConfigStatusInfo.Controls.SetChildIndex(this.gateway2, 0);
            this.networkConfigStatusInfo.Controls.SetChildIndex(this.pDNS1, 0);
            this.networkConfigStatusInfo.Controls.SetChildIndex(this.pDNS2, 0);
            this.networkConfigStatusInfo.Controls.SetChildIndex(this.sDNS1, 0);
            this.networkConfigStatusInfo.Controls.SetChildIndex(this.sDNS2, 0);
            this.networkConfigStatusInfo.Controls.SetChildIndex(this.netBiosName, 0);
            this.networkConfigStatusInfo.Controls.SetChildIndex(this.dnsQuerySuffix1, 0);
            this.networkConfigStatusInfo.Controls.SetChildIndex(this.hostIPAddress, 0);
            this.networkConfigStatusInfo.Controls.SetChildIndex(this.natAddress, 0);
            this.networkConfigStatusInfo.Controls.SetChildIndex(this.ipMode, 0);
            this.networkConfigStatusInfo.Controls.SetChildIndex(this.ipModeLbl, 0);
            // 
            // groupBoxSuppressPower
            // 
            this.groupBoxSuppressPower.Controls.Add(this.checkBoxTurnOffLeds);
            this.groupBoxSuppressPower.ExtValue = 0L;
            resources.ApplyResources(this.groupBoxSuppressPower, "groupBoxSuppressPower");
            this.groupBoxSuppressPower.Name = "groupBoxSuppressPower";
            this.groupBoxSuppressPower.TabStop = false;
            // 
            // checkBoxTurnOffLeds
            // 
            resources.ApplyResources(this.checkBoxTurnOffLeds, "checkBoxTurnOffLeds");
            this.checkBoxTurnOffLeds.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._IStarBindingSource, "LEDLCDPowerOff", true));
            this.checkBoxTurnOffLeds.Name = "checkBoxTurnOffLeds";
            this.checkBoxTurnOffLeds.ReadOnlyProperty = false;
            this.checkBoxTurnOffLeds.UseVisualStyleBackColor = true;
            // 
            // checkBoxUseDHCP2
            // 
            resources.ApplyResources(this.checkBoxUseDHCP2, "checkBoxUseDHCP2");
            this.checkBoxUseDHCP2.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._IStarBindingSource, "UseDHCP2", true));
            this.checkBoxUseDHCP2.Name = "checkBoxUseDHCP2";
            this.checkBoxUseDHCP2.ReadOnlyProperty = false;
            this.checkBoxUseDHCP2.UseVisualStyleBackColor = true;
            // 
            // _textBoxIPAddress2
            // 
            this._textBoxIPAddress2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._IStarBindingSource, "IPAddress2", true));
            resources.ApplyResources(this._textBoxIPAddress2, "_textBoxIPAddress2");
            this._textBoxIPAddress2.Name = "_textBoxIPAddress2";
            this._textBoxIPAddress2.Leave += new System.EventHandler(this._textBoxIPAddress2_Leave);
            // 
            // _labelIPAddress2
            // 
            resources.ApplyResources(this._labelIPAddress2, "_labelIPAddress2");
            this._labelIPAddress2.Name = "_labelIPAddress2";
            // 
            // radioButtonPrimary1
            // 
            resources.ApplyResources(this.radioButtonPrimary1, "radioButtonPrimary1");
            this.radioButtonPrimary1.Name = "radioButtonPrimary1";
            this.radioButtonPrimary1.TabStop = true;
            this.radioButtonPrimary1.UseVisualStyleBackColor = true;
            // 
            // radioButtonPrimary2
            // 
            resources.ApplyResources(this.radioButtonPrimary2, "radioButtonPrimary2");
            this.radioButtonPrimary2.Name = "radioButtonPrimary2";
            this.radioButtonPrimary2.TabStop = true;
            this.radioButtonPrimary2.UseVisualStyleBackColor = true;
            // 
            // _labelPrimary
            // 
            resources.ApplyResources(this._labelPrimary, "_labelPrimary");
            this._labelPrimary.Name = "_labelPrimary";
            // 
            // tabPageBoards
            // 
            this.tabPageBoards.Controls.Add(this.groupBoxSPI1);
            resources.ApplyResources(this.tabPageBoards, "tabPageBoards");
            this.tabPageBoards.Name = "tabPageBoards";
            this.tabPageBoards.UseVisualStyleBackColor = true;
            // 
            // groupBoxSPI1
            // 
            this.groupBoxSPI1.Controls.Add(this.groupBoxACMType);
            this.groupBoxSPI1.Controls.Add(this.toolStripSPI1);
            this.groupBoxSPI1.Controls.Add(this.dataGridViewSPI1);
            this.groupBoxSPI1.ExtValue = 0L;
            resources.ApplyResources(this.groupBoxSPI1, "groupBoxSPI1");
            this.groupBoxSPI1.Name = "groupBoxSPI1";
            this.groupBoxSPI1.TabStop = false;
            // 
            // groupBoxACMType
            // 
            this.groupBoxACMType.Controls.Add(this.radioButtonUltraACMSE);
            this.groupBoxACMType.Controls.Add(this.radioButtonUltraACM);
            this.groupBoxACMType.ExtValue = 0L;
            resources.ApplyResources(this.groupBoxACMType, "groupBoxACMType");
            this.groupBoxACMType.Name = "groupBoxACMType";
            this.groupBoxACMType.TabStop = false;
            // 
            // radioButtonUltraACMSE
            // 
            resources.ApplyResources(this.radioButtonUltraACMSE, "radioButtonUltraACMSE");
            this.radioButtonUltraACMSE.Name = "radioButtonUltraACMSE";
            this.radioButtonUltraACMSE.TabStop = true;
            this.radioButtonUltraACMSE.UseVisualStyleBackColor = true;
            // 
            // radioButtonUltraACM
            // 
            resources.ApplyResources(this.radioButtonUltraACM, "radioButtonUltraACM");
            this.radioButtonUltraACM.Name = "radioButtonUltraACM";
            this.radioButtonUltraACM.TabStop = true;
            this.radioButtonUltraACM.UseVisualStyleBackColor = true;
            // 
            // toolStripSPI1
            // 
            resources.ApplyResources(this.toolStripSPI1, "toolStripSPI1");
            this.toolStripSPI1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripSPI1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAddACMs1,
            this.toolStripButtonDeleteACMs1});
            this.toolStripSPI1.Name = "toolStripSPI1";
            this._IStarHelpProvider.SetShowHelp(this.toolStripSPI1, ((bool)(resources.GetObject("toolStripSPI1.ShowHelp"))));
            this.toolStripSPI1.TabStop = true;
            // 
            // toolStripButtonAddACMs1
            // 
            resources.ApplyResources(this.toolStripButtonAddACMs1, "toolStripButtonAddACMs1");
            this.toolStripButtonAddACMs1.Name = "toolStripButtonAddACMs1";
            // 
            // toolStripButtonDeleteACMs1
            // 
            resources.ApplyResources(this.toolStripButtonDeleteACMs1, "toolStripButtonDeleteACMs1");
            this.toolStripButtonDeleteACMs1.Name = "toolStripButtonDeleteACMs1";
            // 
            // dataGridViewSPI1
            // 
            this.dataGridViewSPI1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dataGridViewSPI1, "dataGridViewSPI1");
            this.dataGridViewSPI1.Name = "dataGridViewSPI1";
            this.dataGridViewSPI1.RowHeadersVisible = false;
            // 
            // _labelAdapter1
            // 
            resources.ApplyResources(this._labelAdapter1, "_labelAdapter1");
            this._labelAdapter1.Name = "_labelAdapter1";
            // 
            // _labelAdapter2
            // 
            resources.ApplyResources(this._labelAdapter2, "_labelAdapter2");
            this._labelAdapter2.Name = "_labelAdapter2";
            // 
            // _labelFreeFlashDBMemory
            // 
            resources.ApplyResources(this._labelFreeFlashDBMemory, "_labelFreeFlashDBMemory");
            this._labelFreeFlashDBMemory.Name = "_labelFreeFlashDBMemory";
            this._IStarHelpProvider.SetShowHelp(this._labelFreeFlashDBMemory, ((bool)(resources.GetObject("_labelFreeFlashDBMemory.ShowHelp"))));
            // 
            // _labelTotalFlashDBMemory
            // 
            resources.ApplyResources(this._labelTotalFlashDBMemory, "_labelTotalFlashDBMemory");
            this._labelTotalFlashDBMemory.Name = "_labelTotalFlashDBMemory";
            this._IStarHelpProvider.SetShowHelp(this._labelTotalFlashDBMemory, ((bool)(resources.GetObject("_labelTotalFlashDBMemory.ShowHelp"))));
            // 
            // _labelSDCardInstalled
            // 
            resources.ApplyResources(this._labelSDCardInstalled, "_labelSDCardInstalled");
            this._labelSDCardInstalled.Name = "_labelSDCardInstalled";
            this._IStarHelpProvider.SetShowHelp(this._labelSDCardInstalled, ((bool)(resources.GetObject("_labelSDCardInstalled.ShowHelp"))));
            // 
            // _textBoxSDCardInstalled
            // 
            this._textBoxSDCardInstalled.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._IStarBindingSource, "SDCardInstalledStatus", true));
            resources.ApplyResources(this._textBoxSDCardInstalled, "_textBoxSDCardInstalled");
            this._textBoxSDCardInstalled.Name = "_textBoxSDCardInstalled";
            this._textBoxSDCardInstalled.ReadOnly = true;
            // 
            // _textBoxEncryptionSetting
            // 
            this._textBoxEncryptionSetting.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._IStarBindingSource, "EncryptionSettingStatus", true));
            resources.ApplyResources(this._textBoxEncryptionSetting, "_textBoxEncryptionSetting");
            this._textBoxEncryptionSetting.Name = "_textBoxEncryptionSetting";
            this._textBoxEncryptionSetting.ReadOnly = true;
            // 
            // _labelEncryptionSettingStatus
            // 
            resources.ApplyResources(this._labelEncryptionSettingStatus, "_labelEncryptionSettingStatus");
            this._labelEncryptionSettingStatus.Name = "_labelEncryptionSettingStatus";
            this._IStarHelpProvider.SetShowHelp(this._labelEncryptionSettingStatus, ((bool)(resources.GetObject("_labelEncryptionSettingStatus.ShowHelp"))));
            // 
            // _labelFreeSDDBMemory
            // 
            resources.ApplyResources(this._labelFreeSDDBMemory, "_labelFreeSDDBMemory");
            this._labelFreeSDDBMemory.Name = "_labelFreeSDDBMemory";
            this._IStarHelpProvider.SetShowHelp(this._labelFreeSDDBMemory, ((bool)(resources.GetObject("_labelFreeSDDBMemory.ShowHelp"))));
            // 
            // _labelTotalSDDBMemory
            // 
            resources.ApplyResources(this._labelTotalSDDBMemory, "_labelTotalSDDBMemory");
            this._labelTotalSDDBMemory.Name = "_labelTotalSDDBMemory";
            this._IStarHelpProvider.SetShowHelp(this._labelTotalSDDBMemory, ((bool)(resources.GetObject("_labelTotalSDDBMemory.ShowHelp"))));
            // 
            // _COM1Page
            // 
            this._COM1Page.Controls.Add(this.labelCom1Protocol);
            this._COM1Page.Controls.Add(this.comboBoxRS485Protocol1);
            this._COM1Page.Controls.Add(this.groupBoxRS485Ports);
            this._COM1Page.Controls.Add(this.groupBoxPIMCom1);
            resources.ApplyResources(this._COM1Page, "_COM1Page");
            this._COM1Page.Name = "_COM1Page";
            this._COM1Page.UseVisualStyleBackColor = true;
            // 
            // labelCom1Protocol
            // 
            resources.ApplyResources(this.labelCom1Protocol, "labelCom1Protocol");
            this.labelCom1Protocol.Name = "labelCom1Protocol";
            this._IStarHelpProvider.SetShowHelp(this.labelCom1Protocol, ((bool)(resources.GetObject("labelCom1Protocol.ShowHelp"))));
            // 
            // comboBoxRS485Protocol1
            // 
            this.comboBoxRS485Protocol1.AutoSetDropDownWidth = true;
            this.comboBoxRS485Protocol1.DeferLoadofEnumeratedTypes = false;
            this.comboBoxRS485Protocol1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRS485Protocol1.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxRS485Protocol1, "comboBoxRS485Protocol1");
            this.comboBoxRS485Protocol1.Name = "comboBoxRS485Protocol1";
            this.comboBoxRS485Protocol1.ProgressiveType = false;
            this._IStarHelpProvider.SetShowHelp(this.comboBoxRS485Protocol1, ((bool)(resources.GetObject("comboBoxRS485Protocol1.ShowHelp"))));
            // 
            // groupBoxRS485Ports
            // 
            this.groupBoxRS485Ports.Controls.Add(this.toolStripRS485Ports);
            this.groupBoxRS485Ports.Controls.Add(this.dataGridViewRS485Port1);
            this.groupBoxRS485Ports.ExtValue = 0L;
            resources.ApplyResources(this.groupBoxRS485Ports, "groupBoxRS485Ports");
            this.groupBoxRS485Ports.Name = "groupBoxRS485Ports";
            this._IStarHelpProvider.SetShowHelp(this.groupBoxRS485Ports, ((bool)(resources.GetObject("groupBoxRS485Ports.ShowHelp"))));
            this.groupBoxRS485Ports.TabStop = false;
            // 
            // toolStripRS485Ports
            // 
            this.toolStripRS485Ports.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripRS485Ports.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonCreateRS485Hub1,
            this.toolStripButtonDeleteRS485Hub1});
            resources.ApplyResources(this.toolStripRS485Ports, "toolStripRS485Ports");
            this.toolStripRS485Ports.Name = "toolStripRS485Ports";
            this._IStarHelpProvider.SetShowHelp(this.toolStripRS485Ports, ((bool)(resources.GetObject("toolStripRS485Ports.ShowHelp"))));
            this.toolStripRS485Ports.TabStop = true;
            // 
            // toolStripButtonCreateRS485Hub1
            // 
            resources.ApplyResources(this.toolStripButtonCreateRS485Hub1, "toolStripButtonCreateRS485Hub1");
            this.toolStripButtonCreateRS485Hub1.Name = "toolStripButtonCreateRS485Hub1";
            // 
            // toolStripButtonDeleteRS485Hub1
            // 
            resources.ApplyResources(this.toolStripButtonDeleteRS485Hub1, "toolStripButtonDeleteRS485Hub1");
            this.toolStripButtonDeleteRS485Hub1.Name = "toolStripButtonDeleteRS485Hub1";
            // 
            // dataGridViewRS485Port1
            // 
            this.dataGridViewRS485Port1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dataGridViewRS485Port1, "dataGridViewRS485Port1");
            this.dataGridViewRS485Port1.Name = "dataGridViewRS485Port1";
            this._IStarHelpProvider.SetShowHelp(this.dataGridViewRS485Port1, ((bool)(resources.GetObject("dataGridViewRS485Port1.ShowHelp"))));
            // 
            // groupBoxPIMCom1
            // 
            this.groupBoxPIMCom1.Controls.Add(this.toolStripPIMCom1);
            this.groupBoxPIMCom1.Controls.Add(this.dataGridViewPIMCom1);
            this.groupBoxPIMCom1.ExtValue = 0L;
            resources.ApplyResources(this.groupBoxPIMCom1, "groupBoxPIMCom1");
            this.groupBoxPIMCom1.Name = "groupBoxPIMCom1";
            this._IStarHelpProvider.SetShowHelp(this.groupBoxPIMCom1, ((bool)(resources.GetObject("groupBoxPIMCom1.ShowHelp"))));
            this.groupBoxPIMCom1.TabStop = false;
            // 
            // toolStripPIMCom1
            // 
            this.toolStripPIMCom1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripPIMCom1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonPIMCom1CreateAll,
            this.toolStripButtonPIMCom1DeleteAll});
            resources.ApplyResources(this.toolStripPIMCom1, "toolStripPIMCom1");
            this.toolStripPIMCom1.Name = "toolStripPIMCom1";
            this._IStarHelpProvider.SetShowHelp(this.toolStripPIMCom1, ((bool)(resources.GetObject("toolStripPIMCom1.ShowHelp"))));
            this.toolStripPIMCom1.TabStop = true;
            // 
            // toolStripButtonPIMCom1CreateAll
            // 
            resources.ApplyResources(this.toolStripButtonPIMCom1CreateAll, "toolStripButtonPIMCom1CreateAll");
            this.toolStripButtonPIMCom1CreateAll.Name = "toolStripButtonPIMCom1CreateAll";
            // 
            // toolStripButtonPIMCom1DeleteAll
            // 
            resources.ApplyResources(this.toolStripButtonPIMCom1DeleteAll, "toolStripButtonPIMCom1DeleteAll");
            this.toolStripButtonPIMCom1DeleteAll.Name = "toolStripButtonPIMCom1DeleteAll";
            // 
            // dataGridViewPIMCom1
            // 
            this.dataGridViewPIMCom1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dataGridViewPIMCom1, "dataGridViewPIMCom1");
            this.dataGridViewPIMCom1.Name = "dataGridViewPIMCom1";
            this._IStarHelpProvider.SetShowHelp(this.dataGridViewPIMCom1, ((bool)(resources.GetObject("dataGridViewPIMCom1.ShowHelp"))));
            // 
            // _COM2Page
            // 
            this._COM2Page.Controls.Add(this.labelCom2Protocol);
            this._COM2Page.Controls.Add(this.comboBoxRS485Protocol2);
            this._COM2Page.Controls.Add(this.groupBoxAperioHubs2);
            this._COM2Page.Controls.Add(this.groupBoxPIMCom2);
            resources.ApplyResources(this._COM2Page, "_COM2Page");
            this._COM2Page.Name = "_COM2Page";
            this._COM2Page.UseVisualStyleBackColor = true;
            // 
            // labelCom2Protocol
            // 
            resources.ApplyResources(this.labelCom2Protocol, "labelCom2Protocol");
            this.labelCom2Protocol.Name = "labelCom2Protocol";
            this._IStarHelpProvider.SetShowHelp(this.labelCom2Protocol, ((bool)(resources.GetObject("labelCom2Protocol.ShowHelp"))));
            // 
            // comboBoxRS485Protocol2
            // 
            this.comboBoxRS485Protocol2.AutoSetDropDownWidth = true;
            this.comboBoxRS485Protocol2.DeferLoadofEnumeratedTypes = false;
            this.comboBoxRS485Protocol2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRS485Protocol2.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxRS485Protocol2, "comboBoxRS485Protocol2");
            this.comboBoxRS485Protocol2.Name = "comboBoxRS485Protocol2";
            this.comboBoxRS485Protocol2.ProgressiveType = false;
            this._IStarHelpProvider.SetShowHelp(this.comboBoxRS485Protocol2, ((bool)(resources.GetObject("comboBoxRS485Protocol2.ShowHelp"))));
            // 
            // groupBoxAperioHubs2
            // 
            this.groupBoxAperioHubs2.Controls.Add(this.toolStrip1);
            this.groupBoxAperioHubs2.Controls.Add(this.dataGridViewRS485Port2);
            this.groupBoxAperioHubs2.ExtValue = 0L;
            resources.ApplyResources(this.groupBoxAperioHubs2, "groupBoxAperioHubs2");
            this.groupBoxAperioHubs2.Name = "groupBoxAperioHubs2";
            this._IStarHelpProvider.SetShowHelp(this.groupBoxAperioHubs2, ((bool)(resources.GetObject("groupBoxAperioHubs2.ShowHelp"))));
            this.groupBoxAperioHubs2.TabStop = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonCreateRS485Hubs2,
            this.toolStripButtonDeleteRS485Hub2});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            this._IStarHelpProvider.SetShowHelp(this.toolStrip1, ((bool)(resources.GetObject("toolStrip1.ShowHelp"))));
            this.toolStrip1.TabStop = true;
            // 
            // toolStripButtonCreateRS485Hubs2
            // 
            resources.ApplyResources(this.toolStripButtonCreateRS485Hubs2, "toolStripButtonCreateRS485Hubs2");
            this.toolStripButtonCreateRS485Hubs2.Name = "toolStripButtonCreateRS485Hubs2";
            // 
            // toolStripButtonDeleteRS485Hub2
            // 
            resources.ApplyResources(this.toolStripButtonDeleteRS485Hub2, "toolStripButtonDeleteRS485Hub2");
            this.toolStripButtonDeleteRS485Hub2.Name = "toolStripButtonDeleteRS485Hub2";
            // 
            // dataGridViewRS485Port2
            // 
            this.dataGridViewRS485Port2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dataGridViewRS485Port2, "dataGridViewRS485Port2");
            this.dataGridViewRS485Port2.Name = "dataGridViewRS485Port2";
            this._IStarHelpProvider.SetShowHelp(this.dataGridViewRS485Port2, ((bool)(resources.GetObject("dataGridViewRS485Port2.ShowHelp"))));
            // 
            // groupBoxPIMCom2
            // 
            this.groupBoxPIMCom2.Controls.Add(this.toolStripPIMCom2);
            this.groupBoxPIMCom2.Controls.Add(this.dataGridViewPIMCom2);
            this.groupBoxPIMCom2.ExtValue = 0L;
            resources.ApplyResources(this.groupBoxPIMCom2, "groupBoxPIMCom2");
            this.groupBoxPIMCom2.Name = "groupBoxPIMCom2";
            this._IStarHelpProvider.SetShowHelp(this.groupBoxPIMCom2, ((bool)(resources.GetObject("groupBoxPIMCom2.ShowHelp"))));
            this.groupBoxPIMCom2.TabStop = false;
            // 
            // toolStripPIMCom2
            // 
            this.toolStripPIMCom2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripPIMCom2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonPIMCom2CreateAll,
            this.toolStripButtonPIMCom2DeleteAll});
            resources.ApplyResources(this.toolStripPIMCom2, "toolStripPIMCom2");
            this.toolStripPIMCom2.Name = "toolStripPIMCom2";
            this._IStarHelpProvider.SetShowHelp(this.toolStripPIMCom2, ((bool)(resources.GetObject("toolStripPIMCom2.ShowHelp"))));
            this.toolStripPIMCom2.TabStop = true;
            // 
            // toolStripButtonPIMCom2CreateAll
            // 
            resources.ApplyResources(this.toolStripButtonPIMCom2CreateAll, "toolStripButtonPIMCom2CreateAll");
            this.toolStripButtonPIMCom2CreateAll.Name = "toolStripButtonPIMCom2CreateAll";
            // 
            // toolStripButtonPIMCom2DeleteAll
            // 
            resources.ApplyResources(this.toolStripButtonPIMCom2DeleteAll, "toolStripButtonPIMCom2DeleteAll");
            this.toolStripButtonPIMCom2DeleteAll.Name = "toolStripButtonPIMCom2DeleteAll";
            // 
            // dataGridViewPIMCom2
            // 
            this.dataGridViewPIMCom2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dataGridViewPIMCom2, "dataGridViewPIMCom2");
            this.dataGridViewPIMCom2.Name = "dataGridViewPIMCom2";
            this._IStarHelpProvider.SetShowHelp(this.dataGridViewPIMCom2, ((bool)(resources.GetObject("dataGridViewPIMCom2.ShowHelp"))));
            // 
            // _inputTabPage
            // 
            this._inputTabPage.Controls.Add(this.groupBoxMBInputs);
            resources.ApplyResources(this._inputTabPage, "_inputTabPage");
            this._inputTabPage.Name = "_inputTabPage";
            this._inputTabPage.UseVisualStyleBackColor = true;
            // 
            // groupBoxMBInputs
            // 
            this.groupBoxMBInputs.Controls.Add(this.toolStripInputs);
            this.groupBoxMBInputs.Controls.Add(this.dataGridViewMainBoardInputs);
            this.groupBoxMBInputs.ExtValue = 0L;
            resources.ApplyResources(this.groupBoxMBInputs, "groupBoxMBInputs");
            this.groupBoxMBInputs.Name = "groupBoxMBInputs";
            this._IStarHelpProvider.SetShowHelp(this.groupBoxMBInputs, ((bool)(resources.GetObject("groupBoxMBInputs.ShowHelp"))));
            this.groupBoxMBInputs.TabStop = false;
            // 
            // toolStripInputs
            // 
            resources.ApplyResources(this.toolStripInputs, "toolStripInputs");
            this.toolStripInputs.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripInputs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._toolStripButtonAllInputs,
            this._toolStripButtonDeleteInputs});
            this.toolStripInputs.Name = "toolStripInputs";
            this._IStarHelpProvider.SetShowHelp(this.toolStripInputs, ((bool)(resources.GetObject("toolStripInputs.ShowHelp"))));
            this.toolStripInputs.TabStop = true;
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
            // dataGridViewMainBoardInputs
            // 
            resources.ApplyResources(this.dataGridViewMainBoardInputs, "dataGridViewMainBoardInputs");
            this.dataGridViewMainBoardInputs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewMainBoardInputs.ControlChanged = true;
            this.dataGridViewMainBoardInputs.Name = "dataGridViewMainBoardInputs";
            this.dataGridViewMainBoardInputs.RowHeadersVisible = false;
            this._IStarHelpProvider.SetShowHelp(this.dataGridViewMainBoardInputs, ((bool)(resources.GetObject("dataGridViewMainBoardInputs.ShowHelp"))));
            // 
            // _IPACMTabPage
            // 
            this._IPACMTabPage.Controls.Add(this.groupBoxIPACM2s);
            this._IPACMTabPage.Controls.Add(this.groupBox1);
            this._IPACMTabPage.Controls.Add(this.groupBoxIPACMs);
            resources.ApplyResources(this._IPACMTabPage, "_IPACMTabPage");
            this._IPACMTabPage.Name = "_IPACMTabPage";
            this._IStarHelpProvider.SetShowHelp(this._IPACMTabPage, ((bool)(resources.GetObject("_IPACMTabPage.ShowHelp"))));
            this._IPACMTabPage.UseVisualStyleBackColor = true;
            // 
            // groupBoxIPACM2s
            // 
            this.groupBoxIPACM2s.Controls.Add(this.dataGridViewIPACM2s);
            this.groupBoxIPACM2s.Controls.Add(this.toolStrip2);
            this.groupBoxIPACM2s.ExtValue = 0L;
            resources.ApplyResources(this.groupBoxIPACM2s, "groupBoxIPACM2s");
            this.groupBoxIPACM2s.Name = "groupBoxIPACM2s";
            this._IStarHelpProvider.SetShowHelp(this.groupBoxIPACM2s, ((bool)(resources.GetObject("groupBoxIPACM2s.ShowHelp"))));
            this.groupBoxIPACM2s.TabStop = false;
            // 
            // dataGridViewIPACM2s
            // 
            this.dataGridViewIPACM2s.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dataGridViewIPACM2s, "dataGridViewIPACM2s");
            this.dataGridViewIPACM2s.Name = "dataGridViewIPACM2s";
            this._IStarHelpProvider.SetShowHelp(this.dataGridViewIPACM2s, ((bool)(resources.GetObject("dataGridViewIPACM2s.ShowHelp"))));
            // 
            // toolStrip2
            // 
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonCreateAllIPACM2s,
            this.toolStripButtonDeleteAllIPACM2s});
            resources.ApplyResources(this.toolStrip2, "toolStrip2");
            this.toolStrip2.Name = "toolStrip2";
            this._IStarHelpProvider.SetShowHelp(this.toolStrip2, ((bool)(resources.GetObject("toolStrip2.ShowHelp"))));
            this.toolStrip2.TabStop = true;
            // 
            // toolStripButtonCreateAllIPACM2s
            // 
            resources.ApplyResources(this.toolStripButtonCreateAllIPACM2s, "toolStripButtonCreateAllIPACM2s");
            this.toolStripButtonCreateAllIPACM2s.Name = "toolStripButtonCreateAllIPACM2s";
            // 
            // toolStripButtonDeleteAllIPACM2s
            // 
            resources.ApplyResources(this.toolStripButtonDeleteAllIPACM2s, "toolStripButtonDeleteAllIPACM2s");
            this.toolStripButtonDeleteAllIPACM2s.Name = "toolStripButtonDeleteAllIPACM2s";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelCardFormatPersonnelGroup);
            this.groupBox1.Controls.Add(this.selectionControlCardFormatPersonnelGroup);
            this.groupBox1.Controls.Add(this.numericUpDownHighLatencyThreshold);
            this.groupBox1.Controls.Add(this.labelLatencyThreshold);
            this.groupBox1.Controls.Add(this.labelNumDaysToKeepCredentials);
            this.groupBox1.Controls.Add(this.numericUpDownDaysToKeepCredentialsOfflineMode);
            this.groupBox1.Controls.Add(this.labelOfflineModeNote);
            this.groupBox1.Controls.Add(this.numericUpDownOfflineLastAdmittedNumberOfCards);
            this.groupBox1.Controls.Add(this.numericUpDownOfflineModeCommFailure);
            this.groupBox1.Controls.Add(this.selectionControlPersonnelGroup);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.ExtValue = 0L;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // labelCardFormatPersonnelGroup
            // 
            resources.ApplyResources(this.labelCardFormatPersonnelGroup, "labelCardFormatPersonnelGroup");
            this.labelCardFormatPersonnelGroup.Name = "labelCardFormatPersonnelGroup";
            // 
            // selectionControlCardFormatPersonnelGroup
            // 
            this.selectionControlCardFormatPersonnelGroup.ClientComp = null;
            this.selectionControlCardFormatPersonnelGroup.DisableNewOption = false;
            this.selectionControlCardFormatPersonnelGroup.EnableGroupToolbar = true;
            this.selectionControlCardFormatPersonnelGroup.GlobalOnlyOverride = false;
            this.selectionControlCardFormatPersonnelGroup.GroupsEnabled = false;
            this.selectionControlCardFormatPersonnelGroup.GroupWhereClause = null;
            this.selectionControlCardFormatPersonnelGroup.Info = null;
            resources.ApplyResources(this.selectionControlCardFormatPersonnelGroup, "selectionControlCardFormatPersonnelGroup");
            this.selectionControlCardFormatPersonnelGroup.Name = "selectionControlCardFormatPersonnelGroup";
            this.selectionControlCardFormatPersonnelGroup.ObjectCountThreshold = 2500;
            this.selectionControlCardFormatPersonnelGroup.ObjectsEnabled = true;
            this.selectionControlCardFormatPersonnelGroup.ReadOnly = false;
            this.selectionControlCardFormatPersonnelGroup.SelectionColumns = null;
            this.selectionControlCardFormatPersonnelGroup.StaticDisplayList = null;
            this.selectionControlCardFormatPersonnelGroup.ValidPropertyList = new string[0];
            // 
            // numericUpDownHighLatencyThreshold
            // 
            this.numericUpDownHighLatencyThreshold.ControlChanged = true;
            resources.ApplyResources(this.numericUpDownHighLatencyThreshold, "numericUpDownHighLatencyThreshold");
            this.numericUpDownHighLatencyThreshold.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numericUpDownHighLatencyThreshold.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.numericUpDownHighLatencyThreshold.Name = "numericUpDownHighLatencyThreshold";
            // 
            // labelLatencyThreshold
            // 
            resources.ApplyResources(this.labelLatencyThreshold, "labelLatencyThreshold");
            this.labelLatencyThreshold.Name = "labelLatencyThreshold";
            // 
            // labelNumDaysToKeepCredentials
            // 
            resources.ApplyResources(this.labelNumDaysToKeepCredentials, "labelNumDaysToKeepCredentials");
            this.labelNumDaysToKeepCredentials.Name = "labelNumDaysToKeepCredentials";
            // 
            // numericUpDownDaysToKeepCredentialsOfflineMode
            // 
            this.numericUpDownDaysToKeepCredentialsOfflineMode.ControlChanged = true;
            resources.ApplyResources(this.numericUpDownDaysToKeepCredentialsOfflineMode, "numericUpDownDaysToKeepCredentialsOfflineMode");
            this.numericUpDownDaysToKeepCredentialsOfflineMode.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericUpDownDaysToKeepCredentialsOfflineMode.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.numericUpDownDaysToKeepCredentialsOfflineMode.Name = "numericUpDownDaysToKeepCredentialsOfflineMode";
            // 
            // labelOfflineModeNote
            // 
            resources.ApplyResources(this.labelOfflineModeNote, "labelOfflineModeNote");
            this.labelOfflineModeNote.Name = "labelOfflineModeNote";
            // 
            // numericUpDownOfflineLastAdmittedNumberOfCards
            // 
            this.numericUpDownOfflineLastAdmittedNumberOfCards.ControlChanged = true;
            resources.ApplyResources(this.numericUpDownOfflineLastAdmittedNumberOfCards, "numericUpDownOfflineLastAdmittedNumberOfCards");
            this.numericUpDownOfflineLastAdmittedNumberOfCards.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownOfflineLastAdmittedNumberOfCards.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.numericUpDownOfflineLastAdmittedNumberOfCards.Name = "numericUpDownOfflineLastAdmittedNumberOfCards";
            this._IStarHelpProvider.SetShowHelp(this.numericUpDownOfflineLastAdmittedNumberOfCards, ((bool)(resources.GetObject("numericUpDownOfflineLastAdmittedNumberOfCards.ShowHelp"))));
            // 
            // numericUpDownOfflineModeCommFailure
            // 
            this.numericUpDownOfflineModeCommFailure.ControlChanged = true;
            resources.ApplyResources(this.numericUpDownOfflineModeCommFailure, "numericUpDownOfflineModeCommFailure");
            this.numericUpDownOfflineModeCommFailure.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDownOfflineModeCommFailure.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownOfflineModeCommFailure.Name = "numericUpDownOfflineModeCommFailure";
            this.numericUpDownOfflineModeCommFailure.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // selectionControlPersonnelGroup
            // 
            this.selectionControlPersonnelGroup.ClientComp = null;
            this.selectionControlPersonnelGroup.DisableNewOption = false;
            this.selectionControlPersonnelGroup.EnableGroupToolbar = true;
            this.selectionControlPersonnelGroup.GlobalOnlyOverride = false;
            this.selectionControlPersonnelGroup.GroupsEnabled = false;
            this.selectionControlPersonnelGroup.GroupWhereClause = null;
            this.selectionControlPersonnelGroup.Info = null;
            resources.ApplyResources(this.selectionControlPersonnelGroup, "selectionControlPersonnelGroup");
            this.selectionControlPersonnelGroup.Name = "selectionControlPersonnelGroup";
            this.selectionControlPersonnelGroup.ObjectCountThreshold = 2500;
            this.selectionControlPersonnelGroup.ObjectsEnabled = true;
            this.selectionControlPersonnelGroup.ReadOnly = false;
            this.selectionControlPersonnelGroup.SelectionColumns = null;
            this.selectionControlPersonnelGroup.StaticDisplayList = null;
            this.selectionControlPersonnelGroup.ValidPropertyList = new string[0];
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBoxIPACMs
            // 
            this.groupBoxIPACMs.Controls.Add(this.dataGridViewIPACMs);
            this.groupBoxIPACMs.Controls.Add(this.toolStripIPACMs);
            this.groupBoxIPACMs.ExtValue = 0L;
            resources.ApplyResources(this.groupBoxIPACMs, "groupBoxIPACMs");
            this.groupBoxIPACMs.Name = "groupBoxIPACMs";
            this._IStarHelpProvider.SetShowHelp(this.groupBoxIPACMs, ((bool)(resources.GetObject("groupBoxIPACMs.ShowHelp"))));
            this.groupBoxIPACMs.TabStop = false;
            // 
            // dataGridViewIPACMs
            // 
            this.dataGridViewIPACMs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dataGridViewIPACMs, "dataGridViewIPACMs");
            this.dataGridViewIPACMs.Name = "dataGridViewIPACMs";
            // 
            // toolStripIPACMs
            // 
            this.toolStripIPACMs.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripIPACMs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonCreateAllIPACMs,
            this.toolStripButtonDeleteAllIPACMs});
            resources.ApplyResources(this.toolStripIPACMs, "toolStripIPACMs");
            this.toolStripIPACMs.Name = "toolStripIPACMs";
            this.toolStripIPACMs.TabStop = true;
            // 
            // toolStripButtonCreateAllIPACMs
            // 
            resources.ApplyResources(this.toolStripButtonCreateAllIPACMs, "toolStripButtonCreateAllIPACMs");
            this.toolStripButtonCreateAllIPACMs.Name = "toolStripButtonCreateAllIPACMs";
            // 
            // toolStripButtonDeleteAllIPACMs
            // 
            resources.ApplyResources(this.toolStripButtonDeleteAllIPACMs, "toolStripButtonDeleteAllIPACMs");
            this.toolStripButtonDeleteAllIPACMs.Name = "toolStripButtonDeleteAllIPACMs";
            // 
            // addressFamily
            // 
            this.addressFamily.Controls.Add(this.rbIPV6);
            this.addressFamily.Controls.Add(this.rbIPV4);
            this.addressFamily.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.addressFamily, "addressFamily");
            this.addressFamily.Name = "addressFamily";
            this.addressFamily.TabStop = false;
            // 
            // rbIPV6
            // 
            resources.ApplyResources(this.rbIPV6, "rbIPV6");
            this.rbIPV6.Name = "rbIPV6";
            this._IStarHelpProvider.SetShowHelp(this.rbIPV6, ((bool)(resources.GetObject("rbIPV6.ShowHelp"))));
            this.rbIPV6.UseVisualStyleBackColor = true;
            // 
            // rbIPV4
            // 
            resources.ApplyResources(this.rbIPV4, "rbIPV4");
            this.rbIPV4.Checked = true;
            this.rbIPV4.Name = "rbIPV4";
            this.rbIPV4.TabStop = true;
            this.rbIPV4.UseVisualStyleBackColor = true;
            // 
            // addrFam
            // 
            resources.ApplyResources(this.addrFam, "addrFam");
            this.addrFam.Name = "addrFam";
            this._IStarHelpProvider.SetShowHelp(this.addrFam, ((bool)(resources.GetObject("addrFam.ShowHelp"))));
            // 
            // hideNetwork
            // 
            this.hideNetwork.Controls.Add(this.ultra66_network_config_redirect);
            resources.ApplyResources(this.hideNetwork, "hideNetwork");
            this.hideNetwork.Name = "hideNetwork";
            // 
            // ultra66_network_config_redirect
            // 
            resources.ApplyResources(this.ultra66_network_config_redirect, "ultra66_network_config_redirect");
            this.ultra66_network_config_redirect.Name = "ultra66_network_config_redirect";
            // 
            // ipMode
            // 
            this.ipMode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._IStarBindingSource, "CommunicationMode", true));
            resources.ApplyResources(this.ipMode, "ipMode");
            this.ipMode.Name = "ipMode";
            this.ipMode.ReadOnly = true;
            this._IStarHelpProvider.SetShowHelp(this.ipMode, ((bool)(resources.GetObject("ipMode.ShowHelp"))));
            this.ipMode.TextChanged += new System.EventHandler(this.ipMode_TextChanged);
            // 
            // ipModeLbl
            // 
            resources.ApplyResources(this.ipModeLbl, "ipModeLbl");
            this.ipModeLbl.Name = "ipModeLbl";
            // 
            // tabPageHA
            // 
            this.tabPageHA.Controls.Add(this.groupBoxSupportHA);
            resources.ApplyResources(this.tabPageHA, "tabPageHA");
            this.tabPageHA.Name = "tabPageHA";
            this.tabPageHA.UseVisualStyleBackColor = true;
            // 
            // groupBoxSupportHA
            // 
            this.groupBoxSupportHA.Controls.Add(this._checkBoxEnableFICAM);
            resources.ApplyResources(this.groupBoxSupportHA, "groupBoxSupportHA");
            this.groupBoxSupportHA.Name = "groupBoxSupportHA";
            this._IStarHelpProvider.SetShowHelp(this.groupBoxSupportHA, ((bool)(resources.GetObject("groupBoxSupportHA.ShowHelp"))));
            this.groupBoxSupportHA.TabStop = false;
            // 
            // _checkBoxEnableFICAM
            // 
            this._checkBoxEnableFICAM.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._IStarBindingSource, "EnableFICAMHighAssurance", true));
            resources.ApplyResources(this._checkBoxEnableFICAM, "_checkBoxEnableFICAM");
            this._checkBoxEnableFICAM.Name = "_checkBoxEnableFICAM";
            this._IStarHelpProvider.SetShowHelp(this._checkBoxEnableFICAM, ((bool)(resources.GetObject("_checkBoxEnableFICAM.ShowHelp"))));
            this._checkBoxEnableFICAM.UseVisualStyleBackColor = true;
            // 
            // iSTARUltraEditControl
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "iSTARUltraEditControl";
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
            this.groupBoxSuppressPower.ResumeLayout(false);
            this.groupBoxSuppressPower.PerformLayout();
            this.tabPageBoards.ResumeLayout(false);
            this.groupBoxSPI1.ResumeLayout(false);
            this.groupBoxACMType.ResumeLayout(false);
            this.toolStripSPI1.ResumeLayout(false);
            this.toolStripSPI1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSPI1)).EndInit();
            this._COM1Page.ResumeLayout(false);
            this.groupBoxRS485Ports.ResumeLayout(false);
            this.groupBoxRS485Ports.PerformLayout();
            this.toolStripRS485Ports.ResumeLayout(false);
            this.toolStripRS485Ports.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRS485Port1)).EndInit();
            this.groupBoxPIMCom1.ResumeLayout(false);
            this.groupBoxPIMCom1.PerformLayout();
            this.toolStripPIMCom1.ResumeLayout(false);
            this.toolStripPIMCom1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPIMCom1)).EndInit();
            this._COM2Page.ResumeLayout(false);
            this.groupBoxAperioHubs2.ResumeLayout(false);
            this.groupBoxAperioHubs2.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRS485Port2)).EndInit();
            this.groupBoxPIMCom2.ResumeLayout(false);
            this.groupBoxPIMCom2.PerformLayout();
            this.toolStripPIMCom2.ResumeLayout(false);
            this.toolStripPIMCom2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPIMCom2)).EndInit();
            this._inputTabPage.ResumeLayout(false);
            this.groupBoxMBInputs.ResumeLayout(false);
            this.toolStripInputs.ResumeLayout(false);
            this.toolStripInputs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMainBoardInputs)).EndInit();
            this._IPACMTabPage.ResumeLayout(false);
            this.groupBoxIPACM2s.ResumeLayout(false);
            this.groupBoxIPACM2s.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewIPACM2s)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHighLatencyThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDaysToKeepCredentialsOfflineMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOfflineLastAdmittedNumberOfCards)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOfflineModeCommFailure)).EndInit();
            this.groupBoxIPACMs.ResumeLayout(false);
            this.groupBoxIPACMs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewIPACMs)).EndInit();
            this.toolStripIPACMs.ResumeLayout(false);
            this.toolStripIPACMs.PerformLayout();
            this.addressFamily.ResumeLayout(false);
            this.addressFamily.PerformLayout();
            this.hideNetwork.ResumeLayout(false);
            this.tabPageHA.ResumeLayout(false);
            this.groupBoxSupportHA.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxSuppressPower;
        private System.Windows.Forms.Label _labelPrimary;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton radioButtonPrimary2;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton radioButtonPrimary1;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxUseDHCP2;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox _textBoxIPAddress2;
        protected System.Windows.Forms.Label _labelIPAddress2;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxTurnOffLeds;
        protected System.Windows.Forms.TabPage tabPageBoards;
        protected System.Windows.Forms.Label _labelAdapter2;
        protected System.Windows.Forms.Label _labelAdapter1;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxSPI1;
        private System.Windows.Forms.ToolStrip toolStripSPI1;
        private System.Windows.Forms.ToolStripButton toolStripButtonAddACMs1;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeleteACMs1;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewSPI1;
        protected System.Windows.Forms.Label _labelFreeFlashDBMemory;
        protected System.Windows.Forms.Label _labelTotalFlashDBMemory;
        protected System.Windows.Forms.Label _labelSDCardInstalled;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox _textBoxSDCardInstalled;
        protected System.Windows.Forms.Label _labelEncryptionSettingStatus;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox _textBoxEncryptionSetting;
        protected System.Windows.Forms.Label _labelFreeSDDBMemory;
        protected System.Windows.Forms.Label _labelTotalSDDBMemory;
        protected System.Windows.Forms.TabPage _COM1Page;
        protected System.Windows.Forms.TabPage _COM2Page;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxRS485Ports;
        protected System.Windows.Forms.ToolStrip toolStripRS485Ports;
        private System.Windows.Forms.ToolStripButton toolStripButtonCreateRS485Hub1;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeleteRS485Hub1;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewRS485Port1;
        private System.Windows.Forms.Label labelCom1Protocol;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox comboBoxRS485Protocol1;
        private System.Windows.Forms.Label labelCom2Protocol;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox comboBoxRS485Protocol2;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxAperioHubs2;
        protected System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonCreateRS485Hubs2;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeleteRS485Hub2;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewRS485Port2;
        protected System.Windows.Forms.TabPage _inputTabPage;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxMBInputs;
        protected System.Windows.Forms.ToolStrip toolStripInputs;
        protected System.Windows.Forms.ToolStripButton _toolStripButtonAllInputs;
        protected System.Windows.Forms.ToolStripButton _toolStripButtonDeleteInputs;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewMainBoardInputs;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxPIMCom1;
        private System.Windows.Forms.ToolStrip toolStripPIMCom1;
        private System.Windows.Forms.ToolStripButton toolStripButtonPIMCom1CreateAll;
        private System.Windows.Forms.ToolStripButton toolStripButtonPIMCom1DeleteAll;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewPIMCom1;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxPIMCom2;
        protected System.Windows.Forms.ToolStrip toolStripPIMCom2;
        private System.Windows.Forms.ToolStripButton toolStripButtonPIMCom2CreateAll;
        private System.Windows.Forms.ToolStripButton toolStripButtonPIMCom2DeleteAll;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewPIMCom2;
        protected System.Windows.Forms.TabPage _IPACMTabPage;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBox1;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxIPACMs;
        protected System.Windows.Forms.ToolStrip toolStripIPACMs;
        protected System.Windows.Forms.ToolStripButton toolStripButtonCreateAllIPACMs;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewIPACMs;
        protected System.Windows.Forms.ToolStripButton toolStripButtonDeleteAllIPACMs;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numericUpDownOfflineLastAdmittedNumberOfCards;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numericUpDownOfflineModeCommFailure;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectionControlPersonnelGroup;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelOfflineModeNote;
        private System.Windows.Forms.Label labelNumDaysToKeepCredentials;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numericUpDownDaysToKeepCredentialsOfflineMode;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numericUpDownHighLatencyThreshold;
        private System.Windows.Forms.Label labelLatencyThreshold;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectionControlCardFormatPersonnelGroup;
        private System.Windows.Forms.Label labelCardFormatPersonnelGroup;
        protected System.Windows.Forms.GroupBox addressFamily;
        protected System.Windows.Forms.RadioButton rbIPV6;
        protected System.Windows.Forms.RadioButton rbIPV4;
        protected System.Windows.Forms.Label addrFam;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxIPACM2s;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewIPACM2s;
        protected System.Windows.Forms.ToolStrip toolStrip2;
        protected System.Windows.Forms.ToolStripButton toolStripButtonCreateAllIPACM2s;
        protected System.Windows.Forms.ToolStripButton toolStripButtonDeleteAllIPACM2s;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxACMType;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton radioButtonUltraACMSE;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton radioButtonUltraACM;
        private System.Windows.Forms.Panel hideNetwork;
        private System.Windows.Forms.Label ultra66_network_config_redirect;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox ipMode;
        private System.Windows.Forms.Label ipModeLbl;
        protected System.Windows.Forms.TabPage tabPageHA;
        protected System.Windows.Forms.GroupBox groupBoxSupportHA;
        private System.Windows.Forms.CheckBox _checkBoxEnableFICAM;

        /// <summary>
        /// This is the class that is binded for this combo box
        ///   </summary>
        private class ComPortProtocolComboBoxItem
        {
            private string _name;
            private IStar3ComProtocol _protocol;

            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }

            public IStar3ComProtocol Protocol
            {
                get { return _protocol; }
                set { _protocol = value; }
            }

            public ComPortProtocolComboBoxItem(string Name, IStar3ComProtocol t)
            {
                _name = Name;
                _protocol = t;
            }

            public override string ToString()
            {
                return _name;
            }


        }

        /// <summary>
        /// This is the class that is binded for this combo box
        ///   </summary>
        private class AcmBoardTypeComboBoxItem {
            private string _name;
            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }
            public iSTARBoardTypes BoardType { get; set; }

            public AcmBoardTypeComboBoxItem(string name, iSTARBoardTypes boardType)
            {
                _name = name;
                BoardType = boardType;
            }

            public override string ToString()
            {
                return _name;
            }
        }

        /// <summary>
        ///     The list of protocols defined on the list
        /// </summary>
        private enum CommPortProtocols
        {
            /// <summary>
            ///     The official RM protocol
            /// </summary>
            RM,

            /// <summary>
            ///     The Schlage wireless on Port 1
            /// </summary>
            SCHLAGE_WIRELESS,

            /// <summary>
            ///     The Aperio on Port 1
            /// </summary>
            APERIO
        }

        #endregion
    }
}
