namespace LanneDex.NextGen.Common.SecurityObjects.Properties
{
    internal partial class Resources
    {
        internal static string PersonnelDoorViewDoorIDToolTipText
        {
            get { return ResourceManager.GetString("PersonnelDoorViewDoorIDToolTipText", resourceCulture); }
        }

        internal static string PersonnelDoorViewExpirationDateToolTipText
        {
            get { return ResourceManager.GetString("PersonnelDoorViewExpirationDateToolTipText", resourceCulture); }
        }

        internal static string PersonnelDoorViewUseActivationDateToolTipText
        {
            get { return ResourceManager.GetString("PersonnelDoorViewUseActivationDateToolTipText", resourceCulture); }
        }

        internal static string PersonnelDoorViewUseExpirationDateToolTipText
        {
            get { return ResourceManager.GetString("PersonnelDoorViewUseExpirationDateToolTipText", resourceCulture); }
        }

        internal static string PersonnelDoumentPairNotReplicated
        {
            get { return ResourceManager.GetString("PersonnelDoumentPairNotReplicated", resourceCulture); }
        }

        internal static string PersonnelEmailAddressBadFormat
        {
            get { return ResourceManager.GetString("PersonnelEmailAddressBadFormat", resourceCulture); }
        }

        internal static string PersonnelEmailAddressHostDuplicate
        {
            get { return ResourceManager.GetString("PersonnelEmailAddressHostDuplicate", resourceCulture); }
        }

        internal static string PersonnelEmailAddressIllegalChars
        {
            get { return ResourceManager.GetString("PersonnelEmailAddressIllegalChars", resourceCulture); }
        }

        internal static string PersonnelEmailAddressToolTipText
        {
            get { return ResourceManager.GetString("PersonnelEmailAddressToolTipText", resourceCulture); }
        }

        internal static string PersonnelEmailAddressVisitorDuplicate
        {
            get { return ResourceManager.GetString("PersonnelEmailAddressVisitorDuplicate", resourceCulture); }
        }

        internal static string PersonnelEnableForBLEToolTipText
        {
            get { return ResourceManager.GetString("PersonnelEnableForBLEToolTipText", resourceCulture); }
        }

        internal static string PersonnelEnableMobileAlertToolTipText
        {
            get { return ResourceManager.GetString("PersonnelEnableMobileAlertToolTipText", resourceCulture); }
        }

        internal static string PersonnelEnableMobileKeyToolTipText
        {
            get { return ResourceManager.GetString("PersonnelEnableMobileKeyToolTipText", resourceCulture); }
        }

        internal static string PersonnelEnrollDataCardSerialNumberToolTipText
        {
            get { return ResourceManager.GetString("PersonnelEnrollDataCardSerialNumberToolTipText", resourceCulture); }
        }

        internal static string PersonnelEnrollDataDescription
        {
            get { return ResourceManager.GetString("PersonnelEnrollDataDescription", resourceCulture); }
        }

        internal static string PersonnelEnrollDataObjectIDToolTipText
        {
            get { return ResourceManager.GetString("PersonnelEnrollDataObjectIDToolTipText", resourceCulture); }
        }

        internal static string PersonnelEscortOptionToolTipText
        {
            get { return ResourceManager.GetString("PersonnelEscortOptionToolTipText", resourceCulture); }
        }

        internal static string PersonnelFastDownloadPort
        {
            get { return ResourceManager.GetString("PersonnelFastDownloadPort", resourceCulture); }
        }

        internal static string PersonnelFieldDefDescription
        {
            get { return ResourceManager.GetString("PersonnelFieldDefDescription", resourceCulture); }
        }

        internal static string PersonnelFieldDefFieldTypeToolTipText
        {
            get { return ResourceManager.GetString("PersonnelFieldDefFieldTypeToolTipText", resourceCulture); }
        }

        internal static string PersonnelFieldDefMandatoryToolTipText
        {
            get { return ResourceManager.GetString("PersonnelFieldDefMandatoryToolTipText", resourceCulture); }
        }

