namespace LanneDex.NextGen.Common.SecurityObjects.Properties {
    internal partial class Resources {
        
        internal static string MessageSetInUseByController {
            get {
                return ResourceManager.GetString("MessageSetInUseByController", resourceCulture);
            }
        }
        
        internal static string MessageSetObjectID {
            get {
                return ResourceManager.GetString("MessageSetObjectID", resourceCulture);
            }
        }
        
        internal static string MessageSetObjectKey {
            get {
                return ResourceManager.GetString("MessageSetObjectKey", resourceCulture);
            }
        }
        
        internal static string MessageText {
            get {
                return ResourceManager.GetString("MessageText", resourceCulture);
            }
        }
        
        internal static string MessageTextValue {
            get {
                return ResourceManager.GetString("MessageTextValue", resourceCulture);
            }
        }
        
        internal static string MessageType {
            get {
                return ResourceManager.GetString("MessageType", resourceCulture);
            }
        }
        
        internal static string MessageTypeId {
            get {
                return ResourceManager.GetString("MessageTypeId", resourceCulture);
            }
        }
        
        internal static string MessageUTC {
            get {
                return ResourceManager.GetString("MessageUTC", resourceCulture);
            }
        }
        
        internal static string MiddleName {
            get {
                return ResourceManager.GetString("MiddleName", resourceCulture);
            }
        }
        
        internal static string MigratableSystemVariable {
            get {
                return ResourceManager.GetString("MigratableSystemVariable", resourceCulture);
            }
        }
        
        internal static string MigratableSystemVariableCatagoryToolTipText {
            get {
                return ResourceManager.GetString("MigratableSystemVariableCatagoryToolTipText", resourceCulture);
            }
        }
        
        internal static string MigratableSystemVariableNameToolTipText {
            get {
                return ResourceManager.GetString("MigratableSystemVariableNameToolTipText", resourceCulture);
            }
        }
        
        internal static string MigratableSystemVariablesDescription {
            get {
                return ResourceManager.GetString("MigratableSystemVariablesDescription", resourceCulture);
            }
        }
        
        internal static string MigratableSystemVariableValueToolTipText {
            get {
                return ResourceManager.GetString("MigratableSystemVariableValueToolTipText", resourceCulture);
            }
        }
        
        internal static string MigrationVariableOutOfSupportedRange {
            get {
                return ResourceManager.GetString("MigrationVariableOutOfSupportedRange", resourceCulture);
            }
        }
        
        internal static string MigrationVariableTypeNotSupported {
            get {
                return ResourceManager.GetString("MigrationVariableTypeNotSupported", resourceCulture);
            }
        }
        
        internal static string MinActiveTime {
            get {
                return ResourceManager.GetString("MinActiveTime", resourceCulture);
            }
        }
        
        internal static string MinCompleteTime {
            get {
                return ResourceManager.GetString("MinCompleteTime", resourceCulture);
            }
        }
        
        internal static string MinCompleteTimeDisplay {
            get {
                return ResourceManager.GetString("MinCompleteTimeDisplay", resourceCulture);
            }
        }
        
        internal static string MinCompleteTimeString {
            get {
                return ResourceManager.GetString("MinCompleteTimeString", resourceCulture);
            }
        }
        
        internal static string Minimum {
            get {
                return ResourceManager.GetString("Minimum", resourceCulture);
            }
        }
        
        internal static string MinimumOccupancy {
            get {
                return ResourceManager.GetString("MinimumOccupancy", resourceCulture);
            }
        }
        
        internal static string MinimumOccupancyDisplay {
            get {
                return ResourceManager.GetString("MinimumOccupancyDisplay", resourceCulture);
            }
        }
        
        internal static string MinimumOccupancyRestriction {
            get {
                return ResourceManager.GetString("MinimumOccupancyRestriction", resourceCulture);
            }
        }
        
        internal static string MinimumOccupancyType_CountingOnly {
            get {
                return ResourceManager.GetString("MinimumOccupancyType_CountingOnly", resourceCulture);
            }
        }
        
        internal static string MinimumOccupancyType_NoRestriction {
            get {
                return ResourceManager.GetString("MinimumOccupancyType_NoRestriction", resourceCulture);
            }
        }
        
