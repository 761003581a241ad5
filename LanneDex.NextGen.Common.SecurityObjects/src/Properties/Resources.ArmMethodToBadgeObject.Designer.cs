namespace LanneDex.NextGen.Common.SecurityObjects.Properties {
    using System;
    
    
    internal partial class Resources {
        
        internal static string ArmMethod_ActiveInputClearanceAndPersonnelGroup {
            get {
                return ResourceManager.GetString("ArmMethod_ActiveInputClearanceAndPersonnelGroup", resourceCulture);
            }
        }
        
        internal static string ArmMethod_KeyPressAndClearance {
            get {
                return ResourceManager.GetString("ArmMethod_KeyPressAndClearance", resourceCulture);
            }
        }
        
        internal static string ArmMethod_KeyPressClearanceAndPersonnelGroup {
            get {
                return ResourceManager.GetString("ArmMethod_KeyPressClearanceAndPersonnelGroup", resourceCulture);
            }
        }
        
        internal static string ArmMethod_None {
            get {
                return ResourceManager.GetString("ArmMethod_None", resourceCulture);
            }
        }
        
        internal static string ArmMethod_Unknown {
            get {
                return ResourceManager.GetString("ArmMethod_Unknown", resourceCulture);
            }
        }
        
        internal static string ArmPersonnelGroupID {
            get {
                return ResourceManager.GetString("ArmPersonnelGroupID", resourceCulture);
            }
        }
        
        internal static string ArmPersonnelGroupObjectKey {
            get {
                return ResourceManager.GetString("ArmPersonnelGroupObjectKey", resourceCulture);
            }
        }
        
        internal static string ArmScheduleID {
            get {
                return ResourceManager.GetString("ArmScheduleID", resourceCulture);
            }
        }
        
        internal static string Aspect {
            get {
                return ResourceManager.GetString("Aspect", resourceCulture);
            }
        }
        
        internal static string AspectH {
            get {
                return ResourceManager.GetString("AspectH", resourceCulture);
            }
        }
        
        internal static string AspectV {
            get {
                return ResourceManager.GetString("AspectV", resourceCulture);
            }
        }
        
        internal static string AssemblyPath {
            get {
                return ResourceManager.GetString("AssemblyPath", resourceCulture);
            }
        }
        
        internal static string Assigned {
            get {
                return ResourceManager.GetString("Assigned", resourceCulture);
            }
        }
        
        internal static string AssignedToPersonnelName {
            get {
                return ResourceManager.GetString("AssignedToPersonnelName", resourceCulture);
            }
        }
        
        internal static string AssignRandomCardNumber {
            get {
                return ResourceManager.GetString("AssignRandomCardNumber", resourceCulture);
            }
        }
        
        internal static string AssignRandomCardNumberToolTipText {
            get {
                return ResourceManager.GetString("AssignRandomCardNumberToolTipText", resourceCulture);
            }
        }
        
        internal static string AssignViaAccessMgmtPortalOnly {
            get {
                return ResourceManager.GetString("AssignViaAccessMgmtPortalOnly", resourceCulture);
            }
        }
        
        internal static string AssignViaAccessMgmtPortalOnlyToolTipText {
            get {
                return ResourceManager.GetString("AssignViaAccessMgmtPortalOnlyToolTipText", resourceCulture);
            }
        }
        
        internal static string AssociatedReader {
            get {
                return ResourceManager.GetString("AssociatedReader", resourceCulture);
            }
        }
        
        internal static string AssociationCategory {
            get {
                return ResourceManager.GetString("AssociationCategory", resourceCulture);
            }
        }
        
        internal static string Attribute {
            get {
                return ResourceManager.GetString("Attribute", resourceCulture);
            }
        }
        
        internal static string Audit {
            get {
                return ResourceManager.GetString("Audit", resourceCulture);
            }
        }
        
        internal static string AuditClassTypes_Clearance {
            get {
                return ResourceManager.GetString("AuditClassTypes_Clearance", resourceCulture);
            }
        }
        
        internal static string AuditClassTypes_Credential {
            get {
                return ResourceManager.GetString("AuditClassTypes_Credential", resourceCulture);
            }
        }
        
        internal static string AuditClassTypes_Door {
            get {
                return ResourceManager.GetString("AuditClassTypes_Door", resourceCulture);
            }
        }
        
        internal static string AuditClassTypes_DoorGroup {
            get {
                return ResourceManager.GetString("AuditClassTypes_DoorGroup", resourceCulture);
            }
        }
        
        internal static string AuditClassTypes_DoorGroupMember {
            get {
                return ResourceManager.GetString("AuditClassTypes_DoorGroupMember", resourceCulture);
            }
        }
        
        internal static string AuditClassTypes_Personnel {
            get {
                return ResourceManager.GetString("AuditClassTypes_Personnel", resourceCulture);
            }
        }
        
        internal static string AuditClassTypes_PersonnelCredentialPair {
            get {
                return ResourceManager.GetString("AuditClassTypes_PersonnelCredentialPair", resourceCulture);
            }
        }
        
        internal static string AuditClassTypes_Reader {
            get {
                return ResourceManager.GetString("AuditClassTypes_Reader", resourceCulture);
            }
        }
        
        internal static string AuditClassTypes_Schedule {
            get {
                return ResourceManager.GetString("AuditClassTypes_Schedule", resourceCulture);
            }
        }
        
        internal static string AuditClassTypes_ScheduleItem {
            get {
                return ResourceManager.GetString("AuditClassTypes_ScheduleItem", resourceCulture);
            }
        }
        
        internal static string AuditClassTypes_Unknown {
            get {
                return ResourceManager.GetString("AuditClassTypes_Unknown", resourceCulture);
            }
        }
        
        internal static string AuditedAreaManagerCountStatusToolTipText {
            get {
                return ResourceManager.GetString("AuditedAreaManagerCountStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string AuditedConditionalAdmitCountStatus {
            get {
                return ResourceManager.GetString("AuditedConditionalAdmitCountStatus", resourceCulture);
            }
        }
        
        internal static string AuditedConditionallyAdmittedCountStatusToolTipText {
            get {
                return ResourceManager.GetString("AuditedConditionallyAdmittedCountStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string AuditedDynamicAreaManagerCountStatus {
            get {
                return ResourceManager.GetString("AuditedDynamicAreaManagerCountStatus", resourceCulture);
            }
        }
        
        internal static string AuditedEscortCountStatus {
            get {
                return ResourceManager.GetString("AuditedEscortCountStatus", resourceCulture);
            }
        }
        
        internal static string AuditedManagedPersonnelCountStatus {
            get {
                return ResourceManager.GetString("AuditedManagedPersonnelCountStatus", resourceCulture);
            }
        }
        
        internal static string AuditedManagedPersonnelCountStatusToolTipText {
            get {
                return ResourceManager.GetString("AuditedManagedPersonnelCountStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string AuditedSuperviseeCountStatus {
            get {
                return ResourceManager.GetString("AuditedSuperviseeCountStatus", resourceCulture);
            }
        }
        
        internal static string AuditedSupervisorCountStatus {
            get {
                return ResourceManager.GetString("AuditedSupervisorCountStatus", resourceCulture);
            }
        }
        
        internal static string AuditedVisitorCountStatus {
            get {
                return ResourceManager.GetString("AuditedVisitorCountStatus", resourceCulture);
            }
        }
        
        internal static string AuditLogDescription {
            get {
                return ResourceManager.GetString("AuditLogDescription", resourceCulture);
            }
        }
        
        internal static string AuditLogMessageTypeHelpKeyword {
            get {
                return ResourceManager.GetString("AuditLogMessageTypeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string AuditLogMessageTypeHelpText {
            get {
                return ResourceManager.GetString("AuditLogMessageTypeHelpText", resourceCulture);
            }
        }
        
        internal static string AuditLogMessageTypesToolTipText {
            get {
                return ResourceManager.GetString("AuditLogMessageTypesToolTipText", resourceCulture);
            }
        }
        
        internal static string AuditLogMessageTypeToolTipText {
            get {
                return ResourceManager.GetString("AuditLogMessageTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string AuditLogObjectNameHelpKeyword {
            get {
                return ResourceManager.GetString("AuditLogObjectNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string AuditLogObjectNameHelpText {
            get {
                return ResourceManager.GetString("AuditLogObjectNameHelpText", resourceCulture);
            }
        }
        
        internal static string AuditLogObjectNameToolTipText {
            get {
                return ResourceManager.GetString("AuditLogObjectNameToolTipText", resourceCulture);
            }
        }
        
        internal static string AuditLogOperatorNameHelpKeyword {
            get {
                return ResourceManager.GetString("AuditLogOperatorNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string AuditLogOperatorNameHelpText {
            get {
                return ResourceManager.GetString("AuditLogOperatorNameHelpText", resourceCulture);
            }
        }
        
        internal static string AuditLogOperatorNameToolTipText {
            get {
                return ResourceManager.GetString("AuditLogOperatorNameToolTipText", resourceCulture);
            }
        }
        
        internal static string AuditLogServerNameHelpKeyword {
            get {
                return ResourceManager.GetString("AuditLogServerNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string AuditLogServerNameHelpText {
            get {
                return ResourceManager.GetString("AuditLogServerNameHelpText", resourceCulture);
            }
        }
        
        internal static string AuditLogServerNameToolTipText {
            get {
                return ResourceManager.GetString("AuditLogServerNameToolTipText", resourceCulture);
            }
        }
        
        internal static string AuditLogServerUTCHelpKeyword {
            get {
                return ResourceManager.GetString("AuditLogServerUTCHelpKeyword", resourceCulture);
            }
        }
        
        internal static string AuditLogServerUTCHelpText {
            get {
                return ResourceManager.GetString("AuditLogServerUTCHelpText", resourceCulture);
            }
        }
        
        internal static string AuditLogServerUTCToolTipText {
            get {
                return ResourceManager.GetString("AuditLogServerUTCToolTipText", resourceCulture);
            }
        }
        
        internal static string AuditLogXmlMessageHelpKeyword {
            get {
                return ResourceManager.GetString("AuditLogXmlMessageHelpKeyword", resourceCulture);
            }
        }
        
        internal static string AuditLogXmlMessageHelpText {
            get {
                return ResourceManager.GetString("AuditLogXmlMessageHelpText", resourceCulture);
            }
        }
        
        internal static string AuditLogXmlMessageToolTipText {
            get {
                return ResourceManager.GetString("AuditLogXmlMessageToolTipText", resourceCulture);
            }
        }
        
        internal static string AudittedUserCountStatus {
            get {
                return ResourceManager.GetString("AudittedUserCountStatus", resourceCulture);
            }
        }
        
        internal static string AuditVolumeSize {
            get {
                return ResourceManager.GetString("AuditVolumeSize", resourceCulture);
            }
        }
        
        internal static string AuthenticationRequired {
            get {
                return ResourceManager.GetString("AuthenticationRequired", resourceCulture);
            }
        }
        
        internal static string AuthorityName {
            get {
                return ResourceManager.GetString("AuthorityName", resourceCulture);
            }
        }
        
        internal static string AuthorityNameToolTipText {
            get {
                return ResourceManager.GetString("AuthorityNameToolTipText", resourceCulture);
            }
        }
        
        internal static string AutoAccept {
            get {
                return ResourceManager.GetString("AutoAccept", resourceCulture);
            }
        }
        
        internal static string AutoACMReset {
            get {
                return ResourceManager.GetString("AutoACMReset", resourceCulture);
            }
        }
        
        internal static string AutoDimTimeout_T10Minutes {
            get {
                return ResourceManager.GetString("AutoDimTimeout_T10Minutes", resourceCulture);
            }
        }
        
        internal static string AutoDimTimeout_T2Minutes {
            get {
                return ResourceManager.GetString("AutoDimTimeout_T2Minutes", resourceCulture);
            }
        }
        
        internal static string AutoDimTimeout_T30Minutes {
            get {
                return ResourceManager.GetString("AutoDimTimeout_T30Minutes", resourceCulture);
            }
        }
        
        internal static string AutoDimTimeout_T30Seconds {
            get {
                return ResourceManager.GetString("AutoDimTimeout_T30Seconds", resourceCulture);
            }
        }
        
        internal static string AutoDimTimeout_T5Seconds {
            get {
                return ResourceManager.GetString("AutoDimTimeout_T5Seconds", resourceCulture);
            }
        }
        
        internal static string AutoDimTimeout_TNoDimming {
            get {
                return ResourceManager.GetString("AutoDimTimeout_TNoDimming", resourceCulture);
            }
        }
        
        internal static string AutoDownloadPanel {
            get {
                return ResourceManager.GetString("AutoDownloadPanel", resourceCulture);
            }
        }
        
        internal static string AutoExpirationDays {
            get {
                return ResourceManager.GetString("AutoExpirationDays", resourceCulture);
            }
        }
        
        internal static string AutoExpireDays {
            get {
                return ResourceManager.GetString("AutoExpireDays", resourceCulture);
            }
        }
        
        internal static string AutoGenPersonID {
            get {
                return ResourceManager.GetString("AutoGenPersonID", resourceCulture);
            }
        }
        
        internal static string AutoIncrementCardNumber {
            get {
                return ResourceManager.GetString("AutoIncrementCardNumber", resourceCulture);
            }
        }
        
        internal static string AutoIncrementCardNumberStart {
            get {
                return ResourceManager.GetString("AutoIncrementCardNumberStart", resourceCulture);
            }
        }
        
        internal static string AutoIncrementIssueCode {
            get {
                return ResourceManager.GetString("AutoIncrementIssueCode", resourceCulture);
            }
        }
        
        internal static string AutomaticDoorUnlockControl {
            get {
                return ResourceManager.GetString("AutomaticDoorUnlockControl", resourceCulture);
            }
        }
        
        internal static string AutomaticDownloadFlag {
            get {
                return ResourceManager.GetString("AutomaticDownloadFlag", resourceCulture);
            }
        }
        
        internal static string AutoRequestName {
            get {
                return ResourceManager.GetString("AutoRequestName", resourceCulture);
            }
        }
        
        internal static string AutoRequestShortName {
            get {
                return ResourceManager.GetString("AutoRequestShortName", resourceCulture);
            }
        }
        
        internal static string AutoSignCertificateNonFips {
            get {
                return ResourceManager.GetString("AutoSignCertificateNonFips", resourceCulture);
            }
        }
        
        internal static string AuxCommFailureID {
            get {
                return ResourceManager.GetString("AuxCommFailureID", resourceCulture);
            }
        }
        
        internal static string AuxTamperInputID {
            get {
                return ResourceManager.GetString("AuxTamperInputID", resourceCulture);
            }
        }
        
        internal static string AvailableAddresses {
            get {
                return ResourceManager.GetString("AvailableAddresses", resourceCulture);
            }
        }
        
        internal static string AvailableDatabaseRAMSizeStatus {
            get {
                return ResourceManager.GetString("AvailableDatabaseRAMSizeStatus", resourceCulture);
            }
        }
        
        internal static string AvailableIPAddresses {
            get {
                return ResourceManager.GetString("AvailableIPAddresses", resourceCulture);
            }
        }
        
        internal static string AvailableProgramRAMSizeStatus {
            get {
                return ResourceManager.GetString("AvailableProgramRAMSizeStatus", resourceCulture);
            }
        }
        
        internal static string AvailableRAMSizeStatus {
            get {
                return ResourceManager.GetString("AvailableRAMSizeStatus", resourceCulture);
            }
        }
        
        internal static string BackColor {
            get {
                return ResourceManager.GetString("BackColor", resourceCulture);
            }
        }
        
        internal static string BackgroundDetect {
            get {
                return ResourceManager.GetString("BackgroundDetect", resourceCulture);
            }
        }
        
        internal static string BackupImageVersionStatus {
            get {
                return ResourceManager.GetString("BackupImageVersionStatus", resourceCulture);
            }
        }
        
        internal static string BackupSystemToolDescription {
            get {
                return ResourceManager.GetString("BackupSystemToolDescription", resourceCulture);
            }
        }
        
        internal static string BackupSystemToolDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("BackupSystemToolDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        internal static string BackupSystemToolDescriptionHelpText {
            get {
                return ResourceManager.GetString("BackupSystemToolDescriptionHelpText", resourceCulture);
            }
        }
        
        internal static string BackupSystemToolDescriptionToolTipText {
            get {
                return ResourceManager.GetString("BackupSystemToolDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string BadAccessMethod {
            get {
                return ResourceManager.GetString("BadAccessMethod", resourceCulture);
            }
        }
        
        internal static string BadBaudRate {
            get {
                return ResourceManager.GetString("BadBaudRate", resourceCulture);
            }
        }
        
        internal static string BadControllerClassType {
            get {
                return ResourceManager.GetString("BadControllerClassType", resourceCulture);
            }
        }
        
        internal static string BadControllerSetForElevatorParent {
            get {
                return ResourceManager.GetString("BadControllerSetForElevatorParent", resourceCulture);
            }
        }
        
        internal static string BadDoorSideValue {
            get {
                return ResourceManager.GetString("BadDoorSideValue", resourceCulture);
            }
        }
        
        internal static string BadgeColumns {
            get {
                return ResourceManager.GetString("BadgeColumns", resourceCulture);
            }
        }
        
        internal static string BadgeDesignName {
            get {
                return ResourceManager.GetString("BadgeDesignName", resourceCulture);
            }
        }
        
        internal static string BadgeFrontBGColor {
            get {
                return ResourceManager.GetString("BadgeFrontBGColor", resourceCulture);
            }
        }
        
        internal static string BadgeFrontImageFit {
            get {
                return ResourceManager.GetString("BadgeFrontImageFit", resourceCulture);
            }
        }
        
        internal static string BadgeFrontImageGhostValue {
            get {
                return ResourceManager.GetString("BadgeFrontImageGhostValue", resourceCulture);
            }
        }
        
        internal static string BadgeFrontImagePath {
            get {
                return ResourceManager.GetString("BadgeFrontImagePath", resourceCulture);
            }
        }
        
        internal static string BadgeFrontImagePrint {
            get {
                return ResourceManager.GetString("BadgeFrontImagePrint", resourceCulture);
            }
        }
        
        internal static string BadgeHeight {
            get {
                return ResourceManager.GetString("BadgeHeight", resourceCulture);
            }
        }
        
        internal static string BadgeLayout {
            get {
                return ResourceManager.GetString("BadgeLayout", resourceCulture);
            }
        }
        
        internal static string BadgeLayoutBadgeFrontBGColorToolTipText {
            get {
                return ResourceManager.GetString("BadgeLayoutBadgeFrontBGColorToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeLayoutBadgeFrontImageFitToolTipText {
            get {
                return ResourceManager.GetString("BadgeLayoutBadgeFrontImageFitToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeLayoutBadgeFrontImageGhostValueToolTipText {
            get {
                return ResourceManager.GetString("BadgeLayoutBadgeFrontImageGhostValueToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeLayoutBadgeFrontImagePathToolTipText {
            get {
                return ResourceManager.GetString("BadgeLayoutBadgeFrontImagePathToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeLayoutBadgeFrontImagePrintToolTipText {
            get {
                return ResourceManager.GetString("BadgeLayoutBadgeFrontImagePrintToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeLayoutBadgeHeightToolTipText {
            get {
                return ResourceManager.GetString("BadgeLayoutBadgeHeightToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeLayoutBadgeMag1ContentsToolTipText {
            get {
                return ResourceManager.GetString("BadgeLayoutBadgeMag1ContentsToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeLayoutBadgeMag1EncodeToolTipText {
            get {
                return ResourceManager.GetString("BadgeLayoutBadgeMag1EncodeToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeLayoutBadgeMag2ContentsToolTipText {
            get {
                return ResourceManager.GetString("BadgeLayoutBadgeMag2ContentsToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeLayoutBadgeMag2EncodeToolTipText {
            get {
                return ResourceManager.GetString("BadgeLayoutBadgeMag2EncodeToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeLayoutBadgeMag3ContentsToolTipText {
            get {
                return ResourceManager.GetString("BadgeLayoutBadgeMag3ContentsToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeLayoutBadgeMag3EncodeToolTipText {
            get {
                return ResourceManager.GetString("BadgeLayoutBadgeMag3EncodeToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeLayoutBadgeMagOrientationToolTipText {
            get {
                return ResourceManager.GetString("BadgeLayoutBadgeMagOrientationToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeLayoutBadgeNbrSidesToolTipText {
            get {
                return ResourceManager.GetString("BadgeLayoutBadgeNbrSidesToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeLayoutBadgeOrientationToolTipText {
            get {
                return ResourceManager.GetString("BadgeLayoutBadgeOrientationToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeLayoutBadgeRearBGColorToolTipText {
            get {
                return ResourceManager.GetString("BadgeLayoutBadgeRearBGColorToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeLayoutBadgeRearImageFitToolTipText {
            get {
                return ResourceManager.GetString("BadgeLayoutBadgeRearImageFitToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeLayoutBadgeRearImageGhostValueToolTipText {
            get {
                return ResourceManager.GetString("BadgeLayoutBadgeRearImageGhostValueToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeLayoutBadgeRearImagePathToolTipText {
            get {
                return ResourceManager.GetString("BadgeLayoutBadgeRearImagePathToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeLayoutBadgeRearImagePrintToolTipText {
            get {
                return ResourceManager.GetString("BadgeLayoutBadgeRearImagePrintToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeLayoutBadgeScaleToolTipText {
            get {
                return ResourceManager.GetString("BadgeLayoutBadgeScaleToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeLayoutBadgeScreenDPI_XToolTipText {
            get {
                return ResourceManager.GetString("BadgeLayoutBadgeScreenDPI_XToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeLayoutBadgeScreenDPI_YToolTipText {
            get {
                return ResourceManager.GetString("BadgeLayoutBadgeScreenDPI_YToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeLayoutBadgeWidthToolTipText {
            get {
                return ResourceManager.GetString("BadgeLayoutBadgeWidthToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeLayoutCardFormatID1ToolTipText {
            get {
                return ResourceManager.GetString("BadgeLayoutCardFormatID1ToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeLayoutCardFormatID2ToolTipText {
            get {
                return ResourceManager.GetString("BadgeLayoutCardFormatID2ToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeLayoutCardFormatID3ToolTipText {
            get {
                return ResourceManager.GetString("BadgeLayoutCardFormatID3ToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeLayoutDescription {
            get {
                return ResourceManager.GetString("BadgeLayoutDescription", resourceCulture);
            }
        }
        
        internal static string BadgeLayoutDescriptionToolTipText {
            get {
                return ResourceManager.GetString("BadgeLayoutDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeLayoutDesignIdToolTipText {
            get {
                return ResourceManager.GetString("BadgeLayoutDesignIdToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeLayoutDesignNameToolTipText {
            get {
                return ResourceManager.GetString("BadgeLayoutDesignNameToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeLayoutGUIDToolTipText {
            get {
                return ResourceManager.GetString("BadgeLayoutGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeLayoutId {
            get {
                return ResourceManager.GetString("BadgeLayoutId", resourceCulture);
            }
        }
        
        internal static string BadgeLayoutKey {
            get {
                return ResourceManager.GetString("BadgeLayoutKey", resourceCulture);
            }
        }
        
        internal static string BadgeLayoutLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("BadgeLayoutLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeLayoutLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("BadgeLayoutLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeLayoutNameToolTipText {
            get {
                return ResourceManager.GetString("BadgeLayoutNameToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeLayoutObjectIDToolTipText {
            get {
                return ResourceManager.GetString("BadgeLayoutObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeLayoutPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("BadgeLayoutPartitionIDToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeLayoutProtectedToolTipText {
            get {
                return ResourceManager.GetString("BadgeLayoutProtectedToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeLayoutTemplateToolTipText {
            get {
                return ResourceManager.GetString("BadgeLayoutTemplateToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeMag1Contents {
            get {
                return ResourceManager.GetString("BadgeMag1Contents", resourceCulture);
            }
        }
        
        internal static string BadgeMag1Encode {
            get {
                return ResourceManager.GetString("BadgeMag1Encode", resourceCulture);
            }
        }
        
        internal static string BadgeMag2Contents {
            get {
                return ResourceManager.GetString("BadgeMag2Contents", resourceCulture);
            }
        }
        
        internal static string BadgeMag2Encode {
            get {
                return ResourceManager.GetString("BadgeMag2Encode", resourceCulture);
            }
        }
        
        internal static string BadgeMag3Contents {
            get {
                return ResourceManager.GetString("BadgeMag3Contents", resourceCulture);
            }
        }
        
        internal static string BadgeMag3Encode {
            get {
                return ResourceManager.GetString("BadgeMag3Encode", resourceCulture);
            }
        }
        
        internal static string BadgeMagOrientation {
            get {
                return ResourceManager.GetString("BadgeMagOrientation", resourceCulture);
            }
        }
        
        internal static string BadgeName {
            get {
                return ResourceManager.GetString("BadgeName", resourceCulture);
            }
        }
        
        internal static string BadgeNbrSides {
            get {
                return ResourceManager.GetString("BadgeNbrSides", resourceCulture);
            }
        }
        
        internal static string BadgeObjectAspectHToolTipText {
            get {
                return ResourceManager.GetString("BadgeObjectAspectHToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeObjectAspectToolTipText {
            get {
                return ResourceManager.GetString("BadgeObjectAspectToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeObjectAspectVToolTipText {
            get {
                return ResourceManager.GetString("BadgeObjectAspectVToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeObjectBackColorToolTipText {
            get {
                return ResourceManager.GetString("BadgeObjectBackColorToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeObjectBackgroundDetectToolTipText {
            get {
                return ResourceManager.GetString("BadgeObjectBackgroundDetectToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeObjectBCBGModeToolTipText {
            get {
                return ResourceManager.GetString("BadgeObjectBCBGModeToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeObjectBCCaptionAlignmentToolTipText {
            get {
                return ResourceManager.GetString("BadgeObjectBCCaptionAlignmentToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeObjectBCCaptionFontBoldToolTipText {
            get {
                return ResourceManager.GetString("BadgeObjectBCCaptionFontBoldToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeObjectBCCaptionFontItalicToolTipText {
            get {
                return ResourceManager.GetString("BadgeObjectBCCaptionFontItalicToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeObjectBCCaptionFontNameToolTipText {
            get {
                return ResourceManager.GetString("BadgeObjectBCCaptionFontNameToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeObjectBCCaptionFontSizeToolTipText {
            get {
                return ResourceManager.GetString("BadgeObjectBCCaptionFontSizeToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeObjectBCCaptionFontUnderlineToolTipText {
            get {
                return ResourceManager.GetString("BadgeObjectBCCaptionFontUnderlineToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeObjectBCCaptionSourceToolTipText {
            get {
                return ResourceManager.GetString("BadgeObjectBCCaptionSourceToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeObjectBCCaptionTextColorToolTipText {
            get {
                return ResourceManager.GetString("BadgeObjectBCCaptionTextColorToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeObjectBCColorBGToolTipText {
            get {
                return ResourceManager.GetString("BadgeObjectBCColorBGToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeObjectBCColorFGToolTipText {
            get {
                return ResourceManager.GetString("BadgeObjectBCColorFGToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeObjectBCDataFieldToolTipText {
            get {
                return ResourceManager.GetString("BadgeObjectBCDataFieldToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeObjectBCDataToolTipText {
            get {
                return ResourceManager.GetString("BadgeObjectBCDataToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeObjectBCHasCaptionToolTipText {
            get {
                return ResourceManager.GetString("BadgeObjectBCHasCaptionToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeObjectBCHeightToolTipText {
            get {
                return ResourceManager.GetString("BadgeObjectBCHeightToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeObjectBCMagPctToolTipText {
            get {
                return ResourceManager.GetString("BadgeObjectBCMagPctToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeObjectBCMaskResinBlackToolTipText {
            get {
                return ResourceManager.GetString("BadgeObjectBCMaskResinBlackToolTipText", resourceCulture);
            }
        }
        
        internal static string BadgeObjectBCSymbologyToolTipText {
            get {
                return ResourceManager.GetString("BadgeObjectBCSymbologyToolTipText", resourceCulture);
            }
        }
    }
}
