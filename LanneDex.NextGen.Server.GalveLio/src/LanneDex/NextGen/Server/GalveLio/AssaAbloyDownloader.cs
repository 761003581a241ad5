/*
 * Sends a download package to one router by passing each item to the downloader registered for the
 * item's runtime type and merging the results. Access control items go to one of eight per-type
 * downloaders, which is called according to the item's operation. Management items go to the
 * access point downloader's custom action. StartOver asks for a manual full resync of the router
 * by raising a download-required action through the change notifier.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JALBERIO.CCURE9000.P2000.Integration.Driver.Shared;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Server.GalveLio.AccessControlService;
using LanneDex.NextGen.Server.GalveLio.ManagementService;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class AssaAbloyDownloader : DownloaderBase
    {
        /// <summary>
        /// Keyed by exact runtime type, so an item whose type is a subclass of a key finds no
        /// downloader and is skipped.
        /// </summary>
        private readonly Dictionary<Type, IAccessControlObjectDownloader> _accessControlObjectDownloaders;
        private readonly Dictionary<Type, IManagementObjectDownloader> _managementObjectDownloaders;

        public AssaAbloyDownloader(Guid dsrGuid, IChangeNotifier changeNotifier) : base(changeNotifier)
        {
            // Every downloader gets the same router guid, so all of them fetch the same cached
            // access control client.
            _accessControlObjectDownloaders = new Dictionary<Type, IAccessControlObjectDownloader>
            {
                {typeof(LanneDex.NextGen.Server.GalveLio.AccessControlService.User), new UserDownloader(dsrGuid)},
                {typeof(LanneDex.NextGen.Server.GalveLio.AccessControlService.Authorization), new AuthorizationDownloader(dsrGuid)},
                {typeof(LanneDex.NextGen.Server.GalveLio.AccessControlService.Schedule), new ScheduleDownloader(dsrGuid)},
                {typeof(LanneDex.NextGen.Server.GalveLio.AccessControlService.DayPeriod), new DayPeriodDownloader(dsrGuid)},
                {typeof(LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessPointMode), new AccessPointModeDownloader(dsrGuid)},
                {typeof(DeviceSpecificCommandEntity), new DeviceSpecificCommandDownloader(dsrGuid)},
                {typeof(ClearAllEntity), new ClearAllDownloader(dsrGuid)},
                {typeof(AccessControlCommand), new AccessControlCommandDownloader(dsrGuid)}
            };

            // One instance serves both access points and encryption keys, so both types go through
            // the same downloader object.
            var accessPointDownloader = new AccessPointDownloader(dsrGuid);
            _managementObjectDownloaders = new Dictionary<Type, IManagementObjectDownloader>
            {
                {typeof(LanneDex.NextGen.Server.GalveLio.ManagementService.AccessPoint), accessPointDownloader},
                {typeof(AccessPointEncryptionKeyEntity), accessPointDownloader},
            };
        }

        /// <summary>
        /// Results start at None and each item's result is OR-ed in, so the package result carries
        /// every outcome returned for any item; an item matching no downloader adds nothing.
        /// </summary>
        protected override DownloadResult Download(DownloadPackage downloadPackage)
        {
            if (downloadPackage == null)
            {
                return DownloadResult.None;
            }

            // An empty package counts as Ok, while a null one gives None.
            if (downloadPackage.Items.Count <= 0)
            {
                return DownloadResult.Ok;
            }

            var result = DownloadResult.None;

            try
            {
                for (int i = 0; i < downloadPackage.Items.Count; i++)
                {
                    var item = downloadPackage.Items[i];

                    // An item may carry both an access control item and a management item; both
                    // are checked, so one item can reach two downloaders.
                    if (item.AccessControlItem != null && _accessControlObjectDownloaders.TryGetValue(item.AccessControlItem.GetType(), out var acObjectDownloader))
                    {
                        switch (item.Operation)
                        {
                            case OperationType.Add:
                                result = result | acObjectDownloader.Add(item);
                                break;
                            case OperationType.Modify:
                                result = result | acObjectDownloader.Modify(item);
                                break;
                            case OperationType.Delete:
                                result = result | acObjectDownloader.Remove(item);
                                break;
                            default:
                                // Any operation other than Add, Modify or Delete goes to
                                // CustomAction, which the base class answers with Ok unless a
                                // downloader overrides it.
                                result = result | acObjectDownloader.CustomAction(item, downloadPackage);
                                break;
                        }
                    }

                    if (item.ManagementItem != null && _managementObjectDownloaders.TryGetValue(item.ManagementItem.GetType(), out var mObjectDownloader))
                    {
                        result = result | mObjectDownloader.CustomAction(item, downloadPackage);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception stops the loop, so later items are not sent and the results
                // gathered so far are dropped in favour of Failed.
                Loggers.Download.Error("AAL-E9900: " + ex.Message);
                return DownloadResult.Failed;
            }

            return result;
        }

        protected override void StartOver(DownloadPackage downloadPackage)
        {
            // Without a cached router for the package's guid no resync is requested.
            var dsr = CacheManager.Dsr.Get(downloadPackage.DsrGuid);
            if (dsr == null)
            {
                return;
            }

            // The options combine Default and StartOver with the value of Driver.DsrOffline cast
            // into the option flags, and the router is passed as both the target and the data
            // object.
            var action = new DownloadRequiredAction(downloadPackage.DsrGuid)
            {
                Dsr = dsr,
                DataObject = dsr,
                Action = new LanneDex.CrossFire.Common.ObjectDefinitions.StatusChangedEventArgs(),
                DownloadOption = DownloadOption.ManualResync,
                ActionConfigInfo = new LanneDex.CrossFire.Common.EventServer.ActionConfigInfo(new AssaAbloyDSRDownloadAction(AssaAbloyDSRDownloadOptions.Default
                    | AssaAbloyDSRDownloadOptions.StartOver
                    | (AssaAbloyDSRDownloadOptions)Driver.DsrOffline), 0, 0)
            };

            ChangeNotifier.OnDownloadRequiredChange(action);
        }
    }
}
