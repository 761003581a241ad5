using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;


namespace LanneDex.NextGen.Client.ClientComponents.IStarController
{
  /// <summary>
  /// Firmware Update executor
  /// </summary>
  public class FirmwareDownloadExecutor : IPromptExecutor
  {
    /// <summary> Update firmware executor - Trace switch </summary>
    private static TraceSwitch _trace = new TraceSwitch("Update firmware executor", "Update firmware executor Trace switch");
    /// <summary> Client component </summary>
    private IClientComponent _component;
    /// <summary> Error Dialog </summary>
    private MultipleErrorDialog _errorDialog;
    /// <summary> Thread for executing firmware update </summary>
    private BackgroundWorker _workerThread;
    /// <summary> The name of the firmware file </summary>
    private string _fileName;
    /// <summary> Variable for the download type </summary>
    private FirmwareDownloadType downloadType;
    /// <summary>Mutex to avoid progress contention on error dialog</summary>
    private Mutex _progressBusyMutex = new Mutex();

    /// <summary>
    /// Gets the menu text
    /// </summary>
    public string DisplayName
    {
      get { return Properties.Resources.UpdateFirmware; }
    }

    /// <summary>
    /// Gets or sets the client component associated with the menu
    /// </summary>
    public IClientComponent ClientComponent
    {
      get { return _component; }
      set { _component = value; }
    }

    /// <summary>
    /// Gets the icon associated with the command menu
    /// </summary>
    public Icon DisplayIcon
    {
      get { return null; }
    }

    /// <summary>
    /// Executes a menu action
    /// </summary>
    /// <param name="sender">The object that raised the event</param>
    /// <param name="args">Event arguments</param>
    public void Execute(object sender, EventArgs args)
    {
      Execute(args);
    }

    /// <summary>
    /// Executes a menu action
    /// </summary>
    /// <param name="args">Event arguments</param>
    /// <returns>Result for the command</returns>
    public object Execute(EventArgs args)
    {
      // Ensure that executor thread has a valid operator, otherwise request challenge from user
      if (_trace.TraceVerbose)
      {
        Trace.WriteLine("Executing Update firmware");
      }

      // The challenge runs only when the operator must be re-verified; a failed or cancelled
      // challenge ends the action before any permission check or dialog.
      if (ManualActionChallenge.Instance.ChallengeOperator() && !ManualActionChallenge.Instance.PerformChallenge(this))
      {
        return null;
      }

