using System;
using System.Collections.Generic;
using System.Linq;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight;
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight;
using LanneDex.CrossFire.Common.Core;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Cache
{
    /// <summary>
    /// Stateless facade over the static caches; every instance sees the same data, and disposing
    /// any instance clears it for all.
    /// </summary>
    public class CacheRepository : ICacheRepository, IBadgeDetailsAndAccessRightRepository
    {
        #region Access Right calls
        /// <summary>
        /// Check if the given access right object key is present in cache.
        /// </summary>
        /// <param name="accessRightObjectKey">Object key of the access right to be checked.</param>
        /// <returns>Returns true if the given access right object key is present in cache, else returns false.</returns>
        public bool IsAccessRightObjectKeyExistInCache(ObjectKey accessRightObjectKey)
        {
            return AccessRightCacheHelper.AccessRightExist(accessRightObjectKey);
        }

        /// <summary>
        /// Returns the access right details that is in cache.
        /// </summary>
        /// <param name="accessRightObjectKey">Object key of the access right.</param>
        /// <returns>Object with access right details.</returns>
        public IAccessRightInformation GetAccessRightDetailByAccessRightObjectKey(ObjectKey accessRightObjectKey)
        {
            return AccessRightCacheHelper.GetAccessRightsFromCache(accessRightObjectKey);
        }


        /// <summary>
        /// Returns the access right information for a particular controller from the cache.
        /// </summary>
        /// <param name="controllerObjectKey">The object key of the controller for which the access right information is needed.</param>
        /// <returns>Returns access rights related to the controller.</returns>
        public IEnumerable<IAccessRightInformation> GetAccessRightsByControllerObjectKey(ObjectKey controllerObjectKey)
        {
            // An access right matches when any of its detail rows names the controller, so a right
            // spanning several controllers appears in each controller's results.
            return AccessRightCacheHelper.FilterAccessRightDetailsFromCache(arDetails => arDetails.Details.Any(y => y.ControllerObjectKey.Equals(controllerObjectKey)));
        }
        #region Access  right details by schedule object key
        /// <summary>
        /// Gets the access right details by schedule object key.
        /// </summary>
        /// <param name="scheduleObjectKey">The schedule object key.</param>
        /// <returns>The access right details.</returns>
        public IEnumerable<IAccessRightInformation> GetAccessRightDetailsByScheduleObjectKey(ObjectKey scheduleObjectKey)
        {
            return AccessRightCacheHelper.FilterAccessRightDetailsFromCache(arDetails => arDetails.Details.Any(y => y.ScheduleObjectKey.Equals(scheduleObjectKey)));
        }
        #endregion
        #region Access  right details by door object key
        /// <summary>
        /// Gets the access right details by door object key.
        /// </summary>
        /// <param name="doorObjectKey">The door object key.</param>
        /// <returns>The access right details.</returns>
        public IEnumerable<IAccessRightInformation> GetAccessRightDetailsByDoorObjectKey(ObjectKey doorObjectKey)
        {
            return AccessRightCacheHelper.FilterAccessRightDetailsFromCache(arDetails => arDetails.Details.Any(y => y.DoorObjectKey.Equals(doorObjectKey)));
        }
        #endregion
        #endregion

        #region Badge Details
        #region Is badge exists in cache by badge object key

        /// <summary>
        /// Checks whether the badges are cached.
        /// </summary>
        /// <param name="badgeObjectKey">The badge object key.</param>
        /// <returns>True if the badge is in the cache, else false.</returns>
        public bool IsBadgeObjectKeyExistsInCache(ObjectKey badgeObjectKey)
        {
            return BadgeCacheHelper.BadgeExistsInCache(badgeObjectKey);
        }

        /// <summary>
        /// Adds the badge details to cache. If the badge already exists, then it will just update the badge details.
        /// </summary>
        /// <param name="objectKey">The object key.</param>
        /// <param name="value">The value.</param>
        public void AddOrUpdateBadgeToCache(ObjectKey objectKey, IBadgeInformation value)
        {
            BadgeCacheHelper.AddOrUpdateBadgeToCache(objectKey,value);
        }

        /// <summary>
        /// Gets the badge details by personnel object key.
        /// </summary>
        /// <param name="personnelObjectKey">The personnel object key.</param>
        /// <returns>Badge information</returns>
        public IEnumerable<IBadgeInformation> GetBadgeDetailsByPersonnelObjectKey(ObjectKey personnelObjectKey)
        {
            // Same filter as BadgeCacheHelper.GetBadgeDetailsByPersonnelObjectKey; a null Person
            // on any cached badge throws during enumeration.
            return BadgeCacheHelper.FilterBadgeDetailsFromCache(x => x.Person.PersonKey.Equals(personnelObjectKey));
        }

        /// <summary>
        /// Gets the badge details by controller key.
        /// </summary>
        /// <param name="controllerKey">The controller key.</param>
        public IEnumerable<IBadgeInformation> GetBadgeDetailsByControllerKey(ObjectKey controllerKey)
        {
           // A badge matches through any access right of its person whose details name the
           // controller, so badges are reached via their person's rights rather than the badge
           // itself.
           return BadgeCacheHelper.FilterBadgeDetailsFromCache(badgeInfo => 
                 badgeInfo.Person.AccessRightsInformation.Any(x => x.Details.Any(y => y.ControllerObjectKey.Equals(controllerKey))));
                    
        }

        /// <summary>
        /// Badge Details
        /// </summary>
        /// <param name="badgeObjectKey">Badge object key for which the details are required</param>
        /// <returns>Badge information</returns>
        public IBadgeInformation GetBadgeDetailByBadgeObjectKey(ObjectKey badgeObjectKey)
        {
            return BadgeCacheHelper.GetBadgeDetailsFromCache(badgeObjectKey);
        }
        /// <summary>
        /// Gets Badge details by badge No
        /// </summary>
        /// <param name="badgeNo">The badge number.</param>
        /// <returns>Badge information</returns>
        public IEnumerable<IBadgeInformation> GetBadgeDetailsByBadgeNumber(decimal badgeNo)
        {
            // Exact decimal comparison; several badges can share a number, so this returns every
            // match.
            return BadgeCacheHelper.FilterBadgeDetailsFromCache(x => x.BadgeNumber == badgeNo);
        }

        /// <summary>
        /// Gets the badge details by badge chuid.
        /// </summary>
        /// <param name="badgeCHUID">Card holder unique ID of the badge</param>
        /// <returns>Badge details</returns>
        public IBadgeInformation GetBadgeDetailsByBadgeCHUID(string badgeCHUID)
        {
            // Ordinary string equality, so it is case-sensitive and a null CHUID matches badges
            // whose CHUID is null.
            var filterObject = new Func<IBadgeInformation, bool>(x => x.CHUID == badgeCHUID);

            // The filter runs twice, once for Any and once for FirstOrDefault; FirstOrDefault
            // alone already yields null when nothing matches.
            if (!BadgeCacheHelper.FilterBadgeDetailsFromCache(filterObject).Any())
            {
                return null;
            }

            return BadgeCacheHelper.FilterBadgeDetailsFromCache(filterObject).FirstOrDefault();
        }

        public IEnumerable<IBadgeInformation> GetBadgeDetailsByAccessRightObjectKey(ObjectKey accessRightObjectKey)
        {
            // The result is returned unmaterialised, so the filter is applied whenever the caller
            // enumerates it.
            var badgeDetails = BadgeCacheHelper.FilterBadgeDetailsFromCache(
                x => x.Person.AccessRightsInformation.Any(y => y.AccessRightObjectKey.Equals(accessRightObjectKey)));
            return badgeDetails;
        }
        /// <summary>
        /// Badge information of the undertaken Guid
        /// </summary>
        /// <param name="badgeGuid">The badge Guid.</param>
        /// <returns>Badge Information</returns>
        public IBadgeInformation GetBadgeDetailsByBadgeGuid(Guid badgeGuid)
        {
            // When several badges share a Guid, the first one the cache enumerates wins; null
            // means no match.
            return BadgeCacheHelper.FilterBadgeDetailsFromCache(badgeInfo => badgeInfo.BadgeGuid == badgeGuid).FirstOrDefault();
        }
        #endregion
        #endregion

        #region Dispose
        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Both static caches are emptied, which affects every CacheRepository instance.
            BadgeCacheHelper.Dispose();
            AccessRightCacheHelper.Dispose();
        }
        #endregion
    }
}