        internal static string MinimumOccupancyType_RestrictExit {
            get {
                return ResourceManager.GetString("MinimumOccupancyType_RestrictExit", resourceCulture);
            }
        }
        
        internal static string MinimumOccupancyViolationState_MinimumReached {
            get {
                return ResourceManager.GetString("MinimumOccupancyViolationState_MinimumReached", resourceCulture);
            }
        }
        
        internal static string MinimumOccupancyViolationState_None {
            get {
                return ResourceManager.GetString("MinimumOccupancyViolationState_None", resourceCulture);
            }
        }
        
        internal static string MinimumOccupancyViolationState_Unknown {
            get {
                return ResourceManager.GetString("MinimumOccupancyViolationState_Unknown", resourceCulture);
            }
        }
        
        internal static string MinimumValue {
            get {
                return ResourceManager.GetString("MinimumValue", resourceCulture);
            }
        }
        
        internal static string MinNumberOfChangesRequireFullDownload {
            get {
                return ResourceManager.GetString("MinNumberOfChangesRequireFullDownload", resourceCulture);
            }
        }
        
        internal static string MinOccRestrictionAllowExit {
            get {
                return ResourceManager.GetString("MinOccRestrictionAllowExit", resourceCulture);
            }
        }
        
        internal static string MinOccupancyMustBeGreaterThan0 {
            get {
                return ResourceManager.GetString("MinOccupancyMustBeGreaterThan0", resourceCulture);
            }
        }
        
        internal static string MinOccupancyViolationStatus {
            get {
                return ResourceManager.GetString("MinOccupancyViolationStatus", resourceCulture);
            }
        }
        
        internal static string MinorRevStatus {
            get {
                return ResourceManager.GetString("MinorRevStatus", resourceCulture);
            }
        }
        
        internal static string MinRandomTime {
            get {
                return ResourceManager.GetString("MinRandomTime", resourceCulture);
            }
        }
        
        internal static string MinRandomTimeDisplay {
            get {
                return ResourceManager.GetString("MinRandomTimeDisplay", resourceCulture);
            }
        }
        
        internal static string MinRandomTimeString {
            get {
                return ResourceManager.GetString("MinRandomTimeString", resourceCulture);
            }
        }
        
        internal static string MinStopTime {
            get {
                return ResourceManager.GetString("MinStopTime", resourceCulture);
            }
        }
        
        internal static string MinStopTimeString {
            get {
                return ResourceManager.GetString("MinStopTimeString", resourceCulture);
            }
        }
        
        internal static string MinSuspendTimeDisplay {
            get {
                return ResourceManager.GetString("MinSuspendTimeDisplay", resourceCulture);
            }
        }
        
        internal static string MinTourTime {
            get {
                return ResourceManager.GetString("MinTourTime", resourceCulture);
            }
        }
        
        internal static string MinTourTimeString {
            get {
                return ResourceManager.GetString("MinTourTimeString", resourceCulture);
            }
        }
        
        internal static string MinutesBetweenSendingDateTime {
            get {
                return ResourceManager.GetString("MinutesBetweenSendingDateTime", resourceCulture);
            }
        }
        
        internal static string MinVersionAssignViaAccessMgmtPortalOnly {
            get {
                return ResourceManager.GetString("MinVersionAssignViaAccessMgmtPortalOnly", resourceCulture);
            }
        }
        
        internal static string MinVersionExpireClearancePerPerson {
            get {
                return ResourceManager.GetString("MinVersionExpireClearancePerPerson", resourceCulture);
            }
        }
        
        internal static string MiscTroublesCountStatus {
            get {
                return ResourceManager.GetString("MiscTroublesCountStatus", resourceCulture);
            }
        }
        
        internal static string MismatchedIPAddressFamilies {
            get {
                return ResourceManager.GetString("MismatchedIPAddressFamilies", resourceCulture);
            }
        }
        
        internal static string MissingTimeSpec {
            get {
                return ResourceManager.GetString("MissingTimeSpec", resourceCulture);
            }
        }
        
        internal static string MiswiredStatus {
            get {
                return ResourceManager.GetString("MiswiredStatus", resourceCulture);
            }
        }
        
