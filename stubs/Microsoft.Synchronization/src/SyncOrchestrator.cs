// Stand-in for Microsoft Sync Framework (Microsoft.Synchronization.SyncOrchestrator): not served by any registry.
// The framework's change-tracking engine (knowledge exchange, batching) is not rebuilt: Synchronize has the SQL
// Server providers compare their tables and send new and changed rows in the order of Direction (see
// SqlSyncProvider).
using System;
using Microsoft.Synchronization.Data.SqlServer;

namespace Microsoft.Synchronization
{
    /// <summary>State of an orchestrator: idle, or which way it is moving changes.</summary>
    public enum SyncOrchestratorState
    {
        Ready = 0,
        Uploading = 1,
        Downloading = 2,
        UploadingAndDownloading = 3,
        DownloadingAndUploading = 4,
        /// <summary>
        /// This stub never enters Canceling, because it has no Cancel method, unlike the
        /// framework's orchestrator, which can cancel a running session.
        /// </summary>
        Canceling = 5,
    }

    public class SyncOrchestratorStateChangedEventArgs : EventArgs
    {
        public SyncOrchestratorStateChangedEventArgs(SyncOrchestratorState oldState, SyncOrchestratorState newState)
        {
            OldState = oldState;
            NewState = newState;
        }

        public SyncOrchestratorState OldState { get; private set; }

        public SyncOrchestratorState NewState { get; private set; }
    }

    /// <summary>Runs a session between a local and a remote provider in the given direction.</summary>
    public class SyncOrchestrator
    {
        private SyncOrchestratorState _state = SyncOrchestratorState.Ready;

        public event EventHandler<SyncOrchestratorStateChangedEventArgs> StateChanged;

        public SyncDirectionOrder Direction { get; set; }

        public SyncProvider LocalProvider { get; set; }

        public SyncProvider RemoteProvider { get; set; }

        public SyncOrchestratorState State
        {
            get { return _state; }
        }

        public SyncOperationStatistics Synchronize()
        {
            if (LocalProvider == null || RemoteProvider == null)
            {
                throw new InvalidOperationException("Both the local and the remote provider must be set before Synchronize is called.");
            }
            // This stub synchronizes only two SqlSyncProvider instances and throws for any other
            // provider. The framework's orchestrator also pairs other knowledge-based providers,
            // such as SqlCeSyncProvider.
            var local = LocalProvider as SqlSyncProvider;
            var remote = RemoteProvider as SqlSyncProvider;
            if (local == null || remote == null)
            {
                throw new InvalidOperationException("Only SQL Server providers can be synchronized.");
            }
            var statistics = new SyncOperationStatistics { SyncStartTime = DateTime.Now };
            SetState(StateFor(Direction));
            try
            {
                if (Direction == SyncDirectionOrder.Download || Direction == SyncDirectionOrder.DownloadAndUpload)
                {
                    Download(statistics, local, remote);
                }
                if (Direction != SyncDirectionOrder.Download)
                {
                    int[] up = local.SendChangesTo(remote);
                    statistics.UploadChangesTotal = up[0];
                    statistics.UploadChangesApplied = up[1];
                    statistics.UploadChangesFailed = up[2];
                }
                if (Direction == SyncDirectionOrder.UploadAndDownload)
                {
                    Download(statistics, local, remote);
                }
            }
            finally
            {
                SetState(SyncOrchestratorState.Ready);
            }
            statistics.SyncEndTime = DateTime.Now;
            return statistics;
        }

        private static void Download(SyncOperationStatistics statistics, SqlSyncProvider local, SqlSyncProvider remote)
        {
            int[] down = remote.SendChangesTo(local);
            statistics.DownloadChangesTotal = down[0];
            statistics.DownloadChangesApplied = down[1];
            statistics.DownloadChangesFailed = down[2];
        }

        private static SyncOrchestratorState StateFor(SyncDirectionOrder direction)
        {
            switch (direction)
            {
                case SyncDirectionOrder.Upload: return SyncOrchestratorState.Uploading;
                case SyncDirectionOrder.Download: return SyncOrchestratorState.Downloading;
                case SyncDirectionOrder.UploadAndDownload: return SyncOrchestratorState.UploadingAndDownloading;
                default: return SyncOrchestratorState.DownloadingAndUploading;
            }
        }

        private void SetState(SyncOrchestratorState newState)
        {
            var oldState = _state;
            _state = newState;
            var handler = StateChanged;
            if (handler != null)
            {
                handler(this, new SyncOrchestratorStateChangedEventArgs(oldState, newState));
            }
        }
    }
}
