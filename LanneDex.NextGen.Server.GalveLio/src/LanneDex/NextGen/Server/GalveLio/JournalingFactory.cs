using System;
using System.Diagnostics;
using System.Linq;
using System.Text;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.SolriRex.CustomJournalFormats;
using LanneDex.NextGen.AssaAbloy.CustomJournalFormats;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Common.LogMessageFormats;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using ManualAction = LanneDex.CrossFire.Common.Objects.ManualAction;

namespace LanneDex.NextGen.Server.GalveLio
{
    /// <summary>
    /// Helper class for sending journal messages to the aggregator.
    /// </summary>
    public static class JournalingFactory
    {
        /// <summary>
        /// Created by Init and used only when sending asynchronously. Sends run through this chain
        /// one after another in the order they were queued.
        /// </summary>
        private static TaskChain _sendTaskChain;
        private static Boolean _sendAsynchronously;

        // SolriRex custom summary events
        public static Journaling4 CardFormatErrorMissingCardFormat(DoorServiceRouter primaryObject, String chuidFormatName)
        {
            // The missing-format and multiple-format errors share one custom tag, and only the
            // message code tells them apart.
            return CreateCardFormatErrorJournal(primaryObject, CardFormatErrorJournalCode.MissingCardFormat, "NameForMultipleOrMissingCardFormatOrChuid", chuidFormatName);
        }

        public static Journaling4 CardFormatErrorMultipleCardFormats(DoorServiceRouter primaryObject, String chuidFormatName)
        {
            return CreateCardFormatErrorJournal(primaryObject, CardFormatErrorJournalCode.MultipleCardFormats, "NameForMultipleOrMissingCardFormatOrChuid", chuidFormatName);
        }

        public static Journaling4 CardFormatErrorMissingCHUIDFormat(DoorServiceRouter primaryObject, String chuidFormatId)
        {
            return CreateCardFormatErrorJournal(primaryObject, CardFormatErrorJournalCode.MissingCHUIDFormat, "NameForMultipleOrMissingCardFormatOrChuid", chuidFormatId);
        }

        private static Journaling4 CreateCardFormatErrorJournal(DoorServiceRouter primaryObject, CardFormatErrorJournalCode messageCode, string customTag = null, object customTagValue = null)
        {
            DateTimeOffset messageDateTime = GetDsrDateTimeOffset();

            Journaling4 journal = new Journaling4(typeof(CardFormatErrorJournalLogType))
            {
                MessageUTC = messageDateTime.UtcDateTime,
                MessageDateTime = messageDateTime.DateTime,
                PrimaryObjectKey = primaryObject.ObjectKey,
                PrimaryObjectName = primaryObject.Name,
                MonitorState = (int)primaryObject.MonitorState,
                PersistOption = JournalLogProcessControlEnum.None
            };

            journal.SetMessageCode(CardFormatErrorTag.CardFormatErrorCode.ToString(), messageCode.ToString(), (int)messageCode);

            // Tag and value must both be non-null for the item to be added.
            if (customTag != null && customTagValue != null)
            {
                journal.AddMessageItem(customTag, customTagValue);
            }

            return journal;
        }

        public static Journaling4 ConfirmReaderFailed(AssaAbloyReader reader)
        {
            return ConfirmReaderCreateJournal(reader, SolriRexConfirmReaderOption.Failed);
        }

        public static Journaling4 ConfirmReaderConfirmed(AssaAbloyReader reader)
        {
            return ConfirmReaderCreateJournal(reader, SolriRexConfirmReaderOption.Confirmed);
        }

        public static Journaling4 ConfirmReaderAutoConfirm(AssaAbloyReader reader)
        {
            return ConfirmReaderCreateJournal(reader, SolriRexConfirmReaderOption.AutoConfirm);
        }

        private static Journaling4 ConfirmReaderCreateJournal(AssaAbloyReader reader, SolriRexConfirmReaderOption journalLogCode)
        {
            DateTimeOffset messageDateTime = GetDsrDateTimeOffset();

            Journaling4 journal = new Journaling4(typeof(SolriRexConfirmReaderJournalLog))
            {
                MessageUTC = messageDateTime.UtcDateTime,
                MessageDateTime = messageDateTime.DateTime,
                PrimaryObjectKey = reader.ObjectKey,
                PrimaryObjectName = reader.Name,
                MonitorState = (int)reader.MonitorState,
                PersistOption = JournalLogProcessControlEnum.None
            };

            journal.SetMessageCode(JournalXmlTagConfirmReaderResult.ConfirmReaderResult.ToString(), journalLogCode.ToString(), (int)journalLogCode);

            return journal;
        }

        public static Journaling4 ManualActionDiscoverReaders(ManualAction manualAction, DataServiceObject target)
        {
            return CustomManualActionCreateJournal(manualAction, target, SolriRexManualActionOption.DiscoverReaders);
        }

        public static Journaling4 ManualActionConfirmReader(ManualAction manualAction, DataServiceObject target)
        {
            return CustomManualActionCreateJournal(manualAction, target, SolriRexManualActionOption.ConfirmReader);
        }

        public static Journaling4 ManualActionMomentaryUnlock(ManualAction manualAction, DataServiceObject target)
        {
            return CustomManualActionCreateJournal(manualAction, target, SolriRexManualActionOption.MomentaryUnlock);
        }

        public static Journaling4 ManualActionReloadAccessPointConfigurationData(ManualAction manualAction, DataServiceObject target)
        {
            return CustomManualActionCreateJournal(manualAction, target, SolriRexManualActionOption.ReloadAccessPointConfigurationData);
        }

        public static Journaling4 ManualActionReloadAccessPointProvisioningData(ManualAction manualAction, DataServiceObject target)
        {
            return CustomManualActionCreateJournal(manualAction, target, SolriRexManualActionOption.ReloadAccessPointProvisioningData);
        }

        public static Journaling4 ManualActionDsrDownload(ManualAction manualAction, DataServiceObject target)
        {
            return CustomManualActionCreateJournal(manualAction, target, SolriRexManualActionOption.DSRDownload);
        }

