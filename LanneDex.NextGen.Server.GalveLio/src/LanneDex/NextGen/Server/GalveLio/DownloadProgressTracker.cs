/*
 * Carries a device activity code and two flags marking whether a download begins or ends a resync.
 * Both constructors only set these settable properties.
 */
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class DownloadProgressTracker
    {
        public DownloadProgressTracker() { }

        public DownloadProgressTracker(JournalLogDeviceActivityCode activityCode, bool resyncBegin, bool resyncEnd)
        {
            DeviceActivityCode = activityCode;
            ResyncBegin = resyncBegin;
            ResyncEnd = resyncEnd;
        }

        public bool ResyncBegin { get; set; }

        public bool ResyncEnd { get; set; }

        public JournalLogDeviceActivityCode DeviceActivityCode { get; set; }
    }
}
