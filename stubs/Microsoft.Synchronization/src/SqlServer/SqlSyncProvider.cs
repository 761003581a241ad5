// Stand-in for Microsoft Sync Framework (Microsoft.Synchronization.Data.SqlServer.SqlSyncProvider): not served by any
// registry. It holds the scope, connection and settings that the callers give it and raises the provider events;
// exchanging changes is the engine's work that SyncOrchestrator stands in for.
using System;
using System.Data.SqlClient;

namespace Microsoft.Synchronization.Data.SqlServer
{
    /// <summary>The provider of one SQL Server database for one scope.</summary>
    public class SqlSyncProvider : SyncProvider
    {
        public SqlSyncProvider(string scopeName, SqlConnection connection, string objectPrefix, string objectSchema)
        {
            ScopeName = scopeName;
            Connection = connection;
            ObjectPrefix = objectPrefix;
            ObjectSchema = objectSchema;
        }

        public event EventHandler<DbChangesAppliedEventArgs> ChangesApplied;

        public event EventHandler<DbApplyChangeFailedEventArgs> ApplyChangeFailed;

        public event EventHandler<DbApplyingChangesEventArgs> ApplyingChanges;

        public event EventHandler<DbOutdatedEventArgs> SyncPeerOutdated;

        public string ScopeName { get; private set; }

        public SqlConnection Connection { get; private set; }

        public string ObjectPrefix { get; set; }

        public string ObjectSchema { get; set; }

        public int CommandTimeout { get; set; }

        /// <summary>Rows held in memory before changes are spooled to BatchingDirectory.</summary>
        public uint MemoryDataCacheSize { get; set; }

        public string BatchingDirectory { get; set; }

        protected virtual void OnApplyingChanges(DbApplyingChangesEventArgs e)
        {
            ApplyingChanges?.Invoke(this, e);
        }

        protected virtual void OnChangesApplied(DbChangesAppliedEventArgs e)
        {
            ChangesApplied?.Invoke(this, e);
        }

        protected virtual void OnApplyChangeFailed(DbApplyChangeFailedEventArgs e)
        {
            ApplyChangeFailed?.Invoke(this, e);
        }

        protected virtual void OnSyncPeerOutdated(DbOutdatedEventArgs e)
        {
            SyncPeerOutdated?.Invoke(this, e);
        }
    }
}
