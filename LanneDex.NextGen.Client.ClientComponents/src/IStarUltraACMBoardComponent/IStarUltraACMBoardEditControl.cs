/*
 * Provides the WinForms editor that a host form shows for one iStar Ultra ACM or Ultra SE ACM
 * board. The host passes the board in through DataObject, which keeps it in _board, gives a new
 * board its SPI port from a parent SpiPort, and binds it to the binding source behind the
 * read-only status and board-info text boxes. Load must run after that, because it reads _board.
 * It hides the network fields, builds the input, output, reader and RS485 grids, reshapes the
 * status tab for SE boards, and wires tab-change and reader-edit handlers. It also picks up the
 * parent form's name text box and maintenance mode checkbox. After that, changing tabs rebinds the
 * toolbar buttons and refreshes reader eligibility or the status error marks. Renaming the board
 * rebuilds the generated row names, and Saving copies the checkbox back to the board.
 */
namespace LanneDex.NextGen.Client.ClientComponents.IStarUltraACMBoardComponent
{
    using LanneDex.CrossFire.Client.ClientComponentsFramework;
    using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Misc;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
    using LanneDex.NextGen.Client.ClientComponents.Properties;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using LanneDex.NextGen.Common.SecurityObjects;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    /// <summary>
    /// Editor for one Ultra ACM expansion board. It fills the input, output, reader and RS485 grids
    /// from the board, shows live status, and pushes the maintenance mode checkbox back to the
    /// board when saving.
    /// </summary>
    public class IStarUltraACMBoardEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        public IStarUltraACMBoardEditControl()
        {
            this.InitializeComponent();
            if (!this.DesignMode)
            {
                // Load runs the board-dependent setup, so DataObject must already have given
                // _board a board before the control is first shown in its parent form.
                this.Load += new EventHandler(this.IStarUltraACMBoardEditControl_Load);
            }

            // Eleven status text boxes get the framework's LiveData flag right after
            // InitializeComponent creates them. The node type and duplicate ID boxes are among
            // them and also get error marks in CheckStatusTabValues. The high latency and PoE
            // boxes are left without the flag.
            this.textBoxProc1CommStatus.LiveData = true;
            this.textBoxProc2CommStatus.LiveData = true;
            this.textBoxProc1Firmware.LiveData = true;
            this.textBoxProc2Firmware.LiveData = true;

            this.textBoxFAIKeyEnablec.LiveData = true;
            this.textBoxLock1Power.LiveData = true;
            this.textBoxLock2Power.LiveData = true;
            this.textBoxReaderPower.LiveData = true;
            this.textBoxFAIOutputsEnabled.LiveData = true;

            this.textBoxDuplicateIDCount.LiveData = true;
            this.textBoxNodeType.LiveData = true;            
        }

        protected virtual void IStarUltraACMBoardEditControl_Load(object sender, EventArgs e)
        {
            // Inside the constructor DesignMode is still false, because no site has been assigned
            // yet. This check is what stops the setup below from running in the designer.
            if (this.DesignMode)
            {
                return;
            }

            // The match is on the exact class type. Any other class type skips the network-field
            // hiding, the grid setup and the Triggers tab removal.
            if (this._board.ClassType == typeof(iStarUltraACMBoard))
            {
                // These controls are hidden rather than removed, so they stay in the control tree
                // and their fields stay valid for code that touches them later.
                this.textBoxMACAddress.Visible = false;
                this.textBoxIPAddress.Visible = false;
                this.checkBoxUseDHCP.Visible = false;
                this.labelMACAddress.Visible = false;
                this.labelIPAddress.Visible = false;
                this.labelIPACMNumber.Visible = false;
                this.groupBoxOfflineMode.Visible = false;

                // The inputs, outputs and status setups each read _board.BoardType to size or hide
                // their own controls. The reader and RS485 setups do not depend on the board type.
                this.InitializeInputsTab();
                this.InitializeOutputsTab();
                this.InitializeWiegandTab();
                this.InitializeRS485Tab();
                this.InitializeStatusTab();

                this.groupBoxPrimaryOutputs.Text = Resources.GroupBoxOutputBaseLabel;
                // Only the page is taken out of the tab control. The tabPageTriggers and
                // groupBoxTrigger fields still reference live objects, so code that reaches them
                // does not get null.
                this.tabControlUltraAcm.TabPages.Remove(this.tabPageTriggers);
            }

            // This runs after the base output label is set on the line above, so SE boards end up
            // with the SE label.
            if (this._board.BoardType == iSTARBoardTypes.UltraSEACM)
            {
                this.groupBoxPrimaryOutputs.Text = Resources.GroupBoxSEOutputLabel;
            }

            // These handlers are added only after the grids exist. SelectedIndexChanged fires on a
            // tab change, so the General tab shown first (SelectedIndex 0 in InitializeComponent)
            // gets no toolbar binding until the user switches tabs.
            this.tabControlUltraAcm.SelectedIndexChanged += new EventHandler(this.tabControlUltraAcm_SelectedIndexChanged);
            // Every finished edit of a reader cell goes through UpdateEligibleReaders, so row
            // eligibility follows the reader counts while the user works in the grid.
            this.dataGridViewReaders.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridViewReaders_CellEndEdit);

            // Only the parent form's top-level controls are searched. The form must contain a
            // TextBox named "nameTextBox", because the handler and MaxLength below are set on it
            // directly.
            foreach (Control control in this.ParentForm.Controls)
            {
                // The name match is exact and case sensitive. If several top-level controls had
                // this name, the last one found would be kept.
                if (control.Name == "nameTextBox")
                {
                    this.nameTextBox = control as System.Windows.Forms.TextBox;
                }
            }

            // This call also reads ParentForm.Controls, and it must run in Load because the parent
            // form and its controls are not reachable from the constructor.
            this.SetupMaintenanceMode();

