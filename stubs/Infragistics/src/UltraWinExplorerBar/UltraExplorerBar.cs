// Stand-in for Infragistics.Win.UltraWinExplorerBar: the explorer bar (an Outlook-style navigation pane or a list
// bar) on plain WinForms: one header button per visible group, stacked below the selected group's area (above it
// in a list bar); the area shows the group's container control, or its items as buttons.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinExplorerBar
{
    public enum UltraExplorerBarStyle { ExplorerBar, Listbar, OutlookNavigationPane, Toolbox, VisualStudio2005Toolbox }
    public enum GroupStyle { Default, LargeImages, SmallImages, LargeImagesWithText, SmallImagesWithText, ControlContainer, UseNavigationPane, Office, Office2003 }
    public enum ItemHotTrackStyle { Default, None, HighlightEntireItem, HighlightText, UnderlineIcon }
    public enum NavigationPaneExpansionMode { Default, None, OnButtonClick, OnSizeChanged, OnButtonClickOrSizeChanged }
    public enum ScrollbarStyle { Default, None, Automatic }
    public enum NavigationPaneExpandedState { Expanded, Collapsed }

    /// <summary>The panel of a group's controls.</summary>
    public class UltraExplorerBarContainerControl : Panel
    {
        public UltraExplorerBarContainerControl()
        {
            Dock = DockStyle.Fill;
        }
    }

    public class AppearancesHolder
    {
        public AppearancesHolder()
        {
            Appearance = new Appearance();
            HeaderAppearance = new Appearance();
            NavigationPaneHeaderAppearance = new Appearance();
        }

        public Appearance Appearance { get; set; }
        public Appearance HeaderAppearance { get; set; }
        public Appearance NavigationPaneHeaderAppearance { get; set; }
    }

    public partial class GroupSettings
    {
        public GroupSettings()
        {
            AppearancesLarge = new AppearancesHolder();
            AppearancesSmall = new AppearancesHolder();
        }

        /// <summary>
        /// Of these settings, this stub reads only the small header image. Style,
        /// HeaderButtonStyle, NavigationAllowHide and the collapsed-area text change nothing here.
        /// A group's container is shown whenever one has been made, whatever Style says, while in
        /// the library the group style decides what the group's area shows.
        /// </summary>
        public GroupStyle Style { get; set; }
        public AppearancesHolder AppearancesLarge { get; set; }
        public AppearancesHolder AppearancesSmall { get; set; }
        public string NavigationPaneCollapsedGroupAreaText { get; set; }
        public UIElementButtonStyle HeaderButtonStyle { get; set; }
        public DefaultableBoolean NavigationAllowHide { get; set; }

        internal GroupSettings Clone()
        {
            return (GroupSettings)MemberwiseClone();
        }
    }

    public class ItemSettings
    {
        public ItemSettings()
        {
            AppearancesLarge = new AppearancesHolder();
            AppearancesSmall = new AppearancesHolder();
        }

        public DefaultableBoolean Enabled { get; set; }
        public ItemHotTrackStyle HotTrackStyle { get; set; }
        public AppearancesHolder AppearancesLarge { get; set; }
        public AppearancesHolder AppearancesSmall { get; set; }
    }

    public partial class UltraExplorerBarItem
    {
        public UltraExplorerBarItem()
        {
            Settings = new ItemSettings();
        }

        public string Key { get; set; }
        public string Text { get; set; }
        public object Tag { get; set; }
        public ItemSettings Settings { get; private set; }
        public UltraExplorerBarGroup Group { get; internal set; }
    }

    public partial class ItemsCollection : IEnumerable<UltraExplorerBarItem>, IEnumerable
    {
        private readonly List<UltraExplorerBarItem> _items = new List<UltraExplorerBarItem>();
        private readonly UltraExplorerBarGroup _group;

        internal ItemsCollection(UltraExplorerBarGroup group)
        {
            _group = group;
        }

        public int Count
        {
            get { return _items.Count; }
        }

        public UltraExplorerBarItem this[int index]
        {
            get { return _items[index]; }
        }

        public UltraExplorerBarItem Add(UltraExplorerBarItem item)
        {
            item.Group = _group;
            _items.Add(item);
            _group.Changed();
            return item;
        }

        public void AddRange(UltraExplorerBarItem[] items)
        {
            foreach (UltraExplorerBarItem item in items)
            {
                item.Group = _group;
                _items.Add(item);
            }
            _group.Changed();
        }

        public void Clear()
        {
            _items.Clear();
            _group.Changed();
        }

        public IEnumerator<UltraExplorerBarItem> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public partial class UltraExplorerBarGroup
    {
        private string _text = string.Empty;
        private bool _enabled = true;
        private UltraExplorerBarContainerControl _container;

        public UltraExplorerBarGroup()
        {
            Settings = new GroupSettings();
            Items = new ItemsCollection(this);
        }

        internal UltraExplorerBar Bar { get; set; }

        public string Key { get; set; }
        public object Tag { get; set; }
        public GroupSettings Settings { get; private set; }
        public ItemsCollection Items { get; private set; }

        public string Text
        {
            get { return _text; }
            set { _text = value ?? string.Empty; Changed(); }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; Changed(); }
        }

        public int Index
        {
            get { return Bar == null ? -1 : Bar.Groups.IndexOf(this); }
        }

        /// <summary>The panel that shows the group's controls (made when first asked for).</summary>
        public UltraExplorerBarContainerControl Container
        {
            get
            {
                if (_container == null)
                {
                    _container = new UltraExplorerBarContainerControl();
                    Changed();
                }
                return _container;
            }
            set { _container = value; Changed(); }
        }

        internal bool HasContainer
        {
            get { return _container != null; }
        }

        public bool Selected
        {
            get { return Bar != null && Bar.SelectedGroup == this; }
            set
            {
                if (value && Bar != null)
                {
                    Bar.SelectedGroup = this;
                }
            }
        }

        /// <summary>A new group with this one's text and settings (and copies of its items).</summary>
        public UltraExplorerBarGroup Clone()
        {
            UltraExplorerBarGroup clone = new UltraExplorerBarGroup();
            clone.Key = Key;
            clone._text = _text;
            clone._enabled = _enabled;
            clone.Settings = Settings.Clone();
            foreach (UltraExplorerBarItem item in Items)
            {
                UltraExplorerBarItem copy = new UltraExplorerBarItem { Key = item.Key, Text = item.Text, Tag = item.Tag };
                copy.Settings.Enabled = item.Settings.Enabled;
                clone.Items.Add(copy);
            }
            return clone;
        }

        internal void Changed()
        {
            if (Bar != null)
            {
                Bar.RefreshLayout();
            }
        }
    }

    public class GroupsCollection : IEnumerable<UltraExplorerBarGroup>, IEnumerable
    {
        private readonly List<UltraExplorerBarGroup> _groups = new List<UltraExplorerBarGroup>();
        private readonly UltraExplorerBar _bar;

        internal GroupsCollection(UltraExplorerBar bar)
        {
            _bar = bar;
        }

        public int Count
        {
            get { return _groups.Count; }
        }

        public UltraExplorerBarGroup this[int index]
        {
            get { return _groups[index]; }
        }

        /// <summary>The group with the key; a key that no group has throws, as the indexer of a keyed
        /// collection does.</summary>
        public UltraExplorerBarGroup this[string key]
        {
            get
            {
                foreach (UltraExplorerBarGroup group in _groups)
                {
                    if (group.Key == key)
                    {
                        return group;
                    }
                }
                throw new ArgumentException("No group has the key " + key, "key");
            }
        }

        public bool Exists(string key)
        {
            return _groups.Exists(g => g.Key == key);
        }

        public int IndexOf(UltraExplorerBarGroup group)
        {
            return _groups.IndexOf(group);
        }

        public UltraExplorerBarGroup Add()
        {
            return Add(new UltraExplorerBarGroup());
        }

        public UltraExplorerBarGroup Add(UltraExplorerBarGroup group)
        {
            group.Bar = _bar;
            _groups.Add(group);
            _bar.GroupAdded();
            return group;
        }

        public void AddRange(UltraExplorerBarGroup[] groups)
        {
            foreach (UltraExplorerBarGroup group in groups)
            {
                Add(group);
            }
        }

        public void Remove(UltraExplorerBarGroup group)
        {
            if (_groups.Remove(group))
            {
                group.Bar = null;
                _bar.GroupAdded();
            }
        }

        public IEnumerator<UltraExplorerBarGroup> GetEnumerator()
        {
            return _groups.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class GroupEventArgs : EventArgs
    {
        public GroupEventArgs(UltraExplorerBarGroup group)
        {
            Group = group;
        }

        public UltraExplorerBarGroup Group { get; private set; }
    }

    public class CancelableGroupEventArgs : CancelEventArgs
    {
        public CancelableGroupEventArgs(UltraExplorerBarGroup group)
        {
            Group = group;
        }

        public UltraExplorerBarGroup Group { get; private set; }
    }

    public class ItemEventArgs : EventArgs
    {
        public ItemEventArgs(UltraExplorerBarItem item)
        {
            Item = item;
        }

        public UltraExplorerBarItem Item { get; private set; }
    }

    public delegate void SelectedGroupChangingEventHandler(object sender, CancelableGroupEventArgs e);
    public delegate void SelectedGroupChangedEventHandler(object sender, GroupEventArgs e);
    public delegate void ItemClickEventHandler(object sender, ItemEventArgs e);

    public partial class UltraExplorerBar : UserControl, ISupportInitialize
    {
        private readonly Panel _area = new Panel { Dock = DockStyle.Fill };
        private readonly FlowLayoutPanel _headers = new FlowLayoutPanel
        {
            Dock = DockStyle.Bottom,
            FlowDirection = FlowDirection.TopDown,
            WrapContents = false,
            AutoSize = true,
            AutoSizeMode = AutoSizeMode.GrowAndShrink
        };
        private UltraExplorerBarGroup _selectedGroup;
        private UltraExplorerBarStyle _style;
        private NavigationPaneExpandedState _expandedState;
        private int _initializing;

        public UltraExplorerBar()
        {
            Groups = new GroupsCollection(this);
            GroupSettings = new GroupSettings();
            ItemSettings = new ItemSettings();
            ImageSizeLarge = new Size(24, 24);
            ImageSizeSmall = new Size(16, 16);
            Controls.Add(_area);
            Controls.Add(_headers);
        }

        public GroupsCollection Groups { get; private set; }
        public GroupSettings GroupSettings { get; private set; }
        public ItemSettings ItemSettings { get; private set; }
        /// <summary>
        /// The image sizes and the navigation-pane, scrollbar and context-menu settings below are
        /// only stored in this stub. Nothing in the bar reads them, so header and item buttons show
        /// images at their own size and every visible group gets a header. In the library, these
        /// settings change how the bar lays out and draws.
        /// </summary>
        public Size ImageSizeLarge { get; set; }
        public Size ImageSizeSmall { get; set; }
        public NavigationPaneExpansionMode NavigationPaneExpansionMode { get; set; }
        public int NavigationPaneExpansionThreshold { get; set; }
        public int NavigationMaxGroupHeaders { get; set; }
        public bool NavigationOverflowButtonAreaVisible { get; set; }
        public ScrollbarStyle Scrollbars { get; set; }
        public bool ShowDefaultContextMenu { get; set; }

        /// <summary>A list bar shows its headers above the selected group's area, a navigation pane below.</summary>
        public UltraExplorerBarStyle Style
        {
            get { return _style; }
            set
            {
                // Only Listbar changes anything here, by moving the headers to the top.
                // ExplorerBar, Toolbox and the other styles all get the navigation-pane layout in
                // this stub, while in the library each style lays out groups and items in its own
                // way.
                _style = value;
                _headers.Dock = value == UltraExplorerBarStyle.Listbar ? DockStyle.Top : DockStyle.Bottom;
            }
        }

        /// <summary>A collapsed pane shows its group headers only.</summary>
        public NavigationPaneExpandedState NavigationPaneExpandedState
        {
            get { return _expandedState; }
            set
            {
                if (value == _expandedState)
                {
                    return;
                }
                _expandedState = value;
                _area.Visible = value == NavigationPaneExpandedState.Expanded;
                EventHandler handler = value == NavigationPaneExpandedState.Expanded ? NavigationPaneExpanded : NavigationPaneCollapsed;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }

        public event SelectedGroupChangingEventHandler SelectedGroupChanging;
        public event SelectedGroupChangedEventHandler SelectedGroupChanged;
        public event ItemClickEventHandler ItemClick;
        public event EventHandler NavigationPaneExpanded;
        public event EventHandler NavigationPaneCollapsed;
        public event UIElementEventHandler MouseEnterElement;

        /// <summary>The group whose area is shown; selecting another raises SelectedGroupChanging (which may
        /// cancel) and then SelectedGroupChanged.</summary>
        public UltraExplorerBarGroup SelectedGroup
        {
            get { return _selectedGroup; }
            set
            {
                if (value == _selectedGroup || (value != null && value.Bar != this))
                {
                    return;
                }
                if (value != null && SelectedGroupChanging != null)
                {
                    CancelableGroupEventArgs args = new CancelableGroupEventArgs(value);
                    SelectedGroupChanging(this, args);
                    if (args.Cancel)
                    {
                        return;
                    }
                }
                _selectedGroup = value;
                RefreshLayout();
                if (value != null && SelectedGroupChanged != null)
                {
                    SelectedGroupChanged(this, new GroupEventArgs(value));
                }
            }
        }

        internal void GroupAdded()
        {
            if (_selectedGroup != null && _selectedGroup.Bar != this)
            {
                _selectedGroup = null;
            }
            if (_selectedGroup == null && Groups.Count > 0 && _initializing == 0)
            {
                SelectedGroup = Groups[0];
            }
            RefreshLayout();
        }

        /// <summary>Rebuilds the header buttons and shows the selected group's container or items.</summary>
        internal void RefreshLayout()
        {
            if (_initializing > 0)
            {
                return;
            }
            SuspendLayout();
            _headers.Controls.Clear();
            foreach (UltraExplorerBarGroup group in Groups)
            {
                if (!group.Visible)
                {
                    continue;
                }
                UltraExplorerBarGroup target = group;
                Button header = new Button
                {
                    Text = group.Text,
                    Enabled = group.Enabled,
                    Width = Math.Max(ClientSize.Width - 6, 50),
                    TextImageRelation = TextImageRelation.ImageBeforeText,
                    Image = group.Settings.AppearancesSmall.HeaderAppearance.ImageAsImage,
                    Font = group == _selectedGroup ? new Font(Font, FontStyle.Bold) : Font
                };
                header.Click += (s, e) => SelectedGroup = target;
                _headers.Controls.Add(header);
                if (group.HasContainer && group.Container.Parent != _area)
                {
                    group.Container.Parent = _area;
                }
                if (group.HasContainer)
                {
                    group.Container.Dock = DockStyle.Fill;
                    group.Container.Visible = group == _selectedGroup;
                }
            }
            foreach (Control control in new ArrayList(_area.Controls))
            {
                if (control is ItemsPanel)
                {
                    _area.Controls.Remove(control);
                    control.Dispose();
                }
            }
            if (_selectedGroup != null && _selectedGroup.Items.Count > 0)
            {
                _area.Controls.Add(new ItemsPanel(this, _selectedGroup));
            }
            ResumeLayout(true);
        }

        internal void OnItemClick(UltraExplorerBarItem item)
        {
            if (ItemClick != null)
            {
                ItemClick(this, new ItemEventArgs(item));
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // a designer's container control, added to the bar, is shown in the area when its group is selected
            UltraExplorerBarContainerControl container = e.Control as UltraExplorerBarContainerControl;
            if (container != null)
            {
                container.Visible = false;
                BeginInvokeSafe(RefreshLayout);
            }
        }

        private void BeginInvokeSafe(Action action)
        {
            if (IsHandleCreated)
            {
                BeginInvoke(action);
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            RefreshLayout();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            foreach (Control header in _headers.Controls)
            {
                header.Width = Math.Max(ClientSize.Width - 6, 50);
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (MouseEnterElement != null)
            {
                // This stub raises the event once, when the pointer enters the control, with the
                // whole client rectangle and the selected group. The library raises it for each
                // element the pointer moves onto.
                MouseEnterElement(this, new UIElementEventArgs(new UIElement(ClientRectangle, _selectedGroup)));
            }
        }

        void ISupportInitialize.BeginInit()
        {
            _initializing++;
        }

        void ISupportInitialize.EndInit()
        {
            _initializing--;
            GroupAdded();
        }

        /// <summary>The items of a group, one flat button each.</summary>
        private class ItemsPanel : FlowLayoutPanel
        {
            public ItemsPanel(UltraExplorerBar bar, UltraExplorerBarGroup group)
            {
                Dock = DockStyle.Fill;
                FlowDirection = FlowDirection.TopDown;
                WrapContents = false;
                AutoScroll = true;
                ToolTip tips = new ToolTip();
                foreach (UltraExplorerBarItem item in group.Items)
                {
                    if (!item.Visible)
                    {
                        continue;
                    }
                    UltraExplorerBarItem target = item;
                    Button button = new Button
                    {
                        Text = item.Text,
                        FlatStyle = FlatStyle.Flat,
                        TextAlign = ContentAlignment.MiddleLeft,
                        ImageAlign = ContentAlignment.MiddleLeft,
                        TextImageRelation = TextImageRelation.ImageBeforeText,
                        Image = item.Settings.AppearancesSmall.Appearance.ImageAsImage,
                        Enabled = item.Settings.Enabled != DefaultableBoolean.False,
                        Width = Math.Max(bar.ClientSize.Width - 10, 50)
                    };
                    button.FlatAppearance.BorderSize = 0;
                    button.Click += (s, e) => bar.OnItemClick(target);
                    tips.SetToolTip(button, item.ToolTipText);
                    Controls.Add(button);
                }
            }
        }
    }
}
