/*
 * Lets an operator edit one map icon record in a fixed-size dialog. The constructor lays out the
 * rows and fills the left-click choices from the verbs of the component registered for the
 * object's class. DialogInitialize must then load a record, or a new blank one, into the controls.
 * OK runs ApplyToIcon, which copies the control values back into that same record and merges the
 * three display options into its DisplayProperty XML. A derived form can add rows with AddRow and
 * extend ApplyToIcon.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.CrossFire.Client.ClientComponents.UnifiedMaps
{
    /// <summary>
    /// The settings of one map icon for the object it shows: its tooltip, whether a right click opens the
    /// object's menu, whether its left-click verb asks first, which verb a left click runs, and its size. OK
    /// writes them onto the icon record (the display options into its DisplayProperty XML, keeping the per-state
    /// appearances there); Cancel leaves the record as it was.
    /// </summary>
    public class MapsIconPropertyForm : Form
    {
        /// <summary>
        /// Name of the root element, used when DisplayProperty is empty or is not parseable XML.
        /// </summary>
        private const string DISPLAY_ROOT = "DisplayProperty";

        private readonly ObjectKey _iconObjectKey;
        /// <summary>
        /// Set by DialogInitialize, and FormMapsIcon returns this same instance, so ApplyToIcon
        /// changes the caller's record in place.
        /// </summary>
        private UnifiedMapsIcons _mapsIcon;
        /// <summary>
        /// Protected so that a derived form, such as MapsWidgetForm, can add its own rows through
        /// AddRow.
        /// </summary>
        protected readonly TableLayoutPanel _layout;
        private readonly Label _objectLabel = new Label { AutoSize = true };
        private readonly TextBox _toolTip = new TextBox { Width = 260 };
        private readonly CheckBox _showContextMenu = new CheckBox { AutoSize = true, Text = "Show the object's menu on a right click" };
        private readonly CheckBox _requestConfirmation = new CheckBox { AutoSize = true, Text = "Ask before running the left-click verb" };
        private readonly ComboBox _leftClick = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 260 };
        /// <summary>
        /// Range 1 to 10000; DialogInitialize clamps the stored size into it.
        /// </summary>
        private readonly NumericUpDown _width = new NumericUpDown { Minimum = 1, Maximum = 10000 };
        private readonly NumericUpDown _height = new NumericUpDown { Minimum = 1, Maximum = 10000 };

        /// <param name="iconObjectKey">The object the icon shows.</param>
        /// <param name="widget">Whether the object is shown by a widget, which runs no verb on a left click.</param>
        public MapsIconPropertyForm(ObjectKey iconObjectKey, bool widget)
        {
            _iconObjectKey = iconObjectKey;
            Text = "Map Object Properties";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            // AddRow fills rows in call order and uses RowCount to count them.
            _layout = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(8) };
            AddRow("Object:", _objectLabel);
            AddRow("Tooltip:", _toolTip);
            AddRow(string.Empty, _showContextMenu);
            // For a widget these two rows are not shown, but the controls still exist, so
            // ApplyToIcon writes back the values DialogInitialize loaded into them.
            if (!widget)
            {
                AddRow(string.Empty, _requestConfirmation);
                AddRow("Left click:", _leftClick);
            }
            AddRow("Width:", _width);
            AddRow("Height:", _height);

            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            // ApplyToIcon runs inside the click, before ShowDialog returns OK. Enter reaches it
            // too, because ok is the AcceptButton.
            ok.Click += (sender, e) => ApplyToIcon();
            FlowLayoutPanel buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Dock = DockStyle.Fill };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            // Placed at the row index after the last row AddRow counted, spanning both columns.
            _layout.Controls.Add(buttons, 0, _layout.RowCount);
            _layout.SetColumnSpan(buttons, 2);
            Controls.Add(_layout);
            AcceptButton = ok;
            CancelButton = cancel;

            // A null key leaves the object caption blank.
            _objectLabel.Text = iconObjectKey == null ? string.Empty : ObjectName(iconObjectKey);
            // The empty first entry stands for no verb, and it is selected when the record has
            // none.
            _leftClick.Items.Add(string.Empty);
            // With no key or no registered component, the empty entry is the only choice.
            IClientComponent component = iconObjectKey == null ? null : ClientComponentsManager.GetComponent(iconObjectKey.ClassType);
            if (component != null)
            {
                foreach (string verb in component.Executors.Keys)
                {
                    _leftClick.Items.Add(verb);
                }
            }
        }

        protected void AddRow(string caption, Control control)
        {
            // The post-increment returns the old count, so the third call fills row 2 and leaves
            // RowCount at 3.
            int row = _layout.RowCount++;
            _layout.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            _layout.Controls.Add(control, 1, row);
        }

        /// <summary>
        /// Falls back to the key's own text when the lookup returns null or throws, so the dialog
        /// still opens.
        /// </summary>
        private static string ObjectName(ObjectKey key)
        {
            try
            {
                object found = ClientServerConnection.Instance.FindObject(key, false);
                return found != null ? found.ToString() : key.ToString();
            }
            catch (Exception)
            {
                return key.ToString();
            }
        }

        /// <summary>Shows the icon's current settings (a new record when none is given).</summary>
        public void DialogInitialize(UnifiedMapsIcons mapsIcon)
        {
            _mapsIcon = mapsIcon ?? new UnifiedMapsIcons();
            _toolTip.Text = _mapsIcon.ToolTip ?? string.Empty;
            _showContextMenu.Checked = _mapsIcon.ShowContextMenu;
            _requestConfirmation.Checked = _mapsIcon.RequestConfirmation;
            // A stored verb that the component does not list is added, so it stays selected and OK
            // writes it back unchanged.
            string verb = _mapsIcon.ExecuteProperty ?? string.Empty;
            if (!_leftClick.Items.Contains(verb))
            {
                _leftClick.Items.Add(verb);
            }
            _leftClick.SelectedItem = verb;
            // A non-positive size falls back to 64 before clamping. Example: 0 becomes 64, 25000
            // becomes 10000, and 0.4 becomes 1.
            _width.Value = Math.Max(_width.Minimum, Math.Min(_width.Maximum, (decimal)(_mapsIcon.Width > 0 ? _mapsIcon.Width : 64)));
            _height.Value = Math.Max(_height.Minimum, Math.Min(_height.Maximum, (decimal)(_mapsIcon.Height > 0 ? _mapsIcon.Height : 64)));
        }

        /// <summary>The object the icon shows.</summary>
        public ObjectKey IconObjectKey
        {
            get { return _iconObjectKey; }
        }

        /// <summary>The icon record with the settings chosen.</summary>
        public UnifiedMapsIcons FormMapsIcon
        {
            get { return _mapsIcon; }
        }

        protected virtual void ApplyToIcon()
        {
            // Handles OK pressed before DialogInitialize loaded a record: a new blank record is
            // made to write into.
            if (_mapsIcon == null)
            {
                DialogInitialize(null);
            }
            _mapsIcon.ToolTip = _toolTip.Text;
            _mapsIcon.ShowContextMenu = _showContextMenu.Checked;
            _mapsIcon.RequestConfirmation = _requestConfirmation.Checked;
            // No selection writes an empty verb.
            _mapsIcon.ExecuteProperty = _leftClick.SelectedItem as string ?? string.Empty;
            _mapsIcon.Width = (double)_width.Value;
            _mapsIcon.Height = (double)_height.Value;

            XElement root = null;
            // A parsed document keeps its other elements, such as the per-state appearances. Only
            // the three children below are replaced or added.
            if (!string.IsNullOrEmpty(_mapsIcon.DisplayProperty))
            {
                try
                {
                    root = XElement.Parse(_mapsIcon.DisplayProperty);
                }
                catch (System.Xml.XmlException)
                {
                    root = null;
                }
            }
            root = root ?? new XElement(DISPLAY_ROOT);
            // SetElementValue replaces an existing child of that name or adds one. Booleans are
            // written as "true" or "false".
            root.SetElementValue("ShowContextMenu", _mapsIcon.ShowContextMenu);
            root.SetElementValue("RequestConfirmation", _mapsIcon.RequestConfirmation);
            root.SetElementValue("ToolTip", _mapsIcon.ToolTip);
            // Stored on one line, without indentation.
            _mapsIcon.DisplayProperty = root.ToString(SaveOptions.DisableFormatting);
        }
    }
}