        /// <summary>
        /// The time comes from the server clock at the moment the entry is built, and the monitor
        /// state is always Online, whatever the target's state.
        /// </summary>
        private static Journaling4 CustomManualActionCreateJournal(ManualAction manualAction, DataServiceObject target, SolriRexManualActionOption journalLogCode)
        {
            Journaling4 journal = new Journaling4(typeof(SolriRexManualActionJournalLog))
            {
                MonitorState = (int)DoorServiceRouterMonitorState.Online,
                PartitionIDRule = JournalPartitionRule.Secondary,
                MessageUTC = DateTime.UtcNow,
                MessageDateTime = DateTime.Now,
                ServerUTC = DateTime.UtcNow,
                ServerDateTime = DateTime.Now,
                PrimaryObjectKey = manualAction.ObjectKey,
                SecondaryObjectKey = target.ObjectKey,
                SecondaryObjectName = target.ToString()
            };

            // The target's runtime type is recorded, so a derived target class is logged under its
            // own type.
            journal.AddObjectType(JournalXmlTagManualAction.SecondaryObjectType.ToString(), target.GetType());

            journal.AddMessageItem(JournalXmlTagManualAction.MessageOperatorName.ToString(), manualAction.OperatorName);

            journal.SetMessageCode(JournalXmlTagCustomMessage.CustomMessage.ToString(), journalLogCode.ToString(), (int)journalLogCode);

            return journal;
        }

        public static Journaling4 DbCheckCouldNotOpenDatabase(DoorServiceRouter primaryObject)
        {
            return DbCheckCreateJournal(primaryObject, DbCheckJournalCode.CouldNotOpenDatabase);
        }

        public static Journaling4 DbCheckCouldNotDeleteOldDatabase(DoorServiceRouter primaryObject)
        {
            return DbCheckCreateJournal(primaryObject, DbCheckJournalCode.CouldNotDeleteOldDatabase);
        }

        public static Journaling4 DbCheckCouldNotCreateNewDatabase(DoorServiceRouter primaryObject)
        {
            return DbCheckCreateJournal(primaryObject, DbCheckJournalCode.CouldNotCreateNewDatabase);
        }

        public static Journaling4 DbCheckRepairStarted(DoorServiceRouter primaryObject)
        {
            return DbCheckCreateJournal(primaryObject, DbCheckJournalCode.RepairStarted);
        }

        public static Journaling4 DbCheckRepairSuccessful(DoorServiceRouter primaryObject)
        {
            return DbCheckCreateJournal(primaryObject, DbCheckJournalCode.RepairSuccessful);
        }

        public static Journaling4 DbCheckValidationFailed(DoorServiceRouter primaryObject)
        {
            return DbCheckCreateJournal(primaryObject, DbCheckJournalCode.ValidationFailed);
        }

        public static Journaling4 DbCheckTechnicalIssue(DoorServiceRouter primaryObject)
        {
            return DbCheckCreateJournal(primaryObject, DbCheckJournalCode.TechnicalIssue);
        }

        public static Journaling4 DbCheckException(DoorServiceRouter primaryObject)
        {
            return DbCheckCreateJournal(primaryObject, DbCheckJournalCode.Exception);
        }

        private static Journaling4 DbCheckCreateJournal(DoorServiceRouter primaryObject, DbCheckJournalCode messageCode)
        {
            DateTimeOffset messageDateTime = GetDsrDateTimeOffset();

            Journaling4 journal = new Journaling4(typeof(DbCheckJournalLogType))
            {
                MessageUTC = messageDateTime.UtcDateTime,
                MessageDateTime = messageDateTime.DateTime,
                PrimaryObjectKey = primaryObject.ObjectKey,
                PrimaryObjectName = primaryObject.Name,
                MonitorState = (int)primaryObject.MonitorState,
                PersistOption = JournalLogProcessControlEnum.None
            };

            journal.SetMessageCode(DbCheckTag.DbCheckCode.ToString(), messageCode.ToString(), (int)messageCode);

            return journal;
        }

        public static Journaling4 DeadboltThrown(AssaAbloyDoor door, System.DateTimeOffset messageDateTime)
        {
            return DeadboltCreateJournal(door, messageDateTime, DeadboltStatus.Thrown);
        }

        public static Journaling4 DeadboltRetracted(AssaAbloyDoor door, System.DateTimeOffset messageDateTime)
        {
            return DeadboltCreateJournal(door, messageDateTime, DeadboltStatus.Retracted);
        }

        private static Journaling4 DeadboltCreateJournal(AssaAbloyDoor door, System.DateTimeOffset messageDateTime, DeadboltStatus journalLogCode)
        {
            // Returns null when the door does not journal; SendJournal ignores a null journal.
            if (!door.SendToJournal)
            {
                return null;
            }

            JournalLogProcessControlEnum logProcessControlEnum = JournalLogProcessControlEnum.None;
            // A door that journals but does not report to the monitor station still gets its
            // entry, but with the Filtered option instead of Persist.
            if (!door.SendToMonitorStation)
            {
                logProcessControlEnum = JournalLogProcessControlEnum.PersistOnly;
            }

            Journaling4 journal = new Journaling4(typeof(SolriRexDeadboltStatusCustomMessageJournalLog))
            {
                MessageUTC = messageDateTime.UtcDateTime,
                MessageDateTime = messageDateTime.DateTime,
                MonitorState = (int)door.MonitorState,
                PrimaryObject = door,
                PersistOption = logProcessControlEnum
            };

            journal.SetMessageCode(JournalXmlTagCustomMessage.CustomMessage.ToString(), journalLogCode.ToString(), (int)journalLogCode);

            return journal;
        }

        public static Journaling4 DiscoverReaderDuplicateSerialNumber(Reader reader, DoorServiceRouter discoveryDsr, int monitorState)
        {
            return DiscoverReaderCreateJournal(reader, discoveryDsr, null, SolriRexDiscoverReadersOption.DuplicateSerialNumber, monitorState);
        }

        public static Journaling4 DiscoverReaderDuplicateReaderName(Reader reader, DoorServiceRouter discoveryDsr, int monitorState)
        {
            return DiscoverReaderCreateJournal(reader, discoveryDsr, null, SolriRexDiscoverReadersOption.DuplicateReaderName, monitorState);
        }

        public static Journaling4 DiscoverReaderOrphanReader(Reader reader, DoorServiceRouter discoveryDsr, int monitorState)
        {
            return DiscoverReaderCreateJournal(reader, discoveryDsr, null, SolriRexDiscoverReadersOption.OrphanReader, monitorState);
        }

        public static Journaling4 DiscoverReaderDuplicateReaderNameOnNameChanged(Reader reader, DoorServiceRouter discoveryDsr, Reader duplicateNameReader, int monitorState)
        {
            // duplicateNameReader must not be null here, because its Name is read before the
            // helper checks for null.
            return DiscoverReaderCreateJournal(reader, discoveryDsr, duplicateNameReader, SolriRexDiscoverReadersOption.DuplicateReaderNameOnNameChanged, monitorState, "DuplicateReaderNameForExistingReaderNameChanged", duplicateNameReader.Name);
        }

