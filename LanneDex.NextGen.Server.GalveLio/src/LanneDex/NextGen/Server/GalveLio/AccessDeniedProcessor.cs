/*
 * Turns access-denied log entries reported for a DSR into door status updates and journal records.
 * Process filters entries by family and code, finds the reader and door from the entry's origin,
 * and stops if no door is cached. GetPersonnelInfoIfAvailable then resolves the credential and
 * person and picks a reject code. It looks first by the entry's userId value, and otherwise by a
 * card key rebuilt from the log data in GetCredentialKeyFromLogData.
 * UpdateObjectStatusesAndSendJournalMessage briefly raises the door's AdmitStatus, writes the
 * journal entry, deletes a credential whose holder is unknown, and sets the status back to None.
 */
using System;
using System.Globalization;
using System.Linq;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Common.LogMessageFormats;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Server.GalveLio.DsrCallbackService;
using AssaAbloyObjects = LanneDex.NextGen.Common.AssaAbloyObjects;

namespace LanneDex.NextGen.Server.GalveLio
{
    internal class AccessDeniedProcessor : LogCodeProcessor
    {
        private readonly Initializer _initializer;
        private readonly IChangeNotifier _changeNotifier;

        public AccessDeniedProcessor(Guid dsrGuid, Initializer initializer, IChangeNotifier changeNotifier) :
            base(dsrGuid)
        {
            _initializer = initializer;
            _changeNotifier = changeNotifier;
        }

        /// <summary>
        /// Rebuilds a lookup key from the primaryCredential and primaryCredentialType log values.
        /// Returns empty when no type is present; when a type is present without a key, the result
        /// is the prefix alone.
        /// </summary>
        private string GetCredentialKeyFromLogData(LogEntry logEntry)
        {
            var credentialKeyFromLogData = string.Empty;
            var credentialType = string.Empty;

            // Scanning stops once both values are non-empty; until then a later item with the same
            // name overwrites an earlier one.
            foreach (var data in logEntry.logData)
            {
                if (data.name == "primaryCredential")
                {
                    credentialKeyFromLogData = data.value.stringValue;
                }

                if (data.name == "primaryCredentialType")
                {
                    credentialType = data.value.stringValue;
                }

                if (!string.IsNullOrEmpty(credentialKeyFromLogData) && !string.IsNullOrEmpty(credentialType))
                {
                    break;
                }
            }

            if (string.IsNullOrEmpty(credentialType))
            {
                return string.Empty;
            }

            credentialKeyFromLogData = credentialKeyFromLogData.ToUpper();

            // Non-smart-card keys at least the minimum size lose the 26 characters starting at
            // index 12, so a 40-character key keeps its first 12 and last 2 characters.
            if (credentialType != "FIELDTYPE_CSCARD")
            {
                if (credentialKeyFromLogData.Length >= AssaAbloyObjects.Constants.CredentialKeyMinSize)
                {
                    credentialKeyFromLogData = credentialKeyFromLogData.Remove(12, 26); 
                }
            }
            else
            {
                // For smart-card keys, the 2 characters at index 36 are removed only when the key
                // ends in FF; for a 38-character key that is exactly the trailing FF.
                if (credentialKeyFromLogData.EndsWith("FF") && credentialKeyFromLogData.Length >= AssaAbloyObjects.Constants.CredentialKeyMinSize)
                {
                    credentialKeyFromLogData =
                        credentialKeyFromLogData.Remove(36, 2);
                }
            }

            // Leading zeros are dropped before the prefix is added, so a key of 00A1 becomes A1.
            credentialKeyFromLogData = credentialKeyFromLogData.TrimStart('0');

            // Only FIELDTYPE_MAGCARD keys get the decimal prefix; every other type, smart cards
            // included, gets the bit-string prefix.
            var prefix = credentialType == "FIELDTYPE_MAGCARD" ? AssaAbloyObjects.Constants.DecimalNumberPrefix : AssaAbloyObjects.Constants.BitStringPrefix;
            return prefix + credentialKeyFromLogData;
        }

