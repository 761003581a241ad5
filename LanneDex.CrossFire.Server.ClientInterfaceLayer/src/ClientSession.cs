using System;
using System.Reflection;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Text;
using System.Diagnostics;
using System.Linq;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Net;
using System.Net.NetworkInformation;

using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Extensions;

using TORLEVO.Enterprise.Common.Services;
using System.Threading;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using Monitor = System.Threading.Monitor;
using LanneDex.CrossFire.Common.PerformanceCounterHelper.Factory;

//disable misleading null reference warnings
#pragma warning disable 443, 467, 162, 1587, 27, 696


namespace LanneDex.CrossFire.Server.ClientInterfaceLayer
{
    /// <summary>
    /// The ClientSession class defines the session established by a client connecting to the CIE.
    /// </summary>
    /// <remarks>
    /// A session can be called to process service requests as well as receive messages in the form of <cref>Notification</cref> from
    /// server objects that would like to notify the session of updates or changes.
    /// </remarks>
    /// <seealso cref="Notification"/>
    /// <seealso cref="ApplicationClient"/>
    /// <seealso cref="ConfigurationClient"/>
    /// <seealso cref="DataServiceClient"/>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, ConcurrencyMode = ConcurrencyMode.Multiple,
        UseSynchronizationContext = false, AutomaticSessionShutdown = true, MaxItemsInObjectGraph = Int32.MaxValue)]
    public class ClientSession : IClientSession, IDisposable
    {

        #region Members

        private RSACryptography _clientEncryption;
        private RSACryptography _serverEncryption;
        private AESCryptography _aesEncryption;
        private bool _traceLatencyOnce = false;
		private static object _registrationLock = new Object();
		/// <summary>
		/// Shared by all sessions; holds the application ids whose session setup is in progress.
		/// </summary>
		private static List<Guid> _applicationsCurrentlyRegistering = new List<Guid>();
		private static object _buildWorkstationLock = new Object();
		private Thread _notificationThread = null;
        private BlockingCollection<TransportData> _notificationQueue = null;
        private bool _exitedNotifyLoop = false;
        private readonly Object _backlogLock = new Object();
        private int _backlogCount = 0;
        private bool _queuingToDatabase = false;
        /// <summary>
        /// _currentBatchWriting is the batch new backlog rows go to, _currentBatchProcessing the
        /// next batch the worker reads, and _numberprocessedInBatch the next message number in the
        /// batch being written. All three are written under _backlogLock.
        /// </summary>
        private int _currentBatchWriting = 0;
        private int _currentBatchProcessing = 0;
        private int _numberprocessedInBatch = 0;
        private const int MAX_QUEUE_SIZE = 5000; //Controls the maximum size of the _notificationQueue
        private const int MAX_BATCH_SIZE = 500; //Controls the maximune size of a single batch 
        private const int MAX_BACKLOG_SIZE = 20000; //Controls the number of notifications in the database backlog, after which clients are forced to reconnect
        private const int MAX_BULKNOTIFY_SIZE = 50; //Controls the maximum number of notifications that are combined into a single remote request
        private CoreDSO _clientMetrics = null;
        private double _latency = 0d;
        /// <summary>
        /// Largest notification age in ms, reported as StaleTime.
        /// </summary>
        private int _oldestNotification = 0;
        /// <summary>
        /// Random per session. It keys a global registration and cannot collide with a type-name
        /// key.
        /// </summary>
        private Guid _allTypes = Guid.NewGuid();
        private DateTime _sessionStartTime;
        /// <summary>
        /// Starts true, so the setup gate in SetServiceRequestData applies until validation reports
        /// otherwise.
        /// </summary>
        private bool _isValidOperatorAndWorkstation = true;
        private IClientCallback _callbackChannel;
        /// <summary>
        /// Keepalive timer values in ms: first ping after 5 s, then every 60 s. The web variant
        /// below uses 15 s for both.
        /// </summary>
        protected const int DUETIME_PINGCLIENTCHANNEL = 5000;
        protected const int PERIOD_PINGCLIENTCHANNEL = 60000;
        protected const int DUETIME_WEB_PING_CLIENTCHANNEL = 15000;
        protected const int PERIOD_WEB_PING_CLIENTCHANNEL = 15000;
        private Uri _localUri;
        private Hashtable _typeLevelNotificationServices;
        private bool _setupComplete;
        #endregion

        #region Constructor, Destructor

        /// <summary>
        /// Default Constructor
        /// </summary>
        public ClientSession()
        {
            LockObject = new Object();
            _typeLevelNotificationServices = new Hashtable();
            // The static event keeps this session reachable until Dispose unsubscribes.
            ClientInterfaceEngine.Disposing += new EventHandler(ClientInterfaceEngine_Disposing);
            _sessionStartTime = DateTime.Now;
		}

		/// <summary>
		/// Checks if the application is currently registering itself with the Client Interface Engine.  Used to determine if the Client Interface Engine
		/// should be looking for duplicate connections.
		/// </summary>
		/// <param name="applicationID">The ID of the application that is attempting to register.</param>
		/// <returns></returns>
		private static bool IsCurrentlyRegisteringApplication(Guid applicationID)
		{
			// Guid.Empty never counts as registering, so clients without an application id are
			// never treated as duplicates. The list is shared by all sessions and is not
			// thread-safe, so callers hold _registrationLock.
			if (applicationID.Equals(Guid.Empty))
				return false;

			return _applicationsCurrentlyRegistering.Contains(applicationID);
		}

		/// <summary>
		/// Adds the application to a list used to indicate that the application is currently registering itself to the Client Interface Engine.  Used to determine if the Client Interface Engine
		/// should be looking for duplicate connections.
		/// </summary>
		/// <param name="applicationID">The ID of the application that is attempting to register.</param>
		private static void AddRegisteringApplication(Guid applicationID)
		{
			if (applicationID.Equals(Guid.Empty))
				return;

			// Duplicate sessions are cleared while the caller holds _registrationLock, so other
			// registrations wait until this finishes.
			_applicationsCurrentlyRegistering.Add(applicationID);

			//need to let the engine clear the old duplicate sessions
			ClientInterfaceEngine.Instance.ClearDuplicateSessions(applicationID);
		}

		#endregion

        #region Event Handlers

        /// <summary>
        /// The <cref>ClientSession</cref> can be in an inconsistent state when the engine is disposing itself, therefore this event is
        /// defined to alert this ClientSession that it is being removed.
        /// </summary>
        internal event EventHandler Disposing;

        /// <summary>This event is raised when the engine is disposing itself.</summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">Empty as this method does not have arguments for the event.</param>
        private void ClientInterfaceEngine_Disposing(object sender, EventArgs e)
        {
            try
            {
                lock (LockObject)
                {
                    // Only an open WCF callback channel is told about the shutdown; _localUri
                    // tells the client which server endpoint is going away.
                    if (CallbackChannel is IClientChannel && (CallbackChannel as IClientChannel).State == CommunicationState.Opened)
                    {
                        CallbackChannel.ServerShutdownNotification(_localUri);
                        if (ClientInfoObject.IncomingChannel != null)
                        {
                            ClientInfoObject.IncomingChannel.Close(new TimeSpan(0, 0, 5)); //allow 5 secs to notify of shutdown prior to ungracefully cutting off comms
                        }
                    }
                }
            }
            catch (Exception /*excp*/)
            {
                try
                {
                    ClientInfoObject.IncomingChannel.Abort();
                }
                catch (Exception /*excp*/)
                {
                }
            }
            finally
            {
                //dispose this session - Dispose sets IsDisposed first to prevent upstream attempted notify calls which will eat the Cache's thread until timeout
                Dispose();
            }
        }

        /// <summary>
        /// This method implements the IDisposable Interface Dispose method.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Gets the workstation connected.  Null until the client is initialized
        /// </summary>
        /// <returns></returns>
		public IWorkstation GetWorkstation()
		{
			return CurrentWorkStation;
		}

		/// <summary>
		/// Gets the <see cref="LanneDex.CrossFire.Common.DataServiceLayer.Workstation"/> used by this session.
		/// </summary>
		/// <value>The current workstation.</value>
		public Workstation CurrentWorkStation
		{
			get
			{
				return WorkstationConnected;
			}
		}


		/// <summary>
		/// This method will dispose the session's resources.
		/// </summary>
		/// <param name="disposing">True if the method is being called by the Dispose Method.</param>
		protected virtual void Dispose(bool disposing)
        {
            try
            {
                // IsDisposed is set first so the notification and ping paths, which check it, stop
                // before resources go away.
                if (!IsDisposed)
                {
                    //object is being asynchronously disposed by the ClientSession.Disposed thread - so set the flag
                    IsDisposed = true;

                    lock (LockObject)
                    {
                        //clean up all threads
                        Cleanup();

                        if (_notificationQueue != null)
                        {
                            try
                            {
                                // CompleteAdding wakes the notification worker if it is blocked in
                                // Take, so it can leave its loop.
                                _notificationQueue.CompleteAdding();
                            }
                            catch { ; }
                        }

                        //clean up all session specific resources
                        if (ClientInfoObject != null)
                        {
                            // Any database backlog rows for this session id are removed here;
                            // failures are ignored.
                            try
                            {
                                //this apparently synchronous call to the database gets called last and is done on the
                                //user interface thread - we should count on it sucking up some time
                                ServiceRequest(typeof(IDataServiceEngine).FullName, "ExecuteStoredProcedure", new object[] {new NotificationBacklog_Delete_SP(ClientInfoObject.SessionId)});
                            }
                            catch (Exception /*excp*/) { }
                        }


                        //raise our event to inform the engine that the session is going down, inform it of our guid
                        if (Disposing != null)
                            Disposing(this, new EventArgs());


			            //In the event we have called CallBackChannelFaulted to dispose - there is no need to call Close as this will block
			            if (!IsChannelClosing)
			            {
				            //dispose our incoming channel
				            if(ClientInfoObject != null && ClientInfoObject.IncomingChannel != null)
				            {
					            try
					            {
						            ClientInfoObject.IncomingChannel.Close(new TimeSpan(0, 0, 5)); //allow 5 secs to notify of shutdown prior to ungracefully cutting off comms
					            }
					            catch (System.Exception /*excp*/)
					            {
						            try
						            {
                                        if (ClientInfoObject.IncomingChannel != null)
                                            ClientInfoObject.IncomingChannel.Abort();
                                    }
                                    catch (System.Exception)
                                    {
                                    }
                                }
				            }

                            //dispose our callback channel
                            if (CallbackChannel != null)
                            {
                                try
                                {
                                    //allow 5 secs to notify of shutdown prior to ungracefully cutting off comms
                                    ((IClientChannel)CallbackChannel).Close(new TimeSpan(0, 0, 5)); 
                                    ((IClientChannel)CallbackChannel).Dispose();
                                }
                                catch (System.Exception /*excp*/)
                                {
                                    try
                                    {
                                        ((IClientChannel)CallbackChannel).Abort();
                                        ((IClientChannel)CallbackChannel).Dispose();
                                    }
                                    catch (System.Exception /*excp*/)
                                    {
                                    }
                                }
                                // Cleared so later senders find no channel.
                                CallbackChannel = null;
                            }

                        }

                        if (_notificationQueue != null)
                        {
                            try
                            {
                                // The queue is disposed last, after CompleteAdding, so a pending
                                // Take in the worker ends with an exception the worker already
                                // catches.
                                _notificationQueue.Dispose();
                            }
                            catch{ }
                        }
                    }
                }
            }
            catch (Exception /*excp*/)
            {
            }
            finally
            {
                //decouple the incoming channel - since there are two references to it, one is in the ClientInfoObject.IncomingChannel for the bindings to provide properties
                //and the other is in the operation context in the calling method, disposing the channel twice causes serious problems
                if (ClientInfoObject != null)
                        ClientInfoObject.IncomingChannel = null;

                // Unsubscribing from the static engine event releases the engine's reference to
                // this session.
                ClientInterfaceEngine.Disposing -= new EventHandler(ClientInterfaceEngine_Disposing);
            }
        }

        #endregion

        #region Public Methods

        internal ClientInfo ClientInfo
        {
            get 
            {
                return ClientInfoObject;
            }
            set 
            {
                ClientInfoObject = value;
            }
        }

        internal virtual String MachineName
        { 
            get 
            {
                // An empty string is returned before the session has ClientInfo.
                if (ClientInfoObject == null)
                    return "";

                return ClientInfoObject.MachineName;
            }
        }


        public List<ClientInfo> GetClientsInfo()
        {
            List<ClientInfo> clients;

            //attempt to retrieve the clients
            clients = ClientInterfaceEngine.Instance.GetClientsInfo();
            
            //when asked for client connections, the master will retrieve connections from itself and all connected satellites, 
            //in this situation, don't dup the remote connections to the satellites
            if(ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
            {
                clients = clients.Where(c => c.IsPrimaryRemoteConnection == true).ToList();
            }
            else //satellites will NOT broadcast remote connections
            {
                clients = clients.Where(c => c.IsRemoteClient == true).ToList();
            }
            return clients;
        }

        /// <summary>
        /// This method gets around WCF's issue with the Net.Tcp binding not being able to take <cref>System.Object</cref> as a parameter.
        /// Since all client calls are defined as services and this method gets hooked as a service - we have to call the normal <cref>ServiceRequest</cref> from here.
        /// </summary>
        /// <param name="serviceName"></param>
        /// <param name="request"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public ServerResult ServiceRequestInterop(string serviceName, string request, object[] args)
        {
            return this.ServiceRequest(serviceName, request, args);
        }

        public ServerResult ValidateUser(byte[] encryptedUserName, byte[] encryptedPassword)
        {
            // Requires NegotiateKeyExchange first, because the user name and password arrive
            // RSA-encrypted with the server key.
            CoreOperator coreOperator = TORLEVO.Enterprise.Common.Services.EnterpriseAuthorizationService.CurrentProvider.RetrieveOperator(_serverEncryption.RSADecryptString(encryptedUserName), null) as CoreOperator;

            // In load balancer deployments the proxy credentials, with both user name and password
            // equal to RemoteProxyAccess, are accepted without a hash check, provided an operator
            // with that name exists.
            if(coreOperator != null &&
                CoreEnvironment.CrossfireDeployment == DeploymentType.LoadBalancer && 
                _serverEncryption.RSADecryptString(encryptedUserName).Equals(LoadBalancerFactory.RemoteProxyAccess) && 
                _serverEncryption.RSADecryptString(encryptedPassword).Equals(LoadBalancerFactory.RemoteProxyAccess))
            {
                return new ServerResult(coreOperator.ObjectKey);
            }

            if (coreOperator != null && SHA384PasswordHash.ComparePasswordToHash(_serverEncryption.RSADecryptString(encryptedPassword), coreOperator.EncodedPassword, coreOperator.Salt))                 
            {
                return new ServerResult(coreOperator.ObjectKey);
            }
            else if (coreOperator != null)
            {
                // A known operator with a wrong password gets BAD_CREDENTIALS. An unknown name
                // gets INVALID_OPERATOR carrying the decrypted name.
                return new ServerResult(new CrossFireException(new CrossFireServiceFault(typeof(IClientSession), "BAD_CREDENTIALS")));
            }
            else
            {
                return new ServerResult(new CrossFireException(new CrossFireServiceFault(typeof (IClientSession), "INVALID_OPERATOR", new object [] { _serverEncryption.RSADecryptString(encryptedUserName) })));
            }
        }

        public ServerResult ValidateCustomUser(String usernameTag, byte[] encryptedPassword)
        {
            object retVal = TORLEVO.Enterprise.Common.Services.EnterpriseAuthorizationService.CurrentProvider.RetrieveOperator(usernameTag, _serverEncryption.RSADecryptString(encryptedPassword));
            CoreOperator coreOperator = retVal as CoreOperator;

            if ( coreOperator != null )
            {
                return new ServerResult(coreOperator.ObjectKey);
            }
            else
            {
                // Anything other than a CoreOperator is taken to be the provider's failure result;
                // a null from the provider returns null.
                return (ServerResult)retVal;
            }
        }

        public ServerResult ServiceRequestBasic(byte [] requestData, bool isInterop)
        {
            //Reset Principal
            Thread.CurrentPrincipal = null;

            // The thread principal is cleared first so this request does not run under one left on
            // the thread by an earlier call.
            ServerResult retVal = null;

            // Without a completed key exchange the request is not decrypted, and the caller gets
            // an empty CrossFireException.
            if(this.IsBasicAuthenticationNegotiated)
            {
                //Decrypt the request make sure we have a valid array.
                byte [] decryptedData = _aesEncryption.AESDecrypt(requestData);
                object [] d = null;
                
                //De-Serialize - so that we can continue processing
                if(isInterop)
                {                    
                    // The decrypted payload must decompress to [serviceName, request, args].
                    // Interop clients use the typed decompressor, others the non-interop one.
                    d = CoreCompressionUtility.DeCompress(decryptedData, typeof(object[])) as object[];
                }
                else
                {
                    d = CoreCompressionUtility.DeCompressNonInterop(decryptedData) as object[];
                }


                //Make sure we got the right params - before proceeding, otherwise return null.
                if( d != null && d.Length == 3 )
                {
                    //Process the request
                    ServerResult result = this.ServiceRequest((string)d[0], (string)d[1], (object[])d[2]);

                    //There was an OperationResult, therefore encrypt it and return it back to the caller
                    if(result.OperationResult != null)
                    {
                        // The result is wrapped in a one-element array, compressed the same way as
                        // the request and AES-encrypted. Faults and exceptions are passed back
                        // unencrypted.
                        object [] returnValues = new object[] { result.OperationResult };
                        byte [] resultData = null;
                        if(isInterop)
                        {
                            resultData = CoreCompressionUtility.Compress(returnValues);
                        }
                        else
                        {
                            resultData = CoreCompressionUtility.CompressNonInterop(returnValues);
                        }                        
                        retVal = new ServerResult(this._aesEncryption.AESEncrypt(resultData));
                    }
                    else//Pass through errors
                    {
                        retVal = result;
                    }
                }
            }

            if(retVal == null)
            {
                retVal = new ServerResult(new CrossFireException());
            }

            return retVal;
        }
        
        /// <summary>
        /// This method is the main conduit through which all services are called on objects.
        /// </summary>
        /// <remarks>
        /// This method is the primary method by which client calls are passed to the ServerComponentFramework and after ensuring that the client is authorized for the method
        /// being called, it proceeds to call the method on the class.
        /// </remarks>
        /// <param name="serviceName">The name of the service to be called.</param>
        /// <param name="request">The action to be performed on the service.</param>
        /// <param name="args">Parameters of the service that are required.</param>
        /// <returns>The return value of the service with the method called.</returns>
        public ServerResult ServiceRequest(string serviceName, String request, object[] args)
        {
            //shutdown in progress
            if(ClientInterfaceEngine.Instance.CriticalExceptionNoServiceRequests != null)
                return new ServerResult(ClientInterfaceEngine.Instance.CriticalExceptionNoServiceRequests);


            //reset the thread data
            try
            {
                //we are within a service request - set the thread data to indicate this
                ThreadData.StartServiceRequest();

                //set all context specific thread data
                ServerResult retServerResult = SetServiceRequestData();
                if (retServerResult != null)
                    return retServerResult;

                //enhanced loggin notification of events?
                if (serviceName.StartsWith("*"))
                {
                    // A service name starting with "*" carries the enhanced-logging stack as its
                    // first argument. The stack is moved to thread data and removed from args, and
                    // the "*" is stripped even when args are empty. Example: ("*Svc", [stack, a,
                    // b]) becomes ("Svc", [a, b]); ("*Svc", [stack]) becomes ("Svc", null).
                    try
                    {
                        if (args != null && args.Length != 0)
                        {
                            ThreadData.SetValue("EnhancedLoggingStack", args[0], true);

                            if (args.Length == 1)
                                args = null;
                            else
                            {
                                List<object> tempArgs = new List<object>(args);
                                tempArgs.RemoveAt(0);
                                args = tempArgs.ToArray();
                            }
                        }
                    }
                    finally
                    {
                        serviceName = serviceName.Remove(0, 1);
                    }
                }

                //always allow ILoadBalancer for identity resolution
                if (CoreEnvironment.CrossfireDeployment == DeploymentType.LoadBalancer && OperationContext.Current != null && ClientInfoObject.IsRemoteClient && string.Compare(serviceName, typeof(ILoadBalancer).FullName, true) != 0)
                {
                    // Under a load balancer, remote clients may call only ILoadBalancer, with the
                    // name compared case-insensitively. Any other service gets an empty fault.
                    return new ServerResult(new CrossFireServiceFault());
                }

                //dump it
                if (ClientInterfaceEngine.ClientInterfaceEngineTrace.TraceVerbose)
                {
                    string[] tempArgs;

                    if (args != null)
                    {
                        tempArgs = new string[args.Length];
                        for (int i = 0; i < args.Length; i++)
                        {
                            tempArgs[i] = (args[i] == null) ? "Null" : args[i].ToString();
                        }
                    }
                    else
                    {
                        tempArgs = new string[] { "None" };
                    }

                    Trace.WriteLine(string.Format("ServiceRequest:\n ServiceName: {0}\nRequest:{1}\nArgs:\n{2}", serviceName, request, string.Join("\n", tempArgs)));
                }
                //mis-matched identity
                if (OperationContext.Current != null && ClientInfoObject.ClientType != ClientType.Local)
                {
                    //if we are remote - the new CLR will set the principle block which must be cleared out so that the authentication
                    //of the new message will run under the proper user, NEVER ALLOW impersonation in the core object's classes
                    Thread.CurrentPrincipal = null;
                }
                else if (OperationContext.Current == null && ClientInfoObject.ClientType == ClientType.Local)
                {
                    // In-process local calls run under the principal captured in SetupClient;
                    // remote calls run with no thread principal.
                    Thread.CurrentPrincipal = LocalPrincipal;
                }




                //call the requested service
                object result = null;
                // Services flagged as remote are forwarded through the engine, and their result is
                // returned as is, without the logging below.
                if (ServiceRequestUtil.IsRemoteService(serviceName) == true)
                {
                    return ClientInterfaceEngine.Instance.RemoteServiceRequest(serviceName, request, args, this.ClientInfo.ClientType);
                }
                else
                {

                    try
                    {
                        // A non-null value here is the authorization failure and is returned
                        // instead of invoking the service.
                        result = this.CheckServiceRequestAuthorization(serviceName, request, args);

                        //service request authorization pass?
                        if (result == null)
                        {
                            result = ServiceRequestUtil.InvokeService(serviceName, request, args, this.ClientInfo.ClientType);
                        }
                    }
                    catch (MissingMethodException excp)
                    {
                        // Clients get only a generic CROSSFIRE_SERVICE_EXCEPTION fault; the
                        // details go to the event log.
                        CrossFireServiceFault fault = new CrossFireServiceFault(typeof(IClientSession), "CROSSFIRE_SERVICE_EXCEPTION");

                        ClientInterfaceEngine.Instance.EventLogWriter.WriteLogEntry(excp, EventLogEntryType.Error);

                        //return the result, so the calling process knows what went wrong
                        return new ServerResult(fault);
                    }


                    catch (TargetInvocationException excp)
                    {
                        string[] tempArgs;
                        string exceptionMessage;
                        CrossFireServiceFault fault;


                        if (args != null)
                        {
                            tempArgs = new string[args.Length];
                            for (int i = 0; i < args.Length; i++)
                            {
                                tempArgs[i] = (args[i] == null) ? "Null" : args[i].ToString();
                            }
                        }
                        else
                        {
                            tempArgs = new string[] { "None" };
                        }

                        exceptionMessage = string.Format("ServiceRequest:\n ServiceName: {0}\nRequest:{1}\nArgs:\n{2}", serviceName, request, string.Join("\n", tempArgs));
                        exceptionMessage += "\nError: " + excp.Message;

                        fault = new CrossFireServiceFault(typeof(IClientSession), "CROSSFIRE_SERVICE_EXCEPTION");


                        ClientInterfaceEngine.Instance.EventLogWriter.WriteLogEntry(exceptionMessage, EventLogEntryType.Error);

                        //return the result, so the calling process knows what went wrong
                        return new ServerResult(fault);
                    }
                    catch (Exception excp)
                    {
                        string[] tempArgs;
                        string exceptionMessage;
                        bool writeExcEvent;
                        CrossFireServiceFault fault;
                        ICrossFireException cfExc;

                        if (args != null)
                        {
                            tempArgs = new string[args.Length];
                            for (int i = 0; i < args.Length; i++)
                            {
                                tempArgs[i] = (args[i] == null) ? "Null" : args[i].ToString();
                            }
                        }
                        else
                        {
                            tempArgs = new string[] { "None" };
                        }

                        exceptionMessage = string.Format("ServiceRequest:\n ServiceName: {0}\nRequest:{1}\nArgs:\n{2}", serviceName, request, string.Join("\n", tempArgs));

                        writeExcEvent = true;

                        cfExc = excp as ICrossFireException;
                        if (cfExc != null)
                        {
                            // Exceptions that opt out through WriteExceptionToEventLog skip the
                            // detailed entry with arguments and stack. The exception is still
                            // logged below.
                            writeExcEvent = cfExc.WriteExceptionToEventLog;
                        }

                        if (writeExcEvent)
                        {
                            exceptionMessage += "\nError: " + excp.Message + "\n" + excp.StackTrace;
                            ClientInterfaceEngine.Instance.EventLogWriter.WriteLogEntry(exceptionMessage, EventLogEntryType.Error, false);
                        }
                    
                        fault = new CrossFireServiceFault(typeof(IClientSession), "CROSSFIRE_SERVICE_EXCEPTION");


                        ClientInterfaceEngine.Instance.EventLogWriter.WriteLogEntry(excp, EventLogEntryType.Error);

                        //return the result, so the calling process knows what went wrong
                        return new ServerResult(fault);
                    }

                    ServerResult    serverResult = result as ServerResult;
                    if(serverResult != null)
                    {
                        if(serverResult.Exception != null)
                        {
                            bool writeExceptionToEL = true;

                            ICrossFireException scExc = serverResult.Exception as ICrossFireException;
                            if(scExc != null)
                                writeExceptionToEL = scExc.WriteExceptionToEventLog;


                            // The inner exception, when present, is logged instead of its wrapper.
                            Exception exc = null;
                            exc = serverResult.Exception.InnerException;
                            if(exc == null)
                                exc = serverResult.Exception;

                            if(writeExceptionToEL)
                            {
                                string[]    tempArgs;
                                string      exceptionMessage;

                                if(args != null)
                                {
                                    tempArgs = new string[args.Length];
                                    for(int i = 0; i < args.Length; i++)
                                    {
                                        tempArgs[i] = args[i] == null ? "Null" : args[i].ToString();
                                    }
                                }
                                else
                                    tempArgs = new string[] { "None" };

                                exceptionMessage = String.Format("ServiceRequest:\n ServiceName: {0}\nRequest:{1}\nArgs:\n{2}\nError: {3}\n\nStackTrace: {4}", serviceName, request, String.Join("\n", tempArgs), exc.Message, exc.StackTrace);

                                ClientInterfaceEngine.Instance.EventLogWriter.WriteLogEntry(exceptionMessage, EventLogEntryType.Error, false);
                            }
                        }
                    }
                    else
                    {
                        // Plain return values are wrapped so callers always receive a
                        // ServerResult.
                        serverResult = new ServerResult(result);
                    }

                    return serverResult;
                }
            }
            catch (Exception excp)
            {
                // Anything thrown outside the service call, such as in thread data or tracing, is
                // returned to the client as the exception itself.
                return new ServerResult(excp);
            }
            finally
            {
                // Balances StartServiceRequest. The shutdown check at the top returns before
                // either call.
                ThreadData.EndServiceRequest();
            }
        }


        private ServerResult SetServiceRequestData()
        {
            if (CallerContext.ProxiedRequest == true)
            {
                // Proxied requests keep the caller data already on the thread.
                return null;
            }
            if (ClientInfoObject != null)
            {
                //the client version number must be available in services in the CIE.
                if (ClientInfoObject.ClientType != ClientType.Local)
                {
                    // Only non-local clients carry product and SDK versions; for local sessions
                    // these thread values are left as they are.
                    ThreadData.SetValue("ProductVersion", ClientInfoObject.ProductVersion, true);

					//Need to carry the sdk version in case the object being created at data service layer needs to be persisted out of version
					ThreadData.SetValue("SDKVersion", ClientInfoObject.SDKVersion, true);
                }

                //always stamp with the correct caller and application  :  08/15/2008 Added rehydrate incase the HT for CALLER has been serialized via notification
                ClientInfo caller = null;
                String windowsPrincipal = (String)ThreadData.GetValue("CALLER");

				// If we are and Application Gateway and just Rehydrate from thread data. Because we could have cache calls occuring.
				if(CoreEnvironment.CrossfireDeployment == DeploymentType.ApplicationGateway && windowsPrincipal != null)
				{
					// At an application gateway with CALLER already set, the caller is the
					// gateway's own connection. Otherwise it is the session owning the current
					// operation context, falling back to this one.
					caller = ClientServerConnection.Instance.ClientInfo;
				}
				else
				{
					caller = ClientInterfaceEngine.Instance.GetClientInfoForSession(OperationContext.Current);

					if (caller == null)
						caller = ClientInfoObject;
				}

                ThreadData.SetValue("CALLER", caller.WindowsPrincipal, true);
                ThreadData.SetValue("APPLICATION", caller.ApplicationName, true);
                CallerContext.ActiveClientInfo = caller;

                //Ensure that current thread data host workstation id is set as primary WS connected.
                if(WorkstationConnected != null)
                    CallerContext.ActiveWorkstationID = WorkstationConnected.GUID;

				// The gate applies only while the operator and workstation are valid. Non-local
				// requests before setup completes, or while external connections are refused, get
				// SERVER_SHUTDOWN_NOTIFICATION with this server's machine name.
				if (_isValidOperatorAndWorkstation)
				{
					//If application server may not be valid in satellite/master configuration
					if (ClientInfoObject.ClientType != ClientType.Local && (!CoreEnvironment.AcceptExternalConnections || !_setupComplete))
					{
						return new ServerResult(new CrossFireServiceFault(typeof(IClientSession), "SERVER_SHUTDOWN_NOTIFICATION", new object[] { CoreEnvironment.MachineName }));
					}
				}
            }
            //not having a session is an error - we must have a client reference
            else
            {
                // A session without ClientInfo cannot attribute the request, so it is refused.
                return new ServerResult(new CrossFireServiceFault(typeof(IClientSession), "CROSSFIRE_SERVICE_EXCEPTION"));
            }


            //success
            return null;
        }


        /// <summary>
        /// This method determines whether the Client is Authorized to Execute the underlying service<see cref="ServiceRequest">request</see> submitted by the client.
        /// </summary>
        internal ServerResult CheckServiceRequestAuthorization(string serviceName, string request, object[] args)
        {

            //if we've been disposed - don't send any requests - the stack unwind from the parent call needs a graceful exit
            if (IsDisposed)
            {
                return null;
            }

            try
            {
                // The provider returns null to allow the request. A fault, or an exception it
                // throws, becomes the ServerResult returned to the caller.
                CrossFireServiceFault crossFireServiceFault = TORLEVO.Enterprise.Common.Services.EnterpriseAuthorizationService.CurrentProvider.AllowServiceRequest(this.ClientInfo, serviceName, request, args);

                if (crossFireServiceFault != null)
                {
                    return new ServerResult(crossFireServiceFault);
                }
            }
            catch (Exception e)
            {
                return new ServerResult(e);
            }
            return null;
        }

        /// <summary>
        /// This method unregisteres the current session from the CIE.  Any objects previously registered for.
        /// </summary>
        /// <see cref="RegisterTypeLevelNotification"/>
        /// <param name="eventArgsType"></param>
        /// <param name="typesToRemove"></param>
        /// <remarks>
        /// This method allows notification to be cleared, either completely by passing null for typesToRemove or by passing a valid types to remove array.
        /// </remarks>
        public void UnregisterTypeLevelNotification(string eventArgsType, string[] typesToRemove)
        {
            try
            {
                Hashtable registeredTypes = null;

                lock (_typeLevelNotificationServices.SyncRoot)
                {
                    registeredTypes = _typeLevelNotificationServices[eventArgsType] as Hashtable;

                    if (registeredTypes != null)
                    {
                        // A null or empty list drops every registration for this event type,
                        // including a global one. An event type with no registration is a no-op.
                        if (typesToRemove == null || typesToRemove.Length == 0)
                        {
                            _typeLevelNotificationServices.Remove(eventArgsType);
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                }

                lock (registeredTypes.SyncRoot)
                {
                    // Removing specific names leaves a global (_allTypes) entry in place. A table
                    // emptied this way stays registered but matches no sender.
                    foreach (string typeName in typesToRemove)
                    {
                        registeredTypes.Remove(typeName);
                    }

                    if (ClientInterfaceEngine.ClientInterfaceEngineTrace.TraceInfo)
                    {
                        StringBuilder arguments = new StringBuilder();

                        if (typesToRemove != null)
                            for (int i = 0; i < typesToRemove.Length; i++)
                                arguments.AppendFormat("{0}\n", typesToRemove[i]);


                        Trace.WriteLine(string.Format("UnregisterTypeLevelNotification: \n{0}\n{1}\n{2}\n{3}",
                            eventArgsType,
                            ClientInfoObject.ApplicationName,
                            ClientInfoObject.NotificationCallback,
                            (typesToRemove == null ? "All" : arguments.ToString()))
                        );

                    }
                }
            }
            catch (Exception excp)
            {
                // As with registration, a failure here disposes the session.
                ClientInterfaceEngine.Instance.EventLogWriter.WriteLogEntry(excp, EventLogEntryType.Error);
                Dispose();
            }
        }

        /// <summary>
        /// This method registeres the current session to receive events where the specified types match the sources of the events.
        /// </summary>
        /// <param name="typesRequested">Requested types being registered.</param>
        /// <param name="eventArgsType">The event's arguments to register for.</param>
        /// <param name="notificationReturnOptions">Indicates how to return notifications that arrive matching this registration.</param>
        /// <param name="filterNotificationBy">A list of strings that indicate filter notifications to contain one of the strings in your collection.  Null will cause an unfiltered notification.</param>
        /// <param name="overwriteExistingRegistration">Determines if the existing registration should be overwritten or appended.</param>
		/// <see cref="UnregisterTypeLevelNotification"/>
        /// <remarks>
        /// This method allows notifications to be received from clients or other server-side services.  Deriving all events from EventArgs will allow
        /// server-side notification of classes changing as well or changes within the engine itself with the events CIE raises.
        /// </remarks>
        public void RegisterTypeLevelNotification(string[] typesRequested, string eventArgsType, NotificationReturn notificationReturnOptions, List<string []> filterNotificationBy, bool overwriteExistingRegistration)
		{
            // When filterNotificationBy is given, it must hold one entry per requested type, in
            // the same order. The caller's list is extended in place by the loop below. An empty
            // list is treated as null, meaning unfiltered.
            try
            {
                //allow empty filter notification by arrays
                if(filterNotificationBy != null && filterNotificationBy.Count == 0)
                    filterNotificationBy = null;


                if (ClientInterfaceEngine.ClientInterfaceEngineTrace.TraceInfo)
                {
                    StringBuilder arguments = new StringBuilder();

                    // The trace indexes filterNotificationBy by type position, so it relies on the
                    // filter list being at least as long as typesRequested.
                    if (typesRequested != null)
                        for (int i = 0; i < typesRequested.Length; i++)
                            arguments.AppendFormat("{0}: {1}\n", typesRequested[i], filterNotificationBy == null || filterNotificationBy[i] == null ? "ALL" : string.Join(", ", filterNotificationBy[i]));

                    Trace.WriteLine(string.Format("RegisterTypeLevelNotification: \n{0}\n{1}\n{2}\n{3}\n{4}",
                        eventArgsType,
                        ClientInfoObject.ApplicationName,
                        ClientInfoObject.NotificationCallback,
                        (typesRequested == null ? "All" : arguments.ToString()),
                        notificationReturnOptions.ToString())
                    );

                }

                Hashtable registeredTypes = null;
                lock (_typeLevelNotificationServices.SyncRoot)
                {
                    registeredTypes = _typeLevelNotificationServices[eventArgsType] as Hashtable;

                    if (registeredTypes == null)
                    {
                        // Counts event types that gained their first registration in this session.
                        if (CounterHelperFactory.UsePerformanceCounters)
                            PerformanceCounters.NotificationTypesRegistered.Increment();

                        registeredTypes = new Hashtable();
                        _typeLevelNotificationServices[eventArgsType] = registeredTypes;
                    }
                }

                //register for all types
                if (typesRequested == null || typesRequested.Length == 0)
                {
                    if (CounterHelperFactory.UsePerformanceCounters)
                        PerformanceCounters.ClientsRegisteringAllNotificationTypes.Increment();

                    lock (registeredTypes.SyncRoot)
                    {
                        // The global entry is keyed by this session's _allTypes Guid, which cannot
                        // equal any type-name string key. It is checked before type-specific
                        // entries when notifications are matched.
                        registeredTypes[_allTypes] = new KeyValuePair<NotificationReturn, string[]>(notificationReturnOptions, null);
                    }
                }
                //register specific types
                else
                {
                    List<String> newTypesToAdd = new List<string>(typesRequested);

                    // newTypesToAdd grows while it is walked. The types found for an interface or
                    // base class are appended and then visited by this same loop, so the whole
                    // hierarchy is registered. filterNotificationBy gets a matching entry for each
                    // appended type, so index i always points at the filter for newTypesToAdd[i].
                    // Example: types [T] with filters [["State"]]; if the lookup for T returns A
                    // and B, the lists become [T, A, B] and [["State"], ["State"], ["State"]].
                    for (int i = 0; i < newTypesToAdd.Count; i++)
                    {
                        string typeName = newTypesToAdd[i];

                        lock (registeredTypes.SyncRoot)
                        {
                            // Overwriting removes the earlier entry first, so the new options and
                            // filter replace it instead of being merged below.
                            if (overwriteExistingRegistration)
                                registeredTypes.Remove(typeName);


                            Type type = TypeManager.Instance[typeName];
                            if (type == null)
                            {
                                if (ClientInterfaceEngine.ClientInterfaceEngineTrace.TraceWarning)
                                {
                                    Trace.WriteLine(string.Format("Attempted registration of unknown type: {0}\nRegistration ignored.", typeName));
                                }
                                // Unknown types are skipped without a fault. Nothing is appended
                                // for them, so the filter list stays aligned.
                                continue;
                            }

                            Type[] typeList;
                            if (type.IsInterface)
                            {
                                typeList = TypeManager.Instance.FindTypesByInterface(type);
                            }
                            else
                            {
                                typeList = TypeManager.Instance.FindTypesByBase(type);
                            }

                            if (typeList != null)
                            {
                                for (int j = 0; j < typeList.Length; j++)
                                {
                                    newTypesToAdd.Add(typeList[j].FullName);
                                    if (filterNotificationBy != null)
                                    {
                                        filterNotificationBy.Add(filterNotificationBy[i]);
                                    }
                                }
                            }

                            if (!registeredTypes.Contains(typeName))
                            {
                                registeredTypes[typeName] = new KeyValuePair<NotificationReturn, string[]>(notificationReturnOptions, (filterNotificationBy == null ? null : filterNotificationBy[i]));
                            }
                            else
                            {
                                //Having multiple IDSOC or IDSDA objects register could cause the return options to conflict, in this case use SyncedProperties on both objects.

                                //get the current registered notification
                                KeyValuePair<NotificationReturn, string[]> currentRegistration = (KeyValuePair<NotificationReturn, string[]>)registeredTypes[typeName];
                                NotificationReturn notificationReturn = currentRegistration.Key;
                                string[] properties = currentRegistration.Value;

                                //combine the properties if any of them are null, use full object
                                if (filterNotificationBy != null && filterNotificationBy[i] != null && currentRegistration.Value != null)
                                {
                                    List<string> existingProperties = new List<string>(currentRegistration.Value);
                                    for (int j = 0; j < filterNotificationBy[i].Length; j++)
                                    {
                                        string property = filterNotificationBy[i][j];
                                        if (!existingProperties.Contains(property))
                                        {
                                            existingProperties.Add(property);
                                        }
                                    }
                                    properties = existingProperties.ToArray();
                                }
                                else
                                {
                                    properties = null;
                                }

                                //combine the return options, favoring the more specific request first
                                if (notificationReturnOptions == NotificationReturn.SyncedProperties)
                                {
                                    notificationReturn = notificationReturnOptions;
                                }
                                else if (notificationReturnOptions == NotificationReturn.Optimized && notificationReturn == NotificationReturn.NotificationObject)
                                {
                                    notificationReturn = notificationReturnOptions;
                                }

                                registeredTypes[typeName] = new KeyValuePair<NotificationReturn, string[]>(notificationReturn, properties);
                            }
                        }
                    }
                }
            }
            catch (Exception excp)
            {
                // Any failure while registering ends the whole session, not just this
                // registration.
                ClientInterfaceEngine.Instance.EventLogWriter.WriteLogEntry(excp, EventLogEntryType.Error);
                Dispose();
            }
        }


        /// <summary>
        /// This property returns true if the key exchange with the client has been negotiated.
        /// </summary>
        private bool IsBasicAuthenticationNegotiated
        {
            get 
            {
                // True once NegotiateKeyExchange has run for this session.
                return ( this._clientEncryption != null );
            }
        }

        /// <summary>
        /// This method negotiates communications encryption with the client.
        /// </summary>
        /// <remarks>
        /// This method takes the public key created by the client and returns the server's public key together with
        /// the session's AES key and IV encrypted with the client's key.
        /// </remarks>
        /// <param name="clientParams">A PublicKey created by the client used for establishing encrypted communication sessions.</param>
        /// <returns>The server public key, the encrypted AES key and the encrypted AES IV.</returns>
        public ServerResult NegotiateKeyExchange(System.Security.Cryptography.RSAParameters clientParams)
        {
            ServerResult retVal = null;

            try
            {
                //From this point encrypted communication is expected
                if(this._clientEncryption == null)
                {
                    // Keys are created once per session. Later calls ignore clientParams and
                    // return the same server key, with the AES key and IV encrypted for the first
                    // client key.
                    this._clientEncryption = new RSACryptography(clientParams);
                    this._serverEncryption = new RSACryptography();
                    this._aesEncryption = new AESCryptography();
                }

                // Result layout: [server public RSA parameters, AES key encrypted for the client,
                // AES IV encrypted for the client].
                retVal = new ServerResult(new object[3] { this._serverEncryption.PublicRSAParams, this._clientEncryption.RSAEncrypt(this._aesEncryption.Key), this._clientEncryption.RSAEncrypt(this._aesEncryption.IV) });
            }
            catch(System.Security.Cryptography.CryptographicException excp)
            {
                retVal = new ServerResult(excp);
            }

            return retVal;
        }
        public ServerResult Ping(ClientInfo clientInfo)
        {
            try {
                //return value - indicating success
                ServerResult result = new ServerResult();

                //if we've been disposed - don't send any requests - the stack unwind from the parent call needs a graceful exit
                if (IsDisposed)
                {
                    return result; //return success as this may cause an exception for the client if they attempt to reconnect otherwise
                }

                //default flag - allow shutdown for remote clients
                bool isSatelliteAllowingShutdown = CoreEnvironment.AcceptExternalConnections;

                //local clients will ALWAYS receive notice of the pending CF shutdown - so prior to this shutdown a local ping won't succeed
                if (CoreEnvironment.AcceptExternalConnections == false && clientInfo != null && clientInfo.ClientType != ClientType.Local)
                {
                   // While external connections are refused, any non-local client that identifies
                   // itself gets an empty fault and is not initialized.
                   result.Fault = new CrossFireServiceFault();
                   return result;
                }

                //the programming interface will allow the identification of the client via calling Ping (clientInfo) prior to setting the application name or ID
                if (clientInfo == null)
                {
                    //it must be subsequent pings - don't reinit because we won't have client info
                    if (ClientInfoObject == null)
                    {
                         //the ping will return an array of objects if connected to indicate the sessionid and PartitionID of the session
                        result = new ServerResult(new object[] { });
                    }
                    else
                    {
                        //determine if Dose service should be publishing log messages out.
                        if (ClientInfoObject.ClientType != ClientType.Local && ClientInfoObject.EnableEnhancedLogging != CoreEnvironment.EnableEnhancedLogging)
                        {
                            // Keepalive pings get session data back only when the enhanced-logging
                            // setting differs from what the client last saw; otherwise the reply
                            // carries no data. The array layout is [SessionId, ActivePartition,
                            // server machine name, enhanced-logging flag].
                            result = new ServerResult(new object[] { OperationContext.Current.SessionId, ClientInfoObject.ActivePartition, CoreEnvironment.MachineName, CoreEnvironment.EnableEnhancedLogging });
                        }

                        ClientInfoObject.EnableEnhancedLogging = CoreEnvironment.EnableEnhancedLogging;
                    }


                    return result;
                }

                //check our login conditions
                if (clientInfo != null)
                {
					// Initialization runs only while external connections are accepted, or for
					// in-process calls without an operation context.
					if (isSatelliteAllowingShutdown == true || OperationContext.Current == null)
					{
						if (IsInitialized == true)
						{

							if (ClientInfoObject.IsRemoteClient())
							{
								//if the remote client (satellite or remote proxy) has changed update to the new connection
								if (ClientInfoObject.Equals(clientInfo) == false)
								{
									//although this is a new ID - we still need the existing principal and operator name in case of a satellite 
									//connection - the satellite sends up the HIGHEST privilege of the users connected, but doesn't know which
									//user is generating the event - loading it from the real client info will load up the WindowsPrincipal and operator
									//for the ACTUAL user of the client application so don't stomp it
									clientInfo.WindowsPrincipal = ClientInfoObject.WindowsPrincipal;
									clientInfo.OperatorName = ClientInfoObject.OperatorName;

									//stop channel from monitoring old channel for disposal
									ClientInfoObject.IncomingChannel.Closing -= new EventHandler(IncomingChannel_Closing);

                                    //replace the client info object with the pinging client
                                    ClientInfoObject = clientInfo;

									//since a client must have been reconnecting because of a timeout or chanel fault, we need to 
									//monitor the incoming channel for disposal
									ClientInfoObject.IncomingChannel = OperationContext.Current.Channel;
									// The Closing handler is moved from the previous incoming
									// channel to the new one. Otherwise a close of the old channel
									// would still mark this reconnected session as closing.
									ClientInfoObject.IncomingChannel.Closing += new EventHandler(IncomingChannel_Closing);

									//ensure proper session id
									ClientInfoObject.SessionId = OperationContext.Current.SessionId;

                                    //Dose could be down so we are forcing to have it running.
                                    ClientInfoObject.EnableEnhancedLogging = CoreEnvironment.EnableEnhancedLogging;

                                    //notify the client that the session has changed so that it can serialize onto this new session properly.
                                    ClientInterfaceEngine.Instance.UpdateClientSession(ClientInfoObject);
                                }

                                result = new ServerResult(new object[] { OperationContext.Current.SessionId, ClientInfoObject.ActivePartition, CoreEnvironment.MachineName, CoreEnvironment.EnableEnhancedLogging });
                            }
                            else if (ClientInfoObject.ClientType == ClientType.LocalProxy && CoreEnvironment.EnableEnhancedLogging != clientInfo.EnableEnhancedLogging)
                            {
                                result = new ServerResult(new Object[] { clientInfo.SessionId, clientInfo.ActivePartition, CoreEnvironment.MachineName, CoreEnvironment.EnableEnhancedLogging });
                            }
                            return result;
                        }

                        //return the session and partitoning information
                        if (OperationContext.Current != null)
						{
							int partitionId;
							//Get the partition id from the client info, as the pings sent from some refit clients have the PartitionID = NULL
							//if this is a null partition/ suplied it before assigning IsInitialized to true
							if (clientInfo.ActivePartition == -1)
							{
								// An ActivePartition of -1 means the client sent none. The
								// partition of the session returned for a null operation context
								// is used instead.
								partitionId = ClientInterfaceEngine.Instance.GetClientInfoForSession(null).ActivePartition;
							}
							else
							{
								partitionId = clientInfo.ActivePartition;
							}
                            result = new ServerResult(new object[] { OperationContext.Current.SessionId, partitionId, CoreEnvironment.MachineName, CoreEnvironment.EnableEnhancedLogging });
						}

                        //record the operator information
                        if (clientInfo == null)
                        {
                            Trace.WriteLine("clientInfo cannot be null.");
                            result.Fault = new CrossFireServiceFault(typeof(IClientInterfaceEngine), "COMMUNICATION_ERROR_OCCURED");

                            return result;
                        }


                        //copy changes to client info
                        ClientInfoObject = clientInfo;


                        //detect if another connection for this application ID has connected and wants to clear all of the old duplicate sessions
                        //since clearing the sessions may take a few seconds, we can't clear them during init, so we must continue to load the client session information
                        //and allow that connection to then re-query for the duplicate sessions and clear the ones left behind when the init is complete.
                        try
                        {
                            // The lock covers only the duplicate check and the list insert; setup
                            // itself runs outside it. A second Ping for the same ApplicationID
                            // during setup gets COMMUNICATION_ERROR_OCCURED.
                            lock (_registrationLock)
							{
								if (IsInitialized == false)
								{
									//don't register duplicate applications, these would try to setup and fault
									if (IsCurrentlyRegisteringApplication(clientInfo.ApplicationID))
									{
										//allow previous version to continue initializing, bail this init
										return new ServerResult(new CrossFireServiceFault(typeof(IClientInterfaceEngine), "COMMUNICATION_ERROR_OCCURED"));
									}

									//register the app immediately - this will keep other threads from attempting to init the session over and over
									AddRegisteringApplication(clientInfo.ApplicationID);
								}
							}

                            
                            //monitor our incoming channel for disposal
                            if(OperationContext.Current != null)
                            {
                                ClientInfoObject.IncomingChannel = OperationContext.Current.Channel;
                                ClientInfoObject.IncomingChannel.Closing += new EventHandler(IncomingChannel_Closing);

                                //ensure proper session id
                                ClientInfoObject.SessionId = OperationContext.Current.SessionId;

                                //the client channel needs to be pinged every so often to prevent a firewall from silently closing
                                if(ClientPingTimer == null)
                                {
                                    if (ClientInfoObject.ApplicationName.Equals("WebStar"))
                                    {
                                        // Keepalive timing: WebStar sessions are first pinged
                                        // after 15 s and then every 15 s; all others after 5 s and
                                        // then every 60 s.
                                        ClientPingTimer = new Timer(new TimerCallback(PingClientChannel), null, DUETIME_WEB_PING_CLIENTCHANNEL, PERIOD_WEB_PING_CLIENTCHANNEL);
                                    }
                                    else
                                    {
                                        ClientPingTimer = new Timer(new TimerCallback(PingClientChannel), null, DUETIME_PINGCLIENTCHANNEL, PERIOD_PINGCLIENTCHANNEL);
                                    }
                                }

                                //make sure the active partition is set
								//Get the active partition from the connected client info as the clientinfo.ActivePartition = -1 which is invalid.
								if (ClientInfoObject.ActivePartition == -1)
								{
									ClientInfoObject.ActivePartition = ClientInterfaceEngine.Instance.GetClientInfoForSession(null).ActivePartition;
								}
                            }
                            //internal service requests
                            else
                            {
                                // In-process sessions fall back to partition 1 when no reference
                                // session exists, and all use the fixed session id
                                // "CrossFireService".
                                if (ClientInterfaceEngine.Instance.GetClientInfoForSession(null) == null)
									ClientInfoObject.ActivePartition = 1;
								else
									ClientInfoObject.ActivePartition = ClientInterfaceEngine.Instance.GetClientInfoForSession(null).ActivePartition;

                                ClientInfoObject.SessionId = "CrossFireService";
                            }


                            //create the data within the session
                            ThreadData.StartServiceRequest();
                            // Stamps the caller data on this thread before setup. Its result is
                            // ignored because _setupComplete is still false here. A failed setup
                            // leaves IsInitialized false, so the next Ping carrying ClientInfo
                            // runs setup again.
                            this.SetServiceRequestData();

                            //create the guts of the session
                            result.Fault = this.SetupClient();

							//Only consider the Session Initialized when a valid operator and workstation are attached
							IsInitialized = result.Fault == null;
                        }
                        finally
                        {
							if (clientInfo != null)
							{ 
								lock (_registrationLock)
								{
									_applicationsCurrentlyRegistering.Remove(clientInfo.ApplicationID);
								}
							}
                        }
                    }
                }

                //assume successful completion if a fault wasn't returned above
                if (isSatelliteAllowingShutdown == false && result.Fault == null)
                {
                    // While external connections are refused, even a successful ping reports an
                    // empty fault.
                    result.Fault = new CrossFireServiceFault();
                }


                return result;
            }
            catch (Exception excp)
            {
                ClientInterfaceEngine.Instance.EventLogWriter.WriteLogEntry(excp, EventLogEntryType.Error);

                return new ServerResult(excp);
            }
            finally
            {
                ThreadData.EndServiceRequest();
            }
        }

        #endregion

        #region Protected Methods
        
        /// <summary>
        /// This method determines whether the calling session has registered to accept events from the specified NotificationPackage
        /// </summary>
        /// <param name="notificationPackage">The notification package to examine.</param>
        /// <returns>The data to send if the session is registered for notification of this event, otherwise null.</returns>
        protected TransportData RegisteredForNotification(NotificationPackage notificationPackage)
        {
            TransportData       notificationToSend = null;
            Hashtable            registeredTypes = null;
            NotificationReturn  returnType = NotificationReturn.NotificationObject;
            KeyValuePair <NotificationReturn, string []> registeredMethods = default(KeyValuePair<NotificationReturn, string[]>);
            List<string>        targetedSerialization = null; //This will have a list of property names if targeted serialization is in use
            bool                sendNotification = true; //assume success
            RemoteNotificationPackage remotePackage = notificationPackage as RemoteNotificationPackage;
            INotifier           sender = notificationPackage.Sender;
            EventArgs			eventArgs = notificationPackage.EventArgs;


            lock (_typeLevelNotificationServices.SyncRoot)
            {
                // Registrations are looked up by the exact full name of the event-args type.
                // Sender hierarchies were expanded at registration time, but event-args types are
                // not.
                registeredTypes = _typeLevelNotificationServices[eventArgs.GetType().FullName] as Hashtable;

                //none of the clients want this event
                if (registeredTypes == null)
                {
                    return notificationToSend;
                }
            }

            lock (registeredTypes.SyncRoot)
            {
                //am I the global registration?
                if (registeredTypes.ContainsKey(_allTypes))
                {
                    registeredMethods = (KeyValuePair<NotificationReturn, string[]>)registeredTypes[_allTypes];
                }
                //full recognition of sender type
                else if(registeredTypes.Contains(sender.NotificationKey))
                {
                    registeredMethods = (KeyValuePair <NotificationReturn, string []>)registeredTypes[sender.NotificationKey];
                }
                else
                {
                    sendNotification = false;
                }
            }

            
            //we found a match to send the notification to
            if (sendNotification)
            {
                bool blockedByFilter = false;

                //build the filtered list of properties only
                if (registeredMethods.Value != null)
                    targetedSerialization = new List<String>(registeredMethods.Value);

                //value specified
                //lower levels use SyncedProperties because it has high precedence of use than any other object level
                returnType = registeredMethods.Key;

                //attempt to filter global registration and specific object notifications
                if (targetedSerialization != null && !blockedByFilter)
                {
                    // Filtering applies only to event args that implement INotificationFilter;
                    // others are sent regardless of the property list. A notification passes if
                    // any changed property is in the list. Example: filter ["State"] with changed
                    // [Name, State] is sent; changed [Name] alone is blocked.
                    INotificationFilter changedObject = eventArgs as INotificationFilter;

                    if (changedObject != null)
                    {
                        blockedByFilter = true;
                        for (int z = 0; z < changedObject.ChangedProperties.Length; z++)
                        {
                            if (targetedSerialization.Contains(changedObject.ChangedProperties[z].Property))
                            {
                                blockedByFilter = false;
                                break;
                            }
                        }
                    }
                }

                //get out - since we were already blocked
                if (blockedByFilter)
                {
                    return notificationToSend;
                }

                //optimize the notification for transmission
                byte[] optimizedPackage = null;
                DataServiceObject dso = sender as DataServiceObject;
                CoreDSO coreDso = sender as CoreDSO;

                try
                {
					// Payload by return type for remote packages: ObjectKey sends the key array.
					// RetrieveObject sends the optimized array for data-service senders and the
					// actual array otherwise. RetrieveProperties sends no data, and
					// SyncedProperties sends the actual array. When remotePackage is null, Data
					// stays null and Notify delivers the package object itself for local sessions.
					switch (returnType)
					{
						case NotificationReturn.NotificationObject:
							{
								if (remotePackage != null)
								{
									optimizedPackage = remotePackage.KeyArray;
								}
								break;
							}
						case NotificationReturn.Optimized:
							{
								if (dso != null || coreDso != null)
								{
									//just send it
									if (remotePackage != null)
									{
										optimizedPackage = remotePackage.OptimizedArray;
									}
								}
								else
								{
									if (remotePackage != null)
									{
										optimizedPackage = remotePackage.ActualArray;
									}
								}
								break;
							}
						case NotificationReturn.RetrieveProperties:
							{
								break;
							}
						default: //SyncedProperties
							{
								if (coreDso != null)
								{
									// A CoreDSO whose real type derives from DataServiceObject is
									// converted back before sending. The sender is replaced on the
									// package passed in and copied onto remotePackage.
									if (TypeManager.Instance[coreDso.TypeFullName].IsSubclassOf(typeof(DataServiceObject)))
									{
										notificationPackage.Sender = ((CoreDSO)notificationPackage.Sender).ToDataServiceObject();
									}
								}

								if (remotePackage != null)
								{
									remotePackage.Sender = notificationPackage.Sender;
									optimizedPackage = remotePackage.ActualArray;
								}
								break;
							}
					}
				}
                catch (Exception e)
                {
                    // Serialization errors are logged, and the notification is dropped for this
                    // session only; nothing is rethrown.
                    String typename = String.Empty;
                    String senderOriginalTypeName = null;
                    switch(returnType)
                    {
                        case NotificationReturn.NotificationObject:
                            senderOriginalTypeName = remotePackage.Sender.NotificationObject.GetType().FullName;
                            typename = (remotePackage.Sender.NotificationObject as ObjectIdentifier).TypeFullName;
                            break;

                        case NotificationReturn.Optimized:
                            if(coreDso != null)
                            {
                                senderOriginalTypeName = remotePackage.Sender.OptimizedObject.GetType().FullName;
                                typename = coreDso.TypeFullName;
                            }
                            else if(dso != null)
                            {
                                senderOriginalTypeName = remotePackage.Sender.OptimizedObject.GetType().FullName;
                                typename = dso.ClassType.FullName;
                            }
                            else
                            {
                                senderOriginalTypeName = remotePackage.Sender.GetType().FullName;
                            }
                            break;

                        default:
                            senderOriginalTypeName = remotePackage.Sender.GetType().FullName;
                            break;
                    }

                    ClientInterfaceEngine.Instance.EventLogWriter.WriteLogEntry(string.Format("Error serializing notification message:\nSender: {0} {1}\nEventArgs: {2}\nDestination: {3}\nError: {4}",
                        senderOriginalTypeName,
                        !String.IsNullOrEmpty(typename) ? "[" + typename + "]" : "",
                        eventArgs.GetType().Name,
                        ClientInfoObject.ApplicationName,
                        e.Message
                        ), EventLogEntryType.Error);

                    return notificationToSend;
                }
                //trace
                if (ClientInterfaceEngine.TraceClientSessionNotificationSize.TraceInfo && ClientInfoObject.ClientType != ClientType.Local)
                {
                    String typename = String.Empty;
                    String senderOriginalTypeName = null;
                    switch (returnType)
                    {
                        case NotificationReturn.NotificationObject:
                            senderOriginalTypeName = remotePackage.Sender.NotificationObject.GetType().FullName;
                            typename = (remotePackage.Sender.NotificationObject as ObjectIdentifier).TypeFullName;
                            break;

                        case NotificationReturn.Optimized:
                            if (coreDso != null)
                            {
                                senderOriginalTypeName = remotePackage.Sender.OptimizedObject.GetType().FullName;
                                typename = coreDso.TypeFullName;
                            }
                            else if (dso != null)
                            {
                                senderOriginalTypeName = remotePackage.Sender.OptimizedObject.GetType().FullName;
                                typename = dso.ClassType.FullName;
                            }
                            else
                            {
                                senderOriginalTypeName = remotePackage.Sender.GetType().FullName;
                            }
                            break;

                        default:
                            senderOriginalTypeName = remotePackage.Sender.GetType().FullName;
                            break;
                    }


                    Trace.WriteLine(string.Format("{5} Notification:\nSender: {0} {1}\nEventArgs: {2}\nSize: {3} bytes\nDestination: {4}",
                        senderOriginalTypeName,
                        !String.IsNullOrEmpty(typename) ? "[" + typename + "]" : "",
                        eventArgs.GetType().Name,
                        (optimizedPackage == null ? 0 : optimizedPackage.Length),
                        ClientInfoObject.ApplicationName,
                        notificationPackage.IsAsynch ? "Asynchronous" : "Synchronous"
                        ));
                }

                //convert the target to an optimized serialized array
                notificationToSend = new TransportData { Data = optimizedPackage, Method = returnType, IsAsync = notificationPackage.IsAsynch };
            }

            //we do not need to initiate sending this notification
            return notificationToSend;
        }

        /// <summary>
        /// This method sends a notification to the requesting client.  The package to send would have resulted in a mismatch of local and remote identity.
        /// </summary>
        /// <remarks>
        /// No notification can be sent, when the current local and remote identity are not matched.  Therefore notifications are sent prior
        /// to the next ServiceRequest processing.
        /// </remarks>
        /// <seealso cref="Notification"/>
        /// <param name="transportData">Contains the information required to notify the listener of an event.</param>
        protected virtual CrossFireServiceFault SendRemoteNotification(TransportData transportData)
        {
            //no fault is assumed
            CrossFireServiceFault fault = null;

            try
            {
                // A null payload (RetrieveProperties, for instance) is still delivered to remote
                // clients, but skipped for all others.
                byte[]      serializedSender = transportData.Data;
                NotificationReturn returnType = transportData.Method;

                //there is nothing to send
                if (serializedSender == null && !ClientInfoObject.IsRemoteClient)
                {
                    return fault;
                }
            
                //if we've been shutdown, don't try sending, or we will lock the Cache if it's thread is being used to deliver notifications
                if (this.IsChannelClosing || this.IsDisposed)
                {
                    return fault;
                }
            
                // sendTimer only feeds the verbose latency trace below.
                DateTime sendTimer = DateTime.Now;
                //locate the delivery target
                if (CallbackChannel != null || ClientInfo.ClientCallback != null)
                {
                    // A callback channel that is no longer Opened ends delivery without error.
                    // Teardown is left to the Faulted and Closing handlers registered in
                    // SetupClient.
                    if (CallbackChannel != null && CallbackChannel is IClientChannel && (CallbackChannel as IClientChannel).State != CommunicationState.Opened)
                    {
                        //This client's notification is no longer valid - mark for disposal and continue
                        return fault;
                    }


                    //encrypt the target as an array
                    if (ClientInfoObject.IsBasicAuthentication == true)
                    {
                        // Only the payload is encrypted; the session id is passed as is.
                        serializedSender = _aesEncryption.AESEncrypt(serializedSender);
                    }

                    //push the result to the client - allow paths for asynchronous and synchronous notification of events
                    //when sending asynchronously, guard against being shutdown - the connection will be closing in the worker threads which could cause the async
                    //to run after the connection is closed and we will still fault - so don't send asynch after the sessions for shutting down
                    if (transportData.IsAsync)
                    {
                        //in rejection situations, cancel sending of messages
                        if (IsDisposed || IsChannelClosing)
                            return fault;

                        // LastNotificationTime is refreshed only by asynchronous sends.
                        // PingClientChannel skips its keepalive ping while this is within the last
                        // ping period.
                        LastNotificationTime = DateTime.Now;

						if (returnType == NotificationReturn.Optimized)
						{
							CallbackChannel.OptimizedAsynchronousServerNotification(serializedSender, ClientInfoObject.SessionId);
						}
						else
						{
							CallbackChannel.AsynchronousServerNotification(serializedSender, ClientInfoObject.SessionId);
						}
                    }
                    else
                    {
                        // Only synchronous sends can return a client fault to the caller;
                        // asynchronous ones return null here.
                        if (returnType == NotificationReturn.Optimized)
                        {
                            fault = CallbackChannel.OptimizedSynchronousServerNotification(serializedSender, ClientInfoObject.SessionId);
                        }
                        else
                        {
                            fault = CallbackChannel.SynchronousServerNotification(serializedSender, ClientInfoObject.SessionId);
                        }
                    }
                }

                //did we process a lagging message
                double age = (DateTime.Now - transportData.TimeStamp).TotalMilliseconds;
                // _oldestNotification keeps the largest age in milliseconds seen by this session
                // and is reported as StaleTime; it is never lowered here. Example: queued at
                // 12:00:00.000 and sent at 12:00:02.500 gives 2500.
                if (age > _oldestNotification)
                {
                    _oldestNotification = Convert.ToInt32(age);
                }


                //in rejection situations, cancel sending of messages
                if (this.IsChannelClosing || this.IsDisposed)
                    return fault;

                try
                {
                    if (ClientInterfaceEngine.TraceClientMetrics.TraceVerbose)
                    {
                        Trace.WriteLine
                        (
                            string.Format("Notification Processed:\nClient: {0}\nLatency: {1}ms\nAge: {2}ms\nQueue Count: {3}",
                                string.Format("{0} ({1})", ClientInfoObject.ApplicationName, ClientInfoObject.MachineName),
                                (DateTime.Now - sendTimer).TotalMilliseconds,
                                (DateTime.Now - transportData.TimeStamp).TotalMilliseconds,
                                _notificationQueue.Count
                            )
                        );
                    }
                }
                catch
                {
                    ;
                }
            }
            catch (CommunicationException comEx)
            {
                // A communication failure faults the session only while the callback channel still
                // reports Opened. Otherwise the state change is left to the channel's own
                // handlers.
                if (CallbackChannel != null && ((IClientChannel)CallbackChannel).State == CommunicationState.Opened)
                {
                    if (ClientInterfaceEngine.ClientInterfaceEngineTrace.TraceError)
                    {
                        Trace.WriteLine(string.Format("Failed To Send Notification to: {0} \n {1}", ClientInfoObject.ApplicationName, comEx.Message));
                    }
                    //There is an issue with the incoming channel, close the session.

                    CallbackChannelFaultAsync();
                }
            }

            catch (TimeoutException ex)
            {
                #region Catch (TimeoutException excp)
                // Timeouts fault the session only when the callback is a WCF context channel.
                if ((CallbackChannel is IContextChannel))
                {
                    try
                    {
                        string failMsg = string.Format("{0} [{2}] CHANNEL TIMEOUT: {1}", ClientInfoObject.ApplicationName, ex.ToString(), ClientInfoObject.RemoteIPAddress);
                        if (ClientInterfaceEngine.ClientInterfaceEngineTrace.TraceError)
                        {
                            Trace.WriteLine(failMsg);
                        }

                        ClientInterfaceEngine.Instance.EventLogWriter.WriteLogEntry(failMsg, EventLogEntryType.Error);
                        CallbackChannelFaultAsync();
                    }
                    catch (Exception)
                    {

                    }
                }
                #endregion
            }
            catch (ObjectBlockedException)
            {
                // ObjectBlockedException passes through to the notifier; every other error is
                // logged and the session is faulted asynchronously.
                throw;
            }
			catch (Exception excp)
			{
				ClientInterfaceEngine.Instance.EventLogWriter.WriteLogEntry(excp, EventLogEntryType.Error);
				CallbackChannelFaultAsync();
			}


            //success - or undeliverable so don't try again
            return fault;
        }
        #endregion
        
        #region Private Methods
        /// <summary>
        /// This method sends a batch of asynchronous notifications to the requesting client in a single request.
        /// </summary>
        /// <seealso cref="Notification"/>
        /// <param name="transportData">The serialized notifications to send.</param>
        /// <param name="serializerInfo">Flags which of the notifications were optimized for transmission.</param>
        /// <param name="oldestMessage">The time the batch was started.</param>
        private CrossFireServiceFault SendBulkAsyncRemoteNotification(byte[][] transportData, BitArray serializerInfo, DateTime oldestMessage)
        {
            //no fault is assumed
            CrossFireServiceFault fault = null;

            try
            {

                //if we've been shutdown, don't try sending, or we will lock the Cache if it's thread is being used to deliver notifications
                if (this.IsChannelClosing || this.IsDisposed)
                {
                    return fault;
                }

                DateTime sendTimer = DateTime.Now;

                //locate the delivery target
                if (CallbackChannel != null || ClientInfo.ClientCallback != null)
                {
                    if (CallbackChannel != null && CallbackChannel is IClientChannel && (CallbackChannel as IClientChannel).State != CommunicationState.Opened)
                    {
                        //This client's notification is no longer valid - mark for disposal and continue
                        return fault;
                    }



                    //in rejection situations, cancel sending of messages
                    if (IsDisposed || IsChannelClosing)
                        return fault;

                    LastNotificationTime = DateTime.Now;

                    // Only an asynchronous bulk call exists, so a bulk send never returns a client
                    // fault.
                    CallbackChannel.AsynchronousBulkServerNotification(transportData, serializerInfo, ClientInfoObject.SessionId);
                }

                //did we process a lagging message
                double age = (DateTime.Now - oldestMessage).TotalMilliseconds;
                if (age > _oldestNotification)
                {
                    _oldestNotification = Convert.ToInt32(age);
                }


                //in rejection situations, cancel sending of messages
                if (this.IsDisposed || this.IsChannelClosing)
                    return fault;

                try
                {
                    if (ClientInterfaceEngine.TraceClientMetrics.TraceVerbose)
                    {
                        Trace.WriteLine
                        (
                            string.Format("Bulk Notification Processed:\nClient: {0}\nLatency: {1}ms\nAge: {2}ms\nQueue Count: {3}\n#Notifications: {4}",
                                string.Format("{0} ({1})", ClientInfoObject.ApplicationName, ClientInfoObject.MachineName),
                                (DateTime.Now - sendTimer).TotalMilliseconds,
                                (DateTime.Now - oldestMessage).TotalMilliseconds,
                                _notificationQueue.Count,
                                transportData.Length
                            )
                        );
                    }
                }
                catch
                {
                    ;
                }
            }
            catch (CommunicationException comEx)
            {
                if (CallbackChannel != null && ((IClientChannel)CallbackChannel).State == CommunicationState.Opened)
                {
                    if (ClientInterfaceEngine.ClientInterfaceEngineTrace.TraceError)
                    {
                        Trace.WriteLine(string.Format("Failed To Send Notification to: {0} \n {1}", ClientInfoObject.ApplicationName, comEx.Message));
                    }
                    //There is an issue with the incoming channel, close the session.

                    CallbackChannelFaultAsync();
                }
            }

            catch (TimeoutException ex)
            {
                #region Catch (TimeoutException excp)
                if ((CallbackChannel is IContextChannel))
                {
                    try
                    {
                        string failMsg = string.Format("{0} CHANNEL TIMEOUT: {1}", ClientInfoObject.ApplicationName, ex.Message);
                        if (ClientInterfaceEngine.ClientInterfaceEngineTrace.TraceError)
                        {
                            Trace.WriteLine(failMsg);
                        }

                        ClientInterfaceEngine.Instance.EventLogWriter.WriteLogEntry(failMsg, EventLogEntryType.Error);
                        CallbackChannelFaultAsync();
                    }
                    catch (Exception)
                    {

                    }
                }
                #endregion
            }

            catch (ObjectBlockedException)
            {
                throw;
            }
            catch (Exception excp)
            {
                ClientInterfaceEngine.Instance.EventLogWriter.WriteLogEntry(excp, EventLogEntryType.Error);
                CallbackChannelFaultAsync();
            }


            //success - or undeliverable so don't try again
            return fault;
        }

        /// <summary>
        /// This method sends a notification to the requesting client.
        /// </summary>
        /// <remarks>
        /// If the notification is sent and recipient is unreachable, they are removed from the notification registration.<see cref="RegisterTypeLevelNotification"/>
        /// </remarks>
        /// <seealso cref="Notification"/>
        /// <param name="notificationPackage">Contains the information required to notify the listener of an event.</param>
        /// <returns>A <cref>Fault</cref> with the status of the notification.</returns>
        internal virtual CrossFireServiceFault Notify(NotificationPackage notificationPackage)
        {
            CrossFireServiceFault fault = null;

            //no processing if the client is leaving
            if (this.IsChannelClosing)
            {
                return fault;
            }

            try
            {
                //locate the notification change
                TransportData transportData = this.RegisteredForNotification(notificationPackage);

                //no matching notification found
                if (transportData == null || this.IsChannelClosing || this.IsDisposed)
                {
                    return fault;
                }

                //force the notification package to be an actual WCF serialized file
                if (ClientInfoObject.ClientType != ClientType.Local)
                {
                    // Remote asynchronous notifications go through this session's queue and worker
                    // thread. Synchronous ones are sent on the caller's thread, and their fault is
                    // returned.
                    if (transportData.IsAsync)
                    {
                        QueueNotification(transportData);
                        return fault;
                    }
                    else
                    {
                        return SendRemoteNotification(transportData);
                    }
                }
                else
                {

                    // Local sessions receive the package object itself through the in-process
                    // connection manager, with no serialization or queueing.
                    if (IsDisposed || IsChannelClosing)
                        return fault;

                    //locally send this notification, remote sessions notifications will cause someone to open the sql connection and remote session will
                    //never return - causing lockups when the log writer saves itself, therefore sends the notification directly, without queueing - they will go off asynch
                    if (notificationPackage.IsAsynch == true)
                    {
                        CallbackChannel.AsynchronousServerNotification(notificationPackage);
                    }
                    else
                    {
                        fault = CallbackChannel.SynchronousServerNotification(notificationPackage);
                    }
                }
            }
            catch (ObjectBlockedException)
            {
                // ObjectBlockedException propagates to the notifier. Other errors are logged and
                // reported as a successful delivery.
                throw;
            }
            catch (Exception excp)
            {
                ClientInterfaceEngine.Instance.EventLogWriter.WriteLogEntry(excp, EventLogEntryType.Error);
            }


            //success - or undeliverable so don't try again
            return fault;
        }

        /// <summary>
        /// Determines whether this session belongs to a web client with a client callback.
        /// </summary>
        public bool isWebClient()
        {
            return ClientInfoObject.ClientType == ClientType.Remote && ClientInfoObject.ClientCallback != null;
        }

        /// <summary>
        /// This method forwards a service request to the client over its callback channel.
        /// </summary>
        /// <param name="serviceName">The name of the service to be called.</param>
        /// <param name="request">The name of the service request to be called.</param>
        /// <param name="args">The arguments of the service request.</param>
        /// <returns>A server result with the RemoteServiceRequest results</returns>
        internal ServerResult RemoteServiceRequest(String serviceName, String request, object[] args)
        {
            //if we've been disposed - don't send any requests - the stack unwind from the parent call needs a graceful exit
            try
            {
                if (!IsDisposed && !IsChannelClosing)
                {
                    //locate the delivery target
                    if (CallbackChannel != null || ClientInfo.ClientCallback != null)
                    {
                        if (CallbackChannel != null && CallbackChannel is IClientChannel && (CallbackChannel as IClientChannel).State != CommunicationState.Opened)
                        {
                            //This client's notification is no longer valid - mark for disposal and continue
                            return new ServerResult(new CrossFireServiceFault(this.GetType(), "Callback channel dead"));
                        }
                    }
                }

                //push the result to the client
                return this.CallbackChannel.ServiceRequest(serviceName, request, args);

            }
            catch (TimeoutException ex)
            {
                //There is an issue with the incoming channel, close the session.
                CallbackChannelFaultAsync();
                return new ServerResult(ex);
            }
            catch (Exception excp)
            {
                return new ServerResult(excp);
            }
        }

        /// <summary>
        /// Does nothing once the session is closing or disposed, or when it has no callback
        /// channel.
        /// </summary>
        protected internal void CallbackChannelFaultAsync()
        {
            //this is invoked from a timer object - we must not dispose it while we are erroring or will error in the timer object
            if (IsDisposed || IsChannelClosing)
                return;

            //Spawn off the process of cleaning up the session without interfering with the thread executing the service refresh - causes a deadlock.
            if (CallbackChannel == null)
                return;

            // The teardown runs on a thread-pool thread through the delegate's BeginInvoke, so the
            // calling thread is not held up by it; the brief sleep yields so that thread can
            // start.
            new CallBackFaultedDelegate(CallbackChannelFaulted).BeginInvoke(this, new EventArgs(), null, null);


            Thread.Sleep(1);
        }

        /// <summary>
        /// Removes all cleanup events and runs dispose techniques that incur overhead.
        /// </summary>
        /// <remarks>
        /// Use prior to disposing a clientinterfaceengine where a clientsession may hang and occur additional handling
        /// of a fault isn't required.
        /// </remarks>
        private void Cleanup()
        {
            // Runs at most once per session. IsCleaned is set before any work so overlapping
            // callers return at once.
            if (IsCleaned)
            {
                return;
            }

            IsCleaned = true;

            if (ClientPingTimer != null)
            {
                try
                {
                    // Waits up to 350 × 100 ms = 35 s for a running ping callback to finish, then
                    // disposes the timer either way.
                    int retry = 350;
                    while (IsPinging && (retry--) > 0)
                    {
                        Thread.Sleep(100);
                    }

                    System.Threading.Thread.Sleep(10);
                    ClientPingTimer.Dispose();
                }
                catch (Exception e) { Trace.WriteLine(e.Message); }
            }
			
			//unsubscribe from the channel events
			if (CallbackChannel != null)
			{
				try
				{
					// Removing a new delegate instance detaches the original handler because
					// delegate equality compares target and method.
					((IClientChannel)CallbackChannel).Faulted -= new EventHandler(CallbackChannelFaulted);
				}
				catch (Exception e) { Trace.WriteLine(e.Message); }

				try
				{
					((IClientChannel)CallbackChannel).Closing -= new EventHandler(CallbackChannelFaulted);
				}
				catch (Exception e) { Trace.WriteLine(e.Message); }
			}

            if (ClientInfoObject != null && ClientInfoObject.IncomingChannel != null)
			{
				try
				{
					ClientInfoObject.IncomingChannel.Closing -= new EventHandler(IncomingChannel_Closing);
				}
				catch (Exception e) { Trace.WriteLine(e.Message); }
			}
        }

		/// <summary>
		/// Upon closing of the client channel clean everything up so we don't get a fault when we close our side of the channel.  Since we are closing at this point, disposal is not necessary.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void IncomingChannel_Closing(object sender, EventArgs e)
		{
			//prevent double shutdown of the session - this process is beginning - no need to dispose again
			this.IsChannelClosing = true;
			// Setting IsChannelClosing makes Dispose skip closing the channels, which are already
			// on their way down.
			Cleanup();
		}

        /// <summary>
        /// This method can be assigned to clients incoming channel.Faulted event.  It must be called by a different thread than the thread fulfutilling the incoming channel request or it will
        /// cause a hang as the session needs to end one of the service requests, but it can't because the thread is hung waiting for the dispose to complete.  Therefore
        /// CallbackChannelFaultAsync was added as a thread to call this method and the method needed to be public because the dispatcher couldn't serialize event data
        /// to pass to method.
        /// </summary>
        /// <remarks>
        /// This method is also useful for performing data cleanup after a client has unexpectedly shutdown.
        /// No faults should be written to the EventLog for a fault detected in this method.
        /// </remarks>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected internal void CallbackChannelFaulted(object sender, EventArgs e)
        {
            // IsChannelClosing is set before any channel work, so Dispose, the senders and a
            // second run of this handler skip channel handling from here on.
            try
            {
                //exit if we're already disposing yourself or are disposed
                if (IsDisposed || IsChannelClosing)
                    return;

                //inform dispose channel information was created by another thread so proceed gingerly
                IsChannelClosing = true;

                //close
                try
                {
                    //clean up various timers
                    Cleanup();

                    if (ClientInfoObject != null && ClientInfoObject.IncomingChannel != null)
                    {
                        try
                        {

                            if (CallbackChannel != null)
                            {
                                if (((IClientChannel)CallbackChannel).State == CommunicationState.Faulted)
                                {
                                    if (ClientInfoObject.IncomingChannel.State != CommunicationState.Closing || ClientInfoObject.IncomingChannel.State != CommunicationState.Closed)
                                    {
                                        if (ClientInterfaceEngine.ClientInterfaceEngineTrace.TraceError)
                                        {
                                            Trace.WriteLine(string.Format("Client callback channel Faulted: {0} : {1}", ClientInfoObject.ApplicationName, ClientInfoObject.NotificationCallback));
                                        }
                                    }
                                }

                                CallbackChannel = null;
                            }
                        }
                        finally
                        {
                            // The incoming channel is aborted unless it is already closing or
                            // closed. Exceptions from the Close calls after it are swallowed by
                            // the enclosing catch.
                            if (ClientInfoObject.IncomingChannel.State != CommunicationState.Closing && ClientInfoObject.IncomingChannel.State != CommunicationState.Closed)
                            {
                                try
                                {
                                    ClientInfoObject.IncomingChannel.Abort();
                                }
                                catch { }
                            }
                        }
                        if (ClientInfoObject.IncomingChannel != null)
                        {
                            ClientInfoObject.IncomingChannel.Close(new TimeSpan(0, 0, 5)); //allow 5 secs for clean up
                        }
                    }


                    //close the incoming channel
                    ClientInfoObject.IncomingChannel.Close(new TimeSpan(0, 0, 5)); //allow 5 secs for clean up
                }
                catch (Exception /*excp*/)
                {
                }

                //dispose the channel
                if (IsDisposed == false)
                {
                    // The channel-fault notice is keyed by the callback URI and is skipped when
                    // that value does not parse as an absolute URI.
                    Uri cachedApplication = null;
                    if (ClientInfoObject != null)
                    {
                        Uri.TryCreate(ClientInfoObject.NotificationCallback, UriKind.Absolute, out cachedApplication);
                    }
                    if (cachedApplication != null)
                    {
                        ClientServerConnection.IncomingChannelFaulted(cachedApplication);
                    }
                }
            }
            catch (Exception /*excp*/)
            {
            }
            finally
            {
                try
                {
                    // Dispose runs on a separate task so this handler, which may be called from a
                    // channel event, returns without waiting for it.
                    Task.Factory.StartNew(() => { Dispose(); });
                }
                catch (Exception /*excp*/) { }
            }
        }

        /// <summary>
        /// This method performs any client type specific initialization, deriving classes can use this method to create general configurations
        /// required by that particular client type.
        /// </summary>
        private CrossFireServiceFault SetupClient()
        {
            try
            {
				if (OperationContext.Current == null)
                {
                    // No operation context means an in-process call, so the session becomes a
                    // hidden Local session for "Local System".
                    ClientInfoObject.OperatorName = "Local System";
                    ClientInfoObject.ClientType = ClientType.Local;
					ClientInfoObject.Visible = false;
                }
                else
                {
                    try
                    {
                        CallbackChannel = OperationContext.Current.GetCallbackChannel<IClientCallback>();
                    }
                    catch (Exception /*excp*/)
                    {
                        //may not exist in the case of internal service requests
                    }

                    //the only way to get into the engine without a security context is through anonymous access which has
                    //an endpoint of net.pipe - the issue is that although the ServiceHost thinks we are anonymous
                    //the CLR is calling the ServiceHost as a windows user - meaning that disposal of Sessions uses
                    //.Net Remoting and will fail with a security exception
                    if (OperationContext.Current.ServiceSecurityContext == null && OperationContext.Current.Channel.LocalAddress.Uri.Scheme == "net.pipe")
                    {
                        // Anonymous net.pipe callers become hidden LocalProxy sessions with a 5
                        // minute callback timeout. This path expects a callback channel to exist.
                        ((IClientChannel)CallbackChannel).OperationTimeout = new TimeSpan(0, 5, 0); 
                        ClientInfoObject.OperatorName = "Local System";
                        ClientInfoObject.ClientType = ClientType.LocalProxy;
						ClientInfoObject.Visible = false;
                    }
                    else
                    {
                        //get remote identity - stay OS independent by using this method of discovering the Windows channel            
                        try
                        {
                            RemoteEndpointMessageProperty remoteClientProperties = OperationContext.Current.IncomingMessageProperties[RemoteEndpointMessageProperty.Name] as RemoteEndpointMessageProperty;
                            if (remoteClientProperties != null)
                            {
                                ClientInfoObject.RemoteIPAddress = remoteClientProperties.Address;
                            }
                        }
                        catch (Exception /*excp*/)
                        {
                        }

                        // On the master, a satellite application server must already be known by
                        // machine name or by its callback URI. Otherwise the connection is refused
                        // with UNKNOWN_APPLICATIONSERVER_CONNECTION.
                        if (ClientInfoObject.ClientType == ClientType.RemoteApplicationServer && ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
                        {
                            //validate the remote server is valid
                            CoreApplicationServer remoteServer = ApplicationServerClient.Instance.GetApplicationServer(ClientInfoObject.MachineName);

							if (remoteServer == null)
                            {
                                if (!string.IsNullOrEmpty(ClientInfoObject.NotificationCallback))
                                {
                                    ComparableUri comparableUri = ComparableUri.BuildComparableUri(ClientInfoObject.NotificationCallback);
                                    remoteServer = ApplicationServerClient.Instance.GetApplicationServer(comparableUri);
                                }
                            }

							if (remoteServer == null)
                            {
                                if (ClientInterfaceEngine.ClientInterfaceEngineTrace.TraceWarning)
                                {
                                    Trace.WriteLine(string.Format("Attempted connection by Sattellite Application Server '{0}' denied.  Server '{0}' is unknown at the Master.", ClientInfoObject.MachineName));
                                }

                                return new CrossFireServiceFault(typeof(ApplicationServerClient), "UNKNOWN_APPLICATIONSERVER_CONNECTION", new object[] { ClientInfoObject.MachineName });
                            }
                        }
                        else if (ClientInfoObject.ClientType != ClientType.RemoteApplicationServer)
                        {
                            //authenticate the remote client
                            CrossFireServiceFault auth = AuthenticateRemoteClient();
                            // Every client that is not an application server must pass the license
                            // check.
                            if (auth != null)
                                return auth;
                        }

                        //there is no point in sending notification back to self
                        if (ClientInfoObject.ApplicationName == "ServerComponentFramework")
                        {
                            ((IClientChannel)CallbackChannel).OperationTimeout = new TimeSpan(0, 5, 0);
                            ClientInfoObject.Visible = false;
                        }
                        else if (CallbackChannel != null)
                        {
                            // Callback calls to ordinary clients time out after 2 minutes; calls
                            // to ServerComponentFramework time out after 5.
                            ((IClientChannel)CallbackChannel).OperationTimeout = new TimeSpan(0, 2, 0);
                        }

                        //legacy ssl implementation
                        if (ClientInfoObject.IsRemoteClient && !ClientInfo.IsBasicAuthentication)
                            if (OperationContext.Current != null)
                                if (OperationContext.Current.ServiceSecurityContext == null)
                                    ClientInfoObject.ClientType = ClientType.RemoteProxy;


                        //get the user name from the OS
                        if (!ClientInfoObject.IsBasicAuthentication && !ClientInfoObject.IsCustomAuthentication)
                        {
                            // With Windows authentication the principal comes from the channel's
                            // Windows identity, not from the client's message.
                            ClientInfoObject.WindowsPrincipal = OperationContext.Current.ServiceSecurityContext.WindowsIdentity.Name;
                        }
                    }

                    if (CallbackChannel != null)
                    {
                        ((IClientChannel)CallbackChannel).AllowOutputBatching = true;
                        if (((IClientChannel)CallbackChannel).State != CommunicationState.Opened)
                        {
                            ((IClientChannel)CallbackChannel).Open();
                        }

                        // A fault and a normal close of the callback channel both end the session
                        // through the same handler.
                        ((IClientChannel)CallbackChannel).Faulted += new EventHandler(CallbackChannelFaulted);
                        ((IClientChannel)CallbackChannel).Closing += new EventHandler(CallbackChannelFaulted);
                    }


                    try
                    {
                        // The ClientInfo is registered with the engine only for the duration of
                        // validation; the finally below removes it again.
                        ClientInterfaceEngine.Instance.RegisterClientInfoDuringStartup(ClientInfoObject);

                        //detect bad credentials when binding or X-WCF-RUNAS is in the header
                        if (!String.IsNullOrEmpty(ClientInfoObject.WindowsPrincipal) && ClientInfoObject.ClientType != ClientType.LocalProxy && ClientInfoObject.ClientType != ClientType.RemoteApplicationServer)
                        {
                            ClientServerConnection.CreatingSession(ClientInfoObject); //ensure single login log
                            // Validation runs only for sessions with a principal that are not
                            // LocalProxy or RemoteApplicationServer. Its outcome is kept so
                            // SetServiceRequestData knows whether to apply the shutdown gate.
                            CrossFireServiceFault validResult = ValidateWorkstationAndOperator();
							//Keep track so we don't call setup again
							_isValidOperatorAndWorkstation = (validResult == null);
                            if (validResult != null)
                                return validResult;
                        }


                        //the core setup is called in the ping method because it may send notifications and requires the components to be setup for its event-driven logic
                        _localUri = OperationContext.Current.Channel.LocalAddress.Uri;
                        if (_localUri.Host == "localhost")
                        {
                            string host;
                           
                            if(_localUri.Port < 0)
                                host = string.Format("{0}://{1}{3}", _localUri.Scheme, Dns.GetHostEntry(_localUri.Host).HostName, _localUri.Port.ToString(), _localUri.LocalPath);
                            else
                                host = string.Format("{0}://{1}:{2}{3}", _localUri.Scheme, Dns.GetHostEntry(_localUri.Host).HostName, _localUri.Port.ToString(), _localUri.LocalPath);

                            _localUri = new Uri(host);
                        }
                    }
					finally
					{
                        ClientInterfaceEngine.Instance.RemoveClientInfoAfterStartup(ClientInfoObject);
                    }
                }
				
				//Sucessfull completion
				_setupComplete = true;

                //register engine to monitor
                ClientInterfaceEngine.Instance.RegisterClientSession(this);

				//success
				return null;
            }
            catch (Exception excp)
            {
                string application = "Unknown";
                if (ClientInfoObject != null && !string.IsNullOrEmpty(ClientInfoObject.ApplicationName))
                    application = ClientInfoObject.ApplicationName;

                ClientInterfaceEngine.Instance.EventLogWriter.WriteLogEntry(string.Format("Client Registration failed for {0}.\nException:{1}\n\nStack:{2}", application, excp.Message, excp.StackTrace), EventLogEntryType.Error, false);
                return new CrossFireServiceFault(typeof(IClientInterfaceEngine), "COMMUNICATION_ERROR_OCCURED");
            }
            finally
            {
                // For sessions that are not remote this runs even after a failed setup. It sets
                // the process identity as the local principal and as the WindowsPrincipal.
                if (ClientInfoObject.IsRemoteClient == false)
                {
                    LocalPrincipal = new GenericPrincipal(WindowsIdentity.GetCurrent(), null);
                    if (LocalPrincipal == null)
                    {
                        Dispose();
                    }
                    else
                    {
                        //get the user name from the OS
                        ClientInfoObject.WindowsPrincipal = LocalPrincipal.Identity.Name;
                    }
                }
            }
        }

        /// <summary>
        /// This method checks that the remote client is licensed to connect.
        /// </summary>
        /// <returns>A CrossFireFault defining the reason for failure.</returns>
        private CrossFireServiceFault AuthenticateRemoteClient()
        {
            //because remote connections collapse all clients into a single process id, the remote client must determine whether the remote process to 
            //connect with is licensed
            try
            {
                // Only a CrossFireException is turned into a fault here. Other exceptions from the
                // license provider reach SetupClient's catch and become
                // COMMUNICATION_ERROR_OCCURED.
                if (TORLEVO.Enterprise.Common.Services.EnterpriseAuthorizationService.CurrentLicenseProvider.IsClientLicensed(this.ClientInfoObject) == true)
                    return null;

                throw new CrossFireException(new CrossFireServiceFault(typeof(IClientSession), "CLIENT_AUTHENTICATION_FAILED"));
            }
            catch (CrossFireException excp)
            {
                if (ClientInterfaceEngine.ClientInterfaceEngineTrace.TraceError)
                {
                    Trace.WriteLine(string.Format("Invalid Client Connection Attempted:\nApplication: {0}\nGuid: {1}\nProduct Version: {2}\nUser: {3}\nError: {4}", ClientInfoObject.ApplicationName, ClientInfoObject.GUID.ToString(), ClientInfoObject.ProductVersion.ToString(), ClientInfoObject.WindowsPrincipal, excp.Fault.Message));
                }

                return excp.Fault;
            }
        }


        /// <summary>
        /// This method will validate the operator and workstation that was passed via unsecure message from client. 
        /// Also checks the operator privs - not done as part of message security.
        /// </summary>
        /// <returns>A CrossFireFault defining the reason for failure.</returns>
        private CrossFireServiceFault ValidateWorkstationAndOperator()
        {

			ClientSessionFaultCodes fault = ClientSessionFaultCodes.Normal;
            string applicationMessage = string.Empty;
            //Try to authenticate with the operator and workstation that was passed in the client info.
            if(ClientInterfaceEngine.ClientInterfaceEngineTrace.TraceInfo && ClientInfoObject != null)
            {
                Trace.WriteLine(string.Format("Client Info Object : \n\tApplication Name : {0}\n\tApplication Process : {1}\n\tApplication Guid : {2}\n\tMachine Name : {3}\n\tWindows Principal : {4}",
                                                   ClientInfoObject.ApplicationName, ClientInfoObject.ApplicationProcess, ClientInfoObject.GUID.ToString(), ClientInfoObject.MachineName, ClientInfoObject.WindowsPrincipal));
            }

            try
            {
                // There are three ways in: a custom login tag, basic authentication with
                // RSA-encrypted credentials, or the Windows principal alone. The first two need
                // the key exchange; without it no operator is found, and INVALID_OPERATOR follows
                // below.
                if(ClientInfoObject.IsCustomAuthentication)
                {
                    if(IsBasicAuthenticationNegotiated)
                    {
                        string passwd = this._serverEncryption.RSADecryptString(ClientInfoObject.PassWord);
                        object retVal = TORLEVO.Enterprise.Common.Services.EnterpriseAuthorizationService.CurrentProvider.RetrieveOperator(ClientInfoObject.WindowsPrincipal, passwd);
                        ServerResult serverResult = retVal as ServerResult;
                        if(serverResult != null)
                        {
                            // The provider's fault code is used as the ClientSessionFaultCodes
                            // value journaled for the failure.
                            fault = (ClientSessionFaultCodes)serverResult.Fault.FaultCode;
                            //Client can not give username in form of custom login tag.
                            string operatorName = TORLEVO.Enterprise.Common.Services.EnterpriseAuthorizationService.CurrentProvider.InterpretCustomLoginTag(ClientInfoObject.WindowsPrincipal, ClientInfoObject);
                            if(operatorName == null)
                            {
                                operatorName = ClientInfoObject.WindowsPrincipal.Replace("<AUTH_PACKET TAG=\"\\\\[;:|=+*?\"", "");
                                operatorName = operatorName.Replace("/>","");
                            }
                            TORLEVO.Enterprise.Common.Services.EnterpriseAuthorizationService.CurrentProvider.JournalOperatorLoginFailure(operatorName, ClientInfoObject.ApplicationName, fault);
                            throw new CrossFireException(serverResult.Fault);
                        }
                        else
                        {
                            this.OperatorConnected = retVal as CoreOperator;
                        }
                        TORLEVO.Enterprise.Common.Services.EnterpriseAuthorizationService.CurrentProvider.InterpretCustomLoginTag(ClientInfoObject.WindowsPrincipal, ClientInfoObject);
                    }
                }
                else if (ClientInfoObject.IsBasicAuthentication)
                {
                    if (this.IsBasicAuthenticationNegotiated)
                    {
                        //Set the operator name to ensure that we have a good view name for the operator
                        string windowsPrincipal = this._serverEncryption.RSADecryptString(ClientInfoObject.UserName);
                        ClientInfoObject.WindowsPrincipal = windowsPrincipal;
                        string passwd = this._serverEncryption.RSADecryptString(ClientInfoObject.PassWord);

						// Load balancer proxy credentials log in as the operator of the process
						// identity. They return here, skipping the operator checks and the
						// workstation step.
						if (CoreEnvironment.CrossfireDeployment == DeploymentType.LoadBalancer && windowsPrincipal.Equals(LoadBalancerFactory.RemoteProxyAccess) && passwd.Equals(LoadBalancerFactory.RemoteProxyAccess))
						{
							this.OperatorConnected = TORLEVO.Enterprise.Common.Services.EnterpriseAuthorizationService.CurrentProvider.RetrieveOperator(WindowsIdentity.GetCurrent().Name, null) as CoreOperator;
							ClientInfoObject.OperatorName = (string)this.OperatorConnected.Property["Name"];
							ClientInfoObject.Operator = this.OperatorConnected;
							return null;
						}


                        if (!string.IsNullOrEmpty(windowsPrincipal) && !string.IsNullOrEmpty(passwd))
                        {
                            CoreOperator dummyOperator = TORLEVO.Enterprise.Common.Services.EnterpriseAuthorizationService.CurrentProvider.RetrieveOperator(windowsPrincipal, null) as CoreOperator;
                            if(dummyOperator != null && SHA384PasswordHash.ComparePasswordToHash(passwd, dummyOperator.EncodedPassword, dummyOperator.Salt))
                            {
                                this.OperatorConnected = dummyOperator;

                                //Set the windows principles to be the principle reflected in the opeartor record.
                                // This is to handle repeated logins from the client desktop using a domain user and username and password entries.
                                if(!String.IsNullOrWhiteSpace(dummyOperator.WindowsPrincipal))
                                    ClientInfoObject.WindowsPrincipal = dummyOperator.WindowsPrincipal;
                            }
                            else if (dummyOperator != null)
                            {
                                // A known operator with a wrong password is BadCredentials. An
                                // unknown operator, or empty credentials, leaves OperatorConnected
                                // null, which becomes InvalidOperator below.
                                fault = ClientSessionFaultCodes.BAD_CREDENTIALS;
                                applicationMessage = "BAD_CREDENTIALS";
                            }
                        }
                    }
                }
                else
                {
                    this.OperatorConnected = TORLEVO.Enterprise.Common.Services.EnterpriseAuthorizationService.CurrentProvider.RetrieveOperator(ClientInfoObject.WindowsPrincipal, null) as CoreOperator;
                }
                
                //Validate the result
                if(fault == ClientSessionFaultCodes.Normal)
                {
                    //we succeeded - we were able to determine that the operator exists
                    if (OperatorConnected == null || String.IsNullOrEmpty((string)OperatorConnected.Property["Name"]))
                    {
                        // The checks run in order and the first match decides the fault: missing
                        // or nameless operator, disabled operator, invalid signature, then a
                        // DenyRead verb on the operator itself.
                        fault = ClientSessionFaultCodes.INVALID_USERNAME;
                        applicationMessage = "INVALID_OPERATOR";
                    }
                    else if (OperatorConnected.Enabled == false)
                    {
                        fault = ClientSessionFaultCodes.DISABLED_USER;
                        applicationMessage = "DISABLED_OPERATOR";
                    }
                    else if (OperatorConnected.IsSignatureValid() == false)
                    {
                        fault = ClientSessionFaultCodes.USER_TAMPERED;
                        applicationMessage = "USER_TAMPERED";
                    }
                    else if (TORLEVO.Enterprise.Common.Services.EnterpriseAuthorizationService.CurrentProvider.HasVerbForInstance(ClientInfoObject.WindowsPrincipal, typeof(DenyRead).FullName, OperatorConnected) == true)
                    {
                        fault = ClientSessionFaultCodes.DISABLED_AUTHORIZATION;
                        applicationMessage = "DISABLED_PRIVILEGES";
                    }
                }

                if(fault != ClientSessionFaultCodes.Normal)
                {
                    TORLEVO.Enterprise.Common.Services.EnterpriseAuthorizationService.CurrentProvider.JournalOperatorLoginFailure(ClientInfoObject.WindowsPrincipal, ClientInfoObject.ApplicationName, fault);

                    //we were not able to verify the identity of the execuctor, create a fault and return
                    throw new CrossFireException(new CrossFireServiceFault(typeof(IClientSession), applicationMessage, new object[] { ClientInfoObject.WindowsPrincipal }, (int)fault));
                }
                //save the operator's name
                ClientInfoObject.OperatorName = (string)OperatorConnected.Property["Name"];
                ClientInfoObject.Operator = OperatorConnected;

            }
            //return the base CrossFireException
            catch (CrossFireException excp)
            {
                ClientInterfaceEngine.Instance.EventLogWriter.WriteLogEntry(excp.Fault.Message, EventLogEntryType.Error);
                Trace.WriteLine(excp.Fault.Message);
                return excp.Fault;
            }

            //now if we aren't an application server get the workstation. Note: Application server will never come through
            if (CoreEnvironment.CrossfireDeployment == DeploymentType.LoadBalancer || !this.ClientInfo.IsPrimaryRemoteConnection)
            {
                // Load balancer deployments, and connections that are not the primary remote
                // connection, get no workstation.
                return null;
            }

			IPrincipal principal = Thread.CurrentPrincipal;
			try
			{
				// Workstation lookup and persistence run under the process identity. The caller's
				// principal is restored in the finally.
				Thread.CurrentPrincipal = new GenericPrincipal(WindowsIdentity.GetCurrent(), null);

				string internalName = this.MachineName;
				// Without a machine name no workstation is looked up or created, and validation
				// succeeds.
				if(!string.IsNullOrEmpty(internalName))
				{
					//prevent issues of two connections getting past the hashtable and trying to find/create the workstation - need only one WS for the client
					lock (_registrationLock)
					{
						// The static _registrationLock serializes find-or-create across all
						// sessions, so two connections from one machine end up with one
						// workstation record.
						DataServiceCollection workstationsWithInternalName = ClientServerConnection.Instance.FindCollection(typeof(Workstation), "InternalName = ?", new object[] { internalName }, null, CollectionOptions.ShowAllVersions) as DataServiceCollection;
						if (workstationsWithInternalName != null)
						{
							//only expect to get one back, but if we get more than one, see if just one of the found ws is enabled and if so use it instead of creating a new one.
							if (workstationsWithInternalName.Count > 0)
							{
								// A disabled workstation does not stop the operator update. Its
								// fault is raised after the workstation record has been saved.
								this.WorkstationConnected = workstationsWithInternalName[0] as Workstation;
								if (!this.WorkstationConnected.Enabled)
								{
									fault = ClientSessionFaultCodes.DISABLED_AUTHORIZATION;
									applicationMessage = "DISABLED_PRIVILEGES";
									if (ClientInterfaceEngine.ClientInterfaceEngineTrace.TraceInfo && ClientInfoObject != null)
									{
										Trace.WriteLine(string.Format("Client Info Object : \n\tApplication Name : {0}\n\tApplication Process : {1}\n\tApplication Guid : {2}\n\tMachine Name : {3}\n\tWindows Principal : {4} : The Workstation is disabled.",
																   ClientInfoObject.ApplicationName, ClientInfoObject.ApplicationProcess, ClientInfoObject.GUID.ToString(), ClientInfoObject.MachineName, ClientInfoObject.WindowsPrincipal));
									}
								}
							}

							if (workstationsWithInternalName.Count > 1)
							//requirement added related to RFE for clients to not create duplicate Workstations
							{
								//Transfer the containment of the further duplicates to the second workstation and remove it.
								Workstation workstationWithNameSetAsIntName = workstationsWithInternalName[1] as Workstation;
								// With three or more matches, records from the third on are added
								// to the second record's container, and the second is marked for
								// deletion. Example: [A, B, C, D] means A is used, C and D go into
								// B, and B is marked and persisted. With exactly two, B is only
								// marked for deletion.
								for (int i = 2; i < workstationsWithInternalName.Count; i++)
								{
									//These will be removed, so transfer any containment objects to the workstation ws
									workstationWithNameSetAsIntName.Container.Add(workstationsWithInternalName[i]); //New object so it gets persisted
								}
								//This workstation record has multiple objects existing with same machine internal name, mark this workstation for deletion.
								workstationWithNameSetAsIntName.MarkForDeletion = true;
								ClientServerConnection.Instance.PersistObject(workstationWithNameSetAsIntName, null);
							}
						}

						ServerResult updateResult = null;
						if (this.WorkstationConnected != null)
						{
							updateResult = ClientServerConnection.Instance.UpdateObject(
									this.WorkstationConnected.ObjectKey,
									new string[] { "LoggedInOperatorGUID" },
									new object[] { this.OperatorConnected.GUID }
									);
							if (updateResult.Fault != null)
							{
								ClientInterfaceEngine.Instance.EventLogWriter.WriteLogEntry(updateResult.Fault.Message, EventLogEntryType.Error);
								Trace.WriteLine(updateResult.Fault.Message);
								return updateResult.Fault;
							}
						}
						else
						{
							this.WorkstationConnected = ClientServerConnection.Instance.CreateObject(typeof(Workstation)) as Workstation;
							if (this.WorkstationConnected != null)
							{
								//add the ws properties
								this.WorkstationConnected.InternalName = internalName;

								//ensure the name doesn't equal NEWTARGET as this helps with current load balanced configurations
								Guid temp = Guid.Empty;
								// A GUID internal name is replaced by a readable one. Example:
								// operator "ops" in application "Viewer" gives "OPS_Viewer". Any
								// other internal name is used as the name.
								if (Guid.TryParse(internalName, out temp))
									this.WorkstationConnected.Name = string.Format("{0}_{1}", this.ClientInfoObject.OperatorName.ToUpper(), this.ClientInfoObject.ApplicationName);
								else
									this.WorkstationConnected.Name = this.WorkstationConnected.InternalName;                            
								this.WorkstationConnected.PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
								this.WorkstationConnected.LoggedInOperatorGUID = this.OperatorConnected.GUID;
								updateResult = ClientServerConnection.Instance.PersistCoreDSO(this.WorkstationConnected);

								if (updateResult.Fault != null)
								{
									ClientInterfaceEngine.Instance.EventLogWriter.WriteLogEntry(updateResult.Fault.Message, EventLogEntryType.Error);
									Trace.WriteLine(updateResult.Fault.Message);
									return updateResult.Fault;
								}
							}
						}

						if (this.WorkstationConnected != null)
						{
							// The workstation is reloaded from the key returned by the update or
							// persist, so the session holds the saved version.
							this.WorkstationConnected = ClientServerConnection.Instance.FindObject(updateResult.OperationResult as ObjectKey, false) as Workstation;
						}

						//Check to see if the Workstation was disabled, in this case only report the disabled WS error after the op gets success persist
						if (fault != ClientSessionFaultCodes.Normal)
						{
							TORLEVO.Enterprise.Common.Services.EnterpriseAuthorizationService.CurrentProvider.JournalOperatorLoginFailure(OperatorConnected.WindowsPrincipal, ClientInfoObject.ApplicationName, fault);
							throw new CrossFireException(new CrossFireServiceFault(typeof(IClientSession), applicationMessage, new object[] { OperatorConnected.WindowsPrincipal }, (int)fault));
						}
					}
				}
				return null;
			}
			catch (CrossFireException excp)
			{
				ClientInterfaceEngine.Instance.EventLogWriter.WriteLogEntry(excp.Fault.Message, EventLogEntryType.Error);
				Trace.WriteLine(excp.Fault.Message);
				return excp.Fault;
			}
			catch (Exception /*excp*/)
			{
				return null;
			}
			finally
			{
				Thread.CurrentPrincipal = principal;
			}
        }

        /// <summary>
        /// This method records the client's process latency - so its closest connection to the server can be detemrined.
        /// </summary>
        [DebuggerStepThrough()]
        protected virtual void MeasureLatency()
        {
            try
            {
                // Only application servers and remote clients are measured. && binds tighter than
                // ||, so this reads IsDisposed || (not an application server && not remote).
                if (IsDisposed || ClientInfoObject.ClientType != ClientType.RemoteApplicationServer && !ClientInfoObject.IsRemoteClient)
                {
                    return;
                }

                Ping ping = new Ping();
                PingOptions options = new PingOptions();
                options.DontFragment = true;

                string data = "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa";
                byte[] buffer = Encoding.ASCII.GetBytes(data);

                int timeOut = 5000;
                // An ICMP echo with a 32-byte payload, 5 s timeout and no fragmentation, sent to
                // the recorded IP address or else the machine name.
                PingReply replyFromPing = ping.Send(string.IsNullOrEmpty(ClientInfo.RemoteIPAddress)?ClientInfo.MachineName:ClientInfo.RemoteIPAddress, timeOut, buffer, options);

                // _latency holds the last round trip in ms, or -1 after a failed ping. An
                // exception leaves the previous value in place.
                if (replyFromPing.Status == IPStatus.Success)
                {
                    _latency = replyFromPing.RoundtripTime;

                    //measurement is in milliseconds, since most clients are local - we expect to see 100 as a slow request, over a slow connection
                    if (_latency > 250 && !_traceLatencyOnce)
                    {
                        // The slow-connection trace is written at most once per session. The flag
                        // is set even when error tracing is off, so later slow readings are not
                        // traced either.
                        _traceLatencyOnce = true;
                        if (ClientInterfaceEngine.TraceClientMetrics.TraceError)
                        {
                            _traceLatencyOnce = true;
                            Trace.WriteLine(string.Format("Slow Connection Detected - This client is experiencing high latency:\nApplication: {0}\nUser: {1}\nUri : {2}\nMachine: {3}\nLatency: {4}ms", ClientInfoObject.ApplicationName, ClientInfoObject.WindowsPrincipal, ClientInfoObject.NotificationCallback, ClientInfoObject.MachineName, _latency.ToString()));
                        }
                    }

                    //measurement is in milliseconds, since most clients are local - we expect to see 100 as a slow request, over a slow connection
                    if (ClientInterfaceEngine.TraceClientMetrics.TraceInfo)
                    {
                        Trace.WriteLine(string.Format("Client Metric:\nApplication: {0}\nUser: {1}\nUri : {2}\nMachine: {3}\nLatency: {4}ms", ClientInfoObject.ApplicationName, ClientInfoObject.WindowsPrincipal, ClientInfoObject.NotificationCallback, ClientInfoObject.MachineName, _latency.ToString()));
                    }
                }
                else
                {
                    //failure indicated by negative latency
                    _latency = -1;
                }
            }
            catch (Exception /*excp*/)
            {
            }
        }

        /// <summary>
        /// This method is used to ensure the client's channel remains active.
        /// </summary>
        /// <remarks>
        /// VPN, Remote Desktops and firewalls may setup a timeout expectation for client ports, so when no notification has been sent
        /// in the last ping period the client is pinged over its callback channel.  A failed ping faults the session.
        /// </remarks>
        /// <param name="state">not used</param>
        [DebuggerStepThrough()]
        protected virtual void PingClientChannel(object state)
        {
            // Timer callbacks can overlap when one runs longer than the period. IsPinging skips a
            // tick while another is running, and Cleanup waits on it before disposing the timer.
            if (IsPinging)
                return;

            try
            {
                if (IsChannelClosing || IsDisposed)
                {
                    return;
                }
                IsPinging = true;

                //netpipe will always close out eventually - no need to run latency
                MeasureLatency();


                //have we sent a message recently that will reset the firewall in the past 60 seconds?
                TimeSpan firewallOpen = DateTime.Now - LastNotificationTime;
                // Any asynchronous notification within the last 60 s counts as keepalive traffic,
                // so no ping is sent. Latency is still measured on every tick.
                if (firewallOpen.TotalMilliseconds < PERIOD_PINGCLIENTCHANNEL)
                    return;

                //ensure we aren't closed - prevent ping if the channel is closing out- prevent confusion
                if (!IsChannelClosing && !IsDisposed && CallbackChannel != null && ((IClientChannel)CallbackChannel).State == CommunicationState.Opened)
                {
                    try
                    {
                        CallbackChannel.Ping();
                    }
                    catch (TimeoutException)
                    {
                        //two sends failed in the last 60 seconds
                        if (firewallOpen.TotalMilliseconds < PERIOD_PINGCLIENTCHANNEL)
                            return;

                        throw;
                    }
                    catch (CommunicationException)
                    {
                        //two sends failed in the last 60 seconds
                        if (firewallOpen.TotalMilliseconds < PERIOD_PINGCLIENTCHANNEL)
                            return;

                        throw;
                    }

                }
            }
            catch(Exception excp)
            {
                if (IsDisposed || IsChannelClosing)
                    return;

                try
                {
                    if (ClientPingTimer != null)
                    {
                        // Change(-1, -1) stops the timer, so no further ticks run while the
                        // session is being faulted.
                        ClientPingTimer.Change(-1, -1);
                    }
                }
                catch { ; }

                Trace.WriteLine(string.Format("ClientSession.PingClientChannel() Exception:\nApplication: {0}\nUser: {1}\nError: {2}\nLast Notification (seconds ago): {3}", ClientInfoObject.ApplicationName, ClientInfoObject.WindowsPrincipal, excp.Message, (DateTime.Now - LastNotificationTime).TotalSeconds));

                //initiate callback faulted
                if ((ClientInfoObject != null && ClientInfoObject.ClientCallback != null) || CallbackChannel != null)
                {
                    CallbackChannelFaultAsync();
                }
            }
            finally
            {
                IsPinging = false;
            }
        }

        /// <summary>
        /// Queues an asynchronous notification for delivery by the notification thread.  When the queue is full the
        /// notification is written to the database backlog instead.
        /// </summary>
        /// <param name="package">The notification to deliver.</param>
        private void QueueNotification(TransportData package)
        {
            // The closing checks in this method are repeated between steps because Dispose can
            // complete and dispose the queue on another thread at any point.
            if (IsChannelClosing || IsDisposed)
                return;

            //create the queue and its worker thread on first use
            if (_notificationQueue == null)
            {
                // Double-checked creation: the queue and its single worker thread are created once
                // per session, on the first asynchronous notification. Sessions that only receive
                // synchronous notifications never get them. The check is repeated inside the lock
                // so no worker is started for a session already being torn down.
                lock (_backlogLock)
                {
                    if (IsChannelClosing || IsDisposed)
                        return;

                    if (_notificationQueue == null)
                    {
                        _notificationQueue = new BlockingCollection<TransportData>();
                        // A background thread does not keep the process alive. The name carries
                        // application, principal and machine so the thread can be identified in a
                        // debugger.
                        _notificationThread = new Thread(new ThreadStart(ProcessNotificationQueue));
                        _notificationThread.IsBackground = true;
                        _notificationThread.Name = string.Format("{0}-{1}-{2} NotificationQueue", ClientInfoObject.ApplicationName, ClientInfoObject.WindowsPrincipal, ClientInfo.MachineName);
                        _notificationThread.Start();
                    }
                }
            }

            //the worker has stopped - the session can no longer deliver notifications
            if (_exitedNotifyLoop)
            {
                // _exitedNotifyLoop is set when the worker has left its loop. From then on nothing
                // drains the queue, so the session is faulted instead of letting notifications
                // pile up.
                CallbackChannelFaultAsync();
                return;
            }

            if (IsChannelClosing || IsDisposed)
                return;

            lock (_backlogLock)
            {
                if (!_queuingToDatabase)
                {
                    if (IsChannelClosing || IsDisposed)
                        return;

                    try
                    {
                        // The switch is made at 5000 queued items (MAX_QUEUE_SIZE) and is only
                        // cleared by ReadNotificationBacklog. The try absorbs the
                        // ObjectDisposedException that Count throws once Dispose has released the
                        // queue.
                        if (_notificationQueue.Count >= MAX_QUEUE_SIZE)
                            _queuingToDatabase = true;
                    }
                    catch { }
                }
            }

            if (IsChannelClosing || IsDisposed)
                return;

            //the queue is full - overflow into the database backlog
            if (_queuingToDatabase)
            {
                // Once overflow starts, every new notification goes to the database until the
                // reader has caught up with the last written batch, even after the in-memory queue
                // has drained. This keeps later notifications from overtaking the ones parked in
                // the backlog.
                WriteNotificationBacklogToDataStore(package);
                return;
            }

            try
            {
                // Add throws InvalidOperationException after CompleteAdding. The check narrows
                // that window and the catch covers the rest, so a notification arriving during
                // shutdown is dropped.
                if (!_notificationQueue.IsAddingCompleted)
                    _notificationQueue.Add(package);
            }
            catch { }
        }

        /// <summary>
        /// Worker loop that delivers the queued notifications, combining them into bulk requests where possible.
        /// </summary>
        [DebuggerStepThrough()]
        private void ProcessNotificationQueue()
        {
            try
            {
                // The loop ends when Dispose calls CompleteAdding or the session starts closing.
                // While overflowing to the database, the next backlog batch is pulled in once
                // fewer than 250 items (half a batch) remain queued, so the queue refills before
                // it runs dry.
                while (!_notificationQueue.IsAddingCompleted && !IsDisposed && !IsChannelClosing)
                {
                    //the queue is draining - pull the next batch from the database backlog
                    if (_queuingToDatabase && _notificationQueue.Count < 250)
                        ReadNotificationBacklog();

                    if (IsDisposed || IsChannelClosing)
                        return;

                    // Take throws InvalidOperationException once the queue is completed and empty,
                    // and ObjectDisposedException (a subclass) once it is disposed. Both are
                    // swallowed, and the loop condition then ends the worker.
                    try
                    {
                        // Up to MAX_BULKNOTIFY_SIZE (50) queued notifications go out in one
                        // request. With 0 or 1 waiting, Take is called directly; on an empty queue
                        // it blocks until an item arrives or CompleteAdding is called, which is
                        // how the idle worker waits. Example: 120 queued with nothing added
                        // meanwhile gives bulk sends of 50, 50 and 20.
                        int count = Math.Min(_notificationQueue.Count(), MAX_BULKNOTIFY_SIZE);
                        if (count <= 1)
                        {
                            // A single notification takes the non-bulk path, where its IsAsync
                            // flag picks an asynchronous or synchronous client call.
                            SendRemoteNotification(_notificationQueue.Take());
                        }
                        else
                        {
                            // Age for bulk sends is measured from when the batch is assembled, so
                            // time spent waiting in the queue is not counted.
                            DateTime oldestMessage = DateTime.Now;
                            byte[][] notifications = new byte[count][];
                            BitArray serializerInfo = new BitArray(count);
                            TransportData transport = null;

                            for (int i = 0; i < count; i++)
                            {
                                if (IsDisposed || IsChannelClosing)
                                    return;

                                transport = _notificationQueue.Take();
                                if (transport == null)
                                    break;

                                // A set bit tells the client that entry i was serialized for
                                // RetrieveObject, matching the optimized calls used for single
                                // sends. A clear bit marks the regular form.
                                if (transport.Method == NotificationReturn.Optimized)
                                    serializerInfo[i] = true;

                                byte[] data = transport.Data;
                                // Each entry is encrypted on its own when a key exchange has taken
                                // place. The bulk request carries the array of separately
                                // encrypted entries.
                                if (IsBasicAuthenticationNegotiated)
                                    data = _aesEncryption.AESEncrypt(data);

                                notifications[i] = data;
                            }

                            // If the first Take returned null, nothing from this batch is sent.
                            if (notifications.Length != 0 && notifications[0] != null)
                                SendBulkAsyncRemoteNotification(notifications, serializerInfo, oldestMessage);
                        }
                    }
                    catch (ArgumentException) { }
                    catch (InvalidOperationException) { }
                }

                // Set when the loop condition ends the loop. QueueNotification reads this flag and
                // faults the session instead of queuing.
                _exitedNotifyLoop = true;
            }
            catch { }
        }

        /// <summary>
        /// Writes a notification to the database backlog.  When the backlog limit is exceeded the session is terminated.
        /// </summary>
        /// <param name="transport">The notification to store.</param>
        private void WriteNotificationBacklogToDataStore(TransportData transport)
        {
            int batchNumber;
            int messageNumber;

            lock (_backlogLock)
            {
                messageNumber = _numberprocessedInBatch++;
                _backlogCount++;

                // LocalProxy sessions are exempt from the limit and keep writing to the backlog
                // however large it grows.
                if (_backlogCount >= MAX_BACKLOG_SIZE && ClientInfo.ClientType != ClientType.LocalProxy)
                {
                    // int.MaxValue marks that termination has already been started, so while it is
                    // in place the log entry and the Dispose task are not repeated. Dispose runs
                    // on a task so the thread delivering the notification does not wait for it.
                    if (_backlogCount != int.MaxValue)
                    {
                        _backlogCount = int.MaxValue;
                        string message = string.Format("Client notification backlog limit exceeded [Session Terminated]:\nApplication: {0}\nMachine: {1}\nUser: {2}", ClientInfo.ApplicationName, ClientInfo.MachineName, ClientInfo.WindowsPrincipal);
                        ClientInterfaceEngine.Instance.EventLogWriter.WriteLogEntry(message, EventLogEntryType.Error);

                        try
                        {
                            Task.Factory.StartNew(() => { Dispose(); });
                        }
                        catch (Exception /*excp*/) { }
                    }
                    return;
                }

                // Each batch holds MAX_BATCH_SIZE messages, numbered 0 to 499. The message
                // numbered 499 closes the batch, so the next write starts the following batch at
                // message 0. With MAX_BACKLOG_SIZE at 20000 that is at most 40 full batches before
                // the session is terminated.
                batchNumber = _currentBatchWriting;
                if (messageNumber == MAX_BATCH_SIZE - 1)
                {
                    _currentBatchWriting++;
                    _numberprocessedInBatch = 0;
                }
            }

            ServiceRequest(typeof(IDataServiceEngine).FullName, "ExecuteStoredProcedure", new object[] { new NotificationBacklog_Insert_SP(transport, messageNumber, batchNumber, ClientInfoObject.SessionId) });
        }

        /// <summary>
        /// Reads the next batch of the database backlog back into the notification queue.
        /// </summary>
        private bool ReadNotificationBacklog()
        {
            int batchNumber;

            lock (_backlogLock)
            {
                // Only the batch number is read under the lock. The database call runs outside it
                // so writers are not held up while a batch is fetched.
                batchNumber = _currentBatchProcessing;
            }

            ServerResult result = ServiceRequest(typeof(IDataServiceEngine).FullName, "ExecuteStoredProcedure", new object[] { new NotificationBacklog_Read_SP(batchNumber, ClientInfoObject.SessionId) });
            // A failed read, or one that returns no rows, leaves the batch counters unchanged, so
            // the same batch is requested again on the worker's next pass.
            if (result.Exception == null)
            {
                NotificationBacklog_Read_SP storedProcedure = result.OperationResult as NotificationBacklog_Read_SP;
                if (storedProcedure != null && storedProcedure.DataReturn != null)
                {
                    foreach (CoreDSO dso in storedProcedure.DataReturn)
                    {
                        try
                        {
                            // Rows read after the session starts closing are dropped here. The
                            // stored rows themselves are deleted in Dispose.
                            if (IsDisposed || IsChannelClosing || _notificationQueue.IsAddingCompleted)
                                return false;

                            // The rebuilt TransportData keeps the row's original TimeStamp, so
                            // ages reported later include the time spent in the database. IsAsync
                            // is not stored, so it is set here; only asynchronous notifications
                            // are ever written to the backlog.
                            _notificationQueue.Add(new TransportData(dso) { IsAsync = true });
                        }
                        catch { }
                    }

                    lock (_backlogLock)
                    {
                        // Every row returned is subtracted, including rows whose Add to the queue
                        // failed.
                        _backlogCount -= storedProcedure.DataReturn.Count;

                        if (ClientInterfaceEngine.TraceClientMetrics.TraceInfo)
                        {
                            Trace.WriteLine(string.Format("Processed Backlog: Batch:{0} Total:{1}", batchNumber, storedProcedure.DataReturn.Count));
                        }

                        //the last written batch has been read - stop queuing to the database
                        if (_currentBatchWriting == _currentBatchProcessing++)
                        {
                            _currentBatchProcessing = 0;
                            _currentBatchWriting = 0;
                            _queuingToDatabase = false;
                        }
                    }
                }
            }

            return false;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets the metrics of this client connection.  Null for local clients.
        /// </summary>
        internal CoreDSO ClientMetrics
        {
            get
            {
                // Local sessions report no metrics.
                if (ClientInfoObject.ClientType == ClientType.Local)
                    return null;

                // The same CoreDSO is reused and overwritten on every read.
                if (_clientMetrics == null)
                    _clientMetrics = new CoreDSO();

                _clientMetrics["ApplicationName"] = !string.IsNullOrEmpty(ClientInfoObject.ApplicationProcess) ? ClientInfoObject.ApplicationProcess : ClientInfoObject.ApplicationName;
                _clientMetrics["MachineName"] = ClientInfoObject.MachineName;

                string clientType = string.Empty;
                switch (ClientInfoObject.ClientType)
                {
                    case ClientType.Local:
                        break;

                    case ClientType.RemoteApplicationServer:
                        clientType = "Application Server";
                        break;

                    case ClientType.LocalProxy:
                        clientType = "Server Component";
                        break;

                    default:
                        // Any other client type is labelled by whether its machine name matches
                        // this server's, ignoring case.
                        if (string.Compare(CoreEnvironment.MachineName, ClientInfoObject.MachineName, true) == 0)
                            clientType = "Local Client";
                        else
                            clientType = "Remote Client";
                        break;
                }

                _clientMetrics["ClientType"] = clientType;
                _clientMetrics["IPAddress"] = ClientInfoObject.RemoteIPAddress;
                // -1 means the last latency ping failed.
                _clientMetrics["Latency"] = Convert.ToInt32(_latency);
                _clientMetrics["NotificationQueueSize"] = 0;
                try
                {
                    // The queue may already be disposed, in which case the size stays 0.
                    _clientMetrics["NotificationQueueSize"] = _notificationQueue != null ? _notificationQueue.Count : 0;
                }
                catch { }
                _clientMetrics["BacklogSize"] = _backlogCount;
                // The largest notification age in ms seen by this session.
                _clientMetrics["StaleTime"] = _oldestNotification;
                _clientMetrics["SessionID"] = ClientInfoObject.SessionId;
                _clientMetrics["Version"] = ClientInfoObject.ProductVersion.ToString();
                _clientMetrics["WindowsPrincipal"] = ClientInfoObject.WindowsPrincipal;
                _clientMetrics["ConnectionTime"] = (DateTime.Now - _sessionStartTime).ToReadableString();

                return _clientMetrics;
            }
        }

        internal Workstation WorkstationConnected { get; private set; }

        internal CoreOperator OperatorConnected { get; private set; }

        protected IClientCallback CallbackChannel
        {
            get
            {
                //local sessions deliver through the in-process connection manager
                if (_callbackChannel == null && ClientInfoObject != null && ClientInfoObject.ClientType == ClientType.Local)
                {
                    // Local sessions have no WCF callback. The in-process connection manager is
                    // used instead and cached on first read.
                    _callbackChannel = ClientServerConnection.ConnectionManager;
                }
                return _callbackChannel;
            }
            set
            {
                _callbackChannel = value;
            }
        }

        protected GenericPrincipal LocalPrincipal { get; set; }

        protected object LockObject { get; set; }

        protected Timer ClientPingTimer { get; set; }

        protected internal bool IsDuplicate { get; set; }

        protected internal bool IsDisposed { get; set; }

        protected internal bool IsChannelClosing { get; set; }

        protected bool IsPinging { get; set; }

        protected bool IsCleaned { get; set; }

        protected DateTime LastNotificationTime { get; set; }

        protected ClientInfo ClientInfoObject { get; set; }

        protected bool IsInitialized { get; set; }

        #endregion

        #region Nested Types

        /// <summary>
        /// A counter that blocks incrementing callers while the maximum size is reached and decrementing callers while it is zero.
        /// </summary>
        public class BlockingCounter : IDisposable
        {
            private int m_Count;
            private bool m_isClosed;
            private volatile bool m_isDisposed;
            private int m_MaxSize;
            private object m_counterLock = new object();
            private ManualResetEvent m_Finished = new ManualResetEvent(false);

            /// <summary>
            /// maxSize 0 means unbounded. Negative values are traced and treated as 0.
            /// </summary>
            public BlockingCounter(int maxSize = 0)
            {
                if (maxSize < 0)
                {
                    Trace.WriteLine("ClientSession.BlockingCounter: maxSize out of range, setting to default");
                    maxSize = 0;
                }
                m_MaxSize = maxSize;
            }

            public void WaitableIncrement(int timeoutMs = -1)
            {
                lock (m_counterLock)
                {
                    // timeoutMs limits each single wait only. When it expires a trace line is
                    // written and the loop waits again, so the total time is not bounded. After
                    // Close or Dispose the increment is dropped.
                    while (m_MaxSize > 0 && m_Count >= m_MaxSize && !m_isClosed && !m_isDisposed)
                    {
                        if (!Monitor.Wait(m_counterLock, timeoutMs))
                        {
                            Trace.WriteLine("ClientSession.BlockingCounter: Failed to wait for counter to decrement.");
                        }
                    }

                    if (m_isClosed || m_isDisposed)
                        return;

                    m_Count++;
                    // Going from 0 to 1 wakes decrementers waiting for a non-zero count.
                    if (m_Count == 1)
                        Monitor.PulseAll(m_counterLock);
                }
            }

            public void WaitableDecrement(int timeoutMs = -1)
            {
                lock (m_counterLock)
                {
                    try
                    {
                        while (m_Count == 0 && !m_isClosed && !m_isDisposed)
                        {
                            if (!Monitor.Wait(m_counterLock, timeoutMs))
                            {
                                Trace.WriteLine("ClientSession.BlockingCounter: Failed to wait for counter to decrement.");
                            }
                        }

                        if (m_isDisposed || m_Count == 0)
                            return;

                        m_Count--;
                        // With a bound, incrementers are woken when the count drops from max to
                        // max-1. Unbounded counters wake waiters on every decrement.
                        if (m_MaxSize == 0 || m_Count == m_MaxSize - 1)
                            Monitor.PulseAll(m_counterLock);
                    }
                    finally
                    {
                        // After Close, the decrement that reaches zero releases WaitForFinish.
                        if (m_isClosed && m_Count == 0)
                            m_Finished.Set();
                    }
                }
            }

            public void Close()
            {
                lock (m_counterLock)
                {
                    if (!m_isDisposed)
                    {
                        // Close wakes all waiters. Further increments are ignored, while
                        // decrements continue to drain the count.
                        m_isClosed = true;
                        Monitor.PulseAll(m_counterLock);
                    }
                }
            }

            public bool WaitForFinish(int timeoutMs = -1)
            {
                // A disposed counter returns false without waiting.
                if (m_isDisposed)
                    return false;

                lock (m_counterLock)
                {
                    // A count already at zero counts as finished, even if Close was never called.
                    if (m_Count == 0)
                        return true;
                }

                return m_Finished.WaitOne(timeoutMs);
            }

            public void CloseAndWait(int timeoutMs = -1)
            {
                Close();
                WaitForFinish(timeoutMs);
            }

            public void Dispose()
            {
                if (!m_isDisposed)
                {
                    // Disposal wakes every waiter so none stay blocked, then closes the finished
                    // event.
                    m_isDisposed = true;
                    lock (m_counterLock)
                    {
                        Monitor.PulseAll(m_counterLock);
                    }
                    m_Finished.Close();
                }
            }
        }

        /// <summary>
        /// A serialized notification waiting to be delivered to the client.
        /// </summary>
        protected class TransportData
        {
            public TransportData()
            {
                // The creation time is the starting point for the ages shown in metrics and
                // traces.
                TimeStamp = DateTime.Now;
            }

            public TransportData(CoreDSO dso)
            {
                // A row read back from the backlog keeps its original time stamp.
                TimeStamp = (DateTime)dso["TimeStamp"];
                Data = (byte[])dso["Data"];
                Method = (NotificationReturn)dso["Method"];
            }

            public byte[] Data { get; set; }

            public NotificationReturn Method { get; set; }

            public bool IsAsync { get; set; }

            public DateTime TimeStamp { get; private set; }
        }

        private class NotificationBacklog_Insert_SP : CFStoredProcedure
        {
            public NotificationBacklog_Insert_SP(TransportData transport, int messageNumber, int batchNumber, string sessionID)
            {
                // One row per backlogged notification, identified by session id, batch number and
                // message number within the batch.
                StoredProcParameters = new DbParameter[]
                {
                    new SqlParameter { ParameterName = "@MsgNumber", Direction = ParameterDirection.Input, SqlDbType = SqlDbType.Int, Value = messageNumber },
                    new SqlParameter { ParameterName = "@BatchNumber", Direction = ParameterDirection.Input, SqlDbType = SqlDbType.Int, Value = batchNumber },
                    new SqlParameter { ParameterName = "@Method", Direction = ParameterDirection.Input, SqlDbType = SqlDbType.Int, Value = transport.Method },
                    new SqlParameter { ParameterName = "@Data", Direction = ParameterDirection.Input, SqlDbType = SqlDbType.VarBinary, Value = transport.Data },
                    new SqlParameter { ParameterName = "@TimeStamp", Direction = ParameterDirection.Input, SqlDbType = SqlDbType.DateTime, Value = transport.TimeStamp },
                    new SqlParameter { ParameterName = "@SessionID", Direction = ParameterDirection.Input, SqlDbType = SqlDbType.NVarChar, Value = sessionID }
                };
            }

            public override string StoredProcedureName
            {
                get { return "CreateNotificationBacklogEntry"; }
            }

            public override Type GrammarType
            {
                get { return typeof(CoreOperator); }
            }
        }

        private class NotificationBacklog_Read_SP : CFStoredProcedure
        {
            public NotificationBacklog_Read_SP(int batchNumber, string sessionID)
            {
                // Returns one batch for one session. ReaderProperties names the columns copied
                // into each returned CoreDSO, which TransportData(CoreDSO) reads back.
                StoredProcParameters = new DbParameter[]
                {
                    new SqlParameter { ParameterName = "@BatchNumber", Direction = ParameterDirection.Input, SqlDbType = SqlDbType.Int, Value = batchNumber },
                    new SqlParameter { ParameterName = "@SessionID", Direction = ParameterDirection.Input, SqlDbType = SqlDbType.NVarChar, Value = sessionID }
                };
            }

            public override string StoredProcedureName
            {
                get { return "GetNotificationBacklogEntry"; }
            }

            public override Type GrammarType
            {
                get { return typeof(CoreOperator); }
            }

            public override List<string> ReaderProperties
            {
                get
                {
                    return new List<string>() { "MsgNumber", "BatchNumber", "Method", "Data", "TimeStamp", "SessionID" };
                }
                set
                {
                    base.ReaderProperties = value;
                }
            }
        }

        internal class NotificationBacklog_Delete_SP : CFStoredProcedure
        {
            public NotificationBacklog_Delete_SP(string sessionID)
            {
                // Removes every backlog row of the session; Dispose calls it.
                StoredProcParameters = new DbParameter[]
                {
                    new SqlParameter { ParameterName = "@SessionID", Direction = ParameterDirection.Input, SqlDbType = SqlDbType.NVarChar, Value = sessionID }
                };
            }

            public override string StoredProcedureName
            {
                get { return "DeleteNotificationBacklogEntry"; }
            }

            public override Type GrammarType
            {
                get { return typeof(CoreOperator); }
            }
        }

        private delegate void CallBackFaultedDelegate(object sender, EventArgs e);

        #endregion
    }
}

#pragma warning restore 443, 467, 162, 1587, 27, 696
