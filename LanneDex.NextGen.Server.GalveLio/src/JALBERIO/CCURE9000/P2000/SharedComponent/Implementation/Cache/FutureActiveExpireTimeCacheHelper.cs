/*
 * Keeps future activation and expiry entries in one static SortedSet ordered by
 * FutureActiveExpireTime's own comparison, with a shared lock around adds, removals and filtering.
 * Each added entry takes a serial number from a running counter. Removal finds entries by
 * ObjectKey, optionally together with a status change type, and filtering reads from the start of
 * the sorted order.
 */
using System.Collections.Generic;
using System.Linq;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight;
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight;
using LanneDex.CrossFire.Common.Core;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Cache
{
    internal static class FutureActiveExpireTimeCacheHelper
    {
        #region Private Members
        private static readonly SortedSet<FutureActiveExpireTime> Cache;
        private static readonly object LockObject;
        /// <summary>
        /// Incremented before use, so the first added entry gets 1. Clean resets it to 0, so
        /// numbering restarts at 1.
        /// </summary>
        private static ulong _serialNumber;
        #endregion  

        #region Constructors

        static FutureActiveExpireTimeCacheHelper()
        {
            LockObject = new object();
            Cache = new SortedSet<FutureActiveExpireTime>();
        }
        #endregion


        internal static void AddValueInActiveExpireCache(FutureActiveExpireTime futureActiveExpireTime)
        {
            lock (LockObject)
            {
                // The serial number is set before Add, so the entry already carries it when the
                // set compares and places it.
                futureActiveExpireTime.SerialNumber = ++_serialNumber;
                Cache.Add(futureActiveExpireTime);
            }
        }

        internal static void RemoveValueFromActiveExpireCache(ObjectKey objectKey, ActiveExpireFlag activeExpireFlag)
        {
            lock (LockObject)
            {
                // Only the first match in sort order is removed, even when several entries share
                // the key and flag.
                var objectToRemove = Cache.FirstOrDefault(x => x.ObjectKey == objectKey && x.StatusChangeType == activeExpireFlag);
                Cache.Remove(objectToRemove);
            }
        }

        /// <summary>
        /// Removes value from active expire cache by object key.
        /// </summary>
        /// <param name="objectKey">The object key.</param>
        internal static void RemoveValueFromActiveExpireCacheByObjectKey(ObjectKey objectKey)
        {
            lock (LockObject)
            {
                // Two lookups run one after the other, so up to two entries for the key are
                // removed, one found in each pass.
                var objectToRemove = Cache.FirstOrDefault(x => x.ObjectKey == objectKey);
                Cache.Remove(objectToRemove);

                //Cleaning up active cache object
                var objectToCleanup = Cache.FirstOrDefault(x => x.ObjectKey == objectKey);
                Cache.Remove(objectToCleanup);
            }
        }
        
        internal static List<IFutureActiveExpireTime> FilterFromActiveExpireCache(System.Func<IFutureActiveExpireTime, bool> filterParameter)
        {
            lock (LockObject)
            {
                // TakeWhile stops at the first entry that fails the predicate. With entries
                // ordered A, B, C where A and C match but B does not, only A is returned.
                return Cache.TakeWhile(filterParameter).ToList();
            }
        }

        internal static void Clean()
        {
            _serialNumber = 0;
            Cache.Clear();
        }
    }
}
