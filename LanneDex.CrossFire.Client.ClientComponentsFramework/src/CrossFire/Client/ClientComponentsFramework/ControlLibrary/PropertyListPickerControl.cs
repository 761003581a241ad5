/*
 * Edits an ordered list of property references as grid rows, each naming a field of the owner type
 * plus a mandatory flag, and writes the list back into a PropertyGroup. Setting Value, or
 * EncodedValue, which decodes through CustomFieldList, calls Reset; Reset assigns OwnerType, which
 * clears the grid, and then adds one row per stored reference. Toolbar buttons add, remove and
 * reorder rows, and UpdateState recomputes which buttons are usable after each change. Saving,
 * called through ICrossfireUserControl, rebuilds the group's Properties from the rows and pushes
 * the result through any binding on Value. IsChanged records edits and is cleared whenever a value
 * is loaded.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using Forms = System.Windows.Forms;
using System.Linq;

using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    /// <summary>
    /// Each field cell holds a ListViewItem whose text is the translated display name and whose Tag
    /// is the raw field name. Every method here reads the field name from that Tag.
    /// </summary>
    public class PropertyListPickerControl : Forms.UserControl, ICrossfireUserControl
    {
        /// <summary>
        /// The group being edited. Its Properties are rebuilt from the grid only in Saving, so
        /// between a load and a save they can differ from the rows.
        /// </summary>
        PropertyGroup _value;

        bool _showUpDownButtons = true;
        bool _showIsMandatoryColumn = true;

        /// <summary>
        /// Caps how many rows the Add button can create.
        /// </summary>
        int _rowLimit = 20;
        bool isChanged;

        string _ownerType = "";
        string _configTypeName = "";

        /// <summary>
        /// Rows whose field name is listed here cannot be removed with the Remove button.
        /// </summary>
        readonly List<string> _protectedFields = new List<string>();
        /// <summary>
        /// Fields listed here get a read-only mandatory cell. When a row's mandatory cell is empty
        /// at save time, membership in this list decides the flag.
        /// </summary>
        readonly List<string> _mandatoryFields = new List<string>();

        public PropertyListPickerControl()
        {
            // The grid does not exist yet at this point, which is why the ConfigTypeName setter
            // checks gridPropertyList for null before clearing rows.
            this.ConfigTypeName = typeof(PropertyGroup).FullName;

            this.InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Applies the ShowIsManadatoryColumn setting once the grid exists; UpdateState repeats
            // this later.
            if (this.gridPropertyList.Columns.Contains("columnMandatory"))
            {
                this.gridPropertyList.Columns["columnMandatory"].Visible = _showIsMandatoryColumn;
            }

            // Any change recorded before the control loads is discarded here.
            this.IsChanged = false;
        }

        public DataGridView Grid { get { return this.gridPropertyList; } }

        public bool ShowUpDownButtons { get { return _showUpDownButtons; } set { _showUpDownButtons = value; } }
        public bool ShowIsManadatoryColumn { get { return _showIsMandatoryColumn; } set { _showIsMandatoryColumn = value; } }

        public int RowLimit { get { return _rowLimit; } set { _rowLimit = value; } }

        [Browsable(true)]
        [Localizable(false)]
        public string OwnerType
        {
            get { return _ownerType; }
            // Resolves the name to the field column's ObjectType. When PropertyFilter is set and
            // the type resolves, the selectable properties are limited to the owner's main-table
            // columns that pass the filter, so PropertyFilter must be assigned before OwnerType to
            // take effect. Outside the designer, every assignment clears all rows, even when the
            // name is unchanged.
            set
            {
                _ownerType = value;
                if (!this.DesignMode && this.gridPropertyList != null)
                {
                    this.columnFieldName.ObjectType = DataUtilities.FindTypeByName(value);

                    if (this.PropertyFilter != null && this.columnFieldName.ObjectType != null)
                    {
                        var dqs = new DataQueryService();
                        DataDescriptor dd = dqs.CreateDefaultDescriptor(this.columnFieldName.ObjectType);
                        this.columnFieldName.ValidProperties = new List<string>(dd.GetColumns(dd.MainTable, this.PropertyFilter));
                    }

                    //force the grid to clear
                    this.gridPropertyList.Rows.Clear();
                }
            }
        }

        [Browsable(true)]
        [Localizable(false)]
        public string ConfigTypeName
        {
            get { return _configTypeName; }
            set
            {
                _configTypeName = value;
                if (!this.DesignMode && this.gridPropertyList != null)
                {
                    //force the grid to clear
                    this.gridPropertyList.Rows.Clear();
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataDescriptor.ColumnFilter PropertyFilter { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IEnumerable<string> ProtectedFields
        {
            get { return _protectedFields; }
            // The incoming sequence is copied into the internal list, and null just empties it, so
            // later changes to the caller's collection are not seen.
            set
            {
                _protectedFields.Clear();
                if (value != null)
                {
                    _protectedFields.AddRange(value);
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IEnumerable<string> MandatoryFields
        {
            get { return _mandatoryFields; }
            // Same copy-on-set handling as ProtectedFields.
            set
            {
                _mandatoryFields.Clear();
                if (value != null)
                {
                    _mandatoryFields.AddRange(value);
                }
            }
        }

        /// <summary>
        /// Resolved from the name on every read. It supplies the type that Saving creates and that
        /// EncodedValue passes to CustomFieldList.Decode.
        /// </summary>
        Type ConfigType { get { return DataUtilities.FindTypeByName(this.ConfigTypeName); } }

        [Bindable(true)]
        public PropertyGroup Value
        {
            get { return _value; }
            // Setting Value reloads the grid from the new group and then clears IsChanged, so
            // loading does not count as an edit.
            set { _value = value; Reset(); this.IsChanged = false; }
        }

        [Bindable(true)]
        public string EncodedValue
        {
            // An unset Value encodes to an empty string rather than null.
            get
            {
                string result = "";

                if (Value != null)
                {
                    result = CustomFieldList.Encode(Value);
                }

                return result;
            }
            // If the decoded object is not a PropertyGroup, Value becomes null.
            set { Value = CustomFieldList.Decode(value, ConfigType) as PropertyGroup; }
        }

        #region ICrossfireUserControl implementation
        bool ICrossfireUserControl.Saving()
        {
            // Commits any cell still in edit mode so that its value is included in the rows read
            // below.
            this.gridPropertyList.EndEdit();

            if (_value == null)
            {
                // When nothing was loaded, a new group of ConfigType is created and given the
                // current OwnerType.
                _value = Activator.CreateInstance(this.ConfigType) as PropertyGroup;
                _value.OwnerType = this.OwnerType;
            }

            // The list is rebuilt from scratch in grid order, so row order becomes property order.
            _value.Properties.Clear();
            foreach (Forms.DataGridViewRow row in this.gridPropertyList.Rows)
            {
                var item = ((DataGridViewSelectionCell)row.Cells[this.columnFieldName.Index]).Value as Forms.ListViewItem;
                // Rows with no chosen field, such as freshly added blank rows, are skipped.
                if (item != null && !string.IsNullOrEmpty(item.Tag as string))
                {
                    var propRef = _value.CreatePropertyRef();

                    propRef.FieldName = item.Tag as string;
                    // An empty mandatory checkbox falls back to MandatoryFields. For example, a
                    // new row for a listed field is saved as mandatory.
                    propRef.IsMandatory = (bool)(row.Cells[this.columnMandatory.Index].Value ?? MandatoryFields.Contains(propRef.FieldName));

                    _value.Properties.Add(propRef);
                }
            }

            if (this.DataBindings != null && this.DataBindings.Count > 0)
            {
                // Only a binding on the Value property is written back; bindings on other
                // properties, such as EncodedValue, are not pushed here.
                var b = this.DataBindings.OfType<Forms.Binding>().Where(item => item.PropertyName == "Value").FirstOrDefault();
                if (b != null)
                {
                    b.WriteValue();
                }
            }

            return true;
        }
        /// <summary>
        /// Reset clears the grid only through the OwnerType setter, so with a null value any
        /// existing rows stay.
        /// </summary>
        void ICrossfireUserControl.Initialized() { this.Reset(); this.IsChanged = false; }
        void ICrossfireUserControl.Cancel() { }

        Forms.ErrorProvider ICrossfireUserControl.FormErrorProvider { get; set; }
        Forms.HelpProvider ICrossfireUserControl.FormHelpProvider { get; set; }
        Forms.ToolTip ICrossfireUserControl.FormToolTip { get; set; }

        public IDataServiceObject DataObject { get; set; }

        /// <summary>
        /// The edit handlers set this to true. Setting it to false also resets the grid's own
        /// ControlChanged flag, so both agree.
        /// </summary>
        public bool IsChanged
        {
            get { return isChanged; }
            private set
            {
                isChanged = value;

                if (!isChanged)
                {
                    // clear internal state of datagridview control as well
                    this.gridPropertyList.ControlChanged = false;
                }
            }
        }
        #endregion

        /// <summary>
        /// Assigning OwnerType first empties the grid. Each stored reference then becomes a row
        /// with its translated name, its description and its mandatory flag, and AdjustRow
        /// normalises that row. With a null value no rows are touched and only the button states
        /// are refreshed.
        /// </summary>
        public void Reset()
        {
            if (_value != null)
            {
                this.OwnerType = _value.OwnerType;

                foreach (var propRef in _value.Properties)
                {
                    var item = this.GetPropertyItem(propRef.FieldName);
                    int newRow = this.gridPropertyList.Rows.Add(new object[] { item, this.GetItemDescription(item), propRef.IsMandatory });
                    this.AdjustRow(newRow);
                }
            }

            UpdateState();
        }

        public void ClearRows()
        {
            this.gridPropertyList.Rows.Clear();
        }

        /// <summary>
        /// Returns an empty string for a null row or an empty field cell, and null when the Tag is
        /// not a string.
        /// </summary>
        private string GetFieldName(Forms.DataGridViewRow row)
        {
            string name = "";
            if (row != null)
            {
                var item = ((DataGridViewSelectionCell)row.Cells[this.columnFieldName.Index]).Value as Forms.ListViewItem;
                if (item != null)
                {
                    name = item.Tag as string;
                }
            }

            return name;
        }

        bool IsFieldProtected(Forms.DataGridViewRow row)
        {
            return this.ProtectedFields.Contains(GetFieldName(row));
        }

        /// <summary>
        /// Remove needs a current row whose field is not protected, Add needs fewer rows than
        /// RowLimit, and Up needs a current row below the first. Down is enabled for any current
        /// row, including the last, where its click handler leaves the row in place. When up/down
        /// buttons are turned off they are hidden rather than disabled.
        /// </summary>
        void UpdateState()
        {
            bool noCurrentRow = this.gridPropertyList.CurrentRow == null;

            this.buttonRemove.Enabled = this.gridPropertyList.CurrentRow != null &&
                                        !noCurrentRow &&
                                        !IsFieldProtected(this.gridPropertyList.CurrentRow);
            this.buttonAdd.Enabled = this.gridPropertyList.Rows.Count < _rowLimit;

            if (_showUpDownButtons)
            {
                this.buttonDown.Enabled = this.gridPropertyList.CurrentRow != null;
                this.buttonUp.Enabled = this.gridPropertyList.CurrentRow != null && this.gridPropertyList.CurrentRow.Index > 0 && !noCurrentRow;
            }
            else
            {
                this.buttonDown.Visible = false;
                this.buttonUp.Visible = false;
            }

            bool tempIsChanged = this.IsChanged;

            if (this.gridPropertyList.Columns.Contains("columnMandatory"))
            {
                this.gridPropertyList.Columns["columnMandatory"].Visible = _showIsMandatoryColumn;
            }

            if (this.IsChanged != tempIsChanged)
            {
                this.IsChanged = tempIsChanged;
            }
        }

        /// <summary>
        /// Normalises one row after its field is set. It refreshes the description, replaces the
        /// field cell's item with a freshly translated one, and locks the mandatory cell for
        /// boolean fields and for fields in MandatoryFields. A negative row index is ignored.
        /// </summary>
        void AdjustRow(int rowIndex)
        {
            if (rowIndex >= 0)
            {
                Forms.DataGridViewRow r = this.gridPropertyList.Rows[rowIndex];
                var item = r.Cells[this.columnFieldName.Index].Value as Forms.ListViewItem ?? ((DataGridViewSelectionCell)r.Cells[this.columnFieldName.Index]).Value as Forms.ListViewItem;
                if (item != null)
                {
                    var fieldName = item.Tag as string;
                    r.Cells[this.columnDescription.Index].Value = this.GetItemDescription(item);
                    ((DataGridViewSelectionCell)r.Cells[this.columnFieldName.Index]).Value = this.GetPropertyItem(fieldName);
                    // The boolean-type test applies only while a Value is loaded; without one,
                    // only MandatoryFields decides.
                    r.Cells[this.columnMandatory.Index].ReadOnly = (this.Value != null && this.Value.GetFieldType(fieldName) == typeof(bool)) || this.MandatoryFields.Contains(fieldName);
                }
            }
        }

        /// <summary>
        /// The text is for display, while the Tag keeps the raw field name that saving and lookups
        /// rely on.
        /// </summary>
        private Forms.ListViewItem GetPropertyItem(string propertyName)
        {
            var i = new Forms.ListViewItem(CoreUtilities.GetTranslatedStringFromResourceId(this.columnFieldName.ObjectType, propertyName));
            i.Tag = propertyName;

            return i;
        }

        /// <summary>
        /// Looks up the field's tooltip resource first. If that translation is missing, it falls
        /// back to the property's ToolTipTextAttribute, and if the owner type has no such property
        /// it shows the deleted-object text. When the attribute is absent, the lookup's result is
        /// kept.
        /// </summary>
        private string GetItemDescription(Forms.ListViewItem propertyItem)
        {
            string description = "";
            var fieldName = propertyItem.Tag as string;

            if (!string.IsNullOrEmpty(fieldName))
            {
                description = CoreUtilities.GetTranslatedStringFromResourceId(this.columnFieldName.ObjectType, Utilities.GetToolTipResourceId(fieldName));

                if (DataUtilities.IsTranslationMissing(description))
                {
                    var prop = System.ComponentModel.TypeDescriptor.GetProperties(this.columnFieldName.ObjectType)[fieldName];
                    if (prop != null)
                    {
                        var att = prop.Attributes[typeof(ToolTipTextAttribute)] as ToolTipTextAttribute;
                        if (att != null)
                        {
                            description = att.Text;
                        }
                    }
                    else
                    {
                        description = Resources.DeletedObject;
                    }
                }
            }

            return description;
        }

        private void gridPropertyList_CellValueChanged(object sender, Forms.DataGridViewCellEventArgs e)
        {
            // Only a change in the field column counts as an edit here; toggling the mandatory
            // checkbox does not set IsChanged through this handler.
            if (e.ColumnIndex == this.columnFieldName.Index)
            {
                this.AdjustRow(e.RowIndex);
                this.IsChanged = true;
            }
        }

        private void buttonUp_Click(object sender, EventArgs e)
        {
            Forms.DataGridViewRow current = this.gridPropertyList.CurrentRow;

            if (current != null)
            {
                int idx = current.Index;

                if (idx > 0)
                {
                    // Example: moving row 3 up removes it at index 3 and reinserts the same row
                    // object at index 2.
                    this.gridPropertyList.Rows.RemoveAt(idx--);
                    this.gridPropertyList.Rows.Insert(idx, current);

                    // Moving the current cell keeps the moved row current, so UpdateState and
                    // later clicks act on it.
                    this.gridPropertyList.CurrentCell = this.gridPropertyList.Rows[idx].Cells[0];
                    this.IsChanged = true;
                }
            }

            this.UpdateState();
        }

        private void buttonDown_Click(object sender, EventArgs e)
        {
            Forms.DataGridViewRow current = this.gridPropertyList.CurrentRow;

            if (current != null)
            {
                int idx = current.Index;

                if (idx < this.gridPropertyList.Rows.Count - 1)
                {
                    // Mirror of buttonUp_Click: row 2 is removed and reinserted at index 3, and
                    // the last row is left in place.
                    this.gridPropertyList.Rows.RemoveAt(idx++);
                    this.gridPropertyList.Rows.Insert(idx, current);

                    this.gridPropertyList.CurrentCell = this.gridPropertyList.Rows[idx].Cells[0];
                    this.IsChanged = true;
                }
            }

            this.UpdateState();
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            Forms.DataGridViewRow current = this.gridPropertyList.CurrentRow;

            if (current != null)
            {
                int idx = current.Index;

                if (idx >= 0)
                {
                    // After removal, the row above becomes current only when its index is above 0.
                    // For example, removing row 3 selects row 2, while removing row 1 leaves the
                    // selection to the grid.
                    this.gridPropertyList.Rows.RemoveAt(idx--);
                    if (idx > 0)
                    {
                        this.gridPropertyList.CurrentCell = this.gridPropertyList.Rows[idx].Cells[0];
                    }
                    this.IsChanged = true;
                }
            }

            this.UpdateState();
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (this.gridPropertyList.Rows.Count < _rowLimit)
            {
                // Adds an empty row at the end, selects it and scrolls it into view. Saving
                // ignores the row until a field is chosen.
                this.gridPropertyList.Rows.Add();
                int row = this.gridPropertyList.Rows.Count - 1;
                this.gridPropertyList.Rows[row].Selected = true;
                this.gridPropertyList.FirstDisplayedCell = this.gridPropertyList.Rows[row].Cells[0];
                this.IsChanged = true;
                this.UpdateState();
            }
        }

        private void gridPropertyList_SelectionChanged(object sender, EventArgs e)
        {
            UpdateState();
        }

        private void gridPropertyList_UserAddedRow(object sender, Forms.DataGridViewRowEventArgs e)
        {
            this.IsChanged = true;
            this.UpdateState();
        }

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertyListPickerControl));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.buttonAdd = new System.Windows.Forms.ToolStripButton();
            this.buttonRemove = new System.Windows.Forms.ToolStripButton();
            this.buttonUp = new System.Windows.Forms.ToolStripButton();
            this.buttonDown = new System.Windows.Forms.ToolStripButton();
            this.gridPropertyList = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.columnFieldName = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.columnDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnMandatory = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPropertyList)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonAdd,
            this.buttonRemove,
            this.buttonUp,
            this.buttonDown});
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Name = "toolStrip";
            // 
            // buttonAdd
            // 
            this.buttonAdd.Image = global::LanneDex.CrossFire.Client.ClientComponentsFramework.Properties.Resources.Add;
            resources.ApplyResources(this.buttonAdd, "buttonAdd");
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonRemove
            // 
            this.buttonRemove.Image = global::LanneDex.CrossFire.Client.ClientComponentsFramework.Properties.Resources.Remove;
            resources.ApplyResources(this.buttonRemove, "buttonRemove");
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // buttonUp
            // 
            this.buttonUp.Image = global::LanneDex.CrossFire.Client.ClientComponentsFramework.Properties.Resources.Up;
            resources.ApplyResources(this.buttonUp, "buttonUp");
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
            // 
            // buttonDown
            // 
            this.buttonDown.Image = global::LanneDex.CrossFire.Client.ClientComponentsFramework.Properties.Resources.Down;
            resources.ApplyResources(this.buttonDown, "buttonDown");
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
            // 
            // gridPropertyList
            // 
            this.gridPropertyList.AllowUserToAddRows = false;
            this.gridPropertyList.AllowUserToDeleteRows = false;
            this.gridPropertyList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridPropertyList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnFieldName,
            this.columnDescription,
            this.columnMandatory});
            this.gridPropertyList.ControlChanged = true;
            resources.ApplyResources(this.gridPropertyList, "gridPropertyList");
            this.gridPropertyList.MultiSelect = false;
            this.gridPropertyList.Name = "gridPropertyList";
            this.gridPropertyList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridPropertyList_CellValueChanged);
            this.gridPropertyList.SelectionChanged += new System.EventHandler(this.gridPropertyList_SelectionChanged);
            this.gridPropertyList.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.gridPropertyList_UserAddedRow);
            // 
            // columnFieldName
            // 
            this.columnFieldName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columnFieldName.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.PropertySelection;
            this.columnFieldName.EnableGroupButton = true;
            this.columnFieldName.EnableNewButton = false;
            this.columnFieldName.GlobalOnlyOverride = false;
            this.columnFieldName.GroupWhereClause = "";
            resources.ApplyResources(this.columnFieldName, "columnFieldName");
            this.columnFieldName.IsTemplate = false;
            this.columnFieldName.LocalOnly = false;
            this.columnFieldName.Name = "columnFieldName";
            this.columnFieldName.NoFilter = false;
            this.columnFieldName.ObjectType = null;
            this.columnFieldName.SelectionColumns = null;
            this.columnFieldName.ValidProperties = null;
            this.columnFieldName.WhereArgs = null;
            this.columnFieldName.WhereClause = "";
            // 
            // columnDescription
            // 
            this.columnDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.columnDescription, "columnDescription");
            this.columnDescription.Name = "columnDescription";
            this.columnDescription.ReadOnly = true;
            // 
            // columnMandatory
            // 
            this.columnMandatory.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            resources.ApplyResources(this.columnMandatory, "columnMandatory");
            this.columnMandatory.Name = "columnMandatory";
            this.columnMandatory.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // PropertyListPickerControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridPropertyList);
            this.Controls.Add(this.toolStrip);
            this.Name = "PropertyListPickerControl";
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPropertyList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Forms.ToolStrip toolStrip;
        private Forms.ToolStripButton buttonAdd;
        private Forms.ToolStripButton buttonRemove;
        private Forms.ToolStripButton buttonUp;
        private Forms.ToolStripButton buttonDown;
        private DataGridView gridPropertyList;

        /// <summary>
        /// This column's ObjectType, set by OwnerType, drives the translation of names and
        /// descriptions and, when a filter is set, which fields can be picked.
        /// </summary>
        private DataGridViewSelectionColumn columnFieldName;
        private Forms.DataGridViewTextBoxColumn columnDescription;
        private Forms.DataGridViewCheckBoxColumn columnMandatory;
    }
}
