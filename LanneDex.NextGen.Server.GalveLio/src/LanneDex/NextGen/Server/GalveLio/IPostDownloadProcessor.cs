/*
 * Runs follow-up work on a download package.
 */
namespace LanneDex.NextGen.Server.GalveLio
{
    public interface IPostDownloadProcessor
    {
        void ProcessPostDownload(DownloadPackage downloadPackage);
    }
}
