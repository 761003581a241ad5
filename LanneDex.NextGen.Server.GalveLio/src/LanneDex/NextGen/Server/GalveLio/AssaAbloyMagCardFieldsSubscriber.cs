/*
 * Mirrors AssaAbloyMagCardFields objects into the cache from data service events. Creation and
 * deletion only update the cache, while a change also raises a download-required notification for
 * every cached DSR, one call per DSR.
 */
using System;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.AssaAbloyObjects;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class AssaAbloyMagCardFieldsSubscriber : Subscriber
    {
        private readonly IChangeNotifier _changeNotifier;

        public AssaAbloyMagCardFieldsSubscriber(IChangeNotifier changeNotifier)
        {
            _changeNotifier = changeNotifier;
        }

        public override Type ObjectType => typeof(AssaAbloyMagCardFields);

        public override void ObjectCreated(DataServiceObject dso, LanneDex.CrossFire.Common.Core.ObjectCreatedEventArgs e)
        {
            var magCardFields = dso as AssaAbloyMagCardFields;

            if (magCardFields == null)
                return;

            CacheManager.AssaAbloyMagCardFields.AddOrUpdate(magCardFields);
        }

        public override void ObjectDeleted(DataServiceObject dso, LanneDex.CrossFire.Common.Core.ObjectDeletedEventArgs e)
        {
            var magCardFields = dso as AssaAbloyMagCardFields;

            if (magCardFields == null)
                return;

            CacheManager.AssaAbloyMagCardFields.Remove(magCardFields);
        }

        public override void ObjectChanged(DataServiceObject dso, LanneDex.CrossFire.Common.Core.ObjectChangedEventArgs e)
        {
            var magCardFields = dso as AssaAbloyMagCardFields;

            if (magCardFields == null)
                return;

            CacheManager.AssaAbloyMagCardFields.AddOrUpdate(magCardFields);

            // Each DSR gets its own notification carrying the same fields object and event args;
            // with no cached DSRs nothing is sent.
            var dsrs = CacheManager.Dsr.GetAll();

            foreach (var dsr in dsrs)
            {
                _changeNotifier.OnDownloadRequiredChange(dsr, magCardFields, e);
            }
        }
    }
}
