/*
 * Handles only deletions of Clearance objects, since create and change events are switched off,
 * and drops the deleted clearance from the cache by its GUID.
 */
using System;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class ClearanceSubscriber : Subscriber
    {
        public ClearanceSubscriber(IChangeNotifier changeNotifier)
        {
        }

        public override Type ObjectType { get; } = typeof(Clearance);
        public override bool SubscribeToCreatedEvent => false;
        public override bool SubscribeToChangedEvent => false;

        public override void ObjectDeleted(DataServiceObject dso, LanneDex.CrossFire.Common.Core.ObjectDeletedEventArgs e)
        {
            var clearance = dso as Clearance;

            if (clearance == null)
                return;

            CacheManager.Clearance.Remove(clearance.GUID);
        }
    }
}
