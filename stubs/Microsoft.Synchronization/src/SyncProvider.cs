// Stand-in for Microsoft Sync Framework (Microsoft.Synchronization.SyncProvider): not served by any registry.
namespace Microsoft.Synchronization
{
    /// <summary>One end of a synchronization session.</summary>
    public abstract class SyncProvider
    {
    }
}
