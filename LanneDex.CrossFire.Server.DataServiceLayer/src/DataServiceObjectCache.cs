using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    /// <summary>
    /// The engine's cache of loaded DataServiceObjects by key. A load reserves the key first; the loaded object
    /// is kept only if no change to that key was seen in between, so a stale read never replaces a newer object.
    /// Writes per object are counted against the high activity limit.
    /// </summary>
    internal sealed class DataServiceObjectCache
    {
        // An object is counted as about one kilobyte when the size in megabytes is turned into a count.
        private const int EntriesPerMB = 1024;

        private readonly object _sync = new object();
        private readonly Dictionary<ObjectKey, DataServiceObject> _objects = new Dictionary<ObjectKey, DataServiceObject>();
        private readonly LinkedList<ObjectKey> _age = new LinkedList<ObjectKey>();
        private readonly Dictionary<ObjectKey, long> _reservations = new Dictionary<ObjectKey, long>();
        private readonly Dictionary<ObjectKey, List<DateTime>> _writes = new Dictionary<ObjectKey, List<DateTime>>();
        private readonly int _capacity;
        private long _lastReservation;
        private int _highActivityLimit;
        private int _highActivityMinutes = 1;

        public DataServiceObjectCache(int cacheSizeMB)
        {
            _capacity = Math.Max(1, cacheSizeMB) * EntriesPerMB;
        }

        public DataServiceObject this[ObjectKey key]
        {
            get { return this[key, null]; }
            set
            {
                lock (_sync)
                {
                    if (value == null)
                    {
                        Remove(key);
                        return;
                    }
                    long reserved;
                    var hasReservation = _reservations.TryGetValue(key, out reserved);
                    if (value.cacheID > 0 && !(hasReservation && reserved == value.cacheID))
                    {
                        // a change to the key came between the reservation and this load
                        return;
                    }
                    _reservations.Remove(key);
                    Store(key, value);
                }
            }
        }

        /// <summary>
        /// The cached object; inside a transaction the database is read instead, to see its own changes.
        /// An object stored inside a transaction is kept once the transaction commits.
        /// </summary>
        public DataServiceObject this[ObjectKey key, Transaction transaction]
        {
            set
            {
                if (transaction == null)
                {
                    this[key] = value;
                    return;
                }
                lock (_sync)
                {
                    Remove(key);
                }
                transaction.TransactionCompleted += (sender, e) =>
                {
                    if (e.Transaction.TransactionInformation.Status == TransactionStatus.Committed)
                    {
                        this[key] = value;
                    }
                };
            }
            get
            {
                if (key == null || transaction != null)
                {
                    return null;
                }
                lock (_sync)
                {
                    DataServiceObject dso;
                    return _objects.TryGetValue(key, out dso) ? dso : null;
                }
            }
        }

        /// <summary>The objects written at least the high activity limit times within its minutes.</summary>
        public List<INotifier> ActivityMetrics
        {
            get
            {
                lock (_sync)
                {
                    var since = DateTime.Now.AddMinutes(-_highActivityMinutes);
                    return _writes.Where(w => _highActivityLimit > 0 && w.Value.Count(t => t >= since) >= _highActivityLimit && _objects.ContainsKey(w.Key))
                        .Select(w => (INotifier)_objects[w.Key]).ToList();
                }
            }
        }

        /// <summary>Reserves the key before its object is loaded; the value is stored as the object's cacheID.</summary>
        public long reserve(ObjectKey key)
        {
            lock (_sync)
            {
                var reservation = ++_lastReservation;
                _reservations[key] = reservation;
                return reservation;
            }
        }

        /// <summary>Replaces the cached copy of a changed object, and counts the write.</summary>
        public void UpdateObject(DataServiceObject dso)
        {
            var key = dso.ObjectKey;
            lock (_sync)
            {
                _reservations.Remove(key);
                List<DateTime> writes;
                if (!_writes.TryGetValue(key, out writes))
                {
                    _writes[key] = writes = new List<DateTime>();
                }
                writes.Add(DateTime.Now);
                if (_objects.ContainsKey(key))
                {
                    Store(key, dso);
                }
            }
        }

        public void ClearCache()
        {
            lock (_sync)
            {
                _objects.Clear();
                _age.Clear();
                _reservations.Clear();
            }
        }

        public void ResetActivityMetrics()
        {
            lock (_sync)
            {
                _writes.Clear();
            }
        }

        /// <summary>Reads the high activity limit (writes) and its time window (minutes) from the settings.</summary>
        public void GetHighActivityLimits()
        {
            int value;
            if (int.TryParse(CoreEnvironment.GetApplicationSetting("HighActivityLimit"), out value))
            {
                _highActivityLimit = value;
            }
            if (int.TryParse(CoreEnvironment.GetApplicationSetting("HighActivityTimeLimit"), out value) && value > 0)
            {
                _highActivityMinutes = value;
            }
        }

        private void Store(ObjectKey key, DataServiceObject dso)
        {
            if (_objects.ContainsKey(key))
            {
                _age.Remove(key);
            }
            _objects[key] = dso;
            _age.AddLast(key);
            while (_objects.Count > _capacity)
            {
                Remove(_age.First.Value);
            }
        }

        private void Remove(ObjectKey key)
        {
            _reservations.Remove(key);
            if (_objects.Remove(key))
            {
                _age.Remove(key);
            }
        }
    }
}
