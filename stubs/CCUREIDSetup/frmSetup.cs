// Stand-in for CCUREIDSetup.frmSetup, the badging program's setup window that the badging
// options open modally (printers, cameras, smart card encoders). The program and its devices
// are not here, so the window says so and closes with Cancel; no setting is written.
using System.Windows.Forms;

namespace CCUREIDSetup
{
    public class frmSetup : Form
    {
        /// <summary>Whether the smart card encoder settings are offered.</summary>
        public bool EnableSmartcard;

        /// <summary>True when the window is opened from the access control client.</summary>
        public bool isCcure9000;

        private readonly Label _label = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };

        public frmSetup()
        {
            Text = "Badging setup";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            Width = 360;
            Height = 160;
            Button close = new Button { Text = "Close", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            Controls.Add(_label);
            Controls.Add(close);
            CancelButton = close;
        }

        protected override void OnShown(System.EventArgs e)
        {
            base.OnShown(e);
            _label.Text = "The badging program is not installed" + (EnableSmartcard ? " (smart card encoders included)." : ".");
        }
    }
}
