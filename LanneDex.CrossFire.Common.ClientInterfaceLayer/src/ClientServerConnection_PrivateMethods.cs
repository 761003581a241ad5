/*
 * Builds, pings, closes and forgets WCF sessions to application servers, keyed by ComparableUri. A
 * request for a session runs ClientSessionByUri, then BuildSession, then BuildChannelFromFactory.
 * That last step picks a binding by URI scheme, opens the duplex channel and, under basic
 * authentication, runs an RSA and AES key exchange. ConnectToServer then pings with ClientInfo and
 * copies the session id, partition and server name back. ServerStatusChange compares each result
 * with _appServerConnectionsState, raises lost or restored notifications asynchronously and
 * re-registers callbacks. A timer drives PingActiveUris over the stored URIs, and unreachable
 * endpoints are retried by a background loop every 7.5 seconds. _suspendHeartbeat is raised around
 * channel building and closing so a tick that starts then does nothing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Net.Security;
using System.Net.Sockets;
using System.Net;
using System.Threading.Tasks;
using System.Linq;
using System.Threading;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Messaging;
using System.Security.Cryptography;
using System.Security.Principal;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
    public sealed partial class ClientServerConnection
    {
        /// <summary>
        /// Pings one server and records the outcome. A null session is first built by BuildSession
        /// without its own ping, which avoids a nested call back into this method. With
        /// updateClientInfo, the ClientInfo for the URI goes with the ping; otherwise Ping receives
        /// null. A non-null result without a fault means connected. Every path inside the try,
        /// caught exceptions included, ends in ServerStatusChange with the final value, and caught
        /// exceptions return false.
        /// </summary>
        private bool ConnectToServer(IClientSession clientSession, Uri uri, bool updateClientInfo, out Common.Core.CrossFireServiceFault fault)
        {
            ComparableUri cU = ComparableUri.BuildComparableUri(uri); // 254148 was on strip but I don't think it is safe to do this because the session then becomes known as the key which is not safe.
            fault = null;
            bool connected = false;
            try
            {
                if (clientSession == null)
                {
                    clientSession = BuildSession(cU, false);
                }

                ClientInfo cI = null;
                if (updateClientInfo)
                {
                    cI = GetClientInfo(cU);
                }

                if (clientSession != null)
                {
                    ServerResult serverResult = clientSession.Ping(cI);
                    if (serverResult != null)
                    {
                        // The first fault is kept for the caller, but if the retry below runs, its
                        // fault replaces this one.
                        fault = serverResult.Fault;
                        if (serverResult.OperationResult != null)
                        {
                            object[] results = serverResult.OperationResult as object[];
                            if (results != null)
                            {
                                if (results.Length == 0) // UDP channels don't process the message returned from ping
                                {
                                    results = null;
                                    // The retry always sends the full ClientInfo, even when
                                    // updateClientInfo was false. Its result replaces
                                    // serverResult, so the retry alone decides whether the ping
                                    // counts as connected.
                                    serverResult = clientSession.Ping(GetClientInfo(cU));
                                    fault = serverResult != null ? serverResult.Fault : null;
                                    if (serverResult != null && serverResult.OperationResult != null)
                                    {
                                        results = serverResult.OperationResult as object[];
                                    }
                                }
                                if (results != null)//276594
                                {
                                    // A successful answer is an array with the session id at 0,
                                    // the active partition at 1 and the server machine name at 2,
                                    // plus an optional enhanced-logging flag at 3.
                                    cI = GetClientInfo(cU);
                                    // The server's partition is adopted only while the client has
                                    // no session id yet. Afterwards the client keeps its own
                                    // ActivePartition, which ServiceRequest pushes to other
                                    // servers by re-pinging them.
                                    if (string.IsNullOrEmpty(cI.SessionId))
                                    {
                                        cI.ActivePartition = (int)results[1];
                                    }
                                    cI.SessionId = (string)results[0];
                                    cI.ServerMachineName = (string)results[2];
                                    if (results.Length > 3)
                                    {
                                        CrossFire.Common.Core.CoreEnvironment.EnableEnhancedLogging = (bool)results[3];
                                    }

                                    // If basic, grab the decryption provider here for the server
                                    if (UseBasicAuthentication)
                                    {
                                        // Stored under the server-issued session id, so
                                        // GetDecryptionProvidersForServer can find this server's
                                        // providers from a session id alone.
                                        _decryptionProviders[cI.SessionId] = GetEncryptionProvidersForUri(cU);
                                    }

                                    // Only the current server feeds the ServerMachineName
                                    // property, whose setter can rewrite WindowsPrincipal. For
                                    // other servers the name stays on their own ClientInfo.
                                    if (cU.Equals(CurrentServerUri))
                                    {
                                        ServerMachineName = (string)results[2];
                                    }
                                }
                            }
                        }
                    }
                    // Only the fault decides connection, so a faultless result whose
                    // OperationResult is not an object array still counts as connected.
                    connected = (serverResult != null && serverResult.Fault == null);
                    if (!connected)
                    {
                        // Failures reach CommunicationError only when the fault carries a message
                        // and a handler is attached. For a remote client that is not the primary
                        // remote connection, an UnauthorizedClient or
                        // ApplicationServerIPRestriction fault also closes the session and removes
                        // its URI before the event, and the event's last flag is false. In every
                        // other case that flag is true.
                        if (fault != null && !String.IsNullOrEmpty(fault.Message) && CommunicationError != null)
                        {
                            // Close the channel if we are dealing with a remote client
                            if (cI.IsRemoteClient && !cI.IsPrimaryRemoteConnection)
                            {
                                if (fault.FaultCode == ServerFaultCode.UnauthorizedClient || fault.FaultCode == ServerFaultCode.ApplicationServerIPRestriction)
                                {
                                    CloseSession(cU, true);
                                }
                                CommunicationError(this, new ServerStatusEventArgs(cU, fault, true, false));
                            }
                            else
                            {
                                CommunicationError(this, new ServerStatusEventArgs(cU, fault, true, true));
                            }
                        }
                        // The failed session is closed with errors ignored, and the local
                        // reference is dropped. CloseSession also nulls the stored entry, so the
                        // next lookup builds a new channel.
                        if (clientSession != null)
                        {
                            try
                            {
                                CloseSession(clientSession, true);
                            }
                            catch { }
                            clientSession = null;
                        }
                    }
                }
                else
                {
                    // No session could be obtained at all, so the caller gets a
                    // COMMUNICATION_ERROR_OCCURED fault with the CommunicationException code, and
                    // connected stays false.
                    fault = new Common.Core.CrossFireServiceFault(typeof(IClientSession), "COMMUNICATION_ERROR_OCCURED", ServerFaultCode.CommunicationException);
                }
                return connected;
            }
            catch (ObjectDisposedException) { _appServerConnections[cU] = null; }
            catch (ArgumentException) { }
            catch (TimeoutException e)
            {
                // Timeouts, broken bindings and general communication errors are only traced. The
                // URI keeps its session entry, and the finally still reports it as not connected.
                if (CSCTraceSwitch.TraceError) Trace.WriteLine(String.Format(CultureInfo.CurrentCulture, "Could not connect to server. {0}", e.ToString()));
            }
            catch (InvalidOperationException e) // This is thrown when the binding with the server goes down.
            {
                if (CSCTraceSwitch.TraceError) Trace.WriteLine(String.Format(CultureInfo.CurrentCulture, "Could not connect to server. {0}", e.ToString()));
            }
            catch (ProtocolException e) //2062585 - when "Message" is chosen as security protection level for nettcp bindings. Swallow, and update lastest connections list.
            {
                if (CSCTraceSwitch.TraceError) Trace.WriteLine(String.Format(CultureInfo.CurrentCulture, "Could not connect to server. {0}", e.ToString()));
                // The session is closed without removing its URI, which leaves the key with a null
                // session for the next build.
                CloseSession(clientSession);
            }
            catch (CommunicationException e)
            {
                if (CSCTraceSwitch.TraceError) Trace.WriteLine(String.Format(CultureInfo.CurrentCulture, "Could not connect to server. {0}", e.ToString()));
            }
            finally
            {
                // Runs on every exit path, including the return above, so a thrown exception is
                // still recorded as a lost connection.
                ServerStatusChange(cU, connected);
            }
            // Reached only after one of the handlers above caught an exception.
            return false;
        }

        /// <summary>
        /// Returns the server's client list through the current session. It returns null when no
        /// session is available or the call fails with an invalid-operation or communication error;
        /// other exceptions propagate. Reading ClientSession may first build and ping a session.
        /// </summary>
        public List<ClientInfo> GetClientsInfo()
        {
            try
            {
                if (ClientSession != null)
                {
                    return ClientSession.GetClientsInfo();
                }
            }
            catch (InvalidOperationException e) // This is thrown when the binding with the server goes down.
            {
                if (CSCTraceSwitch.TraceError) Trace.WriteLine(String.Format(CultureInfo.CurrentCulture, "Could not connect to server. {0}", e.ToString()));
            }
            catch (CommunicationException e)
            {
                if (CSCTraceSwitch.TraceError) Trace.WriteLine(String.Format(CultureInfo.CurrentCulture, "Could not connect to server. {0}", e.ToString()));
            }
            return null;
        }

        /// <summary>
        /// Closing is static, so once any instance calls this, the UnregisterWithServer methods of
        /// every instance return without contacting servers.
        /// </summary>
        public void ApplicationClosing()
        {
            Closing = true;
        }

        /// <summary>
        /// Returns a session for the URI, reusing a connected one or replacing it with a new
        /// channel. _sessionsCurrentlyBuilding, guarded by _buildSessionLock, lets one thread build
        /// a given URI; other threads get null at once instead of waiting. With attemptConnect the
        /// new channel is pinged and closed again if the ping fails. Without it the opened channel
        /// is returned unpinged. Any exception ends in a null return, and the marker removal and
        /// heartbeat resume happen in finally.
        /// </summary>
        private IClientSession BuildSession(ComparableUri uri, bool attemptConnect = true)
        {
            IClientSession session = null;
            DuplexChannelFactory<IClientSession> clientConnectionChannelFactory = null;
            bool channelConnected = false;
            _suspendHeartbeat = true;

            if (_disposed) { return null; }

            // A null URI, or one flagged OnlyLoopbackAvailable, is replaced by the default
            // endpoint from BuildDefaultUriInformation. Any other URI is rebuilt, so the key has
            // the same form as the dictionary keys.
            if (uri == null || uri.OnlyLoopbackAvailable)
            {
                uri = BuildDefaultUriInformation();
            }
            else
            {
                uri = ComparableUri.BuildComparableUri(uri);
            }

            lock (_buildSessionLock)
            {
                // Another thread is building this URI. Returning null lets ClientSessionByUri fall
                // back to whatever is stored.
                if (_sessionsCurrentlyBuilding.Contains(uri)) return null;
                _sessionsCurrentlyBuilding.Add(uri);
                // Fast path: a stored session whose channel is open is returned without a ping,
                // and the marker just added is removed again.
                channelConnected = _appServerConnections.ContainsKey(uri) && IsChannelConnected(_appServerConnections[uri]);
                if (channelConnected)
                {
                    _sessionsCurrentlyBuilding.Remove(uri);
                    _suspendHeartbeat = false;
                    return _appServerConnections[uri];
                }

            }
            try
            {
                //Reset connection state, ie.
                //Is being reestablished.
                //Has presumed lost connection.
                //Forcibly attempt reconnection.
                if (_appServerConnections.ContainsKey(uri)) session = _appServerConnections[uri];
                // A stored session that failed the fast check gets a real ping. If that also
                // fails, the session is reported lost and closed with its URI removed before a
                // replacement channel is built.
                if (session != null)
                {
                    if (IsChannelConnected(session, true))
                    {
                        channelConnected = true;
                        return session;
                    }
                    else
                    {
                        ServerStatusChange(uri, false);
                        CloseSession(uri, true);
                    }
                }

                try
                {
                    // A null factory is passed on purpose, because BuildChannelFromFactory looks
                    // up and reuses the cached factory for the URI itself.
                    session = BuildChannelFromFactory(clientConnectionChannelFactory, uri);
                }
                finally
                {
                    // Stored in finally, so the key exists afterwards even when the build returned
                    // null.
                    _appServerConnections[uri] = session;
                }

                if (session != null)
                {
                    ((IClientChannel)session).Faulted += ChannelClosedOrFaulted;
                    ((IClientChannel)session).Closed += ChannelClosedOrFaulted;

                    // Makes sure the URI has a ClientInfo before the ping below, built with the
                    // client type that fits its interactive or current status.
                    GetClientInfo(uri);

                    bool wasPreviouslyInvalidEndpoint = false;

                    // A URI that was on the unreachable list is taken off now that a channel
                    // opened. The finally below puts it back if the ping still fails, so the retry
                    // loop keeps trying it.
                    lock (_endpointNotFoundUriLock)
                    {
                        if (_endpointNotFoundUris.Contains(uri))
                        {
                            _endpointNotFoundUris.Remove(uri);

                            wasPreviouslyInvalidEndpoint = true; //must perform a connection test after this thread is completed.
                        }
                    }

                    try
                    {
                        if (attemptConnect)
                        {
                            Common.Core.CrossFireServiceFault fault = null;
                            channelConnected = ConnectToServer(session, uri, true, out fault);

                            // A fault with resource id UNKNOWN_APPLICATIONSERVER_CONNECTION means
                            // the server rejected this system. The URI is then removed with
                            // separatingSAS true, which lets RemoveUri act even in a server
                            // process, though never on the primary URI.
                            if (fault != null && String.Compare(fault.ResourceId, "UNKNOWN_APPLICATIONSERVER_CONNECTION", StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                if (CSCChannelTraceSwitch.TraceError)
                                {
                                    Trace.WriteLine(String.Format("The MAS at {0} rejected the attempt to connect to it and does not recognize this system.", uri));
                                }
                                RemoveUri(uri, true);
                            }
                        }
                        else
                        {
                            // Without attemptConnect the opened channel is returned as it is. The
                            // outer finally leaves it open because its close condition requires
                            // attemptConnect.
                            return session;
                        }
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                    finally
                    {
                        //Add back to the list!
                        if (attemptConnect && !channelConnected && wasPreviouslyInvalidEndpoint)
                        {
                            lock (_endpointNotFoundUriLock)
                            {
                                if (!_endpointNotFoundUris.Contains(uri)) _endpointNotFoundUris.Add(uri);
                            }
                        }
                    }

                    if ((CSCChannelTraceSwitch.TraceInfo && channelConnected) || CSCChannelTraceSwitch.TraceVerbose)
                    {
                        Trace.WriteLine(String.Format("Stored New Channel\nURI: {0}\nConnected: {1}", uri, channelConnected));
                    }
                }
            }
            catch (InvalidOperationException)
            {
                return null;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                // A channel that was built but failed its ping is closed with removeUri true.
                // RemoveUri then also drops its factory and dictionary entry, unless the URI is
                // the primary or the process is a server, and null is returned.
                if (!channelConnected && attemptConnect && session != null)
                {
                    try
                    {
                        CloseSession(session, true);
                    }
                    catch
                    {

                    }
                    session = null;
                }
                lock (_buildSessionLock)
                {
                    _sessionsCurrentlyBuilding.Remove(uri);
                }
                _suspendHeartbeat = false;
            }

            return session;
        }

        /// <summary>
        /// Returns the primary URI when one is set. Otherwise it reads the address of the client
        /// endpoint configured under SessionName by creating a duplex factory on _ix. That address
        /// becomes primary and current through the PrimaryServerUri setter, and its host is
        /// recorded in _host. The factory is used only to read configuration and is not kept.
        /// Creating it throws when no endpoint with that name is configured.
        /// </summary>
        private ComparableUri BuildDefaultUriInformation()
        {
            // Instance may be null so we check existing _initialize 
            if (PrimaryServerUri != null)
            {
                return PrimaryServerUri;
            }
            DuplexChannelFactory<IClientSession> clientConnectionChannelFactory = new DuplexChannelFactory<IClientSession>(_ix, SessionName);
            if (clientConnectionChannelFactory == null)
            {
                return null;
            }
            PrimaryServerUri = ComparableUri.BuildComparableUri(clientConnectionChannelFactory.Endpoint.Address.Uri);
            _host = clientConnectionChannelFactory.Endpoint.Address.Uri.Host;
            return PrimaryServerUri;
        }

        /// <summary>
        /// Runs the key exchange on a freshly opened basic-authentication channel. The server must
        /// answer with exactly three items: its RSA public parameters, and the AES key and IV
        /// encrypted with this URI's client public key. After the server RSA and AES providers for
        /// this URI are built, the stored username and password are decrypted and re-encrypted with
        /// this server's public key into the URI's ClientInfo. Any fault, other answer shape or
        /// exception gives false.
        /// </summary>
        private bool NegotiateKeyExchange(IClientSession channel, ComparableUri uri)
        {
            try
            {
                // Initiate the exchange of RSA public keys and get back the public key of the server as a compacted string 
                EncryptionProviders providers = GetEncryptionProvidersForUri(uri);
                ServerResult keyExchange = channel.NegotiateKeyExchange(providers.ClientRSAProvider.PublicRSAParams);

                if (keyExchange.Fault == null)
                {
                    object[] keyChunks = keyExchange.OperationResult as object[];

                    if (keyChunks != null && keyChunks.Length == 3)
                    {
                        // Reconstruct the public key of the server and build an RSA provider
                        System.Security.Cryptography.RSAParameters remotePublicKey = (System.Security.Cryptography.RSAParameters)keyChunks[0];
                        providers.ServerRSAProvider = new RSACryptography(remotePublicKey);

                        byte[] encryptedAESKey = keyChunks[1] as byte[];
                        byte[] encryptedAESIV = keyChunks[2] as byte[];

                        if (encryptedAESKey != null && encryptedAESIV != null)
                        {
                            // Decrypt the server's AES key and IV with our key so that we can use AES on the other
                            providers.AESProvider = new AESCryptography(
                                providers.ClientRSAProvider.RSADecrypt(encryptedAESKey),
                                providers.ClientRSAProvider.RSADecrypt(encryptedAESIV));

                            // Get the username and password info to authenticate ourselves
                            EncryptionProviders provider = GetEncryptionProvidersForUri(PrimaryServerUri);
                            // The credentials come from the PrimaryServerUri providers, not from
                            // uri, so every server receives the primary login. They must have been
                            // stored there by a basic ConnectToServer overload or constructor
                            // beforehand.
                            byte[] username = provider.ClientRSAProvider.RSADecrypt(provider.EncryptedUserName);
                            byte[] password = provider.ClientRSAProvider.RSADecrypt(provider.EncryptedPassword);

                            ClientInfo cI = GetClientInfo(uri);
                            cI.UserName = providers.ServerRSAProvider.RSAEncrypt(username);
                            cI.PassWord = providers.ServerRSAProvider.RSAEncrypt(password);

                            return true;
                        }
                    }
                }
            }
            catch (CryptographicException)
            {
            }
            catch (Exception)
            {
            }

            return false;
        }

        private bool NeedRebuildFactory(DuplexChannelFactory<IClientSession> clientConnectionChannelFactory, out Binding binding)
        {
            binding = null;

            if (clientConnectionChannelFactory == null)
            {
                return true;
            }

            bool needBasic = clientConnectionChannelFactory.Endpoint.Address.Uri.ToString().EndsWith(BasicAuthenticationEndpointUri);
            bool rebuild = true;
            // If usage of basic authentication has changed we need to rebuild the channel
            if ((UseBasicAuthentication && !needBasic) || (!UseBasicAuthentication && needBasic))
            {
                try
                {
                    CloseSession(clientConnectionChannelFactory.Endpoint.Address.Uri, true);
                }
                catch (Exception)
                {
                }
                CloseSession(PrimaryServerUri, true);
                return true;
            }

            // Since we are no longer connected, clean up our factories in case things have changed
            if (clientConnectionChannelFactory.State == CommunicationState.Opened || clientConnectionChannelFactory.State == CommunicationState.Created)
            {
                if (_ix.State == CommunicationState.Opened || _ix.State == CommunicationState.Created)
                {
                    rebuild = false;
                    binding = clientConnectionChannelFactory.Endpoint.Binding;
                }
            }
            

        return rebuild;
        }

    /// <summary>
    /// Opens a duplex channel for uri. The factory argument is overwritten by the cached one when
    /// present. A rebuilt factory gets a binding chosen by scheme from named configuration entries,
    /// with MaxItemsInObjectGraph raised to Int32.MaxValue. The dialled address carries
    /// _spnIdentity and, under basic authentication, the /Basic suffix, and Open waits up to 10
    /// seconds. Failures go through the fallbacks below, and the factory is cached under uri only
    /// after a channel has opened.
    /// </summary>
    private IClientSession BuildChannelFromFactory(DuplexChannelFactory<IClientSession> clientConnectionChannelFactory, ComparableUri uri)
    {
            bool rebuild = true;
            Binding binding = null;
            IClientSession channel = null;

            if (_channelFactories.ContainsKey(uri))
            {
                clientConnectionChannelFactory = _channelFactories[uri];

                rebuild = NeedRebuildFactory(clientConnectionChannelFactory, out binding);

                // useful when user removes basic auth and logs in again
                if (!UseBasicAuthentication && uri.ToString().EndsWith(BasicAuthenticationEndpointUri))
                {
                    // When basic authentication was switched off, a cached key ending in /Basic is
                    // stripped, so the rebuilt factory is later cached and dialled under the plain
                    // URI.
                    uri = ComparableUri.BuildComparableUri(uri.ToString().Replace(BasicAuthenticationEndpointUri, ""));
                }

            }

            if (rebuild)
            {

                // For net.tcp, ChannelEncrypted records whether the configured security encrypts.
                // Message mode, or Transport with EncryptAndSign, gives true; Transport with Sign
                // only, or no security, gives false.
                if (uri.Scheme == "net.tcp")
                {
                    binding = new NetTcpBinding("ServiceBinding");

                    NetTcpBinding nBinding = binding as NetTcpBinding;
                    //manually swap the security mode to message level if new connection fails.
                    if (nBinding.Security.Mode == SecurityMode.Transport)
                    {
                        ChannelEncrypted = (nBinding.Security.Transport.ProtectionLevel == ProtectionLevel.EncryptAndSign);
                    }
                    else if (nBinding.Security.Mode == SecurityMode.Message)
                    {
                        ChannelEncrypted = true;
                    }

                    else
                    {
                        ChannelEncrypted = false;
                    }
                    // Must disable transport and message security when sending usernames and passwords
                    if (UseBasicAuthentication)
                    {
                        nBinding.Security.Mode = SecurityMode.None;
                        nBinding.Security.Message.ClientCredentialType = MessageCredentialType.None;
                    }
                }
                else if (uri.Scheme == "http")
                {
                    // Dual HTTP counts as encrypted only in Message mode, while https always does.
                    // Named pipes leave ChannelEncrypted as the last built binding set it.
                    binding = new WSDualHttpBinding("httpBinding");
                    ChannelEncrypted = (binding as WSDualHttpBinding).Security.Mode == WSDualHttpSecurityMode.Message;
                }
                else if (uri.Scheme == "https")
                {
                    binding = new NetHttpsBinding("NetHttpsBinding");
                    ChannelEncrypted = true;
                }
                else if (uri.Scheme == "net.pipe")
                {
                    binding = new NetNamedPipeBinding("PrivateServiceBinding");
                }
                // A callback context that is closing, closed or faulted cannot back a new factory.
                // Its service instance is released with errors ignored, and a fresh context is
                // made around the same ClientConnectionManager.
                if (_ix != null && _ix.State != CommunicationState.Opened && _ix.State != CommunicationState.Created)
                {
                    try
                    {
                        _ix.ReleaseServiceInstance();
                    }
                    catch (Exception)
                    {

                    }
                    _ix = new InstanceContext(ClientConnectionManager);
                }

                clientConnectionChannelFactory = new DuplexChannelFactory<IClientSession>(_ix, binding);
                // The limit is raised for every operation of the contract, so the serializer does
                // not reject large object graphs coming back from the server.
                foreach (OperationDescription op in clientConnectionChannelFactory.Endpoint.Contract.Operations)
                {
                    DataContractSerializerOperationBehavior dataContractBehavior = op.Behaviors[typeof(DataContractSerializerOperationBehavior)] as DataContractSerializerOperationBehavior;
                    if (dataContractBehavior != null)
                    {
                        dataContractBehavior.MaxItemsInObjectGraph = Int32.MaxValue;
                    }
                }
            }

            // cU is the address actually dialled and may gain the /Basic suffix, while uri stays
            // the key for the factory cache and the unreachable list.
            ComparableUri cU = new ComparableUri(uri);
            // For basic authentication we must change the relative URI
            if (UseBasicAuthentication)
            {
                cU = SwitchToBasicUri(cU);
            }

            clientConnectionChannelFactory.Endpoint.Address = new EndpointAddress(cU, _spnIdentity);

            channel = clientConnectionChannelFactory.CreateChannel();

            try
            {
                ((IClientChannel)channel).Open(new TimeSpan(0, 0, 10));
                // Perform the RSA AES key exchange so we can safely transfer the username and password
                if (UseBasicAuthentication && !NegotiateKeyExchange(channel, cU))
                {
                    // A failed key exchange is raised as a CommunicationException. It lands in the
                    // CommunicationException handler below and is retried once with Transport
                    // security.
                    throw new CommunicationException("Failed to exchange RSA keys");
                }            
            }
            catch (EndpointNotFoundException e) //smoother handling when tcp channel cannot be found, return null so that processing of the channel can continue.
            {
                if (CSCChannelTraceSwitch.TraceVerbose)
                    Trace.WriteLine(String.Format("Error Building Channel to URI: {0}\nError: {1}", uri, e.ToString()));

                // The URI joins the unreachable list once. Adding the first entry starts the
                // RetryEndPointNotFoundUris loop on a task, and later entries are picked up by
                // that running loop. ClientSessionByUri returns null for listed URIs, so callers
                // do not wait on an unreachable server.
                lock (_endpointNotFoundUriLock)
                {
                    if (!_endpointNotFoundUris.Contains(uri))
                    {
                        _endpointNotFoundUris.Add(uri);
                        if (_endpointNotFoundUris.Count == 1)
                        {
                            Task.Factory.StartNew(() => { RetryEndPointNotFoundUris(); });
                        }
                    }
                }
                // The channel is aborted and the factory closed without being cached, so the next
                // attempt builds a new factory. The null return tells BuildSession that no channel
                // exists.
                if (channel is IClientChannel)
                {
                    try
                    {
                        (channel as IClientChannel).Abort();
                    }
                    catch (Exception)
                    {
                        channel = null;
                    }
                }
                try
                {
                    if (clientConnectionChannelFactory != null) clientConnectionChannelFactory.Close();
                }
                catch (Exception)
                {
                }
                return null;
            }
            catch (TimeoutException e) //smoother handling when tcp channel cannot be found, return null so that processing of the channel can continue.
            {
                // A timed-out open is handled exactly like a missing endpoint, including the
                // unreachable list and the retry loop.
                if (CSCChannelTraceSwitch.TraceVerbose)
                    Trace.WriteLine(String.Format("Error Building Channel to URI: {0}\nError: {1}", uri, e.ToString()));
                lock (_endpointNotFoundUriLock)
                {
                    if (!_endpointNotFoundUris.Contains(uri))
                    {
                        _endpointNotFoundUris.Add(uri);
                        if (_endpointNotFoundUris.Count == 1)
                        {
                            Task.Factory.StartNew(() => { RetryEndPointNotFoundUris(); });
                        }
                    }
                }
                if (channel is IClientChannel)
                {
                    try
                    {
                        (channel as IClientChannel).Abort();
                    }
                    catch (Exception)
                    {
                        channel = null;
                    }
                }
                try
                {
                    if (clientConnectionChannelFactory != null) clientConnectionChannelFactory.Close();
                }
                catch (Exception)
                {
                }
                return null;
            }
            catch (ProtocolException protocolEx) //2062585 - when "Message" is chosen as security protection level for nettcp bindings. Swallow.
            {
                // A protocol error switches the binding to Message security and tries once more on
                // a new factory with a 10-second open. The sibling handlers do not catch
                // exceptions thrown inside this handler; they propagate to BuildSession, which
                // returns null.
                if (CSCChannelTraceSwitch.TraceVerbose)
                    Trace.WriteLine(String.Format("Error Building Channel to URI: {0}\nError: {1}", uri, protocolEx.ToString()));
                if (channel is IClientChannel)
                {
                    try
                    {
                        (channel as IClientChannel).Abort();
                    }
                    catch (Exception)
                    {
                        channel = null;
                    }
                }
                if (binding is NetTcpBinding)
                {
                    (binding as NetTcpBinding).Security.Mode = SecurityMode.Message;
                }
                else if (binding is WSDualHttpBinding)
                {
                    (binding as WSDualHttpBinding).Security.Mode = WSDualHttpSecurityMode.Message;
                }
                try
                {
                    if (clientConnectionChannelFactory != null) clientConnectionChannelFactory.Close();
                }
                catch (Exception)
                {
                }
                clientConnectionChannelFactory = new DuplexChannelFactory<IClientSession>(_ix, binding);
                clientConnectionChannelFactory.Endpoint.Address = new EndpointAddress(cU, _spnIdentity);
                channel = clientConnectionChannelFactory.CreateChannel();
                ((IClientChannel)channel).Open(new TimeSpan(0, 0, 10));

                // Perform the RSA AES key exchange so we can safely transfer the username and password
                if (UseBasicAuthentication && !NegotiateKeyExchange(channel, cU))
                {
                    throw new CommunicationException("Failed to exchange RSA keys");
                }
            }
            catch (CommunicationException commException)
            {
                // Any other communication error, including a failed key exchange, switches net.tcp
                // to Transport security and dual HTTP to no security. It then retries once with a
                // 5-second open, and failures here also propagate to BuildSession.
                if (CSCChannelTraceSwitch.TraceVerbose)
                    Trace.WriteLine(String.Format("Error Building Channel to URI: {0}\nError: {1}", uri, commException.ToString()));
                if (channel is IClientChannel)
                {
                    try
                    {
                        (channel as IClientChannel).Abort();
                    }
                    catch (Exception)
                    {
                        channel = null;
                    }
                }
                //Switching to Transport Security for TCP specifically.
                if (binding is NetTcpBinding)
                {
                    (binding as NetTcpBinding).Security.Mode = SecurityMode.Transport;
                }
                else if (binding is WSDualHttpBinding)
                {
                    (binding as WSDualHttpBinding).Security.Mode = WSDualHttpSecurityMode.None;
                }
                try
                {
                    if (clientConnectionChannelFactory != null) clientConnectionChannelFactory.Close();
                }
                catch (Exception)
                {
                }
                clientConnectionChannelFactory = new DuplexChannelFactory<IClientSession>(_ix, binding);
                clientConnectionChannelFactory.Endpoint.Address = new EndpointAddress(cU, _spnIdentity);
                channel = clientConnectionChannelFactory.CreateChannel();
                ((IClientChannel) channel).Open(new TimeSpan(0, 0, 5));
                // Perform the RSA AES key exchange so we can safely transfer the username and password
                if (UseBasicAuthentication && !NegotiateKeyExchange(channel, cU))
                {
                    throw new CommunicationException("Failed to exchange RSA keys");
                }
            }
            catch (Exception ex)
            {
                // Any other exception aborts the channel, closes the factory and drops the cached
                // factory for uri before rethrowing. BuildSession turns that into a null session.
                if (CSCChannelTraceSwitch.TraceVerbose)
                    Trace.WriteLine(String.Format("Error Building Channel to URI: {0}\nError: {1}", uri, ex.ToString()));
                if (channel is IClientChannel)
                {
                    try
                    {
                        (channel as IClientChannel).Abort();
                    }
                    catch (Exception)
                    {
                        channel = null;
                    }
                }
                try
                {
                    if (clientConnectionChannelFactory != null) clientConnectionChannelFactory.Close();
                }
                catch (Exception)
                {
                }
                _channelFactories.Remove(uri);
                throw;
            }

            // Reached only when the first attempt or one of the retries opened a channel, so the
            // cache holds only factories that produced a working channel.
            _channelFactories[uri] = clientConnectionChannelFactory;
            return channel;
        }

        /// <summary>
        /// separatingSAS bypasses RemoveUri's server-process guard, so the URI is closed and
        /// removed even when this code runs inside a server.
        /// </summary>
        public void CloseSessionForSeparatingSAS(Uri uri)
        {
            CloseSession(uri, true, true);
        }

        /// <summary>
        /// Closes the session stored for uri and, with removeUri, forgets the URI. In Local mode
        /// the primary URI's in-process session is never closed here. An unknown URI is ignored. A
        /// known URI whose session is already null can still be removed.
        /// </summary>
        internal void CloseSession(Uri uri, bool removeUri, bool separatingSAS = false)
        {
            if (CurrentConnectivityState == ClientConnectivityState.Local && uri == _primaryUri) return;

            ComparableUri cU = ComparableUri.BuildComparableUri(uri);

            if (!_appServerConnections.ContainsKey(cU)) return;
            IClientSession session = _appServerConnections[cU];

            if (session != null)
            {
                CloseSession(session, removeUri, separatingSAS);
            }
            else
            {
                if (removeUri) RemoveUri(cU, separatingSAS);
            }
        }

        /// <summary>
        /// Forgets a URI. Its channel factory is closed within 5 seconds when open, aborted
        /// otherwise or on error, and dropped from the cache. Its _appServerConnections entry is
        /// deleted, and if it was the current server the state becomes Disconnected, which the
        /// state setter ignores in Local mode. ClientInfo and the connected-state entry stay. The
        /// primary URI is never removed, and in a server process nothing is removed unless
        /// separatingSAS is true, because &amp;&amp; binds tighter than ||.
        /// </summary>
        private void RemoveUri(ComparableUri uriToRemove, bool separatingSAS = false)
        {
            // For a Server, they should not be trying to remove themselves from their local list of app servers
            if (!separatingSAS && CoreEnvironment.IsCrossFireServer || uriToRemove == PrimaryServerUri) return;
            try
            {
                _suspendHeartbeat = true;
                if (CSCChannelTraceSwitch.TraceInfo)
                {
                    Trace.WriteLine(String.Format("Removed URI: {0}", uriToRemove));
                }

                if (_channelFactories.ContainsKey(uriToRemove))
                {
                    DuplexChannelFactory<IClientSession> channelFactory = _channelFactories[uriToRemove];
                    try
                    {
                        if (channelFactory != null)
                        {
                            try
                            {
                                if (channelFactory.State == CommunicationState.Opened)
                                {
                                    channelFactory.Close(new TimeSpan(0, 0, 5));
                                }
                                else
                                {
                                    channelFactory.Abort();
                                }
                            }
                            catch (Exception)
                            {
                                channelFactory.Abort();
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        _channelFactories.Remove(uriToRemove);
                    }
                }

                lock (_appServerConnections)
                {
                    _appServerConnections.Remove(uriToRemove);
                }

                if (uriToRemove.Equals(CurrentServerUri))
                {
                    CurrentConnectivityState = ClientConnectivityState.Disconnected;
                }
            }
            finally
            {
                _suspendHeartbeat = false;
            }
        }

        internal void CloseSession(Uri uri)
        {
            CloseSession(uri, false, false);
        }

        internal void CloseSession(IClientSession clientSession)
        {
            CloseSession(clientSession, false, false);
        }

        /// <summary>
        /// Closes one session. The key comes from the channel's remote address, and a session that
        /// is not a channel returns at once. The stored entry is nulled but the key is kept.
        /// ChannelClosedOrFaulted is unhooked before closing, so this deliberate close is not
        /// treated as a lost connection. A faulted channel is aborted, and any other is closed
        /// within 5 seconds or aborted if Close throws. removeUri runs RemoveUri in finally, and
        /// all exceptions are swallowed.
        /// </summary>
        internal void CloseSession(IClientSession clientSession, bool removeUri, bool separatingSAS = false)
        {
            IClientChannel channel = clientSession as IClientChannel;
            try
            {
                if (channel == null) return;

                ComparableUri cU = ComparableUri.BuildComparableUri(channel.RemoteAddress.Uri);
                _suspendHeartbeat = true;
                try
                {
                    if (_appServerConnections.ContainsKey(cU))
                    {
                        _appServerConnections[cU] = null;
                    }

                    try
                    {
                        channel.Closed -= ChannelClosedOrFaulted;
                        channel.Faulted -= ChannelClosedOrFaulted;

                        if (channel.State == CommunicationState.Faulted)
                        {
                            channel.Abort();
                        }
                        else
                        {
                            channel.Close(new TimeSpan(0, 0, 5));
                        }
                    }
                    catch (Exception)
                    {
                        channel.Abort();
                    }
                }
                finally
                {
                    if (removeUri) RemoveUri(cU, separatingSAS);
                    _suspendHeartbeat = false;
                }
            }
            catch (Exception )
            {
                /*Was causing unsubscribe exception when closing a client session that is closed*/
            }
        }

        // Change local app server (ManualUriChange SAS)
        public bool ChangePrimaryApplicationServer(Uri uri, int priority, int region, bool isolated, bool closeExistingChannel)
        {
            // Moves only CurrentServerUri to the new server, while PrimaryServerUri keeps its
            // value. A restored notification with the translated MANUAL_PRIMARY_SERVER_CHANGE text
            // is raised on a worker thread. With closeExistingChannel the old session is closed
            // without removing its URI. The method always returns true.
            ComparableUri oldUri = CurrentServerUri;
            ComparableUri newUri = ComparableUri.BuildComparableUri(uri);

            // The setter retypes the old URI's ClientInfo entry, which must already exist, and
            // builds or retypes the new one.
            CurrentServerUri = newUri;
            _serverCommunicationRestoredDelegate.BeginInvoke(this,
                    new ServerStatusEventArgs(
                        newUri,
                        string.Format(CoreUtilities.GetTranslatedStringFromResourceId(GetType(), "MANUAL_PRIMARY_SERVER_CHANGE"), UriHostName(newUri)),
                        true),
                     _serverStatusCallback,
                     null
                );
            if (closeExistingChannel)
            {
                CloseSession(oldUri);
            }
            return true;
        }

        /// <summary>
        /// Turns a wired server back into a secondary one. If the manager still has local
        /// registrations for it, the session closes but the URI is kept, and its ClientInfo is
        /// retyped non-interactive before the registrations are sent again. Otherwise the URI is
        /// closed and removed. The interactive entry is dropped and UriChannelWiringChange is
        /// raised with connected false in finally, so both happen even if closing throws.
        /// </summary>
        public void UnwireApplicationServer(Uri uri)
        {
            ComparableUri cU = ComparableUri.BuildComparableUri(uri);
            bool hasLocalRegistrations = ClientConnectionManager.HasLocalRegistrations(cU);

            try
            {
                CloseSession(cU, !hasLocalRegistrations);
            }
            finally
            {
                _interactiveUris.Remove(cU);
                if (hasLocalRegistrations) // if user has changed from interactive to non-interactive keep the registered properties
                {
                    ClientInfo cI = GetClientInfo(cU);
                    cI.ClientType = UseBasicAuthentication ? ClientType.RemoteClientNonInteractiveBasic : ClientType.RemoteClientNonInteractive;
                    ClientConnectionManager.ReRegisterWithServer(cI, ClientSessionByUri(cU), cU, false);
                }
                if (UriChannelWiringChange != null)
                {
                    UriChannelWiringChange(cU, new UriChannelWiringChangeStatusEventArgs(false, PrimaryServerUri.Equals(cU)));
                }
            }
        }

        ///<summary>
        /// Wire selected app server (UriManager).
        ///</summary>
        ///<param name="uriToWire">The Uri of the app server to wire and connect.</param> 
        ///<param name="priority">The app server priority.</param> 
        ///<param name="region">The app server region.</param> 
        ///<param name="isolated">A flag to check a distributed setup will be an isolated setup or not.</param> 
        ///<param name="userAction">When true update the list of interactive URis, otherwise unwire the app server</param> 
        ///<returns>The result of the wiring operation, true for success, false for failure.</returns> 
        public bool WireApplicationServer(Uri uriToWire, int priority, int region, bool isolated, bool userAction)
        {
            ComparableUri cU = ComparableUri.BuildComparableUri(uriToWire);
            if (userAction)
            {
                bool connected = false;
             try
            {
               // The URI joins the interactive list before connecting, so the ClientInfo retyped
               // here and the re-registration in ServerStatusChange both treat it as interactive.
               // On success the manager's registrations are sent again with overwrite true.
               // UriChannelWiringChange is raised in finally with the result, which is false if an
               // exception escaped.
               if (!_interactiveUris.Contains(cU))
        {
               _interactiveUris.Add(cU);
               }
               ClientInfo cI = GetClientInfo(cU);
               cI.ClientType = UseBasicAuthentication ? ClientType.RemoteClientInteractiveBasic : ClientType.RemoteClientInteractive;
               Common.Core.CrossFireServiceFault fault = null;
               connected = ConnectToServer(ClientSessionByUri(uriToWire), cU, true, out fault);

               if (connected)
               {
                  ClientConnectionManager.ReRegisterWithServer(GetClientInfo(uriToWire), ClientSessionByUri(uriToWire), cU, true);
               }
               return connected;
            }
            finally
            {
               if (UriChannelWiringChange != null)
               {
                   UriChannelWiringChange(uriToWire, new UriChannelWiringChangeStatusEventArgs(connected, PrimaryServerUri.Equals(cU)));
               }
               
            }
            
            }
            else
            {
                // userAction false means unwire, and the result is then always false.
                UnwireApplicationServer(uriToWire);
                return false;
            }

           
        }


        ///<summary>
        /// Wire selected app server (Uri change SAS).
        ///</summary>
        ///<param name="uriToWire">The Uri of the app server to wire and connect.</param> 
        ///<param name="priority">The app server priority.</param> 
        ///<param name="region">The app server region.</param> 
        ///<param name="isolated">A flag to check a distributed setup will be an isolated setup or not.</param>        
        ///<returns>The result of the wiring operation, true for success, false for failure.</returns> 
        public bool WireApplicationServer(Uri uriToWire, int priority, int region, bool isolated)
        {
            ComparableUri cU = ComparableUri.BuildComparableUri(uriToWire);
            bool connected = false;
            try
            {
                // Only reports whether a session for the URI can be obtained and is open.
                // ClientSessionByUri may build and ping one, and the interactive list is left
                // unchanged.
                connected = IsChannelConnected(ClientSessionByUri(uriToWire));
                return connected;
            }
            finally
            {
                if (UriChannelWiringChange != null)
                {
                    UriChannelWiringChange(uriToWire, new UriChannelWiringChangeStatusEventArgs(connected, PrimaryServerUri.Equals(cU)));
                }
            }
        }


        public bool FailoverOutsideRegion
    {
      get
      {
        return _failoverOutsideRegion;
      }
      set
      {
        _failoverOutsideRegion = value;
      }
    }

        /// <summary>
        /// Written each time BuildChannelFromFactory or BuildStreamChannel creates a binding, so it
        /// describes the most recently built binding rather than any particular server.
        /// </summary>
        public bool ChannelEncrypted { get; set; }

        public bool IsolatedMode
    {
      get
      {
        return _isolatedMode;
      }
      set
      {
        _isolatedMode = value;
      }
    }

        /// <summary>
        /// Builds the ClientInfo for uri. The object is stored in finally, so if a step throws, the
        /// partly filled object is kept and the exception still reaches GetClientInfo's caller. The
        /// application name, GUID and versions come from _callingAssembly or, without one, from the
        /// entry or calling assembly. The process name, local time zone, machine name, principal,
        /// client type and notification callback address follow. The principal is the upper-cased
        /// Windows identity or, under basic authentication, the username decrypted from the primary
        /// URI's providers.
        /// </summary>
        private void BuildClientInfo(ComparableUri uri)
        {
            ClientInfo cI = new ClientInfo();
            try
            {
                Assembly caller = null;
                if (_callingAssembly == null)
                {
                    caller = Assembly.GetEntryAssembly() == null ? Assembly.GetCallingAssembly() : Assembly.GetEntryAssembly();
                }
                else
                {
                    caller = _callingAssembly;
                }

                if (caller != null)
                {
                    object[] attributes = caller.GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                    if (attributes.Length > 0)
                    {
                        cI.ApplicationName = ((AssemblyTitleAttribute)attributes[0]).Title;
                    }

                    SetAuthenticationInfo(cI, caller);
                }

                cI.ApplicationProcess = System.Diagnostics.Process.GetCurrentProcess().ProcessName;
                cI.TimeZone = TimeZoneInfo.Local;
                cI.MachineName = Common.Core.CoreEnvironment.MachineName;

                // The first address that the DNS lookup of this host returns is used below for the
                // callback address.
                IPHostEntry localHost = Dns.GetHostEntry(Dns.GetHostName());
                if (!UseBasicAuthentication)
                {
                    cI.WindowsPrincipal = WindowsIdentity.GetCurrent().Name.ToUpper(CultureInfo.InvariantCulture);
                }
                else
                {
                    // For basic authentication re-use the username provided
                    EncryptionProviders providers = GetEncryptionProvidersForUri(PrimaryServerUri);

                    // Decipher our username stored in the encrypted string using our provider
                    if (providers.EncryptedUserName != null)
                    {
                        cI.WindowsPrincipal = providers.ClientRSAProvider.RSADecryptString(providers.EncryptedUserName);
                    }
                }
                IPAddress localAddress = localHost.AddressList[0];
                if (CurrentConnectivityState == ClientConnectivityState.Local)
                {
                    if (uri.Equals(CurrentServerUri))
                    {
                        cI.ClientType = ClientType.LocalServerProcess;
                    }
                    else
                    {
                        cI.SetApplicationServerClientType();
                    }
                    ServiceHost localSession = new ServiceHost(Core.TypeManager.Instance["LanneDex.CrossFire.Server.ClientInterfaceLayer.ClientSession"]);
                    if (localSession.BaseAddresses.Count > 0)
                    {
                        Uri notificationUri = SelectNetTcpUri(localSession.BaseAddresses);
                        cI.NotificationCallback = String.Format("{0}://{1}:{2}{3}", notificationUri.Scheme, cI.MachineName,
                                                           notificationUri.Port.ToString(), notificationUri.LocalPath);
                    }
                    else
                    {
                        cI.NotificationCallback = String.Format("{0}://{1}:{2}{3}", uri.Scheme, cI.MachineName, 0, localAddress.ToString());
                    }
                }
                else
                {
                    // In remote mode the current server gets RemoteClient or RemoteClientBasic.
                    // Any other URI gets an interactive or non-interactive secondary type
                    // depending on the interactive list, with basic variants under basic
                    // authentication.
                    if (uri.Equals(CurrentServerUri))
                    {
                        cI.ClientType = UseBasicAuthentication ? ClientType.RemoteClientBasic : ClientType.RemoteClient;
                        cI.Visible = true; // back in client list
                    }
                    else
                    {
                        if (UseBasicAuthentication)
                        {
                            cI.ClientType = IsInteractive(uri) ? ClientType.RemoteClientInteractiveBasic : ClientType.RemoteClientNonInteractiveBasic;
                        }
                        else
                        {
                            cI.ClientType = IsInteractive(uri) ? ClientType.RemoteClientInteractive : ClientType.RemoteClientNonInteractive;
                        }
                        cI.Visible = false; // not in client list
                    }
                    string strFormat = string.Empty;
                    if (IPAddress.TryParse(localAddress.ToString(), out localAddress))
                    {
                        var family = localAddress.AddressFamily;
                        if (family == AddressFamily.InterNetworkV6)
                        {
                            strFormat = "{0}://[{1}]:{2}{3}";
                        }
                        else
                        {
                            strFormat = "{0}://{1}:{2}{3}";
                        }
                    }
                    cI.Visible = true;
                    cI.NotificationCallback = String.Format(strFormat, uri.Scheme, localAddress.ToString(), 0, uri.LocalPath);
                }
                if (cI != null)
                {
                    ErrorLogger.Application = cI.ApplicationName;
                    string callerName = string.Empty;
                    // The logger's caller is OperatorName when set, otherwise the current Windows
                    // identity. Either is reduced to the part after the last backslash, so
                    // DOMAIN\USER gives USER.
                    if (string.IsNullOrEmpty(cI.OperatorName))
                    {
                        WindowsIdentity identity = WindowsIdentity.GetCurrent();
                        if (identity != null && !string.IsNullOrEmpty(identity.Name)) callerName = identity.Name;
                    }
                    else
                    {
                        callerName = cI.OperatorName;
                    }

                    if (!String.IsNullOrEmpty(callerName) && callerName.Contains("\\"))
                    {
                        callerName = callerName.Split('\\').Last();
                    }
                    
                    ErrorLogger.Caller = callerName;
                }
            }
            finally
            {
                _clientInfoDictionary[ComparableUri.BuildComparableUri(uri)] = cI;
            }
        }

        private void SetAuthenticationInfo(ClientInfo clientInfo, Assembly assembly)
        {
            // 263674 - this would never be able to return empty results unless created return clientInfo;
            if (clientInfo == null)
            {
                throw new ArgumentNullException("clientInfo");
            }
            if (assembly == null)
            {
                clientInfo.GUID = Guid.Empty;
                clientInfo.SDKVersion = new Version("0.0.0.0");
                clientInfo.ProductVersion = new Version("0.0.0.0");
                return;
            }

            try
            {
                if (ServerComponentIdentification != null)
                {
                    clientInfo.GUID = ServerComponentIdentification.UniqueIdentifier;
                }
                else
                {
                    object[] attributes = assembly.GetCustomAttributes(typeof(GuidAttribute), false);
                    if (attributes.Length > 0)
                    {
                        clientInfo.GUID = new Guid(((GuidAttribute)attributes[0]).Value);
                    }
                    else
                    {
                        clientInfo.GUID = Guid.Empty;
                    }
                }
                clientInfo.ProductVersion = new Version(FileVersionInfo.GetVersionInfo(assembly.Location).ProductVersion);
                clientInfo.SDKVersion = new Version(FileVersionInfo.GetVersionInfo(Assembly.GetAssembly(GetType()).Location).ProductVersion);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The /Basic suffix is removed first, so the basic and plain addresses of one server share
        /// a single ClientInfo. A missing entry is built under the dictionary lock, and every
        /// returned ClientInfo is stamped with this instance's ApplicationID.
        /// </summary>
        internal ClientInfo GetClientInfo(Uri uri)
        {
            uri = StripBasicFromUri(uri);

            // To guard against other threads rebuilding the client info object while we are using it, 
            // we'll lock the dictionary. Otherwise, the calling thread ends up with an empty clientinfo object.
            lock (_clientInfoDictionary)
            {
                ComparableUri cU = ComparableUri.BuildComparableUri(uri);
                
                // GLOC 10332441 - a deadlock can be caused by calls made from within the rebuild client info code which in 
                // turn may call other thread that are getting client info
                if (!_clientInfoDictionary.ContainsKey(cU)){ BuildClientInfo(cU);}

                ClientInfo clientInfo = _clientInfoDictionary[cU];
                if (clientInfo != null)
                {
                    clientInfo.ApplicationID = ApplicationID;
                }
                return clientInfo;
            }
        }


        ///
        /// Returns the SDK version that the corresponding application server was
        /// built to run against. It will return null if the Uri is not currently connected.
        ///
        /// Uri to the remote server you are interested in the SDK version of.
        /// Version object describing the SDK version.
        public Version GetClientSDKVersion(Uri uri)
        {
            Version sdkVersion = null;
            ClientInfo connectionInfo = null;
            ComparableUri cU = ComparableUri.BuildComparableUri(uri);
            // The primary URI is answered from ClientInfo, which reads CurrentServerUri's entry
            // and builds it if needed. Any other URI is only looked up, so an unknown server
            // yields null and no ClientInfo is created for it.
            if (cU.Equals(PrimaryServerUri)) return ClientInfo.SDKVersion;

            lock (_clientInfoDictionary)
            {
                if (_clientInfoDictionary.ContainsKey(cU))
                {
                    connectionInfo = _clientInfoDictionary[cU];
                }
            }
            if (connectionInfo != null)
            {
                sdkVersion = connectionInfo.SDKVersion;
            }
            return sdkVersion;
        }

        ///
        /// Provides a mechanism to retrieve a known application server Uri by using the
        /// server machine name. This is primarily meant to allow for updating of object 
        /// references after performing a distributed role swap failover and the object holding
        /// the Uri is unable to connect to the new primary.
        ///
        /// Server machine name to query for a currently connected Uri.
        /// A Uri if found, otherwise null
        public Uri GetUriForServerName(string server)
        {
            // Walks a snapshot of the keys under the dictionary lock and returns the first URI
            // whose ServerMachineName matches, ignoring case. ServerMachineName is filled in only
            // from a successful ping, so a server that never answered is not found.
            lock (_clientInfoDictionary)
            {
                var tempKeyList = _clientInfoDictionary.Keys.ToList();
                for (int index = 0; index < _clientInfoDictionary.Count; index++)
                {
                    if (string.Compare(_clientInfoDictionary[tempKeyList[index]].ServerMachineName, server, true) == 0)
                    {
                        return tempKeyList[index];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The public Dispose is the full, final teardown, while LogOffUser uses the log-off
        /// variant.
        /// </summary>
        public void Dispose()
        {
            Dispose(false);
        }

        internal bool Disposed
        {
            get { return _disposed; }
        }

        /// <summary>
        /// With logOff false everything is torn down for good: _disposed is set, the manager and
        /// logger are disposed, Disposing is raised, all factories are closed, and in Local mode
        /// the in-process session's Dispose is called by reflection. With logOff true,
        /// impersonation ends when basic authentication is off and every session and stream is
        /// closed, but the object stays usable. Both modes clear credentials, basic authentication
        /// and the interactive list, stop the heartbeat, raise SessionDeleted and remove the
        /// current ClientInfo. A second final Dispose does nothing.
        /// </summary>
        private void Dispose(bool logOff)
        {
            if (!_disposed)
            {
                _suspendHeartbeat = true;

                // Emptying the unreachable list lets the RetryEndPointNotFoundUris loop end at its
                // next check.
                lock (_endpointNotFoundUriLock)
                {
                    _endpointNotFoundUris.Clear();
                }

                if (!UseBasicAuthentication && logOff)
                {
                    try
                    {
                        Impersonation.FinishImpersonation();
                    }
                    catch (Exception) { }
                }
                UseBasicAuthentication = false;

                bool removeAll = false;
                if (_clientInfoDictionary.ContainsKey(CurrentServerUri))
                {
                    ClientInfo cI = ClientInfo;
                    if (cI != null)
                    {
                        cI.UserName = null;
                        cI.PassWord = null;
                        // A basic client reverts to RemoteClient. When the current client is
                        // LocalServerProcess, removeAll becomes true, and a log-off then keeps the
                        // _appServerConnections keys instead of clearing them.
                        if (cI.ClientType == ClientType.RemoteClientBasic) cI.ClientType = ClientType.RemoteClient;
                        else if (cI.ClientType == ClientType.LocalServerProcess) removeAll = true; // CM single
                    }
                }

                // Waits for a running heartbeat tick for at most five 500 ms sleeps, 2.5 seconds
                // in all, and then carries on either way.
                int loopCount = 0;
                while (_inHeartbeat)
                {
                    System.Threading.Thread.Sleep(500);
                    if (++loopCount == 5) break;
                }

                // Set before the timer stops and channels close, so BuildSession,
                // ClientSessionByUri and the status handlers already see the object as disposed
                // during teardown. A log-off leaves it false.
                _disposed = !logOff;

                HeartBeat = false;
                if (!logOff)
                {
                    ClientConnectionManager.Dispose();

                    if (Disposing != null)
                    {
                        Disposing(this, new EventArgs());
                    }
                    if (CSCErrorLogger != null)
                    {
                        CSCErrorLogger.Dispose();
                    }
                }

                if (!logOff)
                {
                    CloseFactories();
                }
                else
                {
                    // Keys are copied into arrays first because CloseSession and CloseStream
                    // change the dictionaries being walked.
                    ComparableUri[] channelUris = null;
                    channelUris = new ComparableUri[_appServerConnections.Count];
                    _appServerConnections.Keys.CopyTo(channelUris, 0);
                    for (int i = 0; i < channelUris.Length; ++i)
                    {
                        CloseSession(channelUris[i]);
                    }
                    channelUris = new ComparableUri[_appServerStreams.Count];
                    _appServerStreams.Keys.CopyTo(channelUris, 0);
                    for (int i = 0; i < channelUris.Length; ++i)
                    {
                        CloseStream(channelUris[i]);
                    }
                    if (!removeAll)
                    {
                        _appServerConnections.Clear();
                    }
                    // The current URI is marked not connected without raising events. The next
                    // successful ping then counts as a change and brings the restored notification
                    // and re-registration.
                    _appServerConnectionsState[CurrentServerUri] = false;
                }

                _interactiveUris.Clear();

                if (!logOff && CurrentConnectivityState == ClientConnectivityState.Local)
                {
                    var clientSessionInstance = ClientSession;
                    // The reference closes the CrossFire.Server.EventHandling.SecureArmHost
                    if (clientSessionInstance != null) clientSessionInstance.GetType().InvokeMember("Dispose", BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, clientSessionInstance, null);
                }
                // Reading ClientInfo may build a fresh entry for the current URI just to hand it
                // to SessionDeleted. Setting null then removes that entry without contacting the
                // server.
                DeletedSession(ClientInfo);
                ClientInfo = null;
            }
        }

        //Close channels and channel factories.
        private void CloseFactories()
        {
            if (_channelFactories != null)
            {
                DuplexChannelFactory<IClientSession>[] channelFactories = new DuplexChannelFactory<IClientSession>[_channelFactories.Count];
                _channelFactories.Values.CopyTo(channelFactories, 0);
                for (int i = 0; i < channelFactories.Length; ++i)
                {
                    if (channelFactories[i] != null)
                    {
                        try
                        {
                            if (channelFactories[i] != null)
                            {
                                if (channelFactories[i].State == CommunicationState.Opened)
                                {
                                    channelFactories[i].Close(new TimeSpan(0, 0, 5));
                                }
                                else
                                {
                                    channelFactories[i].Abort();
                                }
                            }
                        }
                        catch (Exception)
                        {
                            channelFactories[i].Abort();
                        }
                    }
                }

            }

            if (_streamFactories != null)
            {
                ChannelFactory<IClientStream>[] streamFactories = new ChannelFactory<IClientStream>[_streamFactories.Count];
                _streamFactories.Values.CopyTo(streamFactories, 0);
                for (int i = 0; i < streamFactories.Length; ++i)
                {
                    if (streamFactories[i] != null)
                    {
                        try
                        {
                            if (streamFactories[i] != null)
                            {
                                if (streamFactories[i].State == CommunicationState.Opened)
                                {
                                    streamFactories[i].Close(new TimeSpan(0, 0, 5));
                                }
                                else
                                {
                                    streamFactories[i].Abort();
                                }
                            }
                        }
                        catch (Exception)
                        {
                            streamFactories[i].Abort();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Heartbeat tick. It returns at once when the timer is gone, heartbeats are suspended or a
        /// previous tick is still running. _inHeartbeat is set under _heartbeatLock and cleared in
        /// finally. The current URI is checked first: its ComparableUri is rebuilt from its text,
        /// and a changed compare string is treated as an address change. Every other stored URI is
        /// then checked the same way and pinged, and ServerPingStatus is raised per URI with the
        /// result.
        /// </summary>
        private void PingActiveUris(object state)
        {
            lock (_heartbeatLock)
            {
                if (_heartBeatTimer == null || _suspendHeartbeat || _inHeartbeat)
                {
                    return;
                }
                _inHeartbeat = true;
            }
            try
            {
                //
                // Because we must check for changes to Uris associated with named interfaces, we start by checking the
                // _currentUri associated with the session used for communication. 
                //
                ComparableUri cU = null;
                bool isConnected = false;
                try
                {
                    cU = ComparableUri.BuildComparableUri(CurrentServerUri.ToString());
                    // On an address change, a client process closes the old session, moves
                    // registrations to the new key and pings, while a server process only re-keys
                    // the existing session. Either way CurrentServerUri moves to the new key, and
                    // UriIPChangeEvent is raised with the old one as sender.
                    if (!cU.FormattedUriCompareString.Equals(CurrentServerUri.FormattedUriCompareString, StringComparison.OrdinalIgnoreCase))
                    {
                        var oldCU = CurrentServerUri;
                        lock (_appServerConnections)
                        {
                            if (CSCChannelTraceSwitch.TraceInfo)
                            {
                                Trace.WriteLine(
                                    String.Format("URI IP Change:\nOld URI: {0}\nNew URI: {1}",
                                                  CurrentServerUri.FormattedUriCompareString,
                                                  cU.FormattedUriCompareString));
                            }

                            IClientSession cs = _appServerConnections[CurrentServerUri];

                            if(!Common.Core.CoreEnvironment.IsCrossFireServer)
                            {
                                CloseSession(cs, true);
                                ClientConnectionManager.CloneRegistrationsAndRemove(CurrentServerUri, cU);
                                _appServerConnections.Remove(CurrentServerUri);
                                _appServerConnections[cU] = null;

                                //Changed from BuildSession To IsChannelConnected to speed
                                //the return from this call as ultimately all we want to know is if 
                                //the connection is valid, and the BuildSession method is potentially
                                //time consuming.
                                isConnected = IsChannelConnected(ClientSessionByUri(CurrentServerUri), true);
                                if (isConnected)
                                {
                                    CurrentServerUri = cU;
                                    CurrentConnectivityState = ClientConnectivityState.Full;
                                    ClientConnectionManager.ReRegisterWithServer(null, _appServerConnections[CurrentServerUri]);
                                }

                                _appServerConnectionsState[CurrentServerUri] = isConnected;
                            }
                            else
                            {
                                _appServerConnections.Remove(CurrentServerUri);
                                _appServerConnections[cU] = cs;
                                CurrentConnectivityState = ClientConnectivityState.Full;
                            }
                        }

                        CurrentServerUri = cU;

                        UriIPChange(oldCU, new EventArgs());
                    }
                    else
                    {
                        // When the address is unchanged, an active ping decides connectivity. A
                        // failed ping is recorded through ConnectToServer's ServerStatusChange,
                        // and the state is left as it was here.
                        isConnected = IsChannelConnected(ClientSessionByUri(CurrentServerUri), true);
                        if (isConnected)
                        {
                            CurrentConnectivityState = ClientConnectivityState.Full;
                        }
                    }
                }
                catch (Exception)//IASS PRS 4219 Found that currenturi is set to null when Iass is running
                {
                    // A failure in the current-URI check ends the whole tick after the finally
                    // posts its status. cU is still null there if rebuilding the URI itself threw.
                    return;
                }
                finally
                {
                    //Post the connection status of the current uri
                    if (ServerPingStatus != null)
                    {
                        ServerPingStatus(cU, new ServerPingStatusEventArgs(isConnected));
                    }
                }

                try
                {
                    isConnected = false;
                    // A snapshot of every key except the current server, so entries added or
                    // removed while pinging do not disturb the loop.
                    List<ComparableUri> tempAppSeversConnections = 
                        new List<ComparableUri>(_appServerConnections.Keys.ToArray().Where(c => !c.Equals(CurrentServerUri)));

                    if (tempAppSeversConnections.Count == 0)
                    {
                        if (CSCChannelTraceSwitch.TraceVerbose)
                        {
                            Trace.WriteLine(String.Format("No wiredURIs to ping: CurrentServerURI: {0}",
                                CurrentServerUri
                                ));
                        }
                    }
                    else
                    {
                        if (CSCChannelTraceSwitch.TraceVerbose)
                        {
                            string strTemp = "Wired Uris:\n";
                            foreach (var cUri in tempAppSeversConnections)
                            {
                                strTemp += "\n" + cUri.ToString();
                            }
                            Trace.WriteLine(strTemp);
                        }
                    }

                    foreach (var cUri in tempAppSeversConnections)
                    {
                        try
                        {
                            cU = ComparableUri.BuildComparableUri(cUri.ToString());

                            lock (_buildSessionLock)
                            {
                                if (_sessionsCurrentlyBuilding.Contains(cUri) || _sessionsCurrentlyBuilding.Contains(cU)) continue; //183763 not a deadlock, must have just finished building channel.
                            }

                            // An empty compare string means the address could not be resolved. The
                            // URI is reported lost under its stored key without a ping.
                            if (string.IsNullOrEmpty(cU.FormattedUriCompareString))
                            {
                                // The lookup for this Uri failed (dead)...
                                cU = cUri;
                                isConnected = false;
                                ServerStatusChange(cU, isConnected);
                            }
                            else
                            {
                                // Uri has changed since it was stored
                                if (!cU.FormattedUriCompareString.Equals(cUri.FormattedUriCompareString, StringComparison.OrdinalIgnoreCase))
                                {
                                    lock (_appServerConnections)
                                    {
                                        if (CSCChannelTraceSwitch.TraceInfo)
                                        {
                                            Trace.WriteLine(
                                                String.Format("URI IP Change:\nOld URI: {0}\nNew URI: {1}",
                                                              cUri.FormattedUriCompareString,
                                                              cU.FormattedUriCompareString));
                                        }

                                        // The old key is dropped. The ping below uses the new key,
                                        // for which ClientSessionByUri builds a fresh session.
                                        _appServerConnections.Remove(cUri);
                                    }

                                    UriIPChange(cUri, new EventArgs());
                                }
                              //Changed from BuildSession To IsChannelConnected to speed
                              //the return from this call as ultimately all we want to know is if 
                              //the connection is valid, and the BuildSession method is potentially
                              //time consuming.
                                isConnected = IsChannelConnected(ClientSessionByUri(cU), true);                               
                            }
                        }
                        catch (Exception e)
                        {
                            if (CSCChannelTraceSwitch.TraceError)
                            {
                                Trace.WriteLine(String.Format("Error caught pinging URI:\nUri: {0}\nError: {1}", cU, e.ToString()));
                            }
                            // continue still runs the finally, so ServerPingStatus is raised for a
                            // URI whose check threw, with isConnected as last set.
                            continue;
                        }
                        finally
                        {
                           if (ServerPingStatus != null)
                            {
                                    ServerPingStatus(cU, new ServerPingStatusEventArgs(isConnected));
                            }

                           if (CSCChannelTraceSwitch.TraceVerbose)
                            {
                                Trace.WriteLine(String.Format("Channel Health:\nRemote Address: {0}\nConnected: {1}", cU.ToString(), isConnected));
                            }
                        }
                    }
                }
                catch (NullReferenceException ex)
                {
                    //170579 This horrific hack is to allow the data model to copy (closing the channel) properly until a more workable solution is found.
                    if (CSCChannelTraceSwitch.TraceError)
                    {
                        Trace.WriteLine(String.Format("Error in Ping Timer: \n{0}", ex.ToString()));
                    }
                    return;
                }
                catch (InvalidOperationException ex) // 253229
                {
                    if (CSCChannelTraceSwitch.TraceError)
                    {
                        Trace.WriteLine(String.Format("Error in Ping Timer: \n{0}", ex.ToString()));
                    }
                    return;
                }
            }
            finally
            {
                _inHeartbeat = false;
            }
        }

        /// <summary>
        /// Background retry loop, started when the first URI lands on the unreachable list. Each
        /// round copies the list, builds every URI in parallel with BuildSession (which also
        /// pings), waits for all, then sleeps out the rest of 7.5 seconds. A round taking 2 seconds
        /// sleeps 5.5, and one taking 9 starts the next round at once. A URI leaves the list when
        /// its channel opens. The loop ends when the list is empty or the object is disposed.
        /// </summary>
        private void RetryEndPointNotFoundUris()
        {
            ComparableUri[] retryUris = null;
            while (_endpointNotFoundUris.Count > 0 && !_disposed)
            {
                lock (_endpointNotFoundUriLock)
                {
                    retryUris = _endpointNotFoundUris.ToArray();
                }

                DateTime startPingTime = DateTime.Now;

                Task[] retryTasks = new Task[retryUris.Length];
                for (int ii = 0; ii < retryUris.Length; ii++)
                {
                    // BuildSession is called directly because ClientSessionByUri refuses URIs that
                    // are on the unreachable list.
                    retryTasks[ii] = Task.Factory.StartNew((uri) => { BuildSession(uri as ComparableUri); }, retryUris[ii]);
                }
                Task.WaitAll(retryTasks);
                //Cycle every 7.5 seconds, trying to reconnect.
                double elapsedTime = (DateTime.Now - startPingTime).TotalMilliseconds;
                if (_disposed)
                {
                    break;
                }
                else if (elapsedTime < 7500)
                {
                    Thread.Sleep(Convert.ToInt32(7500 - elapsedTime));
                }
            }
        }

        /// <summary>
        /// Turns each connectivity result into events. The last state per URI is kept in
        /// _appServerConnectionsState, and work happens only when the state changed and the URI has
        /// a stored session entry. A URI with no recorded state counts as changed, so its first
        /// successful ping raises a restored notification. Notifications run through BeginInvoke on
        /// worker threads, and nothing happens once the object is disposed.
        /// </summary>
        private void ServerStatusChange(ComparableUri uri, bool currentConnectedState)
        {
            if (_disposed) return;
            bool statusHasChanged = true;
            bool currentUri = false;
            lock (_appServerConnectionsState)
            {
                if (_appServerConnectionsState.ContainsKey(uri))
                {
                    statusHasChanged = _appServerConnectionsState[uri] != currentConnectedState;
                }
                else if (uri.Equals(CurrentServerUri))
                {
                    currentUri = true;
                }
                _appServerConnectionsState[uri] = currentConnectedState;
            }

            if (statusHasChanged && _appServerConnections.ContainsKey(uri))
            {
                IClientSession session = _appServerConnections[uri];
                if (currentConnectedState)
                {
                    try
                    {
                        // When a server comes up and it is the primary URI, it becomes current
                        // with Full connectivity. Its message is RESTORE_SERVER_COMMUNICATION when
                        // it is the only stored connection and PRIMARY_SERVER_COMMUNICATION
                        // otherwise. Other URIs always get the restore message.
                        if (uri.Equals(_primaryUri))
                        {
                            this.CurrentConnectivityState = ClientConnectivityState.Full;
                            CurrentServerUri = uri;
                            if (_appServerConnections.Count == 1)
                            {
                                _serverCommunicationRestoredDelegate.BeginInvoke(this,
                                    new ServerStatusEventArgs(
                                        uri,
                                        string.Format(
                                            CoreUtilities.GetTranslatedStringFromResourceId(GetType(), "RESTORE_SERVER_COMMUNICATION"),
                                            UriHostName(uri)), uri.Equals(_currentUri)
                                                ),
                                     _serverStatusCallback,
                                     null
                                );
                            }
                            else
                            {
                                _serverCommunicationRestoredDelegate.BeginInvoke(this,
                                    new ServerStatusEventArgs(
                                        uri,
                                        string.Format(
                                            CoreUtilities.GetTranslatedStringFromResourceId(GetType(), "PRIMARY_SERVER_COMMUNICATION"),
                                            UriHostName(uri)), uri.Equals(_currentUri)
                                                ),
                                     _serverStatusCallback,
                                     null
                                );
                            }
                        }
                        else
                        {
                            _serverCommunicationRestoredDelegate.BeginInvoke(this,
                                new ServerStatusEventArgs(
                                    uri,
                                    string.Format(
                                        CoreUtilities.GetTranslatedStringFromResourceId(GetType(), "RESTORE_SERVER_COMMUNICATION"),
                                        UriHostName(uri)), uri.Equals(_currentUri)
                                            ),
                                 _serverStatusCallback,
                                 null
                            );
                        }
                    }
                    finally
                    {
                        // Only clear out local registrations if this is the uri we are sending them to (or if we're switching to interactive)
                        if ((!currentUri && uri.Equals(CurrentServerUri)) || _interactiveUris.Contains(uri))
                        {
                            // The current server gets the overwrite re-registration except on its
                            // very first recorded state, and so does any interactive URI. Every
                            // URI then gets the plain re-registration.
                            ClientConnectionManager.ReRegisterWithServer(GetClientInfo(uri), session, uri, true);
                        }
                        ClientConnectionManager.ReRegisterWithServer(GetClientInfo(uri), session, uri, false);
                    }
                }
                else
                {
                    //183763
                    if (uri.Equals(CurrentServerUri))
                    {
                        // When a server goes down, the current server's state becomes
                        // Disconnected, which is ignored in Local mode. The message is
                        // LOST_SERVER_COMMUNICATION when only one connection is stored and
                        // LOST_SERVER_COMMUNICATION_MULTIPLE otherwise.
                        this.CurrentConnectivityState = ClientConnectivityState.Disconnected;
                    }
                    //296973
                    if (_appServerConnections.Count == 1)
                    {
                        _lostServerCommunicationDelegate.BeginInvoke(this,
                            new ServerStatusEventArgs(
                                uri,
                                string.Format(
                                    CoreUtilities.GetTranslatedStringFromResourceId(GetType(), "LOST_SERVER_COMMUNICATION"),
                                    UriHostName(uri)), uri.Equals(_currentUri)
                                        ),
                             _serverStatusCallback,
                             null
                        );
                    }
                    else
                    {
                        _lostServerCommunicationDelegate.BeginInvoke(this,
                            new ServerStatusEventArgs(
                                uri,
                                string.Format(
                                    CoreUtilities.GetTranslatedStringFromResourceId(GetType(), "LOST_SERVER_COMMUNICATION_MULTIPLE"),
                                    UriHostName(uri)), uri.Equals(_currentUri)
                                        ),
                             _serverStatusCallback,
                             null
                        );
                    }
                }
            }
        }

        /// <summary>
        /// Created on first access without a lock. Dispose disposes the manager but does not clear
        /// the field.
        /// </summary>
        public ClientConnectionManager ClientConnectionManager
        {
            get
            {
                if (_connectionManager == null)
                {
                    _connectionManager = new ClientConnectionManager(this);
                }
                return _connectionManager;
            }
        }

        /// <summary>
        /// Reading this creates the singleton through Instance if it does not exist yet.
        /// </summary>
        public static ClientConnectionManager ConnectionManager
        {
            get
            {
                return Instance.ClientConnectionManager;
            }
        }

        public static bool Closing { get; private set; }

        /// <summary>
        /// Runs on the BeginInvoke worker thread, and ComparableUri.ClearComparables is called
        /// before any LostServerCommunication handler runs.
        /// </summary>
        private static void LostServerCommAsynch(object sender, ServerStatusEventArgs e)
        {
            ComparableUri.ClearComparables();

            if (LostServerCommunication != null)
            {
                LostServerCommunication(sender, e);
            }
        }

        private static void ServerCommRestoredAsynch(object sender, ServerStatusEventArgs e)
        {
            if (ServerCommunicationRestored != null)
            {
                ServerCommunicationRestored(sender, e);
            }
        }

        private static void UriIPChange(object sender, EventArgs e)
        {
            if (UriIPChangeEvent != null)
            {
                UriIPChangeEvent(sender, e);
            }
        }

        /// <summary>
        /// Completes each BeginInvoke with EndInvoke. An exception thrown by an event handler
        /// surfaces here and is discarded.
        /// </summary>
        private static void ServerStatusResult(IAsyncResult result)
        {
            try
            {
                ((ServerStatusDelegate)((AsyncResult)result).AsyncDelegate).EndInvoke(result);
            }
            catch (Exception)
            {
            }
        }
    }
}
