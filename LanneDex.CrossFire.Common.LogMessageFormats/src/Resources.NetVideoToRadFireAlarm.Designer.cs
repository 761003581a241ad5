namespace LanneDex.CrossFire.Common.LogMessageFormats {
    using System;
    
    
    internal partial class Resources {
        
        internal static string NetVideoServerInitialError {
            get {
                return ResourceManager.GetString("NetVideoServerInitialError", resourceCulture);
            }
        }
        
        internal static string NetVideoServerOffline {
            get {
                return ResourceManager.GetString("NetVideoServerOffline", resourceCulture);
            }
        }
        
        internal static string NetVideoServerOnline {
            get {
                return ResourceManager.GetString("NetVideoServerOnline", resourceCulture);
            }
        }
        
        internal static string NetVideoServerPipeTimeout {
            get {
                return ResourceManager.GetString("NetVideoServerPipeTimeout", resourceCulture);
            }
        }
        
        internal static string NetVideoStatusMsgError {
            get {
                return ResourceManager.GetString("NetVideoStatusMsgError", resourceCulture);
            }
        }
        
        internal static string NetVideoStatusMsgTimeout {
            get {
                return ResourceManager.GetString("NetVideoStatusMsgTimeout", resourceCulture);
            }
        }
        
        internal static string NetVideoStatusMsgUnknown {
            get {
                return ResourceManager.GetString("NetVideoStatusMsgUnknown", resourceCulture);
            }
        }
        
        internal static string NetVideoStatusRetry {
            get {
                return ResourceManager.GetString("NetVideoStatusRetry", resourceCulture);
            }
        }
        
        internal static string NetVideoUnknownStatus {
            get {
                return ResourceManager.GetString("NetVideoUnknownStatus", resourceCulture);
            }
        }
        
        internal static string Neutral {
            get {
                return ResourceManager.GetString("Neutral", resourceCulture);
            }
        }
        
        internal static string NoEscort {
            get {
                return ResourceManager.GetString("NoEscort", resourceCulture);
            }
        }
        
        internal static string NoFlashChip {
            get {
                return ResourceManager.GetString("NoFlashChip", resourceCulture);
            }
        }
        
        internal static string NoISCComport {
            get {
                return ResourceManager.GetString("NoISCComport", resourceCulture);
            }
        }
        
        internal static string NotActivited {
            get {
                return ResourceManager.GetString("NotActivited", resourceCulture);
            }
        }
        
        internal static string NotDownloaded {
            get {
                return ResourceManager.GetString("NotDownloaded", resourceCulture);
            }
        }
        
        internal static string Notice {
            get {
                return ResourceManager.GetString("Notice", resourceCulture);
            }
        }
        
        internal static string Noticed {
            get {
                return ResourceManager.GetString("Noticed", resourceCulture);
            }
        }
        
        internal static string NoticedAdmit {
            get {
                return ResourceManager.GetString("NoticedAdmit", resourceCulture);
            }
        }
        
        internal static string NoticedReject {
            get {
                return ResourceManager.GetString("NoticedReject", resourceCulture);
            }
        }
        
        internal static string Object {
            get {
                return ResourceManager.GetString("Object", resourceCulture);
            }
        }

        internal static string ObjectChanged {
            get {
                return ResourceManager.GetString("ObjectChanged", resourceCulture);
            }
        }

        internal static string ObjectChangedState {
            get {
                return ResourceManager.GetString("ObjectChangedState", resourceCulture);
            }
        }
        
        internal static string ObjectChangedStateFormatString_0 {
            get {
                return ResourceManager.GetString("ObjectChangedStateFormatString_0", resourceCulture);
            }
        }
        
        internal static string ObjectChangedStateFormatString_1 {
            get {
                return ResourceManager.GetString("ObjectChangedStateFormatString_1", resourceCulture);
            }
        }
        
        internal static string ObjectChangedStateFormatString_2 {
            get {
                return ResourceManager.GetString("ObjectChangedStateFormatString_2", resourceCulture);
            }
        }
        
        internal static string ObjectChangedStateFormatString_3 {
            get {
                return ResourceManager.GetString("ObjectChangedStateFormatString_3", resourceCulture);
            }
        }
        
        internal static string ObjectChangedStateFormatString_301 {
            get {
                return ResourceManager.GetString("ObjectChangedStateFormatString_301", resourceCulture);
            }
        }
        
        internal static string ObjectChangedStateFormatString_4 {
            get {
                return ResourceManager.GetString("ObjectChangedStateFormatString_4", resourceCulture);
            }
        }
        
        internal static string ObjectChangedStateFormatString_400 {
            get {
                return ResourceManager.GetString("ObjectChangedStateFormatString_400", resourceCulture);
            }
        }
        
        internal static string ObjectChangedStateFormatString_401 {
            get {
                return ResourceManager.GetString("ObjectChangedStateFormatString_401", resourceCulture);
            }
        }
        
        internal static string ObjectChangedStateFormatString_402 {
            get {
                return ResourceManager.GetString("ObjectChangedStateFormatString_402", resourceCulture);
            }
        }
        
        internal static string ObjectChangedStateFormatString_403 {
            get {
                return ResourceManager.GetString("ObjectChangedStateFormatString_403", resourceCulture);
            }
        }
        
        internal static string ObjectChangedStateFormatString_404 {
            get {
                return ResourceManager.GetString("ObjectChangedStateFormatString_404", resourceCulture);
            }
        }
        
        internal static string ObjectChangedStateFormatString_405 {
            get {
                return ResourceManager.GetString("ObjectChangedStateFormatString_405", resourceCulture);
            }
        }
        
        internal static string ObjectChangedStateFormatString_406 {
            get {
                return ResourceManager.GetString("ObjectChangedStateFormatString_406", resourceCulture);
            }
        }
        
        internal static string ObjectChangedStateFormatString_407 {
            get {
                return ResourceManager.GetString("ObjectChangedStateFormatString_407", resourceCulture);
            }
        }
        
        internal static string ObjectChangedStateFormatString_408 {
            get {
                return ResourceManager.GetString("ObjectChangedStateFormatString_408", resourceCulture);
            }
        }
        
        internal static string ObjectChangedStateFormatString_409 {
            get {
                return ResourceManager.GetString("ObjectChangedStateFormatString_409", resourceCulture);
            }
        }
        
        internal static string ObjectChangedStateFormatString_5 {
            get {
                return ResourceManager.GetString("ObjectChangedStateFormatString_5", resourceCulture);
            }
        }
        
        internal static string ObjectChangedStateFormatString_6 {
            get {
                return ResourceManager.GetString("ObjectChangedStateFormatString_6", resourceCulture);
            }
        }
        
        internal static string ObjectChangedStateFormatString_7 {
            get {
                return ResourceManager.GetString("ObjectChangedStateFormatString_7", resourceCulture);
            }
        }
        
        internal static string ObjectCreated {
            get {
                return ResourceManager.GetString("ObjectCreated", resourceCulture);
            }
        }
        
        internal static string ObjectDeleted {
            get {
                return ResourceManager.GetString("ObjectDeleted", resourceCulture);
            }
        }
        
        internal static string OffByOperator {
            get {
                return ResourceManager.GetString("OffByOperator", resourceCulture);
            }
        }
        
        internal static string Offline {
            get {
                return ResourceManager.GetString("Offline", resourceCulture);
            }
        }
        
        internal static string OnByOperator {
            get {
                return ResourceManager.GetString("OnByOperator", resourceCulture);
            }
        }
        
        internal static string Online {
            get {
                return ResourceManager.GetString("Online", resourceCulture);
            }
        }
        
        internal static string OpenLoop {
            get {
                return ResourceManager.GetString("OpenLoop", resourceCulture);
            }
        }
        
        internal static string OpenLoopCleared {
            get {
                return ResourceManager.GetString("OpenLoopCleared", resourceCulture);
            }
        }
        
        internal static string OperateTimes {
            get {
                return ResourceManager.GetString("OperateTimes", resourceCulture);
            }
        }
        
        internal static string Operator {
            get {
                return ResourceManager.GetString("Operator", resourceCulture);
            }
        }
        
        internal static string OperatorActivityFormatString_0 {
            get {
                return ResourceManager.GetString("OperatorActivityFormatString_0", resourceCulture);
            }
        }
        
        internal static string OperatorActivityFormatString_1 {
            get {
                return ResourceManager.GetString("OperatorActivityFormatString_1", resourceCulture);
            }
        }
        
        internal static string OperatorActivityFormatString_2 {
            get {
                return ResourceManager.GetString("OperatorActivityFormatString_2", resourceCulture);
            }
        }
        
        internal static string OperatorActivityFormatString_3 {
            get {
                return ResourceManager.GetString("OperatorActivityFormatString_3", resourceCulture);
            }
        }
        
        internal static string OperatorActivityFormatString_3a {
            get {
                return ResourceManager.GetString("OperatorActivityFormatString_3a", resourceCulture);
            }
        }
        
        internal static string OperatorActivityFormatString_3b {
            get {
                return ResourceManager.GetString("OperatorActivityFormatString_3b", resourceCulture);
            }
        }
        
        internal static string OperatorApplicationLayoutPair {
            get {
                return ResourceManager.GetString("OperatorApplicationLayoutPair", resourceCulture);
            }
        }
        
        internal static string OperatorCompletedObject {
            get {
                return ResourceManager.GetString("OperatorCompletedObject", resourceCulture);
            }
        }
        
        internal static string OperatorDisabledAuthorization {
            get {
                return ResourceManager.GetString("OperatorDisabledAuthorization", resourceCulture);
            }
        }
        
        internal static string OperatorExportedObject {
            get {
                return ResourceManager.GetString("OperatorExportedObject", resourceCulture);
            }
        }
        
        internal static string OperatorFailedManualAction {
            get {
                return ResourceManager.GetString("OperatorFailedManualAction", resourceCulture);
            }
        }
        
        internal static string OperatorLoginFormatString_0 {
            get {
                return ResourceManager.GetString("OperatorLoginFormatString_0", resourceCulture);
            }
        }
        
        internal static string OperatorLoginFormatString_1 {
            get {
                return ResourceManager.GetString("OperatorLoginFormatString_1", resourceCulture);
            }
        }
        
        internal static string OperatorLoginFormatString_2 {
            get {
                return ResourceManager.GetString("OperatorLoginFormatString_2", resourceCulture);
            }
        }
        
        internal static string OperatorLoginFormatString_3 {
            get {
                return ResourceManager.GetString("OperatorLoginFormatString_3", resourceCulture);
            }
        }
        
        internal static string OperatorLoginFormatString_4 {
            get {
                return ResourceManager.GetString("OperatorLoginFormatString_4", resourceCulture);
            }
        }
        
        internal static string OperatorLoginFormatString_5 {
            get {
                return ResourceManager.GetString("OperatorLoginFormatString_5", resourceCulture);
            }
        }
        
        internal static string OperatorLoginFormatString_6 {
            get {
                return ResourceManager.GetString("OperatorLoginFormatString_6", resourceCulture);
            }
        }
        
        internal static string OperatorPasswordInvalid {
            get {
                return ResourceManager.GetString("OperatorPasswordInvalid", resourceCulture);
            }
        }
        
        internal static string OperatorPrivilegePair {
            get {
                return ResourceManager.GetString("OperatorPrivilegePair", resourceCulture);
            }
        }
        
        internal static string OperatorRecordNotEnabled {
            get {
                return ResourceManager.GetString("OperatorRecordNotEnabled", resourceCulture);
            }
        }
        
        internal static string OperatorRecordNotFound {
            get {
                return ResourceManager.GetString("OperatorRecordNotFound", resourceCulture);
            }
        }
        
        internal static string OperatorRecordSignatureInvalid {
            get {
                return ResourceManager.GetString("OperatorRecordSignatureInvalid", resourceCulture);
            }
        }
        
        internal static string OperatorRequestedAssistance {
            get {
                return ResourceManager.GetString("OperatorRequestedAssistance", resourceCulture);
            }
        }
        
        internal static string OperatorStartedObject {
            get {
                return ResourceManager.GetString("OperatorStartedObject", resourceCulture);
            }
        }
        
        internal static string OperatorStartImport {
            get {
                return ResourceManager.GetString("OperatorStartImport", resourceCulture);
            }
        }
        
        internal static string OperatorStoppedObject {
            get {
                return ResourceManager.GetString("OperatorStoppedObject", resourceCulture);
            }
        }
        
        internal static string OperatorViewedObject {
            get {
                return ResourceManager.GetString("OperatorViewedObject", resourceCulture);
            }
        }
        
        internal static string OrgCategory {
            get {
                return ResourceManager.GetString("OrgCategory", resourceCulture);
            }
        }
        
        internal static string OrgID {
            get {
                return ResourceManager.GetString("OrgID", resourceCulture);
            }
        }
        
        internal static string OSIDoor {
            get {
                return ResourceManager.GetString("OSIDoor", resourceCulture);
            }
        }
        
        internal static string OSIFacility {
            get {
                return ResourceManager.GetString("OSIFacility", resourceCulture);
            }
        }
        
        internal static string OSIPortal {
            get {
                return ResourceManager.GetString("OSIPortal", resourceCulture);
            }
        }
        
        internal static string OSIReader {
            get {
                return ResourceManager.GetString("OSIReader", resourceCulture);
            }
        }
        
        internal static string OutboundReaderReachConsecutiveRejectLimit {
            get {
                return ResourceManager.GetString("OutboundReaderReachConsecutiveRejectLimit", resourceCulture);
            }
        }
        
        internal static string OutDirection {
            get {
                return ResourceManager.GetString("OutDirection", resourceCulture);
            }
        }
        
        internal static string OutDirectionalInput {
            get {
                return ResourceManager.GetString("OutDirectionalInput", resourceCulture);
            }
        }

        internal static string Output {
            get {
                return ResourceManager.GetString("Output", resourceCulture);
            }
        }
        
        internal static string OutputStatusIgnored {
            get {
                return ResourceManager.GetString("OutputStatusIgnored", resourceCulture);
            }
        }
        
        internal static string OverrideTypes {
            get {
                return ResourceManager.GetString("OverrideTypes", resourceCulture);
            }
        }
        
        internal static string PageFailed {
            get {
                return ResourceManager.GetString("PageFailed", resourceCulture);
            }
        }
        
        internal static string PageSent {
            get {
                return ResourceManager.GetString("PageSent", resourceCulture);
            }
        }
        
        internal static string PagingExpired {
            get {
                return ResourceManager.GetString("PagingExpired", resourceCulture);
            }
        }
        
        internal static string PagingWillExpire {
            get {
                return ResourceManager.GetString("PagingWillExpire", resourceCulture);
            }
        }
        
        internal static string Panel {
            get {
                return ResourceManager.GetString("Panel", resourceCulture);
            }
        }
        
        internal static string PanelFull {
            get {
                return ResourceManager.GetString("PanelFull", resourceCulture);
            }
        }
        
        internal static string PanelFullDownloadFinished {
            get {
                return ResourceManager.GetString("PanelFullDownloadFinished", resourceCulture);
            }
        }
        
        internal static string PanelFullDownloadStarted {
            get {
                return ResourceManager.GetString("PanelFullDownloadStarted", resourceCulture);
            }
        }
        
        internal static string PanelInitConnectioCompleted {
            get {
                return ResourceManager.GetString("PanelInitConnectioCompleted", resourceCulture);
            }
        }
        
        internal static string PanelInitConnectionFailed {
            get {
                return ResourceManager.GetString("PanelInitConnectionFailed", resourceCulture);
            }
        }
        
        internal static string PanelInitConnectionStarted {
            get {
                return ResourceManager.GetString("PanelInitConnectionStarted", resourceCulture);
            }
        }
        
        internal static string PanelNearlyFull {
            get {
                return ResourceManager.GetString("PanelNearlyFull", resourceCulture);
            }
        }
        
        internal static string PanelNotFull {
            get {
                return ResourceManager.GetString("PanelNotFull", resourceCulture);
            }
        }
        
        internal static string PanelNotNearlyFull {
            get {
                return ResourceManager.GetString("PanelNotNearlyFull", resourceCulture);
            }
        }
        
        internal static string PanelRebootDueToIPACMMACChange {
            get {
                return ResourceManager.GetString("PanelRebootDueToIPACMMACChange", resourceCulture);
            }
        }
        
        internal static string PanelReportedModemError {
            get {
                return ResourceManager.GetString("PanelReportedModemError", resourceCulture);
            }
        }
        
        internal static string PanelReportedPasswordError {
            get {
                return ResourceManager.GetString("PanelReportedPasswordError", resourceCulture);
            }
        }
        
        internal static string ParameterBlockNotRestored {
            get {
                return ResourceManager.GetString("ParameterBlockNotRestored", resourceCulture);
            }
        }
        
        internal static string ParameterBlockRestored {
            get {
                return ResourceManager.GetString("ParameterBlockRestored", resourceCulture);
            }
        }
        
        internal static string ParentChildPaths {
            get {
                return ResourceManager.GetString("ParentChildPaths", resourceCulture);
            }
        }
        
        internal static string Partition {
            get {
                return ResourceManager.GetString("Partition", resourceCulture);
            }
        }
        
        internal static string Passback {
            get {
                return ResourceManager.GetString("Passback", resourceCulture);
            }
        }
        
        internal static string PassthrViolation {
            get {
                return ResourceManager.GetString("PassthrViolation", resourceCulture);
            }
        }
        
        internal static string PasswordVerificationError {
            get {
                return ResourceManager.GetString("PasswordVerificationError", resourceCulture);
            }
        }
        
        internal static string PathNames {
            get {
                return ResourceManager.GetString("PathNames", resourceCulture);
            }
        }
        
        internal static string PatternCMD {
            get {
                return ResourceManager.GetString("PatternCMD", resourceCulture);
            }
        }
        
        internal static string PermissionSpecifier {
            get {
                return ResourceManager.GetString("PermissionSpecifier", resourceCulture);
            }
        }
        
        internal static string PersonID {
            get {
                return ResourceManager.GetString("PersonID", resourceCulture);
            }
        }
        
        internal static string Personnel {
            get {
                return ResourceManager.GetString("Personnel", resourceCulture);
            }
        }
        
        internal static string PersonnelBadgeData {
            get {
                return ResourceManager.GetString("PersonnelBadgeData", resourceCulture);
            }
        }
        
        internal static string PersonnelClearancePairCollection {
            get {
                return ResourceManager.GetString("PersonnelClearancePairCollection", resourceCulture);
            }
        }
        
        internal static string PersonnelGroupPassthr {
            get {
                return ResourceManager.GetString("PersonnelGroupPassthr", resourceCulture);
            }
        }
        
        internal static string PersonnelImages {
            get {
                return ResourceManager.GetString("PersonnelImages", resourceCulture);
            }
        }
        
        internal static string PersonnelSettings {
            get {
                return ResourceManager.GetString("PersonnelSettings", resourceCulture);
            }
        }
        
        internal static string PersonnelType {
            get {
                return ResourceManager.GetString("PersonnelType", resourceCulture);
            }
        }
        
        internal static string PersonnelUpdate {
            get {
                return ResourceManager.GetString("PersonnelUpdate", resourceCulture);
            }
        }
        
        internal static string PersonneType {
            get {
                return ResourceManager.GetString("PersonneType", resourceCulture);
            }
        }
        
        internal static string PIN {
            get {
                return ResourceManager.GetString("PIN", resourceCulture);
            }
        }
        
        internal static string PINCredential {
            get {
                return ResourceManager.GetString("PINCredential", resourceCulture);
            }
        }
        
        internal static string PinDisabled {
            get {
                return ResourceManager.GetString("PinDisabled", resourceCulture);
            }
        }
        
        internal static string PinOnlyAccess {
            get {
                return ResourceManager.GetString("PinOnlyAccess", resourceCulture);
            }
        }
        
        internal static string PinRequired {
            get {
                return ResourceManager.GetString("PinRequired", resourceCulture);
            }
        }

        internal static string PipeTimeout {
            get {
                return ResourceManager.GetString("PipeTimeout", resourceCulture);
            }
        }

        internal static string Portable {
            get {
                return ResourceManager.GetString("Portable", resourceCulture);
            }
        }
        
        internal static string PortalACFail {
            get {
                return ResourceManager.GetString("PortalACFail", resourceCulture);
            }
        }
        
        internal static string PortalACOnline {
            get {
                return ResourceManager.GetString("PortalACOnline", resourceCulture);
            }
        }
        
        internal static string PortalAntiTamper {
            get {
                return ResourceManager.GetString("PortalAntiTamper", resourceCulture);
            }
        }
        
        internal static string PortalBatteryShutdown {
            get {
                return ResourceManager.GetString("PortalBatteryShutdown", resourceCulture);
            }
        }
        
        internal static string PortalFirmwareUpdate {
            get {
                return ResourceManager.GetString("PortalFirmwareUpdate", resourceCulture);
            }
        }
        
        internal static string PortalLoginAttempt {
            get {
                return ResourceManager.GetString("PortalLoginAttempt", resourceCulture);
            }
        }
        
        internal static string PortalLoginSuccessful {
            get {
                return ResourceManager.GetString("PortalLoginSuccessful", resourceCulture);
            }
        }
        
        internal static string PortalOffline {
            get {
                return ResourceManager.GetString("PortalOffline", resourceCulture);
            }
        }
        
        internal static string Portals {
            get {
                return ResourceManager.GetString("Portals", resourceCulture);
            }
        }
        
        internal static string PortalStatistics {
            get {
                return ResourceManager.GetString("PortalStatistics", resourceCulture);
            }
        }
        
        internal static string PowerFailure {
            get {
                return ResourceManager.GetString("PowerFailure", resourceCulture);
            }
        }
        
        internal static string PowerFailureLockRelease {
            get {
                return ResourceManager.GetString("PowerFailureLockRelease", resourceCulture);
            }
        }
        
        internal static string PowerRecycle {
            get {
                return ResourceManager.GetString("PowerRecycle", resourceCulture);
            }
        }
        
        internal static string PowerRestored {
            get {
                return ResourceManager.GetString("PowerRestored", resourceCulture);
            }
        }
        
        internal static string PresetCMD {
            get {
                return ResourceManager.GetString("PresetCMD", resourceCulture);
            }
        }
        
        internal static string PrimaryCommMethodFail {
            get {
                return ResourceManager.GetString("PrimaryCommMethodFail", resourceCulture);
            }
        }
        
        internal static string PrimaryCommMethodFailHost {
            get {
                return ResourceManager.GetString("PrimaryCommMethodFailHost", resourceCulture);
            }
        }
        
        internal static string PrimaryCommMethodRestoredHost {
            get {
                return ResourceManager.GetString("PrimaryCommMethodRestoredHost", resourceCulture);
            }
        }
        
        internal static string PrimaryConnection {
            get {
                return ResourceManager.GetString("PrimaryConnection", resourceCulture);
            }
        }
        
        internal static string PrimaryEthernet {
            get {
                return ResourceManager.GetString("PrimaryEthernet", resourceCulture);
            }
        }
        
        internal static string PrinterAbnormal {
            get {
                return ResourceManager.GetString("PrinterAbnormal", resourceCulture);
            }
        }
        
        internal static string PrinterBufferOverflow {
            get {
                return ResourceManager.GetString("PrinterBufferOverflow", resourceCulture);
            }
        }
        
        internal static string PrinterBufferOverflowCleared {
            get {
                return ResourceManager.GetString("PrinterBufferOverflowCleared", resourceCulture);
            }
        }
        
        internal static string PrinterGeneralError {
            get {
                return ResourceManager.GetString("PrinterGeneralError", resourceCulture);
            }
        }
        
        internal static string PrinterGeneralErrorCleared {
            get {
                return ResourceManager.GetString("PrinterGeneralErrorCleared", resourceCulture);
            }
        }
        
        internal static string PrinterNormal {
            get {
                return ResourceManager.GetString("PrinterNormal", resourceCulture);
            }
        }
        
        internal static string PrinterOffline {
            get {
                return ResourceManager.GetString("PrinterOffline", resourceCulture);
            }
        }
        
        internal static string PrinterOnline {
            get {
                return ResourceManager.GetString("PrinterOnline", resourceCulture);
            }
        }
        
        internal static string PrinterOutOfPaper {
            get {
                return ResourceManager.GetString("PrinterOutOfPaper", resourceCulture);
            }
        }
        
        internal static string PrinterOutOfPaperCleared {
            get {
                return ResourceManager.GetString("PrinterOutOfPaperCleared", resourceCulture);
            }
        }
        
        internal static string PrinterPaperJam {
            get {
                return ResourceManager.GetString("PrinterPaperJam", resourceCulture);
            }
        }
        
        internal static string PrinterPaperJamCleared {
            get {
                return ResourceManager.GetString("PrinterPaperJamCleared", resourceCulture);
            }
        }
        
        internal static string PrinterPowerOff {
            get {
                return ResourceManager.GetString("PrinterPowerOff", resourceCulture);
            }
        }
        
        internal static string PrinterPowerOn {
            get {
                return ResourceManager.GetString("PrinterPowerOn", resourceCulture);
            }
        }
        
        internal static string Privilege {
            get {
                return ResourceManager.GetString("Privilege", resourceCulture);
            }
        }
        
        internal static string Pro {
            get {
                return ResourceManager.GetString("Pro", resourceCulture);
            }
        }
        
        internal static string ProEncrypted {
            get {
                return ResourceManager.GetString("ProEncrypted", resourceCulture);
            }
        }
        
        internal static string PropertyChangedFormatString_1 {
            get {
                return ResourceManager.GetString("PropertyChangedFormatString_1", resourceCulture);
            }
        }
        
        internal static string PropertyChangedFormatString_2 {
            get {
                return ResourceManager.GetString("PropertyChangedFormatString_2", resourceCulture);
            }
        }
        
        internal static string PropertyChangedFormatString_3 {
            get {
                return ResourceManager.GetString("PropertyChangedFormatString_3", resourceCulture);
            }
        }
        
        internal static string ProxCardTypes {
            get {
                return ResourceManager.GetString("ProxCardTypes", resourceCulture);
            }
        }
        
        internal static string PseudoTroublesCount {
            get {
                return ResourceManager.GetString("PseudoTroublesCount", resourceCulture);
            }
        }
        
        internal static string Pulse {
            get {
                return ResourceManager.GetString("Pulse", resourceCulture);
            }
        }
        
        internal static string PulsedByOperator {
            get {
                return ResourceManager.GetString("PulsedByOperator", resourceCulture);
            }
        }
        
        internal static string PushButtonOff {
            get {
                return ResourceManager.GetString("PushButtonOff", resourceCulture);
            }
        }
        
        internal static string PushButtonOn {
            get {
                return ResourceManager.GetString("PushButtonOn", resourceCulture);
            }
        }
        
        internal static string RaAlarmTrouble {
            get {
                return ResourceManager.GetString("RaAlarmTrouble", resourceCulture);
            }
        }
        
        internal static string RaAlarmTroubleAreaPoint {
            get {
                return ResourceManager.GetString("RaAlarmTroubleAreaPoint", resourceCulture);
            }
        }
        
        internal static string RaAlarmTroublePoint {
            get {
                return ResourceManager.GetString("RaAlarmTroublePoint", resourceCulture);
            }
        }
        
        internal static string RadAccountACFail {
            get {
                return ResourceManager.GetString("RadAccountACFail", resourceCulture);
            }
        }
        
        internal static string RadAccountACRestore {
            get {
                return ResourceManager.GetString("RadAccountACRestore", resourceCulture);
            }
        }
        
        internal static string RadAccountBetteryFail {
            get {
                return ResourceManager.GetString("RadAccountBetteryFail", resourceCulture);
            }
        }
        
        internal static string RadAccountBetteryRestore {
            get {
                return ResourceManager.GetString("RadAccountBetteryRestore", resourceCulture);
            }
        }
        
        internal static string RadAccountBusPointRestore {
            get {
                return ResourceManager.GetString("RadAccountBusPointRestore", resourceCulture);
            }
        }
        
        internal static string RadAccountClose {
            get {
                return ResourceManager.GetString("RadAccountClose", resourceCulture);
            }
        }
        
        internal static string RadAccountCloseArea {
            get {
                return ResourceManager.GetString("RadAccountCloseArea", resourceCulture);
            }
        }

        internal static string RadAccountCloseAreaID {
            get {
                return ResourceManager.GetString("RadAccountCloseAreaID", resourceCulture);
            }
        }

        internal static string RadAccountCloseID {
            get {
                return ResourceManager.GetString("RadAccountCloseID", resourceCulture);
            }
        }

        internal static string RadAccountCloseZN {
            get {
                return ResourceManager.GetString("RadAccountCloseZN", resourceCulture);
            }
        }
        
        internal static string RadAccountDisgnostic {
            get {
                return ResourceManager.GetString("RadAccountDisgnostic", resourceCulture);
            }
        }
        
        internal static string RadAccountDisgnosticZone {
            get {
                return ResourceManager.GetString("RadAccountDisgnosticZone", resourceCulture);
            }
        }
        
        internal static string RadAccountOpenArea {
            get {
                return ResourceManager.GetString("RadAccountOpenArea", resourceCulture);
            }
        }

        internal static string RadAccountOpenAreaID {
            get {
                return ResourceManager.GetString("RadAccountOpenAreaID", resourceCulture);
            }
        }

        internal static string RadAccountOpenID {
            get {
                return ResourceManager.GetString("RadAccountOpenID", resourceCulture);
            }
        }

        internal static string RadAccountOpenZN {
            get {
                return ResourceManager.GetString("RadAccountOpenZN", resourceCulture);
            }
        }
        
        internal static string RadAccountPointBusFail {
            get {
                return ResourceManager.GetString("RadAccountPointBusFail", resourceCulture);
            }
        }
        
        internal static string RadAccountReboot {
            get {
                return ResourceManager.GetString("RadAccountReboot", resourceCulture);
            }
        }
        
        internal static string RadAccountSDIRestore {
            get {
                return ResourceManager.GetString("RadAccountSDIRestore", resourceCulture);
            }
        }
        
        internal static string RadAccountSIDFail {
            get {
                return ResourceManager.GetString("RadAccountSIDFail", resourceCulture);
            }
        }
        
        internal static string RadAccountUnknownMsg {
            get {
                return ResourceManager.GetString("RadAccountUnknownMsg", resourceCulture);
            }
        }
        
        internal static string RadAlarm {
            get {
                return ResourceManager.GetString("RadAlarm", resourceCulture);
            }
        }
        
        internal static string RadAlarmArea {
            get {
                return ResourceManager.GetString("RadAlarmArea", resourceCulture);
            }
        }
        
        internal static string RadAlarmRestore {
            get {
                return ResourceManager.GetString("RadAlarmRestore", resourceCulture);
            }
        }
        
        internal static string RadAlarmRestoreArea {
            get {
                return ResourceManager.GetString("RadAlarmRestoreArea", resourceCulture);
            }
        }
        
        internal static string RadAlarmRestoreZone {
            get {
                return ResourceManager.GetString("RadAlarmRestoreZone", resourceCulture);
            }
        }
        
        internal static string RadAlarmZone {
            get {
                return ResourceManager.GetString("RadAlarmZone", resourceCulture);
            }
        }
        
        internal static string RadBusySecond {
            get {
                return ResourceManager.GetString("RadBusySecond", resourceCulture);
            }
        }
        
        internal static string RadCancelAlarmAreaID {
            get {
                return ResourceManager.GetString("RadCancelAlarmAreaID", resourceCulture);
            }
        }
        
        internal static string RadCancelAlarmID {
            get {
                return ResourceManager.GetString("RadCancelAlarmID", resourceCulture);
            }
        }
        
        internal static string RadCancelFireAlarmAreaID {
            get {
                return ResourceManager.GetString("RadCancelFireAlarmAreaID", resourceCulture);
            }
        }
        
        internal static string RadComputerError {
            get {
                return ResourceManager.GetString("RadComputerError", resourceCulture);
            }
        }
        
        internal static string RadComputerRestored {
            get {
                return ResourceManager.GetString("RadComputerRestored", resourceCulture);
            }
        }
        
        internal static string RadCRCError {
            get {
                return ResourceManager.GetString("RadCRCError", resourceCulture);
            }
        }
        
        internal static string RadFireAlarmArea {
            get {
                return ResourceManager.GetString("RadFireAlarmArea", resourceCulture);
            }
        }
        
        internal static string RadFireAlarmPoint {
            get {
                return ResourceManager.GetString("RadFireAlarmPoint", resourceCulture);
            }
        }
        
        internal static string RadFireAlarmRestoreArea {
            get {
                return ResourceManager.GetString("RadFireAlarmRestoreArea", resourceCulture);
            }
        }
        
        internal static string RadFireAlarmRestorePoint {
            get {
                return ResourceManager.GetString("RadFireAlarmRestorePoint", resourceCulture);
            }
        }
        
        internal static string RadFireAlarmTrouble {
            get {
                return ResourceManager.GetString("RadFireAlarmTrouble", resourceCulture);
            }
        }
        
        internal static string RadFireAlarmTroubleAreaPoint {
            get {
                return ResourceManager.GetString("RadFireAlarmTroubleAreaPoint", resourceCulture);
            }
        }
    }
}
