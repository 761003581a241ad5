namespace LanneDex.CrossFire.Common.Objects.Properties {
    internal partial class Resources {
        
        internal static string ImportEncodedDataSchemaToolTipText {
            get {
                return ResourceManager.GetString("ImportEncodedDataSchemaToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportEncodedParametersToolTipText {
            get {
                return ResourceManager.GetString("ImportEncodedParametersToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportEncodedQueryToolTipText {
            get {
                return ResourceManager.GetString("ImportEncodedQueryToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportError {
            get {
                return ResourceManager.GetString("ImportError", resourceCulture);
            }
        }
        
        internal static string ImportError_AlreadyRunning {
            get {
                return ResourceManager.GetString("ImportError_AlreadyRunning", resourceCulture);
            }
        }
        
        internal static string ImportError_DataSourceError {
            get {
                return ResourceManager.GetString("ImportError_DataSourceError", resourceCulture);
            }
        }
        
        internal static string ImportError_DbException {
            get {
                return ResourceManager.GetString("ImportError_DbException", resourceCulture);
            }
        }
        
        internal static string ImportError_DefaultPartitionNotAvailable {
            get {
                return ResourceManager.GetString("ImportError_DefaultPartitionNotAvailable", resourceCulture);
            }
        }
        
        internal static string ImportError_InternalException {
            get {
                return ResourceManager.GetString("ImportError_InternalException", resourceCulture);
            }
        }
        
        internal static string ImportError_InvalidMatchCriteria {
            get {
                return ResourceManager.GetString("ImportError_InvalidMatchCriteria", resourceCulture);
            }
        }
        
        internal static string ImportError_InvalidMatchCriteriaObjectType {
            get {
                return ResourceManager.GetString("ImportError_InvalidMatchCriteriaObjectType", resourceCulture);
            }
        }
        
        internal static string ImportError_InvalidPropertyValue {
            get {
                return ResourceManager.GetString("ImportError_InvalidPropertyValue", resourceCulture);
            }
        }
        
        internal static string ImportError_InvalidType {
            get {
                return ResourceManager.GetString("ImportError_InvalidType", resourceCulture);
            }
        }
        
        internal static string ImportError_LookupFailed {
            get {
                return ResourceManager.GetString("ImportError_LookupFailed", resourceCulture);
            }
        }
        
        internal static string ImportError_MVGlobalImportNotAllowed {
            get {
                return ResourceManager.GetString("ImportError_MVGlobalImportNotAllowed", resourceCulture);
            }
        }
        
        internal static string ImportError_MVLocalImportNotAllowed {
            get {
                return ResourceManager.GetString("ImportError_MVLocalImportNotAllowed", resourceCulture);
            }
        }
        
        internal static string ImportError_WeakReferenceFailed {
            get {
                return ResourceManager.GetString("ImportError_WeakReferenceFailed", resourceCulture);
            }
        }
        
        internal static string ImportErrorReason_MatchNotFound {
            get {
                return ResourceManager.GetString("ImportErrorReason_MatchNotFound", resourceCulture);
            }
        }
        
        internal static string ImportErrorReason_MatchNotSpecified {
            get {
                return ResourceManager.GetString("ImportErrorReason_MatchNotSpecified", resourceCulture);
            }
        }
        
        internal static string ImportErrorReason_MatchNotUnique {
            get {
                return ResourceManager.GetString("ImportErrorReason_MatchNotUnique", resourceCulture);
            }
        }
        
        internal static string ImportErrorReason_MatchValueMissing {
            get {
                return ResourceManager.GetString("ImportErrorReason_MatchValueMissing", resourceCulture);
            }
        }
        
        internal static string ImportErrorReason_TypeNotImportable {
            get {
                return ResourceManager.GetString("ImportErrorReason_TypeNotImportable", resourceCulture);
            }
        }
        
        internal static string ImportErrorReason_TypeNotIndependent {
            get {
                return ResourceManager.GetString("ImportErrorReason_TypeNotIndependent", resourceCulture);
            }
        }
        
        internal static string ImportErrorReason_TypeNotSupported {
            get {
                return ResourceManager.GetString("ImportErrorReason_TypeNotSupported", resourceCulture);
            }
        }
        
        internal static string ImportErrorReason_UpdateNotAllowed {
            get {
                return ResourceManager.GetString("ImportErrorReason_UpdateNotAllowed", resourceCulture);
            }
        }
        
        internal static string ImportErrorResultPreserveDays {
            get {
                return ResourceManager.GetString("ImportErrorResultPreserveDays", resourceCulture);
            }
        }
        
        internal static string ImportExport {
            get {
                return ResourceManager.GetString("ImportExport", resourceCulture);
            }
        }
        
        internal static string ImportFieldConverter {
            get {
                return ResourceManager.GetString("ImportFieldConverter", resourceCulture);
            }
        }
        
        internal static string ImportFieldConverterDescription {
            get {
                return ResourceManager.GetString("ImportFieldConverterDescription", resourceCulture);
            }
        }
        
        internal static string ImportFile {
            get {
                return ResourceManager.GetString("ImportFile", resourceCulture);
            }
        }
        
        internal static string ImportFileName {
            get {
                return ResourceManager.GetString("ImportFileName", resourceCulture);
            }
        }
        
        internal static string ImportFileNameCanNotbeNULL {
            get {
                return ResourceManager.GetString("ImportFileNameCanNotbeNULL", resourceCulture);
            }
        }
        
        internal static string ImportFileNotFound {
            get {
                return ResourceManager.GetString("ImportFileNotFound", resourceCulture);
            }
        }
        
        internal static string ImportFilePatternValidation {
            get {
                return ResourceManager.GetString("ImportFilePatternValidation", resourceCulture);
            }
        }
        
        internal static string ImportFileSource_Advanced_Category {
            get {
                return ResourceManager.GetString("ImportFileSource_Advanced_Category", resourceCulture);
            }
        }
        
        internal static string ImportFileSource_Common_Category {
            get {
                return ResourceManager.GetString("ImportFileSource_Common_Category", resourceCulture);
            }
        }
        
        internal static string ImportFileSource_CreateErrorLogFile_Description {
            get {
                return ResourceManager.GetString("ImportFileSource_CreateErrorLogFile_Description", resourceCulture);
            }
        }
        
        internal static string ImportFileSource_CreateErrorLogFile_Name {
            get {
                return ResourceManager.GetString("ImportFileSource_CreateErrorLogFile_Name", resourceCulture);
            }
        }
        
        internal static string ImportFileSource_CreateResultLogFile_Description {
            get {
                return ResourceManager.GetString("ImportFileSource_CreateResultLogFile_Description", resourceCulture);
            }
        }
        
        internal static string ImportFileSource_CreateResultLogFile_Name {
            get {
                return ResourceManager.GetString("ImportFileSource_CreateResultLogFile_Name", resourceCulture);
            }
        }
        
        internal static string ImportFileSource_DefaultCulture_Description {
            get {
                return ResourceManager.GetString("ImportFileSource_DefaultCulture_Description", resourceCulture);
            }
        }
        
        internal static string ImportFileSource_DefaultCulture_Name {
            get {
                return ResourceManager.GetString("ImportFileSource_DefaultCulture_Name", resourceCulture);
            }
        }
        
        internal static string ImportFileSource_DeleteSourceFile_Description {
            get {
                return ResourceManager.GetString("ImportFileSource_DeleteSourceFile_Description", resourceCulture);
            }
        }
        
        internal static string ImportFileSource_DeleteSourceFile_Name {
            get {
                return ResourceManager.GetString("ImportFileSource_DeleteSourceFile_Name", resourceCulture);
            }
        }
        
        internal static string ImportFileSource_FileNamePattern_Description {
            get {
                return ResourceManager.GetString("ImportFileSource_FileNamePattern_Description", resourceCulture);
            }
        }
        
        internal static string ImportFileSource_FileNamePattern_Name {
            get {
                return ResourceManager.GetString("ImportFileSource_FileNamePattern_Name", resourceCulture);
            }
        }
        
        internal static string ImportFileSource_ServerFolder_Description {
            get {
                return ResourceManager.GetString("ImportFileSource_ServerFolder_Description", resourceCulture);
            }
        }
        
        internal static string ImportFileSource_ServerFolder_Name {
            get {
                return ResourceManager.GetString("ImportFileSource_ServerFolder_Name", resourceCulture);
            }
        }
        
        internal static string ImportGUIDToolTipText {
            get {
                return ResourceManager.GetString("ImportGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportID {
            get {
                return ResourceManager.GetString("ImportID", resourceCulture);
            }
        }
        
        internal static string ImportLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("ImportLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("ImportLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportLdapSource {
            get {
                return ResourceManager.GetString("ImportLdapSource", resourceCulture);
            }
        }
        
        internal static string ImportLdapSource_SampleRecordLimit_Description {
            get {
                return ResourceManager.GetString("ImportLdapSource_SampleRecordLimit_Description", resourceCulture);
            }
        }
        
        internal static string ImportLdapSource_SampleRecordLimit_Name {
            get {
                return ResourceManager.GetString("ImportLdapSource_SampleRecordLimit_Name", resourceCulture);
            }
        }
        
        internal static string ImportLdapSource_SourceLdapAuxilaryClasses_Description {
            get {
                return ResourceManager.GetString("ImportLdapSource_SourceLdapAuxilaryClasses_Description", resourceCulture);
            }
        }
        
        internal static string ImportLdapSource_SourceLdapAuxilaryClasses_Name {
            get {
                return ResourceManager.GetString("ImportLdapSource_SourceLdapAuxilaryClasses_Name", resourceCulture);
            }
        }
        
        internal static string ImportLdapSource_SourceLdapStracturalClass_Description {
            get {
                return ResourceManager.GetString("ImportLdapSource_SourceLdapStracturalClass_Description", resourceCulture);
            }
        }
        
        internal static string ImportLdapSource_SourceLdapStracturalClass_Name {
            get {
                return ResourceManager.GetString("ImportLdapSource_SourceLdapStracturalClass_Name", resourceCulture);
            }
        }
        
        internal static string ImportLdapSourceDescription {
            get {
                return ResourceManager.GetString("ImportLdapSourceDescription", resourceCulture);
            }
        }
        
        internal static string ImportMappingStarted {
            get {
                return ResourceManager.GetString("ImportMappingStarted", resourceCulture);
            }
        }
        
        internal static string ImportMode_Add {
            get {
                return ResourceManager.GetString("ImportMode_Add", resourceCulture);
            }
        }
        
        internal static string ImportMode_Default {
            get {
                return ResourceManager.GetString("ImportMode_Default", resourceCulture);
            }
        }
        
        internal static string ImportMode_Delete {
            get {
                return ResourceManager.GetString("ImportMode_Delete", resourceCulture);
            }
        }
        
        internal static string ImportMode_DeleteAll {
            get {
                return ResourceManager.GetString("ImportMode_DeleteAll", resourceCulture);
            }
        }
        
        internal static string ImportMode_Set {
            get {
                return ResourceManager.GetString("ImportMode_Set", resourceCulture);
            }
        }
        
        internal static string ImportMode_Unknown {
            get {
                return ResourceManager.GetString("ImportMode_Unknown", resourceCulture);
            }
        }
        
        internal static string ImportMode_Update {
            get {
                return ResourceManager.GetString("ImportMode_Update", resourceCulture);
            }
        }
        
        internal static string ImportNameHelpKeyword {
            get {
                return ResourceManager.GetString("ImportNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ImportNameHelpText {
            get {
                return ResourceManager.GetString("ImportNameHelpText", resourceCulture);
            }
        }
        
        internal static string ImportNameToolTipText {
            get {
                return ResourceManager.GetString("ImportNameToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportObjectConverter {
            get {
                return ResourceManager.GetString("ImportObjectConverter", resourceCulture);
            }
        }
        
        internal static string ImportObjectConverterDescription {
            get {
                return ResourceManager.GetString("ImportObjectConverterDescription", resourceCulture);
            }
        }
        
        internal static string ImportObjectIDToolTipText {
            get {
                return ResourceManager.GetString("ImportObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportOperatorEmailIDToolTipText {
            get {
                return ResourceManager.GetString("ImportOperatorEmailIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("ImportPartitionIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportPlainResultPreserveDays {
            get {
                return ResourceManager.GetString("ImportPlainResultPreserveDays", resourceCulture);
            }
        }
        
        internal static string ImportProcessStarted {
            get {
                return ResourceManager.GetString("ImportProcessStarted", resourceCulture);
            }
        }
        
        internal static string ImportProtectedToolTipText {
            get {
                return ResourceManager.GetString("ImportProtectedToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportResult {
            get {
                return ResourceManager.GetString("ImportResult", resourceCulture);
            }
        }
        
        internal static string ImportResultAllowAutoDeleteToolTipText {
            get {
                return ResourceManager.GetString("ImportResultAllowAutoDeleteToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportResultCreatedAtTimeHelpKeyword {
            get {
                return ResourceManager.GetString("ImportResultCreatedAtTimeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ImportResultCreatedAtTimeHelpText {
            get {
                return ResourceManager.GetString("ImportResultCreatedAtTimeHelpText", resourceCulture);
            }
        }
        
        internal static string ImportResultCreatedAtTimeToolTipText {
            get {
                return ResourceManager.GetString("ImportResultCreatedAtTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportResultCreatedByIDToolTipText {
            get {
                return ResourceManager.GetString("ImportResultCreatedByIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportResultDeleteafterToolTipText {
            get {
                return ResourceManager.GetString("ImportResultDeleteafterToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportResultDeleteAutomaticallyToolTipText {
            get {
                return ResourceManager.GetString("ImportResultDeleteAutomaticallyToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportResultDeleteByDateTimeToolTipText {
            get {
                return ResourceManager.GetString("ImportResultDeleteByDateTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportResultDescription {
            get {
                return ResourceManager.GetString("ImportResultDescription", resourceCulture);
            }
        }
        
        internal static string ImportResultDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("ImportResultDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ImportResultDescriptionHelpText {
            get {
                return ResourceManager.GetString("ImportResultDescriptionHelpText", resourceCulture);
            }
        }
        
        internal static string ImportResultDescriptionToolTipText {
            get {
                return ResourceManager.GetString("ImportResultDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportResultEncodedDataSchemaToolTipText {
            get {
                return ResourceManager.GetString("ImportResultEncodedDataSchemaToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportResultEncodedParametersToolTipText {
            get {
                return ResourceManager.GetString("ImportResultEncodedParametersToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportResultEncodedQueryToolTipText {
            get {
                return ResourceManager.GetString("ImportResultEncodedQueryToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportResultEndAtTimeHelpKeyword {
            get {
                return ResourceManager.GetString("ImportResultEndAtTimeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ImportResultEndAtTimeHelpText {
            get {
                return ResourceManager.GetString("ImportResultEndAtTimeHelpText", resourceCulture);
            }
        }
        
        internal static string ImportResultEndAtTimeToolTipText {
            get {
                return ResourceManager.GetString("ImportResultEndAtTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportResultErrorLogFileHelpKeyword {
            get {
                return ResourceManager.GetString("ImportResultErrorLogFileHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ImportResultErrorLogFileHelpText {
            get {
                return ResourceManager.GetString("ImportResultErrorLogFileHelpText", resourceCulture);
            }
        }
        
        internal static string ImportResultErrorLogFileToolTipText {
            get {
                return ResourceManager.GetString("ImportResultErrorLogFileToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportResultGUIDToolTipText {
            get {
                return ResourceManager.GetString("ImportResultGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportResultImportFileNameHelpKeyword {
            get {
                return ResourceManager.GetString("ImportResultImportFileNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ImportResultImportFileNameHelpText {
            get {
                return ResourceManager.GetString("ImportResultImportFileNameHelpText", resourceCulture);
            }
        }
        
        internal static string ImportResultImportFileNameToolTipText {
            get {
                return ResourceManager.GetString("ImportResultImportFileNameToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportResultImportIDToolTipText {
            get {
                return ResourceManager.GetString("ImportResultImportIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportResultImportResultStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ImportResultImportResultStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ImportResultImportResultStatusToolTipText {
            get {
                return ResourceManager.GetString("ImportResultImportResultStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportResultLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("ImportResultLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportResultLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("ImportResultLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportResultNameHelpKeyword {
            get {
                return ResourceManager.GetString("ImportResultNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ImportResultNameHelpText {
            get {
                return ResourceManager.GetString("ImportResultNameHelpText", resourceCulture);
            }
        }
        
        internal static string ImportResultNameToolTipText {
            get {
                return ResourceManager.GetString("ImportResultNameToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportResultNoOfRecordsDeletedToolTipText {
            get {
                return ResourceManager.GetString("ImportResultNoOfRecordsDeletedToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportResultNoOfRecordsImportedHelpKeyword {
            get {
                return ResourceManager.GetString("ImportResultNoOfRecordsImportedHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ImportResultNoOfRecordsImportedHelpText {
            get {
                return ResourceManager.GetString("ImportResultNoOfRecordsImportedHelpText", resourceCulture);
            }
        }
        
        internal static string ImportResultNoOfRecordsImportedToolTipText {
            get {
                return ResourceManager.GetString("ImportResultNoOfRecordsImportedToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportResultNoOfRecordsRejectedToolTipText {
            get {
                return ResourceManager.GetString("ImportResultNoOfRecordsRejectedToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportResultNoOfRecordsUpdatedToolTipText {
            get {
                return ResourceManager.GetString("ImportResultNoOfRecordsUpdatedToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportResultObjectIDToolTipText {
            get {
                return ResourceManager.GetString("ImportResultObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportResultOperatorNameHelpKeyword {
            get {
                return ResourceManager.GetString("ImportResultOperatorNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ImportResultOperatorNameHelpText {
            get {
                return ResourceManager.GetString("ImportResultOperatorNameHelpText", resourceCulture);
            }
        }
        
        internal static string ImportResultOperatorNameToolTipText {
            get {
                return ResourceManager.GetString("ImportResultOperatorNameToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportResultPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("ImportResultPartitionIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportResultProtectedToolTipText {
            get {
                return ResourceManager.GetString("ImportResultProtectedToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportResultRejectedRecordsFileHelpKeyword {
            get {
                return ResourceManager.GetString("ImportResultRejectedRecordsFileHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ImportResultRejectedRecordsFileHelpText {
            get {
                return ResourceManager.GetString("ImportResultRejectedRecordsFileHelpText", resourceCulture);
            }
        }
        
        internal static string ImportResultRejectedRecordsFileToolTipText {
            get {
                return ResourceManager.GetString("ImportResultRejectedRecordsFileToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportResultStatus_Aborted {
            get {
                return ResourceManager.GetString("ImportResultStatus_Aborted", resourceCulture);
            }
        }
        
        internal static string ImportResultStatus_Cancelled {
            get {
                return ResourceManager.GetString("ImportResultStatus_Cancelled", resourceCulture);
            }
        }
        
        internal static string ImportResultStatus_Completed {
            get {
                return ResourceManager.GetString("ImportResultStatus_Completed", resourceCulture);
            }
        }
        
        internal static string ImportResultStatus_InProgress {
            get {
                return ResourceManager.GetString("ImportResultStatus_InProgress", resourceCulture);
            }
        }
        
        internal static string ImportResultStatus_Unknown {
            get {
                return ResourceManager.GetString("ImportResultStatus_Unknown", resourceCulture);
            }
        }
        
        internal static string ImportResultStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ImportResultStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ImportResultStatusHelpText {
            get {
                return ResourceManager.GetString("ImportResultStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ImportResultStatusToolTipText {
            get {
                return ResourceManager.GetString("ImportResultStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportResultXmlEncodedDataSchemaToolTipText {
            get {
                return ResourceManager.GetString("ImportResultXmlEncodedDataSchemaToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportSampleInputToolTipText {
            get {
                return ResourceManager.GetString("ImportSampleInputToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportSource {
            get {
                return ResourceManager.GetString("ImportSource", resourceCulture);
            }
        }
        
        internal static string ImportSourceCsvFilter {
            get {
                return ResourceManager.GetString("ImportSourceCsvFilter", resourceCulture);
            }
        }
        
        internal static string ImportSourceDescription {
            get {
                return ResourceManager.GetString("ImportSourceDescription", resourceCulture);
            }
        }
        
        internal static string ImportSourceEnableListeningToolTipText {
            get {
                return ResourceManager.GetString("ImportSourceEnableListeningToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportSourceEncodedConfigToolTipText {
            get {
                return ResourceManager.GetString("ImportSourceEncodedConfigToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportSourceGUIDToolTipText {
            get {
                return ResourceManager.GetString("ImportSourceGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportSourceMainConfigToolTipText {
            get {
                return ResourceManager.GetString("ImportSourceMainConfigToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportSourceObjectIDToolTipText {
            get {
                return ResourceManager.GetString("ImportSourceObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportSourceOwnerIDToolTipText {
            get {
                return ResourceManager.GetString("ImportSourceOwnerIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportSourceOwnerTypeToolTipText {
            get {
                return ResourceManager.GetString("ImportSourceOwnerTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportSourcePartitionIDToolTipText {
            get {
                return ResourceManager.GetString("ImportSourcePartitionIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportSourceServerPathEmpty {
            get {
                return ResourceManager.GetString("ImportSourceServerPathEmpty", resourceCulture);
            }
        }
        
        internal static string ImportSourceServerPathValidation {
            get {
                return ResourceManager.GetString("ImportSourceServerPathValidation", resourceCulture);
            }
        }
        
        internal static string ImportSourceXmlEncodedConfigToolTipText {
            get {
                return ResourceManager.GetString("ImportSourceXmlEncodedConfigToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportSourceXmlFilter {
            get {
                return ResourceManager.GetString("ImportSourceXmlFilter", resourceCulture);
            }
        }
        
        internal static string ImportStatus {
            get {
                return ResourceManager.GetString("ImportStatus", resourceCulture);
            }
        }
        
        internal static string ImportStatus_Available {
            get {
                return ResourceManager.GetString("ImportStatus_Available", resourceCulture);
            }
        }
        
        internal static string ImportStatus_Completed {
            get {
                return ResourceManager.GetString("ImportStatus_Completed", resourceCulture);
            }
        }
        
        internal static string ImportStatus_CompletedWithRejects {
            get {
                return ResourceManager.GetString("ImportStatus_CompletedWithRejects", resourceCulture);
            }
        }
        
        internal static string ImportStatus_ConnectionError {
            get {
                return ResourceManager.GetString("ImportStatus_ConnectionError", resourceCulture);
            }
        }
        
        internal static string ImportStatus_Disabled {
            get {
                return ResourceManager.GetString("ImportStatus_Disabled", resourceCulture);
            }
        }
        
        internal static string ImportStatus_Disconnected {
            get {
                return ResourceManager.GetString("ImportStatus_Disconnected", resourceCulture);
            }
        }
        
        internal static string ImportStatus_Importing {
            get {
                return ResourceManager.GetString("ImportStatus_Importing", resourceCulture);
            }
        }
        
        internal static string ImportStatus_Listening {
            get {
                return ResourceManager.GetString("ImportStatus_Listening", resourceCulture);
            }
        }
        
        internal static string ImportStatus_NoLicense {
            get {
                return ResourceManager.GetString("ImportStatus_NoLicense", resourceCulture);
            }
        }
        
        internal static string ImportStatus_Unknown {
            get {
                return ResourceManager.GetString("ImportStatus_Unknown", resourceCulture);
            }
        }
        
        internal static string ImportStatusToolTipText {
            get {
                return ResourceManager.GetString("ImportStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportTemplateHelpKeyword {
            get {
                return ResourceManager.GetString("ImportTemplateHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ImportTemplateHelpText {
            get {
                return ResourceManager.GetString("ImportTemplateHelpText", resourceCulture);
            }
        }
        
        internal static string ImportTemplateIgnore {
            get {
                return ResourceManager.GetString("ImportTemplateIgnore", resourceCulture);
            }
        }
        
        internal static string ImportTemplatePair {
            get {
                return ResourceManager.GetString("ImportTemplatePair", resourceCulture);
            }
        }
        
        internal static string ImportTemplatePairApplyOnAddToolTipText {
            get {
                return ResourceManager.GetString("ImportTemplatePairApplyOnAddToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportTemplatePairApplyOnUpdateToolTipText {
            get {
                return ResourceManager.GetString("ImportTemplatePairApplyOnUpdateToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportTemplatePairDescription {
            get {
                return ResourceManager.GetString("ImportTemplatePairDescription", resourceCulture);
            }
        }
        
        internal static string ImportTemplatePairGUIDToolTipText {
            get {
                return ResourceManager.GetString("ImportTemplatePairGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportTemplatePairObjectIDToolTipText {
            get {
                return ResourceManager.GetString("ImportTemplatePairObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportTemplatePairOwnerIDToolTipText {
            get {
                return ResourceManager.GetString("ImportTemplatePairOwnerIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportTemplatePairOwnerTypeToolTipText {
            get {
                return ResourceManager.GetString("ImportTemplatePairOwnerTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportTemplatePairTemplateIDToolTipText {
            get {
                return ResourceManager.GetString("ImportTemplatePairTemplateIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportTemplatePairTemplateOrderToolTipText {
            get {
                return ResourceManager.GetString("ImportTemplatePairTemplateOrderToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportTemplatePairTemplateTypeToolTipText {
            get {
                return ResourceManager.GetString("ImportTemplatePairTemplateTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportTemplatePairXmlEncodedCriteriaToolTipText {
            get {
                return ResourceManager.GetString("ImportTemplatePairXmlEncodedCriteriaToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportTemplateToolTipText {
            get {
                return ResourceManager.GetString("ImportTemplateToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportValidationLdapRequiresGUIDMatching {
            get {
                return ResourceManager.GetString("ImportValidationLdapRequiresGUIDMatching", resourceCulture);
            }
        }
        
        internal static string ImportValidationLdapRequiresUpdate {
            get {
                return ResourceManager.GetString("ImportValidationLdapRequiresUpdate", resourceCulture);
            }
        }
        
        internal static string ImportValidationUnknownMode {
            get {
                return ResourceManager.GetString("ImportValidationUnknownMode", resourceCulture);
            }
        }
        
        internal static string ImportValidationUnknownSource {
            get {
                return ResourceManager.GetString("ImportValidationUnknownSource", resourceCulture);
            }
        }
        
        internal static string ImportXmlEncodedDataSchemaToolTipText {
            get {
                return ResourceManager.GetString("ImportXmlEncodedDataSchemaToolTipText", resourceCulture);
            }
        }
        
        internal static string ImportXmlFileSource {
            get {
                return ResourceManager.GetString("ImportXmlFileSource", resourceCulture);
            }
        }
        
        internal static string ImportXmlFileSourceDescription {
            get {
                return ResourceManager.GetString("ImportXmlFileSourceDescription", resourceCulture);
            }
        }
        
        internal static string ImportXsltConverter {
            get {
                return ResourceManager.GetString("ImportXsltConverter", resourceCulture);
            }
        }
    }
}
