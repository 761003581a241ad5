/*
 * Provides the edit page for one iStar board inside a parent edit form. It has a General tab
 * showing the parent controller and slot, plus device tabs whose grids list inputs, outputs,
 * readers and input and output boards. The host assigns DataObject first, which stores the board
 * in _boardObj; the Load handler, every grid handler and the save check all read that field
 * afterwards. Load takes the name, enabled and maintenance controls from the parent form, builds
 * each grid's columns and wires the grid and toolbar handlers. Renaming the board rewrites the
 * names of rows without a stored object in every grid. Saving copies the maintenance flag back and
 * cancels the save while a configured row has a blank name.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
using DataGridView = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;

namespace LanneDex.NextGen.Client.ClientComponents.IStarBoardComponent
{
    /// <summary>
    /// Embedded edit control for iStar boards.
    /// </summary>
    public partial class IStarBoardEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        // the longest board object name kept whole; a longer one is cut to this length
        internal const int DefaultLengthNameColumn = 99;
        /// <summary>
        /// Initialize a new instance of IStarBoardEditControl class
        /// </summary>
        public IStarBoardEditControl()
        {
            // Tracing runs before InitializeComponent because it needs only the static trace
            // switch, not any child control.
            XFTrace(TraceLevel.Verbose, "In IStarBoardEditControl constructor");
            InitializeComponent();
            // Grid and permission setup waits for Load because it reads ParentForm and _boardObj,
            // so the host must assign DataObject before the control loads, or the handler works on
            // a null board.
            Load += new EventHandler(IStarBoardEditControl_Load);
        }

        #region Properties

        /// <summary>
        /// Gets IStarBoardEditControl help namespace.
        /// </summary>
        public string HelpNameSpace
        {
            get
            {
                // Computed on every read by resolving the relative help file path through Utility.
                return Utility.GetHelpNameSpace("help\\MainHelp.chm");
            }
        }

        /// <summary>
        /// Gets Keyword used for identifying IStarBoardEditControl's help topic.
        /// </summary>
        public string HelpKeyWord
        {
            get
            {
                // A fixed topic key that does not depend on the board being edited.
                return "Hardware.chm::/iSTAR_ACM.htm";
            }
        }

        /// <summary>
        /// Gets IStarBoardEditControl data object.
        /// </summary>
        public IDataServiceObject DataObject
        {
            set
            {
                XFTrace(TraceLevel.Verbose, "New IStarBoard DataObject Set");
                // The binding source receives the value exactly as given, whatever its runtime
                // type.
                IStarBoardBindingSource.DataSource = value;
                // A value that is not an IiStarBoard leaves _boardObj null. Because the getter
                // returns _boardObj, reading DataObject back then gives null even though the
                // binding source still holds the object.
                _boardObj = value as IiStarBoard;
            }
            get
            {
                return _boardObj;
            }
        }

        /// <summary>
        /// Gets IStarBoardEditControl error provider.
        /// </summary>
        public ErrorProvider ComponentErrorProvider
        {
            get
            {
                // The designer-created components are handed to the host so it can drive errors,
                // binding, help and tool tips for this page.
                return IStarBoardErrorProvider;
            }
        }

        /// <summary>
        /// Gets IStarBoardEditControl binding source.
        /// </summary>
        public BindingSource ComponentBindingSource
        {
            get
            {
                return IStarBoardBindingSource;
            }
        }

        /// <summary>
        /// Gets IStarBoardEditControl help provider.
        /// </summary>
        public HelpProvider ComponentHelpProvider
        {
            get
            {
                return IStarBoardHelpProvider;
            }
        }

        /// <summary>
        /// Gets IStarBoardEditControl tool tip.
        /// </summary>
        public ToolTip ComponentToolTip
        {
            get
            {
                return IStarBoardToolTip;
            }
        }

        /// <summary>
        /// Gets IStarBoardEditControl form behaviors.
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                // A new behavior object is built on every read, so changing the returned instance
                // does not affect what the next read reports.
                ClientComponentFormBehavior bevhavior = new ClientComponentFormBehavior();
                bevhavior.Sizable = false;
                bevhavior.ShowDefaultControls = true;
                bevhavior.ShowToolBar = true;
                // No Save-and-New button is offered. Partition selection and the maintenance-mode
                // controls are switched on for the host form.
                bevhavior.ShowSaveAndNew = false;
                bevhavior.PartitionEnabled = true;
                bevhavior.ShowMaintenanceMode = true;
                return bevhavior;
            }
        }
        #endregion

        #region IClientComponentControlEvents interface implementation

        /// <summary>
        /// ReturnFocus event is triggered on veto requested by one form
        /// </summary>
        /// <param name="sender">returnFocus sender</param>
        /// <param name="args">returnFocus arguments</param>
        public void Canceled(object sender, EventArgs args)
        {
        }

        /// <summary>
        /// Saved event is triggered when the object is saved
        /// </summary>
        /// <param name="sender">saved object sender</param>
        /// <param name="args">saved object arguments</param>
        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        /// <summary>
        /// Saving event is triggered when the object is being saved
        /// </summary>
        /// <param name="sender">saving object sender</param>
        /// <param name="args">saving object arguments</param>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            // Cancel is cleared first so that each AreDeviceNamesValid call below judges only its
            // own grid. A failing grid sets Cancel back to true, and the method returns before the
            // next grid is examined.
            args.CancelArgs.Cancel = false;
            //Get maintenance mode check box value.
            _boardObj.MaintenanceMode = maintenanceModeCheckBox.Checked;

            // Grids are checked in tab order: inputs, outputs, readers, then the two board grids.
            // When several grids hold blank names, the first in this order is the one flagged and
            // brought to the front.
            if (InputsDataGridView != null)
            {
                // EndEdit commits a cell that is still being typed in, so a name entered but not
                // yet left is what the check sees, rather than the previous cell value.
                InputsDataGridView.EndEdit();

                //Check for deviceNames on all input/output/readers in  the collection if 'Configure' has been checked.
                if (!AreDeviceNamesValid(args, InputsDataGridView, 1))
                {
                    // The save is already cancelled and this grid's tab selected. Returning here
                    // keeps that tab in front instead of letting a later grid switch it.
                    return;
                }
            }

            if (OutputsDataGridView != null)
            {
                // Outputs live on the page at TabControl index 2, which is why 2 is passed below.
                OutputsDataGridView.EndEdit();

                //Check for deviceNames on all input/output/readers in  the collection if 'Configure' has been checked.
                if (!AreDeviceNamesValid(args, OutputsDataGridView, 2))
                {
                    return;
                }
            }

            if (acmReaderDataGridView != null)
            {
                // Readers live on the page at TabControl index 3.
                acmReaderDataGridView.EndEdit();

                //Check for deviceNames on all input/output/readers in  the collection if 'Configure' has been checked.
                if (!AreDeviceNamesValid(args, acmReaderDataGridView, 3))
                {
                    return;
                }
            }

            if (acmInputDataGridView != null)
            {
                // Input and output boards share the fifth page, at index 4.
                acmInputDataGridView.EndEdit();

                //Check for deviceNames on all input/output/readers in  the collection if 'Configure' has been checked.
                if (!AreDeviceNamesValid(args, acmInputDataGridView, 4))
                {
                    return;
                }
            }

            // The output board grid sits on the same page as the input board grid, so it also
            // passes index 4. Its result is not needed because no check follows it.
            if (acmOutputDataGridView != null)
            {
                acmOutputDataGridView.EndEdit();

                //Check for deviceNames on all input/output/readers in  the collection if 'Configure' has been checked.
                AreDeviceNamesValid(args, acmOutputDataGridView, 4);
            }
        }

        /// <summary>
        /// Walks the rows in order, looking for the first row whose configure checkbox in column 2
        /// is ticked while its name in column 3 is null or whitespace. On such a row it sets the
        /// row error text, selects the tab at tabIndex, sets args.CancelArgs.Cancel and stops, so
        /// rows after it keep whatever error text they already had. Returns true while Cancel is
        /// still false, which means this grid passed, because Saving clears Cancel beforehand and
        /// returns on the first failure.
        /// </summary>
        private bool AreDeviceNamesValid(SaveObjectEventArgs args, DataGridView dgv, int tabIndex)
        {
            foreach (DataGridViewRow row in dgv.Rows)
            {
                // Column 3 is the Name column in the fixed layout built by InitializeDataGridView.
                DataGridViewCell nameCell = row.Cells[3];

                // A non-blank name passes whatever the checkbox says, and any earlier error mark
                // on that row is cleared. For example, a name of two spaces trims to length 0 and
                // falls through to the checkbox test.
                if (nameCell.Value != null && ((string)nameCell.Value).Trim().Length > 0)
                {
                    row.ErrorText = "";
                    continue;
                }

                // The as cast gives null when column 2 is not a checkbox cell, and such a row is
                // skipped instead of failing.
                DataGridViewCheckBoxCell checkboxCell = row.Cells[2] as DataGridViewCheckBoxCell;

                if (checkboxCell == null)
                {
                    continue;
                }

                // A blank-named row that is not ticked passes, but its error text is left
                // unchanged rather than cleared.
                bool configure = Convert.ToBoolean(checkboxCell.FormattedValue);
                if (configure)
                {
                    //|Show error message
                    row.ErrorText = Properties.Resources.iSTARBoardEditControlDeviceName;
                    // Row headers are visible, which is where the grid draws ErrorText, so
                    // selecting the tab shows the flagged row.
                    TabControl.SelectedIndex = tabIndex;
                    args.CancelArgs.Cancel = true;
                    break;
                }
            }

            return args.CancelArgs.Cancel == false;
        }
        #endregion

        /// <summary>
        /// Suppresses the invalidation handling.
        /// </summary>
        /// <param name="e">Invalidate event arguments</param>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
        }

        #region private grid operations functions

        /// <summary>
        /// Resets all the row name based on names specified in below method.
        /// Name is appended to the row.
        /// </summary>
        /// <param name="dataGridView">IStarBoardDataGridView.</param>
        /// <param name="strName">iStarBoard Name.</param>
        private static void ResetNameColumn(DataGridView dataGridView, string strName)
        {
            // Rows are read live from the grid. Only rows whose Tag is null are rewritten.
            DataGridViewRowCollection dataGridViewRows = dataGridView.Rows;
            // This is the same translated type prefix that dataGridView_RowsAdded puts in front of
            // the row number.
            string prefix = CoreUtilities.GetTranslatedNameFromType(dataGridView.GridType);
            // When the prefix itself contains a hyphen after its first character, the separator
            // search starts past the prefix so that hyphen is not mistaken for the one before the
            // board name. Example: with prefix A-B and name A-B2-Old, the search starts at 3,
            // finds the hyphen at 4 and keeps A-B2. With prefix Input the search starts at 0.
            int firstNamePartSeparatorIndex = prefix.IndexOf('-') > 0 ? prefix.Length : 0;

            // An ArgumentOutOfRangeException ends the whole loop, so rows after the offending one
            // keep their old names.
            try
            {
                // Update Name column in the table with new controller name.
                for (int index = 0; index < dataGridViewRows.Count; index++)
                {
                    DataGridViewRow dataGridViewRow = dataGridViewRows[index];
                    // Rows carrying an object in Tag keep their names; only rows with nothing in
                    // Tag get the new suffix.
                    if (dataGridViewRow.Tag == null)
                    {
                        // Everything from the separator onward is dropped, keeping the prefix and
                        // number. Example: Input3-Old Board becomes Input3, then Input3-New. If no
                        // hyphen exists at or after the start index, IndexOf returns -1 and
                        // Substring throws.
                        string oldName = dataGridViewRow.Cells[3].Value.ToString();
                        oldName = oldName.Substring(0, oldName.IndexOf('-', firstNamePartSeparatorIndex));

                        String newName = String.Format(
                                            CultureInfo.InvariantCulture,
                                            "{0}-{1}", 
                                            oldName, 
                                            strName);

                        // Names of up to DefaultLengthNameColumn, which is 99 characters, are kept
                        // whole. A 120-character result keeps only its first 99 characters,
                        // cutting off the end of the board name.
                        if (newName.Length <= DefaultLengthNameColumn)
                        {
                            dataGridViewRow.Cells[3].Value = newName;
                        }
                        else
                        {
                            dataGridViewRow.Cells[3].Value = newName.Substring(0, 99);
                        }
                    }
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                // A name without separator stops the update.
            }
        }

        /// <summary>
        /// Cancels the editing if a new object is created, but then canceled.
        /// The object is removed from the container.
        /// </summary>
        /// <param name="dataObject">IDataServiceObject object</param>
        private static void DoCancel(IDataServiceObject dataObject)
        {
            // New object need to be deleted (removed) from the container
            for (int i = dataObject.Container.Count - 1; i >= 0; i--)
            {
                // The loop walks backwards so that RemoveAt does not shift entries that have not
                // been visited yet. The container holds dataObject's own children, not its sibling
                // devices, and every New child is removed.
                if (dataObject.Container[i].State == ObjectState.New)
                {
                    // Only entries in the New state are removed. An existing object whose edit was
                    // cancelled stays in the container unchanged.
                    dataObject.Container.RemoveAt(i);
                }
            }
        }
        #endregion

        #region private initialization functions

        /// <summary>
        /// Initializes the dataGridView (i.e. Inputs, Outputs, and Readers).
        /// </summary>
        /// <param name="dataGridView">IStarBoardDataGridView.</param>
        /// <param name="toolStrip">Toolstrip containing beck arrow button.</param>
        /// <param name="numRows">Number of rows to be initialized.</param>
        /// <param name="bShowTemplate">Flag indicates whether to initialize the Template column or not.</param>
        private void InitializeDataGridView(DataGridView dataGridView, ToolStrip toolStrip, int numRows, bool bShowTemplate)
        {
            // Both width sets sum to 20, the same value passed as the last argument to every
            // column. Without a Template column, its 4 units go to Index (3 to 4) and Name (8 to
            // 11).
            int[] columnWidths;
            if (bShowTemplate)
            {
                columnWidths = new[] { 2, 3, 3, 8, 4 };
            }
            else
            {
                columnWidths = new[] { 2, 4, 3, 11, 0 };
            }

            // The fixed row count is 16 for the inputs grid and 8 for each of the other grids, as
            // Load passes them.
            dataGridView.GridRows = numRows;
            // Row headers stay visible because the grid draws each row's ErrorText there, and
            // AreDeviceNamesValid relies on that to show a blank name.
            dataGridView.RowHeadersVisible = true;

            // Create and add the Edit Column
            SelectionColumn column = new SelectionColumn(SelectionColumnGridColType.EditButton, 
                                                        Resources.Edit, 
                                                        "",
                                                        columnWidths[0],
                                                        20);
            // Columns are added in a fixed order: edit button 0, index 1, configured 2, name 3,
            // template 4. The handlers in this class reach cells by these positions, so reordering
            // the columns here would make them read the wrong cells.
            dataGridView.DisplayColumns.Add(column);

            // Create and add the Index Column
            column = new SelectionColumn(SelectionColumnGridColType.Index,
                                                            Resources.Index,
                                                            "SlotIndex",
                                                            columnWidths[1],
                                                            20);
            column.IndexStartingValue = 1;
            dataGridView.DisplayColumns.Add(column);
                                                        
            // Create and add the Configue Column
            column = new SelectionColumn(SelectionColumnGridColType.Configured,
                                                    Resources.Configured, 
                                                    "", 
                                                    columnWidths[2],
                                                    20);
            // The Configured column is the one whose cells the select-all, deselect and save-check
            // code cast to DataGridViewCheckBoxCell.
            dataGridView.DisplayColumns.Add(column);
                                                    
            // Create and add the Name Column
            column = new SelectionColumn(SelectionColumnGridColType.String, 
                                                    Resources.Name, 
                                                    "Name",
                                                    columnWidths[3], 
                                                    20);

            dataGridView.DisplayColumns.Add(column);

            // Create and add the Template Column
            if (bShowTemplate)
            {
                column = new SelectionColumn(SelectionColumnGridColType.Template, 
                                    Resources.Template, 
                                    "",
                                    columnWidths[4], 
                                    20);
                // The template list is filtered to records whose ControllerClassType equals the
                // full type name of iStarController, which is passed as the single positional
                // argument.
                column.WhereClause = "ControllerClassType = ?";
                object[] args = { typeof(iStarController).ToString() };
                column.WhereArgs = args;

                dataGridView.DisplayColumns.Add(column);
            }
            // The handler is attached after the columns exist. Calling this method twice on one
            // grid would attach it twice.
            dataGridView.RowsAdded += new DataGridViewRowsAddedEventHandler(dataGridView_RowsAdded);
        }
        #endregion

        #region Private Event Handlers

        /// <summary>
        /// Tab selection changed.
        /// </summary>
        /// <param name="sender">sender parameter.</param>
        /// <param name="e">events arguments</param>
        private void TabControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {         
            // Show all available Inputs
            CommonObjectUtilities.InitializeConfigureColumn(InputsDataGridView.Rows, typeof(iStarInput), _boardObj.PartitionID, 2);

            // Show all available iStarInputBoards
            CommonObjectUtilities.InitializeConfigureColumn(acmInputDataGridView.Rows, typeof(iStarInputBoard), _boardObj.PartitionID, 2);

            // Show all available Outputs
            CommonObjectUtilities.InitializeConfigureColumn(OutputsDataGridView.Rows, typeof(Output), _boardObj.PartitionID, 2);

            // Show all available iStarOutputBoards 
            CommonObjectUtilities.InitializeConfigureColumn(acmOutputDataGridView.Rows, typeof(iStarOutputBoard), _boardObj.PartitionID, 2);

            // Show all available iStarReaders
            CommonObjectUtilities.InitializeConfigureColumn(acmReaderDataGridView.Rows, typeof(iStarReader), _boardObj.PartitionID, 2);

            // Every tab change, whatever tab is entered, refreshes the configure columns of all
            // five grids and re-evaluates each all button against the board's PartitionID, which
            // Load copied from the parent controller.
            toolStripButtonAllInputs.Enabled = CommonObjectUtilities.InitializeAddAllButton(typeof(iStarInput), _boardObj.PartitionID);
            toolStripButtonAllInBoards.Enabled = CommonObjectUtilities.InitializeAddAllButton(typeof(iStarInputBoard), _boardObj.PartitionID);
            toolStripButtonAllOutBoards.Enabled = CommonObjectUtilities.InitializeAddAllButton(typeof(iStarOutputBoard), _boardObj.PartitionID);
            toolStripButtonAllOutputs.Enabled = CommonObjectUtilities.InitializeAddAllButton(typeof(Output), _boardObj.PartitionID);
            toolStripButtonAllReaders.Enabled = CommonObjectUtilities.InitializeAddAllButton(typeof(iStarReader), _boardObj.PartitionID);
        }

        /// <summary>
        /// IStarBoard DataGridView rows added.
        /// </summary>
        /// <param name="sender">sender parameter.</param>
        /// <param name="e">rows added arguments</param>
        private void dataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // The sender is the grid that raised the event, because InitializeDataGridView
            // attaches this handler to each grid.
            DataGridView dataGridView = sender as DataGridView;

            // Only the row at e.RowIndex is named, and only when its name cell is empty and the
            // grid has a type to build the prefix from.
            if ((dataGridView[3, e.RowIndex].Value == null) && (dataGridView.GridType != null))
            {
                string prefix = CoreUtilities.GetTranslatedNameFromType(dataGridView.GridType);
                // Example: prefix Input, RowIndex 2 and board name ACM give Input3-ACM. The +1
                // makes numbering start at 1, and the hyphen before the board name is the
                // separator that ResetNameColumn later cuts at.
                dataGridView[3, e.RowIndex].Value = String.Format(
                                                                CultureInfo.InvariantCulture, 
                                                                "{0}{1}-{2}", 
                                                                prefix, 
                                                                (e.RowIndex + 1), 
                                                                _boardObj.Name);
            }
        }

        /// <summary>
        /// iStarBoard form Loaded.
        /// </summary>
        /// <param name="sender">sender parameter.</param>
        /// <param name="e">arguments</param>
        private void IStarBoardEditControl_Load(object sender, EventArgs e)
        {
            // Retrieve name controls from EditForm
            foreach (Control ctrl in this.ParentForm.Controls)
            {
                // Only direct children of the parent form are searched. A control nested in a
                // panel is not found, and its field keeps its previous value.
                if (ctrl.Name == "nameTextBox")
                {
                    nameTextBox = ctrl as TextBox;
                }
                else if ("enabledCheckBox" == ctrl.Name)
                {
                    enabledCheckBox = ctrl as CheckBox;
                }
            }

            // The component registered for the board's class type is the one whose verbs the
            // permission check below is made against.
            IClientComponent clientComponent = ClientComponentsManager.GetComponent(_boardObj.ClassType);

            // Check for maintenance mode verbs.
            string clientComponentName = clientComponent.GetType().ToString();

            // Both the on and the off maintenance verbs must be allowed for this board's object
            // key. An operator holding only one of them takes the disable branch.
            if (ClientComponentsManager.TheCurrentOperator.CanDo(clientComponent.GetType().ToString(), LanneDex.CrossFire.Client.ClientComponentsFramework.MaintenanceModeOnExecutor.MenuID, _boardObj.ObjectKey)
                && ClientComponentsManager.TheCurrentOperator.CanDo(clientComponent.GetType().ToString(), LanneDex.CrossFire.Client.ClientComponentsFramework.MaintenanceModeOffExecutor.MenuID, _boardObj.ObjectKey))
            {
                // If the user may switch maintenance mode on and off: enable the maintenance mode check box.
                maintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;

                if (maintenanceModeCheckBox != null)
                {
                    // The checkbox is found by its fixed control name on the parent form. When it
                    // is absent, neither enabling nor the tool tip happens.
                    MaintenanceModeUtilities.EnableCheckBox(maintenanceModeCheckBox);
                    IStarBoardToolTip.SetToolTip(maintenanceModeCheckBox, Resources.iStarBoardMaintenanceModeToolTipText);

                    // Update iStarBoard maintenance mode status.
                    maintenanceModeCheckBox.Checked = _boardObj.MaintenanceMode;
                }
            }
            else
            {
                // If the user doesn't have rights to change maintenance mode -  disable maintenance mode.
                maintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                // In the read-only branch the same checkbox is still looked up and shows the
                // board's current flag, even though the operator cannot change it.
                MaintenanceModeUtilities.DisableCheckBox(maintenanceModeCheckBox);
                if (maintenanceModeCheckBox != null)
                {
                    maintenanceModeCheckBox.Checked = _boardObj.MaintenanceMode;
                }
            }

            // The parent controller supplies the display name and the partition. When Parent is
            // not an iStarController, both are left unchanged.
            iStarController controller = _boardObj.Parent as iStarController;
            if (controller != null)
            {
                controllerObject.Text = controller.Name;
                // This partition is what TabControl_SelectedIndexChanged uses to fill the
                // configure columns and enable the all buttons.
                _boardObj.PartitionID = controller.PartitionID;
            }

            // The slot index is shown with invariant formatting in the read-only acmNumber box.
            acmNumber.Text = _boardObj.SlotIndex.ToString(CultureInfo.InvariantCulture);
            // The enabled checkbox on the parent form is made read-only for boards.
            enabledCheckBox.Enabled = false;
            
            // Initialize the tab properties
            InputsDataGridView.GridType = typeof(iStarInput);
            // Each grid gets its type and the board before its columns are built. GridType is also
            // what dataGridView_RowsAdded and ResetNameColumn read for the name prefix.
            InputsDataGridView.DataObject = _boardObj;
            // Inputs get 16 rows and a Template column.
            InitializeDataGridView(InputsDataGridView, toolStripInputs, 16, true);
            InputsDataGridView.CellContentClick += new DataGridViewCellEventHandler(dataGridView_CellContentClick);
            // Entering the page moves the current cell to the first row through
            // DataGridViewPage_Enter.
            InputsPage.Enter += new EventHandler(DataGridViewPage_Enter);

            OutputsDataGridView.GridType = typeof(Output);
            OutputsDataGridView.DataObject = _boardObj;
            // Outputs get 8 rows and a Template column.
            InitializeDataGridView(OutputsDataGridView, toolStripOutputs, 8, true);
            OutputsDataGridView.CellContentClick += new DataGridViewCellEventHandler(dataGridView_CellContentClick);
            OutputsPage.Enter += new EventHandler(DataGridViewPage_Enter);

            acmInputDataGridView.GridType = typeof(iStarInputBoard);
            acmInputDataGridView.DataObject = _boardObj;
            // The board grids get no Template column, so InitializeDataGridView uses the wider
            // index and name widths for them.
            InitializeDataGridView(acmInputDataGridView, toolStripInputBoards, 8, false);
            acmInputDataGridView.CellContentClick += new DataGridViewCellEventHandler(dataGridView_CellContentClick);

            acmOutputDataGridView.GridType = typeof(iStarOutputBoard);
            acmOutputDataGridView.DataObject = _boardObj;
            InitializeDataGridView(acmOutputDataGridView, toolStripOutputBoards, 8, false);
            acmOutputDataGridView.CellContentClick += new DataGridViewCellEventHandler(dataGridView_CellContentClick);
            // One Enter handler on the shared page serves both board grids, because
            // DataGridViewPage_Enter walks every group box on the page.
            ACMExtPage.Enter += new EventHandler(DataGridViewPage_Enter);

            acmReaderDataGridView.GridType = typeof(iStarReader);
            acmReaderDataGridView.DataObject = _boardObj;
            // Readers get 8 rows and a Template column.
            InitializeDataGridView(acmReaderDataGridView, toolStripReaders, 8, true);
            acmReaderDataGridView.CellContentClick += new DataGridViewCellEventHandler(dataGridView_CellContentClick);
            ReaderPage.Enter += new EventHandler(DataGridViewPage_Enter);

            TextBox tb = nameTextBox;
            // Validated fires once the user leaves the name box with an accepted value. That is
            // when the suffix on every grid's rows without a stored object is rewritten.
            tb.Validated += this.IStarBoardNameChanged;
            // The board name box accepts up to 115 characters. Row names built from it are still
            // capped at DefaultLengthNameColumn by ResetNameColumn, although
            // dataGridView_RowsAdded builds its names without that cap.
            tb.MaxLength = 115;

            // Hook up events.
            this.toolStripButtonAllInputs.Click += new System.EventHandler(this.toolStripButtonSelectAll_Click);
            // All five all buttons share one handler, which tells them apart by comparing the
            // sender.
            this.toolStripButtonAllOutputs.Click += new System.EventHandler(this.toolStripButtonSelectAll_Click);
            this.toolStripButtonAllReaders.Click += new System.EventHandler(this.toolStripButtonSelectAll_Click);
            this.toolStripButtonAllInBoards.Click += new System.EventHandler(this.toolStripButtonSelectAll_Click);
            this.toolStripButtonAllOutBoards.Click += new System.EventHandler(this.toolStripButtonSelectAll_Click);

            // The five delete buttons share the deselect handler. They only untick the configure
            // column and remove no rows.
            this.toolStripButtonDeleteInputs.Click += new System.EventHandler(this.toolStripButtonDeselect_Click);
            this.toolStripButtonDeleteOutputs.Click += new System.EventHandler(this.toolStripButtonDeselect_Click);
            this.toolStripButtonDeleteReaders.Click += new System.EventHandler(this.toolStripButtonDeselect_Click);
            this.toolStripButtonDeleteInBoards.Click += new System.EventHandler(this.toolStripButtonDeselect_Click);
            this.toolStripButtonDeleteOutBoards.Click += new System.EventHandler(this.toolStripButtonDeselect_Click);
        }

        /// <summary>
        /// DataGridView clicked.
        /// </summary>
        /// <param name="sender">sender parameter.</param>
        /// <param name="e">Arguments.</param>
        private void dataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 is the edit button column, and a RowIndex of -1 is the header row.
            if ((e.ColumnIndex == 0) && (e.RowIndex >= 0))
            {
                DataGridView dataGridView = sender as DataGridView;
                DataGridViewRow row = dataGridView.Rows[e.RowIndex];
                 // We edit only if object is valid. If it is new, the Tag is still null
                if (row.Tag != null)
                {
                    // A Tag holding something other than an IDataServiceObject is ignored.
                    IDataServiceObject dataObject = row.Tag as IDataServiceObject;
                    if (dataObject == null)
                    {
                        return;
                    }

                    // if object is marked for deletion, we don't allow to edit
                    if (dataObject.MarkForDeletion)
                    {
                        return;
                    }

                    // The editor is looked up by the device's runtime type. When no component is
                    // registered, the click does nothing.
                    IClientComponent clientComponent = ClientComponentsManager.GetComponent(dataObject.GetType());
                    if (clientComponent == null)
                    {
                        return;
                    }
                    
                    // Check if the User can edit it
                    if (ClientComponentsManager.TheCurrentOperator.CanDo(clientComponent.GetType().ToString(), "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", dataObject.ObjectKey))
                    {
                        // Begin Edit
                        // If the device is not new we should not change anything because it already exists in the container.
                        if (dataObject.State == ObjectState.New)
                        {
                            // Null controller, set the correct controller.
                            IDataServiceObject controller = _boardObj.Controller;

                            // Set data depending on type.
                            iStarInput input = dataObject as iStarInput;
                            // Each type check below is independent. An object matching none of
                            // them, such as an input or output board, keeps its fields as they
                            // are.
                            if (input != null)
                            {
                                input.Controller = controller;
                                // An input is given the controller and the iStar input type, but
                                // no controller class type.
                                input.InputType = InputTypes.TI_iSTAR_INPUT;
                            }

                            Output output = dataObject as Output;
                            if (output != null)
                            {
                                output.Controller = controller;
                                // Outputs and readers also record the controller class type as
                                // iStarController.
                                output.ControllerClassType = typeof(iStarController);
                                output.OutputType = OutputTypes.TO_ISTAR_OUTPUT;
                            }

                            iStarReader reader = dataObject as iStarReader;
                            if (reader != null)
                            {
                                reader.Controller = controller;
                                reader.ControllerClassType = typeof(iStarController);
                            }
                        }

                        // Add to the clientComponent
                        clientComponent.DataObjects.Add(dataObject);

                        // Edit the object in the clientComponent
                        ExecutorEventArgs editArgs = new ExecutorEventArgs();
                        // The edit dialog runs modally, and SaveObjectOnClose set to false means
                        // closing the dialog does not save the device.
                        editArgs.ModelessForm = false;
                        editArgs.SaveObjectOnClose = false;

                        // The verb's result is treated as a DialogResult, and a null result is
                        // handled like a cancel.
                        object result = clientComponent.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", editArgs);

                        // On OK, the row's name cell is refreshed from the edited object's Name
                        // property.
                        if (result != null && (DialogResult)result == DialogResult.OK)
                        {
                            // Update the device name in datagridview row as well
                            row.Cells[3].Value = dataObject.Property["Name"].ToString();
                        }
                        else
                        {
                            // Any other result removes the New entries from the object's
                            // Container. This happens whether or not the edited object itself was
                            // new.
                            DoCancel(dataObject);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Name of IStarBoard changed.
        /// </summary>
        /// <param name="sender">Sender parameter.</param>
        /// <param name="e">Event arguments.</param>
        private void IStarBoardNameChanged(object sender, EventArgs e)
        {
            // Change the name in all the grids - the name is prefixed.
            string controllerName = nameTextBox.Text;
            // The board name is stored first. Each grid is then rewritten independently, so the
            // order of the five calls does not matter.
            _boardObj.Name = controllerName;

            ResetNameColumn(InputsDataGridView, controllerName);
            ResetNameColumn(OutputsDataGridView, controllerName);
            ResetNameColumn(acmReaderDataGridView, controllerName);
            ResetNameColumn(acmInputDataGridView, controllerName);
            ResetNameColumn(acmOutputDataGridView, controllerName);
        }

        /// <summary>
        /// Button to check off all devices in input, output, reader, Extended ACM tabs. 
        /// </summary>
        /// <param name="sender">Sender inout paramenter.</param>
        /// <param name="e">Event arguments.</param>
        private void toolStripButtonSelectAll_Click(object sender, EventArgs e)
        {
            // The cast assumes a ToolStripButton sender. Any button other than the first four
            // falls through to the output board grid.
            ToolStripButton thisButton = (ToolStripButton)sender;
            DataGridViewRowCollection Rows;
            if (thisButton == this.toolStripButtonAllInputs)
            {
                Rows = InputsDataGridView.Rows;
            }
            else if (thisButton == this.toolStripButtonAllOutputs)
            {
                Rows = OutputsDataGridView.Rows;
            }
            else if (thisButton == this.toolStripButtonAllReaders)
            {
                Rows = acmReaderDataGridView.Rows;
            }
            else if (thisButton == this.toolStripButtonAllInBoards)
            {
                Rows = acmInputDataGridView.Rows;
            }
            else
            {
                Rows = acmOutputDataGridView.Rows;
            }

            foreach (DataGridViewRow row in Rows)
            {
                DataGridViewCheckBoxCell configureCell = (DataGridViewCheckBoxCell)row.Cells[2];
                { // Check off all unselected rows.
                    // Only cells whose displayed value is unticked are set, so rows that are
                    // already ticked keep their stored Value.
                    if ((Boolean)configureCell.FormattedValue == false)
                    {
                        configureCell.Value = true;
                    }
                }
            }

            // Update UI.
            InputsDataGridView.RefreshEdit();
            // RefreshEdit replaces an in-progress edit of the current cell with the stored value,
            // so a checkbox being edited shows the new state. It runs on all five grids, not only
            // the one changed.
            OutputsDataGridView.RefreshEdit();
            acmReaderDataGridView.RefreshEdit();
            acmInputDataGridView.RefreshEdit();
            acmOutputDataGridView.RefreshEdit();
        }

        /// <summary>
        /// Button to uncheck all devices in input, output, reader, Extended ACM tabs. 
        /// </summary>
        /// <param name="sender">Sender inout paramenter.</param>
        /// <param name="e">Event arguments.</param>
        private void toolStripButtonDeselect_Click(object sender, EventArgs e)
        {
            // Mirrors toolStripButtonSelectAll_Click for the delete buttons, unticking instead of
            // ticking.
            ToolStripButton thisButton = (ToolStripButton)sender;
            DataGridViewRowCollection Rows;
            if (thisButton == this.toolStripButtonDeleteInputs)
            {
                Rows = InputsDataGridView.Rows;
            }
            else if (thisButton == this.toolStripButtonDeleteOutputs)
            {
                Rows = OutputsDataGridView.Rows;
            }
            else if (thisButton == this.toolStripButtonDeleteReaders)
            {
                Rows = acmReaderDataGridView.Rows;
            }
            else if (thisButton == this.toolStripButtonDeleteInBoards)
            {
                Rows = acmInputDataGridView.Rows;
            }
            else
            {
                Rows = acmOutputDataGridView.Rows;
            }

            foreach (DataGridViewRow row in Rows)
            {
                DataGridViewCheckBoxCell configureCell = (DataGridViewCheckBoxCell)row.Cells[2];
                { // Uncheck all checked rows.
                    // Only ticked cells are changed. Unticked rows keep their stored Value.
                    if ((Boolean)configureCell.FormattedValue == true)
                    {
                        configureCell.Value = false;
                    }
                }
            }

            // Update UI.
            InputsDataGridView.RefreshEdit();
            OutputsDataGridView.RefreshEdit();
            acmReaderDataGridView.RefreshEdit();
            acmInputDataGridView.RefreshEdit();
            acmOutputDataGridView.RefreshEdit();
        }

        /// <summary>
        /// Method to set the focus back on the selected tab - after the add device form closes.
        /// </summary>
        /// <param name="sender">Input - DataGrid view.</param>
        /// <param name="e">Input - args.</param>
        private void DataGridViewPage_Enter(object sender, EventArgs e)
        {
            // Load wires this handler to the Inputs, Outputs, Reader and board pages. Any sender
            // that is not a TabPage is ignored.
            TabPage t = sender as TabPage;
            if (t != null)
            {
                foreach (Control c in t.Controls)
                {
                    GroupBox groupBox;
                    groupBox = c as GroupBox;

                    // Only grids placed directly inside a group box that sits directly on the page
                    // are found, which is how every device page is laid out.
                    if (groupBox != null)
                    {  // We have a group box -then look for a grid inside of it.
                        foreach (Control p in groupBox.Controls)
                        {
                            DataGridView dataGridView;
                            dataGridView = p as DataGridView;

                            if (dataGridView != null)
                            {   // Reinitialize the dataGerid view.
                                if (dataGridView.Rows.Count > 0)
                                {
                                    // Pointing the current cell at the first row's edit column
                                    // resets the selection each time the page is entered. An empty
                                    // grid is left alone.
                                    dataGridView.CurrentCell = dataGridView.Rows[0].Cells[0];
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region private utility functions

        /// <summary>
        /// Prints the given trace message according to specified trace level.
        /// </summary>
        /// <param name="level">Trace Level</param>
        /// <param name="format">string format</param>
        /// <param name="args">Arguments to format the string</param>
	    private static void XFFormattedTrace(TraceLevel level, string format, params object[] args)
        {
            // Starts as false, so TraceLevel.Off and any level not listed write nothing.
            bool printTrace = false;

            switch (level)
            {
                case TraceLevel.Info:
                    printTrace = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    printTrace = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    printTrace = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    printTrace = _traceSwitch.TraceVerbose;
                    break;
            }

            // The string is formatted only when the switch allows the level, so disabled tracing
            // never calls string.Format.
            if (printTrace)
            {
                // Invariant culture makes numbers in the message format the same on every machine.
                string traceMessage = string.Format(CultureInfo.InvariantCulture, format, args);

                Trace.WriteLine(traceMessage);
            }
        }

        /// <summary>
        /// Prints the given trace message according to specified trace level.
        /// </summary>
        /// <param name="level">Trace Level</param>
        /// <param name="source">Trace Level</param>
        private static void XFTrace(TraceLevel level, params object[] source)
        {
            // Uses the same level-to-switch mapping as XFFormattedTrace, so a level not listed
            // writes nothing.
            bool printTrace = false;

            switch (level)
            {
                case TraceLevel.Info:
                    printTrace = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    printTrace = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    printTrace = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    printTrace = _traceSwitch.TraceVerbose;
                    break;
            }

            if (printTrace)
            {
                // Items are joined with no separator, so Count= and 5 write Count=5. Every item
                // must be non-null because ToString is called on each one.
                StringBuilder traceMessage = new StringBuilder();
                foreach (object sourceItem in source)
                {
                    traceMessage.Append(sourceItem.ToString());
                }

                Trace.WriteLine(traceMessage.ToString());
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The trace is written before anything is released.
            XFTrace(TraceLevel.Verbose, "In IStarBoardEditControl Dispose");
            // components owns the binding source, error provider and tool tip that were created
            // with it in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The base call disposes the child controls, including the tab pages and grids.
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IStarBoardEditControl));
            this.leftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.rightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.topToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.bottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.TabControl = new System.Windows.Forms.TabControl();
            this.GeneralPage = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.acmNumber = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.controllerObject = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.InputsPage = new System.Windows.Forms.TabPage();
            this.groupBoxInputs = new System.Windows.Forms.GroupBox();
            this.toolStripInputs = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAllInputs = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteInputs = new System.Windows.Forms.ToolStripButton();
            this.InputsDataGridView = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.OutputsPage = new System.Windows.Forms.TabPage();
            this.groupBoxOutputs = new System.Windows.Forms.GroupBox();
            this.toolStripOutputs = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAllOutputs = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteOutputs = new System.Windows.Forms.ToolStripButton();
            this.OutputsDataGridView = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.ReaderPage = new System.Windows.Forms.TabPage();
            this.groupBoxReaders = new System.Windows.Forms.GroupBox();
            this.toolStripReaders = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAllReaders = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteReaders = new System.Windows.Forms.ToolStripButton();
            this.acmReaderDataGridView = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.ACMExtPage = new System.Windows.Forms.TabPage();
            this.groupBoxOutputBoards = new System.Windows.Forms.GroupBox();
            this.toolStripOutputBoards = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAllOutBoards = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteOutBoards = new System.Windows.Forms.ToolStripButton();
            this.acmOutputDataGridView = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.groupBoxInputBoards = new System.Windows.Forms.GroupBox();
            this.toolStripInputBoards = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAllInBoards = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteInBoards = new System.Windows.Forms.ToolStripButton();
            this.acmInputDataGridView = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.IStarBoardBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.IStarBoardErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.IStarBoardHelpProvider = new System.Windows.Forms.HelpProvider();
            this.IStarBoardToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.TabControl.SuspendLayout();
            this.GeneralPage.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.InputsPage.SuspendLayout();
            this.groupBoxInputs.SuspendLayout();
            this.toolStripInputs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InputsDataGridView)).BeginInit();
            this.OutputsPage.SuspendLayout();
            this.groupBoxOutputs.SuspendLayout();
            this.toolStripOutputs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OutputsDataGridView)).BeginInit();
            this.ReaderPage.SuspendLayout();
            this.groupBoxReaders.SuspendLayout();
            this.toolStripReaders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.acmReaderDataGridView)).BeginInit();
            this.ACMExtPage.SuspendLayout();
            this.groupBoxOutputBoards.SuspendLayout();
            this.toolStripOutputBoards.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.acmOutputDataGridView)).BeginInit();
            this.groupBoxInputBoards.SuspendLayout();
            this.toolStripInputBoards.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.acmInputDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IStarBoardBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IStarBoardErrorProvider)).BeginInit();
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
            this.TabControl.Controls.Add(this.InputsPage);
            this.TabControl.Controls.Add(this.OutputsPage);
            this.TabControl.Controls.Add(this.ReaderPage);
            this.TabControl.Controls.Add(this.ACMExtPage);
            resources.ApplyResources(this.TabControl, "TabControl");
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedIndex = 0;
            this.TabControl.SelectedIndexChanged += new System.EventHandler(this.TabControl_SelectedIndexChanged);
            // 
            // GeneralPage
            // 
            this.GeneralPage.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.GeneralPage, "GeneralPage");
            this.GeneralPage.Name = "GeneralPage";
            this.GeneralPage.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.acmNumber);
            this.groupBox1.Controls.Add(this.controllerObject);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // acmNumber
            // 
            resources.ApplyResources(this.acmNumber, "acmNumber");
            this.acmNumber.Name = "acmNumber";
            this.acmNumber.ReadOnly = true;
            // 
            // controllerObject
            // 
            resources.ApplyResources(this.controllerObject, "controllerObject");
            this.controllerObject.Name = "controllerObject";
            this.controllerObject.ReadOnly = true;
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
            // InputsPage
            // 
            this.InputsPage.BackColor = System.Drawing.Color.Transparent;
            this.InputsPage.Controls.Add(this.groupBoxInputs);
            resources.ApplyResources(this.InputsPage, "InputsPage");
            this.InputsPage.Name = "InputsPage";
            this.InputsPage.UseVisualStyleBackColor = true;
            // 
            // groupBoxInputs
            // 
            this.groupBoxInputs.Controls.Add(this.toolStripInputs);
            this.groupBoxInputs.Controls.Add(this.InputsDataGridView);
            resources.ApplyResources(this.groupBoxInputs, "groupBoxInputs");
            this.groupBoxInputs.Name = "groupBoxInputs";
            this.groupBoxInputs.TabStop = false;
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
            // InputsDataGridView
            // 
            this.InputsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            resources.ApplyResources(this.InputsDataGridView, "InputsDataGridView");
            this.InputsDataGridView.Name = "InputsDataGridView";
            // 
            // OutputsPage
            // 
            this.OutputsPage.Controls.Add(this.groupBoxOutputs);
            resources.ApplyResources(this.OutputsPage, "OutputsPage");
            this.OutputsPage.Name = "OutputsPage";
            this.OutputsPage.UseVisualStyleBackColor = true;
            // 
            // groupBoxOutputs
            // 
            this.groupBoxOutputs.Controls.Add(this.toolStripOutputs);
            this.groupBoxOutputs.Controls.Add(this.OutputsDataGridView);
            resources.ApplyResources(this.groupBoxOutputs, "groupBoxOutputs");
            this.groupBoxOutputs.Name = "groupBoxOutputs";
            this.groupBoxOutputs.TabStop = false;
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
            // OutputsDataGridView
            // 
            this.OutputsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            resources.ApplyResources(this.OutputsDataGridView, "OutputsDataGridView");
            this.OutputsDataGridView.Name = "OutputsDataGridView";
            // 
            // ReaderPage
            // 
            this.ReaderPage.Controls.Add(this.groupBoxReaders);
            resources.ApplyResources(this.ReaderPage, "ReaderPage");
            this.ReaderPage.Name = "ReaderPage";
            this.ReaderPage.UseVisualStyleBackColor = true;
            // 
            // groupBoxReaders
            // 
            this.groupBoxReaders.Controls.Add(this.toolStripReaders);
            this.groupBoxReaders.Controls.Add(this.acmReaderDataGridView);
            resources.ApplyResources(this.groupBoxReaders, "groupBoxReaders");
            this.groupBoxReaders.Name = "groupBoxReaders";
            this.groupBoxReaders.TabStop = false;
            // 
            // toolStripReaders
            // 
            this.toolStripReaders.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripReaders.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAllReaders,
            this.toolStripButtonDeleteReaders});
            resources.ApplyResources(this.toolStripReaders, "toolStripReaders");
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
            // acmReaderDataGridView
            // 
            this.acmReaderDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            resources.ApplyResources(this.acmReaderDataGridView, "acmReaderDataGridView");
            this.acmReaderDataGridView.Name = "acmReaderDataGridView";
            // 
            // ACMExtPage
            // 
            this.ACMExtPage.Controls.Add(this.groupBoxOutputBoards);
            this.ACMExtPage.Controls.Add(this.groupBoxInputBoards);
            resources.ApplyResources(this.ACMExtPage, "ACMExtPage");
            this.ACMExtPage.Name = "ACMExtPage";
            this.ACMExtPage.UseVisualStyleBackColor = true;
            // 
            // groupBoxOutputBoards
            // 
            this.groupBoxOutputBoards.Controls.Add(this.toolStripOutputBoards);
            this.groupBoxOutputBoards.Controls.Add(this.acmOutputDataGridView);
            resources.ApplyResources(this.groupBoxOutputBoards, "groupBoxOutputBoards");
            this.groupBoxOutputBoards.Name = "groupBoxOutputBoards";
            this.groupBoxOutputBoards.TabStop = false;
            // 
            // toolStripOutputBoards
            // 
            this.toolStripOutputBoards.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripOutputBoards.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAllOutBoards,
            this.toolStripButtonDeleteOutBoards});
            resources.ApplyResources(this.toolStripOutputBoards, "toolStripOutputBoards");
            this.toolStripOutputBoards.Name = "toolStripOutputBoards";
            this.toolStripOutputBoards.TabStop = true;
            // 
            // toolStripButtonAllOutBoards
            // 
            resources.ApplyResources(this.toolStripButtonAllOutBoards, "toolStripButtonAllOutBoards");
            this.toolStripButtonAllOutBoards.Name = "toolStripButtonAllOutBoards";
            // 
            // toolStripButtonDeleteOutBoards
            // 
            resources.ApplyResources(this.toolStripButtonDeleteOutBoards, "toolStripButtonDeleteOutBoards");
            this.toolStripButtonDeleteOutBoards.Name = "toolStripButtonDeleteOutBoards";
            // 
            // acmOutputDataGridView
            // 
            this.acmOutputDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            resources.ApplyResources(this.acmOutputDataGridView, "acmOutputDataGridView");
            this.acmOutputDataGridView.Name = "acmOutputDataGridView";
            // 
            // groupBoxInputBoards
            // 
            this.groupBoxInputBoards.Controls.Add(this.toolStripInputBoards);
            this.groupBoxInputBoards.Controls.Add(this.acmInputDataGridView);
            resources.ApplyResources(this.groupBoxInputBoards, "groupBoxInputBoards");
            this.groupBoxInputBoards.Name = "groupBoxInputBoards";
            this.groupBoxInputBoards.TabStop = false;
            // 
            // toolStripInputBoards
            // 
            this.toolStripInputBoards.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripInputBoards.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAllInBoards,
            this.toolStripButtonDeleteInBoards});
            resources.ApplyResources(this.toolStripInputBoards, "toolStripInputBoards");
            this.toolStripInputBoards.Name = "toolStripInputBoards";
            this.toolStripInputBoards.TabStop = true;
            // 
            // toolStripButtonAllInBoards
            // 
            resources.ApplyResources(this.toolStripButtonAllInBoards, "toolStripButtonAllInBoards");
            this.toolStripButtonAllInBoards.Name = "toolStripButtonAllInBoards";
            // 
            // toolStripButtonDeleteInBoards
            // 
            resources.ApplyResources(this.toolStripButtonDeleteInBoards, "toolStripButtonDeleteInBoards");
            this.toolStripButtonDeleteInBoards.Name = "toolStripButtonDeleteInBoards";
            // 
            // acmInputDataGridView
            // 
            this.acmInputDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            resources.ApplyResources(this.acmInputDataGridView, "acmInputDataGridView");
            this.acmInputDataGridView.Name = "acmInputDataGridView";
            // 
            // IStarBoardErrorProvider
            // 
            this.IStarBoardErrorProvider.ContainerControl = this;
            // 
            // IStarBoardEditControl
            // 
            this.Controls.Add(this.TabControl);
            this.Name = "IStarBoardEditControl";
            resources.ApplyResources(this, "$this");
            this.TabControl.ResumeLayout(false);
            this.GeneralPage.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.InputsPage.ResumeLayout(false);
            this.groupBoxInputs.ResumeLayout(false);
            this.groupBoxInputs.PerformLayout();
            this.toolStripInputs.ResumeLayout(false);
            this.toolStripInputs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InputsDataGridView)).EndInit();
            this.OutputsPage.ResumeLayout(false);
            this.groupBoxOutputs.ResumeLayout(false);
            this.groupBoxOutputs.PerformLayout();
            this.toolStripOutputs.ResumeLayout(false);
            this.toolStripOutputs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OutputsDataGridView)).EndInit();
            this.ReaderPage.ResumeLayout(false);
            this.groupBoxReaders.ResumeLayout(false);
            this.groupBoxReaders.PerformLayout();
            this.toolStripReaders.ResumeLayout(false);
            this.toolStripReaders.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.acmReaderDataGridView)).EndInit();
            this.ACMExtPage.ResumeLayout(false);
            this.groupBoxOutputBoards.ResumeLayout(false);
            this.groupBoxOutputBoards.PerformLayout();
            this.toolStripOutputBoards.ResumeLayout(false);
            this.toolStripOutputBoards.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.acmOutputDataGridView)).EndInit();
            this.groupBoxInputBoards.ResumeLayout(false);
            this.groupBoxInputBoards.PerformLayout();
            this.toolStripInputBoards.ResumeLayout(false);
            this.toolStripInputBoards.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.acmInputDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IStarBoardBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IStarBoardErrorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        #region TraceSwitch

        /// <summary>
        /// Trace switch to enable verbose trace
        /// </summary>
        private static readonly TraceSwitch _traceSwitch = new TraceSwitch("IStarBoardComponent", "IStarBoardEdit Trace Switch");

        #endregion

    }
}
