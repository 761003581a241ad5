namespace LanneDex.CrossFire.Common.Objects.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to Outputs.
        /// </summary>
        internal static string IscDownloadTasks_Outputs {
            get {
                return ResourceManager.GetString("IscDownloadTasks_Outputs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Schedules.
        /// </summary>
        internal static string IscDownloadTasks_Schedules {
            get {
                return ResourceManager.GetString("IscDownloadTasks_Schedules", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        internal static string IscDownloadTasks_Unknown {
            get {
                return ResourceManager.GetString("IscDownloadTasks_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Empty.
        /// </summary>
        internal static string ISCEventQueueStatus_Empty {
            get {
                return ResourceManager.GetString("ISCEventQueueStatus_Empty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failure.
        /// </summary>
        internal static string ISCEventQueueStatus_Failure {
            get {
                return ResourceManager.GetString("ISCEventQueueStatus_Failure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Near Full.
        /// </summary>
        internal static string ISCEventQueueStatus_NearFull {
            get {
                return ResourceManager.GetString("ISCEventQueueStatus_NearFull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not Empty.
        /// </summary>
        internal static string ISCEventQueueStatus_NotEmpty {
            get {
                return ResourceManager.GetString("ISCEventQueueStatus_NotEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overflow.
        /// </summary>
        internal static string ISCEventQueueStatus_Overflow {
            get {
                return ResourceManager.GetString("ISCEventQueueStatus_Overflow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        internal static string ISCEventQueueStatus_Unknown {
            get {
                return ResourceManager.GetString("ISCEventQueueStatus_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abnormal.
        /// </summary>
        internal static string ISCTamperStatus_Abnormal {
            get {
                return ResourceManager.GetString("ISCTamperStatus_Abnormal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Normal.
        /// </summary>
        internal static string ISCTamperStatus_Normal {
            get {
                return ResourceManager.GetString("ISCTamperStatus_Normal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        internal static string ISCTamperStatus_Unknown {
            get {
                return ResourceManager.GetString("ISCTamperStatus_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Track link mode doesn&apos;t allow initiating the following actions: %s .
        /// </summary>
        internal static string ISCTrackLinkModeActionsNotAllowed {
            get {
                return ResourceManager.GetString("ISCTrackLinkModeActionsNotAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dedicated.
        /// </summary>
        internal static string IsDedicated {
            get {
                return ResourceManager.GetString("IsDedicated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string IsDefaultPartition {
            get {
                return ResourceManager.GetString("IsDefaultPartition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit.
        /// </summary>
        internal static string IsEdit {
            get {
                return ResourceManager.GetString("IsEdit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exception.
        /// </summary>
        internal static string IsExceptionGroup {
            get {
                return ResourceManager.GetString("IsExceptionGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns a value indicating whether base group is exception group.
        /// </summary>
        internal static string IsExceptionGroupToolTipText {
            get {
                return ResourceManager.GetString("IsExceptionGroupToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exception Object.
        /// </summary>
        internal static string IsExceptionObject {
            get {
                return ResourceManager.GetString("IsExceptionObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string IsGlobalPartition {
            get {
                return ResourceManager.GetString("IsGlobalPartition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns a value indicating whether base object is global partition.
        /// </summary>
        internal static string IsGlobalPartitionToolTipText {
            get {
                return ResourceManager.GetString("IsGlobalPartitionToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute.
        /// </summary>
        internal static string IsGroupOrExceptionObjectType {
            get {
                return ResourceManager.GetString("IsGroupOrExceptionObjectType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns a value indicating whether object is Group or Exception Object.
        /// </summary>
        internal static string IsGroupOrExceptionObjectTypeToolTipText {
            get {
                return ResourceManager.GetString("IsGroupOrExceptionObjectTypeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monitoring Status.
        /// </summary>
        internal static string IsMonitoringActive {
            get {
                return ResourceManager.GetString("IsMonitoringActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Access.
        /// </summary>
        internal static string IsNoAccess {
            get {
                return ResourceManager.GetString("IsNoAccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Isolated.
        /// </summary>
        internal static string Isolated {
            get {
                return ResourceManager.GetString("Isolated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Read Only.
        /// </summary>
        internal static string IsReadOnly {
            get {
                return ResourceManager.GetString("IsReadOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yes.
        /// </summary>
        internal static string IsRecording {
            get {
                return ResourceManager.GetString("IsRecording", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Running.
        /// </summary>
        internal static string IsRunning {
            get {
                return ResourceManager.GetString("IsRunning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Issue Code.
        /// </summary>
        internal static string IssueCode {
            get {
                return ResourceManager.GetString("IssueCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System.
        /// </summary>
        internal static string IsSystemPrivilege {
            get {
                return ResourceManager.GetString("IsSystemPrivilege", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to iStar 16 Door Board.
        /// </summary>
        internal static string iStarBoardBoardTypeHelpKeyword {
            get {
                return ResourceManager.GetString("iStarBoardBoardTypeHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The type of iStar Board.
        /// </summary>
        internal static string iStarBoardBoardTypeHelpText {
            get {
                return ResourceManager.GetString("iStarBoardBoardTypeHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Board Type.
        /// </summary>
        internal static string iStarBoardBoardTypeToolTipText {
            get {
                return ResourceManager.GetString("iStarBoardBoardTypeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        internal static string iStarBoardDescription {
            get {
                return ResourceManager.GetString("iStarBoardDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Door Board.
        /// </summary>
        internal static string iStarBoardDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("iStarBoardDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The description of iSTAR board.
        /// </summary>
        internal static string iStarBoardDescriptionHelpText {
            get {
                return ResourceManager.GetString("iStarBoardDescriptionHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        internal static string iStarBoardDescriptionToolTipText {
            get {
                return ResourceManager.GetString("iStarBoardDescriptionToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Modified Time.
        /// </summary>
        internal static string iStarBoardLastModifiedTimeHelpKeyword {
            get {
                return ResourceManager.GetString("iStarBoardLastModifiedTimeHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The time this object was last modified.
        /// </summary>
        internal static string iStarBoardLastModifiedTimeHelpText {
            get {
                return ResourceManager.GetString("iStarBoardLastModifiedTimeHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns a value indicating last modification time of iSTAR board.
        /// </summary>
        internal static string iStarBoardLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("iStarBoardLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        internal static string iStarBoardNameHelpKeyword {
            get {
                return ResourceManager.GetString("iStarBoardNameHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The name of object.
        /// </summary>
        internal static string iStarBoardNameHelpText {
            get {
                return ResourceManager.GetString("iStarBoardNameHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        internal static string iStarBoardNameToolTipText {
            get {
                return ResourceManager.GetString("iStarBoardNameToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Slot.
        /// </summary>
        internal static string iStarBoardSlotIndexHelpKeyword {
            get {
                return ResourceManager.GetString("iStarBoardSlotIndexHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The slot that the board is plugged into.
        /// </summary>
        internal static string iStarBoardSlotIndexHelpText {
            get {
                return ResourceManager.GetString("iStarBoardSlotIndexHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Slot.
        /// </summary>
        internal static string iStarBoardSlotIndexToolTipText {
            get {
                return ResourceManager.GetString("iStarBoardSlotIndexToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid.
        /// </summary>
        internal static string iSTARBoardTypes_ACM8W {
            get {
                return ResourceManager.GetString("iSTARBoardTypes_ACM8W", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bi-Directional (RS-485).
        /// </summary>
        internal static string iSTARBoardTypes_BiDirectional {
            get {
                return ResourceManager.GetString("iSTARBoardTypes_BiDirectional", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bi-Directional Gateway (RS-485).
        /// </summary>
        internal static string iSTARBoardTypes_BiDirectionalGateway {
            get {
                return ResourceManager.GetString("iSTARBoardTypes_BiDirectionalGateway", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid.
        /// </summary>
        internal static string iSTARBoardTypes_GCMain {
            get {
                return ResourceManager.GetString("iSTARBoardTypes_GCMain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid.
        /// </summary>
        internal static string iSTARBoardTypes_I8 {
            get {
                return ResourceManager.GetString("iSTARBoardTypes_I8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Internal Set Top of Range.
        /// </summary>
        internal static string iSTARBoardTypes_MaximumBoardType {
            get {
                return ResourceManager.GetString("iSTARBoardTypes_MaximumBoardType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid.
        /// </summary>
        internal static string iSTARBoardTypes_PIM485 {
            get {
                return ResourceManager.GetString("iSTARBoardTypes_PIM485", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid.
        /// </summary>
        internal static string iSTARBoardTypes_ReaderModules {
            get {
                return ResourceManager.GetString("iSTARBoardTypes_ReaderModules", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid.
        /// </summary>
        internal static string iSTARBoardTypes_RO8 {
            get {
                return ResourceManager.GetString("iSTARBoardTypes_RO8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid.
        /// </summary>
        internal static string iSTARBoardTypes_Unknown {
            get {
                return ResourceManager.GetString("iSTARBoardTypes_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        internal static string iStarCommPath_Unknown {
            get {
                return ResourceManager.GetString("iStarCommPath_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Via Alt Master.
        /// </summary>
        internal static string iStarCommPath_ViaAlternateMaster {
            get {
                return ResourceManager.GetString("iStarCommPath_ViaAlternateMaster", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Via Master.
        /// </summary>
        internal static string iStarCommPath_ViaMaster {
            get {
                return ResourceManager.GetString("iStarCommPath_ViaMaster", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to None.
        /// </summary>
        internal static string iStarCommPath_ViaNone {
            get {
                return ResourceManager.GetString("iStarCommPath_ViaNone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Via Primary.
        /// </summary>
        internal static string iStarCommPath_ViaPrimary {
            get {
                return ResourceManager.GetString("iStarCommPath_ViaPrimary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Via Secondary.
        /// </summary>
        internal static string iStarCommPath_ViaSecondary {
            get {
                return ResourceManager.GetString("iStarCommPath_ViaSecondary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Smart Card File Down Load.
        /// </summary>
        internal static string iStarCommState_iStarCardDownload {
            get {
                return ResourceManager.GetString("iStarCommState_iStarCardDownload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Battery Low.
        /// </summary>
        internal static string iStarCommState_iStarCommBatteryLow {
            get {
                return ResourceManager.GetString("iStarCommState_iStarCommBatteryLow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Communications is Lost.
        /// </summary>
        internal static string iStarCommState_iStarCommLoss {
            get {
                return ResourceManager.GetString("iStarCommState_iStarCommLoss", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Normal.
        /// </summary>
        internal static string iStarCommState_iStarCommNormal {
            get {
                return ResourceManager.GetString("iStarCommState_iStarCommNormal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password Fail.
        /// </summary>
        internal static string iStarCommState_iStarCommPasswordFail {
            get {
                return ResourceManager.GetString("iStarCommState_iStarCommPasswordFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Power Failure.
        /// </summary>
        internal static string iStarCommState_iStarCOmmPowerFail {
            get {
                return ResourceManager.GetString("iStarCommState_iStarCOmmPowerFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tamper.
        /// </summary>
        internal static string iStarCommState_iStarCommTamper {
            get {
                return ResourceManager.GetString("iStarCommState_iStarCommTamper", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Firmware File Down Load.
        /// </summary>
        internal static string iStarCommState_iStarFirmwareDownload {
            get {
                return ResourceManager.GetString("iStarCommState_iStarFirmwareDownload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        internal static string iStarCommState_Unknown {
            get {
                return ResourceManager.GetString("iStarCommState_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connected.
        /// </summary>
        internal static string iStarConnType_iStarConnConnected {
            get {
                return ResourceManager.GetString("iStarConnType_iStarConnConnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dialing.
        /// </summary>
        internal static string iStarConnType_iStarConnDialing {
            get {
                return ResourceManager.GetString("iStarConnType_iStarConnDialing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dial-Up.
        /// </summary>
        internal static string iStarConnType_iStarConnDialup {
            get {
                return ResourceManager.GetString("iStarConnType_iStarConnDialup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Direct-Connect.
        /// </summary>
        internal static string iStarConnType_iStarConnDirect {
            get {
                return ResourceManager.GetString("iStarConnType_iStarConnDirect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disconnected.
        /// </summary>
        internal static string iStarConnType_iStarConnDisconnected {
            get {
                return ResourceManager.GetString("iStarConnType_iStarConnDisconnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Normal.
        /// </summary>
        internal static string iStarConnType_iStarConnNormal {
            get {
                return ResourceManager.GetString("iStarConnType_iStarConnNormal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        internal static string iStarConnType_Unknown {
            get {
                return ResourceManager.GetString("iStarConnType_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatic File Down Load.
        /// </summary>
        internal static string iStarControllerAutomaticDownloadFlagHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerAutomaticDownloadFlagHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are two modes of automatically sending data to the controller: Normal and Connect on Change. This option is only available with iSTAR Ultra or Edge Controllers. For more information, refer to the iSTAR Technical Support Guide..
        /// </summary>
        internal static string iStarControllerAutomaticDownloadFlagHelpText {
            get {
                return ResourceManager.GetString("iStarControllerAutomaticDownloadFlagHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File.
        /// </summary>
        internal static string iStarControllerAutomaticDownloadFlagToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerAutomaticDownloadFlagToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database RAM Size.
        /// </summary>
        internal static string iStarControllerAvailableDatabaseRAMSizeStatusHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerAvailableDatabaseRAMSizeStatusHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status of available database RAM size is only valid for Edge controllers.  No values are available for iStar Edge and Ultra controllers..
        /// </summary>
        internal static string iStarControllerAvailableDatabaseRAMSizeStatusHelpText {
            get {
                return ResourceManager.GetString("iStarControllerAvailableDatabaseRAMSizeStatusHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database Ram Size.
        /// </summary>
        internal static string iStarControllerAvailableDatabaseRAMSizeStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerAvailableDatabaseRAMSizeStatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Program RAM Size.
        /// </summary>
        internal static string iStarControllerAvailableProgramRAMSizeStatusHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerAvailableProgramRAMSizeStatusHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status of available program RAM size is only valid for Edge controllers.  No values are available for iStar Edge and Ultra controllers..
        /// </summary>
        internal static string iStarControllerAvailableProgramRAMSizeStatusHelpText {
            get {
                return ResourceManager.GetString("iStarControllerAvailableProgramRAMSizeStatusHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Program RAM Size.
        /// </summary>
        internal static string iStarControllerAvailableProgramRAMSizeStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerAvailableProgramRAMSizeStatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Available RAM Size.
        /// </summary>
        internal static string iStarControllerAvailableRAMSizeStatusHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerAvailableRAMSizeStatusHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status of available RAM size is only valid for Edge controllers.  No values are available for iStar Edge and Ultra controllers..
        /// </summary>
        internal static string iStarControllerAvailableRAMSizeStatusHelpText {
            get {
                return ResourceManager.GetString("iStarControllerAvailableRAMSizeStatusHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ram Size.
        /// </summary>
        internal static string iStarControllerAvailableRAMSizeStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerAvailableRAMSizeStatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Baud Rate.
        /// </summary>
        internal static string iStarControllerBaudrateHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerBaudrateHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The configured communication speed. Click the drop-down arrow and select the new baud rate..
        /// </summary>
        internal static string iStarControllerBaudrateHelpText {
            get {
                return ResourceManager.GetString("iStarControllerBaudrateHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Baud Rate.
        /// </summary>
        internal static string iStarControllerBaudrateToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerBaudrateToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Board States.
        /// </summary>
        internal static string iStarControllerBoardsStateStatusHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerBoardsStateStatusHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A list of all boards and their status.
        /// </summary>
        internal static string iStarControllerBoardsStateStatusHelpText {
            get {
                return ResourceManager.GetString("iStarControllerBoardsStateStatusHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Board States.
        /// </summary>
        internal static string iStarControllerBoardsStateStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerBoardsStateStatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Communications Path.
        /// </summary>
        internal static string iStarControllerCommunicationsPathStatusHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerCommunicationsPathStatusHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Identifies which controller is communicating with the host..
        /// </summary>
        internal static string iStarControllerCommunicationsPathStatusHelpText {
            get {
                return ResourceManager.GetString("iStarControllerCommunicationsPathStatusHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Communication Path.
        /// </summary>
        internal static string iStarControllerCommunicationsPathStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerCommunicationsPathStatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Controller Communication State.
        /// </summary>
        internal static string iStarControllerCommunicationStateStatusHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerCommunicationStateStatusHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Review for conditions that may need your attention. This shows the current state of the connected iSTAR controller..
        /// </summary>
        internal static string iStarControllerCommunicationStateStatusHelpText {
            get {
                return ResourceManager.GetString("iStarControllerCommunicationStateStatusHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device Communication State.
        /// </summary>
        internal static string iStarControllerCommunicationStateStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerCommunicationStateStatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection Method.
        /// </summary>
        internal static string iStarControllerConnectionPathStatusHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerConnectionPathStatusHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shows which port and connection type (dial-up or direct) the controller is using to communicate with the host..
        /// </summary>
        internal static string iStarControllerConnectionPathStatusHelpText {
            get {
                return ResourceManager.GetString("iStarControllerConnectionPathStatusHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection Method.
        /// </summary>
        internal static string iStarControllerConnectionPathStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerConnectionPathStatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Controller Download Time.
        /// </summary>
        internal static string iStarControllerControllerDownloadTimeHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerControllerDownloadTimeHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time when controller should be checked for data changes (card data and firmware updates). This only applies to Edge and Ultra controllers..
        /// </summary>
        internal static string iStarControllerControllerDownloadTimeHelpText {
            get {
                return ResourceManager.GetString("iStarControllerControllerDownloadTimeHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download Time.
        /// </summary>
        internal static string iStarControllerControllerDownloadTimeToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerControllerDownloadTimeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized help keyword for the controller type.
        /// </summary>
        internal static string iStarControllerControllerTypeHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerControllerTypeHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The type of iStar controller..
        /// </summary>
        internal static string iStarControllerControllerTypeHelpText {
            get {
                return ResourceManager.GetString("iStarControllerControllerTypeHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Controller Type.
        /// </summary>
        internal static string iStarControllerControllerTypeStatusHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerControllerTypeStatusHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The type of iStar controller..
        /// </summary>
        internal static string iStarControllerControllerTypeStatusHelpText {
            get {
                return ResourceManager.GetString("iStarControllerControllerTypeStatusHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Controller Type.
        /// </summary>
        internal static string iStarControllerControllerTypeStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerControllerTypeStatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Controller Type.
        /// </summary>
        internal static string iStarControllerControllerTypeToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerControllerTypeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Personal Records Count.
        /// </summary>
        internal static string iStarControllerCurrentPersonalRecordsStatusHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerCurrentPersonalRecordsStatusHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Identifies the current number of personal record stored on the iSTAR controller. This only applies to Ultra controllers..
        /// </summary>
        internal static string iStarControllerCurrentPersonalRecordsStatusHelpText {
            get {
                return ResourceManager.GetString("iStarControllerCurrentPersonalRecordsStatusHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Personal Records Count.
        /// </summary>
        internal static string iStarControllerCurrentPersonalRecordsStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerCurrentPersonalRecordsStatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database RAM Size.
        /// </summary>
        internal static string iStarControllerDatabaseRAMSizeStatusHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerDatabaseRAMSizeStatusHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status of database RAM size is only valid for Edge controllers.  No values are available for iStar Edge and Ultra controllers..
        /// </summary>
        internal static string iStarControllerDatabaseRAMSizeStatusHelpText {
            get {
                return ResourceManager.GetString("iStarControllerDatabaseRAMSizeStatusHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database Ram Size.
        /// </summary>
        internal static string iStarControllerDatabaseRAMSizeStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerDatabaseRAMSizeStatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        internal static string iStarControllerDescription {
            get {
                return ResourceManager.GetString("iStarControllerDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device Description.
        /// </summary>
        internal static string iStarControllerDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A brief description of the controller..
        /// </summary>
        internal static string iStarControllerDescriptionHelpText {
            get {
                return ResourceManager.GetString("iStarControllerDescriptionHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device Description.
        /// </summary>
        internal static string iStarControllerDescriptionToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerDescriptionToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to iStar Type.
        /// </summary>
        internal static string iStarControllerDeviceTypeHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerDeviceTypeHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Identifies the type of iStar controller being used. Host Access Software is able to distinguish between ISC 150/300 (SL Classic or Edge) and ISC 1000 (Ultra).
        /// </summary>
        internal static string iStarControllerDeviceTypeHelpText {
            get {
                return ResourceManager.GetString("iStarControllerDeviceTypeHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device Type.
        /// </summary>
        internal static string iStarControllerDeviceTypeToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerDeviceTypeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enabled.
        /// </summary>
        internal static string iStarControllerEnabledHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerEnabledHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If selected, all boards starting with the controller bus will attempt to communicate with the host..
        /// </summary>
        internal static string iStarControllerEnabledHelpText {
            get {
                return ResourceManager.GetString("iStarControllerEnabledHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device Enabled.
        /// </summary>
        internal static string iStarControllerEnabledToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerEnabledToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Firmware Version.
        /// </summary>
        internal static string iStarControllerFirmwareVersionStatusHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerFirmwareVersionStatusHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Identifies the firmware version of the connected iSTAR controller. This should only be changed on a test system..
        /// </summary>
        internal static string iStarControllerFirmwareVersionStatusHelpText {
            get {
                return ResourceManager.GetString("iStarControllerFirmwareVersionStatusHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Controller Firmware Version.
        /// </summary>
        internal static string iStarControllerFirmwareVersionStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerFirmwareVersionStatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IP Address.
        /// </summary>
        internal static string iStarControllerIPAddressHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerIPAddressHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This is the IP address of the controller. Web or HAS controllers have control over the IP address of the controller..
        /// </summary>
        internal static string iStarControllerIPAddressHelpText {
            get {
                return ResourceManager.GetString("iStarControllerIPAddressHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IP Address Assignment.
        /// </summary>
        internal static string iStarControllerIPAddressToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerIPAddressToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Modified Time.
        /// </summary>
        internal static string iStarControllerLastModifiedTimeHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerLastModifiedTimeHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The last time this object was changed in the iStar database..
        /// </summary>
        internal static string iStarControllerLastModifiedTimeHelpText {
            get {
                return ResourceManager.GetString("iStarControllerLastModifiedTimeHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Modified Time.
        /// </summary>
        internal static string iStarControllerLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MAC Address.
        /// </summary>
        internal static string iStarControllerMACAddressHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerMACAddressHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This is the unique hardware address of the controller. Web controllers have control over the address..
        /// </summary>
        internal static string iStarControllerMACAddressHelpText {
            get {
                return ResourceManager.GetString("iStarControllerMACAddressHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MAC Address.
        /// </summary>
        internal static string iStarControllerMACAddressToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerMACAddressToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        internal static string iStarControllerNameHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerNameHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The name of object.
        /// </summary>
        internal static string iStarControllerNameHelpText {
            get {
                return ResourceManager.GetString("iStarControllerNameHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        internal static string iStarControllerNameToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerNameToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Online Status.
        /// </summary>
        internal static string iStarControllerOnlineStatusHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerOnlineStatusHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shows the current status of the controller with respect to its ability to communicate with the host..
        /// </summary>
        internal static string iStarControllerOnlineStatusHelpText {
            get {
                return ResourceManager.GetString("iStarControllerOnlineStatusHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Controller Online Status.
        /// </summary>
        internal static string iStarControllerOnlineStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerOnlineStatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Panel Physical State.
        /// </summary>
        internal static string iStarControllerPanelStateStatusHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerPanelStateStatusHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shows the physical state of the controller..
        /// </summary>
        internal static string iStarControllerPanelStateStatusHelpText {
            get {
                return ResourceManager.GetString("iStarControllerPanelStateStatusHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Physical State.
        /// </summary>
        internal static string iStarControllerPanelStateStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerPanelStateStatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PCMCIA Installed.
        /// </summary>
        internal static string iStarControllerPCMCIAInstalledHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerPCMCIAInstalledHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select this option to activate the PCMCIA card for recording and viewing video. This option only applies to iSTAR Ultra and Edge controllers.  This feature is not supported in CrossFire..
        /// </summary>
        internal static string iStarControllerPCMCIAInstalledHelpText {
            get {
                return ResourceManager.GetString("iStarControllerPCMCIAInstalledHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PCMCIA Installed.
        /// </summary>
        internal static string iStarControllerPCMCIAInstalledToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerPCMCIAInstalledToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PCMCIA IP Address.
        /// </summary>
        internal static string iStarControllerPCMCIAIPAddressHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerPCMCIAIPAddressHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to By default this is the IP address used by the PCMCIA, but can be edited. This option only applies to iSTAR Ultra and Edge controllers..
        /// </summary>
        internal static string iStarControllerPCMCIAIPAddressHelpText {
            get {
                return ResourceManager.GetString("iStarControllerPCMCIAIPAddressHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PCMCIA IP Address.
        /// </summary>
        internal static string iStarControllerPCMCIAIPAddressToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerPCMCIAIPAddressToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PCMCIA Use DHCP.
        /// </summary>
        internal static string iStarControllerPCMCIAUseDHCPHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerPCMCIAUseDHCPHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select this option to use DHCP to automatically obtain and IP Address for the PCMCIA installed in the controller. This option only applies for iSTAR Ultra and Edge controller. Cameras must be statically assigned IP address. .
        /// </summary>
        internal static string iStarControllerPCMCIAUseDHCPHelpText {
            get {
                return ResourceManager.GetString("iStarControllerPCMCIAUseDHCPHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PCMCIA Use DHCP.
        /// </summary>
        internal static string iStarControllerPCMCIAUseDHCPToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerPCMCIAUseDHCPToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Primary Ethernet.
        /// </summary>
        internal static string iStarControllerPrimaryEthernetHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerPrimaryEthernetHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If selected, it allows the iSTAR controller to communicate via a network for Web or HAS controllers. This would display &quot;Ethernet&quot; in the Controllers view..
        /// </summary>
        internal static string iStarControllerPrimaryEthernetHelpText {
            get {
                return ResourceManager.GetString("iStarControllerPrimaryEthernetHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Primary Ethernet.
        /// </summary>
        internal static string iStarControllerPrimaryEthernetToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerPrimaryEthernetToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Program RAM Size.
        /// </summary>
        internal static string iStarControllerProgramRAMSizeStatusHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerProgramRAMSizeStatusHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status of program RAM size is only valid for Edge controllers.  No values are available for iStar Edge and Ultra controllers..
        /// </summary>
        internal static string iStarControllerProgramRAMSizeStatusHelpText {
            get {
                return ResourceManager.GetString("iStarControllerProgramRAMSizeStatusHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Program RAM Size.
        /// </summary>
        internal static string iStarControllerProgramRAMSizeStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerProgramRAMSizeStatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RAM Size.
        /// </summary>
        internal static string iStarControllerRAMSizeStatusHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerRAMSizeStatusHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status of RAM size is only valid for Edge controllers.  No values are available for iStar Edge and Ultra controllers..
        /// </summary>
        internal static string iStarControllerRAMSizeStatusHelpText {
            get {
                return ResourceManager.GetString("iStarControllerRAMSizeStatusHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ram Size.
        /// </summary>
        internal static string iStarControllerRAMSizeStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerRAMSizeStatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Host Port.
        /// </summary>
        internal static string iStarControllerTCPPortHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerTCPPortHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This is the TCIP Port where the iSTAR controller will attempt to connect. This only applies to Web and HAS controllers..
        /// </summary>
        internal static string iStarControllerTCPPortHelpText {
            get {
                return ResourceManager.GetString("iStarControllerTCPPortHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Host Port.
        /// </summary>
        internal static string iStarControllerTCPPortToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerTCPPortToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to /com2.
        /// </summary>
        internal static string iStarControllerType_iStarAlternate {
            get {
                return ResourceManager.GetString("iStarControllerType_iStarAlternate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VNC.
        /// </summary>
        internal static string iStarControllerType_iStarAltHost {
            get {
                return ResourceManager.GetString("iStarControllerType_iStarAltHost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HAS.
        /// </summary>
        internal static string iStarControllerType_iStarHost {
            get {
                return ResourceManager.GetString("iStarControllerType_iStarHost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Card Emulator.
        /// </summary>
        internal static string iStarControllerType_iStarHostRelayAgent {
            get {
                return ResourceManager.GetString("iStarControllerType_iStarHostRelayAgent", resourceCulture);
            }
        }
    }
}
