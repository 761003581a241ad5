/*
 * Routes download, resync and DSR-availability events to one DsrDownload controller per DSR. The
 * controllers live in a dictionary keyed by DSR guid, are created lazily on the first download or
 * resync event for that DSR, and every access to the dictionary happens under a single lock. Each
 * controller owns a downloader, a lookup from object type to download processor, and three task
 * chains that share one cancellation source. Download actions, resyncs and post-download work are
 * each queued on their own chain rather than run inline. Start subscribes the handlers and Stop
 * unsubscribes them and resets every controller's chains; deleting a DSR or marking it as needing
 * resync cancels its queued work.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.NextGen.Server.GalveLio
{
    /// <summary>
    /// This class contains declaration any members need to send changes toand process Download actions.
    /// </summary>
    public class DownloadService
    {
        /// <summary>
        /// Holds the complete set of processors of a given DSR the controller instance will deliver it to all the processors for procesign.
        /// </summary>
        private class DsrDownload
        {
            #region Private Fields
            private readonly IDownloader _downloader;
            private readonly IResyncProcessor _resyncProcessor;
            /// <summary>
            /// Keyed by every type each processor lists in ObjectTypes, so one processor can appear
            /// under several keys.
            /// </summary>
            private readonly Dictionary<Type, IDownloadProcessor> _processors;

            /// <summary>
            /// All three chains are built from this one source, so a single Cancel stops the queued
            /// work on every chain of this DSR.
            /// </summary>
            private CancellationTokenSource _cancellationTokenSource;

            private TaskChain _processDownloadTaskChain;
            private TaskChain _processResyncTaskChain;

            private TaskChain _processPostDownloadTaskChain;
            #endregion Private Fields

            #region Public Constructors
            public DsrDownload(IDownloader downloader, IEnumerable<IDownloadProcessor> processors, IResyncProcessor resyncProcessor)
            {
                _downloader = downloader;
                // Subscribed once for the controller's lifetime; because ResetAllTasks replaces
                // the chain fields, later post-download work lands on whichever chain is current.
                _downloader.DownloadFinished += DownloadFinishedEventHandler;

                // The chains must exist before any handler or public method can queue work on
                // them.
                ResetAllTasks();

                _resyncProcessor = resyncProcessor;

                _processors = new Dictionary<Type, IDownloadProcessor>();
                foreach (var item in processors)
                {
                    foreach (var type in item.ObjectTypes)
                    {
                        // Dictionary.Add throws ArgumentException if two processors declare the
                        // same type, so the constructor fails and no controller is created for the
                        // DSR.
                        _processors.Add(type, item);
                    }
                }
            }
            #endregion Public Constructors

            #region Public Methods
            public void ProcessDownload(DownloadRequiredAction item)
            {
                if (Loggers.Download.IsDebug)
                {
                    // With debug logging on, item.Dsr must be set, because its Name is read here.
                    Loggers.Download.Debug(item.DsrGuid, $"Download Service received download required change on '{item.DataObject}' for DSR '{item.Dsr.Name}' and being queued for processing.{Environment.NewLine}" +
                        $"Pending for download processing: {_processDownloadTaskChain.PendingTasksCount}");
                }

                // Only queues the work; the lambda captures item and runs
                // ProcessDownloadRequiredAction later on the download chain.
                _processDownloadTaskChain.Add(t => ProcessDownloadRequiredAction(item));
            }

            public void ProcessResync(ResyncParameter resyncParameter)
            {
                // Resyncs use a chain separate from normal downloads but pass the same downloader
                // instance.
                _processResyncTaskChain.Add(t => _resyncProcessor.Process(resyncParameter, _downloader));
            }

            private void ProcessDownloadRequiredAction(DownloadRequiredAction item)
            {
                try
                {
                    // DataObjectType comes from DataObject, or from the first entry of
                    // DataObjects; if no processor is registered for that type, the action is
                    // dropped without logging. A null type makes TryGetValue throw
                    // ArgumentNullException, which the catch below logs.
                    if (_processors.TryGetValue(item.DataObjectType, out var processor))
                    {
                        processor.Process(item, _downloader);
                    }
                }
                catch (Exception ex)
                {
                    // Only the message is logged, and the exception does not propagate to the
                    // chain that ran this task.
                    Loggers.Download.Error($"AAL-E9730: {ex.Message}");
                }
            }

            private void DownloadFinishedEventHandler(object sender, DownloadPackage e)
            {
                // A null package, or one without post processors, queues nothing.
                if (e?.PostProcessors == null)
                    return;

                foreach (var processor in e.PostProcessors)
                {
                    // Each post processor becomes its own task; the foreach variable is fresh per
                    // iteration, so each lambda keeps its own processor.
                    _processPostDownloadTaskChain.Add(t => processor.ProcessPostDownload(e));
                }
            }

            public void DsrAvailabilityChanged(DsrAvailabilityEventArgs e)
            {
                // Only deletion cancels the chains, and this does not replace them; the downloader
                // is told about every status.
                if (e.AvailabilityStatus == DsrAvailabilityStatus.Deleted)
                {
                    _cancellationTokenSource.Cancel();
                }

                _downloader.DsrAvailabilityChanged(e.DsrGuid, e.AvailabilityStatus);
            }

            public void ResetAllTasks()
            {
                // The previous source is cancelled first so work still queued on the old chains
                // stops; on the constructor's first call it is null.
                _cancellationTokenSource?.Cancel();
                _cancellationTokenSource = new CancellationTokenSource();

                _processDownloadTaskChain = new TaskChain(_cancellationTokenSource);
                _processResyncTaskChain = new TaskChain(_cancellationTokenSource);
                // A new source is needed because a cancelled CancellationTokenSource cannot be
                // reset.
                _processPostDownloadTaskChain = new TaskChain(_cancellationTokenSource);
            }
            #endregion Public Methods
        }

        #region Private Fields
        private readonly IChangeNotifier _changeNotifier;
        private readonly Initializer _initializer;
        private readonly Dictionary<Guid, DsrDownload> _controllers;
        /// <summary>
        /// Used only in log messages.
        /// </summary>
        private readonly string _integrationName = "Assa Abloy";

        /// <summary>
        /// Key synchronization object to provide thread safety.
        /// </summary>
        private readonly object _locker = new object();
        #endregion Private Fields

        #region Public Constructors

        public DownloadService(IChangeNotifier changeNotifier,Initializer initializer)
        {
            _changeNotifier = changeNotifier;
            _initializer = initializer;
            _controllers = new Dictionary<Guid, DsrDownload>();
        }
        #endregion Public Constructors

        #region Public Methods
        /// <summary>
        /// Initializes the download service.
        /// </summary>
        public virtual void Start()
        {
            // Nothing is routed to controllers until these handlers are attached.
            _changeNotifier.DownloadRequiredChange += DownloadRequiredChangeHandler;
            _changeNotifier.ResyncRequired += ResyncHandler;
            _changeNotifier.ResyncStatusChangedToRequired += ResyncStatusChangedToRequiredHandler;
            _changeNotifier.DsrAvailabilityChanged += DsrAvailabilityChanged;

            Loggers.Download.Info($"{_integrationName} download service base started.");
        }

        /// <summary>
        /// Stops the download service.
        /// </summary>
        public virtual void Stop()
        {
            _changeNotifier.DownloadRequiredChange -= DownloadRequiredChangeHandler;
            _changeNotifier.ResyncRequired -= ResyncHandler;
            _changeNotifier.ResyncStatusChangedToRequired -= ResyncStatusChangedToRequiredHandler;
            _changeNotifier.DsrAvailabilityChanged -= DsrAvailabilityChanged;

            lock (_locker)
            {
                // Controllers stay in the dictionary with fresh chains, so a later Start reuses
                // them.
                foreach (var controller in _controllers.Values)
                {
                    controller?.ResetAllTasks();
                }
            }

            Loggers.Download.Info($"{_integrationName} download service base stopped.");
        }
        #endregion Public Methods

        #region Protected Methods

        protected IDownloader GetDownloader(Guid dsrGuid, IChangeNotifier changeNotifier)
        {
            // A new downloader per DSR; the controller subscribes to its DownloadFinished event.
            return new AssaAbloyDownloader(dsrGuid, changeNotifier);
        }

        protected List<IDownloadProcessor> GetDownloadProcessors(Guid dsrGuid, IChangeNotifier changeNotifier,Initializer initializer)
        {
            // Each DSR gets its own instance of every processor; the types each one declares
            // decide which actions it receives.
            return new List<IDownloadProcessor>
            {
                new DsrDownloadProcessor(dsrGuid, changeNotifier, initializer),
                new DoorDownloadProcessor(dsrGuid, changeNotifier),
                new ReaderDownloadProcessor(dsrGuid, changeNotifier),
                new BadgeDownloadProcessor(dsrGuid, changeNotifier, initializer),
                new AssaAbloyMagCardFieldsDownloadProcessor(dsrGuid, changeNotifier),
                new AssaAbloySchedulerDownloadProcessor(dsrGuid, changeNotifier),
                new AccessRightDownloadProcessor(dsrGuid, changeNotifier, initializer), 
                new ScheduleDownloadProcessor(dsrGuid, changeNotifier,initializer), 
                new ClearanceModeDownloadProcessor(dsrGuid, changeNotifier),
                new DownloadProgressTrackerDownloadProcessor(dsrGuid, changeNotifier),
                new AccessModeDownloadProcessor(dsrGuid, changeNotifier)
            };
        }

        protected IResyncProcessor GetResyncProcessor(Guid dsrGuid, IChangeNotifier changeNotifier)
        {
            return new ResyncProcessor(dsrGuid, changeNotifier);
        }
        #endregion Protected Methods

        #region Private Methods
        /// <summary>
        /// Call back to process the download required events in a sequential manner.
        /// This will guaranty that the downloader is receiving the download required objects sequentially.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DownloadRequiredChangeHandler(object sender, DownloadRequiredAction e)
        {
            lock (_locker)
            {
                // While the DSR needs a resync, download changes are dropped rather than queued,
                // and no controller is created.
                if (CacheManager.Dsr.IsResyncRequired(e.DsrGuid))
                {
                    if (Loggers.Download.IsDebug)
                    {
                        Loggers.Download.Debug(e.DsrGuid, $"Download Service received download required change on '{e.DataObject}' for DSR '{e.Dsr.Name}' " +
                            $"but ignore because the DSR needs Resync.");
                    }

                    return;
                }

                if (!_controllers.TryGetValue(e.DsrGuid, out var controller))
                {
                    var processors = GetDownloadProcessors(e.DsrGuid, _changeNotifier,_initializer);
                    var resyncProcessor = GetResyncProcessor(e.DsrGuid, _changeNotifier);

                    // If either factory returns null, no controller is stored and the event is
                    // dropped, so the next event for that DSR tries again.
                    if (processors == null || resyncProcessor == null)
                        return;

                    controller = new DsrDownload(GetDownloader(e.DsrGuid, _changeNotifier), processors, resyncProcessor);
                    // The controller is stored before ProcessDownload so every later event for
                    // this DSR reuses the same downloader and chains.
                    _controllers[e.DsrGuid] = controller;
                }

                controller.ProcessDownload(e);
            }
        }

        private void ResyncHandler(object sender, ResyncParameter e)
        {
            lock (_locker)
            {
                //Check if the SQLite file exists before starting Resync
                var hasSQLiteFile = SQLiteConnectionManager.HasSQLiteFile(e.DsrGuid);

                // Same lazy creation as for download events, so a resync can be the first event
                // that creates a controller.
                if (!_controllers.TryGetValue(e.DsrGuid, out var controller))
                {
                    var processors = GetDownloadProcessors(e.DsrGuid, _changeNotifier,_initializer);
                    var resyncProcessor = GetResyncProcessor(e.DsrGuid, _changeNotifier);

                    if (processors == null || resyncProcessor == null)
                        return;

                    controller = new DsrDownload(GetDownloader(e.DsrGuid, _changeNotifier), processors, resyncProcessor);
                    _controllers[e.DsrGuid] = controller;
                }

                //If SVAR is enabled and there is no SQLite file then create a download action and download it to reset the DSR badge table
                if (!hasSQLiteFile && SystemVariables.GetSystemVariableBool("AssaAbloy", "AssaAbloyClearDsrOnResyncWhenMissingSqlCe", false))
                {
                    // The same parameter object is passed to ProcessResync below, so the flag
                    // travels with it to the resync processor.
                    e.DeleteAllBadges = true;
                    var dsr = CacheManager.Dsr.Get(e.DsrGuid);
                    // The DSR download action carries this option through ActionConfigInfo.
                    var downloadOption = AssaAbloyDSRDownloadOptions.DeleteAllProvisioningData;

                    var downloadAction = new DownloadRequiredAction(e.DsrGuid)
                    {
                        Dsr = dsr,
                        DataObject = dsr,
                        Action = new StatusChangedEventArgs(),
                        //Set to AutoResync so that WatchDog doesn't monitor this DownloadId.
                        DownloadOption = DownloadOption.AutoResync,
                        ActionConfigInfo = new LanneDex.CrossFire.Common.EventServer.ActionConfigInfo(
                            new AssaAbloyDSRDownloadAction(downloadOption), 0, 0)
                    };
                    // Queued on the download chain just before the resync is queued on the resync
                    // chain.
                    controller.ProcessDownload(downloadAction);
                }

                controller.ProcessResync(e);
            }
        }

        private void ResyncStatusChangedToRequiredHandler(object sender, Guid e)
        {
            var eGuid = e;

            // An empty guid cannot match a controller, so it is ignored before the lock is taken.
            if(eGuid == Guid.Empty)
                return;

            lock (_locker)
            {
                // Unlike a real deletion, the controller stays in the dictionary and is reused for
                // later events. DsrAvailabilityChanged cancels the source, and ResetAllTasks then
                // cancels it again and builds new chains.
                if (_controllers.TryGetValue(eGuid, out var controller))
                {
                    //Simulate DSR was deleted, so that its downloader can be flushed
                    controller.DsrAvailabilityChanged(new DsrAvailabilityEventArgs(eGuid, DsrAvailabilityStatus.Deleted));
                    //Clean up and reinitialize all task chains
                    controller.ResetAllTasks();
                }
            }
        }
        
        /// <summary>
        /// Handles DSR add, delete and change events.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DsrAvailabilityChanged(object sender, DsrAvailabilityEventArgs e)
        {
            // A null event is ignored before the lock is taken.
            if (e == null)
                return;

            lock (_locker)
            {
                if (_controllers.TryGetValue(e.DsrGuid, out var controller))
                {
                    if (e.AvailabilityStatus == DsrAvailabilityStatus.Deleted)
                    {
                        // Removed before forwarding so the next event for this guid builds a fresh
                        // controller; the removed one still receives Deleted, which cancels its
                        // chains.
                        _controllers.Remove(e.DsrGuid);
                    }

                    // Guards against a null value stored under the key.
                    if (controller == null)
                        return;

                    controller.DsrAvailabilityChanged(e);
                }
            }
        }
        #endregion Private Methods
    }
}
