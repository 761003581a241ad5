/*
 * Dialog that builds a mask by repeating the mask character of the chosen kind over the chosen
 * length. A change of kind or length calls BuildMask, which sets Mask, and Mask shows the result
 * in a read-only box. Setting MaskSelection or MaxLength raises those change events and so
 * rebuilds the mask. A caller that wants to show a stored mask should therefore set Mask after the
 * other two. The caller reads Mask, MaskSelection and MaxLength after the dialog returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanneDex.CrossFire.Client.ClientComponents.UdfFieldDefs
{
    /// <summary>
    /// The user defined field editor's dialog for a predefined mask: a kind of character (letters, digits,
    /// letters or digits, any character) repeated over the field's length; OK hands back the mask and length.
    /// </summary>
    public class ChoosePredefinedMaskForm : Form
    {
        /// <summary>The mask character of each kind, in the order of the kinds' list.</summary>
        private static readonly char[] MaskCharacters = { 'L', '0', 'A', '&' };
        /// <summary>
        /// Matches MaskCharacters index for index: the combo box's selected index picks both the
        /// shown name and the character.
        /// </summary>
        private static readonly string[] KindNames = { "Alphabetic", "Numeric", "Alphanumeric", "Any character" };

        private readonly ComboBox comboBoxKind = new ComboBox();
        private readonly NumericUpDown numericUpDownLength = new NumericUpDown();
        private readonly TextBox textBoxMask = new TextBox();
        /// <summary>
        /// Stays empty until a kind or length changes or Mask is set, because the constructor
        /// selects index 0 before the change handlers are attached.
        /// </summary>
        private string _mask = string.Empty;
        /// <summary>
        /// True only while the Mask setter writes the text box; BuildMask does nothing while it is
        /// set.
        /// </summary>
        private bool _loading;

        public ChoosePredefinedMaskForm()
        {
            Text = "Predefined Mask";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(300, 150);

            comboBoxKind.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxKind.Items.AddRange(KindNames);
            comboBoxKind.SelectedIndex = 0;
            // A mask covers 1 to 255 characters.
            numericUpDownLength.Minimum = 1;
            numericUpDownLength.Maximum = 255;
            textBoxMask.ReadOnly = true;

            AddRow("Mask type:", comboBoxKind, 12);
            AddRow("Length:", numericUpDownLength, 42);
            AddRow("Mask:", textBoxMask, 72);

            // Each button's DialogResult closes the dialog with that result. AcceptButton and
            // CancelButton map Enter and Esc to them.
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(132, 112), Size = new Size(75, 23) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(213, 112), Size = new Size(75, 23) };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;

            comboBoxKind.SelectedIndexChanged += (sender, e) => BuildMask();
            numericUpDownLength.ValueChanged += (sender, e) => BuildMask();
        }

        /// <summary>The kind of character chosen: 0 letters, 1 digits, 2 letters or digits, 3 any character.</summary>
        public int MaskSelection
        {
            get { return comboBoxKind.SelectedIndex; }
            // Clamps into 0 to 3, so 7 selects 3 and -1 selects 0. A new index rebuilds the mask.
            set { comboBoxKind.SelectedIndex = Math.Max(0, Math.Min(value, MaskCharacters.Length - 1)); }
        }

        /// <summary>The field's length, which the mask covers.</summary>
        public int MaxLength
        {
            get { return (int)numericUpDownLength.Value; }
            // Clamps into 1 to 255, so 0 becomes 1 and 300 becomes 255. A new value rebuilds the
            // mask.
            set { numericUpDownLength.Value = Math.Max(numericUpDownLength.Minimum, Math.Min(value, numericUpDownLength.Maximum)); }
        }

        public string Mask
        {
            get { return _mask; }
            set
            {
                _mask = value ?? string.Empty;
                _loading = true;
                textBoxMask.Text = _mask;
                _loading = false;
            }
        }

        private void BuildMask()
        {
            if (!_loading && comboBoxKind.SelectedIndex >= 0)
            {
                // For example, kind 1 (digits) with length 5 gives "00000".
                Mask = new string(MaskCharacters[comboBoxKind.SelectedIndex], MaxLength);
            }
        }

        private void AddRow(string caption, Control control, int top)
        {
            // The caption is placed 3 pixels lower than its control so the label text lines up
            // with the control's text. Controls start at x 100 and are 188 wide, which ends 12
            // pixels inside the 300-wide client area.
            Controls.Add(new Label { Text = caption, Location = new Point(12, top + 3), AutoSize = true });
            control.Location = new Point(100, top);
            control.Width = 188;
            Controls.Add(control);
        }
    }
}
