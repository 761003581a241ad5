namespace LanneDex.NextGen.Common.SecurityObjects.Properties {
    internal partial class Resources {
        
        internal static string InvalidReferenceToParent {
            get {
                return ResourceManager.GetString("InvalidReferenceToParent", resourceCulture);
            }
        }
        
        internal static string InvalidRequesterModeValue {
            get {
                return ResourceManager.GetString("InvalidRequesterModeValue", resourceCulture);
            }
        }
        
        internal static string InvalidReviewSchedule {
            get {
                return ResourceManager.GetString("InvalidReviewSchedule", resourceCulture);
            }
        }
        
        internal static string InvalidRTE {
            get {
                return ResourceManager.GetString("InvalidRTE", resourceCulture);
            }
        }
        
        internal static string InvalidRTEChangeTimeValue {
            get {
                return ResourceManager.GetString("InvalidRTEChangeTimeValue", resourceCulture);
            }
        }
        
        internal static string InvalidSameEnabledPortAndAddress {
            get {
                return ResourceManager.GetString("InvalidSameEnabledPortAndAddress", resourceCulture);
            }
        }
        
        internal static string InvalidSchedule {
            get {
                return ResourceManager.GetString("InvalidSchedule", resourceCulture);
            }
        }
        
        internal static string InvalidScheduleDialInterval {
            get {
                return ResourceManager.GetString("InvalidScheduleDialInterval", resourceCulture);
            }
        }
        
        internal static string InvalidShuntExpirationwarningTimeValue {
            get {
                return ResourceManager.GetString("InvalidShuntExpirationwarningTimeValue", resourceCulture);
            }
        }
        
        internal static string InvalidShuntExpireRelay {
            get {
                return ResourceManager.GetString("InvalidShuntExpireRelay", resourceCulture);
            }
        }
        
        internal static string InvalidShuntTimeValue {
            get {
                return ResourceManager.GetString("InvalidShuntTimeValue", resourceCulture);
            }
        }
        
        internal static string InvalidSlotNumberValue {
            get {
                return ResourceManager.GetString("InvalidSlotNumberValue", resourceCulture);
            }
        }
        
        internal static string InvalidSpecialInput {
            get {
                return ResourceManager.GetString("InvalidSpecialInput", resourceCulture);
            }
        }
        
        internal static string InvalidSpecialOutput {
            get {
                return ResourceManager.GetString("InvalidSpecialOutput", resourceCulture);
            }
        }
        
        internal static string InvalidStopDoorReader {
            get {
                return ResourceManager.GetString("InvalidStopDoorReader", resourceCulture);
            }
        }
        
        internal static string InvalidStopElevatorReader {
            get {
                return ResourceManager.GetString("InvalidStopElevatorReader", resourceCulture);
            }
        }
        
        internal static string InvalidSuperviseeCountStatus {
            get {
                return ResourceManager.GetString("InvalidSuperviseeCountStatus", resourceCulture);
            }
        }
        
        internal static string InvalidSupervisorCountStatus {
            get {
                return ResourceManager.GetString("InvalidSupervisorCountStatus", resourceCulture);
            }
        }
        
        internal static string InvalidTimedAPBProperty {
            get {
                return ResourceManager.GetString("InvalidTimedAPBProperty", resourceCulture);
            }
        }
        
        internal static string InvalidTimeSpec {
            get {
                return ResourceManager.GetString("InvalidTimeSpec", resourceCulture);
            }
        }
        
        internal static string InvalidUnlockGraceTimeValue {
            get {
                return ResourceManager.GetString("InvalidUnlockGraceTimeValue", resourceCulture);
            }
        }
        
        internal static string InvalidUnlockTimeValue {
            get {
                return ResourceManager.GetString("InvalidUnlockTimeValue", resourceCulture);
            }
        }
        
        internal static string InvalidUserCountStatus {
            get {
                return ResourceManager.GetString("InvalidUserCountStatus", resourceCulture);
            }
        }
        
        internal static string InvalidVisitCreatedByChange {
            get {
                return ResourceManager.GetString("InvalidVisitCreatedByChange", resourceCulture);
            }
        }
        
        internal static string InvalidVisitInstructionLimit {
            get {
                return ResourceManager.GetString("InvalidVisitInstructionLimit", resourceCulture);
            }
        }
        
        internal static string InvalidVisitorCountStatus {
            get {
                return ResourceManager.GetString("InvalidVisitorCountStatus", resourceCulture);
            }
        }
        
        internal static string InvalidVisitorValue {
            get {
                return ResourceManager.GetString("InvalidVisitorValue", resourceCulture);
            }
        }
        
        internal static string IPACMBaudRate {
            get {
                return ResourceManager.GetString("IPACMBaudRate", resourceCulture);
            }
        }
        
        internal static string IPACMLatencyAlarm {
            get {
                return ResourceManager.GetString("IPACMLatencyAlarm", resourceCulture);
            }
        }
        
        internal static string IPACMLatencyThreshold {
            get {
                return ResourceManager.GetString("IPACMLatencyThreshold", resourceCulture);
            }
        }
        
        internal static string IPACMMACAddressInvalid {
            get {
                return ResourceManager.GetString("IPACMMACAddressInvalid", resourceCulture);
            }
        }
        
        internal static string IPACMMACAddressNotUnique {
            get {
                return ResourceManager.GetString("IPACMMACAddressNotUnique", resourceCulture);
            }
        }
        
        internal static string IPAddress {
            get {
                return ResourceManager.GetString("IPAddress", resourceCulture);
            }
        }
        
        internal static string IPAddress1Status {
            get {
                return ResourceManager.GetString("IPAddress1Status", resourceCulture);
            }
        }
        
        internal static string IPAddress2 {
            get {
                return ResourceManager.GetString("IPAddress2", resourceCulture);
            }
        }
        
        internal static string IPAddress2Status {
            get {
                return ResourceManager.GetString("IPAddress2Status", resourceCulture);
            }
        }
        
        internal static string IPAddressCannotBeEmpty {
            get {
                return ResourceManager.GetString("IPAddressCannotBeEmpty", resourceCulture);
            }
        }
        
        internal static string IPAddressesNotValid {
            get {
                return ResourceManager.GetString("IPAddressesNotValid", resourceCulture);
            }
        }
        
        internal static string IPAddressFamily_IPV4 {
            get {
                return ResourceManager.GetString("IPAddressFamily_IPV4", resourceCulture);
            }
        }
        
        internal static string IPAddressFamily_IPV6 {
            get {
                return ResourceManager.GetString("IPAddressFamily_IPV6", resourceCulture);
            }
        }
        
        internal static string IPAddressFamily_Unknown {
            get {
                return ResourceManager.GetString("IPAddressFamily_Unknown", resourceCulture);
            }
        }
        
        internal static string IPAddressNotUnique {
            get {
                return ResourceManager.GetString("IPAddressNotUnique", resourceCulture);
            }
        }
        
        internal static string IPAddressNotValid {
            get {
                return ResourceManager.GetString("IPAddressNotValid", resourceCulture);
            }
        }
        
        internal static string IPCamera {
            get {
                return ResourceManager.GetString("IPCamera", resourceCulture);
            }
        }
        
        internal static string IPCameraCameraNumberToolTipText {
            get {
                return ResourceManager.GetString("IPCameraCameraNumberToolTipText", resourceCulture);
            }
        }
        
        internal static string IPCameraDescription {
            get {
                return ResourceManager.GetString("IPCameraDescription", resourceCulture);
            }
        }
        
        internal static string IPCameraDescriptionToolTipText {
            get {
                return ResourceManager.GetString("IPCameraDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string IPCameraIPAddressToolTipText {
            get {
                return ResourceManager.GetString("IPCameraIPAddressToolTipText", resourceCulture);
            }
        }
        
        internal static string IPCameraNameToolTipText {
            get {
                return ResourceManager.GetString("IPCameraNameToolTipText", resourceCulture);
            }
        }
        
        internal static string IPCameraObjectIDToolTipText {
            get {
                return ResourceManager.GetString("IPCameraObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string IPCameraPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("IPCameraPartitionIDToolTipText", resourceCulture);
            }
        }
        
        internal static string IPCameraPTZHelpKeyword {
            get {
                return ResourceManager.GetString("IPCameraPTZHelpKeyword", resourceCulture);
            }
        }
        
        internal static string IPCameraPTZHelpText {
            get {
                return ResourceManager.GetString("IPCameraPTZHelpText", resourceCulture);
            }
        }
        
        internal static string IPCameraPTZToolTipText {
            get {
                return ResourceManager.GetString("IPCameraPTZToolTipText", resourceCulture);
            }
        }
        
        internal static string IPCameraResolutionToolTipText {
            get {
                return ResourceManager.GetString("IPCameraResolutionToolTipText", resourceCulture);
            }
        }
        
        internal static string IPCameraTemplateToolTipText {
            get {
                return ResourceManager.GetString("IPCameraTemplateToolTipText", resourceCulture);
            }
        }
        
        internal static string IPCameraVendorTypeToolTipText {
            get {
                return ResourceManager.GetString("IPCameraVendorTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string IPV4 {
            get {
                return ResourceManager.GetString("IPV4", resourceCulture);
            }
        }
        
        internal static string IPV6 {
            get {
                return ResourceManager.GetString("IPV6", resourceCulture);
            }
        }
        
        internal static string IPVirtualMode {
            get {
                return ResourceManager.GetString("IPVirtualMode", resourceCulture);
            }
        }
        
        internal static string IsAdjustFrameRate {
            get {
                return ResourceManager.GetString("IsAdjustFrameRate", resourceCulture);
            }
        }
        
        internal static string IsAlarmed {
            get {
                return ResourceManager.GetString("IsAlarmed", resourceCulture);
            }
        }
        
        internal static string IsArmed {
            get {
                return ResourceManager.GetString("IsArmed", resourceCulture);
            }
        }
        
        internal static string IsAutoRequest {
            get {
                return ResourceManager.GetString("IsAutoRequest", resourceCulture);
            }
        }
        
        internal static string ISCACPowerStatus_Fail {
            get {
                return ResourceManager.GetString("ISCACPowerStatus_Fail", resourceCulture);
            }
        }
        
        internal static string ISCACPowerStatus_Normal {
            get {
                return ResourceManager.GetString("ISCACPowerStatus_Normal", resourceCulture);
            }
        }
        
        internal static string ISCACPowerStatus_Unknown {
            get {
                return ResourceManager.GetString("ISCACPowerStatus_Unknown", resourceCulture);
            }
        }
        
        internal static string ISCArea {
            get {
                return ResourceManager.GetString("ISCArea", resourceCulture);
            }
        }
        
        internal static string ISCAreaDescription {
            get {
                return ResourceManager.GetString("ISCAreaDescription", resourceCulture);
            }
        }
        
        internal static string ISCAreaID {
            get {
                return ResourceManager.GetString("ISCAreaID", resourceCulture);
            }
        }
        
        internal static string ISCAreaSequenceDeletedDateTimeToolTipText {
            get {
                return ResourceManager.GetString("ISCAreaSequenceDeletedDateTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCAreaSequenceDeletedToolTipText {
            get {
                return ResourceManager.GetString("ISCAreaSequenceDeletedToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCAreaSequenceDescription {
            get {
                return ResourceManager.GetString("ISCAreaSequenceDescription", resourceCulture);
            }
        }
        
        internal static string ISCAreaSequenceISCAreaIDToolTipText {
            get {
                return ResourceManager.GetString("ISCAreaSequenceISCAreaIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCAreaSequenceObjectIDToolTipText {
            get {
                return ResourceManager.GetString("ISCAreaSequenceObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCAreaSequenceSequenceIDToolTipText {
            get {
                return ResourceManager.GetString("ISCAreaSequenceSequenceIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCBadReadLimitOutOfRange {
            get {
                return ResourceManager.GetString("ISCBadReadLimitOutOfRange", resourceCulture);
            }
        }
        
        internal static string ISCBatteryChargerStatus_Normal {
            get {
                return ResourceManager.GetString("ISCBatteryChargerStatus_Normal", resourceCulture);
            }
        }
        
        internal static string ISCBatteryChargerStatus_Trouble {
            get {
                return ResourceManager.GetString("ISCBatteryChargerStatus_Trouble", resourceCulture);
            }
        }
        
        internal static string ISCBatteryChargerStatus_Unknown {
            get {
                return ResourceManager.GetString("ISCBatteryChargerStatus_Unknown", resourceCulture);
            }
        }
        
        internal static string ISCBatteryStatus_Normal {
            get {
                return ResourceManager.GetString("ISCBatteryStatus_Normal", resourceCulture);
            }
        }
        
        internal static string ISCBatteryStatus_Trouble {
            get {
                return ResourceManager.GetString("ISCBatteryStatus_Trouble", resourceCulture);
            }
        }
        
        internal static string ISCBatteryStatus_Unknown {
            get {
                return ResourceManager.GetString("ISCBatteryStatus_Unknown", resourceCulture);
            }
        }
        
        internal static string ISCBoard {
            get {
                return ResourceManager.GetString("ISCBoard", resourceCulture);
            }
        }
        
        internal static string ISCBoardBoardTypeHelpKeyword {
            get {
                return ResourceManager.GetString("ISCBoardBoardTypeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCBoardBoardTypeHelpText {
            get {
                return ResourceManager.GetString("ISCBoardBoardTypeHelpText", resourceCulture);
            }
        }
        
        internal static string ISCBoardBoardTypeToolTipText {
            get {
                return ResourceManager.GetString("ISCBoardBoardTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCBoardControllerIDToolTipText {
            get {
                return ResourceManager.GetString("ISCBoardControllerIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCBoardDescription {
            get {
                return ResourceManager.GetString("ISCBoardDescription", resourceCulture);
            }
        }
        
        internal static string ISCBoardDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("ISCBoardDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCBoardDescriptionHelpText {
            get {
                return ResourceManager.GetString("ISCBoardDescriptionHelpText", resourceCulture);
            }
        }
        
        internal static string ISCBoardDescriptionToolTipText {
            get {
                return ResourceManager.GetString("ISCBoardDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCBoardGUIDToolTipText {
            get {
                return ResourceManager.GetString("ISCBoardGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCBoardLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("ISCBoardLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCBoardLastModifiedTimeHelpKeyword {
            get {
                return ResourceManager.GetString("ISCBoardLastModifiedTimeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCBoardLastModifiedTimeHelpText {
            get {
                return ResourceManager.GetString("ISCBoardLastModifiedTimeHelpText", resourceCulture);
            }
        }
        
        internal static string ISCBoardLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("ISCBoardLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCBoardMustHaveName {
            get {
                return ResourceManager.GetString("ISCBoardMustHaveName", resourceCulture);
            }
        }
        
        internal static string ISCBoardNameHelpKeyword {
            get {
                return ResourceManager.GetString("ISCBoardNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCBoardNameHelpText {
            get {
                return ResourceManager.GetString("ISCBoardNameHelpText", resourceCulture);
            }
        }
        
        internal static string ISCBoardNameToolTipText {
            get {
                return ResourceManager.GetString("ISCBoardNameToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCBoardObjectIDToolTipText {
            get {
                return ResourceManager.GetString("ISCBoardObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCBoardParentClassTypeToolTipText {
            get {
                return ResourceManager.GetString("ISCBoardParentClassTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCBoardParentIDToolTipText {
            get {
                return ResourceManager.GetString("ISCBoardParentIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCBoardPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("ISCBoardPartitionIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCBoardProtectedToolTipText {
            get {
                return ResourceManager.GetString("ISCBoardProtectedToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCBoardSlotNumberHelpKeyword {
            get {
                return ResourceManager.GetString("ISCBoardSlotNumberHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCBoardSlotNumberHelpText {
            get {
                return ResourceManager.GetString("ISCBoardSlotNumberHelpText", resourceCulture);
            }
        }
        
        internal static string ISCBoardSlotNumberToolTipText {
            get {
                return ResourceManager.GetString("ISCBoardSlotNumberToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCBoardTemplateToolTipText {
            get {
                return ResourceManager.GetString("ISCBoardTemplateToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCBoardTypes_ISC16Input {
            get {
                return ResourceManager.GetString("ISCBoardTypes_ISC16Input", resourceCulture);
            }
        }
        
        internal static string ISCBoardTypes_ISC2Reader {
            get {
                return ResourceManager.GetString("ISCBoardTypes_ISC2Reader", resourceCulture);
            }
        }
        
        internal static string ISCBoardTypes_ISC8In8Out {
            get {
                return ResourceManager.GetString("ISCBoardTypes_ISC8In8Out", resourceCulture);
            }
        }
        
        internal static string ISCBoardTypes_ISC8Input {
            get {
                return ResourceManager.GetString("ISCBoardTypes_ISC8Input", resourceCulture);
            }
        }
        
        internal static string ISCBoardTypes_ISC8Output {
            get {
                return ResourceManager.GetString("ISCBoardTypes_ISC8Output", resourceCulture);
            }
        }
        
        internal static string ISCBoardTypes_Unknown {
            get {
                return ResourceManager.GetString("ISCBoardTypes_Unknown", resourceCulture);
            }
        }
        
        internal static string ISCController {
            get {
                return ResourceManager.GetString("ISCController", resourceCulture);
            }
        }
        
        internal static string ISCControllerACFailTroubleStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerACFailTroubleStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerACFailTroubleStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerACFailTroubleStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerACFailTroubleStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerACFailTroubleStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerAutomaticDownloadFlagHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerAutomaticDownloadFlagHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerAutomaticDownloadFlagHelpText {
            get {
                return ResourceManager.GetString("ISCControllerAutomaticDownloadFlagHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerAutomaticDownloadFlagToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerAutomaticDownloadFlagToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerBatteryChargerTroubleStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerBatteryChargerTroubleStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerBatteryChargerTroubleStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerBatteryChargerTroubleStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerBatteryChargerTroubleStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerBatteryChargerTroubleStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerBatteryTroubleStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerBatteryTroubleStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerBatteryTroubleStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerBatteryTroubleStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerBatteryTroubleStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerBatteryTroubleStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerBufferLimitToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerBufferLimitToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerCardDownloadTimeStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerCardDownloadTimeStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerCardDownloadTimeStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerCardDownloadTimeStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerCardDownloadTimeStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerCardDownloadTimeStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerCardTroublesCountStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerCardTroublesCountStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerCardTroublesCountStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerCardTroublesCountStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerCardTroublesCountStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerCardTroublesCountStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerCertificateSigningStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerCertificateSigningStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerCommPortIDToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerCommPortIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerCommPortKeyToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerCommPortKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerConnectionTypeHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerConnectionTypeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerConnectionTypeHelpText {
            get {
                return ResourceManager.GetString("ISCControllerConnectionTypeHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerConnectionTypeToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerConnectionTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerControllerDownloadTimeToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerControllerDownloadTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerControllerTypeHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerControllerTypeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerControllerTypeHelpText {
            get {
                return ResourceManager.GetString("ISCControllerControllerTypeHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerControllerTypeToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerControllerTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerCrashCodeStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerCrashCodeStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerCrashCodeStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerCrashCodeStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerCrashCodeStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerCrashCodeStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerCurrentDownloadTaskHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerCurrentDownloadTaskHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerCurrentDownloadTaskHelpText {
            get {
                return ResourceManager.GetString("ISCControllerCurrentDownloadTaskHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerCurrentDownloadTaskToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerCurrentDownloadTaskToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerDataNotAvailableStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerDataNotAvailableStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerDataNotAvailableStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerDataNotAvailableStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerDataNotAvailableStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerDataNotAvailableStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerDcfailTroubleStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerDcfailTroubleStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerDcfailTroubleStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerDcfailTroubleStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerDcfailTroubleStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerDcfailTroubleStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerDescription {
            get {
                return ResourceManager.GetString("ISCControllerDescription", resourceCulture);
            }
        }
        
        internal static string ISCControllerDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerDescriptionHelpText {
            get {
                return ResourceManager.GetString("ISCControllerDescriptionHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerDescriptionToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerDownloadStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerDownloadStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerDownloadStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerDownloadStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerDownloadStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerDownloadStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerEarthTroubleStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerEarthTroubleStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerEarthTroubleStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerEarthTroubleStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerEarthTroubleStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerEarthTroubleStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerEnabledHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerEnabledHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerEnabledHelpText {
            get {
                return ResourceManager.GetString("ISCControllerEnabledHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerEnabledStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerEnabledStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerEnabledStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerEnabledStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerEnabledStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerEnabledStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerEnabledToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerEnabledToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerEventQueueStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerEventQueueStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerEventQueueStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerEventQueueStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerEventQueueStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerEventQueueStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerFolderIDToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerFolderIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerGUIDToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerInitializationInProgressStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerInitializationInProgressStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerInitializationInProgressStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerInitializationInProgressStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerInitializationInProgressStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerInitializationInProgressStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerIPAddressHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerIPAddressHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerIPAddressHelpText {
            get {
                return ResourceManager.GetString("ISCControllerIPAddressHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerIPAddressToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerIPAddressToolTipText", resourceCulture);
            }
        }
    }
}
