// Stand-in for Microsoft Sync Framework (Microsoft.Synchronization.Data.ApplyAction): not served by any registry.
namespace Microsoft.Synchronization.Data
{
    /// <summary>What the provider does with a row whose change failed to apply.</summary>
    public enum ApplyAction
    {
        Continue = 0,
        RetryApplyingRow = 1,
        RetryWithForceWrite = 2,
        RetryNextSync = 3,
    }
}
