/*
 * Turns an alarm-family access-granted log entry into a short door admit-status change and an
 * access-grant journal entry. The origin id resolves a reader, the reader key resolves a door, the
 * userId datum resolves a credential through the initializer's credential manager, and the
 * credential's person key resolves a personnel record. AdmitStatus is set from that result, pushed
 * to clients, journaled, and then reset to None. A credential that maps to no person is deleted
 * through the change notifier.
 */
using LanneDex.CrossFire.Common.Shared;
using System;
using System.Linq;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.CrossFire.Server.DataServiceLayer;
using LanneDex.NextGen.Common.LogMessageFormats;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.AssaAbloy.CustomJournalFormats;
using LanneDex.NextGen.Server.GalveLio.DsrCallbackService;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.EventServer;

namespace LanneDex.NextGen.Server.GalveLio
{
    internal class AccessGrantedProcessor : LogCodeProcessor
    {
        /// <summary>
        /// Supplies the credential manager that turns the userId datum into credential information.
        /// </summary>
        private readonly Initializer _initializer;
        /// <summary>
        /// Handed to DeleteUnknownCredential when a credential maps to no person.
        /// </summary>
        private readonly IChangeNotifier _changeNotifier;

        public AccessGrantedProcessor(Guid dsrGuid, Initializer initializer, IChangeNotifier changeNotifier) : base(dsrGuid)
        {
            _initializer = initializer;
            _changeNotifier = changeNotifier;
        }

        public override void Process(LogEntry logEntry)
        {

            // Null entries and every family other than ALARM are dropped before any lookup.
            if (logEntry == null || logEntry.family != LogFamily.ALARM)
            {
                return;
            }


            // Is this from a reader we know?
            var reader = CacheManager.Reader.Get(logEntry.origin?.originId);

            // Is this from a Door we know?
            var door = CacheManager.Door.GetByReaderKey(reader?.ObjectKey);

            // The reader itself is never checked; processing stops only when no door comes back.
            if (door == null)
            {
                if (Loggers.Upload.IsInfo)
                {
                    Loggers.Upload.Info(_dsrGuid, "Ignoring access_granted message from unknown door " + logEntry.origin?.originId);
                }

                return;
            }

            // Try to get a credential from the data
            string credentialData = logEntry.logData.Where(data => data.name == "userId").Select(data => data.value.stringValue).FirstOrDefault();

            // Only the first logData item named userId counts; with none, credentialData is null
            // and credential stays null.
            ICredentialInformation credential = null;

            if (!string.IsNullOrWhiteSpace(credentialData))
            {
                // userId must be GUID text; otherwise the Guid constructor throws FormatException
                // before any door update.
                credential = _initializer.CredentialManager.GetCredentialInformation(new Guid(credentialData));
            }

            // Find the personnel from the credential data. 
            var personal = CacheManager.Personnel.FindPerson(credential?.PersonKey);

            // Both branches only log; a missing person still reaches the admit update and the
            // journal with a null personnel.
            if (personal == null)
            {
                if (Loggers.Upload.IsInfo)
                {
                    if (credential == null)
                    {
                        Loggers.Upload.Info(_dsrGuid, "credential is null and personnel is null for door " + door.Name);
                    }
                    else
                    {
                        Loggers.Upload.Info(_dsrGuid, "credential is NOT NULL and personnel is null for door " + door.Name);
                    }
                }
            }

            // CardID needs a found person whose Noticed flag is true; a missing person or Noticed
            // false gives Invalid.
            CacheManager.Door.UpdateProperty(door.GUID, nameof(Door.AdmitStatus), personal != null && personal.Noticed ? DoorAdmitStatus.CardID : DoorAdmitStatus.Invalid);

            Util.UpdateObject(ClientServerConnection.Instance, door.ObjectKey, nameof(Door.AdmitStatus), door.AdmitStatus);

            // Send the journal message
            JournalingFactory.AccessGrant(personal, door, reader, JournalLogCardHolderAdmitCode.CpJpSecurityLevelOverrideGranted, logEntry.timeStamp, credential?.BadgeNumber.ToString(System.Globalization.CultureInfo.InvariantCulture),
                    credential?.FacilityCode.ToString(), null, credentialData);

            // Example: userId is present but no personnel is found, so the credential is deleted
            // after the journal has already recorded the grant.
            if (personal == null && !string.IsNullOrWhiteSpace(credentialData))
            {
                if (Loggers.Upload.IsInfo)
                {
                    Loggers.Upload.Info("Unknown Person with Credential ID " + credentialData + " was admitted at door '" + door.Name + "' and will be deleted.");
                }

                DeleteUnknownCredential(credentialData, _changeNotifier);
            }

            // Reset the admit status everytime. 
            CacheManager.Door.UpdateProperty(door.GUID, nameof(Door.AdmitStatus), DoorAdmitStatus.None);

            // Every processed message ends with AdmitStatus None, so CardID or Invalid is pushed
            // first and then replaced within the same call.
            Util.UpdateObject(ClientServerConnection.Instance, door.ObjectKey, nameof(Door.AdmitStatus), door.AdmitStatus);

            if (Loggers.Upload.IsDebug)
            {
                Loggers.Upload.Debug(_dsrGuid,
                    $"Processed {logEntry.code} message for '{door.Name}' and sent access granted journal messages.");
            }

        }
    }
}
