using System;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Server.GalveLio.DsrCallbackService;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Server.GalveLio
{
    /// <summary>
    /// Marks the door's request-to-exit as held and the alarm state as Normal, then journals a
    /// readers-armed state change.
    /// </summary>
    internal class AccessPointRxHeldProcessor : LogCodeProcessor
    {
        public AccessPointRxHeldProcessor(Guid dsrGuid) : base(dsrGuid)
        {
        }

        public override void Process(LogEntry logEntry)
        {
            // Unlike AccessGrantedProcessor, there is no null check, so a null entry throws here.
            if (logEntry.family != LogFamily.ALARM)
            {
                return;
            }

            // Is this from a reader we know?
            var reader = CacheManager.Reader.Get(logEntry.origin?.originId);

            if (reader == null)
            {
                if (Loggers.Upload.IsDebug)
                {
                    Loggers.Upload.Debug(_dsrGuid, "Ignoring Access Point Rx Held message from bad reader " + logEntry?.origin?.originId);
                }

                return;
            }

            // Is this from a Door we know?
            var door = CacheManager.Door.GetByReaderKey(reader?.ObjectKey);

            if (door == null)
            {
                if (Loggers.Upload.IsDebug)
                {
                    Loggers.Upload.Debug(_dsrGuid, "Ignoring Access Point Rx Held message from unknown door " + logEntry?.origin?.originId);
                }

                return;
            }

            // Skips the update and the journal when both RxHeld and Normal are already set;
            // either one differing triggers the full update.
            if (door.RxHeld && door.AlarmStateStatus == DoorAlarmStateStatus.Normal)
            {
                if (Loggers.Upload.IsDebug)
                {
                    Loggers.Upload.Debug(_dsrGuid, "Skipping Processing Access Point Rx Held message from " + door.Name + " because no change of value");
                }

                return;
            }

            if (Loggers.Upload.IsDebug)
            {
                Loggers.Upload.Debug(_dsrGuid, "Processing Access Point Rx Held message from " + door.Name);
            }

            // Send events 
            CacheManager.Door.UpdateProperties(door.GUID, new[] { nameof(AssaAbloyDoor.RxHeld), nameof(Door.AlarmStateStatus) }, new object[] { true, DoorAlarmStateStatus.Normal });

            // TO SERVER!! 
            ClientServerConnection.Instance.UpdateObject(door.ObjectKey, new[] { nameof(AssaAbloyDoor.RxHeld), nameof(Door.AlarmStateStatus) }, new object[] { true, DoorAlarmStateStatus.Normal });

            JournalingFactory.SendObjectChangedStateJournalMessage(door, LanneDex.CrossFire.Common.Shared.JournalLogStateCode.CpReadersArmed, (int)door.MonitorState, logEntry.timeStamp.ToUniversalTime());
        }
    }
}
