/*
 * Keeps the door cache in step with door create, change and delete events, and tells the change
 * notifier that the door's parent DSR may need a download. Each handler ignores objects that are
 * not doors, updates CacheManager.Door and then calls NotifyDoorChanged. That method finds the
 * parent DSR in the DSR cache by the door's ParentObjectID, so a door whose DSR is not cached is
 * stored but produces no notification.
 */
using System;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class DoorSubscriber : Subscriber
    {
        #region Constructors and private members

        /// <summary>
        /// Shared notifier, the same instance the DSR subscriber and the services use when built
        /// through Initializer.
        /// </summary>
        private readonly IChangeNotifier _changeNotifier;

        public DoorSubscriber(IChangeNotifier changeNotifier)
        {
            _changeNotifier = changeNotifier;
        }

        #endregion Private members

        #region Public Properties

        public override Type ObjectType => typeof(AssaAbloyDoor);

        #endregion Public Properties

        #region Public Methods

        public override void ObjectCreated(DataServiceObject dso, ObjectCreatedEventArgs e)
        {
            if (!(dso is AssaAbloyDoor door))
            {
                return;
            }
            CacheManager.Door.AddOrUpdate(door);
            NotifyDoorChanged(door, e);
        }

        public override void ObjectChanged(DataServiceObject dso, ObjectChangedEventArgs e)
        {
            if (!(dso is AssaAbloyDoor door))
            {
                return;
            }
            CacheManager.Door.AddOrUpdate(door, e);
            NotifyDoorChanged(door, e);
        }

        public override void ObjectDeleted(DataServiceObject dso, ObjectDeletedEventArgs e)
        {
            if (!(dso is AssaAbloyDoor door))
            {
                return;
            }
            // The door leaves the cache before the notification is sent. This still works because
            // NotifyDoorChanged reads ParentObjectID from the deleted object itself, not from the
            // cache.
            CacheManager.Door.Remove(door);
            NotifyDoorChanged(door, e);
        }

        #endregion Public Methods

        #region Private Functions

        private void NotifyDoorChanged(AssaAbloyDoor door, EventArgs e)
        {
            // The key pairs the router type with the parent object ID. The door's own cache entry
            // plays no part in finding its DSR.
            ObjectKey dsrKey = new ObjectKey(typeof(DoorServiceRouter), door.ParentObjectID);
            var dsr = CacheManager.Dsr.Get(dsrKey);
            if (dsr != null)
            {
                _changeNotifier.OnDownloadRequiredChange(dsr, door, e);
            }
        }

        #endregion Private Functions
    }
}
