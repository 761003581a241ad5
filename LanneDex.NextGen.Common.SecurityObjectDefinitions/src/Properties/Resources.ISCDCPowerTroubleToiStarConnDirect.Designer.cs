namespace LanneDex.NextGen.Common.SecurityObjectDefinitions.Properties
{
    internal partial class Resources {
        
        internal static string ISCDCPowerStatus_Trouble {
            get {
                return ResourceManager.GetString("ISCDCPowerStatus_Trouble", resourceCulture);
            }
        }
        
        internal static string ISCDCPowerStatus_Unknown {
            get {
                return ResourceManager.GetString("ISCDCPowerStatus_Unknown", resourceCulture);
            }
        }
        
        internal static string ISCDoorSwitchStatus_Abnormal {
            get {
                return ResourceManager.GetString("ISCDoorSwitchStatus_Abnormal", resourceCulture);
            }
        }
        
        internal static string ISCDoorSwitchStatus_Cut {
            get {
                return ResourceManager.GetString("ISCDoorSwitchStatus_Cut", resourceCulture);
            }
        }
        
        internal static string ISCDoorSwitchStatus_Normal {
            get {
                return ResourceManager.GetString("ISCDoorSwitchStatus_Normal", resourceCulture);
            }
        }
        
        internal static string ISCDoorSwitchStatus_Short {
            get {
                return ResourceManager.GetString("ISCDoorSwitchStatus_Short", resourceCulture);
            }
        }
        
        internal static string ISCDoorSwitchStatus_Unknown {
            get {
                return ResourceManager.GetString("ISCDoorSwitchStatus_Unknown", resourceCulture);
            }
        }
        
        internal static string IscDownloadStatus_Error {
            get {
                return ResourceManager.GetString("IscDownloadStatus_Error", resourceCulture);
            }
        }
        
        internal static string IscDownloadStatus_Success {
            get {
                return ResourceManager.GetString("IscDownloadStatus_Success", resourceCulture);
            }
        }
        
        internal static string IscDownloadStatus_Unknown {
            get {
                return ResourceManager.GetString("IscDownloadStatus_Unknown", resourceCulture);
            }
        }
        
        internal static string IscDownloadTasks_Clearances {
            get {
                return ResourceManager.GetString("IscDownloadTasks_Clearances", resourceCulture);
            }
        }
        
        internal static string IscDownloadTasks_Controllers {
            get {
                return ResourceManager.GetString("IscDownloadTasks_Controllers", resourceCulture);
            }
        }
        
        internal static string IscDownloadTasks_Doors {
            get {
                return ResourceManager.GetString("IscDownloadTasks_Doors", resourceCulture);
            }
        }
        
        internal static string IscDownloadTasks_Holidays {
            get {
                return ResourceManager.GetString("IscDownloadTasks_Holidays", resourceCulture);
            }
        }
        
        internal static string IscDownloadTasks_Inputs {
            get {
                return ResourceManager.GetString("IscDownloadTasks_Inputs", resourceCulture);
            }
        }
        
        internal static string IscDownloadTasks_Outputs {
            get {
                return ResourceManager.GetString("IscDownloadTasks_Outputs", resourceCulture);
            }
        }
        
        internal static string IscDownloadTasks_Personnel {
            get {
                return ResourceManager.GetString("IscDownloadTasks_Personnel", resourceCulture);
            }
        }
        
        internal static string IscDownloadTasks_Schedules {
            get {
                return ResourceManager.GetString("IscDownloadTasks_Schedules", resourceCulture);
            }
        }
        
        internal static string IscDownloadTasks_Unknown {
            get {
                return ResourceManager.GetString("IscDownloadTasks_Unknown", resourceCulture);
            }
        }
        
        internal static string ISCEventQueueStatus_Empty {
            get {
                return ResourceManager.GetString("ISCEventQueueStatus_Empty", resourceCulture);
            }
        }
        
        internal static string ISCEventQueueStatus_Failure {
            get {
                return ResourceManager.GetString("ISCEventQueueStatus_Failure", resourceCulture);
            }
        }
        
        internal static string ISCEventQueueStatus_NearFull {
            get {
                return ResourceManager.GetString("ISCEventQueueStatus_NearFull", resourceCulture);
            }
        }
        
        internal static string ISCEventQueueStatus_NotEmpty {
            get {
                return ResourceManager.GetString("ISCEventQueueStatus_NotEmpty", resourceCulture);
            }
        }
        
        internal static string ISCEventQueueStatus_Overflow {
            get {
                return ResourceManager.GetString("ISCEventQueueStatus_Overflow", resourceCulture);
            }
        }
        
        internal static string ISCEventQueueStatus_Unknown {
            get {
                return ResourceManager.GetString("ISCEventQueueStatus_Unknown", resourceCulture);
            }
        }
        
        internal static string ISCInputHWStatusValue_Abnormal {
            get {
                return ResourceManager.GetString("ISCInputHWStatusValue_Abnormal", resourceCulture);
            }
        }
        
        internal static string ISCInputHWStatusValue_Cut {
            get {
                return ResourceManager.GetString("ISCInputHWStatusValue_Cut", resourceCulture);
            }
        }
        
        internal static string ISCInputHWStatusValue_Normal {
            get {
                return ResourceManager.GetString("ISCInputHWStatusValue_Normal", resourceCulture);
            }
        }
        
        internal static string ISCInputHWStatusValue_Short {
            get {
                return ResourceManager.GetString("ISCInputHWStatusValue_Short", resourceCulture);
            }
        }
        
        internal static string ISCInputHWStatusValue_Unknown {
            get {
                return ResourceManager.GetString("ISCInputHWStatusValue_Unknown", resourceCulture);
            }
        }
        
        internal static string ISCReaderLEDStatus_Alternate {
            get {
                return ResourceManager.GetString("ISCReaderLEDStatus_Alternate", resourceCulture);
            }
        }
        
        internal static string ISCReaderLEDStatus_Fast {
            get {
                return ResourceManager.GetString("ISCReaderLEDStatus_Fast", resourceCulture);
            }
        }
        
        internal static string ISCReaderLEDStatus_Off {
            get {
                return ResourceManager.GetString("ISCReaderLEDStatus_Off", resourceCulture);
            }
        }
        
        internal static string ISCReaderLEDStatus_On {
            get {
                return ResourceManager.GetString("ISCReaderLEDStatus_On", resourceCulture);
            }
        }
        
        internal static string ISCReaderLEDStatus_Slow {
            get {
                return ResourceManager.GetString("ISCReaderLEDStatus_Slow", resourceCulture);
            }
        }
        
        internal static string ISCReaderLEDStatus_Unknown {
            get {
                return ResourceManager.GetString("ISCReaderLEDStatus_Unknown", resourceCulture);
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
        
        internal static string IsExp {
            get {
                return ResourceManager.GetString("IsExp", resourceCulture);
            }
        }
        
        internal static string IssueCode {
            get {
                return ResourceManager.GetString("IssueCode", resourceCulture);
            }
        }
        
        internal static string iStar {
            get {
                return ResourceManager.GetString("iStar", resourceCulture);
            }
        }
        
        internal static string ISTAR3COM {
            get {
                return ResourceManager.GetString("ISTAR3COM", resourceCulture);
            }
        }
        
        internal static string ISTAR3ModuleA {
            get {
                return ResourceManager.GetString("ISTAR3ModuleA", resourceCulture);
            }
        }
        
        internal static string ISTAR4Module {
            get {
                return ResourceManager.GetString("ISTAR4Module", resourceCulture);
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
        
        internal static string iStarAlternate {
            get {
                return ResourceManager.GetString("iStarAlternate", resourceCulture);
            }
        }
        
        internal static string iStarAltHost {
            get {
                return ResourceManager.GetString("iStarAltHost", resourceCulture);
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
        
        internal static string iStarBoardControllerNameMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("iStarBoardControllerNameMaskTextBoxFormat", resourceCulture);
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
        
        internal static string IStarBoardInputs_GatewayDoorPositionState {
            get {
                return ResourceManager.GetString("IStarBoardInputs_GatewayDoorPositionState", resourceCulture);
            }
        }
        
        internal static string IStarBoardInputs_GatewayHandleStateREX {
            get {
                return ResourceManager.GetString("IStarBoardInputs_GatewayHandleStateREX", resourceCulture);
            }
        }
        
        internal static string IStarBoardInputs_GatewayKeyCylinderOverride {
            get {
                return ResourceManager.GetString("IStarBoardInputs_GatewayKeyCylinderOverride", resourceCulture);
            }
        }
        
        internal static string IStarBoardInputs_GatewayLockCommFail {
            get {
                return ResourceManager.GetString("IStarBoardInputs_GatewayLockCommFail", resourceCulture);
            }
        }
        
        internal static string IStarBoardInputs_GatewayLockLowBattery {
            get {
                return ResourceManager.GetString("IStarBoardInputs_GatewayLockLowBattery", resourceCulture);
            }
        }
        
        internal static string IStarBoardInputs_GatewayLockReaderTamper {
            get {
                return ResourceManager.GetString("IStarBoardInputs_GatewayLockReaderTamper", resourceCulture);
            }
        }
        
        internal static string IStarBoardInputs_GatewayLockStateJammed {
            get {
                return ResourceManager.GetString("IStarBoardInputs_GatewayLockStateJammed", resourceCulture);
            }
        }
        
        internal static string IStarBoardInputs_GatewayLockStateLocked {
            get {
                return ResourceManager.GetString("IStarBoardInputs_GatewayLockStateLocked", resourceCulture);
            }
        }
        
        internal static string IStarBoardInputs_GatewayLockStateSecured {
            get {
                return ResourceManager.GetString("IStarBoardInputs_GatewayLockStateSecured", resourceCulture);
            }
        }
        
        internal static string IStarBoardInputs_GCMCPNIAlarm {
            get {
                return ResourceManager.GetString("IStarBoardInputs_GCMCPNIAlarm", resourceCulture);
            }
        }
        
        internal static string IStarBoardInputs_LockPowerStatusIPACM1 {
            get {
                return ResourceManager.GetString("IStarBoardInputs_LockPowerStatusIPACM1", resourceCulture);
            }
        }
        
        internal static string IStarBoardInputs_LockPowerStatusIPACM2 {
            get {
                return ResourceManager.GetString("IStarBoardInputs_LockPowerStatusIPACM2", resourceCulture);
            }
        }
        
        internal static string IStarBoardInputs_PortPowerStatusIPACM1 {
            get {
                return ResourceManager.GetString("IStarBoardInputs_PortPowerStatusIPACM1", resourceCulture);
            }
        }
        
        internal static string IStarBoardInputs_PortPowerStatusIPACM2 {
            get {
                return ResourceManager.GetString("IStarBoardInputs_PortPowerStatusIPACM2", resourceCulture);
            }
        }
        
        internal static string IStarBoardInputs_PowerStatusGCMRS485Port1 {
            get {
                return ResourceManager.GetString("IStarBoardInputs_PowerStatusGCMRS485Port1", resourceCulture);
            }
        }
        
        internal static string IStarBoardInputs_PowerStatusGCMRS485Port2 {
            get {
                return ResourceManager.GetString("IStarBoardInputs_PowerStatusGCMRS485Port2", resourceCulture);
            }
        }
        
        internal static string IStarBoardInputs_PowerStatusGCMRS485PortOnly {
            get {
                return ResourceManager.GetString("IStarBoardInputs_PowerStatusGCMRS485PortOnly", resourceCulture);
            }
        }
        
        internal static string IStarBoardInputs_PowerStatusGCMUSBPort1 {
            get {
                return ResourceManager.GetString("IStarBoardInputs_PowerStatusGCMUSBPort1", resourceCulture);
            }
        }
        
        internal static string IStarBoardInputs_PowerStatusGCMUSBPort2 {
            get {
                return ResourceManager.GetString("IStarBoardInputs_PowerStatusGCMUSBPort2", resourceCulture);
            }
        }
        
        internal static string IStarBoardInputs_PowerStatusGCMUSBPort3 {
            get {
                return ResourceManager.GetString("IStarBoardInputs_PowerStatusGCMUSBPort3", resourceCulture);
            }
        }
        
        internal static string IStarBoardInputs_PowerStatusGCMUSBPort4 {
            get {
                return ResourceManager.GetString("IStarBoardInputs_PowerStatusGCMUSBPort4", resourceCulture);
            }
        }
        
        internal static string IStarBoardInputs_PowerStatusGCMUSBPort5 {
            get {
                return ResourceManager.GetString("IStarBoardInputs_PowerStatusGCMUSBPort5", resourceCulture);
            }
        }
        
        internal static string IStarBoardInputs_SchlageWirelessCommFail {
            get {
                return ResourceManager.GetString("IStarBoardInputs_SchlageWirelessCommFail", resourceCulture);
            }
        }
        
        internal static string IStarBoardInputs_SchlageWirelessDSM {
            get {
                return ResourceManager.GetString("IStarBoardInputs_SchlageWirelessDSM", resourceCulture);
            }
        }
        
        internal static string IStarBoardInputs_SchlageWirelessLowBattery {
            get {
                return ResourceManager.GetString("IStarBoardInputs_SchlageWirelessLowBattery", resourceCulture);
            }
        }
        
        internal static string IStarBoardInputs_SchlageWirelessManualLockOverride {
            get {
                return ResourceManager.GetString("IStarBoardInputs_SchlageWirelessManualLockOverride", resourceCulture);
            }
        }
        
        internal static string IStarBoardInputs_SchlageWirelessMotorStall {
            get {
                return ResourceManager.GetString("IStarBoardInputs_SchlageWirelessMotorStall", resourceCulture);
            }
        }
        
        internal static string IStarBoardInputs_SchlageWirelessPushButton {
            get {
                return ResourceManager.GetString("IStarBoardInputs_SchlageWirelessPushButton", resourceCulture);
            }
        }
        
        internal static string IStarBoardInputs_SchlageWirelessREX {
            get {
                return ResourceManager.GetString("IStarBoardInputs_SchlageWirelessREX", resourceCulture);
            }
        }
        
        internal static string IStarBoardInputs_SchlageWirelessTamper {
            get {
                return ResourceManager.GetString("IStarBoardInputs_SchlageWirelessTamper", resourceCulture);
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
        
        internal static string iStarBoardParentNameMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("iStarBoardParentNameMaskTextBoxFormat", resourceCulture);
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
        
        internal static string iSTARBoardTypes_GWEGateway {
            get {
                return ResourceManager.GetString("iSTARBoardTypes_GWEGateway", resourceCulture);
            }
        }
        
        internal static string iSTARBoardTypes_I8 {
            get {
                return ResourceManager.GetString("iSTARBoardTypes_I8", resourceCulture);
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
        
        internal static string iSTARBoardTypes_MaximumBoardType {
            get {
                return ResourceManager.GetString("iSTARBoardTypes_MaximumBoardType", resourceCulture);
            }
        }
        
        internal static string iSTARBoardTypes_NDEWirelessLock {
            get {
                return ResourceManager.GetString("iSTARBoardTypes_NDEWirelessLock", resourceCulture);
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
        
        internal static string iStarCardDownload {
            get {
                return ResourceManager.GetString("iStarCardDownload", resourceCulture);
            }
        }
        
        internal static string iStarClassic {
            get {
                return ResourceManager.GetString("iStarClassic", resourceCulture);
            }
        }
        
        internal static string ISTARCOM {
            get {
                return ResourceManager.GetString("ISTARCOM", resourceCulture);
            }
        }
        
        internal static string iStarComBoardProtocol_Smart {
            get {
                return ResourceManager.GetString("iStarComBoardProtocol_Smart", resourceCulture);
            }
        }
        
        internal static string iStarCommBatteryLow {
            get {
                return ResourceManager.GetString("iStarCommBatteryLow", resourceCulture);
            }
        }
        
        internal static string iStarCommLoss {
            get {
                return ResourceManager.GetString("iStarCommLoss", resourceCulture);
            }
        }
        
        internal static string iStarCommNormal {
            get {
                return ResourceManager.GetString("iStarCommNormal", resourceCulture);
            }
        }
        
        internal static string iStarCommPasswordFail {
            get {
                return ResourceManager.GetString("iStarCommPasswordFail", resourceCulture);
            }
        }
        
        internal static string iStarCommPath_Unknown {
            get {
                return ResourceManager.GetString("iStarCommPath_Unknown", resourceCulture);
            }
        }
        
        internal static string iStarCommPath_ViaAlternateMaster {
            get {
                return ResourceManager.GetString("iStarCommPath_ViaAlternateMaster", resourceCulture);
            }
        }
        
        internal static string iStarCommPath_ViaMaster {
            get {
                return ResourceManager.GetString("iStarCommPath_ViaMaster", resourceCulture);
            }
        }
        
        internal static string iStarCommPath_ViaNone {
            get {
                return ResourceManager.GetString("iStarCommPath_ViaNone", resourceCulture);
            }
        }
        
        internal static string iStarCommPath_ViaPrimary {
            get {
                return ResourceManager.GetString("iStarCommPath_ViaPrimary", resourceCulture);
            }
        }
        
        internal static string iStarCommPath_ViaSecondary {
            get {
                return ResourceManager.GetString("iStarCommPath_ViaSecondary", resourceCulture);
            }
        }
        
        internal static string iStarCOmmPowerFail {
            get {
                return ResourceManager.GetString("iStarCOmmPowerFail", resourceCulture);
            }
        }
        
        internal static string iStarCommState_iStarCardDownload {
            get {
                return ResourceManager.GetString("iStarCommState_iStarCardDownload", resourceCulture);
            }
        }
        
        internal static string iStarCommState_iStarCommBatteryLow {
            get {
                return ResourceManager.GetString("iStarCommState_iStarCommBatteryLow", resourceCulture);
            }
        }
        
        internal static string iStarCommState_iStarCommLoss {
            get {
                return ResourceManager.GetString("iStarCommState_iStarCommLoss", resourceCulture);
            }
        }
        
        internal static string iStarCommState_iStarCommNormal {
            get {
                return ResourceManager.GetString("iStarCommState_iStarCommNormal", resourceCulture);
            }
        }
        
        internal static string iStarCommState_iStarCommPasswordFail {
            get {
                return ResourceManager.GetString("iStarCommState_iStarCommPasswordFail", resourceCulture);
            }
        }
        
        internal static string iStarCommState_iStarCOmmPowerFail {
            get {
                return ResourceManager.GetString("iStarCommState_iStarCOmmPowerFail", resourceCulture);
            }
        }
        
        internal static string iStarCommState_iStarCommTamper {
            get {
                return ResourceManager.GetString("iStarCommState_iStarCommTamper", resourceCulture);
            }
        }
        
        internal static string iStarCommState_iStarFirmwareDownload {
            get {
                return ResourceManager.GetString("iStarCommState_iStarFirmwareDownload", resourceCulture);
            }
        }
        
        internal static string iStarCommState_iStarWaitForFastCardDownload {
            get {
                return ResourceManager.GetString("iStarCommState_iStarWaitForFastCardDownload", resourceCulture);
            }
        }
        
        internal static string iStarCommState_Unknown {
            get {
                return ResourceManager.GetString("iStarCommState_Unknown", resourceCulture);
            }
        }
        
        internal static string iStarCommTamper {
            get {
                return ResourceManager.GetString("iStarCommTamper", resourceCulture);
            }
        }
        
        internal static string iStarConnConnected {
            get {
                return ResourceManager.GetString("iStarConnConnected", resourceCulture);
            }
        }
        
        internal static string iStarConnDialup {
            get {
                return ResourceManager.GetString("iStarConnDialup", resourceCulture);
            }
        }
        
        internal static string iStarConnDirect {
            get {
                return ResourceManager.GetString("iStarConnDirect", resourceCulture);
            }
        }
        
        internal static string iStarConnDisconnected {
            get {
                return ResourceManager.GetString("iStarConnDisconnected", resourceCulture);
            }
        }
        
        internal static string iStarConnNormal {
            get {
                return ResourceManager.GetString("iStarConnNormal", resourceCulture);
            }
        }
        
        internal static string iStarConnType_iStarConnConnected {
            get {
                return ResourceManager.GetString("iStarConnType_iStarConnConnected", resourceCulture);
            }
        }
        
        internal static string iStarConnType_iStarConnDialing {
            get {
                return ResourceManager.GetString("iStarConnType_iStarConnDialing", resourceCulture);
            }
        }
        
        internal static string iStarConnType_iStarConnDialup {
            get {
                return ResourceManager.GetString("iStarConnType_iStarConnDialup", resourceCulture);
            }
        }
        
        internal static string iStarConnType_iStarConnDirect {
            get {
                return ResourceManager.GetString("iStarConnType_iStarConnDirect", resourceCulture);
            }
        }
    }
}