        internal static string PersonnelFieldDefNameToolTipText
        {
            get { return ResourceManager.GetString("PersonnelFieldDefNameToolTipText", resourceCulture); }
        }

        internal static string PersonnelFieldDefObjectIDToolTipText
        {
            get { return ResourceManager.GetString("PersonnelFieldDefObjectIDToolTipText", resourceCulture); }
        }

        internal static string PersonnelFieldListText
        {
            get { return ResourceManager.GetString("PersonnelFieldListText", resourceCulture); }
        }

        internal static string PersonnelFieldType_Character
        {
            get { return ResourceManager.GetString("PersonnelFieldType_Character", resourceCulture); }
        }

        internal static string PersonnelFieldType_Date
        {
            get { return ResourceManager.GetString("PersonnelFieldType_Date", resourceCulture); }
        }

        internal static string PersonnelFieldType_DateTime
        {
            get { return ResourceManager.GetString("PersonnelFieldType_DateTime", resourceCulture); }
        }

        internal static string PersonnelFieldType_Enumerated
        {
            get { return ResourceManager.GetString("PersonnelFieldType_Enumerated", resourceCulture); }
        }

        internal static string PersonnelFieldType_Integer
        {
            get { return ResourceManager.GetString("PersonnelFieldType_Integer", resourceCulture); }
        }

        internal static string PersonnelFieldType_Logical
        {
            get { return ResourceManager.GetString("PersonnelFieldType_Logical", resourceCulture); }
        }

        internal static string PersonnelFieldType_MultiLine
        {
            get { return ResourceManager.GetString("PersonnelFieldType_MultiLine", resourceCulture); }
        }

        internal static string PersonnelFieldType_Time
        {
            get { return ResourceManager.GetString("PersonnelFieldType_Time", resourceCulture); }
        }

        internal static string PersonnelFieldType_Unknown
        {
            get { return ResourceManager.GetString("PersonnelFieldType_Unknown", resourceCulture); }
        }

        internal static string PersonnelFirstNameHelpKeyword
        {
            get { return ResourceManager.GetString("PersonnelFirstNameHelpKeyword", resourceCulture); }
        }

        internal static string PersonnelFirstNameHelpText
        {
            get { return ResourceManager.GetString("PersonnelFirstNameHelpText", resourceCulture); }
        }

        internal static string PersonnelFirstNameToolTipText
        {
            get { return ResourceManager.GetString("PersonnelFirstNameToolTipText", resourceCulture); }
        }

        internal static string PersonnelGroupAccessLimited
        {
            get { return ResourceManager.GetString("PersonnelGroupAccessLimited", resourceCulture); }
        }

        internal static string PersonnelGroupCountAccess
        {
            get { return ResourceManager.GetString("PersonnelGroupCountAccess", resourceCulture); }
        }

        internal static string PersonnelGroupID
        {
            get { return ResourceManager.GetString("PersonnelGroupID", resourceCulture); }
        }

        internal static string PersonnelGroupLinkedToApprovalRule
        {
            get { return ResourceManager.GetString("PersonnelGroupLinkedToApprovalRule", resourceCulture); }
        }

        internal static string PersonnelGroupLinkedToGuardTourSchedule
        {
            get { return ResourceManager.GetString("PersonnelGroupLinkedToGuardTourSchedule", resourceCulture); }
        }

        internal static string PersonnelGroupObjectKey
        {
            get { return ResourceManager.GetString("PersonnelGroupObjectKey", resourceCulture); }
        }

        internal static string PersonnelGroupObjectKeyToolTipText
        {
            get { return ResourceManager.GetString("PersonnelGroupObjectKeyToolTipText", resourceCulture); }
        }

        internal static string PersonnelGuardTourLink
        {
            get { return ResourceManager.GetString("PersonnelGuardTourLink", resourceCulture); }
        }

        internal static string PersonnelGuardTourPairDescription
        {
            get { return ResourceManager.GetString("PersonnelGuardTourPairDescription", resourceCulture); }
        }

