using System;
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.DataServiceLayer;


namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    /// <summary>
    /// Maps keys that reference not existing DB objects to partitions IDs. It the partition already exists, returns this id.
    /// If not it returns list of possible partitions for which database object identified by a key could be added.
    /// </summary>
    class DBFixupKeyPartitionMap
    {
        /// <summary>
        /// One key may be listed under several partitions, each being a possible home for the
        /// object.
        /// </summary>
        private readonly Dictionary<int, List<DBFixupKey>> _mapPartitionContainedObjects = new Dictionary<int, List<DBFixupKey>>();
      
        /// <summary>
        /// Adds a new entry
        /// </summary>
        /// <param name="key">Non existent object key</param>
        /// <param name="partitions">Available partitions that can contain object with given key</param>
        public void Add(Object[] key, int[] partitions)
        {
            Add(new DBFixupKey(key), partitions);
        }

        /// <summary>
        /// Adds a new entry.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="partitions"></param>
        public void Add(DBFixupKey key, int[] partitions)
        {
            // An empty partitions array records nothing, so the key will not be reported by
            // ContainsKey.
            foreach (int partition in partitions)
            {
                // Duplicates are not filtered, so adding the same key twice to one partition lists
                // it twice.
                if (_mapPartitionContainedObjects.Keys.Contains(partition))
                {
                    _mapPartitionContainedObjects[partition].Add(key);
                }
                else
                {
                    _mapPartitionContainedObjects.Add(partition, new List<DBFixupKey>());
                    _mapPartitionContainedObjects[partition].Add(key);
                }
            }                             
        }

        /// <summary>
        /// Adds a new entry
        /// </summary>
        /// <param name="key"></param>
        /// <param name="partitionID"></param>
        public DBFixupKey Add(Object[] key, int partitionID)
        {
            DBFixupKey fk = new DBFixupKey(key);
            Add(fk, partitionID);

            return fk;
        }

        /// <summary>
        /// Adds a new entry
        /// </summary>
        /// <param name="key"></param>
        /// <param name="partitionID"></param>
        public void Add(DBFixupKey key, int partitionID)
        {
            if (_mapPartitionContainedObjects.Keys.Contains(partitionID))
            {
                _mapPartitionContainedObjects[partitionID].Add(key);
            }
            else
            {
                _mapPartitionContainedObjects.Add(partitionID, new List<DBFixupKey>());
                _mapPartitionContainedObjects[partitionID].Add(key);
            }
        }

        /// <summary>
        /// Removes the given key from every partition that contains it
        /// </summary>
        /// <param name="key"></param>
        public void Remove(DBFixupKey key)
        {
            // The query is enumerated while the lists are changed. This is allowed because only
            // list contents change, never the dictionary. List.Remove drops only the first
            // occurrence in each list.
            var partitionsWithKey = _mapPartitionContainedObjects.Where(t => t.Value.Contains(key));
            foreach (KeyValuePair<int, List<DBFixupKey>> entry in partitionsWithKey)
            {
                // A partition whose list becomes empty stays in the dictionary.
                _mapPartitionContainedObjects[entry.Key].Remove(key);
            }
        }

        /// <summary>
        /// Returns the number of entries
        /// </summary>
        public int Count
        {
            get
            {
                // Counts distinct keys, so a key filed under three partitions counts once. This
                // relies on DBFixupKey equality.
                return _mapPartitionContainedObjects.SelectMany(t => t.Value).Distinct().Count();
            }
        }

        internal bool ContainsKey(DBFixupKey rowKey)
        {
            return _mapPartitionContainedObjects.Any(t => t.Value.Contains(rowKey));
        }

        /// <summary>
        /// Provides access to whether the given key references an object that does not exist in as well as to possible partition that could.
        /// </summary>
        /// <param name="key">Key to check</param>
        /// <returns>List of partitions that can contain DB object identified by a key</returns>
        internal List<int> this[DBFixupKey key]
        {
            get
            {
                // Returns an empty list, not null, for an unknown key.
                return _mapPartitionContainedObjects.Where(t => t.Value.Contains(key)).Select(t1=> t1.Key).ToList();
            }
        }

        /// <summary>
        /// The live inner dictionary is exposed, so callers can change the map directly.
        /// </summary>
        public Dictionary<int, List<DBFixupKey>> KeysByPartitions
        {
            get { return _mapPartitionContainedObjects; }
        }

        private List<DBFixupKey> _keys;
        public List<DBFixupKey> Keys
        {
            get
            { 
                // This is recomputed on every read, so Add or Remove is reflected. Keys stored
                // under several partitions appear more than once.
                return _keys = _mapPartitionContainedObjects.SelectMany(t => t.Value).ToList();
            }
        }
    }
}
