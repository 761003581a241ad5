/*
 * Builds a fixed dialog with one labelled text box per non-null system variable, plus Save and
 * Close and Cancel buttons. Subclasses set edit rights, multi-line text and hidden text through
 * the constructor, and can look variables up with FindByName. The constructor calls SetFormAccess
 * last, so changing CanEdit later needs another call. Saving writes back only changed values,
 * persists each through the client-server connection, then closes with OK.
 */
using System;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Shared;
using SystemVariables = LanneDex.CrossFire.Common.Objects.SystemVariables;

namespace LanneDex.NextGen.Client.ClientComponents.SystemVariablesEditForms
{
    /// <summary>
    /// The plain form shared by the system variable special editors: one labelled text box a
    /// variable, saved only when changed when the operator presses Save and Close.
    /// </summary>
    public class SystemVariableTextEditForm : Form
    {
        /// <summary>
        /// _variables[i] and _boxes[i] pair up by index; both arrays have the same length.
        /// </summary>
        private readonly SystemVariables[] _variables;
        private readonly TextBox[] _boxes;
        private readonly Button _save = new Button { Text = "Save and Close", Width = 110 };

        /// <summary>If can edit is enabled.</summary>
        public bool CanEdit { get; set; }

        protected SystemVariableTextEditForm(bool canEdit, bool multiLine, bool password, params SystemVariables[] variables)
        {
            CanEdit = canEdit;
            // Null entries are dropped, so a name FindByName did not find gives no row; with none
            // left, the form is empty and its title is empty.
            _variables = Array.FindAll(variables, v => v != null);
            _boxes = new TextBox[_variables.Length];
            Text = _variables.Length > 0 ? _variables[0].Name : string.Empty;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true };
            for (int i = 0; i < _variables.Length; i++)
            {
                // Text is hidden when the caller asks or the name ends in Password,
                // case-sensitive, so DialupSpecialEdit hides iSTARDialupPassword even though it
                // passes false.
                _boxes[i] = new TextBox { Text = _variables[i].Value, Width = 300, Multiline = multiLine, UseSystemPasswordChar = password || _variables[i].Name.EndsWith("Password", StringComparison.Ordinal) };
                if (multiLine)
                {
                    _boxes[i].Height = 150;
                    _boxes[i].ScrollBars = ScrollBars.Vertical;
                }
                table.Controls.Add(new Label { Text = _variables[i].Name, AutoSize = true, Anchor = AnchorStyles.Left }, 0, i);
                table.Controls.Add(_boxes[i], 1, i);
            }
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 35 };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(_save);
            Controls.Add(table);
            Controls.Add(buttons);
            CancelButton = cancel;
            Width = 480;
            // The height grows with the rows: 90 plus the table's preferred height plus the
            // 35-pixel button strip.
            Height = 90 + table.PreferredSize.Height + buttons.Height;
            _save.Click += (s, e) => SaveAndClose();
            SetFormAccess();
        }

        /// <summary>Applies CanEdit to the text boxes and the save button.</summary>
        public void SetFormAccess()
        {
            // Only Save and the boxes follow CanEdit; Cancel stays usable.
            _save.Enabled = CanEdit;
            foreach (TextBox box in _boxes)
            {
                box.ReadOnly = !CanEdit;
            }
        }

        private void SaveAndClose()
        {
            for (int i = 0; i < _variables.Length; i++)
            {
                // Unchanged values are skipped, so Save with no edits persists nothing. Each
                // variable is persisted separately, so if one save throws, the earlier ones are
                // already stored and the form is not closed.
                if (_variables[i].Value != _boxes[i].Text)
                {
                    _variables[i].Value = _boxes[i].Text;
                    ClientServerConnection.Instance.PersistObject(_variables[i], null);
                }
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>Finds a system variable by its name.</summary>
        protected static SystemVariables FindByName(string name)
        {
            // The name goes in as a query parameter rather than into the filter text.
            return DataUtilities.Downcast<SystemVariables>(ClientServerConnection.Instance.FindObject(typeof(SystemVariables), "Name = ?", new object[] { name }));
        }
    }
}
