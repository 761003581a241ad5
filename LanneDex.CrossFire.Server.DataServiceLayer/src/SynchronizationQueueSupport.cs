/*
 * Holds one synchronization queue per partner application server and moves synchronization item
 * blocks through them. On a satellite, local changes queue up for the master (QueueForMaster) and
 * are peeked and removed one at a time. On the master, changes are split into blocks, shared
 * across every satellite's queue (QueueForSatellites), and pushed out in batches by
 * SendBlockToSatellite. The receiving satellite appends those batches to its own master queue
 * through TransferBlockToServer. Queue overflow, connection restore and IP change events move
 * partners into OutDated or RequiresRestart states. All state is static and shared across threads
 * through the queue collection, FastLock and the transfer lock.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.PerformanceCounterHelper;
using LanneDex.CrossFire.Server.ClientInterfaceLayer;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    /// <summary>
    /// Static-only helper; every member works on the shared static queue collection, so instances
    /// carry no state.
    /// </summary>
    public sealed class SynchronizationQueueSupport
    {
        #region Internal Data Members

        internal const int RetryCount = 20;
        /// <summary>
        /// Pause in milliseconds used by the memory-state polling loop and by the back-off at the
        /// end of QueueForSatellites.
        /// </summary>
        internal const int RetryTimeout = 500;
        /// <summary>
        /// Items per block when memory demand is Normal. BreakStubsForSize also uses it as the
        /// split size, whatever the memory demand.
        /// </summary>
        public static readonly int NormalBlockSize = 500;
        public static readonly int BlockSizeStrongDemand = 75;
        /// <summary>
        /// Zero makes SendBlockToSatellite stop at once, so no blocks are pushed while this
        /// server's memory demand is Critical.
        /// </summary>
        public static readonly int BlockSizeCriticalDemand = 0;
        /// <summary>
        /// Lazily built cache of the master's URI; see MasterUri. Set to null to force a rebuild.
        /// </summary>
        private static ComparableUri _masterUri;

        #endregion

        /// <summary>
        /// Keyed by partner URI. The code here reads entries through the indexer without adding
        /// them first, so lookups rely on that indexer's own behaviour for unknown keys.
        /// </summary>
        private static readonly SynchronizationQueueCollection SynchronizationQueues = new SynchronizationQueueCollection();
        /// <summary>
        /// For each partner, the synchronization state that a running ServerCommunicationRestored
        /// call started from. Unknown means no call is in progress. Always read and written under
        /// FastLock.
        /// </summary>
        private static readonly Dictionary<ComparableUri, ApplicationServerSynchronizationState> ProcessingChangeFrom = new Dictionary<ComparableUri, ApplicationServerSynchronizationState>();
        private static readonly object FastLock = new object();

        #region Public Data Members

        internal static readonly TraceSwitch TraceSwitch = new TraceSwitch("SynchronizationQueue", "SynchronizationQueueing Trace switch");
        /// <summary>
        /// Verbose level turns on the per-call enqueue timing message written in
        /// TransferBlockToServer's finally block.
        /// </summary>
        private static readonly TraceSwitch SASQueueMetrics = new TraceSwitch("SASQueueMetrics", "{0}\nWarning Level: {1}\nInfo Level: {2}\nVerbose Level: {3}".FormatString("Shows time metrics to perform enqueues on the SAS of MAS data.", "N/A", "N/A", "Logs time information for Enqueue of MAS sent data"));
        #endregion

        /// <summary>
        /// Pair each call with UnregisterEvents. The static event keeps this handler until it is
        /// removed, so registering twice would run UriIPChange twice per change.
        /// </summary>
        public static void RegisterForEvents()
        {
            ClientServerConnection.UriIPChangeEvent += UriIPChange;
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ServerMetricsEventArgs).FullName, new[] { typeof(CoreApplicationServer).FullName }, PopulateServerMetrics);
        }


        /// <summary>
        /// Answers a server-metrics callback by writing queue counts into the shared metrics
        /// object. The outer empty catch makes sure no exception escapes back into the callback
        /// dispatcher.
        /// </summary>
        private static void PopulateServerMetrics(object sender, EventArgs e)
        {
            try
            {
                var eventArgs = e as ServerMetricsEventArgs;
                if (eventArgs == null)
                    return;

                var serverMetric = eventArgs.ServerMetric as CoreDSO;

                if (serverMetric == null)
                    return;

                // On the master, the caller names a satellite in ServerMetricsRequestedServer, and
                // the master reports how many items are waiting in that satellite's queue.
                if (ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
                {
                    var countQueueFromMasForRequestedApplicationServer = serverMetric["ServerMetricsRequestedServer"];
                    // A missing or non-string requested-server value gives null from the cast, so
                    // the method returns without adding anything.
                    if (String.IsNullOrEmpty(countQueueFromMasForRequestedApplicationServer as string))
                        return;

                    var app = ApplicationServerClient.Instance.GetApplicationServer(countQueueFromMasForRequestedApplicationServer as string);
                    if (app != null)
                    {
                        serverMetric["QueueCountFromMAS"] =
                            GetCountForQueue(new ComparableUri(app.ApplicationServerUri)).ToString();
                    }
                }
                else
                {
                    // Runs only when the requesting server and the requested server differ. Both
                    // values are cast to string, so a non-string value throws and is swallowed by
                    // the outer catch.
                    if ((string)serverMetric["ServerMetricsRequest"] != (string)serverMetric["ServerMetricsRequestedServer"])
                    {
                        //We've entered the local scope of a satellite app server and need to scope down our query to this satellite
                        serverMetric["QueueCountForMAS"] =
                            GetCountForQueue(new ComparableUri(ApplicationServerClient.Instance.MasterApplicationServer.ApplicationServerUri)).ToString();
                        var valuesToAdd = SqlSynchronizationServices.GetSyncMetrics();
                        // Copies each SQL sync metric into the response one entry at a time. The
                        // per-entry empty catch means a failing Add, for example on an existing
                        // key, skips only that entry.
                        foreach (var kvp in valuesToAdd.Indexer)
                        {
                            try
                            {
                                serverMetric.Add(kvp);
                            }
                            catch { }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Removes both handlers added in RegisterForEvents. The event-args type passed here
        /// matches the name registered there.
        /// </summary>
        public static void UnregisterEvents()
        {
            ClientServerConnection.UriIPChangeEvent -= UriIPChange;
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ServerMetricsEventArgs), PopulateServerMetrics);
        }

        /// <summary>
        /// Asks the local service for this machine's metrics and compares its ServerMemoryDemand
        /// with the threshold. A Critical threshold always passes. A Strong threshold passes unless
        /// demand is Critical. A Normal threshold passes only when demand is Normal. Example:
        /// threshold Strong with demand Critical fails the first test and falls through to
        /// currentDemand == Normal, so the result is false.
        /// </summary>
        private static bool MemoryDemandIsAcceptable(ServerMemoryDemand acceptableDemand)
        {
            var result = ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName,
                "GetServerMetrics", new object[]{ApplicationServerClient.Instance.ApplicationServer.MachineName});

            if (result != null && result.Fault == null)
            {
                var coreDso = result.OperationResult as CoreDSO;
                if (coreDso != null)
                {
                    var currentDemand = (ServerMemoryDemand)coreDso["ServerMemoryDemand"];
                    if ((acceptableDemand == ServerMemoryDemand.Critical) ||
                        ((acceptableDemand == ServerMemoryDemand.Strong) && 
                        (currentDemand != ServerMemoryDemand.Critical)))
                    {
                        return true; //we are in an acceptable state
                    }

                    return currentDemand == ServerMemoryDemand.Normal; // The other state is not acceptable
                }
            }

            // A failed request, a fault or a non-CoreDSO result counts as acceptable, so
            // WaitForMemoryState cannot spin forever when metrics are unavailable.
            return true; // we died on getting metrics, we probably want to hint the AS is dead.
        }

        /// <summary>
        /// Blocks the calling thread, polling every RetryTimeout (500 ms), until memory demand
        /// meets the threshold. It has no upper bound on the wait other than a metrics failure.
        /// </summary>
        internal static void WaitForMemoryState(ServerMemoryDemand acceptableDemand)
        {
            while (!MemoryDemandIsAcceptable(acceptableDemand))
            {
                Thread.Sleep(RetryTimeout);
            }
        }

        internal static ComparableUri MasterUri
        {
            // Built on first read from the master application server's URI and kept afterwards.
            // Assigning null, as UriIPChange does, makes the next read rebuild it from the current
            // master address.
            get { return _masterUri ?? (_masterUri = ComparableUri.BuildComparableUri(ApplicationServerClient.Instance.MasterApplicationServer.ApplicationServerUri)); }
            set { _masterUri = value; }
        }

        /// <summary>
        /// Both events end in the Uri overload of ServerCommunicationRestored. The ping event only
        /// counts when the ping succeeded.
        /// </summary>
        internal static void WireForAppServerStatusEvents()
        {
           
            ClientServerConnection.ServerCommunicationRestored += ServerCommunicationRestored;
            ClientServerConnection.ServerPingStatus += ServerPingStatusChange;
            
        }

        #region Internal Properties

        /// <summary>
        /// Reads the master queue without a null check, unlike MasterHasHighPriortyItem.
        /// </summary>
        internal static bool MasterHasBacklog
        {
            get
            {
                var ssQueue = SynchronizationQueues[MasterUri];
                return ssQueue.HasItems;
            }
        }

        internal static int GetCountForQueue(ComparableUri uri)
        {
            return (SynchronizationQueues[uri]).Count;
        }

        /// <summary>
        /// Returns -1 when the satellite's queue is empty, without any remote call. Otherwise it
        /// asks the satellite, through RemoteServiceRequest, how many items it will accept. It
        /// records that number in the average transfer-buffer performance counter and returns it.
        /// </summary>
        internal static int SatelliteReadyForItems(ComparableUri uri)
        {
            var ssQueue = SynchronizationQueues[uri];
            if (!ssQueue.HasItems)
            {
                return -1;
            }


            var result = ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName,
                "RemoteServiceRequest", new object[] { uri, typeof(IInternalSynchronizationServices).FullName, 
            "GetAppServerBlockSize", new object[0]});

            var appServerName = ApplicationServerClient.Instance.GetApplicationServer(uri).MachineName;
            // Validates the remote result. A captured exception is then rethrown, so callers such
            // as SendBlockToSatellite see the failure instead of a block size.
            SynchronizationServices.CheckServerResult(result, "Failed getting satellite block size for : {0}".FormatString(appServerName), false);

            if (result.Exception != null)
                throw result.Exception;

            var counterHelper = SynchronizationPerformanceCounters.SyncQueueCounterHelper[appServerName];
            // Adds the returned size to the average counter's numerator and one to its base, so
            // the counter averages the block sizes offered per request.
            counterHelper.IncrementBy(SyncQueueCounters.AverageXferBufferSize, ((int)result.OperationResult));
            counterHelper.IncrementBase(SyncQueueCounters.AverageXferBufferSize);

            return (int)result.OperationResult;
        }

        #endregion

        #region Internal methods

        /// <summary>
        /// Queues a change set on a satellite for later delivery to the master. Nothing is queued
        /// when the master has been unreachable since startup or when the queue is already flagged
        /// as full.
        /// </summary>
        internal static void QueueForMaster(SynchronizationItems synchronizationItems)
        {
            if (SynchronizationServices.MasterUnavailableSinceStartup)
                return;

            if (TraceSwitch.TraceVerbose)
                Trace.WriteLine("Queuing synchronization item for master");

            var masterQueue = SynchronizationQueues[MasterUri];
            var queueOverflow = false;

            var maxBufferSize = ApplicationServerClient.Instance.ApplicationServer.SynchronizationQueueSize;

            if (masterQueue.QueueReachedMaximumSize)
            {
                return;
            }

            var count = masterQueue.Count;
            // The size limit applies only while the master is not Online. Example: with
            // SynchronizationQueueSize 1000 and 1000 items queued, an offline master causes the
            // queue to be emptied and the master marked OutDated instead of taking the new item.
            if (ApplicationServerClient.Instance.MasterApplicationServer.Status != ApplicationServerStatus.Online
                && count >= maxBufferSize)
            {
                queueOverflow = true;
                masterQueue.Clear();
            }

            if (!queueOverflow)
            {
                // Wraps the items in a stub. The second Enqueue argument is for the
                // already-serialized byte form used by TransferBlockToServer, which is why it is
                // null here.
                var stub = new SynchronizationItemsStub(synchronizationItems);

                masterQueue.Enqueue(stub, null, false);

                if (TraceSwitch.TraceInfo)
                    Trace.WriteLine(
                    "Queued SyncItem for Master.  There are {0} items in the queue.".FormatString(masterQueue.Count));
            }
            else
            {
                CoreApplicationServer.SaveSynchronizationState(
                    ApplicationServerClient.Instance.MasterApplicationServer,
                    ApplicationServerSynchronizationState.OutDated);

                if (TraceSwitch.TraceWarning)
                    Trace.WriteLine("The Master Queue has been overfilled and the status will change to Disconnected.");
            }
        }



        /// <summary>
        /// Empties a satellite's queue and clears its full flag, so QueueForSatellites will accept
        /// items for it again.
        /// </summary>
        internal static void ResetSatelliteQueue(ComparableUri uri)
        {
            if (TraceSwitch.TraceInfo)
                Trace.WriteLine("Resetting SAS queue {0}".FormatString(uri));

            var queue = SynchronizationQueues[uri];
            if (queue == null)
                return;

            queue.Clear();
            queue.QueueReachedMaximumSize = false;
        }

        /// <summary>
        /// Adds one change set to the queue of each listed satellite. The items are split into
        /// blocks once and wrapped as shared stubs, so every queue gets the same stub objects
        /// rather than copies made per satellite.
        /// </summary>
        internal static void QueueForSatellites(Uri[] appServers, SynchronizationItems synchronizationItems)
        {
           var resumeSatellites = false;

            if (synchronizationItems.Count == 0)
                return;

            if (TraceSwitch.TraceVerbose)
                Trace.WriteLine("Queuing synchronization item for all satellites");

            var sharedSyncItems = BreakStubsForSize(synchronizationItems)
                .Select(stub => new SharedSyncItemsStub(stub))
                .ToList();

            foreach (var appServerUri in appServers)
            {
                var synchronizationItemsAppServer = SyncAppServer.GetSyncAppServer(appServerUri);

                var appServerComparableUri = ComparableUri.BuildComparableUri(synchronizationItemsAppServer.AppServer.ApplicationServerUri);

                var queue = SynchronizationQueues[appServerComparableUri];

                var queueOverflow = false;

                var satellitesAppRunning = synchronizationItemsAppServer.AppServer.Status == ApplicationServerStatus.Online;

                var maxBufferSize = ApplicationServerClient.Instance.ApplicationServer.SynchronizationQueueSize;
                var itemOK = false;

                // A queue already flagged full takes nothing more until ResetSatelliteQueue clears
                // the flag.
                if (!queue.QueueReachedMaximumSize)
                {
                    // A satellite that is Suspended, or that is offline while already
                    // RequiresRestart or OutDated, will be rebuilt anyway. Its queue is flagged
                    // full without being filled.
                    if ((!satellitesAppRunning &&
                        (synchronizationItemsAppServer.AppServer.SynchronizationState == ApplicationServerSynchronizationState.RequiresRestart ||
                        synchronizationItemsAppServer.AppServer.SynchronizationState == ApplicationServerSynchronizationState.OutDated)
                    ) || synchronizationItemsAppServer.AppServer.SynchronizationState == ApplicationServerSynchronizationState.Suspended)
                    {
                        queue.QueueReachedMaximumSize = true;
                    }
                    else
                    {
                        var count = queue.Count;
                        // The size limit applies only to offline satellites. Example: with max
                        // 1000 and 1000 items queued, an offline satellite has its queue cleared
                        // and flagged full, and is marked OutDated below.
                        if (count >= maxBufferSize
                            && !satellitesAppRunning)
                        {
                            queue.QueueReachedMaximumSize = true;
                            queue.Clear();
                            queueOverflow = true;
                        }

                        // Reassigned for each server, so only the last satellite in the list
                        // decides whether the method pauses at the end. Example: with max 1000, a
                        // running satellite holding 751 items gives 751 > 750, which is true.
                        resumeSatellites = satellitesAppRunning && count > (maxBufferSize) * 0.75;

                        if (!queue.QueueReachedMaximumSize)
                        {
                            // Holds the queue's write lock for the whole batch, so the blocks of
                            // one change set are added without other writers interleaving.
                            using (var sq = queue.LockHelper)
                            {
                                sq.LockForWrite();

                                foreach (var stub in sharedSyncItems)
                                {
                                    // A rejected shared stub means the queue cannot take the
                                    // change set. The queue is cleared and flagged full, and the
                                    // loop stops, because a partial change set would leave the
                                    // satellite inconsistent.
                                    if (!queue.EnqueueSharable(stub))
                                    {
                                        itemOK = true;
                                        queue.QueueReachedMaximumSize = true;
                                        queue.Clear();
                                        queueOverflow = true;
                                        break;
                                    }

                                    if (TraceSwitch.TraceInfo)
                                        Trace.WriteLine(
                                        "Queued SyncItem for {0}.  There are {1} items in the queue.".FormatString(appServerComparableUri.AbsoluteUri, queue.Count));
                                }

                                queue.HasException = false;
                            }
                        }
                        if (itemOK && satellitesAppRunning)
                        {
                            // A running satellite whose enqueue was rejected is told to restart so
                            // that it can resynchronize from scratch.
                            NotifySatelliteToRestart(appServerComparableUri, RestartReason.Outdated);
                        }

                        // After an overflow, an online satellite is told to restart. An offline
                        // one cannot be reached, so it is only marked OutDated, which
                        // ServerCommunicationRestored acts on once it comes back.
                        if (queueOverflow)
                        {
                            if (synchronizationItemsAppServer.AppServer.Status == ApplicationServerStatus.Online)
                            {
                                NotifySatelliteToRestart(appServerComparableUri, RestartReason.Outdated);
                            }

                            else
                            {
                                synchronizationItemsAppServer.SaveSynchronizationState(
                                    ApplicationServerSynchronizationState.OutDated);
                            }

                            if (TraceSwitch.TraceWarning)
                                Trace.WriteLine(
                                    "The Queue for {0} has been overfilled and the AppServer is now OutDated.".FormatString(appServerComparableUri.AbsoluteUri));
                        }
                    }
                }
            }

            // Gives the transfer thread RetryTimeout (500 ms) to drain a nearly full running
            // satellite queue before more changes arrive.
            if (resumeSatellites)
            {
                Thread.Sleep(RetryTimeout);
            }

        }

        /// <summary>
        /// Splits a change set into stubs of at most NormalBlockSize items and keeps the
        /// notification direction on each block. Example: 1200 items become blocks of 500, 500 and
        /// 200, giving three stubs. A set of 500 or fewer is wrapped whole in a single stub without
        /// copying.
        /// </summary>
        internal static List<SynchronizationItemsStub> BreakStubsForSize(SynchronizationItems items)
        {
            if (items.Count > NormalBlockSize)
            {
                var stubs = new List<SynchronizationItemsStub>();
                var itemsPendingBreak = new SynchronizationItems();
                // Works on a copy so the caller's collection keeps all of its items while blocks
                // are taken from the front.
                itemsPendingBreak.AddRange(items);

                do
                {
                    var itemsToAdd = new SynchronizationItems {NotificationDirection = items.NotificationDirection};
                    itemsToAdd.AddRange(itemsPendingBreak.Take(NormalBlockSize));
                    itemsPendingBreak.RemoveRange(0, Math.Min(NormalBlockSize,itemsPendingBreak.Count));
                    stubs.Add(new SynchronizationItemsStub(itemsToAdd));
                }
                while (itemsPendingBreak.Count != 0);

                if (TraceSwitch.TraceInfo)
                    Trace.WriteLine("SynchronizationItems pending for Satellite has {0} SynchronizationItems.  Breaking it up into {1} SynchronizationItemsStubs with {2} SynchronizationItems prior to enqueue.".FormatString(items.Count, stubs.Count, NormalBlockSize));

                return stubs;
            }
            return new List<SynchronizationItemsStub> { new SynchronizationItemsStub(items) };
        }

        /// <summary>
        /// Unlike MasterHasBacklog, this tolerates a null queue and then reports false.
        /// </summary>
        internal static bool MasterHasHighPriortyItem
        {
            get
            {
                var ssQueue = SynchronizationQueues[MasterUri];
                return ssQueue != null && ssQueue.HasHighPriority;
            }
        }

        /// <summary>
        /// Returns the head of the master queue without removing it. RemoveTopFromMasterQueue must
        /// be called after a successful send, or the same stub is returned again.
        /// </summary>
        internal static SynchronizationItemsStub PeekAtMaster()
        {
            var ssQueue = SynchronizationQueues[MasterUri];
            if (TraceSwitch.TraceInfo)
                Trace.WriteLine("Master Queue Count: {0}".FormatString(ssQueue.Count));

            return ssQueue.Peek();
        }

        /// <summary>
        /// Delegates cleanup to DBQueueImplementation.
        /// </summary>
        internal static void QueueCleanup()
        {
            DBQueueImplementation.RemoveUnNeededData();
        }

        /// <summary>
        /// Marks queued items of the same scope as skipped, based on the download start time,
        /// because those changes were already applied. Example: if 3 items are eligible but the
        /// download applied only 2 changes, the first trace line reports the mismatch, and the
        /// second reports that 3 were skipped.
        /// </summary>
        internal static void LookForDuplicateSyncScopes(ComparableUri queueOwner, DateTime syncStartTime, SynchronizationItem item)
        {
            var queue = SynchronizationQueues[queueOwner];
            var itemsWithin = queue.SkipDuplicateSyncScopes(syncStartTime, item.PrimaryScopeName, item.ChangesApplied);

            if (SqlSynchronizationServices.SyncOperationTraceSwitch.TraceInfo &&
                itemsWithin > item.ChangesApplied)
            {
                Trace.WriteLine(string.Format("Number of changes applied on download less than number of items eligible for skipping in queue.\nNumber eligible: {0}\nNumber skipped: {1}", itemsWithin, item.ChangesApplied));
            }
            if (SqlSynchronizationServices.SyncOperationTraceSwitch.TraceInfo &&
                itemsWithin > 0)
            {
                Trace.WriteLine(string.Format("SyncItems in queue marked SkipSynchronization = true\nScope: {0}\nNumber Skipped: {1}", item.PrimaryScopeName, itemsWithin));
            }
        }

        /// <summary>
        /// The flag tells Remove which part of the queue to take the item from, high-priority or
        /// normal. It must match the flag of the item that was peeked.
        /// </summary>
        internal static void RemoveTopFromMasterQueue(bool HPstub)
        {
            var masterQueue = SynchronizationQueues[MasterUri];

            using (var sq = masterQueue.LockHelper)
            {
                sq.LockForWrite();
                masterQueue.Remove(1, HPstub);
                

                if (TraceSwitch.TraceInfo)
                    Trace.WriteLine("Removed item from Master queue.  Count is {0}".FormatString(masterQueue.Count));

                // Once the queue is empty, the partner's sync metadata may be cleaned.
                // AppServerCanCleanMetadata combines this flag with the partner's status.
                bool cleanMetadata = !masterQueue.HasItems;

                // A successful removal ends any exception episode, so QueueNewlyInException
                // reports the next failure as new.
                masterQueue.HasException = false;

                if (cleanMetadata)
                {
                    masterQueue.AppServerMetadataCanBeCleaned = true;
                }


            }
        }

        /// <summary>
        /// Same pattern as the master removal, but removes numberToDequeue items at once.
        /// SendBlockToSatellite calls it with the size of a batch the satellite has accepted.
        /// </summary>
        internal static void RemoveBulkFromSatelliteQueue(ComparableUri uri, int numberToDequeue, bool highPriority)
        {
            var queue = SynchronizationQueues[uri];

            using (var sq = queue.LockHelper)
            {
                sq.LockForWrite();
                queue.Remove(numberToDequeue, highPriority);

                var cleanMetadata = !queue.HasItems;
                queue.HasException = false;
                if (cleanMetadata)
                {
                    queue.AppServerMetadataCanBeCleaned = true;
                }


                if (TraceSwitch.TraceInfo)
                    Trace.WriteLine("Removed {0} items from {1} queue.  Count is {2}".FormatString(numberToDequeue, uri.AbsoluteUri, queue.Count));
            }
        }

        /// <summary>
        /// Runs when an address behind a URI changes. A fresh ComparableUri is built from the same
        /// text, and the queue is moved from the old key to the new one so queued items follow the
        /// server.
        /// </summary>
        private static void UriIPChange(object sender, EventArgs e)
        {
            var originalUri = sender as ComparableUri;
            if (null == originalUri)
                return;

            var newUri = ComparableUri.BuildComparableUri(originalUri.ToString());

            // On a satellite the master's cached URI must be rebuilt after the change. On the
            // master itself the cache is left as it is.
            if (originalUri.Equals(MasterUri) && !ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
            {
                MasterUri = null;
            }

            SynchronizationQueues.SwapUri(originalUri, newUri);
        }

        #endregion

        #region Private Methods

        private static void ServerPingStatusChange(object sender, EventArgs e)
        {
            var eventArgs = e as ServerPingStatusEventArgs;
            if (eventArgs == null)
                return;

            if (!eventArgs.PingSuccessful)
                return;

            // Only successful pings get here, so a partner that answers again goes through the
            // same restore handling as a communication-restored event.
            var uri = new ComparableUri(sender as Uri);
            ServerCommunicationRestored(uri);
        }

        private static void ServerCommunicationRestored(object sender, EventArgs e)
        {
            var eventArgs = e as ServerStatusEventArgs;
            if (eventArgs == null)
                return;

            ServerCommunicationRestored(eventArgs.UriChanged);
        }

#region Communication Restored

        /// <summary>
        /// Handles a partner becoming reachable again. Only an OutDated partner triggers work. On
        /// the master, the satellite is told to restart and is marked RequiresRestart. On a
        /// satellite, when the partner is the master, the local state becomes RequiresRestart and
        /// the master is told.
        /// </summary>
        private static void ServerCommunicationRestored(Uri appServerUri)
        {
            var uri = new ComparableUri(appServerUri);
            var synchronizationItemsAppServer = SyncAppServer.GetSyncAppServer(uri);

            lock (FastLock)
            {
                // Drops the event when another call is already handling this partner and the
                // partner is still in the state that call started from. Repeated ping and restore
                // events for one outage are therefore handled once.
                if (ProcessingChangeFrom.ContainsKey(uri) &&
                    (ProcessingChangeFrom[uri] != ApplicationServerSynchronizationState.Unknown) &&
                    synchronizationItemsAppServer.AppServer.SynchronizationStateIs(ProcessingChangeFrom[uri]))
                {
                    return; // I'm already handling this state, this is just a blip.
                }

                // Records the starting state under the lock before any remote work, so concurrent
                // events for the same partner see that a call is in progress.
                ProcessingChangeFrom[uri] = synchronizationItemsAppServer.AppServer.SynchronizationState;
            }

            try
            {
                if (!synchronizationItemsAppServer.AppServer.SynchronizationStateIs(ApplicationServerSynchronizationState.OutDated))
                    return; // No Need to do anything if we aren't outdated


                if (ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
                {
                    NotifySatelliteToRestart(uri, RestartReason.Outdated);
                    synchronizationItemsAppServer.SaveSynchronizationState(ApplicationServerSynchronizationState.RequiresRestart);
                }
                else
                {
                    // On a satellite, restoring contact with any server other than the master
                    // needs no action.
                    if (uri != ComparableUri.BuildComparableUri(ApplicationServerClient.Instance.MasterApplicationServer.ApplicationServerUri))
                        return;

                    SyncAppServer.SaveLocalSynchronizationState(ApplicationServerSynchronizationState.RequiresRestart);

                    // Queue this op up, or it might get lost during satelite restart, and the master wouldn't know
                    SyncAppServer.TellMASSASInRestart();
                }
            }
            finally
            {
                // Always resets the entry to Unknown, even when the body returned early or threw,
                // so the next event for this partner is processed and not taken as a blip.
                lock (FastLock)
                {
                    // We no longer know anything about our partner
                    ProcessingChangeFrom[uri] = ApplicationServerSynchronizationState.Unknown;
                }
            }
        }

        /// <summary>
        /// Sends EnterRestartRequiredMode with the reason as an int through RemoteServiceRequest.
        /// The third CheckServerResult argument is false here, as in the other calls in this class.
        /// </summary>
        private static void NotifySatelliteToRestart(Uri uri, RestartReason reason)
        {
            if (TraceSwitch.TraceWarning)
                Trace.WriteLine("Notifying Satellite {0} that it must restart before synchronization can be re-established".FormatString(uri.AbsoluteUri));

            // Let the MAS tell the SAS that it must restart
            var result = ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "RemoteServiceRequest", new object[] 
                    { new ComparableUri(uri), 
                        typeof(IInternalSynchronizationServices).FullName, 
                        "EnterRestartRequiredMode",
                        new object[] {(int)reason}});

            SynchronizationServices.CheckServerResult(result, "Failed telling satellite to restart", false);
        }

        #endregion

        /// <summary>
        /// Pushes queued items to one satellite in rounds until maxSize items have gone out, the
        /// satellite goes offline, or the queue runs short. Each round is limited by both the
        /// satellite's accepted block size and this server's CurrentBlockSize. Example: maxSize
        /// 300, satellite accepting 500 and local demand Strong (75) give four rounds of 75.
        /// </summary>
        internal static int SendBlockToSatellite(ComparableUri satellite, int maxSize)
        {
            var totalSent = 0;
            var queue = SynchronizationQueues[satellite];

            var totalSentToAppServer = 0;

            while (SyncAppServer.GetSyncAppServer(satellite).AppServer.Status == ApplicationServerStatus.Online)
            {
                if (totalSent >= maxSize)
                    break;

                var maxItemsRecieveAllowedBySatellite = Math.Min(SatelliteReadyForItems(satellite), CurrentBlockSize);
                // A limit of zero, from Critical memory demand on either side, ends the call and
                // returns 0 at once.
                if (maxItemsRecieveAllowedBySatellite == 0)
                    return 0;

                var maxQueueItemsToDequeue = Math.Min(maxItemsRecieveAllowedBySatellite, maxSize - totalSent);
                bool highPriority;
                // GetItems only reads; items leave the queue through RemoveBulkFromSatelliteQueue,
                // and only after the satellite has accepted them. It also reports whether the
                // batch came from the high-priority part.
                var items = queue.GetItems(maxQueueItemsToDequeue, out highPriority);

                if (items == null || items.Length == 0)
                    break;

                var xferStopWatch = new Stopwatch();

                xferStopWatch.Start();
                var result = ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "RemoteServiceRequest", new object[] 
                { satellite, typeof(IInternalSynchronizationServices).FullName, "TransferBlockToServer", new object[] {items, highPriority}});
                xferStopWatch.Stop();

                if (SynchronizationServices.CheckServerResult(result, "Failed sending block to server", false))
                {
                    var appServerName = SyncAppServer.GetAppServerName(satellite);
                    var counterHelper = SynchronizationPerformanceCounters.SyncQueueCounterHelper[appServerName];

                    // Adds the elapsed ticks to the numerator and the item count to the base, so
                    // the counter averages transfer time per item, not per call.
                    counterHelper.IncrementBy(SyncQueueCounters.AverageQueueTransfer, xferStopWatch.ElapsedTicks);
                    counterHelper.IncrementBaseBy(SyncQueueCounters.AverageQueueTransfer, items.Length);
                   

                    RemoveBulkFromSatelliteQueue(satellite, items.Length, highPriority);

                    totalSent += items.Length;
                    totalSentToAppServer += items.Length;

                    // Fewer items than requested means the queue is drained, so the method stops
                    // instead of requesting again.
                    if (items.Length < maxQueueItemsToDequeue)
                        break;

                    continue;
                }

                // A missing-method fault means the satellite cannot accept transfers at all. The
                // batch is dropped from the queue before throwing so the same batch is not
                // retried.
                if ((result.Fault != null) && result.Fault.ToString().ToUpperInvariant().Contains("MISSINGMETHOD"))
                {
                    RemoveBulkFromSatelliteQueue(satellite, items.Length, highPriority);
                    throw new Exception("SAS {0} Failed to transfer, can't find method".FormatString(satellite.FormattedUriCompareString));
                }

                // Any other failure leaves the items queued, and the loop tries again while the
                // satellite stays Online.
                if (SqlSynchronizationServices.SyncNotificationTraceSwitch.TraceInfo)
                    Trace.WriteLine("Failed to send buffer to SAS :{0} length: {1}".FormatString(satellite.FormattedUriCompareString, items.Length));
            }

            return totalSentToAppServer;
        }

        /// <summary>
        /// Returns true only for the first failure in a run of failures. The flag stays set until
        /// an enqueue or a removal clears it, so callers can report a failure once instead of on
        /// every retry. A null queue gives false.
        /// </summary>
        public static bool QueueNewlyInException(ComparableUri satellite)
        {
            var queue = SynchronizationQueues[satellite];
            if (queue == null || queue.HasException)
                return false;

            queue.HasException = true;
            return true;
        }

        /// <summary>
        /// Guards InTransferBlockToServer so that only one transfer into the master queue runs at a
        /// time.
        /// </summary>
        private static readonly object TransferBlockToServerLock = new object();
        internal static bool InTransferBlockToServer;

        /// <summary>
        /// Entry point on a satellite for batches pushed by the master's SendBlockToSatellite. A
        /// call made while another transfer is running returns false at once, without entering the
        /// try block, and the master then keeps the items queued. It waits until memory demand is
        /// not Critical, then appends each serialized item to the master queue.
        /// </summary>
        public static bool TransferBlockToServer(byte[][] block, bool highPriority)
        {
            lock (TransferBlockToServerLock)
            {
                if (InTransferBlockToServer)
                    return false;
                InTransferBlockToServer = true;
            }

            ThreadSafeSynchronizationQueue masterQueue = null;

            var totalTime = DateTime.Now;
            var blocksProcessed = 0;
            double enqueueTimeSum = 0;
            try
            {
                masterQueue = SynchronizationQueues[MasterUri];
                WaitForMemoryState(ServerMemoryDemand.Strong);

                foreach (var oneItem in block)
                {
                    var enqueueTime = DateTime.Now;
                    if (!masterQueue.Enqueue(null, oneItem, highPriority))
                    {
                        // Stops at the first rejected item and reports failure. Items already
                        // appended stay in the queue.
                        return false;
                    }
                    enqueueTimeSum += (DateTime.Now - enqueueTime).TotalMilliseconds;
                    blocksProcessed++;
                }
                
                return true;
            }
            finally
            {
                // Writes timing only when at least one item was enqueued. Errors shows TRUE when
                // not all items were processed. Example: if the 7th of 10 items is rejected, 6 are
                // processed and Errors is TRUE.
                if (SASQueueMetrics.TraceVerbose && block != null && masterQueue != null && blocksProcessed != 0)
                {
                    var message = ("QueueMetrics: {0} blocks processed:\nAvg enqueue time per block: {1}ms\nTotal Time: {2}ms\nTotal Items In Queue:{3}\nErrors Occured: {4}").FormatString(
                        blocksProcessed,
                        Math.Round(enqueueTimeSum/ blocksProcessed),
                        Math.Round((DateTime.Now - totalTime).TotalMilliseconds),
                        masterQueue.Count,
                        blocksProcessed == block.Length ? "FALSE" : "TRUE");
                    Trace.WriteLine(message);
                }

                // Cleared in finally so an exception or early return cannot leave later transfers
                // permanently refused.
                InTransferBlockToServer = false;
            }
        }

        /// <summary>
        /// Cleanup is allowed only when the partner reports that synchronization is done and its
        /// queue has been fully drained since it last had items.
        /// </summary>
        internal static bool AppServerCanCleanMetadata(ComparableUri partnerUri)
        {
            var app = SyncAppServer.GetSyncAppServer(partnerUri);
            bool cleanMetadata = app.AppServer.SynchronizationStatusIs(ApplicationServerSynchronizationStatus.SynchronizationStatusDone);

            if (!cleanMetadata)
                return false;

            var queue = SynchronizationQueues[partnerUri];
            cleanMetadata = queue != null && queue.AppServerMetadataCanBeCleaned;

            return cleanMetadata;

        }

        /// <summary>
        /// Maps this server's current memory demand to a block size: Critical gives 0, Strong gives
        /// 75 and Normal gives 500. A demand value outside those three cases returns -1. A failed
        /// or faulted metrics request falls back to NormalBlockSize.
        /// </summary>
        public static int CurrentBlockSize
        {
            get
            {
                var demand = ServerMemoryDemand.Normal;
                var result = ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName,
                    "GetServerMetrics", new object[] { ApplicationServerClient.Instance.ApplicationServer.MachineName });

                if (result != null && result.Fault == null)
                {
                    var coreDso = result.OperationResult as CoreDSO;
                    if (coreDso != null)
                    {
                        demand = (ServerMemoryDemand)coreDso["ServerMemoryDemand"];
                        var length = -1;
                        switch (demand)
                        {
                            case ServerMemoryDemand.Critical:
                                length = BlockSizeCriticalDemand;
                                break;
                            case ServerMemoryDemand.Strong:
                                length = BlockSizeStrongDemand;
                                break;
                            case ServerMemoryDemand.Normal:
                                length = NormalBlockSize;
                                break;
                        }

                        return length;
                    }
                    
                }

                return NormalBlockSize;
            } 
        }

        #endregion
    }
}
