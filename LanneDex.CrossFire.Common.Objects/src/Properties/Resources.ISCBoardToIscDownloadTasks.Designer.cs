namespace LanneDex.CrossFire.Common.Objects.Properties {
    internal partial class Resources {
        
        internal static string ISCBoardDescriptionToolTipText {
            get {
                return ResourceManager.GetString("ISCBoardDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCBoardLastModifiedTimeHelpKeyword {
            get {
                return ResourceManager.GetString("ISCBoardLastModifiedTimeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCBoardLastModifiedTimeHelpText {
            get {
                return ResourceManager.GetString("ISCBoardLastModifiedTimeHelpText", resourceCulture);
            }
        }
        
        internal static string ISCBoardLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("ISCBoardLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCBoardNameHelpKeyword {
            get {
                return ResourceManager.GetString("ISCBoardNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCBoardNameHelpText {
            get {
                return ResourceManager.GetString("ISCBoardNameHelpText", resourceCulture);
            }
        }
        
        internal static string ISCBoardNameToolTipText {
            get {
                return ResourceManager.GetString("ISCBoardNameToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCBoardSlotNumberHelpKeyword {
            get {
                return ResourceManager.GetString("ISCBoardSlotNumberHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCBoardSlotNumberHelpText {
            get {
                return ResourceManager.GetString("ISCBoardSlotNumberHelpText", resourceCulture);
            }
        }
        
        internal static string ISCBoardSlotNumberToolTipText {
            get {
                return ResourceManager.GetString("ISCBoardSlotNumberToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCBoardTypes_ISC16Input {
            get {
                return ResourceManager.GetString("ISCBoardTypes_ISC16Input", resourceCulture);
            }
        }
        
        internal static string ISCBoardTypes_ISC2Reader {
            get {
                return ResourceManager.GetString("ISCBoardTypes_ISC2Reader", resourceCulture);
            }
        }
        
        internal static string ISCBoardTypes_ISC8In8Out {
            get {
                return ResourceManager.GetString("ISCBoardTypes_ISC8In8Out", resourceCulture);
            }
        }
        
        internal static string ISCBoardTypes_ISC8Input {
            get {
                return ResourceManager.GetString("ISCBoardTypes_ISC8Input", resourceCulture);
            }
        }
        
        internal static string ISCBoardTypes_ISC8Output {
            get {
                return ResourceManager.GetString("ISCBoardTypes_ISC8Output", resourceCulture);
            }
        }
        
        internal static string ISCBoardTypes_Unknown {
            get {
                return ResourceManager.GetString("ISCBoardTypes_Unknown", resourceCulture);
            }
        }
        
        internal static string ISCControllerACFailTroubleStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerACFailTroubleStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerACFailTroubleStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerACFailTroubleStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerACFailTroubleStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerACFailTroubleStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerAutomaticDownloadFlagHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerAutomaticDownloadFlagHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerAutomaticDownloadFlagHelpText {
            get {
                return ResourceManager.GetString("ISCControllerAutomaticDownloadFlagHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerAutomaticDownloadFlagToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerAutomaticDownloadFlagToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerBatteryChargerTroubleStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerBatteryChargerTroubleStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerBatteryChargerTroubleStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerBatteryChargerTroubleStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerBatteryChargerTroubleStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerBatteryChargerTroubleStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerBatteryTroubleStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerBatteryTroubleStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerBatteryTroubleStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerBatteryTroubleStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerBatteryTroubleStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerBatteryTroubleStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerCardDownloadTimeStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerCardDownloadTimeStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerCardDownloadTimeStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerCardDownloadTimeStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerCardDownloadTimeStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerCardDownloadTimeStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerCardTroublesCountStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerCardTroublesCountStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerCardTroublesCountStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerCardTroublesCountStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerCardTroublesCountStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerCardTroublesCountStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerConnectionTypeHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerConnectionTypeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerConnectionTypeHelpText {
            get {
                return ResourceManager.GetString("ISCControllerConnectionTypeHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerConnectionTypeToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerConnectionTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerControllerTypeHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerControllerTypeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerControllerTypeHelpText {
            get {
                return ResourceManager.GetString("ISCControllerControllerTypeHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerControllerTypeToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerControllerTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerCrashCodeStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerCrashCodeStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerCrashCodeStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerCrashCodeStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerCrashCodeStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerCrashCodeStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerCurrentDownloadTaskHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerCurrentDownloadTaskHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerCurrentDownloadTaskHelpText {
            get {
                return ResourceManager.GetString("ISCControllerCurrentDownloadTaskHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerCurrentDownloadTaskToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerCurrentDownloadTaskToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerDataNotAvailableStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerDataNotAvailableStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerDataNotAvailableStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerDataNotAvailableStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerDataNotAvailableStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerDataNotAvailableStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerDcfailTroubleStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerDcfailTroubleStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerDcfailTroubleStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerDcfailTroubleStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerDcfailTroubleStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerDcfailTroubleStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerDescription {
            get {
                return ResourceManager.GetString("ISCControllerDescription", resourceCulture);
            }
        }
        
        internal static string ISCControllerDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerDescriptionHelpText {
            get {
                return ResourceManager.GetString("ISCControllerDescriptionHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerDescriptionToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerDownloadStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerDownloadStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerDownloadStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerDownloadStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerDownloadStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerDownloadStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerEarthTroubleStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerEarthTroubleStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerEarthTroubleStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerEarthTroubleStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerEarthTroubleStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerEarthTroubleStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerEnabledHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerEnabledHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerEnabledHelpText {
            get {
                return ResourceManager.GetString("ISCControllerEnabledHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerEnabledStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerEnabledStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerEnabledStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerEnabledStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerEnabledStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerEnabledStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerEnabledToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerEnabledToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerEventQueueStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerEventQueueStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerEventQueueStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerEventQueueStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerEventQueueStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerEventQueueStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerInitializationInProgressStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerInitializationInProgressStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerInitializationInProgressStatusHelpText {
            get {
                return ResourceManager.GetString("ISCControllerInitializationInProgressStatusHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerInitializationInProgressStatusToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerInitializationInProgressStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string ISCControllerIPAddressHelpKeyword {
            get {
                return ResourceManager.GetString("ISCControllerIPAddressHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ISCControllerIPAddressHelpText {
            get {
                return ResourceManager.GetString("ISCControllerIPAddressHelpText", resourceCulture);
            }
        }
        
        internal static string ISCControllerIPAddressToolTipText {
            get {
                return ResourceManager.GetString("ISCControllerIPAddressToolTipText", resourceCulture);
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
    }
}
