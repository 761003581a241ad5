/*
 * Keeps cached access right information in step with custom clearance changes and deletions, and
 * raises badge and access right events for the affected controllers. On a change, the cached
 * entry's stored active flag is compared with the status recomputed from the clearance's dates.
 * That pair picks one path: deletion, the active-to-FutureActive path, the inactive-to-active
 * path, or a plain cache refresh. A valid clearance with no cache entry is built up from the badge
 * repository and announced as created. On a delete, the person's cached badges supply the removed
 * access right and its controllers, and UpdateClearanceCache is the shared step that writes new
 * times and reschedules status checks.
 */
using System.Collections.Generic;
using System.Linq;
using JALBERIO.CCURE9000.P2000.Integration.Driver.Shared;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Common;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Cache;
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces;
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using TORLEVO.Enterprise.Common.Services;

using System;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight
{

    internal partial class CrossfireNotificationHandler
    {
        #region CustomClearance Event Methods

        /// <summary>
        /// This  method called when custom clearance object  changes.
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">Event specification</param>
        private void CustomClearanceChanged(object sender, EventArgs e)
        {
            // Every failure in this handler is caught below and logged as SCL-E0875, so the event
            // source never sees it and nothing further runs for that change.
            try
            {
                var propertieChangeEvent = e as ObjectChangedEventArgs;
                var accessRght = sender as CustomClearance;

                // Only CustomClearance senders are handled; anything else ends the call silently.
                if (accessRght == null)
                    return;

                // Only changed property names listed in _clearanceNotificationProperties are kept.
                // Changes to two listed properties and one unlisted one give a two-item list. If e
                // is not an ObjectChangedEventArgs the result is null, and the events below then
                // carry that null.
                var chngCollection = propertieChangeEvent?.ChangedProperties.Select(x => x.Property).ToList()
                    .Intersect(_clearanceNotificationProperties).ToList();

                var accessRightInCache =
                    AccessRightCacheHelper.GetAccessRightsFromCache(accessRght.ObjectKey) as AccessRightInformation;

                // Validity comes from the clearance's own dates and Use flags, not from the cache,
                // so it is known even when there is no cached entry.
                var isBadgeActive = BadgeAndAccessRightHelper.IsClearanceValid(accessRght.ActivationDate,
                    accessRght.ExpirationDate, accessRght.UseActivationDate, accessRght.UseExpirationDate);

                if (accessRightInCache != null)
                {
                    // A cached clearance that is no longer valid is removed through
                    // AccessRightDeleted, and none of the status comparisons below run.
                    if (isBadgeActive == false)
                    {
                        AccessRightDeleted(accessRightInCache);
                    }
                    else
                    {
                        var updatedTimeAndStatus = BadgeAndAccessRightHelper.GetAccessRightTimeAndStatus(
                            accessRght.ActivationDate, accessRght.ExpirationDate, accessRght.UseActivationDate,
                            accessRght.UseExpirationDate);

                        // The cached side only holds IsActive, so it maps to just Active or
                        // InValid. The recomputed status can also be FutureActive, which is how
                        // the first test below picks out a clearance whose dates moved ahead.
                        var cachedActiveExpireStatus =
                            accessRightInCache.IsActive ? ActiveExpireFlag.Active : ActiveExpireFlag.InValid;

                        // A cached active clearance whose recomputed status is FutureActive goes
                        // to the path that raises Deleted events before refreshing the cache.
                        if (cachedActiveExpireStatus == ActiveExpireFlag.Active &&
                            updatedTimeAndStatus.ActiveExpireStatus == ActiveExpireFlag.FutureActive)
                        {
                            CustomClearanceChangedFromActiveToExpire(accessRightInCache, chngCollection, accessRght,
                                updatedTimeAndStatus);
                        }
                        else if (cachedActiveExpireStatus != ActiveExpireFlag.Active &&
                                 updatedTimeAndStatus.ActiveExpireStatus == ActiveExpireFlag.Active)
                        {
                            // A cached inactive clearance that is now active is sent to controllers.
                            CustomClearanceChangedFromExpireToActive(accessRightInCache, chngCollection, accessRght,
                                updatedTimeAndStatus);
                        }
                        else if (updatedTimeAndStatus.ActiveExpireStatus == cachedActiveExpireStatus)
                        {
                            // Matching statuses only need the new times written to the cache.
                            // Cached IsActive true with a recomputed Active refreshes the cache
                            // and raises one Modified event. Cached inactive with a recomputed
                            // InValid refreshes silently. Pairings the three tests miss, such as
                            // cached inactive with FutureActive, change nothing.
                            UpdateClearanceCache(accessRightInCache, accessRght, updatedTimeAndStatus);

                            if (updatedTimeAndStatus.ActiveExpireStatus == ActiveExpireFlag.Active)
                            {
                                // The Modified event goes to each controller listed in the
                                // clearance's details once, with Distinct removing repeats.
                                _iBadgeAndAccessRightInformationProvider.RaiseAccessRightEvent(accessRightInCache,
                                    new AccessRightEventArgs(
                                        ChangeType.Modified,
                                        chngCollection,
                                        accessRightInCache.Details.Select(x => x.ControllerObjectKey).Distinct()
                                            .ToList()));
                            }
                        }
                    }
                }
                else if(!(accessRightInCache!=null)&& isBadgeActive)
                 {
                    // With no cache entry and a valid clearance, the repository supplies every
                    // badge carrying this access right, as pairs of a badge key and a flag used in
                    // the loop below.
                    var allBadgeDetailsAtt = _badgeDetailsAndAccessRightRepository.GetAllBadgeDetailsByAccessRightObjectKey(
                        accessRght.ObjectKey);

                    if (!allBadgeDetailsAtt.Any())
                    {
                        // With no badges carrying the clearance there is nobody to notify, so no
                        // event is raised.
                        return;
                    }

                    // This reads the cache again with the same key that gave null above. The badge
                    // lookup just before cached the access right with each badge it returned.
                    var accessRight = AccessRightCacheHelper.GetAccessRightsFromCache(accessRght.ObjectKey) as AccessRightInformation;

                    // The access right's state is read once and reused for every badge and for the
                    // final event.
                    bool isaccessRghtActive = accessRight.IsActive;
                    // This is set when at least one badge in the loop has an active credential,
                    // and it gates the Created access right event after the loop.
                    bool isCredentialActve = false;

                    foreach (var badgeItem in allBadgeDetailsAtt)
                    {
                        var badge = BadgeCacheHelper.GetBadgeDetailsFromCache(badgeItem.Key);
                        // Credential activity uses only the badge's own activation and expiration
                        // times, separately from the clearance dates.
                        var isCredentialActive = BadgeAndAccessRightHelper.IsCredentialActive(
                                badge.ActivationTime, badge.ExpirationTime);

                        if(isCredentialActive)
                        {
                            isCredentialActve = true;
                        }

                        var activeBadge = BadgeAndAccessRightHelper.GetActiveBadge(badge);

                        // The event type depends on the pair's Value flag and the badge's active
                        // clearance count. Value false with 2 active clearances gives Modified,
                        // while Value true or a count of 0 or 1 gives Created. Both branches raise
                        // only when the credential, the access right and an active badge are all
                        // present.
                        if (!(badgeItem.Value) && BadgeAndAccessRightHelper.CountActiveClearanceInBadge(badge) > 1)
                        {
                            if (isCredentialActive && isaccessRghtActive && activeBadge != null)
                            {
                                _iBadgeAndAccessRightInformationProvider.RaiseBadgeEvent(activeBadge,
                                    new BadgeInformationEventArgs(
                                            ChangeType.Modified,
                                            null,
                                            new List<ObjectKey> { accessRight.AccessRightObjectKey },
                                            DataProcessing.GetAssocaitedControllers(accessRight)));
                            }
                        }
                        else
                        {
                            if (isCredentialActive && isaccessRghtActive && activeBadge != null)
                            {
                                _iBadgeAndAccessRightInformationProvider.RaiseBadgeEvent(activeBadge,
                                    new BadgeInformationEventArgs(
                                        ChangeType.Created,
                                        null,
                                        new List<ObjectKey> { accessRight.AccessRightObjectKey },
                                        DataProcessing.GetAssocaitedControllers(accessRight)));
                            }
                        }
                    }

                    // One Created access right event follows the badge events, only if the access
                    // right is active and some badge had an active credential. Three badges with
                    // only expired credentials raise nothing at all.
                    if(isaccessRghtActive && isCredentialActve)
                    {
                        _iBadgeAndAccessRightInformationProvider.RaiseAccessRightEvent(accessRight, new AccessRightEventArgs(ChangeType.Created, null,
                                                                                     DataProcessing.GetAssocaitedControllers(accessRight)));
                    }
                }       
            }
            catch (Exception ex) { _log.Error("SCL-E0875: " + ex.Message); }
        }

        /// <summary>
        /// This method will be called whenever custom clearance object is deleted.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event specification</param>
        private void CustomClearanceDeleted(object sender, EventArgs e)
        {
            if (_log.IsDebug)
            {
                _log.Debug("HCDT 70  ^^^^^^^^^^^ enter ^^^^^^^^^^^ SDL-D8447");
            }

            // The early return applies only once the application server client is initialized;
            // before that, processing continues regardless of licensing.
            if ((ApplicationServerClient.Instance.Initialized) && (!ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized))
            {
                if (_log.IsDebug)
                {
                    _log.Debug("HCDT 71  we are not an Enterprise system, so we already process SDL-D8447");
                }
                // This system is not an Enterprise licensed system, we already processed this event in the CustomClearanceServer code.
                return;
            }
            var customClearanceObj = sender as CustomClearance;

            if (customClearanceObj == null)
            {
                if (_log.IsDebug)
                {
                    _log.Debug("HCDT 72r no custom clearance");
                }
                return;
            }

            // Get the personel object key associated with custom clearance
            // Note: PersonnelID is always available whether custom clearance was from "Personnel" or from "Badge" 
            // This is a regression of SDL-D7492, where custom clearance is deleted, and do cache lookup for each badge that has 
            // this custom clearance's access right
            var pObjKey = new ObjectKey(typeof(Personnel), customClearanceObj.PersonnelID);

            if (pObjKey == null)
            {
                if (_log.IsDebug)
                {
                    _log.Debug("HCDT 73r no personnel key");
                }
                return;
            }

            // Get badge details from cached
            var badgeDetails = _cacheRepository.GetBadgeDetailsByPersonnelObjectKey(pObjKey);

            // A person with no cached badges has no badge or controller to notify, so the deletion
            // stops here.
            if (!badgeDetails.Any())
            {
                if (_log.IsDebug)
                {
                    _log.Debug("HCDT 74r no badges associated with person");
                }
                return;
            }
            if (_log.IsDebug)
            {
                _log.Debug("HCDT 74  number of badges associated with person=" + badgeDetails.ToList().Count);
            }

            // The badges were looked up by personnel key, so the first badge's Person stands for
            // all of them. The removed access right is the entry whose key equals the deleted
            // clearance's ObjectKey, and the cast assumes it is an AccessRightInformation.
            var removedAccessRight = (AccessRightInformation)badgeDetails.FirstOrDefault().Person.AccessRightsInformation.FirstOrDefault(x => x.AccessRightObjectKey == customClearanceObj.ObjectKey);

            // If the cached person does not hold this clearance, no notification is raised.
            if (removedAccessRight == null)
            {
                if (_log.IsDebug)
                {
                    _log.Debug("HCDT 75r no removable access right");
                }
                return;
            }

            if (_log.IsDebug)
            {
                _log.Debug("HCDT 75  number of removable access right=" + removedAccessRight);
            }

            // A single active credential among the person's badges is enough to mark the person as
            // having an active badge for the notification that follows.
            var isCredentialActive = badgeDetails.Any(item => BadgeAndAccessRightHelper.IsCredentialActive(item.ActivationTime, item.ExpirationTime));

            if (_log.IsDebug)
            {
                _log.Debug("HCDT 76  is any active badge=" + isCredentialActive);
            }

            // The personnel-level notification runs before the controller check below. It is
            // therefore raised even when the clearance is inactive and the method then returns
            // early.
            NotificationForRemovedClearanceOnPersonnel(removedAccessRight, badgeDetails.FirstOrDefault(), isCredentialActive);

            // Get associated controllers.
            var controllersOfClearanceAdded = new List<ObjectKey>();
            // Controllers are collected only while the removed clearance is still active by its
            // dates and Use flags. An inactive one leaves the list empty and ends the method.
            if (BadgeAndAccessRightHelper.IsClearanceActive(removedAccessRight.ActivateOn,
                removedAccessRight.ExpireOn, removedAccessRight.UseActivationDate, removedAccessRight.UseExpirationDate))
            {
                controllersOfClearanceAdded.AddRange(removedAccessRight.Details.Select(x => x.ControllerObjectKey).ToList());
            }

            if (!controllersOfClearanceAdded.Any())
            {
                if (_log.IsDebug)
                {
                    _log.Debug("HCDT 77r no impacted controller");
                }
                return;
            }

            if (_log.IsDebug)
            {
                _log.Debug("HCDT 77  number of impacted controllers=" + controllersOfClearanceAdded.Count());
            }
            // The minimum platform date is passed as the event time, and the changed property list
            // names only AccessRightInformation.
            var eventtime = PlatformValues.MinDate;
            var changedPropertyList = new List<string> { "AccessRightInformation" };

            // Nothing is added in this change, so the added map stays empty, while the removed map
            // holds just the deleted clearance under its key.
            var allcatf = new Dictionary<ObjectKey, AccessRightInformation>();
            var removedItemMap = new Dictionary<ObjectKey, AccessRightInformation>()
            {
                { removedAccessRight.AccessRightObjectKey, removedAccessRight }
            };
            // Duplicate controllers are dropped with Distinct before the per-badge notifications
            // are built.
            CredentialNotificationsOnPersonChange(badgeDetails, controllersOfClearanceAdded.Distinct().ToList(), eventtime, changedPropertyList,
                allcatf, removedItemMap);

            if (_log.IsDebug)
            {
                _log.Debug("HCDT 79r ___________ exit ____________ SDL-D8447");
            }
        }

        /// <summary>
        /// Methods used to update the Access right within the BadgeInformtaionCache when the
        /// Clearance changes From ACTIVE TO EXPIRED. This method raises the modified events
        /// </summary>
        /// <param name="accessRightInCache">Access right object in cache</param>
        /// <param name="changedProperties">List of properties changed</param>
        /// <param name="updatedCustomClearance">Updated custom clearance</param>
        /// <param name="updatedTimeAndStatus">Updated state detailed with activation and expire time</param>
        private void CustomClearanceChangedFromActiveToExpire(AccessRightInformation accessRightInCache,
           List<string> changedProperties, CustomClearance updatedCustomClearance, ObjectActiveExpireTimeAndStatus updatedTimeAndStatus)
        {
            // Errors are logged as SCL-E4054 and swallowed. If one occurs mid-loop, events already
            // raised stay raised and the cache update at the end is skipped.
            try
            {
                // Badges come from the cache repository by access right key, so only cached badges
                // holding this clearance are notified.
                var badgeDetails = _cacheRepository.GetBadgeDetailsByAccessRightObjectKey(accessRightInCache.AccessRightObjectKey);

                foreach (BadgeInformation badge in badgeDetails)
                {
                    // Clearance removal works on a Clone of the cached badge, and the active badge
                    // is taken from that clone.
                    var newBadge = badge.Clone();

                    var activeBadge = BadgeAndAccessRightHelper.GetActiveBadge(newBadge);

                    if (activeBadge != null)
                    {
                        (newBadge.Person as PersonnelInformation).RemovePersonClearances(accessRightInCache.AccessRightObjectKey);

                        // When the active badge's person shows exactly one access right, the key
                        // is added back to the clone's person and a Deleted badge event is raised.
                        // With two or more, such as a count of 3, a Modified event carrying the
                        // changed properties is raised instead.
                        if (activeBadge.Person.AccessRightsInformation.Count() == 1)
                        {
                            //add AccessRightKey to person
                            (newBadge.Person as PersonnelInformation).AddPersonnelClearance(accessRightInCache.AccessRightObjectKey);
                            _iBadgeAndAccessRightInformationProvider.RaiseBadgeEvent(activeBadge,
                                new BadgeInformationEventArgs(
                                    ChangeType.Deleted,
                                    null,
                                    new List<ObjectKey> { accessRightInCache.AccessRightObjectKey },
                                    accessRightInCache?.Details.Select(x => x.ControllerObjectKey).Distinct().ToList()));
                        }
                        else
                        {
                            _iBadgeAndAccessRightInformationProvider.RaiseBadgeEvent(activeBadge,
                                new BadgeInformationEventArgs(
                                    ChangeType.Modified,
                                    changedProperties,
                                    new List<ObjectKey> { accessRightInCache.AccessRightObjectKey },
                                    accessRightInCache?.Details.Select(x => x.ControllerObjectKey).Distinct().ToList()));
                        }
                    }
                }

                // After every badge is handled, one Deleted access right event goes to the
                // clearance's distinct controllers.
                _iBadgeAndAccessRightInformationProvider.RaiseAccessRightEvent(accessRightInCache,
                    new AccessRightEventArgs(ChangeType.Deleted, null,
                         accessRightInCache?.Details.Select(x => x.ControllerObjectKey).Distinct().ToList()));

                // The cache refresh comes after the events, so while they are raised the object
                // passed to them still carries its old times and IsActive true.
                UpdateClearanceCache(accessRightInCache, updatedCustomClearance, updatedTimeAndStatus);
            }
            catch (Exception e)
            {
                _log.Error("SCL-E4054: " + e.Message);
            }
        }

        /// <summary>
        /// Methods used to update the Access right within the BadgeInformtaionCache when the
        /// Clearance changes From Expired TO ACTIVE. This method raises the modified events
        /// </summary>
        /// <param name="accessRightInCache">Access right object in cache</param>
        /// <param name="changedProperties">List of properties changed</param>
        /// <param name="updatedCustomClearance">Updated custom clearance</param>
        /// <param name="updatedTimeAndStatus">Updated state detailed with activation and expire time</param>
        private void CustomClearanceChangedFromExpireToActive(AccessRightInformation accessRightInCache,
            List<string> changedProperties, CustomClearance updatedCustomClearance, ObjectActiveExpireTimeAndStatus updatedTimeAndStatus)
        {
            // Errors are logged as SCL-E5399 and swallowed.
            try
            {
                // Unlike the active-to-FutureActive path, the cache is refreshed first, so the
                // object passed to the events already holds the new times and IsActive true.
                UpdateClearanceCache(accessRightInCache, updatedCustomClearance, updatedTimeAndStatus);

                var badgeDetails = _cacheRepository.GetBadgeDetailsByAccessRightObjectKey(accessRightInCache.AccessRightObjectKey);

                foreach (IBadgeInformation badge in badgeDetails)
                {
                    var activeBadge = BadgeAndAccessRightHelper.GetActiveBadge(badge);

                    if (activeBadge != null)
                    {
                        // A person holding at least two access rights, such as this one and one
                        // other, gets a Modified badge event with the changed properties. A person
                        // holding only this one gets Created with no properties.
                        if (activeBadge.Person.AccessRightsInformation.Count() >= 2)
                        {
                            _iBadgeAndAccessRightInformationProvider.RaiseBadgeEvent(activeBadge,
                                new BadgeInformationEventArgs(
                                    ChangeType.Modified,
                                    changedProperties,
                                    new List<ObjectKey> { accessRightInCache.AccessRightObjectKey },
                                    accessRightInCache?.Details.Select(x => x.ControllerObjectKey).Distinct().ToList()));
                        }
                        else
                        {
                            _iBadgeAndAccessRightInformationProvider.RaiseBadgeEvent(activeBadge,
                            new BadgeInformationEventArgs(
                                ChangeType.Created,
                                null,
                                new List<ObjectKey> { accessRightInCache.AccessRightObjectKey },
                                accessRightInCache?.Details.Select(x => x.ControllerObjectKey).Distinct().ToList()));
                        }
                    }
                }

                // A single Created access right event closes the path, whether or not any badge
                // had an active badge.
                _iBadgeAndAccessRightInformationProvider.RaiseAccessRightEvent(accessRightInCache,
                    new AccessRightEventArgs
                    (ChangeType.Created, null, accessRightInCache?.Details.Select(x => x.ControllerObjectKey).Distinct().ToList()));
            }
            catch (Exception e)
            {
                _log.Error("SCL-E5399: " + e.Message);
            }
        }

        /// <summary>
        /// Method used to update the custom Access right changes into Access right Information within the BadgeInformtaionCache.
        /// </summary>
        /// <param name="accessRightInCache">Access right object in cache</param>
        /// <param name="updatedCustomClearance">Custom Access Right</param>
        /// <param name="updatedTimeAndStatus">Updated state detailed with activation and expire time</param>
        private void UpdateClearanceCache(AccessRightInformation accessRightInCache, CustomClearance updatedCustomClearance, ObjectActiveExpireTimeAndStatus updatedTimeAndStatus)
        {
            try
            {
                // Times come from the recomputed status, while the Use flags and the modification
                // time come from the clearance itself.
                accessRightInCache.ActivateOn = updatedTimeAndStatus.ActiveDateTime;
                accessRightInCache.ExpireOn = updatedTimeAndStatus.ExpireDateTime;
                accessRightInCache.UseActivationDate = updatedCustomClearance.UseActivationDate;
                accessRightInCache.UseExpirationDate = updatedCustomClearance.UseExpirationDate;
                accessRightInCache.LastUpdatedUTCTime = updatedCustomClearance.LastModifiedTime;
                // IsActive is true only for the Active status. A FutureActive or InValid clearance
                // is therefore stored as inactive, which CustomClearanceChanged later reads back
                // as InValid.
                accessRightInCache.IsActive = updatedTimeAndStatus.ActiveExpireStatus == ActiveExpireFlag.Active;

                AccessRightCacheHelper.AddOrUpdateAccessRightsToCache(accessRightInCache);

                // The old scheduled times for this key are removed before the new ones are added,
                // so a moved activation or expiry leaves no stale entry behind.
                FutureActiveExpireTimeCacheHelper.RemoveValueFromActiveExpireCacheByObjectKey(
                    accessRightInCache.AccessRightObjectKey);

                BadgeAndAccessRightHelper.FillAccessRightActiveExpireTimeList(accessRightInCache.ActivateOn,
                    accessRightInCache.ExpireOn, accessRightInCache.AccessRightObjectKey);

            }
            catch (Exception e)
            {

                // A failure is logged as SCL-E6730 and swallowed. Fields already assigned on the
                // cached object keep their new values even if the later cache steps did not run.
                _log.Error("SCL-E6730: " + e.Message);

            }
        }
        #endregion
    }
}
