/*
 * Edits a dynamic view object: the user picks an object type and an optional qualifier query, and
 * a grid in which each row describes one displayed column with its property, justification,
 * colour, header font, sort order and several flags. Setting DataObject hands the object to the
 * binding source and calls InitializeEditor, which checks each stored column against a default
 * data descriptor for the type and turns the valid ones into grid rows. While the user edits, the
 * cell change handler flags duplicate properties and works out whether a row may be editable, and
 * the RowsAdded handler fills defaults into new rows. Saving validates the type, any required
 * query and the property cells, then serializes the rows back into XmlEncodedColumns, setting the
 * cancel flag on any failure. The Add, Remove, Up and Down toolbar buttons change the rows and
 * their order, and EnableGridButtons keeps the buttons' enabled states in step with the row count
 * and selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using System.Linq;
using System.Reflection;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponents.Properties;

namespace LanneDex.CrossFire.Client.ClientComponents.DynamicViews
{
    using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Misc;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Shared;

    /// <summary>
    /// This is the Control that gets displayed when editing dynamic views on the client.
    /// </summary>
    public class DynamicViewsEditControl : System.Windows.Forms.UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        /// <summary>
        /// Positions of the grid columns, copied once in the constructor, so the handlers can
        /// compare e.ColumnIndex and index row.Cells by number instead of going back to the column
        /// objects each time.
        /// </summary>
        private int _propertyColumnIndex;
        private int _editableColumnIndex;
        private int _justificationColumnIndex;
        private int _viewForeColorColumnIndex;
        private int _headerFontColumnIndex;
        private int _sortColumnIndex;
        private int _hiddenColumnIndex;
        private int _liveDataColumnIndex;
        private int _resizableColumnIndex;
        private int _translatableColumnIndex;
        private int _groupColumnIndex;
        private int _XMLColumnColumnIndex;

        /// <summary>
        /// The object being edited. InitializeEditor casts it to DynamicView, and
        /// ViewType_AcceptHandler and Saving write back through its Property indexer by property
        /// name.
        /// </summary>
        private IDataServiceObject dataObject;

        #region constructor & IDisposable implementation
        /// <summary>
        /// The column indexes can only be read after InitializeComponent has created the columns
        /// and added them to the grid, so the order inside this constructor matters.
        /// </summary>
        public DynamicViewsEditControl()
        {
            InitializeComponent();
            
            // The accept handler resets the grid and the qualifier when a new type is chosen. The
            // pressed handler runs before the type dialog opens and can stop it from opening by
            // returning false.
            ViewType.AcceptHandler += new EventHandler(ViewType_AcceptHandler);
            ViewType.SelectionPressedHandler += new SelectionControl.SelectionControlPressed(ViewType_SelectionPressedHandler);
            // The qualifier's pressed handler only clears that control's error and always lets its
            // dialog open.
            qualifierSelectionControl.SelectionPressedHandler += new SelectionControl.SelectionControlPressed(qualifierSelectionControl_SelectionPressedHandler);
            // Because a DataError handler is attached, the grid does not show its own default
            // error dialog when a cell value cannot be converted.
            dataGridView1.DataError += new DataGridViewDataErrorEventHandler(dataGridView1_DataError);

            // Index is the column's position in the grid's Columns collection, which follows the
            // designer's AddRange order. Example: Property is 0, Hidden 1, Justification 2 and
            // XMLColumn 11.
            _propertyColumnIndex = Property.Index;
            _editableColumnIndex = Editable.Index;
            _justificationColumnIndex = Justification.Index;
            _viewForeColorColumnIndex = ViewForeColor.Index;
            _headerFontColumnIndex = HeaderFont.Index;
            _sortColumnIndex = Sort.Index;
            _hiddenColumnIndex = Hidden.Index;
            _liveDataColumnIndex = LiveData.Index;
            _resizableColumnIndex = Resizable.Index;
            _translatableColumnIndex = Translatable.Index;
            _groupColumnIndex = Group.Index;
            _XMLColumnColumnIndex = XMLColumn.Index;
        }


        #endregion

        /// <summary>
        /// Handle the error when a value entered into the grid is wrong type (i.e not a number in a number field) 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// Gets the help file namespace
        /// </summary>
        public string HelpNameSpace
        {
            // The namespace is worked out again on every read from the relative path of the main
            // help file.
            get
            {
                return Utility.GetHelpNameSpace("help\\MainHelp.chm");
            }
        }

        /// <summary>
        /// Gets the help file keyword - this is used to determine which index entry of the help file
        /// </summary>
        public string HelpKeyWord
        {
            get
            {
                // Uses the compiled help form "file.chm::/page.htm", which names a topic page
                // inside a help file.
                return "DataViews.chm::/Dynamic_View.htm";
            }
        }

        /// <summary>
        /// The hosting form reads and sets the edited object through this property, and setting it
        /// rebuilds the whole editor.
        /// </summary>
        public IDataServiceObject DataObject
        {
            get
            {
                return dataObject;
            }
            set
            {
                // The field is set first because InitializeEditor reads dataObject and not the
                // value parameter.
                dataObject = value;
                // Binding the source before the grid is rebuilt means the bound check boxes, the
                // type selector and the qualifier already show the new object's values while
                // InitializeEditor runs.
                DynamicViewBindingSource.DataSource = value;
                InitializeEditor();
            }
        }

        /// <summary>
        /// The state argument affects only the Add button. Remove depends on whether any rows
        /// exist, and Up and Down depend on where the single selected row sits.
        /// </summary>
        private void EnableGridButtons(bool state)
        {
            AddButton.Enabled = state;

            // Remove is enabled whenever rows exist, even if nothing is selected. In that case
            // RemoveButton_Click loops over an empty selection and removes nothing.
            RemoveButton.Enabled = dataGridView1.RowCount > 0;

            // up and down buttons are onlyAllowed if a single row is selected
            if (dataGridView1.RowCount <= 1 || dataGridView1.SelectedRows.Count == 0 || dataGridView1.SelectedRows.Count > 1)
            {
                DownButton.Enabled = false;
                UpButton.Enabled = false;
            }
            else
            {
                bool isFirst = false;
                bool isLast = false;

                // This branch is reached only with exactly one selected row, so the loop runs once
                // and sets at most one flag.
                foreach (DataGridViewRow row in dataGridView1.SelectedRows)
                {
                    if (row.Index == 0)
                    {
                        isFirst = true;
                    }
                    else if (row.Index == dataGridView1.RowCount - 1)
                    {
                        isLast = true;
                    }
                }

                // With one selected row, both flags false means a middle row (both directions
                // allowed); both true cannot occur since the branch requires more than one row.
                // Example: 3 rows, row 0 selected gives isFirst=true, so Up is disabled and Down
                // enabled.
                if (!(isLast ^ isFirst))
                {
                    UpButton.Enabled = true;
                    DownButton.Enabled = true;
                }
                else
                {
                    // Example: with 3 rows and row 2 selected, isLast is true and isFirst false,
                    // so Up is enabled and Down disabled.
                    UpButton.Enabled = isLast;
                    DownButton.Enabled = isFirst;
                }
            }
        }

        /// <summary>
        /// Rebuilds the editor from dataObject. The object must be a DynamicView with a non-null
        /// ViewObjectType, because the cast result and that string are used without a null check.
        /// </summary>
        private void InitializeEditor()
        {

            DynamicView theObject = dataObject as DynamicView;

            // The qualifier selector only offers objects of type Query. The where clause set below
            // narrows them further to queries that target the view's type.
            qualifierSelectionControl.ObjectType = typeof(Query);

            // All buttons start disabled, apart from Remove when rows are left over. They are
            // turned back on below once a type is known or columns have been loaded.
            EnableGridButtons(false);

            // These handlers are attached each time the data object is set, so setting it more
            // than once attaches them again.
            dataGridView1.CellValueChanged += new DataGridViewCellEventHandler(dataGridView1_CellValueChanged);

            dataGridView1.RowsAdded += new DataGridViewRowsAddedEventHandler(dataGridView1_RowsAdded);
            
            // Clears any rows left over from an object that was set earlier, so the rows built
            // below are the only ones in the grid.
            dataGridView1.Rows.Clear();

            // An empty object type means a new view: the grid stays disabled until a type is
            // chosen, and Saving refuses to save while the grid is disabled.
            if (theObject.ViewObjectType.Length != 0)
            {
                // TypeManager resolves the stored type name string to a Type. This Type then
                // drives the property list, the translations and the data descriptor below.
                Type type = TypeManager.Instance[theObject.ViewObjectType];

                // The Property column's ObjectType is read throughout this file for TypeDescriptor
                // lookups and translations, so it must be set before any rows are built.
                Property.ObjectType = type;

                // The value is assigned twice; the second assignment, an item tagged with an
                // ObjectKey of the type, is the one that remains.
                ViewType.Value = type;
                ViewType.Value = (new ListViewItem() { Tag = new ObjectKey(type, 0) });

                if (theObject.ViewObjectType.Length != 0)
                {
                    qualifierSelectionControl.Enabled = true;
                    // The "?" placeholder is filled from the arguments passed by
                    // SetCollectionArgs, here the view's type name, so only queries whose
                    // QueryTargetType matches that type are listed.
                    qualifierSelectionControl.WhereClause = "QueryTargetType = ?";
                    qualifierSelectionControl.SetCollectionArgs(new object[] { dataObject.Property["ViewObjectType"] });

                    EnableGridButtons(true);
                }
            }
            else
            {
                // For a new view the type selector is blanked. The grid stays disabled until
                // ViewType_AcceptHandler enables it.
                ViewType.Text = "";
                dataGridView1.Enabled = false;
            }

            // Stored columns are read only when XmlEncodedColumns holds text, so a new view or a
            // view with no columns leaves the grid empty.
            if (!String.IsNullOrEmpty(theObject.XmlEncodedColumns))
            {
                int colCount = 0;

                // A null list means the stored XML could not be turned into columns. The editor
                // reports this and stops, leaving an empty grid.
                List<SelectionColumn> cols = theObject.GetSerializedColumnsXml();

                if (cols == null)
                {
                    MessageBox.Show(Resources.DV_DVIsBad);
                    return;
                }

                // The count is taken once, and both passes below walk the same list in the same
                // order.
                colCount = cols.Count;

                // check if any user defined fields have been removed or their access has been changed....
                DataQueryService dataQuerySvc = new DataQueryService();
                // The default descriptor stands for the columns the type has now. Each stored
                // column's Tag is looked up in its main table to see whether the column still
                // exists under the same name.
                DataDescriptor dd = dataQuerySvc.CreateDefaultDescriptor(Property.ObjectType);

                // build list of invalid columns...
                string invalidColumns = "";
                int numOfInvalidCols = 0;

                // First pass only reports: it collects the translated names of stored columns that
                // the data descriptor no longer knows, or that resolve to a column with a
                // different name, into one comma separated list for a single warning.
                for (int i = 0; i < colCount; i++)
                {
                    SelectionColumn sc = cols[i];
                    // The stored Tag is used as the column name, so a renamed or removed data
                    // column gives null or a column with a different name.
                    ExtendedDataColumn edc = dd.GetColumn(dd.MainTable, sc.Tag);
                    if (edc != null)
                    {
                        if (edc.IsNoAccess)
                        {
                            Type tableType = TypeManager.Instance[dd.MainTable];

                            MessageBox.Show(Resources.NoAccessUDFFields,
                                Resources.Warning,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);

                            // A stored column the user has no access to aborts loading the whole
                            // editor with an exception after the message box, rather than silently
                            // dropping the column.
                            throw new ArgumentException(Resources.NoAccessUDFFields);
                        }
                    }
                    //if column is invalid , it may not appear in the Column collection of DD and will be null.
                    // also it may be valid but the column has been moved in the database so whilst it exists we need to make 
                    // sure we really have the right one.
                    if ((edc == null) ||
                       (edc.Column.ColumnName != sc.Tag))
                    {
                        Type tableType = TypeManager.Instance[dd.MainTable];
                        // The resource base name is built from the table type's namespace plus
                        // ".Properties.Resources" inside that type's assembly. Example: a type in
                        // namespace A.B reads resources from "A.B.Properties.Resources".
                        ResourceManager resourceManager = new ResourceManager(tableType.Namespace + ".Properties.Resources", tableType.Assembly);
                        string translatedColumnName = CoreUtilities.GetTranslatedStringFromResourceId(resourceManager, sc.Tag);
                        // The post-increment means the first invalid column sees zero and starts
                        // the list, and each later one is appended after a comma and two spaces.
                        // Example: names X then Y give "X,  Y".
                        if (numOfInvalidCols++ == 0)
                        {
                            invalidColumns = translatedColumnName;
                        }
                        else
                        {
                            invalidColumns = string.Format("{0},  {1}", invalidColumns, translatedColumnName);
                        }
                    }
                }

                if (numOfInvalidCols > 0)
                {
                    Type tableType = TypeManager.Instance[dd.MainTable];
                    // A single warning names the table type and lists every dropped column,
                    // instead of showing one message per column.
                    string message = string.Format(Resources.InvalidFieldsInView, tableType.Name, invalidColumns);

                    MessageBox.Show(
                     message,
                     Resources.Warning,
                     MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                }


                // Second pass builds grid rows only for columns that passed the same name check as
                // above, so invalid columns reported earlier are dropped from the grid and will be
                // missing when the view is next saved.
                for (int i = 0; i < colCount; i++)
                {
                    SelectionColumn sc = cols[i];

                    ExtendedDataColumn edc = dd.GetColumn(dd.MainTable, sc.Tag);
                    if ((edc != null) &&
                       (edc.Column.ColumnName == sc.Tag))
                    {
                        // Adding the row raises RowsAdded, which fills default values and combo
                        // items; the values from the stored column are then written over those
                        // defaults, so this order must be kept.
                        int newIndex = dataGridView1.Rows.Add(new DataGridViewRow());
                        // The row is fetched by the index Rows.Add returned, because the row
                        // passed to Add is not necessarily the instance the grid keeps.
                        DataGridViewRow row = dataGridView1.Rows[newIndex];

                        (row.Cells[_propertyColumnIndex] as  DataGridViewSelectionCell).DialogType = SelectionControlType.ValidPropertyList;

                        // populate Property
                        ListViewItem item = new ListViewItem();
                        // The Tag holds the raw property name, which the duplicate checks compare
                        // and Saving writes as the column Tag. The Text holds the translated
                        // title, which Saving writes as ColumnTitle.
                        item.Tag = sc.Tag;
                        // The translation comes from the view's object type, not from the table
                        // type used for the warning above, so the two can differ.
                        item.Text = CoreUtilities.GetTranslatedStringFromResourceId(Property.ObjectType, sc.Tag);
                        // An empty translation means the property has no resource string; the row
                        // is kept but flagged so the user sees it.
                        if (item.Text.Length == 0)
                        {
                            // This error text, like the user selectable error set further down, is
                            // cleared by PurgeEmptyGridRows at the start of Saving. It marks the
                            // row for the user but does not block a save.
                            row.ErrorText = Resources.DVInvalidProperty;
                        }

                        (row.Cells[_propertyColumnIndex] as DataGridViewSelectionCell).Value = item;
                        (row.Cells[_propertyColumnIndex] as DataGridViewSelectionCell).Tag = sc.Tag;

                        (row.Cells[_propertyColumnIndex] as DataGridViewSelectionCell).ObjectType = TypeManager.Instance[theObject.ViewObjectType];

                        // populate Justification
                        if (sc.Justification == SelectionColumnJustification.Centered)
                        {
                            (row.Cells[_justificationColumnIndex] as DataGridViewComboBoxCell).Value = Resources.Centered;
                        }
                        else
                            if (sc.Justification == SelectionColumnJustification.Right)
                        {
                            (row.Cells[_justificationColumnIndex] as DataGridViewComboBoxCell).Value = Resources.Right;
                        }
                        else
                        {
                            (row.Cells[_justificationColumnIndex] as DataGridViewComboBoxCell).Value = Resources.Left;
                        }


                        // populate forecolour
                        (row.Cells[_viewForeColorColumnIndex] as DataGridViewSelectionCell).Value = sc.ForeGroundCOlor;

                        // populate header font;
                        (row.Cells[_headerFontColumnIndex] as DataGridViewSelectionCell).Value = sc.HeaderFont;

                        // populate SORT order
                        switch (sc.SortOrder)
                        {
                            // Only these three sort values are mapped. Any other value leaves
                            // whatever the Sort cell already held.
                            case SelectionColumnSortOrder.Ascending:
                                {
                                    (row.Cells[_sortColumnIndex] as DataGridViewComboBoxCell).Value = Resources.Ascending;
                                    break;
                                }
                            case SelectionColumnSortOrder.Descending:
                                {
                                    (row.Cells[_sortColumnIndex] as DataGridViewComboBoxCell).Value = Resources.Descending;
                                    break;
                                }
                            case SelectionColumnSortOrder.None:
                                {
                                    (row.Cells[_sortColumnIndex] as DataGridViewComboBoxCell).Value = Resources.None;
                                    break;
                                }

                        } 

                        // populate hidden
                        SetCheckbox(newIndex, _hiddenColumnIndex, sc.Hidden);
                        // populate live data
                        SetCheckbox(newIndex, _liveDataColumnIndex, sc.LiveValue);
                        // populate Resizable
                        SetCheckbox(newIndex, _resizableColumnIndex, sc.Resizable);
                        // populate editable
                        SetCheckbox(newIndex, _editableColumnIndex, sc.Editable);
                        // populate translatable
                        SetCheckbox(newIndex, _translatableColumnIndex, sc.Translatable);
                        // populate group
                        SetCheckbox(newIndex, _groupColumnIndex, sc.GroupColumnInitialState);
                        // populate XMLColumn
                        SetCheckbox(newIndex, _XMLColumnColumnIndex, sc.XMLColumn);


                        // The Editable cell is locked when the data column is read only, so a
                        // loaded view cannot be made editable on a read only column.
                        if ((theObject.ViewObjectType != null) &&
                            (theObject.ViewObjectType.Length > 0) &&
                            (edc != null))
                        {
                            row.Cells[_editableColumnIndex].ReadOnly = edc.IsReadOnly;
                        }

                        // should we have an error
                        PropertyDescriptor pd = TypeDescriptor.GetProperties(Property.ObjectType)[sc.Tag];

                        // A property that is not user selectable, or that has no
                        // UserSelectableAttribute at all, is flagged but still loaded. Properties
                        // that TypeDescriptor cannot find are not flagged here.
                        if (null != pd)
                        {
                            UserSelectableAttribute userSelectable = TypeDescriptor.GetProperties(Property.ObjectType)[sc.Tag].Attributes[typeof(UserSelectableAttribute)] as UserSelectableAttribute;

                            if (userSelectable == null || userSelectable.UserSelectableParam == UserSelectableParams.False)
                            {
                                row.ErrorText = Resources.DVInvalidProperty;
                            }
                        }
                    }
                }

                // Recomputes the toolbar from the loaded rows and the current selection, so Remove
                // and Up or Down match what is now in the grid.
                if (dataGridView1.RowCount >= 0)
                {
                    EnableGridButtons(true);
                }
                else
                {
                    EnableGridButtons(false);
                }
            }
        }

        /// <summary>
        /// Sets a check box cell of the grid
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="cellIndex"></param>
        /// <param name="state"></param>
        private void SetCheckbox(int rowIndex, int cellIndex, bool state)
        {
            // The cell is set to the column's own TrueValue or FalseValue, which the designer sets
            // to the strings "true" and "false". Saving compares the cell value against the same
            // TrueValue to read the flag back.
            DataGridViewRow row = dataGridView1.Rows[rowIndex];

            DataGridViewCheckBoxCell cell = row.Cells[cellIndex] as DataGridViewCheckBoxCell;

            if (state)
            {
                cell.Value = cell.TrueValue;
            }
            else
            {
                cell.Value = cell.FalseValue;
            }
        }
        /// <summary>
        /// Reacts only to changes in the property and colour columns. Edits in any other column
        /// pass through without checks.
        /// </summary>
        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == _propertyColumnIndex)
            {
                // The row is looked up again from the event's index because the handler may set
                // its error text or change its cells.
                DataGridViewRow row = dataGridView1.Rows[e.RowIndex];
                DataGridViewSelectionCell selectCell = row.Cells[_propertyColumnIndex] as DataGridViewSelectionCell;

                // The error is cleared first so a row that no longer duplicates another loses its
                // old message.
                row.ErrorText = "";

                // Only an item whose Tag is a non-empty string counts as a chosen property. Any
                // other value leaves the row with its error cleared and nothing else changed.
                if ((selectCell.Value != null) &&
                    ((selectCell.Value as ListViewItem).Tag is string) &&
                    ((selectCell.Value as ListViewItem).Tag as string).Length > 0)
                {

                    string winnerPropert = (selectCell.Value as ListViewItem).Tag as string;

                    // Null when the name is not a property of the selected type. The justification
                    // list is then left unchanged.
                    PropertyDescriptor pdc = TypeDescriptor.GetProperties(Property.ObjectType)[winnerPropert];

                    //combos are different for bool and non bool types..
                    if (pdc != null)
                    {
                        // Boolean and byte array properties get an empty justification list, so no
                        // alignment can be chosen for them.
                        if (((pdc.PropertyType == typeof(Boolean)) || (pdc.PropertyType == typeof(byte[]))))
                        {
                            (row.Cells[_justificationColumnIndex] as DataGridViewComboBoxCell).Items.Clear();
                        }
                    }

                    // On a duplicate the handler returns early, so the Editable flag below is not
                    // recalculated for that row.
                    foreach (DataGridViewRow rowToCheck in dataGridView1.Rows)
                    {
                        // The edited row is compared with every other row. On the first match only
                        // the edited row gets the duplicate error, and the earlier row it matches
                        // stays unmarked.
                        if (row.Index != rowToCheck.Index)
                        {
                            if (((rowToCheck.Cells[_propertyColumnIndex] as DataGridViewSelectionCell).Value != null) &&
                                ((rowToCheck.Cells[_propertyColumnIndex] as DataGridViewSelectionCell).Value as ListViewItem).Tag != null)
                            {
                                if (((rowToCheck.Cells[_propertyColumnIndex] as DataGridViewSelectionCell).Value as ListViewItem).Tag as string == winnerPropert)
                                {
                                    row.ErrorText = Resources.DVDuplicateProperty;
                                    return;
                                }
                            }
                        }
                    }

                    // These checks guard the TypeDescriptor lookups below against a missing type
                    // or an empty property name.
                    if ((Property.ObjectType != null) &&
                        (winnerPropert != null) &&
                        (winnerPropert.Length > 0))
                    {
                        // Editable starts read only and unchecked, becomes editable only if the
                        // property carries a UserInterfaceProperty attribute, and a Fixed user
                        // selectable setting forces it back to read only; this order decides which
                        // rule wins.
                        row.Cells[_editableColumnIndex].ReadOnly = true;

                        (row.Cells[_editableColumnIndex] as DataGridViewCheckBoxCell).Value = false;
                        // The same lookup as pdc above. A null result leaves Editable read only
                        // and unchecked.
                        PropertyDescriptor propertyDescriptor = TypeDescriptor.GetProperties(Property.ObjectType)[winnerPropert];

                        // does the property have an editor attribute
                        if (null != propertyDescriptor)
                        {
                            // Any UserInterfaceProperty attribute unlocks the Editable cell. Its
                            // settings are not inspected.
                            UserInterfaceProperty userInterface = TypeDescriptor.GetProperties(Property.ObjectType)[winnerPropert].Attributes[typeof(UserInterfaceProperty)] as UserInterfaceProperty;
                            if (null != userInterface)
                            {
                                row.Cells[_editableColumnIndex].ReadOnly = false;
                            }
                            // does the property have a user selectable attribute
                            UserSelectableAttribute userSelectable = TypeDescriptor.GetProperties(Property.ObjectType)[winnerPropert].Attributes[typeof(UserSelectableAttribute)] as UserSelectableAttribute;

                            // A Fixed user selectable setting is checked last so that it overrides
                            // the unlock above. A False setting does not affect editability here.
                            if (userSelectable != null && userSelectable.UserSelectableParam == UserSelectableParams.Fixed)
                            {
                                row.Cells[_editableColumnIndex].ReadOnly = true;
                            }
                        }
                    }
                }
            }
            else if (e.ColumnIndex == _viewForeColorColumnIndex)
            {
                // A colour cell that has been cleared marks the row and stops there, so earlier
                // errors elsewhere stay visible.
                DataGridViewRow row = dataGridView1.Rows[e.RowIndex];
                DataGridViewSelectionCell selectCell = row.Cells[_viewForeColorColumnIndex] as DataGridViewSelectionCell;
                row.ErrorText = "";
                if (selectCell.Value == null)
                {
                    row.ErrorText = Resources.DVInvalidProperty;
                    return;
                }
                // Clearing the error provider removes its errors from every control on this form,
                // such as the type and qualifier selectors, not just from the grid.
                DynamicViewErrorProvider.Clear();
            }
        }

        // performs initialization of row - must be after rows are added to the grid
        private void dataGridView1_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Only the row at e.RowIndex is initialized. This is enough for the single-row Add and
            // Insert calls in this file. Rows.Insert in the move methods also raises this event,
            // and the guard below keeps moved rows from being reset to the defaults.
            DataGridViewRow row = dataGridView1.Rows[e.RowIndex];

            // Rows loaded from a stored view already have ValidPropertyList set, so this guard
            // applies the defaults only to rows added by the Add button.
            if ((row.Cells[_propertyColumnIndex] as DataGridViewSelectionCell).DialogType != SelectionControlType.ValidPropertyList)
            {

                (row.Cells[_propertyColumnIndex] as DataGridViewSelectionCell).DialogType = SelectionControlType.ValidPropertyList;

                // populate Justification
                (row.Cells[_justificationColumnIndex] as DataGridViewComboBoxCell).Items.Clear();
                (row.Cells[_justificationColumnIndex] as DataGridViewComboBoxCell).Items.Add(Resources.Left);
                (row.Cells[_justificationColumnIndex] as DataGridViewComboBoxCell).Items.Add(Resources.Centered);
                (row.Cells[_justificationColumnIndex] as DataGridViewComboBoxCell).Items.Add(Resources.Right);
                (row.Cells[_justificationColumnIndex] as DataGridViewComboBoxCell).Value = Resources.Left;

                // populate forecolour
                (row.Cells[_viewForeColorColumnIndex] as DataGridViewSelectionCell).DialogType = SelectionControlType.Colors;
                (row.Cells[_viewForeColorColumnIndex] as DataGridViewSelectionCell).Value = Color.Black;

                // populate header font
                (row.Cells[_headerFontColumnIndex] as DataGridViewSelectionCell).DialogType = SelectionControlType.Font;

                // populate SORT order
                (row.Cells[_sortColumnIndex] as DataGridViewComboBoxCell).Items.Add(Resources.None);
                (row.Cells[_sortColumnIndex] as DataGridViewComboBoxCell).Items.Add(Resources.Ascending);
                (row.Cells[_sortColumnIndex] as DataGridViewComboBoxCell).Items.Add(Resources.Descending);
                (row.Cells[_sortColumnIndex] as DataGridViewComboBoxCell).Value = Resources.None;

                // populate live data
                (row.Cells[_liveDataColumnIndex] as DataGridViewCheckBoxCell).Value = (row.Cells[_liveDataColumnIndex] as DataGridViewCheckBoxCell).TrueValue;

                // populate hidden
                (row.Cells[_hiddenColumnIndex] as DataGridViewCheckBoxCell).Value = (row.Cells[_hiddenColumnIndex] as DataGridViewCheckBoxCell).FalseValue;

                // populate Resizable
                (row.Cells[_resizableColumnIndex] as DataGridViewCheckBoxCell).Value = (row.Cells[_resizableColumnIndex] as DataGridViewCheckBoxCell).FalseValue;

                // populate editable
                (row.Cells[_editableColumnIndex] as DataGridViewCheckBoxCell).Value = (row.Cells[_editableColumnIndex] as DataGridViewCheckBoxCell).FalseValue;

                // populate translatable
                (row.Cells[_translatableColumnIndex] as DataGridViewCheckBoxCell).Value = (row.Cells[_translatableColumnIndex] as DataGridViewCheckBoxCell).FalseValue;

                // populate Group column
                (row.Cells[_groupColumnIndex] as DataGridViewCheckBoxCell).Value = (row.Cells[_groupColumnIndex] as DataGridViewCheckBoxCell).FalseValue;

                // populate XMLColumn
                (row.Cells[_XMLColumnColumnIndex] as DataGridViewCheckBoxCell).Value = (row.Cells[_XMLColumnColumnIndex] as DataGridViewCheckBoxCell).FalseValue;

                // Editable stays locked until the property change handler finds an editable
                // property.
                row.Cells[_editableColumnIndex].ReadOnly = true;
            }
        }

        #region IClientComponentControlBuilder Members

        /// <summary>
        /// Browsable(false) keeps these framework accessors out of the designer's property grid.
        /// The hosting form reaches the control's error, binding, help and tooltip components
        /// through them.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public System.Windows.Forms.ErrorProvider ComponentErrorProvider
        {
            get
            {
                // Saving clears errors through this property and sets new ones directly on
                // DynamicViewErrorProvider. Both refer to the same provider.
                return DynamicViewErrorProvider;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public System.Windows.Forms.BindingSource ComponentBindingSource
        {
            get
            {
                return DynamicViewBindingSource;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public System.Windows.Forms.HelpProvider ComponentHelpProvider
        {
            get
            {
                return DynamicViewHelpProvider;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public System.Windows.Forms.ToolTip ComponentToolTip
        {
            get
            {
                return DynamicViewToolTip;
            }
        }

        /// <summary>
        /// Tells the hosting form how to present this editor: it is resizable, partitioning is
        /// allowed, Save and New is hidden and Create Copy is shown.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                // A new behaviour object is built on every read, so changes to the returned
                // instance are not kept.
                ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
                behavior.Sizable = true;
                behavior.PartitionEnabled = true;
                behavior.ShowSaveAndNew = false;
                behavior.ShowCreateCopy = true;
                return behavior;
            }
        }

        #endregion

        /// <summary>
        /// Overriding without calling the base method means the Invalidated event is not raised for
        /// this control.
        /// </summary>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
        }

        /// <summary>
        /// Runs when a type has been accepted in the type selector. It applies the new type to the
        /// Property column and the data object, then resets everything that belonged to the old
        /// type.
        /// </summary>
        private void ViewType_AcceptHandler(object sender, EventArgs e)
        {
            // The selector's value text is used as the key for the TypeManager lookup, so an empty
            // value leaves the editor unchanged.
            if (ViewType != null &&
                ViewType.Value != null &&
                ViewType.Value.ToString() != "")
            {
                Property.ObjectType = TypeManager.Instance[ViewType.Value.ToString()];
                // Choosing a type writes its full name into the data object and clears all columns
                // and the qualifier query, because the old properties and query belong to the
                // previous type.
                dataObject.Property["ViewObjectType"] = Property.ObjectType.FullName;

                // Rows are cleared again here in case the pressed handler was bypassed. Old
                // properties would not be valid for the new type.
                dataGridView1.Rows.Clear();
                // remove the dataGridView Object Qualifier
                qualifierSelectionControl.Text = string.Empty;
                qualifierSelectionControl.SelectedList.Clear();
                ((DynamicView)DataObject).DataQualifier = 0;

                // This mirrors the setup InitializeEditor does for a stored type: the qualifier is
                // limited to queries for the new type and the buttons are refreshed.
                if ((dataObject.Property["ViewObjectType"] as string).Length > 0)
                {
                    // The grid is enabled only here after InitializeEditor disables it for a new
                    // view. Saving uses Enabled as the test for whether a type has been chosen.
                    dataGridView1.Enabled = true;

                    qualifierSelectionControl.Enabled = true;

                    qualifierSelectionControl.WhereClause = "QueryTargetType = ?";
                    qualifierSelectionControl.SetCollectionArgs(new object[] { dataObject.Property["ViewObjectType"] });

                    EnableGridButtons(true);
                }
                else
                {
                    EnableGridButtons(false);
                }
            }
        }

        /// <summary>
        /// Called when selection control is clicked - this function should return false if the control is not 
        /// ok to modify - in this case the change type button should not display the editor dialog
        /// </summary>
        /// <returns></returns>
        private Boolean ViewType_SelectionPressedHandler()
        {
            // Clears any earlier "no type" error from the selector before the dialog opens.
            DynamicViewErrorProvider.SetError(ViewType, string.Empty);

            //Changing the View Object Type means that the properties are no longer valid
            if (dataGridView1.RowCount > 0)
            {
                // Zero means no options. Only the right to left flags below are ever added.
                MessageBoxOptions options = 0;
                // Right to left layouts need both flags so the message text reads and aligns
                // correctly.
                if (Parent.RightToLeft == RightToLeft.Yes)
                {
                    options |= MessageBoxOptions.RtlReading;
                    options |= MessageBoxOptions.RightAlign;
                }

                // Cancelling keeps the current columns; returning false stops the type selection
                // dialog from opening.
                if (MessageBox.Show(Resources.PropertyListInUse, Resources.PropertyListInUseTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, options) != DialogResult.OK)
                {
                    return false;
                }
            }

            // Rows are cleared before the type dialog opens, so they stay cleared even if the user
            // then closes the dialog without accepting a new type.
            dataGridView1.Rows.Clear();

            return true;
        }

        /// <summary>
        /// Only removes an earlier error on the qualifier, such as the required query message from
        /// Saving, and always allows the selection dialog to open.
        /// </summary>
        private Boolean qualifierSelectionControl_SelectionPressedHandler()
        {
            DynamicViewErrorProvider.SetError(qualifierSelectionControl, string.Empty);

            return true;
        }

        #region IClientComponentControlEvents Members

        /// <summary>
        /// Gets called when a new object has been saved.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="args">Arguments for the event.</param>
        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        /// <summary>
        /// Gets called just before the object is saved, to allow for cancelling.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="args">Arguments for the event.</param>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            // ComponentErrorProvider returns DynamicViewErrorProvider, so every error from an
            // earlier save attempt is removed before validation starts.
            ComponentErrorProvider.Clear();

            // A disabled grid means no object type has been chosen yet.
            if (!dataGridView1.Enabled)
            {
                DynamicViewErrorProvider.SetError(ViewType, Resources.DV_NoType);
                args.CancelArgs.Cancel = true;
                return;
            }

            // Collects every known type that implements IValidateQuery, so the view's own type can
            // be checked for membership below.
            Type[] _validateTypes = TypeManager.Instance.FindTypesByInterface(typeof(IValidateQuery));
            // The type is resolved from the selector's value text, which is assumed to hold a type
            // name by the time the grid is enabled.
            Type type = TypeManager.Instance[ViewType.Value.ToString()]; 

            // Types implementing IValidateQuery are created and asked through RequireAttachedQuery
            // whether the view must have a query; a non bool result is ignored.
            if (_validateTypes.Contains(type))
            {
                //create instance
                object o = Activator.CreateInstance(type);
                // The method is looked up by name only and invoked with no arguments on a new
                // instance, so the type needs a public constructor that takes no parameters.
                MethodInfo mi = type.GetMethod("RequireAttachedQuery");

                // The boxed result is converted with "as", so a method that returns something
                // other than bool gives null and the check is skipped.
                bool? value = mi.Invoke(o, new object[] { }) as bool?;
                if (value.HasValue)
                {
                    // An empty qualifier text means no query is attached. The error is placed on
                    // the qualifier selector and includes the view type's display text.
                    if (value == true && qualifierSelectionControl.Text == string.Empty)
                    {
                        DynamicViewErrorProvider.SetError(qualifierSelectionControl, string.Format(Resources.DynamicViewRequiresQuery, this.ViewType.Text));
                        args.CancelArgs.Cancel = true;
                        return;
                    }
                }
            }

            // Rows with no property are dropped before validation, so they neither fail the check
            // nor get saved.
            PurgeEmptyGridRows();

            //Check for a duplicate property in the grid
            for (int rowCount=0; rowCount < dataGridView1.RowCount; rowCount++)
            {
                // Each row is compared only with the rows after it, and the later copy gets the
                // error. Example: properties A, B, A flag only the third row. The loop does not
                // stop on the first problem, so every error shows at once.
                DataGridViewSelectionCell propertyCell = dataGridView1.Rows[rowCount].Cells[_propertyColumnIndex]as DataGridViewSelectionCell;
                // After PurgeEmptyGridRows every remaining row has a property value, so the item
                // and its Tag are read without a null check.
                string propertyString = (propertyCell.Value as ListViewItem).Tag.ToString();

                if (propertyString.Length == 0)
                {
                    dataGridView1.Rows[rowCount].ErrorText = Resources.DVInvalidProperty;
                    args.CancelArgs.Cancel = true;
                }
                else
                {
                    // The last row has no later rows to compare against, so it is only checked for
                    // an empty property.
                    if (rowCount < dataGridView1.RowCount - 1)
                    {
                        for (int searchCount = rowCount + 1; searchCount < dataGridView1.RowCount; searchCount++)
                        {
                            propertyCell = dataGridView1.Rows[searchCount].Cells[_propertyColumnIndex] as DataGridViewSelectionCell;
                            if (propertyString == (propertyCell.Value as ListViewItem).Tag.ToString())
                            {
                                dataGridView1.Rows[searchCount].ErrorText = Resources.DVDuplicateProperty;
                                args.CancelArgs.Cancel = true;
                            }
                        }
                    }
                }
            }

            // Stops here when any row failed, before anything is written to the data object.
            if (args.CancelArgs.Cancel)
            {
                return;
            }

            if (dataGridView1.RowCount > 0)
            {
                // Ends any open cell edit so the value being typed is committed before the rows
                // are read.
                dataGridView1.EndEdit();
                // Rows are turned into SelectionColumn objects in grid order, so the order the
                // user set with Up and Down becomes the stored column order.
                List<SelectionColumn> cols = new List<SelectionColumn>();
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    // Fields not set below keep whatever default SelectionColumn gives them.
                    SelectionColumn col = new SelectionColumn();
                    DataGridViewSelectionCell cellVal = row.Cells[_propertyColumnIndex] as DataGridViewSelectionCell;
                    if (cellVal.Value != null)
                    {
                        // The title saved is the translated display text shown in the grid, and
                        // the Tag is the raw property name.
                        col.ColumnTitle = (cellVal.Value as ListViewItem).Text;
                        col.Tag = (cellVal.Value as ListViewItem).Tag.ToString();

                        if ((row.Cells[_justificationColumnIndex] as DataGridViewComboBoxCell).Value != null)
                        {
                            string sVal = (row.Cells[_justificationColumnIndex] as DataGridViewComboBoxCell).Value.ToString();

                            // Anything that is not the Right or Centered text, including Left, is
                            // saved as General.
                            if (sVal == Resources.Right)
                            {
                                col.Justification = SelectionColumnJustification.Right;
                            }
                            else
                                if (sVal == Resources.Centered)
                                {
                                    col.Justification = SelectionColumnJustification.Centered;
                                }
                                else
                                {
                                    col.Justification = SelectionColumnJustification.General;
                                }

                        }
                        else
                        {
                            col.Justification = SelectionColumnJustification.General;
                        }

                        // The same variable is reused for the colour cell. Its value is a
                        // ListViewItem here, while InitializeEditor and RowsAdded store a Color
                        // directly.
                        cellVal = row.Cells[_viewForeColorColumnIndex] as DataGridViewSelectionCell;
                        if (cellVal.Value != null)
                        {
                            // The colour cell's value is expected to be a ListViewItem whose Tag
                            // is a Color.
                            col.ForeGroundCOlor = (Color)(cellVal.Value as ListViewItem).Tag;
                        }
                        else
                        {
                            // A missing colour cancels the save, but the column is still added to
                            // the list and written to XmlEncodedColumns below.
                            dataGridView1.Rows[row.Index].ErrorText = Resources.DVInvalidProperty;
                            args.CancelArgs.Cancel = true;
                        }

                        cellVal = row.Cells[_headerFontColumnIndex] as DataGridViewSelectionCell;
                        // A header font cell with no item, or with an item whose Tag is not a
                        // Font, saves a null header font.
                        ListViewItem item = cellVal.Value as ListViewItem;
                        if (item != null)
                        {
                            col.HeaderFont = item.Tag as System.Drawing.Font;
                        }
                        else
                        {
                            col.HeaderFont = null;
                        }

                        // Sort text is mapped back to the enum by comparing it with the same
                        // resource strings that filled the combo box.
                        if ((row.Cells[_sortColumnIndex] as DataGridViewComboBoxCell).Value != null)
                        {
                            string sVal = (row.Cells[_sortColumnIndex] as DataGridViewComboBoxCell).Value.ToString();

                            // Example: the text for Ascending gives
                            // SelectionColumnSortOrder.Ascending. Any text other than None or
                            // Ascending is saved as Descending.
                            if (sVal == Resources.None)
                            {
                                col.SortOrder = SelectionColumnSortOrder.None;
                            }
                            else
                                if (sVal == Resources.Ascending)
                                {
                                    col.SortOrder = SelectionColumnSortOrder.Ascending;
                                }
                                else
                                {
                                    col.SortOrder = SelectionColumnSortOrder.Descending;
                                }
                        }
                        else
                        {
                            col.SortOrder = SelectionColumnSortOrder.None;
                        }

                        // Check box cells hold the column's TrueValue or FalseValue strings; a
                        // null cell leaves the SelectionColumn's own default for that flag.
                        if ((row.Cells[_liveDataColumnIndex] as DataGridViewCheckBoxCell).Value != null)
                        {
                            col.LiveValue =
                                ((row.Cells[_liveDataColumnIndex] as DataGridViewCheckBoxCell)
                                    .Value == (row.Cells[_liveDataColumnIndex] as DataGridViewCheckBoxCell)
                                                   .TrueValue);
                        }

                        if ((row.Cells[_hiddenColumnIndex] as DataGridViewCheckBoxCell).Value != null)
                        {
                            col.Hidden =
                                ((row.Cells[_hiddenColumnIndex] as DataGridViewCheckBoxCell)
                                    .Value == (row.Cells[_hiddenColumnIndex] as DataGridViewCheckBoxCell)
                                                   .TrueValue);
                        }

                        if ((row.Cells[_resizableColumnIndex] as DataGridViewCheckBoxCell).Value != null)
                        {
                            col.Resizable =
                                ((row.Cells[_resizableColumnIndex] as DataGridViewCheckBoxCell)
                                    .Value == (row.Cells[_resizableColumnIndex] as DataGridViewCheckBoxCell)
                                                   .TrueValue);
                        }

                        if ((row.Cells[_editableColumnIndex] as DataGridViewCheckBoxCell).Value != null)
                        {
                            col.Editable =
                                ((row.Cells[_editableColumnIndex] as DataGridViewCheckBoxCell)
                                    .Value == (row.Cells[_editableColumnIndex] as DataGridViewCheckBoxCell)
                                                   .TrueValue);
                        }

                        if ((row.Cells[_translatableColumnIndex] as DataGridViewCheckBoxCell).Value != null)
                        {
                            col.Translatable =
                                ((row.Cells[_translatableColumnIndex] as DataGridViewCheckBoxCell)
                                    .Value == (row.Cells[_translatableColumnIndex] as DataGridViewCheckBoxCell)
                                                   .TrueValue);
                        }

                        if ((row.Cells[_groupColumnIndex] as DataGridViewCheckBoxCell).Value != null)
                        {
                            col.GroupColumnInitialState =
                                ((row.Cells[_groupColumnIndex] as DataGridViewCheckBoxCell)
                                    .Value == (row.Cells[_groupColumnIndex] as DataGridViewCheckBoxCell)
                                                   .TrueValue);
                        }

                        if ((row.Cells[_XMLColumnColumnIndex] as DataGridViewCheckBoxCell).Value != null)
                        {
                            col.XMLColumn =
                                ((row.Cells[_XMLColumnColumnIndex] as DataGridViewCheckBoxCell)
                                    .Value == (row.Cells[_XMLColumnColumnIndex] as DataGridViewCheckBoxCell)
                                                   .TrueValue);
                        }

                        // A column is added only when its property cell holds a value, which the
                        // purge above guarantees for every remaining row.
                        cols.Add(col);
                    }
                }

                // The serialized columns replace the whole stored value through the Property
                // indexer, so rows the user removed are dropped from the saved view.
                dataObject.Property["XmlEncodedColumns"] = DynamicView.WriteSerializedColumnsXml(cols.ToArray());
            }
            else
            {
                // A view must have at least one column to be saved.
                MessageBox.Show(Resources.DV_NoColumns, Resources.DynamicViewObjectInvalidTitle);
                // Cancelling keeps the editor open so the user can add a column.
                args.CancelArgs.Cancel = true;
            }
        }

        /// <summary>
        /// remove rows that don't have data
        /// </summary>
        private void PurgeEmptyGridRows()
        {
            // Walks the rows by index instead of using foreach, because the collection shrinks
            // while rows are removed.
            int index = 0;

            // The index only advances when a row is kept, because removing a row shifts the next
            // one into the current index.
            while (index < dataGridView1.Rows.Count)
            {
                DataGridViewRow row = dataGridView1.Rows[index];
                // Old errors are cleared here so the validation in Saving starts from a clean
                // grid.
                row.ErrorText = "";
                DataGridViewSelectionCell cellVal = row.Cells[_propertyColumnIndex] as DataGridViewSelectionCell;
                if (cellVal.Value == null)
                {
                    // A row counts as empty only when its property cell value is null. Rows with
                    // any other value stay, even if their other cells are blank.
                    dataGridView1.Rows.Remove(row); // empty row remove it
                }
                else
                {
                    index++;
                }
            }
        }
        /// <summary>
        /// Gets called if the save was cancelled allowing you to clean up.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="args">Arguments for the event.</param>
        public void Canceled(object sender, EventArgs args)
        {

        }

        /// <summary>
        /// The designer wires this handler. It refreshes the toolbar on every selection change, so
        /// Up and Down follow which single row is selected.
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridView1.RowCount >= 0)
            {
                EnableGridButtons(true);
            }
            else
            {
                EnableGridButtons(false);
            }
        }

        /// <summary>
        /// Removes every selected row, whether or not its property has been set.
        /// </summary>
        private void RemoveButton_Click(object sender, EventArgs e)
        {

            // Rows are removed while iterating SelectedRows; each removal also drops the row from
            // the selection.
            foreach (DataGridViewRow row in dataGridView1.SelectedRows)
            {
                dataGridView1.Rows.Remove(row);
            }

            // The toolbar is refreshed so Up and Down are disabled when fewer than two rows remain
            // or the selection is gone.
            if (dataGridView1.RowCount >= 0)
            {
                EnableGridButtons(true);
            }
            else
            {
                EnableGridButtons(false);
            }
        }

        /// <summary>
        /// Raising Up a given row
        /// </summary>
        /// <param name="row">the row</param>
        private void MoveUpRow(ref DataGridViewRow row)
        {
            // A row already at the top is left where it is. The click handlers return earlier in
            // that case anyway.
            if (row.Index > 0)
            {
                // remove the row..
                int rowIndex = row.Index;
                // The row object is removed and reinserted rather than copied, so its cell values
                // and ErrorText travel with it.
                dataGridView1.Rows.RemoveAt(rowIndex);
                // Example: the row at index 3 is removed and inserted at index 2, so the row that
                // was at 2 moves down to 3.
                dataGridView1.Rows.Insert(rowIndex - 1, row);
            }
        }

        /// <summary>
        /// Moves down a given row
        /// </summary>
        /// <param name="row">the row</param>
        private void MoveDownRow(ref DataGridViewRow row)
        {
            // The last row cannot move down. Example: a row at index 1 of 4 is reinserted at index
            // 2.
            if (row.Index < dataGridView1.Rows.Count - 1)
            {
                int rowIndex = row.Index;
                dataGridView1.Rows.RemoveAt(rowIndex);
                dataGridView1.Rows.Insert(rowIndex + 1, row);
            }
        }

        /// <summary>
        /// Returns false and shows an error when nothing is selected. The right to left flags match
        /// the parent's layout, as in ViewType_SelectionPressedHandler.
        /// </summary>
        private bool AreRowsSelected()
        {
             if (dataGridView1.SelectedRows.Count == 0)
             {
                MessageBoxOptions options = 0;
                if (Parent.RightToLeft == RightToLeft.Yes)
                {
                    options |= MessageBoxOptions.RtlReading;
                    options |= MessageBoxOptions.RightAlign;
                }

                MessageBox.Show(Resources.NoRowSelected,
                 Resources.Error,
                  MessageBoxButtons.OK,
                   MessageBoxIcon.Error,
                     MessageBoxDefaultButton.Button1,
                  options);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Moves every selected row up by one, keeps the current cell on the row that held it, and
        /// then selects the moved rows again.
        /// </summary>
        private void UpButton_Click(object sender, EventArgs e)
        {

            // Stays null if the current row is not among the selected rows, and the current cell
            // is then left unchanged.
            DataGridViewRow currentSelectedRow = null;

            dataGridView1.EndEdit();

            // EndEdit above commits the cell being edited before rows are moved.
            if (AreRowsSelected())
            {
                // sort by rowIndex  (lowesst ones first)
                SortedDictionary<int, DataGridViewRow> selectedRows = new SortedDictionary<int, DataGridViewRow>();

                foreach (DataGridViewRow row in dataGridView1.SelectedRows)
                {
                    // special case if 1 row is selected the top row should not be movable...
                    if (row.Index == 0)
                    {
                        // Returning here moves nothing at all when any selected row is already at
                        // the top, so a block of rows keeps its relative order rather than partly
                        // shifting.
                        return;
                    }
                    // Keys in ascending order move the highest row first. Example: rows 2 and 3
                    // selected, row 2 moves to 1, then row 3 moves to 2, so the block stays
                    // together.
                    selectedRows.Add(row.Index, row);

                    // Remembers the row holding the current cell so focus follows it after the
                    // move.
                    if (dataGridView1.CurrentRow.Index == row.Index)
                    {
                        currentSelectedRow = row;
                    }
                }

                // do the moving

                foreach (int rowIndex in selectedRows.Keys)
                {
                    // The row object is taken from the dictionary, not by index, because indexes
                    // change as the earlier rows move.
                    DataGridViewRow row = selectedRows[rowIndex];
                    MoveUpRow(ref row);
                }

                // Setting CurrentCell can change the selection, so it is done before the rows are
                // reselected below.
                if (currentSelectedRow != null)
                {
                    // Moves the current cell onto the moved row's property cell so keyboard focus
                    // stays with it.
                    dataGridView1.CurrentCell = currentSelectedRow.Cells[_propertyColumnIndex];
                }

                // Removing and reinserting rows resets the grid's selection, so the moved rows are
                // reselected explicitly afterwards.
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    row.Selected = false;
                }

                foreach (int rowIndex in selectedRows.Keys)
                {
                    DataGridViewRow row = selectedRows[rowIndex];
                    row.Selected = true;
                }
            }
        }

        /// <summary>
        /// Moves every selected row down by one in the same way as UpButton_Click, but processes
        /// the rows from the bottom up.
        /// </summary>
        private void DownButton_Click(object sender, EventArgs e)
        {
            DataGridViewRow currentSelectedRow  =null;
            dataGridView1.EndEdit();
            if (AreRowsSelected())
            {
                // sort by rowIndex (highest first
                SortedDictionary<int, DataGridViewRow> selectedRows = new SortedDictionary<int, DataGridViewRow>();

                foreach (DataGridViewRow row in dataGridView1.SelectedRows)
                {
                    // speciall case if 1 row is selected and its the last  should not be movable ...

                    if (row.Index == dataGridView1.Rows.Count - 1)
                    {
                        // Same rule as the up move: if any selected row is the last one, no row is
                        // moved.
                        return;
                    }

                    // Keys are negated so the SortedDictionary yields the highest row index first;
                    // moving the bottom row down first keeps a lower selected row from being
                    // pushed into the slot the one above it is about to take. Example: rows 2 and
                    // 3 selected give keys -3, -2, so row 3 moves before row 2.
                    selectedRows.Add(row.Index * -1, row);

                    if (dataGridView1.CurrentRow.Index == row.Index)
                    {
                        currentSelectedRow = row;
                    }
                }

                // do the moving

                foreach (int rowIndex in selectedRows.Keys)
                {
                    DataGridViewRow row = selectedRows[rowIndex];
                    MoveDownRow(ref row);
                }

                if (currentSelectedRow != null)
                {
                    dataGridView1.CurrentCell = currentSelectedRow.Cells[_propertyColumnIndex];
                }

                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    row.Selected = false;
                }

                foreach (int rowIndex in selectedRows.Keys)
                {
                    DataGridViewRow row = selectedRows[rowIndex];
                    row.Selected = true;
                }
            }
        }

        /// <summary>
        /// Adds one empty row. RowsAdded fills its defaults, and the row stays without a property
        /// until the user picks one. Saving removes it if it is still empty.
        /// </summary>
        private void AddButton_Click(object sender, EventArgs e)
        {
            int newRowIndex = dataGridView1.Rows.Add();

            if (dataGridView1.RowCount >= 0)
            {
                EnableGridButtons(true);
            }
            else
            {
                EnableGridButtons(false);
            }
        }

        #endregion

        /// <summary>
        /// Detaches the designer's SelectionChanged handler, disposes the designer's component
        /// container if the control is being disposed, and then lets the base class finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the SelectionChanged handler attached by the designer is detached here; the
            // handlers attached in the constructor and in InitializeEditor are not.
            if (dataGridView1 != null)
            {
                dataGridView1.SelectionChanged -= new EventHandler(dataGridView1_SelectionChanged);
            }

            // Only the container's components, the tooltip, error provider and binding source, are
            // disposed here. The help provider was created without the container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DynamicViewsEditControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.TabControl = new System.Windows.Forms.TabControl();
            this.GeneralPage = new System.Windows.Forms.TabPage();
            this.DefaultView = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.DynamicViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.CardView = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.qualifierSelectionControl = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.ShowListHeaders = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.EnableContextMenues = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.ViewType = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.AddButton = new System.Windows.Forms.ToolStripButton();
            this.RemoveButton = new System.Windows.Forms.ToolStripButton();
            this.UpButton = new System.Windows.Forms.ToolStripButton();
            this.DownButton = new System.Windows.Forms.ToolStripButton();
            this.dataGridView1 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.Property = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.Hidden = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Justification = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ViewForeColor = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.HeaderFont = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.Sort = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.LiveData = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Resizable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Editable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Translatable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Group = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.XMLColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.DynamicViewToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.DynamicViewErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.DynamicViewHelpProvider = new System.Windows.Forms.HelpProvider();
            this.TabControl.SuspendLayout();
            this.GeneralPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DynamicViewBindingSource)).BeginInit();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DynamicViewErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.GeneralPage);
            resources.ApplyResources(this.TabControl, "TabControl");
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedIndex = 0;
            // 
            // GeneralPage
            // 
            this.GeneralPage.Controls.Add(this.DefaultView);
            this.GeneralPage.Controls.Add(this.CardView);
            this.GeneralPage.Controls.Add(this.qualifierSelectionControl);
            this.GeneralPage.Controls.Add(this.ShowListHeaders);
            this.GeneralPage.Controls.Add(this.EnableContextMenues);
            this.GeneralPage.Controls.Add(this.ViewType);
            this.GeneralPage.Controls.Add(this.label2);
            this.GeneralPage.Controls.Add(this.label1);
            this.GeneralPage.Controls.Add(this.toolStrip1);
            this.GeneralPage.Controls.Add(this.dataGridView1);
            resources.ApplyResources(this.GeneralPage, "GeneralPage");
            this.GeneralPage.Name = "GeneralPage";
            this.GeneralPage.UseVisualStyleBackColor = true;
            // 
            // DefaultView
            // 
            this.DefaultView.AccessibleName = Resources.BlankEntry;
            resources.ApplyResources(this.DefaultView, "DefaultView");
            this.DefaultView.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.DynamicViewBindingSource, "DefaultView", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation));
            this.DefaultView.Name = "DefaultView";
            this.DynamicViewToolTip.SetToolTip(this.DefaultView, resources.GetString("DefaultView.ToolTip"));
            // 
            // DynamicViewBindingSource
            // 
            this.DynamicViewBindingSource.DataSource = typeof(LanneDex.CrossFire.Common.Objects.DynamicView);
            // 
            // CardView
            // 
            resources.ApplyResources(this.CardView, "CardView");
            this.CardView.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.DynamicViewBindingSource, "CardView", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation));
            this.CardView.Name = "CardView";
            // 
            // qualifierSelectionControl
            // 
            this.qualifierSelectionControl.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.DynamicViewBindingSource, "DataQualifierObject", true));
            resources.ApplyResources(this.qualifierSelectionControl, "qualifierSelectionControl");
            this.qualifierSelectionControl.InvalidValueText = null;
            this.qualifierSelectionControl.Name = "qualifierSelectionControl";
            this.qualifierSelectionControl.OutOfRangeErrorText = null;
            this.qualifierSelectionControl.ReadOnly = false;
            this.qualifierSelectionControl.SelectionColumns = null;
            this.qualifierSelectionControl.ValidPropertyList = new string[0];
            // 
            // ShowListHeaders
            // 
            resources.ApplyResources(this.ShowListHeaders, "ShowListHeaders");
            this.ShowListHeaders.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.DynamicViewBindingSource, "ShowListHeaders", true));
            this.ShowListHeaders.Name = "ShowListHeaders";
            // 
            // EnableContextMenues
            // 
            resources.ApplyResources(this.EnableContextMenues, "EnableContextMenues");
            this.EnableContextMenues.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.DynamicViewBindingSource, "EnableContextMenus", true));
            this.EnableContextMenues.Name = "EnableContextMenues";
            // 
            // ViewType
            // 
            this.ViewType.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.DynamicViewBindingSource, "ViewObjectType", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation));
            this.ViewType.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.ObjectTypeSelection;
            this.ViewType.InvalidValueText = null;
            resources.ApplyResources(this.ViewType, "ViewType");
            this.ViewType.MaximumSize = new System.Drawing.Size(0, 22);
            this.ViewType.MinimumSize = new System.Drawing.Size(192, 22);
            this.ViewType.Name = "ViewType";
            this.ViewType.OutOfRangeErrorText = null;
            this.ViewType.ReadOnly = false;
            this.ViewType.SelectionColumns = null;
            this.ViewType.ValidPropertyList = new string[0];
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
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddButton,
            this.RemoveButton,
            this.UpButton,
            this.DownButton});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // AddButton
            // 
            this.AddButton.Image = global::LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.Add;
            resources.ApplyResources(this.AddButton, "AddButton");
            this.AddButton.Name = "AddButton";
            this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // RemoveButton
            // 
            this.RemoveButton.Image = global::LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.Remove;
            this.RemoveButton.Name = "RemoveButton";
            resources.ApplyResources(this.RemoveButton, "RemoveButton");
            this.RemoveButton.Click += new System.EventHandler(this.RemoveButton_Click);
            this.RemoveButton.Enabled = false;
            // 
            // UpButton
            // 
            this.UpButton.Image = global::LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.Up;
            this.UpButton.Name = "UpButton";
            resources.ApplyResources(this.UpButton, "UpButton");
            this.UpButton.Click += new System.EventHandler(this.UpButton_Click);
            this.UpButton.Enabled = false;
            // 
            // DownButton
            // 
            this.DownButton.Image = global::LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.Down;
            this.DownButton.Name = "DownButton";
            resources.ApplyResources(this.DownButton, "DownButton");
            this.DownButton.Click += new System.EventHandler(this.DownButton_Click);
            this.DownButton.Enabled = false;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Property,
            this.Hidden,
            this.Justification,
            this.ViewForeColor,
            this.HeaderFont,
            this.Sort,
            this.LiveData,
            this.Resizable,
            this.Editable,
            this.Translatable,
            this.Group,
            this.XMLColumn});
            this.dataGridView1.ControlChanged = true;
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridView1.InvalidValueText = null;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.OutOfRangeErrorText = null;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            // 
            // Property
            // 
            this.Property.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Property.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.NotDefinded;
            this.Property.EnableNewButton = false;
            this.Property.FillWeight = 200F;
            resources.ApplyResources(this.Property, "Property");
            this.Property.IsTemplate = false;
            this.Property.Name = "Property";
            this.Property.ObjectType = null;
            this.Property.SelectionColumns = null;
            this.Property.WhereArgs = null;
            this.Property.WhereClause = "";
            // 
            // Hidden
            // 
            this.Hidden.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Hidden.FalseValue = "false";
            resources.ApplyResources(this.Hidden, "Hidden");
            this.Hidden.Name = "Hidden";
            this.Hidden.TrueValue = "true";
            // 
            // Justification
            // 
            this.Justification.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Justification, "Justification");
            this.Justification.Name = "Justification";
            // 
            // ViewForeColor
            // 
            this.ViewForeColor.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ViewForeColor.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.NotDefinded;
            this.ViewForeColor.EnableNewButton = false;
            resources.ApplyResources(this.ViewForeColor, "ViewForeColor");
            this.ViewForeColor.IsTemplate = false;
            this.ViewForeColor.Name = "ViewForeColor";
            this.ViewForeColor.ObjectType = null;
            this.ViewForeColor.SelectionColumns = null;
            this.ViewForeColor.WhereArgs = null;
            this.ViewForeColor.WhereClause = "";
            // 
            // HeaderFont
            // 
            this.HeaderFont.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.HeaderFont.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.NotDefinded;
            this.HeaderFont.EnableNewButton = false;
            resources.ApplyResources(this.HeaderFont, "HeaderFont");
            this.HeaderFont.IsTemplate = false;
            this.HeaderFont.Name = "HeaderFont";
            this.HeaderFont.ObjectType = null;
            this.HeaderFont.SelectionColumns = null;
            this.HeaderFont.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.HeaderFont.WhereArgs = null;
            this.HeaderFont.WhereClause = "";
            // 
            // Sort
            // 
            this.Sort.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.FormatProvider = new System.Globalization.CultureInfo("en-US");
            this.Sort.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.Sort, "Sort");
            this.Sort.Name = "Sort";
            this.Sort.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // LiveData
            // 
            this.LiveData.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.FormatProvider = new System.Globalization.CultureInfo("en-US");
            this.LiveData.DefaultCellStyle = dataGridViewCellStyle2;
            this.LiveData.FalseValue = "false";
            resources.ApplyResources(this.LiveData, "LiveData");
            this.LiveData.Name = "LiveData";
            this.LiveData.TrueValue = "true";
            // 
            // Resizable
            // 
            this.Resizable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.FormatProvider = new System.Globalization.CultureInfo("en-US");
            this.Resizable.DefaultCellStyle = dataGridViewCellStyle3;
            this.Resizable.FalseValue = "false";
            resources.ApplyResources(this.Resizable, "Resizable");
            this.Resizable.Name = "Resizable";
            this.Resizable.TrueValue = "true";
            // 
            // Editable
            // 
            this.Editable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.FormatProvider = new System.Globalization.CultureInfo("en-US");
            this.Editable.DefaultCellStyle = dataGridViewCellStyle4;
            this.Editable.FalseValue = "false";
            resources.ApplyResources(this.Editable, "Editable");
            this.Editable.Name = "Editable";
            this.Editable.TrueValue = "true";
            // 
            // Translatable
            // 
            this.Translatable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Translatable.FalseValue = "false";
            resources.ApplyResources(this.Translatable, "Translatable");
            this.Translatable.Name = "Translatable";
            this.Translatable.TrueValue = "true";
            // 
            // Group
            // 
            this.Group.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Group.FalseValue = "false";
            resources.ApplyResources(this.Group, "Group");
            this.Group.Name = "Group";
            this.Group.TrueValue = "true";
            // 
            // XMLColumn
            // 
            this.XMLColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.XMLColumn.FalseValue = "false";
            resources.ApplyResources(this.XMLColumn, "XMLColumn");
            this.XMLColumn.Name = "XMLColumn";
            this.XMLColumn.TrueValue = "true";
            // 
            // DynamicViewErrorProvider
            // 
            this.DynamicViewErrorProvider.ContainerControl = this;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.TabControl);
            this.Name = "DynamicViewsEditControl";
            this.TabControl.ResumeLayout(false);
            this.GeneralPage.ResumeLayout(false);
            this.GeneralPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DynamicViewBindingSource)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DynamicViewErrorProvider)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private IContainer components;
        /// <summary>
        /// The error provider for this form. It is exposed as ComponentErrorProvider, and it is
        /// where the type, qualifier and colour errors are set.
        /// </summary>
        private ErrorProvider DynamicViewErrorProvider;
        private HelpProvider DynamicViewHelpProvider;
        private ToolTip DynamicViewToolTip;
        /// <summary>
        /// The column grid. Its Enabled state also records whether a view type has been chosen.
        /// </summary>
        private ClientComponentsFramework.ControlLibrary.DataGridView dataGridView1;
        private TabControl TabControl;
        /// <summary>
        /// The type selector, bound to ViewObjectType and updated on validation. Its value text is
        /// resolved to a Type through TypeManager.
        /// </summary>
        private ClientComponentsFramework.ControlLibrary.SelectionControl ViewType;
        private TabPage GeneralPage;
        private Label label2;
        private Label label1;
        private ToolStrip toolStrip1;
        /// <summary>
        /// The property column. Its ObjectType is the view's type and drives the property lists and
        /// every TypeDescriptor lookup in this file.
        /// </summary>
        private ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn Property;
        private DataGridViewCheckBoxColumn Hidden;
        private DataGridViewComboBoxColumn Justification;
        private ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn ViewForeColor;
        private ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn HeaderFont;
        private DataGridViewComboBoxColumn Sort;
        private DataGridViewCheckBoxColumn LiveData;
        private DataGridViewCheckBoxColumn Resizable;
        private DataGridViewCheckBoxColumn Editable;
        private DataGridViewCheckBoxColumn Translatable;
        private DataGridViewCheckBoxColumn Group;
        private DataGridViewCheckBoxColumn XMLColumn;
        private ToolStripButton RemoveButton;
        private ToolStripButton DownButton;
        private ToolStripButton UpButton;
        private ToolStripButton AddButton;
        /// <summary>
        /// Binds the check boxes and selectors to the DynamicView set through DataObject. In the
        /// designer its source is only the DynamicView type.
        /// </summary>
        private BindingSource DynamicViewBindingSource;
        private ClientComponentsFramework.ControlLibrary.CheckBox ShowListHeaders;
        private ClientComponentsFramework.ControlLibrary.CheckBox EnableContextMenues;
        private ClientComponentsFramework.ControlLibrary.CheckBox CardView;
        private ClientComponentsFramework.ControlLibrary.CheckBox DefaultView;

        #region DynamicViewsEditControl Members


        /// <summary>
        /// The qualifier query selector, bound to DataQualifierObject. Its Text being empty is what
        /// Saving treats as having no query attached.
        /// </summary>
        private ClientComponentsFramework.ControlLibrary.SelectionControl qualifierSelectionControl;

        #endregion
    }
}
