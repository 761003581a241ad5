using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.Core;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Cache
{
    /// <summary>
    /// Generic Object Cache to cache persistance objects in memory
    /// Keep in mind about cache invalidation 
    /// </summary>
    /// <typeparam name="T">any type of object</typeparam>
    public class ObjectCache<T>
        where T : class
    {
        /// <summary>
        /// Entries are keyed by ObjectKey, and all operations go through ConcurrentDictionary, so
        /// single calls are thread-safe but sequences of calls are not atomic.
        /// </summary>
        private readonly ConcurrentDictionary<ObjectKey, T> _cache;
        

        internal ObjectCache()
        {
            _cache = new ConcurrentDictionary<ObjectKey, T>();
        }

        /// <summary>
        /// When the key already exists, the stored value is replaced by the new one and the old
        /// value is dropped. The method returns the value now stored.
        /// </summary>
        internal T AddOrUpdateObjectToCache(ObjectKey objectKey,T value)
        {
            // Try to new entry if same key exist update value to new
            return _cache.AddOrUpdate(objectKey, value, (k, v) => value);
        }

        /// <summary>
        /// If the key is already present, the existing value stays and the new one is silently
        /// ignored.
        /// </summary>
        internal void AddObjectToCache(ObjectKey objectKey, T value)
        {
            _cache.TryAdd(objectKey, value);
        }

        /// <summary>
        /// Removing a key that is not present does nothing and raises no error.
        /// </summary>
        internal void RemoveObjectFromCache(ObjectKey objectKey)
        {
            T removedValue;
            _cache.TryRemove(objectKey, out removedValue);
        }

        internal bool ObjectExistsInCache(ObjectKey objectKey)
        {
            return _cache.Keys.Contains(objectKey);
        }

        /// <summary>
        /// Returns default(T), which is null for this class-constrained T, when the key is absent.
        /// </summary>
        internal T GetObjectFromCache(ObjectKey objectKey)
        {
            T value;
            _cache.TryGetValue(objectKey, out value);
            return value;
        }

        /// <summary>
        /// Every key is cast to ObjectIdentifier and its first value is read as an int. A key of
        /// another shape throws instead of being skipped. Returns null when no key matches.
        /// </summary>
        internal ObjectKey ObjectExistsInCache(int objectId)
        {
            return _cache.Keys.FirstOrDefault(x => (int) x.Values[0] == objectId);
        }

        /// <summary>
        /// Values are copied to a list first, so the filter runs over a snapshot and concurrent
        /// writes do not affect the enumeration.
        /// </summary>
        public IEnumerable<T> FilterCache(Func<T, bool> filterParameter)
        {
            return _cache.Values.ToList().Where(filterParameter);
        }

        /// <summary>
        /// Invalidates entire cache
        /// </summary>
        public void CleanUp()
        {
            _cache.Clear();
        }
    }
}
