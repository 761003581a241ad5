// Stand-in for the Infragistics dockable panes: a control pane holds one control, a group pane holds other panes
// (shown as tabs), a dock area pane is a group docked on the host. Adding, removing, selecting or closing a pane
// has the dock manager lay its host out anew.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
    public abstract class DockablePaneBase
    {
        private readonly PaneSettings settings = new PaneSettings();

        protected DockablePaneBase(string key)
        {
            Key = key ?? string.Empty;
        }

        public string Key { get; set; }
        public string Text { get; set; }
        public object Tag { get; set; }
        public string ToolTipCaption { get; set; }
        public string ToolTipTab { get; set; }
        public PaneSettings Settings { get { return settings; } }
        public DockableGroupPane Parent { get; internal set; }
        public DockedState DockedState { get; internal set; }
        public bool Closed { get; internal set; }

        public UltraDockManager Manager
        {
            get { return Parent != null ? Parent.Manager : OwnManager; }
        }

        internal UltraDockManager OwnManager { get; set; }

        public bool IsSelectedTab
        {
            get { return Parent != null && Parent.SelectedTabIndex >= 0 && Parent.SelectedTabIndex < Parent.Panes.Count && Parent.Panes[Parent.SelectedTabIndex] == this; }
        }

        /// <summary>Selects this pane's tab in each group above it and shows it.</summary>
        public virtual void Activate()
        {
            Closed = false;
            for (DockablePaneBase pane = this; pane.Parent != null; pane = pane.Parent)
                pane.Parent.SelectedTabIndex = pane.Parent.Panes.IndexOf(pane);
            if (Manager != null)
                Manager.OnPaneActivated(this);
        }

        /// <summary>Shown when it and every group above it are open and the top one is docked on the manager.</summary>
        public bool IsVisible
        {
            get { return !Closed && (Parent != null ? Parent.IsVisible : OwnManager != null); }
        }

        /// <summary>Docks the pane back in place and shows it.</summary>
        public void Pin()
        {
            DockedState = DockedState.Docked;
            Show();
        }

        public void Show()
        {
            Closed = false;
            if (Manager != null)
                Manager.LayoutHost();
        }

        /// <summary>Takes the pane out of its group; its control is left to its owner.</summary>
        public virtual void Dispose()
        {
            if (Parent != null)
                Parent.Panes.Remove(this);
        }

        public void Close()
        {
            Closed = true;
            if (Manager != null)
                Manager.OnPaneClosed(this);
        }
    }

    public class DockableControlPane : DockablePaneBase
    {
        public DockableControlPane(Control control)
            : this(System.Guid.NewGuid().ToString(), control)
        {
        }

        public DockableControlPane(string key, Control control)
            : base(key)
        {
            this.control = control;
            if (control != null)
                Text = control.Text;
        }

        private Control control;

        public Control Control
        {
            get { return control; }
            set
            {
                control = value;
                if (Manager != null)
                    Manager.LayoutHost();
            }
        }
    }

    public class DockableGroupPane : DockablePaneBase
    {
        private readonly DockablePanesCollection panes;
        private readonly PaneSettings defaultPaneSettings = new PaneSettings();
        private int selectedTabIndex;

        public DockableGroupPane()
            : base(System.Guid.NewGuid().ToString())
        {
            panes = new DockablePanesCollection(this);
        }

        public DockablePanesCollection Panes { get { return panes; } }
        public PaneSettings DefaultPaneSettings { get { return defaultPaneSettings; } }
        public ChildPaneStyle ChildPaneStyle { get; set; }

        public int SelectedTabIndex
        {
            get { return selectedTabIndex; }
            set
            {
                selectedTabIndex = value;
                if (Manager != null)
                    Manager.LayoutHost();
            }
        }
    }

    public class DockAreaPane : DockableGroupPane
    {
        public DockAreaPane(DockedLocation location)
        {
            DockedLocation = location;
            ChildPaneStyle = ChildPaneStyle.TabGroup;
        }

        public DockedLocation DockedLocation { get; private set; }
    }

    /// <summary>The panes of a group, found by index or by key.</summary>
    public class DockablePanesCollection : IEnumerable, ICollection
    {
        private readonly List<DockablePaneBase> list = new List<DockablePaneBase>();
        private readonly DockableGroupPane owner;

        internal DockablePanesCollection(DockableGroupPane owner)
        {
            this.owner = owner;
        }

        public int Count { get { return list.Count; } }
        public DockablePaneBase this[int index] { get { return list[index]; } }

        public DockablePaneBase this[string key]
        {
            // A key that no pane in the group has gives null in this stub, where the keyed
            // collections of Infragistics throw for an unknown key; Exists depends on that null.
            get { return list.Find(p => p.Key == key); }
        }

        public bool Exists(string key)
        {
            return this[key] != null;
        }

        public bool Contains(DockablePaneBase pane)
        {
            return list.Contains(pane);
        }

        public int IndexOf(DockablePaneBase pane)
        {
            return list.IndexOf(pane);
        }

        public void Add(DockablePaneBase pane)
        {
            if (pane.Parent != null)
                pane.Parent.Panes.Remove(pane);
            pane.Parent = owner;
            list.Add(pane);
            Changed();
        }

        public void AddRange(DockablePaneBase[] panes)
        {
            foreach (DockablePaneBase pane in panes)
                Add(pane);
        }

        public void Remove(DockablePaneBase pane)
        {
            if (list.Remove(pane))
            {
                pane.Parent = null;
                Changed();
            }
        }

        private void Changed()
        {
            if (owner.Manager != null)
                owner.Manager.LayoutHost();
        }

        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
        void ICollection.CopyTo(System.Array array, int index) { ((ICollection)list).CopyTo(array, index); }
        bool ICollection.IsSynchronized { get { return false; } }
        object ICollection.SyncRoot { get { return list; } }
    }
}
