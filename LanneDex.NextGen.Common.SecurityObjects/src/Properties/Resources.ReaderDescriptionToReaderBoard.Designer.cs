namespace LanneDex.NextGen.Common.SecurityObjects.Properties
{
    internal partial class Resources
    {
        internal static string ReaderDescription
        {
            get
            {
                return ResourceManager.GetString("ReaderDescription", resourceCulture);
            }
        }

        internal static string ReaderDescriptionHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("ReaderDescriptionHelpKeyword", resourceCulture);
            }
        }

        internal static string ReaderDescriptionHelpText
        {
            get
            {
                return ResourceManager.GetString("ReaderDescriptionHelpText", resourceCulture);
            }
        }

        internal static string ReaderDisplayName
        {
            get
            {
                return ResourceManager.GetString("ReaderDisplayName", resourceCulture);
            }
        }

        internal static string ReaderID
        {
            get
            {
                return ResourceManager.GetString("ReaderID", resourceCulture);
            }
        }

        internal static string ReaderKey
        {
            get
            {
                return ResourceManager.GetString("ReaderKey", resourceCulture);
            }
        }

        internal static string ReaderName
        {
            get
            {
                return ResourceManager.GetString("ReaderName", resourceCulture);
            }
        }

        internal static string ReaderNameHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("ReaderNameHelpKeyword", resourceCulture);
            }
        }

        internal static string ReaderNameHelpText
        {
            get
            {
                return ResourceManager.GetString("ReaderNameHelpText", resourceCulture);
            }
        }

        internal static string ReaderOSIStatus
        {
            get
            {
                return ResourceManager.GetString("ReaderOSIStatus", resourceCulture);
            }
        }

        internal static string ReaderOSIStatusBatteryInstallDateToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderOSIStatusBatteryInstallDateToolTipText", resourceCulture);
            }
        }

        internal static string ReaderOSIStatusCardSwipeCounterToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderOSIStatusCardSwipeCounterToolTipText", resourceCulture);
            }
        }

        internal static string ReaderOSIStatusCurrentUserCountToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderOSIStatusCurrentUserCountToolTipText", resourceCulture);
            }
        }

        internal static string ReaderOSIStatusDescription
        {
            get
            {
                return ResourceManager.GetString("ReaderOSIStatusDescription", resourceCulture);
            }
        }

        internal static string ReaderOSIStatusDescriptionToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderOSIStatusDescriptionToolTipText", resourceCulture);
            }
        }

        internal static string ReaderOSIStatusDriveUsageCounterToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderOSIStatusDriveUsageCounterToolTipText", resourceCulture);
            }
        }

        internal static string ReaderOSIStatusExternalSupplyVoltsToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderOSIStatusExternalSupplyVoltsToolTipText", resourceCulture);
            }
        }

        internal static string ReaderOSIStatusFacilityIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderOSIStatusFacilityIDToolTipText", resourceCulture);
            }
        }

        internal static string ReaderOSIStatusFirmwareVersionToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderOSIStatusFirmwareVersionToolTipText", resourceCulture);
            }
        }

        internal static string ReaderOSIStatusGUIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderOSIStatusGUIDToolTipText", resourceCulture);
            }
        }

        internal static string ReaderOSIStatusHardwareClassToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderOSIStatusHardwareClassToolTipText", resourceCulture);
            }
        }

        internal static string ReaderOSIStatusInstallDateToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderOSIStatusInstallDateToolTipText", resourceCulture);
            }
        }

        internal static string ReaderOSIStatusLastModifiedByIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderOSIStatusLastModifiedByIDToolTipText", resourceCulture);
            }
        }

        internal static string ReaderOSIStatusLastModifiedTimeToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderOSIStatusLastModifiedTimeToolTipText", resourceCulture);
            }
        }

        internal static string ReaderOSIStatusLastProgramDateToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderOSIStatusLastProgramDateToolTipText", resourceCulture);
            }
        }

        internal static string ReaderOSIStatusMaxUsersToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderOSIStatusMaxUsersToolTipText", resourceCulture);
            }
        }

        internal static string ReaderOSIStatusModelNumberToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderOSIStatusModelNumberToolTipText", resourceCulture);
            }
        }

        internal static string ReaderOSIStatusNameToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderOSIStatusNameToolTipText", resourceCulture);
            }
        }

        internal static string ReaderOSIStatusObjectIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderOSIStatusObjectIDToolTipText", resourceCulture);
            }
        }

        internal static string ReaderOSIStatusPacketRatioToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderOSIStatusPacketRatioToolTipText", resourceCulture);
            }
        }

        internal static string ReaderOSIStatusPartitionIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderOSIStatusPartitionIDToolTipText", resourceCulture);
            }
        }

        internal static string ReaderOSIStatusPortalIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderOSIStatusPortalIDToolTipText", resourceCulture);
            }
        }

        internal static string ReaderOSIStatusPortalPacketRatioToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderOSIStatusPortalPacketRatioToolTipText", resourceCulture);
            }
        }

        internal static string ReaderOSIStatusPortalSignalStrengthToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderOSIStatusPortalSignalStrengthToolTipText", resourceCulture);
            }
        }

        internal static string ReaderOSIStatusProtectedToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderOSIStatusProtectedToolTipText", resourceCulture);
            }
        }

        internal static string ReaderOSIStatusReaderIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderOSIStatusReaderIDToolTipText", resourceCulture);
            }
        }

        internal static string ReaderOSIStatusSerialNumberToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderOSIStatusSerialNumberToolTipText", resourceCulture);
            }
        }

        internal static string ReaderOSIStatusSignalStrengthToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderOSIStatusSignalStrengthToolTipText", resourceCulture);
            }
        }

        internal static string ReaderOSIStatusSupplyVoltsToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderOSIStatusSupplyVoltsToolTipText", resourceCulture);
            }
        }

        internal static string ReaderOSIStatusUserCapacityToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderOSIStatusUserCapacityToolTipText", resourceCulture);
            }
        }

        internal static string ReaderPowerStatus
        {
            get
            {
                return ResourceManager.GetString("ReaderPowerStatus", resourceCulture);
            }
        }

        internal static string ReaderReaderDirectionHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("ReaderReaderDirectionHelpKeyword", resourceCulture);
            }
        }

        internal static string ReaderReaderDirectionHelpText
        {
            get
            {
                return ResourceManager.GetString("ReaderReaderDirectionHelpText", resourceCulture);
            }
        }

        internal static string ReaderReaderTypeHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("ReaderReaderTypeHelpKeyword", resourceCulture);
            }
        }

        internal static string ReaderReaderTypeHelpText
        {
            get
            {
                return ResourceManager.GetString("ReaderReaderTypeHelpText", resourceCulture);
            }
        }

        internal static string ReaderLinkedToArea
        {
            get
            {
                return ResourceManager.GetString("ReaderLinkedToArea", resourceCulture);
            }
        }

        internal static string ReaderKPSlotIndexHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("ReaderKPSlotIndexHelpKeyword", resourceCulture);
            }
        }

        internal static string ReaderKPSlotIndexHelpText
        {
            get
            {
                return ResourceManager.GetString("ReaderKPSlotIndexHelpText", resourceCulture);
            }
        }

        internal static string ReaderCommunicationOkStatusHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("ReaderCommunicationOkStatusHelpKeyword", resourceCulture);
            }
        }

        internal static string ReaderCommunicationOkStatusHelpText
        {
            get
            {
                return ResourceManager.GetString("ReaderCommunicationOkStatusHelpText", resourceCulture);
            }
        }

        internal static string ReaderCardNumsViaKPHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("ReaderCardNumsViaKPHelpKeyword", resourceCulture);
            }
        }

        internal static string ReaderCardNumsViaKPHelpText
        {
            get
            {
                return ResourceManager.GetString("ReaderCardNumsViaKPHelpText", resourceCulture);
            }
        }

        internal static string ReaderCardNumsViaKPToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderCardNumsViaKPToolTipText", resourceCulture);
            }
        }

        internal static string ReaderPINLengthHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("ReaderPINLengthHelpKeyword", resourceCulture);
            }
        }

        internal static string ReaderPINLengthHelpText
        {
            get
            {
                return ResourceManager.GetString("ReaderPINLengthHelpText", resourceCulture);
            }
        }

        internal static string ReaderCardTypePair
        {
            get
            {
                return ResourceManager.GetString("ReaderCardTypePair", resourceCulture);
            }
        }

        internal static string ReaderCardTypePairDescription
        {
            get
            {
                return ResourceManager.GetString("ReaderCardTypePairDescription", resourceCulture);
            }
        }

        internal static string ReaderFormatPair
        {
            get
            {
                return ResourceManager.GetString("ReaderFormatPair", resourceCulture);
            }
        }

        internal static string ReaderFormatPairDescription
        {
            get
            {
                return ResourceManager.GetString("ReaderFormatPairDescription", resourceCulture);
            }
        }

        internal static string ReaderFormatNotReplicateCardFormat
        {
            get
            {
                return ResourceManager.GetString("ReaderFormatNotReplicateCardFormat", resourceCulture);
            }
        }

        internal static string ReaderDirection
        {
            get
            {
                return ResourceManager.GetString("ReaderDirection", resourceCulture);
            }
        }

        internal static string ReaderDirectionValue_In
        {
            get
            {
                return ResourceManager.GetString("ReaderDirectionValue_In", resourceCulture);
            }
        }

        internal static string ReaderDirectionValue_Out
        {
            get
            {
                return ResourceManager.GetString("ReaderDirectionValue_Out", resourceCulture);
            }
        }

        internal static string ReaderDirectionValue_Unknown
        {
            get
            {
                return ResourceManager.GetString("ReaderDirectionValue_Unknown", resourceCulture);
            }
        }

        internal static string ReaderDirectionValue_InSecondary
        {
            get
            {
                return ResourceManager.GetString("ReaderDirectionValue_InSecondary", resourceCulture);
            }
        }

        internal static string ReaderDirectionValue_OutSecondary
        {
            get
            {
                return ResourceManager.GetString("ReaderDirectionValue_OutSecondary", resourceCulture);
            }
        }

        internal static string ReaderDirectionValue_InOut
        {
            get
            {
                return ResourceManager.GetString("ReaderDirectionValue_InOut", resourceCulture);
            }
        }

        internal static string ReaderDirectionValue_InOutSecondary
        {
            get
            {
                return ResourceManager.GetString("ReaderDirectionValue_InOutSecondary", resourceCulture);
            }
        }

        internal static string ReaderCommStatusType_CommFail
        {
            get
            {
                return ResourceManager.GetString("ReaderCommStatusType_CommFail", resourceCulture);
            }
        }

        internal static string ReaderCommStatusType_Normal
        {
            get
            {
                return ResourceManager.GetString("ReaderCommStatusType_Normal", resourceCulture);
            }
        }

        internal static string ReaderCommStatusType_Unknown
        {
            get
            {
                return ResourceManager.GetString("ReaderCommStatusType_Unknown", resourceCulture);
            }
        }

        internal static string ReaderKeypadCommandAllowStatus_Allowed
        {
            get
            {
                return ResourceManager.GetString("ReaderKeypadCommandAllowStatus_Allowed", resourceCulture);
            }
        }

        internal static string ReaderKeypadCommandAllowStatus_Disallowed
        {
            get
            {
                return ResourceManager.GetString("ReaderKeypadCommandAllowStatus_Disallowed", resourceCulture);
            }
        }

        internal static string ReaderKeypadCommandAllowStatus_Unknown
        {
            get
            {
                return ResourceManager.GetString("ReaderKeypadCommandAllowStatus_Unknown", resourceCulture);
            }
        }

        internal static string ReaderKeypadCommandSelection_AllowedInSchedule
        {
            get
            {
                return ResourceManager.GetString("ReaderKeypadCommandSelection_AllowedInSchedule", resourceCulture);
            }
        }

        internal static string ReaderKeypadCommandSelection_AlwaysAllowed
        {
            get
            {
                return ResourceManager.GetString("ReaderKeypadCommandSelection_AlwaysAllowed", resourceCulture);
            }
        }

        internal static string ReaderKeypadCommandSelection_NotAllowed
        {
            get
            {
                return ResourceManager.GetString("ReaderKeypadCommandSelection_NotAllowed", resourceCulture);
            }
        }

        internal static string ReaderKeypadCommandSelection_Unknown
        {
            get
            {
                return ResourceManager.GetString("ReaderKeypadCommandSelection_Unknown", resourceCulture);
            }
        }

        internal static string ReaderCapacity
        {
            get
            {
                return ResourceManager.GetString("ReaderCapacity", resourceCulture);
            }
        }

        internal static string ReaderLEDConfigType_Unknown
        {
            get
            {
                return ResourceManager.GetString("ReaderLEDConfigType_Unknown", resourceCulture);
            }
        }

        internal static string ReaderLEDConfigType_Norm1On2On
        {
            get
            {
                return ResourceManager.GetString("ReaderLEDConfigType_Norm1On2On", resourceCulture);
            }
        }

        internal static string ReaderLEDConfigType_Norm1Off2On
        {
            get
            {
                return ResourceManager.GetString("ReaderLEDConfigType_Norm1Off2On", resourceCulture);
            }
        }

        internal static string ReaderLEDConfigType_Norm1On2Off
        {
            get
            {
                return ResourceManager.GetString("ReaderLEDConfigType_Norm1On2Off", resourceCulture);
            }
        }

        internal static string ReaderLEDConfigType_Norm1Off2Off
        {
            get
            {
                return ResourceManager.GetString("ReaderLEDConfigType_Norm1Off2Off", resourceCulture);
            }
        }

        internal static string ReaderMonitorState_Unknown
        {
            get
            {
                return ResourceManager.GetString("ReaderMonitorState_Unknown", resourceCulture);
            }
        }

        internal static string ReaderMonitorState_CommFail
        {
            get
            {
                return ResourceManager.GetString("ReaderMonitorState_CommFail", resourceCulture);
            }
        }

        internal static string ReaderMonitorState_Normal
        {
            get
            {
                return ResourceManager.GetString("ReaderMonitorState_Normal", resourceCulture);
            }
        }

        internal static string ReaderMonitorState_PushButton
        {
            get
            {
                return ResourceManager.GetString("ReaderMonitorState_PushButton", resourceCulture);
            }
        }

        internal static string ReaderMonitorState_Tampered
        {
            get
            {
                return ResourceManager.GetString("ReaderMonitorState_Tampered", resourceCulture);
            }
        }

        internal static string ReaderMonitorState_ManualLockOverride
        {
            get
            {
                return ResourceManager.GetString("ReaderMonitorState_ManualLockOverride", resourceCulture);
            }
        }

        internal static string ReaderMonitorState_MotorStall
        {
            get
            {
                return ResourceManager.GetString("ReaderMonitorState_MotorStall", resourceCulture);
            }
        }

        internal static string ReaderMonitorState_PIMTamper
        {
            get
            {
                return ResourceManager.GetString("ReaderMonitorState_PIMTamper", resourceCulture);
            }
        }

        internal static string ReaderMonitorState_LowBattery
        {
            get
            {
                return ResourceManager.GetString("ReaderMonitorState_LowBattery", resourceCulture);
            }
        }

        internal static string ReaderKeypadStatusHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("ReaderKeypadStatusHelpKeyword", resourceCulture);
            }
        }

        internal static string ReaderKeypadStatusHelpText
        {
            get
            {
                return ResourceManager.GetString("ReaderKeypadStatusHelpText", resourceCulture);
            }
        }

        internal static string ReaderOnlineStatusHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("ReaderOnlineStatusHelpKeyword", resourceCulture);
            }
        }

        internal static string ReaderOnlineStatusHelpText
        {
            get
            {
                return ResourceManager.GetString("ReaderOnlineStatusHelpText", resourceCulture);
            }
        }

        internal static string ReaderPinRequiredStatusHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("ReaderPinRequiredStatusHelpKeyword", resourceCulture);
            }
        }

        internal static string ReaderPinRequiredStatusHelpText
        {
            get
            {
                return ResourceManager.GetString("ReaderPinRequiredStatusHelpText", resourceCulture);
            }
        }

        internal static string ReaderReaderActiveStatusHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("ReaderReaderActiveStatusHelpKeyword", resourceCulture);
            }
        }

        internal static string ReaderReaderActiveStatusHelpText
        {
            get
            {
                return ResourceManager.GetString("ReaderReaderActiveStatusHelpText", resourceCulture);
            }
        }

        internal static string ReaderClearanceFilterStatusToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderClearanceFilterStatusToolTipText", resourceCulture);
            }
        }

        internal static string ReaderCommFailureIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderCommFailureIDToolTipText", resourceCulture);
            }
        }

        internal static string ReaderCommunicationOkStatusToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderCommunicationOkStatusToolTipText", resourceCulture);
            }
        }

        internal static string ReaderControllerIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderControllerIDToolTipText", resourceCulture);
            }
        }

        internal static string ReaderControllerNameToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderControllerNameToolTipText", resourceCulture);
            }
        }

        internal static string ReaderControllerClassTypeToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderControllerClassTypeToolTipText", resourceCulture);
            }
        }

        internal static string ReaderControllerToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderControllerToolTipText", resourceCulture);
            }
        }

        internal static string ReaderDefaultClearanceFilterLevelToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderDefaultClearanceFilterLevelToolTipText", resourceCulture);
            }
        }

        internal static string ReaderDescriptionToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderDescriptionToolTipText", resourceCulture);
            }
        }

        internal static string ReaderDisableTimeOutHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("ReaderDisableTimeOutHelpKeyword", resourceCulture);
            }
        }

        internal static string ReaderDisableTimeOutHelpText
        {
            get
            {
                return ResourceManager.GetString("ReaderDisableTimeOutHelpText", resourceCulture);
            }
        }

        internal static string ReaderDisableTimeOutToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderDisableTimeOutToolTipText", resourceCulture);
            }
        }

        internal static string ReaderDualAuthenticationEnabledToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderDualAuthenticationEnabledToolTipText", resourceCulture);
            }
        }

        internal static string ReaderDuressCodeHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("ReaderDuressCodeHelpKeyword", resourceCulture);
            }
        }

        internal static string ReaderDuressCodeHelpText
        {
            get
            {
                return ResourceManager.GetString("ReaderDuressCodeHelpText", resourceCulture);
            }
        }

        internal static string ReaderDuressCodeToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderDuressCodeToolTipText", resourceCulture);
            }
        }

        internal static string ReaderDuressCodeUsedHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("ReaderDuressCodeUsedHelpKeyword", resourceCulture);
            }
        }

        internal static string ReaderDuressCodeUsedHelpText
        {
            get
            {
                return ResourceManager.GetString("ReaderDuressCodeUsedHelpText", resourceCulture);
            }
        }

        internal static string ReaderDuressCodeUsedToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderDuressCodeUsedToolTipText", resourceCulture);
            }
        }

        internal static string ReaderEnabledHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("ReaderEnabledHelpKeyword", resourceCulture);
            }
        }

        internal static string ReaderEnabledHelpText
        {
            get
            {
                return ResourceManager.GetString("ReaderEnabledHelpText", resourceCulture);
            }
        }

        internal static string ReaderEnabledToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderEnabledToolTipText", resourceCulture);
            }
        }

        internal static string ReaderFirmwareVersionStatusToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderFirmwareVersionStatusToolTipText", resourceCulture);
            }
        }

        internal static string ReaderFormatPairCardFormatIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderFormatPairCardFormatIDToolTipText", resourceCulture);
            }
        }

        internal static string ReaderFormatPairCardFormatKey
        {
            get
            {
                return ResourceManager.GetString("ReaderFormatPairCardFormatKey", resourceCulture);
            }
        }

        internal static string ReaderFormatPairObjectIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderFormatPairObjectIDToolTipText", resourceCulture);
            }
        }

        internal static string ReaderFormatPairReaderIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderFormatPairReaderIDToolTipText", resourceCulture);
            }
        }

        internal static string ReaderFormatPairReaderKey
        {
            get
            {
                return ResourceManager.GetString("ReaderFormatPairReaderKey", resourceCulture);
            }
        }

        internal static string ReaderGUIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderGUIDToolTipText", resourceCulture);
            }
        }

        internal static string ReaderInvalidCardLimitHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("ReaderInvalidCardLimitHelpKeyword", resourceCulture);
            }
        }

        internal static string ReaderInvalidCardLimitHelpText
        {
            get
            {
                return ResourceManager.GetString("ReaderInvalidCardLimitHelpText", resourceCulture);
            }
        }

        internal static string ReaderInvalidCardLimitToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderInvalidCardLimitToolTipText", resourceCulture);
            }
        }

        internal static string ReaderKeyPadUsed_BothIntegrated
        {
            get
            {
                return ResourceManager.GetString("ReaderKeyPadUsed_BothIntegrated", resourceCulture);
            }
        }

        internal static string ReaderKeyPadUsed_BothSeparate
        {
            get
            {
                return ResourceManager.GetString("ReaderKeyPadUsed_BothSeparate", resourceCulture);
            }
        }

        internal static string ReaderKeyPadUsed_KeyPadOnly
        {
            get
            {
                return ResourceManager.GetString("ReaderKeyPadUsed_KeyPadOnly", resourceCulture);
            }
        }

        internal static string ReaderKeyPadUsed_None
        {
            get
            {
                return ResourceManager.GetString("ReaderKeyPadUsed_None", resourceCulture);
            }
        }

        internal static string ReaderKeyPadUsed_Unknown
        {
            get
            {
                return ResourceManager.GetString("ReaderKeyPadUsed_Unknown", resourceCulture);
            }
        }

        internal static string ReaderKeyPadUsedToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderKeyPadUsedToolTipText", resourceCulture);
            }
        }

        internal static string ReaderKeyPadCardFormatIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderKeyPadCardFormatIDToolTipText", resourceCulture);
            }
        }

        internal static string ReaderKeyPadCardFormatObjectKeyToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderKeyPadCardFormatObjectKeyToolTipText", resourceCulture);
            }
        }

        internal static string ReaderKeypadStatusToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderKeypadStatusToolTipText", resourceCulture);
            }
        }

        internal static string ReaderKPCommandAllowedToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderKPCommandAllowedToolTipText", resourceCulture);
            }
        }

        internal static string ReaderKPCommandAllowStatusToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderKPCommandAllowStatusToolTipText", resourceCulture);
            }
        }

        internal static string ReaderKPCommandScheduleIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderKPCommandScheduleIDToolTipText", resourceCulture);
            }
        }

        internal static string ReaderKPCommandSelectionToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderKPCommandSelectionToolTipText", resourceCulture);
            }
        }

        internal static string ReaderKPSlotIndexToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderKPSlotIndexToolTipText", resourceCulture);
            }
        }

        internal static string ReaderLanguageToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderLanguageToolTipText", resourceCulture);
            }
        }

        internal static string ReaderLanguageDisplayNameToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderLanguageDisplayNameToolTipText", resourceCulture);
            }
        }

        internal static string ReaderLastModifiedByIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderLastModifiedByIDToolTipText", resourceCulture);
            }
        }

        internal static string ReaderLastModifiedTimeHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("ReaderLastModifiedTimeHelpKeyword", resourceCulture);
            }
        }

        internal static string ReaderLastModifiedTimeHelpText
        {
            get
            {
                return ResourceManager.GetString("ReaderLastModifiedTimeHelpText", resourceCulture);
            }
        }

        internal static string ReaderLastModifiedTimeToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderLastModifiedTimeToolTipText", resourceCulture);
            }
        }

        internal static string ReaderLEDControlToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderLEDControlToolTipText", resourceCulture);
            }
        }

        internal static string ReaderLEDControllLineHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("ReaderLEDControllLineHelpKeyword", resourceCulture);
            }
        }

        internal static string ReaderLEDControllLineHelpText
        {
            get
            {
                return ResourceManager.GetString("ReaderLEDControllLineHelpText", resourceCulture);
            }
        }

        internal static string ReaderLEDControllLineToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderLEDControllLineToolTipText", resourceCulture);
            }
        }

        internal static string ReaderMaintenanceModeToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderMaintenanceModeToolTipText", resourceCulture);
            }
        }

        internal static string ReaderMonitorStateToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderMonitorStateToolTipText", resourceCulture);
            }
        }

        internal static string ReaderNameToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderNameToolTipText", resourceCulture);
            }
        }

        internal static string ReaderObjectIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderObjectIDToolTipText", resourceCulture);
            }
        }

        internal static string ReaderOnlineStatusToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderOnlineStatusToolTipText", resourceCulture);
            }
        }

        internal static string ReaderPadDigitToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderPadDigitToolTipText", resourceCulture);
            }
        }

        internal static string ReaderParentClassTypeToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderParentClassTypeToolTipText", resourceCulture);
            }
        }

        internal static string ReaderParentIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderParentIDToolTipText", resourceCulture);
            }
        }

        internal static string ReaderPartitionIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderPartitionIDToolTipText", resourceCulture);
            }
        }

        internal static string ReaderPartitionKeyToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderPartitionKeyToolTipText", resourceCulture);
            }
        }

        internal static string ReaderPINLengthToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderPINLengthToolTipText", resourceCulture);
            }
        }

        internal static string ReaderPinRequiredStatusToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderPinRequiredStatusToolTipText", resourceCulture);
            }
        }

        internal static string ReaderPinRequirement_CardAndPINRequired
        {
            get
            {
                return ResourceManager.GetString("ReaderPinRequirement_CardAndPINRequired", resourceCulture);
            }
        }

        internal static string ReaderPinRequirement_NotRequired
        {
            get
            {
                return ResourceManager.GetString("ReaderPinRequirement_NotRequired", resourceCulture);
            }
        }

        internal static string ReaderPinRequirement_PINOnly
        {
            get
            {
                return ResourceManager.GetString("ReaderPinRequirement_PINOnly", resourceCulture);
            }
        }

        internal static string ReaderPinRequirement_Unknown
        {
            get
            {
                return ResourceManager.GetString("ReaderPinRequirement_Unknown", resourceCulture);
            }
        }

        internal static string ReaderPinRequirementToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderPinRequirementToolTipText", resourceCulture);
            }
        }

        internal static string ReaderPINTimeSpecIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderPINTimeSpecIDToolTipText", resourceCulture);
            }
        }

        internal static string ReaderProtectedToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderProtectedToolTipText", resourceCulture);
            }
        }

        internal static string ReaderReaderActiveStatusToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderReaderActiveStatusToolTipText", resourceCulture);
            }
        }

        internal static string ReaderReaderDirectionToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderReaderDirectionToolTipText", resourceCulture);
            }
        }

        internal static string ReaderReaderTypeToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderReaderTypeToolTipText", resourceCulture);
            }
        }

        internal static string ReaderBoardToolTipText
        {
            get
            {
                return ResourceManager.GetString("ReaderBoardToolTipText", resourceCulture);
            }
        }
    }
}
