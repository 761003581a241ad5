/*
 * Resolves the reader from the entry's origin id and the door from that reader's key, drops
 * entries for unknown doors, and skips doors already in the target state. Otherwise each property
 * is written to the door cache and then sent to the server, alarm state before open state. The
 * journal carries the door's MonitorState as an int and the entry's UTC timestamp.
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
    /// <summary>
    /// Moves the door to Closed with the alarm state Normal and journals an armed-and-closed state
    /// change.
    /// </summary>
    internal class DoorCloseProcessor : LogCodeProcessor
    {
        public DoorCloseProcessor(Guid dsrGuid) : base(dsrGuid)
        {
        }
        /// <summary>
        /// Expects a non-null logEntry: only origin is null-conditional, and the journal call reads
        /// logEntry.timeStamp directly.
        /// </summary>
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
                    Loggers.Upload.Debug(_dsrGuid, "Ignoring Door Close message from unknown door " + logEntry?.origin?.originId);
                }

                return;
            }

            // Both conditions must hold to skip. Example: a door that is Closed with alarm Forced
            // fails the check, so OpenStatus is rewritten to Closed, the alarm goes to Normal and
            // the journal is sent.
            if (door.OpenStatus == DoorOpenStatus.Closed && door.AlarmStateStatus == DoorAlarmStateStatus.Normal)
            {
                if (Loggers.Upload.IsDebug)
                {
                    Loggers.Upload.Debug(_dsrGuid, "Skipping Processing Door Close message from " + door.Name + " because no change of value");
                }

                return;
            }

            if (Loggers.Upload.IsDebug)
            {
                Loggers.Upload.Debug(_dsrGuid, "Processing Door Close message from " + door.Name);
            }

            // Always update AlarmStateStatus
            CacheManager.Door.UpdateProperty(door.GUID, nameof(Door.AlarmStateStatus), DoorAlarmStateStatus.Normal);

            Util.UpdateObject(ClientServerConnection.Instance, door.ObjectKey, nameof(Door.AlarmStateStatus), DoorAlarmStateStatus.Normal);

            CacheManager.Door.UpdateProperty(door.GUID, nameof(Door.OpenStatus), DoorOpenStatus.Closed);

            Util.UpdateObject(ClientServerConnection.Instance, door.ObjectKey, nameof(Door.OpenStatus), DoorOpenStatus.Closed);

            // The journal code is the armed-and-closed state, and it is sent only after both
            // properties are updated.
            JournalingFactory.SendObjectChangedStateJournalMessage(door, JournalLogStateCode.CpDoorArmedandClosed, (int)door.MonitorState, logEntry.timeStamp.ToUniversalTime());

        }
    }
}
