namespace LanneDex.NextGen.Common.SecurityObjectDefinitions.Properties {
    using System;
    
    
    internal partial class Resources {

        internal static string General {
            get {
                return ResourceManager.GetString("General", resourceCulture);
            }
        }
        
        internal static string GetAddress {
            get {
                return ResourceManager.GetString("GetAddress", resourceCulture);
            }
        }
        
        internal static string GlobalAPBCommFailureMode_Local {
            get {
                return ResourceManager.GetString("GlobalAPBCommFailureMode_Local", resourceCulture);
            }
        }
        
        internal static string GlobalAPBCommFailureMode_NoAccess {
            get {
                return ResourceManager.GetString("GlobalAPBCommFailureMode_NoAccess", resourceCulture);
            }
        }
        
        internal static string GlobalAPBCommFailureMode_Unknows {
            get {
                return ResourceManager.GetString("GlobalAPBCommFailureMode_Unknows", resourceCulture);
            }
        }
        
        internal static string GovernmentCard {
            get {
                return ResourceManager.GetString("GovernmentCard", resourceCulture);
            }
        }
        
        internal static string GovernmentCardWithHMAC {
            get {
                return ResourceManager.GetString("GovernmentCardWithHMAC", resourceCulture);
            }
        }
        
        internal static string Grid1X1 {
            get {
                return ResourceManager.GetString("Grid1X1", resourceCulture);
            }
        }
        
        internal static string Grid2X2 {
            get {
                return ResourceManager.GetString("Grid2X2", resourceCulture);
            }
        }
        
        internal static string Grid3X3 {
            get {
                return ResourceManager.GetString("Grid3X3", resourceCulture);
            }
        }
        
        internal static string Grid4X4 {
            get {
                return ResourceManager.GetString("Grid4X4", resourceCulture);
            }
        }
        
        internal static string GridType {
            get {
                return ResourceManager.GetString("GridType", resourceCulture);
            }
        }
        
        internal static string Ground {
            get {
                return ResourceManager.GetString("Ground", resourceCulture);
            }
        }
        
        internal static string Groups {
            get {
                return ResourceManager.GetString("Groups", resourceCulture);
            }
        }
        
        internal static string GuardTour {
            get {
                return ResourceManager.GetString("GuardTour", resourceCulture);
            }
        }
        
        internal static string GuardTourStatus_NotStartedOnTime {
            get {
                return ResourceManager.GetString("GuardTourStatus_NotStartedOnTime", resourceCulture);
            }
        }
        
        internal static string GuardTourStopDeviceType_DoorIn {
            get {
                return ResourceManager.GetString("GuardTourStopDeviceType_DoorIn", resourceCulture);
            }
        }
        
        internal static string GuardTourStopDeviceType_DoorInUsed {
            get {
                return ResourceManager.GetString("GuardTourStopDeviceType_DoorInUsed", resourceCulture);
            }
        }
        
        internal static string GuardTourStopDeviceType_DoorOut {
            get {
                return ResourceManager.GetString("GuardTourStopDeviceType_DoorOut", resourceCulture);
            }
        }
        
        internal static string GuardTourStopDeviceType_DoorOutUsed {
            get {
                return ResourceManager.GetString("GuardTourStopDeviceType_DoorOutUsed", resourceCulture);
            }
        }
        
        internal static string GuardTourStopDeviceType_Elevator {
            get {
                return ResourceManager.GetString("GuardTourStopDeviceType_Elevator", resourceCulture);
            }
        }
        
        internal static string GuardTourStopDeviceType_ElevatorUsed {
            get {
                return ResourceManager.GetString("GuardTourStopDeviceType_ElevatorUsed", resourceCulture);
            }
        }
        
        internal static string GuardTourStopDeviceType_Input {
            get {
                return ResourceManager.GetString("GuardTourStopDeviceType_Input", resourceCulture);
            }
        }
        
        internal static string GuardTourStopDeviceType_InputDuress {
            get {
                return ResourceManager.GetString("GuardTourStopDeviceType_InputDuress", resourceCulture);
            }
        }
        
