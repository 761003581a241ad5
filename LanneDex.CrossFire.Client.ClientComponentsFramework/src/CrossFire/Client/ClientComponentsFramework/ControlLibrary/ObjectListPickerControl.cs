/*
 * Shows a list of object keys in a read-only grid and lets the user add entries through a shared
 * selection dialog and remove them with a toolbar button. _objectList holds the keys and Value
 * exposes it. Reset rebuilds the grid rows from that list, and each row keeps its ObjectKey in
 * Tag. Saving copies the row Tags back into the list and pushes a "Value" data binding. Per-type
 * TypeConfig entries tune the dialog each time its selected type changes, and fall back to this
 * control's own SelectionStyle properties. The dialog is created lazily and thrown away whenever
 * the type set changes or the handle is destroyed.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Client.Core;
using Infragistics.Win.UltraWinGrid;
using System.Linq;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    /// <summary>
    /// ObjectListPickerControl User Control.
    /// This is a composite control to view and edit a list of selected objects.
    /// </summary>
    public class ObjectListPickerControl : UserControl, ICrossfireUserControl
    {
        #region Fields

        /// <summary>
        /// Property keys looked up both in ObjectKey.Tag, which holds values cached with the key,
        /// and in the fetched object's Property bag.
        /// </summary>
        private const string PROP_NAME = "Name";
        private const string PROP_DESCRIPTION = "Description";

        /// <summary>
        /// Raw type names kept only while in design mode, so the designer can round-trip names that
        /// may not resolve to runtime types.
        /// </summary>
        private List<string> _validTypeNames = new List<string>();
        private List<TypeConfig> _validTypes = new List<TypeConfig>();
        /// <summary>
        /// Backing field for SelectionForm; null means the dialog will be rebuilt from the current
        /// _validTypes on next access.
        /// </summary>
        private ObjectSelectionControlForm _selectionForm;
        /// <summary>
        /// Current selection, in grid order after Saving; AppendObjectKey builds one grid row per
        /// entry.
        /// </summary>
        private List<ObjectKey> _objectList = new List<ObjectKey>();

        private IContainer components;
        private ToolStrip toolStrip1;
        private DataGridView gridObjectList;
        private ToolStripButton buttonAdd;
        private ToolStripButton buttonRemove;
        private DataGridViewTextBoxColumn columnName;
        private DataGridViewTextBoxColumn columnType;
        private DataGridViewTextBoxColumn columnDescription;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Creates the composite list picker control.
        /// </summary>
        public ObjectListPickerControl()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Private Methods

        /// <summary>
        /// Lazily builds the dialog from the configured types, passing true for its second
        /// constructor argument. Assigning replaces the cached dialog: the old one is unhooked and
        /// disposed, and assigning null forces a rebuild on next use.
        /// </summary>
        private ObjectSelectionControlForm SelectionForm
        {
            get
            {
                if (_selectionForm == null)
                {
                    _selectionForm = AdjustSelectionForm(new ObjectSelectionControlForm(_validTypes.Select(config => config.ObjectType).ToList(), true));
                }

                return _selectionForm;
            }

            set
            {
                if (_selectionForm != null)
                {
                    // Unhook before disposing so the disposed dialog no longer calls
                    // OnTypeSelected on this control.
                    _selectionForm.TypeSelectionChanged -= OnTypeSelected;
                    _selectionForm.Dispose();
                }

                _selectionForm = value;
                AdjustSelectionForm(_selectionForm);
            }
        }

        /// <summary>
        /// Subscribes OnTypeSelected on a non-null dialog and returns it, so the getter can create
        /// and hook the dialog in a single expression.
        /// </summary>
        private ObjectSelectionControlForm AdjustSelectionForm(ObjectSelectionControlForm selectionForm)
        {
            if (selectionForm != null)
            {
                selectionForm.TypeSelectionChanged += OnTypeSelected;
            }
            return selectionForm;
        }

        /// <summary>
        /// Runs whenever the dialog's selected type changes. It pushes the matching TypeConfig onto
        /// the dialog. Each nullable setting in the config wins when it has a value; otherwise the
        /// control-wide property is used. For example, AllowObjectCreation = null in the config
        /// with this control's AllowObjectCreation = true enables the New button.
        /// </summary>
        private void OnTypeSelected(object sender, EventArgs e)
        {
            ObjectSelectionControlForm selectionForm = sender as ObjectSelectionControlForm;
            if (selectionForm != null)
            {
                // Match is by Type reference equality against each config's ObjectType; the first
                // match wins if two configs share a type.
                TypeConfig config = _validTypes.Find(item => item.ObjectType == selectionForm.SelectedType);
                if (config != null)
                {
                    selectionForm.WhereClause = config.WhereClause;
                    selectionForm.WhereArgs = config.WhereArgs;
                    selectionForm.EnableNewButton = config.AllowObjectCreation.HasValue ? config.AllowObjectCreation.Value : AllowObjectCreation;
                    selectionForm.EnableObjectsButton = config.EnableObjectsButton.HasValue ? config.EnableObjectsButton.Value : EnableObjectsButton;
                    selectionForm.EnableGroupButton = config.AllowGroupSelection.HasValue ? config.AllowGroupSelection.Value : AllowGroupSelection;
                    selectionForm.GroupWhereClause = config.GroupWhereClause;
                    selectionForm.GlobalOnlyOverride = config.GlobalOnlyOverride.HasValue ? config.GlobalOnlyOverride.Value : GlobalOnlyOverride;
                    selectionForm.LocalOnly = config.LocalOnly.HasValue ? config.LocalOnly.Value : LocalOnly;
                    selectionForm.NoFilter = config.NoFilter.HasValue ? config.NoFilter.Value : NoFilter;
                    // ShowTemplates is nullable on both sides, so a config with a value passes it
                    // through and null still defers to the control's own nullable setting.
                    selectionForm.ShowTempaltes = config.ShowTemplates.HasValue ? config.ShowTemplates : ShowTemplates;
                    selectionForm.Info = config.Info;
                }
                else
                {
                    // For a type with no config, only the control-wide flags are applied.
                    // WhereClause, WhereArgs, GroupWhereClause and Info keep whatever the
                    // previously selected type left on the dialog.
                    selectionForm.EnableObjectsButton = EnableObjectsButton;
                    selectionForm.EnableGroupButton = AllowGroupSelection;
                    selectionForm.EnableNewButton = AllowObjectCreation;
                    selectionForm.ShowTempaltes = ShowTemplates;
                    selectionForm.GlobalOnlyOverride = GlobalOnlyOverride;
                    selectionForm.LocalOnly = LocalOnly;
                    selectionForm.NoFilter = NoFilter;
                }
            }
        }

        #endregion Private Methods

        #region Configuration Properties

        /// <summary>
        /// Gets/sets whether this control shows the description column
        /// </summary>
        [Browsable(true)]
        [DefaultValue(false)]
        [Category("GridLayout")]
        public bool ShowDescription
        {
            // Visibility is read from and written to the grid column directly, so no separate
            // field holds this setting.
            get { return this.columnDescription.Visible; }
            set { this.columnDescription.Visible = value; }
        }

        /// <summary>
        /// Gets/sets whether this control shows the object type column
        /// </summary>
        [Browsable(true)]
        [DefaultValue(true)]
        [Category("GridLayout")]
        public bool ShowObjectType
        {
            get { return this.columnType.Visible; }
            set { this.columnType.Visible = value; }
        }

        /// <summary>
        /// Gets/sets list of type names - for use in properties
        /// </summary>
        [Browsable(true)]
        [Localizable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("SelectionStyle")]
        [Editor(@"System.Windows.Forms.Design.StringCollectionEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", 
            typeof(System.Drawing.Design.UITypeEditor))]
        public ICollection<string> ValidTypeNames
        {
            // In design mode the raw stored names are returned. At run time the names are derived
            // from the configured types' full names, so unresolved names set earlier do not
            // appear.
            get
            {
                if (DesignMode)
                    return _validTypeNames;

                if (_validTypes == null)
                    return new List<string>();

                return _validTypes.Select(config => config.ObjectType.FullName).ToList();
            }

            set
            {
                // In design mode the raw names are stored, and execution still falls through to
                // also build ValidTypes from them.
                if (DesignMode)
                {
                    _validTypeNames.Clear();
                    _validTypeNames.AddRange(value);
                }

                if (value != null)
                {
                    // Each name is resolved with DataUtilities.FindTypeByName, and names that do
                    // not resolve are dropped. Each surviving type gets a default TypeConfig, so
                    // any existing per-type settings are replaced, not merged.
                    ValidTypes = value.Select(typeName => DataUtilities.FindTypeByName(typeName))
                        .Where(type => type != null)
                        .Select(type => new TypeConfig(type))
                        .ToList();
                }
            }
        }

        /// <summary>
        /// Gets/Sets type configurations
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IEnumerable<TypeConfig> ValidTypes
        {
            get { return _validTypes; }
            set
            {
                // Despite its name, the flag is true when the sets differ. That covers null
                // replacing a non-empty list, or either side holding an item the other lacks.
                // TypeConfig does not override Equals, so items compare by reference, and order
                // and duplicates are ignored by Except.
                bool equalCollections =
                    (value == null && _validTypes.Count() > 0) || (value != null && (_validTypes.Except(value).Count() > 0 || value.Except(_validTypes).Count() > 0));

                // When nothing differs, the list and the cached dialog stay untouched.
                if (equalCollections)
                {
                    _validTypes.Clear();
                    if (value != null)
                    {
                        _validTypes.AddRange(value);
                    }

                    // Dropping the dialog makes the next SelectionForm access rebuild it with the
                    // new type list.
                    SelectionForm = null;									// Force dialog re-initialization since type may have changed
                }
            }
        }

        /// <summary>
        /// Gets/Sets whether group selection is enabled
        /// </summary>
        [Browsable(true)]
        [Category("SelectionStyle")]
        [DefaultValue(false)]
        public bool AllowGroupSelection
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Sets whether object creation is allowed from the selection dialog
        /// </summary>
        [Browsable(true)]
        [Category("SelectionStyle")]
        [DefaultValue(false)]
        public bool AllowObjectCreation
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Sets whether the objects button is shown
        /// </summary>
        [Browsable(true)]
        [Category("SelectionStyle")]
        [DefaultValue(false)]
        public bool EnableObjectsButton
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Sets whether this dialog should ignore local/global status of templates and just display global objects
        /// </summary>
        [Browsable(true)]
        [Category("SelectionStyle")]
        [DefaultValue(false)]
        public bool GlobalOnlyOverride
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Sets whether this dialog should ignore local/global status of templates and just display local objects
        /// </summary>
        [Browsable(true)]
        [Category("SelectionStyle")]
        [DefaultValue(false)]
        public bool LocalOnly
        {
            get;
            set;
        }

        /// <summary>
        /// ObjectSelectionControlForm will initialize without filter or preselected options for those commands that will not populate objects until after column changes/column filters are applied.
        /// When true table in the ObjectSelectionControlForm will be loaded with all objects for objecttype.
        /// </summary>
        [Browsable(true)]
        [Category("SelectionStyle")]
        [DefaultValue(false)]
        public bool NoFilter
        {
            get;
            set;
        }

        /// <summary>
        /// Override for TemplatesButton.Show set within the dialog controls based on template scope.
        /// </summary>
        [Browsable(true)]
        [Category("SelectionStyle")]
        [DefaultValue(null)]
        public bool? ShowTemplates
        {
            get;
            set;
        }

        #endregion Configuration Properties

        #region Data Properties

        /// <summary>
        /// Gets/Sets object list
        /// </summary>
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IEnumerable<ObjectKey> Value
        {
            get { return _objectList; }
            set
            {
                // True when null is assigned, even if the list is already empty, or when either
                // side holds a key the other lacks. Set comparison means reordering or duplicating
                // the same keys leaves the grid alone.
                bool equalCollections = (value == null) || (_objectList.Except(value).Count() > 0 || value.Except(_objectList).Count() > 0);
                if (equalCollections)
                {
                    _objectList.Clear();
                    if (value != null)
                    {
                        _objectList.AddRange(value);
                    }

                    // Rebuilds the grid from the new list and clears IsChanged, so assigning Value
                    // counts as loading, not editing.
                    Reset();
                }
            }
        }

        #endregion Data Properties

        #region ICrossfireUserControl

        /// <summary>
        /// Commits any pending grid edit, then rebuilds _objectList from the row Tags in current
        /// grid order. It then pushes the result through a "Value" data binding if one exists. It
        /// always reports success.
        /// </summary>
        bool ICrossfireUserControl.Saving()
        {
            gridObjectList.EndEdit();
            _objectList.Clear();
            foreach (DataGridViewRow gridRow in gridObjectList.Rows)
            {
                _objectList.Add(gridRow.Tag as ObjectKey);
            }

            // Only a binding whose PropertyName is exactly "Value" is written; other bindings on
            // the control are left alone.
            var valueBinding = DataBindings.OfType<Binding>().FirstOrDefault(item => item.PropertyName == "Value");
            if(valueBinding != null)
            valueBinding.WriteValue();

            return true;
        }

        /// <summary>
        /// Reloads the grid, discards the dialog so it is rebuilt with current settings, and leaves
        /// the control marked unchanged.
        /// </summary>
        void ICrossfireUserControl.Initialized()
        {
            Reset();
            SelectionForm = null;
            IsChanged = false;
        }

        void ICrossfireUserControl.Cancel()
        {
            
        }

        /// <summary>
        /// Gets/Sets error provider
        /// </summary>
        ErrorProvider ICrossfireUserControl.FormErrorProvider { get; set; }

        /// <summary>
        /// Gets/Sets help provider
        /// </summary>
        HelpProvider ICrossfireUserControl.FormHelpProvider { get; set; }

        /// <summary>
        /// Gets/Sets tooltip
        /// </summary>
        ToolTip ICrossfireUserControl.FormToolTip { get; set; }

        /// <summary>
        /// Gets/Sets data object
        /// </summary>
        IDataServiceObject ICrossfireUserControl.DataObject { get; set; }

        #endregion ICrossfireUserControl

        #region Public methods

        /// <summary>
        /// Gets/Sets whether active UI fields hold data no longer commited to the database
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsChanged { get; private set; }

        /// <summary>
        /// Resets the UI using existing set of objects to initialize UI
        /// </summary>
        public void Reset()
        {
            // Clearing first keeps the grid one-to-one with _objectList; without it Reset would
            // duplicate rows.
            gridObjectList.Rows.Clear();
            foreach (ObjectKey objKey in _objectList)
            {
                AppendObjectKey(objKey);
            }

            UpdateState();
            IsChanged = false;
        }

        #endregion Public methods

        #region Event handlers

        /// <summary>
        /// Applies AllowGroupSelection before showing the dialog, although OnTypeSelected may
        /// override it per type. Keys already in the list are skipped, so adding the same object
        /// twice leaves a single row.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            SelectionForm.EnableGroupButton = AllowGroupSelection;
            // The dialog is reused between clicks, so earlier picks must be cleared or they would
            // be added again.
            SelectionForm.ClearSelection();

            if (SelectionForm.ShowDialog() == DialogResult.OK)
            {
                foreach (ObjectKey objKey in SelectionForm.SelectedObjects)
                {
                    if(!_objectList.Contains(objKey))
                    {
                        _objectList.Add(objKey);
                        // AppendObjectKey also sets IsChanged, so only clicks that add at least
                        // one new key mark the control changed.
                        AppendObjectKey(objKey);
                    }
                }
            }

            UpdateState();
        }

        /// <summary>
        /// Removes the selected rows and their keys from _objectList. Rows marked as no-privilege
        /// are filtered out by GetSelectedRowIndexes and never removed.
        /// </summary>
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            IEnumerable<int> selectedRowIndexes = GetSelectedRowIndexes();
            // Highest index first, so removing a row does not shift the indexes still to be
            // processed. With rows 1 and 3 selected, row 3 goes before row 1.
            foreach (int rowIndex in selectedRowIndexes.OrderByDescending(index => index))
            {
                ObjectKey objKey = (ObjectKey)gridObjectList.Rows[rowIndex].Tag;
                if (_objectList.Contains(objKey))
                {
                    _objectList.Remove(objKey);
                }

                gridObjectList.Rows.RemoveAt(rowIndex);
                IsChanged = true;
            }

            UpdateState();
        }

        private void gridObjectList_SelectionChanged(object sender, EventArgs e)
        {
            UpdateState();
        }

        private void gridObjectList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the column header reports row index -1, which has no row to edit.
            int rowIndexToEdit = e.RowIndex;
            if (rowIndexToEdit < 0)
                return;

            ObjectKey objKey = gridObjectList.Rows[rowIndexToEdit].Tag as ObjectKey;
            if (objKey != null)
            {
                // Looks up the client component registered for the key's class type and runs its
                // edit verb on this key. When no component is found, nothing happens.
                IClientComponent cInterface = ClientComponentsManager.GetComponent(objKey.ClassType);
                if (cInterface != null)
                {
                    cInterface.DataObjectKeys.Add(objKey);
                    cInterface.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", new EventArgs());
                }
            }
        }

        #endregion Event handlers

        #region Private Methods

        private void UpdateState()
        {
            // Remove is enabled only when at least one removable row is selected. No-privilege
            // rows do not count.
            buttonRemove.Enabled = GetSelectedRowIndexes().Count() > 0;
        }

        /// <summary>
        /// Adds one grid row for a key and returns its index. Name and description come from the
        /// key's cached Tag values when present. Otherwise the object is fetched from the server.
        /// Groups are always fetched so the type column can show their member type.
        /// </summary>
        private int AppendObjectKey(ObjectKey objKey)
        {
            string objectDescription = "";
            string description = "";
            string objectTypeName = CoreUtilities.GetTranslatedNameFromType(objKey.ClassType);
            bool isGroup = typeof(IGroup).IsAssignableFrom(objKey.ClassType);
            bool noPrivilage = false;

            // For example, a Tag holding Name but not Description, while ShowDescription is true,
            // forces a fetch. A Tag with Name and ShowDescription false uses the cache.
            bool fetchFromDatabase = (!objKey.Tag.ContainsKey(PROP_NAME) || (!objKey.Tag.ContainsKey(PROP_DESCRIPTION) && ShowDescription)) || isGroup;
            if (fetchFromDatabase)
            {
                var obj = ClientServerConnection.Instance.FindObject(objKey) as IDataServiceObject;
                if (obj != null)
                {
                    objectDescription = obj.Property[PROP_NAME] as string;
                    if (obj.Property.Contains(PROP_DESCRIPTION))
                    {
                        description = obj.Property[PROP_DESCRIPTION] as string;
                    }

                    if (isGroup && obj is IGroup)
                    {
                        var group = obj as IGroup;
                        objectTypeName = string.Format(Properties.Resources.GroupTypeName, CoreUtilities.GetTranslatedNameFromType(group.GroupType));
                    }
                }
                else
                {
                    // A null result from FindObject is treated as no access. The row shows the
                    // NoPrivilege text in both text columns and is flagged below.
                    objectDescription = Properties.Resources.NoPrivilege;
                    description = Properties.Resources.NoPrivilege;
                    noPrivilage = true;
                }
            }
            else
            {
                // The indexer is reached only after the ContainsKey checks above, so Name is
                // present. Description is read only when the column is visible, in which case its
                // key was also checked.
                objectDescription = objKey.Tag[PROP_NAME] as string;
                if (ShowDescription)
                {
                    description = objKey.Tag[PROP_DESCRIPTION] as string; 
                }
            }

            // Argument order matches the grid's column order: name, type, description.
            int newRowIndex = gridObjectList.Rows.Add(objectDescription, objectTypeName, description);
            gridObjectList.Rows[newRowIndex].Tag = objKey;
            // A false flag in the name cell's Tag marks a row the user could not read.
            // GetSelectedRowIndexes relies on that flag to keep such rows from being removed.
            gridObjectList.Rows[newRowIndex].Cells[columnName.Index].Tag = noPrivilage ? new bool?(false) : null;
            IsChanged = true;
            return newRowIndex;
        }

        /// <summary>
        /// Combines fully selected rows with the rows of any selected cells, without duplicates.
        /// Rows whose name cell carries the no-privilege flag are excluded, so Remove and
        /// UpdateState ignore them.
        /// </summary>
        private IEnumerable<int> GetSelectedRowIndexes()
        {
            return gridObjectList.SelectedRows.OfType<DataGridViewRow>().Select(row => row.Index).Union(
                    gridObjectList.SelectedCells.OfType<DataGridViewCell>().Select(cell => cell.RowIndex))
                .Where(index => gridObjectList.Rows[index].Cells[columnName.Index].Tag == null);
        }

        /// <summary>
        /// Disposes the cached dialog and unhooks its event before the handle goes away; a later
        /// access would build a fresh one.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            SelectionForm = null;
            base.OnHandleDestroyed(e);
        }

        #endregion Private Methods

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar with Add and Remove and a read-only, full-row-select grid whose three
        /// columns are Name, Type and Description, in that order. Text, sizes and layout come from
        /// the control's resource file.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ObjectListPickerControl));
            this.toolStrip1 = new ToolStrip();
            this.buttonAdd = new ToolStripButton();
            this.buttonRemove = new ToolStripButton();
            this.gridObjectList = new DataGridView();
            this.columnName = new DataGridViewTextBoxColumn();
            this.columnType = new DataGridViewTextBoxColumn();
            this.columnDescription = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((ISupportInitialize)(this.gridObjectList)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.buttonAdd, this.buttonRemove });
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // buttonAdd
            // 
            this.buttonAdd.Image = Properties.Resources.Add;
            resources.ApplyResources(this.buttonAdd, "buttonAdd");
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
            // 
            // buttonRemove
            // 
            this.buttonRemove.Image = Properties.Resources.Remove;
            resources.ApplyResources(this.buttonRemove, "buttonRemove");
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Click += new EventHandler(this.buttonRemove_Click);
            // 
            // gridObjectList
            // 
            this.gridObjectList.AllowUserToAddRows = false;
            this.gridObjectList.AllowUserToDeleteRows = false;
            this.gridObjectList.AllowUserToOrderColumns = true;
            this.gridObjectList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridObjectList.Columns.AddRange(new DataGridViewColumn[] { this.columnName, this.columnType, this.columnDescription });
            resources.ApplyResources(this.gridObjectList, "gridObjectList");
            this.gridObjectList.Name = "gridObjectList";
            this.gridObjectList.ReadOnly = true;
            this.gridObjectList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridObjectList.StandardTab = true;
            this.gridObjectList.CellDoubleClick += new DataGridViewCellEventHandler(this.gridObjectList_CellDoubleClick);
            this.gridObjectList.SelectionChanged += new EventHandler(this.gridObjectList_SelectionChanged);
            // 
            // columnName
            // 
            this.columnName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.columnName, "columnName");
            this.columnName.Name = "columnName";
            this.columnName.ReadOnly = true;
            // 
            // columnType
            // 
            this.columnType.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.columnType, "columnType");
            this.columnType.Name = "columnType";
            this.columnType.ReadOnly = true;
            // 
            // columnDescription
            // 
            this.columnDescription.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.columnDescription, "columnDescription");
            this.columnDescription.Name = "columnDescription";
            this.columnDescription.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // ObjectListPickerControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.gridObjectList);
            this.Controls.Add(this.toolStrip1);
            this.Name = "ObjectListPickerControl";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((ISupportInitialize)(this.gridObjectList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Component Designer generated code

		#region Type configuration

		/// <summary>
		/// Selection settings for one object type offered by the control
		/// </summary>
		public class TypeConfig
		{
			/// <summary>
			/// A config holds the type plus optional dialog settings. Null in any nullable flag
			/// means OnTypeSelected uses the control's own property of the same meaning.
			/// </summary>
			public TypeConfig(Type objectType)
			{
				ObjectType = objectType;
			}

			/// <summary>
			/// Gets/Sets object type to configure
			/// </summary>
			public Type ObjectType { get; set; }

			public string WhereClause { get; set; }

			public object[] WhereArgs { get; set; }

			public InStatementInfo Info { get; set; }

			public Boolean? AllowObjectCreation { get; set; }

			public Boolean? AllowGroupSelection { get; set; }

			public Boolean? EnableObjectsButton { get; set; }

			public string GroupWhereClause { get; set; }

			public Boolean? GlobalOnlyOverride { get; set; }

			public Boolean? LocalOnly { get; set; }

			public Boolean? NoFilter { get; set; }

			public Boolean? ShowTemplates { get; set; }
		}

		#endregion
    }
}
