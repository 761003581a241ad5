using System.Collections;
using System.Linq;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.ReportServiceLayer;

namespace LanneDex.CrossFire.Client.ClientComponents.Reports
{
    /// <summary>
    /// The output settings of a report result: the exporter (format) chosen and its settings, the
    /// senders (file, e-mail, printer) with theirs, and the output file name; read from and given
    /// as the user's export settings.
    /// </summary>
    public class ReportExportControl : UserControl
    {
        private readonly ComboBox _exporters = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top, DisplayMember = "Name" };
        private readonly ListBox _senders = new ListBox { Dock = DockStyle.Top, Height = 60 };
        private readonly TextBox _fileName = new TextBox { Dock = DockStyle.Top };
        private readonly PropertyGrid _properties = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false };

        public ReportExportControl()
        {
            _exporters.Format += (sender, e) => { IReportExporter exporter = e.ListItem as IReportExporter; if (exporter != null) e.Value = exporter.Name; };
            _senders.Format += (sender, e) => { if (e.ListItem != null) e.Value = e.ListItem.GetType().Name; };
            _exporters.SelectedIndexChanged += (sender, e) => ShowProperties((_exporters.SelectedItem as IReportExporter) == null ? null : ((IReportExporter)_exporters.SelectedItem).Properties);
            _senders.SelectedIndexChanged += (sender, e) => ShowProperties((_senders.SelectedItem as IFileSender) == null ? null : ((IFileSender)_senders.SelectedItem).Properties);
            Controls.Add(_properties);
            Controls.Add(_senders);
            Controls.Add(_exporters);
            Controls.Add(_fileName);
        }

        /// <summary>
        /// The name of the output file.
        /// </summary>
        public string FileName
        {
            get { return _fileName.Text; }
            set { _fileName.Text = value ?? string.Empty; }
        }

        /// <summary>
        /// Offers the factory's exporters and the senders available here, the first exporter
        /// chosen, for output named after the report.
        /// </summary>
        public void SetData(IReportFactory factory, string name)
        {
            Show(new ArrayList(factory.CreateReportExporters().ToList()), new ArrayList(new FileSenderFactory().CreateFileSenders().ToList()), null);
            FileName = name;
        }

        /// <summary>
        /// The export settings as chosen (the chosen exporter is the default one).
        /// </summary>
        public ReportExportSerializer UserSettings
        {
            get
            {
                ReportExportSerializer settings = new ReportExportSerializer();
                settings.Exporters = new ArrayList(_exporters.Items);
                settings.Senders = new ArrayList(_senders.Items);
                IReportExporter selected = _exporters.SelectedItem as IReportExporter;
                settings.DefaultExporter = selected == null ? null : selected.Name;
                settings.FileName = FileName;
                return settings;
            }
            set
            {
                if (value == null)
                {
                    return;
                }
                Show(value.Exporters, value.Senders, value.DefaultExporter);
                FileName = value.FileName;
            }
        }

        private void Show(ICollection exporters, ICollection senders, string defaultExporter)
        {
            _exporters.Items.Clear();
            _senders.Items.Clear();
            foreach (object exporter in exporters)
            {
                _exporters.Items.Add(exporter);
            }
            foreach (object sender in senders)
            {
                _senders.Items.Add(sender);
            }
            object chosen = _exporters.Items.OfType<IReportExporter>().FirstOrDefault(exporter => exporter.Name == defaultExporter);
            _exporters.SelectedItem = chosen ?? (_exporters.Items.Count > 0 ? _exporters.Items[0] : null);
        }

        private void ShowProperties(object properties)
        {
            _properties.SelectedObject = properties;
        }
    }
}
