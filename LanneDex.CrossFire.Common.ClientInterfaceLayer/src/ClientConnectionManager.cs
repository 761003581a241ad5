using System;
using System.Reflection;
using System.Threading;
using System.Collections.Concurrent;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Security.Principal;
using System.ServiceModel;
using LanneDex.CrossFire.Common.Core;
using System.Linq;
using System.Threading.Tasks;

namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
    /// <summary>
    /// Class that implements client and server callbacks.
    /// It provides the core of the Notification machinery
    /// </summary>
    [CallbackBehavior(
        ConcurrencyMode=ConcurrencyMode.Multiple,
        UseSynchronizationContext=false)]
    public class ClientConnectionManager : IClientCallback, IDisposable
    {
      
        #region provateflds
        /// <summary>
        /// Spreads asynchronous callback actions over a fixed array of bounded queues, each drained
        /// by one long-running consumer task. The first action for a handler fixes that handler's
        /// queue, and later actions for it reuse that queue, so one handler receives its
        /// notifications one at a time and in arrival order.
        /// </summary>
        private class ConcurrentQueueBalancer : IDisposable
        {
            /// <summary>
            /// One queue per consumer task; the array is sized once in the constructor and never
            /// changes.
            /// </summary>
            private BlockingCollection<CallbackAction>[] _callbackQueueArray;
            /// <summary>
            /// Slot for the next handler seen for the first time; it wraps to zero after the last
            /// queue, so with four queues new handlers get queues 0, 1, 2, 3, 0, 1 and so on.
            /// </summary>
            private int _roundRobin;
            /// <summary>
            /// Bound per queue for ordinary clients; once a queue holds this many actions, Add
            /// blocks the producing thread until the consumer takes one.
            /// </summary>
            private const int MAX_QUEUE_SIZE = 10000;
            /// <summary>
            /// Larger bound chosen when the client type is LocalServerProcess.
            /// </summary>
            private const int MAX_QUEUE_SIZE_SERVER = 15000;
            /// <summary>
            /// Set by Dispose and read by the consumer loops before each dispatch.
            /// </summary>
            private bool _disposed;
            /// <summary>
            /// Largest backlog among all queues, read without a lock, so the number may already be
            /// out of date when used; MaxQueueCount reports it.
            /// </summary>
            public int maxQueueCount
            {
                get
                {
                    int max = 0;
                    foreach( BlockingCollection<CallbackAction> queue in _callbackQueueArray )
                    {
                        max = Math.Max( max, queue.Count );
                    }
                    return max;
                }
            }
            /// <summary>
            /// Handler delegate to assigned queue. Delegate equality compares target and method, so
            /// registering the same method of the same instance again reuses its queue. Every
            /// access locks the dictionary itself.
            /// </summary>
            private Dictionary<EventHandler, BlockingCollection<CallbackAction>> _concurrentQueues = new
                Dictionary<EventHandler, BlockingCollection<CallbackAction>>();
            /// <summary>
            /// Ctor
            /// </summary>
            /// <param name="clientType"></param>
            public ConcurrentQueueBalancer( ClientType clientType )
            {                
                {
                    // Queue count follows the processor count but is capped at 62; on an 8-core
                    // machine this makes 8 queues and 8 consumer tasks.
                    _callbackQueueArray = new BlockingCollection<CallbackAction>[Math.Min( 62, Environment.ProcessorCount )];
                    // qIndex is captured by every consumer lambda, and each task increments it
                    // atomically. Each consumer thread therefore gets a distinct number from 1 to
                    // N, assigned in the order the tasks start rather than in queue order.
                    int qIndex = 0;
                    for( int i = 0; i < _callbackQueueArray.Length; i++ )
                    {
                        _callbackQueueArray[i] = new BlockingCollection<CallbackAction>(
                            clientType == ClientType.LocalServerProcess ?  MAX_QUEUE_SIZE_SERVER : MAX_QUEUE_SIZE );
                        // LongRunning asks the scheduler for a dedicated thread, because each
                        // consumer blocks for the life of the process. The queue is passed as the
                        // task's state object and cast back inside.
                        Task.Factory.StartNew( new Action<object>( ( queue ) =>
                             {
                                 ThreadData.SetValue( "QueueIndex", Interlocked.Increment( ref qIndex ), true );
                                 ReadNotificationQueue( queue as BlockingCollection<CallbackAction> );
                             } ), _callbackQueueArray[i], TaskCreationOptions.LongRunning );
                    }
                }                
            }
            /// <summary>
            /// Forgets which queue the handler was assigned, so a later action for the same
            /// delegate gets a fresh round-robin slot. Actions already queued for it stay in their
            /// queue and are still dispatched.
            /// </summary>
            internal void RemoveHandler( EventHandler eh )
            {
                lock( _concurrentQueues )
                {
                    _concurrentQueues.Remove( eh );
                }
            }
            /// <summary>
            /// With async set, the action is placed on the handler's queue and this returns at
            /// once. Otherwise the handler runs inline on the calling thread before this returns.
            /// </summary>
            internal void AddCallbackActionToQueue( CallbackAction cA, bool async )
            {
                // For a client we distribute all notifications over bin of concurrent queues
               if( async )
                {
                    BlockingCollection<CallbackAction> thisqueue = null;
                    EventHandler eh = cA.Handler.Handler;
                    // Lookup and round-robin advance happen under one lock, so two threads seeing
                    // the same new handler cannot assign it two different queues.
                    lock( _concurrentQueues )
                    {
                        if( !_concurrentQueues.TryGetValue( eh, out thisqueue ) )
                        {
                            thisqueue = _callbackQueueArray[_roundRobin];
                            _concurrentQueues[eh] = thisqueue;
                            if( ++_roundRobin == _callbackQueueArray.Length )
                            {
                                _roundRobin = 0;
                            }
                        }
                    }
                    // Added outside the lock, so a producer blocked on a full queue does not stop
                    // other producers from finding their queues.
                    thisqueue.Add( cA );

                }
                else //Synch notifications will be written right away
                {
                    // Runs inline so that a fault the handler writes into CrossFireEventArgs is
                    // already set when the synchronous caller checks it.
                    SendOnHandler( cA );
                }
               
            }
            /// <summary>
            /// Consumer loop for one queue; GetConsumingEnumerable blocks while the queue is empty
            /// and ends only when adding is completed.
            /// </summary>
            private void ReadNotificationQueue( BlockingCollection<CallbackAction> queue )
            {
                // Handlers on this thread see the process's Windows identity as
                // Thread.CurrentPrincipal, with no roles.
                Thread.CurrentPrincipal = new GenericPrincipal( WindowsIdentity.GetCurrent(), null );

                foreach( CallbackAction callbackAction in queue.GetConsumingEnumerable() )
                {
                    try
                    {
                        // The flag is checked only after an item has been taken, so a consumer
                        // waiting on an empty queue keeps waiting after Dispose until one more
                        // item arrives, and that item is not dispatched.
                        if( _disposed )
                        {
                            break;
                        }                      
                        SendOnHandler( callbackAction );
                        // Sleep(0) gives the rest of the time slice to other ready threads after
                        // each dispatch.
                        Thread.Sleep( 0 );
                    }
                    catch( System.Exception )
                    {
                    }
                }
            }

            /// <summary>
            /// Calls the handler with the sender form its registration asked for. The finally block
            /// decrements the queued-notification counter and clears the action whether or not the
            /// handler throws.
            /// </summary>
            private void SendOnHandler( CallbackAction callbackAction )
            {
                var handler = callbackAction.Handler;
                var package = callbackAction.Package;
                try
                {
                    // The message is formatted only when info-level tracing is on, so the string
                    // work is skipped otherwise.
                    if( ClientServerConnection.CSCTraceSwitch.TraceInfo )
                    {
                        Trace.Write( string.Format( "Notification Sent:\nTarget:{0}:{1}\nSender:{2}\nEventArgs:{3}",
                            handler.Handler.ToString(),
                            handler.Handler.Method.Name,
                            package.Sender,
                            package.EventArgs ) );
                    }
                    // Optimized registrations receive Sender.OptimizedObject, NotificationObject
                    // registrations receive Sender.NotificationObject, and every other option
                    // receives the whole Sender.
                    switch( handler.ReturnMethod )
                    {
                        case NotificationReturn.Optimized:
                            handler.Handler( package.Sender.OptimizedObject, package.EventArgs );
                            break;
                        case NotificationReturn.NotificationObject:
                            handler.Handler( package.Sender.NotificationObject, package.EventArgs );
                            break;
                        default:
                            handler.Handler( package.Sender, package.EventArgs );
                            break;
                    }
                }
                catch( ObjectBlockedException cfe ) //We need a special handling for an ObjectBlocked exception to ensure that the master always knows at the client that 
                //the request was not valid. We do not need to rethrow it, but we must eat all other exceptions.
                {
                    // For CrossFireEventArgs the blocked fault is stored in the args, where the
                    // synchronous entry points read it and return it to the server. Other args
                    // types rethrow, and on the queued path the consumer loop swallows that.
                    CrossFireEventArgs args = package.EventArgs as CrossFireEventArgs;
                    if( args != null )
                    {
                        args.Fault = cfe.Fault;
                    }
                    else
                    {
                        throw;
                    }
                } //Notification should not throw exceptions back to server
                catch( System.Exception efe )
                {
                    // Any other handler exception is only logged, and only when error tracing is
                    // enabled; it never propagates.
                    if( ClientServerConnection.CSCTraceSwitch.TraceError )
                    {
                        string fault = string.Format( "Exception occurred in callback delegate:\nTarget:{0}:{1}\nSender:{2}\nEventArgs:{3}\nException:{4}\nStack:{5}",
                            handler.Handler.ToString(),
                            handler.Handler.Method.Name,
                            package.Sender,
                            package.EventArgs, efe.ToString(), efe.StackTrace );
                        ClientServerConnection.CSCErrorLogger.WriteLogEntry( fault, EventLogEntryType.Error );
                    }
                }
                finally
                {
                    // Decrements the counter that NotifyCallbacks increments when it queues an
                    // asynchronous package.
                    PerformanceCounters.TotalQueuedNotifications.DefaultInstance.Decrement( NotificationPerformanceCounters.totalQueuedNotifications );
                    // Drops the handler and package references so the finished action no longer
                    // keeps them alive; Handler and Package are null from here on.
                    callbackAction.Clear();
                }

            }
            #region IDisposable
            /// <summary>
            /// Only sets the flag; the queues are not completed and waiting consumer tasks are not
            /// woken.
            /// </summary>
            public void Dispose()
            {
                _disposed = true;
            }
            #endregion
            
        }
        /// <summary>
        /// Payload waiting in _incomingMessageQueue. IsOptimized picks the decoder on the
        /// deserializer thread: true uses DeCompress with the known service types, false uses
        /// DeCompressNonInterop.
        /// </summary>
        private class NotificationByteArray
        {
            public NotificationByteArray( byte[] messageArray, bool isOptimized )
            {
                IsOptimized = isOptimized;
                MessageArray = messageArray;
            }
            public bool IsOptimized
            {
                get;
                set;
            }
            public byte[] MessageArray
            {
                get;
                set;
            }
        }
        /// <summary>
        /// Immutable class that embodies a notification to a handler
        /// </summary>
        private class CallbackAction : IEquatable<CallbackAction>
        {
            /// <summary>
            /// One action is built per matching handler, so a package delivered to three handlers
            /// gives three actions that share the same package.
            /// </summary>
            public CallbackAction( NotificationHandler handler, NotificationPackage package )
            {
                Handler = handler;
                Package = package;
            }
            public NotificationHandler Handler
            {
                get;
                private set;
            }
            public NotificationPackage Package
            {
                get;
                private set;
            }
            #region IEquatable<CallbackAction> Members

            /// <summary>
            /// Equality looks only at Handler, so two actions for the same handler and different
            /// packages count as equal; other must not be null.
            /// </summary>
            public bool Equals( CallbackAction other )
            {
                return Handler == other.Handler;
            }
            #endregion
            //Clear reference span of lifetime object
            internal void Clear()
            {
                Handler = null;
                Package = null;
            }
        }
        #endregion
        #region privateflds
        /// <summary>
        /// Gates the error traces for an offline server and for failures on the QueueAsync thread.
        /// </summary>
        private static TraceSwitch _trace =
            new TraceSwitch("ClientCommunicationManager",
                            "Common class for callback handling of notifications.");
        /// <summary>
        /// Owning connection; used here to look up decryption providers by session id.
        /// </summary>
        private ClientServerConnection _ourConnection;
        /// <summary>
        /// Deserializer thread, started only when the client type is not LocalServerProcess.
        /// </summary>
        private Thread _incomingMsgThread;
        /// <summary>
        /// Started only for LocalServerProcess. NotifyCallbacks uses its non-null value to decide
        /// whether asynchronous packages are handed to _toBeQueued.
        /// </summary>
        private Thread _queueasyncthread;
        /// <summary>
        /// Package queue for LocalServerProcess with a bound of 250000; null for other client
        /// types, in which case MaxQueueCount reports 0 for it.
        /// </summary>
        private BlockingCollection<NotificationPackage> _toBeQueued;
        /// <summary>
        /// Balancer that evenly distributes notification dispatching tasks over a set of Concurrent Queues
        /// </summary>
        private ConcurrentQueueBalancer _concurrentQueueBalancer;
        private const int MAX_QUEUE_SIZE = 10000;
        /// <summary>
        /// Bound is 10000 per processor, for example 80000 on 8 cores. When it is full, Add blocks
        /// the thread delivering the notification.
        /// </summary>
        private BlockingCollection<NotificationByteArray> _incomingMessageQueue =
                new BlockingCollection<NotificationByteArray>( MAX_QUEUE_SIZE * Environment.ProcessorCount );
        /// <summary>
        /// Type name to derivation names fetched from the server for optimized type registrations.
        /// An entry is stored only when the server returns a non-null result and is never removed;
        /// it is written while the _uriCallbacks lock is held.
        /// </summary>
        private Dictionary<String, String[]> _optimizedDerivations = new Dictionary<String, string[]>();
        private bool _disposed;
        /// <summary>
        /// When true and a callback is set, decoded packages skip the handler tables and go
        /// straight to that callback.
        /// </summary>
        private bool _directServerConnection;
        private EventHandler _directServerConnectionCallback;
        //Consolidated event handlers by Uri caller - i.e. client/URI and handler dictionary
        private System.Collections.Hashtable _uriCallbacks = new System.Collections.Hashtable();
        #endregion

        #region constructor
        /// <summary>
        /// Normal constructor. Instance is created inside the clienserverconnection class
        /// </summary>
        /// <param name="connection">
        /// The clientserverconnection object.
        /// </param>
        public ClientConnectionManager( ClientServerConnection connection )
        {
            // Initialize must still be called before any notification arrives.
            _ourConnection = connection;
        }
        #endregion
 
        //Let client decide if basic authentication messages need to be decrypted
        //by reading from UriHelper class
        internal bool UseBasicAuthentication { get; set; }

        //Client Server connection calls this when the client gets initialised
        internal void Initialize( ClientType clientType )
        {
            // The balancer is created here, and every dispatch path uses it, so notifications must
            // not arrive before this call.
            _concurrentQueueBalancer = new ConcurrentQueueBalancer( clientType );
            // Non-local clients deserialize byte arrays on their own thread; a local server
            // process instead queues asynchronous packages for QueueAsync.
            if( clientType != ClientType.LocalServerProcess )
            {
                _incomingMsgThread = new Thread( new ThreadStart( DeserializeIncomingNotifications ) );
                // This thread is not marked as background, so it runs until Dispose completes
                // _incomingMessageQueue and the consuming loop ends, or until it sees the disposed
                // flag with a new item.
                _incomingMsgThread.Priority = ThreadPriority.Highest;
                _incomingMsgThread.Start();
            }
            else
            {
                // NotifyCallbacks uses TryAdd on this queue, so when all 250000 slots are full a
                // package is dropped instead of blocking the caller.
                _toBeQueued = new BlockingCollection<NotificationPackage>( 250000 );
                _queueasyncthread = new Thread( new ThreadStart( QueueAsync ) );
                _queueasyncthread.Name = "QueueAsynNotifications";
                // A background thread, so it does not keep the process alive at shutdown.
                _queueasyncthread.IsBackground = true;
                _queueasyncthread.Start();
            }
        }
        /// <summary>
        /// Static, so subscribers are shared by all instances and are notified when any instance is
        /// disposed, with that instance as sender.
        /// </summary>
        private static event EventHandler Disposing;
        #region publicmethods and events
        /// <summary>
        /// Raised by ServerShutdownNotification with the Uri of the server shutting down as sender.
        /// </summary>
        public event EventHandler ServerShutdown;
        #region IDisposable
        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        /// <summary>
        /// Repeat calls do nothing once _disposed is set.
        /// </summary>
        protected virtual void Dispose( bool disposing )
        {
            if( disposing && !_disposed )
            {
                // The flag goes first so that entry points arriving from now on return early.
                _disposed = true; 
                // CompleteAdding lets the deserializer's consuming loop finish once the queue is
                // empty; any later Add throws InvalidOperationException, which some entry points
                // catch.
                _incomingMessageQueue.CompleteAdding();
                if( _toBeQueued != null )
                {
                    // Null is the stop marker QueueAsync breaks on. TryAdd does not block when the
                    // queue is full, and CompleteAdding alone then ends that loop.
                    _toBeQueued.TryAdd( null );
                    _toBeQueued.CompleteAdding();
                }
                if( Disposing != null )
                {
                    Disposing( this, new EventArgs() );
                }
            }
        }
        #endregion
        #region IClientCallback Members
        /// <summary>
        /// Covers the normal notification path. The \Notifications\OnNotification method SOAP action 
        /// offers no results.
        /// </summary>
        /// <param name="notificationPackage">This package contains the notification data.</param>
        public CrossFireServiceFault SynchronousServerNotification( NotificationPackage notificationPackage )
        {
            // Returns null when disposed. Otherwise it dispatches and returns the fault a handler
            // stored in CrossFireEventArgs. For a local server process an asynchronous package is
            // only queued here, so no fault can come back yet.
            if( _disposed )
            {
                return null;
            }
            try
            {
                NotifyCallbacks( notificationPackage );
                CrossFireEventArgs args = notificationPackage.EventArgs as CrossFireEventArgs;
                if( args != null && args.Fault != null )
                {
                    return args.Fault;
                }
            }
            catch( ObjectBlockedException cfe )
            {
                // Reaches here when a handler's ObjectBlockedException is rethrown because the
                // args were not CrossFireEventArgs; the exception's fault becomes the reply.
                return cfe.Fault;
            }
            return null;
        }

        /// <summary>
        /// Decrypts with the AES provider of the server session. Returns null when the input is
        /// null or no providers exist for the session, and callers pass that null on.
        /// </summary>
        private byte[] DecryptIncomingNotification( byte[] encryptedNotification, string sessionID )
        {
            Uri parsedURI = null;
            // The passed value is used as the session id only if it is neither empty nor an
            // absolute Uri with a port. A Uri with a known scheme reports that scheme's default
            // port even when none is written, so it is replaced by the client's own session id.
            if( string.IsNullOrEmpty( sessionID ) ||
                ( Uri.TryCreate( sessionID, UriKind.Absolute, out parsedURI ) &&
                ( parsedURI != null ) && parsedURI.Port != -1 ) )
            {
                sessionID = ClientServerConnection.Instance.ClientInfo.SessionId;
            }
            byte[] buffDecrypted = null;
            if( encryptedNotification != null )
            {
                ClientServerConnection.EncryptionProviders providers = _ourConnection.GetDecryptionProvidersForServer( sessionID );
                if( providers != null )
                {
                    buffDecrypted = providers.AESProvider.AESDecrypt( encryptedNotification );
                }
            }
            return buffDecrypted;
        }

        /// <summary>
        /// Covers the normal notification path. The \Notifications\OnServerNotification method SOAP action offers
        /// optimized serialization and returns with the last exception.
        /// Incoming data are decompressed directly
        /// </summary>
        /// <param name="notificationPackageArray"></param>
        /// <returns></returns>
        public CrossFireServiceFault SynchronousServerNotification( byte[] notificationPackageArray, string uri )
        {
            // Bytes are decrypted first if basic authentication is on, then decoded with
            // DeCompressNonInterop by the byte overload of NotifyCallbacks.
            if( _disposed )
            {
                return null;
            }
            try
            {
                NotificationPackage package = null;
                if( UseBasicAuthentication )
                {
                    notificationPackageArray = DecryptIncomingNotification( notificationPackageArray,
                        uri );
                }
                // The overload assigns package before dispatching and logs and swallows every
                // failure. package therefore stays null only if decoding failed, and then no fault
                // is returned.
                NotifyCallbacks( notificationPackageArray, ref package );

                CrossFireEventArgs args = package != null ? package.EventArgs as CrossFireEventArgs : null;
                if( args != null && args.Fault != null )
                {
                    return args.Fault;
                }
            }
            catch( ObjectBlockedException cfe )
            {
                return cfe.Fault;
            }
            return null;
        }

        /// <summary>
        /// Covers the optimized paths. The automatic client callback service and WCF CompositeType are used
        /// The \Notifications/OnNotification method call offers no return. 
        /// WCF that is SOAP based does not support Optimized. The generated proxy code still calls this method, although in a SOAP compliant
        /// manner (e.g. SynchronousServerNotification)
        /// </summary>
        /// <param name="notificationPackageArray">The compound serialized notification package.</param>
        public void AsynchronousServerNotification( byte[] notificationPackageArray, string uri )
        {
            // Only queues the payload, so this returns before any handler runs; Add blocks while
            // _incomingMessageQueue is full.
            if( _disposed )
            {
                return;
            }
            if( UseBasicAuthentication )
            {
                notificationPackageArray = DecryptIncomingNotification( notificationPackageArray,
                    uri );
            }
            _incomingMessageQueue.Add( new NotificationByteArray( notificationPackageArray, false ) );

        }
        /// <summary>
        /// This method is called to handle bulk notification data - GRD*50 or GRD*180
        /// </summary>
        /// <param name="notificationPackageArray"></param>
        public void AsynchronousBulkServerNotification( byte[][] notificationPackageArray, BitArray serializerInfo, string uri )
        {
            // Element i of serializerInfo selects the format of payload i, so serializerInfo must
            // have at least as many bits as there are payloads. Null payloads are skipped.
            if( _disposed )
            {
                return;
            }
            try
            {
                for( int i = 0; i < notificationPackageArray.Length; i++ )
                {
                    byte[] nPA = notificationPackageArray[i];
                    if( nPA != null )
                    {
                        if( UseBasicAuthentication )
                        {
                            nPA = DecryptIncomingNotification( nPA,
                                uri );
                        }
                        // Optimized payloads go to the direct callback when one is set. For
                        // example, bits {true, false, true} without a direct connection queue the
                        // payloads as optimized, plain and optimized, in that order.
                        if( serializerInfo[i] )
                        {
                            if( DirectServerConnection && 
                                DirectServerConnectionCallback != null )
                            {
                                // Decoding happens on the caller's thread, and BeginInvoke starts
                                // the callback asynchronously without waiting for it.
                                NotificationPackage package = CoreCompressionUtility.DeCompress( nPA, typeof( NotificationPackage ),
                                        ServiceKnownTypesProvider.GetKnownTypes() ) as NotificationPackage;
                                DirectServerConnectionCallback.BeginInvoke( package.Sender, package.EventArgs, null, null);
                            }
                            else
                            {
                                _incomingMessageQueue.Add( new NotificationByteArray( nPA, true ) );
                            }
                        }
                        else
                        {
                            // Plain payloads are always queued, even when a direct connection is
                            // set; that case is handled later on the deserializer thread by the
                            // byte overload of NotifyCallbacks.
                            _incomingMessageQueue.Add( new NotificationByteArray( nPA, false ) );
                        }
                    }
                }

            }
            catch( InvalidOperationException ) { } //We ignore this Exception since it is
            //thrown when a handler is removed while we are writing to it form a
            //different thread. When this has occurred we just ignore the notificaion
            //since it is probably one we wasn't actually interested in.
        }

        
        /// <summary>
        /// Covers the Cache populate notification path. The \Notifications\OnNotification SOAP action offers
        /// bypass of sync context and optimized no confirmation. We should never get this on the client, this is not implemented
        /// on the CrossFire service
        /// </summary>
        /// <param name="package">This package contains the notification data</param>
        public void AsynchronousServerNotification( NotificationPackage notificationPackage )
        {
            // Same dispatch as the synchronous package entry point, but with no result; for a
            // local server process asynchronous packages go to _toBeQueued.
            if( _disposed )
            {
                return;
            }
            NotifyCallbacks( notificationPackage);
        }
        /// <summary>
        /// Handles the server shutdown notification
        /// </summary>
        /// <param name="remoteUriShuttingDown"></param>
        public void ServerShutdownNotification( Uri remoteUriShuttingDown )
        {
            // Subscribers run first, on this thread, before the trace line is written.
            if( ServerShutdown != null )
            {
                ServerShutdown( remoteUriShuttingDown, new EventArgs() );
            }
            if( ClientServerConnection.CSCTraceSwitch.TraceError )
            {
                Trace.Write( "Remote Server shutting down: " + remoteUriShuttingDown.Host );
            }
        }
        /// <summary>
        /// Server side implementation of Ping for the Server side when a <see cref="FullDuplexClientSession"/>
        /// connects to an FDS connector instance.
        /// </summary>
        /// <returns>True, never false</returns>
        public bool Ping()
        {
            // Always reports the callback channel as alive.
            return true;
        }

        /// <summary>
        /// Implementation of the wire service method.
        /// </summary>
        /// <param name="serviceName">Name of the service to invoke.</param>
        /// <param name="request">Name of the request to invoke.</param>
        /// <param name="args">Arguments applicable to the service.</param>
        /// <returns>ServerResult on successful invocation else on an error, a service request scoped exception object.</returns>
        public ServerResult ServiceRequest( string serviceName, string request, object[] args )
        {
            // Runs a named service request in this process as LocalServerProcess and turns every
            // failure into a ServerResult carrying a fault instead of throwing.
            try
            {
                object result = null;
                CrossFireServiceFault cfsf = null;
                // Sets the process's Windows identity, with no roles, as Thread.CurrentPrincipal
                // before the service runs, as the queue consumers do.
                Thread.CurrentPrincipal = new GenericPrincipal( WindowsIdentity.GetCurrent(), null );

                try
                {
                    result = ServiceRequestUtil.InvokeService( serviceName, request, args, ClientType.LocalServerProcess );
                }
                catch( MissingMethodException e )
                {
                    cfsf = new CrossFireServiceFault( typeof( IClientSession ), e.ToString() );
                    return new ServerResult( cfsf );
                }
                catch( TargetInvocationException tie )
                {
                    // Reflection wraps the service's own exception. When an inner exception
                    // exists, a CrossFire exception contributes its own Fault, and any other
                    // exception contributes its text.
                    if( tie.InnerException == null )
                    {
                        cfsf = new CrossFireServiceFault( typeof( IClientSession ), tie.ToString() );
                        return new ServerResult( cfsf );
                    }
                    else
                    {
                        ICrossFireException cfe = tie.InnerException as ICrossFireException;
                        if( cfe != null )
                        {
                            cfsf = cfe.Fault;
                        }
                        else
                        {
                            cfsf = new CrossFireServiceFault( typeof( IClientSession ), tie.InnerException.ToString() );
                        }
                        return new ServerResult( cfsf );
                    }
                }
                catch( Exception e )
                {
                    cfsf = new CrossFireServiceFault( typeof( IClientSession ), e.ToString() );
                    return new ServerResult( cfsf );
                }

                // A ServerResult returned by the service is passed through, with Fault filled in
                // from its Exception if one is set. Any other result, including null, is wrapped
                // in a new ServerResult.
                ServerResult sr = result as ServerResult;
                if( sr != null )
                {
                    if( sr.Exception != null )
                    {
                        ICrossFireException cfe = sr.Exception as ICrossFireException;
                        if( cfe != null )
                        {
                            sr.Fault = cfe.Fault;
                        }
                        else
                        {
                            sr.Fault = new CrossFireServiceFault( typeof( IClientSession ), sr.Exception.ToString() );
                        }
                    }
                }
                else
                {
                    sr = new ServerResult( result );
                }
                return sr;
            }
            catch( Exception ev )
            {
                // Last resort: anything thrown while building the reply is returned through the
                // exception form of ServerResult.
                return new ServerResult( ev );
            }
        }

        #region Private Functions
        /// <summary>
        /// Consumer of _toBeQueued on a local server process. It passes false so that each package
        /// goes through the handler tables and is not put back into _toBeQueued. Failures of one
        /// package are traced and the loop continues.
        /// </summary>
        private void QueueAsync()
        {
           
            try
            {
                foreach( NotificationPackage package in _toBeQueued.GetConsumingEnumerable() )
                {
                    // Stops on the null marker or as soon as Dispose has completed adding, so
                    // packages still queued at that point are not dispatched.
                    if(( package == null || _toBeQueued.IsAddingCompleted ))
                    {
                        break;
                    }
                    try
                    {
                        NotifyCallbacks( package, false );
                    }
                    catch( Exception e )
                    {
                        if( _trace.TraceError )
                        {
                            Trace.WriteLine( e.ToString() );
                        }
                    }

                    Thread.Sleep( 0 );
                } 
            }
            catch { }
        }
        /// <summary>
        /// Covers the optimized sync path. The custom client callback service is used. The CompositeType as well,
        /// with OptimizedSerialization.
        /// Returns with the last exception
        /// </summary>
        /// <param name="notificationPackageArray"></param>
        /// <returns></returns>
        public CrossFireServiceFault OptimizedSynchronousServerNotification( 
            byte[] notificationPackageArray, string uri )
        {
            // Unlike the plain byte overload, this decodes with DeCompress and the known service
            // types. With a direct connection the callback is started asynchronously, so no fault
            // is returned.
            if( _disposed )
            {
                return null;
            }
            try
            {
                NotificationPackage package = null;
                try
                {
                    if( UseBasicAuthentication )
                    {
                        notificationPackageArray = DecryptIncomingNotification( notificationPackageArray,
                            uri );
                    }
                    package = CoreCompressionUtility.DeCompress( notificationPackageArray, typeof( NotificationPackage ), ServiceKnownTypesProvider.GetKnownTypes() ) as NotificationPackage;
                    if( DirectServerConnection && DirectServerConnectionCallback != null )
                    {
                        DirectServerConnectionCallback.BeginInvoke( package.Sender, package.EventArgs, null, null );
                    }
                    else
                    {
                        NotifyCallbacks( package );
                    }
                }
                catch (Exception e) 
                {
                   // Decoding and dispatch failures, including a rethrown ObjectBlockedException,
                   // are logged and swallowed here. The fault check below still runs when the
                   // package was decoded.
                   if (ClientServerConnection.CSCTraceSwitch.TraceError)
                   {
                        string fault = string.Format ("Invalid message cannot be deserialized:\n{0}", e.ToString());
                        Trace.Write(fault);
                        ClientServerConnection.CSCErrorLogger.WriteLogEntry(fault, EventLogEntryType.Error);
                   }
                }

                CrossFireEventArgs args = package != null ? package.EventArgs as CrossFireEventArgs : null;
                if( args != null && args.Fault != null )
                {
                    return args.Fault;
                }
            }
            catch( ObjectBlockedException cfe )
            {
                return cfe.Fault;
            }
            return null;
        }

        /// <summary>
        /// Covers the optimized paths. The custom client callback service is used. The CompositeType as well,
        /// with OptimizedSerialization.
        /// The \Notifications/OnNotification method call offers no return.
        /// </summary>
        /// <param name="notificationPackageArray">The compound serialized notification package.</param>
        public void OptimizedAsynchronousServerNotification( byte[] notificationPackageArray, string uri )
        {
            // With a direct connection the payload is decoded here and handed to the callback.
            // Otherwise it is queued as optimized for the deserializer thread.
            if( _disposed )
            {
                return;
            }
            if( UseBasicAuthentication )
            {
                notificationPackageArray = DecryptIncomingNotification( notificationPackageArray,
                    uri );
            }
            if( DirectServerConnection && 
                DirectServerConnectionCallback != null )
            {
                NotificationPackage package = CoreCompressionUtility.DeCompress( notificationPackageArray, typeof( NotificationPackage ), ServiceKnownTypesProvider.GetKnownTypes() ) as NotificationPackage;
                DirectServerConnectionCallback.BeginInvoke( package.Sender, package.EventArgs, null, null );
                return;
            }
            try
            {
                // Add throws InvalidOperationException after Dispose has completed the queue; the
                // payload is then dropped without notice.
                _incomingMessageQueue.Add( new NotificationByteArray( notificationPackageArray, true ) );
            }
            catch( InvalidOperationException ) { } //We ignore this Exception since it is
            //thrown when a handler is removed while we are writing to it form a
            //different thread. When this has occurred we just ignore the notificaion
            //since it is probably one we wasn't actually interested in.
        }

        #endregion
        #endregion
        #endregion
        #region publicInternalmethods
        #region Register/Unregister
        /// <summary>
        /// When a client (or a server) wants a notification on a particular event on a particular CrossFireObject, it calls this method
        /// to tell this class to notify the client(or the server) when this event occurs. The client(or the server) has to tell us the type of
        /// the event handler. To avoid loopholes we check the type and do not allow arbitrary events to be registered, only those used by the 
        /// CSC.
        /// </summary>
        /// <param name="callBackType">The type of the sender argument of the event you want to register</param>
        /// <param name="key">The key identifying the object you want events on</param>
        /// <param name="handler">The callback method in the instance of the sink class you normally pass in. You pass in the clientobject on
        /// the client side, and CrossFireClientSession on the server side.</param>
        public bool RegisterObjectKeyClientCallback( Type callBackType, ObjectIdentifier key, EventHandler handler,
            NotificationReturn notificationReturn, string[] requestedProperties )
        {
            // Registers against the connection's current server Uri.
            return RegisterObjectKeyClientCallback( ClientServerConnection.Instance.CurrentServerUri, callBackType, key,
                handler, notificationReturn, requestedProperties );
        }
        /// <summary>
        /// Returns true when the server must be told about this object-key registration. That is
        /// the case when the key's type is not yet registered, when the return option calls for it
        /// under NeedServerRegistration, or when the requested properties go beyond the filter
        /// already in force. A null key stores nothing and returns false.
        /// </summary>
        public bool RegisterObjectKeyClientCallback( ComparableUri uri, Type callBackType, ObjectIdentifier key, 
            EventHandler handler, NotificationReturn notificationReturn, string[] requestedProperties )
        {
            ComparableUri normalizedUri = ComparableUri.BuildComparableUri(uri );
            bool newType = false;
            if (key != null)
            {
                // Locks are always taken in the order _uriCallbacks, server table, handler table,
                // as in the other registration methods.
                lock (_uriCallbacks.SyncRoot)
                {
                    // The table for a server Uri and the handler table for a callback type are
                    // created on first use.
                    if (!_uriCallbacks.ContainsKey(normalizedUri) || _uriCallbacks[normalizedUri] == null)
                    {
                        _uriCallbacks[normalizedUri] = new System.Collections.Hashtable();
                    }
                    Hashtable callbacksForThisServer = _uriCallbacks[normalizedUri] as Hashtable;
                    NotificationHandlerHashtable handlers;
                    lock (callbacksForThisServer.SyncRoot)
                    {
                        handlers = callbacksForThisServer[callBackType] as NotificationHandlerHashtable;
                        if (handlers == null)
                        {
                            handlers = new NotificationHandlerHashtable();
                            callbacksForThisServer.Add(callBackType, handlers);
                        }
                    }
                    lock (handlers.SyncRoot)
                    {
                        // Do we need to wire a filter?
                        List<string[]> empty = null;
                        // One filter list holding requestedProperties, or null when no properties
                        // were requested.
                        if (requestedProperties != null)
                        {
                            empty = new List<string[]>();
                            empty.Add(requestedProperties);
                        }

                        // Comparisons are made against the registrations stored before this one,
                        // because the handler is only stored at the end.
                        if (handlers.RegisteredForType(key.TypeFullName))
                        {
                            newType = NeedServerRegistration(handlers.ReturnOptionForType(key.TypeFullName),
                                notificationReturn);
                            // A filter that does not already contain every requested property
                            // needs a new server registration. For example, an existing filter {A,
                            // B} with request {A, C} gives true, while a request {A} alone gives
                            // false.
                            if (requestedProperties != null && requestedProperties.Length > 0)
                            {
                                List<string> filter = handlers.FilteredPropertiesForType(key.TypeFullName, true);
                                if (filter != null)
                                {
                                    for (int i = 0; i < requestedProperties.Length; i++)
                                    {
                                        if (!filter.Contains(requestedProperties[i]))
                                        {
                                            newType = true;
                                            break;
                                        }
                                    }
                                }

                            }
                            else if (handlers.FilteredPropertiesForType(key.TypeFullName, true) != null)
                            {
                                // An unfiltered request where a filter is in force widens what the
                                // server must send.
                                newType = true;
                            }
                        }
                        else
                        {
                            newType = true;
                        }

                        // Assigning by handler replaces any earlier registration of the same
                        // delegate in this table.
                        handlers[handler] = new ObjectKeyNotificationHandler(handler, key, notificationReturn, empty);
                    }
                }
            }


            return newType;
        }
        /// <summary>
        /// Same as above, but for Type-Level notifications
        /// </summary>
        public bool RegisterTypeClientCallback(Type callBackType, string[] types, EventHandler handler,
                 NotificationReturn notificationReturn, List<string[]> properties)
        {
            // Registers against the connection's current server Uri.
            return RegisterTypeClientCallback(ClientServerConnection.Instance.CurrentServerUri, callBackType, types, handler, notificationReturn, properties);
        }
        /// <summary>
        /// Same as above, but for Type-Level notifications
        /// </summary>
        public bool RegisterTypeClientCallback(Uri uri, Type callBackType, string[] types, EventHandler handler,
                 NotificationReturn notificationReturn, List<string[]> properties)
        {
            // Returns true when the server must be told about this type-level registration. Null
            // or empty types mean all types and need the server only if the table is not yet
            // registered for all. Otherwise each name is expanded into itself plus its derivations
            // in local. The properties list, when given, needs an entry for every name in types.
            ComparableUri normalizedUri = ComparableUri.BuildComparableUri( uri );

            bool newType = false;
            lock (_uriCallbacks.SyncRoot)
            {
                if (!_uriCallbacks.ContainsKey(normalizedUri) || _uriCallbacks[normalizedUri] == null)
                {
                    _uriCallbacks[normalizedUri] = new System.Collections.Hashtable();
                }
                Hashtable callbacksForThisServer = _uriCallbacks[normalizedUri] as Hashtable;
                NotificationHandlerHashtable handlers;
                lock (callbacksForThisServer.SyncRoot)
                {
                    handlers = callbacksForThisServer[callBackType] as NotificationHandlerHashtable;
                    if (handlers == null)
                    {
                        handlers = new NotificationHandlerHashtable();
                        callbacksForThisServer.Add(callBackType, handlers);
                    }
                }

                List<string> local = null;
                List<string[]> localProperties = properties;
                lock (handlers.SyncRoot)
                {
                    if (types == null || types.Length == 0)
                    {
                        if (!handlers.RegisteredForAll)
                        {
                            newType = true;
                        }
                    }
                    else
                    {
                        local = new List<string>();
                        // Keeps a filter entry beside every name in local, so entry k holds the
                        // filter of the requested type that produced local[k].
                        localProperties = properties != null && properties.Count > 0 ? new List<string[]>() : null;
                        for (int j = 0; j < types.Length; j++)
                        {
                            string type = types[j];
                            // Types unknown to the local TypeManager, and every type with the
                            // Optimized option, take the server-derivation branch. A known type
                            // with OptimizedNoConfirm uses the local derivations.
                            Type t = TypeManager.Instance[type];

                            // No type? We'll request derivations from teh server and filter hard then
                            if (t == null ||
                                notificationReturn == NotificationReturn.Optimized)
                            {
                                if (notificationReturn == NotificationReturn.Optimized ||
                                    notificationReturn == NotificationReturn.OptimizedNoConfirm)
                                {
                                    if (!_optimizedDerivations.ContainsKey(type))
                                    {
                                        // The derivation tree is requested from the server once
                                        // per type and cached in _optimizedDerivations. A null
                                        // result caches nothing, so the next registration asks
                                        // again.
                                        ServerResult res = ClientServerConnection.Instance.ServiceRequest(typeof(ITypeManager).FullName,
                                            "FindDerivationTree", new object[] { type, false, true, false});
                                        if (res.OperationResult != null)
                                        {
                                            _optimizedDerivations[type] = res.OperationResult as String[];
                                        }
                                    }
                                    if (_optimizedDerivations.ContainsKey(type))
                                    {
                                        string[] arrayTemp = _optimizedDerivations[type];
                                        for (int x = 0; x < arrayTemp.Length; x++)
                                        {
                                            local.Add(arrayTemp[x]);
                                            if (localProperties != null)
                                            {
                                                localProperties.Add(properties[j]);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // An unknown type registered with an option other than
                                    // Optimized or OptimizedNoConfirm is skipped entirely, so not
                                    // even its own name is recorded.
                                    continue;
                                }
                            }
                            else
                            {
                                Type[] derivedTypes;
                                // Interfaces expand to their implementing types and classes to
                                // their subclasses, as reported by the TypeManager.
                                if (t.IsInterface)
                                {
                                    derivedTypes = TypeManager.Instance.FindTypesByInterface(t);
                                }
                                else
                                {
                                    derivedTypes = TypeManager.Instance.FindTypesByBase(t);
                                }

                                if (derivedTypes != null)
                                {
                                    // add all derived types                            
                                    for (int i = 0; i < derivedTypes.Length; i++)
                                    {
                                        local.Add(derivedTypes[i].FullName);
                                        if (localProperties != null)
                                        {
                                            localProperties.Add(properties[j]);
                                        }
                                    }

                                }
                            }

                            // add the base type
                            local.Add(type);
                            // The requested name goes after its derivations. For example, Shape
                            // with derivations Circle and Square and filter {Color} gives local
                            // {Circle, Square, Shape}, with {Color} three times in
                            // localProperties.
                            if (localProperties != null)
                            {
                                localProperties.Add(properties[j]);
                            }
                        }

                        // Stops at the first name that needs a server registration; names not yet
                        // registered always need one.
                        for (int k = 0; !newType && k < local.Count; k++)
                        {
                            string ltype = local[k];
                            if (handlers.RegisteredForType(ltype))
                            {
                                newType = NeedServerRegistration(handlers.ReturnOptionForType(ltype),
                                    notificationReturn);
                                if (localProperties != null && localProperties.Count > 0)
                                {
                                    
                                    // Same filter test as the object-key case, using the filter of
                                    // the requested type that produced this name.
                                    string[] filterprops = localProperties[k];
                                    List<string> current = handlers.FilteredPropertiesForType(ltype, true);
                                    if (current != null)
                                    {
                                        for (int i = 0; i < filterprops.Length; i++)
                                        {
                                            if (!current.Contains(filterprops[i]))
                                            {
                                                newType = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                                else if (handlers.FilteredPropertiesForType(ltype, true) != null)
                                {
                                    newType = true;
                                }

                                // We need to register anyway if a new client is registering for a type 
                                // where our registration returns more...
                                if (handlers.ReturnOptionForType(ltype) != NotificationReturn.Actual &&
                                    notificationReturn == NotificationReturn.Actual)
                                {
                                    newType = true;
                                }

                            }
                            else
                            {
                                newType = true;
                            }
                        }
                    }

                    // The expanded names replace any earlier entry of this handler. local is null
                    // for an all-types registration, and then localProperties is the caller's
                    // properties list.
                    handlers[handler] = new TypeNotificationHandler(handler, local, notificationReturn, localProperties);
                }
            }
            return newType;
        }

        /// <summary>
        /// True only when the options differ and either the current option is NotificationObject or
        /// the requested one is Actual. For example, current Optimized and requested
        /// NotificationObject gives false, current NotificationObject and requested Optimized gives
        /// true, and current Optimized and requested Actual gives true.
        /// </summary>
        private bool NeedServerRegistration(NotificationReturn currentReg, NotificationReturn requestedReg)
        {
            bool needRegistration = false;
            if (currentReg != requestedReg)
            {
                if (currentReg == NotificationReturn.NotificationObject)
                {
                    needRegistration = true;
                }
                else if (requestedReg == NotificationReturn.Actual)
                {
                    needRegistration = true;
                }
            }

            return needRegistration;
        }
        /// <summary>
        /// This method can be called by clients and by server side objects that need to get a notification on
        /// something very specific. On the server side objects will normally want to register by callBackType.
        /// </summary>
        /// <param name="callBackType">The type of the sender argument of the event you want to unregister</param>
        /// <param name="handler">The instance method in the class you originally called the registration method with</param>
        public void UnregisterClientCallback(Type callBackType, EventHandler handler)
        {
            // Unregisters against the connection's current server Uri.
            UnregisterClientCallback(ClientServerConnection.Instance.CurrentServerUri, callBackType, handler);
        }
        /// <summary>
        /// Removes every registration of the handler for callBackType on the server and updates the
        /// server to match. Nothing happens while the connection is closing. An empty table is
        /// created for an unknown Uri.
        /// </summary>
        public void UnregisterClientCallback(Uri uri, Type callBackType, EventHandler handler)
        {
            ComparableUri normalizedUri = ComparableUri.BuildComparableUri( uri );
            NotificationHandlerHashtable callbacks = null;
            bool lastRegistration = false;
            if (ClientServerConnection.Closing)
            {
                return;
            }
            lock (_uriCallbacks.SyncRoot)
            {
                if (!_uriCallbacks.ContainsKey(normalizedUri) || _uriCallbacks[normalizedUri] == null)
                {
                    _uriCallbacks[normalizedUri] = new System.Collections.Hashtable();
                }
                Hashtable callbacksForThisServer = _uriCallbacks[normalizedUri] as Hashtable;
                lock (callbacksForThisServer.SyncRoot)
                {
                    callbacks = callbacksForThisServer[callBackType] as NotificationHandlerHashtable;
                }

                if (callbacks != null)
                {
                    lock (callbacks.SyncRoot)
                    {
                        if (callbacks[handler] as NotificationHandler != null)
                        {
                            // The server is contacted only when the Remove call returns a
                            // non-empty type list for the handler.
                            List<string> remainingTypes = callbacks.Remove(handler);
                            if (remainingTypes != null && remainingTypes.Count != 0)
                            {

                                try
                                {
                                    IClientSession fdc = ClientServerConnection.Instance.ClientSessionByUri(normalizedUri);
                                    // When no handlers remain for this callback type, the whole
                                    // type is unregistered on the server, unless
                                    // IsRegisteredForCallBackType still finds it, which also
                                    // checks the current server for interactive Uris.
                                    if (callbacks.Count == 0)
                                    { //2- no more handlers for callBackType on this server
                                        //  -> unregister callBackType > unregister for objects .
                                        // Note: we check all servers for more handlers
                                        if (ClientServerConnection.IsChannelConnected(fdc)
                                            && !IsRegisteredForCallBackType(normalizedUri,
                                            callBackType))
                                        {
                                            fdc.UnregisterTypeLevelNotification(callBackType.FullName, null);
                                        }
                                        lastRegistration = true;
                                    }
                                    else
                                    {
                                        // Find types that are now not registered:
                                        foreach (string t in remainingTypes)
                                        {
                                            // Each type still registered by another handler is
                                            // re-registered with whatever filter and return option
                                            // remain. Types nobody needs any more are unregistered
                                            // one by one.
                                            if (callbacks.RegisteredForType(t))
                                            {
                                                List<string[]> requestedProperties = new List<string[]>();
                                                List<string> remainingProps = callbacks.FilteredPropertiesForType(t, false);
                                                if (remainingProps != null)
                                                {
                                                    requestedProperties.Add(remainingProps.ToArray());
                                                }
                                                if (ClientServerConnection.IsChannelConnected(fdc))
                                                {
                                                    fdc.RegisterTypeLevelNotification(new String[] { t }, callBackType.FullName,
                                                        callbacks.ReturnOptionForType(t), requestedProperties, true);
                                                }
                                            }
                                            else if (ClientServerConnection.IsChannelConnected(fdc) && !IsRegisteredForType(normalizedUri, callBackType, t))
                                            {
                                                fdc.UnregisterTypeLevelNotification(callBackType.FullName, new String[] { t });
                                            }
                                        }
                                    }
                                }
                                catch (CommunicationException) // server is offline
                                {
                                    // An offline server only causes a trace; the local removal
                                    // stands.
                                    if (_trace.TraceError)
                                    {
                                        Trace.WriteLine("Server is offline");
                                    }
                                }
                            }
                        }
                    }
                }

                // The flag is set only when the server calls above did not throw. If they threw,
                // the now-empty handler table stays in the server table.
                if (lastRegistration)
                {
                    lock (callbacksForThisServer.SyncRoot)
                    {
                        callbacksForThisServer.Remove(callBackType);
                    }
                }

                // Check if we need to remove the handler on the Concurrent Qs
                bool keepHandler = false;
                // The handler's queue assignment is released only when no table on any server
                // still holds this handler. The scan runs while _uriCallbacks is locked.
                foreach( Hashtable registeredCallbackTypes in _uriCallbacks.Values )
                {
                    foreach( NotificationHandlerHashtable ev in registeredCallbackTypes.Values )
                    {
                        if( ev.ContainsKey( handler ) )
                        {
                            keepHandler = true;
                            break;
                        }
                    }
                    if( keepHandler )
                    {
                        break;
                    }
                }
                if( !keepHandler )
                {
                    _concurrentQueueBalancer.RemoveHandler( handler );
                }
            }
        }

        /// <summary>
        /// Removes only the given types, together with their derivations, from the handler's
        /// registration. Whatever remains is stored again for the same handler, and the server is
        /// told only when no handlers at all are left for the callback type.
        /// </summary>
        public void UnregisterClientCallback(Uri uri, Type callBackType, EventHandler handler, string[] types)
        {
            ComparableUri normalizedUri = ComparableUri.BuildComparableUri( uri );
            NotificationHandlerHashtable callbacks = null;
            if (ClientServerConnection.Closing)
            {
                return;
            }

            lock (_uriCallbacks.SyncRoot)
            {
                if (!_uriCallbacks.ContainsKey(normalizedUri) || _uriCallbacks[normalizedUri] == null)
                {
                    _uriCallbacks[normalizedUri] = new System.Collections.Hashtable();
                }
                Hashtable callbacksForThisServer = _uriCallbacks[normalizedUri] as Hashtable;
                lock (callbacksForThisServer.SyncRoot)
                {
                    callbacks = callbacksForThisServer[callBackType] as NotificationHandlerHashtable;
                }

                if (callbacks != null)
                {
                    lock (callbacks.SyncRoot)
                    {
                        // The old entry supplies the return option and filters for any types that
                        // remain.
                        NotificationHandler handlerToRemove = callbacks[handler] as NotificationHandler;
                        if (handlerToRemove != null)
                        {
                            NotificationReturn notificationReturn = handlerToRemove.ReturnMethod;
                            List<string> remainingTypes = callbacks.Remove(handler);
                            if (remainingTypes != null && remainingTypes.Count > 0)
                            {
                                // Expand optimized types
                                List<String> calculatedTypes = new List<string>();
                                // Names are expanded as at registration: through the cached
                                // optimized derivations when present, otherwise through the local
                                // TypeManager. Each name is kept as well.
                                foreach (string t in types)
                                {
                                    if( _optimizedDerivations.ContainsKey( t ))
                                    {
                                        foreach( string derivations in _optimizedDerivations[t] )
                                        {
                                            calculatedTypes.Add( derivations );
                                        }
                                    }
                                    else
                                    {
                                        // Get all the derivations
                                        Type[] derivedTypes;
                                        Type originalType = TypeManager.Instance[t];
                                        if (originalType != null)
                                        {
                                            if (originalType.IsInterface)
                                            {
                                                derivedTypes = TypeManager.Instance.FindTypesByInterface(originalType);
                                            }
                                            else
                                            {
                                                derivedTypes = TypeManager.Instance.FindTypesByBase(originalType);
                                            }

                                            if (derivedTypes != null)
                                            {
                                                // add all derived types                            
                                                foreach (var ty in derivedTypes)
                                                {
                                                    calculatedTypes.Add(ty.FullName);
                                                }

                                            }
                                        }
                                    }
                                    calculatedTypes.Add( t );
                                }

                                // For example, a handler registered for {Circle, Square, Shape}
                                // with types {Circle} keeps {Square, Shape}.
                                foreach (var item in calculatedTypes)
                                {
                                    if( remainingTypes.Contains( item ))
                                    {
                                        remainingTypes.Remove( item );
                                    }
                                }
                                if( remainingTypes.Count > 0 )
                                {
                                    // Only remaining types that have a filter add an entry, so
                                    // filters can be shorter than remainingTypes.
                                    List<string[]> filters = new List<string[]>();
                                    foreach (string s in remainingTypes)
                                    {
                                        List<string> filter = handlerToRemove.FilterProperties(s);
                                        if (filter != null)
                                        {
                                            filters.Add(filter.ToArray());
                                        }
                                    }
                                    // The handler is stored again with its old return option; no
                                    // server call is made for the narrowed set here.
                                    callbacks[handler] = new TypeNotificationHandler(handler, remainingTypes, notificationReturn, filters);
                                }
                                else if( callbacks.Count == 0 )
                                {
                                    // No more handlers, let's let the server know that we're done
                                    // We need to find out what types it was registered on, and remove accordingly:

                                    // Test if the handler was the last on the dict, and unregister 
                                    // interest from the server. (This is the performance optimization)
                                    // Note, we have to test this on every Uri server object we have
                                    try
                                    {
                                        IClientSession fdc = ClientServerConnection.Instance.ClientSessionByUri( normalizedUri);
                                        if (ClientServerConnection.IsChannelConnected(fdc)
                                            && !IsRegisteredForCallBackType(normalizedUri,
                                            callBackType))
                                        {
                                            fdc.UnregisterTypeLevelNotification(callBackType.FullName, null);
                                        }
                                        // Inside the try, so the callback type stays in the server
                                        // table when the server call throws.
                                        lock (callbacksForThisServer.SyncRoot)
                                        {
                                            callbacksForThisServer.Remove(callBackType);
                                        }
                                    }
                                    catch (CommunicationException) // server is offline
                                    {
                                        if (_trace.TraceError)
                                        {
                                            Trace.WriteLine("Server is offline");
                                        }
                                    }

                                }


                            }
                        }
                    }
                }

                // Check if we need to remove the handler on the Concurrent Qs
                bool keepHandler = false;
                // The handler's queue assignment is released only when no table on any server
                // still holds it.
                foreach (Hashtable registeredCallbackTypes in _uriCallbacks.Values)
                {
                    foreach (NotificationHandlerHashtable ev in registeredCallbackTypes.Values)
                    {
                        if (ev.ContainsKey(handler))
                        {
                            keepHandler = true;
                            break;
                        }
                    }
                    if (keepHandler)
                    {
                        break;
                    }
                }
                if (!keepHandler)
                {
                    _concurrentQueueBalancer.RemoveHandler(handler);
                }

            }
        }
        /// <summary>
        /// True when any handler for callBackType on the Uri lists the type. For an interactive Uri
        /// other than the current server, the current server is also checked. A Uri with no table
        /// returns false before that check.
        /// </summary>
        internal bool IsRegisteredForType( Uri uri, Type callBackType, string type )
        {
            bool retVal = false;
            bool thisServer = false;

            ComparableUri normalizedUri = ComparableUri.BuildComparableUri( uri );
            NotificationHandlerHashtable hTable = null;
            lock (_uriCallbacks.SyncRoot)
            {
                if (!_uriCallbacks.ContainsKey(normalizedUri) || _uriCallbacks[normalizedUri] == null)
                {
                    return false; ;
                }
                Hashtable callbacksForThisServer = _uriCallbacks[normalizedUri] as Hashtable;
                lock (callbacksForThisServer.SyncRoot)
                {
                    hTable = callbacksForThisServer[callBackType] as NotificationHandlerHashtable;
                }
                if (hTable != null)
                {
                    lock (hTable.SyncRoot)
                    {
                        thisServer = hTable.RegisteredTypes.Contains(type);
                    }
                }

                // Check Interactors
                if (!normalizedUri.Equals(ClientServerConnection.Instance.CurrentServerUri) &&
                    ClientServerConnection.Instance.IsInteractive(normalizedUri))
                {
                    // The recursive call passes the current server Uri, which fails the not-equal
                    // test, so recursion goes one level at most. Monitor locks are re-entrant, so
                    // taking _uriCallbacks again on this thread does not block.
                    retVal = IsRegisteredForType(ClientServerConnection.Instance.CurrentServerUri,
                        callBackType, type);
                }
            }
            return (retVal || thisServer);
        }
        /// <summary>
        /// True when the Uri's table has an entry for callBackType, even one with no handlers left.
        /// For an interactive Uri other than the current server, the current server is also
        /// checked.
        /// </summary>
        internal bool IsRegisteredForCallBackType(Uri uri, Type callBackType)
        {
            bool retVal = false;
            bool thisServer = false;
            ComparableUri normalizedUri = ComparableUri.BuildComparableUri( uri );
            lock (_uriCallbacks.SyncRoot)
            {
                if (!_uriCallbacks.ContainsKey(normalizedUri) || _uriCallbacks[normalizedUri] == null)
                {
                    return false;
                }
                Hashtable callbacksForThisServer = _uriCallbacks[normalizedUri] as Hashtable;
                lock (callbacksForThisServer.SyncRoot)
                {
                    thisServer = callbacksForThisServer.Contains(callBackType);
                }

                // Check Interactors
                if (!normalizedUri.Equals(ClientServerConnection.Instance.CurrentServerUri) &&
                    ClientServerConnection.Instance.IsInteractive(normalizedUri))
                {
                    retVal = IsRegisteredForCallBackType(ClientServerConnection.Instance.CurrentServerUri,
                        callBackType);
                }
            }
            return (retVal || thisServer);
        }

        /// <summary>
        /// This function checks if the to-be-deleted URI contains any local registrations
        /// And we don't want to remove the connection before moving them properly
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        internal bool HasLocalRegistrations( Uri uri )
        {
            // True only when the Uri has a server table holding at least one callback type; read
            // without taking the lock.
            ComparableUri normalizedUri = ComparableUri.BuildComparableUri( uri );
            return _uriCallbacks.Contains( normalizedUri ) && _uriCallbacks[normalizedUri] is Hashtable && ( _uriCallbacks[normalizedUri] as Hashtable ).Count > 0;
        }
        /// <summary>
        /// This function makes sure that if a higher level Uri triggers a connection loss with
        /// a machine, that all registrations are duplicated on the new URI connection. Then all 
        /// interactor connections are safely shutdown
        /// </summary>
        /// <param name="oldUri"></param>
        /// <param name="newUri"></param>
        internal void CloneRegistrationsAndRemove( Uri oldUri, Uri newUri )
        {
            // Moves the whole server table from oldUri to newUri. These keys are used as passed,
            // not through BuildComparableUri, so they must equal the stored keys. Nothing happens
            // when the Uris are equal or oldUri has no table.
            if (oldUri.Equals(newUri) ||_uriCallbacks[oldUri]==null )
            {
                return;
            }
            // "/Basic".ToUpperInvariant() is "/BASIC". Two Uris that differ only by that suffix,
            // compared case-sensitively, are treated as the same server and nothing is moved.
            if ((oldUri.ToString().EndsWith("/Basic".ToUpperInvariant()) || newUri.ToString().EndsWith("/Basic".ToUpperInvariant())) &&
                string.Compare(oldUri.ToString().Replace("/Basic".ToUpperInvariant(), ""), newUri.ToString().Replace("/Basic".ToUpperInvariant(), "")) == 0)
            {
                return;
            }
            // Any table already stored under newUri is replaced; this runs without taking the
            // _uriCallbacks lock.
            _uriCallbacks[newUri] = _uriCallbacks[oldUri];
            _uriCallbacks.Remove( oldUri );
        }
        /// <summary>
        /// This function handles the situation where the client connection has been re-established.
        /// All events must be re-registered on the channel.
        /// </summary>
        internal void ReRegisterWithServer( Hashtable registeredCallbacks, IClientSession serverConnection )
        {
            // A null table means the current server's registrations are replayed.
            if( registeredCallbacks == null )
            {
                registeredCallbacks = _uriCallbacks[ClientServerConnection.Instance.CurrentServerUri] as Hashtable;
            }
            lock( registeredCallbacks.SyncRoot )
            {
                foreach( Type callbackType in registeredCallbacks.Keys )
                {
                    NotificationHandlerHashtable lHandler = registeredCallbacks[callbackType] as NotificationHandlerHashtable;
                    if( lHandler != null )
                    {
                        try
                        {
                            // An all-types registration is replayed as one call with null types.
                            // Otherwise one call is made per registered type, carrying its
                            // remaining filter and return option.
                            if( lHandler.RegisteredForAll )
                            {
                                serverConnection.RegisterTypeLevelNotification( null, callbackType.FullName,
                                    lHandler.ReturnOptionForType( null ), null, false );
                            }
                            else if( lHandler.RegisteredTypes != null )
                            {
                                foreach( string type in lHandler.RegisteredTypes )
                                {
                                    List<string[]> requestedPropertyArray = new List<string[]>();
                                    List<string> requestProps = lHandler.FilteredPropertiesForType(type, false);
                                    if (requestProps != null)
                                    {
                                        requestedPropertyArray.Add(requestProps.ToArray());
                                    }
                                    // Locking the session object keeps these calls from
                                    // interleaving with other code that locks the same session.
                                    lock( serverConnection )
                                    {
                                        serverConnection.RegisterTypeLevelNotification( new String[] { type },
                                            callbackType.FullName, lHandler.ReturnOptionForType( type ), requestedPropertyArray, false );
                                    }
                                }
                            }
                        }
                        catch( CommunicationException ) //this can happen in the dtor of
                        //CrossFireClient when it accesses the CSC. At this time it may
                        //not be available anymore.
                        {
                            if( _trace.TraceError )
                            {
                                Trace.WriteLine( "Server is offline" );
                            }
                            // On the first communication failure the session is closed and the
                            // remaining callback types are not replayed.
                            ClientServerConnection.Instance.CloseSession(serverConnection, false, false);
                            return;
                        }

                    }
                }
            }
       }

        internal void ReRegisterWithServer( ClientInfo info, IClientSession serverConnection,
            Uri uri, bool interactive )
        {
            // A local server process never replays registrations, and neither does a call without
            // a session.
            if( serverConnection == null || ClientServerConnection.Instance.ClientInfo.ClientType == ClientType.LocalServerProcess )
            {
                return;
            }
            ComparableUri normalizedUri = ComparableUri.BuildComparableUri( uri );
            // A session whose channel is not connected is closed instead of used.
            if( !ClientServerConnection.IsChannelConnected( serverConnection, true ))
            {
                ClientServerConnection.Instance.CloseSession(serverConnection, false, false);
                return;
            }
            #region detailed implementation
            lock( _uriCallbacks.SyncRoot )
            {
                if( !interactive &&
                    ( !_uriCallbacks.ContainsKey( normalizedUri ) || _uriCallbacks[normalizedUri] == null ))
                {
                    return; ;
                }
                Hashtable registeredCallbacks = null;
                // An interactive connection gets the current server's registrations; any other
                // connection gets the registrations stored for its own Uri.
                if( interactive )
                {
                    registeredCallbacks = _uriCallbacks[ClientServerConnection.Instance.CurrentServerUri] as Hashtable;
                }
                else
                {
                    registeredCallbacks = _uriCallbacks[normalizedUri] as Hashtable;
                }
                if( registeredCallbacks == null || registeredCallbacks.Count == 0 )
                {
                    return;
                }
                ReRegisterWithServer( registeredCallbacks, serverConnection);                
            }
           #endregion
        }
        #endregion
        #region Processing Incoming Notifications
        internal bool DirectServerConnection
        {
            get
            {
                return _directServerConnection;
            }
            set
            {
                _directServerConnection = value;
            }
        }
        /// <summary>
        /// Setting the callback also sets DirectServerConnection, even when the value is null;
        /// dispatch paths therefore check both the flag and a non-null callback.
        /// </summary>
        internal EventHandler DirectServerConnectionCallback
        {
            get
            {
                return _directServerConnectionCallback;
            }
            set
            {
                _directServerConnectionCallback = value;
                _directServerConnection = true;
            }
        }
        /// <summary>
        /// This function writes the compressed notification data.
        /// The package is returned when it is available during deserialization
        /// </summary>
        /// <param name="notificationPackageArray"></param>
        /// <param name="package"></param>
        private void NotifyCallbacks( byte[] notificationPackageArray, ref NotificationPackage package )
        {
            // Decodes with DeCompressNonInterop and assigns package before dispatching, so the
            // caller can read the args even if dispatch fails. Every exception, including a
            // rethrown ObjectBlockedException, is logged and not thrown.
            try
            {
                package = CoreCompressionUtility.DeCompressNonInterop( notificationPackageArray ) as NotificationPackage;
                if( DirectServerConnection && DirectServerConnectionCallback != null)
                {
                    DirectServerConnectionCallback.BeginInvoke( package.Sender, package.EventArgs, null, null);
                }
                else
                {
                    NotifyCallbacks( package );
                }
            }
            catch( Exception e )
            {
                if( ClientServerConnection.CSCTraceSwitch.TraceError )
                {
                    string fault = string.Format( "Invalid message cannot be deserialized:\n{0}", e.ToString() );
                    Trace.Write( fault);
                    ClientServerConnection.CSCErrorLogger.WriteLogEntry( fault, EventLogEntryType.Error );
                }
            }
        }
        #endregion
        #endregion
        /// <summary>
        /// Enables the origin filter in NotifyCallbacks.
        /// </summary>
        public bool PerformFilterCheck
        {
            get; set;
        }

        private bool OurServerOurChange(NotificationPackage notificationPackage)
        {
            // True when both the sender's application server and the notifying server equal this
            // connection's server machine name, ignoring case.
            if (string.Compare(notificationPackage.Sender.ApplicationServer, ClientServerConnection.Instance.ServerMachineName, true) == 0
               && string.Compare(notificationPackage.NotifyingServer, ClientServerConnection.Instance.ServerMachineName, true) == 0)
            {
                return true;
            }

            return false;
        }

  
        private void NotifyCallbacks(NotificationPackage notificationPackage )
        {
            // Asynchronous packages are handed to _toBeQueued only when the QueueAsync thread
            // exists, that is, on a local server process.
            NotifyCallbacks( notificationPackage, _queueasyncthread != null );
        }
        private void NotifyCallbacks(NotificationPackage notificationPackage, bool QueueAsyncNotifications )
        {
            // TryAdd does not block; its false result on a full queue is ignored, so the package
            // is dropped.
            if(_queueasyncthread != null && notificationPackage.IsAsynch && QueueAsyncNotifications)
            {
                if( _disposed )
                {
                    return;
                }
                _toBeQueued.TryAdd( notificationPackage );
            }
            else
            {
                NotificationHandler[] notificationHandlerSnapShot = null;
                // The filter applies only when enabled, when interactive Uris exist, and when the
                // change is not entirely this server's own.
                if (PerformFilterCheck &&
                    ClientServerConnection.Instance.InteractiveUris.Count > 0 &&
                    !OurServerOurChange(notificationPackage))
                {
                    // Originator Match, Master transaction, skip all notifications except incoming
                    if (string.Compare(notificationPackage.Sender.ApplicationServer, ClientServerConnection.Instance.ServerMachineName, true) == 0)
                    {
                        // A change whose sender lives on this server but was notified by another
                        // server is dropped. For example, sender on this server and notifier B is
                        // dropped, sender A and notifier B is delivered.
                        return;
                    }
                    // Notification matches a master session
                    if (string.Compare(notificationPackage.NotifyingServer, ClientServerConnection.Instance.ServerMachineName, true) == 0 &&
                        ClientServerConnection.Instance.IsInteractive(notificationPackage.Sender.ApplicationServer))
                    {
                        // A change notified by this server about a sender on an interactive server
                        // is also dropped.
                        return;
                    }

                }
                // Across every server table, handlers are looked up by the exact runtime type of
                // EventArgs, not its base types, and kept when SendNotification accepts the sender
                // and args. ToArray runs those checks while the lock is held, and the handlers
                // themselves run after it is released. A handler registered on two servers appears
                // twice and is called twice.
                lock( _uriCallbacks.SyncRoot )
                {


                    // Copy for performance reason. We don't want to call back inside lock
                    notificationHandlerSnapShot = ( from Hashtable ht in _uriCallbacks.Values
                                                    select new
                                                    {
                                                        registrations = ht[notificationPackage.EventArgs.GetType()] as Hashtable
                                                    } into h
                                                    where h.registrations != null && h.registrations.Count > 0
                                                    select h.registrations ).SelectMany( registrations => from NotificationHandler regObj in registrations.Values
                                                                                                          select new { registrations, handler = regObj }
                                                                          into a
                                                                          where a.handler != null && a.handler.SendNotification( notificationPackage.Sender, notificationPackage.EventArgs )
                                                                          select a.handler ).ToArray();

                }
                //Have copied idle registration above
                foreach( NotificationHandler callHandler in notificationHandlerSnapShot )
                {
                    // The counter is incremented before queueing and decremented in
                    // SendOnHandler's finally block.
                    CallbackAction callbackAction = new CallbackAction( callHandler, notificationPackage );
                    if( notificationPackage.IsAsynch )
                    {
                        PerformanceCounters.TotalQueuedNotifications.DefaultInstance.Increment( NotificationPerformanceCounters.totalQueuedNotifications );
                        try
                        {
                            if( _disposed )
                            {
                                // After Dispose the remaining handlers in the snapshot are not
                                // queued.
                                break;
                            }
                            _concurrentQueueBalancer.AddCallbackActionToQueue( callbackAction, true );
                        }
                        catch( InvalidOperationException ) { } //We ignore this Exception since it is
                        //thrown when a handler is removed while we are writing to it form a
                        //different thread. When this has occurred we just ignore the notificaion
                        //since it is probably one we wasn't actually interested in.
                    }
                    else //Synch message that needs to complete. May need to switch sync context
                    {
                        try
                        {
                            // Outside client deployments the handler runs directly here. Client
                            // deployments go through the balancer's synchronous branch, which also
                            // runs it inline. Either way an ObjectBlockedException reaches the
                            // synchronous entry points.
                            if( LanneDex.CrossFire.Common.Core.CoreEnvironment.CrossfireDeployment != DeploymentType.Client )
                            {
                                SendOnHandler( callbackAction );
                            }
                            else
                            {
                                _concurrentQueueBalancer.AddCallbackActionToQueue( callbackAction, false );
                            }
                        }
                        catch( ObjectBlockedException )
                        {
                            throw;
                        }
                    }
                }
            }
        }

        public string MaxQueueCount
        {
            get
            {
                // Formats as "largest balancer queue/_toBeQueued count", for example "37/0" on a
                // client with no package queue.
                return string.Format( "{0:0}/{1:0}", _concurrentQueueBalancer.maxQueueCount, _toBeQueued == null ? 0 : _toBeQueued.Count );
            }
        }

      
        /// <summary>
        /// Same draining loop as the balancer's consumer, but it returns on dispose, sets no
        /// principal, and uses this class's SendOnHandler.
        /// </summary>
        private void ReadNotificationQueue(BlockingCollection<CallbackAction> queue )
        {
            foreach( CallbackAction callbackAction in queue.GetConsumingEnumerable() )
            {
                try
                {
                    if( _disposed )
                    {
                        return;
                    }                    
                    SendOnHandler(  callbackAction );
                    Thread.Sleep( 0 );
                }
                catch( System.Exception )
                {
                }
            }
        }

        /// <summary>
        /// Body of _incomingMsgThread. Optimized payloads are decoded here and dispatched without
        /// the direct-connection check, while plain payloads go through the byte overload, which
        /// makes that check. A failure on one item is swallowed and the loop moves to the next.
        /// </summary>
        private void DeserializeIncomingNotifications()
        {
            NotificationPackage package = null;
            foreach( NotificationByteArray byteArray in _incomingMessageQueue.GetConsumingEnumerable() )
            {
                try
                {
                    // Returns only after taking an item, so an idle thread notices Dispose when
                    // CompleteAdding ends the enumeration.
                    if( _disposed )
                    {
                        return;
                    }
                    if( byteArray.IsOptimized )
                    {
                        package = CoreCompressionUtility.DeCompress( byteArray.MessageArray, typeof( NotificationPackage ), ServiceKnownTypesProvider.GetKnownTypes() ) as NotificationPackage;
                        NotifyCallbacks( package );
                    }
                    else
                    {
                        NotifyCallbacks( byteArray.MessageArray, ref package );
                    }
                }
                catch( System.Exception )
                {
                }
            }
        }

        /// <summary>
        /// Same dispatch as the balancer's SendOnHandler, used for inline calls outside client
        /// deployments. It catches CrossFireException: the exception's Fault is stored in
        /// CrossFireEventArgs when the args have that type, and otherwise the exception is
        /// rethrown.
        /// </summary>
        private void SendOnHandler( CallbackAction callbackAction )
        {
            var handler = callbackAction.Handler;
            var package = callbackAction.Package;
            try
            {
                if( ClientServerConnection.CSCTraceSwitch.TraceInfo )
                {
                    Trace.Write( string.Format( "Notification Sent:\nTarget:{0}:{1}\nSender:{2}\nEventArgs:{3}",
                        handler.Handler.ToString(),
                        handler.Handler.Method.Name,
                        package.Sender,
                        package.EventArgs ) );
                }
                switch( handler.ReturnMethod )
                {
                    case NotificationReturn.Optimized:
                        handler.Handler( package.Sender.OptimizedObject, package.EventArgs );
                        break;
                    case NotificationReturn.NotificationObject:
                        handler.Handler( package.Sender.NotificationObject, package.EventArgs );
                        break;
                    default:
                        handler.Handler( package.Sender, package.EventArgs );
                        break;

                }
            }
            catch( CrossFireException cfe ) //We need a special handling for an ObjectBlocked exception to ensure that the master always knows at the client that 
            //the request was not valid. We do not need to rethrow it, but we must eat all other exceptions.
            {
                CrossFireEventArgs args = package.EventArgs as CrossFireEventArgs;
                if( args != null )
                {
                    args.Fault = cfe.Fault;
                }
                else
                {
                    throw;
                }
            } //Notification should not throw exceptions back to server
            catch( Exception efe )
            {
                if( ClientServerConnection.CSCTraceSwitch.TraceError )
                {
                    string fault = string.Format( "Exception occurred in callback delegate:\nTarget:{0}:{1}\nSender:{2}\nEventArgs:{3}\nException:{4}\nStack:{5}",
                        handler.Handler.ToString(),
                        handler.Handler.Method.Name,
                        package.Sender,
                        package.EventArgs, efe.ToString(), efe.StackTrace );
                    ClientServerConnection.CSCErrorLogger.WriteLogEntry( fault, EventLogEntryType.Error );
                }
            }
            finally
            {
                // Same counter decrement and reference clearing as the balancer's dispatch, run
                // whether or not the handler throws.
                PerformanceCounters.TotalQueuedNotifications.DefaultInstance.Decrement( NotificationPerformanceCounters.totalQueuedNotifications );
                callbackAction.Clear();
            }
        }
    }
}
