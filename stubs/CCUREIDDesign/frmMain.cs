// Stand-in for CCUREIDDesign.frmMain, the smart card enrollment program's window that the person
// editor opens modally to program a smart card through a card encoder. The encoder is not here, so
// the window shows the command line it was started with and the confirmation setting, and closes
// with Cancel: no card is programmed and no enrollment data is written.
// The same window is the program's badge designer, which the badge layout editor opens with the
// design's name and " E" to edit the layout; the designer is not here either, so the layout is
// left as it is and DirtyFlag stays false.
using System.Windows.Forms;

namespace CCUREIDDesign
{
    public class frmMain : Form
    {
        /// <summary>The enroll argument followed by the license serial number.</summary>
        public string m_commandLine;

        /// <summary>True when the program is started from the access control client rather than alone.</summary>
        public bool m_isCcure9000;

        /// <summary>The badge layout object whose design is edited (handed in by the badge layout editor).</summary>
        public object m_badgeLayout;

        /// <summary>The ID of that badge layout.</summary>
        public int m_ccure9000BadgeId;

        /// <summary>Whether the design was changed; nothing is designed here, so it stays false.</summary>
        public bool DirtyFlag
        {
            get { return false; }
        }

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
