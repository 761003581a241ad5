#pragma warning disable 1591

namespace LanneDex.NextGen.Common.SecurityObjects.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources {

        internal static string ChuidFormatType_OSI26 { get { return ResourceManager.GetString("ChuidFormatType_OSI26", resourceCulture); } }

        internal static string ChuidFormatType_OSI36 { get { return ResourceManager.GetString("ChuidFormatType_OSI36", resourceCulture); } }

        internal static string ChuidFormatType_OSI37 { get { return ResourceManager.GetString("ChuidFormatType_OSI37", resourceCulture); } }

        internal static string ChuidFormatType_PINOnly { get { return ResourceManager.GetString("ChuidFormatType_PINOnly", resourceCulture); } }

        internal static string ChuidFormatType_Unknown { get { return ResourceManager.GetString("ChuidFormatType_Unknown", resourceCulture); } }

        internal static string CHUIDFormatUpdateIDHelpKeyword { get { return ResourceManager.GetString("CHUIDFormatUpdateIDHelpKeyword", resourceCulture); } }

        internal static string CHUIDFormatUpdateIDHelpText { get { return ResourceManager.GetString("CHUIDFormatUpdateIDHelpText", resourceCulture); } }

        internal static string CHUIDFormatUpdateIDToolTipText { get { return ResourceManager.GetString("CHUIDFormatUpdateIDToolTipText", resourceCulture); } }

        internal static string ChuidHash { get { return ResourceManager.GetString("ChuidHash", resourceCulture); } }

        internal static string ChuidHashToolTipText { get { return ResourceManager.GetString("ChuidHashToolTipText", resourceCulture); } }

        internal static string CHUIDLength { get { return ResourceManager.GetString("CHUIDLength", resourceCulture); } }

        internal static string CHUIDNotUnique { get { return ResourceManager.GetString("CHUIDNotUnique", resourceCulture); } }

        internal static string ClassType { get { return ResourceManager.GetString("ClassType", resourceCulture); } }

        internal static string CleanUpSocket { get { return ResourceManager.GetString("CleanUpSocket", resourceCulture); } }

        internal static string Clearance { get { return ResourceManager.GetString("Clearance", resourceCulture); } }

        internal static string Clearance_CannotChangePartition { get { return ResourceManager.GetString("Clearance_CannotChangePartition", resourceCulture); } }

        internal static string Clearance_FriendlyNameMustBeUnique { get { return ResourceManager.GetString("Clearance_FriendlyNameMustBeUnique", resourceCulture); } }

        internal static string ClearanceActivationDateGtExpirationDate { get { return ResourceManager.GetString("ClearanceActivationDateGtExpirationDate", resourceCulture); } }

        internal static string ClearanceActivationDateHelpKeyword { get { return ResourceManager.GetString("ClearanceActivationDateHelpKeyword", resourceCulture); } }

        internal static string ClearanceActivationDateHelpText { get { return ResourceManager.GetString("ClearanceActivationDateHelpText", resourceCulture); } }

        internal static string ClearanceActivationDateToolTipText { get { return ResourceManager.GetString("ClearanceActivationDateToolTipText", resourceCulture); } }

        internal static string ClearanceAddingCleaanceItemNotAllowed { get { return ResourceManager.GetString("ClearanceAddingCleaanceItemNotAllowed", resourceCulture); } }

        internal static string ClearanceApprovalRulePersonnelMustBeLocalToSASOrGlobal { get { return ResourceManager.GetString("ClearanceApprovalRulePersonnelMustBeLocalToSASOrGlobal", resourceCulture); } }

        internal static string ClearanceApproverView { get { return ResourceManager.GetString("ClearanceApproverView", resourceCulture); } }

        internal static string ClearanceApproverViewDescription { get { return ResourceManager.GetString("ClearanceApproverViewDescription", resourceCulture); } }

        internal static string ClearanceCannotPromote { get { return ResourceManager.GetString("ClearanceCannotPromote", resourceCulture); } }

        internal static string ClearanceCustomHelpKeyword { get { return ResourceManager.GetString("ClearanceCustomHelpKeyword", resourceCulture); } }

        internal static string ClearanceCustomHelpText { get { return ResourceManager.GetString("ClearanceCustomHelpText", resourceCulture); } }

