namespace LanneDex.CrossFire.Common.LogMessageFormats {
    using System;
    
    
    internal partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm {0}.
        /// </summary>
        internal static string IntellexVideoAlarm {
            // The key literal is looked up in the embedded resource table at run time. Renaming
            // this property does not rename the key, and changing the literal alone makes the
            // lookup return null. resourceCulture picks the language; when it is null,
            // ResourceManager uses the current UI culture of the calling thread. A missing entry
            // for that culture falls back to the neutral resources.
            get {
                // The text carries a {0} placeholder, so callers must pass it through
                // string.Format with at least one argument. For example, an argument of 3 gives
                // "Alarm 3" in the neutral text.
                return ResourceManager.GetString("IntellexVideoAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Camera {0}.
        /// </summary>
        internal static string IntellexVideoCamera {
            get {
                // Also expects one format argument. For example, an argument of 12 gives "Camera
                // 12".
                return ResourceManager.GetString("IntellexVideoCamera", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Escorted Holding Device.
        /// </summary>
        internal static string InvalidEscort {
            get {
                // A plain label with no placeholders, so it can be shown as returned. Passing it
                // through string.Format with no arguments also leaves it unchanged.
                return ResourceManager.GetString("InvalidEscort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Lite-Edge In Reader.
        /// </summary>
        internal static string InvalidLimitInReader {
            get {
                // The key ends in "InReader" and the next one ends in "OutReader". The two differ
                // only in that word, so a copied key easily points at the wrong direction.
                return ResourceManager.GetString("InvalidLimitInReader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Lite-Edge Out Reader.
        /// </summary>
        internal static string InvalidLimitOutReader {
            get {
                return ResourceManager.GetString("InvalidLimitOutReader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Control Zone.
        /// </summary>
        internal static string InvalidSentinel {
            get {
                // The property name and its key differ in wording from the text they return.
                // Callers find the entry by the key, so the key must stay as written even though
                // the text says "Control Zone".
                return ResourceManager.GetString("InvalidSentinel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Detected an IP address {0} mismatch with iSTAR Controller assigned address {1}..
        /// </summary>
        internal static string IP_ACM_BOARD_Mismatch {
            get {
                return ResourceManager.GetString("IP_ACM_BOARD_Mismatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Detected an IP address {0} mismatch between iSTAR Controller assigned IP address {1} and the CAD IP address {2}..
        /// </summary>
        internal static string IPAddressMismatch {
            get {
                // Takes three format arguments: {0} detected, {1} controller-assigned and {2} CAD
                // address. With only two arguments, string.Format throws FormatException because
                // index {2} has no value. The neutral text ends in two periods, and both appear in
                // the output.
                return ResourceManager.GetString("IPAddressMismatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IP Camera {0}.
        /// </summary>
        internal static string IPCamera {
            get {
                // One placeholder. For example, an argument of 4 gives "IP Camera 4".
                return ResourceManager.GetString("IPCamera", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IPV4.
        /// </summary>
        internal static string IPV4 {
            get {
                // This label and the next one differ only in their last digit, in both key and
                // text. Keep each pair in step when editing the resources.
                return ResourceManager.GetString("IPV4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IPV6.
        /// </summary>
        internal static string IPV6 {
            get {
                return ResourceManager.GetString("IPV6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ISC Area.
        /// </summary>
        internal static string ISCArea {
            get {
                return ResourceManager.GetString("ISCArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ISC Board.
        /// </summary>
        internal static string ISCBoard {
            get {
                return ResourceManager.GetString("ISCBoard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ISC Controller.
        /// </summary>
        internal static string ISCController {
            get {
                return ResourceManager.GetString("ISCController", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ISC Disabled.
        /// </summary>
        internal static string ISCDisabled {
            get {
                return ResourceManager.GetString("ISCDisabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ISC Door.
        /// </summary>
        internal static string ISCDoor {
            get {
                return ResourceManager.GetString("ISCDoor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ISC Enabled .
        /// </summary>
        internal static string ISCEnabled {
            get {
                // The neutral text ends in a trailing space before the period in the summary. A
                // check for an exact string match against this value has to include that space.
                return ResourceManager.GetString("ISCEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ISC Input.
        /// </summary>
        internal static string ISCInput {
            get {
                return ResourceManager.GetString("ISCInput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ISC Lock.
        /// </summary>
        internal static string ISCLock {
            get {
                return ResourceManager.GetString("ISCLock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ISC Momentary Unlock.
        /// </summary>
        internal static string ISCMomentaryUnlock {
            get {
                return ResourceManager.GetString("ISCMomentaryUnlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ISC No Memory.
        /// </summary>
        internal static string ISCNoMemory {
            get {
                return ResourceManager.GetString("ISCNoMemory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ISC Reader.
        /// </summary>
        internal static string ISCReader {
            get {
                return ResourceManager.GetString("ISCReader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ISC Unlock.
        /// </summary>
        internal static string ISCUnlock {
            get {
                return ResourceManager.GetString("ISCUnlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ISC Version Not Supported.
        /// </summary>
        internal static string ISCVersionNotSupported {
            get {
                return ResourceManager.GetString("ISCVersionNotSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trouble.
        /// </summary>
        internal static string Issue {
            get {
                // The key says "Issue" but the neutral text is "Trouble". Screens and filters that
                // match on displayed text see "Trouble", not the key.
                return ResourceManager.GetString("Issue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trouble Code.
        /// </summary>
        internal static string IssueCode {
            get {
                // This is paired with Issue. Its neutral text is "Trouble Code" even though the
                // key uses "Issue".
                return ResourceManager.GetString("IssueCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to iSTAR ACM Board.
        /// </summary>
        internal static string iStarACMBoard {
            get {
                // Keys in this file mix "iStar", "IStar", "Istar" and "iSTAR" casing.
                // ResourceManager matches keys case-sensitively by default, so the literal must
                // match the resource entry exactly.
                return ResourceManager.GetString("iStarACMBoard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to iSTAR Address Family Mismatch.
        /// </summary>
        internal static string IStarAddressFamilyMismatch {
            get {
                return ResourceManager.GetString("IStarAddressFamilyMismatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to E PS-Battery Low.
        /// </summary>
        internal static string IStarBatteryLow {
            get {
                // The neutral text starts with "E PS-" while the matching restored message starts
                // with "PS-". The two are separate entries and can be edited independently.
                return ResourceManager.GetString("IStarBatteryLow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PS-Battery Low Restored.
        /// </summary>
        internal static string IStarBatteryRestored {
            get {
                return ResourceManager.GetString("IStarBatteryRestored", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to iSTAR Board.
        /// </summary>
        internal static string iStarBoard {
            get {
                return ResourceManager.GetString("iStarBoard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Boot Image Bootloader In Invalid.
        /// </summary>
        internal static string IStarBootImageBootloaderInvalid {
            get {
                // The neutral text reads "In Invalid" rather than "Is Invalid". The key is what
                // callers use, so changing the text does not affect lookups.
                return ResourceManager.GetString("IStarBootImageBootloaderInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Boot Image Bootloader Is Valid.
        /// </summary>
        internal static string IStarBootImageBootloaderValid {
            get {
                return ResourceManager.GetString("IStarBootImageBootloaderValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Boot Image Is Invalid.
        /// </summary>
        internal static string IStarBootImageInvalid {
            get {
                return ResourceManager.GetString("IStarBootImageInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Boot Image Kgi Is Invalid.
        /// </summary>
        internal static string IStarBootImageKgiInvalid {
            get {
                return ResourceManager.GetString("IStarBootImageKgiInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Boot Image Kgi Is Valid.
        /// </summary>
        internal static string IStarBootImageKgiValid {
            get {
                return ResourceManager.GetString("IStarBootImageKgiValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Boot Image Paramblock Is Invalid.
        /// </summary>
        internal static string IStarBootImageParamblockInvalid {
            get {
                return ResourceManager.GetString("IStarBootImageParamblockInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Boot Image Paramblock Is Valid.
        /// </summary>
        internal static string IStarBootImageParamblockValid {
            get {
                return ResourceManager.GetString("IStarBootImageParamblockValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Boot Image Ui Is Invalid.
        /// </summary>
        internal static string IStarBootImageUIInvalid {
            get {
                // The neutral text begins with a leading space. Concatenating it after another
                // word yields a double space, and an exact text comparison must include the
                // leading space.
                return ResourceManager.GetString("IStarBootImageUIInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Boot Image Ui Is Valid.
        /// </summary>
        internal static string IStarBootImageUIValid {
            get {
                return ResourceManager.GetString("IStarBootImageUIValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Boot Image Is Valid.
        /// </summary>
        internal static string IStarBootImageValid {
            get {
                return ResourceManager.GetString("IStarBootImageValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Suppervision Module.
        /// </summary>
        internal static string iStarComBoard {
            get {
                // The key names a com board, but the neutral text is "Suppervision Module". The
                // displayed label follows the text, not the key.
                return ResourceManager.GetString("iStarComBoard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to iStar Controller.
        /// </summary>
        internal static string iStarController {
            get {
                return ResourceManager.GetString("iStarController", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database backup.
        /// </summary>
        internal static string iStarDatabaseBackup {
            get {
                return ResourceManager.GetString("iStarDatabaseBackup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database Backup Failed No Free Space.
        /// </summary>
        internal static string iStarDatabaseBackupFailedNoFreeSpace {
            get {
                return ResourceManager.GetString("iStarDatabaseBackupFailedNoFreeSpace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database Backup Failed No Simm.
        /// </summary>
        internal static string iStarDatabaseBackupFailedNoSimm {
            get {
                return ResourceManager.GetString("iStarDatabaseBackupFailedNoSimm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database Backup Failed Reboot.
        /// </summary>
        internal static string iStarDatabaseBackupFailedReboot {
            get {
                return ResourceManager.GetString("iStarDatabaseBackupFailedReboot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database Backup Failed Validation.
        /// </summary>
        internal static string iStarDatabaseBackupFailedValidation {
            get {
                return ResourceManager.GetString("iStarDatabaseBackupFailedValidation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database Backup Failed Version Mismatched.
        /// </summary>
        internal static string iStarDatabaseBackupFailedVersionMismatched {
            get {
                return ResourceManager.GetString("iStarDatabaseBackupFailedVersionMismatched", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database Backup Failed Write To Simm.
        /// </summary>
        internal static string iStarDatabaseBackupFailedWriteToSimm {
            get {
                return ResourceManager.GetString("iStarDatabaseBackupFailedWriteToSimm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Communication Failed During iSTAR Dial-Up.
        /// </summary>
        internal static string iStarDialupCommunicationFailed {
            get {
                return ResourceManager.GetString("iStarDialupCommunicationFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to iSTAR Dial-Up Connected.
        /// </summary>
        internal static string iSTARDialupConnected {
            get {
                // In this group the casing of "iSTAR" and "iStar" changes between keys. Each
                // literal must match its own resource entry exactly.
                return ResourceManager.GetString("iSTARDialupConnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to iSTAR Dial-Up Disconnect.
        /// </summary>
        internal static string iStarDialupDisconnect {
            get {
                return ResourceManager.GetString("iStarDialupDisconnect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to iSTAR Dial-Up Started.
        /// </summary>
        internal static string iSTARDialupStarted {
            get {
                return ResourceManager.GetString("iSTARDialupStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to iSTAR Door.
        /// </summary>
        internal static string iStarDoor {
            get {
                return ResourceManager.GetString("iStarDoor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expired Card Cleanup Completed.
        /// </summary>
        internal static string IstarExpiredCardCleanupCompleted {
            get {
                return ResourceManager.GetString("IstarExpiredCardCleanupCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expired Card Cleanup Started.
        /// </summary>
        internal static string IstarExpiredCardCleanupStarted {
            get {
                return ResourceManager.GetString("IstarExpiredCardCleanupStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to iSTAR Globalcontroller Board.
        /// </summary>
        internal static string iStarGCBoard {
            get {
                return ResourceManager.GetString("iStarGCBoard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to iSTAR Input.
        /// </summary>
        internal static string iStarInput {
            get {
                return ResourceManager.GetString("iStarInput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to iSTAR Input Board.
        /// </summary>
        internal static string iStarInputBoard {
            get {
                return ResourceManager.GetString("iStarInputBoard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to iSTAR Intrusion Zone.
        /// </summary>
        internal static string iStarIntrusionZone {
            get {
                return ResourceManager.GetString("iStarIntrusionZone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ips-Battery Low.
        /// </summary>
        internal static string IStarOnboardBatteryLow {
            get {
                return ResourceManager.GetString("IStarOnboardBatteryLow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ips-Battery Low Restored.
        /// </summary>
        internal static string IStarOnboardBatteryRestored {
            get {
                return ResourceManager.GetString("IStarOnboardBatteryRestored", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to iSTAR Output Board.
        /// </summary>
        internal static string iStarOutputBoard {
            get {
                return ResourceManager.GetString("iStarOutputBoard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to iSTAR Reader.
        /// </summary>
        internal static string iStarReader {
            get {
                return ResourceManager.GetString("iStarReader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start Up Complete From Kgi.
        /// </summary>
        internal static string IstarStartUpCompleted {
            get {
                return ResourceManager.GetString("IstarStartUpCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to iStar database backup ended.
        /// </summary>
        internal static string iStartDatabaseBackupEnded {
            get {
                // The key is spelled "iStart..." rather than "iStar...". Callers must use this
                // exact spelling, or the lookup returns null.
                return ResourceManager.GetString("iStartDatabaseBackupEnded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to iStar database backup started.
        /// </summary>
        internal static string iStartDatabaseBackupStarted {
            get {
                // Shares the "iStart" key spelling with the ended message. A rename of one should
                // be matched in the other and in the resource file.
                return ResourceManager.GetString("iStartDatabaseBackupStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to iSTAR Ultra E IP ACM Board.
        /// </summary>
        internal static string iStarUltraIPACMBoard {
            get {
                return ResourceManager.GetString("iStarUltraIPACMBoard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to iSTAR NetVideo.
        /// </summary>
        internal static string iSTARVideo {
            get {
                return ResourceManager.GetString("iSTARVideo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to iSTAR NetVideo Encrypted.
        /// </summary>
        internal static string iSTARVideoEncrypted {
            get {
                return ResourceManager.GetString("iSTARVideoEncrypted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Journal Data Query.
        /// </summary>
        internal static string JournalDataQuery {
            get {
                // Entries from here on are journal labels. They carry no placeholders and are
                // returned as stored for the active culture.
                return ResourceManager.GetString("JournalDataQuery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error.
        /// </summary>
        internal static string JournalError {
            get {
                return ResourceManager.GetString("JournalError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Completed.
        /// </summary>
        internal static string JournalInfoCodeCompleted {
            get {
                return ResourceManager.GetString("JournalInfoCodeCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Succeeded.
        /// </summary>
        internal static string JournalInfoCodeSucceeded {
            get {
                return ResourceManager.GetString("JournalInfoCodeSucceeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reason.
        /// </summary>
        internal static string JournalInfoTypeReason {
            get {
                return ResourceManager.GetString("JournalInfoTypeReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Result.
        /// </summary>
        internal static string JournalInfoTypeResult {
            get {
                return ResourceManager.GetString("JournalInfoTypeResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to State.
        /// </summary>
        internal static string JournalInfoTypeState {
            get {
                // State and Status are separate keys with separate texts. Callers pick one by key,
                // so they are not interchangeable.
                return ResourceManager.GetString("JournalInfoTypeState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status.
        /// </summary>
        internal static string JournalInfoTypeStatus {
            get {
                return ResourceManager.GetString("JournalInfoTypeStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Journal Log.
        /// </summary>
        internal static string JournalLog {
            get {
                return ResourceManager.GetString("JournalLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Journal Log Backup.
        /// </summary>
        internal static string JournalLogBackup {
            get {
                return ResourceManager.GetString("JournalLogBackup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Journal Log Backup Remove.
        /// </summary>
        internal static string JournalLogBackupRemove {
            get {
                return ResourceManager.GetString("JournalLogBackupRemove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Journal Log Backup Restore.
        /// </summary>
        internal static string JournalLogBackupRestore {
            get {
                // The next property returns the same neutral text under a different key. Editing
                // one entry does not change the other.
                return ResourceManager.GetString("JournalLogBackupRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Journal Log Backup Restore.
        /// </summary>
        internal static string JournalLogBackupRestore1 {
            get {
                // A second key with the same text as JournalLogBackupRestore. Each resolves
                // independently, and a translation may differ between the two.
                return ResourceManager.GetString("JournalLogBackupRestore1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Journal Log Reason Manual Action Cancelled.
        /// </summary>
        internal static string JournalLogReasonManualActionCancelled {
            get {
                return ResourceManager.GetString("JournalLogReasonManualActionCancelled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Journal Log Reason Manual Action Failed Authentication.
        /// </summary>
        internal static string JournalLogReasonManualActionFailedAuthentication {
            get {
                return ResourceManager.GetString("JournalLogReasonManualActionFailedAuthentication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Journal Log Restore.
        /// </summary>
        internal static string JournalLogRestore {
            get {
                return ResourceManager.GetString("JournalLogRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Journal Log Truncate.
        /// </summary>
        internal static string JournalLogTruncate {
            get {
                return ResourceManager.GetString("JournalLogTruncate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Journal Log Unrestore.
        /// </summary>
        internal static string JournalLogUnrestore {
            get {
                return ResourceManager.GetString("JournalLogUnrestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Signature Validation Ended.
        /// </summary>
        internal static string JournalSignatureValidationEnded {
            get {
                return ResourceManager.GetString("JournalSignatureValidationEnded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Signature Validation Started.
        /// </summary>
        internal static string JournalSignatureValidationStarted {
            get {
                return ResourceManager.GetString("JournalSignatureValidationStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System Activity.
        /// </summary>
        internal static string JournalSystemActivity {
            get {
                return ResourceManager.GetString("JournalSystemActivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Journal Trigger.
        /// </summary>
        internal static string JournalTrigger {
            get {
                return ResourceManager.GetString("JournalTrigger", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yet To Be Defined (YTBD).
        /// </summary>
        internal static string JournalUnnamedObject {
            get {
                // The neutral text is used as a label for journal objects without a name. Code
                // that tests for this exact text depends on the active culture.
                return ResourceManager.GetString("JournalUnnamedObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Key Override Switch Lock Release.
        /// </summary>
        internal static string KeyOverrideSwitchLockRelease {
            get {
                return ResourceManager.GetString("KeyOverrideSwitchLockRelease", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keypad Command Disabled.
        /// </summary>
        internal static string KeypadCommandDisabled {
            get {
                return ResourceManager.GetString("KeypadCommandDisabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keypad Command Enabled.
        /// </summary>
        internal static string KeypadCommandEnabled {
            get {
                return ResourceManager.GetString("KeypadCommandEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keypad Command Issued.
        /// </summary>
        internal static string KeypadCommandIssued {
            get {
                return ResourceManager.GetString("KeypadCommandIssued", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Iln1 Backup Verify Not Performed.
        /// </summary>
        internal static string KGIBackupVerifyNotPerformed {
            get {
                // Keys use "KGI" while the neutral texts use another word. The displayed text
                // follows the resource, not the key.
                return ResourceManager.GetString("KGIBackupVerifyNotPerformed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Iln1 Current Backup Verified Okay.
        /// </summary>
        internal static string KGICurrBackupVerifiedOkay {
            get {
                return ResourceManager.GetString("KGICurrBackupVerifiedOkay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Iln1 Image No Backup To Restore.
        /// </summary>
        internal static string KGIImageNoBackupToRestore {
            get {
                return ResourceManager.GetString("KGIImageNoBackupToRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Iln1 Image Restore Succeeded.
        /// </summary>
        internal static string KGIImageRestoreSucceeded {
            get {
                return ResourceManager.GetString("KGIImageRestoreSucceeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Iln1 Image Restore Failed.
        /// </summary>
        internal static string KGImageRestoreFailed {
            get {
                // The key is spelled "KGImage..." with one I, unlike its neighbours. Callers must
                // match that spelling exactly.
                return ResourceManager.GetString("KGImageRestoreFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Iln1 New Backup Verified Okay .
        /// </summary>
        internal static string KGINewBackupVerifiedOkay {
            get {
                // The neutral text ends with a trailing space before the period. Exact comparisons
                // must include it.
                return ResourceManager.GetString("KGINewBackupVerifiedOkay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Iln1 Unable To Verify Backup.
        /// </summary>
        internal static string KGIUnableToVerifyBackup {
            get {
                return ResourceManager.GetString("KGIUnableToVerifyBackup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Latch.
        /// </summary>
        internal static string Latch {
            get {
                return ResourceManager.GetString("Latch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Latch/Bolt Detector.
        /// </summary>
        internal static string LatchBoltDetector {
            get {
                return ResourceManager.GetString("LatchBoltDetector", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License.
        /// </summary>
        internal static string License {
            get {
                return ResourceManager.GetString("License", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Licensed Quantity Reached.
        /// </summary>
        internal static string LicensedQuantityReached {
            get {
                return ResourceManager.GetString("LicensedQuantityReached", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Item.
        /// </summary>
        internal static string LicenseItem {
            get {
                return ResourceManager.GetString("LicenseItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Key.
        /// </summary>
        internal static string LicenseOption {
            get {
                // The key says "Option" but the neutral text is "Key". Labels in the UI show
                // "Key".
                return ResourceManager.GetString("LicenseOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License Tamper.
        /// </summary>
        internal static string LicenseTamper {
            get {
                return ResourceManager.GetString("LicenseTamper", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linked Asset.
        /// </summary>
        internal static string LinkedAsset {
            get {
                return ResourceManager.GetString("LinkedAsset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lock.
        /// </summary>
        internal static string Lock {
            get {
                return ResourceManager.GetString("Lock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Locked.
        /// </summary>
        internal static string Locked {
            get {
                return ResourceManager.GetString("Locked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Locked in grace mode for person.
        /// </summary>
        internal static string LockoutGracePerson {
            get {
                return ResourceManager.GetString("LockoutGracePerson", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lock Serial Status Sensor.
        /// </summary>
        internal static string LockStatusSensor {
            get {
                // The neutral text includes the word "Serial" even though the key does not.
                return ResourceManager.GetString("LockStatusSensor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Log Backup.
        /// </summary>
        internal static string LogBackupCategory {
            get {
                return ResourceManager.GetString("LogBackupCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Journal Log Configuration.
        /// </summary>
        internal static string LogConfig {
            get {
                return ResourceManager.GetString("LogConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logged In.
        /// </summary>
        internal static string LoggedIn {
            get {
                return ResourceManager.GetString("LoggedIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logged Out.
        /// </summary>
        internal static string LoggedOut {
            get {
                return ResourceManager.GetString("LoggedOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Login Attempt Rejected.
        /// </summary>
        internal static string LoginAttemptRejected {
            get {
                return ResourceManager.GetString("LoginAttemptRejected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Journal Log Management Skip.
        /// </summary>
        internal static string LogManagementSkip {
            get {
                return ResourceManager.GetString("LogManagementSkip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Journal Log Message Backup.
        /// </summary>
        internal static string LogMessageBackup {
            get {
                return ResourceManager.GetString("LogMessageBackup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Journal Log Message Backup Remove.
        /// </summary>
        internal static string LogMessageBackupRemove {
            get {
                return ResourceManager.GetString("LogMessageBackupRemove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Journal Log Message Backup Restore.
        /// </summary>
        internal static string LogMessageBackupRestore {
            get {
                return ResourceManager.GetString("LogMessageBackupRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Journal Log Message Format.
        /// </summary>
        internal static string LogMessageFormat {
            get {
                return ResourceManager.GetString("LogMessageFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Triggering Event Details.
        /// </summary>
        internal static string LogMessageFormatString_0 {
            get {
                // Despite the "FormatString" key, the neutral text "Triggering Event Details" has
                // no placeholders, so string.Format needs no arguments for it. The numeric suffix
                // is part of the key and is selected by callers.
                return ResourceManager.GetString("LogMessageFormatString_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Journal Log Message format string 1.
        /// </summary>
        internal static string LogMessageFormatString_1 {
            get {
                // The neutral text has no placeholders. Any arguments passed to string.Format are
                // ignored, with no exception.
                return ResourceManager.GetString("LogMessageFormatString_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Journal Log Message format string 2.
        /// </summary>
        internal static string LogMessageFormatString_2 {
            get {
                return ResourceManager.GetString("LogMessageFormatString_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Journal Log Message Truncate.
        /// </summary>
        internal static string LogMessageTruncate {
            get {
                return ResourceManager.GetString("LogMessageTruncate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Journal Log Message Unrestore.
        /// </summary>
        internal static string LogMessageUnrestore {
            get {
                return ResourceManager.GetString("LogMessageUnrestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Journal Log Message Unrestore.
        /// </summary>
        internal static string LogMessageUnrestoreAll {
            get {
                // Returns the same neutral text as LogMessageUnrestore under its own key. The two
                // can be translated differently.
                return ResourceManager.GetString("LogMessageUnrestoreAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Journal Log Message Volume.
        /// </summary>
        internal static string LogMessageVolume {
            get {
                return ResourceManager.GetString("LogMessageVolume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lost.
        /// </summary>
        internal static string Lost {
            get {
                return ResourceManager.GetString("Lost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Low Battery.
        /// </summary>
        internal static string LowBattery {
            get {
                return ResourceManager.GetString("LowBattery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Low Battery Cleared.
        /// </summary>
        internal static string LowBatteryCleared {
            get {
                return ResourceManager.GetString("LowBatteryCleared", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Low Memory.
        /// </summary>
        internal static string LowMemory {
            get {
                return ResourceManager.GetString("LowMemory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manual.
        /// </summary>
        internal static string Manual {
            get {
                return ResourceManager.GetString("Manual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Activity.
        /// </summary>
        internal static string ManualActionActivity {
            get {
                // ManualActionActivity and MessageTypeQuery_Activity both read "Activity" but are
                // separate keys.
                return ResourceManager.GetString("ManualActionActivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to By.
        /// </summary>
        internal static string ManualActionBy {
            get {
                return ResourceManager.GetString("ManualActionBy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manual action activation.
        /// </summary>
        internal static string ManualActionFormatString_0 {
            get {
                // The ManualActionFormatString keys run 0–3 and 5–11 with no entry for 4. A caller
                // that builds the key name from a number must not form "_4", or the lookup returns
                // null. None of these neutral texts carries a placeholder.
                return ResourceManager.GetString("ManualActionFormatString_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manual action format string 1.
        /// </summary>
        internal static string ManualActionFormatString_1 {
            get {
                return ResourceManager.GetString("ManualActionFormatString_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manual action format string 10.
        /// </summary>
        internal static string ManualActionFormatString_10 {
            get {
                // Key suffixes sort as text, so "_10" and "_11" appear here before "_2". Lookups
                // use the literal and are unaffected by this order.
                return ResourceManager.GetString("ManualActionFormatString_10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manual action format string 11.
        /// </summary>
        internal static string ManualActionFormatString_11 {
            get {
                return ResourceManager.GetString("ManualActionFormatString_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manual action format string 2.
        /// </summary>
        internal static string ManualActionFormatString_2 {
            get {
                return ResourceManager.GetString("ManualActionFormatString_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manual action format string 3.
        /// </summary>
        internal static string ManualActionFormatString_3 {
            get {
                return ResourceManager.GetString("ManualActionFormatString_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manual action format string 5.
        /// </summary>
        internal static string ManualActionFormatString_5 {
            get {
                return ResourceManager.GetString("ManualActionFormatString_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manual action format string 6.
        /// </summary>
        internal static string ManualActionFormatString_6 {
            get {
                return ResourceManager.GetString("ManualActionFormatString_6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manual action format string 7.
        /// </summary>
        internal static string ManualActionFormatString_7 {
            get {
                return ResourceManager.GetString("ManualActionFormatString_7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manual action format string 8.
        /// </summary>
        internal static string ManualActionFormatString_8 {
            get {
                return ResourceManager.GetString("ManualActionFormatString_8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manual action format string 9.
        /// </summary>
        internal static string ManualActionFormatString_9 {
            get {
                return ResourceManager.GetString("ManualActionFormatString_9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manual Connection Failed.
        /// </summary>
        internal static string ManualConnectionFailed {
            get {
                return ResourceManager.GetString("ManualConnectionFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Lock Override.
        /// </summary>
        internal static string ManualLockOverride {
            get {
                // The neutral text begins with a leading space. Concatenation after another word
                // gives a double space.
                return ResourceManager.GetString("ManualLockOverride", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manual Override Cleared.
        /// </summary>
        internal static string ManualLockOverrideCleared {
            get {
                // The neutral text says "Manual Override Cleared", without the word "Lock" that
                // appears in the key.
                return ResourceManager.GetString("ManualLockOverrideCleared", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maps.
        /// </summary>
        internal static string Maps {
            get {
                return ResourceManager.GetString("Maps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maps Icon.
        /// </summary>
        internal static string MapsIcon {
            get {
                return ResourceManager.GetString("MapsIcon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maps Icons.
        /// </summary>
        internal static string MapsIcons {
            get {
                return ResourceManager.GetString("MapsIcons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maps Vector.
        /// </summary>
        internal static string MapsVector {
            get {
                return ResourceManager.GetString("MapsVector", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Iln1 Master Communication Failed.
        /// </summary>
        internal static string MasterCommFail {
            get {
                // Paired with MasterCommRestore. The two keys differ only in their last word.
                return ResourceManager.GetString("MasterCommFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Iln1 Master Communication Restored.
        /// </summary>
        internal static string MasterCommRestore {
            get {
                return ResourceManager.GetString("MasterCommRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Memory Erased.
        /// </summary>
        internal static string MemoryErased {
            get {
                return ResourceManager.GetString("MemoryErased", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message.
        /// </summary>
        internal static string Message {
            get {
                return ResourceManager.GetString("Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Action Code.
        /// </summary>
        internal static string MessageTypeQuery_ActionCode {
            get {
                return ResourceManager.GetString("MessageTypeQuery_ActionCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Actions.
        /// </summary>
        internal static string MessageTypeQuery_Actions {
            get {
                return ResourceManager.GetString("MessageTypeQuery_Actions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Activity.
        /// </summary>
        internal static string MessageTypeQuery_Activity {
            get {
                return ResourceManager.GetString("MessageTypeQuery_Activity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Method Code.
        /// </summary>
        internal static string MessageTypeQuery_MethodCode {
            get {
                return ResourceManager.GetString("MessageTypeQuery_MethodCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operator Lookup.
        /// </summary>
        internal static string MessageTypeQuery_OperatorLookup {
            get {
                return ResourceManager.GetString("MessageTypeQuery_OperatorLookup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operator Names.
        /// </summary>
        internal static string MessageTypeQuery_OperatorNames {
            get {
                return ResourceManager.GetString("MessageTypeQuery_OperatorNames", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operators.
        /// </summary>
        internal static string MessageTypeQuery_Operators {
            get {
                return ResourceManager.GetString("MessageTypeQuery_Operators", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to State Codes.
        /// </summary>
        internal static string MessageTypeQuery_SateCodes {
            get {
                // The key is spelled "SateCodes", and the text is "State Codes". Callers must use
                // the key spelling exactly.
                return ResourceManager.GetString("MessageTypeQuery_SateCodes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status Option.
        /// </summary>
        internal static string MessageTypeQuery_StatusOption {
            get {
                return ResourceManager.GetString("MessageTypeQuery_StatusOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Target Objects.
        /// </summary>
        internal static string MessageTypeQuery_TargetObjects {
            get {
                return ResourceManager.GetString("MessageTypeQuery_TargetObjects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Workstation Lookup.
        /// </summary>
        internal static string MessageTypeQuery_WorkstationLookup {
            get {
                return ResourceManager.GetString("MessageTypeQuery_WorkstationLookup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Workstation Names.
        /// </summary>
        internal static string MessageTypeQuery_Workstations {
            get {
                // The key ends in "Workstations" while the text is "Workstation Names". The
                // sibling key for operators ends in "OperatorNames" instead.
                return ResourceManager.GetString("MessageTypeQuery_Workstations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Misc Troubles Count.
        /// </summary>
        internal static string MiscTroublesCount {
            get {
                return ResourceManager.GetString("MiscTroublesCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Misread.
        /// </summary>
        internal static string Misread {
            get {
                return ResourceManager.GetString("Misread", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Missing Journal.
        /// </summary>
        internal static string MissingJournal {
            get {
                return ResourceManager.GetString("MissingJournal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Momentary Unlock.
        /// </summary>
        internal static string Momentary {
            get {
                return ResourceManager.GetString("Momentary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Momentary Active.
        /// </summary>
        internal static string MomentaryActive {
            get {
                return ResourceManager.GetString("MomentaryActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Momentary Unlock Active - Fast Flash By Operator.
        /// </summary>
        internal static string MomentaryFastFlashByOperator {
            get {
                return ResourceManager.GetString("MomentaryFastFlashByOperator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Momentary Unlock Active - Slow Flash By Operator.
        /// </summary>
        internal static string MomentarySlowFlashByOperator {
            get {
                return ResourceManager.GetString("MomentarySlowFlashByOperator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Momentary Unlock.
        /// </summary>
        internal static string MomentaryUnlock {
            get {
                return ResourceManager.GetString("MomentaryUnlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monitoring Station.
        /// </summary>
        internal static string MonitoringStation {
            get {
                return ResourceManager.GetString("MonitoringStation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Motor Stall.
        /// </summary>
        internal static string MotorStall {
            get {
                return ResourceManager.GetString("MotorStall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Motor Stall Cleared.
        /// </summary>
        internal static string MotorStallCleared {
            get {
                return ResourceManager.GetString("MotorStallCleared", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logging Argument.
        /// </summary>
        internal static string MSG_LOGGING_IN_ARGUMENT {
            get {
                return ResourceManager.GetString("MSG_LOGGING_IN_ARGUMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logging In Data Service.
        /// </summary>
        internal static string MSG_LOGGING_IN_DATASERVICE {
            get {
                return ResourceManager.GetString("MSG_LOGGING_IN_DATASERVICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logging In Persistent.
        /// </summary>
        internal static string MSG_LOGGING_IN_PERSISTENT {
            get {
                return ResourceManager.GetString("MSG_LOGGING_IN_PERSISTENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logging In Resource.
        /// </summary>
        internal static string MSG_LOGGING_IN_RESOURCE {
            get {
                return ResourceManager.GetString("MSG_LOGGING_IN_RESOURCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MSG_LOGGING_IN_TRANSLATION.
        /// </summary>
        internal static string MSG_LOGGING_IN_TRANSLATION {
            get {
                // The neutral text equals the key itself, not a readable phrase. Whatever is
                // stored is shown as is.
                return ResourceManager.GetString("MSG_LOGGING_IN_TRANSLATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logging In Xml.
        /// </summary>
        internal static string MSG_LOGGING_IN_XML {
            get {
                return ResourceManager.GetString("MSG_LOGGING_IN_XML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiple Card.
        /// </summary>
        internal static string MultipleCard {
            get {
                return ResourceManager.GetString("MultipleCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name2.
        /// </summary>
        internal static string Name2 {
            get {
                // The neutral text is the same as the key.
                return ResourceManager.GetString("Name2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NAND Blocks Corrected.
        /// </summary>
        internal static string NANDBlocksCorrected {
            get {
                return ResourceManager.GetString("NANDBlocksCorrected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NAND blocks detected.
        /// </summary>
        internal static string NANDBlocksDetected {
            get {
                return ResourceManager.GetString("NANDBlocksDetected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Need Iln1 Image.
        /// </summary>
        internal static string NeedKGIImage {
            get {
                return ResourceManager.GetString("NeedKGIImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Action error.
        /// </summary>
        internal static string NetVideoActionError {
            get {
                // The NetVideoActivityFormatString texts below use different placeholder indexes.
                // Each caller must supply enough arguments for the highest index used.
                return ResourceManager.GetString("NetVideoActionError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Channel {1}.
        /// </summary>
        internal static string NetVideoActivityFormatString_0 {
            get {
                // This text uses {1} and not {0}, so string.Format needs at least two arguments
                // and only the second one appears in the output. For example, ("a", 7) gives
                // "Channel 7", while a single argument throws FormatException.
                return ResourceManager.GetString("NetVideoActivityFormatString_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Universal Module Instance ID{0}.
        /// </summary>
        internal static string NetVideoActivityFormatString_1 {
            get {
                // Uses {0}, with no space between "ID" and the value. For example, 5 gives
                // "Universal Module Instance ID5".
                return ResourceManager.GetString("NetVideoActivityFormatString_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Channel {0}.
        /// </summary>
        internal static string NetVideoActivityFormatString_2 {
            get {
                // Uses {0}, unlike _0, which uses {1}. For example, 7 gives "Channel 7".
                return ResourceManager.GetString("NetVideoActivityFormatString_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gateway ID{0}.
        /// </summary>
        internal static string NetVideoActivityFormatString_3 {
            get {
                // Uses {0} with no separating space. For example, 2 gives "Gateway ID2".
                return ResourceManager.GetString("NetVideoActivityFormatString_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Channel index {0}.
        /// </summary>
        internal static string NetVideoActivityFormatString_4 {
            get {
                // One placeholder. For example, 0 gives "Channel index 0".
                return ResourceManager.GetString("NetVideoActivityFormatString_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Universal Module Instance ID{0}.
        /// </summary>
        internal static string NetVideoActivityFormatString_5 {
            get {
                // Same neutral text as _1 under a separate key. It takes one argument.
                return ResourceManager.GetString("NetVideoActivityFormatString_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Universal Module Instance ID{1}.
        /// </summary>
        internal static string NetVideoActivityFormatString_6 {
            get {
                // Uses {1}, so string.Format needs at least two arguments and shows the second.
                // For example, ("x", 9) gives "Universal Module Instance ID9".
                return ResourceManager.GetString("NetVideoActivityFormatString_6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NetVideo Alarm Active.
        /// </summary>
        internal static string NetVideoAlarmActive {
            get {
                return ResourceManager.GetString("NetVideoAlarmActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NetVideo Alarm Inactive.
        /// </summary>
        internal static string NetVideoAlarmInactive {
            get {
                return ResourceManager.GetString("NetVideoAlarmInactive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NetVideo Can&apos;t register alarm.
        /// </summary>
        internal static string NetVideoAlarmRegisterErr {
            get {
                // The summary shows "&apos;" only because it is written inside an XML comment. The
                // stored text contains a plain apostrophe.
                return ResourceManager.GetString("NetVideoAlarmRegisterErr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NetVideo Can&apos;t unregister alarm.
        /// </summary>
        internal static string NetVideoAlarmUnregisterErr {
            get {
                return ResourceManager.GetString("NetVideoAlarmUnregisterErr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NetVideo Camera Error.
        /// </summary>
        internal static string NetVideoCameraError {
            get {
                return ResourceManager.GetString("NetVideoCameraError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NetVideo Communication Failure.
        /// </summary>
        internal static string NetVideoCommFailure {
            get {
                return ResourceManager.GetString("NetVideoCommFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NetVideo Communication Restored.
        /// </summary>
        internal static string NetVideoCommFailureRestored {
            get {
                return ResourceManager.GetString("NetVideoCommFailureRestored", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NetVideo Invalid Vendor Info.
        /// </summary>
        internal static string NetVideoInvalidVendorInfo {
            get {
                return ResourceManager.GetString("NetVideoInvalidVendorInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NetVideo Process Shutdown.
        /// </summary>
        internal static string NetVideoProcessShutdown {
            get {
                return ResourceManager.GetString("NetVideoProcessShutdown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NetVideo Server Communication Error.
        /// </summary>
        internal static string NetVideoServerCommErro {
            get {
                // The key ends in "Erro" without the final r. Callers must use that exact
                // spelling.
                return ResourceManager.GetString("NetVideoServerCommErro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NetVideo Server Communication Restored.
        /// </summary>
        internal static string NetVideoServerCommRestored {
            get {
                return ResourceManager.GetString("NetVideoServerCommRestored", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NetVideo Server Communication Success.
        /// </summary>
        internal static string NetVideoServerCommSuccess {
            get {
                return ResourceManager.GetString("NetVideoServerCommSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NetVideo Server Error.
        /// </summary>
        internal static string NetVideoServerError {
            get {
                return ResourceManager.GetString("NetVideoServerError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NetVideo Server Initial.
        /// </summary>
        internal static string NetVideoServerInitial {
            get {
                return ResourceManager.GetString("NetVideoServerInitial", resourceCulture);
            }
        }
    }
}
