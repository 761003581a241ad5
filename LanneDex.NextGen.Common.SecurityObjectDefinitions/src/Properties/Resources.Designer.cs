namespace LanneDex.NextGen.Common.SecurityObjectDefinitions.Properties {
    internal partial class Resources {
        
        internal static string CCTVCamera {
            get {
                return ResourceManager.GetString("CCTVCamera", resourceCulture);
            }
        }
        
        internal static string CCTVProtocol {
            get {
                return ResourceManager.GetString("CCTVProtocol", resourceCulture);
            }
        }
        
        internal static string CCTVSwitch {
            get {
                return ResourceManager.GetString("CCTVSwitch", resourceCulture);
            }
        }
        
        internal static string CCUREWireless {
            get {
                return ResourceManager.GetString("CCUREWireless", resourceCulture);
            }
        }
        
        internal static string CertificateAuthority {
            get {
                return ResourceManager.GetString("CertificateAuthority", resourceCulture);
            }
        }
        
        internal static string Chroma {
            get {
                return ResourceManager.GetString("Chroma", resourceCulture);
            }
        }
        
        internal static string CHUID {
            get {
                return ResourceManager.GetString("CHUID", resourceCulture);
            }
        }
        
        internal static string CHUIDField {
            get {
                return ResourceManager.GetString("CHUIDField", resourceCulture);
            }
        }
        
        internal static string ChuidFields {
            get {
                return ResourceManager.GetString("ChuidFields", resourceCulture);
            }
        }
        
        internal static string CHUIDFormat {
            get {
                return ResourceManager.GetString("CHUIDFormat", resourceCulture);
            }
        }
        
        internal static string CHUIDFormatCHUIDLengthHelpKeyword {
            get {
                return ResourceManager.GetString("CHUIDFormatCHUIDLengthHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CHUIDFormatCHUIDLengthHelpText {
            get {
                return ResourceManager.GetString("CHUIDFormatCHUIDLengthHelpText", resourceCulture);
            }
        }
        
        internal static string CHUIDFormatCHUIDLengthToolTipText {
            get {
                return ResourceManager.GetString("CHUIDFormatCHUIDLengthToolTipText", resourceCulture);
            }
        }
        
        internal static string CHUIDFormatDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("CHUIDFormatDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CHUIDFormatDescriptionHelpText {
            get {
                return ResourceManager.GetString("CHUIDFormatDescriptionHelpText", resourceCulture);
            }
        }
        
        internal static string CHUIDFormatDescriptionToolTipText {
            get {
                return ResourceManager.GetString("CHUIDFormatDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string CHUIDFormatEnabledHelpKeyword {
            get {
                return ResourceManager.GetString("CHUIDFormatEnabledHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CHUIDFormatEnabledHelpText {
            get {
                return ResourceManager.GetString("CHUIDFormatEnabledHelpText", resourceCulture);
            }
        }
        
        internal static string CHUIDFormatEnabledToolTipText {
            get {
                return ResourceManager.GetString("CHUIDFormatEnabledToolTipText", resourceCulture);
            }
        }
        
        internal static string CHUIDFormatFormatSpecifierHelpKeyword {
            get {
                return ResourceManager.GetString("CHUIDFormatFormatSpecifierHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CHUIDFormatFormatSpecifierHelpText {
            get {
                return ResourceManager.GetString("CHUIDFormatFormatSpecifierHelpText", resourceCulture);
            }
        }
        
        internal static string CHUIDFormatFormatSpecifierToolTipText {
            get {
                return ResourceManager.GetString("CHUIDFormatFormatSpecifierToolTipText", resourceCulture);
            }
        }
        
        internal static string CHUIDFormatGUIDHelpKeyword {
            get {
                return ResourceManager.GetString("CHUIDFormatGUIDHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CHUIDFormatGUIDHelpText {
            get {
                return ResourceManager.GetString("CHUIDFormatGUIDHelpText", resourceCulture);
            }
        }
        
        internal static string CHUIDFormatGUIDToolTipText {
            get {
                return ResourceManager.GetString("CHUIDFormatGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string CHUIDFormatID {
            get {
                return ResourceManager.GetString("CHUIDFormatID", resourceCulture);
            }
        }
        
        internal static string ChuidFormatName {
            get {
                return ResourceManager.GetString("ChuidFormatName", resourceCulture);
            }
        }
        
        internal static string CHUIDFormatNameHelpKeyword {
            get {
                return ResourceManager.GetString("CHUIDFormatNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CHUIDFormatNameHelpText {
            get {
                return ResourceManager.GetString("CHUIDFormatNameHelpText", resourceCulture);
            }
        }
        
        internal static string CHUIDFormatNameToolTipText {
            get {
                return ResourceManager.GetString("CHUIDFormatNameToolTipText", resourceCulture);
            }
        }
        
        internal static string CHUIDFormatUpdateIDHelpKeyword {
            get {
                return ResourceManager.GetString("CHUIDFormatUpdateIDHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CHUIDFormatUpdateIDHelpText {
            get {
                return ResourceManager.GetString("CHUIDFormatUpdateIDHelpText", resourceCulture);
            }
        }
        
        internal static string CHUIDFormatUpdateIDToolTipText {
            get {
                return ResourceManager.GetString("CHUIDFormatUpdateIDToolTipText", resourceCulture);
            }
        }
        
        internal static string CHUIDLength {
            get {
                return ResourceManager.GetString("CHUIDLength", resourceCulture);
            }
        }
        
        internal static string Clearance {
            get {
                return ResourceManager.GetString("Clearance", resourceCulture);
            }
        }
        
        internal static string ClearanceDescription {
            get {
                return ResourceManager.GetString("ClearanceDescription", resourceCulture);
            }
        }
        
        internal static string ClearanceDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("ClearanceDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ClearanceDescriptionHelpText {
            get {
                return ResourceManager.GetString("ClearanceDescriptionHelpText", resourceCulture);
            }
        }
        
        internal static string ClearanceDescriptionToolTipText {
            get {
                return ResourceManager.GetString("ClearanceDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string ClearanceFilterTypes {
            get {
                return ResourceManager.GetString("ClearanceFilterTypes", resourceCulture);
            }
        }
        
        internal static string ClearanceFilterTypes_ClearanceFilter1 {
            get {
                return ResourceManager.GetString("ClearanceFilterTypes_ClearanceFilter1", resourceCulture);
            }
        }
        
        internal static string ClearanceFilterTypes_ClearanceFilter2 {
            get {
                return ResourceManager.GetString("ClearanceFilterTypes_ClearanceFilter2", resourceCulture);
            }
        }
        
        internal static string ClearanceFilterTypes_ClearanceFilter3 {
            get {
                return ResourceManager.GetString("ClearanceFilterTypes_ClearanceFilter3", resourceCulture);
            }
        }
        
        internal static string ClearanceFilterTypes_ClearanceFilter4 {
            get {
                return ResourceManager.GetString("ClearanceFilterTypes_ClearanceFilter4", resourceCulture);
            }
        }
        
        internal static string ClearanceFilterTypes_ClearanceFilter5 {
            get {
                return ResourceManager.GetString("ClearanceFilterTypes_ClearanceFilter5", resourceCulture);
            }
        }
        
        internal static string ClearanceFilterTypes_ClearanceFilter6 {
            get {
                return ResourceManager.GetString("ClearanceFilterTypes_ClearanceFilter6", resourceCulture);
            }
        }
        
        internal static string ClearanceID {
            get {
                return ResourceManager.GetString("ClearanceID", resourceCulture);
            }
        }
        
        internal static string ClearanceItem {
            get {
                return ResourceManager.GetString("ClearanceItem", resourceCulture);
            }
        }
        
        internal static string ClearanceName {
            get {
                return ResourceManager.GetString("ClearanceName", resourceCulture);
            }
        }
        
        internal static string ClearanceNameHelpKeyword {
            get {
                return ResourceManager.GetString("ClearanceNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ClearanceNameHelpText {
            get {
                return ResourceManager.GetString("ClearanceNameHelpText", resourceCulture);
            }
        }
        
        internal static string ClearanceNameToolTipText {
            get {
                return ResourceManager.GetString("ClearanceNameToolTipText", resourceCulture);
            }
        }
        
        internal static string Clearances {
            get {
                return ResourceManager.GetString("Clearances", resourceCulture);
            }
        }
        
        internal static string Closed {
            get {
                return ResourceManager.GetString("Closed", resourceCulture);
            }
        }
        
        internal static string CloseDebounceTime {
            get {
                return ResourceManager.GetString("CloseDebounceTime", resourceCulture);
            }
        }
        
        internal static string Cluster {
            get {
                return ResourceManager.GetString("Cluster", resourceCulture);
            }
        }
        
        internal static string ClusterDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("ClusterDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ClusterDescriptionHelpText {
            get {
                return ResourceManager.GetString("ClusterDescriptionHelpText", resourceCulture);
            }
        }
        
        internal static string ClusterDescriptionToolTipText {
            get {
                return ResourceManager.GetString("ClusterDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string ClusterID {
            get {
                return ResourceManager.GetString("ClusterID", resourceCulture);
            }
        }
        
        internal static string ClusterKey {
            get {
                return ResourceManager.GetString("ClusterKey", resourceCulture);
            }
        }
        
        internal static string ClusterMaintenanceModeToolTipText {
            get {
                return ResourceManager.GetString("ClusterMaintenanceModeToolTipText", resourceCulture);
            }
        }
        
        internal static string ClusterNameHelpKeyword {
            get {
                return ResourceManager.GetString("ClusterNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ClusterNameHelpText {
            get {
                return ResourceManager.GetString("ClusterNameHelpText", resourceCulture);
            }
        }
        
        internal static string ClusterNameToolTipText {
            get {
                return ResourceManager.GetString("ClusterNameToolTipText", resourceCulture);
            }
        }
        
        internal static string ClusterObject {
            get {
                return ResourceManager.GetString("ClusterObject", resourceCulture);
            }
        }
        
        internal static string CodecType {
            get {
                return ResourceManager.GetString("CodecType", resourceCulture);
            }
        }
        
        internal static string Commands {
            get {
                return ResourceManager.GetString("Commands", resourceCulture);
            }
        }
        
        internal static string CommFail {
            get {
                return ResourceManager.GetString("CommFail", resourceCulture);
            }
        }
        
        internal static string CommFailDelay {
            get {
                return ResourceManager.GetString("CommFailDelay", resourceCulture);
            }
        }
        
        internal static string CommFailDialInterval {
            get {
                return ResourceManager.GetString("CommFailDialInterval", resourceCulture);
            }
        }
        
        internal static string CommFailEventID {
            get {
                return ResourceManager.GetString("CommFailEventID", resourceCulture);
            }
        }
        
        internal static string CommFailEventKey {
            get {
                return ResourceManager.GetString("CommFailEventKey", resourceCulture);
            }
        }
        
        internal static string CommFailureDelay {
            get {
                return ResourceManager.GetString("CommFailureDelay", resourceCulture);
            }
        }
        
        internal static string CommFailureID {
            get {
                return ResourceManager.GetString("CommFailureID", resourceCulture);
            }
        }
        
        internal static string Commloss {
            get {
                return ResourceManager.GetString("Commloss", resourceCulture);
            }
        }
        
        internal static string CommMethod {
            get {
                return ResourceManager.GetString("CommMethod", resourceCulture);
            }
        }
        
        internal static string CommMethodNameHelpKeyword {
            get {
                return ResourceManager.GetString("CommMethodNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CommMethodNameHelpText {
            get {
                return ResourceManager.GetString("CommMethodNameHelpText", resourceCulture);
            }
        }
        
        internal static string CommMethodNameToolTipText {
            get {
                return ResourceManager.GetString("CommMethodNameToolTipText", resourceCulture);
            }
        }
        
        internal static string CommPort {
            get {
                return ResourceManager.GetString("CommPort", resourceCulture);
            }
        }
        
        internal static string CommPortDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("CommPortDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CommPortDescriptionHelpText {
            get {
                return ResourceManager.GetString("CommPortDescriptionHelpText", resourceCulture);
            }
        }
        
        internal static string CommPortDescriptionToolTipText {
            get {
                return ResourceManager.GetString("CommPortDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string CommPortID {
            get {
                return ResourceManager.GetString("CommPortID", resourceCulture);
            }
        }
        
        internal static string CommPortKey {
            get {
                return ResourceManager.GetString("CommPortKey", resourceCulture);
            }
        }
        
        internal static string CommPortNameHelpKeyword {
            get {
                return ResourceManager.GetString("CommPortNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CommPortNameHelpText {
            get {
                return ResourceManager.GetString("CommPortNameHelpText", resourceCulture);
            }
        }
        
        internal static string CommPortNameToolTipText {
            get {
                return ResourceManager.GetString("CommPortNameToolTipText", resourceCulture);
            }
        }
        
        internal static string Commrestore {
            get {
                return ResourceManager.GetString("Commrestore", resourceCulture);
            }
        }
        
        internal static string CommTestInterval {
            get {
                return ResourceManager.GetString("CommTestInterval", resourceCulture);
            }
        }
        
        internal static string CommunicationFail {
            get {
                return ResourceManager.GetString("CommunicationFail", resourceCulture);
            }
        }
        
        internal static string CommunicationOkStatus {
            get {
                return ResourceManager.GetString("CommunicationOkStatus", resourceCulture);
            }
        }
        
        internal static string CommunicationsPathStatus {
            get {
                return ResourceManager.GetString("CommunicationsPathStatus", resourceCulture);
            }
        }
        
        internal static string CommunicationStateStatus {
            get {
                return ResourceManager.GetString("CommunicationStateStatus", resourceCulture);
            }
        }
        
        internal static string CompactDisplay {
            get {
                return ResourceManager.GetString("CompactDisplay", resourceCulture);
            }
        }
        
        internal static string Compleleted {
            get {
                return ResourceManager.GetString("Compleleted", resourceCulture);
            }
        }
        
        internal static string Complement {
            get {
                return ResourceManager.GetString("Complement", resourceCulture);
            }
        }
        
        internal static string Completed {
            get {
                return ResourceManager.GetString("Completed", resourceCulture);
            }
        }
        
        internal static string Completed_Error {
            get {
                return ResourceManager.GetString("Completed_Error", resourceCulture);
            }
        }
        
        internal static string CompletedEarly {
            get {
                return ResourceManager.GetString("CompletedEarly", resourceCulture);
            }
        }
        
        internal static string CompletedLate {
            get {
                return ResourceManager.GetString("CompletedLate", resourceCulture);
            }
        }
        
        internal static string CompletedWithErrors {
            get {
                return ResourceManager.GetString("CompletedWithErrors", resourceCulture);
            }
        }
        
        internal static string ComputerName {
            get {
                return ResourceManager.GetString("ComputerName", resourceCulture);
            }
        }
        
        internal static string ConfigurationDownload {
            get {
                return ResourceManager.GetString("ConfigurationDownload", resourceCulture);
            }
        }
        
        internal static string ConnectAttemptInterval {
            get {
                return ResourceManager.GetString("ConnectAttemptInterval", resourceCulture);
            }
        }
        
        internal static string ConnectFailAttempts {
            get {
                return ResourceManager.GetString("ConnectFailAttempts", resourceCulture);
            }
        }
        
        internal static string ConnectionPathStatus {
            get {
                return ResourceManager.GetString("ConnectionPathStatus", resourceCulture);
            }
        }
        
        internal static string ConnectionType {
            get {
                return ResourceManager.GetString("ConnectionType", resourceCulture);
            }
        }
        
        internal static string ConnectionTypes_Dialup {
            get {
                return ResourceManager.GetString("ConnectionTypes_Dialup", resourceCulture);
            }
        }
        
        internal static string ConnectionTypes_Ethernet {
            get {
                return ResourceManager.GetString("ConnectionTypes_Ethernet", resourceCulture);
            }
        }
        
        internal static string ConnectionTypes_Ethernet1 {
            get {
                return ResourceManager.GetString("ConnectionTypes_Ethernet1", resourceCulture);
            }
        }
        
        internal static string ConnectionTypes_Ethernet2 {
            get {
                return ResourceManager.GetString("ConnectionTypes_Ethernet2", resourceCulture);
            }
        }
        
        internal static string ConnectionTypes_ISC4120 {
            get {
                return ResourceManager.GetString("ConnectionTypes_ISC4120", resourceCulture);
            }
        }
        
        internal static string ConnectionTypes_PCMCIA {
            get {
                return ResourceManager.GetString("ConnectionTypes_PCMCIA", resourceCulture);
            }
        }
        
        internal static string ConnectionTypes_Serial {
            get {
                return ResourceManager.GetString("ConnectionTypes_Serial", resourceCulture);
            }
        }
        
        internal static string ConnectionTypes_Unknown {
            get {
                return ResourceManager.GetString("ConnectionTypes_Unknown", resourceCulture);
            }
        }
        
        internal static string ConnHostWaitTime {
            get {
                return ResourceManager.GetString("ConnHostWaitTime", resourceCulture);
            }
        }
        
        internal static string Container {
            get {
                return ResourceManager.GetString("Container", resourceCulture);
            }
        }
        
        internal static string ContextId {
            get {
                return ResourceManager.GetString("ContextId", resourceCulture);
            }
        }
        
        internal static string Continuous {
            get {
                return ResourceManager.GetString("Continuous", resourceCulture);
            }
        }
        
        internal static string ContinuouslyActive {
            get {
                return ResourceManager.GetString("ContinuouslyActive", resourceCulture);
            }
        }
        
        internal static string ControlledAccess {
            get {
                return ResourceManager.GetString("ControlledAccess", resourceCulture);
            }
        }
        
        internal static string Controller {
            get {
                return ResourceManager.GetString("Controller", resourceCulture);
            }
        }
        
        internal static string ControllerBased {
            get {
                return ResourceManager.GetString("ControllerBased", resourceCulture);
            }
        }
        
        internal static string ControllerClassType {
            get {
                return ResourceManager.GetString("ControllerClassType", resourceCulture);
            }
        }
        
        internal static string ControllerDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("ControllerDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ControllerDescriptionHelpText {
            get {
                return ResourceManager.GetString("ControllerDescriptionHelpText", resourceCulture);
            }
        }
        
        internal static string ControllerDescriptionToolTipText {
            get {
                return ResourceManager.GetString("ControllerDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string ControllerDownloadTime {
            get {
                return ResourceManager.GetString("ControllerDownloadTime", resourceCulture);
            }
        }
        
        internal static string ControllerID {
            get {
                return ResourceManager.GetString("ControllerID", resourceCulture);
            }
        }
        
        internal static string ControllerName {
            get {
                return ResourceManager.GetString("ControllerName", resourceCulture);
            }
        }
        
        internal static string ControllerNameHelpKeyword {
            get {
                return ResourceManager.GetString("ControllerNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ControllerNameHelpText {
            get {
                return ResourceManager.GetString("ControllerNameHelpText", resourceCulture);
            }
        }
        
        internal static string ControllerNameToolTipText {
            get {
                return ResourceManager.GetString("ControllerNameToolTipText", resourceCulture);
            }
        }
        
        internal static string ControllerObjectKey {
            get {
                return ResourceManager.GetString("ControllerObjectKey", resourceCulture);
            }
        }
        
        internal static string ControllerOnlineStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ControllerOnlineStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ControllerOnlineStatusHelpText {
            get {
                return ResourceManager.GetString("ControllerOnlineStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ControllerOnlineStatusToolTipText {
            get {
                return ResourceManager.GetString("ControllerOnlineStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string Controllers {
            get {
                return ResourceManager.GetString("Controllers", resourceCulture);
            }
        }
        
        internal static string ControllerType {
            get {
                return ResourceManager.GetString("ControllerType", resourceCulture);
            }
        }
        
        internal static string ControllerTypes_APC {
            get {
                return ResourceManager.GetString("ControllerTypes_APC", resourceCulture);
            }
        }
        
        internal static string ControllerTypes_Chameleon {
            get {
                return ResourceManager.GetString("ControllerTypes_Chameleon", resourceCulture);
            }
        }
        
        internal static string ControllerTypes_Chameleon_Edge {
            get {
                return ResourceManager.GetString("ControllerTypes_Chameleon_Edge", resourceCulture);
            }
        }
        
        internal static string ControllerTypes_Gateway {
            get {
                return ResourceManager.GetString("ControllerTypes_Gateway", resourceCulture);
            }
        }
        
        internal static string ControllerTypes_GatewayEncrypted {
            get {
                return ResourceManager.GetString("ControllerTypes_GatewayEncrypted", resourceCulture);
            }
        }
        
        internal static string ControllerTypes_ISC {
            get {
                return ResourceManager.GetString("ControllerTypes_ISC", resourceCulture);
            }
        }
        
        internal static string ControllerTypes_iStar {
            get {
                return ResourceManager.GetString("ControllerTypes_iStar", resourceCulture);
            }
        }
        
        internal static string ControllerTypes_iStarEdge {
            get {
                return ResourceManager.GetString("ControllerTypes_iStarEdge", resourceCulture);
            }
        }
        
        internal static string ControllerTypes_iStarProEncrypted {
            get {
                return ResourceManager.GetString("ControllerTypes_iStarProEncrypted", resourceCulture);
            }
        }
        
        internal static string ControllerTypes_iStarUltra {
            get {
                return ResourceManager.GetString("ControllerTypes_iStarUltra", resourceCulture);
            }
        }
        
        internal static string ControllerTypes_iStarUltraEncrypted {
            get {
                return ResourceManager.GetString("ControllerTypes_iStarUltraEncrypted", resourceCulture);
            }
        }
        
        internal static string ControllerTypes_iStarUltraLite {
            get {
                return ResourceManager.GetString("ControllerTypes_iStarUltraLite", resourceCulture);
            }
        }
        
        internal static string ControllerTypes_iStarUltraLite16 {
            get {
                return ResourceManager.GetString("ControllerTypes_iStarUltraLite16", resourceCulture);
            }
        }
        
        internal static string ControllerTypes_iStarUltraLite16Encrypted {
            get {
                return ResourceManager.GetString("ControllerTypes_iStarUltraLite16Encrypted", resourceCulture);
            }
        }
        
        internal static string ControllerTypes_iStarUltraLiteEncrypted {
            get {
                return ResourceManager.GetString("ControllerTypes_iStarUltraLiteEncrypted", resourceCulture);
            }
        }
        
        internal static string ControllerTypes_iStarVideo {
            get {
                return ResourceManager.GetString("ControllerTypes_iStarVideo", resourceCulture);
            }
        }
        
        internal static string ControllerTypes_iStarVideoEncrypted {
            get {
                return ResourceManager.GetString("ControllerTypes_iStarVideoEncrypted", resourceCulture);
            }
        }
        
        internal static string ControllerTypes_Unknown {
            get {
                return ResourceManager.GetString("ControllerTypes_Unknown", resourceCulture);
            }
        }
        
        internal static string ControllerTypeStatus {
            get {
                return ResourceManager.GetString("ControllerTypeStatus", resourceCulture);
            }
        }
        
        internal static string CrashCodeStatus {
            get {
                return ResourceManager.GetString("CrashCodeStatus", resourceCulture);
            }
        }
        
        internal static string Credential {
            get {
                return ResourceManager.GetString("Credential", resourceCulture);
            }
        }
        
        internal static string CredentialAccessTypeHelpKeyword {
            get {
                return ResourceManager.GetString("CredentialAccessTypeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CredentialAccessTypeHelpText {
            get {
                return ResourceManager.GetString("CredentialAccessTypeHelpText", resourceCulture);
            }
        }
        
        internal static string CredentialAccessTypeToolTipText {
            get {
                return ResourceManager.GetString("CredentialAccessTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialActivationDateTimeHelpKeyword {
            get {
                return ResourceManager.GetString("CredentialActivationDateTimeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CredentialActivationDateTimeHelpText {
            get {
                return ResourceManager.GetString("CredentialActivationDateTimeHelpText", resourceCulture);
            }
        }
        
        internal static string CredentialActivationDateTimeToolTipText {
            get {
                return ResourceManager.GetString("CredentialActivationDateTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialAgencyCodeHelpKeyword {
            get {
                return ResourceManager.GetString("CredentialAgencyCodeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CredentialAgencyCodeHelpText {
            get {
                return ResourceManager.GetString("CredentialAgencyCodeHelpText", resourceCulture);
            }
        }
        
        internal static string CredentialAgencyCodeToolTipText {
            get {
                return ResourceManager.GetString("CredentialAgencyCodeToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialAssociationCategoryHelpKeyword {
            get {
                return ResourceManager.GetString("CredentialAssociationCategoryHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CredentialAssociationCategoryHelpText {
            get {
                return ResourceManager.GetString("CredentialAssociationCategoryHelpText", resourceCulture);
            }
        }
        
        internal static string CredentialAssociationCategoryToolTipText {
            get {
                return ResourceManager.GetString("CredentialAssociationCategoryToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialCardInt1HelpKeyword {
            get {
                return ResourceManager.GetString("CredentialCardInt1HelpKeyword", resourceCulture);
            }
        }
        
        internal static string CredentialCardInt1HelpText {
            get {
                return ResourceManager.GetString("CredentialCardInt1HelpText", resourceCulture);
            }
        }
        
        internal static string CredentialCardInt1ToolTipText {
            get {
                return ResourceManager.GetString("CredentialCardInt1ToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialCardInt2HelpKeyword {
            get {
                return ResourceManager.GetString("CredentialCardInt2HelpKeyword", resourceCulture);
            }
        }
        
        internal static string CredentialCardInt2HelpText {
            get {
                return ResourceManager.GetString("CredentialCardInt2HelpText", resourceCulture);
            }
        }
        
        internal static string CredentialCardInt2ToolTipText {
            get {
                return ResourceManager.GetString("CredentialCardInt2ToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialCardInt3HelpKeyword {
            get {
                return ResourceManager.GetString("CredentialCardInt3HelpKeyword", resourceCulture);
            }
        }
        
        internal static string CredentialCardInt3HelpText {
            get {
                return ResourceManager.GetString("CredentialCardInt3HelpText", resourceCulture);
            }
        }
        
        internal static string CredentialCardInt3ToolTipText {
            get {
                return ResourceManager.GetString("CredentialCardInt3ToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialCardInt4HelpKeyword {
            get {
                return ResourceManager.GetString("CredentialCardInt4HelpKeyword", resourceCulture);
            }
        }
        
        internal static string CredentialCardInt4HelpText {
            get {
                return ResourceManager.GetString("CredentialCardInt4HelpText", resourceCulture);
            }
        }
        
        internal static string CredentialCardInt4ToolTipText {
            get {
                return ResourceManager.GetString("CredentialCardInt4ToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialCardNumberHelpKeyword {
            get {
                return ResourceManager.GetString("CredentialCardNumberHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CredentialCardNumberHelpText {
            get {
                return ResourceManager.GetString("CredentialCardNumberHelpText", resourceCulture);
            }
        }
        
        internal static string CredentialCardNumberToolTipText {
            get {
                return ResourceManager.GetString("CredentialCardNumberToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialCHUIDFormatIDHelpKeyword {
            get {
                return ResourceManager.GetString("CredentialCHUIDFormatIDHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CredentialCHUIDFormatIDHelpText {
            get {
                return ResourceManager.GetString("CredentialCHUIDFormatIDHelpText", resourceCulture);
            }
        }
        
        internal static string CredentialCHUIDFormatIDToolTipText {
            get {
                return ResourceManager.GetString("CredentialCHUIDFormatIDToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialChuidFormatNameHelpKeyword {
            get {
                return ResourceManager.GetString("CredentialChuidFormatNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CredentialChuidFormatNameHelpText {
            get {
                return ResourceManager.GetString("CredentialChuidFormatNameHelpText", resourceCulture);
            }
        }
        
        internal static string CredentialChuidFormatNameToolTipText {
            get {
                return ResourceManager.GetString("CredentialChuidFormatNameToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialCHUIDHelpKeyword {
            get {
                return ResourceManager.GetString("CredentialCHUIDHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CredentialCHUIDHelpText {
            get {
                return ResourceManager.GetString("CredentialCHUIDHelpText", resourceCulture);
            }
        }
        
        internal static string CredentialCHUIDToolTipText {
            get {
                return ResourceManager.GetString("CredentialCHUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialCredentialIssueHelpKeyword {
            get {
                return ResourceManager.GetString("CredentialCredentialIssueHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CredentialCredentialIssueHelpText {
            get {
                return ResourceManager.GetString("CredentialCredentialIssueHelpText", resourceCulture);
            }
        }
        
        internal static string CredentialCredentialIssueToolTipText {
            get {
                return ResourceManager.GetString("CredentialCredentialIssueToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialCredentialSeriesHelpKeyword {
            get {
                return ResourceManager.GetString("CredentialCredentialSeriesHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CredentialCredentialSeriesHelpText {
            get {
                return ResourceManager.GetString("CredentialCredentialSeriesHelpText", resourceCulture);
            }
        }
        
        internal static string CredentialCredentialSeriesToolTipText {
            get {
                return ResourceManager.GetString("CredentialCredentialSeriesToolTipText", resourceCulture);
            }
        }
        
        internal static string CredentialDisabledHelpKeyword {
            get {
                return ResourceManager.GetString("CredentialDisabledHelpKeyword", resourceCulture);
            }
        }
        
        internal static string CredentialDisabledHelpText {
            get {
                return ResourceManager.GetString("CredentialDisabledHelpText", resourceCulture);
            }
        }
    }
}
