/*
 * Decides which application server a client request should target, based on the active
 * router-switch and selected-object contexts held by ContextManager. Each server property falls
 * back to ApplicationServerClient.Instance.ApplicationServer when the context it needs is absent.
 * The connectivity checks compare that server's status with Online. The master server is looked up
 * once and cached in a static field, while the other properties are recomputed on every access and
 * so follow context changes.
 */
using System;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Objects.Properties;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.Objects
{
    public static class RouterUtilities
    {
        /// <summary>
        /// Holds the first master server found and is never reset here, so it lasts for the life of
        /// the process.
        /// </summary>
        private static CoreApplicationServer _masterApplicationServer;

        /// <summary>
        /// If context RouterSwitchContext used on the stack and is enabled for the current selection operation then return the remote system URI 
        /// otherwise return null
        /// </summary>
        public static Uri GetCoustomRouterTargetUri()
        {
            // Returns null when routing is not required, so callers can read null as "keep the
            // default target".
            var isRouterSwitchEnabled = IsRemoteProxyRequired();
            if (!isRouterSwitchEnabled)
                return null;

            return ProxyApplicationServer.ApplicationServerUri;
        }
        /// <summary>
        /// Determine whether the remote proxy will be used. If it will be used becomes true, false otherwise.
        /// This does not reflect the connectivity status of the server, just whether the context is active or not
        /// </summary>
        public static bool IsRemoteProxyRequired()
        {
            bool isRouterSwitchEnabled = false;

            // Both contexts must be active. With a router-switch context but no selected-object
            // context, the answer stays false. Otherwise the router context decides, based on
            // whether the object is global and on the selection operation.
            var routerSwitchContext = ContextManager.GetActiveContext<IRouterSwitchContext>();
            if (routerSwitchContext != null)
            {
                var selectedObjectContext = ContextManager.GetActiveContext<ISelectedObjectContext>();
                isRouterSwitchEnabled = selectedObjectContext != null && routerSwitchContext.IsCustomRoutingEnabled(selectedObjectContext.IsObjectGlobal, selectedObjectContext.SelectionOperation);
            }

            return isRouterSwitchEnabled;
        }


        public static bool IsServerConnected(Uri applicationServerUri)
        {
            return ApplicationServerStatus.Online == ApplicationServerClient.Instance.GetApplicationServerStatus(applicationServerUri);
        }

        [CLSCompliant(false)]
        public static bool IsServerConnected(CoreApplicationServer server)
        {
            return IsServerConnected(server.ApplicationServerUri);
        }


        [CLSCompliant(false)]
        public static CoreApplicationServer MasterApplicationServer
        {
            get
            {
                if (_masterApplicationServer == null)
                {
                    // Takes the first server flagged as master. If no server is flagged, nothing
                    // is cached, and the array is scanned again on the next access.
                    foreach (var appServer in ApplicationServerClient.Instance.ApplicationServerObjectArray)
                    {
                        if (appServer.IsMasterApplicationServer)
                        {
                            _masterApplicationServer = appServer;
                            break;
                        }
                    }
                }

                // The fallback to the primary server is returned but not cached.
                return _masterApplicationServer ?? ApplicationServerClient.Instance.ApplicationServer;
            }
        }

        [CLSCompliant(false)]
        public static CoreApplicationServer PrimaryApplicationServer
        {
            get { return ApplicationServerClient.Instance.ApplicationServer; }
        }

        [CLSCompliant(false)]
        public static CoreApplicationServer ResponsibleApplicationServer
        {
            get
            {
                var appServer = ApplicationServerClient.Instance.ApplicationServer;
                // The primary server is replaced only when a selected-object context is defined.
                // In that case, that context's responsible server is returned.
                if (ContextManager.IsContextDefined<ISelectedObjectContext>())
                    appServer = ContextManager.GetActiveContext<ISelectedObjectContext>().ResponsibleApplicationServer;

                return appServer;
            }
        }

        public static bool IsResponsibleServerConnected()
        {
            return IsServerConnected(ResponsibleApplicationServer);
        }

        [CLSCompliant(false)]
        public static CoreApplicationServer OwnerApplicationServer
        {
            get
            {
                var appServer = ApplicationServerClient.Instance.ApplicationServer;
                var selectedObjectContext = ContextManager.GetActiveContext<ISelectedObjectContext>();
                // The owner server works the same way as the responsible server but relies on a
                // null check of the active context instead of IsContextDefined.
                if (selectedObjectContext != null)
                    appServer = selectedObjectContext.OwnerApplicationServer;

                return appServer;
            }
        }

        public static bool IsOwnerServerConnected()
        {
            return IsServerConnected(OwnerApplicationServer);
        }

        public static bool IsSASInteractive(string serverName)
        {
            bool retVal = false;

            var server = ApplicationServerClient.Instance.GetApplicationServer(serverName);
            if (null != server)
            {
                // Only the Activated status counts as interactive, and an unknown server name
                // gives false.
                retVal = (server.ClientServerConnectedStatus == ClientServerConnectedStatus.Activated);
            }
            
            return retVal;
        }

        [CLSCompliant(false)]
        public static CoreApplicationServer ProxyApplicationServer
        {
            get
            {
                var routerSwitchContext = ContextManager.GetActiveContext<IRouterSwitchContext>();
                // Without a router-switch context, the proxy is the primary server. Otherwise the
                // router context chooses the proxy from the selected-object context, which may be
                // null at this point.
                if (routerSwitchContext == null)
                    return ApplicationServerClient.Instance.ApplicationServer;

                return routerSwitchContext.GetProxyApplicationServer(ContextManager.GetActiveContext<ISelectedObjectContext>());
            }
        }

        public static bool IsProxyServerConnected()
        {
            return IsServerConnected(ProxyApplicationServer);
        }


        public static string RoutingErrorMessage
        {
            // The message is always built for the responsible server, whichever server the caller
            // actually checked.
            get { return GetConnectivityErrorMessage(ResponsibleApplicationServer); }
        }

        [CLSCompliant(false)]
        public static string GetConnectivityErrorMessage(CoreApplicationServer server)
        {
            // The server object is inserted into the resource format string through its string
            // form.
            return string.Format(Resources.RoutingErrorMessage, server);
        }

        public static string AppendServerName(string name)
        {
            // The proxy server's name is appended only in multi-server environments, so the label
            // shows where routed requests go. In single-server setups the name passes through
            // unchanged.
            string appendedName = ApplicationServerClient.Instance.IsMultiServerEnvironment
                ? string.Format(Resources.NameAndServerFormat, name, ProxyApplicationServer.Name)
                : name;
            return appendedName;
        }
    }
}
