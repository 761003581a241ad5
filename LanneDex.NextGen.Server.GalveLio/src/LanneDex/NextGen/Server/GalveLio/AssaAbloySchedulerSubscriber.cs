/*
 * Mirrors AssaAbloyScheduler objects into the cache from data service events. Creation and
 * deletion touch only the cache; a change updates the cache first and then notifies every cached
 * DSR that a download is required.
 */
using System;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class AssaAbloySchedulerSubscriber : Subscriber
    {
        private readonly IChangeNotifier _changeNotifier;

        public AssaAbloySchedulerSubscriber(IChangeNotifier changeNotifier)
        {
            _changeNotifier = changeNotifier;
        }

        public override Type ObjectType => typeof(AssaAbloyScheduler);

        public override void ObjectCreated(DataServiceObject dso, LanneDex.CrossFire.Common.Core.ObjectCreatedEventArgs e)
        {
            var scheduler = dso as AssaAbloyScheduler;

            if (scheduler == null)
                return;

            CacheManager.AssaAbloyScheduler.AddOrUpdate(scheduler);
        }

        public override void ObjectDeleted(DataServiceObject dso, LanneDex.CrossFire.Common.Core.ObjectDeletedEventArgs e)
        {
            var scheduler = dso as AssaAbloyScheduler;

            if (scheduler == null)
                return;

            CacheManager.AssaAbloyScheduler.Remove(scheduler);
        }

        public override void ObjectChanged(DataServiceObject dso, LanneDex.CrossFire.Common.Core.ObjectChangedEventArgs e)
        {
            var scheduler = dso as AssaAbloyScheduler;

            if (scheduler == null)
                return;

            CacheManager.AssaAbloyScheduler.AddOrUpdate(scheduler);

            // A scheduler change goes to all DSRs rather than to one owner; with no cached DSRs no
            // notification is sent at all.
            var siteDsrs = CacheManager.Dsr.GetAll();

            foreach(var siteDsr in siteDsrs)
            {
                _changeNotifier.OnDownloadRequiredChange(siteDsr, scheduler, e);
            }
        }
    }
}
