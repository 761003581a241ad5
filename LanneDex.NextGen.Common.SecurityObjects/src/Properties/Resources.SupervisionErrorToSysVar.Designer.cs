namespace LanneDex.NextGen.Common.SecurityObjects.Properties {
    internal partial class Resources {
        
        internal static string SupervisionErrorStatus {
            get {
                return ResourceManager.GetString("SupervisionErrorStatus", resourceCulture);
            }
        }
        
        internal static string SupervisionStatus {
            get {
                return ResourceManager.GetString("SupervisionStatus", resourceCulture);
            }
        }
        
        internal static string SupervisionType {
            get {
                return ResourceManager.GetString("SupervisionType", resourceCulture);
            }
        }
        
        internal static string SupervisionTypeToolTipText {
            get {
                return ResourceManager.GetString("SupervisionTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string SupervisorCountStatus {
            get {
                return ResourceManager.GetString("SupervisorCountStatus", resourceCulture);
            }
        }
        
        internal static string SupervisorCountStatusToolTipText {
            get {
                return ResourceManager.GetString("SupervisorCountStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string SupervisorOption {
            get {
                return ResourceManager.GetString("SupervisorOption", resourceCulture);
            }
        }
        
        internal static string SupplyVolts {
            get {
                return ResourceManager.GetString("SupplyVolts", resourceCulture);
            }
        }
        
        internal static string SupportedActions {
            get {
                return ResourceManager.GetString("SupportedActions", resourceCulture);
            }
        }
        
        internal static string SupportHA {
            get {
                return ResourceManager.GetString("SupportHA", resourceCulture);
            }
        }
        
        internal static string SupportHAToolTipText {
            get {
                return ResourceManager.GetString("SupportHAToolTipText", resourceCulture);
            }
        }
        
        internal static string SupportsEcc {
            get {
                return ResourceManager.GetString("SupportsEcc", resourceCulture);
            }
        }
        
        internal static string SupportsOSDPLEDControl {
            get {
                return ResourceManager.GetString("SupportsOSDPLEDControl", resourceCulture);
            }
        }
        
        internal static string SuppressLocalAlertDisplayAtDoor {
            get {
                return ResourceManager.GetString("SuppressLocalAlertDisplayAtDoor", resourceCulture);
            }
        }
        
        internal static string SVarMobileBridgeCat {
            get {
                return ResourceManager.GetString("SVarMobileBridgeCat", resourceCulture);
            }
        }
        
        internal static string LORMEZA_Enroll_DESFire {
            get {
                return ResourceManager.GetString("LORMEZA_Enroll_DESFire", resourceCulture);
            }
        }
        
        internal static string LORMEZA_Enroll_iClass {
            get {
                return ResourceManager.GetString("LORMEZA_Enroll_iClass", resourceCulture);
            }
        }
        
        internal static string LORMEZA_Enroll_MIFARE_CSN_To_CardNumber {
            get {
                return ResourceManager.GetString("LORMEZA_Enroll_MIFARE_CSN_To_CardNumber", resourceCulture);
            }
        }
        
        internal static string LORMEZA_Enroll_MIFARE_with_MIFARE_Key {
            get {
                return ResourceManager.GetString("LORMEZA_Enroll_MIFARE_with_MIFARE_Key", resourceCulture);
            }
        }
        
        internal static string LORMEZA_Enroll_MIFARE_with_LORMEZA_Key {
            get {
                return ResourceManager.GetString("LORMEZA_Enroll_MIFARE_with_LORMEZA_Key", resourceCulture);
            }
        }
        
        internal static string LORMEZA_Handheld {
            get {
                return ResourceManager.GetString("LORMEZA_Handheld", resourceCulture);
            }
        }
        
        internal static string LORMEZA_HandheldApplicationIDToolTipText {
            get {
                return ResourceManager.GetString("LORMEZA_HandheldApplicationIDToolTipText", resourceCulture);
            }
        }
        
        internal static string LORMEZA_HandheldAutoAcceptToolTipText {
            get {
                return ResourceManager.GetString("LORMEZA_HandheldAutoAcceptToolTipText", resourceCulture);
            }
        }
        
        internal static string LORMEZA_HandheldBlockNoTipText {
            get {
                return ResourceManager.GetString("LORMEZA_HandheldBlockNoTipText", resourceCulture);
            }
        }
        
        internal static string LORMEZA_HandheldCardFormatToolTipText {
            get {
                return ResourceManager.GetString("LORMEZA_HandheldCardFormatToolTipText", resourceCulture);
            }
        }
        
        internal static string LORMEZA_HandheldMelvaNorToolTipText {
            get {
                return ResourceManager.GetString("LORMEZA_HandheldMelvaNorToolTipText", resourceCulture);
            }
        }
        
        internal static string LORMEZA_HandheldCardRefreshRateToolTipText {
            get {
                return ResourceManager.GetString("LORMEZA_HandheldCardRefreshRateToolTipText", resourceCulture);
            }
        }
        
        internal static string LORMEZA_HandheldDescription {
            get {
                return ResourceManager.GetString("LORMEZA_HandheldDescription", resourceCulture);
            }
        }
        
        internal static string LORMEZA_HandheldDescriptionToolTipText {
            get {
                return ResourceManager.GetString("LORMEZA_HandheldDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string LORMEZA_HandheldEnableDBdownloadToolTipText {
            get {
                return ResourceManager.GetString("LORMEZA_HandheldEnableDBdownloadToolTipText", resourceCulture);
            }
        }
        
        internal static string LORMEZA_HandheldEnableFingerPrintToolTipText {
            get {
                return ResourceManager.GetString("LORMEZA_HandheldEnableFingerPrintToolTipText", resourceCulture);
            }
        }
        
        internal static string LORMEZA_HandheldEnableMiFareToolTipText {
            get {
                return ResourceManager.GetString("LORMEZA_HandheldEnableMiFareToolTipText", resourceCulture);
            }
        }
        
        internal static string LORMEZA_HandheldEnableScheduleToolTipText {
            get {
                return ResourceManager.GetString("LORMEZA_HandheldEnableScheduleToolTipText", resourceCulture);
            }
        }
        
        internal static string LORMEZA_HandheldEnrollMultipleFingerPrintToolTipText {
            get {
                return ResourceManager.GetString("LORMEZA_HandheldEnrollMultipleFingerPrintToolTipText", resourceCulture);
            }
        }
        
        internal static string LORMEZA_HandheldFolderIDToolTipText {
            get {
                return ResourceManager.GetString("LORMEZA_HandheldFolderIDToolTipText", resourceCulture);
            }
        }
        
        internal static string LORMEZA_HandheldGUIDToolTipText {
            get {
                return ResourceManager.GetString("LORMEZA_HandheldGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string LORMEZA_HandheldLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("LORMEZA_HandheldLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        internal static string LORMEZA_HandheldLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("LORMEZA_HandheldLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string LORMEZA_HandheldMaintenanceModeToolTipText {
            get {
                return ResourceManager.GetString("LORMEZA_HandheldMaintenanceModeToolTipText", resourceCulture);
            }
        }
        
        internal static string LORMEZA_HandheldNameToolTipText {
            get {
                return ResourceManager.GetString("LORMEZA_HandheldNameToolTipText", resourceCulture);
            }
        }
        
        internal static string LORMEZA_HandheldObjectIDToolTipText {
            get {
                return ResourceManager.GetString("LORMEZA_HandheldObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string LORMEZA_HandheldPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("LORMEZA_HandheldPartitionIDToolTipText", resourceCulture);
            }
        }
        
        internal static string LORMEZA_HandheldProtectedToolTipText {
            get {
                return ResourceManager.GetString("LORMEZA_HandheldProtectedToolTipText", resourceCulture);
            }
        }
        
        internal static string LORMEZA_HandheldQueryIDToolTipText {
            get {
                return ResourceManager.GetString("LORMEZA_HandheldQueryIDToolTipText", resourceCulture);
            }
        }
        
        internal static string LORMEZA_HandheldReloadTimeToolTipText {
            get {
                return ResourceManager.GetString("LORMEZA_HandheldReloadTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string LORMEZA_HandheldRunLiveToolTipText {
            get {
                return ResourceManager.GetString("LORMEZA_HandheldRunLiveToolTipText", resourceCulture);
            }
        }
        
        internal static string LORMEZA_HandheldScaleImageToolTipText {
            get {
                return ResourceManager.GetString("LORMEZA_HandheldScaleImageToolTipText", resourceCulture);
            }
        }
        
        internal static string LORMEZA_HandheldSectorNoTipText {
            get {
                return ResourceManager.GetString("LORMEZA_HandheldSectorNoTipText", resourceCulture);
            }
        }
        
        internal static string LORMEZA_HandheldTagNameToolTipText {
            get {
                return ResourceManager.GetString("LORMEZA_HandheldTagNameToolTipText", resourceCulture);
            }
        }
        
        internal static string LORMEZA_HandheldTemplateToolTipText {
            get {
                return ResourceManager.GetString("LORMEZA_HandheldTemplateToolTipText", resourceCulture);
            }
        }
        
        internal static string LORMEZA_HandheldWarnIgnoreToolTipText {
            get {
                return ResourceManager.GetString("LORMEZA_HandheldWarnIgnoreToolTipText", resourceCulture);
            }
        }
        
        internal static string LORMEZA_Program_MIFARE_with_MIFARE_Key {
            get {
                return ResourceManager.GetString("LORMEZA_Program_MIFARE_with_MIFARE_Key", resourceCulture);
            }
        }
        
        internal static string LORMEZA_WAS {
            get {
                return ResourceManager.GetString("LORMEZA_WAS", resourceCulture);
            }
        }
        
        internal static string SwipeAndShow {
            get {
                return ResourceManager.GetString("SwipeAndShow", resourceCulture);
            }
        }
        
        internal static string SwipeAndShowApplicationLayoutIDToolTipText {
            get {
                return ResourceManager.GetString("SwipeAndShowApplicationLayoutIDToolTipText", resourceCulture);
            }
        }
        
        internal static string SwipeAndShowDescription {
            get {
                return ResourceManager.GetString("SwipeAndShowDescription", resourceCulture);
            }
        }
        
        internal static string SwipeAndShowDoors {
            get {
                return ResourceManager.GetString("SwipeAndShowDoors", resourceCulture);
            }
        }
        
        internal static string SwipeAndShowDoorsDescription {
            get {
                return ResourceManager.GetString("SwipeAndShowDoorsDescription", resourceCulture);
            }
        }
        
        internal static string SwipeAndShowDoorsDoorIDToolTipText {
            get {
                return ResourceManager.GetString("SwipeAndShowDoorsDoorIDToolTipText", resourceCulture);
            }
        }
        
        internal static string SwipeAndShowDoorsElevatorIDToolTipText {
            get {
                return ResourceManager.GetString("SwipeAndShowDoorsElevatorIDToolTipText", resourceCulture);
            }
        }
        
        internal static string SwipeAndShowDoorsGUIDToolTipText {
            get {
                return ResourceManager.GetString("SwipeAndShowDoorsGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string SwipeAndShowDoorsIsGroupToolTipText {
            get {
                return ResourceManager.GetString("SwipeAndShowDoorsIsGroupToolTipText", resourceCulture);
            }
        }
        
        internal static string SwipeAndShowDoorsLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("SwipeAndShowDoorsLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        internal static string SwipeAndShowDoorsLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("SwipeAndShowDoorsLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string SwipeAndShowDoorsMessageIDToolTipText {
            get {
                return ResourceManager.GetString("SwipeAndShowDoorsMessageIDToolTipText", resourceCulture);
            }
        }
        
        internal static string SwipeAndShowDoorsNotAllowed {
            get {
                return ResourceManager.GetString("SwipeAndShowDoorsNotAllowed", resourceCulture);
            }
        }
        
        internal static string SwipeAndShowDoorsObjectIDToolTipText {
            get {
                return ResourceManager.GetString("SwipeAndShowDoorsObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string SwipeAndShowDoorsPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("SwipeAndShowDoorsPartitionIDToolTipText", resourceCulture);
            }
        }
        
        internal static string SwipeAndShowDoorsProtectedToolTipText {
            get {
                return ResourceManager.GetString("SwipeAndShowDoorsProtectedToolTipText", resourceCulture);
            }
        }
        
        internal static string SwipeAndShowDoorsSwipeShowIdToolTipText {
            get {
                return ResourceManager.GetString("SwipeAndShowDoorsSwipeShowIdToolTipText", resourceCulture);
            }
        }
        
        internal static string SwipeAndShowGUIDToolTipText {
            get {
                return ResourceManager.GetString("SwipeAndShowGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string SwipeAndShowIdentifierToolTipText {
            get {
                return ResourceManager.GetString("SwipeAndShowIdentifierToolTipText", resourceCulture);
            }
        }
        
        internal static string SwipeAndShowLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("SwipeAndShowLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        internal static string SwipeAndShowLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("SwipeAndShowLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string SwipeAndShowObjectIDToolTipText {
            get {
                return ResourceManager.GetString("SwipeAndShowObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string SwipeAndShowPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("SwipeAndShowPartitionIDToolTipText", resourceCulture);
            }
        }
        
        internal static string SwipeAndShowProtectedToolTipText {
            get {
                return ResourceManager.GetString("SwipeAndShowProtectedToolTipText", resourceCulture);
            }
        }
        
        internal static string SwipeShowId {
            get {
                return ResourceManager.GetString("SwipeShowId", resourceCulture);
            }
        }
        
        internal static string SwitchID {
            get {
                return ResourceManager.GetString("SwitchID", resourceCulture);
            }
        }
        
        internal static string SwitchIDEmptyNotAllowed {
            get {
                return ResourceManager.GetString("SwitchIDEmptyNotAllowed", resourceCulture);
            }
        }
        
        internal static string SyncEveryHour {
            get {
                return ResourceManager.GetString("SyncEveryHour", resourceCulture);
            }
        }
        
        internal static string SyncTime {
            get {
                return ResourceManager.GetString("SyncTime", resourceCulture);
            }
        }
        
        internal static string SystemActivationDate {
            get {
                return ResourceManager.GetString("SystemActivationDate", resourceCulture);
            }
        }
        
        internal static string SystemBackup {
            get {
                return ResourceManager.GetString("SystemBackup", resourceCulture);
            }
        }
        
        internal static string SystemCode {
            get {
                return ResourceManager.GetString("SystemCode", resourceCulture);
            }
        }
        
        internal static string SystemDatabaseBackupPath {
            get {
                return ResourceManager.GetString("SystemDatabaseBackupPath", resourceCulture);
            }
        }
        
        internal static string SystemExpirationDate {
            get {
                return ResourceManager.GetString("SystemExpirationDate", resourceCulture);
            }
        }
        
        internal static string SystemOperations {
            get {
                return ResourceManager.GetString("SystemOperations", resourceCulture);
            }
        }
        
        internal static string SystemVariableChangeBlockedByApC {
            get {
                return ResourceManager.GetString("SystemVariableChangeBlockedByApC", resourceCulture);
            }
        }
        
        internal static string SystemVariablesCategoryHelpKeyword {
            get {
                return ResourceManager.GetString("SystemVariablesCategoryHelpKeyword", resourceCulture);
            }
        }
        
        internal static string SystemVariablesCategoryHelpText {
            get {
                return ResourceManager.GetString("SystemVariablesCategoryHelpText", resourceCulture);
            }
        }
        
        internal static string SystemVariablesCategoryToolTipText {
            get {
                return ResourceManager.GetString("SystemVariablesCategoryToolTipText", resourceCulture);
            }
        }
        
        internal static string SystemVariablesDescription {
            get {
                return ResourceManager.GetString("SystemVariablesDescription", resourceCulture);
            }
        }
        
        internal static string SystemVariablesDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("SystemVariablesDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        internal static string SystemVariablesDescriptionHelpText {
            get {
                return ResourceManager.GetString("SystemVariablesDescriptionHelpText", resourceCulture);
            }
        }
        
        internal static string SystemVariablesDescriptionToolTipText {
            get {
                return ResourceManager.GetString("SystemVariablesDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string SystemVariablesMaximumValueHelpKeyword {
            get {
                return ResourceManager.GetString("SystemVariablesMaximumValueHelpKeyword", resourceCulture);
            }
        }
        
        internal static string SystemVariablesMaximumValueHelpText {
            get {
                return ResourceManager.GetString("SystemVariablesMaximumValueHelpText", resourceCulture);
            }
        }
        
        internal static string SystemVariablesMaximumValueToolTipText {
            get {
                return ResourceManager.GetString("SystemVariablesMaximumValueToolTipText", resourceCulture);
            }
        }
        
        internal static string SystemVariablesMinimumValueHelpKeyword {
            get {
                return ResourceManager.GetString("SystemVariablesMinimumValueHelpKeyword", resourceCulture);
            }
        }
        
        internal static string SystemVariablesMinimumValueHelpText {
            get {
                return ResourceManager.GetString("SystemVariablesMinimumValueHelpText", resourceCulture);
            }
        }
        
        internal static string SystemVariablesMinimumValueToolTipText {
            get {
                return ResourceManager.GetString("SystemVariablesMinimumValueToolTipText", resourceCulture);
            }
        }
        
        internal static string SystemVariablesNameHelpKeyword {
            get {
                return ResourceManager.GetString("SystemVariablesNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string SystemVariablesNameHelpText {
            get {
                return ResourceManager.GetString("SystemVariablesNameHelpText", resourceCulture);
            }
        }
        
        internal static string SystemVariablesNameToolTipText {
            get {
                return ResourceManager.GetString("SystemVariablesNameToolTipText", resourceCulture);
            }
        }
        
        internal static string SystemVariableType_CustomField {
            get {
                return ResourceManager.GetString("SystemVariableType_CustomField", resourceCulture);
            }
        }
        
        internal static string SystemVariableType_Option {
            get {
                return ResourceManager.GetString("SystemVariableType_Option", resourceCulture);
            }
        }
        
        internal static string SystemVariableType_SystemVariable {
            get {
                return ResourceManager.GetString("SystemVariableType_SystemVariable", resourceCulture);
            }
        }
        
        internal static string SystemVariableType_Unknown {
            get {
                return ResourceManager.GetString("SystemVariableType_Unknown", resourceCulture);
            }
        }
        
        internal static string SysVarDescAfterHoursAPExempt {
            get {
                return ResourceManager.GetString("SysVarDescAfterHoursAPExempt", resourceCulture);
            }
        }
        
        internal static string SysVarDescAllowActivationAfterExpiration {
            get {
                return ResourceManager.GetString("SysVarDescAllowActivationAfterExpiration", resourceCulture);
            }
        }
        
        internal static string SysVarDescAllowActivationEqualExpiration {
            get {
                return ResourceManager.GetString("SysVarDescAllowActivationEqualExpiration", resourceCulture);
            }
        }
        
        internal static string SysVarDescAllowWebServerforUltraFirmwareDownload {
            get {
                return ResourceManager.GetString("SysVarDescAllowWebServerforUltraFirmwareDownload", resourceCulture);
            }
        }
        
        internal static string SysVarDescAlwaysTrackingPersonnel {
            get {
                return ResourceManager.GetString("SysVarDescAlwaysTrackingPersonnel", resourceCulture);
            }
        }
        
        internal static string SysVarDescApbMaxPingRoundTripMS {
            get {
                return ResourceManager.GetString("SysVarDescApbMaxPingRoundTripMS", resourceCulture);
            }
        }
        
        internal static string SysVarDescApbPingIntervalMS {
            get {
                return ResourceManager.GetString("SysVarDescApbPingIntervalMS", resourceCulture);
            }
        }
        
        internal static string SysVarDescApbResponseTimeoutMS {
            get {
                return ResourceManager.GetString("SysVarDescApbResponseTimeoutMS", resourceCulture);
            }
        }
        
        internal static string SysVarDescapCJournalOccuranceDifferenceRange {
            get {
                return ResourceManager.GetString("SysVarDescapCJournalOccuranceDifferenceRange", resourceCulture);
            }
        }
        
        internal static string SysVarDescApcPersonnelCacheMode {
            get {
                return ResourceManager.GetString("SysVarDescApcPersonnelCacheMode", resourceCulture);
            }
        }
        
        internal static string SysVarDescAreaPassthroughGraceTime {
            get {
                return ResourceManager.GetString("SysVarDescAreaPassthroughGraceTime", resourceCulture);
            }
        }
        
        internal static string SysVarDescAuditVolumeSize {
            get {
                return ResourceManager.GetString("SysVarDescAuditVolumeSize", resourceCulture);
            }
        }
        
        internal static string SysVarDescAutoACMReset {
            get {
                return ResourceManager.GetString("SysVarDescAutoACMReset", resourceCulture);
            }
        }
        
        internal static string SysVarDescAutoIncrementCardNumber {
            get {
                return ResourceManager.GetString("SysVarDescAutoIncrementCardNumber", resourceCulture);
            }
        }
        
        internal static string SysVarDescAutoIncrementCardNumberStart {
            get {
                return ResourceManager.GetString("SysVarDescAutoIncrementCardNumberStart", resourceCulture);
            }
        }
        
        internal static string SysVarDescAutoIncrementIssueCode {
            get {
                return ResourceManager.GetString("SysVarDescAutoIncrementIssueCode", resourceCulture);
            }
        }
        
        internal static string SysVarDescAutoSignCertificateNonFips {
            get {
                return ResourceManager.GetString("SysVarDescAutoSignCertificateNonFips", resourceCulture);
            }
        }
        
        internal static string SysVarDescBadPinReaderLockoutTime {
            get {
                return ResourceManager.GetString("SysVarDescBadPinReaderLockoutTime", resourceCulture);
            }
        }
        
        internal static string SysVarDescBadPinRetryNumber {
            get {
                return ResourceManager.GetString("SysVarDescBadPinRetryNumber", resourceCulture);
            }
        }
        
        internal static string SysVarDescBasePriorityForCauses {
            get {
                return ResourceManager.GetString("SysVarDescBasePriorityForCauses", resourceCulture);
            }
        }
        
        internal static string SysVarDescBLEPassword {
            get {
                return ResourceManager.GetString("SysVarDescBLEPassword", resourceCulture);
            }
        }
        
        internal static string SysVarDescCertificateGenerated {
            get {
                return ResourceManager.GetString("SysVarDescCertificateGenerated", resourceCulture);
            }
        }
        
        internal static string SysVarDescCertificateUsage {
            get {
                return ResourceManager.GetString("SysVarDescCertificateUsage", resourceCulture);
            }
        }
        
        internal static string SysVarDescCleanUpSocket {
            get {
                return ResourceManager.GetString("SysVarDescCleanUpSocket", resourceCulture);
            }
        }
        
        internal static string SysVarDescCommandCodeLength {
            get {
                return ResourceManager.GetString("SysVarDescCommandCodeLength", resourceCulture);
            }
        }
        
        internal static string SysVarDescConnectCameraAsynchronously {
            get {
                return ResourceManager.GetString("SysVarDescConnectCameraAsynchronously", resourceCulture);
            }
        }
        
        internal static string SysVarDescContactInfo {
            get {
                return ResourceManager.GetString("SysVarDescContactInfo", resourceCulture);
            }
        }
        
        internal static string SysVarDescContactPersonEmail {
            get {
                return ResourceManager.GetString("SysVarDescContactPersonEmail", resourceCulture);
            }
        }
        
        internal static string SysVarDescControllerCertificateSignatureTimeout {
            get {
                return ResourceManager.GetString("SysVarDescControllerCertificateSignatureTimeout", resourceCulture);
            }
        }
        
        internal static string SysVarDescControllerWaitForConnection {
            get {
                return ResourceManager.GetString("SysVarDescControllerWaitForConnection", resourceCulture);
            }
        }
        
        internal static string SysVarDescCreateNewFileForEachBackup {
            get {
                return ResourceManager.GetString("SysVarDescCreateNewFileForEachBackup", resourceCulture);
            }
        }
        
        internal static string SysVarDescCredentialActiveStatusColor {
            get {
                return ResourceManager.GetString("SysVarDescCredentialActiveStatusColor", resourceCulture);
            }
        }
        
        internal static string SysVarDescCredentialExpiredStatusColor {
            get {
                return ResourceManager.GetString("SysVarDescCredentialExpiredStatusColor", resourceCulture);
            }
        }
        
        internal static string SysVarDescCredentialQuery {
            get {
                return ResourceManager.GetString("SysVarDescCredentialQuery", resourceCulture);
            }
        }
        
        internal static string SysVarDescDatabaseBackupTimeout {
            get {
                return ResourceManager.GetString("SysVarDescDatabaseBackupTimeout", resourceCulture);
            }
        }
        
        internal static string SysVarDescDaysPerJournalVolume {
            get {
                return ResourceManager.GetString("SysVarDescDaysPerJournalVolume", resourceCulture);
            }
        }
        
        internal static string SysVarDescDefaultExportDirectory {
            get {
                return ResourceManager.GetString("SysVarDescDefaultExportDirectory", resourceCulture);
            }
        }
        
        internal static string SysVarDescDefaultImportDirectory {
            get {
                return ResourceManager.GetString("SysVarDescDefaultImportDirectory", resourceCulture);
            }
        }
        
        internal static string SysVarDescDiagnosticWebPassword {
            get {
                return ResourceManager.GetString("SysVarDescDiagnosticWebPassword", resourceCulture);
            }
        }
        
        internal static string SysVarDescDialCycleSeconds {
            get {
                return ResourceManager.GetString("SysVarDescDialCycleSeconds", resourceCulture);
            }
        }
        
        internal static string SysVarDescDialGraceSeconds {
            get {
                return ResourceManager.GetString("SysVarDescDialGraceSeconds", resourceCulture);
            }
        }
        
        internal static string SysVarDescDialSleepSeconds {
            get {
                return ResourceManager.GetString("SysVarDescDialSleepSeconds", resourceCulture);
            }
        }
        
        internal static string SysVarDescDisableEventBeep {
            get {
                return ResourceManager.GetString("SysVarDescDisableEventBeep", resourceCulture);
            }
        }
        
        internal static string SysVarDescDisableIZCabinetTamperUse {
            get {
                return ResourceManager.GetString("SysVarDescDisableIZCabinetTamperUse", resourceCulture);
            }
        }
        
        internal static string SysVarDescDisableMisread {
            get {
                return ResourceManager.GetString("SysVarDescDisableMisread", resourceCulture);
            }
        }
        
        internal static string SysVarDescDisableReaderMisreadReporting {
            get {
                return ResourceManager.GetString("SysVarDescDisableReaderMisreadReporting", resourceCulture);
            }
        }
        
        internal static string SysVarDescDisplayCardInJournal {
            get {
                return ResourceManager.GetString("SysVarDescDisplayCardInJournal", resourceCulture);
            }
        }
        
        internal static string SysVarDescDisplayPersonInAddmittedMessageForapC {
            get {
                return ResourceManager.GetString("SysVarDescDisplayPersonInAddmittedMessageForapC", resourceCulture);
            }
        }
        
        internal static string SysVarDescDisplayPersonInAddmittedMessageForIStar {
            get {
                return ResourceManager.GetString("SysVarDescDisplayPersonInAddmittedMessageForIStar", resourceCulture);
            }
        }
        
        internal static string SysVarDescDisplayPIN {
            get {
                return ResourceManager.GetString("SysVarDescDisplayPIN", resourceCulture);
            }
        }
        
        internal static string SysVarDescDoorReaderConsecutiveRejectsTimer {
            get {
                return ResourceManager.GetString("SysVarDescDoorReaderConsecutiveRejectsTimer", resourceCulture);
            }
        }
        
        internal static string SysVarDescDownloadConnectionTimeoutSecs {
            get {
                return ResourceManager.GetString("SysVarDescDownloadConnectionTimeoutSecs", resourceCulture);
            }
        }
        
        internal static string SysVarDescDualFactorTTL {
            get {
                return ResourceManager.GetString("SysVarDescDualFactorTTL", resourceCulture);
            }
        }
        
        internal static string SysVarDescDynamicViewRowLimit {
            get {
                return ResourceManager.GetString("SysVarDescDynamicViewRowLimit", resourceCulture);
            }
        }
        
        internal static string SysVarDescEmailPort {
            get {
                return ResourceManager.GetString("SysVarDescEmailPort", resourceCulture);
            }
        }
        
        internal static string SysVarDescEmailServer {
            get {
                return ResourceManager.GetString("SysVarDescEmailServer", resourceCulture);
            }
        }
        
        internal static string SysVarDescEnableFieldAudting {
            get {
                return ResourceManager.GetString("SysVarDescEnableFieldAudting", resourceCulture);
            }
        }
        
        internal static string SysVarDescEnableImportWatcher {
            get {
                return ResourceManager.GetString("SysVarDescEnableImportWatcher", resourceCulture);
            }
        }
        
        internal static string SysVarDescEnableJournalSignature {
            get {
                return ResourceManager.GetString("SysVarDescEnableJournalSignature", resourceCulture);
            }
        }
        
        internal static string SysVarDescEnableNoDetailFieldAuditing {
            get {
                return ResourceManager.GetString("SysVarDescEnableNoDetailFieldAuditing", resourceCulture);
            }
        }
        
        internal static string SysVarDescEnablePersonelFastDownload {
            get {
                return ResourceManager.GetString("SysVarDescEnablePersonelFastDownload", resourceCulture);
            }
        }
        
        internal static string SysVarDescEnablePersonnelFieldAuditing {
            get {
                return ResourceManager.GetString("SysVarDescEnablePersonnelFieldAuditing", resourceCulture);
            }
        }
        
        internal static string SysVarDescEventBeepInterval {
            get {
                return ResourceManager.GetString("SysVarDescEventBeepInterval", resourceCulture);
            }
        }
        
        internal static string SysVarDescExtendMaxCardsPerPerson {
            get {
                return ResourceManager.GetString("SysVarDescExtendMaxCardsPerPerson", resourceCulture);
            }
        }
        
        internal static string SysVarDescFingerPrintSmartCardReadKey {
            get {
                return ResourceManager.GetString("SysVarDescFingerPrintSmartCardReadKey", resourceCulture);
            }
        }
        
        internal static string SysVarDescFingerPrintSmartCardWriteKey {
            get {
                return ResourceManager.GetString("SysVarDescFingerPrintSmartCardWriteKey", resourceCulture);
            }
        }
        
        internal static string SysVarDescFingerPrintStartingSector {
            get {
                return ResourceManager.GetString("SysVarDescFingerPrintStartingSector", resourceCulture);
            }
        }
        
        internal static string SysVarDescFirmwareFastDownloadPort {
            get {
                return ResourceManager.GetString("SysVarDescFirmwareFastDownloadPort", resourceCulture);
            }
        }
        
        internal static string SysVarDescForceAllIStarSchedulesToRespectAllHolidayGroups {
            get {
                return ResourceManager.GetString("SysVarDescForceAllIStarSchedulesToRespectAllHolidayGroups", resourceCulture);
            }
        }
        
        internal static string SysVarDescForceFullDownloadAtStart {
            get {
                return ResourceManager.GetString("SysVarDescForceFullDownloadAtStart", resourceCulture);
            }
        }
        
        internal static string SysVarDescGoAccessControlUserReg {
            get {
                return ResourceManager.GetString("SysVarDescGoAccessControlUserReg", resourceCulture);
            }
        }
        
        internal static string SysVarDescHardwareAuditTimer {
            get {
                return ResourceManager.GetString("SysVarDescHardwareAuditTimer", resourceCulture);
            }
        }
        
        internal static string SysVarDescHardwareDriverAudit {
            get {
                return ResourceManager.GetString("SysVarDescHardwareDriverAudit", resourceCulture);
            }
        }
    }
}
