/*
 * Holds access right details in one static ObjectCache shared by every caller in the assembly,
 * keyed by each value's own AccessRightObjectKey. Each method hands straight on to the matching
 * cache operation, and Dispose empties the cache through CleanUp.
 */
using System;
using System.Collections.Generic;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight;
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight;
using LanneDex.CrossFire.Common.Core;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Cache
{
  internal static class AccessRightCacheHelper
    {
        #region Private Members
        /// <summary>
        /// Created once by the static constructor. It stores the concrete AccessRightInformation
        /// type but hands values out as IAccessRightInformation.
        /// </summary>
        private static readonly ObjectCache<AccessRightInformation> Cache;
        #endregion

        #region Internal Methods
        static AccessRightCacheHelper()
        {
            Cache = new ObjectCache<AccessRightInformation>();
        }
        /// <summary>
        /// The key is read from the value itself, so value must not be null and its
        /// AccessRightObjectKey must be set before the call.
        /// </summary>
        internal static void AddOrUpdateAccessRightsToCache(AccessRightInformation value)
        {
            Cache.AddOrUpdateObjectToCache(value.AccessRightObjectKey, value);
        }

        /// <summary>
        /// Unlike AddOrUpdateAccessRightsToCache this calls AddObjectToCache; what happens on a
        /// duplicate key is left to ObjectCache.
        /// </summary>
        internal static void AddAccessRightsToCache(AccessRightInformation value)
        {
            Cache.AddObjectToCache(value.AccessRightObjectKey, value);
        }

        internal static void RemoveAccessRightsFromCache(ObjectKey objectKey)
        {
            Cache.RemoveObjectFromCache(objectKey);
        }

        internal static IAccessRightInformation GetAccessRightsFromCache(ObjectKey objectKey)
        {
            return Cache.GetObjectFromCache(objectKey);
        }
        
        internal static bool AccessRightExist(ObjectKey objectKey)
        {
            return Cache.ObjectExistsInCache(objectKey);
        }

        /// <summary>
        /// This int overload returns an ObjectKey from the cache instead of a bool.
        /// </summary>
        internal static ObjectKey AccessRightExist(int objectKey)
        {
            return Cache.ObjectExistsInCache(objectKey);
        }

        internal static IEnumerable<IAccessRightInformation> FilterAccessRightDetailsFromCache(Func<IAccessRightInformation, bool> filterParameter)
        {
            return Cache.FilterCache(filterParameter);
        }

        /// <summary>
        /// Called from CacheRepository.Dispose. The field is static readonly, so the same cache
        /// instance stays in place afterwards.
        /// </summary>
        internal static void Dispose()
        {
            Cache.CleanUp();
        }
        #endregion
    }
}
