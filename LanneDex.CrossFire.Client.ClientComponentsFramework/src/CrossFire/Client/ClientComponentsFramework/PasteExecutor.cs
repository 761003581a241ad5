using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TORLEVO.Enterprise.Common.Services;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework
{
    /// <summary>
    /// Provides "Paste From" executor used within 'File' verb menu.
    /// </summary>
    public class PasteExecutor : MultiselectionProgressExecutor, IPromptExecutor, IContextExecutor
    {
        #region member decalration
        /// <summary>
        /// The associated menu id.
        /// </summary>
        public static readonly string MenuID = typeof(PasteExecutor).FullName; 

        //reference to owner dataComponent
        private IClientComponent _component = null;
        /// <summary>
        /// Counts the Execute calls that completed without failure.
        /// </summary>
        private int _exportCount = 0;

        // progress dialog
        private MultipleErrorDialog _progressDialog = null;
        private Control _customButtonControl = null;
        /// <summary>
        /// Set only when ProcessFiles reports failure; the view-log button looks up the import
        /// result by this GUID.
        /// </summary>
        private Guid _importResultGuid = Guid.Empty;
        /// <summary>
        /// Non-null once any paste fails; also the signal that keeps the view-log button enabled.
        /// </summary>
        private ServerResult _result = null;
        private static TraceSwitch _trace = new TraceSwitch("Paste executor", "Paste Trace switch");
        
        /// <summary>
        /// Holds the file rewritten before pasting and the abort flag between ShowParametersDialog
        /// and Execute.
        /// </summary>
        private CopyPasteCommon _commonMethod = new CopyPasteCommon();

        private string _fileName = string.Empty;
        private DateTime _startedAt = DateTime.UtcNow;


        // Selected object Context
        ISelectedObjectContext _context = null;
        #endregion

        public PasteExecutor()
            : base()
        {
            this._context = ContextManager.GetActiveContext<ISelectedObjectContext>();
        }

        #region overrides
		/// <summary>
        /// Implements <see cref="IPromptExecutor" />.
        /// </summary>
        public bool  ShowElipsis
        {
            get { return true;}
        }

        /// <summary>
        /// Implements: <see cref="IExecutor" />.
        /// </summary>
        public override string DisplayName
        {
	         get{  return Resources.CopyAndPastePasteFrom;}
        }

        /// <summary>
        /// Implements: <see cref="IExecutor" />.
        /// </summary>
        public override IClientComponent ClientComponent{
            
            get { return _component; }

            set { _component = value; }
        }

        /// <summary>
        /// Implements: <see cref="IExecutor" />.
        /// </summary>
        public override Icon DisplayIcon {
            get { return null; }
        }

        /// <summary>
        /// Implements: <see cref="IPromptExecutor" />.
        /// </summary>
        public override bool ShowOnContextMenu{
            get{
                return false;
            }
        }

        /// <summary>
        /// Implements: <see cref="IExecutor" />.
        /// </summary>
        public override bool Separator{
            get{ return false; }
        }

        /// <summary>
        /// Check if action can be executed.
        /// </summary>
        /// <returns></returns>
        protected override bool CanExecute()
        {
            bool allow = false;
            try
            {
                if (base.CanExecute())
                {
                    // Validate partition locality.
                    AppServerValidationHelper.ValidatePartitionLocality(ConfigurableClassLocalityType.Parent, ClientComponentsManager.TheCurrentOperator.ActivePartition, new ExportResult());
                    allow = true;
                }

            }
            catch (LanneDex.CrossFire.Common.DataServiceLayer.DataServiceException dsex)
            {
                string message = string.Format("Paste Error", dsex.Message);
                MessageBox.Show(message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return allow;
        }

        /// <summary>
        /// Define custom action for progress dialog.
        /// </summary>
        protected override bool DefineCustomAction(MultipleErrorDialog progressDialog)
        {
            // save the object
            _progressDialog = progressDialog;

            // Enable formulate custom button action
            _progressDialog.CustomActionButtonText = Resources.ExportViewFile;
            _progressDialog.CustomAction += new EventHandler(progressDialog_CustomAction);
            _progressDialog.FormClosing += new FormClosingEventHandler(_progressDialog_FormClosing);
            _progressDialog.EnableCancelButton = false;


            // enable visibility change for custom action button
            foreach (Control c in _progressDialog.Controls)
            {
                if (c.Text == Resources.ExportViewFile)
                {
                    _customButtonControl = c;
                    _customButtonControl.EnabledChanged += new EventHandler(_customButtonControl_EnabledChanged);
                    break;
                }
            }

            return true;
        }

        /// <summary>
        /// Handles the EnabledChanged event for the Export button on the progress dialog.  If the button
        /// becomes enabled while there are no paste errors, then the button is suppressed.  This can
        /// occur when an error has occurred but then cleared by a retry being successful.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void _customButtonControl_EnabledChanged(object sender, EventArgs e)
        {
            var control = sender as Control;
            if (control != null)
            {
                if (control.Enabled)
                {
                    // With no failure recorded there is no import log to show, so the button is
                    // kept disabled.
                    if (_result == null)
                    {
                        control.Enabled = false;
                    }
                }
            }
        }
        /// <summary>
        /// Mirrors DefineCustomAction: every handler added there is removed here before the dialog
        /// reference is dropped.
        /// </summary>
        private void _progressDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // un-init the object 
            _progressDialog.CustomAction -= new EventHandler(progressDialog_CustomAction);
            _progressDialog.FormClosing -= new FormClosingEventHandler(_progressDialog_FormClosing);

            if (_customButtonControl != null)
            {
                _customButtonControl.EnabledChanged -= new EventHandler(_customButtonControl_EnabledChanged);
            }
            _customButtonControl = null;

            _progressDialog = null;
        }

        /// <summary>
        /// Process Custom Action.
        /// </summary>
        /// <param name="sender">The action sender.</param>
        /// <param name="e">The parameters.</param>
        private void progressDialog_CustomAction(object sender, EventArgs e)
        {
            // need to find the list of log messages and show it in a new window
            IImportResult _expResult = ClientServerConnection.Instance.FindObject(typeof(ImportResult),
                "GUID = ?", new object[] { _importResultGuid }) as IImportResult;

            if (_expResult != null)
            {
                IClientComponent expResultComponent = ClientComponentsManager.GetComponent(_expResult.GetType());
                if (expResultComponent != null)
                {
                    // The result must be in the component's data objects before the verb runs,
                    // since the popup view acts on them.
                    expResultComponent.DataObjects.Add(_expResult);

                    // launch property view
                    expResultComponent.ExecuteVerb(PopupViewExecutor.MenuID, null);
                }
            }
        }

        /// <summary>
        /// Allows to show some configuration dialog to the user before actual execution occurs.If the dialog 
        /// is not found the return value is always <c>true</c>.
        /// <para>
        /// In the case of Import when we select an object there are no options presented to the user. So a file
        /// dialog is displayed for the user to select the file for import.
        /// </para>
        /// </summary>
        /// <remarks>This method actually implements <see cref="IPromptExecutor.ShowParametersDialog()" />
        /// interface.</remarks>
        protected override bool ShowParametersDialog(Form parentForm)
        {
            bool proceed = false;
            // The first selected key is passed to the XML preparation step; with no selection this
            // index throws.
            ObjectKey key = (ObjectKey)ClientComponent.DataObjectKeys[0];

            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = Resources.PasteFromFileFilter;
            dlg.Title = Resources.PasteFromFileTitle;
            proceed = dlg.ShowDialog(parentForm) == DialogResult.OK;

            if (proceed)
            {
                _fileName = dlg.FileName;
                try
                {
                    _commonMethod.CalledFrom = CalledFrom.Paste;
                    _commonMethod.OriginalFileName = _fileName;
                    // The file name is passed by ref and may be replaced with a rewritten copy;
                    // OriginalFileName keeps the user's choice.
                    bool _processFile = _commonMethod.MassageXmlBeforePaste(ref _fileName, _trace, key);
                    if (!_processFile)
                    {
                        string _traceMessage = string.Empty;
                        string _message = string.Empty;

                        // A false return is either a user abort or a processing error; Aborted
                        // tells them apart for the message.
                        if (_commonMethod.Aborted)
                        {
                            _traceMessage = "PasteFrom: Canceled by user.";
                            _message = Resources.CopyAndPasteAborted;
                        }
                        else
                        {
                            _traceMessage = "PasteFrom: Error during opening and processing XML file.";
                            _message = Resources.CopyAndPasteErrorProcessingXMLFile;
                        }

                        if (_trace.TraceVerbose)
                            Trace.WriteLine(_traceMessage);

                        MessageBox.Show(_message, Resources.CopyAndPasteErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        proceed = false;
                    }

                }
                catch (Exception exXML)
                {
                    string message = "Error during opening and processing XML file: " + exXML.Message;
                    if (_trace.TraceVerbose)
                        Trace.WriteLine("PasteFrom: Error during opening and processing XML file - " + exXML.Message);

                    MessageBox.Show(message, Resources.ExportAborted, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    proceed = false;

                }
            }
            else
            {
                // Closing the file dialog without choosing still shows an aborted notice.
                MessageBox.Show(Resources.CopyAndPasteAborted, Resources.CopyAndPasteAborted, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            return proceed;
        }

        /// <summary>
        /// <see cref="Executor.Execute" />
        /// </summary>
        /// <param name="objectIndex">Object index.</param>
        /// <param name="objectKey">Object key.</param>
        protected override ServerResult Execute(int objectIndex, ObjectKey objectKey)
        {
            ServerResult result = null;
            try
            {
                _commonMethod.CalledFrom = CalledFrom.Paste;
                Guid importResultGuid=new Guid();
                
                // The whole file is pasted once, on the call for the first selected object; the
                // calls for the other selected objects count as done without pasting it again.
                bool status = objectIndex > 1 || _commonMethod.ProcessFiles(_fileName, _trace, out importResultGuid);
                if (status == false)
                {
                    Exception ex = new Exception("Error during pasting of object");
                    _result = new ServerResult(ex);
                    result = _result;
                    _importResultGuid = importResultGuid;
                }
                else
                {
                    _exportCount++;
                }
            }
            catch (Exception e)
            {
                if (_trace.TraceVerbose)
                    Trace.WriteLine("PasteObjects: error - " + e.Message);

                // An exception leaves _importResultGuid unchanged, so the view-log button may then
                // find no log.
                _result = new ServerResult(e);
                result = _result;
            }
            // The field keeps the first failure for the view-log button; each call returns its own
            // result.
            return result;
        }

        /// <summary>
        /// This method is called in the same thread the progress dialog is running. Last chance to do something before
        /// the progress dialog is updated and closed.
        /// </summary>
        /// <param name="status"><see cref="Executor.CompletionStatus" />
        /// describes a status of execution process.</param>
        /// <returns></returns>
        protected override void ExecutionCompleted(CompletionStatus status)
        {
            Cursor.Current = Cursors.Default;
            // The try is empty; only the finally does work, so recording and the button step
            // always run.
            try
            {
            }
            finally
            {
                try
                {
                    // record the import operation
                    IExportResult expResult = ClientServerConnection.Instance.CreateObject(typeof(IExportResult)) as IExportResult;
                    if (expResult != null)
                    {
                        expResult.CreatedAtTime = _startedAt;
                        expResult.EndAtTime = DateTime.UtcNow;
                        expResult.ExportFileName = _fileName;
                        expResult.ExportID = 0;
                        expResult.Name = Resources.ExportObjects;
                        expResult.NoOfRecordsExported = _exportCount;
                        expResult.CreatedByID = ClientComponentsManager.TheCurrentOperator.DataServiceObject.ObjectID;

                        switch (status)
                        {
                            case CompletionStatus.StatusCompleted:
                            case CompletionStatus.StatusCompletedWithErrors:
                            default:
                                // Success only when the file was pasted without failure; the
                                // calls for the other selected objects always count.
                                expResult.Status = _exportCount == base.ClientComponent.DataObjectKeys.Count ? ExportResultStatus.Completed : ExportResultStatus.CompletedWithExceptions;
                                break;
                            case CompletionStatus.StatusAborted:
                                expResult.Status = ExportResultStatus.Aborted;
                                break;
                            case CompletionStatus.StatusCanceled:
                                expResult.Status = ExportResultStatus.CompletedWithExceptions; // yes, should be partial since some objects might be copied during cancel request
                                break;
                        }

                        // Paste runs are stored as export result records with the same name and
                        // fields as a copy run.
                        ClientServerConnection.Instance.PersistObject(expResult);
                    }
                }
                finally
                {
                    if (ProgressDialog != null)
                    {
                        // enable this after paste is done
                        ProgressDialog.EnableCustomActionButton = true;
                    }
                }
            }
        }

        /// <summary>
        /// <see cref="Executor.ProgressTitle" />.
        /// </summary>
        protected override string ProgressTitle
        {
            get { return String.Format(Resources.PasteProgressTitle, ClientComponent.DisplayName, Path.GetFileName(_fileName)); }
        }

        /// <summary>
        /// <see cref="Executor.ProgressTitle" />.
        /// </summary>
        protected override string ProgressMessage(ObjectKey objectKey, bool afterCompletion)
        {
            string format = afterCompletion ? Resources.ObjectPasted : Resources.ObjectPasting;
            return string.Format(format, GetObjectName(objectKey));
        }

                /// <summary>
        /// <see cref="IPromptExecutor.CustomContext" />.
        /// </summary>
        [CLSCompliant(false)]
        public ISelectedObjectContext CustomContext
        {
            get
            {
                return this._context;
            }
        }
        #endregion
    }
}
