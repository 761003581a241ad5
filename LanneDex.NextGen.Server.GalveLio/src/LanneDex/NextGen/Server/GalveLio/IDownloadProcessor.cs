/*
 * Handles a DownloadRequiredAction through an IDownloader and lists the object types it handles.
 */
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Server.DataServiceLayer;
using LanneDex.NextGen.Common.AssaAbloyObjects;

namespace LanneDex.NextGen.Server.GalveLio
{
    public interface IDownloadProcessor
    {
        System.Type[] ObjectTypes { get; }
        void Process(DownloadRequiredAction action, IDownloader downloader);
    }
}
