namespace LanneDex.NextGen.Common.SecurityObjects.Properties {
    internal partial class Resources {
        
        internal static string FieldNumber {
            get {
                return ResourceManager.GetString("FieldNumber", resourceCulture);
            }
        }
        
        internal static string FieldOrder {
            get {
                return ResourceManager.GetString("FieldOrder", resourceCulture);
            }
        }
        
        internal static string FieldPosition {
            get {
                return ResourceManager.GetString("FieldPosition", resourceCulture);
            }
        }
        
        internal static string FieldType {
            get {
                return ResourceManager.GetString("FieldType", resourceCulture);
            }
        }
        
        internal static string FIFOEnabled {
            get {
                return ResourceManager.GetString("FIFOEnabled", resourceCulture);
            }
        }
        
        internal static string FilenameDynamic {
            get {
                return ResourceManager.GetString("FilenameDynamic", resourceCulture);
            }
        }
        
        internal static string FilenameDynamicTag {
            get {
                return ResourceManager.GetString("FilenameDynamicTag", resourceCulture);
            }
        }
        
        internal static string FilenameStatic {
            get {
                return ResourceManager.GetString("FilenameStatic", resourceCulture);
            }
        }
        
        internal static string FileNotFound {
            get {
                return ResourceManager.GetString("FileNotFound", resourceCulture);
            }
        }
        
        internal static string FileNotLoad {
            get {
                return ResourceManager.GetString("FileNotLoad", resourceCulture);
            }
        }
        
        internal static string Filter {
            get {
                return ResourceManager.GetString("Filter", resourceCulture);
            }
        }
        
        internal static string FingerPrint {
            get {
                return ResourceManager.GetString("FingerPrint", resourceCulture);
            }
        }
        
        internal static string FingerprintDateTime {
            get {
                return ResourceManager.GetString("FingerprintDateTime", resourceCulture);
            }
        }
        
        internal static string FingerprintImage {
            get {
                return ResourceManager.GetString("FingerprintImage", resourceCulture);
            }
        }
        
        internal static string FingerprintImageToolTipText {
            get {
                return ResourceManager.GetString("FingerprintImageToolTipText", resourceCulture);
            }
        }
        
        internal static string FingerPrintSmartCardReadKey {
            get {
                return ResourceManager.GetString("FingerPrintSmartCardReadKey", resourceCulture);
            }
        }
        
        internal static string FingerPrintSmartCardWriteKey {
            get {
                return ResourceManager.GetString("FingerPrintSmartCardWriteKey", resourceCulture);
            }
        }
        
        internal static string FingerPrintStartingSector {
            get {
                return ResourceManager.GetString("FingerPrintStartingSector", resourceCulture);
            }
        }
        
        internal static string FipsMode {
            get {
                return ResourceManager.GetString("FipsMode", resourceCulture);
            }
        }
        
        internal static string FirmwareDownloadType_iSTARController {
            get {
                return ResourceManager.GetString("FirmwareDownloadType_iSTARController", resourceCulture);
            }
        }
        
        internal static string FirmwareDownloadType_TouchscreenReader {
            get {
                return ResourceManager.GetString("FirmwareDownloadType_TouchscreenReader", resourceCulture);
            }
        }
        
        internal static string FirmwareFastDownloadPort {
            get {
                return ResourceManager.GetString("FirmwareFastDownloadPort", resourceCulture);
            }
        }
        
        internal static string FirmwareFiles {
            get {
                return ResourceManager.GetString("FirmwareFiles", resourceCulture);
            }
        }
        
        internal static string FirmwareRequestType {
            get {
                return ResourceManager.GetString("FirmwareRequestType", resourceCulture);
            }
        }
        
