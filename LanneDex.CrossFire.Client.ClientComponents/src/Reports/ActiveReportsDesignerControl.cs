using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.ReportServiceLayer;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponents.Reports
{
    /// <summary>
    /// The report designer that the ActiveReports factory creates: edits the layout of the report
    /// it is given as its XML text. An edit (outside loading) is reported by ReportsDesignerChanged
    /// and goes into the report when the report is read back.
    /// </summary>
    public class ActiveReportsDesignerControl : UserControl, IReportDesigner
    {
        private readonly TextBox _layout = new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, AcceptsTab = true };
        private readonly HashSet<DesignerFeatureEnumeration> _disabled = new HashSet<DesignerFeatureEnumeration>();
        private IReportGenerator _report;
        private bool _edited;

        /// <summary>
        /// Set while the host loads a layout, so that the change is not taken for an edit.
        /// </summary>
        public bool loadingLayout;

        public event EventHandler<EventArgs> ReportsDesignerChanged;

        public ActiveReportsDesignerControl()
        {
            _layout.TextChanged += (sender, e) =>
            {
                if (loadingLayout || _report == null)
                {
                    return;
                }
                _edited = true;
                EventHandler<EventArgs> handler = ReportsDesignerChanged;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            };
            Controls.Add(_layout);
        }

        public void SetReport(IReportGenerator mainReport)
        {
            _report = mainReport;
            ShowLayout();
        }

        /// <summary>
        /// The report, with the layout as edited.
        /// </summary>
        public IReportGenerator GetReport()
        {
            if (_report != null && _edited)
            {
                _report.SetXmlEncodedLayout(_layout.Text);
                _edited = false;
            }
            return _report;
        }

        public void UpdateDataSchema(DataDescriptor descriptor)
        {
            if (_report != null)
            {
                GetReport().DataDescriptor = descriptor;
                ShowLayout();
            }
        }

        public void ChangeSectionHeight(SectionArea sectionArea, string sectionName, float newheight)
        {
            if (_report != null)
            {
                GetReport().SetSectionHeight(sectionArea, sectionName, newheight);
                ShowLayout();
            }
        }

        /// <summary>
        /// Turns a designer feature on or off; with the properties tab off the layout is read-only.
        /// </summary>
        public void EnableFeature(DesignerFeatureEnumeration feature, bool bEnable)
        {
            if (bEnable)
            {
                _disabled.Remove(feature);
            }
            else
            {
                _disabled.Add(feature);
            }
            _layout.ReadOnly = _disabled.Contains(DesignerFeatureEnumeration.FeaturePropertiesTab);
        }

        /// <summary>
        /// Drops the report and its layout.
        /// </summary>
        public void Clear()
        {
            _report = null;
            _edited = false;
            bool loading = loadingLayout;
            loadingLayout = true;
            _layout.Text = string.Empty;
            loadingLayout = loading;
        }

        private void ShowLayout()
        {
            bool loading = loadingLayout;
            loadingLayout = true;
            _layout.Text = _report == null ? string.Empty : _report.GetXmlEncodedLayout();
            loadingLayout = loading;
            _edited = false;
        }
    }
}
