namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// The entries of a combo box or a grid's combo box column: each shows its label and stands for its data.
    /// </summary>
    public class ComboBoxDataSource : List<LabeledItem>
    {
        public void AddItem(string label, object itemData)
        {
            this.Add(new LabeledItem(label, itemData));
        }

        /// <summary>
        /// Lists the entries in the combo box, whose SelectedValue is then the chosen entry's data.
        /// </summary>
        public void AssignToControl(System.Windows.Forms.ComboBox comboBox)
        {
            comboBox.DataSource = null;
            comboBox.DisplayMember = "ItemLabel";
            comboBox.ValueMember = "ItemData";
            comboBox.DataSource = new List<LabeledItem>(this);
        }

        /// <summary>
        /// Lists the entries in the column's cells, whose Value is then the chosen entry's data.
        /// </summary>
        public void AssignToColumn(DataGridViewComboBoxColumn column)
        {
            column.DataSource = null;
            column.DisplayMember = "ItemLabel";
            column.ValueMember = "ItemData";
            column.DataSource = new List<LabeledItem>(this);
        }
    }
}
