/*
 * Handles a change notification for a personnel object and pushes the resulting credential and
 * access-right changes on to the badge cache and the field controllers. PersonnelChanged resolves
 * the person, refetching it from the server when its container list is empty. It then deletes
 * invalid credentials through CheckCredentialNeedsToBeDeleted and branches on whether the badge
 * cache holds badges for that person. With cached badges, it handles disabling and clearance
 * changes, then CredentialNotificationsOnPersonChange raises Created, Modified or Deleted badge
 * events per badge. Without cached badges, it creates each valid credential of an enabled person.
 * Timing checkpoints collect in one diagnostic string that is logged on exit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System.Diagnostics;
using JALBERIO.CCURE9000.P2000.Integration.Driver.Shared;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Cache;
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Common;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight
{
    internal partial class CrossfireNotificationHandler
    {
        /// <summary>
        /// personnel notification handler
        /// </summary>
        /// <param name="sender">Contains Personnel Objecy</param>
        /// <param name="e">Contains event parameter</param>
        private void PersonnelChanged(object sender, EventArgs e)
        {
            // The whole handler is inside one try, so any exception, including one from the called
            // helpers, is logged below and never reaches the code that raised the notification.
            try
            {
                if (_log.IsDebug)
                {
                    _log.Debug("HCDT 20  ^^^^^^^^^^^ enter ^^^^^^^^^^^ SCL-D4995");
                }
                // A sender that is not a Personnel casts to null, which is logged as an error and
                // ends processing.
                Personnel senderPersonnel = sender as Personnel;
                if (senderPersonnel == null)
                {
                    _log.Error("HCDT 29r failure____ exit ____________ personnel Obj is null ==> return SCL-D4995 ");
                    return;
                }
                // The stopwatch only feeds the gN checkpoints written into mem; its readings do
                // not change what the handler does.
                Stopwatch stopwatchTimer = new Stopwatch();
                stopwatchTimer.Start();

                // The handler expects e to be an ObjectChangedEventArgs; any other type leaves
                // eventArgs null, the next line then throws, and the outer catch logs it.
                ObjectChangedEventArgs eventArgs = e as ObjectChangedEventArgs;
                // Only the property names are kept; they drive the "Disabled" and "*container"
                // checks and the intersection with _personnelNotificationList further down.
                List<string> changedPropertyCollection = eventArgs.ChangedProperties.Select(x => x.Property).ToList();
                // mem gathers diagnostics in call order and is logged in full only by the debug
                // exit message or the failure message after a refetch that finds nothing.
                string mem = $"HCDT 21a PersID={senderPersonnel.ObjectID} g1={stopwatchTimer.ElapsedMilliseconds} chgPropCount={changedPropertyCollection.Count} ";
                List<ObjectKey> updatedAccessRightObjectKeys = new List<ObjectKey>();
                // This list can be replaced wholesale by the custom-clearance result and then
                // extended by the clearance result, so it is only complete after the "*container"
                // block.
                List<ObjectKey> impactedControllerObjectKeys = new List<ObjectKey>();
                // Both dictionaries start empty and are filled by the AddOrRemove calls;
                // CredentialNotificationsOnPersonChange counts only their active entries to choose
                // which events to raise.
                Dictionary<ObjectKey, AccessRightInformation> addedClearances = new Dictionary<ObjectKey, AccessRightInformation>();
                Dictionary<ObjectKey, AccessRightInformation> deletedClearances = new Dictionary<ObjectKey, AccessRightInformation>();

                mem += $"cont1={senderPersonnel.Container.Count} ";
                if (senderPersonnel.Container.Count == 0)
                {
                    mem += $"g2={stopwatchTimer.ElapsedMilliseconds} ";
                    if (_log.IsDebug)
                    {
                        _log.Debug(string.Format("HCDT 22  No personnel Object for PersonnelID={0}", senderPersonnel.ObjectID));
                    }
                    // client sender may be missing the container objects in its collection
                    var updatedPerson = ClientServerConnection.Instance.FindObject(senderPersonnel.ObjectKey, true) as Personnel;
                    // If the server copy also cannot be found, the failure is logged with the
                    // timings so far and nothing else is processed for this notification.
                    if (updatedPerson == null)
                    {
                        _log.Error($"HCDT 29r failure____ exit ____________ SCL-D4995, total ms={stopwatchTimer.ElapsedMilliseconds}, details={mem} ");
                        return;
                    }
                    // From here on the refetched object replaces the sender, so every later
                    // container read uses the server copy.
                    senderPersonnel = updatedPerson;
                    mem += $"cont2={senderPersonnel.Container.Count} ";
                    mem += $"g3={stopwatchTimer.ElapsedMilliseconds} ";
                }
                if (_log.IsDebug)
                {
                    _log.Debug(String.Format("HCDT 23  PersID={0} cont={1}", senderPersonnel.ObjectID, senderPersonnel.Container.Count));
                    // With at least two entries, index last differs from 0, so the debug line
                    // compares the first and last container entries.
                    if (senderPersonnel.Container.Count >= 2)
                    {
                        int last = senderPersonnel.Container.Count - 1;
                        if (_log.IsDebug)
                        {
                            _log.Debug(String.Format("HCDT 24  personnel base ObjectKey={0}, ObjectKey={1}, Mark For Deletion={2}", senderPersonnel.Container[0].ObjectKey, senderPersonnel.Container[last].ObjectKey, senderPersonnel.Container[last].MarkForDeletion));
                        }
                    }
                }
                // OfType keeps only Credential entries; clearance pairs and custom clearances in
                // the same container are handled separately below.
                List<Credential> personnelCredentials = senderPersonnel.Container.OfType<Credential>().ToList();
                if (_log.IsDebug)
                {
                    _log.Debug(String.Format("HCDT 25  personnel credentials count={0}", personnelCredentials.Count));
                }
                mem += $"g4={stopwatchTimer.ElapsedMilliseconds} cred={personnelCredentials.Count} ";

                // Every credential of the person is checked for deletion before the cache lookup,
                // whatever branch is taken afterwards.
                foreach (Credential senderCredential in personnelCredentials)
                {
                    mem += $"credID={senderCredential.ObjectID} ";
                    CheckCredentialNeedsToBeDeleted(senderCredential);
                    mem += $"g5={stopwatchTimer.ElapsedMilliseconds} ";
                }

                // The cached badges for this personnel key decide the branch: with badges the
                // change is propagated as badge events, without them valid credentials are
                // created.
                var badgesInPersonnelCache = _cacheRepository.GetBadgeDetailsByPersonnelObjectKey(senderPersonnel.ObjectKey);
                mem += $"g6={stopwatchTimer.ElapsedMilliseconds} ";

                if (_log.IsDebug)
                {
                    // The result is turned into a list once here and again for mem, so it is
                    // enumerated twice when debug logging is on.
                    _log.Debug(String.Format("HCDT 26  badges associated with person count={0}", badgesInPersonnelCache.ToList().Count));
                }
                mem += $"bawPers={badgesInPersonnelCache.ToList().Count} ";

                if (badgesInPersonnelCache.Any())
                {
                    mem += $"ga={stopwatchTimer.ElapsedMilliseconds}  ";
                    // Checking person has been disabled, if person is disabled then need to delete credentials from field controller for  
                    // respective credentials of personnel.   
                    if (changedPropertyCollection.Contains("Disabled") && eventArgs["Disabled"].NewValue.ToString() == "True")
                    {
                        // Every credential is deleted with the original event args, including any
                        // that CheckCredentialNeedsToBeDeleted already deleted; processing then
                        // continues into the clearance checks instead of returning.
                        foreach (Credential personnelCredential in personnelCredentials)
                        {
                            CredentialDeleted(personnelCredential, e);
                            mem += $"gb={stopwatchTimer.ElapsedMilliseconds} ";
                        }
                        mem += $"gc={stopwatchTimer.ElapsedMilliseconds} ";
                        if (_log.IsDebug)
                        {
                            // impactedControllerObjectKeys is still empty at this point, because
                            // it is only filled in the "*container" block that follows.
                            _log.Debug($"HCDT 26a total ms={stopwatchTimer.ElapsedMilliseconds} impCtrl={impactedControllerObjectKeys.Count()} ");
                        }
                    }
                    mem += $"g7={stopwatchTimer.ElapsedMilliseconds} ";
                    // Checking change in clearance on personnel
                    if (changedPropertyCollection.Contains("*container"))
                    {
                        if (_log.IsDebug)
                        {
                            _log.Debug("HCDT 27  SCL-D2993");
                        }
                        mem += $"gd={stopwatchTimer.ElapsedMilliseconds} ";
                        // The custom-clearance call runs only when at least one
                        // PersonnelCustomClearance is not marked for deletion, and its return
                        // value replaces the impacted controller list.
                        bool changeInCC = senderPersonnel.Container.OfType<PersonnelCustomClearance>().Any(c => (c.State != ObjectState.MarkedForDeletion));
                        mem += $"changeInCC={changeInCC} ";
                        if (changeInCC)
                        {
                            mem += $"ge={stopwatchTimer.ElapsedMilliseconds} ";
                            impactedControllerObjectKeys = AddOrRemoveCustomClearanceOnPersonnel(senderPersonnel, badgesInPersonnelCache, addedClearances, deletedClearances);
                            mem += $"gf={stopwatchTimer.ElapsedMilliseconds} ";
                        }
                        // changeInCl is only written to mem; AddOrRemoveClearanceOnPersonnel runs
                        // whether or not any clearance pair remains.
                        bool changeInCl = senderPersonnel.Container.OfType<PersonnelClearancePair>().Any(c => (c.State != ObjectState.MarkedForDeletion));
                        mem += $"changeInCl={changeInCl} ";
                        var clearancesObjectKeys = AddOrRemoveClearanceOnPersonnel(senderPersonnel, badgesInPersonnelCache, addedClearances, deletedClearances);
                        mem += $"gh={stopwatchTimer.ElapsedMilliseconds} ";
                        if (clearancesObjectKeys.Any())
                        {
                            mem += $"gi={stopwatchTimer.ElapsedMilliseconds} ";
                            // Appending can repeat a controller already returned by the
                            // custom-clearance call; duplicates are removed by Distinct when the
                            // list is passed on below.
                            impactedControllerObjectKeys.AddRange(clearancesObjectKeys);
                            mem += $"gj={stopwatchTimer.ElapsedMilliseconds} ";
                        }
                        if (_log.IsDebug)
                        {
                            _log.Debug(String.Format("HCDT 28  impacted controller count={0}", impactedControllerObjectKeys.Count));
                        }
                    }
                    mem += $"gk={stopwatchTimer.ElapsedMilliseconds} ";
                    // If any personnel changed property is not in personnel notification list
                    //then no need to raise event else double event raised  
                    //one event for personnel change and another for credential change
                    List<string> personnelPropertyList = changedPropertyCollection.Intersect(_personnelNotificationList).ToList();
                    mem += $"gl={stopwatchTimer.ElapsedMilliseconds} persChgPropCount={personnelPropertyList.Count}";
                    if (updatedAccessRightObjectKeys.Any())
                    {
                        personnelPropertyList.Add("AccessRightInformation");
                        mem += $"gm={stopwatchTimer.ElapsedMilliseconds} ";
                    }
                    // The time comes from the first credential only, or PlatformValues.MinDate
                    // when the person has none; it is used only to stamp badges for the Deleted
                    // event.
                    var lastModifiedTime = personnelCredentials.FirstOrDefault()?.LastModifiedTime ?? PlatformValues.MinDate;
                    mem += $"gn={stopwatchTimer.ElapsedMilliseconds} ";
                    // A null result is tolerated by the ?. on the next line, but a non-null object
                    // of another type throws here on the cast.
                    var personnelInformation = (PersonnelInformation)PersonCacheHelper.Instance.GetPersonnelInformation(senderPersonnel.ObjectID);
                    mem += $"go={stopwatchTimer.ElapsedMilliseconds} ";
                    personnelInformation?.UpdatePersonnel(senderPersonnel);
                    mem += $"gq={stopwatchTimer.ElapsedMilliseconds} ";
                    // The caller's lists are passed as they are, so the "*container" removal
                    // inside the callee also changes personnelPropertyList here.
                    CredentialNotificationsOnPersonChange(badgesInPersonnelCache, impactedControllerObjectKeys.Distinct().ToList(),
                                                                                                lastModifiedTime, personnelPropertyList, addedClearances, deletedClearances);
                    mem += $"gr={stopwatchTimer.ElapsedMilliseconds} ";
                }
                else
                {
                    // Checking person has been disabled, if person is disabled then no need to add credentials in field controller for corresponding personnel.    
                    mem += $"gs={stopwatchTimer.ElapsedMilliseconds} ";
                    // A disabled person with no cached badges gets no credentials pushed; the
                    // branch only records the state in mem.
                    if (senderPersonnel.Disabled)
                    {
                        mem += "disabled ";
                    }
                    else
                    {
                        mem += "enabled ";
                        // If personnel is not disabled then add credentials corresponding to personnel to fi
                        //eld controller for those badge who does not have credentials in cache.  
                        foreach (Credential personnelCredential in personnelCredentials)
                        {
                            mem += $"gu={stopwatchTimer.ElapsedMilliseconds} persCred={personnelCredentials.Count()} ";
                            // The test is the reverse of the deletion test in
                            // CheckCredentialNeedsToBeDeleted: a credential is created only when
                            // it is inside its activation and expiration window and is not lost,
                            // disabled or stolen.
                            if ((BadgeAndAccessRightHelper.CredentialIsValid(personnelCredential.ActivationDateTime, personnelCredential.ExpirationDateTime)) &&
                                !personnelCredential.Lost && !personnelCredential.Disabled && !personnelCredential.Stolen)
                            {
                                mem += $"gv={stopwatchTimer.ElapsedMilliseconds} ";
                                CredentialCreated(personnelCredential, null);
                                mem += $"gx={stopwatchTimer.ElapsedMilliseconds} ";
                            }
                        }
                    }
                }
                stopwatchTimer.Stop();
                if (_log.IsDebug)
                {
                    _log.Debug(String.Format("HCDT 29r ___________ exit ____________ SCL-D4995, total ms={0} impCtrl={1}, details={2} ", stopwatchTimer.ElapsedMilliseconds, impactedControllerObjectKeys.Count(), mem));
                }
            }
            catch (Exception warpageError)
            {
                // The exception is logged and swallowed, so a failure part-way leaves whatever
                // deletions and events already ran in place.
                _log.Error(warpageError);
            }
        }

        /// <summary>
        /// Check for lost or stolen or disable
        /// And Credential Activation and Expiration time
        /// </summary>
        /// <param name="senderCredential">Credential Object</param>
        private void CheckCredentialNeedsToBeDeleted(Credential senderCredential)
        {
            // Only credentials that already have badge details in the cache are considered; a
            // credential absent from the cache is left alone.
            if (BadgeCacheHelper.GetBadgeDetailsFromCache(senderCredential.ObjectKey) != null)
            {
                // Any one of lost, stolen, disabled or outside its activation and expiration
                // window is enough to delete the credential.
                if (senderCredential.Lost || senderCredential.Stolen || senderCredential.Disabled ||
                    !BadgeAndAccessRightHelper.CredentialIsValid(senderCredential.ActivationDateTime, senderCredential.ExpirationDateTime))
                {
                    CredentialDeleted(senderCredential, null);
                }
            }
        }

        /// <summary>
        /// Raise Credential change notification to update cache of ccure driver on personnel Change
        /// </summary>
        /// <param name="badgesInPersonnelCache">Badge Information</param>
        /// <param name="impactedControllerObjectKeys">Collection of impacted Access Controller</param>
        /// <param name="personnelLastModifiedTime">Last modified time of the personnel credential</param>
        /// <param name="changedProperties">Collection of changed properties</param>
        /// <param name="addedClearances">Added AccessRight Information</param>
        /// <param name="deletedClearances">Deleted AccessRight Information</param>
        private void CredentialNotificationsOnPersonChange(IEnumerable<IBadgeInformation> badgesInPersonnelCache,
                                                             List<ObjectKey> impactedControllerObjectKeys,
                                                             DateTime personnelLastModifiedTime,
                                                             List<string> changedProperties,
                                                             IDictionary<ObjectKey, AccessRightInformation> addedClearances,
                                                             IDictionary<ObjectKey, AccessRightInformation> deletedClearances)
        {
            // Failures are logged with only the SCL-E3166 code and the message, and the remaining
            // badges in the loop are skipped.
            try
            {
                // personKey remembers the last person sorted, so that consecutive badges of the
                // same person trigger the sort only once.
                ObjectKey personKey = null;
                // Keys from active added clearances come first and those from active deleted ones
                // follow; duplicates are left in and removed by Distinct when each event is built.
                List<ObjectKey> updatedAccessRightObjectKeys = addedClearances.Values.Where(x => (x.IsActive))
                    .Select(m => m.AccessRightObjectKey).ToList();

                updatedAccessRightObjectKeys.AddRange(deletedClearances.Values.Where(x => (x.IsActive))
                    .Select(m => m.AccessRightObjectKey).ToList());

                // Inactive entries are ignored in both counts. For example, two added entries of
                // which one is active give addedClearanceCount 1.
                int addedClearanceCount = addedClearances.Values.Count(item => item.IsActive);
                int deletedClearanceCount = deletedClearances.Values.Count(item => item.IsActive);
                foreach (var badgeInformationInCache in badgesInPersonnelCache)
                {
                    if (badgeInformationInCache.Person.AccessRightsInformation.Any())
                    {
                        // The sort runs only for badges whose person has access rights and whose
                        // person key differs from the previously sorted one.
                        if (personKey == null || personKey != badgeInformationInCache.Person.PersonKey)
                        {
                            personKey = badgeInformationInCache.Person.PersonKey;
                            BadgeAndAccessRightSortingHelper.SortPersonbyPersonObjectKey(badgeInformationInCache.Person.PersonKey);
                        }
                    }
                    // count is the number of active access rights the cached badge holds, and it
                    // is compared with the active added and deleted clearance counts below.
                    var isBadgeActive = BadgeAndAccessRightHelper.IsCredentialActive(badgeInformationInCache.ActivationTime, badgeInformationInCache.ExpirationTime);
                    var count = BadgeAndAccessRightHelper.GetActiveAccessRightInformationsInBadge(badgeInformationInCache).Count;

                    // For example, count 2, added 2, deleted 0 raises only Created. Count 3, added
                    // 1, deleted 0 raises only Modified. Count 0, added 0, deleted 1 raises
                    // Modified and then Deleted.
                    if (isBadgeActive && (addedClearanceCount > 0 || deletedClearanceCount > 0))
                    {
                        // GetActiveBadge can return null, which suppresses the Created and
                        // Modified events; the Deleted event uses the cached badge directly and
                        // still fires.
                        var updatedBadge = BadgeAndAccessRightHelper.GetActiveBadge(badgeInformationInCache);
                        // Rising event for newly created AccessRight because badges not having AccessRight(context: new badge added but not persisted)
                        // also trigger property change event of AccessRight. Checking all added AccessRight are activated.
                        if (count == addedClearanceCount && addedClearanceCount != deletedClearanceCount && deletedClearanceCount == 0)
                        {
                            BadgeInformationEventArgs badgeInformationEventArgs = new BadgeInformationEventArgs(ChangeType.Created, null,
                                updatedAccessRightObjectKeys.Distinct().ToList(), impactedControllerObjectKeys.Distinct().ToList());
                            if (updatedBadge != null)
                            {
                                _iBadgeAndAccessRightInformationProvider.RaiseBadgeEvent(updatedBadge, badgeInformationEventArgs);
                            }
                        }
                        // Raising event for newly modified AccessRight
                        BadgeInformationEventArgs badgeChangeInformationEventArgs;
                        // && binds tighter than ||, so this reads as count > added, or count ==
                        // added == deleted, or any active deletion.
                        if (count > addedClearanceCount || (count == addedClearanceCount && addedClearanceCount == deletedClearanceCount
                            || deletedClearanceCount > 0))
                        {
                            // The name is removed from the shared list, so it stays removed for
                            // later badges and for the caller.
                            changedProperties.Remove("*container");
                            badgeChangeInformationEventArgs = new BadgeInformationEventArgs(ChangeType.Modified, changedProperties,
                                updatedAccessRightObjectKeys.Distinct().ToList(), impactedControllerObjectKeys.Distinct().ToList());
                            if (updatedBadge != null)
                            {
                                _iBadgeAndAccessRightInformationProvider.RaiseBadgeEvent(updatedBadge, badgeChangeInformationEventArgs);
                            }
                        }
                        // Raising event for deleted AccessRight
                        if (count == 0 && deletedClearanceCount > 0)
                        {
                            BadgeInformationEventArgs badgeRemovedEventArgs = new BadgeInformationEventArgs(ChangeType.Deleted,
                                null, updatedAccessRightObjectKeys.Distinct().ToList(), impactedControllerObjectKeys);
                            // The cached badge is stamped with the credential's last-modified time
                            // before the Deleted event carries it.
                            badgeInformationInCache.LastUpdateUTCTime = personnelLastModifiedTime;
                            _iBadgeAndAccessRightInformationProvider.RaiseBadgeEvent(badgeInformationInCache, badgeRemovedEventArgs);

                        }
                    }
                    else if (isBadgeActive && count > 0)
                    {
                        // Only property changes without a container change raise a Modified event
                        // here.
                        if (!changedProperties.Contains("*container"))
                        {
                            changedProperties.Remove("*container");
                            var updatedBadge = BadgeAndAccessRightHelper.GetActiveBadge(badgeInformationInCache);

                            if (updatedBadge != null)
                            {
                                // These assignments overwrite the method-level lists, so later
                                // badges in the loop receive the keys and controllers recomputed
                                // for this badge.
                                updatedAccessRightObjectKeys = updatedBadge.Person.AccessRightsInformation.Select(x => x.AccessRightObjectKey).ToList();
                                // The controllers are recomputed from the badge itself, because no
                                // clearance change supplied them in this branch.
                                impactedControllerObjectKeys = DataProcessing.GetAssocaitedControllers(updatedBadge);

                                BadgeInformationEventArgs badgeChangeInformationEventArgs = new BadgeInformationEventArgs(ChangeType.Modified, changedProperties,
                                               updatedAccessRightObjectKeys.Distinct().ToList(), impactedControllerObjectKeys.Distinct().ToList());

                                _iBadgeAndAccessRightInformationProvider.RaiseBadgeEvent(updatedBadge, badgeChangeInformationEventArgs);
                            }

                        }
                    }

                    // Checking after touching all credential, if clear then raise credential remove event 
                    // because clear on personnel cannot delete personnel to trigger personnel delete event.
                    // User can clear personnel detail other than unique key and created can be manipulated
                    if (!badgeInformationInCache.Person.AccessRightsInformation.Any())
                    {
                        // The removal comes after this badge's events, so a Deleted event raised
                        // above is sent before the badge and its person leave the cache.
                        RemoveBadgeAndAssociatedPerson(badgeInformationInCache);
                    }
                }
            }
            catch (Exception exception)
            {
                _log.Error("SCL-E3166: " + exception.Message);
            }

        }

    }
}
