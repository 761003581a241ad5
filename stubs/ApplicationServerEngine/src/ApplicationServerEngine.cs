// Stand-in for the application server's engine, CoreApplicationServerEngine (004 CoreApplicationServer.EnumsAndEngine.cs), which
// the server behind this build implements and nothing here does. 004's ApplicationServerClient asks it through
// ServiceRequest when the start wires the application servers (WireApplicationServers): the servers there are
// (the first one being the server asked), whether a multi-server environment may be used, and a server's SDK
// version. It stands in for a stand-alone server: the servers are the application server records the data service
// holds, this machine's first; it runs no multi-server environment, so it neither authorizes one nor separates or
// removes satellite and master servers (those requests are refused with a NotSupportedException). Found by
// ServiceRequestUtil as the one type that implements the interface, through its static Instance.
using System;
using System.Diagnostics;
using System.Linq;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using TORLEVO.Enterprise.Common.Services;

namespace LanneDex.CrossFire.Server.ApplicationServerEngine
{
    public sealed class ApplicationServerEngine : CoreApplicationServerEngine
    {
        private static readonly ApplicationServerEngine _instance = new ApplicationServerEngine();

        private ApplicationServerEngine()
        {
        }

        public static ApplicationServerEngine Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// A stand-alone server: no multi-server environment is run.
        /// </summary>
        public bool IsMultiServerEnvironment
        {
            get { return false; }
        }

        /// <summary>
        /// A stand-alone server is not set up to synchronize with other application servers.
        /// </summary>
        public bool CheckMultiAppServerAuthorization()
        {
            return false;
        }

        public object AvailableApplicationServers()
        {
            return AvailableApplicationServers(false);
        }

        /// <summary>
        /// The application server records the data service holds, the record of this machine first.
        /// </summary>
        public object AvailableApplicationServers(bool requestFromClient)
        {
            ObservableDSOCollection servers = FindApplicationServers();
            CoreDSO[] ordered = servers.OrderBy(server => IsThisMachine(server) ? 0 : 1).ToArray();
            servers.Dispose();
            return new ObservableDSOCollection(ordered);
        }

        /// <summary>
        /// The product version of the SDK this server runs (the core assembly's), as clients give theirs.
        /// </summary>
        public Version GetSDKVersion()
        {
            return new Version(FileVersionInfo.GetVersionInfo(typeof(ClientServerConnection).Assembly.Location).ProductVersion);
        }

        /// <summary>
        /// The SDK version of the application server at that address: this server's own, or the one that server gives.
        /// </summary>
        public Version GetSDKVersion(string appServerUri)
        {
            ComparableUri uri = ComparableUri.BuildComparableUri(appServerUri);
            using (ObservableDSOCollection servers = FindApplicationServers())
            {
                if (servers.Any(server => IsThisMachine(server) && uri.Equals(ComparableUri.BuildComparableUri(server["Uri"] as string))))
                {
                    return GetSDKVersion();
                }
            }
            return ClientServerConnection.Instance.ServiceRequest(new Uri(appServerUri), typeof(CoreApplicationServerEngine).FullName, "GetSDKVersion", new object[0]).OperationResult as Version;
        }

        public void SeparateSASFromEnterprise(string sasToSeparateUri)
        {
            throw NoMultiServerEnvironment();
        }

        public void RemoveSASFromMAS(string sasToRemoveUri)
        {
            throw NoMultiServerEnvironment();
        }

        public void RemoveMASFromSAS(string sasToRemoveUri)
        {
            throw NoMultiServerEnvironment();
        }

        private static NotSupportedException NoMultiServerEnvironment()
        {
            return new NotSupportedException("This application server stands alone: it runs no multi-server environment.");
        }

        private static bool IsThisMachine(CoreDSO server)
        {
            return string.Equals(server["MachineName"] as string, CoreEnvironment.MachineName, StringComparison.OrdinalIgnoreCase);
        }

        private static ObservableDSOCollection FindApplicationServers()
        {
            object found = ClientServerConnection.Instance.FindObservableCollection(new CollectionCriteria(typeof(CoreApplicationServer).FullName, null, null), false);
            ServerResult result = found as ServerResult;
            if (result != null)
            {
                if (result.Exception != null)
                {
                    throw result.Exception;
                }
                if (result.Fault != null)
                {
                    throw new CrossFireException(result.Fault);
                }
                found = result.OperationResult;
            }
            return found as ObservableDSOCollection ?? new ObservableDSOCollection();
        }
    }
}
