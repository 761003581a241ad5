/*
 * Builds a fixed-size modal dialog entirely in code that collects a category name and an enabled
 * flag. CategoryName and IsEnabled read the controls directly, so they return whatever the boxes
 * hold when they are read. The name box's TextChanged handler keeps OK usable only while the
 * trimmed name is non-empty. Enter and Escape map to OK and Cancel through AcceptButton and
 * CancelButton.
 */
using System;
using System.Windows.Forms;

using LanneDex.NextGen.Client.ClientComponents.Properties;

namespace LanneDex.NextGen.Client.ClientComponents.ExplorerBar
{
    /// <summary>
    /// The dialog that asks for a new explorer bar category: its name and whether it is enabled.
    /// OK is offered only once a name is typed.
    /// </summary>
    public class ExplorerBarCategory : Form
    {
        /// <summary>
        /// The constructor lays these out, and the TextChanged handler refers to _okButton, so each
        /// reference is readonly.
        /// </summary>
        private readonly TextBox _nameTextBox = new TextBox();
        private readonly CheckBox _enabledCheckBox = new CheckBox();
        private readonly Button _okButton = new Button();
        private readonly Button _cancelButton = new Button();

        public ExplorerBarCategory()
        {
            Text = Resources.Category;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            // The bounds below are absolute pixels inside this 320 by 110 area: Cancel ends at x
            // 310 (235 + 75), and OK ends at 229, 6 pixels to its left.
            ClientSize = new System.Drawing.Size(320, 110);

            Label nameLabel = new Label { Text = Resources.Name, Left = 10, Top = 14, Width = 80 };
            _nameTextBox.SetBounds(95, 10, 215, 20);
            // The handler tests the trimmed CategoryName, so a name of "   " leaves OK disabled
            // while " A " enables it.
            _nameTextBox.TextChanged += (s, e) => _okButton.Enabled = CategoryName.Length > 0;
            _enabledCheckBox.Text = Resources.Enabled;
            // New categories start enabled unless the user clears the box.
            _enabledCheckBox.Checked = true;
            _enabledCheckBox.SetBounds(95, 40, 215, 20);
            _okButton.Text = Resources.OK;
            _okButton.DialogResult = DialogResult.OK;
            // OK starts disabled because the name box starts empty and TextChanged has not yet
            // fired.
            _okButton.Enabled = false;
            _okButton.SetBounds(154, 75, 75, 23);
            _cancelButton.Text = Resources.Cancel;
            _cancelButton.DialogResult = DialogResult.Cancel;
            _cancelButton.SetBounds(235, 75, 75, 23);

            Controls.AddRange(new Control[] { nameLabel, _nameTextBox, _enabledCheckBox, _okButton, _cancelButton });
            AcceptButton = _okButton;
            CancelButton = _cancelButton;
        }

        /// <summary>The category's name, trimmed; it is also its group key.</summary>
        public string CategoryName
        {
            // Trim drops leading and trailing white space, so " Doors " yields "Doors".
            get { return _nameTextBox.Text.Trim(); }
        }

        public bool IsEnabled
        {
            get { return _enabledCheckBox.Checked; }
        }
    }
}
