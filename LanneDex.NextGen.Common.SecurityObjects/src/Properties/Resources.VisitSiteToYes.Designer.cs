namespace LanneDex.NextGen.Common.SecurityObjects.Properties {
    internal partial class Resources {
        
        internal static string VisitSiteLogoToolTipText {
            get {
                return ResourceManager.GetString("VisitSiteLogoToolTipText", resourceCulture);
            }
        }
        
        internal static string VisitSiteNameToolTipText {
            get {
                return ResourceManager.GetString("VisitSiteNameToolTipText", resourceCulture);
            }
        }
        
        internal static string VisitSiteObjectIDToolTipText {
            get {
                return ResourceManager.GetString("VisitSiteObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string VisitSitePartitionIDToolTipText {
            get {
                return ResourceManager.GetString("VisitSitePartitionIDToolTipText", resourceCulture);
            }
        }
        
        internal static string VisitSitePrivilegeGroupIDToolTipText {
            get {
                return ResourceManager.GetString("VisitSitePrivilegeGroupIDToolTipText", resourceCulture);
            }
        }
        
        internal static string VisitSiteProtectedToolTipText {
            get {
                return ResourceManager.GetString("VisitSiteProtectedToolTipText", resourceCulture);
            }
        }
        
        internal static string VisitSiteTemplateToolTipText {
            get {
                return ResourceManager.GetString("VisitSiteTemplateToolTipText", resourceCulture);
            }
        }
        
        internal static string VisitSiteVisitorFieldList {
            get {
                return ResourceManager.GetString("VisitSiteVisitorFieldList", resourceCulture);
            }
        }
        
        internal static string VisitSiteVisitorFieldListDescription {
            get {
                return ResourceManager.GetString("VisitSiteVisitorFieldListDescription", resourceCulture);
            }
        }
        
        internal static string VisitSiteVisitorTemplateIDToolTipText {
            get {
                return ResourceManager.GetString("VisitSiteVisitorTemplateIDToolTipText", resourceCulture);
            }
        }
        
        internal static string VisitSiteVisitTemplatePair {
            get {
                return ResourceManager.GetString("VisitSiteVisitTemplatePair", resourceCulture);
            }
        }
        
        internal static string VisitSiteVisitTemplatePairDescription {
            get {
                return ResourceManager.GetString("VisitSiteVisitTemplatePairDescription", resourceCulture);
            }
        }
        
        internal static string VisitSiteVisitTemplatePairObjectIDToolTipText {
            get {
                return ResourceManager.GetString("VisitSiteVisitTemplatePairObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string VisitSiteVisitTemplatePairVisitSiteIDToolTipText {
            get {
                return ResourceManager.GetString("VisitSiteVisitTemplatePairVisitSiteIDToolTipText", resourceCulture);
            }
        }
        
        internal static string VisitSiteVisitTemplatePairVisitTemplateIDToolTipText {
            get {
                return ResourceManager.GetString("VisitSiteVisitTemplatePairVisitTemplateIDToolTipText", resourceCulture);
            }
        }
        
        internal static string VisitSiteVisitUDFFieldList {
            get {
                return ResourceManager.GetString("VisitSiteVisitUDFFieldList", resourceCulture);
            }
        }
        
        internal static string VisitStart {
            get {
                return ResourceManager.GetString("VisitStart", resourceCulture);
            }
        }
        
        internal static string VisitStartAndEndMustBeSet {
            get {
                return ResourceManager.GetString("VisitStartAndEndMustBeSet", resourceCulture);
            }
        }
        
        internal static string VisitStartToolTipText {
            get {
                return ResourceManager.GetString("VisitStartToolTipText", resourceCulture);
            }
        }
        
        internal static string VisitTemplateID {
            get {
                return ResourceManager.GetString("VisitTemplateID", resourceCulture);
            }
        }
        
        internal static string VisitTemplateKey {
            get {
                return ResourceManager.GetString("VisitTemplateKey", resourceCulture);
            }
        }
        
        internal static string VisitTemplateKeyToolTipText {
            get {
                return ResourceManager.GetString("VisitTemplateKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string VisitTemplateToolTipText {
            get {
                return ResourceManager.GetString("VisitTemplateToolTipText", resourceCulture);
            }
        }
        
        internal static string VisitUDFFieldListText {
            get {
                return ResourceManager.GetString("VisitUDFFieldListText", resourceCulture);
            }
        }
        
        internal static string VisitUDFFieldListTextToolTipText {
            get {
                return ResourceManager.GetString("VisitUDFFieldListTextToolTipText", resourceCulture);
            }
        }
        
        internal static string VisitUpComingVisit {
            get {
                return ResourceManager.GetString("VisitUpComingVisit", resourceCulture);
            }
        }
        
        internal static string VisitUpComingVisitOn {
            get {
                return ResourceManager.GetString("VisitUpComingVisitOn", resourceCulture);
            }
        }
        
        internal static string VisitVisitorPair {
            get {
                return ResourceManager.GetString("VisitVisitorPair", resourceCulture);
            }
        }
        
        internal static string VisitVisitorPairCheckInTimeToolTipText {
            get {
                return ResourceManager.GetString("VisitVisitorPairCheckInTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string VisitVisitorPairCheckOutTimeToolTipText {
            get {
                return ResourceManager.GetString("VisitVisitorPairCheckOutTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string VisitVisitorPairObjectIDToolTipText {
            get {
                return ResourceManager.GetString("VisitVisitorPairObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string VisitVisitorPairPersonnelIDToolTipText {
            get {
                return ResourceManager.GetString("VisitVisitorPairPersonnelIDToolTipText", resourceCulture);
            }
        }
        
        internal static string VisitVisitorPairPersonnelKeyToolTipText {
            get {
                return ResourceManager.GetString("VisitVisitorPairPersonnelKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string VisitVisitorPairVisitIDToolTipText {
            get {
                return ResourceManager.GetString("VisitVisitorPairVisitIDToolTipText", resourceCulture);
            }
        }
        
        internal static string VisitVisitorPairVisitKeyToolTipText {
            get {
                return ResourceManager.GetString("VisitVisitorPairVisitKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string VistHostInstructions {
            get {
                return ResourceManager.GetString("VistHostInstructions", resourceCulture);
            }
        }
        
        internal static string WaitTime {
            get {
                return ResourceManager.GetString("WaitTime", resourceCulture);
            }
        }
        
        internal static string WakeOnRadio {
            get {
                return ResourceManager.GetString("WakeOnRadio", resourceCulture);
            }
        }
        
        internal static string WakeOnRadioToolTipText {
            get {
                return ResourceManager.GetString("WakeOnRadioToolTipText", resourceCulture);
            }
        }
        
        internal static string WarnIgnore {
            get {
                return ResourceManager.GetString("WarnIgnore", resourceCulture);
            }
        }
        
        internal static string WASCardFormatDeletion {
            get {
                return ResourceManager.GetString("WASCardFormatDeletion", resourceCulture);
            }
        }
        
        internal static string WASDriver {
            get {
                return ResourceManager.GetString("WASDriver", resourceCulture);
            }
        }
        
        internal static string WASStatusPollTime {
            get {
                return ResourceManager.GetString("WASStatusPollTime", resourceCulture);
            }
        }
        
        internal static string WASTransactionPollTime {
            get {
                return ResourceManager.GetString("WASTransactionPollTime", resourceCulture);
            }
        }
        
        internal static string WASTransactionRecordProcessed {
            get {
                return ResourceManager.GetString("WASTransactionRecordProcessed", resourceCulture);
            }
        }
        
        internal static string WebDiagnosticsEnabled {
            get {
                return ResourceManager.GetString("WebDiagnosticsEnabled", resourceCulture);
            }
        }
        
        internal static string WebName {
            get {
                return ResourceManager.GetString("WebName", resourceCulture);
            }
        }
        
        internal static string Wednesday {
            get {
                return ResourceManager.GetString("Wednesday", resourceCulture);
            }
        }
        
        internal static string WelcomeMessage {
            get {
                return ResourceManager.GetString("WelcomeMessage", resourceCulture);
            }
        }
        
        internal static string WelcomeMessageDefaultValue {
            get {
                return ResourceManager.GetString("WelcomeMessageDefaultValue", resourceCulture);
            }
        }
        
        internal static string WelcomeMessageToolTipText {
            get {
                return ResourceManager.GetString("WelcomeMessageToolTipText", resourceCulture);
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
        
        internal static string WorkflowDescription {
            get {
                return ResourceManager.GetString("WorkflowDescription", resourceCulture);
            }
        }
        
        internal static string WPSCUpper {
            get {
                return ResourceManager.GetString("WPSCUpper", resourceCulture);
            }
        }
        
        internal static string XFCauseListDescription {
            get {
                return ResourceManager.GetString("XFCauseListDescription", resourceCulture);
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
        
        internal static string XFEventActiveToolTipText {
            get {
                return ResourceManager.GetString("XFEventActiveToolTipText", resourceCulture);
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
        
        internal static string XFEventArmedToolTipText {
            get {
                return ResourceManager.GetString("XFEventArmedToolTipText", resourceCulture);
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
        
        internal static string XFEventDescriptionToolTipText {
            get {
                return ResourceManager.GetString("XFEventDescriptionToolTipText", resourceCulture);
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
        
        internal static string XFEventEnabledToolTipText {
            get {
                return ResourceManager.GetString("XFEventEnabledToolTipText", resourceCulture);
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
        
        internal static string XFEventInstructionsToolTipText {
            get {
                return ResourceManager.GetString("XFEventInstructionsToolTipText", resourceCulture);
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
        
        internal static string XFEventNameToolTipText {
            get {
                return ResourceManager.GetString("XFEventNameToolTipText", resourceCulture);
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
        
        internal static string XFEventPriorityToolTipText {
            get {
                return ResourceManager.GetString("XFEventPriorityToolTipText", resourceCulture);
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
        
        internal static string XFEventRequireAckToolTipText {
            get {
                return ResourceManager.GetString("XFEventRequireAckToolTipText", resourceCulture);
            }
        }
        
        internal static string XmlEncodedFieldList {
            get {
                return ResourceManager.GetString("XmlEncodedFieldList", resourceCulture);
            }
        }
        
        internal static string XmlEncodedLayout {
            get {
                return ResourceManager.GetString("XmlEncodedLayout", resourceCulture);
            }
        }
        
        internal static string XmlException {
            get {
                return ResourceManager.GetString("XmlException", resourceCulture);
            }
        }
        
        internal static string XmlMessage {
            get {
                return ResourceManager.GetString("XmlMessage", resourceCulture);
            }
        }
        
        internal static string XmlTags {
            get {
                return ResourceManager.GetString("XmlTags", resourceCulture);
            }
        }
        
        internal static string XmlTemplateData {
            get {
                return ResourceManager.GetString("XmlTemplateData", resourceCulture);
            }
        }
        
        internal static string XMLUDFs {
            get {
                return ResourceManager.GetString("XMLUDFs", resourceCulture);
            }
        }
        
        internal static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
    }
}
