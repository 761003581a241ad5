namespace LanneDex.CrossFire.Client.ClientComponents.Properties {

    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {

        public static string SubReportWillNotRun {
            get {
                return ResourceManager.GetString("SubReportWillNotRun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conflict is rectified.
        /// </summary>
        public static string SyncConflictSuccessResolved {
            get {
                return ResourceManager.GetString("SyncConflictSuccessResolved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to retrieve remote server record.
        /// </summary>
        public static string SyncConflictUnableToRetrieveRecord {
            get {
                return ResourceManager.GetString("SyncConflictUnableToRetrieveRecord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conflict is partially rectified.
        /// </summary>
        public static string SyncConflictUnsuccessfullyResolved {
            get {
                return ResourceManager.GetString("SyncConflictUnsuccessfullyResolved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conflict is not rectified.
        ///Exception type : {0}
        ///Message: {1}.
        /// </summary>
        public static string SyncConflictUnsuccessfullyResolvedDueToExceptionOrFault {
            get {
                return ResourceManager.GetString("SyncConflictUnsuccessfullyResolvedDueToExceptionOrFault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conflict is not rectified. Please verify local record again to check the status.
        /// </summary>
        public static string SyncConflictVerifyConflictResolved {
            get {
                return ResourceManager.GetString("SyncConflictVerifyConflictResolved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;No Remote Server&gt;.
        /// </summary>
        public static string SyncConflictViewConflictedRecord {
            get {
                return ResourceManager.GetString("SyncConflictViewConflictedRecord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No remote server available for connection.
        /// </summary>
        public static string SyncConflictViewRemoteServerNotAvailableForConnection {
            get {
                return ResourceManager.GetString("SyncConflictViewRemoteServerNotAvailableForConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;View Errorneous Records&gt;.
        /// </summary>
        public static string SyncConflictViewVerifiedConflictedRecords {
            get {
                return ResourceManager.GetString("SyncConflictViewVerifiedConflictedRecords", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Synchronization Queue Size is in the valid range.
        /// </summary>
        public static string SynchronizationQueueSizeValidRange {
            get {
                return ResourceManager.GetString("SynchronizationQueueSizeValidRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} is system defined operator.
        /// </summary>
        public static string SYSTEM_OPERATOR {
            get {
                return ResourceManager.GetString("SYSTEM_OPERATOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap SystemActivity256 {
            get {
                object obj = ResourceManager.GetObject("SystemActivity256", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap SystemError256 {
            get {
                object obj = ResourceManager.GetObject("SystemError256", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Target cannot be null.
        /// </summary>
        public static string TargetCanNotBeNULL {
            get {
                return ResourceManager.GetString("TargetCanNotBeNULL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancelled.
        /// </summary>
        public static string TaskCancelled {
            get {
                return ResourceManager.GetString("TaskCancelled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failure.
        /// </summary>
        public static string TaskFailure {
            get {
                return ResourceManager.GetString("TaskFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Idle.
        /// </summary>
        public static string TaskIdle {
            get {
                return ResourceManager.GetString("TaskIdle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pending.
        /// </summary>
        public static string TaskPending {
            get {
                return ResourceManager.GetString("TaskPending", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Running.
        /// </summary>
        public static string TaskRunning {
            get {
                return ResourceManager.GetString("TaskRunning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Success.
        /// </summary>
        public static string TaskSuccess {
            get {
                return ResourceManager.GetString("TaskSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter a value between 1 and 90.
        /// </summary>
        public static string TbRecurEveryWeekOnTooltip {
            get {
                return ResourceManager.GetString("TbRecurEveryWeekOnTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;System.Xml.XmlElement&gt;.
        /// </summary>
        public static string Test {
            get {
                return ResourceManager.GetString("Test", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;test/&gt;.
        /// </summary>
        public static string TestNext90Days {
            get {
                return ResourceManager.GetString("TestNext90Days", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap textBackground {
            get {
                object obj = ResourceManager.GetObject("textBackground", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap textTool {
            get {
                object obj = ResourceManager.GetObject("textTool", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to third.
        /// </summary>
        public static string ThirdObjectString {
            get {
                return ResourceManager.GetString("ThirdObjectString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Threat Level.
        /// </summary>
        public static string ThreatLevelDisplayName {
            get {
                return ResourceManager.GetString("ThreatLevelDisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to What is the next day of the weeks within each interval? (1-7).
        /// </summary>
        public static string TimeIntervalDaysDuration {
            get {
                return ResourceManager.GetString("TimeIntervalDaysDuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specify range end date:.
        /// </summary>
        public static string TimeIntervalDaysEnd {
            get {
                return ResourceManager.GetString("TimeIntervalDaysEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specify range start date:.
        /// </summary>
        public static string TimeIntervalDaysStart {
            get {
                return ResourceManager.GetString("TimeIntervalDaysStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to What is the next day of the weeks within each interval? (1-7).
        /// </summary>
        public static string TimeIntervalHolidaysDuration {
            get {
                return ResourceManager.GetString("TimeIntervalHolidaysDuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specify range end date:.
        /// </summary>
        public static string TimeIntervalHolidaysEnd {
            get {
                return ResourceManager.GetString("TimeIntervalHolidaysEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specify range start date:.
        /// </summary>
        public static string TimeIntervalHolidaysStart {
            get {
                return ResourceManager.GetString("TimeIntervalHolidaysStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon TimeZoneClientComponent {
            get {
                object obj = ResourceManager.GetObject("TimeZoneClientComponent", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Executor.
        /// </summary>
        public static string TimeZoneExecutor {
            get {
                return ResourceManager.GetString("TimeZoneExecutor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filler.
        /// </summary>
        public static string TimeZoneFiller {
            get {
                return ResourceManager.GetString("TimeZoneFiller", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The selected time zone is different from your workstation&apos;s current time zone. If you schedule events to be performed at a specific day and time, be aware that these schedules will be calculated based on the selected time zone.
        /// </summary>
        public static string TimeZoneMismatchWarning {
            get {
                return ResourceManager.GetString("TimeZoneMismatchWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data will not be saved yet..
        /// </summary>
        public static string TitleContinueSavingOrReturnToEditing {
            get {
                return ResourceManager.GetString("TitleContinueSavingOrReturnToEditing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toggle Event.
        /// </summary>
        public static string ToggleEvent {
            get {
                return ResourceManager.GetString("ToggleEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tombstoned.
        /// </summary>
        public static string Tombstone {
            get {
                return ResourceManager.GetString("Tombstone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tools &amp; Options.
        /// </summary>
        public static string ToolsAndOptions {
            get {
                return ResourceManager.GetString("ToolsAndOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Too many volumes are active for Journal Volume Manager. The amount of active volumes must be at most {0}.
        /// </summary>
        public static string TooManyActiveVolumesForExpressErrorMessage {
            get {
                return ResourceManager.GetString("TooManyActiveVolumesForExpressErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} is not among the default message, number of predefined messages per event is fixed to {1}..
        /// </summary>
        public static string TooManyPredefinedMessagePerEvent {
            get {
                return ResourceManager.GetString("TooManyPredefinedMessagePerEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Too many volumes are active. The amount of active volumes must be at most {0}.
        ///Do you want to continue and add the volume?.
        /// </summary>
        public static string TooManyVolumesErrorMessage {
            get {
                return ResourceManager.GetString("TooManyVolumesErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Information.
        /// </summary>
        public static string TooManyVolumesErrorTitle {
            get {
                return ResourceManager.GetString("TooManyVolumesErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of records exported by workstation {0} is {1}.
        /// </summary>
        public static string TotalNoOfRecordsExported {
            get {
                return ResourceManager.GetString("TotalNoOfRecordsExported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total number of records exported are {0}.
        /// </summary>
        public static string TotalRecordsExported {
            get {
                return ResourceManager.GetString("TotalRecordsExported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The data is truncated when saving.
        /// </summary>
        public static string TrueToTruncate {
            get {
                return ResourceManager.GetString("TrueToTruncate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Truncate error..
        /// </summary>
        public static string TruncateError {
            get {
                return ResourceManager.GetString("TruncateError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Truncation error.
        /// </summary>
        public static string TruncateMessageTitle {
            get {
                return ResourceManager.GetString("TruncateMessageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon UdfFieldDef {
            get {
                object obj = ResourceManager.GetObject("UdfFieldDef", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Determine whether the value should be permitted to contain spaces or start with a capital letter.
        /// </summary>
        public static string UdfFieldDefAllowSpacesToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefAllowSpacesToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The label shown for the UDF anywhere in the user interface.
        /// </summary>
        public static string UdfFieldDefCustomerLabelToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefCustomerLabelToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specify a number (0 - 15) to determine how many digits are allowed after the decimal point.
        /// </summary>
        public static string UdfFieldDefDecimalDigitsToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefDecimalDigitsToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The default value that will be shown for this UDF.
        /// </summary>
        public static string UdfFieldDefDefaultDateTimeToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefDefaultDateTimeToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The default value that will be shown for this UDF.
        /// </summary>
        public static string UdfFieldDefDefaultDateToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefDefaultDateToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The default value that will be shown for this UDF. The default value must be a decimal number containing values from the feeding systems.
        /// </summary>
        public static string UdfFieldDefDefaultDecimalToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefDefaultDecimalToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The default time that will be shown for this UDF.
        /// </summary>
        public static string UdfFieldDefDefaultTimeToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefDefaultTimeToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The default value that will be shown for this UDF.
        /// </summary>
        public static string UdfFieldDefDefaultValueCharToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefDefaultValueCharToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The default value that will be shown for this UDF.
        /// </summary>
        public static string UdfFieldDefDefaultValueEnumToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefDefaultValueEnumToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The default value that will be shown for this UDF.
        /// </summary>
        public static string UdfFieldDefDefaultValueMultiToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefDefaultValueMultiToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create new and/or select existing values for this UDF. The default value must be explicitly selected or left empty even for mandatory UDFs.
        /// </summary>
        public static string UdfFieldDefEnumValueToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefEnumValueToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The default value that will be shown for this UDF. The default value must be whole number containing values from the feeding systems.
        /// </summary>
        public static string UdfFieldDefIntegerDefaultValueToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefIntegerDefaultValueToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The maximum value that can be entered for this UDF. The maximum value must be whole number containing values from the feeding systems.
        /// </summary>
        public static string UdfFieldDefIntegerMaxValueToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefIntegerMaxValueToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The minimum value that can be entered for this UDF. The minimum value must be whole number containing values from the feeding systems.
        /// </summary>
        public static string UdfFieldDefIntegerMinValueToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefIntegerMinValueToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If required, a UDF can be localized in order to overwrite the value shown on controls label and in reports.
        /// </summary>
        public static string UdfFieldDefLanguageToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefLanguageToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display the localized label text to the operator to describe that when the control is checked.
        /// </summary>
        public static string UdfFieldDefLogicalCheckedToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefLogicalCheckedToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display the localized label text to the operator to describe that when the control is cleared.
        /// </summary>
        public static string UdfFieldDefLogicalUncheckedToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefLogicalUncheckedToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Determine whether the operator must enter a value for the UDF. Mandatory UDFs displays the value (*) next to it.
        /// </summary>
        public static string UdfFieldDefMandatoryPartitionToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefMandatoryPartitionToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Determine whether the operator must enter a value for the UDF. Mandatory UDFs displays the value (*) next to it. As a system level UDF, it is mandatory for every partition.
        /// </summary>
        public static string UdfFieldDefMandatorySystemToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefMandatorySystemToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The maximum value for this UDF.
        /// </summary>
        public static string UdfFieldDefMaxDateTimeToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefMaxDateTimeToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The maximum value for this UDF.
        /// </summary>
        public static string UdfFieldDefMaxDateToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefMaxDateToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The maximum value that can be entered for this UDF. The maximum value must be a decimal number containing values from the feeding systems.
        /// </summary>
        public static string UdfFieldDefMaxDecimalToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefMaxDecimalToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter any number between 1 to 15 (both inclusive) to determine how many items of this UDF are allowed.
        /// </summary>
        public static string UDfFieldDefMaxLengthMultiToolTip {
            get {
                return ResourceManager.GetString("UDfFieldDefMaxLengthMultiToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specify a number (1 - 80) to determine the maximum allowed lenght for the UDFs value.This length will be visable in the control in the user interface.
        /// </summary>
        public static string UdfFieldDefMaxLengthToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefMaxLengthToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The maximum value for this UDF.
        /// </summary>
        public static string UdfFieldDefMaxTimeToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefMaxTimeToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The minimum value for this UDF.
        /// </summary>
        public static string UdfFieldDefMinDateTimeToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefMinDateTimeToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The minimum value for this UDF.
        /// </summary>
        public static string UdfFieldDefMinDateToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefMinDateToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The minimum value that can be entered for this UDF. The minimum value must be a decimal number containing values from the feeding systems.
        /// </summary>
        public static string UdfFieldDefMinDecimalToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefMinDecimalToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specify a number (1 - 80) to determine the minimum allowed lenght for the UDFs value. This length can be set for visable or hidden control in the user interface.
        /// </summary>
        public static string UdfFieldDefMinLengthToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefMinLengthToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The minimum value for this UDF.
        /// </summary>
        public static string UdfFieldDefMinTimeToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefMinTimeToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Determines whether the UDF equals mandatory or optional on the operator interface.
        /// </summary>
        public static string UdfFieldDefNotMandatoryToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefNotMandatoryToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Determine whether this UDF should be treated was a non-unique value or an error should be generated when adding this value.
        /// </summary>
        public static string UdfFieldDefNotUniqueToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefNotUniqueToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Determines whether this UDF adds the current time as default value . Only available if there is no default date or time selected .
        /// </summary>
        public static string UdfFieldDefNowDateTimeToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefNowDateTimeToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Determines whether this UDF adds the current date as default value . Only available if there is no defult date or time selected.
        /// </summary>
        public static string UdfFieldDefNowDateToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefNowDateToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Related Table dropdown list item as Alarm IOLinkState and a multi UDF properties. It determines whether this UDF IO does a lookup against a specific CrossFire IO object (Input, Output or IO Link State).
        /// </summary>
        public static string UdfFieldDefRelatedTableToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefRelatedTableToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Provide a numeric mask to validate input. For example, 999 will allow a maximum input value of 999.
        /// </summary>
        public static string UdfFieldDefTestMaskToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefTestMaskToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Determine whether this UDF should be treated was a non-unique value or an error should be generated when adding this value. 
        ///As a Partition level UDF, it is unique only for a specific partition.
        /// </summary>
        public static string UdfFieldDefUniquePartitionToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefUniquePartitionToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Determine whether this UDF should be treated was a non-unique value or an error should be generated when adding this value.
        ///As a System level UDF, it is unique for every operator across all partitions.
        /// </summary>
        public static string UdfFieldDefUniqueSystemToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefUniqueSystemToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter your chosen value.
        /// </summary>
        public static string UdfGenericToolTip {
            get {
                return ResourceManager.GetString("UdfGenericToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Decimal Value.
        /// </summary>
        public static string UdfInvalidDecimalValue {
            get {
                return ResourceManager.GetString("UdfInvalidDecimalValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Enum Value.
        /// </summary>
        public static string UdfInvalidEnumValue {
            get {
                return ResourceManager.GetString("UdfInvalidEnumValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate value in Enum.
        /// </summary>
        public static string UdfInvalidEnumValueDup {
            get {
                return ResourceManager.GetString("UdfInvalidEnumValueDup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid UDF name. Please check that the name does not contain spaces atthe beginning and at the end. 
        ///It should not be empty string as well..
        /// </summary>
        public static string UdfInvalidNameForUDF {
            get {
                return ResourceManager.GetString("UdfInvalidNameForUDF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to sync because UDF Data Design Model database table structure is out of sync with UDFs definition..
        /// </summary>
        public static string UDFsOutOfSync {
            get {
                return ResourceManager.GetString("UDFsOutOfSync", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The length of default value is greater than specified max length..
        /// </summary>
        public static string UDFValidationError_DefaultValueInvalidLength {
            get {
                return ResourceManager.GetString("UDFValidationError_DefaultValueInvalidLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default value is smaller or greater than specified min or max value range..
        /// </summary>
        public static string UDFValidationError_DefaultValueTooBigOrSmall {
            get {
                return ResourceManager.GetString("UDFValidationError_DefaultValueTooBigOrSmall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid control type found.
        /// </summary>
        public static string UDFValidationError_InvalidCustomControl {
            get {
                return ResourceManager.GetString("UDFValidationError_InvalidCustomControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum value must be less or equal to 999999999999.999.
        /// </summary>
        public static string UDFValidationError_InvalidDecimalMax {
            get {
                return ResourceManager.GetString("UDFValidationError_InvalidDecimalMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum value must be less or equal to maximum value..
        /// </summary>
        public static string UDFValidationError_InvalidMinMax {
            get {
                return ResourceManager.GetString("UDFValidationError_InvalidMinMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mandatory Decimal field with initial value zero found. Please change initial value to greater than zero.
        /// </summary>
        public static string UDFValidationError_MandatoryDecimalInitialValueMustBeGreaterThanZero {
            get {
                return ResourceManager.GetString("UDFValidationError_MandatoryDecimalInitialValueMustBeGreaterThanZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mandatory Decimal field with min value as zero found. Please change min value to greater than zero.
        /// </summary>
        public static string UDFValidationError_MandatoryDecimalMinValueMustBeGreaterThanZero {
            get {
                return ResourceManager.GetString("UDFValidationError_MandatoryDecimalMinValueMustBeGreaterThanZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mandatory Integer field with initial value zero found. Please change initial value to greater than zero.
        /// </summary>
        public static string UDFValidationError_MandatoryIntegerDefaultValueMustBeGreaterThanZero {
            get {
                return ResourceManager.GetString("UDFValidationError_MandatoryIntegerDefaultValueMustBeGreaterThanZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mandatory Integer field with min value as zero found. Please change min value to greater than zero.
        /// </summary>
        public static string UDFValidationError_MandatoryIntegerMinValueMustBeGreaterThanZero {
            get {
                return ResourceManager.GetString("UDFValidationError_MandatoryIntegerMinValueMustBeGreaterThanZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to execute post process function..
        /// </summary>
        public static string UnableExecutePostProcess {
            get {
                return ResourceManager.GetString("UnableExecutePostProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to create a stream to export CSV file..
        /// </summary>
        public static string UnableToCreateExportFileStream {
            get {
                return ResourceManager.GetString("UnableToCreateExportFileStream", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to create writer instance for export XML file..
        /// </summary>
        public static string UnableToCreateExportXMLWriter {
            get {
                return ResourceManager.GetString("UnableToCreateExportXMLWriter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to fill dataset by CSV..
        /// </summary>
        public static string UnableToFillDataSetFromCSV {
            get {
                return ResourceManager.GetString("UnableToFillDataSetFromCSV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to find any recorded video clips for this camera.
        /// </summary>
        public static string UnableToFindRecordedVideoClipsForThisCamera {
            get {
                return ResourceManager.GetString("UnableToFindRecordedVideoClipsForThisCamera", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to initialize query field on workstation..
        /// </summary>
        public static string UnableToInitReportFieldClass {
            get {
                return ResourceManager.GetString("UnableToInitReportFieldClass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to connect to CrossFire Server to download Manual. 
        ///Please try again when the connection is restored..
        /// </summary>
        public static string UnableToOpenLink {
            get {
                return ResourceManager.GetString("UnableToOpenLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to store the result of the Journal Export workflow step into variable..
        /// </summary>
        public static string UnableToPersistExportResult {
            get {
                return ResourceManager.GetString("UnableToPersistExportResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to play sound for alarm..
        /// </summary>
        public static string UnableToPlaySound {
            get {
                return ResourceManager.GetString("UnableToPlaySound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to assign a log file to the filler, check the persistent datastore. A new file will be created with the default name..
        /// </summary>
        public static string UnableToSetDefaultLogFile {
            get {
                return ResourceManager.GetString("UnableToSetDefaultLogFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to assign a rejected file to the filler, check the persistent datastore. A new file will be created with the default name..
        /// </summary>
        public static string UnableToSetDefaultRejectedFile {
            get {
                return ResourceManager.GetString("UnableToSetDefaultRejectedFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Undefined.
        /// </summary>
        public static string Undefined {
            get {
                return ResourceManager.GetString("Undefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Ungroup {
            get {
                object obj = ResourceManager.GetObject("Ungroup", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Journal Volume Manager [{0}].
        /// </summary>
        public static string UnifiedJournalVolumeManager {
            get {
                return ResourceManager.GetString("UnifiedJournalVolumeManager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon UnifiedMaps {
            get {
                object obj = ResourceManager.GetObject("UnifiedMaps", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unique.
        /// </summary>
        public static string Unique {
            get {
                return ResourceManager.GetString("Unique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unique privilege objects.
        /// </summary>
        public static string UniquePrivilegeObjects {
            get {
                return ResourceManager.GetString("UniquePrivilegeObjects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unique schedule objects.
        /// </summary>
        public static string UniqueScheduleObjects {
            get {
                return ResourceManager.GetString("UniqueScheduleObjects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        public static string Unknown {
            get {
                return ResourceManager.GetString("Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unlatch Event.
        /// </summary>
        public static string UnlatchEvent {
            get {
                return ResourceManager.GetString("UnlatchEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error occured during undo operation..
        /// </summary>
        public static string UnrestoreError {
            get {
                return ResourceManager.GetString("UnrestoreError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Up {
            get {
                object obj = ResourceManager.GetObject("Up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon Up1 {
            get {
                object obj = ResourceManager.GetObject("Up1", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of the query arguments are invalid or unspecified..
        /// </summary>
        public static string ValidateQueryArguments {
            get {
                return ResourceManager.GetString("ValidateQueryArguments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of the query arguments are invalid or unspecified..
        /// </summary>
        public static string ValidateQueryEmptyValue {
            get {
                return ResourceManager.GetString("ValidateQueryEmptyValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of the query arguments are invalid or unspecified..
        /// </summary>
        public static string ValidateQueryEmptyValueNoPrompt {
            get {
                return ResourceManager.GetString("ValidateQueryEmptyValueNoPrompt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error..
        /// </summary>
        public static string ValidateQueryError {
            get {
                return ResourceManager.GetString("ValidateQueryError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A bug has been detected in the CrossFire system..
        /// </summary>
        public static string ValidateQueryException {
            get {
                return ResourceManager.GetString("ValidateQueryException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A query argument with operator "{0}" can not contain more than {1} values..
        /// </summary>
        public static string ValidateQueryInListCount {
            get {
                return ResourceManager.GetString("ValidateQueryInListCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The specified backup directory is invalid..
        /// </summary>
        public static string VerifyBackupEmptyPath {
            get {
                return ResourceManager.GetString("VerifyBackupEmptyPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup verification error: Backup file is not valid. The file name contains special character which is not supported (&gt;, &lt;, ', ").
        /// </summary>
        public static string VerifyBackupInvalid {
            get {
                return ResourceManager.GetString("VerifyBackupInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup verification error: Backup file is not matching.
        /// </summary>
        public static string VerifyBackupMismatch {
            get {
                return ResourceManager.GetString("VerifyBackupMismatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup verification error: One or more backup files are missing.
        /// </summary>
        public static string VerifyBackupNotExisting {
            get {
                return ResourceManager.GetString("VerifyBackupNotExisting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup Verification Status.
        /// </summary>
        public static string VerifyBackupStatus {
            get {
                return ResourceManager.GetString("VerifyBackupStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup verification status: General error..
        /// </summary>
        public static string VerifyBackupStatusGeneralError {
            get {
                return ResourceManager.GetString("VerifyBackupStatusGeneralError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Journal Volume Verification Status.
        /// </summary>
        public static string VerifyBackupStatusToolTip {
            get {
                return ResourceManager.GetString("VerifyBackupStatusToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup verification status: Unexpected error..
        /// </summary>
        public static string VerifyBackupStatusUnexpectedError {
            get {
                return ResourceManager.GetString("VerifyBackupStatusUnexpectedError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Verify Backups.
        /// </summary>
        public static string VerifyBackupsTooltip {
            get {
                return ResourceManager.GetString("VerifyBackupsTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The selected volume has not been backed up. Do you wish to remove it?.
        /// </summary>
        public static string VerifyRemoveBackupedVolume {
            get {
                return ResourceManager.GetString("VerifyRemoveBackupedVolume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Very high.
        /// </summary>
        public static string VeryHigh {
            get {
                return ResourceManager.GetString("VeryHigh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Very low.
        /// </summary>
        public static string VeryLow {
            get {
                return ResourceManager.GetString("VeryLow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CrossFire Server (needed for VICTOR, IMPRO and Global Connectivity) .
        /// </summary>
        public static string VictorWebServiceDisplayNameFormat {
            get {
                return ResourceManager.GetString("VictorWebServiceDisplayNameFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Video Views.
        /// </summary>
        public static string VideoViews {
            get {
                return ResourceManager.GetString("VideoViews", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View.
        /// </summary>
        public static string View {
            get {
                return ResourceManager.GetString("View", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap viewdocument {
            get {
                object obj = ResourceManager.GetObject("viewdocument", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Viewers.
        /// </summary>
        public static string Viewers {
            get {
                return ResourceManager.GetString("Viewers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Query Arguments &amp;&amp; Preview.
        /// </summary>
        public static string ViewQuery {
            get {
                return ResourceManager.GetString("ViewQuery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Updating...
        ///The query is being applied to the list and query arguments details will be updated after the refresh is complete. 
        ///Please click OK at the bottom of the workspace to apply the query changes..
        /// </summary>
        public static string ViewUpdating {
            get {
                return ResourceManager.GetString("ViewUpdating", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visible.
        /// </summary>
        public static string Visible {
            get {
                return ResourceManager.GetString("Visible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Journal Volume Compression.
        /// </summary>
        public static string VolumeCompression {
            get {
                return ResourceManager.GetString("VolumeCompression", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Journal Volume Compression Status: General error.
        /// </summary>
        public static string VolumeCompressionGeneralError {
            get {
                return ResourceManager.GetString("VolumeCompressionGeneralError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Journal Volume Compression Status.
        /// </summary>
        public static string VolumeCompressionToolTip {
            get {
                return ResourceManager.GetString("VolumeCompressionToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Journal Volume Compression Status: Unexpected error.
        /// </summary>
        public static string VolumeCompressionUnexpectedError {
            get {
                return ResourceManager.GetString("VolumeCompressionUnexpectedError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A volume management opreation is already running.
        ///Please wait for a while and then try again..
        /// </summary>
        public static string VolumeManagementOperationRunning {
            get {
                return ResourceManager.GetString("VolumeManagementOperationRunning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning.
        /// </summary>
        public static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Some objects have conflict with their activation end date. Do you want to continue?.
        /// </summary>
        public static string WarningPermissionChange {
            get {
                return ResourceManager.GetString("WarningPermissionChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter a value between 1 and 90.
        /// </summary>
        public static string WeeklyRecuringTooltip {
            get {
                return ResourceManager.GetString("WeeklyRecuringTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Width.
        /// </summary>
        public static string Width {
            get {
                return ResourceManager.GetString("Width", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Window.
        /// </summary>
        public static string Window {
            get {
                return ResourceManager.GetString("Window", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An entry for the principal already exists..
        /// </summary>
        public static string WindowsPrincipalDuplicate {
            get {
                return ResourceManager.GetString("WindowsPrincipalDuplicate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logging out user in workstation &lt;{0}&gt; because a new authentication key is generated and synchronized automatically..
        /// </summary>
        public static string WorkstationUserCannotBeBlank {
            get {
                return ResourceManager.GetString("WorkstationUserCannotBeBlank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Writing confirm file..
        /// </summary>
        public static string WritingConfirmFile {
            get {
                return ResourceManager.GetString("WritingConfirmFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Leave the Event Class field empty to use the default class, or use the following syntax to define your own class: PacsWebApi.Types.WebServices.EventCode, PacsWebApi.Types.WebServices,Version=10.0.0.0,Culture=neutral,PublicKeyToken=a5f4add8e864a2b5.
        /// </summary>
        public static string WrongBlankField {
            get {
                return ResourceManager.GetString("WrongBlankField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To populate the list of available services, make sure that the CrossFire RemoteWebServer component is installed and configured properly on a CrossFire Workstation computer.
        ///If your CrossFire item is configured as a client of another CrossFire item, then ensure that the associated device or feature is defined on the currently selected workstation (&quot;What the operator sees&quot;).
        ///If your CrossFire item is configured as a server of another item, the Associated Service list is populated with the Event Classes used by any clients configured for this item..
        /// </summary>
        public static string WrongRanges {
            get {
                return ResourceManager.GetString("WrongRanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot edit property during maintenance mode..
        /// </summary>
        public static string XFEventMaintenanceModeToolTipText {
            get {
                return ResourceManager.GetString("XFEventMaintenanceModeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Xml Files|*.xml|All Files|*.*.
        /// </summary>
        public static string XMLFileFilter {
            get {
                return ResourceManager.GetString("XMLFileFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No validation errors found..
        /// </summary>
        public static string XsltNoErrors {
            get {
                return ResourceManager.GetString("XsltNoErrors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XSLT Stylesheet {0}.
        /// </summary>
        public static string XsltStylesheet {
            get {
                return ResourceManager.GetString("XsltStylesheet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning.
        /// </summary>
        public static string XSLTWarning {
            get {
                return ResourceManager.GetString("XSLTWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zoom In.
        /// </summary>
        public static string ZoomIn {
            get {
                return ResourceManager.GetString("ZoomIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zoom Out.
        /// </summary>
        public static string ZoomOut {
            get {
                return ResourceManager.GetString("ZoomOut", resourceCulture);
            }
        }
    }
}