        internal static string PersonnelGuardTourPairMaxStopTimeToolTipText
        {
            get { return ResourceManager.GetString("PersonnelGuardTourPairMaxStopTimeToolTipText", resourceCulture); }
        }

        internal static string PersonnelGuardTourPairMaxTourTimeToolTipText
        {
            get { return ResourceManager.GetString("PersonnelGuardTourPairMaxTourTimeToolTipText", resourceCulture); }
        }

        internal static string PersonnelGuardTourPairMinStopTimeToolTipText
        {
            get { return ResourceManager.GetString("PersonnelGuardTourPairMinStopTimeToolTipText", resourceCulture); }
        }

        internal static string PersonnelGuardTourPairMinTourTimeToolTipText
        {
            get { return ResourceManager.GetString("PersonnelGuardTourPairMinTourTimeToolTipText", resourceCulture); }
        }

        internal static string PersonnelGuardTourPairOrderToolTipText
        {
            get { return ResourceManager.GetString("PersonnelGuardTourPairOrderToolTipText", resourceCulture); }
        }

        internal static string PersonnelGuardTourPairPersonnelIDToolTipText
        {
            get { return ResourceManager.GetString("PersonnelGuardTourPairPersonnelIDToolTipText", resourceCulture); }
        }

        internal static string PersonnelGuardTourPairRunAsRandomToolTipText
        {
            get { return ResourceManager.GetString("PersonnelGuardTourPairRunAsRandomToolTipText", resourceCulture); }
        }

        internal static string PersonnelGuardTourPairScheduleIDToolTipText
        {
            get { return ResourceManager.GetString("PersonnelGuardTourPairScheduleIDToolTipText", resourceCulture); }
        }

        internal static string PersonnelGuardTourPairTourIDToolTipText
        {
            get { return ResourceManager.GetString("PersonnelGuardTourPairTourIDToolTipText", resourceCulture); }
        }

        internal static string PersonnelGuardTourView
        {
            get { return ResourceManager.GetString("PersonnelGuardTourView", resourceCulture); }
        }

        internal static string PersonnelGUIDToolTipText
        {
            get { return ResourceManager.GetString("PersonnelGUIDToolTipText", resourceCulture); }
        }

        internal static string PersonnelID
        {
            get { return ResourceManager.GetString("PersonnelID", resourceCulture); }
        }

        internal static string PersonnelIDCannotChange
        {
            get { return ResourceManager.GetString("PersonnelIDCannotChange", resourceCulture); }
        }

        internal static string PersonnelIdentifier
        {
            get { return ResourceManager.GetString("PersonnelIdentifier", resourceCulture); }
        }

        internal static string PersonnelIdentityDuplicate
        {
            get { return ResourceManager.GetString("PersonnelIdentityDuplicate", resourceCulture); }
        }

        internal static string PersonnelIDNotZero
        {
            get { return ResourceManager.GetString("PersonnelIDNotZero", resourceCulture); }
        }

        internal static string PersonnelImages
        {
            get { return ResourceManager.GetString("PersonnelImages", resourceCulture); }
        }

        internal static string PersonnelImagesDescription
        {
            get { return ResourceManager.GetString("PersonnelImagesDescription", resourceCulture); }
        }

        internal static string PersonnelImagesImageIDToolTipText
        {
            get { return ResourceManager.GetString("PersonnelImagesImageIDToolTipText", resourceCulture); }
        }

        internal static string PersonnelImagesObjectIDToolTipText
        {
            get { return ResourceManager.GetString("PersonnelImagesObjectIDToolTipText", resourceCulture); }
        }

        internal static string PersonnelImagesPersonnelIDToolTipText
        {
            get { return ResourceManager.GetString("PersonnelImagesPersonnelIDToolTipText", resourceCulture); }
        }

        internal static string PersonnelImportConverter
        {
            get { return ResourceManager.GetString("PersonnelImportConverter", resourceCulture); }
        }

        internal static string PersonnelImportConverterDescription
        {
            get { return ResourceManager.GetString("PersonnelImportConverterDescription", resourceCulture); }
        }

