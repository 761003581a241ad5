// Stand-in for Microsoft Sync Framework (Microsoft.Synchronization.Data.DbConflictType): not served by any registry.
namespace Microsoft.Synchronization.Data
{
    /// <summary>The kind of conflict met while a change is applied to a peer.</summary>
    public enum DbConflictType
    {
        ErrorsOccurred = 0,
        LocalUpdateRemoteUpdate = 1,
        LocalUpdateRemoteDelete = 2,
        LocalDeleteRemoteUpdate = 3,
        LocalInsertRemoteInsert = 4,
        LocalDeleteRemoteDelete = 5,
        LocalCleanedupDeleteRemoteUpdate = 6,
    }
}
