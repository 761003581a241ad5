using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

using TORLEVO.Enterprise.Common.Services;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;
using LanneDex.CrossFire.Common.Shared;
using System.IO;
using System.Diagnostics;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework
{
    /// <summary>
    /// This executor is used to export series of objects from database to XML file.
    /// </summary>
    public class CopyExecutor : MultiselectionProgressExecutor , IPromptExecutor, IContextExecutor
    {
        /// <summary>
        /// The associated menu id.
        /// </summary>
        public static readonly string MenuID = typeof(CopyExecutor).FullName;

        //reference to owner dataComponent
        private IClientComponent _component = null;

        // progress dialog
        private MultipleErrorDialog _progressDialog = null;
        /// <summary>
        /// Found by matching its caption in DefineCustomAction; stays null when no control on the
        /// dialog carries the view-file text.
        /// </summary>
        private Control _customButtonControl = null;        

        // export writer; used in DefineCustomAction and Execute methods
           private ExportWriter _exportWriter = null;
        /// <summary>
        /// Counts the records exported without failure, incremented after the write, so a record
        /// that throws does not count; compared against the selection size to choose Success or
        /// Partial.
        /// </summary>
        private int _exportCount = 0;
        /// <summary>
        /// Set when any export step or closing the file fails; once true, the view-file button is
        /// no longer forced back to disabled.
        /// </summary>
        private bool _exportError = false;

        // time stamp
        private DateTime _startedAt = DateTime.UtcNow;
        // export file name
        private string _fileName = string.Empty;

        // Selected object Context
        ISelectedObjectContext _context = null;

        /// <summary>
        /// The selected-object context is read once at construction, so CustomContext reflects
        /// whatever was active when the executor was created.
        /// </summary>
        public CopyExecutor()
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
        public override string  DisplayName
        {
	         get{  return Resources.CopyAndPasteCopyTo;}
        }

        /// <summary>
        /// Implements: <see cref="IExecutor" />.
        /// </summary>
        public override IClientComponent ClientComponent {
            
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
        /// Implements: <see cref="IExecutor" />.
        /// </summary>
        public override bool ShowOnContextMenu
        {
            get
            {
                // Hidden when nothing is selected or the selected class is not exportable.
                bool show =  _component.DataObjectKeys != null &&
                            _component.DataObjectKeys.Count > 0 && DataUtilities.IsExportable(_component.ObjectClass);

                // The executable name is compared in lower case, so this check ignores the casing
                // of the path.
                if (Application.ExecutablePath.ToLower().EndsWith("lannedex.nextgen.client.monitoringstation.exe"))
                {
                    return false;
                }

                return show;

            }
        }

        /// <summary>
        /// Implements: <see cref="IExecutor" />.
        /// </summary>
        public override bool Separator {
            get { return false; }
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
                // Partition locality is validated only after the base check passes; a
                // DataServiceException from it disables the command instead of propagating.
                if (base.CanExecute())
                {
                    // Validate partition locality.
                    AppServerValidationHelper.ValidatePartitionLocality(ConfigurableClassLocalityType.Parent, ClientComponentsManager.TheCurrentOperator.ActivePartition, new ExportResult());
                    allow = true;
                }
            }
            catch (LanneDex.CrossFire.Common.DataServiceLayer.DataServiceException dsex)
            {
                //Copy Error
                string message = string.Format("Copy Error", dsex.Message);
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
            // Handlers attached here are removed in _progressDialog_FormClosing; both must stay
            // paired so a reused dialog does not fire them twice.
            _progressDialog.CustomAction += new EventHandler(progressDialog_CustomAction);
            _progressDialog.FormClosing += new FormClosingEventHandler(_progressDialog_FormClosing);
            // Cancel is disabled, so a run normally ends as completed, completed with errors or
            // aborted.
            _progressDialog.EnableCancelButton = false;

            // enable visibility change for custom action button
            foreach (Control c in _progressDialog.Controls)
            {
                // The button has no name to look up, so it is found by its caption, which must
                // equal the text assigned just above.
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
        /// becomes enabled while there are no export errors, then the button is suppressed.  This can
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
                    if ( !_exportError)
                    {
                        // Re-disables the button whenever it becomes enabled while no error has
                        // been recorded.
                        control.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Detaches every handler and drops the dialog references so the executor does not keep the
        /// closed form alive.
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
            // A new process per click opens the exported file with whatever the shell associates
            // with its extension.
            try
            {
                // creating new Process for each execution
                Process process = new Process();
                process.EnableRaisingEvents = false;

                process.StartInfo.FileName = _fileName;
                process.Start();
            }
            catch (Exception ex)
            {
                string message = string.Format(Resources.ExportErrViewFile, _fileName, ex.Message);
                MessageBox.Show(message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Allows to show some configuration dialog to the user before actual execution occurs.If the dialog 
        /// is not found the return value is always <c>true</c>.
        /// </summary>
        /// <remarks>This method actually implements <see cref="IPromptExecutor.ShowParametersDialog()" />
        /// interface.</remarks>
        protected override bool ShowParametersDialog(Form parentForm)
        {
            bool proceed = false;
            Settings settings = new Settings();
            

            SaveFileDialog dlg = new SaveFileDialog();

            // Assumes at least one key is selected; with none this index throws.
            ObjectKey key = (ObjectKey)ClientComponent.DataObjectKeys[0];

            object obj = GetObjectName(key);

            // The common base type of all selected keys names the file, so a mixed selection takes
            // the shared ancestor's name.
            Type commonBaseType = GetCommonBaseType(ClientComponent.DataObjectKeys);
            string classTypeName = CoreUtilities.GetTranslatedNameFromType(commonBaseType);

            dlg.Filter = Resources.PasteFromFileFilter;

            // A single record names the file after that record; several records name it after the
            // class plus a generic word.
            if(ClientComponent.DataObjectKeys.Count == 1)
            {
                dlg.Title = String.Format(Resources.ExportObjectSaveFileTitle, obj);
                string fileName = string.Format( Resources.ExportSaveFilePattern, classTypeName, obj );
                // Record names can contain characters not allowed in file names, so they are
                // replaced before the dialog shows them.
                dlg.FileName = Utilities.ReplaceInvalidFileNameChars(fileName);
            }
            else
            {
                dlg.Title = string.Format(Resources.ExportObjectSaveFileTitle, classTypeName);
                string fileName = string.Format(Resources.ExportSaveFilePattern, classTypeName, Resources.ExportObjects);
                dlg.FileName = Utilities.ReplaceInvalidFileNameChars(fileName);
            }


            proceed = dlg.ShowDialog( parentForm ) == DialogResult.OK;


            //
            // create export writer which will be used in the Execute method
            //
            if (proceed)
            {
                
                // The chosen filter index is remembered as a user-scoped setting.
                settings.ExportType = dlg.FilterIndex;
                settings.Save();

                _fileName = dlg.FileName;
                // The writer is created here, before any record is exported, and Execute writes
                // into it for every selected key.
                _exportWriter = new XmlExportWriter(_fileName);
                

                try
                {
                    // If the document cannot be opened, the run is refused here so Execute never
                    // writes to an unopened file.
                    _exportWriter.OpenDocument();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Resources.CopyAndPasteErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    proceed = false;
                }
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
                // Without a writer (dialog cancelled or open failed) each call silently returns a
                // null result.
                if (_exportWriter != null)
                {
                    // Each call exports one record; ExportedObjectKeys then drives the action-item
                    // pass below.
                    _exportWriter.ExportObject(objectKey, true);

                    // export Action item as well
                    if (_exportWriter.ExportedObjectKeys != null && _exportWriter.ExportedObjectKeys.Count > 0)
                    {

                        ExportActionItems(_exportWriter);
                    }
                    _exportCount++;
                }
            }
            catch (Exception ex)
            {
                // don't export anymore -- something nasty has happen
                _exportError = true;
                // A non-null ServerResult marks this record as failed to the base executor; null
                // means success.
                string message = $"{ex.Message} {Resources.CopyAndPasteErrorTitle}";
                result = new ServerResult(message);
            }

            return result;
        }

        /// <summary>
        /// Public and static so other exporters can add linked action items to a writer they
        /// already hold.
        /// </summary>
        public static void ExportActionItems(ExportWriter exportWriter)
        {
            if(exportWriter.ExportedObjectKeys != null)
            {
                // Action items are matched by the source record's first key value and its full
                // class name.
                string searchExpr = "SourceID=? and SourceType=?";
                foreach (ObjectKey ak in exportWriter.ExportedObjectKeys)
                {

                    // Queried once per exported key, so a large export makes one server round trip
                    // per record plus one per action item.
                    using (IDataServiceCollection collitm = ClientServerConnection.Instance.FindCollection(typeof(ActionItem), searchExpr, new object[] { ak.Values[0], ak.ClassType.FullName }) as IDataServiceCollection)
                    {
                        if (collitm != null)
                        {
                            foreach (DataServiceObject acitem in collitm)
                            {
                                ActionItem acitm = acitem as ActionItem;
                                if (acitm != null)
                                {
                                    //Target must exist
                                    using (DataServiceObject dso = ClientServerConnection.Instance.FindObject(new ObjectKey(acitm.TargetType, acitm.TargetID)) as DataServiceObject)
                                    {
                                        if (dso != null)
                                        {
                                            // The target is placed in the action item's container
                                            // so it is written inline with the item.
                                            acitm.Container.Add(dso);

                                            //must export action item with Target as ExportWriter not export Target if its part of action item 
                                            exportWriter.ExportObject(acitm.ObjectKey, false);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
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
            // Restores the cursor first so the UI is usable even if closing the document throws.
            Cursor.Current = Cursors.Default;
            try
            {
                if (_exportWriter != null)
                {
                    // Closing writes the document out; the writer is cleared so a second
                    // completion does not close it again.
                    _exportWriter.CloseDocument();
                    _exportWriter = null;
                }
            }
            catch
            {
                // Marks the run aborted for the record written in finally, then rethrows the close
                // error to the caller.
                status = CompletionStatus.StatusAborted;
                _exportError = true;
                throw;
            }
            finally
            {
                // The run is recorded on the server even when closing the file failed.
                try
                {
                    //record the export operation
                    IExportResult expResult = ClientServerConnection.Instance.CreateObject( typeof( IExportResult ) ) as IExportResult;
                    if (expResult != null)
                    {
                        expResult.CreatedAtTime = _startedAt;
                        expResult.EndAtTime = DateTime.UtcNow;
                        expResult.ExportFileName = _fileName;
                        // Zero is passed as the id; the assigned value is left to the server side.
                        expResult.ExportID = 0;
                        expResult.Name = Resources.ExportObjects;
                        expResult.NoOfRecordsExported = _exportCount;
                        expResult.CreatedByID = ClientComponentsManager.TheCurrentOperator.DataServiceObject.ObjectID;

                        switch (status)
                        {
                            case CompletionStatus.StatusCompletedWithErrors:
                                {
                                    _exportError = true;
                                    // 0258473 - need to check if exported count is equal number of copied objects
                                    expResult.Status = _exportCount == base.ClientComponent.DataObjectKeys.Count ? ExportResultStatus.Completed : ExportResultStatus.CompletedWithExceptions;
                                    break;
                                }
                            case CompletionStatus.StatusCompleted:
                            default:
                                {
                                    expResult.Status = _exportCount == base.ClientComponent.DataObjectKeys.Count ? ExportResultStatus.Completed : ExportResultStatus.CompletedWithExceptions;
                                    break;
                                }
                            case CompletionStatus.StatusAborted:
                                {
                                    expResult.Status = ExportResultStatus.Aborted;
                                    break;
                                }
                            case CompletionStatus.StatusCanceled:
                                {
                                    // Cancel is disabled on this dialog, but a cancelled run is
                                    // still recorded as Partial.
                                    expResult.Status = ExportResultStatus.CompletedWithExceptions; // yes, should be partial since some objects might be copied during cancel request
                                    break;
                                }
                        }

                        // we don't need to keep the reference 
                        ClientServerConnection.Instance.PersistObject(expResult);
                    }
                }
                finally
                {
                    // The custom button is enabled last, after recording; the EnabledChanged
                    // handler may then turn it off again when no error occurred.
                    if (ProgressDialog != null)
                    {
                        //enable after copy is finished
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
            // Shows only the file name part of the chosen path.
            get { return String.Format(Resources.CopyProgressTitle, ClientComponent.DisplayName, Path.GetFileName(_fileName)); }
        }

        /// <summary>
        /// <see cref="Executor.ProgressTitle" />.
        /// </summary>
        protected override string ProgressMessage(ObjectKey objectKey, bool afterCompletion)
        {
            string format = afterCompletion ? Resources.ObjectCopied : Resources.ObjectCopying;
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
        /// <summary>
        /// Settings.
        /// </summary>
        internal class Settings : System.Configuration.ApplicationSettingsBase
        {
            /// <summary>
            /// Gets or sets the export type.
            /// </summary>
            [System.Configuration.UserScopedSetting()]

	        public int ExportType
	        {
		        get
                {
                    int? exportType = (int?)this["ExportType"];
                    // An unset setting falls back to filter index 1.
                    return exportType.HasValue ? exportType.Value : 1;
                }
		        set
                {
                    this["ExportType"] = value;
                }
	        }
        }
    }
}