        internal static string PersonnelImportedDecodedPINToolTipText
        {
            get { return ResourceManager.GetString("PersonnelImportedDecodedPINToolTipText", resourceCulture); }
        }

        internal static string PersonnelInactivityExemptToolTipText
        {
            get { return ResourceManager.GetString("PersonnelInactivityExemptToolTipText", resourceCulture); }
        }

        internal static string PersonnelInt1HelpKeyword
        {
            get { return ResourceManager.GetString("PersonnelInt1HelpKeyword", resourceCulture); }
        }

        internal static string PersonnelInt1HelpText
        {
            get { return ResourceManager.GetString("PersonnelInt1HelpText", resourceCulture); }
        }

        internal static string PersonnelInt1ToolTipText
        {
            get { return ResourceManager.GetString("PersonnelInt1ToolTipText", resourceCulture); }
        }

        internal static string PersonnelInt2HelpKeyword
        {
            get { return ResourceManager.GetString("PersonnelInt2HelpKeyword", resourceCulture); }
        }

        internal static string PersonnelInt2HelpText
        {
            get { return ResourceManager.GetString("PersonnelInt2HelpText", resourceCulture); }
        }

        internal static string PersonnelInt2ToolTipText
        {
            get { return ResourceManager.GetString("PersonnelInt2ToolTipText", resourceCulture); }
        }

        internal static string PersonnelInt3HelpKeyword
        {
            get { return ResourceManager.GetString("PersonnelInt3HelpKeyword", resourceCulture); }
        }

        internal static string PersonnelInt3HelpText
        {
            get { return ResourceManager.GetString("PersonnelInt3HelpText", resourceCulture); }
        }

        internal static string PersonnelInt3ToolTipText
        {
            get { return ResourceManager.GetString("PersonnelInt3ToolTipText", resourceCulture); }
        }

        internal static string PersonnelInt4HelpKeyword
        {
            get { return ResourceManager.GetString("PersonnelInt4HelpKeyword", resourceCulture); }
        }

        internal static string PersonnelInt4HelpText
        {
            get { return ResourceManager.GetString("PersonnelInt4HelpText", resourceCulture); }
        }

        internal static string PersonnelInt4ToolTipText
        {
            get { return ResourceManager.GetString("PersonnelInt4ToolTipText", resourceCulture); }
        }

        internal static string PersonnelInt5HelpKeyword
        {
            get { return ResourceManager.GetString("PersonnelInt5HelpKeyword", resourceCulture); }
        }

        internal static string PersonnelInt5HelpText
        {
            get { return ResourceManager.GetString("PersonnelInt5HelpText", resourceCulture); }
        }

        internal static string PersonnelInt5ToolTipText
        {
            get { return ResourceManager.GetString("PersonnelInt5ToolTipText", resourceCulture); }
        }

        internal static string PersonnelInt6HelpKeyword
        {
            get { return ResourceManager.GetString("PersonnelInt6HelpKeyword", resourceCulture); }
        }

        internal static string PersonnelInt6HelpText
        {
            get { return ResourceManager.GetString("PersonnelInt6HelpText", resourceCulture); }
        }

        internal static string PersonnelInt6ToolTipText
        {
            get { return ResourceManager.GetString("PersonnelInt6ToolTipText", resourceCulture); }
        }

        internal static string PersonnelInt7ToolTipText
        {
            get { return ResourceManager.GetString("PersonnelInt7ToolTipText", resourceCulture); }
        }

        internal static string PersonnelInt8ToolTipText
        {
            get { return ResourceManager.GetString("PersonnelInt8ToolTipText", resourceCulture); }
        }

        internal static string PersonnelInt9ToolTipText
        {
            get { return ResourceManager.GetString("PersonnelInt9ToolTipText", resourceCulture); }
        }

        internal static string PersonnelIntrusionZoneAdminToolTipText
        {
            get { return ResourceManager.GetString("PersonnelIntrusionZoneAdminToolTipText", resourceCulture); }
        }

