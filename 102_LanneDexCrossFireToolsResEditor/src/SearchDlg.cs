using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace LanneDex.CrossFire.Tools.ResEditor
{
    /// <summary>
    /// Finds a text in the neutral and culture resources of the folder open in the editor (a
    /// SearchParam in Tag) and lists each file, key and value that contains it.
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

            Button close = new Button();
            close.Text = "OK";
            close.DialogResult = DialogResult.OK;
            close.SetBounds(513, 364, 75, 26);
            close.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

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
