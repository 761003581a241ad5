namespace LanneDex.CrossFire.Common.LogMessageFormats {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to Door '%0$s' was remotely locked via PC by operator.
        /// </summary>
        internal static string DoorLockByLink {
            get {
                return ResourceManager.GetString("DoorLockByLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Door '%0$s' unlocked locally by operator at '%1$s'..
        /// </summary>
        internal static string DoorLockByOperator {
            get {
                return ResourceManager.GetString("DoorLockByOperator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Door '%0$s' open at '%3$s'. Person '%1$s'  Person Id '%2$s'..
        /// </summary>
        internal static string DoorLockOpen {
            get {
                return ResourceManager.GetString("DoorLockOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lock Tamper on Door '%0$s'..
        /// </summary>
        internal static string DoorLockTamper {
            get {
                return ResourceManager.GetString("DoorLockTamper", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lock Tamper Cleared on Door '%0$s'..
        /// </summary>
        internal static string DoorLockTamperClear {
            get {
                return ResourceManager.GetString("DoorLockTamperClear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lock unsecured for Door '%0$s' at '%1$s'..
        /// </summary>
        internal static string DoorLockUnsecure {
            get {
                return ResourceManager.GetString("DoorLockUnsecure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lock unsecured cleared for Door '%0$s' at '%1$s'.
        /// </summary>
        internal static string DoorLockUnsecureClear {
            get {
                return ResourceManager.GetString("DoorLockUnsecureClear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Door '%0$s' opened at '%1$s' by person '%2$s'.
        /// </summary>
        internal static string DoorOpen {
            get {
                return ResourceManager.GetString("DoorOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Door '%0$s' open alarm at '%1$s' by person '%2$s'.
        /// </summary>
        internal static string DoorOpenAlarm {
            get {
                return ResourceManager.GetString("DoorOpenAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Door '%0$s' open alarm cleared at '%1$s'.
        /// </summary>
        internal static string DoorOpenAlarmClear {
            get {
                return ResourceManager.GetString("DoorOpenAlarmClear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Door '%0$s' position sensor type is '%1$s'.
        /// </summary>
        internal static string DoorPositionSensor {
            get {
                return ResourceManager.GetString("DoorPositionSensor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Door '%0$s' locked for specified period at '%1$s'..
        /// </summary>
        internal static string DoorPulsed {
            get {
                return ResourceManager.GetString("DoorPulsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entrance.
        /// </summary>
        internal static string DoorSideValue_Entrance {
            get {
                return ResourceManager.GetString("DoorSideValue_Entrance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exit.
        /// </summary>
        internal static string DoorSideValue_Exit {
            get {
                return ResourceManager.GetString("DoorSideValue_Exit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Door '%0$s' door switch type is 'Cut'.
        /// </summary>
        internal static string DoorSwitchCut {
            get {
                return ResourceManager.GetString("DoorSwitchCut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Door '%0$s' door switch type is 'Monitor'.
        /// </summary>
        internal static string DoorSwitchMonitor {
            get {
                return ResourceManager.GetString("DoorSwitchMonitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Door '%0$s' door switch type is 'Shorted'.
        /// </summary>
        internal static string DoorSwitchShorted {
            get {
                return ResourceManager.GetString("DoorSwitchShorted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Door '%0$s' was remotely unlocked via PC.
        /// </summary>
        internal static string DoorUnlockByLink {
            get {
                return ResourceManager.GetString("DoorUnlockByLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Door '%0$s' unlocked locally by operator at '%1$s'..
        /// </summary>
        internal static string DoorUnlockByOperator {
            get {
                return ResourceManager.GetString("DoorUnlockByOperator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Door '%0$s' unused.
        /// </summary>
        internal static string DoorUnused {
            get {
                return ResourceManager.GetString("DoorUnused", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Card '%0$s' denied access at '%2$s', double swipe window set to (%1$s) priority incorrectly..
        /// </summary>
        internal static string DoubbleSwipePriorityFail {
            get {
                return ResourceManager.GetString("DoubbleSwipePriorityFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Card '%0$s' presented at reader '%1$s', start double swipe window.
        /// </summary>
        internal static string DoubleSwipe {
            get {
                return ResourceManager.GetString("DoubleSwipe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Card '%0$s' denied access at '%2$s', double swipe window (%1$s) time out..
        /// </summary>
        internal static string DoubleSwipeFail {
            get {
                return ResourceManager.GetString("DoubleSwipeFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double swipe for reader &apos;{0}&apos; with following cards: {1}, {2}, {3}, {4}, {5}, {6}..
        /// </summary>
        internal static string DoubleSwipeFormatString_0 {
            get {
                return ResourceManager.GetString("DoubleSwipeFormatString_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Door '%0$s' being locked by second card '%1$s'.
        /// </summary>
        internal static string DoubleSwipeLock {
            get {
                return ResourceManager.GetString("DoubleSwipeLock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Door &apos;{0}&apos; being unlocked by second card &apos;{1}&apos;..
        /// </summary>
        internal static string DoubleSwipeUnlock {
            get {
                return ResourceManager.GetString("DoubleSwipeUnlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download aborted by operator at '%5$s'. Download type '%4$s', current status reports '%3$s', the number of available download bytes is '%2$s', of '%1$s' bytes downloaded..
        /// </summary>
        internal static string DownloadAborted {
            get {
                return ResourceManager.GetString("DownloadAborted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Downloading of CA certificate completed..
        /// </summary>
        internal static string DownloadCACompleted {
            get {
                return ResourceManager.GetString("DownloadCACompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Downloading of CA certificate failed..
        /// </summary>
        internal static string DownloadCAFailed {
            get {
                return ResourceManager.GetString("DownloadCAFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Downloading of CA certificate started..
        /// </summary>
        internal static string DownloadCAStarted {
            get {
                return ResourceManager.GetString("DownloadCAStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Downloading of certificate completed..
        /// </summary>
        internal static string DownloadCertificateCompleted {
            get {
                return ResourceManager.GetString("DownloadCertificateCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Downloading of certificate failed..
        /// </summary>
        internal static string DownloadCertificateFailed {
            get {
                return ResourceManager.GetString("DownloadCertificateFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Downloading of certificate started..
        /// </summary>
        internal static string DownloadCertificateStarted {
            get {
                return ResourceManager.GetString("DownloadCertificateStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Downloading clearances.
        /// </summary>
        internal static string DownloadClearances {
            get {
                return ResourceManager.GetString("DownloadClearances", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download completed, downloading took %0$s, %1$s second(s).
        /// </summary>
        internal static string DownloadCompleted {
            get {
                return ResourceManager.GetString("DownloadCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Downloading controller information.
        /// </summary>
        internal static string DownloadController {
            get {
                return ResourceManager.GetString("DownloadController", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Downloading doors.
        /// </summary>
        internal static string DownloadDoors {
            get {
                return ResourceManager.GetString("DownloadDoors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download due to audit data in panel..
        /// </summary>
        internal static string DownloadDueToAuditData {
            get {
                return ResourceManager.GetString("DownloadDueToAuditData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download due to panel/sector identity change detected (CHUID)..
        /// </summary>
        internal static string DownloadDueToChuidChanged {
            get {
                return ResourceManager.GetString("DownloadDueToChuidChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download due to communication restored..
        /// </summary>
        internal static string DownloadDueToCommRestored {
            get {
                return ResourceManager.GetString("DownloadDueToCommRestored", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download due to panel data not encrypted..
        /// </summary>
        internal static string DownloadDueToDataNotEncrypted {
            get {
                return ResourceManager.GetString("DownloadDueToDataNotEncrypted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download due to device driver or altera the last shutdown was due to an unexpected power down..
        /// </summary>
        internal static string DownloadDueToDriverAbnormalShutdown {
            get {
                return ResourceManager.GetString("DownloadDueToDriverAbnormalShutdown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download due to panel data encryption key changed..
        /// </summary>
        internal static string DownloadDueToEncryptionOff {
            get {
                return ResourceManager.GetString("DownloadDueToEncryptionOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download due to panel reset and panel data not encrypted..
        /// </summary>
        internal static string DownloadDueToEncryptionOffAndDataNotEncrypted {
            get {
                return ResourceManager.GetString("DownloadDueToEncryptionOffAndDataNotEncrypted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download due to new master..
        /// </summary>
        internal static string DownloadDueToNewMaste {
            get {
                return ResourceManager.GetString("DownloadDueToNewMaste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download due to panel becomming online..
        /// </summary>
        internal static string DownloadDueToOnline {
            get {
                return ResourceManager.GetString("DownloadDueToOnline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download due to pending download..
        /// </summary>
        internal static string DownloadDueToOutstandingDownload {
            get {
                return ResourceManager.GetString("DownloadDueToOutstandingDownload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download due to panel address changed..
        /// </summary>
        internal static string DownloadDueToPanelAddressChanged {
            get {
                return ResourceManager.GetString("DownloadDueToPanelAddressChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download due to panel initialized..
        /// </summary>
        internal static string DownloadDueToPanelInitialized {
            get {
                return ResourceManager.GetString("DownloadDueToPanelInitialized", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download due to panel reset..
        /// </summary>
        internal static string DownloadDueToPanelReset {
            get {
                return ResourceManager.GetString("DownloadDueToPanelReset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download due to communication interface enabled..
        /// </summary>
        internal static string DownloadDueToPortEnabled {
            get {
                return ResourceManager.GetString("DownloadDueToPortEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Downloading failure, Host does not response (Signature &apos;HM&apos; expected).
        /// </summary>
        internal static string DownloadFailed {
            get {
                return ResourceManager.GetString("DownloadFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Downloading holidays.
        /// </summary>
        internal static string DownloadHolidays {
            get {
                return ResourceManager.GetString("DownloadHolidays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Incremental personnel download.
        /// </summary>
        internal static string DownloadIncrementalPersonnelChanges {
            get {
                return ResourceManager.GetString("DownloadIncrementalPersonnelChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Downloading inputs.
        /// </summary>
        internal static string DownloadInputs {
            get {
                return ResourceManager.GetString("DownloadInputs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Downloading outputs.
        /// </summary>
        internal static string DownloadOutputs {
            get {
                return ResourceManager.GetString("DownloadOutputs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Downloading personnel.
        /// </summary>
        internal static string DownloadPersonnel {
            get {
                return ResourceManager.GetString("DownloadPersonnel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Downloading schedules.
        /// </summary>
        internal static string DownloadSchedules {
            get {
                return ResourceManager.GetString("DownloadSchedules", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Downloading data started..
        /// </summary>
        internal static string DownloadStarted {
            get {
                return ResourceManager.GetString("DownloadStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Downloading failure, %1$s unit is full.
        /// </summary>
        internal static string DownloadUnitIsFull {
            get {
                return ResourceManager.GetString("DownloadUnitIsFull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Door '%0$s' A SIDE is %1$s and B SIDE is %2$s.
        /// </summary>
        internal static string DSMSideA {
            get {
                return ResourceManager.GetString("DSMSideA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Door '%0$s' B SIDE is %2$s and A SIDE is %1$s.
        /// </summary>
        internal static string DSMSideB {
            get {
                return ResourceManager.GetString("DSMSideB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duress detected by card %0$s on reader %1$s at %2$s.
        /// </summary>
        internal static string Duress {
            get {
                return ResourceManager.GetString("Duress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dynamic view %0$s.
        /// </summary>
        internal static string DynamicView {
            get {
                return ResourceManager.GetString("DynamicView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Earth is restored to normal for the ASI %0$s connected to the Gateway %1$s..
        /// </summary>
        internal static string EarthNormal {
            get {
                return ResourceManager.GetString("EarthNormal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Earth is in trouble for the ASI %0$s connected to the Gateway %1$s..
        /// </summary>
        internal static string EarthTrouble {
            get {
                return ResourceManager.GetString("EarthTrouble", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ECC bit errors not corrected.
        /// </summary>
        internal static string ECCBitErrorsNotCorrected {
            get {
                return ResourceManager.GetString("ECCBitErrorsNotCorrected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ECC bit errors not detected.
        /// </summary>
        internal static string ECCBitErrorsNotDetected {
            get {
                return ResourceManager.GetString("ECCBitErrorsNotDetected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edge.
        /// </summary>
        internal static string Edge {
            get {
                return ResourceManager.GetString("Edge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Elevator..
        /// </summary>
        internal static string Elevator {
            get {
                return ResourceManager.GetString("Elevator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Floor %d.
        /// </summary>
        internal static string ElevatorFloor {
            get {
                return ResourceManager.GetString("ElevatorFloor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bitmap.
        /// </summary>
        internal static string EmailBitmapFile {
            get {
                return ResourceManager.GetString("EmailBitmapFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error occurred while approving a pending activity in activity processing rule &apos;{0}&apos; (log id &apos;{1}&apos;, event &apos;{2}&apos;).
        /// </summary>
        internal static string EmailErrorActivity {
            get {
                return ResourceManager.GetString("EmailErrorActivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error occurred while approving a pending activity in activity processing rule &apos;{0}&apos; with issuer &apos;{3}&apos; (log id &apos;{1}&apos;, event &apos;{2}&apos;).
        /// </summary>
        internal static string EmailErrorWithIssuerActivity {
            get {
                return ResourceManager.GetString("EmailErrorWithIssuerActivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to send email..
        /// </summary>
        internal static string EmailFailed {
            get {
                return ResourceManager.GetString("EmailFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Email sent.
        /// </summary>
        internal static string EmailSent {
            get {
                return ResourceManager.GetString("EmailSent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Email service is offline..
        /// </summary>
        internal static string EmailServiceOffline {
            get {
                return ResourceManager.GetString("EmailServiceOffline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Email service is online..
        /// </summary>
        internal static string EmailServiceOnline {
            get {
                return ResourceManager.GetString("EmailServiceOnline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Video.
        /// </summary>
        internal static string EmailVideoFile {
            get {
                return ResourceManager.GetString("EmailVideoFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disabled door switch supervision on input %0$s (door %1$s).
        /// </summary>
        internal static string EnableDoorDSMTamper {
            get {
                return ResourceManager.GetString("EnableDoorDSMTamper", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enabled door forced open alarm on door %0$s.
        /// </summary>
        internal static string EnableDoorForcedAlarm {
            get {
                return ResourceManager.GetString("EnableDoorForcedAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disabled door held open alarm on door %0$s.
        /// </summary>
        internal static string EnableDoorHeldAlarm {
            get {
                return ResourceManager.GetString("EnableDoorHeldAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disabled door lock tamper supervision on port %0$s (door %1$s).
        /// </summary>
        internal static string EnableDoorLockTamper {
            get {
                return ResourceManager.GetString("EnableDoorLockTamper", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disabled door lock unsecured supervision on door %0$s.
        /// </summary>
        internal static string EnableDoorLockUnsecured {
            get {
                return ResourceManager.GetString("EnableDoorLockUnsecured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disabled door forced open alarm on door %0$s.
        /// </summary>
        internal static string EnableDoorOpenAlarm {
            get {
                return ResourceManager.GetString("EnableDoorOpenAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disabled Request To Exit on door %0$s.
        /// </summary>
        internal static string EnableDoorRTE {
            get {
                return ResourceManager.GetString("EnableDoorRTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enabled keypad commands.
        /// </summary>
        internal static string EnableKeypadCommand {
            get {
                return ResourceManager.GetString("EnableKeypadCommand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Encryption error detected by Host, panel encrypt key differs from host encrypt key.
        /// </summary>
        internal static string EncryptionError {
            get {
                return ResourceManager.GetString("EncryptionError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End delete all expired custom clearance.
        /// </summary>
        internal static string EndedRemoveAllExpiredCustomClearance {
            get {
                return ResourceManager.GetString("EndedRemoveAllExpiredCustomClearance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entrance reader %0$s disabled.
        /// </summary>
        internal static string EntranceReaderDisabled {
            get {
                return ResourceManager.GetString("EntranceReaderDisabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entrance reader %0$s enabled.
        /// </summary>
        internal static string EntranceReaderEnabled {
            get {
                return ResourceManager.GetString("EntranceReaderEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ER_BAD_MESSAGE.
        /// </summary>
        internal static string ERBadMessage {
            get {
                return ResourceManager.GetString("ERBadMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error.
        /// </summary>
        internal static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error occurred , no port %0$s.
        /// </summary>
        internal static string ErrorWhileAllocatingPort {
            get {
                return ResourceManager.GetString("ErrorWhileAllocatingPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event unanswered beyond ALARM ACK OVERDUE limit..
        /// </summary>
        internal static string EventAckOverdue {
            get {
                return ResourceManager.GetString("EventAckOverdue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message queue overflow. Event not logged..
        /// </summary>
        internal static string EventBufferFull {
            get {
                return ResourceManager.GetString("EventBufferFull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Controller buffer contains %d messages..
        /// </summary>
        internal static string EventBufferHighWaterMark {
            get {
                return ResourceManager.GetString("EventBufferHighWaterMark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event cleared without answering..
        /// </summary>
        internal static string EventCleared {
            get {
                return ResourceManager.GetString("EventCleared", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm not cleared within specified time after being answered..
        /// </summary>
        internal static string EventClearOverdue {
            get {
                return ResourceManager.GetString("EventClearOverdue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event latched by toggle..
        /// </summary>
        internal static string EventLatchedByToggle {
            get {
                return ResourceManager.GetString("EventLatchedByToggle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error in log paging: Aborting FIFO for unit %0$s, FIFO unit size ( %1$s ) Logical FIFO size ( %2$s ).
        /// </summary>
        internal static string EventLogError {
            get {
                return ResourceManager.GetString("EventLogError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event Priority.
        /// </summary>
        internal static string EventPriority {
            get {
                return ResourceManager.GetString("EventPriority", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Host retrieved all messages in Controller..
        /// </summary>
        internal static string EventQueueEmpty {
            get {
                return ResourceManager.GetString("EventQueueEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Host queue has not been initialized..
        /// </summary>
        internal static string EventQueueFailure {
            get {
                return ResourceManager.GetString("EventQueueFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Host queue is full..
        /// </summary>
        internal static string EventQueueFull {
            get {
                return ResourceManager.GetString("EventQueueFull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Host queue does not contain any message..
        /// </summary>
        internal static string EventQueueNotEmpty {
            get {
                return ResourceManager.GetString("EventQueueNotEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Host queue has overflowed..
        /// </summary>
        internal static string EventQueueOverflow {
            get {
                return ResourceManager.GetString("EventQueueOverflow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event unlatched by toggle..
        /// </summary>
        internal static string EventUnlatchedByToggle {
            get {
                return ResourceManager.GetString("EventUnlatchedByToggle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event Viewer.
        /// </summary>
        internal static string EventViewer {
            get {
                return ResourceManager.GetString("EventViewer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operation successfully completed with the exceptions:.
        /// </summary>
        internal static string Ex {
            get {
                return ResourceManager.GetString("Ex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exit reader %0$s disabled.
        /// </summary>
        internal static string ExitReaderDisabled {
            get {
                return ResourceManager.GetString("ExitReaderDisabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exit reader %0$s enabled.
        /// </summary>
        internal static string ExitReaderEnabled {
            get {
                return ResourceManager.GetString("ExitReaderEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exp Clearance.
        /// </summary>
        internal static string ExpClearance {
            get {
                return ResourceManager.GetString("ExpClearance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expired.
        /// </summary>
        internal static string Expired {
            get {
                return ResourceManager.GetString("Expired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExploreBar.
        /// </summary>
        internal static string ExploreBarViewer {
            get {
                return ResourceManager.GetString("ExploreBarViewer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Explorer Bar.
        /// </summary>
        internal static string ExplorerBarViewer {
            get {
                return ResourceManager.GetString("ExplorerBarViewer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export.
        /// </summary>
        internal static string Export {
            get {
                return ResourceManager.GetString("Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export result: .
        /// </summary>
        internal static string ExportResult {
            get {
                return ResourceManager.GetString("ExportResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export Video.
        /// </summary>
        internal static string ExportVideo {
            get {
                return ResourceManager.GetString("ExportVideo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extended Card.
        /// </summary>
        internal static string ExtendedCard {
            get {
                return ResourceManager.GetString("ExtendedCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to External Reader - %1$s, Status Message - %0$s.
        /// </summary>
        internal static string ExtReaderStatusMsg {
            get {
                return ResourceManager.GetString("ExtReaderStatusMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Facility.
        /// </summary>
        internal static string Facility {
            get {
                return ResourceManager.GetString("Facility", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Facility Code.
        /// </summary>
        internal static string FacilityCode {
            get {
                return ResourceManager.GetString("FacilityCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Facility Credentials.
        /// </summary>
        internal static string FacilityCredentials {
            get {
                return ResourceManager.GetString("FacilityCredentials", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Facility Properties.
        /// </summary>
        internal static string FacilityProperties {
            get {
                return ResourceManager.GetString("FacilityProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download of card data skipping controller templates and firmware image completed..
        /// </summary>
        internal static string FastCardDownloadCompleted {
            get {
                return ResourceManager.GetString("FastCardDownloadCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fast download of card data due to new master..
        /// </summary>
        internal static string FastCardDownloadDueToNewMaster {
            get {
                return ResourceManager.GetString("FastCardDownloadDueToNewMaster", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fast download of card data due to controller becomming online..
        /// </summary>
        internal static string FastCardDownloadDueToOnline {
            get {
                return ResourceManager.GetString("FastCardDownloadDueToOnline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download of card data and skip controller templates and firmware image started..
        /// </summary>
        internal static string FastCardDownloadStarted {
            get {
                return ResourceManager.GetString("FastCardDownloadStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Door '%0$s' pulsed by '%1$s' Password..
        /// </summary>
        internal static string FastFlashByLink {
            get {
                return ResourceManager.GetString("FastFlashByLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Door '%0$s' pulsed by '%1$s'..
        /// </summary>
        internal static string FastFlashByOperator {
            get {
                return ResourceManager.GetString("FastFlashByOperator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fast flash by operator at &apos;%1$s&apos; is completed, all outputs set to &apos;%0$s&apos; state..
        /// </summary>
        internal static string FastFlashCompleted {
            get {
                return ResourceManager.GetString("FastFlashCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fast flash by operator has completed. Outputs unable to be forced..
        /// </summary>
        internal static string FastFlashOutput {
            get {
                return ResourceManager.GetString("FastFlashOutput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output &apos;%0$s&apos; pulsed by &apos;%1$s&apos;.
        /// </summary>
        internal static string FastFlashOutputMomentary {
            get {
                return ResourceManager.GetString("FastFlashOutputMomentary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fast flash by operator has started, all outputs will be set to their specified &apos;%0$s&apos; state..
        /// </summary>
        internal static string FastFlashStarted {
            get {
                return ResourceManager.GetString("FastFlashStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fast flash image download aborted by operator.
        /// </summary>
        internal static string FastImageFlashAborted {
            get {
                return ResourceManager.GetString("FastImageFlashAborted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to reserve port for image fast flash procedure.
        /// </summary>
        internal static string FastImageFlashPortError {
            get {
                return ResourceManager.GetString("FastImageFlashPortError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fault.
        /// </summary>
        internal static string Fault {
            get {
                return ResourceManager.GetString("Fault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fault cleared..
        /// </summary>
        internal static string FaultCleared {
            get {
                return ResourceManager.GetString("FaultCleared", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fire alarm activated, keep all entrance locked while fire alarm is activated..
        /// </summary>
        internal static string FireAlarmActivated {
            get {
                return ResourceManager.GetString("FireAlarmActivated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fire alarm activated, all entrance locks to remain active..
        /// </summary>
        internal static string FireAlarmLockRelease {
            get {
                return ResourceManager.GetString("FireAlarmLockRelease", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fire alarm released, resume normal access control operation..
        /// </summary>
        internal static string FireAlarmReleased {
            get {
                return ResourceManager.GetString("FireAlarmReleased", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Flash image download aborted by operator.
        /// </summary>
        internal static string FlashAborted {
            get {
                return ResourceManager.GetString("FlashAborted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Controller received a flash image with a bad version.
        /// </summary>
        internal static string FlashBadVersion {
            get {
                return ResourceManager.GetString("FlashBadVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Controller successfully received a new flash image.
        /// </summary>
        internal static string FlashCompleted {
            get {
                return ResourceManager.GetString("FlashCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Controller received a flash image with a CRC error.
        /// </summary>
        internal static string FlashCRCError {
            get {
                return ResourceManager.GetString("FlashCRCError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aborting flash image download: there were too many errors.
        /// </summary>
        internal static string FlashError {
            get {
                return ResourceManager.GetString("FlashError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Controller is unable to start, loading backup image.
        /// </summary>
        internal static string FlashFallBackImage {
            get {
                return ResourceManager.GetString("FlashFallBackImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Controller has no DRAM memory memory error..
        /// </summary>
        internal static string FlashNoDramMemory {
            get {
                return ResourceManager.GetString("FlashNoDramMemory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Controller has no flash memory error..
        /// </summary>
        internal static string FlashNoFlashMemory {
            get {
                return ResourceManager.GetString("FlashNoFlashMemory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Controller will not attempt to flash an image not requested.
        /// </summary>
        internal static string FlashNotRequestedFlashImage {
            get {
                return ResourceManager.GetString("FlashNotRequestedFlashImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Flash started.
        /// </summary>
        internal static string FlashStarted {
            get {
                return ResourceManager.GetString("FlashStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string telling that the flash image is too big for the Controller.
        /// </summary>
        internal static string FlashTooBig {
            get {
                return ResourceManager.GetString("FlashTooBig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Floor.
        /// </summary>
        internal static string Floor {
            get {
                return ResourceManager.GetString("Floor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Force arm intrusion zone %d on partition %d.
        /// </summary>
        internal static string ForceArmIntrusionZone {
            get {
                return ResourceManager.GetString("ForceArmIntrusionZone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Format is incorrect or no access to the path %0$s..
        /// </summary>
        internal static string FORMAT_EXCEPTION {
            get {
                return ResourceManager.GetString("FORMAT_EXCEPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Full download of controller information.
        /// </summary>
        internal static string FullControllerDownload {
            get {
                return ResourceManager.GetString("FullControllerDownload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Full download..
        /// </summary>
        internal static string FullDownload {
            get {
                return ResourceManager.GetString("FullDownload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Full download of personnel.
        /// </summary>
        internal static string FullPersonnelDownload {
            get {
                return ResourceManager.GetString("FullPersonnelDownload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GAP-B Lockout grace acknowledgement for '%1$s': %0$s.
        /// </summary>
        internal static string GAPBALockoutGracePersonAcked {
            get {
                return ResourceManager.GetString("GAPBALockoutGracePersonAcked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GAP-B Lockout grace for '%1$s' used: %0$s.
        /// </summary>
        internal static string GAPBALockoutGracePersonUnacked {
            get {
                return ResourceManager.GetString("GAPBALockoutGracePersonUnacked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GAP-B grace event for all cards acknowledged: %0$s.
        /// </summary>
        internal static string GAPBGraceAllAcked {
            get {
                return ResourceManager.GetString("GAPBGraceAllAcked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GAP-B grace event for all cards used : %0$s.
        /// </summary>
        internal static string GAPBGraceAllUnacked {
            get {
                return ResourceManager.GetString("GAPBGraceAllUnacked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GAP-B grace event acknowledgement for %1$s: %0$s.
        /// </summary>
        internal static string GAPBGracePersonAcked {
            get {
                return ResourceManager.GetString("GAPBGracePersonAcked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GAP-B grace event for %1$s: %0$s.
        /// </summary>
        internal static string GAPBGracePersonUnacked {
            get {
                return ResourceManager.GetString("GAPBGracePersonUnacked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GAP-B grace event applied to system: %0$s.
        /// </summary>
        internal static string GAPBGraceSystem {
            get {
                return ResourceManager.GetString("GAPBGraceSystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GAP-B reset event acknowledgement for %1$s: %0$s.
        /// </summary>
        internal static string GAPBResetOwnerAcked {
            get {
                return ResourceManager.GetString("GAPBResetOwnerAcked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GAPB Reset event for %1$s: %0$s.
        /// </summary>
        internal static string GAPBResetOwnerUnacked {
            get {
                return ResourceManager.GetString("GAPBResetOwnerUnacked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GAP-B reset event applied to system: %0$s.
        /// </summary>
        internal static string GAPBResetSystem {
            get {
                return ResourceManager.GetString("GAPBResetSystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Low battery detected for the Gateway %0$s.
        /// </summary>
        internal static string GatewayLowBattery {
            get {
                return ResourceManager.GetString("GatewayLowBattery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Low battery detection is cleared for the Gateway %0$s.
        /// </summary>
        internal static string GatewayLowBatteryRestored {
            get {
                return ResourceManager.GetString("GatewayLowBatteryRestored", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to General alarm triggered, please release all locked access doors to properly support emergency personnel evacuation..
        /// </summary>
        internal static string GeneralLockRelease {
            get {
                return ResourceManager.GetString("GeneralLockRelease", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grace All.
        /// </summary>
        internal static string GraceAll {
            get {
                return ResourceManager.GetString("GraceAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grace All Cards.
        /// </summary>
        internal static string GraceCard {
            get {
                return ResourceManager.GetString("GraceCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grace Carpool.
        /// </summary>
        internal static string GraceCarpool {
            get {
                return ResourceManager.GetString("GraceCarpool", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diagram.
        /// </summary>
        internal static string Graphic {
            get {
                return ResourceManager.GetString("Graphic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grounded Loop detected for ASI %0$s connected to the Gateway %1$s..
        /// </summary>
        internal static string GroundedLoop {
            get {
                return ResourceManager.GetString("GroundedLoop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grounded Loop cleared for ASI %0$s connected to the Gateway %1$s..
        /// </summary>
        internal static string GroundedLoopCleared {
            get {
                return ResourceManager.GetString("GroundedLoopCleared", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group.
        /// </summary>
        internal static string Group {
            get {
                return ResourceManager.GetString("Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group Access.
        /// </summary>
        internal static string GroupAccess {
            get {
                return ResourceManager.GetString("GroupAccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group Data Query.
        /// </summary>
        internal static string GroupDataQuery {
            get {
                return ResourceManager.GetString("GroupDataQuery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group Member.
        /// </summary>
        internal static string GroupMember {
            get {
                return ResourceManager.GetString("GroupMember", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gateway %0$s disconnected..
        /// </summary>
        internal static string GSDisconnected {
            get {
                return ResourceManager.GetString("GSDisconnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Guard Tour.
        /// </summary>
        internal static string GuardTour {
            get {
                return ResourceManager.GetString("GuardTour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error occurs while handling Gateway %0$s information..
        /// </summary>
        internal static string HandlingVenderInfoError {
            get {
                return ResourceManager.GetString("HandlingVenderInfoError", resourceCulture);
            }
        }
        
        internal static string HardwareDemusterAll {
            get {
                return ResourceManager.GetString("HardwareDemusterAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hardware demuster reset on IST residing on FCPool 0x%0$02X. The demuster reset was instigated by host &apos;%1$s&apos;. Demuster for Area %4$s (0x%5$02X), hardware %6$s..
        /// </summary>
        internal static string HardwareDemusterOneArea {
            get {
                return ResourceManager.GetString("HardwareDemusterOneArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hardware.
        /// </summary>
        internal static string HardwareFolder {
            get {
                return ResourceManager.GetString("HardwareFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hardware &apos;%0$s&apos; on port &apos;%1$s&apos; was reset..
        /// </summary>
        internal static string HardwareReset {
            get {
                return ResourceManager.GetString("HardwareReset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to High assurance reader &apos;{0}&apos;: operation mode changed to Elevated secure. Credentials: card &apos;{1}&apos;, PIN &apos;{2}&apos;, biometrics &apos;{3}&apos;..
        /// </summary>
        internal static string HighAssuranceReaderOperationModeElevatedSecure {
            get {
                return ResourceManager.GetString("HighAssuranceReaderOperationModeElevatedSecure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to High assurance reader &apos;{0}&apos;: operation mode changed to Normal..
        /// </summary>
        internal static string HighAssuranceReaderOperationModeNormal {
            get {
                return ResourceManager.GetString("HighAssuranceReaderOperationModeNormal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HMAC.
        /// </summary>
        internal static string HMAC {
            get {
                return ResourceManager.GetString("HMAC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Holiday.
        /// </summary>
        internal static string Holiday {
            get {
                return ResourceManager.GetString("Holiday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Host.
        /// </summary>
        internal static string Host {
            get {
                return ResourceManager.GetString("Host", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Host has no CA certificate. Please use Generate Certificate wizard before proceed further to establish connection..
        /// </summary>
        internal static string HostCACertificateNotGenerated {
            get {
                return ResourceManager.GetString("HostCACertificateNotGenerated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Host has no certificate. Please use Generate Certificate wizard before proceed further to establish connection..
        /// </summary>
        internal static string HostCertificateNotGenerated {
            get {
                return ResourceManager.GetString("HostCertificateNotGenerated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Host demuster sequence on controller %0$s completed.
        /// </summary>
        internal static string HostDemusterCompleted {
            get {
                return ResourceManager.GetString("HostDemusterCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Host demuster sequence on controller %0$s started.
        /// </summary>
        internal static string HostDemusterStarted {
            get {
                return ResourceManager.GetString("HostDemusterStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Host Initase Connection completed..
        /// </summary>
        internal static string HostInitConnectioCompleted {
            get {
                return ResourceManager.GetString("HostInitConnectioCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Host Initase Connection failed..
        /// </summary>
        internal static string HostInitConnectionFailure {
            get {
                return ResourceManager.GetString("HostInitConnectionFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Host Initase Connection started..
        /// </summary>
        internal static string HostInitConnectionStarted {
            get {
                return ResourceManager.GetString("HostInitConnectionStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove personnel from Host completed..
        /// </summary>
        internal static string HostRemovePersonnelFinished {
            get {
                return ResourceManager.GetString("HostRemovePersonnelFinished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove personnel from Host in progress..
        /// </summary>
        internal static string HostRemovePersonnelStarted {
            get {
                return ResourceManager.GetString("HostRemovePersonnelStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Illegal RejectCode received %d.
        /// </summary>
        internal static string IllegalRejectCode {
            get {
                return ResourceManager.GetString("IllegalRejectCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Images.
        /// </summary>
        internal static string Images {
            get {
                return ResourceManager.GetString("Images", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Using Port %1$s, Controller %0$s will be removed from visualisation panel..
        /// </summary>
        internal static string ImportException {
            get {
                return ResourceManager.GetString("ImportException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import/Export Activity.
        /// </summary>
        internal static string ImportExportStatus {
            get {
                return ResourceManager.GetString("ImportExportStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import aborted: Expected folder &apos;{0}&apos; to contain a subfolder with the same name as the source backup. Got &apos;{1}&apos;..
        /// </summary>
        internal static string ImportMissingFolder {
            get {
                return ResourceManager.GetString("ImportMissingFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import result: .
        /// </summary>
        internal static string ImportResult {
            get {
                return ResourceManager.GetString("ImportResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import Video.
        /// </summary>
        internal static string ImportVideo {
            get {
                return ResourceManager.GetString("ImportVideo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In.
        /// </summary>
        internal static string In {
            get {
                return ResourceManager.GetString("In", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inactive.
        /// </summary>
        internal static string Inactive {
            get {
                return ResourceManager.GetString("Inactive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inbound reader &apos;{0}&apos; reach consecutive reject limit. Credentials: card &apos;{1}&apos;, PIN &apos;{2}&apos;, biometrics &apos;{3}&apos;.
        /// </summary>
        internal static string InboundReaderReachConsecutiveRejectLimit {
            get {
                return ResourceManager.GetString("InboundReaderReachConsecutiveRejectLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Incremental personnel download.
        /// </summary>
        internal static string IncrementalPersonnelDownload {
            get {
                return ResourceManager.GetString("IncrementalPersonnelDownload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In direction.
        /// </summary>
        internal static string InDirection {
            get {
                return ResourceManager.GetString("InDirection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In directional input.
        /// </summary>
        internal static string InDirectionalInput {
            get {
                return ResourceManager.GetString("InDirectionalInput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In Partition.
        /// </summary>
        internal static string InPartition {
            get {
                return ResourceManager.GetString("InPartition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In Port.
        /// </summary>
        internal static string Inport {
            get {
                return ResourceManager.GetString("Inport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import result: .
        /// </summary>
        internal static string InportResult {
            get {
                return ResourceManager.GetString("InportResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input.
        /// </summary>
        internal static string Input {
            get {
                return ResourceManager.GetString("Input", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input &apos;%0$s&apos; has been found to be abnormal..
        /// </summary>
        internal static string InputAbnormal {
            get {
                return ResourceManager.GetString("InputAbnormal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linked input &apos;{3}&apos; is CUT due to input &apos;{0}&apos; current state is CUT..
        /// </summary>
        internal static string InputCut {
            get {
                return ResourceManager.GetString("InputCut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input &apos;{0}&apos; is positioning LINK OFF.
        /// </summary>
        internal static string InputLinkOff {
            get {
                return ResourceManager.GetString("InputLinkOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input &apos;{0}&apos; is positioning LINK ON.
        /// </summary>
        internal static string InputLinkOn {
            get {
                return ResourceManager.GetString("InputLinkOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input &apos;{0}&apos; status restored to normal..
        /// </summary>
        internal static string InputNormal {
            get {
                return ResourceManager.GetString("InputNormal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linked input &apos;{3}&apos; is SHORT due to input &apos;{0}&apos; current state is SHORT..
        /// </summary>
        internal static string InputShort {
            get {
                return ResourceManager.GetString("InputShort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input &apos;{0}&apos; status ignored unwanted...
        /// </summary>
        internal static string InputStatusIgnored {
            get {
                return ResourceManager.GetString("InputStatusIgnored", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Instructions and video...
        /// </summary>
        internal static string InstructionsDecoratation {
            get {
                return ResourceManager.GetString("InstructionsDecoratation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intellex action.
        /// </summary>
        internal static string IntellexVideoAction {
            get {
                return ResourceManager.GetString("IntellexVideoAction", resourceCulture);
            }
        }
    }
}