        internal static string PersonnelIsDate1NullToolTipText
        {
            get { return ResourceManager.GetString("PersonnelIsDate1NullToolTipText", resourceCulture); }
        }

        internal static string PersonnelIsDate2NullToolTipText
        {
            get { return ResourceManager.GetString("PersonnelIsDate2NullToolTipText", resourceCulture); }
        }

        internal static string PersonnelKey
        {
            get { return ResourceManager.GetString("PersonnelKey", resourceCulture); }
        }

        internal static string PersonnelKeypadCommandAdminToolTipText
        {
            get { return ResourceManager.GetString("PersonnelKeypadCommandAdminToolTipText", resourceCulture); }
        }

        internal static string PersonnelKeyToolTipText
        {
            get { return ResourceManager.GetString("PersonnelKeyToolTipText", resourceCulture); }
        }

        internal static string PersonnelLastModifiedByIDToolTipText
        {
            get { return ResourceManager.GetString("PersonnelLastModifiedByIDToolTipText", resourceCulture); }
        }

        internal static string PersonnelLastModifiedTimeToolTipText
        {
            get { return ResourceManager.GetString("PersonnelLastModifiedTimeToolTipText", resourceCulture); }
        }

        internal static string PersonnelLastNameHelpKeyword
        {
            get { return ResourceManager.GetString("PersonnelLastNameHelpKeyword", resourceCulture); }
        }

        internal static string PersonnelLastNameHelpText
        {
            get { return ResourceManager.GetString("PersonnelLastNameHelpText", resourceCulture); }
        }

        internal static string PersonnelLastNameToolTipText
        {
            get { return ResourceManager.GetString("PersonnelLastNameToolTipText", resourceCulture); }
        }

        internal static string PersonnelLastVisitTimeToolTipText
        {
            get { return ResourceManager.GetString("PersonnelLastVisitTimeToolTipText", resourceCulture); }
        }

        internal static string PersonnelLicenseOverage
        {
            get { return ResourceManager.GetString("PersonnelLicenseOverage", resourceCulture); }
        }

        internal static string PersonnelLinkedToApprovalRule
        {
            get { return ResourceManager.GetString("PersonnelLinkedToApprovalRule", resourceCulture); }
        }

        internal static string PersonnelList
        {
            get { return ResourceManager.GetString("PersonnelList", resourceCulture); }
        }

        internal static string PersonnelLogical1HelpKeyword
        {
            get { return ResourceManager.GetString("PersonnelLogical1HelpKeyword", resourceCulture); }
        }

        internal static string PersonnelLogical1HelpText
        {
            get { return ResourceManager.GetString("PersonnelLogical1HelpText", resourceCulture); }
        }

        internal static string PersonnelLogical1ToolTipText
        {
            get { return ResourceManager.GetString("PersonnelLogical1ToolTipText", resourceCulture); }
        }

        internal static string PersonnelLogical2HelpKeyword
        {
            get { return ResourceManager.GetString("PersonnelLogical2HelpKeyword", resourceCulture); }
        }

        internal static string PersonnelLogical2HelpText
        {
            get { return ResourceManager.GetString("PersonnelLogical2HelpText", resourceCulture); }
        }

        internal static string PersonnelLogical2ToolTipText
        {
            get { return ResourceManager.GetString("PersonnelLogical2ToolTipText", resourceCulture); }
        }

        internal static string PersonnelLogical3ToolTipText
        {
            get { return ResourceManager.GetString("PersonnelLogical3ToolTipText", resourceCulture); }
        }

        internal static string PersonnelLogical4ToolTipText
        {
            get { return ResourceManager.GetString("PersonnelLogical4ToolTipText", resourceCulture); }
        }

        internal static string PersonnelLostCredentialsToolTipText
        {
            get { return ResourceManager.GetString("PersonnelLostCredentialsToolTipText", resourceCulture); }
        }

        internal static string PersonnelMiddleNameHelpKeyword
        {
            get { return ResourceManager.GetString("PersonnelMiddleNameHelpKeyword", resourceCulture); }
        }

