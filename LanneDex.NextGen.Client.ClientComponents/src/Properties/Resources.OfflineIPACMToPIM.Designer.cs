namespace LanneDex.NextGen.Client.ClientComponents.Properties {
    public partial class Resources {
        
        public static string OfflineIPACMDoorValidationErrorTypes_OSDPReadersOnDifferentBoards {
            get {
                return ResourceManager.GetString("OfflineIPACMDoorValidationErrorTypes_OSDPReadersOnDifferentBoards", resourceCulture);
            }
        }
        
        public static string OfflineIPACMDoorValidationErrorTypes_OutboundReaderConfiguredOnIPACMBoardConfiguredInOnlineMode {
            get {
                return ResourceManager.GetString("OfflineIPACMDoorValidationErrorTypes_OutboundReaderConfiguredOnIPACMBoardConfiguredInOnlineMode" +
                        "", resourceCulture);
            }
        }
        
        public static string OfflineIPACMDoorValidationErrorTypes_OutboundReaderConfiguredOnIPACMBoardWrongReaderType {
            get {
                return ResourceManager.GetString("OfflineIPACMDoorValidationErrorTypes_OutboundReaderConfiguredOnIPACMBoardWrongReaderType" +
                        "", resourceCulture);
            }
        }
        
        public static string OfflineIPACMDoorValidationErrorTypes_OutboundReaderConfiguredOnPortWithWrongAddress {
            get {
                return ResourceManager.GetString("OfflineIPACMDoorValidationErrorTypes_OutboundReaderConfiguredOnPortWithWrongAddress", resourceCulture);
            }
        }
        
        public static string OfflineIPACMDoorValidationErrorTypes_OutboundReaderConfiguredOnPortWithWrongSlot {
            get {
                return ResourceManager.GetString("OfflineIPACMDoorValidationErrorTypes_OutboundReaderConfiguredOnPortWithWrongSlot", resourceCulture);
            }
        }
        
        public static string OfflineIPACMDoorValidationErrorTypes_OutboundReaderParentBoardNotFound {
            get {
                return ResourceManager.GetString("OfflineIPACMDoorValidationErrorTypes_OutboundReaderParentBoardNotFound", resourceCulture);
            }
        }
        
        public static string OfflineIPACMDoorValidationErrorTypes_OutboundReaderWrongBoardType {
            get {
                return ResourceManager.GetString("OfflineIPACMDoorValidationErrorTypes_OutboundReaderWrongBoardType", resourceCulture);
            }
        }
        
        public static string OfflineIPACMDoorValidationErrorTypes_OutboundReaderWrongReaderType {
            get {
                return ResourceManager.GetString("OfflineIPACMDoorValidationErrorTypes_OutboundReaderWrongReaderType", resourceCulture);
            }
        }
        
        public static string OfflineIPACMDoorValidationErrorTypes_OutboundReaderWrongSlot {
            get {
                return ResourceManager.GetString("OfflineIPACMDoorValidationErrorTypes_OutboundReaderWrongSlot", resourceCulture);
            }
        }
        
        public static string OfflineIPACMDoorValidationErrorTypes_RTEConfiguredOnIPACMBoardConfiguredInOnlineMode {
            get {
                return ResourceManager.GetString("OfflineIPACMDoorValidationErrorTypes_RTEConfiguredOnIPACMBoardConfiguredInOnlineMode", resourceCulture);
            }
        }
        
        public static string OfflineIPACMDoorValidationErrorTypes_RTEParentBoardNotFound {
            get {
                return ResourceManager.GetString("OfflineIPACMDoorValidationErrorTypes_RTEParentBoardNotFound", resourceCulture);
            }
        }
        
        public static string OfflineIPACMDoorValidationErrorTypes_RTEWrongBoardType {
            get {
                return ResourceManager.GetString("OfflineIPACMDoorValidationErrorTypes_RTEWrongBoardType", resourceCulture);
            }
        }
        
        public static string OfflineIPACMDoorValidationErrorTypes_RTEWrongSlot {
            get {
                return ResourceManager.GetString("OfflineIPACMDoorValidationErrorTypes_RTEWrongSlot", resourceCulture);
            }
        }
        
        public static string OfflineModeCommFailureThresholdToolTipText {
            get {
                return ResourceManager.GetString("OfflineModeCommFailureThresholdToolTipText", resourceCulture);
            }
        }
        
        public static string OfflineModeLastAdmittedNumberOfCardsToolTipText {
            get {
                return ResourceManager.GetString("OfflineModeLastAdmittedNumberOfCardsToolTipText", resourceCulture);
            }
        }
        
        public static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }
        
        public static string OnboardBatteryLow {
            get {
                return ResourceManager.GetString("OnboardBatteryLow", resourceCulture);
            }
        }
        
        public static string OnboardEthernet {
            get {
                return ResourceManager.GetString("OnboardEthernet", resourceCulture);
            }
        }
        
        public static string OnboardEthernet1 {
            get {
                return ResourceManager.GetString("OnboardEthernet1", resourceCulture);
            }
        }
        
        public static string OnboardEthernet2 {
            get {
                return ResourceManager.GetString("OnboardEthernet2", resourceCulture);
            }
        }
        
        public static string OnboardEthernetAdapter {
            get {
                return ResourceManager.GetString("OnboardEthernetAdapter", resourceCulture);
            }
        }
        
        public static string OnboardEthernetAdapter1 {
            get {
                return ResourceManager.GetString("OnboardEthernetAdapter1", resourceCulture);
            }
        }
        
        public static string OnboardEthernetAdapter2 {
            get {
                return ResourceManager.GetString("OnboardEthernetAdapter2", resourceCulture);
            }
        }
        
        public static string OnboardEthernetSelected {
            get {
                return ResourceManager.GetString("OnboardEthernetSelected", resourceCulture);
            }
        }
        
        public static string Online {
            get {
                return ResourceManager.GetString("Online", resourceCulture);
            }
        }
        
        public static string OnlyOnePINAccessAllowed {
            get {
                return ResourceManager.GetString("OnlyOnePINAccessAllowed", resourceCulture);
            }
        }
        
        public static string OpenStatus {
            get {
                return ResourceManager.GetString("OpenStatus", resourceCulture);
            }
        }
        
        public static string OperationCanceled {
            get {
                return ResourceManager.GetString("OperationCanceled", resourceCulture);
            }
        }
        
        public static string OperationCompleted {
            get {
                return ResourceManager.GetString("OperationCompleted", resourceCulture);
            }
        }
        
        public static string OperationFailure {
            get {
                return ResourceManager.GetString("OperationFailure", resourceCulture);
            }
        }
        
        public static string OSDPSecureChannelCaption {
            get {
                return ResourceManager.GetString("OSDPSecureChannelCaption", resourceCulture);
            }
        }
        
        public static string OSDPSecureChannelValueChangeWarning {
            get {
                return ResourceManager.GetString("OSDPSecureChannelValueChangeWarning", resourceCulture);
            }
        }
        
        public static string OSIAlternateShuntTime {
            get {
                return ResourceManager.GetString("OSIAlternateShuntTime", resourceCulture);
            }
        }
        
        public static string OSIAlternateUnlockTime {
            get {
                return ResourceManager.GetString("OSIAlternateUnlockTime", resourceCulture);
            }
        }
        
        public static string OSIChannelAll {
            get {
                return ResourceManager.GetString("OSIChannelAll", resourceCulture);
            }
        }
        
        public static string OSIChannelAssigments {
            get {
                return ResourceManager.GetString("OSIChannelAssigments", resourceCulture);
            }
        }
        
        public static string OSIDeepReset {
            get {
                return ResourceManager.GetString("OSIDeepReset", resourceCulture);
            }
        }
        
        public static string OSIDoorSchduleShallBeAlways {
            get {
                return ResourceManager.GetString("OSIDoorSchduleShallBeAlways", resourceCulture);
            }
        }
        
        public static System.Drawing.Icon OSIFacility {
            get {
                object obj = ResourceManager.GetObject("OSIFacility", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Bitmap OSIFacilityNormal {
            get {
                object obj = ResourceManager.GetObject("OSIFacilityNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string OSIMagneticTrack {
            get {
                return ResourceManager.GetString("OSIMagneticTrack", resourceCulture);
            }
        }
        
        public static string OSIOpenGraceTime {
            get {
                return ResourceManager.GetString("OSIOpenGraceTime", resourceCulture);
            }
        }
        
        public static System.Drawing.Icon OSIPortal {
            get {
                object obj = ResourceManager.GetObject("OSIPortal", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Bitmap OSIPortalCommFail {
            get {
                object obj = ResourceManager.GetObject("OSIPortalCommFail", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap OSIPortalNormal {
            get {
                object obj = ResourceManager.GetObject("OSIPortalNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap OSIPortalUnknown {
            get {
                object obj = ResourceManager.GetObject("OSIPortalUnknown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string OSIPortalUpdateInterval {
            get {
                return ResourceManager.GetString("OSIPortalUpdateInterval", resourceCulture);
            }
        }
        
        public static System.Drawing.Icon OSIReader {
            get {
                object obj = ResourceManager.GetObject("OSIReader", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static string OSIReaderBeaconTime {
            get {
                return ResourceManager.GetString("OSIReaderBeaconTime", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap OSIReaderCommFail {
            get {
                object obj = ResourceManager.GetObject("OSIReaderCommFail", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap OSIReaderNormal {
            get {
                object obj = ResourceManager.GetObject("OSIReaderNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap OSIReaderTampered {
            get {
                object obj = ResourceManager.GetObject("OSIReaderTampered", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap OSIReaderUnknown {
            get {
                object obj = ResourceManager.GetObject("OSIReaderUnknown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string OSIReset {
            get {
                return ResourceManager.GetString("OSIReset", resourceCulture);
            }
        }
        
        public static string OSIReturnToNormal {
            get {
                return ResourceManager.GetString("OSIReturnToNormal", resourceCulture);
            }
        }
        
        public static string OSIShuntTime {
            get {
                return ResourceManager.GetString("OSIShuntTime", resourceCulture);
            }
        }
        
        public static string OSIUnlockGraceTime {
            get {
                return ResourceManager.GetString("OSIUnlockGraceTime", resourceCulture);
            }
        }
        
        public static string OSIUnlockTime {
            get {
                return ResourceManager.GetString("OSIUnlockTime", resourceCulture);
            }
        }
        
        public static string Other {
            get {
                return ResourceManager.GetString("Other", resourceCulture);
            }
        }
        
        public static string OtherPersonWithThisCHUID {
            get {
                return ResourceManager.GetString("OtherPersonWithThisCHUID", resourceCulture);
            }
        }
        
        public static string OutOfRangeCombinedPollAndPanelCommFailDelayl {
            get {
                return ResourceManager.GetString("OutOfRangeCombinedPollAndPanelCommFailDelayl", resourceCulture);
            }
        }
        
        public static string OutOfRangeCommFailDelay {
            get {
                return ResourceManager.GetString("OutOfRangeCommFailDelay", resourceCulture);
            }
        }
        
        public static string OutOfRangeHostCommFailDelay {
            get {
                return ResourceManager.GetString("OutOfRangeHostCommFailDelay", resourceCulture);
            }
        }
        
        public static string OutOfRangePollPeriod {
            get {
                return ResourceManager.GetString("OutOfRangePollPeriod", resourceCulture);
            }
        }
        
        public static string OutOfRangePollPeriodCommFail {
            get {
                return ResourceManager.GetString("OutOfRangePollPeriodCommFail", resourceCulture);
            }
        }
        
        public static string OutOfRangePortTimeoutDelay {
            get {
                return ResourceManager.GetString("OutOfRangePortTimeoutDelay", resourceCulture);
            }
        }
        
        public static string OutOfRangeReconnRetryPerido {
            get {
                return ResourceManager.GetString("OutOfRangeReconnRetryPerido", resourceCulture);
            }
        }
        
        public static string OutOfRangeTCPPort {
            get {
                return ResourceManager.GetString("OutOfRangeTCPPort", resourceCulture);
            }
        }
        
        public static string OutOfRangeWaitTime {
            get {
                return ResourceManager.GetString("OutOfRangeWaitTime", resourceCulture);
            }
        }
        
        public static string Output {
            get {
                return ResourceManager.GetString("Output", resourceCulture);
            }
        }
        
        public static string Output1 {
            get {
                return ResourceManager.GetString("Output1", resourceCulture);
            }
        }
        
        public static string Output2 {
            get {
                return ResourceManager.GetString("Output2", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap output3 {
            get {
                object obj = ResourceManager.GetObject("output3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Icon outputActive {
            get {
                object obj = ResourceManager.GetObject("outputActive", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Bitmap outputActive1 {
            get {
                object obj = ResourceManager.GetObject("outputActive1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string OutputActiveReasonTooltip {
            get {
                return ResourceManager.GetString("OutputActiveReasonTooltip", resourceCulture);
            }
        }
        
        public static string OutputActiveStateTooltip {
            get {
                return ResourceManager.GetString("OutputActiveStateTooltip", resourceCulture);
            }
        }
        
        public static string OutputActiveStatusTooltip {
            get {
                return ResourceManager.GetString("OutputActiveStatusTooltip", resourceCulture);
            }
        }
        
        public static string OutputBoardGroupBoxTextEdge {
            get {
                return ResourceManager.GetString("OutputBoardGroupBoxTextEdge", resourceCulture);
            }
        }
        
        public static string OutputBoardGroupBoxTexteX {
            get {
                return ResourceManager.GetString("OutputBoardGroupBoxTexteX", resourceCulture);
            }
        }
        
        public static string OutputBoardTooltip {
            get {
                return ResourceManager.GetString("OutputBoardTooltip", resourceCulture);
            }
        }
        
        public static string OutputChangesToJournalTooltip {
            get {
                return ResourceManager.GetString("OutputChangesToJournalTooltip", resourceCulture);
            }
        }
        
        public static string OutputConnectionTooltip {
            get {
                return ResourceManager.GetString("OutputConnectionTooltip", resourceCulture);
            }
        }
        
        public static string OutputControllerTooltip {
            get {
                return ResourceManager.GetString("OutputControllerTooltip", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap outputFlashing {
            get {
                object obj = ResourceManager.GetObject("outputFlashing", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Icon outputInactive {
            get {
                object obj = ResourceManager.GetObject("outputInactive", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Bitmap outputInactive1 {
            get {
                object obj = ResourceManager.GetObject("outputInactive1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string OutputMaintenanceModeToolTipText {
            get {
                return ResourceManager.GetString("OutputMaintenanceModeToolTipText", resourceCulture);
            }
        }
        
        public static string OutputModeTooltip {
            get {
                return ResourceManager.GetString("OutputModeTooltip", resourceCulture);
            }
        }
        
        public static string OutputN {
            get {
                return ResourceManager.GetString("OutputN", resourceCulture);
            }
        }
        
        public static string OutputNameTooltip {
            get {
                return ResourceManager.GetString("OutputNameTooltip", resourceCulture);
            }
        }
        
        public static System.Drawing.Icon outputnormal {
            get {
                object obj = ResourceManager.GetObject("outputnormal", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Bitmap outputNormal1 {
            get {
                object obj = ResourceManager.GetObject("outputNormal1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string OutputNormallyEnergizedTooltip {
            get {
                return ResourceManager.GetString("OutputNormallyEnergizedTooltip", resourceCulture);
            }
        }
        
        public static System.Drawing.Icon outputOffline {
            get {
                object obj = ResourceManager.GetObject("outputOffline", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Bitmap outputOffline1 {
            get {
                object obj = ResourceManager.GetObject("outputOffline1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string OutputPulseDurationISCTooltip {
            get {
                return ResourceManager.GetString("OutputPulseDurationISCTooltip", resourceCulture);
            }
        }
        
        public static string OutputPulseDurationIStarTooltip {
            get {
                return ResourceManager.GetString("OutputPulseDurationIStarTooltip", resourceCulture);
            }
        }
        
        public static string Outputson {
            get {
                return ResourceManager.GetString("Outputson", resourceCulture);
            }
        }
        
        public static string OutputTypeTooltip {
            get {
                return ResourceManager.GetString("OutputTypeTooltip", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap outputUnknown {
            get {
                object obj = ResourceManager.GetObject("outputUnknown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string OutReaderCauses {
            get {
                return ResourceManager.GetString("OutReaderCauses", resourceCulture);
            }
        }
        
        public static string OverflowError {
            get {
                return ResourceManager.GetString("OverflowError", resourceCulture);
            }
        }
        
        public static string OverlappingFields {
            get {
                return ResourceManager.GetString("OverlappingFields", resourceCulture);
            }
        }
        
        public static string OverLicenseLimitofReaders {
            get {
                return ResourceManager.GetString("OverLicenseLimitofReaders", resourceCulture);
            }
        }
        
        public static string OverMaxLastAdmittedCards {
            get {
                return ResourceManager.GetString("OverMaxLastAdmittedCards", resourceCulture);
            }
        }
        
        public static string OverPhoneNumberLimit {
            get {
                return ResourceManager.GetString("OverPhoneNumberLimit", resourceCulture);
            }
        }
        
        public static string OverwritePINCredenWarning {
            get {
                return ResourceManager.GetString("OverwritePINCredenWarning", resourceCulture);
            }
        }
        
        public static string OverwritePINWarning {
            get {
                return ResourceManager.GetString("OverwritePINWarning", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap panelBatteryTrouble {
            get {
                object obj = ResourceManager.GetObject("panelBatteryTrouble", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Icon panelCommFail {
            get {
                object obj = ResourceManager.GetObject("panelCommFail", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Bitmap panelCommFail1 {
            get {
                object obj = ResourceManager.GetObject("panelCommFail1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap panelDisabled {
            get {
                object obj = ResourceManager.GetObject("panelDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap panelDownloadError {
            get {
                object obj = ResourceManager.GetObject("panelDownloadError", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap panelDownloadInProgress {
            get {
                object obj = ResourceManager.GetObject("panelDownloadInProgress", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string PanelEventForGroupError {
            get {
                return ResourceManager.GetString("PanelEventForGroupError", resourceCulture);
            }
        }
        
        public static string PanelEventMismatchWarning {
            get {
                return ResourceManager.GetString("PanelEventMismatchWarning", resourceCulture);
            }
        }
        
        public static string PanelEventNotAllowed {
            get {
                return ResourceManager.GetString("PanelEventNotAllowed", resourceCulture);
            }
        }
        
        public static string PanelEventNotAlwaysNeverSchedule {
            get {
                return ResourceManager.GetString("PanelEventNotAlwaysNeverSchedule", resourceCulture);
            }
        }
        
        public static string PanelEventNotAlwaysSchedule {
            get {
                return ResourceManager.GetString("PanelEventNotAlwaysSchedule", resourceCulture);
            }
        }
        
        public static string PanelEventNotInController {
            get {
                return ResourceManager.GetString("PanelEventNotInController", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap panelFAIKeySupervisionState {
            get {
                object obj = ResourceManager.GetObject("panelFAIKeySupervisionState", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap panelFAIRelayControl {
            get {
                object obj = ResourceManager.GetObject("panelFAIRelayControl", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap panelFAISupervisionState {
            get {
                object obj = ResourceManager.GetObject("panelFAISupervisionState", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap panelMapsDefault {
            get {
                object obj = ResourceManager.GetObject("panelMapsDefault", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string PanelNotReachable {
            get {
                return ResourceManager.GetString("PanelNotReachable", resourceCulture);
            }
        }
        
        public static System.Drawing.Icon panelOffline {
            get {
                object obj = ResourceManager.GetObject("panelOffline", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Bitmap panelOffline1 {
            get {
                object obj = ResourceManager.GetObject("panelOffline1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Icon panelOnline {
            get {
                object obj = ResourceManager.GetObject("panelOnline", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Bitmap panelOnline1 {
            get {
                object obj = ResourceManager.GetObject("panelOnline1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap panelPowerfail {
            get {
                object obj = ResourceManager.GetObject("panelPowerfail", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap panelTamper {
            get {
                object obj = ResourceManager.GetObject("panelTamper", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap panelUnknown {
            get {
                object obj = ResourceManager.GetObject("panelUnknown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string ParentIsNull {
            get {
                return ResourceManager.GetString("ParentIsNull", resourceCulture);
            }
        }
        
        public static string ParityBitError {
            get {
                return ResourceManager.GetString("ParityBitError", resourceCulture);
            }
        }
        
        public static string ParityCharacterLower {
            get {
                return ResourceManager.GetString("ParityCharacterLower", resourceCulture);
            }
        }
        
        public static string ParityCharacterUpper {
            get {
                return ResourceManager.GetString("ParityCharacterUpper", resourceCulture);
            }
        }
        
        public static string ParityFieldEvenLower {
            get {
                return ResourceManager.GetString("ParityFieldEvenLower", resourceCulture);
            }
        }
        
        public static string ParityFieldEvenUpper {
            get {
                return ResourceManager.GetString("ParityFieldEvenUpper", resourceCulture);
            }
        }
        
        public static string ParityFieldOddLower {
            get {
                return ResourceManager.GetString("ParityFieldOddLower", resourceCulture);
            }
        }
        
        public static string ParityFieldOddUpper {
            get {
                return ResourceManager.GetString("ParityFieldOddUpper", resourceCulture);
            }
        }
        
        public static string ParityRowCantBeDeleted {
            get {
                return ResourceManager.GetString("ParityRowCantBeDeleted", resourceCulture);
            }
        }
        
        public static System.Drawing.Icon PassThroughGrace {
            get {
                object obj = ResourceManager.GetObject("PassThroughGrace", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static string PassthroughTimeTooltip {
            get {
                return ResourceManager.GetString("PassthroughTimeTooltip", resourceCulture);
            }
        }
        
        public static string PasswordCannotBeEmpty {
            get {
                return ResourceManager.GetString("PasswordCannotBeEmpty", resourceCulture);
            }
        }
        
        public static string PasswordNameValueEmptyWithADomainValue {
            get {
                return ResourceManager.GetString("PasswordNameValueEmptyWithADomainValue", resourceCulture);
            }
        }
        
        public static string PasswordNotMatch {
            get {
                return ResourceManager.GetString("PasswordNotMatch", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap Paste {
            get {
                object obj = ResourceManager.GetObject("Paste", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap pause {
            get {
                object obj = ResourceManager.GetObject("pause", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap pauseHot {
            get {
                object obj = ResourceManager.GetObject("pauseHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PauseNow {
            get {
                object obj = ResourceManager.GetObject("PauseNow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string PauseString {
            get {
                return ResourceManager.GetString("PauseString", resourceCulture);
            }
        }
        
        public static string PauseTour {
            get {
                return ResourceManager.GetString("PauseTour", resourceCulture);
            }
        }
        
        public static string PCMCIAEthernet {
            get {
                return ResourceManager.GetString("PCMCIAEthernet", resourceCulture);
            }
        }
        
        public static string PCMCIAEthernetIPAddress {
            get {
                return ResourceManager.GetString("PCMCIAEthernetIPAddress", resourceCulture);
            }
        }
        
        public static string PCMCIAEthernetSelected {
            get {
                return ResourceManager.GetString("PCMCIAEthernetSelected", resourceCulture);
            }
        }
        
        public static string PCMICIAEthernetConfigured {
            get {
                return ResourceManager.GetString("PCMICIAEthernetConfigured", resourceCulture);
            }
        }
        
        public static System.Drawing.Icon Personnel {
            get {
                object obj = ResourceManager.GetObject("Personnel", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Personnel256 {
            get {
                object obj = ResourceManager.GetObject("Personnel256", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Icon PersonnelBadgeLayout {
            get {
                object obj = ResourceManager.GetObject("PersonnelBadgeLayout", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static string PersonnelCategory {
            get {
                return ResourceManager.GetString("PersonnelCategory", resourceCulture);
            }
        }
        
        public static System.Drawing.Icon PersonnelCHUIDformat {
            get {
                object obj = ResourceManager.GetObject("PersonnelCHUIDformat", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static string PersonnelDocumentImportFile {
            get {
                return ResourceManager.GetString("PersonnelDocumentImportFile", resourceCulture);
            }
        }
        
        public static string PersonnelDocumentSelect {
            get {
                return ResourceManager.GetString("PersonnelDocumentSelect", resourceCulture);
            }
        }
        
        public static string PersonnelEditControl {
            get {
                return ResourceManager.GetString("PersonnelEditControl", resourceCulture);
            }
        }
        
        public static string PersonnelEscortOptionToolTipText {
            get {
                return ResourceManager.GetString("PersonnelEscortOptionToolTipText", resourceCulture);
            }
        }
        
        public static string PersonnelFieldsChangedWarning {
            get {
                return ResourceManager.GetString("PersonnelFieldsChangedWarning", resourceCulture);
            }
        }
        
        public static string PersonnelGroupForOfflineModeToolTipText {
            get {
                return ResourceManager.GetString("PersonnelGroupForOfflineModeToolTipText", resourceCulture);
            }
        }
        
        public static string PersonnelGroupOverLimitOfflineMode {
            get {
                return ResourceManager.GetString("PersonnelGroupOverLimitOfflineMode", resourceCulture);
            }
        }
        
        public static string PersonnelGuardTourIncorrectConfiguration {
            get {
                return ResourceManager.GetString("PersonnelGuardTourIncorrectConfiguration", resourceCulture);
            }
        }
        
        public static string PersonnelImportMapping {
            get {
                return ResourceManager.GetString("PersonnelImportMapping", resourceCulture);
            }
        }
        
        public static string PersonnelInArea {
            get {
                return ResourceManager.GetString("PersonnelInArea", resourceCulture);
            }
        }
        
        public static string PersonnelRecord {
            get {
                return ResourceManager.GetString("PersonnelRecord", resourceCulture);
            }
        }
        
        public static string PersonnelRelated {
            get {
                return ResourceManager.GetString("PersonnelRelated", resourceCulture);
            }
        }
        
        public static string PersonnelSupervisorOptionToolTipText {
            get {
                return ResourceManager.GetString("PersonnelSupervisorOptionToolTipText", resourceCulture);
            }
        }
        
        public static string PersonnelTriggerIncorrectConfiguration {
            get {
                return ResourceManager.GetString("PersonnelTriggerIncorrectConfiguration", resourceCulture);
            }
        }
        
        public static System.Drawing.Icon PersonnelType {
            get {
                object obj = ResourceManager.GetObject("PersonnelType", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Icon PersonnelView {
            get {
                object obj = ResourceManager.GetObject("PersonnelView", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static string PersonnelViewUseForEdit {
            get {
                return ResourceManager.GetString("PersonnelViewUseForEdit", resourceCulture);
            }
        }
        
        public static string PersonnelViewUseForNew {
            get {
                return ResourceManager.GetString("PersonnelViewUseForNew", resourceCulture);
            }
        }
        
        public static string PersonnelWindowsPrincipalNeedsUnique {
            get {
                return ResourceManager.GetString("PersonnelWindowsPrincipalNeedsUnique", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap Phone_off {
            get {
                object obj = ResourceManager.GetObject("Phone_off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Phone_on {
            get {
                object obj = ResourceManager.GetObject("Phone_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string PIM {
            get {
                return ResourceManager.GetString("PIM", resourceCulture);
            }
        }
    }
}
