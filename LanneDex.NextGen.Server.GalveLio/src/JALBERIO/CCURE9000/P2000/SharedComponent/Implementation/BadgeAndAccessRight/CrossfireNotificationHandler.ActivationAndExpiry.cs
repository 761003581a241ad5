/*
 * Keeps the badge and access-right caches and the outgoing notifications in step when a clearance
 * is added to or removed from a person, when a timer reports that a badge or access right has
 * reached a scheduled activation or expiry time, and when a custom clearance is created. Timer
 * events enter at BadgeAndAccessRightActiveExpireHandler, which sends credential entries down the
 * badge path and all other entries down the access-right path. Each path first checks that the
 * reported time still matches the cached record, then removes the scheduled entry and raises
 * events. All events go through _iBadgeAndAccessRightInformationProvider along with the affected
 * controller keys. The methods share AccessRightCacheHelper, FutureActiveExpireTimeCacheHelper and
 * _cacheRepository.
 */
using System;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Cache;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Common;
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight;
using System.Collections.Generic;
using System.Linq;
using JALBERIO.CCURE9000.P2000.Integration.Driver.Shared;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight
{
    partial class CrossfireNotificationHandler
    {
        #region Private Methods

        #region Cache/Notification Changes On Events

        /// <summary>
        /// Caches the access right, then rebuilds its scheduled activation and expiry entries. Old
        /// entries for the key are removed before FillAccessRightActiveExpireTimeList runs, so a
        /// changed ActivateOn or ExpireOn does not leave a stale entry that would later fire. A
        /// Created event goes out only when the right is already active and the caller asks for it.
        /// Controller keys are deduplicated because several details can name the same controller.
        /// </summary>
        private void NotificationForAddedClearanceOnPersonnel(AccessRightInformation accessRightToAdd, Boolean sendClearanceNotification)
        {
            // Exceptions are logged with their message only and not rethrown, so one failed
            // notification does not stop the caller's processing.
            try
            {
                AccessRightCacheHelper.AddOrUpdateAccessRightsToCache(accessRightToAdd);
                FutureActiveExpireTimeCacheHelper.RemoveValueFromActiveExpireCacheByObjectKey(accessRightToAdd.AccessRightObjectKey);
                BadgeAndAccessRightHelper.FillAccessRightActiveExpireTimeList(accessRightToAdd.ActivateOn, accessRightToAdd.ExpireOn, accessRightToAdd.AccessRightObjectKey);

                if (accessRightToAdd.IsActive && sendClearanceNotification)
                    _iBadgeAndAccessRightInformationProvider.RaiseAccessRightEvent(accessRightToAdd,
                        new AccessRightEventArgs(ChangeType.Created, null,
                            accessRightToAdd.Details.Select(x => x.ControllerObjectKey).Distinct().ToList()));
            }
            catch (Exception ex)
            {
                _log.Error("SCL-E5886: " + ex.Message);
            }
        }

        /// <summary>
        /// Treats the right as no longer needed when fewer than two distinct persons hold badges
        /// for it. In that case it raises Deleted if both the right and the badge are active,
        /// detaches the right from the person, and drops it from both caches. Otherwise only this
        /// person's clearance list changes, and the cache entries stay for the other holders.
        /// </summary>
        private void NotificationForRemovedClearanceOnPersonnel(AccessRightInformation removableAccessRight, IBadgeInformation badgeInformation,
            Boolean badgeActiveStatus)
        {
            try
            {
                #region Check badges count

                // Counting distinct PersonKey values means one person with two badges counts as
                // one. That person alone therefore still leads to full removal, since the count is
                // 1 and 1 < 2.
                var badgeCount = _cacheRepository.GetBadgeDetailsByAccessRightObjectKey(removableAccessRight.AccessRightObjectKey).Select(x => x.Person.PersonKey)
                    .Distinct().Count();

                if (badgeCount < 2)
                {
                    if (removableAccessRight.IsActive && badgeActiveStatus)
                        _iBadgeAndAccessRightInformationProvider.RaiseAccessRightEvent(removableAccessRight,
                            new AccessRightEventArgs(ChangeType.Deleted, null,
                                BadgeAndAccessRightHelper.GetImpactedControllerObjectKeysByAccessRight(removableAccessRight)));

                    ((PersonnelInformation)badgeInformation.Person).RemovePersonClearances(removableAccessRight.AccessRightObjectKey);
                    AccessRightCacheHelper.RemoveAccessRightsFromCache(removableAccessRight.AccessRightObjectKey);
                    FutureActiveExpireTimeCacheHelper.RemoveValueFromActiveExpireCacheByObjectKey(removableAccessRight.AccessRightObjectKey);
                }
                else
                {
                    ((PersonnelInformation)badgeInformation.Person).RemovePersonClearances(removableAccessRight.AccessRightObjectKey);
                }

                #endregion Check badges count
            }
            catch (Exception ex)
            {
                _log.Error("SCL-E7875: " + ex.Message);
            }
        }

        #endregion Cache/Notification Changes On Events

        #region On Timer Call

        /// <summary>
        /// Timer callback. If the arguments are not ActiveExpireEventArgs, or their list is null,
        /// nothing happens. The entry type is decided by comparing class names as strings, so any
        /// key whose class is named Credential is treated as a badge.
        /// </summary>
        private void BadgeAndAccessRightActiveExpireHandler(object sender, EventArgs e)
        {
            try
            {
                var activeExpireArgs = e as ActiveExpireEventArgs;

                if (activeExpireArgs?.ActiveExpireObjectList != null)
                {
                    foreach (var changedObject in activeExpireArgs.ActiveExpireObjectList)
                    {
                        if (changedObject.ObjectKey.ClassType.Name != typeof(Credential).Name)
                        {
                            OnAccessRightActivationOrExpiration(changedObject);
                        }
                        else
                        {
                            OnBadgeActivationOrExpiration(changedObject);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("SCL-E9235: " + ex.Message);
            }
        }

        /// <summary>
        /// Badge path. A badge no longer in the cache is ignored. A FutureActive flag is handled as
        /// expiration and checked against ExpirationTime; every other flag is handled as activation
        /// and checked against ActivationTime. If the badge was edited after the entry was
        /// scheduled, the times differ and the entry is dropped without action.
        /// </summary>
        private void OnBadgeActivationOrExpiration(IFutureActiveExpireTime changedBadge)
        {
            try
            {
                var badgeRecord = _cacheRepository.GetBadgeDetailByBadgeObjectKey(changedBadge.ObjectKey);

                if (badgeRecord == null)
                    return;

                switch (changedBadge.StatusChangeType)
                {
                    case ActiveExpireFlag.FutureActive:
                        {
                            if (changedBadge.ActiveExpireDateTime != badgeRecord.ExpirationTime)
                                return;

                            // Removes only the entry for this flag, so the badge's other scheduled
                            // entry stays pending.
                            FutureActiveExpireTimeCacheHelper.RemoveValueFromActiveExpireCache(badgeRecord.BadgeObjectKey, changedBadge.StatusChangeType);
                            CredentialExpirationOnTimerCall(badgeRecord);
                        }
                        break;
                    default:
                        {
                            if (changedBadge.ActiveExpireDateTime != badgeRecord.ActivationTime)
                                return;

                            FutureActiveExpireTimeCacheHelper.RemoveValueFromActiveExpireCache(badgeRecord.BadgeObjectKey, changedBadge.StatusChangeType);
                            CredentialActivationOnTimerCall(badgeRecord);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                _log.Error("SCL-E6027: " + ex.Message);
            }
        }

        /// <summary>
        /// Access-right path, following the same flag mapping as the badge path. On expiry, every
        /// scheduled entry for the key is removed because AccessRightDeleted takes the right away
        /// entirely. On activation, only the matching flag's entry is removed, so the later expiry
        /// entry still fires.
        /// </summary>
        private void OnAccessRightActivationOrExpiration(IFutureActiveExpireTime changedAccessRight)
        {
            try
            {
                var accessRightInformation = (AccessRightInformation)AccessRightCacheHelper.GetAccessRightsFromCache(changedAccessRight.ObjectKey);

                if (accessRightInformation == null)
                    return;

                switch (changedAccessRight.StatusChangeType)
                {
                    case ActiveExpireFlag.FutureActive:
                        {
                            if (changedAccessRight.ActiveExpireDateTime != accessRightInformation.ExpireOn)
                                return;

                            FutureActiveExpireTimeCacheHelper.RemoveValueFromActiveExpireCacheByObjectKey(changedAccessRight.ObjectKey);
                            AccessRightDeleted(accessRightInformation);
                        }
                        break;
                    default:
                        {
                            if (changedAccessRight.ActiveExpireDateTime != accessRightInformation.ActivateOn)
                                return;

                            FutureActiveExpireTimeCacheHelper.RemoveValueFromActiveExpireCache(accessRightInformation.AccessRightObjectKey, changedAccessRight.StatusChangeType);
                            ClearanceActivationOnTimerCall(accessRightInformation);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                _log.Error("SCL-E3924: " + ex.Message);
            }
        }

        /// <summary>
        /// Raises a badge Created event only when GetActiveBadge returns a badge. The event carries
        /// every access-right key of the person and the badge's controllers.
        /// </summary>
        private void CredentialActivationOnTimerCall(IBadgeInformation badgeInformation)
        {
            try
            {
                var badgeClone = BadgeAndAccessRightHelper.GetActiveBadge(badgeInformation);
                if (badgeClone == null) return;

                var impactedControllerOk = DataProcessing.GetAssocaitedControllers(badgeClone);
                var accessRightOk = badgeClone.Person.AccessRightsInformation.Select(x => x.AccessRightObjectKey).ToList();

                var badgeEventArgs = new BadgeInformationEventArgs(ChangeType.Created, null, accessRightOk, impactedControllerOk);
                _iBadgeAndAccessRightInformationProvider.RaiseBadgeEvent(badgeClone, badgeEventArgs);

                // For each right, a Created event is raised only when exactly one badge detail
                // refers to it, because the right reaches controllers for the first time through
                // this badge. A right shared by three badge details gives a count of 3, so no
                // event is raised for it.
                foreach (var accessRightObject in badgeClone.Person.AccessRightsInformation.ToList())
                {
                    var badgeDetailCount = _cacheRepository.GetBadgeDetailsByAccessRightObjectKey(accessRightObject.AccessRightObjectKey).Count();
                    if (badgeDetailCount == 1)
                        _iBadgeAndAccessRightInformationProvider.RaiseAccessRightEvent(accessRightObject,
                            new AccessRightEventArgs(ChangeType.Created, null, DataProcessing.GetAssocaitedControllers(accessRightObject)));
                }
            }
            catch (Exception ex)
            {
                _log.Error("SCL-E5370: " + ex.Message);
            }
        }

        /// <summary>
        /// Handles a badge reaching its expiration time. The badge Deleted event is raised only
        /// when the clone returned by RemoveInactiveAccessRights still has access rights.
        /// </summary>
        private void CredentialExpirationOnTimerCall(IBadgeInformation badgeInformation)
        {
            try
            {
                var badgeClone = BadgeAndAccessRightHelper.RemoveInactiveAccessRights(badgeInformation);
                var impactedControllerOk = DataProcessing.GetAssocaitedControllers(badgeClone);
                var accessRightOk = badgeClone.Person.AccessRightsInformation.Select(x => x.AccessRightObjectKey).ToList();

                var badgeEventArgs = new BadgeInformationEventArgs(ChangeType.Deleted, null, accessRightOk, impactedControllerOk);
                // Becomes true when activation is later than expiration. For example, activation
                // at 10:00 with expiration at 09:00 gives true. In that case events are still
                // raised, but no cache entries, clearances or the badge itself are removed.
                var isLastExpiration = (badgeInformation.ActivationTime > badgeInformation.ExpirationTime) ? true : false;

                if (badgeClone.Person.AccessRightsInformation.Any()) _iBadgeAndAccessRightInformationProvider.RaiseBadgeEvent(badgeInformation, badgeEventArgs);

                // Iterates the original badge's rights rather than the clone's, so rights dropped
                // from the clone are also checked. A copy is taken because clearances are removed
                // from the same person inside the loop.
                foreach (AccessRightInformation accessRight in badgeInformation.Person.AccessRightsInformation.ToList())
                {
                    var impactedPersonnelInLastBadgeDeactivation = _cacheRepository.GetBadgeDetailsByAccessRightObjectKey(accessRight.AccessRightObjectKey)
                        .Select(x => x.Person.PersonKey).Distinct();
                    var badgeDetailCount = _cacheRepository.GetBadgeDetailsByAccessRightObjectKey(accessRight.AccessRightObjectKey).Count();

                    // Both limits must hold. One person with two badges on the right gives 1
                    // person but 2 details, so the right is kept.
                    if ((impactedPersonnelInLastBadgeDeactivation.Count() < 2) && (badgeDetailCount <= 1))
                    {
                        if (accessRight.IsActive)
                            _iBadgeAndAccessRightInformationProvider.RaiseAccessRightEvent(accessRight,
                            new AccessRightEventArgs(ChangeType.Deleted, null, DataProcessing.GetAssocaitedControllers(accessRight)));

                        if (!isLastExpiration)
                        {
                            AccessRightCacheHelper.RemoveAccessRightsFromCache(accessRight.AccessRightObjectKey);
                            FutureActiveExpireTimeCacheHelper.RemoveValueFromActiveExpireCacheByObjectKey(accessRight.AccessRightObjectKey);
                            ((PersonnelInformation)badgeInformation.Person).RemovePersonClearances(accessRight.AccessRightObjectKey);
                        }
                    }
                }

                // Runs after the loop so the badge-detail counts above are taken before the badge
                // and person are removed.
                if (!isLastExpiration)
                {
                    RemoveBadgeAndAssociatedPerson(badgeInformation);
                }
            }
            catch (Exception ex)
            {
                _log.Error("SCL-E7330: " + ex.Message);
            }
        }

        /// <summary>
        /// Sets IsActive on the cached object itself, so later reads of the cache see the right as
        /// active.
        /// </summary>
        private void ClearanceActivationOnTimerCall(AccessRightInformation accessRightInformation)
        {
            try
            {
                accessRightInformation.IsActive = true;
                var badges = _cacheRepository.GetBadgeDetailsByAccessRightObjectKey(accessRightInformation.AccessRightObjectKey);
                var impactedControllers = DataProcessing.GetAssocaitedControllers(accessRightInformation);
                var impactedAccessRight = new List<ObjectKey>() { accessRightInformation.AccessRightObjectKey };

                // Each linked badge that GetActiveBadge accepts gets an event; badges it rejects
                // get none.
                foreach (var changedBadge in badges)
                {
                    var activeBadge = BadgeAndAccessRightHelper.GetActiveBadge(changedBadge);
                    if (activeBadge != null)
                    {
                        BadgeInformationEventArgs badgeEventArgs = null;
                        // Created is chosen when this is the person's only access right, meaning
                        // the badge now reaches controllers for the first time; Modified is chosen
                        // otherwise. For example, a person with this right and one other gives
                        // Count 2, so Modified. A null collection yields null, which is not 1, so
                        // it also gives Modified.
                        badgeEventArgs = (activeBadge.Person.AccessRightsInformation?.Count() == 1)
                            ? new BadgeInformationEventArgs(ChangeType.Created, null, impactedAccessRight, impactedControllers)
                            : new BadgeInformationEventArgs(ChangeType.Modified, null, impactedAccessRight, impactedControllers);

                        _iBadgeAndAccessRightInformationProvider.RaiseBadgeEvent(activeBadge, badgeEventArgs);
                    }
                }

                // The right's own Created event goes out once, after all badge events, whether or
                // not any badge was active.
                _iBadgeAndAccessRightInformationProvider.RaiseAccessRightEvent(accessRightInformation,
                    new AccessRightEventArgs(ChangeType.Created, null, impactedControllers));
            }
            catch (Exception ex)
            {
                _log.Error("SCL-E8648: " + ex.Message);
            }
        }

        #endregion On Timer Call

        #region Custom Clearance

        /// <summary>
        /// Handles a newly created custom clearance. It returns early when the application server
        /// is initialized but not authorized for multiple servers, when the sender is not a
        /// CustomClearance, or when the person has no cached badges. The right is loaded from the
        /// repository rather than the cache, registered through
        /// NotificationForAddedClearanceOnPersonnel, and added to the person.
        /// </summary>
        private void CustomClearanceCreated(object sender, EventArgs e)
        {
            try
            {
                if (_log.IsDebug)
                {
                    _log.Debug("HCDT 60  ^^^^^^^^^^^ enter ^^^^^^^^^^^ SCL-D6672");
                }
                if (ApplicationServerClient.Instance.Initialized && !ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
                {
                    if (_log.IsDebug)
                    {
                        _log.Debug("HCDT 61  we are not an Enterprise system, so we already process SCL-D6672");
                    }
                    return;
                }

                CustomClearance customClearance = sender as CustomClearance;
                if (customClearance == null)
                {
                    if (_log.IsDebug)
                    {
                        _log.Debug("HCDT 62r custom clearance is null");
                    }
                    return;
                }

                ObjectKey personnelObjectKey = new ObjectKey(typeof(Personnel), customClearance.PersonnelID);
                if (personnelObjectKey == null)
                {
                    if (_log.IsDebug)
                    {
                        _log.Debug("HCDT 63r personnel key is null");
                    }
                    return;
                }

                var associatedBadgeDetails = _cacheRepository.GetBadgeDetailsByPersonnelObjectKey(personnelObjectKey);
                if (!associatedBadgeDetails.Any())
                {
                    if (_log.IsDebug)
                    {
                        _log.Debug("HCDT 64r no badges associated with person");
                    }
                    return;
                }

                if (_log.IsDebug)
                {
                    _log.Debug(string.Format("HCDT 64  number of badges associated with person={0}",
                        associatedBadgeDetails.ToList().Count));
                }

                // Populate the AccessRightInformation object from cross fire database.
                var accessRight = (AccessRightInformation)_badgeDetailsAndAccessRightRepository.
                                         GetAccessRightDetailByAccessRightObjectKey(customClearance.ObjectKey);
                if (accessRight == null)
                {
                    return;
                }

                if (_log.IsDebug)
                {
                    _log.Debug(string.Format("HCDT 65  access right={0}", accessRight));
                }

                NotificationForAddedClearanceOnPersonnel(accessRight, true);
                // Takes the person from the first badge detail; all details were fetched by the
                // same personnel key.
                var personnel = (PersonnelInformation)associatedBadgeDetails.FirstOrDefault()?.Person;
                personnel.AddPersonnelClearance(accessRight.AccessRightObjectKey);
                // The new key is added before sorting so that it appears in the sorted list.
                var accessRightObjectKeys =
                    BadgeAndAccessRightSortingHelper.SortAccessRightInformations(personnel.AccessRightsInformation)
                        .Select(x => x.AccessRightObjectKey).ToList();
                // AssignedClearances is cleared and refilled so that its order follows the sorted
                // access rights.
                personnel.AssignedClearances.Clear();
                personnel.AddPersonnelClearance(accessRightObjectKeys);

                var impactedControllers = new List<ObjectKey>();
                // Controllers are collected only when IsClearanceActive accepts the dates and
                // their use flags; an inactive clearance therefore ends at the next check without
                // any credential notifications.
                if (BadgeAndAccessRightHelper.IsClearanceActive(accessRight.ActivateOn, accessRight.ExpireOn, accessRight.UseActivationDate, accessRight.UseExpirationDate))
                {
                    impactedControllers.AddRange(accessRight.Details.Select(x => x.ControllerObjectKey).ToList());
                }

                if (!impactedControllers.Any())
                {
                    if (_log.IsDebug)
                    {
                        _log.Debug("HCDT 66r no impacted controllers");
                    }
                    return;
                }

                if (_log.IsDebug)
                {
                    _log.Debug(string.Format("HCDT 66  number of impacted controllers={0}", impactedControllers.Count));
                }

                // PlatformValues.MinDate is passed as the time to
                // CredentialNotificationsOnPersonChange.
                DateTime minimumTime = PlatformValues.MinDate;

                var properties = new List<string>() { "AccessRightInformation" };

                // The current dictionary holds only the new right, and the invalid dictionary
                // stays empty, so the credential update involves just this clearance.
                var currentAccessRightDictionary = new Dictionary<ObjectKey, AccessRightInformation>();
                var InvalidAccessRightDictionary = new Dictionary<ObjectKey, AccessRightInformation>();
                currentAccessRightDictionary.Add(accessRight.AccessRightObjectKey, accessRight);

                // Controller keys are deduplicated here, because the details of one right can name
                // the same controller more than once.
                CredentialNotificationsOnPersonChange(associatedBadgeDetails, impactedControllers.Distinct().ToList(), minimumTime,
                    properties, currentAccessRightDictionary, InvalidAccessRightDictionary);

                if (_log.IsDebug)
                {
                    _log.Debug("HCDT 69r ___________ exit ____________ SCL-D6672");
                }
            }
            catch (Exception ex)
            {
                _log.Error("SCL-E9621: " + ex.Message);
            }
        }
        #endregion Custom Clearance

        #endregion Private Methods
    }
}
