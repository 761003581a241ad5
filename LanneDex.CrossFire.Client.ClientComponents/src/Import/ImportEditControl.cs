/*
 * Edits an import. A top table holds labelled fields, and a panel below hosts the editor for the
 * import's source. Setting DataObject fills the fields while _loading is true, then ShowSource
 * asks CreateSourceControl for the concrete control whose ImportSourceReference attribute
 * references the source's runtime type. Picking another source type has the import create a source
 * of that type and rebuilds the source editor. Automation mode changes are passed on to that
 * editor. Saving, Saved and Canceled write this control's fields and forward the same call to the
 * source editor. The sample button copies the source's sample stream into the import's
 * SampleInput.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LabeledItem = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.LabeledItem;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.CrossFire.Client.ClientComponents.Import
{
    /// <summary>
    /// The editor of an import: its name, description, whether it is enabled, how it runs and its
    /// default import mode, the kind of source its data comes from (that source's own editor, the
    /// control marked with an ImportSourceReference to it, shown below) and its converters. The
    /// source's sample data can be read as the import's sample input.
    /// </summary>
    public class ImportEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        /// <summary>
        /// There are two columns: labels in column 0 and editors in column 1. AddField adds one row
        /// per field by growing RowCount.
        /// </summary>
        private readonly TableLayoutPanel _fields = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, AutoSize = true };
        private readonly System.Windows.Forms.TextBox _name = new System.Windows.Forms.TextBox { Dock = DockStyle.Fill };
        private readonly System.Windows.Forms.TextBox _description = new System.Windows.Forms.TextBox { Dock = DockStyle.Fill };
        private readonly System.Windows.Forms.CheckBox _enabled = new System.Windows.Forms.CheckBox();
        private readonly System.Windows.Forms.ComboBox _automationMode = new System.Windows.Forms.ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill };
        private readonly System.Windows.Forms.ComboBox _importMode = new System.Windows.Forms.ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill };
        private readonly System.Windows.Forms.ComboBox _sourceType = new System.Windows.Forms.ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill };
        /// <summary>
        /// Converters are shown only as their ToString text. They are listed but not edited here.
        /// </summary>
        private readonly ListBox _converters = new ListBox { Dock = DockStyle.Fill, Height = 60 };
        private readonly System.Windows.Forms.Button _readSample = new System.Windows.Forms.Button { AutoSize = true };
        private readonly Panel _sourcePanel = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
        private readonly ErrorProvider _errorProvider = new ErrorProvider();
        private readonly HelpProvider _helpProvider = new HelpProvider();
        private readonly ToolTip _toolTip = new ToolTip();
        private readonly BindingSource _bindingSource = new BindingSource();
        private IImport _import;
        /// <summary>
        /// This is the editor of the current source, rebuilt by ShowSource. It is null when there
        /// is no import or no control references the source's type. It receives the save events and
        /// the automation mode.
        /// </summary>
        private IImportSourceControl _sourceControl;
        /// <summary>
        /// This is true while DataObject fills the controls, so setting the source combo does not
        /// make the import create a new source.
        /// </summary>
        private bool _loading;

        public ImportEditControl()
        {
            // Each entry carries its enum value as ItemData, which the handlers and Saving cast
            // back to ImportAutomationMode or ImportMode.
            _automationMode.Items.AddRange(LabeledItem.GetItems(typeof(ImportAutomationMode)).Cast<object>().ToArray());
            _importMode.Items.AddRange(LabeledItem.GetItems(typeof(ImportMode)).Cast<object>().ToArray());
            // Only concrete classes are listed, ordered by type name rather than by the translated
            // label shown.
            foreach (Type type in TypeManager.Instance.FindTypesByInterface(typeof(IImportSource)).Where(t => t.IsClass && !t.IsAbstract).OrderBy(t => t.Name))
            {
                _sourceType.Items.Add(new LabeledItem(CoreUtilities.GetTranslatedNameFromType(type) ?? type.Name, type));
            }
            AddField("Name", _name);
            AddField("Description", _description);
            AddField("Enabled", _enabled);
            AddField("AutomationMode", _automationMode);
            AddField("DefaultImportMode", _importMode);
            AddField("ImportSource", _sourceType);
            AddField("ImportConverters", _converters);
            // The button caption falls back to the property name when no translation exists.
            _readSample.Text = CoreUtilities.GetTranslatedPropertyName(typeof(Common.Objects.Import), "SampleInput") ?? "SampleInput";
            // The button goes in column 1 of a new row after the fields. For example, after the
            // seven AddField calls RowCount is 7, so the button lands in row 7 and RowCount
            // becomes 8.
            _fields.Controls.Add(_readSample, 1, _fields.RowCount++);
            Controls.Add(_sourcePanel);
            // The top table is added last because WinForms docks the last added control first. It
            // takes its height at the top, and the source panel fills the rest.
            Controls.Add(_fields);

            _automationMode.SelectedIndexChanged += (sender, e) =>
            {
                // Nothing is forwarded while there is no source editor or no mode selected.
                if (_sourceControl != null && _automationMode.SelectedItem != null)
                {
                    _sourceControl.OnAutomationModeChanged((ImportAutomationMode)((LabeledItem)_automationMode.SelectedItem).ItemData);
                }
            };
            _sourceType.SelectedIndexChanged += (sender, e) =>
            {
                if (!_loading && _import != null)
                {
                    Type type = (Type)((LabeledItem)_sourceType.SelectedItem).ItemData;
                    // A new source is created only when the type differs, so selecting the current
                    // type again keeps the existing source and its settings.
                    if (_import.ImportSource == null || _import.ImportSource.GetType() != type)
                    {
                        _import.CreateImportSource(type);
                        // The import now holds a source of the chosen type, and ShowSource builds
                        // the editor for it.
                        ShowSource();
                    }
                }
            };
            _readSample.Click += (sender, e) => ReadSample();
        }

        /// <summary>
        /// A new editor of the given import source: the control that references the source's type
        /// (null when there is none).
        /// </summary>
        internal static IImportSourceControl CreateSourceControl(IImportSource source)
        {
            // With no source there is nothing to edit, so no control is made.
            if (source == null)
            {
                return null;
            }
            // This finds the first concrete IImportSourceControl whose ImportSourceReference
            // attributes, inherited ones included, reference the source's runtime type. With
            // several matches, the first that TypeManager yields wins.
            Type controlType = TypeManager.Instance.FindTypesByInterface(typeof(IImportSourceControl))
                .Where(t => t.IsClass && !t.IsAbstract)
                .FirstOrDefault(t => t.GetCustomAttributes(typeof(ImportSourceReferenceAttribute), true).Cast<ImportSourceReferenceAttribute>().Any(a => a.IsTypeReferenced(source.GetType())));
            if (controlType == null)
            {
                return null;
            }
            // The control type needs a parameterless constructor. The control is handed its source
            // before it is returned.
            IImportSourceControl control = (IImportSourceControl)Activator.CreateInstance(controlType);
            control.ImportSource = source;
            return control;
        }

        #region IClientComponentControlBuilder

        public string HelpNameSpace
        {
            get { return Utility.GetHelpNameSpace("help\\MainHelp.chm"); }
        }

        public string HelpKeyWord
        {
            get { return null; }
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
            get { return new ClientComponentFormBehavior { Sizable = true }; }
        }

        /// <summary>
        /// The import edited; a new one without a source gets the default source.
        /// </summary>
        public IDataServiceObject DataObject
        {
            get { return _import; }
            set
            {
                _loading = true;
                _import = value as IImport;
                _bindingSource.DataSource = value;
                // The converter list is cleared even when the value is not an import, so entries
                // from the previous import do not remain.
                _converters.Items.Clear();
                if (_import != null)
                {
                    if (_import.ImportSource == null)
                    {
                        // A new import without a source gets the default source here, so the
                        // source combo and the source editor have something to show.
                        _import.ImportSource = Common.Objects.Import.CreateDefaultSource();
                    }
                    _name.Text = _import.Name;
                    _description.Text = _import.Description;
                    _enabled.Checked = _import.Enabled;
                    _automationMode.SelectedItem = new LabeledItem(null, _import.AutomationMode);
                    _importMode.SelectedItem = new LabeledItem(null, _import.DefaultImportMode);
                    _sourceType.SelectedItem = _import.ImportSource == null ? null : new LabeledItem(null, _import.ImportSource.GetType());
                    foreach (IImportConverter converter in _import.ImportConverters)
                    {
                        _converters.Items.Add(converter.ToString());
                    }
                }
                // This runs even without an import. The source panel is then emptied and the
                // sample button disabled.
                ShowSource();
                // This is reset only after ShowSource, so none of the selections made above
                // replaced the source.
                _loading = false;
            }
        }

        #endregion

        #region IClientComponentControlEvents

        /// <summary>
        /// Writes the fields to the import; the source's editor writes the source.
        /// </summary>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            if (_import == null)
            {
                return;
            }
            _import.Name = _name.Text;
            _import.Description = _description.Text;
            _import.Enabled = _enabled.Checked;
            // A missing selection leaves the import's current mode unchanged. The same holds for
            // the default import mode below.
            if (_automationMode.SelectedItem != null)
            {
                _import.AutomationMode = (ImportAutomationMode)((LabeledItem)_automationMode.SelectedItem).ItemData;
            }
            if (_importMode.SelectedItem != null)
            {
                _import.DefaultImportMode = (ImportMode)((LabeledItem)_importMode.SelectedItem).ItemData;
            }
            if (_sourceControl != null)
            {
                // This control writes only its own fields. The source editor writes the source and
                // gets the same sender and args.
                _sourceControl.Saving(sender, args);
            }
        }

        public void Saved(object sender, SaveObjectEventArgs args)
        {
            if (_sourceControl != null)
            {
                _sourceControl.Saved(sender, args);
            }
        }

        public void Canceled(object sender, EventArgs args)
        {
            if (_sourceControl != null)
            {
                _sourceControl.Canceled(sender, args);
            }
        }

        #endregion

        private void AddField(string propertyName, Control control)
        {
            // The label is the translated property name, or the property name itself when there is
            // no translation.
            Label label = new Label { AutoSize = true, Text = CoreUtilities.GetTranslatedPropertyName(typeof(Common.Objects.Import), propertyName) ?? propertyName };
            _fields.Controls.Add(label, 0, _fields.RowCount);
            _fields.Controls.Add(control, 1, _fields.RowCount);
            // Each call fills the current row and then advances RowCount, so fields appear in call
            // order.
            _fields.RowCount++;
        }

        /// <summary>
        /// Shows the editor of the import's source.
        /// </summary>
        private void ShowSource()
        {
            // The previous source editor's control leaves the panel before the new one is built.
            _sourcePanel.Controls.Clear();
            _sourceControl = _import == null ? null : CreateSourceControl(_import.ImportSource);
            if (_sourceControl != null)
            {
                _sourceControl.EditControl.Dock = DockStyle.Fill;
                _sourcePanel.Controls.Add(_sourceControl.EditControl);
                if (_automationMode.SelectedItem != null)
                {
                    // The new editor gets the current automation mode at once, since the mode
                    // combo's change handler only runs when the selection changes.
                    _sourceControl.OnAutomationModeChanged((ImportAutomationMode)((LabeledItem)_automationMode.SelectedItem).ItemData);
                }
            }
            // The button is enabled only when there is a source editor and its source can fetch
            // sample data. _import is non-null here whenever _sourceControl is, because ShowSource
            // makes no editor without an import.
            _readSample.Enabled = _sourceControl != null && _import.ImportSource.CanFetchSampleData;
        }

        /// <summary>
        /// Reads the source's sample data as the import's sample input.
        /// </summary>
        private void ReadSample()
        {
            Cursor.Current = Cursors.WaitCursor;
            // The stream is disposed by the using block. A null stream leaves SampleInput
            // unchanged.
            using (Stream sample = _sourceControl.GetSampleData(_import.ImportSource))
            {
                if (sample != null)
                {
                    MemoryStream bytes = new MemoryStream();
                    // The whole sample is copied into memory and stored as a byte array, replacing
                    // any earlier sample input.
                    sample.CopyTo(bytes);
                    _import.SampleInput = bytes.ToArray();
                }
            }
        }
    }
}
