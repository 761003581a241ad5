/*
 * Edits an IP ACM board by extending the ACM board edit control with its own tabs, grids,
 * validation and an in-place board type conversion. On Load, LoadBoard builds every tab from the
 * shared _board and wires handlers. Then either the upgrade group (for boards still of type IPACM)
 * or the RJ45 option group is shown. Unchecking DisableOfflineMode runs checks against doors and
 * COM board readers and can force it back on. Saving copies the controls into _board and cancels
 * the save through args.CancelArgs.Cancel when the MAC, the IP or the reader mix breaks a rule.
 * The convert button runs a chain of checks, asks for a MAC address, sends a partial server
 * update, re-reads the board to confirm it and writes a journal entry. The loaded and
 * _needsRJ45prompt flags gate the RJ45 warning.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Security.Policy;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
using LanneDex.NextGen.Client.ClientComponents.IStarUltraACMBoard;
using LanneDex.NextGen.Common.LogMessageFormats;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using Infragistics.Win.UltraWinExplorerBar;
using System.Threading;
using LanneDex.CrossFire.Common.Core;
using System.Text.RegularExpressions;
using System.Globalization;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using GridUtil = LanneDex.NextGen.Client.ClientComponents.ClientUtilities.HardwareGridUtilities;
using CCUREInterfaces = LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.VideoObjects;
using LanneDex.CrossFire.Client.Actions;
using GridResources = LanneDex.NextGen.Client.ClientComponents.Properties.Resources;


namespace LanneDex.NextGen.Client.ClientComponents.IStarUltraACMBoardComponent
{
    using ActivateEvent = LanneDex.CrossFire.Client.Actions.ActivateEvent;
    using Validation = LanneDex.NextGen.Common.SecurityObjects.Validation;
    [CLSCompliant(false)]
    public partial class IStarUltraIPACMBoardEditControl : IStarUltraACMBoardEditControl
    {
        public IStarUltraIPACMBoardEditControl()
        {
            // Arms the one-time RJ45 warning; checkBoxRJ45_CheckedChanged clears it after showing
            // the warning, so each control instance warns at most once.
            _needsRJ45prompt = true;
            InitializeComponent();
        }

        public override string HelpKeyWord => @"Hardware.chm::/iSTAR_Ultra_IP_ACM.htm";

        /// <summary>
        /// Override to bind to our binding sources.
        /// </summary>
        public override IDataServiceObject DataObject
        {
            get { return base.DataObject; }
            set
            {
                // The base setter runs first so the base state is set before the designer's
                // binding source is pointed at the same object.
                base.DataObject = value;
                // Feeds the read-only status boxes and the RJ45 check box, which the designer
                // binds to properties such as ReportedIPAddress, Processor1CommOkStatus and
                // RJ45Enabled.
                iStarUltraIPACMBoardBindingSource.DataSource = value;
            }
        }

        /// <summary>
        /// Override to initialize the different objects when the board edit form loads.
        /// </summary>
        protected override void IStarUltraACMBoardEditControl_Load(object sender, EventArgs e)
        {
            // In the designer, no board is loaded, so any access to _board below would fail.
            if (DesignMode)
            {
                return;
            }

            // LoadBoard sets loaded to true, so RJ45 changes made further down already pass that
            // gate in the warning handler; the BoardType test there keeps IPACM boards from
            // prompting.
            LoadBoard();

            if (_board.BoardType == iSTARBoardTypes.IPACM)
            {
                groupBoxOptions.Text = GridResources.IPACMUpgradeOptions;

                // The upgrade controls appear only for a saved IPACM board whose operator holds
                // the upgrade privilege.
                var visible = UpgradeVisible() && UserHasPrivilegeToUpgrade();

                labelConversionText.Visible = visible;
                buttonConvertToIPACMv2.Visible = visible;

                groupBoxOptions.Visible = visible;
                // The button is usable only while the controller or its cluster is disabled, the
                // same rule UpgradeIPACMBoard_Click enforces with an error message.
                buttonConvertToIPACMv2.Enabled = visible && IsAncestorDisabled();

                // IPACM boards never carry RJ45: it is cleared in the UI and on the object here,
                // and again in Saving.
                checkBoxRJ45.Visible = false;
                checkBoxRJ45.Checked = false;
                ((iStarUltraIPACMBoard)this._board).RJ45Enabled = false;

            }
            else
            {
                // Any other board type gets the RJ45 option group instead, with the conversion
                // text and button hidden.
                groupBoxOptions.Text = GridResources.IPACMRJ45Options;
                labelConversionText.Visible = false;
                buttonConvertToIPACMv2.Visible = false;
                groupBoxOptions.Visible = true;
                checkBoxRJ45.Visible = true;
            }
        }

        /// <summary>
        /// Need to load the board.
        /// </summary>
        protected void LoadBoard()
        {
            // Removes the inherited status tab; the designer adds tabPageIPACMStatus with this
            // board's own status fields.
            tabControlUltraAcm.TabPages.Remove(this.tabPageStatus);
            // Each Initialize call fills one tab from _board, and most of them are overrides
            // defined below.
            SetupMaintenanceMode();
            InitializeGeneralTab();
            InitializeInputsTab();
            InitializeOutputsTab();
            InitializeWiegandTab();
            InitializeStatusTab();
            InitializeRS485Tab();
            InitializeTriggerPage();
            

            textBoxCommunicationStatus.LiveData = true;
            textBoxFirmwareVersion.LiveData = true;
            textBoxPoEInstalled.LiveData = true;
            textBoxReportedIPAddress.LiveData = true;
            textBoxHighLatencyAlarm.LiveData = true;
            groupBoxPrimaryOutputs.Text = GridResources.GroupBoxOutputsLabel;

            // These handlers are attached in code after the tabs are built, so filling the grids
            // and check boxes above does not fire them.
            this.tabControlUltraAcm.SelectedIndexChanged += tabControlUltraAcm_SelectedIndexChanged;
            // Subscribed after InitializeGeneralTab has copied DisableOfflineMode into the check
            // box, so that first assignment does not run the door and reader checks.
            this.checkBoxDisableOfflineMode.CheckedChanged += checkBoxDisableOfflineMode_CheckedChanged;

            AddUnboundToolTips();

            // Subscribed here rather than in the designer, alongside the grid handlers that
            // GridUtil attaches.
            dataGridViewReaders.CellEndEdit += dataGridViewReaders_CellEndEdit;
            // From here on the RJ45 handler may show its warning.
            loaded = true;
        }

        /// <summary>
        /// Only acts when a saved board's offline mode is being enabled (box unchecked). Two checks
        /// can revert the change. Setting Checked back to true re-enters this handler, which hides
        /// and clears labelDoorNeedFixing again. That is why the label is filled only after the
        /// Checked assignment. If both checks hit, the second one's error and label text replace
        /// the first one's.
        /// </summary>
        private void checkBoxDisableOfflineMode_CheckedChanged(object sender, EventArgs e)
        {
            labelDoorNeedFixing.Visible = false;
            labelDoorNeedFixing.Text = string.Empty;

            // New boards skip both checks.
            if (_board.State != ObjectState.New)
            {
                if (checkBoxDisableOfflineMode.Checked == false)
                {
                    //Verify if there are Dual-Section Door using Readers from this board
                    var readerIdsToCheck = new List<int>();

                    // Collects the IDs of readers under COM boards that use the OSDP protocol,
                    // without duplicates.
                    foreach (DataServiceObject serverItem in _board.Container)
                    {
                        var board = serverItem as iStarComBoard;
                        if (null != board)
                        {
                            if (board.Protocol == iStarComBoardProtocol.Osdp)
                            {
                                foreach (DataServiceObject childItem in board.Container)
                                {
                                    var childReader = childItem as iStarReader;
                                    if (null != childReader && readerIdsToCheck.Contains(childReader.ObjectID) == false)
                                    {
                                        readerIdsToCheck.Add(childReader.ObjectID);
                                    }
                                }
                            }
                            // Each COM board is disposed after its readers have been read.
                            board.Dispose();
                        }
                    }

                    if (readerIdsToCheck.Count > 0)
                    {
                        var whereClause = String.Empty;
                        var whereClauseConstraints = new object[] { };
                        // Builds one pair of placeholders for each reader ID. For example, IDs 7,
                        // 8 and 9 give "ControllerID = ? and (SecondaryInReaderID = ? or
                        // SecondaryOutReaderID = ? or … )" with three pairs, and constraints
                        // [ControllerID, 7, 7, 8, 8, 9, 9]. Cases 1 and 2 spell out the same shape
                        // that the default branch builds.
                        switch (readerIdsToCheck.Count)
                        {
                            case 1:
                                whereClause = "ControllerID = ? and (SecondaryInReaderID = ? or SecondaryOutReaderID = ?)";
                                whereClauseConstraints = new object[] { _board.ControllerID, readerIdsToCheck[0], readerIdsToCheck[0] };
                                break;
                            case 2:
                                whereClause = "ControllerID = ? and (SecondaryInReaderID = ? or SecondaryOutReaderID = ? or SecondaryInReaderID = ? or SecondaryOutReaderID = ?)";
                                whereClauseConstraints = new object[] { _board.ControllerID, readerIdsToCheck[0], readerIdsToCheck[0], readerIdsToCheck[1], readerIdsToCheck[1] };
                                break;
                            default:
                                whereClause = "ControllerID = ? and (" + string.Join(" or ", readerIdsToCheck.Select(id => "SecondaryInReaderID = ? or SecondaryOutReaderID = ?")) + ")";
                                whereClauseConstraints = new object[] { _board.ControllerID }.Concat(readerIdsToCheck.SelectMany(id => new object[] { id, id })).ToArray();
                                break;
                        }

                        // Any door on this controller that uses one of these readers as its
                        // secondary in or out reader blocks the change.
                        using (var theDoors = ClientServerConnection.Instance.FindCollection(typeof(Door), whereClause, whereClauseConstraints, null) as IDataServiceCollection)
                        {
                            if (theDoors != null && theDoors.Count > 0)
                            {
                                var names = string.Empty;
                                foreach (Door serverDoor in theDoors)
                                {
                                    // Door names are joined with a trailing space after each name,
                                    // for the error text and the label.
                                    names = string.Concat(names, serverDoor.Name, " ");
                                }

                                // Reverts both the object and the box, so Saving later copies true
                                // back from the check box.
                                _board.DisableOfflineMode = true;
                                checkBoxDisableOfflineMode.Checked = true;
                                this.checkBoxDisableOfflineMode.FormErrorProvider.SetError(checkBoxDisableOfflineMode, string.Format(GridResources.CannotChangeDisableOfflineModeDoorsUsingReaders, names));
                                labelDoorNeedFixing.Visible = true;
                                labelDoorNeedFixing.Text = GridResources.CannotChangeDisableOfflineModeDoorsUsingReaders;
                                labelDoorNeedFixing.Text += System.Environment.NewLine + names;
                            }
                        }
                    }

                    //Verify if there are online mode Readers on the associated COM boards
                    var visibleComBoards = _board.Container.Where(x => x is iStarComBoard).Cast<iStarComBoard>();
                    // The second check counts readers of type RS485EthernetReader or Osdp on every
                    // COM board in the container, whatever that board's protocol is.
                    var doorsWithOnlineREaders = 0;
                    var doorsWithOnlineReadersNames = string.Empty;

                    //Check each com board
                    foreach (var comBoard in visibleComBoards)
                    {
                        var visibleReaders = comBoard.Container.Where(x => x is iStarReader).Cast<iStarReader>();

                        foreach (var reader in visibleReaders)
                        {
                            if (reader.ReaderType == ReaderTypes.RS485EthernetReader || reader.ReaderType == ReaderTypes.Osdp)
                            {
                                doorsWithOnlineREaders++;
                                doorsWithOnlineReadersNames += reader.Name + " ";
                            }
                        }
                    }

                    if (doorsWithOnlineREaders > 0)
                    {
                        // Same revert as the door check, listing the reader names instead.
                        _board.DisableOfflineMode = true;
                        checkBoxDisableOfflineMode.Checked = true;
                        this.checkBoxDisableOfflineMode.FormErrorProvider.SetError(checkBoxDisableOfflineMode, string.Format(GridResources.CannotChangeDisableOfflineModeDoorsUsingOnlineModeReaders, doorsWithOnlineReadersNames));
                        labelDoorNeedFixing.Visible = true;
                        labelDoorNeedFixing.Text = GridResources.CannotChangeDisableOfflineModeDoorsUsingOnlineModeReaders;
                        labelDoorNeedFixing.Text += System.Environment.NewLine + doorsWithOnlineReadersNames;
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes the toolbar buttons for the grid on the newly selected tab; the readers tab
        /// also recomputes which reader rows may be chosen.
        /// </summary>
        protected override void tabControlUltraAcm_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControlUltraAcm.SelectedTab == tabPageWiegand)
            {
                GridUtil.InitializeToolbarButtons(toolStripButtonAllReaders, toolStripButtonDeleteReaders, dataGridViewReaders);
                UpdateEligibleReaders();
            }
            else if (tabControlUltraAcm.SelectedTab == tabPageInputs)
            {
                GridUtil.InitializeToolbarButtons(toolStripButtonAllSPInputs, toolStripButtonDeleteSPInputs,
                    dataGridViewSpecialInputs);
                GridUtil.InitializeToolbarButtons(toolStripButtonAllInputs, toolStripButtonDeleteInputs, dataGridViewInputs);
            }
            else if (tabControlUltraAcm.SelectedTab == tabPageOutputs)
            {
                GridUtil.InitializeToolbarButtons(toolStripButtonAllPrimaryOutputs, toolStripButtonDeletePrimaryOutputs,
                    dataGridViewPrimaryOutputs);
            }
            else if (tabControlUltraAcm.SelectedTab == tabPageRS485)
            {
                GridUtil.InitializeToolbarButtons(toolStripButtonAllRS485, toolStripButtonDeleteRS485, dataGridViewRS485);
            }
            else if (tabControlUltraAcm.SelectedTab == tabPageStatus)
            {
                // tabPageStatus is removed from the tab control in LoadBoard.
                CheckStatusTabValues();
            }
        }

        /// <summary>
        /// Hides the ACM number, board type, IP address and DHCP controls, and copies the DHCP,
        /// offline mode and MAC values from _board.
        /// </summary>
        private void InitializeGeneralTab()
        {
            labelAcmNumber.Visible = false;
            textBoxBoardType.Visible = false;
            labelBoardType.Visible = false;

            checkBoxUseDHCP.Checked = _board.UseDHCP;
            checkBoxDisableOfflineMode.Checked = _board.DisableOfflineMode;

            if (this._board.UseDHCP)
            {
                checkBoxDisableOfflineMode.Enabled = true;
            }
            else
            {
                checkBoxDisableOfflineMode.Enabled = true;
            }

            labelIPAddress.Visible = false;
            textBoxIPAddress.Visible = false;
            checkBoxUseDHCP.Visible = false;

            textBoxMACAddress.Text = _board.MACAddress;

            // Once the board is saved and its controller's Enabled property is true, the MAC
            // cannot be edited here; Saving then requires a 12-character MAC. The Enabled property
            // is unboxed with a cast, so it must hold a bool.
            if ((_board.State != ObjectState.New) && ((bool)_board.Controller.Property["Enabled"] == true))
            {
                textBoxMACAddress.Enabled = false;
            }
        }

        protected override void InitializeRS485Tab()
        {

            // These run alongside the default click handler that InitializeHardwareGrid registers.
            dataGridViewRS485.CurrentCellDirtyStateChanged += dataGridViewRS485_CurrentCellDirtyStateChanged;
            dataGridViewRS485.CellContentClick += dataGridViewRS485_CellContentClick;
            GridUtil.InitializeHardwareGrid(dataGridViewRS485, typeof(iStarComBoard), 2, true,
                 GridUtil.DataGridView_RowsAdded, GridUtil.DataGridView_CellContentClick);

            GridUtil.InitializeHardwareGridColumns(dataGridViewRS485, 1, false);

        }

        /// <summary>
        /// When the clicked cell is in the edit-button column, sets the COM board on that row to
        /// offer four protocols: Wiegand, AssureID, Osdp and Mercury554kbps. A row without a tag
        /// leaves nothing to set.
        /// </summary>
        protected override void dataGridViewRS485_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (((CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView)sender).DisplayColumns[((CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView)sender).CurrentCell.ColumnIndex].GridColumnType == SelectionColumnGridColType.EditButton)
            {
                iStarComBoard iStarComBoard = (iStarComBoard)((CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView)sender).CurrentRow?.Tag;
                if (iStarComBoard != null)
                {
                    iStarComBoard.AvailableProtocols = new iStarComBoardProtocol[] { iStarComBoardProtocol.Wiegand, iStarComBoardProtocol.AssureID, iStarComBoardProtocol.Osdp, iStarComBoardProtocol.Mercury554kbps };
                }
            }
        }

        protected override void InitializeOutputsTab()
        {
            GridUtil.InitializeHardwareGrid(dataGridViewPrimaryOutputs, typeof(Output), 2, true,
                GridUtil.DataGridView_RowsAdded, GridUtil.DataGridView_CellContentClick);
            GridUtil.InitializeHardwareGridColumns(dataGridViewPrimaryOutputs, 1, true);
            // IP ACM boards use only the primary outputs grid.
            groupBoxSecondaryOutputs.Hide();
        }

        /// <summary>
        /// Names each special input by its row index. For example, row 2 gets PortPowerStatusIPACM1
        /// in column 1, and column 3 gets IStarNamedChildNameFormat filled with that name and the
        /// board's name. Rows past index 5 get an empty name.
        /// </summary>
        protected override void DataGridViewUltraACMSpecialInputs_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView grid = (CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView)sender;
            var namedChild = string.Empty;

            switch (e.RowIndex)
            {
                case 0:
                    namedChild = GridResources.Tamper;
                    break;
                case 1:
                    namedChild = GridResources.CommFail;
                    break;
                case 2:
                    namedChild = GridResources.PortPowerStatusIPACM1;
                    break;
                case 3:
                    namedChild = GridResources.PortPowerStatusIPACM2;
                    break;
                case 4:
                    namedChild = GridResources.LockPowerStatusIPACM1;
                    break;
                case 5:
                    namedChild = GridResources.LockPowerStatusIPACM2;
                    break;
            }

            grid[1, e.RowIndex].Value = namedChild;
            grid[3, e.RowIndex].Value = string.Format(CultureInfo.InvariantCulture, GridResources.IStarNamedChildNameFormat, namedChild, _board.Name);
        }

        protected override void InitializeSpecialInputsGrid()
        {
            // Uses the row-added handler above instead of the generic one, so the special inputs
            // get fixed names.
            GridUtil.InitializeHardwareGrid(dataGridViewSpecialInputs, typeof(iStarInput), 6, true, DataGridViewUltraACMSpecialInputs_RowsAdded, GridUtil.DataGridView_CellContentClick);

            // Columns must exist before AddSpecialInputValues reads DisplayColumns[1].
            AddSpecialInputColumns();
            AddSpecialInputValues();
        }

        protected override void InitializeGeneralInputsGrid()
        {
            GridUtil.InitializeHardwareGrid(dataGridViewInputs, typeof(iStarInput), 4, true,
                GridUtil.DataGridView_RowsAdded, GridUtil.DataGridView_CellContentClick);
            GridUtil.InitializeHardwareGridColumns(dataGridViewInputs, 1, true);
        }

        /// <summary>
        /// Pairs each special input name with a fixed numeric value in column 1's list, in the same
        /// order as the rows are named in DataGridViewUltraACMSpecialInputs_RowsAdded.
        /// </summary>
        protected override void AddSpecialInputValues()
        {

            var columnNameValueColumn = dataGridViewSpecialInputs.DisplayColumns[1];
            columnNameValueColumn.GridValues.Add(new GridValue(GridResources.Tamper, -1));
            columnNameValueColumn.GridValues.Add(new GridValue(GridResources.CommFail, -4));
            columnNameValueColumn.GridValues.Add(new GridValue(GridResources.PortPowerStatusIPACM1, -40));
            columnNameValueColumn.GridValues.Add(new GridValue(GridResources.PortPowerStatusIPACM2, -41));
            columnNameValueColumn.GridValues.Add(new GridValue(GridResources.LockPowerStatusIPACM1, -42));
            columnNameValueColumn.GridValues.Add(new GridValue(GridResources.LockPowerStatusIPACM2, -43));
        }

        protected override void InitializeInputsTab()
        {
            InitializeSpecialInputsGrid();
            InitializeGeneralInputsGrid();
        }

        protected override void InitializeWiegandTab()
        {
            GridUtil.InitializeHardwareGrid(dataGridViewReaders, typeof(iStarReader), 2, true,
                GridUtil.DataGridView_RowsAdded, GridUtil.DataGridView_CellContentClick);
            GridUtil.InitializeHardwareGridColumns(dataGridViewReaders, 1, true);
        }

        /// <summary>
        /// Empty because the inherited status tab is removed in LoadBoard.
        /// </summary>
        protected override void InitializeStatusTab()
        {
        }

        private void checkBoxRJ45_CheckedChanged(object sender, EventArgs e)
        {
            // Warns only after load, only for boards not of type IPACM, only when RJ45 is being
            // turned off, and only the first time.
            if (loaded && _board.BoardType != iSTARBoardTypes.IPACM && !checkBoxRJ45.Checked && _needsRJ45prompt)
            {
                MessageBox.Show(GridResources.RJ45Warning, GridResources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                _needsRJ45prompt = false;
            }
        }

        #region ISpecialComponent Implementation

        /// <summary>
        /// Intentionally empty overrides of the component callbacks; only Saving does work.
        /// </summary>
        public override void Canceled(object sender, EventArgs args)
        {
        }

        public override void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        /// <summary>
        /// Clears old errors, copies the controls into _board, then validates. Each failure sets an
        /// error, switches to the General tab and sets Cancel. MAC failures return at once. The IP
        /// and reader checks keep running, so several errors can be shown together.
        /// </summary>
        public override void Saving(object sender, SaveObjectEventArgs args)
        {
            // Clear Errors
            textBoxMACAddress.FormErrorProvider.SetError(textBoxMACAddress, null);
            textBoxIPAddress.FormErrorProvider.SetError(textBoxIPAddress, null);
            checkBoxDisableOfflineMode.FormErrorProvider.SetError(checkBoxDisableOfflineMode, null);

            _board.MaintenanceMode = maintenanceModeCheckBox.Checked;

            _board.UseDHCP = checkBoxUseDHCP.Checked;
            _board.DisableOfflineMode = checkBoxDisableOfflineMode.Checked;

            if (!String.IsNullOrEmpty(textBoxPoEInstalled.Text))
            {
                // Convert.ToBoolean accepts only "True" or "False" in any letter case, and throws
                // a FormatException for other text; empty text leaves PoEInstalled unchanged.
                _board.PoEInstalled = System.Convert.ToBoolean(textBoxPoEInstalled.Text, CultureInfo.InvariantCulture);
            }

            if (checkBoxUseDHCP.Checked)
            {
                // With DHCP on, the stored IP is cleared so no static address remains.
                _board.IPAddress = string.Empty;
            }
            else
            {
                _board.IPAddress = textBoxIPAddress.Text;
            }

            // With the controller disabled, an empty MAC is allowed but any text must be exactly
            // 12 characters; with it enabled, the MAC is required. Only the length is checked
            // here; "ABC" fails with 3 characters.
            if ((bool)_board.Controller.Property["Enabled"] == false)
            {
                if (!string.IsNullOrEmpty(textBoxMACAddress.Text) && (textBoxMACAddress.Text.Length != 12))
                {
                    this.textBoxMACAddress.FormErrorProvider.SetError(this.textBoxMACAddress, GridResources.InvalidMACAddressUltraIPACMBoard);
                    this.tabControlUltraAcm.SelectedTab = this.tabPageGeneral;

                    args.CancelArgs.Cancel = true;
                    return;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(this.textBoxMACAddress.Text) || (this.textBoxMACAddress.Text.Length != 12))
                {
                    this.textBoxMACAddress.FormErrorProvider.SetError(this.textBoxMACAddress, GridResources.InvalidMACAddressUltraIPACMBoard);
                    this.tabControlUltraAcm.SelectedTab = this.tabPageGeneral;

                    args.CancelArgs.Cancel = true;
                    return;
                }
            }

            // Assigned only after the MAC checks have passed.
            _board.MACAddress = textBoxMACAddress.Text;

            //Validate if the IP Address and Use DHCP are valid
            if (!_board.UseDHCP && _board.IPAddress.Length == 0)
            {
                // With DHCP off, an empty IP is rejected before the duplicate lookup runs.
                this.textBoxIPAddress.FormErrorProvider.SetError(this.textBoxIPAddress, GridResources.BothUseDHCPIPAddressNotSet);
                this.tabControlUltraAcm.SelectedTab = this.tabPageGeneral;

                args.CancelArgs.Cancel = true;
            }
            else if (!_board.UseDHCP && DuplicateIPAddress(_board.IPAddress))
            {
                // DuplicateIPAddress checks sibling boards in memory and then the database.
                this.textBoxIPAddress.FormErrorProvider.SetError(this.textBoxIPAddress, GridResources.DuplicateIPAddressUltraIPACMBoard);
                this.tabControlUltraAcm.SelectedTab = this.tabPageGeneral;

                args.CancelArgs.Cancel = true;
            }

            // The reader-mix rules apply only while offline mode is enabled, that is, while
            // DisableOfflineMode is false.
            if (_board.DisableOfflineMode == false)
            {
                //validate if the reader table configuration is allowed
                var readers = _board.Container.Where(x => x is iStarReader).Cast<iStarReader>();

                // Counts the Behind and EntryExit readers on the board itself that are not marked
                // for deletion.
                var readerCount = 0;
                foreach (var reader in readers)
                {
                    if (!reader.MarkForDeletion && (reader.ReaderType == ReaderTypes.Behind || reader.ReaderType == ReaderTypes.EntryExit))
                    {
                        readerCount++;
                    }
                }

                //Check the readers on the COM boards
                var visibleComBoards = _board.Container.Where(x => x is iStarComBoard).Cast<iStarComBoard>();
                var comBoardReaderCount = 0;
                foreach (var comBoard in visibleComBoards)
                {
                    var visibleReaders = comBoard.Container.Where(x => x is iStarReader).Cast<iStarReader>();
                    foreach (var reader in visibleReaders)
                    {
                        // Any RS485EthernetReader, Osdp or Behind reader on a COM board cancels
                        // the save outright.
                        if (reader.ReaderType == ReaderTypes.RS485EthernetReader || reader.ReaderType == ReaderTypes.Osdp || reader.ReaderType == ReaderTypes.Behind)
                        {
                            this.checkBoxDisableOfflineMode.FormErrorProvider.SetError(checkBoxDisableOfflineMode, GridResources.BLESmartReadersNotAllowedOfflineModeIPACM);
                            this.tabControlUltraAcm.SelectedTab = this.tabPageGeneral;

                            args.CancelArgs.Cancel = true;
                        }
                        else if (reader.ReaderType == ReaderTypes.Asure_ID && !reader.MarkForDeletion)
                        {
                            // Counts the Asure_ID readers on COM boards that are not marked for
                            // deletion.
                            comBoardReaderCount++;
                        }
                    }
                }

                // Mixing is rejected: for example, one EntryExit reader on the board plus one
                // Asure_ID reader on a COM board cancels the save.
                if (readerCount > 0 && comBoardReaderCount > 0)
                {
                    this.checkBoxDisableOfflineMode.FormErrorProvider.SetError(this.checkBoxDisableOfflineMode, GridResources.WiegandandOSDPReadersNotAllowedOfflineModeIPACM);
                    this.tabControlUltraAcm.SelectedTab = this.tabPageGeneral;

                    args.CancelArgs.Cancel = true;
                }
            }

            // Cleanup the RJ45 flag for IPACM boards
            if (_board.BoardType == iSTARBoardTypes.IPACM)
            {
                // Runs even when an earlier check has set Cancel, so an IPACM board always leaves
                // Saving with RJ45 off.
                checkBoxRJ45.Checked = false;
                ((iStarUltraIPACMBoard)_board).RJ45Enabled = false;
            }
        }

        #endregion

        #region Validation Methods

        /// <summary>
        /// Validates the given MAC address is in proper format.
        /// </summary>
        /// <param name="macAddress">The MAC address.</param>
        /// <returns>True if the MAC address is valid, false if not</returns>
        private bool IsValidMACAddress(string macAddress)
        {
            // Accepts exactly 12 hex digits in either case, with no separators; only the MAC input
            // dialog uses this check.
            Regex regex = new Regex("^[a-fA-F0-9]{12}$");
            return regex.IsMatch(macAddress);
        }

        /// <summary>
        /// Determines whether a MAC address is a duplicate.
        /// </summary>
        /// <param name="macAddress">The MAC address.</param>
        /// <returns>True if the MAC address is a duplicate, false if not.</returns>
        private bool IsDuplicateMACAddress(string macAddress)
        {
            // Looks first at sibling IP ACM boards in memory, leaving out this board and any
            // marked for deletion.
            var result = _board.Parent.Container
                .OfType<iStarUltraIPACMBoard>()
                .Where(b => !b.MarkForDeletion && !ReferenceEquals(b, _board))
                .Any(b => b.MACAddress == macAddress);

            // if not found locally, search the database
            if (!result)
            {
                // Then asks the database for a board of this class with the same MAC, using
                // NoCaching so that cached collections are not used.
                var boards = CCUREInterfaces.ClientServerConnection.Instance.FindCollection(typeof(iStarBoard),
                    "ClassType = ? AND MACAddress = ?",
                    new object[] { typeof(iStarUltraIPACMBoard).FullName, macAddress },
                    null,
                    CollectionOptions.NoCaching) as IDataServiceCollection;

                if ((boards != null) && (boards.Count > 0))
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Checks for a duplicate IP address
        /// </summary>
        /// <param name="IPAddressString"></param>
        /// <returns>True if IP Address is a duplicate, otherwise false.</returns>
        private bool DuplicateIPAddress(string IPAddressString)
        {
            // Check for in-memory duplicate
            foreach (DataServiceObject serverItem in _board.Parent.Container)
            {
                // Sibling boards in memory are compared first, which also catches other unsaved
                // edits in the same container.
                iStarUltraIPACMBoard serverBoard = serverItem as iStarUltraIPACMBoard;
                if (null != serverBoard && !serverBoard.MarkForDeletion && !ReferenceEquals(serverBoard, _board))
                {
                    if (String.Compare(serverBoard.IPAddress, IPAddressString) == 0)
                    {
                        return true;
                    }
                }
            }

            bool result = false;
            // A saved board passes its own ObjectID to VerifyIPAddressUnique, while a new board
            // passes 0.
            if (_board.ObjectID > 0)
            {
                //  On an update, verify the IP Address against all other boards.
                if (!Validation.VerifyIPAddressUnique(IPAddressString, _board.ObjectID))
                    result = true;
            }
            else
            {
                //  On an Insert of a new record,
                //  verify that the IP Address does not already exists.
                if (!Validation.VerifyIPAddressUnique(IPAddressString, 0))
                    result = true;
            }

            return result;
        }

        #endregion

        #region Trigger tab

        private void InitializeTriggerPage()
        {
            // Builds the trigger action control inside groupBoxTrigger, limited to the listed
            // action filters, with property value columns on and reset off.
            _triggerActionControl = new ActionControl();
            _triggerActionControl.Dock = DockStyle.Fill;

            _triggerActionControl.ActionFilterType =
                ActionFilterTypes.VisibleActions | ActionFilterTypes.OffLineActions |
                ActionFilterTypes.InternalActions | ActionFilterTypes.NonDeletedActions | ActionFilterTypes.Host;

            _triggerActionControl.EnablePropertyValueColumns = true;
            _triggerActionControl.Resettable = false;

            groupBoxTrigger.Controls.Add(_triggerActionControl);

            _triggerPropertyList = new List<string>();
            // IPACMLatencyAlarm is offered as a trigger property only when this board type is
            // supported in the current version; otherwise the list stays empty.
            if (DataUtilities.IsSupportedInVersion(typeof(iStarUltraIPACMBoard)))
            {

                _triggerPropertyList.Add("IPACMLatencyAlarm");
            }

            _triggerActionControl.ValidProperties = _triggerPropertyList;

            // Note: For TriggerPage we do NOT restrict the objects given in the HighLevel triggers list box.
            // We want to allow the user to create a trigger for an action without already an object
            // exist of that type, so that the object can be created at a later time.
            string whereClause = @"Template = 0 AND (ControllerID = 0 OR ControllerID IS NULL)";

            // Only ActivateEvent actions are constrained, to non-template objects with no
            // controller, using the where clause above.
            _triggerActionControl.AddActionConstraint(typeof(ActivateEvent), true, whereClause, new object[] { }, false);
        }

        #endregion

        /// <summary>
        /// Tooltips for controls whose tooltips are not set in the designer.
        /// </summary>
        private void AddUnboundToolTips()
        {
            IStarUltraIPACMBoardToolTip.SetToolTip(maintenanceModeCheckBox, GridResources.IStarUltraIPACMMaintenanceModeToolTipText);
            IStarUltraIPACMBoardToolTip.SetToolTip(checkBoxDisableOfflineMode, GridResources.CheckBoxDisableOfflineModeToolTipText);
            IStarUltraIPACMBoardToolTip.SetToolTip(textBoxPoEInstalled, GridResources.CheckBoxPoEBoardInstalledToolTipText);
        }

        /// <summary>
        /// Makes all of the rows in the grid eligible.  Sets the ineligible column's
        /// value to false.
        /// </summary>
        protected override void UpdateEligibleReaders()
        {
            // Resets every row to eligible first, so the limits below are applied from scratch
            // each time the readers tab is shown.
            GridUtil.MakeAllGridRowsEligible(dataGridViewReaders);

            // Check if this board has 4 readers.  If so, we're done.
            if (Validation.ReadersMaxedOutOniStar(_board)
                || Validation.TotalReadersOnModifiedObject(_board, null) >= 4
                || Validation.TotalReadersOnModifiedObject(_board, new List<ReaderTypes>{ReaderTypes.Behind,ReaderTypes.Asure_ID,ReaderTypes.EntryExit,ReaderTypes.Osdp}) >= 2)
            {
                // Mark all unmarked readers as ineligible.
                GridUtil.MakeAllUnusedGridRowsIneligible(dataGridViewReaders);
            }
        }

        /// <summary>
        /// DHCP on locks the IP box; DHCP off unlocks it and empties it, so a static address must
        /// be typed in again.
        /// </summary>
        private void checkBoxUseDHCP_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxUseDHCP.Checked)
            {
                textBoxIPAddress.Enabled = false;
            }
            else
            {
                textBoxIPAddress.Enabled = true;
                var ipAddress = textBoxIPAddress.Text;
                ipAddress = string.Empty;
                textBoxIPAddress.Text = ipAddress;
            }
        }

        /// <summary>
        /// Checks run in a fixed order: upgrade still possible, user confirms, privilege,
        /// controller or cluster disabled. Only then does the wait cursor go on, with the finally
        /// block always turning it off. On success the parent form closes with DialogResult.OK.
        /// </summary>
        private void UpgradeIPACMBoard_Click(object sender, EventArgs e)
        {
            if (!UpgradeVisible())
                return;

            if (DialogResult.No == MessageBox.Show(GridResources.IPACMConversionPrompt, GridResources.Confirm, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return;

            if (!UserHasPrivilegeToUpgrade())
            {
                MessageBox.Show(GridResources.UserDoesNotHavePermission, GridResources.UnableToProceed, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (!IsAncestorDisabled())
            {
                MessageBox.Show(GridResources.IPACMConversionAncestorMustBeDisabled, GridResources.UnableToProceed, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (null != ParentForm)
            {
                ParentForm.UseWaitCursor = true;
            }

            try
            {
                using (var macDialog = GetMACAddressInputDialog())
                {
                    if (DialogResult.OK == macDialog.ShowDialog())
                    {
                        // The dialog's Text holds the MAC that passed the dialog's validation.
                        var upgradeResult = UpgradeIPACMBoard(iSTARBoardTypes.IPACMV2, macDialog.Text);

                        // A null result means DataObject is not an iStarBoard or already has the
                        // target type, so no update was sent.
                        if (null != upgradeResult)
                        {
                            if (null != upgradeResult.Fault || null != upgradeResult.Exception)
                            {
                                // When only Exception is set, the generic ServerException text
                                // stands in for the fault message.
                                MessageBox.Show(string.Format(CultureInfo.CurrentUICulture, GridResources.IPACMConversionFailed, upgradeResult?.Fault?.Message ?? GridResources.ServerException),
                                    GridResources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                MessageBox.Show(GridResources.IPACMConversionSuccess, GridResources.Success, MessageBoxButtons.OK, MessageBoxIcon.Information);

                                if (ParentForm != null)
                                {
                                    this.ParentForm.DialogResult = DialogResult.OK;
                                    this.ParentForm.Close();
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show(string.Format(CultureInfo.CurrentUICulture, GridResources.IPACMConversionFailed,GridResources.IPACMConversionFailedUnableToCreateBoard),
                                            GridResources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show(string.Format(CultureInfo.CurrentUICulture, GridResources.IPACMConversionFailed, GridResources.ServerException),
                    GridResources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (null != this.ParentForm)
                {
                    this.ParentForm.UseWaitCursor = false;
                }
            }
        }

        private InputDialog GetMACAddressInputDialog()
        {
            // The caller owns and disposes the dialog. Input is capped at 12 characters and starts
            // from a fixed prefilled text.
            var macDialog = new InputDialog
            {
                CaptionText = GridResources.IPACMConversionEnterMACAddress,
                DialogHeadingText = GridResources.IPACMConversionMACAddress,
                ParentForm = (FormTemplate)this.ParentForm,
                Text = "0050F9",
                MaxTextLength = 12,
            };

            // The format check runs first, and the duplicate lookup, which may query the database,
            // runs only for a well-formed MAC.
            macDialog.Validate += (sender, e) =>
            {
                e.Cancel = !IsValidMACAddress(e.ValidationText);
                if (e.Cancel)
                {
                    e.ErrorMessage = GridResources.InvalidMACAddressUltraIPACMBoard;
                    return;
                }

                e.Cancel = IsDuplicateMACAddress(e.ValidationText);
                if (e.Cancel)
                {
                    e.ErrorMessage = GridResources.DuplicateMACAddressUltraIPACMBoard;
                }
            };

            return macDialog;
        }

        private CrossFire.Common.Core.ServerResult UpgradeIPACMBoard(iSTARBoardTypes boardType, string macAddress)
        {
            CrossFire.Common.Core.ServerResult result = null;

            // Changes the local object and the MAC box before the server call, so they keep the
            // new values even if the update fails.
            if (this.DataObject is iStarBoard board && board.BoardType != boardType)
            {
                board.BoardType = boardType;
                board.MACAddress = macAddress;
                textBoxMACAddress.Text = macAddress;

                // Sends a partial update of three properties and turns RJ45Enabled on together
                // with the new type and MAC.
                result = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.UpdateObject(
                        board.ObjectKey,
                        new[] { "BoardType", "MACAddress", "RJ45Enabled" },
                        new object[] { (int)boardType, macAddress, true });

                if (null != result)
                {
                    if (null == result.Fault && null == result.Exception)
                    {
                        // In addition to ServerResult, validate update via a re-Find
                        using (var validate = ClientServerConnection.Instance.FindObject(board.ObjectKey, false) as iStarBoard)
                        {
                            // Success is journaled only when the re-read board has both the new
                            // type and the new MAC; the RJ45 box is then checked to match the
                            // server.
                            if (null != validate && validate.BoardType == board.BoardType && validate.MACAddress == board.MACAddress)
                            {
                                WriteJournalMessage(board, GridResources.IPACMConversionSucceeded, JournalLogMessageTypes.ConfigurationMessage);
                                checkBoxRJ45.Checked = true;
                            }
                            else
                            {
                                WriteJournalMessage(board, GridResources.IPACMConversionUnableToValidateUpdate, JournalLogMessageTypes.ConfigurationMessage);
                            }
                        }
                    }
                    else
                    {
                        // A fault or exception is journaled using the fault message, or the
                        // ServerException text when there is none.
                        WriteJournalMessage(board, string.Format(CultureInfo.CurrentUICulture, GridResources.IPACMConversionFailed, result.Fault?.Message ?? GridResources.ServerException), JournalLogMessageTypes.ConfigurationMessage);
                    }
                }
            }


            return result;
        }

        private bool UserHasPrivilegeToUpgrade()
        {
            // Looks up the client component for this board's type; the privilege is checked for
            // that component's type name together with the UpgradeBoardExecutor name and the board
            // key.
            var cc = ClientComponentsManager.GetComponent(_board.GetType());
            return ClientComponentsManager.TheCurrentOperator
                .CanDo(cc.GetType().ToString(), typeof(UpgradeBoardExecutor).FullName, _board.ObjectKey);
        }

        private bool UpgradeVisible()
        {
            // True only for a saved IPACM board: it needs an ObjectKey and an ObjectID other than
            // int.MinValue. After a conversion the type is no longer IPACM, so this turns false.
            return _board != null &&
                _board.ObjectKey != null &&
                _board.ObjectID != int.MinValue &&
                _board.BoardType == iSTARBoardTypes.IPACM;
        }

        private bool IsAncestorDisabled()
        {
            // Only an iStarController whose parent is an ICluster is checked; any other shape
            // returns false, which keeps the convert button disabled.
            if (_board.Controller is iStarController iStarController 
                && iStarController.Parent is ICluster cluster)
            {
                return !iStarController.Enabled || !cluster.Enabled;
            }
            return false;
        }

        private static void WriteJournalMessage(iStarBoard board, string message, JournalLogMessageTypes messageType = JournalLogMessageTypes.ConfigurationMessage)
        {
            // Nothing is written if CreateObject does not return an IJournalLog.
            if (ClientServerConnection.Instance.CreateObject(typeof(JournalLog)) is IJournalLog journalLog)
            {
                journalLog.AppName = System.Threading.Thread.CurrentThread.Name;
                journalLog.MessageType = messageType.ToString();
                journalLog.MessageTypeId = (int)messageType;
                journalLog.MessageUTC = DateTime.UtcNow;
                journalLog.MessageDateTime = DateTime.Now;
                // The current operator is recorded as the primary object and the board as the
                // secondary object of the entry.
                journalLog.PrimaryObjectName = Operator.GetCurrentOperator().Name;
                journalLog.PrimaryObjectKey = Operator.GetCurrentOperator().ObjectKey;
                journalLog.SecondaryObjectName = board.Name;
                journalLog.SecondaryObjectKey = board.ObjectKey;
                journalLog.Culture = CultureInfo.CurrentCulture;
                journalLog.AddMessageItem(JournalXmlTagLogMessage.msgXmlTag.ToString(), message);

                var args = new ObjectCreatedEventArgs(typeof(JournalLog), Guid.NewGuid(), string.Empty);
                // The entry is delivered through the client interface engine's Notify request with
                // a fresh creation event; the local object is disposed afterwards.
                ClientServerConnection.Instance.ServiceRequest(
                  typeof(CrossFire.Common.ClientInterfaceLayer.IClientInterfaceEngine).FullName, 
                  "Notify", 
                  new object[] { journalLog, args, true });

                journalLog.Dispose();
            }
        }
    }
}
