namespace LanneDex.NextGen.Common.SecurityObjects.Properties {
    using System;
    
    
    internal partial class Resources {

        internal static string AccessRequestSiteRequesterPartitionMustBeLocalToSASOrGlobal {
            get {
                return ResourceManager.GetString("AccessRequestSiteRequesterPartitionMustBeLocalToSASOrGlobal", resourceCulture);
            }
        }
        
        internal static string AccessRequestSiteRequesterPersonnelMustBeLocalToSASOrGlobal {
            get {
                return ResourceManager.GetString("AccessRequestSiteRequesterPersonnelMustBeLocalToSASOrGlobal", resourceCulture);
            }
        }
        
        internal static string AccessRequestSiteRequestorMode_AnyRequestor {
            get {
                return ResourceManager.GetString("AccessRequestSiteRequestorMode_AnyRequestor", resourceCulture);
            }
        }
        
        internal static string AccessRequestSiteRequestorMode_AnyRequestorFromSitePartition {
            get {
                return ResourceManager.GetString("AccessRequestSiteRequestorMode_AnyRequestorFromSitePartition", resourceCulture);
            }
        }
        
        internal static string AccessRequestSiteRequestorMode_CustomRequestorList {
            get {
                return ResourceManager.GetString("AccessRequestSiteRequestorMode_CustomRequestorList", resourceCulture);
            }
        }
        
        internal static string AccessRequestSiteRequestorMode_Unknown {
            get {
                return ResourceManager.GetString("AccessRequestSiteRequestorMode_Unknown", resourceCulture);
            }
        }
        
        internal static string AccessRequestSiteRequestorModeToolTipText {
            get {
                return ResourceManager.GetString("AccessRequestSiteRequestorModeToolTipText", resourceCulture);
            }
        }
        
        internal static string AccessRequestSiteRequestorPair {
            get {
                return ResourceManager.GetString("AccessRequestSiteRequestorPair", resourceCulture);
            }
        }
        
        internal static string AccessRequestSiteRequestorPairAccessRequestSiteIDToolTipText {
            get {
                return ResourceManager.GetString("AccessRequestSiteRequestorPairAccessRequestSiteIDToolTipText", resourceCulture);
            }
        }
        
        internal static string AccessRequestSiteRequestorPairDescription {
            get {
                return ResourceManager.GetString("AccessRequestSiteRequestorPairDescription", resourceCulture);
            }
        }
        
        internal static string AccessRequestSiteRequestorPairObjectIDToolTipText {
            get {
                return ResourceManager.GetString("AccessRequestSiteRequestorPairObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string AccessRequestSiteRequestorPairRequestorIDToolTipText {
            get {
                return ResourceManager.GetString("AccessRequestSiteRequestorPairRequestorIDToolTipText", resourceCulture);
            }
        }
        
        internal static string AccessRequestSiteRequestorPairRequestorPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("AccessRequestSiteRequestorPairRequestorPartitionIDToolTipText", resourceCulture);
            }
        }
        
        internal static string AccessRequestSiteRequestUDFFieldList {
            get {
                return ResourceManager.GetString("AccessRequestSiteRequestUDFFieldList", resourceCulture);
            }
        }
        
        internal static string AccessRequestSiteTemplateToolTipText {
            get {
                return ResourceManager.GetString("AccessRequestSiteTemplateToolTipText", resourceCulture);
            }
        }
        
        internal static string AccessRequestStates_Active {
            get {
                return ResourceManager.GetString("AccessRequestStates_Active", resourceCulture);
            }
        }
        
        internal static string AccessRequestStates_Approved {
            get {
                return ResourceManager.GetString("AccessRequestStates_Approved", resourceCulture);
            }
        }
        
        internal static string AccessRequestStates_Draft {
            get {
                return ResourceManager.GetString("AccessRequestStates_Draft", resourceCulture);
            }
        }
        
        internal static string AccessRequestStates_Expired {
            get {
                return ResourceManager.GetString("AccessRequestStates_Expired", resourceCulture);
            }
        }
        