        private static Journaling4 DiscoverReaderCreateJournal(Reader reader, DoorServiceRouter discoveryDsr, Reader duplicateNameReader, SolriRexDiscoverReadersOption messageCode, int monitorState, string customTag = null, object customTagValue = null)
        {
            DateTimeOffset messageDateTime = GetDsrDateTimeOffset();

            Journaling4 journal = new Journaling4(typeof(SolriRexDiscoverReadersJournalLog))
            {
                MessageUTC = messageDateTime.UtcDateTime,
                MessageDateTime = messageDateTime.DateTime,
                PrimaryObjectKey = reader.ObjectKey,
                PrimaryObjectName = reader.Name,
                SecondaryObject = discoveryDsr,
                SecondaryObjectName = discoveryDsr.Name,
                MonitorState = monitorState,
                PersistOption = JournalLogProcessControlEnum.None
            };

            // The third object is set only for a name clash caused by a name change; the other
            // discovery codes pass null.
            if (duplicateNameReader != null)
            {
                journal.ThirdObjectKey = duplicateNameReader.ObjectKey;
                journal.ThirdObject = duplicateNameReader;
            }

            journal.SetMessageCode(JournalXmlTagDiscoverReadersResult.DiscoverReadersResult.ToString(), messageCode.ToString(), (int)messageCode);

            // The custom item is added only when both the tag and the value are non-null. A null
            // name leaves the item out.
            if (customTag != null && customTagValue != null)
            {
                journal.AddMessageItem(customTag, customTagValue);
            }

            return journal;
    }

        public static Journaling4 DownloadResultFailed(DoorServiceRouter primaryObject)
        {
            return DownloadResultCreateJournal(primaryObject, DownloadResultJournalCode.Failed);
        }

        private static Journaling4 DownloadResultCreateJournal(DoorServiceRouter primaryObject, DownloadResultJournalCode messageCode)
        {
            DateTimeOffset messageDateTime = GetDsrDateTimeOffset();

            Journaling4 journal = new Journaling4(typeof(DownloadResultJournalLogType))
            {
                MessageUTC = messageDateTime.UtcDateTime,
                MessageDateTime = messageDateTime.DateTime,
                PrimaryObjectKey = primaryObject.ObjectKey,
                PrimaryObjectName = primaryObject.Name,
                MonitorState = (int)primaryObject.MonitorState,
                PersistOption = JournalLogProcessControlEnum.None
            };

            journal.SetMessageCode(DownloadResultJournalTag.DownloadResult.ToString(), messageCode.ToString(), (int)messageCode);

            return journal;
        }

        public static Journaling4 FirmwareTampered(AssaAbloyReader reader)
        {
            return FirmwareCreateJournal(reader, FirmwareTamperedStatus.Tampered);
        }

        public static Journaling4 FirmwareNormal(AssaAbloyReader reader)
        {
            return FirmwareCreateJournal(reader, FirmwareTamperedStatus.Normal);
        }

        /// <summary>
        /// Uses the local clock when the entry is built rather than a time from the reader, so the
        /// entry is stamped with build time.
        /// </summary>
        private static Journaling4 FirmwareCreateJournal(AssaAbloyReader reader, FirmwareTamperedStatus journalLogCode)
        {
            // Determine the log process control mode for the journaling
            JournalLogProcessControlEnum newJournalLogProcessControlMode = JournalLogProcessControlEnum.None;
            
            // Set the message date and time to a default value - DSR framework routines use UTC time
            DateTimeOffset messageDateTime = DateTimeOffset.Now;

            Journaling4 journal = new Journaling4(typeof(SolriRexFirmwareTamperedStatusCustomMessageJournalLog))
            {
                MessageUTC = messageDateTime.UtcDateTime,
                MessageDateTime = messageDateTime.DateTime,
                MonitorState = (int)reader.MonitorState,
                PrimaryObject = reader,
                PersistOption = newJournalLogProcessControlMode

            };

            journal.SetMessageCode(JournalXmlTagCustomMessage.CustomMessage.ToString(), journalLogCode.ToString(), (int)journalLogCode);

            return journal;
        }

        public static Journaling4 ReaderNameChanged(AssaAbloyReader reader)
        {
            return ReaderNameCreateJournal(reader, global::LanneDex.NextGen.SolriRex.CustomJournalFormats.ReaderNameChanged.Changed);
        }

        private static Journaling4 ReaderNameCreateJournal(AssaAbloyReader reader, global::LanneDex.NextGen.SolriRex.CustomJournalFormats.ReaderNameChanged journalLogCode)
        {
            // Determine the log process control mode for the journaling
            JournalLogProcessControlEnum newJournalLogProcessControlMode = JournalLogProcessControlEnum.None;
            
            // Set the message date and time to a default value - DSR framework routines use UTC time
            DateTimeOffset messageDateTime = DateTimeOffset.Now;

            Journaling4 journal = new Journaling4(typeof(SolriRexReaderNameChangedCustomMessageJournalLog))
            {
                MessageUTC = messageDateTime.UtcDateTime,
                MessageDateTime = messageDateTime.DateTime,
                MonitorState = (int)reader.MonitorState,
                PrimaryObject = reader,
                PersistOption = newJournalLogProcessControlMode
            };

            journal.SetMessageCode(JournalXmlTagCustomMessage.CustomMessage.ToString(), journalLogCode.ToString(), (int)journalLogCode);

            return journal;
        }

        public static Journaling4 ReaderOnline(AssaAbloyReader reader)
        {
            // IsPowered is read once, so the entry is built from a single reading of that
            // property.
            bool readerPowered = reader.IsPowered;
            if (readerPowered)
            {
                // Generate journal for reader online and powered
                return ReaderStatusCreateJournal(reader, ReaderOnlineStatus.Online);
            }
            else
            {
                // Generate journal for reader online and unpowered
                return ReaderStatusCreateJournal(reader, ReaderOnlineStatus.Connected);
            }
        }

        public static Journaling4 ReaderUnknown(AssaAbloyReader reader)
        {
            // Generate journal for reader online and powered unknown
            return ReaderStatusCreateJournal(reader, ReaderOnlineStatus.Unknown);
        }

        /// <summary>
        /// A communication failure is still split by power state, giving OfflineWithPower or
        /// OfflineWithNotPowered.
        /// </summary>
        public static Journaling4 ReaderCommFail(AssaAbloyReader reader)
        {
            bool readerPowered = reader.IsPowered;
            if (readerPowered)
            {
                // Generate journal for reader offline and powered
                return ReaderStatusCreateJournal(reader, ReaderOnlineStatus.CommFail);
            }
            else
            {
                // Generate journal for reader offline and unpowered
                return ReaderStatusCreateJournal(reader, ReaderOnlineStatus.Disconnected);
            }
        }

