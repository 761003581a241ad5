using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Text;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Extensions;

namespace TORLEVO.Enterprise.Common.Services
{
    /// <summary>
    /// Handles application server connectivity and state
    /// </summary>
    [CLSCompliant(false)]
    public class ApplicationServerClient : IDisposable
    {        
        /// <summary>
        /// Raised automatically when a change to the Application Servers ObjectID is encountered.  This
        /// may occur when a the ObjectID is changed on the App Server or a different Application Server is
        /// specified as the ApplicationServerUri in the clients configuration.
        /// </summary>
        public static event EventHandler AppServerObjectChanged = null;

        // 3.60 SDK Client has full range of filtering capabilities with 3.60 Enterprise Server & 3.65 Client
        // 3.52 SDK Client after converstion has range of filtering capabilities with 3.60 Enterprise Server & 3.65 Client
        // 3.32 was the baseline for Application Server Failover support, 3.52 was the entry whereby all SAS were guaranteed full filtering capabilities
        public static readonly Version[] SupportedPriorVersions = { new Version(3, 65), new Version(3, 60), new Version(3, 52), new Version(3, 32) };

        /// <summary>
        /// Cached result of IsMultiVersionedEnvironment; null until evaluated.
        /// </summary>
        private bool? _isMultiVersionedEnvironment { get; set; }

        /// <summary>
        /// The class traceswitch, set at the application level config file for an application.
        /// </summary>
        private static TraceSwitch trace =
            new TraceSwitch("ApplicationServerClient",
                "The SDK Application Server Client provider handles application server connectivity and status.");

        /// <summary>
        /// the single instance
        /// </summary>
        private static ApplicationServerClient _singleton = null;
        /// <summary>
        /// Object used for synchronization
        /// </summary>
        private static object _lockObject = new Object();

        private Guid _contextId = Guid.NewGuid();

        #region Data Members

        /// <summary>
        /// Our Application Server.
        /// </summary>
        private CoreApplicationServer _applicationServer = null;

        /// <summary>
        /// Represents our application server Object Key.
        /// </summary>
        private static ObjectKey _ourAppServerKey = null;

        /// <summary>
        /// Application Server objects for this SDK.
        /// </summary>
        private ConcurrentDSOCollection _appServers = null;

        /// <summary>
        /// Do we have the capability to run in a multiple application server environment
        /// (i.e. is our dblib capable?)
        /// </summary>
        private bool _isMultiServerEnvironmentAuthorized = false;

        /// <summary>
        /// True once initialization has completed.
        /// </summary>
        protected bool _initialized;

        /// <summary>
        /// True once the application servers have been wired.
        /// </summary>
        protected bool _wired;

        /// <summary>
        /// App Server Partition Responsibilities list
        /// </summary>
        private static Dictionary<int, List<CoreAppServerPartitions>> _appServerResponsibilities = new Dictionary<int, List<CoreAppServerPartitions>>();

        /// <summary>
        /// Obj used to lock access to the partitinon responsibilities dict
        /// </summary>
        private static object _appServerResponsibilitiesLock = new object();

        /// <summary>
        /// Partition ID synchronization structure - as discovered by a child server
        /// </summary>
        private static List<int> _knownPartitions = new List<int>();        

        #endregion

        #region Events

        /// <summary>
        /// Event raised to indicate that the Application Server's partition responsibilities changed.
        /// </summary>
        public event EventHandler PartitionResponsibilityChange;

        #endregion

        #region Methods

        #region Static Methods

        /// <summary>
        /// Retrieves a list of the partitions that an Application Server is responsible for
        /// </summary>
        /// <param name="appServer">the app server whose responsbilities we need</param>
        /// <returns>List of partition ids.</returns>
        public static List<int> PartitionResponsibilities(CoreApplicationServer appServer)
        {
            // The presence check runs under the lock, but the load runs outside it because
            // LoadPartitionResponsibilities takes the same lock and calls Instance. Two threads
            // may both reload; the later result replaces the earlier one.
            bool LoadPartitions = false;

            lock (_appServerResponsibilitiesLock)
                LoadPartitions = !_appServerResponsibilities.ContainsKey(appServer.ObjectID) || _appServerResponsibilities[appServer.ObjectID].Count == 0;
            if (LoadPartitions)
                LoadPartitionResponsibilities();

            lock (_appServerResponsibilitiesLock)
            {
                if (_appServerResponsibilities.ContainsKey(appServer.ObjectID))
                    return _appServerResponsibilities[appServer.ObjectID].Select(c => c.PartitionOwnedID).ToList();
            }
            return new List<int>();
        }

        /// <summary>
        /// Retrieves an App Server's Default Partition ID.  This method differentiates itself with the global
        /// Default Partition methods by allowing the caller to retrieve the server's Default Partition, rather then the
        /// value specified by the Global Partition System Control.
        /// </summary>
        /// <param name="appServer">The server whose default partition is to be retrieved.</param>
        /// <returns>The server's Default Partition ID.  A value of 0 is returned is no partition can be found among those for whom
        /// the service is responsible for.</returns>
        public static int DefaultPartition(CoreApplicationServer appServer)
        {
            return DefaultPartition(appServer, true);
        }

        private static int DefaultPartition(CoreApplicationServer appServer, bool retry)
        {
            int partitionId = -1;
            bool LoadPartitions = false;
            CoreAppServerPartitions defaultPartition = null;
            bool containsKey;

            lock (_appServerResponsibilitiesLock)
                LoadPartitions = !_appServerResponsibilities.ContainsKey(appServer.ObjectID) || _appServerResponsibilities[appServer.ObjectID].Count == 0;
            if (LoadPartitions)
                LoadPartitionResponsibilities();

            lock (_appServerResponsibilitiesLock)
            {
                containsKey = _appServerResponsibilities.ContainsKey(appServer.ObjectID);
                if (containsKey)
                {
                    // Global partitions are excluded here even when flagged default; they are used
                    // only as the master fallback below.
                    defaultPartition = _appServerResponsibilities[appServer.ObjectID].Where(c => (bool)c[CoreAppServerPartitionsDefinition.IsDefaultPartition] && !(bool)c[CoreAppServerPartitionsDefinition.IsGlobalPartition]).FirstOrDefault();
                }
            }

            if (containsKey)
            {
                if (defaultPartition != null)
                {
                    partitionId = defaultPartition.PartitionOwnedID;
                }
                else
                {
                    if (retry && appServer.SynchronizationState == ApplicationServerSynchronizationState.Synchronizing)
                    {
                        bool needRefresh = false;
                        lock (_appServerResponsibilitiesLock)
                            needRefresh = _appServerResponsibilities[appServer.ObjectID].Count == 1 && _appServerResponsibilities[appServer.ObjectID][0].ObjectID < 1;
                        if (needRefresh)
                        {
                            LoadPartitionResponsibilities();
                            return DefaultPartition(appServer, false);
                        }
                    }
                }
            }
            // No non-global default partition was found. A master server falls back to the first
            // global partition; any other server returns -1, or 0 if the entry's PartitionOwnedID
            // is 0.
            if (partitionId <= 0)
            {
                if (appServer.IsMasterApplicationServer)
                {
                    if (CoreAppServerPartitions.GlobalPartitions.Length > 0)
                        return CoreAppServerPartitions.GlobalPartitions[0];
                }
            }

            return partitionId;
        }

        /// <summary>
        /// Verifies that the remote server has a compatible Version.
        ///     - Updates our map between Uri and Version for remote app servers.
        ///     - Updates MasterServer to include compatibility context based on our Version.
        /// </summary>
        /// <param name="partnerUri">the uri that was verified (which is the key)</param>
        /// <returns>the result of our verification attempt</returns>
        public static SyncInfo VerifyPartnerVersion(Uri partnerUri, Version partnerSDKVersion)
        {
            SyncInfo syncInfo = new SyncInfo() { SDKVersion = partnerSDKVersion };

            // Get our version
            var subject = Instance.ApplicationServer;            
            Version ourSDKVersion = ClientServerConnection.Instance.GetClientSDKVersion(subject.ApplicationServerUri);
            // Compatibility is judged on major.minor only. The order below is: same version,
            // listed prior version, master marking the partner incompatible, partner newer,
            // otherwise unsupported.
            if (MajorMinorVersionComparer.Instance.Equals(ourSDKVersion, partnerSDKVersion))
                syncInfo.SyncCompatibility = SyncCompatibility.SameVersion;
            // Second strictly check their internal version containment.  
            // Should match exactly or be contained as a tested prior version.
            // Crossfire 3.65 Server can talk 3.65 only due to resource time constraints in test, which is why SupportedPriorVersions remains static at the top of this class
            else if (SupportedPriorVersions.Contains(partnerSDKVersion, MajorMinorVersionComparer.Instance))
                    syncInfo.SyncCompatibility = SyncCompatibility.EnabledPriorVersion;
                 // Ok *this* server is Master (is Server) and the other is a remote SAS that's out of the supported employment range it is declared to be unsupported
                // This is true that a 3.65 Server can communicate with a 3.36 SAS - however we can't validate it as tested with the resource time we have, hence we
                // declare a Server SAS communication between any version server/SAS not in the SupportedPriorVersions[] list above doomed to fail.
            else if (Instance.ApplicationServer.IsMasterApplicationServer && CoreEnvironment.IsCrossFireServer)
            {
                    syncInfo.SyncCompatibility = SyncCompatibility.Unsupported;

                    SyncAppServer.GetSyncAppServer(Instance.GetApplicationServer(partnerUri)).SaveSynchronizationState(ApplicationServerSynchronizationState.IncompatibleVersion);
            }
            // our version is greater than theirs, so since interface design is always be backwardcompatible going forward, partner always supports ours
            else if (MajorMinorVersionComparer.Instance.GreaterThan(partnerSDKVersion, ourSDKVersion))
                        syncInfo.SyncCompatibility = SyncCompatibility.EnabledPriorVersion;
                 // if we got here, we're unsupported since we're able of stricter contracts than our partner and they don't ever match it, since Versions are always incremented on Database change
            else syncInfo.SyncCompatibility = SyncCompatibility.Unsupported;
            
            // The result is stored before UpdateSASCompatibility reads the shared map.
            CoreApplicationServer.AppServerSyncInfo[partnerUri] = syncInfo;

            UpdateSASCompatibility();
            return syncInfo;
        }