        internal static string PersonnelMiddleNameHelpText
        {
            get { return ResourceManager.GetString("PersonnelMiddleNameHelpText", resourceCulture); }
        }

        internal static string PersonnelMiddleNameToolTipText
        {
            get { return ResourceManager.GetString("PersonnelMiddleNameToolTipText", resourceCulture); }
        }

        internal static string PersonnelMobileAlertNotLicensed
        {
            get { return ResourceManager.GetString("PersonnelMobileAlertNotLicensed", resourceCulture); }
        }

        internal static string PersonnelMobileEnrollmentStatusToolTipText
        {
            get { return ResourceManager.GetString("PersonnelMobileEnrollmentStatusToolTipText", resourceCulture); }
        }

        internal static string PersonnelMobileEnrollmentStatusWithDateToolTipText
        {
            get { return ResourceManager.GetString("PersonnelMobileEnrollmentStatusWithDateToolTipText", resourceCulture); }
        }

        internal static string PersonnelMobileKeyDoor1ToolTipText
        {
            get { return ResourceManager.GetString("PersonnelMobileKeyDoor1ToolTipText", resourceCulture); }
        }

        internal static string PersonnelMobileKeyDoor2ToolTipText
        {
            get { return ResourceManager.GetString("PersonnelMobileKeyDoor2ToolTipText", resourceCulture); }
        }

        internal static string PersonnelMobileKeyNotLicensed
        {
            get { return ResourceManager.GetString("PersonnelMobileKeyNotLicensed", resourceCulture); }
        }

        internal static string PersonnelMode
        {
            get { return ResourceManager.GetString("PersonnelMode", resourceCulture); }
        }

        internal static string PersonnelName
        {
            get { return ResourceManager.GetString("PersonnelName", resourceCulture); }
        }

        internal static string PersonnelNameMaskTextBoxFormat
        {
            get { return ResourceManager.GetString("PersonnelNameMaskTextBoxFormat", resourceCulture); }
        }

        internal static string PersonnelNameToolTipText
        {
            get { return ResourceManager.GetString("PersonnelNameToolTipText", resourceCulture); }
        }

        internal static string PersonnelNoticedHelpKeyword
        {
            get { return ResourceManager.GetString("PersonnelNoticedHelpKeyword", resourceCulture); }
        }

        internal static string PersonnelNoticedHelpText
        {
            get { return ResourceManager.GetString("PersonnelNoticedHelpText", resourceCulture); }
        }

        internal static string PersonnelNoticedToolTipText
        {
            get { return ResourceManager.GetString("PersonnelNoticedToolTipText", resourceCulture); }
        }

        internal static string PersonnelNotReplicateDelete
        {
            get { return ResourceManager.GetString("PersonnelNotReplicateDelete", resourceCulture); }
        }

        internal static string PersonnelNotReplicateDeleteDocument
        {
            get { return ResourceManager.GetString("PersonnelNotReplicateDeleteDocument", resourceCulture); }
        }

        internal static string PersonnelNotReplicateDeleteGuardTour
        {
            get { return ResourceManager.GetString("PersonnelNotReplicateDeleteGuardTour", resourceCulture); }
        }

        internal static string PersonnelNotReplicateDeleteGuardTourGuards
        {
            get { return ResourceManager.GetString("PersonnelNotReplicateDeleteGuardTourGuards", resourceCulture); }
        }

        internal static string PersonnelNotReplicateDeleteGuardTourScheduling
        {
            get { return ResourceManager.GetString("PersonnelNotReplicateDeleteGuardTourScheduling", resourceCulture); }
        }

        internal static string PersonnelNotReplicateImages
        {
            get { return ResourceManager.GetString("PersonnelNotReplicateImages", resourceCulture); }
        }

        internal static string PersonnelNotReplicateOperator
        {
            get { return ResourceManager.GetString("PersonnelNotReplicateOperator", resourceCulture); }
        }

