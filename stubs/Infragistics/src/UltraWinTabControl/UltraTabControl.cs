// Stand-in for Infragistics.Win.UltraWinTabControl: the tab control, its tabs and each tab's page, shown as a
// WinForms TabControl whose pages carry the tabs' text, tool tip and image.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
    /// <summary>The page of one tab: the panel its controls go on.</summary>
    public class UltraTabPageControl : Panel
    {
        public UltraTabPageControl()
        {
            Dock = DockStyle.Fill;
        }
    }

    public partial class UltraTab
    {
        private string _text = string.Empty;
        private string _toolTipText = string.Empty;

        public UltraTab()
        {
            Appearance = new Appearance();
            Page = new TabPage();
            TabPage = new UltraTabPageControl();
        }

        /// <summary>The tab's own WinForms page, which holds TabPage.</summary>
        internal TabPage Page { get; private set; }

        internal UltraTabsCollection Owner { get; set; }

        private UltraTabPageControl _tabPage;

        /// <summary>The panel of the tab's controls; a page set here takes the place of the tab's own.</summary>
        public UltraTabPageControl TabPage
        {
            get { return _tabPage; }
            set
            {
                if (_tabPage != null)
                {
                    Page.Controls.Remove(_tabPage);
                }
                _tabPage = value;
                if (value != null)
                {
                    value.Dock = DockStyle.Fill;
                    Page.Controls.Add(value);
                }
            }
        }
        public Appearance Appearance { get; set; }
        public object Tag { get; set; }

        /// <summary>The tab's place among its control's tabs; -1 before it is added.</summary>
        public int Index
        {
            get { return Owner == null ? -1 : Owner.IndexOf(this); }
        }

        public string Text
        {
            get { return _text; }
            set { _text = value ?? string.Empty; Page.Text = _text; }
        }

        public string ToolTipText
        {
            get { return _toolTipText; }
            set { _toolTipText = value ?? string.Empty; Page.ToolTipText = _toolTipText; }
        }
    }

    public partial class UltraTabsCollection : IEnumerable<UltraTab>
    {
        private readonly List<UltraTab> _tabs = new List<UltraTab>();
        private readonly UltraTabControl _control;

        internal UltraTabsCollection(UltraTabControl control)
        {
            _control = control;
        }

        public int Count
        {
            get { return _tabs.Count; }
        }

        public UltraTab this[int index]
        {
            get { return _tabs[index]; }
        }

        public int IndexOf(UltraTab tab)
        {
            return _tabs.IndexOf(tab);
        }

        /// <summary>Adds the tab last; returns its index.</summary>
        public int Add(UltraTab tab)
        {
            Insert(_tabs.Count, tab);
            return _tabs.Count - 1;
        }

        /// <summary>Creates a tab at the index and returns it.</summary>
        public UltraTab Insert(int index)
        {
            UltraTab tab = new UltraTab();
            Insert(index, tab);
            return tab;
        }

        private void Insert(int index, UltraTab tab)
        {
            tab.Owner = this;
            _tabs.Insert(index, tab);
            _control.TabPages.Insert(System.Math.Min(index, _control.TabPages.Count), tab.Page);
            _control.RefreshImages();
        }

        public void Remove(UltraTab tab)
        {
            if (_tabs.Remove(tab))
            {
                _control.TabPages.Remove(tab.Page);
                tab.Owner = null;
                _control.RefreshImages();
            }
        }

        public IEnumerator<UltraTab> GetEnumerator()
        {
            return _tabs.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public partial class UltraTabControl : TabControl
    {
        public UltraTabControl()
        {
            Tabs = new UltraTabsCollection(this);
            ShowToolTips = true;
            ImageList = new ImageList();
        }

        public UltraTabsCollection Tabs { get; private set; }

        public UltraTab SelectedTab
        {
            get { return TabFromPage(base.SelectedTab); }
            set { if (value != null && value.Index >= 0 && TabPages.Contains(value.Page)) base.SelectedTab = value.Page; }
        }

        protected override void OnVisibleChanged(System.EventArgs e)
        {
            RefreshImages();
            base.OnVisibleChanged(e);
        }

        /// <summary>Shows each tab's appearance image on its page's header (the images may be set after a tab
        /// is added, so this runs again when the control is shown and when the selection changes).</summary>
        internal void RefreshImages()
        {
            ImageList.Images.Clear();
            foreach (UltraTab tab in Tabs)
            {
                System.Drawing.Image image = tab.Appearance.ImageAsImage;
                if (image != null)
                {
                    ImageList.Images.Add(image);
                    tab.Page.ImageIndex = ImageList.Images.Count - 1;
                }
                else
                {
                    tab.Page.ImageIndex = -1;
                }
            }
        }
    }
}
