/*
 * Moves a known door to Open with alarm state Forced and journals a DoorForced state change, using
 * the same reader-to-door lookup as the other door processors. Doors already Open and Forced are
 * skipped, so a repeated forced report produces neither updates nor a journal.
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
    internal class DoorForcedProcessor : LogCodeProcessor
    {
        public DoorForcedProcessor(Guid dsrGuid) : base(dsrGuid)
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
                    Loggers.Upload.Debug(_dsrGuid, "Ignoring Door Forced message from unknown door " + logEntry?.origin?.originId);
                }

                return;
            }

            // Example: a door that is Open but HeldOpen fails this check and is moved to Forced; a
            // Closed door with alarm Forced also proceeds.
            if (door.OpenStatus == DoorOpenStatus.Open && door.AlarmStateStatus == DoorAlarmStateStatus.Forced)
            {
                if (Loggers.Upload.IsDebug)
                {
                    Loggers.Upload.Debug(_dsrGuid, "Skipping Processing Door Forced message from " + door.Name + " because no change of value");
                }

                return;
            }

            if (Loggers.Upload.IsDebug)
            {
                Loggers.Upload.Debug(_dsrGuid, "Processing Door Forced message from " + door.Name);
            }

            // Always update AlarmStateStatus first
            CacheManager.Door.UpdateProperty(door.GUID, nameof(Door.AlarmStateStatus), DoorAlarmStateStatus.Forced);
            // Each value goes to the door cache first and then to the server through
            // Util.UpdateObject; the same pair follows for OpenStatus.
            Util.UpdateObject(ClientServerConnection.Instance, door.ObjectKey, nameof(Door.AlarmStateStatus), DoorAlarmStateStatus.Forced);

            CacheManager.Door.UpdateProperty(door.GUID, nameof(Door.OpenStatus), DoorOpenStatus.Open);

            Util.UpdateObject(ClientServerConnection.Instance, door.ObjectKey, nameof(Door.OpenStatus), DoorOpenStatus.Open);

            // The journal takes the door's MonitorState as an int and the entry's timestamp in
            // UTC; logEntry must be non-null here.
            JournalingFactory.SendObjectChangedStateJournalMessage(door, JournalLogStateCode.DoorForced, (int)door.MonitorState, logEntry.timeStamp.ToUniversalTime());
        }
    }
}
