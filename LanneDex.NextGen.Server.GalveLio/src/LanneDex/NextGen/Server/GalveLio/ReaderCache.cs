/*
 * Caches readers together with the Guid of their controlling router. Each reader is indexed by the
 * string forms of SerialNumber and AccessPointID, so either can be used for lookup, while the mag
 * card fields and scheduler queries scan every entry.
 */
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.Collections.Generic;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class ReaderCache : CacheBase<AssaAbloyReader>
    {
        protected override string[] Keys { get; } = new[] { nameof(AssaAbloyReader.SerialNumber), nameof(AssaAbloyReader.AccessPointID) };

        /// <inheritdoc/>
        public override bool AddOrUpdate(AssaAbloyReader reader)
        {
            ObjectKey controllerKey = new ObjectKey(reader.ControllerClassType, reader.ControllerID);
            DoorServiceRouter dsrCached = CacheManager.Dsr.Get(controllerKey);
            // The router is taken from the router cache by controller key, falling back to the
            // reader's Controller when that is a router. If no router is found, the entry's
            // DsrGuid becomes Guid.Empty.
            DoorServiceRouter dsr = dsrCached ?? reader.Controller as DoorServiceRouter;

            // This can happen in some test cases, but Controller should not be null in a production env.
            Guid? dsrGuid = dsr?.GUID;

            return AddOrUpdate(reader, dsrGuid);
        }

        public AssaAbloyReader GetByAccessPointId(string accessPointId)
        {
            // Serial numbers and access point IDs share one index, so a value present in both
            // resolves to whichever reader was stored last.
            return Get(accessPointId);
        }

        public AssaAbloyReader GetBySerialNumber(string serialNumber)
        {
            return Get(serialNumber);
        }

        public List<AssaAbloyReader> GetByMagCardFieldsId(int magCardFieldsId)
        {
            return GetWhere(x => x.MagCardFieldsID == magCardFieldsId);
        }

        public List<AssaAbloyReader> GetBySchedulerId(int schedulerId)
        {
            return GetWhere(x => x.SchedulerID == schedulerId);
        }
    }
}