        internal static string GuardTourStopState {
            get {
                return ResourceManager.GetString("GuardTourStopState", resourceCulture);
            }
        }
        
        internal static string GuardTourStopState_Active {
            get {
                return ResourceManager.GetString("GuardTourStopState_Active", resourceCulture);
            }
        }
        
        internal static string GuardTourStopState_CheckedIn {
            get {
                return ResourceManager.GetString("GuardTourStopState_CheckedIn", resourceCulture);
            }
        }
        
        internal static string GuardTourStopState_Duress {
            get {
                return ResourceManager.GetString("GuardTourStopState_Duress", resourceCulture);
            }
        }
        
        internal static string GuardTourStopState_None {
            get {
                return ResourceManager.GetString("GuardTourStopState_None", resourceCulture);
            }
        }
        
        internal static string GuardTourStopStatus {
            get {
                return ResourceManager.GetString("GuardTourStopStatus", resourceCulture);
            }
        }
        
        internal static string GuardTourStopStatus_CheckedInEarly {
            get {
                return ResourceManager.GetString("GuardTourStopStatus_CheckedInEarly", resourceCulture);
            }
        }
        
        internal static string GuardTourStopStatus_CheckedInLate {
            get {
                return ResourceManager.GetString("GuardTourStopStatus_CheckedInLate", resourceCulture);
            }
        }
        
        internal static string GuardTourStopStatus_CheckedInOnTime {
            get {
                return ResourceManager.GetString("GuardTourStopStatus_CheckedInOnTime", resourceCulture);
            }
        }
        
        internal static string GuardTourStopStatus_Duress {
            get {
                return ResourceManager.GetString("GuardTourStopStatus_Duress", resourceCulture);
            }
        }
        
        internal static string GuardTourStopStatus_None {
            get {
                return ResourceManager.GetString("GuardTourStopStatus_None", resourceCulture);
            }
        }
        
        internal static string GuardTourStopStatus_NotReachedOnTime {
            get {
                return ResourceManager.GetString("GuardTourStopStatus_NotReachedOnTime", resourceCulture);
            }
        }
        
        internal static string GuardTourStopStatus_OutOfSequence {
            get {
                return ResourceManager.GetString("GuardTourStopStatus_OutOfSequence", resourceCulture);
            }
        }
        
        internal static string GUID {
            get {
                return ResourceManager.GetString("GUID", resourceCulture);
            }
        }
        
        internal static string HandheldReader {
            get {
                return ResourceManager.GetString("HandheldReader", resourceCulture);
            }
        }
        
        internal static string Handprint {
            get {
                return ResourceManager.GetString("Handprint", resourceCulture);
            }
        }
        
        internal static string Hard {
            get {
                return ResourceManager.GetString("Hard", resourceCulture);
            }
        }
        
        internal static string Hardware {
            get {
                return ResourceManager.GetString("Hardware", resourceCulture);
            }
        }
        
        internal static string HardwareFault {
            get {
                return ResourceManager.GetString("HardwareFault", resourceCulture);
            }
        }
        
        internal static string HardwareFolder {
            get {
                return ResourceManager.GetString("HardwareFolder", resourceCulture);
            }
        }
        
