// Stand-ins for the controls the Infragistics dock manager puts on its host: the docking area that shows a dock
// area pane (its groups as tab controls, its control panes' controls filling the tabs), and the unpinned tab
// areas and auto-hide control, which here only keep their owner (auto-hide is not rebuilt).
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
    public class WindowDockingArea : Panel
    {
        public DockAreaPane Pane { get; private set; }

        internal void Show(DockAreaPane pane, bool fill)
        {
            Pane = pane;
            switch (pane.DockedLocation)
            {
                case DockedLocation.DockedRight: Dock = DockStyle.Right; break;
                case DockedLocation.DockedTop: Dock = DockStyle.Top; break;
                case DockedLocation.DockedBottom: Dock = DockStyle.Bottom; break;
                default: Dock = DockStyle.Left; break;
            }
            if (fill)
                Dock = DockStyle.Fill;
            SuspendLayout();
            Controls.Clear();
            Control content = Build(pane);
            if (content != null)
                Controls.Add(content);
            ResumeLayout(true);
        }

        private static Control Build(DockablePaneBase pane)
        {
            if (pane.Closed)
                return null;
            DockableControlPane controlPane = pane as DockableControlPane;
            if (controlPane != null)
            {
                if (controlPane.Control != null)
                {
                    if (controlPane.Control.Parent != null)
                        controlPane.Control.Parent.Controls.Remove(controlPane.Control);
                    controlPane.Control.Dock = DockStyle.Fill;
                }
                return controlPane.Control;
            }
            DockableGroupPane group = (DockableGroupPane)pane;
            TabControl tabs = new TabControl { Dock = DockStyle.Fill, Alignment = TabAlignment.Bottom };
            foreach (DockablePaneBase child in group.Panes)
            {
                Control content = Build(child);
                if (content == null)
                    continue;
                TabPage page = new TabPage(child.Text ?? string.Empty) { ToolTipText = child.ToolTipTab ?? string.Empty };
                page.Controls.Add(content);
                tabs.TabPages.Add(page);
            }
            if (group.SelectedTabIndex >= 0 && group.SelectedTabIndex < tabs.TabCount)
                tabs.SelectedIndex = group.SelectedTabIndex;
            return tabs;
        }
    }

    public class UnpinnedTabArea : Panel
    {
        public UltraDockManager Owner { get; set; }
    }

    public class AutoHideControl : Panel
    {
        public UltraDockManager Owner { get; set; }
    }
}
