/*
 * Handles access rights being deleted or changed, and door names changing, by updating cached
 * badges, persons and access rights and raising badge and access right events. On deletion, each
 * cached badge that holds the right is checked. Its badge event is queued on the shared
 * _badgeTimerForClearance, the clearance is removed from the person, one access right Deleted
 * event may be raised, and the right is then dropped from its caches. Changed rights go through a
 * second path that sorts clearances, raises Modified events and then badge events per person,
 * depending on a flag set by sorting. Door name changes update the door cache and feed that door's
 * custom clearances into the same path. The processing mode values are read from system variables
 * once, when the type is initialized.
 */
using JALBERIO.CCURE9000.P2000.Integration.Driver.Shared;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Cache;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Common;
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Server.DataServiceLayer;
using LanneDex.NextGen.AssaAbloy.CustomJournalFormats;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Common.LogMessageFormats;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight
{
    internal partial class CrossfireNotificationHandler
    {
        private static readonly object CredentialLockObject = new object();
        private static readonly object subscribeToExtraObjectsForEnterpriseLock = new object();
        private static bool subscribedToCustomClearanceCreated = false;
        private static bool subscribedToCustomClearanceDeleted = false;
        private static bool subscribedToPersonnelClearancePairDeleted = false;


        private static readonly AssaAbloySystemVariables personnelClearanceProcessingModeDynamicUpdateSystemVariable = AssaAbloySystemVariables.GetCustomSystemVariables("AssaAbloyPersonnelClearanceProcessingModeDynamicUpdate", "AssaAbloy");
        private static readonly AssaAbloySystemVariables personnelClearanceProcessingModeSystemVariable = AssaAbloySystemVariables.GetCustomSystemVariables("AssaAbloyPersonnelClearanceProcessingMode", "AssaAbloy");
        /// <summary>
        /// If the system variable is absent, the null-conditional access yields null and the mode
        /// falls back to 0; the same holds for the field below.
        /// </summary>
        private static readonly int personnelClearanceProcessingModeDynamicUpdate = personnelClearanceProcessingModeDynamicUpdateSystemVariable?.IntValue ?? 0;
        private static readonly int personnelClearanceProcessingMode = personnelClearanceProcessingModeSystemVariable?.IntValue ?? 0;

        private void AccessRightDeleted(IAccessRightInformation accessRight)
        {
            try
            {
                // Queued items collect on the current timer until it starts processing. After that
                // a new timer is created, so later deletions go into a fresh batch instead of one
                // already being sent.
                if (_badgeTimerForClearance == null || _badgeTimerForClearance.NotificationProcessStarted)
                {
                    _badgeTimerForClearance = new BadgeNotificationTimer(_iBadgeAndAccessRightInformationProvider, 5d);
                }
                // If no cached badge holds this right, the right is removed from the access right
                // and active/expire caches and the method returns.
                IEnumerable<IBadgeInformation> badgeInformation = _cacheRepository.GetBadgeDetailsByAccessRightObjectKey(accessRight.AccessRightObjectKey);
                // No cached badge holds this right, so there is nothing to notify and only the
                // cache entries are removed.
                if (!badgeInformation.Any())
                {
                    AccessRightCacheHelper.RemoveAccessRightsFromCache(accessRight.AccessRightObjectKey);
                    FutureActiveExpireTimeCacheHelper.RemoveValueFromActiveExpireCacheByObjectKey(accessRight.AccessRightObjectKey);
                    return;
                }

                // Maps each person key to the keys of that person's badges that hold this right.
                // For example, person P with badges B1 and B2 gives P → [B1, B2]. The list shrinks
                // as those badges are processed in the loop below.
                var personizeBadgeInformationDictionary = badgeInformation.GroupBy(x => x.Person.PersonKey).ToDictionary(x => x.Key, x => x.Select(n => n.BadgeObjectKey).ToList());
                // Set when any holder badge is active. Together with the right's own IsActive
                // flag, it decides whether the single access right Deleted event is raised after
                // the loop.
                bool raiseAccessRightChangeFlag = false;
                foreach (IBadgeInformation badgeInfo in badgeInformation)
                {
                    PersonnelInformation badgePersonnel = (PersonnelInformation)badgeInfo.Person;
                    bool isActive = BadgeAndAccessRightHelper.IsCredentialActive(badgeInfo.ActivationTime, badgeInfo.ExpirationTime);
                    if (isActive)
                    {
                        raiseAccessRightChangeFlag = true;
                    }

                    // if only 1 access right in the PersonnelInformation.AccessRightsInformation raise a badge delete event
                    if (badgeInfo.Person.AccessRightsInformation.Count() == 1)
                    {
                        // Replaces the person's enumerable of rights with a materialized list
                        // before the badge is queued and removed.
                        badgeInfo.Person.AccessRightsInformation = badgeInfo.Person.AccessRightsInformation.ToList();
                        // A badge Deleted event is queued only when both the badge and the deleted
                        // right are currently active. Otherwise the badge is removed silently.
                        if (isActive && ((AccessRightInformation)accessRight).IsActive)
                        {
                            _badgeTimerForClearance.AddItem(
                                new Tuple<IBadgeInformation, BadgeInformationEventArgs>(
                                    badgeInfo,
                                    new BadgeInformationEventArgs(
                                        ChangeType.Deleted,
                                        null,
                                        new List<ObjectKey> { accessRight.AccessRightObjectKey },
                                        DataProcessing.GetAssocaitedControllers(badgeInfo))));
                        }

                        // This right was the person's only one, so the badge and its person are
                        // removed. The continue skips the modify path below.
                        RemoveBadgeAndAssociatedPerson(badgeInfo);
                        continue;
                    }

                    var associatedControllerInformation = DataProcessing.GetAssocaitedControllers(accessRight);
                    // The queued event is built from this clone, and its person has the clearance
                    // removed below, whichever branch runs next.
                    IBadgeInformation personnelbadgeInformation = ((BadgeInformation)badgeInfo).Clone();
                    // if only one badge associated with the person
                    if (personizeBadgeInformationDictionary[badgeInfo.Person.PersonKey].Count == 1)
                    {
                        badgePersonnel.RemovePersonClearances(accessRight.AccessRightObjectKey);
                    }
                    else
                    {
                        personizeBadgeInformationDictionary[badgeInfo.Person.PersonKey].Remove(badgeInfo.BadgeObjectKey);
                    }

                    ((PersonnelInformation)personnelbadgeInformation.Person).RemovePersonClearances(accessRight.AccessRightObjectKey);
                    // Materializes the clone's rights after the removal, so GetActiveBadge below
                    // sees the reduced set.
                    personnelbadgeInformation.Person.AccessRightsInformation = personnelbadgeInformation.Person.AccessRightsInformation.ToList();
                    if (isActive && ((AccessRightInformation)accessRight).IsActive)
                    {
                        // If the badge still yields an active badge without this right, it is sent
                        // as Modified. Otherwise it is sent as Deleted, because nothing active
                        // remains to grant access.
                        if (BadgeAndAccessRightHelper.GetActiveBadge(personnelbadgeInformation) != null)
                        {
                            _badgeTimerForClearance.AddItem(
                                new Tuple<IBadgeInformation, BadgeInformationEventArgs>(
                                    personnelbadgeInformation,
                                    new BadgeInformationEventArgs(
                                        ChangeType.Modified,
                                        null,
                                        new List<ObjectKey> { accessRight.AccessRightObjectKey },
                                        associatedControllerInformation)));
                        }
                        else
                        {
                            _badgeTimerForClearance.AddItem(
                                new Tuple<IBadgeInformation, BadgeInformationEventArgs>(
                                    personnelbadgeInformation,
                                    new BadgeInformationEventArgs(
                                        ChangeType.Deleted,
                                        null,
                                        new List<ObjectKey> { accessRight.AccessRightObjectKey },
                                        associatedControllerInformation)));
                        }
                    }
                }

                // Raised once per deletion, not once per badge, and only for an active right with
                // at least one active holder badge.
                if (((AccessRightInformation)accessRight).IsActive && raiseAccessRightChangeFlag)
                {
                    _iBadgeAndAccessRightInformationProvider.RaiseAccessRightEvent(accessRight, new AccessRightEventArgs(ChangeType.Deleted, null, DataProcessing.GetAssocaitedControllers(accessRight).ToList()));
                }

                // The caches are cleared last, so the lookups above can still find the right's
                // details and controllers.
                AccessRightCacheHelper.RemoveAccessRightsFromCache(accessRight.AccessRightObjectKey);
                FutureActiveExpireTimeCacheHelper.RemoveValueFromActiveExpireCacheByObjectKey(accessRight.AccessRightObjectKey);
            }
            catch (Exception ex)
            {
                // Any exception stops processing this right and is only logged. Steps after the
                // failing line, including the cache removal, do not run.
                _log.Error("SCL-E8619: " + ex.Message);
            }
        }

        /// <summary>
        /// This method is selectively sorting and raising the modified events in cache for access right based on the current processing mode
        /// </summary>
        /// <param name="impactedAccessRights"></param>
        private void RaiseAccessRightChangeEventAndSortClearanceIfCustomClearance(IEnumerable<IAccessRightInformation> impactedAccessRights)
        {
            try
            {                 
                // Collects active custom clearances per person, so each person gets one combined
                // badge event after the loop instead of one event per clearance.
                Dictionary<ObjectKey, List<IAccessRightInformation>> personObjectKeyToAccessRightMap = new Dictionary<ObjectKey, List<IAccessRightInformation>>();
                // Persons reached through inactive custom clearances. They are re-sorted after the
                // loop, but no events are raised for them.
                List<ObjectKey> personsWithoutAccessRights = new List<ObjectKey>();
                foreach (var accessRight in impactedAccessRights)
                {
                    if (((AccessRightInformation)accessRight).IsActive)
                    {
                        if (accessRight.AccessRightObjectKey.ClassType == typeof(CustomClearance))
                        {
                            // Only the first person returned is used. If none is returned,
                            // personnel is null, and the exception reaches the catch and ends the
                            // whole batch.
                            IPersonnelInformation personnel = PersonCacheHelper.Instance.GetPersonInformationsbyAccessRight(accessRight).FirstOrDefault();
                            if (personObjectKeyToAccessRightMap.ContainsKey(personnel.PersonKey))
                            {
                                personObjectKeyToAccessRightMap[personnel.PersonKey].Add(accessRight);

                            }
                            else
                            {
                                personObjectKeyToAccessRightMap.Add(personnel.PersonKey, new List<IAccessRightInformation> { accessRight });
                            }
                        }
                        else if (accessRight.AccessRightObjectKey.ClassType == typeof(Clearance))
                        {
                            // For the Cleraance class we only need to sort the access rights
                            ((AccessRightInformation)accessRight).SortAccessRightDetail((AccessRightInformation)accessRight);
                        }

                        // The HashSet removes duplicate controller keys when several details of
                        // the right point at the same controller.
                        var AssociatedControllers = new HashSet<ObjectKey>(accessRight.Details.Select(x => x.ControllerObjectKey));
                        var eventargs = new AccessRightEventArgs(ChangeType.Modified, null, AssociatedControllers.ToList());
                        // Every active right raises Modified here, whatever its class. An inactive
                        // right raises no access right event.
                        _iBadgeAndAccessRightInformationProvider.RaiseAccessRightEvent(accessRight, eventargs);
                    }
                    else
                    {
                        if (accessRight.AccessRightObjectKey.ClassType == typeof(CustomClearance))
                        {
                            IEnumerable<IPersonnelInformation> personnels = PersonCacheHelper.Instance.GetPersonInformationsbyAccessRight(accessRight);
                            personsWithoutAccessRights.AddRange(personnels.Select(x => x.PersonKey));
                        }
                        else if (accessRight.AccessRightObjectKey.ClassType == typeof(Clearance))
                        {
                            // For the Cleraance class we only need to sort the access rights
                            ((AccessRightInformation)accessRight).SortAccessRightDetail((AccessRightInformation)accessRight);
                        }
                    }
                }
                // Except drops persons who also have an active custom clearance in this batch, and
                // removes duplicate keys. For example, inactive persons [P1, P2, P1] with P2 in
                // the map leave only P1 to be sorted here; P2 is handled in the next loop.
                foreach (var invalidPersonKey in personsWithoutAccessRights.Except(personObjectKeyToAccessRightMap.Select(x => x.Key).ToList()))
                {
                    BadgeAndAccessRightSortingHelper.SortPersonbyPersonObjectKey(invalidPersonKey);
                }

                foreach (KeyValuePair<ObjectKey, List<IAccessRightInformation>> personandAccessRights in personObjectKeyToAccessRightMap)
                {
                    // Processes each person once, passing all of that person's active custom
                    // clearances from this batch.
                    RaisebadgeChangeEventByPerson(personandAccessRights.Key, personandAccessRights.Value);
                }
            }
            catch (Exception ex)
            {
                _log.Error("SCL-E9548: " + ex.Message);
            }
        }

        /// <summary>
        /// This method is raising the badgeinformation changed based on the flag being updated by sorting process
        /// </summary>
        /// <param name="personObjectKey"></param>
        private void RaisebadgeChangeEventByPerson(ObjectKey personObjectKey, List<IAccessRightInformation> accessRightInformation)
        {
            try
            {
                // Badge events are raised only when the sorting process has flagged this person as
                // changed. Otherwise the method does nothing.
                if (BadgeAndAccessRightSortingHelper.GetSortedPersonChangeFlag(personObjectKey))
                {
                    IEnumerable<IBadgeInformation> badgeinformations = BadgeCacheHelper.GetBadgeDetailsByPersonnelObjectKey(personObjectKey);
                    foreach (var badge in badgeinformations)
                    {
                        // Expired or not-yet-active badges are skipped. An active badge is still
                        // skipped below if GetActiveBadge returns null.
                        if (BadgeAndAccessRightHelper.IsCredentialActive(badge.ActivationTime, badge.ExpirationTime))
                        {
                            IBadgeInformation activeBadge = BadgeAndAccessRightHelper.GetActiveBadge(badge);
                            if (activeBadge != null)
                            {
                                // The event names "AccessRightInformation" as the changed
                                // property. It lists the keys and controllers of all of the
                                // person's rights passed in, not only those of one badge.
                                var eventArgs = new BadgeInformationEventArgs(
                                       ChangeType.Modified,
                                        new List<string> { "AccessRightInformation" },
                                       accessRightInformation.Select(x => x.AccessRightObjectKey).ToList(),
                                       DataProcessing.GetAssocaitedControllers(accessRightInformation));

                                _iBadgeAndAccessRightInformationProvider.RaiseBadgeEvent(activeBadge, eventArgs);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("SCL-E4423: " + ex.Message);
            }
        }

        /// <summary>
        /// This method is raising the accessrightupdated as door name has changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void DoorNameChanged(object sender, EventArgs args)
        {
            try
            {
                // Ignores senders that are not Door instances, and doors whose type name differs
                // from _doorType's.
                if (!(sender is Door door) || !door.TypeFullName.Equals(_doorType.FullName))
                {
                    return;
                }
                // The cached door entry is updated in place. If the cache returns null for this
                // door, the exception is caught and logged, and no events are raised.
                DoorDataCacheHelper.Instance.GetDoorInformation(door.ObjectID).DoorName = door.Name;
                // Only custom clearances that reference this door are passed on. Standard
                // Clearance rights on the door are neither re-sorted nor re-raised here.
                var clearances = _cacheRepository.GetAccessRightDetailsByDoorObjectKey(door.ObjectKey).Where(x => x.AccessRightObjectKey.ClassType == typeof(CustomClearance)).ToList();
                RaiseAccessRightChangeEventAndSortClearanceIfCustomClearance(clearances);
                
            }
            catch (Exception ex)
            {
                _log.Error("SCL-E6258: " + ex.Message);
            }
        }
    }
}
