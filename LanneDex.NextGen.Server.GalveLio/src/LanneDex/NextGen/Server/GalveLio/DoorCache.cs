using System;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Server.GalveLio
{
    /// <summary>
    /// Indexed by the string form of Reader, so GetByReaderKey finds the door that owns a reader.
    /// </summary>
    public class DoorCache : CacheBase<AssaAbloyDoor>
    {
        protected override string[] Keys { get; } = new[] { nameof(AssaAbloyDoor.Reader) };

        /// <inheritdoc/>
        public override bool AddOrUpdate(AssaAbloyDoor door)
        {
            // The cached router is preferred, with door.Controller as a fallback. That fallback
            // only applies when the controller really is a DoorServiceRouter.
            ObjectKey controllerKey = new ObjectKey(door.ControllerClassType, door.ControllerID);
            DoorServiceRouter dsrCached = CacheManager.Dsr.Get(controllerKey);
            DoorServiceRouter dsr = dsrCached ?? door.Controller as DoorServiceRouter;

            // This can happen in some test cases, but Controller should not be null in a production env.
            Guid? dsrGuid = dsr?.GUID;

            return base.AddOrUpdate(door, dsrGuid);
        }

        /// <summary>
        /// Overloaded method to account for changes in the key properties.
        /// </summary>
        public bool AddOrUpdate(AssaAbloyDoor door, ObjectChangedEventArgs e)
        {
            // The old ReaderID's key string is removed before re-adding, so the index does not
            // keep pointing at the old reader.
            object oldReaderId = e[nameof(AssaAbloyDoor.ReaderID)]?.OldValue;

            if (oldReaderId != null)
            {
                var oldReaderKey = new ObjectKey(typeof(AssaAbloyReader), (int)oldReaderId);
                KeyToGuid.TryRemove(oldReaderKey.ToString(), out var objGuid);
            }

            return AddOrUpdate(door);
        }

        public AssaAbloyDoor GetByReaderKey(ObjectKey readerKey)
        {
            return Get(readerKey?.ToString());
        }
    }
}
