using System;
using System.IO;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.ReportServiceLayer;

namespace LanneDex.CrossFire.Client.ClientComponents.Reports
{
    /// <summary>
    /// The report viewer that the ActiveReports factory creates: shows a report document, or the
    /// document a report generated or a stream holds, page after page as text.
    /// </summary>
    public class ActiveReportsViewerControl : UserControl, IReportViewer
    {
        private readonly TextBox _pages = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill };
        private IReportDocument _document;

        public ActiveReportsViewerControl()
        {
            Controls.Add(_pages);
        }

        /// <summary>
        /// The document shown; null shows nothing.
        /// </summary>
        public IReportDocument ViewedDocument
        {
            get { return _document; }
            set
            {
                _document = value;
                DataDynamics.ActiveReports.Document.Document native = value == null ? null : value.NativeDocument as DataDynamics.ActiveReports.Document.Document;
                _pages.Lines = native == null ? new string[0] : new System.Collections.Generic.List<string>(native.Lines()).ToArray();
            }
        }

        /// <summary>
        /// Shows the document the report generated.
        /// </summary>
        public void ViewResult(IReportGenerator report)
        {
            ViewedDocument = report == null ? null : report.ReportDocument;
        }

        /// <summary>
        /// Shows the document the stream holds (a saved report result).
        /// </summary>
        public void ViewResult(Stream remoteStream)
        {
            ActiveReportsDocument document = new ActiveReportsDocument(new DataDynamics.ActiveReports.Document.Document());
            document.Load(remoteStream);
            ViewedDocument = document;
        }

        public void ClearViewer()
        {
            ViewedDocument = null;
        }
    }
}
