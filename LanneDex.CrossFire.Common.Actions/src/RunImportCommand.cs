/*
 * Runs an automated import on behalf of an operator. It proceeds only after a consent check allows
 * it, and only for imports set to poll on schedule that may run on the current app server. While
 * the import runs, its status is persisted as Importing and set back to Available in a finally
 * block, except when an available import's source is not ready. An import that is not allowed
 * writes a warning to the Windows event log saying why. TargetId aliases ImportID, and TargetType
 * falls back to the default import type name.
 */
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using System.Security.Principal;

namespace LanneDex.CrossFire.Common.Actions
{
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Actions")]
    public class RunImportCommand : PrivilegedCommand, IServerTargetAction
    {
        [DataMember]
        private int _importID;
        [DataMember]
        private string _targetType;

        public int ImportID { get { return _importID; } set { _importID = value; } }

        #region IServerAction Members

        public override void Execute()
        {
            // This runs first so the owner's identity is on the thread during the consent check
            // and the import.
            base.Execute();

            // A fault or a false result from the consent service ends the command without any log
            // entry.
            ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(IConsentAuthority).FullName, "CanDoAutomatedImport", null);

            if (result.Fault != null || ((bool) result.OperationResult) == false)
            {
                return;
            }

            // The lookup passes an extra true argument, unlike the export lookup. An object that
            // is not an IImport gives null, and nothing happens.
            IImport import = ClientServerConnection.Instance.FindObject(new ObjectKey(TypeManager.Instance[TargetType], TargetId), true) as IImport;

            if (import != null)
            {
                if (import.AutomationMode == ImportAutomationMode.PollingOnSchedule && import.CanRunOnCurrentAppServer)
                {
                    // persist controls both the Importing mark and the later reset, so the two are
                    // written in pairs or not at all.
                    bool persist = true;
                    // Example: status Available with a source that is not ready leaves persist
                    // false, so the status is left alone while PerformImport still runs. Any other
                    // status, or a null source, keeps persist true.
                    if (import.Status == ImportStatus.Available && import.ImportSource != null)
                    {
                        if (!import.ImportSource.IsSourceReady(ImportAutomationMode.PollingOnSchedule))
                        {
                            persist = false;
                        }
                    }
                    
                    try
                    {
                        if (persist)
                        {
                            import.PersistStatus(ImportStatus.Importing);
                        }

                        import.PerformImport();
                    }
                    finally
                    {
                        // This runs even when PerformImport throws, so a failed import goes back
                        // to Available instead of staying Importing.
                        if (persist)
                        {
                            import.PersistStatus(ImportStatus.Available);
                        }
                    }
                }
                else
                {
                    // The reason is chosen in order: disabled first, then the wrong app server,
                    // then the automation mode. Example: an enabled import on the right server but
                    // in another mode names its AutomationMode.
                    System.Diagnostics.EventLog.WriteEntry("CrossFire", "Import '" + import.Name + "' is not allowed to be executed from the event " +
                        (import.Enabled 
                            ? (!import.CanRunOnCurrentAppServer ? "on the selected App server." : "because it is configured as " + import.AutomationMode + ".")
                            : "because it is disabled."), 
                        System.Diagnostics.EventLogEntryType.Warning);
                }
            }
        }

        #endregion

        #region IBinaryConfigurable Members

        public override string ConfigurationType
        {
            get
            {
                // Only a null stored value falls back to the client action type name.
                return base.ConfigurationType ?? "LanneDex.CrossFire.Client.Actions.RunImportAction";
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
                // Null and empty both fall back to the default import type name.
                if (!string.IsNullOrEmpty(this._targetType))
                {
                    return this._targetType;
                }
                else
                {
                    return "LanneDex.CrossFire.Common.Objects.Import";
                }
            }
            set
            {
                this._targetType = value;
            }
        }

        /// <summary>
        /// Aliases ImportID, so both names share one data member.
        /// </summary>
        public int TargetId { get { return ImportID; } set { ImportID = value; } }

        #endregion
    }
}