        internal static string ClearanceCustomToolTipText { get { return ResourceManager.GetString("ClearanceCustomToolTipText", resourceCulture); } }

        internal static string ClearanceDeleteNotReplicated { get { return ResourceManager.GetString("ClearanceDeleteNotReplicated", resourceCulture); } }

        internal static string ClearanceDescription { get { return ResourceManager.GetString("ClearanceDescription", resourceCulture); } }

        internal static string ClearanceDescriptionHelpKeyword { get { return ResourceManager.GetString("ClearanceDescriptionHelpKeyword", resourceCulture); } }

        internal static string ClearanceDescriptionHelpText { get { return ResourceManager.GetString("ClearanceDescriptionHelpText", resourceCulture); } }

        internal static string ClearanceDescriptionToolTipText { get { return ResourceManager.GetString("ClearanceDescriptionToolTipText", resourceCulture); } }

        internal static string ClearanceDoors { get { return ResourceManager.GetString("ClearanceDoors", resourceCulture); } }

        internal static string ClearanceDoorsDescription { get { return ResourceManager.GetString("ClearanceDoorsDescription", resourceCulture); } }

        internal static string ClearanceDoorsDoorIDToolTipText { get { return ResourceManager.GetString("ClearanceDoorsDoorIDToolTipText", resourceCulture); } }

        internal static string ClearanceDoorsScheduleIDToolTipText { get { return ResourceManager.GetString("ClearanceDoorsScheduleIDToolTipText", resourceCulture); } }

        internal static string ClearanceEndDateToolTipText { get { return ResourceManager.GetString("ClearanceEndDateToolTipText", resourceCulture); } }

        internal static string ClearanceExpirationDateHelpKeyword { get { return ResourceManager.GetString("ClearanceExpirationDateHelpKeyword", resourceCulture); } }

        internal static string ClearanceExpirationDateHelpText { get { return ResourceManager.GetString("ClearanceExpirationDateHelpText", resourceCulture); } }

        internal static string ClearanceExpirationDateToolTipText { get { return ResourceManager.GetString("ClearanceExpirationDateToolTipText", resourceCulture); } }

        internal static string ClearanceFilter { get { return ResourceManager.GetString("ClearanceFilter", resourceCulture); } }

        internal static string ClearanceFilterStatus { get { return ResourceManager.GetString("ClearanceFilterStatus", resourceCulture); } }

        internal static string ClearanceFilterTypes_ClearanceFilter1 { get { return ResourceManager.GetString("ClearanceFilterTypes_ClearanceFilter1", resourceCulture); } }

        internal static string ClearanceFilterTypes_ClearanceFilter2 { get { return ResourceManager.GetString("ClearanceFilterTypes_ClearanceFilter2", resourceCulture); } }

        internal static string ClearanceFilterTypes_ClearanceFilter3 { get { return ResourceManager.GetString("ClearanceFilterTypes_ClearanceFilter3", resourceCulture); } }

        internal static string ClearanceFilterTypes_ClearanceFilter4 { get { return ResourceManager.GetString("ClearanceFilterTypes_ClearanceFilter4", resourceCulture); } }

        internal static string ClearanceFilterTypes_ClearanceFilter5 { get { return ResourceManager.GetString("ClearanceFilterTypes_ClearanceFilter5", resourceCulture); } }

        internal static string ClearanceFilterTypes_ClearanceFilter6 { get { return ResourceManager.GetString("ClearanceFilterTypes_ClearanceFilter6", resourceCulture); } }

        internal static string ClearanceGUIDToolTipText { get { return ResourceManager.GetString("ClearanceGUIDToolTipText", resourceCulture); } }

        internal static string ClearanceID { get { return ResourceManager.GetString("ClearanceID", resourceCulture); } }

        internal static string ClearanceIDCannotChange { get { return ResourceManager.GetString("ClearanceIDCannotChange", resourceCulture); } }

        internal static string ClearanceIDDup { get { return ResourceManager.GetString("ClearanceIDDup", resourceCulture); } }

        internal static string ClearanceIDMissing { get { return ResourceManager.GetString("ClearanceIDMissing", resourceCulture); } }

