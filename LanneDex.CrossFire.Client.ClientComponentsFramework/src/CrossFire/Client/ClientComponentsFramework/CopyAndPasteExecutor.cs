/*
 * Copies the selected objects into a timestamped XML file and pastes each one straight back
 * through CopyPasteCommon, inside the multiselection progress framework. ShowParametersDialog
 * builds the file path, opens the export writer and collects search-and-replace input. Execute
 * then runs once per selected key: it exports the object and its linked action items, closes the
 * document, rewrites the XML and imports it, recording any failure in _result. ExecutionCompleted
 * persists an ExportResult holding the success count and a final status. The progress dialog's
 * view-file button opens the import result of a failed paste. The writer, file paths, failure
 * result, import GUID and success count are fields shared across these overrides.
 */
using LanneDex.CrossFire.Client.Core;
using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using System.Linq;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework
{
    /// <summary>
    /// Overrides the hooks of MultiselectionProgressExecutor; the fields below carry state between
    /// those overrides during one run.
    /// </summary>
    public class CopyAndPasteExecutor : MultiselectionProgressExecutor, IPromptExecutor, IContextExecutor
    {
        /// <summary>
        /// ShowParametersDialog calls GetSearchAndReplace on this instance and checks its Aborted
        /// flag, and Execute sets CalledFrom and OriginalFileName on it before every massage and
        /// paste, so the one instance serves the whole run.
        /// </summary>
        private CopyPasteCommon _commonMethod = new CopyPasteCommon();

        /// <summary>
        /// Set in DefineCustomAction and cleared again when that dialog closes.
        /// </summary>
        private MultipleErrorDialog _progressDialog;
        /// <summary>
        /// The dialog child whose Text matches the view-file caption; it stays null if no child
        /// matches.
        /// </summary>
        private Control _customButtonControl;

        public static readonly string MenuID = typeof(CopyAndPasteExecutor).FullName;
        /// <summary>
        /// Handed to CopyPasteCommon; its verbose level also gates the Trace lines written on each
        /// failure path.
        /// </summary>
        private static TraceSwitch _trace = new TraceSwitch("Copy executor", "Copy Trace switch");

        /// <summary>
        /// Persisted user setting; the getter falls back to 1 while no value has been stored,
        /// because the null stored value is coalesced.
        /// </summary>
        internal class Settings : ApplicationSettingsBase
        {
            [UserScopedSettingAttribute]
            public Int32 ExportType
            {
                get { return ((Int32?)(this["ExportType"])) ?? 1; }
                set { this["ExportType"] = value; }
            }
        }

        /// <summary>
        /// Captured at construction rather than at the first Execute, so the recorded CreatedAtTime
        /// also covers the time spent in the prompts.
        /// </summary>
        DateTime _startedAt = DateTime.UtcNow;
        /// <summary>
        /// Passed by ref to MassageXmlBeforePaste, so after the first object it may name a
        /// rewritten file instead of the export file.
        /// </summary>
        string _fileName = string.Empty;
        /// <summary>
        /// Keeps the path built in ShowParametersDialog so that Execute can reset _fileName to it
        /// before recreating the writer for each object.
        /// </summary>
        string _exportFileName = string.Empty;

        IClientComponent _component;
        /// <summary>
        /// Null means no failure is recorded; the EnabledChanged handler lets the view-file button
        /// stay enabled only while this is non-null.
        /// </summary>
        ServerResult _result;
        ExportWriter _exportWriter;

        /// <summary>
        /// Assigned only when ProcessFiles returns false, so the view-file action can open that
        /// paste's import result.
        /// </summary>
        Guid _importResultGuid;
        /// <summary>
        /// Counts objects that were both copied and pasted without a recorded failure.
        /// </summary>
        int _exportCount;

        private ISelectedObjectContext _context;

        public CopyAndPasteExecutor()
        {
            // Read once at construction and exposed unchanged through CustomContext.
            this._context = ContextManager.GetActiveContext<ISelectedObjectContext>();
        }

        public bool ShowElipsis
        {
            get
            {
                return true;
            }
        }


        public override string DisplayName
        {
            get { return Resources.CopyAndPasteCopyAndPaste; }
        }

        public override IClientComponent ClientComponent
        {
            get
            {
                return _component;
            }
            set
            {
                _component = value;
            }
        }

        public override Icon DisplayIcon
        {
            get { return null; }   // we don't have an copy-and-paste icon
        }

        public override bool ShowOnContextMenu
        {
            get
            {
                // Requires ClientComponent to be set first; the item shows only with at least one
                // selected key and an exportable object class.
                var showOnContext = this._component.DataObjectKeys != null &&
                    this._component.DataObjectKeys.Count > 0 &&
                    DataUtilities.IsExportable(this._component.ObjectClass);

                string appPath = System.Windows.Forms.Application.ExecutablePath;
                // The path is lowercased before the suffix check, so a particular executable file
                // name hides the item regardless of its casing.
                if (appPath.ToLower().EndsWith("lannedex.nextgen.client.monitoringstation.exe"))
                {
                    showOnContext = false;
                }

                return showOnContext;
            }
        }

        public override bool Separator
        {
            get
            {
                return true;
            }
        }

        protected override bool CanExecute()
        {
            bool result = false;

            try
            {
                if (base.CanExecute())
                {
                    // in asynchronous mode we cannot check on the server whether the
                    // export result object is local or remote actions are allowed
                    // because the server already closed any open sessions
                    // to do this check then here on client
                    AppServerValidationHelperBase<AppServerValidationHelper>.ValidatePartitionLocality(ConfigurableClassLocalityType.ClientOnly,
                        ClientComponentsManager.TheCurrentOperator.ActivePartition, new ExportResult());

                    result = true;
                }
            }
            catch (DataServiceException ex)
            {
                string message = string.Format("Copy Error", ex.Message);
                MessageBox.Show(message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return result;
        }

        /// <summary>
        /// Routes the dialog's custom button to the import-result view and disables Cancel. The
        /// button's control is found by comparing each child's Text with the same caption, so only
        /// the first match gets the EnabledChanged guard.
        /// </summary>
        protected override bool DefineCustomAction(ControlLibrary.MultipleErrorDialog progressDialog)
        {
            this._progressDialog = progressDialog;

            this._progressDialog.CustomActionButtonText = Resources.ExportViewFile;
            this._progressDialog.CustomAction += new EventHandler(this.progressDialog_CustomAction);
            this._progressDialog.FormClosing += new FormClosingEventHandler(this._progressDialog_FormClosing);
            this._progressDialog.EnableCancelButton = false;

            foreach (Control control in this._progressDialog.Controls)
            {
                if (control.Text == Resources.ExportViewFile)
                {
                    this._customButtonControl = control;
                    this._customButtonControl.EnabledChanged += new EventHandler(this._customButtonControl_EnabledChanged);
                    break;
                }
            }

            return true;
        }

        /// <summary>
        /// Forces the button off whenever it turns on while no failure is recorded. Setting Enabled
        /// to false raises EnabledChanged again, but the Enabled check ends that second call.
        /// </summary>
        void _customButtonControl_EnabledChanged(object sender, EventArgs e)
        {
            Control control = sender as Control;
            if (control != null && control.Enabled && this._result == null)
            {
                control.Enabled = false;
            }
        }

        /// <summary>
        /// Removes every handler added in DefineCustomAction; the new delegate instances match the
        /// subscribed ones because delegate equality compares target and method. It then drops both
        /// references so that no further events reach this executor.
        /// </summary>
        void _progressDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            this._progressDialog.CustomAction -= new EventHandler(this.progressDialog_CustomAction);
            this._progressDialog.FormClosing -= new FormClosingEventHandler(this._progressDialog_FormClosing);

            if (this._customButtonControl != null)
            {
                this._customButtonControl.EnabledChanged -= new EventHandler(this._customButtonControl_EnabledChanged);
            }

            this._customButtonControl = null;
            this._progressDialog = null;
        }

        void progressDialog_CustomAction(object sender, EventArgs e)
        {
            // if custom action -> show transformation result XML
            if (this._importResultGuid != null)
            {
                // Looks the import result up by its GUID with a parameterized query. If no
                // matching result is found, or no component exists for its type, the click does
                // nothing.
                IImportResult importResult = ClientServerConnection.Instance.FindObject(typeof(ImportResult), "GUID = ?", new object[] { this._importResultGuid }) as IImportResult;
                if (importResult != null)
                {
                    IClientComponent component = ClientComponentsManager.GetComponent(importResult.GetType());
                    if (component != null)
                    {
                        component.DataObjects.Add(importResult);
                        component.ExecuteVerb(PopupViewExecutor.MenuID, null);
                    }
                }
            }
        }

        protected override bool ShowParametersDialog(Form parentForm)
        {
            bool result = false;

            Settings parameters = new Settings();

            SaveFileDialog saveFileDialog = new SaveFileDialog();

            // Requires at least one selected key; the first key supplies the name used in the
            // title and the suggested file name.
            ObjectKey objectKey = (ObjectKey)ClientComponent.DataObjectKeys[0];
            // Later cast to string for the search-and-replace prompt, so a non-string name would
            // throw an InvalidCastException there.
            object name = GetObjectName(objectKey);

            // Used in the multi-object case so that the title and file name reflect the shared
            // type of all the keys.
            Type commonBaseType = GetCommonBaseType(ClientComponent.DataObjectKeys);
            string translatedType = CoreUtilities.GetTranslatedNameFromType(commonBaseType);

            saveFileDialog.Filter = 
                Resources.PasteFromFileFilter;
            // With a single key the object's name fills the pattern, otherwise the generic objects
            // caption does; invalid file-name characters are replaced in both cases.
            if (ClientComponent.DataObjectKeys.Count == 1)
            {
                saveFileDialog.Title = string.Format(Resources.ExportObjectSaveFileTitle, name);
                string fileName = string.Format(Resources.ExportSaveFilePattern, translatedType, name);

                saveFileDialog.FileName = Utilities.ReplaceInvalidFileNameChars(fileName);
            }
            else
            {
                saveFileDialog.Title = string.Format(Resources.ExportObjectSaveFileTitle, translatedType);
                string fileName = string.Format(Resources.ExportSaveFilePattern, translatedType, Resources.ExportObjects);

                saveFileDialog.FileName = Utilities.ReplaceInvalidFileNameChars(fileName);
            }
            result = true;

            if (result)
            {
                // Stores the dialog's filter index as the user's export type and saves it, so it
                // persists across sessions.
                parameters.ExportType = saveFileDialog.FilterIndex;
                parameters.Save();

                // The suggested name plus a timestamp with one-second resolution forms the path
                // under the application's base directory, so two runs in the same second with the
                // same suggested name build the same path.
                _fileName = AppDomain.CurrentDomain.BaseDirectory +
                           "CopyPaste-" + saveFileDialog.FileName + DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss") + ".xml";
                _exportFileName = _fileName;

                // create export file
                _exportWriter = new XmlExportWriter(_fileName);
                // A failure to open the document is reported and turns the result false, but the
                // search-and-replace prompt below still runs.
                try
                {
                    _exportWriter.OpenDocument();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Resources.ExportAborted, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    result = false;
                }

                // prompt the user for searching and replacing

                this._commonMethod.GetSearchAndReplace((string)name);

                // Cancelling the search-and-replace prompt aborts the whole operation before any
                // object is processed.
                if (_commonMethod.Aborted == true)
                {
                    MessageBox.Show(Resources.CopyAndPasteAborted, Resources.CopyAndPasteAborted,
                              MessageBoxButtons.OK, MessageBoxIcon.Error);
                    result = false;
                }
            }

            return result;
        }

        protected override ServerResult Execute(int objectIndex, ObjectKey objectKey)
        {
            ServerResult earlierFailure = _result;
            _result = null;
            try     // export
            {
                // Because the finally block below nulls the writer, every object after the first
                // gets a fresh document, created at the original export path.
                if (_exportWriter == null)
                {
                    _fileName = _exportFileName;
                    _exportWriter = new XmlExportWriter(_fileName);
                    _exportWriter.OpenDocument();
                }
                try
                {
                    _exportWriter.ExportObject(objectKey, true);

                    // Handle linked actions
                    if ((_exportWriter.ExportedObjectKeys != null) && (_exportWriter.ExportedObjectKeys.Count > 0))
                    {
                        // Linked action items are written only when the export recorded at least
                        // one object key.
                        CopyExecutor.ExportActionItems(_exportWriter);
                    }
                }
                finally
                {
                    // Closed here so that the file is complete on disk before it is reopened for
                    // massaging.
                    if (_exportWriter != null)
                        _exportWriter.CloseDocument();
                }
                try  // open and process XML
                {
                    _commonMethod.CalledFrom = CalledFrom.CopyAndPaste;
                    _commonMethod.OriginalFileName = _fileName;
                    // Returns false either when the user cancels or on a processing error; the
                    // Aborted flag tells the two apart and picks the message.
                    bool processedSuccessfully = _commonMethod.MassageXmlBeforePaste(ref _fileName, _trace, objectKey);

                    if (!processedSuccessfully)
                    {
                        string trace = String.Empty;
                        string msg = String.Empty;

                        if (_commonMethod.Aborted == true)
                        {
                            trace = "CopyAndPaste: Canceled by user.";
                            msg = Resources.CopyAndPasteAborted;
                        }
                        else
                        {
                            trace = "CopyAndPaste: Error during opening and processing XML file.";
                            msg = Resources.CopyAndPasteErrorProcessingXMLFile;
                        }

                        if (_trace.TraceVerbose)
                        {
                            Trace.WriteLine(trace);
                        }

                        MessageBox.Show(msg, Resources.CopyAndPasteErrorTitle,
                           MessageBoxButtons.OK, MessageBoxIcon.Error);

                        // The early return still runs the outer finally but skips the tail below,
                        // so this failure stays in _result and the success count is not increased.
                        Exception ex = new Exception(trace);
                        _result = new CrossFire.Common.Core.ServerResult(ex);
                        return _result;
                    }
                    Guid importResult = new Guid();

                    try  // paste
                    {
                        this._commonMethod.CalledFrom = CalledFrom.CopyAndPaste;
                        // Imports the massaged file and reports the created import result's GUID
                        // through the out parameter, even when it returns false.
                        bool success = this._commonMethod.ProcessFiles(
                                                          this._fileName,
                                                          _trace,
                                                          out importResult);
                        if (success == false)
                        {
                            if (_trace.TraceVerbose)
                            {
                                Trace.WriteLine("CopyAndPaste: Error during pasting from XML file.");
                            }

                            MessageBox.Show(Resources.CopyAndPasteErrorPastingXMLFile, Resources.CopyAndPasteErrorTitle,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                            Exception ex = new Exception(Resources.CP_Error);
                            // Unlike the exception path below, this keeps the GUID so the
                            // view-file button can open the partial import result.
                            _importResultGuid = importResult;   // we still want to show the results to the user
                            this._result = new ServerResult(ex);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A thrown exception records the failure but leaves _importResultGuid
                        // unchanged.
                        string msg = Resources.CopyAndPasteErrorPastingXMLFile + ex.Message;
                        if (_trace.TraceVerbose)
                        {
                            Trace.WriteLine("CopyAndPaste: Error during pasting from XML file - " + ex.Message);
                        }

                        MessageBox.Show(msg, Resources.CopyAndPasteErrorTitle,
                              MessageBoxButtons.OK, MessageBoxIcon.Error);

                        this._result = new ServerResult(ex);
                    }
                }
                catch (Exception ex)
                {
                    // Catches failures of the massage step, and failures of the paste step that
                    // arise outside its own handler.
                    string msg = Resources.CopyAndPasteErrorProcessingXMLFile + ex.Message;
                    if (_trace.TraceVerbose)
                    {
                        Trace.WriteLine("CopyAndPaste: Error during opening and processing XML file - " + ex.Message);
                    }

                    MessageBox.Show(msg, Resources.CopyAndPasteErrorTitle,
                          MessageBoxButtons.OK, MessageBoxIcon.Error);

                    _result = new ServerResult(ex);
                }
            }
            catch (Exception ex)
            {
                // Reached when creating, opening, exporting or closing the writer throws.
                string msg = Resources.CopyAndPasteErrorCopyingXMLFile + ex.Message;
                if (_trace.TraceVerbose)
                {
                    Trace.WriteLine("CopyAndPaste: Error during copying to XML file.");
                }

                MessageBox.Show(msg, Resources.CopyAndPasteErrorTitle,
                      MessageBoxButtons.OK, MessageBoxIcon.Error);

                _result = new ServerResult(ex);
            }
            finally 
            {
                // Always nulls the writer so that the next Execute call builds a new one.
                if (_exportWriter != null)
                {
                    _exportWriter.CloseDocument();
                    _exportWriter = null;
                }
            }

            // _result is reset at the start of each object, so this object's failure alone is
            // returned; an earlier failure is kept in the field for the view-file button.
            ServerResult result = _result;
            _result = result ?? earlierFailure;
            // Counts successes, not attempts, so a failed copy or paste leaves the count used for
            // the ExportResult status below the selection size.
            if (result == null) _exportCount++;
            return result;
        }

        protected override void ExecutionCompleted(CompletionStatus status)
        {
            // Restores the default cursor before any closing or persisting work is done.
            Cursor.Current = Cursors.Default;

            try
            {
                // close (if not already attempted during progress dialog operation)
                if (_exportWriter != null)
                {
                    _exportWriter.CloseDocument();
                    _exportWriter = null;
                }
            }
            catch
            {
                // A close failure marks the run aborted and rethrows, but the finally below still
                // persists an ExportResult with Aborted status before the exception propagates.
                status = CompletionStatus.StatusAborted;
                throw;
            }
            finally
            {
                try
                {
                    // If the connection returns no object, nothing is persisted. _fileName records
                    // the last path after massaging, which may differ from the export path.
                    IExportResult exportResult =
                        ClientServerConnection.Instance.CreateObject(typeof(IExportResult)) as IExportResult;

                    if (exportResult != null)
                    {
                        exportResult.CreatedAtTime = _startedAt;
                        exportResult.EndAtTime = DateTime.UtcNow;
                        exportResult.ExportFileName = _fileName;
                        exportResult.ExportID = 0;
                        exportResult.Name = Resources.ExportObjects;
                        exportResult.NoOfRecordsExported = _exportCount;
                        exportResult.CreatedByID = ClientComponentsManager.TheCurrentOperator.DataServiceObject.ObjectID;
                        switch (status)
                        {
                            // An aborted run is recorded as Aborted, while a user-cancelled run is
                            // recorded as completed with exceptions.
                            case MultiselectionProgressExecutor.CompletionStatus.StatusAborted:
                                {
                                    exportResult.Status = ExportResultStatus.Aborted;
                                }
                                break;

                            case MultiselectionProgressExecutor.CompletionStatus.StatusCanceled:
                                {
                                    exportResult.Status = ExportResultStatus.CompletedWithExceptions;
                                }
                                break;

                            default:
                                {
                                    // Complete only when every selected key was copied and pasted,
                                    // so a partial run records completed with errors.
                                    exportResult.Status = ((_exportCount == ClientComponent.DataObjectKeys.Count) ? ExportResultStatus.Completed : ExportResultStatus.CompletedWithExceptions);
                                }
                                break;
                        }

                        ClientServerConnection.Instance.PersistObject(exportResult);
                    }
                }
                finally
                {
                    if (ProgressDialog != null)
                    {
                        // Runs even if persisting throws; the EnabledChanged handler then turns
                        // the button back off unless a failure was recorded.
                        ProgressDialog.EnableCustomActionButton = true;
                    }
                }
            }
        }


        protected override string ProgressTitle
        {
            get
            {
                // Shows only the file-name part of the current path, which is the massaged file's
                // path once processing has started.
                return String.Format(Resources.CopyProgressTitle, ClientComponent.DisplayName, Path.GetFileName(_fileName));
            }
        }


        protected override string ProgressMessage(ObjectKey objectKey, bool afterCompletion)
        {
            // Chooses the past-tense template once the object is finished and the progressive one
            // while it is in progress.
            string messageTemplate = afterCompletion ? Resources.ObjectCopied : Resources.ObjectCopying;

            return String.Format(messageTemplate, GetObjectName(objectKey));
        }


        /// <summary>
        /// Returns the context captured in the constructor, not one looked up at call time.
        /// </summary>
        [CLSCompliant(false)]
        public ISelectedObjectContext CustomContext
        {
            get
            {
                return _context;
            }
        }
    }
}
