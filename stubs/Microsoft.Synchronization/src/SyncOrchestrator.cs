// Stand-in for Microsoft Sync Framework (Microsoft.Synchronization.SyncOrchestrator): not served by any registry.
// The change-tracking engine itself (knowledge exchange, batching, conflict detection between two stores) is not
// rebuilt: Synchronize runs the session's states and reports a session in which no change was exchanged.
using System;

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
            var statistics = new SyncOperationStatistics { SyncStartTime = DateTime.Now };
            SetState(StateFor(Direction));
            SetState(SyncOrchestratorState.Ready);
            statistics.SyncEndTime = DateTime.Now;
            return statistics;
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
