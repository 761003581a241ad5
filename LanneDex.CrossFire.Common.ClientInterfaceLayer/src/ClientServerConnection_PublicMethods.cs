/*
 * Stream channels and the request API of ClientServerConnection. Data operations (find, create,
 * persist, update, delete, schema) pack a service name, an operation name and an argument array
 * into ServiceRequest or ServiceRequestInterop. These pick a URI, sync the active partition,
 * optionally prepend a stack trace, and send either plainly or, under basic authentication,
 * compressed and AES-encrypted. Communication failures go to
 * HandleServiceRequestCommunicationError, which closes the session, rebuilds it and retries once.
 * Most find methods unwrap OperationResult unless _alwaysReturnServerResult is set or the result
 * carries a fault or exception, so callers must check the returned type. Streams use a separate
 * IClientStream channel per URI, built by BuildStreamChannel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net.Security;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Text;
using System.Reflection;
using System.Threading;
using System.Security.Cryptography;
using System.Linq;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
    public sealed partial class ClientServerConnection
    {
        private IClientStream BuildStreamChannel()
        {
            return BuildStreamChannel(CurrentServerUri);
        }

        /// <summary>
        /// Creates the stream channel for one server. When the server-side ClientStream type can be
        /// hosted in process, the single IClientStream implementation is instantiated by reflection
        /// and stored without a factory; null is returned if there is not exactly one. Otherwise a
        /// cached or new ChannelFactory is used, with the address taken from the session address
        /// and the binding picked by scheme from stream configuration. Any existing stream is
        /// closed first, and the new one opens within 5 seconds.
        /// </summary>
        private IClientStream BuildStreamChannel(Uri customURI)
        {
            if (_disposed) { return null; }
            IClientStream stream = null;
            string channelUri = string.Empty;
            ComparableUri cU = ComparableUri.BuildComparableUri(customURI);

            ServiceHost localStream = null;
            ChannelFactory<IClientStream> cF = null;
            if (Core.TypeManager.Instance["LanneDex.CrossFire.Server.ClientInterfaceLayer.ClientStream"] != null)
            {
                localStream = new ServiceHost(Core.TypeManager.Instance["LanneDex.CrossFire.Server.ClientInterfaceLayer.ClientStream"]);
            }
            if (localStream != null && localStream.BaseAddresses.Count > 0)
            {
                Type[] types =
                    Core.TypeManager.Instance.FindTypesByInterface(typeof(IClientStream));
                if (types.Length != 1)
                {
                    return null;
                }

                stream = types[0].InvokeMember(null, BindingFlags.CreateInstance | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public,
                                 null, null, null, CultureInfo.InvariantCulture) as IClientStream;
            }
            else
            {
                if (!_streamFactories.ContainsKey(cU) || _streamFactories[cU] == null)
                {
                    // This factory only supplies the configured endpoint port and is then replaced
                    // by one built on the chosen binding.
                    cF = new ChannelFactory<IClientStream>("ClientStream");
                    if (cF == null)
                    {
                        return null;
                    }
                    channelUri = customURI.ToString();
                    channelUri = channelUri.Replace("IClientSession", "IClientStream");
                    channelUri = channelUri.Replace(customURI.Port.ToString(), cF.Endpoint.Address.Uri.Port.ToString());
                    Binding binding = null;
                    if (cU.Scheme == "net.tcp")
                    {
                        binding = new NetTcpBinding("StreamBinding");
                    }
                    else if (cU.Scheme == "http")
                    {
                        binding = new WSDualHttpBinding("httpBinding");
                    }
                    else if (cU.Scheme == "https")
                    {
                        binding = new NetHttpsBinding("NetHttpsStreamingBinding");
                        ChannelEncrypted = true;
                    }
                    else if (cU.Scheme == "net.pipe")
                    {
                        binding = new NetNamedPipeBinding("PrivateStreamBinding");
                    }
                    cF = new ChannelFactory<IClientStream>(binding);
                    cF.Endpoint.Address = new EndpointAddress(new Uri(channelUri),_spnIdentity);
                    _streamFactories[cU] = cF;
                }
                else
                {
                    cF = _streamFactories[cU];
                }
            }
            // In-process path: there is no factory, so the object is stored and returned without
            // opening a channel.
            if (cF == null)
            {
                _appServerStreams[cU] = stream;
                return stream;
            }
            try
            {
                if (_appServerStreams.ContainsKey(cU))
                {
                    stream = _appServerStreams[cU];
                }
                if (stream != null)
                {
                    CloseStream(cU);
                }

                stream = cF.CreateChannel();
                ((IClientChannel)stream).Open(new TimeSpan(0, 0, 5));
                ((IClientChannel)stream).Faulted += StreamChannelClosedOrFaulted;
                ((IClientChannel)stream).Closed += StreamChannelClosedOrFaulted;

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
                // Stored in finally, so a failed open leaves null under the key and the next
                // ClientStream access builds again.
                _appServerStreams[cU] = stream;
            }

            return stream;
        }

        /// <summary>
        /// Sends a stream to the routed or current server. The StreamHolder and the current URI's
        /// session id travel as message headers, added inside an OperationContextScope on the
        /// stream channel. A service fault or communication error raises CommunicationError and is
        /// returned in result.Fault; other exceptions propagate.
        /// </summary>
        public ServerResult ServiceSendStream(Stream stream, StreamHolder streamHolder)
        {
            ServerResult result = new ServerResult();

            try
            {
                IClientStream localStream = null;
                if (CustomUriRouter != null)
                {
                    System.Uri uri = CustomUriRouter();
                    if (uri != null && !uri.Equals(CurrentServerUri))
                    {
                        localStream = ClientStreamByUri(uri);
                    }
                }
                if (localStream == null)
                {
                    localStream = ClientStream;
                }
                using (new OperationContextScope((IClientChannel)localStream))
                {
                    MessageHeader streamHeader =
                        MessageHeader.CreateHeader("Service-Bound-StreamRequestHeader", "LanneDex.CrossFire.Common.ClientInterfaceLayer", streamHolder);
                    MessageHeader sessionIdHeader =
                        MessageHeader.CreateHeader("Service-Bound-StreamRequestHeaderId", "LanneDex.CrossFire.Common.ClientInterfaceLayer", GetClientInfo(CurrentServerUri).SessionId);
                    OperationContext.Current.OutgoingMessageHeaders.Add(streamHeader);
                    OperationContext.Current.OutgoingMessageHeaders.Add(sessionIdHeader);

                    localStream.ServiceSendStream(stream);
                }
            }
            catch (FaultException<CrossFireServiceFault> e)
            {
                if (CommunicationError != null)
                {
                    CommunicationError(this,
                        new ServerStatusEventArgs(CurrentServerUri,
                                                  CoreUtilities.GetTranslatedStringFromResourceId(GetType(), "COMMUNICATION_ERROR_OCCURED"), true));
                }
                result.Fault = e.Detail;
            }
            catch (CommunicationException)
            {
                if (CommunicationError != null)
                {
                    CommunicationError(this,
                        new ServerStatusEventArgs(CurrentServerUri,
                                                  CoreUtilities.GetTranslatedStringFromResourceId(GetType(), "COMMUNICATION_ERROR_OCCURED"), true));
                }
                result.Fault = new CrossFireServiceFault(GetType(), "COMMUNICATION_ERROR_OCCURED");
            }
            return result;
        }

        /// <summary>
        /// Asks for a stream and wraps what comes back in a ServerResult. Errors are handled as in
        /// ServiceSendStream.
        /// </summary>
        public ServerResult ServiceRequestStream(StreamHolder streamHolder)
        {
            ServerResult result = null;

            try
            {
                IClientStream localStream = null;
                if (CustomUriRouter != null)
                {
                    Uri uri = CustomUriRouter();
                    if (uri != null && !uri.Equals(CurrentServerUri))
                    {
                        localStream = ClientStreamByUri(uri);
                    }
                }
                if (localStream == null)
                {
                    localStream = ClientStream;
                }
                result = new ServerResult(localStream.ServiceRequestStream(streamHolder));
            }
            catch (FaultException<CrossFireServiceFault> e)
            {
                if (CommunicationError != null)
                {
                    CommunicationError(this,
                        new ServerStatusEventArgs(CurrentServerUri,
                                                  CoreUtilities.GetTranslatedStringFromResourceId(GetType(), "COMMUNICATION_ERROR_OCCURED"), true));
                }
                result = new ServerResult(e.Detail);
            }
            catch (CommunicationException)
            {
                if (CommunicationError != null)
                {
                    CommunicationError(this,
                        new ServerStatusEventArgs(CurrentServerUri,
                                                  CoreUtilities.GetTranslatedStringFromResourceId(GetType(), "COMMUNICATION_ERROR_OCCURED"), true));
                }
                result = new ServerResult(new CrossFireServiceFault(GetType(), "COMMUNICATION_ERROR_OCCURED"));
            }
            return result;
        }

        /// <summary>
        /// Ignored in Local mode and after disposal. Otherwise it reports a communication error and
        /// closes the current server's stream, so the next access rebuilds it.
        /// </summary>
        private void StreamChannelClosedOrFaulted(object sender, EventArgs e)
        {
            if (_disposed || CurrentConnectivityState == ClientConnectivityState.Local) return;
            if (CommunicationError != null)
            {
                CommunicationError(this,
                    new ServerStatusEventArgs(CurrentServerUri,
                                              CoreUtilities.GetTranslatedStringFromResourceId(GetType(), "COMMUNICATION_ERROR_OCCURED"), true));
            }
            CloseStream();
        }

        /// <summary>
        /// A missing or unopened stream is rebuilt before the lookup. After disposal the stored
        /// entry is read directly.
        /// </summary>
        public IClientStream ClientStream
        {
            get
            {
                if (!_disposed)
                {
                    IClientStream stream = null;
                    if (_appServerStreams.ContainsKey(CurrentServerUri))
                    {
                        stream = _appServerStreams[CurrentServerUri];
                    }
                    if (stream == null)
                    {
                        BuildStreamChannel();
                    }
                    else if (((IClientChannel)stream).State != CommunicationState.Opened)
                    {
                        BuildStreamChannel();
                    }
                }
                return _appServerStreams[CurrentServerUri];
            }
        }

        private void CloseStream()
        {
            CloseStream(CurrentServerUri);
        }

        /// <summary>
        /// Event handlers are unhooked before closing, so this close does not trigger
        /// StreamChannelClosedOrFaulted. An open channel gets 3 seconds to close, any other is
        /// aborted, and the channel is then disposed with errors ignored. Only a non-null entry is
        /// removed from the dictionary.
        /// </summary>
        private void CloseStream(ComparableUri uri)
        {
            IClientStream stream = null;
            if (_appServerStreams.ContainsKey(uri))
            {
                stream = _appServerStreams[uri];
            }
            if (stream != null)
            {
                ((IClientChannel)stream).Faulted -= StreamChannelClosedOrFaulted;
                ((IClientChannel)stream).Closed -= StreamChannelClosedOrFaulted;

                try
                {
                    if (((IClientChannel)stream).State == CommunicationState.Opened)
                    {
                        ((IClientChannel)stream).Close(new TimeSpan(0, 0, 3));
                    }
                    else
                    {
                        ((IClientChannel)stream).Abort();
                    }
                }
                catch (Exception)
                {
                    if (stream != null)
                    {
                        ((IClientChannel)stream).Abort();
                    }
                }
                finally
                {
                    try
                    {
                        if (stream is IClientChannel)
                        {
                            (stream as IClientChannel).Dispose();
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                stream = null;
                _appServerStreams.Remove(uri);
            }
        }


        public object CreateObject(Type classType)
        {
            if (classType == null)
            {
                throw new ArgumentNullException("classType");
            }

            if (CSCTraceSwitch.TraceVerbose)
            {
                Trace.WriteLine(String.Format(CultureInfo.InvariantCulture, "Creating object of type: {0}", classType.FullName));
            }

            // The type is sent by its full name to the data service's Create operation.
            ServerResult result = ServiceRequest("LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceEngine", "Create", new object[] { classType.FullName });

            // The return rule shared by the find and create methods: the ServerResult itself comes
            // back when _alwaysReturnServerResult is set, the result is null, or it carries a
            // fault or exception. Otherwise only OperationResult is returned.
            if (_alwaysReturnServerResult || result == null || result.Fault != null || result.Exception != null) return result;

            return result.OperationResult;
        }

        public object CreateFromTemplate(ObjectKey key)
        {
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }

            if (CSCTraceSwitch.TraceVerbose)
            {
                Trace.WriteLine(String.Format(CultureInfo.InvariantCulture, "Creating object from template: {0}", key.ToString()));
            }

            ServerResult result = ServiceRequest("LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceEngine", "CreateFromTemplate", new object[] { key });

            if (_alwaysReturnServerResult || result == null || result.Fault != null || result.Exception != null) return result;

            return result.OperationResult;
        }


        /// <summary>
        /// Defaults to loading the aggregate collection.
        /// </summary>
        public object FindObject(Type objType, int objId)
        {
            return FindObject(objType, objId, true);
        }

        public object FindObject(Type objType, object[] args, bool loadContainer)
        {
            // The argument array becomes the values of a composite ObjectKey, which goes through
            // the primary-key lookup.
            ObjectKey wrappedKey = new ObjectKey(objType, args);
            return FindObject(wrappedKey, loadContainer);
        }

        public object FindObject(Type objType, int objId, bool loadAggregateCollection)
        {
            ObjectKey wrappedKey = new ObjectKey(objType, objId);
            return FindObject(wrappedKey, loadAggregateCollection);
        }

        public object FindObject(Type objType, string whereClause, params object[] args)
        {
            return FindObject(objType, whereClause, args, true, RemoteProxyOption.AllowRemoteLazyLoading);
        }

        public object FindObject(ObjectKey key)
        {
            return FindObject(key, true);
        }

        public object FindObject(Type objType, string whereClause, object[] args, bool loadAggregateCollection)
        {
            return FindObject(objType, whereClause, args, loadAggregateCollection, RemoteProxyOption.AllowRemoteLazyLoading);
        }

        public object FindObject(Type objType, string whereClause, object[] args, bool loadAggregateCollection, RemoteProxyOption remoteProxyOption)
        {
            // The where-clause lookup sends the type by full name with its arguments, the
            // aggregate flag and the lazy-loading option.
            ServerResult result = ServiceRequest("LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceEngine", "Find",
                                new object[] { objType.FullName, whereClause, args, loadAggregateCollection, remoteProxyOption });

            if (_alwaysReturnServerResult || result == null || result.Fault != null || result.Exception != null) return result;

            return result.OperationResult;
        }

        public object FindObject(ObjectKey key, bool loadAggregateCollection)
        {
            return FindObject(key, loadAggregateCollection, RemoteProxyOption.AllowRemoteLazyLoading);
        }

        public object FindObject(ObjectKey key, bool loadAggregateCollection, RemoteProxyOption remoteProxyOption)
        {

            // A key without values returns null without a server request.
            if (key.Values != null && key.Values.GetLength(0) > 0)
            {
                ServerResult result = ServiceRequest("LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceEngine", "FindByPrimaryKey",
                                                    new object[] { key, loadAggregateCollection, remoteProxyOption });

                if (_alwaysReturnServerResult || result == null || result.Fault != null || result.Exception != null) return result;

                return result.OperationResult;
            }

            return null;
        }

        public object FindCollection(Type collectionType, string whereClause, params object[] args)
        {
            ServerResult result = ServiceRequest("LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceEngine", "FindCollection",
                                    new object[] { collectionType.FullName, whereClause, args });

            if (_alwaysReturnServerResult || result == null || result.Fault != null || result.Exception != null) return result;

            return result.OperationResult;
        }

        public object FindCollection(Type collectionType, string whereClause, object[] args, string[] properties)
        {
            ServerResult result = ServiceRequest("LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceEngine", "FindCollection",
                                    new object[] { collectionType.FullName, whereClause, args, properties });

            if (_alwaysReturnServerResult || result == null || result.Fault != null || result.Exception != null) return result;

            return result.OperationResult;
        }

        /// <summary>
        /// dataConversions is sent as null and a LocalizationInfo with the current culture and time
        /// zone is appended, so the arguments line up with the overload that takes dataConversions.
        /// </summary>
        public object FindCollection(Type collectionType, string whereClause, object[] args, string[] properties, Common.Core.CollectionOptions collectionOptions)
        {
            ServerResult result = ServiceRequest("LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceEngine", "FindCollection",
                                    new object[] { collectionType.FullName, whereClause, args, properties,
                                    collectionOptions, null, new LocalizationInfo(CultureInfo.CurrentCulture, TimeZone.CurrentTimeZone) });

            if (_alwaysReturnServerResult || result == null || result.Fault != null || result.Exception != null) return result;

            return result.OperationResult;
        }

        public object FindCollection(Type collectionType, string whereClause, object[] args, string[] properties, Common.Core.CollectionOptions collectionOptions, Dictionary<Type, Type> dataConversions)
        {
            ServerResult result = ServiceRequest("LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceEngine", "FindCollection",
                                    new object[] { collectionType.FullName, whereClause, args, properties,
                                    collectionOptions, dataConversions, new LocalizationInfo(CultureInfo.CurrentCulture, TimeZone.CurrentTimeZone) });

            if (_alwaysReturnServerResult || result == null || result.Fault != null || result.Exception != null) return result;

            return result.OperationResult;
        }

        public object FindCollection(CollectionCriteria criteria)
        {
            ServerResult result = ServiceRequest("LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceEngine", "FindCollection", new object[] { criteria });

            if (_alwaysReturnServerResult || result == null || result.Fault != null || result.Exception != null) return result;

            return result.OperationResult;
        }

        public object FindObservableCollection(CollectionCriteria criteria, bool loadAggregateCollection)
        {
            return FindObservableCollection(criteria, loadAggregateCollection, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Goes through the interop path and sends the culture by name.
        /// </summary>
        public object FindObservableCollection(CollectionCriteria criteria, bool loadAggregateCollection, CultureInfo culture)
        {
            ServerResult result = ServiceRequestInterop("LanneDex.CrossFire.Common.DataServiceLayer.ICorePersistenceEngine",
                                                            "FindObservableCollection", new object[] { criteria, loadAggregateCollection, culture.Name });

            if (_alwaysReturnServerResult || result == null || result.Fault != null || result.Exception != null) return result;

            return result.OperationResult;
        }

        public object FindCollection(CollectionCriteria criteria, Dictionary<Type, Type> dataConversions)
        {
            ServerResult result = ServiceRequest("LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceEngine", "FindCollection",
                                    new object[] { criteria, dataConversions, new LocalizationInfo(CultureInfo.CurrentCulture, TimeZone.CurrentTimeZone) });

            if (_alwaysReturnServerResult || result == null || result.Fault != null || result.Exception != null) return result;

            return result.OperationResult;
        }

        public object FindDataTable(Type type, string whereClause, params object[] args)
        {
            ServerResult result = ServiceRequest("LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceEngine", "FindDataTable",
                                    new object[] { type.FullName, whereClause, args });

            if (_alwaysReturnServerResult || result == null || result.Fault != null || result.Exception != null) return result;

            return result.OperationResult;
        }

        public object FindDataTable(Type type, string whereClause, object[] args, string[] properties)
        {
            ServerResult result = ServiceRequest("LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceEngine", "FindDataTable",
                                    new object[] { type.FullName, whereClause, args, properties });

            if (_alwaysReturnServerResult || result == null || result.Fault != null || result.Exception != null) return result;

            return result.OperationResult;
        }

        public object FindComplexCollection(Dictionary<string, string[]> tableNameOfCollectionMembersWithColumns, byte[] queryExpression, CollectionOptions collectionOptions, Dictionary<Type, Type> dataConversions, LocalizationInfo localizationInfo, object[] mappings)
        {
            // The query expression bytes are decoded as ASCII before sending, so any byte above
            // 127 becomes a question mark.
            System.Text.ASCIIEncoding ae = new System.Text.ASCIIEncoding();
            ServerResult result = ServiceRequest("LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceEngine", "FindComplexCollection",
                                    new object[] { tableNameOfCollectionMembersWithColumns, ae.GetString(queryExpression),
                        collectionOptions, dataConversions, localizationInfo, mappings });

            if (_alwaysReturnServerResult || result == null || result.Fault != null || result.Exception != null) return result;

            return result.OperationResult;
        }

        public object FindComplexCollection(object criteria, Dictionary<Type, Type> dataConversions, LocalizationInfo localizationInfo)
        {
            ServerResult result = ServiceRequest("LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceEngine", "FindComplexCollection",
                                                new object[] { criteria, dataConversions, localizationInfo });

            if (_alwaysReturnServerResult || result == null || result.Fault != null || result.Exception != null) return result;

            return result.OperationResult;
        }


        public ServerResult PersistObject(object objectToPersist)
        {
            return PersistObject(objectToPersist, null);
        }

        /// <summary>
        /// With TraceInfo on, the object is fully serialized with NetDataContractSerializer only to
        /// log its size, which adds a serialization to each call.
        /// </summary>
        public ServerResult PersistObject(object objectToPersist, object currentOperator)
        {
            if (CSCTraceSwitch.TraceInfo)
            {
                MemoryStream stream = new MemoryStream();
                System.Runtime.Serialization.NetDataContractSerializer serializer = new System.Runtime.Serialization.NetDataContractSerializer();
                serializer.WriteObject(stream, objectToPersist);
                long length = stream.Length;
                Trace.WriteLine(String.Format("Persisting Object: Type={0}; Size={1} bytes", objectToPersist.GetType(), length));
                stream.Close();
            }

            return ServiceRequest("LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceEngine", "PersistObject", new object[] { objectToPersist });
        }

        public ServerResult UpdateObject(ObjectKey objectKeyToUpdate, string[] propertyNames, object[] propertyValues)
        {
            return ServiceRequest("LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceEngine", "UpdateObject",
                                    new object[] { objectKeyToUpdate, propertyNames, propertyValues });
        }

        public ServerResult DeleteObject(ObjectKey objectKeyToDelete)
        {
            return ServiceRequest("LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceEngine", "DeleteObject", new object[] { objectKeyToDelete });
        }

        /// <summary>
        /// Thread-pool entry for BulkUpdateObject. The state is [service name, operation, argument
        /// array], and the result is discarded.
        /// </summary>
        private void AsyncServiceRequest(Object stateInfo)
        {
            object[] args = (object[])stateInfo;
            ServiceRequest((string)args[0], (string)args[1], (object[])args[2]);
        }

        public void BulkUpdateObject(object[][] updateArray, bool wait)
        {
            if (!wait)
            {
                // Without wait, the update is queued on the thread pool, and both its result and
                // any exception are lost to the caller.
                ThreadPool.QueueUserWorkItem(AsyncServiceRequest,
                    new object[] { "LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceEngine", "BulkUpdateObject", new object[] { updateArray } });
            }
            else
            {
                ServiceRequest("LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceEngine", "BulkUpdateObject", new object[] { updateArray });
            }

        }

        public void BulkUpdateObject(object[][] updateArray)
        {
            BulkUpdateObject(updateArray, true);
        }

        /// <summary>
        /// Routes to CustomUriRouter's URI when it returns one, otherwise to the current server.
        /// </summary>
        public ServerResult ServiceRequestInterop(string serviceName, string request, params object[] args)
        {
            if (CustomUriRouter != null)
            {
                Uri uri = CustomUriRouter();
                if (uri != null)
                {
                    return ServiceRequestInterop(uri, serviceName, request, args);
                }
            }
            return ServiceRequestInterop(CurrentServerUri, serviceName, request, args);
        }

        /// <summary>
        /// With a routing URI and a custom-authenticated remote client, the target server's
        /// ClientInfo carries the caller's principal for this one request and gets its own
        /// principal back afterwards. Without a router or routing URI, the current server is used.
        /// </summary>
        public ServerResult ServiceRequest(string serviceName, string request, params object[] args)
        {
            if (CustomUriRouter != null)
            {
                Uri uri = CustomUriRouter();
                if (uri != null)
                {
                    ClientInfo currentCI = this.ClientInfo;
                    string originalWindowsPrincipal = null;
                    ClientInfo otherAppServerCI = null;
                    // Copy the credentials from the remote client to its app server client info (they're communicating on behalf of them)
                    // This only affects basic authentication anyway, since these app servers are using regular windows auth and will just communicate
                    if (currentCI.ClientType != ClientType.LocalServerProcess && currentCI.IsCustomAuthentication && uri != CurrentServerUri)
                    {
                        otherAppServerCI = GetClientInfo(uri);
                        if (otherAppServerCI != null)
                        {
                            originalWindowsPrincipal = otherAppServerCI.WindowsPrincipal;
                            otherAppServerCI.WindowsPrincipal = currentCI.WindowsPrincipal;
                        }
                    }
                    ServerResult serverResult = ServiceRequest(uri, serviceName, request, args);
                    // Set it back in case some of the code keeps running
                    if (originalWindowsPrincipal != null)
                    {
                        otherAppServerCI.WindowsPrincipal = originalWindowsPrincipal;
                    }
                    return serverResult;
                }
            }
            return ServiceRequest(CurrentServerUri, serviceName, request, args);
        }

        /// <summary>
        /// Sends one request and returns its ServerResult, with a null URI meaning the current
        /// server. When the session is open, the partition is synchronized and enhanced logging may
        /// add a stack trace. The request then goes compressed and AES-encrypted through
        /// ServiceRequestBasic, or plainly through ServiceRequest. A closed session yields a
        /// COMMUNICATION_ERROR_OCCURED fault. Timeouts, communication errors and disposed channels
        /// go to HandleServiceRequestCommunicationError for one retry.
        /// </summary>
        public ServerResult ServiceRequest(Uri applicationServerUri, string serviceName, string request, params object[] args)
        {
            ServerResult result = null;

            try
            {
                if (applicationServerUri == null)
                {
                    applicationServerUri = CurrentServerUri;
                }
                IClientSession clientSession = null;
                {
                    clientSession = ClientSessionByUri(applicationServerUri);
                    if (IsChannelConnected(clientSession))
                    {
                        ClientInfo otherClient = GetClientInfo(applicationServerUri);
                        // For example, with this client on partition 2 and the target's ClientInfo
                        // on 1, the target's value becomes 2 and a ping with ClientInfo tells that
                        // server before the request.
                        if (otherClient.ActivePartition != this.ClientInfo.ActivePartition)
                        {
                            otherClient.ActivePartition = this.ClientInfo.ActivePartition;
                            CrossFireServiceFault cFSF = null;
                            ConnectToServer(clientSession, applicationServerUri, true, out cFSF);
                        }
                        if (CoreEnvironment.EnableEnhancedLogging && !CoreEnvironment.IsCrossFireServer)
                        {
                            List<object>  tempArgs = new List<object>();
                            // The stack trace is prepended as the first argument, and the service
                            // name gets a leading asterisk once, so Svc becomes *Svc. The retry
                            // handler receives these modified values and does not add them again.
                            tempArgs.Add(ErrorLogger.PerformStackTrace(3));
                            if (args != null)
                            {
                                tempArgs.AddRange(args);
                            }
                            args = tempArgs.ToArray();
                            if (!serviceName.StartsWith("*"))
                            {
                                serviceName = "*" + serviceName;
                            }
                        }

                        if (UseBasicAuthentication)
                        {
                            // Basic path: the service name, operation and arguments are compressed
                            // together, encrypted with this URI's AES key from the key exchange
                            // and sent with interop false. A decrypted answer array with exactly
                            // one element is unwrapped into a new ServerResult; otherwise the raw
                            // result is kept.
                            byte[] compact = LanneDex.CrossFire.Common.Core.CoreCompressionUtility.CompressNonInterop(new object[] { serviceName, request, args });
                            EncryptionProviders providers = GetEncryptionProvidersForUri(new ComparableUri(applicationServerUri));

                            compact = providers.AESProvider.AESEncrypt(compact);

                            result = clientSession.ServiceRequestBasic(compact, false);

                            if (result.OperationResult != null)
                            {
                                object[] decompact = LanneDex.CrossFire.Common.Core.CoreCompressionUtility.DeCompressNonInterop(providers.AESProvider.AESDecrypt((byte[])result.OperationResult)) as object[];
                                if (decompact.Length == 1)
                                {
                                    result = new ServerResult(decompact[0]);
                                }
                            }
                        }
                        else
                        {
                            // In a single-application-server deployment, the caller's principal is
                            // put in thread data under CALLER before the plain request.
                            if (CoreEnvironment.CrossfireDeployment == DeploymentType.SingleApplicationServer)
                            {
                                ThreadData.SetValue("CALLER", this.ClientInfo.WindowsPrincipal, true);
                            }
                            result = clientSession.ServiceRequest(serviceName, request, args);
                        }
                        if (result == null)
                        {
                            // A null result is raised as NullReferenceException, so the handler
                            // below reports it as a communication error.
                            throw new NullReferenceException();
                        }
                        else if (result.Fault != null && CommunicationError != null)
                        {
                            CommunicationError(this,
                                new ServerStatusEventArgs(applicationServerUri, result.Fault.Message, _primaryUri.Equals(applicationServerUri)));
                        }
                    }
                    else
                    {
                        // The session is not open, so the result carries a CommunicationException
                        // and a fault without CommunicationError being raised.
                        result = new ServerResult(new CommunicationException(), new CrossFireServiceFault(GetType(), "COMMUNICATION_ERROR_OCCURED"));
                    }
                }
            }
            catch (NullReferenceException)
            {
                if (CommunicationError != null)
                {
                    CommunicationError(this,
                        new ServerStatusEventArgs(applicationServerUri,
                                                  CoreUtilities.GetTranslatedStringFromResourceId(GetType(), "COMMUNICATION_ERROR_OCCURED"),
                                                        _primaryUri.Equals(applicationServerUri)));
                }
                result = new ServerResult(new CommunicationException(), new CrossFireServiceFault(GetType(), "COMMUNICATION_ERROR_OCCURED"));
            }
            catch (TimeoutException e)
            {
                return HandleServiceRequestCommunicationError(e, false, applicationServerUri, serviceName, request, args);
            }
            catch (CommunicationException e)
            {
                return HandleServiceRequestCommunicationError(e, false, applicationServerUri, serviceName, request, args);
            }
            catch (ObjectDisposedException e)
            {
                return HandleServiceRequestCommunicationError(e, false, applicationServerUri, serviceName, request, args);
            }
            return result;
        }

        /// <summary>
        /// Handles a failed request by closing the session, keeping its URI, and asking for it
        /// again, which rebuilds and pings it. If it is still down, the arguments are traced,
        /// CommunicationError is raised and a fault is returned with the original exception.
        /// Otherwise the request is sent once more on the path that interop selects. A timeout or
        /// communication error on that retry becomes a fault result, other exceptions propagate,
        /// and there is no further retry.
        /// </summary>
        private ServerResult HandleServiceRequestCommunicationError(Exception ex, bool interop, Uri applicationServerUri, string serviceName, string request, object[] args)
        {
            ServerResult result = new ServerResult(ex);
            CloseSession(applicationServerUri);
            if (!IsChannelConnected(ClientSessionByUri(applicationServerUri)))
            {
                if (CSCTraceSwitch.TraceError)
                {
                    string[] argsStrings;
                    if (args != null)
                    {
                        argsStrings = new string[args.Length];
                        for (int i = 0; i < args.Length; i++)
                        {
                            // A null argument is traced as Null and a null array as None.
                            argsStrings[i] = (args[i] == null) ? "Null" : args[i].ToString();
                        }
                    }
                    else
                    {
                        argsStrings = new String[] { "None" };
                    }
                    Trace.WriteLine(String.Format("ServiceRequest Error:\nCaller:{0}\nServiceName: {1}\nRequest:{2}\nArgs:\n{3}\n\nError: {4}",
                        ClientInfo.ApplicationName, serviceName, request, string.Join("\n", argsStrings), ex.ToString()));
                }

                if (CommunicationError != null)
                {
                    CommunicationError(this,
                        new ServerStatusEventArgs(applicationServerUri,
                                                  CoreUtilities.GetTranslatedStringFromResourceId(GetType(), "COMMUNICATION_ERROR_OCCURED"),
                                                        _primaryUri.Equals(applicationServerUri)));
                }
                result = new ServerResult(ex, new CrossFireServiceFault(GetType(), "COMMUNICATION_ERROR_OCCURED"));
            }
            else
            {
                try
                {
                    IClientSession session = null;

                    session = ClientSessionByUri(applicationServerUri);

                    if (IsChannelConnected(session))
                    {
                        if (UseBasicAuthentication)
                        {
                            byte[] compact;
                            if (interop)
                            {
                                // interop chooses the matching compression pair, Compress and
                                // DeCompress here or the NonInterop variants, so the server can
                                // read the payload for the operation it receives.
                                compact = LanneDex.CrossFire.Common.Core.CoreCompressionUtility.Compress(new object[] { serviceName, request, args });
                            }
                            else
                            {
                                compact = LanneDex.CrossFire.Common.Core.CoreCompressionUtility.CompressNonInterop(new object[] { serviceName, request, args });
                            }
                            EncryptionProviders providers = GetEncryptionProvidersForUri(new ComparableUri(applicationServerUri));

                            compact = providers.AESProvider.AESEncrypt(compact);

                            result = session.ServiceRequestBasic(compact, interop);
                            if (result.OperationResult != null)
                            {
                                object[] decompact;
                                if (interop)
                                {
                                    decompact = LanneDex.CrossFire.Common.Core.CoreCompressionUtility.DeCompress(providers.AESProvider.AESDecrypt((byte[])result.OperationResult), typeof(object[])) as object[];
                                }
                                else
                                {
                                    decompact = LanneDex.CrossFire.Common.Core.CoreCompressionUtility.DeCompressNonInterop(providers.AESProvider.AESDecrypt((byte[])result.OperationResult)) as object[];
                                }
                                if (decompact.Length == 1)
                                {
                                    result = new ServerResult(decompact[0]);
                                }
                            }
                        }
                        else if (interop)
                        {
                            result = session.ServiceRequestInterop(serviceName, request, args);
                        }
                        else
                        {
                            result = session.ServiceRequest(serviceName, request, args);
                        }
                        if (result == null)
                        {
                            throw new NullReferenceException();
                        }
                        else if (result.Fault != null && CommunicationError != null)
                        {
                            CommunicationError(this,
                                new ServerStatusEventArgs(applicationServerUri, result.Fault.Message, _primaryUri.Equals(applicationServerUri)));
                        }
                    }
                    else
                    {
                        result = new ServerResult(new CommunicationException(), new CrossFireServiceFault(GetType(), "COMMUNICATION_ERROR_OCCURED"));
                    }
                }
                catch (TimeoutException timeException)
                {
                    if (CSCTraceSwitch.TraceError)
                    {
                        Trace.WriteLine(String.Format(CultureInfo.CurrentCulture, "Service Request not completed.\nService: {0}\nRequest: {1}\nError: {2}", serviceName, request, timeException.ToString()));
                    }
                    if (CommunicationError != null)
                    {
                        CommunicationError(this,
                            new ServerStatusEventArgs(applicationServerUri,
                                                      CoreUtilities.GetTranslatedStringFromResourceId(GetType(), "COMMUNICATION_ERROR_OCCURED"),
                                                        _primaryUri.Equals(applicationServerUri)));
                    }
                    result = new ServerResult(timeException, new CrossFireServiceFault(GetType(), "COMMUNICATION_ERROR_OCCURED"));
                }
                catch (CommunicationException cException)
                {
                    if (CSCTraceSwitch.TraceError)
                    {
                        Trace.WriteLine(String.Format(CultureInfo.CurrentCulture, "Service Request not completed. {0}", cException.ToString()));
                    }
                    if (CommunicationError != null)
                    {
                        CommunicationError(this,
                            new ServerStatusEventArgs(applicationServerUri,
                                                      CoreUtilities.GetTranslatedStringFromResourceId(GetType(), "COMMUNICATION_ERROR_OCCURED"),
                                                        _primaryUri.Equals(applicationServerUri)));
                    }
                    result = new ServerResult(cException, new CrossFireServiceFault(GetType(), "COMMUNICATION_ERROR_OCCURED"));
                }
            }
            return result;
        }

        /// <summary>
        /// Same flow as ServiceRequest for the interop service. Interop compression and the
        /// ServiceRequestInterop operation are used, the basic request is sent with interop true,
        /// fault events carry the fault object, and a closed session yields a fault without an
        /// exception. The URI is used as given, with no fallback to the current server.
        /// </summary>
        public ServerResult ServiceRequestInterop(Uri applicationServerUri, string serviceName, string request, params object[] args)
        {
            ServerResult result;
            IClientSession clientSession = null;

            try
            {
                clientSession = ClientSessionByUri(applicationServerUri);
                if (IsChannelConnected(clientSession))
                {
                    ClientInfo otherClient = GetClientInfo(applicationServerUri);
                    if (otherClient.ActivePartition != this.ClientInfo.ActivePartition)
                    {
                        otherClient.ActivePartition = this.ClientInfo.ActivePartition;
                        CrossFireServiceFault cFSF = null;
                        ConnectToServer(clientSession, applicationServerUri, true, out cFSF);
                    }
                    if (CoreEnvironment.EnableEnhancedLogging && !CoreEnvironment.IsCrossFireServer)
                    {
                        List<object> tempArgs = new List<object>();
                        tempArgs.Add(ErrorLogger.PerformStackTrace(3));
                        if (args != null)
                        {
                            tempArgs.AddRange(args);
                        }
                        args = tempArgs.ToArray();
                        if (!serviceName.StartsWith("*"))
                        {
                            serviceName = "*" + serviceName;
                        }
                    }

                    if (UseBasicAuthentication)
                    {
                        byte[] compact = LanneDex.CrossFire.Common.Core.CoreCompressionUtility.Compress(new object[] { serviceName, request, args });
                        EncryptionProviders providers = GetEncryptionProvidersForUri(new ComparableUri(applicationServerUri));

                        compact = providers.AESProvider.AESEncrypt(compact);

                        result = clientSession.ServiceRequestBasic(compact, true);
                        if (result.OperationResult != null)
                        {
                            object[] decompact = LanneDex.CrossFire.Common.Core.CoreCompressionUtility.DeCompress(providers.AESProvider.AESDecrypt((byte[])result.OperationResult), typeof(object[])) as object[];
                            if (decompact.Length == 1)
                            {
                                result = new ServerResult(decompact[0]);
                            }
                        }
                    }
                    else
                    {
                        // CALLER thread data is set as in ServiceRequest.
                        if (CoreEnvironment.CrossfireDeployment == DeploymentType.SingleApplicationServer)
                        {
                            ThreadData.SetValue("CALLER", this.ClientInfo.WindowsPrincipal, true);
                        }
                        result = clientSession.ServiceRequestInterop(serviceName, request, args);
                    }
                    if (result == null)
                    {
                        throw new NullReferenceException();
                    }
                    else if (result.Fault != null && CommunicationError != null)
                    {
                        CommunicationError(this,
                            new ServerStatusEventArgs(applicationServerUri, result.Fault, _primaryUri.Equals(applicationServerUri)));
                    }
                }
                else
                {
                    result = new ServerResult(new CrossFireServiceFault(GetType(), "COMMUNICATION_ERROR_OCCURED"));
                }
            }
            catch (NullReferenceException)
            {
                if (CommunicationError != null)
                {
                    CommunicationError(this,
                        new ServerStatusEventArgs(applicationServerUri,
                                                  CoreUtilities.GetTranslatedStringFromResourceId(GetType(), "COMMUNICATION_ERROR_OCCURED"),
                                                        _primaryUri.Equals(applicationServerUri)));
                }
                result = new ServerResult(new CommunicationException(), new CrossFireServiceFault(GetType(), "COMMUNICATION_ERROR_OCCURED"));
            }
            catch (TimeoutException e)
            {
                return HandleServiceRequestCommunicationError(e, true, applicationServerUri, serviceName, request, args);
            }
            catch (CommunicationException e)
            {
                return HandleServiceRequestCommunicationError(e, true, applicationServerUri, serviceName, request, args);
            }
            catch (ObjectDisposedException e)
            {
                return HandleServiceRequestCommunicationError(e, true, applicationServerUri, serviceName, request, args);
            }
            return result;
        }

        public ServerResult PersistCoreDSO(Common.Core.ICoreObject objectToPersist)
        {
            // Core objects are persisted through the interop persistence engine, not the data
            // service used by PersistObject.
            return ServiceRequestInterop("LanneDex.CrossFire.Common.DataServiceLayer.ICorePersistenceEngine", "PersistObject", new object[] { objectToPersist });
        }

        public object FindCoreDSO(Common.Core.ObjectIdentifier id, bool loadAggregateCollection)
        {
            return FindCoreDSO(id, loadAggregateCollection, RemoteProxyOption.AllowRemoteLazyLoading);
        }

        public object FindCoreDSO(Common.Core.ObjectIdentifier id, bool loadAggregateCollection, RemoteProxyOption remoteProxyOption)
        {
            ServerResult result = ServiceRequestInterop("LanneDex.CrossFire.Common.DataServiceLayer.ICorePersistenceEngine",
                                                                    "FindObject", new object[] { id, loadAggregateCollection, remoteProxyOption });

            if (_alwaysReturnServerResult || result == null || result.Fault != null || result.Exception != null) return result;

            return result.OperationResult;
        }

        /// <summary>The lookup with a single where clause parameter.</summary>
        public object FindCoreDSO(string typeName, string whereClause, object parameter, bool loadAggregateCollection)
        {
            return FindCoreDSO(typeName, whereClause, new object[] { parameter }, loadAggregateCollection);
        }

        public object FindCoreDSO(string typeName, string whereClause, object[] parameters, bool loadAggregateCollection)
        {
            return FindCoreDSO(typeName, whereClause, parameters, loadAggregateCollection, RemoteProxyOption.AllowRemoteLazyLoading);
        }

        public object FindCoreDSO(string typeName, string whereClause, object[] parameters, bool loadAggregateCollection, RemoteProxyOption remoteProxyOption)
        {
            ServerResult result = ServiceRequestInterop("LanneDex.CrossFire.Common.DataServiceLayer.ICorePersistenceEngine",
                                    "FindObject", new object[] { typeName, whereClause, parameters, loadAggregateCollection, remoteProxyOption });

            if (_alwaysReturnServerResult || result == null || result.Fault != null || result.Exception != null) return result;

            return result.OperationResult;
        }

        public object LoadContainer(Common.Core.ICoreObject parent)
        {
            ServerResult result = ServiceRequestInterop("LanneDex.CrossFire.Common.DataServiceLayer.ICorePersistenceEngine",
                                        "LoadContainer", new object[] { parent });

            if (_alwaysReturnServerResult || result == null || result.Fault != null || result.Exception != null) return result;

            return result.OperationResult;
        }

        public ServerResult DeleteObjectById(Common.Core.ObjectIdentifier objectIdToDelete)
        {
            return ServiceRequestInterop("LanneDex.CrossFire.Common.DataServiceLayer.ICorePersistenceEngine", "DeleteObject", new object[] { objectIdToDelete });
        }

        public ServerResult DeleteObjectsById(Common.Core.ObjectIdentifier[] objectIdsToDelete)
        {
            return ServiceRequestInterop("LanneDex.CrossFire.Common.DataServiceLayer.ICorePersistenceEngine", "DeleteObjects", new object[] { objectIdsToDelete });
        }
        public ServerResult UpdateObjectById(Common.Core.ObjectIdentifier objectIdToUpdate, string[] propertyNames, object[] propertyValues, bool loadContainer)
        {
            return ServiceRequestInterop("LanneDex.CrossFire.Common.DataServiceLayer.ICorePersistenceEngine", "UpdateObject",
                                    new object[] { objectIdToUpdate, propertyNames, propertyValues, loadContainer });
        }

        public ServerResult UpdateObjectsById(Common.Core.ObjectIdentifier[] objectIdsToUpdate, string[] propertyNames, object[] propertyValues, bool loadContainer)
        {
            return ServiceRequestInterop("LanneDex.CrossFire.Common.DataServiceLayer.ICorePersistenceEngine", "UpdateObjects",
                new object[] { objectIdsToUpdate, propertyNames, propertyValues, loadContainer });
        }

        /// <summary>
        /// Sent to IClientInterfaceEngine's Notify operation with the sender, the event arguments,
        /// the async flag and the notification type; the default type broadcasts to all.
        /// </summary>
        public ServerResult Notify(object sender, EventArgs e, bool async, NotificationType nT = NotificationType.BroadcastAll)
        {
            return ServiceRequest(typeof(IClientInterfaceEngine).FullName, "Notify", new object[] { sender, e, async, nT });
        }

        public object GetSchemaCollection(string className, string typeName, string cultureName)
        {
            ServerResult result = ServiceRequest("LanneDex.CrossFire.Common.DataServiceLayer.ICorePersistenceEngine",
                                    "GetSchemaCollection", new object[] { className, typeName, cultureName });

            if (_alwaysReturnServerResult || result == null || result.Fault != null || result.Exception != null) return result;

            return result.OperationResult;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public ServerResult UDFSchemaUpdate(string Name, object sender, object args)
        {
            // Name is the operation name. A second request with a fixed identifier follows; its
            // result is discarded, and the first result is returned.
            ServerResult result = ServiceRequest("LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceEngine", Name, new object[] { sender, args });
            //32362 Attempt to refresh the UI
            ServiceRequest("LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceEngine", "UDFReprovisionSync", new object[] { new Guid("308A3ACA-5DB8-44b3-9A0A-4876B43C3C83") });
            return result;
        }

        public object CreateCoreUDFObject(string typeName)
        {
            // The unwrap rule described at CreateObject applies to the created object.
            ServerResult result = ServiceRequest("LanneDex.CrossFire.Common.DataServiceLayer.ICorePersistenceEngine",
                                    "CreateCoreUDFObject", new object[] { typeName });

            if (_alwaysReturnServerResult || result == null || result.Fault != null || result.Exception != null) return result;

            return result.OperationResult;
        }

    }

}
