namespace LanneDex.NextGen.Common.SecurityObjects.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources {
        
        internal static string PersonnelBadgeDataLogical3ToolTipText {
            get {
                return ResourceManager.GetString("PersonnelBadgeDataLogical3ToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelBadgeDataLogical4ToolTipText {
            get {
                return ResourceManager.GetString("PersonnelBadgeDataLogical4ToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelBadgeDataMagTrack1ToolTipText {
            get {
                return ResourceManager.GetString("PersonnelBadgeDataMagTrack1ToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelBadgeDataMagTrack2ToolTipText {
            get {
                return ResourceManager.GetString("PersonnelBadgeDataMagTrack2ToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelBadgeDataMagTrack3ToolTipText {
            get {
                return ResourceManager.GetString("PersonnelBadgeDataMagTrack3ToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelBadgeDataMiddleNameToolTipText {
            get {
                return ResourceManager.GetString("PersonnelBadgeDataMiddleNameToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelBadgeDataMiscFieldToolTipText {
            get {
                return ResourceManager.GetString("PersonnelBadgeDataMiscFieldToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelBadgeDataNameToolTipText {
            get {
                return ResourceManager.GetString("PersonnelBadgeDataNameToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelBadgeDataObjectIDToolTipText {
            get {
                return ResourceManager.GetString("PersonnelBadgeDataObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelBadgeDataOrganizationalCategoryToolTipText {
            get {
                return ResourceManager.GetString("PersonnelBadgeDataOrganizationalCategoryToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelBadgeDataOrganizationalIdentifierToolTipText {
            get {
                return ResourceManager.GetString("PersonnelBadgeDataOrganizationalIdentifierToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelBadgeDataPersonnelIdentifierToolTipText {
            get {
                return ResourceManager.GetString("PersonnelBadgeDataPersonnelIdentifierToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelBadgeDataPersonnelTypeToolTipText {
            get {
                return ResourceManager.GetString("PersonnelBadgeDataPersonnelTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelBadgeDataPortraitToolTipText {
            get {
                return ResourceManager.GetString("PersonnelBadgeDataPortraitToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelBadgeDataSignatureToolTipText {
            get {
                return ResourceManager.GetString("PersonnelBadgeDataSignatureToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelBadgeDataSystemCodeToolTipText {
            get {
                return ResourceManager.GetString("PersonnelBadgeDataSystemCodeToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelBadgeDataText10ToolTipText {
            get {
                return ResourceManager.GetString("PersonnelBadgeDataText10ToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelBadgeDataText11ToolTipText {
            get {
                return ResourceManager.GetString("PersonnelBadgeDataText11ToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelBadgeDataText12ToolTipText {
            get {
                return ResourceManager.GetString("PersonnelBadgeDataText12ToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelBadgeDataText13ToolTipText {
            get {
                return ResourceManager.GetString("PersonnelBadgeDataText13ToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelBadgeDataText14ToolTipText {
            get {
                return ResourceManager.GetString("PersonnelBadgeDataText14ToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelBadgeDataText15ToolTipText {
            get {
                return ResourceManager.GetString("PersonnelBadgeDataText15ToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelBadgeDataText16ToolTipText {
            get {
                return ResourceManager.GetString("PersonnelBadgeDataText16ToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelBadgeDataText17ToolTipText {
            get {
                return ResourceManager.GetString("PersonnelBadgeDataText17ToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelBadgeDataText18ToolTipText {
            get {
                return ResourceManager.GetString("PersonnelBadgeDataText18ToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelBadgeDataText19ToolTipText {
            get {
                return ResourceManager.GetString("PersonnelBadgeDataText19ToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelBadgeDataText1ToolTipText {
            get {
                return ResourceManager.GetString("PersonnelBadgeDataText1ToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelBadgeDataText20ToolTipText {
            get {
                return ResourceManager.GetString("PersonnelBadgeDataText20ToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelBadgeDataText21ToolTipText {
            get {
                return ResourceManager.GetString("PersonnelBadgeDataText21ToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelBadgeDataText22ToolTipText {
            get {
                return ResourceManager.GetString("PersonnelBadgeDataText22ToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelBadgeDataText23ToolTipText {
            get {
                return ResourceManager.GetString("PersonnelBadgeDataText23ToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelBadgeDataText24ToolTipText {
            get {
                return ResourceManager.GetString("PersonnelBadgeDataText24ToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelBadgeDataText25ToolTipText {
            get {
                return ResourceManager.GetString("PersonnelBadgeDataText25ToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelBadgeDataText2ToolTipText {
            get {
                return ResourceManager.GetString("PersonnelBadgeDataText2ToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelBadgeDataText3ToolTipText {
            get {
                return ResourceManager.GetString("PersonnelBadgeDataText3ToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelBadgeDataText4ToolTipText {
            get {
                return ResourceManager.GetString("PersonnelBadgeDataText4ToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelBadgeDataText5ToolTipText {
            get {
                return ResourceManager.GetString("PersonnelBadgeDataText5ToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelBadgeDataText6ToolTipText {
            get {
                return ResourceManager.GetString("PersonnelBadgeDataText6ToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelBadgeDataText7ToolTipText {
            get {
                return ResourceManager.GetString("PersonnelBadgeDataText7ToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelBadgeDataText8ToolTipText {
            get {
                return ResourceManager.GetString("PersonnelBadgeDataText8ToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelBadgeDataText9ToolTipText {
            get {
                return ResourceManager.GetString("PersonnelBadgeDataText9ToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelBadgeDataUDFDataToolTipText {
            get {
                return ResourceManager.GetString("PersonnelBadgeDataUDFDataToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelBLEOptionbutnotAssigned {
            get {
                return ResourceManager.GetString("PersonnelBLEOptionbutnotAssigned", resourceCulture);
            }
        }
        
        internal static string PersonnelCanHostToolTipText {
            get {
                return ResourceManager.GetString("PersonnelCanHostToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelCanPerfGuardTourToolTipText {
            get {
                return ResourceManager.GetString("PersonnelCanPerfGuardTourToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelCanSubmitRequestsToolTipText {
            get {
                return ResourceManager.GetString("PersonnelCanSubmitRequestsToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelCarpoolAreaIDToolTipText {
            get {
                return ResourceManager.GetString("PersonnelCarpoolAreaIDToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelCarpoolAreaKeyToolTipText {
            get {
                return ResourceManager.GetString("PersonnelCarpoolAreaKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelCarpoolDriverStatusToolTipText {
            get {
                return ResourceManager.GetString("PersonnelCarpoolDriverStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelCheckedInToolTipText {
            get {
                return ResourceManager.GetString("PersonnelCheckedInToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelCheckedInVisitKeyToolTipText {
            get {
                return ResourceManager.GetString("PersonnelCheckedInVisitKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelCheckedInVisitToolTipText {
            get {
                return ResourceManager.GetString("PersonnelCheckedInVisitToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelCleanupSchedule {
            get {
                return ResourceManager.GetString("PersonnelCleanupSchedule", resourceCulture);
            }
        }
        
        internal static string PersonnelClearanceFilterToolTipText {
            get {
                return ResourceManager.GetString("PersonnelClearanceFilterToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelClearancePair {
            get {
                return ResourceManager.GetString("PersonnelClearancePair", resourceCulture);
            }
        }
        
        internal static string PersonnelClearancePairBase {
            get {
                return ResourceManager.GetString("PersonnelClearancePairBase", resourceCulture);
            }
        }
        
        internal static string PersonnelClearancePairClearanceIDHelpKeyword {
            get {
                return ResourceManager.GetString("PersonnelClearancePairClearanceIDHelpKeyword", resourceCulture);
            }
        }
        
        internal static string PersonnelClearancePairClearanceIDHelpText {
            get {
                return ResourceManager.GetString("PersonnelClearancePairClearanceIDHelpText", resourceCulture);
            }
        }
        
        internal static string PersonnelClearancePairClearanceIDToolTipText {
            get {
                return ResourceManager.GetString("PersonnelClearancePairClearanceIDToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelClearancePairDescription {
            get {
                return ResourceManager.GetString("PersonnelClearancePairDescription", resourceCulture);
            }
        }
        
        internal static string PersonnelClearancePairObjectIDToolTipText {
            get {
                return ResourceManager.GetString("PersonnelClearancePairObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelClearancePairPersonnelIDHelpKeyword {
            get {
                return ResourceManager.GetString("PersonnelClearancePairPersonnelIDHelpKeyword", resourceCulture);
            }
        }
        
        internal static string PersonnelClearancePairPersonnelIDHelpText {
            get {
                return ResourceManager.GetString("PersonnelClearancePairPersonnelIDHelpText", resourceCulture);
            }
        }
        
        internal static string PersonnelClearancePairPersonnelIDToolTipText {
            get {
                return ResourceManager.GetString("PersonnelClearancePairPersonnelIDToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelClearancePairTimed {
            get {
                return ResourceManager.GetString("PersonnelClearancePairTimed", resourceCulture);
            }
        }
        
        internal static string PersonnelClearPairNotReplicated {
            get {
                return ResourceManager.GetString("PersonnelClearPairNotReplicated", resourceCulture);
            }
        }
        
        internal static string PersonnelClearPairNotReplicated_2 {
            get {
                return ResourceManager.GetString("PersonnelClearPairNotReplicated_2", resourceCulture);
            }
        }
        
        internal static string PersonnelCloudRegistrationCompletedToolTipText {
            get {
                return ResourceManager.GetString("PersonnelCloudRegistrationCompletedToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelCloudRegistrationInitiatedToolTipText {
            get {
                return ResourceManager.GetString("PersonnelCloudRegistrationInitiatedToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelCountRefreshTime {
            get {
                return ResourceManager.GetString("PersonnelCountRefreshTime", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearance {
            get {
                return ResourceManager.GetString("PersonnelCustomClearance", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearanceAccessTypeToolTipText {
            get {
                return ResourceManager.GetString("PersonnelCustomClearanceAccessTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearanceActivationDateHelpKeyword {
            get {
                return ResourceManager.GetString("PersonnelCustomClearanceActivationDateHelpKeyword", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearanceActivationDateHelpText {
            get {
                return ResourceManager.GetString("PersonnelCustomClearanceActivationDateHelpText", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearanceActivationDateToolTipText {
            get {
                return ResourceManager.GetString("PersonnelCustomClearanceActivationDateToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearanceClearanceDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("PersonnelCustomClearanceClearanceDescriptionHelpKeyword", resourceCulture);
            }
        }

        internal static string PersonnelCustomClearanceClearanceDescriptionHelpText {
            get {
                return ResourceManager.GetString("PersonnelCustomClearanceClearanceDescriptionHelpText", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearanceClearanceDescriptionToolTipText {
            get {
                return ResourceManager.GetString("PersonnelCustomClearanceClearanceDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearanceClearanceIDToolTipText {
            get {
                return ResourceManager.GetString("PersonnelCustomClearanceClearanceIDToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearanceClearanceItemNameToolTipText {
            get {
                return ResourceManager.GetString("PersonnelCustomClearanceClearanceItemNameToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearanceClearanceNameHelpkeyword {
            get {
                return ResourceManager.GetString("PersonnelCustomClearanceClearanceNameHelpkeyword", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearanceClearanceNameHelpText {
            get {
                return ResourceManager.GetString("PersonnelCustomClearanceClearanceNameHelpText", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearanceClearanceNameToolTipText {
            get {
                return ResourceManager.GetString("PersonnelCustomClearanceClearanceNameToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearanceDoorGroupIDHelpKeyword {
            get {
                return ResourceManager.GetString("PersonnelCustomClearanceDoorGroupIDHelpKeyword", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearanceDoorGroupIDHelpText {
            get {
                return ResourceManager.GetString("PersonnelCustomClearanceDoorGroupIDHelpText", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearanceDoorGroupIDToolTipText {
            get {
                return ResourceManager.GetString("PersonnelCustomClearanceDoorGroupIDToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearanceDoorIDHelpText {
            get {
                return ResourceManager.GetString("PersonnelCustomClearanceDoorIDHelpText", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearanceDoorIDToolHelpKeyword {
            get {
                return ResourceManager.GetString("PersonnelCustomClearanceDoorIDToolHelpKeyword", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearanceDoorIDToolTipText {
            get {
                return ResourceManager.GetString("PersonnelCustomClearanceDoorIDToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearanceElevatorGroupIDHelpKeyword {
            get {
                return ResourceManager.GetString("PersonnelCustomClearanceElevatorGroupIDHelpKeyword", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearanceElevatorGroupIDHelpText {
            get {
                return ResourceManager.GetString("PersonnelCustomClearanceElevatorGroupIDHelpText", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearanceElevatorGroupIDToolTipText {
            get {
                return ResourceManager.GetString("PersonnelCustomClearanceElevatorGroupIDToolTipText", resourceCulture);
            }
        }

        internal static string PersonnelCustomClearanceElevatorIDHelpKeyword {
            get {
                return ResourceManager.GetString("PersonnelCustomClearanceElevatorIDHelpKeyword", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearanceElevatorIDHelpText {
            get {
                return ResourceManager.GetString("PersonnelCustomClearanceElevatorIDHelpText", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearanceElevatorIDToolTipText {
            get {
                return ResourceManager.GetString("PersonnelCustomClearanceElevatorIDToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearanceExpirationDateHelpKeyword {
            get {
                return ResourceManager.GetString("PersonnelCustomClearanceExpirationDateHelpKeyword", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearanceExpirationDateHelpText {
            get {
                return ResourceManager.GetString("PersonnelCustomClearanceExpirationDateHelpText", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearanceExpirationDateToolTipText {
            get {
                return ResourceManager.GetString("PersonnelCustomClearanceExpirationDateToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearanceFloorGroupIDHelpKeyword {
            get {
                return ResourceManager.GetString("PersonnelCustomClearanceFloorGroupIDHelpKeyword", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearanceFloorGroupIDHelpText {
            get {
                return ResourceManager.GetString("PersonnelCustomClearanceFloorGroupIDHelpText", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearanceFloorGroupIDToolTipText {
            get {
                return ResourceManager.GetString("PersonnelCustomClearanceFloorGroupIDToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearanceFloorGroupToolTipText {
            get {
                return ResourceManager.GetString("PersonnelCustomClearanceFloorGroupToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearanceFloorIDHelpKeyword {
            get {
                return ResourceManager.GetString("PersonnelCustomClearanceFloorIDHelpKeyword", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearanceFloorIDHelpText {
            get {
                return ResourceManager.GetString("PersonnelCustomClearanceFloorIDHelpText", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearanceFloorIDToolTipText {
            get {
                return ResourceManager.GetString("PersonnelCustomClearanceFloorIDToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearanceFloorItemNameToolTipText {
            get {
                return ResourceManager.GetString("PersonnelCustomClearanceFloorItemNameToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearanceGUIDToolTipText {
            get {
                return ResourceManager.GetString("PersonnelCustomClearanceGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearanceObjectIDToolTipText {
            get {
                return ResourceManager.GetString("PersonnelCustomClearanceObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearancePartitionIDHelpKwyword {
            get {
                return ResourceManager.GetString("PersonnelCustomClearancePartitionIDHelpKwyword", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearancePartitionIDHelpText {
            get {
                return ResourceManager.GetString("PersonnelCustomClearancePartitionIDHelpText", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearancePartitionIDToolTipText {
            get {
                return ResourceManager.GetString("PersonnelCustomClearancePartitionIDToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearancePersonnelIDToolTipText {
            get {
                return ResourceManager.GetString("PersonnelCustomClearancePersonnelIDToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearancePersonnelNameHelpKeyword {
            get {
                return ResourceManager.GetString("PersonnelCustomClearancePersonnelNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearancePersonnelNameHelpText {
            get {
                return ResourceManager.GetString("PersonnelCustomClearancePersonnelNameHelpText", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearancePersonnelNameToolTipText {
            get {
                return ResourceManager.GetString("PersonnelCustomClearancePersonnelNameToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearancePersonnelPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("PersonnelCustomClearancePersonnelPartitionIDToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearanceScheduleIDHelpKeyword {
            get {
                return ResourceManager.GetString("PersonnelCustomClearanceScheduleIDHelpKeyword", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearanceScheduleIDHelpText {
            get {
                return ResourceManager.GetString("PersonnelCustomClearanceScheduleIDHelpText", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearanceScheduleIDToolTipText {
            get {
                return ResourceManager.GetString("PersonnelCustomClearanceScheduleIDToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearanceUseActivationDateHelpKeyword {
            get {
                return ResourceManager.GetString("PersonnelCustomClearanceUseActivationDateHelpKeyword", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearanceUseActivationDateHelpText {
            get {
                return ResourceManager.GetString("PersonnelCustomClearanceUseActivationDateHelpText", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearanceUseActivationDateToolTipText {
            get {
                return ResourceManager.GetString("PersonnelCustomClearanceUseActivationDateToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearanceUseExpirationDateHelpKeyWorkd {
            get {
                return ResourceManager.GetString("PersonnelCustomClearanceUseExpirationDateHelpKeyWorkd", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearanceUseExpirationDateHelpText {
            get {
                return ResourceManager.GetString("PersonnelCustomClearanceUseExpirationDateHelpText", resourceCulture);
            }
        }
        
        internal static string PersonnelCustomClearanceUseExpirationDateToolTipText {
            get {
                return ResourceManager.GetString("PersonnelCustomClearanceUseExpirationDateToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelDate1HelpKeyword {
            get {
                return ResourceManager.GetString("PersonnelDate1HelpKeyword", resourceCulture);
            }
        }
        
        internal static string PersonnelDate1HelpText {
            get {
                return ResourceManager.GetString("PersonnelDate1HelpText", resourceCulture);
            }
        }
        
        internal static string PersonnelDate1ToolTipText {
            get {
                return ResourceManager.GetString("PersonnelDate1ToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelDate2HelpKeyword {
            get {
                return ResourceManager.GetString("PersonnelDate2HelpKeyword", resourceCulture);
            }
        }
        
        internal static string PersonnelDate2HelpText {
            get {
                return ResourceManager.GetString("PersonnelDate2HelpText", resourceCulture);
            }
        }
        
        internal static string PersonnelDate2ToolTipText {
            get {
                return ResourceManager.GetString("PersonnelDate2ToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelDate3ToolTipText {
            get {
                return ResourceManager.GetString("PersonnelDate3ToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelDate4ToolTipText {
            get {
                return ResourceManager.GetString("PersonnelDate4ToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelDecodedPINToolTipText {
            get {
                return ResourceManager.GetString("PersonnelDecodedPINToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelDescription {
            get {
                return ResourceManager.GetString("PersonnelDescription", resourceCulture);
            }
        }
        
        internal static string PersonnelDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("PersonnelDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        internal static string PersonnelDescriptionHelpText {
            get {
                return ResourceManager.GetString("PersonnelDescriptionHelpText", resourceCulture);
            }
        }
        
        internal static string PersonnelDescriptionToolTipText {
            get {
                return ResourceManager.GetString("PersonnelDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelDisabled {
            get {
                return ResourceManager.GetString("PersonnelDisabled", resourceCulture);
            }
        }
        
        internal static string PersonnelDisabledHelpKeyword {
            get {
                return ResourceManager.GetString("PersonnelDisabledHelpKeyword", resourceCulture);
            }
        }
        
        internal static string PersonnelDisabledHelpText {
            get {
                return ResourceManager.GetString("PersonnelDisabledHelpText", resourceCulture);
            }
        }
        
        internal static string PersonnelDisabledToolTipText {
            get {
                return ResourceManager.GetString("PersonnelDisabledToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelDocPairNotReplicated {
            get {
                return ResourceManager.GetString("PersonnelDocPairNotReplicated", resourceCulture);
            }
        }
        
        internal static string PersonnelDocument {
            get {
                return ResourceManager.GetString("PersonnelDocument", resourceCulture);
            }
        }
        
        internal static string PersonnelDocument2 {
            get {
                return ResourceManager.GetString("PersonnelDocument2", resourceCulture);
            }
        }
        
        internal static string PersonnelDocumentDescription {
            get {
                return ResourceManager.GetString("PersonnelDocumentDescription", resourceCulture);
            }
        }
        
        internal static string PersonnelDocumentEnabledToolTipText {
            get {
                return ResourceManager.GetString("PersonnelDocumentEnabledToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelDocumentEventIDToolTipText {
            get {
                return ResourceManager.GetString("PersonnelDocumentEventIDToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelDocumentLinkNotSpecified {
            get {
                return ResourceManager.GetString("PersonnelDocumentLinkNotSpecified", resourceCulture);
            }
        }
        
        internal static string PersonnelDocumentPair {
            get {
                return ResourceManager.GetString("PersonnelDocumentPair", resourceCulture);
            }
        }
        
        internal static string PersonnelDocumentPairDescription {
            get {
                return ResourceManager.GetString("PersonnelDocumentPairDescription", resourceCulture);
            }
        }
        
        internal static string PersonnelDocumentPairDocumentIDToolTipText {
            get {
                return ResourceManager.GetString("PersonnelDocumentPairDocumentIDToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelDocumentPairObjectIDToolTipText {
            get {
                return ResourceManager.GetString("PersonnelDocumentPairObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelDocumentPairPersonnelIDToolTipText {
            get {
                return ResourceManager.GetString("PersonnelDocumentPairPersonnelIDToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelDocumentWrongAggregate {
            get {
                return ResourceManager.GetString("PersonnelDocumentWrongAggregate", resourceCulture);
            }
        }
        
        internal static string PersonnelDoorMobileKeyPair {
            get {
                return ResourceManager.GetString("PersonnelDoorMobileKeyPair", resourceCulture);
            }
        }
        
        internal static string PersonnelDoorMobileKeyPairDescription {
            get {
                return ResourceManager.GetString("PersonnelDoorMobileKeyPairDescription", resourceCulture);
            }
        }
        
        internal static string PersonnelDoorMobileKeyPairDirectionToolTipText {
            get {
                return ResourceManager.GetString("PersonnelDoorMobileKeyPairDirectionToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelDoorMobileKeyPairDoorIDToolTipText {
            get {
                return ResourceManager.GetString("PersonnelDoorMobileKeyPairDoorIDToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelDoorMobileKeyPairDoorNotReplicated {
            get {
                return ResourceManager.GetString("PersonnelDoorMobileKeyPairDoorNotReplicated", resourceCulture);
            }
        }
        
        internal static string PersonnelDoorMobileKeyPairPersonnelIDToolTipText {
            get {
                return ResourceManager.GetString("PersonnelDoorMobileKeyPairPersonnelIDToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelDoorMobileKeyPairPersonNotReplicated {
            get {
                return ResourceManager.GetString("PersonnelDoorMobileKeyPairPersonNotReplicated", resourceCulture);
            }
        }
        
        internal static string PersonnelDoorMobileKeyPairToolTipText {
            get {
                return ResourceManager.GetString("PersonnelDoorMobileKeyPairToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelDoorView {
            get {
                return ResourceManager.GetString("PersonnelDoorView", resourceCulture);
            }
        }
        
        internal static string PersonnelDoorViewActivationDateToolTipText {
            get {
                return ResourceManager.GetString("PersonnelDoorViewActivationDateToolTipText", resourceCulture);
            }
        }
        
        internal static string PersonnelDoorViewDescription {
            get {
                return ResourceManager.GetString("PersonnelDoorViewDescription", resourceCulture);
            }
        }
    }
}