        internal static string ClearanceIDToolTipText { get { return ResourceManager.GetString("ClearanceIDToolTipText", resourceCulture); } }

        internal static string ClearanceIDZero { get { return ResourceManager.GetString("ClearanceIDZero", resourceCulture); } }

        internal static string ClearanceItem { get { return ResourceManager.GetString("ClearanceItem", resourceCulture); } }

        internal static string ClearanceItemAddingNotAllowed { get { return ResourceManager.GetString("ClearanceItemAddingNotAllowed", resourceCulture); } }

        internal static string ClearanceItemClearanceIDHelpKeyword { get { return ResourceManager.GetString("ClearanceItemClearanceIDHelpKeyword", resourceCulture); } }

        internal static string ClearanceItemClearanceIDHelpText { get { return ResourceManager.GetString("ClearanceItemClearanceIDHelpText", resourceCulture); } }

        internal static string ClearanceItemClearanceIDToolTipText { get { return ResourceManager.GetString("ClearanceItemClearanceIDToolTipText", resourceCulture); } }

        internal static string ClearanceItemClearanceNameToolTipText { get { return ResourceManager.GetString("ClearanceItemClearanceNameToolTipText", resourceCulture); } }

        internal static string ClearanceItemConflictSchedule { get { return ResourceManager.GetString("ClearanceItemConflictSchedule", resourceCulture); } }

        internal static string ClearanceItemDescription { get { return ResourceManager.GetString("ClearanceItemDescription", resourceCulture); } }

        internal static string ClearanceItemDoorGroupIDHelpKeyword { get { return ResourceManager.GetString("ClearanceItemDoorGroupIDHelpKeyword", resourceCulture); } }

        internal static string ClearanceItemDoorGroupIDHelpText { get { return ResourceManager.GetString("ClearanceItemDoorGroupIDHelpText", resourceCulture); } }

        internal static string ClearanceItemDoorGroupIDToolTipText { get { return ResourceManager.GetString("ClearanceItemDoorGroupIDToolTipText", resourceCulture); } }

        internal static string ClearanceItemDoorIDHelpKeyword { get { return ResourceManager.GetString("ClearanceItemDoorIDHelpKeyword", resourceCulture); } }

        internal static string ClearanceItemDoorIDHelpText { get { return ResourceManager.GetString("ClearanceItemDoorIDHelpText", resourceCulture); } }

        internal static string ClearanceItemDoorIDToolTipText { get { return ResourceManager.GetString("ClearanceItemDoorIDToolTipText", resourceCulture); } }

        internal static string ClearanceItemDoorNameToolTipText { get { return ResourceManager.GetString("ClearanceItemDoorNameToolTipText", resourceCulture); } }

        internal static string ClearanceItemElevatorGroupIDHelpKeyword { get { return ResourceManager.GetString("ClearanceItemElevatorGroupIDHelpKeyword", resourceCulture); } }

        internal static string ClearanceItemElevatorGroupIDHelpText { get { return ResourceManager.GetString("ClearanceItemElevatorGroupIDHelpText", resourceCulture); } }

        internal static string ClearanceItemElevatorGroupIDToolTipText { get { return ResourceManager.GetString("ClearanceItemElevatorGroupIDToolTipText", resourceCulture); } }

        internal static string ClearanceItemElevatorIDHelpKeyword { get { return ResourceManager.GetString("ClearanceItemElevatorIDHelpKeyword", resourceCulture); } }

        internal static string ClearanceItemElevatorIDHelpText { get { return ResourceManager.GetString("ClearanceItemElevatorIDHelpText", resourceCulture); } }

        internal static string ClearanceItemElevatorIDToolTipText { get { return ResourceManager.GetString("ClearanceItemElevatorIDToolTipText", resourceCulture); } }

        internal static string ClearanceItemElevatorNameToolTipText { get { return ResourceManager.GetString("ClearanceItemElevatorNameToolTipText", resourceCulture); } }

        internal static string ClearanceItemFloorGroupIDHelpKeyword { get { return ResourceManager.GetString("ClearanceItemFloorGroupIDHelpKeyword", resourceCulture); } }

        internal static string ClearanceItemFloorGroupIDHelpText { get { return ResourceManager.GetString("ClearanceItemFloorGroupIDHelpText", resourceCulture); } }

