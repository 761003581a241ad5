namespace LanneDex.CrossFire.Common.Objects.Properties {
    internal partial class Resources {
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
        internal static string ApplicationLayoutTypeValues_EventAssessment {
            get {
                return ResourceManager.GetString("ApplicationLayoutTypeValues_EventAssessment", resourceCulture);
            }
        }
        internal static string ApplicationLayoutTypeValues_Standard {
            get {
                return ResourceManager.GetString("ApplicationLayoutTypeValues_Standard", resourceCulture);
            }
        }
        internal static string ApplicationName {
            get {
                return ResourceManager.GetString("ApplicationName", resourceCulture);
            }
        }
        internal static string ApplicationServer {
            get {
                return ResourceManager.GetString("ApplicationServer", resourceCulture);
            }
        }
        internal static string ApplicationServerBlockDeleteOnline {
            get {
                return ResourceManager.GetString("ApplicationServerBlockDeleteOnline", resourceCulture);
            }
        }
        internal static string ApplicationServerClientServerConnectedStatusToolTipText {
            get {
                return ResourceManager.GetString("ApplicationServerClientServerConnectedStatusToolTipText", resourceCulture);
            }
        }
        internal static string ApplicationServerDeleteBlocked {
            get {
                return ResourceManager.GetString("ApplicationServerDeleteBlocked", resourceCulture);
            }
        }
        internal static string ApplicationServerDescription {
            get {
                return ResourceManager.GetString("ApplicationServerDescription", resourceCulture);
            }
        }
        internal static string ApplicationServerDescriptionToolTipText {
            get {
                return ResourceManager.GetString("ApplicationServerDescriptionToolTipText", resourceCulture);
            }
        }
        internal static string ApplicationServerGUIDToolTipText {
            get {
                return ResourceManager.GetString("ApplicationServerGUIDToolTipText", resourceCulture);
            }
        }
        internal static string ApplicationServerIPAddressToolTipText {
            get {
                return ResourceManager.GetString("ApplicationServerIPAddressToolTipText", resourceCulture);
            }
        }
        internal static string ApplicationServerIsolatedToolTipText {
            get {
                return ResourceManager.GetString("ApplicationServerIsolatedToolTipText", resourceCulture);
            }
        }
        internal static string ApplicationServerLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("ApplicationServerLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        internal static string ApplicationServerLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("ApplicationServerLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        internal static string ApplicationServerLocationToolTipText {
            get {
                return ResourceManager.GetString("ApplicationServerLocationToolTipText", resourceCulture);
            }
        }
        internal static string ApplicationServerMachineNameToolTipText {
            get {
                return ResourceManager.GetString("ApplicationServerMachineNameToolTipText", resourceCulture);
            }
        }
        internal static string ApplicationServerMonitorToolTipText {
            get {
                return ResourceManager.GetString("ApplicationServerMonitorToolTipText", resourceCulture);
            }
        }
        internal static string ApplicationServerNameFormatMAS {
            get {
                return ResourceManager.GetString("ApplicationServerNameFormatMAS", resourceCulture);
            }
        }
        internal static string ApplicationServerNameFormatSAS {
            get {
                return ResourceManager.GetString("ApplicationServerNameFormatSAS", resourceCulture);
            }
        }
        internal static string ApplicationServerNameToolTipText {
            get {
                return ResourceManager.GetString("ApplicationServerNameToolTipText", resourceCulture);
            }
        }
        internal static string ApplicationServerObjectIDToolTipText {
            get {
                return ResourceManager.GetString("ApplicationServerObjectIDToolTipText", resourceCulture);
            }
        }
        internal static string ApplicationServerPartitionIdToolTipText {
            get {
                return ResourceManager.GetString("ApplicationServerPartitionIdToolTipText", resourceCulture);
            }
        }
        internal static string ApplicationServerPartitionMustHaveOne {
            get {
                return ResourceManager.GetString("ApplicationServerPartitionMustHaveOne", resourceCulture);
            }
        }
        internal static string ApplicationServerPriorityToolTipText {
            get {
                return ResourceManager.GetString("ApplicationServerPriorityToolTipText", resourceCulture);
            }
        }
        internal static string ApplicationServerRegion {
            get {
                return ResourceManager.GetString("ApplicationServerRegion", resourceCulture);
            }
        }
        internal static string ApplicationServerRegionDescription {
            get {
                return ResourceManager.GetString("ApplicationServerRegionDescription", resourceCulture);
            }
        }
        internal static string ApplicationServerRegionDescriptionToolTipText {
            get {
                return ResourceManager.GetString("ApplicationServerRegionDescriptionToolTipText", resourceCulture);
            }
        }
        internal static string ApplicationServerRegionGUIDToolTipText {
            get {
                return ResourceManager.GetString("ApplicationServerRegionGUIDToolTipText", resourceCulture);
            }
        }
        internal static string ApplicationServerRegionIDToolTipText {
            get {
                return ResourceManager.GetString("ApplicationServerRegionIDToolTipText", resourceCulture);
            }
        }
        internal static string ApplicationServerRegionLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("ApplicationServerRegionLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        internal static string ApplicationServerRegionLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("ApplicationServerRegionLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        internal static string ApplicationServerRegionNameToolTipText {
            get {
                return ResourceManager.GetString("ApplicationServerRegionNameToolTipText", resourceCulture);
            }
        }
        internal static string ApplicationServerRegionObjectIDToolTipText {
            get {
                return ResourceManager.GetString("ApplicationServerRegionObjectIDToolTipText", resourceCulture);
            }
        }
        internal static string ApplicationServerRegionProtectedToolTipText {
            get {
                return ResourceManager.GetString("ApplicationServerRegionProtectedToolTipText", resourceCulture);
            }
        }
        internal static string ApplicationServerRegionToolTipText {
            get {
                return ResourceManager.GetString("ApplicationServerRegionToolTipText", resourceCulture);
            }
        }
        internal static string ApplicationServerStatus_Offline {
            get {
                return ResourceManager.GetString("ApplicationServerStatus_Offline", resourceCulture);
            }
        }
        internal static string ApplicationServerStatus_Online {
            get {
                return ResourceManager.GetString("ApplicationServerStatus_Online", resourceCulture);
            }
        }
        internal static string ApplicationServerStatus_Unknown {
            get {
                return ResourceManager.GetString("ApplicationServerStatus_Unknown", resourceCulture);
            }
        }
        internal static string ApplicationServerStatusToolTipText {
            get {
                return ResourceManager.GetString("ApplicationServerStatusToolTipText", resourceCulture);
            }
        }
        internal static string ApplicationServerSynchronizationConflict {
            get {
                return ResourceManager.GetString("ApplicationServerSynchronizationConflict", resourceCulture);
            }
        }
        internal static string ApplicationServerSynchronizationConflictDescription {
            get {
                return ResourceManager.GetString("ApplicationServerSynchronizationConflictDescription", resourceCulture);
            }
        }
        internal static string ApplicationServerSynchronizationConflictNameToolTipText {
            get {
                return ResourceManager.GetString("ApplicationServerSynchronizationConflictNameToolTipText", resourceCulture);
            }
        }
        internal static string ApplicationServerSynchronizationState_ConfigurationError {
            get {
                return ResourceManager.GetString("ApplicationServerSynchronizationState_ConfigurationError", resourceCulture);
            }
        }
        internal static string ApplicationServerSynchronizationState_IncompatibleVersion {
            get {
                return ResourceManager.GetString("ApplicationServerSynchronizationState_IncompatibleVersion", resourceCulture);
            }
        }
        internal static string ApplicationServerSynchronizationState_Initializing {
            get {
                return ResourceManager.GetString("ApplicationServerSynchronizationState_Initializing", resourceCulture);
            }
        }
        internal static string ApplicationServerSynchronizationState_OutDated {
            get {
                return ResourceManager.GetString("ApplicationServerSynchronizationState_OutDated", resourceCulture);
            }
        }
        internal static string ApplicationServerSynchronizationState_RequiresRestart {
            get {
                return ResourceManager.GetString("ApplicationServerSynchronizationState_RequiresRestart", resourceCulture);
            }
        }
        internal static string ApplicationServerSynchronizationState_Standalone {
            get {
                return ResourceManager.GetString("ApplicationServerSynchronizationState_Standalone", resourceCulture);
            }
        }
        internal static string ApplicationServerSynchronizationState_Synchronizing {
            get {
                return ResourceManager.GetString("ApplicationServerSynchronizationState_Synchronizing", resourceCulture);
            }
        }
        internal static string ApplicationServerSynchronizationState_Unknown {
            get {
                return ResourceManager.GetString("ApplicationServerSynchronizationState_Unknown", resourceCulture);
            }
        }
        internal static string ApplicationServerSystemVariableCategory {
            get {
                return ResourceManager.GetString("ApplicationServerSystemVariableCategory", resourceCulture);
            }
        }
        internal static string ApplicationServerUriToolTipText {
            get {
                return ResourceManager.GetString("ApplicationServerUriToolTipText", resourceCulture);
            }
        }
        internal static string ApplicationServerWebBridgeState_Connected {
            get {
                return ResourceManager.GetString("ApplicationServerWebBridgeState_Connected", resourceCulture);
            }
        }
        internal static string ApplicationServerWebBridgeState_ConnectedWithError {
            get {
                return ResourceManager.GetString("ApplicationServerWebBridgeState_ConnectedWithError", resourceCulture);
            }
        }
        internal static string ApplicationServerWebBridgeState_ConnectionRejected {
            get {
                return ResourceManager.GetString("ApplicationServerWebBridgeState_ConnectionRejected", resourceCulture);
            }
        }
        internal static string ApplicationServerWebBridgeState_Disconnected {
            get {
                return ResourceManager.GetString("ApplicationServerWebBridgeState_Disconnected", resourceCulture);
            }
        }
        internal static string ApplicationServerWebBridgeState_NotLicensed {
            get {
                return ResourceManager.GetString("ApplicationServerWebBridgeState_NotLicensed", resourceCulture);
            }
        }
        internal static string ApplicationServerWebBridgeState_Unknown {
            get {
                return ResourceManager.GetString("ApplicationServerWebBridgeState_Unknown", resourceCulture);
            }
        }
        internal static string ApplicationServerWebBridgeState_UnknownLicense {
            get {
                return ResourceManager.GetString("ApplicationServerWebBridgeState_UnknownLicense", resourceCulture);
            }
        }
        internal static string ApplicationServerWebBridgeStateToolTipText {
            get {
                return ResourceManager.GetString("ApplicationServerWebBridgeStateToolTipText", resourceCulture);
            }
        }
        internal static string ApplyCriteriaToChildTables {
            get {
                return ResourceManager.GetString("ApplyCriteriaToChildTables", resourceCulture);
            }
        }
        internal static string ApplyOnAdd {
            get {
                return ResourceManager.GetString("ApplyOnAdd", resourceCulture);
            }
        }
        internal static string ApplyOnUpdate {
            get {
                return ResourceManager.GetString("ApplyOnUpdate", resourceCulture);
            }
        }
        internal static string AppName {
            get {
                return ResourceManager.GetString("AppName", resourceCulture);
            }
        }
        internal static string AppServerID {
            get {
                return ResourceManager.GetString("AppServerID", resourceCulture);
            }
        }
        internal static string AppServerIDToolTipText {
            get {
                return ResourceManager.GetString("AppServerIDToolTipText", resourceCulture);
            }
        }
        internal static string AppServerKey {
            get {
                return ResourceManager.GetString("AppServerKey", resourceCulture);
            }
        }
        internal static string AppServerKeyToolTipText {
            get {
                return ResourceManager.GetString("AppServerKeyToolTipText", resourceCulture);
            }
        }
        internal static string AppServerName {
            get {
                return ResourceManager.GetString("AppServerName", resourceCulture);
            }
        }
        internal static string AppServerPartitions {
            get {
                return ResourceManager.GetString("AppServerPartitions", resourceCulture);
            }
        }
        internal static string AppServerPartitionsAppServerIDToolTipText {
            get {
                return ResourceManager.GetString("AppServerPartitionsAppServerIDToolTipText", resourceCulture);
            }
        }
        internal static string AppServerPartitionsDescription {
            get {
                return ResourceManager.GetString("AppServerPartitionsDescription", resourceCulture);
            }
        }
        internal static string AppServerPartitionsObjectIDToolTipText {
            get {
                return ResourceManager.GetString("AppServerPartitionsObjectIDToolTipText", resourceCulture);
            }
        }
        internal static string AppServerPartitionsPartitionOwnedIDToolTipText {
            get {
                return ResourceManager.GetString("AppServerPartitionsPartitionOwnedIDToolTipText", resourceCulture);
            }
        }
        internal static string April {
            get {
                return ResourceManager.GetString("April", resourceCulture);
            }
        }
        internal static string AreaTimedPassthroughGraceTime {
            get {
                return ResourceManager.GetString("AreaTimedPassthroughGraceTime", resourceCulture);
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
        internal static string ArmEvent {
            get {
                return ResourceManager.GetString("ArmEvent", resourceCulture);
            }
        }
        internal static string ArmScheduleID {
            get {
                return ResourceManager.GetString("ArmScheduleID", resourceCulture);
            }
        }
        internal static string ArmScheduleKey {
            get {
                return ResourceManager.GetString("ArmScheduleKey", resourceCulture);
            }
        }
        internal static string AssemblyPath {
            get {
                return ResourceManager.GetString("AssemblyPath", resourceCulture);
            }
        }
        internal static string AssessableEventsCantChangeSendToMonitorFalse {
            get {
                return ResourceManager.GetString("AssessableEventsCantChangeSendToMonitorFalse", resourceCulture);
            }
        }
        internal static string AssessTargetType {
            get {
                return ResourceManager.GetString("AssessTargetType", resourceCulture);
            }
        }
        internal static string AssignHolidayGroupsToSchedulesErrorMessage {
            get {
                return ResourceManager.GetString("AssignHolidayGroupsToSchedulesErrorMessage", resourceCulture);
            }
        }
        internal static string AssociationCategory {
            get {
                return ResourceManager.GetString("AssociationCategory", resourceCulture);
            }
        }
        internal static string AuditGUID {
            get {
                return ResourceManager.GetString("AuditGUID", resourceCulture);
            }
        }
        internal static string AuditLastUploadedTime {
            get {
                return ResourceManager.GetString("AuditLastUploadedTime", resourceCulture);
            }
        }
        internal static string AuditLog {
            get {
                return ResourceManager.GetString("AuditLog", resourceCulture);
            }
        }
        internal static string AuditLogDescription {
            get {
                return ResourceManager.GetString("AuditLogDescription", resourceCulture);
            }
        }
        internal static string AuditLogEditMethodToolTipText {
            get {
                return ResourceManager.GetString("AuditLogEditMethodToolTipText", resourceCulture);
            }
        }
        internal static string AuditLogEditOperationToolTipText {
            get {
                return ResourceManager.GetString("AuditLogEditOperationToolTipText", resourceCulture);
            }
        }
        internal static string AuditLogFormatterIDToolTipText {
            get {
                return ResourceManager.GetString("AuditLogFormatterIDToolTipText", resourceCulture);
            }
        }
        internal static string AuditLogIncidentGUIDToolTipText {
            get {
                return ResourceManager.GetString("AuditLogIncidentGUIDToolTipText", resourceCulture);
            }
        }
        internal static string AuditLogMessageDetailsToolTipText {
            get {
                return ResourceManager.GetString("AuditLogMessageDetailsToolTipText", resourceCulture);
            }
        }
        internal static string AuditLogMessageTextHelpKeyword {
            get {
                return ResourceManager.GetString("AuditLogMessageTextHelpKeyword", resourceCulture);
            }
        }
        internal static string AuditLogMessageTextHelpText {
            get {
                return ResourceManager.GetString("AuditLogMessageTextHelpText", resourceCulture);
            }
        }
        internal static string AuditLogMessageTextToolTipText {
            get {
                return ResourceManager.GetString("AuditLogMessageTextToolTipText", resourceCulture);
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
        internal static string AuditLogMessageTypes_ObjectChanged {
            get {
                return ResourceManager.GetString("AuditLogMessageTypes_ObjectChanged", resourceCulture);
            }
        }
        internal static string AuditLogMessageTypes_ObjectCreated {
            get {
                return ResourceManager.GetString("AuditLogMessageTypes_ObjectCreated", resourceCulture);
            }
        }
        internal static string AuditLogMessageTypes_ObjectDeleted {
            get {
                return ResourceManager.GetString("AuditLogMessageTypes_ObjectDeleted", resourceCulture);
            }
        }
        internal static string AuditLogMessageTypes_ReferenceAdded {
            get {
                return ResourceManager.GetString("AuditLogMessageTypes_ReferenceAdded", resourceCulture);
            }
        }
        internal static string AuditLogMessageTypes_ReferenceRemoved {
            get {
                return ResourceManager.GetString("AuditLogMessageTypes_ReferenceRemoved", resourceCulture);
            }
        }
        internal static string AuditLogMessageTypes_Unknown {
            get {
                return ResourceManager.GetString("AuditLogMessageTypes_Unknown", resourceCulture);
            }
        }
        internal static string AuditLogMessageTypeToolTipText {
            get {
                return ResourceManager.GetString("AuditLogMessageTypeToolTipText", resourceCulture);
            }
        }
        internal static string AuditLogObjectIDToolTipText {
            get {
                return ResourceManager.GetString("AuditLogObjectIDToolTipText", resourceCulture);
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
        internal static string AuditLogObjectToolTipText {
            get {
                return ResourceManager.GetString("AuditLogObjectToolTipText", resourceCulture);
            }
        }
        internal static string AuditLogOperationToolTipText {
            get {
                return ResourceManager.GetString("AuditLogOperationToolTipText", resourceCulture);
            }
        }
        internal static string AuditLogOperatorIdentityToolTipText {
            get {
                return ResourceManager.GetString("AuditLogOperatorIdentityToolTipText", resourceCulture);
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
        internal static string AuditLogOperatorToolTipText {
            get {
                return ResourceManager.GetString("AuditLogOperatorToolTipText", resourceCulture);
            }
        }
        internal static string AuditLogPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("AuditLogPartitionIDToolTipText", resourceCulture);
            }
        }
        internal static string AuditLogPrimary {
            get {
                return ResourceManager.GetString("AuditLogPrimary", resourceCulture);
            }
        }
        internal static string AuditLogPrimaryObjectIdentityToolTipText {
            get {
                return ResourceManager.GetString("AuditLogPrimaryObjectIdentityToolTipText", resourceCulture);
            }
        }
        internal static string AuditLogPrimaryObjectKeyToolTipText {
            get {
                return ResourceManager.GetString("AuditLogPrimaryObjectKeyToolTipText", resourceCulture);
            }
        }
        internal static string AuditLogPrimaryObjectNameToolTipText {
            get {
                return ResourceManager.GetString("AuditLogPrimaryObjectNameToolTipText", resourceCulture);
            }
        }
        internal static string AuditLogPrimaryObjectToolTipText {
            get {
                return ResourceManager.GetString("AuditLogPrimaryObjectToolTipText", resourceCulture);
            }
        }
        internal static string AuditLogPrimaryObjectTypeToolTipText {
            get {
                return ResourceManager.GetString("AuditLogPrimaryObjectTypeToolTipText", resourceCulture);
            }
        }
        internal static string AuditLogPrimaryPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("AuditLogPrimaryPartitionIDToolTipText", resourceCulture);
            }
        }
        internal static string AuditLogPrimaryPartitionNameToolTipText {
            get {
                return ResourceManager.GetString("AuditLogPrimaryPartitionNameToolTipText", resourceCulture);
            }
        }
        internal static string AuditLogSecondary {
            get {
                return ResourceManager.GetString("AuditLogSecondary", resourceCulture);
            }
        }
        internal static string AuditLogSecondaryObjectIdentityToolTipText {
            get {
                return ResourceManager.GetString("AuditLogSecondaryObjectIdentityToolTipText", resourceCulture);
            }
        }
        internal static string AuditLogSecondaryObjectKeyToolTipText {
            get {
                return ResourceManager.GetString("AuditLogSecondaryObjectKeyToolTipText", resourceCulture);
            }
        }
        internal static string AuditLogSecondaryObjectNameToolTipText {
            get {
                return ResourceManager.GetString("AuditLogSecondaryObjectNameToolTipText", resourceCulture);
            }
        }
        internal static string AuditLogSecondaryObjectToolTipText {
            get {
                return ResourceManager.GetString("AuditLogSecondaryObjectToolTipText", resourceCulture);
            }
        }
        internal static string AuditLogSecondaryObjectTypeToolTipText {
            get {
                return ResourceManager.GetString("AuditLogSecondaryObjectTypeToolTipText", resourceCulture);
            }
        }
        internal static string AuditLogSecondaryPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("AuditLogSecondaryPartitionIDToolTipText", resourceCulture);
            }
        }
        internal static string AuditLogSecondaryPartitionNameToolTipText {
            get {
                return ResourceManager.GetString("AuditLogSecondaryPartitionNameToolTipText", resourceCulture);
            }
        }
        internal static string AuditLogServerDateTimeHelpKeyword {
            get {
                return ResourceManager.GetString("AuditLogServerDateTimeHelpKeyword", resourceCulture);
            }
        }
        internal static string AuditLogServerDateTimeHelpText {
            get {
                return ResourceManager.GetString("AuditLogServerDateTimeHelpText", resourceCulture);
            }
        }
        internal static string AuditLogServerDateTimeToolTipText {
            get {
                return ResourceManager.GetString("AuditLogServerDateTimeToolTipText", resourceCulture);
            }
        }
        internal static string AuditLogServerGUIDToolTipText {
            get {
                return ResourceManager.GetString("AuditLogServerGUIDToolTipText", resourceCulture);
            }
        }
        internal static string AuditLogServerLocaleOffsetToolTipText {
            get {
                return ResourceManager.GetString("AuditLogServerLocaleOffsetToolTipText", resourceCulture);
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
        internal static string AuditLogTransactionOwnerToolTipText {
            get {
                return ResourceManager.GetString("AuditLogTransactionOwnerToolTipText", resourceCulture);
            }
        }
        internal static string AuditLogTransactionSequenceToolTipText {
            get {
                return ResourceManager.GetString("AuditLogTransactionSequenceToolTipText", resourceCulture);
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
        internal static string AuditMessageException {
            get {
                return ResourceManager.GetString("AuditMessageException", resourceCulture);
            }
        }
        internal static string AuditPersonAsOperator {
            get {
                return ResourceManager.GetString("AuditPersonAsOperator", resourceCulture);
            }
        }
        internal static string AuditSchedule {
            get {
                return ResourceManager.GetString("AuditSchedule", resourceCulture);
            }
        }
        internal static string AuditScheduleID {
            get {
                return ResourceManager.GetString("AuditScheduleID", resourceCulture);
            }
        }
        internal static string AuditScheduleIDToolTipText {
            get {
                return ResourceManager.GetString("AuditScheduleIDToolTipText", resourceCulture);
            }
        }
        internal static string AuditScheduleToolTipText {
            get {
                return ResourceManager.GetString("AuditScheduleToolTipText", resourceCulture);
            }
        }
        internal static string AuditSupportPartition {
            get {
                return ResourceManager.GetString("AuditSupportPartition", resourceCulture);
            }
        }
        internal static string AuditSyncScopeName {
            get {
                return ResourceManager.GetString("AuditSyncScopeName", resourceCulture);
            }
        }
        internal static string AuditSyncUploadBlockSize {
            get {
                return ResourceManager.GetString("AuditSyncUploadBlockSize", resourceCulture);
            }
        }
        internal static string AuditTrigger {
            get {
                return ResourceManager.GetString("AuditTrigger", resourceCulture);
            }
        }
        internal static string AuditTriggerDescription {
            get {
                return ResourceManager.GetString("AuditTriggerDescription", resourceCulture);
            }
        }
        internal static string AuditTriggerDescriptionToolTipText {
            get {
                return ResourceManager.GetString("AuditTriggerDescriptionToolTipText", resourceCulture);
            }
        }
        internal static string AuditTriggerEmptySchedule {
            get {
                return ResourceManager.GetString("AuditTriggerEmptySchedule", resourceCulture);
            }
        }
        internal static string AuditTriggerEnabledToolTipText {
            get {
                return ResourceManager.GetString("AuditTriggerEnabledToolTipText", resourceCulture);
            }
        }
        internal static string AuditTriggerEvaluationOrderToolTipText {
            get {
                return ResourceManager.GetString("AuditTriggerEvaluationOrderToolTipText", resourceCulture);
            }
        }
        internal static string AuditTriggerEventIDToolTipText {
            get {
                return ResourceManager.GetString("AuditTriggerEventIDToolTipText", resourceCulture);
            }
        }
        internal static string AuditTriggerGUIDToolTipText {
            get {
                return ResourceManager.GetString("AuditTriggerGUIDToolTipText", resourceCulture);
            }
        }
        internal static string AuditTriggerInvalidOrder {
            get {
                return ResourceManager.GetString("AuditTriggerInvalidOrder", resourceCulture);
            }
        }
        internal static string AuditTriggerLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("AuditTriggerLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        internal static string AuditTriggerLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("AuditTriggerLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        internal static string AuditTriggerNameToolTipText {
            get {
                return ResourceManager.GetString("AuditTriggerNameToolTipText", resourceCulture);
            }
        }
        internal static string AuditTriggerObjectIDToolTipText {
            get {
                return ResourceManager.GetString("AuditTriggerObjectIDToolTipText", resourceCulture);
            }
        }
        internal static string AuditTriggerPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("AuditTriggerPartitionIDToolTipText", resourceCulture);
            }
        }
        internal static string AuditTriggerProtectedToolTipText {
            get {
                return ResourceManager.GetString("AuditTriggerProtectedToolTipText", resourceCulture);
            }
        }
        internal static string AuditTriggerScheduleKeyToolTipText {
            get {
                return ResourceManager.GetString("AuditTriggerScheduleKeyToolTipText", resourceCulture);
            }
        }
        internal static string AuditTriggersMaxCount {
            get {
                return ResourceManager.GetString("AuditTriggersMaxCount", resourceCulture);
            }
        }
        internal static string AuditTriggerTemplateToolTipText {
            get {
                return ResourceManager.GetString("AuditTriggerTemplateToolTipText", resourceCulture);
            }
        }
        internal static string AuditTriggerTimeZoneKeyToolTipText {
            get {
                return ResourceManager.GetString("AuditTriggerTimeZoneKeyToolTipText", resourceCulture);
            }
        }
        internal static string AuditTriggerTimeZoneToolTipText {
            get {
                return ResourceManager.GetString("AuditTriggerTimeZoneToolTipText", resourceCulture);
            }
        }
        internal static string AuditTriggerXmlEncodedCriteriaToolTipText {
            get {
                return ResourceManager.GetString("AuditTriggerXmlEncodedCriteriaToolTipText", resourceCulture);
            }
        }
        internal static string AuditUploadedCount {
            get {
                return ResourceManager.GetString("AuditUploadedCount", resourceCulture);
            }
        }
    }
}
