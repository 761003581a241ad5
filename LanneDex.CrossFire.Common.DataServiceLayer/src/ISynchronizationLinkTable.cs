namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    /// <summary>
    /// interface used by the forward and reverse high traffic providers to synchronize
    /// a link table
    /// </summary>
    public interface ISynchronizationLinkTable
    {
        /// <summary>
        /// Supplies a new link row to create on the master when a link table is synced.
        /// </summary>
        DataServiceObject NewLinkForMaster { get; }
    }
}
