namespace LanneDex.NextGen.Common.SecurityObjects.Properties {
    internal partial class Resources {

        internal static string iStarComBoardProtocol_Osdp {
            get {
                return ResourceManager.GetString("iStarComBoardProtocol_Osdp", resourceCulture);
            }
        }

        internal static string iStarComBoardProtocol_RM {
            get {
                return ResourceManager.GetString("iStarComBoardProtocol_RM", resourceCulture);
            }
        }

        internal static string iStarComBoardProtocol_Schlage {
            get {
                return ResourceManager.GetString("iStarComBoardProtocol_Schlage", resourceCulture);
            }
        }

        internal static string iStarComBoardProtocol_Smart {
            get {
                return ResourceManager.GetString("iStarComBoardProtocol_Smart", resourceCulture);
            }
        }

        internal static string iStarComBoardProtocol_Unknown {
            get {
                return ResourceManager.GetString("iStarComBoardProtocol_Unknown", resourceCulture);
            }
        }

        internal static string iStarCommPath_Unknown {
            get {
                return ResourceManager.GetString("iStarCommPath_Unknown", resourceCulture);
            }
        }

        internal static string iStarCommPath_ViaAlternateMaster {
            get {
                return ResourceManager.GetString("iStarCommPath_ViaAlternateMaster", resourceCulture);
            }
        }

        internal static string iStarCommPath_ViaMaster {
            get {
                return ResourceManager.GetString("iStarCommPath_ViaMaster", resourceCulture);
            }
        }

        internal static string iStarCommPath_ViaNone {
            get {
                return ResourceManager.GetString("iStarCommPath_ViaNone", resourceCulture);
            }
        }

        internal static string iStarCommPath_ViaPrimary {
            get {
                return ResourceManager.GetString("iStarCommPath_ViaPrimary", resourceCulture);
            }
        }

        internal static string iStarCommPath_ViaSecondary {
            get {
                return ResourceManager.GetString("iStarCommPath_ViaSecondary", resourceCulture);
            }
        }

        internal static string iStarCommState_FAIKeySupervisionState {
            get {
                return ResourceManager.GetString("iStarCommState_FAIKeySupervisionState", resourceCulture);
            }
        }

        internal static string iStarCommState_FAIRelayControl {
            get {
                return ResourceManager.GetString("iStarCommState_FAIRelayControl", resourceCulture);
            }
        }

        internal static string iStarCommState_FAISupervisionState {
            get {
                return ResourceManager.GetString("iStarCommState_FAISupervisionState", resourceCulture);
            }
        }

        internal static string iStarCommState_iStarCardDownload {
            get {
                return ResourceManager.GetString("iStarCommState_iStarCardDownload", resourceCulture);
            }
        }

        internal static string iStarCommState_iStarCommBatteryLow {
            get {
                return ResourceManager.GetString("iStarCommState_iStarCommBatteryLow", resourceCulture);
            }
        }

        internal static string iStarCommState_iStarCommLoss {
            get {
                return ResourceManager.GetString("iStarCommState_iStarCommLoss", resourceCulture);
            }
        }

        internal static string iStarCommState_iStarCommNormal {
            get {
                return ResourceManager.GetString("iStarCommState_iStarCommNormal", resourceCulture);
            }
        }

        internal static string iStarCommState_iStarCommPasswordFail {
            get {
                return ResourceManager.GetString("iStarCommState_iStarCommPasswordFail", resourceCulture);
            }
        }

        internal static string iStarCommState_iStarCOmmPowerFail {
            get {
                return ResourceManager.GetString("iStarCommState_iStarCOmmPowerFail", resourceCulture);
            }
        }

        internal static string iStarCommState_iStarCommTamper {
            get {
                return ResourceManager.GetString("iStarCommState_iStarCommTamper", resourceCulture);
            }
        }

        internal static string iStarCommState_iStarFirmwareDownload {
            get {
                return ResourceManager.GetString("iStarCommState_iStarFirmwareDownload", resourceCulture);
            }
        }

