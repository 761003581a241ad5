/*
 * Edits a report form's layout in a designer tab and previews it in a viewer tab. Assigning
 * DataObject binds the object and loads its encoded layout into the designer, or builds default
 * form sections when there is no layout. Saving writes the designer's current layout, the default
 * factory's type name and the current operator's ID back into the bound object. Selecting the
 * viewer tab runs a copy of the designer's layout with no data source and shows the result. The
 * constructor must call InitializeComponent first, because _designer and _viewer point to the
 * child controls it creates.
 */
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ReportServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Workflow;
using System;
using System.Windows.Forms;

namespace LanneDex.CrossFire.Client.ClientComponents.Reports
{
    public class ReportFormControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        /// <summary>
        /// Holds the bound object only if it is an IReportForm, and is null otherwise;
        /// OnSetDataObject then falls back to the default layout.
        /// </summary>
        private IReportForm _reportFormDataObject;
        /// <summary>
        /// Created once per control; every factory lookup goes through this engine's default
        /// factory.
        /// </summary>
        private IReportFactoryEngine _reportFactoryEngine = new ReportFactoryEngine();
        private IReportDesigner _designer;
        private IReportViewer _viewer;

        public ReportFormControl()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // Valid only after InitializeComponent, since controlDesigner and controlViewer are
            // null until it runs.
            _designer = this.controlDesigner;
            _viewer = this.controlViewer;
            float fFooterHeight = 0.2f;
            //This is a fix because the datareport design was deleting the dropdown lists in the footer section.
            //(Its a bug that is not yet fixed in the data report)
            _designer.ChangeSectionHeight(SectionArea.PageFooter, null, fFooterHeight);
            // The detail section gets a height of 2, ten times the footer height set just above.
            _designer.ChangeSectionHeight(SectionArea.Detail, null, 2f);
        
            // Removes some options from the designner for engineering reasons
            _designer.EnableFeature(DesignerFeatureEnumeration.DeleteSection, false);
            // Together with the call above, users cannot add, delete or rename sections or rename
            // subreports, so the section structure stays as it was loaded.
            _designer.EnableFeature(DesignerFeatureEnumeration.InsertSection, false);
            _designer.EnableFeature(DesignerFeatureEnumeration.RenameSection, false);
            _designer.EnableFeature(DesignerFeatureEnumeration.RenameSubreport, false);
        }

        #region Properties

#pragma warning disable 0108

        public string HelpNameSpace
        {
            // Resolves the relative path of the main help file through Utility, on every read.
            get { return Utility.GetHelpNameSpace("help\\MainHelp.chm"); }
        }

        public string HelpKeyWord
        {
            get { return "DataViews.chm::/Report_Form.htm"; }
        }

        /// <summary>
        /// Sets the data with which the control displays.
        /// </summary>
        public IDataServiceObject DataObject
        {
            // Returns the cast field, so after a non-IReportForm is assigned this getter yields
            // null even though the binding source holds the value.
            get { return _reportFormDataObject; }
            set
            {
                // The binding source receives the raw value before the cast, so it binds whatever
                // was assigned.
                this.ReportBindingSource.DataSource = value;
                _reportFormDataObject = value as IReportForm;
                // Must come after the field assignment, because OnSetDataObject reads
                // _reportFormDataObject to choose the layout.
                this.OnSetDataObject();
            }
        }

        /// <summary>
        /// Returns this control's ErrorProvider
        /// </summary>
        public ErrorProvider ComponentErrorProvider
        {
            get { return ReportErrorProvider; }
        }

        /// <summary>
        /// Returns this control's BindingSource
        /// </summary>
        public BindingSource ComponentBindingSource
        {
            get { return ReportBindingSource; }
        }

        /// <summary>
        /// Returns this control's HelProvider
        /// </summary>
        public HelpProvider ComponentHelpProvider
        {
            get { return ReportHelpProvider; }
        }

        /// <summary>
        /// Returns this control's ToolTip
        /// </summary>
        public ToolTip ComponentToolTip
        {
            get { return ReportToolTip; }
        }

        /// <summary>
        /// Sets and returns the class behavior specification.
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                // A new instance is built on each read, so changes a caller makes to it are not
                // kept by the control.
                ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
                behavior.Sizable = true;
                behavior.ShowSaveAndNew = false;
                behavior.ShowCreateCopy = true;
                behavior.IgnoreMakeReadOnly = true;

                return behavior;
            }
        }
