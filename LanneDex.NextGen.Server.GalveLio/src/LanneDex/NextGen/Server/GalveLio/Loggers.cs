/*
 * Holds the driver's process-wide loggers and a set of DSR GUIDs that narrows the download,
 * upload, poll and SQLite logs to chosen DSRs. Init builds every logger and passes the current
 * GUID set to the four filtered ones. AddFilter and RemoveAllFilters change the set and push the
 * change to the download, upload and poll loggers if they already exist. Filters added before Init
 * stay in the dictionary and are picked up when Init runs.
 */
using System;
using System.Diagnostics;
using System.Linq;
using JALBERIO.CCURE9000.P2000.Integration.Driver.Shared;
using System.Collections.Concurrent;

namespace LanneDex.NextGen.Server.GalveLio
{
    public static class Loggers
    {
        /// <summary>
        /// The dictionary serves as a concurrent set: only the keys are read, and the bool value is
        /// always true.
        /// </summary>
        private static readonly ConcurrentDictionary<Guid, bool> DsrGuids = new ConcurrentDictionary<Guid, bool>();

        public static void Init(TraceSwitch driverTraceSwitch, TraceSwitch downloadTraceSwitch, TraceSwitch uploadTraceSwitch,
            TraceSwitch pollTraceSwitch, TraceSwitch badgeAndAccessRightTraceSwitch, TraceSwitch weeklyForecasterTraceSwitch,
            TraceSwitch sQLiteTraceSwitch, TraceSwitch journalingTraceSwitch)
        {
            // A single snapshot is taken, so all four filtered loggers start from the same GUID
            // list.
            var guids = DsrGuids.Keys.ToArray();
            Driver = new Log(driverTraceSwitch);
            Download = new AALog(downloadTraceSwitch, guids);
            Upload = new AALog(uploadTraceSwitch, guids);
            Poll = new AALog(pollTraceSwitch, guids);
            BadgeAndAccessRight = new Log(badgeAndAccessRightTraceSwitch);
            WeeklyForecaster = new Log(weeklyForecasterTraceSwitch);
            SQLite = new AALog(sQLiteTraceSwitch, guids);
            Journaling = new Log(journalingTraceSwitch);
        }

        public static ILog Driver { get; private set; }
        public static IAALog Download { get; private set; }
        public static IAALog Upload { get; private set; }
        public static IAALog Poll { get; private set; }
        public static ILog BadgeAndAccessRight { get; private set;}
        public static ILog WeeklyForecaster { get; private set;}
        public static IAALog SQLite { get; private set;}
        public static ILog Journaling { get; private set;}

        public static void AddFilter(string dsrIPAddresses)
        {
            // Null, empty or "*" returns without change, so earlier filters stay in place rather
            // than being cleared.
            if (string.IsNullOrEmpty(dsrIPAddresses) || dsrIPAddresses == "*")
            {
                return;
            }
            else
            {
                var strAry = dsrIPAddresses.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                if (strAry.Length == 0)
                {
                    return;
                }

                foreach (var str in strAry)
                {
                    // An address with no cached DSR is not skipped; it gets a new random GUID that
                    // is added to the filter.
                    var dsrGuid = CacheManager.Dsr.GetByIpAddress(str.Trim())?.GUID ?? Guid.NewGuid();
                    DsrGuids.AddOrUpdate(dsrGuid, true, (ok, ov) => true);
                    // Only these three loggers receive the GUID at once. The SQLite logger sees it
                    // only through the snapshot taken on the next Init.
                    Download?.AddFilter(dsrGuid);
                    Upload?.AddFilter(dsrGuid);
                    Poll?.AddFilter(dsrGuid);
                }
            }
        }

        public static void RemoveAllFilters()
        {
            // Clearing the set also means a later Init builds the filtered loggers with no GUIDs.
            DsrGuids.Clear();
            Download?.RemoveAllFilters();
            Upload?.RemoveAllFilters();
            Poll?.RemoveAllFilters();
        }
    }
}
