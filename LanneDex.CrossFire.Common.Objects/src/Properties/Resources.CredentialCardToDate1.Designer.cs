namespace LanneDex.CrossFire.Common.Objects.Properties {
    internal partial class Resources {
        
        internal static string CredentialCardInt2HelpText {
            get {
                return ResourceManager.GetString("CredentialCardInt2HelpText", resourceCulture);
            }
        }
        
        internal static string CredentialCardInt2ToolTipText {
            get {
                return ResourceManager.GetString("CredentialCardInt2ToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialCardInt3HelpKeyword {
            get {
                return ResourceManager.GetString("CredentialCardInt3HelpKeyword", resourceCulture);
            }
        }
        
        internal static string CredentialCardInt3HelpText {
            get {
                return ResourceManager.GetString("CredentialCardInt3HelpText", resourceCulture);
            }
        }
        
        internal static string CredentialCardInt3ToolTipText {
            get {
                return ResourceManager.GetString("CredentialCardInt3ToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialCardInt4HelpKeyword {
            get {
                return ResourceManager.GetString("CredentialCardInt4HelpKeyword", resourceCulture);
            }
        }
        
        internal static string CredentialCardInt4HelpText {
            get {
                return ResourceManager.GetString("CredentialCardInt4HelpText", resourceCulture);
            }
        }
        
        internal static string CredentialCardInt4ToolTipText {
            get {
                return ResourceManager.GetString("CredentialCardInt4ToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialCardNumberHelpKeyword {
            get {
                return ResourceManager.GetString("CredentialCardNumberHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CredentialCardNumberHelpText {
            get {
                return ResourceManager.GetString("CredentialCardNumberHelpText", resourceCulture);
            }
        }
        
        internal static string CredentialCardNumberToolTipText {
            get {
                return ResourceManager.GetString("CredentialCardNumberToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialCHUIDFormatIDHelpKeyword {
            get {
                return ResourceManager.GetString("CredentialCHUIDFormatIDHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CredentialCHUIDFormatIDHelpText {
            get {
                return ResourceManager.GetString("CredentialCHUIDFormatIDHelpText", resourceCulture);
            }
        }
        
        internal static string CredentialCHUIDFormatIDToolTipText {
            get {
                return ResourceManager.GetString("CredentialCHUIDFormatIDToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialCHUIDHelpKeyword {
            get {
                return ResourceManager.GetString("CredentialCHUIDHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CredentialCHUIDHelpText {
            get {
                return ResourceManager.GetString("CredentialCHUIDHelpText", resourceCulture);
            }
        }
        
        internal static string CredentialCHUIDToolTipText {
            get {
                return ResourceManager.GetString("CredentialCHUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialCredentialIssueHelpKeyword {
            get {
                return ResourceManager.GetString("CredentialCredentialIssueHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CredentialCredentialIssueHelpText {
            get {
                return ResourceManager.GetString("CredentialCredentialIssueHelpText", resourceCulture);
            }
        }
        
        internal static string CredentialCredentialIssueToolTipText {
            get {
                return ResourceManager.GetString("CredentialCredentialIssueToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialCredentialSeriesHelpKeyword {
            get {
                return ResourceManager.GetString("CredentialCredentialSeriesHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CredentialCredentialSeriesHelpText {
            get {
                return ResourceManager.GetString("CredentialCredentialSeriesHelpText", resourceCulture);
            }
        }
        
        internal static string CredentialCredentialSeriesToolTipText {
            get {
                return ResourceManager.GetString("CredentialCredentialSeriesToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialDescription {
            get {
                return ResourceManager.GetString("CredentialDescription", resourceCulture);
            }
        }
        
        internal static string CredentialDisabledHelpKeyword {
            get {
                return ResourceManager.GetString("CredentialDisabledHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CredentialDisabledHelpText {
            get {
                return ResourceManager.GetString("CredentialDisabledHelpText", resourceCulture);
            }
        }
        
        internal static string CredentialDisabledToolTipText {
            get {
                return ResourceManager.GetString("CredentialDisabledToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialExpirationDateTimeHelpKeyword {
            get {
                return ResourceManager.GetString("CredentialExpirationDateTimeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CredentialExpirationDateTimeHelpText {
            get {
                return ResourceManager.GetString("CredentialExpirationDateTimeHelpText", resourceCulture);
            }
        }
        
        internal static string CredentialExpirationDateTimeToolTipText {
            get {
                return ResourceManager.GetString("CredentialExpirationDateTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialFacilityCodeHelpKeyword {
            get {
                return ResourceManager.GetString("CredentialFacilityCodeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CredentialFacilityCodeHelpText {
            get {
                return ResourceManager.GetString("CredentialFacilityCodeHelpText", resourceCulture);
            }
        }
        
        internal static string CredentialFacilityCodeToolTipText {
            get {
                return ResourceManager.GetString("CredentialFacilityCodeToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialFieldId_AgencyCode {
            get {
                return ResourceManager.GetString("CredentialFieldId_AgencyCode", resourceCulture);
            }
        }
        
        internal static string CredentialFieldId_AssociationCategory {
            get {
                return ResourceManager.GetString("CredentialFieldId_AssociationCategory", resourceCulture);
            }
        }
        
        internal static string CredentialFieldId_CardInt1 {
            get {
                return ResourceManager.GetString("CredentialFieldId_CardInt1", resourceCulture);
            }
        }
        
        internal static string CredentialFieldId_CardInt2 {
            get {
                return ResourceManager.GetString("CredentialFieldId_CardInt2", resourceCulture);
            }
        }
        
        internal static string CredentialFieldId_CardInt3 {
            get {
                return ResourceManager.GetString("CredentialFieldId_CardInt3", resourceCulture);
            }
        }
        
        internal static string CredentialFieldId_CardInt4 {
            get {
                return ResourceManager.GetString("CredentialFieldId_CardInt4", resourceCulture);
            }
        }
        
        internal static string CredentialFieldId_CardNumber {
            get {
                return ResourceManager.GetString("CredentialFieldId_CardNumber", resourceCulture);
            }
        }
        
        internal static string CredentialFieldId_CredentialIssue {
            get {
                return ResourceManager.GetString("CredentialFieldId_CredentialIssue", resourceCulture);
            }
        }
        
        internal static string CredentialFieldId_CredentialSeries {
            get {
                return ResourceManager.GetString("CredentialFieldId_CredentialSeries", resourceCulture);
            }
        }
        
        internal static string CredentialFieldId_FacilityCode {
            get {
                return ResourceManager.GetString("CredentialFieldId_FacilityCode", resourceCulture);
            }
        }
        
        internal static string CredentialFieldId_HMAC {
            get {
                return ResourceManager.GetString("CredentialFieldId_HMAC", resourceCulture);
            }
        }
        
        internal static string CredentialFieldId_IssueCode {
            get {
                return ResourceManager.GetString("CredentialFieldId_IssueCode", resourceCulture);
            }
        }
        
        internal static string CredentialFieldId_OrganizationalCategory {
            get {
                return ResourceManager.GetString("CredentialFieldId_OrganizationalCategory", resourceCulture);
            }
        }
        
        internal static string CredentialFieldId_OrganizationalIdentifier {
            get {
                return ResourceManager.GetString("CredentialFieldId_OrganizationalIdentifier", resourceCulture);
            }
        }
        
        internal static string CredentialFieldId_PersonnelIdentifier {
            get {
                return ResourceManager.GetString("CredentialFieldId_PersonnelIdentifier", resourceCulture);
            }
        }
        
        internal static string CredentialFieldId_SystemCode {
            get {
                return ResourceManager.GetString("CredentialFieldId_SystemCode", resourceCulture);
            }
        }
        
        internal static string CredentialFieldId_Unknown {
            get {
                return ResourceManager.GetString("CredentialFieldId_Unknown", resourceCulture);
            }
        }
        
        internal static string CredentialHMACHelpKeyword {
            get {
                return ResourceManager.GetString("CredentialHMACHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CredentialHMACHelpText {
            get {
                return ResourceManager.GetString("CredentialHMACHelpText", resourceCulture);
            }
        }
        
        internal static string CredentialHMACToolTipText {
            get {
                return ResourceManager.GetString("CredentialHMACToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialIssue {
            get {
                return ResourceManager.GetString("CredentialIssue", resourceCulture);
            }
        }
        
        internal static string CredentialIssueCodeHelpKeyword {
            get {
                return ResourceManager.GetString("CredentialIssueCodeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CredentialIssueCodeHelpText {
            get {
                return ResourceManager.GetString("CredentialIssueCodeHelpText", resourceCulture);
            }
        }
        
        internal static string CredentialIssueCodeToolTipText {
            get {
                return ResourceManager.GetString("CredentialIssueCodeToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialLastEgressDateHelpKeyword {
            get {
                return ResourceManager.GetString("CredentialLastEgressDateHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CredentialLastEgressDateHelpText {
            get {
                return ResourceManager.GetString("CredentialLastEgressDateHelpText", resourceCulture);
            }
        }
        
        internal static string CredentialLastEgressDateToolTipText {
            get {
                return ResourceManager.GetString("CredentialLastEgressDateToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialLastModifiedByIDHelpKeyword {
            get {
                return ResourceManager.GetString("CredentialLastModifiedByIDHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CredentialLastModifiedByIDHelpText {
            get {
                return ResourceManager.GetString("CredentialLastModifiedByIDHelpText", resourceCulture);
            }
        }
        
        internal static string CredentialLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("CredentialLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialLastValidUseDateHelpKeyword {
            get {
                return ResourceManager.GetString("CredentialLastValidUseDateHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CredentialLastValidUseDateHelpText {
            get {
                return ResourceManager.GetString("CredentialLastValidUseDateHelpText", resourceCulture);
            }
        }
        
        internal static string CredentialLastValidUseDateToolTipText {
            get {
                return ResourceManager.GetString("CredentialLastValidUseDateToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialLostHelpKeyword {
            get {
                return ResourceManager.GetString("CredentialLostHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CredentialLostHelpText {
            get {
                return ResourceManager.GetString("CredentialLostHelpText", resourceCulture);
            }
        }
        
        internal static string CredentialLostToolTipText {
            get {
                return ResourceManager.GetString("CredentialLostToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialNameHelpKeyword {
            get {
                return ResourceManager.GetString("CredentialNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CredentialNameHelpText {
            get {
                return ResourceManager.GetString("CredentialNameHelpText", resourceCulture);
            }
        }
        
        internal static string CredentialNameToolTipText {
            get {
                return ResourceManager.GetString("CredentialNameToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialObjectIDHelpKeyword {
            get {
                return ResourceManager.GetString("CredentialObjectIDHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CredentialObjectIDHelpText {
            get {
                return ResourceManager.GetString("CredentialObjectIDHelpText", resourceCulture);
            }
        }
        
        internal static string CredentialObjectIDToolTipText {
            get {
                return ResourceManager.GetString("CredentialObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialSeries {
            get {
                return ResourceManager.GetString("CredentialSeries", resourceCulture);
            }
        }
        
        internal static string CredentialStolenHelpKeyword {
            get {
                return ResourceManager.GetString("CredentialStolenHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CredentialStolenHelpText {
            get {
                return ResourceManager.GetString("CredentialStolenHelpText", resourceCulture);
            }
        }
        
        internal static string CredentialStolenToolTipText {
            get {
                return ResourceManager.GetString("CredentialStolenToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialSystemCodeHelpKeyword {
            get {
                return ResourceManager.GetString("CredentialSystemCodeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CredentialSystemCodeHelpText {
            get {
                return ResourceManager.GetString("CredentialSystemCodeHelpText", resourceCulture);
            }
        }
        
        internal static string CredentialSystemCodeToolTipText {
            get {
                return ResourceManager.GetString("CredentialSystemCodeToolTipText", resourceCulture);
            }
        }
        
        internal static string CrypKeyType {
            get {
                return ResourceManager.GetString("CrypKeyType", resourceCulture);
            }
        }
        
        internal static string CrypKeyVersion {
            get {
                return ResourceManager.GetString("CrypKeyVersion", resourceCulture);
            }
        }
        
        internal static string CultureText {
            get {
                return ResourceManager.GetString("CultureText", resourceCulture);
            }
        }
        
        internal static string CurrentDirection {
            get {
                return ResourceManager.GetString("CurrentDirection", resourceCulture);
            }
        }
        
        internal static string CurrentDirectionDownload {
            get {
                return ResourceManager.GetString("CurrentDirectionDownload", resourceCulture);
            }
        }
        
        internal static string CurrentDirectionEnum_Download {
            get {
                return ResourceManager.GetString("CurrentDirectionEnum_Download", resourceCulture);
            }
        }
        
        internal static string CurrentDirectionEnum_Upload {
            get {
                return ResourceManager.GetString("CurrentDirectionEnum_Upload", resourceCulture);
            }
        }
        
        internal static string CurrentDirectionFromMaster {
            get {
                return ResourceManager.GetString("CurrentDirectionFromMaster", resourceCulture);
            }
        }
        
        internal static string CurrentDirectionToMaster {
            get {
                return ResourceManager.GetString("CurrentDirectionToMaster", resourceCulture);
            }
        }
        
        internal static string CurrentDirectionToolTipText {
            get {
                return ResourceManager.GetString("CurrentDirectionToolTipText", resourceCulture);
            }
        }
        
        internal static string CurrentDirectionUpload {
            get {
                return ResourceManager.GetString("CurrentDirectionUpload", resourceCulture);
            }
        }
        
        internal static string CurrentDownloadTask {
            get {
                return ResourceManager.GetString("CurrentDownloadTask", resourceCulture);
            }
        }
        
        internal static string CurrentEdition {
            get {
                return ResourceManager.GetString("CurrentEdition", resourceCulture);
            }
        }
        
        internal static string CurrentInDb {
            get {
                return ResourceManager.GetString("CurrentInDb", resourceCulture);
            }
        }
        
        internal static string CurrentPattern {
            get {
                return ResourceManager.GetString("CurrentPattern", resourceCulture);
            }
        }
        
        internal static string CurrentPersonalRecordsStatus {
            get {
                return ResourceManager.GetString("CurrentPersonalRecordsStatus", resourceCulture);
            }
        }
        
        internal static string CurrentPersonnelRecord {
            get {
                return ResourceManager.GetString("CurrentPersonnelRecord", resourceCulture);
            }
        }
        
        internal static string CurrentPreset {
            get {
                return ResourceManager.GetString("CurrentPreset", resourceCulture);
            }
        }
        
        internal static string CurrentRestored {
            get {
                return ResourceManager.GetString("CurrentRestored", resourceCulture);
            }
        }
        
        internal static string CustomControlType {
            get {
                return ResourceManager.GetString("CustomControlType", resourceCulture);
            }
        }
        
        internal static string CustomDefaultValue {
            get {
                return ResourceManager.GetString("CustomDefaultValue", resourceCulture);
            }
        }
        
        internal static string CustomerFieldNameDuplicate {
            get {
                return ResourceManager.GetString("CustomerFieldNameDuplicate", resourceCulture);
            }
        }
        
        internal static string CustomerLabels {
            get {
                return ResourceManager.GetString("CustomerLabels", resourceCulture);
            }
        }
        
        internal static string CustomerLabelsDescription {
            get {
                return ResourceManager.GetString("CustomerLabelsDescription", resourceCulture);
            }
        }
        
        internal static string CustomerStrings {
            get {
                return ResourceManager.GetString("CustomerStrings", resourceCulture);
            }
        }
        
        internal static string CustomerStringsDescription {
            get {
                return ResourceManager.GetString("CustomerStringsDescription", resourceCulture);
            }
        }
        
        internal static string CustomerStringsLanguageNameToolTipText {
            get {
                return ResourceManager.GetString("CustomerStringsLanguageNameToolTipText", resourceCulture);
            }
        }
        
        internal static string CustomerStringsLanguageToolTipText {
            get {
                return ResourceManager.GetString("CustomerStringsLanguageToolTipText", resourceCulture);
            }
        }
        
        internal static string CustomerStringsPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("CustomerStringsPartitionIDToolTipText", resourceCulture);
            }
        }
        
        internal static string CustomerStringsResourceIDToolTipText {
            get {
                return ResourceManager.GetString("CustomerStringsResourceIDToolTipText", resourceCulture);
            }
        }
        
        internal static string CustomFieldList {
            get {
                return ResourceManager.GetString("CustomFieldList", resourceCulture);
            }
        }
        
        internal static string CustomFieldListDescription {
            get {
                return ResourceManager.GetString("CustomFieldListDescription", resourceCulture);
            }
        }
        
        internal static string CustomFieldListGUIDToolTipText {
            get {
                return ResourceManager.GetString("CustomFieldListGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string CustomFieldListObjectIDToolTipText {
            get {
                return ResourceManager.GetString("CustomFieldListObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string CustomFieldListOwnerIDToolTipText {
            get {
                return ResourceManager.GetString("CustomFieldListOwnerIDToolTipText", resourceCulture);
            }
        }
        
        internal static string CustomFieldListOwnerTypeToolTipText {
            get {
                return ResourceManager.GetString("CustomFieldListOwnerTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string CustomFieldListPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("CustomFieldListPartitionIDToolTipText", resourceCulture);
            }
        }
        
        internal static string CustomFieldListPrimaryObjectTypeToolTipText {
            get {
                return ResourceManager.GetString("CustomFieldListPrimaryObjectTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string CustomFieldListXmlEncodedFieldListToolTipText {
            get {
                return ResourceManager.GetString("CustomFieldListXmlEncodedFieldListToolTipText", resourceCulture);
            }
        }
        
        internal static string CustomLabel {
            get {
                return ResourceManager.GetString("CustomLabel", resourceCulture);
            }
        }
        
        internal static string CustomLabelsDisplayableLabelsToolTipText {
            get {
                return ResourceManager.GetString("CustomLabelsDisplayableLabelsToolTipText", resourceCulture);
            }
        }
        
        internal static string CustomLabelsNameToolTipText {
            get {
                return ResourceManager.GetString("CustomLabelsNameToolTipText", resourceCulture);
            }
        }
        
        internal static string CustomLabelsOwnerClassNameToolTipText {
            get {
                return ResourceManager.GetString("CustomLabelsOwnerClassNameToolTipText", resourceCulture);
            }
        }
        
        internal static string CustomPermission {
            get {
                return ResourceManager.GetString("CustomPermission", resourceCulture);
            }
        }
        
        internal static string CyclePeriod {
            get {
                return ResourceManager.GetString("CyclePeriod", resourceCulture);
            }
        }
        
        internal static string Data {
            get {
                return ResourceManager.GetString("Data", resourceCulture);
            }
        }
        
        internal static string DatabaseBackupMethod_Automated {
            get {
                return ResourceManager.GetString("DatabaseBackupMethod_Automated", resourceCulture);
            }
        }
        
        internal static string DatabaseBackupMethod_Manual {
            get {
                return ResourceManager.GetString("DatabaseBackupMethod_Manual", resourceCulture);
            }
        }
        
        internal static string DatabaseBackupMethod_Unknown {
            get {
                return ResourceManager.GetString("DatabaseBackupMethod_Unknown", resourceCulture);
            }
        }
        
        internal static string DatabaseFieldName {
            get {
                return ResourceManager.GetString("DatabaseFieldName", resourceCulture);
            }
        }
        
        internal static string DatabaseName {
            get {
                return ResourceManager.GetString("DatabaseName", resourceCulture);
            }
        }
        
        internal static string DatabaseRAMSizeStatus {
            get {
                return ResourceManager.GetString("DatabaseRAMSizeStatus", resourceCulture);
            }
        }
        
        internal static string DatabaseVersionCheckAllowVersionCheckToolTipText {
            get {
                return ResourceManager.GetString("DatabaseVersionCheckAllowVersionCheckToolTipText", resourceCulture);
            }
        }
        
        internal static string DatabaseVersionCheckAuditGUIDToolTipText {
            get {
                return ResourceManager.GetString("DatabaseVersionCheckAuditGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string DatabaseVersionCheckAuditSupportPartitionToolTipText {
            get {
                return ResourceManager.GetString("DatabaseVersionCheckAuditSupportPartitionToolTipText", resourceCulture);
            }
        }
        
        internal static string DatabaseVersionCheckAuditVersionToolTipText {
            get {
                return ResourceManager.GetString("DatabaseVersionCheckAuditVersionToolTipText", resourceCulture);
            }
        }
        
        internal static string DatabaseVersionCheckCurrentEditionToolTipText {
            get {
                return ResourceManager.GetString("DatabaseVersionCheckCurrentEditionToolTipText", resourceCulture);
            }
        }
        
        internal static string DatabaseVersionCheckDescription {
            get {
                return ResourceManager.GetString("DatabaseVersionCheckDescription", resourceCulture);
            }
        }
        
        internal static string DatabaseVersionCheckGUIDToolTipText {
            get {
                return ResourceManager.GetString("DatabaseVersionCheckGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string DatabaseVersionCheckJournalGUIDToolTipText {
            get {
                return ResourceManager.GetString("DatabaseVersionCheckJournalGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string DatabaseVersionCheckJournalSupportPartitionToolTipText {
            get {
                return ResourceManager.GetString("DatabaseVersionCheckJournalSupportPartitionToolTipText", resourceCulture);
            }
        }
        
        internal static string DatabaseVersionCheckJournalVersionToolTipText {
            get {
                return ResourceManager.GetString("DatabaseVersionCheckJournalVersionToolTipText", resourceCulture);
            }
        }
        
        internal static string DatabaseVersionCheckObjectIDToolTipText {
            get {
                return ResourceManager.GetString("DatabaseVersionCheckObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string DatabaseVersionCheckPlatformObjectVersionToolTipText {
            get {
                return ResourceManager.GetString("DatabaseVersionCheckPlatformObjectVersionToolTipText", resourceCulture);
            }
        }
        
        internal static string DatabaseVersionCheckProductObjectVersionToolTipText {
            get {
                return ResourceManager.GetString("DatabaseVersionCheckProductObjectVersionToolTipText", resourceCulture);
            }
        }
        
        internal static string DatabaseVersionCheckProductVersionToolTipText {
            get {
                return ResourceManager.GetString("DatabaseVersionCheckProductVersionToolTipText", resourceCulture);
            }
        }
        
        internal static string DatabaseVersionCheckSupportPartitionToolTipText {
            get {
                return ResourceManager.GetString("DatabaseVersionCheckSupportPartitionToolTipText", resourceCulture);
            }
        }
        
        internal static string DatabaseVersionCheckVersionToolTipText {
            get {
                return ResourceManager.GetString("DatabaseVersionCheckVersionToolTipText", resourceCulture);
            }
        }
        
        internal static string DatabaseVersionDescription {
            get {
                return ResourceManager.GetString("DatabaseVersionDescription", resourceCulture);
            }
        }
        
        internal static string DatabaseVersionError_CurrentEdition {
            get {
                return ResourceManager.GetString("DatabaseVersionError_CurrentEdition", resourceCulture);
            }
        }
        
        internal static string DatabaseVersionError_DbEdition {
            get {
                return ResourceManager.GetString("DatabaseVersionError_DbEdition", resourceCulture);
            }
        }
        
        internal static string DatabaseVersionError_GUID {
            get {
                return ResourceManager.GetString("DatabaseVersionError_GUID", resourceCulture);
            }
        }
        
        internal static string DatabaseVersionError_UpdateCode {
            get {
                return ResourceManager.GetString("DatabaseVersionError_UpdateCode", resourceCulture);
            }
        }
        
        internal static string DatabaseVersionError_UpdateDb {
            get {
                return ResourceManager.GetString("DatabaseVersionError_UpdateDb", resourceCulture);
            }
        }
        
        internal static string DatabaseVersionGUIDToolTipText {
            get {
                return ResourceManager.GetString("DatabaseVersionGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string DatabaseVersionObjectIDToolTipText {
            get {
                return ResourceManager.GetString("DatabaseVersionObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string DatabaseVersionPlatformObjectVersionToolTipText {
            get {
                return ResourceManager.GetString("DatabaseVersionPlatformObjectVersionToolTipText", resourceCulture);
            }
        }
        
        internal static string DatabaseVersionProductObjectVersionToolTipText {
            get {
                return ResourceManager.GetString("DatabaseVersionProductObjectVersionToolTipText", resourceCulture);
            }
        }
        
        internal static string DatabaseVersionProductVersionToolTipText {
            get {
                return ResourceManager.GetString("DatabaseVersionProductVersionToolTipText", resourceCulture);
            }
        }
        
        internal static string DatabaseVersionSupportPartitionToolTipText {
            get {
                return ResourceManager.GetString("DatabaseVersionSupportPartitionToolTipText", resourceCulture);
            }
        }
        
        internal static string DatabaseVersionVersionToolTipText {
            get {
                return ResourceManager.GetString("DatabaseVersionVersionToolTipText", resourceCulture);
            }
        }
        
        internal static string DataBits {
            get {
                return ResourceManager.GetString("DataBits", resourceCulture);
            }
        }
        
        internal static string DataFetcherService {
            get {
                return ResourceManager.GetString("DataFetcherService", resourceCulture);
            }
        }
        
        internal static string DataFetcherTag {
            get {
                return ResourceManager.GetString("DataFetcherTag", resourceCulture);
            }
        }
        
        internal static string DataFetcherType {
            get {
                return ResourceManager.GetString("DataFetcherType", resourceCulture);
            }
        }
        
        internal static string DataFileInvalid {
            get {
                return ResourceManager.GetString("DataFileInvalid", resourceCulture);
            }
        }
        
        internal static string DataFileNotFound {
            get {
                return ResourceManager.GetString("DataFileNotFound", resourceCulture);
            }
        }
        
        internal static string DataFileNotLoad {
            get {
                return ResourceManager.GetString("DataFileNotLoad", resourceCulture);
            }
        }
        
        internal static string DataMapper {
            get {
                return ResourceManager.GetString("DataMapper", resourceCulture);
            }
        }
        
        internal static string DataMapperDescription {
            get {
                return ResourceManager.GetString("DataMapperDescription", resourceCulture);
            }
        }
        
        internal static string DataMapperDescriptionToolTipText {
            get {
                return ResourceManager.GetString("DataMapperDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string DataMapperGUIDToolTipText {
            get {
                return ResourceManager.GetString("DataMapperGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string DataMapperID {
            get {
                return ResourceManager.GetString("DataMapperID", resourceCulture);
            }
        }
        
        internal static string DataMapperImportXSLTFileNameToolTipText {
            get {
                return ResourceManager.GetString("DataMapperImportXSLTFileNameToolTipText", resourceCulture);
            }
        }
        
        internal static string DataMapperInputFileToolTipText {
            get {
                return ResourceManager.GetString("DataMapperInputFileToolTipText", resourceCulture);
            }
        }
        
        internal static string DataMapperLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("DataMapperLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        internal static string DataMapperLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("DataMapperLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string DataMapperMapTypeToolTipText {
            get {
                return ResourceManager.GetString("DataMapperMapTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string DataMapperNameToolTipText {
            get {
                return ResourceManager.GetString("DataMapperNameToolTipText", resourceCulture);
            }
        }
        
        internal static string DataMapperObjectIDToolTipText {
            get {
                return ResourceManager.GetString("DataMapperObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string DataMapperProtectedToolTipText {
            get {
                return ResourceManager.GetString("DataMapperProtectedToolTipText", resourceCulture);
            }
        }
        
        internal static string DataMapperTemplateToolTipText {
            get {
                return ResourceManager.GetString("DataMapperTemplateToolTipText", resourceCulture);
            }
        }
        
        internal static string DataMapperXMLFieldMapToolTipText {
            get {
                return ResourceManager.GetString("DataMapperXMLFieldMapToolTipText", resourceCulture);
            }
        }
        
        internal static string DataMapperXSLTMappingToolTipText {
            get {
                return ResourceManager.GetString("DataMapperXSLTMappingToolTipText", resourceCulture);
            }
        }
        
        internal static string DataNotAvailableStatus {
            get {
                return ResourceManager.GetString("DataNotAvailableStatus", resourceCulture);
            }
        }
        
        internal static string DataQualifier {
            get {
                return ResourceManager.GetString("DataQualifier", resourceCulture);
            }
        }
        
        internal static string DataQualifierObject {
            get {
                return ResourceManager.GetString("DataQualifierObject", resourceCulture);
            }
        }
        
        internal static string DataQuery {
            get {
                return ResourceManager.GetString("DataQuery", resourceCulture);
            }
        }
        
        internal static string DataQueryDescription {
            get {
                return ResourceManager.GetString("DataQueryDescription", resourceCulture);
            }
        }
        
        internal static string DataQueryLabel {
            get {
                return ResourceManager.GetString("DataQueryLabel", resourceCulture);
            }
        }
        
        internal static string DataQueryService {
            get {
                return ResourceManager.GetString("DataQueryService", resourceCulture);
            }
        }
        
        internal static string DataQueryServiceDescription {
            get {
                return ResourceManager.GetString("DataQueryServiceDescription", resourceCulture);
            }
        }
        
        internal static string Date1 {
            get {
                return ResourceManager.GetString("Date1", resourceCulture);
            }
        }
    }
}
