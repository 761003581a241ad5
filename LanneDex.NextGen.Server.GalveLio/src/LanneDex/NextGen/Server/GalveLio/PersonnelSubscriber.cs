/*
 * Keeps already cached Personnel in step with data service changes and deletions; create events
 * are switched off.
 */
using System;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class PersonnelSubscriber : Subscriber
    {
        public override Type ObjectType => typeof (Personnel);
        public override bool SubscribeToCreatedEvent => false;

        public override void ObjectChanged(DataServiceObject dso, LanneDex.CrossFire.Common.Core.ObjectChangedEventArgs e)
        {
            var personnel = dso as Personnel;

            if (personnel == null)
                return;

            // A change replaces the cached person only when one is already cached, so people not
            // yet in the cache are not added by edits.
            var cachedPersonnel = CacheManager.Personnel.Get(personnel.GUID);

            if (cachedPersonnel != null)
                CacheManager.Personnel.AddOrUpdate(personnel);
        }

        public override void ObjectDeleted(DataServiceObject dso, LanneDex.CrossFire.Common.Core.ObjectDeletedEventArgs e)
        {
            var personnel = dso as Personnel;

            if (personnel == null)
                return;

            CacheManager.Personnel.Remove(personnel);
        }
    }
}