        private static Journaling4 ReaderStatusCreateJournal(AssaAbloyReader reader, ReaderOnlineStatus journalLogCode)
        {
            JournalLogProcessControlEnum newJournalLogProcessControlMode = JournalLogProcessControlEnum.None;
            
            // Set the message date and time to a default value - DSR framework routines use UTC time
            DateTimeOffset messageDateTime = DateTimeOffset.Now;

            Journaling4 journal = new Journaling4(typeof(AssaAbloyReaderStatusCustomMessageJournalLog))
            {
                MessageUTC = messageDateTime.UtcDateTime,
                MessageDateTime = messageDateTime.DateTime,
                MonitorState = (int)reader.MonitorState,
                PrimaryObject = reader,
                PersistOption = newJournalLogProcessControlMode
            };

            journal.SetMessageCode(JournalXmlTagCustomMessage.CustomMessage.ToString(), journalLogCode.ToString(), (int)journalLogCode);

            return journal;
        }

        public static Journaling4 ReaderSyncCleared(AssaAbloyReader reader)
        {
            return ReaderSyncStatusCreateJournal(reader, SyncStatus.Cleared);
        }

        public static Journaling4 ReaderSyncOutOfSync(AssaAbloyReader reader)
        {
            return ReaderSyncStatusCreateJournal(reader, SyncStatus.Out_of_Sync);
        }

        public static Journaling4 ReaderSyncPending(AssaAbloyReader reader)
        {
            return ReaderSyncStatusCreateJournal(reader, SyncStatus.Pending);
        }

        public static Journaling4 ReaderSyncSynchronized(AssaAbloyReader reader)
        {
            return ReaderSyncStatusCreateJournal(reader, SyncStatus.Synchronized);
        }

        public static Journaling4 ReaderSyncUnknown(AssaAbloyReader reader)
        {
            return ReaderSyncStatusCreateJournal(reader, SyncStatus.Unknown);
        }

        private static Journaling4 ReaderSyncStatusCreateJournal(AssaAbloyReader reader, SyncStatus journalLogCode)
        {
            JournalLogProcessControlEnum newJournalLogProcessControlMode = JournalLogProcessControlEnum.None;

            // Set the message date and time to a default value - DSR framework routines use UTC time
            DateTimeOffset messageDateTime = DateTimeOffset.Now;

            Journaling4 journal = new Journaling4(typeof(AssaAbloyReaderSyncStatusCustomMessageJournalLog))
            {
                MessageUTC = messageDateTime.UtcDateTime,
                MessageDateTime = messageDateTime.DateTime,
                MonitorState = (int)reader.MonitorState,
                PrimaryObject = reader,
                PersistOption = newJournalLogProcessControlMode
            };

            journal.SetMessageCode(JournalXmlTagCustomMessage.CustomMessage.ToString(), journalLogCode.ToString(), (int)journalLogCode);

            return journal;
        }

        // CrossFire summary events
        /// <summary>
        /// Send journal for a card format match type
        /// </summary>
        /// <param name="personnel"></param>
        /// <param name="door"></param>
        /// <param name="reader"></param>
        /// <param name="rejectCode"></param>
        /// <param name="messageDateTime"></param>
        /// <param name="cardNumber"></param>
        /// <param name="facilityCode">if cardNumber is not null, this is the PUI</param>
        /// <param name="issueCode">if cardNumber is not null, this is the Agency Code</param>
        /// <param name="credentialLogData"></param>
        public static void AccessDeny(IPersonnel personnel, Door door, Reader reader, JournalLogCardHolderRejectCode rejectCode, DateTimeOffset messageDateTime, string cardNumber, string facilityCode, string issueCode, string credentialLogData, string credentialId)
        {
            // The personnel object is cast directly, so an IPersonnel that is not a
            // DataServiceObject throws InvalidCastException here, before the try block in the
            // callee.
            SendAccessGrantDenyJournalMessage((DataServiceObject)personnel, door, reader, JournalLogStateCode.Reject, rejectCode, messageDateTime, cardNumber, facilityCode, issueCode, credentialLogData, credentialId);
        }

        /// <summary>
        /// Send journal for a card format partial match type (but the mode allows admittance)
        /// </summary>
        /// <param name="personnel"></param>
        /// <param name="door"></param>
        /// <param name="reader"></param>
        /// <param name="admitCode"></param>
        /// <param name="messageDateTime"></param>
        /// <param name="cardNumber"></param>
        /// <param name="facilityCode">if cardNumber is not null, this is the PUI</param>
        /// <param name="issueCode">if cardNumber is not null, this is the Agency Code</param>
        public static void AccessGrant(IPersonnel personnel, Door door, Reader reader, JournalLogCardHolderAdmitCode admitCode, DateTimeOffset messageDateTime, string cardNumber, string facilityCode, string issueCode, string credentialId = null)
        {
            // Grants never carry credential log data, so only cardNumber can add a "CHUID" item.
            SendAccessGrantDenyJournalMessage((DataServiceObject)personnel, door, reader, JournalLogStateCode.Admit, admitCode, messageDateTime, cardNumber, facilityCode, issueCode, null, credentialId);
        }