        /// <summary>
        /// ALARM entries are dropped, entries with the default family pass only with code
        /// ACCESS_DENIED, GENERAL entries pass only with one of the listed denial codes, and any
        /// other family passes whatever its code.
        /// </summary>
        public override void Process(LogEntry logEntry)
        {
            if (logEntry == null)
            {
                return;
            }

            if (logEntry.family == LogFamily.ALARM)
            {
                return;
            }

            if (logEntry.family == default(LogFamily))
            {
                if (logEntry.code != LogCode.ACCESS_DENIED)
                {
                    return;
                }
            }

            if (logEntry.family == LogFamily.GENERAL)
            {
                switch (logEntry.code)
                {
                    case LogCode.ACCESS_DENIED_INVALID_PIN:
                    case LogCode.ACCESS_DENIED_SCHEDULE:
                    case LogCode.ACCESS_DENIED_LOCKOUT:
                    case LogCode.ACCESS_DENIED_BOLTED:
                    case LogCode.ACCESS_DENIED_EXPIRED:
                    case LogCode.ACCESS_DENIED_BUSY:
                    case LogCode.ACCESS_DENIED_SUSPENDED:
                    case LogCode.ACCESS_DENIED_PANIC:
                    case LogCode.ACCESS_DENIED_PASSAGE:
                    case LogCode.ACCESS_DENIED_PRIVACY:
                    case LogCode.ACCESS_DENIED_NOTACTIVATED:
                    case LogCode.ACCESS_DENIED_DEACTIVATED:
                        break;

                    default:
                        return;
                }
            }

            // The door is found only through the reader cached for the entry's origin id, not from
            // the origin directly.
            var originId = logEntry.origin?.originId;
            var reader = CacheManager.Reader.Get(originId);
            var door = CacheManager.Door.GetByReaderKey(reader?.ObjectKey);

            if (door == null)
            {
                if (Loggers.Upload.IsDebug)
                {
                    Loggers.Upload.Debug(_dsrGuid, "Ignoring Access Denied message from unknown door " + originId);
                }
                return;
            }

            // Resolution comes first because the person and reject code it returns decide both the
            // door status and the journal contents.
            GetPersonnelInfoIfAvailable(logEntry, out var credentialInformation, out var personnel,
                out var rejectCode, out var credentialKeyFromLogData, out var credentialGuid);
            UpdateObjectStatusesAndSendJournalMessage(personnel, door, reader, rejectCode, logEntry,
                credentialInformation, credentialKeyFromLogData, credentialGuid);

            if (Loggers.Upload.IsDebug)
            {
                Loggers.Upload.Debug(_dsrGuid, string.Format("Processed {0} message for '{1}' and sent access denied journal messages.", logEntry.code, door.Name));
            }
        }

        /// <summary>
        /// Raises AdmitStatus to DsrOpenWithinTap when the person is flagged Noticed, otherwise to
        /// AccessRequested, and pushes it to the client connection. It then journals the denial,
        /// resets the status to None and pushes again, so the raised status lasts only for this
        /// call.
        /// </summary>
        private void UpdateObjectStatusesAndSendJournalMessage(Personnel personnel, AssaAbloyDoor door, AssaAbloyReader reader,
            JournalLogCardHolderRejectCode rejectCode, LogEntry logEntry,
            ICredentialInformation credentialInformation = null,
            string credentialLogData = "", string credentialGuid = null)
        {
            CacheManager.Door.UpdateProperty(door.GUID, "AdmitStatus", personnel?.Noticed == true
                ? DoorAdmitStatus.DsrOpenWithinTap
                : DoorAdmitStatus.AccessRequested);

            Util.UpdateObject(ClientServerConnection.Instance, door.ObjectKey, "AdmitStatus", door.AdmitStatus);

            // Badge number and facility code are passed as null when no credential information was
            // found.
            JournalingFactory.AccessDeny(personnel, door, reader, rejectCode, logEntry.timeStamp,
                credentialInformation?.BadgeNumber.ToString(CultureInfo.CurrentCulture),
                credentialInformation?.FacilityCode.ToString(), null, credentialLogData,
                credentialGuid);

            // A credential id from the entry whose holder could not be found is treated as an
            // unknown person's credential and removed.
            if (personnel == null && !string.IsNullOrWhiteSpace(credentialGuid))
            {
                if (Loggers.Upload.IsInfo)
                {
                    Loggers.Upload.Info(
                        $"Unknown Person with Credential ID {credentialGuid} was rejected at door '{door.Name}' and will be deleted.");
                }

                DeleteUnknownCredential(credentialGuid, _changeNotifier);
            }

            // return door to standard state
            CacheManager.Door.UpdateProperty(door.GUID, "AdmitStatus", DoorAdmitStatus.None);
            Util.UpdateObject(ClientServerConnection.Instance, door.ObjectKey, "AdmitStatus", door.AdmitStatus);
        }

