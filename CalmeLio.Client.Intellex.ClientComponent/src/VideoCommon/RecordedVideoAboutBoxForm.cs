/*
 * Builds a fixed, non-resizable dialog in code: a two-column table with a caption label and an
 * empty value label per row, followed by an OK button. The six string properties read and write
 * those value labels directly, so the caller fills them in after construction, before or while the
 * dialog is shown.
 */
using System;
using System.Windows.Forms;
using CalmeLio.Client.Intellex.ClientComponent.Properties;

namespace LanneDex.NextGen.Client.ClientComponents.VideoCommon
{
    /// <summary>
    /// The about box of a recorded video: the recorder's vendor, address and port, the camera and the
    /// requested start and stop, as the player hands them in.
    /// </summary>
    public class RecordedVideoAboutBoxForm : Form
    {
        /// <summary>
        /// Column 0 holds captions and column 1 holds values; AutoSize on the table and the form
        /// lets the dialog grow to fit whatever text the properties receive.
        /// </summary>
        private readonly TableLayoutPanel _table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true };
        private readonly Label _vendor;
        private readonly Label _ipAddress;
        private readonly Label _camera;
        private readonly Label _port;
        private readonly Label _requestedStart;
        private readonly Label _requestedStop;

        public RecordedVideoAboutBoxForm()
        {
            Text = Resources.RecordedVideo;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // Rows appear in the order of these calls.
            _vendor = AddRow(Resources.AboutVendor);
            _ipAddress = AddRow(Resources.IPAddress);
            _camera = AddRow(Resources.AboutCamera);
            _port = AddRow(Resources.AboutPort);
            _requestedStart = AddRow(Resources.AboutRequestedStart);
            _requestedStop = AddRow(Resources.AboutRequestedStop);
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Right };
            // After six rows RowCount is 6, so the button lands in column 1 of row index 6, under
            // the last value.
            _table.Controls.Add(ok, 1, _table.RowCount);
            AcceptButton = ok;
            Controls.Add(_table);
        }

        private Label AddRow(string caption)
        {
            // The post-increment returns the old count as this row's index: a new table starts at
            // 0, so the first caption goes in row 0 and RowCount becomes 1.
            int row = _table.RowCount++;
            var value = new Label { AutoSize = true };
            _table.Controls.Add(new Label { Text = caption, AutoSize = true }, 0, row);
            _table.Controls.Add(value, 1, row);
            return value;
        }

        public string Vendor { get { return _vendor.Text; } set { _vendor.Text = value; } }

        public string IPAddress { get { return _ipAddress.Text; } set { _ipAddress.Text = value; } }

        public string Camera { get { return _camera.Text; } set { _camera.Text = value; } }

        public string Port { get { return _port.Text; } set { _port.Text = value; } }

        public string RequestedStart { get { return _requestedStart.Text; } set { _requestedStart.Text = value; } }

        public string RequestedStop { get { return _requestedStop.Text; } set { _requestedStop.Text = value; } }
    }
}
