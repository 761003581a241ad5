/*
 * Holds one unit of download work for a single DSR: the items to send, post-download items, begin
 * and end markers, a device activity code, and the result flags recorded once the download is
 * finished.
 */
using System;
using System.Collections.Generic;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class DownloadPackage
    {
        public DownloadPackage(Guid dsrGuid)
        {
            this.DsrGuid = dsrGuid;
        }

        public DownloadPackage(Guid dsrGuid, params IPostDownloadProcessor[] postDownloadProcessors)
        {
            this.DsrGuid = dsrGuid;
            // Calling with no processors gives an empty array, so PostProcessors stays null only
            // for the first constructor or an explicit null.
            if (postDownloadProcessors != null)
            {
                this.PostProcessors = postDownloadProcessors;
            }
        }

        public IPostDownloadProcessor[] PostProcessors { get; }

        public Guid DsrGuid { get; set; }

        public string DsrName { get; set; }

        public List<IDownloadItem> Items { get; set; }

        public List<IPostDownloadItem> PostDownloadItems { get; set; }

        public bool DownloadBegin { get; set; }

        public bool DownloadEnd { get; set; }

        public JournalLogDeviceActivityCode DeviceActivityCode { get; set; }

        public DownloadResult Results { get; set; }

        public bool IsValid
        {
            get
            {
                // Valid needs a non-empty DSR GUID and something to do: items, post-download
                // items, a begin or end marker, or a non-default activity code.
                return DsrGuid != Guid.Empty && ((Items?.Count > 0) || (PostDownloadItems?.Count > 0) || DownloadBegin || DownloadEnd || DeviceActivityCode != default(JournalLogDeviceActivityCode));
            }
        }

        public bool IsDownloadFailed
        {
            get
            {
                // FailedOk counts as a failure here.
                return Results.HasFlag(DownloadResult.Failed) || Results.HasFlag(DownloadResult.FailedOk) || Results.HasFlag(DownloadResult.Rejected);
            }
        }
    }
}
