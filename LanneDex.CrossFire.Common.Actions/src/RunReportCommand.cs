/*
 * Starts a report run for an operator and, once the run finishes, can export its result. Execute
 * creates a report result with its auto-delete settings, persists it, and registers
 * ReportResult_ObjectChanged for changes to the saved result's key. That callback unregisters when
 * the result is completed, canceled or failed, and exports a completed result using the serialized
 * export settings. Errors in either step become system-error journal entries through LogError,
 * which sends them to the interface engine's Notify service. The export settings are held as a
 * string, so they travel with the command's data contract.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ReportServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Security.Principal;
using System.Text;
using TORLEVO.Enterprise.Common.Services;

namespace LanneDex.CrossFire.Common.Actions
{
    /// <summary>
    /// Defines a report command, to run a report as a background thread operation.
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Actions")]
    public class RunReportCommand : PrivilegedCommand, IServerTargetAction
    {
        /// <summary>
        /// Read and written through both ReportID and TargetId.
        /// </summary>
        [DataMember]
        private int _reportID;
        [DataMember]
        private string _targetType;
        [DataMember]
        private bool _allowAutoDeleteResults;
        /// <summary>
        /// The number of days added to the run time to set the result's DeleteByDateTime. With
        /// zero, the result is due at once, and the first cleanup on the next day removes it.
        /// </summary>
        [DataMember]
        private int _keepResultTimeSpan;
        [DataMember]
        private bool _allowExport;
        /// <summary>
        /// ReportExportObj and ExportSettings both read and write this one string.
        /// </summary>
        [DataMember]
        private string _exportSerialized;

        /// <summary>
        /// Constructor for run report command.
        /// </summary>
        public RunReportCommand() { }

        /// <summary>
        /// Property to set data to report ID
        /// </summary>
        public int ReportID
        {
            get
            {
                return this._reportID;
            }
            set
            {
                this._reportID = value;
            }
        }

        /// <summary>
        /// Gets or sets whether results are will be deleted automatically
        /// </summary>
        public bool AllowAutoDeleteResults
        {
            get
            {
                return _allowAutoDeleteResults;
            }
            set
            {
                _allowAutoDeleteResults = value;
            }
        }

        /// <summary>
        /// Gets or sets the number of days to keep the report results
        /// </summary>
        public int KeepResultTimeSpan
        {
            get
            {
                return _keepResultTimeSpan;
            }
            set
            {
                _keepResultTimeSpan = value;
            }
        }

        /// <summary>
        /// Gets or sets whether reports results should be exported automatically once the report has completed
        /// </summary>
        public bool AllowExport
        {
            get
            {
                return _allowExport;
            }
            set
            {
                _allowExport = value;
            }
        }

        /// <summary>
        /// Gets or sets the report export settings to use for automatic export
        /// </summary>
        public ReportExportSerializer ReportExportObj
        {
            get
            {
                // A null string yields null without any attempt to deserialize.
                if (this._exportSerialized == null)
                {
                    return null;
                }
                ReportExportSerializer rc = null;
                using (StringReader sr = new StringReader(this._exportSerialized))
                {
                    try
                    {
                        // A deserialize failure is only traced, and the getter then returns null,
                        // the same as when nothing is stored.
                        rc = (ReportExportSerializer)ReportExportSerializer.Serializer.Deserialize(sr);
                    }
                    catch (Exception e)
                    {
                        Trace.WriteLine(string.Format("ReportExportObj got exception = {0}", e.Message));
                    }
                }

                return rc;
            }
            set
            {
                StringWriter sw = new StringWriter(new StringBuilder());
                // The value is serialized to text with the shared serializer and only the string
                // is kept; ExportSettings exposes the same text unchanged.
                ReportExportSerializer.Serializer.Serialize(sw, value);
                this._exportSerialized = sw.ToString();
                sw.Close();
            }
        }

        public string ExportSettings
        {
            get
            {
                return this._exportSerialized;
            }

            set
            {
                // Setting the raw string skips the serializer, so the text is parsed only when
                // ReportExportObj is read.
                this._exportSerialized = value;
            }
        }

        /// <summary>
        /// Executes the action 
        /// </summary>
        public override void Execute()
        {
            // These are declared outside the try so the catch can pass whatever was created so far
            // to the journal; either may still be null.
            IReport report = null;
            IReportResult reportResult = null;
            try
            {
                base.Execute();
                IOperator actorObj = this.GetOwner();
                // Any exception from this lookup or the calls below is handled by the catch at the
                // end of the method.
                report = DataUtilities.Downcast<IReport>(ClientServerConnection.Instance.FindObject(new ObjectKey(TypeManager.Instance[this.TargetType], this.TargetId)));

                // The owner passed in may be null when the operator id does not resolve.
                reportResult = report.CreateReportResult(actorObj);
                reportResult.AllowAutoDelete = this.AllowAutoDeleteResults;
                // Example: KeepResultTimeSpan 7 at 14:00 gives a delete-by time of 14:00 seven
                // days later. The cleanup command removes it only if AllowAutoDelete is also true.
                reportResult.DeleteByDateTime = DateTime.Now.AddDays(this.KeepResultTimeSpan);

                //the report may run against a special partitionId, which only exists temporarily, so
                //we'll have to assume the report result goes in the report's partition
                if (CoreAppServerPartitions.GlobalPartitions.Contains(reportResult.PartitionID) == true)
                {
                    reportResult.PartitionID = report.PartitionID;
                }

                // The result is persisted with the owner as the second argument. On success,
                // OperationResult is taken to be the saved result's key.
                ServerResult serverResult = ClientServerConnection.Instance.PersistObject(reportResult, actorObj);

                // Fault is checked before Exception, so a failed save journals one message and
                // registers no callback.
                if (serverResult.Fault != null)
                {
                    LogError(report, reportResult, this, serverResult.Fault.Message);
                }
                else if (serverResult.Exception != null)
                {
                    LogError(report, reportResult, this, serverResult.Exception.Message);
                }
                else
                {
                    // The callback is bound to this command instance, which then receives later
                    // change events for that key. This is the only path to the automatic export.
                    ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(ObjectChangedEventArgs), serverResult.OperationResult as ObjectKey, this.ReportResult_ObjectChanged);
                }
            }
            catch (Exception e)
            {
                // Failures while logging are discarded, so no exception leaves Execute.
                try
                {
                    EventLog.WriteEntry("Cannot complete RunReportCommand " + this.TargetId, e.Message);
                    LogException(report, reportResult, this, e);
                }
                catch (Exception)
                {
                    //do nothing
                }
            }
        }
        #region IBinaryConfigurable Members

        public override string ConfigurationType
        {
            get
            {
                // Only a null stored value falls back to the client action type name.
                return base.ConfigurationType ?? "LanneDex.CrossFire.Client.Actions.RunReportAction";
            }
            set
            {
                base.ConfigurationType = value;
            }
        }
        #endregion

        /// <summary>
        /// Property to set data to target type. 
        /// </summary>
        public string TargetType
        {
            get
            {
                // Null and empty both fall back to the default report type name.
                if (!string.IsNullOrEmpty(this._targetType))
                {
                    return this._targetType;
                }
                else 
                {
                    return "LanneDex.CrossFire.Common.Objects.Report";
                }
            }
            set
            {
                this._targetType = value;
            }
        }

        /// <summary>
        /// ID of the report to be run. 
        /// </summary>
        public int TargetId { get { return this.ReportID; } set { this.ReportID = value; } }

        /// <summary>
        /// Traces the message and the stack trace, then journals only the message.
        /// </summary>
        private static void LogException(IReport primaryObj, IReportResult secondaryObj, object causeObj, Exception except)
        {
            Trace.WriteLine("RunReportCommand caught an exception: " + except.Message);
            Trace.WriteLine("RunReportCommand caught an exception: " + except.StackTrace);
            LogError(primaryObj, secondaryObj, causeObj, except.Message);
        }

        private static void LogError(IReport primaryObj, IReportResult secondaryObj, object causeObj, string errorMessage)
        {
            // Every entry written here uses the report-run-failed code.
            JournalLogSystemErrorCode errCode = JournalLogSystemErrorCode.ReportRunFailed;

            try
            {
                Type journalType = TypeManager.Instance["LanneDex.CrossFire.Common.Objects.JournalLog"];

                IJournalLog log = (IJournalLog)ClientServerConnection.Instance.CreateObject(journalType);

                log.MessageUTC = DateTime.UtcNow;
                log.MessageDateTime = DateTime.Now;
                log.ServerUTC = DateTime.UtcNow;
                log.ServerDateTime = DateTime.Now;
                log.MessageType = JournalLogMessageTypes.SystemError.ToString();
                log.MessageTypeId = (int)JournalLogMessageTypes.SystemError;

                log.ServerName = CoreEnvironment.MachineName;

                // Each object field falls back to an empty string or Guid.Empty, so an entry can
                // be written before the report or the result exists.
                log.PrimaryObjectName = primaryObj != null ? primaryObj.Name : "";
                log.PrimaryObjectType = primaryObj != null ? primaryObj.GetType().FullName : "";
                log.PrimaryObjectIdentity = primaryObj != null ? primaryObj.GUID : Guid.Empty;

                log.SecondaryObjectName = secondaryObj != null ? secondaryObj.Name : "";
                log.SecondaryObjectType = secondaryObj != null ? secondaryObj.GetType().FullName : "";
                log.SecondaryObjectIdentity = secondaryObj != null ? secondaryObj.GUID : Guid.Empty;

                log.SetMessageCode(JournalXmlTagSystemError.Text.ToString(), errCode.ToString(), (int)errCode);
                log.AddMessageItem(JournalXmlTagSystemError.LocalMachine.ToString(), Environment.MachineName);

                // Example: called from this command with the message "timeout", the item reads
                // "[RunReportCommand] timeout".
                string launcher = string.Format("[{0}] {1}", causeObj.GetType().Name, errorMessage);
                log.AddMessageItem(JournalXmlTagSystemError.Field2.ToString(), launcher);

                ObjectCreatedEventArgs args = new ObjectCreatedEventArgs(journalType, Guid.NewGuid(), "");
                // The entry is sent to the interface engine's Notify service with a new creation
                // event instead of being persisted here.
                ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "Notify", new object[] { log, args, true });
            }
            catch (DataServiceException x)
            {
                // Only a DataServiceException is reported here, through Trace.Fail; any other
                // exception leaves the method.
                Trace.Fail("LogJournalMessage.LogJournalMessage fails to log: " + errCode.ToString(), x.Message);
            }
        }

        private void ReportResult_ObjectChanged(object sender, EventArgs e)
        {
            // The callback receives the changed object's key as sender; any other sender is
            // ignored.
            ObjectKey key = sender as ObjectKey;
            if (key == null)
            {
                return;
            }

            // If the result cannot be found or is not an IReportResult, the event is ignored and
            // the subscription stays.
            IReportResult result = ClientServerConnection.Instance.FindObject(key) as IReportResult;
            if (result == null)
            {
                return;
            }

            // Any of the three final statuses ends the subscription; other statuses keep it so
            // that later changes still arrive.
            if (result.Status == ReportResultStatus.Completed 
                || result.Status == ReportResultStatus.Canceled 
                || result.Status == ReportResultStatus.Failed)
            {
                // Unregistration goes by event type and handler, not by key.
                ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs), this.ReportResult_ObjectChanged);                
            }

            // Canceled and failed results stop here, after unregistering, with no export.
            if (result.Status != ReportResultStatus.Completed)
            {
                return;
            }

            IReport report = null;
            try
            {
                // A failure to load the report is ignored. report stays null, which matters only
                // for the journal entry if the export fails.
                report = ClientServerConnection.Instance.FindObject(result.ReportKey) as IReport;
            }
            catch
            {
            }

            // With AllowExport false, a completed result is left as is, though the subscription
            // has already ended.
            if (this.AllowExport)
            {
                try
                {
                    // The raw ExportSettings string is passed, not the deserialized
                    // ReportExportObj, and the middle argument is null.
                    ServerResult serverResult = ClientServerConnection.Instance.ServiceRequest(typeof(IReportService).FullName, "ExportReport", new object[] { result, null, ExportSettings });
                    if (serverResult != null)
                    {
                        // Exception is checked before Fault. Either one is thrown so the catch
                        // below journals it together with the report and the result.
                        if (serverResult.Exception != null)
                        {
                            throw serverResult.Exception;
                        }
                        else if (serverResult.Fault != null)
                        {
                            throw new CrossFireException(serverResult.Fault);
                        }
                    }
                }
                catch (Exception x)
                {
                     LogException(report, result, this, x);
                }
            }
        }
    }
}
