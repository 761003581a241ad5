/*
 * Keeps the access mode cache in step with data service events and asks for a download on the DSR
 * that owns each affected mode. Created and changed modes are added or replaced in the cache;
 * deleted ones are removed after their cached copy is read. Every event ends in one
 * OnDownloadRequiredChange call aimed at a single DSR.
 */
using System;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.AssaAbloyObjects;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class AccessModeSubscriber : Subscriber
    {
        private readonly IChangeNotifier _changeNotifier;

        public AccessModeSubscriber(IChangeNotifier changeNotifier)
        {
            _changeNotifier = changeNotifier;
        }

        public override Type ObjectType => typeof(AssaAbloyAccessMode);

        public override void ObjectCreated(DataServiceObject dso, LanneDex.CrossFire.Common.Core.ObjectCreatedEventArgs e)
        {
            var accessMode = dso as AssaAbloyAccessMode;

            if (accessMode == null)
                return;

            CacheManager.AccessMode.AddOrUpdate(accessMode);
            NotifyAccessModeChanged(accessMode, e);
        }

        public override void ObjectChanged(DataServiceObject dso, LanneDex.CrossFire.Common.Core.ObjectChangedEventArgs e)
        {
            var accessMode = dso as AssaAbloyAccessMode;

            if (accessMode == null)
                return;

            CacheManager.AccessMode.AddOrUpdate(accessMode);
            NotifyAccessModeChanged(accessMode, e);
        }

        public override void ObjectDeleted(DataServiceObject dso, LanneDex.CrossFire.Common.Core.ObjectDeletedEventArgs e)
        {
            var accessMode = dso as AssaAbloyAccessMode;

            if (accessMode == null)
                return;

            // The cached copy is read before removal because the deleted object may no longer
            // carry the router key. If the mode was never cached, deletedAccessMode is null and
            // the mode's own key is used instead.
            var deletedAccessMode = CacheManager.AccessMode.Get(accessMode.GUID);
            CacheManager.AccessMode.Remove(accessMode);
            NotifyAccessModeChanged(accessMode, e, deletedAccessMode?.DsrKey);
        }

        /// <summary>
        /// The explicit key, supplied only on delete, wins over the mode's own DsrKey. Whatever the
        /// DSR lookup returns is passed to the notifier without a check, together with the mode and
        /// the original event args.
        /// </summary>
        private void NotifyAccessModeChanged(AssaAbloyAccessMode accessMode, EventArgs e, CrossFire.Common.Core.ObjectKey dsrKey = null)
        {
            var targetDsr = CacheManager.Dsr.Get(dsrKey ?? accessMode?.DsrKey);

            _changeNotifier.OnDownloadRequiredChange(targetDsr, accessMode, e);
        }
    }
}
