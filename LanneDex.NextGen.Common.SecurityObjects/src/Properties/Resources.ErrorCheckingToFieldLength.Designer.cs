namespace LanneDex.NextGen.Common.SecurityObjects.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources {
        
        internal static string ErrorCheckingCommMethodChangedEnabledCluster {
            get {
                return ResourceManager.GetString("ErrorCheckingCommMethodChangedEnabledCluster", resourceCulture);
            }
        }
        
        internal static string ErrorCheckingCommPortiSTAREnabledCluster {
            get {
                return ResourceManager.GetString("ErrorCheckingCommPortiSTAREnabledCluster", resourceCulture);
            }
        }
        
        internal static string ErrorCheckingHostModemEnabledCluster {
            get {
                return ResourceManager.GetString("ErrorCheckingHostModemEnabledCluster", resourceCulture);
            }
        }
        
        internal static string ErrorCheckingPropertyChangedEnabledCluster {
            get {
                return ResourceManager.GetString("ErrorCheckingPropertyChangedEnabledCluster", resourceCulture);
            }
        }
        
        internal static string ErrorLogFile {
            get {
                return ResourceManager.GetString("ErrorLogFile", resourceCulture);
            }
        }
        
        internal static string ErrorOccurred {
            get {
                return ResourceManager.GetString("ErrorOccurred", resourceCulture);
            }
        }
        
        internal static string ErrorSavingDoorAreaLink {
            get {
                return ResourceManager.GetString("ErrorSavingDoorAreaLink", resourceCulture);
            }
        }
        
        internal static string EscortCount {
            get {
                return ResourceManager.GetString("EscortCount", resourceCulture);
            }
        }
        
        internal static string EscortCountStatus {
            get {
                return ResourceManager.GetString("EscortCountStatus", resourceCulture);
            }
        }
        
        internal static string EscortCountStatusToolTipText {
            get {
                return ResourceManager.GetString("EscortCountStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string EscortEnforcementOption {
            get {
                return ResourceManager.GetString("EscortEnforcementOption", resourceCulture);
            }
        }
        
        internal static string EscortEnforcementType_EscortNotRequired {
            get {
                return ResourceManager.GetString("EscortEnforcementType_EscortNotRequired", resourceCulture);
            }
        }
        
        internal static string EscortEnforcementType_RequireEscort {
            get {
                return ResourceManager.GetString("EscortEnforcementType_RequireEscort", resourceCulture);
            }
        }
        
        internal static string EscortOption {
            get {
                return ResourceManager.GetString("EscortOption", resourceCulture);
            }
        }
        
        internal static string EscortOptionType_Escort {
            get {
                return ResourceManager.GetString("EscortOptionType_Escort", resourceCulture);
            }
        }
        
        internal static string EscortOptionType_EscortedVisitor {
            get {
                return ResourceManager.GetString("EscortOptionType_EscortedVisitor", resourceCulture);
            }
        }
        
        internal static string EscortOptionType_None {
            get {
                return ResourceManager.GetString("EscortOptionType_None", resourceCulture);
            }
        }
        
        internal static string EscortOptionType_Visitor {
            get {
                return ResourceManager.GetString("EscortOptionType_Visitor", resourceCulture);
            }
        }
        
        internal static string EscortPresentRequired {
            get {
                return ResourceManager.GetString("EscortPresentRequired", resourceCulture);
            }
        }
        
        internal static string EstimateMaxPersonnelRecordAllowed {
            get {
                return ResourceManager.GetString("EstimateMaxPersonnelRecordAllowed", resourceCulture);
            }
        }
        
        internal static string eTimeFormat_Hour12 {
            get {
                return ResourceManager.GetString("eTimeFormat_Hour12", resourceCulture);
            }
        }
        
        internal static string eTimeFormat_Hour24 {
            get {
                return ResourceManager.GetString("eTimeFormat_Hour24", resourceCulture);
            }
        }
        
        internal static string EvenMasked {
            get {
                return ResourceManager.GetString("EvenMasked", resourceCulture);
            }
        }
        
        internal static string EventBeepInterval {
            get {
                return ResourceManager.GetString("EventBeepInterval", resourceCulture);
            }
        }
        
        internal static string EventClasses {
            get {
                return ResourceManager.GetString("EventClasses", resourceCulture);
            }
        }
        
        internal static string EventHandling {
            get {
                return ResourceManager.GetString("EventHandling", resourceCulture);
            }
        }
        
        internal static string EventIfNotAckedID {
            get {
                return ResourceManager.GetString("EventIfNotAckedID", resourceCulture);
            }
        }
        
        internal static string EventInternalSchedulePairDescription {
            get {
                return ResourceManager.GetString("EventInternalSchedulePairDescription", resourceCulture);
            }
        }
        
        internal static string EventKey {
            get {
                return ResourceManager.GetString("EventKey", resourceCulture);
            }
        }
        
        internal static string EventPriorityDescription {
            get {
                return ResourceManager.GetString("EventPriorityDescription", resourceCulture);
            }
        }
        
        internal static string EventQueueStatus {
            get {
                return ResourceManager.GetString("EventQueueStatus", resourceCulture);
            }
        }
        
        internal static string EventSchedulePairType_AckOverdueEvent {
            get {
                return ResourceManager.GetString("EventSchedulePairType_AckOverdueEvent", resourceCulture);
            }
        }
        
        internal static string EventSchedulePairType_DelayedAction {
            get {
                return ResourceManager.GetString("EventSchedulePairType_DelayedAction", resourceCulture);
            }
        }
        
        internal static string EventSchedulePairType_ManualAction {
            get {
                return ResourceManager.GetString("EventSchedulePairType_ManualAction", resourceCulture);
            }
        }
        
        internal static string EventSchedulePairType_MinActiveTime {
            get {
                return ResourceManager.GetString("EventSchedulePairType_MinActiveTime", resourceCulture);
            }
        }
        
        internal static string EventSchedulePairType_Unknown {
            get {
                return ResourceManager.GetString("EventSchedulePairType_Unknown", resourceCulture);
            }
        }
        
        internal static string EventStateCode_Active {
            get {
                return ResourceManager.GetString("EventStateCode_Active", resourceCulture);
            }
        }
        
        internal static string EventStateCode_ActiveinTimeSpec {
            get {
                return ResourceManager.GetString("EventStateCode_ActiveinTimeSpec", resourceCulture);
            }
        }
        
        internal static string EventStateCode_ActiveOutsideTimeSpec {
            get {
                return ResourceManager.GetString("EventStateCode_ActiveOutsideTimeSpec", resourceCulture);
            }
        }
        
        internal static string EventStateCode_Armed {
            get {
                return ResourceManager.GetString("EventStateCode_Armed", resourceCulture);
            }
        }
        
        internal static string EventStateCode_Disarmed {
            get {
                return ResourceManager.GetString("EventStateCode_Disarmed", resourceCulture);
            }
        }
        
        internal static string EventStateCode_EmailFailed {
            get {
                return ResourceManager.GetString("EventStateCode_EmailFailed", resourceCulture);
            }
        }
        
        internal static string EventStateCode_EventAckOverdue {
            get {
                return ResourceManager.GetString("EventStateCode_EventAckOverdue", resourceCulture);
            }
        }
        
        internal static string EventStateCode_Inactive {
            get {
                return ResourceManager.GetString("EventStateCode_Inactive", resourceCulture);
            }
        }
        
        internal static string EventStateCode_Latched {
            get {
                return ResourceManager.GetString("EventStateCode_Latched", resourceCulture);
            }
        }
        
        internal static string EventStateCode_MomActive {
            get {
                return ResourceManager.GetString("EventStateCode_MomActive", resourceCulture);
            }
        }
        
        internal static string EventStateCode_Neutral {
            get {
                return ResourceManager.GetString("EventStateCode_Neutral", resourceCulture);
            }
        }
        
        internal static string EventStateCode_None {
            get {
                return ResourceManager.GetString("EventStateCode_None", resourceCulture);
            }
        }
        
        internal static string EventStateCode_OffLine {
            get {
                return ResourceManager.GetString("EventStateCode_OffLine", resourceCulture);
            }
        }
        
        internal static string EventStateCode_OnLine {
            get {
                return ResourceManager.GetString("EventStateCode_OnLine", resourceCulture);
            }
        }
        
        internal static string EventStateCode_PageFailed {
            get {
                return ResourceManager.GetString("EventStateCode_PageFailed", resourceCulture);
            }
        }
        
        internal static string EventStateCode_ResetEvent {
            get {
                return ResourceManager.GetString("EventStateCode_ResetEvent", resourceCulture);
            }
        }
        
        internal static string EventStateCode_SetEvent {
            get {
                return ResourceManager.GetString("EventStateCode_SetEvent", resourceCulture);
            }
        }
        
        internal static string EventStateCode_Unknown {
            get {
                return ResourceManager.GetString("EventStateCode_Unknown", resourceCulture);
            }
        }
        
        internal static string EventStateCode_Unlatched {
            get {
                return ResourceManager.GetString("EventStateCode_Unlatched", resourceCulture);
            }
        }
        
        internal static string EventViewer {
            get {
                return ResourceManager.GetString("EventViewer", resourceCulture);
            }
        }
        
        internal static string EventViewerDescription {
            get {
                return ResourceManager.GetString("EventViewerDescription", resourceCulture);
            }
        }
        
        internal static string ExceptionObjectID {
            get {
                return ResourceManager.GetString("ExceptionObjectID", resourceCulture);
            }
        }
        
        internal static string ExcludeAllDoorsGroup {
            get {
                return ResourceManager.GetString("ExcludeAllDoorsGroup", resourceCulture);
            }
        }
        
        internal static string ExistOnMASClusterAreaErrorMsg {
            get {
                return ResourceManager.GetString("ExistOnMASClusterAreaErrorMsg", resourceCulture);
            }
        }
        
        internal static string ExistOnMASHardwareFolderErrorMsg {
            get {
                return ResourceManager.GetString("ExistOnMASHardwareFolderErrorMsg", resourceCulture);
            }
        }
        
        internal static string ExistOnMASiSTARIntrusionZoneErrorMsg {
            get {
                return ResourceManager.GetString("ExistOnMASiSTARIntrusionZoneErrorMsg", resourceCulture);
            }
        }
        
        internal static string ExistOnMASKeypadCommandErrorMsg {
            get {
                return ResourceManager.GetString("ExistOnMASKeypadCommandErrorMsg", resourceCulture);
            }
        }
        
        internal static string ExistOnMASSmartMelvaNorErrorMsg {
            get {
                return ResourceManager.GetString("ExistOnMASSmartMelvaNorErrorMsg", resourceCulture);
            }
        }
        
        internal static string ExitAreaID {
            get {
                return ResourceManager.GetString("ExitAreaID", resourceCulture);
            }
        }
        
        internal static string ExitAreaName {
            get {
                return ResourceManager.GetString("ExitAreaName", resourceCulture);
            }
        }
        
        internal static string ExitAreaObjectKey {
            get {
                return ResourceManager.GetString("ExitAreaObjectKey", resourceCulture);
            }
        }
        
        internal static string ExitAreaObjectKeyToolTipText {
            get {
                return ResourceManager.GetString("ExitAreaObjectKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string ExitDelayTime {
            get {
                return ResourceManager.GetString("ExitDelayTime", resourceCulture);
            }
        }
        
        internal static string ExitDelayTimeDisplay {
            get {
                return ResourceManager.GetString("ExitDelayTimeDisplay", resourceCulture);
            }
        }
        
        internal static string ExitReaderStatus {
            get {
                return ResourceManager.GetString("ExitReaderStatus", resourceCulture);
            }
        }
        
        internal static string ExpectedDate {
            get {
                return ResourceManager.GetString("ExpectedDate", resourceCulture);
            }
        }
        
        internal static string ExpirationBasedOnProperty {
            get {
                return ResourceManager.GetString("ExpirationBasedOnProperty", resourceCulture);
            }
        }
        
        internal static string ExpirationDate {
            get {
                return ResourceManager.GetString("ExpirationDate", resourceCulture);
            }
        }
        
        internal static string ExpirationDateMustNotBeNull {
            get {
                return ResourceManager.GetString("ExpirationDateMustNotBeNull", resourceCulture);
            }
        }
        
        internal static string ExpirationDateTime {
            get {
                return ResourceManager.GetString("ExpirationDateTime", resourceCulture);
            }
        }
        
        internal static string ExpirationDateTooEarly {
            get {
                return ResourceManager.GetString("ExpirationDateTooEarly", resourceCulture);
            }
        }
        
        internal static string ExpirationDateTooLate {
            get {
                return ResourceManager.GetString("ExpirationDateTooLate", resourceCulture);
            }
        }
        
        internal static string ExpirationDateViewable {
            get {
                return ResourceManager.GetString("ExpirationDateViewable", resourceCulture);
            }
        }
        
        internal static string ExpirationIgnoreYear {
            get {
                return ResourceManager.GetString("ExpirationIgnoreYear", resourceCulture);
            }
        }
        
        internal static string ExpirationPropertyClassType {
            get {
                return ResourceManager.GetString("ExpirationPropertyClassType", resourceCulture);
            }
        }
        
        internal static string ExpirationPropertyClassTypeNull {
            get {
                return ResourceManager.GetString("ExpirationPropertyClassTypeNull", resourceCulture);
            }
        }
        
        internal static string ExpirationPropertyClassTypeString {
            get {
                return ResourceManager.GetString("ExpirationPropertyClassTypeString", resourceCulture);
            }
        }
        
        internal static string ExpirationSpecificTime {
            get {
                return ResourceManager.GetString("ExpirationSpecificTime", resourceCulture);
            }
        }
        
        internal static string ExpirationTime {
            get {
                return ResourceManager.GetString("ExpirationTime", resourceCulture);
            }
        }
        
        internal static string ExpirationTimeDisplay {
            get {
                return ResourceManager.GetString("ExpirationTimeDisplay", resourceCulture);
            }
        }
        
        internal static string ExpirationTimespan {
            get {
                return ResourceManager.GetString("ExpirationTimespan", resourceCulture);
            }
        }
        
        internal static string ExpirationType {
            get {
                return ResourceManager.GetString("ExpirationType", resourceCulture);
            }
        }
        
        internal static string ExpirationType_Days {
            get {
                return ResourceManager.GetString("ExpirationType_Days", resourceCulture);
            }
        }
        
        internal static string ExpirationType_DaysSpecificTime {
            get {
                return ResourceManager.GetString("ExpirationType_DaysSpecificTime", resourceCulture);
            }
        }
        
        internal static string ExpirationType_Hours {
            get {
                return ResourceManager.GetString("ExpirationType_Hours", resourceCulture);
            }
        }
        
        internal static string ExpirationType_HoursSpecificTime {
            get {
                return ResourceManager.GetString("ExpirationType_HoursSpecificTime", resourceCulture);
            }
        }
        
        internal static string ExpirationType_None {
            get {
                return ResourceManager.GetString("ExpirationType_None", resourceCulture);
            }
        }
        
        internal static string ExpirationType_SpecificTime {
            get {
                return ResourceManager.GetString("ExpirationType_SpecificTime", resourceCulture);
            }
        }
        
        internal static string ExpirationType_Years {
            get {
                return ResourceManager.GetString("ExpirationType_Years", resourceCulture);
            }
        }
        
        internal static string ExpirationType_YearsSpecificTime {
            get {
                return ResourceManager.GetString("ExpirationType_YearsSpecificTime", resourceCulture);
            }
        }
        
        internal static string Expired {
            get {
                return ResourceManager.GetString("Expired", resourceCulture);
            }
        }
        
        internal static string ExpiredRequestSubj {
            get {
                return ResourceManager.GetString("ExpiredRequestSubj", resourceCulture);
            }
        }
        
        internal static string ExpiringClearanceCannotModify {
            get {
                return ResourceManager.GetString("ExpiringClearanceCannotModify", resourceCulture);
            }
        }
        
        internal static string ExpiringClearanceDatesNotSet {
            get {
                return ResourceManager.GetString("ExpiringClearanceDatesNotSet", resourceCulture);
            }
        }
        
        internal static string ExpiringClearanceFlagValidation {
            get {
                return ResourceManager.GetString("ExpiringClearanceFlagValidation", resourceCulture);
            }
        }
        
        internal static string ExpiringClearanceInvalidDates {
            get {
                return ResourceManager.GetString("ExpiringClearanceInvalidDates", resourceCulture);
            }
        }
        
        internal static string ExpiringClearancePerPerson {
            get {
                return ResourceManager.GetString("ExpiringClearancePerPerson", resourceCulture);
            }
        }
        
        internal static string ExpiringClearancePerPersonToolTipText {
            get {
                return ResourceManager.GetString("ExpiringClearancePerPersonToolTipText", resourceCulture);
            }
        }
        
        internal static string ExplorerBarViewer {
            get {
                return ResourceManager.GetString("ExplorerBarViewer", resourceCulture);
            }
        }
        
        internal static string ExplorerBarViewerApplicationLayoutIDToolTipText {
            get {
                return ResourceManager.GetString("ExplorerBarViewerApplicationLayoutIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ExplorerBarViewerDescription {
            get {
                return ResourceManager.GetString("ExplorerBarViewerDescription", resourceCulture);
            }
        }
        
        internal static string ExplorerBarViewerDisplayName {
            get {
                return ResourceManager.GetString("ExplorerBarViewerDisplayName", resourceCulture);
            }
        }
        
        internal static string ExplorerBarViewerExternalApplicationsToolTipText {
            get {
                return ResourceManager.GetString("ExplorerBarViewerExternalApplicationsToolTipText", resourceCulture);
            }
        }
        
        internal static string ExplorerBarViewerGroupsToolTipText {
            get {
                return ResourceManager.GetString("ExplorerBarViewerGroupsToolTipText", resourceCulture);
            }
        }
        
        internal static string ExplorerBarViewerGUIDToolTipText {
            get {
                return ResourceManager.GetString("ExplorerBarViewerGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ExplorerBarViewerIdentifierToolTipText {
            get {
                return ResourceManager.GetString("ExplorerBarViewerIdentifierToolTipText", resourceCulture);
            }
        }
        
        internal static string ExplorerBarViewerLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("ExplorerBarViewerLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ExplorerBarViewerLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("ExplorerBarViewerLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string ExplorerBarViewerObjectIDToolTipText {
            get {
                return ResourceManager.GetString("ExplorerBarViewerObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ExplorerBarViewerPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("ExplorerBarViewerPartitionIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ExplorerBarViewerProtectedToolTipText {
            get {
                return ResourceManager.GetString("ExplorerBarViewerProtectedToolTipText", resourceCulture);
            }
        }
        
        internal static string ExportAddTimeStampHelpKeyword {
            get {
                return ResourceManager.GetString("ExportAddTimeStampHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ExportAddTimeStampHelpText {
            get {
                return ResourceManager.GetString("ExportAddTimeStampHelpText", resourceCulture);
            }
        }
        
        internal static string ExportAddTimeStampToolTipText {
            get {
                return ResourceManager.GetString("ExportAddTimeStampToolTipText", resourceCulture);
            }
        }
        
        internal static string ExportDescription {
            get {
                return ResourceManager.GetString("ExportDescription", resourceCulture);
            }
        }
        
        internal static string ExportDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("ExportDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ExportDescriptionHelpText {
            get {
                return ResourceManager.GetString("ExportDescriptionHelpText", resourceCulture);
            }
        }
        
        internal static string ExportDescriptionToolTipText {
            get {
                return ResourceManager.GetString("ExportDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string ExportEncryptFileHelpKeyword {
            get {
                return ResourceManager.GetString("ExportEncryptFileHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ExportEncryptFileHelpText {
            get {
                return ResourceManager.GetString("ExportEncryptFileHelpText", resourceCulture);
            }
        }
        
        internal static string ExportEncryptFileToolTipText {
            get {
                return ResourceManager.GetString("ExportEncryptFileToolTipText", resourceCulture);
            }
        }
        
        internal static string ExportFileName {
            get {
                return ResourceManager.GetString("ExportFileName", resourceCulture);
            }
        }
        
        internal static string ExportGenerateConfirmFileHelpKeyword {
            get {
                return ResourceManager.GetString("ExportGenerateConfirmFileHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ExportGenerateConfirmFileHelpText {
            get {
                return ResourceManager.GetString("ExportGenerateConfirmFileHelpText", resourceCulture);
            }
        }
        
        internal static string ExportGenerateConfirmFileToolTipText {
            get {
                return ResourceManager.GetString("ExportGenerateConfirmFileToolTipText", resourceCulture);
            }
        }
        
        internal static string ExportID {
            get {
                return ResourceManager.GetString("ExportID", resourceCulture);
            }
        }
        
        internal static string ExportNameHelpKeyword {
            get {
                return ResourceManager.GetString("ExportNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ExportNameHelpText {
            get {
                return ResourceManager.GetString("ExportNameHelpText", resourceCulture);
            }
        }
        
        internal static string ExportNameToolTipText {
            get {
                return ResourceManager.GetString("ExportNameToolTipText", resourceCulture);
            }
        }
        
        internal static string ExportResultConfirmFileHelpKeyword {
            get {
                return ResourceManager.GetString("ExportResultConfirmFileHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ExportResultConfirmFileHelpText {
            get {
                return ResourceManager.GetString("ExportResultConfirmFileHelpText", resourceCulture);
            }
        }
        
        internal static string ExportResultConfirmFileToolTipText {
            get {
                return ResourceManager.GetString("ExportResultConfirmFileToolTipText", resourceCulture);
            }
        }
        
        internal static string ExportResultCreatedAtTimeHelpKeyword {
            get {
                return ResourceManager.GetString("ExportResultCreatedAtTimeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ExportResultCreatedAtTimeHelpText {
            get {
                return ResourceManager.GetString("ExportResultCreatedAtTimeHelpText", resourceCulture);
            }
        }
        
        internal static string ExportResultCreatedAtTimeToolTipText {
            get {
                return ResourceManager.GetString("ExportResultCreatedAtTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string ExportResultCreatedByIDHelpKeyword {
            get {
                return ResourceManager.GetString("ExportResultCreatedByIDHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ExportResultCreatedByIDHelpText {
            get {
                return ResourceManager.GetString("ExportResultCreatedByIDHelpText", resourceCulture);
            }
        }
        
        internal static string ExportResultCreatedByIDToolTipText {
            get {
                return ResourceManager.GetString("ExportResultCreatedByIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ExportResultDescription {
            get {
                return ResourceManager.GetString("ExportResultDescription", resourceCulture);
            }
        }
        
        internal static string ExportResultDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("ExportResultDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ExportResultDescriptionHelpText {
            get {
                return ResourceManager.GetString("ExportResultDescriptionHelpText", resourceCulture);
            }
        }
        
        internal static string ExportResultDescriptionToolTipText {
            get {
                return ResourceManager.GetString("ExportResultDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string ExportResultEncryptFileHelpKeyword {
            get {
                return ResourceManager.GetString("ExportResultEncryptFileHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ExportResultEncryptFileHelpText {
            get {
                return ResourceManager.GetString("ExportResultEncryptFileHelpText", resourceCulture);
            }
        }
        
        internal static string ExportResultEncryptFileToolTipText {
            get {
                return ResourceManager.GetString("ExportResultEncryptFileToolTipText", resourceCulture);
            }
        }
        
        internal static string ExportResultEndAtTimeHelpKeyword {
            get {
                return ResourceManager.GetString("ExportResultEndAtTimeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ExportResultEndAtTimeHelpText {
            get {
                return ResourceManager.GetString("ExportResultEndAtTimeHelpText", resourceCulture);
            }
        }
        
        internal static string ExportResultEndAtTimeToolTipText {
            get {
                return ResourceManager.GetString("ExportResultEndAtTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string ExportResultExportFileNameHelpKeyword {
            get {
                return ResourceManager.GetString("ExportResultExportFileNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ExportResultExportFileNameHelpText {
            get {
                return ResourceManager.GetString("ExportResultExportFileNameHelpText", resourceCulture);
            }
        }
        
        internal static string ExportResultExportFileNameToolTipText {
            get {
                return ResourceManager.GetString("ExportResultExportFileNameToolTipText", resourceCulture);
            }
        }
        
        internal static string ExportResultNameHelpKeyword {
            get {
                return ResourceManager.GetString("ExportResultNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ExportResultNameHelpText {
            get {
                return ResourceManager.GetString("ExportResultNameHelpText", resourceCulture);
            }
        }
        
        internal static string ExportResultNameToolTipText {
            get {
                return ResourceManager.GetString("ExportResultNameToolTipText", resourceCulture);
            }
        }
        
        internal static string ExportResultNoOfRecordsExportedHelpKeyword {
            get {
                return ResourceManager.GetString("ExportResultNoOfRecordsExportedHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ExportResultNoOfRecordsExportedHelpText {
            get {
                return ResourceManager.GetString("ExportResultNoOfRecordsExportedHelpText", resourceCulture);
            }
        }
        
        internal static string ExportResultNoOfRecordsExportedToolTipText {
            get {
                return ResourceManager.GetString("ExportResultNoOfRecordsExportedToolTipText", resourceCulture);
            }
        }
        
        internal static string ExportResultStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ExportResultStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ExportResultStatusHelpText {
            get {
                return ResourceManager.GetString("ExportResultStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ExportResultStatusToolTipText {
            get {
                return ResourceManager.GetString("ExportResultStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ExtendMaxCardsPerPerson {
            get {
                return ResourceManager.GetString("ExtendMaxCardsPerPerson", resourceCulture);
            }
        }
        
        internal static string ExternalApplications {
            get {
                return ResourceManager.GetString("ExternalApplications", resourceCulture);
            }
        }
        
        internal static string ExternalSupplyVolts {
            get {
                return ResourceManager.GetString("ExternalSupplyVolts", resourceCulture);
            }
        }
        
        internal static string ExternalSupplyVoltsDisplayable {
            get {
                return ResourceManager.GetString("ExternalSupplyVoltsDisplayable", resourceCulture);
            }
        }
        
        internal static string FacilityCode {
            get {
                return ResourceManager.GetString("FacilityCode", resourceCulture);
            }
        }
        
        internal static string FacilityCodeStatus {
            get {
                return ResourceManager.GetString("FacilityCodeStatus", resourceCulture);
            }
        }
        
        internal static string FacilityCredentialTechnologyMismatch {
            get {
                return ResourceManager.GetString("FacilityCredentialTechnologyMismatch", resourceCulture);
            }
        }
        
        internal static string FacilityID {
            get {
                return ResourceManager.GetString("FacilityID", resourceCulture);
            }
        }
        
        internal static string FacilityObjectKey {
            get {
                return ResourceManager.GetString("FacilityObjectKey", resourceCulture);
            }
        }
        
        internal static string FAIEnabledRelaysStatus {
            get {
                return ResourceManager.GetString("FAIEnabledRelaysStatus", resourceCulture);
            }
        }
        
        internal static string FAIEnabledRelaysStatusToolTipText {
            get {
                return ResourceManager.GetString("FAIEnabledRelaysStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string FAIKeyLatchEnabledStatus {
            get {
                return ResourceManager.GetString("FAIKeyLatchEnabledStatus", resourceCulture);
            }
        }
        
        internal static string FAIKeyLatchEnabledValue_Disabled {
            get {
                return ResourceManager.GetString("FAIKeyLatchEnabledValue_Disabled", resourceCulture);
            }
        }
        
        internal static string FAIKeyLatchEnabledValue_Enabled {
            get {
                return ResourceManager.GetString("FAIKeyLatchEnabledValue_Enabled", resourceCulture);
            }
        }
        
        internal static string FAIKeyLatchEnabledValue_Unknown {
            get {
                return ResourceManager.GetString("FAIKeyLatchEnabledValue_Unknown", resourceCulture);
            }
        }
        
        internal static string FailedAttemptsToMethodFail {
            get {
                return ResourceManager.GetString("FailedAttemptsToMethodFail", resourceCulture);
            }
        }
        
        internal static string FailedCommInterval {
            get {
                return ResourceManager.GetString("FailedCommInterval", resourceCulture);
            }
        }
        
        internal static string FailedConnectAttemptInterval {
            get {
                return ResourceManager.GetString("FailedConnectAttemptInterval", resourceCulture);
            }
        }
        
        internal static string FailedTestAttemptInterval {
            get {
                return ResourceManager.GetString("FailedTestAttemptInterval", resourceCulture);
            }
        }
        
        internal static string FailedToStart {
            get {
                return ResourceManager.GetString("FailedToStart", resourceCulture);
            }
        }
        
        internal static string FAIRelaysDisplayStatus {
            get {
                return ResourceManager.GetString("FAIRelaysDisplayStatus", resourceCulture);
            }
        }
        
        internal static string False {
            get {
                return ResourceManager.GetString("False", resourceCulture);
            }
        }
        
        internal static string FASCN {
            get {
                return ResourceManager.GetString("FASCN", resourceCulture);
            }
        }
        
        internal static string FASCNToolTipText {
            get {
                return ResourceManager.GetString("FASCNToolTipText", resourceCulture);
            }
        }
        
        internal static string FastDownloadPriority {
            get {
                return ResourceManager.GetString("FastDownloadPriority", resourceCulture);
            }
        }
        
        internal static string FastDownloadPriorityHelpText {
            get {
                return ResourceManager.GetString("FastDownloadPriorityHelpText", resourceCulture);
            }
        }
        
        internal static string FastDownloadPriorityType_High {
            get {
                return ResourceManager.GetString("FastDownloadPriorityType_High", resourceCulture);
            }
        }
        
        internal static string FastDownloadPriorityType_Low {
            get {
                return ResourceManager.GetString("FastDownloadPriorityType_Low", resourceCulture);
            }
        }
        
        internal static string FastDownloadPriorityType_Normal {
            get {
                return ResourceManager.GetString("FastDownloadPriorityType_Normal", resourceCulture);
            }
        }
        
        internal static string FastDownloadPriorityType_Unknown {
            get {
                return ResourceManager.GetString("FastDownloadPriorityType_Unknown", resourceCulture);
            }
        }
        
        internal static string FastDownloadThreshold {
            get {
                return ResourceManager.GetString("FastDownloadThreshold", resourceCulture);
            }
        }
        
        internal static string FieldData {
            get {
                return ResourceManager.GetString("FieldData", resourceCulture);
            }
        }
        
        internal static string FieldLabel {
            get {
                return ResourceManager.GetString("FieldLabel", resourceCulture);
            }
        }
        
        internal static string FieldLength {
            get {
                return ResourceManager.GetString("FieldLength", resourceCulture);
            }
        }
    }
}
