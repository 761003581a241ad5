namespace LanneDex.NextGen.Common.SecurityObjectDefinitions.Properties {
    internal partial class Resources {
        
        internal static string OutputOutputTypeToolTipText {
            get {
                return ResourceManager.GetString("OutputOutputTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string OutputOwnerNameMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("OutputOwnerNameMaskTextBoxFormat", resourceCulture);
            }
        }
        
        internal static string OutputParentNameMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("OutputParentNameMaskTextBoxFormat", resourceCulture);
            }
        }
        
        internal static string Outputs {
            get {
                return ResourceManager.GetString("Outputs", resourceCulture);
            }
        }
        
        internal static string OutputSlotIndexHelpKeyword {
            get {
                return ResourceManager.GetString("OutputSlotIndexHelpKeyword", resourceCulture);
            }
        }
        
        internal static string OutputSlotIndexHelpText {
            get {
                return ResourceManager.GetString("OutputSlotIndexHelpText", resourceCulture);
            }
        }
        
        internal static string OutputSlotIndexToolTipText {
            get {
                return ResourceManager.GetString("OutputSlotIndexToolTipText", resourceCulture);
            }
        }
        
        internal static string OutputStateStatus_Active {
            get {
                return ResourceManager.GetString("OutputStateStatus_Active", resourceCulture);
            }
        }
        
        internal static string OutputStateStatus_FastFlash {
            get {
                return ResourceManager.GetString("OutputStateStatus_FastFlash", resourceCulture);
            }
        }
        
        internal static string OutputStateStatus_Inactive {
            get {
                return ResourceManager.GetString("OutputStateStatus_Inactive", resourceCulture);
            }
        }
        
        internal static string OutputStateStatus_MomentaryFastFlash {
            get {
                return ResourceManager.GetString("OutputStateStatus_MomentaryFastFlash", resourceCulture);
            }
        }
        
        internal static string OutputStateStatus_MomentarySlowFlash {
            get {
                return ResourceManager.GetString("OutputStateStatus_MomentarySlowFlash", resourceCulture);
            }
        }
        
        internal static string OutputStateStatus_Offline {
            get {
                return ResourceManager.GetString("OutputStateStatus_Offline", resourceCulture);
            }
        }
        
        internal static string OutputStateStatus_Online {
            get {
                return ResourceManager.GetString("OutputStateStatus_Online", resourceCulture);
            }
        }
        
        internal static string OutputStateStatus_Pulsed {
            get {
                return ResourceManager.GetString("OutputStateStatus_Pulsed", resourceCulture);
            }
        }
        
        internal static string OutputStateStatus_SlowFlash {
            get {
                return ResourceManager.GetString("OutputStateStatus_SlowFlash", resourceCulture);
            }
        }
        
        internal static string OutputStateStatus_Unknown {
            get {
                return ResourceManager.GetString("OutputStateStatus_Unknown", resourceCulture);
            }
        }
        
        internal static string OutputType {
            get {
                return ResourceManager.GetString("OutputType", resourceCulture);
            }
        }
        
        internal static string OutputTypes_AlternateShuntRelay {
            get {
                return ResourceManager.GetString("OutputTypes_AlternateShuntRelay", resourceCulture);
            }
        }
        
        internal static string OutputTypes_DoorLock {
            get {
                return ResourceManager.GetString("OutputTypes_DoorLock", resourceCulture);
            }
        }
        
        internal static string OutputTypes_Elevator {
            get {
                return ResourceManager.GetString("OutputTypes_Elevator", resourceCulture);
            }
        }
        
        internal static string OutputTypes_General {
            get {
                return ResourceManager.GetString("OutputTypes_General", resourceCulture);
            }
        }
        
        internal static string OutputTypes_ShuntExpirationRelay {
            get {
                return ResourceManager.GetString("OutputTypes_ShuntExpirationRelay", resourceCulture);
            }
        }
        
        internal static string OutputTypes_Unknown {
            get {
                return ResourceManager.GetString("OutputTypes_Unknown", resourceCulture);
            }
        }
        
        internal static string OutReaderID {
            get {
                return ResourceManager.GetString("OutReaderID", resourceCulture);
            }
        }
        
        internal static string OutReaderObjectKey {
            get {
                return ResourceManager.GetString("OutReaderObjectKey", resourceCulture);
            }
        }
        
        internal static string Overflow {
            get {
                return ResourceManager.GetString("Overflow", resourceCulture);
            }
        }
        
        internal static string Override {
            get {
                return ResourceManager.GetString("Override", resourceCulture);
            }
        }
        
        internal static string Owner {
            get {
                return ResourceManager.GetString("Owner", resourceCulture);
            }
        }
        
        internal static string OwnerClassType {
            get {
                return ResourceManager.GetString("OwnerClassType", resourceCulture);
            }
        }
        
        internal static string OwnerID {
            get {
                return ResourceManager.GetString("OwnerID", resourceCulture);
            }
        }
        
        internal static string OwnerName {
            get {
                return ResourceManager.GetString("OwnerName", resourceCulture);
            }
        }
        
        internal static string OwnerObjectKey {
            get {
                return ResourceManager.GetString("OwnerObjectKey", resourceCulture);
            }
        }
        
        internal static string PadDigit {
            get {
                return ResourceManager.GetString("PadDigit", resourceCulture);
            }
        }
        
        internal static string PaneID {
            get {
                return ResourceManager.GetString("PaneID", resourceCulture);
            }
        }
        
        internal static string PanelNormal {
            get {
                return ResourceManager.GetString("PanelNormal", resourceCulture);
            }
        }
        
        internal static string PanelPowerFailure {
            get {
                return ResourceManager.GetString("PanelPowerFailure", resourceCulture);
            }
        }
        
        internal static string PanelState_PanelNormal {
            get {
                return ResourceManager.GetString("PanelState_PanelNormal", resourceCulture);
            }
        }
        
        internal static string PanelState_PanelPowerFailure {
            get {
                return ResourceManager.GetString("PanelState_PanelPowerFailure", resourceCulture);
            }
        }
        
        internal static string PanelState_PanelTamper {
            get {
                return ResourceManager.GetString("PanelState_PanelTamper", resourceCulture);
            }
        }
        
        internal static string PanelState_Unknown {
            get {
                return ResourceManager.GetString("PanelState_Unknown", resourceCulture);
            }
        }
        
        internal static string PanelStateStatus {
            get {
                return ResourceManager.GetString("PanelStateStatus", resourceCulture);
            }
        }
        
        internal static string PanelTamper {
            get {
                return ResourceManager.GetString("PanelTamper", resourceCulture);
            }
        }
        
        internal static string PanelTypeEncryptionMismatch {
            get {
                return ResourceManager.GetString("PanelTypeEncryptionMismatch", resourceCulture);
            }
        }
        
        internal static string Parent {
            get {
                return ResourceManager.GetString("Parent", resourceCulture);
            }
        }
        
        internal static string ParentClassType {
            get {
                return ResourceManager.GetString("ParentClassType", resourceCulture);
            }
        }
        
        internal static string ParentID {
            get {
                return ResourceManager.GetString("ParentID", resourceCulture);
            }
        }
        
        internal static string ParentKey {
            get {
                return ResourceManager.GetString("ParentKey", resourceCulture);
            }
        }
        
        internal static string ParentName {
            get {
                return ResourceManager.GetString("ParentName", resourceCulture);
            }
        }
        
        internal static string ParentObjectKey {
            get {
                return ResourceManager.GetString("ParentObjectKey", resourceCulture);
            }
        }
        
        internal static string Parity {
            get {
                return ResourceManager.GetString("Parity", resourceCulture);
            }
        }
        
        internal static string PartitionID {
            get {
                return ResourceManager.GetString("PartitionID", resourceCulture);
            }
        }
        
        internal static string Pass {
            get {
                return ResourceManager.GetString("Pass", resourceCulture);
            }
        }
        
        internal static string Password {
            get {
                return ResourceManager.GetString("Password", resourceCulture);
            }
        }
        
        internal static string Pattern {
            get {
                return ResourceManager.GetString("Pattern", resourceCulture);
            }
        }
        
        internal static string PCMCIA {
            get {
                return ResourceManager.GetString("PCMCIA", resourceCulture);
            }
        }
        
        internal static string PCMCIAInstalled {
            get {
                return ResourceManager.GetString("PCMCIAInstalled", resourceCulture);
            }
        }
        
        internal static string PCMCIAIPAddress {
            get {
                return ResourceManager.GetString("PCMCIAIPAddress", resourceCulture);
            }
        }
        
        internal static string PCMCIAUseDHCP {
            get {
                return ResourceManager.GetString("PCMCIAUseDHCP", resourceCulture);
            }
        }
        
        internal static string Perimeter {
            get {
                return ResourceManager.GetString("Perimeter", resourceCulture);
            }
        }
        
        internal static string PERSON_DISABLED_NO_LOGIN {
            get {
                return ResourceManager.GetString("PERSON_DISABLED_NO_LOGIN", resourceCulture);
            }
        }
        
        internal static string PERSON_NOT_A_HOST {
            get {
                return ResourceManager.GetString("PERSON_NOT_A_HOST", resourceCulture);
            }
        }
        
        internal static string PersonId {
            get {
                return ResourceManager.GetString("PersonId", resourceCulture);
            }
        }
        
        internal static string Personnel {
            get {
                return ResourceManager.GetString("Personnel", resourceCulture);
            }
        }
        
        internal static string PersonnelAccessTypes {
            get {
                return ResourceManager.GetString("PersonnelAccessTypes", resourceCulture);
            }
        }
        
        internal static string PersonnelAccessTypes_CardAccess {
            get {
                return ResourceManager.GetString("PersonnelAccessTypes_CardAccess", resourceCulture);
            }
        }
        
        internal static string PersonnelAccessTypes_PINOnly {
            get {
                return ResourceManager.GetString("PersonnelAccessTypes_PINOnly", resourceCulture);
            }
        }
        
        internal static string PersonnelAccessTypes_Unknown {
            get {
                return ResourceManager.GetString("PersonnelAccessTypes_Unknown", resourceCulture);
            }
        }
        
        internal static string PersonnelAlternateShuntHelpKeyword {
            get {
                return ResourceManager.GetString("PersonnelAlternateShuntHelpKeyword", resourceCulture);
            }
        }
        
        internal static string PersonnelAlternateShuntHelpText {
            get {
                return ResourceManager.GetString("PersonnelAlternateShuntHelpText", resourceCulture);
            }
        }
        
        internal static string PersonnelAlternateShuntToolTipText {
            get {
                return ResourceManager.GetString("PersonnelAlternateShuntToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelAssociationCategoryHelpKeyword {
            get {
                return ResourceManager.GetString("PersonnelAssociationCategoryHelpKeyword", resourceCulture);
            }
        }
        
        internal static string PersonnelAssociationCategoryHelpText {
            get {
                return ResourceManager.GetString("PersonnelAssociationCategoryHelpText", resourceCulture);
            }
        }
        
        internal static string PersonnelAssociationCategoryToolTipText {
            get {
                return ResourceManager.GetString("PersonnelAssociationCategoryToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelClearancePair {
            get {
                return ResourceManager.GetString("PersonnelClearancePair", resourceCulture);
            }
        }
        
        internal static string PersonnelDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("PersonnelDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        internal static string PersonnelDescriptionHelpText {
            get {
                return ResourceManager.GetString("PersonnelDescriptionHelpText", resourceCulture);
            }
        }
        
        internal static string PersonnelDescriptionToolTipText {
            get {
                return ResourceManager.GetString("PersonnelDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelDisabledHelpKeyword {
            get {
                return ResourceManager.GetString("PersonnelDisabledHelpKeyword", resourceCulture);
            }
        }
        
        internal static string PersonnelDisabledHelpText {
            get {
                return ResourceManager.GetString("PersonnelDisabledHelpText", resourceCulture);
            }
        }
        
        internal static string PersonnelDisabledToolTipText {
            get {
                return ResourceManager.GetString("PersonnelDisabledToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelFirstNameHelpKeyword {
            get {
                return ResourceManager.GetString("PersonnelFirstNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string PersonnelFirstNameHelpText {
            get {
                return ResourceManager.GetString("PersonnelFirstNameHelpText", resourceCulture);
            }
        }
        
        internal static string PersonnelFirstNameToolTipText {
            get {
                return ResourceManager.GetString("PersonnelFirstNameToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelID {
            get {
                return ResourceManager.GetString("PersonnelID", resourceCulture);
            }
        }
        
        internal static string PersonnelIdentifier {
            get {
                return ResourceManager.GetString("PersonnelIdentifier", resourceCulture);
            }
        }
        
        internal static string PersonnelImages {
            get {
                return ResourceManager.GetString("PersonnelImages", resourceCulture);
            }
        }
        
        internal static string PersonnelLastNameHelpKeyword {
            get {
                return ResourceManager.GetString("PersonnelLastNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string PersonnelLastNameHelpText {
            get {
                return ResourceManager.GetString("PersonnelLastNameHelpText", resourceCulture);
            }
        }
        
        internal static string PersonnelLastNameToolTipText {
            get {
                return ResourceManager.GetString("PersonnelLastNameToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelMiddleNameHelpKeyword {
            get {
                return ResourceManager.GetString("PersonnelMiddleNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string PersonnelMiddleNameHelpText {
            get {
                return ResourceManager.GetString("PersonnelMiddleNameHelpText", resourceCulture);
            }
        }
        
        internal static string PersonnelMiddleNameToolTipText {
            get {
                return ResourceManager.GetString("PersonnelMiddleNameToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelNameMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("PersonnelNameMaskTextBoxFormat", resourceCulture);
            }
        }
        
        internal static string PersonnelNoticedHelpKeyword {
            get {
                return ResourceManager.GetString("PersonnelNoticedHelpKeyword", resourceCulture);
            }
        }
        
        internal static string PersonnelNoticedHelpText {
            get {
                return ResourceManager.GetString("PersonnelNoticedHelpText", resourceCulture);
            }
        }
        
        internal static string PersonnelNoticedToolTipText {
            get {
                return ResourceManager.GetString("PersonnelNoticedToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelOrganizationalCategoryHelpKeyword {
            get {
                return ResourceManager.GetString("PersonnelOrganizationalCategoryHelpKeyword", resourceCulture);
            }
        }
        
        internal static string PersonnelOrganizationalCategoryHelpText {
            get {
                return ResourceManager.GetString("PersonnelOrganizationalCategoryHelpText", resourceCulture);
            }
        }
        
        internal static string PersonnelOrganizationalCategoryToolTipText {
            get {
                return ResourceManager.GetString("PersonnelOrganizationalCategoryToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelOrganizationalIdentifierHelpKeyword {
            get {
                return ResourceManager.GetString("PersonnelOrganizationalIdentifierHelpKeyword", resourceCulture);
            }
        }
        
        internal static string PersonnelOrganizationalIdentifierHelpText {
            get {
                return ResourceManager.GetString("PersonnelOrganizationalIdentifierHelpText", resourceCulture);
            }
        }
        
        internal static string PersonnelOrganizationalIdentifierToolTipText {
            get {
                return ResourceManager.GetString("PersonnelOrganizationalIdentifierToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelPersonIdHelpKeyword {
            get {
                return ResourceManager.GetString("PersonnelPersonIdHelpKeyword", resourceCulture);
            }
        }
        
        internal static string PersonnelPersonIdHelpText {
            get {
                return ResourceManager.GetString("PersonnelPersonIdHelpText", resourceCulture);
            }
        }
        
        internal static string PersonnelPersonIdToolTipText {
            get {
                return ResourceManager.GetString("PersonnelPersonIdToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelPersonnelIdentifierHelpKeyword {
            get {
                return ResourceManager.GetString("PersonnelPersonnelIdentifierHelpKeyword", resourceCulture);
            }
        }
        
        internal static string PersonnelPersonnelIdentifierHelpText {
            get {
                return ResourceManager.GetString("PersonnelPersonnelIdentifierHelpText", resourceCulture);
            }
        }
        
        internal static string PersonnelPersonnelIdentifierToolTipText {
            get {
                return ResourceManager.GetString("PersonnelPersonnelIdentifierToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelPersonTypeHelpKeyword {
            get {
                return ResourceManager.GetString("PersonnelPersonTypeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string PersonnelPersonTypeHelpText {
            get {
                return ResourceManager.GetString("PersonnelPersonTypeHelpText", resourceCulture);
            }
        }
        
        internal static string PersonnelPersonTypeToolTipText {
            get {
                return ResourceManager.GetString("PersonnelPersonTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelPortraitExport {
            get {
                return ResourceManager.GetString("PersonnelPortraitExport", resourceCulture);
            }
        }
        
        internal static string PersonnelSettings {
            get {
                return ResourceManager.GetString("PersonnelSettings", resourceCulture);
            }
        }
        
        internal static string PersonnelType {
            get {
                return ResourceManager.GetString("PersonnelType", resourceCulture);
            }
        }
        
        internal static string PersonnelTypeID {
            get {
                return ResourceManager.GetString("PersonnelTypeID", resourceCulture);
            }
        }
        
        internal static string PersonType {
            get {
                return ResourceManager.GetString("PersonType", resourceCulture);
            }
        }
        
        internal static string PGroupMaximum {
            get {
                return ResourceManager.GetString("PGroupMaximum", resourceCulture);
            }
        }
        
        internal static string PGroupMinimum {
            get {
                return ResourceManager.GetString("PGroupMinimum", resourceCulture);
            }
        }
        
        internal static string PIMBoardOutputs_SchlageWirelessDoorLatchRelay {
            get {
                return ResourceManager.GetString("PIMBoardOutputs_SchlageWirelessDoorLatchRelay", resourceCulture);
            }
        }
        
        internal static string PIMTamper {
            get {
                return ResourceManager.GetString("PIMTamper", resourceCulture);
            }
        }
        
        internal static string PIN {
            get {
                return ResourceManager.GetString("PIN", resourceCulture);
            }
        }
        
        internal static string PINLength {
            get {
                return ResourceManager.GetString("PINLength", resourceCulture);
            }
        }
        
        internal static string PINLengthMax {
            get {
                return ResourceManager.GetString("PINLengthMax", resourceCulture);
            }
        }
        
        internal static string PINLengthMin {
            get {
                return ResourceManager.GetString("PINLengthMin", resourceCulture);
            }
        }
        
        internal static string PINOnly {
            get {
                return ResourceManager.GetString("PINOnly", resourceCulture);
            }
        }
        
        internal static string PinRequiredStatus {
            get {
                return ResourceManager.GetString("PinRequiredStatus", resourceCulture);
            }
        }
        
        internal static string PinRequirement {
            get {
                return ResourceManager.GetString("PinRequirement", resourceCulture);
            }
        }
        
        internal static string PINTimeSpecID {
            get {
                return ResourceManager.GetString("PINTimeSpecID", resourceCulture);
            }
        }
        
        internal static string PINValue {
            get {
                return ResourceManager.GetString("PINValue", resourceCulture);
            }
        }
        
        internal static string PoEBoardInstalled {
            get {
                return ResourceManager.GetString("PoEBoardInstalled", resourceCulture);
            }
        }
        
        internal static string PollCommand {
            get {
                return ResourceManager.GetString("PollCommand", resourceCulture);
            }
        }
        
        internal static string PollPeriod {
            get {
                return ResourceManager.GetString("PollPeriod", resourceCulture);
            }
        }
        
        internal static string PollTimeoutDelay {
            get {
                return ResourceManager.GetString("PollTimeoutDelay", resourceCulture);
            }
        }
        
        internal static string Port {
            get {
                return ResourceManager.GetString("Port", resourceCulture);
            }
        }
        
        internal static string PortControllerType {
            get {
                return ResourceManager.GetString("PortControllerType", resourceCulture);
            }
        }
        
        internal static string Portrait {
            get {
                return ResourceManager.GetString("Portrait", resourceCulture);
            }
        }
        
        internal static string PortTimeoutDelay {
            get {
                return ResourceManager.GetString("PortTimeoutDelay", resourceCulture);
            }
        }
        
        internal static string PostTime {
            get {
                return ResourceManager.GetString("PostTime", resourceCulture);
            }
        }
        
        internal static string PowerFail {
            get {
                return ResourceManager.GetString("PowerFail", resourceCulture);
            }
        }
        
        internal static string Preset {
            get {
                return ResourceManager.GetString("Preset", resourceCulture);
            }
        }
        
        internal static string PresetPosition {
            get {
                return ResourceManager.GetString("PresetPosition", resourceCulture);
            }
        }
        
        internal static string PreTime {
            get {
                return ResourceManager.GetString("PreTime", resourceCulture);
            }
        }
        
        internal static string PrimaryCommID {
            get {
                return ResourceManager.GetString("PrimaryCommID", resourceCulture);
            }
        }
        
        internal static string PrimaryCommMethodObject {
            get {
                return ResourceManager.GetString("PrimaryCommMethodObject", resourceCulture);
            }
        }
        
        internal static string PrimaryControllerID {
            get {
                return ResourceManager.GetString("PrimaryControllerID", resourceCulture);
            }
        }
        
        internal static string PrimaryControllerKey {
            get {
                return ResourceManager.GetString("PrimaryControllerKey", resourceCulture);
            }
        }
        
        internal static string PrimaryControllerObject {
            get {
                return ResourceManager.GetString("PrimaryControllerObject", resourceCulture);
            }
        }
        
        internal static string PrimaryEthernet {
            get {
                return ResourceManager.GetString("PrimaryEthernet", resourceCulture);
            }
        }
        
        internal static string PrimaryOffline {
            get {
                return ResourceManager.GetString("PrimaryOffline", resourceCulture);
            }
        }
        
        internal static string PrimaryOnline {
            get {
                return ResourceManager.GetString("PrimaryOnline", resourceCulture);
            }
        }
        
        internal static string ProgramRAMSizeStatus {
            get {
                return ResourceManager.GetString("ProgramRAMSizeStatus", resourceCulture);
            }
        }
        
        internal static string Property {
            get {
                return ResourceManager.GetString("Property", resourceCulture);
            }
        }
        
        internal static string Protected {
            get {
                return ResourceManager.GetString("Protected", resourceCulture);
            }
        }
        
        internal static string Protocol {
            get {
                return ResourceManager.GetString("Protocol", resourceCulture);
            }
        }
        
        internal static string ProtocolID {
            get {
                return ResourceManager.GetString("ProtocolID", resourceCulture);
            }
        }
        
        internal static string PseudoTroublesCountStatus {
            get {
                return ResourceManager.GetString("PseudoTroublesCountStatus", resourceCulture);
            }
        }
        
        internal static string PTZ {
            get {
                return ResourceManager.GetString("PTZ", resourceCulture);
            }
        }
        
        internal static string Pulsed {
            get {
                return ResourceManager.GetString("Pulsed", resourceCulture);
            }
        }
        
        internal static string PulseOutput {
            get {
                return ResourceManager.GetString("PulseOutput", resourceCulture);
            }
        }
        
        internal static string PushButton {
            get {
                return ResourceManager.GetString("PushButton", resourceCulture);
            }
        }
        
        internal static string Quality {
            get {
                return ResourceManager.GetString("Quality", resourceCulture);
            }
        }
        
        internal static string QueryConfig {
            get {
                return ResourceManager.GetString("QueryConfig", resourceCulture);
            }
        }
        
        internal static string RAMSizeStatus {
            get {
                return ResourceManager.GetString("RAMSizeStatus", resourceCulture);
            }
        }
        
        internal static string RamTest {
            get {
                return ResourceManager.GetString("RamTest", resourceCulture);
            }
        }
        
        internal static string RateNumber {
            get {
                return ResourceManager.GetString("RateNumber", resourceCulture);
            }
        }
        
        internal static string Reader {
            get {
                return ResourceManager.GetString("Reader", resourceCulture);
            }
        }
        
        internal static string ReaderActiveStatus {
            get {
                return ResourceManager.GetString("ReaderActiveStatus", resourceCulture);
            }
        }
        
        internal static string ReaderBadReadLimitHelpKeyword {
            get {
                return ResourceManager.GetString("ReaderBadReadLimitHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ReaderBadReadLimitHelpText {
            get {
                return ResourceManager.GetString("ReaderBadReadLimitHelpText", resourceCulture);
            }
        }
        
        internal static string ReaderBadReadLimitToolTipText {
            get {
                return ResourceManager.GetString("ReaderBadReadLimitToolTipText", resourceCulture);
            }
        }
        
        internal static string ReaderBoardStatus {
            get {
                return ResourceManager.GetString("ReaderBoardStatus", resourceCulture);
            }
        }
        
        internal static string ReaderCardNumsViaKPHelpKeyword {
            get {
                return ResourceManager.GetString("ReaderCardNumsViaKPHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ReaderCardNumsViaKPHelpText {
            get {
                return ResourceManager.GetString("ReaderCardNumsViaKPHelpText", resourceCulture);
            }
        }
        
        internal static string ReaderCardNumsViaKPToolTipText {
            get {
                return ResourceManager.GetString("ReaderCardNumsViaKPToolTipText", resourceCulture);
            }
        }
        
        internal static string ReaderCommunicationOkStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ReaderCommunicationOkStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ReaderCommunicationOkStatusHelpText {
            get {
                return ResourceManager.GetString("ReaderCommunicationOkStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ReaderCommunicationOkStatusToolTipText {
            get {
                return ResourceManager.GetString("ReaderCommunicationOkStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ReaderDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("ReaderDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ReaderDescriptionHelpText {
            get {
                return ResourceManager.GetString("ReaderDescriptionHelpText", resourceCulture);
            }
        }
        
        internal static string ReaderDescriptionToolTipText {
            get {
                return ResourceManager.GetString("ReaderDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string ReaderDirection {
            get {
                return ResourceManager.GetString("ReaderDirection", resourceCulture);
            }
        }
        
        internal static string ReaderDirectionValue_In {
            get {
                return ResourceManager.GetString("ReaderDirectionValue_In", resourceCulture);
            }
        }
        
        internal static string ReaderDirectionValue_InOut {
            get {
                return ResourceManager.GetString("ReaderDirectionValue_InOut", resourceCulture);
            }
        }
        
        internal static string ReaderDirectionValue_InOutSecondary {
            get {
                return ResourceManager.GetString("ReaderDirectionValue_InOutSecondary", resourceCulture);
            }
        }
        
        internal static string ReaderDirectionValue_InSecondary {
            get {
                return ResourceManager.GetString("ReaderDirectionValue_InSecondary", resourceCulture);
            }
        }
        
        internal static string ReaderDirectionValue_Out {
            get {
                return ResourceManager.GetString("ReaderDirectionValue_Out", resourceCulture);
            }
        }
        
        internal static string ReaderDirectionValue_OutSecondary {
            get {
                return ResourceManager.GetString("ReaderDirectionValue_OutSecondary", resourceCulture);
            }
        }
        
        internal static string ReaderDirectionValue_Unknown {
            get {
                return ResourceManager.GetString("ReaderDirectionValue_Unknown", resourceCulture);
            }
        }
        
        internal static string ReaderDisableTimeOutHelpKeyword {
            get {
                return ResourceManager.GetString("ReaderDisableTimeOutHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ReaderDisableTimeOutHelpText {
            get {
                return ResourceManager.GetString("ReaderDisableTimeOutHelpText", resourceCulture);
            }
        }
        
        internal static string ReaderDisableTimeOutToolTipText {
            get {
                return ResourceManager.GetString("ReaderDisableTimeOutToolTipText", resourceCulture);
            }
        }
        
        internal static string ReaderDuressCodeHelpKeyword {
            get {
                return ResourceManager.GetString("ReaderDuressCodeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ReaderDuressCodeHelpText {
            get {
                return ResourceManager.GetString("ReaderDuressCodeHelpText", resourceCulture);
            }
        }
        
        internal static string ReaderDuressCodeToolTipText {
            get {
                return ResourceManager.GetString("ReaderDuressCodeToolTipText", resourceCulture);
            }
        }
        
        internal static string ReaderDuressCodeUsedHelpKeyword {
            get {
                return ResourceManager.GetString("ReaderDuressCodeUsedHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ReaderDuressCodeUsedHelpText {
            get {
                return ResourceManager.GetString("ReaderDuressCodeUsedHelpText", resourceCulture);
            }
        }
        
        internal static string ReaderDuressCodeUsedToolTipText {
            get {
                return ResourceManager.GetString("ReaderDuressCodeUsedToolTipText", resourceCulture);
            }
        }
        
        internal static string ReaderEnabledHelpKeyword {
            get {
                return ResourceManager.GetString("ReaderEnabledHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ReaderEnabledHelpText {
            get {
                return ResourceManager.GetString("ReaderEnabledHelpText", resourceCulture);
            }
        }
        
        internal static string ReaderEnabledToolTipText {
            get {
                return ResourceManager.GetString("ReaderEnabledToolTipText", resourceCulture);
            }
        }
        
        internal static string ReaderFormatPair {
            get {
                return ResourceManager.GetString("ReaderFormatPair", resourceCulture);
            }
        }
        
        internal static string ReaderID {
            get {
                return ResourceManager.GetString("ReaderID", resourceCulture);
            }
        }
        
        internal static string ReaderInvalidCardLimitHelpKeyword {
            get {
                return ResourceManager.GetString("ReaderInvalidCardLimitHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ReaderInvalidCardLimitHelpText {
            get {
                return ResourceManager.GetString("ReaderInvalidCardLimitHelpText", resourceCulture);
            }
        }
        
        internal static string ReaderInvalidCardLimitToolTipText {
            get {
                return ResourceManager.GetString("ReaderInvalidCardLimitToolTipText", resourceCulture);
            }
        }
        
        internal static string ReaderKeypadStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ReaderKeypadStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ReaderKeypadStatusHelpText {
            get {
                return ResourceManager.GetString("ReaderKeypadStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ReaderKeypadStatusToolTipText {
            get {
                return ResourceManager.GetString("ReaderKeypadStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ReaderKeyPadUsed_BothIntegrated {
            get {
                return ResourceManager.GetString("ReaderKeyPadUsed_BothIntegrated", resourceCulture);
            }
        }
        
        internal static string ReaderKeyPadUsed_BothSeparate {
            get {
                return ResourceManager.GetString("ReaderKeyPadUsed_BothSeparate", resourceCulture);
            }
        }
    }
}
