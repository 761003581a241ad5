namespace LanneDex.NextGen.Common.SecurityObjects.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources {
        
        internal static string CardFormatFieldType_CardStatus {
            get {
                return ResourceManager.GetString("CardFormatFieldType_CardStatus", resourceCulture);
            }
        }
        
        internal static string CardFormatFieldType_CardStatusData {
            get {
                return ResourceManager.GetString("CardFormatFieldType_CardStatusData", resourceCulture);
            }
        }
        
        internal static string CardFormatFieldType_EscortID {
            get {
                return ResourceManager.GetString("CardFormatFieldType_EscortID", resourceCulture);
            }
        }
        
        internal static string CardFormatFieldType_EvenParity {
            get {
                return ResourceManager.GetString("CardFormatFieldType_EvenParity", resourceCulture);
            }
        }
        
        internal static string CardFormatFieldType_ExpirationDate {
            get {
                return ResourceManager.GetString("CardFormatFieldType_ExpirationDate", resourceCulture);
            }
        }
        
        internal static string CardFormatFieldType_FacilityCode {
            get {
                return ResourceManager.GetString("CardFormatFieldType_FacilityCode", resourceCulture);
            }
        }
        
        internal static string CardFormatFieldType_FixData {
            get {
                return ResourceManager.GetString("CardFormatFieldType_FixData", resourceCulture);
            }
        }
        
        internal static string CardFormatFieldType_FixedBinary {
            get {
                return ResourceManager.GetString("CardFormatFieldType_FixedBinary", resourceCulture);
            }
        }
        
        internal static string CardFormatFieldType_IssueCode {
            get {
                return ResourceManager.GetString("CardFormatFieldType_IssueCode", resourceCulture);
            }
        }
        
        internal static string CardFormatFieldType_LockoutTime {
            get {
                return ResourceManager.GetString("CardFormatFieldType_LockoutTime", resourceCulture);
            }
        }
        
        internal static string CardFormatFieldType_LRC {
            get {
                return ResourceManager.GetString("CardFormatFieldType_LRC", resourceCulture);
            }
        }
        
        internal static string CardFormatFieldType_MaskedParity {
            get {
                return ResourceManager.GetString("CardFormatFieldType_MaskedParity", resourceCulture);
            }
        }
        
        internal static string CardFormatFieldType_OddParity {
            get {
                return ResourceManager.GetString("CardFormatFieldType_OddParity", resourceCulture);
            }
        }
        
        internal static string CardFormatFieldType_SiteCode {
            get {
                return ResourceManager.GetString("CardFormatFieldType_SiteCode", resourceCulture);
            }
        }
        
        internal static string CardFormatFieldType_Unknown {
            get {
                return ResourceManager.GetString("CardFormatFieldType_Unknown", resourceCulture);
            }
        }
        
        internal static string CardFormatGUIDToolTipText {
            get {
                return ResourceManager.GetString("CardFormatGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string CardFormatID {
            get {
                return ResourceManager.GetString("CardFormatID", resourceCulture);
            }
        }
        
        internal static string CardFormatID1 {
            get {
                return ResourceManager.GetString("CardFormatID1", resourceCulture);
            }
        }
        
        internal static string CardFormatID2 {
            get {
                return ResourceManager.GetString("CardFormatID2", resourceCulture);
            }
        }
        
        internal static string CardFormatID3 {
            get {
                return ResourceManager.GetString("CardFormatID3", resourceCulture);
            }
        }
        
        internal static string CardFormatKey {
            get {
                return ResourceManager.GetString("CardFormatKey", resourceCulture);
            }
        }
        
        internal static string CardFormatLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("CardFormatLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        internal static string CardFormatLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("CardFormatLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string CardFormatLengthToolTipText {
            get {
                return ResourceManager.GetString("CardFormatLengthToolTipText", resourceCulture);
            }
        }
        
        internal static string CardFormatName {
            get {
                return ResourceManager.GetString("CardFormatName", resourceCulture);
            }
        }
        
        internal static string CardFormatNameHelpKeyword {
            get {
                return ResourceManager.GetString("CardFormatNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CardFormatNameHelpText {
            get {
                return ResourceManager.GetString("CardFormatNameHelpText", resourceCulture);
            }
        }
        
        internal static string CardFormatNameToolTipText {
            get {
                return ResourceManager.GetString("CardFormatNameToolTipText", resourceCulture);
            }
        }
        
        internal static string CardFormatNotReplicateCHUIDFormat {
            get {
                return ResourceManager.GetString("CardFormatNotReplicateCHUIDFormat", resourceCulture);
            }
        }

        internal static string CardFormatNotReplicateReaderFormat {
            get {
                return ResourceManager.GetString("CardFormatNotReplicateReaderFormat", resourceCulture);
            }
        }

        internal static string CardFormatObjectIDToolTipText {
            get {
                return ResourceManager.GetString("CardFormatObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string CardFormatOSIFormatToolTipText {
            get {
                return ResourceManager.GetString("CardFormatOSIFormatToolTipText", resourceCulture);
            }
        }
        
        internal static string CardFormatPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("CardFormatPartitionIDToolTipText", resourceCulture);
            }
        }
        
        internal static string CardFormatProprietaryHelpKeyword {
            get {
                return ResourceManager.GetString("CardFormatProprietaryHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CardFormatProprietaryHelpText {
            get {
                return ResourceManager.GetString("CardFormatProprietaryHelpText", resourceCulture);
            }
        }
        
        internal static string CardFormatProprietaryToolTipText {
            get {
                return ResourceManager.GetString("CardFormatProprietaryToolTipText", resourceCulture);
            }
        }
        
        internal static string CardFormatProtectedToolTipText {
            get {
                return ResourceManager.GetString("CardFormatProtectedToolTipText", resourceCulture);
            }
        }
        
        internal static string CardFormatRequiredExtraFeatures {
            get {
                return ResourceManager.GetString("CardFormatRequiredExtraFeatures", resourceCulture);
            }
        }
        
        internal static string CardFormatRequiredExtraFeaturesToolTipText {
            get {
                return ResourceManager.GetString("CardFormatRequiredExtraFeaturesToolTipText", resourceCulture);
            }
        }
        
        internal static string CardFormatReversibleReadToolTipText {
            get {
                return ResourceManager.GetString("CardFormatReversibleReadToolTipText", resourceCulture);
            }
        }
        
        internal static string CardFormatTemplateToolTipText {
            get {
                return ResourceManager.GetString("CardFormatTemplateToolTipText", resourceCulture);
            }
        }
        
        internal static string CardFormatType_ExtendedUser {
            get {
                return ResourceManager.GetString("CardFormatType_ExtendedUser", resourceCulture);
            }
        }
        
        internal static string CardFormatType_HID {
            get {
                return ResourceManager.GetString("CardFormatType_HID", resourceCulture);
            }
        }
        
        internal static string CardFormatType_Keypad {
            get {
                return ResourceManager.GetString("CardFormatType_Keypad", resourceCulture);
            }
        }
        
        internal static string CardFormatType_Simplex {
            get {
                return ResourceManager.GetString("CardFormatType_Simplex", resourceCulture);
            }
        }
        
        internal static string CardFormatType_LORMEZA_MIFARE {
            get {
                return ResourceManager.GetString("CardFormatType_LORMEZA_MIFARE", resourceCulture);
            }
        }
        
        internal static string CardFormatType_Unknown {
            get {
                return ResourceManager.GetString("CardFormatType_Unknown", resourceCulture);
            }
        }
        
        internal static string CardFormatType_User {
            get {
                return ResourceManager.GetString("CardFormatType_User", resourceCulture);
            }
        }
        
        internal static string CardFormatUserDigitsHelpKeyword {
            get {
                return ResourceManager.GetString("CardFormatUserDigitsHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CardFormatUserDigitsHelpText {
            get {
                return ResourceManager.GetString("CardFormatUserDigitsHelpText", resourceCulture);
            }
        }
        
        internal static string CardFormatUserDigitsToolTipText {
            get {
                return ResourceManager.GetString("CardFormatUserDigitsToolTipText", resourceCulture);
            }
        }
        
        internal static string CardholderNotFound {
            get {
                return ResourceManager.GetString("CardholderNotFound", resourceCulture);
            }
        }
        
        internal static string CardInt1 {
            get {
                return ResourceManager.GetString("CardInt1", resourceCulture);
            }
        }
        
        internal static string CardInt2 {
            get {
                return ResourceManager.GetString("CardInt2", resourceCulture);
            }
        }
        
        internal static string CardInt3 {
            get {
                return ResourceManager.GetString("CardInt3", resourceCulture);
            }
        }
        
        internal static string CardInt4 {
            get {
                return ResourceManager.GetString("CardInt4", resourceCulture);
            }
        }
        
        internal static string CardNumber {
            get {
                return ResourceManager.GetString("CardNumber", resourceCulture);
            }
        }
        
        internal static string CardNumberForMatching {
            get {
                return ResourceManager.GetString("CardNumberForMatching", resourceCulture);
            }
        }
        
        internal static string CardNumberForMatchingToolTipText {
            get {
                return ResourceManager.GetString("CardNumberForMatchingToolTipText", resourceCulture);
            }
        }
        
        internal static string CardNumberNotValid {
            get {
                return ResourceManager.GetString("CardNumberNotValid", resourceCulture);
            }
        }
        
        internal static string CardNumsViaKP {
            get {
                return ResourceManager.GetString("CardNumsViaKP", resourceCulture);
            }
        }
        
        internal static string CardReadKey {
            get {
                return ResourceManager.GetString("CardReadKey", resourceCulture);
            }
        }
        
        internal static string CardRefreshRate {
            get {
                return ResourceManager.GetString("CardRefreshRate", resourceCulture);
            }
        }
        
        internal static string CardSerialNumber {
            get {
                return ResourceManager.GetString("CardSerialNumber", resourceCulture);
            }
        }
        
        internal static string CardStatus {
            get {
                return ResourceManager.GetString("CardStatus", resourceCulture);
            }
        }
        
        internal static string CardSwipeCounter {
            get {
                return ResourceManager.GetString("CardSwipeCounter", resourceCulture);
            }
        }
        
        internal static string CardTechnology {
            get {
                return ResourceManager.GetString("CardTechnology", resourceCulture);
            }
        }
        
        internal static string CardTechnologyType_EncryptedMagnetic {
            get {
                return ResourceManager.GetString("CardTechnologyType_EncryptedMagnetic", resourceCulture);
            }
        }
        
        internal static string CardTechnologyType_Magnetic {
            get {
                return ResourceManager.GetString("CardTechnologyType_Magnetic", resourceCulture);
            }
        }
        
        internal static string CardTechnologyType_Proximity {
            get {
                return ResourceManager.GetString("CardTechnologyType_Proximity", resourceCulture);
            }
        }
        
        internal static string CardTechnologyType_RF {
            get {
                return ResourceManager.GetString("CardTechnologyType_RF", resourceCulture);
            }
        }
        
        internal static string CardTechnologyType_Unknown {
            get {
                return ResourceManager.GetString("CardTechnologyType_Unknown", resourceCulture);
            }
        }
        
        internal static string CardTechnologyType_Wiegand {
            get {
                return ResourceManager.GetString("CardTechnologyType_Wiegand", resourceCulture);
            }
        }
        
        internal static string CardTroublesCountStatus {
            get {
                return ResourceManager.GetString("CardTroublesCountStatus", resourceCulture);
            }
        }
        
        internal static string CardType {
            get {
                return ResourceManager.GetString("CardType", resourceCulture);
            }
        }
        
        internal static string CardTypeEnum_CAC {
            get {
                return ResourceManager.GetString("CardTypeEnum_CAC", resourceCulture);
            }
        }
        
        internal static string CardTypeEnum_CACNG {
            get {
                return ResourceManager.GetString("CardTypeEnum_CACNG", resourceCulture);
            }
        }
        
        internal static string CardTypeEnum_DL {
            get {
                return ResourceManager.GetString("CardTypeEnum_DL", resourceCulture);
            }
        }
        
        internal static string CardTypeEnum_FORM2 {
            get {
                return ResourceManager.GetString("CardTypeEnum_FORM2", resourceCulture);
            }
        }
        
        internal static string CardTypeEnum_FRM1173 {
            get {
                return ResourceManager.GetString("CardTypeEnum_FRM1173", resourceCulture);
            }
        }
        
        internal static string CardTypeEnum_OTHER {
            get {
                return ResourceManager.GetString("CardTypeEnum_OTHER", resourceCulture);
            }
        }
        
        internal static string CardTypeEnum_PASSPORT {
            get {
                return ResourceManager.GetString("CardTypeEnum_PASSPORT", resourceCulture);
            }
        }
        
        internal static string CardTypeEnum_PIV {
            get {
                return ResourceManager.GetString("CardTypeEnum_PIV", resourceCulture);
            }
        }
        
        internal static string CardTypeEnum_PIVI {
            get {
                return ResourceManager.GetString("CardTypeEnum_PIVI", resourceCulture);
            }
        }
        
        internal static string CardTypeEnum_TESLIN {
            get {
                return ResourceManager.GetString("CardTypeEnum_TESLIN", resourceCulture);
            }
        }
        
        internal static string CardTypeEnum_TWIC {
            get {
                return ResourceManager.GetString("CardTypeEnum_TWIC", resourceCulture);
            }
        }
        
        internal static string CardTypeEnum_Unknown {
            get {
                return ResourceManager.GetString("CardTypeEnum_Unknown", resourceCulture);
            }
        }
        
        internal static string CardTypeToolTipText {
            get {
                return ResourceManager.GetString("CardTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string CardTypeVenderEnum_FASC_N {
            get {
                return ResourceManager.GetString("CardTypeVenderEnum_FASC_N", resourceCulture);
            }
        }
        
        internal static string CardTypeVenderEnum_HID_BLE {
            get {
                return ResourceManager.GetString("CardTypeVenderEnum_HID_BLE", resourceCulture);
            }
        }
        
        internal static string CardTypeVenderEnum_iClass {
            get {
                return ResourceManager.GetString("CardTypeVenderEnum_iClass", resourceCulture);
            }
        }
        
        internal static string CardTypeVenderEnum_Mifare {
            get {
                return ResourceManager.GetString("CardTypeVenderEnum_Mifare", resourceCulture);
            }
        }
        
        internal static string CardTypeVenderEnum_Prox {
            get {
                return ResourceManager.GetString("CardTypeVenderEnum_Prox", resourceCulture);
            }
        }
        
        internal static string CardTypeVenderEnum_Seos {
            get {
                return ResourceManager.GetString("CardTypeVenderEnum_Seos", resourceCulture);
            }
        }
        
        internal static string CardUsage {
            get {
                return ResourceManager.GetString("CardUsage", resourceCulture);
            }
        }
        
        internal static string CardUsageType_Access {
            get {
                return ResourceManager.GetString("CardUsageType_Access", resourceCulture);
            }
        }
        
        internal static string CardUsageType_Asset {
            get {
                return ResourceManager.GetString("CardUsageType_Asset", resourceCulture);
            }
        }
        
        internal static string CardUsageType_Unknown {
            get {
                return ResourceManager.GetString("CardUsageType_Unknown", resourceCulture);
            }
        }
        
        internal static string CardView {
            get {
                return ResourceManager.GetString("CardView", resourceCulture);
            }
        }
        
        internal static string CarpoolAdjacentNoApb {
            get {
                return ResourceManager.GetString("CarpoolAdjacentNoApb", resourceCulture);
            }
        }
        
        internal static string CarpoolAdjacentNoMuster {
            get {
                return ResourceManager.GetString("CarpoolAdjacentNoMuster", resourceCulture);
            }
        }
        
        internal static string CarpoolAdjacentNoXCluster {
            get {
                return ResourceManager.GetString("CarpoolAdjacentNoXCluster", resourceCulture);
            }
        }
        
        internal static string CarpoolArea {
            get {
                return ResourceManager.GetString("CarpoolArea", resourceCulture);
            }
        }
        
        internal static string CarpoolAreaCannotMuster {
            get {
                return ResourceManager.GetString("CarpoolAreaCannotMuster", resourceCulture);
            }
        }
        
        internal static string CarpoolAreaID {
            get {
                return ResourceManager.GetString("CarpoolAreaID", resourceCulture);
            }
        }
        
        internal static string CarpoolAreaItem {
            get {
                return ResourceManager.GetString("CarpoolAreaItem", resourceCulture);
            }
        }
        
        internal static string CarpoolAreaItemCarpoolAreaIDToolTipText {
            get {
                return ResourceManager.GetString("CarpoolAreaItemCarpoolAreaIDToolTipText", resourceCulture);
            }
        }
        
        internal static string CarpoolAreaItemCarpoolGroupNameToolTipText {
            get {
                return ResourceManager.GetString("CarpoolAreaItemCarpoolGroupNameToolTipText", resourceCulture);
            }
        }
        
        internal static string CarpoolAreaItemDescription {
            get {
                return ResourceManager.GetString("CarpoolAreaItemDescription", resourceCulture);
            }
        }
        
        internal static string CarpoolAreaKey {
            get {
                return ResourceManager.GetString("CarpoolAreaKey", resourceCulture);
            }
        }
        
        internal static string CarpoolAreaNeedsAPB {
            get {
                return ResourceManager.GetString("CarpoolAreaNeedsAPB", resourceCulture);
            }
        }
        
        internal static string CarpoolAreaNoLockout {
            get {
                return ResourceManager.GetString("CarpoolAreaNoLockout", resourceCulture);
            }
        }
        
        internal static string CarpoolAreaNoXCluster {
            get {
                return ResourceManager.GetString("CarpoolAreaNoXCluster", resourceCulture);
            }
        }
        
        internal static string CarpoolAreaToolTipText {
            get {
                return ResourceManager.GetString("CarpoolAreaToolTipText", resourceCulture);
            }
        }
        
        internal static string CarpoolDriverDisplay {
            get {
                return ResourceManager.GetString("CarpoolDriverDisplay", resourceCulture);
            }
        }
        
        internal static string CarpoolDriverDisplayValue {
            get {
                return ResourceManager.GetString("CarpoolDriverDisplayValue", resourceCulture);
            }
        }
        
        internal static string CarpoolDriverStatus {
            get {
                return ResourceManager.GetString("CarpoolDriverStatus", resourceCulture);
            }
        }
        
        internal static string CarpoolGroup {
            get {
                return ResourceManager.GetString("CarpoolGroup", resourceCulture);
            }
        }
        
        internal static string CarpoolGroupCannotBeTemplate {
            get {
                return ResourceManager.GetString("CarpoolGroupCannotBeTemplate", resourceCulture);
            }
        }
        
        internal static string CarpoolGroupDescription {
            get {
                return ResourceManager.GetString("CarpoolGroupDescription", resourceCulture);
            }
        }
        
        internal static string CarpoolGroupKey {
            get {
                return ResourceManager.GetString("CarpoolGroupKey", resourceCulture);
            }
        }
        
        internal static string CarpoolGroupMember {
            get {
                return ResourceManager.GetString("CarpoolGroupMember", resourceCulture);
            }
        }
        
        internal static string CarpoolGroupMemberDescription {
            get {
                return ResourceManager.GetString("CarpoolGroupMemberDescription", resourceCulture);
            }
        }
        
        internal static string Catagory {
            get {
                return ResourceManager.GetString("Catagory", resourceCulture);
            }
        }
        
        internal static string Category {
            get {
                return ResourceManager.GetString("Category", resourceCulture);
            }
        }
        
        internal static string CC8xDoor {
            get {
                return ResourceManager.GetString("CC8xDoor", resourceCulture);
            }
        }
        
        internal static string CC8xDoorAlternateShuntTimeToolTipText {
            get {
                return ResourceManager.GetString("CC8xDoorAlternateShuntTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string CC8xDoorAlwaysUseShuntExpireToolTipText {
            get {
                return ResourceManager.GetString("CC8xDoorAlwaysUseShuntExpireToolTipText", resourceCulture);
            }
        }
        
        internal static string CC8xDoorCloseDebounceTimeToolTipText {
            get {
                return ResourceManager.GetString("CC8xDoorCloseDebounceTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string CC8xDoorContinuouslyActiveToolTipText {
            get {
                return ResourceManager.GetString("CC8xDoorContinuouslyActiveToolTipText", resourceCulture);
            }
        }
        
        internal static string CC8xDoorDelayRelockTimeToolTipText {
            get {
                return ResourceManager.GetString("CC8xDoorDelayRelockTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string CC8xDoorDescription {
            get {
                return ResourceManager.GetString("CC8xDoorDescription", resourceCulture);
            }
        }
        
        internal static string CC8xDoorMaintenanceModeToolTipText {
            get {
                return ResourceManager.GetString("CC8xDoorMaintenanceModeToolTipText", resourceCulture);
            }
        }
        
        internal static string CC8xDoorOpenGraceTimeToolTipText {
            get {
                return ResourceManager.GetString("CC8xDoorOpenGraceTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string CC8xDoorRelockExpirationToolTipText {
            get {
                return ResourceManager.GetString("CC8xDoorRelockExpirationToolTipText", resourceCulture);
            }
        }
        
        internal static string CC8xDoorSecondaryRelayIDToolTipText {
            get {
                return ResourceManager.GetString("CC8xDoorSecondaryRelayIDToolTipText", resourceCulture);
            }
        }
        
        internal static string CC8xDoorSecondaryRelayToolTipText {
            get {
                return ResourceManager.GetString("CC8xDoorSecondaryRelayToolTipText", resourceCulture);
            }
        }
        
        internal static string CC8xDoorShuntCancelDisableToolTipText {
            get {
                return ResourceManager.GetString("CC8xDoorShuntCancelDisableToolTipText", resourceCulture);
            }
        }
        
        internal static string CC8xDoorShuntDSMOnRTEToolTipText {
            get {
                return ResourceManager.GetString("CC8xDoorShuntDSMOnRTEToolTipText", resourceCulture);
            }
        }
        
        internal static string CC8xDoorShuntExpirationRelayIDToolTipText {
            get {
                return ResourceManager.GetString("CC8xDoorShuntExpirationRelayIDToolTipText", resourceCulture);
            }
        }
        
        internal static string CC8xDoorShuntExpirationRelayToolTipText {
            get {
                return ResourceManager.GetString("CC8xDoorShuntExpirationRelayToolTipText", resourceCulture);
            }
        }
        
        internal static string CC8xDoorShuntExpRelayTimeToolTipText {
            get {
                return ResourceManager.GetString("CC8xDoorShuntExpRelayTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string CC8xDoorShuntTimeToolTipText {
            get {
                return ResourceManager.GetString("CC8xDoorShuntTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string CC8xDoorUnlockDoorOnRTEToolTipText {
            get {
                return ResourceManager.GetString("CC8xDoorUnlockDoorOnRTEToolTipText", resourceCulture);
            }
        }
        
        internal static string CC8xDoorUnlockGraceTimeToolTipText {
            get {
                return ResourceManager.GetString("CC8xDoorUnlockGraceTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string CC8xDoorUnlockTimeToolTipText {
            get {
                return ResourceManager.GetString("CC8xDoorUnlockTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string CC8xInput {
            get {
                return ResourceManager.GetString("CC8xInput", resourceCulture);
            }
        }
        
        internal static string CC8xInputArmedByDefaultToolTipText {
            get {
                return ResourceManager.GetString("CC8xInputArmedByDefaultToolTipText", resourceCulture);
            }
        }
        
        internal static string CC8xInputArmedStatusMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("CC8xInputArmedStatusMaskTextBoxFormat", resourceCulture);
            }
        }
        
        internal static string CC8xInputArmedStatusToolTipText {
            get {
                return ResourceManager.GetString("CC8xInputArmedStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string CC8xInputDescription {
            get {
                return ResourceManager.GetString("CC8xInputDescription", resourceCulture);
            }
        }
        
        internal static string CC8xInputHWStatusValue_Unknown {
            get {
                return ResourceManager.GetString("CC8xInputHWStatusValue_Unknown", resourceCulture);
            }
        }
        
        internal static string CC8xInputiStarInputHWStatusMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("CC8xInputiStarInputHWStatusMaskTextBoxFormat", resourceCulture);
            }
        }
        
        internal static string CC8xInputiStarInputHWStatusToolTipText {
            get {
                return ResourceManager.GetString("CC8xInputiStarInputHWStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string CC8xInputMaintenanceModeToolTipText {
            get {
                return ResourceManager.GetString("CC8xInputMaintenanceModeToolTipText", resourceCulture);
            }
        }
        
        internal static string CC8xInputMonitorState_Active {
            get {
                return ResourceManager.GetString("CC8xInputMonitorState_Active", resourceCulture);
            }
        }
        
        internal static string CC8xInputMonitorState_ArmedEnabled {
            get {
                return ResourceManager.GetString("CC8xInputMonitorState_ArmedEnabled", resourceCulture);
            }
        }
        
        internal static string CC8xInputMonitorState_Disabled {
            get {
                return ResourceManager.GetString("CC8xInputMonitorState_Disabled", resourceCulture);
            }
        }
        
        internal static string CC8xInputMonitorState_DisarmedEnabled {
            get {
                return ResourceManager.GetString("CC8xInputMonitorState_DisarmedEnabled", resourceCulture);
            }
        }
        
        internal static string CC8xInputMonitorState_HardwareFault {
            get {
                return ResourceManager.GetString("CC8xInputMonitorState_HardwareFault", resourceCulture);
            }
        }
        
        internal static string CC8xInputMonitorState_SupervisionError {
            get {
                return ResourceManager.GetString("CC8xInputMonitorState_SupervisionError", resourceCulture);
            }
        }
        
        internal static string CC8xInputMonitorState_Unknown {
            get {
                return ResourceManager.GetString("CC8xInputMonitorState_Unknown", resourceCulture);
            }
        }
        
        internal static string CC8xInputMonitorState_UpdateDisabled {
            get {
                return ResourceManager.GetString("CC8xInputMonitorState_UpdateDisabled", resourceCulture);
            }
        }
        
        internal static string CC8xInputReverseSenseOfInputToolTipText {
            get {
                return ResourceManager.GetString("CC8xInputReverseSenseOfInputToolTipText", resourceCulture);
            }
        }
        
        internal static string CC8xInputSupervisionErrorStatusToolTipText {
            get {
                return ResourceManager.GetString("CC8xInputSupervisionErrorStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string CC8xInputSupervisionStatusToolTipText {
            get {
                return ResourceManager.GetString("CC8xInputSupervisionStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string CC8xReader {
            get {
                return ResourceManager.GetString("CC8xReader", resourceCulture);
            }
        }
        
        internal static string CC8xReaderBoardToolTipText {
            get {
                return ResourceManager.GetString("CC8xReaderBoardToolTipText", resourceCulture);
            }
        }
        
        internal static string CC8xReaderCardNumsViaKPToolTipText {
            get {
                return ResourceManager.GetString("CC8xReaderCardNumsViaKPToolTipText", resourceCulture);
            }
        }
        
        internal static string CC8xReaderCommunicationOkStatusMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("CC8xReaderCommunicationOkStatusMaskTextBoxFormat", resourceCulture);
            }
        }
        
        internal static string CC8xReaderCommunicationOkStatusToolTipText {
            get {
                return ResourceManager.GetString("CC8xReaderCommunicationOkStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string CC8xReaderControllerToolTipText {
            get {
                return ResourceManager.GetString("CC8xReaderControllerToolTipText", resourceCulture);
            }
        }
        
        internal static string CC8xReaderDescription {
            get {
                return ResourceManager.GetString("CC8xReaderDescription", resourceCulture);
            }
        }
        
        internal static string CC8xReaderKPCommandAllowedToolTipText {
            get {
                return ResourceManager.GetString("CC8xReaderKPCommandAllowedToolTipText", resourceCulture);
            }
        }
        
        internal static string CC8xReaderPinRequiredStatusToolTipText {
            get {
                return ResourceManager.GetString("CC8xReaderPinRequiredStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string CC8xReaderPinRequirementToolTipText {
            get {
                return ResourceManager.GetString("CC8xReaderPinRequirementToolTipText", resourceCulture);
            }
        }
        
        internal static string CC8xReaderReaderActiveStatusToolTipText {
            get {
                return ResourceManager.GetString("CC8xReaderReaderActiveStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string CC8xReaderReaderTypeToolTipText {
            get {
                return ResourceManager.GetString("CC8xReaderReaderTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string CC8xReaderTamperStatusToolTipText {
            get {
                return ResourceManager.GetString("CC8xReaderTamperStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string CCTVCamera {
            get {
                return ResourceManager.GetString("CCTVCamera", resourceCulture);
            }
        }
        
        internal static string CCTVCameraCameraNumberToolTipText {
            get {
                return ResourceManager.GetString("CCTVCameraCameraNumberToolTipText", resourceCulture);
            }
        }
        
        internal static string CCTVCameraDescription {
            get {
                return ResourceManager.GetString("CCTVCameraDescription", resourceCulture);
            }
        }
        
        internal static string CCTVCameraDescriptionToolTipText {
            get {
                return ResourceManager.GetString("CCTVCameraDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string CCTVCameraGUIDToolTipText {
            get {
                return ResourceManager.GetString("CCTVCameraGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string CCTVCameraNameToolTipText {
            get {
                return ResourceManager.GetString("CCTVCameraNameToolTipText", resourceCulture);
            }
        }
        
        internal static string CCTVCameraObjectIDToolTipText {
            get {
                return ResourceManager.GetString("CCTVCameraObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string CCTVCameraPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("CCTVCameraPartitionIDToolTipText", resourceCulture);
            }
        }
        
        internal static string CCTVCameraSwitchIDToolTipText {
            get {
                return ResourceManager.GetString("CCTVCameraSwitchIDToolTipText", resourceCulture);
            }
        }
        
        internal static string CCTVCameraTemplateToolTipText {
            get {
                return ResourceManager.GetString("CCTVCameraTemplateToolTipText", resourceCulture);
            }
        }
        
        internal static string CCTVProtocol {
            get {
                return ResourceManager.GetString("CCTVProtocol", resourceCulture);
            }
        }
        
        internal static string CCTVProtocolCommandsToolTipText {
            get {
                return ResourceManager.GetString("CCTVProtocolCommandsToolTipText", resourceCulture);
            }
        }
        
        internal static string CCTVProtocolDescription {
            get {
                return ResourceManager.GetString("CCTVProtocolDescription", resourceCulture);
            }
        }
        
        internal static string CCTVProtocolDescriptionToolTipText {
            get {
                return ResourceManager.GetString("CCTVProtocolDescriptionToolTipText", resourceCulture);
            }
        }
    }
}
