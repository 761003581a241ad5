/*
 * Reconciles a personnel object's changed custom clearance links with cached access right data,
 * sending add or remove notifications and recording each clearance in the dictionaries the caller
 * passes in. The method walks the personnel container's PersonnelCustomClearance entries that are
 * not Unchanged and resolves the clearance behind each one. For each, it updates the cached person
 * of the first associated badge and collects the controller keys of clearances that are active
 * right now. The addedClearances and deletedClearances dictionaries are shared state changed in
 * place, keyed by access right key, so a repeated key is stored once. An exception is logged, and
 * the controllers gathered so far are returned.
 */
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.Collections.Generic;
using System.Linq;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Common;
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight;



namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight
{
    internal partial class CrossfireNotificationHandler
    {
        #region AddOrRemoveClearance
        /// <summary>
        /// Returns controller keys for active clearances touched by this change; AddRange does not
        /// remove repeats, so clearances sharing a controller yield that key more than once.
        /// </summary>
        private List<ObjectKey> AddOrRemoveCustomClearanceOnPersonnel(Personnel personnelObj, IEnumerable<IBadgeInformation> badgesAssociatedWithPerson, IDictionary<ObjectKey, AccessRightInformation> addedClearances, IDictionary<ObjectKey, AccessRightInformation> deletedClearances)
        {
            var controllerIDs = new List<ObjectKey>();
            try
            {
                // Only entries whose state is not Unchanged are processed, so a save that touched
                // no clearance link returns an empty list at once.
                var customClearancesOnPersonnelObject = personnelObj.Container.OfType<PersonnelCustomClearance>().Where(x => x.State != ObjectState.Unchanged).ToList();
                if (_log.IsDebug)
                {
                    _log.Debug(string.Format("HCDT 40  assigned custom clearances count={0}", customClearancesOnPersonnelObject.ToList().Count));
                }
                if (!customClearancesOnPersonnelObject.Any())
                {

                    if (_log.IsDebug)
                    {
                        _log.Debug("HCDT 41r SCL-D1102");
                    }
                    return controllerIDs;
                }
                foreach (PersonnelCustomClearance customClearanceOnPersonnel in customClearancesOnPersonnelObject)
                {

                    // The clearance object is the first item in the link's own container; a link
                    // with an empty container is skipped without notice.
                    var customClearance = customClearanceOnPersonnel.Container.FirstOrDefault();
                    if (customClearance == null)
                        continue;

                    if (customClearanceOnPersonnel.State != ObjectState.MarkedForDeletion)
                    {

                        // For links not marked for deletion the details come from the repository,
                        // yet only New links with a found clearance are acted on, so a modified
                        // link does nothing here.
                        var clearance = (AccessRightInformation)_badgeDetailsAndAccessRightRepository.GetAccessRightDetailByAccessRightObjectKey(customClearance.ObjectKey);
                        if (clearance != null && customClearanceOnPersonnel.State == ObjectState.New)
                        {
                            if (_log.IsDebug)
                            {
                                _log.Debug("HCDT 42  calling SCL-D4800");
                            }
                            NotificationForAddedClearanceOnPersonnel(clearance, true);
                            if (!addedClearances.ContainsKey(clearance.AccessRightObjectKey))
                            {
                                addedClearances.Add(clearance.AccessRightObjectKey, clearance);
                            }
                            // The person from the first badge stands for all badges; after the new
                            // key is added, the list is cleared and refilled in the order returned
                            // by the sorting helper, so AssignedClearances stays in that order.
                            var personnel = (PersonnelInformation)badgesAssociatedWithPerson.FirstOrDefault().Person;
                            personnel.AddPersonnelClearance(clearance.AccessRightObjectKey);
                            var sortedOids = BadgeAndAccessRightSortingHelper.SortAccessRightInformations(personnel.AccessRightsInformation).Select(x => x.AccessRightObjectKey).ToList();
                            personnel.AssignedClearances.Clear();
                            personnel.AddPersonnelClearance(sortedOids);
                            // Controllers are collected only when the clearance is active by its
                            // activation and expiration dates and their use flags.
                            if (BadgeAndAccessRightHelper.IsClearanceActive(clearance.ActivateOn, clearance.ExpireOn, clearance.UseActivationDate, clearance.UseExpirationDate))
                            {
                                controllerIDs.AddRange(clearance.Details.Select(x => x.ControllerObjectKey).ToList());
                            }
                        }
                    }
                    else
                    {
                        // Deleted links are resolved from the cached person's
                        // AccessRightsInformation, not the repository, so a clearance the person
                        // never held produces no notification.
                        var clearance = (AccessRightInformation)badgesAssociatedWithPerson.FirstOrDefault().Person.AccessRightsInformation.FirstOrDefault(x => { return x.AccessRightObjectKey == customClearance.ObjectKey; });
                        if (clearance != null)
                        {
                            if (!deletedClearances.ContainsKey(clearance.AccessRightObjectKey))

                            {
                                deletedClearances.Add(clearance.AccessRightObjectKey, clearance);
                            }

                            // The removal notification learns whether any of the person's badges
                            // is active, though only the first badge is passed along.
                            bool isCredentialActive = badgesAssociatedWithPerson.Any(item => BadgeAndAccessRightHelper.IsCredentialActive(item.ActivationTime, item.ExpirationTime));
                            if (_log.IsDebug)
                            {
                                _log.Debug("HCDT 43  calling SCL-D7046");
                            }
                            NotificationForRemovedClearanceOnPersonnel(clearance, badgesAssociatedWithPerson.FirstOrDefault(), isCredentialActive);
                            if (BadgeAndAccessRightHelper.IsClearanceActive(clearance.ActivateOn, clearance.ExpireOn, clearance.UseActivationDate, clearance.UseExpirationDate))
                            {
                                controllerIDs.AddRange(clearance.Details.Select(x => x.ControllerObjectKey).ToList());
                            }
                        }
                    }
                }
                return controllerIDs;
            }
            catch (Exception ex)
            {
                // Only the message is logged, and the caller gets the partial list, so it cannot
                // tell a failure from a short result.
                _log.Error("SCL-E2151: " + ex.Message);
                return controllerIDs;
            }
        }
        #endregion AddOrRemoveClearance
    }
}
