using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using VirtualKeyboard;
using ASCIIDisplay = LanneDex.NextGen.GeneralPurposeInterface.Objects.ASCIIDisplay;
using KeyboardType = LanneDex.NextGen.GeneralPurposeInterface.Objects.KeyboardType;
using MessageBox = System.Windows.Forms.MessageBox;
using MessageFormat = LanneDex.NextGen.GeneralPurposeInterface.Objects.MessageFormat;

namespace LanneDex.NextGen.GeneralPurposeInterface.Client
{
    /// <summary>
    /// A message entered on the virtual keyboard (Command keys), as the device editor's poll command
    /// is: a read-only display that opens the keyboard when clicked, a "..." button that does the same
    /// and a button that shows the message in hex. The characters the keyboard returns are what
    /// <see cref="Value"/> formats for saving.
    /// </summary>
    internal sealed class KeyboardMessageRow
    {
        private readonly System.Windows.Forms.TextBox _text = new System.Windows.Forms.TextBox { ReadOnly = true, Dock = DockStyle.Fill };
        private readonly Button _hex = new Button { Text = "Hex", Enabled = false, AutoSize = true };
        private Collection<string> _collection = new Collection<string>();
        private ASCIIDisplay _message = new ASCIIDisplay(KeyboardType.Command);

        /// <summary>
        /// Adds the display, the edit button and the hex button to the table's row, from the column given.
        /// </summary>
        public KeyboardMessageRow(ToolTip toolTip, TableLayoutPanel table, int row, int column)
        {
            var edit = new Button { Text = "...", AutoSize = true };
            table.Controls.Add(_text, column, row);
            table.Controls.Add(edit, column + 1, row);
            table.Controls.Add(_hex, column + 2, row);
            edit.Click += (s, e) => Edit();
            _text.Click += (s, e) => Edit();
            _text.MouseHover += (s, e) => toolTip.SetToolTip(_text, _text.Text);
            _hex.Click += (s, e) => MessageBox.Show(string.Format(Properties.Resources.HexFormat, _message.GetASCII(_collection)),
                Properties.Resources.HexFormatTitle, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        public Control Display => _text;

        public bool IsEmpty => _collection.Count == 0;

        public string Value => MessageFormat.FormatMessage(_collection, _message);

        public void Load(string value)
        {
            _message = new ASCIIDisplay(KeyboardType.Command);
            _message.Add(value);
            _text.Text = _message.GetDisplayString();
            _collection = _message.GetCollection(value);
            _hex.Enabled = _text.Text != "";
        }

        private void Edit()
        {
            var keyboard = new KeyboardView(KeyboardType.Command, 2000);
            keyboard.InitializeComponent();
            ElementHost.EnableModelessKeyboardInterop(keyboard);
            keyboard.Message = _text.Text;
            keyboard.EnableDynamicActionButtons(false);
            keyboard.SetFocus();
            keyboard.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            keyboard.ShowDialog();
            if (!keyboard.Saving)
            {
                return;
            }

            _collection.Clear();
            foreach (var character in keyboard.CharCollection)
            {
                _collection.Add(character);
            }

            _text.Text = keyboard.Message;
            _hex.Enabled = _text.Text != "";
        }
    }
}
