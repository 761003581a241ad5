/*
 * Runs a background download pipeline for each DSR. QueueDownloadItem validates a package, finds
 * or creates that DSR's DownloadQueue, puts the package into its normal, priority or resync FIFO,
 * and calls Run so that one task drains that DSR's queues. The task takes the head package of the
 * highest eligible queue, passes it to the abstract Download, retries with delays from
 * GetWaitTime, and reports each finished or dropped package through OnDownloadFinished and the
 * DownloadFinished event. While CanDownload reports the DSR unusable the task waits; being offline
 * too long or having overlong queues marks the DSR as needing resync and empties its queues.
 * Subclasses supply Download and StartOver and may override the limits and timings.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using JALBERIO.CCURE9000.P2000.Integration.Driver.Shared;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.Server.GalveLio
{
    public abstract class DownloaderBase : IDownloader
    {
        /// <summary>
        /// Per-DSR state: three FIFOs, one cancellation source that is never replaced, one lock,
        /// and at most one download task created through Run.
        /// </summary>
        private class DownloadQueue
        {
            private readonly Guid _dsrGuid;
            private readonly DownloaderBase _downloader;
            private readonly CancellationTokenSource _cancellationTokenSource;
            public readonly ConcurrentQueue<DownloadPackage> NormalQueue;
            public readonly ConcurrentQueue<DownloadPackage> PriorityQueue;
            public readonly ConcurrentQueue<DownloadPackage> ResyncQueue;

            /// <summary>
            /// Guards _downloadTask, the all-empty check in the loop, clearing and head removal, so
            /// these steps cannot interleave with each other.
            /// </summary>
            private readonly object _locker = new object();

            public DownloadQueue(Guid dsrGuid, DownloaderBase downloader)
            {
                _dsrGuid = dsrGuid;
                _downloader = downloader;
                _cancellationTokenSource = new CancellationTokenSource();
                NormalQueue = new ConcurrentQueue<DownloadPackage>();
                PriorityQueue = new ConcurrentQueue<DownloadPackage>();
                ResyncQueue = new ConcurrentQueue<DownloadPackage>();
            }

            private Task _downloadTask;
            public void Run()
            {
                // Double-checked: the cheap test skips the lock while a task is active, and the
                // test repeated under the lock stops two callers from both starting a task. A task
                // that ended by resync or by finding the queues empty is RanToCompletion or null,
                // so the next Run starts a new one.
                if (_downloadTask == null || _downloadTask.Status == TaskStatus.RanToCompletion || _downloadTask.Status == TaskStatus.Faulted)
                {
                    lock (_locker)
                    {
                        if (_downloadTask == null || _downloadTask.Status == TaskStatus.RanToCompletion || _downloadTask.Status == TaskStatus.Faulted)
                        {
                            try
                            {
                                _downloadTask = RunDownloadTask();
                            }
                            catch (OperationCanceledException oceException)
                            {
                                if (Loggers.Download.IsDebug)
                                {
                                    Loggers.Download.Debug(_dsrGuid, oceException.Message);
                                }
                            }
                            catch (Exception exception)
                            {
                                Loggers.Download.Error($"AAL-E9375: {exception.Message}");
                            }
                        }
                    }
                }
            }

            private Task RunDownloadTask()
            {
                var downloadTask = Task.Run(async () =>
               {
                   // Milliseconds spent waiting for the DSR in a row; reset once it can download
                   // again.
                   var totalWaitTime = 0L;
                   // Starting at -1 makes the first pass always log the queue lengths, even when
                   // all three are zero.
                   var lastReportedResyncQueueCount = -1L;
                   var lastReportedPriorityQueueCount = -1L;
                   var lastReportedNormalQueueCount = -1L;
                   while (true)
                   {
                       if (_cancellationTokenSource.IsCancellationRequested)
                       {
                           if (Loggers.Download.IsDebug)
                           {
                               Loggers.Download.Debug(_dsrGuid, $"Download task for {_dsrGuid} cancelled.");
                           }

                           break;
                       }

                       // The empty check and the nulling of _downloadTask share the lock that Run
                       // uses. A package enqueued before Run is therefore seen either by this loop
                       // or by a fresh task started by Run.
                       lock (_locker)
                       {
                           if (NormalQueue.IsEmpty && PriorityQueue.IsEmpty && ResyncQueue.IsEmpty)
                           {
                               if (Loggers.Download.IsDebug)
                               {
                                   Loggers.Download.Debug(_dsrGuid, $"No download items in queues, download task for DSR '{_dsrGuid}' finished.");
                               }

                               _downloadTask = null;
                               break;
                           }
                       }

                       var dsrNeedsResync = false;
                       // With the defaults the budget runs out after 361 offline waits: 361 × 5000
                       // = 1805000 > 1800000, while 360 waits give exactly 1800000, which is not
                       // yet over it.
                       if (totalWaitTime > _downloader.MaxWaitForOffline)
                       {
                           Loggers.Download.Warning(_dsrGuid, $"AAL-W5393: DSR '{_dsrGuid}' has been offline for too long. Queue count is {ResyncQueue.Count}, {PriorityQueue.Count}, {NormalQueue.Count}. All download messages will be dropped and DSR needs resync.", true);
                           dsrNeedsResync = true;
                       }

                       // Only the normal and priority queues have a length limit; the resync queue
                       // is never checked.
                       if (NormalQueue.Count > _downloader.MaxNormalQueueLength || PriorityQueue.Count > _downloader.MaxPriorityQueueLength)
                       {
                           Loggers.Download.Warning(_dsrGuid, $"AAL-W8388: DSR '{_dsrGuid}' download queues are too long. Queue count is {ResyncQueue.Count}, {PriorityQueue.Count}, {NormalQueue.Count}. All download messages will be dropped and DSR needs resync.", true);
                           dsrNeedsResync = true;
                       }

                       // The loop stops after marking resync Required and clearing the queues, so
                       // every pending package is dropped without an OnDownloadFinished report.
                       if (dsrNeedsResync)
                       {
                           CacheManager.Dsr.SetResyncStatus(this._dsrGuid, ResyncStatus.Required);
                           _downloader.ChangeNotifier.OnResyncStatusChangedToRequired(this._dsrGuid);
                           ClearAllQueues();
                           break;
                       }

                       if (Loggers.Download.IsInfo && (lastReportedResyncQueueCount != ResyncQueue.Count || lastReportedPriorityQueueCount != PriorityQueue.Count || lastReportedNormalQueueCount != NormalQueue.Count))
                       {
                           lastReportedResyncQueueCount = ResyncQueue.Count;
                           lastReportedPriorityQueueCount = PriorityQueue.Count;
                           lastReportedNormalQueueCount = NormalQueue.Count;
                           Loggers.Download.Info(_dsrGuid, "Download Queue Length" + Environment.NewLine + $"Resync Queue Length: {ResyncQueue.Count}{Environment.NewLine}" + $"Priority Queue Length: {PriorityQueue.Count}{Environment.NewLine}" + $"Normal Queue Length: {NormalQueue.Count}");
                       }

                       // Waiting is a cancellable delay, so CancelDownload ends the task during
                       // the wait through an OperationCanceledException rather than through the
                       // check at the top of the loop.
                       if (!_downloader.CanDownload(_dsrGuid))
                       {
                           if (Loggers.Download.IsDebug)
                           {
                               Loggers.Download.Debug(_dsrGuid, $"DSR '{_dsrGuid}' is not ready to receive download. Wait for {_downloader.WaitWhenOffline} ms.");
                           }

                           totalWaitTime += _downloader.WaitWhenOffline;
                           await Task.Delay(_downloader.WaitWhenOffline, _cancellationTokenSource.Token);
                           continue;
                       }
                       totalWaitTime = 0L;
                       // At most one package is handled per pass. Priority and normal packages go
                       // only once the resync queue is empty and the cached resync status is None,
                       // and normal packages only after the priority queue is also empty.
                       await DownloadOne(ResyncQueue, "Resync");
                       if (ResyncQueue.IsEmpty && CacheManager.Dsr.GetResyncStatus(this._dsrGuid) == ResyncStatus.None)
                       {
                           await DownloadOne(PriorityQueue, "Priority");
                           if (PriorityQueue.IsEmpty)
                           {
                               await DownloadOne(NormalQueue, "Normal");
                           }
                       }
                   }
               }, _cancellationTokenSource.Token);

                return downloadTask;
            }

            private async Task DownloadOne(ConcurrentQueue<DownloadPackage> queue, string queueName)
            {
                // Peek rather than dequeue keeps the package at the head while it is retried; it
                // is taken off only after success or a final drop.
                if (!queue.TryPeek(out var downloadPackage))
                {
                    return;
                }

                // A null Items list is dequeued and reported as None without calling Download.
                if (downloadPackage.Items == null)
                {
                    queue.TryDequeue(out downloadPackage);
                    if (Loggers.Download.IsDebug)
                    {
                        Loggers.Download.Debug(_dsrGuid, "Nothing to download because download item list is null or empty.");
                    }
                    _downloader.OnDownloadFinished(downloadPackage, DownloadResult.None);
                    return;
                }

                // Names are built only when Info logging is on; the failure path below rebuilds
                // them if they are still empty, because its error logs are unconditional.
                var downloadItemNames = string.Empty;
                if (Loggers.Download.IsInfo)
                {
                    downloadItemNames = _downloader.GetDownloadPackageLogMessage(downloadPackage);
                }

                DownloadResult downloadResults = DownloadResult.None;
                var downloadTryNumber = 0;
                while (true)
                {
                    if (_cancellationTokenSource.IsCancellationRequested)
                    {
                        return;
                    }

                    downloadTryNumber++;
                    if (Loggers.Download.IsDebug)
                    {
                        Loggers.Download.Debug(_dsrGuid, $"Trying #{downloadTryNumber} to download {downloadItemNames} in {queueName} queue to '{downloadPackage.DsrName}'.");
                    }

                    DownloadResult result;
                    try
                    {
                        result = _downloader.Download(downloadPackage);
                        // Flags from every try are OR-ed together. A Rejected on try 1 followed by
                        // a Failed on try 2 leaves both set, and the Failed branch below then
                        // decides.
                        downloadResults |= result;
                    }
                    catch (Exception exception)
                    {
                        Loggers.Download.Error($"AAL-E9999: {exception.Message}");
                        // An exception ends retrying at once and overwrites earlier flags with
                        // Failed alone.
                        downloadResults = DownloadResult.Failed;
                        break;
                    }

                    // Success means this try's result has neither Failed nor Rejected, so Ok,
                    // FailedOk, ClearAllQueuesAndStartOver or None all count as delivered.
                    if (!result.HasFlag(DownloadResult.Failed) && !result.HasFlag(DownloadResult.Rejected))
                    {
                        // If we get here, we managed to download the package
                        RemoveHead(queue, downloadPackage);

                        if (Loggers.Download.IsDebug)
                        {
                            var resultList = new HashSet<DownloadResult>();
                            if (result.HasFlag(DownloadResult.Ok))
                            {
                                resultList.Add(DownloadResult.Ok);
                            }

                            if (result.HasFlag(DownloadResult.FailedOk))
                            {
                                resultList.Add(DownloadResult.FailedOk);
                            }

                            if (result.HasFlag(DownloadResult.ClearAllQueuesAndStartOver))
                            {
                                resultList.Add(DownloadResult.ClearAllQueuesAndStartOver);
                            }

                            if (resultList.Count == 0)
                            {
                                resultList.Add(DownloadResult.None);
                            }

                            var resultAsString = string.Join("|", resultList);
                            Loggers.Download.Debug(_dsrGuid, $"Download {downloadItemNames} in {queueName} queue to '{downloadPackage.DsrName}' returned {resultAsString}.");
                        }

                        // The handler sees only this try's result, not the accumulated flags.
                        _downloader.OnDownloadFinished(downloadPackage, result);

                        // Tested on the accumulated flags. Clearing happens after the package was
                        // removed and reported, then the subclass's StartOver is given the
                        // package.
                        if (downloadResults.HasFlag(DownloadResult.ClearAllQueuesAndStartOver))
                        {
                            if (Loggers.Download.IsInfo)
                            {
                                Loggers.Download.Info(downloadPackage.DsrGuid, $"Purge all queues and start over for DSR '{downloadPackage.DsrName}'. ");
                            }

                            ClearAllQueues();
                            _downloader.StartOver(downloadPackage);
                        }

                        return;
                    }

                    // A negative wait ends retrying; otherwise the cancellable delay runs before
                    // the next try.
                    var waitTime = _downloader.GetWaitTime(downloadPackage.DsrGuid, downloadTryNumber);
                    if (waitTime < 0)
                    {
                        break;
                    }

                    await Task.Delay(waitTime, _cancellationTokenSource.Token);
                }

                // If we get here, we failed to download the package
                if (string.IsNullOrEmpty(downloadItemNames))
                {
                    // Empty here either because Info logging was off or because the package yields
                    // no names.
                    downloadItemNames = _downloader.GetDownloadPackageLogMessage(downloadPackage);
                }

                // Failed takes precedence over Rejected when both were collected.
                if (downloadResults.HasFlag(DownloadResult.Failed))
                {
                    // Online: the package is dropped and reported. Offline: it stays at the head
                    // and is retried once the outer loop finds the DSR usable again.
                    if (_downloader.CanDownload(downloadPackage.DsrGuid))
                    {
                        Loggers.Download.Error($"Failed to download {downloadItemNames} in {queueName} queue to '{downloadPackage.DsrName}' for {downloadTryNumber} times while controller is online. The download items will be dropped.");
                        RemoveHead(queue, downloadPackage);
                        _downloader.OnDownloadFinished(downloadPackage, downloadResults);
                    }
                    else
                    {
                        if (Loggers.Download.IsInfo)
                        {
                            Loggers.Download.Info(_dsrGuid, $"Failed to download {downloadItemNames} in {queueName} queue to '{downloadPackage.DsrName}' for {downloadTryNumber} times.");
                        }
                    }
                }
                else if (downloadResults.HasFlag(DownloadResult.Rejected))
                {
                    // A rejection is always dropped and reported, whether or not the DSR is
                    // online.
                    Loggers.Download.Error($"Download {downloadItemNames} in {queueName} queue to '{downloadPackage.DsrName}' has been rejected by controller for {downloadTryNumber} times. The download items will be dropped.");
                    RemoveHead(queue, downloadPackage);
                    _downloader.OnDownloadFinished(downloadPackage, downloadResults);
                }
            }

            public void CancelDownload()
            {
                // The token is never reset, so this DownloadQueue cannot run again after this.
                // DsrAvailabilityChanged removes it from the dictionary first, so a later package
                // creates a new one.
                _cancellationTokenSource.Cancel();
                ClearAllQueues();
                _downloadTask = null;
            }

            internal void ClearAllQueues()
            {
                lock (_locker)
                {
                    ClearQueue(NormalQueue);
                    ClearQueue(PriorityQueue);
                    ClearQueue(ResyncQueue);
                }
            }

            private void RemoveHead(ConcurrentQueue<DownloadPackage> queue, DownloadPackage package)
            {
                lock (_locker)
                {
                    // Dequeue only if the head is still this package. ClearAllQueues may have
                    // emptied the queue and new packages may have arrived during the download, and
                    // without this check a newer package would be lost.
                    if (queue.TryPeek(out var head) && ReferenceEquals(head, package))
                    {
                        queue.TryDequeue(out _);
                    }
                }
            }

            private void ClearQueue(ConcurrentQueue<DownloadPackage> queue)
            {
                while (!queue.IsEmpty)
                {
                    queue.TryDequeue(out _);
                }
            }
        }

        /// <summary>
        /// Queue limits and timings in milliseconds; subclasses may override any of them.
        /// </summary>
        protected virtual int MaxNormalQueueLength
        {
            get { return 200000; }
        }

        protected virtual int MaxPriorityQueueLength
        {
            get { return 20000; }
        }

        protected virtual int WaitWhenOffline
        {
            get { return 5000; }
        }

        protected virtual long MaxWaitForOffline
        {
            get { return 1800000; }
        }

        protected virtual int WaitBeforeRetry
        {
            get { return 30000; }
        }

        /// <summary>
        /// Returns a retry delay in milliseconds, or -1 to stop retrying. Example: PollPeriod 10
        /// gives 1000 × 10 + 2000 = 12000. Try 1 checks 30000 &gt; 42000, which is false, so it
        /// waits 30000. Try 2 checks 60000 &gt; 42000, which is true, so it returns -1 after two
        /// attempts.
        /// </summary>
        protected virtual int GetWaitTime(Guid dsrGuid, int tryNumber)
        {
            if (tryNumber <= 0)
            {
                return 0;
            }

            var dsrPollPeriod = CacheManager.Dsr.Get(dsrGuid)?.PollPeriod;
            // A missing DSR or a null PollPeriod yields -1 here, and then every try gets
            // WaitBeforeRetry with no limit on the number of tries.
            var dsrIsOnlineTime = (dsrPollPeriod != null ? 1000 * dsrPollPeriod + 2000 : null) ?? -1;
            if (dsrIsOnlineTime <= 0)
            {
                return WaitBeforeRetry;
            }

            if (WaitBeforeRetry * tryNumber > dsrIsOnlineTime + WaitBeforeRetry)
            {
                return -1;
            }

            return WaitBeforeRetry;
        }

        /// <summary>
        /// False for an empty GUID, a DSR missing from the cache, a disabled DSR, or any status
        /// other than Online.
        /// </summary>
        protected virtual bool CanDownload(Guid dsrGuid)
        {
            if (dsrGuid == Guid.Empty) { return false; }
            var item = CacheManager.Dsr.Get(dsrGuid);
            return item != null && item.Enabled && item.Status == LanneDex.NextGen.Common.AssaAbloyObjects.DoorServiceRouterStatus.Online;
        }

        /// <summary>
        /// One DownloadQueue per DSR GUID, guarded by the outer _locker; entries are removed only
        /// when a DSR is reported Deleted.
        /// </summary>
        private readonly Dictionary<Guid, DownloadQueue> _downloadQueues;
        private readonly object _locker = new object();

        protected IChangeNotifier ChangeNotifier;

        protected DownloaderBase(IChangeNotifier changeNotifier)
        {
            this.ChangeNotifier = changeNotifier;
            _downloadQueues = new Dictionary<Guid, DownloadQueue>();
        }

        public event EventHandler<DownloadPackage> DownloadFinished;

        /// <summary>
        /// Invalid packages, and packages for a DSR whose resync is already required, are logged
        /// and not queued.
        /// </summary>
        public void QueueDownloadItem(DownloadPackage downloadPackage, DownloadOption option)
        {
            if (downloadPackage == null || !downloadPackage.IsValid)
            {
                if (Loggers.Download.IsInfo)
                {
                    Loggers.Download.Info(downloadPackage?.DsrGuid, "download item is null or invalid for download.");
                }
                return;
            }

            var dsrGuid = downloadPackage.DsrGuid;
            if (dsrGuid == Guid.Empty) return;

            if (CacheManager.Dsr.IsResyncRequired(dsrGuid))
            {
                if (Loggers.Download.IsInfo)
                {
                    Loggers.Download.Info(dsrGuid, $"The download item will not be queued for download because the '{downloadPackage.DsrName}' needs resync.");
                }

                return;
            }

            DownloadQueue downloadQueue;
            // The lookup and lazy creation happen under the lock so concurrent callers for the
            // same DSR share one DownloadQueue.
            lock (_locker)
            {
                if (!_downloadQueues.TryGetValue(dsrGuid, out downloadQueue))
                {
                    downloadQueue = new DownloadQueue(dsrGuid, this);
                    _downloadQueues[dsrGuid] = downloadQueue;
                }
            }

            if (downloadQueue != null)
            {
                if (downloadPackage.Items?.Count > 0)
                {
                    // A ClearAll operation as the first item empties all three queues for this DSR
                    // before this package is enqueued, so only the clearing package itself is
                    // kept.
                    if (downloadPackage.Items[0]?.Operation == OperationType.ClearAll)
                    {
                        downloadQueue.ClearAllQueues();
                    }
                }

                switch (option)
                {
                    case DownloadOption.Normal:
                        WriteQueueDownloadPackageLog(downloadPackage, "Normal");
                        downloadQueue.NormalQueue.Enqueue(downloadPackage);
                        break;

                    case DownloadOption.Priority:
                        WriteQueueDownloadPackageLog(downloadPackage, "Priority");
                        downloadQueue.PriorityQueue.Enqueue(downloadPackage);
                        break;

                    // Both resync kinds share the resync queue.
                    case DownloadOption.AutoResync:
                    case DownloadOption.ManualResync:
                        WriteQueueDownloadPackageLog(downloadPackage, "Resync");
                        downloadQueue.ResyncQueue.Enqueue(downloadPackage);
                        break;

                    // An unknown option returns before Run, so nothing is queued or started.
                    default:
                        if (Loggers.Download.IsInfo)
                        {
                            Loggers.Download.Info(dsrGuid, $"Failed to queue item for download because the priority is incorrect.");
                        }

                        return;
                }

                // Called after every enqueue; Run returns without starting a task while one is
                // still active.
                downloadQueue.Run();
            }
        }

        public virtual void DsrAvailabilityChanged(Guid dsrGuid, DsrAvailabilityStatus availabilityStatus)
        {
            if (dsrGuid == Guid.Empty)
            {
                return;
            }

            lock (_locker)
            {
                // Only the Deleted status has an effect. Other statuses leave the queue as it is,
                // and the offline handling inside the loop covers them.
                if (_downloadQueues.TryGetValue(dsrGuid, out var queue) && availabilityStatus == DsrAvailabilityStatus.Deleted)
                {
                    _downloadQueues.Remove(dsrGuid);
                    queue.CancelDownload();
                }
            }
        }

        protected void OnDownloadFinished(DownloadPackage downloadPackage, DownloadResult results)
        {
            // Results is stored on the package before the event is raised, so handlers read the
            // outcome from the package itself.
            downloadPackage.Results = results;
            DownloadFinished?.Invoke(this, downloadPackage);
        }

        private void WriteQueueDownloadPackageLog(DownloadPackage downloadPackage, string downloadPriority)
        {
            if (Loggers.Download.IsDebug)
            {
                var logMessage = GetDownloadPackageLogMessage(downloadPackage);
                Loggers.Download.Debug(downloadPackage.DsrGuid, $"Queueing '{logMessage}' for {downloadPriority} download to '{downloadPackage.DsrName}'.");
            }
        }

        /// <summary>
        /// Returns the result flags for one attempt; the retry loop may call it several times for
        /// the same package.
        /// </summary>
        protected abstract DownloadResult Download(DownloadPackage downloadPackage);

        /// <summary>
        /// Called after all of this DSR's queues have been emptied because a download returned
        /// ClearAllQueuesAndStartOver.
        /// </summary>
        protected abstract void StartOver(DownloadPackage downloadPackage);

        private string GetDownloadPackageLogMessage(DownloadPackage downloadPackage)
        {
            var items = new List<string>();

            if (downloadPackage.Items != null)
            {
                // Items with neither an access control item nor a management item are left out.
                // The access control item's type name wins when both are set. Post-download items
                // are not listed.
                items.AddRange(downloadPackage.Items.Where(x => x.AccessControlItem != null || x.ManagementItem != null).Select(x => x.AccessControlItem?.GetType().Name ?? x.ManagementItem.GetType().Name));
            }

            if (downloadPackage.DownloadBegin)
            {
                items.Add("DownloadBegin");
            }
            if (downloadPackage.DownloadEnd)
            {
                items.Add("DownloadEnd");
            }
            if (downloadPackage.DeviceActivityCode != default(JournalLogDeviceActivityCode))
            {
                items.Add("DeviceActivityCode");
            }

            return String.Join(", ", items);
        }
    }
}
