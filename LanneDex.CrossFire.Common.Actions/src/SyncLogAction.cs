/*
 * Triggers an upload of audit, journal or unified journal log data from a non-master server in a
 * multi-server environment. Execute creates a log database manager by reflection on each run and
 * picks the upload from the LogType string. Standalone and master servers do nothing.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Globalization;
using TORLEVO.Enterprise.Common.Services;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.Actions
{
    /// <summary>
    /// Server action to synchronize audit log and journal log.
    /// </summary>
    [Serializable]
    public class SyncLogAction : IServerAction, IDisposable
    {
        private string _configurationType;
        private string _logType;
        /// <summary>
        /// The switch named SyncJournal decides whether exceptions are traced. It is static, so
        /// every instance shares it.
        /// </summary>
        [NonSerialized]
        private static TraceSwitch _trace = new TraceSwitch("SyncJournal", "Synchronize JournalLog trace");

        /// <summary>
        /// Default constructor
        /// </summary>
        public SyncLogAction()
        {
            // Server action type name for configuration            
            ConfigurationType = "LanneDex.CrossFire.Client.Actions.SyncLogAction";
        }

        /// <summary>
        /// Type name to use in configuration
        /// </summary>
        public string ConfigurationType
        {
            get { return _configurationType; }
            set { _configurationType = value; }
        }

        /// <summary>
        /// Executes the action
        /// </summary>
        public void Execute()
        {
            try
            {
                // Both conditions must hold. On the master server, or without multi-server
                // authorization, the action does nothing.
                if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && (! ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer))
                {
                    Type logDbManagerType = TypeManager.Instance["LanneDex.CrossFire.Server.LogDbManagement.LogDbManager"];
                    // Creates the manager through its parameterless constructor, public or not. If
                    // the created object does not implement ILogDbManager, the as cast yields null
                    // and nothing is uploaded.
                    ILogDbManager logDbManager = logDbManagerType.InvokeMember(null, BindingFlags.CreateInstance | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, null, null, CultureInfo.InvariantCulture) as ILogDbManager;

                    if (logDbManager != null)
                    {
                        // LogType must equal one of three full type names exactly, case included.
                        // Any other value uploads nothing.
                        if (_logType.Equals("LanneDex.CrossFire.Common.Objects.AuditLog"))
                        {
                            logDbManager.UploadAudit();
                        }
                        else if (_logType.Equals("LanneDex.CrossFire.Common.Objects.JournalLog"))
                        {
                            logDbManager.UploadJournal();
                        }
                        else if (_logType.Equals("TORLEVO.Enterprise.Common.Journal.JournalLogBase"))
                        {
                            logDbManager.UploadUnifiedJournal();
                        }
                    }
                }
            }
            catch (Exception _ex)
            {
                // Failures are swallowed. They are traced in full, stack included, only when the
                // switch is at Error level or above.
                if (_trace.TraceError)
                {
                    Trace.WriteLine(_ex.ToString());
                }
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            // No unmanaged code so no destructor or disposer will be included.
            GC.SuppressFinalize(this);
        }

        #endregion

        #region -- DATA MEMBERS --

        /// <summary>
        /// LogType has no default, so it must be set before Execute runs. A null value throws
        /// inside the try and is handled like any other failure.
        /// </summary>
        public string LogType
        {
            get { return _logType; }
            set { _logType = value; }
        }
        #endregion
    }
}
