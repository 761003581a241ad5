/*
 * Keeps the reader cache in step with created, changed and deleted AssaAbloyReader objects. After
 * each cache update, it asks the change notifier for a download to the reader's parent DSR. That
 * DSR is looked up in the DSR cache by the reader's ParentObjectID; when it is not cached, the
 * reader cache is still updated but no download is requested.
 */
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using System;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class ReaderSubscriber : Subscriber
    {
        private readonly IChangeNotifier _changeNotifier;

        public ReaderSubscriber(IChangeNotifier changeNotifier)
        {
            _changeNotifier = changeNotifier;
        }

        public override Type ObjectType => typeof(AssaAbloyReader);

        public override void ObjectCreated(DataServiceObject dso, ObjectCreatedEventArgs e)
        {
            AssaAbloyReader reader = dso as AssaAbloyReader;

            if (reader == null)
            {
                return;
            }

            CacheManager.Reader.AddOrUpdate(reader);
            NotifyReaderChanged(reader, e);
        }

        public override void ObjectChanged(DataServiceObject dso, ObjectChangedEventArgs e)
        {
            AssaAbloyReader reader = dso as AssaAbloyReader;

            if (reader == null)
            {
                return;
            }

            // Changes to readers not already cached are dropped, so only ObjectCreated can add a
            // reader.
            if (CacheManager.Reader.Get(reader.GUID) == null)
            {
                return;
            }

            CacheManager.Reader.AddOrUpdate(reader);

            NotifyReaderChanged(reader, e);
        }

        public override void ObjectDeleted(DataServiceObject dso, ObjectDeletedEventArgs e)
        {
            AssaAbloyReader reader = dso as AssaAbloyReader;

            if (reader == null)
            {
                return;
            }

            // The notification uses the deleted object itself, so its ParentObjectID still locates
            // the DSR after the cache entry is gone.
            CacheManager.Reader.Remove(reader);
            NotifyReaderChanged(reader, e);
        }

        private void NotifyReaderChanged(AssaAbloyReader reader, EventArgs e)
        {
            // The DSR cache is keyed by type plus object ID, so the key pairs DoorServiceRouter
            // with the reader's parent ID.
            ObjectKey dsrKey = new ObjectKey(typeof(DoorServiceRouter), reader.ParentObjectID);
            DoorServiceRouter dsr = CacheManager.Dsr.Get(dsrKey);

            if (dsr != null)
            {
                _changeNotifier.OnDownloadRequiredChange(dsr, reader, e, null);
            }
        }
    }
}
