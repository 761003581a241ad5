// Stand-in for the Infragistics dock manager's event arguments and handlers: the pane (and button) an event is
// about, cancelable before the change.
using System.ComponentModel;

namespace Infragistics.Win.UltraWinDock
{
    public class PaneEventArgs : System.EventArgs
    {
        public PaneEventArgs(DockablePaneBase pane) { Pane = pane; }
        public DockablePaneBase Pane { get; private set; }
    }

    public class ControlPaneEventArgs : System.EventArgs
    {
        public ControlPaneEventArgs(DockableControlPane pane) { Pane = pane; }
        public DockableControlPane Pane { get; private set; }
    }

    public class PaneHiddenEventArgs : System.EventArgs
    {
        public PaneHiddenEventArgs(DockableControlPane pane) { Pane = pane; }
        public DockableControlPane Pane { get; private set; }
    }

    public class CancelablePaneEventArgs : CancelEventArgs
    {
        public CancelablePaneEventArgs(DockablePaneBase pane) { Pane = pane; }
        public DockablePaneBase Pane { get; private set; }
    }

    public class PaneButtonEventArgs : System.EventArgs
    {
        public PaneButtonEventArgs(DockablePaneBase pane, PaneButton button) { Pane = pane; Button = button; }
        public DockablePaneBase Pane { get; private set; }
        public PaneButton Button { get; private set; }
    }

    public class CancelablePaneButtonEventArgs : CancelEventArgs
    {
        public CancelablePaneButtonEventArgs(DockablePaneBase pane, PaneButton button) { Pane = pane; Button = button; }
        public DockablePaneBase Pane { get; private set; }
        public PaneButton Button { get; private set; }
    }

    public delegate void PaneEventHandler(object sender, PaneEventArgs e);
    public delegate void ControlPaneEventHandler(object sender, ControlPaneEventArgs e);
    public delegate void PaneHiddenEventHandler(object sender, PaneHiddenEventArgs e);
    public delegate void CancelablePaneEventHandler(object sender, CancelablePaneEventArgs e);
    public delegate void PaneButtonEventHandler(object sender, PaneButtonEventArgs e);
    public delegate void CancelablePaneButtonEventHandler(object sender, CancelablePaneButtonEventArgs e);
}
