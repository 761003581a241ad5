namespace LanneDex.NextGen.Common.SecurityObjects.Properties
{
    internal partial class Resources
    {
        internal static string iStarDoorLastModifiedTimeToolTipText
        {
            get { return ResourceManager.GetString("iStarDoorLastModifiedTimeToolTipText", resourceCulture); }
        }

        internal static string iStarDoorLatchBoltChangeTimeToolTipText
        {
            get { return ResourceManager.GetString("iStarDoorLatchBoltChangeTimeToolTipText", resourceCulture); }
        }

        internal static string iStarDoorLockTamperAlarmsEnableStatusToolTipText
        {
            get { return ResourceManager.GetString("iStarDoorLockTamperAlarmsEnableStatusToolTipText", resourceCulture); }
        }

        internal static string iStarDoorLockTamperStatusToolTipText
        {
            get { return ResourceManager.GetString("iStarDoorLockTamperStatusToolTipText", resourceCulture); }
        }

        internal static string iStarDoorLockUnsecuredAlarmsEnableStatusToolTipText
        {
            get { return ResourceManager.GetString("iStarDoorLockUnsecuredAlarmsEnableStatusToolTipText", resourceCulture); }
        }

        internal static string iStarDoorLockUnsecuredStatusToolTipText
        {
            get { return ResourceManager.GetString("iStarDoorLockUnsecuredStatusToolTipText", resourceCulture); }
        }

        internal static string iStarDoorMaintenanceModeToolTipText
        {
            get { return ResourceManager.GetString("iStarDoorMaintenanceModeToolTipText", resourceCulture); }
        }

        internal static string iStarDoorModeStatusToolTipText
        {
            get { return ResourceManager.GetString("iStarDoorModeStatusToolTipText", resourceCulture); }
        }

        internal static string iStarDoorMomentaryUnlockStatusToolTipText
        {
            get { return ResourceManager.GetString("iStarDoorMomentaryUnlockStatusToolTipText", resourceCulture); }
        }

        internal static string iStarDoorNameToolTipText
        {
            get { return ResourceManager.GetString("iStarDoorNameToolTipText", resourceCulture); }
        }

        internal static string iStarDoorObjectIDToolTipText
        {
            get { return ResourceManager.GetString("iStarDoorObjectIDToolTipText", resourceCulture); }
        }

        internal static string iStarDoorOpenAlarmStatusToolTipText
        {
            get { return ResourceManager.GetString("iStarDoorOpenAlarmStatusToolTipText", resourceCulture); }
        }

        internal static string iStarDoorOpenGraceTimeToolTipText
        {
            get { return ResourceManager.GetString("iStarDoorOpenGraceTimeToolTipText", resourceCulture); }
        }

        internal static string iStarDoorOpenStatusToolTipText
        {
            get { return ResourceManager.GetString("iStarDoorOpenStatusToolTipText", resourceCulture); }
        }

        internal static string iStarDoorOpenTamperAlarmsEnableStatusToolTipText
        {
            get { return ResourceManager.GetString("iStarDoorOpenTamperAlarmsEnableStatusToolTipText", resourceCulture); }
        }

        internal static string iStarDoorOutDirectionalLinkTimeToolTipText
        {
            get { return ResourceManager.GetString("iStarDoorOutDirectionalLinkTimeToolTipText", resourceCulture); }
        }

        internal static string iStarDoorOutReaderIDToolTipText
        {
            get { return ResourceManager.GetString("iStarDoorOutReaderIDToolTipText", resourceCulture); }
        }

        internal static string iStarDoorParentClassTypeToolTipText
        {
            get { return ResourceManager.GetString("iStarDoorParentClassTypeToolTipText", resourceCulture); }
        }

        internal static string iStarDoorParentIDToolTipText
        {
            get { return ResourceManager.GetString("iStarDoorParentIDToolTipText", resourceCulture); }
        }

        internal static string iStarDoorParentNameToolTipText
        {
            get { return ResourceManager.GetString("iStarDoorParentNameToolTipText", resourceCulture); }
        }

        internal static string iStarDoorPartitionIDToolTipText
        {
            get { return ResourceManager.GetString("iStarDoorPartitionIDToolTipText", resourceCulture); }
        }

        internal static string iStarDoorProtectedToolTipText
        {
            get { return ResourceManager.GetString("iStarDoorProtectedToolTipText", resourceCulture); }
        }

        internal static string iStarDoorRelockAfterOpenToolTipText
        {
            get { return ResourceManager.GetString("iStarDoorRelockAfterOpenToolTipText", resourceCulture); }
        }

        internal static string iStarDoorRelockExpirationMaskTextBoxFormat
        {
            get { return ResourceManager.GetString("iStarDoorRelockExpirationMaskTextBoxFormat", resourceCulture); }
        }

        internal static string iStarDoorRelockExpirationToolTipText
        {
            get { return ResourceManager.GetString("iStarDoorRelockExpirationToolTipText", resourceCulture); }
        }

        internal static string iStarDoorReportNonAlarmsToolTipText
        {
            get { return ResourceManager.GetString("iStarDoorReportNonAlarmsToolTipText", resourceCulture); }
        }

        internal static string iStarDoorRTEChangeTimeToolTipText
        {
            get { return ResourceManager.GetString("iStarDoorRTEChangeTimeToolTipText", resourceCulture); }
        }

        internal static string iStarDoorRTEEnableStatusToolTipText
        {
            get { return ResourceManager.GetString("iStarDoorRTEEnableStatusToolTipText", resourceCulture); }
        }

        internal static string iStarDoorRTEIDToolTipText
        {
            get { return ResourceManager.GetString("iStarDoorRTEIDToolTipText", resourceCulture); }
        }

        internal static string iStarDoorSecondaryRelayIDToolTipText
        {
            get { return ResourceManager.GetString("iStarDoorSecondaryRelayIDToolTipText", resourceCulture); }
        }

        internal static string iStarDoorShuntCancelDisableMaskTextBoxFormat
        {
            get { return ResourceManager.GetString("iStarDoorShuntCancelDisableMaskTextBoxFormat", resourceCulture); }
        }

        internal static string iStarDoorShuntCancelDisableToolTipText
        {
            get { return ResourceManager.GetString("iStarDoorShuntCancelDisableToolTipText", resourceCulture); }
        }

        internal static string iStarDoorShuntDSMOnRTEToolTipText
        {
            get { return ResourceManager.GetString("iStarDoorShuntDSMOnRTEToolTipText", resourceCulture); }
        }

        internal static string iStarDoorShuntExpirationRelayIDToolTipText
        {
            get { return ResourceManager.GetString("iStarDoorShuntExpirationRelayIDToolTipText", resourceCulture); }
        }

        internal static string iStarDoorShuntExpRelayTimeToolTipText
        {
            get { return ResourceManager.GetString("iStarDoorShuntExpRelayTimeToolTipText", resourceCulture); }
        }

        internal static string iStarDoorShuntTimeToolTipText
        {
            get { return ResourceManager.GetString("iStarDoorShuntTimeToolTipText", resourceCulture); }
        }

        internal static string iStarDoorTemplateToolTipText
        {
            get { return ResourceManager.GetString("iStarDoorTemplateToolTipText", resourceCulture); }
        }

        internal static string iStarDoorUnlockDoorOnRTEToolTipText
        {
            get { return ResourceManager.GetString("iStarDoorUnlockDoorOnRTEToolTipText", resourceCulture); }
        }

        internal static string iStarDoorUnlockGraceTimeMaskTextBoxFormat
        {
            get { return ResourceManager.GetString("iStarDoorUnlockGraceTimeMaskTextBoxFormat", resourceCulture); }
        }

        internal static string iStarDoorUnlockGraceTimeToolTipText
        {
            get { return ResourceManager.GetString("iStarDoorUnlockGraceTimeToolTipText", resourceCulture); }
        }

        internal static string iStarDoorUnlockTimeToolTipText
        {
            get { return ResourceManager.GetString("iStarDoorUnlockTimeToolTipText", resourceCulture); }
        }

        internal static string IStarDriver
        {
            get { return ResourceManager.GetString("IStarDriver", resourceCulture); }
        }

        internal static string iStarEdgeController
        {
            get { return ResourceManager.GetString("iStarEdgeController", resourceCulture); }
        }

        internal static string iStarEdgeControllerOnboardReaderLEDControl_ExternalBiColor
        {
            get { return ResourceManager.GetString("iStarEdgeControllerOnboardReaderLEDControl_ExternalBiColor", resourceCulture); }
        }

        internal static string iStarEdgeControllerOnboardReaderLEDControl_OneWire
        {
            get { return ResourceManager.GetString("iStarEdgeControllerOnboardReaderLEDControl_OneWire", resourceCulture); }
        }

        internal static string iStarEdgeControllerOnboardReaderLEDControl_ThreeWire
        {
            get { return ResourceManager.GetString("iStarEdgeControllerOnboardReaderLEDControl_ThreeWire", resourceCulture); }
        }

        internal static string iStarEdgeModel_FourDoor
        {
            get { return ResourceManager.GetString("iStarEdgeModel_FourDoor", resourceCulture); }
        }

        internal static string iStarEdgeModel_TwoDoor
        {
            get { return ResourceManager.GetString("iStarEdgeModel_TwoDoor", resourceCulture); }
        }

        internal static string iStarEdgeModel_Unknown
        {
            get { return ResourceManager.GetString("iStarEdgeModel_Unknown", resourceCulture); }
        }

        internal static string iStareXController
        {
            get { return ResourceManager.GetString("iStareXController", resourceCulture); }
        }

        internal static string iStarGCBoard
        {
            get { return ResourceManager.GetString("iStarGCBoard", resourceCulture); }
        }

        internal static string iStarGCBoardDescription
        {
            get { return ResourceManager.GetString("iStarGCBoardDescription", resourceCulture); }
        }

        internal static string iSTARGlobalAntipassbackCommFailureMode
        {
            get { return ResourceManager.GetString("iSTARGlobalAntipassbackCommFailureMode", resourceCulture); }
        }

        internal static string IStarGlobalAntipassbackResponseTimeout
        {
            get { return ResourceManager.GetString("IStarGlobalAntipassbackResponseTimeout", resourceCulture); }
        }

        internal static string iStarHostPort
        {
            get { return ResourceManager.GetString("iStarHostPort", resourceCulture); }
        }

        internal static string iStarInput
        {
            get { return ResourceManager.GetString("iStarInput", resourceCulture); }
        }

        internal static string iStarInputActivateonSupervision
        {
            get { return ResourceManager.GetString("iStarInputActivateonSupervision", resourceCulture); }
        }

        internal static string iStarInputArmedByDefaultToolTipText
        {
            get { return ResourceManager.GetString("iStarInputArmedByDefaultToolTipText", resourceCulture); }
        }

        internal static string iStarInputArmedStatusToolTipText
        {
            get { return ResourceManager.GetString("iStarInputArmedStatusToolTipText", resourceCulture); }
        }

        internal static string iStarInputBoard
        {
            get { return ResourceManager.GetString("iStarInputBoard", resourceCulture); }
        }

        internal static string iStarInputBoardBoardTypeHelpKeyword
        {
            get { return ResourceManager.GetString("iStarInputBoardBoardTypeHelpKeyword", resourceCulture); }
        }

        internal static string iStarInputBoardBoardTypeHelpText
        {
            get { return ResourceManager.GetString("iStarInputBoardBoardTypeHelpText", resourceCulture); }
        }

        internal static string iStarInputBoardBoardTypeToolTipText
        {
            get { return ResourceManager.GetString("iStarInputBoardBoardTypeToolTipText", resourceCulture); }
        }

        internal static string iStarInputBoardControllerNameHelpKeyword
        {
            get { return ResourceManager.GetString("iStarInputBoardControllerNameHelpKeyword", resourceCulture); }
        }

        internal static string iStarInputBoardControllerNameHelpText
        {
            get { return ResourceManager.GetString("iStarInputBoardControllerNameHelpText", resourceCulture); }
        }

        internal static string iStarInputBoardControllerNameToolTipText
        {
            get { return ResourceManager.GetString("iStarInputBoardControllerNameToolTipText", resourceCulture); }
        }

        internal static string iStarInputBoardDescription
        {
            get { return ResourceManager.GetString("iStarInputBoardDescription", resourceCulture); }
        }

        internal static string iStarInputBoardDescriptionHelpKeyword
        {
            get { return ResourceManager.GetString("iStarInputBoardDescriptionHelpKeyword", resourceCulture); }
        }

        internal static string iStarInputBoardDescriptionHelpText
        {
            get { return ResourceManager.GetString("iStarInputBoardDescriptionHelpText", resourceCulture); }
        }

        internal static string iStarInputBoardDescriptionToolTipText
        {
            get { return ResourceManager.GetString("iStarInputBoardDescriptionToolTipText", resourceCulture); }
        }

        internal static string iStarInputBoardLastModifiedTimeHelpKeyword
        {
            get { return ResourceManager.GetString("iStarInputBoardLastModifiedTimeHelpKeyword", resourceCulture); }
        }

        internal static string iStarInputBoardLastModifiedTimeHelpText
        {
            get { return ResourceManager.GetString("iStarInputBoardLastModifiedTimeHelpText", resourceCulture); }
        }

        internal static string iStarInputBoardLastModifiedTimeToolTipText
        {
            get { return ResourceManager.GetString("iStarInputBoardLastModifiedTimeToolTipText", resourceCulture); }
        }

        internal static string iStarInputBoardNameHelpKeyword
        {
            get { return ResourceManager.GetString("iStarInputBoardNameHelpKeyword", resourceCulture); }
        }

        internal static string iStarInputBoardNameHelpText
        {
            get { return ResourceManager.GetString("iStarInputBoardNameHelpText", resourceCulture); }
        }

        internal static string iStarInputBoardNameToolTipText
        {
            get { return ResourceManager.GetString("iStarInputBoardNameToolTipText", resourceCulture); }
        }

        internal static string iStarInputBoardParentNameHelpKeyword
        {
            get { return ResourceManager.GetString("iStarInputBoardParentNameHelpKeyword", resourceCulture); }
        }

        internal static string iStarInputBoardParentNameHelpText
        {
            get { return ResourceManager.GetString("iStarInputBoardParentNameHelpText", resourceCulture); }
        }

        internal static string iStarInputBoardParentNameToolTipText
        {
            get { return ResourceManager.GetString("iStarInputBoardParentNameToolTipText", resourceCulture); }
        }

        internal static string iStarInputBoardSlotIndexHelpKeyword
        {
            get { return ResourceManager.GetString("iStarInputBoardSlotIndexHelpKeyword", resourceCulture); }
        }

        internal static string iStarInputBoardSlotIndexHelpText
        {
            get { return ResourceManager.GetString("iStarInputBoardSlotIndexHelpText", resourceCulture); }
        }

        internal static string iStarInputBoardSlotIndexToolTipText
        {
            get { return ResourceManager.GetString("iStarInputBoardSlotIndexToolTipText", resourceCulture); }
        }

        internal static string iSTARInputControllerToolTipText
        {
            get { return ResourceManager.GetString("iSTARInputControllerToolTipText", resourceCulture); }
        }

        internal static string iStarInputDescription
        {
            get { return ResourceManager.GetString("iStarInputDescription", resourceCulture); }
        }

        internal static string iStarInputEntranceDelayShuntToolTipText
        {
            get { return ResourceManager.GetString("iStarInputEntranceDelayShuntToolTipText", resourceCulture); }
        }

        internal static string iStarInputEntranceDelayTriggerToolTipText
        {
            get { return ResourceManager.GetString("iStarInputEntranceDelayTriggerToolTipText", resourceCulture); }
        }

        internal static string iStarInputHWStatus
        {
            get { return ResourceManager.GetString("iStarInputHWStatus", resourceCulture); }
        }

        internal static string iStarInputHWStatus_Active
        {
            get { return ResourceManager.GetString("iStarInputHWStatus_Active", resourceCulture); }
        }

        internal static string iStarInputHWStatus_Fault
        {
            get { return ResourceManager.GetString("iStarInputHWStatus_Fault", resourceCulture); }
        }

        internal static string iStarInputHWStatus_Ground
        {
            get { return ResourceManager.GetString("iStarInputHWStatus_Ground", resourceCulture); }
        }

        internal static string iStarInputHWStatus_OpenLoop
        {
            get { return ResourceManager.GetString("iStarInputHWStatus_OpenLoop", resourceCulture); }
        }

        internal static string iStarInputHWStatus_Secure
        {
            get { return ResourceManager.GetString("iStarInputHWStatus_Secure", resourceCulture); }
        }

        internal static string iStarInputHWStatus_ShortedLoop
        {
            get { return ResourceManager.GetString("iStarInputHWStatus_ShortedLoop", resourceCulture); }
        }

        internal static string iSTARInputHWStatusValue_Active
        {
            get { return ResourceManager.GetString("iSTARInputHWStatusValue_Active", resourceCulture); }
        }

        internal static string iSTARInputHWStatusValue_Fault
        {
            get { return ResourceManager.GetString("iSTARInputHWStatusValue_Fault", resourceCulture); }
        }

        internal static string iSTARInputHWStatusValue_Ground
        {
            get { return ResourceManager.GetString("iSTARInputHWStatusValue_Ground", resourceCulture); }
        }

        internal static string iSTARInputHWStatusValue_OpenLoop
        {
            get { return ResourceManager.GetString("iSTARInputHWStatusValue_OpenLoop", resourceCulture); }
        }

        internal static string iSTARInputHWStatusValue_Secure
        {
            get { return ResourceManager.GetString("iSTARInputHWStatusValue_Secure", resourceCulture); }
        }

        internal static string iSTARInputHWStatusValue_ShortedLoop
        {
            get { return ResourceManager.GetString("iSTARInputHWStatusValue_ShortedLoop", resourceCulture); }
        }

        internal static string iSTARInputHWStatusValue_Unknown
        {
            get { return ResourceManager.GetString("iSTARInputHWStatusValue_Unknown", resourceCulture); }
        }

        internal static string iStarInputInputIntrusionZoneStatusToolTipText
        {
            get { return ResourceManager.GetString("iStarInputInputIntrusionZoneStatusToolTipText", resourceCulture); }
        }

        internal static string iStarInputiSTARInputHWStatusToolTipText
        {
            get { return ResourceManager.GetString("iStarInputiSTARInputHWStatusToolTipText", resourceCulture); }
        }

        internal static string iStarInputMonitorState_Active
        {
            get { return ResourceManager.GetString("iStarInputMonitorState_Active", resourceCulture); }
        }

        internal static string iStarInputMonitorState_ArmedEnabled
        {
            get { return ResourceManager.GetString("iStarInputMonitorState_ArmedEnabled", resourceCulture); }
        }

        internal static string iStarInputMonitorState_Disabled
        {
            get { return ResourceManager.GetString("iStarInputMonitorState_Disabled", resourceCulture); }
        }

        internal static string iStarInputMonitorState_DisarmedEnabled
        {
            get { return ResourceManager.GetString("iStarInputMonitorState_DisarmedEnabled", resourceCulture); }
        }

        internal static string iStarInputMonitorState_HardwareFault
        {
            get { return ResourceManager.GetString("iStarInputMonitorState_HardwareFault", resourceCulture); }
        }

        internal static string iStarInputMonitorState_SupervisionError
        {
            get { return ResourceManager.GetString("iStarInputMonitorState_SupervisionError", resourceCulture); }
        }

        internal static string iStarInputMonitorState_Unknown
        {
            get { return ResourceManager.GetString("iStarInputMonitorState_Unknown", resourceCulture); }
        }

        internal static string iStarInputMonitorState_UpdateDisabled
        {
            get { return ResourceManager.GetString("iStarInputMonitorState_UpdateDisabled", resourceCulture); }
        }

        internal static string iStarInputMonitorStateToolTipText
        {
            get { return ResourceManager.GetString("iStarInputMonitorStateToolTipText", resourceCulture); }
        }

        internal static string iStarInputProtectionInputToolTipText
        {
            get { return ResourceManager.GetString("iStarInputProtectionInputToolTipText", resourceCulture); }
        }

        internal static string iStarInputReaderDisplayNameToolTipText
        {
            get { return ResourceManager.GetString("iStarInputReaderDisplayNameToolTipText", resourceCulture); }
        }

        internal static string iStarInputReverseSenseOfInputToolTipText
        {
            get { return ResourceManager.GetString("iStarInputReverseSenseOfInputToolTipText", resourceCulture); }
        }

        internal static string iStarInputSupervisingResistorToolTipText
        {
            get { return ResourceManager.GetString("iStarInputSupervisingResistorToolTipText", resourceCulture); }
        }

        internal static string iStarInputSupervisionErrorStatusToolTipText
        {
            get { return ResourceManager.GetString("iStarInputSupervisionErrorStatusToolTipText", resourceCulture); }
        }

        internal static string iStarInputSupervisionStatusToolTipText
        {
            get { return ResourceManager.GetString("iStarInputSupervisionStatusToolTipText", resourceCulture); }
        }

        internal static string iStarIntrusionZone
        {
            get { return ResourceManager.GetString("iStarIntrusionZone", resourceCulture); }
        }

        internal static string iStarIntrusionZoneAllowDisarmViolatedToolTipText
        {
            get { return ResourceManager.GetString("iStarIntrusionZoneAllowDisarmViolatedToolTipText", resourceCulture); }
        }

        internal static string iStarIntrusionZoneArmCheckStatusToolTipText
        {
            get { return ResourceManager.GetString("iStarIntrusionZoneArmCheckStatusToolTipText", resourceCulture); }
        }

        internal static string iStarIntrusionZoneDescription
        {
            get { return ResourceManager.GetString("iStarIntrusionZoneDescription", resourceCulture); }
        }

        internal static string iStarIntrusionZonePartitionToolTipText
        {
            get { return ResourceManager.GetString("iStarIntrusionZonePartitionToolTipText", resourceCulture); }
        }

        internal static string iSTARJournalOccuranceDifferenceRange
        {
            get { return ResourceManager.GetString("iSTARJournalOccuranceDifferenceRange", resourceCulture); }
        }

        internal static string iStarOutputBoard
        {
            get { return ResourceManager.GetString("iStarOutputBoard", resourceCulture); }
        }

        internal static string iStarOutputBoardBoardTypeHelpKeyword
        {
            get { return ResourceManager.GetString("iStarOutputBoardBoardTypeHelpKeyword", resourceCulture); }
        }

        internal static string iStarOutputBoardBoardTypeHelpText
        {
            get { return ResourceManager.GetString("iStarOutputBoardBoardTypeHelpText", resourceCulture); }
        }

        internal static string iStarOutputBoardBoardTypeToolTipText
        {
            get { return ResourceManager.GetString("iStarOutputBoardBoardTypeToolTipText", resourceCulture); }
        }

        internal static string iStarOutputBoardControllerNameHelpKeyword
        {
            get { return ResourceManager.GetString("iStarOutputBoardControllerNameHelpKeyword", resourceCulture); }
        }

        internal static string iStarOutputBoardControllerNameHelpText
        {
            get { return ResourceManager.GetString("iStarOutputBoardControllerNameHelpText", resourceCulture); }
        }

        internal static string iStarOutputBoardControllerNameToolTipText
        {
            get { return ResourceManager.GetString("iStarOutputBoardControllerNameToolTipText", resourceCulture); }
        }

        internal static string iStarOutputBoardDescription
        {
            get { return ResourceManager.GetString("iStarOutputBoardDescription", resourceCulture); }
        }

        internal static string iStarOutputBoardDescriptionHelpKeyword
        {
            get { return ResourceManager.GetString("iStarOutputBoardDescriptionHelpKeyword", resourceCulture); }
        }

        internal static string iStarOutputBoardDescriptionHelpText
        {
            get { return ResourceManager.GetString("iStarOutputBoardDescriptionHelpText", resourceCulture); }
        }

        internal static string iStarOutputBoardDescriptionToolTipText
        {
            get { return ResourceManager.GetString("iStarOutputBoardDescriptionToolTipText", resourceCulture); }
        }

        internal static string iStarOutputBoardLastModifiedTimeHelpKeyword
        {
            get { return ResourceManager.GetString("iStarOutputBoardLastModifiedTimeHelpKeyword", resourceCulture); }
        }

        internal static string iStarOutputBoardLastModifiedTimeHelpText
        {
            get { return ResourceManager.GetString("iStarOutputBoardLastModifiedTimeHelpText", resourceCulture); }
        }

        internal static string iStarOutputBoardLastModifiedTimeToolTipText
        {
            get { return ResourceManager.GetString("iStarOutputBoardLastModifiedTimeToolTipText", resourceCulture); }
        }

        internal static string iStarOutputBoardNameHelpKeyword
        {
            get { return ResourceManager.GetString("iStarOutputBoardNameHelpKeyword", resourceCulture); }
        }

        internal static string iStarOutputBoardNameHelpText
        {
            get { return ResourceManager.GetString("iStarOutputBoardNameHelpText", resourceCulture); }
        }

        internal static string iStarOutputBoardNameToolTipText
        {
            get { return ResourceManager.GetString("iStarOutputBoardNameToolTipText", resourceCulture); }
        }

        internal static string iStarOutputBoardParentNameHelpKeyword
        {
            get { return ResourceManager.GetString("iStarOutputBoardParentNameHelpKeyword", resourceCulture); }
        }

        internal static string iStarOutputBoardParentNameHelpText
        {
            get { return ResourceManager.GetString("iStarOutputBoardParentNameHelpText", resourceCulture); }
        }

        internal static string iStarOutputBoardParentNameToolTipText
        {
            get { return ResourceManager.GetString("iStarOutputBoardParentNameToolTipText", resourceCulture); }
        }

        internal static string iStarOutputBoardSlotIndexHelpKeyword
        {
            get { return ResourceManager.GetString("iStarOutputBoardSlotIndexHelpKeyword", resourceCulture); }
        }

        internal static string iStarOutputBoardSlotIndexHelpText
        {
            get { return ResourceManager.GetString("iStarOutputBoardSlotIndexHelpText", resourceCulture); }
        }

        internal static string iStarOutputBoardSlotIndexToolTipText
        {
            get { return ResourceManager.GetString("iStarOutputBoardSlotIndexToolTipText", resourceCulture); }
        }

        internal static string iStarPIM485Board
        {
            get { return ResourceManager.GetString("iStarPIM485Board", resourceCulture); }
        }

        internal static string iStarPIM485BoardDescription
        {
            get { return ResourceManager.GetString("iStarPIM485BoardDescription", resourceCulture); }
        }

        internal static string iStarPIM485Reader
        {
            get { return ResourceManager.GetString("iStarPIM485Reader", resourceCulture); }
        }

        internal static string iStarPIM485ReaderDescription
        {
            get { return ResourceManager.GetString("iStarPIM485ReaderDescription", resourceCulture); }
        }

        internal static string iStarPIM485ReaderPIMLowBatteryStatusToolTipText
        {
            get { return ResourceManager.GetString("iStarPIM485ReaderPIMLowBatteryStatusToolTipText", resourceCulture); }
        }

        internal static string iStarPIM485ReaderPIMManualLockOverrideToolTipText
        {
            get { return ResourceManager.GetString("iStarPIM485ReaderPIMManualLockOverrideToolTipText", resourceCulture); }
        }

        internal static string iStarPIM485ReaderPIMMotorStallStatusToolTipText
        {
            get { return ResourceManager.GetString("iStarPIM485ReaderPIMMotorStallStatusToolTipText", resourceCulture); }
        }

        internal static string iStarPIM485ReaderPIMPushButtonToolTipText
        {
            get { return ResourceManager.GetString("iStarPIM485ReaderPIMPushButtonToolTipText", resourceCulture); }
        }

        internal static string iStarPIM485ReaderPIMTamperStatusToolTipText
        {
            get { return ResourceManager.GetString("iStarPIM485ReaderPIMTamperStatusToolTipText", resourceCulture); }
        }

        internal static string iStarProController
        {
            get { return ResourceManager.GetString("iStarProController", resourceCulture); }
        }

        internal static string IStarPulseDurationInvalid
        {
            get { return ResourceManager.GetString("IStarPulseDurationInvalid", resourceCulture); }
        }

        internal static string iStarRandomScreening
        {
            get { return ResourceManager.GetString("iStarRandomScreening", resourceCulture); }
        }

        internal static string iStarReader
        {
            get { return ResourceManager.GetString("iStarReader", resourceCulture); }
        }

        internal static string iStarReaderAddressToolTipText
        {
            get { return ResourceManager.GetString("iStarReaderAddressToolTipText", resourceCulture); }
        }

        internal static string iStarReaderBoardToolTipText
        {
            get { return ResourceManager.GetString("iStarReaderBoardToolTipText", resourceCulture); }
        }

        internal static string iStarReaderCardNumsViaKPToolTipText
        {
            get { return ResourceManager.GetString("iStarReaderCardNumsViaKPToolTipText", resourceCulture); }
        }

        internal static string iStarReaderCommunicationOkStatusToolTipText
        {
            get { return ResourceManager.GetString("iStarReaderCommunicationOkStatusToolTipText", resourceCulture); }
        }

        internal static string iStarReaderControllerToolTipText
        {
            get { return ResourceManager.GetString("iStarReaderControllerToolTipText", resourceCulture); }
        }

        internal static string iStarReaderDescription
        {
            get { return ResourceManager.GetString("iStarReaderDescription", resourceCulture); }
        }

        internal static string iStarReaderKPCommandAllowedToolTipText
        {
            get { return ResourceManager.GetString("iStarReaderKPCommandAllowedToolTipText", resourceCulture); }
        }

        internal static string iSTARReaderLEDBeepPatterns
        {
            get { return ResourceManager.GetString("iSTARReaderLEDBeepPatterns", resourceCulture); }
        }

        internal static string iStarReaderPinRequiredStatusToolTipText
        {
            get { return ResourceManager.GetString("iStarReaderPinRequiredStatusToolTipText", resourceCulture); }
        }

        internal static string iStarReaderPinRequirementToolTipText
        {
            get { return ResourceManager.GetString("iStarReaderPinRequirementToolTipText", resourceCulture); }
        }

        internal static string iStarReaderPINTimeSpecKeyToolTipText
        {
            get { return ResourceManager.GetString("iStarReaderPINTimeSpecKeyToolTipText", resourceCulture); }
        }

        internal static string iStarReaderReaderActiveStatusToolTipText
        {
            get { return ResourceManager.GetString("iStarReaderReaderActiveStatusToolTipText", resourceCulture); }
        }

        internal static string iStarReaderReaderTypeToolTipText
        {
            get { return ResourceManager.GetString("iStarReaderReaderTypeToolTipText", resourceCulture); }
        }

        internal static string iStarReaderTamperStatusToolTipText
        {
            get { return ResourceManager.GetString("iStarReaderTamperStatusToolTipText", resourceCulture); }
        }

        internal static string iSTARSwitch
        {
            get { return ResourceManager.GetString("iSTARSwitch", resourceCulture); }
        }

        internal static string iSTARSwitchAperioReader
        {
            get { return ResourceManager.GetString("iSTARSwitchAperioReader", resourceCulture); }
        }
    }
}