      // Ensure that current operator can execute this action, otherwise abort
      if (ClientComponentsManager.TheCurrentOperator.CanExecute(this))
      {
        if (_component.DataObjectKeys.Count == 0)
        {
          return null;
        }

        // Only one controller can be updated at a time, so a multiple selection is refused with an
        // error box instead of being narrowed to the first key.
        if (_component.DataObjectKeys.Count > 1)
        {
          // On right-to-left cultures the message box is mirrored; otherwise no options are
          // passed, since zero is the empty flag set.
          MessageBoxOptions options = CultureInfo.CurrentCulture.TextInfo.IsRightToLeft
            ? MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign
            : 0;

          MessageBox.Show(Properties.Resources.ErrorUpdateFirmware, Properties.Resources.Error, MessageBoxButtons.OK,
          MessageBoxIcon.Error,
          MessageBoxDefaultButton.Button1, options);
          return null;
        }

        // A bug was identified where the Client-side set up the values differently to the server.
        // In order to cope the iStarController value for FirmwareVersion is maintained only 
        // because it was unknown whether there were other code dependencies on this significant legacy code. 
        // So, A new code added for iStarController (v8.80) that provide consistancy, iStarController value of  FirmwareVersion 
        // is changed to FirmwareVersionStatus. So this will be the fix to find out whether the Firmware download is
        // allowed or not depending on the current Firmware.
       
        var istarController = ClientServerConnection.Instance.FindObject( _component.DataObjectKeys[0] as ObjectKey, false) as LanneDex.NextGen.Common.SecurityObjects.iStarController;

        if (istarController == null)
        {
          return null;
        }

        var prompt = new FirmwareDownloadPicker(istarController);

        var dialogResult = prompt.ShowDialog(Application.OpenForms[0]);

        // An OK with no file chosen is treated the same as Cancel, so the worker never starts with
        // an empty file name.
        if (dialogResult == DialogResult.Cancel || prompt.SelectedFirmwareFile.Length == 0)
        {
          return null;
        }

        _fileName = prompt.SelectedFirmwareFile;
        downloadType = prompt.DownloadType;
        _errorDialog = new MultipleErrorDialog();
        _errorDialog.CancelButtonText = Properties.Resources.Stop;
        _errorDialog.OverLapCancelAndOKButtons = true;
        _errorDialog.DialogResult = DialogResult.None;
        _errorDialog.Text = string.Format(CultureInfo.CurrentCulture, Properties.Resources.UpdatingFirmwareTo, _fileName);
        bool allowFirmwareDwld = true;
        // A boot image is refused when the controller already reports a boot build or a version
        // starting with "1.". Substring(0, 2) throws if the status string is shorter than two
        // characters.
        if (_fileName.Contains(".BOOT"))
        {
          if (istarController.FirmwareVersionStatus.Contains(".BOOT") || istarController.FirmwareVersionStatus.Substring(0, 2) == "1.")
          {
            allowFirmwareDwld = false;// stop the kgi to download .BOOT built as it will fail
          }
         
        }
  // When the download is refused, only OK is enabled and the Stop button stays off, so the dialog
  // just shows the refusal message.
  _errorDialog.EnableCancelButton = allowFirmwareDwld;
  _errorDialog.EnableOKButton = !allowFirmwareDwld;
  _errorDialog.Show();
        
  if(allowFirmwareDwld)
  {
   // A worker left over from an earlier run is cancelled and waited on before being replaced. Its
   // progress and completion handlers share the same dialog and component fields.
   if (_workerThread != null)
          {
            _workerThread.ProgressChanged -= _workerThread_ProgressChanged;
            _workerThread.RunWorkerCompleted -= _workerThread_RunWorkerCompleted;
            _workerThread.CancelAsync();

            // This wait runs on the UI thread, which must pump messages: the worker ends only once
            // its completion has run there.
            while (_workerThread.IsBusy)
            {
              Thread.Sleep(100);
              Application.DoEvents();
            }

            _workerThread.Dispose();
          }

  // WorkerReportsProgress and WorkerSupportsCancellation must be set before RunWorkerAsync, or
  // ReportProgress and CancelAsync throw.
  _workerThread = new ContextBackgroundWorker();
  _workerThread.DoWork += new DoWorkEventHandler(workerThread_DoWork);
  _workerThread.ProgressChanged += _workerThread_ProgressChanged;
  _workerThread.WorkerReportsProgress = true;
  _workerThread.WorkerSupportsCancellation = true;
  _workerThread.RunWorkerCompleted += _workerThread_RunWorkerCompleted;

  _workerThread.RunWorkerAsync();
}
        else
        {
          _errorDialog.AddError(string.Format(CultureInfo.CurrentCulture, Properties.Resources.KGIUpdateNotAllowed), null);
        }

      }

      return null;
    }

    /// <summary>
    /// Handler for RunWorkerCompleted
    /// </summary>
    /// <param name="sender">The object that raised the event</param>
    /// <param name="e">Event arguments</param>
    private void _workerThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {

      // Runs on the UI thread when the worker ends. The worker is released and nulled so that the
      // next Execute starts a fresh one.
      _workerThread.Dispose();
      _workerThread = null;
      _errorDialog.ProgressValue = 100;
      _errorDialog.EnableCancelButton = false;
      _errorDialog.EnableOKButton = true;
      // The dialog result set during the run picks the final message: Cancel means the operator
      // pressed Stop, Abort means the worker gave up, and anything else counts as success.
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

      // The component is disposed once the run finishes, so this executor cannot be executed again
      // afterwards.
      if (_component != null)
      {
        _component.Dispose();
      }

      _component = null;
    }

    /// <summary>
    /// Handler for progress changed
    /// </summary>
    /// <param name="sender">The object that raised the event</param>
    /// <param name="e">Event arguments</param>
    private void _workerThread_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      // The worker waits on and then releases this mutex before each controller, so it cannot
      // start the next controller while a progress report is being handled here.
      _progressBusyMutex.WaitOne();

