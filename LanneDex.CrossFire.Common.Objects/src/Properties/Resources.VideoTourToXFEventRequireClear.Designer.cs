namespace LanneDex.CrossFire.Common.Objects.Properties {
    internal partial class Resources {
        
        internal static string VideoTourDescriptionHelpText {
            get {
                return ResourceManager.GetString("VideoTourDescriptionHelpText", resourceCulture);
            }
        }
        
        internal static string VideoTourDescriptionToolTipText {
            get {
                return ResourceManager.GetString("VideoTourDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string VideoTourNameHelpKeyword {
            get {
                return ResourceManager.GetString("VideoTourNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string VideoTourNameHelpText {
            get {
                return ResourceManager.GetString("VideoTourNameHelpText", resourceCulture);
            }
        }
        
        internal static string VideoTourNameToolTipText {
            get {
                return ResourceManager.GetString("VideoTourNameToolTipText", resourceCulture);
            }
        }
        
        internal static string VideoViewDescription {
            get {
                return ResourceManager.GetString("VideoViewDescription", resourceCulture);
            }
        }
        
        internal static string VideoViewNameHelpKeyword {
            get {
                return ResourceManager.GetString("VideoViewNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string VideoViewNameHelpText {
            get {
                return ResourceManager.GetString("VideoViewNameHelpText", resourceCulture);
            }
        }
        
        internal static string VideoViewNameToolTipText {
            get {
                return ResourceManager.GetString("VideoViewNameToolTipText", resourceCulture);
            }
        }
        
        internal static string ViewableObjectType {
            get {
                return ResourceManager.GetString("ViewableObjectType", resourceCulture);
            }
        }
        
        internal static string ViewableObjectTypeToolTipText {
            get {
                return ResourceManager.GetString("ViewableObjectTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string Viewer {
            get {
                return ResourceManager.GetString("Viewer", resourceCulture);
            }
        }
        
        internal static string ViewerId {
            get {
                return ResourceManager.GetString("ViewerId", resourceCulture);
            }
        }
        
        internal static string ViewerLink {
            get {
                return ResourceManager.GetString("ViewerLink", resourceCulture);
            }
        }
        
        internal static string ViewerLinkApplicationLayoutIDToolTipText {
            get {
                return ResourceManager.GetString("ViewerLinkApplicationLayoutIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ViewerLinkDescription {
            get {
                return ResourceManager.GetString("ViewerLinkDescription", resourceCulture);
            }
        }
        
        internal static string ViewerLinkGUIDToolTipText {
            get {
                return ResourceManager.GetString("ViewerLinkGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ViewerLinkNameToolTipText {
            get {
                return ResourceManager.GetString("ViewerLinkNameToolTipText", resourceCulture);
            }
        }
        
        internal static string ViewerLinkObjectIDToolTipText {
            get {
                return ResourceManager.GetString("ViewerLinkObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ViewerLinkViewerIdToolTipText {
            get {
                return ResourceManager.GetString("ViewerLinkViewerIdToolTipText", resourceCulture);
            }
        }
        
        internal static string ViewerLinkViewerTypeToolTipText {
            get {
                return ResourceManager.GetString("ViewerLinkViewerTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string ViewerName {
            get {
                return ResourceManager.GetString("ViewerName", resourceCulture);
            }
        }
        
        internal static string ViewerNameToolTipText {
            get {
                return ResourceManager.GetString("ViewerNameToolTipText", resourceCulture);
            }
        }
        
        internal static string Viewers {
            get {
                return ResourceManager.GetString("Viewers", resourceCulture);
            }
        }
        
        internal static string ViewersApplicationLayoutIDToolTipText {
            get {
                return ResourceManager.GetString("ViewersApplicationLayoutIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ViewersDescription {
            get {
                return ResourceManager.GetString("ViewersDescription", resourceCulture);
            }
        }
        
        internal static string ViewersGUIDToolTipText {
            get {
                return ResourceManager.GetString("ViewersGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ViewersIdentifierToolTipText {
            get {
                return ResourceManager.GetString("ViewersIdentifierToolTipText", resourceCulture);
            }
        }
        
        internal static string ViewersLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("ViewersLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ViewersLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("ViewersLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string ViewersObjectIDToolTipText {
            get {
                return ResourceManager.GetString("ViewersObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ViewersPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("ViewersPartitionIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ViewersProtectedToolTipText {
            get {
                return ResourceManager.GetString("ViewersProtectedToolTipText", resourceCulture);
            }
        }
        
        internal static string ViewersReferenceIdToolTipText {
            get {
                return ResourceManager.GetString("ViewersReferenceIdToolTipText", resourceCulture);
            }
        }
        
        internal static string ViewersReferenceObjectTypeToolTipText {
            get {
                return ResourceManager.GetString("ViewersReferenceObjectTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string ViewerType {
            get {
                return ResourceManager.GetString("ViewerType", resourceCulture);
            }
        }
        
        internal static string ViewObjectKey {
            get {
                return ResourceManager.GetString("ViewObjectKey", resourceCulture);
            }
        }
        
        internal static string ViewObjectKeyToolTipText {
            get {
                return ResourceManager.GetString("ViewObjectKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string ViewObjectType {
            get {
                return ResourceManager.GetString("ViewObjectType", resourceCulture);
            }
        }
        
        internal static string ViewOrder {
            get {
                return ResourceManager.GetString("ViewOrder", resourceCulture);
            }
        }
        
        internal static string VisibleFlag {
            get {
                return ResourceManager.GetString("VisibleFlag", resourceCulture);
            }
        }
        
        internal static string VolumeSize {
            get {
                return ResourceManager.GetString("VolumeSize", resourceCulture);
            }
        }
        
        internal static string WaitTime {
            get {
                return ResourceManager.GetString("WaitTime", resourceCulture);
            }
        }
        
        internal static string WebBridgeConnected {
            get {
                return ResourceManager.GetString("WebBridgeConnected", resourceCulture);
            }
        }
        
        internal static string WebBridgeConnectedToolTipText {
            get {
                return ResourceManager.GetString("WebBridgeConnectedToolTipText", resourceCulture);
            }
        }
        
        internal static string WebBridgeState {
            get {
                return ResourceManager.GetString("WebBridgeState", resourceCulture);
            }
        }
        
        internal static string WebClient {
            get {
                return ResourceManager.GetString("WebClient", resourceCulture);
            }
        }
        
        internal static string Wednesday {
            get {
                return ResourceManager.GetString("Wednesday", resourceCulture);
            }
        }
        
        internal static string WhereArgs {
            get {
                return ResourceManager.GetString("WhereArgs", resourceCulture);
            }
        }
        
        internal static string WhereClause {
            get {
                return ResourceManager.GetString("WhereClause", resourceCulture);
            }
        }
        
        internal static string Width {
            get {
                return ResourceManager.GetString("Width", resourceCulture);
            }
        }
        
        internal static string WindowsPrincipal {
            get {
                return ResourceManager.GetString("WindowsPrincipal", resourceCulture);
            }
        }
        
        internal static string workerThread {
            get {
                return ResourceManager.GetString("workerThread", resourceCulture);
            }
        }
        
        internal static string WorkflowData {
            get {
                return ResourceManager.GetString("WorkflowData", resourceCulture);
            }
        }
        
        internal static string WorkflowDescription {
            get {
                return ResourceManager.GetString("WorkflowDescription", resourceCulture);
            }
        }
        
        internal static string WorkflowDescriptionToolTipText {
            get {
                return ResourceManager.GetString("WorkflowDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string WorkflowEnabledToolTipText {
            get {
                return ResourceManager.GetString("WorkflowEnabledToolTipText", resourceCulture);
            }
        }
        
        internal static string WorkflowLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("WorkflowLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        internal static string WorkflowLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("WorkflowLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string WorkflowNameToolTipText {
            get {
                return ResourceManager.GetString("WorkflowNameToolTipText", resourceCulture);
            }
        }
        
        internal static string WorkflowPartitionToolTipText {
            get {
                return ResourceManager.GetString("WorkflowPartitionToolTipText", resourceCulture);
            }
        }
        
        internal static string WorkstationClientsToolTipText {
            get {
                return ResourceManager.GetString("WorkstationClientsToolTipText", resourceCulture);
            }
        }
        
        internal static string WorkstationConnectedClientsToolTipText {
            get {
                return ResourceManager.GetString("WorkstationConnectedClientsToolTipText", resourceCulture);
            }
        }
        
        internal static string WorkstationDescriptionToolTipText {
            get {
                return ResourceManager.GetString("WorkstationDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string WorkstationEnabledToolTipText {
            get {
                return ResourceManager.GetString("WorkstationEnabledToolTipText", resourceCulture);
            }
        }
        
        internal static string WorkstationGUIDToolTipText {
            get {
                return ResourceManager.GetString("WorkstationGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string WorkstationIdentifier {
            get {
                return ResourceManager.GetString("WorkstationIdentifier", resourceCulture);
            }
        }
        
        internal static string WorkstationIdentifierToolTipText {
            get {
                return ResourceManager.GetString("WorkstationIdentifierToolTipText", resourceCulture);
            }
        }
        
        internal static string WorkstationInernalNameToolTipText {
            get {
                return ResourceManager.GetString("WorkstationInernalNameToolTipText", resourceCulture);
            }
        }
        
        internal static string WorkstationInternalNameToolTipText {
            get {
                return ResourceManager.GetString("WorkstationInternalNameToolTipText", resourceCulture);
            }
        }
        
        internal static string WorkstationLoggedInOperatorToolTipText {
            get {
                return ResourceManager.GetString("WorkstationLoggedInOperatorToolTipText", resourceCulture);
            }
        }
        
        internal static string WorkstationNameToolTipText {
            get {
                return ResourceManager.GetString("WorkstationNameToolTipText", resourceCulture);
            }
        }
        
        internal static string WorkstationPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("WorkstationPartitionIDToolTipText", resourceCulture);
            }
        }
        
        internal static string X {
            get {
                return ResourceManager.GetString("X", resourceCulture);
            }
        }
        
        internal static string X0 {
            get {
                return ResourceManager.GetString("X0", resourceCulture);
            }
        }
        
        internal static string X1 {
            get {
                return ResourceManager.GetString("X1", resourceCulture);
            }
        }
        
        internal static string XFCauseListDataToolTipText {
            get {
                return ResourceManager.GetString("XFCauseListDataToolTipText", resourceCulture);
            }
        }
        
        internal static string XFCauseListDescription {
            get {
                return ResourceManager.GetString("XFCauseListDescription", resourceCulture);
            }
        }
        
        internal static string XFCauseListGUIDToolTipText {
            get {
                return ResourceManager.GetString("XFCauseListGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string XFCauseListObjectIDToolTipText {
            get {
                return ResourceManager.GetString("XFCauseListObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string XFCauseListTargetIDHelpKeyword {
            get {
                return ResourceManager.GetString("XFCauseListTargetIDHelpKeyword", resourceCulture);
            }
        }
        
        internal static string XFCauseListTargetIDHelpText {
            get {
                return ResourceManager.GetString("XFCauseListTargetIDHelpText", resourceCulture);
            }
        }
        
        internal static string XFCauseListTargetIDToolTipText {
            get {
                return ResourceManager.GetString("XFCauseListTargetIDToolTipText", resourceCulture);
            }
        }
        
        internal static string XFCauseListTargetPropertyToolTipText {
            get {
                return ResourceManager.GetString("XFCauseListTargetPropertyToolTipText", resourceCulture);
            }
        }
        
        internal static string XFCauseListTargetTypeToolTipText {
            get {
                return ResourceManager.GetString("XFCauseListTargetTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEvent {
            get {
                return ResourceManager.GetString("XFEvent", resourceCulture);
            }
        }
        
        internal static string XFEventAckAlwaysClearsMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("XFEventAckAlwaysClearsMaskTextBoxFormat", resourceCulture);
            }
        }
        
        internal static string XFEventAckAlwaysClearsToolTipText {
            get {
                return ResourceManager.GetString("XFEventAckAlwaysClearsToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventAcknowledgedTimeToolTipText {
            get {
                return ResourceManager.GetString("XFEventAcknowledgedTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventAcknowledgedToolTipText {
            get {
                return ResourceManager.GetString("XFEventAcknowledgedToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventAcknowledgerIDToolTipText {
            get {
                return ResourceManager.GetString("XFEventAcknowledgerIDToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventAcknowledgerNameToolTipText {
            get {
                return ResourceManager.GetString("XFEventAcknowledgerNameToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventAckOperatorCannotClearToolTipText {
            get {
                return ResourceManager.GetString("XFEventAckOperatorCannotClearToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventAckRequiresLogMessageToolTipText {
            get {
                return ResourceManager.GetString("XFEventAckRequiresLogMessageToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventAckStatusToolTipText {
            get {
                return ResourceManager.GetString("XFEventAckStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventActivateTextMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("XFEventActivateTextMaskTextBoxFormat", resourceCulture);
            }
        }
        
        internal static string XFEventActivateTextToolTipText {
            get {
                return ResourceManager.GetString("XFEventActivateTextToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventActivateUntilOverdueToolTipText {
            get {
                return ResourceManager.GetString("XFEventActivateUntilOverdueToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventActivationDelayMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("XFEventActivationDelayMaskTextBoxFormat", resourceCulture);
            }
        }
        
        internal static string XFEventActivationDelayToolTipText {
            get {
                return ResourceManager.GetString("XFEventActivationDelayToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventActiveHelpKeyword {
            get {
                return ResourceManager.GetString("XFEventActiveHelpKeyword", resourceCulture);
            }
        }
        
        internal static string XFEventActiveHelpText {
            get {
                return ResourceManager.GetString("XFEventActiveHelpText", resourceCulture);
            }
        }
        
        internal static string XFEventActiveScheduleIDToolTipText {
            get {
                return ResourceManager.GetString("XFEventActiveScheduleIDToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventActiveScheduleKeyToolTipText {
            get {
                return ResourceManager.GetString("XFEventActiveScheduleKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventActiveStatusToolTipText {
            get {
                return ResourceManager.GetString("XFEventActiveStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventActiveToolTipText {
            get {
                return ResourceManager.GetString("XFEventActiveToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventAllowAckWhileActiveMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("XFEventAllowAckWhileActiveMaskTextBoxFormat", resourceCulture);
            }
        }
        
        internal static string XFEventAllowAckWhileActiveToolTipText {
            get {
                return ResourceManager.GetString("XFEventAllowAckWhileActiveToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventAllowAckwhilecausesareactiveToolTipText {
            get {
                return ResourceManager.GetString("XFEventAllowAckwhilecausesareactiveToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventAllowClearWhileActiveToolTipText {
            get {
                return ResourceManager.GetString("XFEventAllowClearWhileActiveToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventAnnunciateMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("XFEventAnnunciateMaskTextBoxFormat", resourceCulture);
            }
        }
        
        internal static string XFEventAnnunciateToolTipText {
            get {
                return ResourceManager.GetString("XFEventAnnunciateToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventAppLayoutNameToolTipText {
            get {
                return ResourceManager.GetString("XFEventAppLayoutNameToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventArmedbyDefaultToolTipText {
            get {
                return ResourceManager.GetString("XFEventArmedbyDefaultToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventArmedDefaultMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("XFEventArmedDefaultMaskTextBoxFormat", resourceCulture);
            }
        }
        
        internal static string XFEventArmedDefaultToolTipText {
            get {
                return ResourceManager.GetString("XFEventArmedDefaultToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventArmedHelpKeyword {
            get {
                return ResourceManager.GetString("XFEventArmedHelpKeyword", resourceCulture);
            }
        }
        
        internal static string XFEventArmedHelpText {
            get {
                return ResourceManager.GetString("XFEventArmedHelpText", resourceCulture);
            }
        }
        
        internal static string XFEventArmedStatusToolTipText {
            get {
                return ResourceManager.GetString("XFEventArmedStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventArmedToolTipText {
            get {
                return ResourceManager.GetString("XFEventArmedToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventArmScheduleIDToolTipText {
            get {
                return ResourceManager.GetString("XFEventArmScheduleIDToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventArmScheduleNameToolTipText {
            get {
                return ResourceManager.GetString("XFEventArmScheduleNameToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventBreakthroughToolTipText {
            get {
                return ResourceManager.GetString("XFEventBreakthroughToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventClearerIDToolTipText {
            get {
                return ResourceManager.GetString("XFEventClearerIDToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventClearerNameToolTipText {
            get {
                return ResourceManager.GetString("XFEventClearerNameToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventClearRequiresLogMessageToolTipText {
            get {
                return ResourceManager.GetString("XFEventClearRequiresLogMessageToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventControllerClassTypeToolTipText {
            get {
                return ResourceManager.GetString("XFEventControllerClassTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventControllerIDToolTipText {
            get {
                return ResourceManager.GetString("XFEventControllerIDToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventControllerObjectKeyToolTipText {
            get {
                return ResourceManager.GetString("XFEventControllerObjectKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventDeactivateTextMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("XFEventDeactivateTextMaskTextBoxFormat", resourceCulture);
            }
        }
        
        internal static string XFEventDeactivateTextToolTipText {
            get {
                return ResourceManager.GetString("XFEventDeactivateTextToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventDefaultRecordToolTipText {
            get {
                return ResourceManager.GetString("XFEventDefaultRecordToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventDescription {
            get {
                return ResourceManager.GetString("XFEventDescription", resourceCulture);
            }
        }
        
        internal static string XFEventDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("XFEventDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        internal static string XFEventDescriptionHelpText {
            get {
                return ResourceManager.GetString("XFEventDescriptionHelpText", resourceCulture);
            }
        }
        
        internal static string XFEventDescriptionMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("XFEventDescriptionMaskTextBoxFormat", resourceCulture);
            }
        }
        
        internal static string XFEventDescriptionToolTipText {
            get {
                return ResourceManager.GetString("XFEventDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventDialupConditionToolTipText {
            get {
                return ResourceManager.GetString("XFEventDialupConditionToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventDialupToolTipText {
            get {
                return ResourceManager.GetString("XFEventDialupToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventDisplayOnActivateToolTipText {
            get {
                return ResourceManager.GetString("XFEventDisplayOnActivateToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventDisplayOnDeactivateToolTipText {
            get {
                return ResourceManager.GetString("XFEventDisplayOnDeactivateToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventDocumentNameToolTipText {
            get {
                return ResourceManager.GetString("XFEventDocumentNameToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventEnabledHelpKeyword {
            get {
                return ResourceManager.GetString("XFEventEnabledHelpKeyword", resourceCulture);
            }
        }
        
        internal static string XFEventEnabledHelpText {
            get {
                return ResourceManager.GetString("XFEventEnabledHelpText", resourceCulture);
            }
        }
        
        internal static string XFEventEnabledMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("XFEventEnabledMaskTextBoxFormat", resourceCulture);
            }
        }
        
        internal static string XFEventEnabledToolTipText {
            get {
                return ResourceManager.GetString("XFEventEnabledToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventEventBreakthroughToolTipText {
            get {
                return ResourceManager.GetString("XFEventEventBreakthroughToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventEventIfNotAckedIDToolTipText {
            get {
                return ResourceManager.GetString("XFEventEventIfNotAckedIDToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventEventIfNotAckedObjectKeyToolTipText {
            get {
                return ResourceManager.GetString("XFEventEventIfNotAckedObjectKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventEventIfNotClearedIDToolTipText {
            get {
                return ResourceManager.GetString("XFEventEventIfNotClearedIDToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventEventIfNotClearedObjectKeyToolTipText {
            get {
                return ResourceManager.GetString("XFEventEventIfNotClearedObjectKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventGUIDToolTipText {
            get {
                return ResourceManager.GetString("XFEventGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventInstructionsHelpKeyword {
            get {
                return ResourceManager.GetString("XFEventInstructionsHelpKeyword", resourceCulture);
            }
        }
        
        internal static string XFEventInstructionsHelpText {
            get {
                return ResourceManager.GetString("XFEventInstructionsHelpText", resourceCulture);
            }
        }
        
        internal static string XFEventInstructionsMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("XFEventInstructionsMaskTextBoxFormat", resourceCulture);
            }
        }
        
        internal static string XFEventInstructionsToolTipText {
            get {
                return ResourceManager.GetString("XFEventInstructionsToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventIsMonitoringActiveToolTipText {
            get {
                return ResourceManager.GetString("XFEventIsMonitoringActiveToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventLastActiveCauseOnToolTipText {
            get {
                return ResourceManager.GetString("XFEventLastActiveCauseOnToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("XFEventLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("XFEventLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventLatchEventToolTipText {
            get {
                return ResourceManager.GetString("XFEventLatchEventToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventLatchTimeToolTipText {
            get {
                return ResourceManager.GetString("XFEventLatchTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventMaintenanceModeToolTipText {
            get {
                return ResourceManager.GetString("XFEventMaintenanceModeToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventMapNameToolTipText {
            get {
                return ResourceManager.GetString("XFEventMapNameToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventMaxNoAckTimeMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("XFEventMaxNoAckTimeMaskTextBoxFormat", resourceCulture);
            }
        }
        
        internal static string XFEventMaxNoAckTimeToolTipText {
            get {
                return ResourceManager.GetString("XFEventMaxNoAckTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventMaxNoClearTimeToolTipText {
            get {
                return ResourceManager.GetString("XFEventMaxNoClearTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventMessageRequiredWhenClearedToolTipText {
            get {
                return ResourceManager.GetString("XFEventMessageRequiredWhenClearedToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventMinActiveTimeMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("XFEventMinActiveTimeMaskTextBoxFormat", resourceCulture);
            }
        }
        
        internal static string XFEventMinActiveTimeToolTipText {
            get {
                return ResourceManager.GetString("XFEventMinActiveTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventMomActiveToolTipText {
            get {
                return ResourceManager.GetString("XFEventMomActiveToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventNameHelpKeyword {
            get {
                return ResourceManager.GetString("XFEventNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string XFEventNameHelpText {
            get {
                return ResourceManager.GetString("XFEventNameHelpText", resourceCulture);
            }
        }
        
        internal static string XFEventNameMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("XFEventNameMaskTextBoxFormat", resourceCulture);
            }
        }
        
        internal static string XFEventNameToolTipText {
            get {
                return ResourceManager.GetString("XFEventNameToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventNeedMsgLogMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("XFEventNeedMsgLogMaskTextBoxFormat", resourceCulture);
            }
        }
        
        internal static string XFEventNeedMsgLogToolTipText {
            get {
                return ResourceManager.GetString("XFEventNeedMsgLogToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventObjectIDToolTipText {
            get {
                return ResourceManager.GetString("XFEventObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("XFEventPartitionIDToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventPriorityHelpKeyword {
            get {
                return ResourceManager.GetString("XFEventPriorityHelpKeyword", resourceCulture);
            }
        }
        
        internal static string XFEventPriorityHelpText {
            get {
                return ResourceManager.GetString("XFEventPriorityHelpText", resourceCulture);
            }
        }
        
        internal static string XFEventPriorityMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("XFEventPriorityMaskTextBoxFormat", resourceCulture);
            }
        }
        
        internal static string XFEventPriorityToolTipText {
            get {
                return ResourceManager.GetString("XFEventPriorityToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventProtectedToolTipText {
            get {
                return ResourceManager.GetString("XFEventProtectedToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventPulseEventToolTipText {
            get {
                return ResourceManager.GetString("XFEventPulseEventToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventQueryNameToolTipText {
            get {
                return ResourceManager.GetString("XFEventQueryNameToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventRemainSilentToolTipText {
            get {
                return ResourceManager.GetString("XFEventRemainSilentToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventRequireAckHelpKeyword {
            get {
                return ResourceManager.GetString("XFEventRequireAckHelpKeyword", resourceCulture);
            }
        }
        
        internal static string XFEventRequireAckHelpText {
            get {
                return ResourceManager.GetString("XFEventRequireAckHelpText", resourceCulture);
            }
        }
        
        internal static string XFEventRequireAckMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("XFEventRequireAckMaskTextBoxFormat", resourceCulture);
            }
        }
        
        internal static string XFEventRequireAckOnReactivationToolTipText {
            get {
                return ResourceManager.GetString("XFEventRequireAckOnReactivationToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventRequireAckToolTipText {
            get {
                return ResourceManager.GetString("XFEventRequireAckToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventRequireClearToolTipText {
            get {
                return ResourceManager.GetString("XFEventRequireClearToolTipText", resourceCulture);
            }
        }
    }
}
