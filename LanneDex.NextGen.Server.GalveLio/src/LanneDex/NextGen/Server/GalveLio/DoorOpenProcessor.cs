using System;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Server.GalveLio.DsrCallbackService;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Server.GalveLio
{
    /// <summary>
    /// Handles a normal door opening: sets Open with the alarm state Normal and journals an
    /// armed-and-opened state change.
    /// </summary>
    internal class DoorOpenProcessor : LogCodeProcessor
    {
        public DoorOpenProcessor(Guid dsrGuid) : base(dsrGuid)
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
                    Loggers.Upload.Debug(_dsrGuid, "Ignoring Door Open message from unknown door " + logEntry?.origin?.originId);
                }

                return;
            }

            // Skipped only when the door is already both Open and Normal.
            if (door.OpenStatus == DoorOpenStatus.Open && door.AlarmStateStatus == DoorAlarmStateStatus.Normal)
            {
                if (Loggers.Upload.IsDebug)
                {
                    Loggers.Upload.Debug(_dsrGuid, "Skipping Processing Door Open message from " + door.Name + " because no change of value");
                }

                return;
            }

            if (Loggers.Upload.IsDebug)
            {
                Loggers.Upload.Debug(_dsrGuid, "Processing Door Open message from " + door.Name);
            }

            // Always update AlarmStatus
            CacheManager.Door.UpdateProperty(door.GUID, nameof(Door.AlarmStateStatus), DoorAlarmStateStatus.Normal);

            Util.UpdateObject(ClientServerConnection.Instance, door.ObjectKey, nameof(Door.AlarmStateStatus), DoorAlarmStateStatus.Normal);

            CacheManager.Door.UpdateProperty(door.GUID, nameof(Door.OpenStatus), DoorOpenStatus.Open);

            Util.UpdateObject(ClientServerConnection.Instance, door.ObjectKey, nameof(Door.OpenStatus), DoorOpenStatus.Open);

            // The entry time is converted to UTC before journaling, matching the close, forced and
            // held handlers.
            JournalingFactory.SendObjectChangedStateJournalMessage(door, JournalLogStateCode.CpDoorArmedandOpened, (int)door.MonitorState, logEntry.timeStamp.ToUniversalTime());

        }

    }
}
