using System;
using System.Collections.Generic;
using System.Linq;
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight;
using LanneDex.CrossFire.Common.Core;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Cache
{
    /// <summary>
    /// Process-wide badge cache; keys are supplied by the caller and are not read from the badge
    /// itself.
    /// </summary>
    internal static class BadgeCacheHelper
    {
        #region Variables
        private static readonly ObjectCache<IBadgeInformation> Cache;
        #endregion

        #region Methods
        static BadgeCacheHelper()
        {
            Cache = new ObjectCache<IBadgeInformation>();
        }

        internal static void AddOrUpdateBadgeToCache(ObjectKey objectKey, IBadgeInformation value)
        {
            Cache.AddOrUpdateObjectToCache(objectKey, value);
        }

        internal static void AddBadgeToCache(ObjectKey objectKey, IBadgeInformation value)
        {
            Cache.AddObjectToCache(objectKey, value);
        }

        /// <summary>
        /// Removes a object from the caching dictionary
        /// </summary>
        /// <param name="objectKey">Key of the object in the cache dictionary</param>
        internal static void RemoveBadgeFromCache(ObjectKey objectKey)
        {
            Cache.RemoveObjectFromCache(objectKey);
        }

        /// <summary>
        /// It is a generic method that can be used for verification within cache if it contains an object with the input value.
        /// </summary>
        /// <param name="objectKey"> Key of the object in the cache dictionary</param>
        /// <returns>Operation status</returns>
        internal static bool BadgeExistsInCache(ObjectKey objectKey)
        {
            return Cache.ObjectExistsInCache(objectKey);
        }

        internal static IBadgeInformation GetBadgeDetailsFromCache(ObjectKey objectKey)
        {
            return Cache.GetObjectFromCache(objectKey);
        }

        internal static IEnumerable<IBadgeInformation> FilterBadgeDetailsFromCache(Func<IBadgeInformation, bool> filterParameter)
        {
            return Cache.FilterCache(filterParameter);
        }

        internal static IEnumerable<IBadgeInformation> GetBadgeDetailsByPersonnelObjectKey(ObjectKey personnelObjectKey)
        {
            // Throws if a cached badge has a null Person, because the filter dereferences
            // Person.PersonKey with no check.
            return FilterBadgeDetailsFromCache(x => x.Person.PersonKey.Equals(personnelObjectKey));
        }

        /// <summary>
        /// Empties the single static cache, so every user of the badge cache loses its data.
        /// </summary>
        public static void Dispose()
        {
            Cache.CleanUp();
        }
        #endregion
    }
}
