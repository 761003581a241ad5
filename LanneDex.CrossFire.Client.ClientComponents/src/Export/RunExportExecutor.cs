/*
 * Runs the export defined by the single object selected in a client component and shows its
 * progress in a dialog. Execute first validates the active partition's locality against the main
 * server, then StartExportThread decodes the data descriptors from the export's XML schema. It
 * opens a progress dialog, logs the operator activity and starts an ExportProcessor worker. The
 * worker's progress events update one dialog row per descriptor, tracked by
 * _currentDescriptorIndex, and cancellation from the dialog sets the processor's status before
 * cancelling. The completion handler writes a final status line and releases the processor,
 * component and descriptors through DisposeResources, which the blocking Execute overload also
 * calls once the worker is no longer busy.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;

using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using System.Threading;

namespace LanneDex.CrossFire.Client.ClientComponents.Export
{
    public class RunExportExecutor : IExecutor
    {
        /// <summary>
        /// One switch is shared by every executor and gates all of this class's trace output.
        /// </summary>
        private static TraceSwitch _trace = new TraceSwitch("Run export executor", "Run export executor Trace switch");
        private IClientComponent _component;
        private MultipleErrorDialog _fetcherDialog;
        private ExportProcessor _processor;
        /// <summary>
        /// Set by StartExportThread from the decoded schema; each descriptor matches one dialog row
        /// at the same position. DisposeResources disposes every descriptor and sets the field back
        /// to null.
        /// </summary>
        ICollection<DataDescriptor> _dataFetchDescriptors = null;
        /// <summary>
        /// Index of the first descriptor not yet reported as completed; status refreshes touch only
        /// rows from here on, and it only moves forward.
        /// </summary>
        int _currentDescriptorIndex;

        #region IExecutor Members

        public string DisplayName
        {
            get { return ClientComponents.Properties.Resources.Run; }
        }

        public Icon DisplayIcon 
        {
            get
            {
                return _component.DisplayIcon;
            }
        }

        public IClientComponent ClientComponent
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

        /// <summary>
        /// Blocks the caller until the export finishes, pumping Windows messages every 100 ms so
        /// the dialog and progress events stay live. If no processor was started (the object was
        /// missing or validation threw), the loop is skipped and cleanup runs at once.
        /// </summary>
        public void Execute(object sender, EventArgs args)
        {
            Execute(args);

            while (_processor != null && _processor.IsBusy)
            {
                Thread.Sleep(100);
                System.Windows.Forms.Application.DoEvents();
            }

            DisposeResources();
        }

        /// <summary>
        /// Always returns null; any failure during validation or start-up is shown to the operator
        /// in an error box rather than thrown.
        /// </summary>
        public object Execute(EventArgs args)
        {
            if (_trace.TraceVerbose)
            {
                Trace.WriteLine("Executing Run Export");
            }


            try
            {
                // Validation runs before anything is created, so if it throws, no dialog,
                // descriptors or worker exist yet.
                AppServerValidationHelper.ValidatePartitionLocality(ConfigurableClassLocalityType.MainServer, ClientComponentsManager.TheCurrentOperator.ActivePartition, new ExportResult());
                StartExportThread();
            }
            catch (Exception exeption)
            {
                string errorMessage = string.Format(ClientComponents.Properties.Resources.ExportError, exeption.Message);
                MessageBox.Show(errorMessage, ClientComponents.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);

                if (_trace.TraceError)
                {
                    // The inner exception, if any, is appended directly after the outer one, with
                    // no separator.
                    Trace.WriteLine(exeption.ToString() + (exeption.InnerException == null ? "" : exeption.InnerException.ToString()));
                }
            }
            return null;
        }

        public bool ShowOnContextMenu
        {
            get
            {
                // The command is offered only when exactly one object is selected and that object
                // is not a Group.
                return (_component != null && _component.DataObjectKeys.Count == 1 && (_component.DataObjectKeys[0] as ObjectKey).ClassType != typeof(Group));
            }
        }
        public bool Separator
        {
            get 
            {
                return false; 
            }
        }
        #endregion

        /// <summary>
        /// Picks a status template with a {0} placeholder and fills it with the translated name of
        /// the descriptor's type. Statuses not listed, such as Unknown (used for a descriptor that
        /// failed), fall back to "Unknown status - {0}", e.g. "Unknown status - " followed by the
        /// type name.
        /// </summary>
        private string GetProgressStatus(ExportResultStatus status, Type type)
        {
            string result = "Unknown status - {0}";
            switch (status)
            {
                case ExportResultStatus.InProgress: result = ClientComponents.Properties.Resources.ExportProgressStarted; break;
                case ExportResultStatus.Pending: result = ClientComponents.Properties.Resources.ExportProgressPending; break;
                case ExportResultStatus.Completed: result = ClientComponents.Properties.Resources.ExportProgressCompleted; break;
                case ExportResultStatus.Aborted: result = ClientComponents.Properties.Resources.ExportProgressAborted; break;
                case ExportResultStatus.Cancelled: result = ClientComponents.Properties.Resources.ExportProgressCanceled; break;
            }

             return string.Format(result, CoreUtilities.GetTranslatedNameFromType(type));
        }

        private void StartExportThread()
        {
            // If the key no longer resolves to an IExport, the method only traces and returns, so
            // no dialog appears and _processor stays as it was.
            IExport iExport = ClientServerConnection.Instance.FindObject(_component.DataObjectKeys[0] as ObjectKey) as IExport;
            if (iExport == null)
            {
                if (_trace.TraceError)
                {
                    Trace.WriteLine(ClientComponents.Properties.Resources.ObjectDeleted);
                }
                return;
            }

            IDataDescriptorSerializer dataQuery = new DataQueryService();
            _dataFetchDescriptors = dataQuery.XmlDecodeDescriptors(iExport.XmlEncodedDataSchema);

            _fetcherDialog = new MultipleErrorDialog();
            _fetcherDialog.OverLapCancelAndOKButtons = true;
            _fetcherDialog.EnableCancelButton = true;
            _fetcherDialog.Text = ClientComponents.Properties.Resources.ExportingData;
            _fetcherDialog.CanceledByOperator += new EventHandler(_fetcherDialog_CanceledByOperator);
            // Marks every row from _currentDescriptorIndex on as Pending before the worker starts.
            UpdateExportProgress(ExportResultStatus.Pending);
            _fetcherDialog.AddError(string.Format(ClientComponents.Properties.Resources.ExportProgressStarted, DateTime.Now), null);

            // An earlier worker is unhooked before it is cancelled, so its late events cannot
            // write into the new dialog. It is then waited on, while messages are pumped, and
            // disposed before being replaced.
            if (_processor != null)
            {
                _processor.ProgressChanged -= new ProgressChangedEventHandler(_processor_ProgressChanged);
                _processor.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(_processor_RunWorkerCompleted);
                _processor.CancelAsync();
                while (_processor.IsBusy)
                {
                    Thread.Sleep(100);
                    System.Windows.Forms.Application.DoEvents();
                }
                _processor.Dispose();
            }

            global::LanneDex.CrossFire.Common.LogMessageFormats.JournalLogger.LogOperatorActivity(global::LanneDex.CrossFire.Common.LogMessageFormats.JournalLogOperatorActivityCode.OperatorExportedObject, ClientComponentsManager.TheCurrentOperator.DataServiceObject, iExport.ObjectForNotify, null);
           
            _processor = new ExportProcessor(iExport, ClientComponentsManager.TheCurrentOperator.DataServiceObject);
            _processor.ProgressChanged += new ProgressChangedEventHandler(_processor_ProgressChanged);
            _processor.WorkerReportsProgress = true;
            _processor.WorkerSupportsCancellation = true;
            _processor.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_processor_RunWorkerCompleted);
            // Every handler and option is set before RunWorkerAsync; the dialog is shown without
            // blocking, right after the worker starts.
            _processor.RunWorkerAsync();
            _fetcherDialog.Show();
        }
        
        /// <summary>
        /// Refreshes only rows at or after _currentDescriptorIndex, leaving finished rows as they
        /// are; e.g. with four descriptors and the index at 2, rows 2 and 3 get the new status.
        /// </summary>
        private void UpdateExportProgress(ExportResultStatus status)
        {
            int dataTableindex = 0;
            foreach (DataDescriptor descriptor in _dataFetchDescriptors)
            {
                if (dataTableindex >= _currentDescriptorIndex)
                {
                    UpdateExportProgress(dataTableindex, descriptor, status);
                }
                dataTableindex++;
            }
        }

        private void UpdateExportProgress(int index, DataDescriptor descriptor, ExportResultStatus status)
        {
            string text = GetProgressStatus(status, TypeManager.Instance[descriptor.PrimaryObjectType]);
            _fetcherDialog.AddError(index, text);
        }

        void _fetcherDialog_CanceledByOperator(object sender, EventArgs e)
        {
            // Status is set before cancelling so that the completion handler reports Cancelled
            // instead of the worker's own status.
            _processor.Status = ExportResultStatus.Cancelled;
            _processor.CancelAsync();
        }

        void _processor_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Moves the progress bar to the item count, i.e. to full, and leaves only OK enabled
            // so the operator can close the dialog.
            _fetcherDialog.ProgressValue = _fetcherDialog.ItemCount;
            _fetcherDialog.EnableCancelButton = false;
            _fetcherDialog.EnableOKButton = true;
            string text = "";

            // Rows that never completed get the final status, e.g. Aborted, and the summary line
            // adds the current time; a status other than the three listed leaves the text empty.
            UpdateExportProgress(_processor.Status);
            if (_processor.Status == ExportResultStatus.Aborted)
            {
                text = ClientComponents.Properties.Resources.ExportAborted;
            }
            else if (_processor.Status == ExportResultStatus.Cancelled)
            {
                text = ClientComponents.Properties.Resources.ExportCancelled;
            }
            else if (_processor.Status == ExportResultStatus.Completed)
            {
                text = ClientComponents.Properties.Resources.ExportCompleted;
            }
            _fetcherDialog.AddError(text + " " + DateTime.Now, null);

            DisposeResources();
        }

        /// <summary>
        /// Every release is guarded by a null check, so the completion handler and the blocking
        /// Execute may both call this. Only the dialog reference is dropped; the dialog itself is
        /// not closed here.
        /// </summary>
        private void DisposeResources()
        {
            lock (this)
            {
                if (_processor != null)
                {
                    _processor.ProgressChanged -= new ProgressChangedEventHandler(_processor_ProgressChanged);
                    _processor.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(_processor_RunWorkerCompleted);
                    _processor.Dispose();
                    _processor = null;
                }
                if (_component != null)
                {
                    _component.Dispose();
                    _component = null;
                }
                _fetcherDialog = null;
                if (_dataFetchDescriptors != null)
                {
                    foreach (DataDescriptor descriptor in _dataFetchDescriptors)
                    {
                        descriptor.Dispose();
                    }
                    _dataFetchDescriptors = null;
                }
            }
        }

        void _processor_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            lock (this)
            {
                // Once the dialog has any result, e.g. the operator closed it, the worker is asked
                // to cancel and the event is ignored.
                if (_fetcherDialog.DialogResult != DialogResult.None)
                {
                    _processor.CancelAsync();
                    return;
                }

                // The event's UserState selects the action: an exception aborts the remaining
                // rows, a descriptor reports one table, an int sets the item total, a string adds
                // a message row, and anything else updates the percentage.
                if (e.UserState is Exception)
                {
                    UpdateExportProgress(ExportResultStatus.Aborted);
                    _fetcherDialog.AddExceptionError(e.ProgressPercentage, (Exception)e.UserState);
                }
                else if (e.UserState is DataDescriptor)
                {
                    // A negative percentage marks the current row with the Unknown status, and the
                    // index is not advanced, so that row stays on the failed descriptor. Otherwise
                    // the row is shown as Completed and the index moves to the next descriptor.
                    if (e.ProgressPercentage < 0) // Errors. Show last descriptor with error
                    {
                        _fetcherDialog.ProgressValue = 1;
                        UpdateExportProgress(_currentDescriptorIndex, e.UserState as DataDescriptor, ExportResultStatus.Unknown);
                    }
                    else
                    {
                        UpdateExportProgress(_currentDescriptorIndex, e.UserState as DataDescriptor, ExportResultStatus.Completed);
                        _currentDescriptorIndex++;
                    }
                }
                else if (e.UserState is int)
                {
                    _fetcherDialog.ItemCount = (int)e.UserState;
                }
                else if (e.UserState is string)
                {
                    _fetcherDialog.AddError(e.ProgressPercentage, e.UserState as string, null);
                }
                else if (e.UserState is ServerResult)
                {
                }
                else
                {
                    _fetcherDialog.ProgressValue = e.ProgressPercentage;
                    UpdateExportProgress(_processor.Status);
                }
            }
        }

        /// <summary>
        /// Returns true only if the operator may view every selected table's class type; the first
        /// type that is refused returns false, and a descriptor with no tables returns true.
        /// </summary>
        private bool CheckPrivileges(DataDescriptor dataDescriptor)
        {
            foreach (ExtendedDataTable extTbl in dataDescriptor.SelectedTables)
            {
                Type t = extTbl.ClassType;
                IOperator op = ClientComponentsManager.TheCurrentOperator.DataServiceObject;
                bool privilege = op.CanDoType("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor", t);
                if (!privilege)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