        public static void SendAccessGrantDenyJournalMessage(DataServiceObject primaryObject, DataServiceObject secondaryObject, Reader reader, JournalLogStateCode journalLogCode, object accessCode, DateTimeOffset messageDateTime, string cardNumber, string facilityCode, string issueCode, string credentialLogData, string credentialId)
        {
            // Note: DSR framework routines use UTC time, so make sure that the source message has a UTC date/time value
            JournalLogProcessControlEnum newJournalLogProcessControlMode = JournalLogProcessControlEnum.None;
            StringBuilder credentialDataHexString = null;

            Journaling4 journal = new Journaling4();

            try
            {
                // The date/time property of the Journaling object is set when Journaling is instantiated.
                // For the file transport expanders the card read message may be buffered for some time
                // before being sent.
                // Therefore, the message date and original date/time of the source message is used instead
                journal.MessageUTC = messageDateTime.UtcDateTime;
                journal.MessageDateTime = messageDateTime.DateTime;
                journal.PrimaryObject = primaryObject;
                journal.SecondaryObject = secondaryObject;
                journal.PersistOption = newJournalLogProcessControlMode;

                // With no personnel object, the credential id stands in as the primary object's
                // name, so the entry still shows whose card was read. A blank id leaves the name
                // unset.
                if (primaryObject == null && !String.IsNullOrWhiteSpace(credentialId))
                {
                    journal.PrimaryObjectName = String.Format(Properties.Resources.UnknownPersonWithCredentialId, credentialId);
                }

                // Any code other than Admit is treated as a denial, including codes that are
                // neither grant nor deny.
                if ((int)journalLogCode == (int)JournalLogStateCode.Admit)
                {
                    journal.MessageType = JournalLogMessageTypes.ObjectAccess.ToString();
                    journal.MessageTypeId = (Int32)JournalLogMessageTypes.ObjectAccess;
                    // accessCode must be a boxed enum or int; the (Int32) unbox throws otherwise,
                    // and the exception is caught and logged below.
                    journal.SetMessageCode(JournalXmlTagCardAdmitted.JournalLogCode.ToString(), accessCode.ToString(), (Int32)accessCode);
                    journal.AddMessageItem(JournalXmlTagObjectChangedState.ObjectState.ToString(), JournalLogStateCode.Admit.ToString());
                }
                else
                {
                    journal.MessageType = JournalLogMessageTypes.ObjectAccessDenial.ToString();
                    journal.MessageTypeId = (Int32)JournalLogMessageTypes.ObjectAccessDenial;
                    journal.SetMessageCode(JournalXmlTagCardRejected.JournalLogCode.ToString(), accessCode.ToString(), (Int32)accessCode);
                    journal.AddMessageItem(JournalXmlTagObjectChangedState.ObjectState.ToString(), JournalLogStateCode.Reject.ToString());

                    // Credential data is only added on a denial and only when no card number was
                    // given, so a denial never carries both a credential value and a card number
                    // under "CHUID".
                    if (!String.IsNullOrWhiteSpace(credentialLogData) && cardNumber == null)
                    {
                        // Drops the first Constants.PrefixStringSize characters, so
                        // credentialLogData must be at least that long, or Substring throws and
                        // the catch below logs the error and the journal is never sent.
                        String hexNumber = credentialLogData.Substring(Constants.PrefixStringSize);
                        // A credential with the decimal prefix is logged as the text after the
                        // prefix; any other credential is logged only as a truncated hash.
                        if(credentialLogData.StartsWith(Constants.DecimalNumberPrefix))
                        {
                            journal.AddMessageItem("CHUID", hexNumber);
                        }
                        else
                        {
                            credentialDataHexString = new StringBuilder();

                            using (var alg = System.Security.Cryptography.SHA256.Create())
                            {
                                byte[] hashBytes = alg.ComputeHash(Encoding.UTF8.GetBytes(hexNumber));
                                // Hashes the credential text after the prefix with SHA-256 and
                                // keeps only the upper half of the digest, in reverse byte order.
                                // For a 32-byte digest n runs from 31 down to 16, giving 16 bytes
                                // as 32 uppercase hex characters.
                                for (int n = hashBytes.Length - 1; n >= hashBytes.Length / 2; n--)
                                {
                                    credentialDataHexString.Append(hashBytes[n].ToString("X2"));
                                }
                            }
                            journal.AddMessageItem("CHUID", credentialDataHexString.ToString());
                        }
                    }
                }
                // A card number is added on both grant and deny, after the access code has been
                // set.
                if (cardNumber != null)
                {
                    journal.AddMessageItem("CHUID", cardNumber);
                }

                string startTag = JournalXmlTagCardAdmitted.JournalLogOptionsXml.ToString();
                StringBuilder journalLogOptions = new StringBuilder("<" + startTag + ">");
                //Note: using "as" in the expression below, will also help with NULL primaryobject situations.
                if (((primaryObject as IPersonnel)?.CanPerformGuardTour ?? false))
                {
                    journalLogOptions.Append(String.Format("<{0}/>", JournalLogCardHolderAdmitOptions.EnforcePeriodicGuardTour));
                }
                if (((primaryObject as IPersonnel)?.Noticed ?? false))
                {
                    journalLogOptions.Append(String.Format("<{0}/>", JournalLogCardHolderAdmitOptions.CardSpecialFunction));
                }
                // The options element is added only when at least one option was appended. An
                // empty element is "<" + startTag + ">", which is exactly startTag.Length + 2
                // characters long.
                if (journalLogOptions.Length > (startTag.Length + 2))
                {
                    journalLogOptions.Append("</" + startTag + ">");
                    journal.AddMessageItem(journalLogOptions.ToString());
                }

                // The journaling framework allows three types of delay between sending the journal and it being logged to the database
                // By default, the "two-transaction" model is selected, so that during AccessGrant/AccessDeny processing,
                // the access decision journal message is guaranteed to be logged to the journal database
                SendJournal(journal, false);

                if (Loggers.Journaling.IsDebug)
                {
                    string journalXmlMessage = journal.XmlMessage;
                    Loggers.Journaling.Debug("Sent journal message - XMLMessage: '" + journalXmlMessage + "'");
                }
            }
            catch (Exception ex)
            {
                if (Loggers.Journaling.IsError) Loggers.Journaling.Error("AAL-E9570:" + ex.Message);
            }
        }

        /// <summary>
        /// Initializes the journaling component.
        /// </summary>
        public static void Init(Boolean sendAsynchronously)
        {
            _sendTaskChain = new TaskChain();
            _sendAsynchronously = sendAsynchronously;
        }

        /// <summary>
        /// Gets the date time for the DSR 
        /// </summary>
        /// <returns>DateTimeOffset</returns>
        public static DateTimeOffset GetDsrDateTimeOffset()
        {
            // Uses the local server clock with its offset. UtcDateTime and DateTime are taken from
            // this same value, so the two timestamps always agree.
            return DateTimeOffset.Now; 
        }

        /// <summary>
        /// Sends the specified jurnal message to the service.
        /// </summary>
        /// <param name="journal">The journal message to send.</param>
        public static void SendJournal(Journaling journal, Boolean writeLog = true)
        {
            // Several builders return null (a door not sent to the journal, a null primary object,
            // a null DSR), so a null journal is ignored without error.
            if (journal == null)
            {
                return;
            }

            // Init must run before the first send in asynchronous mode, or _sendTaskChain is null.
            // In synchronous mode the send runs on the caller's thread.
            if (_sendAsynchronously)
            {
                long nrOfPendingTasks = _sendTaskChain.PendingTasksCount;
                // Warns at 1000 pending sends and then only on every multiple of 100 (1000, 1100,
                // 1200...), so a growing backlog does not log on every call.
                if (nrOfPendingTasks >= 1000 && (nrOfPendingTasks % 100) == 0 && Loggers.Journaling.IsWarning)
                {
                    Loggers.Journaling.Warning(string.Format("There are {0} journal messages pending for sending.", nrOfPendingTasks), true);
                }
                // The lambda captures this journal instance, so it must not be changed after it is
                // queued.
                _sendTaskChain.Add(t => SendJournalInternal(journal, writeLog));
            }
            else
            {
                SendJournalInternal(journal, writeLog);
            }
        }