        internal static string MobileAlertEvent {
            get {
                return ResourceManager.GetString("MobileAlertEvent", resourceCulture);
            }
        }
        
        internal static string MobileAlertURL {
            get {
                return ResourceManager.GetString("MobileAlertURL", resourceCulture);
            }
        }
        
        internal static string MobileCloudInviteBody {
            get {
                return ResourceManager.GetString("MobileCloudInviteBody", resourceCulture);
            }
        }
        
        internal static string MobileCloudInviteReplyTo {
            get {
                return ResourceManager.GetString("MobileCloudInviteReplyTo", resourceCulture);
            }
        }
        
        internal static string MobileCloudInviteTitle {
            get {
                return ResourceManager.GetString("MobileCloudInviteTitle", resourceCulture);
            }
        }
        
        internal static string MobileDoorsPersonnelDoorExist {
            get {
                return ResourceManager.GetString("MobileDoorsPersonnelDoorExist", resourceCulture);
            }
        }
        
        internal static string MobileDoorsPersonnelFullyPopulated {
            get {
                return ResourceManager.GetString("MobileDoorsPersonnelFullyPopulated", resourceCulture);
            }
        }
        
        internal static string MobileEnrollmentStatus {
            get {
                return ResourceManager.GetString("MobileEnrollmentStatus", resourceCulture);
            }
        }
        
        internal static string MobileEnrollmentStatusWithDate {
            get {
                return ResourceManager.GetString("MobileEnrollmentStatusWithDate", resourceCulture);
            }
        }
        
        internal static string MobileEnrollmentStatusWithDateToolTipText {
            get {
                return ResourceManager.GetString("MobileEnrollmentStatusWithDateToolTipText", resourceCulture);
            }
        }
        
        internal static string MobileKeyDoor1 {
            get {
                return ResourceManager.GetString("MobileKeyDoor1", resourceCulture);
            }
        }
        
        internal static string MobileKeyDoor2 {
            get {
                return ResourceManager.GetString("MobileKeyDoor2", resourceCulture);
            }
        }
        
        internal static string MobileStatusNotRegistered {
            get {
                return ResourceManager.GetString("MobileStatusNotRegistered", resourceCulture);
            }
        }
        
        internal static string ModeChangedMethod {
            get {
                return ResourceManager.GetString("ModeChangedMethod", resourceCulture);
            }
        }
        
        internal static string ModeChangedMethodOccuredTime {
            get {
                return ResourceManager.GetString("ModeChangedMethodOccuredTime", resourceCulture);
            }
        }
        
        internal static string ModeChangedMethodStatus_Card {
            get {
                return ResourceManager.GetString("ModeChangedMethodStatus_Card", resourceCulture);
            }
        }
        
        internal static string ModeChangedMethodStatus_Commmand {
            get {
                return ResourceManager.GetString("ModeChangedMethodStatus_Commmand", resourceCulture);
            }
        }
        
        internal static string ModeChangedMethodStatus_Event {
            get {
                return ResourceManager.GetString("ModeChangedMethodStatus_Event", resourceCulture);
            }
        }
        
        internal static string ModeChangedMethodStatus_KeypadCommand {
            get {
                return ResourceManager.GetString("ModeChangedMethodStatus_KeypadCommand", resourceCulture);
            }
        }
        
        internal static string ModeChangedMethodStatus_None {
            get {
                return ResourceManager.GetString("ModeChangedMethodStatus_None", resourceCulture);
            }
        }
        
        internal static string ModeChangedMethodStatus_Schedule {
            get {
                return ResourceManager.GetString("ModeChangedMethodStatus_Schedule", resourceCulture);
            }
        }
        
        internal static string ModeChangedMethodStatus_Unknown {
            get {
                return ResourceManager.GetString("ModeChangedMethodStatus_Unknown", resourceCulture);
            }
        }
        
        internal static string ModelNumber {
            get {
                return ResourceManager.GetString("ModelNumber", resourceCulture);
            }
        }
        
        internal static string ModeStatus {
            get {
                return ResourceManager.GetString("ModeStatus", resourceCulture);
            }
        }
        
        internal static string ModeStatus_Armed {
            get {
                return ResourceManager.GetString("ModeStatus_Armed", resourceCulture);
            }
        }
        
