// Stand-in for Microsoft Sync Framework (Microsoft.Synchronization.SyncDirectionOrder): not served by any registry.
namespace Microsoft.Synchronization
{
    /// <summary>Which way, and in which order, an orchestrator sends changes between its providers.</summary>
    public enum SyncDirectionOrder
    {
        Upload = 0,
        Download = 1,
        UploadAndDownload = 2,
        DownloadAndUpload = 3,
    }
}
