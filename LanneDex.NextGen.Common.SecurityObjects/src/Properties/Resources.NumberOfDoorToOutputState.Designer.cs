namespace LanneDex.NextGen.Common.SecurityObjects.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources {
        
        internal static string NumberOfDoorReaderConsecutiveRejectsCauseEvent {
            get {
                return ResourceManager.GetString("NumberOfDoorReaderConsecutiveRejectsCauseEvent", resourceCulture);
            }
        }

        internal static string NumberSimultaneousCredentialQuery {
            get {
                return ResourceManager.GetString("NumberSimultaneousCredentialQuery", resourceCulture);
            }
        }

        internal static string NumStopErrors {
            get {
                return ResourceManager.GetString("NumStopErrors", resourceCulture);
            }
        }

        internal static string Object {
            get {
                return ResourceManager.GetString("Object", resourceCulture);
            }
        }

        internal static string ObjectDescription {
            get {
                return ResourceManager.GetString("ObjectDescription", resourceCulture);
            }
        }

        internal static string ObjectEditOperation_ObjectChanged {
            get {
                return ResourceManager.GetString("ObjectEditOperation_ObjectChanged", resourceCulture);
            }
        }

        internal static string ObjectEditOperation_ObjectCreated {
            get {
                return ResourceManager.GetString("ObjectEditOperation_ObjectCreated", resourceCulture);
            }
        }

        internal static string ObjectEditOperation_ObjectDeleted {
            get {
                return ResourceManager.GetString("ObjectEditOperation_ObjectDeleted", resourceCulture);
            }
        }

        internal static string ObjectEditOperation_ReferenceAdded {
            get {
                return ResourceManager.GetString("ObjectEditOperation_ReferenceAdded", resourceCulture);
            }
        }
        
        internal static string ObjectEditOperation_ReferenceRemoved {
            get {
                return ResourceManager.GetString("ObjectEditOperation_ReferenceRemoved", resourceCulture);
            }
        }
        
        internal static string ObjectEditOperation_Unknown {
            get {
                return ResourceManager.GetString("ObjectEditOperation_Unknown", resourceCulture);
            }
        }
        
        internal static string ObjectID {
            get {
                return ResourceManager.GetString("ObjectID", resourceCulture);
            }
        }
        
        internal static string ObjectKey {
            get {
                return ResourceManager.GetString("ObjectKey", resourceCulture);
            }
        }
        
        internal static string ObjectName {
            get {
                return ResourceManager.GetString("ObjectName", resourceCulture);
            }
        }
        
        internal static string ObjectSelectionThreshold {
            get {
                return ResourceManager.GetString("ObjectSelectionThreshold", resourceCulture);
            }
        }
        
        internal static string ObjectState_Activated {
            get {
                return ResourceManager.GetString("ObjectState_Activated", resourceCulture);
            }
        }

        internal static string ObjectState_Deactivated {
            get {
                return ResourceManager.GetString("ObjectState_Deactivated", resourceCulture);
            }
        }

        internal static string ObjectState_Deleted {
            get {
                return ResourceManager.GetString("ObjectState_Deleted", resourceCulture);
            }
        }

        internal static string ObjectState_Initialized {
            get {
                return ResourceManager.GetString("ObjectState_Initialized", resourceCulture);
            }
        }

        internal static string ObjectState_Modified {
            get {
                return ResourceManager.GetString("ObjectState_Modified", resourceCulture);
            }
        }

        internal static string ObjectState_New {
            get {
                return ResourceManager.GetString("ObjectState_New", resourceCulture);
            }
        }

        internal static string ObjectState_OutOfSync {
            get {
                return ResourceManager.GetString("ObjectState_OutOfSync", resourceCulture);
            }
        }

        internal static string ObjectState_Unchanged {
            get {
                return ResourceManager.GetString("ObjectState_Unchanged", resourceCulture);
            }
        }

        internal static string ObjectState_Unknown {
            get {
                return ResourceManager.GetString("ObjectState_Unknown", resourceCulture);
            }
        }
        
        internal static string ObjectType {
            get {
                return ResourceManager.GetString("ObjectType", resourceCulture);
            }
        }

        internal static string OccupancyCommStateStatus {
            get {
                return ResourceManager.GetString("OccupancyCommStateStatus", resourceCulture);
            }
        }

        internal static string OccupancyTestingStateStatus {
            get {
                return ResourceManager.GetString("OccupancyTestingStateStatus", resourceCulture);
            }
        }

        internal static string Occurrence {
            get {
                return ResourceManager.GetString("Occurrence", resourceCulture);
            }
        }

        internal static string OfflineModeDaysToKeepCredential {
            get {
                return ResourceManager.GetString("OfflineModeDaysToKeepCredential", resourceCulture);
            }
        }

        internal static string OfflineModeLastAdmittedCardNumber {
            get {
                return ResourceManager.GetString("OfflineModeLastAdmittedCardNumber", resourceCulture);
            }
        }

        internal static string OfflineModeNumberOfAdmittedCards {
            get {
                return ResourceManager.GetString("OfflineModeNumberOfAdmittedCards", resourceCulture);
            }
        }

        internal static string OfflineModePersonnelGroup {
            get {
                return ResourceManager.GetString("OfflineModePersonnelGroup", resourceCulture);
            }
        }

        internal static string OfflineModePersonnelGroupID {
            get {
                return ResourceManager.GetString("OfflineModePersonnelGroupID", resourceCulture);
            }
        }

        internal static string OfflineModePersonnelGroupIDToolTipText {
            get {
                return ResourceManager.GetString("OfflineModePersonnelGroupIDToolTipText", resourceCulture);
            }
        }

        internal static string OfflineModePersonnelGroupKey {
            get {
                return ResourceManager.GetString("OfflineModePersonnelGroupKey", resourceCulture);
            }
        }

        internal static string OfflineModeWaitTime {
            get {
                return ResourceManager.GetString("OfflineModeWaitTime", resourceCulture);
            }
        }
        
        internal static string Offset {
            get {
                return ResourceManager.GetString("Offset", resourceCulture);
            }
        }
        
        internal static string OLD {
            get {
                return ResourceManager.GetString("OLD", resourceCulture);
            }
        }
        
        internal static string OnBoardReaderLEDControl {
            get {
                return ResourceManager.GetString("OnBoardReaderLEDControl", resourceCulture);
            }
        }
        
        internal static string OneDoorPerClearance {
            get {
                return ResourceManager.GetString("OneDoorPerClearance", resourceCulture);
            }
        }
        
        internal static string OneDoorPerClearanceToolTipText {
            get {
                return ResourceManager.GetString("OneDoorPerClearanceToolTipText", resourceCulture);
            }
        }
        
        internal static string Online {
            get {
                return ResourceManager.GetString("Online", resourceCulture);
            }
        }

        internal static string OnlineOnly {
            get {
                return ResourceManager.GetString("OnlineOnly", resourceCulture);
            }
        }
        
        internal static string OnlineOnlyReason {
            get {
                return ResourceManager.GetString("OnlineOnlyReason", resourceCulture);
            }
        }
        
        internal static string OnlineOnlyReason_CrossPanelAction {
            get {
                return ResourceManager.GetString("OnlineOnlyReason_CrossPanelAction", resourceCulture);
            }
        }
        
        internal static string OnlineOnlyReason_InvalidConfiguration {
            get {
                return ResourceManager.GetString("OnlineOnlyReason_InvalidConfiguration", resourceCulture);
            }
        }
        
        internal static string OnlineOnlyReason_NoFirmwareSupport {
            get {
                return ResourceManager.GetString("OnlineOnlyReason_NoFirmwareSupport", resourceCulture);
            }
        }
        
        internal static string OnlineOnlyReason_TimeZoneMismatch {
            get {
                return ResourceManager.GetString("OnlineOnlyReason_TimeZoneMismatch", resourceCulture);
            }
        }
        
        internal static string OnlineOnlyReason_Unknown {
            get {
                return ResourceManager.GetString("OnlineOnlyReason_Unknown", resourceCulture);
            }
        }

        internal static string OnlineStatus {
            get {
                return ResourceManager.GetString("OnlineStatus", resourceCulture);
            }
        }
        
        internal static string OnlineStatus_Offline {
            get {
                return ResourceManager.GetString("OnlineStatus_Offline", resourceCulture);
            }
        }
        
        internal static string OnlineStatus_Online {
            get {
                return ResourceManager.GetString("OnlineStatus_Online", resourceCulture);
            }
        }
        
        internal static string OnlineStatus_Unknown {
            get {
                return ResourceManager.GetString("OnlineStatus_Unknown", resourceCulture);
            }
        }
        
        internal static string OnlySupportTenDocs {
            get {
                return ResourceManager.GetString("OnlySupportTenDocs", resourceCulture);
            }
        }
        
        internal static string OnWatchList {
            get {
                return ResourceManager.GetString("OnWatchList", resourceCulture);
            }
        }
        
        internal static string Op {
            get {
                return ResourceManager.GetString("Op", resourceCulture);
            }
        }
        
        internal static string OpenGraceTime {
            get {
                return ResourceManager.GetString("OpenGraceTime", resourceCulture);
            }
        }
        
        internal static string OpenStatus {
            get {
                return ResourceManager.GetString("OpenStatus", resourceCulture);
            }
        }
        
        internal static string OpenStatusEx {
            get {
                return ResourceManager.GetString("OpenStatusEx", resourceCulture);
            }
        }
        
        internal static string Operator {
            get {
                return ResourceManager.GetString("Operator", resourceCulture);
            }
        }

        internal static string OperatorDescription {
            get {
                return ResourceManager.GetString("OperatorDescription", resourceCulture);
            }
        }

        internal static string OperatorDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("OperatorDescriptionHelpKeyword", resourceCulture);
            }
        }

        internal static string OperatorDescriptionHelpText {
            get {
                return ResourceManager.GetString("OperatorDescriptionHelpText", resourceCulture);
            }
        }

        internal static string OperatorDescriptionToolTipText {
            get {
                return ResourceManager.GetString("OperatorDescriptionToolTipText", resourceCulture);
            }
        }

        internal static string OperatorEmailID {
            get {
                return ResourceManager.GetString("OperatorEmailID", resourceCulture);
            }
        }
        
        internal static string OperatorID {
            get {
                return ResourceManager.GetString("OperatorID", resourceCulture);
            }
        }

        internal static string OperatorName {
            get {
                return ResourceManager.GetString("OperatorName", resourceCulture);
            }
        }

        internal static string OperatorNameHelpKeyword {
            get {
                return ResourceManager.GetString("OperatorNameHelpKeyword", resourceCulture);
            }
        }

        internal static string OperatorNameHelpText {
            get {
                return ResourceManager.GetString("OperatorNameHelpText", resourceCulture);
            }
        }

        internal static string OperatorNameToolTipText {
            get {
                return ResourceManager.GetString("OperatorNameToolTipText", resourceCulture);
            }
        }

        internal static string OperatorPrivilegePairDescription {
            get {
                return ResourceManager.GetString("OperatorPrivilegePairDescription", resourceCulture);
            }
        }

        internal static string OperatorTemplateHelpKeyword {
            get {
                return ResourceManager.GetString("OperatorTemplateHelpKeyword", resourceCulture);
            }
        }

        internal static string OperatorTemplateHelpText {
            get {
                return ResourceManager.GetString("OperatorTemplateHelpText", resourceCulture);
            }
        }

        internal static string OperatorTemplateToolTipText {
            get {
                return ResourceManager.GetString("OperatorTemplateToolTipText", resourceCulture);
            }
        }
        
        internal static string OperatorType {
            get {
                return ResourceManager.GetString("OperatorType", resourceCulture);
            }
        }

        internal static string OperatorWindowsPrincipalHelpKeyword {
            get {
                return ResourceManager.GetString("OperatorWindowsPrincipalHelpKeyword", resourceCulture);
            }
        }

        internal static string OperatorWindowsPrincipalHelpText {
            get {
                return ResourceManager.GetString("OperatorWindowsPrincipalHelpText", resourceCulture);
            }
        }

        internal static string OperatorWindowsPrincipalToolTipText {
            get {
                return ResourceManager.GetString("OperatorWindowsPrincipalToolTipText", resourceCulture);
            }
        }

        internal static string OptionID {
            get {
                return ResourceManager.GetString("OptionID", resourceCulture);
            }
        }
        
        internal static string Options {
            get {
                return ResourceManager.GetString("Options", resourceCulture);
            }
        }
        
        internal static string OpToolTipText {
            get {
                return ResourceManager.GetString("OpToolTipText", resourceCulture);
            }
        }
        
        internal static string Order {
            get {
                return ResourceManager.GetString("Order", resourceCulture);
            }
        }

        internal static string OrderByRows {
            get {
                return ResourceManager.GetString("OrderByRows", resourceCulture);
            }
        }

        internal static string OrderQualifier {
            get {
                return ResourceManager.GetString("OrderQualifier", resourceCulture);
            }
        }
        
        internal static string OrderToolTipText {
            get {
                return ResourceManager.GetString("OrderToolTipText", resourceCulture);
            }
        }
        
        internal static string OrganizationalCategory {
            get {
                return ResourceManager.GetString("OrganizationalCategory", resourceCulture);
            }
        }
        
        internal static string OrganizationalIdentifier {
            get {
                return ResourceManager.GetString("OrganizationalIdentifier", resourceCulture);
            }
        }
        
        internal static string OrganizationalUnit {
            get {
                return ResourceManager.GetString("OrganizationalUnit", resourceCulture);
            }
        }
        
        internal static string OriginalCardID {
            get {
                return ResourceManager.GetString("OriginalCardID", resourceCulture);
            }
        }
        
        internal static string OriginalCardIDToolTipText {
            get {
                return ResourceManager.GetString("OriginalCardIDToolTipText", resourceCulture);
            }
        }
        
        internal static string OSDPMessageBeepPatternInvalidValue {
            get {
                return ResourceManager.GetString("OSDPMessageBeepPatternInvalidValue", resourceCulture);
            }
        }
        
        internal static string OSDPMessageIsChangeableInvalidValue {
            get {
                return ResourceManager.GetString("OSDPMessageIsChangeableInvalidValue", resourceCulture);
            }
        }
        
        internal static string OSDPMessageIsChangeableInvalidValueTrue {
            get {
                return ResourceManager.GetString("OSDPMessageIsChangeableInvalidValueTrue", resourceCulture);
            }
        }
        
        internal static string OSDPMessageLEDColor1InvalidValue {
            get {
                return ResourceManager.GetString("OSDPMessageLEDColor1InvalidValue", resourceCulture);
            }
        }
        
        internal static string OSDPMessageLEDColor2InvalidValue {
            get {
                return ResourceManager.GetString("OSDPMessageLEDColor2InvalidValue", resourceCulture);
            }
        }
        
        internal static string OSDPMessageLEDPatternInvalidValue {
            get {
                return ResourceManager.GetString("OSDPMessageLEDPatternInvalidValue", resourceCulture);
            }
        }
        
        internal static string OSDPReaderAddressInvalid {
            get {
                return ResourceManager.GetString("OSDPReaderAddressInvalid", resourceCulture);
            }
        }
        
        internal static string OSDPReaderInvalidInstallerModeSecureChannelPair {
            get {
                return ResourceManager.GetString("OSDPReaderInvalidInstallerModeSecureChannelPair", resourceCulture);
            }
        }
        
        internal static string OSDPSecureChannel {
            get {
                return ResourceManager.GetString("OSDPSecureChannel", resourceCulture);
            }
        }
        
        internal static string OSDPSecureChannelToolTipText {
            get {
                return ResourceManager.GetString("OSDPSecureChannelToolTipText", resourceCulture);
            }
        }
        
        internal static string OutAssetReader {
            get {
                return ResourceManager.GetString("OutAssetReader", resourceCulture);
            }
        }

        internal static string OutboundDuration {
            get {
                return ResourceManager.GetString("OutboundDuration", resourceCulture);
            }
        }
        
        internal static string OutboundInput {
            get {
                return ResourceManager.GetString("OutboundInput", resourceCulture);
            }
        }
        
        internal static string OutboundInputObjectKey {
            get {
                return ResourceManager.GetString("OutboundInputObjectKey", resourceCulture);
            }
        }
        
        internal static string OutDirectionalLinkTime {
            get {
                return ResourceManager.GetString("OutDirectionalLinkTime", resourceCulture);
            }
        }
        
        internal static string OuterLayoutDefinition {
            get {
                return ResourceManager.GetString("OuterLayoutDefinition", resourceCulture);
            }
        }

        internal static string Output {
            get {
                return ResourceManager.GetString("Output", resourceCulture);
            }
        }

        internal static string OutputActiveModeHelpKeyword {
            get {
                return ResourceManager.GetString("OutputActiveModeHelpKeyword", resourceCulture);
            }
        }

        internal static string OutputActiveModeHelpText {
            get {
                return ResourceManager.GetString("OutputActiveModeHelpText", resourceCulture);
            }
        }

        internal static string OutputActiveModeToolTipText {
            get {
                return ResourceManager.GetString("OutputActiveModeToolTipText", resourceCulture);
            }
        }

        internal static string OutputActiveReasonStatus_Link {
            get {
                return ResourceManager.GetString("OutputActiveReasonStatus_Link", resourceCulture);
            }
        }

        internal static string OutputActiveReasonStatus_Manual {
            get {
                return ResourceManager.GetString("OutputActiveReasonStatus_Manual", resourceCulture);
            }
        }

        internal static string OutputActiveReasonStatus_Schedule {
            get {
                return ResourceManager.GetString("OutputActiveReasonStatus_Schedule", resourceCulture);
            }
        }
        
        internal static string OutputActiveReasonStatus_Unknown {
            get {
                return ResourceManager.GetString("OutputActiveReasonStatus_Unknown", resourceCulture);
            }
        }

        internal static string OutputActiveReasonStatusHelpKeyword {
            get {
                return ResourceManager.GetString("OutputActiveReasonStatusHelpKeyword", resourceCulture);
            }
        }

        internal static string OutputActiveReasonStatusHelpText {
            get {
                return ResourceManager.GetString("OutputActiveReasonStatusHelpText", resourceCulture);
            }
        }

        internal static string OutputActiveReasonStatusToolTipText {
            get {
                return ResourceManager.GetString("OutputActiveReasonStatusToolTipText", resourceCulture);
            }
        }

        internal static string OutputActiveStateStatus_Latched {
            get {
                return ResourceManager.GetString("OutputActiveStateStatus_Latched", resourceCulture);
            }
        }

        internal static string OutputActiveStateStatus_Momentary {
            get {
                return ResourceManager.GetString("OutputActiveStateStatus_Momentary", resourceCulture);
            }
        }

        internal static string OutputActiveStateStatus_TrackLink {
            get {
                return ResourceManager.GetString("OutputActiveStateStatus_TrackLink", resourceCulture);
            }
        }
        
        internal static string OutputActiveStateStatus_Unknown {
            get {
                return ResourceManager.GetString("OutputActiveStateStatus_Unknown", resourceCulture);
            }
        }

        internal static string OutputActiveStateStatusHelpKeyword {
            get {
                return ResourceManager.GetString("OutputActiveStateStatusHelpKeyword", resourceCulture);
            }
        }

        internal static string OutputActiveStateStatusHelpText {
            get {
                return ResourceManager.GetString("OutputActiveStateStatusHelpText", resourceCulture);
            }
        }

        internal static string OutputActiveStateStatusToolTipText {
            get {
                return ResourceManager.GetString("OutputActiveStateStatusToolTipText", resourceCulture);
            }
        }

        internal static string OutputActiveStatusHelpKeyword {
            get {
                return ResourceManager.GetString("OutputActiveStatusHelpKeyword", resourceCulture);
            }
        }

        internal static string OutputActiveStatusHelpText {
            get {
                return ResourceManager.GetString("OutputActiveStatusHelpText", resourceCulture);
            }
        }

        internal static string OutputActiveStatusToolTipText {
            get {
                return ResourceManager.GetString("OutputActiveStatusToolTipText", resourceCulture);
            }
        }

        internal static string OutputAnnunciateHelpKeyword {
            get {
                return ResourceManager.GetString("OutputAnnunciateHelpKeyword", resourceCulture);
            }
        }

        internal static string OutputAnnunciateHelpText {
            get {
                return ResourceManager.GetString("OutputAnnunciateHelpText", resourceCulture);
            }
        }

        internal static string OutputAnnunciateToolTipText {
            get {
                return ResourceManager.GetString("OutputAnnunciateToolTipText", resourceCulture);
            }
        }

        internal static string OutputBoardClassTypeToolTipText {
            get {
                return ResourceManager.GetString("OutputBoardClassTypeToolTipText", resourceCulture);
            }
        }

        internal static string OutputBoardIDToolTipText {
            get {
                return ResourceManager.GetString("OutputBoardIDToolTipText", resourceCulture);
            }
        }

        internal static string OutputBoardToolTipText {
            get {
                return ResourceManager.GetString("OutputBoardToolTipText", resourceCulture);
            }
        }

        internal static string OutputCannotDisableIfOwnerIsElevator {
            get {
                return ResourceManager.GetString("OutputCannotDisableIfOwnerIsElevator", resourceCulture);
            }
        }

        internal static string OutputControllerClassTypeToolTipText {
            get {
                return ResourceManager.GetString("OutputControllerClassTypeToolTipText", resourceCulture);
            }
        }

        internal static string OutputControllerIDToolTipText {
            get {
                return ResourceManager.GetString("OutputControllerIDToolTipText", resourceCulture);
            }
        }

        internal static string OutputControllerToolTipText {
            get {
                return ResourceManager.GetString("OutputControllerToolTipText", resourceCulture);
            }
        }

        internal static string OutputDescription {
            get {
                return ResourceManager.GetString("OutputDescription", resourceCulture);
            }
        }

        internal static string OutputDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("OutputDescriptionHelpKeyword", resourceCulture);
            }
        }

        internal static string OutputDescriptionHelpText {
            get {
                return ResourceManager.GetString("OutputDescriptionHelpText", resourceCulture);
            }
        }

        internal static string OutputDescriptionToolTipText {
            get {
                return ResourceManager.GetString("OutputDescriptionToolTipText", resourceCulture);
            }
        }

        internal static string OutputEnabledHelpKeyword {
            get {
                return ResourceManager.GetString("OutputEnabledHelpKeyword", resourceCulture);
            }
        }

        internal static string OutputEnabledHelpText {
            get {
                return ResourceManager.GetString("OutputEnabledHelpText", resourceCulture);
            }
        }

        internal static string OutputEnabledToolTipText {
            get {
                return ResourceManager.GetString("OutputEnabledToolTipText", resourceCulture);
            }
        }

        internal static string OutputGUIDToolTipText {
            get {
                return ResourceManager.GetString("OutputGUIDToolTipText", resourceCulture);
            }
        }

        internal static string OutputHasInvalidOwnerObject {
            get {
                return ResourceManager.GetString("OutputHasInvalidOwnerObject", resourceCulture);
            }
        }

        internal static string OutputID {
            get {
                return ResourceManager.GetString("OutputID", resourceCulture);
            }
        }
        
        internal static string OutputKey {
            get {
                return ResourceManager.GetString("OutputKey", resourceCulture);
            }
        }

        internal static string OutputLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("OutputLastModifiedByIDToolTipText", resourceCulture);
            }
        }

        internal static string OutputLastModifiedTimeHelpKeyword {
            get {
                return ResourceManager.GetString("OutputLastModifiedTimeHelpKeyword", resourceCulture);
            }
        }

        internal static string OutputLastModifiedTimeHelpText {
            get {
                return ResourceManager.GetString("OutputLastModifiedTimeHelpText", resourceCulture);
            }
        }

        internal static string OutputLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("OutputLastModifiedTimeToolTipText", resourceCulture);
            }
        }

        internal static string OutputMaintenanceModeToolTipText {
            get {
                return ResourceManager.GetString("OutputMaintenanceModeToolTipText", resourceCulture);
            }
        }

        internal static string OutputModes_Continuous {
            get {
                return ResourceManager.GetString("OutputModes_Continuous", resourceCulture);
            }
        }

        internal static string OutputModes_Disabled {
            get {
                return ResourceManager.GetString("OutputModes_Disabled", resourceCulture);
            }
        }

        internal static string OutputModes_FastFlash {
            get {
                return ResourceManager.GetString("OutputModes_FastFlash", resourceCulture);
            }
        }

        internal static string OutputModes_SlowFlash {
            get {
                return ResourceManager.GetString("OutputModes_SlowFlash", resourceCulture);
            }
        }

        internal static string OutputModes_Unknown {
            get {
                return ResourceManager.GetString("OutputModes_Unknown", resourceCulture);
            }
        }

        internal static string OutputModeStatusHelpKeyword {
            get {
                return ResourceManager.GetString("OutputModeStatusHelpKeyword", resourceCulture);
            }
        }

        internal static string OutputModeStatusHelpText {
            get {
                return ResourceManager.GetString("OutputModeStatusHelpText", resourceCulture);
            }
        }

        internal static string OutputModeStatusToolTipText {
            get {
                return ResourceManager.GetString("OutputModeStatusToolTipText", resourceCulture);
            }
        }

        internal static string OutputMomentaryHelpKeyword {
            get {
                return ResourceManager.GetString("OutputMomentaryHelpKeyword", resourceCulture);
            }
        }

        internal static string OutputMomentaryHelpText {
            get {
                return ResourceManager.GetString("OutputMomentaryHelpText", resourceCulture);
            }
        }

        internal static string OutputMomentaryTimeHelpKeyword {
            get {
                return ResourceManager.GetString("OutputMomentaryTimeHelpKeyword", resourceCulture);
            }
        }

        internal static string OutputMomentaryTimeHelpText {
            get {
                return ResourceManager.GetString("OutputMomentaryTimeHelpText", resourceCulture);
            }
        }

        internal static string OutputMomentaryTimeToolTipText {
            get {
                return ResourceManager.GetString("OutputMomentaryTimeToolTipText", resourceCulture);
            }
        }

        internal static string OutputMomentaryToolTipText {
            get {
                return ResourceManager.GetString("OutputMomentaryToolTipText", resourceCulture);
            }
        }

        internal static string OutputMonitorState_Active {
            get {
                return ResourceManager.GetString("OutputMonitorState_Active", resourceCulture);
            }
        }

        internal static string OutputMonitorState_Disabled {
            get {
                return ResourceManager.GetString("OutputMonitorState_Disabled", resourceCulture);
            }
        }

        internal static string OutputMonitorState_Flashing {
            get {
                return ResourceManager.GetString("OutputMonitorState_Flashing", resourceCulture);
            }
        }

        internal static string OutputMonitorState_Inactive {
            get {
                return ResourceManager.GetString("OutputMonitorState_Inactive", resourceCulture);
            }
        }

        internal static string OutputMonitorState_Unknown {
            get {
                return ResourceManager.GetString("OutputMonitorState_Unknown", resourceCulture);
            }
        }

        internal static string OutputMonitorStateToolTipText {
            get {
                return ResourceManager.GetString("OutputMonitorStateToolTipText", resourceCulture);
            }
        }

        internal static string OutputMustHaveName {
            get {
                return ResourceManager.GetString("OutputMustHaveName", resourceCulture);
            }
        }
        
        internal static string OutputNameHelpKeyword {
            get {
                return ResourceManager.GetString("OutputNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string OutputNameHelpText {
            get {
                return ResourceManager.GetString("OutputNameHelpText", resourceCulture);
            }
        }
        
        internal static string OutputNameToolTipText {
            get {
                return ResourceManager.GetString("OutputNameToolTipText", resourceCulture);
            }
        }
        
        internal static string OutputNormallyEnergizedHelpKeyword {
            get {
                return ResourceManager.GetString("OutputNormallyEnergizedHelpKeyword", resourceCulture);
            }
        }
        
        internal static string OutputNormallyEnergizedHelpText {
            get {
                return ResourceManager.GetString("OutputNormallyEnergizedHelpText", resourceCulture);
            }
        }
        
        internal static string OutputNormallyEnergizedToolTipText {
            get {
                return ResourceManager.GetString("OutputNormallyEnergizedToolTipText", resourceCulture);
            }
        }
        
        internal static string OutputObjectIDToolTipText {
            get {
                return ResourceManager.GetString("OutputObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string OutputOutputTypeHelpKeyword {
            get {
                return ResourceManager.GetString("OutputOutputTypeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string OutputOutputTypeHelpText {
            get {
                return ResourceManager.GetString("OutputOutputTypeHelpText", resourceCulture);
            }
        }
        
        internal static string OutputOutputTypeToolTipText {
            get {
                return ResourceManager.GetString("OutputOutputTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string OutputOwnerClassTypeToolTipText {
            get {
                return ResourceManager.GetString("OutputOwnerClassTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string OutputOwnerIDToolTipText {
            get {
                return ResourceManager.GetString("OutputOwnerIDToolTipText", resourceCulture);
            }
        }

        internal static string OutputOwnerToolTipText {
            get {
                return ResourceManager.GetString("OutputOwnerToolTipText", resourceCulture);
            }
        }

        internal static string OutputParentClassTypeToolTipText {
            get {
                return ResourceManager.GetString("OutputParentClassTypeToolTipText", resourceCulture);
            }
        }

        internal static string OutputParentIDToolTipText {
            get {
                return ResourceManager.GetString("OutputParentIDToolTipText", resourceCulture);
            }
        }

        internal static string OutputPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("OutputPartitionIDToolTipText", resourceCulture);
            }
        }

        internal static string OutputProtectedToolTipText {
            get {
                return ResourceManager.GetString("OutputProtectedToolTipText", resourceCulture);
            }
        }

        internal static string OutputPulseDurationToolTipText {
            get {
                return ResourceManager.GetString("OutputPulseDurationToolTipText", resourceCulture);
            }
        }

        internal static string OutputSendToJournalToolTipText {
            get {
                return ResourceManager.GetString("OutputSendToJournalToolTipText", resourceCulture);
            }
        }

        internal static string OutputSendToMonitorStationToolTipText {
            get {
                return ResourceManager.GetString("OutputSendToMonitorStationToolTipText", resourceCulture);
            }
        }

        internal static string OutputSlotIndexHelpKeyword {
            get {
                return ResourceManager.GetString("OutputSlotIndexHelpKeyword", resourceCulture);
            }
        }

        internal static string OutputSlotIndexHelpText {
            get {
                return ResourceManager.GetString("OutputSlotIndexHelpText", resourceCulture);
            }
        }

        internal static string OutputSlotIndexToolTipText {
            get {
                return ResourceManager.GetString("OutputSlotIndexToolTipText", resourceCulture);
            }
        }

        internal static string OutputStateStatus_Active {
            get {
                return ResourceManager.GetString("OutputStateStatus_Active", resourceCulture);
            }
        }
        
        internal static string OutputStateStatus_FastFlash {
            get {
                return ResourceManager.GetString("OutputStateStatus_FastFlash", resourceCulture);
            }
        }
        
        internal static string OutputStateStatus_Inactive {
            get {
                return ResourceManager.GetString("OutputStateStatus_Inactive", resourceCulture);
            }
        }
        
        internal static string OutputStateStatus_MomentaryFastFlash {
            get {
                return ResourceManager.GetString("OutputStateStatus_MomentaryFastFlash", resourceCulture);
            }
        }
        
        internal static string OutputStateStatus_MomentarySlowFlash {
            get {
                return ResourceManager.GetString("OutputStateStatus_MomentarySlowFlash", resourceCulture);
            }
        }
        
        internal static string OutputStateStatus_Offline {
            get {
                return ResourceManager.GetString("OutputStateStatus_Offline", resourceCulture);
            }
        }
        
        internal static string OutputStateStatus_Online {
            get {
                return ResourceManager.GetString("OutputStateStatus_Online", resourceCulture);
            }
        }
    }
}
