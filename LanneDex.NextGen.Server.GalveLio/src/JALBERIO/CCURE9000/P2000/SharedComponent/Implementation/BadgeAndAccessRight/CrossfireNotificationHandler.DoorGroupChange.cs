/*
 * Reacts to a change in a door group by rechecking each clearance tied to that group and sending
 * the access-right and badge notifications that result. Clearances found in the access-right cache
 * at the start are either refreshed with the repository's detail rows or, when the repository
 * returns none, stripped from people and badges and dropped from the caches. Clearances not cached
 * at the start are looked up through the server connection, and the active clearances of their
 * badge holders are announced as created. Badge events from all clearances are gathered per badge
 * key in one dictionary and raised together at the end.
 */
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.Collections.Generic;
using System.Linq;
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Cache;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Common;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight
{
    internal partial class CrossfireNotificationHandler
    {
        #region Private methods changed triggered

        /// <summary>
        /// Walks the group's clearance keys once, in repository order. The two key lists and the
        /// badge dictionary carry state from one iteration to the next, so handling one clearance
        /// can skip a later one or merge into its badge event.
        /// </summary>
        private void DoorGroupChange(int groupID)
        {
            // Integer IDs of active clearances found on the people of badges handled in the
            // uncached path. A key listed here that was not cached at the start is skipped when
            // the loop reaches it.
            var processedClearanceKeys = new List<int>();
            // Keys whose Created access-right step has already run, so each clearance gets that
            // step at most once per call.
            var impactedClearanceKeys = new List<int>();
            // A null list ends the method with no events. An empty list just leaves every loop
            // below with nothing to do.
            List<int> doorTranskeys = _badgeDetailsAndAccessRightRepository.GetClearanceObjectKeysAssociatedWithGroupId(groupID);

            if (doorTranskeys == null)
            {
                return;
            }

            // Snapshot, taken before any processing, of which keys the access-right cache knows,
            // mapped to the ObjectKey it returned. Later cache removals in the loop do not change
            // which branch a key takes. Dictionary.Add throws if the repository list holds the
            // same key twice.
            Dictionary<int, ObjectKey> activeClrKeys = new Dictionary<int, ObjectKey>();
            foreach (int doorTranskey in doorTranskeys)
            {
                ObjectKey key = AccessRightCacheHelper.AccessRightExist(doorTranskey);
                if (key != null)
                {
                    activeClrKeys.Add(doorTranskey, key);
                }
            }

            // Maps a badge key to its pending badge event. Each clearance that touches a badge
            // adds its access-right key and controllers to that badge's entry instead of raising
            // its own event, so each badge gets one event per call.
            var chunkBadgeAndAccessRightDict = new Dictionary<ObjectKey, BadgeNotificationDataStructure>();

            foreach (int clearanceObjKey in doorTranskeys)
            {
                // Example: keys 5 and 7, neither cached. Handling 5 finds a person whose active
                // clearances are 5 and 7, so 7 lands in the processed list and is skipped here.
                // Keys that were cached at the start are never skipped.
                if (processedClearanceKeys.Contains(clearanceObjKey) && !activeClrKeys.Keys.Contains(clearanceObjKey))
                {
                    continue;
                }

                if (activeClrKeys.Keys.Contains(clearanceObjKey))
                {
                    var clearanceFromCache = (AccessRightInformation)AccessRightCacheHelper.GetAccessRightsFromCache(activeClrKeys[clearanceObjKey]);
                    bool isCurrActive = clearanceFromCache.IsActive;
                    var badgeDetailsWhereClearanceIsAvailable = _cacheRepository.GetBadgeDetailsByAccessRightObjectKey(clearanceFromCache.AccessRightObjectKey);
                    // True when at least one badge holding this clearance passes
                    // IsCredentialActive on its activation and expiration times. Together with the
                    // clearance's own active flag, it gates the access-right events below.
                    bool badgesWithActivePersonExist = badgeDetailsWhereClearanceIsAvailable.Any(x => BadgeAndAccessRightHelper.IsCredentialActive(x.ActivationTime, x.ExpirationTime));
                    // A non-empty result means the clearance still has detail rows and is
                    // refreshed. An empty one is handled as a removal in the else branch.
                    var clearanceData = _badgeDetailsAndAccessRightRepository.GetClearanceDetailsByClearanceId(clearanceObjKey);
                    if (clearanceData.Any())
                    {
                        // The cached clearance is changed and events are raised only when
                        // isValidForNotification accepts the cached details against the new rows.
                        // Otherwise the cache entry is left as it is.
                        if (isValidForNotification(clearanceFromCache.Details.Cast<AccessRightDetails>().ToList(), clearanceData))
                        {
                            // Controllers are computed from the old cached details and the new
                            // rows before the details are overwritten on the next line.
                            var impactedControllers = GetAllImpactedControllers(clearanceFromCache.Details.ToList(), clearanceData);
                            clearanceFromCache.DetailsBackingFiled = clearanceData.Cast<IAccessRightDetails>().ToList();
                            clearanceFromCache.SortAccessRightDetail(clearanceFromCache);
                            if (isCurrActive && badgesWithActivePersonExist)
                            {
                                _iBadgeAndAccessRightInformationProvider.RaiseAccessRightEvent(clearanceFromCache, new AccessRightEventArgs(ChangeType.Modified, null, impactedControllers.ToList()));
                            }
                            if (clearanceFromCache.AccessRightObjectKey.ClassType == typeof(CustomClearance))
                            {
                                // For a custom clearance, the first person the person cache links
                                // to it also gets a badge change event carrying the refreshed
                                // clearance.
                                var personinfo = (PersonnelInformation)PersonCacheHelper.Instance.GetPersonInformationsbyAccessRight(clearanceFromCache).FirstOrDefault();
                                RaisebadgeChangeEventByPerson(personinfo.PersonKey, new List<IAccessRightInformation> { clearanceFromCache });
                            }
                        }
                    }
                    else
                    {
                        // Distinct person keys are captured from the badge list before the loop,
                        // which may remove badges and people. They are used afterwards to strip
                        // the clearance from each cached person.
                        var personKeys = badgeDetailsWhereClearanceIsAvailable.Select(x => x.Person.PersonKey).ToList().Distinct();
                        foreach (var badgeDetails in badgeDetailsWhereClearanceIsAvailable)
                        {
                            IBadgeInformation activeBadgeInformation = BadgeAndAccessRightHelper.GetActiveBadge(badgeDetails);
                            // Without an active badge no event is queued. The badge and its person
                            // are removed only when the person holds at most one access right.
                            if (activeBadgeInformation == null)
                            {
                                if (badgeDetails.Person.AccessRightsInformation.Count() <= 1)
                                {
                                    RemoveBadgeAndAssociatedPerson(badgeDetails);
                                }
                            }
                            else
                            {
                                // The clone, with this clearance removed from its person, becomes
                                // the sender of the queued badge event.
                                BadgeInformation clonedBadgeInfo = ((BadgeInformation)activeBadgeInformation).Clone();
                                ((PersonnelInformation)clonedBadgeInfo.Person).RemovePersonClearances(clearanceFromCache.AccessRightObjectKey);

                                // This checks the original person's access rights. If there are
                                // none, or only this clearance, the badge is queued as Deleted;
                                // otherwise the else branch queues it as Modified.
                                if (!activeBadgeInformation.Person.AccessRightsInformation.Any() ||
                                    (activeBadgeInformation.Person.AccessRightsInformation.Count() == 1 &&
                                     activeBadgeInformation.Person.AccessRightsInformation.Any(x => x.AccessRightObjectKey == clearanceFromCache.AccessRightObjectKey)))
                                {
                                    if (isCurrActive)
                                    {
                                        // When this badge already has an entry from an earlier
                                        // clearance, its changed keys and controllers are extended
                                        // with this clearance. The entry's change type is replaced
                                        // with Deleted and its sender with the new clone.
                                        if (chunkBadgeAndAccessRightDict.ContainsKey(activeBadgeInformation.BadgeObjectKey))
                                        {
                                            var changedAccessRights = chunkBadgeAndAccessRightDict[activeBadgeInformation.BadgeObjectKey].Args.ChangedAccessRights.ToList();
                                            var impactedControllers = chunkBadgeAndAccessRightDict[activeBadgeInformation.BadgeObjectKey].Args.ImpactedControllers.ToList();
                                            changedAccessRights.Add(clearanceFromCache.AccessRightObjectKey);
                                            impactedControllers.AddRange(DataProcessing.GetAssocaitedControllers(clearanceFromCache));
                                            chunkBadgeAndAccessRightDict[activeBadgeInformation.BadgeObjectKey] = new BadgeNotificationDataStructure(clonedBadgeInfo, new BadgeInformationEventArgs(ChangeType.Deleted, null, changedAccessRights, impactedControllers.Distinct().ToList()));
                                        }
                                        else
                                        {
                                            chunkBadgeAndAccessRightDict.Add(activeBadgeInformation.BadgeObjectKey, new BadgeNotificationDataStructure(clonedBadgeInfo, new BadgeInformationEventArgs(ChangeType.Deleted, null, new List<ObjectKey>() { clearanceFromCache.AccessRightObjectKey }, DataProcessing.GetAssocaitedControllers(clearanceFromCache))));
                                        }
                                    }

                                    // The badge and person are removed here even when the
                                    // clearance is inactive and nothing was queued.
                                    if (badgeDetails.Person.AccessRightsInformation.Count() <= 1)
                                    {
                                        RemoveBadgeAndAssociatedPerson(badgeDetails);
                                    }
                                }
                                else if (isCurrActive)
                                {
                                    // Same merge as above, except that the entry's change type is
                                    // overwritten with Modified.
                                    if (chunkBadgeAndAccessRightDict.ContainsKey(activeBadgeInformation.BadgeObjectKey))
                                    {
                                        var changedAccessRights = chunkBadgeAndAccessRightDict[activeBadgeInformation.BadgeObjectKey].Args.ChangedAccessRights.ToList();
                                        var impactedControllers = chunkBadgeAndAccessRightDict[activeBadgeInformation.BadgeObjectKey].Args.ImpactedControllers.ToList();
                                        changedAccessRights.Add(clearanceFromCache.AccessRightObjectKey);
                                        impactedControllers.AddRange(DataProcessing.GetAssocaitedControllers(clearanceFromCache));
                                        chunkBadgeAndAccessRightDict[activeBadgeInformation.BadgeObjectKey] = new BadgeNotificationDataStructure(clonedBadgeInfo, new BadgeInformationEventArgs(ChangeType.Modified, null, changedAccessRights, impactedControllers.Distinct().ToList()));
                                    }
                                    else
                                    {
                                        chunkBadgeAndAccessRightDict.Add(activeBadgeInformation.BadgeObjectKey, new BadgeNotificationDataStructure(clonedBadgeInfo, new BadgeInformationEventArgs(ChangeType.Modified, null, new List<ObjectKey>() { clearanceFromCache.AccessRightObjectKey }, DataProcessing.GetAssocaitedControllers(clearanceFromCache))));
                                    }
                                }
                            }
                        }
                        foreach (ObjectKey personKey in personKeys)
                        {
                            ((PersonnelInformation)PersonCacheHelper.Instance.GetPersonnelInformation((int)personKey.Values[0]))?.RemovePersonClearances(clearanceFromCache.AccessRightObjectKey);
                        }
                        // The Deleted access-right event still reads controllers from the cached
                        // clearance object, before it is dropped from both caches on the next
                        // lines.
                        if (isCurrActive && badgesWithActivePersonExist)
                        {
                            _iBadgeAndAccessRightInformationProvider.RaiseAccessRightEvent(clearanceFromCache, new AccessRightEventArgs(ChangeType.Deleted, null, DataProcessing.GetAssocaitedControllers(clearanceFromCache)));
                        }
                        // Both caches are cleared last, after every notification has been built
                        // from the cached clearance.
                        AccessRightCacheHelper.RemoveAccessRightsFromCache(clearanceFromCache.AccessRightObjectKey);
                        FutureActiveExpireTimeCacheHelper.RemoveValueFromActiveExpireCacheByObjectKey(clearanceFromCache.AccessRightObjectKey);
                    }
                }
                else
                {
                    // Counts badges holding this clearance whose credential is currently active.
                    // It is reset for each clearance and decides below whether Created events are
                    // raised.
                    int count = 0;

                    // The clearance is found by ObjectID through the server connection. If none is
                    // found, a null key is passed to the repository.
                    var clearanceBase = ClientServerConnection.Instance.FindObject(typeof(ClearanceBase), "ObjectID= ?", clearanceObjKey) as DataServiceObject;
                    var allBadgeInformation = _badgeDetailsAndAccessRightRepository.GetAllBadgeDetailsByClearanceKey(clearanceBase?.ObjectKey);
                    // A clearance that no badge holds raises nothing and adds nothing to the
                    // processed list.
                    if (allBadgeInformation.Count == 0)
                    {
                        continue;
                    }

                    // The same integer ID is tried first as a Clearance key and then as a
                    // CustomClearance key.
                    var clearanceFromCache = (AccessRightInformation)AccessRightCacheHelper.GetAccessRightsFromCache(new ObjectKey(typeof(Clearance), clearanceObjKey)) ?? (AccessRightInformation)AccessRightCacheHelper.GetAccessRightsFromCache(new ObjectKey(typeof(CustomClearance), clearanceObjKey));
                    if (clearanceFromCache == null)
                    {
                        // This skips only this clearance; the remaining clearances and the batched
                        // badge notifications are still processed.
                        continue; // as we do not have a clearance we will not process it further.
                    }

                    bool isCurrActive = clearanceFromCache.IsActive;

                    foreach (var item in allBadgeInformation)
                    {
                        var badgeFromCache = BadgeCacheHelper.GetBadgeDetailsFromCache(item.Key);
                        var activeBadgedetails = BadgeAndAccessRightHelper.GetActiveBadge(badgeFromCache);

                        // First case: an active badge whose dictionary value is false and which
                        // holds more than one active clearance. It is counted and queued only if
                        // the clearance is active and the credential passes IsCredentialActive; a
                        // new entry is queued as Modified.
                        if (activeBadgedetails != null && !item.Value && BadgeAndAccessRightHelper.CountActiveClearanceInBadge(badgeFromCache) > 1)
                        {
                            if (isCurrActive && BadgeAndAccessRightHelper.IsCredentialActive(activeBadgedetails.ActivationTime, activeBadgedetails.ExpirationTime))
                            {
                                count++;
                                if (chunkBadgeAndAccessRightDict.ContainsKey(activeBadgedetails.BadgeObjectKey))
                                {
                                    var changedAccessRights = chunkBadgeAndAccessRightDict[activeBadgedetails.BadgeObjectKey].Args.ChangedAccessRights.ToList();
                                    var impactedControllers = chunkBadgeAndAccessRightDict[activeBadgedetails.BadgeObjectKey].Args.ImpactedControllers.ToList();
                                    changedAccessRights.Add(clearanceBase.ObjectKey);
                                    impactedControllers.AddRange(DataProcessing.GetAssocaitedControllers(activeBadgedetails.Person.AccessRightsInformation?.Where(x => (int)(x.AccessRightObjectKey).Values[0] == clearanceObjKey).Single()));
                                    // The existing change type is kept. The controller lists are
                                    // merged, and Single throws unless
                                    // exactly one access right matches the clearance key.
                                    chunkBadgeAndAccessRightDict[activeBadgedetails.BadgeObjectKey] = new BadgeNotificationDataStructure(activeBadgedetails, new BadgeInformationEventArgs(chunkBadgeAndAccessRightDict[activeBadgedetails.BadgeObjectKey].Args.ChangeType, null, changedAccessRights, impactedControllers.Distinct().ToList()));
                                }
                                else
                                {
                                    chunkBadgeAndAccessRightDict.Add(activeBadgedetails.BadgeObjectKey, new BadgeNotificationDataStructure(activeBadgedetails, new BadgeInformationEventArgs(ChangeType.Modified, null, new List<ObjectKey>() { activeBadgedetails.Person.AccessRightsInformation.Where(x => (int)(x.AccessRightObjectKey).Values[0] == clearanceObjKey).Select(x => x.AccessRightObjectKey).FirstOrDefault() }, DataProcessing.GetAssocaitedControllers(activeBadgedetails.Person.AccessRightsInformation?.Where(x => (int)(x.AccessRightObjectKey).Values[0] == clearanceObjKey).Single()))));
                                }
                            }
                        }
                        else if (isCurrActive && activeBadgedetails != null)
                        {
                            // Otherwise, any active badge is queued while the clearance is active.
                            // The count rises only for an active credential, yet the entry is
                            // queued either way, and the final loop filters it.
                            if (BadgeAndAccessRightHelper.IsCredentialActive(activeBadgedetails.ActivationTime, activeBadgedetails.ExpirationTime))
                            {
                                count++;
                            }

                            // An entry from an earlier clearance is merged; otherwise a new entry
                            // is added.
                            if (chunkBadgeAndAccessRightDict.ContainsKey(activeBadgedetails.BadgeObjectKey))
                            {
                                var changedAccessRights = chunkBadgeAndAccessRightDict[activeBadgedetails.BadgeObjectKey].Args.ChangedAccessRights.ToList();
                                var impactedControllers = chunkBadgeAndAccessRightDict[activeBadgedetails.BadgeObjectKey].Args.ImpactedControllers.ToList();
                                // The changed key is taken with FirstOrDefault from the cached
                                // badge's person. The controllers come from the active badge's
                                // person through Single, which throws unless exactly one access
                                // right matches.
                                changedAccessRights.Add(badgeFromCache.Person.AccessRightsInformation.Where(x => (int)(x.AccessRightObjectKey).Values[0] == clearanceObjKey).Select(x => x.AccessRightObjectKey).FirstOrDefault());
                                impactedControllers.AddRange(DataProcessing.GetAssocaitedControllers(activeBadgedetails.Person.AccessRightsInformation?.Where(x => (int)(x.AccessRightObjectKey).Values[0] == clearanceObjKey).Single()));
                                chunkBadgeAndAccessRightDict[activeBadgedetails.BadgeObjectKey] = new BadgeNotificationDataStructure(activeBadgedetails, new BadgeInformationEventArgs(chunkBadgeAndAccessRightDict[activeBadgedetails.BadgeObjectKey].Args.ChangeType, null, changedAccessRights, impactedControllers.Distinct().ToList()));
                            }
                            else
                            {
                                // A badge first seen here is queued as Created, unlike the
                                // Modified used in the first case.
                                chunkBadgeAndAccessRightDict.Add(activeBadgedetails.BadgeObjectKey, new BadgeNotificationDataStructure(activeBadgedetails, new BadgeInformationEventArgs(ChangeType.Created, null, new List<ObjectKey>() { badgeFromCache.Person.AccessRightsInformation.Where(x => (int)(x.AccessRightObjectKey).Values[0] == clearanceObjKey).Select(x => x.AccessRightObjectKey).FirstOrDefault() }, DataProcessing.GetAssocaitedControllers(activeBadgedetails.Person.AccessRightsInformation?.Where(x => (int)(x.AccessRightObjectKey).Values[0] == clearanceObjKey).Single()))));
                            }
                        }

                        // Every active clearance on the badge's person is recorded, not only the
                        // current one. The Distinct call on the next line keeps the list free of
                        // repeats.
                        processedClearanceKeys.AddRange(badgeFromCache.Person.AccessRightsInformation.Where(x => ((AccessRightInformation)x).IsActive).Select(x => (int)(x.AccessRightObjectKey).Values[0]));
                        processedClearanceKeys = processedClearanceKeys.Distinct().ToList();

                        if (!isCurrActive)
                        {
                            processedClearanceKeys.Remove(clearanceObjKey); // In case the clearance is not active and prior to that the clearance was mapped in cache then clearance is removed from the processed access rights.
                        }
                    }

                    // Each recorded clearance that was not cached at the start, has not been
                    // handled yet and belongs to this group gets one Created access-right event.
                    // The event is raised only if the current clearance counted an active
                    // credential and the recorded clearance is itself active.
                    foreach (var accId in processedClearanceKeys)
                    {
                        if (!activeClrKeys.Keys.Contains(accId) && !impactedClearanceKeys.Contains(accId) && doorTranskeys.Contains(accId))
                        {
                            AccessRightInformation accessRightInformation = (AccessRightInformation)AccessRightCacheHelper.GetAccessRightsFromCache(new ObjectKey(typeof(Clearance), accId)) ?? (AccessRightInformation)AccessRightCacheHelper.GetAccessRightsFromCache(new ObjectKey(typeof(CustomClearance), accId));
                            if (count > 0 && accessRightInformation.IsActive)
                            {
                                _iBadgeAndAccessRightInformationProvider.RaiseAccessRightEvent(accessRightInformation, new AccessRightEventArgs(ChangeType.Created, null, DataProcessing.GetAssocaitedControllers(accessRightInformation)));
                            }
                            // The key is marked even when no event was raised, so a later
                            // clearance with a nonzero count will not raise it either.
                            impactedClearanceKeys.Add(accId);
                        }
                    }
                }
            }

            // Queued badge events are raised only after every clearance is handled. Only badges
            // whose sender passes IsCredentialActive are raised; the rest are dropped without an
            // event.
            foreach (var badgeAndAcsRightDet in chunkBadgeAndAccessRightDict)
            {
                if (BadgeAndAccessRightHelper.IsCredentialActive(badgeAndAcsRightDet.Value.Sender.ActivationTime, badgeAndAcsRightDet.Value.Sender.ExpirationTime))
                {
                    _iBadgeAndAccessRightInformationProvider.RaiseBadgeEvent(badgeAndAcsRightDet.Value.Sender, badgeAndAcsRightDet.Value.Args);
                }
            }
        }
        #endregion
    }
}
