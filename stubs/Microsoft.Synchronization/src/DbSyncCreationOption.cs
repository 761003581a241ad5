// Stand-in for Microsoft Sync Framework (Microsoft.Synchronization.Data.DbSyncCreationOption): not served by any registry.
namespace Microsoft.Synchronization.Data
{
    /// <summary>Whether provisioning creates an object, skips it, or uses the one already there.</summary>
    public enum DbSyncCreationOption
    {
        Skip = 0,
        Create = 1,
        CreateOrUseExisting = 2,
    }
}
