using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanneDex.CrossFire.Client.VideoClientComponents
{
    /// <summary>
    /// A video server editor's notice (such as the result of a camera import): the message, with an OK button
    /// that closes it when OkButton is set.
    /// </summary>
    public class VideoServerMessageForm : Form
    {
        private readonly Label _messageLabel;
        private readonly Button _okButton;

        public VideoServerMessageForm()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 110);
            Text = Application.ProductName;

            _messageLabel = new Label { Location = new Point(12, 12), Size = new Size(336, 52), TextAlign = ContentAlignment.MiddleCenter };
            _okButton = new Button { Text = "OK", Location = new Point(142, 72), Size = new Size(75, 25), DialogResult = DialogResult.OK };
            Controls.Add(_messageLabel);
            Controls.Add(_okButton);
            AcceptButton = _okButton;
        }

        /// <summary>The text shown.</summary>
        public string MessageString { get; set; }

        /// <summary>Whether the OK button is shown to close the form.</summary>
        public bool OkButton { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            _messageLabel.Text = MessageString ?? string.Empty;
            _okButton.Visible = OkButton;
            _okButton.Enabled = OkButton;
            base.OnLoad(e);
        }
    }
}
