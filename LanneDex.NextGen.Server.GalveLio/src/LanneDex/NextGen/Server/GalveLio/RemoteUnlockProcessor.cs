/*
 * Turns a remote unlock callback into a state-change journal message for the door linked to the
 * reporting reader. The message uses the momentary unlock code and the door's current monitor
 * state. It is timestamped with the entry's time in UTC, or with the current local time when no
 * entry is given. Callbacks whose door cannot be found are logged at debug level and dropped.
 */
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Server.GalveLio.DsrCallbackService;
using System;

namespace LanneDex.NextGen.Server.GalveLio
{
    class RemoteUnlockProcessor : LogCodeProcessor
    {
        private const JournalLogStateCode RemoteUnlockJournalCode = JournalLogStateCode.MomentaryUnlock;

        public RemoteUnlockProcessor(Guid dsrGuid)
            : base(dsrGuid)
        {
        }

        public override void Process(LogEntry logEntry)
        {
            AssaAbloyReader reader = CacheManager.Reader.Get(logEntry?.origin?.originId);
            // When no reader is found, reader?.ObjectKey passes null into the door lookup.
            AssaAbloyDoor door = CacheManager.Door.GetByReaderKey(reader?.ObjectKey);
            if (door == null)
            {
                if (Loggers.Upload.IsDebug)
                {
                    Loggers.Upload.Debug(_dsrGuid, "Ignoring Remote Unlock message from unknown door " + logEntry?.origin?.originId);
                }
                return;
            }
            
            // The entry's own time, converted to UTC, replaces this value whenever an entry is
            // present.
            DateTimeOffset timeStamp = DateTimeOffset.Now;
            if (logEntry != null)
            {
                timeStamp = logEntry.timeStamp.ToUniversalTime();
            }
            
            if (Loggers.Upload.IsDebug)
            {
                Loggers.Upload.Debug(_dsrGuid, "Processing Remote Unlock message from " + door.Name);
            }

            // The monitor state is sent as its integer value.
            JournalingFactory.SendObjectChangedStateJournalMessage(door, RemoteUnlockJournalCode, (int)door.MonitorState, timeStamp, "");
        }
    }
} 
