using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.ReportServiceLayer;

namespace LanneDex.CrossFire.Client.ClientComponents.Reports
{
    /// <summary>
    /// Exports a report's document: the output settings (format, senders, file name) are chosen
    /// as for a report result; Export writes the document in the chosen format and hands the file
    /// to each activated sender (file, e-mail, printer).
    /// </summary>
    public class ReportExportForm : Form
    {
        private readonly ReportExportControl _exportControl = new ReportExportControl { Dock = DockStyle.Fill };
        private readonly IReportDocument _document;

        public ReportExportForm(IReportDescriptor descriptor, string name, IReportDocument document)
        {
            _document = document;
            Text = name;
            Width = 520;
            Height = 420;
            StartPosition = FormStartPosition.CenterParent;
            _exportControl.SetData(new ReportFactoryEngine().GetReportFactory(descriptor.ReportFactoryType), name);

            Button export = new Button { Text = "Export", Dock = DockStyle.Bottom };
            export.Click += (sender, e) => Export();
            Controls.Add(_exportControl);
            Controls.Add(export);
        }

        /// <summary>
        /// Edits the export settings of a report run by an action (065's run-report editor): the
        /// factory's exporters and the senders, the settings given chosen; OK hands them on as
        /// Settings.
        /// </summary>
        public ReportExportForm(IReportFactory factory, string name, ReportExportSerializer settings)
        {
            Text = name;
            Width = 520;
            Height = 420;
            StartPosition = FormStartPosition.CenterParent;
            _exportControl.SetData(factory, name);
            _exportControl.UserSettings = settings;

            Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "Cancel", Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.Add(_exportControl);
            Controls.Add(ok);
            Controls.Add(cancel);
        }

        /// <summary>
        /// The export settings as chosen in the dialog.
        /// </summary>
        public ReportExportSerializer Settings
        {
            get { return _exportControl.UserSettings; }
        }

        /// <summary>
        /// Writes the document with the chosen exporter into a file named as given (in the
        /// temporary folder) and sends it through the activated senders.
        /// </summary>
        private void Export()
        {
            ReportExportSerializer settings = _exportControl.UserSettings;
            IReportExporter exporter = settings.Exporters.OfType<IReportExporter>().FirstOrDefault(item => item.Name == settings.DefaultExporter);
            if (exporter == null)
            {
                return;
            }
            string fileName = string.IsNullOrEmpty(settings.FileName) ? Text : settings.FileName;
            foreach (char invalid in Path.GetInvalidFileNameChars())
            {
                fileName = fileName.Replace(invalid, '_');
            }
            string file = Path.ChangeExtension(Path.Combine(Path.GetTempPath(), fileName), exporter.FileExtension);
            try
            {
                if (exporter.ExportResult(_document, file, true))
                {
                    foreach (IFileSender fileSender in settings.Senders.OfType<IFileSender>().Where(item => item.IsActivated))
                    {
                        fileSender.SendFile(file);
                    }
                }
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is InvalidOperationException)
            {
                MessageBox.Show(this, e.Message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
