/*
 * Runs a custom action for one download item within its package and returns a DownloadResult.
 */
using LanneDex.NextGen.Server.GalveLio.AccessControlService;
using LanneDex.NextGen.Server.GalveLio.ManagementService;
using System.ServiceModel;

namespace LanneDex.NextGen.Server.GalveLio
{
    public interface ICustomActionDownloader
    {
        DownloadResult CustomAction(IDownloadItem downloadItem, DownloadPackage downloadPackage);
    }
}
