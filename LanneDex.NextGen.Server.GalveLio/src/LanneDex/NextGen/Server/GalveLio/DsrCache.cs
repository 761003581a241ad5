using System;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Common.AssaAbloyObjects;

namespace LanneDex.NextGen.Server.GalveLio
{
    /// <summary>
    /// Indexed by IPAddress. Each router's CacheInfo carries its own guid as DsrGuid, which fits
    /// the per-router resync status kept here.
    /// </summary>
    public class DsrCache : CacheBase<DoorServiceRouter>
    {
        /// <summary>
        /// The Key properties of each DoorServiceRouter object, if any.
        /// </summary>
        protected override string[] Keys { get; } = new string[] { nameof(DoorServiceRouter.IPAddress) };

        /// <inheritdoc/>
        public override bool AddOrUpdate(DoorServiceRouter dsr)
        {
            return AddOrUpdate(dsr, dsr.GUID);
        }

        /// <summary>
        /// Overloaded method for when the IpAddress of a Dsr object changes.
        /// </summary>
        public bool AddOrUpdate(DoorServiceRouter dsr, ObjectChangedEventArgs e)
        {
            // Only a non-empty old IP address is removed. The new address is indexed by the
            // AddOrUpdate call that follows.
            string oldIpAddress = e[nameof(DoorServiceRouter.IPAddress)]?.OldValue?.ToString();

            if (!string.IsNullOrEmpty(oldIpAddress))
            {
                KeyToGuid.TryRemove(oldIpAddress, out Guid dsoGuid);
            }

            return AddOrUpdate(dsr, dsr.GUID);
        }

        /// <summary>
        /// Gets a Dsr object from it's IpAddress property.
        /// </summary>
        /// <param name="ipAddress">The IpAddress of the Dsr to retrieve.</param>
        /// <returns>The Dsr object corresponding to the IpAddress.</returns>
        public DoorServiceRouter GetByIpAddress(string ipAddress)
        {
            // Shares the key index with no other properties, so any string lookup here is an IP
            // address lookup.
            return Get(ipAddress);
        }

        /// <summary>
        /// Gets the ResyncStatus for a given Dsr.
        /// </summary>
        /// <param name="dsrGuid">Guid identifying the Dsr to look up.</param>
        /// <returns>The ResyncStatus of the given controller or null if the controller Guid is not in the cache.</returns>
        public ResyncStatus? GetResyncStatus(Guid dsrGuid)
        {
            GuidToCacheInfo.TryGetValue(dsrGuid, out CacheInfo cacheInfo);
            return cacheInfo?.ResyncStatus;
        }

        /// <summary>
        /// Sets the ResyncStatus for a given Dsr.
        /// </summary>
        /// <param name="dsrGuid">Guid identifying the Dsr to update.</param>
        /// <param name="resyncStatus">The new ResyncStatus for the given Dsr.</param>
        public void SetResyncStatus(Guid dsrGuid, ResyncStatus resyncStatus)
        {
            // Unknown guids are ignored. The write is made without taking Locker.
            if (GuidToCacheInfo.TryGetValue(dsrGuid, out CacheInfo cacheInfo))
            {
                cacheInfo.ResyncStatus = resyncStatus;
            }
        }

        /// <summary>
        /// Checks to see if a resync is required on the controller.
        /// </summary>
        /// <param name="dsrGuid">Guid identifying the Dsr.</param>
        /// <returns>True if a resync is required and false otherwise (also when the object is not in the cache).</returns>
        public bool IsResyncRequired(Guid dsrGuid)
        {
            ResyncStatus? resyncStatus = GetResyncStatus(dsrGuid);
            return resyncStatus == ResyncStatus.Required;
        }
    }
}
