/*
 * Queues download packages with a DownloadOption, takes Dsr availability changes by Guid, and
 * raises DownloadFinished with a package.
 */
using System;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Server.DataServiceLayer;
using LanneDex.NextGen.Common.AssaAbloyObjects;

namespace LanneDex.NextGen.Server.GalveLio
{
    public interface IDownloader
    {
        event EventHandler<DownloadPackage> DownloadFinished;
        void QueueDownloadItem(DownloadPackage item, DownloadOption option);
        void DsrAvailabilityChanged(Guid dsrGuid, DsrAvailabilityStatus availabilityStatus);
    }
}
