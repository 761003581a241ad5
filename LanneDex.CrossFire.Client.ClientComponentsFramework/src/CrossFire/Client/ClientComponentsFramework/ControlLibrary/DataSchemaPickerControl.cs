/*
 * Lets the user choose data schemas and their columns. A tree lists one main-table node per
 * DataDescriptor under a fixed root node, with child tables nested by the schema's relations, and
 * a checked list shows the filtered columns of the selected table, sorted by TabOrder. The Add
 * button opens the embedded SelectionControl dialog and builds descriptors for the chosen type
 * through a data fetcher. Checking tree nodes or list items writes IsSelected on ExtendedDataTable
 * and ExtendedDataColumn wrappers, checks ancestor tables and raises SchemaChanged, which marks
 * the control modified. _descriptors and the root's child nodes are kept in step, and read-only
 * mode blocks check changes in both views.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing.Design;
using System.Globalization;
using System.Windows.Forms;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    /// <summary>
    /// Control used to select data descriptor schema
    /// </summary>
    public partial class DataSchemaPickerControl : UserControl, ICrossfireUserControl, ICrossfireReadOnly
    {
        /// <summary>
        /// Delegate used to filter Properties within a type shown in the DataSchemaPickerControl
        /// </summary>
        /// <param name="descriptor"></param>
        /// <param name="column"></param>
        /// <returns>true if the column should be shown, false otherwise</returns>
        public delegate bool ColumnFilter(DataDescriptor descriptor, ExtendedDataColumn column);

        /// <summary>
        /// Serves as the type-picker dialog behind the Add button and holds the error, help and
        /// tooltip providers and the data object that the matching properties forward to; its own
        /// changed state also feeds IsChanged.
        /// </summary>
        private readonly SelectionControl _selectionControl = new SelectionControl();
        /// <summary>
        /// One entry per direct child node of the tree root. AppendData, OnRemoveDescriptor, Clear
        /// and SetData keep the list and those nodes in step, and every FindDescriptor overload
        /// searches this list.
        /// </summary>
        private ICollection<DataDescriptor> _descriptors = new List<DataDescriptor>();
        /// <summary>
        /// These Show flags are read only by IsColumnSelectable and, together with the custom
        /// filter fields, decide which columns of the selected table are listed.
        /// </summary>
        private bool _showBinary = true;
        private bool _showLinked;
        private bool _showObjectKey;
        private bool _showUserSelectable = true;
        private bool _showPersistent;
        private bool _showMatchable;
        private bool _showPrimaryKey;
        private bool _showClassType = true;
        private bool _showMisc;
        /// <summary>
        /// Set by RaiseEvent when SchemaChanged has subscribers, cleared by Initialized and Reset;
        /// IsChanged combines it with the selection control's own state.
        /// </summary>
        private bool _dataModified;
        private static BooleanConverter _converter = new BooleanConverter();
        /// <summary>
        /// Types offered in the picker dialog; they reach the selection control only on the next
        /// Add click after BrowsableTypes is assigned, as tracked by the flag below.
        /// </summary>
        private readonly List<Type> _browsableTypesList = new List<Type>();
        private bool _isBrowsableTypeListModified;
        /// <summary>
        /// Extra filter applied after the default rules; when _ignoreDefaultColumnFilter is true it
        /// is the only rule besides the no-access check.
        /// </summary>
        private ColumnFilter _columnFilter;
        private bool _ignoreDefaultColumnFilter;
        private bool _disableTypeSelection;
        /// <summary>
        /// Combined with each table's access level by bitwise AND in AppendContent to decide
        /// whether a child table gets a tree node.
        /// </summary>
        private ChildCollectionAccess _access = ChildCollectionAccess.All;
        /// <summary>
        /// Once set by MakeReadOnly it is never cleared; BeforeCheck then cancels tree checks and
        /// ItemCheck reverts list checks.
        /// </summary>
        private bool _makeReadOnly;
        /// <summary>
        /// Type name resolved through TypeManager in CreateDataDescriptors; when it does not
        /// resolve, the DataQueryService type is used instead.
        /// </summary>
        private string _fetcherType = "LanneDex.CrossFire.Common.Objects.DataQueryService";
        /// <summary>
        /// True while ShowSelectedNode refills the list, so the SetItemChecked calls made there
        /// pass the read-only block in listBoxColumns_ItemCheck.
        /// </summary>
        private bool _loadingListBox;

        /// <summary>
        /// Updated by every SelectedIndexChanged; -1 while no item is selected.
        /// </summary>
        private int listBoxColumns_lastSelectedIndex = -1;

        /// <summary>
        /// Constructor
        /// </summary>
        public DataSchemaPickerControl()
        {
            // The designer builds the controls first, so the root node below is added to a ready
            // tree view.
            InitializeComponent();

            // As a child control it is disposed together with this control.
            Controls.Add(_selectionControl);

            // The root node is created once and never removed; nearly every method indexes
            // Nodes[0], and every descriptor node hangs below it. It has no table in its Tag, so a
            // user check on it reaches OnTableChecked with a null table and cascades to every
            // descriptor.
            var node = new TreeNode();
            node.Text = Resources.SelectedSchema;
            treeDescriptors.Nodes.Add(node);
        }

        /// <summary>
        /// Event handler used to notify clients of schema selections
        /// </summary>
        public event EventHandler<EventArgs> SchemaChanged;

        /// <summary>
        /// Calls the handler with empty arguments. The control is marked modified only when a
        /// handler is attached and it is the current SchemaChanged delegate; with no subscriber
        /// _dataModified stays as it was.
        /// </summary>
        private void RaiseEvent(EventHandler<EventArgs> handler)
        {
            if (handler != null)
            {
                handler(this, new EventArgs());
                if (handler == SchemaChanged)
                    _dataModified = true;
            }
        }

        /// <summary>
        /// Should binary columns be shown?
        /// </summary>
        [Category("Behavior")]
        [Description("Show a property if it is of type binary")]
        [DefaultValue(true)]
        public bool ShowBinary
        {
            // Setters that call ShowSelectedNode rebuild the column list at once; with no selected
            // node that call does nothing.
            get { return _showBinary; }
            set
            {
                _showBinary = value;
                ShowSelectedNode(treeDescriptors.SelectedNode);
            }
        }

        /// <summary>
        /// Should linked columns be shown?
        /// </summary>
        [Category("Behavior")]
        [Description("Show a property if it is of type linked")]
        [DefaultValue(true)]
        public bool ShowLinked
        {
            get { return _showLinked; }
            set
            {
                _showLinked = value;
                ShowSelectedNode(treeDescriptors.SelectedNode);
            }
        }

        /// <summary>
        /// Should ObjectKey columns be shown?
        /// </summary>
        [Category("Behavior")]
        [Description("Show a property if it is of type ObjectKey")]
        [DefaultValue(true)]
        public bool ShowObjectKey
        {
            get { return _showObjectKey; }
            set
            {
                _showObjectKey = value;
                ShowSelectedNode(treeDescriptors.SelectedNode);
            }
        }

        /// <summary>
        /// Should columns that are flagged as UserSelectable be shown?
        /// </summary>
        [Category("Behavior")]
        [Description("Show a property if it has UserSelectable attribute")]
        [DefaultValue(true)]
        public bool ShowUserSelectable
        {
            get { return _showUserSelectable; }
            set
            {
                _showUserSelectable = value;
                ShowSelectedNode(treeDescriptors.SelectedNode);
            }
        }

        /// <summary>
        /// Should columns that are flagged as Persistent be shown?
        /// </summary>
        [Category("Behavior")]
        [Description("Show a property if it has Persistent attribute")]
        [DefaultValue(false)]
        public bool ShowPersistent
        {
            get { return _showPersistent; }
            set
            {
                _showPersistent = value;
            }
        }

        /// <summary>
        /// Should columns that are flagged as Matchable be shown?
        /// </summary>
        [Category("Behavior")]
        [Description("Show a property if it has Matchable attribute")]
        [DefaultValue(false)]
        public bool ShowMatchable
        {
            get { return _showMatchable; }
            set
            {
                _showMatchable = value;
            }
        }

        /// <summary>
        /// Should columns that are flagged as PrimaryKey be shown?
        /// </summary>
        [Category("Behavior")]
        [Description("Show a property if it has PrimaryKey attribute")]
        [DefaultValue(false)]
        public bool ShowPrimaryKey
        {
            get { return _showPrimaryKey; }
            set
            {
                _showPrimaryKey = value;
                ShowSelectedNode(treeDescriptors.SelectedNode);
            }
        }

        /// <summary>
        /// Should columns that are flagged as ClassType be shown?
        /// </summary>
        [Category("Behavior")]
        [Description("Show a property if it has ClassType attribute")]
        [DefaultValue(true)]
        public bool ShowClassType
        {
            get { return _showClassType; }
            set
            {
                _showClassType = value;
                ShowSelectedNode(treeDescriptors.SelectedNode);
            }
        }

        /// <summary>
        /// Should columns that does not have any other display attributes be shown?
        /// </summary>
        [Category("Behavior")]
        [Description("Show a property if it does not have any special attribute")]
        [DefaultValue(false)]
        public bool ShowMisc
        {
            get { return _showMisc; }
            set
            {
                _showMisc = value;
                ShowSelectedNode(treeDescriptors.SelectedNode);
            }
        }

        /// <summary>
        /// List of types that should be browsable in the type selection dialog.
        /// Set to null or empty array to use default list.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ICollection<Type> BrowsableTypes
        {
            // Setting null or an empty collection leaves an empty list, which OnAppendDescriptor
            // passes on as null so the dialog uses its default types.
            get { return _browsableTypesList; }
            set
            {
                _browsableTypesList.Clear();
                _isBrowsableTypeListModified = true;
                if (value != null)
                    _browsableTypesList.AddRange(value);
            }
        }

        /// <summary>
        /// Sets a custom delegate or "null" to disable the supplemental column filter
        /// </summary>
        /// <param name="customFilter">Null reference to disable</param>
        /// <param name="ignoreDefaultFilter">If true, default filtering is ignored in the GUI - only the custom delegate is used</param>
        public void SetColumnFilter(ColumnFilter customFilter, bool ignoreDefaultFilter)
        {
            // Both values are kept until the next call, and the list for the current node is
            // rebuilt with them immediately.
            _columnFilter = customFilter;
            _ignoreDefaultColumnFilter = ignoreDefaultFilter;
            ShowSelectedNode(treeDescriptors.SelectedNode);
        }

        /// <summary>
        /// Disables type selection
        /// </summary>
        [Category("Behavior")]
        [Description("Hide Add/Remove buttons from the toolbar so the user cannot modify the type list")]
        [DefaultValue(false)]
        public bool DisableTypeSelection
        {
            get { return _disableTypeSelection; }
            set
            {
                _disableTypeSelection = value;
                // Shows or hides the Add and Remove buttons right away.
                UpdateControlStates();
            }
        }

        /// <summary>
        /// Sets the accesslevel
        /// </summary>
        [Category("Behavior")]
        [Description("Set allowed child table access level")]
        [DefaultValue(ChildCollectionAccess.All)]
        public ChildCollectionAccess AccessLevel
        {
            get { return _access; }
            // Read only while tree nodes are built, so a change affects descriptors appended
            // afterwards, not nodes already shown.
            set { _access = value; }
        }

        /// <summary>
        /// Type of data fetcher to be used when creating the Descriptor(s)
        /// </summary>
        [Category("Behavior")]
        [Description("Name of the data fetcher used when creating the Descriptor(s)")]
        public string DataFetcherType
        {
            get { return _fetcherType; }
            set { _fetcherType = value; }
        }

        /// <summary>
        /// Checks whether the main table of every descriptor is selected.
        /// </summary>
        /// <returns>True if all main tables are selected, false otherwise</returns>
        public bool AreMainTablesSelected()
        {
            // An empty descriptor list yields true, since the loop never runs.
            foreach (DataDescriptor descriptor in _descriptors)
            {
                if (!descriptor.IsTableSelected(descriptor.MainTable))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Check if the control is empty
        /// </summary>
        /// <returns>True if empty</returns>
        public bool IsEmpty()
        {
            // Counts descriptor nodes under the root, not columns.
            return treeDescriptors.Nodes[0].Nodes.Count == 0;
        }

        /// <summary>
        /// Check if any data columns are selected
        /// </summary>
        /// <returns>True if columns are selected</returns>
        public bool IsSelected()
        {
            // The count walks the whole tree; for example one checked main table whose table is
            // selected and holds two selected columns gives 2, so the result is true.
            return !IsEmpty() && CountSelectedColumns(treeDescriptors.Nodes[0]) > 0;
        }

        /// <summary>
        /// Get or set the error provider object for the control
        /// </summary>
        [Description("This is the error provider object for the parent form")]
        [Category("Misc")]
        public ErrorProvider FormErrorProvider
        {
            get { return _selectionControl.FormErrorProvider; }
            set { _selectionControl.FormErrorProvider = value; }
        }

        /// <summary>
        /// Get or set the help provider object for the control
        /// </summary>
        [Description("This is the help provider used to display help")]
        [Category("Misc")]
        [Browsable(false)]
        public HelpProvider FormHelpProvider
        {
            get { return _selectionControl.FormHelpProvider; }
            set { _selectionControl.FormHelpProvider = value; }
        }

        /// <summary>
        /// Get or set the tool tip object for the control
        /// </summary>
        [Description("This is the tool tip object for the parent form")]
        [Category("Misc")]
        [Browsable(false)]
        public ToolTip FormToolTip
        {
            get { return _selectionControl.FormToolTip; }
            set { _selectionControl.FormToolTip = value; }
        }

        /// <summary>
        /// Get or set the data object that is displayed on the control
        /// It must implement IDataServiceObject to be able to save
        /// </summary>
        [Description("This is the object which is bound to the control and will be used to save")]
        [Category("Misc")]
        public IDataServiceObject DataObject
        {
            get { return _selectionControl.DataObject; }
            set { _selectionControl.DataObject = value; }
        }

        /// <summary>
        /// The control has been changed
        /// </summary>
        public bool IsChanged
        {
            // True when this control raised SchemaChanged to a subscriber since the last
            // Initialized or Reset, or when the selection control reports a change.
            get { return _dataModified || ((ICrossfireUserControl)_selectionControl).IsChanged; }
        }

        /// <summary>
        /// Make the control read only
        /// </summary>
        public void MakeReadOnly()
        {
            _makeReadOnly = true;
        }

        /// <summary>
        /// Hides the tool strips grip style.
        /// </summary>
        public void HideGripStyle()
        {
            toolStripList.GripStyle = ToolStripGripStyle.Hidden;
            toolStripTree.GripStyle = ToolStripGripStyle.Hidden;
        }

        /// <summary>
        /// Set tooltip text for the Remove button
        /// </summary>
        /// <param name="tooltipText"></param>
        public void RemoveBtnTooltip(string tooltipText)
        {
            buttonRemove.ToolTipText = tooltipText;
        }

        /// <summary>
        /// Set tooltip text for the Add button
        /// </summary>
        /// <param name="tooltipText"></param>
        public void AddBtnTooltip(string tooltipText)
        {
            buttonAdd.ToolTipText = tooltipText;
        }

        /// <summary>
        /// Set tooltip text for the move up button
        /// </summary>
        /// <param name="tooltipText"></param>
        public void MoveUpTooltip(string tooltipText)
        {
            buttonMoveColumnUp.ToolTipText = tooltipText;
        }

        /// <summary>
        /// Set tooltip text for the move down button
        /// </summary>
        /// <param name="tooltipText"></param>
        public void MoveDownTooltip(string tooltipText)
        {
            buttonMoveColumnDown.ToolTipText = tooltipText;
        }

        #region IDataControl Members

        /// <summary>
        /// Clears the content
        /// </summary>
        public void Clear()
        {
            // The root node itself survives; only its children, the column list and the
            // description are emptied.
            _descriptors.Clear();
            ClearContent();
        }

        /// <summary>
        /// Refreshes the control.
        /// </summary>
        public override void Refresh()
        {
            // Rebuilds only the column list for the selected node; the tree is left as it is.
            ShowSelectedNode(treeDescriptors.SelectedNode);
        }

        /// <summary>
        /// Check if the descriptor is used
        /// </summary>
        /// <param name="descriptor">The descriptor to check for</param>
        /// <returns>true if the data is selected, false otherwise</returns>
        public bool ContainsData(DataDescriptor descriptor)
        {
            // Matching uses fetcher type, fetcher tag and primary object type, so a different
            // instance describing the same schema counts as contained.
            return (FindDescriptor(descriptor) != null);
        }

        /// <summary>
        /// Replaces the selected schema with new schemas from the collection
        /// </summary>
        /// <param name="descriptors">The new schema(s) to display</param>
        public void SetData(ICollection<DataDescriptor> descriptors)
        {
            // Clearing first means every descriptor in the argument is appended fresh, with no
            // duplicates from the previous content.
            _descriptors.Clear();
            ClearContent();
            AppendData(descriptors);
            // Expanding makes the nested child tables visible after the rebuild.
            treeDescriptors.ExpandAll();
        }

        /// <summary>
        /// Replaces the current selected schema with a new schema:
        /// </summary>
        /// <param name="descriptor">The schema to display. If null the control is cleared</param>
        public void SetData(DataDescriptor descriptor)
        {
            ICollection<DataDescriptor> temp = new List<DataDescriptor>();

            // A null descriptor leaves the list empty, so SetData clears the control.
            if (descriptor != null)
            {
                temp.Add(descriptor);
            }
            SetData(temp);
        }

        /// <summary>
        /// Displays the data descriptors for an object type
        /// </summary>
        /// <param name="objectType">The object type to use</param>
        public void SetData(ObjectKey objectType)
        {
            // objectType must not be null; its ClassType is sent to the data fetcher to build the
            // descriptors.
            SetData(CreateDataDescriptors(objectType.ClassType));
        }

        /// <summary>
        /// Appends schemas to the selected schemas
        /// </summary>
        /// <param name="descriptors">The schemas to display</param>
        public void AppendData(ICollection<DataDescriptor> descriptors)
        {
            // The node of the first descriptor in the argument becomes selected; selectNode
            // records whether any newly added descriptor already has a selected table.
            TreeNode firstAddedNode = null;
            bool selectNode = false;

            foreach (DataDescriptor descriptor in descriptors)
            {
                // A descriptor matching an existing one by fetcher type, tag and primary object
                // type is not added again, but its existing node can still become the selected
                // one.
                DataDescriptor foundDescriptor = FindDescriptor(descriptor);
                if (foundDescriptor == null)
                {
                    // The new DataDescriptor built from the argument is the instance stored in
                    // _descriptors, tagged in the tree and returned by GetData, not the caller's
                    // object.
                    foundDescriptor = new DataDescriptor(descriptor);
                    // Builds the main-table node and, recursively, the nodes of its child tables.
                    AppendContent(treeDescriptors.Nodes[0], foundDescriptor, foundDescriptor.MainTable);
                    _descriptors.Add(foundDescriptor);
                    if (foundDescriptor.IsAnyTableSelected())
                        selectNode = true;
                }
                if (firstAddedNode == null)
                {
                    // FindNode returns the root when the main table is null.
                    firstAddedNode = FindNode(foundDescriptor.GetMainTable());
                }
            }

            if (firstAddedNode != null)
            {
                // Setting SelectedNode raises AfterSelect, which fills the column list for that
                // table.
                treeDescriptors.SelectedNode = firstAddedNode;
                // Tree view doesn't show selection when it's not focused
                treeDescriptors.HideSelection = false;
            }

            // Setting Checked from code raises AfterCheck with action Unknown, which the handler
            // ignores, so no cascade to children happens here.
            if (selectNode)
                treeDescriptors.Nodes[0].Checked = true;
        }

        /// <summary>
        /// Appends a schema to the selected schemas
        /// </summary>
        /// <param name="descriptor">The schema to display</param>
        public void AppendData(DataDescriptor descriptor)
        {
            // A null descriptor appends nothing but still selects nothing, because the loop does
            // not run.
            List<DataDescriptor> temp = new List<DataDescriptor>();
            if (descriptor != null)
            {
                temp.Add(descriptor);
            }
            AppendData(temp);
        }

        /// <summary>
        /// Gets the schemas
        /// </summary>
        /// <returns>A collection with the selected schemas</returns>
        public ICollection<DataDescriptor> GetData()
        {
            // Returns a new list on each call, so adding or removing entries does not affect the
            // control; the descriptors in it are the stored instances.
            IList<DataDescriptor> data = new List<DataDescriptor>();
            foreach (DataDescriptor descriptor in _descriptors)
            {
                data.Add(descriptor);
            }
            return data;
        }

        /// <summary>
        /// Gets a descriptor for a specific index
        /// </summary>
        /// <param name="index">zero-based index</param>
        /// <returns>Null if index is out of bounds</returns>
        public DataDescriptor GetData(int index)
        {
            DataDescriptor data = null;
            foreach (DataDescriptor descriptor in _descriptors)
            {
                // The index counts down to zero; for index 2 it reads 2, 1, 0 and returns the
                // third descriptor. When the list ends first, the result stays null.
                if (index-- <= 0)
                {
                    data = descriptor;
                    break;
                }
            }

            return data;
        }
        #endregion

        /// <summary>
        /// Tries to translate a table name to a user friendly display name.
        /// </summary>
        /// <param name="tableName">Name of the table to be translated</param>
        /// <returns>Translated table name</returns>
        public static string TranslateTableName(string tableName)
        {
            string result = tableName;
            // When TypeManager knows no type for the name, the raw table name is returned.
            Type tableType = TypeManager.Instance[tableName];

            if (tableType != null)
                result = CoreUtilities.GetTranslatedNameFromType(tableType);

            return result;
        }

        /// <summary>
        /// Translates the column captions in a data table into more user friendly names / descriptions
        /// </summary>
        /// <param name="descriptor">Descriptor to use when translating the table</param>
        /// <param name="table">Table to translate</param>
        public static void TranslateColumnCaptions(DataDescriptor descriptor, DataTable table)
        {
            // The descriptor must contain a table with this table's name; its ClassType is used
            // for every resource lookup below.
            Type tableType = descriptor.GetTable(table.TableName).ClassType;

            if (tableType != null)
            {
                // The table keeps the UI culture name it was translated for under "CultureInfo";
                // when that equals the current UI culture the whole pass is skipped, and a culture
                // switch makes the next call translate again.
                if ((!table.ExtendedProperties.ContainsKey("CultureInfo")) ||
                    ((table.ExtendedProperties["CultureInfo"] as string) != CultureInfo.CurrentUICulture.Name))
                {
                    // One wrapper is reused, pointed at each column in turn, instead of creating
                    // one per column.
                    ExtendedDataColumn column = new ExtendedDataColumn(null);

                    foreach (DataColumn col in table.Columns)
                    {
                        // pd is null when the type has no property with the column's name; the
                        // tooltip attribute lookup is then skipped.
                        PropertyDescriptor pd = TypeDescriptor.GetProperties(tableType)[col.ColumnName];

                        col.Caption = CoreUtilities.GetTranslatedStringFromResourceId(tableType, col.ColumnName);
                        column.Column = col;

                        if (pd != null)
                        {
                            ToolTipTextAttribute ttta =
                                TypeDescriptor.GetProperties(tableType)[col.ColumnName].Attributes[
                                    typeof(ToolTipTextAttribute)] as ToolTipTextAttribute;

                            if (ttta != null)
                                column.Description = ttta.Text;
                        }

                        // Without a tooltip attribute, the description comes from the tooltip
                        // resource id derived from the column name.
                        if ((column.Description == null) && !string.IsNullOrWhiteSpace(col.ColumnName))
                            column.Description = CoreUtilities.GetTranslatedStringFromResourceId(tableType, Utilities.GetToolTipResourceId(col.ColumnName));

                        // A null caption, or one starting with "***", triggers a second lookup
                        // against the descriptor's fetcher type, which overwrites both caption and
                        // description.
                        if ((col.Caption == null) || col.Caption.StartsWith("***"))
                        {
                            Type fetcherType = LanneDex.CrossFire.Common.Core.TypeManager.Instance[descriptor.DataFetcherType];
                            col.Caption = CoreUtilities.GetTranslatedStringFromResourceId(fetcherType, col.ColumnName);
                            column.Description = CoreUtilities.GetTranslatedStringFromResourceId(fetcherType, Utilities.GetToolTipResourceId(col.ColumnName));
                        }
                    }
                    // Recorded only after every column is processed, so the next call for the same
                    // culture returns at once.
                    table.ExtendedProperties["CultureInfo"] = CultureInfo.CurrentUICulture.Name;
                }
            }
        }

        #region Private attributes methods

        private void UpdateControlStates()
        {
            // Remove is enabled only when the selected node is a direct child of the root, that is
            // a descriptor's main table; the root and nested child tables cannot be removed on
            // their own.
            buttonRemove.Enabled = (treeDescriptors.SelectedNode != null) && treeDescriptors.Nodes[0].Equals(treeDescriptors.SelectedNode.Parent);
            buttonRemove.Visible = !DisableTypeSelection;
            buttonAdd.Visible = !DisableTypeSelection;

            // With no descriptors left, for example after the last removal, the root check is
            // cleared.
            if (treeDescriptors.Nodes[0].Nodes.Count <= 0)
                treeDescriptors.Nodes[0].Checked = false;

            // Both move buttons follow the list selection and the removability of the neighbouring
            // columns.
            buttonMoveColumnUp.Enabled = CanMoveColumnUp();
            buttonMoveColumnDown.Enabled = CanMoveColumnDown();

            // With no list selection the description box is emptied.
            if (listBoxColumns.SelectedIndex == -1)
                textBoxDescription.Text = string.Empty;
        }

        private bool CanMoveColumnDown()
        {
            bool result = false;

            // Needs a selection that is not the last item; with four items, index 3 disables
            // moving down.
            if ((listBoxColumns.SelectedIndex >= 0) && (listBoxColumns.SelectedIndex < (listBoxColumns.Items.Count - 1)))
            {
                DataColumn selectedColumn = (listBoxColumns.Items[listBoxColumns.SelectedIndex] as LabeledItem).
                    ItemData as ExtendedDataColumn;
                DataColumn neighbourColumn = (listBoxColumns.Items[listBoxColumns.SelectedIndex + 1] as LabeledItem).
                    ItemData as ExtendedDataColumn;

                // Both columns must pass DataColumnCollection.CanRemove, which rejects columns
                // tied to a relation, constraint or expression.
                result = selectedColumn.Table.Columns.CanRemove(selectedColumn) &&
                         neighbourColumn.Table.Columns.CanRemove(neighbourColumn);
            }

            return result;
        }

        private bool CanMoveColumnUp()
        {
            bool result = false;

            // Needs a selection below the first item; index 0 disables moving up.
            if (listBoxColumns.SelectedIndex >= 1)
            {
                DataColumn selectedColumn = (listBoxColumns.Items[listBoxColumns.SelectedIndex] as LabeledItem).
                    ItemData as ExtendedDataColumn;
                DataColumn neighbourColumn = (listBoxColumns.Items[listBoxColumns.SelectedIndex - 1] as LabeledItem).
                    ItemData as ExtendedDataColumn;

                result = selectedColumn.Table.Columns.CanRemove(selectedColumn) &&
                         neighbourColumn.Table.Columns.CanRemove(neighbourColumn);
            }

            return result;
        }

        private void ExchangeColumns(ExtendedDataColumn column1, ExtendedDataColumn column2)
        {
            // Swapping TabOrder is what keeps a move, since ShowSelectedNode sorts by it; for
            // example orders 3 and 5 become 5 and 3.
            int tabOrder = column1.TabOrder;

            column1.TabOrder = column2.TabOrder;
            column2.TabOrder = tabOrder;
        }

        /// <summary>
        /// Adds the selected columns of each checked node whose table is selected, and recurses
        /// into every child whether or not that child's parent is checked.
        /// </summary>
        private int CountSelectedColumns(TreeNode parentNode)
        {
            int result = 0;

            foreach (TreeNode node in parentNode.Nodes)
            {
                if (node.Checked)
                {
                    var table = node.Tag as ExtendedDataTable;

                    if (table != null && table.IsSelected)
                    {
                        result += CountSelectedColumns((DataTable)table);
                    }
                }
                result += CountSelectedColumns(node);
            }

            return result;
        }

        private int CountSelectedColumns(DataTable table)
        {
            int result = 0;

            // One wrapper is reused for every column of the table.
            ExtendedDataColumn column = new ExtendedDataColumn(null);

            foreach (DataColumn col in table.Columns)
            {
                column.Column = col;
                if (column.IsSelected)
                {
                    result++;
                }
            }

            return result;
        }

        private void ClearContent()
        {
            // The root node is kept; only descriptor nodes are removed.
            if (treeDescriptors.Nodes.Count > 0)
                treeDescriptors.Nodes[0].Nodes.Clear();

            // Unchecking from code passes through AfterCheck without any cascade.
            treeDescriptors.Nodes[0].Checked = false;
            listBoxColumns.Items.Clear();
            textBoxDescription.Text = string.Empty;
        }

        private void AppendContent(TreeNode parentNode, DataDescriptor descriptor, string tableName)
        {
            // tableName must name a table of the descriptor's schema.
            ExtendedDataTable table = new ExtendedDataTable(descriptor.DataSchema.Tables[tableName]);
            ChildCollectionAccess childAccess = table.AccessLevel;

            // A table with access level Unknown is always shown; otherwise a table whose level
            // shares no flag with AccessLevel is skipped together with its whole subtree.
            if (childAccess != ChildCollectionAccess.Unknown &&
                (childAccess & _access) == ChildCollectionAccess.Unknown)
            {
                // No access to child table
                return;
            }

            TreeNode node = new TreeNode(table.DisplayName);
            node.Tag = table;
            // Captions and descriptions are translated once here so the column list can show them
            // later.
            TranslateColumnCaptions(descriptor, table);

            // Every relation whose parent is this table adds the child table as a nested node,
            // built before this node joins the tree.
            foreach (DataRelation relation in descriptor.DataSchema.Relations)
            {
                if (relation.ParentTable.Equals(table.Table))
                {
                    AppendContent(node, descriptor, relation.ChildTable.TableName);
                }
            }

            // The subtree is complete before it is added to the parent node.
            parentNode.Nodes.Add(node);

            // Checked is set from code, so AfterCheck ignores it; in read-only mode BeforeCheck
            // cancels it.
            if (table.IsSelected)
                node.Checked = true;
        }

        private void ShowSelectedNode(TreeNode node)
        {
            // The root node has no table in its Tag, so selecting it only empties the list.
            if (node != null)
            {
                DataTable dataTable = (node.Tag as ExtendedDataTable);
                IDictionary<int, ExtendedDataColumn> sortedColumns = new SortedDictionary<int, ExtendedDataColumn>();

                // Items checked below raise ItemCheck; the flag lets them pass the read-only
                // block.
                _loadingListBox = true;

                listBoxColumns.Items.Clear();

                if (dataTable != null)
                {
                    DataDescriptor descriptor = FindDescriptor(dataTable);
                    ExtendedDataColumn column = new ExtendedDataColumn(null);

                    foreach (DataColumn col in dataTable.Columns)
                    {
                        column.Column = col;
                        bool isChecked = column.IsSelected;

                        // The filter decides listing only; an unlisted column keeps its IsSelected
                        // value.
                        bool columnSelectable = IsColumnSelectable(descriptor, column);

                        if (columnSelectable)
                        {
                            var tabOrder = column.TabOrder;
                            // Equal TabOrders are moved to the next free key: two columns at 3
                            // become 3 and 4, and a third at 4 then becomes 5. The column's own
                            // TabOrder is not changed.
                            while (sortedColumns.ContainsKey(tabOrder))
                                tabOrder++;

                            // A new wrapper per entry is needed because the loop's wrapper is
                            // reused for the next column.
                            sortedColumns.Add(tabOrder, new ExtendedDataColumn(col));
                        }
                    }

                    foreach (var col in sortedColumns.Values)
                    {
                        listBoxColumns.Items.Add(new LabeledItem(col.Column.Caption,
                                       col));

                        if (col.IsSelected)
                        {
                            // This raises ItemCheck and so OnColumnChecked with an unchanged
                            // value; the column itself raises no SchemaChanged, but its table and
                            // ancestors are still marked selected.
                            listBoxColumns.SetItemChecked(listBoxColumns.Items.Count - 1, true);
                        }
                    }
                }

                _loadingListBox = false;
                UpdateControlStates();
            }
        }

        /// <summary>
        /// With the defaults (user-selectable, binary and ClassType shown, the rest hidden), a
        /// visible user-selectable column is listed, while a column that is only persistent is not,
        /// unless ShowPersistent is set.
        /// </summary>
        private bool IsColumnSelectable(DataDescriptor descriptor, ExtendedDataColumn column)
        {
            bool result = false;
            bool userSelectable = column.IsUserSelectable;
            bool persistent = column.IsPersistent;
            bool matchable = column.IsMatchable;
            bool isPrimaryKey = column.IsPrimaryKey;
            bool isHidden = column.IsHidden;
            bool isObjectKey = column.IsObjectKey;
            bool isBinary = false;

            if (!_ignoreDefaultColumnFilter)
            {
                // Hidden columns are never listed under the default filter, whatever the Show
                // flags say.
                if (isHidden)
                    return false;

                if (column.Column.DataType == typeof(byte[]))
                    isBinary = true;

                // Any enabled flag that matches lists the column; a column counts as misc when it
                // is none of user-selectable, persistent, primary key or object key.
                result = (ShowUserSelectable && userSelectable) ||
                         (ShowMatchable && matchable) ||
                         (ShowPersistent && persistent) ||
                         (ShowPrimaryKey && isPrimaryKey) ||
                         (ShowObjectKey && isObjectKey) ||
                         (ShowMisc &&
                          !userSelectable &&
                          !persistent &&
                          !isPrimaryKey &&
                          !isObjectKey);

                if (!ShowBinary)
                {
                    if (isBinary)
                        result = false;
                }

                // A column named "ObjectKey" is always left out under the default filter, even
                // with ShowObjectKey set.
                if (result && (column.Column.ColumnName == "ObjectKey"))
                    result = false;

                // The ClassType column is listed only while ShowClassType is true.
                if (result && column.Column.ColumnName == "ClassType" && !ShowClassType)
                    result = false;
            }
            else
                result = true;

            // The custom filter can only remove columns that already passed, or every column when
            // the default filter is ignored.
            if (result && _columnFilter != null)
                result = _columnFilter(descriptor, column);

            // No-access columns are always left out, even by a custom filter.
            return result && !column.IsNoAccess;
        }

        private ICollection<DataDescriptor> CreateDataDescriptors(Type primaryObjectType)
        {
            Type fetcherType = TypeManager.Instance[_fetcherType];
            if (fetcherType == null)
                fetcherType = typeof(LanneDex.CrossFire.Common.Objects.DataQueryService);

            // The created object must implement IDataFetcher; the using block disposes it once the
            // descriptors are built.
            using (IDataFetcher dataFetcher = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.CreateObject(fetcherType) as IDataFetcher)
            {
                return dataFetcher.CreateDescriptors(primaryObjectType);
            }
        }
        #endregion

        #region Private helper methods

        private TreeNode FindNode(ExtendedDataTable table)
        {
            // A null table maps to the root node, which is how user checks on the root reach
            // OnTableChecked.
            if (table != null)
            {
                return FindNode(treeDescriptors.Nodes[0], table);
            }
            return treeDescriptors.Nodes[0];
        }

        /// <summary>
        /// Depth-first search using table.Equals against each node's Tag; the first match ends the
        /// search, and null means no node matches.
        /// </summary>
        private TreeNode FindNode(TreeNode parentNode, ExtendedDataTable table)
        {
            TreeNode result = null;

            foreach (TreeNode node in parentNode.Nodes)
            {
                if (table.Equals(node.Tag))
                {
                    result = node;
                }
                else
                {
                    result = FindNode(node, table);
                }

                if (result != null)
                    break;
            }

            return result;
        }

        private void OnColumnChecked(ExtendedDataColumn column, bool columnChecked)
        {
            bool raiseEvent = false;

            // Only a real change of IsSelected raises SchemaChanged.
            raiseEvent |= (column.IsSelected != columnChecked);
            column.IsSelected = columnChecked;
            // Checking a column selects its table and every ancestor table, without touching the
            // table's other columns; unchecking leaves the table selected.
            if (columnChecked)
                OnTableChecked(new ExtendedDataTable(column.Column.Table), columnChecked, false);

            if (raiseEvent)
                RaiseEvent(SchemaChanged);
        }

        private void OnAppendDescriptor()
        {
            // The type list is pushed to the dialog only after BrowsableTypes was assigned, and
            // then only once.
            if (_isBrowsableTypeListModified)
            {
                _selectionControl.TypePickerTypeList = _browsableTypesList.Count == 0 ? null : _browsableTypesList;
                _isBrowsableTypeListModified = false;
            }

            // A cancelled dialog or an empty selection adds nothing and raises no event.
            if (_selectionControl.DoSelectionControl() == DialogResult.OK &&
                _selectionControl.SelectedCount > 0)
            {
                // Only the first selected entry is used; its Tag must be an ObjectKey.
                ObjectKey objectKey = _selectionControl.SelectedList[0].Tag as ObjectKey;
                ICollection<DataDescriptor> newDescriptors = CreateDataDescriptors(objectKey.ClassType);

                AppendData(newDescriptors);
                RaiseEvent(SchemaChanged);
            }

            // Expands the tree when the root is collapsed, whether or not anything was added.
            if (!treeDescriptors.Nodes[0].IsExpanded)
                treeDescriptors.ExpandAll();
        }

        private void OnRemoveDescriptor(DataDescriptor descriptor)
        {
            // First remove nodes from the tree
            foreach (TreeNode node in treeDescriptors.Nodes[0].Nodes)
            {
                // Only direct children of the root are compared, so the descriptor's main-table
                // node is the one removed.
                if (descriptor.GetMainTable().Equals(node.Tag))
                {
                    treeDescriptors.Nodes[0].Nodes.Remove(node);
                    _descriptors.Remove(descriptor);
                    // Leaving the loop at once is required because the node collection was just
                    // changed while being enumerated.
                    break;
                }
            }
            UpdateControlStates();
        }

        private ExtendedDataColumn GetDataColumn(int index)
        {
            // Items are always LabeledItem entries wrapping an ExtendedDataColumn, as built by
            // ShowSelectedNode.
            return (listBoxColumns.Items[index] as LabeledItem).ItemData as ExtendedDataColumn;
        }

        private DataDescriptor FindDescriptor(DataDescriptor descriptor)
        {
            DataDescriptor result = null;

            foreach (DataDescriptor desc in _descriptors)
            {
                // Two descriptors match when fetcher type, fetcher tag and primary object type are
                // equal.
                if (desc.DataFetcherType == descriptor.DataFetcherType &&
                    desc.DataFetcherTag == descriptor.DataFetcherTag &&
                    desc.PrimaryObjectType == descriptor.PrimaryObjectType)
                {
                    result = desc;
                    break;
                }
            }

            return result;
        }

        private DataDescriptor FindDescriptor(DataColumn column)
        {
            // Walks column to table to data set; a null at any step yields null.
            return FindDescriptor(column != null ? column.Table : null);
        }

        private DataDescriptor FindDescriptor(DataTable table)
        {
            return FindDescriptor(table != null ? table.DataSet : null);
        }

        private DataDescriptor FindDescriptor(DataSet dataSet)
        {
            DataDescriptor result = null;
            if (dataSet != null)
            {
                foreach (DataDescriptor desc in _descriptors)
                {
                    // The data set must be the descriptor's own schema object.
                    if (dataSet.Equals(desc.DataSchema))
                    {
                        result = desc;
                        break;
                    }
                }
            }

            return result;
        }

        private DataDescriptor FindDescriptor(ExtendedDataTable mainTable)
        {
            DataDescriptor result = null;

            foreach (DataDescriptor desc in _descriptors)
            {
                // Matches against each descriptor's main table, as stored in the Tag of the root's
                // children.
                if (mainTable.Equals(desc.GetMainTable()))
                {
                    result = desc;
                    break;
                }
            }

            return result;
        }

        private void OnTableChecked(ExtendedDataTable table, bool isChecked, bool updateChildren)
        {
            bool raiseEvent = false;

            // Looked up before the null check, since FindNode maps a null table to the root.
            TreeNode tableNode = FindNode(table);

            if (table != null)
            {
                raiseEvent |= (table.IsSelected != isChecked);
                table.IsSelected = isChecked;
            }

            // Walking up from the node checks every ancestor node and marks each ancestor's table
            // selected, so a selected child table never sits under an unselected parent.
            if (isChecked)
            {
                // Make sure that all parents are checked
                TreeNode parent = tableNode;

                while (parent != null)
                {
                    ExtendedDataTable parentTable = parent.Tag as ExtendedDataTable;
                    if (parentTable != null)
                    {
                        raiseEvent |= (table.IsSelected != isChecked);
                        table.IsSelected = isChecked;
                    }
                    parent.Checked = isChecked;
                    ExtendedDataTable nodeTable = parent.Tag as ExtendedDataTable;
                    if (nodeTable != null)
                    {
                        nodeTable.IsSelected = isChecked;
                    }
                    parent = parent.Parent;
                }
            }

            // Set only for user checks in the tree, so column checks do not spread to whole
            // tables.
            if (updateChildren)
            {
                if (table != null)
                {
                    // Select/Deselect all the columns in the table
                    DataDescriptor descriptor = FindDescriptor(table.Table);
                    // Only columns that pass IsColumnSelectable are changed; filtered columns keep
                    // their state.
                    ExtendedDataColumn decorator = new ExtendedDataColumn(null);

                    foreach (DataColumn col in table.Table.Columns)
                    {
                        decorator.Column = col;
                        if (IsColumnSelectable(descriptor, decorator))
                        {
                            raiseEvent |= (decorator.IsSelected != isChecked);
                            decorator.IsSelected = isChecked;
                        }
                    }
                }

                // Select/Deselect child tables
                foreach (TreeNode node in tableNode.Nodes)
                {
                    raiseEvent |= (node.Checked != isChecked);
                    node.Checked = isChecked;
                    OnTableChecked(node.Tag as ExtendedDataTable, isChecked, updateChildren);
                }

                // The list is rebuilt so its checkboxes show the new column states.
                if (treeDescriptors.SelectedNode != null)
                    ShowSelectedNode(treeDescriptors.SelectedNode);
            }

            // SchemaChanged is raised once per call when anything changed, plus once more for each
            // recursive call that changed something.
            if (raiseEvent)
                RaiseEvent(SchemaChanged);
        }

        private void OnMoveColumnUp()
        {
            OnMoveColumn(-1);
        }

        private void OnMoveColumnDown()
        {
            OnMoveColumn(1);
        }

        private void OnMoveColumn(int step)
        {
            // The caller must have checked CanMoveColumnUp or CanMoveColumnDown so that index +
            // step is a valid item.
            int index = listBoxColumns.SelectedIndex;
            ExtendedDataColumn selectedColumn = GetDataColumn(index);
            ExtendedDataColumn targetColumn = GetDataColumn(index + step);
            object targetItem = listBoxColumns.Items[index + step];
            // Moving the neighbour to the other side swaps the pair: with index 2 and step -1, the
            // item at 1 is reinserted at 2, leaving the selected item at 1.
            listBoxColumns.Items.RemoveAt(index + step);
            listBoxColumns.Items.Insert(index, targetItem);
            // The reinserted item loses its check, so both checks are set again from the column
            // wrappers; ItemCheck then sees unchanged values.
            listBoxColumns.SetItemChecked(index, targetColumn.IsSelected);
            listBoxColumns.SetItemChecked(index + step, selectedColumn.IsSelected);
            ExchangeColumns(selectedColumn, targetColumn);
            // Clearing first makes sure SelectedIndexChanged runs for the final index and
            // refreshes the description and buttons.
            listBoxColumns.SelectedIndex = -1;
            listBoxColumns.SelectedIndex = index + step;
            RaiseEvent(SchemaChanged);
        }
        #endregion

        #region Control events
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            OnAppendDescriptor();
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            // Remove is enabled only for a direct child of the root, so the selected node's Tag is
            // a descriptor's main table.
            OnRemoveDescriptor(FindDescriptor(treeDescriptors.SelectedNode.Tag as ExtendedDataTable));
            RaiseEvent(SchemaChanged);
        }

        private void listBoxColumns_MouseClick(object sender, MouseEventArgs e)
        {
            // A click in the leftmost 15 pixels toggles the item at once, unless it is the item
            // recorded by the last SelectedIndexChanged.
            if (e.Location.X < 15)
            {
                int index = listBoxColumns.IndexFromPoint(e.Location);
                if (index >= 0 && index != listBoxColumns_lastSelectedIndex)
                {
                    listBoxColumns.SetItemChecked(index, !listBoxColumns.GetItemChecked(index));
                }
            }
        }

        private void listBoxColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stored for the mouse handler's check.
            listBoxColumns_lastSelectedIndex = listBoxColumns.SelectedIndex;

            if (listBoxColumns.SelectedIndex >= 0)
            {
                var item = listBoxColumns.SelectedItem as LabeledItem;
                var data = item.ItemData as ExtendedDataColumn;
                textBoxDescription.Text = data.Description;
            }
            else
                textBoxDescription.Text = null;

            UpdateControlStates();
        }

        private void listBoxColumns_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            var item = listBoxColumns.Items[e.Index] as LabeledItem;

            // In read-only mode a user check is reverted by restoring the old value, while loads
            // done by ShowSelectedNode still pass.
            if (_makeReadOnly && !_loadingListBox)
            {
                e.NewValue = e.CurrentValue;
                return;
            }

            OnColumnChecked(item.ItemData as ExtendedDataColumn, e.NewValue == CheckState.Checked);
        }

        private void treeDescriptors_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Fills the column list for the new node before the button states are updated.
            ShowSelectedNode(e.Node);
            UpdateControlStates();
        }

        private void treeDescriptors_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Action Unknown means Checked was set from code; those changes are ignored, so
            // programmatic checks never cascade.
            if (e.Action != TreeViewAction.Unknown)
            {
                // With no descriptors, a user check on the root is undone.
                if ((treeDescriptors.Nodes[0].Nodes.Count == 0) && e.Node.Checked)
                {
                    e.Node.Checked = false;
                    return;
                }

                OnTableChecked(e.Node.Tag as ExtendedDataTable,
                               e.Node.Checked,
                               true);
                // Make sure focus moves to the table when it is checked
                treeDescriptors.SelectedNode = e.Node;
            }
        }

        private void buttonMoveColumnUp_Click(object sender, EventArgs e)
        {
            OnMoveColumnUp();
            UpdateControlStates();
        }

        private void buttonMoveColumnDown_Click(object sender, EventArgs e)
        {
            OnMoveColumnDown();
            UpdateControlStates();
        }


        #endregion

        #region ICrossfireUserControl Members

        /// <summary>
        /// The control is to be saved
        /// </summary>
        /// <returns></returns>
        public bool Saving()
        {
            // Saving, Cancel and Initialized pass to the selection control; only Initialized and
            // Reset also clear this control's flag.
            return _selectionControl.Saving();
        }

        /// <summary>
        /// The control is completely initialized
        /// </summary>
        public void Initialized()
        {
            ((ICrossfireUserControl)_selectionControl).Initialized();
            // Clears the modified flag so setup done before this call does not count as a change.
            _dataModified = false;
        }

        /// <summary>
        /// Cancels pending changes
        /// </summary>
        public void Cancel()
        {
            _selectionControl.Cancel();
        }

        #endregion

        #region ICrossfireReadOnly Members
        /// <summary>
        /// The control a reset so it is no longer marked as modified
        /// </summary>
        public void Reset()
        {
            // Clears both this control's flag and the selection control's state.
            _dataModified = false;
            _selectionControl.Reset();
        }
        #endregion

        private void treeDescriptors_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            // In read-only mode every check change is cancelled, including Checked set from code.
            if (_makeReadOnly)
                e.Cancel = true;
        }
    }
}
