/*
 * Handles a general-family log entry reporting panic mode. It resolves the entry's origin to a
 * reader and then to a door. It ignores unknown doors and doors already in PANIC. Otherwise it
 * sets PANIC in the server cache, pushes it to clients and journals DoorModePanic.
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
    /// <summary>
    /// Counterpart of the panic-end handler: this one moves a door into PANIC, and that one moves
    /// it back to Locked.
    /// </summary>
    internal class ModePanicProcessor : LogCodeProcessor
    {
        public ModePanicProcessor(Guid dsrGuid) : base(dsrGuid)
        {
        }

        public override void Process(LogEntry logEntry)
        {
            // Only general-family entries are handled; others return silently.
            if (logEntry.family != LogFamily.GENERAL)
            {
                return;
            }

            AssaAbloyReader reader = CacheManager.Reader.Get(logEntry.origin?.originId);
            // A door of another type, or no door for the reader, counts as unknown.
            if (CacheManager.Door.GetByReaderKey(reader?.ObjectKey) is not AssaAbloyDoor door)
            {
                if (Loggers.Upload.IsDebug)
                {
                    Loggers.Upload.Debug(_dsrGuid, "Ignoring Mode Panic message from unknown door " + logEntry?.origin?.originId);
                }
                return;
            }
            // Duplicate panic messages are dropped, so clients and the journal see the change
            // once.
            if (door.ModeStatus == DoorModeStatus.PANIC)
            {
                if (Loggers.Upload.IsDebug)
                {
                    Loggers.Upload.Debug(_dsrGuid, "Skipping Processing Mode Panic message from " + door.Name + " because no change of value");
                }
                return;
            }

            if (Loggers.Upload.IsDebug)
            {
                Loggers.Upload.Debug(_dsrGuid, "Processing Mode Panic message from " + door.Name);
            }

            // Cache first, then clients, keeping the PANIC check above accurate for later
            // messages.
            CacheManager.Door.UpdateProperty(door.GUID, nameof(AssaAbloyDoor.ModeStatus), DoorModeStatus.PANIC);

            // now send to clients
            Util.UpdateObject(ClientServerConnection.Instance, door.ObjectKey, nameof(Door.ModeStatus), DoorModeStatus.PANIC);

            // The entry time is converted to UTC for the journal.
            JournalingFactory.SendObjectChangedStateJournalMessage(door, JournalLogStateCode.DoorModePanic, (int)door.MonitorState, logEntry.timeStamp.ToUniversalTime());
        }
    }
}