            // Validated fires only after the text box passes validation, so the grid names are
            // rebuilt from the accepted name and not on every keystroke.
            this.nameTextBox.Validated += new EventHandler(this.UltraACMBoardNameChanged);
            this.nameTextBox.MaxLength = 115;
        }

        protected void SetupMaintenanceMode()
        {
            // Permissions are checked against the runtime type name of the client component
            // registered for this board's class type.
            IClientComponent component = ClientComponentsManager.GetComponent(this._board.ClassType);
            // The checkbox is enabled only if the operator may switch maintenance mode both on and
            // off. Lacking either right disables it.
            if (ClientComponentsManager.TheCurrentOperator.CanDo(component.GetType().ToString(), MaintenanceModeOnExecutor.MenuID, this._board.ObjectKey) &&
                ClientComponentsManager.TheCurrentOperator.CanDo(component.GetType().ToString(), MaintenanceModeOffExecutor.MenuID, this._board.ObjectKey))
            {
                // The string indexer of a ControlCollection returns null when no control has that
                // name, and the as-cast gives null for a control that is not a CheckBox. The null
                // test below covers both cases.
                this.maintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as System.Windows.Forms.CheckBox;
                if (this.maintenanceModeCheckBox != null)
                {
                    MaintenanceModeUtilities.EnableCheckBox(this.maintenanceModeCheckBox);
                    this.IStarUltraAcmToolTip.SetToolTip(this.maintenanceModeCheckBox, Resources.iStarBoardMaintenanceModeToolTipText);
                    // The checkbox starts from the board's stored state. Saving copies it back to
                    // the board.
                    this.maintenanceModeCheckBox.Checked = this._board.MaintenanceMode;
                }
            }
            else
            {
                // This branch also assigns the field and shows the board's stored state. Unlike
                // the enabled branch, it adds no tool tip and calls DisableCheckBox instead of
                // EnableCheckBox.
                this.maintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as System.Windows.Forms.CheckBox;
                if (this.maintenanceModeCheckBox != null)
                {
                    this.maintenanceModeCheckBox.Checked = this._board.MaintenanceMode;
                }

                MaintenanceModeUtilities.DisableCheckBox(this.maintenanceModeCheckBox);
            }
        }

        protected virtual void InitializeStatusTab()
        {
            if (this._board.BoardType == iSTARBoardTypes.UltraSEACM)
            {
                // Seven controls are hidden: the two lock power rows, each with its label, text
                // box and volts label, plus the board power volts label.
                this.labelLock1Power.Hide();
                this.textBoxLock1Power.Hide();
                this.labelVolts1.Hide();
                this.labelLock2Power.Hide();
                this.textBoxLock2Power.Hide();
                this.labelVolts2.Hide();
                this.labelIPACMPowerVolts.Hide();

                // SE boards keep a single power row, so it gets a general power label.
                this.labelReaderPower.Text = Resources.Power;

                // move the remaining rows up over the two hidden lock power rows
                int rowHeight = this.textBoxLock2Power.Top - this.textBoxLock1Power.Top;
                // Each remaining row moves up by two row pitches. For example, if Lock1 has Top 40
                // and Lock2 has Top 66, rowHeight is 26 and each row below rises by 52. This
                // assumes the lock rows are evenly spaced.
                this.labelReaderPower.Top = this.labelReaderPower.Top - rowHeight * 2;
                this.textBoxReaderPower.Top = this.textBoxReaderPower.Top - rowHeight * 2;
                this.labelVolts3.Top = this.labelVolts3.Top - rowHeight * 2;
                // Only the seven controls named in these assignments move. Any row not listed
                // here, such as the processor and node type rows, keeps its designer position.
                this.labelFAIOutputsEnabled.Top = this.labelFAIOutputsEnabled.Top - rowHeight * 2;
                this.textBoxFAIOutputsEnabled.Top = this.textBoxFAIOutputsEnabled.Top - rowHeight * 2;
                this.labelDuplicateIDCount.Top = this.labelDuplicateIDCount.Top - rowHeight * 2;
                this.textBoxDuplicateIDCount.Top = this.textBoxDuplicateIDCount.Top - rowHeight * 2;
            }

            // The high latency alarm row is hidden for every board type, not only SE.
            this.labelHighLatencyAlarm.Hide();
            this.textBoxHighLatencyAlarm.Hide();
        }

        /// <summary>
        /// Subscribed to nameTextBox.Validated in Load. It takes the new name from that text box,
        /// not from _board.
        /// </summary>
        protected virtual void UltraACMBoardNameChanged(object sender, EventArgs e)
        {
            // After the board name is validated, the generated child names in all six grids are
            // rebuilt from the new name.
            HardwareGridUtilities.ResetNameColumn(this.dataGridViewSpecialInputs, this.nameTextBox.Text);
            HardwareGridUtilities.ResetNameColumn(this.dataGridViewInputs, this.nameTextBox.Text);
            HardwareGridUtilities.ResetNameColumn(this.dataGridViewPrimaryOutputs, this.nameTextBox.Text);
            HardwareGridUtilities.ResetNameColumn(this.dataGridViewSecondaryOutputs, this.nameTextBox.Text);
            HardwareGridUtilities.ResetNameColumn(this.dataGridViewReaders, this.nameTextBox.Text);
            HardwareGridUtilities.ResetNameColumn(this.dataGridViewRS485, this.nameTextBox.Text);
        }

        /// <summary>
        /// Editing any reader cell can change the reader counts, so the row eligibility is checked
        /// again.
        /// </summary>
        protected void dataGridViewReaders_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            this.UpdateEligibleReaders();
        }

        #region Inputs

        /// <summary>
        /// Builds both grids on the Inputs tab. Their All and Delete toolbar buttons are bound
        /// later, when the Inputs tab is selected.
        /// </summary>
        protected virtual void InitializeInputsTab()
        {
            this.InitializeSpecialInputsGrid();
            this.InitializeGeneralInputsGrid();
        }

        protected virtual void InitializeSpecialInputsGrid()
        {
            // The row count of 14 must equal the rows handled in the RowsAdded switch (0 to 13)
            // and the 14 entries in AddSpecialInputValues. Any row past 13 would get an empty
            // name.
            HardwareGridUtilities.InitializeHardwareGrid(
                this.dataGridViewSpecialInputs,
                typeof(iStarInput),
                14,
                true,
                new DataGridViewRowsAddedEventHandler(this.DataGridViewUltraACMSpecialInputs_RowsAdded),
                new DataGridViewCellEventHandler(HardwareGridUtilities.DataGridView_CellContentClick));
            // Columns are added after InitializeHardwareGrid, and the combo values after the
            // columns, because AddSpecialInputValues reads DisplayColumns[1], which exists only
            // once AddSpecialInputColumns has run.
            this.AddSpecialInputColumns();
            this.AddSpecialInputValues();
        }

        protected virtual void DataGridViewUltraACMSpecialInputs_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // The cast uses "as", so a sender of another grid type gives null here.
            LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView grid = sender as LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;
            string inputName = string.Empty;
            switch (e.RowIndex)
            {
                case 0:
                    inputName = Resources.Tamper;
                    break;
                case 1:
                    inputName = Resources.CommFailProcA;
                    break;
                case 2:
                    inputName = Resources.CommFailProcB;
                    break;
                case 3:
                    inputName = Resources.FAISupervisionState;
                    break;
                case 4:
                    inputName = Resources.FAIRelayControl;
                    break;
                case 5:
                    inputName = Resources.FAIKeySupervisionState;
                    break;
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                    // Rows 6 to 13 become power status inputs 1 to 8: row 6 gives 6 - 5 = 1 and
                    // row 13 gives 8. These numbers must match the PowerStatusInputName entries
                    // added in AddSpecialInputValues, so the combo text and the row name agree.
                    inputName = string.Format(Resources.PowerStatusInputName, e.RowIndex - 5);
                    break;
                default:
                    inputName = string.Empty;
                    break;
            }

            // Column 1 is the input type combo and column 3 is the name text box, following the
            // order of AddSpecialInputColumns: Edit, InputType, Configured, Name, Template.
            // Reordering those columns would write these values into the wrong cells.
            grid[1, e.RowIndex].Value = inputName;
            // The generated name uses _board.Name at the moment the row is added. Later renames
            // reach this column through UltraACMBoardNameChanged, which reads the form's name text
            // box.
            grid[3, e.RowIndex].Value = string.Format(CultureInfo.InvariantCulture, Resources.IStarNamedChildNameFormat, inputName, this._board.Name);
        }

        /// <summary>
        /// Only the InputType and Name columns name a data property (SlotIndex and Name). The Edit,
        /// Configured and Template columns pass an empty property string.
        /// </summary>
        protected void AddSpecialInputColumns()
        {
            SelectionColumn column = new SelectionColumn(SelectionColumnGridColType.EditButton, Resources.Edit, "", 2, 20);
            this.dataGridViewSpecialInputs.DisplayColumns.Add(column);

            // Binding this combo to SlotIndex ties each label added in AddSpecialInputValues to
            // the number paired with it, such as Tamper with -1.
            column = new SelectionColumn(SelectionColumnGridColType.ComboBox, Resources.InputType, "SlotIndex", 5, 20);
            this.dataGridViewSpecialInputs.DisplayColumns.Add(column);

            column = new SelectionColumn(SelectionColumnGridColType.Configured, Resources.Configured, "", 3, 20);
            this.dataGridViewSpecialInputs.DisplayColumns.Add(column);

            column = new SelectionColumn(SelectionColumnGridColType.TextBox, Resources.Name, "Name", 6, 20);
            this.dataGridViewSpecialInputs.DisplayColumns.Add(column);

            column = new SelectionColumn(SelectionColumnGridColType.Lookup, Resources.Template, "", 4, 20);
            // The template lookup shows only templates whose ControllerClassType equals the full
            // type name of iStarController, which is bound to the "?" placeholder.
            column.WhereClause = "ControllerClassType = ?";
            object[] whereArgs = new object[] { typeof(iStarController).ToString() };
            column.WhereArgs = whereArgs;
            this.dataGridViewSpecialInputs.DisplayColumns.Add(column);
        }

        protected virtual void AddSpecialInputValues()
        {
            // The order here must follow the row names set in
            // DataGridViewUltraACMSpecialInputs_RowsAdded: tamper, the two comm fails, the three
            // FAI inputs, then power 1 to 8. Each label maps to its own negative slot value.
            SelectionColumn column = this.dataGridViewSpecialInputs.DisplayColumns[1];
            // The slot values are not consecutive: -1, then -18 and -19, then -7 to -9, then -20
            // to -27. Power input n maps to -(19 + n), so input 1 gives -20 and input 8 gives -27.
            column.GridValues.Add(new GridValue(Resources.Tamper, -1));
            column.GridValues.Add(new GridValue(Resources.CommFailProcA, -18));
            column.GridValues.Add(new GridValue(Resources.CommFailProcB, -19));
            column.GridValues.Add(new GridValue(Resources.FAISupervisionState, -7));
            column.GridValues.Add(new GridValue(Resources.FAIRelayControl, -8));
            column.GridValues.Add(new GridValue(Resources.FAIKeySupervisionState, -9));
            column.GridValues.Add(new GridValue(string.Format(Resources.PowerStatusInputName, 1), -20));
            column.GridValues.Add(new GridValue(string.Format(Resources.PowerStatusInputName, 2), -21));
            column.GridValues.Add(new GridValue(string.Format(Resources.PowerStatusInputName, 3), -22));
            column.GridValues.Add(new GridValue(string.Format(Resources.PowerStatusInputName, 4), -23));
            column.GridValues.Add(new GridValue(string.Format(Resources.PowerStatusInputName, 5), -24));
            column.GridValues.Add(new GridValue(string.Format(Resources.PowerStatusInputName, 6), -25));
            column.GridValues.Add(new GridValue(string.Format(Resources.PowerStatusInputName, 7), -26));
            column.GridValues.Add(new GridValue(string.Format(Resources.PowerStatusInputName, 8), -27));
        }

        protected virtual void InitializeGeneralInputsGrid()
        {
            // Ultra ACM boards get 24 general inputs. Every other board type gets 16.
            int inputCount = this._board.BoardType == iSTARBoardTypes.UltraACM ? 24 : 16;
            // Unlike the special inputs grid, whose rows are named by this control's own handler,
            // this grid gets its row names from the shared
            // HardwareGridUtilities.DataGridView_RowsAdded handler.
            HardwareGridUtilities.InitializeHardwareGrid(
                this.dataGridViewInputs,
                typeof(iStarInput),
                inputCount,
                true,
                new DataGridViewRowsAddedEventHandler(HardwareGridUtilities.DataGridView_RowsAdded),
                new DataGridViewCellEventHandler(HardwareGridUtilities.DataGridView_CellContentClick));
            HardwareGridUtilities.InitializeHardwareGridColumns(this.dataGridViewInputs, 1, true);
        }

        #endregion Inputs

        #region Outputs

        protected virtual void InitializeOutputsTab()
        {
            // Eight primary output rows are created for every board that reaches this method. On
            // SE boards, Load relabels their group box afterwards.
            HardwareGridUtilities.InitializeHardwareGrid(
                this.dataGridViewPrimaryOutputs,
                typeof(Output),
                8,
                true,
                new DataGridViewRowsAddedEventHandler(HardwareGridUtilities.DataGridView_RowsAdded),
                new DataGridViewCellEventHandler(HardwareGridUtilities.DataGridView_CellContentClick));
            HardwareGridUtilities.InitializeHardwareGridColumns(this.dataGridViewPrimaryOutputs, 1, true);

            // Only Ultra ACM boards have a secondary output grid. The tab-change handler checks
            // the same condition before binding its toolbar, since the grid is never set up for
            // other types.
            if (this._board.BoardType == iSTARBoardTypes.UltraACM)
            {
                HardwareGridUtilities.InitializeHardwareGrid(
                    this.dataGridViewSecondaryOutputs,
                    typeof(Output),
                    8,
                    true,
                    new DataGridViewRowsAddedEventHandler(this.DataGridViewSecondary_RowsAdded),
                    new DataGridViewCellEventHandler(HardwareGridUtilities.DataGridView_CellContentClick));
                this.AddSecondaryOutputColumns();
                this.AddSecondaryOutputValues();
            }
            else
            {
                // The whole secondary group box is hidden, so its uninitialised grid and toolbar
                // are never shown on other board types.
                this.groupBoxSecondaryOutputs.Hide();
            }
        }

        /// <summary>
        /// Uses the same five-column layout as the special inputs grid, with an Index combo in
        /// place of the input type. Name stays at column 3, the cell that
        /// DataGridViewSecondary_RowsAdded writes.
        /// </summary>
        private void AddSecondaryOutputColumns()
        {
            SelectionColumn column = new SelectionColumn(SelectionColumnGridColType.EditButton, Resources.Edit, "", 2, 20);
            this.dataGridViewSecondaryOutputs.DisplayColumns.Add(column);

            column = new SelectionColumn(SelectionColumnGridColType.ComboBox, Resources.Index, "SlotIndex", 3, 20);
            this.dataGridViewSecondaryOutputs.DisplayColumns.Add(column);

            column = new SelectionColumn(SelectionColumnGridColType.Configured, Resources.Configured, "", 3, 20);
            this.dataGridViewSecondaryOutputs.DisplayColumns.Add(column);

            column = new SelectionColumn(SelectionColumnGridColType.TextBox, Resources.Name, "Name", 8, 20);
            this.dataGridViewSecondaryOutputs.DisplayColumns.Add(column);

            // The same controller-type filter as on the special inputs grid.
            column = new SelectionColumn(SelectionColumnGridColType.Lookup, Resources.Template, "", 4, 20);
            column.WhereClause = "ControllerClassType = ?";
            object[] whereArgs = new object[] { typeof(iStarController).ToString() };
            column.WhereArgs = whereArgs;
            this.dataGridViewSecondaryOutputs.DisplayColumns.Add(column);
        }

        private void AddSecondaryOutputValues()
        {
            // The secondary outputs carry slot indices 9 to 16 but are shown as 1 to 8. Label "1"
            // stores slot 9.
            SelectionColumn column = this.dataGridViewSecondaryOutputs.DisplayColumns[1];
            column.GridValues.Add(new GridValue("1", 9));
            column.GridValues.Add(new GridValue("2", 10));
            column.GridValues.Add(new GridValue("3", 11));
            column.GridValues.Add(new GridValue("4", 12));
            column.GridValues.Add(new GridValue("5", 13));
            column.GridValues.Add(new GridValue("6", 14));
            column.GridValues.Add(new GridValue("7", 15));
            column.GridValues.Add(new GridValue("8", 16));
        }

        private void DataGridViewSecondary_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // The name uses the output number, not the row number. Row 0 gives "Output9-" plus the
            // board name, and row 7 gives Output16, which matches the slot values 9 to 16 in
            // AddSecondaryOutputValues. Column 3 is the Name column.
            this.dataGridViewSecondaryOutputs[3, e.RowIndex].Value = string.Format(
                CultureInfo.InvariantCulture,
                "{0}{1}-{2}",
                Resources.Output,
                (e.RowIndex + 9).ToString(),
                ((iStarBoard)this._board).Name);
        }

        #endregion Outputs

        #region Readers and RS485

        /// <summary>
        /// Creates eight reader rows with the shared row naming and columns. Which unused rows may
        /// be filled is decided later by UpdateEligibleReaders, when the tab is selected and after
        /// each reader cell edit.
        /// </summary>
        protected virtual void InitializeWiegandTab()
        {
            HardwareGridUtilities.InitializeHardwareGrid(
                this.dataGridViewReaders,
                typeof(iStarReader),
                8,
                true,
                new DataGridViewRowsAddedEventHandler(HardwareGridUtilities.DataGridView_RowsAdded),
                new DataGridViewCellEventHandler(HardwareGridUtilities.DataGridView_CellContentClick));
            HardwareGridUtilities.InitializeHardwareGridColumns(this.dataGridViewReaders, 1, true);
        }

        protected virtual void InitializeRS485Tab()
        {
            // These handlers are attached before InitializeHardwareGrid. Handlers run in the order
            // they were subscribed, so this control's click handler runs before any click handler
            // that call adds.
            this.dataGridViewRS485.CurrentCellDirtyStateChanged += new EventHandler(this.dataGridViewRS485_CurrentCellDirtyStateChanged);
            this.dataGridViewRS485.CellContentClick += new DataGridViewCellEventHandler(this.dataGridViewRS485_CellContentClick);
            HardwareGridUtilities.InitializeHardwareGrid(
                this.dataGridViewRS485,
                typeof(iStarComBoard),
                8,
                true,
                new DataGridViewRowsAddedEventHandler(HardwareGridUtilities.DataGridView_RowsAdded),
                new DataGridViewCellEventHandler(HardwareGridUtilities.DataGridView_CellContentClick));
            // RS485 passes false as the last column argument. Every other grid built with
            // InitializeHardwareGridColumns in this class passes true.
            HardwareGridUtilities.InitializeHardwareGridColumns(this.dataGridViewRS485, 1, false);
        }

        protected void dataGridViewRS485_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // The column type is looked up in the framework's DisplayColumns list by the current
            // cell's grid column index, so the two lists must stay in the same order.
            LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView grid = (LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView)sender;
            // Only checkbox columns are committed early. Other cell types keep the grid's normal
            // commit-on-leave behaviour.
            if (grid.DisplayColumns[grid.CurrentCell.ColumnIndex].GridColumnType == SelectionColumnGridColType.Configured &&
                this.dataGridViewRS485.IsCurrentCellDirty)
            {
                // A checkbox cell normally keeps its new value pending until the cell loses focus.
                // Committing on the dirty-state change applies the tick at once.
                this.dataGridViewRS485.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        protected virtual void dataGridViewRS485_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // This handler is subscribed before the shared one, so the protocol limit is already
            // set on the com board when the shared click handler runs for the same click.
            LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView grid = (LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView)sender;
            // Only clicks in the Edit button column adjust the row's protocols.
            if (grid.DisplayColumns[grid.CurrentCell.ColumnIndex].GridColumnType == SelectionColumnGridColType.EditButton)
            {
                // The row's Tag is cast directly, so it must be null or an iStarComBoard. Any
                // other object would make the cast throw.
                iStarComBoard comBoard = (iStarComBoard)grid.CurrentRow.Tag;
                if (comBoard != null)
                {
                    // The com board edited from this row is limited to the RM and OSDP protocols.
                    // A row whose Tag is null is left alone.
                    comBoard.AvailableProtocols = new iStarComBoardProtocol[] { iStarComBoardProtocol.RM, iStarComBoardProtocol.Osdp };
                }
            }
        }

        #endregion Readers and RS485

        /// <summary>
        /// The toolbar buttons are bound again to the grids on the newly selected tab. The readers
        /// tab also recomputes eligibility, and the status tab recomputes its error marks from the
        /// current board values.
        /// </summary>
        protected virtual void tabControlUltraAcm_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each branch binds the All and Delete toolbar buttons of that tab to its own grid.
            // The General tab has no branch, and the Triggers tab has none because Load removes it
            // for the Ultra ACM class type.
            if (this.tabControlUltraAcm.SelectedTab == this.tabPageWiegand)
            {
                HardwareGridUtilities.InitializeToolbarButtons(this.toolStripButtonAllReaders, this.toolStripButtonDeleteReaders, this.dataGridViewReaders);
                this.UpdateEligibleReaders();
            }
            else if (this.tabControlUltraAcm.SelectedTab == this.tabPageInputs)
            {
                HardwareGridUtilities.InitializeToolbarButtons(this.toolStripButtonAllSPInputs, this.toolStripButtonDeleteSPInputs, this.dataGridViewSpecialInputs);
                HardwareGridUtilities.InitializeToolbarButtons(this.toolStripButtonAllInputs, this.toolStripButtonDeleteInputs, this.dataGridViewInputs);
            }
            else if (this.tabControlUltraAcm.SelectedTab == this.tabPageOutputs)
            {
                HardwareGridUtilities.InitializeToolbarButtons(this.toolStripButtonAllPrimaryOutputs, this.toolStripButtonDeletePrimaryOutputs, this.dataGridViewPrimaryOutputs);
                // The same board-type test as in InitializeOutputsTab, because the secondary grid
                // only exists for Ultra ACM.
                if (this._board.BoardType == iSTARBoardTypes.UltraACM)
                {
                    HardwareGridUtilities.InitializeToolbarButtons(this.toolStripButtonAllSecondOutputs, this.toolStripButtonDeleteSecondOutputs, this.dataGridViewSecondaryOutputs);
                }
            }
            else if (this.tabControlUltraAcm.SelectedTab == this.tabPageRS485)
            {
                HardwareGridUtilities.InitializeToolbarButtons(this.toolStripButtonAllRS485, this.toolStripButtonDeleteRS485, this.dataGridViewRS485);
            }
            else if (this.tabControlUltraAcm.SelectedTab == this.tabPageStatus)
            {
                this.CheckStatusTabValues();
            }
        }

        /// <summary>
        /// The tab change handler is the only caller in this class, so the marks are set each time
        /// the Status tab is selected, from the board values at that moment.
        /// </summary>
        protected void CheckStatusTabValues()
        {
            // The error is cleared first so that a condition that has since gone away no longer
            // shows its icon. An empty string removes an ErrorProvider error.
            this.textBoxDuplicateIDCount.FormErrorProvider.SetError(this.textBoxDuplicateIDCount, string.Empty);
            // Any duplicate ID count above zero marks the field in error.
            if (this._board.DuplicateIDCountStatus > 0)
            {
                // For example, a DuplicateIDCountStatus of 1 sets the DuplicateBoardID message,
                // while 0 leaves the error cleared.
                this.textBoxDuplicateIDCount.FormErrorProvider.SetError(this.textBoxDuplicateIDCount, Resources.DuplicateBoardID);
            }

            this.textBoxNodeType.FormErrorProvider.SetError(this.textBoxNodeType, string.Empty);
            // A NodeTypeStatus equal to the enum default counts as not reported and raises no
            // error. Only a reported type that differs from the configured type is flagged.
            if (this._board.NodeTypeStatus != default(iSTARBoardTypes) &&
                this._board.NodeTypeStatus != this._board.BoardType)
            {
                // For example, a board configured as UltraSEACM that reports UltraACM is flagged,
                // and one that reports UltraSEACM is not.
                this.textBoxNodeType.FormErrorProvider.SetError(this.textBoxNodeType, Resources.IncorrectBoardTypeConfiguration);
            }
        }

        /// <summary>
        /// Every row is reset to eligible first, so rows open up again once a count drops below its
        /// limit. Unused rows are then locked when the controller already has 32 or more configured
        /// readers, or this board has 8 or more RM plus Wiegand readers.
        /// </summary>
        protected virtual void UpdateEligibleReaders()
        {
            HardwareGridUtilities.MakeAllGridRowsEligible(this.dataGridViewReaders);
            // The first limit covers the whole controller and the second covers only this board,
            // and reaching either one locks the unused rows. For example, 31 controller readers
            // with 8 on this board still lock them, because the second test holds.
            if (Validation.ConfiguredReadersInController(this._board) >= 32 ||
                iStarUltraACMBoard.RMAndWiegandReaderCount(this._board) >= 8)
            {
                HardwareGridUtilities.MakeAllUnusedGridRowsIneligible(this.dataGridViewReaders);
            }
        }
        
        #region IClientComponentControlEvents Members

        /// <summary>
        /// Nothing is undone here. Maintenance mode reaches the board only in Saving, so a
        /// cancelled edit leaves _board.MaintenanceMode as it was.
        /// </summary>
        public virtual void Canceled(object sender, EventArgs args)
        {
        }

        /// <summary>
        /// Nothing runs after a save. The board's maintenance mode value was already written in
        /// Saving.
        /// </summary>
        public virtual void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        /// <summary>
        /// Runs before the board is saved. It reads maintenanceModeCheckBox, which is assigned only
        /// in SetupMaintenanceMode during Load.
        /// </summary>
        public virtual void Saving(object sender, SaveObjectEventArgs args)
        {
            // handle MaintenanceMode input button setting
            this._board.MaintenanceMode = this.maintenanceModeCheckBox.Checked;
        }

        #endregion IClientComponentControlEvents Members

        #region IClientComponentControlBuilder Members

        public ClientComponentFormBehavior Behavior
        {
            get
            {
                // A new behaviour object is built on each read. ShowMaintenanceMode is set here,
                // and SetupMaintenanceMode looks up a checkBoxMaintenanceMode control on the
                // parent form.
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
        /// This property and the next three hand the host the designer-created error, binding, help
        /// and tool tip components, the same instances this control uses itself.
        /// </summary>
        public ErrorProvider ComponentErrorProvider
        {
            get
            {
                return this.IStarUltraAcmErrorProvider;
            }
        }

        public BindingSource ComponentBindingSource
        {
            get
            {
                return this.IStarUltraAcmBindingSource;
            }
        }

        public HelpProvider ComponentHelpProvider
        {
            get
            {
                return this.IStarUltraAcmHelpProvider;
            }
        }

        public ToolTip ComponentToolTip
        {
            get
            {
                return this.IStarUltraAcmToolTip;
            }
        }

        public virtual IDataServiceObject DataObject
        {
            get
            {
                // Returns the typed field, not the last value given to the setter, so it reads
                // null after a value of another type was assigned.
                return this._board;
            }

            set
            {
                // A value that is not an IiStarUltraACMBoard leaves _board null, and the binding
                // source is not updated.
                this._board = value as IiStarUltraACMBoard;

                if (this._board == null)
                {
                    return;
                }

                // New boards take their SPI port before binding, so the bound controls show it
                // from the start.
                if (this._board.State == ObjectState.New)
                {
                    this.SetNewSpiPort();
                }

                // The untyped value is given to the binding source. Because the as-cast succeeded,
                // it is the same object as _board, and the bound text boxes now show this board.
                this.IStarUltraAcmBindingSource.DataSource = value;
            }
        }

        protected void SetNewSpiPort() 
        {
            // The SPI port is taken from the parent aggregate only when that aggregate is a
            // SpiPort. Otherwise the board's SpiPort is left unchanged.
            if (this._board.Aggregate != null &&
                this._board.Aggregate is SpiPort)
            {
                this._board.SpiPort = ((SpiPort)this._board.Aggregate).Index;
            }
        }

        public string HelpNameSpace
        {
            get
            {
                // The help file path is resolved by Utility.GetHelpNameSpace. HelpKeyWord below
                // names a topic inside a separate Hardware.chm file.
                return Utility.GetHelpNameSpace("help\\MainHelp.chm");
            }
        }

        public virtual string HelpKeyWord
        {
            get
            {
                // The keyword takes the form file.chm::/topic.htm, pointing at one page inside the
                // hardware help file.
                return "Hardware.chm::/iSTAR_Ultra_ACM.htm";
            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer container, which owns the binding source, tool tip and error
        /// provider created with it. The help provider is created without the container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, applies sizes and text from the resource file, and binds the
        /// board info and status text boxes to properties of IStarUltraAcmBindingSource. The
        /// binding source starts with the iStarUltraACMBoard type as its data source, so the
        /// bindings have a schema until DataObject supplies a real board. All seven tab pages are
        /// added here, and Load may later remove Triggers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IStarUltraACMBoardEditControl));
            this.tabControlUltraAcm = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.groupBoxOfflineMode = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.labelDoorNeedFixing = new System.Windows.Forms.Label();
            this.checkBoxDisableOfflineMode = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.groupBoxBoardLocation = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.textBoxIPAddress = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxMACAddress = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.checkBoxUseDHCP = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.textBoxBoardType = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.IStarUltraAcmBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelAcmNumber = new System.Windows.Forms.Label();
            this.labelController = new System.Windows.Forms.Label();
            this.textBoxAcmNumber = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxController = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelIPAddress = new System.Windows.Forms.Label();
            this.labelBoardType = new System.Windows.Forms.Label();
            this.labelMACAddress = new System.Windows.Forms.Label();
            this.labelIPACMNumber = new System.Windows.Forms.Label();
            this.tabPageInputs = new System.Windows.Forms.TabPage();
            this.groupBoxInputs = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.toolStripInputs = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAllInputs = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteInputs = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewInputs = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.groupBoxSpecialInputs = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.toolStripSpecialInputs = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAllSPInputs = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteSPInputs = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewSpecialInputs = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.tabPageOutputs = new System.Windows.Forms.TabPage();
            this.groupBoxSecondaryOutputs = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.toolStripSecondaryOutputs = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAllSecondOutputs = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteSecondOutputs = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewSecondaryOutputs = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.groupBoxPrimaryOutputs = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.toolStripPrimaryOutputs = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAllPrimaryOutputs = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeletePrimaryOutputs = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewPrimaryOutputs = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.tabPageWiegand = new System.Windows.Forms.TabPage();
            this.groupBoxReaders = new System.Windows.Forms.GroupBox();
            this.toolStripReaders = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAllReaders = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteReaders = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewReaders = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.tabPageRS485 = new System.Windows.Forms.TabPage();
            this.groupBoxRS485 = new System.Windows.Forms.GroupBox();
            this.toolStripRS485 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAllRS485 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteRS485 = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewRS485 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.tabPageTriggers = new System.Windows.Forms.TabPage();
            this.groupBoxTrigger = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.tabPageStatus = new System.Windows.Forms.TabPage();
            this.groupBoxDynamicStatus = new System.Windows.Forms.GroupBox();
            this.textBoxHighLatencyAlarm = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelHighLatencyAlarm = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxPoEInstalled = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelIPACMPowerVolts = new System.Windows.Forms.Label();
            this.labelNodeType = new System.Windows.Forms.Label();
            this.textBoxNodeType = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxDuplicateIDCount = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelDuplicateIDCount = new System.Windows.Forms.Label();
            this.labelVolts3 = new System.Windows.Forms.Label();
            this.labelVolts2 = new System.Windows.Forms.Label();
            this.labelVolts1 = new System.Windows.Forms.Label();
            this.textBoxReaderPower = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelReaderPower = new System.Windows.Forms.Label();
            this.textBoxFAIOutputsEnabled = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxLock1Power = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxLock2Power = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxProc2Firmware = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxFAIKeyEnablec = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelFAIOutputsEnabled = new System.Windows.Forms.Label();
            this.labelLock2Power = new System.Windows.Forms.Label();
            this.labelProc2FirmwareVersion = new System.Windows.Forms.Label();
            this.labelFAIKeyLatchStatus = new System.Windows.Forms.Label();
            this.textBoxProc1Firmware = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxProc2CommStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelProc2CommStatus = new System.Windows.Forms.Label();
            this.textBoxProc1CommStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelProc1CommStatus = new System.Windows.Forms.Label();
            this.labelLock1Power = new System.Windows.Forms.Label();
            this.labelProc1FirmwareVersion = new System.Windows.Forms.Label();
            this.IStarUltraAcmToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.IStarUltraAcmErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.IStarUltraAcmHelpProvider = new System.Windows.Forms.HelpProvider();
            this.tabControlUltraAcm.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.groupBoxOfflineMode.SuspendLayout();
            this.groupBoxBoardLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IStarUltraAcmBindingSource)).BeginInit();
            this.tabPageInputs.SuspendLayout();
            this.groupBoxInputs.SuspendLayout();
            this.toolStripInputs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewInputs)).BeginInit();
            this.groupBoxSpecialInputs.SuspendLayout();
            this.toolStripSpecialInputs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSpecialInputs)).BeginInit();
            this.tabPageOutputs.SuspendLayout();
            this.groupBoxSecondaryOutputs.SuspendLayout();
            this.toolStripSecondaryOutputs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSecondaryOutputs)).BeginInit();
            this.groupBoxPrimaryOutputs.SuspendLayout();
            this.toolStripPrimaryOutputs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPrimaryOutputs)).BeginInit();
            this.tabPageWiegand.SuspendLayout();
            this.groupBoxReaders.SuspendLayout();
            this.toolStripReaders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewReaders)).BeginInit();
            this.tabPageRS485.SuspendLayout();
            this.groupBoxRS485.SuspendLayout();
            this.toolStripRS485.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRS485)).BeginInit();
            this.tabPageTriggers.SuspendLayout();
            this.tabPageStatus.SuspendLayout();
            this.groupBoxDynamicStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IStarUltraAcmErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlUltraAcm
            // 
            this.tabControlUltraAcm.Controls.Add(this.tabPageGeneral);
            this.tabControlUltraAcm.Controls.Add(this.tabPageInputs);
            this.tabControlUltraAcm.Controls.Add(this.tabPageOutputs);
            this.tabControlUltraAcm.Controls.Add(this.tabPageWiegand);
            this.tabControlUltraAcm.Controls.Add(this.tabPageRS485);
            this.tabControlUltraAcm.Controls.Add(this.tabPageTriggers);
            this.tabControlUltraAcm.Controls.Add(this.tabPageStatus);
            resources.ApplyResources(this.tabControlUltraAcm, "tabControlUltraAcm");
            this.tabControlUltraAcm.Name = "tabControlUltraAcm";
            this.tabControlUltraAcm.SelectedIndex = 0;
            this.IStarUltraAcmHelpProvider.SetShowHelp(this.tabControlUltraAcm, ((bool)(resources.GetObject("tabControlUltraAcm.ShowHelp"))));
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.groupBoxOfflineMode);
            this.tabPageGeneral.Controls.Add(this.groupBoxBoardLocation);
            resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBoxOfflineMode
            // 
            this.groupBoxOfflineMode.Controls.Add(this.labelDoorNeedFixing);
            this.groupBoxOfflineMode.Controls.Add(this.checkBoxDisableOfflineMode);
            this.groupBoxOfflineMode.ExtValue = 0;
            resources.ApplyResources(this.groupBoxOfflineMode, "groupBoxOfflineMode");
            this.groupBoxOfflineMode.Name = "groupBoxOfflineMode";
            this.groupBoxOfflineMode.TabStop = false;
            // 
            // labelDoorNeedFixing
            // 
            resources.ApplyResources(this.labelDoorNeedFixing, "labelDoorNeedFixing");
            this.labelDoorNeedFixing.Name = "labelDoorNeedFixing";
            this.IStarUltraAcmHelpProvider.SetShowHelp(this.labelDoorNeedFixing, ((bool)(resources.GetObject("labelDoorNeedFixing.ShowHelp"))));
            // 
            // checkBoxDisableOfflineMode
            // 
            resources.ApplyResources(this.checkBoxDisableOfflineMode, "checkBoxDisableOfflineMode");
            this.checkBoxDisableOfflineMode.Name = "checkBoxDisableOfflineMode";
            this.checkBoxDisableOfflineMode.ReadOnlyProperty = false;
            this.checkBoxDisableOfflineMode.UseVisualStyleBackColor = true;
            // 
            // groupBoxBoardLocation
            // 
            this.groupBoxBoardLocation.Controls.Add(this.textBoxIPAddress);
            this.groupBoxBoardLocation.Controls.Add(this.textBoxMACAddress);
            this.groupBoxBoardLocation.Controls.Add(this.checkBoxUseDHCP);
            this.groupBoxBoardLocation.Controls.Add(this.textBoxBoardType);
            this.groupBoxBoardLocation.Controls.Add(this.labelAcmNumber);
            this.groupBoxBoardLocation.Controls.Add(this.labelController);
            this.groupBoxBoardLocation.Controls.Add(this.textBoxAcmNumber);
            this.groupBoxBoardLocation.Controls.Add(this.textBoxController);
            this.groupBoxBoardLocation.Controls.Add(this.labelIPAddress);
            this.groupBoxBoardLocation.Controls.Add(this.labelBoardType);
            this.groupBoxBoardLocation.Controls.Add(this.labelMACAddress);
            this.groupBoxBoardLocation.Controls.Add(this.labelIPACMNumber);
            this.groupBoxBoardLocation.ExtValue = 0;
            resources.ApplyResources(this.groupBoxBoardLocation, "groupBoxBoardLocation");
            this.groupBoxBoardLocation.Name = "groupBoxBoardLocation";
            this.groupBoxBoardLocation.TabStop = false;
            // 
            // textBoxIPAddress
            // 
            resources.ApplyResources(this.textBoxIPAddress, "textBoxIPAddress");
            this.textBoxIPAddress.Name = "textBoxIPAddress";
            // 
            // textBoxMACAddress
            // 
            resources.ApplyResources(this.textBoxMACAddress, "textBoxMACAddress");
            this.textBoxMACAddress.Name = "textBoxMACAddress";
            // 
            // checkBoxUseDHCP
            // 
            resources.ApplyResources(this.checkBoxUseDHCP, "checkBoxUseDHCP");
            this.checkBoxUseDHCP.Name = "checkBoxUseDHCP";
            this.checkBoxUseDHCP.ReadOnlyProperty = false;
            this.checkBoxUseDHCP.UseVisualStyleBackColor = true;
            // 
            // textBoxBoardType
            // 
            this.textBoxBoardType.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.IStarUltraAcmBindingSource, "BoardType", true));
            resources.ApplyResources(this.textBoxBoardType, "textBoxBoardType");
            this.textBoxBoardType.Name = "textBoxBoardType";
            this.textBoxBoardType.ReadOnly = true;
            this.IStarUltraAcmHelpProvider.SetShowHelp(this.textBoxBoardType, ((bool)(resources.GetObject("textBoxBoardType.ShowHelp"))));
            // 
            // IStarUltraAcmBindingSource
            // 
            this.IStarUltraAcmBindingSource.DataSource = typeof(LanneDex.NextGen.Common.SecurityObjects.iStarUltraACMBoard);
            // 
            // labelAcmNumber
            // 
            resources.ApplyResources(this.labelAcmNumber, "labelAcmNumber");
            this.labelAcmNumber.Name = "labelAcmNumber";
            // 
            // labelController
            // 
            resources.ApplyResources(this.labelController, "labelController");
            this.labelController.Name = "labelController";
            // 
            // textBoxAcmNumber
            // 
            this.textBoxAcmNumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.IStarUltraAcmBindingSource, "SlotIndex", true));
            resources.ApplyResources(this.textBoxAcmNumber, "textBoxAcmNumber");
            this.textBoxAcmNumber.Name = "textBoxAcmNumber";
            this.textBoxAcmNumber.ReadOnly = true;
            // 
            // textBoxController
            // 
            this.textBoxController.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.IStarUltraAcmBindingSource, "ControllerName", true));
            resources.ApplyResources(this.textBoxController, "textBoxController");
            this.textBoxController.Name = "textBoxController";
            this.textBoxController.ReadOnly = true;
            // 
            // labelIPAddress
            // 
            resources.ApplyResources(this.labelIPAddress, "labelIPAddress");
            this.labelIPAddress.Name = "labelIPAddress";
            // 
            // labelBoardType
            // 
            resources.ApplyResources(this.labelBoardType, "labelBoardType");
            this.labelBoardType.Name = "labelBoardType";
            this.IStarUltraAcmHelpProvider.SetShowHelp(this.labelBoardType, ((bool)(resources.GetObject("labelBoardType.ShowHelp"))));
            // 
            // labelMACAddress
            // 
            resources.ApplyResources(this.labelMACAddress, "labelMACAddress");
            this.labelMACAddress.Name = "labelMACAddress";
            // 
            // labelIPACMNumber
            // 
            resources.ApplyResources(this.labelIPACMNumber, "labelIPACMNumber");
            this.labelIPACMNumber.Name = "labelIPACMNumber";
            // 
            // tabPageInputs
            // 
            this.tabPageInputs.Controls.Add(this.groupBoxInputs);
            this.tabPageInputs.Controls.Add(this.groupBoxSpecialInputs);
            resources.ApplyResources(this.tabPageInputs, "tabPageInputs");
            this.tabPageInputs.Name = "tabPageInputs";
            this.tabPageInputs.UseVisualStyleBackColor = true;
            // 
            // groupBoxInputs
            // 
            this.groupBoxInputs.Controls.Add(this.toolStripInputs);
            this.groupBoxInputs.Controls.Add(this.dataGridViewInputs);
            this.groupBoxInputs.ExtValue = 0;
            resources.ApplyResources(this.groupBoxInputs, "groupBoxInputs");
            this.groupBoxInputs.Name = "groupBoxInputs";
            this.groupBoxInputs.TabStop = false;
            // 
            // toolStripInputs
            // 
            resources.ApplyResources(this.toolStripInputs, "toolStripInputs");
            this.toolStripInputs.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripInputs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAllInputs,
            this.toolStripButtonDeleteInputs});
            this.toolStripInputs.Name = "toolStripInputs";
            this.toolStripInputs.TabStop = true;
            // 
            // toolStripButtonAllInputs
            // 
            resources.ApplyResources(this.toolStripButtonAllInputs, "toolStripButtonAllInputs");
            this.toolStripButtonAllInputs.Name = "toolStripButtonAllInputs";
            // 
            // toolStripButtonDeleteInputs
            // 
            resources.ApplyResources(this.toolStripButtonDeleteInputs, "toolStripButtonDeleteInputs");
            this.toolStripButtonDeleteInputs.Name = "toolStripButtonDeleteInputs";
            // 
            // dataGridViewInputs
            // 
            this.dataGridViewInputs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dataGridViewInputs, "dataGridViewInputs");
            this.dataGridViewInputs.Name = "dataGridViewInputs";
            // 
            // groupBoxSpecialInputs
            // 
            this.groupBoxSpecialInputs.Controls.Add(this.toolStripSpecialInputs);
            this.groupBoxSpecialInputs.Controls.Add(this.dataGridViewSpecialInputs);
            this.groupBoxSpecialInputs.ExtValue = 0;
            resources.ApplyResources(this.groupBoxSpecialInputs, "groupBoxSpecialInputs");
            this.groupBoxSpecialInputs.Name = "groupBoxSpecialInputs";
            this.groupBoxSpecialInputs.TabStop = false;
            // 
            // toolStripSpecialInputs
            // 
            resources.ApplyResources(this.toolStripSpecialInputs, "toolStripSpecialInputs");
            this.toolStripSpecialInputs.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripSpecialInputs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAllSPInputs,
            this.toolStripButtonDeleteSPInputs});
            this.toolStripSpecialInputs.Name = "toolStripSpecialInputs";
            this.toolStripSpecialInputs.TabStop = true;
            // 
            // toolStripButtonAllSPInputs
            // 
            resources.ApplyResources(this.toolStripButtonAllSPInputs, "toolStripButtonAllSPInputs");
            this.toolStripButtonAllSPInputs.Name = "toolStripButtonAllSPInputs";
            // 
            // toolStripButtonDeleteSPInputs
            // 
            resources.ApplyResources(this.toolStripButtonDeleteSPInputs, "toolStripButtonDeleteSPInputs");
            this.toolStripButtonDeleteSPInputs.Name = "toolStripButtonDeleteSPInputs";
            // 
            // dataGridViewSpecialInputs
            // 
            this.dataGridViewSpecialInputs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dataGridViewSpecialInputs, "dataGridViewSpecialInputs");
            this.dataGridViewSpecialInputs.Name = "dataGridViewSpecialInputs";
            // 
            // tabPageOutputs
            // 
            this.tabPageOutputs.Controls.Add(this.groupBoxSecondaryOutputs);
            this.tabPageOutputs.Controls.Add(this.groupBoxPrimaryOutputs);
            resources.ApplyResources(this.tabPageOutputs, "tabPageOutputs");
            this.tabPageOutputs.Name = "tabPageOutputs";
            this.tabPageOutputs.UseVisualStyleBackColor = true;
            // 
            // groupBoxSecondaryOutputs
            // 
            this.groupBoxSecondaryOutputs.Controls.Add(this.toolStripSecondaryOutputs);
            this.groupBoxSecondaryOutputs.Controls.Add(this.dataGridViewSecondaryOutputs);
            this.groupBoxSecondaryOutputs.ExtValue = 0;
            resources.ApplyResources(this.groupBoxSecondaryOutputs, "groupBoxSecondaryOutputs");
            this.groupBoxSecondaryOutputs.Name = "groupBoxSecondaryOutputs";
            this.groupBoxSecondaryOutputs.TabStop = false;
            // 
            // toolStripSecondaryOutputs
            // 
            resources.ApplyResources(this.toolStripSecondaryOutputs, "toolStripSecondaryOutputs");
            this.toolStripSecondaryOutputs.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripSecondaryOutputs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAllSecondOutputs,
            this.toolStripButtonDeleteSecondOutputs});
            this.toolStripSecondaryOutputs.Name = "toolStripSecondaryOutputs";
            this.toolStripSecondaryOutputs.TabStop = true;
            // 
            // toolStripButtonAllSecondOutputs
            // 
            resources.ApplyResources(this.toolStripButtonAllSecondOutputs, "toolStripButtonAllSecondOutputs");
            this.toolStripButtonAllSecondOutputs.Name = "toolStripButtonAllSecondOutputs";
            // 
            // toolStripButtonDeleteSecondOutputs
            // 
            resources.ApplyResources(this.toolStripButtonDeleteSecondOutputs, "toolStripButtonDeleteSecondOutputs");
            this.toolStripButtonDeleteSecondOutputs.Name = "toolStripButtonDeleteSecondOutputs";
            // 
            // dataGridViewSecondaryOutputs
            // 
            this.dataGridViewSecondaryOutputs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dataGridViewSecondaryOutputs, "dataGridViewSecondaryOutputs");
            this.dataGridViewSecondaryOutputs.Name = "dataGridViewSecondaryOutputs";
            // 
            // groupBoxPrimaryOutputs
            // 
            this.groupBoxPrimaryOutputs.Controls.Add(this.toolStripPrimaryOutputs);
            this.groupBoxPrimaryOutputs.Controls.Add(this.dataGridViewPrimaryOutputs);
            this.groupBoxPrimaryOutputs.ExtValue = 0;
            resources.ApplyResources(this.groupBoxPrimaryOutputs, "groupBoxPrimaryOutputs");
            this.groupBoxPrimaryOutputs.Name = "groupBoxPrimaryOutputs";
            this.groupBoxPrimaryOutputs.TabStop = false;
            // 
            // toolStripPrimaryOutputs
            // 
            resources.ApplyResources(this.toolStripPrimaryOutputs, "toolStripPrimaryOutputs");
            this.toolStripPrimaryOutputs.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripPrimaryOutputs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAllPrimaryOutputs,
            this.toolStripButtonDeletePrimaryOutputs});
            this.toolStripPrimaryOutputs.Name = "toolStripPrimaryOutputs";
            this.toolStripPrimaryOutputs.TabStop = true;
            // 
            // toolStripButtonAllPrimaryOutputs
            // 
            resources.ApplyResources(this.toolStripButtonAllPrimaryOutputs, "toolStripButtonAllPrimaryOutputs");
            this.toolStripButtonAllPrimaryOutputs.Name = "toolStripButtonAllPrimaryOutputs";
            // 
            // toolStripButtonDeletePrimaryOutputs
            // 
            resources.ApplyResources(this.toolStripButtonDeletePrimaryOutputs, "toolStripButtonDeletePrimaryOutputs");
            this.toolStripButtonDeletePrimaryOutputs.Name = "toolStripButtonDeletePrimaryOutputs";
            // 
            // dataGridViewPrimaryOutputs
            // 
            this.dataGridViewPrimaryOutputs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dataGridViewPrimaryOutputs, "dataGridViewPrimaryOutputs");
            this.dataGridViewPrimaryOutputs.Name = "dataGridViewPrimaryOutputs";
            // 
            // tabPageWiegand
            // 
            this.tabPageWiegand.Controls.Add(this.groupBoxReaders);
            resources.ApplyResources(this.tabPageWiegand, "tabPageWiegand");
            this.tabPageWiegand.Name = "tabPageWiegand";
            this.tabPageWiegand.UseVisualStyleBackColor = true;
            // 
            // groupBoxReaders
            // 
            this.groupBoxReaders.Controls.Add(this.toolStripReaders);
            this.groupBoxReaders.Controls.Add(this.dataGridViewReaders);
            resources.ApplyResources(this.groupBoxReaders, "groupBoxReaders");
            this.groupBoxReaders.Name = "groupBoxReaders";
            this.groupBoxReaders.TabStop = false;
            // 
            // toolStripReaders
            // 
            resources.ApplyResources(this.toolStripReaders, "toolStripReaders");
            this.toolStripReaders.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripReaders.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAllReaders,
            this.toolStripButtonDeleteReaders});
            this.toolStripReaders.Name = "toolStripReaders";
            this.toolStripReaders.TabStop = true;
            // 
            // toolStripButtonAllReaders
            // 
            resources.ApplyResources(this.toolStripButtonAllReaders, "toolStripButtonAllReaders");
            this.toolStripButtonAllReaders.Name = "toolStripButtonAllReaders";
            // 
            // toolStripButtonDeleteReaders
            // 
            resources.ApplyResources(this.toolStripButtonDeleteReaders, "toolStripButtonDeleteReaders");
            this.toolStripButtonDeleteReaders.Name = "toolStripButtonDeleteReaders";
            // 
            // dataGridViewReaders
            // 
            this.dataGridViewReaders.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            resources.ApplyResources(this.dataGridViewReaders, "dataGridViewReaders");
            this.dataGridViewReaders.Name = "dataGridViewReaders";
            // 
            // tabPageRS485
            // 
            this.tabPageRS485.Controls.Add(this.groupBoxRS485);
            resources.ApplyResources(this.tabPageRS485, "tabPageRS485");
            this.tabPageRS485.Name = "tabPageRS485";
            this.tabPageRS485.UseVisualStyleBackColor = true;
            // 
            // groupBoxRS485
            // 
            this.groupBoxRS485.Controls.Add(this.toolStripRS485);
            this.groupBoxRS485.Controls.Add(this.dataGridViewRS485);
            resources.ApplyResources(this.groupBoxRS485, "groupBoxRS485");
            this.groupBoxRS485.Name = "groupBoxRS485";
            this.groupBoxRS485.TabStop = false;
            // 
            // toolStripRS485
            // 
            resources.ApplyResources(this.toolStripRS485, "toolStripRS485");
            this.toolStripRS485.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripRS485.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAllRS485,
            this.toolStripButtonDeleteRS485});
            this.toolStripRS485.Name = "toolStripRS485";
            this.toolStripRS485.TabStop = true;
            // 
            // toolStripButtonAllRS485
            // 
            resources.ApplyResources(this.toolStripButtonAllRS485, "toolStripButtonAllRS485");
            this.toolStripButtonAllRS485.Name = "toolStripButtonAllRS485";
            // 
            // toolStripButtonDeleteRS485
            // 
            resources.ApplyResources(this.toolStripButtonDeleteRS485, "toolStripButtonDeleteRS485");
            this.toolStripButtonDeleteRS485.Name = "toolStripButtonDeleteRS485";
            // 
            // dataGridViewRS485
            // 
            this.dataGridViewRS485.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            resources.ApplyResources(this.dataGridViewRS485, "dataGridViewRS485");
            this.dataGridViewRS485.Name = "dataGridViewRS485";
            // 
            // tabPageTriggers
            // 
            this.tabPageTriggers.Controls.Add(this.groupBoxTrigger);
            resources.ApplyResources(this.tabPageTriggers, "tabPageTriggers");
            this.tabPageTriggers.Name = "tabPageTriggers";
            this.tabPageTriggers.UseVisualStyleBackColor = true;
            // 
            // groupBoxTrigger
            // 
            this.groupBoxTrigger.ExtValue = 0;
            resources.ApplyResources(this.groupBoxTrigger, "groupBoxTrigger");
            this.groupBoxTrigger.Name = "groupBoxTrigger";
            this.groupBoxTrigger.TabStop = false;
            // 
            // tabPageStatus
            // 
            this.tabPageStatus.Controls.Add(this.groupBoxDynamicStatus);
            resources.ApplyResources(this.tabPageStatus, "tabPageStatus");
            this.tabPageStatus.Name = "tabPageStatus";
            this.tabPageStatus.UseVisualStyleBackColor = true;
            // 
            // groupBoxDynamicStatus
            // 
            this.groupBoxDynamicStatus.Controls.Add(this.textBoxHighLatencyAlarm);
            this.groupBoxDynamicStatus.Controls.Add(this.labelHighLatencyAlarm);
            this.groupBoxDynamicStatus.Controls.Add(this.label1);
            this.groupBoxDynamicStatus.Controls.Add(this.textBoxPoEInstalled);
            this.groupBoxDynamicStatus.Controls.Add(this.labelIPACMPowerVolts);
            this.groupBoxDynamicStatus.Controls.Add(this.labelNodeType);
            this.groupBoxDynamicStatus.Controls.Add(this.textBoxNodeType);
            this.groupBoxDynamicStatus.Controls.Add(this.textBoxDuplicateIDCount);
            this.groupBoxDynamicStatus.Controls.Add(this.labelDuplicateIDCount);
            this.groupBoxDynamicStatus.Controls.Add(this.labelVolts3);
            this.groupBoxDynamicStatus.Controls.Add(this.labelVolts2);
            this.groupBoxDynamicStatus.Controls.Add(this.labelVolts1);
            this.groupBoxDynamicStatus.Controls.Add(this.textBoxReaderPower);
            this.groupBoxDynamicStatus.Controls.Add(this.labelReaderPower);
            this.groupBoxDynamicStatus.Controls.Add(this.textBoxFAIOutputsEnabled);
            this.groupBoxDynamicStatus.Controls.Add(this.textBoxLock1Power);
            this.groupBoxDynamicStatus.Controls.Add(this.textBoxLock2Power);
            this.groupBoxDynamicStatus.Controls.Add(this.textBoxProc2Firmware);
            this.groupBoxDynamicStatus.Controls.Add(this.textBoxFAIKeyEnablec);
            this.groupBoxDynamicStatus.Controls.Add(this.labelFAIOutputsEnabled);
            this.groupBoxDynamicStatus.Controls.Add(this.labelLock2Power);
            this.groupBoxDynamicStatus.Controls.Add(this.labelProc2FirmwareVersion);
            this.groupBoxDynamicStatus.Controls.Add(this.labelFAIKeyLatchStatus);
            this.groupBoxDynamicStatus.Controls.Add(this.textBoxProc1Firmware);
            this.groupBoxDynamicStatus.Controls.Add(this.textBoxProc2CommStatus);
            this.groupBoxDynamicStatus.Controls.Add(this.labelProc2CommStatus);
            this.groupBoxDynamicStatus.Controls.Add(this.textBoxProc1CommStatus);
            this.groupBoxDynamicStatus.Controls.Add(this.labelProc1CommStatus);
            this.groupBoxDynamicStatus.Controls.Add(this.labelLock1Power);
            this.groupBoxDynamicStatus.Controls.Add(this.labelProc1FirmwareVersion);
            resources.ApplyResources(this.groupBoxDynamicStatus, "groupBoxDynamicStatus");
            this.groupBoxDynamicStatus.Name = "groupBoxDynamicStatus";
            this.IStarUltraAcmHelpProvider.SetShowHelp(this.groupBoxDynamicStatus, ((bool)(resources.GetObject("groupBoxDynamicStatus.ShowHelp"))));
            this.groupBoxDynamicStatus.TabStop = false;
            // 
            // textBoxHighLatencyAlarm
            // 
            resources.ApplyResources(this.textBoxHighLatencyAlarm, "textBoxHighLatencyAlarm");
            this.textBoxHighLatencyAlarm.Name = "textBoxHighLatencyAlarm";
            this.textBoxHighLatencyAlarm.ReadOnly = true;
            // 
            // labelHighLatencyAlarm
            // 
            resources.ApplyResources(this.labelHighLatencyAlarm, "labelHighLatencyAlarm");
            this.labelHighLatencyAlarm.Name = "labelHighLatencyAlarm";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // textBoxPoEInstalled
            // 
            resources.ApplyResources(this.textBoxPoEInstalled, "textBoxPoEInstalled");
            this.textBoxPoEInstalled.Name = "textBoxPoEInstalled";
            this.textBoxPoEInstalled.ReadOnly = true;
            // 
            // labelIPACMPowerVolts
            // 
            resources.ApplyResources(this.labelIPACMPowerVolts, "labelIPACMPowerVolts");
            this.labelIPACMPowerVolts.Name = "labelIPACMPowerVolts";
            this.IStarUltraAcmHelpProvider.SetShowHelp(this.labelIPACMPowerVolts, ((bool)(resources.GetObject("labelIPACMPowerVolts.ShowHelp"))));
            // 
            // labelNodeType
            // 
            resources.ApplyResources(this.labelNodeType, "labelNodeType");
            this.labelNodeType.Name = "labelNodeType";
            // 
            // textBoxNodeType
            // 
            this.textBoxNodeType.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.IStarUltraAcmBindingSource, "NodeTypeStatus", true));
            resources.ApplyResources(this.textBoxNodeType, "textBoxNodeType");
            this.textBoxNodeType.Name = "textBoxNodeType";
            this.textBoxNodeType.ReadOnly = true;
            this.IStarUltraAcmHelpProvider.SetShowHelp(this.textBoxNodeType, ((bool)(resources.GetObject("textBoxNodeType.ShowHelp"))));
            // 
            // textBoxDuplicateIDCount
            // 
            this.textBoxDuplicateIDCount.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.IStarUltraAcmBindingSource, "DuplicateIDCountStatus", true));
            resources.ApplyResources(this.textBoxDuplicateIDCount, "textBoxDuplicateIDCount");
            this.textBoxDuplicateIDCount.Name = "textBoxDuplicateIDCount";
            this.textBoxDuplicateIDCount.ReadOnly = true;
            this.IStarUltraAcmHelpProvider.SetShowHelp(this.textBoxDuplicateIDCount, ((bool)(resources.GetObject("textBoxDuplicateIDCount.ShowHelp"))));
            // 
            // labelDuplicateIDCount
            // 
            resources.ApplyResources(this.labelDuplicateIDCount, "labelDuplicateIDCount");
            this.labelDuplicateIDCount.Name = "labelDuplicateIDCount";
            // 
            // labelVolts3
            // 
            resources.ApplyResources(this.labelVolts3, "labelVolts3");
            this.labelVolts3.Name = "labelVolts3";
            this.IStarUltraAcmHelpProvider.SetShowHelp(this.labelVolts3, ((bool)(resources.GetObject("labelVolts3.ShowHelp"))));
            // 
            // labelVolts2
            // 
            resources.ApplyResources(this.labelVolts2, "labelVolts2");
            this.labelVolts2.Name = "labelVolts2";
            this.IStarUltraAcmHelpProvider.SetShowHelp(this.labelVolts2, ((bool)(resources.GetObject("labelVolts2.ShowHelp"))));
            // 
            // labelVolts1
            // 
            resources.ApplyResources(this.labelVolts1, "labelVolts1");
            this.labelVolts1.Name = "labelVolts1";
            this.IStarUltraAcmHelpProvider.SetShowHelp(this.labelVolts1, ((bool)(resources.GetObject("labelVolts1.ShowHelp"))));
            // 
            // textBoxReaderPower
            // 
            this.textBoxReaderPower.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.IStarUltraAcmBindingSource, "ReaderPowerStatus", true));
            resources.ApplyResources(this.textBoxReaderPower, "textBoxReaderPower");
            this.textBoxReaderPower.Name = "textBoxReaderPower";
            this.textBoxReaderPower.ReadOnly = true;
            this.IStarUltraAcmHelpProvider.SetShowHelp(this.textBoxReaderPower, ((bool)(resources.GetObject("textBoxReaderPower.ShowHelp"))));
            // 
            // labelReaderPower
            // 
            resources.ApplyResources(this.labelReaderPower, "labelReaderPower");
            this.labelReaderPower.Name = "labelReaderPower";
            this.IStarUltraAcmHelpProvider.SetShowHelp(this.labelReaderPower, ((bool)(resources.GetObject("labelReaderPower.ShowHelp"))));
            // 
            // textBoxFAIOutputsEnabled
            // 
            this.textBoxFAIOutputsEnabled.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.IStarUltraAcmBindingSource, "FAIRelaysDisplayStatus", true));
            resources.ApplyResources(this.textBoxFAIOutputsEnabled, "textBoxFAIOutputsEnabled");
            this.textBoxFAIOutputsEnabled.Name = "textBoxFAIOutputsEnabled";
            this.textBoxFAIOutputsEnabled.ReadOnly = true;
            this.IStarUltraAcmHelpProvider.SetShowHelp(this.textBoxFAIOutputsEnabled, ((bool)(resources.GetObject("textBoxFAIOutputsEnabled.ShowHelp"))));
            // 
            // textBoxLock1Power
            // 
            this.textBoxLock1Power.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.IStarUltraAcmBindingSource, "Lock1PowerStatus", true));
            resources.ApplyResources(this.textBoxLock1Power, "textBoxLock1Power");
            this.textBoxLock1Power.Name = "textBoxLock1Power";
            this.textBoxLock1Power.ReadOnly = true;
            this.IStarUltraAcmHelpProvider.SetShowHelp(this.textBoxLock1Power, ((bool)(resources.GetObject("textBoxLock1Power.ShowHelp"))));
            // 
            // textBoxLock2Power
            // 
            this.textBoxLock2Power.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.IStarUltraAcmBindingSource, "Lock2PowerStatus", true));
            resources.ApplyResources(this.textBoxLock2Power, "textBoxLock2Power");
            this.textBoxLock2Power.Name = "textBoxLock2Power";
            this.textBoxLock2Power.ReadOnly = true;
            this.IStarUltraAcmHelpProvider.SetShowHelp(this.textBoxLock2Power, ((bool)(resources.GetObject("textBoxLock2Power.ShowHelp"))));
            // 
            // textBoxProc2Firmware
            // 
            this.textBoxProc2Firmware.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.IStarUltraAcmBindingSource, "Processor2VersionStatus", true));
            resources.ApplyResources(this.textBoxProc2Firmware, "textBoxProc2Firmware");
            this.textBoxProc2Firmware.Name = "textBoxProc2Firmware";
            this.textBoxProc2Firmware.ReadOnly = true;
            this.IStarUltraAcmHelpProvider.SetShowHelp(this.textBoxProc2Firmware, ((bool)(resources.GetObject("textBoxProc2Firmware.ShowHelp"))));
            // 
            // textBoxFAIKeyEnablec
            // 
            this.textBoxFAIKeyEnablec.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.IStarUltraAcmBindingSource, "FAIKeyLatchEnabledStatus", true));
            resources.ApplyResources(this.textBoxFAIKeyEnablec, "textBoxFAIKeyEnablec");
            this.textBoxFAIKeyEnablec.Name = "textBoxFAIKeyEnablec";
            this.textBoxFAIKeyEnablec.ReadOnly = true;
            this.IStarUltraAcmHelpProvider.SetShowHelp(this.textBoxFAIKeyEnablec, ((bool)(resources.GetObject("textBoxFAIKeyEnablec.ShowHelp"))));
            // 
            // labelFAIOutputsEnabled
            // 
            resources.ApplyResources(this.labelFAIOutputsEnabled, "labelFAIOutputsEnabled");
            this.labelFAIOutputsEnabled.Name = "labelFAIOutputsEnabled";
            this.IStarUltraAcmHelpProvider.SetShowHelp(this.labelFAIOutputsEnabled, ((bool)(resources.GetObject("labelFAIOutputsEnabled.ShowHelp"))));
            // 
            // labelLock2Power
            // 
            resources.ApplyResources(this.labelLock2Power, "labelLock2Power");
            this.labelLock2Power.Name = "labelLock2Power";
            this.IStarUltraAcmHelpProvider.SetShowHelp(this.labelLock2Power, ((bool)(resources.GetObject("labelLock2Power.ShowHelp"))));
            // 
            // labelProc2FirmwareVersion
            // 
            resources.ApplyResources(this.labelProc2FirmwareVersion, "labelProc2FirmwareVersion");
            this.labelProc2FirmwareVersion.Name = "labelProc2FirmwareVersion";
            this.IStarUltraAcmHelpProvider.SetShowHelp(this.labelProc2FirmwareVersion, ((bool)(resources.GetObject("labelProc2FirmwareVersion.ShowHelp"))));
            // 
            // labelFAIKeyLatchStatus
            // 
            resources.ApplyResources(this.labelFAIKeyLatchStatus, "labelFAIKeyLatchStatus");
            this.labelFAIKeyLatchStatus.Name = "labelFAIKeyLatchStatus";
            this.IStarUltraAcmHelpProvider.SetShowHelp(this.labelFAIKeyLatchStatus, ((bool)(resources.GetObject("labelFAIKeyLatchStatus.ShowHelp"))));
            // 
            // textBoxProc1Firmware
            // 
            this.textBoxProc1Firmware.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.IStarUltraAcmBindingSource, "Processor1VersionStatus", true));
            resources.ApplyResources(this.textBoxProc1Firmware, "textBoxProc1Firmware");
            this.textBoxProc1Firmware.Name = "textBoxProc1Firmware";
            this.textBoxProc1Firmware.ReadOnly = true;
            this.IStarUltraAcmHelpProvider.SetShowHelp(this.textBoxProc1Firmware, ((bool)(resources.GetObject("textBoxProc1Firmware.ShowHelp"))));
            // 
            // textBoxProc2CommStatus
            // 
            this.textBoxProc2CommStatus.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.IStarUltraAcmBindingSource, "Processor2CommOkStatus", true));
            resources.ApplyResources(this.textBoxProc2CommStatus, "textBoxProc2CommStatus");
            this.textBoxProc2CommStatus.Name = "textBoxProc2CommStatus";
            this.textBoxProc2CommStatus.ReadOnly = true;
            this.IStarUltraAcmHelpProvider.SetShowHelp(this.textBoxProc2CommStatus, ((bool)(resources.GetObject("textBoxProc2CommStatus.ShowHelp"))));
            // 
            // labelProc2CommStatus
            // 
            resources.ApplyResources(this.labelProc2CommStatus, "labelProc2CommStatus");
            this.labelProc2CommStatus.Name = "labelProc2CommStatus";
            this.IStarUltraAcmHelpProvider.SetShowHelp(this.labelProc2CommStatus, ((bool)(resources.GetObject("labelProc2CommStatus.ShowHelp"))));
            // 
            // textBoxProc1CommStatus
            // 
            this.textBoxProc1CommStatus.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.IStarUltraAcmBindingSource, "Processor1CommOkStatus", true));
            resources.ApplyResources(this.textBoxProc1CommStatus, "textBoxProc1CommStatus");
            this.textBoxProc1CommStatus.Name = "textBoxProc1CommStatus";
            this.textBoxProc1CommStatus.ReadOnly = true;
            this.IStarUltraAcmHelpProvider.SetShowHelp(this.textBoxProc1CommStatus, ((bool)(resources.GetObject("textBoxProc1CommStatus.ShowHelp"))));
            // 
            // labelProc1CommStatus
            // 
            resources.ApplyResources(this.labelProc1CommStatus, "labelProc1CommStatus");
            this.labelProc1CommStatus.Name = "labelProc1CommStatus";
            this.IStarUltraAcmHelpProvider.SetShowHelp(this.labelProc1CommStatus, ((bool)(resources.GetObject("labelProc1CommStatus.ShowHelp"))));
            // 
            // labelLock1Power
            // 
            resources.ApplyResources(this.labelLock1Power, "labelLock1Power");
            this.labelLock1Power.Name = "labelLock1Power";
            this.IStarUltraAcmHelpProvider.SetShowHelp(this.labelLock1Power, ((bool)(resources.GetObject("labelLock1Power.ShowHelp"))));
            // 
            // labelProc1FirmwareVersion
            // 
            resources.ApplyResources(this.labelProc1FirmwareVersion, "labelProc1FirmwareVersion");
            this.labelProc1FirmwareVersion.Name = "labelProc1FirmwareVersion";
            this.IStarUltraAcmHelpProvider.SetShowHelp(this.labelProc1FirmwareVersion, ((bool)(resources.GetObject("labelProc1FirmwareVersion.ShowHelp"))));
            // 
            // IStarUltraAcmErrorProvider
            // 
            this.IStarUltraAcmErrorProvider.ContainerControl = this;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlUltraAcm);
            this.Name = "IStarUltraACMBoardEditControl";
            this.tabControlUltraAcm.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.groupBoxOfflineMode.ResumeLayout(false);
            this.groupBoxBoardLocation.ResumeLayout(false);
            this.groupBoxBoardLocation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IStarUltraAcmBindingSource)).EndInit();
            this.tabPageInputs.ResumeLayout(false);
            this.groupBoxInputs.ResumeLayout(false);
            this.toolStripInputs.ResumeLayout(false);
            this.toolStripInputs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewInputs)).EndInit();
            this.groupBoxSpecialInputs.ResumeLayout(false);
            this.toolStripSpecialInputs.ResumeLayout(false);
            this.toolStripSpecialInputs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSpecialInputs)).EndInit();
            this.tabPageOutputs.ResumeLayout(false);
            this.groupBoxSecondaryOutputs.ResumeLayout(false);
            this.toolStripSecondaryOutputs.ResumeLayout(false);
            this.toolStripSecondaryOutputs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSecondaryOutputs)).EndInit();
            this.groupBoxPrimaryOutputs.ResumeLayout(false);
            this.toolStripPrimaryOutputs.ResumeLayout(false);
            this.toolStripPrimaryOutputs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPrimaryOutputs)).EndInit();
            this.tabPageWiegand.ResumeLayout(false);
            this.groupBoxReaders.ResumeLayout(false);
            this.toolStripReaders.ResumeLayout(false);
            this.toolStripReaders.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewReaders)).EndInit();
            this.tabPageRS485.ResumeLayout(false);
            this.groupBoxRS485.ResumeLayout(false);
            this.toolStripRS485.ResumeLayout(false);
            this.toolStripRS485.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRS485)).EndInit();
            this.tabPageTriggers.ResumeLayout(false);
            this.tabPageStatus.ResumeLayout(false);
            this.groupBoxDynamicStatus.ResumeLayout(false);
            this.groupBoxDynamicStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IStarUltraAcmErrorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// This is null until DataObject receives a matching board. Load and every grid method
        /// dereference it.
        /// </summary>
        protected IiStarUltraACMBoard _board;
        /// <summary>
        /// Not created by the designer. Load takes it from the parent form, and its Validated event
        /// drives the renaming of grid rows.
        /// </summary>
        private System.Windows.Forms.TextBox nameTextBox;
        /// <summary>
        /// Taken from the parent form in SetupMaintenanceMode. Its Checked state is loaded from the
        /// board there and written back in Saving.
        /// </summary>
        protected System.Windows.Forms.CheckBox maintenanceModeCheckBox;

        /// <summary>
        /// Owns the binding source, tool tip and error provider, and is disposed in Dispose.
        /// </summary>
        protected System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds all seven tab pages at first. Load may remove the Triggers page, and its
        /// SelectedIndexChanged event drives the toolbar binding.
        /// </summary>
        protected System.Windows.Forms.TabControl tabControlUltraAcm;
        protected System.Windows.Forms.TabPage tabPageGeneral;
        /// <summary>
        /// Hidden in Load when the board's class type is exactly iStarUltraACMBoard.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxOfflineMode;
        protected System.Windows.Forms.Label labelDoorNeedFixing;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxDisableOfflineMode;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxBoardLocation;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxIPAddress;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxMACAddress;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxUseDHCP;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxBoardType;
        /// <summary>
        /// Every data-bound text box on the General and Status tabs reads from this source.
        /// DataObject sets its DataSource to the board.
        /// </summary>
        private System.Windows.Forms.BindingSource IStarUltraAcmBindingSource;
        protected System.Windows.Forms.Label labelAcmNumber;
        private System.Windows.Forms.Label labelController;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxAcmNumber;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxController;
        protected System.Windows.Forms.Label labelIPAddress;
        protected System.Windows.Forms.Label labelBoardType;
        private System.Windows.Forms.Label labelMACAddress;
        private System.Windows.Forms.Label labelIPACMNumber;
        protected System.Windows.Forms.TabPage tabPageInputs;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxInputs;
        private System.Windows.Forms.ToolStrip toolStripInputs;
        protected System.Windows.Forms.ToolStripButton toolStripButtonAllInputs;
        protected System.Windows.Forms.ToolStripButton toolStripButtonDeleteInputs;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewInputs;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxSpecialInputs;
        private System.Windows.Forms.ToolStrip toolStripSpecialInputs;
        protected System.Windows.Forms.ToolStripButton toolStripButtonAllSPInputs;
        protected System.Windows.Forms.ToolStripButton toolStripButtonDeleteSPInputs;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewSpecialInputs;
        protected System.Windows.Forms.TabPage tabPageOutputs;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxSecondaryOutputs;
        private System.Windows.Forms.ToolStrip toolStripSecondaryOutputs;
        private System.Windows.Forms.ToolStripButton toolStripButtonAllSecondOutputs;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeleteSecondOutputs;
        /// <summary>
        /// Set up only for UltraACM boards. For other types its group box is hidden and the tab
        /// change handler skips it.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewSecondaryOutputs;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxPrimaryOutputs;
        private System.Windows.Forms.ToolStrip toolStripPrimaryOutputs;
        protected System.Windows.Forms.ToolStripButton toolStripButtonAllPrimaryOutputs;
        protected System.Windows.Forms.ToolStripButton toolStripButtonDeletePrimaryOutputs;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewPrimaryOutputs;
        protected System.Windows.Forms.TabPage tabPageWiegand;
        private System.Windows.Forms.GroupBox groupBoxReaders;
        private System.Windows.Forms.ToolStrip toolStripReaders;
        protected System.Windows.Forms.ToolStripButton toolStripButtonAllReaders;
        protected System.Windows.Forms.ToolStripButton toolStripButtonDeleteReaders;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewReaders;
        protected System.Windows.Forms.TabPage tabPageRS485;
        private System.Windows.Forms.GroupBox groupBoxRS485;
        private System.Windows.Forms.ToolStrip toolStripRS485;
        protected System.Windows.Forms.ToolStripButton toolStripButtonAllRS485;
        protected System.Windows.Forms.ToolStripButton toolStripButtonDeleteRS485;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewRS485;
        /// <summary>
        /// Removed from the tab control in Load for the Ultra ACM class type, though the field
        /// keeps the page object.
        /// </summary>
        protected System.Windows.Forms.TabPage tabPageTriggers;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxTrigger;
        protected System.Windows.Forms.TabPage tabPageStatus;
        private System.Windows.Forms.GroupBox groupBoxDynamicStatus;
        /// <summary>
        /// Hidden, together with its label, in InitializeStatusTab for every board type.
        /// </summary>
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxHighLatencyAlarm;
        private System.Windows.Forms.Label labelHighLatencyAlarm;
        protected System.Windows.Forms.Label label1;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxPoEInstalled;
        private System.Windows.Forms.Label labelIPACMPowerVolts;
        private System.Windows.Forms.Label labelNodeType;
        /// <summary>
        /// Bound to NodeTypeStatus, and marked in error when a reported type differs from the
        /// configured BoardType.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxNodeType;
        /// <summary>
        /// Bound to DuplicateIDCountStatus, and marked in error when the count is above zero.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxDuplicateIDCount;
        private System.Windows.Forms.Label labelDuplicateIDCount;
        private System.Windows.Forms.Label labelVolts3;
        private System.Windows.Forms.Label labelVolts2;
        private System.Windows.Forms.Label labelVolts1;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxReaderPower;
        private System.Windows.Forms.Label labelReaderPower;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxFAIOutputsEnabled;
        /// <summary>
        /// Its Top, together with textBoxLock2Power's Top, gives the row pitch used to move the SE
        /// status rows up.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxLock1Power;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxLock2Power;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxProc2Firmware;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxFAIKeyEnablec;
        private System.Windows.Forms.Label labelFAIOutputsEnabled;
        private System.Windows.Forms.Label labelLock2Power;
        private System.Windows.Forms.Label labelProc2FirmwareVersion;
        private System.Windows.Forms.Label labelFAIKeyLatchStatus;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxProc1Firmware;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxProc2CommStatus;
        private System.Windows.Forms.Label labelProc2CommStatus;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxProc1CommStatus;
        private System.Windows.Forms.Label labelProc1CommStatus;
        private System.Windows.Forms.Label labelLock1Power;
        private System.Windows.Forms.Label labelProc1FirmwareVersion;
        /// <summary>
        /// Also sets the tool tip on the parent form's maintenance mode checkbox when the operator
        /// may change it.
        /// </summary>
        private System.Windows.Forms.ToolTip IStarUltraAcmToolTip;
        /// <summary>
        /// Its container control is this user control, set in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.ErrorProvider IStarUltraAcmErrorProvider;
        /// <summary>
        /// Created without the components container, so Dispose does not reach it through that
        /// container.
        /// </summary>
        private System.Windows.Forms.HelpProvider IStarUltraAcmHelpProvider;
    }
}
