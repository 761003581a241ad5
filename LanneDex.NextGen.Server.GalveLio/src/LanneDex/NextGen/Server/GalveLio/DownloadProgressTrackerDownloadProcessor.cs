/*
 * Turns a DownloadProgressTracker into a package with no download items that marks the begin or
 * end of a DSR resync. This instance is registered as the package's post-download processor, so
 * ProcessPostDownload runs on it afterwards. After a download that did not fail, the DSR's status
 * is set in the cache and on the client connection: InProgress at a begin marker, or Idle at an
 * end marker. The end marker also resets the resync count, and any device activity code is
 * journaled.
 */
using System;

using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.NextGen.Common.AssaAbloyObjects;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class DownloadProgressTrackerDownloadProcessor : IDownloadProcessor, IPostDownloadProcessor
    {
        public Type[] ObjectTypes { get; } = new[] { typeof(DownloadProgressTracker) };

        public DownloadProgressTrackerDownloadProcessor(Guid dsrGuid, IChangeNotifier changeNotifier)
        {

        }

        public void Process(DownloadRequiredAction action, IDownloader downloader)
        {
            var downloadProgress = action.DataObject as DownloadProgressTracker;
            if (downloadProgress == null) return;

            // Passing this as the post-download processor is what links Process to
            // ProcessPostDownload for this package.
            var downloadPackage = new DownloadPackage(action.DsrGuid, new IPostDownloadProcessor[] { this });
            downloadPackage.DsrName = action.Dsr.Name;
            downloadPackage.DeviceActivityCode = downloadProgress.DeviceActivityCode;
            downloadPackage.DownloadBegin = downloadProgress.ResyncBegin;
            downloadPackage.DownloadEnd = downloadProgress.ResyncEnd;

            downloader.QueueDownloadItem(downloadPackage, action.DownloadOption);
        }

        public void ProcessPostDownload(DownloadPackage downloadPackage)
        {
            // A failed package leaves the DSR status and the resync count untouched.
            if (downloadPackage.IsDownloadFailed) return;

            var dsr = CacheManager.Dsr.Get(downloadPackage.DsrGuid);
            if (dsr == null) return;

            // Begin and end are checked independently. A package with both set goes to InProgress
            // and then Idle, ending Idle with the count cleared.
            if (downloadPackage.DownloadBegin)
            {
                CacheManager.Dsr.UpdateProperty(dsr.GUID, "DSRDownloadStatus", DSRDownloadStatus.InProgress);
                Util.UpdateObject(ClientServerConnection.Instance, dsr.ObjectKey, "DSRDownloadStatus", DSRDownloadStatus.InProgress);
            }

            if (downloadPackage.DownloadEnd)
            {
                CacheManager.Dsr.UpdateProperty(dsr.GUID, "DSRDownloadStatus", DSRDownloadStatus.Idle);
                Util.UpdateObject(ClientServerConnection.Instance, dsr.ObjectKey, "DSRDownloadStatus", DSRDownloadStatus.Idle);

                CacheManager.Dsr.GetCacheInfo(downloadPackage.DsrGuid).DsrResyncCount = 0;
            }

            // A device activity code of 0 means there is no activity to journal.
            if (downloadPackage.DeviceActivityCode != 0)
            {
                JournalingFactory.JournalDeviceActivity(downloadPackage.DeviceActivityCode, dsr.ObjectKey, dsr.Name, null, string.Empty, string.Empty, (int)dsr.MonitorState, DateTimeOffset.Now);
            }
        }
    }
}
