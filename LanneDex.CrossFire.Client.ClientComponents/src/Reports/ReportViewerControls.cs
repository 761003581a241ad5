using System;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ReportServiceLayer;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponents.Reports
{
    /// <summary>
    /// The view of a report: its name, description, category, the query it runs and the type it
    /// reports on.
    /// </summary>
    public class ReportViewerControl : ReadOnlyViewControl
    {
        protected override string[] PropertyNames
        {
            get { return new[] { "Name", "Description", "ReportCategory", "QueryName", "PrimaryObjectType" }; }
        }
    }

    /// <summary>
    /// The view of a report result: its report, status and pages above the document it holds,
    /// shown in the viewer of the factory that made it.
    /// </summary>
    public class ReportResultViewerControl : ReadOnlyViewControl
    {
        private readonly IReportFactoryEngine _reportFactoryEngine = new ReportFactoryEngine();
        private IReportViewer _viewer;

        protected override string[] PropertyNames
        {
            get { return new[] { "Name", "ReportName", "Status", "CreatedAtTime", "TotalPageCount" }; }
        }

        protected override void ShowContent(IDataServiceObject dataObject)
        {
            IReportResult result = dataObject as IReportResult;
            if (result == null)
            {
                if (_viewer != null)
                {
                    _viewer.ClearViewer();
                }
                return;
            }
            if (_viewer == null)
            {
                IReportFactory factory = (string.IsNullOrEmpty(result.ReportFactoryType) ? null : _reportFactoryEngine.GetReportFactory(result.ReportFactoryType))
                    ?? _reportFactoryEngine.GetDefaultReportFactory();
                _viewer = factory.CreateReportViewer();
                Content = (Control)_viewer;
            }
            _viewer.ViewedDocument = result.ReportDocument as IReportDocument;
        }
    }

    /// <summary>
    /// The view of a report form: the form's layout run with its default parameters and no data.
    /// </summary>
    public class ReportFormViewControl : ReadOnlyViewControl
    {
        private readonly IReportFactoryEngine _reportFactoryEngine = new ReportFactoryEngine();
        private IReportViewer _viewer;

        protected override string[] PropertyNames
        {
            get { return new[] { "Name", "Description" }; }
        }

        protected override void ShowContent(IDataServiceObject dataObject)
        {
            IReportForm form = dataObject as IReportForm;
            IReportFactory factory = (form == null || string.IsNullOrEmpty(form.ReportFactoryType) ? null : _reportFactoryEngine.GetReportFactory(form.ReportFactoryType))
                ?? _reportFactoryEngine.GetDefaultReportFactory();
            if (_viewer == null)
            {
                _viewer = factory.CreateReportViewer();
                Content = (Control)_viewer;
            }
            if (form == null || string.IsNullOrEmpty(form.XmlEncodedLayout))
            {
                _viewer.ClearViewer();
                return;
            }
            IReportGenerator report = factory.CreateReportGenerator();
            report.SetXmlEncodedLayout(form.XmlEncodedLayout);
            report.SetDataSource(null);
            report.Run(ReportForm.GetDynamicParameters(null));
            _viewer.ViewResult(report);
        }
    }
}