        internal static string AccessRequestStates_None {
            get {
                return ResourceManager.GetString("AccessRequestStates_None", resourceCulture);
            }
        }
        
        internal static string AccessRequestStates_Pending {
            get {
                return ResourceManager.GetString("AccessRequestStates_Pending", resourceCulture);
            }
        }
        
        internal static string AccessRequestStates_Rejected {
            get {
                return ResourceManager.GetString("AccessRequestStates_Rejected", resourceCulture);
            }
        }
        
        internal static string AccessRequestStates_Renewed {
            get {
                return ResourceManager.GetString("AccessRequestStates_Renewed", resourceCulture);
            }
        }
        
        internal static string AccessRequestStates_Revoked {
            get {
                return ResourceManager.GetString("AccessRequestStates_Revoked", resourceCulture);
            }
        }
        
        internal static string AccessRequestStates_SoonToExpire {
            get {
                return ResourceManager.GetString("AccessRequestStates_SoonToExpire", resourceCulture);
            }
        }
        
        internal static string AccessRevocationNotificationSubj {
            get {
                return ResourceManager.GetString("AccessRevocationNotificationSubj", resourceCulture);
            }
        }
        
        internal static string AccessSiteValueIsInvalid {
            get {
                return ResourceManager.GetString("AccessSiteValueIsInvalid", resourceCulture);
            }
        }
        
        internal static string AccessSoonToExpireNotificationSubj {
            get {
                return ResourceManager.GetString("AccessSoonToExpireNotificationSubj", resourceCulture);
            }
        }
        
        internal static string AccessType {
            get {
                return ResourceManager.GetString("AccessType", resourceCulture);
            }
        }
        
        internal static string AccessTypeMustBeCardOnly {
            get {
                return ResourceManager.GetString("AccessTypeMustBeCardOnly", resourceCulture);
            }
        }
        
        internal static string AccessTypeMustBePINOnly {
            get {
                return ResourceManager.GetString("AccessTypeMustBePINOnly", resourceCulture);
            }
        }
        
        internal static string AccessTypeNotValid {
            get {
                return ResourceManager.GetString("AccessTypeNotValid", resourceCulture);
            }
        }
        
        internal static string ACFailTroubleStatus {
            get {
                return ResourceManager.GetString("ACFailTroubleStatus", resourceCulture);
            }
        }
        
        internal static string AckAlwaysClears {
            get {
                return ResourceManager.GetString("AckAlwaysClears", resourceCulture);
            }
        }
        
        internal static string Acknowledged {
            get {
                return ResourceManager.GetString("Acknowledged", resourceCulture);
            }
        }
        
        internal static string AcknowledgedStatus_Acknowledged {
            get {
                return ResourceManager.GetString("AcknowledgedStatus_Acknowledged", resourceCulture);
            }
        }
        
        internal static string AcknowledgedStatus_OverDue {
            get {
                return ResourceManager.GetString("AcknowledgedStatus_OverDue", resourceCulture);
            }
        }
        
        internal static string AcknowledgedStatus_Unknown {
            get {
                return ResourceManager.GetString("AcknowledgedStatus_Unknown", resourceCulture);
            }
        }
        
        internal static string ACPowerStatus {
            get {
                return ResourceManager.GetString("ACPowerStatus", resourceCulture);
            }
        }
        
        internal static string Action {
            get {
                return ResourceManager.GetString("Action", resourceCulture);
            }
        }
        
        internal static string ActionAssembly {
            get {
                return ResourceManager.GetString("ActionAssembly", resourceCulture);
            }
        }
        
        internal static string ActionConfig {
            get {
                return ResourceManager.GetString("ActionConfig", resourceCulture);
            }
        }
        
        internal static string ActionID {
            get {
                return ResourceManager.GetString("ActionID", resourceCulture);
            }
        }
        
        internal static string ActionItemDescription {
            get {
                return ResourceManager.GetString("ActionItemDescription", resourceCulture);
            }
        }
        
        internal static string ActionItems {
            get {
                return ResourceManager.GetString("ActionItems", resourceCulture);
            }
        }
        
