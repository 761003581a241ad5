namespace LanneDex.CrossFire.Common.Objects.Properties {
    using System;
    
    
    internal partial class Resources {

        internal static string Date2 {
            get {
                return ResourceManager.GetString("Date2", resourceCulture);
            }
        }
        
        internal static string DateTime {
            get {
                return ResourceManager.GetString("DateTime", resourceCulture);
            }
        }

        internal static string DateTimeValue {
            get {
                return ResourceManager.GetString("DateTimeValue", resourceCulture);
            }
        }

        internal static string DaylightBias {
            get {
                return ResourceManager.GetString("DaylightBias", resourceCulture);
            }
        }
        
        internal static string DaylightName {
            get {
                return ResourceManager.GetString("DaylightName", resourceCulture);
            }
        }

        internal static string DaylightStartDay {
            get {
                return ResourceManager.GetString("DaylightStartDay", resourceCulture);
            }
        }

        internal static string DaylightStartDayOfWeek {
            get {
                return ResourceManager.GetString("DaylightStartDayOfWeek", resourceCulture);
            }
        }

        internal static string DaylightStartHour {
            get {
                return ResourceManager.GetString("DaylightStartHour", resourceCulture);
            }
        }

        internal static string DaylightStartMinute {
            get {
                return ResourceManager.GetString("DaylightStartMinute", resourceCulture);
            }
        }

        internal static string DaylightStartMonth {
            get {
                return ResourceManager.GetString("DaylightStartMonth", resourceCulture);
            }
        }

        internal static string DaylightStartSecond {
            get {
                return ResourceManager.GetString("DaylightStartSecond", resourceCulture);
            }
        }
        
        internal static string DayOccurrence {
            get {
                return ResourceManager.GetString("DayOccurrence", resourceCulture);
            }
        }

        internal static string DayOccurrenceInvalid {
            get {
                return ResourceManager.GetString("DayOccurrenceInvalid", resourceCulture);
            }
        }

        internal static string DayOccurrenceType {
            get {
                return ResourceManager.GetString("DayOccurrenceType", resourceCulture);
            }
        }

        internal static string DayOccurrenceTypes_first {
            get {
                return ResourceManager.GetString("DayOccurrenceTypes_first", resourceCulture);
            }
        }

        internal static string DayOccurrenceTypes_fourth {
            get {
                return ResourceManager.GetString("DayOccurrenceTypes_fourth", resourceCulture);
            }
        }

        internal static string DayOccurrenceTypes_last {
            get {
                return ResourceManager.GetString("DayOccurrenceTypes_last", resourceCulture);
            }
        }

        internal static string DayOccurrenceTypes_second {
            get {
                return ResourceManager.GetString("DayOccurrenceTypes_second", resourceCulture);
            }
        }

        internal static string DayOccurrenceTypes_third {
            get {
                return ResourceManager.GetString("DayOccurrenceTypes_third", resourceCulture);
            }
        }

        internal static string DayOccurrenceTypes_Unknown {
            get {
                return ResourceManager.GetString("DayOccurrenceTypes_Unknown", resourceCulture);
            }
        }

        internal static string DayOfMonth {
            get {
                return ResourceManager.GetString("DayOfMonth", resourceCulture);
            }
        }

        internal static string DayOfMonthInvalid {
            get {
                return ResourceManager.GetString("DayOfMonthInvalid", resourceCulture);
            }
        }

        internal static string DayOfWeek {
            get {
                return ResourceManager.GetString("DayOfWeek", resourceCulture);
            }
        }

        internal static string DaysFromCurrent {
            get {
                return ResourceManager.GetString("DaysFromCurrent", resourceCulture);
            }
        }

        internal static string DaysOfWeekInvalid {
            get {
                return ResourceManager.GetString("DaysOfWeekInvalid", resourceCulture);
            }
        }

        internal static string DaysOfWeekTypes_Friday {
            get {
                return ResourceManager.GetString("DaysOfWeekTypes_Friday", resourceCulture);
            }
        }

        internal static string DaysOfWeekTypes_Monday {
            get {
                return ResourceManager.GetString("DaysOfWeekTypes_Monday", resourceCulture);
            }
        }

        internal static string DaysOfWeekTypes_Saturday {
            get {
                return ResourceManager.GetString("DaysOfWeekTypes_Saturday", resourceCulture);
            }
        }

        internal static string DaysOfWeekTypes_Sunday {
            get {
                return ResourceManager.GetString("DaysOfWeekTypes_Sunday", resourceCulture);
            }
        }

        internal static string DaysOfWeekTypes_Thursday {
            get {
                return ResourceManager.GetString("DaysOfWeekTypes_Thursday", resourceCulture);
            }
        }

        internal static string DaysOfWeekTypes_Tuesday {
            get {
                return ResourceManager.GetString("DaysOfWeekTypes_Tuesday", resourceCulture);
            }
        }

        internal static string DaysOfWeekTypes_Unknown {
            get {
                return ResourceManager.GetString("DaysOfWeekTypes_Unknown", resourceCulture);
            }
        }

        internal static string DaysOfWeekTypes_Unknown_ {
            get {
                return ResourceManager.GetString("DaysOfWeekTypes_Unknown_", resourceCulture);
            }
        }

        internal static string DaysOfWeekTypes_Wednesday {
            get {
                return ResourceManager.GetString("DaysOfWeekTypes_Wednesday", resourceCulture);
            }
        }

        internal static string DbName {
            get {
                return ResourceManager.GetString("DbName", resourceCulture);
            }
        }

        internal static string DBRestoreFixupNeeded {
            get {
                return ResourceManager.GetString("DBRestoreFixupNeeded", resourceCulture);
            }
        }

        internal static string DcfailTroubleStatus {
            get {
                return ResourceManager.GetString("DcfailTroubleStatus", resourceCulture);
            }
        }

        internal static string DeactivateText {
            get {
                return ResourceManager.GetString("DeactivateText", resourceCulture);
            }
        }

        internal static string Debounce {
            get {
                return ResourceManager.GetString("Debounce", resourceCulture);
            }
        }
        
        internal static string December {
            get {
                return ResourceManager.GetString("December", resourceCulture);
            }
        }

        internal static string Default {
            get {
                return ResourceManager.GetString("Default", resourceCulture);
            }
        }

        internal static string DefaultClearanceFilterLevel {
            get {
                return ResourceManager.GetString("DefaultClearanceFilterLevel", resourceCulture);
            }
        }

        internal static string DefaultFetchingOptions {
            get {
                return ResourceManager.GetString("DefaultFetchingOptions", resourceCulture);
            }
        }

        internal static string DefaultImportMode {
            get {
                return ResourceManager.GetString("DefaultImportMode", resourceCulture);
            }
        }

        internal static string DefaultImportPartitionID {
            get {
                return ResourceManager.GetString("DefaultImportPartitionID", resourceCulture);
            }
        }

        internal static string DefaultImportPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("DefaultImportPartitionIDToolTipText", resourceCulture);
            }
        }

        internal static string DefaultImportPartitionKey {
            get {
                return ResourceManager.GetString("DefaultImportPartitionKey", resourceCulture);
            }
        }

        internal static string DefaultImportPartitionKeyToolTipText {
            get {
                return ResourceManager.GetString("DefaultImportPartitionKeyToolTipText", resourceCulture);
            }
        }

        internal static string DefaultLabel {
            get {
                return ResourceManager.GetString("DefaultLabel", resourceCulture);
            }
        }

        internal static string DefaultMode {
            get {
                return ResourceManager.GetString("DefaultMode", resourceCulture);
            }
        }

        internal static string DefaultRecord {
            get {
                return ResourceManager.GetString("DefaultRecord", resourceCulture);
            }
        }

        internal static string DefaultValue {
            get {
                return ResourceManager.GetString("DefaultValue", resourceCulture);
            }
        }

        internal static string DefaultValueViewable {
            get {
                return ResourceManager.GetString("DefaultValueViewable", resourceCulture);
            }
        }

        internal static string DefaultView {
            get {
                return ResourceManager.GetString("DefaultView", resourceCulture);
            }
        }

        internal static string DelayRelockTime {
            get {
                return ResourceManager.GetString("DelayRelockTime", resourceCulture);
            }
        }

        internal static string DeleteAutomatically {
            get {
                return ResourceManager.GetString("DeleteAutomatically", resourceCulture);
            }
        }

        internal static string DeleteByDateTime {
            get {
                return ResourceManager.GetString("DeleteByDateTime", resourceCulture);
            }
        }

        internal static string DeleteFileAfterImport {
            get {
                return ResourceManager.GetString("DeleteFileAfterImport", resourceCulture);
            }
        }

        internal static string DeleteReport {
            get {
                return ResourceManager.GetString("DeleteReport", resourceCulture);
            }
        }

        internal static string DemoSystem {
            get {
                return ResourceManager.GetString("DemoSystem", resourceCulture);
            }
        }

        internal static string DescripitionValueTooLong {
            get {
                return ResourceManager.GetString("DescripitionValueTooLong", resourceCulture);
            }
        }

        internal static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }

        internal static string DestinationFolder {
            get {
                return ResourceManager.GetString("DestinationFolder", resourceCulture);
            }
        }

        internal static string DestinationType {
            get {
                return ResourceManager.GetString("DestinationType", resourceCulture);
            }
        }

        internal static string DeviceScheduleHostServer_Name1 {
            get {
                return ResourceManager.GetString("DeviceScheduleHostServer_Name1", resourceCulture);
            }
        }

        internal static string DeviceScheduleHostServer_Name2 {
            get {
                return ResourceManager.GetString("DeviceScheduleHostServer_Name2", resourceCulture);
            }
        }

        internal static string DeviceScheduleHostServer_Name3 {
            get {
                return ResourceManager.GetString("DeviceScheduleHostServer_Name3", resourceCulture);
            }
        }

        internal static string DeviceScheduleHostServer_ShortName {
            get {
                return ResourceManager.GetString("DeviceScheduleHostServer_ShortName", resourceCulture);
            }
        }

        internal static string DeviceScheduleHostServer_TitleUC1 {
            get {
                return ResourceManager.GetString("DeviceScheduleHostServer_TitleUC1", resourceCulture);
            }
        }

        internal static string DeviceScheduleHostServer_UC1 {
            get {
                return ResourceManager.GetString("DeviceScheduleHostServer_UC1", resourceCulture);
            }
        }

        internal static string DeviceScheduleHostServer_UC2 {
            get {
                return ResourceManager.GetString("DeviceScheduleHostServer_UC2", resourceCulture);
            }
        }

        internal static string DeviceScheduleHostServer_UC3 {
            get {
                return ResourceManager.GetString("DeviceScheduleHostServer_UC3", resourceCulture);
            }
        }

        internal static string DeviceScheduleNoHolidayGroupsApply {
            get {
                return ResourceManager.GetString("DeviceScheduleNoHolidayGroupsApply", resourceCulture);
            }
        }

        internal static string DeviceType {
            get {
                return ResourceManager.GetString("DeviceType", resourceCulture);
            }
        }
        
        internal static string Dialup {
            get {
                return ResourceManager.GetString("Dialup", resourceCulture);
            }
        }

        internal static string DialupCondition {
            get {
                return ResourceManager.GetString("DialupCondition", resourceCulture);
            }
        }

        internal static string DialupValues_ActivationAndDeactivation {
            get {
                return ResourceManager.GetString("DialupValues_ActivationAndDeactivation", resourceCulture);
            }
        }

        internal static string DialupValues_ActivationOnly {
            get {
                return ResourceManager.GetString("DialupValues_ActivationOnly", resourceCulture);
            }
        }

        internal static string DialupValues_Never {
            get {
                return ResourceManager.GetString("DialupValues_Never", resourceCulture);
            }
        }

        internal static string Direction {
            get {
                return ResourceManager.GetString("Direction", resourceCulture);
            }
        }

        internal static string DirectoryTemporaryDocuments {
            get {
                return ResourceManager.GetString("DirectoryTemporaryDocuments", resourceCulture);
            }
        }

        internal static string Disabled {
            get {
                return ResourceManager.GetString("Disabled", resourceCulture);
            }
        }

        internal static string DisableTimeOut {
            get {
                return ResourceManager.GetString("DisableTimeOut", resourceCulture);
            }
        }

        internal static string DisplayableColumns {
            get {
                return ResourceManager.GetString("DisplayableColumns", resourceCulture);
            }
        }

        internal static string DisplayableLabels {
            get {
                return ResourceManager.GetString("DisplayableLabels", resourceCulture);
            }
        }

        internal static string DisplayableMessages {
            get {
                return ResourceManager.GetString("DisplayableMessages", resourceCulture);
            }
        }

        internal static string DisplayColor {
            get {
                return ResourceManager.GetString("DisplayColor", resourceCulture);
            }
        }

        internal static string DisplayDefaultValue {
            get {
                return ResourceManager.GetString("DisplayDefaultValue", resourceCulture);
            }
        }

        internal static string Displayed {
            get {
                return ResourceManager.GetString("Displayed", resourceCulture);
            }
        }

        internal static string DisplayMask {
            get {
                return ResourceManager.GetString("DisplayMask", resourceCulture);
            }
        }

        internal static string DisplayName {
            get {
                return ResourceManager.GetString("DisplayName", resourceCulture);
            }
        }

        internal static string DisplayOnActivate {
            get {
                return ResourceManager.GetString("DisplayOnActivate", resourceCulture);
            }
        }

        internal static string DisplayOnDeactivate {
            get {
                return ResourceManager.GetString("DisplayOnDeactivate", resourceCulture);
            }
        }

        internal static string DisplayProperty {
            get {
                return ResourceManager.GetString("DisplayProperty", resourceCulture);
            }
        }

        internal static string DisplayPropertyID {
            get {
                return ResourceManager.GetString("DisplayPropertyID", resourceCulture);
            }
        }

        internal static string DisplaySize {
            get {
                return ResourceManager.GetString("DisplaySize", resourceCulture);
            }
        }

        internal static string DocumentBlob {
            get {
                return ResourceManager.GetString("DocumentBlob", resourceCulture);
            }
        }

        internal static string DocumentBlobToolTipText {
            get {
                return ResourceManager.GetString("DocumentBlobToolTipText", resourceCulture);
            }
        }

        internal static string DocumentContentDocumentIDToolTipText {
            get {
                return ResourceManager.GetString("DocumentContentDocumentIDToolTipText", resourceCulture);
            }
        }
        
        internal static string DocumentContents {
            get {
                return ResourceManager.GetString("DocumentContents", resourceCulture);
            }
        }

        internal static string DocumentContentsDescription {
            get {
                return ResourceManager.GetString("DocumentContentsDescription", resourceCulture);
            }
        }

        internal static string DocumentContentsDocumentBlobToolTipText {
            get {
                return ResourceManager.GetString("DocumentContentsDocumentBlobToolTipText", resourceCulture);
            }
        }

        internal static string DocumentContentsDocumentIDToolTipText {
            get {
                return ResourceManager.GetString("DocumentContentsDocumentIDToolTipText", resourceCulture);
            }
        }

        internal static string DocumentContentsGUIDToolTipText {
            get {
                return ResourceManager.GetString("DocumentContentsGUIDToolTipText", resourceCulture);
            }
        }

        internal static string DocumentContentsObjectIDToolTipText {
            get {
                return ResourceManager.GetString("DocumentContentsObjectIDToolTipText", resourceCulture);
            }
        }

        internal static string DocumentDeleteNotReplicated {
            get {
                return ResourceManager.GetString("DocumentDeleteNotReplicated", resourceCulture);
            }
        }

        internal static string DocumentDeleteNotReplicatedTour {
            get {
                return ResourceManager.GetString("DocumentDeleteNotReplicatedTour", resourceCulture);
            }
        }

        internal static string DocumentErrorFileName {
            get {
                return ResourceManager.GetString("DocumentErrorFileName", resourceCulture);
            }
        }

        internal static string DocumentErrorFileSize {
            get {
                return ResourceManager.GetString("DocumentErrorFileSize", resourceCulture);
            }
        }

        internal static string DocumentErrorName {
            get {
                return ResourceManager.GetString("DocumentErrorName", resourceCulture);
            }
        }

        internal static string DocumentErrorNoData {
            get {
                return ResourceManager.GetString("DocumentErrorNoData", resourceCulture);
            }
        }

        internal static string DocumentErrorUnknownType {
            get {
                return ResourceManager.GetString("DocumentErrorUnknownType", resourceCulture);
            }
        }

        internal static string DocumentErrorURLEmpty {
            get {
                return ResourceManager.GetString("DocumentErrorURLEmpty", resourceCulture);
            }
        }

        internal static string DocumentErrorURLInvalid {
            get {
                return ResourceManager.GetString("DocumentErrorURLInvalid", resourceCulture);
            }
        }
        
        internal static string DocumentFile {
            get {
                return ResourceManager.GetString("DocumentFile", resourceCulture);
            }
        }

        internal static string DocumentFilePath {
            get {
                return ResourceManager.GetString("DocumentFilePath", resourceCulture);
            }
        }

        internal static string DocumentID {
            get {
                return ResourceManager.GetString("DocumentID", resourceCulture);
            }
        }

        internal static string DocumentIDToolTipText {
            get {
                return ResourceManager.GetString("DocumentIDToolTipText", resourceCulture);
            }
        }

        internal static string DocumentKey {
            get {
                return ResourceManager.GetString("DocumentKey", resourceCulture);
            }
        }

        internal static string Documents {
            get {
                return ResourceManager.GetString("Documents", resourceCulture);
            }
        }

        internal static string DocumentsContentOriginToolTipText {
            get {
                return ResourceManager.GetString("DocumentsContentOriginToolTipText", resourceCulture);
            }
        }

        internal static string DocumentsDescription {
            get {
                return ResourceManager.GetString("DocumentsDescription", resourceCulture);
            }
        }

        internal static string DocumentsDescriptionToolTipText {
            get {
                return ResourceManager.GetString("DocumentsDescriptionToolTipText", resourceCulture);
            }
        }

        internal static string DocumentsDocumentFileToolTipText {
            get {
                return ResourceManager.GetString("DocumentsDocumentFileToolTipText", resourceCulture);
            }
        }

        internal static string DocumentsDocumentTypeToolTipText {
            get {
                return ResourceManager.GetString("DocumentsDocumentTypeToolTipText", resourceCulture);
            }
        }

        internal static string DocumentsDocumentURLToolTipText {
            get {
                return ResourceManager.GetString("DocumentsDocumentURLToolTipText", resourceCulture);
            }
        }

        internal static string DocumentsEnabledToolTipText {
            get {
                return ResourceManager.GetString("DocumentsEnabledToolTipText", resourceCulture);
            }
        }

        internal static string DocumentsGUIDToolTipText {
            get {
                return ResourceManager.GetString("DocumentsGUIDToolTipText", resourceCulture);
            }
        }

        internal static string DocumentsLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("DocumentsLastModifiedTimeToolTipText", resourceCulture);
            }
        }

        internal static string DocumentsNameToolTipText {
            get {
                return ResourceManager.GetString("DocumentsNameToolTipText", resourceCulture);
            }
        }

        internal static string DocumentsObjectIDToolTipText {
            get {
                return ResourceManager.GetString("DocumentsObjectIDToolTipText", resourceCulture);
            }
        }

        internal static string DocumentsOwnerGUIDToolTipText {
            get {
                return ResourceManager.GetString("DocumentsOwnerGUIDToolTipText", resourceCulture);
            }
        }

        internal static string DocumentsPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("DocumentsPartitionIDToolTipText", resourceCulture);
            }
        }

        internal static string DocumentsSelectedByToolTipText {
            get {
                return ResourceManager.GetString("DocumentsSelectedByToolTipText", resourceCulture);
            }
        }
        
        internal static string DocumentType {
            get {
                return ResourceManager.GetString("DocumentType", resourceCulture);
            }
        }

        internal static string DocumentType_File {
            get {
                return ResourceManager.GetString("DocumentType_File", resourceCulture);
            }
        }

        internal static string DocumentType_Unknown {
            get {
                return ResourceManager.GetString("DocumentType_Unknown", resourceCulture);
            }
        }

        internal static string DocumentType_URL {
            get {
                return ResourceManager.GetString("DocumentType_URL", resourceCulture);
            }
        }

        internal static string DocumentURL {
            get {
                return ResourceManager.GetString("DocumentURL", resourceCulture);
            }
        }

        internal static string Domain {
            get {
                return ResourceManager.GetString("Domain", resourceCulture);
            }
        }

        internal static string DoorAccessMethod_AlternateRTE {
            get {
                return ResourceManager.GetString("DoorAccessMethod_AlternateRTE", resourceCulture);
            }
        }

        internal static string DoorAccessMethod_DoorUnlocked {
            get {
                return ResourceManager.GetString("DoorAccessMethod_DoorUnlocked", resourceCulture);
            }
        }

        internal static string DoorAccessMethod_Keypad {
            get {
                return ResourceManager.GetString("DoorAccessMethod_Keypad", resourceCulture);
            }
        }

        internal static string DoorAccessMethod_KeypadThenReader {
            get {
                return ResourceManager.GetString("DoorAccessMethod_KeypadThenReader", resourceCulture);
            }
        }

        internal static string DoorAccessMethod_Reader {
            get {
                return ResourceManager.GetString("DoorAccessMethod_Reader", resourceCulture);
            }
        }

        internal static string DoorAccessMethod_ReaderOrKeypad {
            get {
                return ResourceManager.GetString("DoorAccessMethod_ReaderOrKeypad", resourceCulture);
            }
        }

        internal static string DoorAccessMethod_ReaderThenKeypad {
            get {
                return ResourceManager.GetString("DoorAccessMethod_ReaderThenKeypad", resourceCulture);
            }
        }

        internal static string DoorAccessMethod_RequestToExit {
            get {
                return ResourceManager.GetString("DoorAccessMethod_RequestToExit", resourceCulture);
            }
        }

        internal static string DoorAccessMethod_Unknown {
            get {
                return ResourceManager.GetString("DoorAccessMethod_Unknown", resourceCulture);
            }
        }

        internal static string DoorAccessScheduleDescription {
            get {
                return ResourceManager.GetString("DoorAccessScheduleDescription", resourceCulture);
            }
        }

        internal static string DoorAdmitStatus_Admit {
            get {
                return ResourceManager.GetString("DoorAdmitStatus_Admit", resourceCulture);
            }
        }

        internal static string DoorAdmitStatus_AdmitDuress {
            get {
                return ResourceManager.GetString("DoorAdmitStatus_AdmitDuress", resourceCulture);
            }
        }

        internal static string DoorAdmitStatus_AdmitVisitor {
            get {
                return ResourceManager.GetString("DoorAdmitStatus_AdmitVisitor", resourceCulture);
            }
        }

        internal static string DoorAdmitStatus_Duress {
            get {
                return ResourceManager.GetString("DoorAdmitStatus_Duress", resourceCulture);
            }
        }

        internal static string DoorAdmitStatus_NoticedAdmit {
            get {
                return ResourceManager.GetString("DoorAdmitStatus_NoticedAdmit", resourceCulture);
            }
        }

        internal static string DoorAdmitStatus_NoticedReject {
            get {
                return ResourceManager.GetString("DoorAdmitStatus_NoticedReject", resourceCulture);
            }
        }

        internal static string DoorAdmitStatus_Reject {
            get {
                return ResourceManager.GetString("DoorAdmitStatus_Reject", resourceCulture);
            }
        }

        internal static string DoorAdmitStatus_RejectDuress {
            get {
                return ResourceManager.GetString("DoorAdmitStatus_RejectDuress", resourceCulture);
            }
        }

        internal static string DoorAdmitStatus_RejectNoEscort {
            get {
                return ResourceManager.GetString("DoorAdmitStatus_RejectNoEscort", resourceCulture);
            }
        }

        internal static string DoorAdmitStatus_RejectNoPIN {
            get {
                return ResourceManager.GetString("DoorAdmitStatus_RejectNoPIN", resourceCulture);
            }
        }

        internal static string DoorAdmitStatus_RejectNotTime {
            get {
                return ResourceManager.GetString("DoorAdmitStatus_RejectNotTime", resourceCulture);
            }
        }

        internal static string DoorAdmitStatus_RejectUnknown {
            get {
                return ResourceManager.GetString("DoorAdmitStatus_RejectUnknown", resourceCulture);
            }
        }

        internal static string DoorAdmitStatus_RejectUnknownPIN {
            get {
                return ResourceManager.GetString("DoorAdmitStatus_RejectUnknownPIN", resourceCulture);
            }
        }

        internal static string DoorAdmitStatus_RejectVisitor {
            get {
                return ResourceManager.GetString("DoorAdmitStatus_RejectVisitor", resourceCulture);
            }
        }

        internal static string DoorAdmitStatus_RequestToExit {
            get {
                return ResourceManager.GetString("DoorAdmitStatus_RequestToExit", resourceCulture);
            }
        }

        internal static string DoorAdmitStatus_Unknown {
            get {
                return ResourceManager.GetString("DoorAdmitStatus_Unknown", resourceCulture);
            }
        }

        internal static string DoorAdmitStatusHelpKeyword {
            get {
                return ResourceManager.GetString("DoorAdmitStatusHelpKeyword", resourceCulture);
            }
        }

        internal static string DoorAdmitStatusHelpText {
            get {
                return ResourceManager.GetString("DoorAdmitStatusHelpText", resourceCulture);
            }
        }

        internal static string DoorAdmitStatusToolTipText {
            get {
                return ResourceManager.GetString("DoorAdmitStatusToolTipText", resourceCulture);
            }
        }

        internal static string DoorAlarmStateStatus_Forced {
            get {
                return ResourceManager.GetString("DoorAlarmStateStatus_Forced", resourceCulture);
            }
        }

        internal static string DoorAlarmStateStatus_HeldOpen {
            get {
                return ResourceManager.GetString("DoorAlarmStateStatus_HeldOpen", resourceCulture);
            }
        }

        internal static string DoorAlarmStateStatus_Normal {
            get {
                return ResourceManager.GetString("DoorAlarmStateStatus_Normal", resourceCulture);
            }
        }

        internal static string DoorAlarmStateStatus_Unknown {
            get {
                return ResourceManager.GetString("DoorAlarmStateStatus_Unknown", resourceCulture);
            }
        }

        internal static string DoorAlarmStateStatusHelpKeyword {
            get {
                return ResourceManager.GetString("DoorAlarmStateStatusHelpKeyword", resourceCulture);
            }
        }

        internal static string DoorAlarmStateStatusHelpText {
            get {
                return ResourceManager.GetString("DoorAlarmStateStatusHelpText", resourceCulture);
            }
        }

        internal static string DoorAlarmStateStatusToolTipText {
            get {
                return ResourceManager.GetString("DoorAlarmStateStatusToolTipText", resourceCulture);
            }
        }

        internal static string DoorAlternateShuntTimeHelpKeyword {
            get {
                return ResourceManager.GetString("DoorAlternateShuntTimeHelpKeyword", resourceCulture);
            }
        }

        internal static string DoorAlternateShuntTimeHelpText {
            get {
                return ResourceManager.GetString("DoorAlternateShuntTimeHelpText", resourceCulture);
            }
        }

        internal static string DoorAlternateShuntTimeToolTipText {
            get {
                return ResourceManager.GetString("DoorAlternateShuntTimeToolTipText", resourceCulture);
            }
        }

        internal static string DoorAlwaysUseShuntExpireHelpKeyword {
            get {
                return ResourceManager.GetString("DoorAlwaysUseShuntExpireHelpKeyword", resourceCulture);
            }
        }

        internal static string DoorAlwaysUseShuntExpireHelpText {
            get {
                return ResourceManager.GetString("DoorAlwaysUseShuntExpireHelpText", resourceCulture);
            }
        }

        internal static string DoorAlwaysUseShuntExpireToolTipText {
            get {
                return ResourceManager.GetString("DoorAlwaysUseShuntExpireToolTipText", resourceCulture);
            }
        }

        internal static string DoorCloseDebounceTimeHelpKeyword {
            get {
                return ResourceManager.GetString("DoorCloseDebounceTimeHelpKeyword", resourceCulture);
            }
        }

        internal static string DoorCloseDebounceTimeHelpText {
            get {
                return ResourceManager.GetString("DoorCloseDebounceTimeHelpText", resourceCulture);
            }
        }

        internal static string DoorCloseDebounceTimeToolTipText {
            get {
                return ResourceManager.GetString("DoorCloseDebounceTimeToolTipText", resourceCulture);
            }
        }

        internal static string DoorContinuouslyActiveHelpKeyword {
            get {
                return ResourceManager.GetString("DoorContinuouslyActiveHelpKeyword", resourceCulture);
            }
        }

        internal static string DoorContinuouslyActiveHelpText {
            get {
                return ResourceManager.GetString("DoorContinuouslyActiveHelpText", resourceCulture);
            }
        }

        internal static string DoorContinuouslyActiveToolTipText {
            get {
                return ResourceManager.GetString("DoorContinuouslyActiveToolTipText", resourceCulture);
            }
        }

        internal static string DoorDelayRelockTimeHelpKeyword {
            get {
                return ResourceManager.GetString("DoorDelayRelockTimeHelpKeyword", resourceCulture);
            }
        }

        internal static string DoorDelayRelockTimeHelpText {
            get {
                return ResourceManager.GetString("DoorDelayRelockTimeHelpText", resourceCulture);
            }
        }

        internal static string DoorDelayRelockTimeToolTipText {
            get {
                return ResourceManager.GetString("DoorDelayRelockTimeToolTipText", resourceCulture);
            }
        }

        internal static string DoorDescription {
            get {
                return ResourceManager.GetString("DoorDescription", resourceCulture);
            }
        }

        internal static string DoorDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("DoorDescriptionHelpKeyword", resourceCulture);
            }
        }

        internal static string DoorDescriptionHelpText {
            get {
                return ResourceManager.GetString("DoorDescriptionHelpText", resourceCulture);
            }
        }

        internal static string DoorDescriptionToolTipText {
            get {
                return ResourceManager.GetString("DoorDescriptionToolTipText", resourceCulture);
            }
        }

        internal static string DoorGroupID {
            get {
                return ResourceManager.GetString("DoorGroupID", resourceCulture);
            }
        }

        internal static string DoorID {
            get {
                return ResourceManager.GetString("DoorID", resourceCulture);
            }
        }

        internal static string DoorInDirectionalLinkTimeHelpKeyword {
            get {
                return ResourceManager.GetString("DoorInDirectionalLinkTimeHelpKeyword", resourceCulture);
            }
        }

        internal static string DoorInDirectionalLinkTimeHelpText {
            get {
                return ResourceManager.GetString("DoorInDirectionalLinkTimeHelpText", resourceCulture);
            }
        }

        internal static string DoorInDirectionalLinkTimeToolTipText {
            get {
                return ResourceManager.GetString("DoorInDirectionalLinkTimeToolTipText", resourceCulture);
            }
        }

        internal static string DoorIsAlarmedHelpKeyword {
            get {
                return ResourceManager.GetString("DoorIsAlarmedHelpKeyword", resourceCulture);
            }
        }

        internal static string DoorIsAlarmedHelpText {
            get {
                return ResourceManager.GetString("DoorIsAlarmedHelpText", resourceCulture);
            }
        }

        internal static string DoorIsAlarmedToolTipText {
            get {
                return ResourceManager.GetString("DoorIsAlarmedToolTipText", resourceCulture);
            }
        }

        internal static string DoorLastModifiedTimeHelpKeyword {
            get {
                return ResourceManager.GetString("DoorLastModifiedTimeHelpKeyword", resourceCulture);
            }
        }

        internal static string DoorLastModifiedTimeHelpText {
            get {
                return ResourceManager.GetString("DoorLastModifiedTimeHelpText", resourceCulture);
            }
        }
    }
}
