/*
 * Keeps the badge, person and access-right caches in step with credential and clearance change
 * notifications, and tells listeners through the badge-and-access-right provider. A credential
 * change is sorted in a fixed order: disable, lost or stolen flags lead to deletion; an uncached
 * badge leads to creation; a PersonnelID change leads to creation or deletion; an unchanged
 * last-update time is ignored; date changes go to the time-based notifiers; any other change
 * updates the cached badge and raises a Modified badge event. A clearance change branches on
 * whether the cached access right is active and whether the clearance is now active, valid or
 * neither. Each handler with a try block catches every exception and logs its message under its
 * own code, so a failure ends only that notification.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.Core;
using JALBERIO.CCURE9000.P2000.Integration.Driver.Shared;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Cache;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Common;
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight
{
    internal partial class CrossfireNotificationHandler
    {
        /// <summary>
        /// This function handles badge deletion.
        /// </summary>
        /// <param name="sender">Credential change information</param>
        /// <param name="e">Credential change event arguments</param>
        private void CredentialDeleted(object sender, EventArgs e)
        {
            try
            {
                // The changed credential arrives as the sender; any other sender type ends the
                // handler without touching the caches.
                var changedCredential = sender as Credential;
                if (changedCredential == null)
                {
                    return;
                }

                // The cache is the only source used here, so a credential whose badge was never
                // cached has nothing to remove or announce.
                var badge =
                    _cacheRepository.GetBadgeDetailByBadgeObjectKey(changedCredential.ObjectKey);
                if (badge == null)
                {
                    return;
                }
                var badgeWithSingleActiveAccessRight = BadgeAndAccessRightHelper.GetActiveBadge(badge);

                // The Deleted badge event is sent only when GetActiveBadge returns a badge whose
                // person still has at least one access right; the cache removal below runs either
                // way.
                if (badgeWithSingleActiveAccessRight != null && badgeWithSingleActiveAccessRight.Person.AccessRightsInformation.Any())
                {
                    var associatedCC = DataProcessing.GetAssocaitedControllers(badgeWithSingleActiveAccessRight);
                    // The event carries no changed-property list (null), the keys of every access
                    // right of the person and the controllers linked to that badge.
                    var myEventArgs = new BadgeInformationEventArgs(ChangeType.Deleted, null,
                        badgeWithSingleActiveAccessRight.Person.AccessRightsInformation.Select(x => x.AccessRightObjectKey)
                            .ToList(), associatedCC);
                    _iBadgeAndAccessRightInformationProvider.RaiseBadgeEvent(badgeWithSingleActiveAccessRight, myEventArgs);
                }

                // Runs before RaiseAccessRightEvent, which decides for each access right from the
                // badges the cache repository still lists for it.
                RemoveBadgeAndAssociatedPerson(badge);
                // ToList takes a snapshot of the person's access rights, which the loop in
                // RaiseAccessRightEvent then walks.
                RaiseAccessRightEvent(badge.Person.AccessRightsInformation.ToList());
            }
            catch (Exception credentialDeletingException)
            {
                _log.Error("SCL-E5570: " + credentialDeletingException.Message);
            }
        }

        /// <summary>
        /// Removes the badge's entry from the activation and expiry cache and the badge itself,
        /// then the person if no cached badge of that person remains.
        /// </summary>
        private void RemoveBadgeAndAssociatedPerson(IBadgeInformation badge)
        {
            try
            {
                FutureActiveExpireTimeCacheHelper.RemoveValueFromActiveExpireCacheByObjectKey(badge.BadgeObjectKey);
                // The badge must be gone before the check below, or it would count as the person's
                // remaining badge and the person would never be removed.
                BadgeCacheHelper.RemoveBadgeFromCache(badge.BadgeObjectKey);
                //Remove associated person from cache if no other badge associated with person
                if (!BadgeCacheHelper.GetBadgeDetailsByPersonnelObjectKey(badge.Person.PersonKey).Any())
                {
                    // The person cache is keyed by the first value of the person key cast to int;
                    // if that cast throws, the catch logs SCL-E7115 and the person stays cached.
                    PersonCacheHelper.Instance.RemovePersonFromCache((int)badge.Person.PersonKey.Values[0]);
                }
            }
            catch (Exception removeBadgeException)
            {
                _log.Error("SCL-E7115: " + removeBadgeException.Message);
            }
        }

        /// <summary>
        /// This function raises the Access Right Deleted event
        /// </summary>
        /// <param name="accessRightsInfo">Describes access right information</param>
        private void RaiseAccessRightEvent(IEnumerable<IAccessRightInformation> accessRightsInfo)
        {
            try
            {
                // Only access rights that no cached badge still references are handled; one still
                // held by any badge is left untouched.
                foreach (var accessRight in accessRightsInfo)
                {
                    //If access right not associated with it any badge details then remove it from cache else raise delete event
                    if (_cacheRepository.GetBadgeDetailsByAccessRightObjectKey(accessRight.AccessRightObjectKey).Count() < 1)
                    {
                        // The cast means each item must be an AccessRightInformation; any other
                        // implementation throws and the catch ends the loop for the remaining
                        // items.
                        if (((AccessRightInformation)accessRight).IsActive)
                        {
                            // A Deleted event goes out only for an active access right; an
                            // inactive one is dropped from the caches silently.
                            _iBadgeAndAccessRightInformationProvider.RaiseAccessRightEvent(accessRight, new AccessRightEventArgs(ChangeType.Deleted, null, DataProcessing.GetAssocaitedControllers(accessRight)));
                        }

                        // Both the access-right cache and its activation and expiry entry are
                        // cleared for every unreferenced access right, active or not.
                        AccessRightCacheHelper.RemoveAccessRightsFromCache(accessRight.AccessRightObjectKey);
                        FutureActiveExpireTimeCacheHelper.RemoveValueFromActiveExpireCacheByObjectKey(accessRight.AccessRightObjectKey);
                    }
                }
            }
            catch (Exception accessRightException)
            {
                _log.Error("SCL-E8548: " + accessRightException.Message);
            }
        }
        
        /// <summary>
        /// The order of the checks below decides which path a change takes, since each path returns
        /// once it has run.
        /// </summary>
        private void CredentialChanged(object sender, EventArgs e)
        {
            try
            {
                // Filled only on the plain-modification path near the end of the method, where it
                // is reduced with Distinct.
                var associatedControllers = new List<ObjectKey>();

                var myEventArgs = e as ObjectChangedEventArgs;
                var changedCredential = sender as Credential;

                // Notifications with no event args of the expected type, no changed properties or
                // a non-Credential sender are ignored.
                if (myEventArgs == null || myEventArgs.ChangedProperties.Length == 0 || changedCredential == null)
                    return;

                var changedProperties = myEventArgs.ChangedProperties.Select(x => x.Property).
                    ToList();

                //If Deactivate or Lost or Stolen is set to true
                if (myEventArgs["Disabled"]?.NewValue.ToString() == "True" || myEventArgs["Lost"]?.NewValue.ToString() == "True" || myEventArgs["Stolen"]?.NewValue.ToString() == "True")
                {
                    // The flags are compared as the string "True", so any of the three becoming
                    // true sends the same sender and args to CredentialDeleted before any other
                    // check runs.
                    CredentialDeleted(sender, e);
                    return;
                }

                //  The changed credential has Credential type badge Object Key, compare this key with the badge info from the cache,
                // If the badge cache doesn't contain badge info, calls Badge Created function
                var cachedBadge = _cacheRepository.GetBadgeDetailByBadgeObjectKey(changedCredential.ObjectKey);

                if (cachedBadge == null)
                {
                    // A credential not yet in the cache is handed to CredentialCreated with the
                    // same sender and args, whatever properties changed.
                    CredentialCreated(sender, e);
                    return;
                }

                //  In the credential event args, checks if PersonnelID property changed; if it is not the default, calls Badge created function otherwise calls deleted function
                if (changedProperties.Contains("PersonnelID"))
                {
                    // The new PersonnelID is compared as text: for example 1234 goes to
                    // CredentialCreated, while exactly 1000 goes to CredentialDeleted.
                    if ((myEventArgs["PersonnelID"].NewValue).ToString() != "1000")
                        CredentialCreated(sender, e);
                    else
                        CredentialDeleted(sender, e);
                    return;
                }

                //  If event fires for same credential and contains same lastupdated time, returns without taking any actions
                if (BadgeCacheHelper.GetBadgeDetailsFromCache(changedCredential.ObjectKey) != null && DataProcessing.AreDateTimeEquals(BadgeCacheHelper.GetBadgeDetailsFromCache(changedCredential.ObjectKey).LastUpdateUTCTime, changedCredential.LastModifiedTime))
                {
                    // A repeat notification whose last-modified time equals the cached badge's
                    // last update time is dropped here, before any date or property handling.
                    return;
                }

                //  In the credential event args, checks if ActiveExpireTime changed property is available
                //in event Args
                if (changedProperties.Contains("ActivationDateTime") || changedProperties.Contains("ExpirationDateTime"))
                {
                    IBadgeInformation badge = _cacheRepository.GetBadgeDetailByBadgeObjectKey(changedCredential.ObjectKey);
                    // The status is worked out from the credential's new activation and expiration
                    // times, not from the cached badge.
                    var badgeActiveExpireTimeAndStatus = BadgeAndAccessRightHelper.GetBadgeTimeAndStatus(changedCredential.ActivationDateTime, changedCredential.ExpirationDateTime);
                    //Previous Credential status and updated status
                    if (badge == null && badgeActiveExpireTimeAndStatus.ActiveExpireStatus != ActiveExpireFlag.InValid)
                    {
                        //Credential became valid from invalid
                        var details = _badgeDetailsAndAccessRightRepository.GetBadgeByBadgeObjectKey(changedCredential.ObjectKey);
                        // The repository lookup returns a tuple whose first item holds the badge
                        // details; a null tuple or badge, or a person without access rights, ends
                        // the handler.
                        if (details == null)
                        {
                            return;
                        }
                        var badgeDetails = details.Item1;

                        if (badgeDetails == null || !badgeDetails.Person.AccessRightsInformation.Any())
                        {
                            return;
                        }
                        // The whole tuple, not only the badge, is passed on for the credential and
                        // access-right notifications.
                        NotificationForCredentialAndAccessRight(details);
                        return;
                    }
                    //other time change events
                    NotificationOnCredentialChange(badge, changedCredential, badgeActiveExpireTimeAndStatus);
                    return;
                }

                var cachedBadgeDetails =
                    _cacheRepository.GetBadgeDetailByBadgeObjectKey(changedCredential.ObjectKey);
                if (cachedBadgeDetails == null)
                {
                    return;
                }
                // The controllers are collected before Updatebadge runs, so they come from the
                // badge as it was before this change.
                associatedControllers.AddRange(DataProcessing.GetAssocaitedControllers(cachedBadgeDetails));
                //Update existing badge with new value
                ((BadgeInformation)cachedBadgeDetails).Updatebadge(changedCredential);
                

                //Credential changed event
                const ChangeType changedType = ChangeType.Modified;
                // Only changed properties that also appear in _credentialNotificationList are
                // reported; for example changes to A and B with only B in the list report just B.
                var changedPropertyNames = changedProperties.Intersect(_credentialNotificationList).ToList();
                var credentialEventArgs = new BadgeInformationEventArgs(changedType, changedPropertyNames,
                    cachedBadgeDetails.Person.AccessRightsInformation.Select(x=>x.AccessRightObjectKey).ToList(), associatedControllers.Distinct().ToList());

                var badgeWithSingleActiveAccessRight = BadgeAndAccessRightHelper.GetActiveBadge(cachedBadgeDetails);
                // The cached badge has already been updated, even when GetActiveBadge returns null
                // and no event is sent.
                if (badgeWithSingleActiveAccessRight != null)
                {
                    _iBadgeAndAccessRightInformationProvider.RaiseBadgeEvent(badgeWithSingleActiveAccessRight, credentialEventArgs);
                }
            }
            catch (Exception credentialChangingException)
            {
                _log.Error("SCL-E9447: " + credentialChangingException.Message);
            }
        }

        #region Clearance Event

        private void ClearanceChanged(object sender, EventArgs args)
        {
            try
            {
                var myEventArgs = args as ObjectChangedEventArgs;
                // The direct cast means a sender that is not a Clearance throws, and the catch
                // logs SCL-E1047.
                var clearance = (Clearance)sender;
                // The access right is cached under the clearance key; null means this clearance
                // has no cached access right yet and goes to the else branch below.
                var accessRights = AccessRightCacheHelper.GetAccessRightsFromCache(clearance.ObjectKey);

                if (accessRights != null) //clearance can be created and updated but without permission
                {
                    // Together the cached IsActive flag and the clearance's new dates pick one of
                    // six outcomes: each side has an active, a valid but not active, and a neither
                    // branch.
                    if (((AccessRightInformation)accessRights).IsActive)//Currently Active Clearance Event will be raised here
                    {
                        if (BadgeAndAccessRightHelper.IsClearanceActive(clearance.ActivationDate, clearance.ExpirationDate, clearance.UseActivationDate, clearance.UseExpirationDate))
                        {
                            var aTempAccessRight = UpdateObject(accessRights, clearance);
                            // The old activation and expiry entry is removed and a new one added
                            // from the updated dates, so the schedule follows the new activation
                            // and expiration.
                            FutureActiveExpireTimeCacheHelper.RemoveValueFromActiveExpireCacheByObjectKey(aTempAccessRight.AccessRightObjectKey);
                            BadgeAndAccessRightHelper.FillAccessRightActiveExpireTimeList(aTempAccessRight.ActivateOn, aTempAccessRight.ExpireOn, aTempAccessRight.AccessRightObjectKey);

                            // On a name change every person holding this access right gets a badge
                            // change event, so listeners reload that person's full access-right
                            // details.
                            if (myEventArgs.Contains("Name"))
                            {
                                //As Id contains rightName and Badge contains accessrightID, do needful
                                var badgesinfos = PersonCacheHelper.Instance.GetPersonInformationsbyAccessRight(accessRights);
                                foreach (var pinfo in badgesinfos)
                                {
                                    //A badge event is triggered and it refreshes the complete access-badge right details
                                    RaisebadgeChangeEventByPerson(pinfo.PersonKey, new List<IAccessRightInformation>() { accessRights });
                                }
                            }

                            // The reported properties are the changed ones filtered by
                            // _clearanceNotificationProperties; when the args are not
                            // ObjectChangedEventArgs the list is null.
                            _iBadgeAndAccessRightInformationProvider.RaiseAccessRightEvent(aTempAccessRight, new AccessRightEventArgs(ChangeType.Modified,  myEventArgs?.ChangedProperties.Select(x => x.Property).ToList().Intersect(_clearanceNotificationProperties).ToList(), DataProcessing.GetAssocaitedControllers(aTempAccessRight)));
                        }
                        else if (BadgeAndAccessRightHelper.IsClearanceValid(clearance.ActivationDate, clearance.ExpirationDate, clearance.UseActivationDate, clearance.UseExpirationDate))
                        {
                            var aTempAccessRight = UpdateObject(accessRights, clearance);
                            FutureActiveExpireTimeCacheHelper.RemoveValueFromActiveExpireCacheByObjectKey(aTempAccessRight.AccessRightObjectKey);
                            BadgeAndAccessRightHelper.FillAccessRightActiveExpireTimeList(aTempAccessRight.ActivateOn, aTempAccessRight.ExpireOn, aTempAccessRight.AccessRightObjectKey);
                            // An active access right whose clearance is now valid but not active
                            // goes through AccessRightBecameFutureActive, which uses the Deleted
                            // change type.
                            AccessRightBecameFutureActive(aTempAccessRight);
                        }
                        else
                        {
                            // A clearance that is neither active nor valid is treated as removed
                            // through AccessRightDeleted.
                            AccessRightDeleted(accessRights); //Becomes Invalid
                        }
                    }
                    else //Access right is currently inactive
                    {
                        if (BadgeAndAccessRightHelper.IsClearanceActive(clearance.ActivationDate, clearance.ExpirationDate, clearance.UseActivationDate, clearance.UseExpirationDate))
                        {
                            var aTempAccessRight = UpdateObject(accessRights, clearance);
                            FutureActiveExpireTimeCacheHelper.RemoveValueFromActiveExpireCacheByObjectKey(aTempAccessRight.AccessRightObjectKey);
                            BadgeAndAccessRightHelper.FillAccessRightActiveExpireTimeList(aTempAccessRight.ActivateOn, aTempAccessRight.ExpireOn, aTempAccessRight.AccessRightObjectKey);
                            // An inactive access right whose clearance is now active is announced
                            // with the Created change type.
                            AccessRightBecameValid(aTempAccessRight); //Triggers the Access Right created event
                        }
                        else if (BadgeAndAccessRightHelper.IsClearanceValid(clearance.ActivationDate, clearance.ExpirationDate, clearance.UseActivationDate, clearance.UseExpirationDate))
                        {
                            var aTempAccessRight = UpdateObject(accessRights, clearance);
                            if (myEventArgs.Contains("Name"))
                            {
                                // For an access right still inactive, a name change only re-sorts
                                // the persons' access rights; no event is raised.
                                BadgeAndAccessRightSortingHelper.SortPersonAccessRight(accessRights);
                            }

                            FutureActiveExpireTimeCacheHelper.RemoveValueFromActiveExpireCacheByObjectKey(aTempAccessRight.AccessRightObjectKey);
                            BadgeAndAccessRightHelper.FillAccessRightActiveExpireTimeList(aTempAccessRight.ActivateOn, aTempAccessRight.ExpireOn, aTempAccessRight.AccessRightObjectKey);
                        }
                        else
                        {
                            AccessRightDeleted(accessRights);
                        }
                    }
                }
                else
                {
                    //validate clearance is not proper
                    if (!BadgeAndAccessRightHelper.IsClearanceValid(clearance.ActivationDate, clearance.ExpirationDate, clearance.UseActivationDate, clearance.UseExpirationDate))
                    {
                        // A clearance with no cached access right and no valid dates is ignored.
                        return;
                    }
                    // Each entry pairs a badge key with a flag; the flag feeds the
                    // Modified-or-Created choice in the loop.
                    var badgesAssociated = _badgeDetailsAndAccessRightRepository.GetAllBadgeDetailsByClearanceKey(clearance.ObjectKey);
                    //It is about raising a creation event even if the badge information is not on Cache
                    if (!badgesAssociated.Any())
                    {
                        return;
                    }
                    var accessRightInfo = (AccessRightInformation)AccessRightCacheHelper.GetAccessRightsFromCache(clearance.ObjectKey);
                    // The active state is read once from the cached access right and used for
                    // every badge in the loop and for the access-right event after it.
                    var isClearacneActive = accessRightInfo.IsActive;
                    //If more than one access right present in badge only badge change event is raised
                    var isAnyCredentialActive = false;

                    foreach (var badgeDetails in badgesAssociated)
                    {
                        var BadgeDetails = BadgeCacheHelper.GetBadgeDetailsFromCache(badgeDetails.Key);
                        // A badge counts as active from its cached activation and expiration
                        // times; one active badge is enough for the access-right event after the
                        // loop.
                        var isBadgeValidated = BadgeAndAccessRightHelper.IsCredentialActive(BadgeDetails.ActivationTime, BadgeDetails.ExpirationTime);
                        if (isBadgeValidated)
                        {
                            isAnyCredentialActive = true;
                        }

                        var activelistAccessRight = BadgeAndAccessRightHelper.GetActiveBadge(BadgeDetails);
                        // If the flag is false and the badge holds more than one active clearance,
                        // the badge event is Modified; otherwise it is Created. For example, with
                        // the flag false, a badge with two active clearances gets Modified and one
                        // with a single active clearance gets Created.
                        if (!badgeDetails.Value && BadgeAndAccessRightHelper.CountActiveClearanceInBadge(BadgeDetails) > 1)
                        {
                            if (isBadgeValidated && isClearacneActive && activelistAccessRight != null)
                            {
                                //If active access right is more than one in badge ,only badge change event is raised
                                _iBadgeAndAccessRightInformationProvider.RaiseBadgeEvent(activelistAccessRight, new BadgeInformationEventArgs(ChangeType.Modified, null, new List<ObjectKey> { accessRightInfo.AccessRightObjectKey }, DataProcessing.GetAssocaitedControllers(accessRightInfo)));
                            }
                        }
                        else
                        {
                            if (isBadgeValidated && isClearacneActive && activelistAccessRight != null)
                            {
                                _iBadgeAndAccessRightInformationProvider.RaiseBadgeEvent(activelistAccessRight, new BadgeInformationEventArgs(ChangeType.Created, null, new List<ObjectKey> { accessRightInfo.AccessRightObjectKey }, DataProcessing.GetAssocaitedControllers(accessRightInfo)));

                            }
                        }
                    }
                    // The Created access-right event is raised once after the loop, only when the
                    // access right is active and at least one associated badge is active.
                    if (isClearacneActive && isAnyCredentialActive)
                    {
                        //to raise event when valid badge present in the badge details
                        _iBadgeAndAccessRightInformationProvider.RaiseAccessRightEvent(accessRightInfo, new AccessRightEventArgs(ChangeType.Created, null, DataProcessing.GetAssocaitedControllers(accessRightInfo)));
                    }
                }
            }
            catch (Exception badgeChangingException)
            {
                _log.Error("SCL-E1047: " + badgeChangingException.Message);
            }
        }

        private void AccessRightBecameValid(IAccessRightInformation accessRight)
        {
            // Thin wrapper: the access right became active, so badge changes default to Created.
            AccessRightActiveExpireHandler(accessRight, ChangeType.Created);
        }

        private void AccessRightBecameFutureActive(IAccessRightInformation accessRight)
        {
            // Thin wrapper: the access right is only valid for later, so badge changes default to
            // Deleted.
            AccessRightActiveExpireHandler(accessRight, ChangeType.Deleted);
        }

        /// <summary>
        /// Goes over each cached badge that holds the access right, chooses its change type, queues
        /// a badge event for each active badge and then raises one access-right event.
        /// </summary>
        private void AccessRightActiveExpireHandler(IAccessRightInformation accessRight, ChangeType defaultChangeType)
        {
            try
            {
                ObjectKey temp = null;
                // Badge events are queued on a BadgeNotificationTimer built for this call with the
                // provider, not raised directly as the access-right event is.
                var badgeActiveExpireNotificationTimer = new BadgeNotificationTimer(_iBadgeAndAccessRightInformationProvider, 5);
                var badgeDetails = _cacheRepository.GetBadgeDetailsByAccessRightObjectKey(accessRight.AccessRightObjectKey);
                var associatedControllers = DataProcessing.GetAssocaitedControllers(accessRight);
                bool raiseEvent = false;
                foreach (var badgeDetail in badgeDetails)
                {
                    var person = (PersonnelInformation)badgeDetail.Person;
                    // The queued event uses the clone, not the cached badge itself.
                    var personBadge = ((BadgeInformation)badgeDetail).Clone();
                    var changeType = ChangeType.Modified;
                    // The && parts bind before ||: the default type is kept when the person has
                    // exactly one active access right with Created, or none with Deleted. For
                    // example, a person with three active access rights and Created gets Modified
                    // and is re-sorted.
                    if ((person.AccessRightsInformation.Count(x => ((AccessRightInformation)x).IsActive)) == 1 && defaultChangeType == ChangeType.Created || (person.AccessRightsInformation.Count(x => ((AccessRightInformation)x).IsActive)) == 0 && defaultChangeType == ChangeType.Deleted)
                    {
                        //Badge Information
                        changeType = defaultChangeType;
                    }
                    else if (defaultChangeType == ChangeType.Created)
                    {
                        // The last sorted person key is remembered, so back-to-back badges of the
                        // same person trigger one sort only.
                        if (temp == null || temp != badgeDetail.Person.PersonKey)
                        {
                            temp = badgeDetail.Person.PersonKey;
                            BadgeAndAccessRightSortingHelper.SortPersonbyPersonObjectKey(badgeDetail.Person.PersonKey);
                        }
                    }
                    // Only badges whose credential is active by its own times are queued, and only
                    // they allow the access-right event below.
                    if (BadgeAndAccessRightHelper.IsCredentialActive(badgeDetail.ActivationTime, badgeDetail.ExpirationTime))
                    {
                        // ToList puts the clone's access rights into a new list before the event
                        // is queued.
                        personBadge.Person.AccessRightsInformation = personBadge.Person.AccessRightsInformation.ToList();
                        badgeActiveExpireNotificationTimer.AddItem(new Tuple<IBadgeInformation, BadgeInformationEventArgs>(personBadge,
                            new BadgeInformationEventArgs(changeType, null,
                                new List<ObjectKey> { accessRight.AccessRightObjectKey },
                                associatedControllers)));
                        raiseEvent = true;
                    }
                }
                // The access-right event uses the default change type and is raised only if at
                // least one badge event was queued.
                if (raiseEvent)
                {
                    //AccessRight Information
                    _iBadgeAndAccessRightInformationProvider.RaiseAccessRightEvent(accessRight,
                        new AccessRightEventArgs(defaultChangeType, null,
                            DataProcessing.GetAssocaitedControllers(accessRight).ToList()));
                }
            }
            catch (Exception badgeException)
            {
                _log.Error("SCL-E3038: " + badgeException.Message);
            }
        }
        #endregion
    }
}