        internal static string ClearanceItemFloorGroupIDToolTipText { get { return ResourceManager.GetString("ClearanceItemFloorGroupIDToolTipText", resourceCulture); } }

        internal static string ClearanceItemFloorIDHelpKeyword { get { return ResourceManager.GetString("ClearanceItemFloorIDHelpKeyword", resourceCulture); } }

        internal static string ClearanceItemFloorIDHelpText { get { return ResourceManager.GetString("ClearanceItemFloorIDHelpText", resourceCulture); } }

        internal static string ClearanceItemFloorIDToolTipText { get { return ResourceManager.GetString("ClearanceItemFloorIDToolTipText", resourceCulture); } }

        internal static string ClearanceItemFloorNameToolTipText { get { return ResourceManager.GetString("ClearanceItemFloorNameToolTipText", resourceCulture); } }

        internal static string ClearanceItemGUIDToolTipText { get { return ResourceManager.GetString("ClearanceItemGUIDToolTipText", resourceCulture); } }

        internal static string ClearanceItemInvalidParent { get { return ResourceManager.GetString("ClearanceItemInvalidParent", resourceCulture); } }

        internal static string ClearanceItemLastModifiedByIDToolTipText { get { return ResourceManager.GetString("ClearanceItemLastModifiedByIDToolTipText", resourceCulture); } }

        internal static string ClearanceItemLastModifiedTimeToolTipText { get { return ResourceManager.GetString("ClearanceItemLastModifiedTimeToolTipText", resourceCulture); } }

        internal static string ClearanceItemName { get { return ResourceManager.GetString("ClearanceItemName", resourceCulture); } }

        internal static string ClearanceItemNotReplicateClearance { get { return ResourceManager.GetString("ClearanceItemNotReplicateClearance", resourceCulture); } }

        internal static string ClearanceItemNotReplicateDoor { get { return ResourceManager.GetString("ClearanceItemNotReplicateDoor", resourceCulture); } }

        internal static string ClearanceItemNotReplicateDoorGroup { get { return ResourceManager.GetString("ClearanceItemNotReplicateDoorGroup", resourceCulture); } }

        internal static string ClearanceItemNotReplicateElevator { get { return ResourceManager.GetString("ClearanceItemNotReplicateElevator", resourceCulture); } }

        internal static string ClearanceItemNotReplicateElevatorGroup { get { return ResourceManager.GetString("ClearanceItemNotReplicateElevatorGroup", resourceCulture); } }

        internal static string ClearanceItemNotReplicateFloor { get { return ResourceManager.GetString("ClearanceItemNotReplicateFloor", resourceCulture); } }

        internal static string ClearanceItemNotReplicateFloorGroup { get { return ResourceManager.GetString("ClearanceItemNotReplicateFloorGroup", resourceCulture); } }

        internal static string ClearanceItemNotReplicateSchedule { get { return ResourceManager.GetString("ClearanceItemNotReplicateSchedule", resourceCulture); } }

        internal static string ClearanceItemObjectIDToolTipText { get { return ResourceManager.GetString("ClearanceItemObjectIDToolTipText", resourceCulture); } }

        internal static string ClearanceItemPartitionIDToolTipText { get { return ResourceManager.GetString("ClearanceItemPartitionIDToolTipText", resourceCulture); } }

        internal static string ClearanceItemProtectedToolTipText { get { return ResourceManager.GetString("ClearanceItemProtectedToolTipText", resourceCulture); } }

        internal static string ClearanceItemScheduleIDHelpKeyword { get { return ResourceManager.GetString("ClearanceItemScheduleIDHelpKeyword", resourceCulture); } }

        internal static string ClearanceItemScheduleIDHelpText { get { return ResourceManager.GetString("ClearanceItemScheduleIDHelpText", resourceCulture); } }

        internal static string ClearanceItemScheduleIDToolTipText { get { return ResourceManager.GetString("ClearanceItemScheduleIDToolTipText", resourceCulture); } }

        internal static string ClearanceItemScheduleNameToolTipText { get { return ResourceManager.GetString("ClearanceItemScheduleNameToolTipText", resourceCulture); } }

