/*
 * Records a retracted deadbolt: the door found through the originating reader gets DeadboltStatus
 * false in the cache and on the server connection, and a deadbolt-retracted journal is sent. There
 * is no unchanged-value check, so each message for a known door journals again.
 */
using System;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Server.GalveLio.DsrCallbackService;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Server.GalveLio
{
    internal class DeadboltRetractedProcessor : LogCodeProcessor
    {
        public DeadboltRetractedProcessor(Guid dsrGuid) : base(dsrGuid)
        {
        }

        public override void Process(LogEntry logEntry)
        {
            // Is this from a reader we know?
            var reader = CacheManager.Reader.Get(logEntry?.origin?.originId);

            // Is this from a Door we know?
            var door = CacheManager.Door.GetByReaderKey(reader?.ObjectKey);

            if (door == null)
            {
                if (Loggers.Upload.IsDebug)
                {
                    Loggers.Upload.Debug(_dsrGuid, "Ignoring Door Bolt Retracted message from unknown door " + logEntry?.origin?.originId);
                }

                return;
            }

            // Falls back to the current local time when logEntry is null; otherwise the entry's
            // timestamp converted to UTC is used.
            var eventTime = DateTimeOffset.Now;

            if (logEntry != null)
            {
                eventTime = logEntry.timeStamp.ToUniversalTime();
            }

            if (Loggers.Upload.IsDebug)
            {
                Loggers.Upload.Debug(_dsrGuid, "Processing Door Bolt Retracted message from " + door.Name);
            }

            CacheManager.Door.UpdateProperty(door.GUID, nameof(AssaAbloyDoor.DeadboltStatus), false);

            ClientServerConnection.Instance.UpdateObject(door.ObjectKey, new[] { nameof(AssaAbloyDoor.DeadboltStatus) }, new object[] { false });

            // The journal is built from the door and the eventTime chosen above, then passed to
            // SendJournal with true.
            JournalingFactory.SendJournal(JournalingFactory.DeadboltRetracted(door, eventTime), true);

        }
    }
}