        /// <summary>
        /// Casting to Journaling selects the base overload and avoids calling this method again.
        /// </summary>
        public static void SendJournal(Journaling4 journal, Boolean writeLog = true)
        {
            SendJournal((Journaling)journal, writeLog);
        }

        public static void Stop()
        {
            // Stop requires that Init has been called, otherwise _sendTaskChain is null.
            _sendTaskChain.Cancel();
        }

        /// <summary>
        /// Catches everything so that one failing send neither stops the task chain nor reaches the
        /// caller. A result with an exception or fault is logged and then dropped, with no retry.
        /// </summary>
        private static void SendJournalInternal(Journaling journal, Boolean writeLog)
        {
            try
            {
                if (Loggers.Journaling.IsDebug && writeLog) Loggers.Journaling.Debug("Sending Journal Message: " + journal.XmlMessage);

                var result = journal.Send();

                // Exception and fault are checked separately, so a result carrying both logs two
                // errors.
                if (result.Exception != null)
                {
                    Loggers.Journaling.Error("Failed to send journal with exception: " + result.Exception.Message);
                }

                if (result.Fault != null)
                {
                    Loggers.Journaling.Error("Failed to send journal with fault: " + result.Fault.Message);
                }
            } catch (Exception ex)
            {
                Loggers.Journaling.Error("AAL-E9490: " + ex.Message);
            }
        }

        public static void JournalDeviceActivity(JournalLogDeviceActivityCode deviceActivityCode, ObjectKey primaryObjectKey, string primaryObjectName, ObjectKey secondObjectKey, string secondObjectName, string firmwareVersion, Int32 monitorState, DateTimeOffset messageDateTime)
        {            
            Journaling4 journal;

            try
            {
                // Note: DSR framework routines use UTC time, so make sure that the source message has a UTC date/time value
                journal = new Journaling4(typeof(LanneDex.NextGen.Common.Shared.DeviceActivity));

                // We set the journal time to the time of the receipt of the update, because server restart may change the accuracy
                journal.MessageUTC = messageDateTime.UtcDateTime;
                journal.MessageDateTime = messageDateTime.DateTime;

                journal.MonitorState = monitorState;

                // Null keys are skipped so the journal keeps its own default key; the names are
                // always assigned, even when null.
                if (primaryObjectKey != null)
                {
                    journal.PrimaryObjectKey = primaryObjectKey;
                }
                
                journal.PrimaryObjectName = primaryObjectName;

                if (secondObjectKey != null)
                {
                    journal.SecondaryObjectKey = secondObjectKey;
                }
                
                journal.SecondaryObjectName = secondObjectName;

                // The firmware version item is added only when the version is non-empty.
                if (!string.IsNullOrEmpty(firmwareVersion))
                {
                    journal.AddMessageItem(LanneDex.CrossFire.Common.Shared.JournalXmlTagDeviceActivity.Version.ToString(), firmwareVersion);
                }

                journal.MessageType = JournalLogMessageTypes.DeviceActivity.ToString();
                journal.MessageTypeId = (Int32)JournalLogMessageTypes.DeviceActivity;
                journal.SetMessageCode(LanneDex.CrossFire.Common.Shared.JournalXmlTagDeviceActivity.DeviceJournalCode.ToString(), deviceActivityCode.ToString(), (Int32)deviceActivityCode);
                SendJournal(journal);
            }
            catch (Exception ex)
            {
                if (Loggers.Journaling.IsError) Loggers.Journaling.Error("AAL-E9410: " + ex.Message);
            }
        }

        /// <summary>
        /// Sends the specified DSR communication restore journal message to the service.
        /// </summary>
        /// <param name="dsr">The subject DSR for the journal message.</param>
        /// <param name="messageDateTime">The date and time for the journal message</param>
        /// <returns>Returns a value indicating whether the journal message was sent successfully.</returns>
        public static Boolean SendDsrCommRestoredJournal(DoorServiceRouter dsr, DateTimeOffset messageDateTime)
        {
            return SendDsrJournal(dsr, messageDateTime, JournalLogStateCode.CommunicationsRestored);
        }

        /// <summary>
        /// Sends the specified DSR communication failure journal message to the service.
        /// </summary>
        /// <param name="dsr">The subject DSR for the journal message.</param>
        /// <param name="messageDateTime">The date and time for the journal message</param>
        /// <returns>Returns a value indicating whether the journal message was sent successfully.</returns>
        public static Boolean SendDsrCommFailJournal(DoorServiceRouter dsr, DateTimeOffset messageDateTime)
        {
            return SendDsrJournal(dsr, messageDateTime, JournalLogStateCode.CommunicationsFailure);
        }

        /// <summary>
        /// Sends the specified DSR disable journal message to the service.
        /// </summary>
        /// <param name="dsr">The subject DSR for the journal message.</param>
        /// <param name="messageDateTime">The date and time for the journal message</param>
        /// <returns>Returns a value indicating whether the journal message was sent successfully.</returns>
        public static Boolean SendDsrDisabledJournal(DoorServiceRouter dsr, DateTimeOffset messageDateTime)
        {
            return SendDsrJournal(dsr, messageDateTime, JournalLogStateCode.Disabled);
        }

        /// <summary>
        /// Sends the specified DSR journal message to the service.
        /// </summary>
        /// <param name="dsr">The subject DSR for the journal message.</param>
        /// <param name="messageDateTime">The date and time associated with the journal</param>
        /// <param name="journalLogStateCode">The communication state for the journal message.</param>
        /// <returns>Returns a value indicating whether the journal message was sent successfully.</returns>
        public static Boolean SendDsrJournal(DoorServiceRouter dsr, DateTimeOffset messageDateTime, JournalLogStateCode journalLogStateCode)
        {
            // Note: DSR framework routines use UTC time, so make sure that the source message has a UTC date/time value

            IJournaling4 dsrJournal = CreateDsrJournal(typeof(ObjectChangedState), dsr, messageDateTime, journalLogStateCode);
            // Always returns true, even when CreateDsrJournal returns null (no DSR) and nothing is
            // sent, and even when the send fails later.
            SendJournal(dsrJournal as Journaling4);
            return true;
        }

