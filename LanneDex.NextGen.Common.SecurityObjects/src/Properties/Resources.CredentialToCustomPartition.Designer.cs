namespace LanneDex.NextGen.Common.SecurityObjects.Properties {
    internal partial class Resources {
        
        internal static string Credential {
            get {
                return ResourceManager.GetString("Credential", resourceCulture);
            }
        }
        
        internal static string Credential_Description {
            get {
                return ResourceManager.GetString("Credential_Description", resourceCulture);
            }
        }
        
        internal static string CredentialAccessTypeHelpKeyword {
            get {
                return ResourceManager.GetString("CredentialAccessTypeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CredentialAccessTypeHelpText {
            get {
                return ResourceManager.GetString("CredentialAccessTypeHelpText", resourceCulture);
            }
        }
        
        internal static string CredentialAccessTypeToolTipText {
            get {
                return ResourceManager.GetString("CredentialAccessTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialActivationDateTimeHelpKeyword {
            get {
                return ResourceManager.GetString("CredentialActivationDateTimeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CredentialActivationDateTimeHelpText {
            get {
                return ResourceManager.GetString("CredentialActivationDateTimeHelpText", resourceCulture);
            }
        }
        
        internal static string CredentialActivationDateTimeToolTipText {
            get {
                return ResourceManager.GetString("CredentialActivationDateTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialActiveStatusColor {
            get {
                return ResourceManager.GetString("CredentialActiveStatusColor", resourceCulture);
            }
        }
        
        internal static string CredentialActiveToolTipText {
            get {
                return ResourceManager.GetString("CredentialActiveToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialAgencyCodeHelpKeyword {
            get {
                return ResourceManager.GetString("CredentialAgencyCodeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CredentialAgencyCodeHelpText {
            get {
                return ResourceManager.GetString("CredentialAgencyCodeHelpText", resourceCulture);
            }
        }
        
        internal static string CredentialAgencyCodeToolTipText {
            get {
                return ResourceManager.GetString("CredentialAgencyCodeToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialAssignedToPersonnelNameToolTipText {
            get {
                return ResourceManager.GetString("CredentialAssignedToPersonnelNameToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialAssociationCategoryToolTipText {
            get {
                return ResourceManager.GetString("CredentialAssociationCategoryToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialBadgeLayoutIdToolTipText {
            get {
                return ResourceManager.GetString("CredentialBadgeLayoutIdToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialBadgeLayoutKeyToolTipText {
            get {
                return ResourceManager.GetString("CredentialBadgeLayoutKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialBadgePrintDateHelpKeyword {
            get {
                return ResourceManager.GetString("CredentialBadgePrintDateHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CredentialBadgePrintDateHelpText {
            get {
                return ResourceManager.GetString("CredentialBadgePrintDateHelpText", resourceCulture);
            }
        }
        
        internal static string CredentialBadgePrintDateToolTipText {
            get {
                return ResourceManager.GetString("CredentialBadgePrintDateToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialBLEEnabledToolTipText {
            get {
                return ResourceManager.GetString("CredentialBLEEnabledToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialCardInt1HelpKeyword {
            get {
                return ResourceManager.GetString("CredentialCardInt1HelpKeyword", resourceCulture);
            }
        }
        
        internal static string CredentialCardInt1HelpText {
            get {
                return ResourceManager.GetString("CredentialCardInt1HelpText", resourceCulture);
            }
        }
        
        internal static string CredentialCardInt1ToolTipText {
            get {
                return ResourceManager.GetString("CredentialCardInt1ToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialCardInt2HelpKeyword {
            get {
                return ResourceManager.GetString("CredentialCardInt2HelpKeyword", resourceCulture);
            }
        }
        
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
        
        internal static string CredentialCHUIDFormatKeyTipText {
            get {
                return ResourceManager.GetString("CredentialCHUIDFormatKeyTipText", resourceCulture);
            }
        }
        
        internal static string CredentialChuidFormatNameHelpKeyword {
            get {
                return ResourceManager.GetString("CredentialChuidFormatNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CredentialChuidFormatNameHelpText {
            get {
                return ResourceManager.GetString("CredentialChuidFormatNameHelpText", resourceCulture);
            }
        }
        
        internal static string CredentialChuidFormatNameToolTipText {
            get {
                return ResourceManager.GetString("CredentialChuidFormatNameToolTipText", resourceCulture);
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
        
        internal static string CredentialDecodedPINToolTipText {
            get {
                return ResourceManager.GetString("CredentialDecodedPINToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialDescription {
            get {
                return ResourceManager.GetString("CredentialDescription", resourceCulture);
            }
        }
        
        internal static string CredentialDisabled {
            get {
                return ResourceManager.GetString("CredentialDisabled", resourceCulture);
            }
        }
        
        internal static string CredentialDisabledByIDToolTipText {
            get {
                return ResourceManager.GetString("CredentialDisabledByIDToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialDisabledByInactivityDateTimeToolTipText {
            get {
                return ResourceManager.GetString("CredentialDisabledByInactivityDateTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialDisabledByInactivityToolTipText {
            get {
                return ResourceManager.GetString("CredentialDisabledByInactivityToolTipText", resourceCulture);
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
        
        internal static string CredentialDisplayableCHUIDToolTipText {
            get {
                return ResourceManager.GetString("CredentialDisplayableCHUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialExpectedDateToolTipText {
            get {
                return ResourceManager.GetString("CredentialExpectedDateToolTipText", resourceCulture);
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
        
        internal static string CredentialExpiredStatusColor {
            get {
                return ResourceManager.GetString("CredentialExpiredStatusColor", resourceCulture);
            }
        }
        
        internal static string CredentialExpiredToolTipText {
            get {
                return ResourceManager.GetString("CredentialExpiredToolTipText", resourceCulture);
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
        
        internal static string CredentialFacilityCodeStatusHelpText {
            get {
                return ResourceManager.GetString("CredentialFacilityCodeStatusHelpText", resourceCulture);
            }
        }
        
        internal static string CredentialFacilityCodeStatusToolTipText {
            get {
                return ResourceManager.GetString("CredentialFacilityCodeStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialFacilityCodeToolTipText {
            get {
                return ResourceManager.GetString("CredentialFacilityCodeToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialFieldId_AccessFacilityCode {
            get {
                return ResourceManager.GetString("CredentialFieldId_AccessFacilityCode", resourceCulture);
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
        
        internal static string CredentialFieldId_FacilityCodeStatus {
            get {
                return ResourceManager.GetString("CredentialFieldId_FacilityCodeStatus", resourceCulture);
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
        
        internal static string CredentialFieldId_SmartID {
            get {
                return ResourceManager.GetString("CredentialFieldId_SmartID", resourceCulture);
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
        
        internal static string CredentialFieldType {
            get {
                return ResourceManager.GetString("CredentialFieldType", resourceCulture);
            }
        }
        
        internal static string CredentialFingerprintDateTimeToolTipText {
            get {
                return ResourceManager.GetString("CredentialFingerprintDateTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialGUIDToolTipText {
            get {
                return ResourceManager.GetString("CredentialGUIDToolTipText", resourceCulture);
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
        
        internal static string CredentialID {
            get {
                return ResourceManager.GetString("CredentialID", resourceCulture);
            }
        }
        
        internal static string CredentialImportedDecodedPINToolTipText {
            get {
                return ResourceManager.GetString("CredentialImportedDecodedPINToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialInactivityExemptToolTipText {
            get {
                return ResourceManager.GetString("CredentialInactivityExemptToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialISCSequenceIDToolTipText {
            get {
                return ResourceManager.GetString("CredentialISCSequenceIDToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialIsExpHelpKeyword {
            get {
                return ResourceManager.GetString("CredentialIsExpHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CredentialIsExpHelpText {
            get {
                return ResourceManager.GetString("CredentialIsExpHelpText", resourceCulture);
            }
        }
        
        internal static string CredentialIsExpToolTipText {
            get {
                return ResourceManager.GetString("CredentialIsExpToolTipText", resourceCulture);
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
        
        internal static string CredentialIssueDateToolTipText {
            get {
                return ResourceManager.GetString("CredentialIssueDateToolTipText", resourceCulture);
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
        
        internal static string CredentialLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("CredentialLastModifiedTimeToolTipText", resourceCulture);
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
        
        internal static string CredentialName {
            get {
                return ResourceManager.GetString("CredentialName", resourceCulture);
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
        
        internal static string CredentialNoReplicatePriorPerson {
            get {
                return ResourceManager.GetString("CredentialNoReplicatePriorPerson", resourceCulture);
            }
        }
        
        internal static string CredentialNoReplicationCHUIDFormat {
            get {
                return ResourceManager.GetString("CredentialNoReplicationCHUIDFormat", resourceCulture);
            }
        }
        
        internal static string CredentialNoReplicationDuplicateCHUID {
            get {
                return ResourceManager.GetString("CredentialNoReplicationDuplicateCHUID", resourceCulture);
            }
        }
        
        internal static string CredentialNotReplicateBadgeLayout {
            get {
                return ResourceManager.GetString("CredentialNotReplicateBadgeLayout", resourceCulture);
            }
        }
        
        internal static string CredentialObjectID {
            get {
                return ResourceManager.GetString("CredentialObjectID", resourceCulture);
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
        
        internal static string CredentialOrganizationalCategoryToolTipText {
            get {
                return ResourceManager.GetString("CredentialOrganizationalCategoryToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialOrganizationalIdentifierToolTipText {
            get {
                return ResourceManager.GetString("CredentialOrganizationalIdentifierToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("CredentialPartitionIDToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialPersonnelIdentifierToolTipText {
            get {
                return ResourceManager.GetString("CredentialPersonnelIdentifierToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialPersonnelIDToolTipText {
            get {
                return ResourceManager.GetString("CredentialPersonnelIDToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialPersonnelKeyToolTipText {
            get {
                return ResourceManager.GetString("CredentialPersonnelKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialPINToolTipText {
            get {
                return ResourceManager.GetString("CredentialPINToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialProtectedToolTipText {
            get {
                return ResourceManager.GetString("CredentialProtectedToolTipText", resourceCulture);
            }
        }
        
        internal static string Credentials {
            get {
                return ResourceManager.GetString("Credentials", resourceCulture);
            }
        }
        
        internal static string CredentialSeries {
            get {
                return ResourceManager.GetString("CredentialSeries", resourceCulture);
            }
        }
        
        internal static string CredentialSmartCardDateTimeToolTipText {
            get {
                return ResourceManager.GetString("CredentialSmartCardDateTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialSmartIDHelpKeyword {
            get {
                return ResourceManager.GetString("CredentialSmartIDHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CredentialSmartIDHelpText {
            get {
                return ResourceManager.GetString("CredentialSmartIDHelpText", resourceCulture);
            }
        }
        
        internal static string CredentialSmartIDToolTipText {
            get {
                return ResourceManager.GetString("CredentialSmartIDToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialStatusToolTipText {
            get {
                return ResourceManager.GetString("CredentialStatusToolTipText", resourceCulture);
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
        
        internal static string CredentialTemplateToolTipText {
            get {
                return ResourceManager.GetString("CredentialTemplateToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialTemporaryToolTipText {
            get {
                return ResourceManager.GetString("CredentialTemporaryToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialUdfNotReplicate {
            get {
                return ResourceManager.GetString("CredentialUdfNotReplicate", resourceCulture);
            }
        }
        
        internal static string CropMethod {
            get {
                return ResourceManager.GetString("CropMethod", resourceCulture);
            }
        }
        
        internal static string CrossClusterArea {
            get {
                return ResourceManager.GetString("CrossClusterArea", resourceCulture);
            }
        }
        
        internal static string CrossClusterAreaDescription {
            get {
                return ResourceManager.GetString("CrossClusterAreaDescription", resourceCulture);
            }
        }
        
        internal static string CrossClusterCannotBePassthrough {
            get {
                return ResourceManager.GetString("CrossClusterCannotBePassthrough", resourceCulture);
            }
        }
        
        internal static string CurrentCommand {
            get {
                return ResourceManager.GetString("CurrentCommand", resourceCulture);
            }
        }
        
        internal static string CurrentDownloadTask {
            get {
                return ResourceManager.GetString("CurrentDownloadTask", resourceCulture);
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
        
        internal static string CurrentUserCount {
            get {
                return ResourceManager.GetString("CurrentUserCount", resourceCulture);
            }
        }
        
        internal static string Custom {
            get {
                return ResourceManager.GetString("Custom", resourceCulture);
            }
        }
        
        internal static string CustomClearance {
            get {
                return ResourceManager.GetString("CustomClearance", resourceCulture);
            }
        }
        
        internal static string CustomClearanceInvalidParent {
            get {
                return ResourceManager.GetString("CustomClearanceInvalidParent", resourceCulture);
            }
        }
        
        internal static string CustomDefaultValue {
            get {
                return ResourceManager.GetString("CustomDefaultValue", resourceCulture);
            }
        }
        
        internal static string CustomDevice25 {
            get {
                return ResourceManager.GetString("CustomDevice25", resourceCulture);
            }
        }
        
        internal static string CustomDoorGroupKey {
            get {
                return ResourceManager.GetString("CustomDoorGroupKey", resourceCulture);
            }
        }
        
        internal static string CustomDoorGroupKeyToolTipText {
            get {
                return ResourceManager.GetString("CustomDoorGroupKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string CustomDoorKey {
            get {
                return ResourceManager.GetString("CustomDoorKey", resourceCulture);
            }
        }
        
        internal static string CustomDoorKeyToolTipText {
            get {
                return ResourceManager.GetString("CustomDoorKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string CustomElevatorGroupKey {
            get {
                return ResourceManager.GetString("CustomElevatorGroupKey", resourceCulture);
            }
        }
        
        internal static string CustomElevatorGroupKeyToolTipText {
            get {
                return ResourceManager.GetString("CustomElevatorGroupKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string CustomElevatorKey {
            get {
                return ResourceManager.GetString("CustomElevatorKey", resourceCulture);
            }
        }
        
        internal static string CustomElevatorKeyToolTipText {
            get {
                return ResourceManager.GetString("CustomElevatorKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string CustomerSupport {
            get {
                return ResourceManager.GetString("CustomerSupport", resourceCulture);
            }
        }
        
        internal static string CustomFloorGroupKey {
            get {
                return ResourceManager.GetString("CustomFloorGroupKey", resourceCulture);
            }
        }
        
        internal static string CustomFloorGroupKeyToolTipText {
            get {
                return ResourceManager.GetString("CustomFloorGroupKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string CustomFloorKey {
            get {
                return ResourceManager.GetString("CustomFloorKey", resourceCulture);
            }
        }
        
        internal static string CustomFloorKeyToolTipText {
            get {
                return ResourceManager.GetString("CustomFloorKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string CustomLabel {
            get {
                return ResourceManager.GetString("CustomLabel", resourceCulture);
            }
        }
        
        internal static string CustomLoginNoUsername {
            get {
                return ResourceManager.GetString("CustomLoginNoUsername", resourceCulture);
            }
        }
        
        internal static string CustomLoginPersonEmail {
            get {
                return ResourceManager.GetString("CustomLoginPersonEmail", resourceCulture);
            }
        }
        
        internal static string CustomName {
            get {
                return ResourceManager.GetString("CustomName", resourceCulture);
            }
        }
        
        internal static string CustomPartitionKey {
            get {
                return ResourceManager.GetString("CustomPartitionKey", resourceCulture);
            }
        }
        
        internal static string CustomPartitionKeyToolTipText {
            get {
                return ResourceManager.GetString("CustomPartitionKeyToolTipText", resourceCulture);
            }
        }
    }
}
