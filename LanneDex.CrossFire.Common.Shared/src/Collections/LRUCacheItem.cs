/*
 * Holds one key and value pair as public, mutable fields.
 */
namespace LanneDex.CrossFire.Common.Shared.Collections
{
    internal class LRUCacheItem<K, V>
    {
        public K key;
        public V value;

        public LRUCacheItem(K k, V v)
        {
            key = k;
            value = v;
        }
    }
}
