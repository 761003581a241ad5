/*
 * Runs imports here or forwards them to another server, and tracks running ones so they can be
 * cancelled. StartImport and CancelImport first ask RedirectServiceRequest whether to forward, and
 * only a false answer lets them act here. StartImport runs each import on a background thread
 * listed in _activeImports, ProcessStream runs an ImportProcessor on the calling thread listed in
 * _activeThreads, and CancelImport interrupts whichever of the two holds the key. The static
 * journal helpers publish system-error entries for a source that is not ready or for an exception
 * from an import.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Runtime.Serialization;
using System.ServiceModel;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.LogMessageFormats;



namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>The data service argument class for import
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.ClientInterfaceLayer")]
    public class ImportServiceArgument : IStreamServiceArgument
    {
        /// <summary>Initialize the data service argument.
        /// </summary>
        public ImportServiceArgument()
        {
        }

        /// <summary>Initialize the data service argument.
        /// </summary>
        /// <param name="operatorKey">The operator key.</param>
        /// <param name="importObject">The import object to be imported.</param>
        public ImportServiceArgument(ObjectKey operatorKey, Import importObject)
        {
            // Only the import object is required; a null operator key is stored as given.
            if (importObject == null)
            {
                throw new ArgumentNullException("importObject");
            }

            _operatorKey = operatorKey;
            _importObject = importObject;
        }
        /// <summary>
        /// The private fields carry DataMember so the data contract serializer transfers them,
        /// while the properties below expose them read-only.
        /// </summary>
        [DataMember]
        private ObjectKey _operatorKey;
        [DataMember]
        private Import _importObject;

        /// <summary>Return the operator key.
        /// </summary>
        public ObjectKey OperatorKey
        {
          get { return _operatorKey; }
        }

        /// <summary>Return the import object.
        /// </summary>
        public Import ImportObject
        {
          get { return _importObject; }
        }
    }

    /// <summary>The service class for import
    /// </summary>
    [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.Client)]
    public class ImportService : IStreamService
    {
        /// <summary>
        /// Creates the instance lazily, checking again inside the type-object lock so concurrent
        /// first callers share one; both registries at the end are thus shared by every user of
        /// Instance.
        /// </summary>
        public static ImportService Instance
        {
            get
            {
                if (_singlenton == null)
                {
                    lock (typeof(ImportService))
                    {
                        if (_singlenton == null)
                        {
                            _singlenton = new ImportService();
                        }
                    }
                }
                return _singlenton;
            }
        }
        private static ImportService _singlenton;


        /// <summary>
        /// Initializes a new instance of the <see cref="ImportService"/> class.
        /// </summary>
        private ImportService()
        {
        }

        /// <summary>
        /// Redirect the import request to remote application server if the previleged application server is
        /// available. For example, if a partition has primary application server "Server1" and it is connected
        /// to it, it will redirect the request to remote application server.
        /// </summary>
        /// <param name="partitionId">The concerned partition.</param>
        /// <param name="serviceName">The requested service name.</param>
        /// <param name="request">The request.</param>
        /// <param name="args">The argument of the requested service.</param>
        /// <returns><c>true</c> if the request was handled remotely; <c>false</c> if the local application server is to be used.</returns>
        public static bool RedirectServiceRequest(int partitionId, string serviceName, string request, object[] args)
        {
            // Stays null when the request is to be handled locally, which makes the method return
            // false.
            ServerResult serverResult = null;

            // A process whose client type is not Client forwards every request to its server
            // connection whatever the partition; a server fault is rethrown as a
            // CrossFireException.
            if (ClientServerConnection.Instance.ClientInfo.ClientType != ClientType.Client)
            {
                serverResult = ClientServerConnection.Instance.ServiceRequest(serviceName, request, args);
                if (serverResult.Fault != null) throw new CrossFireException(serverResult.Fault);
            }
            else if (partitionId > 0 && !TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.ApplicationServer.HasPartitionResponsibility(partitionId))
            {
                // Reached only for a positive partition the local application server is not
                // responsible for; CancelImport passes 0, so on a Client process it always runs
                // locally. If no responsible server is found, the request also stays local.
                TORLEVO.Enterprise.Common.Services.CoreApplicationServer remoteApplicationServer = TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.FindResponsibleApplicationServer(partitionId);
                if (remoteApplicationServer != null)
                {
                    serverResult = ClientServerConnection.Instance.ServiceRequest(remoteApplicationServer.ApplicationServerUri, serviceName, request, args);
                    // A communication failure becomes a ServiceErrorConnection fault naming the
                    // remote server; any other fault is rethrown as is.
                    if ((serverResult.Fault != null) && (serverResult.Fault.ResourceId == "COMMUNICATION_ERROR_OCCURED"))
                    {
                        CrossFireServiceFault fault = new
                            CrossFireServiceFault(typeof(Import), "ServiceErrorConnection", remoteApplicationServer.Name, Properties.Resources.ServiceActionExecute);
                        throw new CrossFireException(fault);
                    }
                    if (serverResult.Fault != null) throw new CrossFireException(serverResult.Fault);
                }
            }

            // Because every fault throws above, true means a request was actually sent and
            // answered.
            return serverResult != null && serverResult.Fault == null;
        }

        /// <summary>
        /// Cancels the specified import object.
        /// </summary>
        /// <param name="importProcessorKey">key of importProcessor to be canceled.</param>
        public void CancelImport(ObjectKey importProcessorKey)
        {
            if (!RedirectServiceRequest(0, GetType().FullName, "CancelImport", new object[] { importProcessorKey }))
            {
                Debug.WriteLine("Cancel Import");
                // Keys whose class type is ImportProcessor identify stream imports registered by
                // ProcessStream; any other key is looked up among the threads started by
                // StartImport.
                if (importProcessorKey.ClassType == typeof(ImportProcessor))
                {
                    lock (_activeThreads)
                    {
                        ImportProcessor processor = null;

                        // An unknown key, such as one for an import that has already finished, is
                        // ignored.
                        if (_activeThreads.TryGetValue(importProcessorKey, out processor))
                        {
                            // The processor's own Interrupt is used because a stream import runs
                            // on its caller's thread and no thread of this class is kept for it.
                            processor.Interrupt();
                        }
                    }
                }
                else
                {
                    lock (_activeImports)
                    {
                        Thread importThread = null;
                        if (_activeImports.TryGetValue(importProcessorKey, out importThread))
                        {
                            // Thread.Interrupt takes effect when the thread is, or next becomes,
                            // blocked in a wait, sleep or join, so cancellation is not immediate.
                            if (importThread.IsAlive)
                            {
                                importThread.Interrupt();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Starts the import process.
        /// </summary>
        /// <param name="importObject">The import object holds information about the import file.</param>
        public void StartImport(IImport importObject)
        {
            if (importObject == null)
            {
                throw new ArgumentNullException("importObject");
            }
            // Redirection uses the import's partition, so an import of a partition owned by
            // another application server runs there.
            if (!RedirectServiceRequest(importObject.PartitionID, GetType().FullName, "StartImport", new object[] { importObject }))
            {
                bool progressImport = true;
                // A null source skips the readiness check and the import proceeds; otherwise
                // readiness is tested in polling mode, which ImportSource's base IsSourceReady
                // answers with CanFetchData.
                if (importObject.ImportSource != null && !importObject.ImportSource.IsSourceReady(ImportAutomationMode.PollingOnSchedule))
                {
                    progressImport = false;
                    // A source that is not ready records Disconnected and a journal entry, and no
                    // thread is started.
                    importObject.PersistStatus(ImportStatus.Disconnected);
                    JournalMissingFolder(importObject);
                }
                else
                {
                    // Importing is persisted before the duplicate check below, so a rejected
                    // second start still writes this status.
                    importObject.PersistStatus(ImportStatus.Importing);
                }
                if (progressImport)
                {
                    lock (_activeImports)
                    {
                        Thread importThread = null;
                        // At most one thread runs per import key; a second start is rejected
                        // through ThrowDataServiceException with AlreadyRunning.
                        if (_activeImports.TryGetValue(importObject.ObjectKey, out importThread))
                        {
                            ImportProcessor.ThrowDataServiceException(ImportError.AlreadyRunning, null);
                            return;
                        }
                        // Adding and starting under the lock means the thread's own removal, which
                        // takes the same lock, cannot run before the add.
                        importThread = new Thread(StartImportThread);
                        importThread.Priority = ThreadPriority.BelowNormal;
                        _activeImports.Add(importObject.ObjectKey, importThread);
                        importThread.Start(importObject);
                    }
                }
            }
        }


        private void StartImportThread(object importObject)
        {
            if (importObject is IImport)
            {
                IImport import = (IImport)importObject;
                try
                {
                    // Listening is switched on for the duration of the import and off again in the
                    // finally block.
                    if (import.ImportSource != null)
                    {
                        import.ImportSource.EnableListening = true;
                    }
                    import.PerformImport(null);
                }
                finally
                {
                    // The finally block runs even when PerformImport throws, so the source stops
                    // listening and the key is unregistered, letting a later StartImport for the
                    // same import proceed.
                    if (import.ImportSource != null)
                    {
                        import.ImportSource.EnableListening = false;
                    }
                    lock (_activeImports)
                    {
                        _activeImports.Remove(import.ObjectKey);
                    }
                }
            }
        }

        private delegate void MessageCusomizer(IJournalLog jobj);

        /// <summary>
        /// Builds a system-error JournalLog through the connection, fills the common fields, lets
        /// the customizer add items, then publishes it by calling Notify on the client interface
        /// engine. Only DataServiceException is caught and reported; other exceptions reach the
        /// caller.
        /// </summary>
        private static void LogJournalMessage(IImport importObj, Shared.JournalLogSystemErrorCode error, MessageCusomizer customizer)
        {
            try
            {
                IJournalLog logItem = (IJournalLog)ClientServerConnection.Instance.CreateObject(typeof(JournalLog));
                // Setup log properties.
                logItem.MessageUTC = DateTime.UtcNow;
                // Both UTC and local times are recorded for the message and for the server, each
                // read separately from the clock.
                logItem.MessageDateTime = DateTime.Now;
                logItem.ServerUTC = DateTime.UtcNow;
                logItem.ServerDateTime = DateTime.Now;
                logItem.MessageType = Shared.JournalLogMessageTypes.SystemError.ToString();
                logItem.MessageTypeId = (int)Shared.JournalLogMessageTypes.SystemError;
                logItem.ServerName = CoreEnvironment.MachineName;
                // A null import still produces an entry, with an empty name and Guid.Empty as its
                // identity.
                logItem.PrimaryObjectName = importObj != null ? importObj.Name : "";
                logItem.PrimaryObjectType = typeof(Import).FullName;
                logItem.PrimaryObjectIdentity = importObj != null ? importObj.GUID : Guid.Empty;
                logItem.SecondaryObjectName = "";
                logItem.SecondaryObjectType = "";
                logItem.SecondaryObjectIdentity = Guid.Empty;
                logItem.SetMessageCode(Shared.JournalXmlTagSystemError.ImportFailure.ToString(), error.ToString(), (int)error);
                logItem.AddMessageItem(Shared.JournalXmlTagSystemError.ImportMachineName.ToString(), Environment.MachineName);
                // The customizer runs last, after the machine-name item, so its items follow the
                // common ones.
                customizer(logItem);
                ObjectCreatedEventArgs args = new ObjectCreatedEventArgs(typeof(JournalLog), Guid.NewGuid(), "");
                ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "Notify", new object[] { logItem, args, true });
            }
            catch (DataServiceException ex)
            {
                Trace.Fail("LogJournalMessage.LogJournalMessage fails to log: " + error.ToString(), ex.Message);
            }
        }

        private static void JournalMissingFolder(IImport importObj)
        {
            // Adds the import's name under the ImportNoRoot tag; the assertion checks, in debug
            // builds only, that an import was given, since its Name is read.
            LogJournalMessage(importObj, Shared.JournalLogSystemErrorCode.ImportFailsMissingRoot, delegate(IJournalLog jobj)
            {
                Debug.Assert(importObj != null);
                jobj.AddMessageItem(Shared.JournalXmlTagSystemError.ImportNoRoot.ToString(), importObj.Name);
            });
        }


        public static void JournalImportException(IImport importObj, Exception except)
        {
            // Records the exception's message under the Message tag as an ImportFailsError entry.
            LogJournalMessage(importObj, Shared.JournalLogSystemErrorCode.ImportFailsError, delegate(IJournalLog jobj)
            {
                jobj.AddMessageItem(Shared.JournalXmlTagSystemError.Message.ToString(), except.Message);
            });
        }
    #region IStreamServiceMethods
    /// <summary>
        /// Process the given <paramref name="stream"/> with the given <paramref name="args"/>.
        /// </summary>
        /// <param name="stream">The stream to be importd.</param>
        /// <param name="args">The <see cref="ImportServiceArgument"/> with required import arguments.</param>
        /// <returns>TRUE if no errors occurs.</returns>
        public bool ProcessStream(Stream stream, ImportServiceArgument args)
        {
            return ProcessStream(stream, new object[] { args });
        }

        /// <summary>
        /// Process the given <paramref name="stream"/> using the <paramref name="arguments"/>.
        /// </summary>
        /// <param name="stream">The stream to be processed.</param>
        /// <param name="arguments">Array of arguments, only first element is used which is of type <see cref="ImportServiceArgument"/>.</param>
        /// <returns>TRUE if no errors occurs.</returns>
        public bool ProcessStream(Stream stream, object[] arguments)
        {
            // Exactly one argument is accepted; a null array or any other length is rejected
            // before the type check.
            if (arguments == null || arguments.Length != 1)
            {
                throw new ArgumentNullException("Required argument for ImportService.ProcessStream is not defined", "arguments[0]");
            }
            if (!(arguments[0] is ImportServiceArgument))
            {
                throw new ArgumentException("Argument type (" + arguments[0].GetType() + ") is not supported. ImportServiceArgument is expected", "arguments[0]");
            }

            // A process that is not of client type Client ships the stream with its arguments to
            // the server in a StreamHolder; otherwise the import runs here on the calling thread.
            if (ClientServerConnection.Instance.ClientInfo.ClientType != ClientType.Client)
            {
                StreamHolder streamHolder = new StreamHolder(GetType(), arguments);
                ServerResult serverResult = ClientServerConnection.Instance.ServiceSendStream(stream, streamHolder);
                if (serverResult.Fault != null) throw new CrossFireException(serverResult.Fault);
            }
            else
            {
                ImportServiceArgument args = (ImportServiceArgument)arguments[0];

                ImportProcessor processor = new ImportProcessor(args.OperatorKey, args.ImportObject);
                lock (_activeThreads)
                {
                    // Registering under the processor's key lets CancelImport find and interrupt
                    // it while PerformImport runs; Dictionary.Add throws if that key is already
                    // registered.
                    _activeThreads.Add(processor.ProcessorKey, processor);
                }
                processor.PerformImport(stream, true);
                // The entry is removed once PerformImport returns, so later cancels for this key
                // do nothing.
                lock (_activeThreads)
                {
                    _activeThreads.Remove(processor.ProcessorKey);
                }
            }
            return true;
        }

        /// <summary>
        /// Not implemented.
        /// </summary>
        /// <param name="arguments">N/A</param>
        /// <returns>N/A</returns>
        public Stream RetrieveStream(object[] arguments)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion
        

        /// <summary>
        /// Stream imports running in ProcessStream, keyed by processor key, guarded by locking the
        /// dictionary itself and searched by CancelImport.
        /// </summary>
        private IDictionary<object, ImportProcessor> _activeThreads = new Dictionary<object, ImportProcessor>();
        /// <summary>
        /// Threads started by StartImport, keyed by import object key; a present key is what marks
        /// an import as already running.
        /// </summary>
        private IDictionary<ObjectKey, Thread> _activeImports = new Dictionary<ObjectKey, Thread>();
    }
}
