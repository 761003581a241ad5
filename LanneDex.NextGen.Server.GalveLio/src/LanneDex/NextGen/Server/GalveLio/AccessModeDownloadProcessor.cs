/*
 * Turns access mode create, delete, change and resync actions into download packages for one door
 * service router, and keeps that router's local access mode records in step with what is sent.
 * Process routes each action to a handler. Each handler builds an AccessPointMode, changes the
 * record in _dataManager's AccessModeManager, attaches a matching completion record and queues the
 * package on the given downloader. CreateAccessPointMode and GetAccessPointId resolve the schedule
 * and the access point through the door, its controller and its reader in the cache. When an
 * access mode's door moves to another router, a delete for the old router is raised through the
 * change notifier.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Common.AssaAbloyObjects;

namespace LanneDex.NextGen.Server.GalveLio
{
    using AccessControlService;

    /// <summary>
    /// Handles only AssaAbloyAccessMode objects, as listed by ObjectTypes, for the router given at
    /// construction.
    /// </summary>
    public class AccessModeDownloadProcessor : IDownloadProcessor
    {
        /// <summary>
        /// Used only to tag the log line written when an access mode's schedule cannot be found.
        /// </summary>
        private readonly Guid _dsrGuid;
        private readonly IChangeNotifier _changeNotifier;
        /// <summary>
        /// Obtained once for the router guid; holds the records of what was last queued, which
        /// resync compares against the cache.
        /// </summary>
        private readonly DataManager _dataManager;

        public AccessModeDownloadProcessor(Guid dsrGuid, IChangeNotifier changeNotifier)
        {
            _dsrGuid = dsrGuid;

            _changeNotifier = changeNotifier;

            _dataManager = DataManagerFactory.GetDataManager(dsrGuid);
        }

        /// <summary>
        /// A new array is built on each read.
        /// </summary>
        public Type[] ObjectTypes => new Type[] { typeof(AssaAbloyAccessMode) };

        public void Process(DownloadRequiredAction action, IDownloader downloader)
        {
            // Actions whose data object is not an access mode are dropped without any download.
            if (!(action.DataObject is AssaAbloyAccessMode accessMode))
            {
                return;
            }

            // Resync is checked first, so a resync action is never also handled by its event type
            // here.
            if (action.IsResync)
            {
                ResyncAccessModes(action, downloader);
                return;
            }

            // Any other event args type falls through and nothing is queued.
            if (action.Action is ObjectCreatedEventArgs)
            {
                AccessModeCreated(action, downloader);
            }
            else if (action.Action is ObjectDeletedEventArgs)
            {
                AccessModeDeleted(action, downloader);
            }
            else if (action.Action is ObjectChangedEventArgs)
            {
                AccessModeModified(action, downloader);
            }
        }

        private void ResyncAccessModes(DownloadRequiredAction action, IDownloader downloader)
        {
            // Stored records, keyed by AccessModeGuid, are diffed against the cache, keyed by
            // GUID. For example, stored {A, B} and cached {B, C} gives A to remove, C to add, and
            // B checked for an update.
            var accessModesBefore = _dataManager.AccessModeManager.GetAll();
            var accessModesNow = CacheManager.AccessMode.GetAll();

            var itemsToRemove = accessModesBefore.Where(b => !accessModesNow.Any(n => n.GUID == b.AccessModeGuid)).ToList();

            var itemsToAdd = accessModesNow.Where(n => !accessModesBefore.Any(b => b.AccessModeGuid == n.GUID)).ToList();

            // An update is picked when the mode is newer or forced, or when its recorded row's
            // access point differs from the one worked out now. Both tests look only at the row
            // with the same guid.
            var itemsToUpdate = accessModesNow.Where(n => accessModesBefore.Any(b =>
            {
                if (b.AccessModeGuid != n.GUID)
                {
                    return false;
                }

                if ((b.AccessModeGuid == n.GUID) && (action.ForceDownload || b.LastModifiedTime < n.LastModifiedTime))
                {
                    return true;
                }

                // The id is worked out again for this router, so a door moved off the router or a
                // reader that became unconfirmed yields null. For example, a stored "AP1" against
                // a null id selects the mode, and AccessModeModified then sends a Delete.
                string id = GetAccessPointId(n, action.Dsr.ObjectKey);
                return b.AccessPointId != id;
            })).ToList();

            // Deletes are queued before adds and updates. Each loop overwrites action.DataObject
            // because the handlers read the item from it, so action ends up holding the last item
            // handled. Removed modes are rebuilt with only their GUID, because the cache no longer
            // has them.
            foreach (var item in itemsToRemove)
            {
                action.DataObject = new AssaAbloyAccessMode { GUID = item.AccessModeGuid };
                AccessModeDeleted(action, downloader);
            }

            foreach (var item in itemsToAdd)
            {
                action.DataObject = item;
                AccessModeCreated(action, downloader);
            }

            foreach (var item in itemsToUpdate)
            {
                action.DataObject = item;
                AccessModeModified(action, downloader);
            }
        }

        private void AccessModeCreated(DownloadRequiredAction action, IDownloader downloader)
        {
            AssaAbloyAccessMode accessMode = (AssaAbloyAccessMode)action.DataObject;

            AccessPointMode ap = CreateAccessPointMode(accessMode, action.Dsr.ObjectKey);

            // Nothing is stored or sent when the schedule is missing or no access point resolves
            // for this router.
            if (ap == null || ap.accessPointIds == null)
            {
                return;
            }

            DownloadPackage downloadPackage = new DownloadPackage(action.DsrGuid, _dataManager)
            {
                DsrName = action.Dsr.Name,
                Items = new List<IDownloadItem>(),
                PostDownloadItems = new List<IPostDownloadItem>(),
            };

            // index 0, set access point mode
            AADownloadItem item = new AADownloadItem
            {
                Operation = OperationType.Add,
                AccessControlItem = ap
            };
            downloadPackage.Items.Add(item);

            // accessPointIds holds exactly one id at this point, so FirstOrDefault picks it.
            SQLiteAccessModeRecord record = new SQLiteAccessModeRecord(accessMode, ap.accessPointIds?.FirstOrDefault());

            // The record is written before the package is queued, and its completion record
            // travels in the same package.
            _dataManager.AccessModeManager.Add(record);

            downloadPackage.PostDownloadItems.Add(record.CreateAddOrUpdateCompletedRecord());

            downloader.QueueDownloadItem(downloadPackage, action.DownloadOption);
        }

        private void AccessModeDeleted(DownloadRequiredAction action, IDownloader downloader)
        {
            AssaAbloyAccessMode accessMode = (AssaAbloyAccessMode)action.DataObject;

            // A delete needs only the id derived from the GUID, with no schedule or door lookup,
            // so it works for modes already gone from the cache.
            AccessPointMode ap = new AccessPointMode
            {
                id = Util.GetId(accessMode.GUID),
            };

            DownloadPackage downloadPackage = new DownloadPackage(action.DsrGuid, _dataManager)
            {
                DsrName = action.Dsr.Name,
                Items = new List<IDownloadItem>(),
                PostDownloadItems = new List<IPostDownloadItem>(),
            };

            // index 0, set access point mode
            AADownloadItem item = new AADownloadItem
            {
                Operation = OperationType.Delete,
                AccessControlItem = ap
            };
            downloadPackage.Items.Add(item);

            // The record carries no access point id on delete.
            SQLiteAccessModeRecord record = new SQLiteAccessModeRecord(accessMode, null);

            _dataManager.AccessModeManager.Delete(record);

            downloadPackage.PostDownloadItems.Add(record.CreateDeleteCompletedRecord());

            downloader.QueueDownloadItem(downloadPackage, action.DownloadOption);
        }

        private void AccessModeModified(DownloadRequiredAction action, IDownloader downloader)
        {
            AssaAbloyAccessMode am = (AssaAbloyAccessMode)action.DataObject;

            // Null when the change did not touch AssaAbloyDoorID or when action.Action is not a
            // change event, as with resync actions.
            var pce = (action.Action as ObjectChangedEventArgs)?["AssaAbloyDoorID"];
            if (pce != null)
            {
                // Rebuilds the previous door's key from the old property value, which is cast to
                // int.
                var doorKeyBefore = new ObjectKey(typeof(AssaAbloyDoor), (int)pce.OldValue);
                var doorBefore = CacheManager.Door.Get(doorKeyBefore);
                var dsrBefore = CacheManager.Dsr.Get(doorBefore?.ControllerObjectKey);

                var doorNow = CacheManager.Door.Get(am.AssaAbloyDoor);
                var dsrNow = CacheManager.Dsr.Get(doorNow.ControllerObjectKey);

                // A delete is raised for the old router only when the old door and its router are
                // still in the cache and the router differs. The rest of this method still runs
                // for the current router.
                if (dsrBefore != null && dsrBefore.GUID != dsrNow.GUID)
                {
                    // move AM from old device to new device
                    var msg = new DownloadRequiredAction(dsrBefore.GUID)
                    {
                        Dsr = dsrBefore,
                        DataObject = new AssaAbloyAccessMode { GUID = am.GUID },
                        Action = new ObjectDeletedEventArgs(typeof(AssaAbloyAccessMode), null, Guid.NewGuid(), "", new PropertyDeletedEventArgs[0]),
                        DownloadOption = action.DownloadOption,
                    };

                    _changeNotifier.OnDownloadRequiredChange(msg);
                }
            }

            // Null only when the schedule cannot be found; nothing is then stored or sent.
            AccessPointMode mode = CreateAccessPointMode(am, action.Dsr.ObjectKey);
            if (mode == null)
            {
                return;
            }

            // The operation is chosen in order. No access point on this router gives Delete, no
            // stored record gives Add, and otherwise it stays Modify. For example, a mode with a
            // resolved id and an existing record stays Modify.
            OperationType operation = OperationType.Modify;

            if (mode.accessPointIds == null)
            {
                operation = OperationType.Delete;
            }
            else if (_dataManager.AccessModeManager.GetByAccessModeGuid(am.GUID) == null)
            {
                // If still doesn't exist treat it as new
                // Happens when client gets notified after this object has been removed.
                operation = OperationType.Add;
            }

            // Modify is sent as two queued packages, a Delete and then an Add. Each package has
            // its own store change and completion record, and operation is switched to Add for the
            // second.
            if (operation == OperationType.Modify)
            {
                DownloadPackage packageToDel = new DownloadPackage(action.DsrGuid, _dataManager)
                {
                    DsrName = action.Dsr.Name,
                    Items = new List<IDownloadItem>(),
                    PostDownloadItems = new List<IPostDownloadItem>(),
                };

                AADownloadItem itemToDel = new AADownloadItem
                {
                    Operation = OperationType.Delete,
                    AccessControlItem = mode
                };
                packageToDel.Items.Add(itemToDel);

                SQLiteAccessModeRecord recordOldItem = new SQLiteAccessModeRecord(am, mode.accessPointIds?.FirstOrDefault());

                _dataManager.AccessModeManager.Delete(recordOldItem);

                packageToDel.PostDownloadItems.Add(recordOldItem.CreateDeleteCompletedRecord());

                downloader.QueueDownloadItem(packageToDel, action.DownloadOption);

                operation = OperationType.Add;
            }

            DownloadPackage downloadPackage = new DownloadPackage(action.DsrGuid, _dataManager)
            {
                DsrName = action.Dsr.Name,
                Items = new List<IDownloadItem>(),
                PostDownloadItems = new List<IPostDownloadItem>(),
            };

            // index 0, set access point mode
            AADownloadItem item = new AADownloadItem
            {
                Operation = operation,
                AccessControlItem = mode
            };
            downloadPackage.Items.Add(item);

            SQLiteAccessModeRecord record = new SQLiteAccessModeRecord(am, mode.accessPointIds?.FirstOrDefault());

            // The store change and completion record follow the chosen operation. Add and the
            // second half of Modify both use Add.
            if (operation == OperationType.Delete)
            {
                _dataManager.AccessModeManager.Delete(record);
                downloadPackage.PostDownloadItems.Add(record.CreateDeleteCompletedRecord());
            }
            else
            {
                _dataManager.AccessModeManager.Add(record);
                downloadPackage.PostDownloadItems.Add(record.CreateAddOrUpdateCompletedRecord());
            }
            
            downloader.QueueDownloadItem(downloadPackage, action.DownloadOption);
        }

        private AccessPointMode CreateAccessPointMode(AssaAbloyAccessMode accessMode, ObjectKey dsrKey)
        {
            AccessPointMode ap = new AccessPointMode
            {
                id = Util.GetId(accessMode.GUID),
            };

            // Access mode types other than these three leave accessPointModeType at its default.
            switch (accessMode.AccessModeType)
            {
                case AccessModeType.FirstPersonThrough:
                    ap.accessPointModeType = AccessPointModeType.FIRST_PERSON_THROUGH;
                    break;

                case AccessModeType.INTERLOCK:
                case AccessModeType.AutoUnlock:
                    ap.accessPointModeType = AccessPointModeType.UNLOCK;
                    break;
            }

            var schedule = CacheManager.Schedule.Get(accessMode.Schedule);
            if (schedule == null)
            {
                // not sure this should happen.
                if (Loggers.Download.IsInfo)
                    Loggers.Download.Info(_dsrGuid, $"Could not find schedule {accessMode.Schedule} for AccessMode {accessMode.Name}.");

                return null;
            }

            // Set only after the schedule is found, which is why a missing schedule returns null
            // rather than a partial mode.
            ap.scheduleId = Util.GetScheduleId(schedule.GUID);

            string id = GetAccessPointId(accessMode, dsrKey);

            // A null id leaves accessPointIds null, which callers treat as having no access point
            // on this router.
            if (id != null)
            {
                ap.accessPointIds = new string[] { id };
            }

            return ap;
        }

        private string GetAccessPointId(AssaAbloyAccessMode accessMode, ObjectKey dsrKey)
        {
            if (accessMode == null)
            {
                return null;
            }

            AssaAbloyDoor door = CacheManager.Door.Get(accessMode.AssaAbloyDoor);
            // A door that is missing or belongs to another controller yields null.
            if (door?.ControllerObjectKey != dsrKey)
            {
                return null;
            }

            AssaAbloyReader reader = CacheManager.Reader.Get(door?.Reader);
            // Missing or unconfirmed readers give no access point id.
            if (reader == null || !reader.Confirmed)
            {
                return null;
            }

            // Do not send a provisioning command if the reader is disabled and the
            // DeleteProvisioningDataWhenDisabled is TRUE
            if (!reader.Enabled && reader.DeleteProvisioningDataWhenDisabled)
            {
                return null;
            }

            // The reader's own access point id is returned. The access mode's id is derived
            // separately from its GUID.
            return reader.AccessPointID;
        }
    }
}
