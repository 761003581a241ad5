// Stand-in for Microsoft Sync Framework (Microsoft.Synchronization.Data.DbOutdatedEventArgs, DbOutdatedSyncAction):
// not served by any registry.
using System;

namespace Microsoft.Synchronization.Data
{
    /// <summary>What a provider does when its peer's knowledge is older than the cleaned-up metadata.</summary>
    public enum DbOutdatedSyncAction
    {
        AbortSync = 0,
        PartialSync = 1,
    }

    /// <summary>Raised when a peer is outdated; the handler chooses the action.</summary>
    public class DbOutdatedEventArgs : EventArgs
    {
        public DbOutdatedSyncAction Action { get; set; }
    }
}
