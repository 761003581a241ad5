/*
 * Fields, nested types and constructors of ClientServerConnection. Per-server state lives in
 * dictionaries keyed by URI: sessions, last connected flag, ClientInfo, encryption providers, and
 * session and stream factories. Lists track unreachable URIs, URIs being built and interactive
 * URIs. Most constructors route through Initialize, while the sessionName constructor only
 * prepares delegates, the session name and the callback context.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Net.Security;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Threading;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
	public sealed partial class ClientServerConnection
	{

		internal static TraceSwitch CSCTraceSwitch = new TraceSwitch("ClientServerConnection", "Common class for client/server communication requests.");
        internal static TraceSwitch CSCChannelTraceSwitch = new TraceSwitch("CommunicationChannelHealth", "Trace Switch for diagnosing server side communication channel health.\nVerbose is the only level.");
		/// <summary>
		/// Created by Initialize and disposed by the final Dispose.
		/// </summary>
		internal static ErrorLogger CSCErrorLogger = null;


		private delegate void ServerStatusDelegate(object sender, ServerStatusEventArgs e);
		private ServerStatusDelegate _lostServerCommunicationDelegate = null;
		private AsyncCallback _serverStatusCallback = null;
		private Object _encryptionProviderLock = new Object();
		private Object _buildSessionLock = new Object();
		private Object _heartbeatLock = new Object();
		private ServerStatusDelegate _serverCommunicationRestoredDelegate = null;
		private Dictionary<Uri, DuplexChannelFactory<IClientSession>> _channelFactories = new Dictionary<Uri, DuplexChannelFactory<IClientSession>>();
		private Dictionary<Uri, ChannelFactory<IClientStream>> _streamFactories = new Dictionary<Uri, ChannelFactory<IClientStream>>();
		private string _serverMachineName = null;
		private bool _useBasicAuthentication = false;
		private Dictionary<ComparableUri, EncryptionProviders> _encryptionProviders = null;
		private Dictionary<string, EncryptionProviders> _decryptionProviders = null;
		public const string BasicAuthenticationEndpointUri = "/Basic";
		/// <summary>
		/// The SPN placed on every endpoint address is built from this machine's
		/// CoreEnvironment.MachineName, not from the server's name.
		/// </summary>
		private SpnEndpointIdentity _spnIdentity = new SpnEndpointIdentity(String.Format("LanneDex.CrossFire.Server.ClientInterfaceLayer.ClientSession/{0}", Common.Core.CoreEnvironment.MachineName));
		/// <summary>
		/// Holds the cryptographic state for one server. The client RSA key pair is created on
		/// first lookup, and NegotiateKeyExchange fills in the server RSA and AES providers. The
		/// username and password are stored encrypted with the client key.
		/// </summary>
		internal class EncryptionProviders
		{
			public Common.Core.RSACryptography ServerRSAProvider { get; set; }
			public Common.Core.RSACryptography ClientRSAProvider { get; set; }
			public Common.Core.AESCryptography AESProvider { get; set; }
			public byte[] EncryptedUserName { get; set; }
			public byte[] EncryptedPassword { get; set; }
		}

		private bool _failoverOutsideRegion = false;
		private bool _isolatedMode = false;
		private Dictionary<ComparableUri, ClientInfo> _clientInfoDictionary = new Dictionary<ComparableUri, ClientInfo>();
		private Dictionary<ComparableUri, IClientSession> _appServerConnections = new Dictionary<ComparableUri, IClientSession>();
		/// <summary>
		/// The last known connected flag per URI. ServerStatusChange compares against it so events
		/// are raised only on transitions.
		/// </summary>
		private ConcurrentDictionary<ComparableUri, bool> _appServerConnectionsState = new ConcurrentDictionary<ComparableUri, bool>();
		private object _endpointNotFoundUriLock = new object();
		/// <summary>
		/// URIs whose last open failed with a missing endpoint or a timeout. The list is guarded by
		/// _endpointNotFoundUriLock and drained by RetryEndPointNotFoundUris.
		/// </summary>
		private List<ComparableUri> _endpointNotFoundUris = new List<ComparableUri>();
		/// <summary>
		/// Guarded by _buildSessionLock and holding one entry per URI being built, so a parallel
		/// build of the same URI is refused.
		/// </summary>
		private List<ComparableUri> _sessionsCurrentlyBuilding = new List<ComparableUri>();
		private List<ComparableUri> _interactiveUris = new List<ComparableUri>();
		private bool _inHeartbeat = false;
		private bool _disposed = false;
		/// <summary>
		/// Set while a session is being built or closed, so a heartbeat tick that starts then
		/// returns without pinging.
		/// </summary>
		private bool _suspendHeartbeat = false;
		/// <summary>
		/// Period of the heartbeat timer in milliseconds; the first tick comes after 7.5 seconds.
		/// </summary>
		private const int heartbeatInterval = 15000;
		private System.Threading.Timer _heartBeatTimer = null;
		private string _host = null;
		private Dictionary<ComparableUri, IClientStream> _appServerStreams = new Dictionary<ComparableUri, IClientStream>();
		private bool _alwaysReturnServerResult = false;
		private ComparableUri _primaryUri = null;
		private ComparableUri _currentUri = null;
		private ClientConnectivityState _currentConnectivityState = ClientConnectivityState.Local;

		private InstanceContext _ix = null;
	    private System.Reflection.Assembly _callingAssembly = null;
		private ClientConnectionManager _connectionManager = null;

		// multi SAS
		private static ClientServerConnection _instance = null;
		private static Mutex _instanceMutex = new Mutex();

		/// <summary>
		/// Keeps the assembly that BuildClientInfo reads from and runs Initialize with no primary
		/// URI, so the in-process host is tried first.
		/// </summary>
		private ClientServerConnection(bool useCallingAssembly, System.Reflection.Assembly callingAssembly)
		{
			_callingAssembly = callingAssembly;
			Initialize(null);
		}

		/// <summary>
		/// Refuses to create a second singleton when isSingleton is set, and assigns _instance only
		/// after Initialize succeeded. This path does not take _instanceMutex.
		/// </summary>
		public ClientServerConnection(ComparableUri primaryUri, bool isSingleton)
		{
			if (isSingleton && _instance != null)
			{
				throw new InvalidOperationException("Singleton already exists");
			}
			Initialize(primaryUri);
			if (isSingleton)
			{
				_instance = this;
			}
		}

		public ClientServerConnection(ComparableUri primaryUri, System.Reflection.Assembly callingAssembly)
		{
			_callingAssembly = callingAssembly;
			Initialize(primaryUri);
		}

		public ClientServerConnection(WindowsIdentity identity)
			: this(true, System.Reflection.Assembly.GetCallingAssembly())
		{
			if (CSCTraceSwitch.TraceInfo)
				Trace.WriteLine(String.Format(CultureInfo.CurrentCulture, "Instance of ClientServerConnection created by:{0}", identity.Name));
		}

		/// <summary>
		/// Sets up basic authentication without connecting. The ClientInfo is typed
		/// RemoteClientBasic with the username as principal, and both credentials are encrypted
		/// with the current URI's client RSA key for the later key exchange.
		/// </summary>
		public ClientServerConnection(string username, string password, bool alwaysReturnServerResult = false)
			: this(true, System.Reflection.Assembly.GetCallingAssembly())
		{
			_alwaysReturnServerResult = alwaysReturnServerResult;
			EncryptionProviders providers = GetEncryptionProvidersForUri(CurrentServerUri);
			ClientInfo cI = GetClientInfo(CurrentServerUri);
			cI.ClientType = ClientType.RemoteClientBasic;
			cI.WindowsPrincipal = username;
			UseBasicAuthentication = true;
			providers.EncryptedUserName = providers.ClientRSAProvider.RSAEncryptString(username);
			providers.EncryptedPassword = providers.ClientRSAProvider.RSAEncryptString(password);
		}

		public ClientServerConnection()
			: this(true, System.Reflection.Assembly.GetCallingAssembly())
		{ }

		public ClientServerConnection(WindowsIdentity identity, bool alwaysReturnServerResult)
			: this(true, System.Reflection.Assembly.GetCallingAssembly())
		{
			_alwaysReturnServerResult = alwaysReturnServerResult;
		}

		public ClientServerConnection(WindowsIdentity identity, bool alwaysReturnServerResult, System.Reflection.Assembly callingAssembly)
			: this(true, callingAssembly)
		{
			_alwaysReturnServerResult = alwaysReturnServerResult;
		}

		/// <summary>
		/// Skips Initialize, so no primary URI, logger or ApplicationID is set here. SessionName is
		/// static, so the name applies to every instance's later default endpoint lookup.
		/// </summary>
		public ClientServerConnection(string sessionName)
		{
			_lostServerCommunicationDelegate = new ServerStatusDelegate(LostServerCommAsynch);
			_serverCommunicationRestoredDelegate = new ServerStatusDelegate(ServerCommRestoredAsynch);
			_serverStatusCallback = new AsyncCallback(ServerStatusResult);

			SessionName = sessionName;
			_ix = new InstanceContext(this.ClientConnectionManager);
		}

		private Guid ApplicationID { get; set; }
	}
}