        internal static string ClearanceItemTypeAmbiguous { get { return ResourceManager.GetString("ClearanceItemTypeAmbiguous", resourceCulture); } }

        internal static string ClearanceKey { get { return ResourceManager.GetString("ClearanceKey", resourceCulture); } }

        internal static string ClearanceKeyToolTipText { get { return ResourceManager.GetString("ClearanceKeyToolTipText", resourceCulture); } }

        internal static string ClearanceLastModifiedByIDToolTipText { get { return ResourceManager.GetString("ClearanceLastModifiedByIDToolTipText", resourceCulture); } }

        internal static string ClearanceLastModifiedTimeToolTipText { get { return ResourceManager.GetString("ClearanceLastModifiedTimeToolTipText", resourceCulture); } }

        internal static string ClearanceLastReviewDateToolTipText { get { return ResourceManager.GetString("ClearanceLastReviewDateToolTipText", resourceCulture); } }

        internal static string ClearanceLastReviewDateViewableToolTipText { get { return ResourceManager.GetString("ClearanceLastReviewDateViewableToolTipText", resourceCulture); } }

        internal static string ClearanceLastReviewedByIDToolTipText { get { return ResourceManager.GetString("ClearanceLastReviewedByIDToolTipText", resourceCulture); } }

        internal static string ClearanceLinkedToApprovalRule { get { return ResourceManager.GetString("ClearanceLinkedToApprovalRule", resourceCulture); } }

        internal static string ClearanceMode { get { return ResourceManager.GetString("ClearanceMode", resourceCulture); } }

        internal static string ClearanceName { get { return ResourceManager.GetString("ClearanceName", resourceCulture); } }

        internal static string ClearanceNameHelpKeyword { get { return ResourceManager.GetString("ClearanceNameHelpKeyword", resourceCulture); } }

        internal static string ClearanceNameHelpText { get { return ResourceManager.GetString("ClearanceNameHelpText", resourceCulture); } }

        internal static string ClearanceNameToolTipText { get { return ResourceManager.GetString("ClearanceNameToolTipText", resourceCulture); } }

        internal static string ClearanceNextReviewDateToolTipText { get { return ResourceManager.GetString("ClearanceNextReviewDateToolTipText", resourceCulture); } }

        internal static string ClearanceNextReviewDateViewableToolTipText { get { return ResourceManager.GetString("ClearanceNextReviewDateViewableToolTipText", resourceCulture); } }

        internal static string ClearanceObjectID { get { return ResourceManager.GetString("ClearanceObjectID", resourceCulture); } }

        internal static string ClearanceObjectIDToolTipText { get { return ResourceManager.GetString("ClearanceObjectIDToolTipText", resourceCulture); } }

        internal static string ClearanceObjectKeyToolTipText { get { return ResourceManager.GetString("ClearanceObjectKeyToolTipText", resourceCulture); } }

        internal static string ClearancePartitionID { get { return ResourceManager.GetString("ClearancePartitionID", resourceCulture); } }

        internal static string ClearancePartitionIDToolTipText { get { return ResourceManager.GetString("ClearancePartitionIDToolTipText", resourceCulture); } }

        internal static string ClearancePartitionKey { get { return ResourceManager.GetString("ClearancePartitionKey", resourceCulture); } }

        internal static string ClearanceProtectedToolTipText { get { return ResourceManager.GetString("ClearanceProtectedToolTipText", resourceCulture); } }

        internal static string ClearanceReviewerCommentToolTipText { get { return ResourceManager.GetString("ClearanceReviewerCommentToolTipText", resourceCulture); } }

        internal static string ClearanceReviewRuleNameToolTipText { get { return ResourceManager.GetString("ClearanceReviewRuleNameToolTipText", resourceCulture); } }

        internal static string ClearanceReviewScheduleIDToolTipText { get { return ResourceManager.GetString("ClearanceReviewScheduleIDToolTipText", resourceCulture); } }

        internal static string ClearanceReviewScheduleNameToolTipText { get { return ResourceManager.GetString("ClearanceReviewScheduleNameToolTipText", resourceCulture); } }

        internal static string Clearances { get { return ResourceManager.GetString("Clearances", resourceCulture); } }

        internal static string ClearancesAll { get { return ResourceManager.GetString("ClearancesAll", resourceCulture); } }

