/*
 * Runs a firmware update on one selected APC controller and shows its progress in a modeless
 * dialog. Execute checks permission and selection, lets the user pick a file, decides whether a
 * boot file may be sent, then starts a background worker. The worker writes a download request
 * into the controller through the server connection and polls until the dialog's result leaves
 * None. The progress handler displays the worker's reports; once the result is set, it cancels the
 * worker and, on Cancel, clears the request. A mutex makes the worker wait while a report is being
 * handled, and the completion handler finalises the dialog and releases the component.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;
using System.Globalization;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System.Threading;

namespace LanneDex.NextGen.Client.ClientComponents.ApcComponent
{
    public class FirmwareDownloadExecutorApc : IPromptExecutor
    {
        /// <summary>
        /// Gates the verbose and error trace lines written by the methods below.
        /// </summary>
        static TraceSwitch _trace = new TraceSwitch("Update firmware executor", "Update firmware executor Trace switch");
        private IClientComponent _component;
        /// <summary>
        /// Held by the progress handler for the whole of each report. The worker waits on it before
        /// each controller, so it does not move on while a report is being processed.
        /// </summary>
        private Mutex _progressBusyMutex = new Mutex();
        /// <summary>
        /// Modeless progress dialog whose DialogResult also serves as the shared run status. None
        /// means still running, Abort means failure, OK means completion, and Cancel is treated as
        /// a user stop.
        /// </summary>
        private MultipleErrorDialog _errorDialog;
        /// <summary>
        /// At most one worker at a time: Execute stops and disposes any previous one, and the
        /// completion handler disposes and clears it.
        /// </summary>
        private BackgroundWorker _workerThread;
        /// <summary>
        /// File chosen in the picker; the worker writes it into the controller as the new firmware
        /// version.
        /// </summary>
        private string _fileName;

        public string DisplayName
        {
            get { return Properties.Resources.UpdateFirmware; }
        }

        public IClientComponent ClientComponent
        {
            get { return _component; }
            set { _component = value; }
        }

        public Icon DisplayIcon
        {
            get { return null; }
        }

        public void Execute(object sender, EventArgs args)
        {
            Execute(args);
        }

        /// <summary>
        /// Does nothing when the operator lacks permission or nothing is selected. It always
        /// returns null; the update itself continues in the background after Execute returns.
        /// </summary>
        public object Execute(EventArgs args)
        {
            if (_trace.TraceVerbose)
            {
                Trace.WriteLine("Executing Update firmware");
            }
            if (ClientComponentsManager.TheCurrentOperator.CanExecute(this))
            {
                if (_component.DataObjectKeys.Count == 0)
                {
                    return null;
                }
                else
                {
                    // A selection of more than one object is refused with an error box. The
                    // options add right-to-left reading and alignment when the current culture
                    // reads right to left.
                    if (_component.DataObjectKeys.Count > 1)
                    {
                        MessageBoxOptions options = (CultureInfo.CurrentCulture.TextInfo.IsRightToLeft) ? (MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign) : 0;
                        MessageBox.Show(
                            Properties.Resources.ErrorUpdateFirmware,
                            Properties.Resources.Error,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1,
                            options
                        );
                        return null;
                    }
                    else
                    {
                        // The single key is resolved through the server connection; a key that
                        // does not resolve to an ApcController ends the command quietly.
                        ApcController apcController = ClientServerConnection.Instance.FindObject(_component.DataObjectKeys[0] as ObjectKey) as ApcController;
                        if (apcController == null)
                        {
                            return null;
                        }
                        else
                        {

                            ApcFirmware.FirmwareDownloadPickerApc firmwareDownloadPickerApc = new ApcFirmware.FirmwareDownloadPickerApc(apcController);
                            // The picker is owned by the first open form. Cancel or an empty file
                            // name ends the command before any dialog or worker is created.
                            DialogResult dRes = firmwareDownloadPickerApc.ShowDialog(Application.OpenForms[0]);
                            if ((dRes == DialogResult.Cancel) || ((firmwareDownloadPickerApc.SelectedFirmwareFile).Length == 0))
                            {
                                return null;
                            }

                            _fileName = firmwareDownloadPickerApc.SelectedFirmwareFile;
                            // The cancel button is relabelled Stop and overlaps the OK button.
                            // DialogResult starts at None, which the worker and the progress
                            // handler read as "still running".
                            _errorDialog = new MultipleErrorDialog();
                            _errorDialog.CancelButtonText = Properties.Resources.Stop;
                            _errorDialog.OverLapCancelAndOKButtons = true;
                            _errorDialog.DialogResult = DialogResult.None;
                            _errorDialog.Text = string.Format(CultureInfo.CurrentCulture, Properties.Resources.UpdatingFirmwareTo, _fileName);

                            bool fEnableStop = true;

                            // A boot file is refused when the controller already reports a boot
                            // image, or when its firmware status starts with neither "8." nor
                            // "10.". For example, "X.BOOT" on status "9.1" is refused, while the
                            // same file on status "10.2" is allowed. Non-boot files are never
                            // refused here.
                            if (_fileName.Contains(".BOOT") == true)
                            {
                                if (apcController.FirmwareVersionStatus.Contains(".BOOT") == true)
                                {
                                    fEnableStop = false; // Boot file is Larger
                                }
                                if ((!apcController.FirmwareVersionStatus.StartsWith("8.", StringComparison.Ordinal)) && (!apcController.FirmwareVersionStatus.StartsWith("10.", StringComparison.Ordinal)))
                                {
                                    fEnableStop = false; // Boot file is available for 8.X and 10.X boards
                                }
                            }
                            // Stop and OK are never enabled together: Stop while an update can
                            // run, OK alone when it is refused.
                            _errorDialog.EnableCancelButton = fEnableStop;
                            _errorDialog.EnableOKButton = !fEnableStop;
                            // Show is modeless, so Execute returns while the dialog stays open.
                            _errorDialog.Show();
                            if (fEnableStop == true)
                            {
                                // A previous worker is detached from the progress and completion
                                // handlers and asked to cancel. It is then waited on with message
                                // pumping so the UI keeps responding, and disposed before a new
                                // one replaces it.
                                if (_workerThread != null)
                                {
                                    _workerThread.ProgressChanged -= new ProgressChangedEventHandler(_workerThread_ProgressChanged);
                                    _workerThread.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(_workerThread_RunWorkerCompleted);
                                    _workerThread.CancelAsync();
                                    while (_workerThread.IsBusy)
                                    {
                                        System.Threading.Thread.Sleep(100);
                                        Application.DoEvents();
                                    }
                                    _workerThread.Dispose();
                                }
                                // Progress reporting and cancellation are enabled before
                                // RunWorkerAsync; ReportProgress throws unless
                                // WorkerReportsProgress is true, and DoWork checks
                                // CancellationPending.
                                _workerThread = new ContextBackgroundWorker();
                                _workerThread.DoWork += new DoWorkEventHandler(workerThread_DoWork);
                                _workerThread.ProgressChanged += new ProgressChangedEventHandler(_workerThread_ProgressChanged);
                                _workerThread.WorkerReportsProgress = true;
                                _workerThread.WorkerSupportsCancellation = true;
                                _workerThread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_workerThread_RunWorkerCompleted);
                                _workerThread.RunWorkerAsync();
                            }
                            else
                            {
                                // A refused update leaves only this message and the OK button; no
                                // request is sent to the controller.
                                _errorDialog.AddError(string.Format(CultureInfo.CurrentCulture, Properties.Resources.UpdateNotAllowedApc), null);
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Runs when DoWork returns. It disposes the worker, fills the bar and leaves only OK
        /// enabled. The closing message follows DialogResult: Cancel gives cancelled, Abort gives
        /// failure, and anything else, including OK, gives completed.
        /// </summary>
        private void _workerThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _workerThread.Dispose();
            _workerThread = null;
            _errorDialog.ProgressValue = 100;
            _errorDialog.EnableCancelButton = false;
            _errorDialog.EnableOKButton = true;
            if (_errorDialog.DialogResult == DialogResult.Cancel)
            {
                _errorDialog.AddError(string.Format(CultureInfo.CurrentCulture, Properties.Resources.FirmwareDownloadCancelled), null);
            }
            else if (_errorDialog.DialogResult == DialogResult.Abort)
            {
                _errorDialog.AddError(string.Format(CultureInfo.CurrentCulture, Properties.Resources.OperationFailure), null);
            }
            else
            {
                _errorDialog.AddError(string.Format(CultureInfo.CurrentCulture, Properties.Resources.FirmwareDownloadCompleted), null);
            }
            // Any controller still holding the old-style download request is reset to Unknown and
            // persisted, so the request is not left set after the run. Failures here are only
            // traced.
            try
            {
                foreach (ObjectKey objectKey in _component.DataObjectKeys)
                {
                    ApcController apc = ClientServerConnection.Instance.FindObject(objectKey) as ApcController;
                    if (apc != null)
                    {
                        if (apc.DownloadFirmware == DownloadFirmwareRequest.E_ApcDF_OLDDownload)
                        {
                            apc.DownloadFirmware = DownloadFirmwareRequest.Unknown;
                            ClientServerConnection.Instance.PersistObject(apc, ClientComponentsManager.TheCurrentOperator.DataServiceObject);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (_trace.TraceError)
                {
                    Trace.WriteLine("The _workerThread_RunWorkerCompleted " + ex.Message);
                }
            }
            // The component is disposed and cleared, so ClientComponent has to be assigned again
            // before another Execute, which reads its DataObjectKeys.
            if (_component != null)
            {
                _component.Dispose();
            }
            _component = null;
            return;
        }
        /// <summary>
        /// Runs for each ReportProgress call and holds the mutex throughout, so the worker cannot
        /// start its next controller until the report has been processed.
        /// </summary>
        private void _workerThread_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            _progressBusyMutex.WaitOne();
            // Process the Progress report
            lock (this)
            {
                // While the run is still going, an Exception user state is shown as an exception
                // entry and anything else as text, at the reported percentage. The plain 100
                // reports carry no text. The bar steps once per report and wraps back to 1 at 100,
                // so it cycles rather than showing real completion.
                if (_errorDialog.DialogResult == DialogResult.None)
                {
                    if (e.UserState is Exception)
                    {
                        Exception ex = (e.UserState) as Exception;
                        _errorDialog.AddExceptionError(e.ProgressPercentage, ex);
                    }
                    else
                    {
                        _errorDialog.AddError(e.ProgressPercentage, e.UserState as string);
                    }
                    _errorDialog.Increment();
                    if (_errorDialog.ProgressValue >= 100)
                    {
                        _errorDialog.ProgressValue = 1;
                    }
                }
                else
                {
                    // Once DialogResult is set, every further report asks the worker to cancel. On
                    // Cancel, each selected controller's request is also reset to Unknown and
                    // persisted, with failures only traced.
                    _workerThread.CancelAsync();
                    if (_errorDialog.DialogResult == DialogResult.Cancel)
                    {
                        try
                        {
                            foreach (ObjectKey objectKey in _component.DataObjectKeys)
                            {
                                Application.DoEvents();

                                ApcController apc = ClientServerConnection.Instance.FindObject(objectKey) as ApcController;
                                if (apc != null)
                                {
                                    apc.DownloadFirmware = DownloadFirmwareRequest.Unknown;
                                    ClientServerConnection.Instance.PersistObject(apc, ClientComponentsManager.TheCurrentOperator.DataServiceObject);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            if (_trace.TraceError)
                            {
                                Trace.WriteLine("The _workerThread_ProgressChanged " + ex.Message);
                            }
                        }
                    }
                }
            }
            _progressBusyMutex.ReleaseMutex();
        }
        /// <summary>
        /// For each selected key, the worker synchronises with the progress handler, sends the
        /// download request, then polls until the dialog result changes. i starts at 1 and is
        /// incremented before use, so the first controller reports at 2.
        /// </summary>
        private void workerThread_DoWork(object sender, DoWorkEventArgs e)
        {
            int i = 1;
            foreach (ObjectKey objectKey in _component.DataObjectKeys)
            {
                Application.DoEvents();
                // Acquiring and immediately releasing waits out any report the progress handler is
                // processing, without holding the mutex while this loop works.
                _progressBusyMutex.WaitOne();
                _progressBusyMutex.ReleaseMutex();
                i++;

                // A pending cancellation resets every selected controller's request to Unknown and
                // persists it, reporting any server error against i. The short Sleep runs when i
                // is a multiple of 16 (i & 0xF == 0), for example i = 16 or 32.
                if (_workerThread.CancellationPending)
                {
                    foreach (ObjectKey selectedKey in _component.DataObjectKeys)
                    {
                        Application.DoEvents();

                        ApcController selectedApc = ClientServerConnection.Instance.FindObject(selectedKey) as ApcController;
                        if (selectedApc != null)
                        {
                            selectedApc.DownloadFirmware = DownloadFirmwareRequest.Unknown;
                            ServerResult res = ClientServerConnection.Instance.PersistObject(selectedApc, ClientComponentsManager.TheCurrentOperator.DataServiceObject);
                            HandleServerResult(res, i);
                            if ((i & 0xF) == 0)
                            {
                                System.Threading.Thread.Sleep(50); // check if application does not look hung
                            }
                        }
                    }
                }

                try
                {
                    ApcController apc = ClientServerConnection.Instance.FindObject(objectKey) as ApcController;
                    if (apc != null)
                    {
                        // A leftover old-style request is reset to Unknown and persisted before
                        // the new request is written, with server errors reported against i.
                        if (apc.DownloadFirmware == DownloadFirmwareRequest.E_ApcDF_OLDDownload)
                        {
                            apc.DownloadFirmware = DownloadFirmwareRequest.Unknown;
                            ServerResult res = ClientServerConnection.Instance.PersistObject(apc, ClientComponentsManager.TheCurrentOperator.DataServiceObject);
                            HandleServerResult(res, i);
                        }
                        // The request is made by setting DownloadFirmware to the old-download
                        // value and NewFirmwareVersion to the chosen file, then persisting the
                        // controller.
                        _workerThread.ReportProgress(i, string.Format(CultureInfo.CurrentCulture, Properties.Resources.UpdatingFirmware, apc.Name));
                        apc.DownloadFirmware = DownloadFirmwareRequest.E_ApcDF_OLDDownload;
                        apc.NewFirmwareVersion = _fileName;
                        ServerResult downloadResult = ClientServerConnection.Instance.PersistObject(apc, ClientComponentsManager.TheCurrentOperator.DataServiceObject);
                        HandleServerResult(downloadResult, i);
                        if ((i & 0xF) == 0)
                        {
                            System.Threading.Thread.Sleep(50); // check if application does not look hung
                        }

                        // Polls every 500 ms while pumping messages. A missing controller, the
                        // error state or a communication loss sets Abort; InProgress only reports
                        // 100 to step the bar; Completed sets OK; Unknown sets Abort. Any result
                        // other than None ends the wait, including one set through the dialog;
                        // other states keep polling silently. Execute starts the worker only for a
                        // single selected key, so this wait normally covers one controller.
                        while (_errorDialog.DialogResult == DialogResult.None)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(500);
                            apc = ClientServerConnection.Instance.FindObject(objectKey, false) as ApcController;
                            if ((apc == null) || (apc.DownloadFirmware == DownloadFirmwareRequest.E_ApcDF_ErrorDownload) || (apc.CommunicationStatus == ApcCommState.ApcCommLoss))
                            {
                                _errorDialog.DialogResult = DialogResult.Abort;
                                _workerThread.ReportProgress(100);
                            }
                            else if (apc.DownloadFirmware == DownloadFirmwareRequest.InProgress)
                            {
                                _workerThread.ReportProgress(100);
                            }
                            else if (apc.DownloadFirmware == DownloadFirmwareRequest.Compleleted)
                            {
                                _errorDialog.DialogResult = DialogResult.OK;
                                _workerThread.ReportProgress(100);
                                break;
                            }
                            else if (apc.DownloadFirmware == DownloadFirmwareRequest.Unknown)
                            {
                                _errorDialog.DialogResult = DialogResult.Abort;
                                _workerThread.ReportProgress(100);
                                break;
                            }
                        }
                    }
                }
                catch (ArgumentException argExp)
                {
                    // Each caught exception is wrapped with the operation-failure message and
                    // reported at i, so the progress handler lists it and the loop moves on to the
                    // next key.
                    Exception innerEx = new Exception(Properties.Resources.OperationFailure, argExp);
                    _workerThread.ReportProgress(i, innerEx);
                    if (_trace.TraceError)
                    {
                        Trace.WriteLine("The" + _component.GetType().ToString() + "is invalid");
                    }
                }
                catch (InvalidOperationException invExp)
                {
                    Exception innerEx = new Exception(Properties.Resources.OperationFailure, invExp);
                    _workerThread.ReportProgress(i, innerEx);
                }
                catch (Exception exp)
                {
                    Exception innerEx = new Exception(Properties.Resources.OperationFailure, exp);
                    _workerThread.ReportProgress(i, innerEx);
                }
            }
        }

        /// <summary>
        /// Both ShowElipsis and Separator always return true.
        /// </summary>
        public bool ShowElipsis
        {
            get { return true; }
        }

        public bool ShowOnContextMenu
        {
            get
            {
                // The command is hidden for an empty selection or when the first key is a Group.
                // DataObjectKeys is checked for null before Count is read.
                bool show = _component.DataObjectKeys != null
                    && _component.DataObjectKeys.Count != 0
                    && (_component.DataObjectKeys[0] as ObjectKey).ClassType != typeof(Group);
                if (show)
                {
                    foreach (ObjectKey objectKey in _component.DataObjectKeys)
                    {
                        // Only keys that carry an OnlineStatus property are checked. The item is
                        // hidden if any such controller is missing, is of type SA_8034CP_v3_00,
                        // already has a download in progress, or is Offline or Unknown. Keys
                        // without the property do not affect the result.
                        if (objectKey.ContainsProperty<OnlineStatus>("OnlineStatus"))
                        {
                            ApcController apc = ClientServerConnection.Instance.FindObject(objectKey, false) as ApcController;
                            if ((apc == null) || (apc.APCType == APCTypes.SA_8034CP_v3_00) || (apc.DownloadFirmware == DownloadFirmwareRequest.InProgress))
                            {
                                return false;
                            }
                            OnlineStatus status = apc.OnlineStatus;
                            if ((status == OnlineStatus.Offline) || (status == OnlineStatus.Unknown))
                            {
                                return false;
                            }
                        }
                    }
                }
                return show;
            }
        }

        public bool Separator
        {
            get { return true; }
        }


        /// <summary>
        /// Disposes and clears the component, dialog and worker. A second call finds all three
        /// fields null and only calls SuppressFinalize again.
        /// </summary>
        public void Dispose()
        {
            if (_component != null)
            {
                _component.Dispose();
            }
            if (_errorDialog != null)
            {
                _errorDialog.Dispose();
            }
            if (_workerThread != null)
            {
                _workerThread.Dispose();
            }
            _component = null;
            _errorDialog = null;
            _workerThread = null;
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Called from DoWork while the worker exists. A null result is ignored, and an Exception
        /// takes precedence over a Fault. Either is wrapped with the failure message and reported
        /// at index, so the progress handler lists it in the dialog.
        /// </summary>
        private void HandleServerResult(ServerResult result, int index)
        {
            if (result != null)
            {
                if (result.Exception != null)
                {
                    Exception innerEx = new Exception(Properties.Resources.OperationFailure, result.Exception);
                    _workerThread.ReportProgress(index, innerEx);
                    if (_trace.TraceError)
                    {
                        Trace.WriteLine(result.Exception + (result.Exception.InnerException == null ? "" : result.Exception.InnerException.ToString()));
                    }
                }
                else if (result.Fault != null)
                {
                    Exception innerEx = new Exception(Properties.Resources.OperationFailure, new DataServiceException(result.Fault.Message));
                    _workerThread.ReportProgress(index, innerEx);
                    if (_trace.TraceError)
                    {
                        Trace.WriteLine(result.Fault.Message);
                    }
                }
            }
        }
    }
}
