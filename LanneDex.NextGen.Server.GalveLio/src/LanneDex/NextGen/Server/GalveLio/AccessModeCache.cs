/*
 * Caches access modes after stamping each with the ObjectKey of the router that controls its door.
 * If the door or that router is not cached, DsrKey is set to null before the base store runs.
 */
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class AccessModeCache : CacheBase<AssaAbloyAccessMode>
    {
        /// <inheritdoc/>
        public override bool AddOrUpdate(AssaAbloyAccessMode obj)
        {
            AssaAbloyDoor door = CacheManager.Door.Get(obj.AssaAbloyDoor);
            DoorServiceRouter dsr = CacheManager.Dsr.Get(door?.ControllerObjectKey);
            obj.DsrKey = dsr?.ObjectKey;
            return base.AddOrUpdate(obj);
        }
    }
}
