/*
 * Moves a known door to Open with alarm state HeldOpen and journals a DoorHeld state change. The
 * door is found by resolving the reader from the entry's origin id and then the door from that
 * reader's key; unknown doors are dropped with a debug log.
 */
using System;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Server.GalveLio.DsrCallbackService;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Server.GalveLio
{
    internal class DoorHeldProcessor : LogCodeProcessor
    {
        public DoorHeldProcessor(Guid dsrGuid) : base(dsrGuid)
        {
        }
        public override void Process(LogEntry logEntry)
        {
            // Is this from a reader we know?
            var reader = CacheManager.Reader.Get(logEntry.origin?.originId);

            // Is this from a Door we know?
            var door = CacheManager.Door.GetByReaderKey(reader?.ObjectKey);

            if (door == null)
            {
                if (Loggers.Upload.IsDebug)
                {
                    Loggers.Upload.Debug(_dsrGuid, "Ignoring Door Held message from unknown door " + logEntry?.origin?.originId);
                }

                return;
            }

            // Skipped only when the door is already Open and HeldOpen. Example: a door that is
            // Open with Forced proceeds, and its alarm is replaced by HeldOpen.
            if (door.OpenStatus == DoorOpenStatus.Open && door.AlarmStateStatus == DoorAlarmStateStatus.HeldOpen)
            {
                if (Loggers.Upload.IsDebug)
                {
                    Loggers.Upload.Debug(_dsrGuid, "Skipping Processing Door Held message from " + door.Name + " because no change of value");
                }

                return;
            }

            if (Loggers.Upload.IsDebug)
            {
                Loggers.Upload.Debug(_dsrGuid, "Processing Door Held message from " + door.Name);
            }

            // Alarm state is written before open state, each to the cache and then to the server
            // connection.
            CacheManager.Door.UpdateProperty(door.GUID, nameof(Door.AlarmStateStatus), DoorAlarmStateStatus.HeldOpen);

            Util.UpdateObject(ClientServerConnection.Instance, door.ObjectKey, nameof(Door.AlarmStateStatus), DoorAlarmStateStatus.HeldOpen);

            CacheManager.Door.UpdateProperty(door.GUID, nameof(Door.OpenStatus), DoorOpenStatus.Open);

            Util.UpdateObject(ClientServerConnection.Instance, door.ObjectKey, nameof(Door.OpenStatus), DoorOpenStatus.Open);

            // Sent only after both updates, with MonitorState as an int and the entry's timestamp
            // in UTC.
            JournalingFactory.SendObjectChangedStateJournalMessage(door, JournalLogStateCode.DoorHeld, (int)door.MonitorState, logEntry.timeStamp.ToUniversalTime());
        }
    }
}
