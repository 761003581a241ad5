/*
 * Builds the tabbed pages of an edit dialog for controllers of type ES1000 (eX) and X300 (EDGE),
 * laying out grids, group boxes and labels according to _controller.ControllerType. The COM tab
 * Enter handlers set up their page only on the first visit, using the _initCOMnPage flags, and
 * then run DataGridViewPage_Enter. InitCOM1Page, InitCOM2Page and InitCOM3Page each pass their own
 * controls and com board to InitCOMPage, which stacks the input, output and reader grids
 * vertically. A group box's height is its grid height plus its toolstrip height plus 25, and the
 * next box starts 6 pixels below it. InitCOMPage also wires CellEndEdit and ToolStripButton_Click.
 * Together they enable the protocol combo box on the selected tab only while no object in the
 * board's container has pending changes.
 */
using System;
using System.Windows.Forms;
using System.ServiceModel;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Xml.Serialization;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Resources.Tools;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ResourceUtility;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using DataGridView = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;

using GroupBox = System.Windows.Forms.GroupBox;
using ComboBox = System.Windows.Forms.ComboBox;
namespace LanneDex.NextGen.Client.ClientComponents.IStarController
{
    public partial class iSTAReXEdgeEditControl : iSTAREditControlBase        
    {
        /// <summary>
        /// Sets up COM1 only on the first entry into the tab. The flag is set after InitCOM1Page
        /// returns, so if setup throws, the next entry tries again. DataGridViewPage_Enter then
        /// runs once with a placeholder sender and empty args, straight after the grids are built.
        /// Later entries skip both steps.
        /// </summary>
        private void TabPageCOM1_Enter(object sender, EventArgs e)
        {
            if (_initCOM1Page == false)
            {
                InitCOM1Page();
                _initCOM1Page = true;
                DataGridViewPage_Enter(new Object(), new EventArgs());
            }
        }

        /// <summary>
        /// Same one-time pattern for COM2. _initCOM2Page guards InitCOM2Page, and the page-enter
        /// handling runs once after the build.
        /// </summary>
        private void TabPageCOM2_Enter(object sender, EventArgs e)
        {
            if (_initCOM2Page == false)
            {
                InitCOM2Page();
                _initCOM2Page = true;
                DataGridViewPage_Enter(new Object(), new EventArgs());
            }
        }        
                
        /// <summary>
        /// Same one-time pattern for COM3, guarded by _initCOM3Page.
        /// </summary>
        private void TabPageCOM3_Enter(object sender, EventArgs e)
        {
            if (_initCOM3Page == false)
            {
                InitCOM3Page();
                _initCOM3Page = true;
                DataGridViewPage_Enter(new Object(), new EventArgs());
            }
        }

        /// <summary>
        /// When DHCP is checked, the second IP label and box are disabled and the text is cleared.
        /// Unchecking refills the box from _controller.IPAddress2, so whatever was typed before it
        /// was cleared is not restored.
        /// </summary>
        private void cbUseDHCP2_CheckedChanged(object sender, EventArgs e)
        {
            if (_cbUseDHCP2.Checked)
            {
                _labelIPAddress2.Enabled = false;
                _textIPAddress2.Enabled = false;
                _textIPAddress2.Text = String.Empty;
            }
            else
            {
                _labelIPAddress2.Enabled = true;
                _textIPAddress2.Enabled = true;
                _textIPAddress2.Text = _controller.IPAddress2;
            }            
        }

