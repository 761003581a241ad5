/*
 * Registers the client component for ReportResult objects, with viewing as the default verb.
 * RegisterExecutors replaces several generic commands with report-specific ones: export results,
 * view query, stop a running report and change partition. BuildMenu then greys out commands
 * according to the status and stored query of a single selected result. Each read of the edit or
 * view UI property builds a new control.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Misc;

namespace LanneDex.CrossFire.Client.ClientComponents.Reports
{
    [ClientComponent(typeof(LanneDex.CrossFire.Common.Objects.ReportResult), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor", IconResourceName = "reportResult", ImageResourceName = "ReportforMapsDefault", CategoryLevel="DataViews")]
    public class ReportResultComponent : LanneDex.CrossFire.Client.ClientComponentsFramework.PlatformClientComponent
    {
        /// <summary>
        /// These IDs are both the registry keys in RegisterExecutors and the menu IDs in BuildMenu,
        /// so the two must stay the same.
        /// </summary>
        private const string EXECUTOR_EXPORT_REPORT_RESULT = "LanneDex.CrossFire.Client.ClientComponents.Reports.ExportReportResultsExecutor";
        private const string EXECUTOR_VIEW_QUERY = "LanneDex.CrossFire.Client.ClientComponents.Reports.ViewQueryExecutor";
        private const string EXECUTOR_STOP_RUNNING_REPORT = "LanneDex.CrossFire.Client.ClientComponents.Reports.StopRunningReportExecutor";


        protected override void BuildMenu(ToolStrip menu)
        {
            base.BuildMenu(menu);
            // With no selection or several selections, the menu keeps whatever state the base
            // class set.
            if (this.DataObjectKeys.Count == 1)
            {
                // If the key does not resolve to an IReportResult, the cast gives null and no
                // items are changed.
                IReportResult dsObject = ClientServerConnection.Instance.FindObject(this.DataObjectKeys[0] as ObjectKey) as IReportResult;
                if (dsObject != null)
                {
                    // A completed or completing result cannot be stopped, so only stop is
                    // disabled here. Any other status disables export instead of stop.
                    if (dsObject.Status == ReportResultStatus.Completed || dsObject.Status == ReportResultStatus.Completing)
                    {
                        base.EnableMenuItem(menu, EXECUTOR_STOP_RUNNING_REPORT, false);
                    }
                    else
                    {
                        base.EnableMenuItem(menu, EXECUTOR_EXPORT_REPORT_RESULT, false);
                    }

                    // A null query or one shorter than 7 characters disables View Query; a length
                    // of 6 is disabled and 7 is enabled.
                    if (dsObject.XmlEncodedQuery == null || dsObject.XmlEncodedQuery.Length<7)
                    {
                        base.EnableMenuItem(menu, EXECUTOR_VIEW_QUERY, false);
                    }
                }
            }
        }

        public override bool LoadComponent()
        {
            base.LoadComponent();
            // Reports success no matter what the base load did.
            return true;
        }

        public override void RegisterExecutors()
        {
            base.RegisterExecutors();
            // Creating and templating results is not offered, and neither is generic selection
            // export or grouping.
            this.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor");
            this.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.NewFromTemplateExecutor");
        
            this.Executors.Remove(ExportSelectionExecutor.MenuID);
            this.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.AddToGroupExecutor");

            this.Executors.Add(EXECUTOR_EXPORT_REPORT_RESULT, new ExportReportResultsExecutor());
            this.Executors.Add(EXECUTOR_VIEW_QUERY, new ViewQueryExecutor());
            this.Executors.Add(EXECUTOR_STOP_RUNNING_REPORT, new StopRunningReportExecutor());

            // Change partition is the only added executor that uses a framework ID rather than one
            // of the constants above.
            this.Executors.Add("LanneDex.CrossFire.Client.ClientComponentsFramework.ChangePartitionExecutor", new ChangePartitionExecutor());
        
        }

        [ClientComponentEditUI]
        public System.Windows.Forms.Control ClientComponentEditUI
        {
            // A new control is returned on every read; none is cached or reused.
            get { return new ReportResultControl(); }
        }

        [ClientComponentViewUI]
        public System.Windows.Forms.Control ClientComponentViewUI
        {
            get { return new ReportResultViewerControl(); }
        }
    }
}
