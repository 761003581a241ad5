/*
 * Edits a CustomerLabels object's labels, one grid row per language. Setting DataObject decodes
 * the object's XmlEncodedLabels into rows; Saving rebuilds the label dictionary from the grid and
 * writes it back, both encoded and as the decoded object. Without a CustomerLabels object the grid
 * is empty and disabled, and Saving returns at once. Saved and Canceled do nothing.
 */
namespace LanneDex.CrossFire.Client.ClientComponents.CustomerLabel
{
    using System;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Misc;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Shared;

    /// <summary>
    /// The editor of a set of customer labels: one row a language (language, label) over the
    /// object's translateable labels, written back into its encoded labels when it is saved.
    /// </summary>
    public class CustomerLabelsForm : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        private readonly BindingSource _bindingSource = new BindingSource();
        private readonly ErrorProvider _errorProvider = new ErrorProvider();
        private readonly HelpProvider _helpProvider = new HelpProvider();
        private readonly ToolTip _toolTip = new ToolTip();
        private readonly Label _ownerLabel = new Label();
        private readonly DataGridView _labelGrid = new DataGridView();
        private CustomerLabels _dataObject;

        public CustomerLabelsForm()
        {
            _ownerLabel.Dock = DockStyle.Top;
            _ownerLabel.Height = 24;
            _labelGrid.Dock = DockStyle.Fill;
            _labelGrid.RowHeadersVisible = false;
            _labelGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            _labelGrid.Columns.Add("Language", "Language");
            _labelGrid.Columns.Add("Label", "Label");
            // Later-added controls dock first, so the label added after the grid takes the top 24
            // pixels and the grid fills the rest.
            Controls.Add(_labelGrid);
            Controls.Add(_ownerLabel);
            _errorProvider.ContainerControl = this;
            Size = new System.Drawing.Size(500, 350);
        }

        public string HelpNameSpace
        {
            get { return Utility.GetHelpNameSpace(@"help\MainHelp.chm"); }
        }

        public string HelpKeyWord
        {
            get { return string.Empty; }
        }

        public IDataServiceObject DataObject
        {
            get { return _dataObject; }
            set
            {
                // A value that is not CustomerLabels leaves _dataObject null, though the binding
                // source still receives it; the grid then stays empty and disabled.
                _dataObject = value as CustomerLabels;
                _bindingSource.DataSource = value;
                // Old rows are cleared first so that switching objects never mixes two objects'
                // labels.
                _labelGrid.Rows.Clear();
                _labelGrid.Enabled = _dataObject != null;
                _ownerLabel.Text = _dataObject == null ? string.Empty : _dataObject.OwnerClassName;
                if (_dataObject != null)
                {
                    TranslateableLabel labels = TranslateableLabel.XmlDecode(_dataObject.XmlEncodedLabels);
                    foreach (var pair in labels.LabelDictionary)
                    {
                        _labelGrid.Rows.Add(pair.Key, pair.Value);
                    }
                }
            }
        }

        public ErrorProvider ComponentErrorProvider
        {
            get { return _errorProvider; }
        }

        public HelpProvider ComponentHelpProvider
        {
            get { return _helpProvider; }
        }

        public ToolTip ComponentToolTip
        {
            get { return _toolTip; }
        }

        public BindingSource ComponentBindingSource
        {
            get { return _bindingSource; }
        }

        public ClientComponentFormBehavior Behavior
        {
            get
            {
                ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
                behavior.Sizable = true;
                return behavior;
            }
        }

        public void Saving(object sender, SaveObjectEventArgs args)
        {
            if (_dataObject == null)
            {
                return;
            }

            // Commits a cell still being edited, otherwise its typed text would not be read below.
            _labelGrid.EndEdit();
            TranslateableLabel labels = TranslateableLabel.XmlDecode(_dataObject.XmlEncodedLabels);
            // Only the grid's rows survive the save: a language whose row was deleted is dropped
            // from the labels.
            labels.LabelDictionary.Clear();
            foreach (DataGridViewRow row in _labelGrid.Rows)
            {
                string language = row.Cells[0].Value as string;
                // Skips the grid's blank new-row placeholder and any row without a language; a row
                // ("fr", empty label cell) is still stored, with the label as an empty string.
                if (!row.IsNewRow && !string.IsNullOrEmpty(language))
                {
                    labels.SetLabel(language, row.Cells[1].Value as string ?? string.Empty);
                }
            }
            // Both forms are set from the same labels so the encoded text and the decoded object
            // agree.
            _dataObject.XmlEncodedLabels = TranslateableLabel.XmlEncode(labels);
            _dataObject.TransLateableLabels = labels;
        }

        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        public void Canceled(object sender, EventArgs args)
        {
        }
    }
}
