namespace LanneDex.CrossFire.Common.Objects.Properties {
    internal partial class Resources {

        internal static string ExportExportFileNameToolTipText {
            get {
                return ResourceManager.GetString("ExportExportFileNameToolTipText", resourceCulture);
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

        internal static string ExportGUIDToolTipText {
            get {
                return ResourceManager.GetString("ExportGUIDToolTipText", resourceCulture);
            }
        }

        internal static string ExportID {
            get {
                return ResourceManager.GetString("ExportID", resourceCulture);
            }
        }

        internal static string ExportKeepResultTimeSpanToolTipText {
            get {
                return ResourceManager.GetString("ExportKeepResultTimeSpanToolTipText", resourceCulture);
            }
        }

        internal static string ExportLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("ExportLastModifiedByIDToolTipText", resourceCulture);
            }
        }

        internal static string ExportLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("ExportLastModifiedTimeToolTipText", resourceCulture);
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

        internal static string ExportObjectIDToolTipText {
            get {
                return ResourceManager.GetString("ExportObjectIDToolTipText", resourceCulture);
            }
        }

        internal static string ExportPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("ExportPartitionIDToolTipText", resourceCulture);
            }
        }

        internal static string ExportPredefinedQueryIDToolTipText {
            get {
                return ResourceManager.GetString("ExportPredefinedQueryIDToolTipText", resourceCulture);
            }
        }

        internal static string ExportProtectedToolTipText {
            get {
                return ResourceManager.GetString("ExportProtectedToolTipText", resourceCulture);
            }
        }

        internal static string ExportResult {
            get {
                return ResourceManager.GetString("ExportResult", resourceCulture);
            }
        }

        internal static string ExportResultAllowAutoDeleteToolTipText {
            get {
                return ResourceManager.GetString("ExportResultAllowAutoDeleteToolTipText", resourceCulture);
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

        internal static string ExportResultDeleteafterToolTipText {
            get {
                return ResourceManager.GetString("ExportResultDeleteafterToolTipText", resourceCulture);
            }
        }

        internal static string ExportResultDeleteAutomaticallyToolTipText {
            get {
                return ResourceManager.GetString("ExportResultDeleteAutomaticallyToolTipText", resourceCulture);
            }
        }

        internal static string ExportResultDeleteByDateTimeToolTipText {
            get {
                return ResourceManager.GetString("ExportResultDeleteByDateTimeToolTipText", resourceCulture);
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

        internal static string ExportResultEncodedDataSchemaToolTipText {
            get {
                return ResourceManager.GetString("ExportResultEncodedDataSchemaToolTipText", resourceCulture);
            }
        }

        internal static string ExportResultEncodedParametersToolTipText {
            get {
                return ResourceManager.GetString("ExportResultEncodedParametersToolTipText", resourceCulture);
            }
        }

        internal static string ExportResultEncodedQueryToolTipText {
            get {
                return ResourceManager.GetString("ExportResultEncodedQueryToolTipText", resourceCulture);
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

        internal static string ExportResultExportIDHelpKeyword {
            get {
                return ResourceManager.GetString("ExportResultExportIDHelpKeyword", resourceCulture);
            }
        }

        internal static string ExportResultExportIDHelpText {
            get {
                return ResourceManager.GetString("ExportResultExportIDHelpText", resourceCulture);
            }
        }

        internal static string ExportResultExportIDToolTipText {
            get {
                return ResourceManager.GetString("ExportResultExportIDToolTipText", resourceCulture);
            }
        }

        internal static string ExportResultGUIDToolTipText {
            get {
                return ResourceManager.GetString("ExportResultGUIDToolTipText", resourceCulture);
            }
        }

        internal static string ExportResultLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("ExportResultLastModifiedByIDToolTipText", resourceCulture);
            }
        }

        internal static string ExportResultLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("ExportResultLastModifiedTimeToolTipText", resourceCulture);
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

        internal static string ExportResultObjectIDToolTipText {
            get {
                return ResourceManager.GetString("ExportResultObjectIDToolTipText", resourceCulture);
            }
        }

        internal static string ExportResultOperatorNameHelpKeyword {
            get {
                return ResourceManager.GetString("ExportResultOperatorNameHelpKeyword", resourceCulture);
            }
        }

        internal static string ExportResultOperatorNameHelpText {
            get {
                return ResourceManager.GetString("ExportResultOperatorNameHelpText", resourceCulture);
            }
        }

        internal static string ExportResultOperatorNameToolTipText {
            get {
                return ResourceManager.GetString("ExportResultOperatorNameToolTipText", resourceCulture);
            }
        }

        internal static string ExportResultPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("ExportResultPartitionIDToolTipText", resourceCulture);
            }
        }

        internal static string ExportResultProtectedToolTipText {
            get {
                return ResourceManager.GetString("ExportResultProtectedToolTipText", resourceCulture);
            }
        }

        internal static string ExportResultStatus_Aborted {
            get {
                return ResourceManager.GetString("ExportResultStatus_Aborted", resourceCulture);
            }
        }

        internal static string ExportResultStatus_Cancelled {
            get {
                return ResourceManager.GetString("ExportResultStatus_Cancelled", resourceCulture);
            }
        }

        internal static string ExportResultStatus_Completed {
            get {
                return ResourceManager.GetString("ExportResultStatus_Completed", resourceCulture);
            }
        }

        internal static string ExportResultStatus_InProgress {
            get {
                return ResourceManager.GetString("ExportResultStatus_InProgress", resourceCulture);
            }
        }

        internal static string ExportResultStatus_Unknown {
            get {
                return ResourceManager.GetString("ExportResultStatus_Unknown", resourceCulture);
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

        internal static string ExportResultXmlEncodedDataSchemaToolTipText {
            get {
                return ResourceManager.GetString("ExportResultXmlEncodedDataSchemaToolTipText", resourceCulture);
            }
        }

        internal static string ExportResultXmlEncodedParametersToolTipText {
            get {
                return ResourceManager.GetString("ExportResultXmlEncodedParametersToolTipText", resourceCulture);
            }
        }

        internal static string ExportResultXmlEncodedQueryToolTipText {
            get {
                return ResourceManager.GetString("ExportResultXmlEncodedQueryToolTipText", resourceCulture);
            }
        }

        internal static string ExportShowAllPropertiesToolTipText {
            get {
                return ResourceManager.GetString("ExportShowAllPropertiesToolTipText", resourceCulture);
            }
        }

        internal static string ExportStatus {
            get {
                return ResourceManager.GetString("ExportStatus", resourceCulture);
            }
        }

        internal static string ExportTemplateHelpKeyword {
            get {
                return ResourceManager.GetString("ExportTemplateHelpKeyword", resourceCulture);
            }
        }

        internal static string ExportTemplateHelpText {
            get {
                return ResourceManager.GetString("ExportTemplateHelpText", resourceCulture);
            }
        }

        internal static string ExportTemplateToolTipText {
            get {
                return ResourceManager.GetString("ExportTemplateToolTipText", resourceCulture);
            }
        }

        internal static string ExportXmlEncodedDataSchemaToolTipText {
            get {
                return ResourceManager.GetString("ExportXmlEncodedDataSchemaToolTipText", resourceCulture);
            }
        }

        internal static string ExportXmlEncodedParametersToolTipText {
            get {
                return ResourceManager.GetString("ExportXmlEncodedParametersToolTipText", resourceCulture);
            }
        }

        internal static string ExportXmlEncodedQueryToolTipText {
            get {
                return ResourceManager.GetString("ExportXmlEncodedQueryToolTipText", resourceCulture);
            }
        }

        internal static string ExternalApplications {
            get {
                return ResourceManager.GetString("ExternalApplications", resourceCulture);
            }
        }

        internal static string FacilityCode {
            get {
                return ResourceManager.GetString("FacilityCode", resourceCulture);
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

        internal static string FailoverOutsideRegionSystemVariableDescription {
            get {
                return ResourceManager.GetString("FailoverOutsideRegionSystemVariableDescription", resourceCulture);
            }
        }

        internal static string FailoverOutsideRegionSystemVariableName {
            get {
                return ResourceManager.GetString("FailoverOutsideRegionSystemVariableName", resourceCulture);
            }
        }

        internal static string False {
            get {
                return ResourceManager.GetString("False", resourceCulture);
            }
        }

        internal static string February {
            get {
                return ResourceManager.GetString("February", resourceCulture);
            }
        }

        internal static string FieldData {
            get {
                return ResourceManager.GetString("FieldData", resourceCulture);
            }
        }

        internal static string FieldDetails {
            get {
                return ResourceManager.GetString("FieldDetails", resourceCulture);
            }
        }

        internal static string FieldID {
            get {
                return ResourceManager.GetString("FieldID", resourceCulture);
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

        internal static string FieldNumber {
            get {
                return ResourceManager.GetString("FieldNumber", resourceCulture);
            }
        }

        internal static string FieldObjectKey {
            get {
                return ResourceManager.GetString("FieldObjectKey", resourceCulture);
            }
        }

        internal static string FieldOrder {
            get {
                return ResourceManager.GetString("FieldOrder", resourceCulture);
            }
        }

        internal static string FieldPosition {
            get {
                return ResourceManager.GetString("FieldPosition", resourceCulture);
            }
        }

        internal static string FieldType {
            get {
                return ResourceManager.GetString("FieldType", resourceCulture);
            }
        }

        internal static string FIFOEnabled {
            get {
                return ResourceManager.GetString("FIFOEnabled", resourceCulture);
            }
        }

        internal static string FileName {
            get {
                return ResourceManager.GetString("FileName", resourceCulture);
            }
        }

        internal static string FilePath {
            get {
                return ResourceManager.GetString("FilePath", resourceCulture);
            }
        }

        internal static string Filter {
            get {
                return ResourceManager.GetString("Filter", resourceCulture);
            }
        }

        internal static string FilteringPartitionGroupID {
            get {
                return ResourceManager.GetString("FilteringPartitionGroupID", resourceCulture);
            }
        }

        internal static string FilteringPartitionGroupKey {
            get {
                return ResourceManager.GetString("FilteringPartitionGroupKey", resourceCulture);
            }
        }

        internal static string FilteringPartitionID {
            get {
                return ResourceManager.GetString("FilteringPartitionID", resourceCulture);
            }
        }

        internal static string FilteringPartitionKey {
            get {
                return ResourceManager.GetString("FilteringPartitionKey", resourceCulture);
            }
        }

        internal static string FilterItemID {
            get {
                return ResourceManager.GetString("FilterItemID", resourceCulture);
            }
        }

        internal static string FilterItemKey {
            get {
                return ResourceManager.GetString("FilterItemKey", resourceCulture);
            }
        }

        internal static string FilterItemType {
            get {
                return ResourceManager.GetString("FilterItemType", resourceCulture);
            }
        }

        internal static string FilterItemTypeName {
            get {
                return ResourceManager.GetString("FilterItemTypeName", resourceCulture);
            }
        }

        internal static string FilterOrder {
            get {
                return ResourceManager.GetString("FilterOrder", resourceCulture);
            }
        }

        internal static string FinalFormatType {
            get {
                return ResourceManager.GetString("FinalFormatType", resourceCulture);
            }
        }

        internal static string FindEventInJournal {
            get {
                return ResourceManager.GetString("FindEventInJournal", resourceCulture);
            }
        }

        internal static string FirmwareVersionStatus {
            get {
                return ResourceManager.GetString("FirmwareVersionStatus", resourceCulture);
            }
        }

        internal static string FirstName {
            get {
                return ResourceManager.GetString("FirstName", resourceCulture);
            }
        }

        internal static string FloatValue {
            get {
                return ResourceManager.GetString("FloatValue", resourceCulture);
            }
        }

        internal static string FloorDescription {
            get {
                return ResourceManager.GetString("FloorDescription", resourceCulture);
            }
        }

        internal static string FloorDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("FloorDescriptionHelpKeyword", resourceCulture);
            }
        }

        internal static string FloorDescriptionHelpText {
            get {
                return ResourceManager.GetString("FloorDescriptionHelpText", resourceCulture);
            }
        }

        internal static string FloorDescriptionToolTipText {
            get {
                return ResourceManager.GetString("FloorDescriptionToolTipText", resourceCulture);
            }
        }

        internal static string FloorGroupID {
            get {
                return ResourceManager.GetString("FloorGroupID", resourceCulture);
            }
        }

        internal static string FloorID {
            get {
                return ResourceManager.GetString("FloorID", resourceCulture);
            }
        }

        internal static string FloorNameHelpKeyword {
            get {
                return ResourceManager.GetString("FloorNameHelpKeyword", resourceCulture);
            }
        }

        internal static string FloorNameHelpText {
            get {
                return ResourceManager.GetString("FloorNameHelpText", resourceCulture);
            }
        }

        internal static string FloorNameToolTipText {
            get {
                return ResourceManager.GetString("FloorNameToolTipText", resourceCulture);
            }
        }

        internal static string FlowControl {
            get {
                return ResourceManager.GetString("FlowControl", resourceCulture);
            }
        }

        internal static string FolderID {
            get {
                return ResourceManager.GetString("FolderID", resourceCulture);
            }
        }

        internal static string FormatSpecifier {
            get {
                return ResourceManager.GetString("FormatSpecifier", resourceCulture);
            }
        }

        internal static string FormatString {
            get {
                return ResourceManager.GetString("FormatString", resourceCulture);
            }
        }

        internal static string FormatterID {
            get {
                return ResourceManager.GetString("FormatterID", resourceCulture);
            }
        }

        internal static string FormatType {
            get {
                return ResourceManager.GetString("FormatType", resourceCulture);
            }
        }

        internal static string FourthObjectIdentity {
            get {
                return ResourceManager.GetString("FourthObjectIdentity", resourceCulture);
            }
        }

        internal static string FourthObjectName {
            get {
                return ResourceManager.GetString("FourthObjectName", resourceCulture);
            }
        }

        internal static string FourthObjectType {
            get {
                return ResourceManager.GetString("FourthObjectType", resourceCulture);
            }
        }

        internal static string FourthPartitionID {
            get {
                return ResourceManager.GetString("FourthPartitionID", resourceCulture);
            }
        }

        internal static string FourthPartitionName {
            get {
                return ResourceManager.GetString("FourthPartitionName", resourceCulture);
            }
        }

        internal static string FrameRate {
            get {
                return ResourceManager.GetString("FrameRate", resourceCulture);
            }
        }

        internal static string FreezeTimeout {
            get {
                return ResourceManager.GetString("FreezeTimeout", resourceCulture);
            }
        }

        internal static string Friday {
            get {
                return ResourceManager.GetString("Friday", resourceCulture);
            }
        }

        internal static string FullyQualifiedClassName {
            get {
                return ResourceManager.GetString("FullyQualifiedClassName", resourceCulture);
            }
        }

        internal static string G {
            get {
                return ResourceManager.GetString("G", resourceCulture);
            }
        }

        internal static string GenerateConfirmFile {
            get {
                return ResourceManager.GetString("GenerateConfirmFile", resourceCulture);
            }
        }

        internal static string GetLastError {
            get {
                return ResourceManager.GetString("GetLastError", resourceCulture);
            }
        }

        internal static string GetOperatorCollection {
            get {
                return ResourceManager.GetString("GetOperatorCollection", resourceCulture);
            }
        }

        internal static string Grant {
            get {
                return ResourceManager.GetString("Grant", resourceCulture);
            }
        }

        internal static string GrantList {
            get {
                return ResourceManager.GetString("GrantList", resourceCulture);
            }
        }

        internal static string Graphic {
            get {
                return ResourceManager.GetString("Graphic", resourceCulture);
            }
        }

        internal static string GraphicDefaultRecordToolTipText {
            get {
                return ResourceManager.GetString("GraphicDefaultRecordToolTipText", resourceCulture);
            }
        }

        internal static string GraphicDescription {
            get {
                return ResourceManager.GetString("GraphicDescription", resourceCulture);
            }
        }

        internal static string GraphicDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("GraphicDescriptionHelpKeyword", resourceCulture);
            }
        }

        internal static string GraphicDescriptionHelpText {
            get {
                return ResourceManager.GetString("GraphicDescriptionHelpText", resourceCulture);
            }
        }

        internal static string GraphicDescriptionMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("GraphicDescriptionMaskTextBoxFormat", resourceCulture);
            }
        }

        internal static string GraphicDescriptionToolTipText {
            get {
                return ResourceManager.GetString("GraphicDescriptionToolTipText", resourceCulture);
            }
        }

        internal static string GraphicGraphicMetaDataToolTipText {
            get {
                return ResourceManager.GetString("GraphicGraphicMetaDataToolTipText", resourceCulture);
            }
        }

        internal static string GraphicGUIDToolTipText {
            get {
                return ResourceManager.GetString("GraphicGUIDToolTipText", resourceCulture);
            }
        }

        internal static string GraphicLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("GraphicLastModifiedByIDToolTipText", resourceCulture);
            }
        }

        internal static string GraphicLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("GraphicLastModifiedTimeToolTipText", resourceCulture);
            }
        }

        internal static string GraphicMetaData {
            get {
                return ResourceManager.GetString("GraphicMetaData", resourceCulture);
            }
        }

        internal static string GraphicNameHelpKeyword {
            get {
                return ResourceManager.GetString("GraphicNameHelpKeyword", resourceCulture);
            }
        }

        internal static string GraphicNameHelpText {
            get {
                return ResourceManager.GetString("GraphicNameHelpText", resourceCulture);
            }
        }

        internal static string GraphicNameMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("GraphicNameMaskTextBoxFormat", resourceCulture);
            }
        }

        internal static string GraphicNameToolTipText {
            get {
                return ResourceManager.GetString("GraphicNameToolTipText", resourceCulture);
            }
        }

        internal static string GraphicObjectIDToolTipText {
            get {
                return ResourceManager.GetString("GraphicObjectIDToolTipText", resourceCulture);
            }
        }

        internal static string GraphicProtectedToolTipText {
            get {
                return ResourceManager.GetString("GraphicProtectedToolTipText", resourceCulture);
            }
        }

        internal static string GraphicTemplateToolTipText {
            get {
                return ResourceManager.GetString("GraphicTemplateToolTipText", resourceCulture);
            }
        }

        internal static string GridType {
            get {
                return ResourceManager.GetString("GridType", resourceCulture);
            }
        }

        internal static string Group {
            get {
                return ResourceManager.GetString("Group", resourceCulture);
            }
        }

        internal static string GroupDataQueryLabel {
            get {
                return ResourceManager.GetString("GroupDataQueryLabel", resourceCulture);
            }
        }

        internal static string GroupDefaultRecordToolTipText {
            get {
                return ResourceManager.GetString("GroupDefaultRecordToolTipText", resourceCulture);
            }
        }

        internal static string GroupDescription {
            get {
                return ResourceManager.GetString("GroupDescription", resourceCulture);
            }
        }

        internal static string GroupDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("GroupDescriptionHelpKeyword", resourceCulture);
            }
        }

        internal static string GroupDescriptionHelpText {
            get {
                return ResourceManager.GetString("GroupDescriptionHelpText", resourceCulture);
            }
        }

        internal static string GroupDescriptionMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("GroupDescriptionMaskTextBoxFormat", resourceCulture);
            }
        }

        internal static string GroupDescriptionToolTipText {
            get {
                return ResourceManager.GetString("GroupDescriptionToolTipText", resourceCulture);
            }
        }

        internal static string GroupGroupTypeToolTipText {
            get {
                return ResourceManager.GetString("GroupGroupTypeToolTipText", resourceCulture);
            }
        }

        internal static string GroupGUIDToolTipText {
            get {
                return ResourceManager.GetString("GroupGUIDToolTipText", resourceCulture);
            }
        }

        internal static string GroupID {
            get {
                return ResourceManager.GetString("GroupID", resourceCulture);
            }
        }

        internal static string GroupKey {
            get {
                return ResourceManager.GetString("GroupKey", resourceCulture);
            }
        }

        internal static string GroupLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("GroupLastModifiedByIDToolTipText", resourceCulture);
            }
        }

        internal static string GroupLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("GroupLastModifiedTimeToolTipText", resourceCulture);
            }
        }

        internal static string GroupMember {
            get {
                return ResourceManager.GetString("GroupMember", resourceCulture);
            }
        }

        internal static string GroupMemberDescription {
            get {
                return ResourceManager.GetString("GroupMemberDescription", resourceCulture);
            }
        }

        internal static string GroupMemberGroupIDToolTipText {
            get {
                return ResourceManager.GetString("GroupMemberGroupIDToolTipText", resourceCulture);
            }
        }

        internal static string GroupMemberGroupKeyToolTipText {
            get {
                return ResourceManager.GetString("GroupMemberGroupKeyToolTipText", resourceCulture);
            }
        }

        internal static string GroupMemberGroupNameToolTipText {
            get {
                return ResourceManager.GetString("GroupMemberGroupNameToolTipText", resourceCulture);
            }
        }

        internal static string GroupMemberGroupTypeToolTipText {
            get {
                return ResourceManager.GetString("GroupMemberGroupTypeToolTipText", resourceCulture);
            }
        }

        internal static string GroupMemberGUIDToolTipText {
            get {
                return ResourceManager.GetString("GroupMemberGUIDToolTipText", resourceCulture);
            }
        }

        internal static string GroupMemberObjectIDToolTipText {
            get {
                return ResourceManager.GetString("GroupMemberObjectIDToolTipText", resourceCulture);
            }
        }

        internal static string GroupMemberTargetObjectGUIDToolTipText {
            get {
                return ResourceManager.GetString("GroupMemberTargetObjectGUIDToolTipText", resourceCulture);
            }
        }

        internal static string GroupMemberTargetObjectIDToolTipText {
            get {
                return ResourceManager.GetString("GroupMemberTargetObjectIDToolTipText", resourceCulture);
            }
        }

        internal static string GroupMemberTargetObjectNameToolTipText {
            get {
                return ResourceManager.GetString("GroupMemberTargetObjectNameToolTipText", resourceCulture);
            }
        }

        internal static string GroupName {
            get {
                return ResourceManager.GetString("GroupName", resourceCulture);
            }
        }

        internal static string GroupNameHelpKeyword {
            get {
                return ResourceManager.GetString("GroupNameHelpKeyword", resourceCulture);
            }
        }

        internal static string GroupNameHelpText {
            get {
                return ResourceManager.GetString("GroupNameHelpText", resourceCulture);
            }
        }

        internal static string GroupNameMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("GroupNameMaskTextBoxFormat", resourceCulture);
            }
        }

        internal static string GroupNameToolTipText {
            get {
                return ResourceManager.GetString("GroupNameToolTipText", resourceCulture);
            }
        }

        internal static string GroupNotReplicateAreaPersonnelGroupLink {
            get {
                return ResourceManager.GetString("GroupNotReplicateAreaPersonnelGroupLink", resourceCulture);
            }
        }

        internal static string GroupNotReplicateClearanceItem {
            get {
                return ResourceManager.GetString("GroupNotReplicateClearanceItem", resourceCulture);
            }
        }

        internal static string GroupNotReplicateGuardTourSchedulingLink {
            get {
                return ResourceManager.GetString("GroupNotReplicateGuardTourSchedulingLink", resourceCulture);
            }
        }

        internal static string GroupObjectIDToolTipText {
            get {
                return ResourceManager.GetString("GroupObjectIDToolTipText", resourceCulture);
            }
        }

        internal static string GroupObjectKey {
            get {
                return ResourceManager.GetString("GroupObjectKey", resourceCulture);
            }
        }
    }
}
