/*
 * Sets up a ClientServerConnection and answers questions about its server channels. Initialize
 * hosts the server-side ClientSession type in process when no primary URI is given and that type
 * resolves through the TypeManager, and it marks the connection Local. Otherwise it takes the
 * primary URI from the configured client endpoint. The IsChannelConnected and IsChannelWired
 * helpers read channel state from _appServerConnections and can re-ping through the singleton's
 * ConnectToServer. The three ChangeUriAndConnect overloads share one sequence: move callback
 * registrations to the new URI, make it primary and current, close and forget the old session,
 * connect, and raise UriChannelWiringChange from a finally block; Instance builds the singleton
 * lazily under _instanceMutex.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Threading;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
    public sealed partial class ClientServerConnection : IDisposable
    {
        /// <summary>
        /// What this method is used to do is select a URi based off the current ordering of
        /// URis in the dictionary. Due to the way the ordering works, the isLocal uri will be
        /// returned first in cases where the AppServer is running locally. Otherwise the 
        /// UriCompare objects will place the Uri with the IP address instead of the machine
        /// name as the first one returned.
        /// 
        /// This ordering does not always appear to be valid though. In cases where the CS is 
        /// external to the server machine and the Workstation is also external, sometimes
        /// machine names are select otherwise IP Addresses are.
        /// </summary>
        private Uri SelectNetTcpUri(ReadOnlyCollection<Uri> uris)
        {
            int index = -1;

            for (int i = 0; i < uris.Count; ++i)
            {
                    if( string.Compare(uris[i].Scheme,"net.tcp",true) ==0 )
                    {
                        index = i;
                        break;
                    }
            }

            // With no net.tcp entry the first base address is used. Both callers in this class
            // only call the method when BaseAddresses.Count is above zero, so index 0 exists.
            if (index == -1)
            {
                index = 0;
            }

            return uris[index];
        }

        /// <summary>
        /// Shared by the constructors that go through Initialize. The URI fields, _ix and the
        /// status delegates are set first because BuildDefaultUriInformation and GetClientInfo,
        /// reached further down, read them. A null primaryUri is the only case in which an
        /// in-process host is tried.
        /// </summary>
        private void Initialize(ComparableUri primaryUri)
        {
            // The callback context wraps ClientConnectionManager, so callbacks arriving on duplex
            // channels built from this context reach that manager. BuildChannelFromFactory
            // replaces the context if it leaves the Created or Opened state.
            _ix = new InstanceContext(this.ClientConnectionManager);
            _primaryUri = primaryUri;
            _currentUri = primaryUri; // initialise this to primary until we know for sure what we are connected to

            IClientSession localClient = null;
            ServiceHost localSession = null;

            // Each instance gets a new identifier. GetClientInfo copies it onto every ClientInfo
            // it hands out, so all servers see the same ApplicationID for this connection object.
            ApplicationID = Guid.NewGuid();
            // These delegates are later run with BeginInvoke and finished by ServerStatusResult.
            // The lost and restored events are therefore raised on a worker thread, not on the
            // thread that detected the change.
            _lostServerCommunicationDelegate = new ServerStatusDelegate(LostServerCommAsynch);
            _serverCommunicationRestoredDelegate = new ServerStatusDelegate(ServerCommRestoredAsynch);
            _serverStatusCallback = new AsyncCallback(ServerStatusResult);
            CSCErrorLogger = new ErrorLogger("ClientInterfaceLayer");

            try
            {
                // The type resolves only where the server assembly is loadable in this process. A
                // null result means a plain remote client, and the else branch below runs.
                Type localSessionType = Core.TypeManager.Instance["LanneDex.CrossFire.Server.ClientInterfaceLayer.ClientSession"];
                if (null == primaryUri && localSessionType != null)
                {
                    localSession = new ServiceHost(localSessionType);
                }
                if (localSession != null && localSession.BaseAddresses.Count > 0)
                {
                    // The in-process host's base addresses give the primary URI, with net.tcp
                    // preferred by SelectNetTcpUri. Setting PrimaryServerUri also overwrites
                    // _currentUri, so from here on both point to that address.
                    primaryUri = ComparableUri.BuildComparableUri(SelectNetTcpUri(localSession.BaseAddresses));
                    PrimaryServerUri = primaryUri;
                    CurrentConnectivityState = ClientConnectivityState.Local;
                    // The session object is created directly by reflection, non-public
                    // constructors included, and is used as an ordinary object instead of a WCF
                    // channel. IsChannelConnected treats such non-channel sessions as always
                    // connected.
                    localClient = localSessionType.InvokeMember(null, BindingFlags.CreateInstance | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public,
                                    null, null, null, CultureInfo.InvariantCulture) as IClientSession;
                    // The PrimaryServerUri setter just above updated _currentUri, so the
                    // in-process session is stored under the selected base address.
                    _appServerConnections[_currentUri] = localClient;

                    localClient.Ping(GetClientInfo(primaryUri)); // Make sure we are keeping track of ClientInfo for key
                }
                else
                {
                    // In the remote case the primary and current URI come from the configured
                    // client endpoint named by SessionName, unless a primary URI is already set.
                    BuildDefaultUriInformation();
                }
            }
            catch (Exception exc)
            {
                // Any failure during setup is traced. The partly built object is then disposed
                // with its own errors ignored, and the original exception is rethrown with its
                // stack intact, so the constructor fails.
                Trace.WriteLine(exc.ToString());
                try
                {
                    Dispose();
                }
                catch
                {
                }
                throw;
            }

            // Reached only after setup succeeded. Reading ClientInfo here builds the ClientInfo
            // for CurrentServerUri if it does not exist yet. The ServerShutdown subscription lets
            // the manager's shutdown notices close the current session.
            ClientConnectionManager.Initialize(ClientInfo.ClientType);
            ClientConnectionManager.ServerShutdown += ServerShutdownNotification;
        }

        /// <summary>
        /// A null session is never connected. A non-null session that is not an IClientChannel,
        /// such as one created in process, counts as connected without any check. A channel must be
        /// in the Opened state. When pingChannel is true it must also pass a Ping through the
        /// singleton's ConnectToServer with updateClientInfo false, and any exception from that
        /// ping yields false.
        /// </summary>
        public static bool IsChannelConnected(IClientSession session, bool pingChannel)
        {
            if (!(session is IClientChannel) && session != null)
                return true;

            bool isConnected = session != null && ((IClientChannel)session).State == CommunicationState.Opened;
            if (isConnected && pingChannel)
            {
                try
                {
                    // The URI is rebuilt from the channel's own remote address, so the status
                    // change that ConnectToServer records uses the same key form as
                    // _appServerConnections.
                    Uri comparableUri = ComparableUri.BuildComparableUri(((IClientChannel)session).RemoteAddress.Uri);
                    Common.Core.CrossFireServiceFault fault = null;
                    isConnected = Instance.ConnectToServer(session, comparableUri, false, out fault);
                }
                catch (Exception ) //2439587
                {
                    return false;
                }
            }

            return isConnected;
        }

        public static bool IsChannelConnected(IClientSession session)
        {
            return IsChannelConnected(session, false);
        }

        /// <summary>
        /// A URI counts as known while its key exists, even if CloseSession has set its session to
        /// null. Closing without removeUri keeps the key.
        /// </summary>
        public bool IsUriKnown(Uri uri)
        {
            return _appServerConnections.ContainsKey(ComparableUri.BuildComparableUri(uri));
        }

        /// <summary>
        /// Without ping, an unknown URI returns false before ClientSessionByUri runs, so no channel
        /// is built for it. With ping, the session is looked up or built first and then pinged.
        /// </summary>
        public static bool IsChannelConnected(Uri serverUri, bool ping)
        {
            return (ping || Instance.IsUriKnown(serverUri)) && IsChannelConnected(Instance.ClientSessionByUri(serverUri),ping);
        }

        /// <summary>
        /// Returns Primary when the URI is connected and is the current server, and Connected when
        /// it is connected and in the interactive list. Anything else is Disconnected, including a
        /// connected secondary that was never wired interactively.
        /// </summary>
        public static ClientServerConnectedStatus IsChannelWired(Uri appServerUri)
        {
            ComparableUri cU = ComparableUri.BuildComparableUri(appServerUri);
            if (Instance.IsUriKnown(cU) && IsChannelConnected(Instance._appServerConnections[cU]))
            {
                if (cU.Equals(Instance.CurrentServerUri))
            {
                return ClientServerConnectedStatus.Primary;
            }
                if (Instance.IsInteractive(cU))
                {
                    return ClientServerConnectedStatus.Connected;
                }
            }
            return ClientServerConnectedStatus.Disconnected;
        }

        /// <summary>
        /// Interactive URIs are the ones that WireApplicationServer added with userAction true and
        /// that UnwireApplicationServer has not removed. Membership uses ComparableUri equality.
        /// </summary>
        public bool IsInteractive(Uri appServerUri)
        {
            ComparableUri cU = ComparableUri.BuildComparableUri(appServerUri);
            return _interactiveUris.Contains(cU);
        }

        /// <summary>
        /// Looks for the first ClientInfo key whose ServerMachineName matches the given name,
        /// ignoring case. ServerMachineName is filled in only from a successful ping in
        /// ConnectToServer, so a server that never answered cannot match and the result is false.
        /// </summary>
        public bool IsInteractive(string appServerName)
        {
            lock (_clientInfoDictionary)
            {
                ComparableUri cU = _clientInfoDictionary.Keys.Where(uri => string.Compare(_clientInfoDictionary[uri].ServerMachineName, appServerName, true) == 0).FirstOrDefault();
                return (cU != null && IsInteractive(cU));
            }
        }

        internal List<ComparableUri> InteractiveUris
        {
            get { return _interactiveUris; }
        }

        /// <summary>
        /// Resolves the host through DNS and keeps the raw host if the lookup throws. It then keeps
        /// the part before the first dot, upper-cased with the invariant culture, so a host
        /// resolving to node7.site.lan gives NODE7. An unresolvable dotted IPv4 literal keeps only
        /// its first number.
        /// </summary>
        [DebuggerStepThrough]
        public static string UriHostName(Uri uri)
        {
            string hostName = uri.Host;
            try
            {
                hostName = Dns.GetHostEntry(hostName).HostName;
            }
            catch
            {
            }
            if (!String.IsNullOrEmpty(hostName))
            {
                string[] split = hostName.Split('.');
                if (split.Length > 0)
                {
                    hostName = split[0].ToUpper(CultureInfo.InvariantCulture);
                }
            }
            return hostName;
        }

        /// <summary>
        /// Creation is double-checked: the outer null test skips the mutex once the singleton
        /// exists, and the inner one stops a second waiting thread from building another instance.
        /// Before construction the getter finds the first assembly carrying
        /// ServerComponentIdentification, checking the calling assembly before the entry assembly's
        /// references. It stores that attribute in the static property, which SetAuthenticationInfo
        /// later uses for ClientInfo.GUID. The mutex is released in finally, so a failed
        /// construction leaves _instance null for the next attempt.
        /// </summary>
        public static ClientServerConnection Instance
        {
            get
            {
                if (_instance == null)
                {
                    try
                    {
                        _instanceMutex.WaitOne();
                        if (_instance == null)
                        {
                            List<Assembly> assemblies = new List<Assembly>() { Assembly.GetCallingAssembly() };
                            // GetEntryAssembly can return null, for example when unmanaged code
                            // started the process, so the calling assembly is used instead. This
                            // assembly is also the one BuildClientInfo reads the title, GUID and
                            // versions from.
                            Assembly entryAssembly = Assembly.GetEntryAssembly() == null ? Assembly.GetCallingAssembly() : Assembly.GetEntryAssembly();
                            // a reference that does not load here (WPF under Mono) carries no identification
                            assemblies.AddRange(entryAssembly.GetReferencedAssemblies().Select(name => LoadReferencedAssembly(name)).Where(asm => asm != null).ToList());
                            Assembly identifiedAssembly = assemblies.Where(asm => asm.GetCustomAttributes(typeof(Common.Core.ServerComponentIdentification), false).Length != 0).FirstOrDefault();
                            if (identifiedAssembly != null)
                            {
                                ServerComponentIdentification = (Common.Core.ServerComponentIdentification)identifiedAssembly.GetCustomAttributes(typeof(Common.Core.ServerComponentIdentification), false)[0];
                            }
                            _instance = new ClientServerConnection(false, entryAssembly);
                        }
                    }
                    finally
                    {
                        _instanceMutex.ReleaseMutex();
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// Only a missing file is tolerated, and it is filtered out as null. Any other load failure
        /// propagates out of the Instance getter.
        /// </summary>
        private static Assembly LoadReferencedAssembly(AssemblyName name)
        {
            try
            {
                return Assembly.Load(name);
            }
            catch (System.IO.FileNotFoundException)
            {
                return null;
            }
        }

        public static Common.Core.ServerComponentIdentification ServerComponentIdentification { get; set; }

        public string ConnectionPoolID { get; set; }

        /// <summary>
        /// The heartbeat is on when a timer exists. Turning it on clears _suspendHeartbeat and
        /// starts PingActiveUris after 7.5 seconds, then every heartbeatInterval (15 seconds).
        /// Turning it off disposes the timer. Both run under _heartbeatLock, which PingActiveUris
        /// also takes before checking _heartBeatTimer, so a tick never starts against a
        /// half-changed timer.
        /// </summary>
        public bool HeartBeat
        {
            get
            {
                return _heartBeatTimer != null;
            }
            set
            {
                lock (_heartbeatLock)
                {
                    if (!value)
                    {
                        if (_heartBeatTimer != null)
                        {
                            _heartBeatTimer.Dispose();
                            _heartBeatTimer = null;
                        }
                    }
                    else if (_heartBeatTimer == null)
                    {
                        _suspendHeartbeat = false;
                        _heartBeatTimer = new System.Threading.Timer(PingActiveUris, null, 7500, heartbeatInterval);
                    }
                }
            }
        }

        public string Host
        {
            get
            {
                return _host;
            }
        }

        /// <summary>
        /// The value is stored upper-cased and must not be null. For an NTLM-authenticated remote
        /// client that has a principal, occurrences of CoreEnvironment.MachineName inside
        /// WindowsPrincipal are replaced by the server name. With MachineName PC1 and server SRV1,
        /// PC1\USER becomes SRV1\USER. Reading ClientInfo here builds the current ClientInfo if
        /// needed.
        /// </summary>
        public string ServerMachineName
        {
            get
            {
                return _serverMachineName;
            }
            set
            {
                _serverMachineName = value.ToUpper(CultureInfo.InvariantCulture);
                if (!string.IsNullOrEmpty(ClientInfo.WindowsPrincipal) && WindowsIdentity.GetCurrent().AuthenticationType == "NTLM" && ClientInfo.ClientType == ClientType.RemoteClient)
                {
                    ClientInfo.WindowsPrincipal = ClientInfo.WindowsPrincipal.Replace(Common.Core.CoreEnvironment.MachineName, _serverMachineName);
                }
            }
        }

        /// <summary>
        /// The getter returns the entry for CurrentServerUri and builds it on first use. Setting
        /// null removes that entry and returns without contacting the server; Dispose relies on
        /// this. Any other value replaces the entry and is pushed to the server at once by a ping
        /// with updateClientInfo true over the current session, which ClientSession may build.
        /// </summary>
        public ClientInfo ClientInfo
        {
            get
            {
                return GetClientInfo(CurrentServerUri);
            }
            set
            {
                lock (_clientInfoDictionary)
                {
                    if (value == null)
                    {
                        _clientInfoDictionary.Remove(CurrentServerUri);
                        return;
                    }
                    _clientInfoDictionary[CurrentServerUri] = value;
                }
                Common.Core.CrossFireServiceFault fault = null;
                ConnectToServer(ClientSession, CurrentServerUri, true, out fault);
            }
        }

        /// <summary>
        /// Setting the primary URI always moves the current URI too. The two differ only after
        /// CurrentServerUri is set on its own, as ChangePrimaryApplicationServer and the heartbeat
        /// do.
        /// </summary>
        public ComparableUri PrimaryServerUri
        {
            get
            {
                return _primaryUri;
            }
            set
            {
                _primaryUri = value;
                _currentUri = value;
            }
        }

        /// <summary>
        /// Switching to a different URI retypes two ClientInfo entries under the dictionary lock.
        /// The outgoing entry becomes an interactive or non-interactive secondary, using the basic
        /// variants under basic authentication. The incoming entry, built if missing, becomes
        /// RemoteClient or RemoteClientBasic. The outgoing URI must already have an entry. Setting
        /// the same URI only reassigns the field.
        /// </summary>
        public ComparableUri CurrentServerUri
        {
            get
            {
                return _currentUri;
            }
            set
            {
                lock (_clientInfoDictionary)
                {
                    if (!value.Equals(_currentUri))
                    {
                        if (UseBasicAuthentication)
                        {
                            _clientInfoDictionary[_currentUri].ClientType = IsInteractive(value) ? ClientType.RemoteClientInteractiveBasic : ClientType.RemoteClientNonInteractiveBasic;
                        }
                        else
                        {
                            _clientInfoDictionary[_currentUri].ClientType = IsInteractive(value) ? ClientType.RemoteClientInteractive : ClientType.RemoteClientNonInteractive;
                        }
                        ClientInfo newClientInfo = GetClientInfo(value);
                        newClientInfo.ClientType = ClientType.RemoteClient;
                        newClientInfo.ClientType = UseBasicAuthentication ? ClientType.RemoteClientBasic : ClientType.RemoteClient;
                    }
                }
                _currentUri = value;
            }
        }

        /// <summary>
        /// Reconnects to another server under a Windows account. The old URI is captured before
        /// PrimaryServerUri overwrites the current URI, registrations are cloned onto the new key,
        /// and the old session is closed and removed. The static ConnectToServer overload then
        /// impersonates the account, logging off first if a singleton exists. badCredentials is
        /// true only for a BadCredentials fault. The finally block raises UriChannelWiringChange
        /// even if connecting throws, with connected still false.
        /// </summary>
        public bool ChangeUriAndConnect(Uri uri, string domain, string username, string password, out bool badCredentials)
        {
            badCredentials = false;
            ComparableUri cU = ComparableUri.BuildComparableUri(uri);
            if (cU.Equals(CurrentServerUri))
            {
                return IsChannelConnected(CurrentServerUri, true);
            }
            Uri oldUri = CurrentServerUri;
            // Registrations are moved before the old session closes, so the manager already lists
            // them under the new URI when the connection comes up.
            ClientConnectionManager.CloneRegistrationsAndRemove(oldUri, cU);
            PrimaryServerUri = cU;
            CloseSession(oldUri, true);
            bool connected = false;
            try
            {
                GetClientInfo(cU).ClientType = UseBasicAuthentication ? ClientType.RemoteClientBasic : ClientType.RemoteClient;
                connected = ConnectToServer(domain, username, password, out badCredentials);
                return connected;
            }
            finally
            {
                if (UriChannelWiringChange != null)
                {
                    UriChannelWiringChange(uri, new UriChannelWiringChangeStatusEventArgs(connected, PrimaryServerUri.Equals(cU)));
                }
            }
        }

        /// <summary>
        /// Same sequence without new credentials. After the switch, ClientSessionByUri builds and
        /// pings a session for the new URI, and ConnectToServer pings again with updateClientInfo
        /// true so the server receives the retyped ClientInfo.
        /// </summary>
        public bool ChangeUriAndConnect(Uri uri)
        {
            ComparableUri cU = ComparableUri.BuildComparableUri(uri);
            if (cU.Equals(CurrentServerUri))
            {
                return IsChannelConnected(CurrentServerUri, true);
            }
            Uri oldUri = CurrentServerUri;
            ClientConnectionManager.CloneRegistrationsAndRemove(oldUri, cU);
            PrimaryServerUri = cU;
            CloseSession(oldUri, true);
            bool connected = false;
            try
            {
                GetClientInfo(cU).ClientType = UseBasicAuthentication ? ClientType.RemoteClientBasic : ClientType.RemoteClient;
                Common.Core.CrossFireServiceFault fault = null;
                connected = ConnectToServer(ClientSessionByUri(uri), cU, true, out fault);
                return connected;
            }
            finally
            {
                if (UriChannelWiringChange != null)
                {
                    UriChannelWiringChange(uri, new UriChannelWiringChangeStatusEventArgs(connected, PrimaryServerUri.Equals(cU)));
                }
            }
        }

        /// <summary>
        /// Basic-authentication variant. When the new server's ClientInfo is marked for custom
        /// authentication, userName is taken as an already serialized authorization tag and passed
        /// unparsed to the custom-tag ConnectToServer. Otherwise it goes through the username and
        /// password overload. Both paths log off, encrypt the credentials for the current URI and
        /// switch basic authentication on before pinging.
        /// </summary>
        public bool ChangeUriAndConnect(Uri uri, string userName, string password)
        {
            ComparableUri cU = ComparableUri.BuildComparableUri(uri);
            if (cU.Equals(CurrentServerUri))
            {
                return IsChannelConnected(CurrentServerUri, true);
            }
            Uri oldUri = CurrentServerUri;
            ClientConnectionManager.CloneRegistrationsAndRemove(oldUri, cU);
            PrimaryServerUri = cU;
            CloseSession(oldUri, true);
            bool connected = false;
            try
            {
                ClientInfo cI = GetClientInfo(cU);
                cI.ClientType = ClientType.RemoteClientBasic;
                if (cI.IsCustomAuthentication)
                {
                    CustomAuthorizationXmlTag customXmlTag = CustomAuthorizationXmlTag.CreateFromXmlString(userName);
                    Common.Core.CrossFireServiceFault fault = null;
                    connected = ConnectToServer(customXmlTag, password, out fault);
                }
                else
                {
                    connected = ConnectToServer(userName, password);
                }
                return connected;
            }
            finally
            {
                if (UriChannelWiringChange != null)
                {
                    UriChannelWiringChange(uri, new UriChannelWiringChangeStatusEventArgs(connected, PrimaryServerUri.Equals(cU)));
                }
            }
        }
    } //end of clientservercoonection class    
}