        internal static string ModeStatus_Disarmed {
            get {
                return ResourceManager.GetString("ModeStatus_Disarmed", resourceCulture);
            }
        }
        
        internal static string ModeStatus_Unknown {
            get {
                return ResourceManager.GetString("ModeStatus_Unknown", resourceCulture);
            }
        }
        
        internal static string ModifyingPersonnelClearancePairNotAllowed {
            get {
                return ResourceManager.GetString("ModifyingPersonnelClearancePairNotAllowed", resourceCulture);
            }
        }
        
        internal static string ModifyingPrimaryNotAllowed {
            get {
                return ResourceManager.GetString("ModifyingPrimaryNotAllowed", resourceCulture);
            }
        }
        
        internal static string MomActive {
            get {
                return ResourceManager.GetString("MomActive", resourceCulture);
            }
        }
        
        internal static string Momentary {
            get {
                return ResourceManager.GetString("Momentary", resourceCulture);
            }
        }
        
        internal static string MomentaryTime {
            get {
                return ResourceManager.GetString("MomentaryTime", resourceCulture);
            }
        }
        
        internal static string MomentaryUnlockStatus {
            get {
                return ResourceManager.GetString("MomentaryUnlockStatus", resourceCulture);
            }
        }
        
        internal static string Monday {
            get {
                return ResourceManager.GetString("Monday", resourceCulture);
            }
        }
        
        internal static string Monitoring {
            get {
                return ResourceManager.GetString("Monitoring", resourceCulture);
            }
        }
        
        internal static string MonitoringInputAddingNotAllowed {
            get {
                return ResourceManager.GetString("MonitoringInputAddingNotAllowed", resourceCulture);
            }
        }
        
        internal static string MonitorState {
            get {
                return ResourceManager.GetString("MonitorState", resourceCulture);
            }
        }
        
        internal static string MonthsOfYear {
            get {
                return ResourceManager.GetString("MonthsOfYear", resourceCulture);
            }
        }
        
        internal static string Motion {
            get {
                return ResourceManager.GetString("Motion", resourceCulture);
            }
        }
        
        internal static string MultipleAdjacentAreaError {
            get {
                return ResourceManager.GetString("MultipleAdjacentAreaError", resourceCulture);
            }
        }
        
        internal static string MultipleFlashingReaderLEDsRotate {
            get {
                return ResourceManager.GetString("MultipleFlashingReaderLEDsRotate", resourceCulture);
            }
        }
        
        internal static string Museum {
            get {
                return ResourceManager.GetString("Museum", resourceCulture);
            }
        }
        
        internal static string MustHave1VisitSiteForNonTemplateCheckinSite {
            get {
                return ResourceManager.GetString("MustHave1VisitSiteForNonTemplateCheckinSite", resourceCulture);
            }
        }
        
        internal static string MustHaveAllActivationExpiration {
            get {
                return ResourceManager.GetString("MustHaveAllActivationExpiration", resourceCulture);
            }
        }
        
        internal static string MustSpecifyDHCPOrIPAddress {
            get {
                return ResourceManager.GetString("MustSpecifyDHCPOrIPAddress", resourceCulture);
            }
        }
        
        internal static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        internal static string NameFormat {
            get {
                return ResourceManager.GetString("NameFormat", resourceCulture);
            }
        }
        
        internal static string NameIsBlank {
            get {
                return ResourceManager.GetString("NameIsBlank", resourceCulture);
            }
        }
        
        internal static string NameTooLong {
            get {
                return ResourceManager.GetString("NameTooLong", resourceCulture);
            }
        }
        
        internal static string NameToolTipText {
            get {
                return ResourceManager.GetString("NameToolTipText", resourceCulture);
            }
        }
        
        internal static string NameValueTooLong {
            get {
                return ResourceManager.GetString("NameValueTooLong", resourceCulture);
            }
        }
        
        internal static string NATAddressUse {
            get {
                return ResourceManager.GetString("NATAddressUse", resourceCulture);
            }
        }
        
        internal static string NATIPAddress {
            get {
                return ResourceManager.GetString("NATIPAddress", resourceCulture);
            }
        }
        
        internal static string NATIPAddressToolTipText {
            get {
                return ResourceManager.GetString("NATIPAddressToolTipText", resourceCulture);
            }
        }
        
