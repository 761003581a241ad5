#pragma warning disable 1591

namespace LanneDex.NextGen.Common.SecurityObjects.Properties {
    
    
    internal partial class Resources {
        
        internal static string PrimaryPortraitImageFileDescription {
            get {
                return ResourceManager.GetString("PrimaryPortraitImageFileDescription", resourceCulture);
            }
        }
        
        internal static string PrintVisitorLabelRequired {
            get {
                return ResourceManager.GetString("PrintVisitorLabelRequired", resourceCulture);
            }
        }
        
        internal static string Priority {
            get {
                return ResourceManager.GetString("Priority", resourceCulture);
            }
        }
        
        internal static string PriorityLevel {
            get {
                return ResourceManager.GetString("PriorityLevel", resourceCulture);
            }
        }
        
        internal static string PriorityOutOfRange {
            get {
                return ResourceManager.GetString("PriorityOutOfRange", resourceCulture);
            }
        }
        
        internal static string PrivateKey {
            get {
                return ResourceManager.GetString("PrivateKey", resourceCulture);
            }
        }
        
        internal static string PrivilegeDescription {
            get {
                return ResourceManager.GetString("PrivilegeDescription", resourceCulture);
            }
        }
        
        internal static string PrivilegeDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("PrivilegeDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        internal static string PrivilegeDescriptionHelpText {
            get {
                return ResourceManager.GetString("PrivilegeDescriptionHelpText", resourceCulture);
            }
        }
        