        internal static string HardwareFolderNameHelpKeyword {
            get {
                return ResourceManager.GetString("HardwareFolderNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string HardwareFolderNameHelpText {
            get {
                return ResourceManager.GetString("HardwareFolderNameHelpText", resourceCulture);
            }
        }
        
        internal static string HardwareFolderNameToolTipText {
            get {
                return ResourceManager.GetString("HardwareFolderNameToolTipText", resourceCulture);
            }
        }
        
        internal static string HardwareStatus {
            get {
                return ResourceManager.GetString("HardwareStatus", resourceCulture);
            }
        }
        
        internal static string Height {
            get {
                return ResourceManager.GetString("Height", resourceCulture);
            }
        }
        
        internal static string HeldOpen {
            get {
                return ResourceManager.GetString("HeldOpen", resourceCulture);
            }
        }
        
        internal static string HMAC {
            get {
                return ResourceManager.GetString("HMAC", resourceCulture);
            }
        }
        
        internal static string HoldOff {
            get {
                return ResourceManager.GetString("HoldOff", resourceCulture);
            }
        }
        
        internal static string HoldOn {
            get {
                return ResourceManager.GetString("HoldOn", resourceCulture);
            }
        }
        
        internal static string HoldOnFast {
            get {
                return ResourceManager.GetString("HoldOnFast", resourceCulture);
            }
        }
        
        internal static string HoldOnSlow {
            get {
                return ResourceManager.GetString("HoldOnSlow", resourceCulture);
            }
        }
        
        internal static string Holidays {
            get {
                return ResourceManager.GetString("Holidays", resourceCulture);
            }
        }
        
        internal static string Host {
            get {
                return ResourceManager.GetString("Host", resourceCulture);
            }
        }
        
        internal static string HostAndAllControllers {
            get {
                return ResourceManager.GetString("HostAndAllControllers", resourceCulture);
            }
        }
        
        internal static string HostAndSingleController {
            get {
                return ResourceManager.GetString("HostAndSingleController", resourceCulture);
            }
        }
        
        internal static string HostBased {
            get {
                return ResourceManager.GetString("HostBased", resourceCulture);
            }
        }
        
        internal static string HostModem {
            get {
                return ResourceManager.GetString("HostModem", resourceCulture);
            }
        }
        
        internal static string HostModemDirectionValue_In {
            get {
                return ResourceManager.GetString("HostModemDirectionValue_In", resourceCulture);
            }
        }
        
        internal static string HostModemDirectionValue_InOut {
            get {
                return ResourceManager.GetString("HostModemDirectionValue_InOut", resourceCulture);
            }
        }
        
        internal static string HostModemDirectionValue_Out {
            get {
                return ResourceManager.GetString("HostModemDirectionValue_Out", resourceCulture);
            }
        }
        
        internal static string HostModemDirectionValue_Unknown {
            get {
                return ResourceManager.GetString("HostModemDirectionValue_Unknown", resourceCulture);
            }
        }
        
        internal static string HostPhone {
            get {
                return ResourceManager.GetString("HostPhone", resourceCulture);
            }
        }
        
        internal static string HostPhoneNameToolTipText {
            get {
                return ResourceManager.GetString("HostPhoneNameToolTipText", resourceCulture);
            }
        }
        
        internal static string HubTypeValues_EightPortHub {
            get {
                return ResourceManager.GetString("HubTypeValues_EightPortHub", resourceCulture);
            }
        }
        
        internal static string HubTypeValues_OnePortHub {
            get {
                return ResourceManager.GetString("HubTypeValues_OnePortHub", resourceCulture);
            }
        }
        
        internal static string HubTypeValues_Unknown {
            get {
                return ResourceManager.GetString("HubTypeValues_Unknown", resourceCulture);
            }
        }
        
        internal static string Identifier {
            get {
                return ResourceManager.GetString("Identifier", resourceCulture);
            }
        }
        
        internal static string Image {
            get {
                return ResourceManager.GetString("Image", resourceCulture);
            }
        }
        
        internal static string ImageID {
            get {
                return ResourceManager.GetString("ImageID", resourceCulture);
            }
        }
        
        internal static string Images {
            get {
                return ResourceManager.GetString("Images", resourceCulture);
            }
        }
        
        internal static string ImageType {
            get {
                return ResourceManager.GetString("ImageType", resourceCulture);
            }
        }
        
        internal static string In {
            get {
                return ResourceManager.GetString("In", resourceCulture);
            }
        }
        
        internal static string Inactive {
            get {
                return ResourceManager.GetString("Inactive", resourceCulture);
            }
        }
        
        internal static string InDirectionalLinkTime {
            get {
                return ResourceManager.GetString("InDirectionalLinkTime", resourceCulture);
            }
        }
        
        internal static string InitializationInProgressStatus {
            get {
                return ResourceManager.GetString("InitializationInProgressStatus", resourceCulture);
            }
        }
        
        internal static string InProgress {
            get {
                return ResourceManager.GetString("InProgress", resourceCulture);
            }
        }
        
        internal static string Input {
            get {
                return ResourceManager.GetString("Input", resourceCulture);
            }
        }
        
        internal static string Input1 {
            get {
                return ResourceManager.GetString("Input1", resourceCulture);
            }
        }
        
        internal static string Input2 {
            get {
                return ResourceManager.GetString("Input2", resourceCulture);
            }
        }
        
        internal static string Input3 {
            get {
                return ResourceManager.GetString("Input3", resourceCulture);
            }
        }
        
        internal static string Input4 {
            get {
                return ResourceManager.GetString("Input4", resourceCulture);
            }
        }
        
        internal static string InputActivateOnSupervisionHelpKeyword {
            get {
                return ResourceManager.GetString("InputActivateOnSupervisionHelpKeyword", resourceCulture);
            }
        }
        
        internal static string InputActivateOnSupervisionHelpText {
            get {
                return ResourceManager.GetString("InputActivateOnSupervisionHelpText", resourceCulture);
            }
        }
        
        internal static string InputActivateOnSupervisionToolTipText {
            get {
                return ResourceManager.GetString("InputActivateOnSupervisionToolTipText", resourceCulture);
            }
        }
        
        internal static string InputActiveStatusHelpKeyword {
            get {
                return ResourceManager.GetString("InputActiveStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string InputActiveStatusHelpText {
            get {
                return ResourceManager.GetString("InputActiveStatusHelpText", resourceCulture);
            }
        }
        
        internal static string InputActiveStatusToolTipText {
            get {
                return ResourceManager.GetString("InputActiveStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string InputAnnunciateHelpKeyword {
            get {
                return ResourceManager.GetString("InputAnnunciateHelpKeyword", resourceCulture);
            }
        }
        
        internal static string InputAnnunciateHelpText {
            get {
                return ResourceManager.GetString("InputAnnunciateHelpText", resourceCulture);
            }
        }
        
        internal static string InputAnnunciateToolTipText {
            get {
                return ResourceManager.GetString("InputAnnunciateToolTipText", resourceCulture);
            }
        }
        
        internal static string InputArmedByDefaultHelpKeyword {
            get {
                return ResourceManager.GetString("InputArmedByDefaultHelpKeyword", resourceCulture);
            }
        }
        
        internal static string InputArmedByDefaultHelpText {
            get {
                return ResourceManager.GetString("InputArmedByDefaultHelpText", resourceCulture);
            }
        }
        
        internal static string InputArmedByDefaultToolTipText {
            get {
                return ResourceManager.GetString("InputArmedByDefaultToolTipText", resourceCulture);
            }
        }
        
        internal static string InputArmedHelpKeyword {
            get {
                return ResourceManager.GetString("InputArmedHelpKeyword", resourceCulture);
            }
        }
        
        internal static string InputArmedHelpText {
            get {
                return ResourceManager.GetString("InputArmedHelpText", resourceCulture);
            }
        }
        
        internal static string InputArmedStatusHelpKeyword {
            get {
                return ResourceManager.GetString("InputArmedStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string InputArmedStatusHelpText {
            get {
                return ResourceManager.GetString("InputArmedStatusHelpText", resourceCulture);
            }
        }
        
        internal static string InputArmedStatusToolTipText {
            get {
                return ResourceManager.GetString("InputArmedStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string InputArmedToolTipText {
            get {
                return ResourceManager.GetString("InputArmedToolTipText", resourceCulture);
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
        
        internal static string InputHardwareStatus_Active {
            get {
                return ResourceManager.GetString("InputHardwareStatus_Active", resourceCulture);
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
        
        internal static string Inputs {
            get {
                return ResourceManager.GetString("Inputs", resourceCulture);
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
        
        internal static string InputType {
            get {
                return ResourceManager.GetString("InputType", resourceCulture);
            }
        }
        
        internal static string InputTypes_AperioKeyCylinderOverride {
            get {
                return ResourceManager.GetString("InputTypes_AperioKeyCylinderOverride", resourceCulture);
            }
        }
        
        internal static string InputTypes_AperioLockState {
            get {
                return ResourceManager.GetString("InputTypes_AperioLockState", resourceCulture);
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
        
        internal static string InputTypes_DoorSwitch {
            get {
                return ResourceManager.GetString("InputTypes_DoorSwitch", resourceCulture);
            }
        }
        
        internal static string InputTypes_General {
            get {
                return ResourceManager.GetString("InputTypes_General", resourceCulture);
            }
        }
        
        internal static string InputTypes_PowerFail {
            get {
                return ResourceManager.GetString("InputTypes_PowerFail", resourceCulture);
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
        
        internal static string Int16 {
            get {
                return ResourceManager.GetString("Int16", resourceCulture);
            }
        }
        
        internal static string Int32 {
            get {
                return ResourceManager.GetString("Int32", resourceCulture);
            }
        }
        
        internal static string Integral {
            get {
                return ResourceManager.GetString("Integral", resourceCulture);
            }
        }
        
        internal static string Intellex {
            get {
                return ResourceManager.GetString("Intellex", resourceCulture);
            }
        }
        
        internal static string IntrusionZoneDisplayModeValues_Blank {
            get {
                return ResourceManager.GetString("IntrusionZoneDisplayModeValues_Blank", resourceCulture);
            }
        }
        
        internal static string IntrusionZoneDisplayModeValues_Status {
            get {
                return ResourceManager.GetString("IntrusionZoneDisplayModeValues_Status", resourceCulture);
            }
        }
        
        internal static string IntrusionZoneDoorModeValues_Locked {
            get {
                return ResourceManager.GetString("IntrusionZoneDoorModeValues_Locked", resourceCulture);
            }
        }
        
        internal static string IntrusionZoneDoorModeValues_Secured {
            get {
                return ResourceManager.GetString("IntrusionZoneDoorModeValues_Secured", resourceCulture);
            }
        }
        
        internal static string IntrusionZoneDoorModeValues_Unlocked {
            get {
                return ResourceManager.GetString("IntrusionZoneDoorModeValues_Unlocked", resourceCulture);
            }
        }
        
        internal static string IntrusionZoneMaintenanceModeToolTipText {
            get {
                return ResourceManager.GetString("IntrusionZoneMaintenanceModeToolTipText", resourceCulture);
            }
        }
        
        internal static string InvalidCardLimit {
            get {
                return ResourceManager.GetString("InvalidCardLimit", resourceCulture);
            }
        }
        
        internal static string IOBoardStatus {
            get {
                return ResourceManager.GetString("IOBoardStatus", resourceCulture);
            }
        }
        
        internal static string IPACMLatencyAlarm {
            get {
                return ResourceManager.GetString("IPACMLatencyAlarm", resourceCulture);
            }
        }
        
        internal static string IPAddress {
            get {
                return ResourceManager.GetString("IPAddress", resourceCulture);
            }
        }
        
        internal static string IPCamera {
            get {
                return ResourceManager.GetString("IPCamera", resourceCulture);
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
        
        internal static string ISC {
            get {
                return ResourceManager.GetString("ISC", resourceCulture);
            }
        }
        
        internal static string ISC16Input {
            get {
                return ResourceManager.GetString("ISC16Input", resourceCulture);
            }
        }
        
        internal static string ISC2Reader {
            get {
                return ResourceManager.GetString("ISC2Reader", resourceCulture);
            }
        }
        
        internal static string ISC4120 {
            get {
                return ResourceManager.GetString("ISC4120", resourceCulture);
            }
        }
        
        internal static string ISC8In8Out {
            get {
                return ResourceManager.GetString("ISC8In8Out", resourceCulture);
            }
        }
        
        internal static string ISC8Input {
            get {
                return ResourceManager.GetString("ISC8Input", resourceCulture);
            }
        }
        
        internal static string ISC8Output {
            get {
                return ResourceManager.GetString("ISC8Output", resourceCulture);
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
    }
}