        internal static string NeedMsgLog {
            get {
                return ResourceManager.GetString("NeedMsgLog", resourceCulture);
            }
        }
        
        internal static string NetBIOSName {
            get {
                return ResourceManager.GetString("NetBIOSName", resourceCulture);
            }
        }
        
        internal static string NetworkFailStatus {
            get {
                return ResourceManager.GetString("NetworkFailStatus", resourceCulture);
            }
        }
        
        internal static string NetworkNodeTroublesCountStatus {
            get {
                return ResourceManager.GetString("NetworkNodeTroublesCountStatus", resourceCulture);
            }
        }
        
        internal static string NetworkStyle7Or4Status {
            get {
                return ResourceManager.GetString("NetworkStyle7Or4Status", resourceCulture);
            }
        }
        
        internal static string NEW {
            get {
                return ResourceManager.GetString("NEW", resourceCulture);
            }
        }
        
        internal static string NewFirmwareVersion {
            get {
                return ResourceManager.GetString("NewFirmwareVersion", resourceCulture);
            }
        }
        
        internal static string NewMinCHUIDLength {
            get {
                return ResourceManager.GetString("NewMinCHUIDLength", resourceCulture);
            }
        }
        
        internal static string NextAutoGenPersonID {
            get {
                return ResourceManager.GetString("NextAutoGenPersonID", resourceCulture);
            }
        }
        
        internal static string NextCardTime {
            get {
                return ResourceManager.GetString("NextCardTime", resourceCulture);
            }
        }
        
        internal static string NextReviewDate {
            get {
                return ResourceManager.GetString("NextReviewDate", resourceCulture);
            }
        }
        
        internal static string NextReviewDateCannotBeEmptyIfReviewScheduleIDSpecified {
            get {
                return ResourceManager.GetString("NextReviewDateCannotBeEmptyIfReviewScheduleIDSpecified", resourceCulture);
            }
        }
        
        internal static string NextReviewDateCannotBeInPast {
            get {
                return ResourceManager.GetString("NextReviewDateCannotBeInPast", resourceCulture);
            }
        }
        
        internal static string NextReviewDateViewable {
            get {
                return ResourceManager.GetString("NextReviewDateViewable", resourceCulture);
            }
        }
        
        internal static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        internal static string NoArmingInputSelected {
            get {
                return ResourceManager.GetString("NoArmingInputSelected", resourceCulture);
            }
        }
        
        internal static string NoArmingPersonnelGroupSelected {
            get {
                return ResourceManager.GetString("NoArmingPersonnelGroupSelected", resourceCulture);
            }
        }
        
        internal static string NoAuditing {
            get {
                return ResourceManager.GetString("NoAuditing", resourceCulture);
            }
        }
        
        internal static string NoCustomClearanceSelection {
            get {
                return ResourceManager.GetString("NoCustomClearanceSelection", resourceCulture);
            }
        }
        
        internal static string NoCustomPersonnelSelection {
            get {
                return ResourceManager.GetString("NoCustomPersonnelSelection", resourceCulture);
            }
        }
        
        internal static string NodeAddress {
            get {
                return ResourceManager.GetString("NodeAddress", resourceCulture);
            }
        }
        
        internal static string NodeAddressNotUnique {
            get {
                return ResourceManager.GetString("NodeAddressNotUnique", resourceCulture);
            }
        }
        
        internal static string NodeAddressOutOfRange {
            get {
                return ResourceManager.GetString("NodeAddressOutOfRange", resourceCulture);
            }
        }
        
        internal static string NodeInitFailureStatus {
            get {
                return ResourceManager.GetString("NodeInitFailureStatus", resourceCulture);
            }
        }
        
        internal static string NodeMissingTroubleStatus {
            get {
                return ResourceManager.GetString("NodeMissingTroubleStatus", resourceCulture);
            }
        }
        
        internal static string NodeTypeStatus {
            get {
                return ResourceManager.GetString("NodeTypeStatus", resourceCulture);
            }
        }
        
        internal static string NoDHCPAndIPAddress {
            get {
                return ResourceManager.GetString("NoDHCPAndIPAddress", resourceCulture);
            }
        }
        
