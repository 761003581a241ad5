/*
 * Session lookup, callback registration and the connect and authenticate entry points of
 * ClientServerConnection. ClientSessionByUri and ClientStreamByUri return a stored channel or
 * build a new one. Registration methods first record the handler in ClientConnectionManager and
 * call the server only when that returns true, sending to the current server and every interactive
 * URI. The ConnectToServer overloads cover Windows impersonation and basic or custom-tag logins.
 * The basic ones log off, encrypt credentials with the current URI's client RSA key, switch
 * UseBasicAuthentication on so channels use /Basic endpoints, and ping. Channel fault and server
 * shutdown handlers drop the current session and raise lost-connection notifications.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net.Security;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
    public sealed partial class ClientServerConnection : IDisposable
    {
        private static string _sessionName = null;
        /// <summary>
        /// Static and shared by all instances. An empty or null value reads back as ClientSession,
        /// the configured endpoint name that BuildDefaultUriInformation uses.
        /// </summary>
        private static string SessionName
        {
            get
            {
                if (string.IsNullOrEmpty(_sessionName))
                {
                    _sessionName = "ClientSession";
                }
                return _sessionName;
            }
            set
            {
                _sessionName = value;
            }
        }

        public bool AlwaysReturnServerResult
        {
            get
            {
                return _alwaysReturnServerResult;
            }
        }

        public ClientConnectivityState CurrentConnectivityState
        {
            get
            {
                return _currentConnectivityState;
            }
            // Once the state is Local it never changes: a request to move from Local to Full or
            // Disconnected is ignored. Moves between Full and Disconnected, or into Local, do
            // apply.
            private set
            {
                if (value != ClientConnectivityState.Local && _currentConnectivityState == ClientConnectivityState.Local)
                {
                    return;
                }

                _currentConnectivityState = value;
            }
        }


        /// <summary>
        /// Returns the session for CurrentServerUri through ClientSessionByUri, which may build and
        /// ping a channel. It is null after disposal or if the lookup throws.
        /// </summary>
        internal IClientSession ClientSession
        {
            get
            {
                if (_disposed)
                {
                    return null;
                }

                try
                {
                    return ClientSessionByUri(CurrentServerUri);
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Returns null once disposed, or while the URI is on the unreachable list, without waiting
        /// for it. A missing or unopened session is rebuilt through BuildSession with a ping. The
        /// stored entry is then returned, which can be null when the build failed or another thread
        /// was building the same URI. Exceptions give null.
        /// </summary>
        public IClientSession ClientSessionByUri(Uri uri)
        {
            ComparableUri cU = ComparableUri.BuildComparableUri(uri);
            IClientSession session = null;
            try
            {
                lock (_endpointNotFoundUriLock)
                {
                    if (_disposed || _endpointNotFoundUris.Contains(cU)) return null;
                }
                if (!_appServerConnections.ContainsKey(cU) || !IsChannelConnected(_appServerConnections[cU]))
                {
                    session = BuildSession(cU);                    
                }

                // Read from the dictionary rather than from BuildSession's return, so a session
                // stored by another thread is picked up.
                if (_appServerConnections.ContainsKey(cU))
                {
                    session = _appServerConnections[cU];
                }
                return session;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// A missing or unopened stream channel is rebuilt, then the stored entry is returned. Any
        /// exception, including a missing key, gives null.
        /// </summary>
        internal IClientStream ClientStreamByUri(Uri uri)
        {
            ComparableUri cU = ComparableUri.BuildComparableUri(uri);
            IClientStream stream = null;
            try
            {
                if (_disposed)
                {
                    return null;
                }
                if (_appServerStreams.ContainsKey(cU))
                {
                    stream = _appServerStreams[cU];
                    if (stream == null || ((IClientChannel)stream).State != CommunicationState.Opened)
                    {
                        BuildStreamChannel(cU);
                    }
                }
                else
                {
                    BuildStreamChannel(cU);
                }
                return _appServerStreams[cU];
            }
            catch (Exception)
            {
                return null;
            }
        }

        public void RegisterTypeClientCallback(string callBackType, string[] types, EventHandler handler)
        {
            // The string overload resolves the callback type by name through TypeManager and asks
            // for NotificationWithProperties. The Type overload below uses NotificationObject.
            RegisterTypeClientCallback(Core.TypeManager.Instance[callBackType], types, handler, NotificationReturn.NotificationWithProperties, null);
        }

        public void RegisterTypeClientCallback(Type callBackType, string[] types, EventHandler handler)
        {
            RegisterTypeClientCallback(callBackType, types, handler, NotificationReturn.NotificationObject, null);
        }

        public void RegisterTypeClientCallback(Type callBackType, string[] types, EventHandler handler, NotificationReturn returnMethod)
        {
            RegisterTypeClientCallback(callBackType, types, handler, returnMethod, null);
        }

        /// <summary>
        /// When CustomUriRouter points at another server, the registration goes to that server's
        /// overload. Otherwise the handler is recorded in ClientConnectionManager, and only when
        /// that returns true is the server told. In Local mode that happens directly on the
        /// in-process session; otherwise RegisterWithServer does it and also covers every
        /// interactive URI. A null callBackType or handler throws ArgumentNullException.
        /// </summary>
        public void RegisterTypeClientCallback(Type callBackType, string[] types, EventHandler handler, Common.Core.NotificationReturn returnMethod, List<string[]> filterNotificationsBy)
        {
            if (callBackType == null)
            {
                throw new ArgumentNullException("callBackType");
            }
            if (handler == null)
            {
                throw new ArgumentNullException("handler");
            }
            bool requiresCustomRoute = false;
            if (CustomUriRouter != null)
            {
                Uri uri = CustomUriRouter();

                if (uri != null)
                {
                    ComparableUri cU = ComparableUri.BuildComparableUri(uri);
                    if (!cU.Equals(CurrentServerUri))
                    {
                        requiresCustomRoute = true;
                        RegisterTypeClientCallback(cU, callBackType, types, handler, returnMethod, filterNotificationsBy);
                    }
                }
            }

            if (!requiresCustomRoute)
            {
                if (ClientConnectionManager.RegisterTypeClientCallback(callBackType, types, handler, returnMethod, filterNotificationsBy))
                {

                    switch (CurrentConnectivityState)
                    {
                        case ClientConnectivityState.Local:
                            ClientSession.RegisterTypeLevelNotification(types, callBackType.FullName, returnMethod, filterNotificationsBy, false);
                            break;

                        default:
                            RegisterWithServer(CurrentServerUri, callBackType, types, returnMethod, filterNotificationsBy, false);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Registers straight on the current session, bypassing the manager's bookkeeping. handler
        /// becomes the manager's single DirectServerConnectionCallback and replaces any earlier
        /// one. A communication error is traced and a lost-communication notification raised on a
        /// worker thread.
        /// </summary>
        public void RegisterServerDirectClientCallback(string callBackFullName, string[] types, EventHandler handler, NotificationReturn returnMethod, List<string[]> filterNotificationsBy)
        {
            if (String.IsNullOrEmpty(callBackFullName))
            {
                throw new ArgumentNullException("callBackFullName");
            }

            if (handler == null)
            {
                throw new ArgumentNullException("handler");
            }

            try
            {
                ClientSession.RegisterTypeLevelNotification(types, callBackFullName, returnMethod, filterNotificationsBy, false);
                ClientConnectionManager.DirectServerConnectionCallback = handler;

            }
            catch (CommunicationException)
            {
                if (CSCTraceSwitch.TraceError)
                {
                    Trace.WriteLine("Server is offline");
                }

                _lostServerCommunicationDelegate.BeginInvoke(this, new ServerStatusEventArgs(_currentUri,
                                                                                              string.Format(CoreUtilities.GetTranslatedStringFromResourceId(GetType(), "LOST_SERVER_COMMUNICATION"), UriHostName(_currentUri)),
                                                                                              _currentUri.Equals(_primaryUri)),
                                                              _serverStatusCallback, null);
            }
        }

        /// <summary>
        /// Removes the registration on the current session only; the manager's
        /// DirectServerConnectionCallback is left in place.
        /// </summary>
        public void UnRegisterServerDirectClientCallback(string callBackFullName, string[] types)
        {
            if (String.IsNullOrEmpty(callBackFullName))
            {
                throw new ArgumentNullException("callBackFullName");
            }
            try
            {
                ClientSession.UnregisterTypeLevelNotification(callBackFullName, types);

            }
            catch (CommunicationException)
            {
                if (CSCTraceSwitch.TraceError)
                {
                    Trace.WriteLine("Server is offline");
                }

                _lostServerCommunicationDelegate.BeginInvoke(this, new ServerStatusEventArgs(_currentUri,
                                                                                              string.Format(CoreUtilities.GetTranslatedStringFromResourceId(GetType(), "LOST_SERVER_COMMUNICATION"), UriHostName(_currentUri)),
                                                                                              _currentUri.Equals(_primaryUri)),
                                                              _serverStatusCallback, null);
            }
        }


        public void RegisterObjectKeyClientCallback(Type callBackType, ObjectKey key, EventHandler handler)
        {
            RegisterObjectKeyClientCallback(callBackType, key, handler, NotificationReturn.NotificationObject, null);
        }

        public void RegisterObjectKeyClientCallback(Type callBackType, ObjectKey key, EventHandler handler, NotificationReturn returnMethod, string[] filterByProperties)
        {
            if (callBackType == null)
            {
                throw new ArgumentNullException("callBackType");
            }
            if (handler == null)
            {
                throw new ArgumentNullException("handler");
            }
            // A null key is ignored silently after the argument checks.
            if (key == null) return;
            if (CustomUriRouter != null)
            {
                Uri uri = CustomUriRouter();
                if (uri != null)
                {
                    ComparableUri cU = ComparableUri.BuildComparableUri(uri);
                    if (!cU.Equals(CurrentServerUri))
                    {
                        RegisterObjectKeyClientCallback(cU, callBackType, key, handler, returnMethod, filterByProperties);
                        return;
                    }
                }
            }

            if (ClientConnectionManager.RegisterObjectKeyClientCallback(callBackType, key, handler, returnMethod, filterByProperties))
            {
                // The property filter is wrapped as the single entry of the filter list. Without
                // properties the list stays null.
                List<string[]> filterParams = null;
                if (filterByProperties != null)
                {
                    filterParams = new List<string[]>();
                    filterParams.Add(filterByProperties);
                }

                switch (CurrentConnectivityState)
                {
                    case ClientConnectivityState.Local:
                        ClientSession.RegisterTypeLevelNotification(new string[] { key.TypeFullName }, callBackType.FullName, returnMethod, filterParams, false);
                        break;

                    default:
                        RegisterWithServer(CurrentServerUri, callBackType, new string[] { key.TypeFullName }, returnMethod, filterParams, false);
                        break;
                }
            }
        }

        public void RegisterObjectKeyClientCallback(Type callBackType, ObjectKey key, EventHandler handler, NotificationReturn returnMethod)
        {
            RegisterObjectKeyClientCallback(callBackType, key, handler, returnMethod, null);
        }


        /// <summary>
        /// After the handler is removed, the URI's session is closed and the URI forgotten when all
        /// three hold: it is not interactive, no local registrations remain, and it is not the
        /// current server, compared by AbsoluteUri.
        /// </summary>
        public void UnregisterClientCallback(Uri uriToCall, Type callBackType, EventHandler handler)
        {
            if (callBackType == null)
            {
                throw new ArgumentNullException("callBackType");
            }
            if (handler == null)
            {
                throw new ArgumentNullException("handler");
            }

            ClientConnectionManager.UnregisterClientCallback(uriToCall, callBackType, handler);

            if (!IsInteractive(uriToCall) && !ClientConnectionManager.HasLocalRegistrations(uriToCall) && uriToCall.AbsoluteUri != CurrentServerUri.AbsoluteUri)
            {
                CloseSession(uriToCall, true);
            }
        }

        public void UnregisterClientCallback(Type callBackType, EventHandler handler)
        {
            // Defaults to the current server, or to the router's URI when CustomUriRouter returns
            // one.
            ComparableUri cU = ComparableUri.BuildComparableUri(CurrentServerUri);
            if (CustomUriRouter != null)
            {
                Uri uri = CustomUriRouter();
                if (uri != null)
                {
                    cU = ComparableUri.BuildComparableUri(uri);
                }
            }
            UnregisterClientCallback(cU, callBackType, handler);
        }

        public void UnregisterClientCallback(Uri uriToCall, Type callBackType, string[] types, EventHandler handler)
        {
            if (callBackType == null)
            {
                throw new ArgumentNullException("callBackType");
            }
            if (handler == null)
            {
                throw new ArgumentNullException("handler");
            }

            // Null or empty types remove the handler for all of its types.
            if (types == null || types.Count() == 0)
            {
                ClientConnectionManager.UnregisterClientCallback(uriToCall, callBackType, handler);
            }
            else
            {
                ClientConnectionManager.UnregisterClientCallback(uriToCall, callBackType, handler, types);
            }

            if (!IsInteractive(uriToCall) && !ClientConnectionManager.HasLocalRegistrations(uriToCall) && uriToCall.AbsoluteUri != CurrentServerUri.AbsoluteUri)
            {
                CloseSession(uriToCall, true);
            }
        }

        public void UnregisterClientCallback(Type callBackType, string[] types, EventHandler handler)
        {
            ComparableUri cU = ComparableUri.BuildComparableUri(CurrentServerUri);
            if (CustomUriRouter != null)
            {
                Uri uri = CustomUriRouter();
                if (uri != null)
                {
                    cU = ComparableUri.BuildComparableUri(uri);
                }
            }
            UnregisterClientCallback(cU, callBackType, types, handler);
        }

        /// <summary>
        /// For the current server, the interactive URIs are added so each receives the same
        /// registration. Each URI uses its own session, which may be built here. Disconnected URIs
        /// are skipped silently, and communication errors are traced.
        /// </summary>
        private void RegisterWithServer(Uri applicationServerUri, Type callBackType, string[] types, NotificationReturn returnMethod, List<string[]> filterNotificationsBy, bool overWrite)
        {
            ComparableUri localUri = ComparableUri.BuildComparableUri(applicationServerUri);
            var channelsToRegister = new List<ComparableUri>() { localUri };

            if (localUri.Equals(CurrentServerUri))
            {
                channelsToRegister.AddRange(_interactiveUris);
            }
            foreach(var channel in channelsToRegister)
            {
                try
                {
                    IClientSession session = ClientSessionByUri(channel);
                    if (IsChannelConnected(session))
                    {
                        session.RegisterTypeLevelNotification(types, callBackType.FullName, returnMethod, filterNotificationsBy, overWrite);
                    }
                }
                catch (CommunicationException)
                {
                    if (CSCTraceSwitch.TraceError) Trace.WriteLine("Server is offline");
                }
            }
        }

        public void RegisterTypeClientCallback(Uri applicationServerUri, Type callBackType, string[] types, EventHandler handler, NotificationReturn returnMethod, List<string[]> filterNotificationsBy)
        {
            if (callBackType == null)
            {
                throw new ArgumentNullException("callBackType");
            }
            if (handler == null)
            {
                throw new ArgumentNullException("handler");
            }

            if (ClientConnectionManager.RegisterTypeClientCallback(applicationServerUri, callBackType, types, handler, returnMethod, filterNotificationsBy))
            {
                RegisterWithServer(applicationServerUri, callBackType, types, returnMethod, filterNotificationsBy, false);
            }
        }

        public void RegisterObjectKeyClientCallback(Uri applicationServerUri, Type callBackType, ObjectKey key, EventHandler handler, NotificationReturn returnMethod, string[] filterByProperties)
        {
            if (callBackType == null)
            {
                throw new ArgumentNullException("callBackType");
            }

            if (handler == null)
            {
                throw new ArgumentNullException("handler");
            }

            ComparableUri cU = ComparableUri.BuildComparableUri(applicationServerUri);

            if (ClientConnectionManager.RegisterObjectKeyClientCallback(cU, callBackType, key, handler, returnMethod, filterByProperties))
            {
                // Unlike the overload without a URI, an absent property filter is sent here as an
                // empty list rather than null.
                List<string[]> filterParams = new List<string[]>();
                if (filterByProperties != null)
                {
                    filterParams.Add(filterByProperties);
                }

                RegisterWithServer(cU, callBackType, new string[] { key.TypeFullName }, returnMethod, filterParams, false);
            }
        }

        /// <summary>
        /// For each type, the server registration is removed only when the manager has no local
        /// registration left for it. Closing short-circuits the method, and any exception is traced
        /// as the server being offline.
        /// </summary>
        internal void UnregisterWithServer(Uri applicationServerUri, Type callBackType, string[] types)
        {
            try
            {
                ComparableUri cU = ComparableUri.BuildComparableUri(applicationServerUri);
                if (Closing) return;
                IClientSession session = ClientSessionByUri(cU);

                foreach (string type in types)
                {
                    // If the server is up and running and there are no more local registrations for the type,
                    // remove the registration from the persistenceservicehost.
                    if (IsChannelConnected(session) && !ClientConnectionManager.IsRegisteredForType(cU, callBackType, type))
                    {
                        session.UnregisterTypeLevelNotification(callBackType.FullName, new string[] { type });
                    }
                }
            }
            catch (Exception)
            {
                if (CSCTraceSwitch.TraceError) Trace.WriteLine("Server is offline");
            }
        }

        internal void UnregisterWithServer(Type callBackType, string[] types)
        {
            if (Closing) return;

            if (CurrentConnectivityState == ClientConnectivityState.Local)
            {
                ClientSession.UnregisterTypeLevelNotification(callBackType.FullName, types);
            }
            else
            {
                // The interactive URIs come first and the current server last.
                var channelsToUnregister = new List<ComparableUri>(_interactiveUris);
                channelsToUnregister.Add(CurrentServerUri); // check primary last

                foreach (var key in channelsToUnregister)
                {
                    UnregisterWithServer(key, callBackType, types);
                }
            }
        }

        /// <summary>
        /// Static; raises ChannelFaulted with the channel URI as sender.
        /// </summary>
        public static void IncomingChannelFaulted(Uri channel)
        {
            if (ChannelFaulted != null)
            {
                ChannelFaulted(channel, new EventArgs());
            }
        }

        /// <summary>
        /// Hooked onto every channel BuildSession creates. CloseSession unhooks it first, so only
        /// closes and faults that this class did not start arrive here. For the current server, the
        /// session and stream are closed and the URI forgotten. Any URI with a stored entry is then
        /// reported lost through ServerStatusChange.
        /// </summary>
        private void ChannelClosedOrFaulted(object sender, EventArgs e)
        {
            if (_disposed) return;
            try
            {
                _suspendHeartbeat = true;
                Uri senderURI = ((IClientChannel)sender).RemoteAddress.Uri;
                ComparableUri cU = StripBasicFromUri(senderURI);
                if (_appServerConnections.ContainsKey(cU))
                {
                    if (senderURI.Equals(CurrentServerUri))
                    {
                        CloseSession(cU, true);
                        CloseStream();
                    }
                    ServerStatusChange(cU, false);
                }
            }
            finally
            {
                _suspendHeartbeat = false;
            }

        }

        /// <summary>
        /// The sender is the URI of the server that is shutting down. The current server's session
        /// and stream are closed. The state is set to false directly, so a later successful ping
        /// counts as a change, and a SERVER_SHUTDOWN_NOTIFICATION message is raised as lost
        /// communication on a worker thread.
        /// </summary>
        private void ServerShutdownNotification(object sender, EventArgs e)
        {
            if (_disposed) return;
            try
            {
                _suspendHeartbeat = true;
                ComparableUri senderURI = ComparableUri.BuildComparableUri(sender as Uri);
                if (senderURI.Equals(CurrentServerUri))
                {
                    CloseSession(senderURI, true);
                    CloseStream();
                }
                _appServerConnectionsState[senderURI] = false;
                _lostServerCommunicationDelegate.BeginInvoke(
                    this,
                    new ServerStatusEventArgs(
                        senderURI,
                        string.Format(
                            CoreUtilities.GetTranslatedStringFromResourceId(GetType(), "SERVER_SHUTDOWN_NOTIFICATION"),
                            UriHostName(senderURI)), senderURI.Equals(_primaryUri)
                                ),
                     _serverStatusCallback,
                     null
                );
            }
            finally
            {
                _suspendHeartbeat = false;
            }
        }

        /// <summary>
        /// A log-off keeps the object alive. Sessions and streams close, every ClientInfo is
        /// dropped so the next access rebuilds it for the new identity, and impersonation ends.
        /// </summary>
        public void LogOffUser()
        {
            Dispose(true);
            _clientInfoDictionary.Clear();
            Impersonation.FinishImpersonation();
        }

        /// <summary>
        /// Pings the current server with no ClientInfo; ConnectToServer builds the session first if
        /// none is stored.
        /// </summary>
        public bool ConnectToServer()
        {
            Common.Core.CrossFireServiceFault fault = null;
            return ConnectToServer(null, CurrentServerUri, false, out fault);
        }

        public bool ConnectToServer(out Common.Core.CrossFireServiceFault fault)
        {
            return ConnectToServer(null, CurrentServerUri, false, out fault);
        }

        /// <summary>
        /// Impersonates the Windows account, and on failure returns a BAD_CREDENTIALS fault without
        /// touching any session. If a singleton exists it is logged off, which ends the
        /// impersonation, so the account is impersonated again before the current server is pinged
        /// through Instance.
        /// </summary>
        public static bool ConnectToServer(string domain, string username, string password, out Common.Core.CrossFireServiceFault fault)
        {
            bool returnValue = false;

            Impersonation im = new Impersonation();
            if (!im.ImpersonateUser(domain, username, password))
            {
                fault = new Common.Core.CrossFireServiceFault(typeof(ClientServerConnection), "BAD_CREDENTIALS", new object[] { username }, Common.Core.ServerFaultCode.BadCredentials); 
                return returnValue;
            }

            if (_instance != null)
            {
                Instance.LogOffUser();
                im = new Impersonation();
                im.ImpersonateUser(domain, username, password);
            }
            returnValue = Instance.ConnectToServer(out fault);

            return returnValue;
        }

        public static bool ConnectToServer(string domain, string username, string password, out bool badCredentials)
        {
            Core.CrossFireServiceFault fault = null;
            bool ret = ConnectToServer(domain, username, password, out fault);
            // badCredentials is true only when the fault code is BadCredentials; other failures
            // leave it false.
            badCredentials = (fault != null && fault.FaultCode == Common.Core.ServerFaultCode.BadCredentials);
            return ret;
        }

        /// <summary>
        /// Without a domain, the user is checked against the current server. The credentials are
        /// encrypted for the current URI, a key exchange runs on the current session, and the pair
        /// is sent encrypted with the server's key; a non-null OperationResult means valid. With a
        /// domain, the check is a Windows validation. The result is false when the exchange fails
        /// or the session is not open.
        /// </summary>
        public bool ValidateUser(string domain, string username, string password, bool useBasicAuthentication)
        {
            if (String.IsNullOrEmpty(domain))
            {
                EncryptionProviders providers = GetEncryptionProvidersForUri(CurrentServerUri);
                providers.EncryptedUserName = providers.ClientRSAProvider.RSAEncryptString(username);
                providers.EncryptedPassword = providers.ClientRSAProvider.RSAEncryptString(password);

                if (!NegotiateKeyExchange(ClientSession, CurrentServerUri))
                {
                    return false;
                }
                IClientSession clientSession = ClientSession;
                if (IsChannelConnected(clientSession))
                {
                    ServerResult serverResult = clientSession.ValidateUser(
                        providers.ServerRSAProvider.RSAEncryptString(username), 
                        providers.ServerRSAProvider.RSAEncryptString(password));

                    return (serverResult.OperationResult != null);
                }
            }
            else
            {
                return Impersonation.ValidateWindowsUser(domain, username, password);
            }
            return false;
        }

        /// <summary>
        /// The result starts as a COMMUNICATION_ERROR_OCCURED fault and is returned unchanged when
        /// the tag check, the key exchange or the connection fails. Only the password is encrypted
        /// for this call, and the tag travels as given.
        /// </summary>
        public ServerResult ValidateCustomUser(string usernameTag, string password)
        {
            ServerResult srvResult = new ServerResult(new CrossFireServiceFault(typeof(IClientSession), "COMMUNICATION_ERROR_OCCURED", ServerFaultCode.CommunicationException));
            if (!usernameTag.StartsWith("<AUTH_PACKET TAG=\"\\\\[;:|=+*?\"")) // this should already be validated and only allowed in code
            {
                Trace.WriteLineIf(CSCTraceSwitch.TraceInfo, "Illegal call of ValidateCustomUser by non Custom Tag user:" + usernameTag);
                return srvResult;
            }
            EncryptionProviders providers = GetEncryptionProvidersForUri(CurrentServerUri);
            providers.EncryptedPassword = providers.ClientRSAProvider.RSAEncryptString(password);

            if (!NegotiateKeyExchange(ClientSession, CurrentServerUri))
            {
                return srvResult;
            }
            IClientSession clientSession = ClientSession;

            if (IsChannelConnected(clientSession))
            {
                return clientSession.ValidateCustomUser(usernameTag, providers.ServerRSAProvider.RSAEncryptString(password));
            }
            return srvResult;
        }

        /// <summary>
        /// The basic path logs off any singleton, switches Instance to basic authentication and
        /// pings, using the encrypted credentials already stored for the current URI.
        /// badCredentials reflects a BadCredentials fault.
        /// </summary>
        public static bool ConnectToServer(string domain, string username, string password, out bool badCredentials, bool useBasicAuthentication)
        {
            if (!useBasicAuthentication)
            {
                return ConnectToServer(domain, username, password, out badCredentials);
            }
            else
            {
                if (_instance != null)
                {
                    Instance.LogOffUser();
                }

                Instance.UseBasicAuthentication = true;
                Core.CrossFireServiceFault fault = null;
                bool ret = Instance.ConnectToServer(out fault);
                badCredentials = (fault != null && fault.FaultCode == Common.Core.ServerFaultCode.BadCredentials);
                return ret;
            }
        }

        public static bool ConnectToServer(string sessionName, string domain, string username, string password, out bool badCredentials, bool useBasicAuthentication)
        {
            // SessionName is static, so the new name also changes the endpoint that later default
            // lookups read.
            SessionName = sessionName;
            return ConnectToServer(domain, username, password, out badCredentials, useBasicAuthentication);
        }

        /// <summary>
        /// The setting is mirrored to ClientConnectionManager, and turning it on also makes sure a
        /// primary URI exists.
        /// </summary>
        internal bool UseBasicAuthentication
        {
            get
            {
                return _useBasicAuthentication;
            }
            private set
            {
                _useBasicAuthentication = value;
                ClientConnectionManager.UseBasicAuthentication = value;

                if (value)
                {
                    BuildDefaultUriInformation();
                }
            }
        }


        ///
        /// Connect to server using  basic authirization.
        ///
        /// username as encrypted and decrypt at the server
        /// user password the server uses an operator to provide this
        /// Common.Core.CrossFireServiceFault indication of any failure
        /// true if connected and did not timeout.

        public bool ConnectToServer(string username, string password, out Common.Core.CrossFireServiceFault fault)
        {
            // Order matters here. The providers are fetched before LogOffUser, which clears
            // ClientInfo but not the providers, so the same client key pair encrypts the
            // credentials. The freshly built ClientInfo is typed RemoteClientBasic with the
            // username as principal. Then the current session is closed and removed, basic
            // authentication is switched on and the credentials are encrypted. The final ping
            // builds a /Basic channel and runs the key exchange.
            EncryptionProviders providers = GetEncryptionProvidersForUri(CurrentServerUri);

            if (_instance != null)
            {
                LogOffUser();
            }
            ClientInfo cI = GetClientInfo(CurrentServerUri);
            cI.ClientType = ClientType.RemoteClientBasic;
            cI.WindowsPrincipal = username;
            CloseSession(CurrentServerUri, true);
            UseBasicAuthentication = true;

            providers.EncryptedUserName = providers.ClientRSAProvider.RSAEncryptString(username);
            providers.EncryptedPassword = providers.ClientRSAProvider.RSAEncryptString(password);
            return ConnectToServer(out fault);
        }

        ///<summary>
        /// Added to support Znsas cross machine address and application information
        ///</summary>
        public bool ConnectToServer(string username, IConnectionDetails connectionDetails, out Common.Core.CrossFireServiceFault fault)
        {
            // Same as the plain basic login, except that the machine and application names from
            // connectionDetails replace the local ones when they are not blank.
            EncryptionProviders providers = GetEncryptionProvidersForUri(CurrentServerUri);

            if (_instance != null)
            {
                LogOffUser();
            }
            ClientInfo cI = GetClientInfo(CurrentServerUri); // this sets URI no need to add it again

            // we need to use different addresses to the ones internal to the SAS 502474
            if (!string.IsNullOrWhiteSpace(connectionDetails.MobileMachineName))
            {
                cI.MachineName = connectionDetails.MobileMachineName;
            }

            if (!string.IsNullOrWhiteSpace(connectionDetails.ApplicationName))
            {
                cI.ApplicationName = connectionDetails.ApplicationName;
            }

            cI.ClientType = ClientType.RemoteClientBasic;
            cI.WindowsPrincipal = username;

            CloseSession(CurrentServerUri, true);
            UseBasicAuthentication = true;

            providers.EncryptedUserName = providers.ClientRSAProvider.RSAEncryptString(username);
            providers.EncryptedPassword = providers.ClientRSAProvider.RSAEncryptString(connectionDetails.Password);

            return ConnectToServer(out fault);
        }

        ///
        /// Connect to server using basic authirization.
        ///
        /// string username is encrypted and decrypt at the server
        /// user password is used by the server to provide operator asscociated with the password
        /// Common.Core.CrossFireServiceFault fault indication of any failure other than disconnect (see false return)
        /// true if connected and did not timeout.
        ///
        public bool ConnectToServer(CustomAuthorizationXmlTag customXmlTag, IConnectionDetails connectionDetails, out Common.Core.CrossFireServiceFault fault)
        {
            // The principal carries the serialized tag, and the username slot gets a fixed
            // placeholder. Here the primary URI's session is closed rather than the current one.
            EncryptionProviders providers = GetEncryptionProvidersForUri(CurrentServerUri);

            if (_instance != null)
            {
                LogOffUser();
            }
            ClientInfo cI = GetClientInfo(CurrentServerUri);
            cI.ClientType = ClientType.RemoteClientBasic;
            cI.WindowsPrincipal = customXmlTag.ReturnString();
            if(!string.IsNullOrEmpty(connectionDetails.MobileMachineName))
            {
                cI.MachineName = connectionDetails.MobileMachineName;
            }
            CloseSession(PrimaryServerUri, true);
            UseBasicAuthentication = true;

            providers.EncryptedUserName = providers.ClientRSAProvider.RSAEncryptString("FakeUser[;:|");
            providers.EncryptedPassword = providers.ClientRSAProvider.RSAEncryptString(connectionDetails.Password);
            return ConnectToServer(out fault);
        }





        ///
        /// Connect to server using basic authirization.
        ///
        /// string username is encrypted and decrypt at the server
        /// user password is used by the server to provide operator asscociated with the password
        /// Common.Core.CrossFireServiceFault fault indication of any failure other than disconnect (see false return)
        /// true if connected and did not timeout.
        ///
        public bool ConnectToServer(CustomAuthorizationXmlTag customXmlTag, string password, out Common.Core.CrossFireServiceFault fault)
        {
            EncryptionProviders providers = GetEncryptionProvidersForUri(CurrentServerUri);

            if (_instance != null)
            {
                LogOffUser();
            }
            ClientInfo cI = GetClientInfo(CurrentServerUri);
            cI.ClientType = ClientType.RemoteClientBasic;
            cI.WindowsPrincipal = customXmlTag.ReturnString();
            CloseSession(PrimaryServerUri, true);
            UseBasicAuthentication = true;

            // we will rely on custom authentication so dont send the key, they can overwrite it
            providers.EncryptedUserName = providers.ClientRSAProvider.RSAEncryptString("FakeUser[;:|");
            providers.EncryptedPassword = providers.ClientRSAProvider.RSAEncryptString(password);
            return ConnectToServer(out fault);
        }

        public bool ConnectToServer(CustomAuthorizationXmlTag customXmlTag, IConnectionDetails connectionDetails, string password, out Common.Core.CrossFireServiceFault fault)
        {
            EncryptionProviders providers = GetEncryptionProvidersForUri(CurrentServerUri);

            if (_instance != null)
            {
                LogOffUser();
            }
            ClientInfo cI = GetClientInfo(CurrentServerUri); // this sets URI no need to add it again

            // we need to use different addresses to the ones internal to the SAS 502474
            if (!string.IsNullOrWhiteSpace(connectionDetails.MobileMachineName))
            {
                cI.MachineName = connectionDetails.MobileMachineName;
            }

            if (!string.IsNullOrWhiteSpace(connectionDetails.ApplicationName))
            {
                cI.ApplicationName = connectionDetails.ApplicationName;
            }

            cI.ClientType = ClientType.RemoteClientBasic;
            cI.WindowsPrincipal = customXmlTag.ReturnString();

            CloseSession(PrimaryServerUri, true);
            UseBasicAuthentication = true;

            // we will rely on custom authentication so dont send the key, they can overwrite it
            providers.EncryptedUserName = providers.ClientRSAProvider.RSAEncryptString("FakeUser[;:|");
            providers.EncryptedPassword = providers.ClientRSAProvider.RSAEncryptString(password);

            return ConnectToServer(out fault);
        }

        public bool ConnectToServer(string username, string password,out bool badCredentials)
        {
            Common.Core.CrossFireServiceFault fault;
            // badCredentials is true only for a BadCredentials fault.
            bool ret = ConnectToServer(username, password, out fault);
            badCredentials = (fault != null && fault.FaultCode == Common.Core.ServerFaultCode.BadCredentials);
            return ret;
        }

        private static ComparableUri SwitchToBasicUri(ComparableUri currentUri)
        {
            // We want to connect to a /Basic endpoint
            if(!currentUri.ToString().EndsWith(BasicAuthenticationEndpointUri))
            {
                return new ComparableUri(currentUri.ToString() + BasicAuthenticationEndpointUri);
            }

            return currentUri;
        }

        public bool ConnectToServer(string username, string password)
        {
            bool badCredentials = false;
            return ConnectToServer(username, password, out badCredentials);
        }

        private ComparableUri StripBasicFromUri(Uri uri)
        {
            string uriString = uri.ToString();
            ComparableUri cU = null;

            if (uriString.EndsWith(BasicAuthenticationEndpointUri))
            {
                cU = ComparableUri.BuildComparableUri(uriString.Replace(BasicAuthenticationEndpointUri, ""));
            }
            else
            {
                cU = ComparableUri.BuildComparableUri(uri);
            }

            return cU;
        }

        /// <summary>
        /// Providers are keyed by the address without /Basic and created on first request with a
        /// new client RSA key pair. Both provider dictionaries are allocated lazily under
        /// _encryptionProviderLock.
        /// </summary>
        internal EncryptionProviders GetEncryptionProvidersForUri(ComparableUri uri)
        {
            uri = StripBasicFromUri(uri);
            EncryptionProviders providers = null;

            lock (_encryptionProviderLock)
            {
                if (_encryptionProviders == null)
                {
                    _encryptionProviders = new Dictionary<ComparableUri, EncryptionProviders>();
                    _decryptionProviders = new Dictionary<string, EncryptionProviders>();
                }

                if (_encryptionProviders.TryGetValue(uri, out providers))
                {
                    return providers;
                }

                providers = new EncryptionProviders();
                providers.ClientRSAProvider = new RSACryptography();

                _encryptionProviders[uri] = providers;
            }

            return providers;
        }

        /// <summary>
        /// Lookup only: returns null for an unknown session id. Entries are added by
        /// ConnectToServer under basic authentication.
        /// </summary>
        internal EncryptionProviders GetDecryptionProvidersForServer(string sessionID)
        {
            EncryptionProviders providers = null;

            lock (_encryptionProviderLock)
            {
                if (_decryptionProviders == null)
                {
                    _decryptionProviders = new Dictionary<string, EncryptionProviders>();
                }

                if (_decryptionProviders.TryGetValue(sessionID, out providers))
                {
                    return providers;
                }
            }

            return providers;
        }

        /// <summary>
        /// Builds or reuses the session for uri and pings it without ClientInfo.
        /// </summary>
        public bool ConnectToServer(Uri uri)
        {
            Common.Core.CrossFireServiceFault fault = null;
            return ConnectToServer(ClientSessionByUri(uri), uri, false, out fault);
        }

    } //end of class ClientServerConnection
}
