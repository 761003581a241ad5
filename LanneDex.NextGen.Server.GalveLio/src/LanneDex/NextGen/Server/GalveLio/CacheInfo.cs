/*
 * Holds one cached object together with its router Guid, resync status and count, and a per-entry
 * lock that UpdateProperties takes while writing properties.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;
using System;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class CacheInfo
    {
        public CacheInfo()
        {
            Locker = new object();
        }

        public object Locker { get; }

        public DataServiceObject CachedObject { get; set; }

        public ResyncStatus ResyncStatus { get; set; }

        public Guid DsrGuid { get; set; }

        public int DsrResyncCount { get; set; }
    }
}