        private static void UpdateSASCompatibility()
        {
            // Inherit our compatibility with remote as the SAS now that have updated the Master
            if (Instance.IsMultiServerEnvironmentAuthorized && !IsMaster)
            {
                // have to capture local reference, since this aint thread safe and changes to entire map can happen but we'll
                // have our local copy to reference.
                var restore = CoreApplicationServer.AppServerSyncInfo;
                SyncInfo our, mastersSyncInfo;
                if (restore.TryGetValue(new ComparableUri(ApplicationServerClient.Instance.ApplicationServer.ApplicationServerUri), out our)
                 && restore.TryGetValue(new ComparableUri(ApplicationServerClient.Instance.MasterApplicationServer.ApplicationServerUri), out mastersSyncInfo))
                {
                    // Once the master's entry is in the map, a satellite copies the master's
                    // compatibility into its own entry, and the cached mixed-version flag is
                    // cleared.
                    our.SyncCompatibility = mastersSyncInfo.SyncCompatibility;
                    Instance._isMultiVersionedEnvironment = null;
                }
            }
        }

        /// <summary>
        /// Find out if an app server has a partition responsibility in 
        /// a multi-server environment, or if the multiserver capabilities 
        /// are unable to be utilized (i.e. we don't have the dblib
        /// version required for it).        
        /// </summary>
        /// <param name="appServer">appserver</param>
        /// <param name="partitionId">partition the user is interested in</param>
        /// <returns>true if we are not in a mult-server environment, its not
        /// authorized, the app server specified has the partition responsibility, or the 
        /// partition id is -1..  false if none of those conditions are met.</returns>        
        public static bool HasPartitionResponsibility(CoreApplicationServer appServer, int partitionId)
        {
            // -1 is the phantom partition id and is treated as belonging to every server. Without
            // authorisation no filtering applies.
            if (!ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized || partitionId == -1)
                return true;

            bool LoadKnownPartitions = false;
            bool LoadAppServerPartitions = false;

            lock (_appServerResponsibilitiesLock)
                LoadKnownPartitions = !_knownPartitions.Contains(partitionId);
            // Partitions first seen here are bound from the database, and our server is checked
            // for an entry, before the responsibility test below.
            if (LoadKnownPartitions)
                LoadUnknownAppServerPartitions(partitionId);

            lock (_appServerResponsibilitiesLock)
                LoadAppServerPartitions = !_appServerResponsibilities.ContainsKey(appServer.ObjectID) || _appServerResponsibilities[appServer.ObjectID].Count == 0;
            if (LoadAppServerPartitions)
                LoadPartitionResponsibilities();

            lock (_appServerResponsibilitiesLock)
            {
                if (_appServerResponsibilities.ContainsKey(appServer.ObjectID))
                    return _appServerResponsibilities[appServer.ObjectID].Where(c => (int)c[CoreAppServerPartitionsDefinition.PartitionOwnedID] == partitionId).Count() > 0;
            }
            return false;
        }

        /// <summary>
        /// Finds out if an app server has a partition responsibility in a multi-server environment,
        /// or if the multiserver capabilities are unable to be utilized (i.e. we don't have the dblib
        /// version required for it).
        /// </summary>
        /// <param name="appServerUri">Application Server uri</param>
        /// <param name="partitionID">Partition the caller is interested in</param>
        /// <returns>true if we are not in a mult-server environment, its not authorized, the app server
        /// specified has the partition responsibility, or the partitionID is -1.  false if none of those
        /// conditions are met.</returns>
        public static bool HasPartitionResponsibility(Uri appServerUri, int partitionID)
        {
            return HasPartitionResponsibility(ApplicationServerClient.Instance.GetApplicationServer(appServerUri), partitionID);
        }

        /// <summary>
        /// Checks to see if the app server specified has partition
        /// responsibility over the partition contained within the notifier
        /// </summary>        
        /// <param name="appServerUri">app server</param>
        /// <param name="notifier">The DSO that has a Partition ID</param>
        /// <returns>true if we dont have multiple app servers, we are not in a multi-server
        /// environment, the notifier is null, or the app server specified 
        /// has pairing for the partition owned id contained within the notifier parameter</returns>
        public static bool HasPartitionResponsibility(Uri appServerUri, INotifier notifier)
        {
            return HasPartitionResponsibility(ApplicationServerClient.Instance.GetApplicationServer(appServerUri), notifier);
        }

        /// <summary>
        /// Checks to see if the app server specified has partition
        /// responsibility over the partition contained within the notifier
        /// </summary>        
        /// <param name="appServer">the app server</param>
        /// <param name="notifier">The DSO that has a Partition ID</param>
        /// <returns>true if we dont have multiple app servers, we are not in a multi-server
        /// environment, the notifier is null, or the app server specified 
        /// has pairing for the partition owned id contained within the notifier parameter</returns>
        public static bool HasPartitionResponsibility(CoreApplicationServer appServer, INotifier notifier)
        {
            // This overload checks only the server count. The int overload it calls checks only
            // authorisation, so both must hold before filtering applies.
            if (!ApplicationServerClient.Instance.IsMultiServerEnvironment)
                return true;

            if (notifier == null)
                return true;
            return HasPartitionResponsibility(appServer, notifier.ExtractPartitionId());
        }

        #endregion

        /// <summary>
        /// static singleton
        /// </summary>
        public static ApplicationServerClient Instance
        {
            get
            {
                // Double-checked creation: the second null test inside the lock stops two threads
                // from both constructing the instance.
                if (_singleton == null || !_singleton._initialized)
                    lock (_lockObject)
                    {
                        if (_singleton == null)
                        {
                            _singleton = new ApplicationServerClient();
                            _singleton.Initialize();
                        }
                    }
                
                // An instance built while the server was unreachable is initialised again on each
                // access until a connection succeeds.
                if (_singleton._initializedWOServer)
                    lock (_lockObject)
                    {
                        if (_singleton._initializedWOServer)
                            _singleton.Initialize();
                    }

                return _singleton;
            }
        }

        /// <summary>
        /// Creates a new Application Server
        /// </summary>
        /// <returns>the new object</returns>
        [CLSCompliant(false)]
        public static CoreApplicationServer CreateNewApplicationServer(string appServerName, string ipAddress,
            ApplicationServerStatus appServerStatus, string appServerUri)
        {
            return CreateNewApplicationServer(appServerName, ipAddress, appServerStatus, appServerUri, null, null);
        }

