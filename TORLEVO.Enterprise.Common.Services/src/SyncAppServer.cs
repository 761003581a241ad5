/*
 * Wraps a CoreApplicationServer to persist its synchronization state, with static helpers for the
 * local and master servers. Instances are made only through GetSyncAppServer, either from a server
 * object or from a Uri that must resolve to a known server. SaveSynchronizationState writes the
 * single SynchronizationState property through ClientServerConnection and reports success as a
 * bool. Failures are traced through the SyncAppServer trace switch. TellMASSASInRestart sends the
 * master server a service request naming the local machine.
 */
using System;
using System.Diagnostics;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;

namespace TORLEVO.Enterprise.Common.Services
{
    public class SyncAppServer
    {
        private CoreApplicationServer _appServer;

        private SyncAppServer() { }

        private static TraceSwitch TraceSwitch = new TraceSwitch("SyncAppServer", "CoreApplicationServer functionality specific to Enterprise (sync) environments");

        public static string GetAppServerName(Uri appServerUri)
        {
            var appServer = ApplicationServerClient.Instance.GetApplicationServer(appServerUri);
            // Unknown servers give an empty string instead of null.
            return appServer != null ? appServer.MachineName : string.Empty;
        }

        public static bool SaveLocalSynchronizationState(ApplicationServerSynchronizationState newState)
        {
            return GetSyncAppServer(ApplicationServerClient.Instance.ApplicationServer).SaveSynchronizationState(newState);
        }

        public static bool SaveMASSynchronizationState(ApplicationServerSynchronizationState newState)
        {
            return GetSyncAppServer(ApplicationServerClient.Instance.MasterApplicationServer).SaveSynchronizationState(newState);
        }

        [CLSCompliant(false)]
        public static SyncAppServer GetSyncAppServer(CoreApplicationServer appServer)
        {
            return new SyncAppServer(appServer);
        }

        public static SyncAppServer GetSyncAppServer(Uri appServerUri)
        {
            CoreApplicationServer appServerBeingConfigured = ApplicationServerClient.Instance.GetApplicationServer(appServerUri);
            if (appServerBeingConfigured == null)
            {
                string errorMessage = string.Format("Application Server with Uri {0} can't be found.", appServerUri);
                if (TraceSwitch.TraceError) Trace.WriteLine(errorMessage);
                // An unresolvable Uri is traced when error tracing is on and then raised as
                // InvalidOperationException.
                throw new InvalidOperationException(errorMessage);
            }
            return GetSyncAppServer(appServerBeingConfigured);
        }

        private SyncAppServer(CoreApplicationServer appServer)
        {
            _appServer = appServer;
        }

        [CLSCompliant(false)]
        public CoreApplicationServer AppServer
        { get { return _appServer; } }

        /// <summary>
        /// Uses Guid.Empty as the context id.
        /// </summary>
        public bool SaveSynchronizationState(ApplicationServerSynchronizationState newState)
        { return SaveSynchronizationState(newState, Guid.Empty); }

        public bool SaveSynchronizationState(ApplicationServerSynchronizationState newState, Guid contextID)
        {
            if (TraceSwitch.TraceInfo) Trace.WriteLine(string.Format("Setting and persisting Synchronization State to {0} on {1}", Enum.GetName(typeof(ApplicationServerSynchronizationState), newState), _appServer.MachineName));

            // The context id is set on the server object before the update is sent.
            _appServer.ContextId = contextID;

            // Only the SynchronizationState property is named in the update, with the new state as
            // its value.
            ServerResult updateResult = ClientServerConnection.Instance.UpdateObject(_appServer.ObjectKey, new string[] { "SynchronizationState" }, new object[] { newState });

            // An exception or a fault in the result returns false and skips the Reset below.
            if (updateResult.Exception != null)
            {
                if (TraceSwitch.TraceError) Trace.WriteLine(string.Format("Unable to persist AppServer state for {0} because {1}", _appServer.Name, updateResult.Exception.ToString()));

                return false;
            }

            if (updateResult.Fault != null)
            {
                if (TraceSwitch.TraceError) Trace.WriteLine(string.Format("Unable to persist AppServer state for {0} because {1}", _appServer.Name, updateResult.Fault.Message));

                return false;
            }

            // Reset(false) runs only after a write that reported neither exception nor fault.
            _appServer.Reset(false);

            return true;
        }

        public static void TellMASSASInRestart()
        {
            // On the master the call returns at once and only traces an error.
            if (ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
            {
                if (TraceSwitch.TraceError)
                    Trace.WriteLine("TellMASSASInRestart call on MAS");

                return;
            }

            var callResult = ClientServerConnection.Instance.ServiceRequestInterop(ApplicationServerClient.Instance.MasterApplicationServer.ApplicationServerUri, "LanneDex.CrossFire.Server.DataServiceLayer.IInternalSynchronizationServices", "NoteSASInRestart", new object[] { ApplicationServerClient.Instance.ApplicationServer.MachineName });

            // Exception text takes precedence over the fault. A failed call is only traced;
            // nothing is returned to the caller.
            string error = string.Empty;
            if (callResult.Exception != null) error = callResult.Exception.ToString();

            if (string.IsNullOrEmpty(error) && callResult.Fault != null) error = callResult.Fault.ToString();

            if (TraceSwitch.TraceError && !string.IsNullOrEmpty(error)) Trace.WriteLine(string.Format("TellMASSASInRestart failed to communicate with the MAS ({0}) - {1}", ApplicationServerClient.Instance.MasterApplicationServer.ApplicationServerUri.ToString(), error));
        }
    }
}
