// Stand-in for the Infragistics dock manager: keeps the control panes and the dock areas of a host control and
// shows each dock area in a WindowDockingArea panel on the host, its groups as tab controls holding the panes'
// controls. Docking by dragging, floating windows and auto-hide are not rebuilt.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
    public class UltraDockManager : Component, ISupportInitialize
    {
        private readonly ControlPanesCollection controlPanes = new ControlPanesCollection();
        private readonly DockAreasCollection dockAreas;
        private readonly GroupSettings defaultGroupSettings = new GroupSettings();
        private readonly PaneSettings defaultPaneSettings = new PaneSettings();
        private readonly List<WindowDockingArea> areas = new List<WindowDockingArea>();
        private bool initializing;

        public UltraDockManager()
        {
            dockAreas = new DockAreasCollection(this);
        }

        public UltraDockManager(IContainer container)
            : this()
        {
            if (container != null)
                container.Add(this);
        }

        public event CancelablePaneEventHandler BeforeToggleDockState;
        public event PaneEventHandler AfterToggleDockState;
        public event ControlPaneEventHandler PaneActivate;
        public event ControlPaneEventHandler PaneDeactivate;
        public event CancelablePaneButtonEventHandler BeforePaneButtonClick;
        public event PaneButtonEventHandler AfterPaneButtonClick;
        public event PaneHiddenEventHandler PaneHidden;

        public ControlPanesCollection ControlPanes { get { return controlPanes; } }
        public DockAreasCollection DockAreas { get { return dockAreas; } }
        public GroupSettings DefaultGroupSettings { get { return defaultGroupSettings; } }
        public PaneSettings DefaultPaneSettings { get { return defaultPaneSettings; } }
        public Control HostControl { get; set; }
        public DockAreaLayoutStyle LayoutStyle { get; set; }
        public bool ShowDisabledButtons { get; set; }
        public DefaultableBoolean ShowMenuButton { get; set; }
        public bool ShowPinButton { get; set; }
        public WindowStyle WindowStyle { get; set; }

        private DockableControlPane activePane;

        internal void OnPaneActivated(DockablePaneBase pane)
        {
            DockableControlPane controlPane = pane as DockableControlPane;
            if (controlPane == null || controlPane == activePane)
                return;
            if (activePane != null && PaneDeactivate != null)
                PaneDeactivate(this, new ControlPaneEventArgs(activePane));
            activePane = controlPane;
            if (PaneActivate != null)
                PaneActivate(this, new ControlPaneEventArgs(controlPane));
        }

        /// <summary>A pane closed by its close button: asked, hidden, told.</summary>
        internal void OnPaneClosed(DockablePaneBase pane)
        {
            CancelablePaneButtonEventArgs before = new CancelablePaneButtonEventArgs(pane, PaneButton.Close);
            if (BeforePaneButtonClick != null)
                BeforePaneButtonClick(this, before);
            if (before.Cancel)
            {
                pane.Closed = false;
                return;
            }
            if (pane == activePane)
                activePane = null;
            LayoutHost();
            if (AfterPaneButtonClick != null)
                AfterPaneButtonClick(this, new PaneButtonEventArgs(pane, PaneButton.Close));
            DockableControlPane controlPane = pane as DockableControlPane;
            if (controlPane != null && PaneHidden != null)
                PaneHidden(this, new PaneHiddenEventArgs(controlPane));
        }

        /// <summary>Toggles a pane between docked and floating, as a double click on its caption does.</summary>
        public void ToggleDockState(DockablePaneBase pane)
        {
            CancelablePaneEventArgs before = new CancelablePaneEventArgs(pane);
            if (BeforeToggleDockState != null)
                BeforeToggleDockState(this, before);
            if (before.Cancel)
                return;
            pane.DockedState = pane.DockedState == DockedState.Docked ? DockedState.Floating : DockedState.Docked;
            if (AfterToggleDockState != null)
                AfterToggleDockState(this, new PaneEventArgs(pane));
        }

        /// <summary>Shows each dock area on the host in a panel of its own.</summary>
        internal void LayoutHost()
        {
            if (initializing || HostControl == null)
                return;
            HostControl.SuspendLayout();
            while (areas.Count > dockAreas.Count)
            {
                HostControl.Controls.Remove(areas[areas.Count - 1]);
                areas.RemoveAt(areas.Count - 1);
            }
            for (int i = 0; i < dockAreas.Count; i++)
            {
                if (i == areas.Count)
                {
                    WindowDockingArea area = new WindowDockingArea();
                    areas.Add(area);
                    HostControl.Controls.Add(area);
                    area.BringToFront();
                }
                areas[i].Show(dockAreas[i], LayoutStyle == DockAreaLayoutStyle.FillContainer || dockAreas.Count == 1);
            }
            HostControl.ResumeLayout(true);
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            LayoutHost();
        }
    }

    /// <summary>All control panes of a manager, found by index or by key.</summary>
    public class ControlPanesCollection : IEnumerable
    {
        private readonly List<DockableControlPane> list = new List<DockableControlPane>();

        public int Count { get { return list.Count; } }
        public DockableControlPane this[int index] { get { return list[index]; } }
        /// <summary>
        /// A key that no control pane has gives null in this stub, where the keyed collections of
        /// Infragistics throw for an unknown key; Exists depends on that null.
        /// </summary>
        public DockableControlPane this[string key] { get { return list.Find(p => p.Key == key); } }

        public bool Exists(string key)
        {
            return this[key] != null;
        }

        public void Add(DockableControlPane pane)
        {
            if (!list.Contains(pane))
                list.Add(pane);
        }

        public void Remove(DockableControlPane pane)
        {
            list.Remove(pane);
        }

        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class DockAreasCollection : IEnumerable
    {
        private readonly List<DockAreaPane> list = new List<DockAreaPane>();
        private readonly UltraDockManager manager;

        internal DockAreasCollection(UltraDockManager manager)
        {
            this.manager = manager;
        }

        public int Count { get { return list.Count; } }
        public DockAreaPane this[int index] { get { return list[index]; } }

        public void Add(DockAreaPane pane)
        {
            pane.OwnManager = manager;
            list.Add(pane);
            // Only the control panes already inside the area when it is added are registered,
            // including those in nested groups. A control pane put into one of its groups later
            // stays out of ControlPanes in this stub, whereas Infragistics lists every control
            // pane of the manager there.
            RegisterControlPanes(pane);
            manager.LayoutHost();
        }

        private void RegisterControlPanes(DockableGroupPane group)
        {
            foreach (DockablePaneBase pane in group.Panes)
            {
                if (pane is DockableControlPane)
                    manager.ControlPanes.Add((DockableControlPane)pane);
                else if (pane is DockableGroupPane)
                    RegisterControlPanes((DockableGroupPane)pane);
            }
        }

        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }
}
