/*
 * Adds add, modify and remove of one download item to CustomAction, each returning a
 * DownloadResult.
 */
namespace LanneDex.NextGen.Server.GalveLio
{
    public interface IAccessControlObjectDownloader : ICustomActionDownloader
    {
        DownloadResult Add(IDownloadItem downloadItem);

        DownloadResult Modify(IDownloadItem downloadItem);

        DownloadResult Remove(IDownloadItem downloadItem);
    }
}