        internal static string NoDisarmingInputSelected {
            get {
                return ResourceManager.GetString("NoDisarmingInputSelected", resourceCulture);
            }
        }
        
        internal static string NoDisarmingPersonnelGroupSelected {
            get {
                return ResourceManager.GetString("NoDisarmingPersonnelGroupSelected", resourceCulture);
            }
        }
        
        internal static string NoDoorGroup {
            get {
                return ResourceManager.GetString("NoDoorGroup", resourceCulture);
            }
        }
        
        internal static string NoDoorOrElevatorAssigned {
            get {
                return ResourceManager.GetString("NoDoorOrElevatorAssigned", resourceCulture);
            }
        }
        
        internal static string NoDuplicateGuardTourSchedules {
            get {
                return ResourceManager.GetString("NoDuplicateGuardTourSchedules", resourceCulture);
            }
        }
        
        internal static string NoEnableWithoutDisable {
            get {
                return ResourceManager.GetString("NoEnableWithoutDisable", resourceCulture);
            }
        }
        
        internal static string NoEvent {
            get {
                return ResourceManager.GetString("NoEvent", resourceCulture);
            }
        }
        
        internal static string NoFirstStopTime {
            get {
                return ResourceManager.GetString("NoFirstStopTime", resourceCulture);
            }
        }
        
        internal static string NoFloorAssignedToElevator {
            get {
                return ResourceManager.GetString("NoFloorAssignedToElevator", resourceCulture);
            }
        }
        
        internal static string NoGlobalSupervisionInVersion {
            get {
                return ResourceManager.GetString("NoGlobalSupervisionInVersion", resourceCulture);
            }
        }
        
        internal static string NoGuardStopName {
            get {
                return ResourceManager.GetString("NoGuardStopName", resourceCulture);
            }
        }
        
        internal static string NoGuardTourName {
            get {
                return ResourceManager.GetString("NoGuardTourName", resourceCulture);
            }
        }
        
        internal static string NoInputForButton {
            get {
                return ResourceManager.GetString("NoInputForButton", resourceCulture);
            }
        }
        
        internal static string NoMorethan1IPACMDoorForThisController {
            get {
                return ResourceManager.GetString("NoMorethan1IPACMDoorForThisController", resourceCulture);
            }
        }
        
        internal static string NoMorethan1IPACMDoorForThisIPACMBoard {
            get {
                return ResourceManager.GetString("NoMorethan1IPACMDoorForThisIPACMBoard", resourceCulture);
            }
        }
        
        internal static string NonAlarmInputReportFlag {
            get {
                return ResourceManager.GetString("NonAlarmInputReportFlag", resourceCulture);
            }
        }
        
        internal static string NoNameValue {
            get {
                return ResourceManager.GetString("NoNameValue", resourceCulture);
            }
        }
        
        internal static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
        
        internal static string NoNewISC {
            get {
                return ResourceManager.GetString("NoNewISC", resourceCulture);
            }
        }
        
        internal static string NonScheduleDialInterval {
            get {
                return ResourceManager.GetString("NonScheduleDialInterval", resourceCulture);
            }
        }
        
        internal static string NonUniqueCHUID {
            get {
                return ResourceManager.GetString("NonUniqueCHUID", resourceCulture);
            }
        }
        
        internal static string NonUniqueCHUIDBySmartID {
            get {
                return ResourceManager.GetString("NonUniqueCHUIDBySmartID", resourceCulture);
            }
        }
        
        internal static string NoOfRecordsExported {
            get {
                return ResourceManager.GetString("NoOfRecordsExported", resourceCulture);
            }
        }
        
        internal static string NoOfRecordsImported {
            get {
                return ResourceManager.GetString("NoOfRecordsImported", resourceCulture);
            }
        }
        
        internal static string NoOutputAssigned {
            get {
                return ResourceManager.GetString("NoOutputAssigned", resourceCulture);
            }
        }
        
        internal static string NoOutputForButton {
            get {
                return ResourceManager.GetString("NoOutputForButton", resourceCulture);
            }
        }
        
        internal static string NoPCMCIAAndIPAddress {
            get {
                return ResourceManager.GetString("NoPCMCIAAndIPAddress", resourceCulture);
            }
        }
        
