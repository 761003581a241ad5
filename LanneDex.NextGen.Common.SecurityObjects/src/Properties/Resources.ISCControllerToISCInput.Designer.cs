namespace LanneDex.NextGen.Common.SecurityObjects.Properties {
    internal partial class Resources {
        
        internal static string ISCControllerLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerLastModifiedTimeHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerLastModifiedTimeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerLastModifiedTimeHelpText {
            get {
                return ResourceManager.GetString("ISCControllerLastModifiedTimeHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerLastResultStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerLastResultStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerLastResultStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerLastResultStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerLastResultStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerLastResultStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerLeftPortGroundFaultStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerLeftPortGroundFaultStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerLeftPortGroundFaultStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerLeftPortGroundFaultStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerLeftPortGroundFaultStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerLeftPortGroundFaultStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerMajorRevStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerMajorRevStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerMajorRevStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerMajorRevStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerMajorRevStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerMajorRevStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerMaxAclgrpStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerMaxAclgrpStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerMaxAclgrpStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerMaxAclgrpStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerMaxAclgrpStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerMaxAclgrpStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerMinorRevStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerMinorRevStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerMinorRevStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerMinorRevStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerMinorRevStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerMinorRevStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerMiscTroublesCountStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerMiscTroublesCountStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerMiscTroublesCountStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerMiscTroublesCountStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerMiscTroublesCountStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerMiscTroublesCountStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerMiswiredStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerMiswiredStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerMiswiredStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerMiswiredStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerMiswiredStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerMiswiredStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerMonitorState_BatteryTrouble {
            get {
                return ResourceManager.GetString("ISCControllerMonitorState_BatteryTrouble", resourceCulture);
            }
        }
        
        internal static string ISCControllerMonitorState_CommFail {
            get {
                return ResourceManager.GetString("ISCControllerMonitorState_CommFail", resourceCulture);
            }
        }
        
        internal static string ISCControllerMonitorState_Disabled {
            get {
                return ResourceManager.GetString("ISCControllerMonitorState_Disabled", resourceCulture);
            }
        }
        
        internal static string ISCControllerMonitorState_Online {
            get {
                return ResourceManager.GetString("ISCControllerMonitorState_Online", resourceCulture);
            }
        }
        
        internal static string ISCControllerMonitorState_PowerFail {
            get {
                return ResourceManager.GetString("ISCControllerMonitorState_PowerFail", resourceCulture);
            }
        }
        
        internal static string ISCControllerMonitorState_Tamper {
            get {
                return ResourceManager.GetString("ISCControllerMonitorState_Tamper", resourceCulture);
            }
        }
        
        internal static string ISCControllerMonitorState_Unknown {
            get {
                return ResourceManager.GetString("ISCControllerMonitorState_Unknown", resourceCulture);
            }
        }
        
        internal static string ISCControllerMonitorStateToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerMonitorStateToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerNameHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerNameHelpText {
            get {
                return ResourceManager.GetString("ISCControllerNameHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerNameToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerNameToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerNetworkFailStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerNetworkFailStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerNetworkFailStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerNetworkFailStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerNetworkFailStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerNetworkFailStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerNetworkNodeTroublesCountStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerNetworkNodeTroublesCountStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerNetworkNodeTroublesCountStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerNetworkNodeTroublesCountStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerNetworkNodeTroublesCountStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerNetworkNodeTroublesCountStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerNetworkStyle7Or4StatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerNetworkStyle7Or4StatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerNetworkStyle7Or4StatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerNetworkStyle7Or4StatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerNetworkStyle7Or4StatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerNetworkStyle7Or4StatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerNodeAddressHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerNodeAddressHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerNodeAddressHelpText {
            get {
                return ResourceManager.GetString("ISCControllerNodeAddressHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerNodeAddressToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerNodeAddressToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerNodeInitFailureStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerNodeInitFailureStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerNodeInitFailureStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerNodeInitFailureStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerNodeInitFailureStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerNodeInitFailureStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerNodeMissingTroubleStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerNodeMissingTroubleStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerNodeMissingTroubleStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerNodeMissingTroubleStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerNodeMissingTroubleStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerNodeMissingTroubleStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerObjectIDToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerOnlineStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerOnlineStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerOnlineStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerOnlineStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerOnlineStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerOnlineStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerPartitionIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerPersonnelViewAccessTypeToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerPersonnelViewAccessTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerPersonnelViewActivationDateTimeToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerPersonnelViewActivationDateTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerPersonnelViewAlternateShuntToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerPersonnelViewAlternateShuntToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerPersonnelViewCardNumberToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerPersonnelViewCardNumberToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerPersonnelViewCHUIDFormatIDToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerPersonnelViewCHUIDFormatIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerPersonnelViewCHUIDToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerPersonnelViewCHUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerPersonnelViewClearanceObjectIDToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerPersonnelViewClearanceObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerPersonnelViewControllerObjectIDToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerPersonnelViewControllerObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerPersonnelViewCredentialDisabledToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerPersonnelViewCredentialDisabledToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerPersonnelViewCredentialObjectIDToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerPersonnelViewCredentialObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerPersonnelViewDescription {
            get {
                return ResourceManager.GetString("ISCControllerPersonnelViewDescription", resourceCulture);
            }
        }
        
        internal static string ISCControllerPersonnelViewExpirationDateTimeToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerPersonnelViewExpirationDateTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerPersonnelViewExpiredToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerPersonnelViewExpiredToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerPersonnelViewFacilityCodeToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerPersonnelViewFacilityCodeToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerPersonnelViewIssueCodeToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerPersonnelViewIssueCodeToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerPersonnelViewLostToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerPersonnelViewLostToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerPersonnelViewNoticedToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerPersonnelViewNoticedToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerPersonnelViewPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerPersonnelViewPartitionIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerPersonnelViewPersonnelDisabledToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerPersonnelViewPersonnelDisabledToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerPersonnelViewPersonnelNameToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerPersonnelViewPersonnelNameToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerPersonnelViewPersonnelObjectIDToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerPersonnelViewPersonnelObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerPersonnelViewPINToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerPersonnelViewPINToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerPersonnelViewStolenToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerPersonnelViewStolenToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerProtectedToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerProtectedToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerPseudoTroublesCountStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerPseudoTroublesCountStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerPseudoTroublesCountStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerPseudoTroublesCountStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerPseudoTroublesCountStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerPseudoTroublesCountStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerSimplexServiceTroubleStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerSimplexServiceTroubleStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerSimplexServiceTroubleStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerSimplexServiceTroubleStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerSimplexServiceTroubleStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerSimplexServiceTroubleStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerSqaRevStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerSqaRevStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerSqaRevStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerSqaRevStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerSqaRevStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerSqaRevStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerTamperTroubleStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerTamperTroubleStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerTamperTroubleStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerTamperTroubleStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerTamperTroubleStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerTamperTroubleStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerTemplateToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerTemplateToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerTimeZoneKeyHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerTimeZoneKeyHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerTimeZoneKeyHelpText {
            get {
                return ResourceManager.GetString("ISCControllerTimeZoneKeyHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerTimeZoneKeyToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerTimeZoneKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerTimeZoneToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerTimeZoneToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerTotalTroublesCountStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerTotalTroublesCountStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerTotalTroublesCountStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerTotalTroublesCountStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerTotalTroublesCountStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerTotalTroublesCountStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerTroubleAckedStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerTroubleAckedStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerTroubleAckedStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerTroubleAckedStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerTroubleAckedStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerTroubleAckedStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerTroubleStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerTroubleStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerTroubleStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerTroubleStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerTroubleStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerTroubleStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerVcheckTroubleStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerVcheckTroubleStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerVcheckTroubleStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerVcheckTroubleStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerVcheckTroubleStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerVcheckTroubleStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerVersionMismatchTroubleStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerVersionMismatchTroubleStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerVersionMismatchTroubleStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerVersionMismatchTroubleStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerVersionMismatchTroubleStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerVersionMismatchTroubleStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCDCPowerStatus_Normal {
            get {
                return ResourceManager.GetString("ISCDCPowerStatus_Normal", resourceCulture);
            }
        }
        
        internal static string ISCDCPowerStatus_Trouble {
            get {
                return ResourceManager.GetString("ISCDCPowerStatus_Trouble", resourceCulture);
            }
        }
        
        internal static string ISCDCPowerStatus_Unknown {
            get {
                return ResourceManager.GetString("ISCDCPowerStatus_Unknown", resourceCulture);
            }
        }
        
        internal static string ISCDiagnostic {
            get {
                return ResourceManager.GetString("ISCDiagnostic", resourceCulture);
            }
        }
        
        internal static string ISCDiagnosticDescription {
            get {
                return ResourceManager.GetString("ISCDiagnosticDescription", resourceCulture);
            }
        }
        
        internal static string ISCDisableTimeoutOutOfRange {
            get {
                return ResourceManager.GetString("ISCDisableTimeoutOutOfRange", resourceCulture);
            }
        }
        
        internal static string ISCDoor {
            get {
                return ResourceManager.GetString("ISCDoor", resourceCulture);
            }
        }
        
        internal static string ISCDoorBoardClassTypeToolTipText {
            get {
                return ResourceManager.GetString("ISCDoorBoardClassTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCDoorBondSensorIDToolTipText {
            get {
                return ResourceManager.GetString("ISCDoorBondSensorIDToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCDoorDescription {
            get {
                return ResourceManager.GetString("ISCDoorDescription", resourceCulture);
            }
        }
        
        internal static string ISCDoorEntranceReaderStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCDoorEntranceReaderStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCDoorExitReaderStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCDoorExitReaderStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCDoorInboundReaderToolTipText {
            get {
                return ResourceManager.GetString("ISCDoorInboundReaderToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCDoorIsAlarmedToolTipText {
            get {
                return ResourceManager.GetString("ISCDoorIsAlarmedToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCDoorOutReaderToolTipText {
            get {
                return ResourceManager.GetString("ISCDoorOutReaderToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCDoorREXStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCDoorREXStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCDoorSendToJournalToolTipText {
            get {
                return ResourceManager.GetString("ISCDoorSendToJournalToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCDoorSendToMonitorStationToolTipText {
            get {
                return ResourceManager.GetString("ISCDoorSendToMonitorStationToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCDoorSlotIndexToolTipText {
            get {
                return ResourceManager.GetString("ISCDoorSlotIndexToolTipText", resourceCulture);
            }
        }
        
        internal static string IscDownloadStatus_Error {
            get {
                return ResourceManager.GetString("IscDownloadStatus_Error", resourceCulture);
            }
        }
        
        internal static string IscDownloadStatus_Success {
            get {
                return ResourceManager.GetString("IscDownloadStatus_Success", resourceCulture);
            }
        }
        
        internal static string IscDownloadStatus_Unknown {
            get {
                return ResourceManager.GetString("IscDownloadStatus_Unknown", resourceCulture);
            }
        }
        
        internal static string IscDownloadTasks_AllPersonnel {
            get {
                return ResourceManager.GetString("IscDownloadTasks_AllPersonnel", resourceCulture);
            }
        }
        
        internal static string IscDownloadTasks_Clearances {
            get {
                return ResourceManager.GetString("IscDownloadTasks_Clearances", resourceCulture);
            }
        }
        
        internal static string IscDownloadTasks_Controllers {
            get {
                return ResourceManager.GetString("IscDownloadTasks_Controllers", resourceCulture);
            }
        }
        
        internal static string IscDownloadTasks_Credential {
            get {
                return ResourceManager.GetString("IscDownloadTasks_Credential", resourceCulture);
            }
        }
        
        internal static string IscDownloadTasks_DeleteCredential {
            get {
                return ResourceManager.GetString("IscDownloadTasks_DeleteCredential", resourceCulture);
            }
        }
        
        internal static string IscDownloadTasks_Doors {
            get {
                return ResourceManager.GetString("IscDownloadTasks_Doors", resourceCulture);
            }
        }
        
        internal static string IscDownloadTasks_Holidays {
            get {
                return ResourceManager.GetString("IscDownloadTasks_Holidays", resourceCulture);
            }
        }
        
        internal static string IscDownloadTasks_IncrementalPersonnel {
            get {
                return ResourceManager.GetString("IscDownloadTasks_IncrementalPersonnel", resourceCulture);
            }
        }
        
        internal static string IscDownloadTasks_Inputs {
            get {
                return ResourceManager.GetString("IscDownloadTasks_Inputs", resourceCulture);
            }
        }
        
        internal static string IscDownloadTasks_OnePersonnel {
            get {
                return ResourceManager.GetString("IscDownloadTasks_OnePersonnel", resourceCulture);
            }
        }
        
        internal static string IscDownloadTasks_Outputs {
            get {
                return ResourceManager.GetString("IscDownloadTasks_Outputs", resourceCulture);
            }
        }
        
        internal static string IscDownloadTasks_Personnel {
            get {
                return ResourceManager.GetString("IscDownloadTasks_Personnel", resourceCulture);
            }
        }
        
        internal static string IscDownloadTasks_Schedules {
            get {
                return ResourceManager.GetString("IscDownloadTasks_Schedules", resourceCulture);
            }
        }
        
        internal static string IscDownloadTasks_Unknown {
            get {
                return ResourceManager.GetString("IscDownloadTasks_Unknown", resourceCulture);
            }
        }
        
        internal static string ISCDriver {
            get {
                return ResourceManager.GetString("ISCDriver", resourceCulture);
            }
        }
        
        internal static string ISCEventQueueStatus_Empty {
            get {
                return ResourceManager.GetString("ISCEventQueueStatus_Empty", resourceCulture);
            }
        }
        
        internal static string ISCEventQueueStatus_Failure {
            get {
                return ResourceManager.GetString("ISCEventQueueStatus_Failure", resourceCulture);
            }
        }
        
        internal static string ISCEventQueueStatus_NearFull {
            get {
                return ResourceManager.GetString("ISCEventQueueStatus_NearFull", resourceCulture);
            }
        }
        
        internal static string ISCEventQueueStatus_NotEmpty {
            get {
                return ResourceManager.GetString("ISCEventQueueStatus_NotEmpty", resourceCulture);
            }
        }
        
        internal static string ISCEventQueueStatus_Overflow {
            get {
                return ResourceManager.GetString("ISCEventQueueStatus_Overflow", resourceCulture);
            }
        }
        
        internal static string ISCEventQueueStatus_Unknown {
            get {
                return ResourceManager.GetString("ISCEventQueueStatus_Unknown", resourceCulture);
            }
        }
        
        internal static string IsChangeable {
            get {
                return ResourceManager.GetString("IsChangeable", resourceCulture);
            }
        }
        
        internal static string IsChangeableToolTipText {
            get {
                return ResourceManager.GetString("IsChangeableToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCInput {
            get {
                return ResourceManager.GetString("ISCInput", resourceCulture);
            }
        }
        
        internal static string ISCInputArmedStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCInputArmedStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCInputDescription {
            get {
                return ResourceManager.GetString("ISCInputDescription", resourceCulture);
            }
        }
        
        internal static string ISCInputDoor {
            get {
                return ResourceManager.GetString("ISCInputDoor", resourceCulture);
            }
        }
        
        internal static string ISCInputHWStatus {
            get {
                return ResourceManager.GetString("ISCInputHWStatus", resourceCulture);
            }
        }
        
        internal static string ISCInputHWStatusValue_Abnormal {
            get {
                return ResourceManager.GetString("ISCInputHWStatusValue_Abnormal", resourceCulture);
            }
        }
        
        internal static string ISCInputHWStatusValue_Cut {
            get {
                return ResourceManager.GetString("ISCInputHWStatusValue_Cut", resourceCulture);
            }
        }
        
        internal static string ISCInputHWStatusValue_Normal {
            get {
                return ResourceManager.GetString("ISCInputHWStatusValue_Normal", resourceCulture);
            }
        }
        
        internal static string ISCInputHWStatusValue_Short {
            get {
                return ResourceManager.GetString("ISCInputHWStatusValue_Short", resourceCulture);
            }
        }
        
        internal static string ISCInputHWStatusValue_Unknown {
            get {
                return ResourceManager.GetString("ISCInputHWStatusValue_Unknown", resourceCulture);
            }
        }
    }
}
