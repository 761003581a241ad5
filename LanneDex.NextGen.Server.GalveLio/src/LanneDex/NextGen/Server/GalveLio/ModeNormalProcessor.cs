/*
 * Handles a general-family lock log entry that reports normal mode. The entry's origin ID is
 * resolved to a reader and then to a door, and the optional "userId" datum is resolved to a
 * credential and a person. The door's mode is written to the server cache first and then pushed to
 * clients, and the journal entries follow. Unknown doors and doors that are already Locked end
 * processing before any state changes.
 */
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Common.LogMessageFormats;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Server.GalveLio.DsrCallbackService;
using System;
using System.Globalization;
using System.Linq;

namespace LanneDex.NextGen.Server.GalveLio
{
    /// <summary>
    /// Handles a lock "mode normal" log entry: moves the door's cached and client-side mode to
    /// Locked, journals the state change, and journals an access grant when the credential resolves
    /// to a known person.
    /// </summary>
    internal class ModeNormalProcessor : LogCodeProcessor
    {
        /// <summary>
        /// Supplies the credential manager used to resolve the "userId" datum.
        /// </summary>
        private readonly Initializer _initializer;

        public ModeNormalProcessor(Guid dsrGuid, Initializer initializer) : base(dsrGuid)
        {
            _initializer = initializer;
        }

        public override void Process(LogEntry logEntry)
        {
            // Entries from any other log family are dropped without logging.
            if (logEntry.family != LogFamily.GENERAL)
            {
                return;
            }

            // A missing origin gives a null reader and a null reader key, so the door lookup falls
            // into the unknown-door branch; a door of another type also lands there.
            AssaAbloyReader reader = CacheManager.Reader.Get(logEntry.origin?.originId);
            if (CacheManager.Door.GetByReaderKey(reader?.ObjectKey) is not AssaAbloyDoor door)
            {
                if (Loggers.Upload.IsDebug)
                {
                    Loggers.Upload.Debug(_dsrGuid, "Ignoring Mode Normal message from unknown door " + logEntry?.origin?.originId);
                }
                return;
            }
            // Repeated normal-mode messages for a door already Locked cause no cache update,
            // client push or journal entry.
            if (door.ModeStatus == DoorModeStatus.Locked)
            {
                if (Loggers.Upload.IsDebug)
                {
                    Loggers.Upload.Debug(_dsrGuid, "Skipping Processing Mode Normal message from " + door.Name + " because no change of value");
                }
                return;
            }

            ICredentialInformation credential = GetCredential(logEntry);


            // The credential or its person key may be null; either way the person is looked up,
            // and a null person only changes which message is logged.
            var person = CacheManager.Personnel.FindPerson(credential?.PersonKey);
            if (person == null)
            {
                if (Loggers.Upload.IsInfo)
                {
                    var detailString = credential == null ? $"Processing Mode Normal message where credential is null and personnel is null for door {door.Name}" : $"Processing Mode Normal message where credential is NOT NULL and personnel is null for door {door.Name}";
                    Loggers.Upload.Info(_dsrGuid, detailString);
                }
            }
            else
            {
                if (Loggers.Upload.IsDebug)
                {
                    Loggers.Upload.Debug(_dsrGuid, "Processing Mode Normal message from " + door.Name);
                }
            }

            // The cache is updated before clients are told, so later log entries for this door see
            // Locked and are skipped.
            CacheManager.Door.UpdateProperty(door.GUID, nameof(AssaAbloyDoor.ModeStatus), DoorModeStatus.Locked);

            // now send to clients
            Util.UpdateObject(ClientServerConnection.Instance, door.ObjectKey, nameof(Door.ModeStatus), DoorModeStatus.Locked);

            // writing journal message normal
            if (person != null)
            {
                // Only journaled for a known person; the badge number is formatted with the
                // current culture.
                JournalingFactory.AccessGrant(person, door, reader, JournalLogCardHolderAdmitCode.LanneDexUnknown, logEntry.timeStamp,
                    credential?.BadgeNumber.ToString(CultureInfo.CurrentCulture), credential?.FacilityCode.ToString(), null, null);
            }

            // Written whether or not a person was found, with the entry time converted to UTC; the
            // access grant above passes the time unconverted.
            JournalingFactory.SendObjectChangedStateJournalMessage(door, JournalLogStateCode.DoorPassageNormal, (int)door.MonitorState, logEntry.timeStamp.ToUniversalTime());
        }

        /// <summary>
        /// Returns null when no "userId" datum exists or its value is blank; otherwise the value
        /// must parse as a GUID, and the credential manager's result, which may be null, is
        /// returned.
        /// </summary>
        private ICredentialInformation GetCredential(LogEntry logEntry)
        {
            // Only the first "userId" datum is used; for example, data holding only "doorId"
            // yields null here and so a null credential.
            string guidString = logEntry.logData.Where(data => data.name == "userId")
                                                  .Select(data => data.value.stringValue)
                                                  .FirstOrDefault();
            if (string.IsNullOrWhiteSpace(guidString))
            {
                return null;
            }

            ICredentialInformation credential = null;
            if (!string.IsNullOrWhiteSpace(guidString))
            {
                credential = _initializer.CredentialManager.GetCredentialInformation(new Guid(guidString));
            }

            return credential;
        }
    }
}
