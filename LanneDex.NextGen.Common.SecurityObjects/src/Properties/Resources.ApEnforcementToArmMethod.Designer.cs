namespace LanneDex.NextGen.Common.SecurityObjects.Properties {
    internal partial class Resources {

        internal static string ApEnforcementLevel_TimedAntipassback {
            get {
                return ResourceManager.GetString("ApEnforcementLevel_TimedAntipassback", resourceCulture);
            }
        }

        internal static string ApEnforcementLevel_Unknown {
            get {
                return ResourceManager.GetString("ApEnforcementLevel_Unknown", resourceCulture);
            }
        }

        internal static string ApEnforcementType {
            get {
                return ResourceManager.GetString("ApEnforcementType", resourceCulture);
            }
        }

        internal static string AperioCommFail {
            get {
                return ResourceManager.GetString("AperioCommFail", resourceCulture);
            }
        }

        internal static string AperioDoorDescription {
            get {
                return ResourceManager.GetString("AperioDoorDescription", resourceCulture);
            }
        }

        internal static string AperioDoorName {
            get {
                return ResourceManager.GetString("AperioDoorName", resourceCulture);
            }
        }

        internal static string AperioDoorNameTooLong {
            get {
                return ResourceManager.GetString("AperioDoorNameTooLong", resourceCulture);
            }
        }

        internal static string AperioKeyCylinderOverride {
            get {
                return ResourceManager.GetString("AperioKeyCylinderOverride", resourceCulture);
            }
        }

        internal static string AperioLockStateJammed {
            get {
                return ResourceManager.GetString("AperioLockStateJammed", resourceCulture);
            }
        }

        internal static string AperioLockStateLocked {
            get {
                return ResourceManager.GetString("AperioLockStateLocked", resourceCulture);
            }
        }

        internal static string AperioLockStateSecured {
            get {
                return ResourceManager.GetString("AperioLockStateSecured", resourceCulture);
            }
        }

        internal static string AperioLowBattery {
            get {
                return ResourceManager.GetString("AperioLowBattery", resourceCulture);
            }
        }

        internal static string AperioTamper {
            get {
                return ResourceManager.GetString("AperioTamper", resourceCulture);
            }
        }

        internal static string AppInactivityTimeoutDuration {
            get {
                return ResourceManager.GetString("AppInactivityTimeoutDuration", resourceCulture);
            }
        }

        internal static string AppInactivityTimeoutEnabled {
            get {
                return ResourceManager.GetString("AppInactivityTimeoutEnabled", resourceCulture);
            }
        }

        internal static string ApplicationID {
            get {
                return ResourceManager.GetString("ApplicationID", resourceCulture);
            }
        }

        internal static string ApplicationLayout {
            get {
                return ResourceManager.GetString("ApplicationLayout", resourceCulture);
            }
        }

        internal static string ApplicationLayoutDescription {
            get {
                return ResourceManager.GetString("ApplicationLayoutDescription", resourceCulture);
            }
        }

        internal static string ApplicationLayoutDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("ApplicationLayoutDescriptionHelpKeyword", resourceCulture);
            }
        }

        internal static string ApplicationLayoutDescriptionHelpText {
            get {
                return ResourceManager.GetString("ApplicationLayoutDescriptionHelpText", resourceCulture);
            }
        }

        internal static string ApplicationLayoutDescriptionToolTipText {
            get {
                return ResourceManager.GetString("ApplicationLayoutDescriptionToolTipText", resourceCulture);
            }
        }

        internal static string ApplicationLayoutID {
            get {
                return ResourceManager.GetString("ApplicationLayoutID", resourceCulture);
            }
        }

        internal static string ApplicationLayoutNameHelpKeyword {
            get {
                return ResourceManager.GetString("ApplicationLayoutNameHelpKeyword", resourceCulture);
            }
        }

        internal static string ApplicationLayoutNameHelpText {
            get {
                return ResourceManager.GetString("ApplicationLayoutNameHelpText", resourceCulture);
            }
        }

        internal static string ApplicationLayoutNameToolTipText {
            get {
                return ResourceManager.GetString("ApplicationLayoutNameToolTipText", resourceCulture);
            }
        }

        internal static string ApplicationLayoutTemplateHelpKeyword {
            get {
                return ResourceManager.GetString("ApplicationLayoutTemplateHelpKeyword", resourceCulture);
            }
        }

        internal static string ApplicationLayoutTemplateHelpText {
            get {
                return ResourceManager.GetString("ApplicationLayoutTemplateHelpText", resourceCulture);
            }
        }

        internal static string ApplicationLayoutTemplateToolTipText {
            get {
                return ResourceManager.GetString("ApplicationLayoutTemplateToolTipText", resourceCulture);
            }
        }

        internal static string ApplicationName {
            get {
                return ResourceManager.GetString("ApplicationName", resourceCulture);
            }
        }

        internal static string AppName {
            get {
                return ResourceManager.GetString("AppName", resourceCulture);
            }
        }

        internal static string ApprovalAndReviewMethodIncompatible {
            get {
                return ResourceManager.GetString("ApprovalAndReviewMethodIncompatible", resourceCulture);
            }
        }

        internal static string ApprovalMethod {
            get {
                return ResourceManager.GetString("ApprovalMethod", resourceCulture);
            }
        }

        internal static string ApprovalMethodToolTipText {
            get {
                return ResourceManager.GetString("ApprovalMethodToolTipText", resourceCulture);
            }
        }

        internal static string ApprovalRule {
            get {
                return ResourceManager.GetString("ApprovalRule", resourceCulture);
            }
        }

        internal static string ApprovalRule_CannotAssociateWithClearance {
            get {
                return ResourceManager.GetString("ApprovalRule_CannotAssociateWithClearance", resourceCulture);
            }
        }

        internal static string ApprovalRuleDescription {
            get {
                return ResourceManager.GetString("ApprovalRuleDescription", resourceCulture);
            }
        }

        internal static string ApprovalRuleID {
            get {
                return ResourceManager.GetString("ApprovalRuleID", resourceCulture);
            }
        }

        internal static string ApprovalRuleIDToolTipText {
            get {
                return ResourceManager.GetString("ApprovalRuleIDToolTipText", resourceCulture);
            }
        }

        internal static string ApprovalRuleMember {
            get {
                return ResourceManager.GetString("ApprovalRuleMember", resourceCulture);
            }
        }

        internal static string ApprovalRuleMemberApprovalRuleIDToolTipText {
            get {
                return ResourceManager.GetString("ApprovalRuleMemberApprovalRuleIDToolTipText", resourceCulture);
            }
        }

        internal static string ApprovalRuleMemberLevelToolTipText {
            get {
                return ResourceManager.GetString("ApprovalRuleMemberLevelToolTipText", resourceCulture);
            }
        }

        internal static string ApprovalRuleMemberListIDToolTipText {
            get {
                return ResourceManager.GetString("ApprovalRuleMemberListIDToolTipText", resourceCulture);
            }
        }

        internal static string ApprovalRuleMemberMaximumExpirationIntervalToolTipText {
            get {
                return ResourceManager.GetString("ApprovalRuleMemberMaximumExpirationIntervalToolTipText", resourceCulture);
            }
        }

        internal static string ApprovalRuleMemberNotReplicated {
            get {
                return ResourceManager.GetString("ApprovalRuleMemberNotReplicated", resourceCulture);
            }
        }

        internal static string ApprovalRuleMemberObjectIDToolTipText {
            get {
                return ResourceManager.GetString("ApprovalRuleMemberObjectIDToolTipText", resourceCulture);
            }
        }

        internal static string ApprovalRuleMemberOpToolTipText {
            get {
                return ResourceManager.GetString("ApprovalRuleMemberOpToolTipText", resourceCulture);
            }
        }

        internal static string ApprovalRuleMemberOrderToolTipText {
            get {
                return ResourceManager.GetString("ApprovalRuleMemberOrderToolTipText", resourceCulture);
            }
        }

        internal static string ApprovalRuleMemberOrderValueExceedsApprovers {
            get {
                return ResourceManager.GetString("ApprovalRuleMemberOrderValueExceedsApprovers", resourceCulture);
            }
        }

        internal static string ApprovalRuleMemberRequiredToolTipText {
            get {
                return ResourceManager.GetString("ApprovalRuleMemberRequiredToolTipText", resourceCulture);
            }
        }

        internal static string ApprovalRuleMemberRequiredValueExceedsApprovers {
            get {
                return ResourceManager.GetString("ApprovalRuleMemberRequiredValueExceedsApprovers", resourceCulture);
            }
        }

        internal static string ApprovalRuleMemberRequiredValueExceedsGroupApprovers {
            get {
                return ResourceManager.GetString("ApprovalRuleMemberRequiredValueExceedsGroupApprovers", resourceCulture);
            }
        }

        internal static string ApprovalRuleMemberRequiredValueLessThanOne {
            get {
                return ResourceManager.GetString("ApprovalRuleMemberRequiredValueLessThanOne", resourceCulture);
            }
        }

        internal static string ApprovalRuleMemberSuperListIDToolTipText {
            get {
                return ResourceManager.GetString("ApprovalRuleMemberSuperListIDToolTipText", resourceCulture);
            }
        }

        internal static string ApprovalRuleMemberTargetGUIDToolTipText {
            get {
                return ResourceManager.GetString("ApprovalRuleMemberTargetGUIDToolTipText", resourceCulture);
            }
        }

        internal static string ApprovalRuleMemberTargetTypeToolTipText {
            get {
                return ResourceManager.GetString("ApprovalRuleMemberTargetTypeToolTipText", resourceCulture);
            }
        }

        internal static string ApprovalRuleMethod {
            get {
                return ResourceManager.GetString("ApprovalRuleMethod", resourceCulture);
            }
        }

        internal static string ApprovalRuleNoUpdatesAllowedWhileReviewInProgress {
            get {
                return ResourceManager.GetString("ApprovalRuleNoUpdatesAllowedWhileReviewInProgress", resourceCulture);
            }
        }

        internal static string ApprovalRuleObjectIDToolTipText {
            get {
                return ResourceManager.GetString("ApprovalRuleObjectIDToolTipText", resourceCulture);
            }
        }

        internal static string ApprovalRulePartitionNameToolTipText {
            get {
                return ResourceManager.GetString("ApprovalRulePartitionNameToolTipText", resourceCulture);
            }
        }

        internal static string ApprovalRules_AnyApproversFromPartition {
            get {
                return ResourceManager.GetString("ApprovalRules_AnyApproversFromPartition", resourceCulture);
            }
        }

        internal static string ApprovalRules_AnyReviewerFromPartition {
            get {
                return ResourceManager.GetString("ApprovalRules_AnyReviewerFromPartition", resourceCulture);
            }
        }

        internal static string ApprovalRules_AnySelectedApprovers {
            get {
                return ResourceManager.GetString("ApprovalRules_AnySelectedApprovers", resourceCulture);
            }
        }

        internal static string ApprovalRules_AnySelectedReviewer {
            get {
                return ResourceManager.GetString("ApprovalRules_AnySelectedReviewer", resourceCulture);
            }
        }

        internal static string ApprovalRules_AutoApprove {
            get {
                return ResourceManager.GetString("ApprovalRules_AutoApprove", resourceCulture);
            }
        }

        internal static string ApprovalRules_LengthFriendlyDescription {
            get {
                return ResourceManager.GetString("ApprovalRules_LengthFriendlyDescription", resourceCulture);
            }
        }

        internal static string ApprovalRules_LengthFriendlyName {
            get {
                return ResourceManager.GetString("ApprovalRules_LengthFriendlyName", resourceCulture);
            }
        }

        internal static string ApprovalRules_MultipleApprovalsOrderedRequired {
            get {
                return ResourceManager.GetString("ApprovalRules_MultipleApprovalsOrderedRequired", resourceCulture);
            }
        }

        internal static string ApprovalRules_NoApprovalNeeded {
            get {
                return ResourceManager.GetString("ApprovalRules_NoApprovalNeeded", resourceCulture);
            }
        }

        internal static string ApprovalRules_NoReviewNeeded {
            get {
                return ResourceManager.GetString("ApprovalRules_NoReviewNeeded", resourceCulture);
            }
        }

        internal static string ApprovalRules_ReviewersAreApprovers {
            get {
                return ResourceManager.GetString("ApprovalRules_ReviewersAreApprovers", resourceCulture);
            }
        }

        internal static string ApprovalSite {
            get {
                return ResourceManager.GetString("ApprovalSite", resourceCulture);
            }
        }

        internal static string Approver {
            get {
                return ResourceManager.GetString("Approver", resourceCulture);
            }
        }

        internal static string ApproverActionNotReplicated {
            get {
                return ResourceManager.GetString("ApproverActionNotReplicated", resourceCulture);
            }
        }

        internal static string ApproverID {
            get {
                return ResourceManager.GetString("ApproverID", resourceCulture);
            }
        }

        internal static string ApproverKey {
            get {
                return ResourceManager.GetString("ApproverKey", resourceCulture);
            }
        }

        internal static string ApproverList {
            get {
                return ResourceManager.GetString("ApproverList", resourceCulture);
            }
        }

        internal static string Approvers {
            get {
                return ResourceManager.GetString("Approvers", resourceCulture);
            }
        }

        internal static string ApproversSameAsReviewers {
            get {
                return ResourceManager.GetString("ApproversSameAsReviewers", resourceCulture);
            }
        }

        internal static string ApproversSameAsReviewersToolTipText {
            get {
                return ResourceManager.GetString("ApproversSameAsReviewersToolTipText", resourceCulture);
            }
        }

        internal static string Area {
            get {
                return ResourceManager.GetString("Area", resourceCulture);
            }
        }

        internal static string AreaAccessTime {
            get {
                return ResourceManager.GetString("AreaAccessTime", resourceCulture);
            }
        }

        internal static string AreaApEnforcementTypeToolTipText {
            get {
                return ResourceManager.GetString("AreaApEnforcementTypeToolTipText", resourceCulture);
            }
        }

        internal static string AreaAreaStatusToolTipText {
            get {
                return ResourceManager.GetString("AreaAreaStatusToolTipText", resourceCulture);
            }
        }

        internal static string AreaAreaTypeToolTipText {
            get {
                return ResourceManager.GetString("AreaAreaTypeToolTipText", resourceCulture);
            }
        }

        internal static string AreaAuditedEscortCountStatusToolTipText {
            get {
                return ResourceManager.GetString("AreaAuditedEscortCountStatusToolTipText", resourceCulture);
            }
        }

        internal static string AreaAuditedSuperviseeCountStatusToolTipText {
            get {
                return ResourceManager.GetString("AreaAuditedSuperviseeCountStatusToolTipText", resourceCulture);
            }
        }

        internal static string AreaAuditedSupervisorCountStatusToolTipText {
            get {
                return ResourceManager.GetString("AreaAuditedSupervisorCountStatusToolTipText", resourceCulture);
            }
        }

        internal static string AreaAuditedVisitorCountStatusToolTipText {
            get {
                return ResourceManager.GetString("AreaAuditedVisitorCountStatusToolTipText", resourceCulture);
            }
        }

        internal static string AreaClusterIDToolTipText {
            get {
                return ResourceManager.GetString("AreaClusterIDToolTipText", resourceCulture);
            }
        }

        internal static string AreaClusterMismatch {
            get {
                return ResourceManager.GetString("AreaClusterMismatch", resourceCulture);
            }
        }

        internal static string AreaClusterObjectKeyToolTipText {
            get {
                return ResourceManager.GetString("AreaClusterObjectKeyToolTipText", resourceCulture);
            }
        }

        internal static string AreaDemusterAreaObjectKeyToolTipText {
            get {
                return ResourceManager.GetString("AreaDemusterAreaObjectKeyToolTipText", resourceCulture);
            }
        }

        internal static string AreaDemusterAreaOnDifferentClusters {
            get {
                return ResourceManager.GetString("AreaDemusterAreaOnDifferentClusters", resourceCulture);
            }
        }

        internal static string AreaDescription {
            get {
                return ResourceManager.GetString("AreaDescription", resourceCulture);
            }
        }

        internal static string AreaDescriptionToolTipText {
            get {
                return ResourceManager.GetString("AreaDescriptionToolTipText", resourceCulture);
            }
        }

        internal static string AreaDuplicateEntranceDoor {
            get {
                return ResourceManager.GetString("AreaDuplicateEntranceDoor", resourceCulture);
            }
        }

        internal static string AreaEnableDynamicAreaManagerToolTipText {
            get {
                return ResourceManager.GetString("AreaEnableDynamicAreaManagerToolTipText", resourceCulture);
            }
        }

        internal static string AreaEnableTimedPassThroughToolTipText {
            get {
                return ResourceManager.GetString("AreaEnableTimedPassThroughToolTipText", resourceCulture);
            }
        }

        internal static string AreaEscortCountStatusToolTipText {
            get {
                return ResourceManager.GetString("AreaEscortCountStatusToolTipText", resourceCulture);
            }
        }

        internal static string AreaGUIDToolTipText {
            get {
                return ResourceManager.GetString("AreaGUIDToolTipText", resourceCulture);
            }
        }

        internal static string AreaID {
            get {
                return ResourceManager.GetString("AreaID", resourceCulture);
            }
        }

        internal static string AreaInAccessValidationError {
            get {
                return ResourceManager.GetString("AreaInAccessValidationError", resourceCulture);
            }
        }

        internal static string AreaKey {
            get {
                return ResourceManager.GetString("AreaKey", resourceCulture);
            }
        }

        internal static string AreaKeyToolTipText {
            get {
                return ResourceManager.GetString("AreaKeyToolTipText", resourceCulture);
            }
        }

        internal static string AreaLastExceptionStatusToolTipText {
            get {
                return ResourceManager.GetString("AreaLastExceptionStatusToolTipText", resourceCulture);
            }
        }

        internal static string AreaLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("AreaLastModifiedByIDToolTipText", resourceCulture);
            }
        }

        internal static string AreaLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("AreaLastModifiedTimeToolTipText", resourceCulture);
            }
        }

        internal static string AreaLockoutGroupClusterGAPB {
            get {
                return ResourceManager.GetString("AreaLockoutGroupClusterGAPB", resourceCulture);
            }
        }

        internal static string AreaLockoutGroupClusterSame {
            get {
                return ResourceManager.GetString("AreaLockoutGroupClusterSame", resourceCulture);
            }
        }

        internal static string AreaMaintenanceModeToolTipText {
            get {
                return ResourceManager.GetString("AreaMaintenanceModeToolTipText", resourceCulture);
            }
        }

        internal static string AreaManagerCountStatus {
            get {
                return ResourceManager.GetString("AreaManagerCountStatus", resourceCulture);
            }
        }

        internal static string AreaManagerCountStatusToolTipText {
            get {
                return ResourceManager.GetString("AreaManagerCountStatusToolTipText", resourceCulture);
            }
        }

        internal static string AreaMonitorState_Empty {
            get {
                return ResourceManager.GetString("AreaMonitorState_Empty", resourceCulture);
            }
        }

        internal static string AreaMonitorState_Maximum {
            get {
                return ResourceManager.GetString("AreaMonitorState_Maximum", resourceCulture);
            }
        }

        internal static string AreaMonitorState_Minimum {
            get {
                return ResourceManager.GetString("AreaMonitorState_Minimum", resourceCulture);
            }
        }

        internal static string AreaMonitorState_Normal {
            get {
                return ResourceManager.GetString("AreaMonitorState_Normal", resourceCulture);
            }
        }

        internal static string AreaMonitorState_PGroupMaximum {
            get {
                return ResourceManager.GetString("AreaMonitorState_PGroupMaximum", resourceCulture);
            }
        }

        internal static string AreaMonitorState_PGroupMinimum {
            get {
                return ResourceManager.GetString("AreaMonitorState_PGroupMinimum", resourceCulture);
            }
        }

        internal static string AreaMonitorState_Unknown {
            get {
                return ResourceManager.GetString("AreaMonitorState_Unknown", resourceCulture);
            }
        }

        internal static string AreaMonitorState_WarningThreshold {
            get {
                return ResourceManager.GetString("AreaMonitorState_WarningThreshold", resourceCulture);
            }
        }

        internal static string AreaNameToolTipText {
            get {
                return ResourceManager.GetString("AreaNameToolTipText", resourceCulture);
            }
        }

        internal static string AreaNotFound {
            get {
                return ResourceManager.GetString("AreaNotFound", resourceCulture);
            }
        }

        internal static string AreaObjectIDToolTipText {
            get {
                return ResourceManager.GetString("AreaObjectIDToolTipText", resourceCulture);
            }
        }

        internal static string AreaObjectKey {
            get {
                return ResourceManager.GetString("AreaObjectKey", resourceCulture);
            }
        }

        internal static string AreaOccupancyCommState_Communicationfailure {
            get {
                return ResourceManager.GetString("AreaOccupancyCommState_Communicationfailure", resourceCulture);
            }
        }

        internal static string AreaOccupancyCommState_Normal {
            get {
                return ResourceManager.GetString("AreaOccupancyCommState_Normal", resourceCulture);
            }
        }

        internal static string AreaOccupancyCommState_Partial {
            get {
                return ResourceManager.GetString("AreaOccupancyCommState_Partial", resourceCulture);
            }
        }

        internal static string AreaOccupancyCommState_Unknown {
            get {
                return ResourceManager.GetString("AreaOccupancyCommState_Unknown", resourceCulture);
            }
        }

        internal static string AreaOccupancyTestingState_CountingForEvents {
            get {
                return ResourceManager.GetString("AreaOccupancyTestingState_CountingForEvents", resourceCulture);
            }
        }

        internal static string AreaOccupancyTestingState_CountingOnly {
            get {
                return ResourceManager.GetString("AreaOccupancyTestingState_CountingOnly", resourceCulture);
            }
        }

        internal static string AreaOccupancyTestingState_EventAndAccess {
            get {
                return ResourceManager.GetString("AreaOccupancyTestingState_EventAndAccess", resourceCulture);
            }
        }

        internal static string AreaOccupancyTestingState_NoOccupancy {
            get {
                return ResourceManager.GetString("AreaOccupancyTestingState_NoOccupancy", resourceCulture);
            }
        }

        internal static string AreaOccupancyTestingState_Unknown {
            get {
                return ResourceManager.GetString("AreaOccupancyTestingState_Unknown", resourceCulture);
            }
        }

        internal static string AreaPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("AreaPartitionIDToolTipText", resourceCulture);
            }
        }

        internal static string AreaPartitionMismatch {
            get {
                return ResourceManager.GetString("AreaPartitionMismatch", resourceCulture);
            }
        }

        internal static string AreaPersonnelGroupLink {
            get {
                return ResourceManager.GetString("AreaPersonnelGroupLink", resourceCulture);
            }
        }

        internal static string AreaPersonnelGroupLinkAreaIDToolTipText {
            get {
                return ResourceManager.GetString("AreaPersonnelGroupLinkAreaIDToolTipText", resourceCulture);
            }
        }

        internal static string AreaPersonnelGroupLinkDescription {
            get {
                return ResourceManager.GetString("AreaPersonnelGroupLinkDescription", resourceCulture);
            }
        }

        internal static string AreaPersonnelGroupLinkEnableTimedPassThroughToolTipText {
            get {
                return ResourceManager.GetString("AreaPersonnelGroupLinkEnableTimedPassThroughToolTipText", resourceCulture);
            }
        }

        internal static string AreaPersonnelGroupLinkGUIDToolTipText {
            get {
                return ResourceManager.GetString("AreaPersonnelGroupLinkGUIDToolTipText", resourceCulture);
            }
        }

        internal static string AreaPersonnelGroupLinkLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("AreaPersonnelGroupLinkLastModifiedByIDToolTipText", resourceCulture);
            }
        }

        internal static string AreaPersonnelGroupLinkLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("AreaPersonnelGroupLinkLastModifiedTimeToolTipText", resourceCulture);
            }
        }

        internal static string AreaPersonnelGroupLinkMaximumOccupancyToolTipText {
            get {
                return ResourceManager.GetString("AreaPersonnelGroupLinkMaximumOccupancyToolTipText", resourceCulture);
            }
        }

        internal static string AreaPersonnelGroupLinkMinimumOccupancyToolTipText {
            get {
                return ResourceManager.GetString("AreaPersonnelGroupLinkMinimumOccupancyToolTipText", resourceCulture);
            }
        }

        internal static string AreaPersonnelGroupLinkNotReplicatePersonnelGroup {
            get {
                return ResourceManager.GetString("AreaPersonnelGroupLinkNotReplicatePersonnelGroup", resourceCulture);
            }
        }

        internal static string AreaPersonnelGroupLinkObjectIDToolTipText {
            get {
                return ResourceManager.GetString("AreaPersonnelGroupLinkObjectIDToolTipText", resourceCulture);
            }
        }

        internal static string AreaPersonnelGroupLinkPersonnelGroupIDToolTipText {
            get {
                return ResourceManager.GetString("AreaPersonnelGroupLinkPersonnelGroupIDToolTipText", resourceCulture);
            }
        }

        internal static string AreaPersonnelGroupLinkTemplateToolTipText {
            get {
                return ResourceManager.GetString("AreaPersonnelGroupLinkTemplateToolTipText", resourceCulture);
            }
        }

        internal static string AreaPersonnelGroupLinkUserCountStatusToolTipText {
            get {
                return ResourceManager.GetString("AreaPersonnelGroupLinkUserCountStatusToolTipText", resourceCulture);
            }
        }

        internal static string AreaProtectedToolTipText {
            get {
                return ResourceManager.GetString("AreaProtectedToolTipText", resourceCulture);
            }
        }

        internal static string AreaSupervisionConfigError {
            get {
                return ResourceManager.GetString("AreaSupervisionConfigError", resourceCulture);
            }
        }

        internal static string AreaTemplateToolTipText {
            get {
                return ResourceManager.GetString("AreaTemplateToolTipText", resourceCulture);
            }
        }

        internal static string AreaTimedAPBIntervalToolTipText {
            get {
                return ResourceManager.GetString("AreaTimedAPBIntervalToolTipText", resourceCulture);
            }
        }

        internal static string AreaTimedPassthroughGraceTime {
            get {
                return ResourceManager.GetString("AreaTimedPassthroughGraceTime", resourceCulture);
            }
        }

        internal static string AreaType {
            get {
                return ResourceManager.GetString("AreaType", resourceCulture);
            }
        }

        internal static string AreaTypes_aPC {
            get {
                return ResourceManager.GetString("AreaTypes_aPC", resourceCulture);
            }
        }

        internal static string AreaTypes_Cluster {
            get {
                return ResourceManager.GetString("AreaTypes_Cluster", resourceCulture);
            }
        }

        internal static string AreaTypes_Controller {
            get {
                return ResourceManager.GetString("AreaTypes_Controller", resourceCulture);
            }
        }

        internal static string AreaTypes_CrossCluster {
            get {
                return ResourceManager.GetString("AreaTypes_CrossCluster", resourceCulture);
            }
        }

        internal static string AreaTypes_ISC {
            get {
                return ResourceManager.GetString("AreaTypes_ISC", resourceCulture);
            }
        }

        internal static string AreaTypes_None {
            get {
                return ResourceManager.GetString("AreaTypes_None", resourceCulture);
            }
        }

        internal static string AreaTypes_Unknown {
            get {
                return ResourceManager.GetString("AreaTypes_Unknown", resourceCulture);
            }
        }

        internal static string AreaUnitClassTypeToolTipText {
            get {
                return ResourceManager.GetString("AreaUnitClassTypeToolTipText", resourceCulture);
            }
        }

        internal static string AreaUnitIDToolTipText {
            get {
                return ResourceManager.GetString("AreaUnitIDToolTipText", resourceCulture);
            }
        }

        internal static string AreaUnitObjectKeyToolTipText {
            get {
                return ResourceManager.GetString("AreaUnitObjectKeyToolTipText", resourceCulture);
            }
        }

        internal static string AreaUserCountStatusToolTipText {
            get {
                return ResourceManager.GetString("AreaUserCountStatusToolTipText", resourceCulture);
            }
        }

        internal static string AreaViolationStatus_AccessOverMaxViolation {
            get {
                return ResourceManager.GetString("AreaViolationStatus_AccessOverMaxViolation", resourceCulture);
            }
        }

        internal static string AreaViolationStatus_AccessUnderMinViolation {
            get {
                return ResourceManager.GetString("AreaViolationStatus_AccessUnderMinViolation", resourceCulture);
            }
        }

        internal static string AreaViolationStatus_APBEntryViolation {
            get {
                return ResourceManager.GetString("AreaViolationStatus_APBEntryViolation", resourceCulture);
            }
        }

        internal static string AreaViolationStatus_APBExitViolation {
            get {
                return ResourceManager.GetString("AreaViolationStatus_APBExitViolation", resourceCulture);
            }
        }

        internal static string AreaViolationStatus_AreaLockoutViolation {
            get {
                return ResourceManager.GetString("AreaViolationStatus_AreaLockoutViolation", resourceCulture);
            }
        }

        internal static string AreaViolationStatus_FailToEnterAdditionalcardViolation {
            get {
                return ResourceManager.GetString("AreaViolationStatus_FailToEnterAdditionalcardViolation", resourceCulture);
            }
        }

        internal static string AreaViolationStatus_GroupPassthroughViolation {
            get {
                return ResourceManager.GetString("AreaViolationStatus_GroupPassthroughViolation", resourceCulture);
            }
        }

        internal static string AreaViolationStatus_None {
            get {
                return ResourceManager.GetString("AreaViolationStatus_None", resourceCulture);
            }
        }

        internal static string AreaViolationStatus_PassThroughViolation {
            get {
                return ResourceManager.GetString("AreaViolationStatus_PassThroughViolation", resourceCulture);
            }
        }

        internal static string AreaViolationStatusToolTipText {
            get {
                return ResourceManager.GetString("AreaViolationStatusToolTipText", resourceCulture);
            }
        }

        internal static string AreaVistorCountStatusToolTipText {
            get {
                return ResourceManager.GetString("AreaVistorCountStatusToolTipText", resourceCulture);
            }
        }

        internal static string ArmCheckStatus {
            get {
                return ResourceManager.GetString("ArmCheckStatus", resourceCulture);
            }
        }

        internal static string ArmCheckStatusValues_Failed {
            get {
                return ResourceManager.GetString("ArmCheckStatusValues_Failed", resourceCulture);
            }
        }

        internal static string ArmCheckStatusValues_OK {
            get {
                return ResourceManager.GetString("ArmCheckStatusValues_OK", resourceCulture);
            }
        }

        internal static string ArmCheckStatusValues_Unknown {
            get {
                return ResourceManager.GetString("ArmCheckStatusValues_Unknown", resourceCulture);
            }
        }

        internal static string Armed {
            get {
                return ResourceManager.GetString("Armed", resourceCulture);
            }
        }

        internal static string ArmedByDefault {
            get {
                return ResourceManager.GetString("ArmedByDefault", resourceCulture);
            }
        }

        internal static string ArmedDefault {
            get {
                return ResourceManager.GetString("ArmedDefault", resourceCulture);
            }
        }

        internal static string ArmedStatus {
            get {
                return ResourceManager.GetString("ArmedStatus", resourceCulture);
            }
        }

        internal static string ArmInputClassType {
            get {
                return ResourceManager.GetString("ArmInputClassType", resourceCulture);
            }
        }

        internal static string ArmInputID {
            get {
                return ResourceManager.GetString("ArmInputID", resourceCulture);
            }
        }

        internal static string ArmInputObjectKey {
            get {
                return ResourceManager.GetString("ArmInputObjectKey", resourceCulture);
            }
        }

        internal static string ArmMethod_ActiveInputAndClearance {
            get {
                return ResourceManager.GetString("ArmMethod_ActiveInputAndClearance", resourceCulture);
            }
        }
    }
}