        internal static string ClearancesChanged { get { return ResourceManager.GetString("ClearancesChanged", resourceCulture); } }

        internal static string ClearanceStartDateToolTipText { get { return ResourceManager.GetString("ClearanceStartDateToolTipText", resourceCulture); } }

        internal static string ClearanceTemplateToolTipText { get { return ResourceManager.GetString("ClearanceTemplateToolTipText", resourceCulture); } }

        internal static string ClearanceUseActivationDateHelpKeyword { get { return ResourceManager.GetString("ClearanceUseActivationDateHelpKeyword", resourceCulture); } }

        internal static string ClearanceUseActivationDateHelpText { get { return ResourceManager.GetString("ClearanceUseActivationDateHelpText", resourceCulture); } }

        internal static string ClearanceUseActivationDateToolTipText { get { return ResourceManager.GetString("ClearanceUseActivationDateToolTipText", resourceCulture); } }

        internal static string ClearanceUseExpirationDateHelpKeyword { get { return ResourceManager.GetString("ClearanceUseExpirationDateHelpKeyword", resourceCulture); } }

        internal static string ClearanceUseExpirationDateHelpText { get { return ResourceManager.GetString("ClearanceUseExpirationDateHelpText", resourceCulture); } }

        internal static string ClearanceUseExpirationDateToolTipText { get { return ResourceManager.GetString("ClearanceUseExpirationDateToolTipText", resourceCulture); } }

        internal static string ClearDoorIDDoorGroupSet { get { return ResourceManager.GetString("ClearDoorIDDoorGroupSet", resourceCulture); } }

        internal static string CloseDebounceTime { get { return ResourceManager.GetString("CloseDebounceTime", resourceCulture); } }

        internal static string CloudRegistrationCompleted { get { return ResourceManager.GetString("CloudRegistrationCompleted", resourceCulture); } }

        internal static string CloudRegistrationInitiated { get { return ResourceManager.GetString("CloudRegistrationInitiated", resourceCulture); } }

        internal static string Cluster { get { return ResourceManager.GetString("Cluster", resourceCulture); } }

        internal static string ClusterAPBFailureModeToolTipText { get { return ResourceManager.GetString("ClusterAPBFailureModeToolTipText", resourceCulture); } }

        internal static string ClusterArea { get { return ResourceManager.GetString("ClusterArea", resourceCulture); } }

        internal static string ClusterAreaApEnforcementTypeToolTipText { get { return ResourceManager.GetString("ClusterAreaApEnforcementTypeToolTipText", resourceCulture); } }

        internal static string ClusterAreaClusterObjectkeyToolTipText { get { return ResourceManager.GetString("ClusterAreaClusterObjectkeyToolTipText", resourceCulture); } }

        internal static string ClusterAreaDescription { get { return ResourceManager.GetString("ClusterAreaDescription", resourceCulture); } }

        internal static string ClusterAreaEnforceTimedAPBOnlyToolTipText { get { return ResourceManager.GetString("ClusterAreaEnforceTimedAPBOnlyToolTipText", resourceCulture); } }

        internal static string ClusterAreaEscortEnforcementOptionToolTipText { get { return ResourceManager.GetString("ClusterAreaEscortEnforcementOptionToolTipText", resourceCulture); } }

        internal static string ClusterAreaEscortPresentRequiredToolTipText { get { return ResourceManager.GetString("ClusterAreaEscortPresentRequiredToolTipText", resourceCulture); } }

        internal static string ClusterAreaFromGAPBToLocalError { get { return ResourceManager.GetString("ClusterAreaFromGAPBToLocalError", resourceCulture); } }

        internal static string ClusterAreaGroupMaxOccupancyViolationStatusToolTipText { get { return ResourceManager.GetString("ClusterAreaGroupMaxOccupancyViolationStatusToolTipText", resourceCulture); } }

        internal static string ClusterAreaGroupMinOccupancyViolationStatusToolTipText { get { return ResourceManager.GetString("ClusterAreaGroupMinOccupancyViolationStatusToolTipText", resourceCulture); } }

        internal static string ClusterAreaIsMusteringAreaToolTipText { get { return ResourceManager.GetString("ClusterAreaIsMusteringAreaToolTipText", resourceCulture); } }

