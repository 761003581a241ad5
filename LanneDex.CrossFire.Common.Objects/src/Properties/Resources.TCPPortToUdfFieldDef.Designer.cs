namespace LanneDex.CrossFire.Common.Objects.Properties {
    using System;
    
    
    internal partial class Resources {
        
        internal static string TCPPort {
            get {
                return ResourceManager.GetString("TCPPort", resourceCulture);
            }
        }
        
        internal static string Template {
            get {
                return ResourceManager.GetString("Template", resourceCulture);
            }
        }
        
        internal static string TemplateID {
            get {
                return ResourceManager.GetString("TemplateID", resourceCulture);
            }
        }
        
        internal static string TemplateKey {
            get {
                return ResourceManager.GetString("TemplateKey", resourceCulture);
            }
        }
        
        internal static string TemplateKeyToolTipText {
            get {
                return ResourceManager.GetString("TemplateKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string TemplateOrder {
            get {
                return ResourceManager.GetString("TemplateOrder", resourceCulture);
            }
        }
        
        internal static string TemplateType {
            get {
                return ResourceManager.GetString("TemplateType", resourceCulture);
            }
        }
        
        internal static string TemplateTypeName {
            get {
                return ResourceManager.GetString("TemplateTypeName", resourceCulture);
            }
        }
        
        internal static string TemplateTypeNameToolTipText {
            get {
                return ResourceManager.GetString("TemplateTypeNameToolTipText", resourceCulture);
            }
        }
        
        internal static string Temporary {
            get {
                return ResourceManager.GetString("Temporary", resourceCulture);
            }
        }
        
        internal static string TestAttemptInterval {
            get {
                return ResourceManager.GetString("TestAttemptInterval", resourceCulture);
            }
        }
        
        internal static string Text1 {
            get {
                return ResourceManager.GetString("Text1", resourceCulture);
            }
        }
        
        internal static string Text10 {
            get {
                return ResourceManager.GetString("Text10", resourceCulture);
            }
        }
        
        internal static string Text11 {
            get {
                return ResourceManager.GetString("Text11", resourceCulture);
            }
        }
        
        internal static string Text12 {
            get {
                return ResourceManager.GetString("Text12", resourceCulture);
            }
        }
        
        internal static string Text2 {
            get {
                return ResourceManager.GetString("Text2", resourceCulture);
            }
        }
        
        internal static string Text3 {
            get {
                return ResourceManager.GetString("Text3", resourceCulture);
            }
        }
        
        internal static string Text4 {
            get {
                return ResourceManager.GetString("Text4", resourceCulture);
            }
        }
        
        internal static string Text5 {
            get {
                return ResourceManager.GetString("Text5", resourceCulture);
            }
        }
        
        internal static string Text6 {
            get {
                return ResourceManager.GetString("Text6", resourceCulture);
            }
        }
        
        internal static string Text7 {
            get {
                return ResourceManager.GetString("Text7", resourceCulture);
            }
        }
        
        internal static string Text8 {
            get {
                return ResourceManager.GetString("Text8", resourceCulture);
            }
        }
        
        internal static string Text9 {
            get {
                return ResourceManager.GetString("Text9", resourceCulture);
            }
        }
        
        internal static string ThirdObjectIdentity {
            get {
                return ResourceManager.GetString("ThirdObjectIdentity", resourceCulture);
            }
        }
        
        internal static string ThirdObjectName {
            get {
                return ResourceManager.GetString("ThirdObjectName", resourceCulture);
            }
        }
        
        internal static string ThirdObjectType {
            get {
                return ResourceManager.GetString("ThirdObjectType", resourceCulture);
            }
        }
        
        internal static string ThirdPartitionID {
            get {
                return ResourceManager.GetString("ThirdPartitionID", resourceCulture);
            }
        }
        
        internal static string ThirdPartitionName {
            get {
                return ResourceManager.GetString("ThirdPartitionName", resourceCulture);
            }
        }
        
        internal static string ThirdPartyAPI {
            get {
                return ResourceManager.GetString("ThirdPartyAPI", resourceCulture);
            }
        }
        
        internal static string Thursday {
            get {
                return ResourceManager.GetString("Thursday", resourceCulture);
            }
        }
        
        internal static string TimeFormatHHMM {
            get {
                return ResourceManager.GetString("TimeFormatHHMM", resourceCulture);
            }
        }
        
        internal static string TimeFormatHHMMtt {
            get {
                return ResourceManager.GetString("TimeFormatHHMMtt", resourceCulture);
            }
        }
        
        internal static string TimeInterval {
            get {
                return ResourceManager.GetString("TimeInterval", resourceCulture);
            }
        }
        
        internal static string TimeInterval_EndTimeMustBeGreaterThanStartTime {
            get {
                return ResourceManager.GetString("TimeInterval_EndTimeMustBeGreaterThanStartTime", resourceCulture);
            }
        }
        
        internal static string TimeIntervalCount {
            get {
                return ResourceManager.GetString("TimeIntervalCount", resourceCulture);
            }
        }
        
        internal static string TimeIntervalDefaultRecordToolTipText {
            get {
                return ResourceManager.GetString("TimeIntervalDefaultRecordToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeIntervalDescription {
            get {
                return ResourceManager.GetString("TimeIntervalDescription", resourceCulture);
            }
        }
        
        internal static string TimeIntervalDurationAsStringToolTipText {
            get {
                return ResourceManager.GetString("TimeIntervalDurationAsStringToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeIntervalDurationTimeToolTipText {
            get {
                return ResourceManager.GetString("TimeIntervalDurationTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeIntervalEnabledToolTipText {
            get {
                return ResourceManager.GetString("TimeIntervalEnabledToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeIntervalEndTimeAsDateTimeToolTipText {
            get {
                return ResourceManager.GetString("TimeIntervalEndTimeAsDateTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeIntervalFridayMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("TimeIntervalFridayMaskTextBoxFormat", resourceCulture);
            }
        }
        
        internal static string TimeIntervalFridayToolTipText {
            get {
                return ResourceManager.GetString("TimeIntervalFridayToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeIntervalGUIDToolTipText {
            get {
                return ResourceManager.GetString("TimeIntervalGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeIntervalHolidayGroupIdToolTipText {
            get {
                return ResourceManager.GetString("TimeIntervalHolidayGroupIdToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeIntervalHolidayGroupKeyToolTipText {
            get {
                return ResourceManager.GetString("TimeIntervalHolidayGroupKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeIntervalImportIDToolTipText {
            get {
                return ResourceManager.GetString("TimeIntervalImportIDToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeIntervalLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("TimeIntervalLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeIntervalLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("TimeIntervalLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeIntervalMondayMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("TimeIntervalMondayMaskTextBoxFormat", resourceCulture);
            }
        }
        
        internal static string TimeIntervalMondayToolTipText {
            get {
                return ResourceManager.GetString("TimeIntervalMondayToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeIntervalObjectIDToolTipText {
            get {
                return ResourceManager.GetString("TimeIntervalObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeIntervalParentClassTypeToolTipText {
            get {
                return ResourceManager.GetString("TimeIntervalParentClassTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeIntervalPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("TimeIntervalPartitionIDToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeIntervalProtectedToolTipText {
            get {
                return ResourceManager.GetString("TimeIntervalProtectedToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeIntervals {
            get {
                return ResourceManager.GetString("TimeIntervals", resourceCulture);
            }
        }
        
        internal static string TimeIntervalSaturdayMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("TimeIntervalSaturdayMaskTextBoxFormat", resourceCulture);
            }
        }
        
        internal static string TimeIntervalSaturdayToolTipText {
            get {
                return ResourceManager.GetString("TimeIntervalSaturdayToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeIntervalScheduleIDToolTipText {
            get {
                return ResourceManager.GetString("TimeIntervalScheduleIDToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeIntervalScheduleObjectKeyToolTipText {
            get {
                return ResourceManager.GetString("TimeIntervalScheduleObjectKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeIntervalStartTimeAsDateTimeToolTipText {
            get {
                return ResourceManager.GetString("TimeIntervalStartTimeAsDateTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeIntervalStartTimeToolTipText {
            get {
                return ResourceManager.GetString("TimeIntervalStartTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeIntervalSundayMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("TimeIntervalSundayMaskTextBoxFormat", resourceCulture);
            }
        }
        
        internal static string TimeIntervalSundayToolTipText {
            get {
                return ResourceManager.GetString("TimeIntervalSundayToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeIntervalTemplateToolTipText {
            get {
                return ResourceManager.GetString("TimeIntervalTemplateToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeIntervalThursdayMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("TimeIntervalThursdayMaskTextBoxFormat", resourceCulture);
            }
        }
        
        internal static string TimeIntervalThursdayToolTipText {
            get {
                return ResourceManager.GetString("TimeIntervalThursdayToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeIntervalTuesdayMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("TimeIntervalTuesdayMaskTextBoxFormat", resourceCulture);
            }
        }
        
        internal static string TimeIntervalTuesdayToolTipText {
            get {
                return ResourceManager.GetString("TimeIntervalTuesdayToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeIntervalWednesdayMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("TimeIntervalWednesdayMaskTextBoxFormat", resourceCulture);
            }
        }
        
        internal static string TimeIntervalWednesdayToolTipText {
            get {
                return ResourceManager.GetString("TimeIntervalWednesdayToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeOfInitActivation {
            get {
                return ResourceManager.GetString("TimeOfInitActivation", resourceCulture);
            }
        }
        
        internal static string TimeOut {
            get {
                return ResourceManager.GetString("TimeOut", resourceCulture);
            }
        }
        
        internal static string TimeSpec {
            get {
                return ResourceManager.GetString("TimeSpec", resourceCulture);
            }
        }
        
        internal static string TimeSpecActiveHelpKeyword {
            get {
                return ResourceManager.GetString("TimeSpecActiveHelpKeyword", resourceCulture);
            }
        }
        
        internal static string TimeSpecActiveHelpText {
            get {
                return ResourceManager.GetString("TimeSpecActiveHelpText", resourceCulture);
            }
        }
        
        internal static string TimeSpecActiveToolTipText {
            get {
                return ResourceManager.GetString("TimeSpecActiveToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeSpecDescription {
            get {
                return ResourceManager.GetString("TimeSpecDescription", resourceCulture);
            }
        }
        
        internal static string TimeSpecDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("TimeSpecDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        internal static string TimeSpecDescriptionHelpText {
            get {
                return ResourceManager.GetString("TimeSpecDescriptionHelpText", resourceCulture);
            }
        }
        
        internal static string TimeSpecDescriptionToolTipText {
            get {
                return ResourceManager.GetString("TimeSpecDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeSpecNameHelpKeyword {
            get {
                return ResourceManager.GetString("TimeSpecNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string TimeSpecNameHelpText {
            get {
                return ResourceManager.GetString("TimeSpecNameHelpText", resourceCulture);
            }
        }
        
        internal static string TimeSpecNameToolTipText {
            get {
                return ResourceManager.GetString("TimeSpecNameToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeSync {
            get {
                return ResourceManager.GetString("TimeSync", resourceCulture);
            }
        }
        
        internal static string TimeSyncAt {
            get {
                return ResourceManager.GetString("TimeSyncAt", resourceCulture);
            }
        }
        
        internal static string TimeZone {
            get {
                return ResourceManager.GetString("TimeZone", resourceCulture);
            }
        }
        
        internal static string TimeZoneBiasToolTipText {
            get {
                return ResourceManager.GetString("TimeZoneBiasToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeZoneDaylightBiasToolTipText {
            get {
                return ResourceManager.GetString("TimeZoneDaylightBiasToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeZoneDaylightNameMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("TimeZoneDaylightNameMaskTextBoxFormat", resourceCulture);
            }
        }
        
        internal static string TimeZoneDaylightNameToolTipText {
            get {
                return ResourceManager.GetString("TimeZoneDaylightNameToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeZoneDaylightStartDayOfWeekToolTipText {
            get {
                return ResourceManager.GetString("TimeZoneDaylightStartDayOfWeekToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeZoneDaylightStartDayToolTipText {
            get {
                return ResourceManager.GetString("TimeZoneDaylightStartDayToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeZoneDaylightStartHourToolTipText {
            get {
                return ResourceManager.GetString("TimeZoneDaylightStartHourToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeZoneDaylightStartMinuteToolTipText {
            get {
                return ResourceManager.GetString("TimeZoneDaylightStartMinuteToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeZoneDaylightStartMonthToolTipText {
            get {
                return ResourceManager.GetString("TimeZoneDaylightStartMonthToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeZoneDaylightStartSecondToolTipText {
            get {
                return ResourceManager.GetString("TimeZoneDaylightStartSecondToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeZoneDefaultRecordToolTipText {
            get {
                return ResourceManager.GetString("TimeZoneDefaultRecordToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeZoneDescription {
            get {
                return ResourceManager.GetString("TimeZoneDescription", resourceCulture);
            }
        }
        
        internal static string TimeZoneDescriptionToolTipText {
            get {
                return ResourceManager.GetString("TimeZoneDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeZoneEnabledHelpKeyword {
            get {
                return ResourceManager.GetString("TimeZoneEnabledHelpKeyword", resourceCulture);
            }
        }
        
        internal static string TimeZoneEnabledHelpText {
            get {
                return ResourceManager.GetString("TimeZoneEnabledHelpText", resourceCulture);
            }
        }
        
        internal static string TimeZoneEnabledMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("TimeZoneEnabledMaskTextBoxFormat", resourceCulture);
            }
        }
        
        internal static string TimeZoneEnabledToolTipText {
            get {
                return ResourceManager.GetString("TimeZoneEnabledToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeZoneGUIDToolTipText {
            get {
                return ResourceManager.GetString("TimeZoneGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeZoneID {
            get {
                return ResourceManager.GetString("TimeZoneID", resourceCulture);
            }
        }
        
        internal static string TimeZoneKey {
            get {
                return ResourceManager.GetString("TimeZoneKey", resourceCulture);
            }
        }

        internal static string TimeZoneLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("TimeZoneLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeZoneLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("TimeZoneLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeZoneMismatch {
            get {
                return ResourceManager.GetString("TimeZoneMismatch", resourceCulture);
            }
        }
        
        internal static string TimeZoneName {
            get {
                return ResourceManager.GetString("TimeZoneName", resourceCulture);
            }
        }
        
        internal static string TimeZoneNameMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("TimeZoneNameMaskTextBoxFormat", resourceCulture);
            }
        }
        
        internal static string TimeZoneNameToolTipText {
            get {
                return ResourceManager.GetString("TimeZoneNameToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeZoneObjectIDToolTipText {
            get {
                return ResourceManager.GetString("TimeZoneObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeZoneObjectKey {
            get {
                return ResourceManager.GetString("TimeZoneObjectKey", resourceCulture);
            }
        }
        
        internal static string TimeZoneObjectKeyToolTipText {
            get {
                return ResourceManager.GetString("TimeZoneObjectKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeZoneProtectedToolTipText {
            get {
                return ResourceManager.GetString("TimeZoneProtectedToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeZoneRegistryIndexToolTipText {
            get {
                return ResourceManager.GetString("TimeZoneRegistryIndexToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeZoneStandardBiasToolTipText {
            get {
                return ResourceManager.GetString("TimeZoneStandardBiasToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeZoneStandardNameMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("TimeZoneStandardNameMaskTextBoxFormat", resourceCulture);
            }
        }
        
        internal static string TimeZoneStandardNameToolTipText {
            get {
                return ResourceManager.GetString("TimeZoneStandardNameToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeZoneStandardStartDayOfWeekToolTipText {
            get {
                return ResourceManager.GetString("TimeZoneStandardStartDayOfWeekToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeZoneStandardStartDayToolTipText {
            get {
                return ResourceManager.GetString("TimeZoneStandardStartDayToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeZoneStandardStartHourToolTipText {
            get {
                return ResourceManager.GetString("TimeZoneStandardStartHourToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeZoneStandardStartMinuteToolTipText {
            get {
                return ResourceManager.GetString("TimeZoneStandardStartMinuteToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeZoneStandardStartMonthToolTipText {
            get {
                return ResourceManager.GetString("TimeZoneStandardStartMonthToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeZoneStandardStartSecondToolTipText {
            get {
                return ResourceManager.GetString("TimeZoneStandardStartSecondToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeZoneTemplateToolTipText {
            get {
                return ResourceManager.GetString("TimeZoneTemplateToolTipText", resourceCulture);
            }
        }
        
        internal static string ToolTip {
            get {
                return ResourceManager.GetString("ToolTip", resourceCulture);
            }
        }
        
        internal static string TooManyGroupMembersForPredefinedMessageGroup {
            get {
                return ResourceManager.GetString("TooManyGroupMembersForPredefinedMessageGroup", resourceCulture);
            }
        }
        
        internal static string TooManyPredefinedMessages {
            get {
                return ResourceManager.GetString("TooManyPredefinedMessages", resourceCulture);
            }
        }
        
        internal static string TotalPageCount {
            get {
                return ResourceManager.GetString("TotalPageCount", resourceCulture);
            }
        }
        
        internal static string TotalTroublesCountStatus {
            get {
                return ResourceManager.GetString("TotalTroublesCountStatus", resourceCulture);
            }
        }
        
        internal static string TourID {
            get {
                return ResourceManager.GetString("TourID", resourceCulture);
            }
        }
        
        internal static string TourViewDescription {
            get {
                return ResourceManager.GetString("TourViewDescription", resourceCulture);
            }
        }
        
        internal static string TourViewID {
            get {
                return ResourceManager.GetString("TourViewID", resourceCulture);
            }
        }
        
        internal static string TourViewNameHelpKeyword {
            get {
                return ResourceManager.GetString("TourViewNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string TourViewNameHelpText {
            get {
                return ResourceManager.GetString("TourViewNameHelpText", resourceCulture);
            }
        }
        
        internal static string TourViewNameToolTipText {
            get {
                return ResourceManager.GetString("TourViewNameToolTipText", resourceCulture);
            }
        }
        
        internal static string TransactionOwner {
            get {
                return ResourceManager.GetString("TransactionOwner", resourceCulture);
            }
        }
        
        internal static string TransactionSequence {
            get {
                return ResourceManager.GetString("TransactionSequence", resourceCulture);
            }
        }
        
        internal static string Transform {
            get {
                return ResourceManager.GetString("Transform", resourceCulture);
            }
        }
        
        internal static string TransformType_AndMask {
            get {
                return ResourceManager.GetString("TransformType_AndMask", resourceCulture);
            }
        }
        
        internal static string TransformType_ANSI {
            get {
                return ResourceManager.GetString("TransformType_ANSI", resourceCulture);
            }
        }
        
        internal static string TransformType_BCD {
            get {
                return ResourceManager.GetString("TransformType_BCD", resourceCulture);
            }
        }
        
        internal static string TransformType_ComplementMask {
            get {
                return ResourceManager.GetString("TransformType_ComplementMask", resourceCulture);
            }
        }
        
        internal static string TransformType_EvenParity {
            get {
                return ResourceManager.GetString("TransformType_EvenParity", resourceCulture);
            }
        }
        
        internal static string TransformType_OddParity {
            get {
                return ResourceManager.GetString("TransformType_OddParity", resourceCulture);
            }
        }
        
        internal static string TransformType_OrMask {
            get {
                return ResourceManager.GetString("TransformType_OrMask", resourceCulture);
            }
        }
        
        internal static string TransformType_Standard {
            get {
                return ResourceManager.GetString("TransformType_Standard", resourceCulture);
            }
        }
        
        internal static string TransformType_Unknown {
            get {
                return ResourceManager.GetString("TransformType_Unknown", resourceCulture);
            }
        }
        
        internal static string TranslatedResourceOnMASOnly {
            get {
                return ResourceManager.GetString("TranslatedResourceOnMASOnly", resourceCulture);
            }
        }
        
        internal static string TranslatedResourcePartitionIDToolTipText {
            get {
                return ResourceManager.GetString("TranslatedResourcePartitionIDToolTipText", resourceCulture);
            }
        }
        
        internal static string TranslatedString {
            get {
                return ResourceManager.GetString("TranslatedString", resourceCulture);
            }
        }
        
        internal static string TranslatedStringToolTipText {
            get {
                return ResourceManager.GetString("TranslatedStringToolTipText", resourceCulture);
            }
        }
        
        internal static string TranslateX {
            get {
                return ResourceManager.GetString("TranslateX", resourceCulture);
            }
        }
        
        internal static string TranslateY {
            get {
                return ResourceManager.GetString("TranslateY", resourceCulture);
            }
        }
        
        internal static string TranslateZ {
            get {
                return ResourceManager.GetString("TranslateZ", resourceCulture);
            }
        }
        
        internal static string TranslationX {
            get {
                return ResourceManager.GetString("TranslationX", resourceCulture);
            }
        }
        
        internal static string TranslationY {
            get {
                return ResourceManager.GetString("TranslationY", resourceCulture);
            }
        }
        
        internal static string TranslationZ {
            get {
                return ResourceManager.GetString("TranslationZ", resourceCulture);
            }
        }
        
        internal static string TroubleAckedStatus {
            get {
                return ResourceManager.GetString("TroubleAckedStatus", resourceCulture);
            }
        }
        
        internal static string TroubleStatus {
            get {
                return ResourceManager.GetString("TroubleStatus", resourceCulture);
            }
        }
        
        internal static string True {
            get {
                return ResourceManager.GetString("True", resourceCulture);
            }
        }
        
        internal static string TruncateAfterBackup {
            get {
                return ResourceManager.GetString("TruncateAfterBackup", resourceCulture);
            }
        }
        
        internal static string Tuesday {
            get {
                return ResourceManager.GetString("Tuesday", resourceCulture);
            }
        }
        
        internal static string Type {
            get {
                return ResourceManager.GetString("Type", resourceCulture);
            }
        }
        
        internal static string UdfAutoIncrement_AutoIncrementInPartition {
            get {
                return ResourceManager.GetString("UdfAutoIncrement_AutoIncrementInPartition", resourceCulture);
            }
        }
        
        internal static string UdfAutoIncrement_AutoIncrementInSystem {
            get {
                return ResourceManager.GetString("UdfAutoIncrement_AutoIncrementInSystem", resourceCulture);
            }
        }
        
        internal static string UdfAutoIncrement_NoAutoIncrement {
            get {
                return ResourceManager.GetString("UdfAutoIncrement_NoAutoIncrement", resourceCulture);
            }
        }
        
        internal static string UdfAutoIncrement_Unknown {
            get {
                return ResourceManager.GetString("UdfAutoIncrement_Unknown", resourceCulture);
            }
        }
        
        internal static string UdfChangedDatabaseNameNotAllowed {
            get {
                return ResourceManager.GetString("UdfChangedDatabaseNameNotAllowed", resourceCulture);
            }
        }
        
        internal static string UdfChangeMaxLengthNotAllowed {
            get {
                return ResourceManager.GetString("UdfChangeMaxLengthNotAllowed", resourceCulture);
            }
        }
        
        internal static string UdfChangeMaxNotAllowed {
            get {
                return ResourceManager.GetString("UdfChangeMaxNotAllowed", resourceCulture);
            }
        }
        
        internal static string UdfChangeMinLengthNotAllowed {
            get {
                return ResourceManager.GetString("UdfChangeMinLengthNotAllowed", resourceCulture);
            }
        }
        
        internal static string UdfChangeMinNotAllowed {
            get {
                return ResourceManager.GetString("UdfChangeMinNotAllowed", resourceCulture);
            }
        }
        
        internal static string UdfChangeScaleNotAllowed {
            get {
                return ResourceManager.GetString("UdfChangeScaleNotAllowed", resourceCulture);
            }
        }
        
        internal static string UdfEnumValue {
            get {
                return ResourceManager.GetString("UdfEnumValue", resourceCulture);
            }
        }
        
        internal static string UdfEnumValueCantBeDeleted {
            get {
                return ResourceManager.GetString("UdfEnumValueCantBeDeleted", resourceCulture);
            }
        }
        
        internal static string UdfEnumValueDescription {
            get {
                return ResourceManager.GetString("UdfEnumValueDescription", resourceCulture);
            }
        }
        
        internal static string UdfEnumValueDislplayableLabelsToolTipText {
            get {
                return ResourceManager.GetString("UdfEnumValueDislplayableLabelsToolTipText", resourceCulture);
            }
        }
        
        internal static string UdfEnumValueFieldIDToolTipText {
            get {
                return ResourceManager.GetString("UdfEnumValueFieldIDToolTipText", resourceCulture);
            }
        }
        
        internal static string UdfEnumValueFieldObjectKeyToolTipText {
            get {
                return ResourceManager.GetString("UdfEnumValueFieldObjectKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string UdfEnumValueGUIDToolTipText {
            get {
                return ResourceManager.GetString("UdfEnumValueGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string UdfEnumValueNameToolTipText {
            get {
                return ResourceManager.GetString("UdfEnumValueNameToolTipText", resourceCulture);
            }
        }
        
        internal static string UdfEnumValueObjectIDToolTipText {
            get {
                return ResourceManager.GetString("UdfEnumValueObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string UdfEnumValueXmlEncodedLabelsToolTipText {
            get {
                return ResourceManager.GetString("UdfEnumValueXmlEncodedLabelsToolTipText", resourceCulture);
            }
        }
        
        internal static string UdfFieldDef {
            get {
                return ResourceManager.GetString("UdfFieldDef", resourceCulture);
            }
        }
        
        internal static string UdfFieldDefAllowSpacesToolTipText {
            get {
                return ResourceManager.GetString("UdfFieldDefAllowSpacesToolTipText", resourceCulture);
            }
        }
        
        internal static string UdfFieldDefAutoIncrementToolTipText {
            get {
                return ResourceManager.GetString("UdfFieldDefAutoIncrementToolTipText", resourceCulture);
            }
        }
        
        internal static string UdfFieldDefCustomControlTypeToolTipText {
            get {
                return ResourceManager.GetString("UdfFieldDefCustomControlTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string UdfFieldDefDatabaseFieldNameToolTipText {
            get {
                return ResourceManager.GetString("UdfFieldDefDatabaseFieldNameToolTipText", resourceCulture);
            }
        }
        
        internal static string UdfFieldDefDefaultValueToolTipText {
            get {
                return ResourceManager.GetString("UdfFieldDefDefaultValueToolTipText", resourceCulture);
            }
        }
        
        internal static string UdfFieldDefDefaultValueViewableToolTipText {
            get {
                return ResourceManager.GetString("UdfFieldDefDefaultValueViewableToolTipText", resourceCulture);
            }
        }
        
        internal static string UdfFieldDefDescription {
            get {
                return ResourceManager.GetString("UdfFieldDefDescription", resourceCulture);
            }
        }
        
        internal static string UdfFieldDefDescriptionToolTipText {
            get {
                return ResourceManager.GetString("UdfFieldDefDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string UdfFieldDefDisplayableLabelsToolTipText {
            get {
                return ResourceManager.GetString("UdfFieldDefDisplayableLabelsToolTipText", resourceCulture);
            }
        }
        
        internal static string UdfFieldDefDisplayMaskToolTipText {
            get {
                return ResourceManager.GetString("UdfFieldDefDisplayMaskToolTipText", resourceCulture);
            }
        }
        
        internal static string UdfFieldDefFieldDetailsToolTipText {
            get {
                return ResourceManager.GetString("UdfFieldDefFieldDetailsToolTipText", resourceCulture);
            }
        }
    }
}
