using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace LanneDex.CrossFire.Tools.ResEditor
{
    /// <summary>
    /// Most recently used files list kept in the registry and shown as menu items. Written from the
    /// editor's calls for the outside MRU menu class it used: newest file first, one click handler
    /// that gets the entry's number and file name.
    /// </summary>
    public class MruStripMenu
    {
        public delegate void ClickedHandler(int number, string fileName);

        private const int _maxEntries = 8;

        protected readonly List<string> _files = new List<string>();
        protected readonly ClickedHandler _clickedHandler;
        private readonly string _registryKeyName;

        /// <summary>
        /// The runtime editor (assemblies) keeps its own list under a subkey, so that each mode
        /// only offers files that it opens.
        /// </summary>
        public MruStripMenu(ClickedHandler clickedHandler, bool runtime, string registryKeyName)
        {
            _clickedHandler = clickedHandler;
            _registryKeyName = runtime ? registryKeyName + @"\Runtime" : registryKeyName;
            LoadFromRegistry();
        }

        public void AddFile(string fileName)
        {
            string fullName = Path.GetFullPath(fileName);
            _files.RemoveAll(f => string.Equals(f, fullName, StringComparison.OrdinalIgnoreCase));
            _files.Insert(0, fullName);
            if (_files.Count > _maxEntries)
            {
                _files.RemoveRange(_maxEntries, _files.Count - _maxEntries);
            }
            Refresh();
        }

        public void LoadFromRegistry()
        {
            _files.Clear();
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(_registryKeyName))
            {
                if (key != null)
                {
                    for (int i = 1; i <= _maxEntries; i++)
                    {
                        string file = key.GetValue("File" + i) as string;
                        if (!string.IsNullOrEmpty(file)) _files.Add(file);
                    }
                }
            }
            Refresh();
        }

        public void SaveToRegistry()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(_registryKeyName))
            {
                for (int i = 1; i <= _maxEntries; i++)
                {
                    if (i <= _files.Count) key.SetValue("File" + i, _files[i - 1]);
                    else key.DeleteValue("File" + i, false);
                }
            }
        }

        protected virtual void Refresh()
        {
        }

        protected void OnClick(object sender, EventArgs e)
        {
            ToolStripItem item = (ToolStripItem)sender;
            int number = (int)item.Tag;
            _clickedHandler(number, _files[number]);
        }

        protected string EntryText(int number)
        {
            return "&" + (number + 1) + " " + _files[number];
        }
    }

    /// <summary>
    /// MRU list shown inline in the owning menu, in place of the recent files item, which stays as
    /// a disabled placeholder while the list is empty.
    /// </summary>
    public class MruStripMenuInline : MruStripMenu
    {
        private readonly ToolStripMenuItem _owningMenu;
        private readonly ToolStripMenuItem _recentFileMenuItem;
        private readonly List<ToolStripMenuItem> _entries = new List<ToolStripMenuItem>();

        public MruStripMenuInline(ToolStripMenuItem owningMenu, ToolStripMenuItem recentFileMenuItem,
            ClickedHandler clickedHandler, bool runtime, string registryKeyName)
            : base(clickedHandler, runtime, registryKeyName)
        {
            _owningMenu = owningMenu;
            _recentFileMenuItem = recentFileMenuItem;
            Refresh();
        }

        protected override void Refresh()
        {
            // The base constructor loads the list before this class's fields are set.
            if (_owningMenu == null) return;

            foreach (ToolStripMenuItem entry in _entries)
            {
                _owningMenu.DropDownItems.Remove(entry);
                entry.Dispose();
            }
            _entries.Clear();

            int index = _owningMenu.DropDownItems.IndexOf(_recentFileMenuItem);
            for (int i = 0; i < _files.Count; i++)
            {
                ToolStripMenuItem entry = new ToolStripMenuItem(EntryText(i));
                entry.Tag = i;
                entry.Click += OnClick;
                _owningMenu.DropDownItems.Insert(index + 1 + i, entry);
                _entries.Add(entry);
            }
            _recentFileMenuItem.Enabled = false;
            _recentFileMenuItem.Visible = _files.Count == 0;
        }
    }
}
