/*
 * Three log-code handlers for entries reported by a door service router, each built with that
 * router's Guid. The deadbolt handler maps the entry's origin to a reader and its door, marks the
 * deadbolt as thrown in the cache and on the server, and journals the event. The ignore handler
 * only writes an info log. The log-retrieved handler fetches the origin's new log entries and
 * replays each through the change notifier; for battery readers it also records the covered time
 * span and log state before and after.
 */
using System;
using System.Linq;
using JALBERIO.CCURE9000.P2000.Integration.Driver.Shared.Extensions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Server.GalveLio
{
    internal class DeadboltThrownProcessor : LogCodeProcessor
    {
        public DeadboltThrownProcessor(Guid dsrGuid) 
            : base(dsrGuid) { }

        public override void Process(DsrCallbackService.LogEntry logEntry)
        {
            // The null-conditional chain passes null on to the lookups rather than throwing here.
            // When no door is found, the message is dropped with only a debug log.
            var reader = CacheManager.Reader.Get(logEntry?.origin?.originId);
            var door = CacheManager.Door.GetByReaderKey(reader?.ObjectKey);
            if (door == null)
            {
                if (Loggers.Upload.IsDebug)
                    Loggers.Upload.Debug(_dsrGuid.ToNullableGuid(), "Ignoring Door Bolt Thrown message from unknown door " + logEntry?.origin?.originId);
                return;
            }

            // Defaults to the current local time; when an entry is present, its own timestamp
            // converted to UTC replaces it.
            DateTimeOffset timeStamp = DateTimeOffset.Now; // use current time;
            if (logEntry != null)
                // use timestamp from log entry if it exists
                timeStamp =  (DateTimeOffset)logEntry.timeStamp.ToUniversalTime();

            if (Loggers.Upload.IsDebug)
                Loggers.Upload.Debug(_dsrGuid.ToNullableGuid(), "Processing Door Bolt Thrown message from " + door.Name);

            // The cache is updated before the server object, and then the journal entry carries
            // the door and the chosen timestamp.
            CacheManager.Door.UpdateProperty(door.GUID, nameof(AssaAbloyDoor.DeadboltStatus), true);
            Util.UpdateObject(ClientServerConnection.Instance, door.ObjectKey, nameof(AssaAbloyDoor.DeadboltStatus), true);
            JournalingFactory.SendJournal(JournalingFactory.DeadboltThrown(door, timeStamp), true);
        }
    }

    internal class IgnoreLogCodeProcessor : LogCodeProcessor
    {
        public IgnoreLogCodeProcessor(Guid dsrGuid) 
            : base(dsrGuid) { }

        public override void Process(DsrCallbackService.LogEntry logEntry)
        {
            // The router lookup sits inside the level check, so it is skipped when info logging is
            // off.
            if (Loggers.Upload.IsInfo)
            {
                var dsr = CacheManager.Dsr.Get(_dsrGuid);
                Loggers.Upload.Info(_dsrGuid.ToNullableGuid(), $"Ignored message {logEntry?.code} from {logEntry?.origin?.originId} on dsr {dsr?.Name}", false);
            }
        }
    }

    internal class LogRetrievedProcessor : LogCodeProcessor
    {
        private readonly IChangeNotifier _changeNotifier;

        public LogRetrievedProcessor(Guid dsrGuid, IChangeNotifier changeNotifier) 
            : base(dsrGuid)
        {
            _changeNotifier = changeNotifier;
        }

        public override void Process(DsrCallbackService.LogEntry logEntry)
        {
            var dsr = CacheManager.Dsr.Get(_dsrGuid);
            if (Loggers.Upload.IsDebug)
                Loggers.Upload.Debug(_dsrGuid.ToNullableGuid(), "Processing Log Retrieved from " + dsr?.Name);

            try
            {
                // Any exception from here on, including one from a null entry or origin, is caught
                // below and logged instead of escaping.
                var logEntries = AAServices.GetAccessControlClient(_dsrGuid).getNewLogs(logEntry.origin.originId);
                // With no new entries, nothing is forwarded and the reader's state is left as it
                // was.
                if (logEntries == null || !logEntries.Any())
                    return;

                var reader = CacheManager.Reader.GetByAccessPointId(logEntry.origin.originId);
                // Battery readers get their log range tracked. Before replay, StartDateTime and
                // EndDateTime both take the first entry's UTC time, and LogState goes to Procesing
                // and then LowPriority. Each step updates the cache before the server and logs a
                // fault without stopping.
                if (reader != null && reader.IsBatteries) 
                {
                    var timeStamp = logEntries[0].timeStamp.ToUniversalTime();
                    
                    var props = new[] { nameof(AssaAbloyReader.StartDateTime), nameof(AssaAbloyReader.EndDateTime), nameof(AssaAbloyReader.LogState) };
                    var values = new object[] { timeStamp, timeStamp, LogState.Procesing };

                    CacheManager.Reader.UpdateProperties(reader.GUID, props, values);

                    var result = ClientServerConnection.Instance.UpdateObject(reader.ObjectKey, props, values);
                    if (result?.Fault != null)
                        Loggers.Driver.Error("Reader StartDateTime, EndDateTime and LogState cannot be updated as the UpdateObject failed with the message " + result.Fault.Message + " for the reader " + reader.Name);

                    CacheManager.Reader.UpdateProperty(reader.GUID, nameof(AssaAbloyReader.LogState), LogState.LowPriority);
                    result = ClientServerConnection.Instance.UpdateObject(reader.ObjectKey, new[] { nameof(AssaAbloyReader.LogState) }, new object[] { reader.LogState });
                    if (result?.Fault != null)
                        Loggers.Driver.Error("Reader LogState cannot be updated as the UpdateObject failed with the message " + result.Fault.Message + " for the reader " + reader.Name);
                }

                // Entries are forwarded one by one in the order the client returned them, each
                // converted and tagged with this router's Guid.
                foreach (var aceLogEntry in logEntries) 
                    _changeNotifier.OnMissedLogEntryEvent(new LogEntryParameter(_dsrGuid, ConvertLogEntry(aceLogEntry)));

                // After replay, EndDateTime moves to the last entry's time and LogState becomes
                // Complete. For entries stamped 10:00 and 10:05, the range ends as 10:00 to 10:05.
                if (reader != null && reader.IsBatteries)
                {
                    var timeStamp = logEntries[logEntries.Length - 1].timeStamp.ToUniversalTime();
                    var props = new[] { nameof(AssaAbloyReader.EndDateTime), nameof(AssaAbloyReader.LogState) };
                    var values = new object[] { timeStamp, LogState.Complete };

                    CacheManager.Reader.UpdateProperties(reader.GUID, props, values);

                    var result = ClientServerConnection.Instance.UpdateObject(reader.ObjectKey, props, values);
                    if (result?.Fault != null)
                        Loggers.Driver.Error("Reader StartDateTime, EndDateTime and LogState cannot be updated as the UpdateObject failed with the message " + result.Fault.Message + " for the reader " + reader.Name);
                }
            }
            catch (Exception ex)
            {
                //this can happed when client sent new request to aceServer and old server was already slow with the first request
                Loggers.Upload.Error("Exception occurred in AAL-E8690 from dsr " + dsr?.Name + ":" + ex.Message);
            }
        }
    }
}