        internal static string iStarCommState_OnboardBatteryLow {
            get {
                return ResourceManager.GetString("iStarCommState_OnboardBatteryLow", resourceCulture);
            }
        }

        internal static string iStarCommState_PoEBoardInstalled {
            get {
                return ResourceManager.GetString("iStarCommState_PoEBoardInstalled", resourceCulture);
            }
        }

        internal static string iStarCommState_Unknown {
            get {
                return ResourceManager.GetString("iStarCommState_Unknown", resourceCulture);
            }
        }

        internal static string iStarConnType_iStarConnConnected {
            get {
                return ResourceManager.GetString("iStarConnType_iStarConnConnected", resourceCulture);
            }
        }

        internal static string iStarConnType_iStarConnDialing {
            get {
                return ResourceManager.GetString("iStarConnType_iStarConnDialing", resourceCulture);
            }
        }

        internal static string iStarConnType_iStarConnDialup {
            get {
                return ResourceManager.GetString("iStarConnType_iStarConnDialup", resourceCulture);
            }
        }

        internal static string iStarConnType_iStarConnDirect {
            get {
                return ResourceManager.GetString("iStarConnType_iStarConnDirect", resourceCulture);
            }
        }

        internal static string iStarConnType_iStarConnDisconnected {
            get {
                return ResourceManager.GetString("iStarConnType_iStarConnDisconnected", resourceCulture);
            }
        }

        internal static string iStarConnType_iStarConnNormal {
            get {
                return ResourceManager.GetString("iStarConnType_iStarConnNormal", resourceCulture);
            }
        }

        internal static string iStarConnType_Unknown {
            get {
                return ResourceManager.GetString("iStarConnType_Unknown", resourceCulture);
            }
        }

        internal static string iStarController {
            get {
                return ResourceManager.GetString("iStarController", resourceCulture);
            }
        }

        internal static string iStarControllerActualBoardTypeStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerActualBoardTypeStatusToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerAutomaticDoorUnlockControlToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerAutomaticDoorUnlockControlToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerAutomaticDownloadFlagHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerAutomaticDownloadFlagHelpKeyword", resourceCulture);
            }
        }

        internal static string iStarControllerAutomaticDownloadFlagHelpText {
            get {
                return ResourceManager.GetString("iStarControllerAutomaticDownloadFlagHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerAutomaticDownloadFlagToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerAutomaticDownloadFlagToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerAvailableDatabaseRAMSizeStatusHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerAvailableDatabaseRAMSizeStatusHelpKeyword", resourceCulture);
            }
        }

        internal static string iStarControllerAvailableDatabaseRAMSizeStatusHelpText {
            get {
                return ResourceManager.GetString("iStarControllerAvailableDatabaseRAMSizeStatusHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerAvailableDatabaseRAMSizeStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerAvailableDatabaseRAMSizeStatusToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerAvailableProgramRAMSizeStatusHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerAvailableProgramRAMSizeStatusHelpKeyword", resourceCulture);
            }
        }

        internal static string iStarControllerAvailableProgramRAMSizeStatusHelpText {
            get {
                return ResourceManager.GetString("iStarControllerAvailableProgramRAMSizeStatusHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerAvailableProgramRAMSizeStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerAvailableProgramRAMSizeStatusToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerAvailableRAMSizeStatusHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerAvailableRAMSizeStatusHelpKeyword", resourceCulture);
            }
        }

        internal static string iStarControllerAvailableRAMSizeStatusHelpText {
            get {
                return ResourceManager.GetString("iStarControllerAvailableRAMSizeStatusHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerAvailableRAMSizeStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerAvailableRAMSizeStatusToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerBackupImageVersionStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerBackupImageVersionStatusToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerBaudrateHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerBaudrateHelpKeyword", resourceCulture);
            }
        }

        internal static string iStarControllerBaudrateHelpText {
            get {
                return ResourceManager.GetString("iStarControllerBaudrateHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerBaudrateToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerBaudrateToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerBluetoothEnabledToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerBluetoothEnabledToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerBoardsStateStatusHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerBoardsStateStatusHelpKeyword", resourceCulture);
            }
        }

        internal static string iStarControllerBoardsStateStatusHelpText {
            get {
                return ResourceManager.GetString("iStarControllerBoardsStateStatusHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerBoardsStateStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerBoardsStateStatusToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerBoardTypeStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerBoardTypeStatusToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerBootLoaderVersionStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerBootLoaderVersionStatusToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerCardFormatKeyTipText {
            get {
                return ResourceManager.GetString("iStarControllerCardFormatKeyTipText", resourceCulture);
            }
        }

        internal static string iStarControllerCertificateCreatedTimeToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerCertificateCreatedTimeToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerCertificateExpiringTimeToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerCertificateExpiringTimeToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerCertificateIDToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerCertificateIDToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerCertificateSigningStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerCertificateSigningStatusToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerClusterIDToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerClusterIDToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerClusterKeyToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerClusterKeyToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerCom1ProtocolToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerCom1ProtocolToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerCom2ProtocolToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerCom2ProtocolToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerCommunicationModeToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerCommunicationModeToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerCommunicationRoleToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerCommunicationRoleToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerCommunicationsPathStatusHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerCommunicationsPathStatusHelpKeyword", resourceCulture);
            }
        }

        internal static string iStarControllerCommunicationsPathStatusHelpText {
            get {
                return ResourceManager.GetString("iStarControllerCommunicationsPathStatusHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerCommunicationsPathStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerCommunicationsPathStatusToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerCommunicationStateStatusHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerCommunicationStateStatusHelpKeyword", resourceCulture);
            }
        }

        internal static string iStarControllerCommunicationStateStatusHelpText {
            get {
                return ResourceManager.GetString("iStarControllerCommunicationStateStatusHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerCommunicationStateStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerCommunicationStateStatusToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerConnectionPathStatusHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerConnectionPathStatusHelpKeyword", resourceCulture);
            }
        }

        internal static string iStarControllerConnectionPathStatusHelpText {
            get {
                return ResourceManager.GetString("iStarControllerConnectionPathStatusHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerConnectionPathStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerConnectionPathStatusToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerControllerDownloadTimeHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerControllerDownloadTimeHelpKeyword", resourceCulture);
            }
        }

        internal static string iStarControllerControllerDownloadTimeHelpText {
            get {
                return ResourceManager.GetString("iStarControllerControllerDownloadTimeHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerControllerDownloadTimeToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerControllerDownloadTimeToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerControllerTypeHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerControllerTypeHelpKeyword", resourceCulture);
            }
        }

        internal static string iStarControllerControllerTypeHelpText {
            get {
                return ResourceManager.GetString("iStarControllerControllerTypeHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerControllerTypeStatusHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerControllerTypeStatusHelpKeyword", resourceCulture);
            }
        }

        internal static string iStarControllerControllerTypeStatusHelpText {
            get {
                return ResourceManager.GetString("iStarControllerControllerTypeStatusHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerControllerTypeStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerControllerTypeStatusToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerControllerTypeToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerControllerTypeToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerCPUNameStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerCPUNameStatusToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerCurrentPersonalRecordsStatusHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerCurrentPersonalRecordsStatusHelpKeyword", resourceCulture);
            }
        }

        internal static string iStarControllerCurrentPersonalRecordsStatusHelpText {
            get {
                return ResourceManager.GetString("iStarControllerCurrentPersonalRecordsStatusHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerCurrentPersonalRecordsStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerCurrentPersonalRecordsStatusToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerCurrentPersonnelRecordToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerCurrentPersonnelRecordToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerDatabaseRAMSizeStatusHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerDatabaseRAMSizeStatusHelpKeyword", resourceCulture);
            }
        }

        internal static string iStarControllerDatabaseRAMSizeStatusHelpText {
            get {
                return ResourceManager.GetString("iStarControllerDatabaseRAMSizeStatusHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerDatabaseRAMSizeStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerDatabaseRAMSizeStatusToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerDefaultGateway1StatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerDefaultGateway1StatusToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerDefaultGateway2StatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerDefaultGateway2StatusToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerDescription {
            get {
                return ResourceManager.GetString("iStarControllerDescription", resourceCulture);
            }
        }

        internal static string iStarControllerDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerDescriptionHelpKeyword", resourceCulture);
            }
        }

        internal static string iStarControllerDescriptionHelpText {
            get {
                return ResourceManager.GetString("iStarControllerDescriptionHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerDescriptionToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerDescriptionToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerDeviceTypeHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerDeviceTypeHelpKeyword", resourceCulture);
            }
        }

        internal static string iStarControllerDeviceTypeHelpText {
            get {
                return ResourceManager.GetString("iStarControllerDeviceTypeHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerDeviceTypeToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerDeviceTypeToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerDNSQuerySuffix1StatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerDNSQuerySuffix1StatusToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerDNSQuerySuffix2StatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerDNSQuerySuffix2StatusToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerDownloadCardWOClearanceToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerDownloadCardWOClearanceToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerDownloadFirmwareToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerDownloadFirmwareToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerEdgeModelStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerEdgeModelStatusToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerEnabledHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerEnabledHelpKeyword", resourceCulture);
            }
        }

        internal static string iStarControllerEnabledHelpText {
            get {
                return ResourceManager.GetString("iStarControllerEnabledHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerEnabledToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerEnabledToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerEnableWebPageToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerEnableWebPageToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerEncryptionLevelStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerEncryptionLevelStatusToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerEncryptionSettingStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerEncryptionSettingStatusToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerEstimateMaxPersonnelRecordAllowedToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerEstimateMaxPersonnelRecordAllowedToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerFastDownloadPriorityToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerFastDownloadPriorityToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerFastDownloadThresholdToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerFastDownloadThresholdToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerFipsModeToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerFipsModeToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerFirmwareRequestTypeToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerFirmwareRequestTypeToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerFirmwareVersionStatusHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerFirmwareVersionStatusHelpKeyword", resourceCulture);
            }
        }

        internal static string iStarControllerFirmwareVersionStatusHelpText {
            get {
                return ResourceManager.GetString("iStarControllerFirmwareVersionStatusHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerFirmwareVersionStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerFirmwareVersionStatusToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerFolderIDToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerFolderIDToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerGUIDToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerGUIDToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerHardwareFolderObjectKeyToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerHardwareFolderObjectKeyToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerHostIPAddressStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerHostIPAddressStatusToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerIPACMLatencyAlarmToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerIPACMLatencyAlarmToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerIPACMLatencyThresholdToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerIPACMLatencyThresholdToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerIPAddress1StatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerIPAddress1StatusToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerIPAddress2StatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerIPAddress2StatusToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerIPAddress2ToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerIPAddress2ToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerIPAddressHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerIPAddressHelpKeyword", resourceCulture);
            }
        }

        internal static string iStarControllerIPAddressHelpText {
            get {
                return ResourceManager.GetString("iStarControllerIPAddressHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerIPAddressToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerIPAddressToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerLastFastDownloadTimeToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerLastFastDownloadTimeToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerLastModifiedByIDToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerLastModifiedTimeHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerLastModifiedTimeHelpKeyword", resourceCulture);
            }
        }

        internal static string iStarControllerLastModifiedTimeHelpText {
            get {
                return ResourceManager.GetString("iStarControllerLastModifiedTimeHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerLastModifiedTimeToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerLEDLCDPowerOffToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerLEDLCDPowerOffToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerLockHostIPAddressToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerLockHostIPAddressToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerLockIPAddress1StatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerLockIPAddress1StatusToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerLockIPAddress2StatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerLockIPAddress2StatusToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerMACAddressHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerMACAddressHelpKeyword", resourceCulture);
            }
        }

        internal static string iStarControllerMACAddressHelpText {
            get {
                return ResourceManager.GetString("iStarControllerMACAddressHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerMACAddressToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerMACAddressToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerMaintenanceModeToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerMaintenanceModeToolTipText", resourceCulture);
            }
        }

        internal static string IStarControllerMonitorState_BatteryLow {
            get {
                return ResourceManager.GetString("IStarControllerMonitorState_BatteryLow", resourceCulture);
            }
        }

        internal static string IStarControllerMonitorState_CommFail {
            get {
                return ResourceManager.GetString("IStarControllerMonitorState_CommFail", resourceCulture);
            }
        }

        internal static string IStarControllerMonitorState_DatabaseBackup {
            get {
                return ResourceManager.GetString("IStarControllerMonitorState_DatabaseBackup", resourceCulture);
            }
        }

        internal static string IStarControllerMonitorState_Disabled {
            get {
                return ResourceManager.GetString("IStarControllerMonitorState_Disabled", resourceCulture);
            }
        }

        internal static string IStarControllerMonitorState_DownloadError {
            get {
                return ResourceManager.GetString("IStarControllerMonitorState_DownloadError", resourceCulture);
            }
        }

        internal static string IStarControllerMonitorState_DownloadInProgress {
            get {
                return ResourceManager.GetString("IStarControllerMonitorState_DownloadInProgress", resourceCulture);
            }
        }

        internal static string IStarControllerMonitorState_FAIKeySupervisionState {
            get {
                return ResourceManager.GetString("IStarControllerMonitorState_FAIKeySupervisionState", resourceCulture);
            }
        }

        internal static string IStarControllerMonitorState_FAIRelayControl {
            get {
                return ResourceManager.GetString("IStarControllerMonitorState_FAIRelayControl", resourceCulture);
            }
        }

        internal static string IStarControllerMonitorState_FAISupervisionState {
            get {
                return ResourceManager.GetString("IStarControllerMonitorState_FAISupervisionState", resourceCulture);
            }
        }

        internal static string IStarControllerMonitorState_OnboardBatteryLow {
            get {
                return ResourceManager.GetString("IStarControllerMonitorState_OnboardBatteryLow", resourceCulture);
            }
        }

        internal static string IStarControllerMonitorState_Online {
            get {
                return ResourceManager.GetString("IStarControllerMonitorState_Online", resourceCulture);
            }
        }

        internal static string IStarControllerMonitorState_PowerFail {
            get {
                return ResourceManager.GetString("IStarControllerMonitorState_PowerFail", resourceCulture);
            }
        }

        internal static string IStarControllerMonitorState_Tamper {
            get {
                return ResourceManager.GetString("IStarControllerMonitorState_Tamper", resourceCulture);
            }
        }

        internal static string IStarControllerMonitorState_Unknown {
            get {
                return ResourceManager.GetString("IStarControllerMonitorState_Unknown", resourceCulture);
            }
        }

        internal static string iStarControllerMonitorStateToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerMonitorStateToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerNameHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerNameHelpKeyword", resourceCulture);
            }
        }

        internal static string iStarControllerNameHelpText {
            get {
                return ResourceManager.GetString("iStarControllerNameHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerNameToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerNameToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerNATAddressUseToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerNATAddressUseToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerNATIPAddressToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerNATIPAddressToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerNetBIOSNameToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerNetBIOSNameToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerNewFirmwareVersionToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerNewFirmwareVersionToolTipText", resourceCulture);
            }
        }
    }
}
