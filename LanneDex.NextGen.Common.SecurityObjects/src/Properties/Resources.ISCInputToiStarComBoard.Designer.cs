namespace LanneDex.NextGen.Common.SecurityObjects.Properties {
    internal partial class Resources {

        internal static string ISCInputIsAlarmedToolTipText {
            get {
                return ResourceManager.GetString("ISCInputIsAlarmedToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCInputISCInputHWStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCInputISCInputHWStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCInputMonitorState_Active {
            get {
                return ResourceManager.GetString("ISCInputMonitorState_Active", resourceCulture);
            }
        }
        
        internal static string ISCInputMonitorState_ArmedEnabled {
            get {
                return ResourceManager.GetString("ISCInputMonitorState_ArmedEnabled", resourceCulture);
            }
        }
        
        internal static string ISCInputMonitorState_Disabled {
            get {
                return ResourceManager.GetString("ISCInputMonitorState_Disabled", resourceCulture);
            }
        }
        
        internal static string ISCInputMonitorState_DisarmedEnabled {
            get {
                return ResourceManager.GetString("ISCInputMonitorState_DisarmedEnabled", resourceCulture);
            }
        }
        
        internal static string ISCInputMonitorState_HardwareFault {
            get {
                return ResourceManager.GetString("ISCInputMonitorState_HardwareFault", resourceCulture);
            }
        }
        
        internal static string ISCInputMonitorState_Unknown {
            get {
                return ResourceManager.GetString("ISCInputMonitorState_Unknown", resourceCulture);
            }
        }
        
        internal static string ISCInputMonitorStateToolTipText {
            get {
                return ResourceManager.GetString("ISCInputMonitorStateToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCInputShuntedStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCInputShuntedStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCInvalidCardLimitOutOfRange {
            get {
                return ResourceManager.GetString("ISCInvalidCardLimitOutOfRange", resourceCulture);
            }
        }
        
        internal static string ISCInvalidDuressCode {
            get {
                return ResourceManager.GetString("ISCInvalidDuressCode", resourceCulture);
            }
        }
        
        internal static string ISCInvalidPadDigit {
            get {
                return ResourceManager.GetString("ISCInvalidPadDigit", resourceCulture);
            }
        }
        
        internal static string ISCKeyPadLimitOutOfRange {
            get {
                return ResourceManager.GetString("ISCKeyPadLimitOutOfRange", resourceCulture);
            }
        }
        
        internal static string ISCObjectClassType {
            get {
                return ResourceManager.GetString("ISCObjectClassType", resourceCulture);
            }
        }
        
        internal static string ISCObjectID {
            get {
                return ResourceManager.GetString("ISCObjectID", resourceCulture);
            }
        }
        
        internal static string ISCObjectKey {
            get {
                return ResourceManager.GetString("ISCObjectKey", resourceCulture);
            }
        }
        
        internal static string ISCObjectSequenceControllerIDToolTipText {
            get {
                return ResourceManager.GetString("ISCObjectSequenceControllerIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCObjectSequenceDeletedDateTimeToolTipText {
            get {
                return ResourceManager.GetString("ISCObjectSequenceDeletedDateTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCObjectSequenceDeletedToolTipText {
            get {
                return ResourceManager.GetString("ISCObjectSequenceDeletedToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCObjectSequenceDescription {
            get {
                return ResourceManager.GetString("ISCObjectSequenceDescription", resourceCulture);
            }
        }
        
        internal static string ISCObjectSequenceISCObjectClassTypeToolTipText {
            get {
                return ResourceManager.GetString("ISCObjectSequenceISCObjectClassTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCObjectSequenceISCObjectIDToolTipText {
            get {
                return ResourceManager.GetString("ISCObjectSequenceISCObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCObjectSequenceObjectIDToolTipText {
            get {
                return ResourceManager.GetString("ISCObjectSequenceObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCObjectSequenceSequenceIDToolTipText {
            get {
                return ResourceManager.GetString("ISCObjectSequenceSequenceIDToolTipText", resourceCulture);
            }
        }
        
        internal static string IsConflict {
            get {
                return ResourceManager.GetString("IsConflict", resourceCulture);
            }
        }
        
        internal static string ISCOutputDoorRelay {
            get {
                return ResourceManager.GetString("ISCOutputDoorRelay", resourceCulture);
            }
        }
        
        internal static string ISCPulseDurationInvalid {
            get {
                return ResourceManager.GetString("ISCPulseDurationInvalid", resourceCulture);
            }
        }
        
        internal static string ISCReader {
            get {
                return ResourceManager.GetString("ISCReader", resourceCulture);
            }
        }
        
        internal static string ISCReaderBadReadLimitToolTipText {
            get {
                return ResourceManager.GetString("ISCReaderBadReadLimitToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCReaderBoardToolTipText {
            get {
                return ResourceManager.GetString("ISCReaderBoardToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCReaderCardFormatNeedsCleaning {
            get {
                return ResourceManager.GetString("ISCReaderCardFormatNeedsCleaning", resourceCulture);
            }
        }
        
        internal static string ISCReaderControllerToolTipText {
            get {
                return ResourceManager.GetString("ISCReaderControllerToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCReaderDescription {
            get {
                return ResourceManager.GetString("ISCReaderDescription", resourceCulture);
            }
        }
        
        internal static string ISCReaderDuressCodeToolTipText {
            get {
                return ResourceManager.GetString("ISCReaderDuressCodeToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCReaderInvalidCardLimitToolTipText {
            get {
                return ResourceManager.GetString("ISCReaderInvalidCardLimitToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCReaderKeyPadUsedToolTipText {
            get {
                return ResourceManager.GetString("ISCReaderKeyPadUsedToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCReaderLEDControllLineToolTipText {
            get {
                return ResourceManager.GetString("ISCReaderLEDControllLineToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCReaderReverseReadToolTipText {
            get {
                return ResourceManager.GetString("ISCReaderReverseReadToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCReaderStatus_EntranceReaderDisabled {
            get {
                return ResourceManager.GetString("ISCReaderStatus_EntranceReaderDisabled", resourceCulture);
            }
        }
        
        internal static string ISCReaderStatus_EntranceReaderEnabled {
            get {
                return ResourceManager.GetString("ISCReaderStatus_EntranceReaderEnabled", resourceCulture);
            }
        }
        
        internal static string ISCReaderStatus_ExitReaderDisabled {
            get {
                return ResourceManager.GetString("ISCReaderStatus_ExitReaderDisabled", resourceCulture);
            }
        }
        
        internal static string ISCReaderStatus_ExitReaderEnabled {
            get {
                return ResourceManager.GetString("ISCReaderStatus_ExitReaderEnabled", resourceCulture);
            }
        }
        
        internal static string ISCReaderStatus_Unknown {
            get {
                return ResourceManager.GetString("ISCReaderStatus_Unknown", resourceCulture);
            }
        }
        
        internal static string ISCREXStatus_Abnormal {
            get {
                return ResourceManager.GetString("ISCREXStatus_Abnormal", resourceCulture);
            }
        }
        
        internal static string ISCREXStatus_Cut {
            get {
                return ResourceManager.GetString("ISCREXStatus_Cut", resourceCulture);
            }
        }
        
        internal static string ISCREXStatus_Disabled {
            get {
                return ResourceManager.GetString("ISCREXStatus_Disabled", resourceCulture);
            }
        }
        
        internal static string ISCREXStatus_Enabled {
            get {
                return ResourceManager.GetString("ISCREXStatus_Enabled", resourceCulture);
            }
        }
        
        internal static string ISCREXStatus_Normal {
            get {
                return ResourceManager.GetString("ISCREXStatus_Normal", resourceCulture);
            }
        }
        
        internal static string ISCREXStatus_Short {
            get {
                return ResourceManager.GetString("ISCREXStatus_Short", resourceCulture);
            }
        }
        
        internal static string ISCREXStatus_Unknown {
            get {
                return ResourceManager.GetString("ISCREXStatus_Unknown", resourceCulture);
            }
        }
        
        internal static string IsCrossClusterArea {
            get {
                return ResourceManager.GetString("IsCrossClusterArea", resourceCulture);
            }
        }
        
        internal static string IsCrossClusterAreaToolTipText {
            get {
                return ResourceManager.GetString("IsCrossClusterAreaToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCSequenceID {
            get {
                return ResourceManager.GetString("ISCSequenceID", resourceCulture);
            }
        }
        
        internal static string ISCSlotIndexInvalid {
            get {
                return ResourceManager.GetString("ISCSlotIndexInvalid", resourceCulture);
            }
        }
        
        internal static string ISCTamperStatus_Abnormal {
            get {
                return ResourceManager.GetString("ISCTamperStatus_Abnormal", resourceCulture);
            }
        }
        
        internal static string ISCTamperStatus_Normal {
            get {
                return ResourceManager.GetString("ISCTamperStatus_Normal", resourceCulture);
            }
        }
        
        internal static string ISCTamperStatus_Unknown {
            get {
                return ResourceManager.GetString("ISCTamperStatus_Unknown", resourceCulture);
            }
        }
        
        internal static string IsDate1Null {
            get {
                return ResourceManager.GetString("IsDate1Null", resourceCulture);
            }
        }
        
        internal static string IsDate2Null {
            get {
                return ResourceManager.GetString("IsDate2Null", resourceCulture);
            }
        }
        
        internal static string IsDateMMDDorDDMM {
            get {
                return ResourceManager.GetString("IsDateMMDDorDDMM", resourceCulture);
            }
        }
        
        internal static string IsDeleted {
            get {
                return ResourceManager.GetString("IsDeleted", resourceCulture);
            }
        }
        
        internal static string IsDialup {
            get {
                return ResourceManager.GetString("IsDialup", resourceCulture);
            }
        }
        
        internal static string IsEnablingReader {
            get {
                return ResourceManager.GetString("IsEnablingReader", resourceCulture);
            }
        }
        
        internal static string IsEnablingReaderToolTipText {
            get {
                return ResourceManager.GetString("IsEnablingReaderToolTipText", resourceCulture);
            }
        }
        
        internal static string IsExclusion {
            get {
                return ResourceManager.GetString("IsExclusion", resourceCulture);
            }
        }
        
        internal static string IsExp {
            get {
                return ResourceManager.GetString("IsExp", resourceCulture);
            }
        }
        
        internal static string IsExpired {
            get {
                return ResourceManager.GetString("IsExpired", resourceCulture);
            }
        }
        
        internal static string IsGroup {
            get {
                return ResourceManager.GetString("IsGroup", resourceCulture);
            }
        }
        
        internal static string IsMasterReader {
            get {
                return ResourceManager.GetString("IsMasterReader", resourceCulture);
            }
        }
        
        internal static string IsMusteringArea {
            get {
                return ResourceManager.GetString("IsMusteringArea", resourceCulture);
            }
        }
        
        internal static string IsNameAutoGenerated {
            get {
                return ResourceManager.GetString("IsNameAutoGenerated", resourceCulture);
            }
        }
        
        internal static string IsNameAutoGeneratedToolTipText {
            get {
                return ResourceManager.GetString("IsNameAutoGeneratedToolTipText", resourceCulture);
            }
        }
        
        internal static string IsPINRequiredbyDefault {
            get {
                return ResourceManager.GetString("IsPINRequiredbyDefault", resourceCulture);
            }
        }
        
        internal static string IsPrivate {
            get {
                return ResourceManager.GetString("IsPrivate", resourceCulture);
            }
        }
        
        internal static string IsPrivateToolTipText {
            get {
                return ResourceManager.GetString("IsPrivateToolTipText", resourceCulture);
            }
        }
        
        internal static string IsRecording {
            get {
                return ResourceManager.GetString("IsRecording", resourceCulture);
            }
        }
        
        internal static string IsRequest {
            get {
                return ResourceManager.GetString("IsRequest", resourceCulture);
            }
        }
        
        internal static string IsSlowPollReader {
            get {
                return ResourceManager.GetString("IsSlowPollReader", resourceCulture);
            }
        }
        
        internal static string IssueCode {
            get {
                return ResourceManager.GetString("IssueCode", resourceCulture);
            }
        }
        
        internal static string IssueCodeLength {
            get {
                return ResourceManager.GetString("IssueCodeLength", resourceCulture);
            }
        }
        
        internal static string IssueDate {
            get {
                return ResourceManager.GetString("IssueDate", resourceCulture);
            }
        }
        
        internal static string IssueLevel {
            get {
                return ResourceManager.GetString("IssueLevel", resourceCulture);
            }
        }
        
        internal static string Issuer {
            get {
                return ResourceManager.GetString("Issuer", resourceCulture);
            }
        }
        
        internal static string IssuerToolTipText {
            get {
                return ResourceManager.GetString("IssuerToolTipText", resourceCulture);
            }
        }
        
        internal static string IStar3ComProtocol_RM {
            get {
                return ResourceManager.GetString("IStar3ComProtocol_RM", resourceCulture);
            }
        }
        
        internal static string IStar3ComProtocol_Unknown {
            get {
                return ResourceManager.GetString("IStar3ComProtocol_Unknown", resourceCulture);
            }
        }
        
        internal static string IStar3ComProtocol_Wyreless {
            get {
                return ResourceManager.GetString("IStar3ComProtocol_Wyreless", resourceCulture);
            }
        }
        
        internal static string iStarACMBoard {
            get {
                return ResourceManager.GetString("iStarACMBoard", resourceCulture);
            }
        }
        
        internal static string iStarACMBoardBoardTypeHelpKeyword {
            get {
                return ResourceManager.GetString("iStarACMBoardBoardTypeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarACMBoardBoardTypeHelpText {
            get {
                return ResourceManager.GetString("iStarACMBoardBoardTypeHelpText", resourceCulture);
            }
        }
        
        internal static string iStarACMBoardBoardTypeToolTipText {
            get {
                return ResourceManager.GetString("iStarACMBoardBoardTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string iStarACMBoardControllerNameHelpKeyword {
            get {
                return ResourceManager.GetString("iStarACMBoardControllerNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarACMBoardControllerNameHelpText {
            get {
                return ResourceManager.GetString("iStarACMBoardControllerNameHelpText", resourceCulture);
            }
        }
        
        internal static string iStarACMBoardControllerNameToolTipText {
            get {
                return ResourceManager.GetString("iStarACMBoardControllerNameToolTipText", resourceCulture);
            }
        }
        
        internal static string iStarACMBoardDescription {
            get {
                return ResourceManager.GetString("iStarACMBoardDescription", resourceCulture);
            }
        }
        
        internal static string iStarACMBoardDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("iStarACMBoardDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarACMBoardDescriptionHelpText {
            get {
                return ResourceManager.GetString("iStarACMBoardDescriptionHelpText", resourceCulture);
            }
        }
        
        internal static string iStarACMBoardDescriptionToolTipText {
            get {
                return ResourceManager.GetString("iStarACMBoardDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string iStarACMBoardLastModifiedTimeHelpKeyword {
            get {
                return ResourceManager.GetString("iStarACMBoardLastModifiedTimeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarACMBoardLastModifiedTimeHelpText {
            get {
                return ResourceManager.GetString("iStarACMBoardLastModifiedTimeHelpText", resourceCulture);
            }
        }
        
        internal static string iStarACMBoardLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("iStarACMBoardLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string iStarACMBoardNameHelpKeyword {
            get {
                return ResourceManager.GetString("iStarACMBoardNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarACMBoardNameHelpText {
            get {
                return ResourceManager.GetString("iStarACMBoardNameHelpText", resourceCulture);
            }
        }
        
        internal static string IStarACMBoardNameIsBlank {
            get {
                return ResourceManager.GetString("IStarACMBoardNameIsBlank", resourceCulture);
            }
        }
        
        internal static string iStarACMBoardNameToolTipText {
            get {
                return ResourceManager.GetString("iStarACMBoardNameToolTipText", resourceCulture);
            }
        }
        
        internal static string iStarACMBoardParentNameHelpKeyword {
            get {
                return ResourceManager.GetString("iStarACMBoardParentNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarACMBoardParentNameHelpText {
            get {
                return ResourceManager.GetString("iStarACMBoardParentNameHelpText", resourceCulture);
            }
        }
        
        internal static string iStarACMBoardParentNameToolTipText {
            get {
                return ResourceManager.GetString("iStarACMBoardParentNameToolTipText", resourceCulture);
            }
        }
        
        internal static string iStarACMBoardSlotIndexHelpKeyword {
            get {
                return ResourceManager.GetString("iStarACMBoardSlotIndexHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarACMBoardSlotIndexHelpText {
            get {
                return ResourceManager.GetString("iStarACMBoardSlotIndexHelpText", resourceCulture);
            }
        }
        
        internal static string iStarACMBoardSlotIndexToolTipText {
            get {
                return ResourceManager.GetString("iStarACMBoardSlotIndexToolTipText", resourceCulture);
            }
        }
        
        internal static string iSTARActivityMessageQueueSize {
            get {
                return ResourceManager.GetString("iSTARActivityMessageQueueSize", resourceCulture);
            }
        }
        
        internal static string iStarApbMaxPingRoundTripMS {
            get {
                return ResourceManager.GetString("iStarApbMaxPingRoundTripMS", resourceCulture);
            }
        }
        
        internal static string iStarApbPingIntervalMS {
            get {
                return ResourceManager.GetString("iStarApbPingIntervalMS", resourceCulture);
            }
        }
        
        internal static string iStarApbResponseTimeoutMS {
            get {
                return ResourceManager.GetString("iStarApbResponseTimeoutMS", resourceCulture);
            }
        }
        
        internal static string iStarAperioDoor {
            get {
                return ResourceManager.GetString("iStarAperioDoor", resourceCulture);
            }
        }
        
        internal static string iStarAperioDoorDescription {
            get {
                return ResourceManager.GetString("iStarAperioDoorDescription", resourceCulture);
            }
        }
        
        internal static string iStarAperioHubBoard {
            get {
                return ResourceManager.GetString("iStarAperioHubBoard", resourceCulture);
            }
        }
        
        internal static string iSTARAperioReader {
            get {
                return ResourceManager.GetString("iSTARAperioReader", resourceCulture);
            }
        }
        
        internal static string iStarBoard {
            get {
                return ResourceManager.GetString("iStarBoard", resourceCulture);
            }
        }
        
        internal static string iStarBoardBoardTypeHelpKeyword {
            get {
                return ResourceManager.GetString("iStarBoardBoardTypeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarBoardBoardTypeHelpText {
            get {
                return ResourceManager.GetString("iStarBoardBoardTypeHelpText", resourceCulture);
            }
        }
        
        internal static string iStarBoardBoardTypeToolTipText {
            get {
                return ResourceManager.GetString("iStarBoardBoardTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string iStarBoardControllerIDToolTipText {
            get {
                return ResourceManager.GetString("iStarBoardControllerIDToolTipText", resourceCulture);
            }
        }
        
        internal static string iStarBoardControllerNameToolTipText {
            get {
                return ResourceManager.GetString("iStarBoardControllerNameToolTipText", resourceCulture);
            }
        }
        
        internal static string iStarBoardDescription {
            get {
                return ResourceManager.GetString("iStarBoardDescription", resourceCulture);
            }
        }
        
        internal static string iStarBoardDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("iStarBoardDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarBoardDescriptionHelpText {
            get {
                return ResourceManager.GetString("iStarBoardDescriptionHelpText", resourceCulture);
            }
        }
        
        internal static string iStarBoardDescriptionToolTipText {
            get {
                return ResourceManager.GetString("iStarBoardDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string iStarBoardDisableOfflineModeToolTipText {
            get {
                return ResourceManager.GetString("iStarBoardDisableOfflineModeToolTipText", resourceCulture);
            }
        }
        
        internal static string iStarBoardFAIKeyLatchEnabledStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarBoardFAIKeyLatchEnabledStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string iStarBoardGUIDToolTipText {
            get {
                return ResourceManager.GetString("iStarBoardGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string iStarBoardIPAddressToolTipText {
            get {
                return ResourceManager.GetString("iStarBoardIPAddressToolTipText", resourceCulture);
            }
        }
        
        internal static string iStarBoardLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("iStarBoardLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        internal static string iStarBoardLastModifiedTimeHelpKeyword {
            get {
                return ResourceManager.GetString("iStarBoardLastModifiedTimeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarBoardLastModifiedTimeHelpText {
            get {
                return ResourceManager.GetString("iStarBoardLastModifiedTimeHelpText", resourceCulture);
            }
        }
        
        internal static string iStarBoardLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("iStarBoardLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string iStarBoardMACAddressToolTipText {
            get {
                return ResourceManager.GetString("iStarBoardMACAddressToolTipText", resourceCulture);
            }
        }
        
        internal static string iStarBoardMaintenanceModeToolTipText {
            get {
                return ResourceManager.GetString("iStarBoardMaintenanceModeToolTipText", resourceCulture);
            }
        }
        
        internal static string iStarBoardNameHelpKeyword {
            get {
                return ResourceManager.GetString("iStarBoardNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarBoardNameHelpText {
            get {
                return ResourceManager.GetString("iStarBoardNameHelpText", resourceCulture);
            }
        }
        
        internal static string iStarBoardNameToolTipText {
            get {
                return ResourceManager.GetString("iStarBoardNameToolTipText", resourceCulture);
            }
        }
        
        internal static string iStarBoardObjectIDToolTipText {
            get {
                return ResourceManager.GetString("iStarBoardObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string iStarBoardParentClassTypeToolTipText {
            get {
                return ResourceManager.GetString("iStarBoardParentClassTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string iStarBoardParentIDToolTipText {
            get {
                return ResourceManager.GetString("iStarBoardParentIDToolTipText", resourceCulture);
            }
        }
        
        internal static string iStarBoardParentNameToolTipText {
            get {
                return ResourceManager.GetString("iStarBoardParentNameToolTipText", resourceCulture);
            }
        }
        
        internal static string iStarBoardPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("iStarBoardPartitionIDToolTipText", resourceCulture);
            }
        }
        
        internal static string iStarBoardPOEStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarBoardPOEStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string iStarBoardProtectedToolTipText {
            get {
                return ResourceManager.GetString("iStarBoardProtectedToolTipText", resourceCulture);
            }
        }
        
        internal static string iStarBoardProtocolToolTipText {
            get {
                return ResourceManager.GetString("iStarBoardProtocolToolTipText", resourceCulture);
            }
        }
        
        internal static string iStarBoardReportedIPAddressToolTipText {
            get {
                return ResourceManager.GetString("iStarBoardReportedIPAddressToolTipText", resourceCulture);
            }
        }
        
        internal static string iStarBoardSerialNumberStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarBoardSerialNumberStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string iStarBoardSlotIndexHelpKeyword {
            get {
                return ResourceManager.GetString("iStarBoardSlotIndexHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarBoardSlotIndexHelpText {
            get {
                return ResourceManager.GetString("iStarBoardSlotIndexHelpText", resourceCulture);
            }
        }
        
        internal static string iStarBoardSlotIndexToolTipText {
            get {
                return ResourceManager.GetString("iStarBoardSlotIndexToolTipText", resourceCulture);
            }
        }
        
        internal static string iStarBoardSpiPortToolTipText {
            get {
                return ResourceManager.GetString("iStarBoardSpiPortToolTipText", resourceCulture);
            }
        }
        
        internal static string iStarBoardTemplateToolTipText {
            get {
                return ResourceManager.GetString("iStarBoardTemplateToolTipText", resourceCulture);
            }
        }
        
        internal static string iSTARBoardTypes_ACM8W {
            get {
                return ResourceManager.GetString("iSTARBoardTypes_ACM8W", resourceCulture);
            }
        }
        
        internal static string iSTARBoardTypes_BiDirectional {
            get {
                return ResourceManager.GetString("iSTARBoardTypes_BiDirectional", resourceCulture);
            }
        }
        
        internal static string iSTARBoardTypes_BiDirectionalGateway {
            get {
                return ResourceManager.GetString("iSTARBoardTypes_BiDirectionalGateway", resourceCulture);
            }
        }
        
        internal static string iSTARBoardTypes_GCMain {
            get {
                return ResourceManager.GetString("iSTARBoardTypes_GCMain", resourceCulture);
            }
        }
        
        internal static string iSTARBoardTypes_I8 {
            get {
                return ResourceManager.GetString("iSTARBoardTypes_I8", resourceCulture);
            }
        }
        
        internal static string iSTARBoardTypes_ISTAR3COM {
            get {
                return ResourceManager.GetString("iSTARBoardTypes_ISTAR3COM", resourceCulture);
            }
        }
        
        internal static string iSTARBoardTypes_ISTAR3ModuleA {
            get {
                return ResourceManager.GetString("iSTARBoardTypes_ISTAR3ModuleA", resourceCulture);
            }
        }
        
        internal static string iSTARBoardTypes_ISTAR4COM {
            get {
                return ResourceManager.GetString("iSTARBoardTypes_ISTAR4COM", resourceCulture);
            }
        }
        
        internal static string iSTARBoardTypes_ISTAR4Module {
            get {
                return ResourceManager.GetString("iSTARBoardTypes_ISTAR4Module", resourceCulture);
            }
        }
        
        internal static string iSTARBoardTypes_ISTARGatewayBoard {
            get {
                return ResourceManager.GetString("iSTARBoardTypes_ISTARGatewayBoard", resourceCulture);
            }
        }
        
        internal static string iSTARBoardTypes_ISTARGatewayRS485AperioHubBoard {
            get {
                return ResourceManager.GetString("iSTARBoardTypes_ISTARGatewayRS485AperioHubBoard", resourceCulture);
            }
        }
        
        internal static string iSTARBoardTypes_ISTARUltraACMBoard {
            get {
                return ResourceManager.GetString("iSTARBoardTypes_ISTARUltraACMBoard", resourceCulture);
            }
        }
        
        internal static string iSTARBoardTypes_ISTARUltraACMLiteBoard {
            get {
                return ResourceManager.GetString("iSTARBoardTypes_ISTARUltraACMLiteBoard", resourceCulture);
            }
        }
        
        internal static string iSTARBoardTypes_ISTARUltraACMSerialCOMboard {
            get {
                return ResourceManager.GetString("iSTARBoardTypes_ISTARUltraACMSerialCOMboard", resourceCulture);
            }
        }
        
        internal static string iSTARBoardTypes_ISTARUltraBoard {
            get {
                return ResourceManager.GetString("iSTARBoardTypes_ISTARUltraBoard", resourceCulture);
            }
        }
        
        internal static string iSTARBoardTypes_ISTARUltraIPACMBoard {
            get {
                return ResourceManager.GetString("iSTARBoardTypes_ISTARUltraIPACMBoard", resourceCulture);
            }
        }
        
        internal static string iSTARBoardTypes_ISTARUltraIPACMBoard2 {
            get {
                return ResourceManager.GetString("iSTARBoardTypes_ISTARUltraIPACMBoard2", resourceCulture);
            }
        }
        
        internal static string iSTARBoardTypes_ISTARUltraSerialCOMboard {
            get {
                return ResourceManager.GetString("iSTARBoardTypes_ISTARUltraSerialCOMboard", resourceCulture);
            }
        }
        
        internal static string iSTARBoardTypes_MaximumBoardType {
            get {
                return ResourceManager.GetString("iSTARBoardTypes_MaximumBoardType", resourceCulture);
            }
        }
        
        internal static string iSTARBoardTypes_PIM485 {
            get {
                return ResourceManager.GetString("iSTARBoardTypes_PIM485", resourceCulture);
            }
        }
        
        internal static string iSTARBoardTypes_PIMAD300 {
            get {
                return ResourceManager.GetString("iSTARBoardTypes_PIMAD300", resourceCulture);
            }
        }
        
        internal static string iSTARBoardTypes_PIMAD400 {
            get {
                return ResourceManager.GetString("iSTARBoardTypes_PIMAD400", resourceCulture);
            }
        }
        
        internal static string iSTARBoardTypes_ReaderModules {
            get {
                return ResourceManager.GetString("iSTARBoardTypes_ReaderModules", resourceCulture);
            }
        }
        
        internal static string iSTARBoardTypes_RO8 {
            get {
                return ResourceManager.GetString("iSTARBoardTypes_RO8", resourceCulture);
            }
        }
        
        internal static string iSTARBoardTypes_Unknown {
            get {
                return ResourceManager.GetString("iSTARBoardTypes_Unknown", resourceCulture);
            }
        }
        
        internal static string iStarBoardUseDHCPToolTipText {
            get {
                return ResourceManager.GetString("iStarBoardUseDHCPToolTipText", resourceCulture);
            }
        }
        
        internal static string iStarClassicController {
            get {
                return ResourceManager.GetString("iStarClassicController", resourceCulture);
            }
        }
        
        internal static string iStarComBoard {
            get {
                return ResourceManager.GetString("iStarComBoard", resourceCulture);
            }
        }
        
        internal static string iStarComBoardDescription {
            get {
                return ResourceManager.GetString("iStarComBoardDescription", resourceCulture);
            }
        }
        
        internal static string iStarComBoardProtocol_Aperio {
            get {
                return ResourceManager.GetString("iStarComBoardProtocol_Aperio", resourceCulture);
            }
        }
        
        internal static string iStarComBoardProtocol_BLE {
            get {
                return ResourceManager.GetString("iStarComBoardProtocol_BLE", resourceCulture);
            }
        }
    }
}