        internal static string PersonnelNotReplicatePesonnelType
        {
            get { return ResourceManager.GetString("PersonnelNotReplicatePesonnelType", resourceCulture); }
        }

        internal static string PersonnelNotReplicateWindowsPrincipal
        {
            get { return ResourceManager.GetString("PersonnelNotReplicateWindowsPrincipal", resourceCulture); }
        }

        internal static string PersonnelObjectID
        {
            get { return ResourceManager.GetString("PersonnelObjectID", resourceCulture); }
        }

        internal static string PersonnelObjectIDToolTipText
        {
            get { return ResourceManager.GetString("PersonnelObjectIDToolTipText", resourceCulture); }
        }

        internal static string PersonnelObjectKeyToolTipText
        {
            get { return ResourceManager.GetString("PersonnelObjectKeyToolTipText", resourceCulture); }
        }

        internal static string PersonnelOnWatchListToolTipText
        {
            get { return ResourceManager.GetString("PersonnelOnWatchListToolTipText", resourceCulture); }
        }

        internal static string PersonnelOperatorIDToolTipText
        {
            get { return ResourceManager.GetString("PersonnelOperatorIDToolTipText", resourceCulture); }
        }

        internal static string PersonnelOperatorToolTipText
        {
            get { return ResourceManager.GetString("PersonnelOperatorToolTipText", resourceCulture); }
        }

        internal static string PersonnelOrganizationalCategoryHelpKeyword
        {
            get { return ResourceManager.GetString("PersonnelOrganizationalCategoryHelpKeyword", resourceCulture); }
        }

        internal static string PersonnelOrganizationalCategoryHelpText
        {
            get { return ResourceManager.GetString("PersonnelOrganizationalCategoryHelpText", resourceCulture); }
        }

        internal static string PersonnelOrganizationalCategoryToolTipText
        {
            get { return ResourceManager.GetString("PersonnelOrganizationalCategoryToolTipText", resourceCulture); }
        }

        internal static string PersonnelOrganizationalIdentifierHelpKeyword
        {
            get { return ResourceManager.GetString("PersonnelOrganizationalIdentifierHelpKeyword", resourceCulture); }
        }

        internal static string PersonnelOrganizationalIdentifierHelpText
        {
            get { return ResourceManager.GetString("PersonnelOrganizationalIdentifierHelpText", resourceCulture); }
        }

        internal static string PersonnelOrganizationalIdentifierToolTipText
        {
            get { return ResourceManager.GetString("PersonnelOrganizationalIdentifierToolTipText", resourceCulture); }
        }

        internal static string PersonnelPartitionID
        {
            get { return ResourceManager.GetString("PersonnelPartitionID", resourceCulture); }
        }

        internal static string PersonnelPartitionIDToolTipText
        {
            get { return ResourceManager.GetString("PersonnelPartitionIDToolTipText", resourceCulture); }
        }

        internal static string PersonnelPartitionKey
        {
            get { return ResourceManager.GetString("PersonnelPartitionKey", resourceCulture); }
        }

        internal static string PersonnelPartitionKeyToolTipText
        {
            get { return ResourceManager.GetString("PersonnelPartitionKeyToolTipText", resourceCulture); }
        }

        internal static string PersonnelPersonIdHelpKeyword
        {
            get { return ResourceManager.GetString("PersonnelPersonIdHelpKeyword", resourceCulture); }
        }

        internal static string PersonnelPersonIdHelpText
        {
            get { return ResourceManager.GetString("PersonnelPersonIdHelpText", resourceCulture); }
        }

        internal static string PersonnelPersonIdToolTipText
        {
            get { return ResourceManager.GetString("PersonnelPersonIdToolTipText", resourceCulture); }
        }

        internal static string PersonnelPersonnelIdentifierHelpKeyword
        {
            get { return ResourceManager.GetString("PersonnelPersonnelIdentifierHelpKeyword", resourceCulture); }
        }

        internal static string PersonnelPersonnelIdentifierHelpText
        {
            get { return ResourceManager.GetString("PersonnelPersonnelIdentifierHelpText", resourceCulture); }
        }

