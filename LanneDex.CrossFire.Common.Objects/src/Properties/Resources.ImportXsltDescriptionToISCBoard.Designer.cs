namespace LanneDex.CrossFire.Common.Objects.Properties {
    internal partial class Resources {
        
        internal static string ImportXsltConverterDescription {
            get {
                return ResourceManager.GetString("ImportXsltConverterDescription", resourceCulture);
            }
        }
        
        internal static string ImportXSLTFileName {
            get {
                return ResourceManager.GetString("ImportXSLTFileName", resourceCulture);
            }
        }
        
        internal static string InactivityTimeout {
            get {
                return ResourceManager.GetString("InactivityTimeout", resourceCulture);
            }
        }
        
        internal static string IncidentGUID {
            get {
                return ResourceManager.GetString("IncidentGUID", resourceCulture);
            }
        }
        
        internal static string InDatabase {
            get {
                return ResourceManager.GetString("InDatabase", resourceCulture);
            }
        }
        
        internal static string Indexed {
            get {
                return ResourceManager.GetString("Indexed", resourceCulture);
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
        
        internal static string InnerLayoutDefinition {
            get {
                return ResourceManager.GetString("InnerLayoutDefinition", resourceCulture);
            }
        }
        
        internal static string InProgress {
            get {
                return ResourceManager.GetString("InProgress", resourceCulture);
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
        
        internal static string InputFile {
            get {
                return ResourceManager.GetString("InputFile", resourceCulture);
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
        
        internal static string Instructions {
            get {
                return ResourceManager.GetString("Instructions", resourceCulture);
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
        
        internal static string IntData {
            get {
                return ResourceManager.GetString("IntData", resourceCulture);
            }
        }
        
        internal static string InternalCCureSystemVariables {
            get {
                return ResourceManager.GetString("InternalCCureSystemVariables", resourceCulture);
            }
        }
        
        internal static string InternalName {
            get {
                return ResourceManager.GetString("InternalName", resourceCulture);
            }
        }
        
        internal static string InternalSystemVariables {
            get {
                return ResourceManager.GetString("InternalSystemVariables", resourceCulture);
            }
        }
        
        internal static string InternalSystemVariables_2PropertiesFilledIn {
            get {
                return ResourceManager.GetString("InternalSystemVariables_2PropertiesFilledIn", resourceCulture);
            }
        }
        
        internal static string InternalSystemVariables_InvalidNumericValue {
            get {
                return ResourceManager.GetString("InternalSystemVariables_InvalidNumericValue", resourceCulture);
            }
        }
        
        internal static string InternalSystemVariables_InvalidObjectConfiguration {
            get {
                return ResourceManager.GetString("InternalSystemVariables_InvalidObjectConfiguration", resourceCulture);
            }
        }
        
        internal static string InternalSystemVariables_StringTooLong {
            get {
                return ResourceManager.GetString("InternalSystemVariables_StringTooLong", resourceCulture);
            }
        }
        
        internal static string InternalSystemVariablesApplicationNameToolTipText {
            get {
                return ResourceManager.GetString("InternalSystemVariablesApplicationNameToolTipText", resourceCulture);
            }
        }
        
        internal static string InternalSystemVariablesBoolValueToolTipText {
            get {
                return ResourceManager.GetString("InternalSystemVariablesBoolValueToolTipText", resourceCulture);
            }
        }
        
        internal static string InternalSystemVariablesCategoryHelpKeyword {
            get {
                return ResourceManager.GetString("InternalSystemVariablesCategoryHelpKeyword", resourceCulture);
            }
        }
        
        internal static string InternalSystemVariablesCategoryHelpText {
            get {
                return ResourceManager.GetString("InternalSystemVariablesCategoryHelpText", resourceCulture);
            }
        }
        
        internal static string InternalSystemVariablesCategoryToolTipText {
            get {
                return ResourceManager.GetString("InternalSystemVariablesCategoryToolTipText", resourceCulture);
            }
        }
        
        internal static string InternalSystemVariablesComboBoxItemsToolTipText {
            get {
                return ResourceManager.GetString("InternalSystemVariablesComboBoxItemsToolTipText", resourceCulture);
            }
        }
        
        internal static string InternalSystemVariablesDateTimeValueToolTipText {
            get {
                return ResourceManager.GetString("InternalSystemVariablesDateTimeValueToolTipText", resourceCulture);
            }
        }
        
        internal static string InternalSystemVariablesDescription {
            get {
                return ResourceManager.GetString("InternalSystemVariablesDescription", resourceCulture);
            }
        }
        
        internal static string InternalSystemVariablesDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("InternalSystemVariablesDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        internal static string InternalSystemVariablesDescriptionHelpText {
            get {
                return ResourceManager.GetString("InternalSystemVariablesDescriptionHelpText", resourceCulture);
            }
        }
        
        internal static string InternalSystemVariablesDescriptionToolTipText {
            get {
                return ResourceManager.GetString("InternalSystemVariablesDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string InternalSystemVariablesFloatValueToolTipText {
            get {
                return ResourceManager.GetString("InternalSystemVariablesFloatValueToolTipText", resourceCulture);
            }
        }
        
        internal static string InternalSystemVariablesGUIDToolTipText {
            get {
                return ResourceManager.GetString("InternalSystemVariablesGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string InternalSystemVariablesIntValueToolTipText {
            get {
                return ResourceManager.GetString("InternalSystemVariablesIntValueToolTipText", resourceCulture);
            }
        }
        
        internal static string InternalSystemVariablesLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("InternalSystemVariablesLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        internal static string InternalSystemVariablesLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("InternalSystemVariablesLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string InternalSystemVariablesLongValueToolTipText {
            get {
                return ResourceManager.GetString("InternalSystemVariablesLongValueToolTipText", resourceCulture);
            }
        }
        
        internal static string InternalSystemVariablesMaximumValueHelpKeyword {
            get {
                return ResourceManager.GetString("InternalSystemVariablesMaximumValueHelpKeyword", resourceCulture);
            }
        }
        
        internal static string InternalSystemVariablesMaximumValueHelpText {
            get {
                return ResourceManager.GetString("InternalSystemVariablesMaximumValueHelpText", resourceCulture);
            }
        }
        
        internal static string InternalSystemVariablesMaximumValueToolTipText {
            get {
                return ResourceManager.GetString("InternalSystemVariablesMaximumValueToolTipText", resourceCulture);
            }
        }
        
        internal static string InternalSystemVariablesMinimumValueHelpKeyword {
            get {
                return ResourceManager.GetString("InternalSystemVariablesMinimumValueHelpKeyword", resourceCulture);
            }
        }
        
        internal static string InternalSystemVariablesMinimumValueHelpText {
            get {
                return ResourceManager.GetString("InternalSystemVariablesMinimumValueHelpText", resourceCulture);
            }
        }
        
        internal static string InternalSystemVariablesMinimumValueToolTipText {
            get {
                return ResourceManager.GetString("InternalSystemVariablesMinimumValueToolTipText", resourceCulture);
            }
        }
        
        internal static string InternalSystemVariablesNameHelpKeyword {
            get {
                return ResourceManager.GetString("InternalSystemVariablesNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string InternalSystemVariablesNameHelpText {
            get {
                return ResourceManager.GetString("InternalSystemVariablesNameHelpText", resourceCulture);
            }
        }
        
        internal static string InternalSystemVariablesNameToolTipText {
            get {
                return ResourceManager.GetString("InternalSystemVariablesNameToolTipText", resourceCulture);
            }
        }
        
        internal static string InternalSystemVariablesObjectIDToolTipText {
            get {
                return ResourceManager.GetString("InternalSystemVariablesObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string InternalSystemVariablesParentIDToolTipText {
            get {
                return ResourceManager.GetString("InternalSystemVariablesParentIDToolTipText", resourceCulture);
            }
        }
        
        internal static string InternalSystemVariablesParentTypeToolTipText {
            get {
                return ResourceManager.GetString("InternalSystemVariablesParentTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string InternalSystemVariablesProtectedToolTipText {
            get {
                return ResourceManager.GetString("InternalSystemVariablesProtectedToolTipText", resourceCulture);
            }
        }
        
        internal static string InternalSystemVariablesStringValueToolTipText {
            get {
                return ResourceManager.GetString("InternalSystemVariablesStringValueToolTipText", resourceCulture);
            }
        }
        
        internal static string InternalSystemVariablesValueHelpKeyword {
            get {
                return ResourceManager.GetString("InternalSystemVariablesValueHelpKeyword", resourceCulture);
            }
        }
        
        internal static string InternalSystemVariablesValueHelpText {
            get {
                return ResourceManager.GetString("InternalSystemVariablesValueHelpText", resourceCulture);
            }
        }
        
        internal static string InternalSystemVariablesValueToolTipText {
            get {
                return ResourceManager.GetString("InternalSystemVariablesValueToolTipText", resourceCulture);
            }
        }
        
        internal static string InternalSystemVariablesVariableTypeToolTipText {
            get {
                return ResourceManager.GetString("InternalSystemVariablesVariableTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string InternalSystemVariableType_CustomField {
            get {
                return ResourceManager.GetString("InternalSystemVariableType_CustomField", resourceCulture);
            }
        }
        
        internal static string InternalSystemVariableType_Option {
            get {
                return ResourceManager.GetString("InternalSystemVariableType_Option", resourceCulture);
            }
        }
        
        internal static string InternalSystemVariableType_SystemVariable {
            get {
                return ResourceManager.GetString("InternalSystemVariableType_SystemVariable", resourceCulture);
            }
        }
        
        internal static string InternalSystemVariableType_Unknown {
            get {
                return ResourceManager.GetString("InternalSystemVariableType_Unknown", resourceCulture);
            }
        }
        
        internal static string IntervalInvalid {
            get {
                return ResourceManager.GetString("IntervalInvalid", resourceCulture);
            }
        }
        
        internal static string IntervalTime {
            get {
                return ResourceManager.GetString("IntervalTime", resourceCulture);
            }
        }
        
        internal static string IntValue {
            get {
                return ResourceManager.GetString("IntValue", resourceCulture);
            }
        }
        
        internal static string InvalidAppServer {
            get {
                return ResourceManager.GetString("InvalidAppServer", resourceCulture);
            }
        }
        
        internal static string InvalidAppServerForPartitionGroup {
            get {
                return ResourceManager.GetString("InvalidAppServerForPartitionGroup", resourceCulture);
            }
        }
        
        internal static string InvalidCardLimit {
            get {
                return ResourceManager.GetString("InvalidCardLimit", resourceCulture);
            }
        }
        
        internal static string InvalidChangeToSystemObject {
            get {
                return ResourceManager.GetString("InvalidChangeToSystemObject", resourceCulture);
            }
        }
        
        internal static string InvalidControllerTypeForFlashActions {
            get {
                return ResourceManager.GetString("InvalidControllerTypeForFlashActions", resourceCulture);
            }
        }
        
        internal static string InvalidCopyToObject {
            get {
                return ResourceManager.GetString("InvalidCopyToObject", resourceCulture);
            }
        }
        
        internal static string InvalidCustomerLabelPartition {
            get {
                return ResourceManager.GetString("InvalidCustomerLabelPartition", resourceCulture);
            }
        }
        
        internal static string InvalidExportFileName {
            get {
                return ResourceManager.GetString("InvalidExportFileName", resourceCulture);
            }
        }
        
        internal static string InvalidFolderChangePartition {
            get {
                return ResourceManager.GetString("InvalidFolderChangePartition", resourceCulture);
            }
        }
        
        internal static string InvalidQueryCriteria {
            get {
                return ResourceManager.GetString("InvalidQueryCriteria", resourceCulture);
            }
        }
        
        internal static string InvalidQueryTargetType {
            get {
                return ResourceManager.GetString("InvalidQueryTargetType", resourceCulture);
            }
        }
        
        internal static string InvalidQueryTimeout {
            get {
                return ResourceManager.GetString("InvalidQueryTimeout", resourceCulture);
            }
        }
        
        internal static string InvalidSchema {
            get {
                return ResourceManager.GetString("InvalidSchema", resourceCulture);
            }
        }
        
        internal static string InvalidTables {
            get {
                return ResourceManager.GetString("InvalidTables", resourceCulture);
            }
        }
        
        internal static string InvalidTranslatedResourcePartition {
            get {
                return ResourceManager.GetString("InvalidTranslatedResourcePartition", resourceCulture);
            }
        }
        
        internal static string InvalidXSLT {
            get {
                return ResourceManager.GetString("InvalidXSLT", resourceCulture);
            }
        }
        
        internal static string IPAddress {
            get {
                return ResourceManager.GetString("IPAddress", resourceCulture);
            }
        }
        
        internal static string IPCameraDescription {
            get {
                return ResourceManager.GetString("IPCameraDescription", resourceCulture);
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
        
        internal static string IPV6CCureSystemVariables_InvalidIPV6Format {
            get {
                return ResourceManager.GetString("IPV6CCureSystemVariables_InvalidIPV6Format", resourceCulture);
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
    }
}
