/*
 * Edits a RunReportCommand: which report to run, whether its results are exported and with what
 * settings, and whether old results are deleted automatically. The designer binds the check boxes,
 * the number box and the export button to the command's properties. The code here keeps the report
 * ID and a working copy of the export settings in step with the selection, and Saving writes both
 * back to the command. IsInitialized becomes true only after the handle exists, so early text and
 * check events do not open dialogs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponents.Reports;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.ReportServiceLayer;

namespace LanneDex.CrossFire.Client.Actions
{
    public partial class RunReportActionControl : UserControl, ICrossfireUserControl
    {
        private ToolTip _formToolTip = null;
        private HelpProvider _formHelpProvider = null;
        private IDataServiceObject _dataObject = null;
        private ErrorProvider _formErrorProvider = null;
        private RunReportCommand _action;
        /// <summary>
        /// Working copy of the command's export settings. The dialog replaces it on OK, a cancel
        /// reloads it from the command, and Saving writes it back.
        /// </summary>
        private ReportExportSerializer _exportSettings;
        private UserReportSettings _mySettings = new UserReportSettings();

        public RunReportActionControl()
        {
            InitializeComponent();

            selectionReport.ObjectType = typeof(Report);
            selectionReport.EnableGroupButton = false;
            selectionReport.EnableObjectsButton = false;
            selectionReport.SelectedText.TextChanged += new System.EventHandler(this.SelectedText_TextChanged);
        }

        public RunReportActionControl(RunReportCommand action)
            : this()
        {
            if (action == null)
            {
                throw new ArgumentException("action");
            }

            _action = action;

            // Takes the command's settings reference, so the dialog and the file-name default
            // start from what the command already holds.
            _exportSettings = _action.ReportExportObj;

            this.selectionReport.Value = new ObjectKey(typeof(Report), _action.ReportID);
            this.selectionReport.WhereClause = "Template != 1";
            this.selectionReport.EnableGroupButton = false;
            this.selectionReport.EnableObjectsButton = false;

            bindingSource.DataSource = _action;
        }

        #region ICrossfireUserControl Members

        /// <summary>
        /// Pushes the current selection and export settings into the command and always lets the
        /// save go on. Without a command it does nothing.
        /// </summary>
        bool ICrossfireUserControl.Saving()
        {
            if (_action != null)
            {
                _action.ReportID = GetSelectedReportID();
                _action.ReportExportObj = _exportSettings;
            }
            return true;
        }

        [Description("This is the tool tip object for the parent form")]
        [Category("Misc")]
        public ToolTip FormToolTip
        {
            get
            {
                return _formToolTip;
            }
            set
            {
                _formToolTip = value;
            }
        }

        [Description("This is the help provider used to display help")]
        [Category("Misc")]
        public HelpProvider FormHelpProvider
        {
            get
            {
                return _formHelpProvider;
            }
            set
            {
                _formHelpProvider = value;
            }
        }

        [Description("This is the object which is bound to the control and will be used to save")]
        [Category("Misc")]
        public IDataServiceObject DataObject
        {
            get
            {
                return _dataObject;
            }
            set
            {
                _dataObject = value;
            }
        }

        public ErrorProvider FormErrorProvider
        {
            get
            {
                return _formErrorProvider;
            }
            set
            {
                _formErrorProvider = value;
            }
        }

        void ICrossfireUserControl.Initialized()
        {
        }

        void ICrossfireUserControl.Cancel()
        {
        }

        #endregion

        public void Reset()
        {
        }

        public bool IsChanged
        {
            get
            {
                return false;
            }
        }

        private bool IsInitialized { get; set; }

        private int GetSelectedReportID()
        {
            ObjectKey selectedReportKey = null;
            // Empty selector text means no report, which gives 0. Otherwise the first listed
            // item's Tag is preferred and Value is the fallback; for example, set text, an empty
            // list and a Value key of (Report, 7) give 7.
            if (!string.Empty.Equals(selectionReport.SelectedText.Text))
            {
                if (selectionReport.SelectedList.Count > 0)
                {
                    selectedReportKey = (ObjectKey)selectionReport.SelectedList[0].Tag;
                }

                if (selectedReportKey == null)
                {
                    selectedReportKey = (ObjectKey)selectionReport.Value;
                }
            }
            return (selectedReportKey != null ? (int)selectedReportKey.Values[0] : 0);
        }

        private IReport GetSelectedReport()
        {
            IReport report = null;
            if (GetSelectedReportID() != 0)
            {
                // FindObject's result is cast with as, so an object that is not an IReport also
                // yields null.
                report = ClientServerConnection.Instance.FindObject(typeof(Report), GetSelectedReportID()) as IReport;
            }
            return report;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // BeginInvoke posts the flag change to run after messages already queued.
            // CheckedChanged and TextChanged raised while bindings first fill the controls
            // therefore see IsInitialized as false, and they neither open the export dialog nor
            // overwrite the file name.
            this.BeginInvoke((() =>
            {
                IsInitialized = true;
            }));
        }
        
        private void checkBoxExport_CheckedChanged(object sender, EventArgs e)
        {
            // Only a tick made after initialization opens the dialog. On cancel, unchecking
            // re-enters this handler with Checked false, which skips the dialog, and both passes
            // leave the details button disabled.
            if (IsInitialized && checkBoxExport.Checked)
            {
                // make sure the user hasn't canceled the report settings modification
                if (!ModifyExportSettings())
                {
                    checkBoxExport.Checked = false;
                }
            }
            buttonExportDetails.Enabled = checkBoxExport.Checked;
        }

        private void SelectedText_TextChanged(object sender, EventArgs e)
        {
            _action.ReportID = GetSelectedReportID();
            // With no report chosen, export and auto-delete are turned off, since both need a
            // report.
            if (_action.ReportID == 0)
            {
                _action.AllowExport = false;
                _action.AllowAutoDeleteResults = false;
            }
            else if (IsInitialized)
            {
                // A new report sets the export file name to the report's displayed text and clears
                // AllowExport, so export has to be ticked again and its settings confirmed for
                // this report.
                _exportSettings.FileName = selectionReport.SelectedText.Text;
                _action.ReportExportObj = _exportSettings;
                _action.AllowExport = false;
            }
            // The command was changed directly rather than through the bindings, so the bound
            // controls are refreshed from it.
            bindingSource.ResetCurrentItem();
        }

        private void buttonExportDetails_Click(object sender, System.EventArgs e)
        {
            ModifyExportSettings();
        }

        /// <summary>
        /// Modify the export settings. 
        /// </summary>
        private bool ModifyExportSettings()
        {
            // Returns true only when a report and a command exist and the dialog closes with OK.
            // On OK the dialog's settings become both the working copy and the command's settings;
            // otherwise the working copy is reloaded from the command.
            bool result = false;
            IReport selectedReport = GetSelectedReport();
            if (selectedReport != null && _action != null)
            {
                // display the export settings dialog
                ReportExportForm reportExportForm = new ReportExportForm(new ReportFactoryEngine().GetReportFactory(selectedReport.ReportFactoryType), _exportSettings.FileName, _exportSettings);
                if (DialogResult.OK == reportExportForm.ShowDialog())
                {
                    // save the export settings from the user
                    _exportSettings = reportExportForm.Settings;
                    _action.ReportExportObj = _exportSettings;
                    result = true;
                }
                else
                {
                    _exportSettings = _action.ReportExportObj;
                }
            }
            return result;
        }
    }
}
