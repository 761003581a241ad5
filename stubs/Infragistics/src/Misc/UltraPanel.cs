// Stand-in for Infragistics.Win.Misc.UltraPanel: a panel whose child controls go on its client area.
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public class UltraPanel : Panel
    {
        private readonly Panel _clientArea = new Panel { Dock = DockStyle.Fill };

        public UltraPanel()
        {
            Controls.Add(_clientArea);
        }

        public Panel ClientArea
        {
            get { return _clientArea; }
        }
    }
}
