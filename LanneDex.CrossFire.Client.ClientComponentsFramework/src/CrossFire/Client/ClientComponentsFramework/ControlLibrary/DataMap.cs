/*
 * A Windows Forms control that lets a user pair the columns of one table in a DataSet, chosen as
 * the source tag, with the importable, visible fields of a chosen target type, and read or write
 * that pairing as a DataMapInfo. The schema's table names fill the source combo and the target
 * types fill the target combo. Choosing a source fills the grid with that table's column names,
 * and ResetMapping rebuilds the shared target-field list (_targetProperties) that every grid row
 * picks from. SetMapping merges a saved mapping into the schema before showing it, GetMapping
 * reads the grid back, and DoFirstCutMapping proposes matches automatically.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    public class DataMap : UserControl
    {
        public DataMap()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Same as the parameterless constructor, but also loads the target combo with the types
        /// returned by Import.GetImportableTypes(false).
        /// </summary>
        public DataMap(string controlName)
        {
            InitializeComponent();

            InitializeMapping(controlName, Import.GetImportableTypes(false));
        }

        /// <summary>
        /// Raised at the end of comboBoxSourceTag_SelectedIndexChanged, after the grid has been
        /// rebuilt for the new source tag.
        /// </summary>
        public event EventHandler<EventArgs> TargetChanged;
        /// <summary>
        /// Raised at the end of comboBoxTargetType_SelectedIndexChanged, after the target field
        /// list has been reset.
        /// </summary>
        public event EventHandler<EventArgs> SourceChanged;

        /// <summary>
        /// Does nothing when the event has no subscribers; otherwise it passes this control as
        /// sender with empty EventArgs.
        /// </summary>
        private void RaiseEvent(EventHandler<EventArgs> handler)
        {
            if (handler != null)  handler(this, new EventArgs());
        }
            

        /// <summary>
        /// Each table is a source tag and each of its columns a source field; InitializeMapping
        /// replaces it with an empty DataSet and SetSchema with the caller's.
        /// </summary>
        private DataSet _dataSchema = null;
        /// <summary>
        /// Set by ResetMapping only when a target type is selected; DoFirstCutMapping reads it, and
        /// any exception raised there ends in the warning message box.
        /// </summary>
        private DataDescriptor _targetDescriptor;
        /// <summary>
        /// Items of the grid's target combo column; ResetMapping always puts the NoneField /
        /// "&lt;NoMapping&gt;" entry first, and IsMapEmpty and ResetMapping rely on index 0 being
        /// that entry.
        /// </summary>
        private ComboBoxDataSource _targetProperties = new ComboBoxDataSource();
        /// <summary>
        /// Items of comboBoxTargetType: each label is the translated type name and each ItemData is
        /// the Type itself.
        /// </summary>
        private ComboBoxDataSource _targetTypeSource = new ComboBoxDataSource();

        #region Public Methods

        /// <summary>
        /// Goes through InitializeMapping, which swaps in a new empty DataSet, so SetSchema has to
        /// be called after this, not before.
        /// </summary>
        public void SetTargetTypes(ICollection<Type> targetTypes)
        {
            InitializeMapping(this.Name, targetTypes);
        }

        /// <summary>
        /// Keeps the caller's DataSet by reference, so tables and columns that MergeSchema adds
        /// later appear in the caller's object too.
        /// </summary>
        public void SetSchema(DataSet dataSchema)
        {
            _dataSchema = dataSchema;
            ResetSourceTags();
        }

        /// <summary>
        /// Does nothing when MergeSchema cannot resolve the target type name. Rows whose source
        /// column is not a key in FieldMapping keep the no-mapping entry that ResetMapping gave
        /// them.
        /// </summary>
        public void SetMapping(DataMapInfo mappingInfo)
        {
            if (MergeSchema(mappingInfo))
            {
                comboBoxSourceTag.SelectedItem = mappingInfo.SourceTag;
                comboBoxTargetType.SelectedItem = TypeManager.Instance[mappingInfo.TargetType];



                // With the grid empty, IsMapEmpty returns true, so the handler call below neither
                // returns early nor shows the lose-mapping warning.
                this.gridViewMapping.Rows.Clear();
                // Called directly so the grid is rebuilt from the merged table even if setting
                // SelectedItem above raised no change event; the handler ignores sender and e.
                comboBoxSourceTag_SelectedIndexChanged(null, null);
                foreach (DataGridViewRow row in this.gridViewMapping.Rows)
                {
                    string columnSourceValue = row.Cells[columnSourceField.Index].Value as String;
                    string strTarget = null;

                    if (mappingInfo.FieldMapping.TryGetValue(columnSourceValue, out strTarget))
                    {
                        DataGridViewComboBoxCell comboBoxCell = (DataGridViewComboBoxCell)row.Cells[columnTargetField.Index];
                        if (strTarget == "<NoMapping>" || strTarget == null)
                        {
                            comboBoxCell.Value = new LabeledItem(Resources.NoneField, strTarget);
                        }
                        else
                        {
                            Type targetType = TypeManager.Instance[mappingInfo.TargetType];
                            // Uses the translated field name as the label when the type resolves,
                            // otherwise the raw field name.
                            string strTargetType = targetType != null ? CoreUtilities.GetTranslatedStringFromResourceId(targetType, strTarget) : strTarget;
                            LabeledItem labeledItem = new LabeledItem(strTargetType, strTarget);
                            // A saved field is kept only if the current target field list reports
                            // it as contained; otherwise the row falls back to no mapping.
                            if (_targetProperties.Contains(labeledItem))
                                comboBoxCell.Value = labeledItem;
                            else
                                comboBoxCell.Value = new LabeledItem(Resources.NoneField, "<NoMapping>");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Makes sure the saved target type is offered and the saved source table, with every
        /// mapped column, exists in _dataSchema, so a mapping can be shown against a schema that
        /// lacks them. For example, SourceTag "Orders" with keys {A, B} against an Orders table
        /// holding only A adds column B. Returns false and changes nothing when TypeManager does
        /// not resolve the type name.
        /// </summary>
        private bool MergeSchema(DataMapInfo mappingInfo)
        {
            bool isTargetTypeMapped = false;
            bool isSet = false;
            Type targetType = LanneDex.CrossFire.Common.Core.TypeManager.Instance[mappingInfo.TargetType];
            if (targetType != null)
            {
                // Matches by FullName, the same form GetMapping writes into TargetType.
                foreach (LabeledItem item in this.comboBoxTargetType.Items)
                {
                    if (((Type)item.ItemData).FullName == mappingInfo.TargetType)
                    {
                        isTargetTypeMapped = true;
                        break;
                    }
                }

                if (!isTargetTypeMapped)
                    AppendTargetType(targetType);
                
                // The DataSet table and column indexers return null for a missing name, which the
                // checks below depend on.
                DataTable dataTable = _dataSchema.Tables[mappingInfo.SourceTag];
                if (dataTable == null)
                {
                    dataTable = new DataTable(mappingInfo.SourceTag);
                    _dataSchema.Tables.Add(dataTable);
                    // Lists the new table in the source combo.
                    ResetSourceTags();
                }

                foreach (string columnName in mappingInfo.FieldMapping.Keys)
                    if (dataTable.Columns[columnName] == null)
                        dataTable.Columns.Add(new DataColumn(columnName));

                // Rebuilds the target field list for whichever target type is selected now.
                ResetMapping();
                isSet = true;
            }

            return isSet;
        }

        private void AppendTargetType(Type type)
        {
            string typeName = CoreUtilities.GetTranslatedNameFromType(type);
            _targetTypeSource.Add(new LabeledItem(typeName, type));          
        }

        /// <summary>
        /// Returns null unless both a source tag and a target type are selected. Each grid row
        /// becomes one entry keyed by its source column name.
        /// </summary>
        public DataMapInfo GetMapping()
        {
            DataMapInfo mapping = null;
            if (this.comboBoxSourceTag.SelectedItem != null && this.comboBoxTargetType.SelectedItem != null)
            {
                mapping = new DataMapInfo();

                // Source items are plain table-name strings, so ToString gives the tag.
                mapping.SourceTag = comboBoxSourceTag.SelectedItem.ToString();
                LabeledItem comboItem = (LabeledItem) this.comboBoxTargetType.SelectedItem;
                mapping.TargetType = ((Type)comboItem.ItemData).FullName;
                
                mapping.FieldMapping.Clear();
                foreach (DataGridViewRow row in this.gridViewMapping.Rows)
                {
                    string sourceValue = "";
                    if (row.Cells[columnSourceField.Index].Value != null) 
                    {
                        sourceValue = row.Cells[columnSourceField.Index].Value as String;
                    }

                    string targetValue = "";
                    if (row.Cells[columnTargetField.Index].Value != null)
                    {
                        LabeledItem li = row.Cells[columnTargetField.Index].Value as LabeledItem;
                        // Target cells hold a LabeledItem when set by this control, whose ItemData
                        // is the field name or "<NoMapping>"; a plain string is taken as is, and a
                        // null cell gives "".
                        targetValue = li != null ? li.ItemData as String : row.Cells[columnTargetField.Index].Value as String;

                    }
                    mapping.FieldMapping.Add(sourceValue,targetValue);
                }
            }

            return mapping;
        }

        /// <summary>
        /// Deselects both combos and drops all rows; Reset below keeps the target type and leaves
        /// the rows in place with their targets reset.
        /// </summary>
        public void Clear()
        {
            comboBoxSourceTag.SelectedIndex = -1;
            this.comboBoxTargetType.SelectedIndex = -1;
            this.gridViewMapping.Rows.Clear();            
        }

        public void Reset()
        {
            comboBoxSourceTag.SelectedIndex = -1;
            ResetMapping();

        }

        /// <summary>
        /// Rebuilds _targetProperties: first the no-mapping entry, then, if a target type is
        /// selected, each field of its descriptor's main table that is importable and not hidden,
        /// labeled with its translated name. It then sets every existing row to the no-mapping
        /// entry, discarding the current choices.
        /// </summary>
        public void ResetMapping()
        {
            ComboBoxDataSource source = _targetProperties;
            source.Clear();
            source.AddItem(Resources.NoneField, "<NoMapping>");
                        
            LabeledItem comboItem = this.comboBoxTargetType.SelectedItem as LabeledItem;
            Type targetType = comboItem != null ? comboItem.ItemData as Type : null;

            if (targetType != null)
            {
                DataQueryService dataDescriptorService = new DataQueryService();
                _targetDescriptor = dataDescriptorService.CreateDefaultDescriptor(targetType);
                IEnumerable<string> targetTypeFields = _targetDescriptor.GetColumns(_targetDescriptor.MainTable,
                    delegate(DataDescriptor descriptor, ExtendedDataColumn field)
                    {
                        return field.IsImportable && !field.IsHidden;
                    });

                foreach (string fieldName in targetTypeFields)
                    source.Add(new LabeledItem(CoreUtilities.GetTranslatedStringFromResourceId(targetType, fieldName), fieldName));
            }

            source.AssignToColumn(this.columnTargetField);

            foreach (DataGridViewRow row in this.gridViewMapping.Rows)
                row.Cells[columnTargetField.Index].Value = source[0];
        }

        /// <summary>
        /// Proposes a mapping in two passes. Pass one pairs each row whose source name equals a
        /// main-table column of the target; pass two tries rows still unmatched against the fields
        /// left over, using DataMapInfo.IsFieldMapping. Changes are collected first and written at
        /// the end; rows with no proposal keep their current value.
        /// </summary>
        public void DoFirstCutMapping()
        {
            try
            {
                List<UpdateCellValue> updateValues = new List<UpdateCellValue>();
                Dictionary<string, string> fieldMappings = new Dictionary<string, string>();
                ComboBoxDataSource targetPropertiesCopy = new ComboBoxDataSource();
                // Works on a copy so that fields can be used up without altering the list the grid
                // column shows.
                targetPropertiesCopy.AddRange(_targetProperties);
                foreach (DataGridViewRow gridRow in this.gridViewMapping.Rows)
                {
                    // No filter delegate is passed here, unlike ResetMapping, so hidden or
                    // non-importable columns can match; the check below turns those into no
                    // mapping.
                    foreach (string fieldName in _targetDescriptor.GetColumns(_targetDescriptor.MainTable, null))
                    {
                        string sourceField = (string)gridRow.Cells[this.columnSourceField.Index].Value;
                        
                        if (sourceField == fieldName)
                        {
                            // Labels are left empty; the value written to the cell is this item.
                            LabeledItem labelItem = new LabeledItem("", fieldName);
                            
                            if (!_targetProperties.Contains(labelItem))
                                labelItem = new LabeledItem("", "<NoMapping>");
                            UpdateCellValue updateCellValue = new UpdateCellValue(gridRow.Index, labelItem);
                            
                            updateValues.Add(updateCellValue);
                            // A field taken by one row is no longer offered to rows in pass two.
                            targetPropertiesCopy.Remove(updateCellValue.NewRowValue);
                            // Recorded even when the row ended up as no mapping, so pass two skips
                            // it.
                            fieldMappings[sourceField] = fieldName;
                            break;
                        }
                    }
                }

                foreach (DataGridViewRow gridRow in this.gridViewMapping.Rows)
                {
                    string sourceFieldName = (string)gridRow.Cells[this.columnSourceField.Index].Value;

                    UpdateCellValue cellValue = new UpdateCellValue();                    
                    string miniDifferenceTarget = null;
                                        
                    if (!fieldMappings.ContainsKey(sourceFieldName))
                    {                     
                        foreach (LabeledItem targetItem in targetPropertiesCopy)
                        {
                            string targetFieldName = (string)targetItem.ItemData;
                            if (!String.Equals(targetFieldName, "<NoMapping>"))
                            {
                                int dummy;
                                // Tries the field name and also the label with spaces removed.
                                if (DataMapInfo.IsFieldMapping(sourceFieldName, targetFieldName, out dummy) ||
                                    DataMapInfo.IsFieldMapping(sourceFieldName, targetItem.ItemLabel.Replace(" ", ""), out dummy)) // "First Name" -> "FirstName"
                                {
                                    // Among several matches, the name that sorts first ignoring
                                    // case wins: with candidates "Email2" and "email1", "email1"
                                    // is kept whatever the iteration order.
                                    if (miniDifferenceTarget == null || String.Compare(targetFieldName, miniDifferenceTarget,true)<0)
                                    {
                                        miniDifferenceTarget = targetFieldName;
                                        cellValue = new UpdateCellValue(gridRow.Index, targetItem);
                                    }                                    
                                }
                            }
                        }

                        if (miniDifferenceTarget != null)
                        {
                            updateValues.Add(cellValue);                            
                            targetPropertiesCopy.Remove(cellValue.NewRowValue);
                        }
                    }
                }
                                
                // Applied only after both passes, so the grid is not changed while it is being
                // scanned.
                foreach (UpdateCellValue cellValue in updateValues)
                {
                    int rowIndex = cellValue.IndexOfRowToChange;
                    LabeledItem newCellValue = cellValue.NewRowValue;
                    this.gridViewMapping.Rows[rowIndex].Cells[columnTargetField.Index].Value = newCellValue;
                }         
            }                
            catch (Exception e)
            {
                // Adds right-to-left reading when the parent control uses right-to-left layout.
                System.Windows.Forms.MessageBoxOptions options = new MessageBoxOptions();
                if (Parent.RightToLeft == System.Windows.Forms.RightToLeft.Yes)
                {
                    options |= MessageBoxOptions.RtlReading;
                }

                string messageBoxCaption = Resources.Warning;
                string messageBoxTextTarget = String.Format(Resources.UnableToDoAutomaticMapping, e.Message);
                DialogResult result = MessageBox.Show(messageBoxTextTarget, messageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, options);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Starts with an empty DataSet, reloads the target types with none selected, and selects
        /// the source tag only when exactly one is listed. Layout mirroring is applied only outside
        /// the designer.
        /// </summary>
        private void InitializeMapping(string controlName, ICollection<Type> targetTypes)
        {
            _dataSchema = new DataSet();
            this.Name = controlName;

            comboBoxTargetType.Items.Clear();
            _targetTypeSource.Clear();
            foreach (Type targetType in targetTypes)
                AppendTargetType(targetType);
            _targetTypeSource.AssignToControl(comboBoxTargetType);

            comboBoxTargetType.SelectedIndex = -1;
            comboBoxSourceTag.SelectedIndex = comboBoxSourceTag.Items.Count == 1 ? 0 : -1;

            if (!this.DesignMode)
                Utilities.HandleRightToLeftLayout(this, true);
        }

        /// <summary>
        /// One entry per table name. Selecting the only tag raises the source handler, which fills
        /// the grid; ResetMapping then resets the target field list.
        /// </summary>
        private void ResetSourceTags()
        {
            comboBoxSourceTag.Items.Clear();
            foreach (DataTable dataTable in _dataSchema.Tables)
                comboBoxSourceTag.Items.Add(dataTable.TableName);
            comboBoxSourceTag.SelectedIndex = comboBoxSourceTag.Items.Count == 1 ? 0 : -1;
            ResetMapping();
        }

        /// <summary>
        /// True when the grid has no rows or every row's target cell equals the ItemData of the
        /// no-mapping entry. Every row's target cell must hold a value, which ResetMapping
        /// provides.
        /// </summary>
        private bool IsMapEmpty()
        {
            bool res = true;

            foreach (DataGridViewRow row in this.gridViewMapping.Rows)
            {
                if (!row.Cells[columnTargetField.Index].Value.Equals(this._targetProperties[0].ItemData))
                {
                    res = false;
                    break;
                }
            }

            return res;
        }

        /// <summary>
        /// Leaves the grid empty, without calling ResetMapping, when no source tag is selected or
        /// its table is missing.
        /// </summary>
        private void PopulateGridView()
        {
            this.gridViewMapping.Rows.Clear();
            if (this.comboBoxSourceTag.SelectedItem != null)
            {
                DataTable dataTable = _dataSchema.Tables[this.comboBoxSourceTag.SelectedItem.ToString()];
                if (dataTable != null)
                {
                    //sort values, otherwise they are seen not sorted
                    List<string> sortedStrings = new List<string>();
                    foreach (DataColumn col in dataTable.Columns)
                    {
                        sortedStrings.Add(col.ColumnName);
                    }

                    // Sorted with the default string comparer so the rows appear in name order.
                    sortedStrings.Sort();
                    foreach (string stringValue in sortedStrings)
                    {
                        // Adds an empty row, then fills the source cell of that last row.
                        this.gridViewMapping.Rows.Add(new DataGridViewRow());
                        DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)this.gridViewMapping.Rows[this.gridViewMapping.Rows.Count - 1].Cells[columnSourceField.Index];
                        cell.Value = stringValue;
                    }
                }

                // Gives each new row the no-mapping entry and rebuilds the target list.
                ResetMapping();
            }
        }

        /// <summary>
        /// When mappings exist and the index equals the one last handled, nothing happens.
        /// Otherwise, when mappings exist, a warning with only an OK button is shown and the change
        /// goes ahead: the index is remembered, every row is reset and SourceChanged is raised.
        /// </summary>
        private void comboBoxTargetType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!IsMapEmpty())
            {
                if (this.comboBoxTargetType.SelectedIndex == targetOriginalValue)
                {
                    return;
                }
            }

            if (!IsMapEmpty())
            {
                MessageBoxOptions options = new MessageBoxOptions();
                if (Parent.RightToLeft == System.Windows.Forms.RightToLeft.Yes)
                {
                    options |= MessageBoxOptions.RtlReading;
                }
                DialogResult result = MessageBox.Show(Resources.LooseMappingInfoSrc, Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, options);
            }

            targetOriginalValue = this.comboBoxTargetType.SelectedIndex;
            ResetMapping();
            RaiseEvent(SourceChanged);
        }

        /// <summary>
        /// Last selected index handled by each combo handler, -1 at start; it lets a reselection of
        /// the same index be ignored while mappings exist.
        /// </summary>
        private int targetOriginalValue = -1;
        private int sourceOriginalValue = -1;

        /// <summary>
        /// Follows the same skip-and-warn rule as the target handler. When no target type is chosen
        /// yet, it picks the first target item in combo order whose type DataMapInfo.IsTypeMapping
        /// accepts for the source name.
        /// </summary>
        private void comboBoxSourceTag_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!IsMapEmpty())
            {
                if (this.comboBoxSourceTag.SelectedIndex == sourceOriginalValue)
                {
                    return;
                }
            }

            if (!IsMapEmpty())
            {
                MessageBoxOptions options = new MessageBoxOptions();
                if (Parent.RightToLeft == System.Windows.Forms.RightToLeft.Yes)
                {
                    options |= MessageBoxOptions.RtlReading;
                }                

                DialogResult result = MessageBox.Show(Resources.LooseMappingInfoTarget, Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, options);
            }

            sourceOriginalValue = this.comboBoxSourceTag.SelectedIndex;

            if (this.comboBoxTargetType.SelectedIndex < 0 && this.comboBoxSourceTag.SelectedIndex >= 0)
            {
                foreach (LabeledItem item in this.comboBoxTargetType.Items)
                {
                    string sourceName = (string)comboBoxSourceTag.SelectedItem;
                    Type targetType = item.ItemData as Type;

                    if (DataMapInfo.IsTypeMapping(sourceName, targetType.FullName))
                    {
                        // Raises the target handler, which resets the target list and raises
                        // SourceChanged before the grid is filled.
                        this.comboBoxTargetType.SelectedItem = item;
                        PopulateGridView();
                        break;
                    }
                }
            }

            // Runs on every path past the early return, so when a target type was picked above the
            // grid is built a second time.
            PopulateGridView();
            RaiseEvent(TargetChanged);
        }

        #endregion  

        #region Component Designer generated code

        /// <summary>
        /// Container for components such as the tool tip, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ComboBox comboBoxTargetType;
        private ComboBox comboBoxSourceTag;
        private System.Windows.Forms.Label lblSrcType;
        private System.Windows.Forms.Label TargetType;
        private DataGridView gridViewMapping;
        private System.Windows.Forms.Label labelGridTitle;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.TableLayoutPanel panelLists;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnSourceField;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnTargetField;

        /// <summary>
        /// Disposes the component container only when called from Dispose, not from a finalizer,
        /// then lets the base control release the rest.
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
        /// Builds the child controls and applies their localized resources. Both combos are sorted
        /// drop-down lists, so item indexes follow sorted order. The grid has a read-only source
        /// column and a combo target column, and users cannot add rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataMap));
            this.lblSrcType = new System.Windows.Forms.Label();
            this.TargetType = new System.Windows.Forms.Label();
            this.labelGridTitle = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panelLists = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxSourceTag = new ComboBox();
            this.comboBoxTargetType = new ComboBox();
            this.gridViewMapping = new DataGridView();
            this.columnSourceField = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnTargetField = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.panelLists.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMapping)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSrcType
            // 
            resources.ApplyResources(this.lblSrcType, "lblSrcType");
            this.lblSrcType.Name = "lblSrcType";
            // 
            // TargetType
            // 
            resources.ApplyResources(this.TargetType, "TargetType");
            this.TargetType.Name = "TargetType";
            // 
            // labelGridTitle
            // 
            resources.ApplyResources(this.labelGridTitle, "labelGridTitle");
            this.labelGridTitle.Name = "labelGridTitle";
            // 
            // panelLists
            // 
            resources.ApplyResources(this.panelLists, "panelLists");
            this.panelLists.Controls.Add(this.lblSrcType, 0, 0);
            this.panelLists.Controls.Add(this.TargetType, 1, 0);
            this.panelLists.Controls.Add(this.comboBoxSourceTag, 0, 1);
            this.panelLists.Controls.Add(this.comboBoxTargetType, 1, 1);
            this.panelLists.Name = "panelLists";
            // 
            // comboBoxSourceTag
            // 
            resources.ApplyResources(this.comboBoxSourceTag, "comboBoxSourceTag");
            this.comboBoxSourceTag.AutoSetDropDownWidth = true;
            this.comboBoxSourceTag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSourceTag.FormattingEnabled = true;
            this.comboBoxSourceTag.Name = "comboBoxSourceTag";
            this.comboBoxSourceTag.Sorted = true;
            this.toolTip.SetToolTip(this.comboBoxSourceTag, resources.GetString("comboBoxSourceTag.ToolTip"));
            this.comboBoxSourceTag.SelectedIndexChanged += new System.EventHandler(this.comboBoxSourceTag_SelectedIndexChanged);
            // 
            // comboBoxTargetType
            // 
            resources.ApplyResources(this.comboBoxTargetType, "comboBoxTargetType");
            this.comboBoxTargetType.AutoSetDropDownWidth = true;
            this.comboBoxTargetType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTargetType.FormattingEnabled = true;
            this.comboBoxTargetType.Name = "comboBoxTargetType";
            this.comboBoxTargetType.Sorted = true;
            this.toolTip.SetToolTip(this.comboBoxTargetType, resources.GetString("comboBoxTargetType.ToolTip"));
            this.comboBoxTargetType.SelectedIndexChanged += new System.EventHandler(this.comboBoxTargetType_SelectedIndexChanged);
            // 
            // gridViewMapping
            // 
            this.gridViewMapping.AllowUserToAddRows = false;
            resources.ApplyResources(this.gridViewMapping, "gridViewMapping");
            this.gridViewMapping.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridViewMapping.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridViewMapping.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.columnSourceField,
                this.columnTargetField});
            this.gridViewMapping.ControlChanged = true;
            this.gridViewMapping.InvalidValueText = null;
            this.gridViewMapping.Name = "gridViewMapping";
            this.gridViewMapping.OutOfRangeErrorText = null;
            this.gridViewMapping.RowHeadersVisible = false;
            this.toolTip.SetToolTip(this.gridViewMapping, resources.GetString("gridViewMapping.ToolTip"));
            // 
            // columnSourceField
            // 
            resources.ApplyResources(this.columnSourceField, "columnSourceField");
            this.columnSourceField.Name = "columnSourceField";
            this.columnSourceField.ReadOnly = true;
            // 
            // columnTargetField
            // 
            resources.ApplyResources(this.columnTargetField, "columnTargetField");
            this.columnTargetField.Name = "columnTargetField";
            // 
            // DataMap
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panelLists);
            this.Controls.Add(this.labelGridTitle);
            this.Controls.Add(this.gridViewMapping);
            this.Name = "DataMap";
            this.panelLists.ResumeLayout(false);
            this.panelLists.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMapping)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Inner Classes
        /// <summary>
        /// Pairs a grid row index with the value DoFirstCutMapping will write into that row's
        /// target cell. The default value has index 0 and a null item, so pass two adds it only
        /// after a match has set it.
        /// </summary>
        private struct UpdateCellValue
        {
            private int _rowIndex;
            private LabeledItem _rowValue;

            public UpdateCellValue(int indexValue, LabeledItem rowValue)
            {
                _rowIndex = indexValue;
                _rowValue = rowValue;
            }

            public int IndexOfRowToChange
            {
                get { return _rowIndex; }
            }

            public LabeledItem NewRowValue
            {
                get { return _rowValue; }
            }
        }
        
       
        #endregion
    }
}
