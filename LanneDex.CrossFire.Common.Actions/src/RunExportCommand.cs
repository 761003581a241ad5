/*
 * Runs an export as a privileged command. The owner's identity is put on the thread, the export
 * object is looked up by target type and id, a journal entry records the operator's export, and
 * the export then runs under the owner's key. ExportID and TargetId share one serialized value,
 * and TargetType falls back to a default export type name when none was set. Journal failures of
 * the two caught exception types are swallowed, so the export still runs.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.LogMessageFormats;

namespace LanneDex.CrossFire.Common.Actions
{
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Actions")]
    public class RunExportCommand : PrivilegedCommand, IServerTargetAction
    {
        [DataMember]
        private int _exportID;
        [DataMember]
        private string _targetType;

        public int ExportID { get { return _exportID; } set { _exportID = value; } }

        #region IServerAction Members

        public override void Execute()
        {
            // This must run first so Thread.CurrentPrincipal holds the owner before the export is
            // looked up and run.
            base.Execute();

            // If the found object is not an IExport, the as-cast gives null and the command does
            // nothing more.
            IExport export = ClientServerConnection.Instance.FindObject(new ObjectKey(TypeManager.Instance[TargetType], TargetId)) as IExport;

            if (export != null)
            {
                // The journal entry is written before the export runs, so it records the attempt
                // even if PerformExport later throws.
                JournalExportAction(export);
                int exportResult = 0;
                exportResult = export.PerformExport(GetOwnerKey());

                // PerformExport's return value is used only here, traced as the count of exported
                // records.
                System.Diagnostics.Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "Number of records exported = {0}", exportResult));
            }
        }

        #endregion

        #region IBinaryConfigurable Members

        public override string ConfigurationType
        {
            get
            {
                // Only a null stored value falls back to the client action type name; an empty
                // string is returned as it is.
                return base.ConfigurationType ?? "LanneDex.CrossFire.Client.Actions.RunExportAction";
            }
            set
            {
                base.ConfigurationType = value;
            }
        }

        #endregion

        #region ITargetAction Members

        public string TargetType
        {
            get
            {
                // Null and empty both fall back to the default type name, unlike
                // ConfigurationType, which replaces only null.
                if (!string.IsNullOrEmpty(this._targetType))
                {
                    return this._targetType;
                }
                else
                {
                    return "LanneDex.CrossFire.Common.Objects.Export";
                }
            }
            set
            {
                this._targetType = value;
            }
        }

        /// <summary>
        /// Aliases ExportID, so both names read and write the same data member.
        /// </summary>
        public int TargetId { get { return ExportID; } set { ExportID = value; } }

        #endregion

        public void JournalExportAction(IExport exportObject)
        {
            try
            {
                Type journalType = TypeManager.Instance["LanneDex.CrossFire.Common.Objects.JournalLog"];

                IJournalLog log = ClientServerConnection.Instance.CreateObject(journalType) as IJournalLog;

                // Logged as an object-change message with the operator-exported-object activity
                // code; local and UTC times are each read separately from the clock.
                log.MessageType = JournalLogMessageTypes.ObjectChanged.ToString();
                log.MessageTypeId = (int)JournalLogMessageTypes.ObjectChanged;
                log.MessageUTC = DateTime.UtcNow;
                log.MessageDateTime = DateTime.Now;
                log.ServerUTC = DateTime.UtcNow;
                log.ServerDateTime = DateTime.Now;
                log.SetMessageCode(JournalXmlTagOperatorActivity.InfoText.ToString(), JournalLogOperatorActivityCode.OperatorExportedObject.ToString(), (int)JournalLogOperatorActivityCode.OperatorExportedObject);

                IOperator owner = this.GetOwner();
                // The owner is passed as is and may be null when the operator id does not resolve.
                log.AddMessageItem(JournalXmlTagOperatorActivity.Operator.ToString(), owner);
                log.AddMessageItem(JournalXmlTagOperatorActivity.NodeName.ToString(), CoreEnvironment.MachineName);

                if (exportObject != null)
                {
                    // The cast assumes the export is a DataServiceObject; the display name comes
                    // from its property bag.
                    log.PrimaryObject = (DataServiceObject)exportObject;
                    log.PrimaryObjectName = exportObject.Property["Name"] as string;
                    log.AppName = exportObject.GetType().Namespace;
                }

                // The log is not persisted here. It is sent with a new creation event to the
                // interface engine's Notify service, with true as the third argument.
                ObjectCreatedEventArgs args = new ObjectCreatedEventArgs(journalType, Guid.NewGuid(), "");
                ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "Notify", new object[] { log, args, true });

            }
            catch (MessageLoggingException)
            {
            }
            catch (DataServiceException)
            {
            }
        }
    }
}
