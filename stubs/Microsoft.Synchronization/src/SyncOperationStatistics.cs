// Stand-in for Microsoft Sync Framework (Microsoft.Synchronization.SyncOperationStatistics): not served by any registry.
using System;

namespace Microsoft.Synchronization
{
    /// <summary>The counts of one synchronization session, per direction.</summary>
    public class SyncOperationStatistics
    {
        public DateTime SyncStartTime { get; set; }

        public DateTime SyncEndTime { get; set; }

        public int UploadChangesTotal { get; set; }

        public int UploadChangesApplied { get; set; }

        public int UploadChangesFailed { get; set; }

        public int DownloadChangesTotal { get; set; }

        public int DownloadChangesApplied { get; set; }

        public int DownloadChangesFailed { get; set; }
    }
}
