using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Cache;
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight;
using LanneDex.CrossFire.Common.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Common
{
    public static class BadgeAndAccessRightHelper
    {
        /// <summary>
        /// Upper bound used both to repair malformed ranges and, in
        /// FillAccessRightActiveExpireTimeList, to detect that no expiration date is set.
        /// </summary>
        private static readonly DateTime MaxExpireDate = new DateTime(2037, 12, 31, 23, 59, 59);
        /// <summary>
        /// Lower bound used to repair malformed ranges and, for access rights, to detect that no
        /// activation date is set.
        /// </summary>
        private static readonly DateTime MinActiveDate = new DateTime(1970, 1, 1, 0, 0, 1);

        /// <summary>
        /// Gets the badge time and status.
        /// </summary>
        /// <param name="activeDateTime">The active date time.</param>
        /// <param name="expireDateTime">The expire date time.</param>
        /// <returns></returns>
        public static ObjectActiveExpireTimeAndStatus GetBadgeTimeAndStatus(this DateTime activeDateTime, DateTime expireDateTime)
        {
            // DateTime.Now is read once so every comparison below uses the same instant.
            var nowDateTime = DateTime.Now;
                 
            var objectActiveExpireTimeAndStatus = new ObjectActiveExpireTimeAndStatus
            {
                ActiveDateTime = activeDateTime,
                ExpireDateTime = expireDateTime,
                ActiveExpireStatus = ActiveExpireFlag.Active
            };
            
            // Order matters: a reversed range whose start has passed is repaired by moving expiry
            // out to MaxExpireDate and stays Active; a reversed range with a future start falls
            // through to the FutureActive branch below.
            if (activeDateTime > expireDateTime && activeDateTime < nowDateTime) //malformed credential fix, use specific expire date
                objectActiveExpireTimeAndStatus.ExpireDateTime = MaxExpireDate;
            else if (activeDateTime == expireDateTime) //malformed credential fix, use specific expire date & specific active date
            {
                objectActiveExpireTimeAndStatus.ExpireDateTime = MaxExpireDate;
                objectActiveExpireTimeAndStatus.ActiveDateTime = MinActiveDate;
            }
            else if ((activeDateTime > nowDateTime && (expireDateTime < nowDateTime || activeDateTime < expireDateTime))) //malformed fixing
                objectActiveExpireTimeAndStatus.ActiveExpireStatus = ActiveExpireFlag.FutureActive;
            else if (activeDateTime < expireDateTime && expireDateTime < nowDateTime)
                objectActiveExpireTimeAndStatus.ActiveExpireStatus = ActiveExpireFlag.InValid;
            
            return objectActiveExpireTimeAndStatus;
        }

        /// <summary>
        /// Determines whether [is credential active] [the specified badge].
        /// </summary>
        /// <param name="activeDateTime">The active date time.</param>
        /// <param name="expireDateTime">The expire date time.</param>
        /// <returns></returns>
        public static bool IsCredentialActive(this DateTime activeDateTime, DateTime expireDateTime)
        {
            return GetBadgeTimeAndStatus(activeDateTime, expireDateTime).ActiveExpireStatus ==
                   ActiveExpireFlag.Active;
        }

        /// <summary>
        /// Determines whether [is credential valid] [the specified badge].
        /// </summary>
        /// <param name="activeDateTime">The active date time.</param>
        /// <param name="expireDateTime">The expire date time.</param>
        /// <returns></returns>
        public static bool CredentialIsValid(DateTime activeDateTime, DateTime expireDateTime)
        {
            // A reversed or equal range counts as valid because GetBadgeTimeAndStatus repairs it;
            // only an ordered range ending before now is invalid.
            return (activeDateTime >= expireDateTime || expireDateTime >= DateTime.Now);
        }

        /// <summary>
        /// Gets the access right time and status.
        /// </summary>
        /// <param name="activeDateTime">The active date time.</param>
        /// <param name="expireDateTime">The expire date time.</param>
        /// <param name="useActivationDate">if set to <c>true</c> [use activation date].</param>
        /// <param name="useExpirationDate">if set to <c>true</c> [use expiration date].</param>
        /// <returns></returns>
        public static ObjectActiveExpireTimeAndStatus GetAccessRightTimeAndStatus(DateTime activeDateTime,
            DateTime expireDateTime, bool useActivationDate = false, bool useExpirationDate = false)
        {
            var nowDateTime = DateTime.Now;

            var objectActiveExpireTimeAndStatus = new ObjectActiveExpireTimeAndStatus
            {
                ActiveExpireStatus = ActiveExpireFlag.Active,
                ActiveDateTime = activeDateTime,
                ExpireDateTime = expireDateTime
            };

            // With neither date in use the right is always Active over the full MinActiveDate to
            // MaxExpireDate span.
            if (!useActivationDate && !useExpirationDate)
            {
                objectActiveExpireTimeAndStatus.ActiveDateTime = MinActiveDate;
                objectActiveExpireTimeAndStatus.ExpireDateTime = MaxExpireDate;
            }
            else if ((activeDateTime < expireDateTime && activeDateTime > nowDateTime) && useActivationDate &
                     useExpirationDate)
                objectActiveExpireTimeAndStatus.ActiveExpireStatus = ActiveExpireFlag.FutureActive;
            else if (useActivationDate && !useExpirationDate)
            {
                objectActiveExpireTimeAndStatus.ExpireDateTime = MaxExpireDate;
                objectActiveExpireTimeAndStatus.ActiveExpireStatus = activeDateTime < nowDateTime
                    ? ActiveExpireFlag.Active
                    : ActiveExpireFlag.FutureActive;
            }
            else if (useExpirationDate && !useActivationDate)
            {
                if (expireDateTime > nowDateTime)
                    objectActiveExpireTimeAndStatus.ActiveDateTime = MinActiveDate;
            }

            return objectActiveExpireTimeAndStatus;
        }

        /// <summary>
        /// Determines whether [is clearance valid] [the specified access right].
        /// </summary>
        /// <param name="activeDateTime">The active date time.</param>
        /// <param name="expireDateTime">The expire date time.</param>
        /// <param name="useActivationDate">if set to <c>true</c> [use activation date].</param>
        /// <param name="useExpirationDate">if set to <c>true</c> [use expiration date].</param>
        /// <returns></returns>
        public static bool IsClearanceValid(DateTime activeDateTime, DateTime expireDateTime, bool useActivationDate = false,
            bool useExpirationDate = false)
        {
            var nowDateTime = DateTime.Now;

            // With both dates in use, a zero-length range is never valid, unlike badges where it
            // is repaired.
            if ((activeDateTime == expireDateTime) & useActivationDate &
               useExpirationDate)
                return false;

            if ((activeDateTime < expireDateTime && expireDateTime < nowDateTime) & useActivationDate & useExpirationDate)
                return false;

            if (useExpirationDate && !useActivationDate && expireDateTime < nowDateTime)
                return false;

            return true;
        }

        /// <summary>
        /// Determines whether [is clearance active] [the specified access right].
        /// </summary>
        /// <param name="activeDateTime">The active date time.</param>
        /// <param name="expireDateTime">The expire date time.</param>
        /// <param name="useActivationDate">if set to <c>true</c> [use activation date].</param>
        /// <param name="useExpirationDate">if set to <c>true</c> [use expiration date].</param>
        /// <returns></returns>
        public static bool IsClearanceActive(DateTime activeDateTime, DateTime expireDateTime, bool useActivationDate = false, bool useExpirationDate = false)
        {
            // Validity is checked first because GetAccessRightTimeAndStatus can return Active for
            // an expired range.
            if (!IsClearanceValid(activeDateTime, expireDateTime, useActivationDate, useExpirationDate))
                return false;

            return GetAccessRightTimeAndStatus(activeDateTime, expireDateTime, useActivationDate, useExpirationDate).ActiveExpireStatus == ActiveExpireFlag.Active;
        }
        
        /// <summary>
        /// Gets the badge and it's active access rights.
        /// </summary>
        /// <param name="badge">The badge.</param>
        /// <returns></returns>
        public static IBadgeInformation GetActiveBadge(IBadgeInformation badge)
        {
            // Returns null for an inactive badge or for an active badge with no active access
            // rights; callers must handle null.
            if (!IsCredentialActive(badge.ActivationTime, badge.ExpirationTime))
                return null;

            var activeAccessRights = GetActiveAccessRight(badge);

            return activeAccessRights.Count == 0 ? null : GetClonedBadgeWithActiveAccessRights(badge, activeAccessRights);
        }

        /// <summary>
        /// Gets the cloned badge with active access rights.
        /// </summary>
        /// <param name="badge">The badge.</param>
        /// <param name="activeAccessRights">The active access rights.</param>
        /// <returns></returns>
        private static IBadgeInformation GetClonedBadgeWithActiveAccessRights(IBadgeInformation badge,
            IEnumerable<AccessRightInformation> activeAccessRights)
        {
            // Cast assumes the concrete BadgeInformation type; any other IBadgeInformation throws
            // InvalidCastException. The clone's person gets the filtered list so the original
            // badge's rights stay untouched.
            var clonedBadge = ((BadgeInformation)badge).Clone();
            clonedBadge.Person.AccessRightsInformation = activeAccessRights;
            return clonedBadge;
        }

        public static int CountActiveClearanceInBadge(IBadgeInformation badge)
        {
            return badge.Person.AccessRightsInformation.Cast<AccessRightInformation>().Count(x => x.IsActive);
        }
        /// <summary>
        /// Gets the active access rights information.
        /// </summary>
        /// <param name="accessRightInformation">The access right information.</param>
        /// <returns></returns>
        public static IAccessRightInformation GetActiveAccessRightsInformation(AccessRightInformation accessRightInformation)
        {
            if (accessRightInformation == null) return null;

            return accessRightInformation.IsActive ? accessRightInformation : null;
        }

        /// <summary>
        /// Gets the active personnel information.
        /// </summary>
        /// <param name="person">The person.</param>
        /// <returns></returns>
        public static IPersonnelInformation GetActivePersonnelInformation(this IPersonnelInformation person)
        {
            //Gets the active access rights with its active details
            var activeAccessRights = person.AccessRightsInformation
                .Cast<AccessRightInformation>()
                .Select(GetActiveAccessRightsInformation)
                .Where(x => x != null).ToList();

            //Return null if there is no active access rights
            if (!activeAccessRights.Any()) return null;

            //Return cloned person with its active access rights with it's active details
            var clonedPerson = ((PersonnelInformation) person).Clone();
            // Replaces the list only on the clone; the passed-in person keeps all its rights.
            clonedPerson.AccessRightsInformation = activeAccessRights;
            return clonedPerson;
        }

        /// <summary>
        /// Fill the local cache
        /// </summary>
        public static void FillActiveExpireCache()
        {
            // Entries without an object key are skipped because cache entries are keyed by it.
            var badgeDetailsList = BadgeCacheHelper.FilterBadgeDetailsFromCache(x => x.BadgeObjectKey != null);
            foreach (var badgeDetails in badgeDetailsList)
            {
                FillBadgeActiveExpireTimeList(badgeDetails.ActivationTime, badgeDetails.ExpirationTime,
                    badgeDetails.BadgeObjectKey);
            }

            var accessRightDetailsList = AccessRightCacheHelper.FilterAccessRightDetailsFromCache(x => x.AccessRightObjectKey != null);
            foreach (var accessRightDetails in accessRightDetailsList)
            {
                FillAccessRightActiveExpireTimeList(accessRightDetails.ActivateOn, accessRightDetails.ExpireOn, accessRightDetails.AccessRightObjectKey);
            }
        }

        /// <summary>
        /// Fills the badge active expire time list.
        /// </summary>
        /// <param name="activationTime">The activation time.</param>
        /// <param name="expirationTime">The expiration time.</param>
        /// <param name="objectKey">The object key.</param>
        public static void FillBadgeActiveExpireTimeList(DateTime activationTime, DateTime expirationTime,
            ObjectKey objectKey)
        {
            var futureActiveExpireTime = new FutureActiveExpireTime
            {
                ObjectKey = objectKey,
                StatusChangeType = ActiveExpireFlag.Active
            };

            var activeExpireDateTime = activationTime;
            var nowDateTime = DateTime.Now;

            //For malformed credential with specific expiry date, use only - OnSite
            if (activationTime > expirationTime & expirationTime > nowDateTime)
            {
                futureActiveExpireTime.StatusChangeType = ActiveExpireFlag.FutureActive;
                activeExpireDateTime = expirationTime;

                FutureActiveExpireTimeCacheHelper.AddValueInActiveExpireCache(new FutureActiveExpireTime
                {
                    ObjectKey = objectKey,
                    StatusChangeType = ActiveExpireFlag.Active,
                    ActiveExpireDateTime = activationTime
                });
            }
            //When Badge is in future Active mode
            else if (activationTime < expirationTime && activationTime > nowDateTime)
            {
                FutureActiveExpireTimeCacheHelper.AddValueInActiveExpireCache(new FutureActiveExpireTime
                {
                    ObjectKey = objectKey,
                    StatusChangeType = ActiveExpireFlag.FutureActive,
                    ActiveExpireDateTime = expirationTime
                });
            }
            else
            {
                var objectActiveExpireTimeAndStatus = GetBadgeTimeAndStatus(activationTime, expirationTime);

                // InValid leaves the Active change at activationTime, which is already in the
                // past.
                switch (objectActiveExpireTimeAndStatus.ActiveExpireStatus)
                {
                    case ActiveExpireFlag.Active:
                        futureActiveExpireTime.StatusChangeType = ActiveExpireFlag.FutureActive;
                        activeExpireDateTime = objectActiveExpireTimeAndStatus.ExpireDateTime;
                        break;
                    case ActiveExpireFlag.FutureActive:
                        activeExpireDateTime = objectActiveExpireTimeAndStatus.ActiveDateTime;
                        break;
                }
            }
            futureActiveExpireTime.ActiveExpireDateTime = activeExpireDateTime;
            // Always adds one entry, on top of any added in the branches above.
            FutureActiveExpireTimeCacheHelper.AddValueInActiveExpireCache(futureActiveExpireTime);
        }

        /// <summary>
        /// Fills the access right active expire time list.
        /// </summary>
        /// <param name="activationTime">The activation time.</param>
        /// <param name="expirationTime">The expiration time.</param>
        /// <param name="objectKey">The object key.</param>
        public static void FillAccessRightActiveExpireTimeList(DateTime activationTime, DateTime expirationTime,
            ObjectKey objectKey)
        {
            var futureActiveExpireTime = new FutureActiveExpireTime
            {
                ObjectKey = objectKey,
                StatusChangeType = ActiveExpireFlag.Active
            };

            // A date equal to the sentinel bound is treated as not in use.
            var useActivationDate = activationTime != MinActiveDate;
            var useExpirationDate = expirationTime != MaxExpireDate;

            //malformed Clearance with specific activation and expiration date. OnSite
            if (activationTime > DateTime.Now && (useActivationDate & useExpirationDate))
            {
                FutureActiveExpireTimeCacheHelper.AddValueInActiveExpireCache(new FutureActiveExpireTime
                {
                    ObjectKey = objectKey,
                    StatusChangeType = ActiveExpireFlag.FutureActive,
                    ActiveExpireDateTime = expirationTime
                });
            }
            else
            {
                var objectActiveExpireTimeAndStatus = GetAccessRightTimeAndStatus(activationTime, expirationTime,
                    useActivationDate, useExpirationDate);

                switch (objectActiveExpireTimeAndStatus.ActiveExpireStatus)
                {
                    case ActiveExpireFlag.Active:
                        futureActiveExpireTime.StatusChangeType = ActiveExpireFlag.FutureActive;
                        // activationTime is reused to hold the scheduled change time, not the
                        // activation date.
                        activationTime = objectActiveExpireTimeAndStatus.ExpireDateTime;
                        break;
                    case ActiveExpireFlag.FutureActive:
                        activationTime = objectActiveExpireTimeAndStatus.ActiveDateTime;
                        break;
                }
            }

            futureActiveExpireTime.ActiveExpireDateTime = activationTime;
            FutureActiveExpireTimeCacheHelper.AddValueInActiveExpireCache(futureActiveExpireTime);
        }

        /// <summary>
        /// Removes the inactive access rights.
        /// </summary>
        /// <param name="badge">The badge.</param>
        public static IBadgeInformation RemoveInactiveAccessRights(this IBadgeInformation badge)
        {
            var activeAccessRights = GetActiveAccessRight(badge);
            // Unlike GetActiveBadge, always returns a clone, even with zero active rights and
            // regardless of badge dates.
            return GetClonedBadgeWithActiveAccessRights(badge, activeAccessRights);
        }

        /// <summary>
        /// Gets the active access right.
        /// </summary>
        /// <param name="badge">The badge.</param>
        /// <returns></returns>
        private static List<AccessRightInformation> GetActiveAccessRight(IBadgeInformation badge)
        {
            // Cast throws InvalidCastException if any entry is not an AccessRightInformation.
            return badge.Person.AccessRightsInformation.Cast<AccessRightInformation>().Where(x => x.IsActive).ToList();
        }

        /// <summary>
        /// Gets the active access right objects information in badge.
        /// </summary>
        /// <param name="badge">The badge.</param>
        /// <returns></returns>
        public static List<IAccessRightInformation> GetActiveAccessRightInformationsInBadge(IBadgeInformation badge)
        {
            var activeAccessRights = badge.Person.AccessRightsInformation
                .Cast<AccessRightInformation>()
                .Select(GetActiveAccessRightsInformation)
                .Where(x => x != null);

            return activeAccessRights.ToList();
        }

        /// <summary>
        /// Gets the impacted controller object keys.
        /// </summary>
        /// <param name="badge">The badge.</param>
        /// <returns></returns>
        public static List<ObjectKey> GetImpactedControllerObjectKeysByBadge(IBadgeInformation badge)
        {
            var impactedControllerObjectKeys = new List<ObjectKey>();

            var impactedAccessRights = badge.Person.AccessRightsInformation.Select(x => x.Details);

            foreach (var accessRight in impactedAccessRights)
            {
                impactedControllerObjectKeys.AddRange(accessRight.Select(x => x.ControllerObjectKey));
            }

            // Keys are collected from every access right, active or not, with duplicates removed.
            return impactedControllerObjectKeys.Distinct().ToList();
        }

        /// <summary>
        /// Gets the impacted controller object keys by access right.
        /// </summary>
        /// <param name="accessRightsInformation">The access rights information.</param>
        /// <returns></returns>
        public static List<ObjectKey> GetImpactedControllerObjectKeysByAccessRight(
            AccessRightInformation accessRightsInformation)
        {
            return accessRightsInformation.Details.Select(x => x.ControllerObjectKey).Distinct().ToList();
        }

        /// <summary>
        /// Gets the changed access right object keys.
        /// </summary>
        /// <param name="badge">The badge.</param>
        /// <returns></returns>
        public static List<ObjectKey> GetChangedAccessRightObjectKeys(IBadgeInformation badge)
        {
            return badge.Person.AccessRightsInformation.Select(x => x.AccessRightObjectKey).Distinct().ToList();
        }
    }
}