        /// <summary>
        /// Creates a new IJournaling4 object based on the supplied message type
        /// </summary>
        /// <param name="messageType">The Type object referring to the journal log message type</param>
        /// <param name="dsr">The subject DSR for the journal message.</param>
        /// <param name="journalLogStateCode">The communication state for the journal message.</param>
        /// <returns>Returns a value indicating whether the journaling object has been created successfully.</returns>
        public static IJournaling4 CreateDsrJournal(Type messageType, DoorServiceRouter dsr, DateTimeOffset messageDateTime, JournalLogStateCode journalLogStateCode)
        {
            IJournaling4 dsrJournal;

            if (messageType == null)
            {
                //A valid message type must be specified
                return null;
            }

            if (dsr == null)
            {
                //A valid DSR must be specified
                return null;
            }

            // Note: DSR framework routines use UTC time, so make sure that the source message has a UTC date/time value
            dsrJournal = new Journaling4(messageType);

            dsrJournal.MessageUTC = messageDateTime.UtcDateTime;
            dsrJournal.MessageDateTime = messageDateTime.DateTime;

            dsrJournal.PrimaryObject = dsr;
            // Unboxes the "MonitorState" property directly, so the property must hold a boxed int;
            // a missing value or another type throws here.
            dsrJournal.MonitorState = (int)dsr.Property["MonitorState"];
            dsrJournal.SetMessageCode("StateCode", journalLogStateCode.ToString(), (int)journalLogStateCode);

            return dsrJournal;
        }

        /// <summary>
        /// Jounal the manual action
        /// </summary>
        /// <param name="manualAction">The manual action.</param>
        /// <param name="target">The target.</param>
        /// <param name="journalInfo">The journal information.</param>
        public static void JournalManualAction(ManualAction manualAction, DataServiceObject target, ManualActionJournalInfo journalInfo)
        {
            bool cancelled = false;

            CrossFireJournalLogActionCode actionCode = journalInfo.ActionCode;
            CrossFireJournalLogActionCode journalLogActionCode = actionCode;

            // Cancelled, cancellation-pending and expired actions are all logged as Cancelled, and
            // the original code goes into MessageOriginalAction.
            if (manualAction.Status == ManualActionStatus.CancellationPending 
                || manualAction.Status == ManualActionStatus.Canceled
                || manualAction.Status == ManualActionStatus.Expired)
            {
                journalLogActionCode = CrossFireJournalLogActionCode.Cancelled;
                cancelled = true;
            }
            else if (manualAction.Status == ManualActionStatus.Inactive)
            {
                journalLogActionCode = CrossFireJournalLogActionCode.Inactivated;
            }

            Journaling4 journal = new Journaling4(typeof(JournalLogBase));
            try
            {
                journal.MessageType = JournalLogMessageTypes.ManualAction.ToString();
                journal.PartitionIDRule = JournalPartitionRule.Secondary;
                journal.MessageUTC = DateTime.UtcNow;
                journal.MessageDateTime = DateTime.Now;
                journal.ServerUTC = DateTime.UtcNow;
                journal.ServerDateTime = DateTime.Now;
                journal.PrimaryObjectKey = manualAction.ObjectKey;
                journal.SecondaryObjectKey = target.ObjectKey;
                journal.SecondaryObjectName = target.ToString();

                if (journalLogActionCode == CrossFireJournalLogActionCode.Cancelled ||
                    journalLogActionCode == CrossFireJournalLogActionCode.Inactivated)
                {
                    journal.AddMessageItem(JournalXmlTagManualAction.SecondaryObjectType.ToString(),
                        typeof(ManualAction).Name);

                    journal.AddMessageItem(JournalXmlTagManualAction.MessageOriginalAction.ToString(), actionCode);
                }
                else
                {
                    journal.AddObjectType(JournalXmlTagManualAction.SecondaryObjectType.ToString(), target.GetType());

                    // cancelled is always false inside this branch, because cancelled actions take
                    // the branch above, so From/To and instructions are always added here.
                    if (!cancelled)
                    {
                        AddFromToDateTime(journal, journalInfo, manualAction.StartTime, manualAction.EndTime);

                        journal.AddMessageItem(JournalXmlTagManualAction.MessageInstructions.ToString(),
                            manualAction.Instructions);
                    }
                }

                journal.AddMessageItem(JournalXmlTagManualAction.MessageOperatorName.ToString(), manualAction.OperatorName);
                journal.AddMessageItem(JournalXmlTagManualAction.MessageManualActionStatus.ToString(),
                    manualAction.Status.ToString());

                SetJournalMonitorState(journal, journalInfo);

                // The numeric code comes from GetMessageCode when it gives one: Queued for a
                // future start, Inactivated for a momentary non-pulse action. Otherwise the cast
                // action code is used.
                int? messageCode = GetMessageCode(manualAction, journalInfo);
                var journalLogCode = (messageCode ?? (int)journalLogActionCode);
                // This Expired change runs after journalLogCode is fixed, so it only alters the
                // text code, and only when ActionDisplayName is null. EndTime is compared as UTC.
                if (manualAction.EndTime < DateTime.Now.ToUniversalTime() && !journalInfo.IsMomentaryAction)
                {
                    journalLogActionCode = CrossFireJournalLogActionCode.Expired;
                }

                // A display name replaces the text code, but the numeric code is still
                // journalLogCode.
                journal.SetMessageCode(JournalXmlTagManualAction.MessageJournalLogAction.ToString(), journalInfo.ActionDisplayName ?? journalLogActionCode.ToString(), journalLogCode);
                
                SendJournal(journal);
            }
            catch (Exception ex)
            {
                if (Loggers.Journaling.IsError)
                    Loggers.Journaling.Error("AAL-E9330: Failed to send manual action journal '" + ex.Message + "'");
            }
        }

        private static void AddFromToDateTime(Journaling4 journal, ManualActionJournalInfo journalInfo, DateTime fromTime,
            DateTime toTime)
        {
            // Acknowledge and momentary actions carry no From/To range.
            if (journalInfo.ActionCode != CrossFireJournalLogActionCode.Acknowledge &&
                !journalInfo.IsMomentaryAction)
            {
                journal.AddMessageItem(JournalXmlTagManualAction.MessageFrom.ToString(), fromTime);
                journal.AddMessageItem(JournalXmlTagManualAction.MessageTo.ToString(), toTime);
            }
        }

        private static int? GetMessageCode(ManualAction manualAction, ManualActionJournalInfo journalInfo)
        {
            // A start time still in the future gives Queued unless the action is cancelled or
            // expired. StartTime is compared against UTC.
            if (manualAction.StartTime > DateTime.Now.ToUniversalTime()
                && manualAction.Status != ManualActionStatus.CancellationPending
                && manualAction.Status != ManualActionStatus.Canceled
                && manualAction.Status != ManualActionStatus.Expired)
            {
                return (int)CrossFireJournalLogActionCode.Scheduled;
            }

            if (journalInfo.IsMomentaryAction && journalInfo.ActionCode != CrossFireJournalLogActionCode.Pulse)
            {
                return (int)CrossFireJournalLogActionCode.Inactivated;
            }

            return null;
        }

