using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Server.GalveLio.Download.Processors;
using System;
using System.Collections.Generic;
using System.Linq;
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Server.GalveLio.AccessControlService;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.NextGen.Server.GalveLio
{
    /// <summary>
    /// Handles access-right downloads for one controller: works out which authorizations to add,
    /// change or remove, writes them to the local record and queues packages for the downloader.
    /// </summary>
    public class AccessRightDownloadProcessor : IDownloadProcessor
    {
        private readonly Initializer _initializer;
        private readonly DataManager _dataManager;
        private readonly IChangeNotifier _changeNotifier;

        public AccessRightDownloadProcessor(Guid dsrGuid, IChangeNotifier changeNotifier, Initializer initializer)
        {
            _initializer = initializer;
            // Each instance is bound to one controller's data store, picked by the GUID it is
            // built with.
            _dataManager = DataManagerFactory.GetDataManager(dsrGuid);
            _changeNotifier = changeNotifier;
        }

        /// <summary>
        /// A new array is returned on each read, so callers cannot alter the type list.
        /// </summary>
        public Type[] ObjectTypes => new[] { typeof(AccessRightInformation) };

        public void Process(DownloadRequiredAction action, IDownloader downloader)
        {
            // A resync recomputes everything from the provider, so the event arguments are neither
            // read nor checked on this path.
            if (action.IsResync)
            {
                ResyncAccessRights(action, downloader);
                return;
            }

            var accessRight = action.DataObject as IAccessRightInformation;
            var argument = (AccessRightEventArgs)action.Action;
            if (accessRight == null || argument == null) return;

            // Change types other than these three are ignored.
            switch (argument.ChangeType)
            {
                case ChangeType.Deleted:
                    AccessRightDeleted(action, downloader);
                    break;
                case ChangeType.Created:
                    AccessRightCreated(action, downloader);
                    break;
                case ChangeType.Modified:
                    AccessRightModified(action, downloader);
                    break;
            }
        }

        #region Event processing
        /// <summary>
        /// Set comparison between locally recorded clearances and the ones the provider has now.
        /// Example: recorded {A, B}, now {B, C}: A is deleted, C is created, and B is modified, or
        /// re-created when the download is forced.
        /// </summary>
        private void ResyncAccessRights(DownloadRequiredAction action, IDownloader downloader)
        {
            var clearanceGuidsBefore = new HashSet<Guid>(_dataManager.AuthorizationManager.GetAll().Select(x => x.ClearanceGuid));
            var accessRightsNow = _initializer.BadgeAndAccessRightSubscriber.Provider.GetAccessRightsInformationByControllerObjectKey(action.Dsr.ObjectKey).ToList();
            // A clearance with several schedules appears once here because the HashSet drops
            // duplicates, so each is deleted only once.
            var delClearanceGuids = clearanceGuidsBefore.Where(x => accessRightsNow.Any(y => y.AccessRightGUID == x)==false).ToList();
            var noloadClearanceGuids = accessRightsNow.Where(x => clearanceGuidsBefore.Any(y => y == x.AccessRightGUID)==false).ToList();
            var remainClearanceGuids = accessRightsNow.Where(x => clearanceGuidsBefore.Any(y => y == x.AccessRightGUID)).ToList();
            // The same action object is reused and its DataObject is overwritten for each item;
            // after the loops it holds the last one handled.
            foreach (var clearanceGuid in delClearanceGuids)
            {
                // AccessRightDeleted reads only AccessRightGUID, so a stub carrying just the GUID
                // is enough.
                action.DataObject = new AccessRightInformation(null) { AccessRightGUID = clearanceGuid };
                AccessRightDeleted(action, downloader);
            }
            foreach (var clearance in noloadClearanceGuids)
            {
                action.DataObject = clearance;
                AccessRightCreated(action, downloader);
            }
            // For existing Authorizations, modify/update the access rights to ensure it's valid in TORLEVO panel. Since it's a download 
            // from host asking panel to replace existing authorization/access right, we can replace devices, schedule, user in one single command
            foreach (var clearance in remainClearanceGuids)
            {
                action.DataObject = clearance;
                // A forced download sends a full add for existing authorizations; the existing id
                // is looked up, so the item goes out as a Modify rather than an Add.
                if (action.ForceDownload)
                {
                    AccessRightCreated(action, downloader);
                }
                else
                {
                    AccessRightModified(action, downloader);
                }
            }
        }

        /// <summary>
        /// Removes every authorization stored under the clearance, one per schedule, each in its
        /// own package.
        /// </summary>
        private void AccessRightDeleted(DownloadRequiredAction action, IDownloader downloader)
        {
            var accessRight = (IAccessRightInformation)action.DataObject;
            var idsBefore = _dataManager.AuthorizationManager.GetByClearanceGuid(accessRight.AccessRightGUID);
            foreach (var authorizationRecord in idsBefore)
            {
                DownloadToDeleteAnAuthorization(action, downloader, authorizationRecord.Id);
            }
        }
        /// <summary>
        /// For each badge used by the access right, requests a badge create when the provider has
        /// it but the local record lacks it, and a badge delete in the reverse case. The requests
        /// go through the change notifier, not the downloader given to the caller.
        /// </summary>
        private void ReconcileAccessRightBadges(DownloadRequiredAction action, IAccessRightInformation accessRight)
        {
            // There is a bug, that if you remove a cleareance out of a user's badge while deleting the clearance associated to it at the same time 
            // as in the summary of the badge, the system will delete the badge completely without informing you. If you then add access rights again,
            // the system will not create the badge in controller. In the Pathfinder Host, this is happening because the badge isn't really be deleted
            // but it still in the database (old_data?) and the system didn't notify each component about the removal of badge. 

            // The issue is that when your originally broke the Authorization by making it invalid assuming deleting, we don't download the badge information 
            // to the TORLEVO system.
            
            // The fix is, when any change of authorization causes a deletion of badge in the Pathfinder Host system, we download the badge information to TORLEVO again.
            // It will be added into the TORLEVO system.
            // 1. Get all badges in the Pathfinder Host system and also to sqlite of TORLEVO install
            var badgeInformationListInPathfinder = _initializer.BadgeAndAccessRightSubscriber.Provider.GetAllBadgeInformationByControllerObjectKey(action.Dsr.ObjectKey).ToList();
            // 2. Get all badges used in this accessright 
            var badgeInformationListUsedByAccessRight = _initializer.BadgeAndAccessRightSubscriber.Provider.GetAllBadgeInformationByAccessRightObjectKey(accessRight.AccessRightObjectKey).ToList();
            // 3. If the badges in 1 isn't there, then download it
            foreach (var badgeInfoByClearance in badgeInformationListUsedByAccessRight)
            {
                var hwBadgeInfo = _dataManager.BadgeManager.GetAllByBadgeGuid(badgeInfoByClearance.BadgeGuid).FirstOrDefault();
                // Presence is taken from the provider's full badge list for this controller; only
                // the local record is checked for the controller side.
                if (badgeInformationListInPathfinder.Where(x => x.BadgeGuid == badgeInfoByClearance.BadgeGuid).ToList().Any())
                {
                    if (hwBadgeInfo == null)
                    {
                        var newaction = new DownloadRequiredAction(action.Dsr.GUID)
                        {
                            Dsr = action.Dsr,
                            DataObject = badgeInfoByClearance,
                            Action =
                                new BadgeInformationEventArgs(ChangeType.Created, null, null,
                                    null),
                            DownloadOption = DownloadOption.Normal
                        };
                        _changeNotifier.OnDownloadRequiredChange(newaction);
                    }
                }
                else
                {
                    if (hwBadgeInfo != null)
                    {
                        var newaction = new DownloadRequiredAction(action.Dsr.GUID)
                        {
                            Dsr = action.Dsr,
                            DataObject = badgeInfoByClearance,
                            Action =
                                new BadgeInformationEventArgs(ChangeType.Deleted, null, null,
                                    null),
                            DownloadOption = DownloadOption.Normal
                        };
                        _changeNotifier.OnDownloadRequiredChange(newaction);
                    }
                }
            }
        }
        /// <summary>
        /// One authorization is sent per schedule among the details for this controller, carrying
        /// every door listed under that schedule.
        /// </summary>
        private void AccessRightCreated(DownloadRequiredAction action, IDownloader downloader)
        {
            var accessRight = (IAccessRightInformation)action.DataObject;
            // CCure groups all pairs of <device, schedule> by "Time Spec" for driver. "Time Spec" here is the schedule.
            foreach (IGrouping<ObjectKey, IAccessRightDetails> scheduleGroup in accessRight.Details.Where(ProcessorHelper.SelectDsr(action.DsrGuid)).GroupBy(x => x.ScheduleObjectKey))
            {
                var scheduleGuid = CacheManager.Schedule.Get(scheduleGroup.Key.ToTimeSpecObjectKey()).GUID;
                var authorizationCClure = CacheManager.ClearanceMode.GetByClearanceKey(accessRight.AccessRightObjectKey);
                // If an id is already recorded, DownloadToAddAnAuthorization sends a Modify under
                // it; otherwise it builds a new id and sends an Add.
                var authorizationId = _dataManager.AuthorizationManager.GetAuthorizationId(accessRight.AccessRightGUID, scheduleGuid, false);
                DownloadToAddAnAuthorization(action, downloader, authorizationId, accessRight.AccessRightGUID, authorizationCClure, scheduleGroup);
            }
        }

        /// <summary>
        /// Compares the authorizations recorded for the clearance with those implied by its current
        /// schedules, then adds, deletes, or updates the type and doors of the ones on both sides.
        /// </summary>
        private void AccessRightModified(DownloadRequiredAction action, IDownloader downloader)
        {
            var accessRight = (IAccessRightInformation)action.DataObject;
            var authorizationInfoNow = new Dictionary<string, IGrouping<ObjectKey, IAccessRightDetails>>();
            var scheduleGroups = accessRight.Details
                .Where(ProcessorHelper.SelectDsr(action.DsrGuid))
                .GroupBy(x => x.ScheduleObjectKey);
            var authorizationIdsBefore = new HashSet<string>(_dataManager.AuthorizationManager.GetByClearanceGuid(accessRight.AccessRightGUID).Select(x => x.Id).ToList());
            foreach (IGrouping<ObjectKey, IAccessRightDetails> scheduleGroup in scheduleGroups)
            {
                var timeSpecObjectKey = scheduleGroup.Key.ToTimeSpecObjectKey();
                var scheduleGuid = CacheManager.Schedule.Get(timeSpecObjectKey).GUID;
                var id = _dataManager.AuthorizationManager.GetAuthorizationId(accessRight.AccessRightGUID, scheduleGuid, true);
                // Keyed by authorization id, so two schedule groups resolving to the same id leave
                // only the last group.
                authorizationInfoNow[id] = scheduleGroup;
            }

            // Example: before {X, Y}, now {Y, Z}: Z is added, X is deleted, Y is modified.
            var authorizationIdsToAdd = authorizationInfoNow.Keys.Where(x => !authorizationIdsBefore.Contains(x)).ToList();
            var authorizationIdsToDelete = authorizationIdsBefore.Where(x => !authorizationInfoNow.ContainsKey(x)).ToList();
            var authorizationIdsToModify = authorizationInfoNow.Keys.Where(x => authorizationIdsBefore.Contains(x)).ToList();

            foreach (var id in authorizationIdsToAdd)
            {
                var scheduleGroup = authorizationInfoNow[id];
                var authorizationCClure = CacheManager.ClearanceMode.GetByClearanceKey(accessRight.AccessRightObjectKey);
                // A null id makes DownloadToAddAnAuthorization build a new id and send an Add.
                DownloadToAddAnAuthorization(action, downloader, null, accessRight.AccessRightGUID, authorizationCClure, scheduleGroup);
            }
            foreach (var id in authorizationIdsToDelete)
            {
                DownloadToDeleteAnAuthorization(action, downloader, id);
            }
            // Badges are reconciled only when an authorization was added or removed, not when only
            // types or doors changed.
            if (authorizationIdsToAdd.Any() || authorizationIdsToDelete.Any())
            {
                ReconcileAccessRightBadges(action, accessRight);
            }
            foreach (var id in authorizationIdsToModify)
            {
                // Compare the type of authorization user selecting in CCure and the one in Pathfinder
                var authorizationBefore = _dataManager.AuthorizationManager.GetByAuthorizationId(id);
                var authorizationTypeCompareValue = Util.GetAuthorizationType(CacheManager.ClearanceMode.GetByClearanceKey(accessRight.AccessRightObjectKey)?.ClearanceModeType);
                // Types are compared as strings because the local record stores the type's
                // ToString form.
                if (authorizationTypeCompareValue.ToString() != authorizationBefore.AuthorizationType)
                {
                    authorizationBefore.AuthorizationType = authorizationTypeCompareValue.ToString();
                    var packageType = new DownloadPackage(action.DsrGuid, _dataManager)
                    {
                        DsrName = action.Dsr.Name,
                        Items = new List<IDownloadItem>(),
                        PostDownloadItems = new List<IPostDownloadItem>()
                    };
                    var setAuthTypeItem = new AADownloadItem()
                    {
                        Operation = OperationType.SetAuthorizationType,
                        AccessControlItem = new Authorization()
                        {
                            id = id,
                            authorizationType = new[] { authorizationTypeCompareValue }
                        }
                    };
                    // The local record is updated when the package is queued, before the download
                    // runs; the completed record is sent after the download.
                    _dataManager.AuthorizationManager.Update(authorizationBefore);
                    packageType.Items.Add(setAuthTypeItem);
                    packageType.PostDownloadItems.Add(authorizationBefore.CreateAddOrUpdateCompletedRecord());
                    downloader.QueueDownloadItem(packageType, action.DownloadOption);
                }

                // Doors are matched by door GUID; doors that fail to resolve from the cache are
                // dropped from the current set and so count as removed.
                var doorsBefore = _dataManager.AuthorizationDoorManager.GetByAuthorizationId(id);
                var doorsNow = authorizationInfoNow[id].Select(x => CacheManager.Door.Get(x.DoorObjectKey)).Where(x => x != null).ToList();
                var doorIdsToAdd = doorsNow.Where(x => !doorsBefore.Any(y => y.DoorGuid == x.GUID)).ToList();
                var doorIdsToDelete = doorsBefore.Where(x => !doorsNow.Any(y => y.GUID == x.DoorGuid)).ToList();
                // if there are doors to delete
                if (doorIdsToDelete.Count > 0)
                {
                    var package = new DownloadPackage(action.DsrGuid, _dataManager)
                    {
                        DsrName = action.Dsr.Name,
                        Items = new List<IDownloadItem>(),
                        PostDownloadItems = new List<IPostDownloadItem>()
                    };
                    var delItem = new AADownloadItem
                    {
                        Operation = OperationType.RemoveAccessPointsFromAuthorization,
                        AccessControlItem = new Authorization
                        {
                            id = id,
                            accessPointId = doorIdsToDelete.Select(x => x.AccessPointId).Where(x => x != Guid.Empty.ToString()).ToArray()
                        }
                    };
                    package.Items.Add(delItem);
                    // Each local door record is deleted now and its delete confirmation runs after
                    // the download.
                    foreach (var doorRecord in doorIdsToDelete)
                    {
                        _dataManager.AuthorizationDoorManager.Delete(doorRecord);
                        package.PostDownloadItems.Add(doorRecord.CreateDeleteCompletedRecord());
                    }
                    downloader.QueueDownloadItem(package, action.DownloadOption);
                }

                // if there are doors to add
                if (doorIdsToAdd.Count > 0)
                {
                    // An access point is used only when the door's reader exists, is enabled and
                    // is confirmed; otherwise it is null.
                    var doorsToAdd = doorIdsToAdd.Select(x =>
                    {
                        var reader = CacheManager.Reader.Get(x.Reader);
                        var accessPointId = reader != null && reader.Enabled && reader.Confirmed ? reader.AccessPointID : null;
                        return Tuple.Create(x.GUID, accessPointId);
                    }).ToArray();
                    if (doorsToAdd.Length > 0)
                    {
                        var package = new DownloadPackage(action.DsrGuid, _dataManager)
                        {
                            DsrName = action.Dsr.Name,
                            Items = new List<IDownloadItem>(),
                            PostDownloadItems = new List<IPostDownloadItem>()
                        };
                        var addingItem = new AADownloadItem
                        {
                            Operation = OperationType.AddAccessPointsToAuthorization,
                            AccessControlItem = new Authorization
                            {
                                id = id,
                                accessPointId = doorsToAdd.Select(x => x.Item2).Where(x => x != null).ToArray()
                            }
                        };
                        package.Items.Add(addingItem);
                        foreach (var door in doorsToAdd)
                        {
                            // A door without a confirmed reader is stored with the empty-GUID
                            // string, matching the placeholder filtered out on removal.
                            var doorRecord = new SQLiteAuthorizationDoorRecord(id, door.Item1, door.Item2 ?? Guid.Empty.ToString());
                            _dataManager.AuthorizationDoorManager.Add(doorRecord);
                            package.PostDownloadItems.Add(doorRecord.CreateAddOrUpdateCompletedRecord());
                        }
                        downloader.QueueDownloadItem(package, action.DownloadOption);
                    }
                }
            }
        }
        #endregion Event processing

        #region Download items
        #region void DownloadToAddAnAuthorization(..)
        /// <summary>
        /// Inserts data to DownloadPackage to add an authorization.
        /// </summary>
        /// <param name="clearanceGuid">Logically same as the AccessRightGUID of action.DataObject as IAccessRightInformation</param>
        private void DownloadToAddAnAuthorization(DownloadRequiredAction action, IDownloader downloader,
            string authorizationId, Guid clearanceGuid, AssaAbloyClearanceMode clearanceMode,
            IGrouping<ObjectKey, IAccessRightDetails> scheduleGroup)
        {
            // Builds one package holding the authorization item plus post-download records for its
            // users, doors and the authorization row.
            var package = new DownloadPackage(action.DsrGuid, _dataManager)
            {
                DsrName = action.Dsr.Name,
                Items = new List<IDownloadItem>(),
                PostDownloadItems = new List<IPostDownloadItem>()
            };

            var scheduleGuid = CacheManager.Schedule.Get(scheduleGroup.Key.ToTimeSpecObjectKey()).GUID;

            // For updating an existing authorization, if having the same id,
            // but deleted for a long time, you may have a same id but different users, so the database must be updated.
            var operationType = OperationType.Modify;

            // To identify an authorization by clearanceGuid and scheduleId
            // Sometime CCure may add an new authorization when altering only schedule in GUI and Pathfinder will delete the old one.
            // But at this time, we can't know in which order will call AccessRightModified() and AccessRightDeleted().
            // Things would be much more complex if it was intended to handle this case.
            // So we simply won't care about this case, which user will never met in real case.
            if (string.IsNullOrEmpty(authorizationId))
            {
                // A new id is derived from the clearance and schedule GUIDs.
                authorizationId = Util.GetAuthorizationId(clearanceGuid, scheduleGuid);
                operationType = OperationType.Add;
            }

            // Users
            // Based on CCure's behaviour, when assigning a new schedule to a clearance/authorization, it
            // won't delete the users in the old authorization, and instead of doing nothing to authorizationUser.
            // So if an authorization/clearance record in CCure is already assigned with some users, there would
            // be some rows in authorizationUser table. It won't be influenced by re-calculating user related here.
            var users = _dataManager.AuthorizationUserManager.GetByAuthorizationId(authorizationId).Select(x => x.UserId).ToArray();
            // With no users stored under this id, users are copied from any authorization of the
            // same clearance, deduplicated, and recorded under this id. If the clearance has none
            // either, the authorization is sent with an empty user list.
            if (users.Length == 0)
            {
                // The above method can't cover all the circumstance, that new users are assigned into the clearance that has
                // authorization record with no user associated, so here we add some if that happen.
                users = _dataManager.AuthorizationUserManager.GetByClearanceGuid(clearanceGuid).Select(x => x.UserId).Distinct().ToArray();
                foreach (var userId in users)
                {
                    var authorizationUser = new SQLiteAuthorizationUserRecord(authorizationId, userId, clearanceGuid);
                    _dataManager.AuthorizationUserManager.Add(authorizationUser);
                    package.PostDownloadItems.Add(authorizationUser.CreateAddOrUpdateCompletedRecord());
                }
            }

            // Doors
            var accessPointIds = new List<string>();
            // Every door in the group that the cache resolves gets a local record, but only
            // confirmed access points go into the controller request.
            foreach (IAccessRightDetails ardItem in scheduleGroup)
            {
                var door = CacheManager.Door.Get(ardItem.DoorObjectKey);
                if (door == null) continue;
                var reader = CacheManager.Reader.Get(door?.Reader);
                // All doors are recorded, also those without a confirmed reader
                var accessPointConfirmed = reader != null && reader.Enabled && reader.Confirmed;
                if (accessPointConfirmed)
                {
                    accessPointIds.Add(reader.AccessPointID);
                }
                var authorizationDoor = new SQLiteAuthorizationDoorRecord(authorizationId, door.GUID,
                    accessPointConfirmed ? reader.AccessPointID : Guid.Empty.ToString());
                _dataManager.AuthorizationDoorManager.Add(authorizationDoor);
                package.PostDownloadItems.Add(authorizationDoor.CreateAddOrUpdateCompletedRecord());
            }

            // The clearance mode may be missing; its absence passes a null type to
            // Util.GetAuthorizationType.
            var authorizationType = Util.GetAuthorizationType(clearanceMode?.ClearanceModeType);

            var downloadItem = new AADownloadItem
            {
                Operation = operationType,
                AccessControlItem = new Authorization
                {
                    id = authorizationId,
                    authorizationType = new[] { authorizationType },
                    scheduleId = Util.GetScheduleId(scheduleGuid),
                    userId = users,
                    accessPointId = accessPointIds.ToArray()
                }
            };

            #region authorization record in sqlite.authorization
            var authorizationRecord = new SQLiteAuthorizationRecord(
                authorizationId,
                clearanceGuid,
                scheduleGuid,
                authorizationType.ToString());
            // The local row is written when the package is queued; the matching completed record
            // is sent after the download.
            _dataManager.AuthorizationManager.Add(authorizationRecord);
            #endregion authorization record in sqlite.authorization

            package.Items.Add(downloadItem);
            package.PostDownloadItems.Add(authorizationRecord.CreateAddOrUpdateCompletedRecord());
            downloader.QueueDownloadItem(package, action.DownloadOption);
        }
        #endregion void DownloadToAddAnAuthorization(..)

        #region void DownloadToDeleteAnAuthorization(..)
        /// <summary>
        /// Removes the authorization on the controller and clears its local rows for the
        /// authorization, its users and its doors.
        /// </summary>
        private void DownloadToDeleteAnAuthorization(DownloadRequiredAction action, IDownloader downloader, string authorizationId)
        {
            var package = new DownloadPackage(action.DsrGuid, _dataManager)
            {
                DsrName = action.Dsr.Name,
                Items = new List<IDownloadItem>(),
                PostDownloadItems = new List<IPostDownloadItem>()
            };
            var downloadItem = new AADownloadItem
            {
                Operation = OperationType.Delete,
                AccessControlItem = new Authorization { id = authorizationId }
            };

            #region authorization record in sqlite.authorization
            var authorizationRecord = _dataManager.AuthorizationManager.GetByAuthorizationId(authorizationId);
            // Local rows are removed now; the package carries bulk delete commands by
            // authorization id for users and doors, and a delete confirmation for the
            // authorization, all run after the download.
            _dataManager.AuthorizationManager.Delete(authorizationRecord);
            #endregion authorization record in sqlite.authorization

            // One command covers all user rows of the authorization, so they need not be listed
            // one by one.
            var postDownloadAuthorizationUser = new SQLiteAuthorizationUserRecord(authorizationId) { Command = ChangeListCommand.DeleteAuthorizationUsersByAuthorizationId };
            _dataManager.AuthorizationUserManager.DeleteByAuthorizationId(authorizationId);

            var authorizationDoors = _dataManager.AuthorizationDoorManager.GetByAuthorizationId(authorizationId);
            // Door rows are deleted one by one locally, while the post-download step uses a single
            // delete by authorization id.
            foreach (var authorizationDoor in authorizationDoors)
            {
                _dataManager.AuthorizationDoorManager.Delete(authorizationDoor);
            }
            var postDownloadAuthorizationDoor = new SQLiteAuthorizationDoorRecord(authorizationId) { Command = ChangeListCommand.DeleteAuthorizationDoorsByAuthorizationId };

            package.Items.Add(downloadItem);
            package.PostDownloadItems.Add(postDownloadAuthorizationUser);
            package.PostDownloadItems.Add(postDownloadAuthorizationDoor);
            package.PostDownloadItems.Add(authorizationRecord.CreateDeleteCompletedRecord());
            downloader.QueueDownloadItem(package, action.DownloadOption);
        }
        #endregion void DownloadToDeleteAnAuthorization(..)
        #endregion Download items
    }
}
