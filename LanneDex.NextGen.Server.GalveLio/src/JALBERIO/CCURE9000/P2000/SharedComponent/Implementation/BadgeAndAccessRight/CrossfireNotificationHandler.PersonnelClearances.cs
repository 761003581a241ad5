/*
 * Turns a person's added and removed clearance pairs into updated access-right entries,
 * notifications and a list of controller keys to refresh. The single method walks the person's
 * clearance pairs once. For each removed pair it finds the person's existing entry and records it
 * in the caller's deleted dictionary. For each added pair it takes the clearance from the cache or
 * builds it in one of three ways, chosen by a processing mode. It then records it in the caller's
 * added dictionary and rebuilds the person's sorted clearance list. Timing marks go into one
 * string that is logged when processing ends, or at error level before a stored-procedure fault is
 * thrown.
 */
using JALBERIO.CCURE9000.P2000.Integration.Driver.Shared;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Cache;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Common;
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Common.AssaAbloyObjects.StoredProcedures;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight
{
    internal partial class CrossfireNotificationHandler
    {
        /// <summary>
        /// Fills the two caller-owned dictionaries in place and returns the controller keys of
        /// every active clearance that was added or removed. Keys are appended with AddRange and
        /// never deduplicated, so two clearances on the same controller give that key twice. Any
        /// exception is logged and ends the walk early, and the keys gathered so far are still
        /// returned.
        /// </summary>
        private List<ObjectKey> AddOrRemoveClearanceOnPersonnel(Personnel personnelObj, IEnumerable<IBadgeInformation> badgesAssociatedWithPerson, IDictionary<ObjectKey, AccessRightInformation> addedClearances, IDictionary<ObjectKey, AccessRightInformation> deletedClearances)
        {
            // Declared outside the try so the catch block can return whatever was gathered before
            // a failure.
            List<ObjectKey> newlyAssignedOperators = new List<ObjectKey>();
            try
            {
                // Lazy sequence over the person's container; each ToList and the foreach below
                // enumerate it again.
                var assignedClearances = personnelObj.Container.OfType<PersonnelClearancePair>();
                if (_log.IsDebug) _log.Debug($"HCDT 30  assigned clearances count={assignedClearances.ToList().Count}, added={addedClearances.Count()}, deleted={deletedClearances.Count()}");
                
                // Snapshot of the clearance keys the first badge's person already holds, taken
                // once before the loop. Keys added later in this call are not in it. An empty
                // badge sequence makes FirstOrDefault return null here, which throws into the
                // catch.
                List<ObjectKey> existingOperatorClearanceKeys = badgesAssociatedWithPerson.FirstOrDefault().Person.AccessRightsInformation.Where(x => x.AccessRightObjectKey.ClassType == typeof(Clearance)).Select(x => x.AccessRightObjectKey).ToList();
                if (_log.IsDebug) _log.Debug($"HCDT 31  badge clearance count={existingOperatorClearanceKeys.Count}");

                // Breadcrumb string: every step appends a short tag with the stopwatch's elapsed
                // milliseconds, and the whole string is logged when processing ends.
                string record = $"HCDT 35 persID={personnelObj.ObjectID} ";

                Stopwatch sw = new Stopwatch();
                sw.Start();

                int personnelClearanceProcessingModeInEffect;
                // With dynamic update set to 1, the mode is read from the system variable on every
                // call, so a change takes effect without reloading the field. A missing variable
                // gives mode 0.
                if (personnelClearanceProcessingModeDynamicUpdate == 1)
                {
                    SystemVariables sv = AssaAbloySystemVariables.GetCustomSystemVariables("AssaAbloyPersonnelClearanceProcessingMode", "AssaAbloy");
                    personnelClearanceProcessingModeInEffect = sv?.IntValue ?? 0;
                }
                else
                {
                    personnelClearanceProcessingModeInEffect = personnelClearanceProcessingMode;
                }
                record += $"personnelClearanceProcessingModeDynamicUpdateInEffect={personnelClearanceProcessingModeDynamicUpdate} personnelClearanceProcessingModeInEffect={personnelClearanceProcessingModeInEffect} ha={sw.ElapsedMilliseconds} ";


                // Filled only in modes 1 and 2 from the stored procedure's result sets. They stay
                // null in mode 0, and the second stays null when the procedure returns a single
                // set.
                IEnumerable<CoreDSO> clearanceRows = null;
                IEnumerable<CoreDSO> clearanceItemRows = null;
                              
                // Reassigned for each added pair in modes 1 and 2. It is a deferred Where, so Any,
                // Count and First each rescan the clearance rows.
                IEnumerable<CoreDSO> foundClearances = null;

                // Filled only in mode 2, where it is used to compare against the entry built from
                // the rows.
                AccessRightInformation repositoryAccessRightInfo = null;

                // Modes 1 and 2 load all of the person's clearance rows with one stored-procedure
                // call up front, instead of one repository lookup per clearance.
                if (personnelClearanceProcessingModeInEffect == 1 || personnelClearanceProcessingModeInEffect == 2)
                {
                    var storedProcedure = new USP_getPersonnelClearancesForAssaAbloy(personnelObj.ObjectID);

                    record += $"ha1={sw.ElapsedMilliseconds} ";

                    // Call the stored procedure
                    ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(IDataServiceEngine).FullName, "ExecuteStoredProcedure", storedProcedure);

                    // A fault is logged with the record so far and thrown. The catch at the end
                    // turns it into an error log and returns the list, which is still empty
                    // because the loop has not started.
                    if (result.Fault != null)
                    {
                        _log.Error($"HCDT 34ex !fail21 total ms={sw.ElapsedMilliseconds} assignClr={assignedClearances.ToList().Count} impCtrl={newlyAssignedOperators.Count()}, details={record} ");
                        throw new Exception($"StoredProcedure usp_GetPersonnelClearancesForAssaAbloycall call fault: {result.Fault}");
                    }
                    record += $"ha3={sw.ElapsedMilliseconds} ";

                    var storedResult = (USP_getPersonnelClearancesForAssaAbloy)result?.OperationResult;

                    // A result with only one set is flagged in the record. In that case the door
                    // and schedule set is never loaded, and each clearance is read from the
                    // repository instead.
                    if (storedResult?.DataReturnMultipleResults?.Count() == 1)
                    {
                        record += "!fail22 ";
                    }

                    // The first result set holds one row per clearance. A null set becomes an
                    // empty array, so no added pair finds a row and each one is skipped at the
                    // check below.
                    if (storedResult?.DataReturnMultipleResults?.Count() >= 1)
                    {
                        // The record notes the row count, or zero when the set is empty.
                        clearanceRows = (IEnumerable<CoreDSO>)storedResult.DataReturnMultipleResults[0] ?? new CoreDSO[] { };
                        record += $"ha4={sw.ElapsedMilliseconds} ";

                        if (clearanceRows.Any())
                        {
                            record += $"c.Count={clearanceRows.Count()} ";
                        }
                        else
                        {
                            record += "c.Count=0 ";
                        }
                    }

                    // The second result set holds the door and schedule rows, linked to clearances
                    // by their ClearanceId column.
                    if (storedResult?.DataReturnMultipleResults?.Count() >= 2)
                    {
                        // A null second set also becomes an empty array, so clearances built from
                        // the rows then get no door entries.
                        clearanceItemRows = (IEnumerable<CoreDSO>)storedResult.DataReturnMultipleResults[1] ?? new CoreDSO[] { };
                        record += $"ha5={sw.ElapsedMilliseconds} ";

                        if (clearanceItemRows.Any())
                        {
                            record += $"ci.Count={clearanceItemRows.Count()} ";
                        }
                        else
                        {
                            record += "ci.Count=0 ";
                        }
                    }

                }

                int nn = 0;
                // Each pair is either removed or treated as an add; any state other than Removed
                // takes the add branch.
                foreach (var itemClearancePair in assignedClearances)
                {
                    nn++;
                    record += $"(pcp#={nn}, state={itemClearancePair.State}, GUID={itemClearancePair.GUID}, ClearanceID={itemClearancePair.ClearanceID}) ";

                    // Removal path: the entry comes from the person's current access rights, not
                    // from the cache or the stored procedure.
                    if (itemClearancePair.State == ObjectState.Removed)
                    {
                        record += $"remove: hb={sw.ElapsedMilliseconds} ";

                        // Matched by object key. A clearance the person does not hold gives null
                        // and is skipped with only a breadcrumb.
                        var accessRightInfoOld = (AccessRightInformation)badgesAssociatedWithPerson.FirstOrDefault().Person.AccessRightsInformation.FirstOrDefault(x => x.AccessRightObjectKey == itemClearancePair.ClearanceKey);

                        if (accessRightInfoOld == null)
                        {
                            record += $"hc={sw.ElapsedMilliseconds} done1! ";
                            continue;
                        }

                        record += $"hd={sw.ElapsedMilliseconds} ";

                        // Guarded so that a clearance already in the caller's dictionary, for
                        // example from an earlier pair, does not make Add throw on a duplicate
                        // key.
                        if (!deletedClearances.ContainsKey(accessRightInfoOld.AccessRightObjectKey))
                        {
                            record += $"he={sw.ElapsedMilliseconds} ";

                            deletedClearances.Add(accessRightInfoOld.AccessRightObjectKey, accessRightInfoOld);

                            record += $"hf={sw.ElapsedMilliseconds} ";
                        }

                        // True when at least one of the person's badges is within its activation
                        // and expiration times; passed on to the removal notification.
                        bool isBadgeActive = badgesAssociatedWithPerson.Any(item => BadgeAndAccessRightHelper.IsCredentialActive(item.ActivationTime, item.ExpirationTime));

                        record += $"hg={sw.ElapsedMilliseconds} ";

                        if (_log.IsDebug)
                        {
                            _log.Debug($"HCDT 33  calling SCL-D7028 hh={sw.ElapsedMilliseconds} "); 
                        }

                        NotificationForRemovedClearanceOnPersonnel(accessRightInfoOld, badgesAssociatedWithPerson.FirstOrDefault(), isBadgeActive);
                        record += $"hi={sw.ElapsedMilliseconds} ";

                        // Only a clearance that was active when removed reports its controllers,
                        // since an inactive one had no effect to undo.
                        if (BadgeAndAccessRightHelper.IsClearanceActive(accessRightInfoOld.ActivateOn, accessRightInfoOld.ExpireOn, accessRightInfoOld.UseActivationDate, accessRightInfoOld.UseExpirationDate))
                        {
                            newlyAssignedOperators.AddRange(accessRightInfoOld.Details.Select(x => x.ControllerObjectKey).ToList());
                        }
                        record += $"hj={sw.ElapsedMilliseconds} done2! ";

                    }
                    else
                    {
                        // Add path: the pair is first screened, then the clearance is taken from
                        // the cache, or built on a cache miss.
                        record += $"add: hk={sw.ElapsedMilliseconds} ";

                        if (personnelClearanceProcessingModeInEffect == 1 || personnelClearanceProcessingModeInEffect == 2)
                        {
                            // Rows are matched on their ObjectId column. A pair with no row from
                            // the stored procedure is skipped in modes 1 and 2 even if the
                            // clearance exists elsewhere.
                            foundClearances = clearanceRows.Where(x => (int)x["ObjectId"] == itemClearancePair.ClearanceID);
                            record += $"hl={sw.ElapsedMilliseconds} ";
                            if (!foundClearances.Any())
                            {
                                record += $"hl1={sw.ElapsedMilliseconds} noFoundClearances done3! ";
                                continue;
                            }
                        }

                        // A clearance the person already held before this call is skipped, so it
                        // is neither notified nor added again.
                        if (existingOperatorClearanceKeys.Contains(itemClearancePair.Clearance.ObjectKey))
                        {
                            record += $"hl2={sw.ElapsedMilliseconds} done4! ";
                            continue;
                        }

                        // A cache hit is used as it is: the build steps are skipped and
                        // addedToCache stays false.
                        var accessRightInfoNew = (AccessRightInformation)AccessRightCacheHelper.GetAccessRightsFromCache(itemClearancePair.Clearance.ObjectKey);
                        record += $"hm={sw.ElapsedMilliseconds} ";

                        // Passed to the added-clearance notification, so it can tell a newly
                        // cached entry from one that was already in the cache.
                        bool addedToCache = false;

                        if (accessRightInfoNew == null)
                        {
                            // Mode 0 builds every missing entry with one repository lookup per
                            // clearance.
                            if (personnelClearanceProcessingModeInEffect == 0)  // default
                            {
                                accessRightInfoNew = (AccessRightInformation)_badgeDetailsAndAccessRightRepository.GetAccessRightDetailByAccessRightObjectKey(itemClearancePair.Clearance.ObjectKey);
                                record += $"hm1={sw.ElapsedMilliseconds} ";
                            }
                            else
                            {
                                // More than one matching row is only noted in the record; the
                                // first row is used either way.
                                if (foundClearances.Count() != 1)
                                {
                                    record += $"!bug10:foundClearances.Count()={foundClearances.Count()} must be 1 ";
                                }

                                CoreDSO coreDSO = foundClearances.First();
                                // A null row, or a result without the door and schedule set, falls
                                // back to the repository lookup, the same as mode 0.
                                if (coreDSO == null || clearanceItemRows == null)
                                {
                                    accessRightInfoNew = (AccessRightInformation)_badgeDetailsAndAccessRightRepository.GetAccessRightDetailByAccessRightObjectKey(itemClearancePair.Clearance.ObjectKey);
                                    record += $"!bug20! hm2={sw.ElapsedMilliseconds} ";
                                }
                                else
                                {
                                    // Mode 2 also fetches the repository entry so each field of
                                    // the row-built entry can be compared with it below.
                                    if (personnelClearanceProcessingModeInEffect == 2)
                                    {
                                        repositoryAccessRightInfo = (AccessRightInformation)_badgeDetailsAndAccessRightRepository.GetAccessRightDetailByAccessRightObjectKey(itemClearancePair.Clearance.ObjectKey);
                                        record += $"hm2={sw.ElapsedMilliseconds} ";
                                    }

                                    // The clearance row is read by column position through Values,
                                    // so the mapping depends on the procedure's column order.
                                    // Index 0 is not used.
                                    AccessRightInformationDataStructure accessRightInformationDataStructure = new AccessRightInformationDataStructure();
                                    var clearanceValues = coreDSO.Values.ToArray();
                                    int objectID = (int)clearanceValues[1];
                                    string type = (string)clearanceValues[2];

                                    accessRightInformationDataStructure.AccessRightGUID = (Guid)clearanceValues[4];
                                    accessRightInformationDataStructure.AccessRightObjectKey = new ObjectKey(type, objectID);
                                    // Null dates get fixed defaults: activation falls back to
                                    // 1970-01-01 00:00:01 UTC and expiry to 2037-12-31 23:59:59
                                    // UTC. A clearance with both dates null therefore spans that
                                    // whole range.
                                    if (clearanceValues[5] == null)
                                    {
                                        accessRightInformationDataStructure.ActivateOn = new DateTime(1970, 1, 1, 0, 0, 1, 0, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        accessRightInformationDataStructure.ActivateOn = (DateTime)clearanceValues[5];
                                    }
                                    if (clearanceValues[6] == null)
                                    {
                                        accessRightInformationDataStructure.ExpireOn = new DateTime(2037, 12, 31, 23, 59, 59, 0, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        accessRightInformationDataStructure.ExpireOn = (DateTime)clearanceValues[6];
                                    }
                                    // A null last-update time falls back to the same 1970 UTC
                                    // value used for activation.
                                    if (clearanceValues[9] == null)
                                    {
                                        accessRightInformationDataStructure.LastUpdatedUTCTime = new DateTime(1970, 1, 1, 0, 0, 1, 0, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        accessRightInformationDataStructure.LastUpdatedUTCTime = (DateTime)clearanceValues[9];
                                    }
                                    accessRightInformationDataStructure.Name = (string)clearanceValues[3];
                                    accessRightInformationDataStructure.ObjectID = objectID;
                                    // The two flags are unboxed directly, so a null in either
                                    // column throws and ends the walk through the catch.
                                    accessRightInformationDataStructure.UseActivationDate = (bool)clearanceValues[7];
                                    accessRightInformationDataStructure.UseExpirationDate = (bool)clearanceValues[8];
                                    // Computed from the fields just set, the same way the removal
                                    // and add paths test activity later.
                                    accessRightInformationDataStructure.IsActive = BadgeAndAccessRightHelper.IsClearanceActive(accessRightInformationDataStructure.ActivateOn, accessRightInformationDataStructure.ExpireOn, accessRightInformationDataStructure.UseActivationDate, accessRightInformationDataStructure.UseExpirationDate);

                                    record += $"hm3={sw.ElapsedMilliseconds} ";

                                    List<ClearanceItemDataStructure> clearanceItemDataStructures = new List<ClearanceItemDataStructure>();

                                    // The door and schedule rows for this clearance, matched on
                                    // the pair's ClearanceID rather than on the row's own object
                                    // id.
                                    var foundClearanceItems = clearanceItemRows.Where(x => (int)x["ClearanceId"] == itemClearancePair.ClearanceID);

                                    record += $"hm4={sw.ElapsedMilliseconds} fci.count={foundClearanceItems.Count()} ";

                                    // No matching rows leaves the list empty, giving a clearance
                                    // with no details and so no controller keys to return.
                                    if (foundClearanceItems.Any())
                                    {
                                        foreach (var item in foundClearanceItems)
                                        {
                                            ClearanceItemDataStructure clearanceItemDataStructure = new ClearanceItemDataStructure();
                                            var clearanceItemValues = item.Values.ToArray();
                                            // Item rows are also read by position: indexes 3, 4
                                            // and 5 are the clearance, door and schedule ids.
                                            clearanceItemDataStructure.ClearanceId = (int)clearanceItemValues[3];
                                            clearanceItemDataStructure.DoorId = (int)clearanceItemValues[4];
                                            clearanceItemDataStructure.ScheduleId = (int)clearanceItemValues[5];
                                            clearanceItemDataStructures.Add(clearanceItemDataStructure);
                                        }
                                    }

                                    // The constructor combines the header and the door and
                                    // schedule list into the same type the cache and the
                                    // repository return.
                                    accessRightInfoNew = new AccessRightInformation(accessRightInformationDataStructure, clearanceItemDataStructures);

                                    record += $"hm5={sw.ElapsedMilliseconds} ";

                                    // Mode 2 check: each field that differs from the repository
                                    // entry is noted in the record, and the row-built entry is
                                    // still the one used. For example, two details built from the
                                    // rows against three from the repository adds a Details.Count
                                    // note showing 2 vs 3.
                                    if (personnelClearanceProcessingModeInEffect == 2)
                                    {
                                        record += $"hm6={sw.ElapsedMilliseconds} ";
                                        if (accessRightInfoNew.AccessRightGUID != repositoryAccessRightInfo.AccessRightGUID)
                                        {
                                            record += $"!bug30:AccessRightGUID={accessRightInfoNew.AccessRightGUID} vs {repositoryAccessRightInfo.AccessRightGUID} ";
                                        }
                                        if (accessRightInfoNew.AccessRightObjectKey != repositoryAccessRightInfo.AccessRightObjectKey)
                                        {
                                            record += $"!bug31:AccessRightObjectKey={accessRightInfoNew.AccessRightObjectKey} vs {repositoryAccessRightInfo.AccessRightObjectKey} ";
                                        }
                                        if (accessRightInfoNew.ActivateOn != repositoryAccessRightInfo.ActivateOn)
                                        {
                                            record += $"!bug32:ActivateOn={accessRightInfoNew.ActivateOn} vs {repositoryAccessRightInfo.ActivateOn} ";
                                        }
                                        if (accessRightInfoNew.ExpireOn != repositoryAccessRightInfo.ExpireOn)
                                        {
                                            record += $"!bug33:ExpireOn={accessRightInfoNew.ExpireOn} vs {repositoryAccessRightInfo.ExpireOn} ";
                                        }
                                        if (accessRightInfoNew.IsActive != repositoryAccessRightInfo.IsActive)
                                        {
                                            record += $"!bug34:IsActive={accessRightInfoNew.IsActive} vs {repositoryAccessRightInfo.IsActive} ";
                                        }
                                        if (accessRightInfoNew.LastUpdatedUTCTime != repositoryAccessRightInfo.LastUpdatedUTCTime)
                                        {
                                            record += $"!bug35:LastUpdatedUTCTime={accessRightInfoNew.LastUpdatedUTCTime} vs {repositoryAccessRightInfo.LastUpdatedUTCTime} ";
                                        }
                                        if (accessRightInfoNew.Name != repositoryAccessRightInfo.Name)
                                        {
                                            record += $"!bug36:Name={accessRightInfoNew.Name} vs {repositoryAccessRightInfo.Name} ";
                                        }
                                        if (accessRightInfoNew.UseActivationDate != repositoryAccessRightInfo.UseActivationDate)
                                        {
                                            record += $"!bug37:UseActivationDate={accessRightInfoNew.UseActivationDate} vs {repositoryAccessRightInfo.UseActivationDate} ";
                                        }
                                        if (accessRightInfoNew.UseExpirationDate != repositoryAccessRightInfo.UseExpirationDate)
                                        {
                                            record += $"!bug38:UseExpirationDate={accessRightInfoNew.UseExpirationDate} v {repositoryAccessRightInfo.UseExpirationDate} ";
                                        }
                                        if (accessRightInfoNew.Details.Count() != repositoryAccessRightInfo.Details.Count())
                                        {
                                            record += $"!bug39:Details.Count={accessRightInfoNew.Details.Count()} vs {repositoryAccessRightInfo.Details.Count()} ";
                                        }
                                        if (accessRightInfoNew.DetailsBackingFiled.Count != repositoryAccessRightInfo.DetailsBackingFiled.Count)
                                        {
                                            record += $"!bug40:DetailsBackingFiled.Count={accessRightInfoNew.DetailsBackingFiled.Count} vs {repositoryAccessRightInfo.DetailsBackingFiled.Count} ";
                                        }
                                    }
                                    record += $"hm7={sw.ElapsedMilliseconds} ";
                                }
                            }

                            record += $"hn={sw.ElapsedMilliseconds} ";
                            // Any entry built here is put into the cache. A null means the
                            // repository had no entry, and the pair is skipped without a
                            // notification or any change to the person.
                            if (accessRightInfoNew != null)
                            {

                                AccessRightCacheHelper.AddOrUpdateAccessRightsToCache(accessRightInfoNew);
                                addedToCache = true;
                                record += $"ho={sw.ElapsedMilliseconds} ";
                            }
                            else
                            {
                                record += $"hp={sw.ElapsedMilliseconds} done5! ";
                                continue;
                            }

                        }
                        // The notification is sent before the caller's dictionary and the person
                        // are updated.
                        if (_log.IsDebug) _log.Debug($"HCDT 32  calling SCL-D8418 hq={sw.ElapsedMilliseconds} ");

                        record += $"hr={sw.ElapsedMilliseconds} ";

                        NotificationForAddedClearanceOnPersonnel(accessRightInfoNew, addedToCache);
                        record += $"hs={sw.ElapsedMilliseconds} ";

                        // Same duplicate guard as on the removal path, keyed by the clearance's
                        // object key.
                        if(!addedClearances.ContainsKey(accessRightInfoNew.AccessRightObjectKey))
                        {
                            record += $"ht={sw.ElapsedMilliseconds} ";
                            addedClearances.Add(accessRightInfoNew.AccessRightObjectKey, accessRightInfoNew);
                        }
                        record += $"hu={sw.ElapsedMilliseconds} ";

                        // The person object behind the first badge is cast to its concrete type so
                        // its clearance list can be changed.
                        PersonnelInformation personInformation = (PersonnelInformation)badgesAssociatedWithPerson.FirstOrDefault().Person;
                        record += $"hv={sw.ElapsedMilliseconds} ";

                        // The new key is added first so the sort below includes it with the
                        // person's other clearances.
                        personInformation.AddPersonnelClearance(accessRightInfoNew.AccessRightObjectKey);
                        record += $"hw={sw.ElapsedMilliseconds} ";

                        // Sorted keys are taken from the person's full access-right list,
                        // including the key just added.
                        var afterAddAccessRights = BadgeAndAccessRightSortingHelper.SortAccessRightInformations(personInformation.AccessRightsInformation).Select(x => x.AccessRightObjectKey).ToList();
                        record += $"hx={sw.ElapsedMilliseconds} ";

                        personInformation.AssignedClearances.Clear(); //without this line CrossFireNotificationHandler.NotifyAccessRightModification() will put duplicate entries of same clearances in the AccessRightsInformation method
                        record += $"hy={sw.ElapsedMilliseconds} ";

                        // Re-adds every key in sorted order after the clear above, so the person
                        // ends up with the list sorted and without duplicates.
                        personInformation.AddPersonnelClearance(afterAddAccessRights);
                        record += $"hz={sw.ElapsedMilliseconds} ";

                        // As on the removal path, only an active clearance adds its controllers to
                        // the returned list.
                        if (BadgeAndAccessRightHelper.IsClearanceActive(accessRightInfoNew.ActivateOn, accessRightInfoNew.ExpireOn, accessRightInfoNew.UseActivationDate, accessRightInfoNew.UseExpirationDate))
                        {
                            newlyAssignedOperators.AddRange(accessRightInfoNew.Details.Select(x => x.ControllerObjectKey).ToList());
                        }
                        record += $"h0={sw.ElapsedMilliseconds}) done4! ";
                    }
                }
                
                {
                    {
                        // The stopwatch stops and the whole record is logged once, after every
                        // pair has been processed.
                        sw.Stop();

                        // The count re-enumerates the assigned clearances; the second argument is
                        // passed to this logger's Info overload.
                        if (_log.IsInfo) _log.Info($"HCDT 34 total ms={sw.ElapsedMilliseconds} assignClr={assignedClearances.ToList().Count} impCtrl={newlyAssignedOperators.Count()}, details={record} ", false);
                    }
                }

                // The list may hold the same controller key more than once when several clearances
                // share a controller.
                return newlyAssignedOperators;
            }
            catch (Exception ex)
            {
                // Only the message is logged, and the caller gets the keys gathered before the
                // failure, with no sign that processing stopped early.
                _log.Error("SCL-E4295: " + ex.Message);
                return newlyAssignedOperators;
            }
        }
    }
}