        /// <summary>
        /// Reacts only to edits in column 2, and ToolStripButton_Click also fakes an edit in that
        /// column. The sender must be a DataGridView whose Tag is an iStarComBoard; InitCOMPage
        /// sets that Tag on every grid it subscribes to this handler.
        /// </summary>
        private void CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 2)
            {
                LanneDex.NextGen.Common.SecurityObjects.iStarComBoard iStarComBoardObj = (sender as DataGridView).Tag as LanneDex.NextGen.Common.SecurityObjects.iStarComBoard;

                // Protocol editing starts allowed and is turned off if any object in the board's
                // Container is Modified, New or MarkedForDeletion. For example, with three boards
                // of which one is New, enableProtocol ends up false. The loop never breaks early,
                // but the result is the same.
                bool enableProtocol = true;
                foreach (IDataServiceObject ds in iStarComBoardObj.Container)
                {
                    if (ds.State == ObjectState.Modified || ds.State == ObjectState.New || ds.State == ObjectState.MarkedForDeletion)
                    {
                        enableProtocol = false;
                    }
                }

                // Looks only at GroupBoxes that are direct children of the currently selected tab,
                // so it assumes that tab holds the edited grid. It sets Enabled on the first
                // ComboBox it finds and returns immediately, leaving any other combo boxes
                // untouched. If no ComboBox is found, nothing changes.
                foreach (Control control in _tabControl.SelectedTab.Controls)
                {
                    if (control is GroupBox)
                    {
                        GroupBox gb = control as GroupBox;
                        foreach (Control ctrl in gb.Controls)
                        {
                            if (ctrl is ComboBox)
                            {
                                (ctrl as ComboBox).Enabled = enableProtocol;
                                return;
                            }
                        }  
                    }                    
                }              
               
            } 
        }

        /// <summary>
        /// Click handler added by InitCOMPage to the create-all and delete-all buttons of the COM
        /// grids. It expects the button's Tag to hold its grid. A null Tag is skipped, while a Tag
        /// of another type makes the cast throw.
        /// </summary>
        private void ToolStripButton_Click(object sender, EventArgs e)
        {
            ToolStripButton button = sender as ToolStripButton;
            if (button != null)
            {
                DataGridView grid = (DataGridView)button.Tag;
                if (grid != null)
                {
                    // Builds a fake cell event for column 2, row 0, so the column check in
                    // CellEndEdit passes and the protocol combo box is re-evaluated after the bulk
                    // change.
                    CellEndEdit(grid, new DataGridViewCellEventArgs(2, 0));
                }
            }
        }          

        private void UpdateGeneralPage()
        {
            // reorder the various sub-panels that appear on the dialog depending on the controller type
            // The top panes are always displayed. The General Options panel is always displayed, but moves up or down the screen
            // depending on whether the extra panels are displayed or not.
            switch (_controller.ControllerType)
            {
                // ES1000 shows the second Ethernet adapter and hides the LED box. Each of the four
                // boxes that follow is placed 6 pixels below the Bottom of the one just moved, so
                // the order of these assignments matters. Controller types matching neither case
                // leave the layout as designed.
                case ControllerTypes.ES1000:            // eX
                    _groupBoxOnboardEthernet1.Text = Properties.Resources.OnboardEthernetAdapter1;
                    _groupBoxSuppressLEDS.Hide();       // Suppress LEDS
                    _groupBoxOnboardEthernet2.Show();   // Second onboard Ethernet adapter

                    // Example: if the second Ethernet box ends at 200, the options box starts at
                    // 206. If the options box is 100 pixels tall, the cluster box then starts at
                    // 312.
                    _groupBoxOptions.Location = new System.Drawing.Point(_groupBoxOnboardEthernet2.Location.X, _groupBoxOnboardEthernet2.Bottom + 6);
                    _groupBoxClusterInfo.Location = new System.Drawing.Point(_groupBoxOptions.Location.X, _groupBoxOptions.Bottom + 6);
                    _groupBoxConditionalAccess.Location = new System.Drawing.Point(_groupBoxClusterInfo.Location.X, _groupBoxClusterInfo.Bottom + 6);
                    _groupBoxFastDownload.Location = new System.Drawing.Point(_groupBoxConditionalAccess.Location.X, _groupBoxConditionalAccess.Bottom + 6);
                    break;
                // X300 stacks the options box under the LED box instead. The fast download box is
                // not repositioned in this branch.
                case ControllerTypes.X300:              // EDGE: no second Ethernet adapter, suppress LEDs
                    _groupBoxOnboardEthernet2.Hide();
                    _groupBoxSuppressLEDS.Show();

                    _groupBoxOptions.Location = new System.Drawing.Point(_groupBoxSuppressLEDS.Location.X, _groupBoxSuppressLEDS.Bottom + 6);
                    _groupBoxClusterInfo.Location = new System.Drawing.Point(_groupBoxOptions.Location.X, _groupBoxOptions.Bottom + 6);
                    _groupBoxConditionalAccess.Location = new System.Drawing.Point(_groupBoxClusterInfo.Location.X, _groupBoxClusterInfo.Bottom + 6);
                    break;
            }
        }

        /// <summary>
        /// Builds two grids. The special-input grid is created with 3 rows and a height of 92, and
        /// X300 later raises this to 7 rows and a height of 180. The general-input grid holds 8
        /// rows on X300 and 16 otherwise. Columns, row setup and read-only checks are all applied
        /// before each grid's Initialized call.
        /// </summary>
        private void InitInputsPage()
        {
            InitializeGrid(_dataGridMainBoardInputs, typeof(LanneDex.NextGen.Common.SecurityObjects.iStarInput), 3,
                new DataGridViewRowsAddedEventHandler(DataGridViewSpecialInputs_RowsAdded), new DataGridViewCellEventHandler(DataGridViewBoards_CellContentClick));
            _dataGridMainBoardInputs.Height = 92;
            InitToolbarButtonsForDataGridView(_toolStripButtonAllInputs, _toolStripButtonDeleteInputs, _dataGridMainBoardInputs);

            // Add the standard column
            SelectionColumn EditColumn = new SelectionColumn(SelectionColumnGridColType.EditImage, Properties.Resources.Edit, "", 2, 20);
            _dataGridMainBoardInputs.DisplayColumns.Add(EditColumn);


            // The input-type dropdown binds SlotIndex to negative codes: Tamper -1, PowerFail -2,
            // BatteryLow -3. X300 appends -7, -8, -9 and -6, so the dropdown order does not follow
            // the numeric order.
            SelectionColumn slotColumn = new SelectionColumn(SelectionColumnGridColType.DropDown, Properties.Resources.InputType, "SlotIndex", 5, 20);
            slotColumn.GridValues.Add(new GridValue(Properties.Resources.Tamper, -1));
            slotColumn.GridValues.Add(new GridValue(Properties.Resources.PowerFail, -2));
            slotColumn.GridValues.Add(new GridValue(Properties.Resources.BatteryLow, -3));

            // X300 adds four input types to the three common ones. That gives 3 + 4 = 7 entries,
            // which matches the 7 rows set here. The group box title also switches between the
            // EDGE and eX resource strings.
            if (_controller.ControllerType == ControllerTypes.X300)
            {
                _dataGridMainBoardInputs.GridRows = 7;
                _dataGridMainBoardInputs.Height = 180;
                slotColumn.GridValues.Add(new GridValue(Properties.Resources.FAISupervisionState, -7));
                slotColumn.GridValues.Add(new GridValue(Properties.Resources.FAIRelayControl, -8));
                slotColumn.GridValues.Add(new GridValue(Properties.Resources.FAIKeySupervisionState, -9));
                slotColumn.GridValues.Add(new GridValue(Properties.Resources.OnboardBatteryLow, -6));

                _groupMainBoardInputs.Text = Properties.Resources.MainBoardSpecialInputBoxTextEdge;
            }
            else
            {
                _groupMainBoardInputs.Text = Properties.Resources.MainBoardSpecialInputBoxTexteX;
            }

            // The column is added only after the X300-specific values, so the dropdown is complete
            // when it joins the grid.
            _dataGridMainBoardInputs.DisplayColumns.Add(slotColumn);


            // Enabled column
            SelectionColumn enabledColumn = new SelectionColumn(SelectionColumnGridColType.BoolColumn, Properties.Resources.Configured, "", 3, 20);
            _dataGridMainBoardInputs.DisplayColumns.Add(enabledColumn);

            // Name Column
            SelectionColumn nameColumn = new SelectionColumn(SelectionColumnGridColType.Text, Properties.Resources.Name, "Name", 6, 20);
            _dataGridMainBoardInputs.DisplayColumns.Add(nameColumn);

            // Template Column
            SelectionColumn templateColumn = new SelectionColumn(SelectionColumnGridColType.ObjectDropDown, Properties.Resources.Template, "", 4, 20);
            // Templates are filtered by the "?" placeholder, which is filled from WhereArgs with
            // the full type name of iStarController.
            templateColumn.WhereClause = "ControllerClassType = ?";
            templateColumn.WhereArgs = new object[] { typeof(LanneDex.NextGen.Common.SecurityObjects.iStarController).ToString() };
            _dataGridMainBoardInputs.DisplayColumns.Add(templateColumn);

            ShouldGridBeReadOnly(ref _dataGridMainBoardInputs, typeof(LanneDex.NextGen.Common.SecurityObjects.iStarInput));

            // Define group box size
            _groupMainBoardInputs.Height = _dataGridMainBoardInputs.Height + _toolStripInputs.Height + 25;
            // Relies on the special-input box height having just been set. Example on X300: 180 +
            // toolstrip + 25; with a 25-pixel toolstrip the box is 230 tall, and the general-input
            // box starts 6 pixels below it.
            _groupBoxGeneralInputs.Location = new System.Drawing.Point(_groupMainBoardInputs.Location.X, _groupMainBoardInputs.Bottom + 6);

            // The general-input row count and grid height go together: 8 rows at 202 pixels on
            // X300, 16 rows at 312 pixels otherwise. NumberOfInputs is used both for
            // InitializeGrid and for InitializeDataGridViewRows.
            int NumberOfInputs;
            if (_controller.ControllerType == ControllerTypes.X300)
            {
                _dataGridViewGeneralInputs.Height = 202;
                NumberOfInputs = 8;
            }
            else
            {
                _dataGridViewGeneralInputs.Height = 312;
                NumberOfInputs = 16;
            }


            // General Inputs Grid
            InitializeGrid(_dataGridViewGeneralInputs, typeof(LanneDex.NextGen.Common.SecurityObjects.iStarInput), NumberOfInputs,
                new DataGridViewRowsAddedEventHandler(DataGridView_RowsAdded), new DataGridViewCellEventHandler(DataGridView_CellContentClick));

            // used for selection events
            _dataGridViewGeneralInputs.Tag = _mainBoard;

            InitToolbarButtonsForDataGridView(_toolStripButtonAllGeneralInputs, _toolStripButtonDeleteGeneralInputs, _dataGridViewGeneralInputs);

            bool allowMultipleRows = true;
            // Rows are created after the toolbar buttons are wired and before the group box height
            // and read-only check are applied.
            InitializeDataGridViewRows(_dataGridViewGeneralInputs, NumberOfInputs, 1, true, allowMultipleRows);

            // Define group box size
            _groupBoxGeneralInputs.Height = _dataGridViewGeneralInputs.Height + _toolStripGeneralInputs.Height + 25;

            // Now the read only checker
            ShouldGridBeReadOnly(ref _dataGridViewGeneralInputs, typeof(LanneDex.NextGen.Common.SecurityObjects.iStarInput));

            // Both grids are marked initialized only after columns, rows, sizes and read-only
            // checks are in place.
            _dataGridMainBoardInputs.Initialized();
            _dataGridViewGeneralInputs.Initialized();

            // For a new EDGE controller, mark the last special input as configured by default
            if (_controller != null &&
                _controller.ControllerType == ControllerTypes.X300 &&
                _controller.State == ObjectState.New)
            {
                // Applies only to a new X300 controller. Cell 2 of the last special-input row is
                // set to true only when it is still null, so an existing value is kept. Any
                // exception is swallowed so page setup continues. For example, with no rows the
                // index would be -1 and throw.
                try
                {
                    if (_dataGridMainBoardInputs.Rows[_dataGridMainBoardInputs.Rows.Count - 1].Cells[2].Value == null)
                    {
                        _dataGridMainBoardInputs.Rows[_dataGridMainBoardInputs.Rows.Count - 1].Cells[2].Value = true;
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// The relay-output grid always gets 4 rows at a height of 114. Only ES1000 also shows a
        /// 4-row open-collector grid; other types hide that group box. The relay grid's read-only
        /// check and Initialized call come last, after the branch.
        /// </summary>
        private void InitOutputsPage()
        { 
            bool allowMultipleRows = true;

            // Relay Outputs Grid
            InitializeGrid(_dataGridViewRelayOutputs, typeof(Output), 4,
                new DataGridViewRowsAddedEventHandler(DataGridView_RowsAdded), new DataGridViewCellEventHandler(DataGridView_CellContentClick));

            // used for selection events
            _dataGridViewRelayOutputs.Tag = _mainBoard;

            InitToolbarButtonsForDataGridView(_toolStripButtonAllRelayOutputs, _toolStripButtonDeleteRelayOutputs, _dataGridViewRelayOutputs);
            InitializeDataGridViewRows(_dataGridViewRelayOutputs, 4, 1, true, allowMultipleRows);

            _dataGridViewRelayOutputs.Height = 114;

            if (_controller.ControllerType == ControllerTypes.ES1000)
            {
                // "Open Collector" Outputs Grid
                _groupBoxOpenOutputs.Visible = true;
                // The open-collector box is placed 6 pixels below the relay group box's current
                // Bottom. The relay box height is not recalculated here, so its existing size sets
                // the position.
                _groupBoxOpenOutputs.Location = new System.Drawing.Point(_groupBoxRelayOutputs.Location.X,
                    _groupBoxRelayOutputs.Bottom + 6);
                InitializeGrid(_dataGridViewOpenOutputs, typeof(LanneDex.NextGen.Common.SecurityObjects.Output), 4,
                    new DataGridViewRowsAddedEventHandler(DataGridView_RowsAdded), new DataGridViewCellEventHandler(DataGridView_CellContentClick));

                // used for selection events
                _dataGridViewOpenOutputs.Tag = _mainBoard;
                _dataGridViewRelayOutputs.Height = 114;

                InitToolbarButtonsForDataGridView(_toolStripButtonAllOpenOutputs, _toolStripButtonDeleteOpenOutputs, _dataGridViewOpenOutputs);
                // The open-collector rows pass 5 as the third argument, where the relay grid
                // passes 1.
                InitializeDataGridViewRows(_dataGridViewOpenOutputs, 4, 5, true, allowMultipleRows);


                ShouldGridBeReadOnly(ref _dataGridViewOpenOutputs, typeof(LanneDex.NextGen.Common.SecurityObjects.Output));
                _dataGridViewOpenOutputs.Initialized();
            }
            else
            {
                _groupBoxOpenOutputs.Visible = false;
            }

            ShouldGridBeReadOnly(ref _dataGridViewRelayOutputs, typeof(LanneDex.NextGen.Common.SecurityObjects.Output));
            _dataGridViewRelayOutputs.Initialized();
        }

        /// <summary>
        /// X300 gets 2 reader rows at a height of 70; other types get 4 rows at 114. The reader
        /// group box height is then grid height plus toolstrip height plus 25.
        /// </summary>
        private void InitReadersPage()
        {
            int NumberOfRows;
            if (_controller.ControllerType == ControllerTypes.X300)
            {
                // fewer readers, so reduce height significantly
                _dataGridViewReaders.Height = 70;
                NumberOfRows = 2;
            }
            else
            {
                _dataGridViewReaders.Height = 114;
                NumberOfRows = 4;
            }
            InitializeGrid(_dataGridViewReaders,
                                typeof(LanneDex.NextGen.Common.SecurityObjects.iStarReader),
                                NumberOfRows,
                                new DataGridViewRowsAddedEventHandler(DataGridView_RowsAdded),
                                new DataGridViewCellEventHandler(DataGridView_CellContentClick));

            // used for selection events
            _dataGridViewReaders.Tag = _mainBoard;

            bool allowMultipleRows = true;
            InitToolbarButtonsForDataGridView(_toolStripButtonAllReaders, _toolStripButtonDeleteReaders, _dataGridViewReaders);
            InitializeDataGridViewRows(_dataGridViewReaders, NumberOfRows, 1, true, allowMultipleRows);

            // Define group box size
            _groupBoxReaders.Height = _dataGridViewReaders.Height + _toolStripReaders.Height + 25;

            _dataGridViewReaders.Initialized();
            ShouldGridBeReadOnly(ref _dataGridViewReaders, typeof(LanneDex.NextGen.Common.SecurityObjects.iStarReader));
        }

        /// <summary>
        /// Subscribes DataGridViewPage_Enter to the readers tab's Enter event. The _initCOM1Page
        /// guard in TabPageCOM1_Enter keeps this method from running again for COM1.
        /// </summary>
        private void InitCOM1Page()
        {
            _tabPageReaders.Enter += new EventHandler(DataGridViewPage_Enter);

            int RMrowHeight = 114;

            // PIM controls are set up only when iStarPIM485Board is supported in the version and
            // the controller is ES1000. In that case the board grids shrink from 114 to 97 pixels.
            // Otherwise the PIM controls are hidden with ShowPIMControls(false, ...).
            if (LanneDex.CrossFire.Common.Shared.DataUtilities.IsSupportedInVersion(typeof(iStarPIM485Board))
                && _controller.ControllerType == ControllerTypes.ES1000)
            {
                // PIM capable system  - ES only
                RMrowHeight = 97;
                InitPIMControls(_groupBoxComPortProtocol1, _groupCOM1InputBoards, _groupBoxPIMCom1, _toolStripPIMCom1, 
                    _toolStripButtonPIMCom1CreateAll, _toolStripButtonPIMCom1DeleteAll, _dataGridViewPIMCom1, _comBoard1, _labelPIMWarning1);
            }
            else
            {
                ShowPIMControls(false, _groupBoxComPortProtocol1, _groupBoxPIMCom1, _toolStripPIMCom1, _dataGridViewPIMCom1);
            }

            // Hands the COM1 input, output and reader controls, the chosen grid height and
            // _comBoard1 to the shared layout routine.
            InitCOMPage(_groupCOM1InputBoards, _toolStripCOM1InBoards, _toolStripButtonAllCOM1InBoards, _toolStripButtonDeleteCOM1InBoards, _dataGridViewCOM1InBoards,
                _groupCOM1OutputBoards, _toolStripCOM1OutBoards, _toolStripButtonAllCOM1OutBoards, _toolStripButtonDeleteCOM1OutBoards, _dataGridViewCOM1OutBoards,
                _groupBoxCOM1Readers, _toolStripCOM1Readers, _toolStripButtonAllCOM1Readers, _toolStripButtonDeleteCOM1Readers, _dataGridViewCOM1Readers,
                RMrowHeight, _comBoard1);
        }

        /// <summary>
        /// Mirrors InitCOM1Page for the COM2 controls and _comBoard2, with the same PIM condition
        /// and height choice.
        /// </summary>
        private void InitCOM2Page()
        {
            _tabPageReaders.Enter += new EventHandler(DataGridViewPage_Enter);
            int RMrowHeight = 114;

            if (LanneDex.CrossFire.Common.Shared.DataUtilities.IsSupportedInVersion(typeof(iStarPIM485Board))
                && _controller.ControllerType == ControllerTypes.ES1000)
            {
                // PIM capable system  - ES only
                RMrowHeight = 97;
                InitPIMControls(_groupBoxComPortProtocol2, _groupCOM2InputBoards, _groupBoxPIMCom2, _toolStripPIMCom2,
                    _toolStripButtonPIMCom2CreateAll, _toolStripButtonPIMCom2DeleteAll, _dataGridViewPIMCom2, _comBoard2, _labelPIMWarning2);
            }
            else
            {
                ShowPIMControls(false, _groupBoxComPortProtocol2, _groupBoxPIMCom2, _toolStripPIMCom2, _dataGridViewPIMCom2);
            }

            InitCOMPage(_groupCOM2InputBoards, _toolStripCOM2InBoards, _toolStripButtonAllCOM2InBoards, _toolStripButtonDeleteCOM2InBoards, _dataGridViewCOM2InBoards,
                _groupCOM2OutputBoards, _toolStripCOM2OutBoards, _toolStripButtonAllCOM2OutBoards, _toolStripButtonDeleteCOM2OutBoards, _dataGridViewCOM2OutBoards,
                _groupBoxCOM2Readers, _toolStripCOM2Readers, _toolStripButtonAllCOM2Readers, _toolStripButtonDeleteCOM2Readers, _dataGridViewCOM2Readers,
                RMrowHeight, _comBoard2);
        }

        /// <summary>
        /// Mirrors InitCOM1Page for the COM3 controls and _comBoard3.
        /// </summary>
        private void InitCOM3Page()
        {
            _tabPageReaders.Enter += new EventHandler(DataGridViewPage_Enter);

            int RMrowHeight = 114;
            if (LanneDex.CrossFire.Common.Shared.DataUtilities.IsSupportedInVersion(typeof(iStarPIM485Board))
                && _controller.ControllerType == ControllerTypes.ES1000)
            {
                // PIM capable system  - ES only
                RMrowHeight = 97;
                InitPIMControls(_groupBoxComPortProtocol3, _groupCOM3InputBoards, _groupBoxPIMCom3, _toolStripPIMCom3,
                    _toolStripButtonPIMCom3CreateAll, _toolStripButtonPIMCom3DeleteAll, _dataGridViewPIMCom3, _comBoard3, _labelPIMWarning3);
            }
            else
            {
                ShowPIMControls(false, _groupBoxComPortProtocol3, _groupBoxPIMCom3, _toolStripPIMCom3, _dataGridViewPIMCom3);
            }
            InitCOMPage(_groupCOM3InputBoards, _toolStripCOM3InBoards, _toolStripButtonAllCOM3InBoards, _toolStripButtonDeleteCOM3InBoards, _dataGridViewCOM3InBoards,
                _groupCOM3OutputBoards, _toolStripCOM3OutBoards, _toolStripButtonAllCOM3OutBoards, _toolStripButtonDeleteCOM3OutBoards, _dataGridViewCOM3OutBoards,
                _groupBoxCOM3Readers, _toolStripCOM3Readers, _toolStripButtonAllCOM3Readers, _toolStripButtonDeleteCOM3Readers, _dataGridViewCOM3Readers,
                RMrowHeight, _comBoard3); 
            
        }

        /// <summary>
        /// Builds the three grids for one com board in a fixed order: inputs, outputs, readers.
        /// Each grid gets its height, its toolbar buttons plus ToolStripButton_Click, its rows, Tag
        /// = comBoard and the CellEndEdit handler. Each box's height must be set before the next
        /// box is placed 6 pixels below its Bottom.
        /// </summary>
        private void InitCOMPage(GroupBox inputGroupBox, ToolStrip inputToolStrip, ToolStripButton inputAllButton, ToolStripButton inputDeleteButton, DataGridView inputGridView,
                                 GroupBox outputGroupBox, ToolStrip outputToolStrip, ToolStripButton outputAllButton, ToolStripButton outputDeleteButton, DataGridView outputGridView,
                                 GroupBox readerGroupBox, ToolStrip readerToolStrip, ToolStripButton readerAllButton, ToolStripButton readerDeleteButton, DataGridView readerGridView,
                                 int RMrowHeight, iStarComBoard comBoard)
        {
            bool allowMultipleRows = true;
            
            // eight boards allowed currently from this grid                               
            int NumberOfRows = 8;

            // Inputs Boards
            InitializeGrid(inputGridView, typeof(LanneDex.NextGen.Common.SecurityObjects.iStarInputBoard), NumberOfRows,
                new DataGridViewRowsAddedEventHandler(DataGridView_RowsAdded), new DataGridViewCellEventHandler(DataGridView_CellContentClick));
            inputGridView.Height = RMrowHeight;
                       
            InitToolbarButtonsForDataGridView(inputAllButton, inputDeleteButton, inputGridView);
            // These click handlers are in addition to whatever InitToolbarButtonsForDataGridView
            // wires up, so every bulk action also re-checks the protocol combo box.
            inputAllButton.Click += new EventHandler(ToolStripButton_Click);
            inputDeleteButton.Click += new EventHandler(ToolStripButton_Click);

            InitializeDataGridViewRows(inputGridView, NumberOfRows, 1, false, allowMultipleRows);

            // used for selection events
            inputGridView.Tag = comBoard;
            // CellEndEdit reads the grid's Tag as the com board, so the Tag assignment just above
            // must stay in place for this grid.
            inputGridView.CellEndEdit += new DataGridViewCellEventHandler(CellEndEdit);

            ShouldGridBeReadOnly(ref inputGridView, typeof(LanneDex.NextGen.Common.SecurityObjects.iStarInputBoard));

            // Define group box size
            inputGroupBox.Height = inputGridView.Height + inputToolStrip.Height + 25;
            // Placed after the input box height is set. Example: a 97-pixel grid plus a 25-pixel
            // toolstrip plus 25 makes the box 147 tall. If the input box top is 10, its Bottom is
            // 157 and the output box starts at 163.
            outputGroupBox.Location = new System.Drawing.Point(inputGroupBox.Location.X,
                inputGroupBox.Bottom + 6);

            // Output Boards
            InitializeGrid(outputGridView, typeof(LanneDex.NextGen.Common.SecurityObjects.iStarOutputBoard), NumberOfRows,
                new DataGridViewRowsAddedEventHandler(DataGridView_RowsAdded), new DataGridViewCellEventHandler(DataGridView_CellContentClick));
            outputGridView.Height = RMrowHeight;

            InitToolbarButtonsForDataGridView(outputAllButton, outputDeleteButton, outputGridView);
            outputAllButton.Click += new EventHandler(ToolStripButton_Click);
            outputDeleteButton.Click += new EventHandler(ToolStripButton_Click);

            InitializeDataGridViewRows(outputGridView, NumberOfRows, 1, false, allowMultipleRows);

            // used for selection events
            outputGridView.Tag = comBoard;
            outputGridView.CellEndEdit += new DataGridViewCellEventHandler(CellEndEdit);

            ShouldGridBeReadOnly(ref outputGridView, typeof(LanneDex.NextGen.Common.SecurityObjects.iStarOutputBoard));

            // Define group box size
            outputGroupBox.Height = outputGridView.Height + outputToolStrip.Height + 25;
            readerGroupBox.Location = new System.Drawing.Point(outputGroupBox.Location.X,
                outputGroupBox.Bottom + 6);

            // Reader Module Grid
            readerGridView.Height = RMrowHeight;
            // Input and output board grids always get 8 rows, while reader grids get 4 on X300 and
            // 8 otherwise. The reader grid keeps RMrowHeight either way.
            NumberOfRows = _controller.ControllerType == ControllerTypes.X300? 4:8;

            InitializeGrid(readerGridView, typeof(LanneDex.NextGen.Common.SecurityObjects.iStarReader), NumberOfRows,
                new DataGridViewRowsAddedEventHandler(DataGridView_RowsAdded), new DataGridViewCellEventHandler(DataGridView_CellContentClick));
            InitToolbarButtonsForDataGridView(readerAllButton, readerDeleteButton, readerGridView);
            readerAllButton.Click += new EventHandler(ToolStripButton_Click);
            readerDeleteButton.Click += new EventHandler(ToolStripButton_Click);

            InitializeDataGridViewRows(readerGridView, NumberOfRows, 1, true, allowMultipleRows);

            // used for selection events
            readerGridView.Tag = comBoard;
            readerGridView.CellEndEdit += new DataGridViewCellEventHandler(CellEndEdit);

            ShouldGridBeReadOnly(ref readerGridView, typeof(LanneDex.NextGen.Common.SecurityObjects.iStarReader));
            // ES1000 uses the eX titles, and every other controller type falls to the EDGE titles.
            if (_controller.ControllerType == ControllerTypes.ES1000)
            {
                inputGroupBox.Text = Properties.Resources.InputBoardGroupBoxTexteX;
                outputGroupBox.Text = Properties.Resources.OutputBoardGroupBoxTexteX;
                readerGroupBox.Text = Properties.Resources.ReaderGroupBoxTexteX;
            }
            else // EDGE
            {
                inputGroupBox.Text = Properties.Resources.InputBoardGroupBoxTextEdge;
                outputGroupBox.Text = Properties.Resources.OutputBoardGroupBoxTextEdge;
                readerGroupBox.Text = Properties.Resources.ReaderGroupBoxTextEdge;
            }

            // The three grids are marked initialized only after titles, rows and read-only checks
            // are applied. The reader box height is computed afterwards.
            inputGridView.Initialized();
            outputGridView.Initialized();
            readerGridView.Initialized();

            // Define reader group box size as last
            readerGroupBox.Height = readerGridView.Height + readerToolStrip.Height + 25;

        }

    }
}
