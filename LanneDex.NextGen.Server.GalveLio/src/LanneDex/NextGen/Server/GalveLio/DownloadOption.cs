/*
 * Download modes passed to IDownloader.QueueDownloadItem.
 */
namespace LanneDex.NextGen.Server.GalveLio
{
    public enum DownloadOption
    {
        Normal,
        Priority,
        AutoResync,
        ManualResync,
    }
}
