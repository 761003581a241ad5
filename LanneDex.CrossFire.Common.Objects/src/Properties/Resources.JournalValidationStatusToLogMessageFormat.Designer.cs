namespace LanneDex.CrossFire.Common.Objects.Properties {
    internal partial class Resources {
        
        internal static string JournalValidationStatusToolTipText {
            get {
                return ResourceManager.GetString("JournalValidationStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string JournalValidationXmlMessageToolTipText {
            get {
                return ResourceManager.GetString("JournalValidationXmlMessageToolTipText", resourceCulture);
            }
        }
        
        internal static string JournalVersion {
            get {
                return ResourceManager.GetString("JournalVersion", resourceCulture);
            }
        }
        
        internal static string July {
            get {
                return ResourceManager.GetString("July", resourceCulture);
            }
        }
        
        internal static string June {
            get {
                return ResourceManager.GetString("June", resourceCulture);
            }
        }
        
        internal static string KeepResultTimeSpan {
            get {
                return ResourceManager.GetString("KeepResultTimeSpan", resourceCulture);
            }
        }
        
        internal static string KeypadActionsNotAllowed {
            get {
                return ResourceManager.GetString("KeypadActionsNotAllowed", resourceCulture);
            }
        }
        
        internal static string KeyPadCardFormatID {
            get {
                return ResourceManager.GetString("KeyPadCardFormatID", resourceCulture);
            }
        }
        
        internal static string KeypadStatus {
            get {
                return ResourceManager.GetString("KeypadStatus", resourceCulture);
            }
        }
        
        internal static string KeyPadUsed {
            get {
                return ResourceManager.GetString("KeyPadUsed", resourceCulture);
            }
        }
        
        internal static string KPCommandAllowed {
            get {
                return ResourceManager.GetString("KPCommandAllowed", resourceCulture);
            }
        }
        
        internal static string KPCommandScheduleID {
            get {
                return ResourceManager.GetString("KPCommandScheduleID", resourceCulture);
            }
        }
        
        internal static string KPSlotIndex {
            get {
                return ResourceManager.GetString("KPSlotIndex", resourceCulture);
            }
        }
        
        internal static string Language {
            get {
                return ResourceManager.GetString("Language", resourceCulture);
            }
        }
        
        internal static string LanguageName {
            get {
                return ResourceManager.GetString("LanguageName", resourceCulture);
            }
        }
        
        internal static string LastActiveCauseOn {
            get {
                return ResourceManager.GetString("LastActiveCauseOn", resourceCulture);
            }
        }
        
        internal static string LastBackupDateTime {
            get {
                return ResourceManager.GetString("LastBackupDateTime", resourceCulture);
            }
        }
        
        internal static string LastEgressDate {
            get {
                return ResourceManager.GetString("LastEgressDate", resourceCulture);
            }
        }
        
        internal static string LastModifiedByID {
            get {
                return ResourceManager.GetString("LastModifiedByID", resourceCulture);
            }
        }
        
        internal static string LastModifiedTime {
            get {
                return ResourceManager.GetString("LastModifiedTime", resourceCulture);
            }
        }
        
        internal static string LastName {
            get {
                return ResourceManager.GetString("LastName", resourceCulture);
            }
        }
        
        internal static string LastRestoreDateTime {
            get {
                return ResourceManager.GetString("LastRestoreDateTime", resourceCulture);
            }
        }
        
        internal static string LastResultStatus {
            get {
                return ResourceManager.GetString("LastResultStatus", resourceCulture);
            }
        }
        
        internal static string LastTruncateDateTime {
            get {
                return ResourceManager.GetString("LastTruncateDateTime", resourceCulture);
            }
        }
        
        internal static string LastValidUseDate {
            get {
                return ResourceManager.GetString("LastValidUseDate", resourceCulture);
            }
        }
        
        internal static string LatchEvent {
            get {
                return ResourceManager.GetString("LatchEvent", resourceCulture);
            }
        }
        
        internal static string LatchTime {
            get {
                return ResourceManager.GetString("LatchTime", resourceCulture);
            }
        }
        
        internal static string Layer {
            get {
                return ResourceManager.GetString("Layer", resourceCulture);
            }
        }
        
        internal static string Layers {
            get {
                return ResourceManager.GetString("Layers", resourceCulture);
            }
        }
        
        internal static string LayoutWizardType {
            get {
                return ResourceManager.GetString("LayoutWizardType", resourceCulture);
            }
        }
        
        internal static string LdapErrorDetails {
            get {
                return ResourceManager.GetString("LdapErrorDetails", resourceCulture);
            }
        }
        
        internal static string LdapErrorInternal {
            get {
                return ResourceManager.GetString("LdapErrorInternal", resourceCulture);
            }
        }
        
        internal static string LdapErrorTranslated {
            get {
                return ResourceManager.GetString("LdapErrorTranslated", resourceCulture);
            }
        }
        
        internal static string LdapServerNameFormat {
            get {
                return ResourceManager.GetString("LdapServerNameFormat", resourceCulture);
            }
        }
        
        internal static string LEDControllLine {
            get {
                return ResourceManager.GetString("LEDControllLine", resourceCulture);
            }
        }
        
        internal static string LeftClickActionDenyVerb {
            get {
                return ResourceManager.GetString("LeftClickActionDenyVerb", resourceCulture);
            }
        }
        
        internal static string LeftPortGroundFaultStatus {
            get {
                return ResourceManager.GetString("LeftPortGroundFaultStatus", resourceCulture);
            }
        }
        
        internal static string Length {
            get {
                return ResourceManager.GetString("Length", resourceCulture);
            }
        }
        
        internal static string Level {
            get {
                return ResourceManager.GetString("Level", resourceCulture);
            }
        }
        
        internal static string License {
            get {
                return ResourceManager.GetString("License", resourceCulture);
            }
        }
        
        internal static string LicenseActivationDateToolTipText {
            get {
                return ResourceManager.GetString("LicenseActivationDateToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseCopiesToolTipText {
            get {
                return ResourceManager.GetString("LicenseCopiesToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseCrypKeyTypeToolTipText {
            get {
                return ResourceManager.GetString("LicenseCrypKeyTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseCrypKeyVersionToolTipText {
            get {
                return ResourceManager.GetString("LicenseCrypKeyVersionToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseDemoSystemToolTipText {
            get {
                return ResourceManager.GetString("LicenseDemoSystemToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseDescription {
            get {
                return ResourceManager.GetString("LicenseDescription", resourceCulture);
            }
        }
        
        internal static string LicenseDescriptionToolTipText {
            get {
                return ResourceManager.GetString("LicenseDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseDriveInfoToolTipText {
            get {
                return ResourceManager.GetString("LicenseDriveInfoToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseEnabledToolTipText {
            get {
                return ResourceManager.GetString("LicenseEnabledToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseGUIDToolTipText {
            get {
                return ResourceManager.GetString("LicenseGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseItemDescription {
            get {
                return ResourceManager.GetString("LicenseItemDescription", resourceCulture);
            }
        }
        
        internal static string LicenseItemDescriptionToolTipText {
            get {
                return ResourceManager.GetString("LicenseItemDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseItemGUIDToolTipText {
            get {
                return ResourceManager.GetString("LicenseItemGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseItemLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("LicenseItemLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseItemLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("LicenseItemLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseItemLicenseValueToolTipText {
            get {
                return ResourceManager.GetString("LicenseItemLicenseValueToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseItemNameToolTipText {
            get {
                return ResourceManager.GetString("LicenseItemNameToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseItemObjectIDToolTipText {
            get {
                return ResourceManager.GetString("LicenseItemObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseItemParentIDToolTipText {
            get {
                return ResourceManager.GetString("LicenseItemParentIDToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseItemProtectedToolTipText {
            get {
                return ResourceManager.GetString("LicenseItemProtectedToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseItems {
            get {
                return ResourceManager.GetString("LicenseItems", resourceCulture);
            }
        }
        
        internal static string LicenseItemSignatureToolTipText {
            get {
                return ResourceManager.GetString("LicenseItemSignatureToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseItemUserValueToolTipText {
            get {
                return ResourceManager.GetString("LicenseItemUserValueToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("LicenseLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("LicenseLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseLevelToolTipText {
            get {
                return ResourceManager.GetString("LicenseLevelToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseLicenseOptionsToolTipText {
            get {
                return ResourceManager.GetString("LicenseLicenseOptionsToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseModelToolTipText {
            get {
                return ResourceManager.GetString("LicenseModelToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseNameToolTipText {
            get {
                return ResourceManager.GetString("LicenseNameToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseObjectIDToolTipText {
            get {
                return ResourceManager.GetString("LicenseObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseOption {
            get {
                return ResourceManager.GetString("LicenseOption", resourceCulture);
            }
        }
        
        internal static string LicenseOptionAuthorToolTipText {
            get {
                return ResourceManager.GetString("LicenseOptionAuthorToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseOptionCategoryToolTipText {
            get {
                return ResourceManager.GetString("LicenseOptionCategoryToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseOptionDescription {
            get {
                return ResourceManager.GetString("LicenseOptionDescription", resourceCulture);
            }
        }
        
        internal static string LicenseOptionGUIDToolTipText {
            get {
                return ResourceManager.GetString("LicenseOptionGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseOptionIsCountableOptionToolTipText {
            get {
                return ResourceManager.GetString("LicenseOptionIsCountableOptionToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseOptionLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("LicenseOptionLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseOptionLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("LicenseOptionLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseOptionNameToolTipText {
            get {
                return ResourceManager.GetString("LicenseOptionNameToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseOptionObjectIDToolTipText {
            get {
                return ResourceManager.GetString("LicenseOptionObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseOptionObjectTypeFullNameToolTipText {
            get {
                return ResourceManager.GetString("LicenseOptionObjectTypeFullNameToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseOptionPositionToolTipText {
            get {
                return ResourceManager.GetString("LicenseOptionPositionToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseOptionProtectedToolTipText {
            get {
                return ResourceManager.GetString("LicenseOptionProtectedToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseOptionSignatureToolTipText {
            get {
                return ResourceManager.GetString("LicenseOptionSignatureToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseOptionsToolTipText {
            get {
                return ResourceManager.GetString("LicenseOptionsToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseProtectedToolTipText {
            get {
                return ResourceManager.GetString("LicenseProtectedToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseRegistrationKeyToolTipText {
            get {
                return ResourceManager.GetString("LicenseRegistrationKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseSerialNumberToolTipText {
            get {
                return ResourceManager.GetString("LicenseSerialNumberToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseServerIPToolTipText {
            get {
                return ResourceManager.GetString("LicenseServerIPToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseSignatureToolTipText {
            get {
                return ResourceManager.GetString("LicenseSignatureToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseSiteCodeToolTipText {
            get {
                return ResourceManager.GetString("LicenseSiteCodeToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseSiteKeyToolTipText {
            get {
                return ResourceManager.GetString("LicenseSiteKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseSoftwareSupportAgreementDateToolTipText {
            get {
                return ResourceManager.GetString("LicenseSoftwareSupportAgreementDateToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseStatusToolTipText {
            get {
                return ResourceManager.GetString("LicenseStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseSystemActivationDateToolTipText {
            get {
                return ResourceManager.GetString("LicenseSystemActivationDateToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseSystemExpirationDateToolTipText {
            get {
                return ResourceManager.GetString("LicenseSystemExpirationDateToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseTemplateToolTipText {
            get {
                return ResourceManager.GetString("LicenseTemplateToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseThirdPartyAPIToolTipText {
            get {
                return ResourceManager.GetString("LicenseThirdPartyAPIToolTipText", resourceCulture);
            }
        }
        
        internal static string LicenseValue {
            get {
                return ResourceManager.GetString("LicenseValue", resourceCulture);
            }
        }
        
        internal static string LivePort {
            get {
                return ResourceManager.GetString("LivePort", resourceCulture);
            }
        }
        
        internal static string LiveVideo {
            get {
                return ResourceManager.GetString("LiveVideo", resourceCulture);
            }
        }
        
        internal static string LocalBaseIO {
            get {
                return ResourceManager.GetString("LocalBaseIO", resourceCulture);
            }
        }
        
        internal static string LocalCommport {
            get {
                return ResourceManager.GetString("LocalCommport", resourceCulture);
            }
        }
        
        internal static string LocalIRQ {
            get {
                return ResourceManager.GetString("LocalIRQ", resourceCulture);
            }
        }
        
        internal static string Location {
            get {
                return ResourceManager.GetString("Location", resourceCulture);
            }
        }
        
        internal static string LocationData {
            get {
                return ResourceManager.GetString("LocationData", resourceCulture);
            }
        }
        
        internal static string Locked {
            get {
                return ResourceManager.GetString("Locked", resourceCulture);
            }
        }
        
        internal static string LOG_IN_DENIED {
            get {
                return ResourceManager.GetString("LOG_IN_DENIED", resourceCulture);
            }
        }
        
        internal static string LogAllCausesToJournal {
            get {
                return ResourceManager.GetString("LogAllCausesToJournal", resourceCulture);
            }
        }
        
        internal static string LogAllCausesToJournalToolTipText {
            get {
                return ResourceManager.GetString("LogAllCausesToJournalToolTipText", resourceCulture);
            }
        }
        
        internal static string LogBackupCategoryBackupDateTimeToolTipText {
            get {
                return ResourceManager.GetString("LogBackupCategoryBackupDateTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string LogBackupCategoryBackupFullPathNameToolTipText {
            get {
                return ResourceManager.GetString("LogBackupCategoryBackupFullPathNameToolTipText", resourceCulture);
            }
        }
        
        internal static string LogBackupCategoryBackupMethodToolTipText {
            get {
                return ResourceManager.GetString("LogBackupCategoryBackupMethodToolTipText", resourceCulture);
            }
        }
        
        internal static string LogBackupCategoryCurrentInDbToolTipText {
            get {
                return ResourceManager.GetString("LogBackupCategoryCurrentInDbToolTipText", resourceCulture);
            }
        }
        
        internal static string LogBackupCategoryCurrentRestoredToolTipText {
            get {
                return ResourceManager.GetString("LogBackupCategoryCurrentRestoredToolTipText", resourceCulture);
            }
        }
        
        internal static string LogBackupCategoryDbNameToolTipText {
            get {
                return ResourceManager.GetString("LogBackupCategoryDbNameToolTipText", resourceCulture);
            }
        }
        
        internal static string LogBackupCategoryDescription {
            get {
                return ResourceManager.GetString("LogBackupCategoryDescription", resourceCulture);
            }
        }
        
        internal static string LogBackupCategoryEndDateTimeToolTipText {
            get {
                return ResourceManager.GetString("LogBackupCategoryEndDateTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string LogBackupCategoryEndMessageIdToolTipText {
            get {
                return ResourceManager.GetString("LogBackupCategoryEndMessageIdToolTipText", resourceCulture);
            }
        }
        
        internal static string LogBackupCategoryFileNameToolTipText {
            get {
                return ResourceManager.GetString("LogBackupCategoryFileNameToolTipText", resourceCulture);
            }
        }
        
        internal static string LogBackupCategoryGroupNameToolTipText {
            get {
                return ResourceManager.GetString("LogBackupCategoryGroupNameToolTipText", resourceCulture);
            }
        }
        
        internal static string LogBackupCategoryGUIDToolTipText {
            get {
                return ResourceManager.GetString("LogBackupCategoryGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string LogBackupCategoryInDatabaseToolTipText {
            get {
                return ResourceManager.GetString("LogBackupCategoryInDatabaseToolTipText", resourceCulture);
            }
        }
        
        internal static string LogBackupCategoryLogTypeToolTipText {
            get {
                return ResourceManager.GetString("LogBackupCategoryLogTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string LogBackupCategoryMethodToolTipText {
            get {
                return ResourceManager.GetString("LogBackupCategoryMethodToolTipText", resourceCulture);
            }
        }
        
        internal static string LogBackupCategoryNameToolTipText {
            get {
                return ResourceManager.GetString("LogBackupCategoryNameToolTipText", resourceCulture);
            }
        }
        
        internal static string LogBackupCategoryObjectIDToolTipText {
            get {
                return ResourceManager.GetString("LogBackupCategoryObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string LogBackupCategoryProtectedToolTipText {
            get {
                return ResourceManager.GetString("LogBackupCategoryProtectedToolTipText", resourceCulture);
            }
        }
        
        internal static string LogBackupCategoryQueryFilterToolTipText {
            get {
                return ResourceManager.GetString("LogBackupCategoryQueryFilterToolTipText", resourceCulture);
            }
        }
        
        internal static string LogBackupCategorySizeToolTipText {
            get {
                return ResourceManager.GetString("LogBackupCategorySizeToolTipText", resourceCulture);
            }
        }
        
        internal static string LogBackupCategoryStartDateTimeToolTipText {
            get {
                return ResourceManager.GetString("LogBackupCategoryStartDateTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string LogBackupCategoryStartMessageIdToolTipText {
            get {
                return ResourceManager.GetString("LogBackupCategoryStartMessageIdToolTipText", resourceCulture);
            }
        }
        
        internal static string LogBackupCategoryStatusToolTipText {
            get {
                return ResourceManager.GetString("LogBackupCategoryStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string LogBackupCategoryValidation {
            get {
                return ResourceManager.GetString("LogBackupCategoryValidation", resourceCulture);
            }
        }
        
        internal static string LogBackupCategoryVolumeSizeToolTipText {
            get {
                return ResourceManager.GetString("LogBackupCategoryVolumeSizeToolTipText", resourceCulture);
            }
        }
        
        internal static string LogBackupFailedOnInvoking {
            get {
                return ResourceManager.GetString("LogBackupFailedOnInvoking", resourceCulture);
            }
        }
        
        internal static string LogBackupFailedOnRestore {
            get {
                return ResourceManager.GetString("LogBackupFailedOnRestore", resourceCulture);
            }
        }
        
        internal static string LogBackupFailedOnTruncate {
            get {
                return ResourceManager.GetString("LogBackupFailedOnTruncate", resourceCulture);
            }
        }
        
        internal static string LogBackupFailedOnUnrestore {
            get {
                return ResourceManager.GetString("LogBackupFailedOnUnrestore", resourceCulture);
            }
        }
        
        internal static string LogBackupFileCopyError {
            get {
                return ResourceManager.GetString("LogBackupFileCopyError", resourceCulture);
            }
        }
        
        internal static string LogBackupFileExistsError {
            get {
                return ResourceManager.GetString("LogBackupFileExistsError", resourceCulture);
            }
        }
        
        internal static string LogBackupFileReloadBackupConnection {
            get {
                return ResourceManager.GetString("LogBackupFileReloadBackupConnection", resourceCulture);
            }
        }
        
        internal static string LogBackupFileReloadBackupExists {
            get {
                return ResourceManager.GetString("LogBackupFileReloadBackupExists", resourceCulture);
            }
        }
        
        internal static string LogBackupFileReloadFailed {
            get {
                return ResourceManager.GetString("LogBackupFileReloadFailed", resourceCulture);
            }
        }
        
        internal static string LogBackupFileReloadFileCorrupted {
            get {
                return ResourceManager.GetString("LogBackupFileReloadFileCorrupted", resourceCulture);
            }
        }
        
        internal static string LogBackupFileReloadFileDbError {
            get {
                return ResourceManager.GetString("LogBackupFileReloadFileDbError", resourceCulture);
            }
        }
        
        internal static string LogBackupFileReloadFileNotFound {
            get {
                return ResourceManager.GetString("LogBackupFileReloadFileNotFound", resourceCulture);
            }
        }
        
        internal static string LogBackupFileReloadFinished {
            get {
                return ResourceManager.GetString("LogBackupFileReloadFinished", resourceCulture);
            }
        }
        
        internal static string LogBackupFileReloadVolumeExists {
            get {
                return ResourceManager.GetString("LogBackupFileReloadVolumeExists", resourceCulture);
            }
        }
        
        internal static string LogConfig {
            get {
                return ResourceManager.GetString("LogConfig", resourceCulture);
            }
        }
        
        internal static string LogConfigClassNamespaceToolTipText {
            get {
                return ResourceManager.GetString("LogConfigClassNamespaceToolTipText", resourceCulture);
            }
        }
        
        internal static string LogConfigCyclePeriodToolTipText {
            get {
                return ResourceManager.GetString("LogConfigCyclePeriodToolTipText", resourceCulture);
            }
        }
        
        internal static string LogConfigDatabaseNameToolTipText {
            get {
                return ResourceManager.GetString("LogConfigDatabaseNameToolTipText", resourceCulture);
            }
        }
        
        internal static string LogConfigDefaultRecordToolTipText {
            get {
                return ResourceManager.GetString("LogConfigDefaultRecordToolTipText", resourceCulture);
            }
        }
        
        internal static string LogConfigDescription {
            get {
                return ResourceManager.GetString("LogConfigDescription", resourceCulture);
            }
        }
        
        internal static string LogConfigDescriptionToolTipText {
            get {
                return ResourceManager.GetString("LogConfigDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string LogConfigDestinationTypeToolTipText {
            get {
                return ResourceManager.GetString("LogConfigDestinationTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string LogConfigEnabledToolTipText {
            get {
                return ResourceManager.GetString("LogConfigEnabledToolTipText", resourceCulture);
            }
        }
        
        internal static string LogConfigEventClassesToolTipText {
            get {
                return ResourceManager.GetString("LogConfigEventClassesToolTipText", resourceCulture);
            }
        }
        
        internal static string LogConfigGUIDToolTipText {
            get {
                return ResourceManager.GetString("LogConfigGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string LogConfigLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("LogConfigLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        internal static string LogConfigLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("LogConfigLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string LogConfigMessageTypeToolTipText {
            get {
                return ResourceManager.GetString("LogConfigMessageTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string LogConfigNameFormatToolTipText {
            get {
                return ResourceManager.GetString("LogConfigNameFormatToolTipText", resourceCulture);
            }
        }
        
        internal static string LogConfigNameToolTipText {
            get {
                return ResourceManager.GetString("LogConfigNameToolTipText", resourceCulture);
            }
        }
        
        internal static string LogConfigObjectIDToolTipText {
            get {
                return ResourceManager.GetString("LogConfigObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string LogConfigPathToolTipText {
            get {
                return ResourceManager.GetString("LogConfigPathToolTipText", resourceCulture);
            }
        }
        
        internal static string LogConfigProtectedToolTipText {
            get {
                return ResourceManager.GetString("LogConfigProtectedToolTipText", resourceCulture);
            }
        }
        
        internal static string LogConfigServerNameToolTipText {
            get {
                return ResourceManager.GetString("LogConfigServerNameToolTipText", resourceCulture);
            }
        }
        
        internal static string LogConfigSizeLimitToolTipText {
            get {
                return ResourceManager.GetString("LogConfigSizeLimitToolTipText", resourceCulture);
            }
        }
        
        internal static string LogConfigStoredProcedureToolTipText {
            get {
                return ResourceManager.GetString("LogConfigStoredProcedureToolTipText", resourceCulture);
            }
        }
        
        internal static string LogConfigTableNameToolTipText {
            get {
                return ResourceManager.GetString("LogConfigTableNameToolTipText", resourceCulture);
            }
        }
        
        internal static string LogConfigTemplateToolTipText {
            get {
                return ResourceManager.GetString("LogConfigTemplateToolTipText", resourceCulture);
            }
        }
        
        internal static string LogConfigValidation {
            get {
                return ResourceManager.GetString("LogConfigValidation", resourceCulture);
            }
        }
        
        internal static string LogDatabaseBackupMissingDataFile {
            get {
                return ResourceManager.GetString("LogDatabaseBackupMissingDataFile", resourceCulture);
            }
        }
        
        internal static string LogFile {
            get {
                return ResourceManager.GetString("LogFile", resourceCulture);
            }
        }
        
        internal static string LOGGED_IN {
            get {
                return ResourceManager.GetString("LOGGED_IN", resourceCulture);
            }
        }
        
        internal static string LOGGED_OUT {
            get {
                return ResourceManager.GetString("LOGGED_OUT", resourceCulture);
            }
        }
        
        internal static string LoggedInOperatorName {
            get {
                return ResourceManager.GetString("LoggedInOperatorName", resourceCulture);
            }
        }
        
        internal static string LoggedState {
            get {
                return ResourceManager.GetString("LoggedState", resourceCulture);
            }
        }
        
        internal static string Logical1 {
            get {
                return ResourceManager.GetString("Logical1", resourceCulture);
            }
        }
        
        internal static string Logical2 {
            get {
                return ResourceManager.GetString("Logical2", resourceCulture);
            }
        }
        
        internal static string LogMessageFormat {
            get {
                return ResourceManager.GetString("LogMessageFormat", resourceCulture);
            }
        }
        
        internal static string LogMessageFormatAssemblyPathToolTipText {
            get {
                return ResourceManager.GetString("LogMessageFormatAssemblyPathToolTipText", resourceCulture);
            }
        }
        
        internal static string LogMessageFormatConfigureOptionsToolTipText {
            get {
                return ResourceManager.GetString("LogMessageFormatConfigureOptionsToolTipText", resourceCulture);
            }
        }
        
        internal static string LogMessageFormatDescription {
            get {
                return ResourceManager.GetString("LogMessageFormatDescription", resourceCulture);
            }
        }
        
        internal static string LogMessageFormatDescriptionToolTipText {
            get {
                return ResourceManager.GetString("LogMessageFormatDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string LogMessageFormatEnabledToolTipText {
            get {
                return ResourceManager.GetString("LogMessageFormatEnabledToolTipText", resourceCulture);
            }
        }
        
        internal static string LogMessageFormatFormatStringToolTipText {
            get {
                return ResourceManager.GetString("LogMessageFormatFormatStringToolTipText", resourceCulture);
            }
        }
        
        internal static string LogMessageFormatGUIDToolTipText {
            get {
                return ResourceManager.GetString("LogMessageFormatGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string LogMessageFormatLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("LogMessageFormatLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string LogMessageFormatMessageOptionsToolTipText {
            get {
                return ResourceManager.GetString("LogMessageFormatMessageOptionsToolTipText", resourceCulture);
            }
        }
        
        internal static string LogMessageFormatMessageTypeToolTipText {
            get {
                return ResourceManager.GetString("LogMessageFormatMessageTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string LogMessageFormatObjectIDToolTipText {
            get {
                return ResourceManager.GetString("LogMessageFormatObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string LogMessageFormatOptionIDToolTipText {
            get {
                return ResourceManager.GetString("LogMessageFormatOptionIDToolTipText", resourceCulture);
            }
        }
        
        internal static string LogMessageFormatProtectedToolTipText {
            get {
                return ResourceManager.GetString("LogMessageFormatProtectedToolTipText", resourceCulture);
            }
        }
        
        internal static string LogMessageFormatResourceAssemblyToolTipText {
            get {
                return ResourceManager.GetString("LogMessageFormatResourceAssemblyToolTipText", resourceCulture);
            }
        }
        
        internal static string LogMessageFormatResourceNameToolTipText {
            get {
                return ResourceManager.GetString("LogMessageFormatResourceNameToolTipText", resourceCulture);
            }
        }
        
        internal static string LogMessageFormatTemplateToolTipText {
            get {
                return ResourceManager.GetString("LogMessageFormatTemplateToolTipText", resourceCulture);
            }
        }
        
        internal static string LogMessageFormatValidation {
            get {
                return ResourceManager.GetString("LogMessageFormatValidation", resourceCulture);
            }
        }
    }
}
