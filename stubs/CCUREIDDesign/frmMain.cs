// Stand-in for CCUREIDDesign.frmMain, the smart card enrollment program's window that the person
// editor opens modally to program a smart card through a card encoder. The encoder is not here, so
// the window shows the command line it was started with and the confirmation setting, and closes
// with Cancel: no card is programmed and no enrollment data is written.
using System.Windows.Forms;

namespace CCUREIDDesign
{
    public class frmMain : Form
    {
        /// <summary>The enroll argument followed by the license serial number.</summary>
        public string m_commandLine;

        /// <summary>True when the program is started from the access control client rather than alone.</summary>
        public bool m_isCcure9000;

        private readonly CheckBox _showConfirmation = new CheckBox { Text = "Show confirmation", Dock = DockStyle.Top };

        /// <summary>Whether the program asks for confirmation before it programs a card; the user may change it.</summary>
        public bool ShowConfirmation
        {
            get { return _showConfirmation.Checked; }
            set { _showConfirmation.Checked = value; }
        }

        public frmMain()
        {
            Text = "Smart card enrollment";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            Width = 360;
            Height = 160;
            Button close = new Button { Text = "Close", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            Controls.Add(_showConfirmation);
            Controls.Add(close);
            CancelButton = close;
        }

        protected override void OnShown(System.EventArgs e)
        {
            base.OnShown(e);
            _showConfirmation.Text = "Show confirmation (" + m_commandLine + "): no card encoder here";
        }
    }
}
