namespace LanneDex.NextGen.Server.GalveLio
{
    /// <summary>
    /// A downloader of management-interface items (access points and their keys): the downloader
    /// hands each such item to it by the item's type, and it runs the item's custom step.
    /// </summary>
    public interface IManagementObjectDownloader : ICustomActionDownloader
    {
    }
}