        internal static string ClusterAreaLockoutIntervalLimits { get { return ResourceManager.GetString("ClusterAreaLockoutIntervalLimits", resourceCulture); } }

        internal static string ClusterAreaMaximumOccupancyRestrictionToolTipText { get { return ResourceManager.GetString("ClusterAreaMaximumOccupancyRestrictionToolTipText", resourceCulture); } }

        internal static string ClusterAreaMaximumOccupancyToolTipText { get { return ResourceManager.GetString("ClusterAreaMaximumOccupancyToolTipText", resourceCulture); } }

        internal static string ClusterAreaMaxOccupancyViolationStatusToolTipText { get { return ResourceManager.GetString("ClusterAreaMaxOccupancyViolationStatusToolTipText", resourceCulture); } }

        internal static string ClusterAreaMinimumOccupancyRestrictionToolTipText { get { return ResourceManager.GetString("ClusterAreaMinimumOccupancyRestrictionToolTipText", resourceCulture); } }

        internal static string ClusterAreaMinimumOccupancyToolTipText { get { return ResourceManager.GetString("ClusterAreaMinimumOccupancyToolTipText", resourceCulture); } }

        internal static string ClusterAreaMinOccupancyViolationStatusToolTipText { get { return ResourceManager.GetString("ClusterAreaMinOccupancyViolationStatusToolTipText", resourceCulture); } }

        internal static string ClusterAreaMonitorStateToolTipText { get { return ResourceManager.GetString("ClusterAreaMonitorStateToolTipText", resourceCulture); } }

        internal static string ClusterAreaOccupancyCommStateStatusToolTipText { get { return ResourceManager.GetString("ClusterAreaOccupancyCommStateStatusToolTipText", resourceCulture); } }

        internal static string ClusterAreaOccupancyTestingStateStatusToolTipText { get { return ResourceManager.GetString("ClusterAreaOccupancyTestingStateStatusToolTipText", resourceCulture); } }

        internal static string ClusterAreaPassthroughIntervalToolTipText { get { return ResourceManager.GetString("ClusterAreaPassthroughIntervalToolTipText", resourceCulture); } }

        internal static string ClusterAreaPersonnelGroupAccessLimitedToolTipText { get { return ResourceManager.GetString("ClusterAreaPersonnelGroupAccessLimitedToolTipText", resourceCulture); } }

        internal static string ClusterAreaPersonnelGroupCountAccessToolTipText { get { return ResourceManager.GetString("ClusterAreaPersonnelGroupCountAccessToolTipText", resourceCulture); } }

        internal static string ClusterAreaSupervisedToolTipText { get { return ResourceManager.GetString("ClusterAreaSupervisedToolTipText", resourceCulture); } }

        internal static string ClusterAreaTimedAPBIntervalLimits { get { return ResourceManager.GetString("ClusterAreaTimedAPBIntervalLimits", resourceCulture); } }

        internal static string ClusterAreaTimedAPBIntervalToolTipText { get { return ResourceManager.GetString("ClusterAreaTimedAPBIntervalToolTipText", resourceCulture); } }

        internal static string ClusterAreaValidExitClearsTimedAPBToolTipText { get { return ResourceManager.GetString("ClusterAreaValidExitClearsTimedAPBToolTipText", resourceCulture); } }

        internal static string ClusterChangePartitionNotAllowed { get { return ResourceManager.GetString("ClusterChangePartitionNotAllowed", resourceCulture); } }

        internal static string ClusterCommMethod { get { return ResourceManager.GetString("ClusterCommMethod", resourceCulture); } }

        internal static string ClusterControllerTypeToolTipText { get { return ResourceManager.GetString("ClusterControllerTypeToolTipText", resourceCulture); } }

        internal static string ClusterDescription { get { return ResourceManager.GetString("ClusterDescription", resourceCulture); } }

        internal static string ClusterDescriptionHelpKeyword { get { return ResourceManager.GetString("ClusterDescriptionHelpKeyword", resourceCulture); } }

        internal static string ClusterDescriptionHelpText { get { return ResourceManager.GetString("ClusterDescriptionHelpText", resourceCulture); } }
    }
}

#pragma warning restore 1591
