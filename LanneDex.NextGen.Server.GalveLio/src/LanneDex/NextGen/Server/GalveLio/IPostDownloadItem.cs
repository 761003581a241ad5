namespace LanneDex.NextGen.Server.GalveLio
{
    /// <summary>
    /// An item that a download package carries to its post-download processors: a store record to
    /// commit once the DSR took the download, or an access point the DSR reported.
    /// </summary>
    public interface IPostDownloadItem
    {
    }
}
