// Stand-in for Infragistics.Win.UltraWinExplorerBar (more members): hidden groups and items, item tool tips,
// removing and finding items by key, the bar's appearance and settings key, group hot tracking.
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinExplorerBar
{
    public partial class GroupSettings
    {
        public DefaultableBoolean HotTracking { get; set; }
    }

    public partial class UltraExplorerBarItem
    {
        private bool _visible = true;

        public UltraExplorerBarItem(string text) : this()
        {
            Text = text;
        }

        public string ToolTipText { get; set; }

        /// <summary>A hidden item gets no button in its group's area.</summary>
        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                if (Group != null)
                {
                    Group.Changed();
                }
            }
        }
    }

    public partial class ItemsCollection
    {
        public void Remove(UltraExplorerBarItem item)
        {
            if (_items.Remove(item))
            {
                item.Group = null;
                _group.Changed();
            }
        }
    }

    public partial class UltraExplorerBarGroup
    {
        private bool _visible = true;

        /// <summary>A hidden group gets no header button.</summary>
        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Changed(); }
        }

        /// <summary>The group's items with the key, or null when none has it.</summary>
        public UltraExplorerBarItem[] GetItemsByKey(string key)
        {
            List<UltraExplorerBarItem> found = new List<UltraExplorerBarItem>();
            foreach (UltraExplorerBarItem item in Items)
            {
                if (item.Key == key)
                {
                    found.Add(item);
                }
            }
            return found.Count == 0 ? null : found.ToArray();
        }
    }

    public partial class UltraExplorerBar
    {
        private readonly Appearance _appearance = new Appearance();

        /// <summary>The bar's appearance.</summary>
        public Appearance Appearance
        {
            get { return _appearance; }
        }

        public string SettingsKey { get; set; }
    }
}
