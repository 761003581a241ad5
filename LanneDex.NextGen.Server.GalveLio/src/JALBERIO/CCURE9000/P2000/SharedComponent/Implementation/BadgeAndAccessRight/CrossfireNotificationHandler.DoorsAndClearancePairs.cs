/*
 * Keeps the door cache, the badge notifications and the access-right notifications in line with
 * door and personnel-clearance-pair events. DoorCreated caches doors of the expected class type
 * and then calls DoorGroupChange. DoorDeleted walks every cached access right that refers to the
 * deleted door. For each one it either deletes the right outright or trims that door's details
 * from it, changes the affected badges and persons to match, and queues notifications on the
 * shared DoorTimer and AccesRightsNotificationTimer fields. Afterwards it purges the rights it
 * deleted, and then the door, from the caches. PersonnelClearancePairDeleted adds the pair to its
 * personnel's container and replays the change through PersonnelChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORLEVO.Enterprise.Common.Services;
using JALBERIO.CCURE9000.P2000.Integration.Driver.Shared;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Cache;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Common;
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Server.GalveLio;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight
{
    internal partial class CrossfireNotificationHandler
    {
        private void DoorCreated(object sender, EventArgs args)
        {
            try
            {
                DoorDataStructure doorInformation;

                var door = (Door) sender;
                // Doors of any other class type are ignored and never reach the door cache.
                if (door.ClassType != _doorType)
                {
                    return;
                }

                doorInformation = new DoorDataStructure
                {
                    DoorName = door.Name,
                    DoorObjectKey = door.ObjectKey,
                    ControllerObjectKey = door.ControllerObjectKey,
                    DoorId = door.ObjectID
                };

                // The entry is keyed by ObjectID, the same key DoorDeleted passes to
                // RemoveDoorInformation at the end.
                DoorDataCacheHelper.Instance.AddDoorInformation(door.ObjectID, doorInformation);
                DoorGroupChange(1663);
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so a failed door is simply missing from the
                // cache.
                _log.Error("SCL-E8741: " + ex.Message);
            }
        }

        /// <summary>
        ///     Door deletion Handler
        /// </summary>
        /// <param name="sender">door</param>
        /// <param name="args">Event Argument</param>
        private void DoorDeleted(object sender, EventArgs args)
        {
            try
            {
                // A timer that has already started processing is replaced by a fresh one, so items
                // from this deletion go into a new batch rather than one being flushed; the same
                // applies to the access-right timer below.
                if (DoorTimer == null || DoorTimer.NotificationProcessStarted)
                {
                    DoorTimer = new BadgeNotificationTimer(_iBadgeAndAccessRightInformationProvider, 3d);
                }

                if (AccesRightsNotificationTimer == null || AccesRightsNotificationTimer.NotificationProcessStarted)
                {
                    AccesRightsNotificationTimer = new AccessRightNotificationTimer(_iBadgeAndAccessRightInformationProvider, 3d);
                }

                var door = (Door) sender;

                // Materialised because the collection is walked twice, first to build the per-door
                // summary and then to process each right.
                var accessRightCollection = _cacheRepository.GetAccessRightDetailsByDoorObjectKey(door.ObjectKey).ToList();

                var affectedAccessRights = new List<ObjectKey>();
                // Holds badge object keys handled earlier in this deletion, so a badge shared by
                // several affected rights is fully processed only once.
                var personKeyNotOkToDelete = new List<ObjectKey>();
                var removedAreaBadges = new List<IBadgeInformation>();
                // Maps each access right to one detail per distinct door, and the count of that
                // list decides whether the right is deleted or only modified.
                var selectedClearanceDetailsDict = new Dictionary<ObjectKey, List<IAccessRightDetails>>();

                foreach (IAccessRightInformation accessRightInformation in accessRightCollection)
                {
                    // Grouping by door and keeping the first detail of each group collapses
                    // repeated doors; for example, details on doors A, A and B give a list of two,
                    // which takes the modify path.
                    Dictionary<ObjectKey, IGrouping<ObjectKey, IAccessRightDetails>> accessRightGroupdBy =
                        accessRightInformation.Details.GroupBy(x => x.DoorObjectKey).ToDictionary(x => x.Key);

                    var selectedsAccessRightsDetails = new List<IAccessRightDetails>();

                    foreach (ObjectKey key in accessRightGroupdBy.Keys)
                    {
                        selectedsAccessRightsDetails.Add(accessRightGroupdBy[key].FirstOrDefault());
                    }

                    selectedClearanceDetailsDict[accessRightInformation.AccessRightObjectKey] = selectedsAccessRightsDetails;
                }

                foreach (IAccessRightInformation accessRightInformation in accessRightCollection)
                {
                    IEnumerable<IBadgeInformation> badgeInformationCollection =
                        _cacheRepository.GetBadgeDetailsByAccessRightObjectKey(accessRightInformation.AccessRightObjectKey);

                    List<IBadgeInformation> allRemainingBadges = _iBadgeAndAccessRightInformationProvider
                        .GetAllBadgeInformationByAccessRightObjectKey(accessRightInformation.AccessRightObjectKey)
                        .ToList();

                    // A right with only one distinct door loses all its doors here, so it is
                    // handled as a deletion; rights covering more doors fall to the else branch
                    // and lose only this door's details.
                    if (selectedClearanceDetailsDict[accessRightInformation.AccessRightObjectKey].Count == 1)
                    {
                        // Per person, the badge keys under this right, used below to decide
                        // whether to strip the clearance from the person or just drop one badge
                        // key.
                        Dictionary<ObjectKey, List<ObjectKey>> selectedBadgeDetailsDict = badgeInformationCollection
                            .GroupBy(x => x.Person.PersonKey).ToDictionary(x => x.Key, x => x.Select(n => n.BadgeObjectKey)
                                .ToList());

                        foreach (IBadgeInformation badgeInformation in badgeInformationCollection)
                        {
                            var person = (PersonnelInformation) badgeInformation.Person;

                            // Already handled for an earlier right, so only this right's clearance
                            // is removed from the person.
                            if (personKeyNotOkToDelete.Contains(badgeInformation.BadgeObjectKey))
                            {
                                person.RemovePersonClearances(accessRightInformation.AccessRightObjectKey);
                                continue;
                            }

                            // Becomes true at the first active right of the person with a detail
                            // on some other door. For example, rights covering only the deleted
                            // door leave it false, while one active detail on door B sets it and
                            // ends both loops.
                            var accessRightFromRemainingRights = false;
                            foreach (IAccessRightInformation accessRight in person.AccessRightsInformation)
                            {
                                if (!((AccessRightInformation) accessRight).IsActive)
                                {
                                    continue;
                                }

                                if (accessRightFromRemainingRights)
                                {
                                    break;
                                }

                                foreach (IAccessRightDetails clearanceDetail in accessRight.Details)
                                {
                                    if (accessRightFromRemainingRights)
                                    {
                                        break;
                                    }

                                    if (clearanceDetail.DoorObjectKey != door.ObjectKey)
                                    {
                                        accessRightFromRemainingRights = true;
                                    }
                                }
                            }

                            // No active access remains elsewhere, so the badge is reported as
                            // deleted and removed together with its person.
                            if (!accessRightFromRemainingRights)
                            {
                                // The clone's rights are replaced by a new list, so the queued
                                // copy no longer shares that list with the cached person.
                                var accessRightInformationClone = ((BadgeInformation) badgeInformation).Clone();
                                accessRightInformationClone.Person.AccessRightsInformation =
                                    accessRightInformationClone.Person.AccessRightsInformation.ToList();

                                // A deletion is queued only when both the right and the badge's
                                // activation window are active; the badge is removed from the
                                // cache either way.
                                if (((AccessRightInformation) accessRightInformation).IsActive &&
                                    BadgeAndAccessRightHelper.IsCredentialActive(
                                        accessRightInformationClone.ActivationTime,
                                        accessRightInformationClone.ExpirationTime))
                                {
                                    DoorTimer.AddItem(
                                        new Tuple<IBadgeInformation, BadgeInformationEventArgs>(
                                            accessRightInformationClone,
                                            new BadgeInformationEventArgs(ChangeType.Deleted, null,
                                                new List<ObjectKey> {accessRightInformation.AccessRightObjectKey},
                                                DataProcessing.GetAssocaitedControllers(badgeInformation))));
                                    // Remembered so that the access-right deletion check below can
                                    // still see rights held by persons whose badges were removed.
                                    removedAreaBadges.Add(badgeInformation);
                                }

                                RemoveBadgeAndAssociatedPerson(badgeInformation);
                            }
                            else
                            {
                                // Controllers are taken from the access right before the clone is
                                // edited, and they go into the Modified event.
                                List<ObjectKey> assoCLS = DataProcessing.GetAssocaitedControllers(accessRightInformation);
                                IBadgeInformation badgeInformationClone = ((BadgeInformation) badgeInformation).Clone();


                                //01/29/2020 -- if this is the only badge associated with the person then remove the personclearance pair childs
                                //otherwise just remove the Id
                                if (selectedBadgeDetailsDict[person.PersonKey].Count == 1)
                                {
                                    person.RemovePersonClearances(accessRightInformation.AccessRightObjectKey);
                                }
                                else
                                {
                                    selectedBadgeDetailsDict[person.PersonKey].Remove(badgeInformation.BadgeObjectKey);
                                }

                                // The clone is reshaped to show the person's access after the door
                                // is gone, while the cached person was adjusted just above.
                                var personClone = (PersonnelInformation) badgeInformationClone.Person;
                                personClone.RemovePersonClearances(accessRightInformation.AccessRightObjectKey);

                                // Iterates a snapshot, because removing clearances inside the loop
                                // changes the person's collection.
                                foreach (IAccessRightInformation accessRight in badgeInformationClone.Person
                                    .AccessRightsInformation.ToList())
                                {
                                    // A right whose single detail is on the deleted door is
                                    // dropped entirely; otherwise only that door's detail is
                                    // removed from it.
                                    if (accessRight.Details.Count() == 1 &&
                                        accessRight.Details.First().DoorObjectKey == door.ObjectKey)
                                    {
                                        personClone.RemovePersonClearances(accessRight.AccessRightObjectKey);
                                    }
                                    else
                                    {
                                        ((AccessRightInformation) accessRight).DetailsBackingFiled.Remove(
                                            accessRight.Details.FirstOrDefault(x => x.DoorObjectKey == door.ObjectKey));
                                    }
                                }

                                // Replaces the edited rights with a new list instance before the
                                // clone is queued.
                                badgeInformationClone.Person.AccessRightsInformation =
                                    badgeInformationClone.Person.AccessRightsInformation.ToList();

                                if (((AccessRightInformation) accessRightInformation).IsActive &&
                                    BadgeAndAccessRightHelper.IsCredentialActive(
                                        badgeInformationClone.ActivationTime,
                                        badgeInformationClone.ExpirationTime))
                                {
                                    // The modified badge carries the shrunken rights and the
                                    // controllers of the access right being removed.
                                    DoorTimer.AddItem(
                                        new Tuple<IBadgeInformation, BadgeInformationEventArgs>(
                                            badgeInformationClone,
                                            new BadgeInformationEventArgs(ChangeType.Modified, null,
                                                new List<ObjectKey> {accessRightInformation.AccessRightObjectKey},
                                                assoCLS)));
                                }
                            }

                            // Marks the badge so that later rights in this loop take the short
                            // path above.
                            personKeyNotOkToDelete.Add(badgeInformation.BadgeObjectKey);
                        }

                        // Collected so that the caches for this right are purged once all rights
                        // are processed.
                        affectedAccessRights.Add(accessRightInformation.AccessRightObjectKey);
                        // A deletion is announced only for an active right that the provider still
                        // reports badges for, or that a removed badge's person still lists.
                        if (((AccessRightInformation) accessRightInformation).IsActive &&
                            (allRemainingBadges.Any() || removedAreaBadges.Any(x =>
                                x.Person.AccessRightsInformation.Any(y =>
                                    y.AccessRightObjectKey == accessRightInformation.AccessRightObjectKey))))
                        {
                            AccesRightsNotificationTimer.AddItem(
                                new Tuple<IAccessRightInformation, AccessRightEventArgs>(
                                    accessRightInformation,
                                    new AccessRightEventArgs(ChangeType.Deleted, null,
                                        DataProcessing.GetAssocaitedControllers(accessRightInformation).ToList())));
                        }
                    }
                    else
                    {
                        // The detail is looked up before RemoveAll, because its controller key is
                        // needed for the Modified event.
                        IAccessRightDetails accessRightDetails =
                            selectedClearanceDetailsDict[accessRightInformation.AccessRightObjectKey]
                                .FirstOrDefault(x => x.DoorObjectKey == door.ObjectKey);
                        ((AccessRightInformation) accessRightInformation).DetailsBackingFiled.RemoveAll(x =>
                            x.DoorObjectKey == door.ObjectKey);
                        // Multi-door rights are only modified, and a notification is sent only
                        // when the right is active and still has badges according to the provider.
                        if (((AccessRightInformation) accessRightInformation).IsActive && allRemainingBadges.Any())
                        {
                            AccesRightsNotificationTimer.AddItem(
                                new Tuple<IAccessRightInformation, AccessRightEventArgs>(
                                    accessRightInformation,
                                    new AccessRightEventArgs(ChangeType.Modified, null,
                                        new List<ObjectKey> {accessRightDetails.ControllerObjectKey})));
                        }
                    }
                }

                // Only rights deleted outright are purged from the active/expire cache and the
                // access-right cache; trimmed rights stay cached.
                foreach (ObjectKey afectedKey in affectedAccessRights)
                {
                    FutureActiveExpireTimeCacheHelper.RemoveValueFromActiveExpireCacheByObjectKey(afectedKey);
                    AccessRightCacheHelper.RemoveAccessRightsFromCache(afectedKey);
                }

                // The door leaves the cache last, after every right referring to it has been
                // processed.
                DoorDataCacheHelper.Instance.RemoveDoorInformation(door.ObjectID);
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a failure partway through leaves earlier
                // cache edits in place.
                _log.Error(
                    "SCL-E5770: " + ex.Message);
            }
        }

        private void PersonnelClearancePairDeleted(object sender, EventArgs e)
        {
			if (_log.IsDebug)
            {
                _log.Debug("HCDT 50  ^^^^^^^^^^^ enter ^^^^^^^^^^^ SCL-D9320");
            }

            // When the client is initialised but not authorised for a multi-server environment,
            // the debug message says this event has already been processed, so it is skipped.
            if (ApplicationServerClient.Instance.Initialized &&
                !ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
            {
                if (_log.IsDebug)
                {
                    _log.Debug("HCDT 51  we are not an Enterprise system, so we already process SCL-D9320.");
                }

                return;
            }

            // Senders of any other type are ignored.
            PersonnelClearancePair personnelClearancePair = sender as PersonnelClearancePair;
            if (personnelClearancePair == null)
            {
				if (_log.IsDebug)
                {
                    _log.Debug("HCDT 52r Personnel Clearance Pair Obj is null.");
                }

                return;
            }
			
			// The owning personnel object is resolved through the client connection using the
			// pair's PersonnelKey, and the handler stops if none is found.
			var personnel =
                    ClientServerConnection.Instance.FindObject(personnelClearancePair.PersonnelKey, true) as Personnel;
            if (personnel == null)
            {
				if (_log.IsDebug)
                {
                    _log.Debug("HCDT 53r Personnel Obj is null.");
                }

                return;
            }
			
			// The pair is attached to the personnel's container before the change is replayed, so
			// the personnel handler sees it.
			personnel.Container.Add(personnelClearancePair);

            // Builds a change record naming the container and LastModifiedTime, the two properties
            // the replayed event reports as changed.
            PropertyChangedEventArgs[] changedProperties =
            {
                new PropertyChangedEventArgs("*container", null, null),
                new PropertyChangedEventArgs("LastModifiedTime",
                    personnel.LastModifiedTime, PlatformValues.MinDate)
            };
            // Each replay gets a new Guid, so separate calls never share an event identity.
            var objectChangedArgs =
                new ObjectChangedEventArgs(typeof(Personnel), Guid.NewGuid(), CommonMessages.PersonnelResource, changedProperties);
            // Passes the personnel through the same PersonnelChanged path that real personnel
            // edits use.
            PersonnelChanged(personnel, objectChangedArgs);

            if (_log.IsDebug)
            {
                _log.Debug("HCDT 54r  ___________ exit ____________ SCL-D9320");
            }
        }
    }
}
