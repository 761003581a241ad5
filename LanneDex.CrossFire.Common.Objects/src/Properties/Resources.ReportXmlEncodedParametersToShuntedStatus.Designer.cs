namespace LanneDex.CrossFire.Common.Objects.Properties {
    internal partial class Resources {

        internal static string ReportXmlEncodedParametersToolTipText {
            get {
                return ResourceManager.GetString("ReportXmlEncodedParametersToolTipText", resourceCulture);
            }
        }
        
        internal static string ReportXmlEncodedQueryToolTipText {
            get {
                return ResourceManager.GetString("ReportXmlEncodedQueryToolTipText", resourceCulture);
            }
        }
        
        internal static string ReportXmlEncodedWizardPropertiesToolTipText {
            get {
                return ResourceManager.GetString("ReportXmlEncodedWizardPropertiesToolTipText", resourceCulture);
            }
        }
        
        internal static string RequireAck {
            get {
                return ResourceManager.GetString("RequireAck", resourceCulture);
            }
        }
        
        internal static string RequireAckOnReactivation {
            get {
                return ResourceManager.GetString("RequireAckOnReactivation", resourceCulture);
            }
        }
        
        internal static string RequireClear {
            get {
                return ResourceManager.GetString("RequireClear", resourceCulture);
            }
        }
        
        internal static string RequireCommentsOnMomentaryUnlock {
            get {
                return ResourceManager.GetString("RequireCommentsOnMomentaryUnlock", resourceCulture);
            }
        }
        
        internal static string RequiresManualActionChallenge {
            get {
                return ResourceManager.GetString("RequiresManualActionChallenge", resourceCulture);
            }
        }
        
        internal static string ResetEvent {
            get {
                return ResourceManager.GetString("ResetEvent", resourceCulture);
            }
        }
        
        internal static string Resettable {
            get {
                return ResourceManager.GetString("Resettable", resourceCulture);
            }
        }
        
        internal static string ResetterID {
            get {
                return ResourceManager.GetString("ResetterID", resourceCulture);
            }
        }
        
        internal static string ResetterObjectKey {
            get {
                return ResourceManager.GetString("ResetterObjectKey", resourceCulture);
            }
        }
        
        internal static string Resolution {
            get {
                return ResourceManager.GetString("Resolution", resourceCulture);
            }
        }
        
        internal static string ResourceAssembly {
            get {
                return ResourceManager.GetString("ResourceAssembly", resourceCulture);
            }
        }
        
        internal static string ResourceID {
            get {
                return ResourceManager.GetString("ResourceID", resourceCulture);
            }
        }
        
        internal static string ResourceName {
            get {
                return ResourceManager.GetString("ResourceName", resourceCulture);
            }
        }
        
        internal static string ResultDataToken {
            get {
                return ResourceManager.GetString("ResultDataToken", resourceCulture);
            }
        }
        
        internal static string ReverseRead {
            get {
                return ResourceManager.GetString("ReverseRead", resourceCulture);
            }
        }
        
        internal static string ReverseReadType_ReverseReadBad {
            get {
                return ResourceManager.GetString("ReverseReadType_ReverseReadBad", resourceCulture);
            }
        }
        
        internal static string ReverseReadType_ReverseReadDuress {
            get {
                return ResourceManager.GetString("ReverseReadType_ReverseReadDuress", resourceCulture);
            }
        }
        
        internal static string ReverseReadType_ReverseReadGood {
            get {
                return ResourceManager.GetString("ReverseReadType_ReverseReadGood", resourceCulture);
            }
        }
        
        internal static string ReverseReadType_ReverseReadIgnored {
            get {
                return ResourceManager.GetString("ReverseReadType_ReverseReadIgnored", resourceCulture);
            }
        }
        
        internal static string ReverseReadType_ReverseReadMustUse {
            get {
                return ResourceManager.GetString("ReverseReadType_ReverseReadMustUse", resourceCulture);
            }
        }
        
        internal static string ReverseReadType_Unknown {
            get {
                return ResourceManager.GetString("ReverseReadType_Unknown", resourceCulture);
            }
        }
        
        internal static string ReverseSenseOfInput {
            get {
                return ResourceManager.GetString("ReverseSenseOfInput", resourceCulture);
            }
        }
        
        internal static string ReversibleRead {
            get {
                return ResourceManager.GetString("ReversibleRead", resourceCulture);
            }
        }
        
        internal static string RMLCDMessage {
            get {
                return ResourceManager.GetString("RMLCDMessage", resourceCulture);
            }
        }
        
        internal static string RmtModemAnswerDelay {
            get {
                return ResourceManager.GetString("RmtModemAnswerDelay", resourceCulture);
            }
        }
        
        internal static string RmtModemInitString {
            get {
                return ResourceManager.GetString("RmtModemInitString", resourceCulture);
            }
        }
        
        internal static string RmtModemREspWait {
            get {
                return ResourceManager.GetString("RmtModemREspWait", resourceCulture);
            }
        }
        
        internal static string RmtModemStatusCheck {
            get {
                return ResourceManager.GetString("RmtModemStatusCheck", resourceCulture);
            }
        }
        
        internal static string RoleKey {
            get {
                return ResourceManager.GetString("RoleKey", resourceCulture);
            }
        }
        
        internal static string RoleKeyToolTipText {
            get {
                return ResourceManager.GetString("RoleKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string RoutingErrorMessage {
            get {
                return ResourceManager.GetString("RoutingErrorMessage", resourceCulture);
            }
        }
        
        internal static string RTEID {
            get {
                return ResourceManager.GetString("RTEID", resourceCulture);
            }
        }
        
        internal static string RunReportFlag {
            get {
                return ResourceManager.GetString("RunReportFlag", resourceCulture);
            }
        }
        
        internal static string Salt {
            get {
                return ResourceManager.GetString("Salt", resourceCulture);
            }
        }
        
        internal static string SaltToolTipText {
            get {
                return ResourceManager.GetString("SaltToolTipText", resourceCulture);
            }
        }
        
        internal static string SampleInput {
            get {
                return ResourceManager.GetString("SampleInput", resourceCulture);
            }
        }
        
        internal static string Saturday {
            get {
                return ResourceManager.GetString("Saturday", resourceCulture);
            }
        }
        
        internal static string SaveError {
            get {
                return ResourceManager.GetString("SaveError", resourceCulture);
            }
        }
        
        internal static string SaveToFile {
            get {
                return ResourceManager.GetString("SaveToFile", resourceCulture);
            }
        }
        
        internal static string ScaleX {
            get {
                return ResourceManager.GetString("ScaleX", resourceCulture);
            }
        }
        
        internal static string ScaleY {
            get {
                return ResourceManager.GetString("ScaleY", resourceCulture);
            }
        }
        
        internal static string ScaleZ {
            get {
                return ResourceManager.GetString("ScaleZ", resourceCulture);
            }
        }
        
        internal static string ScalingX {
            get {
                return ResourceManager.GetString("ScalingX", resourceCulture);
            }
        }
        
        internal static string ScalingY {
            get {
                return ResourceManager.GetString("ScalingY", resourceCulture);
            }
        }
        
        internal static string ScalingZ {
            get {
                return ResourceManager.GetString("ScalingZ", resourceCulture);
            }
        }
        
        internal static string ScehduleKey {
            get {
                return ResourceManager.GetString("ScehduleKey", resourceCulture);
            }
        }
        
        internal static string Schedule {
            get {
                return ResourceManager.GetString("Schedule", resourceCulture);
            }
        }
        
        internal static string ScheduleBase {
            get {
                return ResourceManager.GetString("ScheduleBase", resourceCulture);
            }
        }
        
        internal static string ScheduleDayOccurrence {
            get {
                return ResourceManager.GetString("ScheduleDayOccurrence", resourceCulture);
            }
        }
        
        internal static string ScheduleDayOfMonth {
            get {
                return ResourceManager.GetString("ScheduleDayOfMonth", resourceCulture);
            }
        }
        
        internal static string ScheduleDialInterval {
            get {
                return ResourceManager.GetString("ScheduleDialInterval", resourceCulture);
            }
        }
        
        internal static string ScheduleEndAfterOccurrence {
            get {
                return ResourceManager.GetString("ScheduleEndAfterOccurrence", resourceCulture);
            }
        }
        
        internal static string ScheduleEndAfterOccurrenceToolTipText {
            get {
                return ResourceManager.GetString("ScheduleEndAfterOccurrenceToolTipText", resourceCulture);
            }
        }
        
        internal static string ScheduleEndDateOption {
            get {
                return ResourceManager.GetString("ScheduleEndDateOption", resourceCulture);
            }
        }
        
        internal static string ScheduleEndDateOptions_EndAfter {
            get {
                return ResourceManager.GetString("ScheduleEndDateOptions_EndAfter", resourceCulture);
            }
        }
        
        internal static string ScheduleEndDateOptions_EndBy {
            get {
                return ResourceManager.GetString("ScheduleEndDateOptions_EndBy", resourceCulture);
            }
        }
        
        internal static string ScheduleEndDateOptions_NoEndDate {
            get {
                return ResourceManager.GetString("ScheduleEndDateOptions_NoEndDate", resourceCulture);
            }
        }
        
        internal static string ScheduleEndDateOptions_Unknown {
            get {
                return ResourceManager.GetString("ScheduleEndDateOptions_Unknown", resourceCulture);
            }
        }
        
        internal static string ScheduleID {
            get {
                return ResourceManager.GetString("ScheduleID", resourceCulture);
            }
        }
        
        internal static string ScheduleItem {
            get {
                return ResourceManager.GetString("ScheduleItem", resourceCulture);
            }
        }
        
        internal static string ScheduleItemActiveMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("ScheduleItemActiveMaskTextBoxFormat", resourceCulture);
            }
        }
        
        internal static string ScheduleItemActiveToolTipText {
            get {
                return ResourceManager.GetString("ScheduleItemActiveToolTipText", resourceCulture);
            }
        }
        
        internal static string ScheduleItemAprilToolTipText {
            get {
                return ResourceManager.GetString("ScheduleItemAprilToolTipText", resourceCulture);
            }
        }
        
        internal static string ScheduleItemAugustToolTipText {
            get {
                return ResourceManager.GetString("ScheduleItemAugustToolTipText", resourceCulture);
            }
        }
        
        internal static string ScheduleItemDayOccurrenceToolTipText {
            get {
                return ResourceManager.GetString("ScheduleItemDayOccurrenceToolTipText", resourceCulture);
            }
        }
        
        internal static string ScheduleItemDayOccurrenceTypeToolTipText {
            get {
                return ResourceManager.GetString("ScheduleItemDayOccurrenceTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string ScheduleItemDayOfMonthToolTipText {
            get {
                return ResourceManager.GetString("ScheduleItemDayOfMonthToolTipText", resourceCulture);
            }
        }
        
        internal static string ScheduleItemDecemberToolTipText {
            get {
                return ResourceManager.GetString("ScheduleItemDecemberToolTipText", resourceCulture);
            }
        }
        
        internal static string ScheduleItemDescription {
            get {
                return ResourceManager.GetString("ScheduleItemDescription", resourceCulture);
            }
        }
        
        internal static string ScheduleItemDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("ScheduleItemDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ScheduleItemDescriptionHelpText {
            get {
                return ResourceManager.GetString("ScheduleItemDescriptionHelpText", resourceCulture);
            }
        }
        
        internal static string ScheduleItemDescriptionMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("ScheduleItemDescriptionMaskTextBoxFormat", resourceCulture);
            }
        }
        
        internal static string ScheduleItemDescriptionToolTipText {
            get {
                return ResourceManager.GetString("ScheduleItemDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string ScheduleItemDuplicateHolidayGroupsFound {
            get {
                return ResourceManager.GetString("ScheduleItemDuplicateHolidayGroupsFound", resourceCulture);
            }
        }
        
        internal static string ScheduleItemDurationTimeToolTipText {
            get {
                return ResourceManager.GetString("ScheduleItemDurationTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string ScheduleItemEnabledHelpKeyword {
            get {
                return ResourceManager.GetString("ScheduleItemEnabledHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ScheduleItemEnabledHelpText {
            get {
                return ResourceManager.GetString("ScheduleItemEnabledHelpText", resourceCulture);
            }
        }
        
        internal static string ScheduleItemEnabledMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("ScheduleItemEnabledMaskTextBoxFormat", resourceCulture);
            }
        }
        
        internal static string ScheduleItemEnabledToolTipText {
            get {
                return ResourceManager.GetString("ScheduleItemEnabledToolTipText", resourceCulture);
            }
        }
        
        internal static string ScheduleItemEndDateTimeToolTipText {
            get {
                return ResourceManager.GetString("ScheduleItemEndDateTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string ScheduleItemExpirationDateTimeToolTipText {
            get {
                return ResourceManager.GetString("ScheduleItemExpirationDateTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string ScheduleItemFebruaryToolTipText {
            get {
                return ResourceManager.GetString("ScheduleItemFebruaryToolTipText", resourceCulture);
            }
        }
        
        internal static string ScheduleItemGUIDToolTipText {
            get {
                return ResourceManager.GetString("ScheduleItemGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ScheduleItemHolidayActiveToolTipText {
            get {
                return ResourceManager.GetString("ScheduleItemHolidayActiveToolTipText", resourceCulture);
            }
        }
        
        internal static string ScheduleItemIntervalTimeToolTipText {
            get {
                return ResourceManager.GetString("ScheduleItemIntervalTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string ScheduleItemJanuaryToolTipText {
            get {
                return ResourceManager.GetString("ScheduleItemJanuaryToolTipText", resourceCulture);
            }
        }
        
        internal static string ScheduleItemJulyToolTipText {
            get {
                return ResourceManager.GetString("ScheduleItemJulyToolTipText", resourceCulture);
            }
        }
        
        internal static string ScheduleItemJuneToolTipText {
            get {
                return ResourceManager.GetString("ScheduleItemJuneToolTipText", resourceCulture);
            }
        }
        
        internal static string ScheduleItemLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("ScheduleItemLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ScheduleItemLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("ScheduleItemLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string ScheduleItemMarchToolTipText {
            get {
                return ResourceManager.GetString("ScheduleItemMarchToolTipText", resourceCulture);
            }
        }
        
        internal static string ScheduleItemMayToolTipText {
            get {
                return ResourceManager.GetString("ScheduleItemMayToolTipText", resourceCulture);
            }
        }
        
        internal static string ScheduleItemMonthsOfYearToolTipText {
            get {
                return ResourceManager.GetString("ScheduleItemMonthsOfYearToolTipText", resourceCulture);
            }
        }
        
        internal static string ScheduleItemNameHelpKeyword {
            get {
                return ResourceManager.GetString("ScheduleItemNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ScheduleItemNameHelpText {
            get {
                return ResourceManager.GetString("ScheduleItemNameHelpText", resourceCulture);
            }
        }
        
        internal static string ScheduleItemNameMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("ScheduleItemNameMaskTextBoxFormat", resourceCulture);
            }
        }
        
        internal static string ScheduleItemNameToolTipText {
            get {
                return ResourceManager.GetString("ScheduleItemNameToolTipText", resourceCulture);
            }
        }
        
        internal static string ScheduleItemNoActivateActivateSchedOnlyValidationText {
            get {
                return ResourceManager.GetString("ScheduleItemNoActivateActivateSchedOnlyValidationText", resourceCulture);
            }
        }
        
        internal static string ScheduleItemNovemberToolTipText {
            get {
                return ResourceManager.GetString("ScheduleItemNovemberToolTipText", resourceCulture);
            }
        }
        
        internal static string ScheduleItemObjectIDToolTipText {
            get {
                return ResourceManager.GetString("ScheduleItemObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ScheduleItemOccurrenceToolTipText {
            get {
                return ResourceManager.GetString("ScheduleItemOccurrenceToolTipText", resourceCulture);
            }
        }
        
        internal static string ScheduleItemOctoberToolTipText {
            get {
                return ResourceManager.GetString("ScheduleItemOctoberToolTipText", resourceCulture);
            }
        }
        
        internal static string ScheduleItemOwnerIDToolTipText {
            get {
                return ResourceManager.GetString("ScheduleItemOwnerIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ScheduleItemOwnerTypeToolTipText {
            get {
                return ResourceManager.GetString("ScheduleItemOwnerTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string ScheduleItemPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("ScheduleItemPartitionIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ScheduleItemProtectedToolTipText {
            get {
                return ResourceManager.GetString("ScheduleItemProtectedToolTipText", resourceCulture);
            }
        }
        
        internal static string ScheduleItemRecurrenceFrequencyToolTipText {
            get {
                return ResourceManager.GetString("ScheduleItemRecurrenceFrequencyToolTipText", resourceCulture);
            }
        }
        
        internal static string ScheduleItemScheduleEndDateOptionToolTipText {
            get {
                return ResourceManager.GetString("ScheduleItemScheduleEndDateOptionToolTipText", resourceCulture);
            }
        }
        
        internal static string ScheduleItemScheduleToolTipText {
            get {
                return ResourceManager.GetString("ScheduleItemScheduleToolTipText", resourceCulture);
            }
        }
        
        internal static string ScheduleItemSeptemberToolTipText {
            get {
                return ResourceManager.GetString("ScheduleItemSeptemberToolTipText", resourceCulture);
            }
        }
        
        internal static string ScheduleItemStartDateTimeToolTipText {
            get {
                return ResourceManager.GetString("ScheduleItemStartDateTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string ScheduleItemTemplateToolTipText {
            get {
                return ResourceManager.GetString("ScheduleItemTemplateToolTipText", resourceCulture);
            }
        }
        
        internal static string ScheduleItemTimeZoneIDHelpKeyword {
            get {
                return ResourceManager.GetString("ScheduleItemTimeZoneIDHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ScheduleItemTimeZoneIDHelpText {
            get {
                return ResourceManager.GetString("ScheduleItemTimeZoneIDHelpText", resourceCulture);
            }
        }
        
        internal static string ScheduleItemTimeZoneIDToolTipText {
            get {
                return ResourceManager.GetString("ScheduleItemTimeZoneIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ScheduleKey {
            get {
                return ResourceManager.GetString("ScheduleKey", resourceCulture);
            }
        }
        
        internal static string ScheduleKeyToolTipText {
            get {
                return ResourceManager.GetString("ScheduleKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string ScheduleLinkedToAfterHoursReader {
            get {
                return ResourceManager.GetString("ScheduleLinkedToAfterHoursReader", resourceCulture);
            }
        }
        
        internal static string ScheduleLinkedToAuditTrigger {
            get {
                return ResourceManager.GetString("ScheduleLinkedToAuditTrigger", resourceCulture);
            }
        }
        
        internal static string ScheduleLinkedToCustomClearance {
            get {
                return ResourceManager.GetString("ScheduleLinkedToCustomClearance", resourceCulture);
            }
        }
        
        internal static string ScheduleLinkedToGuardTour {
            get {
                return ResourceManager.GetString("ScheduleLinkedToGuardTour", resourceCulture);
            }
        }
        
        internal static string ScheduleLinkedToGuardTourSchedule {
            get {
                return ResourceManager.GetString("ScheduleLinkedToGuardTourSchedule", resourceCulture);
            }
        }
        
        internal static string ScheduleLinkedToJournalTrigger {
            get {
                return ResourceManager.GetString("ScheduleLinkedToJournalTrigger", resourceCulture);
            }
        }
        
        internal static string ScheduleLinkedToPersonnelTrigger {
            get {
                return ResourceManager.GetString("ScheduleLinkedToPersonnelTrigger", resourceCulture);
            }
        }
        
        internal static string ScheduleName {
            get {
                return ResourceManager.GetString("ScheduleName", resourceCulture);
            }
        }
        
        internal static string ScheduleNewModifyNoPrivileges {
            get {
                return ResourceManager.GetString("ScheduleNewModifyNoPrivileges", resourceCulture);
            }
        }
        
        internal static string ScheduleNotFound {
            get {
                return ResourceManager.GetString("ScheduleNotFound", resourceCulture);
            }
        }
        
        internal static string ScheduleNotReplicateClearanceItem {
            get {
                return ResourceManager.GetString("ScheduleNotReplicateClearanceItem", resourceCulture);
            }
        }
        
        internal static string ScheduleNotReplicatePrivilegePair {
            get {
                return ResourceManager.GetString("ScheduleNotReplicatePrivilegePair", resourceCulture);
            }
        }
        
        internal static string ScheduleNotValid {
            get {
                return ResourceManager.GetString("ScheduleNotValid", resourceCulture);
            }
        }
        
        internal static string ScheduleObjectKey {
            get {
                return ResourceManager.GetString("ScheduleObjectKey", resourceCulture);
            }
        }
        
        internal static string ScheduleRecurrenceTypes_Daily {
            get {
                return ResourceManager.GetString("ScheduleRecurrenceTypes_Daily", resourceCulture);
            }
        }
        
        internal static string ScheduleRecurrenceTypes_Hourly {
            get {
                return ResourceManager.GetString("ScheduleRecurrenceTypes_Hourly", resourceCulture);
            }
        }
        
        internal static string ScheduleRecurrenceTypes_MonthlyYearly {
            get {
                return ResourceManager.GetString("ScheduleRecurrenceTypes_MonthlyYearly", resourceCulture);
            }
        }
        
        internal static string ScheduleRecurrenceTypes_Weekly {
            get {
                return ResourceManager.GetString("ScheduleRecurrenceTypes_Weekly", resourceCulture);
            }
        }
        
        internal static string ScheduleTimeZonePair {
            get {
                return ResourceManager.GetString("ScheduleTimeZonePair", resourceCulture);
            }
        }
        
        internal static string ScheduleTimeZonePairDescription {
            get {
                return ResourceManager.GetString("ScheduleTimeZonePairDescription", resourceCulture);
            }
        }
        
        internal static string ScheduleTimeZonePairInUse {
            get {
                return ResourceManager.GetString("ScheduleTimeZonePairInUse", resourceCulture);
            }
        }
        
        internal static string ScheduleTimeZonePairObjectIDToolTipText {
            get {
                return ResourceManager.GetString("ScheduleTimeZonePairObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ScheduleTimeZonePairScheduleToolTipText {
            get {
                return ResourceManager.GetString("ScheduleTimeZonePairScheduleToolTipText", resourceCulture);
            }
        }
        
        internal static string ScheduleTimeZonePairTimeZoneToolTipText {
            get {
                return ResourceManager.GetString("ScheduleTimeZonePairTimeZoneToolTipText", resourceCulture);
            }
        }
        
        internal static string ScheduleType {
            get {
                return ResourceManager.GetString("ScheduleType", resourceCulture);
            }
        }
        
        internal static string ScheduleTypes_Holiday {
            get {
                return ResourceManager.GetString("ScheduleTypes_Holiday", resourceCulture);
            }
        }
        
        internal static string ScheduleTypes_Internal {
            get {
                return ResourceManager.GetString("ScheduleTypes_Internal", resourceCulture);
            }
        }
        
        internal static string ScheduleTypes_Other {
            get {
                return ResourceManager.GetString("ScheduleTypes_Other", resourceCulture);
            }
        }
        
        internal static string ScheduleTypes_ScheduleTask {
            get {
                return ResourceManager.GetString("ScheduleTypes_ScheduleTask", resourceCulture);
            }
        }
        
        internal static string ScheduleTypes_TimeSpec {
            get {
                return ResourceManager.GetString("ScheduleTypes_TimeSpec", resourceCulture);
            }
        }
        
        internal static string ScheduleTypes_Unknown {
            get {
                return ResourceManager.GetString("ScheduleTypes_Unknown", resourceCulture);
            }
        }
        
        internal static string SchemaValidationError {
            get {
                return ResourceManager.GetString("SchemaValidationError", resourceCulture);
            }
        }
        
        internal static string Search {
            get {
                return ResourceManager.GetString("Search", resourceCulture);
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
        
        internal static string SecondaryControllerID {
            get {
                return ResourceManager.GetString("SecondaryControllerID", resourceCulture);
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
        
        internal static string SecondaryPartitionNameToolTipText {
            get {
                return ResourceManager.GetString("SecondaryPartitionNameToolTipText", resourceCulture);
            }
        }
        
        internal static string SecondaryRelayID {
            get {
                return ResourceManager.GetString("SecondaryRelayID", resourceCulture);
            }
        }
        
        internal static string SeedValue {
            get {
                return ResourceManager.GetString("SeedValue", resourceCulture);
            }
        }
        
        internal static string SeeMaintenanceObject {
            get {
                return ResourceManager.GetString("SeeMaintenanceObject", resourceCulture);
            }
        }
        
        internal static string SelectedBy {
            get {
                return ResourceManager.GetString("SelectedBy", resourceCulture);
            }
        }
        
        internal static string SelectionColumns {
            get {
                return ResourceManager.GetString("SelectionColumns", resourceCulture);
            }
        }
        
        internal static string Sender {
            get {
                return ResourceManager.GetString("Sender", resourceCulture);
            }
        }
        
        internal static string SendToJournal {
            get {
                return ResourceManager.GetString("SendToJournal", resourceCulture);
            }
        }
        
        internal static string SendtoMonitorStation {
            get {
                return ResourceManager.GetString("SendtoMonitorStation", resourceCulture);
            }
        }
        
        internal static string September {
            get {
                return ResourceManager.GetString("September", resourceCulture);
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
        
        internal static string ServerAlarmType_Commloss {
            get {
                return ResourceManager.GetString("ServerAlarmType_Commloss", resourceCulture);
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
        
        internal static string ServerIP {
            get {
                return ResourceManager.GetString("ServerIP", resourceCulture);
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
        
        internal static string ServiceActionExecute {
            get {
                return ResourceManager.GetString("ServiceActionExecute", resourceCulture);
            }
        }
        
        internal static string ServiceActionValidate {
            get {
                return ResourceManager.GetString("ServiceActionValidate", resourceCulture);
            }
        }
        
        internal static string ServiceErrorConnection {
            get {
                return ResourceManager.GetString("ServiceErrorConnection", resourceCulture);
            }
        }
        
        internal static string ServiceSystemOperatorPrivChange {
            get {
                return ResourceManager.GetString("ServiceSystemOperatorPrivChange", resourceCulture);
            }
        }
        
        internal static string SetEvent {
            get {
                return ResourceManager.GetString("SetEvent", resourceCulture);
            }
        }
        
        internal static string SetTargetGuidFailed {
            get {
                return ResourceManager.GetString("SetTargetGuidFailed", resourceCulture);
            }
        }
        
        internal static string ShapePoints {
            get {
                return ResourceManager.GetString("ShapePoints", resourceCulture);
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
        
        internal static string ShowAllProperties {
            get {
                return ResourceManager.GetString("ShowAllProperties", resourceCulture);
            }
        }
        
        internal static string ShowContextMenu {
            get {
                return ResourceManager.GetString("ShowContextMenu", resourceCulture);
            }
        }
        
        internal static string ShowDynamicText {
            get {
                return ResourceManager.GetString("ShowDynamicText", resourceCulture);
            }
        }
        
        internal static string ShowListHeaders {
            get {
                return ResourceManager.GetString("ShowListHeaders", resourceCulture);
            }
        }
        
        internal static string ShowMaintenanceObject {
            get {
                return ResourceManager.GetString("ShowMaintenanceObject", resourceCulture);
            }
        }
        
        internal static string ShowQuickActionButtons {
            get {
                return ResourceManager.GetString("ShowQuickActionButtons", resourceCulture);
            }
        }
        
        internal static string ShowShadow {
            get {
                return ResourceManager.GetString("ShowShadow", resourceCulture);
            }
        }
        
        internal static string ShowText {
            get {
                return ResourceManager.GetString("ShowText", resourceCulture);
            }
        }
        
        internal static string ShowToolBar {
            get {
                return ResourceManager.GetString("ShowToolBar", resourceCulture);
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
    }
}
