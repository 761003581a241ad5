using System;
using System.Collections.Generic;
using LanneDex.CrossFire.Common.Shared.Collections;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// A cache of at most a given number of values by key that drops the least recently used value
    /// when a new one would pass that number. Adding or getting a value makes it the most recently
    /// used. A value dropped or replaced is disposed when the caller asks for it.
    /// </summary>
    public class LRUCache<K, V>
    {
        private readonly int _capacity;
        private readonly Dictionary<K, LinkedListNode<LRUCacheItem<K, V>>> _items = new Dictionary<K, LinkedListNode<LRUCacheItem<K, V>>>();
        private readonly LinkedList<LRUCacheItem<K, V>> _usage = new LinkedList<LRUCacheItem<K, V>>();

        /// <summary>
        /// Creates a cache holding at most <paramref name="capacity"/> values.
        /// </summary>
        public LRUCache(int capacity)
        {
            _capacity = capacity;
        }

        /// <summary>
        /// The number of values held.
        /// </summary>
        public int Count
        {
            get { return _items.Count; }
        }

        /// <summary>
        /// Holds the value under the key as the most recently used one. Returns the value that left
        /// the cache for it (the key's earlier value, or the least recently used one once the cache
        /// is full), disposed first when <paramref name="dispose"/> is set; default when none left.
        /// </summary>
        public V Add(K key, V value, bool dispose)
        {
            V removed = default(V);
            LinkedListNode<LRUCacheItem<K, V>> node;
            if (_items.TryGetValue(key, out node))
            {
                removed = node.Value.value;
                _usage.Remove(node);
                _items.Remove(key);
                if (ReferenceEquals(removed, value))
                {
                    removed = default(V);
                }
            }
            else if (_items.Count >= _capacity && _usage.Last != null)
            {
                LRUCacheItem<K, V> oldest = _usage.Last.Value;
                _usage.RemoveLast();
                _items.Remove(oldest.key);
                removed = oldest.value;
            }

            _items[key] = _usage.AddFirst(new LRUCacheItem<K, V>(key, value));

            if (dispose)
            {
                DisposeValue(removed);
            }
            return removed;
        }

        /// <summary>
        /// The value under the key, made the most recently used; default when the key is not held.
        /// </summary>
        public V Get(K key)
        {
            LinkedListNode<LRUCacheItem<K, V>> node;
            if (!_items.TryGetValue(key, out node))
            {
                return default(V);
            }
            _usage.Remove(node);
            _usage.AddFirst(node);
            return node.Value.value;
        }

        /// <summary>
        /// Whether a value is held under the key.
        /// </summary>
        public bool ContainsKey(K key)
        {
            return _items.ContainsKey(key);
        }

        /// <summary>
        /// Drops the value under the key, disposing it when <paramref name="dispose"/> is set.
        /// Returns false when the key is not held.
        /// </summary>
        public bool Remove(K key, bool dispose)
        {
            LinkedListNode<LRUCacheItem<K, V>> node;
            if (!_items.TryGetValue(key, out node))
            {
                return false;
            }
            _usage.Remove(node);
            _items.Remove(key);
            if (dispose)
            {
                DisposeValue(node.Value.value);
            }
            return true;
        }

        private static void DisposeValue(V value)
        {
            IDisposable disposable = value as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }
    }
}
