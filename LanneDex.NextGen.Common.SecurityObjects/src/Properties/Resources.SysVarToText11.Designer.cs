namespace LanneDex.NextGen.Common.SecurityObjects.Properties {
    internal partial class Resources {
        
        internal static string SysVarDescHostCertificateSigningRequestPort {
            get {
                return ResourceManager.GetString("SysVarDescHostCertificateSigningRequestPort", resourceCulture);
            }
        }
        
        internal static string SysVarDescHoursOfDownTimeRequireFullDownload {
            get {
                return ResourceManager.GetString("SysVarDescHoursOfDownTimeRequireFullDownload", resourceCulture);
            }
        }
        
        internal static string SysVarDescImportResultLogFileDirectory {
            get {
                return ResourceManager.GetString("SysVarDescImportResultLogFileDirectory", resourceCulture);
            }
        }
        
        internal static string SysVarDescImportWatcherDirectory {
            get {
                return ResourceManager.GetString("SysVarDescImportWatcherDirectory", resourceCulture);
            }
        }
        
        internal static string SysVarDescImportWatcherObjectName {
            get {
                return ResourceManager.GetString("SysVarDescImportWatcherObjectName", resourceCulture);
            }
        }
        
        internal static string SysVarDescISCSimultaneousDownloading {
            get {
                return ResourceManager.GetString("SysVarDescISCSimultaneousDownloading", resourceCulture);
            }
        }
        
        internal static string SysVarDescIssueCodeLength {
            get {
                return ResourceManager.GetString("SysVarDescIssueCodeLength", resourceCulture);
            }
        }
        
        internal static string SysVarDesciSTARActivityMessageQueueSize {
            get {
                return ResourceManager.GetString("SysVarDesciSTARActivityMessageQueueSize", resourceCulture);
            }
        }
        
        internal static string SysVarDesciSTARDialupDomain {
            get {
                return ResourceManager.GetString("SysVarDesciSTARDialupDomain", resourceCulture);
            }
        }
        
        internal static string SysVarDesciSTARDialupPassword {
            get {
                return ResourceManager.GetString("SysVarDesciSTARDialupPassword", resourceCulture);
            }
        }
        
        internal static string SysVarDesciSTARDialupUserName {
            get {
                return ResourceManager.GetString("SysVarDesciSTARDialupUserName", resourceCulture);
            }
        }
        
        internal static string SysVarDesciSTARGlobalAntipassbackcomm {
            get {
                return ResourceManager.GetString("SysVarDesciSTARGlobalAntipassbackcomm", resourceCulture);
            }
        }
        
        internal static string SysVarDesciStarHostPort {
            get {
                return ResourceManager.GetString("SysVarDesciStarHostPort", resourceCulture);
            }
        }
        
        internal static string SysVarDesciSTARJournalOccuranceDifferenceRange {
            get {
                return ResourceManager.GetString("SysVarDesciSTARJournalOccuranceDifferenceRange", resourceCulture);
            }
        }
        
        internal static string SysVarDesciSTARReaderLEDBeepPatterns {
            get {
                return ResourceManager.GetString("SysVarDesciSTARReaderLEDBeepPatterns", resourceCulture);
            }
        }
        
        internal static string SysVarDesciStarSimultaneousRegularPersonnelDownloading {
            get {
                return ResourceManager.GetString("SysVarDesciStarSimultaneousRegularPersonnelDownloading", resourceCulture);
            }
        }
        
        internal static string SysVarDescIsUsingActivationDates {
            get {
                return ResourceManager.GetString("SysVarDescIsUsingActivationDates", resourceCulture);
            }
        }
        
        internal static string SysVarDescIsUsingDeactivationDates {
            get {
                return ResourceManager.GetString("SysVarDescIsUsingDeactivationDates", resourceCulture);
            }
        }
        
        internal static string SysVarDescJournalAutoLogManagement {
            get {
                return ResourceManager.GetString("SysVarDescJournalAutoLogManagement", resourceCulture);
            }
        }
        
        internal static string SysVarDescJournalLogManagementBackupPath {
            get {
                return ResourceManager.GetString("SysVarDescJournalLogManagementBackupPath", resourceCulture);
            }
        }
        
        internal static string SysVarDescJournalSQLDataFilePath {
            get {
                return ResourceManager.GetString("SysVarDescJournalSQLDataFilePath", resourceCulture);
            }
        }
        
        internal static string SysVarDescJournalSQLLogFilePath {
            get {
                return ResourceManager.GetString("SysVarDescJournalSQLLogFilePath", resourceCulture);
            }
        }
        
        internal static string SysVarDescJournalSwitchTime {
            get {
                return ResourceManager.GetString("SysVarDescJournalSwitchTime", resourceCulture);
            }
        }
        
        internal static string SysVarDescJournalVolumeSize {
            get {
                return ResourceManager.GetString("SysVarDescJournalVolumeSize", resourceCulture);
            }
        }
        
        internal static string SysVarDescKeepDisarmedEventActive {
            get {
                return ResourceManager.GetString("SysVarDescKeepDisarmedEventActive", resourceCulture);
            }
        }
        
        internal static string SysVarDescLastOperatorLogout {
            get {
                return ResourceManager.GetString("SysVarDescLastOperatorLogout", resourceCulture);
            }
        }
        
        internal static string SysVarDescLogMessageBackupPath {
            get {
                return ResourceManager.GetString("SysVarDescLogMessageBackupPath", resourceCulture);
            }
        }
        
        internal static string SysVarDescMaxCardsPerPerson {
            get {
                return ResourceManager.GetString("SysVarDescMaxCardsPerPerson", resourceCulture);
            }
        }
        
        internal static string SysVarDescMaxClearancesPerApcDownload {
            get {
                return ResourceManager.GetString("SysVarDescMaxClearancesPerApcDownload", resourceCulture);
            }
        }
        
        internal static string SysVarDescMaxClearPerPerson {
            get {
                return ResourceManager.GetString("SysVarDescMaxClearPerPerson", resourceCulture);
            }
        }
        
        internal static string SysVarDescMaxCustomClearPerPerson {
            get {
                return ResourceManager.GetString("SysVarDescMaxCustomClearPerPerson", resourceCulture);
            }
        }
        
        internal static string SysVarDescMaxDaysInJournal {
            get {
                return ResourceManager.GetString("SysVarDescMaxDaysInJournal", resourceCulture);
            }
        }
        
        internal static string SysVarDescMaximumCleanupPersonnelNumber {
            get {
                return ResourceManager.GetString("SysVarDescMaximumCleanupPersonnelNumber", resourceCulture);
            }
        }
        
        internal static string SysVarDescMaximumMessageSizeAudit {
            get {
                return ResourceManager.GetString("SysVarDescMaximumMessageSizeAudit", resourceCulture);
            }
        }
        
        internal static string SysVarDescMaximumMessageSizeJournal {
            get {
                return ResourceManager.GetString("SysVarDescMaximumMessageSizeJournal", resourceCulture);
            }
        }
        
        internal static string SysVarDescMaximumSizeForEntireJournal {
            get {
                return ResourceManager.GetString("SysVarDescMaximumSizeForEntireJournal", resourceCulture);
            }
        }
        
        internal static string SysVarDescMaximumVisitorCount {
            get {
                return ResourceManager.GetString("SysVarDescMaximumVisitorCount", resourceCulture);
            }
        }
        
        internal static string SysVarDescMaxIssueCode {
            get {
                return ResourceManager.GetString("SysVarDescMaxIssueCode", resourceCulture);
            }
        }
        
        internal static string SysVarDescMaxNumberOfApcClearances {
            get {
                return ResourceManager.GetString("SysVarDescMaxNumberOfApcClearances", resourceCulture);
            }
        }
        
        internal static string SysVarDescMaxUltraPersonFastDownload {
            get {
                return ResourceManager.GetString("SysVarDescMaxUltraPersonFastDownload", resourceCulture);
            }
        }
        
        internal static string SysVarDescMessageDateTimeTooOldThreshold {
            get {
                return ResourceManager.GetString("SysVarDescMessageDateTimeTooOldThreshold", resourceCulture);
            }
        }
        
        internal static string SysVarDescMessageEncryption {
            get {
                return ResourceManager.GetString("SysVarDescMessageEncryption", resourceCulture);
            }
        }
        
        internal static string SysVarDescMinNumberOfChangesRequireFullDownload {
            get {
                return ResourceManager.GetString("SysVarDescMinNumberOfChangesRequireFullDownload", resourceCulture);
            }
        }
        
        internal static string SysVarDescMinOccRestrictionAllowExit {
            get {
                return ResourceManager.GetString("SysVarDescMinOccRestrictionAllowExit", resourceCulture);
            }
        }
        
        internal static string SysVarDescMinutesBetweenSendingDateTime {
            get {
                return ResourceManager.GetString("SysVarDescMinutesBetweenSendingDateTime", resourceCulture);
            }
        }
        
        internal static string SysVarDescMobileAlertEvent {
            get {
                return ResourceManager.GetString("SysVarDescMobileAlertEvent", resourceCulture);
            }
        }
        
        internal static string SysVarDescMobileAlertURL {
            get {
                return ResourceManager.GetString("SysVarDescMobileAlertURL", resourceCulture);
            }
        }
        
        internal static string SysVarDescMobileCloudInviteBody {
            get {
                return ResourceManager.GetString("SysVarDescMobileCloudInviteBody", resourceCulture);
            }
        }
        
        internal static string SysVarDescMobileCloudInviteReplyTo {
            get {
                return ResourceManager.GetString("SysVarDescMobileCloudInviteReplyTo", resourceCulture);
            }
        }
        
        internal static string SysVarDescMobileCloudInviteTitle {
            get {
                return ResourceManager.GetString("SysVarDescMobileCloudInviteTitle", resourceCulture);
            }
        }
        
        internal static string SysVarDescMultipleFlashingReaderLEDsRotate {
            get {
                return ResourceManager.GetString("SysVarDescMultipleFlashingReaderLEDsRotate", resourceCulture);
            }
        }
        
        internal static string SysVarDescNextCardTime {
            get {
                return ResourceManager.GetString("SysVarDescNextCardTime", resourceCulture);
            }
        }
        
        internal static string SysVarDescNonAlarmInputReportFlag {
            get {
                return ResourceManager.GetString("SysVarDescNonAlarmInputReportFlag", resourceCulture);
            }
        }
        
        internal static string SysVarDescNumberApcSimultaneousPersonnelDownload {
            get {
                return ResourceManager.GetString("SysVarDescNumberApcSimultaneousPersonnelDownload", resourceCulture);
            }
        }
        
        internal static string SysVarDescNumberDaysForEntireJournal {
            get {
                return ResourceManager.GetString("SysVarDescNumberDaysForEntireJournal", resourceCulture);
            }
        }
        
        internal static string SysVarDescNumberOfDaysToStoreAudit {
            get {
                return ResourceManager.GetString("SysVarDescNumberOfDaysToStoreAudit", resourceCulture);
            }
        }
        
        internal static string SysVarDescNumberOfDaysToStoreJournal {
            get {
                return ResourceManager.GetString("SysVarDescNumberOfDaysToStoreJournal", resourceCulture);
            }
        }
        
        internal static string SysVarDescNumberOfDoorReaderConsecutiveRejectsCauseEvent {
            get {
                return ResourceManager.GetString("SysVarDescNumberOfDoorReaderConsecutiveRejectsCauseEvent", resourceCulture);
            }
        }
        
        internal static string SysVarDescObjectSelectionThreshold {
            get {
                return ResourceManager.GetString("SysVarDescObjectSelectionThreshold", resourceCulture);
            }
        }
        
        internal static string SysVarDescOverrideEmailDomain {
            get {
                return ResourceManager.GetString("SysVarDescOverrideEmailDomain", resourceCulture);
            }
        }
        
        internal static string SysVarDescPanelCertificateSigningListenPort {
            get {
                return ResourceManager.GetString("SysVarDescPanelCertificateSigningListenPort", resourceCulture);
            }
        }
        
        internal static string SysVarDescPendingRequestActiveInterval {
            get {
                return ResourceManager.GetString("SysVarDescPendingRequestActiveInterval", resourceCulture);
            }
        }
        
        internal static string SysVarDescPersonnelCleanupSchedule {
            get {
                return ResourceManager.GetString("SysVarDescPersonnelCleanupSchedule", resourceCulture);
            }
        }
        
        internal static string SysVarDescPersonnelCountRefreshTime {
            get {
                return ResourceManager.GetString("SysVarDescPersonnelCountRefreshTime", resourceCulture);
            }
        }
        
        internal static string SysVarDescPersonnelFastDownloadPort {
            get {
                return ResourceManager.GetString("SysVarDescPersonnelFastDownloadPort", resourceCulture);
            }
        }
        
        internal static string SysVarDescPersonnelFieldAuditing {
            get {
                return ResourceManager.GetString("SysVarDescPersonnelFieldAuditing", resourceCulture);
            }
        }
        
        internal static string SysVarDescPersonnelQuickSearchField1 {
            get {
                return ResourceManager.GetString("SysVarDescPersonnelQuickSearchField1", resourceCulture);
            }
        }
        
        internal static string SysVarDescPersonnelQuickSearchField2 {
            get {
                return ResourceManager.GetString("SysVarDescPersonnelQuickSearchField2", resourceCulture);
            }
        }
        
        internal static string SysVarDescPersonnelQuickSearchFields {
            get {
                return ResourceManager.GetString("SysVarDescPersonnelQuickSearchFields", resourceCulture);
            }
        }
        
        internal static string SysVarDescPersonnelSmartIDMode {
            get {
                return ResourceManager.GetString("SysVarDescPersonnelSmartIDMode", resourceCulture);
            }
        }
        
        internal static string SysVarDescPINLength {
            get {
                return ResourceManager.GetString("SysVarDescPINLength", resourceCulture);
            }
        }
        
        internal static string SysVarDescPrevDoorsReplayNum {
            get {
                return ResourceManager.GetString("SysVarDescPrevDoorsReplayNum", resourceCulture);
            }
        }
        
        internal static string SysVarDescPrevPersonnelReplayNum {
            get {
                return ResourceManager.GetString("SysVarDescPrevPersonnelReplayNum", resourceCulture);
            }
        }
        
        internal static string SysVarDescPrompt1CodeLength {
            get {
                return ResourceManager.GetString("SysVarDescPrompt1CodeLength", resourceCulture);
            }
        }
        
        internal static string SysVarDescPrompt2CodeLength {
            get {
                return ResourceManager.GetString("SysVarDescPrompt2CodeLength", resourceCulture);
            }
        }
        
        internal static string SysVarDescQueuePriorityThreshold {
            get {
                return ResourceManager.GetString("SysVarDescQueuePriorityThreshold", resourceCulture);
            }
        }
        
        internal static string SysVarDescRecordFacilityCode {
            get {
                return ResourceManager.GetString("SysVarDescRecordFacilityCode", resourceCulture);
            }
        }
        
        internal static string SysVarDescReportPageLimit {
            get {
                return ResourceManager.GetString("SysVarDescReportPageLimit", resourceCulture);
            }
        }
        
        internal static string SysVarDescReportResultDirectory {
            get {
                return ResourceManager.GetString("SysVarDescReportResultDirectory", resourceCulture);
            }
        }
        
        internal static string SysVarDescReportSizeLimit {
            get {
                return ResourceManager.GetString("SysVarDescReportSizeLimit", resourceCulture);
            }
        }
        
        internal static string SysVarDescRespectAllHolidayGroups {
            get {
                return ResourceManager.GetString("SysVarDescRespectAllHolidayGroups", resourceCulture);
            }
        }
        
        internal static string SysVarDescReviewEmailAdvanceNotice {
            get {
                return ResourceManager.GetString("SysVarDescReviewEmailAdvanceNotice", resourceCulture);
            }
        }
        
        internal static string SysVarDescSchedulesRespectAllHolidayGroupsInPartition {
            get {
                return ResourceManager.GetString("SysVarDescSchedulesRespectAllHolidayGroupsInPartition", resourceCulture);
            }
        }
        
        internal static string SysVarDescSenderEmailAddress {
            get {
                return ResourceManager.GetString("SysVarDescSenderEmailAddress", resourceCulture);
            }
        }
        
        internal static string SysVarDescShowAmberLEDwhileIdle {
            get {
                return ResourceManager.GetString("SysVarDescShowAmberLEDwhileIdle", resourceCulture);
            }
        }
        
        internal static string SysVarDescShowSmartCardConfirmation {
            get {
                return ResourceManager.GetString("SysVarDescShowSmartCardConfirmation", resourceCulture);
            }
        }
        
        internal static string SysVarDescSignedCertificateExpiringDays {
            get {
                return ResourceManager.GetString("SysVarDescSignedCertificateExpiringDays", resourceCulture);
            }
        }
        
        internal static string SysVarDescSizeOfCardNumber {
            get {
                return ResourceManager.GetString("SysVarDescSizeOfCardNumber", resourceCulture);
            }
        }
        
        internal static string SysVarDescSoonToExpireInterval {
            get {
                return ResourceManager.GetString("SysVarDescSoonToExpireInterval", resourceCulture);
            }
        }
        
        internal static string SysVarDescStandardClientReservation {
            get {
                return ResourceManager.GetString("SysVarDescStandardClientReservation", resourceCulture);
            }
        }
        
        internal static string SysVarDescSwipeAndShowTimeout {
            get {
                return ResourceManager.GetString("SysVarDescSwipeAndShowTimeout", resourceCulture);
            }
        }
        
        internal static string SysVarDescSystemDatabaseBackupPath {
            get {
                return ResourceManager.GetString("SysVarDescSystemDatabaseBackupPath", resourceCulture);
            }
        }
        
        internal static string SysVarDescTemporaryCredentialActivationDefault {
            get {
                return ResourceManager.GetString("SysVarDescTemporaryCredentialActivationDefault", resourceCulture);
            }
        }
        
        internal static string SysVarDescThresholdToUseFastDownload {
            get {
                return ResourceManager.GetString("SysVarDescThresholdToUseFastDownload", resourceCulture);
            }
        }
        
        internal static string SysVarDescTimeSpanOfExpiration {
            get {
                return ResourceManager.GetString("SysVarDescTimeSpanOfExpiration", resourceCulture);
            }
        }
        
        internal static string SysVarDescTimeSpanOfExpirationBaseProperty {
            get {
                return ResourceManager.GetString("SysVarDescTimeSpanOfExpirationBaseProperty", resourceCulture);
            }
        }
        
        internal static string SysVarDescTimeSpanOfExpirationFormat {
            get {
                return ResourceManager.GetString("SysVarDescTimeSpanOfExpirationFormat", resourceCulture);
            }
        }
        
        internal static string SysVarDescTimeSpanOfExpirationIgnoreYear {
            get {
                return ResourceManager.GetString("SysVarDescTimeSpanOfExpirationIgnoreYear", resourceCulture);
            }
        }
        
        internal static string SysVarDescTimeSpanOfExpirationTime {
            get {
                return ResourceManager.GetString("SysVarDescTimeSpanOfExpirationTime", resourceCulture);
            }
        }
        
        internal static string SysVarDescTwoFactorIdentityField {
            get {
                return ResourceManager.GetString("SysVarDescTwoFactorIdentityField", resourceCulture);
            }
        }
        
        internal static string SysVarDescUpdateTimeZoneData {
            get {
                return ResourceManager.GetString("SysVarDescUpdateTimeZoneData", resourceCulture);
            }
        }
        
        internal static string SysVarDescURLVisitorMgmtWebsite {
            get {
                return ResourceManager.GetString("SysVarDescURLVisitorMgmtWebsite", resourceCulture);
            }
        }
        
        internal static string SysVarDescUseAlternateAccessGrantDenyLEDPattern {
            get {
                return ResourceManager.GetString("SysVarDescUseAlternateAccessGrantDenyLEDPattern", resourceCulture);
            }
        }
        
        internal static string SysVarDescUseAutoACMReset {
            get {
                return ResourceManager.GetString("SysVarDescUseAutoACMReset", resourceCulture);
            }
        }
        
        internal static string SysVarDescUseGeneralPINForPINOnly {
            get {
                return ResourceManager.GetString("SysVarDescUseGeneralPINForPINOnly", resourceCulture);
            }
        }
        
        internal static string SysVarDescUseReaderLED {
            get {
                return ResourceManager.GetString("SysVarDescUseReaderLED", resourceCulture);
            }
        }
        
        internal static string SysVarDescUseSuppressLocalAlertDisplayAtDoor {
            get {
                return ResourceManager.GetString("SysVarDescUseSuppressLocalAlertDisplayAtDoor", resourceCulture);
            }
        }
        
        internal static string SysVarDescVincaIPAddress {
            get {
                return ResourceManager.GetString("SysVarDescVincaIPAddress", resourceCulture);
            }
        }
        
        internal static string SysVarDescVincaIPV6Address {
            get {
                return ResourceManager.GetString("SysVarDescVincaIPV6Address", resourceCulture);
            }
        }
        
        internal static string SysVarDescVisitorMgmtEmailFooter {
            get {
                return ResourceManager.GetString("SysVarDescVisitorMgmtEmailFooter", resourceCulture);
            }
        }
        
        internal static string SysVarDescVisitorMgmtEmailHeader {
            get {
                return ResourceManager.GetString("SysVarDescVisitorMgmtEmailHeader", resourceCulture);
            }
        }
        
        internal static string SysVarDescVisitorMgmtHostWelcomeEmailSubjectLine {
            get {
                return ResourceManager.GetString("SysVarDescVisitorMgmtHostWelcomeEmailSubjectLine", resourceCulture);
            }
        }
        
        internal static string SysVarDescWirlessAccessSystemStatusPollTimeSeconds {
            get {
                return ResourceManager.GetString("SysVarDescWirlessAccessSystemStatusPollTimeSeconds", resourceCulture);
            }
        }
        
        internal static string SysVarDescWirlessAccessSystemTransactionPollTimeSeconds {
            get {
                return ResourceManager.GetString("SysVarDescWirlessAccessSystemTransactionPollTimeSeconds", resourceCulture);
            }
        }
        
        internal static string SysVarDescWirlessAccessSystemTransactionRecordProcessed {
            get {
                return ResourceManager.GetString("SysVarDescWirlessAccessSystemTransactionRecordProcessed", resourceCulture);
            }
        }
        
        internal static string SysVarDisableByInactivityEnabled {
            get {
                return ResourceManager.GetString("SysVarDisableByInactivityEnabled", resourceCulture);
            }
        }
        
        internal static string SysVarHostGlobalAntipassbackResponseTimeout {
            get {
                return ResourceManager.GetString("SysVarHostGlobalAntipassbackResponseTimeout", resourceCulture);
            }
        }
        
        internal static string SysVarInactivityScanTime {
            get {
                return ResourceManager.GetString("SysVarInactivityScanTime", resourceCulture);
            }
        }
        
        internal static string SysVarIStarGlobalAntipassbackResponseTimeout {
            get {
                return ResourceManager.GetString("SysVarIStarGlobalAntipassbackResponseTimeout", resourceCulture);
            }
        }
        
        internal static string SysVarPersonnelQuickSearchFields {
            get {
                return ResourceManager.GetString("SysVarPersonnelQuickSearchFields", resourceCulture);
            }
        }
        
        internal static string SysVarPersonnelSmartIDMode {
            get {
                return ResourceManager.GetString("SysVarPersonnelSmartIDMode", resourceCulture);
            }
        }
        
        internal static string SysVarSoftSwitch1 {
            get {
                return ResourceManager.GetString("SysVarSoftSwitch1", resourceCulture);
            }
        }
        
        internal static string SysVarSoftSwitch10 {
            get {
                return ResourceManager.GetString("SysVarSoftSwitch10", resourceCulture);
            }
        }
        
        internal static string SysVarSoftSwitch11 {
            get {
                return ResourceManager.GetString("SysVarSoftSwitch11", resourceCulture);
            }
        }
        
        internal static string SysVarSoftSwitch12 {
            get {
                return ResourceManager.GetString("SysVarSoftSwitch12", resourceCulture);
            }
        }
        
        internal static string SysVarSoftSwitch13 {
            get {
                return ResourceManager.GetString("SysVarSoftSwitch13", resourceCulture);
            }
        }
        
        internal static string SysVarSoftSwitch14 {
            get {
                return ResourceManager.GetString("SysVarSoftSwitch14", resourceCulture);
            }
        }
        
        internal static string SysVarSoftSwitch15 {
            get {
                return ResourceManager.GetString("SysVarSoftSwitch15", resourceCulture);
            }
        }
        
        internal static string SysVarSoftSwitch16 {
            get {
                return ResourceManager.GetString("SysVarSoftSwitch16", resourceCulture);
            }
        }
        
        internal static string SysVarSoftSwitch17 {
            get {
                return ResourceManager.GetString("SysVarSoftSwitch17", resourceCulture);
            }
        }
        
        internal static string SysVarSoftSwitch18 {
            get {
                return ResourceManager.GetString("SysVarSoftSwitch18", resourceCulture);
            }
        }
        
        internal static string SysVarSoftSwitch19 {
            get {
                return ResourceManager.GetString("SysVarSoftSwitch19", resourceCulture);
            }
        }
        
        internal static string SysVarSoftSwitch2 {
            get {
                return ResourceManager.GetString("SysVarSoftSwitch2", resourceCulture);
            }
        }
        
        internal static string SysVarSoftSwitch20 {
            get {
                return ResourceManager.GetString("SysVarSoftSwitch20", resourceCulture);
            }
        }
        
        internal static string SysVarSoftSwitch3 {
            get {
                return ResourceManager.GetString("SysVarSoftSwitch3", resourceCulture);
            }
        }
        
        internal static string SysVarSoftSwitch4 {
            get {
                return ResourceManager.GetString("SysVarSoftSwitch4", resourceCulture);
            }
        }
        
        internal static string SysVarSoftSwitch5 {
            get {
                return ResourceManager.GetString("SysVarSoftSwitch5", resourceCulture);
            }
        }
        
        internal static string SysVarSoftSwitch6 {
            get {
                return ResourceManager.GetString("SysVarSoftSwitch6", resourceCulture);
            }
        }
        
        internal static string SysVarSoftSwitch7 {
            get {
                return ResourceManager.GetString("SysVarSoftSwitch7", resourceCulture);
            }
        }
        
        internal static string SysVarSoftSwitch8 {
            get {
                return ResourceManager.GetString("SysVarSoftSwitch8", resourceCulture);
            }
        }
        
        internal static string SysVarSoftSwitch9 {
            get {
                return ResourceManager.GetString("SysVarSoftSwitch9", resourceCulture);
            }
        }
        
        internal static string SysVarStaticStateIcons {
            get {
                return ResourceManager.GetString("SysVarStaticStateIcons", resourceCulture);
            }
        }
        
        internal static string SysVarSwipeAndShowTimeout {
            get {
                return ResourceManager.GetString("SysVarSwipeAndShowTimeout", resourceCulture);
            }
        }
        
        internal static string SysVarURLVisitorMgmtWebsite {
            get {
                return ResourceManager.GetString("SysVarURLVisitorMgmtWebsite", resourceCulture);
            }
        }
        
        internal static string SysVarVisitorMgmtEmailFooter {
            get {
                return ResourceManager.GetString("SysVarVisitorMgmtEmailFooter", resourceCulture);
            }
        }
        
        internal static string SysVarVisitorMgmtEmailHeader {
            get {
                return ResourceManager.GetString("SysVarVisitorMgmtEmailHeader", resourceCulture);
            }
        }
        
        internal static string TableName {
            get {
                return ResourceManager.GetString("TableName", resourceCulture);
            }
        }
        
        internal static string TabletType {
            get {
                return ResourceManager.GetString("TabletType", resourceCulture);
            }
        }
        
        internal static string Tag {
            get {
                return ResourceManager.GetString("Tag", resourceCulture);
            }
        }
        
        internal static string TagName {
            get {
                return ResourceManager.GetString("TagName", resourceCulture);
            }
        }
        
        internal static string TakePortrait {
            get {
                return ResourceManager.GetString("TakePortrait", resourceCulture);
            }
        }
        
        internal static string TakePortraitToolTipText {
            get {
                return ResourceManager.GetString("TakePortraitToolTipText", resourceCulture);
            }
        }
        
        internal static string TamperInputID {
            get {
                return ResourceManager.GetString("TamperInputID", resourceCulture);
            }
        }
        
        internal static string TamperStatus {
            get {
                return ResourceManager.GetString("TamperStatus", resourceCulture);
            }
        }
        
        internal static string TamperTroubleStatus {
            get {
                return ResourceManager.GetString("TamperTroubleStatus", resourceCulture);
            }
        }
        
        internal static string TargetGUIDToolTipText {
            get {
                return ResourceManager.GetString("TargetGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string TargetID {
            get {
                return ResourceManager.GetString("TargetID", resourceCulture);
            }
        }
        
        internal static string TargetIsGroup {
            get {
                return ResourceManager.GetString("TargetIsGroup", resourceCulture);
            }
        }
        
        internal static string TargetIsGroupToolTipText {
            get {
                return ResourceManager.GetString("TargetIsGroupToolTipText", resourceCulture);
            }
        }
        
        internal static string TargetKey {
            get {
                return ResourceManager.GetString("TargetKey", resourceCulture);
            }
        }
        
        internal static string TargetName {
            get {
                return ResourceManager.GetString("TargetName", resourceCulture);
            }
        }
        
        internal static string TargetObjectID {
            get {
                return ResourceManager.GetString("TargetObjectID", resourceCulture);
            }
        }
        
        internal static string TargetObjectKey {
            get {
                return ResourceManager.GetString("TargetObjectKey", resourceCulture);
            }
        }
        
        internal static string TargetObjectKeyToolTipText {
            get {
                return ResourceManager.GetString("TargetObjectKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string TargetProperty {
            get {
                return ResourceManager.GetString("TargetProperty", resourceCulture);
            }
        }
        
        internal static string TargetToolTipText {
            get {
                return ResourceManager.GetString("TargetToolTipText", resourceCulture);
            }
        }
        
        internal static string TargetType {
            get {
                return ResourceManager.GetString("TargetType", resourceCulture);
            }
        }
        
        internal static string TargetTypeToolTipText {
            get {
                return ResourceManager.GetString("TargetTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string TaskRequestItemPair {
            get {
                return ResourceManager.GetString("TaskRequestItemPair", resourceCulture);
            }
        }
        
        internal static string TCPPort {
            get {
                return ResourceManager.GetString("TCPPort", resourceCulture);
            }
        }
        
        internal static string TCPPortString {
            get {
                return ResourceManager.GetString("TCPPortString", resourceCulture);
            }
        }
        
        internal static string TCPPortStringToolTipText {
            get {
                return ResourceManager.GetString("TCPPortStringToolTipText", resourceCulture);
            }
        }
        
        internal static string Template {
            get {
                return ResourceManager.GetString("Template", resourceCulture);
            }
        }
        
        internal static string TemplateID {
            get {
                return ResourceManager.GetString("TemplateID", resourceCulture);
            }
        }
        
        internal static string TemplatesMustHaveCardNumberZero {
            get {
                return ResourceManager.GetString("TemplatesMustHaveCardNumberZero", resourceCulture);
            }
        }
        
        internal static string TemplateToolTipText {
            get {
                return ResourceManager.GetString("TemplateToolTipText", resourceCulture);
            }
        }
        
        internal static string Temporary {
            get {
                return ResourceManager.GetString("Temporary", resourceCulture);
            }
        }
        
        internal static string TemporaryCredentialActivationDefault {
            get {
                return ResourceManager.GetString("TemporaryCredentialActivationDefault", resourceCulture);
            }
        }
        
        internal static string TemporaryCredentialStatus_Activated {
            get {
                return ResourceManager.GetString("TemporaryCredentialStatus_Activated", resourceCulture);
            }
        }
        
        internal static string TemporaryCredentialStatus_Assigned {
            get {
                return ResourceManager.GetString("TemporaryCredentialStatus_Assigned", resourceCulture);
            }
        }
        
        internal static string TemporaryCredentialStatus_NotTemporary {
            get {
                return ResourceManager.GetString("TemporaryCredentialStatus_NotTemporary", resourceCulture);
            }
        }
        
        internal static string TemporaryCredentialStatus_Unassigned {
            get {
                return ResourceManager.GetString("TemporaryCredentialStatus_Unassigned", resourceCulture);
            }
        }
        
        internal static string TestAttemptInterval {
            get {
                return ResourceManager.GetString("TestAttemptInterval", resourceCulture);
            }
        }
        
        internal static string Text1 {
            get {
                return ResourceManager.GetString("Text1", resourceCulture);
            }
        }
        
        internal static string Text10 {
            get {
                return ResourceManager.GetString("Text10", resourceCulture);
            }
        }
        
        internal static string Text11 {
            get {
                return ResourceManager.GetString("Text11", resourceCulture);
            }
        }
    }
}