        private static void SetJournalMonitorState(Journaling4 journal, ManualActionJournalInfo journalInfo)
        {
            // Only momentary actions set a monitor state; other manual actions keep the default of
            // a new Journaling4.
            if (journalInfo.IsMomentaryAction)
            {
                journal.MonitorState = (int)DoorServiceRouterMonitorState.Online;
            }
        }

        /// <summary>
        /// Sends the specified door changed state journal message to the service.
        /// </summary>
        /// <param name="door">The door to send the journal message for.</param>
        /// <param name="journalLogCode">The state message to send.</param>
        /// <param name="messageDateTime">The date and time associated with the journal</param>
        /// <param name="customMessage">A message that overrides the default message for a particular state.</param>
        public static void SendDoorChangedStateJournalMessage(Door door, JournalLogStateCode journalLogCode, DateTimeOffset messageDateTime, string customMessage = "")
        {
            // door.MonitorState is read before the call, so a null door throws here and never
            // reaches the null check in the builder.
            SendObjectChangedStateJournalMessage(door, journalLogCode, (Int32)door.MonitorState, messageDateTime, customMessage);
        }

        public static Journaling4 GenerateDoorChangedStateJournalMessage(Door door, JournalLogStateCode journalLogCode, DateTimeOffset messageDateTime, string customMessage = "")
        {
            return GenerateObjectChangedStateJournalMessage(door, journalLogCode, (Int32)door.MonitorState, messageDateTime, customMessage);
        }

        /// <summary>
        /// Makes an attempt to build a journal message of a journalable entity(door, output,input) based on the state it transitions to, 
        /// which is either a log state or an IO state.
        /// </summary>
        /// <param name="primaryObject">The Journalable Entity (Door, Input, Output).</param>
        /// <param name="journalLogCode">The log state to send to the journal.</param>
        /// <param name="monitorState">The current monitor state of the entity.</param>
        /// <param name="messageDateTime">The date and time associated with the journal</param>
        /// <param name="customMessage"></param>
        /// <returns>A journal message that represents the State message to send to the journal.</returns>
        public static Journaling4 GenerateObjectChangedStateJournalMessage(DataServiceObject primaryObject, JournalLogStateCode journalLogCode, Int32 monitorState, DateTimeOffset messageDateTime, string customMessage = "")
        {
            try
            {
                return BuildObjectChangedStateJournalMessage(primaryObject, journalLogCode, monitorState, messageDateTime, customMessage);
            }
            catch (Exception ex)
            {
                // Returns null after logging, so callers get the same result as for a null primary
                // object.
                if (Loggers.Journaling.IsError) 
                    Loggers.Journaling.Error("AAL-E8610: " + ex.Message);
            }

            return null;
        }

        /// <summary>
        /// Sends a message for a journalable entity(door, output,input) based on the state it transitions to, 
        /// which is either a log state or an IO state.
        /// </summary>
        /// <param name="primaryObject">The Journalable Entity (Door, Input, Output).</param>
        /// <param name="journalLogCode">The log state to send to the journal.</param>
        /// <param name="monitorState">The current monitor state of the entity.</param>
        /// <param name="messageDateTime">The date and time associated with the journal</param>
        /// <param name="customMessage"></param>
        public static void SendObjectChangedStateJournalMessage(DataServiceObject primaryObject, JournalLogStateCode journalLogCode, Int32 monitorState, DateTimeOffset messageDateTime, string customMessage = "")
        {
            try
            {
                // BuildObjectChangedStateJournalMessage returns null for a null object, which
                // SendJournal ignores.
                SendJournal(BuildObjectChangedStateJournalMessage(primaryObject, journalLogCode, monitorState, messageDateTime, customMessage));
            } catch (Exception ex)
            {
                if (Loggers.Journaling.IsError) Loggers.Journaling.Error(ex);
            }
        }

        /// <summary>
        /// Sends a message for a journalable entity to a target entity. 
        /// </summary>
        /// <param name="primaryObject">The Journalable Entity (Door, Input, Output).</param>
        /// <param name="secondaryObject">The target Journalable Entity or other object.</param>
        /// <param name="journalLogCode">The log state to send to the journal.</param>
        /// <param name="monitorState">The current monitor state of the entity.</param>
        /// <param name="messageDateTime">The date and time associated with the journal</param>
        /// <param name="customMessage"></param>
        public static void SendObjectChangedStateJournalMessage(DataServiceObject primaryObject, DataServiceObject secondaryObject, JournalLogStateCode journalLogCode, Int32 monitorState, DateTimeOffset messageDateTime, string customMessage = "")
        {
            try
            {
                var journal = BuildObjectChangedStateJournalMessage(primaryObject, journalLogCode, monitorState, messageDateTime, customMessage);
                // The secondary object is set after the build, because the builder only takes the
                // primary object.
                if (journal != null)
                {
                    journal.SecondaryObject = secondaryObject;
                    SendJournal(journal);
                }
            }
            catch (Exception ex)
            {
                if (Loggers.Journaling.IsError) Loggers.Journaling.Error(ex);
            }
        }

        public static Journaling4 BuildObjectChangedStateJournalMessage(DataServiceObject primaryObject, JournalLogStateCode journalLogCode, Int32 monitorState, DateTimeOffset messageDateTime, string customMessage = "")
        {
            if (primaryObject == null)
            {
                if(Loggers.Journaling.IsError) Loggers.Journaling.Error("AAL-E8530: primary object is null!");
                return null;
            }

            // Determine the log process control mode for the journaling
            JournalLogProcessControlEnum newJournalLogProcessControlMode = JournalLogProcessControlEnum.None;

            // Note: DSR framework routines use UTC time, so make sure that the source message has a UTC date/time value
            Journaling4 journal = new Journaling4();
            // The message type is set by hand because this Journaling4 is created without a log
            // type, unlike the typed constructors above.
            journal.MessageType = JournalLogMessageTypes.ObjectChangedState.ToString();
            journal.MessageUTC = messageDateTime.UtcDateTime;
            journal.MessageDateTime = messageDateTime.DateTime;
            journal.MonitorState = monitorState;
            journal.PrimaryObject = primaryObject;
            journal.PersistOption = newJournalLogProcessControlMode;

            if (!string.IsNullOrEmpty(customMessage))
            {
                journal.AddMessageItem(JournalXmlTagObjectChangedState.CustomMessage.ToString(), customMessage);
            }

            // A custom message replaces the state name as the text code and is also stored as its
            // own item, while the numeric code stays the state code.
            journal.SetMessageCode(JournalXmlTagObjectChangedState.ObjectState.ToString(), string.IsNullOrEmpty(customMessage) ? journalLogCode.ToString() : customMessage, (int)journalLogCode);

            return journal;
        }
    }
}
