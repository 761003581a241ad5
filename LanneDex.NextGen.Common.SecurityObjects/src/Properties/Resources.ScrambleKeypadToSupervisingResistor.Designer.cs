namespace LanneDex.NextGen.Common.SecurityObjects.Properties {
    internal partial class Resources {
        
        internal static string ScrambleKeypadOnlyApplicabletoTouchscreen {
            get {
                return ResourceManager.GetString("ScrambleKeypadOnlyApplicabletoTouchscreen", resourceCulture);
            }
        }
        
        internal static string SDCardInstalledStatus {
            get {
                return ResourceManager.GetString("SDCardInstalledStatus", resourceCulture);
            }
        }
        
        internal static string SearchDescription {
            get {
                return ResourceManager.GetString("SearchDescription", resourceCulture);
            }
        }
        
        internal static string SecondaryCommID {
            get {
                return ResourceManager.GetString("SecondaryCommID", resourceCulture);
            }
        }
        
        internal static string SecondaryCommMethod {
            get {
                return ResourceManager.GetString("SecondaryCommMethod", resourceCulture);
            }
        }
        
        internal static string SecondaryCommMethodObject {
            get {
                return ResourceManager.GetString("SecondaryCommMethodObject", resourceCulture);
            }
        }
        
        internal static string SecondaryCommunicationStatus {
            get {
                return ResourceManager.GetString("SecondaryCommunicationStatus", resourceCulture);
            }
        }
        
        internal static string SecondaryControllerID {
            get {
                return ResourceManager.GetString("SecondaryControllerID", resourceCulture);
            }
        }
        
        internal static string SecondaryDNSServer1Status {
            get {
                return ResourceManager.GetString("SecondaryDNSServer1Status", resourceCulture);
            }
        }
        
        internal static string SecondaryDNSServer2Status {
            get {
                return ResourceManager.GetString("SecondaryDNSServer2Status", resourceCulture);
            }
        }
        
        internal static string SecondaryInReaderID {
            get {
                return ResourceManager.GetString("SecondaryInReaderID", resourceCulture);
            }
        }
        
        internal static string SecondaryInReaderObjectKey {
            get {
                return ResourceManager.GetString("SecondaryInReaderObjectKey", resourceCulture);
            }
        }
        
        internal static string SecondaryObject {
            get {
                return ResourceManager.GetString("SecondaryObject", resourceCulture);
            }
        }
        
        internal static string SecondaryObjectID {
            get {
                return ResourceManager.GetString("SecondaryObjectID", resourceCulture);
            }
        }
        
        internal static string SecondaryObjectIdentity {
            get {
                return ResourceManager.GetString("SecondaryObjectIdentity", resourceCulture);
            }
        }
        
        internal static string SecondaryObjectKey {
            get {
                return ResourceManager.GetString("SecondaryObjectKey", resourceCulture);
            }
        }
        
        internal static string SecondaryObjectName {
            get {
                return ResourceManager.GetString("SecondaryObjectName", resourceCulture);
            }
        }
        
        internal static string SecondaryObjectType {
            get {
                return ResourceManager.GetString("SecondaryObjectType", resourceCulture);
            }
        }
        
        internal static string SecondaryOutReaderID {
            get {
                return ResourceManager.GetString("SecondaryOutReaderID", resourceCulture);
            }
        }
        
        internal static string SecondaryOutReaderObjectKey {
            get {
                return ResourceManager.GetString("SecondaryOutReaderObjectKey", resourceCulture);
            }
        }
        
        internal static string SecondaryPartitionID {
            get {
                return ResourceManager.GetString("SecondaryPartitionID", resourceCulture);
            }
        }
        
        internal static string SecondaryPartitionName {
            get {
                return ResourceManager.GetString("SecondaryPartitionName", resourceCulture);
            }
        }
        
        internal static string SecondaryRelayID {
            get {
                return ResourceManager.GetString("SecondaryRelayID", resourceCulture);
            }
        }
        
        internal static string SecondaryRelayObjectKey {
            get {
                return ResourceManager.GetString("SecondaryRelayObjectKey", resourceCulture);
            }
        }
        
        internal static string SectorNo {
            get {
                return ResourceManager.GetString("SectorNo", resourceCulture);
            }
        }
        
        internal static string SecureModeBiometrics {
            get {
                return ResourceManager.GetString("SecureModeBiometrics", resourceCulture);
            }
        }
        
        internal static string SecureModeBiometricsToolTipText {
            get {
                return ResourceManager.GetString("SecureModeBiometricsToolTipText", resourceCulture);
            }
        }
        
        internal static string SecureModeCAK {
            get {
                return ResourceManager.GetString("SecureModeCAK", resourceCulture);
            }
        }
        
        internal static string SecureModeCAKToolTipText {
            get {
                return ResourceManager.GetString("SecureModeCAKToolTipText", resourceCulture);
            }
        }
        
        internal static string SecureModeCardPIN {
            get {
                return ResourceManager.GetString("SecureModeCardPIN", resourceCulture);
            }
        }
        
        internal static string SecureModeCardPINToolTipText {
            get {
                return ResourceManager.GetString("SecureModeCardPINToolTipText", resourceCulture);
            }
        }
        
        internal static string SecureModeCHUID {
            get {
                return ResourceManager.GetString("SecureModeCHUID", resourceCulture);
            }
        }
        
        internal static string SecureModeCHUIDToolTipText {
            get {
                return ResourceManager.GetString("SecureModeCHUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string SecureModePAK {
            get {
                return ResourceManager.GetString("SecureModePAK", resourceCulture);
            }
        }
        
        internal static string SecureModePAKToolTipText {
            get {
                return ResourceManager.GetString("SecureModePAKToolTipText", resourceCulture);
            }
        }
        
        internal static string SelectedPrinter {
            get {
                return ResourceManager.GetString("SelectedPrinter", resourceCulture);
            }
        }
        
        internal static string SelectedPrinter2 {
            get {
                return ResourceManager.GetString("SelectedPrinter2", resourceCulture);
            }
        }
        
        internal static string SelfCheckinCompletedMessage {
            get {
                return ResourceManager.GetString("SelfCheckinCompletedMessage", resourceCulture);
            }
        }
        
        internal static string SelfCheckinCompletedMessageDefaultValue {
            get {
                return ResourceManager.GetString("SelfCheckinCompletedMessageDefaultValue", resourceCulture);
            }
        }
        
        internal static string SelfCheckInCompletedMessageToolTipText {
            get {
                return ResourceManager.GetString("SelfCheckInCompletedMessageToolTipText", resourceCulture);
            }
        }
        
        internal static string SenderEmailAddress {
            get {
                return ResourceManager.GetString("SenderEmailAddress", resourceCulture);
            }
        }
        
        internal static string SendToJournal {
            get {
                return ResourceManager.GetString("SendToJournal", resourceCulture);
            }
        }
        
        internal static string SendToMonitorStation {
            get {
                return ResourceManager.GetString("SendToMonitorStation", resourceCulture);
            }
        }
        
        internal static string SequenceID {
            get {
                return ResourceManager.GetString("SequenceID", resourceCulture);
            }
        }
        
        internal static string SequenceNumber {
            get {
                return ResourceManager.GetString("SequenceNumber", resourceCulture);
            }
        }
        
        internal static string SerialNumber {
            get {
                return ResourceManager.GetString("SerialNumber", resourceCulture);
            }
        }
        
        internal static string SerialNumberStatus {
            get {
                return ResourceManager.GetString("SerialNumberStatus", resourceCulture);
            }
        }
        
        internal static string ServerActionEnum {
            get {
                return ResourceManager.GetString("ServerActionEnum", resourceCulture);
            }
        }
        
        internal static string ServerActionType_FrameRateAdj {
            get {
                return ResourceManager.GetString("ServerActionType_FrameRateAdj", resourceCulture);
            }
        }
        
        internal static string ServerActionType_TimeSync {
            get {
                return ResourceManager.GetString("ServerActionType_TimeSync", resourceCulture);
            }
        }
        
        internal static string ServerAlarmEnum {
            get {
                return ResourceManager.GetString("ServerAlarmEnum", resourceCulture);
            }
        }
        
        internal static string ServerAlarmType_Commloss {
            get {
                return ResourceManager.GetString("ServerAlarmType_Commloss", resourceCulture);
            }
        }
        
        internal static string ServerAlarmType_Commrestore {
            get {
                return ResourceManager.GetString("ServerAlarmType_Commrestore", resourceCulture);
            }
        }
        
        internal static string ServerAlarmType_Server_Alarm01 {
            get {
                return ResourceManager.GetString("ServerAlarmType_Server_Alarm01", resourceCulture);
            }
        }
        
        internal static string ServerAlarmType_Server_Alarm10 {
            get {
                return ResourceManager.GetString("ServerAlarmType_Server_Alarm10", resourceCulture);
            }
        }
        
        internal static string ServerAlarmType_Server_Alarm16 {
            get {
                return ResourceManager.GetString("ServerAlarmType_Server_Alarm16", resourceCulture);
            }
        }
        
        internal static string ServerAlarmType_Unknown {
            get {
                return ResourceManager.GetString("ServerAlarmType_Unknown", resourceCulture);
            }
        }
        
        internal static string ServerDateTime {
            get {
                return ResourceManager.GetString("ServerDateTime", resourceCulture);
            }
        }
        
        internal static string ServerGUID {
            get {
                return ResourceManager.GetString("ServerGUID", resourceCulture);
            }
        }
        
        internal static string ServerID {
            get {
                return ResourceManager.GetString("ServerID", resourceCulture);
            }
        }
        
        internal static string ServerLocaleOffset {
            get {
                return ResourceManager.GetString("ServerLocaleOffset", resourceCulture);
            }
        }
        
        internal static string ServerName {
            get {
                return ResourceManager.GetString("ServerName", resourceCulture);
            }
        }
        
        internal static string ServerUTC {
            get {
                return ResourceManager.GetString("ServerUTC", resourceCulture);
            }
        }
        
        internal static string SetEvent {
            get {
                return ResourceManager.GetString("SetEvent", resourceCulture);
            }
        }
        
        internal static string Shared {
            get {
                return ResourceManager.GetString("Shared", resourceCulture);
            }
        }
        
        internal static string ShareName {
            get {
                return ResourceManager.GetString("ShareName", resourceCulture);
            }
        }
        
        internal static string SheetLayoutName {
            get {
                return ResourceManager.GetString("SheetLayoutName", resourceCulture);
            }
        }
        
        internal static string SheetPrinter {
            get {
                return ResourceManager.GetString("SheetPrinter", resourceCulture);
            }
        }
        
        internal static string ShouldBeAbleToPerformGuardTour {
            get {
                return ResourceManager.GetString("ShouldBeAbleToPerformGuardTour", resourceCulture);
            }
        }
        
        internal static string ShowAmberLEDwhileIdle {
            get {
                return ResourceManager.GetString("ShowAmberLEDwhileIdle", resourceCulture);
            }
        }
        
        internal static string ShowListHeaders {
            get {
                return ResourceManager.GetString("ShowListHeaders", resourceCulture);
            }
        }
        
        internal static string ShowSmartCardConfirmation {
            get {
                return ResourceManager.GetString("ShowSmartCardConfirmation", resourceCulture);
            }
        }
        
        internal static string ShowText {
            get {
                return ResourceManager.GetString("ShowText", resourceCulture);
            }
        }
        
        internal static string ShuntCancelDisable {
            get {
                return ResourceManager.GetString("ShuntCancelDisable", resourceCulture);
            }
        }
        
        internal static string ShuntDSMOnRTE {
            get {
                return ResourceManager.GetString("ShuntDSMOnRTE", resourceCulture);
            }
        }
        
        internal static string ShuntedStatus {
            get {
                return ResourceManager.GetString("ShuntedStatus", resourceCulture);
            }
        }
        
        internal static string ShuntExpirationRelayID {
            get {
                return ResourceManager.GetString("ShuntExpirationRelayID", resourceCulture);
            }
        }
        
        internal static string ShuntExpirationRelayObjectKey {
            get {
                return ResourceManager.GetString("ShuntExpirationRelayObjectKey", resourceCulture);
            }
        }
        
        internal static string ShuntExpRelayDateTime {
            get {
                return ResourceManager.GetString("ShuntExpRelayDateTime", resourceCulture);
            }
        }
        
        internal static string ShuntExpRelayTime {
            get {
                return ResourceManager.GetString("ShuntExpRelayTime", resourceCulture);
            }
        }
        
        internal static string ShuntTime {
            get {
                return ResourceManager.GetString("ShuntTime", resourceCulture);
            }
        }
        
        internal static string ShutdownTimeout {
            get {
                return ResourceManager.GetString("ShutdownTimeout", resourceCulture);
            }
        }
        
        internal static string ShutdownTimeoutToolTipText {
            get {
                return ResourceManager.GetString("ShutdownTimeoutToolTipText", resourceCulture);
            }
        }
        
        internal static string Side {
            get {
                return ResourceManager.GetString("Side", resourceCulture);
            }
        }
        
        internal static string SignalStrength {
            get {
                return ResourceManager.GetString("SignalStrength", resourceCulture);
            }
        }
        
        internal static string Signature {
            get {
                return ResourceManager.GetString("Signature", resourceCulture);
            }
        }
        
        internal static string SignedCertificateExpiringDays {
            get {
                return ResourceManager.GetString("SignedCertificateExpiringDays", resourceCulture);
            }
        }
        
        internal static string SignOnKey {
            get {
                return ResourceManager.GetString("SignOnKey", resourceCulture);
            }
        }
        
        internal static string Silenced {
            get {
                return ResourceManager.GetString("Silenced", resourceCulture);
            }
        }
        
        internal static string SilenceEqualsCommFailInterval {
            get {
                return ResourceManager.GetString("SilenceEqualsCommFailInterval", resourceCulture);
            }
        }
        
        internal static string SilenceIsCommFailInterval {
            get {
                return ResourceManager.GetString("SilenceIsCommFailInterval", resourceCulture);
            }
        }
        
        internal static string SimplexServiceTroubleStatus {
            get {
                return ResourceManager.GetString("SimplexServiceTroubleStatus", resourceCulture);
            }
        }
        
        internal static string SiteCode {
            get {
                return ResourceManager.GetString("SiteCode", resourceCulture);
            }
        }
        
        internal static string SiteKey {
            get {
                return ResourceManager.GetString("SiteKey", resourceCulture);
            }
        }
        
        internal static string SizeLimit {
            get {
                return ResourceManager.GetString("SizeLimit", resourceCulture);
            }
        }
        
        internal static string SizeOfCardNumber {
            get {
                return ResourceManager.GetString("SizeOfCardNumber", resourceCulture);
            }
        }
        
        internal static string SlotIndex {
            get {
                return ResourceManager.GetString("SlotIndex", resourceCulture);
            }
        }
        
        internal static string SlotNumber {
            get {
                return ResourceManager.GetString("SlotNumber", resourceCulture);
            }
        }
        
        internal static string SmartCardDateTime {
            get {
                return ResourceManager.GetString("SmartCardDateTime", resourceCulture);
            }
        }
        
        internal static string SmartMelvaNor {
            get {
                return ResourceManager.GetString("SmartMelvaNor", resourceCulture);
            }
        }
        
        internal static string SmartMelvaNorData {
            get {
                return ResourceManager.GetString("SmartMelvaNorData", resourceCulture);
            }
        }
        
        internal static string SmartMelvaNorDataDescription {
            get {
                return ResourceManager.GetString("SmartMelvaNorDataDescription", resourceCulture);
            }
        }
        
        internal static string SmartMelvaNorDataGUIDToolTipText {
            get {
                return ResourceManager.GetString("SmartMelvaNorDataGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string SmartMelvaNorDataKeyDataToolTipText {
            get {
                return ResourceManager.GetString("SmartMelvaNorDataKeyDataToolTipText", resourceCulture);
            }
        }
        
        internal static string SmartMelvaNorDataKeyFileNameToolTipText {
            get {
                return ResourceManager.GetString("SmartMelvaNorDataKeyFileNameToolTipText", resourceCulture);
            }
        }
        
        internal static string SmartMelvaNorDataLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("SmartMelvaNorDataLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        internal static string SmartMelvaNorDataLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("SmartMelvaNorDataLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string SmartMelvaNorDataNameToolTipText {
            get {
                return ResourceManager.GetString("SmartMelvaNorDataNameToolTipText", resourceCulture);
            }
        }
        
        internal static string SmartMelvaNorDataObjectIDToolTipText {
            get {
                return ResourceManager.GetString("SmartMelvaNorDataObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string SmartMelvaNorDataPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("SmartMelvaNorDataPartitionIDToolTipText", resourceCulture);
            }
        }
        
        internal static string SmartMelvaNorDataProtectedToolTipText {
            get {
                return ResourceManager.GetString("SmartMelvaNorDataProtectedToolTipText", resourceCulture);
            }
        }
        
        internal static string SmartMelvaNorDescription {
            get {
                return ResourceManager.GetString("SmartMelvaNorDescription", resourceCulture);
            }
        }
        
        internal static string SmartMelvaNorDescriptionToolTipText {
            get {
                return ResourceManager.GetString("SmartMelvaNorDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string SmartMelvaNorGUIDToolTipText {
            get {
                return ResourceManager.GetString("SmartMelvaNorGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string SmartMelvaNorKeyDataToolTipText {
            get {
                return ResourceManager.GetString("SmartMelvaNorKeyDataToolTipText", resourceCulture);
            }
        }
        
        internal static string SmartMelvaNorKeyFileNameToolTipText {
            get {
                return ResourceManager.GetString("SmartMelvaNorKeyFileNameToolTipText", resourceCulture);
            }
        }
        
        internal static string SmartMelvaNorKeyIDToolTipText {
            get {
                return ResourceManager.GetString("SmartMelvaNorKeyIDToolTipText", resourceCulture);
            }
        }
        
        internal static string SmartMelvaNorLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("SmartMelvaNorLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        internal static string SmartMelvaNorLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("SmartMelvaNorLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string SmartMelvaNorNameToolTipText {
            get {
                return ResourceManager.GetString("SmartMelvaNorNameToolTipText", resourceCulture);
            }
        }
        
        internal static string SmartMelvaNorObjectIDToolTipText {
            get {
                return ResourceManager.GetString("SmartMelvaNorObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string SmartMelvaNorPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("SmartMelvaNorPartitionIDToolTipText", resourceCulture);
            }
        }
        
        internal static string SmartMelvaNorProtectedToolTipText {
            get {
                return ResourceManager.GetString("SmartMelvaNorProtectedToolTipText", resourceCulture);
            }
        }
        
        internal static string SmartMelvaNorUsedByTemplates {
            get {
                return ResourceManager.GetString("SmartMelvaNorUsedByTemplates", resourceCulture);
            }
        }
        
        internal static string SmartCardTemplate {
            get {
                return ResourceManager.GetString("SmartCardTemplate", resourceCulture);
            }
        }
        
        internal static string SmartCardTemplateAttributeToolTipText {
            get {
                return ResourceManager.GetString("SmartCardTemplateAttributeToolTipText", resourceCulture);
            }
        }
        
        internal static string SmartCardTemplateDescription {
            get {
                return ResourceManager.GetString("SmartCardTemplateDescription", resourceCulture);
            }
        }
        
        internal static string SmartCardTemplateDescriptionToolTipText {
            get {
                return ResourceManager.GetString("SmartCardTemplateDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string SmartCardTemplateGUIDToolTipText {
            get {
                return ResourceManager.GetString("SmartCardTemplateGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string SmartCardTemplateLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("SmartCardTemplateLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        internal static string SmartCardTemplateLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("SmartCardTemplateLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string SmartCardTemplateNameToolTipText {
            get {
                return ResourceManager.GetString("SmartCardTemplateNameToolTipText", resourceCulture);
            }
        }
        
        internal static string SmartCardTemplateObjectIDToolTipText {
            get {
                return ResourceManager.GetString("SmartCardTemplateObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string SmartCardTemplatePartitionIDToolTipText {
            get {
                return ResourceManager.GetString("SmartCardTemplatePartitionIDToolTipText", resourceCulture);
            }
        }
        
        internal static string SmartCardTemplateProtectedToolTipText {
            get {
                return ResourceManager.GetString("SmartCardTemplateProtectedToolTipText", resourceCulture);
            }
        }
        
        internal static string SmartCardTemplateXmlTemplateDataToolTipText {
            get {
                return ResourceManager.GetString("SmartCardTemplateXmlTemplateDataToolTipText", resourceCulture);
            }
        }
        
        internal static string SmartID {
            get {
                return ResourceManager.GetString("SmartID", resourceCulture);
            }
        }
        
        internal static string SnapShot {
            get {
                return ResourceManager.GetString("SnapShot", resourceCulture);
            }
        }
        
        internal static string SNMPEnabled {
            get {
                return ResourceManager.GetString("SNMPEnabled", resourceCulture);
            }
        }
        
        internal static string SoftSwitch1 {
            get {
                return ResourceManager.GetString("SoftSwitch1", resourceCulture);
            }
        }
        
        internal static string SoftSwitch10 {
            get {
                return ResourceManager.GetString("SoftSwitch10", resourceCulture);
            }
        }
        
        internal static string SoftSwitch11 {
            get {
                return ResourceManager.GetString("SoftSwitch11", resourceCulture);
            }
        }
        
        internal static string SoftSwitch12 {
            get {
                return ResourceManager.GetString("SoftSwitch12", resourceCulture);
            }
        }
        
        internal static string SoftSwitch13 {
            get {
                return ResourceManager.GetString("SoftSwitch13", resourceCulture);
            }
        }
        
        internal static string SoftSwitch14 {
            get {
                return ResourceManager.GetString("SoftSwitch14", resourceCulture);
            }
        }
        
        internal static string SoftSwitch15 {
            get {
                return ResourceManager.GetString("SoftSwitch15", resourceCulture);
            }
        }
        
        internal static string SoftSwitch16 {
            get {
                return ResourceManager.GetString("SoftSwitch16", resourceCulture);
            }
        }
        
        internal static string SoftSwitch17 {
            get {
                return ResourceManager.GetString("SoftSwitch17", resourceCulture);
            }
        }
        
        internal static string SoftSwitch18 {
            get {
                return ResourceManager.GetString("SoftSwitch18", resourceCulture);
            }
        }
        
        internal static string SoftSwitch19 {
            get {
                return ResourceManager.GetString("SoftSwitch19", resourceCulture);
            }
        }
        
        internal static string SoftSwitch2 {
            get {
                return ResourceManager.GetString("SoftSwitch2", resourceCulture);
            }
        }
        
        internal static string SoftSwitch20 {
            get {
                return ResourceManager.GetString("SoftSwitch20", resourceCulture);
            }
        }
        
        internal static string SoftSwitch3 {
            get {
                return ResourceManager.GetString("SoftSwitch3", resourceCulture);
            }
        }
        
        internal static string SoftSwitch4 {
            get {
                return ResourceManager.GetString("SoftSwitch4", resourceCulture);
            }
        }
        
        internal static string SoftSwitch5 {
            get {
                return ResourceManager.GetString("SoftSwitch5", resourceCulture);
            }
        }
        
        internal static string SoftSwitch6 {
            get {
                return ResourceManager.GetString("SoftSwitch6", resourceCulture);
            }
        }
        
        internal static string SoftSwitch7 {
            get {
                return ResourceManager.GetString("SoftSwitch7", resourceCulture);
            }
        }
        
        internal static string SoftSwitch8 {
            get {
                return ResourceManager.GetString("SoftSwitch8", resourceCulture);
            }
        }
        
        internal static string SoftSwitch9 {
            get {
                return ResourceManager.GetString("SoftSwitch9", resourceCulture);
            }
        }
        
        internal static string SoftwareSupportAgreementDate {
            get {
                return ResourceManager.GetString("SoftwareSupportAgreementDate", resourceCulture);
            }
        }
        
        internal static string SoonToExpireInterval {
            get {
                return ResourceManager.GetString("SoonToExpireInterval", resourceCulture);
            }
        }
        
        internal static string SoonToExpireSubject {
            get {
                return ResourceManager.GetString("SoonToExpireSubject", resourceCulture);
            }
        }
        
        internal static string SortingOrder {
            get {
                return ResourceManager.GetString("SortingOrder", resourceCulture);
            }
        }
        
        internal static string SourceAsType {
            get {
                return ResourceManager.GetString("SourceAsType", resourceCulture);
            }
        }
        
        internal static string SourceEventId {
            get {
                return ResourceManager.GetString("SourceEventId", resourceCulture);
            }
        }
        
        internal static string SourceID {
            get {
                return ResourceManager.GetString("SourceID", resourceCulture);
            }
        }
        
        internal static string SourceKey {
            get {
                return ResourceManager.GetString("SourceKey", resourceCulture);
            }
        }
        
        internal static string SourceObjectKey {
            get {
                return ResourceManager.GetString("SourceObjectKey", resourceCulture);
            }
        }
        
        internal static string SpiPort {
            get {
                return ResourceManager.GetString("SpiPort", resourceCulture);
            }
        }
        
        internal static string SqaRevStatus {
            get {
                return ResourceManager.GetString("SqaRevStatus", resourceCulture);
            }
        }
        
        internal static string SqlErrorWithNoDSO {
            get {
                return ResourceManager.GetString("SqlErrorWithNoDSO", resourceCulture);
            }
        }
        
        internal static string STANDARD_CLIENT_RESERVE_MET {
            get {
                return ResourceManager.GetString("STANDARD_CLIENT_RESERVE_MET", resourceCulture);
            }
        }
        
        internal static string StandardBias {
            get {
                return ResourceManager.GetString("StandardBias", resourceCulture);
            }
        }
        
        internal static string StandardClientReservation {
            get {
                return ResourceManager.GetString("StandardClientReservation", resourceCulture);
            }
        }
        
        internal static string StandardName {
            get {
                return ResourceManager.GetString("StandardName", resourceCulture);
            }
        }
        
        internal static string StandardStartDay {
            get {
                return ResourceManager.GetString("StandardStartDay", resourceCulture);
            }
        }
        
        internal static string StandardStartDayOfWeek {
            get {
                return ResourceManager.GetString("StandardStartDayOfWeek", resourceCulture);
            }
        }
        
        internal static string StandardStartHour {
            get {
                return ResourceManager.GetString("StandardStartHour", resourceCulture);
            }
        }
        
        internal static string StandardStartMinute {
            get {
                return ResourceManager.GetString("StandardStartMinute", resourceCulture);
            }
        }
        
        internal static string StandardStartMonth {
            get {
                return ResourceManager.GetString("StandardStartMonth", resourceCulture);
            }
        }
        
        internal static string StandardStartSecond {
            get {
                return ResourceManager.GetString("StandardStartSecond", resourceCulture);
            }
        }
        
        internal static string StartDate {
            get {
                return ResourceManager.GetString("StartDate", resourceCulture);
            }
        }
        
        internal static string StartDateTime {
            get {
                return ResourceManager.GetString("StartDateTime", resourceCulture);
            }
        }
        
        internal static string StartDateViewable {
            get {
                return ResourceManager.GetString("StartDateViewable", resourceCulture);
            }
        }
        
        internal static string StartPosition {
            get {
                return ResourceManager.GetString("StartPosition", resourceCulture);
            }
        }
        
        internal static string StartTime {
            get {
                return ResourceManager.GetString("StartTime", resourceCulture);
            }
        }
        
        internal static string State {
            get {
                return ResourceManager.GetString("State", resourceCulture);
            }
        }
        
        internal static string StateProvince {
            get {
                return ResourceManager.GetString("StateProvince", resourceCulture);
            }
        }
        
        internal static string StaticStateIcons {
            get {
                return ResourceManager.GetString("StaticStateIcons", resourceCulture);
            }
        }
        
        internal static string Status {
            get {
                return ResourceManager.GetString("Status", resourceCulture);
            }
        }
        
        internal static string StatusFlag {
            get {
                return ResourceManager.GetString("StatusFlag", resourceCulture);
            }
        }
        
        internal static string StatusMessage {
            get {
                return ResourceManager.GetString("StatusMessage", resourceCulture);
            }
        }
        
        internal static string StatusToolTipText {
            get {
                return ResourceManager.GetString("StatusToolTipText", resourceCulture);
            }
        }
        
        internal static string StickerLayoutID {
            get {
                return ResourceManager.GetString("StickerLayoutID", resourceCulture);
            }
        }
        
        internal static string StickerLayoutIDToolTipText {
            get {
                return ResourceManager.GetString("StickerLayoutIDToolTipText", resourceCulture);
            }
        }
        
        internal static string StickerLayoutKey {
            get {
                return ResourceManager.GetString("StickerLayoutKey", resourceCulture);
            }
        }
        
        internal static string StickerLayoutKeyToolTipText {
            get {
                return ResourceManager.GetString("StickerLayoutKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string Stolen {
            get {
                return ResourceManager.GetString("Stolen", resourceCulture);
            }
        }
        
        internal static string StolenCredentials {
            get {
                return ResourceManager.GetString("StolenCredentials", resourceCulture);
            }
        }
        
        internal static string StopBits {
            get {
                return ResourceManager.GetString("StopBits", resourceCulture);
            }
        }
        
        internal static string StopDateTime {
            get {
                return ResourceManager.GetString("StopDateTime", resourceCulture);
            }
        }
        
        internal static string StopMinMaxTimeError {
            get {
                return ResourceManager.GetString("StopMinMaxTimeError", resourceCulture);
            }
        }
        
        internal static string StopReachedEarly {
            get {
                return ResourceManager.GetString("StopReachedEarly", resourceCulture);
            }
        }
        
        internal static string StopReachedLate {
            get {
                return ResourceManager.GetString("StopReachedLate", resourceCulture);
            }
        }
        
        internal static string StopState {
            get {
                return ResourceManager.GetString("StopState", resourceCulture);
            }
        }
        
        internal static string StopStatus {
            get {
                return ResourceManager.GetString("StopStatus", resourceCulture);
            }
        }
        
        internal static string StorageStatus {
            get {
                return ResourceManager.GetString("StorageStatus", resourceCulture);
            }
        }
        
        internal static string StoredProcedure {
            get {
                return ResourceManager.GetString("StoredProcedure", resourceCulture);
            }
        }
        
        internal static string StringData {
            get {
                return ResourceManager.GetString("StringData", resourceCulture);
            }
        }
        
        internal static string StringValue {
            get {
                return ResourceManager.GetString("StringValue", resourceCulture);
            }
        }
        
        internal static string SubNetMask1Status {
            get {
                return ResourceManager.GetString("SubNetMask1Status", resourceCulture);
            }
        }
        
        internal static string SubNetMask2Status {
            get {
                return ResourceManager.GetString("SubNetMask2Status", resourceCulture);
            }
        }
        
        internal static string Sunday {
            get {
                return ResourceManager.GetString("Sunday", resourceCulture);
            }
        }
        
        internal static string SuperListID {
            get {
                return ResourceManager.GetString("SuperListID", resourceCulture);
            }
        }
        
        internal static string Supervised {
            get {
                return ResourceManager.GetString("Supervised", resourceCulture);
            }
        }
        
        internal static string SupervisedArea {
            get {
                return ResourceManager.GetString("SupervisedArea", resourceCulture);
            }
        }
        
        internal static string SuperviseeCountStatus {
            get {
                return ResourceManager.GetString("SuperviseeCountStatus", resourceCulture);
            }
        }
        
        internal static string SuperviseeCountStatusToolTipText {
            get {
                return ResourceManager.GetString("SuperviseeCountStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string SupervisingResistor {
            get {
                return ResourceManager.GetString("SupervisingResistor", resourceCulture);
            }
        }
    }
}
