/*
 * Fetches the backlog of new log entries for one door service router from the access control
 * client and raises a missed-log event for each entry through the change notifier. Along the way
 * it tracks, for each battery reader, the earliest and latest entry times seen in the batch. The
 * first entry from such a reader sets both ends of its range to that entry's UTC time and moves
 * its log state through Procesing to Complete, in the reader cache and on the server. Later
 * entries only widen the cached range. After the batch, each tracked reader's range is sent to the
 * server with state RetrievalUnsuccessful.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Server.GalveLio.AccessControlService;
using LanneDex.NextGen.Server.GalveLio.DsrCallbackService;
using LanneDex.NextGen.Server.GalveLio.ManagementService;

namespace LanneDex.NextGen.Server.GalveLio
{
    /// <summary>
    /// The base class supplies _dsrGuid and ConvertLogEntry, which turns each fetched access
    /// control entry into the form passed to the notifier.
    /// </summary>
    class MissedCallbacksProcessor : LogCodeProcessor
    {
        /// <summary>
        /// Receives one missed-log event per fetched entry, including entries whose reader is
        /// unknown or not battery-powered.
        /// </summary>
        private readonly IChangeNotifier _changeNotifier;

        public MissedCallbacksProcessor(Guid dsrGuid, IChangeNotifier changeNotifier)
            : base(dsrGuid)
        {
            _changeNotifier = changeNotifier;
        }

        public override void Process(DsrCallbackService.LogEntry logEntry)
        {
            // The router is used only for its name in log messages, and the null-conditional keeps
            // those messages working when the router is not cached.
            DoorServiceRouter dsr = CacheManager.Dsr.Get(_dsrGuid);
            if (Loggers.Upload.IsDebug)
            {
                Loggers.Upload.Debug(_dsrGuid, "Processing Missed Callbacks message from " + dsr?.Name);
            }

            // Holds readers already seen in this batch; membership decides whether an entry starts
            // a reader's range or only widens it, and the set drives the final update loop.
            HashSet<Guid> missingLogsReaders = new HashSet<Guid>();

            try
            {
                //first call is to get logs
                AccessControlService.LogEntry[] logEntries = AAServices.GetAccessControlClient(_dsrGuid).getNewLogs(null); 
                // A null or empty batch returns before any reader state changes or notifications
                // happen.
                if (logEntries == null || !logEntries.Any())
                {
                    return;
                }
                foreach (AccessControlService.LogEntry le in logEntries)
                {
                    // Readers are matched by access point id; an entry with no matching reader, or
                    // a reader without batteries, skips range tracking but still reaches the
                    // notification below.
                    AssaAbloyReader reader = CacheManager.Reader.GetByAccessPointId(le.origin.originId);

                    if (reader != null && reader.IsBatteries)
                    {
                        //you take the time stamp of log entry converted to UTC
                        DateTime adjustedTimeStamp = le.timeStamp.ToUniversalTime();
                        //here the set stores reader GUIDs that have had missed events. A set ensures uniqueness
                        if (missingLogsReaders.Contains(reader.GUID)) 
                        {

                            //for each reader widen the start and end time if needed
                            if (adjustedTimeStamp < reader.StartDateTime)
                            {
                                CacheManager.Reader.UpdateProperty(reader.GUID, "StartDateTime", adjustedTimeStamp);
                            }

                            if (adjustedTimeStamp > reader.EndDateTime)
                            {
                                CacheManager.Reader.UpdateProperty(reader.GUID, "EndDateTime", adjustedTimeStamp);
                            }
                        }
                        else 
                        {
                            // The first entry for a reader in the batch sets both ends of the
                            // range to its own timestamp.
                            missingLogsReaders.Add(reader.GUID);
                            CacheManager.Reader.UpdateProperties(reader.GUID, new[] { "StartDateTime", "EndDateTime", "LogState" },
                                new object[] { adjustedTimeStamp, adjustedTimeStamp, LogState.Procesing });

                            ServerResult result = ClientServerConnection.Instance.UpdateObject(reader.ObjectKey,
                                new[] { "StartDateTime", "EndDateTime", "LogState" },
                                new object[] { adjustedTimeStamp, adjustedTimeStamp, LogState.Procesing });
                            // A server fault is only logged; the cache keeps the new values and
                            // processing goes on.
                            if (result?.Fault != null)
                            {
                                Loggers.Driver
                                    .Error("Reader StartDateTime, EndDateTime and LogState cannot be updated as the UpdateObject failed with the message " +
                                           result.Fault.Message + " for the reader " + reader.Name);
                            }

                            CacheManager.Reader.UpdateProperty(reader.GUID, "LogState", LogState.Complete);
                            
                            result = ClientServerConnection.Instance.UpdateObject(reader.ObjectKey, new[] { "LogState" },
                                new object[] { reader.LogState });
                            if (result?.Fault != null)
                            {
                                Loggers.Driver
                                    .Error("Reader LogState cannot be updated as the UpdateObject failed with the message " +
                                           result.Fault.Message + " for the reader " + reader.Name);
                            }
                        }
                    }
                
                    // Sent for every entry, after any reader update for it.
                    _changeNotifier.OnMissedLogEntryEvent(new LogEntryParameter(_dsrGuid, ConvertLogEntry(le)));
                }
                //once all entries are processed, each reader that had missed logs
                //gets its time range stored and its log state set to unsuccessful
                foreach (Guid readerGuid in missingLogsReaders)
                {
                    // The reader is re-read from the cache so the widened range is what gets sent;
                    // a reader no longer cached is skipped.
                    AssaAbloyReader reader = CacheManager.Reader.Get(readerGuid);
                    if (reader != null)
                    {
                        //update reader
                        CacheManager.Reader.UpdateProperty(reader.GUID, "LogState", LogState.RetrievalUnsuccessful);

                        ServerResult result = ClientServerConnection.Instance.UpdateObject(reader.ObjectKey,
                            new[] { "StartDateTime", "EndDateTime", "LogState" },
                            new object[] { reader.StartDateTime, reader.EndDateTime, LogState.RetrievalUnsuccessful });
                        if (result?.Fault != null)
                        {
                            Loggers.Driver
                                .Error("Reader StartDateTime, EndDateTime and LogState cannot be updated as the UpdateObject failed with the message " +
                                       result.Fault.Message + " for the reader " + reader.Name);
                        }
                    }
                }
            }

            catch (Exception e) 
            {
                // An exception from the fetch, a reader update or the notifier ends the batch
                // here, so later entries and the final reader loop are not processed.
                Loggers.Upload.Error("Exception occurred in AAL-E8770 from dsr "+ dsr?.Name +":" + e.Message);
            }
        }
    }
} 