#pragma warning restore 0108

        #endregion
        #region Event Handlers

        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        /// <summary>
        /// Copies the designer's state into the bound object before it is stored, and relies on
        /// DataObject having been set to an IReportForm.
        /// </summary>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            // save the layout
            IReportGenerator report = _designer.GetReport();
            // Stores the default factory's name, because GetSelectedFactory has no other source
            // for the factory.
            _reportFormDataObject.ReportFactoryType = GetSelectedFactory().FactoryTypeName;
            _reportFormDataObject.XmlEncodedLayout = report.GetXmlEncodedLayout();
            IOperator theOperator = ClientComponentsManager.TheCurrentOperator.DataServiceObject;
            // Records the signed-in operator as the last modifier each time a save starts.
            _reportFormDataObject.LastModifiedByID = theOperator.ObjectID;
        }

        public void Canceled(object sender, EventArgs args)
        {
        }
        #endregion

        protected override void OnLoad(EventArgs e)
        {
        }

        protected override void OnInvalidated(InvalidateEventArgs e)
        {
        }

        private IReportFactory GetSelectedFactory()
        {
            // There is no user choice of factory; every caller gets the engine's default.
            return _reportFactoryEngine.GetDefaultReportFactory();
        }

        private void OnSetDataObject()
        {
            IReportGenerator report = GetSelectedFactory().CreateReportGenerator();
            // A null object, a null layout and an empty layout all take the default branch; for
            // example, a layout of "" builds fresh Form sections.
            if (_reportFormDataObject != null && _reportFormDataObject.XmlEncodedLayout != null && _reportFormDataObject.XmlEncodedLayout.Length>0)
            {
                report.SetXmlEncodedLayout(_reportFormDataObject.XmlEncodedLayout);
            }
            else
            {
                // absolutely necessary, data report does not cope with null sections.
                report.AddReportSection(Properties.Resources.Form);
                // Report and page sections are both built from the same Form resource, and the
                // page footer is then minimized.
                report.AddPageSection(Properties.Resources.Form);
                report.MinimizeSection(SectionArea.PageFooter, null);
            }

            // The designer's report is replaced in both branches, so any earlier unsaved design is
            // dropped.
            _designer.SetReport(report);
        }

        private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only switching to the viewer tab triggers a run; returning to the designer does
            // nothing.
            if (tabMain.SelectedTab.Equals(this.pageViewer))
            {
                try
                {
                    // Repaints pending areas before the possibly long run blocks the UI thread.
                    this.Update();
                    Application.UseWaitCursor = true;
                    Cursor.Current = Cursors.WaitCursor;

                    IReportGenerator originalReport = _designer.GetReport();
                    IReportGenerator runReport = GetSelectedFactory().CreateReportGenerator();
                    // Copying through the encoded layout means that running the report leaves the
                    // designer's own report untouched.
                    runReport.SetXmlEncodedLayout(originalReport.GetXmlEncodedLayout());
                    // The preview runs without data, and with parameters built from a null
                    // argument.
                    runReport.SetDataSource(null);
                    runReport.Run(ReportForm.GetDynamicParameters(null));

                    _viewer.ViewResult(runReport);
                }
                finally
                {
                    // Runs even if the report run throws, so the application-wide wait cursor is
                    // always cleared.
                    this.Update();
                    Application.UseWaitCursor = false;
                }
            }

        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the tooltip, error provider and binding source, which were created inside
            // this container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The bound data object is disposed with the control, so callers must not use it after
            // this control is disposed.
            if (disposing && (_reportFormDataObject != null))
            {
                _reportFormDataObject.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportFormControl));
            this.ReportHelpProvider = new System.Windows.Forms.HelpProvider();
            this.ReportToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.ReportErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.tabMain = new System.Windows.Forms.TabControl();
            this.pageDesigner = new System.Windows.Forms.TabPage();
            this.controlDesigner = new LanneDex.CrossFire.Client.ClientComponents.Reports.ActiveReportsDesignerControl();
            this.pageViewer = new System.Windows.Forms.TabPage();
            this.controlViewer = new LanneDex.CrossFire.Client.ClientComponents.Reports.ActiveReportsViewerControl();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.ReportBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ReportErrorProvider)).BeginInit();
            this.tabMain.SuspendLayout();
            this.pageDesigner.SuspendLayout();
            this.pageViewer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReportBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ReportErrorProvider
            // 
            this.ReportErrorProvider.ContainerControl = this;
            // 
            // tabMain
            // 
            resources.ApplyResources(this.tabMain, "tabMain");
            this.tabMain.Controls.Add(this.pageDesigner);
            this.tabMain.Controls.Add(this.pageViewer);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.SelectedIndexChanged += new System.EventHandler(this.tabMain_SelectedIndexChanged);
            // 
            // pageDesigner
            // 
            this.pageDesigner.Controls.Add(this.controlDesigner);
            resources.ApplyResources(this.pageDesigner, "pageDesigner");
            this.pageDesigner.Name = "pageDesigner";
            // 
            // controlDesigner
            // 
            resources.ApplyResources(this.controlDesigner, "controlDesigner");
            this.controlDesigner.loadingLayout = false;
            this.controlDesigner.Name = "controlDesigner";
            // 
            // pageViewer
            // 
            this.pageViewer.Controls.Add(this.controlViewer);
            resources.ApplyResources(this.pageViewer, "pageViewer");
            this.pageViewer.Name = "pageViewer";
            // 
            // controlViewer
            // 
            resources.ApplyResources(this.controlViewer, "controlViewer");
            this.controlViewer.Name = "controlViewer";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // ReportBindingSource
            // 
            this.ReportBindingSource.DataSource = typeof(LanneDex.CrossFire.Common.Objects.ReportForm);
            // 
            // ReportFormControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabMain);
            this.Name = "ReportFormControl";
            ((System.ComponentModel.ISupportInitialize)(this.ReportErrorProvider)).EndInit();
            this.tabMain.ResumeLayout(false);
            this.pageDesigner.ResumeLayout(false);
            this.pageViewer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ReportBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.HelpProvider ReportHelpProvider;
        private System.Windows.Forms.ToolTip ReportToolTip;
        private System.Windows.Forms.ErrorProvider ReportErrorProvider;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.BindingSource ReportBindingSource;
        private System.Windows.Forms.TabPage pageDesigner;
        private System.Windows.Forms.TabPage pageViewer;
        private LanneDex.CrossFire.Client.ClientComponents.Reports.ActiveReportsDesignerControl controlDesigner;
        private LanneDex.CrossFire.Client.ClientComponents.Reports.ActiveReportsViewerControl controlViewer;

        #endregion
    }
}
