/*
 * Holds one queued download: the operation to run and the access-control or management entity that
 * downloaders cast to their own type.
 */
using LanneDex.NextGen.Server.GalveLio.ManagementService;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class AADownloadItem : IDownloadItem
    {
        #region IDownloadItem Members

        public OperationType Operation { get; set; }

        public AccessControlService.Entity AccessControlItem { get; set; }

        public ManagementService.Entity ManagementItem { get; set; }
        #endregion

    }
}
