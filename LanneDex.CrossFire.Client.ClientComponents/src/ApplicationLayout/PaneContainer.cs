using System.Windows.Forms;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTabControl;

namespace LanneDex.CrossFire.Client.ClientComponents.ApplicationLayout
{
    /// <summary>
    /// The content of one pane of an application layout: a tab control with a tab for each viewer
    /// placed in the pane, and the dock pane that shows it.
    /// </summary>
    public class PaneContainer : UserControl
    {
        public PaneContainer()
        {
            TabControl = new UltraTabControl { Dock = DockStyle.Fill };
            Controls.Add(TabControl);
        }

        /// <summary>
        /// The tabs of the pane, one per viewer.
        /// </summary>
        public UltraTabControl TabControl { get; private set; }

        /// <summary>
        /// Whether the layout is being designed (its viewers shown disabled) rather than run.
        /// </summary>
        public bool EditMode { get; set; }

        /// <summary>
        /// The dock pane that shows this container.
        /// </summary>
        public DockableControlPane DockableControlPane { get; private set; }

        public void SetDockableControlPane(DockableControlPane pane)
        {
            DockableControlPane = pane;
        }
    }
}
