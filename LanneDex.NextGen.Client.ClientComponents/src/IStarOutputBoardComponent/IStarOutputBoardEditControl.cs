/*
 * Edits one board object in a tabbed user control whose host form supplies the name box and
 * maintenance-mode check box. The host must set DataObject before Load runs, because Load and
 * almost every handler read _boardObj. Load fills the read-only controller and parent board names
 * and copies the controller's partition onto the board. It also builds two framework grids over
 * the board: eight output rows and two status-input rows, tamper and communication fail. Saving
 * copies the check box into the board and cancels the save when a configured row has a blank name.
 * Renaming the board rewrites the names of rows that have no object behind them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.NavigationFramework;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
using LanneDex.CrossFire.Client.ClientComponents.GroupsUtilities;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.VideoClientComponents;

namespace LanneDex.NextGen.Client.ClientComponents.IStarOutputBoardComponent
{
    public partial class IStarOutputBoardEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        // the longest board object name kept whole; a longer one is cut to this length
        internal const int DefaultLengthNameColumn = 149;
        #region Variables
        /// <summary>
        /// Read only by XFTrace, which checks the flag matching each requested level before writing
        /// anything.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("IStarOutputBoardComponent", "IStarOutputBoardEdit Trace Switch");
        /// <summary>
        /// Holds DataObject cast to IiStarBoard, so it is null when the value is of another type.
        /// Load, the grid handlers and Saving all dereference it without a check.
        /// </summary>
        private IiStarBoard _boardObj;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public IStarOutputBoardEditControl()
        {
            // Written only when the trace switch above is set to Verbose.
            XFTrace(TraceLevel.Verbose, "In IStarOutputBoardEditControl constructor");

            this.InitializeComponent();
            // Setup waits for Load because it needs ParentForm and the board object, and neither
            // exists while the constructor runs.
            this.Load += new EventHandler(IStarOutputBoardEditControl_Load);
        }
        #endregion

        #region Properties

        /// <summary>
        /// This is the override for the Help page. The location of the help file
        /// where information on a topic will be found.
        /// </summary>
        public string HelpNameSpace
        {
            get
            {
                // The namespace is resolved by Utility from the relative path of the main help
                // file.
                return Utility.GetHelpNameSpace("help\\MainHelp.chm");
            }
        }

        /// <summary>
        /// This is the override to help main help page
        /// </summary>
        public string HelpKeyWord
        {
            get
            {
                // Combines a help file name and a topic page inside it, separated by "::".
                return "Hardware.chm::/iSTAR_Output_Board.htm";
            }
        }
        /// <summary>
        /// Sets the data object to the binding source and keeps it as the board object.
        /// </summary>
        public IDataServiceObject DataObject
        {
            get
            {
                // Returns the cast copy, so it gives null if the value set did not implement
                // IiStarBoard, even though the binding source still holds that value.
                return _boardObj;
            }
            set
            {
                XFTrace(TraceLevel.Verbose, "New IStarOutputBoard DataObject Set");
                // The binding source receives the raw value, so designer bindings work whatever
                // its type. The cast below only feeds this control's own code.
                IStarOutputBoardBindingSource.DataSource = value;
                _boardObj = value as IiStarBoard;

            }
        }

		/// <summary>
		/// This is the error provider for the components to use when
		/// needing to give the user usefull error feedback.
		/// </summary>
		public System.Windows.Forms.ErrorProvider ComponentErrorProvider
		{
			get
			{
				return IStarOutputBoardErrorProvider;
			}
		}

		/// <summary>
		/// This is the binding source for the view the binding controls 
		/// </summary>
		public System.Windows.Forms.BindingSource ComponentBindingSource
		{
			get
			{
				return this.IStarOutputBoardBindingSource;
			}
		}

		/// <summary>
		/// This what has been defined with the help provider in the designer
		/// </summary>
        public System.Windows.Forms.HelpProvider ComponentHelpProvider
		{
			get
			{
				return this.IStarOutputBoardHelpProvider;
			}
		}

		/// <summary>
		/// This is what has been defined with the tooltip provider in the designer.
		/// </summary>
		public System.Windows.Forms.ToolTip ComponentToolTip
		{
			get
			{
				return IStarOutputBoardToolTip;
			}
		}

        /// <summary>
        /// This contorls how the component is initialised 
        /// </summary>
		public LanneDex.CrossFire.Client.Core.ClientComponentFormBehavior Behavior
		{
			get
			{
                // A new settings object is built on every read: a fixed-size dialog with toolbar,
                // default buttons, partition and maintenance mode, but no save-and-new.
                LanneDex.CrossFire.Client.Core.ClientComponentFormBehavior behavior = new LanneDex.CrossFire.Client.Core.ClientComponentFormBehavior();

				behavior.Sizable = false;
				behavior.ShowDefaultControls = true;
				behavior.ShowToolBar = true;
				behavior.ShowSaveAndNew = false;
				behavior.PartitionEnabled = true;
                behavior.ShowMaintenanceMode = true;
				
				return behavior;
			}
		}



        #endregion
        #region IClientComponentControlEvents
        /// <summary>
        /// Implements the IClientComponentControlEvents interface
        /// </summary>
        /// <param name="sender">The object that raised the event</param>
        /// <param name="args">The arguments for the event</param>		
        public void Canceled(object sender, EventArgs args)
        {
        }

        /// <summary>
        /// Implements the IClientComponentControlEvents interface
        /// </summary>
        /// <param name="sender">The object that raised the event</param>
        /// <param name="args">The SaveObjectEventArgs arguments for the event</param>		
        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        /// <summary>
        /// Implements the IClientComponentControlEvents interface
        /// </summary>
        /// <param name="sender">The object that raised the event</param>
        /// <param name="args">The SaveObjectEventArgs arguments for the event</param>		
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            // Defaults
            args.CancelArgs.Cancel = false;
            // maintenanceModeCheckBox is assigned in Load from the host form. Its state reaches
            // the board only here, at save time.
            _boardObj.MaintenanceMode = maintenanceModeCheckBox.Checked;

            // Ensure any device names that have been selected are valid
            if (dataGridViewOutputs != null)
            {
				// Need to end the edit if the field is mandatory
                dataGridViewOutputs.EndEdit();
                // Tab index 0 is the General page, which holds both grids. A failure here returns
                // at once, so the inputs grid is not checked and only the first bad output row is
                // flagged.
                if (!AreDeviceNamesValid(args, dataGridViewOutputs, 0))
                {
                    return;
                }
            }

            // The result is ignored because a failure is already recorded in
            // args.CancelArgs.Cancel, which the host reads after this handler.
            if (dataGridViewStatusInputs != null)
            {
				// Need to end the edit if the field is mandatory
                dataGridViewStatusInputs.EndEdit();
                AreDeviceNamesValid(args, dataGridViewStatusInputs, 0);
            }
        }



        #endregion
        #region Overrides

        /// <summary>
        /// The empty body never calls the base method, so this control does not raise its
        /// Invalidated event.
        /// </summary>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {}

        #endregion

        #region Private Methods

        /// <summary>
        /// Check no device name for selected devices is blank
        /// </summary>
        /// <param name="args">The arguments used in the saving event</param>
        /// <param name="dgv">Grid view object to be checked</param>
        /// <param name="tabIndex">The tab index with which the check box the device name belongs to resides on</param>
        /// <returns></returns>
        private bool AreDeviceNamesValid(SaveObjectEventArgs args, LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dgv, int tabIndex)
        {
            // Column 3 is the Name text column and column 2 is the Configured check box, as laid
            // out by InitializeDataGridView.
            foreach (DataGridViewRow row in dgv.Rows)
            {
                DataGridViewCell deviceNameCell = row.Cells[3];
                // if the device name field is not empty, continue
                if ((deviceNameCell.Value != null) && (((string)deviceNameCell.Value).Trim().Length > 0))
                {
                    // A row with a non-blank name has any earlier error cleared.
                    row.ErrorText = "";
                    continue;
                }

                // else, if the check box is selected, raise error
                DataGridViewCheckBoxCell deviceNameCheckBoxCell = row.Cells[2] as DataGridViewCheckBoxCell;
                // A row whose column 2 is not a check box cell passes without error.
                if (deviceNameCheckBoxCell != null)
                {
                    // Uses the displayed value, so a box the user has just ticked counts even if
                    // its Value has not been committed.
                    bool deviceSelected = Convert.ToBoolean(deviceNameCheckBoxCell.FormattedValue);
                    if (deviceSelected)
                    {
                        // Only the first blank, configured row is flagged. The loop stops there,
                        // so later rows keep whatever error text they had.
                        row.ErrorText = Resources.iSTARBoardEditControlDeviceName;
                        TabControl.SelectedIndex = tabIndex;
                        args.CancelArgs.Cancel = true;
                        break;
                    }
                }
            }

            // Reports the shared cancel flag rather than a local result. Saving resets that flag
            // to false before the first call.
            return (!args.CancelArgs.Cancel);
        }

        /// <summary>
        /// Initialization of the data grid view is common functionality. This function
        /// centralizes the code to this one place.
        /// </summary>
        /// <param name="dataGridView"></param>
        /// <param name="numRows"></param>
        /// <param name="bIndexOnly"></param>
        private void InitializeDataGridView(LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridView,
											int numRows, bool bIndexOnly)
        {
            // Five width values, one per column. The index-only outputs grid gives the Name column
            // 8. The inputs grid narrows Name to 7 to widen the input-type column to 4.
            int[] columnWidths;
            if (bIndexOnly)
            {
                columnWidths = new int[5] { 2, 3, 3, 8, 4 };
            }
            else
            {
                columnWidths = new int[5] { 2, 4, 3, 7, 4 };
            }

            // Load passes 8 for outputs and 2 for status inputs.
            dataGridView.GridRows = numRows;
            dataGridView.RowHeadersVisible = true;

            // Column 0
            SelectionColumn selectedColumn = new SelectionColumn(SelectionColumnGridColType.Configured,
                 Resources.Edit, "", columnWidths[0], 20);
            dataGridView.DisplayColumns.Add(selectedColumn);

            // Column 1
            if (bIndexOnly)
            {
                // Shows the SlotIndex value with numbering starting at 1.
                selectedColumn = new SelectionColumn(SelectionColumnGridColType.Index,
                    Resources.Index, "SlotIndex", columnWidths[1], 20);
                selectedColumn.IndexStartingValue = 1;
            }
            else
            {
                // Input type.
                selectedColumn = new SelectionColumn(SelectionColumnGridColType.PseudoField,
                    Resources.InputType, "SlotIndex", columnWidths[1], 
					20);
                // The order matters: row 0 shows the Tamper text with value -1 and row 1 the
                // CommunicationFail text with value -4. dataGridView_RowsAdded picks the name
                // prefix by row index. dataGridView_CellContentClick maps slots -1 and -4 to the
                // matching input types.
                selectedColumn.GridValues.Add(new GridValue(Properties.Resources.Tamper, -1));
                selectedColumn.GridValues.Add(new GridValue(Properties.Resources.CommunicationFail, -4));
            }
            dataGridView.DisplayColumns.Add(selectedColumn);

            // Column 2
            selectedColumn = new SelectionColumn(SelectionColumnGridColType.Configured,
                Resources.Configured, "", columnWidths[2], 20);
            dataGridView.DisplayColumns.Add(selectedColumn);

            // Column 3
            selectedColumn = new SelectionColumn(SelectionColumnGridColType.TextBox,
                Resources.Name, "Name", columnWidths[3], 20);
            dataGridView.DisplayColumns.Add(selectedColumn);

            // Column 4
            selectedColumn = new SelectionColumn(SelectionColumnGridColType.Combo, Resources.Template, "",
                columnWidths[4], 20);
            // Restricts the template choices to rows whose ControllerClassType equals the full
            // type name of iStarController, which Type.ToString returns.
            selectedColumn.WhereClause = "ControllerClassType = ?";
            object[] whereArgs = new object[1];
            whereArgs[0] = typeof(iStarController).ToString();
            selectedColumn.WhereArgs = whereArgs;
            dataGridView.DisplayColumns.Add(selectedColumn);

            // Attached once per grid, because Load calls this method once for each grid.
            dataGridView.RowsAdded += new DataGridViewRowsAddedEventHandler(dataGridView_RowsAdded);
        }

        /// <summary>
        /// Event handler to manipulate the newly added row. Event driven from the underlying grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridView = sender as LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;
            // Only rows with an empty Name cell are named, and only after Load has set GridType.
            if (dataGridView[3, e.RowIndex].Value == null &&
                dataGridView.GridType != null)
            {
                string prefix;
                string controllerName = _boardObj.Name;

                // Input type.
                if (dataGridView.DisplayColumns[1].GridColumnType == SelectionColumnGridColType.PseudoField)
                {
                    SelectionColumn selColum = dataGridView.DisplayColumns[1];
                    // For an input row, the prefix is that row's pseudo-field display text. Row 1
                    // of board "B1" gives "<CommunicationFail text>-B1".
                    prefix = selColum.GridValues[e.RowIndex].DisplayValue.ToString();
                    dataGridView[3, e.RowIndex].Value = string.Format(CultureInfo.InvariantCulture, "{0}-{1}",
                        prefix, controllerName);
                }
                else
                {
                    // For an output row, the prefix is the translated type name plus the 1-based
                    // row number. Row 0 of board "B1" gives "<type name>1-B1".
                    prefix = CoreUtilities.GetTranslatedNameFromType(dataGridView.GridType);
                    dataGridView[3, e.RowIndex].Value = string.Format(CultureInfo.InvariantCulture, "{0}{1}-{2}",
                        prefix, e.RowIndex + 1, controllerName);
                }
            }
            // Runs on every row-added event. Each Delete button takes the same enabled state as
            // its All button, decided per partition by CommonObjectUtilities.
            toolStripButtonDeleteInputs.Enabled = toolStripButtonAllInputs.Enabled =
                CommonObjectUtilities.InitializeAddAllButton(typeof(iStarInput), _boardObj.PartitionID);
            toolStripButtonDeleteOutputs.Enabled = toolStripButtonAllOutputs.Enabled =
                CommonObjectUtilities.InitializeAddAllButton(typeof(Output), _boardObj.PartitionID);
        }

        /// <summary>
        /// Updates the names of the Outputs and Inputs if the board name is changed.
        /// </summary>
        /// <param name="dataGridView"></param>
        /// <param name="strName"></param>
        private static void ResetNameColumn(LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridView, string strName)
        {
            // The translated name of the grid's object type is the prefix that names in this grid
            // may start with.
            string strBoardName = CoreUtilities.GetTranslatedNameFromType(dataGridView.GridType);
            // When that prefix contains a hyphen after its first character, the separator search
            // starts past the prefix. For prefix "A-B" and cell "A-B1-Old", the search starts at
            // 3, finds the hyphen at 4 and keeps "A-B1".
            int indexToUse = strBoardName.IndexOf('-') > 0 ? strBoardName.Length : 0;
            try
            {
                // In the inputs grid, the offset is dropped unless the new board name contains the
                // type prefix, so the search starts at the beginning of the cell.
                if (dataGridView.GridType == typeof(iStarInput) &&
                    strName.IndexOf(strBoardName) < 0)
                {
                    indexToUse = 0;
                }
                for (int i = 0; i < dataGridView.Rows.Count; i++)
                {
                    DataGridViewRow row = dataGridView.Rows[i];
                    // Rows whose Tag holds no object are renamed. Rows backed by an object keep
                    // their current name.
                    if (row.Tag == null)
                    {
                        string strPrefix = row.Cells[3].Value.ToString();
                        // Keeps the text before the first hyphen at or after indexToUse. If there
                        // is none, IndexOf returns -1 and Substring throws the exception caught
                        // below, leaving this row and all later rows unchanged.
                        strPrefix = strPrefix.Substring(0, strPrefix.IndexOf('-', indexToUse));
                        string strNameValue = string.Format(CultureInfo.InvariantCulture, "{0}-{1}", strPrefix, strName);
                        // Names are capped at DefaultLengthNameColumn. A 10-character prefix, a
                        // hyphen and a 145-character board name make 156 characters, which are cut
                        // to the first 149.
                        if (strNameValue.Length <= DefaultLengthNameColumn)
                        {
                            row.Cells[3].Value = strNameValue;
                        }
                        else
                        {
                            row.Cells[3].Value = strNameValue.Substring(0, 149);
                        }
                    }
                }
            }
            catch (System.ArgumentOutOfRangeException)
            {
                // Index to use was not valid
                System.Diagnostics.Debug.Assert(false);
            }
        }

        /// <summary>
        /// Removes the objects from the container that could not be property stored.
        /// </summary>
        /// <param name="dataObject"></param>
        static void DoCancel(IDataServiceObject dataObject)
        {
            // Walks backwards so RemoveAt does not shift entries still to be visited. Every New
            // object in the container is removed, not only the one passed in.
            for (int i = dataObject.Container.Count - 1; i >= 0; i--)
                if (dataObject.Container[i].State == ObjectState.New)
                    dataObject.Container.RemoveAt(i);
        }

        #endregion

		#region Event Handlers
		/// <summary>
		/// Group tab was selected. 
		/// </summary>
		private void GroupPage_Enter(object sender, EventArgs e)
		{
			// Groups are loaded only for a saved board. Load also removes this page for a new
			// board.
			if ((groupBoxGroups != null) && (_boardObj.State != ObjectState.New))
			{
				// Initialize the available groups list control and the selected groups list control
				GroupsPage.InitializeGroups(_boardObj.ObjectID, groupBoxGroups, typeof(iStarOutputBoard).FullName);
			}
		}


        /// <summary>
        /// Event handler to load the devices in the control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IStarOutputBoardEditControl_Load(object sender, EventArgs e)
        {
            // Need to reset teh newly constructed nameTextBox.
            foreach (Control itemControl in this.ParentForm.Controls)
            {
                // After this loop, the field refers to the host form's name box, whose Validated
                // event is subscribed further down.
                if (itemControl.Name == "nameTextBox")
                {
                    nameTextBox = itemControl as TextBox;
                }
            }

            // maintenance mode

			IClientComponent iStarOutputBoardComponent = ClientComponentsManager.GetComponent(_boardObj.ClassType);
            // Enabling the check box requires the operator to hold both the maintenance-on and the
            // maintenance-off permissions for this board.
            if (ClientComponentsManager.TheCurrentOperator.CanDo(iStarOutputBoardComponent.GetType().ToString(),
               MaintenanceModeOnExecutor.MenuID, _boardObj.ObjectKey) &&
               ClientComponentsManager.TheCurrentOperator.CanDo(iStarOutputBoardComponent.GetType().ToString(),
               MaintenanceModeOffExecutor.MenuID, _boardObj.ObjectKey))
            {
                // Looked up by name among the host form's direct child controls. If no such check
                // box exists, the tooltip and value steps are skipped.
                maintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;

                if (maintenanceModeCheckBox != null)
                {
                    MaintenanceModeUtilities.EnableCheckBox(maintenanceModeCheckBox);

                    this.IStarOutputBoardToolTip.SetToolTip(this.maintenanceModeCheckBox, Resources.iStarBoardMaintenanceModeToolTipText);
                    maintenanceModeCheckBox.Checked = _boardObj.MaintenanceMode;
                }
            }
            else
            {
                // Without both permissions, the box is looked up the same way, then disabled while
                // still showing the board's current mode.
                maintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                MaintenanceModeUtilities.DisableCheckBox(maintenanceModeCheckBox);
                maintenanceModeCheckBox.Checked = _boardObj.MaintenanceMode;
            }

            // A board attached to an iStarController shows the controller's name and takes on its
            // partition, which the button and column checks below rely on.
            iStarController controller = _boardObj.Controller as iStarController;
            if (controller != null)
            {
                textBoxController.Text = controller.Name;

                // duplicate partition ID of parent, if not new object
                _boardObj.PartitionID = controller.PartitionID;

            }
            // The parent board's name is read through the generic Property indexer.
            if (_boardObj.Parent != null)
                textBoxACMBoard.Text = (string)_boardObj.Parent.Property["Name"];

            // Initialize the outputs.
            dataGridViewOutputs.GridType = typeof(Output);
            // GridType and DataObject are set before the columns are built. dataGridView_RowsAdded
            // names rows only once GridType is set.
            dataGridViewOutputs.DataObject = _boardObj;
            InitializeDataGridView(dataGridViewOutputs, 8, true);
            dataGridViewOutputs.CellContentClick += new DataGridViewCellEventHandler(dataGridView_CellContentClick);
            // The outputs grid becomes read-only when the operator may not run the edit verb on
            // Output objects. If no component is registered, the grid stays editable.
            if (iStarOutputBoardComponent != null &&
                !ClientComponentsManager.TheCurrentOperator.CanDo(iStarOutputBoardComponent.GetType().ToString(),
                "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", new ObjectKey(typeof(Output))))
                dataGridViewOutputs.ReadOnly = true;

            // Initialize the status inputs.
            dataGridViewStatusInputs.GridType = typeof(iStarInput);
            dataGridViewStatusInputs.DataObject = _boardObj;
            // Two rows: Tamper and CommunicationFail.
            InitializeDataGridView(dataGridViewStatusInputs, 2, false);
            dataGridViewStatusInputs.CellContentClick += new DataGridViewCellEventHandler(dataGridView_CellContentClick);
            IClientComponent comp = ClientComponentsManager.GetComponent(typeof(iStarInput));
            if (comp != null &&
                !ClientComponentsManager.TheCurrentOperator.CanDo(comp.GetType().ToString(),
                "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", new ObjectKey(typeof(iStarInput))))
                dataGridViewStatusInputs.ReadOnly = true;

            // Set up event handlers.
            nameTextBox.Validated += new EventHandler(IStarBoardNameChanged);
            // Entering the General page moves each grid's current cell to its first row.
            GeneralPage.Enter += new EventHandler(DataGridViewPage_Enter);
            // Both All buttons share one handler and both Deselect buttons share another. Each
            // handler picks its grid by comparing the sender.
            toolStripButtonAllInputs.Click += new EventHandler(toolStripButtonSelectAll_Click);
            toolStripButtonAllOutputs.Click += new EventHandler(toolStripButtonSelectAll_Click);
            toolStripButtonDeleteInputs.Click += new EventHandler(toolStripButtonDeselect_Click);
            toolStripButtonDeleteOutputs.Click += new EventHandler(toolStripButtonDeselect_Click);

			// The groups page should only be visible for existing controllers
			if (_boardObj.State == ObjectState.New)
			{
				// Removing the page rather than hiding it means GroupPage_Enter can never run for
				// a new board.
				this.TabControl.TabPages.Remove(GroupPage);
			}
        }

		/// <summary>
		/// Event Handler for displaying the editDevice form.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // No need to distinguish between inputs and outputs since
            // the configure and delete column is the same for both.
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                // The standard WinForms type is enough here, because only Rows is used.
                DataGridView dataGridView = sender as DataGridView;
                DataGridViewRow dataGridViewRow = dataGridView.Rows[e.RowIndex];
                // Check if the row contains data.
                if (dataGridViewRow.Tag != null)
                {
                    // This is either an Input or an Output.
                    IDataServiceObject dataServiceObject = dataGridViewRow.Tag as IDataServiceObject;
                    // Clicks on rows whose Tag is not a data object, or whose object is marked for
                    // deletion, do nothing.
                    if (dataServiceObject == null)
                        return;
                    if (dataServiceObject.MarkForDeletion)
                        return;

                    // Get the component that will operate on the data.
                    IClientComponent component = ClientComponentsManager.GetComponent(dataServiceObject.GetType());
                    if (component == null)
                        return;

                    // Does the user have permissions to perform the action.
                    if (ClientComponentsManager.TheCurrentOperator.CanDo(component.GetType().ToString(),
                        "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", dataServiceObject.ObjectKey))
                    {
                        // A new object is linked to the board's controller before its editor
                        // opens, so the dialog sees it attached.
                        if (dataServiceObject.State == ObjectState.New)
                        {
                            // Mode of the board will be offline.
                            IDataServiceObject parent = this._boardObj.Controller;

                            // If this is the status inputs, set the slot index.
                            if (dataServiceObject is iStarInput)
                            {
                                iStarInput input = dataServiceObject as iStarInput;
                                input.Controller = parent;

                                // According to the tamper slot the input manager should be set.

                                switch (input.SlotIndex)
                                {
                                    // Slot values come from the pseudo-field column: -4 is the
                                    // CommunicationFail row and -1 the Tamper row. Any other slot
                                    // leaves InputType unchanged.
                                    case -4:
                                        input.InputType = InputTypes.CommFail;
                                        break;
                                    case -1:
                                        input.InputType = InputTypes.Tamper;
                                        break;
                                    default:
                                        break;
                                }
                            }
                            else if (dataServiceObject is Output)
                            {
                                // This will be one of the outputs.
                                Output output = dataServiceObject as Output;
                                // A new output is tied to the controller by reference and by
                                // controller class type, and is set to the onboard output type.
                                output.Controller = parent;
                                output.ControllerClassType = typeof(iStarController);
                                output.OutputType = OutputTypes.Onboard;
                            }
                        }

                        // Set up the component to use the current object.
                        component.DataObjects.Add(dataServiceObject);

                        // Set up the execution event args.
                        ExecutorEventArgs args = new ExecutorEventArgs();
                        // The verb runs as a modal dialog, and its return value is read as a
                        // DialogResult.
                        args.ModelessForm = false;		// Display it as a normal dialog.
                        // The component does not save when the dialog closes; the object is saved
                        // with the board instead.
                        args.SaveObjectOnClose = false;	// The OK button saves it.
                        // Execute the command.
                        object objReturn = component.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", args);
                        // Interested in the result
                        if (objReturn != null && (DialogResult)objReturn == DialogResult.OK)
                        {
                            // Reset the name if edited.
                            dataGridViewRow.Cells[3].Value = dataServiceObject.Property["Name"].ToString();
                        }
                        else
                        {
                            // Any result other than OK calls DoCancel, which removes every New
                            // object in that object's container.
                            DoCancel(dataServiceObject);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Name of the board validated, make the update any descendents
        /// before the save.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IStarBoardNameChanged(object sender, EventArgs e)
        {
            // The board name is updated before the grids are renamed. ResetNameColumn receives the
            // new name as an argument.
            String strName = nameTextBox.Text;
            _boardObj.Name = strName;
            // Now reset the children names.
            ResetNameColumn(dataGridViewOutputs, strName);
            // Both grids are renamed with the same text. Each grid derives its own prefix from its
            // GridType.
            ResetNameColumn(dataGridViewStatusInputs, strName);
        }

        /// <summary>
        /// Event handler to manage the All... buttons.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonSelectAll_Click(object sender, EventArgs e)
        {
            // The cast requires the sender to be a ToolStripButton; Load attaches this handler
            // only to the two All buttons.
            ToolStripButton toolStripButton = (ToolStripButton)sender;
            // Select all the check boxs in the tab.
            DataGridViewRowCollection rows;
            // For the inputs button, the pending edit in the outputs grid is committed first. Only
            // the inputs rows are then ticked.
            if (toolStripButton == toolStripButtonAllInputs)
            {
                // Need to end the edit for the Outputs to keep the state.
                dataGridViewOutputs.EndEdit();
                rows = dataGridViewStatusInputs.Rows;
            }
            else
            {
                rows = dataGridViewOutputs.Rows;
            }
            // Update the state of the chackboxes.
            foreach (DataGridViewRow row in rows)
            {
                DataGridViewCheckBoxCell checkBoxCell = (DataGridViewCheckBoxCell)row.Cells[2];
                // Only unticked cells are set, based on their displayed value cast to bool.
                if (!(bool)checkBoxCell.FormattedValue)
                    checkBoxCell.Value = true;
            }
            // Regenerate the data source.
            dataGridViewOutputs.RefreshEdit();
            // Both grids redraw their edited cells whichever button was pressed.
            dataGridViewStatusInputs.RefreshEdit();
        }

        /// <summary>
        /// Event handler to manage the Deselect buttons.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonDeselect_Click(object sender, EventArgs e)
        {
            ToolStripButton toolStripButton = (ToolStripButton)sender;
            // Deselect all the check boxs in the tab.
            DataGridViewRowCollection rows;
            // The Deselect handler mirrors the All handler but commits no pending edit first.
            if (toolStripButton == toolStripButtonDeleteInputs)
            {
                rows = dataGridViewStatusInputs.Rows;
            }
            else
            {
                rows = dataGridViewOutputs.Rows;
            }
            // Update the state of the chackboxes.
            foreach (DataGridViewRow row in rows)
            {
                DataGridViewCheckBoxCell checkBoxCell = (DataGridViewCheckBoxCell)row.Cells[2];
                // Only ticked cells are cleared.
                if ((bool)checkBoxCell.FormattedValue)
                    checkBoxCell.Value = false;
            }
            // Regenerate the data source.
            dataGridViewOutputs.RefreshEdit();
            dataGridViewStatusInputs.RefreshEdit();
        }

        /// <summary>
        /// Whenever one of the tabs is selected move the focus to the top row
        /// of the underlying datagridview so that the column headers are shown.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridViewPage_Enter(object sender, EventArgs e)
        {
            // Searches only GroupBoxes placed directly on the page, and only the framework grids
            // directly inside them.
            TabPage tabPage = sender as TabPage;
            if (tabPage != null)
            {
                foreach (Control itemControl in tabPage.Controls)
                {
                    GroupBox groupBox = itemControl as GroupBox;
                    if (groupBox != null)
                    {
                        foreach (Control groupControl in groupBox.Controls)
                        {
                            LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridView = groupControl as LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;
                            if (dataGridView != null && dataGridView.Rows.Count > 0)
                            {
                                // Making the top-left cell current scrolls each non-empty grid
                                // back to its first row.
                                dataGridView.CurrentCell = dataGridView.Rows[0].Cells[0];
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #region Trace Methods
        /// <summary>
        /// This function adds the trace facility.
        /// </summary>
        /// <param name="level"></param>
        /// <param name="source"></param>
        private static void XFTrace(TraceLevel level, params object[] source)
        {
            // TraceLevel.Off and any unlisted level leave this false, so nothing is written.
            bool shouldLog = false;

            switch (level)
            {
                case TraceLevel.Info:
                    shouldLog = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    shouldLog = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    shouldLog = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    shouldLog = _traceSwitch.TraceVerbose;
                    break;
            }

            if (shouldLog)
            {
                StringBuilder builder = new StringBuilder();

                foreach (object obj in source)
                {
                    // The pieces are joined with no separator, each through its own ToString.
                    builder.Append(obj.ToString());
                }

                Trace.WriteLine(builder.ToString());
            }

        }
        #endregion
        #region Tab Control
        /// <summary>
        /// The configure and delete column display state needs to be 
        /// updated when returning to the tab.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TabControl_Enter(object sender, EventArgs e)
        {
            // Column 2 is the Configured column. Its state and both All buttons are refreshed per
            // partition each time focus enters the tab control.
            CommonObjectUtilities.InitializeConfigureColumn(dataGridViewOutputs.Rows, typeof(Output), _boardObj.PartitionID, 2);
            CommonObjectUtilities.InitializeConfigureColumn(dataGridViewStatusInputs.Rows, typeof(iStarInput), _boardObj.PartitionID, 2);
            // Unlike dataGridView_RowsAdded, this leaves the Delete buttons' enabled state
            // unchanged.
            toolStripButtonAllInputs.Enabled = CommonObjectUtilities.InitializeAddAllButton(typeof(iStarInput), _boardObj.PartitionID);
            toolStripButtonAllOutputs.Enabled = CommonObjectUtilities.InitializeAddAllButton(typeof(Output), _boardObj.PartitionID);
        }
        #endregion
        #region Windows Form Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Written only when the trace switch is set to Verbose.
            XFTrace(TraceLevel.Verbose, "In IStarOutputBoardEditControl Dispose");

            // Disposes the container that owns the binding source, error provider and tooltip
            // created in InitializeComponent.
            if (disposing && (components != null))
            {

                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IStarOutputBoardEditControl));
            this.leftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.rightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.topToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.bottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.TabControl = new System.Windows.Forms.TabControl();
            this.GeneralPage = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.textBoxBoardIndex = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxACMBoard = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxController = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelBoardIndex = new System.Windows.Forms.Label();
            this.labelBoard = new System.Windows.Forms.Label();
            this.labelController = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.toolStripInputs = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAllInputs = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteInputs = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewStatusInputs = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.toolStripOutputs = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAllOutputs = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteOutputs = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewOutputs = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.GroupPage = new System.Windows.Forms.TabPage();
            this.groupBoxGroups = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.IStarOutputBoardBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.IStarOutputBoardErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.IStarOutputBoardHelpProvider = new System.Windows.Forms.HelpProvider();
            this.IStarOutputBoardToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.TabControl.SuspendLayout();
            this.GeneralPage.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.toolStripInputs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStatusInputs)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.toolStripOutputs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOutputs)).BeginInit();
            this.GroupPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IStarOutputBoardBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IStarOutputBoardErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // leftToolStripPanel
            // 
            resources.ApplyResources(this.leftToolStripPanel, "leftToolStripPanel");
            this.leftToolStripPanel.Name = "leftToolStripPanel";
            this.leftToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.leftToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
            // 
            // rightToolStripPanel
            // 
            resources.ApplyResources(this.rightToolStripPanel, "rightToolStripPanel");
            this.rightToolStripPanel.Name = "rightToolStripPanel";
            this.rightToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.rightToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
            // 
            // topToolStripPanel
            // 
            resources.ApplyResources(this.topToolStripPanel, "topToolStripPanel");
            this.topToolStripPanel.Name = "topToolStripPanel";
            this.topToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.topToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
            // 
            // bottomToolStripPanel
            // 
            resources.ApplyResources(this.bottomToolStripPanel, "bottomToolStripPanel");
            this.bottomToolStripPanel.Name = "bottomToolStripPanel";
            this.bottomToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.bottomToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.GeneralPage);
            this.TabControl.Controls.Add(this.GroupPage);
            resources.ApplyResources(this.TabControl, "TabControl");
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedIndex = 0;
            this.TabControl.Enter += new System.EventHandler(this.TabControl_Enter);
            // 
            // GeneralPage
            // 
            this.GeneralPage.Controls.Add(this.groupBox3);
            this.GeneralPage.Controls.Add(this.groupBox2);
            this.GeneralPage.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.GeneralPage, "GeneralPage");
            this.GeneralPage.Name = "GeneralPage";
            this.GeneralPage.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.textBoxBoardIndex);
            this.groupBox3.Controls.Add(this.textBoxACMBoard);
            this.groupBox3.Controls.Add(this.textBoxController);
            this.groupBox3.Controls.Add(this.labelBoardIndex);
            this.groupBox3.Controls.Add(this.labelBoard);
            this.groupBox3.Controls.Add(this.labelController);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // textBoxBoardIndex
            // 
            resources.ApplyResources(this.textBoxBoardIndex, "textBoxBoardIndex");
            this.textBoxBoardIndex.Name = "textBoxBoardIndex";
            this.textBoxBoardIndex.ReadOnly = true;
            // 
            // textBoxACMBoard
            // 
            resources.ApplyResources(this.textBoxACMBoard, "textBoxACMBoard");
            this.textBoxACMBoard.Name = "textBoxACMBoard";
            this.textBoxACMBoard.ReadOnly = true;
            // 
            // textBoxController
            // 
            resources.ApplyResources(this.textBoxController, "textBoxController");
            this.textBoxController.Name = "textBoxController";
            this.textBoxController.ReadOnly = true;
            // 
            // labelBoardIndex
            // 
            resources.ApplyResources(this.labelBoardIndex, "labelBoardIndex");
            this.labelBoardIndex.Name = "labelBoardIndex";
            // 
            // labelBoard
            // 
            resources.ApplyResources(this.labelBoard, "labelBoard");
            this.labelBoard.Name = "labelBoard";
            // 
            // labelController
            // 
            resources.ApplyResources(this.labelController, "labelController");
            this.labelController.Name = "labelController";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.toolStripInputs);
            this.groupBox2.Controls.Add(this.dataGridViewStatusInputs);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // toolStripInputs
            // 
            this.toolStripInputs.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripInputs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAllInputs,
            this.toolStripButtonDeleteInputs});
            resources.ApplyResources(this.toolStripInputs, "toolStripInputs");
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
            // dataGridViewStatusInputs
            // 
            this.dataGridViewStatusInputs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewStatusInputs.InvalidValueText = null;
            resources.ApplyResources(this.dataGridViewStatusInputs, "dataGridViewStatusInputs");
            this.dataGridViewStatusInputs.Name = "dataGridViewStatusInputs";
            this.dataGridViewStatusInputs.OutOfRangeErrorText = null;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.toolStripOutputs);
            this.groupBox1.Controls.Add(this.dataGridViewOutputs);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // toolStripOutputs
            // 
            this.toolStripOutputs.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripOutputs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAllOutputs,
            this.toolStripButtonDeleteOutputs});
            resources.ApplyResources(this.toolStripOutputs, "toolStripOutputs");
            this.toolStripOutputs.Name = "toolStripOutputs";
            this.toolStripOutputs.TabStop = true;
            // 
            // toolStripButtonAllOutputs
            // 
            resources.ApplyResources(this.toolStripButtonAllOutputs, "toolStripButtonAllOutputs");
            this.toolStripButtonAllOutputs.Name = "toolStripButtonAllOutputs";
            // 
            // toolStripButtonDeleteOutputs
            // 
            resources.ApplyResources(this.toolStripButtonDeleteOutputs, "toolStripButtonDeleteOutputs");
            this.toolStripButtonDeleteOutputs.Name = "toolStripButtonDeleteOutputs";
            // 
            // dataGridViewOutputs
            // 
            this.dataGridViewOutputs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewOutputs.InvalidValueText = null;
            resources.ApplyResources(this.dataGridViewOutputs, "dataGridViewOutputs");
            this.dataGridViewOutputs.Name = "dataGridViewOutputs";
            this.dataGridViewOutputs.OutOfRangeErrorText = null;
            // 
            // GroupPage
            // 
            this.GroupPage.Controls.Add(this.groupBoxGroups);
            resources.ApplyResources(this.GroupPage, "GroupPage");
            this.GroupPage.Name = "GroupPage";
            this.GroupPage.UseVisualStyleBackColor = true;
            this.GroupPage.Enter += new System.EventHandler(this.GroupPage_Enter);
            // 
            // groupBoxGroups
            // 
            this.groupBoxGroups.ExtValue = 0;
            resources.ApplyResources(this.groupBoxGroups, "groupBoxGroups");
            this.groupBoxGroups.Name = "groupBoxGroups";
            this.IStarOutputBoardHelpProvider.SetShowHelp(this.groupBoxGroups, ((bool)(resources.GetObject("groupBoxGroups.ShowHelp"))));
            this.groupBoxGroups.TabStop = false;
            // 
            // IStarOutputBoardErrorProvider
            // 
            this.IStarOutputBoardErrorProvider.ContainerControl = this;
            // 
            // IStarOutputBoardEditControl
            // 
            this.Controls.Add(this.TabControl);
            this.Name = "IStarOutputBoardEditControl";
            resources.ApplyResources(this, "$this");
            this.TabControl.ResumeLayout(false);
            this.GeneralPage.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.toolStripInputs.ResumeLayout(false);
            this.toolStripInputs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStatusInputs)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.toolStripOutputs.ResumeLayout(false);
            this.toolStripOutputs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOutputs)).EndInit();
            this.GroupPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.IStarOutputBoardBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IStarOutputBoardErrorProvider)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
