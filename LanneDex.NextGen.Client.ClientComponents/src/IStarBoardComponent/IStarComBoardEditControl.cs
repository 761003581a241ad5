/*
 * Edits one iStar communication board inside a hosted client form. The host assigns DataObject,
 * which binds the board and locates its Ultra ACM parent. The Load handler then builds the General
 * tab and the maintenance mode checkbox, and wires the remaining events. The chosen protocol
 * decides which tab pages exist. The reader, extension board and Schlage grids are built the first
 * time their page is entered, and the reader flag is cleared whenever the protocol changes. Grid
 * edits, focus loss and tab switches rerun eligibility checks that lock unused rows once the
 * parent's capacity is reached. Saving copies the maintenance flag back and can cancel the save
 * over blank names.
 */
namespace LanneDex.NextGen.Client.ClientComponents.IStarBoardComponent
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Windows.Forms;

    using LanneDex.CrossFire.Client.ClientComponentsFramework;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Misc;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.CrossFire.Common.VideoObjectDefinitions;
    using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
    using LanneDex.NextGen.Client.ClientComponents.Properties;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using LanneDex.NextGen.Common.SecurityObjects;

    using DataGridView = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;

    /// <summary>
    /// Specifies the iStar Com Board Edit Control Interface.  
    /// </summary>
    public partial class IStarComBoardEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        // the longest board object name kept whole; a longer one is cut to this length
        internal const int DefaultLengthNameColumn = 149;
        /// <summary>
        /// Width handed to every SelectionColumn built by InitializeDataGridView, alongside that
        /// column's share value.
        /// </summary>
        private const int DefaultImageColumnWidth = 20;

        /// <summary>
        /// The Ultra ACM board above this com board, found by the DataObject setter. Reader and
        /// expansion board limits are counted against it.
        /// </summary>
        private IiStarUltraACMBoard _ultraAcmParent = null;
        /// <summary>
        /// The edited board, cast from DataObject. Nearly every handler reads or writes it, so
        /// DataObject must be set before Load runs.
        /// </summary>
        private IiStarBoard _board = null;
        /// <summary>
        /// Shared by all instances. The static constructor creates it and XFTrace/XFFormattedTrace
        /// consult it before writing anything.
        /// </summary>
        private static volatile TraceSwitch _traceSwitch;
        /// <summary>
        /// Borrowed from the parent form in SetUpMaintenanceMode; it is not created by this
        /// control.
        /// </summary>
        private CheckBox maintenanceModeCheckBox;
        /// <summary>
        /// Also borrowed from the parent form; SetUpGeneralTabPage finds it and the Load handler
        /// then wires it.
        /// </summary>
        private TextBox nameTextBox;
        /// <summary>
        /// Makes tabPageReader_Enter build the reader grid only once.
        /// comboBoxProtocol_SelectedIndexChanged clears it so the grid is rebuilt for the new
        /// protocol.
        /// </summary>
        private bool _readersInitialized;
        /// <summary>
        /// Set after the input and output grids are built. Nothing clears it, so a later protocol
        /// change does not rebuild those grids.
        /// </summary>
        private bool _extensionBoardsInitialized;
        /// <summary>
        /// Set after the PIM grid is built, so re-entering the Schlage page does no more work.
        /// </summary>
        private bool _schlageInitialized;

        static IStarComBoardEditControl()
        {
            // A TraceSwitch takes its level from the application configuration under this name.
            // With no entry it stays Off, and every trace call becomes a no-op.
            _traceSwitch = new TraceSwitch("IStarBoardComponent", "IStarComBoardEdit Trace Switch");
        }

        /// <summary>
        /// Initializes a new instance of the IStarComBoardEditControl class.
        ///</summary>
        public IStarComBoardEditControl()
        {
            // Traced before InitializeComponent, which is safe because tracing uses only the
            // static switch.
            XFTrace(TraceLevel.Verbose, "In IStarComBoardEditControl constructor");
            InitializeComponent();

            // Setup is deferred to Load because it needs ParentForm and _board, neither of which
            // exists while the constructor runs.
            this.Load += new EventHandler(this.IStarComBoardEditControl_Load);
        }

        /// <summary>
        /// Gets Help File Name.
        /// </summary>
        public string HelpNameSpace
        {
            // Resolved on each read through the shared utility; nothing is cached here.
            get { return CrossFire.Common.Misc.Utility.GetHelpNameSpace("help\\MainHelp.chm"); }
        }

        /// <summary>
        /// Gets Help Key Word.
        /// </summary>
        public string HelpKeyWord
        {
            // A fixed topic inside a compiled help file, in "file::/topic" form. It does not vary
            // with protocol or board type.
            get { return "Hardware.chm::/iSTAR_Ultra_ACM_RS-485.htm"; }
        }

        /// <summary>
        /// Gets or sets the DataObject.
        /// </summary>
        public IDataServiceObject DataObject
        {
            get
            {
                // Returns the cast board, which is null if the assigned object was not an
                // IiStarBoard.
                return _board;
            }

            set
            {
                // Assigning the binding source first lets the bound SlotIndex text box pick up the
                // new object.
                XFTrace(TraceLevel.Verbose, "New IStarComBoard DataObject Set");

                // Feeds the data binding set up in InitializeComponent, where the port number box
                // shows the board's SlotIndex.
                this.IStarComBoardBindingSource.DataSource = value;
                // A soft cast, so an object of another type leaves _board null.
                _board = value as IiStarBoard;

                // Look at the parent (console) to set the limits on Readers, IN, and OUT
                if (_board.Aggregate != null &&
                    _board.Aggregate is IiStarUltraACMBoard)
                {
                    // The aggregate is checked before the parent. When both are Ultra ACM boards,
                    // the aggregate is the one used for capacity checks.
                    _ultraAcmParent = _board.Aggregate as IiStarUltraACMBoard;
                }
                else if (_board.Parent != null &&
                        _board.Parent is IiStarUltraACMBoard)
                {
                    // Only reached when the aggregate is missing or is not an Ultra ACM board.
                    _ultraAcmParent = _board.Parent as IiStarUltraACMBoard;
                }
            }
        }

        /// <summary>
        /// Gets the Component Error Provider.
        /// </summary>
        public ErrorProvider ComponentErrorProvider
        {
            get
            {
                return this.IStarComBoardErrorProvider;
            }
        }

        /// <summary>
        /// Gets the Component Binding Source.
        /// </summary>
        public BindingSource ComponentBindingSource
        {
            get
            {
                return this.IStarComBoardBindingSource;
            }
        }

        /// <summary>
        /// Gets the Component Help Provider.
        /// </summary>
        public HelpProvider ComponentHelpProvider
        {
            get
            {
                return this.IStarComBoardHelpProvider;
            }
        }

        /// <summary>
        /// Gets the Component Tool Tip.
        /// </summary>
        public ToolTip ComponentToolTip
        {
            get
            {
                return this.IStarComBoardToolTip;
            }
        }

        /// <summary>
        /// Gets the Component Behavior.
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                // A fresh behavior object is built on every read, so callers can change their copy
                // without affecting later reads.
                ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
                behavior.Sizable = false;
                behavior.ShowDefaultControls = true;
                behavior.ShowToolBar = true;
                behavior.ShowSaveAndNew = false;
                behavior.PartitionEnabled = true;
                behavior.ShowMaintenanceMode = true;
                return behavior;
            }
        }

        /// <summary>
        /// Processes an Object when the Cancel Button is clicked.
        /// </summary>
        /// <param name="sender">The Object that invoked the method.</param>
        /// <param name="args">An EventArgs describing the event arguments.</param>
        public void Canceled(object sender, EventArgs args)
        {
        }

        /// <summary>
        /// Processes an Object when the Save Button is clicked.
        /// </summary>
        /// <param name="sender">The Object that invoked the method.</param>
        /// <param name="args">A SaveObjectEventArgs that contains the event data.</param>
        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        /// <summary>
        /// Processes an Object before the Save Button is clicked.
        /// </summary>
        /// <param name="sender">The Object that invoked the method.</param>
        /// <param name="args">A SaveObjectEventArgs describing the event arguments.</param>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            // Cleared first, because AreDeviceNamesValid reports failure by reading this flag back
            // after each grid.
            args.CancelArgs.Cancel = false;

            // Writes whatever the checkbox shows, including a disabled box, which
            // SetUpMaintenanceMode loaded from the board itself.
            _board.MaintenanceMode = this.maintenanceModeCheckBox.Checked;

            // Readers are checked before input and output boards. The first grid with a problem
            // selects its tab and stops the rest, so only one error tab is shown.
            if (this.dataGridViewReaders != null)
            {
                // Commits any cell still being edited, so a name the user is typing is seen by the
                // check below.
                this.dataGridViewReaders.EndEdit();

                // 1 is the index the Readers page takes in LoadTabPagesForProtocol. On a failure
                // that page is selected.
                if (!AreDeviceNamesValid(args, this.dataGridViewReaders, 1))
                {
                    return;
                }
            }

            if (this.dataGridViewInputBoards != null)
            {
                this.dataGridViewInputBoards.EndEdit();

                // Input and output boards both live on the Extension Boards page, which
                // LoadTabPagesForProtocol inserts at index 2.
                if (!AreDeviceNamesValid(args, this.dataGridViewInputBoards, 2))
                {
                    return;
                }
            }

            if (this.dataGridViewOutputBoards != null)
            {
                this.dataGridViewOutputBoards.EndEdit();

                if (!AreDeviceNamesValid(args, this.dataGridViewOutputBoards, 2))
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Scans one grid for a row whose Configured checkbox is ticked but whose Name cell is null
        /// or blank. Each row that has a name gets its error text cleared. At the first bad row it
        /// sets the error text, selects tabIndex, cancels the save and stops. For example, a ticked
        /// row named "   " trims to length 0 and cancels the save, while the same row unticked
        /// passes. It returns true unless the save is cancelled.
        /// </summary>
        private bool AreDeviceNamesValid(SaveObjectEventArgs args, CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dgv, int tabIndex)
        {
            foreach (DataGridViewRow row in dgv.Rows)
            {
                // The Name column is cell 3, following the iStarComBoardEditControlGridColumnType
                // order.
                DataGridViewCell NameCell = row.Cells[(int)iStarComBoardEditControlGridColumnType.Name];
                if (NameCell.Value != null && ((string)NameCell.Value).Trim().Length > 0)
                {
                    row.ErrorText = string.Empty;
                }
                else
                {
                    // A row whose Configured cell is not a checkbox cell is never flagged, even
                    // with a blank name.
                    if (row.Cells[(int)iStarComBoardEditControlGridColumnType.Configured] is DataGridViewCheckBoxCell)
                    {
                        // FormattedValue gives the checkbox state as displayed, including a tick
                        // that has not yet been committed to the cell's Value.
                        if (Convert.ToBoolean(((DataGridViewCheckBoxCell)row.Cells[(int)iStarComBoardEditControlGridColumnType.Configured]).FormattedValue))
                        {
                            row.ErrorText = Resources.iSTARBoardEditControlDeviceName;
                            // Switches to the offending grid's page so the user can see the row
                            // error.
                            TabControlComBoard.SelectedIndex = tabIndex;
                            args.CancelArgs.Cancel = true;
                            // Stops at the first bad row, so later rows keep their previous error
                            // text.
                            break;
                        }
                    }
                }
            }

            // Because Saving clears Cancel at the start, this is false only when this grid, or an
            // earlier grid in the same save, cancelled.
            return !args.CancelArgs.Cancel;
        }

        /// <summary>
        /// Handles Invalidated event
        /// </summary>
        /// <param name="e">Event args</param>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
        }

        /// <summary>
        /// Walks the container from the end so RemoveAt does not shift rows still to be visited.
        /// Only objects still in the New state are removed; existing children stay.
        /// </summary>
        private static void DoCancel(IDataServiceObject dataObject)
        {
            for (int i = dataObject.Container.Count - 1; i >= 0; i--)
            {
                if (dataObject.Container[i].State == ObjectState.New)
                {
                    dataObject.Container.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Adds the edit, index, configured, name and optional template columns, sized by shares
        /// indexed through iStarComBoardEditControlGridColumnType. Both share sets total 20.
        /// Dropping the template column moves its 4 units onto Index (3 to 4) and Name (8 to 11).
        /// </summary>
        private void InitializeDataGridView(DataGridView dataGridView, ToolStrip toolStrip, int numRows, bool bShowTemplate)
        {
            int[] defaultLengths;  // Percentages of column widths

            if (bShowTemplate)
            {
                // Template column shown
                defaultLengths = new int[] { 2, 3, 3, 8, 4 };
            }
            else
            {
                // No template column
                defaultLengths = new int[] { 2, 4, 3, 11, 0 };
            }

            // The row count is set before any columns are added.
            dataGridView.GridRows = numRows;
            dataGridView.RowHeadersVisible = true;
            SelectionColumn selectionColumn;

            selectionColumn = new SelectionColumn(SelectionColumnGridColType.ColumnTypeImage, Resources.Edit, "", defaultLengths[(int)iStarComBoardEditControlGridColumnType.Edit], DefaultImageColumnWidth);
            dataGridView.DisplayColumns.Add(selectionColumn);
            // Bound to SlotIndex and numbered from 1, so slot 0 appears as 1.
            selectionColumn = new SelectionColumn(SelectionColumnGridColType.ColumnTypeIndex, Resources.Index, "SlotIndex", defaultLengths[(int)iStarComBoardEditControlGridColumnType.Index], DefaultImageColumnWidth);
            selectionColumn.IndexStartingValue = 1;
            dataGridView.DisplayColumns.Add(selectionColumn);
            selectionColumn = new SelectionColumn(SelectionColumnGridColType.ColumnTypeCheckBox, Resources.Configured, "", defaultLengths[(int)iStarComBoardEditControlGridColumnType.Configured], DefaultImageColumnWidth);
            dataGridView.DisplayColumns.Add(selectionColumn);
            selectionColumn = new SelectionColumn(SelectionColumnGridColType.ColumnTypeString, Resources.Name, "Name", defaultLengths[(int)iStarComBoardEditControlGridColumnType.Name], DefaultImageColumnWidth);
            dataGridView.DisplayColumns.Add(selectionColumn);

            if (bShowTemplate)
            {
                // The template drop-down is filtered to records whose ControllerClassType matches
                // the full type name of iStarController.
                selectionColumn = new SelectionColumn(SelectionColumnGridColType.ColumnTypeComboBox, Resources.Template, "", defaultLengths[(int)iStarComBoardEditControlGridColumnType.Template], DefaultImageColumnWidth);
                selectionColumn.WhereClause = "ControllerClassType = ?";
                object[] templateWhereArgs = { typeof(iStarController).ToString() };

                selectionColumn.WhereArgs = templateWhereArgs;
                dataGridView.DisplayColumns.Add(selectionColumn);
            }

            // Wires the default naming handler. The grid must be built before rows arrive for it
            // to take effect.
            dataGridView.RowsAdded += this.dataGridView_RowsAdded;
        }

        /// <summary>
        /// Runs each time a tab becomes selected. It refreshes the Configured column for the
        /// partition and decides whether Add All may be used, before recomputing which rows are
        /// eligible.
        /// </summary>
        private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Update the list of eligible readers when changing to the Readers tab or Extension Boards tab
            if (this.TabControlComBoard.SelectedTab == this.tabPageReader)
            {
                // Uses the board's partition, which SetUpGeneralTabPage copied from the
                // controller.
                CommonObjectUtilities.InitializeConfigureColumn(dataGridViewReaders.Rows, typeof(iStarReader), _board.PartitionID, (int)iStarComBoardEditControlGridColumnType.Configured);
                this.toolStripButtonAllReaders.Enabled = CommonObjectUtilities.InitializeAddAllButton(typeof(iStarReader), _board.PartitionID);
                UpdateEligibleReaders();
            }

            if (this.TabControlComBoard.SelectedTab == this.tabPageExtensionBoards)
            {
                // The input and output grids are refreshed separately because they hold different
                // object types with separate limits.
                CommonObjectUtilities.InitializeConfigureColumn(dataGridViewInputBoards.Rows, typeof(iStarInputBoard), _board.PartitionID, (int)iStarComBoardEditControlGridColumnType.Configured);
                CommonObjectUtilities.InitializeConfigureColumn(dataGridViewOutputBoards.Rows, typeof(iStarOutputBoard), _board.PartitionID, (int)iStarComBoardEditControlGridColumnType.Configured);
                this.toolStripButtonAllInBoards.Enabled = CommonObjectUtilities.InitializeAddAllButton(typeof(iStarInputBoard), _board.PartitionID);
                this.toolStripButtonAllOutBoards.Enabled = CommonObjectUtilities.InitializeAddAllButton(typeof(iStarOutputBoard), _board.PartitionID);
                UpdateEligible8InputBoards();
                UpdateEligible8OutputBoards();
            }
        }

        /// <summary>
        /// Marks every reader row eligible first, then locks unused rows if any limit is reached,
        /// then greys out rows marked for deletion. Running these steps in that order means deleted
        /// rows end up disabled whatever the limit outcome. For example, on an Ultra IP ACM parent
        /// with 4 readers, 4 &gt;= UltraIPACMReaderMax, so unused rows are locked.
        /// </summary>
        private void UpdateEligibleReaders()
        {
            // Make all grid rows eligible
            HardwareGridUtilities.MakeAllGridRowsEligible(dataGridViewReaders);

            bool disableUnconfiguredReaders = false;
            // The board's own reader limit is checked before anything on the parent.
            if (Validation.ReadersMaxedOutOniStar(_board))
            {
                disableUnconfiguredReaders = true;
            }
            else
            {
                // The IP type is tested before the plain Ultra ACM type. If the IP type is also an
                // iStarUltraACMBoard, it still gets the IP limits. With a null parent, neither
                // branch runs.
                if ((_ultraAcmParent) is iStarUltraIPACMBoard)
                {
                    // A null type list counts readers of every type on the parent.
                    int totalReaders = Validation.TotalReadersOnModifiedObject(_ultraAcmParent, null);
                    if (totalReaders >= (int)BoardCapacity.UltraIPACMReaderMax)
                    {
                        disableUnconfiguredReaders = true;
                    }
                    else
                    {
                        // These three protocols share one cap of 2 RM485-family readers per IP
                        // parent. For example, with 2 such readers already present, no more may be
                        // added even though the overall total is under 4.
                        if (this._board.Protocol == iStarComBoardProtocol.RM485 ||
                           this._board.Protocol == iStarComBoardProtocol.OSDPSchlage ||
                           this._board.Protocol == iStarComBoardProtocol.TS485Client)
                        {
                            List<ReaderTypes> readerTypes = new List<ReaderTypes>() { ReaderTypes.RM485Default, ReaderTypes.RM485Reader, ReaderTypes.RM485Consolidated, ReaderTypes.RM485PhysAccess };
                            if (Validation.TotalReadersOnModifiedObject(_ultraAcmParent, readerTypes) >= (int)BoardCapacity.RM485MaxOnUltraIPACM)
                            {
                                disableUnconfiguredReaders = true;
                            }
                        }

                        if (this._board.Protocol == iStarComBoardProtocol.BLE)
                        {
                            // Only consolidated Schlage 485 readers count against the BLE cap of
                            // 2.
                            List<ReaderTypes> readerTypes = new List<ReaderTypes>() { ReaderTypes.Schlage485Consolidated };
                            if (Validation.TotalReadersOnModifiedObject(_ultraAcmParent, readerTypes) >= (int)BoardCapacity.Schlage485MaxOnUltraIPACM)
                            {
                                disableUnconfiguredReaders = true;
                            }
                        }

                        // BLE readers are also locked whenever the parent still has offline mode
                        // enabled, whatever the counts are.
                        if (this._board.Protocol == iStarComBoardProtocol.BLE && !_ultraAcmParent.DisableOfflineMode)
                        {
                            disableUnconfiguredReaders = true;
                        }
                    }
                }
                else if ((_ultraAcmParent) is iStarUltraACMBoard)
                {
                    // On a non-IP Ultra ACM, only the three listed RM485 reader types count toward
                    // the limit of 8.
                    int totalReaders = Validation.TotalReadersOnModifiedObject(_ultraAcmParent, new List<ReaderTypes>() { ReaderTypes.RM485Default, ReaderTypes.RM485Consolidated, ReaderTypes.RM485Reader });
                    if (totalReaders >= (int)BoardCapacity.UltraACMReaderMax)
                    {
                        disableUnconfiguredReaders = true;
                    }
                }
            }

            // Make all (unconfigured) grid rows ineligible if it's not allowed to add any readers
            if (disableUnconfiguredReaders)
            {
                HardwareGridUtilities.MakeAllUnusedGridRowsIneligible(dataGridViewReaders);
            }

            HardwareGridUtilities.MarkDeletedGridRowsDisabled(dataGridViewReaders);
        }

        /// <summary>
        /// Unlocks every input board row, then locks unused rows once the parent already has 16
        /// configured input boards.
        /// </summary>
        private void UpdateEligible8InputBoards()
        {
            // Make all grid rows eligible
            HardwareGridUtilities.MakeAllGridRowsEligible(dataGridViewInputBoards);

            // The count is taken on the parent, so input boards on every com board of that parent
            // share one limit.
            if (iStarUltraACMBoard.ConfiguredExpansionBoardCount(_ultraAcmParent, typeof(iStarInputBoard)) >= (int)BoardCapacity.ExpansionBoardMax)
            {
                // Make all (unconfigured) grid rows ineligible if it's not allowed to add any more boards
                HardwareGridUtilities.MakeAllUnusedGridRowsIneligible(dataGridViewInputBoards);
            }
        }

        /// <summary>
        /// The same rule as for input boards, counted separately for output boards against the same
        /// limit of 16.
        /// </summary>
        private void UpdateEligible8OutputBoards()
        {
            // Make all grid rows eligible
            HardwareGridUtilities.MakeAllGridRowsEligible(dataGridViewOutputBoards);

            if (iStarUltraACMBoard.ConfiguredExpansionBoardCount(_ultraAcmParent, typeof(iStarOutputBoard)) >= (int)BoardCapacity.ExpansionBoardMax)
            {
                // Make all (unconfigured) grid rows ineligible if it's not allowed to add any more boards
                HardwareGridUtilities.MakeAllUnusedGridRowsIneligible(dataGridViewOutputBoards);
            }
        }

        /// <summary>
        /// Gives a new row a default name only when its Name cell is empty. The format is the
        /// translated grid type, then the 1-based row number, a dash and the board name. For
        /// example, row index 0 on a board named "B1" becomes the translated type name followed by
        /// "1-B1".
        /// </summary>
        private void dataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            DataGridView theSender = sender as DataGridView;

            // Only the first added row of the event is examined, through e.RowIndex.
            if (theSender[(int)iStarComBoardEditControlGridColumnType.Name, e.RowIndex].Value == null)
            {
                // Grids with no GridType keep the empty name.
                if (theSender.GridType != null)
                {
                    string retval = CoreUtilities.GetTranslatedNameFromType(theSender.GridType);
                    theSender[(int)iStarComBoardEditControlGridColumnType.Name, e.RowIndex].Value = string.Format(CultureInfo.InvariantCulture, "{0}{1}-{2}", retval, e.RowIndex + 1, _board.Name);
                }
            }
        }

        /// <summary>
        /// The General tab is set up before maintenance mode, and both need ParentForm. All later
        /// handlers assume _board and the borrowed name text box already exist.
        /// </summary>
        private void IStarComBoardEditControl_Load(object sender, EventArgs e)
        {
            this.SetUpGeneralTabPage();
            this.SetUpMaintenanceMode();

            // Each Enter handler builds its page's grid on the first visit only.
            tabPageReader.Enter += new EventHandler(this.tabPageReader_Enter);
            tabPageExtensionBoards.Enter += new EventHandler(this.tabPageExtensionBoards_Enter);
            tabPageSchlage.Enter += new EventHandler(this.tabPageSchlage_Enter);
            this.TabControlComBoard.SelectedIndexChanged += new EventHandler(this.TabControl_SelectedIndexChanged);

            // Reader type and eligibility are recomputed after edits, committed value changes and
            // focus loss. This keeps the limits current however the user leaves a cell.
            dataGridViewReaders.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridViewReaders_CellEndEdit);
            dataGridViewReaders.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridViewReaders_CellValueChanged);
            dataGridViewReaders.LostFocus += new EventHandler(this.dataGridViewReaders_LostFocus);
            dataGridViewInputBoards.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridViewInputBoards_CellEndEdit);
            dataGridViewOutputBoards.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridViewOutputBoards_CellEndEdit);
            // Validated fires only after the text passes validation, so the board and grid names
            // change only then.
            this.nameTextBox.Validated += new EventHandler(this.IStarComBoardNameChanged);
            // Set on the borrowed form control, so it caps board names typed on this form.
            nameTextBox.MaxLength = 115;
        }

        /// <summary>
        /// Leaving the reader grid refreshes reader types for the current protocol, then recomputes
        /// eligibility.
        /// </summary>
        private void dataGridViewReaders_LostFocus(object sender, EventArgs e)
        {
            HardwareGridUtilities.UpdateReadersGridReaderType(dataGridViewReaders, _board.Protocol);
            UpdateEligibleReaders();
        }

        private void dataGridViewReaders_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Acts only once the checkbox value is committed; a change while the cell is still in
            // edit mode is ignored.
            if (dataGridViewReaders.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewCheckBoxCell &&
                dataGridViewReaders.Rows[e.RowIndex].Cells[e.ColumnIndex].IsInEditMode == false)
            {               
                HardwareGridUtilities.UpdateReadersGridReaderType(dataGridViewReaders, _board.Protocol);
                UpdateEligibleReaders();
            }
        }

        /// <summary>
        /// Both the "on" and "off" permissions for this board are needed to enable the form's
        /// maintenance checkbox. Otherwise the box is disabled but still shows the board's current
        /// state.
        /// </summary>
        private void SetUpMaintenanceMode()
        {
            // The permission lookup uses the client component registered for the board's class
            // type, identified by its runtime type name.
            IClientComponent clientComponent = ClientComponentsManager.GetComponent(_board.ClassType);
            if (ClientComponentsManager.TheCurrentOperator.CanDo(
                clientComponent.GetType().ToString(),
                MaintenanceModeOnExecutor.MenuID,
                _board.ObjectKey) &&
                 ClientComponentsManager.TheCurrentOperator.CanDo(
                clientComponent.GetType().ToString(),
                MaintenanceModeOffExecutor.MenuID,
                _board.ObjectKey))
            {
                // The checkbox is fetched by name from the parent form's direct children, so a box
                // nested inside a panel is not found.
                this.maintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                if (this.maintenanceModeCheckBox != null)
                {
                    MaintenanceModeUtilities.EnableCheckBox(this.maintenanceModeCheckBox);
                    this.IStarComBoardToolTip.SetToolTip(this.maintenanceModeCheckBox, Resources.iStarBoardMaintenanceModeToolTipText);
                    this.maintenanceModeCheckBox.Checked = _board.MaintenanceMode;
                }
            }
            else
            {
                this.maintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                MaintenanceModeUtilities.DisableCheckBox(this.maintenanceModeCheckBox);
                if (this.maintenanceModeCheckBox != null)
                {
                    this.maintenanceModeCheckBox.Checked = _board.MaintenanceMode;
                }
            }
        }

        private void dataGridViewReaders_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            HardwareGridUtilities.UpdateReadersGridReaderType((DataGridView)sender, _board.Protocol);
            UpdateEligibleReaders();
        }

        private void dataGridViewInputBoards_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            UpdateEligible8InputBoards();
        }

        private void dataGridViewOutputBoards_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            UpdateEligible8OutputBoards();
        }

        /// <summary>
        /// Finds the form's name box, then fills the controller and partition. The protocol is
        /// selected before the tab pages are built and before the change handler is attached, so
        /// the initial selection does not count as a user change. The same order is followed for
        /// the baud combo box.
        /// </summary>
        private void SetUpGeneralTabPage()
        {
            // Only top-level form controls are searched. If several have this name, the last one
            // wins.
            foreach (Control c in this.ParentForm.Controls)
            {
                if (c.Name == "nameTextBox")
                {
                    this.nameTextBox = c as TextBox;
                }
            }

            // set controller name to static controller reference
            iStarController iStarController = _board.Controller as iStarController;
            if (iStarController != null)
            {
                textBoxController.Text = iStarController.Name;
                // The board takes its partition from its controller. The grid partition checks in
                // TabControl_SelectedIndexChanged rely on this.
                _board.PartitionID = iStarController.PartitionID;
            }

            // setup protocol combo box
            if (((iStarComBoard)_board).AvailableProtocols != null)
            {
                // The direct cast to iStarComBoard assumes the concrete type even though _board is
                // declared as an interface.
                ProtocolComboBoxUtilities.SetUpProtocolComboBox(this.comboBoxProtocol, ((iStarComBoard)_board).AvailableProtocols);
            }
            else
            {
                // Fallback list used when the board offers no protocol list of its own.
                ProtocolComboBoxUtilities.SetUpProtocolComboBox(this.comboBoxProtocol, new iStarComBoardProtocol[] { iStarComBoardProtocol.RM485, iStarComBoardProtocol.Schlage, iStarComBoardProtocol.Osdp, iStarComBoardProtocol.OSDPSchlage });
            }

            this.comboBoxProtocol.SelectedValue = _board.Protocol;
            this.LoadTabPagesForProtocol();
            this.ManageProtocolComboEnabled();
            this.comboBoxProtocol.SelectedIndexChanged += new EventHandler(this.comboBoxProtocol_SelectedIndexChanged);

            // setup baudrate combo box
            this.SetUpBaudrateComboBox();
            // The baud items must be added before this call selects one of them.
            this.ManageBaudrateComboBox();
            this.comboBoxBaud.SelectedIndexChanged += new EventHandler(this.comboBoxBaud_SelectedIndexChanged);

            // The combo box states are recomputed on each return to General, since grid edits may
            // have added or removed children.
            tabPageGeneral.Enter += new EventHandler(tabPageGeneral_Enter);
        }

        private void tabPageGeneral_Enter(object sender, EventArgs e)
        {
            this.ManageProtocolComboEnabled();
            this.ManageBaudrateComboBox();
        }

        /// <summary>
        /// Enables the protocol combo box only when every child object is marked for deletion, or
        /// when there are none. For example, one live reader disables it, so the protocol cannot
        /// change while it still has children.
        /// </summary>
        private void ManageProtocolComboEnabled()
        {
            this.comboBoxProtocol.Enabled = true;
            if (_board.Container.Count > 0)
            {
                foreach (IDataServiceObject boardComponent in _board.Container)
                {
                    if (!boardComponent.MarkForDeletion)
                    {
                        this.comboBoxProtocol.Enabled = false;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the reader grid on the first visit, with the board's own allowance. For OSDP
        /// Schlage it uses 2 rows under an Ultra IP ACM parent, 8 under an Ultra ACM parent, and
        /// otherwise keeps the first build.
        /// </summary>
        private void tabPageReader_Enter(object sender, EventArgs e)
        {
            if (_readersInitialized)
            {
                return;
            }

            // What structures does this board have.
            int howManyReadersAllowed = 0;

            iStarComBoard board = _board as iStarComBoard;

            if (board != null)
            {
                // Stays 0 when the board is not an iStarComBoard.
                howManyReadersAllowed = board.HowManyReadersAllowed();
            }

            // Normal readers
            HardwareGridUtilities.InitializeHardwareGrid(dataGridViewReaders, typeof(iStarReader), howManyReadersAllowed, true, new DataGridViewRowsAddedEventHandler(HardwareGridUtilities.DataGridView_RowsAdded), new DataGridViewCellEventHandler(HardwareGridUtilities.DataGridView_CellContentClick));

            // OSDP Schlage overrides the count only when the direct parent is an Ultra board;
            // _ultraAcmParent is not consulted here.
            if (this._board.Protocol == iStarComBoardProtocol.OSDPSchlage)
            {
                int maxSchlageReadersAllowed = 1;

                if (_board.Parent is iStarUltraIPACMBoard)
                {
                    // ultra 3 readers allowed
                    maxSchlageReadersAllowed = (int)iStarComBoardEditControlIn485ReadersAllowedPerBoard.Ultra3ReadersAllowed;
                }
                else if ((_board.Parent) is iStarUltraACMBoard)
                {
                    // Ultra plus 8 readers allowed
                    maxSchlageReadersAllowed = (int)iStarComBoardEditControlIn485ReadersAllowedPerBoard.UltraPlusReadersAllowed;
                }

                if (maxSchlageReadersAllowed > 1)
                {
                    // The grid is built a second time, with the Schlage count replacing the
                    // board's allowance.
                    HardwareGridUtilities.InitializeHardwareGrid(dataGridViewReaders, typeof(iStarReader), maxSchlageReadersAllowed, true, new DataGridViewRowsAddedEventHandler(HardwareGridUtilities.DataGridView_RowsAdded), new DataGridViewCellEventHandler(HardwareGridUtilities.DataGridView_CellContentClick));
                    HardwareGridUtilities.InitializeHardwareGridColumns(dataGridViewReaders, (int)iStarComBoardEditControlGridColumnType.Index, true);
                }
                else
                {
                    HardwareGridUtilities.InitializeHardwareGridColumns(dataGridViewReaders, (int)iStarComBoardEditControlGridColumnType.Index, true);
                }
            }
            else
            {
                HardwareGridUtilities.InitializeHardwareGridColumns(dataGridViewReaders, (int)iStarComBoardEditControlGridColumnType.Index, true);
            }

            HardwareGridUtilities.InitializeToolbarButtons(toolStripButtonAllReaders, toolStripButtonDeleteReaders, dataGridViewReaders);

            // comboBoxProtocol_SelectedIndexChanged clears this flag, so the next visit rebuilds
            // the grid for the new protocol.
            _readersInitialized = true;
        }

        /// <summary>
        /// The items are boxed int values of 9600, 38400 and 115200. A stored baud rate is selected
        /// only when it equals one of them.
        /// </summary>
        private void SetUpBaudrateComboBox()
        {
            this.comboBoxBaud.Items.Add((int)iStarComBoardEditControliStarSchlageBaudRate.BaudRateSlow);
            this.comboBoxBaud.Items.Add((int)iStarComBoardEditControliStarSchlageBaudRate.BaudRateFast);
            this.comboBoxBaud.Items.Add((int)iStarComBoardEditControliStarSchlageBaudRate.BaudRatePRIAIR);
        }

        /// <summary>
        /// Chooses one allowance used for both the input and output grids. RM485 gives 1 under an
        /// Ultra IP ACM parent and 8 under an Ultra ACM parent. BLE gives 1, and any other protocol
        /// gives 8.
        /// </summary>
        private void tabPageExtensionBoards_Enter(object sender, EventArgs e)
        {
            if (_extensionBoardsInitialized)
            {
                return;
            }

            // What structures does this board have?
            int howManyOutputsAllowed = 0;

            switch (_board.Protocol)
            {
                case iStarComBoardProtocol.RM485:
                    {
                        // A new RM485 board that is not of RM board type leaves the allowance at
                        // 0, so its grids get no rows. A saved board skips the type check.
                        if (_board.State == ObjectState.New)
                        {
                            if (_board.BoardType != iSTARBoardTypes.RM)
                            {
                                break;
                            }

                            if (_board.Parent is iStarUltraIPACMBoard)
                            {
                                howManyOutputsAllowed = (int)iStarComBoardEditControlInOut485AllowedPerBoard.Ultra3IPAllowed;
                            }
                            else if ((_board.Parent) is iStarUltraACMBoard)
                            {
                                howManyOutputsAllowed = (int)iStarComBoardEditControlInOut485AllowedPerBoard.UltraPlusAllowed;
                            }
                        }
                        else
                        {
                            if (_board.Parent is iStarUltraIPACMBoard)
                            {
                                howManyOutputsAllowed = (int)iStarComBoardEditControlInOut485AllowedPerBoard.Ultra3IPAllowed;
                            }
                            else if ((_board.Parent) is iStarUltraACMBoard)
                            {
                                howManyOutputsAllowed = (int)iStarComBoardEditControlInOut485AllowedPerBoard.UltraPlusAllowed;
                            }
                        }

                        break;
                    }

                case iStarComBoardProtocol.BLE:
                    {
                        howManyOutputsAllowed = (int)iStarComBoardEditControlInOut485AllowedPerBoard.BLEAllowed;
                        break;
                    }

                default:
                    {
                        howManyOutputsAllowed = (int)iStarComBoardEditControlInOutConventionalAllowedPerBoard.DefaultAllowed;
                        break;
                    }
            }

            // The input and output grids get the same row count and the same column and toolbar
            // setup.
            HardwareGridUtilities.InitializeHardwareGrid(dataGridViewInputBoards, typeof(iStarInputBoard), howManyOutputsAllowed, true, new DataGridViewRowsAddedEventHandler(HardwareGridUtilities.DataGridView_RowsAdded), new DataGridViewCellEventHandler(HardwareGridUtilities.DataGridView_CellContentClick));
            HardwareGridUtilities.InitializeHardwareGridColumns(dataGridViewInputBoards, (int)iStarComBoardEditControlGridColumnType.Index, false);
            HardwareGridUtilities.InitializeToolbarButtons(toolStripButtonAllInBoards, toolStripButtonDeleteInBoards, dataGridViewInputBoards);

            HardwareGridUtilities.InitializeHardwareGrid(dataGridViewOutputBoards, typeof(iStarOutputBoard), howManyOutputsAllowed, true, new DataGridViewRowsAddedEventHandler(HardwareGridUtilities.DataGridView_RowsAdded), new DataGridViewCellEventHandler(HardwareGridUtilities.DataGridView_CellContentClick));
            HardwareGridUtilities.InitializeHardwareGridColumns(dataGridViewOutputBoards, (int)iStarComBoardEditControlGridColumnType.Index, false);
            HardwareGridUtilities.InitializeToolbarButtons(toolStripButtonAllOutBoards, toolStripButtonDeleteOutBoards, dataGridViewOutputBoards);

            _extensionBoardsInitialized = true;
        }

        private void tabPageSchlage_Enter(object sender, EventArgs e)
        {
            if (_schlageInitialized)
            {
                return;
            }

            // The PIM grid has a fixed 16 rows regardless of protocol or parent.
            const int NumPims = 16;
            HardwareGridUtilities.InitializeHardwareGrid(
                    dataGridViewSchlage, 
                    typeof(iStarPIM485Board), 
                    NumPims, 
                    true, 
                    new DataGridViewRowsAddedEventHandler(HardwareGridUtilities.DataGridView_RowsAdded), 
                    new DataGridViewCellEventHandler(HardwareGridUtilities.DataGridView_CellContentClick));

            HardwareGridUtilities.InitializeHardwareGridColumns(dataGridViewSchlage, (int)iStarComBoardEditControlGridColumnType.Index, false);
            HardwareGridUtilities.InitializeToolbarButtons(toolStripButtonAllPims, toolStripButtonDeletePims, dataGridViewSchlage);

            _schlageInitialized = true;
        }

        /// <summary>
        /// Runs once the form's name box validates. It renames the board and resets the name column
        /// of the reader, input and output grids using the new name; the Schlage grid is not
        /// touched.
        /// </summary>
        private void IStarComBoardNameChanged(object sender, EventArgs e)
        {
            string newName = nameTextBox.Text;

            _board.Name = newName;
            HardwareGridUtilities.ResetNameColumn(dataGridViewReaders, newName);
            HardwareGridUtilities.ResetNameColumn(dataGridViewInputBoards, newName);
            HardwareGridUtilities.ResetNameColumn(dataGridViewOutputBoards, newName);
        }

        private void comboBoxProtocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores events that leave the protocol unchanged. The SelectedValue set inside
            // LoadTabPagesForProtocol can raise this event again, and this check stops that from
            // looping.
            if (_board.Protocol != (iStarComBoardProtocol)this.comboBoxProtocol.SelectedValue)
            {
                _board.Protocol = (iStarComBoardProtocol)this.comboBoxProtocol.SelectedValue;
                // Clears only the reader flag; the extension board and Schlage grids keep their
                // first build.
                _readersInitialized = false;
                this.LoadTabPagesForProtocol();
                this.ManageProtocolComboEnabled();
                this.ManageBaudrateComboBox();
            }
        }

        /// <summary>
        /// Shows the baud rate only for OSDP Schlage. It selects the board's value, falling back to
        /// 9600 when the value is not in the list or the read throws. It then disables the box
        /// while any child is not marked for deletion, following the same rule as the protocol
        /// combo box.
        /// </summary>
        private void ManageBaudrateComboBox()
        {
            if (_board.Protocol == iStarComBoardProtocol.OSDPSchlage)
            {
                this.labelBaudRate.Visible = true;
                this.comboBoxBaud.Visible = true;
                try
                {
                    this.comboBoxBaud.SelectedItem = ((iStarComBoard)_board).Baudrate;

                    // A value that matches none of the three items leaves SelectedItem null.
                    if (this.comboBoxBaud.SelectedItem == null)
                    {
                        this.comboBoxBaud.SelectedItem = (int)iStarComBoardEditControliStarSchlageBaudRate.BaudRateSlow;
                    }
                }
                catch (Exception)
                {
                    // Any failure while reading or applying the board's baud rate also falls back
                    // to 9600.
                    this.comboBoxBaud.SelectedItem = (int)iStarComBoardEditControliStarSchlageBaudRate.BaudRateSlow;
                }

                this.comboBoxBaud.Enabled = true;
                if (_board.Container.Count > 0)
                {
                    foreach (IDataServiceObject boardComponent in _board.Container)
                    {
                        if (!boardComponent.MarkForDeletion)
                        {
                            this.comboBoxBaud.Enabled = false;
                            break;
                        }
                    }
                }
            }
            else
            {
                this.labelBaudRate.Hide();
                this.comboBoxBaud.Hide();
            }
        }

        /// <summary>
        /// Writes the selection straight to the board. The cast assumes an item is selected, which
        /// ManageBaudrateComboBox ensures whenever the box is shown.
        /// </summary>
        private void comboBoxBaud_SelectedIndexChanged(object sender, EventArgs e)
        {
            ((iStarComBoard)_board).Baudrate = (int)this.comboBoxBaud.SelectedItem;
        }

        /// <summary>
        /// Rebuilds the tab set from scratch with General at index 0, then adds only the pages the
        /// protocol needs. For example, RM485 adds Readers at 1 and Extension Boards at 2, Schlage
        /// puts its page at 1, and NoProtocol leaves only General.
        /// </summary>
        private void LoadTabPagesForProtocol()
        {
            this.TabControlComBoard.TabPages.Clear();

            this.TabControlComBoard.TabPages.Insert((int)iStarComBoardEditControlTabPages.General, this.tabPageGeneral);

            // Keeps the combo box in step with the board before the pages are chosen.
            this.comboBoxProtocol.SelectedValue = _board.Protocol;
            switch (_board.Protocol)
            {
                case iStarComBoardProtocol.RM485:
                    {
                        this.LoadRMTabPages();
                        break;
                    }

                case iStarComBoardProtocol.Schlage:
                    {
                        this.LoadSchlagePage();
                        break;
                    }

                case iStarComBoardProtocol.OSDPSchlage:
                    {
                        this.LoadOsdpPages();
                        break;
                    }

                case iStarComBoardProtocol.BLE:
                    {
                        this.LoadBLEPage();
                        break;
                    }

                case iStarComBoardProtocol.TS485Client:
                    {
                        this.LoadTouchscreenPages();
                        break;
                    }

                case iStarComBoardProtocol.NoProtocol:
                default:
                    {
                        // Any unlisted protocol is handled like NoProtocol, leaving only the
                        // General page.
                        this.TabControlComBoard.TabPages.Clear();
                        this.TabControlComBoard.TabPages.Insert((int)iStarComBoardEditControlTabPages.General, this.tabPageGeneral);
                        break;
                    }
            }
        }

        private void LoadBLEPage()
        {
            // Readers
            this.TabControlComBoard.TabPages.Insert((int)iStarComBoardEditControlTabPages.Readers, this.tabPageReader);

            if (dataGridViewReaders.DataObject == null)
            {
                // The grid is bound only the first time, so an existing binding is never replaced.
                dataGridViewReaders.DataObject = _board;
            }
        }

        /// <summary>
        /// Adds the reader page without binding the grid; only the RM485 and BLE loaders set the
        /// reader grid's DataObject.
        /// </summary>
        private void LoadTouchscreenPages()
        {
            // Readers
            this.TabControlComBoard.TabPages.Insert((int)iStarComBoardEditControlTabPages.Readers, this.tabPageReader);
        }

        private void LoadRMTabPages()
        {
            // Readers
            this.TabControlComBoard.TabPages.Insert((int)iStarComBoardEditControlTabPages.Readers, this.tabPageReader);

            // Extension boards
            this.TabControlComBoard.TabPages.Insert((int)iStarComBoardEditControlTabPages.ExtensionBoards, this.tabPageExtensionBoards);

            // If board is created, initialize binding sources
            if (dataGridViewReaders.DataObject == null)
            {
                // The reader grid's binding is the only one checked, and all three grids are bound
                // together.
                dataGridViewReaders.DataObject = _board;
                dataGridViewInputBoards.DataObject = _board;
                dataGridViewOutputBoards.DataObject = _board;
            }
        }

        private void LoadSchlagePage()
        {
            // Uses index 1, the slot Readers would take, because the Schlage protocol loads no
            // reader page.
            this.TabControlComBoard.TabPages.Insert((int)iStarComBoardEditControlTabPages.Schlage, this.tabPageSchlage);

            if (dataGridViewSchlage.DataObject == null)
            {
                dataGridViewSchlage.DataObject = _board;
            }
        }

        private void LoadOsdpPages()
        {
            // Readers
            this.TabControlComBoard.TabPages.Insert((int)iStarComBoardEditControlTabPages.Readers, this.tabPageReader);
        }

        /// <summary>
        /// Writes a formatted, culture-invariant message when the switch allows the given level.
        /// TraceLevel.Off, or any level not listed, matches no case and writes nothing.
        /// </summary>
        private static void XFFormattedTrace(TraceLevel level, string format, params object[] args)
        {
            var traceSwitch = false;

            // set up our trace switches
            switch (level)
            {
                case TraceLevel.Info:
                    traceSwitch = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    traceSwitch = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    traceSwitch = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    traceSwitch = _traceSwitch.TraceVerbose;
                    break;
            }

            if (traceSwitch)
            {
                var message = string.Format(CultureInfo.InvariantCulture, format, args);
                Trace.WriteLine(message);
            }
        }

        /// <summary>
        /// Joins the ToString text of each argument with no separators. It writes the line only
        /// when the switch enables the given level.
        /// </summary>
        private static void XFTrace(TraceLevel level, params object[] source)
        {
            var traceSwitch = false;

            // set up our trace switches
            switch (level)
            {
                case TraceLevel.Info:
                    traceSwitch = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    traceSwitch = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    traceSwitch = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    traceSwitch = _traceSwitch.TraceVerbose;
                    break;
            }

            if (traceSwitch)
            {
                var message = new System.Text.StringBuilder();
                foreach (var item in source)
                {
                    message.Append(item.ToString());
                }

                Trace.WriteLine(message.ToString());
            }
        }

        #region IDisposable Overrides

        /// <summary>
        /// Dispose Resources.
        /// </summary>
        /// <param name="disposing">Indicates whether resources are disposed.</param>
        protected override void Dispose(bool disposing)
        {
            XFTrace(TraceLevel.Verbose, "In IStarComBoardEditControl Dispose");
            // Disposes the container passed to the binding source, error provider and tool tip in
            // InitializeComponent.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Cell positions in every grid built here. Edit is 0, Index 1, Configured 2, Name 3 and
        /// Template 4, and the width share arrays are indexed the same way.
        /// </summary>
        private enum iStarComBoardEditControlGridColumnType
        {
            Edit = 0,
            Index = 1,
            Configured = 2,
            Name = 3,
            Template = 4
        }

        /// <summary>
        /// Insert positions for the tab pages. Schlage shares index 1 with Readers because the two
        /// pages are never loaded together.
        /// </summary>
        private enum iStarComBoardEditControlTabPages
        {
            General = 0,
            Readers = 1,
            ExtensionBoards = 2,
            Schlage = 1
        }

        /// <summary>
        /// Capacity limits compared with the &gt;= operator, so reaching the value already blocks
        /// new rows.
        /// </summary>
        private enum BoardCapacity
        {
            RM485MaxOnUltraIPACM = 2,
            Schlage485MaxOnUltraIPACM = 2,
            UltraIPACMReaderMax = 4,
            UltraACMReaderMax = 8,
            ExpansionBoardMax = 16
        }

        /// <summary>
        /// Reader row counts used only for OSDP Schlage boards in tabPageReader_Enter.
        /// </summary>
        private enum iStarComBoardEditControlIn485ReadersAllowedPerBoard
        {
            Ultra3ReadersAllowed = 2,
            UltraPlusReadersAllowed = 8
        }

        /// <summary>
        /// Expansion board row counts used for RM485 and BLE boards in
        /// tabPageExtensionBoards_Enter.
        /// </summary>
        private enum iStarComBoardEditControlInOut485AllowedPerBoard
        {
            Ultra3IPAllowed = 1,
            BLEAllowed = 1,
            UltraPlusAllowed = 8
        }

        /// <summary>
        /// Expansion board row count used for any protocol other than RM485 and BLE.
        /// </summary>
        private enum iStarComBoardEditControlInOutConventionalAllowedPerBoard
        {
            DefaultAllowed = 8
        }

        /// <summary>
        /// The baud rates offered for OSDP Schlage. BaudRateSlow is also the fallback when the
        /// stored value is missing or invalid.
        /// </summary>
        private enum iStarComBoardEditControliStarSchlageBaudRate
        {
            BaudRateSlow = 9600,
            BaudRateFast = 38400,
            BaudRatePRIAIR = 115200
        }
    }
}