        internal static string PrivilegeDescriptionToolTipText {
            get {
                return ResourceManager.GetString("PrivilegeDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string PrivilegeEnabledHelpKeyword {
            get {
                return ResourceManager.GetString("PrivilegeEnabledHelpKeyword", resourceCulture);
            }
        }
        
        internal static string PrivilegeEnabledHelpText {
            get {
                return ResourceManager.GetString("PrivilegeEnabledHelpText", resourceCulture);
            }
        }
        
        internal static string PrivilegeEnabledToolTipText {
            get {
                return ResourceManager.GetString("PrivilegeEnabledToolTipText", resourceCulture);
            }
        }
        
        internal static string PrivilegeGroupID {
            get {
                return ResourceManager.GetString("PrivilegeGroupID", resourceCulture);
            }
        }
        
        internal static string PrivilegeGroupKey {
            get {
                return ResourceManager.GetString("PrivilegeGroupKey", resourceCulture);
            }
        }
        
        internal static string PrivilegeGroupKeyToolTipText {
            get {
                return ResourceManager.GetString("PrivilegeGroupKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string PrivilegeID {
            get {
                return ResourceManager.GetString("PrivilegeID", resourceCulture);
            }
        }
        
        internal static string PrivilegeNameHelpKeyword {
            get {
                return ResourceManager.GetString("PrivilegeNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string PrivilegeNameHelpText {
            get {
                return ResourceManager.GetString("PrivilegeNameHelpText", resourceCulture);
            }
        }
        
        internal static string PrivilegeNameToolTipText {
            get {
                return ResourceManager.GetString("PrivilegeNameToolTipText", resourceCulture);
            }
        }
        
        internal static string PrivilegeTemplateHelpKeyword {
            get {
                return ResourceManager.GetString("PrivilegeTemplateHelpKeyword", resourceCulture);
            }
        }
        
        internal static string PrivilegeTemplateHelpText {
            get {
                return ResourceManager.GetString("PrivilegeTemplateHelpText", resourceCulture);
            }
        }
        
        internal static string PrivilegeTemplateToolTipText {
            get {
                return ResourceManager.GetString("PrivilegeTemplateToolTipText", resourceCulture);
            }
        }
        
        internal static string Processor1CommOkStatus {
            get {
                return ResourceManager.GetString("Processor1CommOkStatus", resourceCulture);
            }
        }
        
        internal static string Processor1VersionStatus {
            get {
                return ResourceManager.GetString("Processor1VersionStatus", resourceCulture);
            }
        }
        
        internal static string Processor2CommOkStatus {
            get {
                return ResourceManager.GetString("Processor2CommOkStatus", resourceCulture);
            }
        }
        
        internal static string Processor2VersionStatus {
            get {
                return ResourceManager.GetString("Processor2VersionStatus", resourceCulture);
            }
        }
        
        internal static string PRODUCT_LICENSE_BLE_OPTION_CREDENTIALS_JOURNAL_ERROR_TEXT {
            get {
                return ResourceManager.GetString("PRODUCT_LICENSE_BLE_OPTION_CREDENTIALS_JOURNAL_ERROR_TEXT", resourceCulture);
            }
        }
        
        internal static string PRODUCT_LICENSE_CATCHALL_JOURNAL_ERROR_TEXT_OVER {
            get {
                return ResourceManager.GetString("PRODUCT_LICENSE_CATCHALL_JOURNAL_ERROR_TEXT_OVER", resourceCulture);
            }
        }
        
        internal static string PRODUCT_LICENSE_CONTACT_YOUR_DEALER {
            get {
                return ResourceManager.GetString("PRODUCT_LICENSE_CONTACT_YOUR_DEALER", resourceCulture);
            }
        }
        
        internal static string PRODUCT_LICENSE_COUNTABLE_OBJ_JOURNAL_ERROR_TEXT {
            get {
                return ResourceManager.GetString("PRODUCT_LICENSE_COUNTABLE_OBJ_JOURNAL_ERROR_TEXT", resourceCulture);
            }
        }
        
        internal static string PRODUCT_LICENSE_HIGH_ASSURANCE_READER_COUNT {
            get {
                return ResourceManager.GetString("PRODUCT_LICENSE_HIGH_ASSURANCE_READER_COUNT", resourceCulture);
            }
        }
        
        internal static string PRODUCT_LICENSE_HIGH_ASSURANCE_READER_JOURNAL_ERROR_TEXT {
            get {
                return ResourceManager.GetString("PRODUCT_LICENSE_HIGH_ASSURANCE_READER_JOURNAL_ERROR_TEXT", resourceCulture);
            }
        }
        
        internal static string PRODUCT_LICENSE_INPUT_JOURNAL_ERROR_TEXT {
            get {
                return ResourceManager.GetString("PRODUCT_LICENSE_INPUT_JOURNAL_ERROR_TEXT", resourceCulture);
            }
        }
        
        internal static string PRODUCT_LICENSE_INPUT_JOURNAL_ERROR_TEXT_OVER {
            get {
                return ResourceManager.GetString("PRODUCT_LICENSE_INPUT_JOURNAL_ERROR_TEXT_OVER", resourceCulture);
            }
        }
        
        internal static string PRODUCT_LICENSE_OSIREADER_INRANGE_JOURNAL_ERROR_TEXT {
            get {
                return ResourceManager.GetString("PRODUCT_LICENSE_OSIREADER_INRANGE_JOURNAL_ERROR_TEXT", resourceCulture);
            }
        }
        
        internal static string PRODUCT_LICENSE_OSIREADER_INRANGE_JOURNAL_ERROR_TEXT_OVER {
            get {
                return ResourceManager.GetString("PRODUCT_LICENSE_OSIREADER_INRANGE_JOURNAL_ERROR_TEXT_OVER", resourceCulture);
            }
        }
        
        internal static string PRODUCT_LICENSE_OSIREADER_JOURNAL_ERROR_TEXT {
            get {
                return ResourceManager.GetString("PRODUCT_LICENSE_OSIREADER_JOURNAL_ERROR_TEXT", resourceCulture);
            }
        }
        
        internal static string PRODUCT_LICENSE_OSIREADER_JOURNAL_ERROR_TEXT_OVER {
            get {
                return ResourceManager.GetString("PRODUCT_LICENSE_OSIREADER_JOURNAL_ERROR_TEXT_OVER", resourceCulture);
            }
        }
        
        internal static string PRODUCT_LICENSE_OSIREADER_OUTOF_RANGE_JOURNAL_ERROR_TEXT {
            get {
                return ResourceManager.GetString("PRODUCT_LICENSE_OSIREADER_OUTOF_RANGE_JOURNAL_ERROR_TEXT", resourceCulture);
            }
        }
        
        internal static string PRODUCT_LICENSE_OSIREADER_OUTOF_RANGE_JOURNAL_ERROR_TEXT_OVER {
            get {
                return ResourceManager.GetString("PRODUCT_LICENSE_OSIREADER_OUTOF_RANGE_JOURNAL_ERROR_TEXT_OVER", resourceCulture);
            }
        }
        
        internal static string PRODUCT_LICENSE_OUTPUT_JOURNAL_ERROR_TEXT {
            get {
                return ResourceManager.GetString("PRODUCT_LICENSE_OUTPUT_JOURNAL_ERROR_TEXT", resourceCulture);
            }
        }
        
        internal static string PRODUCT_LICENSE_OUTPUT_JOURNAL_ERROR_TEXT_OVER {
            get {
                return ResourceManager.GetString("PRODUCT_LICENSE_OUTPUT_JOURNAL_ERROR_TEXT_OVER", resourceCulture);
            }
        }
        
        internal static string PRODUCT_LICENSE_PERSONNEL_JOURNAL_2_FACTOR {
            get {
                return ResourceManager.GetString("PRODUCT_LICENSE_PERSONNEL_JOURNAL_2_FACTOR", resourceCulture);
            }
        }
        
        internal static string PRODUCT_LICENSE_PERSONNEL_JOURNAL_ACCESS_COUNT {
            get {
                return ResourceManager.GetString("PRODUCT_LICENSE_PERSONNEL_JOURNAL_ACCESS_COUNT", resourceCulture);
            }
        }
        
        internal static string PRODUCT_LICENSE_PERSONNEL_JOURNAL_ACCESS_COUNT_ERROR_TEXT {
            get {
                return ResourceManager.GetString("PRODUCT_LICENSE_PERSONNEL_JOURNAL_ACCESS_COUNT_ERROR_TEXT", resourceCulture);
            }
        }
        
        internal static string PRODUCT_LICENSE_PERSONNEL_JOURNAL_ERROR_TEXT {
            get {
                return ResourceManager.GetString("PRODUCT_LICENSE_PERSONNEL_JOURNAL_ERROR_TEXT", resourceCulture);
            }
        }
        
        internal static string PRODUCT_LICENSE_PERSONNEL_JOURNAL_ERROR_TEXT_OVER {
            get {
                return ResourceManager.GetString("PRODUCT_LICENSE_PERSONNEL_JOURNAL_ERROR_TEXT_OVER", resourceCulture);
            }
        }
        
        internal static string PRODUCT_LICENSE_PERSONNEL_JOURNAL_MOBILE_ALERT {
            get {
                return ResourceManager.GetString("PRODUCT_LICENSE_PERSONNEL_JOURNAL_MOBILE_ALERT", resourceCulture);
            }
        }
        
        internal static string PRODUCT_LICENSE_PERSONNEL_JOURNAL_MOBILE_KEY {
            get {
                return ResourceManager.GetString("PRODUCT_LICENSE_PERSONNEL_JOURNAL_MOBILE_KEY", resourceCulture);
            }
        }
        
        internal static string PRODUCT_LICENSE_READER_JOURNAL_ERROR_TEXT {
            get {
                return ResourceManager.GetString("PRODUCT_LICENSE_READER_JOURNAL_ERROR_TEXT", resourceCulture);
            }
        }
        
        internal static string PRODUCT_LICENSE_READER_JOURNAL_ERROR_TEXT_OVER {
            get {
                return ResourceManager.GetString("PRODUCT_LICENSE_READER_JOURNAL_ERROR_TEXT_OVER", resourceCulture);
            }
        }
        
        internal static string PRODUCT_LICENSE_TAMPER {
            get {
                return ResourceManager.GetString("PRODUCT_LICENSE_TAMPER", resourceCulture);
            }
        }
        
        internal static string ProductLicenseActivationDateToolTipText {
            get {
                return ResourceManager.GetString("ProductLicenseActivationDateToolTipText", resourceCulture);
            }
        }
        
        internal static string ProductLicenseCopiesToolTipText {
            get {
                return ResourceManager.GetString("ProductLicenseCopiesToolTipText", resourceCulture);
            }
        }
        
        internal static string ProductLicenseDemoSystemHelpKeyword {
            get {
                return ResourceManager.GetString("ProductLicenseDemoSystemHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ProductLicenseDemoSystemHelpText {
            get {
                return ResourceManager.GetString("ProductLicenseDemoSystemHelpText", resourceCulture);
            }
        }
        
        internal static string ProductLicenseDemoSystemToolTipText {
            get {
                return ResourceManager.GetString("ProductLicenseDemoSystemToolTipText", resourceCulture);
            }
        }
        
        internal static string ProductLicenseDescription {
            get {
                return ResourceManager.GetString("ProductLicenseDescription", resourceCulture);
            }
        }
        
        internal static string ProductLicenseDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("ProductLicenseDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ProductLicenseDescriptionHelpText {
            get {
                return ResourceManager.GetString("ProductLicenseDescriptionHelpText", resourceCulture);
            }
        }
        
        internal static string ProductLicenseDescriptionToolTipText {
            get {
                return ResourceManager.GetString("ProductLicenseDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string ProductLicenseDriveInfoToolTipText {
            get {
                return ResourceManager.GetString("ProductLicenseDriveInfoToolTipText", resourceCulture);
            }
        }
        
        internal static string ProductLicenseEnabledHelpKeyword {
            get {
                return ResourceManager.GetString("ProductLicenseEnabledHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ProductLicenseEnabledHelpText {
            get {
                return ResourceManager.GetString("ProductLicenseEnabledHelpText", resourceCulture);
            }
        }
        
        internal static string ProductLicenseEnabledToolTipText {
            get {
                return ResourceManager.GetString("ProductLicenseEnabledToolTipText", resourceCulture);
            }
        }
        
        internal static string ProductLicenseGUIDToolTipText {
            get {
                return ResourceManager.GetString("ProductLicenseGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ProductLicenseLastModifiedByIDHelpKeyword {
            get {
                return ResourceManager.GetString("ProductLicenseLastModifiedByIDHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ProductLicenseLastModifiedByIDHelpText {
            get {
                return ResourceManager.GetString("ProductLicenseLastModifiedByIDHelpText", resourceCulture);
            }
        }
        
        internal static string ProductLicenseLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("ProductLicenseLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ProductLicenseLastModifiedTimeHelpKeyword {
            get {
                return ResourceManager.GetString("ProductLicenseLastModifiedTimeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ProductLicenseLastModifiedTimeHelpText {
            get {
                return ResourceManager.GetString("ProductLicenseLastModifiedTimeHelpText", resourceCulture);
            }
        }
        
        internal static string ProductLicenseLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("ProductLicenseLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string ProductLicenseLevelToolTipText {
            get {
                return ResourceManager.GetString("ProductLicenseLevelToolTipText", resourceCulture);
            }
        }
        
        internal static string ProductLicenseNameHelpKeyword {
            get {
                return ResourceManager.GetString("ProductLicenseNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ProductLicenseNameHelpText {
            get {
                return ResourceManager.GetString("ProductLicenseNameHelpText", resourceCulture);
            }
        }
        
        internal static string ProductLicenseNameToolTipText {
            get {
                return ResourceManager.GetString("ProductLicenseNameToolTipText", resourceCulture);
            }
        }
        
        internal static string ProductLicenseObjectIDToolTipText {
            get {
                return ResourceManager.GetString("ProductLicenseObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ProductLicenseOptionsToolTipText {
            get {
                return ResourceManager.GetString("ProductLicenseOptionsToolTipText", resourceCulture);
            }
        }
        
        internal static string ProductLicenseProtectedHelpKeyword {
            get {
                return ResourceManager.GetString("ProductLicenseProtectedHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ProductLicenseProtectedHelpText {
            get {
                return ResourceManager.GetString("ProductLicenseProtectedHelpText", resourceCulture);
            }
        }
        
        internal static string ProductLicenseProtectedToolTipText {
            get {
                return ResourceManager.GetString("ProductLicenseProtectedToolTipText", resourceCulture);
            }
        }
        
        internal static string ProductLicenseRegistrationKeyHelpKeyword {
            get {
                return ResourceManager.GetString("ProductLicenseRegistrationKeyHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ProductLicenseRegistrationKeyHelpText {
            get {
                return ResourceManager.GetString("ProductLicenseRegistrationKeyHelpText", resourceCulture);
            }
        }
        
        internal static string ProductLicenseRegistrationKeyToolTipText {
            get {
                return ResourceManager.GetString("ProductLicenseRegistrationKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string ProductLicenseSerialNumberHelpKeyword {
            get {
                return ResourceManager.GetString("ProductLicenseSerialNumberHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ProductLicenseSerialNumberHelpText {
            get {
                return ResourceManager.GetString("ProductLicenseSerialNumberHelpText", resourceCulture);
            }
        }
        
        internal static string ProductLicenseSerialNumberToolTipText {
            get {
                return ResourceManager.GetString("ProductLicenseSerialNumberToolTipText", resourceCulture);
            }
        }
        
        internal static string ProductLicenseSignatureToolTipText {
            get {
                return ResourceManager.GetString("ProductLicenseSignatureToolTipText", resourceCulture);
            }
        }
        
        internal static string ProductLicenseSiteCodeHelpKeyword {
            get {
                return ResourceManager.GetString("ProductLicenseSiteCodeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ProductLicenseSiteCodeHelpText {
            get {
                return ResourceManager.GetString("ProductLicenseSiteCodeHelpText", resourceCulture);
            }
        }
        
        internal static string ProductLicenseSiteCodeToolTipText {
            get {
                return ResourceManager.GetString("ProductLicenseSiteCodeToolTipText", resourceCulture);
            }
        }
        
        internal static string ProductLicenseSiteKeyHelpKeyword {
            get {
                return ResourceManager.GetString("ProductLicenseSiteKeyHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ProductLicenseSiteKeyHelpText {
            get {
                return ResourceManager.GetString("ProductLicenseSiteKeyHelpText", resourceCulture);
            }
        }
        
        internal static string ProductLicenseSiteKeyToolTipText {
            get {
                return ResourceManager.GetString("ProductLicenseSiteKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string ProductLicenseSoftwareSupportAgreementDateHelpKeyword {
            get {
                return ResourceManager.GetString("ProductLicenseSoftwareSupportAgreementDateHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ProductLicenseSoftwareSupportAgreementDateHelpText {
            get {
                return ResourceManager.GetString("ProductLicenseSoftwareSupportAgreementDateHelpText", resourceCulture);
            }
        }
        
        internal static string ProductLicenseSoftwareSupportAgreementDateToolTipText {
            get {
                return ResourceManager.GetString("ProductLicenseSoftwareSupportAgreementDateToolTipText", resourceCulture);
            }
        }
        
        internal static string ProductLicenseStatusToolTipText {
            get {
                return ResourceManager.GetString("ProductLicenseStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ProductLicenseSystemActivationDateHelpKeyword {
            get {
                return ResourceManager.GetString("ProductLicenseSystemActivationDateHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ProductLicenseSystemActivationDateHelpText {
            get {
                return ResourceManager.GetString("ProductLicenseSystemActivationDateHelpText", resourceCulture);
            }
        }
        
        internal static string ProductLicenseSystemActivationDateToolTipText {
            get {
                return ResourceManager.GetString("ProductLicenseSystemActivationDateToolTipText", resourceCulture);
            }
        }
        
        internal static string ProductLicenseSystemExpirationDateHelpKeyword {
            get {
                return ResourceManager.GetString("ProductLicenseSystemExpirationDateHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ProductLicenseSystemExpirationDateHelpText {
            get {
                return ResourceManager.GetString("ProductLicenseSystemExpirationDateHelpText", resourceCulture);
            }
        }
        
        internal static string ProductLicenseSystemExpirationDateToolTipText {
            get {
                return ResourceManager.GetString("ProductLicenseSystemExpirationDateToolTipText", resourceCulture);
            }
        }
        
        internal static string ProductLicenseTemplateHelpKeyword {
            get {
                return ResourceManager.GetString("ProductLicenseTemplateHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ProductLicenseTemplateHelpText {
            get {
                return ResourceManager.GetString("ProductLicenseTemplateHelpText", resourceCulture);
            }
        }
        
        internal static string ProductLicenseTemplateToolTipText {
            get {
                return ResourceManager.GetString("ProductLicenseTemplateToolTipText", resourceCulture);
            }
        }
        
        internal static string ProductLicenseThirdPartyAPIHelpKeyword {
            get {
                return ResourceManager.GetString("ProductLicenseThirdPartyAPIHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ProductLicenseThirdPartyAPIHelpText {
            get {
                return ResourceManager.GetString("ProductLicenseThirdPartyAPIHelpText", resourceCulture);
            }
        }
        
        internal static string ProductLicenseThirdPartyAPIToolTipText {
            get {
                return ResourceManager.GetString("ProductLicenseThirdPartyAPIToolTipText", resourceCulture);
            }
        }
        
        internal static string ProductVersion {
            get {
                return ResourceManager.GetString("ProductVersion", resourceCulture);
            }
        }
        
        internal static string ProgramRAMSizeStatus {
            get {
                return ResourceManager.GetString("ProgramRAMSizeStatus", resourceCulture);
            }
        }
        
        internal static string Prompt1CodeLength {
            get {
                return ResourceManager.GetString("Prompt1CodeLength", resourceCulture);
            }
        }
        
        internal static string Prompt2CodeLength {
            get {
                return ResourceManager.GetString("Prompt2CodeLength", resourceCulture);
            }
        }
        
        internal static string Property {
            get {
                return ResourceManager.GetString("Property", resourceCulture);
            }
        }
        
        internal static string PropertyName {
            get {
                return ResourceManager.GetString("PropertyName", resourceCulture);
            }
        }
        
        internal static string PropertyValue {
            get {
                return ResourceManager.GetString("PropertyValue", resourceCulture);
            }
        }
        
        internal static string Proprietary {
            get {
                return ResourceManager.GetString("Proprietary", resourceCulture);
            }
        }
        
        internal static string Protected {
            get {
                return ResourceManager.GetString("Protected", resourceCulture);
            }
        }
        
        internal static string ProtectionInput {
            get {
                return ResourceManager.GetString("ProtectionInput", resourceCulture);
            }
        }
        
        internal static string Protocol {
            get {
                return ResourceManager.GetString("Protocol", resourceCulture);
            }
        }
        
        internal static string ProtocolCannotBeEmpty {
            get {
                return ResourceManager.GetString("ProtocolCannotBeEmpty", resourceCulture);
            }
        }
        
        internal static string ProtocolID {
            get {
                return ResourceManager.GetString("ProtocolID", resourceCulture);
            }
        }
        
        internal static string ProtocolIndex {
            get {
                return ResourceManager.GetString("ProtocolIndex", resourceCulture);
            }
        }
        
        internal static string PseudoTroublesCountStatus {
            get {
                return ResourceManager.GetString("PseudoTroublesCountStatus", resourceCulture);
            }
        }
        
        internal static string PTZ {
            get {
                return ResourceManager.GetString("PTZ", resourceCulture);
            }
        }
        
        internal static string PulseDuration {
            get {
                return ResourceManager.GetString("PulseDuration", resourceCulture);
            }
        }
        
        internal static string PulseEvent {
            get {
                return ResourceManager.GetString("PulseEvent", resourceCulture);
            }
        }
        
        internal static string Quality {
            get {
                return ResourceManager.GetString("Quality", resourceCulture);
            }
        }
        
        internal static string Query {
            get {
                return ResourceManager.GetString("Query", resourceCulture);
            }
        }

        internal static string QueryDescription {
            get {
                return ResourceManager.GetString("QueryDescription", resourceCulture);
            }
        }
        
        internal static string QueryDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("QueryDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        internal static string QueryDescriptionHelpText {
            get {
                return ResourceManager.GetString("QueryDescriptionHelpText", resourceCulture);
            }
        }
        
        internal static string QueryDescriptionToolTipText {
            get {
                return ResourceManager.GetString("QueryDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string QueryID {
            get {
                return ResourceManager.GetString("QueryID", resourceCulture);
            }
        }
        
        internal static string QueryKey {
            get {
                return ResourceManager.GetString("QueryKey", resourceCulture);
            }
        }
        
        internal static string QueryNameHelpKeyword {
            get {
                return ResourceManager.GetString("QueryNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string QueryNameHelpText {
            get {
                return ResourceManager.GetString("QueryNameHelpText", resourceCulture);
            }
        }
        
        internal static string QueryNameToolTipText {
            get {
                return ResourceManager.GetString("QueryNameToolTipText", resourceCulture);
            }
        }
        
        internal static string QueryQueryTargetTypeHelpKeyword {
            get {
                return ResourceManager.GetString("QueryQueryTargetTypeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string QueryQueryTargetTypeHelpText {
            get {
                return ResourceManager.GetString("QueryQueryTargetTypeHelpText", resourceCulture);
            }
        }
        
        internal static string QueryQueryTargetTypeToolTipText {
            get {
                return ResourceManager.GetString("QueryQueryTargetTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string QueryString {
            get {
                return ResourceManager.GetString("QueryString", resourceCulture);
            }
        }
        
        internal static string QueryTargetType {
            get {
                return ResourceManager.GetString("QueryTargetType", resourceCulture);
            }
        }
        
        internal static string QueryValues {
            get {
                return ResourceManager.GetString("QueryValues", resourceCulture);
            }
        }
        
        internal static string QueuePriorityThreshold {
            get {
                return ResourceManager.GetString("QueuePriorityThreshold", resourceCulture);
            }
        }
        
        internal static string RAMSizeStatus {
            get {
                return ResourceManager.GetString("RAMSizeStatus", resourceCulture);
            }
        }
        
        internal static string RamTestResults {
            get {
                return ResourceManager.GetString("RamTestResults", resourceCulture);
            }
        }
        
        internal static string RandomScreening {
            get {
                return ResourceManager.GetString("RandomScreening", resourceCulture);
            }
        }
        
        internal static string RandomScreeningDescription {
            get {
                return ResourceManager.GetString("RandomScreeningDescription", resourceCulture);
            }
        }
        
        internal static string RandomScreeningEnabledToolTipText {
            get {
                return ResourceManager.GetString("RandomScreeningEnabledToolTipText", resourceCulture);
            }
        }
        
        internal static string RandomScreeningEventKeyToolTipText {
            get {
                return ResourceManager.GetString("RandomScreeningEventKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string RandomScreeningOutputIDToolTipText {
            get {
                return ResourceManager.GetString("RandomScreeningOutputIDToolTipText", resourceCulture);
            }
        }
        
        internal static string RandomScreeningParentIDToolTipText {
            get {
                return ResourceManager.GetString("RandomScreeningParentIDToolTipText", resourceCulture);
            }
        }
        
        internal static string RandomScreeningPercentToolTipText {
            get {
                return ResourceManager.GetString("RandomScreeningPercentToolTipText", resourceCulture);
            }
        }
        
        internal static string RateNumber {
            get {
                return ResourceManager.GetString("RateNumber", resourceCulture);
            }
        }
        
        internal static string Reader {
            get {
                return ResourceManager.GetString("Reader", resourceCulture);
            }
        }
        
        internal static string Reader1Initiates {
            get {
                return ResourceManager.GetString("Reader1Initiates", resourceCulture);
            }
        }
        
        internal static string Reader1ScheduleID {
            get {
                return ResourceManager.GetString("Reader1ScheduleID", resourceCulture);
            }
        }
        
        internal static string Reader1ScheduleKey {
            get {
                return ResourceManager.GetString("Reader1ScheduleKey", resourceCulture);
            }
        }
        
        internal static string ReaderActiveStatus {
            get {
                return ResourceManager.GetString("ReaderActiveStatus", resourceCulture);
            }
        }
        
        internal static string ReaderAllowPINExemptADAToolTipText {
            get {
                return ResourceManager.GetString("ReaderAllowPINExemptADAToolTipText", resourceCulture);
            }
        }
        
        internal static string ReaderAlreadyAssigned {
            get {
                return ResourceManager.GetString("ReaderAlreadyAssigned", resourceCulture);
            }
        }
        
        internal static string ReaderAuthenticationRequiredToolTipText {
            get {
                return ResourceManager.GetString("ReaderAuthenticationRequiredToolTipText", resourceCulture);
            }
        }
        
        internal static string ReaderAuxCommFailureIDToolTipText {
            get {
                return ResourceManager.GetString("ReaderAuxCommFailureIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ReaderAuxTamperInputIDToolTipText {
            get {
                return ResourceManager.GetString("ReaderAuxTamperInputIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ReaderBadReadLimitHelpKeyword {
            get {
                return ResourceManager.GetString("ReaderBadReadLimitHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ReaderBadReadLimitHelpText {
            get {
                return ResourceManager.GetString("ReaderBadReadLimitHelpText", resourceCulture);
            }
        }
        
        internal static string ReaderBadReadLimitToolTipText {
            get {
                return ResourceManager.GetString("ReaderBadReadLimitToolTipText", resourceCulture);
            }
        }
        
        internal static string ReaderBatteryVoltageState {
            get {
                return ResourceManager.GetString("ReaderBatteryVoltageState", resourceCulture);
            }
        }
        
        internal static string ReaderBaudRateToolTipText {
            get {
                return ResourceManager.GetString("ReaderBaudRateToolTipText", resourceCulture);
            }
        }
        
        internal static string ReaderBeepOnCardReadToolTipText {
            get {
                return ResourceManager.GetString("ReaderBeepOnCardReadToolTipText", resourceCulture);
            }
        }
        
        internal static string ReaderBeepOnKeyPressToolTipText {
            get {
                return ResourceManager.GetString("ReaderBeepOnKeyPressToolTipText", resourceCulture);
            }
        }
        
        internal static string ReaderBoardClassTypeToolTipText {
            get {
                return ResourceManager.GetString("ReaderBoardClassTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string ReaderBoardIDToolTipText {
            get {
                return ResourceManager.GetString("ReaderBoardIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ReaderBoardNameToolTipText {
            get {
                return ResourceManager.GetString("ReaderBoardNameToolTipText", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
