/*
 * One item to download: a settable OperationType plus an access-control entity and a management
 * entity.
 */
using LanneDex.NextGen.Server.GalveLio.AccessControlService;
using LanneDex.NextGen.Server.GalveLio.ManagementService;

namespace LanneDex.NextGen.Server.GalveLio
{
    public interface IDownloadItem
    {
        OperationType Operation { get; set; }
        AccessControlService.Entity AccessControlItem { get; set; }
        ManagementService.Entity ManagementItem { get; set; }
    }
}