        /// <summary>
        /// Creates a new Application Server
        /// </summary>
        /// <returns>the new object</returns>
        public static CoreApplicationServer CreateNewApplicationServer(string appServerName, string ipAddress,
            ApplicationServerStatus appServerStatus, string appServerUri, int? rangeStart, int? rangeEnd, bool persist = true)
        {
            if (String.IsNullOrEmpty(appServerName))
                throw new ArgumentNullException("appServerName");
            if (String.IsNullOrEmpty(ipAddress))
                throw new ArgumentNullException("ipAddress");
            if (String.IsNullOrEmpty(appServerUri))
                appServerUri = String.Format("net.tcp://{0}:8999/CrossFire/IClientSession", appServerName); 

            CoreApplicationServer appServer = ClientServerConnection.Instance.CreateObject(typeof(CoreApplicationServer)) as CoreApplicationServer;
            if (appServer == null) return null;
            appServer.Name = appServerName;
            appServer.MachineName = appServerName;
            appServer.Description = CoreUtilities.GetTranslatedStringFromResourceId(typeof(CoreApplicationServer), "ApplicationServerDescription") + " " + appServer.MachineName;
            appServer.IPAddress = ipAddress;
            appServer.Status = appServerStatus;
            appServer.Uri = appServerUri;
            appServer.Isolated = false;
            appServer.SynchronizationState = ApplicationServerSynchronizationState.Unknown;
            appServer.WebBridgeState = ApplicationServerWebBridgeState.Unknown;

            if (rangeStart.HasValue && rangeEnd.HasValue)
                appServer.Container.Clear();
            if (rangeStart.HasValue)
                appServer.RangeStart = rangeStart.Value;
            if (rangeEnd.HasValue)
                appServer.RangeEnd = rangeEnd.Value;

            if (persist)
            {
                // save this app server
                ServerResult result = ClientServerConnection.Instance.PersistObject(appServer, null);
                if (result.Fault != null)
                    throw new ApplicationException(result.Fault.Message);
                appServer = ClientServerConnection.Instance.FindObject(result.OperationResult as ObjectKey) as CoreApplicationServer;
            }

            return appServer;
        }

        /// <summary>
        /// Creates the Application Service Client
        /// </summary>
        protected ApplicationServerClient()
        {
        }

        /// <summary>
        /// returns the ApplicationServerStatus for an Uri.
        /// </summary>
        /// <param name="applicationServerUri"></param>
        /// <returns></returns>
        public ApplicationServerStatus GetApplicationServerStatus(Uri applicationServerUri)
        {
            CoreApplicationServer appServer = GetApplicationServer(applicationServerUri);
            if (appServer != null)
                return appServer.Status;
            return ApplicationServerStatus.Unknown;
        }

        public ApplicationServerStatus GetApplicationServerStatus(Uri applicationServerUri, bool ping)
        {
            ApplicationServerStatus status = ApplicationServerStatus.Unknown;
            CoreApplicationServer appServer = GetApplicationServer(applicationServerUri);
            if (appServer != null)
            {
                if (ClientServerConnection.IsChannelConnected(applicationServerUri, true))
                    status = ApplicationServerStatus.Online;
                else
                    status = ApplicationServerStatus.Offline;

                if (appServer.Status != status)
                    UpdateClientSideCallbacks(appServer, false);
            }
            if (appServer != null)
                return status;
            return ApplicationServerStatus.Unknown;
        }

        /// <summary>
        /// Returns an array of Application Server objects
        /// </summary>
        public CoreApplicationServer[] ApplicationServerObjectArray
        {
            get
            {
                return ApplicationServers.ToArray().Select(c => c as CoreApplicationServer).ToArray();
            }
        }

        /// <summary>
        /// Returns a list of ApplicationServerUris
        /// </summary>
        public List<ComparableUri> ApplicationServerUris
        {
            get
            {
                List<ComparableUri> uris = null;
                object[] appSeverUriList;

                ApplicationServers.GetAllValues(CoreApplicationServerDefinition.Uri, out appSeverUriList);
                if (appSeverUriList != null)
                {
                    uris = appSeverUriList.Select(c => ComparableUri.BuildComparableUri((string)c)).ToList();
                }

                return uris;
            }
        }

        /// <summary>
        /// Returns an Application Server by given Object ID
        /// </summary>
        /// <param name="objectID"></param>
        /// <returns></returns>
        public CoreApplicationServer GetApplicationServer(int objectID)
        {
            var result = (ApplicationServers.GetObject(c => ((c as CoreApplicationServer).ObjectID).Equals(objectID))) as CoreApplicationServer;
            if (result == null)
                TraceMissingUriInAppServers(string.Format("Application Server not found in cache: ObjectID = {0}\nApplication Servers:\n", objectID));
            return result;
        }

        /// <summary>
        /// Return an Application Server by given Machine Name
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public CoreApplicationServer GetApplicationServer(string name)
        {
            var result = (ApplicationServers.GetObject(c => String.Compare((c as CoreApplicationServer).MachineName, name, true) == 0)) as CoreApplicationServer;
            if (result == null)
                TraceMissingUriInAppServers(string.Format("Application Server not found in cache: Name = {0}\nApplication Servers:\n", name));
            return result;
        }

        /// <summary>
        /// Retrieves an Application Server by given Uri
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        public CoreApplicationServer GetApplicationServer(Uri uri)
        {
            ComparableUri cUri = ComparableUri.BuildComparableUri(uri);

            if (cUri.IsLocalUri && ComparableUri.BuildComparableUri(ApplicationServer.ApplicationServerUri).IsLocalUri)
                return ApplicationServer;

            var result = (ApplicationServers.GetObject(c => ComparableUri.Compare((c as CoreApplicationServer).ApplicationServerUri, cUri))) as CoreApplicationServer;
            if (result == null)
            {
                if (!IsMultiServerEnvironmentAuthorized)
                    return ApplicationServer;

                Trace.WriteLine(string.Format("AppServer Not Found by Comparable Uri: Retry find with straight uri string {0}", uri.ToString()));
                result = (ApplicationServers.GetObject(c => String.Compare((c as CoreApplicationServer).Uri, uri.ToString(), true) == 0)) as CoreApplicationServer;
                if (result == null)
                    TraceMissingUriInAppServers(string.Format("Application Server not found in cache: Uri = {0} [{1}]\nApplication Servers:\n", uri, ComparableUri.BuildComparableUri(uri).FormattedUriCompareString));

            }
            return result;
        }

        private void TraceMissingUriInAppServers(string traceMessage)
        {
            if (trace.TraceError)
            {
                foreach (var appServer in ApplicationServers.ToArray().Select(c => c as CoreApplicationServer))
                {
                    traceMessage += string.Format("\nName: {0}\nUri: {1}\nFormattedUri: {2}", appServer.Name, appServer.Uri, (appServer.ApplicationServerUri as ComparableUri).FormattedUriCompareString);
                }
                Trace.WriteLine(traceMessage);
            }
        }

        /// <summary>
        /// Returns the Master Application Server
        /// </summary>
        public CoreApplicationServer MasterApplicationServer
        {
            get
            {
                if (ApplicationServer.IsMasterApplicationServer)
                    return ApplicationServer;

                return (ApplicationServers.GetObject(c => 
                    (c as CoreApplicationServer).IsMasterApplicationServer
                                                   )) as CoreApplicationServer;
            }
        }

        public static bool WireAppServerCallback(CoreApplicationServer appServer)
        {
            ComparableUri uri = appServer.ApplicationServerUri as ComparableUri;
            // When the value equals the current server uri, the connection's own uri instance is
            // used so the wiring matches the existing channel.
            if (uri.Equals(ClientServerConnection.Instance.CurrentServerUri))
                uri = ClientServerConnection.Instance.CurrentServerUri;

            if (ApplicationServerClient.Instance.IsMultiServerEnvironment)
            {
                // Filter checks are turned on only for primary remote connections when several
                // servers exist, and always turned off for a single server.
                if (ClientServerConnection.Instance.ClientInfo.IsPrimaryRemoteConnection)
                    ClientServerConnection.ConnectionManager.PerformFilterCheck = true;            
            }      
            else
            {
                ClientServerConnection.ConnectionManager.PerformFilterCheck = false;
            }

            return ClientServerConnection.Instance.WireApplicationServer(uri, appServer.Priority, appServer.RegionID, appServer.Isolated);            
        }

        public static void UpdateClientSideCallbacks(CoreApplicationServer appServer, bool ping)
        {
            if (appServer == null || !IsRemote)
                return;
            
            // Only notify server state change via the MasterServer.  That server (only) will then
            // ensure the new state gets distributed to all other servers.
            if (ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer ||
                appServer.Equals(Instance.ApplicationServer) ||
                appServer.IsMasterApplicationServer)
            {
                // An unknown uri cannot be probed, so its stored status is sent as it is.
                if (!ClientServerConnection.Instance.IsUriKnown(appServer.ApplicationServerUri))
                {
                    NotifyClientSideCallbacks(appServer, appServer.Status);
                    return;
                }               

                if (!ClientServerConnection.IsChannelConnected(appServer.ApplicationServerUri, ping))
                {
                    NotifyClientSideCallbacks(appServer, ApplicationServerStatus.Offline);
                    return;
                }

                NotifyClientSideCallbacks(appServer, ApplicationServerStatus.Online);
            }
        }

        public static bool FindHostName(out string hostNameToUse, out Uri ourUri)
        {
            ServiceHost host = new ServiceHost(TypeManager.Instance["LanneDex.CrossFire.Server.ClientInterfaceLayer.ClientSession"]);
            IPAddress ip = null;
            bool isIPAddress = false;

            if (host != null && host.BaseAddresses.Count > 0)
            {
                ourUri = host.BaseAddresses[0];

                // For "localhost" the machine's DNS name is used and false is returned; otherwise
                // true only when the host part parses as an IP literal.
                if (string.Compare(ourUri.Host, "localhost", true) != 0)
                {
                    isIPAddress = IPAddress.TryParse(ourUri.Host, out ip);
                    hostNameToUse = ourUri.Host;
                }
                else
                {
                    hostNameToUse = System.Net.Dns.GetHostName();                    
                }
            }
            else
                throw new CrossFireException(new CrossFireServiceFault(typeof(ApplicationServerClient), "ServiceHost is missing for Server entry."));

            return isIPAddress;
        }

