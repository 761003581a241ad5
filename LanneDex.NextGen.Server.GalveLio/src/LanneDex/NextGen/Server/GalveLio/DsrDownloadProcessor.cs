/*
 * Turns door service router commands into downloads. Process accepts only router objects. A status
 * change goes to the command helper, which the constructor fills with a discovery handler and a
 * full-download handler keyed by command name. A deletion announces that the router is deleted and
 * disposes its data manager. The full-download handler parses a flag set from the action's target
 * value and runs its steps in a fixed order: clear-all, begin marker, missing access points,
 * per-type sub-actions, door cause lists, then an end marker that resets the resync status.
 * Sub-actions go through the change notifier, while clear-all, access-point and discovery packages
 * go straight to the downloader.
 */
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight;

using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.Collections.Generic;

// ReSharper disable CheckNamespace
namespace LanneDex.NextGen.Server.GalveLio
// ReSharper restore CheckNamespace
{
    /// <summary>
    /// DSR FullResyncArgument downloadprocess to handle the downloads required for a DSR Resync
    /// </summary>
    public class DsrDownloadProcessor : IDownloadProcessor
    {
        /// <summary>
        /// Device activity codes attached to the progress marker each stage raises. The access-mode
        /// stage passes no code, so it raises no marker.
        /// </summary>
        private const JournalLogDeviceActivityCode configurationJournalLogCode = (JournalLogDeviceActivityCode)0xB50000;
        private const JournalLogDeviceActivityCode scheduleJournalLogCode = (JournalLogDeviceActivityCode)0xB20000;
        private const JournalLogDeviceActivityCode credentialsJournalLogCode = (JournalLogDeviceActivityCode)0xB70000;
        private const JournalLogDeviceActivityCode clearancesJournalLogCode = (JournalLogDeviceActivityCode)0xB10000;

        /// <summary>
        /// Display labels that only ever appear in the debug log line written by DownloadObject.
        /// </summary>
        private const string configurationDisplayLabel = "Configuration";
        private const string scheduleDisplayLabel = "Schedules";
        private const string accessModesDisplayLabel = "Access Modes";
        private const string credentialsDisplayLabel = "Creadentials";
        private const string clearancesDisplayLabel = "Clearances";

        /// <summary>
        /// The router this instance serves. It tags log lines, and resync-required notifications
        /// carrying any other router id are ignored.
        /// </summary>
        private readonly Guid _dsrGuid;
        private readonly IChangeNotifier _changeNotifier;
        private readonly Initializer _initializer;
        /// <summary>
        /// Per-router data manager taken from the factory. Clear-all marks its tables for deletion,
        /// and the clear-all package receives it as its second constructor argument, the slot where
        /// the discovery package passes its post-download processor.
        /// </summary>
        private readonly DataManager _dataManager;
        /// <summary>
        /// Maps a command name and action type name to a handler. Process hands every status-change
        /// action for a router to it.
        /// </summary>
        private readonly CommandProcessHelper _commandProcessHelper;
        private readonly DiscoverReaderPostDownloadProcessor _discoverReaderPostDownloadProcessor;

        /// <summary>
        /// Constructor to take the guid of the DSR.
        /// </summary>
        /// <param name="dsrGuid"></param>
        /// <param name="changeNotifier"></param>
        /// <param name="initializer"></param>
        public DsrDownloadProcessor(Guid dsrGuid, IChangeNotifier changeNotifier, Initializer initializer)
        {
            _dsrGuid = dsrGuid;
            _changeNotifier = changeNotifier;
            // Each resync-required notification from the notifier reaches this handler, which
            // drops those for other routers.
            _changeNotifier.ResyncStatusChangedToRequired += ResyncStatusChangedToRequired;
            _initializer = initializer;
            // Looked up by router id, the same key Process later passes to DisposeDataManager when
            // a router is deleted.
            _dataManager = DataManagerFactory.GetDataManager(dsrGuid);
            _discoverReaderPostDownloadProcessor = new DiscoverReaderPostDownloadProcessor();
            _commandProcessHelper = new CommandProcessHelper();
            // Two registrations, one for discovery status commands and one for full router
            // download commands, each tied to its action type's full name.
            _commandProcessHelper.AddCommandProcessingInfo("DiscoveryStatus", ProcessDiscoverReaderCommand, typeof(DiscoverReaderAction).FullName);
            _commandProcessHelper.AddCommandProcessingInfo("AssaAbloyDSRDownloadAction", ProcessDsrDownloadCommand, typeof(AssaAbloyDSRDownloadAction).FullName);
        }

        /// <summary>
        /// Object types this download class handles.
        /// </summary>
        public Type[] ObjectTypes => new[] { typeof(DoorServiceRouter) };

        /// <summary>
        /// Download processing method.
        /// </summary>
        /// <param name="action"></param>
        /// <param name="downloader"></param>
        public void Process(DownloadRequiredAction action, IDownloader downloader)
        {
            // Objects other than routers are ignored, matching the single type listed in
            // ObjectTypes.
            if (!(action.DataObject is DoorServiceRouter dsr))
            {
                return;
            }

            // Only status changes and deletions are handled; any other event type leaves the
            // method without doing anything.
            if (action.Action is StatusChangedEventArgs) // Update
            {
                _commandProcessHelper.ProcessCommand(action, downloader);
            }
            else if (action.Action is ObjectDeletedEventArgs) // Delete
            {
                // The deleted object's own id, not _dsrGuid, selects both the availability notice
                // and the data manager to dispose.
                _changeNotifier.OnDsrAvailabilityChanged(new DsrAvailabilityEventArgs(dsr.GUID, DsrAvailabilityStatus.Deleted));
                DataManagerFactory.DisposeDataManager(dsr.GUID);
            }
        }

        private void ProcessDiscoverReaderCommand(DownloadRequiredAction action, IDownloader downloader)
        {
            if (!(action.DataObject is DoorServiceRouter inputDsr))
            {
                return;
            }

            // Reads the cached router rather than the incoming object, so the state check sees the
            // latest discovery status.
            var dsr = CacheManager.Dsr.Get(inputDsr.GUID);
            // Discovery only starts from the Pending state that the discover action sets. Changing
            // the state to InProgress first stops a repeated command from queueing a second
            // discovery. A router missing from the cache also ends here.
            if (dsr?.DiscoveryStatus != DiscoverReaderStates.Pending)
            {
                return;
            }

            // One timestamp is shared by the cache, the client update and the journal entry, so
            // all three record the same moment.
            var now = DateTimeOffset.Now;

            // The cache and the client connection get the same two property values, which keeps
            // the server cache and clients in step.
            CacheManager.Dsr.UpdateProperties(inputDsr.GUID,
                                              new[]
                                              {
                                                  nameof(DoorServiceRouter.DiscoveryStatus),
                                                  nameof(DoorServiceRouter.LastDiscoveryStatusUpdatedDateTime)
                                              },
                                              new object[]
                                              {
                                                  DiscoverReaderStates.InProgress,
                                                  now.UtcDateTime
                                              });
            ClientServerConnection.Instance.UpdateObject(inputDsr.ObjectKey,
                                                         new[]
                                                         {
                                                             nameof(DoorServiceRouter.DiscoveryStatus),
                                                             nameof(DoorServiceRouter.LastDiscoveryStatusUpdatedDateTime)
                                                         },
                                                         new object[]
                                                         {
                                                             DiscoverReaderStates.InProgress,
                                                             now.UtcDateTime
                                                         });

            // Journals the change using the cached router's current monitor state and the
            // in-progress resource text.
            JournalingFactory.SendObjectChangedStateJournalMessage(dsr,
                                                                   (JournalLogStateCode) 0x00010002,
                                                                   (int) dsr.MonitorState,
                                                                   now,
                                                                   Properties.Resources.DSRDiscoverReaderInProgress);

            if (Loggers.Download.IsDebug)
            {
                Loggers.Download.Debug(_dsrGuid, string.Format("Discovery on this DSR '{0}' is in progress.", dsr.Name));
            }

            // A single list-all-access-points request. Its results are handled by the discovery
            // post-download processor given to the package below.
            var discoverReaderDownloadItem = new AADownloadItem
                                             {
                                                 Operation = OperationType.ListAllAccessPoints,
                                                 ManagementItem = new ManagementService.AccessPoint()
                                             };
            var downloadPackage = new DownloadPackage(_dsrGuid, _discoverReaderPostDownloadProcessor)
                                  {
                                      DsrName = dsr.Name,
                                      Items = new List<IDownloadItem>() { discoverReaderDownloadItem },
                                      PostDownloadItems = new List<IPostDownloadItem>()
                                  };
            // Queued with the caller's own download option, unlike the full-download steps, which
            // switch to a resync option.
            downloader.QueueDownloadItem(downloadPackage, action.DownloadOption);
        }

        private void ProcessDsrDownloadCommand(DownloadRequiredAction action, IDownloader downloader)
        {
            // The target value must parse as the flag set. For example, "DownloadBegin,
            // DownloadEnd" sets both flags. A null or unparsable value ends processing before
            // anything is marked or queued.
            if (!Enum.TryParse(action?.ActionTargetValue, out AssaAbloyDSRDownloadOptions downloadSelections))
            {
                return;
            }

            // Only router actions go on. DownloadBegin, DownloadEnd and the cause-list step do not
            // repeat this check themselves.
            if (!(action?.DataObject is DoorServiceRouter dsr))
            {
                return;
            }

            // Clear All
            DownloadClearAll(action, downloadSelections, downloader);

            // Each step returns early when its flag is missing, so the flags choose which steps
            // run and this order fixes the order they are raised in. Clear-all, which raises its
            // own start marker, runs before the begin marker.
            DownloadBegin(action, downloadSelections);
            
            // Only if clear all is selected and missing AccessPointaddition is selected
            DownloadAddAllMissingAccessPoints(action, downloadSelections, downloader);

            // AssaAbloy Readers only
            DownloadConfigurations(action, downloadSelections);

            // Schedules
            DownloadSchedules(action, downloadSelections);

            // Access Modes
            DownloadAccessModes(action, downloadSelections);

            // Door Causelist
            DownloadDoorCauseList(action, downloadSelections);

            // Credentials
            DownloadCredentials(action, downloadSelections);

            // Clearances
            DownloadClearances(action, downloadSelections);

            // The final step, so the end marker and the resync-status reset are raised after every
            // other item from this command.
            DownloadEnd(action, downloadSelections);
        }

        private void DownloadBegin(DownloadRequiredAction action, AssaAbloyDSRDownloadOptions downloadSelections)
        {
            if (!downloadSelections.HasFlag(AssaAbloyDSRDownloadOptions.DownloadBegin))
            {
                return;
            }

            // The begin marker uses the resync option, whereas DownloadEnd always uses Normal.
            DownloadOption resyncDownloadOption = GetResyncDownloadOption(action.DownloadOption);
            DownloadProgressTracker(action, resyncDownloadOption, JournalLogDeviceActivityCode.DownloadStarted, beginDownload: true);
        }

        private void DownloadEnd(DownloadRequiredAction action, AssaAbloyDSRDownloadOptions downloadSelections)
        {
            if (!downloadSelections.HasFlag(AssaAbloyDSRDownloadOptions.DownloadEnd))
            {
                return;
            }

            // Normal is used whatever option the caller sent.
            DownloadOption resyncDownloadOption = DownloadOption.Normal;
            DownloadProgressTracker(action, resyncDownloadOption, JournalLogDeviceActivityCode.DownloadCompleted, endDownload: true);
            // The resync status is cleared within this call, right after the end marker is raised.
            CacheManager.Dsr.SetResyncStatus(action.DsrGuid, ResyncStatus.None);
        }

        private void DownloadClearAll(DownloadRequiredAction action, AssaAbloyDSRDownloadOptions downloadSelections, IDownloader downloader)
        {
            if (!downloadSelections.HasFlag(AssaAbloyDSRDownloadOptions.DeleteAllProvisioningData))
            {
                return;
            }

            if (!(action?.DataObject is DoorServiceRouter dsr))
            {
                return;
            }

            var resyncDownloadOption = GetResyncDownloadOption(action.DownloadOption);
            // Raises a started marker without the begin flag, so it differs from the marker raised
            // by DownloadBegin.
            DownloadProgressTracker(action, resyncDownloadOption, JournalLogDeviceActivityCode.DownloadStarted);

            if (Loggers.Download.IsDebug)
            {
                Loggers.Download.Debug(_dsrGuid, $"Queueing Clear All for DSR '{dsr.Name}' per {resyncDownloadOption}.");
            }

            // mark all current data in sql db as MarkedForDeletion
            _dataManager.AuthorizationUserManager.MarkAllForDeletion();
            _dataManager.AuthorizationDoorManager.MarkAllForDeletion();
            _dataManager.AuthorizationManager.MarkAllForDeletion();
            _dataManager.BadgeManager.MarkAllForDeletion();
            _dataManager.ScheduleManager.MarkAllForDeletion();
            _dataManager.ReaderManager.MarkAllForDeletion();
            _dataManager.AccessModeManager.MarkAllForDeletion();

            // One clear-all entity is sent. The seven tables marked above are finalised only by
            // the post-download records added below.
            var clearAllDownloadItem = new AADownloadItem
                                       {
                                           Operation = OperationType.ClearAll,
                                           AccessControlItem = new ClearAllEntity()
                                       };

            // Built with the command's router id and the data manager, together with the
            // post-download records added next.
            var downloadPackage = new DownloadPackage(action.DsrGuid, _dataManager)
                                  {
                                      DsrName = action.Dsr.Name,
                                      Items = new List<IDownloadItem>() { clearAllDownloadItem },
                                      PostDownloadItems = new List<IPostDownloadItem>()
                                  };
            // One delete-all-completed record for each table marked above, in the same order. A
            // table added to the marking step needs a matching record here.
            downloadPackage.PostDownloadItems.Add(new SQLiteAuthorizationUserRecord().CreateDeleteAllCompletedRecord());
            downloadPackage.PostDownloadItems.Add(new SQLiteAuthorizationDoorRecord().CreateDeleteAllCompletedRecord());
            downloadPackage.PostDownloadItems.Add(new SQLiteAuthorizationRecord().CreateDeleteAllCompletedRecord());
            downloadPackage.PostDownloadItems.Add(new SQLiteBadgeRecord().CreateDeleteAllCompletedRecord());
            downloadPackage.PostDownloadItems.Add(new SQLiteScheduleRecord().CreateDeleteAllCompletedRecord());
            downloadPackage.PostDownloadItems.Add(new SQLiteReaderRecord().CreateDeleteAllCompletedRecord());
            downloadPackage.PostDownloadItems.Add(new SQLiteAccessModeRecord().CreateDeleteAllCompletedRecord());

            // Queued with the resync option rather than the caller's option.
            downloader.QueueDownloadItem(downloadPackage, resyncDownloadOption);
        }

        private void DownloadAddAllMissingAccessPoints(DownloadRequiredAction action,
                                                       AssaAbloyDSRDownloadOptions downloadSelections,
                                                       IDownloader downloader)
        {
            // Both flags are required. For example, AddMissingAccessPoints without
            // DeleteAllProvisioningData queues nothing.
            if (!downloadSelections.HasFlag(AssaAbloyDSRDownloadOptions.AddMissingAccessPoints) ||
                !downloadSelections.HasFlag(AssaAbloyDSRDownloadOptions.DeleteAllProvisioningData))
            {
                return;
            }

            var dsr = action?.DataObject as DoorServiceRouter;
            if (dsr == null)
            {
                return;
            }

            // Built without a post-download argument, unlike the clear-all and discovery packages.
            var downloadPackage = new DownloadPackage(action.DsrGuid)
                                  {
                                      DsrName = action.Dsr.Name,
                                      Items = new List<IDownloadItem>
                                              {
                                                  new AADownloadItem
                                                  {
                                                      ManagementItem = new ManagementService.AccessPoint(),
                                                      Operation = OperationType.AddAllMissingAccessPoints
                                                  }
                                              }
                                  };
            var resyncDownloadOption = GetResyncDownloadOption(action.DownloadOption);
            if (Loggers.Download.IsInfo)
            {
                Loggers.Download.Info(_dsrGuid, $"Queueing addition of all missing AccessPoints for DSR '{dsr.Name}' per {resyncDownloadOption}.");
            }

            downloader.QueueDownloadItem(downloadPackage, resyncDownloadOption);
        }

        private void DownloadConfigurations(DownloadRequiredAction action, AssaAbloyDSRDownloadOptions downloadSelections)
        {
            // No option override is passed, so the sub-action takes the resync option worked out
            // in DownloadObject.
            DownloadObject(action, downloadSelections, new AssaAbloyReader(), null, configurationJournalLogCode
                                                                                  , configurationDisplayLabel);
        }

        private void DownloadSchedules(DownloadRequiredAction action, AssaAbloyDSRDownloadOptions downloadSelections)
        {
            DownloadObject(action, downloadSelections, new TimeSpec(), null, scheduleJournalLogCode, scheduleDisplayLabel);
        }

        private void DownloadAccessModes(DownloadRequiredAction action, AssaAbloyDSRDownloadOptions downloadSelections)
        {
            // A null journal code means this stage raises no progress marker before its
            // sub-action.
            DownloadObject(action, downloadSelections, new AssaAbloyAccessMode(), null, null, accessModesDisplayLabel);
        }

        private void DownloadCredentials(DownloadRequiredAction action, AssaAbloyDSRDownloadOptions downloadSelections)
        {
            // Credentials override the sub-action option to Normal, but ForceDownload is still
            // derived from the resync option.
            DownloadObject(action, downloadSelections, new BadgeInformation(new Credential()), DownloadOption.Normal, credentialsJournalLogCode, credentialsDisplayLabel);
        }

        private void DownloadClearances(DownloadRequiredAction action, AssaAbloyDSRDownloadOptions downloadSelections)
        {
            // Same override as credentials: the sub-action option is Normal, and its journal code
            // and label are the clearance ones.
            DownloadObject(action, downloadSelections, new AccessRightInformation(null), DownloadOption.Normal, clearancesJournalLogCode, clearancesDisplayLabel);
        }

        private void DownloadDoorCauseList(DownloadRequiredAction action, AssaAbloyDSRDownloadOptions downloadSelections)
        {
            // If it's not set for doors causelist or occupancy for door, just return.
            if (!downloadSelections.HasFlag(AssaAbloyDSRDownloadOptions.DownloadDefaultDoorCauses) &&
                !downloadSelections.HasFlag(AssaAbloyDSRDownloadOptions.DownloadActiveDoorCauses))
            {
                return;
            }

            // Doors qualify only when their reader is in the cache, belongs to this router, is
            // enabled and confirmed, and has IsBatteries false.
            foreach (var door in CacheManager.Door.GetWhere(x =>
                                                            {
                                                                var reader = CacheManager.Reader.Get(x.Reader);
                                                                return reader != null && reader.ParentObjectID == action.Dsr.ObjectID && reader.Enabled && reader.Confirmed && !reader.IsBatteries;
                                                            }))
            {
                DownloadCauseListTopAction(action, door, downloadSelections);
            }
        }

        private void DownloadObject(DownloadRequiredAction action,
                                    AssaAbloyDSRDownloadOptions downloadSelections,
                                    object dataObject,
                                    DownloadOption? downloadOption,
                                    JournalLogDeviceActivityCode? journalLogCode,
                                    string dataObjectTypeDisplayName)
        {
            // Every data-type stage checks this one flag, so all of them run or none do.
            if (!downloadSelections.HasFlag(AssaAbloyDSRDownloadOptions.DownloadAllProvisioningData))
            {
                return;
            }

            var dsr = action?.DataObject as DoorServiceRouter;
            if (dsr == null)
            {
                return;
            }

            // AutoResync stays AutoResync; any other caller option, including Normal, becomes
            // ManualResync.
            var resyncDownloadOption = GetResyncDownloadOption(action.DownloadOption);

            if (Loggers.Download.IsDebug)
            {
                Loggers.Download.Debug(_dsrGuid, $"Downloading {dataObjectTypeDisplayName} to DSR '{dsr.Name}' per {resyncDownloadOption}.");
            }

            // The progress marker is raised before the data sub-action, so listeners see it first.
            if (journalLogCode != null)
            {
                DownloadProgressTracker(action, resyncDownloadOption, journalLogCode.Value);
            }

            // ForceDownload is true only for ManualResync. For example, an AutoResync caller gives
            // AutoResync with ForceDownload false, while a Normal caller gives ManualResync with
            // ForceDownload true, unless credentials or clearances override the option.
            var subAction = new DownloadRequiredAction(dsr.GUID)
                            {
                                Dsr = dsr,
                                DataObject = dataObject,
                                DownloadOption = downloadOption ?? resyncDownloadOption,
                                IsResync = true,
                                ForceDownload = resyncDownloadOption == DownloadOption.ManualResync,
                                ActionConfigInfo = action.ActionConfigInfo
                            };

            // Passed to the notifier rather than queued on the downloader.
            _changeNotifier.OnDownloadRequiredChange(subAction);
        }

        private void DownloadProgressTracker(DownloadRequiredAction action,
                                             DownloadOption downloadOption,
                                             JournalLogDeviceActivityCode deviceActivityCode,
                                             bool beginDownload = false,
                                             bool endDownload = false)
        {
            // The marker carries the activity code and whether it opens or closes the run. Both
            // flags default to false for the intermediate stage markers.
            var progressTracker = new DownloadProgressTracker(deviceActivityCode, beginDownload, endDownload);

            // Uses plain EventArgs rather than StatusChangedEventArgs, and a marker object rather
            // than a router as its data object.
            var subAction = new DownloadRequiredAction(action.DsrGuid)
                            {
                                Dsr = action.Dsr,
                                DataObject = progressTracker,
                                Action = new EventArgs(),
                                DownloadOption = downloadOption
                            };

            _changeNotifier.OnDownloadRequiredChange(subAction);
        }

        private void DownloadCauseListTopAction<T>(DownloadRequiredAction action, T dso, AssaAbloyDSRDownloadOptions downloadSelections)
            where T : IDataServiceObject, IHaveCauseList
        {
            var resyncDownloadOption = GetResyncDownloadOption(action.DownloadOption);

            // One sub-action is raised for each cause-list property of the door.
            foreach (var causeListPropertyInfo in dso.GetCauseListProperties())
            {
                var subAction = new DownloadRequiredAction(action.DsrGuid)
                                {
                                    Dsr = action.Dsr,
                                    DataObject = dso,
                                    Action = new StatusChangedEventArgs(),
                                    DownloadOption = resyncDownloadOption,
                                    IsResync = true, // Set it to true to tell the sync download processes to handle it as resync
                                    ForceDownload = resyncDownloadOption == DownloadOption.ManualResync
                                };

                // With no top action item, the property's default action is sent only when the
                // default flag is set. For example, with only DownloadActiveDoorCauses set,
                // properties that have no top item are skipped.
                var actionItem = CauseListSynchronization.GetTopCauseActionItem(dso, causeListPropertyInfo.PropertyName, Loggers.Download);
                if (actionItem == null)
                {
                    if (!downloadSelections.HasFlag(AssaAbloyDSRDownloadOptions.DownloadDefaultDoorCauses))
                    {
                        continue;
                    }

                    subAction.ActionTypeName = causeListPropertyInfo.DefaultActionTypeName;
                    subAction.ActionTargetValue = causeListPropertyInfo.DefaultActionTargetValue;
                    subAction.ActionTargetPropertyName = causeListPropertyInfo.PropertyName;
                }
                else
                {
                    // If the action object is not a SetProperty, the target value and property
                    // name stay null while the action type is still sent.
                    var setProperty = actionItem.ActionObject as SetProperty;
                    subAction.ActionTypeName = actionItem.ActionType;
                    subAction.ActionTargetValue = setProperty?.Value?.ToString();
                    subAction.ActionTargetPropertyName = setProperty?.Property;
                }

                _changeNotifier.OnDownloadRequiredChange(subAction);
            }
        }

        private DownloadOption GetResyncDownloadOption(DownloadOption downloadOption)
        {
            // Only AutoResync is kept. Normal and every other value map to ManualResync.
            return downloadOption == DownloadOption.AutoResync ? DownloadOption.AutoResync : DownloadOption.ManualResync;
        }

        private void ResyncStatusChangedToRequired(object sender, Guid e)
        {
            var guid = e;
            if (guid != _dsrGuid)
            {
                return;
            }

            // The data managers are reinitialised before the online check, so this also happens
            // for a router that is not online.
            _dataManager.InitializeDataManagers();

            var dsrObject = CacheManager.Dsr.Get(guid);
            if (dsrObject.Status == DoorServiceRouterStatus.Online)
            {
                var cacheInfo = CacheManager.Dsr.GetCacheInfo(guid);
                // DsrResyncCount works as a small state. At 0, the second branch requests a resync
                // and sets it to 1. A later event at 1 or more sets it to 2 and marks the download
                // in progress in the cache and on clients. An event at 2 repeats that marking.
                if (cacheInfo.DsrResyncCount >= 1)
                {
                    cacheInfo.DsrResyncCount = 2;
                    CacheManager.Dsr.UpdateProperty(guid, nameof(dsrObject.DSRDownloadStatus), DSRDownloadStatus.InProgress);

                    ClientServerConnection.Instance.UpdateObject(dsrObject.ObjectKey, new[] { nameof(DoorServiceRouter.DSRDownloadStatus) }, new object[] { DSRDownloadStatus.InProgress });
                }

                // Checked after the first branch, so a count of 0 reaches only this branch.
                // Checking it first would move the count from 0 to 1 and then to 2 within one
                // call.
                if (cacheInfo.DsrResyncCount == 0)
                {
                    cacheInfo.DsrResyncCount = 1;
                    // The resync request is raised only on the move from 0 to 1, so repeated
                    // notifications do not request it again.
                    _changeNotifier.OnResyncRequired(new ResyncParameter(guid));
                }
            }
        }
    }
}