        /// <summary>
        /// The userId value is taken as the credential GUID; credentialLogData stays null whenever
        /// that lookup already finds a person.
        /// </summary>
        private void GetPersonnelInfoIfAvailable(LogEntry logEntry, out ICredentialInformation credentialInformation, out Personnel personnel,
            out JournalLogCardHolderRejectCode rejectCode, out string credentialLogData, out string credentialGuid)
        {
            credentialLogData = null;
            credentialInformation = null;
            var isMag = false;
            credentialGuid = logEntry.logData.Where(data => data.name == "userId").Select(data => data.value.stringValue).FirstOrDefault();

            if (!string.IsNullOrEmpty(credentialGuid))
            {
                credentialInformation = _initializer.CredentialManager.GetCredentialInformation(new Guid(credentialGuid));
            }

            personnel = CacheManager.Personnel.FindPerson(credentialInformation?.PersonKey);

            // Fallback: rebuild the key from the log data and accept it only when exactly one
            // credential matches, since zero or several matches give no single holder.
            if (personnel == null)
            {
                credentialLogData = GetCredentialKeyFromLogData(logEntry);

                if (!string.IsNullOrEmpty(credentialLogData))
                {
                    var foundArgusCredentialsFromLogData = _initializer.CredentialManager.GetCredentialInformation(credentialLogData);

                    if (foundArgusCredentialsFromLogData.Count == 1)
                    {
                        credentialInformation = foundArgusCredentialsFromLogData[0];
                        personnel = CacheManager.Personnel.FindPerson(foundArgusCredentialsFromLogData[0].PersonKey);

                        // isMag records that the person was found through the log-data key; it
                        // changes the reject code only for plain ACCESS_DENIED.
                        if (personnel != null)
                        {
                            isMag = true;
                        }
                    }
                }
            }

            // Without a person, the code depends only on whether a userId was present: absent
            // gives InvalidHID, present gives InvalidCard. credentialInformation may still hold a
            // single log-data match whose person is not cached.
            if (personnel == null)
            {
                rejectCode = string.IsNullOrEmpty(credentialGuid)
                    ? JournalLogCardHolderRejectCode.InvalidHID
                    : JournalLogCardHolderRejectCode.InvalidCard;


                return;
            }

            // personnel is not null
            switch (logEntry.code)
            {
                case LogCode.ACCESS_DENIED:
                    rejectCode = isMag ? JournalLogCardHolderRejectCode.InvalidCard : JournalLogCardHolderRejectCode.InvalidReader;
                    break;

                case LogCode.ACCESS_DENIED_INVALID_PIN:
                    rejectCode = JournalLogCardHolderRejectCode.InvalidReader;
                    break;

                case LogCode.ACCESS_DENIED_LOCKOUT:
                case LogCode.ACCESS_DENIED_BOLTED:
                case LogCode.ACCESS_DENIED_BUSY:
                case LogCode.ACCESS_DENIED_PANIC:
                case LogCode.ACCESS_DENIED_PASSAGE:
                case LogCode.ACCESS_DENIED_PRIVACY:
                    rejectCode = JournalLogCardHolderRejectCode.ReaderRejected;
                    break;

                case LogCode.ACCESS_DENIED_SCHEDULE:
                case LogCode.ACCESS_DENIED_EXPIRED:
                case LogCode.ACCESS_DENIED_SUSPENDED:
                case LogCode.ACCESS_DENIED_DEACTIVATED:
                    rejectCode = JournalLogCardHolderRejectCode.InvalidCard;
                    break;

                case LogCode.ACCESS_DENIED_NOTACTIVATED:
                    rejectCode = JournalLogCardHolderRejectCode.ReaderRejectedNotActive;
                    break;

                default:
                    rejectCode = JournalLogCardHolderRejectCode.ReaderRejectedOther;
                    break;
            }
        }
    }
}
