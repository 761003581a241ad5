using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Server.GalveLio
{
    /// <summary>
    /// Thread-safe cache holding one CacheInfo per object guid. There are secondary indexes from
    /// ObjectKey, and from the string form of each Keys property, back to that guid. Every index
    /// value must resolve through GuidToCacheInfo.
    /// </summary>
    public abstract class CacheBase<T> where T : DataServiceObject
    {
        /// <summary>
        /// The Key properties of each T object, if any.
        /// </summary>
        protected virtual string[] Keys { get; } = new string[0];

        /// <summary>
        /// Initializes a new instance of the <see cref="CacheBase{T}"/> class.
        /// Create a new memory cache.
        /// </summary>
        protected CacheBase()
        {
            GuidToCacheInfo = new ConcurrentDictionary<Guid, CacheInfo>();
            ObjectKeyToObjectGuid = new ConcurrentDictionary<ObjectKey, Guid>();
            KeyToGuid = new ConcurrentDictionary<string, Guid>();
        }

        /// <summary>
        /// Cache for storing object infos.
        /// Key: guid identifying the object
        /// Value: infos about the object
        /// </summary>
        protected ConcurrentDictionary<Guid, CacheInfo> GuidToCacheInfo { get; }

        /// <summary>
        /// Cache for storing dso guids.
        /// Key: object key
        /// Value: guid
        /// </summary>
        protected ConcurrentDictionary<ObjectKey, Guid> ObjectKeyToObjectGuid { get; }

        /// <summary>
        /// Cache for storing dso guids.
        /// Key: object key property string representation (e.g. IpAddress or MagCardFormatID)
        /// Value: guid
        /// </summary>
        protected ConcurrentDictionary<string, Guid> KeyToGuid { get; }

        /// <summary>
        /// Adds a new object to the cache if it's not a duplicate, otherwise updates the object.
        /// </summary>
        /// <param name="obj">The object to be added to the cache.</param>
        /// <returns>A boolean indicating whether or not the object was added or updated.</returns>
        public virtual bool AddOrUpdate(T obj)
        {
            return AddOrUpdate(obj, null);
        }

        /// <summary>
        /// Adds a new object to the cache if it's not a duplicate, otherwise updates the object. You can specify
        /// the Guid of the Dsr that the object is associated with if necessary.
        /// </summary>
        /// <param name="obj">The object to be added to the cache.</param>
        /// <param name="dsrGuid">The Guid of the Dsr that the object is associated with</param>
        /// <returns>A boolean indicating whether or not the object was added or updated.</returns>
        protected bool AddOrUpdate(T obj, Guid? dsrGuid)
        {
            if (obj == null)
            {
                return false;
            }

            Guid guid = Util.GetGuid(obj);

            GuidToCacheInfo.AddOrUpdate(guid, new CacheInfo
            {
                CachedObject = obj,
                DsrGuid = dsrGuid ?? Guid.Empty,
                ResyncStatus = ResyncStatus.None
            }, (k, ov) =>
            {
                ov.CachedObject = obj;
                return ov;
            });

            // Only current key values are indexed. An old value stays mapped to this guid unless a
            // subclass removes it when the property changes.
            foreach (string key in Keys)
            {
                object propertyValue = Util.GetPropertyValue<object>(obj, key);
                if (propertyValue != null)
                {
                    KeyToGuid[propertyValue.ToString()] = guid;
                }
            }

            // The object key is indexed only when its first value, cast to int, is positive.
            // Objects with a zero or negative id are reachable by guid or key properties only.
            if (obj.ObjectKey != null && (int)obj.ObjectKey.Values[0] > 0)
            {
                ObjectKeyToObjectGuid[obj.ObjectKey] = guid;
            }

            return true;
        }

        /// <summary>
        /// Tries to retrieve the CacheInfo corresponding to the supplied Guid.
        /// </summary>
        /// <param name="objGuid">The guid to look for within the cache.</param>
        /// <returns>
        /// The CacheInfo corresponding to the provided Guid or null if it is not found
        /// in the cache.
        /// </returns>
        public CacheInfo GetCacheInfo(Guid objGuid)
        {
            // Returns the shared CacheInfo, not a copy. Changes made to it are visible to every
            // reader.
            CacheInfo cacheInfo;
            GuidToCacheInfo.TryGetValue(objGuid, out cacheInfo);
            return cacheInfo;
        }

        /// <summary>
        /// Tries to retrieve an object from the cache by it's Guid.
        /// </summary>
        /// <param name="objGuid">The guid to look for within the cache.</param>
        /// <returns>
        /// The object or null if the object does not exist in the cache with the
        /// provided guid.
        /// </returns>
        public virtual T Get(Guid objGuid)
        {
            return GetCachedObject<T>(objGuid, GuidToCacheInfo);
        }

        /// <summary>
        /// Tries to retrieve an object from the cache by it's ObjectKey.
        /// </summary>
        /// <param name="objKey">The ObjectKey to look for within the cache.</param>
        /// <returns>
        /// The object or null if the object does not exist in the cache with the
        /// provided ObjectKey.
        /// </returns>
        public virtual T Get(ObjectKey objKey)
        {
            if (objKey == null)
            {
                return null;
            }

            return GetCachedObject<T>(objKey, Get);
        }

        /// <summary>
        /// Tries to retrieve an object from the cache using a value from its Key properties.
        /// </summary>
        /// <returns>
        /// The object or null if the object does not exist in the cache with the
        /// given Key.
        /// </returns>
        public virtual T Get(string key)
        {
            // A missing key leaves guid as Guid.Empty. That is looked up in turn, and normally
            // yields null.
            return GetCachedObject(key, Get);
        }

        /// <summary>
        /// Gets all objects stored in the cache.
        /// </summary>
        /// <returns>
        /// A list of all objects in the cache.
        /// </returns>
        public virtual List<T> GetAll()
        {
            // A snapshot of the values at the time of the call. The list is not updated
            // afterwards.
            return GuidToCacheInfo.Values.Select(x => x.CachedObject).Cast<T>().ToList();
        }

        /// <summary>
        /// Gets the subset of objects from the cache that match the predicate.
        /// </summary>
        /// <param name="predicate">Logical expression for selecting the subset of objects.</param>
        /// <returns>
        /// A list of objects.
        /// </returns>
        public virtual List<T> GetWhere(Func<T, bool> predicate)
        {
            var objects = GuidToCacheInfo.Values.Select(x => x.CachedObject).Cast<T>();
            return objects.Where(predicate).ToList();
        }

        /// <summary>
        /// Removes an object from all internal cache members.
        /// </summary>
        /// <param name="obj">The object to remove from the cache.</param>
        /// <returns>A boolean representing whether or not the remove was successful.</returns>
        public virtual bool Remove(T obj)
        {
            CacheInfo cacheInfo;
            bool result = GuidToCacheInfo.TryRemove(Util.GetGuid(obj), out cacheInfo);

            // Remove from the ObjectKeyCache
            Guid objectKey;
            if (obj.ObjectKey != null)
            {
                ObjectKeyToObjectGuid.TryRemove(obj.ObjectKey, out objectKey);
            }

            foreach (string key in Keys)
            {
                object propertyValue = Util.GetPropertyValue<object>(obj, key);
                if (propertyValue != null)
                {
                    KeyToGuid.TryRemove(propertyValue.ToString(), out objectKey);
                }
            }

            return result;
        }

        public void UpdateProperty(Guid objectGuid, string propertyName, object propertyValue)
        {
            UpdateProperties(objectGuid, new[] { propertyName }, new[] { propertyValue });
        }

        /// <summary>
        /// Property writes are serialized per object through cacheInfo.Locker. Readers that do not
        /// take the lock can see a partly updated object. The lengths of the two arrays are assumed
        /// to match, and propertyValues must not be shorter than propertyNames.
        /// </summary>
        public void UpdateProperties(Guid objectGuid, string[] propertyNames, object[] propertyValues)
        {
            // Empty or null input is a silent no-op, and so is a guid that is not cached.
            if (objectGuid == Guid.Empty || propertyNames == null || propertyNames.Length == 0
                || propertyValues == null || propertyValues.Length == 0)
            {
                return;
            }

            if (!GuidToCacheInfo.TryGetValue(objectGuid, out CacheInfo cacheInfo))
            {
                return;
            }

            lock (cacheInfo.Locker)
            {
                for (var i = 0; i < propertyNames.Length; i++)
                {
                    cacheInfo.CachedObject.Property[propertyNames[i]] = propertyValues[i];
                }
            }
        }

        protected TT GetCachedObject<TT>(Guid guid, IDictionary<Guid, CacheInfo> cache) where TT : DataServiceObject
        {
            if (cache.TryGetValue(guid, out CacheInfo cachedObjectInfo))
            {
                return cachedObjectInfo.CachedObject as TT;
            }

            return null;
        }

        protected TT GetCachedObject<TT>(string key, Func<Guid, TT> func) where TT : DataServiceObject
        {
            if (key == null)
            {
                return null;
            }

            // A failed lookup leaves guid as Guid.Empty, which is passed on to func.
            KeyToGuid.TryGetValue(key, out Guid guid);

            return func(guid);
        }

        protected TT GetCachedObject<TT>(ObjectKey objectKey, Func<Guid, TT> func) where TT : DataServiceObject
        {
            if (objectKey == null)
            {
                return null;
            }

            if (!ObjectKeyToObjectGuid.TryGetValue(objectKey, out Guid guid))
            {
                return null;
            }

            return func(guid);
        }
    }
}
