/*
 * Fans a scheduler download out to the readers that use that scheduler instead of sending the
 * scheduler itself. Process looks up every cached reader carrying the scheduler's ObjectID and
 * raises one reader change per reader through the change notifier given at construction. Each
 * change lists only "SchedulerID" as the changed property.
 */
using System;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.LogMessageFormats;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class AssaAbloySchedulerDownloadProcessor : IDownloadProcessor
    {
        private readonly Guid _dsrGuid;
        private readonly IChangeNotifier _changeNotifier;

        public AssaAbloySchedulerDownloadProcessor(Guid dsrGuid, IChangeNotifier changeNotifier)
        {
            _dsrGuid = dsrGuid;
            _changeNotifier = changeNotifier;
        }

        public Type[] ObjectTypes { get { return new[] { typeof(AssaAbloyScheduler) }; } }

        public void Process(DownloadRequiredAction action, IDownloader downloader)
        {
            // The as-cast gives null for a null action or a non-scheduler object, and a missing
            // Dsr also stops here, so nothing is raised.
            var scheduler = action?.DataObject as AssaAbloyScheduler;

            if (scheduler == null || action.Dsr == null)
            {
                return;
            }

            // One array is shared by all readers' events; old and new values are the same
            // ObjectID, so it only names SchedulerID for handlers that test by property name.
            var changed = new[]
                {
                    new PropertyChangedEventArgs("SchedulerID", scheduler.ObjectID, scheduler.ObjectID, false, false)
                };

            foreach (var reader in CacheManager.Reader.GetBySchedulerId(scheduler.ObjectID))
            {
                // A fresh Guid is made for every reader's event, so events for different readers
                // never share an identifier.
                var eventArgs = new ObjectChangedEventArgs(typeof(AssaAbloyReader), Guid.NewGuid(), "", changed);
                _changeNotifier.OnDownloadRequiredChange(action.Dsr, reader, eventArgs, null );
            }
        }        
    }
}
