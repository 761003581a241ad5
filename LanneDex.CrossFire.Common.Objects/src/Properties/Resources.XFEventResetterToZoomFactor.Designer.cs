namespace LanneDex.CrossFire.Common.Objects.Properties {
    internal partial class Resources {
        
        internal static string XFEventResetterIDToolTipText {
            get {
                return ResourceManager.GetString("XFEventResetterIDToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventResetterNameToolTipText {
            get {
                return ResourceManager.GetString("XFEventResetterNameToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventSendToJournalToolTipText {
            get {
                return ResourceManager.GetString("XFEventSendToJournalToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventSendtoMonitorStationToolTipText {
            get {
                return ResourceManager.GetString("XFEventSendtoMonitorStationToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventSetEventToolTipText {
            get {
                return ResourceManager.GetString("XFEventSetEventToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventSilencedToolTipText {
            get {
                return ResourceManager.GetString("XFEventSilencedToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventTemplateMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("XFEventTemplateMaskTextBoxFormat", resourceCulture);
            }
        }
        
        internal static string XFEventTemplateToolTipText {
            get {
                return ResourceManager.GetString("XFEventTemplateToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventTimeOfInitActivationToolTipText {
            get {
                return ResourceManager.GetString("XFEventTimeOfInitActivationToolTipText", resourceCulture);
            }
        }
        
        internal static string XFEventTimeZoneKeyToolTipText {
            get {
                return ResourceManager.GetString("XFEventTimeZoneKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string XmlEncodedColumns {
            get {
                return ResourceManager.GetString("XmlEncodedColumns", resourceCulture);
            }
        }
        
        internal static string XmlEncodedConfig {
            get {
                return ResourceManager.GetString("XmlEncodedConfig", resourceCulture);
            }
        }
        
        internal static string XmlEncodedCriteria {
            get {
                return ResourceManager.GetString("XmlEncodedCriteria", resourceCulture);
            }
        }
        
        internal static string XmlEncodedDataSchema {
            get {
                return ResourceManager.GetString("XmlEncodedDataSchema", resourceCulture);
            }
        }
        
        internal static string XmlEncodedFieldList {
            get {
                return ResourceManager.GetString("XmlEncodedFieldList", resourceCulture);
            }
        }
        
        internal static string XmlEncodedFormLayout {
            get {
                return ResourceManager.GetString("XmlEncodedFormLayout", resourceCulture);
            }
        }
        
        internal static string XmlEncodedLabels {
            get {
                return ResourceManager.GetString("XmlEncodedLabels", resourceCulture);
            }
        }
        
        internal static string XmlEncodedLayout {
            get {
                return ResourceManager.GetString("XmlEncodedLayout", resourceCulture);
            }
        }
        
        internal static string XmlEncodedMessageText {
            get {
                return ResourceManager.GetString("XmlEncodedMessageText", resourceCulture);
            }
        }
        
        internal static string XmlEncodedMessageTextToolTipText {
            get {
                return ResourceManager.GetString("XmlEncodedMessageTextToolTipText", resourceCulture);
            }
        }
        
        internal static string XmlEncodedParameters {
            get {
                return ResourceManager.GetString("XmlEncodedParameters", resourceCulture);
            }
        }
        
        internal static string XmlEncodedQuery {
            get {
                return ResourceManager.GetString("XmlEncodedQuery", resourceCulture);
            }
        }
        
        internal static string XmlEncodedWizardProperties {
            get {
                return ResourceManager.GetString("XmlEncodedWizardProperties", resourceCulture);
            }
        }
        
        internal static string XMLFieldMap {
            get {
                return ResourceManager.GetString("XMLFieldMap", resourceCulture);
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
        
        internal static string XmlUIMiscellaneous {
            get {
                return ResourceManager.GetString("XmlUIMiscellaneous", resourceCulture);
            }
        }
        
        internal static string XSLTCanNotBeNull {
            get {
                return ResourceManager.GetString("XSLTCanNotBeNull", resourceCulture);
            }
        }
        
        internal static string XSLTMapping {
            get {
                return ResourceManager.GetString("XSLTMapping", resourceCulture);
            }
        }
        
        internal static string Y {
            get {
                return ResourceManager.GetString("Y", resourceCulture);
            }
        }
        
        internal static string Y0 {
            get {
                return ResourceManager.GetString("Y0", resourceCulture);
            }
        }
        
        internal static string Y1 {
            get {
                return ResourceManager.GetString("Y1", resourceCulture);
            }
        }
        
        internal static string Z {
            get {
                return ResourceManager.GetString("Z", resourceCulture);
            }
        }
        
        internal static string Z0 {
            get {
                return ResourceManager.GetString("Z0", resourceCulture);
            }
        }
        
        internal static string Z1 {
            get {
                return ResourceManager.GetString("Z1", resourceCulture);
            }
        }
        
        internal static string ZoomFactor {
            get {
                return ResourceManager.GetString("ZoomFactor", resourceCulture);
            }
        }
    }
}
