/*
 * Keeps DsoInfo records in one dictionary under two string keys each, the Guid text and the
 * ObjectKey text, so either can be used for lookup. GetAll removes the doubled entries by DsoInfo
 * equality. Removal by Guid or by key first finds the stored record and then drops both of its
 * entries.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.AssaAbloyObjects;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class DsoInfoCache
    {
        /// <summary>
        /// Cache for storing object infos, keyed by guid and by object key.
        /// </summary>
        private readonly ConcurrentDictionary<string, DsoInfo> _cache = new ConcurrentDictionary<string, DsoInfo>();

        public bool AddOrUpdate(DataServiceObject dso)
        {
            return AddOrUpdate(new DsoInfo(dso));
        }

        public bool AddOrUpdate(DsoInfo obj)
        {
            if (obj == null)
            {
                return false;
            }

            _cache.AddOrUpdate(obj.GUID.ToString(), obj, (k, v) => obj);
            // ObjectKey must be non-null here because its ToString is called; a DsoInfo built from
            // a null object does not meet this.
            _cache.AddOrUpdate(obj.ObjectKey.ToString(), obj, (k, v) => obj);
            return true;
        }

        public DsoInfo Get(Guid dsoGuid)
        {
            _cache.TryGetValue(dsoGuid.ToString(), out DsoInfo dsoInfo);
            return dsoInfo;
        }

        public DsoInfo Get(ObjectKey dsoObjectKey)
        {
            if (dsoObjectKey == null)
            {
                return null;
            }

            _cache.TryGetValue(dsoObjectKey.ToString(), out DsoInfo dsoInfo);
            return dsoInfo;
        }

        public List<DsoInfo> GetAll()
        {
            return _cache.Values.Distinct().ToList();
        }

        public void Remove(Guid dsoGuid)
        {
            // An unknown Guid finds null, and the Remove call then does nothing.
            DsoInfo schedule = Get(dsoGuid);
            Remove(schedule);
        }

        public void Remove(ObjectKey dsoObjectKey)
        {
            DsoInfo schedule = Get(dsoObjectKey);
            Remove(schedule);
        }

        public void Remove(DsoInfo obj)
        {
            if (obj == null)
            {
                return;
            }

            // Both entries are removed using the stored record's own Guid and key, whichever one
            // was used to find it.
            _cache.TryRemove(obj.GUID.ToString(), out _);
            _cache.TryRemove(obj.ObjectKey.ToString(), out _);
        }
    }
}
