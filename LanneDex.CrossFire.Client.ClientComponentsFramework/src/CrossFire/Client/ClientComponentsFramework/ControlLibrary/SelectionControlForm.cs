/*
 * Shows a modal picker dialog that lists candidates in a read-only grid and hands the chosen ones
 * back to the owning SelectionControl through its SelectedList and the form's DialogResult. The
 * parent's DialogType decides what Initialize loads: properties of a type, a list of types,
 * hardware components from a remote list, workstation users, or groups and objects fetched from
 * the server by FillObjectsInSelectionControl and copied in by AddTableToGrid. Each data-source
 * row keeps a ListViewItem in its Tag, and that item's Tag is the value returned to the caller
 * (column name, ObjectKey, component description or user name). In single-select mode a row
 * selection commits at once through grid_AfterSelectChange, while keyboard navigation sets
 * _skipSelect so moving with the keys does not commit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common;
using TORLEVO.Enterprise.Common.Services;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using System.ServiceModel;
using LanneDex.CrossFire.Common.LogMessageFormats;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    /// <summary>
    /// Dialog used to pick objects, groups, properties, object types, drivers or users.
    /// </summary>
    public sealed class SelectionControlForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set by keyboard navigation so the next AfterSelectChange does not commit the dialog.
        /// grid_AfterSelectChange clears it after every selection change and grid_MouseClick clears
        /// it on every click, so a mouse selection still commits in single-select mode.
        /// </summary>
        private bool _skipSelect = false;
        /// <summary>
        /// Started by the Load handler only for the SelectionControl dialog type. Its tick runs
        /// Initialize while the grid is still empty, so the server load happens after Load has
        /// returned and not inside it.
        /// </summary>
        private Timer _initTimer = new Timer();

        /// <summary>
        /// Server collection and its DataTable for the groups currently listed.
        /// FillObjectsInSelectionControl disposes and replaces both on every reload, and both stay
        /// null while groups are hidden.
        /// </summary>
        private DataServiceCollection _groupCollection;
        private DataTable _groupTable;

        /// <summary>
        /// Same pair for the objects of the parent's ObjectType. They are fetched with the dynamic,
        /// large-collection and paging options and are disposed and replaced on each reload.
        /// </summary>
        private DataServiceCollection _objectCollection;
        private DataTable _objectTable;

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton GroupByButton;
        private System.Windows.Forms.ToolStripButton FilterByButton;
        private System.Windows.Forms.ToolStripButton GroupsButton;
        private System.Windows.Forms.ToolStripButton ObjectsButton;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource gridDataSource;
        private System.Windows.Forms.ToolStripButton OKButton;
        private System.Windows.Forms.ToolStripButton myCancelButton;
        private ToolStripSplitButton _newButton;
        private ToolStripButton _refreshButton;

        /// <summary>
        /// Supplies every setting read here (dialog type, column titles, where clauses, filters,
        /// multi-select) and receives the result in its SelectedList. All methods below dereference
        /// it without a null check.
        /// </summary>
        private SelectionControl _parentControl;

        private System.ComponentModel.IContainer components;
     
        public SelectionControlForm(SelectionControl parent)
        {
            // InitializeComponent must run first, because every statement below works on the grid
            // and toolbar it creates.
            InitializeComponent();

            // Initialize the resources
            if (!this.DesignMode)
            {
                // Load and FormClosing are hooked here and unhooked in Dispose. Load is what
                // eventually leads to Initialize, either directly or through the timer.
                _parentControl = parent;

                grid.DisplayLayout.Override.HeaderAppearance.ForeColor = Color.Black;
                grid.DisplayLayout.Override.HeaderAppearance.BackColor = Color.LightGray;
                this.Load += new EventHandler(SelectionControlForm_Load);
                this.FormClosing += new FormClosingEventHandler(SelectionControlForm_FormClosing);
               
                ClientResources.ResourceMgr.SetupInfragisticsResources();
            }
        }


        /// <summary>
        /// Clear used data structures.
        /// </summary>
        public void ClearGrid()
        {
            // Removing the columns and rows lets Initialize rebuild the columns from
            // ListViewTitles. When no column exists yet, nothing is touched.
            if (gridDataSource.Band.Columns.Count > 0)
            {
                gridDataSource.Band.Columns.Clear();
                gridDataSource.Rows.Clear();
            }
        }
        
        /// <summary>
        /// Initialize and refresh the controls grid with the current groups (if group option enabled) and objects
        /// </summary>     
        public void Initialize()
        {
            // Reset so that a result left over from an earlier showing does not carry over.
            // FormClosing turns a None still present at close into Cancel.
            this.DialogResult = DialogResult.None;
            ClearGrid();
            grid.BringToFront();
            // The toolbar is hidden when the parent disables it, for a single-select property
            // picker, and for the user and driver pickers. Those dialogs then rely on single-click
            // selection or Enter to commit.
            if ((_parentControl.EnableToolbar == false) ||
                ((_parentControl.DialogType == SelectionControlType.PropertySelection) 
                && (_parentControl.MultiSelect == false)) ||
                (_parentControl.DialogType == SelectionControlType.WindowsUserSelection) ||
                (_parentControl.DialogType == SelectionControlType.DriverSelection))
                
            {
                toolStrip1.Visible = false;
            }
            else
            {
                toolStrip1.Visible = true;
                
                // Only the general SelectionControl type offers the groups/objects toggles, the
                // refresh button and the New button. Other types that keep the toolbar show only
                // group-by and filter, plus OK and Cancel in multi-select.
                if (_parentControl.DialogType == SelectionControlType.SelectionControl)
                {
                    GroupsButton.Visible = _parentControl.EnableGroupButton;
                    ObjectsButton.Visible = _parentControl.EnableObjectsButton;
                    // The toggle check states mirror the parent's ObjectsShown and GroupsShown
                    // flags. FillObjectsInSelectionControl reads those flags to decide what to
                    // load, and the click handlers write them back.
                    if (_parentControl.ObjectsShown)
                    {
                        ObjectsButton.CheckState = CheckState.Checked;
                    }
                    else
                    {
                        ObjectsButton.CheckState = CheckState.Unchecked;
                    }
                    if (_parentControl.GroupsShown)
                    {
                        GroupsButton.CheckState = CheckState.Checked;
                    }
                    else
                    {
                        GroupsButton.CheckState = CheckState.Unchecked;
                    }


                    // The client component registered for the object type supplies the New
                    // button's icon, looked up in its image list by the component's object class
                    // full name. With no component the icon is cleared.
                    IClientComponent component = ClientComponentsManager.GetComponent(_parentControl.ObjectType);
                    if (component != null)
                    {                        
                        Image img = component.ImageList.Images[component.ObjectClass.FullName];
                        _newButton.Image = img;
                    }
                    else
                    {
                        _newButton.Image = null;
                    }                      

                    _refreshButton.Visible = true;
                    _newButton.Visible = true;

                    // The tooltip is the CreateObjectToolTip resource pattern with the translated
                    // name of the object type inserted.
                    _newButton.ToolTipText = String.Format(Properties.Resources.CreateObjectToolTip, CoreUtilities.GetTranslatedNameFromType(_parentControl.ObjectType));

                    // New is enabled only when all three conditions hold: a component exists, it
                    // has a NewExecutor registered, and the current operator may run that executor
                    // for the component's type and component type.
                    _newButton.Enabled = (component != null) &&
                                         (component.Executors["LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor"] != null) &&
                                         (ClientComponentsManager.TheCurrentOperator.CanDo(component.GetType().ToString(),
                                                                                            component.ComponentType,
                                                                                            "LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor"));
                }
                else
                {
                    _refreshButton.Visible = false;
                    ObjectsButton.Visible = false;
                    GroupsButton.Visible = false;
                    _newButton.Visible = false;
                }
            }


            grid.AfterSelectChange += new AfterSelectChangeEventHandler(grid_AfterSelectChange);
            grid.KeyDown += new KeyEventHandler(grid_KeyDown);

            // OK and Cancel appear only in multi-select. In single-select a row selection or Enter
            // commits directly, and Escape cancels.
            OKButton.Visible = _parentControl.MultiSelect;
            myCancelButton.Visible = _parentControl.MultiSelect;
            // This runs after the earlier branches, so EnableNewButton alone decides whether the
            // New button is visible.
            _newButton.Visible = _parentControl.EnableNewButton;
            // Pending window messages, such as repaints of the toolbar changes above, are
            // processed before the possibly long grid fill below.
            Application.DoEvents();

            // Setup the title from the resources
            foreach (SelectionColumn column in _parentControl.ListViewTitles)
            {
                UltraDataColumn ultraDataColumn; 
                
                // The column's Tag is the resource id for its caption. An empty Tag falls back to
                // the column title.
                string headerTranslationText = column.Tag;
                if (string.IsNullOrEmpty(headerTranslationText))
                {
                    headerTranslationText = column.ColumnTitle;
                }


                // For the SelectionControl type the data column is keyed by Tag and translated
                // with the object type's resources. Tag also names the server property requested
                // by GetColumns, so AddTableToGrid can copy cells by matching names. Other types
                // key the column by its header text and translate it with this assembly's
                // resources.
                if (_parentControl.DialogType == SelectionControlType.SelectionControl)
                {
                    ultraDataColumn = gridDataSource.Band.Columns.Add(column.Tag, column.ObjectType);
                    grid.DisplayLayout.Bands[0].Columns[ultraDataColumn.Index].Header.Caption = CoreUtilities.GetTranslatedStringFromResourceId(_parentControl.ObjectType, headerTranslationText);
                }
                else
                {
                    ultraDataColumn = gridDataSource.Band.Columns.Add(headerTranslationText, column.ObjectType);
                    grid.DisplayLayout.Bands[0].Columns[ultraDataColumn.Index].Header.Caption = CoreUtilities.GetTranslatedStringFromResourceId(global::LanneDex.CrossFire.Client.ClientComponentsFramework.Properties.Resources.ResourceManager, headerTranslationText);
                }

                // Keeping the SelectionColumn in the data column's Tag ties each grid column back
                // to its definition.
                ultraDataColumn.Tag = column;
                // Each column gets its share of the usable grid width. With GetGridWidth 360,
                // Width 1 and TotalWidth 3 the column is 360*1/3 = 120 pixels. Integer division
                // truncates, and a TotalWidth of zero throws DivideByZeroException.
                grid.DisplayLayout.Bands[0].Columns[ultraDataColumn.Index].Width = (GetGridWidth() * column.Width) / column.TotalWidth;

                // SortedColumns.Add takes the column, whether to sort descending, and whether to
                // group by it. An unsorted column is added only to group by it, when
                // GroupColumnInitialState is set. Ascending and descending columns are sorted, and
                // are also grouped when that flag is set.
                switch (column.SortOrder)
                {
                    case SelectionColumnSortOrder.None:
                        grid.DisplayLayout.Bands[0].Columns[ultraDataColumn.Index].SortIndicator = SortIndicator.None;
                        if (column.GroupColumnInitialState)
                        {
                            grid.DisplayLayout.Bands[0].SortedColumns.Add(grid.DisplayLayout.Bands[0].Columns[ultraDataColumn.Index], false, true);
                        }
                        break;
                    case SelectionColumnSortOrder.Ascending:
                        grid.DisplayLayout.Bands[0].SortedColumns.Add(grid.DisplayLayout.Bands[0].Columns[ultraDataColumn.Index], false, column.GroupColumnInitialState);
                        grid.DisplayLayout.Bands[0].Columns[ultraDataColumn.Index].SortIndicator = SortIndicator.Ascending;
                        break;
                    case SelectionColumnSortOrder.Descending:
                        grid.DisplayLayout.Bands[0].SortedColumns.Add(grid.DisplayLayout.Bands[0].Columns[ultraDataColumn.Index], true, column.GroupColumnInitialState);
                        grid.DisplayLayout.Bands[0].Columns[ultraDataColumn.Index].SortIndicator = SortIndicator.Descending;
                        break;
                }
            }

            // If we're in the RTL culture, change the alignment of the text
            if (this.RightToLeft == RightToLeft.Yes)
            {
                // And for the groupby box,
                grid.DisplayLayout.GroupByBox.BandLabelAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

                // And each of the column headers.
                int headerPosition = grid.DisplayLayout.Bands[0].Columns.Count;
                // The visible positions are counted down from the column count, so three columns
                // get positions 2, 1 and 0, mirroring their order.
                foreach (UltraGridColumn column in grid.DisplayLayout.Bands[0].Columns)
                {
                    // Setup the cell to be right-aligned.
                    column.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

                    // Set the column header so that it will be right to left too.
                    column.Header.VisiblePosition = --headerPosition;
                }
            }

            // Set the row to be the width of the grid
            grid.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

            // Add the values
            if (_parentControl.DialogType == SelectionControlType.PropertySelection)
            {
                // Without an ObjectType nothing is listed, and the title keeps whatever text it
                // had.
                if (_parentControl.ObjectType != null)
                {
                    // Set the title according to the object type
                    this.Text = CoreUtilities.GetTranslatedStringFromResourceId(_parentControl.ObjectType, _parentControl.ObjectType.Name);
                    // The default data descriptor for the type supplies the schema columns with
                    // their visibility, access flags and descriptions.
                    DataQueryService dataQueryService = new DataQueryService();
                    DataDescriptor dataDescriptor = dataQueryService.CreateDefaultDescriptor(_parentControl.ObjectType);

                    DataSchemaPickerControl.TranslateColumnCaptions(dataDescriptor, dataDescriptor.GetMainTable());

                    // Under FlagsOr a column qualifies when it is flagged either visible or
                    // readable.
                    foreach (string columnName in dataDescriptor.GetColumns(dataDescriptor.MainTable, DataDescriptor.ExtendedColumnFlags.VISIBLE | DataDescriptor.ExtendedColumnFlags.READABLE, DataDescriptor.FlagConcatination.FlagsOr))
                    {
                        // property is null when the schema column has no matching CLR property on
                        // the type. The tooltip and settable checks below treat that case
                        // separately.
                        PropertyDescriptor property = TypeDescriptor.GetProperties(_parentControl.ObjectType)[columnName];
                        ExtendedDataColumn extendedColumn = dataDescriptor.GetColumn(dataDescriptor.MainTable, columnName);

                        if (extendedColumn != null && extendedColumn.IsNoAccess)
                        {
                            // Do not show properties which the operator has no access to:
                            continue;
                        }

                        // A null ValidProperties allows every column, otherwise only the listed
                        // names pass. When PropPickerSettable is set, the CLR property must also
                        // exist and be writable.
                        if (_parentControl.ValidProperties == null
                            || _parentControl.ValidProperties.Contains(columnName))
                        {
                            // Does the property pass the "settable validation".
                            if (!_parentControl.PropPickerSettable || (property != null && !property.IsReadOnly))
                            {
                                // A row is added only when the schema marks the column
                                // user-selectable and it is either writable or
                                // DontDisplayReadOnlyProperties is false.
                                bool isEditable = false;
                                // Find out what the tooltip text is.
                                string ToolTipText = "";
                                
                                // First try and get a server controled tooltip text from the DataSchema
                                
                                isEditable = (extendedColumn.IsUserSelectable) && (!extendedColumn.IsReadOnly || !_parentControl.DontDisplayReadOnlyProperties);
                        
                            // Tooltip priority is: the schema description first, then a
                            // ToolTipTextAttribute on the property (the last one found wins). A
                            // resource lookup keyed by the column name is used only when no CLR
                            // property exists.
                            if (extendedColumn != null && !string.IsNullOrEmpty(extendedColumn.Description))
                                {
                                    ToolTipText = extendedColumn.Description;
                                }
                                // Try to get the text for the tooltip for this column using the normal attributions.
                                else if(property != null)
                                {
                                    foreach (System.Attribute attribute in property.Attributes)
                                    {
                                        if (attribute is ToolTipTextAttribute)
                                        {
                                            ToolTipText = attribute.ToString();
                                        }
                                    }
                                }
                                else
                                {
                                    ToolTipText = CoreUtilities.GetTranslatedStringFromResourceId(_parentControl.ObjectType,
                                                                                        Utilities.GetToolTipResourceId(columnName));
                                }

                                if (isEditable)
                                {
                                    // The two cells, translated property name and tooltip text,
                                    // fill the picker's two columns. The item's Tag is the raw
                                    // column name, which is what the caller gets back.
                                    string[] values = new string[2];
                                    values[0] = CoreUtilities.GetTranslatedStringFromResourceId(_parentControl.ObjectType,
                                                                                                columnName);
                                    values[1] = ToolTipText;
                                    UltraDataRow dataRow = gridDataSource.Rows.Add(values);
                                    ListViewItem item = new ListViewItem();
                                    item.Tag = columnName;
                                    item.Text = values[0]; // name
                                    dataRow.Tag = item;
                                }
                            }
                        }
                    }
                }
            }
            else if (_parentControl.DialogType == SelectionControlType.ObjectTypeSelection)
            {
                // Set the title per the Object Type
                this.Text = CoreUtilities.GetTranslatedStringFromResourceId(global::LanneDex.CrossFire.Client.ClientComponentsFramework.Properties.Resources.ResourceManager, "SelectionControlTypeTitle");
                // The wait cursor is restored in finally, so an exception from a translation or
                // attribute read still resets it.
                try
                {
                    this.Cursor = Cursors.WaitCursor;

                    // Types are ordered by their translated names, so the list reads
                    // alphabetically in the user's language.
                    foreach (Type objectType in _parentControl.TypePickerTypeList.OrderBy(c => CoreUtilities.GetTranslatedStringFromResourceId(c, c.Name)))
                    {
                        string[] values = new string[2];
                        try
                        {
                            values[0] = CoreUtilities.GetTranslatedStringFromResourceId(objectType, objectType.Name);
                            values[1] = string.Empty;
                        }
                        catch (System.Resources.MissingManifestResourceException)
                        {
                            // A type with no resource entry is shown by its CLR name between
                            // asterisks. Its description cell then stays null unless a
                            // ClassDescriptionAttribute fills it.
                            values[0] = "*** " + objectType.Name + " ***";
                        }

                        // Passing false reads only attributes declared on the type itself, not
                        // inherited ones. If several ClassDescriptionAttributes are found, the
                        // last one wins.
                        foreach (System.Attribute attribute in objectType.GetCustomAttributes(false))
                        {
                            if (attribute is ClassDescriptionAttribute)
                            {
                                values[1] = attribute.ToString();
                            }
                        }
                        UltraDataRow dataRow = gridDataSource.Rows.Add(values);
                        ListViewItem item = new ListViewItem();
                        // The returned value is an ObjectKey carrying the type with id 0.
                        item.Tag = new ObjectKey(objectType, 0);
                        item.Text = values[0]; // name
                        dataRow.Tag = item;
                    }
                    // The band's configured sort is re-applied after all rows have been added.
                    grid.DisplayLayout.Bands[0].SortedColumns.RefreshSort(true);
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }
            else if (_parentControl.DialogType == SelectionControlType.DriverSelection)
            {
                // Titles for the driver and user pickers come from this form's own resource set.
                System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager(typeof(SelectionControlForm));

                // Set the title per the Object Type
                this.Text = CoreUtilities.GetTranslatedStringFromResourceId(resourceManager, "Hardware");
                // A null result from GetHardwareDevices leaves the grid empty without an error.
                ServerComponentDescription[] theDevices = GetHardwareDevices();
                if (theDevices != null)
                {
                    foreach (ServerComponentDescription desc in theDevices)
                    {


                        string[] values = new string[2];
                        // Rows show assembly and machine name, and the whole description object is
                        // the value returned to the caller.
                        values[0] = desc.AssemblyName;
                        values[1] = desc.MachineName;
                                          
                        UltraDataRow dataRow = gridDataSource.Rows.Add(values);
                        ListViewItem item = new ListViewItem();
                        item.Tag = desc;
                        item.Text = desc.ToString();
                        dataRow.Tag = item;

                    }
                }
            }
            else if (_parentControl.DialogType == SelectionControlType.WindowsUserSelection)
            {
                System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager(typeof(SelectionControlForm));

                // Set the title per the Object Type
                this.Text = CoreUtilities.GetTranslatedStringFromResourceId(resourceManager, "Users");

                List<String> userList = new List<string>();

                // GetUsers fills the list passed to it. Each user name becomes both the single
                // cell and the returned value.
                WorkstationPrincipals.GetUsers(userList);

                string[] values = new string[1];

                foreach (string user in userList)
                {
                    values[0] = user;

                    UltraDataRow dataRow = gridDataSource.Rows.Add(values);
                    ListViewItem item = new ListViewItem();
                    item.Tag = user;
                    item.Text = user;
                    dataRow.Tag = item;
                }
            }
            else
            {
                // The general SelectionControl type loads groups and objects from the server.
                FillObjectsInSelectionControl();
            }

            // Focus goes to the form and the first row becomes active, so the keyboard handlers
            // have a row to work from straight away.
            this.Focus();
            if (grid.Rows.Count > 0)
            {
                grid.Rows[0].Activate();
            }
        }

        /// <summary>
        /// Only row selections commit, and only in single-select when the change did not come from
        /// keyboard navigation. Clearing the flag afterwards means each navigation key suppresses
        /// just the changes it causes.
        /// </summary>
        private void grid_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            if (e.Type == typeof(UltraGridRow) && !_skipSelect && !_parentControl.MultiSelect)
            {
                OKButton_Click(sender, e);
            }


            _skipSelect = false;
        }


        /// <summary>
        /// Reloads groups and then objects, appending both to the same grid rows under the columns
        /// Initialize built. GroupsShown and ObjectsShown decide which sets load, so with both off
        /// the grid ends empty.
        /// </summary>
        private void FillObjectsInSelectionControl()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (_parentControl.ObjectType != null)
                {
                    ObjectKey value = _parentControl.Value as ObjectKey;
                    if (value == null)
                    {
                        if (_parentControl.Value is int)
                        {
                            value = new ObjectKey(_parentControl.ObjectType, Convert.ToInt32(_parentControl.Value));
                        }
                        else if (_parentControl.Value is ListViewItem)
                        {
                            value = (_parentControl.Value as ListViewItem).Tag as ObjectKey;
                        }
                        else if (_parentControl.Value is Type)
                        {
                            value = new ObjectKey(_parentControl.ObjectType, 0);
                        }
                    }

                    // The title shows a loading text until both loads finish. If an exception
                    // propagates, that text stays.
                    this.Text = Properties.Resources.SelectionControlLoading;

                    // Rows are cleared but columns are kept, so a refresh or toggle keeps the
                    // layout Initialize built.
                    gridDataSource.Rows.Clear();
                    // All rows are loaded into the grid up front rather than on demand.
                    grid.DisplayLayout.LoadStyle = LoadStyle.PreloadRows;
                    // Previous collections and their tables are disposed before new ones are
                    // fetched, so repeated refreshes do not keep old data alive.
                    if (_groupCollection != null)
                    {
                        _groupCollection.Dispose();
                        _groupCollection = null;
                        _groupTable.Dispose();
                        _groupTable = null;
                    }
                    if (_objectCollection != null)
                    {
                        _objectCollection.Dispose();
                        _objectCollection = null;
                        _objectTable.Dispose();
                        _objectTable = null;
                    }

                    try
                    {
                        if (_parentControl.GroupsShown)
                        {
                            string whereClause = string.Empty;
                            object[] whereArgs = null;
                            // A custom group where clause comes with its own arguments. Without
                            // one, the clause matches groups whose GroupType is the object type or
                            // any type derived from it.
                            if ((_parentControl.GroupWhereClause != null) &&
                                (_parentControl.GroupWhereClause != string.Empty))
                            {
                                whereClause = _parentControl.GroupWhereClause;
                                whereArgs = _parentControl.GetGroupCollectionArgs();
                            }
                            else
                            {
                                Type[] derivedList = TypeManager.Instance.FindTypesByBase(_parentControl.ObjectType.FullName);
                                string constText = "GroupType = '";
                                // For a type N.T with derived types N.U and N.V the clause becomes
                                // GroupType = 'N.T' OR GroupType = 'N.U' OR GroupType = 'N.V'.
                                // whereArgs stays null because the names are written into the
                                // clause.
                                whereClause = constText + _parentControl.ObjectType.FullName + "'";
                                if (derivedList != null)
                                {
                                    for (int i = 0; i < derivedList.Length; ++i)
                                    {
                                        whereClause += " OR " + constText + derivedList[i].ToString() + "'";
                                    }
                                }
                            }

                            CollectionCriteria criteria =
                                new CollectionCriteria(typeof (Group), whereClause, whereArgs);
                            // Groups are fetched as a filled table with schema and the Optimize
                            // option, without the dynamic, large-collection and paging settings
                            // used for objects.
                            criteria.CollectionOptions = CollectionOptions.FillTable |
                                                         CollectionOptions.LoadTableSchema |
                                                         CollectionOptions.Optimize;

                            // This is a multi-app-server system. Groups can not be filtered by PartitionId, as 
                            // PartitionIds are not synchronized across all servers.
                            // However, only the groups with the same Client Group as the Selected Object and groups
                            // with no client group should be shown.
                            // This check makes sure that the current operator is associated with the active partition of the selected object - otherwise it will not show any groups.
                            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
                            {
                                ISelectedObjectContext selObj =
                                    ContextManager.GetActiveContext<ISelectedObjectContext>();
                                // The app-server filter is left off when no object is selected or
                                // the parent sets NoFilter.
                                if (selObj != null && !_parentControl.NoFilter)
                                {
                                    criteria.InStatementInfo = DataUtilities.FilterForAppServer(typeof(Group).FullName, selObj.ResponsibleApplicationServer, selObj.IsObjectGlobal, _parentControl.GlobalOnlyOverride, _parentControl.LocalOnly);
                                }
                            }

                            // Only the properties named by the column titles are requested, plus
                            // GUID when the type has one.
                            criteria.Properties = GetColumns();
                            _groupCollection =
                                ClientServerConnection.Instance.FindCollection(criteria) as DataServiceCollection;
                            
                            if (_groupCollection != null)
                            {
                                // When the parent control's runtime type is SetPropertyControl,
                                // its public DoGroupFilter is invoked by reflection with the
                                // fetched collection. A non-null result replaces the collection, a
                                // null result keeps the original, and a missing method is ignored.
                                if (_parentControl.Parent != null)
                                {
                                    // The condition below is checking if we are changing the Partition properties
                                    // for a bunch of objects. Under this condition, we show only groups having the client 
                                    // group same as the selected objects or null client group. 
                                    Type t = _parentControl.Parent.GetType();
                                    if (String.Compare(t.FullName, "LanneDex.CrossFire.Client.Actions.SetPropertyControl") == 0)
                                    {
                                        MethodInfo info = t.GetMethod("DoGroupFilter");
                                        if (info != null)
                                        {
                                            object[] parms = { _groupCollection };
                                            DataServiceCollection groupCollection = (DataServiceCollection)info.Invoke(_parentControl.Parent, parms);
                                            if (groupCollection != null)
                                            {
                                                _groupCollection = groupCollection;
                                            }
                                        }
                                    }
                                }
                                
                                // The table of the possibly replaced collection is the one copied
                                // into the grid.
                                _groupTable = _groupCollection.DataTable;
                                AddTableToGrid(_groupTable);
                            }
                        }

                        if (_parentControl.ObjectsShown)
                        {
                            // The parent's where clause and arguments are used as given, unless
                            // the SetPropertyControl hook below rewrites the clause.
                            string whereClause = _parentControl.WhereClause;
                            object[] whereArgs = _parentControl.GetCollectionArgs();

                            if (_parentControl.Parent != null)
                            {
                                // Condition below is checking if we are changing the Partition properites
                                // for a bunch of objects. Under this condition, we only show devices/readers 
                                // and similar objects as per the partition for changing properties, rather than
                                // showing all such objects (like SASII readers, devices, clients) from all partitions.
                                Type t = _parentControl.Parent.GetType();
                                // DoObjectFilter receives the current clause and returns the one
                                // to use, while the arguments pass through unchanged. Because of
                                // the as-cast, a non-string return value sets the clause to null.
                                if (String.Compare(t.FullName, "LanneDex.CrossFire.Client.Actions.SetPropertyControl") == 0)
                                {
                                    MethodInfo info = t.GetMethod("DoObjectFilter");
                                    if (info != null)
                                    {
                                        object[] parms = { whereClause };
                                        whereClause = info.Invoke(_parentControl.Parent, parms) as String;
                                    }
                                }
                            }

                            CollectionCriteria criteria =
                                new CollectionCriteria(_parentControl.ObjectType, whereClause, whereArgs);

                            CollectionOptions collectionOptions =
                                CollectionOptions.Dynamic |
                                CollectionOptions.FillTable |
                                CollectionOptions.LoadTableSchema |
                                CollectionOptions.LargeCollection;

                            criteria.PageSize = 5000;

                            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
                            {
                                ISelectedObjectContext selObj =
                                    ContextManager.GetActiveContext<ISelectedObjectContext>();
                                
                                // No app-server filter is applied when NoFilter is set, no object
                                // is selected, or the selection operation is MakeGlobal. For a
                                // global selected object the filter is ServerSpecific, unless
                                // GlobalOnlyOverride is set. In that case it is LocalObjectsOnly
                                // when LocalOnly is set, and absent otherwise. For a non-global
                                // object it is LocalObjectsOnly with LocalOnly, or Combined
                                // without it.
                                if (!_parentControl.NoFilter && selObj != null && selObj.SelectionOperation != ObjectSelectionOperation.MakeGlobal)
                                {
                                    if (selObj.IsObjectGlobal)
                                    {
                                        if (!_parentControl.GlobalOnlyOverride)
                                        {
                                            criteria.InStatementInfo = DataUtilities.FilterForAppServer(_parentControl.ObjectType.FullName, selObj.ResponsibleApplicationServer, DataUtilities.AppServerFilterTypes.ServerSpecific);
                                        }
                                        else if (_parentControl.LocalOnly)
                                        {
                                            criteria.InStatementInfo = DataUtilities.FilterForAppServer(_parentControl.ObjectType.FullName, selObj.ResponsibleApplicationServer, DataUtilities.AppServerFilterTypes.LocalObjectsOnly);
                                        }
                                    }
                                    else if (_parentControl.LocalOnly)
                                    {
                                        criteria.InStatementInfo = DataUtilities.FilterForAppServer(_parentControl.ObjectType.FullName, selObj.ResponsibleApplicationServer, DataUtilities.AppServerFilterTypes.LocalObjectsOnly);
                                    }
                                    else
                                    {
                                        criteria.InStatementInfo = DataUtilities.FilterForAppServer(_parentControl.ObjectType.FullName, selObj.ResponsibleApplicationServer, DataUtilities.AppServerFilterTypes.Combined);
                                    }
                                }
                            }
                            
                            criteria.CollectionOptions = collectionOptions;
                            criteria.Properties = GetColumns();


                            // FindCollection returns an object. A result that is not a
                            // DataServiceCollection leaves _objectCollection null and adds no
                            // object rows.
                            object obj = ClientServerConnection.Instance.FindCollection(criteria);
                            _objectCollection = obj as DataServiceCollection;
                            if (_objectCollection != null)
                            {
                                _objectTable = _objectCollection.DataTable;
                                AddTableToGrid(_objectTable);

                            }
                        }


                        // The loading title is replaced by the translated type name only after
                        // both loads have completed.
                        this.Text = CoreUtilities.GetTranslatedStringFromResourceId(_parentControl.ObjectType, _parentControl.ObjectType.Name);
                    }
                    catch (System.Runtime.Remoting.RemotingException)
                    {
                        // Both catches rethrow unchanged, so remoting and data-service failures
                        // reach the caller while the outer finally still restores the cursor.
                        throw;
                    }
                    catch (DataServiceException)
                    {
                        throw;
                    }
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Obtains a .NET Remoting proxy for a component list on the local machine and asks it for
        /// all descriptions, passing null. Activator.GetObject only creates the proxy; the
        /// connection is made by the call. A refused socket therefore surfaces at the call and
        /// turns into a null result.
        /// </summary>
        private static ServerComponentDescription[] GetHardwareDevices()
        {
            ServerComponentDescription[] info = null;
            try
            {
                IRemoteServerComponentList list =
                    (IRemoteServerComponentList)Activator.GetObject(typeof(IRemoteServerComponentList),
                                                                   "tcp://localhost:8999/RemoteServerComponentListURI");

                info = list.ServerComponentDescriptions(null);
            }
            catch (System.Net.Sockets.SocketException)
            {
                return null;
            }
            return info;
        }

        // Get the entire list of Column Names as strings.
        private string[] GetColumns()
        {
            // With titles tagged Name and Type on a type that has a GUID property, the result is
            // Name, Type, GUID. GUID has no grid column unless a title uses it, so AddTableToGrid
            // does not display it.
            int i = 0;
            bool addGuid = _parentControl.ObjectType != null && _parentControl.ObjectType.GetProperty("GUID") != null;
            string[] columns = new string[_parentControl.ListViewTitles.Count + (addGuid ? 1 : 0)];

            foreach (SelectionColumn column in _parentControl.ListViewTitles)
            {
                columns[i++] = column.Tag;
            }

            if (addGuid) columns[i] = "GUID";

            return columns;
        }

        private void OKButton_Click(object sender, System.EventArgs e)
        {
            // The parent's list is rebuilt from scratch on every commit. Each selected grid row is
            // mapped to its data-source row through ListIndex. Rows with a negative ListIndex, and
            // rows whose Tag holds no ListViewItem, are skipped.
            _parentControl.SelectedList.Clear();

            foreach (UltraGridRow row in grid.Selected.Rows)
            {
                if (row.ListIndex >= 0)
                {
                    UltraDataRow dataRow = gridDataSource.Rows[row.ListIndex];
                    ListViewItem item = dataRow.Tag as ListViewItem;
                    if (item != null)
                    {
                        _parentControl.SelectedList.Add(item);
                    }
                }
            }
            // On a modally shown form, setting DialogResult to anything but None closes the form.
            DialogResult = DialogResult.OK;
            if (DialogResult == DialogResult.None)
            {
                this.Close();
            }
        }

        private void grid_DoubleClick(object sender, System.EventArgs e)
        {
            // A double click commits the current selection the same way as OK.
            OKButton_Click(sender, e);
        }

        /// <summary>
        /// For example, a 400-pixel grid with no row selectors, a 17-pixel scroll bar and a 1-pixel
        /// border gives 382.
        /// </summary>
        private int GetGridWidth()
        {
            // The width of the grid is approximately the same as the width of the gridfield minus
            // the RowSelectorColum minus the Vertical Scrollbar minus the width of the border.
            int width = this.grid.Width -
                        this.grid.DisplayLayout.Bands[0].RowSelectorWidthResolved
                        - SystemInformation.VerticalScrollBarWidth
                        - SystemInformation.BorderSize.Width;

            return width;
        }

        private void grid_SizeChanged(object sender, EventArgs e)
        {
            // The proportional widths are reapplied whenever the grid resizes. The guard skips
            // this until Initialize has created at least as many data columns as there are titles.
            // Columns are matched to titles by position, so title i sets band column i.
            if ((grid.DisplayLayout.Bands.Count > 0) &&
                (gridDataSource.Band.Columns.Count >= _parentControl.ListViewTitles.Count))
            {
                for (int column = 0; column < _parentControl.ListViewTitles.Count; ++column)
                {
                    this.grid.DisplayLayout.Bands[0].Columns[column].Width =
                        (GetGridWidth() * _parentControl.ListViewTitles[column].Width) / _parentControl.ListViewTitles[column].TotalWidth;
                }
            }
        }

        private void ObjectsButton_Click(object sender, EventArgs e)
        {
            // The toggle is stored in the parent so that the reload it triggers includes or drops
            // the objects.
            _parentControl.ObjectsShown = ObjectsButton.CheckState == CheckState.Checked;
            FillObjectsInSelectionControl();
        }

        private void GroupsButton_Click(object sender, EventArgs e)
        {
            // This stores the check state in GroupsShown, which FillObjectsInSelectionControl
            // reads for the reload it triggers.
            _parentControl.GroupsShown = GroupsButton.CheckState == CheckState.Checked;
            FillObjectsInSelectionControl();
        }

        private void grid_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape cancels even when the grid is empty. The other keys need at least one row.
            if (e.KeyCode == Keys.Escape)
            {
                CancelButton_Click(sender, new EventArgs());
                return;
            }

            if (grid.Rows.Count == 0)
            {
                return;
            }

            if (e.KeyCode == Keys.Enter)
            {
                OKButton_Click(sender, e);
                return;
            }

            //
            //    6 and 7 share bits with the arrow keys and are not treated as navigation
            //
            bool isDigitKey = e.KeyCode == Keys.D6 || e.KeyCode == Keys.NumPad6 || e.KeyCode == Keys.D7 || e.KeyCode == Keys.NumPad7;

            // Only the Up and Down keys themselves enter this branch.
            if (!isDigitKey && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down))
            {
                // Without an active row there is no position to move from.
                if (grid.ActiveRow == null)
                {
                    return;
                }

                // Without Shift, or in single-select, the previous selection is dropped before the
                // neighbouring row is added. With Shift in multi-select the new row extends the
                // selection.
                if (grid.ActiveRow.IsFilterRow)
                {
                    _skipSelect = true;
                }

                if (!e.Shift  || !_parentControl.MultiSelect)
                {
                    _skipSelect = true;
                    grid.Selected.Rows.Clear();
                }
                // The flag is set again before each programmatic change, because
                // grid_AfterSelectChange clears it every time a selection change fires.
                _skipSelect = true;

                // The down key selects the row at ActiveRow.Index + 1 and the up key the row at
                // Index - 1. The grid also moves the active row itself, and the bounds checks stop
                // the index from leaving the row range (for example, up at index 0 adds
                // nothing).
                if ((e.KeyCode & Keys.Down) == Keys.Down && grid.Rows.Count > grid.ActiveRow.Index + 1)
                {
                    grid.Selected.Rows.AddRange(new UltraGridRow[] { grid.Rows[grid.ActiveRow.Index + 1] });
                }
                else if ((e.KeyCode & Keys.Up) == Keys.Up && grid.ActiveRow.Index > 0)
                {
                    grid.Selected.Rows.AddRange(new UltraGridRow[] { grid.Rows[grid.ActiveRow.Index - 1] });

                }
                // When the active row is the filter row, the flag ends cleared, so the next
                // selection change commits in single-select. Otherwise it stays set for the
                // selection change the grid makes itself.
                if (grid.ActiveRow.IsFilterRow)
                {
                    _skipSelect = false;
                }
                else
                {
                    _skipSelect = true;
                }
            }
            else if (_parentControl.MultiSelect && e.Control && e.KeyCode == Keys.A)
            {
                // Ctrl+A applies only in multi-select, and any earlier selection is cleared first.
                grid.Selected.Rows.Clear();
                foreach (UltraGridRow row in grid.Rows)
                {
                    // Only rows with a VisibleIndex of 0 or more, that is the visible rows, are
                    // selected by Ctrl+A.
                    if (row.VisibleIndex >= 0)
                    {
                        grid.Selected.Rows.Add(row);
                    }
                }
            }
            else if (e.KeyCode == Keys.PageUp || e.KeyCode == Keys.PageDown)
            {
                // Page keys also move the selection, so the flag keeps that move from committing.
                this._skipSelect = true;
            }
            else
            {
                // Any other key clears the flag, so the next selection change commits in
                // single-select.
                _skipSelect = false;
            }
        }

        private void grid_ItemActivate(object sender, System.EventArgs e)
        {
            // Activating an item commits only in single-select. In multi-select the user confirms
            // with OK.
            if (!_parentControl.MultiSelect)
            {
                OKButton_Click(sender, e);
            }
        }

        private void GroupByButton_Click_1(object sender, EventArgs e)
        {
            // Shows or hides the group-by box where columns can be dragged to group rows.
            if (grid.DisplayLayout.GroupByBox.Hidden)
            {
                grid.DisplayLayout.GroupByBox.Hidden = false;
            }
            else
            {
                grid.DisplayLayout.GroupByBox.Hidden = true;
            }
        }

        private void FilterByButton_Click(object sender, EventArgs e)
        {
            // InitializeLayout turns the filter row on, so the first click switches it off and the
            // next one restores it.
            if (grid.DisplayLayout.Override.FilterUIType != FilterUIType.FilterRow)
            {
                this.grid.DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;
            }
            else
            {
                this.grid.DisplayLayout.Override.FilterUIType = FilterUIType.Default;
            }
        }

        private void grid_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Grouped columns are hidden from the row body. The filter row matches with "contains"
            // and re-filters as each filter cell changes, and its clear buttons appear on the row
            // and on each cell.
            e.Layout.Override.GroupByColumnsHidden = DefaultableBoolean.True;
            e.Layout.Override.FilterUIType = FilterUIType.FilterRow;
            e.Layout.Override.FilterEvaluationTrigger = FilterEvaluationTrigger.OnCellValueChange;
            e.Layout.Override.FilterOperatorLocation = FilterOperatorLocation.WithOperand;
            e.Layout.Override.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            e.Layout.Override.FilterClearButtonLocation = FilterClearButtonLocation.RowAndCell;

            e.Layout.Override.FilterRowAppearance.BackColor = Color.LightYellow;
            e.Layout.Override.FilterRowPrompt = Properties.Resources.SelectionControlFilterPropmpt;
            e.Layout.Override.FilterRowPromptAppearance.BackColorAlpha = Alpha.Opaque;

            e.Layout.Override.SpecialRowSeparator = SpecialRowSeparator.Default;
            e.Layout.Override.SpecialRowSeparatorAppearance.BackColor = Color.FromArgb(233, 242, 199);

            grid.DisplayLayout.Scrollbars = Scrollbars.Both;
            e.Layout.AutoFitStyle = AutoFitStyle.None;

            // A click selects the whole row. Single-select allows one selected row and lets the
            // grid fill the form.
            grid.DisplayLayout.Bands[0].Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            if (!_parentControl.MultiSelect)
            {
                e.Layout.Override.MaxSelectedRows = 1;
                grid.Dock = System.Windows.Forms.DockStyle.Fill;
            }
            else
            {
                e.Layout.Override.MaxSelectedRows = 0;
            }

            // If we're in the RTL culture, we need to change the text alignment options for all displayed text.
            if (this.RightToLeft == RightToLeft.Yes)
            {
                // For the "three dots" on the selection row.
                e.Layout.Override.RowSelectorAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

                // For the "previewrow" :
                e.Layout.Override.RowPreviewAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

                // for the header over the "three dots"
                e.Layout.Override.RowSelectorHeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

                // And for the button "..."
                e.Layout.Override.CellButtonAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            }

        }

        private void SelectionControlForm_Load(object sender, EventArgs e)
        {
            if (_parentControl.DialogType == SelectionControlType.SelectionControl)
            {
                // For the SelectionControl type, loading is deferred to the 250 ms timer. The
                // other types call Initialize at the end of this handler, after the grid settings
                // below have been applied.
                _initTimer.Interval = 250;
                _initTimer.Tick += new EventHandler(_initTimer_Tick);
                _initTimer.Enabled = true;
                _initTimer.Start();
            }

            grid.ExitEditModeOnLeave = true;
            grid.UseOsThemes = DefaultableBoolean.False;
            // The data source rejects adds, deletes and edits, so the grid is display-only.
            gridDataSource.AllowAdd = false;
            gridDataSource.AllowDelete = false;
            gridDataSource.ReadOnly = true;
            // Header clicks sort by several columns, and columns may be dragged into the group-by
            // box.
            grid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            grid.DisplayLayout.Override.AllowGroupBy = DefaultableBoolean.True;


            Infragistics.Win.Appearance groupbyAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance groupbyAppearance1 = new Infragistics.Win.Appearance();

            // The two filter hooks together remove the custom filter option from the drop-downs
            // and block its dialog.
            grid.BeforeRowFilterDropDown += new BeforeRowFilterDropDownEventHandler(viewGrid_BeforeRowFilterDropDown);
            grid.BeforeCustomRowFilterDialog += new BeforeCustomRowFilterDialogEventHandler(viewGrid_BeforeCustomRowFilterDialog);

            groupbyAppearance.BackColor = Color.White;
            groupbyAppearance.BackColor2 = Color.FromArgb(233, 242, 199);
            groupbyAppearance.BackGradientAlignment = GradientAlignment.Element;
            groupbyAppearance.BackGradientStyle = GradientStyle.VerticalBump;
            groupbyAppearance.BorderColor = Color.Green;
            grid.DisplayLayout.GroupByBox.Appearance = groupbyAppearance;
            grid.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;

            groupbyAppearance1.BackColor = Color.White;

            grid.DisplayLayout.GroupByBox.PromptAppearance = groupbyAppearance1;
            grid.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            grid.DisplayLayout.GroupByBox.Prompt = Properties.Resources.SelectionControlGroupPrompt;
            if (this.RightToLeft == RightToLeft.Yes)
            {
                grid.DisplayLayout.GroupByBox.PromptAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            }

            int i = 0;
            // Widths and sorts are applied here only if columns already exist. Initialize sets
            // both again when it builds the columns.
            if (grid.DisplayLayout.Bands[0].Columns.Count >= _parentControl.ListViewTitles.Count)
            {
                foreach (SelectionColumn column in _parentControl.ListViewTitles)
                {
                    this.grid.DisplayLayout.Bands[0].Columns[i].Width = (GetGridWidth() * column.Width) / column.TotalWidth;
                    switch (column.SortOrder)
                    {
                        case SelectionColumnSortOrder.None:
                            grid.DisplayLayout.Bands[0].Columns[i].SortIndicator = SortIndicator.None;
                            break;
                        case SelectionColumnSortOrder.Ascending:
                            grid.DisplayLayout.Bands[0].SortedColumns.Add(grid.DisplayLayout.Bands[0].Columns[i], false, false);
                            grid.DisplayLayout.Bands[0].Columns[i].SortIndicator = SortIndicator.Ascending;
                            break;
                        case SelectionColumnSortOrder.Descending:
                            grid.DisplayLayout.Bands[0].SortedColumns.Add(grid.DisplayLayout.Bands[0].Columns[i], true, false);
                            grid.DisplayLayout.Bands[0].Columns[i].SortIndicator = SortIndicator.Descending;
                            break;
                    }
                    ++i;
                }
            }


            grid.Location = new Point(toolStrip1.Location.X, toolStrip1.Location.Y + 1);
            if (_parentControl.DialogType != SelectionControlType.SelectionControl)
                Initialize();
        }

        private void viewGrid_BeforeRowFilterDropDown(object sender, BeforeRowFilterDropDownEventArgs e)
        {
            // The loop runs from the end, so removing an item does not shift the indexes still to
            // be checked.
            for (int i = e.ValueList.ValueListItems.Count - 1; i >= 0; i--)
            {
                if (e.ValueList.ValueListItems[i].DataValue.Equals("(Custom)"))
                {
                    e.ValueList.ValueListItems.RemoveAt(i);
                }
            }
        }

        private void viewGrid_BeforeCustomRowFilterDialog(object sender, BeforeCustomRowFilterDialogEventArgs e)
        {
            // Cancelling here keeps the custom filter dialog from opening, leaving only the
            // predefined filter choices.
            e.Cancel = true;
        }

        private void CancelButton_Click(object sender, System.EventArgs e)
        {
            // SelectedList is left as it was. Only the result marks the cancel.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Appends one grid row per table row, copying only cells whose column names exist in the
        /// grid band. Each row is tagged with a ListViewItem that carries the ObjectKey built from
        /// the data row. A null table adds nothing.
        /// </summary>
        private void AddTableToGrid(DataTable table)
        {
            if (table != null)
            {
                // Check to see if the table contains a name field.
                bool shouldAddName = table.Columns.Contains("Name");
                bool shouldExcludeColumn = false;
                //Partition 0 was the Default  and continues to be so. 
                //Partition Id > 0  is any other type of partition. 
                bool isDefaultPartition = false ;

                // The PartitionKey rule below applies only on the master application server of an
                // authorized multi-server setup, and only for ApplicationLayout objects.
                if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized &&
                    ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer &&
                    _parentControl.ObjectType == typeof(ApplicationLayout))
                {
                    isDefaultPartition = true;
                }

                object[] values = new object[table.Columns.Count];
                for (int i = 0; i < table.Rows.Count; ++i)
                {
                    DataRow row = table.Rows[i];
                    UltraDataRow dataRow = gridDataSource.Rows.Add();
                    for (int j = 0; j < table.Columns.Count; ++j)
                    {
                        // The flag is reset for every column, so an exclusion affects only the
                        // PartitionKey cell of the current row.
                        shouldExcludeColumn = false;
                        string colName = table.Columns[j].ColumnName;

                        //
                        //source partition key: 0 = central does not eq  dest partition key
                        //it is only when we know that the user is working on the central that we go ahead with this check. 
                        //skip the row in case we are working at the central and the source parition key is not zero for the SASII application layout, as SASII would not
                        //know about this app layout due to Partition Filtering.
                        //
                        if (colName == "PartitionKey" && isDefaultPartition == true && gridDataSource.Rows.Band.Columns.Exists(colName))
                        {

                            //
                            //object id >=5000  = local (like, Portable Reader) 
                            try
                            {
                                // For such rows an ObjectID below 5000 leaves the PartitionKey
                                // cell empty, while the row is still added with its other cells. A
                                // missing or non-int ObjectID throws inside the try; the exception
                                // is swallowed and the cell is copied as usual.
                                int value = (int)row["ObjectID"];
                                if (value < 5000)
                                {
                                    shouldExcludeColumn = true;
                                }
                            }
                            catch { };
                        }

                        // Check we want to copy this column to the grid and continue if not
                        if (gridDataSource.Rows.Band.Columns.Exists(colName) && !shouldExcludeColumn)
                        {
                            // Cells are matched by name, so only server columns whose names equal
                            // a grid column key are copied.
                            dataRow.SetCellValue(colName, row[j]);
                        }
                    }

                    ListViewItem item = new ListViewItem();
                    ObjectKey key = DataServiceCollection.BuildObjectKey(row, true);

                    // Extract or use the custom name from the table
                    if (!shouldAddName)
                    {
                        // Without a Name column, the display text needs one server lookup per row:
                        // the object is fetched by key, its ToString becomes the item text, and it
                        // is disposed. If no object comes back, the text stays empty.
                        IDataServiceObject dso = ClientServerConnection.Instance.FindObject(key) as IDataServiceObject;
                        if (dso != null)
                        {
                            item.Text = dso.ToString();
                            dso.Dispose();
                        }
                    }
                    else
                    {
                        // With a Name column the text comes straight from the row, and a DBNull
                        // name gives an empty string.
                        item.Text = row["Name"].ToString();
                    }

                    item.Tag = key;
                    // Associate the dataRow.Tag with the DataRow (this is currently the only way to get back to the "ObjectKey").
                    dataRow.Tag = item;
                }
            }
        }

        private void _initTimer_Tick(object sender, EventArgs e)
        {
            // Runs Initialize only while no collection has loaded and the band has no columns. The
            // timer is stopped first because Initialize calls Application.DoEvents, which could
            // otherwise dispatch another tick into the running Initialize.
            if (_objectCollection == null && _groupCollection == null && grid.DisplayLayout.Bands[0].Columns.Count == 0)
            {
                _initTimer.Stop();
                _initTimer.Enabled = false;
                Initialize();
            }
        }

        private void SelectionControlForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stopping the timer keeps a pending tick from running Initialize on a form that is
            // closing.
            if (_initTimer != null)
                _initTimer.Stop();

            // if the DialogResult is None (Cancel was not excplicity chosen) then set it to cancel.
            if (DialogResult == DialogResult.None)
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        private void grid_MouseClick(object sender, MouseEventArgs e)
        {
            // Any click clears the skip flag, so a click selection commits in single-select.
            _skipSelect = false;

            UIElement element = grid.DisplayLayout.UIElement.ElementFromPoint(e.Location);
            if (element != null)
            {
                UltraGridRow row = element.SelectableItem as UltraGridRow;
                // A right click on a data row in the SelectionControl dialog type opens the
                // context menu of the client component for the row's object class.
                if (row != null && e.Button == MouseButtons.Right)
                {
                    if (_parentControl.DialogType == SelectionControlType.SelectionControl)
                    {
                        if (_parentControl.MultiSelect)
                        {
                            // In multi-select an empty selection first receives the clicked row,
                            // while an existing selection is used as it is, even if the clicked
                            // row is not in it. The component comes from the first selected row's
                            // key. Every selected key is added to its DataObjectKeys, skipping any
                            // whose lookup throws DataServiceException, before the menu opens at
                            // the click point.
                            if (grid.Selected.Rows.Count == 0)
                            {
                                grid.Selected.Rows.Add(row);
                            }
                            ObjectKey key =
                                (gridDataSource.Rows[grid.Selected.Rows[0].ListIndex].Tag as ListViewItem).Tag as ObjectKey;
                            if (key != null)
                            {
                                IClientComponent component = ClientComponentsManager.GetComponent(key.ClassType);
                                if (component != null)
                                {
                                    for (int i = 0; i < grid.Selected.Rows.Count; ++i)
                                    {
                                        try
                                        {
                                            ObjectKey selectedKey =
                                                (gridDataSource.Rows[grid.Selected.Rows[i].ListIndex].Tag as ListViewItem).
                                                    Tag as ObjectKey;
                                            component.DataObjectKeys.Add(selectedKey);
                                        }
                                        catch (DataServiceException)
                                        {
                                        }
                                    }
                                    component.ComponentMenu.Show(grid, e.Location);
                                }
                            }
                        }
                        else if (row.ListIndex >= 0)
                        {
                            // In single-select only the clicked row is used, and only when it maps
                            // to a data-source row.
                            ObjectKey key = (gridDataSource.Rows[row.ListIndex].Tag as ListViewItem).Tag as ObjectKey;
                            if (key != null)
                            {
                                IClientComponent component = ClientComponentsManager.GetComponent(key.ClassType);
                                if (component != null)
                                {
                                    component.DataObjectKeys.Add(key);
                                    component.ComponentMenu.Show(grid, e.Location);
                                }
                            }
                        }
                    }
                }
            }
        }

        private void _newButton_DropDownOpening(object sender, EventArgs e)
        {
            // The template entries are rebuilt on every opening for the object type and the
            // operator's active partition. A null result leaves the drop-down empty.
            _newButton.DropDown.Items.Clear();
            ToolStripItem[] templateMenu = ComponentsHelper.TemplateMenuItems(_parentControl.ObjectType, Properties.Resources.Template, true, null, null, null, null, ClientComponentsManager.TheCurrentOperator.ActivePartition);
            if (templateMenu != null)
            {
                _newButton.DropDownItems.AddRange(templateMenu);
            }
        }

        private void _newButton_ButtonClick(object sender, EventArgs e)
        {
            IClientComponent component = ClientComponentsManager.GetComponent(_parentControl.ObjectType);
            if (component != null)
            {
                // Runs the component's NewExecutor verb. When the object type has no component,
                // nothing happens.
                component.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor", new EventArgs());
            }
        }

        private void _refreshButton_Click(object sender, EventArgs e)
        {
            // Reloads with the current toggle states and keeps the grid columns as they are.
            FillObjectsInSelectionControl();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The server collections are disposed, and selections and rows are cleared, so the
            // grid releases the loaded data.
            if (disposing)
            {
                if (_groupCollection != null)
                {
                    _groupCollection.Dispose();
                    _groupCollection = null;
                }

                if (_objectCollection != null)
                {
                    _objectCollection.Dispose();
                    _objectCollection = null;
                }

                // clear out the grid so that the IdleDisposableCollectionBase<DataRow> is GC'ed
                if (this.grid.Selected.Rows.Count > 0)
                {
                    this.grid.Selected.Rows.Clear();
                }

                if (this.grid.Selected.Cells.Count > 0)
                {
                    this.grid.Selected.Cells.Clear();
                }

                this.gridDataSource.Rows.Clear();
            }

            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            // The handlers hooked in the constructor are removed on every Dispose call, including
            // when disposing is false.
            this.Load -= new EventHandler(SelectionControlForm_Load);
            this.FormClosing -= new FormClosingEventHandler(SelectionControlForm_FormClosing);

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectionControlForm));
            this.grid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gridDataSource = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this._newButton = new System.Windows.Forms.ToolStripSplitButton();
            this._refreshButton = new System.Windows.Forms.ToolStripButton();
            this.GroupByButton = new System.Windows.Forms.ToolStripButton();
            this.FilterByButton = new System.Windows.Forms.ToolStripButton();
            this.GroupsButton = new System.Windows.Forms.ToolStripButton();
            this.ObjectsButton = new System.Windows.Forms.ToolStripButton();
            this.OKButton = new System.Windows.Forms.ToolStripButton();
            this.myCancelButton = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDataSource)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            //
            // grid
            //
            this.grid.Cursor = System.Windows.Forms.Cursors.Default;
            this.grid.DataSource = this.gridDataSource;
            this.grid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grid.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grid.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.grid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.grid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            appearance1.BackColor = System.Drawing.Color.LightYellow;
            appearance1.ForeColor = System.Drawing.Color.Black;
            this.grid.DisplayLayout.Override.RowAlternateAppearance = appearance1;
            this.grid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.grid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFixed;
            this.grid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.grid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.grid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            resources.ApplyResources(this.grid, "grid");
            this.grid.Name = "grid";
            this.grid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grid_MouseClick);
            this.grid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_InitializeLayout);
            this.grid.SizeChanged += new System.EventHandler(this.grid_SizeChanged);
            //
            // toolStrip1
            //
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._newButton,
            this._refreshButton,
            this.GroupByButton,
            this.FilterByButton,
            this.GroupsButton,
            this.ObjectsButton,
            this.OKButton,
            this.myCancelButton});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            //
            // _newButton
            //
            resources.ApplyResources(this._newButton, "_newButton");
            this._newButton.Name = "_newButton";
            this._newButton.ButtonClick += new System.EventHandler(this._newButton_ButtonClick);
            this._newButton.DropDownOpening += new System.EventHandler(this._newButton_DropDownOpening);
            //
            // _refreshButton
            //
            this._refreshButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._refreshButton.Image = global::LanneDex.CrossFire.Client.ClientComponentsFramework.Properties.Resources.refresh16;
            resources.ApplyResources(this._refreshButton, "_refreshButton");
            this._refreshButton.Name = "_refreshButton";
            this._refreshButton.Click += new System.EventHandler(this._refreshButton_Click);
            //
            // GroupByButton
            //
            this.GroupByButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.GroupByButton.Image = global::LanneDex.CrossFire.Client.ClientComponentsFramework.Properties.Resources.groupby16;
            resources.ApplyResources(this.GroupByButton, "GroupByButton");
            this.GroupByButton.Name = "GroupByButton";
            this.GroupByButton.Click += new System.EventHandler(this.GroupByButton_Click_1);
            //
            // FilterByButton
            //
            this.FilterByButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.FilterByButton.Image = global::LanneDex.CrossFire.Client.ClientComponentsFramework.Properties.Resources.filter16;
            resources.ApplyResources(this.FilterByButton, "FilterByButton");
            this.FilterByButton.Name = "FilterByButton";
            this.FilterByButton.Click += new System.EventHandler(this.FilterByButton_Click);
            //
            // GroupsButton
            //
            this.GroupsButton.CheckOnClick = true;
            this.GroupsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.GroupsButton.Image = global::LanneDex.CrossFire.Client.ClientComponentsFramework.Properties.Resources.groups16;
            resources.ApplyResources(this.GroupsButton, "GroupsButton");
            this.GroupsButton.Name = "GroupsButton";
            this.GroupsButton.Click += new System.EventHandler(this.GroupsButton_Click);
            //
            // ObjectsButton
            //
            this.ObjectsButton.CheckOnClick = true;
            this.ObjectsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ObjectsButton.Image = global::LanneDex.CrossFire.Client.ClientComponentsFramework.Properties.Resources.ObjectSingle16;
            resources.ApplyResources(this.ObjectsButton, "ObjectsButton");
            this.ObjectsButton.Name = "ObjectsButton";
            this.ObjectsButton.Click += new System.EventHandler(this.ObjectsButton_Click);
            //
            // OKButton
            //
            this.OKButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.OKButton, "OKButton");
            this.OKButton.Name = "OKButton";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            //
            // myCancelButton
            //
            this.myCancelButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.myCancelButton, "myCancelButton");
            this.myCancelButton.Name = "myCancelButton";
            this.myCancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            //
            // SelectionControlForm
            //
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.grid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectionControlForm";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDataSource)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
    }
}
