/*
 * Edits the Personnel quick-search settings. PersonnelQuickSearchFieldsEdit loads the
 * PersonnelQuickSearchField1 and PersonnelQuickSearchField2 system variables on Load, shows each
 * as a caption, and opens a PersonnelFieldsPicker for either field to change it. The picker fills
 * a two-column grid (display label, field name) from the custom-field list and from user-defined
 * Personnel fields of string, date or integer types, and keeps a caption-to-field-name map in
 * udfData. After an OK close, the edit form reads the picker's fieldName1 and maps it through
 * udfData to the value it will persist. Saving re-reads all three variables, falls back to the
 * stored value for any field not picked, writes them back, and marks
 * SysVarPersonnelQuickSearchFields as "Edited" or "Default"; the form closes only when the last
 * server call reports no fault.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.Shared;
namespace LanneDex.NextGen.Client.ClientComponents.SystemVariablesEditForms
{
    using Personnel = LanneDex.NextGen.Common.SecurityObjects.Personnel;
    /// <summary>
    /// Picker for the 'Personnel/PersonnelQuickSearchField1' and 'Personnel/PersonnelQuickSearchField2' system variables.
    /// it lists each user-defined field with field label, which is specified by the user, so that when editing next time, we can 
    /// differentiate between Default Field Names and User-defined filed names.
    /// </summary>
    public class PersonnelFieldsPicker : Form
    {
        /// <summary>
        /// Holds the picked value from the second grid column; btnOK_Click fills it only while it
        /// is still empty, and both picker buttons of the edit form read it, for field 1 and field
        /// 2 alike.
        /// </summary>
        public string fieldName1 = string.Empty;
        public string fieldName2 = string.Empty;
        public string systemvariableStringValue1;
        public string systemvariableStringValue2;
        /// <summary>
        /// Maps a user-defined field's caption to its FieldName and is filled by fillGrid for the
        /// UDF rows only; rows from the custom-field list get no entry. Keys must be unique, since
        /// Dictionary.Add throws ArgumentException on a repeated caption.
        /// </summary>
        public Dictionary<string, string> udfData = new Dictionary<string, string>();
        public PersonnelFieldsPicker()
        {
            this.InitializeComponent();
        }

        public PersonnelFieldsPicker(string fieldname, string systemvariableStringValue)
        {
            this.InitializeComponent();
            fieldname = fieldName1;
            systemvariableStringValue = systemvariableStringValue1;
        }

        /// <summary>
        /// Must run before ShowDialog, as both callers do, or the grid is empty. Rows from the
        /// custom-field list come first, then rows for user-defined Personnel fields.
        /// </summary>
        public void fillGrid()
        {
            string criteria = "OwnerClassType = ?";
            dgvPersonnelFields.Rows.Clear();
            if (dgvPersonnelFields.RowCount > 0)
            {
                dgvPersonnelFields.Rows.Clear();
            }
            // The label helper is created through reflection by binding to a public instance
            // constructor, then used only through ICustomerLabelsSupport.
            Type lablehelper = typeof(PersonnelCustomLabelHelper);
            ICustomerLabelsSupport cust = lablehelper.InvokeMember(null, System.Reflection.BindingFlags.CreateInstance |
                 System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public |
                 System.Reflection.BindingFlags.DeclaredOnly, null, null, null,
                 System.Globalization.CultureInfo.InvariantCulture) as ICustomerLabelsSupport;
            IList<string> customFieldList = cust.CustomFieldsList;
            foreach (string item in customFieldList)
            {
                int index = dgvPersonnelFields.Rows.Add();
                // Each custom field looks up its CustomerLabels record by owner type and field
                // name. The initial criteria value is replaced here, so only this two-parameter
                // query runs.
                criteria = "OwnerClassType = ? and Name = ?";
                object[] values = new object[] { typeof(Personnel).FullName, item };
                CustomerLabels cs = ClientServerConnection.Instance.FindObject(typeof(CustomerLabels), criteria, values) as CustomerLabels;
                // With a stored label the row shows its translated text. Without one the raw field
                // name fills both columns, so Cells[1] holds the field name either way.
                if (cs != null)
                {
                    string customLable = cs.GetTranslatedLabel();
                    dgvPersonnelFields.Rows[index].Cells[personnelCustomfieldlabel.Name].Value = customLable;
                    dgvPersonnelFields.Rows[index].Cells[PersonnelCustomField.Name].Value = item;
                }
                else
                {
                    dgvPersonnelFields.Rows[index].Cells[personnelCustomfieldlabel.Name].Value = item;
                    dgvPersonnelFields.Rows[index].Cells[PersonnelCustomField.Name].Value = item;
                }

            }
            IList<FieldDescriptor> typeDescription = DataTypeService.Instance.GetTypeDescription(typeof(Personnel).FullName);
            foreach (FieldDescriptor typedescription in typeDescription)
            {
                // Only user-defined fields whose UserSelectable param is False and whose type is
                // string, date, date-time, Int32 or Int64 are offered. For example, a UDF of type
                // System.Decimal is skipped.
                if (typedescription.IsUdf && typedescription.UserSelectable.UserSelectableParam == UserSelectableParams.False)
                {
                    if (typedescription.FieldTypeName == "System.String" || typedescription.FieldTypeName == "System.Date" ||
                        typedescription.FieldTypeName == "System.DateTime" || typedescription.FieldTypeName == "System.Int32" ||
                        typedescription.FieldTypeName == "System.Int64")
                    {
                        dgvPersonnelFields.Rows.Add(new object[] { typedescription.FieldCaption, typedescription.FieldName.ToString() });
                        // The caption is the key so that the edit form can turn a picked caption
                        // back into the FieldName it stores.
                        udfData.Add(typedescription.FieldCaption, typedescription.FieldName);
                    }
                }
            }
        }

        /// <summary>
        /// MultiSelect is false and selection is by full row, so at most one row is selected.
        /// Cells[1] is the PersonnelCustomField column, which holds the field name, not the display
        /// label. With no row selected, fieldName1 stays empty and OK is still returned.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dgvPersonnelFields.Rows.Count; i++)
            {
                if (dgvPersonnelFields.Rows[i].Selected)
                {
                    if (fieldName1 == string.Empty)
                    {
                        fieldName1 = (dgvPersonnelFields.Rows[i].Cells[1].Value).ToString();
                    }
                }
            }
            // The edit form checks for DialogResult.OK before it reads fieldName1 and udfData.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dgvPersonnelFields.Rows.Count; i++)
            {
                if (dgvPersonnelFields.Rows[i].Selected)
                {
                    if (fieldName1 == string.Empty)
                    {
                        // Cancel reads the selection the same way OK does; the callers drop it,
                        // because only OK closes the picker with DialogResult.OK.
                        fieldName1 = (dgvPersonnelFields.Rows[i].Cells[1].Value).ToString();
                    }
                }
            }
            this.Close();
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView dgvPersonnelFields;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.DataGridViewTextBoxColumn personnelCustomfieldlabel;
        private System.Windows.Forms.DataGridViewTextBoxColumn PersonnelCustomField;

        /// <summary>
        /// Clean up any resources being used.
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
        /// Column order matters: personnelCustomfieldlabel is index 0 and PersonnelCustomField is
        /// index 1, which the OK and Cancel handlers read by position. The grid is read-only and is
        /// changed only programmatically.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PersonnelFieldsPicker));
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.dgvPersonnelFields = new System.Windows.Forms.DataGridView();
            this.personnelCustomfieldlabel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PersonnelCustomField = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPersonnelFields)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvPersonnelFields
            // 
            this.dgvPersonnelFields.AllowUserToAddRows = false;
            this.dgvPersonnelFields.AllowUserToDeleteRows = false;
            this.dgvPersonnelFields.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.dgvPersonnelFields.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPersonnelFields.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPersonnelFields.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.personnelCustomfieldlabel,
            this.PersonnelCustomField});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPersonnelFields.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvPersonnelFields.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            resources.ApplyResources(this.dgvPersonnelFields, "dgvPersonnelFields");
            this.dgvPersonnelFields.MultiSelect = false;
            this.dgvPersonnelFields.Name = "dgvPersonnelFields";
            this.dgvPersonnelFields.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPersonnelFields.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvPersonnelFields.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // personnelCustomfieldlabel
            // 
            this.personnelCustomfieldlabel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            resources.ApplyResources(this.personnelCustomfieldlabel, "personnelCustomfieldlabel");
            this.personnelCustomfieldlabel.Name = "personnelCustomfieldlabel";
            this.personnelCustomfieldlabel.ReadOnly = true;
            this.personnelCustomfieldlabel.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // PersonnelCustomField
            // 
            this.PersonnelCustomField.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            resources.ApplyResources(this.PersonnelCustomField, "PersonnelCustomField");
            this.PersonnelCustomField.Name = "PersonnelCustomField";
            this.PersonnelCustomField.ReadOnly = true;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // PersonnelFieldsPicker
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dgvPersonnelFields);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PersonnelFieldsPicker";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            ((System.ComponentModel.ISupportInitialize)(this.dgvPersonnelFields)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }

    /// <summary>
    /// system variable 'Personnel/PersonnelQuickSearchField1' and 'Personnel/PersonnelQuickSearchField2' edition form
    /// </summary>
    public class PersonnelQuickSearchFieldsEdit : Form
    {
        /// <summary>
        /// The variable the form was opened for; Load only switches on its Name.
        /// </summary>
        private SystemVariables _variable;
        /// <summary>
        /// These are working copies of the three Personnel system variables. Load fetches them for
        /// display, and SaveVariables fetches them again before writing.
        /// </summary>
        private SystemVariables _SysVarPersonnelQuickSearchFields;
        private SystemVariables _PersonnelQuickSearchField1;
        private SystemVariables _PersonnelQuickSearchField2;
        protected System.Windows.Forms.HelpProvider HelpProvider;

        /// <summary>
        /// Constructor to open edition form
        /// </summary>
        [System.CLSCompliant(false)]
        public PersonnelQuickSearchFieldsEdit(SystemVariables variable)
        {
            // Stored before the Load handler is attached, because that handler reads it.
            _variable = variable;
            InitializeComponent();
            Load += new EventHandler(PersonnelQuickSearchFieldsEdit_Load);
        }

        /// <summary>
        /// Can edit this form
        /// </summary>
        public bool CanEdit { get; set; }


        /// <summary>
        /// enable UI pieces
        /// </summary>
        public void SetFormAccess()
        {
            // Only the save button and the two labels follow CanEdit; the picker buttons and the
            // read-only text boxes are not changed here.
            btnSaveAndClose.Enabled = CanEdit;
            lblField1.Enabled = CanEdit;
            lblField2.Enabled = CanEdit;
        }
        /// <summary>
        /// persistFieldName is the value written to the system variable, and displaylableName is
        /// the caption shown in the text box. An empty persist value means the stored value is
        /// kept.
        /// </summary>
        private string persistFieldName1 = string.Empty;
        private string persistFieldName2 = string.Empty;
        private string displaylableName1 = string.Empty;
        private string displaylableName2 = string.Empty;


        /// <summary>
        /// Closes the form, save edited data
        /// </summary>
        private void btnSaveAndClose_Click(object sender, EventArgs e)
        {
            // Load sets displaylableName1 to Text1 when the stored value resolves to None. For
            // example, a stored UDF name that matches no current field is saved as Text1. Field 2
            // works the same way with Int1.
            if (displaylableName1 == Properties.Resources.Text1)
            {
                persistFieldName1 = displaylableName1;
            }
            if (displaylableName2 == Properties.Resources.Int1)
            {
                persistFieldName2 = displaylableName2;
            }
            // A failed save leaves the form open.
            if (!SaveVariables())
            {
                return;
            }
            Close();
        }

        /// <summary>
        /// save system variable to database
        /// </summary>
        private bool SaveVariables()
        {
            LanneDex.CrossFire.Common.Core.ServerResult serverResult=null;
            bool performedWithoutFaults = false;
            // The variables are fetched again rather than reused from Load, so the values written
            // start from the current server copy.
            _PersonnelQuickSearchField1 = SystemVariables.GetSystemVariable("Personnel", "PersonnelQuickSearchField1");
            _PersonnelQuickSearchField2 = SystemVariables.GetSystemVariable("Personnel", "PersonnelQuickSearchField2");
            _SysVarPersonnelQuickSearchFields = SystemVariables.GetSystemVariable("Personnel", "SysVarPersonnelQuickSearchFields"); ;

            // An empty persist value means no picker was used, so the stored value is written back
            // unchanged.
            if (persistFieldName1.Length == 0)
            {
                persistFieldName1 = _PersonnelQuickSearchField1.StringValue;
            }
            if (persistFieldName2.Length == 0)
            {
                persistFieldName2 = _PersonnelQuickSearchField2.StringValue;
            }
            _PersonnelQuickSearchField1.StringValue = persistFieldName1;
            _PersonnelQuickSearchField2.StringValue = persistFieldName2;

            try
            {
                // If either value is non-empty and neither equals None, both are saved and the set
                // is marked Edited. If either equals None, the pair resets to Text1 and Int1 and
                // is marked Default. If both are empty, only the marker is written, as Default.
                if (_PersonnelQuickSearchField1.StringValue.Length > 0 || _PersonnelQuickSearchField2.StringValue.Length > 0)
                {
                    if (_PersonnelQuickSearchField1.StringValue != Properties.Resources.None && _PersonnelQuickSearchField2.StringValue != Properties.Resources.None)
                    {
                        serverResult = ClientServerConnection.Instance.PersistObject(_PersonnelQuickSearchField1);
                        serverResult = ClientServerConnection.Instance.PersistObject(_PersonnelQuickSearchField2);
                        _SysVarPersonnelQuickSearchFields.StringValue = "Edited";
                        serverResult = ClientServerConnection.Instance.PersistObject(_SysVarPersonnelQuickSearchFields);
                    }
                    else
                    {
                        _PersonnelQuickSearchField1.StringValue = Properties.Resources.Text1;
                        _PersonnelQuickSearchField2.StringValue = Properties.Resources.Int1;
                        serverResult = ClientServerConnection.Instance.PersistObject(_PersonnelQuickSearchField1);
                        serverResult = ClientServerConnection.Instance.PersistObject(_PersonnelQuickSearchField2);
                        _SysVarPersonnelQuickSearchFields.StringValue = "Default";
                        serverResult = ClientServerConnection.Instance.PersistObject(_SysVarPersonnelQuickSearchFields);
                    }
                }
                else
                {
                    _SysVarPersonnelQuickSearchFields.StringValue = "Default";
                    serverResult = ClientServerConnection.Instance.PersistObject(_SysVarPersonnelQuickSearchFields);
                }
                // serverResult holds only the last PersistObject result, which in every branch is
                // the marker variable's, so that call's Fault decides the return value. An
                // exception is shown in a message box and leaves the result false.
                if (serverResult.Fault != null) { performedWithoutFaults = false; MessageBox.Show(serverResult.Fault.ToString()); }
                else { performedWithoutFaults = true; }
            }
            catch(Exception ex) { MessageBox.Show(ex.ToString()); }
            return performedWithoutFaults;
        }

        /// <summary>
        /// Form load event hander
        /// </summary>
        private void PersonnelQuickSearchFieldsEdit_Load(object sender, EventArgs e)
        {
            // All three names load the same two field variables and assign _variable as the marker
            // variable, whichever of them the form was opened with.
            SystemVariables variable = null;
            switch (_variable.Name)
            {
                case "SysVarPersonnelQuickSearchFields":
                    {
                        _SysVarPersonnelQuickSearchFields = _variable;
                        variable = SystemVariables.GetSystemVariable("Personnel", "PersonnelQuickSearchField1");
                        _PersonnelQuickSearchField1 = variable;
                        variable = SystemVariables.GetSystemVariable("Personnel", "PersonnelQuickSearchField2");
                        _PersonnelQuickSearchField2 = variable;
                        break;
                    }
                case "PersonnelQuickSearchField1":
                    {
                        _SysVarPersonnelQuickSearchFields = _variable;
                        variable = SystemVariables.GetSystemVariable("Personnel", "PersonnelQuickSearchField1");
                        _PersonnelQuickSearchField1 = variable;
                        variable = SystemVariables.GetSystemVariable("Personnel", "PersonnelQuickSearchField2");
                        _PersonnelQuickSearchField2 = variable;
                        break;
                    }
                case "PersonnelQuickSearchField2":
                    {

                        _SysVarPersonnelQuickSearchFields = _variable;
                        variable = SystemVariables.GetSystemVariable("Personnel", "PersonnelQuickSearchField1");
                        _PersonnelQuickSearchField1 = variable;
                        variable = SystemVariables.GetSystemVariable("Personnel", "PersonnelQuickSearchField2");
                        _PersonnelQuickSearchField2 = variable;
                        break;
                    }
            }

            _originalPersonnelQuickSearchField1 = _PersonnelQuickSearchField1.StringValue;
            _originalPersonnelQuickSearchField2 = _PersonnelQuickSearchField2.StringValue;

            // When the stored value resolves to None, btnSaveAndClose_Click persists Text1 for
            // field 1 (Int1 for field 2), unless a picker later replaces the display name.
            txtField1.Text = validateUDFField(_PersonnelQuickSearchField1);
            if (txtField1.Text == Properties.Resources.None)
            {
                displaylableName1 = Properties.Resources.Text1;
            }
            txtField2.Text = validateUDFField(_PersonnelQuickSearchField2);
            if (txtField2.Text == Properties.Resources.None)
            {
                displaylableName2 = Properties.Resources.Int1;
            }

            btnSaveAndClose.Click += new EventHandler(btnSaveAndClose_Click);
            txtField1.TextChanged += new EventHandler(txtField1_TextChanged);
            txtField2.TextChanged += new EventHandler(txtField2_TextChanged);
        }


        /// <summary>
        /// This method is used to check whether pesonnelQuickSearchField is User-defined Field or Not.
        /// If User-defined field then we are checking whether Keeping userdefined field as same as we have configured or user 
        /// configure as Default Field.
        /// </summary>
        /// <param name="personnelQuickSearchField"></param>
        /// <returns></returns>
        private string validateUDFField(SystemVariables personnelQuickSearchField)
        {
            string fieldCaption = string.Empty;
            // Values containing the UDF resource marker are looked up among user-defined string,
            // date or integer fields; unlike fillGrid, UserSelectable is not checked here. The
            // result is the matching caption, None if qualifying UDFs exist but none matches, or
            // empty if there are none. Any other value is returned as it is.
            if (personnelQuickSearchField.StringValue.Contains(Properties.Resources.UDF))
            {
                IList<FieldDescriptor> typeDescription = DataTypeService.Instance.GetTypeDescription(typeof(Personnel).FullName);
                foreach (FieldDescriptor typedescription in typeDescription)
                {
                    if (typedescription.IsUdf)
                    {
                        if (typedescription.FieldTypeName == "System.String" || typedescription.FieldTypeName == "System.Date" ||
                            typedescription.FieldTypeName == "System.DateTime" || typedescription.FieldTypeName == "System.Int32" ||
                            typedescription.FieldTypeName == "System.Int64")
                        {
                            if (typedescription.FieldName == personnelQuickSearchField.StringValue)
                            {
                                fieldCaption = typedescription.FieldCaption;
                                break;
                            }
                            else
                            {
                                // None is set on each non-matching field and is replaced only by a
                                // later match, which also ends the loop.
                                fieldCaption = Properties.Resources.None;
                            }
                        }
                    }
                }//foreach
            }
            else
            {
                fieldCaption = personnelQuickSearchField.StringValue;
            }
            return fieldCaption;
        }

        private void txtField2_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtField1_TextChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// It will open the PersonnelFieldsPicker form to choose userdefined fields.
        /// </summary>
        private void btnSelectCustomPersonnelField1_Click(object sender, EventArgs e)
        {
            PersonnelFieldsPicker picker = new PersonnelFieldsPicker(displaylableName1, persistFieldName1);
            // fillGrid has to run before ShowDialog. A non-OK close returns here and leaves both
            // names as they were.
            picker.fillGrid();
            if (picker.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // The picker's choice is its second-column value. When udfData, keyed by caption, has
            // that key, the mapped FieldName is stored; otherwise the choice itself is stored.
            displaylableName1 = picker.fieldName1;
            txtField1.Text = displaylableName1;
            if (picker.udfData.ContainsKey(displaylableName1))
            {
                picker.udfData.TryGetValue(displaylableName1, out persistFieldName1);
            }
            else
            {
                persistFieldName1 = displaylableName1;
            }
        }

        private void btnSelectCustomPersonnelField2_Click(object sender, EventArgs e)
        {
            PersonnelFieldsPicker picker = new PersonnelFieldsPicker(displaylableName2, persistFieldName2);
            picker.fillGrid();
            if (picker.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            persistFieldName2 = picker.systemvariableStringValue2;
            // The picker keeps its single choice in fieldName1 for either quick-search field. The
            // persist value is then set from udfData or from the choice, as for field 1.
            displaylableName2 = picker.fieldName1;
            txtField2.Text = displaylableName2;
            if (picker.udfData.ContainsKey(displaylableName2))
            {
                picker.udfData.TryGetValue(displaylableName2, out persistFieldName2);
            }
            else
            {
                persistFieldName2 = displaylableName2;
            }
        }


        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblField1;
        private System.Windows.Forms.Label lblField2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnSaveAndClose;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.TextBox txtField2;
        private System.Windows.Forms.TextBox txtField1;
        private System.Windows.Forms.Button btnSelectCustomPersonnelField2;
        private System.Windows.Forms.Button btnSelectCustomPersonnelField1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private string _originalSysVarPersonnelQuickSearchFields = string.Empty;

        private string _originalPersonnelQuickSearchField1 = string.Empty;

        private string _originalPersonnelQuickSearchField2 = string.Empty;


        /// <summary>
        /// Both text boxes are read-only, so field values change only through the picker buttons.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PersonnelQuickSearchFieldsEdit));
            this.lblField1 = new System.Windows.Forms.Label();
            this.lblField2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSelectCustomPersonnelField2 = new System.Windows.Forms.Button();
            this.btnSelectCustomPersonnelField1 = new System.Windows.Forms.Button();
            this.txtField2 = new System.Windows.Forms.TextBox();
            this.txtField1 = new System.Windows.Forms.TextBox();
            this.btnSaveAndClose = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblField1
            // 
            resources.ApplyResources(this.lblField1, "lblField1");
            this.lblField1.Name = "lblField1";
            // 
            // lblField2
            // 
            resources.ApplyResources(this.lblField2, "lblField2");
            this.lblField2.Name = "lblField2";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnSelectCustomPersonnelField2);
            this.groupBox1.Controls.Add(this.btnSelectCustomPersonnelField1);
            this.groupBox1.Controls.Add(this.txtField2);
            this.groupBox1.Controls.Add(this.txtField1);
            this.groupBox1.Controls.Add(this.lblField2);
            this.groupBox1.Controls.Add(this.lblField1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnSelectCustomPersonnelField2
            // 
            resources.ApplyResources(this.btnSelectCustomPersonnelField2, "btnSelectCustomPersonnelField2");
            this.btnSelectCustomPersonnelField2.Name = "btnSelectCustomPersonnelField2";
            this.btnSelectCustomPersonnelField2.UseVisualStyleBackColor = true;
            this.btnSelectCustomPersonnelField2.Click += new System.EventHandler(this.btnSelectCustomPersonnelField2_Click);
            // 
            // btnSelectCustomPersonnelField1
            // 
            resources.ApplyResources(this.btnSelectCustomPersonnelField1, "btnSelectCustomPersonnelField1");
            this.btnSelectCustomPersonnelField1.Name = "btnSelectCustomPersonnelField1";
            this.btnSelectCustomPersonnelField1.UseVisualStyleBackColor = true;
            this.btnSelectCustomPersonnelField1.Click += new System.EventHandler(this.btnSelectCustomPersonnelField1_Click);
            // 
            // txtField2
            // 
            resources.ApplyResources(this.txtField2, "txtField2");
            this.txtField2.Name = "txtField2";
            this.txtField2.ReadOnly = true;
            this.txtField2.TextChanged += new System.EventHandler(this.txtField2_TextChanged);
            // 
            // txtField1
            // 
            resources.ApplyResources(this.txtField1, "txtField1");
            this.txtField1.Name = "txtField1";
            this.txtField1.ReadOnly = true;
            this.txtField1.TextChanged += new System.EventHandler(this.txtField1_TextChanged);
            // 
            // btnSaveAndClose
            // 
            resources.ApplyResources(this.btnSaveAndClose, "btnSaveAndClose");
            this.btnSaveAndClose.Name = "btnSaveAndClose";
            this.btnSaveAndClose.UseVisualStyleBackColor = true;
            this.btnSaveAndClose.Click += new System.EventHandler(this.btnSaveAndClose_Click);
            // 
            // PersonnelQuickSearchFieldsEdit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSaveAndClose);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PersonnelQuickSearchFieldsEdit";
            this.Load += new System.EventHandler(this.PersonnelQuickSearchFieldsEdit_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
