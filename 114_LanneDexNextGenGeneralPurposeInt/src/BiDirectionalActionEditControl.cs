using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.NextGen.GeneralPurposeInterface.Objects;
using VirtualKeyboard;
using ASCIIDisplay = LanneDex.NextGen.GeneralPurposeInterface.Objects.ASCIIDisplay;
using KeyboardType = LanneDex.NextGen.GeneralPurposeInterface.Objects.KeyboardType;
using MessageBox = System.Windows.Forms.MessageBox;
using MessageFormat = LanneDex.NextGen.GeneralPurposeInterface.Objects.MessageFormat;

namespace LanneDex.NextGen.GeneralPurposeInterface.Client
{
    /// <summary>
    /// Edits a bi-directional action: the message it sends to the device and the acknowledgement the
    /// device answers with, each entered on the virtual keyboard as the device editor's poll command
    /// is. The framework's form holds the name and description.
    /// </summary>
    public class BiDirectionalActionEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        private IBiDirectionalAction _dataObject;
        private readonly MessageRow _outgoing;
        private readonly MessageRow _acknowledgement;
        private readonly ErrorProvider _errorProvider = new ErrorProvider();
        private readonly HelpProvider _helpProvider = new HelpProvider();
        private readonly ToolTip _toolTip = new ToolTip();
        private readonly BindingSource _bindingSource = new BindingSource();

        public BiDirectionalActionEditControl()
        {
            var tabControl = new TabControl { Dock = DockStyle.Fill };
            var tabPageGeneral = new TabPage(Properties.Resources.General);
            var table = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 4 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            _outgoing = new MessageRow(this, table, 0, Properties.Resources.OutgoingMessage);
            _acknowledgement = new MessageRow(this, table, 1, Properties.Resources.AcknowledgementMessage);
            tabPageGeneral.Controls.Add(table);
            tabControl.TabPages.Add(tabPageGeneral);
            Controls.Add(tabControl);
            _errorProvider.ContainerControl = this;
        }

        /// <summary>
        /// One message row: the read-only display, the link that opens the keyboard and the button that
        /// shows the message in hex. The characters the keyboard returns are what is saved.
        /// </summary>
        private sealed class MessageRow
        {
            private readonly BiDirectionalActionEditControl _owner;
            private readonly System.Windows.Forms.TextBox _text = new System.Windows.Forms.TextBox { ReadOnly = true, Dock = DockStyle.Fill };
            private readonly Button _hex = new Button { Text = "Hex", Enabled = false, AutoSize = true };
            private Collection<string> _collection = new Collection<string>();
            private ASCIIDisplay _message = new ASCIIDisplay(KeyboardType.Command);

            public MessageRow(BiDirectionalActionEditControl owner, TableLayoutPanel table, int row, string caption)
            {
                _owner = owner;
                var link = new LinkLabel { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left };
                var edit = new Button { Text = "...", AutoSize = true };
                table.Controls.Add(link, 0, row);
                table.Controls.Add(_text, 1, row);
                table.Controls.Add(edit, 2, row);
                table.Controls.Add(_hex, 3, row);
                link.Click += (s, e) => Edit();
                edit.Click += (s, e) => Edit();
                _text.Click += (s, e) => Edit();
                _text.MouseHover += (s, e) => _owner._toolTip.SetToolTip(_text, _text.Text);
                _hex.Click += (s, e) => MessageBox.Show(string.Format(Properties.Resources.HexFormat, _message.GetASCII(_collection)),
                    Properties.Resources.HexFormatTitle, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }

            public void Load(string value)
            {
                _message = new ASCIIDisplay(KeyboardType.Command);
                _message.Add(value);
                _text.Text = _message.GetDisplayString();
                _collection = _message.GetCollection(value);
                _hex.Enabled = _text.Text != "";
            }

            public string Value => MessageFormat.FormatMessage(_collection, _message);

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
                foreach (var str in keyboard.CharCollection)
                {
                    _collection.Add(str);
                }

                _text.Text = keyboard.Message;
                _hex.Enabled = _text.Text != "";
            }
        }

        public string HelpNameSpace => Utility.GetHelpNameSpace("help\\GPI.chm");

        public string HelpKeyWord => "GPI.chm::/GPI_Action_DB.htm";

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
                _dataObject = value as IBiDirectionalAction;
                _bindingSource.DataSource = value;
                if (_dataObject != null)
                {
                    _outgoing.Load(_dataObject.OutgoingMessage);
                    _acknowledgement.Load(_dataObject.AcknowledgementMessage);
                }
            }
        }

        public void Saving(object sender, SaveObjectEventArgs args)
        {
            _dataObject.OutgoingMessage = _outgoing.Value;
            _dataObject.AcknowledgementMessage = _acknowledgement.Value;
        }

        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        public void Canceled(object sender, EventArgs args)
        {
        }
    }
}
