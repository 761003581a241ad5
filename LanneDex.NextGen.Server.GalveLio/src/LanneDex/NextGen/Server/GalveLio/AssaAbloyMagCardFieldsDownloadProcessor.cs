/*
 * When a mag card fields object needs downloading, nothing is queued for it directly. Instead a
 * download-required change is raised for each cached reader that references that fields object, so
 * those readers are re-downloaded. ObjectTypes tells the caller which data type this processor
 * handles.
 */
using System;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.NextGen.Common.AssaAbloyObjects;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class AssaAbloyMagCardFieldsDownloadProcessor : IDownloadProcessor
    {
        private readonly Guid _dsrGuid;
        private readonly IChangeNotifier _changeNotifier;

        public AssaAbloyMagCardFieldsDownloadProcessor(Guid dsrGuid, IChangeNotifier changeNotifier)
        {
            _dsrGuid = dsrGuid;
            _changeNotifier = changeNotifier;
        }

        public Type[] ObjectTypes { get { return new Type[] { typeof(AssaAbloyMagCardFields) }; } }

        public void Process(DownloadRequiredAction action, IDownloader downloader)
        {
            // A null action also falls through to the early return. Because action.Dsr is read
            // only after the cast succeeds, action is known to be non-null there.
            var magCardFieldsItem = action?.DataObject as AssaAbloyMagCardFields;
            if (magCardFieldsItem == null || action.Dsr == null)
            {
                return;
            }

            // Old and new values are both the fields object's ID, so the argument marks the
            // MagCardFieldsID link as changed rather than carrying a difference.
            var magCardFieldsIdProperty = new PropertyChangedEventArgs("MagCardFieldsID", magCardFieldsItem.ObjectID, magCardFieldsItem.ObjectID);
            var changedProperties = new[] { magCardFieldsIdProperty };

            // With no matching readers the loop body never runs and no change is raised.
            foreach (var reader in CacheManager.Reader.GetByMagCardFieldsId(magCardFieldsItem.ObjectID))
            {
                var objChangedEventArgs = new ObjectChangedEventArgs(typeof(AssaAbloyReader), Guid.NewGuid(), string.Empty, changedProperties);
                // Each reader is sent as its own notification against the action's DSR, and all of
                // them share the same changed-properties array.
                _changeNotifier.OnDownloadRequiredChange(action.Dsr, reader, objChangedEventArgs);
            }
        }
    }
}