        internal static string ActionSourceType {
            get {
                return ResourceManager.GetString("ActionSourceType", resourceCulture);
            }
        }
        
        internal static string ActionTargetType {
            get {
                return ResourceManager.GetString("ActionTargetType", resourceCulture);
            }
        }
        
        internal static string ActionTargetTypeToolTipText {
            get {
                return ResourceManager.GetString("ActionTargetTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string ActionType {
            get {
                return ResourceManager.GetString("ActionType", resourceCulture);
            }
        }
        
        internal static string ActionTypeString {
            get {
                return ResourceManager.GetString("ActionTypeString", resourceCulture);
            }
        }
        
        internal static string ActionTypeStringToolTipText {
            get {
                return ResourceManager.GetString("ActionTypeStringToolTipText", resourceCulture);
            }
        }
        
        internal static string ActivateEvent {
            get {
                return ResourceManager.GetString("ActivateEvent", resourceCulture);
            }
        }
        
        internal static string ActivateEventKey {
            get {
                return ResourceManager.GetString("ActivateEventKey", resourceCulture);
            }
        }
        
        internal static string ActivateOnSupervision {
            get {
                return ResourceManager.GetString("ActivateOnSupervision", resourceCulture);
            }
        }
        
        internal static string ActivateText {
            get {
                return ResourceManager.GetString("ActivateText", resourceCulture);
            }
        }
        
        internal static string ActivateUntilOverdue {
            get {
                return ResourceManager.GetString("ActivateUntilOverdue", resourceCulture);
            }
        }
        
        internal static string ActivationDate {
            get {
                return ResourceManager.GetString("ActivationDate", resourceCulture);
            }
        }
        
        internal static string ActivationDateEqExpirationDate {
            get {
                return ResourceManager.GetString("ActivationDateEqExpirationDate", resourceCulture);
            }
        }
        
        internal static string ActivationDateGtExpirationDate {
            get {
                return ResourceManager.GetString("ActivationDateGtExpirationDate", resourceCulture);
            }
        }
        
        internal static string ActivationDateMustNotBeNull {
            get {
                return ResourceManager.GetString("ActivationDateMustNotBeNull", resourceCulture);
            }
        }
        
        internal static string ActivationDateTime {
            get {
                return ResourceManager.GetString("ActivationDateTime", resourceCulture);
            }
        }
        
        internal static string ActivationDateTooEarly {
            get {
                return ResourceManager.GetString("ActivationDateTooEarly", resourceCulture);
            }
        }
        
        internal static string ActivationDateTooLate {
            get {
                return ResourceManager.GetString("ActivationDateTooLate", resourceCulture);
            }
        }
        
        internal static string ActivationDateViewable {
            get {
                return ResourceManager.GetString("ActivationDateViewable", resourceCulture);
            }
        }
        
        internal static string ActivationDelay {
            get {
                return ResourceManager.GetString("ActivationDelay", resourceCulture);
            }
        }
        
        internal static string Active {
            get {
                return ResourceManager.GetString("Active", resourceCulture);
            }
        }
        
        internal static string ActiveMode {
            get {
                return ResourceManager.GetString("ActiveMode", resourceCulture);
            }
        }
        
        internal static string ActivePrivilegeID {
            get {
                return ResourceManager.GetString("ActivePrivilegeID", resourceCulture);
            }
        }
        
        internal static string ActiveReasonStatus {
            get {
                return ResourceManager.GetString("ActiveReasonStatus", resourceCulture);
            }
        }
        
        internal static string ActiveScheduleID {
            get {
                return ResourceManager.GetString("ActiveScheduleID", resourceCulture);
            }
        }
        
        internal static string ActiveStateStatus {
            get {
                return ResourceManager.GetString("ActiveStateStatus", resourceCulture);
            }
        }
        
        internal static string ActiveStatus {
            get {
                return ResourceManager.GetString("ActiveStatus", resourceCulture);
            }
        }

        internal static string ActivityViewer {
            get {
                return ResourceManager.GetString("ActivityViewer", resourceCulture);
            }
        }
        
        internal static string ActivityViewerDescription {
            get {
                return ResourceManager.GetString("ActivityViewerDescription", resourceCulture);
            }
        }
        
        internal static string ActualBoardTypeStatus {
            get {
                return ResourceManager.GetString("ActualBoardTypeStatus", resourceCulture);
            }
        }
        
        internal static string ADAPINExempt {
            get {
                return ResourceManager.GetString("ADAPINExempt", resourceCulture);
            }
        }
        
        internal static string AddingOfCHUIDFormatsNotAllowed {
            get {
                return ResourceManager.GetString("AddingOfCHUIDFormatsNotAllowed", resourceCulture);
            }
        }
        
        internal static string AddingOfClearanceNotAllowedWithoutRequest {
            get {
                return ResourceManager.GetString("AddingOfClearanceNotAllowedWithoutRequest", resourceCulture);
            }
        }
        
        internal static string AddingOfClearancesNotAllowed {
            get {
                return ResourceManager.GetString("AddingOfClearancesNotAllowed", resourceCulture);
            }
        }
        
        internal static string AddingOfCredentialsNotAllowed {
            get {
                return ResourceManager.GetString("AddingOfCredentialsNotAllowed", resourceCulture);
            }
        }
        
        internal static string AddingOfDoorNotAllowed {
            get {
                return ResourceManager.GetString("AddingOfDoorNotAllowed", resourceCulture);
            }
        }
        
        internal static string AddingOfPortraitsNotAllowed {
            get {
                return ResourceManager.GetString("AddingOfPortraitsNotAllowed", resourceCulture);
            }
        }
        
        internal static string Address {
            get {
                return ResourceManager.GetString("Address", resourceCulture);
            }
        }
        
        internal static string AddressHexValue {
            get {
                return ResourceManager.GetString("AddressHexValue", resourceCulture);
            }
        }
        
        internal static string AddTimeStamp {
            get {
                return ResourceManager.GetString("AddTimeStamp", resourceCulture);
            }
        }
        
        internal static string AdjacentAreaError {
            get {
                return ResourceManager.GetString("AdjacentAreaError", resourceCulture);
            }
        }
        
        internal static string AdjacentAreaID {
            get {
                return ResourceManager.GetString("AdjacentAreaID", resourceCulture);
            }
        }
        
        internal static string AdjacentAreaKey {
            get {
                return ResourceManager.GetString("AdjacentAreaKey", resourceCulture);
            }
        }
        
        internal static string AdjacentAreaKeyToolTipText {
            get {
                return ResourceManager.GetString("AdjacentAreaKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string AdjacentClusterAreaSameCluster {
            get {
                return ResourceManager.GetString("AdjacentClusterAreaSameCluster", resourceCulture);
            }
        }
        
        internal static string AdjustFrameRate {
            get {
                return ResourceManager.GetString("AdjustFrameRate", resourceCulture);
            }
        }

        internal static string AdjustFrameRateEnum_Unknown {
            get {
                return ResourceManager.GetString("AdjustFrameRateEnum_Unknown", resourceCulture);
            }
        }
        
        internal static string AdjustFrameRateEnum_Value0 {
            get {
                return ResourceManager.GetString("AdjustFrameRateEnum_Value0", resourceCulture);
            }
        }
        
        internal static string AdjustFrameRateEnum_Value1 {
            get {
                return ResourceManager.GetString("AdjustFrameRateEnum_Value1", resourceCulture);
            }
        }
        
        internal static string AdjustFrameRateEnum_Value2 {
            get {
                return ResourceManager.GetString("AdjustFrameRateEnum_Value2", resourceCulture);
            }
        }
        
        internal static string AdjustFrameRateEnum_Value3 {
            get {
                return ResourceManager.GetString("AdjustFrameRateEnum_Value3", resourceCulture);
            }
        }
        
        internal static string AdjustFrameRateEnum_Value4 {
            get {
                return ResourceManager.GetString("AdjustFrameRateEnum_Value4", resourceCulture);
            }
        }
        
        internal static string AdjustFrameRateEnum_Value5 {
            get {
                return ResourceManager.GetString("AdjustFrameRateEnum_Value5", resourceCulture);
            }
        }
        
        internal static string AdjustFrameRateEnum_Value6 {
            get {
                return ResourceManager.GetString("AdjustFrameRateEnum_Value6", resourceCulture);
            }
        }
        
        internal static string AdmitStatus {
            get {
                return ResourceManager.GetString("AdmitStatus", resourceCulture);
            }
        }
        
        internal static string AdmitUID1 {
            get {
                return ResourceManager.GetString("AdmitUID1", resourceCulture);
            }
        }
        
        internal static string AdmitUID2 {
            get {
                return ResourceManager.GetString("AdmitUID2", resourceCulture);
            }
        }
        
        internal static string Advanced {
            get {
                return ResourceManager.GetString("Advanced", resourceCulture);
            }
        }
        
        internal static string AdvancedDoorAlarmState_Active {
            get {
                return ResourceManager.GetString("AdvancedDoorAlarmState_Active", resourceCulture);
            }
        }
        
        internal static string AdvancedDoorAlarmState_Secure {
            get {
                return ResourceManager.GetString("AdvancedDoorAlarmState_Secure", resourceCulture);
            }
        }
        
        internal static string AdvancedDoorAlarmState_Unknown {
            get {
                return ResourceManager.GetString("AdvancedDoorAlarmState_Unknown", resourceCulture);
            }
        }
        
        internal static string AdvancedDoorAlarmStatus_Disable {
            get {
                return ResourceManager.GetString("AdvancedDoorAlarmStatus_Disable", resourceCulture);
            }
        }
        
        internal static string AdvancedDoorAlarmStatus_Enable {
            get {
                return ResourceManager.GetString("AdvancedDoorAlarmStatus_Enable", resourceCulture);
            }
        }
        
        internal static string AdvancedDoorAlarmStatus_Unknown {
            get {
                return ResourceManager.GetString("AdvancedDoorAlarmStatus_Unknown", resourceCulture);
            }
        }
        
        internal static string AfterHoursAPExempt {
            get {
                return ResourceManager.GetString("AfterHoursAPExempt", resourceCulture);
            }
        }
        
        internal static string AfterHoursGroupID {
            get {
                return ResourceManager.GetString("AfterHoursGroupID", resourceCulture);
            }
        }
        
        internal static string AfterHoursGroupIDToolTipText {
            get {
                return ResourceManager.GetString("AfterHoursGroupIDToolTipText", resourceCulture);
            }
        }
        
        internal static string AfterHoursGroupObjectKey {
            get {
                return ResourceManager.GetString("AfterHoursGroupObjectKey", resourceCulture);
            }
        }
        
        internal static string AfterHoursGroupObjectKeyToolTipText {
            get {
                return ResourceManager.GetString("AfterHoursGroupObjectKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string AfterHoursReaderGroup {
            get {
                return ResourceManager.GetString("AfterHoursReaderGroup", resourceCulture);
            }
        }
        
        internal static string AfterHoursReaderGroupDescription {
            get {
                return ResourceManager.GetString("AfterHoursReaderGroupDescription", resourceCulture);
            }
        }
        
        internal static string AfterHoursScheduleID {
            get {
                return ResourceManager.GetString("AfterHoursScheduleID", resourceCulture);
            }
        }
        
        internal static string AfterHoursScheduleIDToolTipText {
            get {
                return ResourceManager.GetString("AfterHoursScheduleIDToolTipText", resourceCulture);
            }
        }
        
        internal static string AfterHoursScheduleObjectKey {
            get {
                return ResourceManager.GetString("AfterHoursScheduleObjectKey", resourceCulture);
            }
        }
        
        internal static string AfterHoursScheduleObjectKeyToolTipText {
            get {
                return ResourceManager.GetString("AfterHoursScheduleObjectKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string AgencyCode {
            get {
                return ResourceManager.GetString("AgencyCode", resourceCulture);
            }
        }
        
        internal static string Aggregate {
            get {
                return ResourceManager.GetString("Aggregate", resourceCulture);
            }
        }
        
        internal static string AHReaderNeedsGroup {
            get {
                return ResourceManager.GetString("AHReaderNeedsGroup", resourceCulture);
            }
        }
        
        internal static string AHReaderNeedsSchedule {
            get {
                return ResourceManager.GetString("AHReaderNeedsSchedule", resourceCulture);
            }
        }
        
        internal static string AHReaderNotElevator {
            get {
                return ResourceManager.GetString("AHReaderNotElevator", resourceCulture);
            }
        }
        
        internal static string AHRGroupCannotBeTemplate {
            get {
                return ResourceManager.GetString("AHRGroupCannotBeTemplate", resourceCulture);
            }
        }
        
        internal static string AHRGroupMemberExcludeEnabling {
            get {
                return ResourceManager.GetString("AHRGroupMemberExcludeEnabling", resourceCulture);
            }
        }
        
        internal static string AHRGroupMembersUniqueness {
            get {
                return ResourceManager.GetString("AHRGroupMembersUniqueness", resourceCulture);
            }
        }
        
        internal static string AHRGroupMemberWrongTimezone {
            get {
                return ResourceManager.GetString("AHRGroupMemberWrongTimezone", resourceCulture);
            }
        }
        
        internal static string AHRGroupOnlyOneEnabling {
            get {
                return ResourceManager.GetString("AHRGroupOnlyOneEnabling", resourceCulture);
            }
        }
        
        internal static string AITimeZoneKey {
            get {
                return ResourceManager.GetString("AITimeZoneKey", resourceCulture);
            }
        }
        
        internal static string AlarmID {
            get {
                return ResourceManager.GetString("AlarmID", resourceCulture);
            }
        }
        
        internal static string Alarmin {
            get {
                return ResourceManager.GetString("Alarmin", resourceCulture);
            }
        }
        
        internal static string AlarmPort {
            get {
                return ResourceManager.GetString("AlarmPort", resourceCulture);
            }
        }
        
        internal static string AlarmRecordRate {
            get {
                return ResourceManager.GetString("AlarmRecordRate", resourceCulture);
            }
        }
        
        internal static string AlarmStateStatus {
            get {
                return ResourceManager.GetString("AlarmStateStatus", resourceCulture);
            }
        }
        
        internal static string AlarmType {
            get {
                return ResourceManager.GetString("AlarmType", resourceCulture);
            }
        }
        
        internal static string AllowAckWhileActive {
            get {
                return ResourceManager.GetString("AllowAckWhileActive", resourceCulture);
            }
        }
        
        internal static string AllowActivationAfterExpiration {
            get {
                return ResourceManager.GetString("AllowActivationAfterExpiration", resourceCulture);
            }
        }
        
        internal static string AllowActivationEqualExpiration {
            get {
                return ResourceManager.GetString("AllowActivationEqualExpiration", resourceCulture);
            }
        }
        
        internal static string AllowAnyCardToExit {
            get {
                return ResourceManager.GetString("AllowAnyCardToExit", resourceCulture);
            }
        }
        
        internal static string AllowAnyCardToExitToolTipText {
            get {
                return ResourceManager.GetString("AllowAnyCardToExitToolTipText", resourceCulture);
            }
        }
        
        internal static string AllowAutoDelete {
            get {
                return ResourceManager.GetString("AllowAutoDelete", resourceCulture);
            }
        }
        
        internal static string AllowAutoDeleteResults {
            get {
                return ResourceManager.GetString("AllowAutoDeleteResults", resourceCulture);
            }
        }
        
        internal static string AllowDisarmViolatedZone {
            get {
                return ResourceManager.GetString("AllowDisarmViolatedZone", resourceCulture);
            }
        }
        
        internal static string AllowPINExemptADA {
            get {
                return ResourceManager.GetString("AllowPINExemptADA", resourceCulture);
            }
        }
        
        internal static string AllowSelfCheckinAtKiosk {
            get {
                return ResourceManager.GetString("AllowSelfCheckinAtKiosk", resourceCulture);
            }
        }
        
        internal static string AllowSelfCheckinAtKioskToolTipText {
            get {
                return ResourceManager.GetString("AllowSelfCheckinAtKioskToolTipText", resourceCulture);
            }
        }
        
        internal static string AllowWebServerforUltraFirmwareDownload {
            get {
                return ResourceManager.GetString("AllowWebServerforUltraFirmwareDownload", resourceCulture);
            }
        }
        
        internal static string AlreadyCarpoolMember {
            get {
                return ResourceManager.GetString("AlreadyCarpoolMember", resourceCulture);
            }
        }
        
        internal static string AlternateShunt {
            get {
                return ResourceManager.GetString("AlternateShunt", resourceCulture);
            }
        }
        
        internal static string AlternateShuntDateTime {
            get {
                return ResourceManager.GetString("AlternateShuntDateTime", resourceCulture);
            }
        }
        
        internal static string AlternateShuntTime {
            get {
                return ResourceManager.GetString("AlternateShuntTime", resourceCulture);
            }
        }
        
        internal static string AlternateUnlockTime {
            get {
                return ResourceManager.GetString("AlternateUnlockTime", resourceCulture);
            }
        }
        
        internal static string AlwaysTrackingPersonnel {
            get {
                return ResourceManager.GetString("AlwaysTrackingPersonnel", resourceCulture);
            }
        }
        
        internal static string AlwaysUseShuntExpire {
            get {
                return ResourceManager.GetString("AlwaysUseShuntExpire", resourceCulture);
            }
        }
        
        internal static string AlwaysUseShuntExpireOutput {
            get {
                return ResourceManager.GetString("AlwaysUseShuntExpireOutput", resourceCulture);
            }
        }
        
        internal static string AnApcProperty {
            get {
                return ResourceManager.GetString("AnApcProperty", resourceCulture);
            }
        }
        
        internal static string Annunciate {
            get {
                return ResourceManager.GetString("Annunciate", resourceCulture);
            }
        }
        
        internal static string AntiPassbackAndTimedPassthroughLockIn {
            get {
                return ResourceManager.GetString("AntiPassbackAndTimedPassthroughLockIn", resourceCulture);
            }
        }
        
        internal static string AnyKnownCardCausesLockout {
            get {
                return ResourceManager.GetString("AnyKnownCardCausesLockout", resourceCulture);
            }
        }
        
        internal static string AnyKnownCardCausesLockoutToolTipText {
            get {
                return ResourceManager.GetString("AnyKnownCardCausesLockoutToolTipText", resourceCulture);
            }
        }
        
        internal static string APBEvent {
            get {
                return ResourceManager.GetString("APBEvent", resourceCulture);
            }
        }
        
        internal static string APBExempt {
            get {
                return ResourceManager.GetString("APBExempt", resourceCulture);
            }
        }
        
        internal static string APBFailureMode {
            get {
                return ResourceManager.GetString("APBFailureMode", resourceCulture);
            }
        }
        
        internal static string APBFailureModes_Hard {
            get {
                return ResourceManager.GetString("APBFailureModes_Hard", resourceCulture);
            }
        }
        
        internal static string APBFailureModes_Soft {
            get {
                return ResourceManager.GetString("APBFailureModes_Soft", resourceCulture);
            }
        }
        
        internal static string APBFailureModes_Unknown {
            get {
                return ResourceManager.GetString("APBFailureModes_Unknown", resourceCulture);
            }
        }
        
        internal static string apC {
            get {
                return ResourceManager.GetString("apC", resourceCulture);
            }
        }
        
        internal static string ApcAdd {
            get {
                return ResourceManager.GetString("ApcAdd", resourceCulture);
            }
        }
        
        internal static string ApcAddOnBoard {
            get {
                return ResourceManager.GetString("ApcAddOnBoard", resourceCulture);
            }
        }
        
        internal static string ApcAddOnBoardDescription {
            get {
                return ResourceManager.GetString("ApcAddOnBoardDescription", resourceCulture);
            }
        }
        
        internal static string ApcArea {
            get {
                return ResourceManager.GetString("ApcArea", resourceCulture);
            }
        }
        
        internal static string ApcAreaDescription {
            get {
                return ResourceManager.GetString("ApcAreaDescription", resourceCulture);
            }
        }
        
        internal static string ApcBoard {
            get {
                return ResourceManager.GetString("ApcBoard", resourceCulture);
            }
        }
        
        internal static string ApcBoardBoardTamperedToolTipText {
            get {
                return ResourceManager.GetString("ApcBoardBoardTamperedToolTipText", resourceCulture);
            }
        }
        
        internal static string ApcBoardBoardTypeToolTipText {
            get {
                return ResourceManager.GetString("ApcBoardBoardTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string ApcBoardCommunicationFailToolTipText {
            get {
                return ResourceManager.GetString("ApcBoardCommunicationFailToolTipText", resourceCulture);
            }
        }
        
        internal static string ApcBoardControllerIDToolTipText {
            get {
                return ResourceManager.GetString("ApcBoardControllerIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ApcBoardDescription {
            get {
                return ResourceManager.GetString("ApcBoardDescription", resourceCulture);
            }
        }
        
        internal static string ApcBoardDescriptionToolTipText {
            get {
                return ResourceManager.GetString("ApcBoardDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string ApcBoardGUIDToolTipText {
            get {
                return ResourceManager.GetString("ApcBoardGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ApcBoardLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("ApcBoardLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ApcBoardLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("ApcBoardLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string ApcBoardMaintenanceModeToolTipText {
            get {
                return ResourceManager.GetString("ApcBoardMaintenanceModeToolTipText", resourceCulture);
            }
        }
        
        internal static string ApcBoardNameToolTipText {
            get {
                return ResourceManager.GetString("ApcBoardNameToolTipText", resourceCulture);
            }
        }
        
        internal static string ApcBoardObjectIDToolTipText {
            get {
                return ResourceManager.GetString("ApcBoardObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ApcBoardParentClassTypeToolTipText {
            get {
                return ResourceManager.GetString("ApcBoardParentClassTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string ApcBoardParentIDToolTipText {
            get {
                return ResourceManager.GetString("ApcBoardParentIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ApcBoardPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("ApcBoardPartitionIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ApcBoardPartitionKeyToolTipText {
            get {
                return ResourceManager.GetString("ApcBoardPartitionKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string ApcBoardProtectedToolTipText {
            get {
                return ResourceManager.GetString("ApcBoardProtectedToolTipText", resourceCulture);
            }
        }
        
        internal static string ApcBoardSlotIndexToolTipText {
            get {
                return ResourceManager.GetString("ApcBoardSlotIndexToolTipText", resourceCulture);
            }
        }
        
        internal static string ApcBoardTypes_AddOn {
            get {
                return ResourceManager.GetString("ApcBoardTypes_AddOn", resourceCulture);
            }
        }
        
        internal static string ApcBoardTypes_ApcLiteBoard {
            get {
                return ResourceManager.GetString("ApcBoardTypes_ApcLiteBoard", resourceCulture);
            }
        }
        
        internal static string ApcBoardTypes_I8 {
            get {
                return ResourceManager.GetString("ApcBoardTypes_I8", resourceCulture);
            }
        }
        
        internal static string ApcBoardTypes_MainApcBoard {
            get {
                return ResourceManager.GetString("ApcBoardTypes_MainApcBoard", resourceCulture);
            }
        }
        
        internal static string ApcBoardTypes_MiniStarCoupler {
            get {
                return ResourceManager.GetString("ApcBoardTypes_MiniStarCoupler", resourceCulture);
            }
        }
        
        internal static string ApcBoardTypes_MRM_RM {
            get {
                return ResourceManager.GetString("ApcBoardTypes_MRM_RM", resourceCulture);
            }
        }
        
        internal static string ApcBoardTypes_None {
            get {
                return ResourceManager.GetString("ApcBoardTypes_None", resourceCulture);
            }
        }
        
        internal static string ApcBoardTypes_R48 {
            get {
                return ResourceManager.GetString("ApcBoardTypes_R48", resourceCulture);
            }
        }
        
        internal static string ApcBoardTypes_R8 {
            get {
                return ResourceManager.GetString("ApcBoardTypes_R8", resourceCulture);
            }
        }
    }
}
