namespace LanneDex.NextGen.Client.ClientComponents.Properties {
    public partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ISCModeClosedTooltip {
            get {
                return ResourceManager.GetString("ISCModeClosedTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ISCModeOpenTooltip {
            get {
                return ResourceManager.GetString("ISCModeOpenTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ISCPulseDurationLabel {
            get {
                return ResourceManager.GetString("ISCPulseDurationLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon ISCReader {
            get {
                object obj = ResourceManager.GetObject("ISCReader", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ISCReverseReadBadTooltip {
            get {
                return ResourceManager.GetString("ISCReverseReadBadTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ISCReverseReadDuressTooltip {
            get {
                return ResourceManager.GetString("ISCReverseReadDuressTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ISCReverseReadIgnoreTooltip {
            get {
                return ResourceManager.GetString("ISCReverseReadIgnoreTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ISCReverseReadUseTooltip {
            get {
                return ResourceManager.GetString("ISCReverseReadUseTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ISCTimeoutWhenBothUsedTooltip {
            get {
                return ResourceManager.GetString("ISCTimeoutWhenBothUsedTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ISCUseDuressTooltip {
            get {
                return ResourceManager.GetString("ISCUseDuressTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon IStar {
            get {
                object obj = ResourceManager.GetObject("IStar", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap iSTAR_Cluster_Normal {
            get {
                object obj = ResourceManager.GetObject("iSTAR_Cluster_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ISTAR_CONTROLLER_COM_PORT_PROTOCOL_APERIO {
            get {
                return ResourceManager.GetString("ISTAR_CONTROLLER_COM_PORT_PROTOCOL_APERIO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ISTAR_CONTROLLER_COM_PORT_PROTOCOL_RM {
            get {
                return ResourceManager.GetString("ISTAR_CONTROLLER_COM_PORT_PROTOCOL_RM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ISTAR_CONTROLLER_COM_PORT_PROTOCOL_SCHLAGE_WIRELESS {
            get {
                return ResourceManager.GetString("ISTAR_CONTROLLER_COM_PORT_PROTOCOL_SCHLAGE_WIRELESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string IStarACMBoardExecutor {
            get {
                return ResourceManager.GetString("IStarACMBoardExecutor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string iSTARAltMasterController {
            get {
                return ResourceManager.GetString("iSTARAltMasterController", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap iStarAperioReader_Comm_Fail {
            get {
                object obj = ResourceManager.GetObject("iStarAperioReader_Comm_Fail", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap iStarAperioReader_KeyCylinderOverride {
            get {
                object obj = ResourceManager.GetObject("iStarAperioReader_KeyCylinderOverride", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap iStarAperioReader_LockStateJammed {
            get {
                object obj = ResourceManager.GetObject("iStarAperioReader_LockStateJammed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap iStarAperioReader_LockStateLocked {
            get {
                object obj = ResourceManager.GetObject("iStarAperioReader_LockStateLocked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap iStarAperioReader_LockStateSecured {
            get {
                object obj = ResourceManager.GetObject("iStarAperioReader_LockStateSecured", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap iStarAperioReader_Low_Battery {
            get {
                object obj = ResourceManager.GetObject("iStarAperioReader_Low_Battery", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap iStarAperioReader_Tamper {
            get {
                object obj = ResourceManager.GetObject("iStarAperioReader_Tamper", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon IStarBoard {
            get {
                object obj = ResourceManager.GetObject("IStarBoard", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string iSTARBoardEditControlDeviceName {
            get {
                return ResourceManager.GetString("iSTARBoardEditControlDeviceName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string iStarBoardMaintenanceModeToolTipText {
            get {
                return ResourceManager.GetString("iStarBoardMaintenanceModeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ISTARButtonActivationTimeTooltip {
            get {
                return ResourceManager.GetString("ISTARButtonActivationTimeTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string iStarCardandPinRequiredTooltip {
            get {
                return ResourceManager.GetString("iStarCardandPinRequiredTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string iStarCategory {
            get {
                return ResourceManager.GetString("iStarCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string iSTARClusterInfo {
            get {
                return ResourceManager.GetString("iSTARClusterInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string IStarCommMethod1stTooltip {
            get {
                return ResourceManager.GetString("IStarCommMethod1stTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string IStarCommMethod2ndTooltip {
            get {
                return ResourceManager.GetString("IStarCommMethod2ndTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string IStarConnectAttempt1stTooltip {
            get {
                return ResourceManager.GetString("IStarConnectAttempt1stTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string IStarConnectAttempt2ndTooltip {
            get {
                return ResourceManager.GetString("IStarConnectAttempt2ndTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string IstarControllerEventOnly {
            get {
                return ResourceManager.GetString("IstarControllerEventOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string iStarControllerMaintenanceModeToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerMaintenanceModeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap iSTARDatabaseBackup {
            get {
                object obj = ResourceManager.GetObject("iSTARDatabaseBackup", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string IStarDeclareFail1stTooltip {
            get {
                return ResourceManager.GetString("IStarDeclareFail1stTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string IStarDeclareFail2ndTooltip {
            get {
                return ResourceManager.GetString("IStarDeclareFail2ndTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string iStarDisableTimeoutTooltip {
            get {
                return ResourceManager.GetString("iStarDisableTimeoutTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon IStarDoor {
            get {
                object obj = ResourceManager.GetObject("IStarDoor", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string iStarDoorBondSensorChangeTimeToolTip {
            get {
                return ResourceManager.GetString("iStarDoorBondSensorChangeTimeToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string iStarDoorCamSensorChangeTimeToolTip {
            get {
                return ResourceManager.GetString("iStarDoorCamSensorChangeTimeToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string iStarDoorCategory {
            get {
                return ResourceManager.GetString("iStarDoorCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string iStarDoorCrashBarChangeTimeToolTip {
            get {
                return ResourceManager.GetString("iStarDoorCrashBarChangeTimeToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string iStarDoorDSMSideAChangeTimeToolTip {
            get {
                return ResourceManager.GetString("iStarDoorDSMSideAChangeTimeToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string iStarDoorDSMSideBChangeTimeToolTip {
            get {
                return ResourceManager.GetString("iStarDoorDSMSideBChangeTimeToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string iStarDoorLatchBoltChangeTimeToolTip {
            get {
                return ResourceManager.GetString("iStarDoorLatchBoltChangeTimeToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string iStarDoorRTEChangeTimeToolTip {
            get {
                return ResourceManager.GetString("iStarDoorRTEChangeTimeToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string iStarEnterCardNumberTooltip {
            get {
                return ResourceManager.GetString("iStarEnterCardNumberTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string IStarFailAttempt1stTooltip {
            get {
                return ResourceManager.GetString("IStarFailAttempt1stTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string IStarFailAttempt2ndTooltip {
            get {
                return ResourceManager.GetString("IStarFailAttempt2ndTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string IStarFailTestHourTooltip {
            get {
                return ResourceManager.GetString("IStarFailTestHourTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string IStarFailTestMinsTooltip {
            get {
                return ResourceManager.GetString("IStarFailTestMinsTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string IStarFailTestSecsTooltip {
            get {
                return ResourceManager.GetString("IStarFailTestSecsTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string IstarHostEventOnly {
            get {
                return ResourceManager.GetString("IstarHostEventOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon IStarInput {
            get {
                object obj = ResourceManager.GetObject("IStarInput", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon IStarInputBoard {
            get {
                object obj = ResourceManager.GetObject("IStarInputBoard", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string IStarInputBoardExecutor {
            get {
                return ResourceManager.GetString("IStarInputBoardExecutor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap iStarIntrusionZone {
            get {
                object obj = ResourceManager.GetObject("iStarIntrusionZone", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon iStarIntrusionZoneIcon {
            get {
                object obj = ResourceManager.GetObject("iStarIntrusionZoneIcon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string iSTARMasterController {
            get {
                return ResourceManager.GetString("iSTARMasterController", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string iStarMaxButtonActivationTime {
            get {
                return ResourceManager.GetString("iStarMaxButtonActivationTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string iStarMaxHolidayList {
            get {
                return ResourceManager.GetString("iStarMaxHolidayList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string IStarMaxUnackMsgTooltip {
            get {
                return ResourceManager.GetString("IStarMaxUnackMsgTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ISTARMultiInputMoodTooltip {
            get {
                return ResourceManager.GetString("ISTARMultiInputMoodTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string IStarNamedChildNameFormat {
            get {
                return ResourceManager.GetString("IStarNamedChildNameFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string iSTARNoClusterInfo {
            get {
                return ResourceManager.GetString("iSTARNoClusterInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ISTARNoInputMoodTooltip {
            get {
                return ResourceManager.GetString("ISTARNoInputMoodTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string IstarOfflineOnly {
            get {
                return ResourceManager.GetString("IstarOfflineOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ISTAROneInputMoodTooltip {
            get {
                return ResourceManager.GetString("ISTAROneInputMoodTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon IStarOutputBoard {
            get {
                object obj = ResourceManager.GetObject("IStarOutputBoard", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string IStarOutputBoardExecutor {
            get {
                return ResourceManager.GetString("IStarOutputBoardExecutor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap iStarPIM485Reader {
            get {
                object obj = ResourceManager.GetObject("iStarPIM485Reader", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap iStarPIM485Reader_Comm_Fail {
            get {
                object obj = ResourceManager.GetObject("iStarPIM485Reader_Comm_Fail", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap iStarPIM485Reader_Low_Battery {
            get {
                object obj = ResourceManager.GetObject("iStarPIM485Reader_Low_Battery", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap iStarPIM485Reader_ManualLockOverride {
            get {
                object obj = ResourceManager.GetObject("iStarPIM485Reader_ManualLockOverride", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap iStarPIM485Reader_Motor_Stall {
            get {
                object obj = ResourceManager.GetObject("iStarPIM485Reader_Motor_Stall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap iStarPIM485Reader_Normal {
            get {
                object obj = ResourceManager.GetObject("iStarPIM485Reader_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap iStarPIM485Reader_PIM_Tamper {
            get {
                object obj = ResourceManager.GetObject("iStarPIM485Reader_PIM_Tamper", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap iStarPIM485Reader_PushButton {
            get {
                object obj = ResourceManager.GetObject("iStarPIM485Reader_PushButton", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap iStarPIM485Reader_Tampered {
            get {
                object obj = ResourceManager.GetObject("iStarPIM485Reader_Tampered", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap iStarPIM485Reader_Unknown {
            get {
                object obj = ResourceManager.GetObject("iStarPIM485Reader_Unknown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon iStarPIM485ReaderIcon {
            get {
                object obj = ResourceManager.GetObject("iStarPIM485ReaderIcon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon iStarPIMBoard {
            get {
                object obj = ResourceManager.GetObject("iStarPIMBoard", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string iStarPinNotRequiredTooltip {
            get {
                return ResourceManager.GetString("iStarPinNotRequiredTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string iStarPinOnlyTooltip {
            get {
                return ResourceManager.GetString("iStarPinOnlyTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string IStarPrimaryTooltip {
            get {
                return ResourceManager.GetString("IStarPrimaryTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon IStarReader {
            get {
                object obj = ResourceManager.GetObject("IStarReader", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ISTARReaderTooltip {
            get {
                return ResourceManager.GetString("ISTARReaderTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string IStarReconnect1stTooltip {
            get {
                return ResourceManager.GetString("IStarReconnect1stTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string IStarReconnect2ndTooltip {
            get {
                return ResourceManager.GetString("IStarReconnect2ndTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string iStarScheduleTooltip {
            get {
                return ResourceManager.GetString("iStarScheduleTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string IStarSecondaryTooltip {
            get {
                return ResourceManager.GetString("IStarSecondaryTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string IstarSingleEventOnly {
            get {
                return ResourceManager.GetString("IstarSingleEventOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ISTARSingleInputTooltip {
            get {
                return ResourceManager.GetString("ISTARSingleInputTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string IStarTestHoursTooltip {
            get {
                return ResourceManager.GetString("IStarTestHoursTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon iStarUltraIP_ACMboard {
            get {
                object obj = ResourceManager.GetObject("iStarUltraIP_ACMboard", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string IStarUltraIPACMMaintenanceModeToolTipText {
            get {
                return ResourceManager.GetString("IStarUltraIPACMMaintenanceModeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string iStarUseDuressTooltip {
            get {
                return ResourceManager.GetString("iStarUseDuressTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string iSTARVideoMacAddressToolTip {
            get {
                return ResourceManager.GetString("iSTARVideoMacAddressToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ItemLabel_Customized {
            get {
                return ResourceManager.GetString("ItemLabel_Customized", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ItemLabel_NotSelected {
            get {
                return ResourceManager.GetString("ItemLabel_NotSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ItemLabel_Selected {
            get {
                return ResourceManager.GetString("ItemLabel_Selected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ItemsRemovedFromTree {
            get {
                return ResourceManager.GetString("ItemsRemovedFromTree", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string JohnSmith {
            get {
                return ResourceManager.GetString("JohnSmith", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon journal {
            get {
                object obj = ResourceManager.GetObject("journal", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string JournalLogCardHolderAdmitOptions_Duress {
            get {
                return ResourceManager.GetString("JournalLogCardHolderAdmitOptions_Duress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string JournalLogCardHolderAdmitOptions_Noticed {
            get {
                return ResourceManager.GetString("JournalLogCardHolderAdmitOptions_Noticed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string JournalLogCardHolderAdmitOptions_Unused {
            get {
                return ResourceManager.GetString("JournalLogCardHolderAdmitOptions_Unused", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string JournalLogCardHolderAdmitOptions_Used {
            get {
                return ResourceManager.GetString("JournalLogCardHolderAdmitOptions_Used", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string JournalLogSystemTool {
            get {
                return ResourceManager.GetString("JournalLogSystemTool", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap KepypadCommand {
            get {
                object obj = ResourceManager.GetObject("KepypadCommand", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon Keypad16 {
            get {
                object obj = ResourceManager.GetObject("Keypad16", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon KeypadBlue16 {
            get {
                object obj = ResourceManager.GetObject("KeypadBlue16", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string KeypadCommand_Disable {
            get {
                return ResourceManager.GetString("KeypadCommand_Disable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string KeypadCommand_LongCommandCode {
            get {
                return ResourceManager.GetString("KeypadCommand_LongCommandCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string KeypadCommand_LongPrompt1 {
            get {
                return ResourceManager.GetString("KeypadCommand_LongPrompt1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string KeypadCommand_LongPrompt2 {
            get {
                return ResourceManager.GetString("KeypadCommand_LongPrompt2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string KeypadCommand_NoCluster {
            get {
                return ResourceManager.GetString("KeypadCommand_NoCluster", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string KeypadCommand_NoCommandCode {
            get {
                return ResourceManager.GetString("KeypadCommand_NoCommandCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string KeypadCommand_NoDoorGroup {
            get {
                return ResourceManager.GetString("KeypadCommand_NoDoorGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string KeypadCommand_NoEvent {
            get {
                return ResourceManager.GetString("KeypadCommand_NoEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string KeypadCommand_NoPersonGroup {
            get {
                return ResourceManager.GetString("KeypadCommand_NoPersonGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string KeypadCommand_NotDefined {
            get {
                return ResourceManager.GetString("KeypadCommand_NotDefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string KeypadCommand_NoValidation {
            get {
                return ResourceManager.GetString("KeypadCommand_NoValidation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string KeypadCommand_PromptMustBe0 {
            get {
                return ResourceManager.GetString("KeypadCommand_PromptMustBe0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string KeypadCommandCauseList {
            get {
                return ResourceManager.GetString("KeypadCommandCauseList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap KeypadCommandDisabled {
            get {
                object obj = ResourceManager.GetObject("KeypadCommandDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string KeypadCommandEmpty {
            get {
                return ResourceManager.GetString("KeypadCommandEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap KeypadCommandEnabled {
            get {
                object obj = ResourceManager.GetObject("KeypadCommandEnabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon KeypadCommandIcon {
            get {
                object obj = ResourceManager.GetObject("KeypadCommandIcon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string KeypadCommandMaintenanceModeToolTipText {
            get {
                return ResourceManager.GetString("KeypadCommandMaintenanceModeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string KeyPadCommandPriority_Critical {
            get {
                return ResourceManager.GetString("KeyPadCommandPriority_Critical", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string KeyPadCommandPriority_High {
            get {
                return ResourceManager.GetString("KeyPadCommandPriority_High", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string KeyPadCommandPriority_Low {
            get {
                return ResourceManager.GetString("KeyPadCommandPriority_Low", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string KeyPadCommandPriority_Medium {
            get {
                return ResourceManager.GetString("KeyPadCommandPriority_Medium", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string KeyPadCommandPriority_MediumHigh {
            get {
                return ResourceManager.GetString("KeyPadCommandPriority_MediumHigh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string KeyPadCommandPriority_MediumLow {
            get {
                return ResourceManager.GetString("KeyPadCommandPriority_MediumLow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string KeyPadCommandPriority_VeryHigh {
            get {
                return ResourceManager.GetString("KeyPadCommandPriority_VeryHigh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string KeyPadCommandPriority_VeryLow {
            get {
                return ResourceManager.GetString("KeyPadCommandPriority_VeryLow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string KeypadCommandValidationTooltip {
            get {
                return ResourceManager.GetString("KeypadCommandValidationTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon KeypadGreen16 {
            get {
                object obj = ResourceManager.GetObject("KeypadGreen16", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string KeyPadPriorityComboBoxToolTip {
            get {
                return ResourceManager.GetString("KeyPadPriorityComboBoxToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string KGIUpdateNotAllowed {
            get {
                return ResourceManager.GetString("KGIUpdateNotAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LabStatusError {
            get {
                return ResourceManager.GetString("LabStatusError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LabStatusErrorDups {
            get {
                return ResourceManager.GetString("LabStatusErrorDups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string labStatusInvalidFields {
            get {
                return ResourceManager.GetString("labStatusInvalidFields", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string labStatusValChuids {
            get {
                return ResourceManager.GetString("labStatusValChuids", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LastNameMissing {
            get {
                return ResourceManager.GetString("LastNameMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LastProgramDate {
            get {
                return ResourceManager.GetString("LastProgramDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LICENCE_MODEL_DEMO {
            get {
                return ResourceManager.GetString("LICENCE_MODEL_DEMO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon License {
            get {
                object obj = ResourceManager.GetObject("License", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LICENSE_BADGING_STATION_TAMPER {
            get {
                return ResourceManager.GetString("LICENSE_BADGING_STATION_TAMPER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LICENSE_BadKeyCodeEntered {
            get {
                return ResourceManager.GetString("LICENSE_BadKeyCodeEntered", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LICENSE_CHECK_UNABLE_TO_GET_DB_OBJECT {
            get {
                return ResourceManager.GetString("LICENSE_CHECK_UNABLE_TO_GET_DB_OBJECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LICENSE_KEY_BAD {
            get {
                return ResourceManager.GetString("LICENSE_KEY_BAD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LICENSE_KEY_GOOD {
            get {
                return ResourceManager.GetString("LICENSE_KEY_GOOD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LICENSE_MODEL_0 {
            get {
                return ResourceManager.GetString("LICENSE_MODEL_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LICENSE_MODEL_A {
            get {
                return ResourceManager.GetString("LICENSE_MODEL_A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LICENSE_MODEL_B {
            get {
                return ResourceManager.GetString("LICENSE_MODEL_B", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LICENSE_MODEL_C {
            get {
                return ResourceManager.GetString("LICENSE_MODEL_C", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LICENSE_MODEL_CCURE9Z {
            get {
                return ResourceManager.GetString("LICENSE_MODEL_CCURE9Z", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LICENSE_MODEL_D {
            get {
                return ResourceManager.GetString("LICENSE_MODEL_D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LICENSE_MODEL_E {
            get {
                return ResourceManager.GetString("LICENSE_MODEL_E", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LICENSE_MODEL_F {
            get {
                return ResourceManager.GetString("LICENSE_MODEL_F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LICENSE_NAME {
            get {
                return ResourceManager.GetString("LICENSE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LICENSE_NO_DSO {
            get {
                return ResourceManager.GetString("LICENSE_NO_DSO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LICENSE_SIMULTANEOUS_BADGING_STATIONS {
            get {
                return ResourceManager.GetString("LICENSE_SIMULTANEOUS_BADGING_STATIONS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LICENSE_SIMULTANEOUS_BADGING_STATIONS_CAPTION {
            get {
                return ResourceManager.GetString("LICENSE_SIMULTANEOUS_BADGING_STATIONS_CAPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LICENSE_SIMULTANEOUS_BADGING_STATIONS_IDSCAN {
            get {
                return ResourceManager.GetString("LICENSE_SIMULTANEOUS_BADGING_STATIONS_IDSCAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LicenseDisplayName {
            get {
                return ResourceManager.GetString("LicenseDisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string Live {
            get {
                return ResourceManager.GetString("Live", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LivePortOutOfRange {
            get {
                return ResourceManager.GetString("LivePortOutOfRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LiveVideo {
            get {
                return ResourceManager.GetString("LiveVideo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LoadingCredentials {
            get {
                return ResourceManager.GetString("LoadingCredentials", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LoadingVideo {
            get {
                return ResourceManager.GetString("LoadingVideo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string Lock {
            get {
                return ResourceManager.GetString("Lock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LockedCauses {
            get {
                return ResourceManager.GetString("LockedCauses", resourceCulture);
            }
        }
    }
}
