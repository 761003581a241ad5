namespace LanneDex.CrossFire.Common.LogMessageFormats {
    internal partial class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("LanneDex.CrossFire.Common.LogMessageFormats.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string CertificateSignCAAcceptDownloadFailed {
            get {
                return ResourceManager.GetString("CertificateSignCAAcceptDownloadFailed", resourceCulture);
            }
        }
        
        internal static string CertificateSignCAAcceptDownloadNACKed {
            get {
                return ResourceManager.GetString("CertificateSignCAAcceptDownloadNACKed", resourceCulture);
            }
        }
        
        internal static string CertificateSignCAAcceptDownloadSucceed {
            get {
                return ResourceManager.GetString("CertificateSignCAAcceptDownloadSucceed", resourceCulture);
            }
        }
        
        internal static string CertificateSigningRequestPending {
            get {
                return ResourceManager.GetString("CertificateSigningRequestPending", resourceCulture);
            }
        }
        
        internal static string CertificateSignKeyAcceptDownloadACKed {
            get {
                return ResourceManager.GetString("CertificateSignKeyAcceptDownloadACKed", resourceCulture);
            }
        }
        
        internal static string CertificateSignKeyAcceptDownloadFailed {
            get {
                return ResourceManager.GetString("CertificateSignKeyAcceptDownloadFailed", resourceCulture);
            }
        }
        
        internal static string CertificateSignKeyAcceptDownloadNACKed {
            get {
                return ResourceManager.GetString("CertificateSignKeyAcceptDownloadNACKed", resourceCulture);
            }
        }
        
        internal static string CertificateSignKeyAcceptDownloadSucceed {
            get {
                return ResourceManager.GetString("CertificateSignKeyAcceptDownloadSucceed", resourceCulture);
            }
        }
        
        internal static string CertificateSignRejectDownloadFailed {
            get {
                return ResourceManager.GetString("CertificateSignRejectDownloadFailed", resourceCulture);
            }
        }
        
        internal static string CertificateSignRejectDownloadSucceed {
            get {
                return ResourceManager.GetString("CertificateSignRejectDownloadSucceed", resourceCulture);
            }
        }
        
        internal static string CertificateSignRequest {
            get {
                return ResourceManager.GetString("CertificateSignRequest", resourceCulture);
            }
        }
        
        internal static string CertificateSignResponseConnectFailed {
            get {
                return ResourceManager.GetString("CertificateSignResponseConnectFailed", resourceCulture);
            }
        }
        
        internal static string CertificateSwitchToCustomCompleted {
            get {
                return ResourceManager.GetString("CertificateSwitchToCustomCompleted", resourceCulture);
            }
        }
        
        internal static string CertificateSwitchToCustomControllerCompleted {
            get {
                return ResourceManager.GetString("CertificateSwitchToCustomControllerCompleted", resourceCulture);
            }
        }
        
        internal static string CertificateSwitchToCustomControllerFailed {
            get {
                return ResourceManager.GetString("CertificateSwitchToCustomControllerFailed", resourceCulture);
            }
        }
        
        internal static string CertificateSwitchToCustomControllerStarted {
            get {
                return ResourceManager.GetString("CertificateSwitchToCustomControllerStarted", resourceCulture);
            }
        }
        
        internal static string CertificateSwitchToCustomFailed {
            get {
                return ResourceManager.GetString("CertificateSwitchToCustomFailed", resourceCulture);
            }
        }
        
        internal static string CertificateSwitchToCustomStarted {
            get {
                return ResourceManager.GetString("CertificateSwitchToCustomStarted", resourceCulture);
            }
        }
        
        internal static string CertificateSwitchToDefaultCompleted {
            get {
                return ResourceManager.GetString("CertificateSwitchToDefaultCompleted", resourceCulture);
            }
        }
        
        internal static string CertificateSwitchToDefaultFailed {
            get {
                return ResourceManager.GetString("CertificateSwitchToDefaultFailed", resourceCulture);
            }
        }
        
        internal static string CertificateSwitchToDefaultStarted {
            get {
                return ResourceManager.GetString("CertificateSwitchToDefaultStarted", resourceCulture);
            }
        }
        
        internal static string Changed {
            get {
                return ResourceManager.GetString("Changed", resourceCulture);
            }
        }
        
        internal static string CHUIDFormatUpdateCompleted {
            get {
                return ResourceManager.GetString("CHUIDFormatUpdateCompleted", resourceCulture);
            }
        }
        
        internal static string CHUIDFormatUpdateFailed {
            get {
                return ResourceManager.GetString("CHUIDFormatUpdateFailed", resourceCulture);
            }
        }
        
        internal static string CHUIDFormatUpdateStarted {
            get {
                return ResourceManager.GetString("CHUIDFormatUpdateStarted", resourceCulture);
            }
        }
        
        internal static string CI {
            get {
                return ResourceManager.GetString("CI", resourceCulture);
            }
        }
        
        internal static string Classic {
            get {
                return ResourceManager.GetString("Classic", resourceCulture);
            }
        }
        
        internal static string Clear {
            get {
                return ResourceManager.GetString("Clear", resourceCulture);
            }
        }
        
        internal static string Clearance {
            get {
                return ResourceManager.GetString("Clearance", resourceCulture);
            }
        }
        
        internal static string ClearanceFilterLevel1 {
            get {
                return ResourceManager.GetString("ClearanceFilterLevel1", resourceCulture);
            }
        }
        
        internal static string ClearanceFilterLevel2 {
            get {
                return ResourceManager.GetString("ClearanceFilterLevel2", resourceCulture);
            }
        }
        
        internal static string ClearanceFilterLevel3 {
            get {
                return ResourceManager.GetString("ClearanceFilterLevel3", resourceCulture);
            }
        }
        
        internal static string ClearanceFilterLevel4 {
            get {
                return ResourceManager.GetString("ClearanceFilterLevel4", resourceCulture);
            }
        }
        
        internal static string ClearanceFilterLevel5 {
            get {
                return ResourceManager.GetString("ClearanceFilterLevel5", resourceCulture);
            }
        }
        
        internal static string ClearanceFilterLevel6 {
            get {
                return ResourceManager.GetString("ClearanceFilterLevel6", resourceCulture);
            }
        }
        
        internal static string ClearanceItem {
            get {
                return ResourceManager.GetString("ClearanceItem", resourceCulture);
            }
        }
        
        internal static string ClearAreaCount {
            get {
                return ResourceManager.GetString("ClearAreaCount", resourceCulture);
            }
        }
        
        internal static string Cluster {
            get {
                return ResourceManager.GetString("Cluster", resourceCulture);
            }
        }
        
        internal static string ClusterArea {
            get {
                return ResourceManager.GetString("ClusterArea", resourceCulture);
            }
        }
        
        internal static string ClusterNotSplit {
            get {
                return ResourceManager.GetString("ClusterNotSplit", resourceCulture);
            }
        }
        
        internal static string ClusterSplit {
            get {
                return ResourceManager.GetString("ClusterSplit", resourceCulture);
            }
        }
        
        internal static string CommandDisabled {
            get {
                return ResourceManager.GetString("CommandDisabled", resourceCulture);
            }
        }
        
        internal static string CommMethod {
            get {
                return ResourceManager.GetString("CommMethod", resourceCulture);
            }
        }
        
        internal static string CommPort {
            get {
                return ResourceManager.GetString("CommPort", resourceCulture);
            }
        }
        
        internal static string CommPortApc {
            get {
                return ResourceManager.GetString("CommPortApc", resourceCulture);
            }
        }
        
        internal static string CommunicationsFailure {
            get {
                return ResourceManager.GetString("CommunicationsFailure", resourceCulture);
            }
        }
        
        internal static string CommunicationsRestored {
            get {
                return ResourceManager.GetString("CommunicationsRestored", resourceCulture);
            }
        }
        
        internal static string ComplexCHUID {
            get {
                return ResourceManager.GetString("ComplexCHUID", resourceCulture);
            }
        }
        
        internal static string ConditionalAccessCleared {
            get {
                return ResourceManager.GetString("ConditionalAccessCleared", resourceCulture);
            }
        }
        
        internal static string ConditionalAccessEnabled {
            get {
                return ResourceManager.GetString("ConditionalAccessEnabled", resourceCulture);
            }
        }
        
        internal static string ConfigurationUpdatedFacility {
            get {
                return ResourceManager.GetString("ConfigurationUpdatedFacility", resourceCulture);
            }
        }
        
        internal static string ConfigurationUpdatedSchedule {
            get {
                return ResourceManager.GetString("ConfigurationUpdatedSchedule", resourceCulture);
            }
        }
        
        internal static string ConfigurationUpdatedUser {
            get {
                return ResourceManager.GetString("ConfigurationUpdatedUser", resourceCulture);
            }
        }
        
        internal static string ConnectController {
            get {
                return ResourceManager.GetString("ConnectController", resourceCulture);
            }
        }
        
        internal static string ConnectError {
            get {
                return ResourceManager.GetString("ConnectError", resourceCulture);
            }
        }
        
        internal static string ConnectionFailure {
            get {
                return ResourceManager.GetString("ConnectionFailure", resourceCulture);
            }
        }
        
        internal static string ControlledAccess {
            get {
                return ResourceManager.GetString("ControlledAccess", resourceCulture);
            }
        }
        
        internal static string ControllerConfigurationDownload {
            get {
                return ResourceManager.GetString("ControllerConfigurationDownload", resourceCulture);
            }
        }
        
        internal static string ControllerDenied {
            get {
                return ResourceManager.GetString("ControllerDenied", resourceCulture);
            }
        }
        
        internal static string ControllerHolidayList {
            get {
                return ResourceManager.GetString("ControllerHolidayList", resourceCulture);
            }
        }
        
        internal static string ControlZoneAccessFailed {
            get {
                return ResourceManager.GetString("ControlZoneAccessFailed", resourceCulture);
            }
        }
        
        internal static string ControlZoneAccessInput {
            get {
                return ResourceManager.GetString("ControlZoneAccessInput", resourceCulture);
            }
        }
        
        internal static string ControlZoneAccessOutput {
            get {
                return ResourceManager.GetString("ControlZoneAccessOutput", resourceCulture);
            }
        }
        
        internal static string ControlZoneAccessTamper {
            get {
                return ResourceManager.GetString("ControlZoneAccessTamper", resourceCulture);
            }
        }
        
        internal static string ControlZoneDoorClosed {
            get {
                return ResourceManager.GetString("ControlZoneDoorClosed", resourceCulture);
            }
        }
        
        internal static string ControlZoneDoorOpen {
            get {
                return ResourceManager.GetString("ControlZoneDoorOpen", resourceCulture);
            }
        }
        
        internal static string ControlZoneGeneralInput {
            get {
                return ResourceManager.GetString("ControlZoneGeneralInput", resourceCulture);
            }
        }
        
        internal static string ControlZoneInputNormal {
            get {
                return ResourceManager.GetString("ControlZoneInputNormal", resourceCulture);
            }
        }
        
        internal static string ControlZoneInputOffNormal {
            get {
                return ResourceManager.GetString("ControlZoneInputOffNormal", resourceCulture);
            }
        }
        
        internal static string ControlZoneModeAcces {
            get {
                return ResourceManager.GetString("ControlZoneModeAcces", resourceCulture);
            }
        }
        
        internal static string ControlZoneModeSecure {
            get {
                return ResourceManager.GetString("ControlZoneModeSecure", resourceCulture);
            }
        }
        
        internal static string ControlZoneSecureInput {
            get {
                return ResourceManager.GetString("ControlZoneSecureInput", resourceCulture);
            }
        }
        
        internal static string ControlZoneSecureOutput {
            get {
                return ResourceManager.GetString("ControlZoneSecureOutput", resourceCulture);
            }
        }
        
        internal static string ControlZoneSecureTamper {
            get {
                return ResourceManager.GetString("ControlZoneSecureTamper", resourceCulture);
            }
        }
        
        internal static string ControlZoneServiceFailed {
            get {
                return ResourceManager.GetString("ControlZoneServiceFailed", resourceCulture);
            }
        }
        
        internal static string ControlZoneViolated {
            get {
                return ResourceManager.GetString("ControlZoneViolated", resourceCulture);
            }
        }
        
        internal static string ControlZoneViolatedOutput {
            get {
                return ResourceManager.GetString("ControlZoneViolatedOutput", resourceCulture);
            }
        }
        
        internal static string CopyCAFailed {
            get {
                return ResourceManager.GetString("CopyCAFailed", resourceCulture);
            }
        }
        
        internal static string CopyCASucceed {
            get {
                return ResourceManager.GetString("CopyCASucceed", resourceCulture);
            }
        }
        
        internal static string CopyHostCertificateFailed {
            get {
                return ResourceManager.GetString("CopyHostCertificateFailed", resourceCulture);
            }
        }
        
        internal static string CopyHostCertificateSucceed {
            get {
                return ResourceManager.GetString("CopyHostCertificateSucceed", resourceCulture);
            }
        }
        
        internal static string CrashBarLockRelease {
            get {
                return ResourceManager.GetString("CrashBarLockRelease", resourceCulture);
            }
        }
        
        internal static string CrashCode {
            get {
                return ResourceManager.GetString("CrashCode", resourceCulture);
            }
        }
        
        internal static string Credential {
            get {
                return ResourceManager.GetString("Credential", resourceCulture);
            }
        }
        
        internal static string CredentialUpdate {
            get {
                return ResourceManager.GetString("CredentialUpdate", resourceCulture);
            }
        }
        
        internal static string CriticallyLowMemory {
            get {
                return ResourceManager.GetString("CriticallyLowMemory", resourceCulture);
            }
        }
        
        internal static string CriticalSystemError {
            get {
                return ResourceManager.GetString("CriticalSystemError", resourceCulture);
            }
        }
        
        internal static string CS {
            get {
                return ResourceManager.GetString("CS", resourceCulture);
            }
        }
        
        internal static string CurrentProductLicense {
            get {
                return ResourceManager.GetString("CurrentProductLicense", resourceCulture);
            }
        }
        
        internal static string CustomAdmit {
            get {
                return ResourceManager.GetString("CustomAdmit", resourceCulture);
            }
        }
        
        internal static string CustomLoginFailure {
            get {
                return ResourceManager.GetString("CustomLoginFailure", resourceCulture);
            }
        }
        
        internal static string CustomReject {
            get {
                return ResourceManager.GetString("CustomReject", resourceCulture);
            }
        }
        
        internal static string DataAvailable {
            get {
                return ResourceManager.GetString("DataAvailable", resourceCulture);
            }
        }
        
        internal static string DatabaseBackup {
            get {
                return ResourceManager.GetString("DatabaseBackup", resourceCulture);
            }
        }
        
        internal static string DatabaseError {
            get {
                return ResourceManager.GetString("DatabaseError", resourceCulture);
            }
        }
        
        internal static string DataMapper {
            get {
                return ResourceManager.GetString("DataMapper", resourceCulture);
            }
        }
        
        internal static string DataNotAvailable {
            get {
                return ResourceManager.GetString("DataNotAvailable", resourceCulture);
            }
        }
        
        internal static string DataQuery {
            get {
                return ResourceManager.GetString("DataQuery", resourceCulture);
            }
        }
        
        internal static string DataQueryBase {
            get {
                return ResourceManager.GetString("DataQueryBase", resourceCulture);
            }
        }
        
        internal static string DbConnectionError {
            get {
                return ResourceManager.GetString("DbConnectionError", resourceCulture);
            }
        }
        
        internal static string DbConnectionRecovered {
            get {
                return ResourceManager.GetString("DbConnectionRecovered", resourceCulture);
            }
        }
        
        internal static string DBResetCompleted {
            get {
                return ResourceManager.GetString("DBResetCompleted", resourceCulture);
            }
        }
        
        internal static string DBResetFailed {
            get {
                return ResourceManager.GetString("DBResetFailed", resourceCulture);
            }
        }
        
        internal static string DBResetRequested {
            get {
                return ResourceManager.GetString("DBResetRequested", resourceCulture);
            }
        }
        
        internal static string DCPowerFail {
            get {
                return ResourceManager.GetString("DCPowerFail", resourceCulture);
            }
        }
        
        internal static string DCPowerNormal {
            get {
                return ResourceManager.GetString("DCPowerNormal", resourceCulture);
            }
        }
        
        internal static string Deactivate {
            get {
                return ResourceManager.GetString("Deactivate", resourceCulture);
            }
        }
        
        internal static string Deactivated {
            get {
                return ResourceManager.GetString("Deactivated", resourceCulture);
            }
        }
        
        internal static string DeactivateOutput {
            get {
                return ResourceManager.GetString("DeactivateOutput", resourceCulture);
            }
        }
        
        internal static string Deleted {
            get {
                return ResourceManager.GetString("Deleted", resourceCulture);
            }
        }
        
        internal static string DemusterOneArea {
            get {
                return ResourceManager.GetString("DemusterOneArea", resourceCulture);
            }
        }
        
        internal static string DeniedNotTime {
            get {
                return ResourceManager.GetString("DeniedNotTime", resourceCulture);
            }
        }
        
        internal static string DeniedUnknown {
            get {
                return ResourceManager.GetString("DeniedUnknown", resourceCulture);
            }
        }
        
        internal static string DeviceActivityFormatString_0 {
            get {
                return ResourceManager.GetString("DeviceActivityFormatString_0", resourceCulture);
            }
        }
        
        internal static string DeviceActivityFormatString_1 {
            get {
                return ResourceManager.GetString("DeviceActivityFormatString_1", resourceCulture);
            }
        }
        
        internal static string DeviceActivityFormatString_10 {
            get {
                return ResourceManager.GetString("DeviceActivityFormatString_10", resourceCulture);
            }
        }
        
        internal static string DeviceActivityFormatString_11 {
            get {
                return ResourceManager.GetString("DeviceActivityFormatString_11", resourceCulture);
            }
        }
        
        internal static string DeviceActivityFormatString_12 {
            get {
                return ResourceManager.GetString("DeviceActivityFormatString_12", resourceCulture);
            }
        }
        
        internal static string DeviceActivityFormatString_13 {
            get {
                return ResourceManager.GetString("DeviceActivityFormatString_13", resourceCulture);
            }
        }
        
        internal static string DeviceActivityFormatString_14 {
            get {
                return ResourceManager.GetString("DeviceActivityFormatString_14", resourceCulture);
            }
        }
        
        internal static string DeviceActivityFormatString_15 {
            get {
                return ResourceManager.GetString("DeviceActivityFormatString_15", resourceCulture);
            }
        }
        
        internal static string DeviceActivityFormatString_16 {
            get {
                return ResourceManager.GetString("DeviceActivityFormatString_16", resourceCulture);
            }
        }
        
        internal static string DeviceActivityFormatString_17 {
            get {
                return ResourceManager.GetString("DeviceActivityFormatString_17", resourceCulture);
            }
        }
        
        internal static string DeviceActivityFormatString_18 {
            get {
                return ResourceManager.GetString("DeviceActivityFormatString_18", resourceCulture);
            }
        }
        
        internal static string DeviceActivityFormatString_19 {
            get {
                return ResourceManager.GetString("DeviceActivityFormatString_19", resourceCulture);
            }
        }
        
        internal static string DeviceActivityFormatString_2 {
            get {
                return ResourceManager.GetString("DeviceActivityFormatString_2", resourceCulture);
            }
        }
        
        internal static string DeviceActivityFormatString_20 {
            get {
                return ResourceManager.GetString("DeviceActivityFormatString_20", resourceCulture);
            }
        }
        
        internal static string DeviceActivityFormatString_21 {
            get {
                return ResourceManager.GetString("DeviceActivityFormatString_21", resourceCulture);
            }
        }
        
        internal static string DeviceActivityFormatString_3 {
            get {
                return ResourceManager.GetString("DeviceActivityFormatString_3", resourceCulture);
            }
        }
        
        internal static string DeviceActivityFormatString_4 {
            get {
                return ResourceManager.GetString("DeviceActivityFormatString_4", resourceCulture);
            }
        }
        
        internal static string DeviceActivityFormatString_5 {
            get {
                return ResourceManager.GetString("DeviceActivityFormatString_5", resourceCulture);
            }
        }
        
        internal static string DeviceActivityFormatString_6 {
            get {
                return ResourceManager.GetString("DeviceActivityFormatString_6", resourceCulture);
            }
        }
        
        internal static string DeviceActivityFormatString_7 {
            get {
                return ResourceManager.GetString("DeviceActivityFormatString_7", resourceCulture);
            }
        }
        
        internal static string DeviceActivityFormatString_8 {
            get {
                return ResourceManager.GetString("DeviceActivityFormatString_8", resourceCulture);
            }
        }
        
        internal static string DeviceActivityFormatString_9 {
            get {
                return ResourceManager.GetString("DeviceActivityFormatString_9", resourceCulture);
            }
        }
        
        internal static string DeviceControllerCommErr {
            get {
                return ResourceManager.GetString("DeviceControllerCommErr", resourceCulture);
            }
        }
        
        internal static string DeviceError {
            get {
                return ResourceManager.GetString("DeviceError", resourceCulture);
            }
        }
        
        internal static string DeviceErrorFormatString_0 {
            get {
                return ResourceManager.GetString("DeviceErrorFormatString_0", resourceCulture);
            }
        }
        
        internal static string DeviceErrorFormatString_1 {
            get {
                return ResourceManager.GetString("DeviceErrorFormatString_1", resourceCulture);
            }
        }
        
        internal static string DeviceErrorFormatString_10 {
            get {
                return ResourceManager.GetString("DeviceErrorFormatString_10", resourceCulture);
            }
        }
        
        internal static string DeviceErrorFormatString_11 {
            get {
                return ResourceManager.GetString("DeviceErrorFormatString_11", resourceCulture);
            }
        }
        
        internal static string DeviceErrorFormatString_12 {
            get {
                return ResourceManager.GetString("DeviceErrorFormatString_12", resourceCulture);
            }
        }
        
        internal static string DeviceErrorFormatString_13 {
            get {
                return ResourceManager.GetString("DeviceErrorFormatString_13", resourceCulture);
            }
        }
        
        internal static string DeviceErrorFormatString_14 {
            get {
                return ResourceManager.GetString("DeviceErrorFormatString_14", resourceCulture);
            }
        }
        
        internal static string DeviceErrorFormatString_15 {
            get {
                return ResourceManager.GetString("DeviceErrorFormatString_15", resourceCulture);
            }
        }
        
        internal static string DeviceErrorFormatString_16 {
            get {
                return ResourceManager.GetString("DeviceErrorFormatString_16", resourceCulture);
            }
        }
        
        internal static string DeviceErrorFormatString_17 {
            get {
                return ResourceManager.GetString("DeviceErrorFormatString_17", resourceCulture);
            }
        }
        
        internal static string DeviceErrorFormatString_18 {
            get {
                return ResourceManager.GetString("DeviceErrorFormatString_18", resourceCulture);
            }
        }
        
        internal static string DeviceErrorFormatString_2 {
            get {
                return ResourceManager.GetString("DeviceErrorFormatString_2", resourceCulture);
            }
        }
        
        internal static string DeviceErrorFormatString_3 {
            get {
                return ResourceManager.GetString("DeviceErrorFormatString_3", resourceCulture);
            }
        }
        
        internal static string DeviceErrorFormatString_4 {
            get {
                return ResourceManager.GetString("DeviceErrorFormatString_4", resourceCulture);
            }
        }
        
        internal static string DeviceErrorFormatString_5 {
            get {
                return ResourceManager.GetString("DeviceErrorFormatString_5", resourceCulture);
            }
        }
        
        internal static string DeviceErrorFormatString_6 {
            get {
                return ResourceManager.GetString("DeviceErrorFormatString_6", resourceCulture);
            }
        }
        
        internal static string DeviceErrorFormatString_7 {
            get {
                return ResourceManager.GetString("DeviceErrorFormatString_7", resourceCulture);
            }
        }
        
        internal static string DeviceErrorFormatString_8 {
            get {
                return ResourceManager.GetString("DeviceErrorFormatString_8", resourceCulture);
            }
        }
        
        internal static string DeviceErrorFormatString_9 {
            get {
                return ResourceManager.GetString("DeviceErrorFormatString_9", resourceCulture);
            }
        }
        
        internal static string DeviceErrorFormatString_A {
            get {
                return ResourceManager.GetString("DeviceErrorFormatString_A", resourceCulture);
            }
        }
        
        internal static string DeviceErrorFormatString_IPAddressFamily {
            get {
                return ResourceManager.GetString("DeviceErrorFormatString_IPAddressFamily", resourceCulture);
            }
        }
        
        internal static string DeviceFlashAborted {
            get {
                return ResourceManager.GetString("DeviceFlashAborted", resourceCulture);
            }
        }
        
        internal static string DeviceFlashCompleted {
            get {
                return ResourceManager.GetString("DeviceFlashCompleted", resourceCulture);
            }
        }
        
        internal static string DeviceFlashErr500 {
            get {
                return ResourceManager.GetString("DeviceFlashErr500", resourceCulture);
            }
        }
        
        internal static string DeviceFlashErr501 {
            get {
                return ResourceManager.GetString("DeviceFlashErr501", resourceCulture);
            }
        }
        
        internal static string DeviceFlashErr502 {
            get {
                return ResourceManager.GetString("DeviceFlashErr502", resourceCulture);
            }
        }
        
        internal static string DeviceFlashErr503 {
            get {
                return ResourceManager.GetString("DeviceFlashErr503", resourceCulture);
            }
        }
        
        internal static string DeviceFlashErr504 {
            get {
                return ResourceManager.GetString("DeviceFlashErr504", resourceCulture);
            }
        }
        
        internal static string DeviceFlashErr505 {
            get {
                return ResourceManager.GetString("DeviceFlashErr505", resourceCulture);
            }
        }
        
        internal static string DeviceFlashErr506 {
            get {
                return ResourceManager.GetString("DeviceFlashErr506", resourceCulture);
            }
        }
        
        internal static string DeviceFlashErr507 {
            get {
                return ResourceManager.GetString("DeviceFlashErr507", resourceCulture);
            }
        }
        
        internal static string DeviceFlashErr508 {
            get {
                return ResourceManager.GetString("DeviceFlashErr508", resourceCulture);
            }
        }
        
        internal static string DeviceFlashErr599 {
            get {
                return ResourceManager.GetString("DeviceFlashErr599", resourceCulture);
            }
        }
        
        internal static string DeviceFlashFileDLCompleted {
            get {
                return ResourceManager.GetString("DeviceFlashFileDLCompleted", resourceCulture);
            }
        }
        
        internal static string DeviceFlashOffline {
            get {
                return ResourceManager.GetString("DeviceFlashOffline", resourceCulture);
            }
        }
        
        internal static string DigitalCertificate {
            get {
                return ResourceManager.GetString("DigitalCertificate", resourceCulture);
            }
        }
        
        internal static string DirectionIN {
            get {
                return ResourceManager.GetString("DirectionIN", resourceCulture);
            }
        }
        
        internal static string DirectionOUT {
            get {
                return ResourceManager.GetString("DirectionOUT", resourceCulture);
            }
        }
        
        internal static string Disabled {
            get {
                return ResourceManager.GetString("Disabled", resourceCulture);
            }
        }
        
        internal static string DisableDoorDSMTamper {
            get {
                return ResourceManager.GetString("DisableDoorDSMTamper", resourceCulture);
            }
        }
        
        internal static string DisableDoorForcedAlarm {
            get {
                return ResourceManager.GetString("DisableDoorForcedAlarm", resourceCulture);
            }
        }
        
        internal static string DisableDoorHeldAlarm {
            get {
                return ResourceManager.GetString("DisableDoorHeldAlarm", resourceCulture);
            }
        }
        
        internal static string DisableDoorLockTamper {
            get {
                return ResourceManager.GetString("DisableDoorLockTamper", resourceCulture);
            }
        }
        
        internal static string DisableDoorLockUnsecured {
            get {
                return ResourceManager.GetString("DisableDoorLockUnsecured", resourceCulture);
            }
        }
        
        internal static string DisableDoorOpenAlarm {
            get {
                return ResourceManager.GetString("DisableDoorOpenAlarm", resourceCulture);
            }
        }
        
        internal static string DisableDoorRTE {
            get {
                return ResourceManager.GetString("DisableDoorRTE", resourceCulture);
            }
        }
        
        internal static string DisableKeypadCommand {
            get {
                return ResourceManager.GetString("DisableKeypadCommand", resourceCulture);
            }
        }
        
        internal static string DisablePIN {
            get {
                return ResourceManager.GetString("DisablePIN", resourceCulture);
            }
        }
        
        internal static string Disarm {
            get {
                return ResourceManager.GetString("Disarm", resourceCulture);
            }
        }
        
        internal static string Disarmed {
            get {
                return ResourceManager.GetString("Disarmed", resourceCulture);
            }
        }
        
        internal static string DisarmInput {
            get {
                return ResourceManager.GetString("DisarmInput", resourceCulture);
            }
        }
        
        internal static string DisarmIntrusionZone {
            get {
                return ResourceManager.GetString("DisarmIntrusionZone", resourceCulture);
            }
        }
        
        internal static string DiskError {
            get {
                return ResourceManager.GetString("DiskError", resourceCulture);
            }
        }
        
        internal static string DiskSpaceLow {
            get {
                return ResourceManager.GetString("DiskSpaceLow", resourceCulture);
            }
        }
        
        internal static string Distributed {
            get {
                return ResourceManager.GetString("Distributed", resourceCulture);
            }
        }
        
        internal static string DoorAccessMethod_AlternateRTE {
            get {
                return ResourceManager.GetString("DoorAccessMethod_AlternateRTE", resourceCulture);
            }
        }
        
        internal static string DoorAccessMethod_DoorLocked {
            get {
                return ResourceManager.GetString("DoorAccessMethod_DoorLocked", resourceCulture);
            }
        }
        
        internal static string DoorAccessMethod_DoorUnlocked {
            get {
                return ResourceManager.GetString("DoorAccessMethod_DoorUnlocked", resourceCulture);
            }
        }
        
        internal static string DoorAccessMethod_Keypad {
            get {
                return ResourceManager.GetString("DoorAccessMethod_Keypad", resourceCulture);
            }
        }
        
        internal static string DoorAccessMethod_KeypadThenReader {
            get {
                return ResourceManager.GetString("DoorAccessMethod_KeypadThenReader", resourceCulture);
            }
        }
        
        internal static string DoorAccessMethod_Reader {
            get {
                return ResourceManager.GetString("DoorAccessMethod_Reader", resourceCulture);
            }
        }
        
        internal static string DoorAccessMethod_ReaderOrKeypad {
            get {
                return ResourceManager.GetString("DoorAccessMethod_ReaderOrKeypad", resourceCulture);
            }
        }
        
        internal static string DoorAccessMethod_ReaderThenKeypad {
            get {
                return ResourceManager.GetString("DoorAccessMethod_ReaderThenKeypad", resourceCulture);
            }
        }
        
        internal static string DoorAccessMethod_RequestToExit {
            get {
                return ResourceManager.GetString("DoorAccessMethod_RequestToExit", resourceCulture);
            }
        }
        
        internal static string DoorAccessSchedule {
            get {
                return ResourceManager.GetString("DoorAccessSchedule", resourceCulture);
            }
        }
        
        internal static string DoorAreaAPB {
            get {
                return ResourceManager.GetString("DoorAreaAPB", resourceCulture);
            }
        }
        
        internal static string DoorAreaTimed_PB {
            get {
                return ResourceManager.GetString("DoorAreaTimed_PB", resourceCulture);
            }
        }
        
        internal static string DoorAutoLock {
            get {
                return ResourceManager.GetString("DoorAutoLock", resourceCulture);
            }
        }
        
        internal static string DoorAutoUnlock {
            get {
                return ResourceManager.GetString("DoorAutoUnlock", resourceCulture);
            }
        }
        
        internal static string DoorClosed {
            get {
                return ResourceManager.GetString("DoorClosed", resourceCulture);
            }
        }
        
        internal static string DoorDSMTamper {
            get {
                return ResourceManager.GetString("DoorDSMTamper", resourceCulture);
            }
        }
        
        internal static string DoorDSMTamperClear {
            get {
                return ResourceManager.GetString("DoorDSMTamperClear", resourceCulture);
            }
        }
        
        internal static string DoorEnterArea {
            get {
                return ResourceManager.GetString("DoorEnterArea", resourceCulture);
            }
        }
        
        internal static string DoorExitArea {
            get {
                return ResourceManager.GetString("DoorExitArea", resourceCulture);
            }
        }
        
        internal static string DoorForced {
            get {
                return ResourceManager.GetString("DoorForced", resourceCulture);
            }
        }
        
        internal static string DoorHeld {
            get {
                return ResourceManager.GetString("DoorHeld", resourceCulture);
            }
        }
        
        internal static string DoorLatchMonitor {
            get {
                return ResourceManager.GetString("DoorLatchMonitor", resourceCulture);
            }
        }
        
        internal static string DoorLeftOpen {
            get {
                return ResourceManager.GetString("DoorLeftOpen", resourceCulture);
            }
        }
        
        internal static string MaintenanceModeFormat {
            get {
                return ResourceManager.GetString("MaintenanceModeFormat", resourceCulture);
            }
        }
        
        internal static string MaintenanceModeUnknownFormat {
            get {
                return ResourceManager.GetString("MaintenanceModeUnknownFormat", resourceCulture);
            }
        }
        
        internal static string SystemActivity {
            get {
                return ResourceManager.GetString("SystemActivity", resourceCulture);
            }
        }
    }
}