        internal static string NoPermissionCHUIDFormat {
            get {
                return ResourceManager.GetString("NoPermissionCHUIDFormat", resourceCulture);
            }
        }
        
        internal static string NoPersonnelGroup {
            get {
                return ResourceManager.GetString("NoPersonnelGroup", resourceCulture);
            }
        }
        
        internal static string NoPrivilege {
            get {
                return ResourceManager.GetString("NoPrivilege", resourceCulture);
            }
        }
        
        internal static string NoPrivilegeForAddCredential {
            get {
                return ResourceManager.GetString("NoPrivilegeForAddCredential", resourceCulture);
            }
        }
        
        internal static string NoPrivilegeForAssignClearances {
            get {
                return ResourceManager.GetString("NoPrivilegeForAssignClearances", resourceCulture);
            }
        }
        
        internal static string NoPrivToChangeFromPartition {
            get {
                return ResourceManager.GetString("NoPrivToChangeFromPartition", resourceCulture);
            }
        }
        
        internal static string NoPrivToChangeToPartition {
            get {
                return ResourceManager.GetString("NoPrivToChangeToPartition", resourceCulture);
            }
        }
        
        internal static string NoRequestClearanceSelection {
            get {
                return ResourceManager.GetString("NoRequestClearanceSelection", resourceCulture);
            }
        }
        
        internal static string NormallyEnergized {
            get {
                return ResourceManager.GetString("NormallyEnergized", resourceCulture);
            }
        }
        
        internal static string NormalMode {
            get {
                return ResourceManager.GetString("NormalMode", resourceCulture);
            }
        }
        
        internal static string NormalModeBiometrics {
            get {
                return ResourceManager.GetString("NormalModeBiometrics", resourceCulture);
            }
        }
        
        internal static string NormalModeBiometricsToolTipText {
            get {
                return ResourceManager.GetString("NormalModeBiometricsToolTipText", resourceCulture);
            }
        }
        
        internal static string NormalModeCAK {
            get {
                return ResourceManager.GetString("NormalModeCAK", resourceCulture);
            }
        }
        
        internal static string NormalModeCAKToolTipText {
            get {
                return ResourceManager.GetString("NormalModeCAKToolTipText", resourceCulture);
            }
        }
        
        internal static string NormalModeCardPIN {
            get {
                return ResourceManager.GetString("NormalModeCardPIN", resourceCulture);
            }
        }
        
        internal static string NormalModeCardPINToolTipText {
            get {
                return ResourceManager.GetString("NormalModeCardPINToolTipText", resourceCulture);
            }
        }
        
        internal static string NormalModeCHUID {
            get {
                return ResourceManager.GetString("NormalModeCHUID", resourceCulture);
            }
        }
        
