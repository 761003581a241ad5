/*
 * Keeps the cached access-right data, the person cache and downstream badge and access-right
 * events in step with clearance changes reported through CrossFire. ClearanceItemCreatedDeleted
 * runs once per changed clearance item and shares the instance fields clearanceItemChangedCounter,
 * itemRemovedAddedCounter and RelevantDoorAction across those calls. When a transaction reports a
 * nonzero change count, it does the real work only on the call that reaches that count; with a
 * count of zero, each call is processed on its own. It then compares repository details with the
 * cached clearance and raises Deleted, Modified or Created events. ClearanceDeleteHandler hands a
 * deleted clearance's cached record to AccessRightDeleted, and UpdateObject copies a clearance's
 * name, dates and status onto an existing access-right object.
 */
using JALBERIO.CCURE9000.P2000.Integration.Driver.Shared;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Cache;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Common;
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.Collections.Generic;
using System.Linq;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight
{
    partial class CrossfireNotificationHandler
    {
        /// <summary>
        /// Mutates oldObject in place and returns the same instance, so callers holding the cached
        /// reference see the change. The cast throws if oldObject is another
        /// IAccessRightInformation implementation.
        /// </summary>
        private static IAccessRightInformation UpdateObject(IAccessRightInformation oldObject, Clearance clearance)
        {
            // The helper turns the raw dates and use flags into the effective activation and
            // expiry times plus a status. IsActive below is true only when that status is
            // ActiveExpireFlag.Active.
            ObjectActiveExpireTimeAndStatus objectActiveExpireTimeAndStatus = BadgeAndAccessRightHelper.GetAccessRightTimeAndStatus(clearance.ActivationDate, clearance.ExpirationDate, clearance.UseActivationDate, clearance.UseExpirationDate);
            AccessRightInformation accessRightInformation = (AccessRightInformation)oldObject;
            accessRightInformation.Name = clearance.Name;
            accessRightInformation.ActivateOn = objectActiveExpireTimeAndStatus.ActiveDateTime;
            accessRightInformation.ExpireOn = objectActiveExpireTimeAndStatus.ExpireDateTime;
            accessRightInformation.UseActivationDate = clearance.UseActivationDate;
            accessRightInformation.UseExpirationDate = clearance.UseExpirationDate;
            accessRightInformation.IsActive = objectActiveExpireTimeAndStatus.ActiveExpireStatus == ActiveExpireFlag.Active;
            return accessRightInformation;
        }

        /// <summary>
        /// Handles clearance items being added to or removed from a clearance. Depending on the
        /// item state and transaction counters, it updates cached details, removes badges, persons
        /// and caches when a clearance is emptied, and raises the matching events.
        /// </summary>
        private void ClearanceItemCreatedDeleted(object sender, EventArgs e)
        {
            try
            {
                // Collects persons whose custom clearance details changed, so badge change events
                // can be raised for them after the cache is updated.
                Dictionary<ObjectKey, AccessRightInformation> personsToReindex = new Dictionary<ObjectKey, AccessRightInformation>();

                // This handler runs once for each change in a clearance transaction.
                // clearanceItemChangedCounter counts those calls, and the real work happens only
                // on the call where it equals NumberOfChangesThisTransaction. If the sender is not
                // a ClearanceItem, or the counter has already reached or passed a nonzero total, all
                // transaction state is reset so the next transaction starts from zero.
                if (!(sender is ClearanceItem clearanceItem) || clearanceItem.NumberOfChangesThisTransaction > 0 && clearanceItemChangedCounter >= clearanceItem.NumberOfChangesThisTransaction)
                {
                    clearanceItemChangedCounter = 0;
                    itemRemovedAddedCounter = 0;
                    RelevantDoorAction = false;
                    return;
                }
                // Incremented before any other check, so the call where it equals
                // NumberOfChangesThisTransaction is the last one. Example: with 3 changes, calls 1
                // and 2 return early and call 3 goes on.
                clearanceItemChangedCounter++;
                // A newly added item that points at a door gets the door checks below. Removed
                // items and items without a door skip straight to the final-call check.
                if (clearanceItem.DoorID > 0 && clearanceItem.State == ObjectState.New)
                {
                    // A value of 1 means an earlier non-final call in this transaction passed
                    // through the early return further down. Raising it to 2 marks the transaction
                    // as mixing item kinds, which sends a New item into the else branch of the
                    // main comparison later.
                    if (itemRemovedAddedCounter == 1)
                    {
                        itemRemovedAddedCounter = 2;
                    }
                    if (!DoorDataCacheHelper.Instance.DoorExistsInCache(clearanceItem.DoorID))
                    {
                        // Stops here on the final call, or on a call with a change count of zero,
                        // when the door is not cached, no earlier item hit a cached door and the
                        // transaction is not mixed. RelevantDoorAction is already false in that
                        // case, so only the two counters need resetting.
                        if ((clearanceItem.NumberOfChangesThisTransaction == clearanceItemChangedCounter || clearanceItem.NumberOfChangesThisTransaction == 0) && (!RelevantDoorAction && itemRemovedAddedCounter < 2))
                        {
                            clearanceItemChangedCounter = 0;
                            itemRemovedAddedCounter = 0;
                            return;
                        }
                    }
                    else
                    {
                        // Remembers for later calls in the same transaction that at least one item
                        // referenced a cached door.
                        RelevantDoorAction = true;
                    }
                    // A non-final call for a door item returns without touching
                    // itemRemovedAddedCounter, so door additions alone never set the mixed marker.
                    if (clearanceItem.NumberOfChangesThisTransaction != 0 && clearanceItemChangedCounter != clearanceItem?.NumberOfChangesThisTransaction)
                    {
                        return;
                    }
                    // If the server no longer knows the door, the whole transaction is dropped and
                    // all three state fields are reset.
                    if (ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(Door), clearanceItem.DoorID)) as DataServiceObject == null)
                    {
                        clearanceItemChangedCounter = 0;
                        RelevantDoorAction = false;
                        itemRemovedAddedCounter = 0;
                        return;
                    }
                }
                if (clearanceItem.NumberOfChangesThisTransaction != 0 && clearanceItemChangedCounter != clearanceItem?.NumberOfChangesThisTransaction)
                {
                    // Records that a non-door-addition item was seen before the final call. A
                    // later New door item turns this into 2.
                    itemRemovedAddedCounter = 1;
                    return;
                }
                // From here on this is the final call. itemRemovedAddedCounter is still needed for
                // the branch choice below, and each branch resets it itself.
                clearanceItemChangedCounter = 0;
                RelevantDoorAction = false;
                var clearanceKey = clearanceItem?.ClearanceKey;
                // With a change count of zero, the key is built as a CustomClearance key from
                // ClearanceID instead of using the item's ClearanceKey.
                if (clearanceItem?.NumberOfChangesThisTransaction == 0)
                {
                    clearanceKey = new ObjectKey(typeof(CustomClearance), clearanceItem.ClearanceID);
                }
                // Current details from the repository. They are compared against the cached
                // details to detect what changed.
                var clearanceDetails = _badgeDetailsAndAccessRightRepository.GetClearanceDetailsByClearanceId(clearanceItem.ClearanceID);
                // && binds tighter than ||. The first branch runs for a New item when the
                // transaction is not mixed, or whenever the clearance has no details left.
                if (clearanceItem.State == ObjectState.New && itemRemovedAddedCounter < 2 || clearanceDetails.Count == 0)
                {
                    itemRemovedAddedCounter = 0;
                    var clearanceFromCache = (AccessRightInformation)AccessRightCacheHelper.GetAccessRightsFromCache(clearanceKey);
                    if (clearanceFromCache == null)
                    {
                        // An uncached clearance has nothing to update or notify, so the call ends
                        // here.
                        return;
                    }
                    // Read before the badge loop changes any person data, so later event decisions
                    // use the clearance's state as it was on entry.
                    var clearanceStatus = clearanceFromCache.IsActive;
                    var badgeDetailsByClearanceKey = _cacheRepository.GetBadgeDetailsByAccessRightObjectKey(clearanceKey);
                    // True if any badge holding this clearance is currently inside its activation
                    // and expiry window.
                    var badgeActiveTime = badgeDetailsByClearanceKey.Any(x => BadgeAndAccessRightHelper.IsCredentialActive(x.ActivationTime, x.ExpirationTime));
                    // No details remain, so the clearance is handled as deleted: it is detached
                    // from badges and persons, then removed from both caches.
                    if (clearanceDetails.Count == 0)
                    {
                        // Person keys are gathered before the loop, because the loop replaces each
                        // person's access-right list.
                        var peoples = badgeDetailsByClearanceKey.Select(x => x.Person.PersonKey).ToList().Distinct();

                        foreach (var badge in badgeDetailsByClearanceKey)
                        {
                            var activeBadge = BadgeAndAccessRightHelper.GetActiveBadge(badge);
                            // Without an active badge, no event is raised. The badge and its
                            // person are removed only when the person holds at most one clearance.
                            if (activeBadge == null)
                            {
                                var activeClearanceCount = badge.Person.AccessRightsInformation.Count();
                                if (activeClearanceCount <= 1)
                                {
                                    RemoveBadgeAndAssociatedPerson(badge);
                                }
                            }
                            else
                            {

                                // Builds a new list without this clearance and assigns it, so the
                                // person's clearances no longer include it.
                                var accessRightInformations = activeBadge.Person.AccessRightsInformation.Where(x => x.AccessRightObjectKey != clearanceFromCache.AccessRightObjectKey).ToList();
                                activeBadge.Person.AccessRightsInformation = accessRightInformations;

                                // The person is left with no clearances. A Deleted badge event
                                // goes out only if the clearance was active, naming the distinct
                                // controllers from its cached details.
                                if (!activeBadge.Person.AccessRightsInformation.Any() || activeBadge.Person.AccessRightsInformation.Count() == 1 && activeBadge.Person.AccessRightsInformation.Any(x => x.AccessRightObjectKey == clearanceFromCache.AccessRightObjectKey))
                                {
                                    if (clearanceStatus)
                                    {
                                        _iBadgeAndAccessRightInformationProvider.RaiseBadgeEvent(activeBadge, new BadgeInformationEventArgs(ChangeType.Deleted, null, new List<ObjectKey>()
                                            {
                                                clearanceFromCache.AccessRightObjectKey
                                            }, clearanceFromCache?.Details.Select(x => x.ControllerObjectKey).Distinct().ToList()));
                                    }

                                    // Counts clearances through the person reached from the loop's
                                    // badge, not from activeBadge.
                                    var activeClearanceCount = badge.Person.AccessRightsInformation.Count();

                                    if (activeClearanceCount <= 1)
                                    {
                                        RemoveBadgeAndAssociatedPerson(badge);
                                    }
                                }
                                else
                                {
                                    // The person keeps other clearances, so the badge is reported
                                    // as Modified instead of Deleted.
                                    if (clearanceStatus)
                                    {
                                        _iBadgeAndAccessRightInformationProvider.RaiseBadgeEvent(activeBadge, new BadgeInformationEventArgs(ChangeType.Modified, null, new List<ObjectKey>()
                                            {
                                                clearanceFromCache.AccessRightObjectKey
                                            }, clearanceFromCache?.Details.Select(x => x.ControllerObjectKey).Distinct().ToList()));
                                    }
                                }
                            }
                        }
                        // Removes the clearance from each affected person's cached personnel
                        // record. The first key value is used as the integer person id.
                        foreach (var id in peoples)
                        {
                            var personInformation = (PersonnelInformation)PersonCacheHelper.Instance.GetPersonnelInformation((int)id.Values[0]);
                            personInformation?.RemovePersonClearances(clearanceFromCache.AccessRightObjectKey);
                        }

                        // The non-short-circuit & gives the same result as && here; both flags
                        // must be true for the Deleted access-right event.
                        if (clearanceStatus & badgeActiveTime)
                        {
                            _iBadgeAndAccessRightInformationProvider.RaiseAccessRightEvent(clearanceFromCache, new AccessRightEventArgs(ChangeType.Deleted, null, clearanceFromCache?.Details.Select(x => x.ControllerObjectKey).Distinct().ToList()));
                        }
                        // Both cache removals happen even when no event was raised. The return
                        // skips the reindex step at the end.
                        AccessRightCacheHelper.RemoveAccessRightsFromCache(clearanceFromCache.AccessRightObjectKey);
                        FutureActiveExpireTimeCacheHelper.RemoveValueFromActiveExpireCacheByObjectKey(clearanceFromCache.AccessRightObjectKey);
                        return;
                    }
                    // Decides from the old cached details and the new repository details whether
                    // the change warrants a notification.
                    if (isValidForNotification(clearanceFromCache.Details.Cast<AccessRightDetails>().ToList(), clearanceDetails))
                    {
                        // Impacted controllers are worked out from the old and new details before
                        // the backing field is overwritten. Reversing these two steps would
                        // compare the new details against themselves.
                        var impactedControllers = GetAllImpactedControllers(clearanceFromCache.Details.ToList(),
                            clearanceDetails);
                        clearanceFromCache.DetailsBackingFiled = clearanceDetails.Cast<IAccessRightDetails>().ToList();

                        if (clearanceStatus & badgeActiveTime)
                        {
                            _iBadgeAndAccessRightInformationProvider.RaiseAccessRightEvent(clearanceFromCache, new AccessRightEventArgs(ChangeType.Modified, null, impactedControllers.ToList()));
                        }
                    }
                }
                else
                {
                    // Reached for removed items, for New items in a mixed transaction, and for
                    // updates where details remain.
                    itemRemovedAddedCounter = 0;
                    AccessRightInformation accessRightInformation =(AccessRightInformation)AccessRightCacheHelper.GetAccessRightsFromCache(clearanceKey);
                    if (accessRightInformation != null)
                    {
                        // True when any badge linked to this access right is currently inside its
                        // active window.
                        var accessRightActiveTime = _iBadgeAndAccessRightInformationProvider.GetAllBadgeInformationByAccessRightObjectKey(accessRightInformation.AccessRightObjectKey).Any(x => BadgeAndAccessRightHelper.IsCredentialActive(x.ActivationTime, x.ExpirationTime));
                        if (isValidForNotification(accessRightInformation.Details.Cast<AccessRightDetails>().ToList(), clearanceDetails))
                        {
                            var impactedControllers = GetAllImpactedControllers(accessRightInformation.Details.ToList(), clearanceDetails);

                            accessRightInformation.DetailsBackingFiled = clearanceDetails.Cast<IAccessRightDetails>().ToList();
                            // A custom clearance is tied to a person. If that person's
                            // sorted-change flag is set, they are queued for a badge change event
                            // after the main work.
                            if (accessRightInformation.AccessRightObjectKey.ClassType == typeof(CustomClearance))
                            {
                                var person = (PersonnelInformation)PersonCacheHelper.Instance.GetPersonInformationsbyAccessRight(accessRightInformation).FirstOrDefault();

                                if (BadgeAndAccessRightSortingHelper.GetSortedPersonChangeFlag(person.PersonKey))
                                {
                                    personsToReindex.Add(person.PersonKey, accessRightInformation);
                                }
                            }
                            // The Modified event needs both an active clearance and at least one
                            // badge inside its active window.
                            if (accessRightInformation.IsActive && accessRightActiveTime)
                            {
                                _iBadgeAndAccessRightInformationProvider.RaiseAccessRightEvent(accessRightInformation, new AccessRightEventArgs(ChangeType.Modified, null, impactedControllers.ToList()));
                            }
                        }
                    }
                    else
                    {
                        // The clearance is not in the cache under this key. Badges holding it are
                        // walked and counted, and a Created event follows if any active badge was
                        // found.
                        var activeBadgeCountBadge = 0;
                        var badgeDetailsByClearanceKey = _badgeDetailsAndAccessRightRepository.GetAllBadgeDetailsByClearanceKey(clearanceItem.ClearanceKey);
                        // Repeats the cache lookup. If the entry is still missing, the call ends
                        // without notifications.
                        accessRightInformation = (AccessRightInformation)AccessRightCacheHelper.GetAccessRightsFromCache(clearanceKey);
                        if(accessRightInformation == null)
                        {
                            return;
                        }
                        var accessRightStatus = accessRightInformation.IsActive;

                        foreach (var badge in badgeDetailsByClearanceKey)
                        {
                            var original = BadgeCacheHelper.GetBadgeDetailsFromCache(badge.Key);
                            // Sorts the person's clearances in the cached original before cloning,
                            // so the clone carries the sorted order.
                            BadgeAndAccessRightSortingHelper.SortPersonbyPersonObjectKey(original.Person.PersonKey);
                            var clone = ((BadgeInformation)original).Clone();
                            // Gives the clone its own copy of the access-right list, so the event
                            // payload does not share the cached list.
                            clone.Person.AccessRightsInformation = clone.Person.AccessRightsInformation.ToList();

                            // For a badge whose flag is false and that holds more than one active
                            // clearance, a Modified badge event is raised, but only when the
                            // clearance and the badge are both active.
                            if (!badge.Value && BadgeAndAccessRightHelper.CountActiveClearanceInBadge(original) > 1)
                            {
                                if (accessRightStatus && BadgeAndAccessRightHelper.IsCredentialActive(clone.ActivationTime, clone.ExpirationTime))
                                {
                                    _iBadgeAndAccessRightInformationProvider.RaiseBadgeEvent(clone, new BadgeInformationEventArgs(ChangeType.Modified, null, new List<ObjectKey>() { accessRightInformation.AccessRightObjectKey }, DataProcessing.GetAssocaitedControllers(accessRightInformation)));
                                    activeBadgeCountBadge++;
                                }
                                // A badge event was just handled for this person, so they are
                                // dropped from the end-of-method reindex.
                                if (personsToReindex.ContainsKey(clone.Person.PersonKey))
                                {
                                    personsToReindex.Remove(clone.Person.PersonKey);
                                }
                            }
                            else if (accessRightStatus)
                            {
                                // In this branch, only active badges count toward the Created
                                // event, but the credential notification below is sent for every
                                // badge.
                                if (BadgeAndAccessRightHelper.IsCredentialActive(clone.ActivationTime, clone.ExpirationTime))
                                {
                                    activeBadgeCountBadge++;
                                }
                                // Tells the credential notification path that this access right
                                // exists on the badge.
                                var affectedCredentialToNotification = new Dictionary<ObjectKey, AccessRightsNotificationAction> { { accessRightInformation.AccessRightObjectKey, AccessRightsNotificationAction.Exist } };
                                NotificationForCredentialAndAccessRight(new Tuple<IBadgeInformation, Dictionary<ObjectKey, AccessRightsNotificationAction>>(original, affectedCredentialToNotification));
                                if (personsToReindex.ContainsKey(original.Person.PersonKey))
                                {
                                    personsToReindex.Remove(clone.Person.PersonKey);
                                }
                            }
                        }

                        // Created is raised only if the clearance is active and at least one
                        // active badge was counted.
                        if (accessRightStatus && activeBadgeCountBadge > 0)
                        {
                            _iBadgeAndAccessRightInformationProvider.RaiseAccessRightEvent(accessRightInformation, new AccessRightEventArgs(ChangeType.Created, null, DataProcessing.GetAssocaitedControllers(accessRightInformation)));
                        }
                    }
                }
                if (personsToReindex.Any())
                {
                    foreach (var persontoReindex in personsToReindex)
                    {
                        // Raises one badge change event per queued person, carrying the clearance
                        // that changed for them.
                        RaisebadgeChangeEventByPerson(persontoReindex.Key, new List<IAccessRightInformation> { persontoReindex.Value });
                    }
                }

            }

            catch (Exception ex)
            {
                // Any exception is logged with its message and swallowed. The transaction counters
                // keep whatever values they had when it was thrown.
                _log.Error($"SCL-E9190: {ex.Message}");
            }
        }
        /// <summary>
        /// Reacts to a whole clearance being deleted. Only clearances present in the access-right
        /// cache are passed on to AccessRightDeleted.
        /// </summary>
        private void ClearanceDeleteHandler(object sender, EventArgs e)
        {
            try
            {
                
                if (!(sender is Clearance clearance))
                {
                    return;
                }
                
                // The lookup uses the clearance's own ObjectKey. A clearance missing from the
                // cache produces no notifications.
                var clearanceInformation = AccessRightCacheHelper.GetAccessRightsFromCache(clearance.ObjectKey);
                if (clearanceInformation == null)
                {
                    return;
                }
                AccessRightDeleted(clearanceInformation);
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so the event source never sees the exception.
                _log.Error("SCL-E6717: " + ex.Message);
            }
        }
    }
}
