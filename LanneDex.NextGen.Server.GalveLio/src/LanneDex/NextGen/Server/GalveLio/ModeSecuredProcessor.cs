/*
 * Handles an alarm-family log entry that reports a door returning to its secured state. The
 * entry's origin is resolved to a reader and then to a door. If the door is already closed, in
 * normal alarm state and not held, processing stops. Otherwise all three values are reset in one
 * cache call and one client call, and a Secured state change is journaled.
 */
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Server.GalveLio.DsrCallbackService;
using System;

namespace LanneDex.NextGen.Server.GalveLio
{
    internal class ModeSecuredProcessor : LogCodeProcessor
    {
        public ModeSecuredProcessor(Guid dsrGuid) : base(dsrGuid)
        {
        }

        public override void Process(LogEntry logEntry)
        {
            // Unlike the mode handlers, this one accepts only alarm-family entries.
            if (logEntry.family != LogFamily.ALARM)
            {
                return;
            }

            AssaAbloyReader reader = CacheManager.Reader.Get(logEntry.origin?.originId);
            // A null origin, an unknown reader or a door of another type all end in the
            // unknown-door branch.
            if (CacheManager.Door.GetByReaderKey(reader?.ObjectKey) is not AssaAbloyDoor door)
            {
                if (Loggers.Upload.IsDebug)
                {
                    Loggers.Upload.Debug(_dsrGuid, "Ignoring Mode Secured message from unknown door " + logEntry?.origin?.originId);
                }
                return;
            }
            // Skips only when all three values already match; any one that differs resets all
            // three, for example a door that is Closed and Normal but still has RxHeld set.
            if (door.OpenStatus == DoorOpenStatus.Closed && 
                door.AlarmStateStatus == DoorAlarmStateStatus.Normal && 
                !door.RxHeld)
            {
                if (Loggers.Upload.IsDebug)
                {
                    Loggers.Upload.Debug(_dsrGuid, "Skipping Processing Mode Secured message from " + door.Name + " because no change of value");
                }
                return;
            }
            if (Loggers.Upload.IsDebug)
            {
                Loggers.Upload.Debug(_dsrGuid, "Processing Mode Secured message from " + door.Name);
            }

            // The name and value arrays pair up by index, so their order must stay the same.
            CacheManager.Door.UpdateProperties(door.GUID, 
                new string[] { nameof(AssaAbloyDoor.OpenStatus), nameof(AssaAbloyDoor.AlarmStateStatus), nameof(AssaAbloyDoor.RxHeld) }, 
                new object[] { DoorOpenStatus.Closed, DoorAlarmStateStatus.Normal, false });

            // now send to clients
            ClientServerConnection.Instance.UpdateObject(door.ObjectKey, 
                new string[] { nameof(Door.OpenStatus), nameof(Door.AlarmStateStatus), nameof(AssaAbloyDoor.RxHeld) },
                new object[] { DoorOpenStatus.Closed, DoorAlarmStateStatus.Normal, false });

            // Journals Secured with the door's monitor state as an int and the entry time
            // converted to UTC.
            JournalingFactory.SendObjectChangedStateJournalMessage(door, JournalLogStateCode.Secured, (int)door.MonitorState, logEntry.timeStamp.ToUniversalTime());
        }
    }
}
