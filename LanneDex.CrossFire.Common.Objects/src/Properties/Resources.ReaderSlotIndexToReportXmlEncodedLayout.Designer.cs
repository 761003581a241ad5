namespace LanneDex.CrossFire.Common.Objects.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to ReaderSlotIndex.
        /// </summary>
        internal static string ReaderSlotIndexHelpKeyword {
            get {
                return ResourceManager.GetString("ReaderSlotIndexHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The readers position on the card reader module.
        /// </summary>
        internal static string ReaderSlotIndexHelpText {
            get {
                return ResourceManager.GetString("ReaderSlotIndexHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The readers position on the card reader module.
        /// </summary>
        internal static string ReaderSlotIndexToolTipText {
            get {
                return ResourceManager.GetString("ReaderSlotIndexToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ReaderStatusMessage.
        /// </summary>
        internal static string ReaderStatusMessageHelpKeyword {
            get {
                return ResourceManager.GetString("ReaderStatusMessageHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The card reader module status message.
        /// </summary>
        internal static string ReaderStatusMessageHelpText {
            get {
                return ResourceManager.GetString("ReaderStatusMessageHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The card reader module status message.
        /// </summary>
        internal static string ReaderStatusMessageToolTipText {
            get {
                return ResourceManager.GetString("ReaderStatusMessageToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ReaderTamperStatus.
        /// </summary>
        internal static string ReaderTamperStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ReaderTamperStatusHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to True if the card reader module has detected tampering. False otherwise.
        /// </summary>
        internal static string ReaderTamperStatusHelpText {
            get {
                return ResourceManager.GetString("ReaderTamperStatusHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to True if the card reader module has detected tampering. False otherwise.
        /// </summary>
        internal static string ReaderTamperStatusToolTipText {
            get {
                return ResourceManager.GetString("ReaderTamperStatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ReaderTimeOut.
        /// </summary>
        internal static string ReaderTimeOutHelpKeyword {
            get {
                return ResourceManager.GetString("ReaderTimeOutHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The readers timeout interval.
        /// </summary>
        internal static string ReaderTimeOutHelpText {
            get {
                return ResourceManager.GetString("ReaderTimeOutHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The readers timeout interval.
        /// </summary>
        internal static string ReaderTimeOutToolTipText {
            get {
                return ResourceManager.GetString("ReaderTimeOutToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type.
        /// </summary>
        internal static string ReaderType {
            get {
                return ResourceManager.GetString("ReaderType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Direct Connect Wiegand.
        /// </summary>
        internal static string ReaderTypes_DirectConnectWiegand {
            get {
                return ResourceManager.GetString("ReaderTypes_DirectConnectWiegand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output.
        /// </summary>
        internal static string ReaderTypes_MRM {
            get {
                return ResourceManager.GetString("ReaderTypes_MRM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to C-Bus/Aperio/Intelligent.
        /// </summary>
        internal static string ReaderTypes_RM {
            get {
                return ResourceManager.GetString("ReaderTypes_RM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        internal static string ReaderTypes_Unknown {
            get {
                return ResourceManager.GetString("ReaderTypes_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data is read-only.
        /// </summary>
        internal static string ReadOnly {
            get {
                return ResourceManager.GetString("ReadOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot update read-only object.
        /// </summary>
        internal static string ReadOnlyPersistence {
            get {
                return ResourceManager.GetString("ReadOnlyPersistence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recipient.
        /// </summary>
        internal static string Recipient {
            get {
                return ResourceManager.GetString("Recipient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ReconnectRetryPeriod.
        /// </summary>
        internal static string ReconnectRetryPeriod {
            get {
                return ResourceManager.GetString("ReconnectRetryPeriod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RecurrenceFrequency.
        /// </summary>
        internal static string RecurrenceFrequency {
            get {
                return ResourceManager.GetString("RecurrenceFrequency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RecurrencePattern.
        /// </summary>
        internal static string RecurrencePattern {
            get {
                return ResourceManager.GetString("RecurrencePattern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RecurrencePatternType.
        /// </summary>
        internal static string RecurrencePatternType {
            get {
                return ResourceManager.GetString("RecurrencePatternType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The type of recurring pattern.`r`nThe possible values are:`r`n**\[Recurring](javascript:showTopic(-5824))\` The recurrence occurs at specific intervals of days, weeks, months or years, and end either after recurring certain number of times or at certain datetime.`r`n**\[Monthly](javascript:showTopic(-5825))\` In addition to the \[Recurring](javascript:showTopic(-5824))\` option, you may select a specific day in the month the recurrence will occur.`r`nExample: If the day of the start dat [rest of string was truncated]&quot;;.
        /// </summary>
        internal static string RecurrencePatternTypeToolTipText {
            get {
                return ResourceManager.GetString("RecurrencePatternTypeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RecurrenceType.
        /// </summary>
        internal static string RecurrenceType {
            get {
                return ResourceManager.GetString("RecurrenceType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The type of recurrence.`r`nThe possible values are:`r`n**\[Daily](javascript:showTopic(-5828))\` The recurrence occurs every day or at certain intervals in days.`r`n**\[Weekly](javascript:showTopic(-5829))\` The recurrence occurs every week or at certain intervals of weeks.`r`n In addition, you may select the days of week the recurrence will occur starting from the start date, within the time interval that ends either with count or end date.`r`nThe evalu [rest of string was truncated]&quot;;.
        /// </summary>
        internal static string RecurrenceTypeToolTipText {
            get {
                return ResourceManager.GetString("RecurrenceTypeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recurring Schedule.
        /// </summary>
        internal static string RecurringSchedule {
            get {
                return ResourceManager.GetString("RecurringSchedule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The day in the month in which the appointment recurs.
        ///The day number has to be within the range of start date.
        ///
        ///This is used only if the \[recurrence type](javascript:showTopic(-6232))\` is \Monthly](javascript:showTopic(-6233))\` and \[day of month](javascript:showTopic(-6234))\` is false.
        ///
        ///Example:
        ///If the start date is January 7th 2006, valid values for Recurrence type &quot;Monthly&quot; and day of month &quot;true&quot; are between 1 and 30. The appointment occurs o [rest of string was truncated]&quot;;.
        /// </summary>
        internal static string RecurringScheduleDayOccurenceToolTipText {
            get {
                return ResourceManager.GetString("RecurringScheduleDayOccurenceToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This indicates what if the appointment recurs on a specific day in a month.
        ///
        ///This is used only if the \[recurrence type](javascript:showTopic(-6262))\` is \Monthly](javascript:showTopic(-6263))\`.
        ///
        ///Example:
        ///If the start date is January 7th 2006, the recurrence type is monthly and the value of this property is true, the recurrence occurs on each 7th day of the month. If this property is false and the start dates day of the week is Friday and it's the 10th of the mo [rest of string was truncated]&quot;;.
        /// </summary>
        internal static string RecurringScheduleDayOfMonthToolTipText {
            get {
                return ResourceManager.GetString("RecurringScheduleDayOfMonthToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to indicates what days of the start dates week will the appointment recur.
        /// </summary>
        internal static string RecurringScheduleDayToolTipText {
            get {
                return ResourceManager.GetString("RecurringScheduleDayToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Describes a recurring schedule.
        /// </summary>
        internal static string RecurringScheduleDescription {
            get {
                return ResourceManager.GetString("RecurringScheduleDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End .
        /// </summary>
        internal static string RecurringScheduleEndToolTipText {
            get {
                return ResourceManager.GetString("RecurringScheduleEndToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to indicates what specific months of the start dates year will the appointment recur.
        /// </summary>
        internal static string RecurringScheduleMonthToolTipText {
            get {
                return ResourceManager.GetString("RecurringScheduleMonthToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Will be used to calculate the recurrences.
        /// </summary>
        internal static string RecurringScheduleStartToolTipText {
            get {
                return ResourceManager.GetString("RecurringScheduleStartToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RedialReconnDelay.
        /// </summary>
        internal static string RedialReconnDelay {
            get {
                return ResourceManager.GetString("RedialReconnDelay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ReferenceId.
        /// </summary>
        internal static string ReferenceId {
            get {
                return ResourceManager.GetString("ReferenceId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ReferenceObjectGUID.
        /// </summary>
        internal static string ReferenceObjectGUID {
            get {
                return ResourceManager.GetString("ReferenceObjectGUID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ReferenceObjectID.
        /// </summary>
        internal static string ReferenceObjectID {
            get {
                return ResourceManager.GetString("ReferenceObjectID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ReferenceObjectKey.
        /// </summary>
        internal static string ReferenceObjectKey {
            get {
                return ResourceManager.GetString("ReferenceObjectKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ReferenceObjectType.
        /// </summary>
        internal static string ReferenceObjectType {
            get {
                return ResourceManager.GetString("ReferenceObjectType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RefreshInterval.
        /// </summary>
        internal static string RefreshInterval {
            get {
                return ResourceManager.GetString("RefreshInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RegionID.
        /// </summary>
        internal static string RegionID {
            get {
                return ResourceManager.GetString("RegionID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RegistrationKey.
        /// </summary>
        internal static string RegistrationKey {
            get {
                return ResourceManager.GetString("RegistrationKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RegistryIndex.
        /// </summary>
        internal static string RegistryIndex {
            get {
                return ResourceManager.GetString("RegistryIndex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RejectedFile.
        /// </summary>
        internal static string RejectedFile {
            get {
                return ResourceManager.GetString("RejectedFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RejectedRecordsFile.
        /// </summary>
        internal static string RejectedRecordsFile {
            get {
                return ResourceManager.GetString("RejectedRecordsFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RelatedObjectClassType.
        /// </summary>
        internal static string RelatedObjectClassType {
            get {
                return ResourceManager.GetString("RelatedObjectClassType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The fully qualified .NET type name of the related object.&lt;/p&gt;.
        /// </summary>
        internal static string RelatedObjectClassTypeToolTipText {
            get {
                return ResourceManager.GetString("RelatedObjectClassTypeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RelatedObjectID.
        /// </summary>
        internal static string RelatedObjectID {
            get {
                return ResourceManager.GetString("RelatedObjectID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RelatedObjectKey.
        /// </summary>
        internal static string RelatedObjectKey {
            get {
                return ResourceManager.GetString("RelatedObjectKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RelatedObjectType.
        /// </summary>
        internal static string RelatedObjectType {
            get {
                return ResourceManager.GetString("RelatedObjectType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RelockAfterOpen.
        /// </summary>
        internal static string RelockAfterOpen {
            get {
                return ResourceManager.GetString("RelockAfterOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RelockExpiration.
        /// </summary>
        internal static string RelockExpiration {
            get {
                return ResourceManager.GetString("RelockExpiration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RemainSilent.
        /// </summary>
        internal static string RemainSilent {
            get {
                return ResourceManager.GetString("RemainSilent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RemoteErrorException.
        /// </summary>
        internal static string RemoteErrorException {
            get {
                return ResourceManager.GetString("RemoteErrorException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RemoteErrorOpenFile.
        /// </summary>
        internal static string RemoteErrorOpenFile {
            get {
                return ResourceManager.GetString("RemoteErrorOpenFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RemotePort.
        /// </summary>
        internal static string RemotePort {
            get {
                return ResourceManager.GetString("RemotePort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RenderTargetType.
        /// </summary>
        internal static string RenderTargetType {
            get {
                return ResourceManager.GetString("RenderTargetType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report.
        /// </summary>
        internal static string Report {
            get {
                return ResourceManager.GetString("Report", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AllowAutoDeleteResults.
        /// </summary>
        internal static string ReportAllowAutoDeleteResultsHelpKeyword {
            get {
                return ResourceManager.GetString("ReportAllowAutoDeleteResultsHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to True, if the consumer of report results (the application that started the report using ExecutableReport method of the ReportService interface) allows automatic deletion of generated report results simultaneously with report results deletion.
        ///
        ///Setting of this property has effect only if the selected report (with the ReportID of the ExecutableReport structure) doesn't have the AutoDeleteResults property set to true.
        ///
        ///Default is false.
        ///
        ///[Requires: Server]
        ///[rest of string was truncated]&quot;;.
        /// </summary>
        internal static string ReportAllowAutoDeleteResultsHelpText {
            get {
                return ResourceManager.GetString("ReportAllowAutoDeleteResultsHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to True, if the consumer of report results (the application that started the report using ExecutableReport method of the ReportService interface) allows automatic deletion of generated report results simultaneously with report results deletion.
        ///
        ///Setting of this property has effect only if the selected report (with the ReportID of the ExecutableReport structure) doesn't have the AutoDeleteResults property set to true.
        ///
        ///Default is false.
        ///
        ///[Requires: Server]
        ///[rest of string was truncated]&quot;;.
        /// </summary>
        internal static string ReportAllowAutoDeleteResultsToolTipText {
            get {
                return ResourceManager.GetString("ReportAllowAutoDeleteResultsToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Canceled.
        /// </summary>
        internal static string ReportCanceled {
            get {
                return ResourceManager.GetString("ReportCanceled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Canceling.
        /// </summary>
        internal static string ReportCanceling {
            get {
                return ResourceManager.GetString("ReportCanceling", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Category.
        /// </summary>
        internal static string ReportCategory {
            get {
                return ResourceManager.GetString("ReportCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All pages.
        /// </summary>
        internal static string ReportCompletedReport {
            get {
                return ResourceManager.GetString("ReportCompletedReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DataFetcher assembly type, used for finding the DataFetcher when report has the ReportDataObject type (DataFetcherType property has a value other than DataFetcherType.None). This property will be used by reporting engine executor process - CrossFire.Report.Service.exe.
        ///
        ///e.g. &quot;LanneDex.CrossFire.Server.Report.Services&quot;
        ///
        ///[Requires: Writer Administrator]
        ///[Elevation Permission: Not Required]
        ///&lt;/p&gt;.
        /// </summary>
        internal static string ReportDataFetcherTagToolTipText {
            get {
                return ResourceManager.GetString("ReportDataFetcherTagToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reports DataFetcher type - you can set online or offline reporting via this property. This property will be used by reporting engine executor process - CrossFire.Report.Service.exe.
        ///
        ///e.g. DataFetcherType.OfflineReportDataFetcher
        ///
        ///[Requires: Writer Administrator]
        ///[Elevation Permission: Not Required]
        ///&lt;/p&gt;.
        /// </summary>
        internal static string ReportDataFetcherTypeToolTipText {
            get {
                return ResourceManager.GetString("ReportDataFetcherTypeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to True, if this report is the default report, false if this report is not the default report.&lt;/p&gt;.
        /// </summary>
        internal static string ReportDefaultRecordToolTipText {
            get {
                return ResourceManager.GetString("ReportDefaultRecordToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting.
        /// </summary>
        internal static string ReportDeleting {
            get {
                return ResourceManager.GetString("ReportDeleting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        internal static string ReportDescription {
            get {
                return ResourceManager.GetString("ReportDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        internal static string ReportDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("ReportDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A textual description of the report's design and intended use of the report.
        ///
        ///[Requires: Reader Administrator to View, Writer Administrator to Modify]
        ///[Elevation Permission: Not Required]
        ///.
        /// </summary>
        internal static string ReportDescriptionHelpText {
            get {
                return ResourceManager.GetString("ReportDescriptionHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A textual description of the report&apos;s design and intended use of the report.&lt;br&gt;
        ///
        ///[Requires: Reader Administrator to View, Writer Administrator to Modify]
        ///[Elevation Permission: Not Required]
        ///.
        /// </summary>
        internal static string ReportDescriptionToolTipText {
            get {
                return ResourceManager.GetString("ReportDescriptionToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to report document.
        /// </summary>
        internal static string ReportDocument {
            get {
                return ResourceManager.GetString("ReportDocument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to report document memory stream - Not Implemented.
        /// </summary>
        internal static string ReportDocumentMemoryStream {
            get {
                return ResourceManager.GetString("ReportDocumentMemoryStream", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to report document stream - Not Implemented.
        /// </summary>
        internal static string ReportDocumentStream {
            get {
                return ResourceManager.GetString("ReportDocumentStream", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Empty.
        /// </summary>
        internal static string ReportEmpty {
            get {
                return ResourceManager.GetString("ReportEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XML representation of the query schema used in this report. This is not used directly. [Do not edit].
        /// </summary>
        internal static string ReportEncodedDataSchemaToolTipText {
            get {
                return ResourceManager.GetString("ReportEncodedDataSchemaToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The XmlDocument that defines the visual properties of the report. This is not used directly. [Do not edit].&lt;/p&gt;.
        /// </summary>
        internal static string ReportEncodedLayoutToolTipText {
            get {
                return ResourceManager.GetString("ReportEncodedLayoutToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The XmlDocumernt that defines the parameters for a report query. These are then mapped to variables into the underlying SQL query string. This is not used directly. [Do not edit].
        /// </summary>
        internal static string ReportEncodedParametersToolTipText {
            get {
                return ResourceManager.GetString("ReportEncodedParametersToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to String representation of SQL query that CrossFire sends to the database. This is not used directly. [Do not edit].
        /// </summary>
        internal static string ReportEncodedQueryToolTipText {
            get {
                return ResourceManager.GetString("ReportEncodedQueryToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XML representation of Report Wiazard Properties. Used to provide enhanced report customization options for user defined layout wizards. This is not used directly. [Do not edit].
        /// </summary>
        internal static string ReportEncodedWizardPropertiesToolTipText {
            get {
                return ResourceManager.GetString("ReportEncodedWizardPropertiesToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report Factory.
        /// </summary>
        internal static string ReportFactoryType {
            get {
                return ResourceManager.GetString("ReportFactoryType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed.
        /// </summary>
        internal static string ReportFailed {
            get {
                return ResourceManager.GetString("ReportFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Retrieving data.
        /// </summary>
        internal static string ReportFetchingData {
            get {
                return ResourceManager.GetString("ReportFetchingData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ReportForm.
        /// </summary>
        internal static string ReportForm {
            get {
                return ResourceManager.GetString("ReportForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to True, if the report form is the default report form, false if the report form is not the default report form.&lt;/p&gt;.
        /// </summary>
        internal static string ReportFormDefaultRecordToolTipText {
            get {
                return ResourceManager.GetString("ReportFormDefaultRecordToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A textual description of the report&apos;s design and intended use of the report.&lt;br&gt;.
        /// </summary>
        internal static string ReportFormDescription {
            get {
                return ResourceManager.GetString("ReportFormDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A textual description of the report&apos;s design and intended use of the report.&lt;br&gt;.
        ///
        ///[Requires: Reader Administrator to View, Writer Administrator to Modify]
        ///[Elevation Permission: Not Required]
        ///
        /// &lt;/p&gt;.
        /// </summary>
        internal static string ReportFormDescriptionToolTipText {
            get {
                return ResourceManager.GetString("ReportFormDescriptionToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XmlDocument defining the layout of the report.&lt;br&gt;.
        /// </summary>
        internal static string ReportFormEncodedLayoutToolTipText {
            get {
                return ResourceManager.GetString("ReportFormEncodedLayoutToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Globally unique identifier of ReportForm. This is a primary key. This value is generated when the object is saved and should not be explicitly set by the client.&lt;br&gt;.
        /// </summary>
        internal static string ReportFormGUIDToolTipText {
            get {
                return ResourceManager.GetString("ReportFormGUIDToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ReportFormID.
        /// </summary>
        internal static string ReportFormID {
            get {
                return ResourceManager.GetString("ReportFormID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ReportForm Key to version control this report.&lt;br&gt;.
        /// </summary>
        internal static string ReportFormKey {
            get {
                return ResourceManager.GetString("ReportFormKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ObjectID of the last operator who modified this  report form.&lt;br&gt;.
        /// </summary>
        internal static string ReportFormLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("ReportFormLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The time and date the report form was last modified.&lt;br&gt;.
        /// </summary>
        internal static string ReportFormLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("ReportFormLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A String containing the name of the report form. This is a unique mnemonic for the report form.&lt;br&gt;.
        /// </summary>
        internal static string ReportFormNameToolTipText {
            get {
                return ResourceManager.GetString("ReportFormNameToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deterministic primary key within the Client Server Partition for the report.&lt;br&gt;.
        /// </summary>
        internal static string ReportFormObjectIDToolTipText {
            get {
                return ResourceManager.GetString("ReportFormObjectIDToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to base 64 encoded gzip compressed representation of the partition.&lt;br&gt;.
        /// </summary>
        internal static string ReportFormPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("ReportFormPartitionIDToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to True if this is a protected object. Protected objects cannot be edited or deleted.&lt;br&gt;.
        /// </summary>
        internal static string ReportFormProtectedToolTipText {
            get {
                return ResourceManager.GetString("ReportFormProtectedToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to report factory type.
        /// </summary>
        internal static string ReportFormReportFactoryTypeToolTipText {
            get {
                return ResourceManager.GetString("ReportFormReportFactoryTypeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Key to a localization template.&lt;br&gt;.
        /// </summary>
        internal static string ReportFormTemplateToolTipText {
            get {
                return ResourceManager.GetString("ReportFormTemplateToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The XmlDocument that defines the visual properties of the layout. This is not used directly. [Do not edit].&lt;/p&gt;.
        /// </summary>
        internal static string ReportFormXmlEncodedLayoutToolTipText {
            get {
                return ResourceManager.GetString("ReportFormXmlEncodedLayoutToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GUID that uniquely identifies this report.
        /// </summary>
        internal static string ReportGUIDToolTipText {
            get {
                return ResourceManager.GetString("ReportGUIDToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report ID.
        /// </summary>
        internal static string ReportID {
            get {
                return ResourceManager.GetString("ReportID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to KeepResultTimeSpan.
        /// </summary>
        internal static string ReportKeepResultTimeSpanHelpKeyword {
            get {
                return ResourceManager.GetString("ReportKeepResultTimeSpanHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time span according to which the report results for this report are time-limited by default, or this report's default deletion interval for the report results.
        ///
        ///[Requires: Reader Administrator to View, Writer Administrator to Modify]
        ///[Elevation Permission: Not Required]
        ///.
        /// </summary>
        internal static string ReportKeepResultTimeSpanHelpText {
            get {
                return ResourceManager.GetString("ReportKeepResultTimeSpanHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time span according to which the report results for this report are time-limited by default, or this report&apos;s default deletion interval for the report results.&lt;br&gt;
        ///
        ///[Requires: Reader Administrator to View, Writer Administrator to Modify]
        ///[Elevation Permission: Not Required]
        ///
        /// &lt;/p&gt;.
        /// </summary>
        internal static string ReportKeepResultTimeSpanToolTipText {
            get {
                return ResourceManager.GetString("ReportKeepResultTimeSpanToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A long containing the report object key for the object. This is not used directly. [Do not edit].&lt;br&gt;.
        /// </summary>
        internal static string ReportKey {
            get {
                return ResourceManager.GetString("ReportKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A DateTime containing the key of the report. This is not used directly. [Do not edit].&lt;br&gt;.
        /// </summary>
        internal static string ReportKeyToolTipText {
            get {
                return ResourceManager.GetString("ReportKeyToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ObjectID of the last operator who modified this  report.&lt;br&gt;.
        /// </summary>
        internal static string ReportLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("ReportLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The time and date the report was last modified.&lt;br&gt;.
        /// </summary>
        internal static string ReportLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("ReportLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Layout wizard type. A &quot;Wizard&quot;&lt;br&gt;.
        /// </summary>
        internal static string ReportLayoutWizardTypeToolTipText {
            get {
                return ResourceManager.GetString("ReportLayoutWizardTypeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        internal static string ReportName {
            get {
                return ResourceManager.GetString("ReportName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Location.
        /// </summary>
        internal static string ReportNameHelpKeyword {
            get {
                return ResourceManager.GetString("ReportNameHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A unique identifier that identifies the report.
        ///
        ///[Requires: Reader Administrator to View, Writer Administrator to Modify]
        ///[Elevation Permission: Not Required]
        ///.
        /// </summary>
        internal static string ReportNameHelpText {
            get {
                return ResourceManager.GetString("ReportNameHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A unique identifier that identifies the report. &lt;br&gt;
        ///
        ///[Requires: Reader Administrator to View, Writer Administrator to Modify]
        ///[Elevation Permission: Not Required]
        ///.
        /// </summary>
        internal static string ReportNameToolTipText {
            get {
                return ResourceManager.GetString("ReportNameToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deterministic primary key within the Client Server Partition for the report.&lt;br&gt;.
        /// </summary>
        internal static string ReportObjectIDToolTipText {
            get {
                return ResourceManager.GetString("ReportObjectIDToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A long containing the report object key for the object. This is not used directly. [Do not edit].&lt;br&gt;.
        /// </summary>
        internal static string ReportObjectKeyToolTipText {
            get {
                return ResourceManager.GetString("ReportObjectKeyToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The user who created the query.&lt;br&gt;.
        /// </summary>
        internal static string ReportOperatorNameToolTipText {
            get {
                return ResourceManager.GetString("ReportOperatorNameToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to base 64 encoded gzip compressed representation of the partition.&lt;br&gt;.
        /// </summary>
        internal static string ReportPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("ReportPartitionIDToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PredefinedQueryID.
        /// </summary>
        internal static string ReportPredefinedQueryIDHelpKeyword {
            get {
                return ResourceManager.GetString("ReportPredefinedQueryIDHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object ID of the  predefined query.
        ///
        ///[Requires: Reader Administrator to View, Writer Administrator to Modify]
        ///[Elevation Permission: Not Required]
        ///.
        /// </summary>
        internal static string ReportPredefinedQueryIDHelpText {
            get {
                return ResourceManager.GetString("ReportPredefinedQueryIDHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object ID of the  predefined query.&lt;br&gt;.
        /// </summary>
        internal static string ReportPredefinedQueryIDToolTipText {
            get {
                return ResourceManager.GetString("ReportPredefinedQueryIDToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report Query Key.&lt;br&gt;.
        /// </summary>
        internal static string ReportPredefinedQueryKeyToolTipText {
            get {
                return ResourceManager.GetString("ReportPredefinedQueryKeyToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PrimaryObjectType.
        /// </summary>
        internal static string ReportPrimaryObjectTypeHelpKeyword {
            get {
                return ResourceManager.GetString("ReportPrimaryObjectTypeHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The .NET type of the primary object this report. All new mappings for ReportForm objects must be tagged with this property.
        ///
        ///[Requires: Reader Administrator to View, Writer Administrator to Modify]
        ///[Elevation Permission: Not Required]
        ///.
        /// </summary>
        internal static string ReportPrimaryObjectTypeHelpText {
            get {
                return ResourceManager.GetString("ReportPrimaryObjectTypeHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The type of the primary object this report. All new mappings for ReportForm objects must be tagged with this property.
        ///
        ///[Requires: Reader Administrator to View, Writer Administrator to Modify]
        ///[Elevation Permission: Not Required]
        ///&lt;/p&gt;.
        /// </summary>
        internal static string ReportPrimaryObjectTypeToolTipText {
            get {
                return ResourceManager.GetString("ReportPrimaryObjectTypeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PrimaryReportObject.
        /// </summary>
        internal static string ReportPrimaryReportTypeObject {
            get {
                return ResourceManager.GetString("ReportPrimaryReportTypeObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to True if the user should be prompted to enter more parameters true, false if the query should be used as is.&lt;/p&gt;.
        /// </summary>
        internal static string ReportPromptForQueryToolTipText {
            get {
                return ResourceManager.GetString("ReportPromptForQueryToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to True if this is a protected object. Protected objects cannot be edited or deleted.&lt;br&gt;.
        /// </summary>
        internal static string ReportProtectedToolTipText {
            get {
                return ResourceManager.GetString("ReportProtectedToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ---- Rendering Layout ----.
        /// </summary>
        internal static string ReportRenderingLayout {
            get {
                return ResourceManager.GetString("ReportRenderingLayout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ReportCategory.
        /// </summary>
        internal static string ReportReportCategoryHelpKeyword {
            get {
                return ResourceManager.GetString("ReportReportCategoryHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The report category. A category used to categorize and group reports. (i.e. Finance, Audit, Access Roles, etc.)
        ///
        ///[Requires: Reader Administrator to View, Writer Administrator to Modify]
        ///[Elevation Permission: Not Required]
        ///.
        /// </summary>
        internal static string ReportReportCategoryHelpText {
            get {
                return ResourceManager.GetString("ReportReportCategoryHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A report category. A category used to categorize and group reports. (i.e. Finance, Audit, Access Roles, etc.)&lt;br&gt;
        ///
        ///[Requires: Reader Administrator to View, Writer Administrator to Modify]
        ///[Elevation Permission: Not Required]
        ///.
        /// </summary>
        internal static string ReportReportCategoryToolTipText {
            get {
                return ResourceManager.GetString("ReportReportCategoryToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter the fully qualified type name:
        ///(Platform):[(PartnerCode).]CrossFire[.(PartnerCodeExtension)].(Component).Server.Reporting.Factories.FactoryExtension.(ReportType)
        ///
        ///An example for a partners partition could look like this:
        ///WinNT:LanneDex.CrossFire.Server.Reporting.Factories.FactoryExtension.AccessLevelAuditExtensionReportFactory
        ///
        ///An example for a partner extension partition could look like this:
        ///WinNT:NordaDex.CrossFire.WS.Server.Reporting.Factories.FactoryExtension.MelnoRaTimeSheetReportFactory&lt;br&gt;.
        /// </summary>
        internal static string ReportReportFactoryTypeToolTipText {
            get {
                return ResourceManager.GetString("ReportReportFactoryTypeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Identifier of related report form&lt;br&gt;.
        /// </summary>
        internal static string ReportReportFormIDToolTipText {
            get {
                return ResourceManager.GetString("ReportReportFormIDToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Result.
        /// </summary>
        internal static string ReportResult {
            get {
                return ResourceManager.GetString("ReportResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to True, if the consumer of report results (the application that started the report using ExecutableReport method of the ReportService interface) allows automatic deletion of generated report results simultaneously with report results deletion.
        ///
        ///This property is used by the system, it can not be set by the client.
        ///
        ///Default is false.
        ///
        ///[Requires: Server]
        ///[Elevation Permission: Not Required]
        ///.
        /// </summary>
        internal static string ReportResultAllowAutoDeleteToolTipText {
            get {
                return ResourceManager.GetString("ReportResultAllowAutoDeleteToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total number of page range of pages completed so far.&lt;br&gt;.
        /// </summary>
        internal static string ReportResultCompletedPageCountToolTipText {
            get {
                return ResourceManager.GetString("ReportResultCompletedPageCountToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The time and date the report result was created on.&lt;br&gt;.
        /// </summary>
        internal static string ReportResultCreatedAtTimeToolTipText {
            get {
                return ResourceManager.GetString("ReportResultCreatedAtTimeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ObjectID of the Operator who last created this  report result.&lt;br&gt;.
        /// </summary>
        internal static string ReportResultCreatedByIDToolTipText {
            get {
                return ResourceManager.GetString("ReportResultCreatedByIDToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Result Data.
        /// </summary>
        internal static string ReportResultData {
            get {
                return ResourceManager.GetString("ReportResultData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to True, if this report result is the default report result, false if this report result is not the default report result.&lt;br&gt;.
        /// </summary>
        internal static string ReportResultDefaultRecordToolTipText {
            get {
                return ResourceManager.GetString("ReportResultDefaultRecordToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time span according to which this report result entry can be deleted if there are any criterions defined for it..&lt;br&gt;.
        /// </summary>
        internal static string ReportResultDeleteafterToolTipText {
            get {
                return ResourceManager.GetString("ReportResultDeleteafterToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Binary value, according to which this report result entry can be deleted if there are any criterions defined for it..&lt;br&gt;.
        /// </summary>
        internal static string ReportResultDeleteAutomaticallyToolTipText {
            get {
                return ResourceManager.GetString("ReportResultDeleteAutomaticallyToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Point in time according to which this report result entry can be deleted if there are any criterions defined for it..&lt;br&gt;.
        /// </summary>
        internal static string ReportResultDeleteByDateTimeToolTipText {
            get {
                return ResourceManager.GetString("ReportResultDeleteByDateTimeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        internal static string ReportResultDescription {
            get {
                return ResourceManager.GetString("ReportResultDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optional description of this entry. Can be used to specify copy result settings.&lt;br&gt;.
        /// </summary>
        internal static string ReportResultDescriptionToolTipText {
            get {
                return ResourceManager.GetString("ReportResultDescriptionToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XML representation of the query schema used in this report. This is not used directly. [Do not edit].&lt;br&gt;.
        /// </summary>
        internal static string ReportResultEncodedDataSchemaToolTipText {
            get {
                return ResourceManager.GetString("ReportResultEncodedDataSchemaToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The XmlDocument that defines the visual properties of the report. This is not used directly. [Do not edit].&lt;br&gt;.
        /// </summary>
        internal static string ReportResultEncodedParametersToolTipText {
            get {
                return ResourceManager.GetString("ReportResultEncodedParametersToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to String representation of SQL query that CrossFire sends to the database. This is not used directly. [Do not edit].
        /// </summary>
        internal static string ReportResultEncodedQueryToolTipText {
            get {
                return ResourceManager.GetString("ReportResultEncodedQueryToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Estimated number of pages.&lt;br&gt;.
        /// </summary>
        internal static string ReportResultEstimatedPageCountToolTipText {
            get {
                return ResourceManager.GetString("ReportResultEstimatedPageCountToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Result data value of progress of query.&lt;br&gt;.
        /// </summary>
        internal static string ReportResultExecutionProgressToolTipText {
            get {
                return ResourceManager.GetString("ReportResultExecutionProgressToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Globally unique identifier of ReportResult. This is a primary key. This value is generated when the object is saved and should not be explicitly set by the client.
        ///
        ///[Requires: Reader Administrator to View, Writer Administrator to Modify]
        ///[Elevation Permission: Not Required]
        ///.
        /// </summary>
        internal static string ReportResultGUIDToolTipText {
            get {
                return ResourceManager.GetString("ReportResultGUIDToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ObjectID of the last operator who modified this  report result. If not null and no criteria specified for removal of result entry, the report result is deleted after access by this operator..&lt;br&gt;.
        /// </summary>
        internal static string ReportResultLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("ReportResultLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The time and date the report result was last modified.&lt;br&gt;.
        /// </summary>
        internal static string ReportResultLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("ReportResultLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name of this result data entry..
        /// </summary>
        internal static string ReportResultNameToolTipText {
            get {
                return ResourceManager.GetString("ReportResultNameToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deterministic primary key within the CrossFire Partition for the report.&lt;br&gt;.
        /// </summary>
        internal static string ReportResultObjectIDToolTipText {
            get {
                return ResourceManager.GetString("ReportResultObjectIDToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report Result Object Key.
        /// </summary>
        internal static string ReportResultObjectKey {
            get {
                return ResourceManager.GetString("ReportResultObjectKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total number of pages generated by the report query generating engine.&lt;br&gt;.
        /// </summary>
        internal static string ReportResultPageCountToolTipText {
            get {
                return ResourceManager.GetString("ReportResultPageCountToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Base 64 encoded gzip compressed representation of the Client Server partition the ReportResult belongs to..&lt;br&gt;.
        /// </summary>
        internal static string ReportResultPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("ReportResultPartitionIDToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PrimaryObjectType.
        /// </summary>
        internal static string ReportResultPrimaryObjectTypeHelpKeyword {
            get {
                return ResourceManager.GetString("ReportResultPrimaryObjectTypeHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The .NET type of the primary object this report.
        ///
        ///[Requires: Reader Administrator to View, Writer Administrator to Modify]
        ///[Elevation Permission: Not Required]
        ///.
        /// </summary>
        internal static string ReportResultPrimaryObjectTypeHelpText {
            get {
                return ResourceManager.GetString("ReportResultPrimaryObjectTypeHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The type of the primary object for this report.&lt;br&gt;.
        ///
        ///[Requires: Reader Administrator to View, Writer Administrator to Modify]
        ///[Elevation Permission: Not Required]
        ///.
        /// </summary>
        internal static string ReportResultPrimaryObjectTypeToolTipText {
            get {
                return ResourceManager.GetString("ReportResultPrimaryObjectTypeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PrimaryReportObject.
        /// </summary>
        internal static string ReportResultPrimaryReportTypeObject {
            get {
                return ResourceManager.GetString("ReportResultPrimaryReportTypeObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to True if this is a protected object. Protected objects cannot be edited or deleted.&lt;br&gt;.
        /// </summary>
        internal static string ReportResultProtectedToolTipText {
            get {
                return ResourceManager.GetString("ReportResultProtectedToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name of the report query..
        /// </summary>
        internal static string ReportResultQueryNameToolTipText {
            get {
                return ResourceManager.GetString("ReportResultQueryNameToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A report category. A category used to categorize and group reports. (i.e. Finance, Audit, Access Roles, etc.)&lt;br&gt;.
        /// </summary>
        internal static string ReportResultReportCategoryToolTipText {
            get {
                return ResourceManager.GetString("ReportResultReportCategoryToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter the fully qualified type name:
        ///
        ///(Platform):[(PartnerCode).]CrossFire[.(PartnerCodeExtension)].(Component).Server.Reporting.Factories.FactoryExtension.(ReportType)
        ///
        ///An example for a partners partition could look like this:
        ///
        ///WinNT:LanneDex.CrossFire.Server.Reporting.Factories.FactoryExtension.AccessLevelAuditExtensionReportFactory
        ///
        ///An example for an partner extension partition could look like this:
        ///
        ///WinNT:NordaDex.CrossFire.WS.Server.Reporting.Factories.FactoryExtension.MelnoRaTimeSheetReportFactory&lt;br&gt;.
        /// </summary>
        internal static string ReportResultReportFactoryTypeToolTipText {
            get {
                return ResourceManager.GetString("ReportResultReportFactoryTypeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The report as value, needs cleaning up.
        /// </summary>
        internal static string ReportResultReportIDNeedsCleaning {
            get {
                return ResourceManager.GetString("ReportResultReportIDNeedsCleaning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object ID of   Report ID for this report result, i.e., which report produced it.&lt;br&gt;.
        /// </summary>
        internal static string ReportResultReportIDToolTipText {
            get {
                return ResourceManager.GetString("ReportResultReportIDToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name of the report, which produced this result..
        /// </summary>
        internal static string ReportResultReportNameToolTipText {
            get {
                return ResourceManager.GetString("ReportResultReportNameToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Token for this report result entry, generated internally.&lt;br&gt;.
        /// </summary>
        internal static string ReportResultResultDataTokenToolTipText {
            get {
                return ResourceManager.GetString("ReportResultResultDataTokenToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Canceled.
        /// </summary>
        internal static string ReportResultStatus_Canceled {
            get {
                return ResourceManager.GetString("ReportResultStatus_Canceled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Canceling.
        /// </summary>
        internal static string ReportResultStatus_Canceling {
            get {
                return ResourceManager.GetString("ReportResultStatus_Canceling", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Completed.
        /// </summary>
        internal static string ReportResultStatus_Completed {
            get {
                return ResourceManager.GetString("ReportResultStatus_Completed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting.
        /// </summary>
        internal static string ReportResultStatus_Deleting {
            get {
                return ResourceManager.GetString("ReportResultStatus_Deleting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Empty.
        /// </summary>
        internal static string ReportResultStatus_Empty {
            get {
                return ResourceManager.GetString("ReportResultStatus_Empty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed.
        /// </summary>
        internal static string ReportResultStatus_Failed {
            get {
                return ResourceManager.GetString("ReportResultStatus_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Retrieving data.
        /// </summary>
        internal static string ReportResultStatus_FetchingData {
            get {
                return ResourceManager.GetString("ReportResultStatus_FetchingData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rendering layout.
        /// </summary>
        internal static string ReportResultStatus_RenderingLayout {
            get {
                return ResourceManager.GetString("ReportResultStatus_RenderingLayout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saving.
        /// </summary>
        internal static string ReportResultStatus_Saving {
            get {
                return ResourceManager.GetString("ReportResultStatus_Saving", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Starting.
        /// </summary>
        internal static string ReportResultStatus_Starting {
            get {
                return ResourceManager.GetString("ReportResultStatus_Starting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        internal static string ReportResultStatus_Unknown {
            get {
                return ResourceManager.GetString("ReportResultStatus_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Represents the running status of the report result..&lt;br&gt;.
        /// </summary>
        internal static string ReportResultStatusToolTipText {
            get {
                return ResourceManager.GetString("ReportResultStatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total number of pages generated by the report query generating engine.&lt;br&gt;.
        /// </summary>
        internal static string ReportResultTotalPageCountToolTipText {
            get {
                return ResourceManager.GetString("ReportResultTotalPageCountToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The XmlDocument that defines the visual properties of the report. This is not used directly. [Do not edit].&lt;br&gt;.
        /// </summary>
        internal static string ReportResultXmlEncodedDataSchemaToolTipText {
            get {
                return ResourceManager.GetString("ReportResultXmlEncodedDataSchemaToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to String representation of SQL query that CrossFire sends to the database. This is not used directly. [Do not edit].&lt;br&gt;.
        /// </summary>
        internal static string ReportResultXmlEncodedParametersToolTipText {
            get {
                return ResourceManager.GetString("ReportResultXmlEncodedParametersToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to String representation of SQL query that CrossFire sends to the database. This is not used directly. [Do not edit].
        /// </summary>
        internal static string ReportResultXmlEncodedQueryToolTipText {
            get {
                return ResourceManager.GetString("ReportResultXmlEncodedQueryToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report Server not available..
        /// </summary>
        internal static string ReportServerNotAvailable {
            get {
                return ResourceManager.GetString("ReportServerNotAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to True if this report needs special editing, false if this report does not need special editing.&lt;br&gt;.
        /// </summary>
        internal static string ReportSpecialEditingRequiredToolTipText {
            get {
                return ResourceManager.GetString("ReportSpecialEditingRequiredToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Starting.
        /// </summary>
        internal static string ReportStarting {
            get {
                return ResourceManager.GetString("ReportStarting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GUID key to a localization template.&lt;br&gt;.
        /// </summary>
        internal static string ReportTemplateToolTipText {
            get {
                return ResourceManager.GetString("ReportTemplateToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unnamed Query.
        /// </summary>
        internal static string ReportUnnamedQuery {
            get {
                return ResourceManager.GetString("ReportUnnamedQuery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XmlDocument defining the default schema for this report.&lt;br&gt;.
        /// </summary>
        internal static string ReportXmlEncodedDataSchemaToolTipText {
            get {
                return ResourceManager.GetString("ReportXmlEncodedDataSchemaToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XmlDocument defining the layout of the form.&lt;br&gt;.
        /// </summary>
        internal static string ReportXmlEncodedFormLayoutToolTipText {
            get {
                return ResourceManager.GetString("ReportXmlEncodedFormLayoutToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Xml encoded layout settings..
        /// </summary>
        internal static string ReportXmlEncodedLayoutToolTipText {
            get {
                return ResourceManager.GetString("ReportXmlEncodedLayoutToolTipText", resourceCulture);
            }
        }
    }
}