      lock (this)
      {
        if (_errorDialog.DialogResult == DialogResult.None)
        {
          if (e.UserState is Exception)
          {
            Exception mex = e.UserState as Exception;
            
            _errorDialog.AddExceptionError(e.ProgressPercentage, mex);

          }
          else
          {
            _errorDialog.AddError(e.ProgressPercentage, e.UserState as string, null);
          }

          _errorDialog.Increment();

          // The bar wraps back to 1 instead of stopping at 100. The number of progress steps is
          // not known in advance.
          if (_errorDialog.ProgressValue >= 100)
          {
            _errorDialog.ProgressValue = 1;
          }

        }
        else
        {
//Handle the cancel operation and stop firmware update
          _workerThread.CancelAsync();
          if (_errorDialog.DialogResult == DialogResult.Cancel)
          {
            try
            {
              foreach (ObjectKey key in _component.DataObjectKeys)
              {

                // DoEvents keeps the dialog responsive while each controller is saved. Handlers
                // can run again inside it, which the mutex and the lock do not prevent on the same
                // thread.
                Application.DoEvents();

                var controller = ClientServerConnection.Instance.FindObject(key, false) as LanneDex.NextGen.Common.SecurityObjects.iStarController;
                if (controller != null)
                {
                  controller.DownloadFirmware = DownloadFirmwareRequest.Cancel;
                  ClientServerConnection.Instance.PersistObject(controller, ClientComponentsManager.TheCurrentOperator.DataServiceObject);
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
    /// DoWork event handle
    /// </summary>
    /// <param name="sender">The object that raised the event</param>
    /// <param name="e">Event arguments</param>
    private void workerThread_DoWork(object sender, DoWorkEventArgs e)
    {
     // The index starts at 1 and is raised before each controller is handled, so the first
     // controller reports 2. It is passed as the progress percentage and also paces the pauses
     // below.
     int index = 1;
      
      // iStar Firmware update - Make sure that an update to the status does not supercede another update before it is handled
      foreach (ObjectKey key in _component.DataObjectKeys)
      {
        Application.DoEvents();

        // No way to hook into the progress event until now checking when thread is free
        _progressBusyMutex.WaitOne();
        _progressBusyMutex.ReleaseMutex();
        ++index;
        // Check for thread cancelation
        if (_workerThread.CancellationPending)
        {
          foreach (ObjectKey canceKey in _component.DataObjectKeys)
          {
            Application.DoEvents();
            var controller = ClientServerConnection.Instance.FindObject(canceKey, false) as LanneDex.NextGen.Common.SecurityObjects.iStarController;

            //Signal cancel to firmware download
            if (controller != null)
            {
              controller.DownloadFirmware = DownloadFirmwareRequest.Cancel;
              ServerResult cancelResult = ClientServerConnection.Instance.PersistObject(controller, ClientComponentsManager.TheCurrentOperator.DataServiceObject);
              HandleServerResult(cancelResult, index);

              // Pause for a bit for the server action
              if ((index & 0x0f) == 0)
              {
                Thread.Sleep(50);

              }
            }
          }
        }

        try
        {
          LanneDex.NextGen.Common.SecurityObjects.iStarController controller = ClientServerConnection.Instance.FindObject(key, false) as LanneDex.NextGen.Common.SecurityObjects.iStarController;

          if (controller == null)
          {
            continue;
          }

          // See if we need to cancel the previous firmware download first
          if (controller.DownloadFirmware == DownloadFirmwareRequest.Start)
          {
            controller.DownloadFirmware = DownloadFirmwareRequest.Cancel;
            ServerResult cancelPreviousResult = ClientServerConnection.Instance.PersistObject(controller, ClientComponentsManager.TheCurrentOperator.DataServiceObject);
            HandleServerResult(cancelPreviousResult, index);
          }

          // Update files
          _workerThread.ReportProgress(index, string.Format(CultureInfo.CurrentCulture, Properties.Resources.UpdatingFirmware, controller.Name));
          controller.DownloadFirmware = DownloadFirmwareRequest.Start;
          controller.NewFirmwareVersion = _fileName;
          controller.FirmwareRequestType = downloadType;
          ServerResult res = ClientServerConnection.Instance.PersistObject(controller, ClientComponentsManager.TheCurrentOperator.DataServiceObject);
          HandleServerResult(res, index);

          // Pause for a bit for the server action
          if ((index & 0x0f) == 0)
          {
            Thread.Sleep(50);
          }

          // The worker polls the controller every 500 ms until the dialog result leaves None. The
          // stop button or one of the outcomes below sets it.
          while (_errorDialog.DialogResult == DialogResult.None)
          {
            Application.DoEvents();

            // Updated on server (event received) or cancel requested from the progress dialog or 
            // the controller is no longer a valid member of this partition
            Thread.Sleep(500);
            controller = ClientServerConnection.Instance.FindObject(key, false) as LanneDex.NextGen.Common.SecurityObjects.iStarController;
            // A controller that has vanished, gone idle, or stopped responding ends the wait with
            // Abort, which the completion handler reports as a failure.
            if ((controller == null) || (controller.DownloadFirmware == NextGen.Common.SecurityObjectDefinitions.DownloadFirmwareRequest.Unknown)
              || (controller.CommunicationStateStatus == iStarCommState.iStarCommLoss))
            {
              _errorDialog.DialogResult = DialogResult.Abort;
              _workerThread.ReportProgress(100);
              break;
            }
            else if (controller.DownloadFirmware == DownloadFirmwareRequest.InProgress)
            {
              _workerThread.ReportProgress(100);
            }
            else if (controller.DownloadFirmware == DownloadFirmwareRequest.Compleleted)
            {
              _errorDialog.DialogResult = DialogResult.OK;
              _workerThread.ReportProgress(100);
              break;
            }
            else if (controller.DownloadFirmware == DownloadFirmwareRequest.Cancel)
            {
              _workerThread.ReportProgress(100);
              break;
            }
          }
        }
        catch (ArgumentException x)
        {
          var ex = new Exception(Properties.Resources.OperationFailure, x);
          _workerThread.ReportProgress(index, ex);

          if (_trace.TraceError)
          {
            Trace.WriteLine("The" + _component.GetType().ToString() + "is invalid");
          }
        }
        catch (InvalidOperationException x)
        {
          var ex = new Exception(Properties.Resources.OperationFailure, x);
          _workerThread.ReportProgress(index, ex);

         }
        catch (Exception x)
        {
          var ex = new Exception(Properties.Resources.OperationFailure, x);
          _workerThread.ReportProgress(index, ex);
        }
      }
    }

    /// <summary>
    /// Method to handle the results of a Server call
    /// </summary>
    /// <param name="result">The result</param>
    /// <param name="index">The current progress index</param>
    private void HandleServerResult(ServerResult result, int index)
    {
      // A null result is ignored. An exception takes priority over a fault, and either one is
      // wrapped so the dialog shows the common failure text with the cause inside.
      if (result != null)
      {
        if (result.Exception != null)
        {
          Exception failure = new Exception(Properties.Resources.OperationFailure, result.Exception);

          _workerThread.ReportProgress(index, failure);

          if (_trace.TraceError)
          {
            Trace.WriteLine(result.Exception.ToString() + (result.Exception.InnerException == null ? "" : result.Exception.InnerException.ToString()));
          }
        }
        else if (result.Fault != null)
        {
          Exception ex = new Exception(Properties.Resources.OperationFailure, new DataServiceException(result.Fault.Message));

          _workerThread.ReportProgress(index, ex);

          if (_trace.TraceError)
          {
            Trace.WriteLine(result.Fault.Message);
          }
        }
      }
    }

    /// <summary>
    /// Gets if elipsis should be shown or not
    /// </summary>
    public bool ShowElipsis
    {
      get { return true; }
    }

    /// <summary>
    /// Gets a value indicating whether the command action should appear as a context menu selection
    /// </summary>
    public bool ShowOnContextMenu
    {
      get
      {
        // Check that the component object keys are multiples and not a group
        bool showOnContext = _component.DataObjectKeys != null && _component.DataObjectKeys.Count != 0 && ((_component.DataObjectKeys[0] as ObjectKey).ClassType != typeof(Group));

        if (showOnContext)
        {
          foreach (ObjectKey key in _component.DataObjectKeys)
          {
            // Make sure that the iStar is online and not already updating
            if (key.ContainsProperty<OnlineStatus>("OnlineStatus"))
            {
                var controller = ClientServerConnection.Instance.FindObject(key, false) as iStarController;
                // ST700 and ST700E controllers never get this menu item.
                if (controller != null && (controller.ControllerType == ControllerTypes.ST700 || controller.ControllerType == ControllerTypes.ST700E))
                {
                    return false;
                }
                if ((controller == null) || (controller.DownloadFirmware == DownloadFirmwareRequest.Start)
              || (controller.DownloadFirmware == DownloadFirmwareRequest.InProgress))
                {
                    return false;
                }

                if (controller.OnlineStatus != OnlineStatus.Online)
                {
                    return false;
                }

                // An update is not offered while the controller is reached only through its
                // secondary connection.
                if (controller.ConnectionPathStatus == iStarConnType.SecondaryConnection)
                {
                    return false;
                }
            }
          }
        }

        return showOnContext;
      }
    }

    /// <summary>
    /// Gets a value indicating whether a separator should be drawn in a command menu
    /// </summary>
    public bool Separator
    {
      get { return true; }
    }

    /// <summary>
    /// Releases resources held by the executor
    /// </summary>
    public void Dispose()
    {
      // Any of these fields may already be null, because the completion handler releases the
      // worker and the component itself.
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
  }
}