        internal static string PersonnelPersonnelIdentifierToolTipText
        {
            get { return ResourceManager.GetString("PersonnelPersonnelIdentifierToolTipText", resourceCulture); }
        }

        internal static string PersonnelPersonnelTypeIDToolTipText
        {
            get { return ResourceManager.GetString("PersonnelPersonnelTypeIDToolTipText", resourceCulture); }
        }

        internal static string PersonnelPersonnelTypeToolTipText
        {
            get { return ResourceManager.GetString("PersonnelPersonnelTypeToolTipText", resourceCulture); }
        }

        internal static string PersonnelPersonTypeHelpKeyword
        {
            get { return ResourceManager.GetString("PersonnelPersonTypeHelpKeyword", resourceCulture); }
        }

        internal static string PersonnelPersonTypeHelpText
        {
            get { return ResourceManager.GetString("PersonnelPersonTypeHelpText", resourceCulture); }
        }

        internal static string PersonnelPersonTypeToolTipText
        {
            get { return ResourceManager.GetString("PersonnelPersonTypeToolTipText", resourceCulture); }
        }

        internal static string PersonnelPINToolTipText
        {
            get { return ResourceManager.GetString("PersonnelPINToolTipText", resourceCulture); }
        }

        internal static string PersonnelPINValueToolTipText
        {
            get { return ResourceManager.GetString("PersonnelPINValueToolTipText", resourceCulture); }
        }

        internal static string PersonnelPrimaryPortraitMaskTextBoxFormat
        {
            get { return ResourceManager.GetString("PersonnelPrimaryPortraitMaskTextBoxFormat", resourceCulture); }
        }

        internal static string PersonnelPrimaryPortraitToolTipText
        {
            get { return ResourceManager.GetString("PersonnelPrimaryPortraitToolTipText", resourceCulture); }
        }

        internal static string PersonnelProperNameFormat
        {
            get { return ResourceManager.GetString("PersonnelProperNameFormat", resourceCulture); }
        }

        internal static string PersonnelProtectedToolTipText
        {
            get { return ResourceManager.GetString("PersonnelProtectedToolTipText", resourceCulture); }
        }

        internal static string PersonnelQuickSearchField1
        {
            get { return ResourceManager.GetString("PersonnelQuickSearchField1", resourceCulture); }
        }

        internal static string PersonnelQuickSearchField2
        {
            get { return ResourceManager.GetString("PersonnelQuickSearchField2", resourceCulture); }
        }

        internal static string PersonnelRegisterWithCloudToolTipText
        {
            get { return ResourceManager.GetString("PersonnelRegisterWithCloudToolTipText", resourceCulture); }
        }

        internal static string PersonnelSettings
        {
            get { return ResourceManager.GetString("PersonnelSettings", resourceCulture); }
        }

        internal static string PersonnelSettingsAutoExpireDaysToolTipText
        {
            get { return ResourceManager.GetString("PersonnelSettingsAutoExpireDaysToolTipText", resourceCulture); }
        }

        internal static string PersonnelSettingsAutoGenPersonIDToolTipText
        {
            get { return ResourceManager.GetString("PersonnelSettingsAutoGenPersonIDToolTipText", resourceCulture); }
        }

        internal static string PersonnelSettingsDescription
        {
            get { return ResourceManager.GetString("PersonnelSettingsDescription", resourceCulture); }
        }

        internal static string PersonnelSettingsGUIDToolTipText
        {
            get { return ResourceManager.GetString("PersonnelSettingsGUIDToolTipText", resourceCulture); }
        }

        internal static string PersonnelSettingsLastModifiedByIDToolTipText
        {
            get { return ResourceManager.GetString("PersonnelSettingsLastModifiedByIDToolTipText", resourceCulture); }
        }

        internal static string PersonnelSettingsLastModifiedTimeToolTipText
        {
            get { return ResourceManager.GetString("PersonnelSettingsLastModifiedTimeToolTipText", resourceCulture); }
        }
    }
}
