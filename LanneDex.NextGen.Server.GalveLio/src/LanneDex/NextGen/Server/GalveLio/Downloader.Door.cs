/*
 * Turns download requests for AssaAbloyDoor objects into reader commands, authorization updates
 * and configuration downloads. Status-change actions go through the CommandProcessHelper
 * registration to ProcessDoorCommands, which sends the requested door mode to the door's reader.
 * Any other action runs four change handlers in a fixed order and then downloads the access point
 * configuration. The first handler reacts to an "Enabled" change and the other three to a
 * "ReaderID" change. All handlers share one DataManager for the DSR, whose authorization-door
 * records link authorizations to access point ids and are rewritten as readers change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Common.Actions;
using DoorModeStatus = LanneDex.NextGen.Common.SecurityObjectDefinitions.DoorModeStatus;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class DoorDownloadProcessor : IDownloadProcessor
    {
        private readonly IChangeNotifier _changeNotifier;
        private readonly DataManager _dataManager;
        private readonly CommandProcessHelper _commandProcessHelper;

        public DoorDownloadProcessor(Guid dsrGuid, IChangeNotifier changeNotifier)
        {
            _changeNotifier = changeNotifier;
            // The DataManager is looked up once per DSR guid and reused for every action this
            // processor handles.
            _dataManager = DataManagerFactory.GetDataManager(dsrGuid);
            _commandProcessHelper = new CommandProcessHelper();
            // Maps the "ModeStatus" target to ProcessDoorCommands for lock, unlock and momentary
            // unlock action types; Process dispatches status-change actions through this
            // registration.
            _commandProcessHelper.AddCommandProcessingInfo("ModeStatus", ProcessDoorCommands, new string[3] { typeof(LockDoor).FullName, typeof(UnLockDoor).FullName, typeof(MomentaryUnLockDoor).FullName });
        }

        public Type[] ObjectTypes => new Type[1] { typeof(AssaAbloyDoor) };

        public void Process(DownloadRequiredAction action, IDownloader downloader)
        {
            // A null action, or a data object that is not an AssaAbloyDoor, is ignored without any
            // download.
            if (!(action?.DataObject is AssaAbloyDoor assaAbloyDoor))
            {
                return;
            }

            // Status changes are commands only, so the change handlers and configuration download
            // below are skipped for them.
            if (action.Action is StatusChangedEventArgs)
            {
                _commandProcessHelper.ProcessCommand(action, downloader);
                return;
            }

            // The reader may be null here (no reader or not cached) and is still passed to the
            // configuration download.
            var aaReader = CacheManager.Reader.Get(assaAbloyDoor.Reader);
            // Order matters: the association handler reads each record's AccessPointId before
            // ProcessReaderChangeAffectsAuthorizations overwrites it, so swapping these calls
            // would lose the old reader.
            ProcessReaderEnabledChangeAffectsCauseList(action, downloader);
            ProcessReaderAssociationChangeAffectsCauseList(action, downloader);
            ProcessReaderChangeAffectsAuthorizations(action, downloader);
            ProcessReaderChangeAffectsAccessModes(action);
            DownloadConfiguration.DownloadAccessPointConfiguration(action, downloader, aaReader);
        }

        private void ProcessReaderEnabledChangeAffectsCauseList(DownloadRequiredAction action, IDownloader downloader)
        {
            if (!((action.Action as ObjectChangedEventArgs)?["Enabled"] is PropertyChangedEventArgs
                {
                    NewValue: var enabled
                })) return;
            var assaAbloyDoor = (AssaAbloyDoor)action.DataObject;
            var reader = CacheManager.Reader.Get(assaAbloyDoor.Reader);
            if (reader == null) return;
            // Decides from the cached reader's current state, not from the changed value. If that
            // reader is disabled and set to drop provisioning data while the top ModeStatus cause
            // is an unlock, a Locked command is sent.
            if (!reader.Enabled && reader.DeleteProvisioningDataWhenDisabled)
            {
                var topCauseActionItem =
                    CauseListSynchronization.GetTopCauseActionItem(assaAbloyDoor, "ModeStatus",
                        Loggers.Download);
                if (topCauseActionItem?.ActionType == typeof(UnLockDoor).FullName)
                {
                    DoorCommandProcessor.Process(reader, DoorModeStatus.Locked, action.DownloadOption, downloader);
                }
            }
        }

        private void ProcessReaderAssociationChangeAffectsCauseList(DownloadRequiredAction action,
            IDownloader downloader)
        {
            if (!((action.Action as ObjectChangedEventArgs)?["ReaderID"] is PropertyChangedEventArgs
                {
                    NewValue: var enabled
                })) return;
            var assaAbloyDoor = (AssaAbloyDoor)action.DataObject;
            var topCauseActionItem =
                CauseListSynchronization.GetTopCauseActionItem(assaAbloyDoor, "ModeStatus",
                    Loggers.Download);
            // Only acts while the door's top cause keeps it unlocked, so the unlocked state
            // follows the door to its new reader.
            if (topCauseActionItem?.ActionType == typeof(UnLockDoor).FullName)
            {
                AssaAbloyReader oldReader = null;
                // The old reader is inferred from the first authorization record with a non-empty
                // access point id, which still holds the previous association at this point.
                var authRecord = _dataManager.AuthorizationDoorManager.GetByDoorGuid(assaAbloyDoor.GUID).FirstOrDefault(x =>
                    x.AccessPointId != Guid.Empty.ToString());
                if (authRecord?.AccessPointId != null)
                {
                    oldReader = CacheManager.Reader.GetByAccessPointId(authRecord.AccessPointId);
                }

                var newReader = CacheManager.Reader.Get(assaAbloyDoor.Reader);
                // Example: old reader A and new reader B lock A and unlock B. With no prior
                // record, only B is unlocked. When both guids match, nothing is sent.
                if (oldReader?.GUID != newReader?.GUID)
                {
                    if (oldReader != null)
                    {
                        DoorCommandProcessor.Process(oldReader, DoorModeStatus.Locked, action.DownloadOption, downloader);
                    }

                    if (newReader != null)
                    {
                        DoorCommandProcessor.Process(newReader, DoorModeStatus.Unlocked, action.DownloadOption,
                            downloader);
                    }
                }
            }
        }

        private void ProcessReaderChangeAffectsAuthorizations(DownloadRequiredAction action, IDownloader downloader)
        {
            if (!((action.Action as ObjectChangedEventArgs)?["ReaderID"] is PropertyChangedEventArgs
                {
                    NewValue: var enabled
                })) return;
            var assaAbloyDoor = (AssaAbloyDoor)action.DataObject;
            var reader = CacheManager.Reader.Get(assaAbloyDoor.Reader);
            // A reader counts as usable only when it exists, is enabled and is confirmed; a
            // missing reader means not usable and no delete flag.
            var readerEnabled = reader != null && reader.Enabled && reader.Confirmed;
            var DeleteProvisioningDataWhenDisabled = reader != null && reader.DeleteProvisioningDataWhenDisabled;

            // Each authorization record gets its own package, which is queued even if neither
            // branch adds an item.
            foreach (var authorizationDoorRecord in _dataManager.AuthorizationDoorManager.GetByDoorGuid(assaAbloyDoor.GUID))
            {
                var downloadPackage = new DownloadPackage(action.DsrGuid, new IPostDownloadProcessor[] { _dataManager })
                {
                    DsrName = action.Dsr.Name,
                    Items = new List<IDownloadItem>(),
                    PostDownloadItems = new List<IPostDownloadItem>()
                };
                // Removes the recorded access point when it differs from the reader's, or when the
                // reader is unusable and flagged to delete provisioning data. Records holding the
                // empty-guid marker are skipped. Example: record "x" and reader "y" remove "x".
                if (authorizationDoorRecord.AccessPointId != Guid.Empty.ToString() && (authorizationDoorRecord.AccessPointId != reader?.AccessPointID || (!readerEnabled & DeleteProvisioningDataWhenDisabled)))
                {
                    var item = new AADownloadItem()
                    {
                        Operation = OperationType.RemoveAccessPointsFromAuthorization,
                        AccessControlItem = new AccessControlService.Authorization()
                        {
                            id = authorizationDoorRecord.AuthorizationId,
                            accessPointId = new string[] { authorizationDoorRecord.AccessPointId }
                        }
                    };
                    downloadPackage.Items.Add(item);
                    // Only an unusable reader clears the record to the empty-guid marker. For a
                    // usable reader the record keeps its old id, so the add block below still sees
                    // a mismatch and rewrites it.
                    if (!readerEnabled)
                    {
                        authorizationDoorRecord.AccessPointId = Guid.Empty.ToString();
                        _dataManager.AuthorizationDoorManager.Update(authorizationDoorRecord);
                        downloadPackage.PostDownloadItems.Add(authorizationDoorRecord.CreateAddOrUpdateCompletedRecord());
                    }
                }

                // Example: record "x" and enabled reader "y" queue a removal of "x" then an add of
                // "y", and the record ends as "y". If the record already holds "y", nothing is
                // added.
                if (readerEnabled && authorizationDoorRecord.AccessPointId != reader.AccessPointID)
                {
                    var item = new AADownloadItem()
                    {
                        Operation = OperationType.AddAccessPointsToAuthorization,
                        AccessControlItem = new AccessControlService.Authorization()
                        {
                            id = authorizationDoorRecord.AuthorizationId,
                            accessPointId = new string[] { reader.AccessPointID }
                        }
                    };
                    downloadPackage.Items.Add(item);
                    authorizationDoorRecord.AccessPointId = reader.AccessPointID;
                    _dataManager.AuthorizationDoorManager.Update(authorizationDoorRecord);
                    // The completion record is attached as a post-download item, so the
                    // DataManager receives it after the package is processed.
                    downloadPackage.PostDownloadItems.Add(authorizationDoorRecord.CreateAddOrUpdateCompletedRecord());
                }
                downloader.QueueDownloadItem(downloadPackage, action.DownloadOption);
            }
        }

        private void ProcessReaderChangeAffectsAccessModes(DownloadRequiredAction action)
        {
            if (!((action.Action as ObjectChangedEventArgs)?["ReaderID"] is PropertyChangedEventArgs
                {
                    NewValue: var enabled
                })) return;
            var door = (AssaAbloyDoor)action.DataObject;
            // find all Access mode that use this door and request download
            var accessModes =
                CacheManager.AccessMode.GetWhere(x => x.AssaAbloyDoor == door.ObjectKey);
            foreach (var accessMode in accessModes)
            {
                // Each match gets a synthetic change with fresh guids and no property changes,
                // copying the DSR, download option, resync and force flags. It is raised through
                // the change notifier, not downloaded here.
                var downloadRequiredAction = new DownloadRequiredAction(action.DsrGuid)
                {
                    Dsr = action.Dsr,
                    DataObject = accessMode,
                    Action =
                        new ObjectChangedEventArgs(accessMode.GetType(), Guid.NewGuid(),
                            Guid.NewGuid().ToString(), new PropertyChangedEventArgs[0]),
                    DownloadOption = action.DownloadOption,
                    IsResync = action.IsResync,
                    ForceDownload = action.ForceDownload
                };
                //send download request
                _changeNotifier.OnDownloadRequiredChange(downloadRequiredAction);
            }
        }

        private void ProcessDoorCommands(DownloadRequiredAction action, IDownloader downloader)
        {
            var aaDoorObject = (AssaAbloyDoor)action.DataObject;
            if (aaDoorObject == null)
            {
                return;
            }
            // ActionTargetValue is converted to an int and cast straight to DoorModeStatus, with
            // no range check. The reader lookup may return null and is passed on as is.
            var downloadCommand = (DoorModeStatus)Convert.ToInt32(action.ActionTargetValue);
            DoorCommandProcessor.Process(CacheManager.Reader.Get(aaDoorObject.Reader), downloadCommand, action.DownloadOption, downloader);
        }
    }
}
