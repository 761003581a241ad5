/*
 * Exposes SqlSynchronizationServices.SyncBatchSize as an int by casting it.
 */
namespace LanneDex.CrossFire.Server.DataServiceLayer.Synchronization
{
    public static class SqlSyncServiceReference
    {
        public static int SyncBatchSize { get { return (int) SqlSynchronizationServices.SyncBatchSize; } }
    }
}
