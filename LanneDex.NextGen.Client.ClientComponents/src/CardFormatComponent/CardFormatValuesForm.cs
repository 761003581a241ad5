/*
 * Shows a small tool-window dialog for editing the stored data of the card format field kept in
 * the Tag of a SelectionControl. Initialize must be called before the form is shown, because Load
 * and OK both use that field. A binary field gets one grid row holding a string of 0s and 1s,
 * which is packed into bits. Any other field gets 100 rows, each holding an unsigned 32-bit value
 * stored as four bytes. OK commits the edit and writes FieldData back; a rejected value gets an
 * error on its cell and the dialog stays open.
 */
namespace LanneDex.NextGen.Client.ClientComponents.CardFormatComponent
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using LanneDex.NextGen.Common.SecurityObjects;

    /// <summary>
    /// CardFormatValuesForm class.
    /// </summary>
    public class CardFormatValuesForm : Form
    {
        #region Fields

        /// <summary>
        /// Set by Initialize; its Text supplies the binary string shown for binary fields.
        /// </summary>
        private SelectionControl _parentControl;
        /// <summary>
        /// The field being edited, taken from the parent control's Tag; FieldData is read on Load
        /// and replaced on a successful OK.
        /// </summary>
        private CardFormatField _cardFormatField;
        /// <summary>
        /// Number of rows offered for non-binary fields, and so the most values that can be
        /// entered.
        /// </summary>
        private const int MAX_VALUES = 100;

        private IContainer components;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBox1;
        private ToolStrip toolStrip1;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewValues;
        private ToolStripButton toolStripButtonOK;
        private ErrorProvider CardFormatValueErrorProvider;
        private DataGridViewTextBoxColumn ValueColumn;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="CardFormatValuesForm" /> class.
        /// </summary>
        public CardFormatValuesForm()
        {
            this.InitializeComponent();
            // Handlers are attached only outside the designer, since they all rely on the field
            // set by Initialize.
            if (this.DesignMode)
            {
                return;
            }

            this.Load += new EventHandler(this.CardFormatValuesForm_Load);
            this.toolStripButtonOK.Click += new EventHandler(this.ToolStripButtonOk_Click);
            this.dataGridViewValues.KeyUp += new KeyEventHandler(this.DataGridViewValues_KeyUp);
            this.dataGridViewValues.CellEnter += new DataGridViewCellEventHandler(this.DataGridViewValues_CellEnter);
        }

        /// <summary>
        /// Gets the component error provider.
        /// </summary>
        /// <value>The component error provider.</value>
        public ErrorProvider ComponentErrorProvider
        {
            get
            {
                return this.CardFormatValueErrorProvider;
            }
        }

        /// <summary>
        /// Initializes the with the specified parent control.
        /// </summary>
        /// <param name="parentControl">The parent control.</param>
        public void Initialize(SelectionControl parentControl)
        {
            this._parentControl = parentControl;
            // The Tag must hold a CardFormatField, or this cast throws InvalidCastException.
            this._cardFormatField = (CardFormatField)parentControl.Tag;
        }

        private void ClearAllValues()
        {
            this.dataGridViewValues.Rows.Clear();
        }

        /// <summary>
        /// Reads FieldData as consecutive four-byte unsigned values in BitConverter byte order,
        /// which matches what SaveAllValues writes. Each value goes into the next row, so 8 bytes
        /// fill rows 0 and 1. A trailing chunk shorter than four bytes makes BitConverter throw
        /// ArgumentException, and the error is marked on the row that chunk would have filled.
        /// </summary>
        private void LoadAllValues()
        {
            if (this._cardFormatField.FieldData == null)
            {
                return;
            }

            // Is the data type binary?
            if (this._cardFormatField.FieldType == CardFormatFieldType.CMN_FIELD_TYPE_BINARY_VALUE)
            {
                // Binary fields are not decoded here; the parent control's text is shown as is, in
                // the single row Load created.
                this.dataGridViewValues.Rows[0].Cells[0].Value = this._parentControl.Text;
                return;
            }

            int valueIndex = 0;
            uint fieldValue;

            try
            {
                // Load up the stored data        
                for (int index = 0; index < this._cardFormatField.FieldData.Length; index += 4)
                {
                    // Get the current value
                    fieldValue = BitConverter.ToUInt32(this._cardFormatField.FieldData, index);

                    // Load it up           
                    this.dataGridViewValues.Rows[valueIndex].Cells[0].Value = Convert.ToString(fieldValue);

                    // Move to the next row
                    valueIndex++;
                }
            }
            catch (ArgumentException)
            {
                this.dataGridViewValues.Rows[valueIndex].Cells[0].ErrorText = Properties.Resources.BadFieldDataValue;
            }
        }

        /// <summary>
        /// Rebuilds FieldData from the non-blank cells in row order, so gaps close up. For example,
        /// rows "5", "", "7" give 8 bytes holding 5 then 7. On the first bad cell it returns false
        /// and leaves FieldData unchanged.
        /// </summary>
        private bool SaveAllValues()
        {
            List<byte> saveBytes = new List<byte>();

            // Now scan past the existing values
            uint value;
            string textValue;

            foreach (DataGridViewRow row in this.dataGridViewValues.Rows)
            {
                // Clears any error left from an earlier attempt before the row is checked again.
                row.Cells[0].ErrorText = string.Empty;

                // No point in saving empties
                if (row.Cells[0].Value != null)
                {
                    // The cell value is cast to string, and surrounding spaces are ignored.
                    textValue = ((string)row.Cells[0].Value).Trim();

                    // Is the length too long?
                    if (textValue.Length > 9)
                    {
                        // A trimmed entry longer than nine characters is rejected before
                        // conversion, so the largest accepted value is 999999999 even though a
                        // uint holds more.
                        row.Cells[0].ErrorText = Properties.Resources.BadFieldDataValue;
                        return false;
                    }

                    // Save it up 
                    if (textValue != string.Empty)
                    {
                        // Non-digit text raises FormatException and a negative number such as "-1"
                        // raises OverflowException; either marks the cell and stops the save.
                        try
                        {
                            // Try to convert it into a 32bit unsigned int.
                            value = Convert.ToUInt32(textValue);
                        }
                        catch (ArgumentException)
                        {
                            row.Cells[0].ErrorText = Properties.Resources.BadFieldDataValue;
                            return false;
                        }
                        catch (OverflowException)
                        {
                            row.Cells[0].ErrorText = Properties.Resources.BadFieldDataValue;
                            return false;
                        }
                        catch (FormatException)
                        {
                            row.Cells[0].ErrorText = Properties.Resources.BadFieldDataValue;
                            return false;
                        }

                        // Appends four bytes in the same order that LoadAllValues reads them back.
                        saveBytes.AddRange(BitConverter.GetBytes(value));
                    }
                }
            }

            // Save it all up
            this._cardFormatField.FieldData = saveBytes.ToArray();
            return true;
        }

        /// <summary>
        /// The text must have exactly FieldLength characters, each '0' or '1'. Character i becomes
        /// bit i of the BitArray, and CopyTo packs bit i into byte i/8 at bit position i%8,
        /// starting from the least significant bit. For example, FieldLength 10 and "1000000001"
        /// give 2 bytes: 0x01 and 0x02. FieldData is replaced only after every character has
        /// passed.
        /// </summary>
        private bool SaveBinaryValue()
        {
            string binaryCount = (string)this.dataGridViewValues[0, 0].Value;

            // An empty cell yields null and fails the same length check as a wrong-length string.
            if (binaryCount == null || binaryCount.Length != this._cardFormatField.FieldLength)
            {
                this.dataGridViewValues[0, 0].ErrorText = Properties.Resources.BadDataLength;
                return false;
            }

            // Put the bits into a BitArray
            BitArray fieldArray = new BitArray(binaryCount.Length);

            // BitArray is right to left, but the user puts left to right.
            for (int index = 0; index < binaryCount.Length; index++)
            {
                if (binaryCount.Substring(index, 1).Equals("1"))
                {
                    fieldArray[index] = true;
                }
                else if (binaryCount.Substring(index, 1).Equals("0"))
                {
                    // do nothing its already false
                }
                else
                {
                    // Any character other than '0' or '1' rejects the whole value.
                    this.dataGridViewValues[0, 0].ErrorText = Properties.Resources.BadFieldDataValue;
                    return false;
                }
            }

            // Convert the length from bits to bytes, with the remainder at the end (we don't 
            // have to worry about remainder being 8 because its always less than 8 bits) - 
            // this is how we store the data in the db.
            int byteCount = _cardFormatField.FieldLength % 8 == 0 ? _cardFormatField.FieldLength / 8 :
                                                                     _cardFormatField.FieldLength / 8 + 1;
            // Prep the fieldData
            _cardFormatField.FieldData = new byte[byteCount];

            // and copy the bits into it.
            fieldArray.CopyTo(_cardFormatField.FieldData, 0);

            // Save it all up
            return true;
        }

        #region UI events          

        #region Action Buttons

        /// <summary>
        /// EndEdit commits the cell still being typed into, so the save sees its text. A failed
        /// save returns early, which leaves the form open with the cell error visible.
        /// </summary>
        private void ToolStripButtonOk_Click(object sender, EventArgs e)
        {
            // Commit the current cell
            this.dataGridViewValues.EndEdit();

            // Save the values
            if (this._cardFormatField.FieldType == CardFormatFieldType.CMN_FIELD_TYPE_BINARY_VALUE)
            {
                if (!this.SaveBinaryValue())
                {
                    return;
                }
            }
            else
            {
                if (!this.SaveAllValues())
                {
                    return;
                }
            }

            // Tells the caller that FieldData now holds the validated values.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion

        /// <summary>
        /// Rows are rebuilt each time the form loads. The grid does not let the user add or delete
        /// rows, so the count set here is fixed.
        /// </summary>
        private void CardFormatValuesForm_Load(object sender, EventArgs e)
        {
            this.ClearAllValues();

            // If this is binary data we can't add more rows
            if (this._cardFormatField.FieldType == CardFormatFieldType.CMN_FIELD_TYPE_BINARY_VALUE)
            {
                this.dataGridViewValues.RowCount = 1;
            }
            else if (this.dataGridViewValues.RowCount < MAX_VALUES)
            {
                // After the clear, RowCount is 0, so this adds the full 100 rows.
                this.dataGridViewValues.Rows.Add(MAX_VALUES - this.dataGridViewValues.RowCount);
            }

            this.LoadAllValues();
        }

        /// <summary>
        /// Delete or Backspace on a cell that is not being edited sets it to an empty string, which
        /// SaveAllValues skips as blank.
        /// </summary>
        private void DataGridViewValues_KeyUp(object sender, KeyEventArgs e)
        {
            // If we're in edit mode don't process this event
            if (this.dataGridViewValues.CurrentCell.IsInEditMode == false)
            {
                if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
                {
                    this.dataGridViewValues.CurrentCell.Value = string.Empty;
                }
            }
        }

        private void DataGridViewValues_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Entering a cell removes the error mark from the current row, so stale errors vanish
            // once the user moves to fix them.
            this.dataGridViewValues.CurrentRow.Cells[0].ErrorText = string.Empty;
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and applies their layout and text from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CardFormatValuesForm));
            this.groupBox1 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.dataGridViewValues = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.ValueColumn = new DataGridViewTextBoxColumn();
            this.toolStrip1 = new ToolStrip();
            this.toolStripButtonOK = new ToolStripButton();
            this.CardFormatValueErrorProvider = new ErrorProvider(this.components);
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this.dataGridViewValues).BeginInit();
            this.toolStrip1.SuspendLayout();
            ((ISupportInitialize)this.CardFormatValueErrorProvider).BeginInit();
            this.SuspendLayout();

            // groupBox1
            this.groupBox1.Controls.Add(this.dataGridViewValues);
            this.groupBox1.Controls.Add(this.toolStrip1);
            this.groupBox1.ExtValue = 0L;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;

            // dataGridViewValues
            this.dataGridViewValues.AllowUserToAddRows = false;
            this.dataGridViewValues.AllowUserToDeleteRows = false;
            this.dataGridViewValues.AllowUserToResizeColumns = false;
            this.dataGridViewValues.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewValues.ColumnHeadersVisible = false;
            this.dataGridViewValues.Columns.AddRange(new DataGridViewColumn[] { this.ValueColumn });
            this.dataGridViewValues.ControlChanged = true;
            resources.ApplyResources(this.dataGridViewValues, "dataGridViewValues");
            this.dataGridViewValues.Name = "dataGridViewValues";

            // ValueColumn
            this.ValueColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.ValueColumn, "ValueColumn");
            this.ValueColumn.Name = "ValueColumn";

            // toolStrip1
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripButtonOK });
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";

            // toolStripButtonOK
            resources.ApplyResources(this.toolStripButtonOK, "toolStripButtonOK");
            this.toolStripButtonOK.Name = "toolStripButtonOK";

            // CardFormatValueErrorProvider
            this.CardFormatValueErrorProvider.ContainerControl = this;

            // CardFormatValuesForm
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CardFormatValuesForm";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)this.dataGridViewValues).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((ISupportInitialize)this.CardFormatValueErrorProvider).EndInit();
            this.ResumeLayout(false);
        }
    }
}
