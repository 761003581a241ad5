/*
 * Builds five numbered rows, each with an Include/Exclude drop-down, a keyboard keyword row and a
 * hex position box. They are filled from the protocol's indexed fields MatchCriteria1 to Position5
 * when DataObject is set. Saving runs two passes: the first checks every used row and stops at the
 * first failure; the second writes all five rows. Because of this, a failing row leaves the object
 * untouched. Fail ties the failure to the framework by marking the box and setting the save's
 * cancel flag.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.NextGen.GeneralPurposeInterface.Objects;
using BiDirectionalMessageProtocol = LanneDex.NextGen.GeneralPurposeInterface.Objects.BiDirectionalMessageProtocol;
using MatchCriteria = LanneDex.NextGen.GeneralPurposeInterface.Objects.MatchCriteria;

namespace LanneDex.NextGen.GeneralPurposeInterface.Client
{
    /// <summary>
    /// Edits a message protocol: up to five keywords that an incoming message must (Include) or must
    /// not (Exclude) hold, each at a byte position given in hex. The first keyword is required; a later
    /// row counts only when its keyword is set. The framework's form holds the name and description.
    /// </summary>
    public class BiDirectionalMessageProtocolEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        /// <summary>
        /// Rows also fixes the field-name suffixes 1 to 5 that are read and written through the
        /// object's string indexer.
        /// </summary>
        private const int Rows = 5;
        private const int KeyWordLimit = 50;
        /// <summary>
        /// The limit is compared with the parsed value, so it is decimal 5000, which is hex 1388:
        /// the text "1388" passes and "1389" fails.
        /// </summary>
        private const int PositionLimit = 5000;

        private BiDirectionalMessageProtocol _dataObject;
        private readonly ComboBox[] _criteria = new ComboBox[Rows];
        private readonly KeyboardMessageRow[] _keyWords = new KeyboardMessageRow[Rows];
        private readonly System.Windows.Forms.TextBox[] _positions = new System.Windows.Forms.TextBox[Rows];
        private readonly ErrorProvider _errorProvider = new ErrorProvider();
        private readonly HelpProvider _helpProvider = new HelpProvider();
        private readonly ToolTip _toolTip = new ToolTip();
        private readonly BindingSource _bindingSource = new BindingSource();

        public BiDirectionalMessageProtocolEditControl()
        {
            var tabControl = new TabControl { Dock = DockStyle.Fill };
            var tabPageGeneral = new TabPage(Properties.Resources.General);
            // Columns: 0 holds the row number, 1 the criteria, 2 the keyword display (the only
            // stretching column), 3 and 4 the keyboard row's buttons, and 5 the position box.
            var table = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 7 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            for (int column = 3; column < 7; column++)
            {
                table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            }

            for (int row = 0; row < Rows; row++)
            {
                table.Controls.Add(new Label { Text = (row + 1).ToString(CultureInfo.InvariantCulture), AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
                // The item order follows MatchCriteria's values (Include 0, Exclude 1).
                _criteria[row] = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                _criteria[row].Items.AddRange(new object[] { Properties.Resources.Include, Properties.Resources.Exclude });
                // A new row defaults to Include, the value written for any row that is not
                // explicitly Exclude.
                _criteria[row].SelectedIndex = 0;
                table.Controls.Add(_criteria[row], 1, row);
                _keyWords[row] = new KeyboardMessageRow(_toolTip, table, row, 2);
                // Positions are shown and typed in hex; "0" is the starting text.
                _positions[row] = new System.Windows.Forms.TextBox { Width = 60, Text = "0" };
                table.Controls.Add(_positions[row], 5, row);
            }

            tabPageGeneral.Controls.Add(table);
            tabControl.TabPages.Add(tabPageGeneral);
            Controls.Add(tabControl);
            _errorProvider.ContainerControl = this;
        }

        public string HelpNameSpace => Utility.GetHelpNameSpace("help\\GPI.chm");

        public string HelpKeyWord => "GPI.chm::/GPI_MessageProtocol_DB.htm";

        public ErrorProvider ComponentErrorProvider => _errorProvider;

        public HelpProvider ComponentHelpProvider => _helpProvider;

        public ToolTip ComponentToolTip => _toolTip;

        public BindingSource ComponentBindingSource => _bindingSource;

        public ClientComponentFormBehavior Behavior => new ClientComponentFormBehavior { PartitionEnabled = true };

        public IDataServiceObject DataObject
        {
            get { return _dataObject; }
            set
            {
                _dataObject = value as BiDirectionalMessageProtocol;
                _bindingSource.DataSource = value;
                if (_dataObject == null)
                {
                    return;
                }

                for (int row = 0; row < Rows; row++)
                {
                    int n = row + 1;
                    // Only a stored int equal to Exclude selects Exclude; null, any other number
                    // or a non-int value shows Include.
                    _criteria[row].SelectedIndex = _dataObject["MatchCriteria" + n] is int criteria && criteria == (int)MatchCriteria.Exclude ? 1 : 0;
                    _keyWords[row].Load((string)_dataObject["KeyWord" + n]);
                    object position = _dataObject["Position" + n];
                    // A stored position is shown in upper-case hex, so 255 appears as "FF"; a
                    // missing or negative value shows "0".
                    _positions[row].Text = position is int p && p >= 0 ? p.ToString("X", CultureInfo.InvariantCulture) : "0";
                }
            }
        }

        /// <summary>
        /// Checks every row that is used before anything is written: the first keyword is required, a
        /// keyword may hold 50 characters once formatted, and a used row's position must be a hex
        /// number from 0 to 5000. The first failure marks its box and cancels the save.
        /// </summary>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            // Clears the marks left by an earlier failed attempt before checking again.
            _errorProvider.Clear();
            // Holds the positions parsed in the first pass, so the write pass does not parse the
            // text a second time.
            var positions = new int[Rows];
            for (int row = 0; row < Rows; row++)
            {
                int n = row + 1;
                // An empty keyword makes rows 2 to 5 unused; they are skipped even when their
                // position text would not parse.
                if (_keyWords[row].IsEmpty)
                {
                    if (row == 0)
                    {
                        Fail(args, _keyWords[row].Display, Properties.Resources.KeyWordNotEmpty);
                        return;
                    }

                    continue;
                }

                // The length is taken from the formatted Value, not from the text shown, so the
                // formatting of control tokens counts toward the 50.
                if (_keyWords[row].Value.Length > KeyWordLimit)
                {
                    Fail(args, _keyWords[row].Display, string.Format(Properties.Resources.KeywordExceedLimit, _keyWords[row].Display.Text));
                    return;
                }

                string text = _positions[row].Text.Trim();
                if (text.Length == 0)
                {
                    // The resource name is built from the row number; for example, the third row
                    // looks up "Position3Empty" in Resources.Culture.
                    Fail(args, _positions[row], Properties.Resources.ResourceManager.GetString("Position" + n + "Empty", Properties.Resources.Culture));
                    return;
                }

                // HexNumber accepts bare hex digits, so "1F" parses to 31, while text with a "0x"
                // prefix or a sign fails and gets the row's Invalid message.
                if (!int.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out positions[row]) || positions[row] > PositionLimit)
                {
                    Fail(args, _positions[row], Properties.Resources.ResourceManager.GetString("Position" + n + "Invalid", Properties.Resources.Culture));
                    return;
                }
            }

            for (int row = 0; row < Rows; row++)
            {
                int n = row + 1;
                bool used = !_keyWords[row].IsEmpty;
                // Unused rows are reset to Include, so their stored criteria never keep a stale
                // Exclude.
                _dataObject["MatchCriteria" + n] = (int)(used && _criteria[row].SelectedIndex == 1 ? MatchCriteria.Exclude : MatchCriteria.Include);
                // Unused rows 2 to 5 store a null keyword; the first row always reaches this loop
                // with a keyword, because the check pass rejects it when empty.
                _dataObject["KeyWord" + n] = used ? _keyWords[row].Value : (row == 0 ? string.Empty : null);
                // Unused rows store position 0, whatever their box holds.
                _dataObject["Position" + n] = used ? positions[row] : 0;
            }
        }

        /// <summary>
        /// Marks one box and cancels the save; callers return right after so that only the first
        /// failure is shown.
        /// </summary>
        private void Fail(SaveObjectEventArgs args, Control control, string message)
        {
            _errorProvider.SetError(control, message);
            args.CancelArgs.Cancel = true;
        }

        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        public void Canceled(object sender, EventArgs args)
        {
        }
    }
}
