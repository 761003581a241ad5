/*
 * Handles a general-family log entry reporting the end of panic mode. The entry's origin is
 * resolved to a reader and then to a door, and unknown doors or doors already Locked end
 * processing. Otherwise the door's cached mode is set to Locked, the same value is pushed to
 * clients, and a state-change journal entry is written. Unlike the normal-mode handler, no
 * credential or person is looked up.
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
    /// Handles a "panic end" log entry by returning the door to its normal mode (Locked) and
    /// journalling it as DoorPassageNormal.
    /// </summary>
    internal class ModePanicEndProcessor : LogCodeProcessor
    {
        /// <summary>
        /// Needs only the DSR GUID, because no credential is resolved for this message.
        /// </summary>
        public ModePanicEndProcessor(Guid dsrGuid) : base(dsrGuid)
        {
        }

        public override void Process(LogEntry logEntry)
        {
            // Other log families are ignored without logging.
            if (logEntry.family != LogFamily.GENERAL)
            {
                return;
            }

            // A null origin or an unknown reader both end in the unknown-door branch below.
            AssaAbloyReader reader = CacheManager.Reader.Get(logEntry.origin?.originId);
            if (CacheManager.Door.GetByReaderKey(reader?.ObjectKey) is not AssaAbloyDoor door)
            {
                if (Loggers.Upload.IsDebug)
                {
                    Loggers.Upload.Debug(_dsrGuid, "Ignoring Mode Panic End message from unknown door " + logEntry?.origin?.originId);
                }
                return;
            }
            // Ends in Locked regardless of the prior mode, so any non-normal door, not only a
            // panicking one, is reset.
            if (door.ModeStatus == DoorModeStatus.Locked)
            {
                if (Loggers.Upload.IsDebug)
                {
                    Loggers.Upload.Debug(_dsrGuid, "Skipping Processing Mode Panic End message from " + door.Name + " because no change of value");
                }
                return;
            }

            if (Loggers.Upload.IsDebug)
            {
                Loggers.Upload.Debug(_dsrGuid, "Processing Mode Panic End message from " + door.Name);
            }

            // The cache is updated before clients, so a second panic-end message for this door
            // hits the Locked check and stops.
            CacheManager.Door.UpdateProperty(door.GUID, nameof(AssaAbloyDoor.ModeStatus), DoorModeStatus.Locked);

            // now send to clients
            Util.UpdateObject(ClientServerConnection.Instance, door.ObjectKey, nameof(Door.ModeStatus), DoorModeStatus.Locked);

            // MonitorState comes from the door instance read before the update and is cast to int;
            // the entry time is sent as UTC.
            JournalingFactory.SendObjectChangedStateJournalMessage(door, JournalLogStateCode.DoorPassageNormal, (int)door.MonitorState, logEntry.timeStamp.ToUniversalTime());
        }
    }
}
