/*
 * Bundles a DSR GUID with a callback log entry so both can travel as one object.
 */
using System;
using LanneDex.NextGen.Server.GalveLio.DsrCallbackService;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class LogEntryParameter
    {
        public LogEntryParameter(Guid dsrGuid, LogEntry logEntry)
        {
            DsrGuid = dsrGuid;
            CallbackLogEntry = logEntry;
        }

        public Guid DsrGuid { get; set; }
        public LogEntry CallbackLogEntry { get; set; }
    }
}
