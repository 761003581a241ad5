/*
 * Handles a general-family log entry reporting timed passage mode. The entry's origin is resolved
 * to a reader and then to a door, and unknown doors or doors already Unlocked end processing. The
 * door's mode is set to Unlocked in the cache and on clients, and the state change is journaled.
 * Only when the entry carries a "userId" does the handler look further: it journals an access
 * grant and, if no cached person owns the credential, asks every enabled DSR to delete it.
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
    /// Handles a timed passage-mode log entry; besides setting Unlocked it journals an access grant
    /// and deletes credentials whose person is no longer cached.
    /// </summary>
    internal class ModePassageProcessor : LogCodeProcessor
    {
        /// <summary>
        /// Provides the credential manager used to resolve the "userId" datum.
        /// </summary>
        private readonly Initializer _initializer;
        /// <summary>
        /// Passed to the shared deletion helper, which sends one download-required action per
        /// enabled DSR.
        /// </summary>
        private readonly IChangeNotifier _changeNotifier;

        public ModePassageProcessor(Guid dsrGuid, Initializer initializer, IChangeNotifier changeNotifier) : base(dsrGuid)
        {
            _initializer = initializer;
            _changeNotifier = changeNotifier;
        }

        public override void Process(LogEntry logEntry)
        {
            // Entries outside the general family are ignored.
            if (logEntry.family != LogFamily.GENERAL)
            {
                return;
            }

            AssaAbloyReader reader = CacheManager.Reader.Get(logEntry.origin?.originId);

            if (CacheManager.Door.GetByReaderKey(reader?.ObjectKey) is not AssaAbloyDoor door)
            {
                if (Loggers.Upload.IsDebug)
                {
                    Loggers.Upload.Debug(_dsrGuid, "Ignoring Mode Passage Timed message from unknown door " + logEntry?.origin?.originId);
                }
                return;
            }
            // Repeat passage messages for an Unlocked door stop here, so nothing is journaled and
            // no deletion is triggered.
            if (door.ModeStatus == DoorModeStatus.Unlocked)
            {
                if (Loggers.Upload.IsDebug)
                {
                    Loggers.Upload.Debug(_dsrGuid, "Skipping Processing Mode Passage Timed message from " + door.Name + " because no change of value");
                }
                return;
            }

            if (Loggers.Upload.IsDebug)
            {
                Loggers.Upload.Debug(_dsrGuid, "Processing Mode Passage Timed message from " + door.Name);
            }

            ICredentialInformation credential = null;
            // Only the first "userId" datum counts; the raw string is kept because the access
            // grant and the deletion below both use it.
            var guidString = logEntry.logData.Where(data => data.name == "userId")
                                                  .Select(data => data.value.stringValue)
                                                  .FirstOrDefault();
            // A blank or missing value leaves the credential null; a non-blank value must parse as
            // a GUID, or the constructor throws.
            if (!string.IsNullOrWhiteSpace(guidString))
            {
                credential = _initializer.CredentialManager.GetCredentialInformation(new Guid(guidString));
            }

            var person = CacheManager.Personnel.FindPerson(credential?.PersonKey);
            if (person == null)
            {
                if (Loggers.Upload.IsInfo)
                {
                    var detailString = credential == null ? $"Processing Mode Passage Timed message where credential is null and personnel is null for door {door.Name}" : $"Processing Mode Passage Timed message where credential is NOT NULL and personnel is null for door {door.Name}";
                    Loggers.Upload.Info(_dsrGuid, detailString);
                }
            }
            else
            {
                if (Loggers.Upload.IsDebug)
                {
                    Loggers.Upload.Debug(_dsrGuid, "Processing Mode Passage Timed message from " + door.Name);
                }
            }

            // The cache is updated before clients, so the Unlocked check sees the new mode on the
            // next message.
            CacheManager.Door.UpdateProperty(door.GUID, nameof(AssaAbloyDoor.ModeStatus), DoorModeStatus.Unlocked);

            // now send to clients
            Util.UpdateObject(ClientServerConnection.Instance, door.ObjectKey, nameof(Door.ModeStatus), DoorModeStatus.Unlocked);

            // The state journal is written before the credential branches, so it is recorded even
            // when the entry has no user.
            JournalingFactory.SendObjectChangedStateJournalMessage(door, JournalLogStateCode.DoorModePassage, (int)door.MonitorState, logEntry.timeStamp.ToUniversalTime());

            // we need to handle case where person is null (deleted from driver cache, but old credential still exists in system)
            // We will remove this unknown person which seems to be abandoned.
            if (string.IsNullOrWhiteSpace(guidString))
            {
                return;
            }

            // Journaled whenever a user ID exists, even if the person is null; with no credential
            // found, the badge and facility arguments are null, and the raw ID is passed last.
            JournalingFactory.AccessGrant(person, door, reader, JournalLogCardHolderAdmitCode.LanneDexUnknown, logEntry.timeStamp,
                credential?.BadgeNumber.ToString(CultureInfo.InvariantCulture), credential?.FacilityCode.ToString(), null, guidString);

            // A cached person means the credential is still in use, so nothing is deleted.
            if (person != null)
            {
                return;
            }

            if (Loggers.Upload.IsInfo)
            {
                Loggers.Upload.Info("Unknown Person with Credential ID " + guidString + " changed passage mode at door '" + door.Name + "' and will be deleted.");
            }

            // Every enabled DSR, not only this one, is asked to delete the credential.
            DeleteUnknownCredential(guidString, _changeNotifier);
        }
    }
}