        internal static string NormalModeCHUIDToolTipText {
            get {
                return ResourceManager.GetString("NormalModeCHUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string NormalModePAK {
            get {
                return ResourceManager.GetString("NormalModePAK", resourceCulture);
            }
        }
        
        internal static string NormalModePAKToolTipText {
            get {
                return ResourceManager.GetString("NormalModePAKToolTipText", resourceCulture);
            }
        }
        
        internal static string NoScheduleAssignedToDoor {
            get {
                return ResourceManager.GetString("NoScheduleAssignedToDoor", resourceCulture);
            }
        }
        
        internal static string NotAllowedToChangeAccesType {
            get {
                return ResourceManager.GetString("NotAllowedToChangeAccesType", resourceCulture);
            }
        }
        
        internal static string NotAnISCProperty {
            get {
                return ResourceManager.GetString("NotAnISCProperty", resourceCulture);
            }
        }
        
        internal static string NotAniSTARProperty {
            get {
                return ResourceManager.GetString("NotAniSTARProperty", resourceCulture);
            }
        }
        
        internal static string NotAProperty {
            get {
                return ResourceManager.GetString("NotAProperty", resourceCulture);
            }
        }
        
        internal static string NotChangeableOSDPMessageBeepPatternInvalidValue {
            get {
                return ResourceManager.GetString("NotChangeableOSDPMessageBeepPatternInvalidValue", resourceCulture);
            }
        }
        
        internal static string NotChangeableOSDPMessageLEDColor1InvalidValue {
            get {
                return ResourceManager.GetString("NotChangeableOSDPMessageLEDColor1InvalidValue", resourceCulture);
            }
        }
        
        internal static string NotChangeableOSDPMessageLEDColor2InvalidValue {
            get {
                return ResourceManager.GetString("NotChangeableOSDPMessageLEDColor2InvalidValue", resourceCulture);
            }
        }
        
        internal static string NotChangeableOSDPMessageLEDPatternInvalidValue {
            get {
                return ResourceManager.GetString("NotChangeableOSDPMessageLEDPatternInvalidValue", resourceCulture);
            }
        }
        
        internal static string Noticed {
            get {
                return ResourceManager.GetString("Noticed", resourceCulture);
            }
        }
        
        internal static string NotificationKey {
            get {
                return ResourceManager.GetString("NotificationKey", resourceCulture);
            }
        }
        
        internal static string NotificationObject {
            get {
                return ResourceManager.GetString("NotificationObject", resourceCulture);
            }
        }
        
        internal static string Notify {
            get {
                return ResourceManager.GetString("Notify", resourceCulture);
            }
        }
        
        internal static string NotifyGroupID {
            get {
                return ResourceManager.GetString("NotifyGroupID", resourceCulture);
            }
        }
        
        internal static string NotifyGroupKey {
            get {
                return ResourceManager.GetString("NotifyGroupKey", resourceCulture);
            }
        }
        
        internal static string NotifyGuard {
            get {
                return ResourceManager.GetString("NotifyGuard", resourceCulture);
            }
        }
        
        internal static string NotifyGuardToolTipText {
            get {
                return ResourceManager.GetString("NotifyGuardToolTipText", resourceCulture);
            }
        }
        
        internal static string NotifyKey {
            get {
                return ResourceManager.GetString("NotifyKey", resourceCulture);
            }
        }
        
        internal static string NotifyToolTipText {
            get {
                return ResourceManager.GetString("NotifyToolTipText", resourceCulture);
            }
        }
        
        internal static string NotReachedOnTime {
            get {
                return ResourceManager.GetString("NotReachedOnTime", resourceCulture);
            }
        }
        
        internal static string NotStartedOnTime {
            get {
                return ResourceManager.GetString("NotStartedOnTime", resourceCulture);
            }
        }
        
        internal static string NoVisitName {
            get {
                return ResourceManager.GetString("NoVisitName", resourceCulture);
            }
        }
        
        internal static string NullAggregate {
            get {
                return ResourceManager.GetString("NullAggregate", resourceCulture);
            }
        }
        
        internal static string Number {
            get {
                return ResourceManager.GetString("Number", resourceCulture);
            }
        }
        
        internal static string NumberApcSimultaneousPersonnelDownload {
            get {
                return ResourceManager.GetString("NumberApcSimultaneousPersonnelDownload", resourceCulture);
            }
        }
        
        internal static string NumberDaysForEntireJournal {
            get {
                return ResourceManager.GetString("NumberDaysForEntireJournal", resourceCulture);
            }
        }
        
        internal static string NumberISCSimultaneousDownloading {
            get {
                return ResourceManager.GetString("NumberISCSimultaneousDownloading", resourceCulture);
            }
        }
        
        internal static string NumberiStarSimultaneousRegularPersonnelDownloading {
            get {
                return ResourceManager.GetString("NumberiStarSimultaneousRegularPersonnelDownloading", resourceCulture);
            }
        }
        
        internal static string NumberNotValid {
            get {
                return ResourceManager.GetString("NumberNotValid", resourceCulture);
            }
        }
        
        internal static string NumberOfACMStatus {
            get {
                return ResourceManager.GetString("NumberOfACMStatus", resourceCulture);
            }
        }
        
        internal static string NumberOfDaysToStore {
            get {
                return ResourceManager.GetString("NumberOfDaysToStore", resourceCulture);
            }
        }
        
        internal static string NumberOfDaysToStoreInAudit {
            get {
                return ResourceManager.GetString("NumberOfDaysToStoreInAudit", resourceCulture);
            }
        }
        
        internal static string NumberOfDaysToStoreInJournal {
            get {
                return ResourceManager.GetString("NumberOfDaysToStoreInJournal", resourceCulture);
            }
        }
    }
}
