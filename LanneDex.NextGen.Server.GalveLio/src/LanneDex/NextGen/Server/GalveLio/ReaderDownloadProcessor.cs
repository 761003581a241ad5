/*
 * Turns changes to Assa Abloy readers on one DSR into queued download packages, and handles the
 * results that come back. Process routes each action by kind: a whole-DSR resync, a status
 * command, a delete, or a create or change. A create also adds a door, and enabling an unconfirmed
 * reader starts a delayed auto-confirm. The data manager's reader records hold what was last
 * downloaded, and resync compares the cache against them. When a confirm package completes, the
 * reader is marked Confirmed in the cache and on the server, a journal entry is sent, and a door
 * change is raised through the change notifier.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using JALBERIO.CCURE9000.P2000.Integration.Driver.Shared;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Server.GalveLio.AccessControlService;

namespace LanneDex.NextGen.Server.GalveLio
{
    /// <summary>
    /// Acts as both the download and post-download processor for readers. ConfirmReader passes
    /// itself to its package, where other packages pass the data manager. ProcessPostDownload only
    /// acts on packages whose first item is a confirm.
    /// </summary>
    public class ReaderDownloadProcessor : IDownloadProcessor, IPostDownloadProcessor
    {
        /// <summary>
        /// Resolved once for the DSR GUID given to the constructor; it stores the downloaded reader
        /// records that resync and delete work against.
        /// </summary>
        private readonly DataManager _dataManager;
        /// <summary>
        /// Binds status command names to the handler methods registered in the constructor.
        /// </summary>
        private readonly CommandProcessHelper _commandProcessHelper;
        private readonly IChangeNotifier _changeNotifier;
        /// <summary>
        /// Holds at most one pending auto-confirm timer per reader GUID. Every read and write locks
        /// the dictionary itself, and each timer's callback removes its own entry.
        /// </summary>
        private readonly Dictionary<Guid, Timer> _readerAutoConfirmTimers = new Dictionary<Guid, Timer>();
        /// <summary>
        /// Caps the door-name search at suffixes 0 through 2047.
        /// </summary>
        private const int MaxDoorSuffixQueryNameNumber = 2048;
        /// <summary>
        /// Wait before an enabled, unconfirmed reader is confirmed; the timer fires once because
        /// its period is -1.
        /// </summary>
        private const int ReaderAutoConfirmTimerDelayInMilliseconds = 3000;

        public ReaderDownloadProcessor(Guid dsrGuid, IChangeNotifier changeNotifier)
        {
            _dataManager = DataManagerFactory.GetDataManager(dsrGuid);

            _commandProcessHelper = new CommandProcessHelper();
            // Each registration binds a status command name to a handler and to the full name of
            // its action type.
            _commandProcessHelper.AddCommandProcessingInfo(
                "Confirmed",
                ConfirmReader,
                typeof(ConfirmReaderAction).FullName);
            _commandProcessHelper.AddCommandProcessingInfo(
                "ReloadAccessPointConfigurationDataAction",
                ProcessReloadAccessPointConfigurationDataCommand,
                typeof(ReloadAccessPointConfigurationDataAction).FullName);
            _commandProcessHelper.AddCommandProcessingInfo(
                "ReloadAccessPointProvisioningDataAction",
                ProcessReloadAccessPointProvisioningDataCommand,
                typeof(ReloadAccessPointProvisioningDataAction).FullName);
            _changeNotifier = changeNotifier;
        }

        public Type[] ObjectTypes { get { return new[] { typeof(AssaAbloyReader) }; } }

        /// <summary>
        /// Resync is checked first because it covers every reader of the DSR and never reads
        /// DataObject. Any other action whose object is not a reader is dropped silently.
        /// </summary>
        public void Process(DownloadRequiredAction action, IDownloader downloader)
        {
            if (action.IsResync)
            {
                ResyncReaders(action, downloader);
                return;
            }

            var reader = action.DataObject as AssaAbloyReader;
            if (reader == null) return;

            // Status changes carry commands such as Confirmed or the two reload actions, handled
            // by the registered handlers.
            if (action.Action is StatusChangedEventArgs)
            {
                _commandProcessHelper.ProcessCommand(action, downloader);
                return;
            }

            if (action.Action is ObjectDeletedEventArgs)
            {
                ProcessReaderDeleted(action, downloader, reader);
                return;
            }

            // Called for every remaining action, but it returns unless the event is a creation, so
            // change events only reach the next call.
            CreateADoorForANewReader(action, reader, action.DsrGuid);

            ProcessReaderChangedOrCreated(action, reader, downloader);
        }

        private void ProcessReaderDeleted(DownloadRequiredAction action, IDownloader downloader, AssaAbloyReader reader)
        {
            // Repeats the check Process already made before calling here.
            if (!(action.Action is ObjectDeletedEventArgs)) { return; }

            //Change the door mode default to -> Locked
            DoorCommandProcessor.Process(reader, DoorModeStatus.Locked, action.DownloadOption, downloader);
            // The default access point mode delete is queued as its own package, ahead of the
            // package that removes the access point.
            DeleteDefaultAccessPointMode(action, downloader, reader.GUID);

            //Remove AccessPoint
            var downloadPackage = new DownloadPackage(action.DsrGuid, _dataManager)
            {
                DsrName = action.Dsr.Name,
                Items = new List<IDownloadItem>(),
                PostDownloadItems = new List<IPostDownloadItem>()
            };

            // The access point is identified only by the reader's AccessPointID.
            var accessPoint = new ManagementService.AccessPoint { id = reader.AccessPointID };

            var downloadItem = new AADownloadItem
            {
                Operation = OperationType.RemoveAccessPoint,
                ManagementItem = accessPoint
            };

            // The local reader record is deleted now, before the download runs. The
            // delete-completed item built from it travels in the package's post-download list.
            var record = new SQLiteReaderRecord(reader, null, null, null);

            _dataManager.ReaderManager.Delete(record);
            var postProcessItem = record.CreateDeleteCompletedRecord();

            downloadPackage.Items.Add(downloadItem);
            downloadPackage.PostDownloadItems.Add(postProcessItem);

            downloader.QueueDownloadItem(downloadPackage, action.DownloadOption);
        }

        private void ProcessReaderChangedOrCreated(DownloadRequiredAction action, AssaAbloyReader reader, IDownloader downloader)
        {
            // Null for creation events, so the indexer below gives null and a created reader falls
            // through to the full configuration download.
            var changeEvent = action.Action as ObjectChangedEventArgs;

            // Only changes that include the Enabled property take this branch; other property
            // changes download the configuration.
            if (changeEvent?["Enabled"] != null)
            {
                // A newly enabled reader that is not yet confirmed gets a delayed confirm instead
                // of a download.
                if (reader.Enabled && !reader.Confirmed)
                {
                    lock (_readerAutoConfirmTimers)
                    {
                    // If a timer is already pending for this reader, no second one is made, so
                    // repeated enables within the delay lead to one confirm.
                    if (!_readerAutoConfirmTimers.TryGetValue(reader.GUID, out var t))
                    {
                        // Runs on a thread-pool thread after 3000 ms and re-reads the reader from
                        // the cache, so a reader disabled during the wait is not confirmed.
                        // ConfirmReader then checks again against the reader held by the original
                        // action.
                        t = new Timer(state =>
                        {
                            try
                            {
                                var currentReader = CacheManager.Reader.Get(reader.GUID);
                                if (currentReader != null && currentReader.Enabled)
                                {
                                    JournalingFactory.SendJournal(
                                        JournalingFactory.ConfirmReaderAutoConfirm(reader), true);
                                    // ReSharper disable once ArgumentsStyleNamedExpression
                                    ConfirmReader(action, downloader: downloader);
                                }
                            }
                            finally
                            {
                                // Runs in finally, so the entry is cleared even if confirming
                                // throws. A later Enabled change can then schedule a new timer.
                                lock (_readerAutoConfirmTimers) _readerAutoConfirmTimers.Remove(reader.GUID);
                            }
                        }, null, ReaderAutoConfirmTimerDelayInMilliseconds, -1);
                        _readerAutoConfirmTimers[reader.GUID] = t;
                    }
                    }
                    return;
                }

                // Reached when the reader was disabled or is already confirmed.
                // RaiseDoorChangedEvent ignores unconfirmed readers, so disabling an unconfirmed
                // reader causes nothing.
                RaiseDoorChangedEvent(action.DsrGuid, reader, null);
                return;
            }

            DownloadConfiguration.DownloadAccessPointConfiguration(action, downloader, reader);
            return;
        }

        private void ResyncReaders(DownloadRequiredAction action, IDownloader downloader)
        {
            // Readers the cache lists under this DSR are compared against the records of what was
            // last downloaded.
            var readersNow = CacheManager.Reader.GetWhere(x => x.ParentObjectID == action.Dsr.ObjectID);
            var readersBefore = _dataManager.ReaderManager.GetAll();

            // Obsolete readers are in the records but no longer in the cache; new readers are in
            // the cache with no record yet.
            var obsoletedReaders = readersBefore
                .Where(b => !readersNow.Any(n => n.GUID == b.ReaderGuid))
                .ToList();

            var newReaders = readersNow
                .Where(n => !readersBefore.Any(b => b.ReaderGuid == n.GUID))
                .ToList();

            // Item2 true means the reader itself changed or a forced download was asked for. False
            // means only its door, mag card fields or scheduler is newer than the record.
            var readersWithChanges = new List<Tuple<AssaAbloyReader, bool>>();
            foreach (var reader in readersNow)
            {
                var downloadedRecord = _dataManager.ReaderManager.GetByReaderGuid(reader.GUID);
                if (downloadedRecord == null)
                {
                    // new reader, processed below
                    continue;
                }
                if (action.ForceDownload)
                {
                    readersWithChanges.Add(Tuple.Create(reader, true));
                    continue;
                }

                // The first newer source wins and stops the checks. A lifted comparison with a
                // null door, field set or scheduler is false, so a missing related object counts
                // as unchanged.
                if (reader.LastModifiedTime > downloadedRecord.ReaderLastModifiedTime)
                {
                    readersWithChanges.Add(Tuple.Create(reader, true));
                    continue;
                }
                var door = CacheManager.Door.GetByReaderKey(reader.ObjectKey);
                if (door?.LastModifiedTime > downloadedRecord.DoorLastModifiedTime)
                {
                    readersWithChanges.Add(Tuple.Create(reader, false));
                    continue;
                }
                var magCardFields = CacheManager.AssaAbloyMagCardFields.Get(reader.MagCardFields);
                if (magCardFields?.LastModifiedTime > downloadedRecord.MagCardFieldsLastModifiedTime)
                {
                    readersWithChanges.Add(Tuple.Create(reader, false));
                    continue;
                }
                var assaAbloyScheduler = CacheManager.AssaAbloyScheduler.Get(reader.AssaAbloyScheduler);
                if (assaAbloyScheduler?.LastModifiedTime > downloadedRecord.SchedulerLastModifiedTime)
                {
                    readersWithChanges.Add(Tuple.Create(reader, false));
                    continue;
                }
            }

            // 1. remove obsoleted readers
            foreach (var sqLiteRecord in obsoletedReaders)
            {
                // Each obsolete reader gets a mode delete package, and its record is deleted at
                // once. Its own package has no download items, only the delete-completed post
                // item.
                DeleteDefaultAccessPointMode(action, downloader, sqLiteRecord.ReaderGuid);

                var downloadPackage = new DownloadPackage(action.DsrGuid, _dataManager)
                {
                    DsrName = action.Dsr.Name,
                    PostDownloadItems = new List<IPostDownloadItem>()
                };

                _dataManager.ReaderManager.Delete(sqLiteRecord);

                downloadPackage.PostDownloadItems.Add(sqLiteRecord.CreateDeleteCompletedRecord());

                downloader.QueueDownloadItem(downloadPackage, action.DownloadOption);
            }


            // 2. for new readers
            foreach (var reader in newReaders)
            {
                // Configuration is queued before confirmation. ConfirmReader does nothing for a
                // disabled or already confirmed reader.
                ResyncReaderConfiguration(action, downloader, reader);
                ResyncReaderConfirmation(action, downloader, reader);
            }
            // 3. for readers with changes
            foreach (var readerWithChange in readersWithChanges)
            {
                // Example: a reader edited and left enabled raises a door change carrying the
                // action's download option. The same reader edited while disabled, with
                // DeleteProvisioningDataWhenDisabled false, gets a configuration resync instead.
                // Any change found only in related objects always takes the configuration path.
                if (readerWithChange.Item2 && (readerWithChange.Item1.Enabled || readerWithChange.Item1.DeleteProvisioningDataWhenDisabled))
                {
                    // disabled reader will deactivate
                    RaiseDoorChangedEvent(action.DsrGuid, readerWithChange.Item1, action.DownloadOption);
                }
                else
                {
                    ResyncReaderConfiguration(action, downloader, readerWithChange.Item1);
                }
                // Confirmation is tried for every changed reader whichever branch ran, and is
                // skipped inside ConfirmReader when not needed.
                ResyncReaderConfirmation(action, downloader, readerWithChange.Item1);
            }
        }

        /// <summary>
        /// The mode id comes from the reader GUID through Util.GetId, so the delete needs only the
        /// GUID and works for readers no longer in the cache.
        /// </summary>
        private static void DeleteDefaultAccessPointMode(DownloadRequiredAction action, IDownloader downloader, Guid readerGuid)
        {
            var accessPointMode = new AccessPointMode
            {
                id = Util.GetId(readerGuid)
            };

            var downloadPackage = new DownloadPackage(action.DsrGuid)
            {
                DsrName = action.Dsr.Name,
                Items = new List<IDownloadItem>(),
                PostDownloadItems = new List<IPostDownloadItem>()
            };

            var downloadItem = new AADownloadItem
            {
                Operation = OperationType.Delete,
                AccessControlItem = accessPointMode
            };

            downloadPackage.Items.Add(downloadItem);
            downloader.QueueDownloadItem(downloadPackage, action.DownloadOption);
        }

        private void ResyncReaderConfiguration(DownloadRequiredAction action, IDownloader downloader, AssaAbloyReader reader)
        {
            // A made-up creation event with fresh ids makes DownloadConfiguration treat the reader
            // as new and send its full configuration.
            var reCreateEvent = new ObjectCreatedEventArgs(typeof(AssaAbloyReader), Guid.NewGuid(), Guid.NewGuid().ToString());
            var reReaderAction = new DownloadRequiredAction(action.DsrGuid)
            {
                Dsr = action.Dsr,
                DataObject = reader,
                Action = reCreateEvent,
                DownloadOption = action.DownloadOption
            };
            DownloadConfiguration.DownloadAccessPointConfiguration(reReaderAction, downloader, reader);
        }

        private void ResyncReaderConfirmation(DownloadRequiredAction action, IDownloader downloader, AssaAbloyReader reader)
        {
            // Action is left unset because ConfirmReader reads only the DSR, the DataObject and
            // the download option.
            var reConfirmAction = new DownloadRequiredAction(action.DsrGuid)
            {
                Dsr = action.Dsr,
                DataObject = reader,
                DownloadOption = action.DownloadOption
            };
            ConfirmReader(reConfirmAction, downloader);
        }

        private void ConfirmReader(DownloadRequiredAction action, IDownloader downloader)
        {
            // A direct cast, so a DataObject that is not a reader throws here. Null passes on to
            // the guard below.
            var reader = (AssaAbloyReader) action.DataObject;

            if (reader == null || !reader.Enabled || reader.Confirmed)
            {
                return;
            }

            var item = new AADownloadItem
            {
                Operation = OperationType.ConfirmAccessPoint,
                ManagementItem = new ManagementService.AccessPoint {id = reader.AccessPointID}
            };
            // The post-download list is empty; the result is handled by ProcessPostDownload
            // through the first item's ConfirmAccessPoint operation.
            var package = new DownloadPackage(action.DsrGuid, this)
            {
                DsrName = action.Dsr.Name,
                Items = new List<IDownloadItem>
                {
                    item
                },
                PostDownloadItems = new List<IPostDownloadItem>()
            };
            downloader.QueueDownloadItem(package, action.DownloadOption);
        }

        public void ProcessPostDownload(DownloadPackage downloadPackage)
        {
            // A null package, null or empty Items, or any other first operation makes the
            // comparison unequal, and the package is ignored.
            if ((downloadPackage?.Items?.FirstOrDefault()?.Operation) != OperationType.ConfirmAccessPoint)
            {
                return;
            }

            // Any result other than Ok is treated as a failed confirm.
            if (downloadPackage.Results == DownloadResult.Ok)
            {
                ConfirmReaderSucceeded(downloadPackage);
            }
            else
            {
                ConfirmReaderFailed(downloadPackage);
            }
        }

        public void ConfirmReaderSucceeded(DownloadPackage downloadItem)
        {
            // The access point id is read back from the confirm item, and the reader is found
            // again by that id. If it is gone, only a warning is logged.
            string id = downloadItem.Items?.FirstOrDefault()?.ManagementItem.id;
            var reader = CacheManager.Reader.GetByAccessPointId(id);
            if (reader == null)
            {
                if (Loggers.Download.IsWarning)
                {
                    Loggers.Download.Warning($"Unable to update reader Confirmed status because AccessPoint '{id}' is not found.");
                }
                return;
            }
            // Confirmed is set both in the local cache and on the server object, then journaled.
            CacheManager.Reader.UpdateProperty(reader.GUID, nameof(AssaAbloyReader.Confirmed), true);
            Util.UpdateObject(ClientServerConnection.Instance, reader.ObjectKey, nameof(AssaAbloyReader.Confirmed), true);
            JournalingFactory.SendJournal(JournalingFactory.ConfirmReaderConfirmed(reader), true);
            // No download option is passed, so the door action keeps its default option.
            RaiseDoorChangedEvent(downloadItem.DsrGuid, reader, null);
        }

        private void RaiseDoorChangedEvent(Guid dsrGuid, AssaAbloyReader reader, DownloadOption? downloadOption)
        {
            // Only confirmed readers with a known DSR and an attached door produce a door change;
            // each missing piece returns quietly.
            if (reader == null || !reader.Confirmed)
            {
                return;
            }
            var dsr = CacheManager.Dsr.Get(dsrGuid);
            if (dsr == null)
            {
                return;
            }
            var door = CacheManager.Door.GetByReaderKey(reader.ObjectKey);
            if (door == null)
            {
                return;
            }
            // A made-up change on the door that names ReaderID and Enabled, with null old and new
            // values, handed to the change notifier.
            var e = new ObjectChangedEventArgs(null, Guid.NewGuid(), Guid.NewGuid().ToString(), new[] {
                new PropertyChangedEventArgs("ReaderID", null, null),
                new PropertyChangedEventArgs("Enabled", null, null) });
            var action = new DownloadRequiredAction(dsrGuid)
                {
                    Dsr = dsr,
                    DataObject = door,
                    Action = e
                };
            // The action's own default is replaced only when a download option is given, as resync
            // does.
            if (downloadOption.HasValue)
            {
                action.DownloadOption = downloadOption.Value;
            }
            _changeNotifier.OnDownloadRequiredChange(action);
        }

        public void ConfirmReaderFailed(DownloadPackage downloadPackage)
        {
            // A failed confirm only sends a journal entry; the reader's Confirmed flag is left
            // false.
            string id = downloadPackage.Items?.FirstOrDefault()?.ManagementItem.id;
            var reader = CacheManager.Reader.GetByAccessPointId(id);
            if (reader == null)
            {
                if (Loggers.Download.IsWarning)
                {
                    Loggers.Download.Warning(
                        $"Failed to confirm a reader/an access point '{id}'. {Environment.NewLine}" +
                        $"Unable to send Confirm Reader Failed journal message because the reader is not found.");
                }
                return;
            }
            JournalingFactory.SendJournal(JournalingFactory.ConfirmReaderFailed(reader), true);
        }

        private void CreateADoorForANewReader(
            DownloadRequiredAction action,
            AssaAbloyReader reader,
            Guid dsrGuid)
        {
            // Doors are made only for creation events and only when the DSR, the reader and its
            // object key all exist.
            if (!(action.Action is ObjectCreatedEventArgs)) { return; }
            var router = CacheManager.Dsr.Get(dsrGuid);
            if (router == null || reader == null || reader.ObjectKey == null) { return; }

            // Only readers whose direction is In get a new door; for any other direction it logs
            // and returns.
            if (reader.ReaderDirection != ReaderDirectionValue.In)
            {
                if (Loggers.Download.IsInfo)
                {
                    Loggers.Download.Info(dsrGuid,
                        $"Unable to create an Assa Abloy door since the newly created reader '{reader.Name}' is already associated with a door.");
                }
                return;
            }

            // The door is placed under the DSR as controller, parent and partition, and bound to
            // the reader by its object key.
            var door = (AssaAbloyDoor) ClientServerConnection.Instance.CreateObject(typeof(AssaAbloyDoor));
            door.ControllerClassType = router.ClassType;
            door.ControllerID = router.ObjectID;
            door.PartitionID = router.PartitionID;
            door.ParentObjectType = router.ClassType;
            door.ParentObjectID = router.ObjectID;
            door.Reader = reader.ObjectKey;

            var doorSuffix = string.Empty;
            var foundDoorSuffix = false;
            // Example: for reader "Lobby", the first name tried is the Door resource text, then "
            // - Lobby". If that name is taken, " - Lobby - 1" is tried next, and so on up to
            // suffix 2047. Each candidate is checked against non-template doors in the same
            // partition.
            for (var suffixInt = 0; suffixInt < MaxDoorSuffixQueryNameNumber; suffixInt++)
            {
                doorSuffix = suffixInt == 0
                    ? Properties.Resources.Door + " - " + reader.Name
                    : $"{Properties.Resources.Door} - {reader.Name} - {suffixInt}";
                var clientConnection = ClientServerConnection.Instance;
                var query = new CollectionCriteria
                {
                    TypeFullName = typeof (LanneDex.NextGen.Common.SecurityObjects.Door).FullName,
                    WhereClause =
                        $"PartitionID = {door.PartitionID} AND Name = '{doorSuffix?.Replace("'", "''")}' AND Template = 0",
                    Arguments = null,
                    CollectionOptions = CollectionOptions.NoInit
                };

                // If the result is not a DataServiceCollection, Count is null rather than 0, and
                // the name counts as taken.
                if ((clientConnection.FindCollection(query) as DataServiceCollection)?.Count == 0)
                {
                    foundDoorSuffix = true;
                    break;
                }
            }
            // Every candidate name was in use, so no door is created.
            if (!foundDoorSuffix)
            {
                if (Loggers.Download.IsInfo)
                {
                    Loggers.Download.Info(dsrGuid,
                        $"Unable to create an Assa Abloy door for a new created reader '{reader.Name}'." +
                        $@" Max tries '{MaxDoorSuffixQueryNameNumber}' has been reached.");
                }
                return;
            }
            door.Name = doorSuffix;
            var result = ClientServerConnection.Instance.PersistObject(door);
            // A null result, or one with neither exception nor fault, is taken as success and
            // returns without logging.
            if (result == null || result.Exception == null && result.Fault == null)
            {
                return;
            }

            if (result?.Fault != null || result?.Exception != null)
            {
                // Each part is empty when absent, so the warning shows whichever of the fault and
                // exception are set.
                var resultFault = result.Fault == null ? string.Empty : $"Fault: {result.Fault.Message}.";
                var resultException = result.Exception == null ? string.Empty : $"Fault: {result.Exception.Message}.";
                Loggers.Download.Warning(
                    $"Unable to persist an Assa Abloy door '{door.Name}' for a newly created reader '{reader.Name}'; " +
                    $"{Environment.NewLine}{resultException}{resultFault}.");
            }
        }

        private void ProcessReloadAccessPointProvisioningDataCommand(DownloadRequiredAction action, IDownloader downloader)
        {
            // A direct cast; a null DataObject passes to the guard below, which logs and stops for
            // a missing, disabled or unconfirmed reader.
            var reader = (AssaAbloyReader)action.DataObject;

            if (reader == null || !reader.Enabled || !reader.Confirmed)
            {
                if (Loggers.Download.IsInfo)
                {
                    Loggers.Download.Info(action.DsrGuid,
                        $"Reader '{reader?.Name}' is disabled or not confirmed. Stop processing Assa Abloy ReloadAccessPointProvisioningData command.");
                }
                return;
            }

            // The DSR is looked up from the reader's controller key, not from the action, and the
            // package is built without a data manager or post-download items.
            var dsr = CacheManager.Dsr.Get(reader.ControllerObjectKey);
            if (dsr == null)
            {
                return;
            }

            var package = new DownloadPackage(dsr.GUID)
            {
                DsrName = dsr.Name,
                Items = new List<IDownloadItem>
                {
                    new AADownloadItem
                    {
                        // The command names the access point by the reader's AccessPointID and
                        // carries the reader's name.
                        Operation = OperationType.ReloadAccessPointProvisioningData,
                        AccessControlItem = new AccessControlCommand
                        {
                            id = reader.AccessPointID,
                            Name = reader.Name
                        }
                    }
                }
            };

            downloader.QueueDownloadItem(package, action.DownloadOption);
        }

        private void ProcessReloadAccessPointConfigurationDataCommand(DownloadRequiredAction action, IDownloader downloader)
        {
            var reader = (AssaAbloyReader)action.DataObject;

            // The same gate as the provisioning reload: the reader must exist, be enabled and be
            // confirmed.
            if (reader == null || !reader.Enabled || !reader.Confirmed)
            {
                if (Loggers.Download.IsInfo)
                {
                    Loggers.Download.Info(action.DsrGuid,
                        $"Reader '{reader?.Name}' is disabled or not confirmed. Stop processing Assa Abloy reload AccessPoint Configuration Data command.");
                }
                return;
            }
            var dsr = CacheManager.Dsr.Get(reader.ControllerObjectKey);
            if (dsr == null)
            {
                return;
            }
            // Uses the same made-up creation event as ResyncReaderConfiguration, but takes the DSR
            // from the reader's controller key and uses an empty string id.
            var reReaderAction = new DownloadRequiredAction(dsr.GUID)
            {
                Dsr = dsr,
                DataObject = reader,
                Action = new ObjectCreatedEventArgs(typeof(AssaAbloyReader), Guid.NewGuid(), ""),
                DownloadOption = action.DownloadOption
            };
            DownloadConfiguration.DownloadAccessPointConfiguration(reReaderAction, downloader, reader);
        }
    }
}
