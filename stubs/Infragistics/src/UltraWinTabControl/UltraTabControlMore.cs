// Stand-in for more of Infragistics.Win.UltraWinTabControl: tab keys and visibility, the shared controls page,
// the active and hot-tracked tab, the selected-tab-changed and tab-closing events and the look settings, on the
// WinForms TabControl of UltraTabControl.cs. A designer's Controls.Add of a tab page panel is taken by its tab.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabs
{
    public enum TabCloseButtonLocation { Default, None, HeaderArea, Tab }
    public enum TabCloseButtonVisibility { Default, Always, Never, WhenSelected, WhenSelectedOrHotTracked, WhenHotTracked }
    public enum TabLayoutStyle { Default, SingleRowAutoSize, SingleRowFixed, SingleRowSizeToFit, SingleRowCompressed, MultiRowAutoSize, MultiRowFixed, MultiRowSizeToFit }
}

namespace Infragistics.Win.UltraWinTabControl
{
    public enum ViewStyle { Default, Standard, Office2003, VisualStudio2005, Office2007 }
    public enum UltraTabControlStyle { Default, Flat, Wizard, Office2007Ribbon, PropertyPage, StateButtons, NotePage }

    /// <summary>The panel of the controls that every tab shows.</summary>
    public class UltraTabSharedControlsPage : Panel
    {
    }

    public partial class UltraTab
    {
        private bool _visible = true;

        /// <summary>The designer's form, its argument telling whether the tab is made for the designer.</summary>
        public UltraTab(bool designerCreated)
            : this()
        {
        }

        public string Key { get; set; }

        public string ForceApplyResources { get; set; }

        /// <summary>When the tab shows its close button (a middle click on its header closes it).</summary>
        public Infragistics.Win.UltraWinTabs.TabCloseButtonVisibility CloseButtonVisibility { get; set; }

        /// <summary>A hidden tab keeps its place among the tabs but its page leaves the control.</summary>
        public bool Visible
        {
            get { return _visible; }
            set
            {
                if (value == _visible)
                {
                    return;
                }
                _visible = value;
                if (Owner != null)
                {
                    Owner.ShowPage(this);
                }
            }
        }
    }

    public partial class UltraTabsCollection
    {
        public UltraTab this[string key]
        {
            get
            {
                foreach (UltraTab tab in _tabs)
                {
                    if (tab.Key == key)
                    {
                        return tab;
                    }
                }
                return null;
            }
        }

        public bool Contains(UltraTab tab)
        {
            return _tabs.Contains(tab);
        }

        /// <summary>Creates a tab, last, and returns it.</summary>
        public UltraTab Add()
        {
            return Insert(_tabs.Count);
        }

        public void AddRange(UltraTab[] tabs)
        {
            foreach (UltraTab tab in tabs)
            {
                Add(tab);
            }
        }

        /// <summary>Puts a shown tab's page among the control's pages in the tab's order, or takes a hidden
        /// tab's page out.</summary>
        internal void ShowPage(UltraTab tab)
        {
            _control.TabPages.Remove(tab.Page);
            if (!tab.Visible)
            {
                return;
            }
            int index = 0;
            foreach (UltraTab other in _tabs)
            {
                if (other == tab)
                {
                    break;
                }
                if (_control.TabPages.Contains(other.Page))
                {
                    index++;
                }
            }
            _control.TabPages.Insert(index, tab.Page);
        }
    }

    public class SelectedTabChangedEventArgs : System.EventArgs
    {
        public SelectedTabChangedEventArgs(UltraTab previousSelectedTab, UltraTab tab)
        {
            PreviousSelectedTab = previousSelectedTab;
            Tab = tab;
        }

        public UltraTab PreviousSelectedTab { get; private set; }
        public UltraTab Tab { get; private set; }
    }

    public class TabClosingEventArgs : System.ComponentModel.CancelEventArgs
    {
        public TabClosingEventArgs(UltraTab tab)
        {
            Tab = tab;
        }

