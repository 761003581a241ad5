namespace LanneDex.NextGen.Common.SecurityObjects.Properties {
    internal partial class Resources {
        
        internal static string DynamicAreaManagerMinOccupancyError {
            get {
                return ResourceManager.GetString("DynamicAreaManagerMinOccupancyError", resourceCulture);
            }
        }
        
        internal static string DynamicAreaManagerPersonnelCountsError {
            get {
                return ResourceManager.GetString("DynamicAreaManagerPersonnelCountsError", resourceCulture);
            }
        }
        
        internal static string DynamicAreaManagerSupervisionError {
            get {
                return ResourceManager.GetString("DynamicAreaManagerSupervisionError", resourceCulture);
            }
        }
        
        internal static string DynamicViewDefaultViewHelpKeyword {
            get {
                return ResourceManager.GetString("DynamicViewDefaultViewHelpKeyword", resourceCulture);
            }
        }
        
        internal static string DynamicViewDefaultViewHelpText {
            get {
                return ResourceManager.GetString("DynamicViewDefaultViewHelpText", resourceCulture);
            }
        }
        
        internal static string DynamicViewDefaultViewToolTipText {
            get {
                return ResourceManager.GetString("DynamicViewDefaultViewToolTipText", resourceCulture);
            }
        }
        
        internal static string DynamicViewDescription {
            get {
                return ResourceManager.GetString("DynamicViewDescription", resourceCulture);
            }
        }
        
        internal static string DynamicViewDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("DynamicViewDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        internal static string DynamicViewDescriptionHelpText {
            get {
                return ResourceManager.GetString("DynamicViewDescriptionHelpText", resourceCulture);
            }
        }
        
        internal static string DynamicViewDescriptionToolTipText {
            get {
                return ResourceManager.GetString("DynamicViewDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string DynamicViewEnableContextMenusHelpKeyword {
            get {
                return ResourceManager.GetString("DynamicViewEnableContextMenusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string DynamicViewEnableContextMenusHelpText {
            get {
                return ResourceManager.GetString("DynamicViewEnableContextMenusHelpText", resourceCulture);
            }
        }
        
        internal static string DynamicViewEnableContextMenusToolTipText {
            get {
                return ResourceManager.GetString("DynamicViewEnableContextMenusToolTipText", resourceCulture);
            }
        }
        
        internal static string DynamicViewEnableFilterModeHelpKeyword {
            get {
                return ResourceManager.GetString("DynamicViewEnableFilterModeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string DynamicViewEnableFilterModeHelpText {
            get {
                return ResourceManager.GetString("DynamicViewEnableFilterModeHelpText", resourceCulture);
            }
        }
        
        internal static string DynamicViewEnableFilterModeToolTipText {
            get {
                return ResourceManager.GetString("DynamicViewEnableFilterModeToolTipText", resourceCulture);
            }
        }
        
        internal static string DynamicViewEnableGroupByModeHelpKeyword {
            get {
                return ResourceManager.GetString("DynamicViewEnableGroupByModeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string DynamicViewEnableGroupByModeHelpText {
            get {
                return ResourceManager.GetString("DynamicViewEnableGroupByModeHelpText", resourceCulture);
            }
        }
        
        internal static string DynamicViewEnableGroupByModeToolTipText {
            get {
                return ResourceManager.GetString("DynamicViewEnableGroupByModeToolTipText", resourceCulture);
            }
        }
        
        internal static string DynamicViewNameHelpKeyword {
            get {
                return ResourceManager.GetString("DynamicViewNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string DynamicViewNameHelpText {
            get {
                return ResourceManager.GetString("DynamicViewNameHelpText", resourceCulture);
            }
        }
        
        internal static string DynamicViewNameToolTipText {
            get {
                return ResourceManager.GetString("DynamicViewNameToolTipText", resourceCulture);
            }
        }
        
        internal static string DynamicViewRowLimit {
            get {
                return ResourceManager.GetString("DynamicViewRowLimit", resourceCulture);
            }
        }
        
        internal static string DynamicViewShowListHeadersHelpKeyword {
            get {
                return ResourceManager.GetString("DynamicViewShowListHeadersHelpKeyword", resourceCulture);
            }
        }
        
        internal static string DynamicViewShowListHeadersHelpText {
            get {
                return ResourceManager.GetString("DynamicViewShowListHeadersHelpText", resourceCulture);
            }
        }
        
        internal static string DynamicViewShowListHeadersToolTipText {
            get {
                return ResourceManager.GetString("DynamicViewShowListHeadersToolTipText", resourceCulture);
            }
        }
        
        internal static string DynamicViewTemplateHelpKeyword {
            get {
                return ResourceManager.GetString("DynamicViewTemplateHelpKeyword", resourceCulture);
            }
        }
        
        internal static string DynamicViewTemplateHelpText {
            get {
                return ResourceManager.GetString("DynamicViewTemplateHelpText", resourceCulture);
            }
        }
        
        internal static string DynamicViewTemplateToolTipText {
            get {
                return ResourceManager.GetString("DynamicViewTemplateToolTipText", resourceCulture);
            }
        }
        
        internal static string EarthTroubleStatus {
            get {
                return ResourceManager.GetString("EarthTroubleStatus", resourceCulture);
            }
        }
        
        internal static string eDateFormat_DayMonthYear {
            get {
                return ResourceManager.GetString("eDateFormat_DayMonthYear", resourceCulture);
            }
        }
        
        internal static string eDateFormat_MonthDayYear {
            get {
                return ResourceManager.GetString("eDateFormat_MonthDayYear", resourceCulture);
            }
        }
        
        internal static string EdgeModelStatus {
            get {
                return ResourceManager.GetString("EdgeModelStatus", resourceCulture);
            }
        }
        
        internal static string EditID {
            get {
                return ResourceManager.GetString("EditID", resourceCulture);
            }
        }
        
        internal static string EditMethod {
            get {
                return ResourceManager.GetString("EditMethod", resourceCulture);
            }
        }
        
        internal static string EditOperation {
            get {
                return ResourceManager.GetString("EditOperation", resourceCulture);
            }
        }
        
        internal static string EditType {
            get {
                return ResourceManager.GetString("EditType", resourceCulture);
            }
        }
        
        internal static string Elevator {
            get {
                return ResourceManager.GetString("Elevator", resourceCulture);
            }
        }
        
        internal static string ElevatorAddingButtonNotAllowed {
            get {
                return ResourceManager.GetString("ElevatorAddingButtonNotAllowed", resourceCulture);
            }
        }
        
        internal static string ElevatorAdmitStatusToolTipText {
            get {
                return ResourceManager.GetString("ElevatorAdmitStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ElevatorButtonActivationTimeHelpKeyword {
            get {
                return ResourceManager.GetString("ElevatorButtonActivationTimeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ElevatorButtonActivationTimeHelpText {
            get {
                return ResourceManager.GetString("ElevatorButtonActivationTimeHelpText", resourceCulture);
            }
        }
        
        internal static string ElevatorButtonActivationTimeToolTipText {
            get {
                return ResourceManager.GetString("ElevatorButtonActivationTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string ElevatorButtonActiveTimeOutRange {
            get {
                return ResourceManager.GetString("ElevatorButtonActiveTimeOutRange", resourceCulture);
            }
        }
        
        internal static string ElevatorButtonItemBlank {
            get {
                return ResourceManager.GetString("ElevatorButtonItemBlank", resourceCulture);
            }
        }
        
        internal static string ElevatorButtonModifyNotAllowed {
            get {
                return ResourceManager.GetString("ElevatorButtonModifyNotAllowed", resourceCulture);
            }
        }
        
        internal static string ElevatorClearanceFilterStatusToolTipText {
            get {
                return ResourceManager.GetString("ElevatorClearanceFilterStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ElevatorCommStatus_CommFail {
            get {
                return ResourceManager.GetString("ElevatorCommStatus_CommFail", resourceCulture);
            }
        }
        
        internal static string ElevatorCommStatus_Normal {
            get {
                return ResourceManager.GetString("ElevatorCommStatus_Normal", resourceCulture);
            }
        }
        
        internal static string ElevatorCommStatus_Unknown {
            get {
                return ResourceManager.GetString("ElevatorCommStatus_Unknown", resourceCulture);
            }
        }
        
        internal static string ElevatorCommStatusToolTipText {
            get {
                return ResourceManager.GetString("ElevatorCommStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ElevatorControllerClassTypeToolTipText {
            get {
                return ResourceManager.GetString("ElevatorControllerClassTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string ElevatorControllerIDToolTipText {
            get {
                return ResourceManager.GetString("ElevatorControllerIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ElevatorControllerNameToolTipText {
            get {
                return ResourceManager.GetString("ElevatorControllerNameToolTipText", resourceCulture);
            }
        }
        
        internal static string ElevatorControllerObjectKeyToolTipText {
            get {
                return ResourceManager.GetString("ElevatorControllerObjectKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string ElevatorDescription {
            get {
                return ResourceManager.GetString("ElevatorDescription", resourceCulture);
            }
        }
        
        internal static string ElevatorDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("ElevatorDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ElevatorDescriptionHelpText {
            get {
                return ResourceManager.GetString("ElevatorDescriptionHelpText", resourceCulture);
            }
        }
        
        internal static string ElevatorDescriptionToolTipText {
            get {
                return ResourceManager.GetString("ElevatorDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string ElevatorDuplidatedButtonFields {
            get {
                return ResourceManager.GetString("ElevatorDuplidatedButtonFields", resourceCulture);
            }
        }
        
        internal static string ElevatorEmptySingleInput {
            get {
                return ResourceManager.GetString("ElevatorEmptySingleInput", resourceCulture);
            }
        }
        
        internal static string ElevatorEnabledHelpKeyword {
            get {
                return ResourceManager.GetString("ElevatorEnabledHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ElevatorEnabledHelpText {
            get {
                return ResourceManager.GetString("ElevatorEnabledHelpText", resourceCulture);
            }
        }
        
        internal static string ElevatorEnabledToolTipText {
            get {
                return ResourceManager.GetString("ElevatorEnabledToolTipText", resourceCulture);
            }
        }
        
        internal static string ElevatorEnabledWithButtonAllRemoved {
            get {
                return ResourceManager.GetString("ElevatorEnabledWithButtonAllRemoved", resourceCulture);
            }
        }
        
        internal static string ElevatorEnabledWithoutButton {
            get {
                return ResourceManager.GetString("ElevatorEnabledWithoutButton", resourceCulture);
            }
        }
        
        internal static string ElevatorEnabledWithoutReader {
            get {
                return ResourceManager.GetString("ElevatorEnabledWithoutReader", resourceCulture);
            }
        }
        
        internal static string ElevatorGroupID {
            get {
                return ResourceManager.GetString("ElevatorGroupID", resourceCulture);
            }
        }
        
        internal static string ElevatorGroupKey {
            get {
                return ResourceManager.GetString("ElevatorGroupKey", resourceCulture);
            }
        }
        
        internal static string ElevatorGroupLinkedToCustomClearance {
            get {
                return ResourceManager.GetString("ElevatorGroupLinkedToCustomClearance", resourceCulture);
            }
        }
        
        internal static string ElevatorGUIDToolTipText {
            get {
                return ResourceManager.GetString("ElevatorGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ElevatorID {
            get {
                return ResourceManager.GetString("ElevatorID", resourceCulture);
            }
        }
        
        internal static string ElevatorInputIDToolTipText {
            get {
                return ResourceManager.GetString("ElevatorInputIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ElevatorInputKeyToolTipText {
            get {
                return ResourceManager.GetString("ElevatorInputKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string ElevatorInputsChoices_Multiple {
            get {
                return ResourceManager.GetString("ElevatorInputsChoices_Multiple", resourceCulture);
            }
        }
        
        internal static string ElevatorInputsChoices_None {
            get {
                return ResourceManager.GetString("ElevatorInputsChoices_None", resourceCulture);
            }
        }
        
        internal static string ElevatorInputsChoices_One {
            get {
                return ResourceManager.GetString("ElevatorInputsChoices_One", resourceCulture);
            }
        }
        
        internal static string ElevatorInputsChoices_Unknown {
            get {
                return ResourceManager.GetString("ElevatorInputsChoices_Unknown", resourceCulture);
            }
        }
        
        internal static string ElevatorInputsUsedHelpKeyword {
            get {
                return ResourceManager.GetString("ElevatorInputsUsedHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ElevatorInputsUsedHelpText {
            get {
                return ResourceManager.GetString("ElevatorInputsUsedHelpText", resourceCulture);
            }
        }
        
        internal static string ElevatorInputsUsedToolTipText {
            get {
                return ResourceManager.GetString("ElevatorInputsUsedToolTipText", resourceCulture);
            }
        }
        
        internal static string ElevatorInvalidReader {
            get {
                return ResourceManager.GetString("ElevatorInvalidReader", resourceCulture);
            }
        }
        
        internal static string ElevatorInvalidSingleInput {
            get {
                return ResourceManager.GetString("ElevatorInvalidSingleInput", resourceCulture);
            }
        }
        
        internal static string ElevatorKey {
            get {
                return ResourceManager.GetString("ElevatorKey", resourceCulture);
            }
        }
        
        internal static string ElevatorLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("ElevatorLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ElevatorLastModifiedTimeHelpKeyword {
            get {
                return ResourceManager.GetString("ElevatorLastModifiedTimeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ElevatorLastModifiedTimeHelpText {
            get {
                return ResourceManager.GetString("ElevatorLastModifiedTimeHelpText", resourceCulture);
            }
        }
        
        internal static string ElevatorLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("ElevatorLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string ElevatorLinkedToCustomClearance {
            get {
                return ResourceManager.GetString("ElevatorLinkedToCustomClearance", resourceCulture);
            }
        }
        
        internal static string ElevatorList {
            get {
                return ResourceManager.GetString("ElevatorList", resourceCulture);
            }
        }
        
        internal static string ElevatorMaintenanceModeToolTipText {
            get {
                return ResourceManager.GetString("ElevatorMaintenanceModeToolTipText", resourceCulture);
            }
        }
        
        internal static string ElevatorMonitorStateToolTipText {
            get {
                return ResourceManager.GetString("ElevatorMonitorStateToolTipText", resourceCulture);
            }
        }
        
        internal static string ElevatorNameHelpKeyword {
            get {
                return ResourceManager.GetString("ElevatorNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ElevatorNameHelpText {
            get {
                return ResourceManager.GetString("ElevatorNameHelpText", resourceCulture);
            }
        }
        
        internal static string ElevatorNameToolTipText {
            get {
                return ResourceManager.GetString("ElevatorNameToolTipText", resourceCulture);
            }
        }
        
        internal static string ElevatorNoInputInSingleInputMode {
            get {
                return ResourceManager.GetString("ElevatorNoInputInSingleInputMode", resourceCulture);
            }
        }
        
        internal static string ElevatorNotReplicateClearanceItem {
            get {
                return ResourceManager.GetString("ElevatorNotReplicateClearanceItem", resourceCulture);
            }
        }
        
        internal static string ElevatorObjectIDToolTipText {
            get {
                return ResourceManager.GetString("ElevatorObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ElevatorOnlineStatusToolTipText {
            get {
                return ResourceManager.GetString("ElevatorOnlineStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ElevatorParentClassTypeToolTipText {
            get {
                return ResourceManager.GetString("ElevatorParentClassTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string ElevatorParentIDToolTipText {
            get {
                return ResourceManager.GetString("ElevatorParentIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ElevatorParentNameToolTipText {
            get {
                return ResourceManager.GetString("ElevatorParentNameToolTipText", resourceCulture);
            }
        }
        
        internal static string ElevatorPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("ElevatorPartitionIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ElevatorProtectedToolTipText {
            get {
                return ResourceManager.GetString("ElevatorProtectedToolTipText", resourceCulture);
            }
        }
        
        internal static string ElevatorReaderIDToolTipText {
            get {
                return ResourceManager.GetString("ElevatorReaderIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ElevatorReaderKeyToolTipText {
            get {
                return ResourceManager.GetString("ElevatorReaderKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string ElevatorSaveErrorDataFound {
            get {
                return ResourceManager.GetString("ElevatorSaveErrorDataFound", resourceCulture);
            }
        }
        
        internal static string ElevatorSendToJournalToolTipText {
            get {
                return ResourceManager.GetString("ElevatorSendToJournalToolTipText", resourceCulture);
            }
        }
        
        internal static string ElevatorSendToMonitorStationToolTipText {
            get {
                return ResourceManager.GetString("ElevatorSendToMonitorStationToolTipText", resourceCulture);
            }
        }
        
        internal static string ElevatorTamperStatusToolTipText {
            get {
                return ResourceManager.GetString("ElevatorTamperStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ElevatorTemplateToolTipText {
            get {
                return ResourceManager.GetString("ElevatorTemplateToolTipText", resourceCulture);
            }
        }
        
        internal static string EmailAddress {
            get {
                return ResourceManager.GetString("EmailAddress", resourceCulture);
            }
        }
        
        internal static string EmailAddressNotUnique {
            get {
                return ResourceManager.GetString("EmailAddressNotUnique", resourceCulture);
            }
        }
        
        internal static string EmailCommentsHdr {
            get {
                return ResourceManager.GetString("EmailCommentsHdr", resourceCulture);
            }
        }
        
        internal static string EmailEndDateHeader {
            get {
                return ResourceManager.GetString("EmailEndDateHeader", resourceCulture);
            }
        }
        
        internal static string EmailForHdr {
            get {
                return ResourceManager.GetString("EmailForHdr", resourceCulture);
            }
        }
        
        internal static string EmailInformationNotConfigured {
            get {
                return ResourceManager.GetString("EmailInformationNotConfigured", resourceCulture);
            }
        }
        
        internal static string EmailNotificationBlocked {
            get {
                return ResourceManager.GetString("EmailNotificationBlocked", resourceCulture);
            }
        }
        
        internal static string EmailNotificationNoEmailAddress {
            get {
                return ResourceManager.GetString("EmailNotificationNoEmailAddress", resourceCulture);
            }
        }
        
        internal static string EmailNotificiationAddressError {
            get {
                return ResourceManager.GetString("EmailNotificiationAddressError", resourceCulture);
            }
        }
        
        internal static string EmailPort {
            get {
                return ResourceManager.GetString("EmailPort", resourceCulture);
            }
        }
        
        internal static string EmailQRCode {
            get {
                return ResourceManager.GetString("EmailQRCode", resourceCulture);
            }
        }
        
        internal static string EmailRequestStatusApproved {
            get {
                return ResourceManager.GetString("EmailRequestStatusApproved", resourceCulture);
            }
        }
        
        internal static string EmailRequestStatusExpired {
            get {
                return ResourceManager.GetString("EmailRequestStatusExpired", resourceCulture);
            }
        }
        
        internal static string EmailRequestStatusPendingToDeleted {
            get {
                return ResourceManager.GetString("EmailRequestStatusPendingToDeleted", resourceCulture);
            }
        }
        
        internal static string EmailRequestStatusRejected {
            get {
                return ResourceManager.GetString("EmailRequestStatusRejected", resourceCulture);
            }
        }
        
        internal static string EmailRequestStatusRevoked {
            get {
                return ResourceManager.GetString("EmailRequestStatusRevoked", resourceCulture);
            }
        }
        
        internal static string EmailRequestStatusSoonToExpire {
            get {
                return ResourceManager.GetString("EmailRequestStatusSoonToExpire", resourceCulture);
            }
        }
        
        internal static string EmailServer {
            get {
                return ResourceManager.GetString("EmailServer", resourceCulture);
            }
        }
        
        internal static string EmailStartDateHeader {
            get {
                return ResourceManager.GetString("EmailStartDateHeader", resourceCulture);
            }
        }
        
        internal static string EmailStatusHdr {
            get {
                return ResourceManager.GetString("EmailStatusHdr", resourceCulture);
            }
        }
        
        internal static string EmailToHdr {
            get {
                return ResourceManager.GetString("EmailToHdr", resourceCulture);
            }
        }
        
        internal static string EnableContextMenus {
            get {
                return ResourceManager.GetString("EnableContextMenus", resourceCulture);
            }
        }
        
        internal static string Enabled {
            get {
                return ResourceManager.GetString("Enabled", resourceCulture);
            }
        }
        
        internal static string EnableDataBaseDownload {
            get {
                return ResourceManager.GetString("EnableDataBaseDownload", resourceCulture);
            }
        }
        
        internal static string EnabledByReaderObjectKey {
            get {
                return ResourceManager.GetString("EnabledByReaderObjectKey", resourceCulture);
            }
        }
        
        internal static string EnabledByReaderObjectKeyToolTipText {
            get {
                return ResourceManager.GetString("EnabledByReaderObjectKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string EnabledStatus {
            get {
                return ResourceManager.GetString("EnabledStatus", resourceCulture);
            }
        }
        
        internal static string EnabledStatusResults {
            get {
                return ResourceManager.GetString("EnabledStatusResults", resourceCulture);
            }
        }
        
        internal static string EnableDynamicAreaManager {
            get {
                return ResourceManager.GetString("EnableDynamicAreaManager", resourceCulture);
            }
        }
        
        internal static string EnableFICAMHighAssurance {
            get {
                return ResourceManager.GetString("EnableFICAMHighAssurance", resourceCulture);
            }
        }
        
        internal static string EnableFICAMHighAssuranceToolTipText {
            get {
                return ResourceManager.GetString("EnableFICAMHighAssuranceToolTipText", resourceCulture);
            }
        }
        
        internal static string EnableFieldAuditing {
            get {
                return ResourceManager.GetString("EnableFieldAuditing", resourceCulture);
            }
        }
        
        internal static string EnableFilterMode {
            get {
                return ResourceManager.GetString("EnableFilterMode", resourceCulture);
            }
        }
        
        internal static string EnableFingerPrint {
            get {
                return ResourceManager.GetString("EnableFingerPrint", resourceCulture);
            }
        }
        
        internal static string EnableForBLE {
            get {
                return ResourceManager.GetString("EnableForBLE", resourceCulture);
            }
        }
        
        internal static string EnableGroupByMode {
            get {
                return ResourceManager.GetString("EnableGroupByMode", resourceCulture);
            }
        }
        
        internal static string EnableImportWatcher {
            get {
                return ResourceManager.GetString("EnableImportWatcher", resourceCulture);
            }
        }
        
        internal static string EnableJournalSignature {
            get {
                return ResourceManager.GetString("EnableJournalSignature", resourceCulture);
            }
        }
        
        internal static string EnableMiFareCardSector {
            get {
                return ResourceManager.GetString("EnableMiFareCardSector", resourceCulture);
            }
        }
        
        internal static string EnableMobileAlert {
            get {
                return ResourceManager.GetString("EnableMobileAlert", resourceCulture);
            }
        }
        
        internal static string EnableMobileKey {
            get {
                return ResourceManager.GetString("EnableMobileKey", resourceCulture);
            }
        }
        
        internal static string EnableNoDetailFieldAuditing {
            get {
                return ResourceManager.GetString("EnableNoDetailFieldAuditing", resourceCulture);
            }
        }
        
        internal static string EnablePersonnelFastDownload {
            get {
                return ResourceManager.GetString("EnablePersonnelFastDownload", resourceCulture);
            }
        }
        
        internal static string EnablePersonnelFieldAuditing {
            get {
                return ResourceManager.GetString("EnablePersonnelFieldAuditing", resourceCulture);
            }
        }
        
        internal static string EnableSchedule {
            get {
                return ResourceManager.GetString("EnableSchedule", resourceCulture);
            }
        }
        
        internal static string EnableTimedPassThrough {
            get {
                return ResourceManager.GetString("EnableTimedPassThrough", resourceCulture);
            }
        }
        
        internal static string EnableTimedPassThroughToolTipText {
            get {
                return ResourceManager.GetString("EnableTimedPassThroughToolTipText", resourceCulture);
            }
        }
        
        internal static string EnableWebPage {
            get {
                return ResourceManager.GetString("EnableWebPage", resourceCulture);
            }
        }
        
        internal static string EnableWithoutButton {
            get {
                return ResourceManager.GetString("EnableWithoutButton", resourceCulture);
            }
        }
        
        internal static string EnableWithoutReader {
            get {
                return ResourceManager.GetString("EnableWithoutReader", resourceCulture);
            }
        }
        
        internal static string EnablingReaderObjectKey {
            get {
                return ResourceManager.GetString("EnablingReaderObjectKey", resourceCulture);
            }
        }
        
        internal static string EncodedCardNumber {
            get {
                return ResourceManager.GetString("EncodedCardNumber", resourceCulture);
            }
        }
        
        internal static string EncodedCriteria {
            get {
                return ResourceManager.GetString("EncodedCriteria", resourceCulture);
            }
        }
        
        internal static string EncodedDataSchema {
            get {
                return ResourceManager.GetString("EncodedDataSchema", resourceCulture);
            }
        }
        
        internal static string EncodedLayout {
            get {
                return ResourceManager.GetString("EncodedLayout", resourceCulture);
            }
        }
        
        internal static string EncodedParameters {
            get {
                return ResourceManager.GetString("EncodedParameters", resourceCulture);
            }
        }
        
        internal static string EncodedQuery {
            get {
                return ResourceManager.GetString("EncodedQuery", resourceCulture);
            }
        }
        
        internal static string EncryptFile {
            get {
                return ResourceManager.GetString("EncryptFile", resourceCulture);
            }
        }
        
        internal static string EncryptionLevel_FipsMode {
            get {
                return ResourceManager.GetString("EncryptionLevel_FipsMode", resourceCulture);
            }
        }
        
        internal static string EncryptionLevel_NoneMode {
            get {
                return ResourceManager.GetString("EncryptionLevel_NoneMode", resourceCulture);
            }
        }
        
        internal static string EncryptionLevel_NonFipsMode {
            get {
                return ResourceManager.GetString("EncryptionLevel_NonFipsMode", resourceCulture);
            }
        }
        
        internal static string EncryptionLevel_Unknown {
            get {
                return ResourceManager.GetString("EncryptionLevel_Unknown", resourceCulture);
            }
        }
        
        internal static string EncryptionLevelStatus {
            get {
                return ResourceManager.GetString("EncryptionLevelStatus", resourceCulture);
            }
        }
        
        internal static string EncryptionOptionsMethod_Ecc512 {
            get {
                return ResourceManager.GetString("EncryptionOptionsMethod_Ecc512", resourceCulture);
            }
        }
        
        internal static string EncryptionOptionsMethod_Rsa1024 {
            get {
                return ResourceManager.GetString("EncryptionOptionsMethod_Rsa1024", resourceCulture);
            }
        }
        
        internal static string EncryptionSetting {
            get {
                return ResourceManager.GetString("EncryptionSetting", resourceCulture);
            }
        }
        
        internal static string EncryptionSettingStatus {
            get {
                return ResourceManager.GetString("EncryptionSettingStatus", resourceCulture);
            }
        }
        
        internal static string EncryptionSettingValue_Encrypted {
            get {
                return ResourceManager.GetString("EncryptionSettingValue_Encrypted", resourceCulture);
            }
        }
        
        internal static string EncryptionSettingValue_NonEncrypted {
            get {
                return ResourceManager.GetString("EncryptionSettingValue_NonEncrypted", resourceCulture);
            }
        }
        
        internal static string EncryptionSettingValue_Unknown {
            get {
                return ResourceManager.GetString("EncryptionSettingValue_Unknown", resourceCulture);
            }
        }
        
        internal static string EndAtTime {
            get {
                return ResourceManager.GetString("EndAtTime", resourceCulture);
            }
        }
        
        internal static string EndDate {
            get {
                return ResourceManager.GetString("EndDate", resourceCulture);
            }
        }
        
        internal static string EndDateTime {
            get {
                return ResourceManager.GetString("EndDateTime", resourceCulture);
            }
        }
        
        internal static string EndDateViewable {
            get {
                return ResourceManager.GetString("EndDateViewable", resourceCulture);
            }
        }
        
        internal static string EndTime {
            get {
                return ResourceManager.GetString("EndTime", resourceCulture);
            }
        }
        
        internal static string EnforceGlobalAntipassback {
            get {
                return ResourceManager.GetString("EnforceGlobalAntipassback", resourceCulture);
            }
        }
        
        internal static string EnforceGlobalAntipassbackToolTipText {
            get {
                return ResourceManager.GetString("EnforceGlobalAntipassbackToolTipText", resourceCulture);
            }
        }
        
        internal static string EnforceTimedAPBOnly {
            get {
                return ResourceManager.GetString("EnforceTimedAPBOnly", resourceCulture);
            }
        }
        
        internal static string EnrollMultipleFingerPrintsPerCard {
            get {
                return ResourceManager.GetString("EnrollMultipleFingerPrintsPerCard", resourceCulture);
            }
        }
        
        internal static string EntityType {
            get {
                return ResourceManager.GetString("EntityType", resourceCulture);
            }
        }
        
        internal static string EntityTypeToolTipText {
            get {
                return ResourceManager.GetString("EntityTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string EntranceDelayShunt {
            get {
                return ResourceManager.GetString("EntranceDelayShunt", resourceCulture);
            }
        }
        
        internal static string EntranceDelayTime {
            get {
                return ResourceManager.GetString("EntranceDelayTime", resourceCulture);
            }
        }
        
        internal static string EntranceDelayTimeDisplay {
            get {
                return ResourceManager.GetString("EntranceDelayTimeDisplay", resourceCulture);
            }
        }
        
        internal static string EntranceDelayTrigger {
            get {
                return ResourceManager.GetString("EntranceDelayTrigger", resourceCulture);
            }
        }
        
        internal static string EntranceReaderStatus {
            get {
                return ResourceManager.GetString("EntranceReaderStatus", resourceCulture);
            }
        }
        
        internal static string EntryAreaID {
            get {
                return ResourceManager.GetString("EntryAreaID", resourceCulture);
            }
        }
        
        internal static string EntryAreaName {
            get {
                return ResourceManager.GetString("EntryAreaName", resourceCulture);
            }
        }
        
        internal static string EntryAreaObjectKey {
            get {
                return ResourceManager.GetString("EntryAreaObjectKey", resourceCulture);
            }
        }
        
        internal static string EntryAreaObjectKeyToolTipText {
            get {
                return ResourceManager.GetString("EntryAreaObjectKeyToolTipText", resourceCulture);
            }
        }
    }
}
