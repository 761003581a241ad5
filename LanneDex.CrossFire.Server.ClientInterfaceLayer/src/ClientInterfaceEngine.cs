/*
 * One instance per process, created lazily through Instance; the thread that creates it also sets
 * up the message broker. The session list is guarded by locking the list itself. Readers take an
 * array snapshot through Sessions, so notifications, lookups and service forwarding never
 * enumerate while holding the lock. A session leaves the list when it raises Disposing, or earlier
 * when ClearDuplicateSessions replaces it. Startup client infos cover a client's calls before its
 * session is registered. Dispose raises the static Disposing event and releases the broker;
 * CriticalFailureOccurred sets CriticalExceptionNoServiceRequests before calling it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using System.Threading;

using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Extensions;
using LanneDex.CrossFire.Common.PerformanceCounterHelper.Factory;
using LanneDex.CrossFire.Server.ClientInterfaceLayer.LoadBalancer;
using TORLEVO.Enterprise.Common.Services;

namespace LanneDex.CrossFire.Server.ClientInterfaceLayer
{
    /// <summary>
    /// The server's client interface engine (CIE): keeps the sessions of the connected clients, hands
    /// each notification to every session (which sends it on when its client registered for it), and
    /// forwards service requests to service-host processes and to other application servers.
    /// Reached in-process through <see cref="Instance"/>, and by clients through
    /// ServiceRequest(typeof(IClientInterfaceEngine).FullName, ...).
    /// </summary>
    public class ClientInterfaceEngine : IClientInterfaceEngine, IDisposable
    {
        /// <summary>
        /// Used only while creating the instance; later reads of Instance take no lock.
        /// </summary>
        private static readonly object _instanceLock = new object();
        private static ClientInterfaceEngine _instance;

        /// <summary>
        /// Each switch's level comes from configuration under its first argument's name; TraceInfo,
        /// TraceWarning and TraceError test that level.
        /// </summary>
        public static readonly TraceSwitch ClientInterfaceEngineTrace = new TraceSwitch("ClientInterfaceEngine", "Client Interface Engine: sessions, service requests and notifications");
        public static readonly TraceSwitch TraceClientMetrics = new TraceSwitch("ClientMetrics", "Client Interface Engine: metrics of the client sessions");
        public static readonly TraceSwitch TraceClientSessionNotificationSize = new TraceSwitch("ClientSessionNotificationSize", "Client Interface Engine: size of the notifications sent to the clients");

        /// <summary>Raised when the engine shuts down; every session then tells its client and disposes itself.</summary>
        public static event EventHandler Disposing;

        /// <summary>
        /// Always accessed under lock(_sessions); other members read it through the Sessions
        /// snapshot.
        /// </summary>
        private readonly List<ClientSession> _sessions = new List<ClientSession>();
        /// <summary>Client infos of sessions whose setup is running, by WCF session id.</summary>
        private readonly Dictionary<string, ClientInfo> _startupClientInfos = new Dictionary<string, ClientInfo>();
        /// <summary>
        /// 0 or 1, changed only with Interlocked; 1 means a web notification pass is queued or
        /// running.
        /// </summary>
        private int _webNotifying;
        /// <summary>
        /// Set by Dispose; it also stops the web notification loop.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Private, so Instance is the only way to create the engine.
        /// </summary>
        private ClientInterfaceEngine()
        {
            EventLogWriter = new ErrorLogger("ClientInterfaceEngine");
        }

        public static ClientInterfaceEngine Instance
        {
            get
            {
                // First test without the lock; the second test inside it ensures only one thread
                // constructs.
                if (_instance == null)
                {
                    bool created = false;
                    lock (_instanceLock)
                    {
                        if (_instance == null)
                        {
                            _instance = new ClientInterfaceEngine();
                            created = true;
                        }
                    }
                    // Only the thread that created the instance sets up the broker, and it does so
                    // outside the lock.
                    if (created)
                    {
                        // notifications of the other machines of an elastic deployment arrive through the message broker
                        MessageBroker broker = MessageBroker.Instance;
                        // A broker that is already initialized is left as it is.
                        if (broker != null && !broker.Initialized)
                        {
                            broker.SetupMessageBroker();
                        }
                    }
                }
                return _instance;
            }
        }

        public ErrorLogger EventLogWriter { get; private set; }

        /// <summary>Set once a critical failure shuts the server down: service requests are then refused with it.</summary>
        public Exception CriticalExceptionNoServiceRequests { get; private set; }

        #region Sessions

        /// <summary>
        /// The same session object registered twice is ignored, so the Disposing handler and the
        /// counter increment happen once per session.
        /// </summary>
        internal void RegisterClientSession(ClientSession session)
        {
            lock (_sessions)
            {
                if (_sessions.Contains(session))
                {
                    return;
                }
                _sessions.Add(session);
            }
            session.Disposing += Session_Disposing;
            if (CounterHelperFactory.UsePerformanceCounters && PerformanceCounters.ClientsRegistered != null)
            {
                PerformanceCounters.ClientsRegistered.Increment();
            }
            if (ClientInterfaceEngineTrace.TraceInfo && session.ClientInfo != null)
            {
                Trace.WriteLine(string.Format("Client session registered: {0} {1} {2}", session.ClientInfo.ApplicationName, session.ClientInfo.MachineName, session.ClientInfo.SessionId));
            }
        }

        /// <summary>
        /// Runs from a session's Disposing event and also directly from ClearDuplicateSessions.
        /// Only the call that actually removes the session unsubscribes and decrements, so the
        /// counter stays balanced when both run.
        /// </summary>
        private void Session_Disposing(object sender, EventArgs e)
        {
            ClientSession session = sender as ClientSession;
            bool removed;
            lock (_sessions)
            {
                removed = _sessions.Remove(session);
            }
            if (removed)
            {
                session.Disposing -= Session_Disposing;
                if (CounterHelperFactory.UsePerformanceCounters && PerformanceCounters.ClientsRegistered != null)
                {
                    PerformanceCounters.ClientsRegistered.Decrement();
                }
            }
        }

        /// <summary>
        /// A copy taken under the lock; sessions added or removed while a caller walks the copy are
        /// not seen and do not break the enumeration.
        /// </summary>
        private ClientSession[] Sessions
        {
            get
            {
                lock (_sessions)
                {
                    return _sessions.ToArray();
                }
            }
        }

        internal void RegisterClientInfoDuringStartup(ClientInfo clientInfo)
        {
            // Key is the current WCF session id inside an operation, otherwise the info's own
            // SessionId; a null key stores nothing, and a repeated key overwrites.
            string sessionId = OperationContext.Current != null ? OperationContext.Current.SessionId : clientInfo.SessionId;
            if (sessionId == null)
            {
                return;
            }
            lock (_startupClientInfos)
            {
                _startupClientInfos[sessionId] = clientInfo;
            }
        }

        internal void RemoveClientInfoAfterStartup(ClientInfo clientInfo)
        {
            lock (_startupClientInfos)
            {
                // Matches by reference, so every entry holding this exact info is removed whatever
                // its key, and an equal but distinct info is kept.
                foreach (string key in _startupClientInfos.Where(p => ReferenceEquals(p.Value, clientInfo)).Select(p => p.Key).ToList())
                {
                    _startupClientInfos.Remove(key);
                }
            }
        }

        /// <summary>
        /// The client info of the session that the operation context belongs to; without a context, the
        /// server's own in-process (Local) session.
        /// </summary>
        public ClientInfo GetClientInfoForSession(OperationContext operationContext)
        {
            // Without an operation context, the first session whose client type is Local is used;
            // null if there is none.
            if (operationContext == null)
            {
                ClientSession local = Sessions.FirstOrDefault(s => s.ClientInfo != null && s.ClientInfo.ClientType == ClientType.Local);
                return local == null ? null : local.ClientInfo;
            }
            // Registered sessions are searched first; startup infos serve only clients whose
            // session is not yet in the list.
            ClientSession session = FindSession(operationContext.SessionId);
            if (session != null)
            {
                return session.ClientInfo;
            }
            lock (_startupClientInfos)
            {
                ClientInfo clientInfo;
                // A null session id gives null here, since the dictionary cannot be searched with
                // a null key.
                return operationContext.SessionId != null && _startupClientInfos.TryGetValue(operationContext.SessionId, out clientInfo) ? clientInfo : null;
            }
        }

        private ClientSession FindSession(string sessionId)
        {
            if (sessionId == null)
            {
                return null;
            }
            // First session whose client info carries this id; sessions without client info never
            // match.
            return Sessions.FirstOrDefault(s => s.ClientInfo != null && s.ClientInfo.SessionId == sessionId);
        }

        public IWorkstation GetWorkstationForSession(OperationContext operationContext)
        {
            // Null when there is no operation context or no session for its id.
            ClientSession session = operationContext == null ? null : FindSession(operationContext.SessionId);
            return session == null ? null : session.GetWorkstation();
        }

        public List<ClientInfo> GetClientsInfo()
        {
            return Sessions.Where(s => s.ClientInfo != null && s.ClientInfo.Visible).Select(s => s.ClientInfo).ToList();
        }

        /// <summary>A client that registers again under its application id replaces its earlier sessions.</summary>
        internal void ClearDuplicateSessions(Guid applicationID)
        {
            // Clears every session with this application id, so a session already registered for
            // the new connection would be cleared too. Each session is marked and removed from the
            // list before Dispose, and a failing Dispose is logged as a warning while the loop
            // goes on.
            foreach (ClientSession duplicate in Sessions.Where(s => s.ClientInfo != null && s.ClientInfo.ApplicationID == applicationID))
            {
                duplicate.IsDuplicate = true;
                Session_Disposing(duplicate, EventArgs.Empty);
                try
                {
                    duplicate.Dispose();
                }
                catch (Exception ex)
                {
                    EventLogWriter.WriteLogEntry(ex, EventLogEntryType.Warning);
                }
            }
        }

        /// <summary>A reconnected client's session got a new client info (new WCF session id).</summary>
        public void UpdateClientSession(ClientInfo clientInfo)
        {
            // Sessions already holding this very info are skipped, and an empty ApplicationID
            // never matches, so clients without an id are never merged; every other session with
            // the same id gets the new info.
            foreach (ClientSession session in Sessions.Where(s => s.ClientInfo != null && !ReferenceEquals(s.ClientInfo, clientInfo)
                && s.ClientInfo.ApplicationID != Guid.Empty && s.ClientInfo.ApplicationID == clientInfo.ApplicationID))
            {
                session.ClientInfo = clientInfo;
            }
        }

        /// <summary>
        /// Callable through a service request only by local admin callers; an unknown session id
        /// does nothing.
        /// </summary>
        [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.LocalAdmin)]
        public void TerminateSession(string sessionID)
        {
            ClientSession session = FindSession(sessionID);
            if (session != null)
            {
                session.Dispose();
            }
        }

        #endregion

        #region Notifications

        public ServerResult Notify(INotifier sender, EventArgs e, bool asynchronous)
        {
            // Defaults to BroadcastAll, which every client type receives.
            return Notify(sender, e, asynchronous, NotificationType.BroadcastAll);
        }

        public ServerResult Notify(INotifier sender, EventArgs e, bool asynchronous, NotificationType notificationType)
        {
            return Notify(new NotificationPackage(sender, e, asynchronous, notificationType));
        }

        /// <summary>
        /// Sends a journal message, as a <see cref="CoreDSO"/> of type <see cref="JournalNotificationObject"/>
        /// holding its fields, with an <see cref="ObjectCreatedEventArgs"/>.
        /// </summary>
        public ServerResult Notify(JournalNotificationObject notificationObject)
        {
            // These keys are the field names under which receivers read the journal message from
            // the transport object.
            CoreDSO transport = new CoreDSO(typeof(JournalNotificationObject).FullName);
            transport["MessageType"] = notificationObject.MessageType;
            transport["MessageTypeId"] = notificationObject.MessageTypeId;
            transport["MessageTime"] = notificationObject.MessageTime;
            transport["MessageTimeUtc"] = notificationObject.MessageTimeUtc;
            transport["PrimaryObject"] = notificationObject.PrimaryObject;
            transport["SecondaryObject"] = notificationObject.SecondaryObject;
            transport["MessageItems"] = notificationObject.MessageItems;
            transport["MessageCodeTag"] = notificationObject.MessageCodeTag;
            transport["MessageCodeText"] = notificationObject.MessageCodeText;
            transport["MessageCode"] = notificationObject.MessageCode;
            transport["ApplicationName"] = notificationObject.ApplicationName;
            // Sent asynchronously, as an object-created notification with an empty Guid and no
            // further data.
            return Notify(transport, new ObjectCreatedEventArgs(typeof(JournalNotificationObject), Guid.Empty, null), true);
        }

        /// <summary>
        /// Hands the package to each session that its notification type addresses; a session sends it
        /// on only if its client registered for it. Returns the first fault of a synchronous delivery.
        /// </summary>
        public ServerResult Notify(NotificationPackage notificationPackage)
        {
            // Null input yields a faulted result instead of an exception.
            if (notificationPackage == null || notificationPackage.EventArgs == null)
            {
                return new ServerResult(new ArgumentNullException("notificationPackage"));
            }
            // A package that already is a RemoteNotificationPackage is reused as it is; any other
            // package is wrapped, and its NotifyingServer is copied over.
            RemoteNotificationPackage package = notificationPackage as RemoteNotificationPackage ?? new RemoteNotificationPackage(notificationPackage);
            package.NotifyingServer = notificationPackage.NotifyingServer;
            // Worked out once per notification; null lets every session through the partition test
            // below.
            HashSet<int> partitions = DestinationPartitions(notificationPackage.Sender, notificationPackage.EventArgs);
            CrossFireServiceFault firstFault = null;
            foreach (ClientSession session in Sessions)
            {
                if (session.IsDisposed || session.ClientInfo == null || !IsAddressed(session.ClientInfo.ClientType, notificationPackage.NotificationType))
                {
                    continue;
                }
                // a remote client sees the objects of the partitions the routers send them to
                if (partitions != null && session.ClientInfo.IsRemoteClient && session.ClientInfo.ActivePartition > 0
                    && !partitions.Contains(session.ClientInfo.ActivePartition))
                {
                    // For example, with partitions {3, 5}, a remote client active in partition 4
                    // is skipped, while one with ActivePartition 0 or a non-remote client still
                    // gets the notification.
                    continue;
                }
                try
                {
                    // Only the first fault returned is kept; later faults are dropped. An
                    // ObjectBlockedException ends the loop, so the remaining sessions are not
                    // notified, while any other exception is logged and the loop continues.
                    CrossFireServiceFault fault = session.Notify(package);
                    if (firstFault == null)
                    {
                        firstFault = fault;
                    }
                }
                catch (ObjectBlockedException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    EventLogWriter.WriteLogEntry(ex, EventLogEntryType.Error);
                }
            }
            return firstFault == null ? new ServerResult() : new ServerResult(firstFault);
        }

        /// <summary>
        /// The partitions whose clients get a notification about a partitioned object: its own, and
        /// those that the <see cref="ICustomRouter"/> of its type adds, unless the router table
        /// names the event args or the type as not redirected. Null: every partition (objects that
        /// are not partitioned, and broadcast types).
        /// </summary>
        private static HashSet<int> DestinationPartitions(INotifier sender, EventArgs e)
        {
            // Objects that are not partitioned reach every partition.
            if (sender == null || !sender.IsPartitioned())
            {
                return null;
            }
            string typeName = sender.NotificationKey as string;
            if (typeName != null && RouterTable.BroadcastTypes.Contains(typeName))
            {
                return null;
            }
            HashSet<int> partitions = new HashSet<int>();
            // A partition id of 0 or below is not added.
            int ownPartition = sender.ExtractPartitionId();
            if (ownPartition > 0)
            {
                partitions.Add(ownPartition);
            }
            Type type = TypeManager.Instance[typeName];
            ICustomRouter router;
            // The router is asked only when the type name resolves to a type, neither the event
            // args type nor the type name is excluded, and a router is registered for the type;
            // duplicate partitions collapse in the set.
            if (type != null && !RouterTable.EventArgTypesToIgnore.Contains(e.GetType()) && !RouterTable.NoRedirectTypes.Contains(typeName)
                && RouterTable.CustomRouters.TryGetValue(type, out router))
            {
                List<int> destinations = new List<int>();
                router.DestinationPartitions(sender, e, destinations);
                partitions.UnionWith(destinations);
            }
            // An empty set becomes null, so an object in partition 0 without a router goes to
            // every partition.
            return partitions.Count == 0 ? null : partitions;
        }

        private static bool IsAddressed(ClientType clientType, NotificationType notificationType)
        {
            switch (notificationType)
            {
                case NotificationType.LocalClientOnly:
                    // Only the server's own clients: local ones and local proxies.
                    return clientType == ClientType.Local || clientType == ClientType.LocalProxy;
                case NotificationType.LocalServerOnly:
                    // Everything except remote application servers.
                    return clientType != ClientType.RemoteApplicationServer;
                case NotificationType.BroadcastAllServers:
                    return clientType == ClientType.Local || clientType == ClientType.LocalProxy || clientType == ClientType.RemoteApplicationServer;
                default:
                    // BroadcastAll and any other value reach every client type.
                    return true;
            }
        }

        /// <summary>Sends the queued notifications of the web sessions, on one pool thread at a time.</summary>
        internal void WebNotification()
        {
            // Only the caller that switches the flag from 0 to 1 queues the work; concurrent
            // callers return at once and rely on the pass already running.
            if (Interlocked.CompareExchange(ref _webNotifying, 1, 0) != 0)
            {
                return;
            }
            ThreadPool.QueueUserWorkItem(state =>
            {
                try
                {
                    // Passes repeat while any web session reports more to send and the engine is
                    // not disposed. An exception ends the run, and the finally block clears the
                    // flag so a later call can start a new one.
                    bool more = true;
                    while (more && !_disposed)
                    {
                        more = false;
                        foreach (WebClientSession session in Sessions.OfType<WebClientSession>())
                        {
                            more |= session.webNotify();
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (ClientInterfaceEngineTrace.TraceError)
                    {
                        Trace.WriteLine(string.Format("Web notification failed: {0}", ex));
                    }
                }
                finally
                {
                    Interlocked.Exchange(ref _webNotifying, 0);
                }
            });
        }

        public WSNotification ConvertNotification(INotifier sender, IWSNotification iWSNotification, CultureInfo culture)
        {
            // A null notification converts to null; otherwise the notification converts itself for
            // the sender and culture.
            if (iWSNotification == null)
            {
                return null;
            }
            return iWSNotification.ExtractWSNotification(sender, culture);
        }

        #endregion

        #region Service requests

        /// <summary>
        /// Runs a service that a service-host process provides (<see cref="RemoteServiceRequestProviderAttribute"/>):
        /// the request goes over the callback channel of the session whose client is that process.
        /// </summary>
        internal ServerResult RemoteServiceRequest(string serviceName, string request, object[] args, ClientType callerType)
        {
            // The component id comes from the service name; the first live session whose client
            // GUID or ApplicationID equals it serves the request.
            Guid componentId = ServiceRequestUtil.RemoteServiceComponentIndentifier(serviceName);
            ClientSession host = Sessions.FirstOrDefault(s => s.ClientInfo != null && !s.IsDisposed
                && (s.ClientInfo.GUID == componentId || s.ClientInfo.ApplicationID == componentId));
            if (host == null)
            {
                if (ClientInterfaceEngineTrace.TraceWarning)
                {
                    Trace.WriteLine(string.Format("No service host is connected for {0}.{1} (component {2})", serviceName, request, componentId));
                }
                // With no such process connected, the caller gets a service fault instead of an
                // exception.
                return new ServerResult(new CrossFireServiceFault(typeof(IClientSession), "CROSSFIRE_SERVICE_EXCEPTION"));
            }
            return host.RemoteServiceRequest(serviceName, request, args);
        }

        /// <summary>Runs a service request on the application server of that machine name.</summary>
        public ServerResult RemoteServiceRequest(string machineName, string serviceName, string request, object[] args)
        {
            // The local machine name, compared case-insensitively, runs the service in-process as
            // an ApplicationServer caller; a result that is not a ServerResult is wrapped in one.
            if (string.Equals(machineName, CoreEnvironment.MachineName, StringComparison.OrdinalIgnoreCase))
            {
                object result = ServiceRequestUtil.InvokeService(serviceName, request, args, ClientType.ApplicationServer);
                return result as ServerResult ?? new ServerResult(result);
            }
            // Otherwise the request needs a live remote application server session for that
            // machine name; without one the result is a fault naming the machine.
            ClientSession server = Sessions.FirstOrDefault(s => s.ClientInfo != null && !s.IsDisposed
                && s.ClientInfo.ClientType == ClientType.RemoteApplicationServer
                && string.Equals(s.ClientInfo.MachineName, machineName, StringComparison.OrdinalIgnoreCase));
            if (server == null)
            {
                return new ServerResult(new CrossFireServiceFault(typeof(ApplicationServerClient), "UNKNOWN_APPLICATIONSERVER_CONNECTION", new object[] { machineName }));
            }
            return server.RemoteServiceRequest(serviceName, request, args);
        }

        /// <summary>Runs a service request on the application server at that address.</summary>
        public ServerResult RemoteServiceRequest(Uri uri, string serviceName, string request, object[] args)
        {
            // Goes through the client-server connection to the address rather than through a
            // session.
            return ClientServerConnection.Instance.ServiceRequest(uri, serviceName, request, args);
        }

        /// <summary>
        /// Hands a data request { method, arguments, authorization } to the data service engine of another
        /// application server.
        /// </summary>
        public ServerResult ProxyRequest(ComparableUri appServerUri, object[] args)
        {
            return ProxyRequest(appServerUri, args, false);
        }

        public ServerResult ProxyRequest(ComparableUri appServerUri, object[] args, bool useInterop)
        {
            if (useInterop)
            {
                // useInterop picks the interop channel; both branches call ProxyRequest on the
                // other server's data service engine with the same arguments.
                return ClientServerConnection.Instance.ServiceRequestInterop(appServerUri, typeof(IDataServiceEngine).FullName, "ProxyRequest", args);
            }
            return ClientServerConnection.Instance.ServiceRequest(appServerUri, typeof(IDataServiceEngine).FullName, "ProxyRequest", args);
        }

        #endregion

        #region Metrics

        public List<INotifier> GetClientMetrics(string server)
        {
            // A different machine receives the same call with its own name as argument, so there
            // it takes the local branch; a null or empty name means this server.
            if (!string.IsNullOrEmpty(server) && !string.Equals(server, CoreEnvironment.MachineName, StringComparison.OrdinalIgnoreCase))
            {
                ServerResult remote = RemoteServiceRequest(server, typeof(IClientInterfaceEngine).FullName, "GetClientMetrics", new object[] { server });
                // Yields an empty list when the remote result is missing or not a list.
                return remote.OperationResult as List<INotifier> ?? new List<INotifier>();
            }
            // Includes invisible clients, unlike ClientCount in GetServerMetrics.
            return Sessions.Where(s => s.ClientInfo != null && !s.IsDisposed).Select(s => (INotifier)s.ClientMetrics).ToList();
        }

        public INotifier GetServerMetrics(string server)
        {
            if (!string.IsNullOrEmpty(server) && !string.Equals(server, CoreEnvironment.MachineName, StringComparison.OrdinalIgnoreCase))
            {
                // Null when the remote call gives no INotifier.
                return RemoteServiceRequest(server, typeof(IClientInterfaceEngine).FullName, "GetServerMetrics", new object[] { server }).OperationResult as INotifier;
            }
            CoreDSO metrics = new CoreDSO();
            metrics["MachineName"] = CoreEnvironment.MachineName;
            metrics["ServerMemoryDemand"] = ServerMemoryDemand;
            // Counts only visible clients.
            metrics["ClientCount"] = Sessions.Count(s => s.ClientInfo != null && s.ClientInfo.Visible);
            metrics["WorkingSet"] = Environment.WorkingSet;
            return metrics;
        }

        /// <summary>How strongly the machine's physical memory is in use: above 75% strong, above 90% critical.</summary>
        public ServerMemoryDemand ServerMemoryDemand
        {
            get
            {
                try
                {
                    Microsoft.VisualBasic.Devices.ComputerInfo computer = new Microsoft.VisualBasic.Devices.ComputerInfo();
                    // Used fraction of physical memory: 12 GB free of 16 is 0.25 (Normal), 3 of 16
                    // is 0.8125 (Strong), 1 of 16 is 0.9375 (Critical). Exactly 0.90 counts as
                    // Strong, since both tests are strict.
                    double used = 1d - (double)computer.AvailablePhysicalMemory / computer.TotalPhysicalMemory;
                    if (used > 0.90d)
                    {
                        return ServerMemoryDemand.Critical;
                    }
                    if (used > 0.75d)
                    {
                        return ServerMemoryDemand.Strong;
                    }
                }
                catch (Exception ex)
                {
                    // A failed reading reports Normal.
                    if (ClientInterfaceEngineTrace.TraceWarning)
                    {
                        Trace.WriteLine(string.Format("Memory demand could not be read: {0}", ex.Message));
                    }
                }
                return ServerMemoryDemand.Normal;
            }
        }

        #endregion

        #region Shutdown

        /// <summary>
        /// A part the server cannot run without failed: service requests are refused from now on and the
        /// sessions are told that the server shuts down.
        /// </summary>
        internal void CriticalFailureOccurred()
        {
            // Set before Dispose, so the refusal reason already exists when the sessions hear of
            // the shutdown.
            CriticalExceptionNoServiceRequests = new CrossFireException(new CrossFireServiceFault(typeof(IClientSession), "SERVER_SHUTDOWN_NOTIFICATION", new object[] { CoreEnvironment.MachineName }));
            EventLogWriter.WriteLogEntry(string.Format("A critical failure occurred: server {0} shuts down", CoreEnvironment.MachineName), EventLogEntryType.Error);
            Dispose();
        }

        public void Dispose()
        {
            // Later calls do nothing; the flag is set before the event is raised.
            if (_disposed)
            {
                return;
            }
            _disposed = true;
            // Static event: every subscriber hears of this engine's shutdown; the local copy
            // avoids raising a handler list that turns null in between.
            EventHandler disposing = Disposing;
            if (disposing != null)
            {
                disposing(this, EventArgs.Empty);
            }
            MessageBroker broker = MessageBroker.Instance;
            // The broker is disposed only if it was initialized.
            if (broker != null && broker.Initialized)
            {
                broker.Dispose();
            }
        }

        #endregion
    }
}
