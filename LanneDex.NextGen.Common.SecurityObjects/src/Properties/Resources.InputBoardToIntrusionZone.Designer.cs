namespace LanneDex.NextGen.Common.SecurityObjects.Properties {
    internal partial class Resources {
        
        internal static string InputBoardNameToolTipText {
            get {
                return ResourceManager.GetString("InputBoardNameToolTipText", resourceCulture);
            }
        }
        
        internal static string InputCannotDisarmIfHasOwner {
            get {
                return ResourceManager.GetString("InputCannotDisarmIfHasOwner", resourceCulture);
            }
        }
        
        internal static string InputControllerClassTypeToolTipText {
            get {
                return ResourceManager.GetString("InputControllerClassTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string InputControllerIDToolTipText {
            get {
                return ResourceManager.GetString("InputControllerIDToolTipText", resourceCulture);
            }
        }
        
        internal static string InputControllerNameToolTipText {
            get {
                return ResourceManager.GetString("InputControllerNameToolTipText", resourceCulture);
            }
        }
        
        internal static string InputDebounceHelpKeyword {
            get {
                return ResourceManager.GetString("InputDebounceHelpKeyword", resourceCulture);
            }
        }
        
        internal static string InputDebounceHelpText {
            get {
                return ResourceManager.GetString("InputDebounceHelpText", resourceCulture);
            }
        }
        
        internal static string InputDebounceToolTipText {
            get {
                return ResourceManager.GetString("InputDebounceToolTipText", resourceCulture);
            }
        }
        
        internal static string InputDescription {
            get {
                return ResourceManager.GetString("InputDescription", resourceCulture);
            }
        }
        
        internal static string InputDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("InputDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        internal static string InputDescriptionHelpText {
            get {
                return ResourceManager.GetString("InputDescriptionHelpText", resourceCulture);
            }
        }
        
        internal static string InputDescriptionToolTipText {
            get {
                return ResourceManager.GetString("InputDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string InputEnabledToolTipText {
            get {
                return ResourceManager.GetString("InputEnabledToolTipText", resourceCulture);
            }
        }
        
        internal static string InputGUIDToolTipText {
            get {
                return ResourceManager.GetString("InputGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string InputHardwareStatus_Active {
            get {
                return ResourceManager.GetString("InputHardwareStatus_Active", resourceCulture);
            }
        }
        
        internal static string InputHardwareStatus_Cut {
            get {
                return ResourceManager.GetString("InputHardwareStatus_Cut", resourceCulture);
            }
        }
        
        internal static string InputHardwareStatus_Fault {
            get {
                return ResourceManager.GetString("InputHardwareStatus_Fault", resourceCulture);
            }
        }
        
        internal static string InputHardwareStatus_Ground {
            get {
                return ResourceManager.GetString("InputHardwareStatus_Ground", resourceCulture);
            }
        }
        
        internal static string InputHardwareStatus_OpenLoop {
            get {
                return ResourceManager.GetString("InputHardwareStatus_OpenLoop", resourceCulture);
            }
        }
        
        internal static string InputHardwareStatus_Secure {
            get {
                return ResourceManager.GetString("InputHardwareStatus_Secure", resourceCulture);
            }
        }
        
        internal static string InputHardwareStatus_Short {
            get {
                return ResourceManager.GetString("InputHardwareStatus_Short", resourceCulture);
            }
        }
        
        internal static string InputHardwareStatus_ShortedLoop {
            get {
                return ResourceManager.GetString("InputHardwareStatus_ShortedLoop", resourceCulture);
            }
        }
        
        internal static string InputHardwareStatus_Unknown {
            get {
                return ResourceManager.GetString("InputHardwareStatus_Unknown", resourceCulture);
            }
        }
        
        internal static string InputHardwareStatusHelpKeyword {
            get {
                return ResourceManager.GetString("InputHardwareStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string InputHardwareStatusHelpText {
            get {
                return ResourceManager.GetString("InputHardwareStatusHelpText", resourceCulture);
            }
        }
        
        internal static string InputHardwareStatusToolTipText {
            get {
                return ResourceManager.GetString("InputHardwareStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string InputHasInvalidOwnerObject {
            get {
                return ResourceManager.GetString("InputHasInvalidOwnerObject", resourceCulture);
            }
        }
        
        internal static string InputID {
            get {
                return ResourceManager.GetString("InputID", resourceCulture);
            }
        }
        
        internal static string InputInputTypeHelpKeyword {
            get {
                return ResourceManager.GetString("InputInputTypeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string InputInputTypeHelpText {
            get {
                return ResourceManager.GetString("InputInputTypeHelpText", resourceCulture);
            }
        }
        
        internal static string InputInputTypeToolTipText {
            get {
                return ResourceManager.GetString("InputInputTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string InputIntrusionZoneNameToolTipText {
            get {
                return ResourceManager.GetString("InputIntrusionZoneNameToolTipText", resourceCulture);
            }
        }
        
        internal static string InputIntrusionZoneStatus {
            get {
                return ResourceManager.GetString("InputIntrusionZoneStatus", resourceCulture);
            }
        }
        
        internal static string InputIsAlarmedHelpKeyword {
            get {
                return ResourceManager.GetString("InputIsAlarmedHelpKeyword", resourceCulture);
            }
        }
        
        internal static string InputIsAlarmedHelpText {
            get {
                return ResourceManager.GetString("InputIsAlarmedHelpText", resourceCulture);
            }
        }
        
        internal static string InputIsAlarmedToolTipText {
            get {
                return ResourceManager.GetString("InputIsAlarmedToolTipText", resourceCulture);
            }
        }
        
        internal static string InputIsArmedToolTipText {
            get {
                return ResourceManager.GetString("InputIsArmedToolTipText", resourceCulture);
            }
        }
        
        internal static string InputISCInputHWStatusToolTipText {
            get {
                return ResourceManager.GetString("InputISCInputHWStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string InputiSTARInputHWStatusToolTipText {
            get {
                return ResourceManager.GetString("InputiSTARInputHWStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string InputKey {
            get {
                return ResourceManager.GetString("InputKey", resourceCulture);
            }
        }
        
        internal static string InputKeyToolTipText {
            get {
                return ResourceManager.GetString("InputKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string InputLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("InputLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        internal static string InputLastModifiedTimeHelpKeyword {
            get {
                return ResourceManager.GetString("InputLastModifiedTimeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string InputLastModifiedTimeHelpText {
            get {
                return ResourceManager.GetString("InputLastModifiedTimeHelpText", resourceCulture);
            }
        }
        
        internal static string InputLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("InputLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string InputMaintenanceModeToolTipText {
            get {
                return ResourceManager.GetString("InputMaintenanceModeToolTipText", resourceCulture);
            }
        }
        
        internal static string InputModes_Closed {
            get {
                return ResourceManager.GetString("InputModes_Closed", resourceCulture);
            }
        }
        
        internal static string InputModes_Open {
            get {
                return ResourceManager.GetString("InputModes_Open", resourceCulture);
            }
        }
        
        internal static string InputModes_Unknown {
            get {
                return ResourceManager.GetString("InputModes_Unknown", resourceCulture);
            }
        }
        
        internal static string InputMonitorStateToolTipText {
            get {
                return ResourceManager.GetString("InputMonitorStateToolTipText", resourceCulture);
            }
        }
        
        internal static string InputNameHelpKeyword {
            get {
                return ResourceManager.GetString("InputNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string InputNameHelpText {
            get {
                return ResourceManager.GetString("InputNameHelpText", resourceCulture);
            }
        }
        
        internal static string InputNameToolTipText {
            get {
                return ResourceManager.GetString("InputNameToolTipText", resourceCulture);
            }
        }
        
        internal static string InputNormalModeToolTipText {
            get {
                return ResourceManager.GetString("InputNormalModeToolTipText", resourceCulture);
            }
        }
        
        internal static string InputNotFound {
            get {
                return ResourceManager.GetString("InputNotFound", resourceCulture);
            }
        }
        
        internal static string InputObjectIDToolTipText {
            get {
                return ResourceManager.GetString("InputObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string InputOwnerClassTypeToolTipText {
            get {
                return ResourceManager.GetString("InputOwnerClassTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string InputOwnerIDToolTipText {
            get {
                return ResourceManager.GetString("InputOwnerIDToolTipText", resourceCulture);
            }
        }
        
        internal static string InputOwnerNameToolTipText {
            get {
                return ResourceManager.GetString("InputOwnerNameToolTipText", resourceCulture);
            }
        }
        
        internal static string InputParentClassTypeToolTipText {
            get {
                return ResourceManager.GetString("InputParentClassTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string InputParentIDToolTipText {
            get {
                return ResourceManager.GetString("InputParentIDToolTipText", resourceCulture);
            }
        }
        
        internal static string InputPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("InputPartitionIDToolTipText", resourceCulture);
            }
        }
        
        internal static string InputPartitionKeyToolTipText {
            get {
                return ResourceManager.GetString("InputPartitionKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string InputProtectedToolTipText {
            get {
                return ResourceManager.GetString("InputProtectedToolTipText", resourceCulture);
            }
        }
        
        internal static string InputReverseSenseOfInputToolTipText {
            get {
                return ResourceManager.GetString("InputReverseSenseOfInputToolTipText", resourceCulture);
            }
        }
        
        internal static string InputSendToJournalToolTipText {
            get {
                return ResourceManager.GetString("InputSendToJournalToolTipText", resourceCulture);
            }
        }
        
        internal static string InputSendToMonitorStationToolTipText {
            get {
                return ResourceManager.GetString("InputSendToMonitorStationToolTipText", resourceCulture);
            }
        }
        
        internal static string InputShuntedStatus_Shunted {
            get {
                return ResourceManager.GetString("InputShuntedStatus_Shunted", resourceCulture);
            }
        }
        
        internal static string InputShuntedStatus_ShuntedBySchedule {
            get {
                return ResourceManager.GetString("InputShuntedStatus_ShuntedBySchedule", resourceCulture);
            }
        }
        
        internal static string InputShuntedStatus_Unknown {
            get {
                return ResourceManager.GetString("InputShuntedStatus_Unknown", resourceCulture);
            }
        }
        
        internal static string InputShuntedStatus_Unshunted {
            get {
                return ResourceManager.GetString("InputShuntedStatus_Unshunted", resourceCulture);
            }
        }
        
        internal static string InputShuntedStatus_UnshuntedBySchedule {
            get {
                return ResourceManager.GetString("InputShuntedStatus_UnshuntedBySchedule", resourceCulture);
            }
        }
        
        internal static string InputShuntedStatusHelpKeyword {
            get {
                return ResourceManager.GetString("InputShuntedStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string InputShuntedStatusHelpText {
            get {
                return ResourceManager.GetString("InputShuntedStatusHelpText", resourceCulture);
            }
        }
        
        internal static string InputShuntedStatusToolTipText {
            get {
                return ResourceManager.GetString("InputShuntedStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string InputSlotIndexHelpKeyword {
            get {
                return ResourceManager.GetString("InputSlotIndexHelpKeyword", resourceCulture);
            }
        }
        
        internal static string InputSlotIndexHelpText {
            get {
                return ResourceManager.GetString("InputSlotIndexHelpText", resourceCulture);
            }
        }
        
        internal static string InputSlotIndexToolTipText {
            get {
                return ResourceManager.GetString("InputSlotIndexToolTipText", resourceCulture);
            }
        }
        
        internal static string InputStateStatus_Abnormal {
            get {
                return ResourceManager.GetString("InputStateStatus_Abnormal", resourceCulture);
            }
        }
        
        internal static string InputStateStatus_Active {
            get {
                return ResourceManager.GetString("InputStateStatus_Active", resourceCulture);
            }
        }
        
        internal static string InputStateStatus_ActiveinTimeSpec {
            get {
                return ResourceManager.GetString("InputStateStatus_ActiveinTimeSpec", resourceCulture);
            }
        }
        
        internal static string InputStateStatus_ActiveOutsideTimeSpec {
            get {
                return ResourceManager.GetString("InputStateStatus_ActiveOutsideTimeSpec", resourceCulture);
            }
        }
        
        internal static string InputStateStatus_Armed {
            get {
                return ResourceManager.GetString("InputStateStatus_Armed", resourceCulture);
            }
        }
        
        internal static string InputStateStatus_Disarmed {
            get {
                return ResourceManager.GetString("InputStateStatus_Disarmed", resourceCulture);
            }
        }
        
        internal static string InputStateStatus_Inactive {
            get {
                return ResourceManager.GetString("InputStateStatus_Inactive", resourceCulture);
            }
        }
        
        internal static string InputStateStatus_Normal {
            get {
                return ResourceManager.GetString("InputStateStatus_Normal", resourceCulture);
            }
        }
        
        internal static string InputStateStatus_Offline {
            get {
                return ResourceManager.GetString("InputStateStatus_Offline", resourceCulture);
            }
        }
        
        internal static string InputStateStatus_Online {
            get {
                return ResourceManager.GetString("InputStateStatus_Online", resourceCulture);
            }
        }
        
        internal static string InputStateStatus_Unknown {
            get {
                return ResourceManager.GetString("InputStateStatus_Unknown", resourceCulture);
            }
        }
        
        internal static string InputStateStatus_UpdateDisabled {
            get {
                return ResourceManager.GetString("InputStateStatus_UpdateDisabled", resourceCulture);
            }
        }
        
        internal static string InputSupervisedHelpKeyword {
            get {
                return ResourceManager.GetString("InputSupervisedHelpKeyword", resourceCulture);
            }
        }
        
        internal static string InputSupervisedHelpText {
            get {
                return ResourceManager.GetString("InputSupervisedHelpText", resourceCulture);
            }
        }
        
        internal static string InputSupervisedToolTipText {
            get {
                return ResourceManager.GetString("InputSupervisedToolTipText", resourceCulture);
            }
        }
        
        internal static string InputSupervisionErrorStatus_Error {
            get {
                return ResourceManager.GetString("InputSupervisionErrorStatus_Error", resourceCulture);
            }
        }
        
        internal static string InputSupervisionErrorStatus_NoError {
            get {
                return ResourceManager.GetString("InputSupervisionErrorStatus_NoError", resourceCulture);
            }
        }
        
        internal static string InputSupervisionErrorStatus_Unknown {
            get {
                return ResourceManager.GetString("InputSupervisionErrorStatus_Unknown", resourceCulture);
            }
        }
        
        internal static string InputSupervisionErrorStatusToolTipText {
            get {
                return ResourceManager.GetString("InputSupervisionErrorStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string InputSupervisionStatus_Fault {
            get {
                return ResourceManager.GetString("InputSupervisionStatus_Fault", resourceCulture);
            }
        }
        
        internal static string InputSupervisionStatus_Ground {
            get {
                return ResourceManager.GetString("InputSupervisionStatus_Ground", resourceCulture);
            }
        }
        
        internal static string InputSupervisionStatus_OpenLoop {
            get {
                return ResourceManager.GetString("InputSupervisionStatus_OpenLoop", resourceCulture);
            }
        }
        
        internal static string InputSupervisionStatus_ShortedLoop {
            get {
                return ResourceManager.GetString("InputSupervisionStatus_ShortedLoop", resourceCulture);
            }
        }
        
        internal static string InputSupervisionStatus_Uninitialized {
            get {
                return ResourceManager.GetString("InputSupervisionStatus_Uninitialized", resourceCulture);
            }
        }
        
        internal static string InputSupervisionStatus_Unknown {
            get {
                return ResourceManager.GetString("InputSupervisionStatus_Unknown", resourceCulture);
            }
        }
        
        internal static string InputSupervisionStatusHelpKeyword {
            get {
                return ResourceManager.GetString("InputSupervisionStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string InputSupervisionStatusHelpText {
            get {
                return ResourceManager.GetString("InputSupervisionStatusHelpText", resourceCulture);
            }
        }
        
        internal static string InputSupervisionStatusToolTipText {
            get {
                return ResourceManager.GetString("InputSupervisionStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string InputsUsed {
            get {
                return ResourceManager.GetString("InputsUsed", resourceCulture);
            }
        }
        
        internal static string InputTemplateToolTipText {
            get {
                return ResourceManager.GetString("InputTemplateToolTipText", resourceCulture);
            }
        }
        
        internal static string InputTimeZoneKeyToolTipText {
            get {
                return ResourceManager.GetString("InputTimeZoneKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string InputTimeZoneToolTipText {
            get {
                return ResourceManager.GetString("InputTimeZoneToolTipText", resourceCulture);
            }
        }
        
        internal static string InputType {
            get {
                return ResourceManager.GetString("InputType", resourceCulture);
            }
        }
        
        internal static string InputTypes_AperioCommFail {
            get {
                return ResourceManager.GetString("InputTypes_AperioCommFail", resourceCulture);
            }
        }
        
        internal static string InputTypes_AperioKeyCylinderOverride {
            get {
                return ResourceManager.GetString("InputTypes_AperioKeyCylinderOverride", resourceCulture);
            }
        }
        
        internal static string InputTypes_AperioLockStateJammed {
            get {
                return ResourceManager.GetString("InputTypes_AperioLockStateJammed", resourceCulture);
            }
        }
        
        internal static string InputTypes_AperioLockStateLocked {
            get {
                return ResourceManager.GetString("InputTypes_AperioLockStateLocked", resourceCulture);
            }
        }
        
        internal static string InputTypes_AperioLockStateSecured {
            get {
                return ResourceManager.GetString("InputTypes_AperioLockStateSecured", resourceCulture);
            }
        }
        
        internal static string InputTypes_AperioLowBattery {
            get {
                return ResourceManager.GetString("InputTypes_AperioLowBattery", resourceCulture);
            }
        }
        
        internal static string InputTypes_AperioTamper {
            get {
                return ResourceManager.GetString("InputTypes_AperioTamper", resourceCulture);
            }
        }
        
        internal static string InputTypes_Auxiliary {
            get {
                return ResourceManager.GetString("InputTypes_Auxiliary", resourceCulture);
            }
        }
        
        internal static string InputTypes_BatteryLow {
            get {
                return ResourceManager.GetString("InputTypes_BatteryLow", resourceCulture);
            }
        }
        
        internal static string InputTypes_BondSensor {
            get {
                return ResourceManager.GetString("InputTypes_BondSensor", resourceCulture);
            }
        }
        
        internal static string InputTypes_CamSensor {
            get {
                return ResourceManager.GetString("InputTypes_CamSensor", resourceCulture);
            }
        }
        
        internal static string InputTypes_CommFail {
            get {
                return ResourceManager.GetString("InputTypes_CommFail", resourceCulture);
            }
        }
        
        internal static string InputTypes_CPNIAlarm {
            get {
                return ResourceManager.GetString("InputTypes_CPNIAlarm", resourceCulture);
            }
        }
        
        internal static string InputTypes_CrashBarLockRelease {
            get {
                return ResourceManager.GetString("InputTypes_CrashBarLockRelease", resourceCulture);
            }
        }
        
        internal static string InputTypes_DoorSwitch {
            get {
                return ResourceManager.GetString("InputTypes_DoorSwitch", resourceCulture);
            }
        }
        
        internal static string InputTypes_DSMSideA {
            get {
                return ResourceManager.GetString("InputTypes_DSMSideA", resourceCulture);
            }
        }
        
        internal static string InputTypes_DSMSideB {
            get {
                return ResourceManager.GetString("InputTypes_DSMSideB", resourceCulture);
            }
        }
        
        internal static string InputTypes_Elevator {
            get {
                return ResourceManager.GetString("InputTypes_Elevator", resourceCulture);
            }
        }
        
        internal static string InputTypes_ElevatorButton {
            get {
                return ResourceManager.GetString("InputTypes_ElevatorButton", resourceCulture);
            }
        }
        
        internal static string InputTypes_FAIKeySupervision {
            get {
                return ResourceManager.GetString("InputTypes_FAIKeySupervision", resourceCulture);
            }
        }
        
        internal static string InputTypes_FAIKeySupervisionState {
            get {
                return ResourceManager.GetString("InputTypes_FAIKeySupervisionState", resourceCulture);
            }
        }
        
        internal static string InputTypes_FAIRelayControl {
            get {
                return ResourceManager.GetString("InputTypes_FAIRelayControl", resourceCulture);
            }
        }
        
        internal static string InputTypes_FAISupervisionState {
            get {
                return ResourceManager.GetString("InputTypes_FAISupervisionState", resourceCulture);
            }
        }
        
        internal static string InputTypes_FireAlarmLockRelease {
            get {
                return ResourceManager.GetString("InputTypes_FireAlarmLockRelease", resourceCulture);
            }
        }
        
        internal static string InputTypes_General {
            get {
                return ResourceManager.GetString("InputTypes_General", resourceCulture);
            }
        }
        
        internal static string InputTypes_GeneralLockRelease {
            get {
                return ResourceManager.GetString("InputTypes_GeneralLockRelease", resourceCulture);
            }
        }
        
        internal static string InputTypes_IntrusionZone {
            get {
                return ResourceManager.GetString("InputTypes_IntrusionZone", resourceCulture);
            }
        }
        
        internal static string InputTypes_IntrusionZoneProtected {
            get {
                return ResourceManager.GetString("InputTypes_IntrusionZoneProtected", resourceCulture);
            }
        }
        
        internal static string InputTypes_KeyOverrideSwitchLockRelease {
            get {
                return ResourceManager.GetString("InputTypes_KeyOverrideSwitchLockRelease", resourceCulture);
            }
        }
        
        internal static string InputTypes_Last {
            get {
                return ResourceManager.GetString("InputTypes_Last", resourceCulture);
            }
        }
        
        internal static string InputTypes_LatchBolt {
            get {
                return ResourceManager.GetString("InputTypes_LatchBolt", resourceCulture);
            }
        }
        
        internal static string InputTypes_OnboardBatteryLow {
            get {
                return ResourceManager.GetString("InputTypes_OnboardBatteryLow", resourceCulture);
            }
        }
        
        internal static string InputTypes_PoEBoardInstalled {
            get {
                return ResourceManager.GetString("InputTypes_PoEBoardInstalled", resourceCulture);
            }
        }
        
        internal static string InputTypes_PowerFail {
            get {
                return ResourceManager.GetString("InputTypes_PowerFail", resourceCulture);
            }
        }
        
        internal static string InputTypes_PowerFailureLockRelease {
            get {
                return ResourceManager.GetString("InputTypes_PowerFailureLockRelease", resourceCulture);
            }
        }
        
        internal static string InputTypes_RequestToExit {
            get {
                return ResourceManager.GetString("InputTypes_RequestToExit", resourceCulture);
            }
        }
        
        internal static string InputTypes_RTE {
            get {
                return ResourceManager.GetString("InputTypes_RTE", resourceCulture);
            }
        }
        
        internal static string InputTypes_RTEAUX {
            get {
                return ResourceManager.GetString("InputTypes_RTEAUX", resourceCulture);
            }
        }
        
        internal static string InputTypes_SchlageWirelessCommFail {
            get {
                return ResourceManager.GetString("InputTypes_SchlageWirelessCommFail", resourceCulture);
            }
        }
        
        internal static string InputTypes_SchlageWirelessLowBattery {
            get {
                return ResourceManager.GetString("InputTypes_SchlageWirelessLowBattery", resourceCulture);
            }
        }
        
        internal static string InputTypes_SchlageWirelessManualLockOverride {
            get {
                return ResourceManager.GetString("InputTypes_SchlageWirelessManualLockOverride", resourceCulture);
            }
        }
        
        internal static string InputTypes_SchlageWirelessMotorStall {
            get {
                return ResourceManager.GetString("InputTypes_SchlageWirelessMotorStall", resourceCulture);
            }
        }
        
        internal static string InputTypes_SchlageWirelessPushButton {
            get {
                return ResourceManager.GetString("InputTypes_SchlageWirelessPushButton", resourceCulture);
            }
        }
        
        internal static string InputTypes_SchlageWirelessTamper {
            get {
                return ResourceManager.GetString("InputTypes_SchlageWirelessTamper", resourceCulture);
            }
        }
        
        internal static string InputTypes_Tamper {
            get {
                return ResourceManager.GetString("InputTypes_Tamper", resourceCulture);
            }
        }
        
        internal static string InputTypes_Unknown {
            get {
                return ResourceManager.GetString("InputTypes_Unknown", resourceCulture);
            }
        }
        
        internal static string InputVendorDoesntSupportDoorMonitoring {
            get {
                return ResourceManager.GetString("InputVendorDoesntSupportDoorMonitoring", resourceCulture);
            }
        }
        
        internal static string InReaderID {
            get {
                return ResourceManager.GetString("InReaderID", resourceCulture);
            }
        }
        
        internal static string InReaderObjectKey {
            get {
                return ResourceManager.GetString("InReaderObjectKey", resourceCulture);
            }
        }
        
        internal static string Inserted {
            get {
                return ResourceManager.GetString("Inserted", resourceCulture);
            }
        }
        
        internal static string InstallDate {
            get {
                return ResourceManager.GetString("InstallDate", resourceCulture);
            }
        }
        
        internal static string InstallerModeControl {
            get {
                return ResourceManager.GetString("InstallerModeControl", resourceCulture);
            }
        }
        
        internal static string InstallerModeControlToolTipText {
            get {
                return ResourceManager.GetString("InstallerModeControlToolTipText", resourceCulture);
            }
        }
        
        internal static string InstanceGUID {
            get {
                return ResourceManager.GetString("InstanceGUID", resourceCulture);
            }
        }
        
        internal static string Instructions {
            get {
                return ResourceManager.GetString("Instructions", resourceCulture);
            }
        }
        
        internal static string InstrusionZoneDisplay {
            get {
                return ResourceManager.GetString("InstrusionZoneDisplay", resourceCulture);
            }
        }
        
        internal static string InstrusionZoneDisplayName {
            get {
                return ResourceManager.GetString("InstrusionZoneDisplayName", resourceCulture);
            }
        }
        
        internal static string InstrusionZoneMonitorState_Armed {
            get {
                return ResourceManager.GetString("InstrusionZoneMonitorState_Armed", resourceCulture);
            }
        }
        
        internal static string InstrusionZoneMonitorState_Disabled {
            get {
                return ResourceManager.GetString("InstrusionZoneMonitorState_Disabled", resourceCulture);
            }
        }
        
        internal static string InstrusionZoneMonitorState_Disarmed {
            get {
                return ResourceManager.GetString("InstrusionZoneMonitorState_Disarmed", resourceCulture);
            }
        }
        
        internal static string InstrusionZoneMonitorState_NotReadyToArm {
            get {
                return ResourceManager.GetString("InstrusionZoneMonitorState_NotReadyToArm", resourceCulture);
            }
        }
        
        internal static string InstrusionZoneMonitorState_Unknown {
            get {
                return ResourceManager.GetString("InstrusionZoneMonitorState_Unknown", resourceCulture);
            }
        }
        
        internal static string InstrusionZoneMonitorState_Violated {
            get {
                return ResourceManager.GetString("InstrusionZoneMonitorState_Violated", resourceCulture);
            }
        }
        
        internal static string Int1 {
            get {
                return ResourceManager.GetString("Int1", resourceCulture);
            }
        }
        
        internal static string Int2 {
            get {
                return ResourceManager.GetString("Int2", resourceCulture);
            }
        }
        
        internal static string Int3 {
            get {
                return ResourceManager.GetString("Int3", resourceCulture);
            }
        }
        
        internal static string Int4 {
            get {
                return ResourceManager.GetString("Int4", resourceCulture);
            }
        }
        
        internal static string Int5 {
            get {
                return ResourceManager.GetString("Int5", resourceCulture);
            }
        }
        
        internal static string Int6 {
            get {
                return ResourceManager.GetString("Int6", resourceCulture);
            }
        }
        
        internal static string Int6NotUnique {
            get {
                return ResourceManager.GetString("Int6NotUnique", resourceCulture);
            }
        }
        
        internal static string Int7 {
            get {
                return ResourceManager.GetString("Int7", resourceCulture);
            }
        }
        
        internal static string Int8 {
            get {
                return ResourceManager.GetString("Int8", resourceCulture);
            }
        }
        
        internal static string Int9 {
            get {
                return ResourceManager.GetString("Int9", resourceCulture);
            }
        }
        
        internal static string IntData {
            get {
                return ResourceManager.GetString("IntData", resourceCulture);
            }
        }
        
        internal static string IntellexVideoRecorderStorageStatus_DiskTemperature {
            get {
                return ResourceManager.GetString("IntellexVideoRecorderStorageStatus_DiskTemperature", resourceCulture);
            }
        }
        
        internal static string IntellexVideoRecorderStorageStatus_Normal {
            get {
                return ResourceManager.GetString("IntellexVideoRecorderStorageStatus_Normal", resourceCulture);
            }
        }
        
        internal static string IntellexVideoRecorderStorageStatus_UnhealthyDisk {
            get {
                return ResourceManager.GetString("IntellexVideoRecorderStorageStatus_UnhealthyDisk", resourceCulture);
            }
        }
        
        internal static string IntellexVideoRecorderStorageStatus_VolumeFailed {
            get {
                return ResourceManager.GetString("IntellexVideoRecorderStorageStatus_VolumeFailed", resourceCulture);
            }
        }
        
        internal static string IntervalTime {
            get {
                return ResourceManager.GetString("IntervalTime", resourceCulture);
            }
        }
        
        internal static string IntrusionZone {
            get {
                return ResourceManager.GetString("IntrusionZone", resourceCulture);
            }
        }
        
        internal static string IntrusionZoneAdmin {
            get {
                return ResourceManager.GetString("IntrusionZoneAdmin", resourceCulture);
            }
        }
        
        internal static string IntrusionZoneArmInputClassTypeToolTipText {
            get {
                return ResourceManager.GetString("IntrusionZoneArmInputClassTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string IntrusionZoneArmInputIDToolTipText {
            get {
                return ResourceManager.GetString("IntrusionZoneArmInputIDToolTipText", resourceCulture);
            }
        }
        
        internal static string IntrusionZoneArmInputObjectKeyToolTipText {
            get {
                return ResourceManager.GetString("IntrusionZoneArmInputObjectKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string IntrusionZoneArmMethod {
            get {
                return ResourceManager.GetString("IntrusionZoneArmMethod", resourceCulture);
            }
        }
        
        internal static string IntrusionZoneArmPersonnelGroupIDToolTipText {
            get {
                return ResourceManager.GetString("IntrusionZoneArmPersonnelGroupIDToolTipText", resourceCulture);
            }
        }
        
        internal static string IntrusionZoneArmPersonnelGroupObjectKeyToolTipText {
            get {
                return ResourceManager.GetString("IntrusionZoneArmPersonnelGroupObjectKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string IntrusionZoneArmState {
            get {
                return ResourceManager.GetString("IntrusionZoneArmState", resourceCulture);
            }
        }
        
        internal static string IntrusionZoneCardControl {
            get {
                return ResourceManager.GetString("IntrusionZoneCardControl", resourceCulture);
            }
        }
    }
}