        public static List<string> FindIPAddressesForHost(string hostName)
        {
            return FindIPAddressEntriesForHost(hostName).Select(ip => ip.ToString()).ToList();
        }

        /// <summary>
        /// IP Address entries found for the specified hostname (IPv4 and non-Loopback IPv6), ordered by
        /// * non-Loopback before Loopback
        /// * non-LinkLocal before IPv6 LinkLocal
        /// * address family
        /// The host's first address is appended if it was filtered out.
        /// </summary>
        public static List<IPAddress> FindIPAddressEntriesForHost(string hostName)
        {
            var hostEntry = Dns.GetHostEntry(hostName);
            // OrderBy on bools puts false first, so non-loopback comes before loopback, and
            // non-link-local before link-local.
            List <IPAddress> orderedList = hostEntry.AddressList.Where(ip => (ip.AddressFamily == AddressFamily.InterNetworkV6 && !IPAddress.IsLoopback(ip))
                || (ip.AddressFamily == AddressFamily.InterNetwork))
                .OrderBy(IPAddress.IsLoopback).ThenBy(ip => ip.IsIPv6LinkLocal).ThenBy(ip => ip.AddressFamily).ToList();
            // The host's first address is always added again at the end, even if it is a loopback
            // IPv6 address, so the list never loses it. Throws if DNS returns no addresses.
            if (!orderedList.Contains(hostEntry.AddressList[0]))
                orderedList.Add(hostEntry.AddressList[0]);

            return orderedList;
        }

        /// <summary>
        /// Handles notification of client side delegates
        /// </summary>
        /// <param name="appServer">Application Server</param>
        /// <param name="status">status of application server</param>
        public static void NotifyClientSideCallbacks(CoreApplicationServer appServer, ApplicationServerStatus status)
        {
            ClientServerConnectedStatus connectedStatus;
            if (status == ApplicationServerStatus.Offline)
            {
                connectedStatus = ClientServerConnectedStatus.Disconnected;
                status = ApplicationServerStatus.Offline;
            }
            else
            {
                connectedStatus = ClientServerConnection.IsChannelWired(appServer.ApplicationServerUri);

                status = ApplicationServerStatus.Online;
            }

            List<PropertyChangedEventArgs> eventArgsCollection = new List<PropertyChangedEventArgs>();
            eventArgsCollection.Add(new PropertyChangedEventArgs(CoreApplicationServerDefinition.ClientServerConnectedStatus, default(ClientServerConnectedStatus), connectedStatus));
            // The Status change is added only for values above 0; Online and Offline are the only
            // values that can reach this line.
            if ((int)(status) > 0)
                eventArgsCollection.Add(new PropertyChangedEventArgs(CoreApplicationServerDefinition.Status, ApplicationServerStatus.Unknown, status));

            // The clone is changed and sent, so the status set here never touches the cached
            // server object.
            appServer = appServer.Clone() as CoreApplicationServer;
            appServer.Status = status;

            // The instance context id lets this client's own notifications be told apart from
            // others.
            appServer.ContextId = ApplicationServerClient.Instance._contextId;

            ObjectChangedEventArgs eventArgsNotification = new ObjectChangedEventArgs(appServer.GetType(), System.Guid.NewGuid(), String.Empty,
                eventArgsCollection.ToArray());

            NotificationPackage package = new NotificationPackage(appServer, eventArgsNotification, true);
            package.NotifyingServer = ApplicationServerClient.Instance.ApplicationServer.MachineName;
            ClientServerConnection.ConnectionManager.AsynchronousServerNotification(package);            
        }

        #endregion

        #region Methods