        public UltraTab Tab { get; private set; }
    }

    public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);
    public delegate void TabClosingEventHandler(object sender, TabClosingEventArgs e);

    public partial class UltraTabControl : System.ComponentModel.ISupportInitialize
    {
        private readonly Appearance _appearance = new Appearance();
        private UltraTab _previousTab;

        public UltraTabSharedControlsPage SharedControlsPage { get; set; }
        public Infragistics.Win.UltraWinTabs.TabCloseButtonLocation CloseButtonLocation { get; set; }
        public Infragistics.Win.UltraWinTabs.TabLayoutStyle TabLayoutStyle { get; set; }
        public DefaultableBoolean ShowTabListButton { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public ViewStyle ViewStyle { get; set; }
        public UltraTabControlStyle Style { get; set; }

        /// <summary>The control's look (its Image background shows behind the tabs when none is open).</summary>
        public new Appearance Appearance
        {
            get { return _appearance; }
        }

        public UltraTab ActiveTab
        {
            get { return SelectedTab; }
        }

        /// <summary>The tab whose header is under the mouse, or null.</summary>
        public UltraTab HotTrackedTab
        {
            get
            {
                System.Drawing.Point point = PointToClient(MousePosition);
                for (int i = 0; i < TabPages.Count; i++)
                {
                    if (GetTabRect(i).Contains(point))
                    {
                        return TabFromPage(TabPages[i]);
                    }
                }
                return null;
            }
        }

        public event SelectedTabChangedEventHandler SelectedTabChanged;
        public event TabClosingEventHandler TabClosing;
        public event UIElementEventHandler MouseEnterElement;

        internal UltraTab TabFromPage(TabPage page)
        {
            foreach (UltraTab tab in Tabs)
            {
                if (tab.Page == page)
                {
                    return tab;
                }
            }
            return null;
        }

        protected override void OnSelectedIndexChanged(System.EventArgs e)
        {
            RefreshImages();
            base.OnSelectedIndexChanged(e);
            UltraTab tab = SelectedTab;
            if (tab != _previousTab && SelectedTabChanged != null)
            {
                SelectedTabChanged(this, new SelectedTabChangedEventArgs(_previousTab, tab));
            }
            _previousTab = tab;
        }

        /// <summary>A middle click on a tab's header closes it, as its close button would: TabClosing is
        /// raised and the tab is removed unless a handler cancels or removes it itself.</summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Middle || CloseButtonLocation == Infragistics.Win.UltraWinTabs.TabCloseButtonLocation.None)
            {
                return;
            }
            UltraTab tab = HotTrackedTab;
            if (tab == null)
            {
                return;
            }
            TabClosingEventArgs args = new TabClosingEventArgs(tab);
            if (TabClosing != null)
            {
                TabClosing(this, args);
            }
            if (!args.Cancel && Tabs.Contains(tab))
            {
                Tabs.Remove(tab);
            }
        }

        protected override void OnMouseEnter(System.EventArgs e)
        {
            base.OnMouseEnter(e);
            if (MouseEnterElement != null)
            {
                MouseEnterElement(this, new UIElementEventArgs(new UIElement(ClientRectangle, HotTrackedTab)));
            }
        }

        protected override Control.ControlCollection CreateControlsInstance()
        {
            return new PageControls(this);
        }

        void System.ComponentModel.ISupportInitialize.BeginInit()
        {
        }

        void System.ComponentModel.ISupportInitialize.EndInit()
        {
        }

        /// <summary>The control's children: its tabs' pages; a designer's tab page panel or shared controls
        /// page added here is shown by its tab instead.</summary>
        private class PageControls : TabControl.ControlCollection
        {
            public PageControls(UltraTabControl owner)
                : base(owner)
            {
            }

            public override void Add(Control value)
            {
                if (value is TabPage)
                {
                    base.Add(value);
                }
            }
        }
    }
}
