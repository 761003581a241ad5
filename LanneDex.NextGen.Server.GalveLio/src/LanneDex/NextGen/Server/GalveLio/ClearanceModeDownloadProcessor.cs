/*
 * Turns a changed clearance-mode object into authorization-type downloads for a DSR. It gathers
 * the clearance the mode now points at and, if the change moved it from another clearance, that
 * earlier clearance too. For each clearance it loads the cached or server-side clearance, reads
 * the clearance mode cached for it and derives one authorization type. It then queues one download
 * package per authorization record linked to that clearance. The per-DSR data manager is fetched
 * once at construction and is shared by every package this instance builds.
 */
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Server.GalveLio.AccessControlService;
using System;
using System.Collections.Generic;

namespace LanneDex.NextGen.Server.GalveLio
{
    /// <summary>
    /// Process download action for <see cref="AssaAbloyClearanceMode"/> objects.
    /// </summary>
    public class ClearanceModeDownloadProcessor : IDownloadProcessor
    {
        /// <summary>
        /// Per-DSR data manager, obtained once from the factory by DSR GUID; it supplies
        /// authorization records and is handed to every download package.
        /// </summary>
        private readonly DataManager _dataManager;

        /// <summary>
        /// Initializes a new instance of the <see cref="ClearanceModeDownloadProcessor" /> class.
        /// </summary>
        /// <param name="dsrGuid">The dsr GUID.</param>
        /// <param name="changeNotifier">The notifier.</param>
        public ClearanceModeDownloadProcessor(Guid dsrGuid, IChangeNotifier changeNotifier)
        {
            _dataManager = DataManagerFactory.GetDataManager(dsrGuid);
        }

        /// <summary>
        /// Tells the caller which data object type this processor accepts; a new array is returned
        /// on each read.
        /// </summary>
        public Type[] ObjectTypes => new[] { typeof(AssaAbloyClearanceMode) };

        public void Process(DownloadRequiredAction action, IDownloader downloader)
        {
            // A null action, a null data object or any other type ends processing with nothing
            // queued.
            if (!(action?.DataObject is AssaAbloyClearanceMode changedClearanceMode))
                return; // Cannot process

            var clearanceKeys = new List<ObjectKey> { changedClearanceMode.Clearance };
            // Present only when the action is an object-changed event that records a change of the
            // "ClearanceID" property.
            PropertyChangedEventArgs propertyChangedEventArgs = (action.Action as ObjectChangedEventArgs)?["ClearanceID"];
            if (propertyChangedEventArgs != null)
            {
                // OldValue must be a boxed int here, so that authorizations under the clearance
                // the mode moved away from are downloaded again as well.
                var old = new ObjectKey((typeof(Clearance)), (int)propertyChangedEventArgs.OldValue);
                clearanceKeys.Add(old);
            }

            foreach (ObjectKey objectKey in clearanceKeys)
            {
                // Cache first; on a miss the clearance is fetched through the client-server
                // connection and added to the cache, so later changes find it there.
                DsoInfo clearanceInfo = CacheManager.Clearance.Get(objectKey);
                if (clearanceInfo == null)
                {
                    clearanceInfo = new DsoInfo(ClientServerConnection.Instance.FindObject(objectKey) as Clearance);
                    CacheManager.Clearance.AddOrUpdate(clearanceInfo);
                }

                // The mode is looked up by the clearance key's string form and may be null, for
                // example when no mode is cached for that clearance; null then flows into the
                // authorization-type lookup.
                AssaAbloyClearanceMode clearanceMode = CacheManager.ClearanceMode.Get(clearanceInfo.ObjectKey.ToString());
                var clearanceAccessPoints = _dataManager.AuthorizationManager.GetByClearanceGuid(clearanceInfo.GUID);
                foreach (SQLiteAuthorizationRecord record in clearanceAccessPoints)
                {
                    var authorizationType = Util.GetAuthorizationType(clearanceMode?.ClearanceModeType);
                    // The record is updated before its post-download item is created below, so
                    // that item is built from a record that already holds the new type.
                    record.AuthorizationType = authorizationType.ToString();


                    AADownloadItem item = new AADownloadItem
                    {
                        Operation = OperationType.SetAuthorizationType,
                        AccessControlItem = new Authorization
                        {
                            id = record.Id,
                            authorizationType = new[] { authorizationType },
                        }
                    };

                    // Each authorization record gets its own package holding one item, and each
                    // package is queued separately with the action's download option.
                    var package = new DownloadPackage(action.DsrGuid, _dataManager)
                    {
                        DsrName = action.Dsr.Name,
                        Items = new List<IDownloadItem> { item },
                        PostDownloadItems = new List<IPostDownloadItem>() { record.CreateAddOrUpdateCompletedRecord() }
                    };

                    downloader.QueueDownloadItem(package, action.DownloadOption);
                }
            }
        }
    }
}
