using System;
using System.Collections;
using System.ComponentModel;
using System.Data.OleDb;
using System.Diagnostics;
using System.Drawing;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework
{
    /// <summary>
    /// Delegate for the <see cref="MultiselectionProgressExecutor"/> class. Knows how to execute the executor.
    /// </summary>
    public abstract class MultiselectionProgressExecutor : IExecutor
    {
        #region Enumerations
        /// <summary>
        /// Completion status of progress operation.
        /// </summary>
        public enum CompletionStatus
        {
            /// <summary>
            /// Process completed without errors - every element of collection was processed successfully.
            /// </summary>
            StatusCompleted = 0,
            /// <summary>
            /// Process ended with errors - operation was not performed on at least one element of collection, however some elements were processed successfully.
            /// </summary>
            StatusCompletedWithErrors,
            /// <summary>
            /// Operation canceled by user.
            /// </summary>
            StatusCanceled,
            /// <summary>
            /// Operation was aborted due to fatal error, for example loss of conection to server.
            /// </summary>
            StatusAborted
        }
        #endregion

        #region Member Variables
        /// <summary>
        /// Static, so one trace switch is shared by every derived executor.
        /// </summary>
        private static TraceSwitch _trace = new TraceSwitch("MultiselectionProgressExecutor", "MultiselectionProgress executor Trace switch");

        private IClientComponent _clientComponent;

        private MultipleErrorDialog _progressDialog;

        private BackgroundWorker _workerThread;

        /// <summary>
        /// By default failures are worded as delete failures; derived executors for other
        /// operations override ErrorMessageFormat.
        /// </summary>
        private string _errorMessageFormat = Resources.DeleteExecutorUnableToDelete;

        private int _errorCount;
        /// <summary>
        /// -1 means no object has been reported yet; ProgressChanged compares against it to tell a
        /// start message from the matching completion message.
        /// </summary>
        private int _lastObjectIndex = -1;
        // if during processing an object triggers abortion of the whole progress - this flag is set
        // it required to distignuish between explicitly cancelled progress and an aborted one
        private bool _isAborted;
        // Number of objects that were sucessfully processed - used to pinpoint the position of a progress bar correctly
        // when we process a single object and update the progressbar but then in the same iteration further complete the task
        // in a separate thread
        private int _runningSuccessCount;
        /// <summary>
        /// Flag determins whether progress was canceled by the operator or by the system (because of errors)
        /// </summary>
        private bool _cancelledByOperator;

        /// <summary>
        /// An instance of ISelectionColumnContainer if executor initiated from such, if not - null.
        /// </summary>
        private ISelectionColumnContainer _columnContainer;

        #endregion

        /// <summary>
        /// Gets the display name of executor.
        /// </summary>
        /// <value>The display name.</value>
        /// <seealso cref="LanneDex.CrossFire.Client.Core.IExecutor.DisplayName" />
        public abstract string DisplayName { get; }

        /// <summary>
        /// Gets the display icon of executor.
        /// </summary>
        /// <value>The display icon.</value>
        /// <seealso cref="LanneDex.CrossFire.Client.Core.IExecutor.DisplayIcon" />
        public abstract Icon DisplayIcon { get; }

        /// <summary>
        /// Gets a value indicating whether [show on context menu].
        /// </summary>
        /// <value><c>true</c> if [show on context menu]; otherwise, <c>false</c>.</value>
        /// <seealso cref="LanneDex.CrossFire.Client.Core.IExecutor.ShowOnContextMenu" />
        public abstract bool ShowOnContextMenu { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is a separator executor.
        /// </summary>
        /// <value><c>true</c> if separator; otherwise, <c>false</c>.</value>
        /// <seealso cref="LanneDex.CrossFire.Client.Core.IExecutor.Separator" />
        public abstract bool Separator { get; }

        /// <summary>
        /// Should show parameters dialog (if dialog needed for executor).
        /// </summary>
        /// <param name="parentForm">The parent form.</param>
        /// <returns>True if OK to continue with execution, otherwise false. Returns also false if cancel from the dialog.</returns>
        protected abstract bool ShowParametersDialog(Form parentForm);

        /// <summary>
        /// Executes specified action.
        /// <para/>
        /// Derived classes implement specific logic here.
        /// </summary>
        /// <param name="objectIndex">Index of an object of the collection being processed.</param>
        /// <param name="objectKey">Object key of an object of the collection being processed.</param>
        /// <returns></returns>
        protected abstract ServerResult Execute(int objectIndex, ObjectKey objectKey);

        /// <summary>
        /// Should be called after the process have been completed.
        /// <para/>
        /// Provides information about the result of execution of the whole operation.
        /// </summary>
        /// <param name="status">Completion status. E.g. Success / Cancel / Abort</param>
        protected abstract void ExecutionCompleted(CompletionStatus status);

        /// <summary>
        /// Gets the progress title, that is shown in the title of progress dialog.
        /// </summary>
        /// <value>The progress title.</value>
        protected abstract string ProgressTitle { get; }

        /// <summary>
        /// Defines progress message that is shown for every object being processed.
        /// </summary>
        /// <param name="objectKey">Object being processed.</param>
        /// <param name="afterCompletion">
        /// A value indicating whether progress message which is about to be shown should be shown 
        /// before object processing or after their completion - like '... {0} will be processed' 
        /// versus '... {0} successfully processed'
        /// </param>
        /// <returns>Message to be shown.</returns>
        protected abstract string ProgressMessage(ObjectKey objectKey, bool afterCompletion);

        #region IExecutor interface implementation
        /// <summary>
        /// Gets or sets the client component.
        /// </summary>
        /// <value>The client component.</value>
        /// <seealso cref="LanneDex.CrossFire.Client.Core.IExecutor.ClientComponent" />
        public virtual IClientComponent ClientComponent
        {
            set { _clientComponent = value; }
            get { return _clientComponent; }
        }

        /// <summary>
        /// Executes the executor with specified parameters.
        /// </summary>
        /// <param name="sender">Originator of this event.</param>
        /// <param name="args">Parameters for executing operation, such as partition id in EventArgs.</param>
        /// <seealso cref="LanneDex.CrossFire.Client.Core.IExecutor.Execute" />
        public virtual void Execute(object sender, EventArgs args)
        {
            ToolStripItem toolStripItem = sender as ToolStripItem;
            // The owning tool strip's Tag is where a selection column container is found, when the
            // command was started from one.
            ToolStrip toolStrip = toolStripItem != null ? toolStripItem.Owner : null;

            _columnContainer = toolStrip != null ? toolStrip.Tag as ISelectionColumnContainer : null;

            this.Execute(args);
        }

        /// <summary>
        /// Executes the executor with specified parameters.
        /// </summary>
        /// <param name="args">Parameters for executing operation, such as partition id in EventArgs.</param>
        /// <returns>
        /// A form, if a new instance of a form was opened; <b>null</b> otherwise.
        /// </returns>
        public virtual object Execute(EventArgs args)
        {
            Form infoParent = null;
            // The first open form is used as the parent for the dialogs; when no form is open they
            // get no owner.
            if (Application.OpenForms.Count > 0)
            {
                infoParent = Application.OpenForms[0];
            }

            if (this.CanExecute())
            {
                if (this.ShowParametersDialog(infoParent))
                {
                    // A worker left over from an earlier run is cancelled and waited for before a
                    // new one starts, so two runs never share the dialog and counters.
                    if (_workerThread != null)
                    {
                        BackgroundWorker previousWorker = _workerThread;
                        previousWorker.CancelAsync();

                        // The wait pumps messages on the UI thread, so the old worker's progress
                        // and completion handlers can run during this loop.
                        while (previousWorker.IsBusy)
                        {
                            Thread.Sleep(100);
                            Application.DoEvents();
                        }

                        previousWorker.Dispose();
                    }

                    _progressDialog = this.CreateProgressDialog();
                    _progressDialog.Show(infoParent);

                    _errorCount = 0;
                    _isAborted = false;
                    _runningSuccessCount = 0;
                    _lastObjectIndex = -1;
                    _cancelledByOperator = false;
                    // A new worker is made for each run because the completion handler disposes
                    // the worker and sets the field to null.
                    _workerThread = new ContextBackgroundWorker();
                    _workerThread.DoWork += new DoWorkEventHandler(this._workerThread_DoWork);
                    _workerThread.ProgressChanged += new ProgressChangedEventHandler(this._workerThread_ProgressChanged);
                    _workerThread.WorkerReportsProgress = true;
                    _workerThread.WorkerSupportsCancellation = true;
                    _workerThread.RunWorkerCompleted += _workerThread_RunWorkerCompleted;
                    _workerThread.RunWorkerAsync();
                }
            }
            // Runs whether or not execution started; the work itself continues in the background
            // after this returns.
            Cursor.Current = Cursors.Default;

            return null;
        }
        #endregion IExecutor interface implementation

        /// <summary>
        /// Gets the SuccessCount - the number of successfully processed objects up to the moment.
        /// </summary>
        /// <value>The number of successfully processed objects up to the moment.</value>
        protected virtual int SuccessCount
        {
            get { return _runningSuccessCount; }
        }

        /// <summary>
        /// Gets the error count - number of not successfully processed objects up to the moment.
        /// </summary>
        /// <value>The number of not successfully processed objects up to the moment.</value>
        protected virtual int ErrorCount
        {
            get { return _errorCount; }
        }

        /// <summary>
        /// Gets the progress dialog instance.
        /// </summary>
        /// <value>The progress dialog.</value>
        protected MultipleErrorDialog ProgressDialog
        {
            get { return _progressDialog; }
        }

        /// <summary>
        /// Gets the columns selection container (if any)
        /// </summary>
        protected ISelectionColumnContainer ColumnContainer
        {
            get { return _columnContainer; }
        }

        /// <summary>
        /// Determines whether this instance can execute.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance can execute; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool CanExecute()
        {
            return ClientComponentsManager.TheCurrentOperator.CanExecute(this);
        }

        /// <summary>
        /// Gets the name of the object. 
        /// <para/>
        /// To be shown on UI.
        /// <para/>
        /// <remarks>
        /// We do not use IT Name if available for object because this method returns
        /// the object type name if no suitable name has been found.
        /// </remarks>
        /// </summary>
        protected static String GetObjectName(ObjectKey objKey)
        {
            string name;

            // A key without a string Name property falls back to the CLR type name, such as Door.
            if (objKey.ContainsProperty<string>("Name"))
            {
                name = (string)objKey.Tag["Name"];
            }
            else
            {
                name = objKey.ClassType.Name;
            }

            return name;
        }

        /// <summary>
        /// Gets the common base type for all of selected object keys.
        /// </summary>
        /// <param name="selectedObjectKeys">The selected object keys.</param>
        /// <returns>Type of base class or <see cref="object"/> if object keys are of multiple, unrelated types</returns>
        protected static Type GetCommonBaseType(IList selectedObjectKeys)
        {
            // With an empty list the loop never runs and the result is object.
            Type baseType = null;
            foreach (ObjectKey objKey in selectedObjectKeys)
            {
                if (baseType == null)
                {
                    baseType = objKey.ClassType;
                }
                else
                {
                    baseType = GetCommonBaseType(baseType, objKey.ClassType);
                }
            }

            return baseType ?? typeof(object);
        }

        /// <summary>
        /// Gets the common base type for two inheritance objects
        /// </summary>
        /// <param name="type1">The type1.</param>
        /// <param name="type2">The type2.</param>
        /// <returns>Type of base class or <see cref="object"/> if object keys are of multiple, unrelated types</returns>
        private static Type GetCommonBaseType(Type type1, Type type2)
        {
            Type commonType = type1;
            // Walks both types up their hierarchy until one contains the other. For example, two
            // sibling classes with a shared parent resolve to that parent; unrelated types end at
            // object.
            if (type1 == type2 || type1.IsSubclassOf(type2))
            {
                commonType = type2;
            }
            else if (!type2.IsSubclassOf(type1))
            {
                // Both base types are taken in one step. This still finds the common ancestor
                // because the subclass checks above test every pair seen along the way.
                commonType = GetCommonBaseType(type1.BaseType, type2.BaseType);
            }

            return commonType;
        }

        /// <summary>
        /// Called on exception of common type.
        /// Ignores typical for multiple objects execution exceptions - there is a special fault contract for this kind of operations,
        /// and otherwise - wraps exceptions into <see cref="ServerResult"/>
        /// </summary>
        protected ServerResult OnException(Exception except)
        {
            ServerResult result = null;
            CrossFireException crossFireEx = except as CrossFireException;
            if (crossFireEx != null)
            {
                // A server fault is preferred over an inner exception, so the result is treated as
                // a fault and shown with ErrorMessageFormat.
                if (crossFireEx.Fault != null)
                {
                    result = new ServerResult(crossFireEx.Fault);
                }
                else if (crossFireEx.InnerException != null)
                {
                    result = new ServerResult(crossFireEx.InnerException);
                }
                else
                {
                    result = new ServerResult(crossFireEx);
                }
            }
            else
            {
                result = new ServerResult(except);
            }

            return result;
        }

        /// <summary>
        /// Checks server result for error
        /// </summary>
        /// <param name="result">Server result.</param>
        /// <returns>True if result of request contains error.</returns>
        protected bool IsError(ServerResult result)
        {
            // A null result is taken as success.
            return result != null && (result.Fault != null || result.Exception != null);
        }

        /// <summary>
        /// Handles the exception that can be the result of the server execution.
        /// Output is into tracing and progress dialog.
        /// </summary>
        /// <param name="result">Result of server execution.</param>
        /// <param name="objectIndex">Object index of the object which triggered the error. Set to -1 if error is not related to the particular object.</param>
        protected void HandleException(ServerResult result, int objectIndex)
        {
            if (result.Exception != null)
            {
                Exception ex = new Exception(Resources.OperationFailure, result.Exception);

                // Only errors tied to an object are shown in the dialog; an objectIndex of -1 is
                // only traced.
                if ((objectIndex >= 0) && (_workerThread != null))
                {
                    _workerThread.ReportProgress(objectIndex, ex);
                }

                if (_trace.TraceError) Trace.WriteLine(result.Exception.ToString() + (result.Exception.InnerException == null ? "" : result.Exception.InnerException.ToString()));
            }
            else if (result.Fault != null)
            {
                // ErrorMessageFormat must contain {0}, which receives the fault message.
                Exception ex = new Exception(String.Format(ErrorMessageFormat, result.Fault.Message));

                if ((objectIndex >= 0) && (_workerThread != null))
                {
                    _workerThread.ReportProgress(objectIndex, ex);
                }

                if (_trace.TraceError) Trace.WriteLine(result.Fault.Message);
            }
        }

        /// <summary>
        /// Gets or sets the error message format.
        /// </summary>
        /// <value>The error message format.</value>
        protected string ErrorMessageFormat
        {
            get { return _errorMessageFormat; }
            set { _errorMessageFormat = value; }
        }

        /// <summary>
        /// Creates the progress dialog.
        /// </summary>
        /// <returns>New progress dialog instance, parametrized for the executed action.</returns>
        protected MultipleErrorDialog CreateProgressDialog()
        {
            MultipleErrorDialog progressDialog = new MultipleErrorDialog();
            progressDialog.EnableCancelButton = true;
            progressDialog.CancelButtonText = Resources.Stop;
            progressDialog.EnableOKButton = false;
            progressDialog.OverLapCancelAndOKButtons = true;
            // The item count matches the number of selected keys, and objects are numbered from 1
            // up to that count in DoWork.
            progressDialog.ItemCount = ClientComponent.DataObjectKeys.Count;
            progressDialog.Text = this.ProgressTitle;
            if (this.DefineCustomAction(progressDialog))
            {
                // The custom button is shown but starts disabled; derived classes decide when to
                // enable it.
                progressDialog.EnableCustomActionButton = false;
                progressDialog.ShowCustomActionButton = true;
            }
            
            return progressDialog;
        }

        /// <summary>
        /// Defines the custom action.
        /// </summary>
        /// <param name="progressDialog">Progress dialog instance.</param>
        /// <returns>Value indicating whether a custom action should be defined for the progress dialog, i.e. third button is needed.</returns>
        protected virtual bool DefineCustomAction(MultipleErrorDialog progressDialog)
        {
            return false;
        }

        private void _workerThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Any dialog result other than None counts as cancelled, even when the worker also
            // aborted; otherwise abort comes before errors and errors before success.
            CompletionStatus status = (_progressDialog.DialogResult == DialogResult.None ? (_isAborted ? CompletionStatus.StatusAborted : (_errorCount > 0 ? CompletionStatus.StatusCompletedWithErrors : CompletionStatus.StatusCompleted)) : CompletionStatus.StatusCanceled);
            try
            {
                this.ExecutionCompleted(status);
            }
            catch (Exception except)
            {
                HandleException(OnException(except), -1);
            }
            finally
            {
                // The worker is always released and the dialog switched to its OK state, even if
                // ExecutionCompleted throws.
                _workerThread.Dispose();
                _workerThread = null;
                _progressDialog.EnableCancelButton = false;
                _progressDialog.EnableOKButton = true;
            }
        }


        private void _workerThread_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            lock (this)
            {
                // Once the dialog has a result, for example after Stop, further progress is not
                // shown and the worker is asked to cancel.
                if (_progressDialog.DialogResult == DialogResult.None)
                {
                    int objectIndex = e.ProgressPercentage;
                    if (e.UserState is Exception)
                    {
                        Exception ex = e.UserState as Exception;

                        // Recording the error's index means any later message for that index
                        // counts as a completion, though the error path never sends one.
                        _errorCount ++;
                        _lastObjectIndex = objectIndex;
                        this.ReportException(objectIndex, ex);
                    }
                    else
                    {
                        // Each object reports twice with the same index: first the start message,
                        // then the completion message. The second report with that index counts as
                        // a success.
                        bool afterCompletion = (objectIndex == _lastObjectIndex);
                        if (!afterCompletion)
                        {
                            _lastObjectIndex = objectIndex;
                        }

                        if (afterCompletion) _runningSuccessCount ++;
                        ReportMessage(objectIndex, e.UserState as String, afterCompletion);
                    }

                    // The progress percentage carries the object index, which can go above 100.
                    // The dialog's ItemCount is the number of selected keys, which sets the scale.
                    _progressDialog.ProgressValue = e.ProgressPercentage;
                }
                else
                {
                    _workerThread.CancelAsync();
                }
            }
        }

        /// <summary>
        /// Reports an exception on progress dialog.
        /// <para/>
        /// Can be overriden to change behavior.
        /// </summary>
        /// <param name="objectIndex">Object index.</param>
        /// <param name="exception">Exception.</param>
        protected virtual void ReportException(int objectIndex, Exception exception)
        {
            ProgressDialog.AddExceptionError(objectIndex, exception);
        }

        /// <summary>
        /// Reports executing message on progress dialog.
        /// <para/>
        /// Can be overriden to change behavior.
        /// </summary>
        /// <param name="objectIndex">Object index.</param>
        /// <param name="message">Message to be reported.</param>
        /// <param name="afterCompletion">
        /// <para/>
        /// A value indicating whether message is reported after successfull completion of operation with an object. In that case 
        /// its value is <c>true</c>. 
        /// <para/>
        /// In that case reported message shows that operation completed successfully. 
        /// <para/>E.g. 
        /// <para/>
        /// <c> Identification Badge 12345 successfully deleted</c>
        /// <para/>
        /// or
        /// <para/>
        /// <c> Cardholder 'John Smith' successfully created.</c>
        /// </param>
        protected virtual void ReportMessage(int objectIndex, string message, bool afterCompletion)
        {
            ProgressDialog.AddError(objectIndex, message);
        }

        private void _workerThread_DoWork(object sender, DoWorkEventArgs e)
        {
            Thread.CurrentThread.Priority = ThreadPriority.BelowNormal;

            int objectIndex = 0;
            
            // Subscribed from the worker thread; the flag set by the handler lets the catch-up
            // loops stop waiting once the operator cancels.
            _progressDialog.CanceledByOperator += _progressDialog_CanceledByOperator;

            foreach (ObjectKey objectKey in ClientComponent.DataObjectKeys)
            {
                // Incremented before the cancel check, so the first object is 1 and indexes match
                // the 1-based progress values.
                objectIndex++;
                if (_workerThread.CancellationPending)
                {
                    break;
                }

                // Here we introduce a bit of sleeping to give a chance for the progress bar to display steps -
                // when the actual performing of executing the executor is fast.
                if (objectIndex % 500 == 0)
                    Thread.Sleep(50);

                try
                {
                    // objectName is not used below.
                    string objectName = GetObjectName(objectKey);
                    _workerThread.ReportProgress(objectIndex, this.ProgressMessage(objectKey, false));
                    ServerResult result = this.Execute(objectIndex, objectKey);
                    if (IsError(result))
                    {
                        HandleException(result, objectIndex);
                    }
                    else
                    {
                        _workerThread.ReportProgress(objectIndex, this.ProgressMessage(objectKey, true));
                    }

                    // If the progress bar is more than 5 steps behind - "catch it up" (the operator would notice progress bar steps a bit later then operation is continued
                    // but end progress value and actual operation would be in sync)

                    if (_progressDialog.ProgressValue < objectIndex - 5)
                    {
                        while (_progressDialog.ProgressValue < objectIndex && !_cancelledByOperator)
                        {
                            Thread.Sleep(50);
                            Application.DoEvents();
                        }
                    }

                    // A second wait that also stops once the dialog has any result, so Stop ends
                    // it even if the cancel event was not seen.
                    if (ProgressDialog.ProgressValue < objectIndex - 5)
                    {
                        while (ProgressDialog.ProgressValue < objectIndex && (ProgressDialog.DialogResult == DialogResult.None && !_cancelledByOperator))
                        {
                            Thread.Sleep(50);
                            Application.DoEvents();
                        }
                    }
                }
                catch (SocketException sockEx)
                {
                    Exception ex = new Exception(Resources.RemotingError, sockEx);
                    _workerThread.ReportProgress(objectIndex, ex);
                    if (_trace.TraceError) Trace.WriteLine("Lost connection to the server");
                    _isAborted = true;
                    break;
                }
                catch (ArgumentException argEx)
                {
                    Exception ex = new Exception(Resources.OperationFailure, argEx);
                    _workerThread.ReportProgress(objectIndex, ex);
                    if (_trace.TraceError) Trace.WriteLine("The" + ClientComponent.GetType().ToString() + "is invalid");
                    _isAborted = true;
                    break;
                }
                catch (InvalidOperationException opExecpt)
                {
                    // this exception happens when obsolete data is left inside the collection and we try to delete
                    // the object by its obsolete key
                    Exception ex = new Exception(Resources.OperationFailure, opExecpt);
                    _workerThread.ReportProgress(objectIndex, ex);
                    _isAborted = true;
                    break;
                }
                catch (Exception ex)
                {
                    HandleException(OnException(ex), objectIndex);
                    _isAborted = true;
                    break;
                }
            }

            _progressDialog.CanceledByOperator -= _progressDialog_CanceledByOperator;
        }

        void _progressDialog_CanceledByOperator(object sender, EventArgs e)
        {
            _cancelledByOperator = true;
        }

        /// <summary>
        /// Gets the trace switch.
        /// </summary>
        /// <value>The trace switch.</value>
        protected TraceSwitch TraceSwitch
        {
            get
            {
                return _trace;
            }
        }
    }
}
