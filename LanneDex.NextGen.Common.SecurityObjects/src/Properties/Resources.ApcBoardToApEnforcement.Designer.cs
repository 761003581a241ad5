namespace LanneDex.NextGen.Common.SecurityObjects.Properties {
    internal partial class Resources {
        
        internal static string ApcBoardTypes_RO48 {
            get {
                return ResourceManager.GetString("ApcBoardTypes_RO48", resourceCulture);
            }
        }
        
        internal static string ApcBoardTypes_RO8 {
            get {
                return ResourceManager.GetString("ApcBoardTypes_RO8", resourceCulture);
            }
        }
        
        internal static string ApcBoardTypes_SI32 {
            get {
                return ResourceManager.GetString("ApcBoardTypes_SI32", resourceCulture);
            }
        }
        
        internal static string ApcBoardTypes_SI8 {
            get {
                return ResourceManager.GetString("ApcBoardTypes_SI8", resourceCulture);
            }
        }
        
        internal static string ApcBoardTypes_StarCoupler {
            get {
                return ResourceManager.GetString("ApcBoardTypes_StarCoupler", resourceCulture);
            }
        }
        
        internal static string ApcBoardTypes_Unknown {
            get {
                return ResourceManager.GetString("ApcBoardTypes_Unknown", resourceCulture);
            }
        }
        
        internal static string ApcBoardTypes_WPSC {
            get {
                return ResourceManager.GetString("ApcBoardTypes_WPSC", resourceCulture);
            }
        }

        internal static string ApcBoardWPSCUpperToolTipText {
            get {
                return ResourceManager.GetString("ApcBoardWPSCUpperToolTipText", resourceCulture);
            }
        }

        internal static string ApcCommState_ApcCardDownload {
            get {
                return ResourceManager.GetString("ApcCommState_ApcCardDownload", resourceCulture);
            }
        }

        internal static string ApcCommState_ApcCommBatteryLow {
            get {
                return ResourceManager.GetString("ApcCommState_ApcCommBatteryLow", resourceCulture);
            }
        }

        internal static string ApcCommState_ApcCommLoss {
            get {
                return ResourceManager.GetString("ApcCommState_ApcCommLoss", resourceCulture);
            }
        }

        internal static string ApcCommState_ApcCommNormal {
            get {
                return ResourceManager.GetString("ApcCommState_ApcCommNormal", resourceCulture);
            }
        }

        internal static string ApcCommState_ApcCommPasswordFail {
            get {
                return ResourceManager.GetString("ApcCommState_ApcCommPasswordFail", resourceCulture);
            }
        }

        internal static string ApcCommState_ApcCommPowerFail {
            get {
                return ResourceManager.GetString("ApcCommState_ApcCommPowerFail", resourceCulture);
            }
        }

        internal static string ApcCommState_ApcCommTamper {
            get {
                return ResourceManager.GetString("ApcCommState_ApcCommTamper", resourceCulture);
            }
        }

        internal static string ApcCommState_ApcFirmwareDownload {
            get {
                return ResourceManager.GetString("ApcCommState_ApcFirmwareDownload", resourceCulture);
            }
        }

        internal static string ApcCommState_Unknown {
            get {
                return ResourceManager.GetString("ApcCommState_Unknown", resourceCulture);
            }
        }

        internal static string apCConnectionTypeStatus_apCConnConnected {
            get {
                return ResourceManager.GetString("apCConnectionTypeStatus_apCConnConnected", resourceCulture);
            }
        }

        internal static string apCConnectionTypeStatus_apCConnDialing {
            get {
                return ResourceManager.GetString("apCConnectionTypeStatus_apCConnDialing", resourceCulture);
            }
        }

        internal static string apCConnectionTypeStatus_apCConnDialup {
            get {
                return ResourceManager.GetString("apCConnectionTypeStatus_apCConnDialup", resourceCulture);
            }
        }

        internal static string apCConnectionTypeStatus_apCConnDirect {
            get {
                return ResourceManager.GetString("apCConnectionTypeStatus_apCConnDirect", resourceCulture);
            }
        }

        internal static string apCConnectionTypeStatus_apCConnDisconnected {
            get {
                return ResourceManager.GetString("apCConnectionTypeStatus_apCConnDisconnected", resourceCulture);
            }
        }

        internal static string apCConnectionTypeStatus_apCConnNormal {
            get {
                return ResourceManager.GetString("apCConnectionTypeStatus_apCConnNormal", resourceCulture);
            }
        }

        internal static string apCConnectionTypeStatus_Unknown {
            get {
                return ResourceManager.GetString("apCConnectionTypeStatus_Unknown", resourceCulture);
            }
        }

        internal static string ApcController {
            get {
                return ResourceManager.GetString("ApcController", resourceCulture);
            }
        }

        internal static string ApcControllerActionSubType {
            get {
                return ResourceManager.GetString("ApcControllerActionSubType", resourceCulture);
            }
        }

        internal static string ApcControllerAddressToolTip {
            get {
                return ResourceManager.GetString("ApcControllerAddressToolTip", resourceCulture);
            }
        }

        internal static string ApcControllerAddressToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerAddressToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerAlwaysUseShuntExpireOutputToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerAlwaysUseShuntExpireOutputToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerAPCTypeToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerAPCTypeToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerBasePriorityForCauseToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerBasePriorityForCauseToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerBoardsStateStatusToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerBoardsStateStatusToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerCardNumsViaKPMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("ApcControllerCardNumsViaKPMaskTextBoxFormat", resourceCulture);
            }
        }

        internal static string ApcControllerCardNumsViaKPToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerCardNumsViaKPToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerCertificateSigningStatusToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerCertificateSigningStatusToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerClearanceViewClearanceObjectIDToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerClearanceViewClearanceObjectIDToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerClearanceViewControllerClassTypeToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerClearanceViewControllerClassTypeToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerClearanceViewControllerObjectIDToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerClearanceViewControllerObjectIDToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerClearanceViewDescription {
            get {
                return ResourceManager.GetString("ApcControllerClearanceViewDescription", resourceCulture);
            }
        }

        internal static string ApcControllerCommFailDelayToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerCommFailDelayToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerCommFailPollPeriodToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerCommFailPollPeriodToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerCommunicationStatusToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerCommunicationStatusToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerConnectionTypeStatusToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerConnectionTypeStatusToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerConnectTypeToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerConnectTypeToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerControllerDefaultPriorityToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerControllerDefaultPriorityToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerControllerRunningStatusToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerControllerRunningStatusToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerCurrentPersonalRecordsStatusToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerCurrentPersonalRecordsStatusToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerDescription {
            get {
                return ResourceManager.GetString("ApcControllerDescription", resourceCulture);
            }
        }

        internal static string ApcControllerDescriptionToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerDescriptionToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerDownloadCompletedToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerDownloadCompletedToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerDownloadFirmwareToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerDownloadFirmwareToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerDownloadStatusToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerDownloadStatusToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerDuressCodeUsedMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("ApcControllerDuressCodeUsedMaskTextBoxFormat", resourceCulture);
            }
        }

        internal static string ApcControllerDuressCodeUsedToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerDuressCodeUsedToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerEnabledToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerEnabledToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerFirmwareVersionStatusToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerFirmwareVersionStatusToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerFolderIDToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerFolderIDToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerGUIDToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerGUIDToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerHostCommFailDelayToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerHostCommFailDelayToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerLastModifiedByIDToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerLastModifiedTimeToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerMaintenanceModeToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerMaintenanceModeToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerMaxPersonnelRecordsToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerMaxPersonnelRecordsToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerNameToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerNameToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerNewFirmwareVersionToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerNewFirmwareVersionToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerObjectIDToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerObjectIDToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerOnlineStatusToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerOnlineStatusToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerPanelFullStatusToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerPanelFullStatusToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerPanelNearlyFullStatusToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerPanelNearlyFullStatusToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerPanelStateStatusToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerPanelStateStatusToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerPartitionIDToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerPartitionKeyToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerPartitionKeyToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerPercentFullToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerPercentFullToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerPersonnelViewAccessTypeToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerPersonnelViewAccessTypeToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerPersonnelViewActivationDateTimeToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerPersonnelViewActivationDateTimeToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerPersonnelViewAlternateShuntToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerPersonnelViewAlternateShuntToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerPersonnelViewCardNumberToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerPersonnelViewCardNumberToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerPersonnelViewCHUIDFormatIDToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerPersonnelViewCHUIDFormatIDToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerPersonnelViewCHUIDToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerPersonnelViewCHUIDToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerPersonnelViewClearanceObjectIDToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerPersonnelViewClearanceObjectIDToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerPersonnelViewControllerObjectIDToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerPersonnelViewControllerObjectIDToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerPersonnelViewCredentialDisabledToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerPersonnelViewCredentialDisabledToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerPersonnelViewCredentialObjectIDToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerPersonnelViewCredentialObjectIDToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerPersonnelViewDescription {
            get {
                return ResourceManager.GetString("ApcControllerPersonnelViewDescription", resourceCulture);
            }
        }

        internal static string ApcControllerPersonnelViewExpirationDateTimeToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerPersonnelViewExpirationDateTimeToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerPersonnelViewExpiredToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerPersonnelViewExpiredToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerPersonnelViewFacilityCodeToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerPersonnelViewFacilityCodeToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerPersonnelViewIssueCodeToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerPersonnelViewIssueCodeToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerPersonnelViewLostToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerPersonnelViewLostToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerPersonnelViewNoticedToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerPersonnelViewNoticedToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerPersonnelViewPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerPersonnelViewPartitionIDToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerPersonnelViewPersonnelDisabledToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerPersonnelViewPersonnelDisabledToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerPersonnelViewPersonnelNameToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerPersonnelViewPersonnelNameToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerPersonnelViewPersonnelObjectIDToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerPersonnelViewPersonnelObjectIDToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerPersonnelViewPINToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerPersonnelViewPINToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerPersonnelViewStolenToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerPersonnelViewStolenToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerPollPeriodToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerPollPeriodToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerPortIDToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerPortIDToolTipText", resourceCulture);
            }
        }

        internal static string APCControllerPortKeyToolTipText {
            get {
                return ResourceManager.GetString("APCControllerPortKeyToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerProtectedToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerProtectedToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerRMLCDMessageSetIDToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerRMLCDMessageSetIDToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerRMLCDMessageToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerRMLCDMessageToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerTemplateToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerTemplateToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerTimeZoneKeyToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerTimeZoneKeyToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerTimeZoneToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerTimeZoneToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerTotalRAMToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerTotalRAMToolTipText", resourceCulture);
            }
        }

        internal static string ApcControllerWaitTimeToolTipText {
            get {
                return ResourceManager.GetString("ApcControllerWaitTimeToolTipText", resourceCulture);
            }
        }

        internal static string ApcDoor {
            get {
                return ResourceManager.GetString("ApcDoor", resourceCulture);
            }
        }

        internal static string ApcDoorDescription {
            get {
                return ResourceManager.GetString("ApcDoorDescription", resourceCulture);
            }
        }

        internal static string ApcDoorInboundDurationMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("ApcDoorInboundDurationMaskTextBoxFormat", resourceCulture);
            }
        }

        internal static string ApcDoorInboundDurationToolTipText {
            get {
                return ResourceManager.GetString("ApcDoorInboundDurationToolTipText", resourceCulture);
            }
        }

        internal static string ApcDoorInboundInputToolTipText {
            get {
                return ResourceManager.GetString("ApcDoorInboundInputToolTipText", resourceCulture);
            }
        }

        internal static string ApcDoorOutboundDurationToolTipText {
            get {
                return ResourceManager.GetString("ApcDoorOutboundDurationToolTipText", resourceCulture);
            }
        }

        internal static string ApcDoorOutboundInputToolTipText {
            get {
                return ResourceManager.GetString("ApcDoorOutboundInputToolTipText", resourceCulture);
            }
        }

        internal static string ApcElevatorReaderDeleteError {
            get {
                return ResourceManager.GetString("ApcElevatorReaderDeleteError", resourceCulture);
            }
        }

        internal static string ApcI32InputBoard {
            get {
                return ResourceManager.GetString("ApcI32InputBoard", resourceCulture);
            }
        }

        internal static string ApcI32InputBoardDescription {
            get {
                return ResourceManager.GetString("ApcI32InputBoardDescription", resourceCulture);
            }
        }

        internal static string ApcI8InputBoard {
            get {
                return ResourceManager.GetString("ApcI8InputBoard", resourceCulture);
            }
        }

        internal static string ApcI8InputBoardDescription {
            get {
                return ResourceManager.GetString("ApcI8InputBoardDescription", resourceCulture);
            }
        }

        internal static string ApcInput {
            get {
                return ResourceManager.GetString("ApcInput", resourceCulture);
            }
        }

        internal static string ApcInputDescription {
            get {
                return ResourceManager.GetString("ApcInputDescription", resourceCulture);
            }
        }

        internal static string apCJournalOccuranceDifferenceRange {
            get {
                return ResourceManager.GetString("apCJournalOccuranceDifferenceRange", resourceCulture);
            }
        }

        internal static string ApcMainBoard {
            get {
                return ResourceManager.GetString("ApcMainBoard", resourceCulture);
            }
        }

        internal static string ApcMainBoardDescription {
            get {
                return ResourceManager.GetString("ApcMainBoardDescription", resourceCulture);
            }
        }

        internal static string ApcMonitorState_CommFail {
            get {
                return ResourceManager.GetString("ApcMonitorState_CommFail", resourceCulture);
            }
        }

        internal static string ApcMonitorState_Disabled {
            get {
                return ResourceManager.GetString("ApcMonitorState_Disabled", resourceCulture);
            }
        }

        internal static string ApcMonitorState_DownloadError {
            get {
                return ResourceManager.GetString("ApcMonitorState_DownloadError", resourceCulture);
            }
        }

        internal static string ApcMonitorState_DownloadInProgress {
            get {
                return ResourceManager.GetString("ApcMonitorState_DownloadInProgress", resourceCulture);
            }
        }

        internal static string ApcMonitorState_Online {
            get {
                return ResourceManager.GetString("ApcMonitorState_Online", resourceCulture);
            }
        }

        internal static string ApcMonitorState_PowerFail {
            get {
                return ResourceManager.GetString("ApcMonitorState_PowerFail", resourceCulture);
            }
        }

        internal static string ApcMonitorState_Tamper {
            get {
                return ResourceManager.GetString("ApcMonitorState_Tamper", resourceCulture);
            }
        }

        internal static string ApcMonitorState_Unknown {
            get {
                return ResourceManager.GetString("ApcMonitorState_Unknown", resourceCulture);
            }
        }

        internal static string ApcOutput {
            get {
                return ResourceManager.GetString("ApcOutput", resourceCulture);
            }
        }

        internal static string ApcPanelFullStatus_Full {
            get {
                return ResourceManager.GetString("ApcPanelFullStatus_Full", resourceCulture);
            }
        }

        internal static string ApcPanelFullStatus_NotFull {
            get {
                return ResourceManager.GetString("ApcPanelFullStatus_NotFull", resourceCulture);
            }
        }

        internal static string ApcPanelFullStatus_Unknown {
            get {
                return ResourceManager.GetString("ApcPanelFullStatus_Unknown", resourceCulture);
            }
        }

        internal static string ApcPanelNearlyFullStatus_NearlyFull {
            get {
                return ResourceManager.GetString("ApcPanelNearlyFullStatus_NearlyFull", resourceCulture);
            }
        }

        internal static string ApcPanelNearlyFullStatus_NotNearlyFull {
            get {
                return ResourceManager.GetString("ApcPanelNearlyFullStatus_NotNearlyFull", resourceCulture);
            }
        }

        internal static string ApcPanelNearlyFullStatus_Unknown {
            get {
                return ResourceManager.GetString("ApcPanelNearlyFullStatus_Unknown", resourceCulture);
            }
        }

        internal static string ApcPersonnelCacheMode {
            get {
                return ResourceManager.GetString("ApcPersonnelCacheMode", resourceCulture);
            }
        }

        internal static string apCPortCommunicationTypes_COM {
            get {
                return ResourceManager.GetString("apCPortCommunicationTypes_COM", resourceCulture);
            }
        }

        internal static string apCPortCommunicationTypes_COM1 {
            get {
                return ResourceManager.GetString("apCPortCommunicationTypes_COM1", resourceCulture);
            }
        }

        internal static string apCPortCommunicationTypes_COM10 {
            get {
                return ResourceManager.GetString("apCPortCommunicationTypes_COM10", resourceCulture);
            }
        }

        internal static string apCPortCommunicationTypes_COM2 {
            get {
                return ResourceManager.GetString("apCPortCommunicationTypes_COM2", resourceCulture);
            }
        }

        internal static string apCPortCommunicationTypes_COM3 {
            get {
                return ResourceManager.GetString("apCPortCommunicationTypes_COM3", resourceCulture);
            }
        }

        internal static string apCPortCommunicationTypes_COM4 {
            get {
                return ResourceManager.GetString("apCPortCommunicationTypes_COM4", resourceCulture);
            }
        }

        internal static string apCPortCommunicationTypes_COM5 {
            get {
                return ResourceManager.GetString("apCPortCommunicationTypes_COM5", resourceCulture);
            }
        }

        internal static string apCPortCommunicationTypes_COM6 {
            get {
                return ResourceManager.GetString("apCPortCommunicationTypes_COM6", resourceCulture);
            }
        }

        internal static string apCPortCommunicationTypes_COM7 {
            get {
                return ResourceManager.GetString("apCPortCommunicationTypes_COM7", resourceCulture);
            }
        }

        internal static string apCPortCommunicationTypes_COM8 {
            get {
                return ResourceManager.GetString("apCPortCommunicationTypes_COM8", resourceCulture);
            }
        }

        internal static string apCPortCommunicationTypes_COM9 {
            get {
                return ResourceManager.GetString("apCPortCommunicationTypes_COM9", resourceCulture);
            }
        }

        internal static string apCPortCommunicationTypes_Network {
            get {
                return ResourceManager.GetString("apCPortCommunicationTypes_Network", resourceCulture);
            }
        }

        internal static string apCPortCommunicationTypes_Redirect {
            get {
                return ResourceManager.GetString("apCPortCommunicationTypes_Redirect", resourceCulture);
            }
        }

        internal static string apCPortCommunicationTypes_Unknown {
            get {
                return ResourceManager.GetString("apCPortCommunicationTypes_Unknown", resourceCulture);
            }
        }

        internal static string apCPortDisableError {
            get {
                return ResourceManager.GetString("apCPortDisableError", resourceCulture);
            }
        }

        internal static string ApcR48OutputBoard {
            get {
                return ResourceManager.GetString("ApcR48OutputBoard", resourceCulture);
            }
        }

        internal static string ApcR48OutputBoard1 {
            get {
                return ResourceManager.GetString("ApcR48OutputBoard1", resourceCulture);
            }
        }

        internal static string ApcR48OutputBoardDescription {
            get {
                return ResourceManager.GetString("ApcR48OutputBoardDescription", resourceCulture);
            }
        }

        internal static string ApcR8OutputBoard {
            get {
                return ResourceManager.GetString("ApcR8OutputBoard", resourceCulture);
            }
        }

        internal static string ApcR8OutputBoardDescription {
            get {
                return ResourceManager.GetString("ApcR8OutputBoardDescription", resourceCulture);
            }
        }

        internal static string ApcReader {
            get {
                return ResourceManager.GetString("ApcReader", resourceCulture);
            }
        }

        internal static string APCReaderControllerToolTipText {
            get {
                return ResourceManager.GetString("APCReaderControllerToolTipText", resourceCulture);
            }
        }

        internal static string ApcReaderDeleteError {
            get {
                return ResourceManager.GetString("ApcReaderDeleteError", resourceCulture);
            }
        }

        internal static string ApcReaderDescription {
            get {
                return ResourceManager.GetString("ApcReaderDescription", resourceCulture);
            }
        }

        internal static string ApcStarCouplerMiniStar {
            get {
                return ResourceManager.GetString("ApcStarCouplerMiniStar", resourceCulture);
            }
        }

        internal static string ApcStarCouplerMiniStarDescription {
            get {
                return ResourceManager.GetString("ApcStarCouplerMiniStarDescription", resourceCulture);
            }
        }

        internal static string ApcStarCouplerStar {
            get {
                return ResourceManager.GetString("ApcStarCouplerStar", resourceCulture);
            }
        }

        internal static string ApcStarCouplerStarDescription {
            get {
                return ResourceManager.GetString("ApcStarCouplerStarDescription", resourceCulture);
            }
        }

        internal static string ApcStarCouplerWPSC {
            get {
                return ResourceManager.GetString("ApcStarCouplerWPSC", resourceCulture);
            }
        }

        internal static string ApcStarCouplerWPSCDescription {
            get {
                return ResourceManager.GetString("ApcStarCouplerWPSCDescription", resourceCulture);
            }
        }

        internal static string APCType {
            get {
                return ResourceManager.GetString("APCType", resourceCulture);
            }
        }

        internal static string APCTypes_apC {
            get {
                return ResourceManager.GetString("APCTypes_apC", resourceCulture);
            }
        }

        internal static string APCTypes_apC8X {
            get {
                return ResourceManager.GetString("APCTypes_apC8X", resourceCulture);
            }
        }

        internal static string APCTypes_apCL {
            get {
                return ResourceManager.GetString("APCTypes_apCL", resourceCulture);
            }
        }

        internal static string APCTypes_Unknown {
            get {
                return ResourceManager.GetString("APCTypes_Unknown", resourceCulture);
            }
        }

        internal static string ApEnforcementLevel_Antipassback {
            get {
                return ResourceManager.GetString("ApEnforcementLevel_Antipassback", resourceCulture);
            }
        }

        internal static string ApEnforcementLevel_CarpoolAntipassback {
            get {
                return ResourceManager.GetString("ApEnforcementLevel_CarpoolAntipassback", resourceCulture);
            }
        }

        internal static string ApEnforcementLevel_CarpoolTimedAntipassback {
            get {
                return ResourceManager.GetString("ApEnforcementLevel_CarpoolTimedAntipassback", resourceCulture);
            }
        }

        internal static string ApEnforcementLevel_None {
            get {
                return ResourceManager.GetString("ApEnforcementLevel_None", resourceCulture);
            }
        }
    }
}
