using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace LanneDex.CrossFire.Tools.ResEditor
{
    /// <summary>
    /// Finds a text in the neutral and culture resources of the folder open in the editor (a
    /// SearchParam in Tag) and lists each file, key and value that contains it. A result picked
    /// (double-click, or OK with a result selected) opens the form its resource describes, which
    /// Tag then holds for the editor.
    /// </summary>
    class SearchDlg : Form
    {
        private readonly TextBox _textSearch = new TextBox();
        private readonly ListView _listResults = new ListView();

        public SearchDlg()
        {
            Text = "Search";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(600, 400);

            _textSearch.SetBounds(12, 12, 450, 22);
            Button find = new Button();
            find.Text = "Search";
            find.SetBounds(470, 10, 118, 26);
            find.Click += delegate { Search(); };

            _listResults.SetBounds(12, 44, 576, 310);
            _listResults.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _listResults.View = View.Details;
            _listResults.FullRowSelect = true;
            _listResults.Columns.Add("File", 220);
            _listResults.Columns.Add(Properties.Resources.Name, 150);
            _listResults.Columns.Add("Value", 200);
            _listResults.DoubleClick += delegate
            {
                OpenPicked();
                DialogResult = DialogResult.OK;
            };

            Button close = new Button();
            close.Text = "OK";
            close.DialogResult = DialogResult.OK;
            close.SetBounds(513, 364, 75, 26);
            close.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            close.Click += delegate { OpenPicked(); };

            Controls.Add(_textSearch);
            Controls.Add(find);
            Controls.Add(_listResults);
            Controls.Add(close);
            AcceptButton = find;
            CancelButton = close;
        }

        /// <summary>
        /// Lists the matches; returns their number.
        /// </summary>
        public int Search()
        {
            SearchParam param = Tag as SearchParam;
            _listResults.Items.Clear();
            string text = _textSearch.Text;
            if (param == null || text.Length == 0 || !Directory.Exists(param.Directory)) return 0;

            if (param.IsRuntime)
            {
                foreach (string file in Directory.GetFiles(param.Directory, "*.dll", SearchOption.AllDirectories))
                {
                    SearchAssembly(file, text);
                }
            }
            else
            {
                string cultureSuffix = "." + param.Culture.Name + ".resx";
                foreach (string file in Directory.GetFiles(param.Directory, "*.resx", SearchOption.AllDirectories))
                {
                    // the neutral files and those of the selected culture
                    string name = Path.GetFileNameWithoutExtension(file);
                    bool neutral = name.IndexOf('.') < 0 || !IsCultureName(Path.GetExtension(name).Substring(1));
                    if (neutral || file.EndsWith(cultureSuffix, StringComparison.OrdinalIgnoreCase))
                    {
                        using (ResXResourceReader reader = new ResXResourceReader(file))
                        {
                            SearchEntries(file, reader.GetEnumerator(), text);
                        }
                    }
                }
            }
            return _listResults.Items.Count;
        }

        public string SearchText
        {
            get { return _textSearch.Text; }
            set { _textSearch.Text = value; }
        }

        private void SearchAssembly(string file, string text)
        {
            Assembly assembly;
            try
            {
                assembly = Assembly.LoadFile(file);
            }
            catch (BadImageFormatException)
            {
                return;
            }
            foreach (string name in assembly.GetManifestResourceNames())
            {
                if (!name.EndsWith(".resources", StringComparison.OrdinalIgnoreCase)) continue;
                using (ResourceReader reader = new ResourceReader(assembly.GetManifestResourceStream(name)))
                {
                    SearchEntries(file + "\\" + name, reader.GetEnumerator(), text);
                }
            }
        }

        private void SearchEntries(string file, IDictionaryEnumerator entries, string text)
        {
            while (entries.MoveNext())
            {
                string value = entries.Value as string;
                if (value != null && value.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0)
                {
                    ListViewItem item = new ListViewItem(file);
                    item.SubItems.Add((string)entries.Key);
                    item.SubItems.Add(value);
                    _listResults.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Opens the form of the selected result's resource and puts it in Tag; a resource that
        /// describes no form leaves Tag as it is.
        /// </summary>
        private void OpenPicked()
        {
            SearchParam param = Tag as SearchParam;
            if (param == null || _listResults.SelectedItems.Count == 0) return;

            Dictionary<string, object> entries = new Dictionary<string, object>();
            string file = _listResults.SelectedItems[0].Text;
            if (param.IsRuntime)
            {
                // "assembly\resource name", as SearchAssembly lists it
                int pos = file.LastIndexOf('\\');
                Assembly assembly = Assembly.LoadFile(file.Substring(0, pos));
                using (ResourceReader reader = new ResourceReader(assembly.GetManifestResourceStream(file.Substring(pos + 1))))
                {
                    AddEntries(reader.GetEnumerator(), entries);
                }
            }
            else
            {
                // a culture file holds the translated values: the neutral file beside it the rest
                string name = Path.GetFileNameWithoutExtension(file);
                if (name.IndexOf('.') > 0 && IsCultureName(Path.GetExtension(name).Substring(1)))
                {
                    ReadResX(Path.Combine(Path.GetDirectoryName(file), Path.GetFileNameWithoutExtension(name) + ".resx"), entries);
                }
                ReadResX(file, entries);
            }

            Form form = CreateForm(entries);
            if (form != null)
            {
                form.Show();
                Tag = form;
            }
        }

        private static void ReadResX(string file, Dictionary<string, object> entries)
        {
            if (!File.Exists(file)) return;
            using (ResXResourceReader reader = new ResXResourceReader(file))
            {
                AddEntries(reader.GetEnumerator(), entries);
            }
        }

        /// <summary>
        /// Keeps each entry under its key without the ">>" that marks the entries not translated.
        /// </summary>
        private static void AddEntries(IDictionaryEnumerator enumData, Dictionary<string, object> entries)
        {
            while (enumData.MoveNext())
            {
                string key = (string)enumData.Key;
                entries[key.StartsWith(">>") ? key.Substring(2) : key] = enumData.Value;
            }
        }

        /// <summary>
        /// Builds a form from its resource's entries as the editor does: a resource is a form's
        /// when a key names a control's property ("control.Property"); "$this" is the form, each
        /// other control is of the type that its "control.Type" entry names, gets the values of its
        /// properties, and goes into the control that "control.Parent" names at "control.ZOrder".
        /// </summary>
        private static Form CreateForm(Dictionary<string, object> entries)
        {
            if (!entries.Keys.Any(key => key.IndexOf('.') > 0)) return null;

            Form form = new Form();
            Dictionary<string, Control> controls = new Dictionary<string, Control>();
            controls["$this"] = form;
            foreach (KeyValuePair<string, object> entry in entries)
            {
                string typeName = entry.Value as string;
                if (!entry.Key.EndsWith(".Type") || entry.Key == "$this.Type" || typeName == null) continue;
                Type type = Type.GetType(typeName, false);
                if (type == null || !typeof(Control).IsAssignableFrom(type) || typeof(Form).IsAssignableFrom(type)) continue;
                try
                {
                    controls[entry.Key.Substring(0, entry.Key.Length - ".Type".Length)] = (Control)Activator.CreateInstance(type);
                }
                catch (TargetInvocationException)
                {
                }
                catch (MissingMethodException)
                {
                }
            }

            foreach (KeyValuePair<string, object> entry in entries)
            {
                int dot = entry.Key.IndexOf('.');
                Control control;
                if (dot <= 0 || entry.Value == null || !controls.TryGetValue(entry.Key.Substring(0, dot), out control)) continue;
                try
                {
                    PropertyInfo property = control.GetType().GetProperty(entry.Key.Substring(dot + 1));
                    if (property != null && property.CanWrite && property.PropertyType.IsInstanceOfType(entry.Value))
                    {
                        property.SetValue(control, entry.Value, null);
                    }
                }
                catch (AmbiguousMatchException)
                {
                }
                catch (TargetInvocationException)
                {
                }
            }

            foreach (KeyValuePair<string, Control> pair in controls)
            {
                object parentName;
                object zOrder;
                Control parent;
                if (pair.Value == form || !entries.TryGetValue(pair.Key + ".Parent", out parentName) ||
                    !controls.TryGetValue(parentName as string ?? string.Empty, out parent)) continue;
                parent.Controls.Add(pair.Value);
                if (entries.TryGetValue(pair.Key + ".ZOrder", out zOrder))
                {
                    parent.Controls.SetChildIndex(pair.Value, int.Parse((string)zOrder, CultureInfo.InvariantCulture));
                }
            }
            return form;
        }

        private static bool IsCultureName(string name)
        {
            try
            {
                return System.Globalization.CultureInfo.GetCultureInfo(name) != null;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }
    }
}