        internal static string FirmwareRequestTypeToolTipText {
            get {
                return ResourceManager.GetString("FirmwareRequestTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string FirmwareVersion {
            get {
                return ResourceManager.GetString("FirmwareVersion", resourceCulture);
            }
        }
        
        internal static string FirmwareVersionStatus {
            get {
                return ResourceManager.GetString("FirmwareVersionStatus", resourceCulture);
            }
        }
        
        internal static string FirstName {
            get {
                return ResourceManager.GetString("FirstName", resourceCulture);
            }
        }
        
        internal static string FirstViolatingCauseStatus {
            get {
                return ResourceManager.GetString("FirstViolatingCauseStatus", resourceCulture);
            }
        }
        
        internal static string FirstX {
            get {
                return ResourceManager.GetString("FirstX", resourceCulture);
            }
        }
        
        internal static string FirstY {
            get {
                return ResourceManager.GetString("FirstY", resourceCulture);
            }
        }
        
        internal static string FloatValue {
            get {
                return ResourceManager.GetString("FloatValue", resourceCulture);
            }
        }
        
        internal static string Floor {
            get {
                return ResourceManager.GetString("Floor", resourceCulture);
            }
        }
        
        internal static string FloorButNoElevator {
            get {
                return ResourceManager.GetString("FloorButNoElevator", resourceCulture);
            }
        }
        
        internal static string FloorDescription {
            get {
                return ResourceManager.GetString("FloorDescription", resourceCulture);
            }
        }
        
        internal static string FloorDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("FloorDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        internal static string FloorDescriptionHelpText {
            get {
                return ResourceManager.GetString("FloorDescriptionHelpText", resourceCulture);
            }
        }
        
        internal static string FloorDescriptionToolTipText {
            get {
                return ResourceManager.GetString("FloorDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string FloorEnabledToolTipText {
            get {
                return ResourceManager.GetString("FloorEnabledToolTipText", resourceCulture);
            }
        }
        
        internal static string FloorGroup {
            get {
                return ResourceManager.GetString("FloorGroup", resourceCulture);
            }
        }
        
        internal static string FloorGroupID {
            get {
                return ResourceManager.GetString("FloorGroupID", resourceCulture);
            }
        }
        
        internal static string FloorGroupKey {
            get {
                return ResourceManager.GetString("FloorGroupKey", resourceCulture);
            }
        }
        
        internal static string FloorGroupLinkedToCustomClearance {
            get {
                return ResourceManager.GetString("FloorGroupLinkedToCustomClearance", resourceCulture);
            }
        }
        
        internal static string FloorGUIDToolTipText {
            get {
                return ResourceManager.GetString("FloorGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string FloorID {
            get {
                return ResourceManager.GetString("FloorID", resourceCulture);
            }
        }
        
        internal static string FloorItemName {
            get {
                return ResourceManager.GetString("FloorItemName", resourceCulture);
            }
        }
        
        internal static string FloorKey {
            get {
                return ResourceManager.GetString("FloorKey", resourceCulture);
            }
        }
        
        internal static string FloorLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("FloorLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        internal static string FloorLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("FloorLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string FloorLinkedToCustomClearance {
            get {
                return ResourceManager.GetString("FloorLinkedToCustomClearance", resourceCulture);
            }
        }
        
        internal static string FloorNameHelpKeyword {
            get {
                return ResourceManager.GetString("FloorNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string FloorNameHelpText {
            get {
                return ResourceManager.GetString("FloorNameHelpText", resourceCulture);
            }
        }
        
        internal static string FloorNameToolTipText {
            get {
                return ResourceManager.GetString("FloorNameToolTipText", resourceCulture);
            }
        }
        
        internal static string FloorNotReplicateClearanceItem {
            get {
                return ResourceManager.GetString("FloorNotReplicateClearanceItem", resourceCulture);
            }
        }
        
        internal static string FloorObjectIDToolTipText {
            get {
                return ResourceManager.GetString("FloorObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string FloorOnlineStatusToolTipText {
            get {
                return ResourceManager.GetString("FloorOnlineStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string FloorParentClassTypeToolTipText {
            get {
                return ResourceManager.GetString("FloorParentClassTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string FloorParentIDToolTipText {
            get {
                return ResourceManager.GetString("FloorParentIDToolTipText", resourceCulture);
            }
        }
        
        internal static string FloorPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("FloorPartitionIDToolTipText", resourceCulture);
            }
        }
        
        internal static string FloorProtectedToolTipText {
            get {
                return ResourceManager.GetString("FloorProtectedToolTipText", resourceCulture);
            }
        }
        
        internal static string FloorTemplateToolTipText {
            get {
                return ResourceManager.GetString("FloorTemplateToolTipText", resourceCulture);
            }
        }
        
        internal static string FlowControl {
            get {
                return ResourceManager.GetString("FlowControl", resourceCulture);
            }
        }
        
        internal static string FolderID {
            get {
                return ResourceManager.GetString("FolderID", resourceCulture);
            }
        }
        
        internal static string FolderObjectKeyToolTipText {
            get {
                return ResourceManager.GetString("FolderObjectKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string FontBold {
            get {
                return ResourceManager.GetString("FontBold", resourceCulture);
            }
        }
        
        internal static string FontColor {
            get {
                return ResourceManager.GetString("FontColor", resourceCulture);
            }
        }
        
        internal static string FontItalic {
            get {
                return ResourceManager.GetString("FontItalic", resourceCulture);
            }
        }
        
        internal static string FontName {
            get {
                return ResourceManager.GetString("FontName", resourceCulture);
            }
        }
        
        internal static string FontSize {
            get {
                return ResourceManager.GetString("FontSize", resourceCulture);
            }
        }
        
        internal static string FontUnderlined {
            get {
                return ResourceManager.GetString("FontUnderlined", resourceCulture);
            }
        }
        
        internal static string ForceAlliSTARSchedulesToRespectAllHolidayGroups {
            get {
                return ResourceManager.GetString("ForceAlliSTARSchedulesToRespectAllHolidayGroups", resourceCulture);
            }
        }
        
        internal static string ForceFullDownloadAtStart {
            get {
                return ResourceManager.GetString("ForceFullDownloadAtStart", resourceCulture);
            }
        }
        
        internal static string ForeColor {
            get {
                return ResourceManager.GetString("ForeColor", resourceCulture);
            }
        }
        
        internal static string Format {
            get {
                return ResourceManager.GetString("Format", resourceCulture);
            }
        }
        
        internal static string FormatSpecifier {
            get {
                return ResourceManager.GetString("FormatSpecifier", resourceCulture);
            }
        }
        
        internal static string FormatString {
            get {
                return ResourceManager.GetString("FormatString", resourceCulture);
            }
        }
        
        internal static string FormatterID {
            get {
                return ResourceManager.GetString("FormatterID", resourceCulture);
            }
        }
        
        internal static string FrameRate {
            get {
                return ResourceManager.GetString("FrameRate", resourceCulture);
            }
        }
        
        internal static string FreezeTimeout {
            get {
                return ResourceManager.GetString("FreezeTimeout", resourceCulture);
            }
        }
        
        internal static string Friday {
            get {
                return ResourceManager.GetString("Friday", resourceCulture);
            }
        }
        
        internal static string FriendlyDescription {
            get {
                return ResourceManager.GetString("FriendlyDescription", resourceCulture);
            }
        }
        
        internal static string FriendlyDescriptionToolTipText {
            get {
                return ResourceManager.GetString("FriendlyDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string FriendlyName {
            get {
                return ResourceManager.GetString("FriendlyName", resourceCulture);
            }
        }
        
        internal static string FriendlyNameToolTipText {
            get {
                return ResourceManager.GetString("FriendlyNameToolTipText", resourceCulture);
            }
        }
        
        internal static string FullyQualifiedClassName {
            get {
                return ResourceManager.GetString("FullyQualifiedClassName", resourceCulture);
            }
        }
        
        internal static string Function {
            get {
                return ResourceManager.GetString("Function", resourceCulture);
            }
        }
        
        internal static string GABPCommunicationFailureMode {
            get {
                return ResourceManager.GetString("GABPCommunicationFailureMode", resourceCulture);
            }
        }
        
        internal static string GAPBCommunicationFailureModeTipText {
            get {
                return ResourceManager.GetString("GAPBCommunicationFailureModeTipText", resourceCulture);
            }
        }
        
        internal static string GatewayAperioReader {
            get {
                return ResourceManager.GetString("GatewayAperioReader", resourceCulture);
            }
        }
        
        internal static string GatewayAperioReaderLowBatteryToolTipText {
            get {
                return ResourceManager.GetString("GatewayAperioReaderLowBatteryToolTipText", resourceCulture);
            }
        }
        
        internal static string GatewayController {
            get {
                return ResourceManager.GetString("GatewayController", resourceCulture);
            }
        }
        
        internal static string GatewayControllerRS485Port1ProtocolToolTipText {
            get {
                return ResourceManager.GetString("GatewayControllerRS485Port1ProtocolToolTipText", resourceCulture);
            }
        }
        
        internal static string GatewayControllerRS485Port2ProtocolToolTipText {
            get {
                return ResourceManager.GetString("GatewayControllerRS485Port2ProtocolToolTipText", resourceCulture);
            }
        }
        
        internal static string GatewayRS485AperioHubBoard {
            get {
                return ResourceManager.GetString("GatewayRS485AperioHubBoard", resourceCulture);
            }
        }
        
        internal static string GatewayRS485AperioHubBoardDescription {
            get {
                return ResourceManager.GetString("GatewayRS485AperioHubBoardDescription", resourceCulture);
            }
        }
        
        internal static string GatewayRS485AperioHubBoardHubAddressToolTipText {
            get {
                return ResourceManager.GetString("GatewayRS485AperioHubBoardHubAddressToolTipText", resourceCulture);
            }
        }
        
        internal static string GatewayRS485AperioHubBoardHubTypeToolTipText {
            get {
                return ResourceManager.GetString("GatewayRS485AperioHubBoardHubTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string GatewayRS498AperioHubBoard {
            get {
                return ResourceManager.GetString("GatewayRS498AperioHubBoard", resourceCulture);
            }
        }
        
        internal static string GeneralInformation {
            get {
                return ResourceManager.GetString("GeneralInformation", resourceCulture);
            }
        }
        
        internal static string GeneralPINDoesNotMatchCredentialPIN {
            get {
                return ResourceManager.GetString("GeneralPINDoesNotMatchCredentialPIN", resourceCulture);
            }
        }
        
        internal static string GenerateCertificateFlag {
            get {
                return ResourceManager.GetString("GenerateCertificateFlag", resourceCulture);
            }
        }
        
        internal static string GenerateConfirmFile {
            get {
                return ResourceManager.GetString("GenerateConfirmFile", resourceCulture);
            }
        }
        
        internal static string Ghosted {
            get {
                return ResourceManager.GetString("Ghosted", resourceCulture);
            }
        }
        
        internal static string GhostingValue {
            get {
                return ResourceManager.GetString("GhostingValue", resourceCulture);
            }
        }
        
        internal static string GoAccessControls2FAUserReg {
            get {
                return ResourceManager.GetString("GoAccessControls2FAUserReg", resourceCulture);
            }
        }
        
        internal static string GoodUntill {
            get {
                return ResourceManager.GetString("GoodUntill", resourceCulture);
            }
        }
        
        internal static string GoodUntilToolTipText {
            get {
                return ResourceManager.GetString("GoodUntilToolTipText", resourceCulture);
            }
        }
        
        internal static string Grant {
            get {
                return ResourceManager.GetString("Grant", resourceCulture);
            }
        }
        
        internal static string GraphicDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("GraphicDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        internal static string GraphicDescriptionHelpText {
            get {
                return ResourceManager.GetString("GraphicDescriptionHelpText", resourceCulture);
            }
        }
        
        internal static string GraphicDescriptionToolTipText {
            get {
                return ResourceManager.GetString("GraphicDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string GraphicMetaData {
            get {
                return ResourceManager.GetString("GraphicMetaData", resourceCulture);
            }
        }
        
        internal static string GraphicNameHelpKeyword {
            get {
                return ResourceManager.GetString("GraphicNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string GraphicNameHelpText {
            get {
                return ResourceManager.GetString("GraphicNameHelpText", resourceCulture);
            }
        }
        
        internal static string GraphicNameToolTipText {
            get {
                return ResourceManager.GetString("GraphicNameToolTipText", resourceCulture);
            }
        }
        
        internal static string Grayscale {
            get {
                return ResourceManager.GetString("Grayscale", resourceCulture);
            }
        }
        
        internal static string GrayscaleValue {
            get {
                return ResourceManager.GetString("GrayscaleValue", resourceCulture);
            }
        }
        
        internal static string GreenValue {
            get {
                return ResourceManager.GetString("GreenValue", resourceCulture);
            }
        }
        
        internal static string GridType {
            get {
                return ResourceManager.GetString("GridType", resourceCulture);
            }
        }
        
        internal static string Group {
            get {
                return ResourceManager.GetString("Group", resourceCulture);
            }
        }
        
        internal static string GroupDescription {
            get {
                return ResourceManager.GetString("GroupDescription", resourceCulture);
            }
        }
        
        internal static string GroupDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("GroupDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        internal static string GroupDescriptionHelpText {
            get {
                return ResourceManager.GetString("GroupDescriptionHelpText", resourceCulture);
            }
        }
        
        internal static string GroupDescriptionToolTipText {
            get {
                return ResourceManager.GetString("GroupDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string GroupID {
            get {
                return ResourceManager.GetString("GroupID", resourceCulture);
            }
        }
        
        internal static string GroupLinkedToAfterHoursReader {
            get {
                return ResourceManager.GetString("GroupLinkedToAfterHoursReader", resourceCulture);
            }
        }
        
        internal static string GroupMaxOccuViolationStatus {
            get {
                return ResourceManager.GetString("GroupMaxOccuViolationStatus", resourceCulture);
            }
        }
        
        internal static string GroupMinOccuViolationStatus {
            get {
                return ResourceManager.GetString("GroupMinOccuViolationStatus", resourceCulture);
            }
        }
        
        internal static string GroupNameHelpKeyword {
            get {
                return ResourceManager.GetString("GroupNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string GroupNameHelpText {
            get {
                return ResourceManager.GetString("GroupNameHelpText", resourceCulture);
            }
        }
        
        internal static string GroupNameToolTipText {
            get {
                return ResourceManager.GetString("GroupNameToolTipText", resourceCulture);
            }
        }
        
        internal static string GroupObjectKey {
            get {
                return ResourceManager.GetString("GroupObjectKey", resourceCulture);
            }
        }
        
        internal static string GroupRuleSupportExpiringClearances {
            get {
                return ResourceManager.GetString("GroupRuleSupportExpiringClearances", resourceCulture);
            }
        }
        
        internal static string Groups {
            get {
                return ResourceManager.GetString("Groups", resourceCulture);
            }
        }
        
        internal static string GroupTemplateHelpKeyword {
            get {
                return ResourceManager.GetString("GroupTemplateHelpKeyword", resourceCulture);
            }
        }
        
        internal static string GroupTemplateHelpText {
            get {
                return ResourceManager.GetString("GroupTemplateHelpText", resourceCulture);
            }
        }
        
        internal static string GroupTemplateToolTipText {
            get {
                return ResourceManager.GetString("GroupTemplateToolTipText", resourceCulture);
            }
        }
        
        internal static string GroupType {
            get {
                return ResourceManager.GetString("GroupType", resourceCulture);
            }
        }
        
        internal static string GTSNotReplicatedMissingGroup {
            get {
                return ResourceManager.GetString("GTSNotReplicatedMissingGroup", resourceCulture);
            }
        }
        
        internal static string GTSNotReplicatedMissingPerson {
            get {
                return ResourceManager.GetString("GTSNotReplicatedMissingPerson", resourceCulture);
            }
        }
        
        internal static string GuardKey {
            get {
                return ResourceManager.GetString("GuardKey", resourceCulture);
            }
        }
        
        internal static string GuardName {
            get {
                return ResourceManager.GetString("GuardName", resourceCulture);
            }
        }
        
        internal static string GuardNotFound {
            get {
                return ResourceManager.GetString("GuardNotFound", resourceCulture);
            }
        }
        
        internal static string GuardStopDoor {
            get {
                return ResourceManager.GetString("GuardStopDoor", resourceCulture);
            }
        }
        
        internal static string GuardStopDoorIn {
            get {
                return ResourceManager.GetString("GuardStopDoorIn", resourceCulture);
            }
        }
        
        internal static string GuardStopDoorOut {
            get {
                return ResourceManager.GetString("GuardStopDoorOut", resourceCulture);
            }
        }
        
        internal static string GuardStopElevator {
            get {
                return ResourceManager.GetString("GuardStopElevator", resourceCulture);
            }
        }
        
        internal static string GuardStopElevatorFloor {
            get {
                return ResourceManager.GetString("GuardStopElevatorFloor", resourceCulture);
            }
        }
        
        internal static string GuardStopInput {
            get {
                return ResourceManager.GetString("GuardStopInput", resourceCulture);
            }
        }
        
        internal static string GuardStopInputDuress {
            get {
                return ResourceManager.GetString("GuardStopInputDuress", resourceCulture);
            }
        }
        
        internal static string GuardTour {
            get {
                return ResourceManager.GetString("GuardTour", resourceCulture);
            }
        }
        
        internal static string GuardTourBeforeStartTimeToolTipText {
            get {
                return ResourceManager.GetString("GuardTourBeforeStartTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string GuardTourCancelOnErrorToolTipText {
            get {
                return ResourceManager.GetString("GuardTourCancelOnErrorToolTipText", resourceCulture);
            }
        }
        
        internal static string GuardTourCanInitiateError {
            get {
                return ResourceManager.GetString("GuardTourCanInitiateError", resourceCulture);
            }
        }
        
        internal static string GuardTourCantBeInput {
            get {
                return ResourceManager.GetString("GuardTourCantBeInput", resourceCulture);
            }
        }
        
        internal static string GuardTourDefaultNotifyGroupID {
            get {
                return ResourceManager.GetString("GuardTourDefaultNotifyGroupID", resourceCulture);
            }
        }
        
        internal static string GuardTourDescription {
            get {
                return ResourceManager.GetString("GuardTourDescription", resourceCulture);
            }
        }
        
        internal static string GuardTourDescriptionToolTipText {
            get {
                return ResourceManager.GetString("GuardTourDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string GuardTourDoc {
            get {
                return ResourceManager.GetString("GuardTourDoc", resourceCulture);
            }
        }
        
        internal static string GuardTourDocumentPair {
            get {
                return ResourceManager.GetString("GuardTourDocumentPair", resourceCulture);
            }
        }
        
        internal static string GuardTourDuplicateDocuments {
            get {
                return ResourceManager.GetString("GuardTourDuplicateDocuments", resourceCulture);
            }
        }
        
        internal static string GuardTourEnabledToolTipText {
            get {
                return ResourceManager.GetString("GuardTourEnabledToolTipText", resourceCulture);
            }
        }
        
        internal static string GuardTourErrorOccurredToolTipText {
            get {
                return ResourceManager.GetString("GuardTourErrorOccurredToolTipText", resourceCulture);
            }
        }
        
        internal static string GuardTourFailureReason_CancelledByRequest {
            get {
                return ResourceManager.GetString("GuardTourFailureReason_CancelledByRequest", resourceCulture);
            }
        }
        
        internal static string GuardTourFailureReason_Error {
            get {
                return ResourceManager.GetString("GuardTourFailureReason_Error", resourceCulture);
            }
        }
        
        internal static string GuardTourFailureReason_GuardCheckedInEarly {
            get {
                return ResourceManager.GetString("GuardTourFailureReason_GuardCheckedInEarly", resourceCulture);
            }
        }
        
        internal static string GuardTourFailureReason_GuardCheckedInLate {
            get {
                return ResourceManager.GetString("GuardTourFailureReason_GuardCheckedInLate", resourceCulture);
            }
        }
        
        internal static string GuardTourFailureReason_SuspendedTooLong {
            get {
                return ResourceManager.GetString("GuardTourFailureReason_SuspendedTooLong", resourceCulture);
            }
        }
        
        internal static string GuardTourFailureReason_TourStartedEarly {
            get {
                return ResourceManager.GetString("GuardTourFailureReason_TourStartedEarly", resourceCulture);
            }
        }
        
        internal static string GuardTourFailureReason_TourStartedLate {
            get {
                return ResourceManager.GetString("GuardTourFailureReason_TourStartedLate", resourceCulture);
            }
        }
        
        internal static string GuardTourFailureReason_TourStopOutOfSequence {
            get {
                return ResourceManager.GetString("GuardTourFailureReason_TourStopOutOfSequence", resourceCulture);
            }
        }
        
        internal static string GuardTourFailureReason_TourStopTimeExceeded {
            get {
                return ResourceManager.GetString("GuardTourFailureReason_TourStopTimeExceeded", resourceCulture);
            }
        }
        
        internal static string GuardTourFailureReason_TourTimeExceeded {
            get {
                return ResourceManager.GetString("GuardTourFailureReason_TourTimeExceeded", resourceCulture);
            }
        }
        
        internal static string GuardTourFailureReason_Unknown {
            get {
                return ResourceManager.GetString("GuardTourFailureReason_Unknown", resourceCulture);
            }
        }
        
        internal static string GuardTourGuardDescription {
            get {
                return ResourceManager.GetString("GuardTourGuardDescription", resourceCulture);
            }
        }
        
        internal static string GuardTourGuardKeyToolTipText {
            get {
                return ResourceManager.GetString("GuardTourGuardKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string GuardTourGuardNotReplicated {
            get {
                return ResourceManager.GetString("GuardTourGuardNotReplicated", resourceCulture);
            }
        }
        
        internal static string GuardTourGuards {
            get {
                return ResourceManager.GetString("GuardTourGuards", resourceCulture);
            }
        }
        
        internal static string GuardTourGuardsPairDescription {
            get {
                return ResourceManager.GetString("GuardTourGuardsPairDescription", resourceCulture);
            }
        }
        
        internal static string GuardTourGuardsPairDesription {
            get {
                return ResourceManager.GetString("GuardTourGuardsPairDesription", resourceCulture);
            }
        }
        
        internal static string GuardTourGuardsPersonnelIDToolTipText {
            get {
                return ResourceManager.GetString("GuardTourGuardsPersonnelIDToolTipText", resourceCulture);
            }
        }
        
        internal static string GuardTourGuardsRunAsRandomToolTipText {
            get {
                return ResourceManager.GetString("GuardTourGuardsRunAsRandomToolTipText", resourceCulture);
            }
        }
        
        internal static string GuardTourGUIDToolTipText {
            get {
                return ResourceManager.GetString("GuardTourGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string GuardTourID {
            get {
                return ResourceManager.GetString("GuardTourID", resourceCulture);
            }
        }
        
        internal static string GuardTourInDuressToolTipText {
            get {
                return ResourceManager.GetString("GuardTourInDuressToolTipText", resourceCulture);
            }
        }
        
        internal static string GuardTourInputNotUnique {
            get {
                return ResourceManager.GetString("GuardTourInputNotUnique", resourceCulture);
            }
        }
        
        internal static string GuardTourInvalidMaxTime {
            get {
                return ResourceManager.GetString("GuardTourInvalidMaxTime", resourceCulture);
            }
        }
        
        internal static string GuardTourInvalidMinTime {
            get {
                return ResourceManager.GetString("GuardTourInvalidMinTime", resourceCulture);
            }
        }
        
        internal static string GuardTourInvalidStopOrder {
            get {
                return ResourceManager.GetString("GuardTourInvalidStopOrder", resourceCulture);
            }
        }
        
        internal static string GuardTourJournalInfo_CancelledDueToErrors {
            get {
                return ResourceManager.GetString("GuardTourJournalInfo_CancelledDueToErrors", resourceCulture);
            }
        }

        internal static string GuardTourJournalInfo_ExceededSuspendedTimeoutLimit {
            get {
                return ResourceManager.GetString("GuardTourJournalInfo_ExceededSuspendedTimeoutLimit", resourceCulture);
            }
        }

        internal static string GuardTourJournalInfo_MaximumToursRunning {
            get {
                return ResourceManager.GetString("GuardTourJournalInfo_MaximumToursRunning", resourceCulture);
            }
        }
        
        internal static string GuardTourJournalInfo_MaximumTourStopsExceeded {
            get {
                return ResourceManager.GetString("GuardTourJournalInfo_MaximumTourStopsExceeded", resourceCulture);
            }
        }
        
        internal static string GuardTourJournalInfo_TakenOfflineWhileActive {
            get {
                return ResourceManager.GetString("GuardTourJournalInfo_TakenOfflineWhileActive", resourceCulture);
            }
        }
        
        internal static string GuardTourJournalInfo_TourFailedToComplete {
            get {
                return ResourceManager.GetString("GuardTourJournalInfo_TourFailedToComplete", resourceCulture);
            }
        }
        
        internal static string GuardTourJournalInfo_TourScheduledToStart {
            get {
                return ResourceManager.GetString("GuardTourJournalInfo_TourScheduledToStart", resourceCulture);
            }
        }
        
        internal static string GuardTourKey {
            get {
                return ResourceManager.GetString("GuardTourKey", resourceCulture);
            }
        }
        
        internal static string GuardTourLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("GuardTourLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        internal static string GuardTourLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("GuardTourLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string GuardTourLastStopIDToolTipText {
            get {
                return ResourceManager.GetString("GuardTourLastStopIDToolTipText", resourceCulture);
            }
        }
        
        internal static string GuardTourLastStopKeyToolTipText {
            get {
                return ResourceManager.GetString("GuardTourLastStopKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string GuardTourLogOnActionToolTipText {
            get {
                return ResourceManager.GetString("GuardTourLogOnActionToolTipText", resourceCulture);
            }
        }
        
        internal static string GuardTourMaxCompleteTimeToolTipText {
            get {
                return ResourceManager.GetString("GuardTourMaxCompleteTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string GuardTourMaxRandomTimeToolTipText {
            get {
                return ResourceManager.GetString("GuardTourMaxRandomTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string GuardTourMaxReached {
            get {
                return ResourceManager.GetString("GuardTourMaxReached", resourceCulture);
            }
        }
        
        internal static string GuardTourMaxSuspendTimeToolTipText {
            get {
                return ResourceManager.GetString("GuardTourMaxSuspendTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string GuardTourMessageLink {
            get {
                return ResourceManager.GetString("GuardTourMessageLink", resourceCulture);
            }
        }
        
        internal static string GuardTourMessageLinkDescription {
            get {
                return ResourceManager.GetString("GuardTourMessageLinkDescription", resourceCulture);
            }
        }
        
        internal static string GuardTourMessageLinkGroupIDToolTipText {
            get {
                return ResourceManager.GetString("GuardTourMessageLinkGroupIDToolTipText", resourceCulture);
            }
        }
    }
}
