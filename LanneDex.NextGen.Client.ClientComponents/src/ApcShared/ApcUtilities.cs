/*
 * Sets up and drives the slot grids of an apC controller editor through static helpers and event
 * handlers. InitDataGridView builds the columns (edit button, slot, configured checkbox, name and
 * an optional template), attaches one RowsAdded handler chosen by its arguments, and stores the
 * parent object in the grid's Tag and DataObject. As rows are added, the handlers fill in default
 * slot values and names from a prefix in the enclosing group box's Tag, the grid type and the
 * static parent name set through ParentNameChanged. Clicking the edit button links a new object to
 * the static apCController and opens a modal edit dialog; any result other than OK discards new
 * objects through DoCancel. Dimmed rows are made read-only, so select-all and deselect-all skip
 * them.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using DataGridView = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;
using GroupBox = System.Windows.Forms.GroupBox;
namespace LanneDex.NextGen.Client.ClientComponents.ApcShared
{
    public class ApcUtilities
    {
        /// <summary>
        /// Column positions match the order in which InitDataGridView adds DisplayColumns: edit,
        /// slot, configured, name, then template. They also index the columnWidth arrays, so
        /// reordering the added columns means changing these values too.
        /// </summary>
        public const int EDIT_COLUMN_INDEX = 0;
        public const int SLOT_COLUMN_INDEX = 1;
        public const int CONFIGURED_COLUMN_INDEX = 2;
        public const int NAME_COLUMN_INDEX = 3;
        /// <summary>
        /// The template column exists only when bShowTemplate is true, and its width entry is 0 in
        /// the other width array.
        /// </summary>
        public const int TEMPLATE_COLUMN_INDEX = 4;

        public const int ONE_ROW = 1;
        public const int TWO_ROWS = 2;
        public const int FOUR_ROWS = 4;
        public const int EIGHT_ROWS = 8;
        public const int SIXTEEN_ROWS = 16;
        public const int THIRTYTWO_ROWS = 32;
        public const int FORTYEIGHT_ROWS = 48;

       

        /// <summary>
        /// Shared by every grid. dataGridView_CellContentClick assigns it as the Controller of each
        /// new object, so it has to be set before a new row's Edit button is clicked.
        /// </summary>
        public static IApcController apCController = null;
        public static DataGridView dataGridView = null;
                
        private static DataGridViewRowsAddedEventArgs eventRowAdded = null;

        /// <summary>
        /// Static and shared by all grids, so the most recent ParentNameChanged value becomes the
        /// "-suffix" of every generated name. Names that are already filled in are not regenerated.
        /// </summary>
        private static string _parentName = "";

        /// <summary>
        /// Walks the container from the end because RemoveAt shifts later items down; a forward
        /// loop would skip the item after each removal. Only objects still in the New state are
        /// removed and disposed. Saved objects stay in place, and an empty container leaves the
        /// loop at once.
        /// </summary>
        public static void DoCancel(IDataServiceObject dataObject)
        {
            for (int i = dataObject.Container.Count - 1; i >= 0; i--)
            {
                if (dataObject.Container[i].State == ObjectState.New)
                {
                    IDataServiceObject obj = dataObject.Container[i];
                    dataObject.Container.RemoveAt(i);
                    obj.Dispose();
                }
            }
        }

        /// <summary>
        /// Uses specialInput false, startIndex 1 and increment 0, which gives a plain index column
        /// counting from 1 and the default dataGridView_RowsAdded handler.
        /// </summary>
        public static void InitDataGridView(DataGridView dataGridView, int numRows, bool bShowTemplate, IDataServiceObject parentObject)
        {
            InitDataGridView(dataGridView, numRows, bShowTemplate, parentObject, false, 1, 0);
        }

        /// <summary>
        /// Same as the first overload, but the slot index column counts from startIndex.
        /// </summary>
        public static void InitDataGridView(DataGridView dataGridView, int numRows, bool bShowTemplate, IDataServiceObject parentObject, int startIndex)
        {
            InitDataGridView(dataGridView, numRows, bShowTemplate, parentObject, false, startIndex, 0);
        }

        /// <summary>
        /// A positive increment selects the stepped index column and the WPSC input naming handler.
        /// </summary>
        public static void InitDataGridView(DataGridView dataGridView, int numRows, bool bShowTemplate, IDataServiceObject parentObject,
                                            int startIndex, int increment)
        {
            InitDataGridView(dataGridView, numRows, bShowTemplate, parentObject, false, startIndex, increment);
        }

        /// <summary>
        /// Columns are appended and handlers are attached with +=, so every call on the same grid
        /// adds another set of columns and another subscription to each event. The widths are
        /// indexed by the *_COLUMN_INDEX constants.
        /// </summary>
        public static void InitDataGridView(DataGridView dataGridView, int numRows, bool bShowTemplate, IDataServiceObject parentObject, bool specialInput, int startIndex, int increment)
        {
            int[] columnWidth;
            if (bShowTemplate == true)
            {
                columnWidth = new int[] { 2, 3, 3, 8, 4 };
            }
            else
            {
                columnWidth = new int[] { 2, 4, 3, 11, 0 };
            }
            // GridRows is set from numRows before any columns are added.
            dataGridView.GridRows = numRows;
            dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridView.RowHeadersVisible = false;

            // Column 0 is the Edit button column, and dataGridView_CellContentClick reacts to
            // clicks in it. Its data property is empty, so it is not bound to a field.
            SelectionColumn selectionColumn = new SelectionColumn(SelectionColumnGridColType.TemplateButton, Properties.Resources.Edit, "", columnWidth[EDIT_COLUMN_INDEX], 20);
            dataGridView.DisplayColumns.Add(selectionColumn);

            // Create the slot index column
            if( increment > 0)
            {
                selectionColumn = new SelectionColumn(SelectionColumnGridColType.Index, Properties.Resources.Index, "SlotIndex",
                    columnWidth[SLOT_COLUMN_INDEX], 20);
                // With increment > 0, the grid numbers slots as startIndex, startIndex +
                // increment, and so on.
                selectionColumn.IndexStartingValue = startIndex;
                selectionColumn.IndexIncrement = increment;
            }
            else
            {
                if (specialInput == true)
                {
                    // With specialInput, startIndex selects a fixed combo box choice instead of a
                    // numeric index. Values 2, 3 and 4 each give one add-on board choice, 5 gives
                    // Tamper and CommFail, and any other value gives Tamper and PowerFail. The
                    // display text of the chosen entry is what dataGridView_CellContentClick later
                    // compares to decide an input's type.
                    switch (startIndex)
                    {
                        case 2:
                            selectionColumn = new SelectionColumn(SelectionColumnGridColType.ComboBox, Properties.Resources.ApcStarCouplerStar,
                                "SlotIndex", columnWidth[SLOT_COLUMN_INDEX], 20);
                            selectionColumn.GridValues.Add(new GridValue(Properties.Resources.ApcStarCouplerStar, 3));
                            break;
                        case 3:
                            selectionColumn = new SelectionColumn(SelectionColumnGridColType.ComboBox, Properties.Resources.ApcStarCouplerStar,
                                "SlotIndex", columnWidth[SLOT_COLUMN_INDEX], 20);
                            selectionColumn.GridValues.Add(new GridValue(Properties.Resources.ApcStarCouplerMiniStar, 4));
                            break;
                        case 4:
                            selectionColumn = new SelectionColumn(SelectionColumnGridColType.ComboBox, Properties.Resources.ApcStarCouplerStar,
                                "SlotIndex", columnWidth[SLOT_COLUMN_INDEX], 20);
                            selectionColumn.GridValues.Add(new GridValue(Properties.Resources.ApcStarCouplerWPSC, 5));
                            break;
                        case 5:
                            selectionColumn = new SelectionColumn(SelectionColumnGridColType.ComboBox, Properties.Resources.InputType,
                                "SlotIndex", columnWidth[SLOT_COLUMN_INDEX], 20);
                            selectionColumn.GridValues.Add(new GridValue(Properties.Resources.Tamper, -1));
                            selectionColumn.GridValues.Add(new GridValue(Properties.Resources.CommFail, -3));
                            break;
                        default:
                            selectionColumn = new SelectionColumn(SelectionColumnGridColType.ComboBox, Properties.Resources.InputType,
                                "SlotIndex", columnWidth[SLOT_COLUMN_INDEX], 20);
                            selectionColumn.GridValues.Add(new GridValue(Properties.Resources.Tamper, -1));
                            selectionColumn.GridValues.Add(new GridValue(Properties.Resources.PowerFail, -2));
                            break;
                    }
                }
                else
                {
                    selectionColumn = new SelectionColumn(SelectionColumnGridColType.Index, Properties.Resources.Index, "SlotIndex",
                        columnWidth[SLOT_COLUMN_INDEX], 20);
                    // Without an increment, the index column uses only a starting value.
                    selectionColumn.IndexStartingValue = startIndex;
                }
            }
            dataGridView.DisplayColumns.Add(selectionColumn);

            // Create the Configured column
            selectionColumn = new SelectionColumn(SelectionColumnGridColType.Configured, Properties.Resources.Configured, "",
                columnWidth[CONFIGURED_COLUMN_INDEX], 20);
            dataGridView.DisplayColumns.Add(selectionColumn);

            // Create the name column
            selectionColumn = new SelectionColumn(SelectionColumnGridColType.Text, Properties.Resources.Name, "Name",
                columnWidth[NAME_COLUMN_INDEX], 20);
            dataGridView.DisplayColumns.Add(selectionColumn);

            // Create the Template column
            if (bShowTemplate == true)
            {
                selectionColumn = new SelectionColumn(SelectionColumnGridColType.ObjectComboBox, Properties.Resources.Template, "",
                    columnWidth[TEMPLATE_COLUMN_INDEX], 20);
                // Limits the template combo box to objects whose ControllerClassType equals the
                // full type name of ApcController. The "?" placeholder is filled from WhereArgs.
                selectionColumn.WhereClause = "ControllerClassType = ?";
                object[] whereArgs = { typeof(ApcController).ToString() };
                selectionColumn.WhereArgs = whereArgs;
                dataGridView.DisplayColumns.Add(selectionColumn);
            }

            // Set up the content values of added rows
            if (increment > 0)
            {
                // The handler checks run in the same order as the slot column branches above, so
                // each grid's naming matches its slot column. When specialInput is set and
                // startIndex is 1 or less, no RowsAdded handler is attached and rows keep whatever
                // values they arrive with.
                dataGridView.RowsAdded += new DataGridViewRowsAddedEventHandler(dataGridViewWPSCInputs_RowsAdded);
            }
            else if (specialInput == true)
            {
                if (startIndex > 1)
                {
                    dataGridView.RowsAdded += new DataGridViewRowsAddedEventHandler(dataGridViewAddOnBoards_RowsAdded);
                }
            }
            else
            {
                dataGridView.RowsAdded += new DataGridViewRowsAddedEventHandler(dataGridView_RowsAdded);
            }

            // Cell Click event
            dataGridView.CellContentClick += new DataGridViewCellEventHandler(dataGridView_CellContentClick);

            // Set the tag for use later
            dataGridView.Tag = parentObject;
            // Set the data object
            // Necessary for the DataBindings behavior
            dataGridView.DataObject = parentObject;
        }

        /// <summary>
        /// Only updates the shared suffix. Call it before rows are added, because the handlers read
        /// it only while naming rows whose Name cell is still empty.
        /// </summary>
        public static void ParentNameChanged(string parentName)
        {
            _parentName = parentName;
        }

        // Make sure that the Apc grid has a slot index
        // and a name
        public static void dataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // The hard cast throws InvalidCastException if the grid's parent is not a
            // System.Windows.Forms.GroupBox. A grid with no parent gives null, which the check
            // below handles.
            DataGridView grid = sender as DataGridView;
            GroupBox gB = (GroupBox)grid.Parent;
            // Only rows with an empty Name cell and a grid with a GridType are named, so names
            // that are loaded or typed in are never replaced.
            if (grid[NAME_COLUMN_INDEX, e.RowIndex].Value == null && grid.GridType != null)
            {
                string grabId = string.Empty;
                if (gB != null && gB.Tag != null)
                {
                    // If the Tag is not a string, "as" yields null, and String.Format writes null
                    // as an empty string, so the prefix simply drops out.
                    grabId = gB.Tag as string;
                }
                string gridName;
                // Special case for apC output because
                // we don't want people to name an output
                // a name that could be mistaken for a reader.
                // The name for output is overrided if only
                // a default name exists.  If the user set
                // a name, it will not be overwritten.
                if (grid.GridType == typeof(Output))
                {
                    gridName = Properties.Resources.apC + " " + CoreUtilities.GetTranslatedNameFromType(grid.GridType);
                }
                else
                {
                    gridName = CoreUtilities.GetTranslatedNameFromType(grid.GridType);
                }
                // The number is the slot column's starting value plus the zero-based row index.
                // For example, with a start of 1, row 2 gets 3. If the translated type name were
                // "Reader", the group box Tag "G1" and the parent name "Door", the result would be
                // "G1Reader3-Door".
                int index = grid.DisplayColumns[SLOT_COLUMN_INDEX].IndexStartingValue + e.RowIndex;
                grid[NAME_COLUMN_INDEX, e.RowIndex].Value = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}{1}{2}-{3}", grabId, gridName, index.ToString(), _parentName);
            }

            if (grid.DataObject != grid.Tag)
            {
                grid.DataObject = grid.Tag as IDataServiceObject;
            }
        }
        // Make sure that the Apc grid has a slot index
        // and a name
        public static void dataGridViewAddOnBoards_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            DataGridView grid = sender as DataGridView;
            GroupBox gB = (GroupBox)grid.Parent;
            if (grid[NAME_COLUMN_INDEX, e.RowIndex].Value == null && grid.GridType != null)
            {
                string grabId = string.Empty;
                if (gB != null && gB.Tag != null)
                {
                    grabId = gB.Tag as string;
                }

                // Since we are dealing with a special case here
                // we need to determine what kind of input it is
                // and set the appropriate name and column 1 data.

                string gridName = string.Empty;
                // The grid's Name selects the text. That text is written to both the slot cell and
                // the name, and there is no number in the name.
                if (grid.Name == "dataGridViewStarCouplerStar")
                {
                    gridName = Properties.Resources.ApcStarCouplerStar;
                }
                else if (grid.Name == "dataGridViewStarCouplerMiniStar")
                {
                    gridName = Properties.Resources.ApcStarCouplerMiniStar;
                }
                else if (grid.Name == "dataGridViewStarCouplerWPSC")
                {
                    gridName = Properties.Resources.ApcStarCouplerWPSC;
                }
                else if (grid.Name == "dataGridViewStatusInputs")
                {
                    // Only rows 0 and 1 of the status input grid get a label. Row 2 or later
                    // leaves gridName empty, so its slot cell becomes "" and its name is just the
                    // prefix, "-" and the parent name.
                    switch (e.RowIndex)
                    {
                        case 0:
                            gridName = Properties.Resources.Tamper;
                            break;
                        case 1:
                            gridName = Properties.Resources.CommFail;
                            break;
                    }
                }

                grid[SLOT_COLUMN_INDEX, e.RowIndex].Value = gridName;
                grid[NAME_COLUMN_INDEX, e.RowIndex].Value = String.Format(System.Globalization.CultureInfo.InvariantCulture,
                    "{0}{1}-{2}", grabId, gridName, _parentName);
                // Status input rows are dimmed and made read-only as soon as they are named, so
                // select-all and deselect-all leave them unchanged.
                if (grid.Name == "dataGridViewStatusInputs")
                {
                    ApcUtilities.SetRowSelection(grid.Rows[e.RowIndex], true);
                }
            }

            // Puts the parent object from Tag back as the binding object, as the other RowsAdded
            // handlers do.
            if (grid.DataObject != grid.Tag)
            {
                grid.DataObject = grid.Tag as IDataServiceObject;
            }
        }

        public static void dataGridViewWPSCInputs_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            DataGridView grid = sender as DataGridView;
            GroupBox gB = (GroupBox)grid.Parent;
            if (grid[NAME_COLUMN_INDEX, e.RowIndex].Value == null && grid.GridType != null)
            {
                string grabId = string.Empty;
                if (gB != null && gB.Tag != null)
                {
                    grabId = gB.Tag as string;
                }
                // Inputs are numbered in steps of 2 from a fixed start. The grid named
                // dataGridViewLBInputs starts at 17 and any other grid starts at 25. For example,
                // LB row 3 gets 17 + 3*2 = 23, and row 0 of any other grid gets 25.
                int inputIndexStartLB = 17;
                int inputIndexStartHB = 25;
                int index;
                if (grid.Name == "dataGridViewLBInputs")
                {
                    index = inputIndexStartLB + (e.RowIndex * 2);
                }
                else
                {
                    index = inputIndexStartHB + (e.RowIndex * 2);
                }
                // format the name
                // Must be 2 digits
                string formatIndex = index.ToString("00");
                grid[SLOT_COLUMN_INDEX, e.RowIndex].Value = index;
                grid[NAME_COLUMN_INDEX, e.RowIndex].Value = String.Format(System.Globalization.CultureInfo.InvariantCulture,
                    "{0}{1}{2}-{3}", grabId, Properties.Resources.apC + " " + Properties.Resources.InputString, formatIndex, _parentName);
            }

            if (grid.DataObject != grid.Tag)
            {
                grid.DataObject = grid.Tag as IDataServiceObject;
            }
        }

        public static void dataGridViewStarCouplers_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            DataGridView grid = sender as DataGridView;
            // Name will be based on the type
            string name = string.Empty;
            // Unlike the other handlers, this one writes the slot and name cells on every added
            // row without checking for an existing name. A GridType that matches none of the three
            // board types leaves the name empty.
            if (grid.GridType == typeof(ApcStarCouplerStar))
            {
                name = Properties.Resources.Star;
            }
            else if (grid.GridType == typeof(ApcStarCouplerMiniStar))
            {
                name = Properties.Resources.MiniStar;
            }
            else if (grid.GridType == typeof(ApcStarCouplerWPSC))
            {
                name = Properties.Resources.WPSC;
            }
            grid[SLOT_COLUMN_INDEX, e.RowIndex].Value = name;
            // The layout comes from the IStarNamedChildNameFormat resource, with the apC label
            // joined directly to the board name as the first argument and the shared parent name
            // as the second.
            grid[NAME_COLUMN_INDEX, e.RowIndex].Value = String.Format(System.Globalization.CultureInfo.InvariantCulture,
                Properties.Resources.IStarNamedChildNameFormat, Properties.Resources.apC + name, _parentName);

            if (grid.DataObject != grid.Tag)
            {
                // Reassign the data object 
                // otherwise the bindings behavior
                // will not catch some of the rows added until
                // the user scrolls
                grid.DataObject = grid.Tag as IDataServiceObject;
            }
        }

        /// <summary>
        /// Select All and Deselect All share SetButtonSelection and differ only in the value they
        /// write.
        /// </summary>
        public static void toolStripButtonSelectAll_Click(object sender, EventArgs e)
        {
            ToolStripButton button = sender as ToolStripButton;
            ApcUtilities.SetButtonSelection(button, true);
        }

        public static void toolStripButtonDeselect_Click(object sender, EventArgs e)
        {
            ToolStripButton button = sender as ToolStripButton;
            ApcUtilities.SetButtonSelection(button, false);
        }

        /// <summary>
        /// Finds the grid by going from the button to its owning ToolStrip, then to that strip's
        /// parent GroupBox, then to the first DataGridView child of the group box. If the strip is
        /// not in a GroupBox, or the box holds no such grid, nothing changes.
        /// </summary>
        private static void SetButtonSelection(ToolStripButton button, bool check)
        {
            DataGridViewRowCollection dGVRC;
            ToolStrip toolStrip = button.Owner;
            if (toolStrip.Parent is GroupBox)
            {
                DataGridView grid = null;
                GroupBox box = toolStrip.Parent as GroupBox;
                foreach (Control c in box.Controls)
                {
                    if (c is DataGridView)
                    {
                        grid = c as DataGridView;
                        break;
                    }
                }
                if (grid != null)
                {
                    dGVRC = grid.Rows;
                    foreach (DataGridViewRow dr in dGVRC)
                    {
                        // The Configured column cell is cast to DataGridViewCheckBoxCell, and only
                        // rows that are not read-only are changed. Rows dimmed by SetRowSelection
                        // therefore keep their current value.
                        DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)dr.Cells[CONFIGURED_COLUMN_INDEX];
                        if (dr.ReadOnly == false)
                        {
                            cell.Value = check;
                        }
                    }
                    // Refreshes the cell being edited so that it also shows the new checkbox
                    // value.
                    grid.RefreshEdit();
                }
            }
        }

        public static void dataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grid = sender as DataGridView;
            // Header clicks arrive with RowIndex -1 and are ignored. Only the Edit column of a row
            // whose Tag holds a data object starts an edit.
            if (e.RowIndex >= 0)
            {
                DataGridViewRow row = grid.Rows[e.RowIndex];
                if (e.ColumnIndex == EDIT_COLUMN_INDEX && row.Tag != null)
                {
                    IDataServiceObject obj = row.Tag as IDataServiceObject;

                    if (obj == null)
                    {
                        return;
                    }

                    // Each check returns without opening a dialog: an object marked for deletion,
                    // a type with no client component, or an operator without edit permission for
                    // that component and object key.
                    if (obj.MarkForDeletion == true)
                    {
                        return;
                    }

                    IClientComponent clientComponent = ClientComponentsManager.GetComponent(obj.GetType());

                    if (clientComponent == null)
                    {
                        return;
                    }

                    // check security
                    if (!ClientComponentsManager.TheCurrentOperator.CanDo(clientComponent.GetType().ToString(), "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", obj.ObjectKey))
                    {
                        return;
                    }
                    // Add new objects to the controller
                    if (obj.State == LanneDex.CrossFire.Common.DataServiceLayer.ObjectState.New)
                    {
                        IDataServiceObject ctrl = apCController;
                        try
                        {
                            if (obj is ApcInput)
                            {
                                ApcInput input = obj as ApcInput;
                                input.Controller = ctrl;
                                // If the slot cell is empty, Value.ToString() throws
                                // NullReferenceException, so the catch below skips the rest of
                                // this setup.
                                string inputType = grid[SLOT_COLUMN_INDEX, e.RowIndex].Value.ToString();
                                if (inputType == Properties.Resources.Tamper)
                                {
                                    input.InputType = InputTypes.ApcTamper;
                                }
                                else if (inputType == Properties.Resources.CommFail)
                                {
                                    input.InputType = InputTypes.ApcCommFailure;
                                }
                                else if (inputType == Properties.Resources.PowerFail)
                                {
                                    input.InputType = InputTypes.ApcPowerFail;
                                }
                                else
                                {
                                    input.InputType = InputTypes.ApcInput;
                                }
                            }
                            else if (obj is Output)
                            {
                                Output output = obj as Output;
                                output.Controller = ctrl;
                                output.OutputType = OutputTypes.ApcOutput;
                            }
                            else if (obj is ApcReader)
                            {
                                ApcReader reader = obj as ApcReader;
                                reader.Controller = ctrl;
                            }
                            else if (obj is ApcStarCouplerStar)
                            {
                                ApcStarCouplerStar starTypeBoard = obj as ApcStarCouplerStar;
                                starTypeBoard.Controller = ctrl;
                            }
                            else if (obj is ApcStarCouplerMiniStar)
                            {
                                ApcStarCouplerMiniStar miniStarTypeBoard = obj as ApcStarCouplerMiniStar;
                                miniStarTypeBoard.Controller = ctrl;
                            }
                            else if (obj is ApcStarCouplerWPSC)
                            {
                                ApcStarCouplerWPSC wpscTypeBoard = obj as ApcStarCouplerWPSC;
                                wpscTypeBoard.Controller = ctrl;
                            }
                        }
                        catch (System.NullReferenceException)
                        {
                            // Ignore the exception because, in
                            // this context, the controller would not be set
                            // for add-on boards and wpsc inputs and outputs.
                        }
                    }
                    // Send to 'Edit Executor'
                    clientComponent.DataObjects.Add(obj);
                    ExecutorEventArgs theArgs = new ExecutorEventArgs();
                    // The edit runs as a modal dialog and does not save the object on close.
                    // Changes stay in memory until the parent is saved.
                    theArgs.ModelessForm = false;
                    theArgs.SaveObjectOnClose = false;
                    object returnResult =
                                clientComponent.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", theArgs);

                    // The result is unboxed as a DialogResult. On OK, the Name cell is refreshed
                    // from the edited object's Name property.
                    if (returnResult != null && (DialogResult)returnResult == DialogResult.OK)
                    {
                        row.Cells[NAME_COLUMN_INDEX].Value = (obj.Property["Name"]).ToString();

                    }
                    else
                    {
                        // On Cancel or a null result, DoCancel receives the edited object and
                        // removes the New objects from that object's Container.
                        DoCancel(obj);
                    }
                }
            }
        }

        /// <summary>
        /// For each control-library GroupBox placed directly on the entered tab page, moves each
        /// child grid's current cell to the Edit cell of its first row. Grids with no rows are left
        /// alone.
        /// </summary>
        public static void DataGridViewPage_Enter(object sender, EventArgs e)
        {
            TabPage page = sender as TabPage;
            if (page != null)
            {
                foreach (Control c in page.Controls)
                {
                    LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox gB = c as LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox;
                    if (gB != null)
                    {
                        foreach (Control groupBoxChild in gB.Controls)
                        {
                            DataGridView grid = groupBoxChild as DataGridView;
                            if (grid != null)
                            {
                                if (grid.Rows.Count > 0)
                                {
                                    grid.CurrentCell = grid.Rows[0].Cells[EDIT_COLUMN_INDEX];
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Dims the reader grid row that matches a reader which is not marked for deletion.
        /// SlotIndex is 1-based, so slot 3 dims row 2, and only when the grid has more than 2 rows.
        /// Objects that are not ApcReader are ignored.
        /// </summary>
        public static void CheckReaderAndDisableDataGridViewRow(object starObject, DataGridView dataGridViewReaders)
        {
            if (starObject is ApcReader)
            {
                ApcReader reader = starObject as ApcReader;
                if (!reader.MarkForDeletion)
                {
                    // 1 based index, subtract 1
                    int index = reader.SlotIndex - 1;
                    if (dataGridViewReaders.Rows.Count > index)
                    {
                        ApcUtilities.SetRowSelection(dataGridViewReaders.Rows[index], true);
                    }
                }
            }
        }

        public static System.Windows.Forms.DataGridViewRowsAddedEventArgs EventRowAdded
        {
            set
            {
                eventRowAdded = value;
            }
            get
            {
                return eventRowAdded;
            }
        }

        /// <summary>
        /// Dimming sets a light gray background and makes the row read-only. Undimming sets
        /// Color.Empty, which removes the row's own back color so the grid's default style shows
        /// through again, and makes the row editable.
        /// </summary>
        public static void SetRowSelection(DataGridViewRow row, bool dim)
        {
            Color color;
            if (dim)
            {
                color = Color.LightGray;
            }
            else
            {
                color = Color.Empty;
            }
            row.DefaultCellStyle.BackColor = color;
            row.ReadOnly = dim;
        }
    }
}
