/*
 * Wraps the shared `Log` with an optional filter on a Guid: calls that pass one write only if that
 * Guid is registered, or if no Guids are registered at all. Filters can be seeded in the
 * constructor, added one by one, or cleared, which lets every message through again.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using JALBERIO.CCURE9000.P2000.Integration.Driver.Shared;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class AALog : Log, IAALog
    {
        /// <summary>
        /// Used as a thread-safe set: only the keys matter and every value is true.
        /// </summary>
        private readonly ConcurrentDictionary<Guid, bool> _dsrGuids = new ConcurrentDictionary<Guid, bool>();

        public AALog(string integrationName) : base(integrationName)
        {            
        }

        /// <summary>
        /// A null or empty array leaves the set empty, which lets every message through.
        /// </summary>
        public AALog(TraceSwitch traceSwitch, Guid[] dsrGuids)
            : base(traceSwitch)
        {
            if (dsrGuids != null)
            {
                foreach (Guid dsrGuid in dsrGuids)
                {
                    _dsrGuids[dsrGuid] = true;
                }
            }
        }

        /// <summary>
        /// Warnings default to also writing the Windows event log, while `Info` defaults to not
        /// writing it.
        /// </summary>
        public void Warning(Guid? dsrGuid, string message, bool writeToWinEventLog = true)
        {
            if (CanWrite(dsrGuid))
            {
                Warning(message, writeToWinEventLog);
            }
        }

        public void Warning(Guid? dsrGuid, Exception exception, bool writeToWinEventLog = true)
        {
            if (CanWrite(dsrGuid))
            {
                Warning(exception, writeToWinEventLog);
            }
        }

        public void Info(Guid? dsrGuid, string message, bool writeToWinEventLog = false)
        {
            if (CanWrite(dsrGuid))
            {
                Info(message, writeToWinEventLog);
            }
        }

        public void Debug(Guid? dsrGuid, string message)
        {
            if (CanWrite(dsrGuid))
            {
                Debug(message);
            }
        }

        /// <summary>
        /// Allows to add an additional filter GUID.
        /// </summary>
        /// <param name="dsrGuid">DSR GUID.</param>
        public void AddFilter(Guid dsrGuid)
        {
            // Adding a Guid already present changes nothing.
            _dsrGuids.AddOrUpdate(dsrGuid, true, (ok, ov) => true);
        }

        public void RemoveAllFilters()
        {
            // An empty filter disables filtering rather than blocking output.
            _dsrGuids.Clear();
        }

        /// <summary>
        /// A null Guid always writes. Otherwise the Guid must be in the set, unless the set is
        /// empty.
        /// </summary>
        private bool CanWrite(Guid? dsrGuid)
        {
            return !dsrGuid.HasValue || _dsrGuids.IsEmpty || _dsrGuids.ContainsKey(dsrGuid.Value);
        }
    }
}
