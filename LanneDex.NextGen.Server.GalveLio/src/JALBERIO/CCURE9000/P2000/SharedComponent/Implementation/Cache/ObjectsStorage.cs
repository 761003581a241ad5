/*
 * Wraps a thread-safe dictionary keyed by integer id, which the cache helpers use as their backing
 * store. Instances come only from GetNewInstance. Adds never overwrite, so the first item stored
 * under a key wins. Looking up or removing a missing key returns the type's default.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Cache
{
    public class ObjectsStorage<T>
    {
        private ConcurrentDictionary<int, T> _backingField;

        private ObjectsStorage()
        {
            _backingField = new ConcurrentDictionary<int, T>();
        }

        internal static ObjectsStorage<T> GetNewInstance()
        {
            return new ObjectsStorage<T>();
        }

        internal void AddItemToCache(int key, T item)
        {
            _backingField.TryAdd(key, item);
        }

        internal T RemoveItemFromCache(int key)
        {
            T removedItem;
            _backingField.TryRemove(key, out removedItem);
            return removedItem;
        }

        internal void UpdateItemInCache(int key, T item)
        {
            // Replaces the item only if it still equals the value just read. A missing key, or a
            // change by another thread in between, leaves the entry as it was.
            T oldItem = GetItemFromCache(key);
             _backingField.TryUpdate(key, item, oldItem);
        }

        internal bool ObjectExistsInCache(int Key)
        {
            return _backingField.Keys.Contains(Key);
        }

        internal T GetItemFromCache(int key)
        {
            T value;
            _backingField.TryGetValue(key, out value);
            return value;
        }
        public IEnumerable<T> FilterCache(Func<T, bool> filterParameter)
        {
            return _backingField.Values.ToList().Where(filterParameter);
        }
        public void Clean()
        {
            _backingField.Clear();
        }

        public void Dispose()
        {
            _backingField.Clear();
            _backingField = null;
        }
    }
}
