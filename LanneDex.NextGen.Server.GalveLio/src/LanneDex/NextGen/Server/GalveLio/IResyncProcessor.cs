/*
 * Handles a ResyncParameter using the given IDownloader.
 */
using LanneDex.CrossFire.Server.DataServiceLayer;

namespace LanneDex.NextGen.Server.GalveLio
{
    public interface IResyncProcessor
    {
        void Process(ResyncParameter resyncParatemer, IDownloader downloader);
    }
}