        /// <summary>
        /// Initializes the Instance object.  MUST have a successful connection
        /// to the server or it will throw an exception.
        /// </summary>
        protected virtual void Initialize()
        {            
            lock (_lockObject)
            {
                // Runs on first use, and again while the last attempt had no server connection.
                // Once the instance is initialised, later offline attempts return here without
                // resetting state.
                if (_initializedWOServer || !_initialized)
                {
                    _initializedWOServer = !ClientServerConnection.Instance.ConnectToServer();
                    if (_initializedWOServer && _initialized)
                        return;

                    BuildApplicationServerCollection();

                    // If the collection could not be built (no result or no servers), no key
                    // exists and initialisation stays incomplete, so the next access tries again.
                    if (_ourAppServerKey == null)
                        return;

                    CoreApplicationServer curr = ApplicationServer;
                    // Servers exist but none matches our key, so the client configuration points
                    // at an unknown server.
                    if (ApplicationServers.Count > 0 && curr == null)
                        throw new System.ApplicationException(String.Format(CoreUtilities.GetTranslatedStringFromResourceId(typeof(LanneDex.CrossFire.Common.ClientInterfaceLayer.IClientSession), "INVALID_CONFIG_FILE"),
				      ClientServerConnection.Instance.CurrentServerUri.ToString()));

                    LoadPartitionResponsibilities();

                    // Get our application server authorizations, stops when our app server is referenced in query
                    ServerResult serverResult = ClientServerConnection.Instance.ServiceRequest(typeof(CoreApplicationServerEngine).FullName,
                        "CheckMultiAppServerAuthorization", null);

                    if (serverResult != null && serverResult.OperationResult != null)
                        _isMultiServerEnvironmentAuthorized = (bool)serverResult.OperationResult;
                    else                    
                        return;

                    InitApplicationServerVersionMap();

                    _initialized = true;
                    // Cleared so the ApplicationServer getter resolves it again from the
                    // collection now that initialisation has finished.
                    _applicationServer = null;

                    // Each handler is removed before it is added, so repeated Initialize calls
                    // never attach a handler twice.
                    ClientServerConnection.UriIPChangeEvent -= UriIPAddressChange;
                    ClientServerConnection.UriIPChangeEvent += UriIPAddressChange;
                    ClientServerConnection.ServerCommunicationRestored -= this.ClientServerConnection_ServerCommunicationChanged;
                    ClientServerConnection.ServerCommunicationRestored += this.ClientServerConnection_ServerCommunicationChanged;
                    ClientServerConnection.LostServerCommunication -= this.ClientServerConnection_ServerCommunicationChanged;
                    ClientServerConnection.LostServerCommunication += this.ClientServerConnection_ServerCommunicationChanged;
                    ClientServerConnection.ServerPingStatus -= this.ServerPingStatusChange;
                    ClientServerConnection.ServerPingStatus += this.ServerPingStatusChange;
                    ClientServerConnection.UriChannelWiringChange -= this.ClientServerConnection_UriChannelWiringChange;
                    ClientServerConnection.UriChannelWiringChange += this.ClientServerConnection_UriChannelWiringChange;

                    ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs),
                    new string[] { typeof(CoreAppServerPartitions).FullName },
                    Instance.AppServerPartitionChanged,
                    NotificationReturn.VisibilityOnly);

                    ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs),
                    new string[] { typeof(CoreAppServerPartitions).FullName },
                    Instance.AppServerPartitionCreated,
                    NotificationReturn.VisibilityOnly);

                    ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs),
                    new string[] { typeof(CoreAppServerPartitions).FullName },
                    Instance.AppServerPartitionDeleted,
                    NotificationReturn.VisibilityOnly);

                    if (curr != null && IsRemote)
                    {
                        WireAppServerCallback(ApplicationServer);
                    }
                }
            }           
        }

        /// <summary>
        /// Fully optional initialization operation to proactively
        /// attempt to set up all registered application servers
        /// for future usage.  All servers not yet flagged as
        /// replica servers setup standard two-way communications
        /// while all other servers setup just one-way outbound
        /// communications.
        /// 
        /// If not called, two-way communications will be established
        /// on an as-needed basis.
        /// </summary>
        /// <returns></returns>
        /// <exception cref="ApplicationServerConnectionFailure">if no communication can be established with one or more app servers</exception>
        /// <exception cref="ApplicationServerAuthorizationRequired">if a non-admin user without multi-app server authorization attempts to establish communication
        /// with other than their own app server</exception>
        public virtual bool WireApplicationServers()
        {
            if (!ClientServerConnection.Instance.ConnectToServer())
                return false;

            if (!_initialized)
                Initialize();

            // Authorized application server wiring as needed
            ObservableDSOCollection appServerOperatorPairs = null;
            if (ClientServerConnection.Instance.ClientInfo.IsRemoteClient)
            {
                CollectionCriteria criteria = new CollectionCriteria(typeof(AppServerOperatorPair).FullName,
                    "OperatorID = ?", new object[] { CoreOperator.Current.ObjectID });
                criteria.PageNumber = 1;
                criteria.PageSize = Int32.MaxValue;
                appServerOperatorPairs = ClientServerConnection.Instance.FindObservableCollection(criteria, false) as ObservableDSOCollection;
            }

            ClientServerConnection.Instance.IsolatedMode = ApplicationServer.Isolated;

            // respond to new app server connections every time
            DataServiceObject[] appServers = ApplicationServers.ToArray();
            for (int i = 0; i < appServers.Length; i++)
            {
                CoreApplicationServer appServer = (CoreApplicationServer)appServers[i];
                // Our own server is skipped; it was wired in Initialize.
                if (appServer.ObjectKey.Equals(ApplicationServerObjectKey))
                    continue;

                bool versionMatches = true;
                // In mixed-version sites only servers whose major.minor matches our SDK are wired.
                // A server with no known version is still wired.
                if (appServerOperatorPairs != null && IsMultiVersionedEnvironment)
                {
                    Version serverVersion = GetAppServerVersion(appServer.ApplicationServerUri.ToString());
                    if (serverVersion != null)
                        versionMatches = MajorMinorVersionComparer.Instance.Equals(serverVersion, ClientServerConnection.Instance.ClientInfo.SDKVersion);
                }
                // Only servers paired with the current operator are wired. Local clients have no
                // pairs, so they wire nothing here.
                if (versionMatches && appServerOperatorPairs != null && appServerOperatorPairs.Any(c => c[AppServerOperatorPairDefinition.AppServerID].Equals(appServer[CoreObjectDefinition.ObjectID]))) 
                    ClientServerConnection.Instance.WireApplicationServer(appServer.ApplicationServerUri,
                        appServer.Priority, appServer.RegionID, appServer.Isolated, true);
            }

            ClientServerConnection.Instance.HeartBeat = true;
            _wired = true;
            return true;
        }

        /// <summary>
        /// Finds the correct application server for a given Partition ID
        /// </summary>        
        /// <returns>Application Server Entry for a Partition</returns>
        public CoreApplicationServer FindResponsibleApplicationServer(int partitionID)
        {
            // Fast: Client side cache
            CoreApplicationServer appServer = ApplicationServers.GetObject(c => HasPartitionResponsibility((c as CoreApplicationServer).ApplicationServerUri, partitionID)) as CoreApplicationServer;
            
            // Check DB app server bindings
            if (appServer == null )
            {
                var partitionToAppServerBinding = ClientServerConnection.Instance.FindCoreDSO(typeof(CoreAppServerPartitions).FullName, "PartitionOwnedID = ?", new object[] { partitionID }, false) as CoreDSO;
                if (partitionToAppServerBinding != null)
                    appServer = GetApplicationServer((int)partitionToAppServerBinding[CoreAppServerPartitionsDefinition.AppServerID]);
            }

            if (appServer == null)
                // we don't have a responsible app server, so fall back to our own
                return Instance.ApplicationServer;

            return appServer;
        }

        /// <summary>
        /// Builds the criteria based on our partition responsibilities, if we need it        
        /// </summary>
        /// <param name="criteria">the criteria from the clientserver connection</param>
        /// <returns>the criteria built from the partition responsibilities, or null if there were none</returns>
        public bool FormatCriteriaForPartitionResponsibility(ref CollectionCriteria criteria)
        {
            return FormatCriteriaForPartitionResponsibility(ref criteria, Int32.MinValue);
        }

        /// <summary>
        /// Builds the criteria based on our partition responsibilities, if we need it        
        /// </summary>
        /// <param name="criteria">the criteria from the clientserver connection</param>
        /// <param name="newPartitionID">the partition id of the new object that we need to verify that the app server is responsible for</param>
        /// <returns>the criteria built from the partition responsibilities, or null if there were none</returns>
        public bool FormatCriteriaForPartitionResponsibility(ref CollectionCriteria criteria, int newPartitionID)
        {
            List<int> partitionResponsibilities = null;

            // Int32.MinValue means no new object: filter by this server's responsibilities instead
            // of the single id passed in.
            if (newPartitionID != Int32.MinValue)
                partitionResponsibilities = new List<int>() { newPartitionID };
            else
            {
                // Only filter if this app server has non-global partition responsibility
                partitionResponsibilities = ApplicationServer.PartitionResponsibilities;
                // With no responsibilities the criteria are left unchanged and false is returned.
                if (partitionResponsibilities.Count == 0)
                    return false;
            }
            List<object> arguments = null;
            StringBuilder sb = null;
            bool buildFromScratch = false;

            if (string.IsNullOrEmpty(criteria.WhereClause))
            {
                arguments = new List<object>();
                sb = new StringBuilder();
                buildFromScratch = true;
            }
            else
            {
                arguments = new List<object>(criteria.Arguments);
                sb = new StringBuilder(criteria.WhereClause);
                // The existing clause is ANDed with the partition test grouped in parentheses.
                // Example: "A = ?" with partitions 3 and 5 gives "A = ? AND (PartitionID = ? OR
                // PartitionID = ?)" with arguments [a, 3, 5].
                sb.Append(" AND (");
            }

            for (int i = 0; i < partitionResponsibilities.Count; i++)
            {
                sb.Append("PartitionID = ?");
                arguments.Add(partitionResponsibilities[i]);

                if (i != partitionResponsibilities.Count - 1)
                    sb.Append(" OR ");
            }

            if (!buildFromScratch)
                sb.Append(")");

            criteria.Arguments = arguments.ToArray();
            criteria.WhereClause = sb.ToString();
            return true;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Application Server object representing this Application Server.
        /// </summary>
        public virtual CoreApplicationServer ApplicationServer
        {
            get
            {
                // A local caller that is not yet initialised goes through LoadAppServerFromSP.
                // Reading the live collection at this point during core engine startup can
                // deadlock.
                if (!Initialized && !IsRemote)
                    return LoadAppServerFromSP();

                if (_applicationServer == null)
                {
                    _applicationServer = ApplicationServers[_ourAppServerKey] as CoreApplicationServer;
                }
                return _applicationServer;
            }
        }

        /// <summary>
        /// Loads the application server from the Ent. Server to avoid initialise deadlock in core engine startup
        /// </summary>
        /// <returns></returns>
        private CoreApplicationServer LoadAppServerFromSP()
        {
            if(_applicationServer == null)
            {
                if (CoreEnvironment.CrossfireDeployment == DeploymentType.SinglePC)
                {
                    if (_ourAppServerKey != null)
                        _applicationServer = ApplicationServers[_ourAppServerKey] as CoreApplicationServer;
                    else
                    {
                        // We don't have a key yet during server startup so just return null (as we would have done in the pre-multiappserver builds)
                        return null;
                    }
                }
                else
                {                
                    string hostNameToUse;
                    Uri notUsed;
                    ApplicationServerClient.FindHostName(out hostNameToUse, out notUsed);

                    List<string> ipAddresses = ApplicationServerClient.FindIPAddressesForHost(hostNameToUse);

                    if (ipAddresses.Count == 0)
                        throw new CrossFireException(new CrossFireServiceFault(GetType(), "ServiceHost is missing for Server entry."));

                    // The first IP address with exactly one matching server record wins; if none
                    // matches, the result stays null.
                    foreach (var ip in ipAddresses)
                    {
                        GetApplicationServerRecordSP hasAppServerRecord = new GetApplicationServerRecordSP(CoreEnvironment.MachineName, ip);
                        hasAppServerRecord = ClientServerConnection.Instance.ServiceRequest(typeof(IDataServiceEngine).FullName,
                            "ExecuteStoredProcedure", new object[] { hasAppServerRecord }).OperationResult as GetApplicationServerRecordSP;

                        if (hasAppServerRecord.DataReturn != null && hasAppServerRecord.DataReturn.Count == 1)
                        {
                            _applicationServer = hasAppServerRecord.DataReturn[0].ToDataServiceObject() as CoreApplicationServer;
                            break;
                        }
                    }
                }
            }
            return _applicationServer;
        }

        /// <summary>
        /// The event that is raised when the application server record changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ApplicationServerChanged(object sender, EventArgs e)
        {
            CoreApplicationServer appServer = sender as CoreApplicationServer;
            if (_applicationServer != null && appServer.ObjectID == _applicationServer.ObjectID)
            {
                // workaround problem where app server record only updated in multiple app serve environment
                if (CoreEnvironment.IsCrossFireServer && CoreEnvironment.CrossfireDeployment == DeploymentType.SinglePC)
                {
                    appServer.IPAddress = _applicationServer.IPAddress;
                    appServer.Uri = _applicationServer.Uri.ToString();
                    appServer.MachineName = _applicationServer.MachineName;
                }

                // Assume our application server reference is the right thing here. (probably could
                // have just notified our object, but I leave that call to the original class)
                _applicationServer = appServer;
                // The collection entry is overwritten so that lookups through ApplicationServers
                // return the same object as _applicationServer.
                _appServers[_applicationServer.ObjectKey] = _applicationServer;
            }

            if (IsMultiServerEnvironment && IsRemote && appServer.IsSynchronizing)
                InitApplicationServerVersionMap();
        }

        /// <summary>
        /// This event fires when an application server changes partition responsibilities
        /// </summary>
        /// <param name="sender">sender of event</param>
        /// <param name="e">event arguments</param>
        private void AppServerPartitionChanged(object sender, EventArgs e)
        {
            ObjectChangedEventArgs args = e as ObjectChangedEventArgs;

            // something changed so that we dont know what
            if (!args.Contains(CoreAppServerPartitionsDefinition.AppServerID))
                return;

            CoreApplicationServer appServer = GetApplicationServer((int)args[CoreAppServerPartitionsDefinition.AppServerID].NewValue);
            CoreAppServerPartitions[] arr = null;
            if (appServer != null)
            {
                IEnumerable<CoreAppServerPartitions> newPartitions = null;
                lock (_appServerResponsibilitiesLock)
                    newPartitions = appServer.Container.Cast<IDataServiceObject>().Where(containerItems => containerItems is CoreAppServerPartitions && !_appServerResponsibilities[appServer.ObjectID].Contains(containerItems as CoreAppServerPartitions)).Select(containerItems => containerItems as CoreAppServerPartitions);
                if (newPartitions != null && newPartitions.Count() > 0)
                {
                    arr = newPartitions.ToArray();
                    lock(_appServerResponsibilitiesLock)
                        _appServerResponsibilities[appServer.ObjectID] = appServer.Container.Where(c => c is CoreAppServerPartitions).
                                                                     Select(t => t as CoreAppServerPartitions).ToList();
                }
            }

            // this is an active change that has happened at the document level
            if (System.Object.Equals(appServer, ApplicationServer) && PartitionResponsibilityChange != null)
            {
                // The handler receives the new entries, or null if there were none.
                PartitionResponsibilityChange(arr, e);
            }
        }

        /// <summary>
        /// This event fires when an application server is assigned a new partition
        /// responsibility
        /// </summary>
        /// <param name="sender">sender of the event</param>
        /// <param name="e">event arguments</param>
        private void AppServerPartitionCreated(object sender, EventArgs e)
        {
            CoreDSO dso = sender as CoreDSO;
            if (dso != null)
            {
                CoreApplicationServer appServer = GetApplicationServer((int)dso[CoreAppServerPartitionsDefinition.AppServerID]);
                if (appServer != null)
                {
                    CoreAppServerPartitions appServerPartition = dso.ToDataServiceObject() as CoreAppServerPartitions;
                    lock (_appServerResponsibilitiesLock)
                    {
                        // A creation for a server not yet in the map is dropped; the next full
                        // load picks it up.
                        if (_appServerResponsibilities.ContainsKey(appServer.ObjectID))
                        {
                            _appServerResponsibilities[appServer.ObjectID].Add(appServerPartition);
                            _knownPartitions.Add(appServerPartition.PartitionOwnedID);
                        }
                    }

                    if (Object.Equals(appServer, ApplicationServer) && (PartitionResponsibilityChange != null))
                    {
                        PartitionResponsibilityChange(new CoreAppServerPartitions[] { appServerPartition }, e);
                    }
                }
            }
        }

        /// <summary>
        /// This event fires when an application server has a partition responsibility
        /// removed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AppServerPartitionDeleted(object sender, EventArgs e)
        {
            // No need to get app server beacuse we already have the partition dso
            CoreDSO dso = sender as CoreDSO;
            if (dso != null)
            {
                CoreAppServerPartitions appServerPartition = dso.ToDataServiceObject() as CoreAppServerPartitions;
                if (appServerPartition != null)
                {
                    CoreAppServerPartitions[] arguments = new CoreAppServerPartitions[] { appServerPartition };
                    lock (_appServerResponsibilitiesLock)
                    {
                        // The indexer throws if the server has no entry in the map.
                        if (_appServerResponsibilities[appServerPartition.AppServerID].Count() > 0)
                        {
                            _appServerResponsibilities[appServerPartition.AppServerID] = _appServerResponsibilities[appServerPartition.AppServerID].Where(c => !c.PartitionOwnedID.Equals(appServerPartition.PartitionOwnedID)).ToList();
                            _knownPartitions.Remove(appServerPartition.PartitionOwnedID);
                        }
                    }
                    // this is an active change that has happened at the document level                
                    if (ApplicationServer.ObjectID == appServerPartition.AppServerID && PartitionResponsibilityChange != null)
                    {
                        PartitionResponsibilityChange(arguments, e);
                    }
                }
            }
        }
        #endregion

        #region private members

        /// <summary>
        /// Requests that the satellite application server at the given uri be
        /// separated from the enterprise.
        /// </summary>
        public static ServerResult SeparateSASFromEnterprise(string sasToSeparateUri)
        {
            return ClientServerConnection.Instance.ServiceRequest(typeof(CoreApplicationServerEngine).FullName,
               "SeparateSASFromEnterprise", new object[] { sasToSeparateUri });            
        }

        /// <summary>
        /// Builds the Application Server collection.  This is a LiveData collection, so it will
        /// be updated synchronously when Application Servers are created, modified, or deleted.
        /// </summary>
        private void BuildApplicationServerCollection()
        {
            ObservableDSOCollection collection = null;
            // If we are remote - then ignore master state 
            object[] parameters = new object[] { IsRemote };
            ServerResult serverResult = ClientServerConnection.Instance.ServiceRequest(typeof(CoreApplicationServerEngine).FullName,
                        "AvailableApplicationServers", parameters);

            if (serverResult != null && serverResult.OperationResult != null)
            {
                collection = serverResult.OperationResult as ObservableDSOCollection;
                // this is a fatal exception here, SAS has a default app server created in the DB on an uninitialized system and it
                // responds to any connection with itself as app server, there's no way to know its really an uninitialized system
                // to allow the shell to go through its steps
                if (collection == null || collection.Count == 0)
                    return;

                // The old live collection is disposed before it is replaced.
                if (_appServers != null)
                    _appServers.Dispose();

                // The first server in the returned collection is taken as our own server.
                DataServiceObject ourAppServer = collection.First().ToDataServiceObject();
                _appServers = new ConcurrentDSOCollection(collection.Select(c => c.ToDataServiceObject()).ToArray());

                _ourAppServerKey = ourAppServer.ObjectKey;
                
                if (IsRemote)
                {
                    foreach (CoreApplicationServer appServer in _appServers.ToArray())
                    {
                        if (!String.IsNullOrEmpty(appServer.Uri))
                        {
                            ComparableUri.addAppServerURI(appServer.Uri, appServer.IPAddress);
                            NotifyClientSideCallbacks(appServer, appServer.Status);
                        }
                    }
                }

                // The live-data subscription keeps the collection current and sends every record
                // change through ApplicationServerChanged.
                _appServers.LiveData(true, new List<string> { typeof(CoreApplicationServer).FullName }, null, ApplicationServerChanged, null);
            }
        }

        /// <summary>
        /// Initializes the map of AppServerUri to SDK Version.
        /// Retrieves info about our connected Server and all Remote Application Servers.
        /// </summary>
        /// <remarks>
        /// Update MasterServer with compatibility of all other app servers based on paired version of all remote application servers.
        /// </remarks>
        private void InitApplicationServerVersionMap()
        {            
            foreach (var uri in Instance.ApplicationServerUris)
            {
                UpdateKnownSyncInfo(uri);
            }
        }

        /// <summary>
        /// Refreshes the map of AppServer Uris to SDK Version for specified uri.
        /// </summary>
        /// <param name="appServerUri"></param>
        /// <remarks>
        /// Update MasterServer with compatibility of all other app servers based on paired version of all remote application servers.
        /// </remarks>
        private void RefreshApplicationServerVersionMap(Uri appServerUri)
        {
            UpdateKnownSyncInfo(appServerUri, true);
            // Cleared so the next read of IsMultiVersionedEnvironment recomputes from the updated
            // map.
            _isMultiVersionedEnvironment = null;
        }

        /// <summary>
        /// Updates existing `SyncInfo` entry for provided `Uri` entry or creates if not yet claimed.
        /// </summary>
        /// <param name="uri">The non-null `Uri` entry to update</param>
        /// <param name="forceRemoteFetch">When false (default), we take return of version from local cache from Client connection if available.</param>
        /// <remarks>
        /// Sends notification to server about our compatibility with the SAS (if remote app server) or our server (if sending to the server).
        /// </remarks>
        public static void UpdateKnownSyncInfo(Uri uri, bool forceRemoteFetch = false)
        {
            // Local clients on the same host as the server share its SDK, so they are marked
            // SameVersion without a remote version lookup.
            if (!IsRemote && ComparableUri.BuildComparableUri(uri).Equals(Instance.ApplicationServer.ApplicationServerUri))
            {
                CoreApplicationServer.AppServerSyncInfo[uri] = new SyncInfo()
                {
                    SyncCompatibility = SyncCompatibility.SameVersion,
                    SDKVersion = ClientServerConnection.Instance.GetClientSDKVersion(uri)
                };
            }
            else
            {
                Version partnerVersion = null;

                if (!IsRemote && !forceRemoteFetch)
                {
                    // Local connections can take a shortcut with the preserved connection info
                    partnerVersion = ClientServerConnection.Instance.GetClientSDKVersion(uri);
                }

                if (null == partnerVersion)
                {
                    // Only the master or a remote client asks the connected server for a partner's
                    // version; a local non-master can only query the partner directly if a channel
                    // to it is already open.
                    if(Instance.ApplicationServer.IsMasterApplicationServer || IsRemote)
                        partnerVersion = ClientServerConnection.Instance.ServiceRequest(typeof(CoreApplicationServerEngine).FullName,
                            "GetSDKVersion", new object[] { uri.ToString() }).OperationResult as Version;

                    // No current connection session exists but still may be connectivity by other means... try "last resort"
                    if (partnerVersion == null && ClientServerConnection.IsChannelConnected(uri, false))
                        partnerVersion = ClientServerConnection.Instance.ServiceRequest(uri, typeof(CoreApplicationServerEngine).FullName,
                            "GetSDKVersion", new object[0]).OperationResult as Version;
                }

                // update partner's syncinfo
                if (null != partnerVersion)
                    VerifyPartnerVersion(uri, partnerVersion);
            }

            // Update SAS VersionMap for self
            UpdateSASCompatibility();
        }

        /// <summary>
        /// True if this is a remote client
        /// </summary>
        public static bool IsRemote
        {
            get
            {
                return ClientServerConnection.Instance.ClientInfo.ClientType != ClientType.LocalServerProcess;
            }
        }

        /// <summary>
        /// True if we are the master server and there are more than 1 application servers stored
        /// in the Application Server table.
        /// </summary>
        public static bool IsMaster
        {
            get
            {
                return Instance.IsMultiServerEnvironmentAuthorized && Instance.MasterApplicationServer != null && Instance.MasterApplicationServer.IsOurServer();
            }
        }

        /// <summary>
        /// The object key of our application server
        /// </summary>
        public ObjectKey ApplicationServerObjectKey
        {
            get
            {
                if (_ourAppServerKey == null)
                    Initialize();
                // A copy is returned so callers cannot change the cached key.
                return new ObjectKey(_ourAppServerKey);
            }
        }

        /// <summary>
        /// Returns the Application Server collection
        /// </summary>
        public ConcurrentDSOCollection ApplicationServers
        {
            get
            {
                if (_appServers == null)
                    BuildApplicationServerCollection();

                return _appServers;
            }
        }

        /// <summary>
        /// True if we have more than one Application Server
        /// </summary>
        public virtual bool IsMultiServerEnvironment
        {
            get { return ApplicationServers.Count > 1; }
        }

        /// <summary>
        /// true if multi-server environment capabilities are authorized (i.e. the
        /// dblib of the server is >= 1.6).
        /// </summary>
        public virtual bool IsMultiServerEnvironmentAuthorized
        {
            get
            {
                return _isMultiServerEnvironmentAuthorized;
            }
        }

        /// <summary>
        /// non-null if the SDK version of the app server at the uri is not null
        /// </summary>
        /// <param name="appServerUri"></param>
        /// <returns></returns>
        public Version GetAppServerVersion(string appServerUri)
        {
            if (string.IsNullOrWhiteSpace(appServerUri))
                return null;

            SyncInfo syncInfo = CoreApplicationServer.AppServerSyncInfo[appServerUri];
            if (syncInfo != null)
                return syncInfo.SDKVersion;
            return null;
        }

        /// <summary>
        /// Determines if the passed in min value is greater than the current multi-copy version. Use this method
        /// when application features should not be exposed to the user until all cluster nodes have been upgraded
        /// to the current version. TCSWA uses this method to determine if features should be exposed that the legacy
        /// Sentinel client must not be allowed to make use of.
        /// </summary>
        /// <param name="schema">identifies the application/DLL layer for the version check</param>
        /// <param name="Major">major number to check</param>
        /// <param name="Minor">minor number to check</param>
        /// <param name="Revision">revision number to check</param>
        /// <returns>true if the passed in version is greater than the lowest SDK version being driven by an app server in this cluster</returns>
        public bool CheckMinSchemaVersion(string schema, Int32 Major, Int32 Minor, Int32 Revision)
        {
            // store the master server versions in the system controls, compare against the system controls. 
            Int32 iMajor;
            Int32 iMinor;
            Int32 iRevision;

            GetMinSchemaVersion(schema, out iMajor, out iMinor, out iRevision);

            // Compares field by field: true when the stored minimum is at least the given version.
            // Example: stored 3.65.2 against 3.65.1 gives true; against 3.66.0 gives false.
            if (iMajor > Major)
                return true;

            if (iMajor == Major)
            {
                if (iMinor > Minor)
                    return true;

                if (iMinor == Minor)
                    return iRevision >= Revision;
            }

            return false;
        }

        /// <summary>
        /// Returns the minimum SDK version shared between Crossfire SDK instances in a multi-node TORLEVO cluster environment.
        /// This method is used to detect features that should not be exposed to the user until all cluster nodes have been 
        /// upgraded. Use this method in combination with the CheckMinSchemaVersion method to produce a boolean value
        /// that determines if feature is exposed in the UI or not.
        /// </summary>
        /// <param name="schema">identifies the application/DLL layer for the version check</param>
        /// <param name="Major">returned value of the min items major value in the version string</param>
        /// <param name="Minor">returned value of the min items minor value in the version string</param>
        /// <param name="Revision">returned value of the min items revision value in the version string</param>
        public void GetMinSchemaVersion(string schema, out Int32 Major, out Int32 Minor, out Int32 Revision)
        {
            // store the master server versions in the system controls, 
            if (IsMultiServerEnvironment)
                MasterApplicationServer.GetSchemaVersion("MIN__" + schema, out Major, out Minor, out Revision);
            else
                ApplicationServer.GetSchemaVersion(schema, out Major, out Minor, out Revision);
        }

        /// <summary>
        /// True if and only if at least one remote app server is running a different SDK Version as
        /// our server.  
        /// </summary>
        /// <remarks>
        ///  Note that, subject to the method `UpdateSASCompatibility` implementation
        ///  this may not reflect the versions of other remote App Servers that the Master Server doesn't know about.
        ///  This is the result of the design decision of keeping track of cross app server compatibility independently.  We
        /// does no non-local communication specifically to determine compatibility outside of remote connection
        /// data preservation attempts.
        /// </remarks>
        public bool IsMultiVersionedEnvironment
        {
            get
            {
                // Computed once and cached until a version update clears it.
                if( !_isMultiVersionedEnvironment.HasValue)
                 _isMultiVersionedEnvironment =
                    CoreApplicationServer.AppServerSyncInfo.Values.Any(v => !MajorMinorVersionComparer.Instance.Equals(ClientServerConnection.Instance.ClientInfo.SDKVersion, v.SDKVersion));

                return _isMultiVersionedEnvironment.Value;
            }
        }

        /// <summary>
        /// True once initialization has completed.
        /// </summary>
        public bool Initialized
        {
            get
            {
                return _initialized;
            }
        }

        /// <summary>
        /// Loads the map of available partition ownership to available app servers.  This map is
        /// lazy loaded at a point after the connection to the master app server.  If we are running
        /// on the master server, we default the partition ownership.
        /// </summary>
        public static void LoadPartitionResponsibilities()
        {
            CollectionCriteria criteria = new CollectionCriteria()
            {
                TypeFullName = typeof(CoreAppServerPartitions).FullName,
                PageSize = Int32.MaxValue,
                PageNumber = 1
            };

            ObservableDSOCollection appServerPartitions = ClientServerConnection.Instance.FindObservableCollection(criteria, false) as ObservableDSOCollection;
            if (appServerPartitions != null)
            {
                lock (_appServerResponsibilitiesLock)
                {
                    _appServerResponsibilities =
                        appServerPartitions.Select(c => (int)c[CoreAppServerPartitionsDefinition.AppServerID]).Distinct().Select(
                        appServerID => new
                            {
                                appServerID,
                                parts = appServerPartitions.Where(
                                t => (int)t[CoreAppServerPartitionsDefinition.AppServerID] == appServerID).Select(
                                c => c.ToDataServiceObject() as CoreAppServerPartitions).ToList()
                            }).ToDictionary(c => c.appServerID, c => c.parts);

                    // The whole map and partition list are replaced in one step under the lock, so
                    // readers see the old map or the new one, never half of each.
                    _knownPartitions = appServerPartitions.Select(c => (int)c[CoreAppServerPartitionsDefinition.PartitionOwnedID]).ToList();
                }

                appServerPartitions.Dispose();

                CoreApplicationServer[] appServersWithoutPartition = null;
                lock (_appServerResponsibilitiesLock)
                    appServersWithoutPartition = Instance.ApplicationServerObjectArray.Where(c => !_appServerResponsibilities.Keys.Contains(c.ObjectID)).ToArray();
                if (appServersWithoutPartition != null && appServersWithoutPartition.Length > 0)
                {
                    // Servers with no binding get one shared entry with PartitionOwnedID -1 and
                    // ObjectID 0. This makes the map non-empty so callers stop reloading, and it
                    // cannot match a real partition id.
                    CoreAppServerPartitions phantomPartition = new CoreAppServerPartitions();

                    phantomPartition.IsDefaultPartition = false;
                    phantomPartition.IsGlobalPartition = false;
                    phantomPartition.PartitionOwnedID = -1;
                    phantomPartition[CoreAppServerPartitionsDefinition.ObjectID] = 0;
                    foreach (var appServer in appServersWithoutPartition)
                    {
                        lock(_appServerResponsibilitiesLock)
                            _appServerResponsibilities.Add(appServer.ObjectID, new List<CoreAppServerPartitions>() { phantomPartition });
                    }
                }
            }

            // Force lookup of global partition
            var temp = CoreAppServerPartitions.GlobalPartitions;
        }

        #endregion

        /// <summary>
        /// Ensures that a partition responsibility exists for app server so we can use it for lookup/partition notification purposes
        /// </summary>
        /// <param name="partitionID">the partition to ensure responsibility for by our server</param>
        private static void LoadUnknownAppServerPartitions(int partitionID)
        {
            bool needResponsibility = false;

            lock (_appServerResponsibilitiesLock)
            {
                // The partition is marked known before the lookup, so a second caller does not
                // start the same load; it is removed again below if no binding exists.
                _knownPartitions.Add(partitionID);
                needResponsibility = _appServerResponsibilities == null || !_appServerResponsibilities.ContainsKey(Instance.ApplicationServer.ObjectID);
            }
            if (needResponsibility)
                LoadPartitionResponsibilities();

            var newPartition = new CoreDSO(typeof(CoreAppServerPartitions).FullName)
            {
                [CoreAppServerPartitionsDefinition.AppServerID] = Instance.ApplicationServer.ObjectID,
                [CoreAppServerPartitionsDefinition.PartitionOwnedID] = partitionID,
                [CoreAppServerPartitionsDefinition.ObjectID] = Int32.MaxValue
            }.ToDataServiceObject() as CoreAppServerPartitions;

            // A placeholder entry with ObjectID Int32.MaxValue is added to our server's list
            // before the lookup and removed at the end, so our server briefly counts as
            // responsible for the partition.
            lock (_appServerResponsibilitiesLock)
                _appServerResponsibilities[Instance.ApplicationServer.ObjectID].Add(newPartition);

            CoreAppServerPartitions appserversPartition = ClientServerConnection.Instance.FindObject(typeof(CoreAppServerPartitions), "PartitionOwnedID = ?", new object[] { partitionID }, false) as CoreAppServerPartitions;
            if (appserversPartition != null)
                lock (_appServerResponsibilitiesLock)
                    if (_appServerResponsibilities.ContainsKey(appserversPartition.AppServerID))
                        _appServerResponsibilities[appserversPartition.AppServerID].Add(appserversPartition);
                    else
                        _appServerResponsibilities[appserversPartition.AppServerID] = new List<CoreAppServerPartitions>() { appserversPartition };
            else
                lock (_appServerResponsibilitiesLock)
                  _knownPartitions.Remove(partitionID);

            // Removes every entry tagged Int32.MaxValue, meaning the placeholder added above; the
            // real binding found in the database is kept.
            lock (_appServerResponsibilitiesLock)
                _appServerResponsibilities[Instance.ApplicationServer.ObjectID] = _appServerResponsibilities[Instance.ApplicationServer.ObjectID].Where(c => c.ObjectID != Int32.MaxValue).ToList();
        }
        #region App Server Events

        private void ServerPingStatusChange(object sender, EventArgs e)
        {
            ServerPingStatusEventArgs serverPingStatus = e as ServerPingStatusEventArgs;
            Uri serverUri = sender as Uri;
            ApplicationServerStatus status = serverPingStatus.PingSuccessful ? ApplicationServerStatus.Online : ApplicationServerStatus.Offline;
            CoreApplicationServer appServer = GetApplicationServer(serverUri);
            if (appServer != null && (ApplicationServerStatus)appServer[CoreApplicationServerDefinition.Status] != status)
                UpdateClientSideCallbacks(appServer, false);
        }

        protected void UriIPAddressChange(object sender, EventArgs e)
        {
            ComparableUri cUri = sender as ComparableUri;
            ComparableUri newURI = ComparableUri.BuildComparableUri(cUri.ToString());
            ApplicationServers.SetNonPersistentValue(c => (c as CoreApplicationServer).ApplicationServerUri.Equals(cUri),
                                     new string[] { CoreApplicationServerDefinition.ApplicationServerUri }, new object[] { newURI });
        }

        private void ClientServerConnection_ServerCommunicationChanged(object sender, EventArgs e)
        {
            ServerStatusEventArgs args = e as ServerStatusEventArgs;
            if (args != null && ClientServerConnection.Instance.IsUriKnown(args.UriChanged))
            {
                bool connected = ClientServerConnection.IsChannelConnected(args.UriChanged, false);

                CoreApplicationServer appServer = GetApplicationServer(args.UriChanged);
                if (connected)
                {
                    // NOTE: we do not care if this fails, as long as our cached data is refreshed when we are able to actually communicate with the the server
                    try
                    {
                        //  Retrieve specified Uri's SDK version and add to map
                        RefreshApplicationServerVersionMap(appServer.ApplicationServerUri);
                    }
                    catch { }

                    // Communication with our own server came back, so the collection is rebuilt,
                    // and the cached server is cleared because its ObjectID may have changed.
                    if (ComparableUri.Compare(args.UriChanged, ClientServerConnection.Instance.CurrentServerUri))
                    {
                        // we need the new app server object id, and have the app severs collection list up to date, which is why we set the app servers object
                        // to null, so it will be instantiated in the call to our build directly below.
                        BuildApplicationServerCollection();
                        _applicationServer = null;
                    }
                }

                if (appServer != null)
                    UpdateClientSideCallbacks(appServer, true);
            }
        }

        /// <summary>
        /// When an App Server is deleted, close it's connection.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void ApplicationServerDeleted(object sender, EventArgs e)
        {
            CoreApplicationServer appServer = (sender as CoreDSO).ToDataServiceObject() as CoreApplicationServer;
            ClientServerConnection.Instance.UnwireApplicationServer(appServer.ApplicationServerUri);
        }

        private void PartitionResponsibilityChangedDelegate(object sender, EventArgs e)
        {
            if (PartitionResponsibilityChange != null)
            {
                PartitionResponsibilityChange(sender, e);
            }
        }

        private void ClientServerConnection_UriChannelWiringChange(object sender, EventArgs e)
        {
            // Wiring changes are ignored until WireApplicationServers has finished.
            if (!_wired)
                return;

            Uri serverUri = sender as Uri;
            CoreApplicationServer appServer = null;

            if (serverUri == null)
                return;

            appServer = GetApplicationServer(serverUri);

            if (appServer == null)
                return;

            UpdateClientSideCallbacks(appServer, true);
        }
        #endregion

        #region IDispose Members
        /// <summary>
        /// Disposes of an Application Service Client
        /// </summary>
        public void Dispose()
        {
            Dispose(true, true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Internal dispose method.
        /// </summary>
        /// <param name="dispose"></param>
        protected virtual void Dispose(bool dispose, bool unregister)
        {
            // Must remove the same handlers and callbacks Initialize registered; anything left
            // attached keeps this instance reachable and still firing.
            if (unregister)
            {
                ClientServerConnection.UriIPChangeEvent -= UriIPAddressChange;
                ClientServerConnection.UriChannelWiringChange -= this.ClientServerConnection_UriChannelWiringChange;
                ClientServerConnection.ServerCommunicationRestored -= this.ClientServerConnection_ServerCommunicationChanged;
                ClientServerConnection.LostServerCommunication -= this.ClientServerConnection_ServerCommunicationChanged;
                ClientServerConnection.ServerPingStatus -= this.ServerPingStatusChange;
                ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs), AppServerPartitionChanged);
                ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectCreatedEventArgs), AppServerPartitionCreated);
                ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectDeletedEventArgs), AppServerPartitionDeleted);
            }

            if (dispose)
            {
                if (_appServers != null)
                    _appServers.Dispose();
            }
        }
        #endregion

        #region private member
        private bool _initializedWOServer = false;
        #endregion
    }
}
