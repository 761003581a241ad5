namespace LanneDex.NextGen.Common.SecurityObjects.Properties {
    internal partial class Resources {
        
        internal static string ReaderReverseReadHelpKeyword {
            get {
                return ResourceManager.GetString("ReaderReverseReadHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ReaderReverseReadHelpText {
            get {
                return ResourceManager.GetString("ReaderReverseReadHelpText", resourceCulture);
            }
        }
        
        internal static string ReaderReverseReadToolTipText {
            get {
                return ResourceManager.GetString("ReaderReverseReadToolTipText", resourceCulture);
            }
        }
        
        internal static string ReaderScrambleKeypadToolTipText {
            get {
                return ResourceManager.GetString("ReaderScrambleKeypadToolTipText", resourceCulture);
            }
        }
        
        internal static string ReaderSecurityKey_Detected {
            get {
                return ResourceManager.GetString("ReaderSecurityKey_Detected", resourceCulture);
            }
        }
        
        internal static string ReaderSecurityKey_NotDetected {
            get {
                return ResourceManager.GetString("ReaderSecurityKey_NotDetected", resourceCulture);
            }
        }
        
        internal static string ReaderSecurityKey_Unknown {
            get {
                return ResourceManager.GetString("ReaderSecurityKey_Unknown", resourceCulture);
            }
        }
        
        internal static string ReaderSecurityKeyStatus {
            get {
                return ResourceManager.GetString("ReaderSecurityKeyStatus", resourceCulture);
            }
        }
        
        internal static string ReaderSerialNumberStatusToolTipText {
            get {
                return ResourceManager.GetString("ReaderSerialNumberStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ReaderSlotIndexHelpKeyword {
            get {
                return ResourceManager.GetString("ReaderSlotIndexHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ReaderSlotIndexHelpText {
            get {
                return ResourceManager.GetString("ReaderSlotIndexHelpText", resourceCulture);
            }
        }
        
        internal static string ReaderSlotIndexToolTipText {
            get {
                return ResourceManager.GetString("ReaderSlotIndexToolTipText", resourceCulture);
            }
        }
        
        internal static string ReaderStatusMessageHelpKeyword {
            get {
                return ResourceManager.GetString("ReaderStatusMessageHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ReaderStatusMessageHelpText {
            get {
                return ResourceManager.GetString("ReaderStatusMessageHelpText", resourceCulture);
            }
        }
        
        internal static string ReaderStatusMessageToolTipText {
            get {
                return ResourceManager.GetString("ReaderStatusMessageToolTipText", resourceCulture);
            }
        }
        
        internal static string ReaderTamperInputIDToolTipText {
            get {
                return ResourceManager.GetString("ReaderTamperInputIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ReaderTamperStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ReaderTamperStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ReaderTamperStatusHelpText {
            get {
                return ResourceManager.GetString("ReaderTamperStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ReaderTamperStatusToolTipText {
            get {
                return ResourceManager.GetString("ReaderTamperStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ReaderTechnology {
            get {
                return ResourceManager.GetString("ReaderTechnology", resourceCulture);
            }
        }
        
        internal static string ReaderTemplateToolTipText {
            get {
                return ResourceManager.GetString("ReaderTemplateToolTipText", resourceCulture);
            }
        }
        
        internal static string ReaderTimeOutHelpKeyword {
            get {
                return ResourceManager.GetString("ReaderTimeOutHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ReaderTimeOutHelpText {
            get {
                return ResourceManager.GetString("ReaderTimeOutHelpText", resourceCulture);
            }
        }
        
        internal static string ReaderTimeOutToolTipText {
            get {
                return ResourceManager.GetString("ReaderTimeOutToolTipText", resourceCulture);
            }
        }
        
        internal static string ReaderTimeZoneKeyToolTipText {
            get {
                return ResourceManager.GetString("ReaderTimeZoneKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string ReaderType {
            get {
                return ResourceManager.GetString("ReaderType", resourceCulture);
            }
        }
        
        internal static string ReaderTypeCannotChangeDimmerPercent {
            get {
                return ResourceManager.GetString("ReaderTypeCannotChangeDimmerPercent", resourceCulture);
            }
        }
        
        internal static string ReaderTypeCannotChangeInstallerModeControl {
            get {
                return ResourceManager.GetString("ReaderTypeCannotChangeInstallerModeControl", resourceCulture);
            }
        }
        
        internal static string ReaderTypeCannotChangeOSDPSecureChannel {
            get {
                return ResourceManager.GetString("ReaderTypeCannotChangeOSDPSecureChannel", resourceCulture);
            }
        }
        
        internal static string ReaderTypes_A100 {
            get {
                return ResourceManager.GetString("ReaderTypes_A100", resourceCulture);
            }
        }
        
        internal static string ReaderTypes_AperioGeneric {
            get {
                return ResourceManager.GetString("ReaderTypes_AperioGeneric", resourceCulture);
            }
        }
        
        internal static string ReaderTypes_AS100 {
            get {
                return ResourceManager.GetString("ReaderTypes_AS100", resourceCulture);
            }
        }
        
        internal static string ReaderTypes_C100 {
            get {
                return ResourceManager.GetString("ReaderTypes_C100", resourceCulture);
            }
        }
        
        internal static string ReaderTypes_DirectConnectWiegand {
            get {
                return ResourceManager.GetString("ReaderTypes_DirectConnectWiegand", resourceCulture);
            }
        }
        
        internal static string ReaderTypes_DirectConnecWiegand {
            get {
                return ResourceManager.GetString("ReaderTypes_DirectConnecWiegand", resourceCulture);
            }
        }
        
        internal static string ReaderTypes_E100 {
            get {
                return ResourceManager.GetString("ReaderTypes_E100", resourceCulture);
            }
        }
        
        internal static string ReaderTypes_Generic {
            get {
                return ResourceManager.GetString("ReaderTypes_Generic", resourceCulture);
            }
        }
        
        internal static string ReaderTypes_IN100v3 {
            get {
                return ResourceManager.GetString("ReaderTypes_IN100v3", resourceCulture);
            }
        }
        
        internal static string ReaderTypes_Incepta {
            get {
                return ResourceManager.GetString("ReaderTypes_Incepta", resourceCulture);
            }
        }
        
        internal static string ReaderTypes_K100 {
            get {
                return ResourceManager.GetString("ReaderTypes_K100", resourceCulture);
            }
        }
        
        internal static string ReaderTypes_KS100 {
            get {
                return ResourceManager.GetString("ReaderTypes_KS100", resourceCulture);
            }
        }
        
        internal static string ReaderTypes_L100 {
            get {
                return ResourceManager.GetString("ReaderTypes_L100", resourceCulture);
            }
        }
        
        internal static string ReaderTypes_M100 {
            get {
                return ResourceManager.GetString("ReaderTypes_M100", resourceCulture);
            }
        }
        
        internal static string ReaderTypes_MRM {
            get {
                return ResourceManager.GetString("ReaderTypes_MRM", resourceCulture);
            }
        }
        
        internal static string ReaderTypes_Osdp {
            get {
                return ResourceManager.GetString("ReaderTypes_Osdp", resourceCulture);
            }
        }
        
        internal static string ReaderTypes_Profile_V_N2_Mortise {
            get {
                return ResourceManager.GetString("ReaderTypes_Profile_V_N2_Mortise", resourceCulture);
            }
        }
        
        internal static string ReaderTypes_R100 {
            get {
                return ResourceManager.GetString("ReaderTypes_R100", resourceCulture);
            }
        }
        
        internal static string ReaderTypes_RM {
            get {
                return ResourceManager.GetString("ReaderTypes_RM", resourceCulture);
            }
        }
        
        internal static string ReaderTypes_SchlageWireless {
            get {
                return ResourceManager.GetString("ReaderTypes_SchlageWireless", resourceCulture);
            }
        }
        
        internal static string ReaderTypes_Touchscreen {
            get {
                return ResourceManager.GetString("ReaderTypes_Touchscreen", resourceCulture);
            }
        }
        
        internal static string ReaderTypes_TwoPortEnhancedRM {
            get {
                return ResourceManager.GetString("ReaderTypes_TwoPortEnhancedRM", resourceCulture);
            }
        }
        
        internal static string ReaderTypes_Unknown {
            get {
                return ResourceManager.GetString("ReaderTypes_Unknown", resourceCulture);
            }
        }
        
        internal static string ReaderUSBKey {
            get {
                return ResourceManager.GetString("ReaderUSBKey", resourceCulture);
            }
        }
        
        internal static string ReadOnlyPersistence {
            get {
                return ResourceManager.GetString("ReadOnlyPersistence", resourceCulture);
            }
        }
        
        internal static string ReadyToArmStateStatus_NotReadyToArm {
            get {
                return ResourceManager.GetString("ReadyToArmStateStatus_NotReadyToArm", resourceCulture);
            }
        }
        
        internal static string ReadyToArmStateStatus_ReadyToArm {
            get {
                return ResourceManager.GetString("ReadyToArmStateStatus_ReadyToArm", resourceCulture);
            }
        }
        
        internal static string ReadyToArmStateStatus_Unknown {
            get {
                return ResourceManager.GetString("ReadyToArmStateStatus_Unknown", resourceCulture);
            }
        }
        
        internal static string ReadyToArmStatus {
            get {
                return ResourceManager.GetString("ReadyToArmStatus", resourceCulture);
            }
        }
        
        internal static string ReconnectRetryPeriod {
            get {
                return ResourceManager.GetString("ReconnectRetryPeriod", resourceCulture);
            }
        }
        
        internal static string ReconnectRetryPeriodString {
            get {
                return ResourceManager.GetString("ReconnectRetryPeriodString", resourceCulture);
            }
        }
        
        internal static string ReconnectRetryPeriodStringToolTipText {
            get {
                return ResourceManager.GetString("ReconnectRetryPeriodStringToolTipText", resourceCulture);
            }
        }
        
        internal static string RecordEndTime {
            get {
                return ResourceManager.GetString("RecordEndTime", resourceCulture);
            }
        }
        
        internal static string RecordFacilityCode {
            get {
                return ResourceManager.GetString("RecordFacilityCode", resourceCulture);
            }
        }
        
        internal static string Recording {
            get {
                return ResourceManager.GetString("Recording", resourceCulture);
            }
        }
        
        internal static string RecordVideo {
            get {
                return ResourceManager.GetString("RecordVideo", resourceCulture);
            }
        }
        
        internal static string RecordVideoBeginOfRecordingToolTipText {
            get {
                return ResourceManager.GetString("RecordVideoBeginOfRecordingToolTipText", resourceCulture);
            }
        }
        
        internal static string RecordVideoCameraIDToolTipText {
            get {
                return ResourceManager.GetString("RecordVideoCameraIDToolTipText", resourceCulture);
            }
        }
        
        internal static string RecordVideoCameraNumberToolTipText {
            get {
                return ResourceManager.GetString("RecordVideoCameraNumberToolTipText", resourceCulture);
            }
        }
        
        internal static string RecordVideoCommPortToolTipText {
            get {
                return ResourceManager.GetString("RecordVideoCommPortToolTipText", resourceCulture);
            }
        }
        
        internal static string RecordVideoDescription {
            get {
                return ResourceManager.GetString("RecordVideoDescription", resourceCulture);
            }
        }
        
        internal static string RecordVideoDescriptionToolTipText {
            get {
                return ResourceManager.GetString("RecordVideoDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string RecordVideoDomainToolTipText {
            get {
                return ResourceManager.GetString("RecordVideoDomainToolTipText", resourceCulture);
            }
        }
        
        internal static string RecordVideoEndDateTimeToolTipText {
            get {
                return ResourceManager.GetString("RecordVideoEndDateTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string RecordVideoGUIDToolTipText {
            get {
                return ResourceManager.GetString("RecordVideoGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string RecordVideoIPAddressToolTipText {
            get {
                return ResourceManager.GetString("RecordVideoIPAddressToolTipText", resourceCulture);
            }
        }
        
        internal static string RecordVideoLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("RecordVideoLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        internal static string RecordVideoLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("RecordVideoLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string RecordVideoNameToolTipText {
            get {
                return ResourceManager.GetString("RecordVideoNameToolTipText", resourceCulture);
            }
        }
        
        internal static string RecordVideoObjectIDToolTipText {
            get {
                return ResourceManager.GetString("RecordVideoObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string RecordVideoPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("RecordVideoPartitionIDToolTipText", resourceCulture);
            }
        }
        
        internal static string RecordVideoPasswordToolTipText {
            get {
                return ResourceManager.GetString("RecordVideoPasswordToolTipText", resourceCulture);
            }
        }
        
        internal static string RecordVideoProtectedToolTipText {
            get {
                return ResourceManager.GetString("RecordVideoProtectedToolTipText", resourceCulture);
            }
        }
        
        internal static string RecordVideoStartDateTimeToolTipText {
            get {
                return ResourceManager.GetString("RecordVideoStartDateTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string RecordVideoTemplateToolTipText {
            get {
                return ResourceManager.GetString("RecordVideoTemplateToolTipText", resourceCulture);
            }
        }
        
        internal static string RecordVideoUserIDToolTipText {
            get {
                return ResourceManager.GetString("RecordVideoUserIDToolTipText", resourceCulture);
            }
        }
        
        internal static string RedialReconnDelay {
            get {
                return ResourceManager.GetString("RedialReconnDelay", resourceCulture);
            }
        }
        
        internal static string RedValue {
            get {
                return ResourceManager.GetString("RedValue", resourceCulture);
            }
        }
        
        internal static string ReferenceId {
            get {
                return ResourceManager.GetString("ReferenceId", resourceCulture);
            }
        }
        
        internal static string ReferenceObjectID {
            get {
                return ResourceManager.GetString("ReferenceObjectID", resourceCulture);
            }
        }
        
        internal static string ReferenceObjectType {
            get {
                return ResourceManager.GetString("ReferenceObjectType", resourceCulture);
            }
        }
        
        internal static string RefreshInterval {
            get {
                return ResourceManager.GetString("RefreshInterval", resourceCulture);
            }
        }
        
        internal static string RegisterWithCloud {
            get {
                return ResourceManager.GetString("RegisterWithCloud", resourceCulture);
            }
        }
        
        internal static string RegistrationCompleted {
            get {
                return ResourceManager.GetString("RegistrationCompleted", resourceCulture);
            }
        }
        
        internal static string RegistrationCompletedMessage {
            get {
                return ResourceManager.GetString("RegistrationCompletedMessage", resourceCulture);
            }
        }
        
        internal static string RegistrationCompletedMessageDefaultValue {
            get {
                return ResourceManager.GetString("RegistrationCompletedMessageDefaultValue", resourceCulture);
            }
        }
        
        internal static string RegistrationCompletedMessageToolTipText {
            get {
                return ResourceManager.GetString("RegistrationCompletedMessageToolTipText", resourceCulture);
            }
        }
        
        internal static string RegistrationCompletedWithDate {
            get {
                return ResourceManager.GetString("RegistrationCompletedWithDate", resourceCulture);
            }
        }
        
        internal static string RegistrationInitiated {
            get {
                return ResourceManager.GetString("RegistrationInitiated", resourceCulture);
            }
        }
        
        internal static string RegistrationInitiatedWithDate {
            get {
                return ResourceManager.GetString("RegistrationInitiatedWithDate", resourceCulture);
            }
        }
        
        internal static string RegistrationKey {
            get {
                return ResourceManager.GetString("RegistrationKey", resourceCulture);
            }
        }
        
        internal static string RegistryIndex {
            get {
                return ResourceManager.GetString("RegistryIndex", resourceCulture);
            }
        }
        
        internal static string RejectedFile {
            get {
                return ResourceManager.GetString("RejectedFile", resourceCulture);
            }
        }
        
        internal static string RejectedRecordsFile {
            get {
                return ResourceManager.GetString("RejectedRecordsFile", resourceCulture);
            }
        }
        
        internal static string RejectLimitReachedStatus {
            get {
                return ResourceManager.GetString("RejectLimitReachedStatus", resourceCulture);
            }
        }
        
        internal static string RejectLimitReachedStatusToolTipText {
            get {
                return ResourceManager.GetString("RejectLimitReachedStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string RelatedObjectID {
            get {
                return ResourceManager.GetString("RelatedObjectID", resourceCulture);
            }
        }
        
        internal static string RelatedObjectType {
            get {
                return ResourceManager.GetString("RelatedObjectType", resourceCulture);
            }
        }
        
        internal static string ReloadTime {
            get {
                return ResourceManager.GetString("ReloadTime", resourceCulture);
            }
        }
        
        internal static string RelockAfterOpen {
            get {
                return ResourceManager.GetString("RelockAfterOpen", resourceCulture);
            }
        }
        
        internal static string RelockExpiration {
            get {
                return ResourceManager.GetString("RelockExpiration", resourceCulture);
            }
        }
        
        internal static string RemoteModemPhoneNumber {
            get {
                return ResourceManager.GetString("RemoteModemPhoneNumber", resourceCulture);
            }
        }
        
        internal static string RemotePhone {
            get {
                return ResourceManager.GetString("RemotePhone", resourceCulture);
            }
        }
        
        internal static string RemotePhoneControllerIDToolTipText {
            get {
                return ResourceManager.GetString("RemotePhoneControllerIDToolTipText", resourceCulture);
            }
        }
        
        internal static string RemotePhoneControllerKeyToolTipText {
            get {
                return ResourceManager.GetString("RemotePhoneControllerKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string RemotePhoneDescription {
            get {
                return ResourceManager.GetString("RemotePhoneDescription", resourceCulture);
            }
        }
        
        internal static string RemotePhoneDescriptionToolTipText {
            get {
                return ResourceManager.GetString("RemotePhoneDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string RemotePhoneGUIDToolTipText {
            get {
                return ResourceManager.GetString("RemotePhoneGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string RemotePhoneHostModemPhoneNumberToolTipText {
            get {
                return ResourceManager.GetString("RemotePhoneHostModemPhoneNumberToolTipText", resourceCulture);
            }
        }
        
        internal static string RemotePhoneID {
            get {
                return ResourceManager.GetString("RemotePhoneID", resourceCulture);
            }
        }
        
        internal static string RemotePhoneKey {
            get {
                return ResourceManager.GetString("RemotePhoneKey", resourceCulture);
            }
        }
        
        internal static string RemotePhoneLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("RemotePhoneLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        internal static string RemotePhoneLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("RemotePhoneLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string RemotePhoneNameToolTipText {
            get {
                return ResourceManager.GetString("RemotePhoneNameToolTipText", resourceCulture);
            }
        }
        
        internal static string RemotePhoneObjectIDToolTipText {
            get {
                return ResourceManager.GetString("RemotePhoneObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string RemotePhonePartitionIDToolTipText {
            get {
                return ResourceManager.GetString("RemotePhonePartitionIDToolTipText", resourceCulture);
            }
        }
        
        internal static string RemotePhonePartitionToolTipText {
            get {
                return ResourceManager.GetString("RemotePhonePartitionToolTipText", resourceCulture);
            }
        }
        
        internal static string RemotePhoneProtectedToolTipText {
            get {
                return ResourceManager.GetString("RemotePhoneProtectedToolTipText", resourceCulture);
            }
        }
        
        internal static string RemotePort {
            get {
                return ResourceManager.GetString("RemotePort", resourceCulture);
            }
        }
        
        internal static string Removed {
            get {
                return ResourceManager.GetString("Removed", resourceCulture);
            }
        }
        
        internal static string RenewedByID {
            get {
                return ResourceManager.GetString("RenewedByID", resourceCulture);
            }
        }
        
        internal static string RenewedFrom {
            get {
                return ResourceManager.GetString("RenewedFrom", resourceCulture);
            }
        }
        
        internal static string RenewedTo {
            get {
                return ResourceManager.GetString("RenewedTo", resourceCulture);
            }
        }
        
        internal static string ReportAllowAutoDeleteResultsHelpKeyword {
            get {
                return ResourceManager.GetString("ReportAllowAutoDeleteResultsHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ReportAllowAutoDeleteResultsHelpText {
            get {
                return ResourceManager.GetString("ReportAllowAutoDeleteResultsHelpText", resourceCulture);
            }
        }
        
        internal static string ReportAllowAutoDeleteResultsToolTipText {
            get {
                return ResourceManager.GetString("ReportAllowAutoDeleteResultsToolTipText", resourceCulture);
            }
        }
        
        internal static string ReportCategory {
            get {
                return ResourceManager.GetString("ReportCategory", resourceCulture);
            }
        }
        
        internal static string ReportDescription {
            get {
                return ResourceManager.GetString("ReportDescription", resourceCulture);
            }
        }
        
        internal static string ReportDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("ReportDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ReportDescriptionHelpText {
            get {
                return ResourceManager.GetString("ReportDescriptionHelpText", resourceCulture);
            }
        }
        
        internal static string ReportDescriptionToolTipText {
            get {
                return ResourceManager.GetString("ReportDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string ReportedIPAddress {
            get {
                return ResourceManager.GetString("ReportedIPAddress", resourceCulture);
            }
        }
        
        internal static string ReportFactoryType {
            get {
                return ResourceManager.GetString("ReportFactoryType", resourceCulture);
            }
        }
        
        internal static string ReportFormDescription {
            get {
                return ResourceManager.GetString("ReportFormDescription", resourceCulture);
            }
        }
        
        internal static string ReportFormID {
            get {
                return ResourceManager.GetString("ReportFormID", resourceCulture);
            }
        }
        
        internal static string ReportID {
            get {
                return ResourceManager.GetString("ReportID", resourceCulture);
            }
        }
        
        internal static string Reporting {
            get {
                return ResourceManager.GetString("Reporting", resourceCulture);
            }
        }
        
        internal static string ReportKeepResultTimeSpanHelpKeyword {
            get {
                return ResourceManager.GetString("ReportKeepResultTimeSpanHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ReportKeepResultTimeSpanHelpText {
            get {
                return ResourceManager.GetString("ReportKeepResultTimeSpanHelpText", resourceCulture);
            }
        }
        
        internal static string ReportKeepResultTimeSpanToolTipText {
            get {
                return ResourceManager.GetString("ReportKeepResultTimeSpanToolTipText", resourceCulture);
            }
        }
        
        internal static string ReportNameHelpKeyword {
            get {
                return ResourceManager.GetString("ReportNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ReportNameHelpText {
            get {
                return ResourceManager.GetString("ReportNameHelpText", resourceCulture);
            }
        }
        
        internal static string ReportNameToolTipText {
            get {
                return ResourceManager.GetString("ReportNameToolTipText", resourceCulture);
            }
        }
        
        internal static string ReportNonAlarms {
            get {
                return ResourceManager.GetString("ReportNonAlarms", resourceCulture);
            }
        }
        
        internal static string ReportReportCategoryHelpKeyword {
            get {
                return ResourceManager.GetString("ReportReportCategoryHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ReportReportCategoryHelpText {
            get {
                return ResourceManager.GetString("ReportReportCategoryHelpText", resourceCulture);
            }
        }
        
        internal static string ReportReportCategoryToolTipText {
            get {
                return ResourceManager.GetString("ReportReportCategoryToolTipText", resourceCulture);
            }
        }
        
        internal static string ReportResultDescription {
            get {
                return ResourceManager.GetString("ReportResultDescription", resourceCulture);
            }
        }
        
        internal static string ReportResultDirectory {
            get {
                return ResourceManager.GetString("ReportResultDirectory", resourceCulture);
            }
        }
        
        internal static string ReportResultPageLimit {
            get {
                return ResourceManager.GetString("ReportResultPageLimit", resourceCulture);
            }
        }
        
        internal static string ReportResultSizeLimit {
            get {
                return ResourceManager.GetString("ReportResultSizeLimit", resourceCulture);
            }
        }
        
        internal static string RequestClearanceDoorActionItem {
            get {
                return ResourceManager.GetString("RequestClearanceDoorActionItem", resourceCulture);
            }
        }
        
        internal static string RequestClearanceInvalidApprovalRule {
            get {
                return ResourceManager.GetString("RequestClearanceInvalidApprovalRule", resourceCulture);
            }
        }
        
        internal static string RequestClearanceNoClearance {
            get {
                return ResourceManager.GetString("RequestClearanceNoClearance", resourceCulture);
            }
        }
        
        internal static string RequesterID {
            get {
                return ResourceManager.GetString("RequesterID", resourceCulture);
            }
        }
        
        internal static string RequestGUID {
            get {
                return ResourceManager.GetString("RequestGUID", resourceCulture);
            }
        }
        
        internal static string RequestGUIDToolTipText {
            get {
                return ResourceManager.GetString("RequestGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string RequestInfoGUID {
            get {
                return ResourceManager.GetString("RequestInfoGUID", resourceCulture);
            }
        }
        
        internal static string RequestorID {
            get {
                return ResourceManager.GetString("RequestorID", resourceCulture);
            }
        }
        
        internal static string RequestorMode {
            get {
                return ResourceManager.GetString("RequestorMode", resourceCulture);
            }
        }
        
        internal static string RequestorPartitionID {
            get {
                return ResourceManager.GetString("RequestorPartitionID", resourceCulture);
            }
        }
        
        internal static string RequestorPartitionKey {
            get {
                return ResourceManager.GetString("RequestorPartitionKey", resourceCulture);
            }
        }
        
        internal static string RequestSiteClearanceView {
            get {
                return ResourceManager.GetString("RequestSiteClearanceView", resourceCulture);
            }
        }
        
        internal static string RequestSiteClearanceViewDescription {
            get {
                return ResourceManager.GetString("RequestSiteClearanceViewDescription", resourceCulture);
            }
        }
        
        internal static string RequestSiteID {
            get {
                return ResourceManager.GetString("RequestSiteID", resourceCulture);
            }
        }
        
        internal static string RequestSiteUserView {
            get {
                return ResourceManager.GetString("RequestSiteUserView", resourceCulture);
            }
        }
        
        internal static string RequestSiteUserViewDescription {
            get {
                return ResourceManager.GetString("RequestSiteUserViewDescription", resourceCulture);
            }
        }
        
        internal static string RequestState {
            get {
                return ResourceManager.GetString("RequestState", resourceCulture);
            }
        }
        
        internal static string RequestUDFFieldListText {
            get {
                return ResourceManager.GetString("RequestUDFFieldListText", resourceCulture);
            }
        }
        
        internal static string RequireAck {
            get {
                return ResourceManager.GetString("RequireAck", resourceCulture);
            }
        }
        
        internal static string Required {
            get {
                return ResourceManager.GetString("Required", resourceCulture);
            }
        }
        
        internal static string RequiredToolTipText {
            get {
                return ResourceManager.GetString("RequiredToolTipText", resourceCulture);
            }
        }
        
        internal static string RequireManualActionInstructions {
            get {
                return ResourceManager.GetString("RequireManualActionInstructions", resourceCulture);
            }
        }
        
        internal static string ResetAllResults {
            get {
                return ResourceManager.GetString("ResetAllResults", resourceCulture);
            }
        }
        
        internal static string ResetCommResults {
            get {
                return ResourceManager.GetString("ResetCommResults", resourceCulture);
            }
        }
        
        internal static string ResetEventListResults {
            get {
                return ResourceManager.GetString("ResetEventListResults", resourceCulture);
            }
        }
        
        internal static string Resettable {
            get {
                return ResourceManager.GetString("Resettable", resourceCulture);
            }
        }
        
        internal static string ResistorConfig {
            get {
                return ResourceManager.GetString("ResistorConfig", resourceCulture);
            }
        }
        
        internal static string ResistorConfiguration_NCNonSupervised {
            get {
                return ResourceManager.GetString("ResistorConfiguration_NCNonSupervised", resourceCulture);
            }
        }
        
        internal static string ResistorConfiguration_NCParallel10K {
            get {
                return ResourceManager.GetString("ResistorConfiguration_NCParallel10K", resourceCulture);
            }
        }
        
        internal static string ResistorConfiguration_NCParallel5K {
            get {
                return ResourceManager.GetString("ResistorConfiguration_NCParallel5K", resourceCulture);
            }
        }
        
        internal static string ResistorConfiguration_NCSeriesParallel10K {
            get {
                return ResourceManager.GetString("ResistorConfiguration_NCSeriesParallel10K", resourceCulture);
            }
        }
        
        internal static string ResistorConfiguration_NCSeriesParallel1K {
            get {
                return ResourceManager.GetString("ResistorConfiguration_NCSeriesParallel1K", resourceCulture);
            }
        }
        
        internal static string ResistorConfiguration_NCSeriesParallel5K {
            get {
                return ResourceManager.GetString("ResistorConfiguration_NCSeriesParallel5K", resourceCulture);
            }
        }
        
        internal static string ResistorConfiguration_NONCSeriesParallel10K {
            get {
                return ResourceManager.GetString("ResistorConfiguration_NONCSeriesParallel10K", resourceCulture);
            }
        }
        
        internal static string ResistorConfiguration_NONCSeriesParallel1K {
            get {
                return ResourceManager.GetString("ResistorConfiguration_NONCSeriesParallel1K", resourceCulture);
            }
        }
        
        internal static string ResistorConfiguration_NONCSeriesParallel5K {
            get {
                return ResourceManager.GetString("ResistorConfiguration_NONCSeriesParallel5K", resourceCulture);
            }
        }
        
        internal static string ResistorConfiguration_NONonSupervised {
            get {
                return ResourceManager.GetString("ResistorConfiguration_NONonSupervised", resourceCulture);
            }
        }
        
        internal static string ResistorConfiguration_NOParallel10K {
            get {
                return ResourceManager.GetString("ResistorConfiguration_NOParallel10K", resourceCulture);
            }
        }
        
        internal static string ResistorConfiguration_NOParallel5K {
            get {
                return ResourceManager.GetString("ResistorConfiguration_NOParallel5K", resourceCulture);
            }
        }
        
        internal static string ResistorConfiguration_NOSeriesParallel10K {
            get {
                return ResourceManager.GetString("ResistorConfiguration_NOSeriesParallel10K", resourceCulture);
            }
        }
        
        internal static string ResistorConfiguration_NOSeriesParallel1K {
            get {
                return ResourceManager.GetString("ResistorConfiguration_NOSeriesParallel1K", resourceCulture);
            }
        }
        
        internal static string ResistorConfiguration_NOSeriesParallel5K {
            get {
                return ResourceManager.GetString("ResistorConfiguration_NOSeriesParallel5K", resourceCulture);
            }
        }
    }
}
